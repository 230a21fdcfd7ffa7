// Stands in for Zebra RFID API3 Readers and ReaderDevice: the list of SLED readers this device can reach.
using System.Collections.Generic;
using Android.Content;

namespace Com.Zebra.Rfid.Api3
{
    public class Readers : Java.Lang.Object
    {
        public Readers()
            : this(null, ENUM_TRANSPORT.Bluetooth)
        {
        }

        public Readers(Context context, ENUM_TRANSPORT transport)
        {
        }

        /// <summary>The one SLED the person has (its field named by AEROCHECK_RFID_FIELD), or none.</summary>
        public IList<ReaderDevice> AvailableRFIDReaderList
        {
            get
            {
                List<ReaderDevice> list = new List<ReaderDevice>();
                if (ReaderField.ReaderPresent)
                    list.Add(ReaderDevice.Sled);
                return list;
            }
        }
    }

    public class ReaderDevice : Java.Lang.Object
    {
        internal const string SledName = "SLED";

        static ReaderDevice sled;

        internal static ReaderDevice Sled
        {
            get
            {
                if (sled == null)
                    sled = new ReaderDevice(SledName, ReaderField.FilePath);
                return sled;
            }
        }

        ReaderDevice(string name, string address)
        {
            Address = address;
            RFIDReader = new RFIDReader(name);
        }

        public string Address { get; private set; }

        public RFIDReader RFIDReader { get; private set; }
    }
}
