/*
 * Holds one tag as read or entered for a position: its identifiers, part and serial numbers, dates
 * and flags, plus limit dates and sub-components keyed by integer id. The EquipmentTag property
 * builds its key from the current type, sub type and tag, so changing those fields changes the key
 * it returns.
 */
using System.Collections.Generic;

namespace AeroCheckSharedLib.Data
{
    public class EltemexReadTag
    {
        public string Tag { get; set; }
        public string Pno { get; set; }
        public string Ser { get; set; }
        public string Dmf { get; set; }
        public string Exp { get; set; }
        public string AdjustedExp { get; set; }
        public string TagOff { get; set; }
        public string EltemexType { get; set; }
        public string EltemexSubType { get; set; }
        public string Epc { get; set; }
        public string Ain { get; set; }
        public string Bid { get; set; }
        public string Action { get; set; }
        public string DisplayField { get; set; }
        public bool TagDamaged { get; set; }
        public bool SwapConfirmed { get; set; }
        public bool ScanItemManuallyChecked { get; set; }
        public bool RequireSecondSetOfEyes { get; set; }
        public bool NotAccomplished { get; set; }
        /// <summary>
        /// Both dictionaries start empty, so callers can add entries without creating them first.
        /// </summary>
        public Dictionary<int, LimitDetail> Limits { get; set; } = new Dictionary<int, LimitDetail>();
        public Dictionary<int, SubComponentDetails> SubComponents { get; set; } = new Dictionary<int, SubComponentDetails>();

        public EquipmentTag EquipmentTag
        {
            // Each read builds a new EquipmentTag from the field values at that moment.
            get { return new EquipmentTag(EltemexType, EltemexSubType, Tag); }
        }
    }
}
