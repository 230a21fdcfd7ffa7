// Stands in for Zebra Scanner Control SDK DCSSDKDefs and DCSScannerInfo: the SDK's enumerations and a scanner's identity.
namespace Com.Zebra.Scannercontrol
{
    public class DCSSDKDefs : Java.Lang.Object
    {
        public class DCSSDK_EVENT : Java.Lang.Object
        {
            public static readonly DCSSDK_EVENT DcssdkEventBarcode = new DCSSDK_EVENT(1);
            public static readonly DCSSDK_EVENT DcssdkEventScannerAppearance = new DCSSDK_EVENT(2);
            DCSSDK_EVENT(int value) { Value = value; }
            public int Value { get; private set; }
        }

        public class DCSSDK_MODE : Java.Lang.Object
        {
            public static readonly DCSSDK_MODE DcssdkOpmodeBtNormal = new DCSSDK_MODE("DCSSDK_OPMODE_BT_NORMAL");
            readonly string name;
            DCSSDK_MODE(string name) { this.name = name; }
            public override string ToString() { return name; }
        }

        public class DCSSDK_RESULT : Java.Lang.Object
        {
            public static readonly DCSSDK_RESULT DcssdkResultSuccess = new DCSSDK_RESULT("DCSSDK_RESULT_SUCCESS");
            public static readonly DCSSDK_RESULT DcssdkResultFailure = new DCSSDK_RESULT("DCSSDK_RESULT_FAILURE");
            readonly string name;
            DCSSDK_RESULT(string name) { this.name = name; }
            public override string ToString() { return name; }
        }
    }

    public class DCSScannerInfo : Java.Lang.Object
    {
        internal DCSScannerInfo(int scannerId, string scannerName)
        {
            ScannerID = scannerId;
            ScannerName = scannerName;
        }

        public int ScannerID { get; private set; }

        public string ScannerName { get; private set; }
    }

    /// <summary>
    /// Only two callbacks are declared here; the SDK's delegate also has others, such as scanner
    /// disappeared and communication session established and terminated.
    /// </summary>
    public interface IDcsSdkApiDelegate
    {
        void DcssdkEventScannerAppeared(DCSScannerInfo scannerInfo);
        void DcssdkEventBarcode(byte[] barcodeData, int barcodeType, int fromScannerID);
    }
}
