/*
 * Holds the state of the aircraft being checked: its registration and scan-control identity, the
 * operation, the mechanic, the check and server times, the certification entries, and the flags
 * that shape the scan screen and the missing-tags confirmation. Every member is an auto-property
 * with no logic. DataProvider creates one empty instance in its constructor.
 */
namespace AeroCheckSharedLib.Data
{
    public class Aircraft
    {
        public string Reg { get; set; }
        public string Ain { get; set; }
        public string ScanControlId { get; set; }
        public string Operation { get; set; }
        public string Mechanic { get; set; }
        /// <summary>
        /// Both times are kept as strings and are not parsed here.
        /// </summary>
        public string CheckDateTime { get; set; }
        public string ServerDateTime { get; set; }
        public string ScanCertificationUser { get; set; }
        public string ScanCertificationPin { get; set; }
        public string TraceId { get; set; }
        public string LastHandheldAction { get; set; }
        public string GuiImageFileName { get; set; }
        /// <summary>
        /// This is the only floating-point member, and it stays 0.0 until it is assigned.
        /// </summary>
        public double GuiScalingFactor { get; set; }
        public bool GuiEnabled { get; set; }
        public bool DisplayAreaNames { get; set; }
        public bool DisableRfidScan { get; set; }
        public bool ConfirmAircraft { get; set; }
        public bool PreventCheckDateChange { get; set; }
        public bool PromptForImmediateUpload { get; set; }
        public bool MissingTagsConfirmed { get; set; }
        public string MissingTagsPassword { get; set; }
        public string MissingTagsPercentage { get; set; }
    }
}
