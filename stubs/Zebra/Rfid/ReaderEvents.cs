// Stands in for Zebra RFID API3 RFIDReader.Events: the registered listeners, to which the reader's thread reports.
using System.Collections.Generic;

namespace Com.Zebra.Rfid.Api3
{
    public class ReaderEvents : Java.Lang.Object
    {
        readonly List<IRfidEventsListener> listeners = new List<IRfidEventsListener>();

        internal ReaderEvents()
        {
        }

        public bool BatteryEvent { get; private set; }

        public bool ReaderDisconnectEvent { get; private set; }

        public void AddEventsListener(IRfidEventsListener listener)
        {
            lock (listeners)
            {
                if (listener != null && !listeners.Contains(listener))
                    listeners.Add(listener);
            }
        }

        public void RemoveEventsListener(IRfidEventsListener listener)
        {
            lock (listeners)
            {
                listeners.Remove(listener);
            }
        }

        public void SetBatteryEvent(bool enable)
        {
            // Only recorded: this stub never raises battery or disconnect events, which the Zebra
            // API delivers to listeners once enabled.
            BatteryEvent = enable;
        }

        public void SetReaderDisconnectEvent(bool enable)
        {
            ReaderDisconnectEvent = enable;
        }

        IRfidEventsListener[] Listeners()
        {
            lock (listeners)
            {
                return listeners.ToArray();
            }
        }

        internal void NotifyRead()
        {
            foreach (IRfidEventsListener listener in Listeners())
                listener.EventReadNotify(new RfidReadEvents());
        }

        internal void NotifyStatus(STATUS_EVENT_TYPE type)
        {
            foreach (IRfidEventsListener listener in Listeners())
                listener.EventStatusNotify(new RfidStatusEvents(type));
        }
    }
}
