// Stands in for the Manatee Works MWBarcodeScanner camera Scanner: unlicensed, it decodes no barcode and ends the scan without a code.
using System;
using System.Threading.Tasks;
using Android.Content;

namespace MWBarcodeScanner
{
    public class Scanner : IDisposable
    {
        public Scanner(Context context)
        {
        }

        /// <summary>No licence key was accepted (BarcodeConfig.MWB_registerSDK), so the decoder yields no code.</summary>
        public Task<ScannerResult> Scan()
        {
            return Task.FromResult(new ScannerResult());
        }

        public void Dispose()
        {
        }
    }

    public class ScannerResult
    {
        public string code;
    }
}
