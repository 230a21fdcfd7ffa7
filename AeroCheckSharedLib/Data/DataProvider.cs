/*
 * Holds the in-memory state of one check session: the aircraft, company config and user, the tag
 * lookup maps, scan results, per-location summaries and message lists. Every collection except
 * OPERATIONS starts empty, and OPERATIONS starts with two entries. Aircraft, CompanyConfig and
 * CompanyUser are created in the constructor, while BottomRightEquipmentLocation starts null. Lht
 * and Dradavia share one backing field, as do LhtEpc and DradaviaEpc, so assigning through either
 * name replaces the map seen through both. CompletionStatusString, ExpectedTagCount and
 * ScannedTagCount are computed on each read, not stored.
 */
using System;
using System.Collections.Generic;

namespace AeroCheckSharedLib.Data
{
    public class DataProvider
    {
        /// <summary>
        /// This field backs both Lht and Dradavia; the next field backs LhtEpc and DradaviaEpc.
        /// </summary>
        private Dictionary<string, string> lht = new Dictionary<string, string>();
        private Dictionary<string, string> lhtEpc = new Dictionary<string, string>();

        public DataProvider()
        {
            Aircraft = new Aircraft();
            CompanyConfig = new CompanyConfig();
            CompanyUser = new CompanyUser();
            // NameValuePair.ToString returns Name, so anything that prints an entry shows Scan or
            // Induction, while Value holds S or T.
            OPERATIONS = new List<NameValuePair> { new NameValuePair("Scan", "S"), new NameValuePair("Induction", "T") };
        }

        public Aircraft Aircraft { get; set; }
        public CompanyConfig CompanyConfig { get; set; }
        public CompanyUser CompanyUser { get; set; }
        public string CurrentMechanic { get; set; }
        // the scan screen's count: expected tags found so far (this scan and the saved one) of those found and still to scan
        public string CompletionStatusString
        {
            // For example, with 3 entries in AsTag, 2 in AsTagEpc and TagsToScan at 5, this reads
            // Found 5 of 10 tags: the total is the found count plus TagsToScan.
            get { return string.Format("Found {0} of {1} tags", AsTag.Count + AsTagEpc.Count, AsTag.Count + AsTagEpc.Count + TagsToScan); }
        }
        /// <summary>
        /// This is a DateTime, so it is DateTime.MinValue until it is assigned.
        /// </summary>
        public DateTime CheckDate { get; set; }
        public List<NameValuePair> OPERATIONS { get; set; }
        public Dictionary<string, string> SERVER_URLS { get; set; } = new Dictionary<string, string>();

        // tags still to scan: tag id -> position key, and EPC -> position key (one map under both names)
        public Dictionary<string, string> Lht { get { return lht; } set { lht = value; } }
        public Dictionary<string, string> LhtEpc { get { return lhtEpc; } set { lhtEpc = value; } }
        /// <summary>
        /// Reads and writes go to the lht field, so after Dradavia = m, Lht also returns m.
        /// </summary>
        public Dictionary<string, string> Dradavia { get { return lht; } set { lht = value; } }
        public Dictionary<string, string> DradaviaEpc { get { return lhtEpc; } set { lhtEpc = value; } }

