// Stands in for the Zebra RFID API3 event types: the listener interface and the read and status events handed to it.
namespace Com.Zebra.Rfid.Api3
{
    public interface IRfidEventsListener
    {
        void EventReadNotify(RfidReadEvents e);
        void EventStatusNotify(RfidStatusEvents e);
    }

    /// <summary>Tells the listener that read tags wait in the reader's buffer (fetched with Actions.GetReadTags).</summary>
    public class RfidReadEvents : Java.Lang.Object
    {
    }

    public class RfidStatusEvents : Java.Lang.Object
    {
        public RfidStatusEvents(STATUS_EVENT_TYPE type)
        {
            StatusEventData = new StatusEventData(type);
        }

        public StatusEventData StatusEventData { get; private set; }
    }

    public class StatusEventData : Java.Lang.Object
    {
        internal StatusEventData(STATUS_EVENT_TYPE type)
        {
            StatusEventType = type;
        }

        public STATUS_EVENT_TYPE StatusEventType { get; private set; }

        /// <summary>Only set for a HandheldTriggerEvent.</summary>
        public HandheldTriggerEventData HandheldTriggerEventData { get; internal set; }
    }

    public class HandheldTriggerEventData : Java.Lang.Object
    {
        public HANDHELD_TRIGGER_EVENT_TYPE HandheldEvent { get; internal set; }
    }
}
