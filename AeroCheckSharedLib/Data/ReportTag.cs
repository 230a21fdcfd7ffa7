/*
 * Carries the fields of one report line as plain properties with no logic. Quantity, sort order
 * and position sequence are integers; everything else, including the expiry and the manual-check
 * value, is held as text.
 */
namespace AeroCheckSharedLib.Data
{
    // one line of the exception report
    public class ReportTag
    {
        public int Qty { get; set; }
        public int SortOrder { get; set; }
        public int PldSequence { get; set; }
        public string Pld { get; set; }
        public string Status { get; set; }
        public string AreaType { get; set; }
        public string TagOff { get; set; }
        public string EltemexType { get; set; }
        public string EltemexSubType { get; set; }
        public string EltemexSubDesc { get; set; }
        public string ScannedTag { get; set; }
        public string DisplayField { get; set; }
        public string Epc { get; set; }
        public string ExpectedTag { get; set; }
        public string ScannedEPC { get; set; }
        public string ExpiredExpiring { get; set; }
        /// <summary>
        /// This is a string, unlike the bool ScanItemManuallyChecked on EltemexReadTag.
        /// </summary>
        public string ScanTagManuallyChecked { get; set; }
        public string GuiXYKey { get; set; }
        public string Exp { get; set; }
        public string Pno { get; set; }
    }
}
