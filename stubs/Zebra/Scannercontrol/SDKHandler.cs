// Stands in for Zebra Scanner Control SDK SDKHandler: the SLED's barcode scanner; each line the person appends to the file named by AEROCHECK_BARCODES is one scan.
using System;
using System.IO;
using System.Text;
using System.Threading;
using Android.Content;

namespace Com.Zebra.Scannercontrol
{
    public class SDKHandler : Java.Lang.Object
    {
        public const string BarcodesVariable = "AEROCHECK_BARCODES";

        // the scanner of the SLED reader: same name as the reader's host name, as the app pairs them by name
        const int SledScannerId = 1;
        const string SledScannerName = "SLED";
        const int PollMilliseconds = 200;

        IDcsSdkApiDelegate apiDelegate;
        int subscribedEvents;
        int sessionScannerId = -1;
        Thread watcher;
        volatile bool closing;

        public SDKHandler(Context context)
        {
        }

        public void DcssdkSetDelegate(IDcsSdkApiDelegate apiDelegate)
        {
            this.apiDelegate = apiDelegate;
        }

        public void DcssdkSetOperationalMode(DCSSDKDefs.DCSSDK_MODE mode)
        {
        }

        public void DcssdkSubsribeForEvents(int events)
        {
            subscribedEvents |= events;
        }

        /// <summary>The SLED's scanner appears when the person has a SLED reader (AEROCHECK_RFID_FIELD set).</summary>
        public void DcssdkEnableAvailableScannersDetection(bool enable)
        {
            if (!enable || !SledPresent)
                return;
            if (apiDelegate != null && (subscribedEvents & DCSSDKDefs.DCSSDK_EVENT.DcssdkEventScannerAppearance.Value) != 0)
                apiDelegate.DcssdkEventScannerAppeared(new DCSScannerInfo(SledScannerId, SledScannerName));
        }

        public DCSSDKDefs.DCSSDK_RESULT DcssdkEstablishCommunicationSession(int scannerId)
        {
            if (scannerId != SledScannerId || !SledPresent)
                return DCSSDKDefs.DCSSDK_RESULT.DcssdkResultFailure;
            if (sessionScannerId != scannerId)
            {
                sessionScannerId = scannerId;
                closing = false;
                watcher = new Thread(WatchBarcodes) { IsBackground = true, Name = "Zebra scanner" };
                watcher.Start();
            }
            return DCSSDKDefs.DCSSDK_RESULT.DcssdkResultSuccess;
        }

        public DCSSDKDefs.DCSSDK_RESULT DcssdkTerminateCommunicationSession(int scannerId)
        {
            if (scannerId != sessionScannerId || scannerId < 0)
                return DCSSDKDefs.DCSSDK_RESULT.DcssdkResultFailure;
            EndSession();
            return DCSSDKDefs.DCSSDK_RESULT.DcssdkResultSuccess;
        }

        public void DcssdkClose()
        {
            EndSession();
            apiDelegate = null;
        }

        static bool SledPresent
        {
            get { return !string.IsNullOrWhiteSpace(Environment.GetEnvironmentVariable("AEROCHECK_RFID_FIELD")); }
        }

        void EndSession()
        {
            closing = true;
            Thread running = watcher;
            watcher = null;
            sessionScannerId = -1;
            if (running != null && running != Thread.CurrentThread)
                running.Join(2000);
        }

        static string[] BarcodeLines()
        {
            string path = Environment.GetEnvironmentVariable(BarcodesVariable);
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path.Trim()))
                return new string[0];
            try
            {
                // only whole lines: a line still being written has no line end yet
                string text = File.ReadAllText(path.Trim());
                int end = text.LastIndexOf('\n');
                return end < 0 ? new string[0] : text.Substring(0, end).Split('\n');
            }
            catch (IOException)
            {
                return null;
            }
        }

        /// <summary>
        /// Lines already in the file when the session opens count as scanned before; every line added
        /// afterwards is one pull of the trigger, delivered in order as a barcode event.
        /// </summary>
        void WatchBarcodes()
        {
            string[] lines = BarcodeLines();
            int consumed = lines == null ? 0 : lines.Length;
            while (!closing)
            {
                Thread.Sleep(PollMilliseconds);
                lines = BarcodeLines();
                if (lines == null)
                    continue;
                if (lines.Length < consumed)
                    consumed = lines.Length; // the person emptied the file
                for (; consumed < lines.Length && !closing; consumed++)
                {
                    string barcode = lines[consumed].Trim();
                    IDcsSdkApiDelegate target = apiDelegate;
                    if (barcode.Length == 0 || target == null || (subscribedEvents & DCSSDKDefs.DCSSDK_EVENT.DcssdkEventBarcode.Value) == 0)
                        continue;
                    target.DcssdkEventBarcode(Encoding.UTF8.GetBytes(barcode), 0, sessionScannerId < 0 ? SledScannerId : sessionScannerId);
                }
            }
        }
    }
}
