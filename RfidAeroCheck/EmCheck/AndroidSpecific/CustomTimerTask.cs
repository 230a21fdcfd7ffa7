using com.solradex.emcheck.android.scan;

namespace EmCheck.AndroidSpecific
{
    /// <summary>
    /// Closes the scan screen when its scan data could not be initialised
    /// </summary>
    public class CustomTimerTask : Java.Util.TimerTask
    {
        private MultiScanActivity activity;

        public CustomTimerTask(MultiScanActivity activity)
        {
            this.activity = activity;
        }

        /// <summary>
        /// Run executes on the timer's thread, so Finish has to be posted to the UI thread.
        /// </summary>
        public override void Run()
        {
            activity.RunOnUiThread(() => activity.Finish());
        }
    }
}
