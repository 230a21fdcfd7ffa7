/*
 * Defines the limit dates recorded for a tag, the sub-components recorded under a tag with their
 * own limits, and LimitParam, a plain-field bundle. LimitDetail and SubComponentDetails are the
 * value types of the Limits and SubComponents dictionaries on EltemexReadTag.
 */
using System.Collections.Generic;

namespace AeroCheckSharedLib.Data
{
    public class LimitDetail
    {
        /// <summary>
        /// The empty constructor leaves LimitId at 0 and LimitDate null.
        /// </summary>
        public LimitDetail()
        {
        }

        public LimitDetail(int limitId, string limitDate)
        {
            LimitId = limitId;
            LimitDate = limitDate;
        }

        public int LimitId { get; set; }
        /// <summary>
        /// The date is stored as text and is not parsed or checked here.
        /// </summary>
        public string LimitDate { get; set; }
    }

    public class SubComponentDetails
    {
        public int SubComponentId { get; set; }
        public int Occurrence { get; set; }
        public string Pno { get; set; }
        public string Ser { get; set; }
        public string Dmf { get; set; }
        public string Exp { get; set; }
        public bool Validated { get; set; }
        /// <summary>
        /// This starts empty, so each sub-component has its own limit set, separate from the tag's.
        /// </summary>
        public Dictionary<int, LimitDetail> Limits { get; set; } = new Dictionary<int, LimitDetail>();
    }

    // what InductionScan hands to the limits screen
    public class LimitParam
    {
        public string eltemexType;
        public string eltemexSubType;
        public bool isReplacement;
        public bool calledFromExceptionReportOrMenu;
        public int subComponentCount;
        public int subComponentIndex;
        public string pno;
        /// <summary>
        /// teiDates is not initialised, so it stays null unless the caller sets it.
        /// </summary>
        public Dictionary<string, string> teiDates;
        public string assemblyRef;
    }
}