        public Dictionary<string, int> AreaCounts { get; set; } = new Dictionary<string, int>();
        public Dictionary<string, string> AsTag { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> AsTagEpc { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> ScannedTagIDsAndValues { get; set; } = new Dictionary<string, string>();
        public Dictionary<string, string> UserFeedbacks { get; set; } = new Dictionary<string, string>();
        public Dictionary<EquipmentPosition, EquipmentPosition> ClearedDuplicates { get; set; } = new Dictionary<EquipmentPosition, EquipmentPosition>();
        public Dictionary<string, EquipmentSubType> EquipmentSubTypes { get; set; } = new Dictionary<string, EquipmentSubType>();
        public Dictionary<string, List<EquipmentSubType>> EquipmentSubTypesList { get; set; } = new Dictionary<string, List<EquipmentSubType>>();
        public Dictionary<string, EquipmentType> EquipmentTypes { get; set; } = new Dictionary<string, EquipmentType>();
        public Dictionary<EquipmentPosition, PartUid> PartInPosition { get; set; } = new Dictionary<EquipmentPosition, PartUid>();
        /// <summary>
        /// The key is an EquipmentPart, whose Equals and GetHashCode compare type, sub type and
        /// part number. Two separately built keys with the same three strings therefore find the
        /// same entry.
        /// </summary>
        public Dictionary<EquipmentPart, PartDetail> Parts { get; set; } = new Dictionary<EquipmentPart, PartDetail>();
        public Dictionary<string, List<Part>> PartsList { get; set; } = new Dictionary<string, List<Part>>();
        public Dictionary<string, Counts> PldEltemexSubTypeSummary { get; set; } = new Dictionary<string, Counts>();
        public Dictionary<string, SummaryCount> PldSummaryCounts { get; set; } = new Dictionary<string, SummaryCount>();
        public Dictionary<EquipmentPosition, EquipmentPositionAttributes> PositionAttributes { get; set; } = new Dictionary<EquipmentPosition, EquipmentPositionAttributes>();
        public Dictionary<PartUid, EquipmentPosition> PositionForPart { get; set; } = new Dictionary<PartUid, EquipmentPosition>();
        public Dictionary<EquipmentTag, EquipmentPosition> PositionForTag { get; set; } = new Dictionary<EquipmentTag, EquipmentPosition>();
        public Dictionary<EquipmentPosition, EltemexReadTag> ScannedTags { get; set; } = new Dictionary<EquipmentPosition, EltemexReadTag>();
        public Dictionary<EquipmentTag, EquipmentTagAttributes> STagAttributes { get; set; } = new Dictionary<EquipmentTag, EquipmentTagAttributes>();
        public Dictionary<string, EquipmentTag> STagForHex { get; set; } = new Dictionary<string, EquipmentTag>();
        public Dictionary<EquipmentTag, EquipmentTagAttributes> TagAttributes { get; set; } = new Dictionary<EquipmentTag, EquipmentTagAttributes>();
        public Dictionary<string, EquipmentTag> TagForHex { get; set; } = new Dictionary<string, EquipmentTag>();
        public Dictionary<EquipmentPosition, EquipmentTag> TagInPosition { get; set; } = new Dictionary<EquipmentPosition, EquipmentTag>();

        public List<ScanControlMessage> DownloadedMessages { get; set; } = new List<ScanControlMessage>();
        public List<LoginMessage> LoginMessages { get; set; } = new List<LoginMessage>();
        public List<EquipmentPosition> OrderedPositions { get; set; } = new List<EquipmentPosition>();
        public List<ScanControlMessage> PostReplacementMessages { get; set; } = new List<ScanControlMessage>();
        public List<string> ScanControlEqTypesSubTypes { get; set; } = new List<string>();
        public List<ScanControlMessage> ScanControlMessages { get; set; } = new List<ScanControlMessage>();
        public List<ScanControl> ScanControls { get; set; } = new List<ScanControl>();
        public List<TagMove> TagMoveList { get; set; } = new List<TagMove>();

        /// <summary>
        /// The constructor does not create this, so it is null until it is assigned.
        /// </summary>
        public MyPoint BottomRightEquipmentLocation { get; set; }
        public int EquipmentBoxHeight { get; set; }
        public int EquipmentBoxWidth { get; set; }
        /// <summary>
        /// This reads a static counter of EltemexUtilShared, so every DataProvider instance sees
        /// the same value.
        /// </summary>
        public int ExpectedTagCount { get { return AeroCheckSharedLib.Utilities.EltemexUtilShared.ExpectedTagsCount; } }
        /// <summary>
        /// ScannedTags is keyed by position, so each position is counted at most once.
        /// </summary>
        public int ScannedTagCount { get { return ScannedTags.Count; } }
        /// <summary>
        /// Nothing in this class updates this when tags are found, yet CompletionStatusString adds
        /// it to the found count to form its total.
        /// </summary>
        public int TagsToScan { get; set; }
        public bool IsListLoaded { get; set; }
        public bool IsTagAdded { get; set; }
        public bool RfidScanPerformed { get; set; }
    }
}
