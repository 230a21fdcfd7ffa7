/*
 * Lets the user confirm an aircraft registration before a download. The registration can be typed,
 * read from a barcode whose text carries an "OIN " element, or read from a single RFID tag through
 * the reader type chosen in AppManager settings ("CYNENIA", "SLED" or "NordicEXA51"). OnCreate
 * attaches this activity's own listeners to the shared reader objects held by EmCheckApplication,
 * and ReleaseReader detaches them before either exit button finishes the activity. An RFID scan
 * runs performScan and then scanForRfidTags, which collect filtered EPCs into
 * scannedEpcsAndTagids. Exactly one distinct tag leads through processEpcResult and
 * readUserMemoryData to processUserMemoryResult, which fills the registration field. The download
 * button compares the field with the selected registration and returns the outcome as the
 * "isAircraftValidated" extra.
 */
using System;
using System.Collections;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Views.InputMethods;
using Android.Runtime;

using EmCheck;
using com.solradex.emcheck.android.devices;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;

using Com.Zebra.Rfid.Api3;

using Com.Soltalin.Nurapi;
using Com.Soltalin.Nuraccessory;

namespace com.solradex.emcheck.android.download
{
    /// <summary>
    /// Because orientation, keyboard and screen-size changes are listed in ConfigurationChanges,
    /// Android hands these changes to the running activity instead of recreating it. The listeners
    /// attached in OnCreate and any scan in progress therefore stay in place.
    /// </summary>
    [Activity(Label = "Confirm Aircraft", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait,
            ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation |
                                Android.Content.PM.ConfigChanges.KeyboardHidden |
                                Android.Content.PM.ConfigChanges.ScreenSize)]
    public class ConfirmAircraftActivity : Activity
    {
        private EditText aircraftRegEditText;
        private TextView aircraftRegTextView;

        /// <summary>
        /// Holds the distinct EPCs that passed the type filter in the current scan, with the same
        /// trimmed, upper-cased EPC as both key and value. Its Count decides the outcome: one tag,
        /// no tag, or too many.
        /// </summary>
        Dictionary<string, string> scannedEpcsAndTagids = new Dictionary<string, string>();
        /// <summary>
        /// Only OnPause and OnResume take this lock, so the model enable/disable and listener
        /// changes in those two methods never interleave.
        /// </summary>
        private object iLock = new object();

        /// <summary>
        /// Becomes true only when the download check matches. It is sent back to the caller as the
        /// "isAircraftValidated" result extra.
        /// </summary>
        private bool isAircraftValidated;
        private Button scanButton;
        private Button downloadButton;
        private Button cancelButton;

        private ProgressDialog progressDialog;

        private int screenBoundWidth;

        /// <summary>
        /// A six-character string built in performScan from the company's tag scan filter value. A
        /// tag is stored only when the six characters at index 8 of its decoded ID equal this
        /// string.
        /// </summary>
        private string regTypeFilter;

        /// <summary>
        /// Power used for the next inventory round. performScan starts it at maxPower; the rescan
        /// paths reset it to minPower and then raise it step by step.
        /// </summary>
        int mCurrentPowerLevel;
        /// <summary>
        /// Set per reader type in performScan: CYNENIA uses 10 and 29, and SLED copies
        /// EmCheckApplication's SLED levels on the first scan.
        /// </summary>
        int minPower;
        int maxPower;

        /// <summary>
        /// Exposed so GenericModelHandler can apply the same type filter to tag IDs coming from the
        /// model.
        /// </summary>
        public string RegTypeFilter
        {
            get
            {
                return regTypeFilter;
            }
        }

        /// <summary>
        /// Non-empty only after a barcode or tag read has filled the field. The download check uses
        /// it to tell a scanned value from a typed one. Gaining focus in the field resets it to
        /// empty.
        /// </summary>
        private string scannedAircraftReg = string.Empty;

        /// <summary>
        /// Model for the CYNENIA reader. Its handler delivers scan, end-of-round and read results
        /// to GenericModelHandler. readUserMemoryData calls its read method for every reader type.
        /// </summary>
        ReadModel mModel;

        /// <summary>
        /// Listener that takes the place of EmCheckApplication.sledRfidEventHandler on the
        /// connected reader while this screen is open.
        /// </summary>
        SLEDRfidEventHandler sledEventHandler;
        /// <summary>
        /// Ensures the SLED power bounds and singulation setup in performScan run once per activity
        /// instance.
        /// </summary>
        bool initialised = false;

        //============================= NORD ==================================================
        private const int ExternalTriggerSource = 100;
        /// <summary>
        /// Set when a trigger release starts a barcode read, and cleared by BarcodeResultListener.
        /// Only one barcode result per trigger cycle is therefore passed on.
        /// </summary>
        bool mTriggerDown;
        NurApiListener nurApiListener;
        BarcodeResultListener resultListener;
        /// <summary>
        /// Count of tags already taken from NurApi storage in the current inventory stream.
        /// InventoryStreamEvent starts reading storage at this index.
        /// </summary>
        int mTagsAddedCounter;
        /// <summary>
        /// True while a trigger-started asynchronous barcode read is outstanding. A second trigger
        /// press then cancels that read instead of turning the aim on.
        /// </summary>
        bool mScanning;
        /// <summary>
        /// Whether the imager aim is currently on. OnStop and the trigger release turn it off.
        /// </summary>
        bool mAiming;
        string mUiStatusText;
        Dictionary<string, NurTag> nurTags = new Dictionary<string, NurTag>();



