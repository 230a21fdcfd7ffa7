// Stands in for the Manatee Works MWBarcodeScanner BarcodeConfig: decoder settings and the licence registration, which refuses every key.
using System.Drawing;
using Android.Content;

namespace MWBarcodeScanner
{
    public static class BarcodeConfig
    {
        public const int MWB_CODE_MASK_QR = 0x00000001;
        public const int MWB_CODE_MASK_DM = 0x00000002;
        public const int MWB_CODE_MASK_RSS = 0x00000004;
        public const int MWB_CODE_MASK_39 = 0x00000008;
        public const int MWB_CODE_MASK_EANUPC = 0x00000010;
        public const int MWB_CODE_MASK_128 = 0x00000020;
        public const int MWB_CODE_MASK_PDF = 0x00000040;
        public const int MWB_CODE_MASK_25 = 0x00000080;
        public const int MWB_CODE_MASK_93 = 0x00000100;
        public const int MWB_CODE_MASK_CODABAR = 0x00000200;
        public const int MWB_CODE_MASK_11 = 0x00000400;
        public const int MWB_CODE_MASK_MSI = 0x00000800;

        public const int MWB_SCANDIRECTION_HORIZONTAL = 0x00000001;
        public const int MWB_SCANDIRECTION_VERTICAL = 0x00000002;

        public const int MWB_RTREG_INVALID_KEY = -1;

        public static int ActiveCodes { get; private set; }

        public static int Direction { get; private set; }

        public static int Level { get; private set; }

        /// <summary>No licence was bought for this app: every key is answered as invalid.</summary>
        public static int MWB_registerSDK(string key, Context context)
        {
            return MWB_RTREG_INVALID_KEY;
        }

        public static void MWB_setActiveCodes(int codeMask)
        {
            ActiveCodes = codeMask;
        }

        public static void MWB_setDirection(int direction)
        {
            Direction = direction;
        }

        /// <summary>
        /// The rectangle is dropped in this stub and never reaches any decoder, unlike the Manatee
        /// Works library, where this call limits the part of the camera image searched for the
        /// codes in the mask.
        /// </summary>
        public static void MWBsetScanningRect(int codeMask, Rectangle rect)
        {
        }

        public static void MWB_setLevel(int level)
        {
            Level = level;
        }
    }

    public static class ScannerActivity
    {
        public static int ParserMask { get; private set; }

        public static void setParserMask(int mask)
        {
            ParserMask = mask;
        }
    }
}
