/*
 * Describes what is known about one part number: approval, life, supplier tagging, its limits and
 * its sub-components, each set keyed by integer id. DataProvider.Parts maps an EquipmentPart to
 * one of these.
 */
using System;
using System.Collections.Generic;

namespace AeroCheckSharedLib.Data
{
    public class PartDetail
    {
        public string Pno { get; set; }
        public bool Approved { get; set; }
        public int Life { get; set; }
        public int Month { get; set; }
        public bool IsSupplierRfidTagged { get; set; }
        /// <summary>
        /// This is a DateTime, so it is DateTime.MinValue when it is never set.
        /// </summary>
        public DateTime SupplierRfidTaggedFromDMF { get; set; }
        /// <summary>
        /// Both dictionaries start empty, so a part with no limits or sub-components has empty sets
        /// rather than null.
        /// </summary>
        public Dictionary<int, PartLimitDetail> PartLimits { get; set; } = new Dictionary<int, PartLimitDetail>();
        public Dictionary<int, PartSubComponentDetail> SubComponents { get; set; } = new Dictionary<int, PartSubComponentDetail>();
    }

    public class PartLimitDetail
    {
        public int LimitId { get; set; }
        public int Life { get; set; }
        public int Month { get; set; }
        public string Description { get; set; }
        public string Tei { get; set; }
        public string DateFormat { get; set; }
        public string NextOrLast { get; set; }
        /// <summary>
        /// The limit date stays a string here, like LimitDetail.LimitDate.
        /// </summary>
        public string LimitDate { get; set; }
        public bool RequiredLimit { get; set; }
        public bool DefaultToToday { get; set; }
    }

    public class PartSubComponentDetail
    {
        public int SubComponentId { get; set; }
        /// <summary>
        /// Qty is a plain int with no check, so zero or a negative value passes through unchanged.
        /// </summary>
        public int Qty { get; set; }
        public string Pno { get; set; }
        public string EltemexType { get; set; }
        public string EltemexSubType { get; set; }
    }
}
