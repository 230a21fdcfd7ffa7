// Stands in for Zebra RFID API3 TagData: one tag report from the reader (EPC, memory read, locationing signal).
namespace Com.Zebra.Rfid.Api3
{
    public class TagData : Java.Lang.Object
    {
        public string TagID { get; internal set; }

        /// <summary>The memory read by TagAccess.ReadWait, in hex.</summary>
        public string MemoryBankData { get; internal set; }

        public bool IsContainsLocationInfo { get { return LocationInfo != null; } }

        public LocationInfo LocationInfo { get; internal set; }
    }

    public class LocationInfo : Java.Lang.Object
    {
        /// <summary>Proximity of the located tag, 0 (far) to 100 (at the reader).</summary>
        public short RelativeDistance { get; internal set; }
    }
}
