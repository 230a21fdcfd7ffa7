/*
 * Declares constant strings and an integer for reader type names, a yes flag, a dialog id, key
 * strings and the placeholder entry of a part chooser. ConstantsShared adds the tag value used for
 * induction scans.
 */
using System;

namespace AeroCheckSharedLib.Utilities
{
    public static class Constants
    {
        /// <summary>
        /// Constants are copied into the code that uses them at compile time, so a change here
        /// reaches another assembly only when that assembly is rebuilt.
        /// </summary>
        public const String CYNENIAScanner = "CYNENIA";
        public const String SledScanner = "SLED";
        public const String NordicEXA51 = "NordicEXA51";
        public const String YesChar = "Y";
        public const int DateDialogID = 1;
        public const String CurrentIndex = "current_index";
        public const String CurrentPld = "current_pld";
        /// <summary>
        /// This is a number held as text, so it compares as a string, not as an integer.
        /// </summary>
        public const String ChoosePartIdKey = "-100";
        public const String ChoosePartDisplayValue = "Choose part...";
    }
}

namespace AeroCheckSharedLib.Utilities
{
    public static class ConstantsShared
    {
        public const String InductionScanContextTagValue = "INDUCTION_SCAN";
    }
}