        /// <summary>
        /// The views are found before initView and the click handlers use them, so that order must
        /// be kept. The reader-specific listener setup comes last and depends on the reader type
        /// selected in settings.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display awake during the timed scan windows and while dialogs are open.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);

            // When EmCheckApplication reports an internal reader, the _grd layout is used. Both
            // layouts must provide the five view ids looked up below.
            if (EmCheckApplication.InternalZebraReaderDetected()) 
            {
                SetContentView(Resource.Layout.activity_confirm_aircraft_grd);
            }
            else
            {
                SetContentView(Resource.Layout.activity_confirm_aircraft);
            }

            DisplayMetrics displayMetrics = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(displayMetrics);
            screenBoundWidth = displayMetrics.WidthPixels;

            aircraftRegEditText = FindViewById<EditText>(Resource.Id.aircraftRegEditText);
            scanButton = FindViewById<Button>(Resource.Id.scanButton);
            downloadButton = FindViewById<Button>(Resource.Id.nextButton);
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
            aircraftRegTextView = FindViewById<TextView>(Resource.Id.aircraftRegTextView);

            initView();

            // ReleaseReader runs before Finish so the shared reader gets the application-wide
            // listeners back before the caller resumes.
            cancelButton.Click += delegate
            {
                SetResult(Android.App.Result.Canceled);
                ReleaseReader();
                Finish();
            };

            downloadButton.Click += async delegate
            {
                // An empty field only shows a message; the activity stays open and no result is
                // set.
                if (string.IsNullOrEmpty(aircraftRegEditText.Text))
                {
                    await ShowMessage("Please enter Aircraft Reg.");
                    return;
                }

                // found becomes false only for a typed value without "OIN ". A scanned value skips
                // this block because scannedAircraftReg is already non-empty.
                bool found = true;
                if (scannedAircraftReg.Trim().Length == 0)
                {
                    // A typed entry is accepted only in the "OIN " form. If extraction succeeds,
                    // the field is replaced by the extracted value; if it fails, the raw text
                    // stays and is compared as typed.
                    if (aircraftRegEditText.Text.ToUpper().IndexOf("OIN ") > -1)
                    {
                        string reg = string.Empty;
                        if (EltemexUtilShared.extractTeiValueFromTeiString(aircraftRegEditText.Text.ToUpper(), "OIN", out reg))
                        {
                            aircraftRegEditText.Text = reg;
                        }
                    }
                    else
                    {
                        found = false;
                    }
                }

                // The field is trimmed and upper-cased, but the value from getSelectedAircraftReg
                // is compared exactly as returned.
                if (!found||!(aircraftRegEditText.Text.ToUpper().Trim().Equals(EltemexUtilShared.getSelectedAircraftReg())))
                {
                    await ShowMessage("Aircraft Reg. does not match the selected Reg.");
                }
                else
                {
                    isAircraftValidated = true;
                }

                // Both outcomes close the activity with Result.Ok. A mismatch first waits for the
                // message to be dismissed and then returns false in the extra.
                ReleaseReader();
                var intent = new Intent();
                intent.PutExtra("isAircraftValidated", isAircraftValidated);
                SetResult(Android.App.Result.Ok, intent);
                Finish();
            };

            // Scanning starts only when a reader is connected and the company config enables
            // aircraft tag scans; otherwise the click does nothing.
            scanButton.Click += delegate
            {
                if (EmCheckApplication.IsConnected() &&
                    AppManager.Instance.DataProvider.CompanyConfig.EnableAircraftTagScan)
                    performScan();
            };

            // Resets the shared commander's responder chain, adds a logger responder, and adds the
            // synchronous responder last. ReleaseReader clears this chain again on exit.
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                EmCheckApplication.commander.AddResponder(new
                Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.LoggerResponder());
                EmCheckApplication.commander.AddSynchronousResponder();
            }

