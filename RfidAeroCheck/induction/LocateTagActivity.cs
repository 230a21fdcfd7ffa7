/*
 * Runs the screen that guides a user toward one RFID tag, whose EPC comes in through the starting
 * Intent, by turning repeated signal readings into a 0–100 progress bar. OnCreate picks a code
 * path from the selected reader type ("CYNENIA", "SLED" or "NordicEXA51") and starts locating. For
 * CYNENIA, a 100 ms timer issues one locate at a time and the model's Handler passes each result
 * back. For SLED, a read-event listener posts readings. For NordicEXA51, a trace listener posts
 * readings. Every path feeds processRssiResult or processRssiResultNordic on the UI thread.
 * Cancel, back and the mark-as-scanned button all stop the reader and call ReleaseReader before
 * finishing with a result.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using Com.Soltalin.Nurapi;
using System;
using System.Timers;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;
using EmCheck;
using Com.Zebra.Rfid.Api3;
using com.solradex.emcheck.android.devices;

namespace com.solradex.emcheck.android.induction
{
    /// <summary>
    /// Listing these configuration changes keeps Android from recreating the activity on rotation,
    /// keyboard or screen-size changes, so the reader setup done once in OnCreate is not repeated.
    /// </summary>
    [Activity(Label = "Locate Tag", ScreenOrientation = ScreenOrientation.Portrait, ConfigurationChanges = global::Android.Content.PM.ConfigChanges.KeyboardHidden | global::Android.Content.PM.ConfigChanges.Orientation | global::Android.Content.PM.ConfigChanges.ScreenSize)]
    public class LocateTagActivity : Activity
    {
        /// <summary>
        /// Starts disabled and is enabled by the first reading that counts as a signal, and only
        /// when the caller asked for the mark-as-scanned option.
        /// </summary>
        private Button markScannedButton;

        private Button cancelButton;

        private TextView tagToLocateTextView;

        private TextView tagIdTextView;

        private TextView displayFieldTextView;

        private TextView powerTextView;

        private TextView highRssiTextView;

        private TextView rssiTextView;

        private TextView lowRssiTextView;

        private TextView lowRssiRangeTextView;

        private TextView rssiRangeTextView;

        /// <summary>
        /// Bounded by NOSIGNAL and MAXSIGNAL; only values inside that range are ever written to it.
        /// </summary>
        private ProgressBar locatorBar;

        /// <summary>
        /// Used only for the CYNENIA reader type, and created in OnCreate, so the CYNENIA branches
        /// in the lifecycle methods rely on OnCreate having run.
        /// </summary>
        private System.Timers.Timer locatorTimer;

        /// <summary>
        /// Mirrors whether locatorTimer should be issuing locates; LocatorTimerTick checks it so a
        /// tick already queued after Stop does nothing.
        /// </summary>
        private bool isTimerRunning;

        /// <summary>
        /// CYNENIA-only model; its MLocateCommand carries the EPC and power for each locate, and it
        /// reports results through GenericModelHandler.
        /// </summary>
        private com.solradex.emcheck.android.devices.ReadModel mModel;

        private const int NOSIGNAL = 0;

        private const int MAXSIGNAL = 100;

        private const int MAXTXPOWER = 0;

        /// <summary>
        /// Set from the clamped percent; a value above zero selects the "RSSI: n %" text instead of
        /// "no signal".
        /// </summary>
        private int lastRSSI;

        private int rxLevel;

        /// <summary>
        /// Counts consecutive zero readings; the first two are ignored so a single missed read does
        /// not blank the bar.
        /// </summary>
        private int noSignalCnt;

        private int minrssi;

        /// <summary>
        /// Percent clamped to 0–100 that drives the progress bar; unlike the displayed percent, a
        /// weak reading can end up as 0 here.
        /// </summary>
        private int actualRssiPercent;

        /// <summary>
        /// With rangeRSSI, maps a CYNENIA signal value to a percent; both are set to 47 and 42 for
        /// CYNENIA and SLED and stay 0 for other types.
        /// </summary>
        private int lowRSSI;

        private int rangeRSSI;

        /// <summary>
        /// Rounded raw value of the latest reading, reset to 0 at the start of each processing
        /// call.
        /// </summary>
        private int actualRSSI;

        /// <summary>
        /// EPC to locate, read from the "tagEpcId" extra and returned unchanged in the result
        /// Intent when the tag is marked scanned.
        /// </summary>
        private string selectedEpc;

        private string tagTagId;

        private string tagDisplayField;

        /// <summary>
        /// From the "showMarkAsScannedOption" extra; when false, the mark button never becomes
        /// enabled.
        /// </summary>
        private bool showMarkTagAsScanned;

        /// <summary>
        /// From the "displayData" extra; it only decides whether the power and signal detail labels
        /// are visible.
        /// </summary>
        private bool displayData;

        /// <summary>
        /// Swapped in as the reader's event listener for the lifetime of this screen, replacing the
        /// application-wide listener until ReleaseReader puts that one back.
        /// </summary>
        LocateTagActivity.SLEDRfidEventHandler sledEventHandler;

        // used for nordic readers
        private TraceTagController mTraceController;

        /// <summary>
        /// Kept in a field so the controller's listener stays referenced until ReleaseReader or
        /// OnDestroy clears it.
        /// </summary>
        private TraceTagController.ITraceTagListener traceTagListener;

        /// <summary>
        /// Last scaled value seen by TraceTagListener.
        /// </summary>
        private int mLastVal;

        /// <summary>
        /// Shared by OnPause and OnResume, so the timer and model enable state are changed by only
        /// one of them at a time.
        /// </summary>
        private object iLock = new object();

        /// <summary>
        /// Starts below any normal reading, so the first reading above -100 replaces it.
        /// </summary>
        private int maxrssi = -100;
        /// <summary>
        /// The label updates move this toward the most negative reading, because the test at the
        /// update site compares negated values; -10 is its starting value.
        /// </summary>
        private int highActualRSSI = -10;
        /// <summary>
        /// Moves toward the least negative non-zero reading; -100 is its starting value.
        /// </summary>
        private int lowActualRSSI = -100;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Keeps the display on while the user walks toward the tag.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(savedInstanceState);
            // The layout differs only by whether EmCheckApplication reports an internal reader;
            // both layouts must define every view id looked up below.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                SetContentView(Resource.Layout.LocateTagZebraLayout);
            }
            else
            {
                SetContentView(Resource.Layout.LocateTagLayout);
            }
            tagToLocateTextView = FindViewById<TextView>(Resource.Id.tagToLocateTextView);
            locatorBar = FindViewById<ProgressBar>(Resource.Id.locatorBar);
            tagIdTextView = FindViewById<TextView>(Resource.Id.tagIdTextView);
            displayFieldTextView = FindViewById<TextView>(Resource.Id.displayFieldTextView);
            powerTextView = FindViewById<TextView>(Resource.Id.powerTextView);
            highRssiTextView = FindViewById<TextView>(Resource.Id.highRssiTextView);
            rssiTextView = FindViewById<TextView>(Resource.Id.RssiTextView);
            lowRssiTextView = FindViewById<TextView>(Resource.Id.lowRssiTextView);
            lowRssiRangeTextView = FindViewById<TextView>(Resource.Id.lowRssiRangeTextView);
            rssiRangeTextView = FindViewById<TextView>(Resource.Id.RangeRssiTextView);
            markScannedButton = FindViewById<Button>(Resource.Id.markScannedButton);
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
            // Cancel goes through OnBackPressed so it gets the same reader stop, release and
            // Canceled result.
            cancelButton.Click += delegate (object a, System.EventArgs e)
            {
                OnBackPressed();
            };
            // Stops whatever reading is running for the current reader type, returns the EPC and
            // tag id with Result.Ok, then releases the reader. Any exception is swallowed, so a
            // failure leaves the screen open.
            markScannedButton.Click += delegate (object a, System.EventArgs e)
            {
                try
                {
                    if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                    {
                        locatorTimer.Stop();
                        isTimerRunning = false;
                    }

                    if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                    {
                        if (EmCheckApplication.mConnectedReader.IsConnected)
                        {
                            // Setting the stop flag before calling Stop makes SLEDRfidEventHandler
                            // ignore read events that arrive after this point.
                            EmCheckApplication.rfidStopRequested = true;
                            try
                            {
                                EmCheckApplication.mConnectedReader.Actions.TagLocationing.Stop();
                            }
                            catch (Exception) { }
                        }
                    }
                    else
                    if ("NordicEXA51".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                    {
                        try
                        {
                            stopTrace();
                        }
                        catch (Exception) { }
                    }
                    Intent returnIntent = new Intent();
                    returnIntent.PutExtra("tagEpcId", selectedEpc);
                    returnIntent.PutExtra("tagTagId", tagTagId);
                    ReleaseReader();
                    SetResult(Result.Ok, returnIntent);
                    Finish();
                }
                catch (Exception) { }
            };
            // Any of these extras may be absent; an empty EPC is reported later by
            // LocatorTimerTick or startTrace rather than here.
            selectedEpc = Intent.GetStringExtra("tagEpcId");
            tagTagId = Intent.GetStringExtra("tagTagId");
            tagDisplayField = Intent.GetStringExtra("tagDisplayField");
            showMarkTagAsScanned = Intent.GetBooleanExtra("showMarkAsScannedOption", false);
            displayData = Intent.GetBooleanExtra("displayData", false);
            tagToLocateTextView.Text = selectedEpc;
            markScannedButton.Enabled = false;
            tagIdTextView.Text = this.Resources.GetText(Resource.String.locateTagSelectionTaglabel) + tagTagId;
            displayFieldTextView.Text = tagDisplayField;
            locatorBar.Max = MAXSIGNAL;
            locatorBar.Progress = NOSIGNAL;
            // Calibration used by the CYNENIA formula in processRssiResult: a value of -47 maps to
            // 100% and each 42 units weaker maps to 100 points less.
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                lowRSSI = 47;
                rangeRSSI = 42;
            }
            if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                lowRSSI = 47;
                rangeRSSI = 42;
            }
            lowRssiRangeTextView.Text = this.Resources.GetText(Resource.String.locateTagLowRSSILabel) + lowRSSI;
            rssiRangeTextView.Text = this.Resources.GetText(Resource.String.locateTagRSSIRangeLabel) + rangeRSSI;
            if (!displayData)
            {
                powerTextView.Visibility = global::Android.Views.ViewStates.Invisible;
                rssiTextView.Visibility = global::Android.Views.ViewStates.Invisible;
                highRssiTextView.Visibility = global::Android.Views.ViewStates.Invisible;
                lowRssiTextView.Visibility = global::Android.Views.ViewStates.Invisible;
                lowRssiRangeTextView.Visibility = global::Android.Views.ViewStates.Invisible;
                rssiRangeTextView.Visibility = global::Android.Views.ViewStates.Invisible;
            }
            else
            {
                powerTextView.Visibility = global::Android.Views.ViewStates.Visible;
                rssiTextView.Visibility = global::Android.Views.ViewStates.Visible;
                highRssiTextView.Visibility = global::Android.Views.ViewStates.Visible;
                lowRssiTextView.Visibility = global::Android.Views.ViewStates.Visible;
                lowRssiRangeTextView.Visibility = global::Android.Views.ViewStates.Visible;
                rssiRangeTextView.Visibility = global::Android.Views.ViewStates.Visible;
            }
            // Resets the command responders to a logger plus the synchronous responder and creates
            // a model whose Handler is bound to this UI thread. It runs an initial scan only if
            // the application has not done so yet, then starts a repeating 100 ms timer that
            // drives the locates.
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                EmCheckApplication.commander.AddResponder(new LoggerResponder());
                EmCheckApplication.commander.AddSynchronousResponder();
                mModel = new com.solradex.emcheck.android.devices.ReadModel();
                mModel.setHandler(new GenericModelHandler(this));
                if (!EmCheckApplication.scanInitialized)
                {
                    mModel.scan();
                }
                locatorTimer = new System.Timers.Timer();
                locatorTimer.AutoReset = true;
                locatorTimer.Interval = 100;
                locatorTimer.Elapsed += LocatorTimerTick;
                locatorTimer.Start();
                isTimerRunning = true;
            }

                        // Replaces the app-wide event listener with this screen's handler and
                        // turns off battery and disconnect events. It then clears the stop flag,
                        // sets maximum power and starts locationing on the selected EPC.
                        // ReleaseReader undoes the listener and event changes.
                        if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                        {
                            sledEventHandler = new SLEDRfidEventHandler(this);
                            try
                            {
                                EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                                EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler);
                                EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(false);
                                EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false);
                                EmCheckApplication.rfidStopRequested = false;
                                EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
                                if (EmCheckApplication.IsConnected())
                                {
                                    try
                                    {
                                        EmCheckApplication.mConnectedReader.Actions.TagLocationing.Perform(selectedEpc, null, null);
                                    }
                                    catch (Exception) { }
                                }
                            }
                            catch (Exception ex) { }
                        }
            
            // Nordic tracing starts only when the API object exists and a reader is connected;
            // otherwise the screen shows no readings and the trace fields stay null.
            if ("NordicEXA51".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                if (EmCheckApplication.mNurApi != null)
                {
                    if (EmCheckApplication.IsConnected())
                    {
                        mTraceController = new TraceTagController();
                        traceTagListener = new TraceTagListener(this);
                        mTraceController.setListener(traceTagListener);
                        EmCheckApplication.SetNordicPower(EmCheckApplication.NordicMaxPowerLevel);
                        try
                        {
                            startTrace();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. It skips the tick if the timer is flagged off or the
        /// reader is disconnected. Otherwise it stops the timer before sending one locate, so at
        /// most one request is outstanding; processRssiResult restarts the timer when that result
        /// arrives.
        /// </summary>
        private void LocatorTimerTick(object sender, ElapsedEventArgs e)
        {
            if (!isTimerRunning)
            {
                return;
            }
            if (!EmCheckApplication.IsConnected())
            {
                return;
            }
            locatorTimer.Stop();
            isTimerRunning = false;
            // A missing EPC leaves the timer stopped, so the alert is shown once rather than every
            // 100 ms.
            if (string.IsNullOrEmpty(selectedEpc))
            {
                RunOnUiThread(() =>
                {
                    EmCheckApplication.DisplayAlertMsg(this, "Empty Tag EPC. Cannot locate tag");
                }
                );
                return;
            }
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                // Each locate uses a fixed output power value and selects the tag by the EPC
                // passed in the Intent.
                mModel.MLocateCommand.OutputPower = 29;
                mModel.MLocateCommand.SelectData = selectedEpc;
                mModel.locate();
            }
        }

        /// <summary>
        /// Returning true without adding items keeps the options menu empty.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            return base.OnPrepareOptionsMenu(menu);
        }

        /// <summary>
        /// Stops the active reading for the reader type, restores the reader through ReleaseReader
        /// and finishes with Result.Canceled and no data.
        /// </summary>
        public override void OnBackPressed()
        {
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                locatorTimer.Stop();
                isTimerRunning = false;
            }
            if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                if (EmCheckApplication.mConnectedReader.IsConnected)
                {
                    EmCheckApplication.rfidStopRequested = true;
                    try
                    {
                        EmCheckApplication.mConnectedReader.Actions.TagLocationing.Stop();
                    }
                    catch (Exception) { }
                }
            }
            if ("NordicEXA51".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    stopTrace();
                }
                catch (Exception) { }
            }
            ReleaseReader();
            SetResult(Result.Canceled);
            Finish();
        }

        /// <summary>
        /// Pauses CYNENIA locating by stopping the timer and disabling the model; the other reader
        /// types keep running while paused.
        /// </summary>
        protected override void OnPause()
        {
            lock (iLock)
            {
                base.OnPause();
                if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                {
                    locatorTimer.Stop();
                    isTimerRunning = false;
                    mModel.setEnabled(false);
                }
            }
        }

        /// <summary>
        /// Re-enables the CYNENIA model and restarts the timer after a pause; this also runs right
        /// after OnCreate, starting a timer that is already running.
        /// </summary>
        protected override void OnResume()
        {
            lock (iLock)
            {
                base.OnResume();
                if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                {
                    mModel.setEnabled(true);
                    locatorTimer.Start();
                    isTimerRunning = true;

                }
            }
        }

        /// <summary>
        /// Disposes the CYNENIA timer and drops the Nordic trace objects; reader listeners and
        /// events are restored only in ReleaseReader.
        /// </summary>
        protected override void OnDestroy()
        {
            base.OnDestroy();
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                locatorTimer.Stop();
                isTimerRunning = false;
                locatorTimer.Dispose();
                locatorTimer = null;
            }
            if ("NordicEXA51".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                mTraceController = null;
                traceTagListener = null;
            }
        }

        /// <summary>
        /// Undoes the per-screen reader setup done in OnCreate. For CYNENIA it clears responders
        /// and nulls the model's commands. For SLED it restores the app-wide listener and
        /// re-enables battery and disconnect events. For NordicEXA51 it detaches the API and trace
        /// listeners. Errors in the SLED branch are swallowed.
        /// </summary>
        private void ReleaseReader()
        {
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                mModel.MInventoryCommand = null;
                mModel.MInventoryResponder = null;
                mModel.MBarcodeResponder = null;
                mModel.MReadCommand = null;
                mModel.MLocateCommand = null;
            }
            else
            if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);
                    sledEventHandler.Dispose();
                }
                catch (Exception e) { }
            }
            else
            if ("NordicEXA51".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                if (EmCheckApplication.mNurApi != null)
                {
                    EmCheckApplication.mNurApi.Listener = null;
                    if (mTraceController != null)
                    {
                        mTraceController.setListener(null);
                    }
                    mTraceController = null;
                    traceTagListener = null;
                }
            }
        }

        /// <summary>
        /// Converts one reading string into the bar position, the percent text, the mark-button
        /// state and the extreme-value labels. Text that does not parse counts as 0, meaning no
        /// signal. For CYNENIA the timer is restarted at the end of every path, including the early
        /// return for the first two zero readings.
        /// </summary>
        private void processRssiResult(string rssiData)
        {
            int rssi = 0;
            int minRssi = MAXSIGNAL;
            actualRSSI = 0;
            actualRssiPercent = 0;
            try
            {
                decimal val;
                if (!decimal.TryParse(rssiData, out val))
                {
                    val = 0;
                }
                int rssiVal = (int)Math.Round(val, 0);
                int rssiPercent = 0;
                // For example, a value of -68 gives 0+68-47 = 21, then 21*100/42 = 50, so the
                // result is 100-50 = 50%. A value of -40 gives 100-(-16) = 116, which is clamped
                // to 100 below. A value of 0 skips the formula and stays at 0%.
                if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType) && rssiVal != 0)
                {
                    rssiPercent = MAXSIGNAL - ((0 - rssiVal - lowRSSI) * MAXSIGNAL / rangeRSSI);
                }
                // SLED readings are relative distances and are used as the percent directly.
                if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType)) {
                    rssiPercent = rssiVal;
                }
                actualRssiPercent = rssiPercent;
                // This clamped copy drives the bar, so a value of -95 (percent -14) shows an empty
                // bar.
                if (actualRssiPercent > MAXSIGNAL) {
                    actualRssiPercent = MAXSIGNAL;
                } else if (actualRssiPercent < NOSIGNAL) {
                    actualRssiPercent = NOSIGNAL;
                }
                actualRSSI = rssiVal;
                // Track the min and the max
                if (rssiVal < minrssi)
                {
                    minrssi = rssiVal;
                }
                if (rssiVal > maxrssi)
                {
                    maxrssi = rssiVal;
                }

                // The displayed percent treats any non-zero reading as a signal: a negative
                // percent becomes 1 instead of 0. So -95 still shows "1 %" and counts as found.
                if (rssiVal == 0)
                {
                    rssiPercent = 0;
                }
                else
                {
                    if (rssiPercent < 0)
                    {
                        rssiPercent = 1;
                    }
                    else
                    {
                        if (rssiPercent > MAXSIGNAL)
                        {
                            rssiPercent = MAXSIGNAL;
                        }
                    }
                }
                if (rssi < rssiPercent)
                {
                    rssi = rssiPercent;
                }
                if (minRssi > rssiPercent)
                {
                    minRssi = rssiPercent;
                }
                // The negated comparison replaces highActualRSSI whenever the reading is lower
                // than it. Starting from -10, a reading of -68 sets it to -68 and a later -75 sets
                // it to -75.
                if ((0-actualRSSI) > (0-highActualRSSI)) {
                    highActualRSSI = actualRSSI;
                    highRssiTextView.Text = this.Resources.GetText(Resource.String.locateTagHighRSSILabel) + highActualRSSI;
                }
                // Zero means no reading, so it is excluded here; otherwise a reading higher than
                // lowActualRSSI replaces it, for example -68 over the initial -100.
                if (actualRSSI != 0)
                {
                    if ((0-actualRSSI) < (0-lowActualRSSI)) {
                        lowActualRSSI = actualRSSI;
                        lowRssiTextView.Text = this.Resources.GetText(Resource.String.locateTagLowRSSILabel) + lowActualRSSI;
                    }
                }
                // With zero readings at three consecutive ticks, the first two return without
                // touching the display and the third falls through to show an empty bar and "no
                // signal". Any non-zero reading resets the count.
                if (rssi == 0)
                {
                    noSignalCnt++;
                    if (noSignalCnt <= 2)
                    {
                        if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
                        {
                            locatorTimer.Start();
                            isTimerRunning = true;
                        }
                        return;
                    }
                }
                else
                {
                    noSignalCnt = 0;
                    if (showMarkTagAsScanned)
                    {
                        if (!markScannedButton.Enabled)
                        {
                            markScannedButton.Enabled = true;
                        }
                    }
                }
                // Update the progress bar
                lastRSSI = rssi;
                // The range test is a guard; actualRssiPercent has already been clamped to 0–100.
                rxLevel = actualRssiPercent;
                if (rxLevel >= NOSIGNAL && rxLevel <= MAXSIGNAL)
                {
                    locatorBar.Progress = rxLevel;
                }
                // The power label is fixed text and is not read back from the reader.
                string txPower = string.Empty;
                txPower = "270dB";
                string powerText = string.Empty;
                powerText = "(Max)";
                powerTextView.Text = string.Format("Power: {0} {1}", txPower, powerText);
                if (lastRSSI > 0)
                {
                    rssiTextView.Text = string.Format("RSSI: {0} %", rssi);
                }
                else
                {
                    rssiTextView.Text = "RSSI: no signal";
                }
            }
            catch (Exception ex)
            {
                EmCheckApplication.DisplayAlertMsg(this, ex.Message);
            }
            // Restarting here pairs with the Stop in LocatorTimerTick, so the next locate is sent
            // only after this result is handled.
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                locatorTimer.Start();
                isTimerRunning = true;
            }
        }

        /// <summary>
        /// Assumes mTraceController was created in OnCreate; callers wrap this in try/catch for the
        /// cases where it was not.
        /// </summary>
        private void stopTrace()
        {
            if (mTraceController.isTracingTag())
            {
                mTraceController.stopTagTrace();
            }
        }

        /// <summary>
        /// Starts tracing only if no trace is running. An empty EPC, a disconnected reader or a
        /// rejected EPC each show one alert on the UI thread and return without tracing. Any
        /// exception shows a generic reader error.
        /// </summary>
        private void startTrace()
        {
            try
            {
                if (!mTraceController.isTracingTag())
                {
                    if (selectedEpc == null || selectedEpc.Length == 0)
                    {
                        RunOnUiThread(() => {
                          EmCheckApplication.DisplayAlertMsg(this, "Select EPC to locate from list"); 
                        });
                        return;
                    }
                    if (!EmCheckApplication.mNurApi.IsConnected)
                    {
                        RunOnUiThread(() => {
                            EmCheckApplication.DisplayAlertMsg(this, "Reader not connected");
                        });
                        return;
                    }
                    if (!mTraceController.startTagTrace(selectedEpc))
                    {
                        RunOnUiThread(() => {
                            EmCheckApplication.DisplayAlertMsg(this, "Invalid EPC");
                         });
                        return;
                    }
                }
            }
            catch (Exception e)
            {
                RunOnUiThread(() => {
                    EmCheckApplication.DisplayAlertMsg(this, "Reader Error");
                });
            }
        }

        /// <summary>
        /// Nordic readings are already scaled, so the rounded value goes straight to the bar with
        /// no formula or clamping. Values outside 0–100 leave the bar unchanged. Any in-range
        /// value, including 0, enables the mark button when that option is on.
        /// </summary>
        private void processRssiResultNordic(string rssiData)
        {
            int rssi = 0;
            actualRSSI = 0;
            actualRssiPercent = 0;
            try
            {
                decimal val;
                if (!decimal.TryParse(rssiData, out val))
                {
                    val = 0;
                }
                int rssiVal = (int)Math.Round(val, 0);
                lastRSSI = rssi;
                rxLevel = rssiVal;
                if (rxLevel >= NOSIGNAL && rxLevel <= MAXSIGNAL)
                {
                    locatorBar.Progress = rxLevel;
                    if (showMarkTagAsScanned)
                    {
                        if (!markScannedButton.Enabled)
                        {
                            markScannedButton.Enabled = true;
                        }
                    }

                }
                string txPower = string.Empty;
                txPower = "19";
                string powerText = string.Empty;
                powerText = "(Max)";
                powerTextView.Text = string.Format("Power: {0} {1}", txPower, powerText);
            }
            catch (Exception ex)
            {
                EmCheckApplication.DisplayAlertMsg(this, ex.Message);
            }
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                locatorTimer.Start();
                isTimerRunning = true;
            }
        }

        /// <summary>
        /// Receives the CYNENIA model's messages on the thread it was created on, the UI thread in
        /// OnCreate, and holds the activity only weakly so a pending message does not keep a
        /// finished screen alive.
        /// </summary>
        private class GenericModelHandler : Handler
        {

            private WeakReference weakRef;

            public GenericModelHandler(LocateTagActivity locateTagActivity)
            {
                this.weakRef = new WeakReference(locateTagActivity);
            }


            /// <summary>
            /// Messages that arrive after the activity has been collected are dropped.
            /// </summary>
            public override sealed void HandleMessage(Message msg)
            {
                LocateTagActivity strongRef = (LocateTagActivity)weakRef.Target;
                if (strongRef != null)
                {
                    HandleMessage(msg, strongRef);
                }
            }

            /// <summary>
            /// What 4 carries a reading string, which becomes "0" when empty so processRssiResult
            /// shows no signal. What 1 and every other code are ignored. Exceptions are swallowed,
            /// so one bad message does not stop later ones.
            /// </summary>
            public void HandleMessage(Message msg, LocateTagActivity locateTagActivity)
            {
                String data = null;

                try
                {
                    switch (msg.What)
                    {
                        case 1:
                            break;
                        case 4:
                            data = (string)msg.Obj;
                            if (string.IsNullOrEmpty(data))
                            {
                                data = "0";
                            }
                            locateTagActivity.processRssiResult(data);
                            break;
                    }
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// SLED read-event listener that turns each tag's relative-distance value into a reading
        /// for this activity.
        /// </summary>
        public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
        {
            private WeakReference weakRef;

            public SLEDRfidEventHandler(LocateTagActivity locateTagActivity)
            {
                this.weakRef = new WeakReference(locateTagActivity);
            }

            /// <summary>
            /// Runs on a reader callback thread. It is async void only so the catch can await the
            /// error message. Readings are posted to the UI thread because processRssiResult
            /// updates views.
            /// </summary>
            public async void EventReadNotify(RfidReadEvents e)
            {
                LocateTagActivity strongRef = (LocateTagActivity)weakRef.Target;
                try
                {
                    if (EmCheckApplication.mConnectedReader != null)
                    {
                        // Fetches up to 100 buffered tag reads per event; reads without location
                        // info are skipped.
                        TagData[] myTags = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                        // Once rfidStopRequested is set by cancel or mark-scanned, fetched reads
                        // are discarded, so no reading updates a screen that is closing.
                        if (myTags != null && !EmCheckApplication.rfidStopRequested)
                        {
                            foreach (TagData tag in myTags)
                            {
                                if (tag.IsContainsLocationInfo)
                                {
                                    string rssiData = "0";
                                    try
                                    {
                                        // A missing or failing distance value is sent as "0",
                                        // which processRssiResult treats as no signal.
                                        rssiData = tag.LocationInfo.RelativeDistance.ToString();
                                    }
                                    catch (Exception) {
                                        rssiData = "0";
                                    }
                                    strongRef.RunOnUiThread (() => {
                                        strongRef.processRssiResult(rssiData);
                                    });
                                }
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    await EmCheckApplication.showMessage(strongRef, ex.Message, "Y");
                }
            }

            public void EventStatusNotify(RfidStatusEvents e)
            {
            }
        }

        /// <summary>
        /// Nordic trace listener that forwards scaled signal values to processRssiResultNordic and
        /// stops tracing when the reader disconnects.
        /// </summary>
        public class TraceTagListener : TraceTagController.ITraceTagListener
        {
            private WeakReference weakRef;

            private LocateTagActivity strongRef;

            public TraceTagListener()
            {
            }

            /// <summary>
            /// Resolves the strong reference once at construction, so the listener keeps the
            /// activity reachable for as long as the controller holds the listener.
            /// </summary>
            public TraceTagListener(LocateTagActivity scanActivity)
            {
                this.weakRef = new WeakReference(scanActivity);
                strongRef = (LocateTagActivity)weakRef.Target;
            }

            public void IOChangeEvent(NurEventIOChange evnt)
            {
            }

            public void readerConnected()
            {
            }

            /// <summary>
            /// Stops the trace so that a later startTrace can begin a new one; the screen itself
            /// stays open.
            /// </summary>
            public void readerDisconnected()
            {
                strongRef.stopTrace();
            }

            /// <summary>
            /// Each trace update posts its scaled value to the UI thread for display and records it
            /// in mLastVal.
            /// </summary>
            public void TraceTagEvent(TraceTagController.TracedTagInfo data)
            {
                int val = data.scaledRssi;
                strongRef.RunOnUiThread(() => {
                    strongRef.processRssiResultNordic(val.ToString());
                } );
                strongRef.mLastVal = val;
            }
        }
    }
}
