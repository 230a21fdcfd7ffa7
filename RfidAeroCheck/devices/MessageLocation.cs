namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// Where a model's result goes: Red = a tag's user memory, Yellow = the signal of a located tag.
    /// The value is the id of the message sent to the handler.
    /// </summary>
    public enum MessageLocation
    {
        /// <summary>
        /// Tied to MESSAGE_TAG_READ, so both names always send message id 3.
        /// </summary>
        Red = ModelBase.MESSAGE_TAG_READ,
        Yellow = 4
    }
}