            // The handler holds the activity weakly, so model messages arriving after the activity
            // is collected are dropped.
            mModel = new ReadModel();
            mModel.setHandler(new GenericModelHandler(this));



            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                sledEventHandler = new SLEDRfidEventHandler(this);
                try
                {
                    EmCheckApplication.sledScannerEventHandler.SetContext("CONFIRM_AIRCRAFT", this);

                    // The application listener is removed before this activity's listener is
                    // added, so tag reads reach only this screen. Disconnect events are off while
                    // the screen is open; ReleaseReader turns them back on. Any failure here is
                    // swallowed, which leaves the application listener in place.
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false);
                }
                catch { }
            }

            // Each listener is cleared to null before this activity's listener is set, for both
            // the NurApi listener and the accessory barcode listener. The trigger and scan flags
            // start cleared.
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && (EmCheckApplication.mNurApi != null))
            {

                nurApiListener = new NurApiListener(this);

                EmCheckApplication.mNurApi.Listener = null;
                EmCheckApplication.mNurApi.Listener = nurApiListener;

                resultListener = new BarcodeResultListener(this);
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(resultListener);

                mTriggerDown = false;
                mTagsAddedCounter = 0;
                mScanning = false;
                mAiming = false;
            }

            // Gaining focus empties the field and scannedAircraftReg, so a value typed afterwards
            // must use the "OIN " form to pass the download check.
            aircraftRegEditText.FocusChange += (sender, e) =>
                {
                    if (e.HasFocus)
                    {
                        aircraftRegEditText.Text = string.Empty;
                        scannedAircraftReg = aircraftRegEditText.Text;
                    }
                };
        }


        /// <summary>
        /// Resets the validation flag and the field, and sets the label from company config.
        /// </summary>
        private void initView()
        {
            isAircraftValidated = false;

            aircraftRegEditText.Text = string.Empty;
            //cust config
            aircraftRegTextView.Text = AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel;
            // This runs before the FocusChange handler is attached in OnCreate, so the initial
            // focus does not trigger the clearing logic.
            aircraftRegEditText.RequestFocus();
        }

        /// <summary>
        /// Back is ignored, so the screen can only be left through Cancel or Download. Both of
        /// those call ReleaseReader.
        /// </summary>
        public override void OnBackPressed()
        {
        }

        /// <summary>
        /// Disables the CYNENIA model and dismisses any progress dialog so it does not stay over a
        /// paused window.
        /// </summary>
        protected override void OnPause()
        {
            lock (iLock)
            {
                base.OnPause();
                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    mModel.setEnabled(false);
                }

                ShowProgress(false, "");
            }
        }

        /// <summary>
        /// Re-enables the CYNENIA model and puts this activity's listener back on the shared
        /// NurApi.
        /// </summary>
        protected override void OnResume()
        {
            lock (iLock)
            {
                base.OnResume();

                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    mModel.setEnabled(true);
                }
                if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && (EmCheckApplication.mNurApi != null))
                {
                    EmCheckApplication.mNurApi.Listener = nurApiListener;
                }
            }
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }

        /// <summary>
        /// Cancels an outstanding trigger barcode read and turns the aim off. Any exception from
        /// the accessory API is ignored.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            try
            {
                if (mScanning)
                {
                    EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                }
                if (mAiming)
                {
                    mAiming = false;
                    EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                }
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Undoes the OnCreate setup for the selected reader type. CYNENIA gets an empty responder
        /// chain and cleared model commands. SLED gets the application listener, battery and
        /// disconnect events back, and this handler is disposed. Nordic has both listeners cleared.
        /// </summary>
        private void ReleaseReader()
        {
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                mModel.MInventoryCommand = null;
                mModel.MInventoryResponder = null;
                mModel.MBarcodeResponder = null;
                mModel.MReadCommand = null;
                mModel.MLocateCommand = null;
            }
            else if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    EmCheckApplication.sledScannerEventHandler.SetContext("", null);
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);
                    sledEventHandler.Dispose();
                }
                catch { }
            }
            else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && (EmCheckApplication.mNurApi != null))
            {
                EmCheckApplication.mNurApi.Listener = null;
                resultListener = null;
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);

            }
        }


        /*****************************************************
        * Helper functions
        ******************************************************/
        private bool setControlsFromTeiString(bool isScanButtonPressed, String teiString,
                                                List<string> requiredTeis)
        {
            // Barcode text is split on '*' and '/'. Example with separators: "PNR 12*OIN abc"
            // splits into "PNR 12" and "OIN abc"; only the second starts with a required element,
            // so the field becomes "ABC". Example without separators: "SER 9 OIN abc" finds "OIN"
            // at index 6 and takes "OIN abc".
            char[] charSeparator = new char[] { '*', '/' };
            var parts = teiString.Split(charSeparator);
            ArrayList retList = new ArrayList();
            // Without separators, only the first "OIN" occurrence is located, so indexList holds
            // at most one start.
            if (parts.Length.Equals(1))
            {
                ArrayList indexList = new ArrayList();
                int oinIndex = teiString.IndexOf("OIN");
                if (oinIndex > -1)
                {
                    if (requiredTeis.Contains("OIN"))
                    {
                        indexList.Add(oinIndex);
                    }
                }


                // Sorting lets several starts slice the text between consecutive indices. The last
                // start runs to the end of the string.
                indexList.Sort();
                for (int i = 0; i < indexList.Count; i++)
                {
                    int index = (int)indexList[i];
                    if (i == indexList.Count - 1)
                    {
                        retList.Add(teiString.Substring(index).Trim());
                    }
                    else
                    {
                        retList.Add(teiString.Substring(index, (int)indexList[i + 1] - index).Trim());
                    }
                }
            }
            else
            {
                // With separators, an element is kept when its first three characters are in
                // requiredTeis. Embedded NUL characters are removed from kept elements.
                foreach (String str in parts)
                {
                    if ((str.Length >= 3) && requiredTeis.Contains(str.Substring(0, 3)))
                    {
                        retList.Add(str.Replace("\0", ""));
                    }
                }
            }

            bool isBarcodePrintable = false;
            // The field is cleared before filling, so a barcode with no usable "OIN " element
            // leaves it empty and unscanned.
            aircraftRegEditText.Text = string.Empty;
            scannedAircraftReg = aircraftRegEditText.Text;

            if (retList.Count > 0)
            {
                for (int i = 0; i < retList.Count; i++)
                {
                    try
                    {
                        // Entries shorter than four characters throw in Substring. The catch skips
                        // them, and the loop goes on to the next entry.
                        if (((string)retList[i]).ToUpper().Substring(0, 4).Equals("OIN "))
                        {
                            aircraftRegEditText.Text = ((string)retList[i]).Substring(4).ToUpper();
                            scannedAircraftReg = aircraftRegEditText.Text;

                            // Briefly makes the button focusable so focus moves off the edit text.
                            // The clearing handler fires only when the field gains focus, so the
                            // scanned value stays until the user taps the field.
                            scanButton.FocusableInTouchMode = true;
                            scanButton.RequestFocus();
                            scanButton.FocusableInTouchMode = false;
                            isBarcodePrintable = true;
                        }
                    }
                    catch { }
                }
            }
            // True when at least one "OIN " entry filled the field.
            return isBarcodePrintable;
        }

        /// <summary>
        /// Show a ProgressDialog
        /// </summary>
        /// <param name="show">show the progress dialog if tru, dismiss if false</param>
        /// <param name="message">the message to display, no effect if "show" is false</param>
        private void ShowProgress(bool show, string message)
        {
            // The dialog is created on first use and reused later with a new message. Dismissing
            // it keeps the instance for the next call.
            if (show)
            {
                if (progressDialog == null)
                {
                    progressDialog = ProgressDialog.Show(this, "Progress", message, true);
                }
                else
                {
                    progressDialog.SetMessage(message);
                    if (!progressDialog.IsShowing)
                        progressDialog.Show();
                }
            }
            else
            {
                if (progressDialog != null)
                {
                    progressDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// Null or empty messages show nothing.
        /// </summary>
        private async Task ShowMessage(string message)
        {
            if (!string.IsNullOrEmpty(message))
            {
                await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, message, null, MsgBoxButtons.OK, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button1, null);
            }
        }

        // Main tag scanning function
        private void performScan()
        {
            if("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    // Runs once per activity instance. It takes the power bounds from
                    // EmCheckApplication and sets antenna 1 to session S0. Any failure aborts the
                    // scan before the progress dialog appears.
                    if (!initialised)
                    {
                        minPower = EmCheckApplication.SLEDMinPowerLevel;
                        maxPower = EmCheckApplication.SLEDMaxPowerLevel;
                        scannedEpcsAndTagids.Clear();

                        var singulationControl = EmCheckApplication.mConnectedReader.Config.Antennas.GetSingulationControl(1);
                        singulationControl.Session = SESSION.SessionS0;
                        EmCheckApplication.mConnectedReader.Config.Antennas.SetSingulationControl(1, singulationControl);
                        singulationControl.Dispose();

                        initialised = true;
                    }
                }
                catch (Exception) { return; }
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // CYNENIA bounds are fixed and reapplied on every scan.
                minPower = 10;
                maxPower = 29;
                scannedEpcsAndTagids.Clear();
            }

            ShowProgress(true, "Searching for tags...");
            
            // int.Parse needs the config value to be a decimal integer string. The width 6 matches
            // the six characters compared by every tag filter.
            int tagScanFilter = int.Parse(AppManager.Instance.DataProvider.CompanyConfig.AircraftTagScanFilterValue);
            regTypeFilter = RfidUtils.intToBinaryString(tagScanFilter, 6);

            // Every scan starts at maxPower. Lower levels are only used after a rescan resets the
            // power to minPower.
            mCurrentPowerLevel = maxPower;

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // SLED scanning sleeps through timed windows, so it runs on a worker thread.
                new Thread(() => { scanForRfidTags(); }).Start();
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // CYNENIA scanning returns at once. The outcome arrives later as an end-of-round
                // message in GenericModelHandler.
                scanForRfidTags();
            }

            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // Nordic clears both tag collections, sets the maximum Nordic power, and scans on
                // a worker thread. Without a connection, only the dialog is closed.
                if (EmCheckApplication.IsConnected())
                {
                    scannedEpcsAndTagids.Clear();
                    nurTags.Clear();
                    EmCheckApplication.SetNordicPower(EmCheckApplication.NordicMaxPowerLevel);
                    new Thread(() => { scanForRfidTags(); }).Start();
                }
                else
                {
                    ShowProgress(false, "");
                }
            }
        }

        private async void scanForRfidTags()
        {
            // 0 means undecided, 1 means exactly one tag, and 2 means no tag or cancelled. The
            // blocks at the end of each reader branch act on this value.
            int result = 0; //ready to start
            if("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {

                // Each pass runs one inventory window. With no tags, the power rises by 10 while
                // it stays within maxPower. For example, starting at 0 with maxPower 25 tries 0,
                // 10 and 20, and then reports no tag because 30 exceeds 25.
                while (mCurrentPowerLevel <= maxPower)
                {
                    scannedEpcsAndTagids.Clear();
                    // A failed power change ends the scan at once.
                    if (!EmCheckApplication.SetSLEDPower(mCurrentPowerLevel))
                    {
                        return;
                    }
                    try
                    {
                        // The inventory runs for 500 ms. rfidStopRequested is cleared first so
                        // SLEDRfidEventHandler accepts reads.
                        EmCheckApplication.rfidStopRequested = false;
                        EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                    }
                    catch { }
                    System.Threading.Thread.Sleep(500);
                    try
                    {
                        // The flag is set before Stop so late read notifications are ignored. The
                        // 200 ms pause lets pending notifications finish before the count is
                        // checked.
                        EmCheckApplication.rfidStopRequested = true;
                        EmCheckApplication.mConnectedReader.Actions.Inventory.Stop();
                    }
                    catch { }
                    System.Threading.Thread.Sleep(200);

                    if (scannedEpcsAndTagids.Count == 1)
                    {
                        result = 1;
                        break;
                    }
                    else
                    {
                        if (scannedEpcsAndTagids.Count < 1)
                        {
                            if (mCurrentPowerLevel + 10 <= maxPower)
                            {
                                mCurrentPowerLevel = mCurrentPowerLevel + 10;
                                continue;
                            }
                            else
                            {
                                result = 2;
                                break;
                            }
                        }
                        else
                        {
                            // The choice dialog must be built on the UI thread, and this worker
                            // returns right away. OK clears the tags and starts a new worker at
                            // minPower; Cancel closes the progress dialog.
                            RunOnUiThread(() =>
                            {
                            var builder = new AlertDialog.Builder(this).Create();
                            StringBuilder sb = new StringBuilder(string.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                            sb.Append("\r\n\r\n");
                            sb.Append("Press OK to restart scan or Cancel to stop");
                            builder.SetMessage(sb.ToString());
                            builder.SetButton("OK", (s, ev) =>
                            {
                                scannedEpcsAndTagids.Clear();
                                mCurrentPowerLevel = minPower;
                                new Thread(() => { scanForRfidTags(); }).Start();
                            });
                            builder.SetButton2("Cancel", (s, ev) =>
                            {
                                ShowProgress(false, "");
                                result = 2;
                            });
                            builder.Show();
                            });
                            return;
                        }
                    }
                }

                // Processing moves to the UI thread because it touches views. In the no-tag case,
                // the message stays up for one second on this worker before it is dismissed.
                if (result == 1)
                {
                    RunOnUiThread(() => { ShowProgress(true, "Processing the results..."); });
                    RunOnUiThread(() => { processEpcResult(); });
                }
                else if (result == 2)
                {
                    RunOnUiThread(() => { ShowProgress(true, "No tag found."); });
                    Thread.Sleep(1000);
                    RunOnUiThread(() => { ShowProgress(false, ""); });
                }
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // Only the power is set here. The model reports each tag and then an end-of-round
                // message to GenericModelHandler.
                mModel.MInventoryCommand.OutputPower = mCurrentPowerLevel;
                mModel.scan();
            }

            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if (!EmCheckApplication.IsConnected())
                {
                    ShowProgress(false, "");
                    return;
                }
                else
                {
                    // One 300 ms stream window, followed by a 300 ms pause so stream events can
                    // land before the count is checked.
                    StartInventoryStream();
                    Thread.Sleep(300);
                    StopInventoryStream();
                    Thread.Sleep(300);

                    if (scannedEpcsAndTagids.Count == 1)
                    {
                        result = 1;
                    }
                    else
                    {
                        if (scannedEpcsAndTagids.Count < 1)
                        {
                            result = 2;
                        }
                        else
                        {
                            ShowProgress(false, "");
                            // Awaits the user's choice. OK clears the tags and resets the power
                            // but leaves result at 0, so neither follow-up block runs. Cancel
                            // reports no tag found.
                            var promptResult = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                                   string.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count),
                                   null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1, null);

                            if (promptResult == ViewResult.OK)
                            {
                                RunOnUiThread(() => { ShowProgress(false, ""); });
                                scannedEpcsAndTagids.Clear();
                                mCurrentPowerLevel = minPower;
                            }
                            else
                            {
                                RunOnUiThread(() => { ShowProgress(false, ""); });
                                result = 2;
                            }
                        }
                    }

                    if (result == 1)
                    {
                        RunOnUiThread(() => { ShowProgress(true, "Processing the results..."); });
                        RunOnUiThread(() => { processEpcResult(); });
                    }
                    else if (result == 2)
                    {
                        RunOnUiThread(() => { ShowProgress(true, "No tag found."); });
                        Thread.Sleep(1000);
                        RunOnUiThread(() => { ShowProgress(false, ""); });
                    }
                }
            }
        }

        /// <summary>
        /// Null IDs are ignored. Trimming and upper-casing make " 3034ab " and "3034AB" count as
        /// one tag, so Count reflects distinct tags.
        /// </summary>
        private void storeValidRfids(string epcID)
        {
            if (epcID == null)
            {
                return;
            }

            epcID = epcID.Trim().ToUpper();

            if (scannedEpcsAndTagids.ContainsKey(epcID))
            {
                return; //epc and tag ids are same at this stage
            }
            else
            {
                scannedEpcsAndTagids.Add(epcID, epcID);
            }
        }

        /// <summary>
        /// Called from GenericModelHandler at end of round: with true when several tags answered,
        /// and with false when none did. Without a prompt, the power rises by 1 per round until
        /// maxPower. After an OK restart at 10 with maxPower 29, that tries 10, 11 and so on up to
        /// 29, and then stops silently.
        /// </summary>
        private void performRescan(bool mustPrompt)
        {
            if (mustPrompt)
            {
                var builder = new AlertDialog.Builder(this).Create();
                StringBuilder sb = new StringBuilder(string.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                sb.Append("\r\n\r\n");
                sb.Append("Press OK to restart scan or Cancel to stop");
                builder.SetMessage(sb.ToString());
                builder.SetButton("OK", (s, ev) =>
                {
                    ShowProgress(true, "Searching for tags...");
                    scannedEpcsAndTagids.Clear();
                    mCurrentPowerLevel = minPower;
                    scanForRfidTags();
                });
                builder.SetButton2("Cancel", (s, ev) =>
                {
                    ShowProgress(false, "");
                });
                builder.Show();
            }
            else
            {
                if (mCurrentPowerLevel < maxPower)
                {
                    scannedEpcsAndTagids.Clear();
                    mCurrentPowerLevel++;
                    scanForRfidTags();
                }
                else
                {
                    ShowProgress(false, "");
                }
            }
        }

        private void processEpcResult()
        {
            // Only the first key is taken; callers reach this point with exactly one stored tag.
            string epcFound = null;
            foreach (KeyValuePair<string, string> kvp in scannedEpcsAndTagids)
            {
                epcFound = kvp.Key;
                break;
            }

            // An empty collection resets the field and returns focus to it for typing.
            if (string.IsNullOrEmpty(epcFound))
            {
                ShowProgress(false, "");
                aircraftRegEditText.Text = string.Empty;
                aircraftRegEditText.RequestFocus();
            }
            else
            {
                ShowProgress(true, "Reading user memory...");
                // The memory read is started from a worker thread, and its result comes back
                // through the model handler as a read result message.
                new Thread(() => { readUserMemoryData(epcFound); }).Start();
            }
        }

        private void readUserMemoryData(string epc)
        {
            // SLED power is raised to its maximum for the read. CYNENIA's read command is aimed at
            // the chosen EPC at maxPower. The model read is then issued for every reader type.
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                mModel.MReadCommand.OutputPower = maxPower;
                mModel.MReadCommand.SelectData = epc;
            }

            mModel.read(epc);
        }

        /// <summary>
        /// Splits the read result into an EPC and a TEI string, and takes the registration from the
        /// EPC through RfidUtils.extractTagData. It then fills the field, marks it as scanned, and
        /// moves focus to the scan button.
        /// </summary>
        private void processUserMemoryResult(string tagString)
        {
            string epc = string.Empty;
            string teiString = string.Empty;

            EltemexUtilShared.parseTagString(tagString, ref epc, ref teiString);

            string aircraftReg = string.Empty;
            string cageCode, partNo;

            RfidUtils.extractTagData(epc, false, out cageCode, out partNo, out aircraftReg);

            aircraftRegEditText.Text = aircraftReg;
            scannedAircraftReg = aircraftRegEditText.Text;

            scanButton.FocusableInTouchMode = true;
            scanButton.RequestFocus();
            scanButton.FocusableInTouchMode = false;
            ShowProgress(false, "");
        }

        /// <summary>
        /// Runs on the calling thread. Only text containing "OIN " is parsed, but any non-empty
        /// text clears the field's focus.
        /// </summary>
        public void SetSLEDBarcode(string scanString)
        {
            if (!string.IsNullOrEmpty(scanString))
            {
                if (scanString.IndexOf("OIN ") > -1)
                {
                    bool performScan = false;
                    String barcodeStr = scanString;
                    List<string> requiredTeis = new List<string>();
                    requiredTeis.Add("OIN");

                    setControlsFromTeiString(performScan, barcodeStr, requiredTeis);
                }

                aircraftRegEditText.ClearFocus();
            }
        }

        /*
         * Check gpio signal and start scanning barcodes 
         */
        void HandleIOEvent(NurEventIOChange evnt)
        {
            try
            {
                // Reacts only to events from ExternalTriggerSource. Direction 1 cancels an
                // outstanding barcode read, or turns the aim on if none is running. Direction 0
                // after a cancel just clears mScanning. Otherwise it turns the aim off, arms
                // mTriggerDown, and starts an asynchronous barcode read with the argument 3000.
                if (evnt.Source == ExternalTriggerSource)
                {
                    if (evnt.Direction == 1)
                    {
                        //Cancel barcode scan
                        if (mScanning)
                        {
                            EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                        }
                        else
                        {
                            // Turn laser aim on.
                            mAiming = true;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                            mUiStatusText = "Aiming...";
                        }
                    }
                    else if (evnt.Direction == 0)
                    {
                        if (mScanning)
                        {
                            mScanning = false;
                            return;
                        }

                        mAiming = false;
                        EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);

                        // Start async barcode scan.
                        mTriggerDown = true;
                        EmCheckApplication.mAccessoryApi.ReadBarcodeAsync(3000);
                        mUiStatusText = "Scanning barcode...";
                        mScanning = true;

                    }
                }
            }
            catch (Exception)
            { }
        }

        /*
         * Start stream inventory - batch read tags.
         */
        void StartInventoryStream()
        {
            try
            {
                // The ID buffer is cleared and mTagsAddedCounter reset, so storage indices for
                // this stream start at zero. Failures are ignored, and an empty tag set is then
                // reported.
                EmCheckApplication.mNurApi.ClearIdBuffer();
                EmCheckApplication.mNurApi.StartInventoryStream();
                mTagsAddedCounter = 0;
            }
            catch (Exception)
            {
            }
        }

        void StopInventoryStream()
        {
            try
            {
                // Stops the stream only if it is still running; errors are ignored.
                if (EmCheckApplication.mNurApi.IsInventoryStreamRunning)
                {
                    EmCheckApplication.mNurApi.StopInventoryStream();
                }
            }
            catch (Exception)
            {
            }
        }

        //This will called during a scan (trigger)
        public void SetNordicBarcode(string scanString)
        {
            // Runs on the UI thread because it edits views. Otherwise it parses like
            // SetSLEDBarcode: only "OIN " text is used, and any non-empty text clears focus.
            RunOnUiThread(() =>
            {
                if (!string.IsNullOrEmpty(scanString))
                {
                    if (scanString.IndexOf("OIN ") > -1)
                    {
                        bool performScan = false;
                        String barcodeStr = scanString;
                        List<string> requiredTeis = new List<string>();
                        requiredTeis.Add("OIN");

                        setControlsFromTeiString(performScan, barcodeStr, requiredTeis);
                    }

                    aircraftRegEditText.ClearFocus();
                }
            });
        }

        /**
        * Called by the barcode result listener when a barcode has been scanned.
        */
        public void BarcodeResult(int status, String result)
        {
            // Beeps, hands the trimmed barcode to SetNordicBarcode, and vibrates when the
            // accessory has a vibrator. Whether or not these steps fail, mScanning and mAiming end
            // up false, ready for the next trigger.
            try
            {
                EmCheckApplication.mAccessoryApi.BeepAsync(100);


                SetNordicBarcode(result.Trim());

                mScanning = true;

                if (EmCheckApplication.mAccessoryApi.Config.HasVibrator)
                {
                    EmCheckApplication.mAccessoryApi.Vibrate(200);
                }
            }
            catch (Exception)
            { }

            Console.WriteLine("BarcodeResult");

            mScanning = false;
            mAiming = false;
        }


        /// <summary>
        /// Android handler that receives ReadModel messages on the activity's behalf. The weak
        /// reference lets the activity be collected even while the model still holds this handler.
        /// </summary>
        private class GenericModelHandler : Android.OS.Handler
        {
            readonly WeakReference weakRef;
            public GenericModelHandler(ConfirmAircraftActivity confirmAircraftActivity)
            {
                weakRef = new WeakReference(confirmAircraftActivity);
            }

            public sealed override void HandleMessage(Message msg)
            {
                ConfirmAircraftActivity confirmAircraftActivity = (ConfirmAircraftActivity)weakRef.Target;

                if (confirmAircraftActivity != null)
                {
                    HandleMessage(msg, confirmAircraftActivity);
                }
            }

            /// <summary>
            /// Exceptions in any case are swallowed, so a malformed message has no effect.
            /// </summary>
            public void HandleMessage(Message msg, ConfirmAircraftActivity confirmAircraftActivity)
            {
                string barcodeString = null;
                try
                {
                    switch (msg.What)
                    {
                        //EOR Notification and RFID tags...
                        case ModelMessage.MESSAGE_READ_NOTIFICATION:
                            {
                                // A model notification is either barcode text prefixed "BC:", the
                                // end-of-round marker, or a tag ID to filter.
                                barcodeString = (string)msg.Obj;
                                
                                //Barcode
                                if (String.IsNullOrEmpty(barcodeString) || barcodeString.StartsWith("BC:"))
                                {                                    
                                    // The three-character "BC:" prefix is dropped before looking
                                    // for an "OIN " element. Focus then moves to the scan button
                                    // whether or not anything was parsed.
                                    String barcodeStr = barcodeString.Substring(3);
                                    if (barcodeStr.IndexOf("OIN ") > -1)
                                    {
                                        bool performScan = false;
                                        string str = barcodeStr;
                                        List<string> requiredTeis = new List<string>();
                                        requiredTeis.Add("OIN");
                                        confirmAircraftActivity.setControlsFromTeiString(performScan, str, requiredTeis);
                                    }
                                    confirmAircraftActivity.scanButton.FocusableInTouchMode = true;
                                    confirmAircraftActivity.scanButton.RequestFocus();
                                    confirmAircraftActivity.scanButton.FocusableInTouchMode = false;
                                }
                                else if ("EOR_NOTIFICATION".Equals(barcodeString))
                                {
                                    // At end of round, one tag goes on to the user-memory read. No
                                    // tag triggers a stepped rescan, and several tags trigger a
                                    // prompted rescan.
                                    if (confirmAircraftActivity.scannedEpcsAndTagids.Count == 1)
                                    {
                                        confirmAircraftActivity.ShowProgress(true, "Processing the results...");
                                        confirmAircraftActivity.processEpcResult();
                                    }
                                    else
                                    {
                                        if (confirmAircraftActivity.scannedEpcsAndTagids.Count < 1)
                                        {
                                            confirmAircraftActivity.ShowProgress(false, "");
                                            confirmAircraftActivity.performRescan(false);
                                        }
                                        else
                                        {
                                            confirmAircraftActivity.ShowProgress(false, "");
                                            confirmAircraftActivity.performRescan(true);
                                        }
                                    }
                                }
                                else if (RfidUtils.decode6BitHex(barcodeString, "14")
                                    .Substring(8, 6).Equals(confirmAircraftActivity.RegTypeFilter))
                                {
                                    // Stored only when the six characters at index 8 of the
                                    // decoded ID equal RegTypeFilter.
                                    confirmAircraftActivity.storeValidRfids(barcodeString);
                                }
                                break;
                            }
                        case ModelMessage.MESSAGE_READ_RESULT:
                            {
                                // An empty read result just closes the progress dialog. Anything
                                // else is parsed for the registration.
                                barcodeString = (string)msg.Obj;
                                if (string.IsNullOrEmpty(barcodeString))
                                {
                                    confirmAircraftActivity.ShowProgress(false, "");
                                }
                                else
                                {
                                    confirmAircraftActivity.processUserMemoryResult(barcodeString);
                                }
                                break;
                            }

                        case ModelMessage.MESSAGE_LOCATE_RESULT:
                            {
                                break;
                            }
                    }
                }
                catch (Exception) { }
            }
        }


        /// <summary>
        /// Reader events listener for the SLED reader. It fetches the tags behind each read
        /// notification and stores those matching the activity's type filter.
        /// </summary>
        public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
        {
            readonly WeakReference weakRef;
            public SLEDRfidEventHandler(ConfirmAircraftActivity scanActivity)
            {
                weakRef = new WeakReference(scanActivity);
            }


            public async void EventReadNotify(RfidReadEvents e)
            {
                ConfirmAircraftActivity scanActivity = (ConfirmAircraftActivity)weakRef.Target;
                try
                {
                    if (EmCheckApplication.mConnectedReader != null)
                    {
                        // Fetches buffered tags with the argument 100. Tags are dropped whenever
                        // rfidStopRequested is set, which scanForRfidTags does outside its
                        // inventory windows.
                        TagData[] tagArr = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                        if (tagArr != null)
                        {
                            if (!EmCheckApplication.rfidStopRequested)
                            {
                                foreach (TagData tag1 in tagArr)
                                {
                                    if (
                                   RfidUtils.decode6BitHex(
                                                                   tag1.TagID,
                                                                   "14").Substring(8, 6).Equals(scanActivity.regTypeFilter))
                                    {
                                        scanActivity.storeValidRfids(tag1.TagID);
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    // Errors are shown to the user through EmCheckApplication.showMessage.
                    await EmCheckApplication.showMessage(scanActivity, ee.Message, "Y");
                }
            }

            public void EventStatusNotify(RfidStatusEvents e)
            {
            }
        }


        /// <summary>
        /// NurApi listener for the Nordic reader. Only inventory stream and IO change events are
        /// handled; all other callbacks do nothing.
        /// </summary>
        public class NurApiListener : Java.Lang.Object, INurApiListener
        {
            NurApi parent;
            readonly WeakReference weakRef;
            ConfirmAircraftActivity strongRef;

            public NurApiListener(ConfirmAircraftActivity scanActivity)
            {
                weakRef = new WeakReference(scanActivity);
                // The activity is also held strongly, so the event handlers can use it directly
                // without checking whether it was collected.
                strongRef = (ConfirmAircraftActivity)weakRef.Target;
            }

            public NurApiListener()
            {
            }

            public void ConnectedEvent()
            {
            }

            public void DisconnectedEvent()
            {
            }

            public void InventoryExtendedStreamEvent(NurEventInventory p0)
            {
            }

            public void InventoryStreamEvent(NurEventInventory p0)
            {
                try
                {
                    // Only events from a running stream that added tags are processed. There is
                    // one beep per event, from the accessory when it is supported and from
                    // EltemexUtil otherwise.
                    if (!p0.Stopped && p0.TagsAdded > 0)
                    {
                        //Play beep when tag found if EXA51 accessory supported
                        if (EmCheckApplication.mIsAccessorySupported)
                        {
                            EmCheckApplication.mAccessoryApi.BeepAsync(20);
                        }
                        else
                        {
                            EltemexUtil.playBeep();
                        }

                        NurTagStorage storage = EmCheckApplication.mNurApi.Storage;
                        // New tags sit at storage indices from mTagsAddedCounter up to the new
                        // total minus one. For example, a first event adding 3 reads indices 0–2;
                        // a following event adding 2 reads 3–4.
                        for (int i = strongRef.mTagsAddedCounter; i < strongRef.mTagsAddedCounter + p0.TagsAdded; i++)
                        {
                            string rfidTagId = NurApi.ByteArrayToHexString(storage.Get(i).GetEpc());
                            if (RfidUtils.decode6BitHex(
                                                    rfidTagId,
                                                    "14").Substring(8, 6).Equals(strongRef.regTypeFilter))
                            {
                                strongRef.storeValidRfids(rfidTagId);
                            }
                        }
                        // Advances the counter so the next event reads only tags it has not seen
                        // yet.
                        strongRef.mTagsAddedCounter += p0.TagsAdded;
                    }
                }
                catch (Exception)
                { }
            }

            public void AutotuneEvent(NurEventAutotune p0)
            {
            }

            public void BootEvent(string p0)
            {
            }

            public void ClientConnectedEvent(NurEventClientInfo p0)
            {
            }

            public void ClientDisconnectedEvent(NurEventClientInfo p0)
            {
            }

            public void DebugMessageEvent(string p0)
            {
            }

            public void DeviceSearchEvent(NurEventDeviceInfo p0)
            {
            }

            public void EpcEnumEvent(NurEventEpcEnum p0)
            {
            }

            public void FrequencyHopEvent(NurEventFrequencyHop p0)
            {
            }

            public void IOChangeEvent(NurEventIOChange p0)
            {
                // Trigger changes go to HandleIOEvent.
                strongRef.HandleIOEvent(p0);
            }

            public void LogEvent(int p0, string p1)
            {
            }

            public void NxpEasAlarmEvent(NurEventNxpAlarm p0)
            {
            }

            public void ProgrammingProgressEvent(NurEventProgrammingProgress p0)
            {
            }

            public void TagTrackingChangeEvent(NurEventTagTrackingChange p0)
            {
            }

            public void TagTrackingScanEvent(NurEventTagTrackingData p0)
            {
            }

            public void TraceTagEvent(NurEventTraceTag p0)
            {
            }

            public void TriggeredReadEvent(NurEventTriggeredRead p0)
            {
            }
        }



        /// <summary>
        /// Receives accessory barcode results and passes them to the activity.
        /// </summary>
        public class BarcodeResultListener : Java.Lang.Object, IAccessoryBarcodeResultListener
        {
            private ConfirmAircraftActivity parent;
            public BarcodeResultListener(ConfirmAircraftActivity _parent)
            {
                parent = _parent;
            }

            public void Dispose()
            {

            }

            public void OnBarcodeResult(AccessoryBarcodeResult p0)
            {
                // Results with no armed trigger are ignored. The flag is cleared before
                // forwarding, so at most one result per trigger cycle reaches BarcodeResult.
                if (!parent.mTriggerDown)
                {
                    return;
                }

                parent.mTriggerDown = false;
                parent.BarcodeResult(p0.Status, p0.StrBarcode);
            }
        }
    }
}
