namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// The ids of the messages a reader model sends to a screen's handler (the same ids as ModelBase)
    /// </summary>
    public static class ModelMessage
    {
        /// <summary>
        /// Same ids as ModelBase, so a handler may use either name for one message.
        /// </summary>
        public const int MESSAGE_LOCATE_RESULT = ModelBase.MESSAGE_TAG_LOCATE;
        public const int MESSAGE_READ_NOTIFICATION = ModelBase.MESSAGE_BARCODE;
        public const int MESSAGE_READ_RESULT = ModelBase.MESSAGE_TAG_READ;
    }
}
