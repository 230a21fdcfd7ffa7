/*
 * Lets a user enter or capture an aircraft tail number, then set, show or clear that aircraft's
 * stored location on the server. The number can be typed, read from a camera barcode, taken from a
 * reader's barcode trigger, or found by an RFID sweep. The sweep keeps only tags whose decoded
 * six-character field matches a company filter, and it accepts a result only when exactly one such
 * tag remains. The CYNENIA, SLED and NordicEXA51 readers are handled side by side by comparing the
 * selected reader type string: OnCreate attaches this activity's listeners to the shared
 * application reader objects, and ReleaseReader, reached through CloseActivity, hands them back.
 * Tag callbacks fill scannedEpcsAndTagids, and the scan loop or the model handler counts it to
 * decide whether to read the tag, raise power or offer a rescan, while server calls run on worker
 * threads and post UI changes through RunOnUiThread.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Com.Soltalin.Nuraccessory;
using Com.Soltalin.Nurapi;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;
using Com.Zebra.Rfid.Api3;
using com.solradex.emcheck.android;
using com.solradex.emcheck.android.devices;
using com.solradex.emcheck.android.map;
using EmCheck;
using MWBarcodeScanner;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;

namespace com.solradex.emcheck.android.locateaircraft
{
    [Activity(Label = "Locate Aircraft", ConfigurationChanges = Android.Content.PM.ConfigChanges.Keyboard | Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LocateAircraftActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Unique tag EPCs seen in the current sweep, each keyed and valued by its trimmed
        /// upper-case form. Reader callbacks add to it and the scan code uses only its count and
        /// first key, so it is cleared before each sweep.
        /// </summary>
        private Dictionary<string, string> scannedEpcsAndTagids = new Dictionary<string, string>();
        /// <summary>
        /// Guards the bodies of OnPause and OnResume; no other member takes this lock.
        /// </summary>
        private object iLock = new object();

        private EditText aircraftRegEditText;
        private Button scanButton;
        private Button setLocationButton, showLocationButton, clearLocationButton;
        private ProgressDialog progressDialog = null;
        private int screenBoundWidth;
        /// <summary>
        /// Six-character string built in PerformScan from the company filter value. Tag listeners
        /// compare characters 8 to 13 of each decoded EPC against it, and it stays null until the
        /// first RFID scan.
        /// </summary>
        private string regTypeFilter;
        private Button cancelButton;
        private Scanner barcodeScanner;
        /// <summary>
        /// Power level of the current sweep; PerformScan starts it at maxPower and the retry paths
        /// restart it at minPower and step it upward.
        /// </summary>
        private int mCurrentPowerLevel;
        private int minPower;
        private int maxPower;
        private ReadModel mModel;
        private SLEDRfidEventHandler sledEventHandler;
        /// <summary>
        /// Set once the SLED antenna session has been configured, so later scans skip that setup.
        /// </summary>
        private bool initialised;
        /// <summary>
        /// Set when a Nordic barcode read or inventory stream starts; BarcodeResultListener ignores
        /// results while it is false and clears it on the first one, so one trigger release yields
        /// at most one barcode.
        /// </summary>
        private bool mTriggerDown;
        private string mUiStatusText;
        private BarcodeResultListener resultListener;
        private NurApiListener nurApiListener;

        /// <summary>
        /// Lets the nested model handler compare decoded EPCs against the current filter.
        /// </summary>
        public string RegTypeFilter
        {
            get
            {
                return this.regTypeFilter;
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display on while the activity is visible, which covers the timed RFID
            // sweeps and the location requests.
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);

            // Devices with an internal Zebra reader get the LocateAircraft layout and others get
            // LocateAircraftWithoutScan. Every id looked up below is used without a null check, so
            // both layouts need all of them.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                SetContentView(Resource.Layout.LocateAircraft);
            }
            else
            {
                SetContentView(Resource.Layout.LocateAircraftWithoutScan);
            }

            DisplayMetrics displaymetrics = new DisplayMetrics();
            this.WindowManager.DefaultDisplay.GetMetrics(displaymetrics);

            screenBoundWidth = displaymetrics.WidthPixels;

            aircraftRegEditText = FindViewById<EditText>(Resource.Id.aircraftRegEditText);
            scanButton = FindViewById<Button>(Resource.Id.scanButton);
            setLocationButton = FindViewById<Button>(Resource.Id.setLocationButton);
            showLocationButton = FindViewById<Button>(Resource.Id.showLocationButton);
            clearLocationButton = FindViewById<Button>(Resource.Id.clearLocationButton);
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);

            // Clears the field, sets its hint from the company's aircraft id label and focuses it;
            // that focus matters because PerformBarcodeScan does nothing unless the field has
            // focus.
            InitView();

            // Location actions run on new threads because they block on Thread.Sleep and network
            // downloads; each one first checks that the tail number is not empty.
            setLocationButton.Click += (a, e) => {
                if(Validate()) {
                    // The async lambda makes the thread end at the first await inside SetLocation,
                    // and the rest continues wherever the awaited task resumes.
                    new Thread(async () => {
                        await this.SetLocation();
                    }).Start();
                }
            };

            showLocationButton.Click += (a, e) => {
                if (Validate()) {
                    new Thread(async () => {
                        await this.GetLocation();
                    }).Start();
                }
            };

            clearLocationButton.Click += (a, e) => {
                if (Validate()) {
                    new Thread(() => {
                        this.ClearLocation();
                    }).Start();
                }
            };

            // The RFID sweep is used only when a reader is connected and the company enables
            // aircraft tag scanning; otherwise the camera barcode path is taken.
            scanButton.Click += (a, e) => {
                if(EmCheckApplication.IsConnected() && (AeroCheckSharedLib.AppManager.Instance.DataProvider.CompanyConfig.EnableAircraftTagScan)) {
                    this.PerformScan();
                } else {
                    this.PerformBarcodeScan();
                }
            };

            cancelButton.Click += (a, e) => {
                this.CloseActivity();
            };

            // For CYNENIA the shared commander's responders are rebuilt: all are removed, then a
            // logger and the synchronous responder are added back; ReleaseReader clears them again
            // on close.
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                EmCheckApplication.commander.AddResponder(new LoggerResponder());
                EmCheckApplication.commander.AddSynchronousResponder();
            }

            // ReadModel carries the CYNENIA inventory, read and locate commands and reports back
            // through GenericModelHandler. readUserMemoryData calls mModel.read for every reader
            // type.
            mModel = new ReadModel();
            mModel.setHandler(new GenericModelHandler(this));

            // For SLED the application-wide RFID listener is swapped for this activity's handler,
            // battery and disconnect events are turned off and power is set to the maximum. A
            // failure is swallowed and leaves whatever steps already ran in place; ReleaseReader
            // performs the reverse steps.
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                sledEventHandler = new SLEDRfidEventHandler(this);
                try
                {
                    EmCheckApplication.sledScannerEventHandler.SetContext("LOCATE_AIRCRAFT", this);
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(false);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false);
                    EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
                }
                catch
                {
                }
            }
            else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && (EmCheckApplication.mNurApi != null))
            {
                // For Nordic the NurApi listener and the accessory barcode listener are replaced
                // by this activity's, each cleared to null first, and the trigger and scan state
                // is reset. When mNurApi is null this branch is skipped and no Nordic listener is
                // attached.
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
        }

        /// <summary>
        /// Back goes through CloseActivity, so the reader listeners are handed back before the
        /// activity finishes.
        /// </summary>
        public override void OnBackPressed()
        {
            this.CloseActivity();
        }

        private void InitView()
        {
            aircraftRegEditText.Text = string.Empty;
            aircraftRegEditText.Hint = AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel;
            aircraftRegEditText.RequestFocus();
        }

        /// <summary>
        /// Only emptiness is checked; any non-empty text, spaces included, counts as a tail number.
        /// </summary>
        private bool Validate()
        {
            if (string.IsNullOrEmpty(aircraftRegEditText.Text))
            {
                ShowMessage("Please enter Tail Number.", false);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Disables the CYNENIA model while paused and hides any progress dialog; nothing is
        /// detached for the other readers here.
        /// </summary>
        protected override void OnPause()
        {
            lock (iLock)
            {
                base.OnPause();

                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    this.mModel.setEnabled(false);
                }

                ShowProgress(false, "");
            }
        }

        /// <summary>
        /// Re-enables the CYNENIA model, or for Nordic points the shared NurApi listener back at
        /// this activity's listener in case another screen set its own while this one was paused.
        /// </summary>
        protected override void OnResume()
        {
            lock (iLock)
            {
                base.OnResume();

                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    this.mModel.setEnabled(true);
                }
                else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && (EmCheckApplication.mNurApi != null))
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
        /// For the Nordic accessory, a pending barcode read is cancelled and the aimer switched off
        /// so neither keeps running once the activity is out of view; any exception is ignored.
        /// </summary>
        protected override void OnStop()
        {
            base.OnStop();

            try
            {
                if (this.mScanning)
                {
                    EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                }

                if (this.mAiming)
                {
                    this.mAiming = false;
                    EmCheckApplication.mAccessoryApi.ImagerAIM(this.mAiming);
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Undoes what OnCreate attached for the selected reader. CYNENIA responders and model
        /// commands are cleared, SLED's application listener and its battery and disconnect events
        /// are restored, and the Nordic listeners are set to null. Only CloseActivity calls this.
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
                catch
                {
                }
            }
            else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && (EmCheckApplication.mNurApi != null))
            {
                EmCheckApplication.mNurApi.Listener = null;
                resultListener = null;
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);
            }
        }

        /// <summary>
        /// Pulls an aircraft registration out of a scanned string, writes it to the tail number
        /// field and returns true if one was found. The string is split on '*' and '/': with
        /// several pieces, each piece whose first three characters are in requiredTeis is kept with
        /// NUL characters removed, and with a single piece the text from the first "OIN" onward is
        /// kept, trimmed. For "ABC*OIN n123*X" the pieces are ABC, OIN n123 and X, and the field
        /// becomes N123.
        /// </summary>
        private bool SetControlsFromTeiString(bool isScanButtonPressed, string teiString, List<string> requiredTeis)
        {
            char[] delimiterChars = { '*', '/' };
            string[] words = teiString.Split(delimiterChars);

            ArrayList teis = new ArrayList();
            bool result = false;
            if (words.Length.Equals(1))
            {
                ArrayList indexArray = new ArrayList();
                // Only the OIN marker is searched for, and only when the caller asked for it, so
                // indexArray holds at most one index.
                int indexTeiOIN = teiString.IndexOf("OIN");
                if ((indexTeiOIN > -1) && requiredTeis.Contains("OIN"))
                {
                    indexArray.Add(indexTeiOIN);
                }

                indexArray.Sort();

                // Indexes are taken from the last one backwards. Each piece runs to the end of the
                // remaining string, which is then cut at that index so earlier pieces never
                // include later ones.
                for (int i = indexArray.Count - 1; i >= 0; i--)
                {
                    int selectedIndex = (Int32)indexArray[i];
                    teis.Insert(0, teiString.Substring(selectedIndex).Trim());

                    teiString = teiString.Remove(selectedIndex);
                }
            }
            else
            {
                foreach (string word in words)
                {
                    // Pieces shorter than three characters are skipped so Substring(0, 3) cannot
                    // throw.
                    if ((word.Length >= 3) && requiredTeis.Contains(word.Substring(0, 3)))
                    {
                        teis.Add(word.Replace("\0", ""));
                    }
                }
            }

            // The field is cleared even when nothing matches, so a string with "OIN " in the wrong
            // place, such as "A*XOIN B", leaves it empty. Every kept piece starting with "OIN " in
            // any case overwrites the field with its upper-cased remainder, so the last one wins.
            aircraftRegEditText.Text = string.Empty;
            if (teis.Count > 0)
            {
                for (int i = 0; i < teis.Count; i++)
                {
                    try
                    {
                        // A kept piece shorter than four characters makes Substring throw; the
                        // catch skips that piece and the loop goes on.
                        if (((string)teis[i]).ToUpper().Substring(0, 4).Equals("OIN ")) { aircraftRegEditText.Text = ((string)teis[i]).Substring(4).ToUpper(); result = true; }
                    }
                    catch (Exception ex)
                    {
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Every exit through the cancel button or the back key comes here, so the reader hand-back
        /// in ReleaseReader runs before the activity finishes.
        /// </summary>
        private void CloseActivity()
        {
            this.ReleaseReader();
            SetResult(Result.Ok);
            Finish();
        }

        private void SetStates(bool bEnable)
        {
            if ((progressDialog != null) && progressDialog.IsShowing)
            {
                progressDialog.Dismiss();
            }
        }

        /// <summary>
        /// Creates the dialog on first use and reuses it afterwards, updating the message and
        /// showing it again if it is hidden. Hiding only dismisses it, so the same instance returns
        /// next time. Dialogs must be touched on the UI thread, which is why worker code wraps
        /// these calls in RunOnUiThread.
        /// </summary>
        private void ShowProgress(bool show, string message)
        {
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
                    {
                        progressDialog.Show();
                    }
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
        /// Null or empty messages are dropped without showing anything.
        /// </summary>
        private void ShowMessage(string message, bool showLong)
        {
            if (!string.IsNullOrEmpty(message))
            {
                EmCheckApplication.DisplayAlertMsg(this, message);
            }
        }

        /// <summary>
        /// Does nothing unless the tail number field has focus, so a scan only fills the field the
        /// user is on. It hides the soft keyboard, and on Android 6.0 and later it first requests
        /// camera permission, showing a rationale dialog when Android says one is due. Request code
        /// 123 must match the check in OnRequestPermissionsResult.
        /// </summary>
        private void PerformBarcodeScan()
        {
            if (!aircraftRegEditText.IsFocused) { return; }

            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(aircraftRegEditText.WindowToken, 0);

            if (Build.VERSION.SdkInt >= BuildVersionCodes.M)
            {
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) != Permission.Granted)
                {
                    string[] permissions = {
                        Manifest.Permission.Camera
                    };

                    if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.Camera))
                    {
                        new AlertDialog.Builder(this)
                        .SetMessage("Camera permission is needed in order to start the scanner.")
                        .SetTitle("Camera permission")
                        .SetPositiveButton("OK", (senderAlert, args) => {
                            ActivityCompat.RequestPermissions(
                                this, permissions, 123);
                        })
                        .Show();
                    }
                    else
                    {
                        ActivityCompat.RequestPermissions(
                                this, permissions, 123);
                    }
                }
                else
                {
                    StartBarcodeScanner();
                }
            }
            else
            {
                StartBarcodeScanner();
            }
        }

        /// <summary>
        /// The scanner starts only when the first result for request 123 is granted; an empty
        /// result array counts as denied.
        /// </summary>
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            if (requestCode == 123)
            {
                if ((grantResults != null) && (grantResults.Length > 0) && (grantResults[0] == Android.Content.PM.Permission.Granted))
                {
                    RunOnUiThread(() => {
                        StartBarcodeScanner();
                    });
                }
                else
                {
                    ShowMessage("Camera permission denied", false);
                }
            }
        }

        /// <summary>
        /// Each call creates its own Scanner, awaits one scan and disposes it. A null or empty
        /// result leaves the field unchanged. Otherwise the raw code goes into the field, a code
        /// containing "OIN " is re-parsed by SetControlsFromTeiString, which may replace or empty
        /// it, and focus is cleared, so another camera scan needs the field to be tapped again.
        /// </summary>
        private async void StartBarcodeScanner()
        {
            barcodeScanner = new Scanner(this);
            EmCheckApplication.customDecoderInit(this);

            var result = await barcodeScanner.Scan();
            barcodeScanner.Dispose();
            barcodeScanner = null;

            if ((result == null) || (string.IsNullOrEmpty(result.code)))
            {
                return;
            }

            RunOnUiThread(() => {
                aircraftRegEditText.Text = result.code;
                if (result.code.IndexOf("OIN ") > -1)
                {
                    SetControlsFromTeiString(false, result.code, new List<string>() { "OIN" });
                }

                aircraftRegEditText.ClearFocus();
            });
        }

        /// <summary>
        /// Sets the power bounds and the tag filter, then starts the sweep. SLED configures antenna
        /// 1 for session S0 once, using the application's SLED power range, and a failure there
        /// ends the scan before any progress is shown. CYNENIA uses a fixed range of 10 to 29.
        /// Every reader starts at maxPower, and the company filter value must parse as an integer.
        /// </summary>
        private void PerformScan()
        {
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    if (!this.initialised)
                    {
                        this.minPower = EmCheckApplication.SLEDMinPowerLevel;
                        this.maxPower = EmCheckApplication.SLEDMaxPowerLevel;
                        this.scannedEpcsAndTagids.Clear();

                        using (Antennas.SingulationControl antennaControl = EmCheckApplication.mConnectedReader.Config.Antennas.GetSingulationControl(1))
                        {
                            antennaControl.Session = SESSION.SessionS0;
                            EmCheckApplication.mConnectedReader.Config.Antennas.SetSingulationControl(1, antennaControl);
                            this.initialised = true;
                        }
                    }
                }
                catch (Exception e)
                {
                    return;
                }
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                this.minPower = 10;
                this.maxPower = 29; 
                this.scannedEpcsAndTagids.Clear();
            }

            ShowProgress(true, "Searching for tags...");

            int selectedFilter = int.Parse(AppManager.Instance.DataProvider.CompanyConfig.AircraftTagScanFilterValue);

            // The filter becomes a six-character string that the tag listeners compare with
            // characters 8 to 13 of each decoded EPC.
            this.regTypeFilter = RfidUtils.intToBinaryString(selectedFilter, 6);

            this.mCurrentPowerLevel = this.maxPower;

            // SLED and Nordic sweeps block on Thread.Sleep, so they run on a new thread. CYNENIA's
            // sweep only issues mModel.scan, and the end of that sweep is reported through
            // GenericModelHandler, so it stays on the calling thread.
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType) || "NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                new Thread(() => {
                    this.scanForRfidTags();
                }).Start();
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                this.scanForRfidTags();
            }
        }

        /// <summary>
        /// Runs one sweep for the selected reader and turns its tag count into an outcome: result 1
        /// means exactly one tag matched and its user memory should be read, and result 2 means
        /// none were found. SLED repeats timed inventories while raising power, Nordic runs a
        /// single timed stream, and CYNENIA only starts the model scan. More than one tag leads to
        /// a prompt offering a rescan.
        /// </summary>
        private async void scanForRfidTags()
        {
            int result = 0;

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // Each pass clears the set, sets the power, runs the inventory for 500 ms and
                // stops it. With no tags the power rises by 10 while it stays within maxPower: for
                // bounds of 10 and 29 the passes run at 10 and 20 and then end with result 2. A
                // first pass at maxPower, as PerformScan arranges, cannot rise and ends after one
                // pass.
                while (this.mCurrentPowerLevel <= this.maxPower) {
                    scannedEpcsAndTagids.Clear();

                    // If the power cannot be set, the sweep stops without reporting any outcome.
                    if (!EmCheckApplication.SetSLEDPower(this.mCurrentPowerLevel))
                    {
                        return;
                    }

                    try
                    {
                        // rfidStopRequested is false while the inventory runs, so
                        // SLEDRfidEventHandler stores incoming tags; it is set true before Stop so
                        // reads that arrive afterwards are ignored.
                        EmCheckApplication.rfidStopRequested = false;
                        EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                    }
                    catch
                    {
                    }

                    Thread.Sleep(500);

                    try
                    {
                        EmCheckApplication.rfidStopRequested = true;
                        EmCheckApplication.mConnectedReader.Actions.Inventory.Stop();
                    }
                    catch
                    {
                        ShowProgress(false, "");

                        return;
                    }

                    // The 200 ms pause gives read events already in flight time to update the set
                    // before it is counted.
                    Thread.Sleep(200);

                    if (this.scannedEpcsAndTagids.Count == 1)
                    {
                        result = 1;
                        break;
                    }
                    else if (this.scannedEpcsAndTagids.Count < 1)
                    {
                        if ((this.mCurrentPowerLevel + 10) <= this.maxPower)
                        {
                            this.mCurrentPowerLevel += 10;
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
                        // Several matching tags: the user is asked on the UI thread. OK clears the
                        // set, resets power to minPower and starts a fresh sweep on a new thread,
                        // so power climbs from the bottom, while Cancel hides the progress. This
                        // pass returns at once without waiting for the answer.
                        RunOnUiThread(() => {
                        AlertDialog dialog = new AlertDialog.Builder(this).Create();
                        StringBuilder sBuilder = new StringBuilder(String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                        sBuilder.Append("\r\n\r\n");
                        sBuilder.Append("Press OK to restart scan or Cancel to stop");

                        dialog.SetMessage(sBuilder.ToString());
                        dialog.SetButton("OK", (s, ev) => {
                            this.ShowProgress(true, "Searching for tags...");
                            this.scannedEpcsAndTagids.Clear();
                            this.mCurrentPowerLevel = this.minPower;
                            new Thread(() => {
                                this.scanForRfidTags();
                            }).Start();
                        });
                        dialog.SetButton2("Cancel", (s, ev) => {
                            ShowProgress(false, "");
                            result = 2;
                        });
                        dialog.Show();
                        });

                        return;
                    }
                }

                // processEpcResult runs on the UI thread because it touches the text field and the
                // progress dialog; it then hands the tag read to a worker thread.
                if (result == 1) {
                    RunOnUiThread(() => {
                        ShowProgress(true, "Processing the results...");
                    });

                    RunOnUiThread(() => {
                        this.processEpcResult();
                    });

                } else if (result == 2)
                {
                    // The "No tag found." message stays for one second, timed on this worker
                    // thread, before the dialog is hidden.
                    RunOnUiThread(() => {
                        ShowProgress(true, "No tag found.");
                    });

                    Thread.Sleep(1000);

                    RunOnUiThread(() => {
                        ShowProgress(false, "");
                    });
                }
            }
            
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // CYNENIA copies the current power into the inventory command before scanning; the
                // count is checked later, when the model reports the end of the sweep.
                this.mModel.MInventoryCommand.OutputPower = this.mCurrentPowerLevel;
                this.mModel.scan();
            }

            // Nordic runs one 300 ms inventory stream with no power stepping, then waits another
            // 300 ms after stopping before counting the tags that InventoryStreamEvent stored.
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                result = 0;
                if (!EmCheckApplication.IsConnected())
                {
                    ShowProgress(false, "");
                }
                else 
                {
                    this.StartInventoryStream();
                    Thread.Sleep(300);
                    this.StopInventoryStream();
                    Thread.Sleep(300);

                    if (this.scannedEpcsAndTagids.Count == 1)
                    {
                        result = 1;
                    }
                    else if (this.scannedEpcsAndTagids.Count < 1)
                    {
                        result = 2;
                    }
                    else
                    {
                        ShowProgress(false, "");
                        // With several tags the question is shown on the UI thread and awaited. OK
                        // clears the set and resets power but leaves result at 0, so neither
                        // branch below runs; Cancel ends with result 2.
                        if ((await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count), null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1)) == ViewResult.OK)
                        {
                            RunOnUiThread(() => {
                                ShowProgress(false, "");
                            });
	                        this.scannedEpcsAndTagids.Clear();
	                        this.mCurrentPowerLevel = this.minPower;					
                        }
                        else
                        {
                            RunOnUiThread(() => {
                                ShowProgress(false, "");
                            });
                            result = 2;
                        }
	                }
	            }

                if (result == 1)
	            {
                    RunOnUiThread(() => {
                        ShowProgress(true, "Processing the results...");
                    });

                    RunOnUiThread(() => {
                        this.processEpcResult();
                    });
	            }
	            else if (result == 2)
	            {
                    RunOnUiThread(() => {
                        ShowProgress(true, "No tag found.");
                    });
		
		            Thread.Sleep(1000);

                    RunOnUiThread(() => {
                        ShowProgress(false, "");
                    });
	            }
            }
        }

        /// <summary>
        /// Adds an EPC only once, trimmed and upper-cased, so "ab12 " and "AB12" count as one tag;
        /// null is ignored. Callers apply the registration-type filter before calling.
        /// </summary>
        private void storeValidRfids(string epcID)
        {
            if (epcID == null) { return; }

            epcID = epcID.Trim().ToUpper();

            if (scannedEpcsAndTagids.ContainsKey(epcID)) { return; }

            scannedEpcsAndTagids.Add(epcID, epcID);
        }

        /// <summary>
        /// Called when a CYNENIA sweep ends. With mustPrompt, several tags are reported and OK
        /// restarts the sweep from minPower on the UI thread. Without it, no tag was found, so the
        /// power rises by one and the sweep reruns until maxPower, where the progress is hidden.
        /// Starting at 29 with a maximum of 29, no retry happens; after an OK restart at 10, up to
        /// 19 retries follow, the last at 29.
        /// </summary>
        private void performRescan(bool mustPrompt)
        {
            if (mustPrompt)
            {
                AlertDialog dialog = new AlertDialog.Builder(this).Create();
                StringBuilder sBuilder = new StringBuilder(String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                sBuilder.Append("\r\n\r\n");
                sBuilder.Append("Press OK to restart scan or Cancel to stop");

                dialog.SetMessage(sBuilder.ToString());
                dialog.SetButton("OK", (s, ev) => {
                    this.ShowProgress(true, "Searching for tags...");

                    scannedEpcsAndTagids.Clear();
                    this.mCurrentPowerLevel = this.minPower;
                    scanForRfidTags();
                });
                dialog.SetButton2("Cancel", (s, ev) => {
                    this.ShowProgress(false, "");
                });
                dialog.Show();
            }
            else
            {
                if (this.mCurrentPowerLevel < this.maxPower)
                {
                    scannedEpcsAndTagids.Clear();
                    mCurrentPowerLevel++;
                    scanForRfidTags();
                }
                else
                {
                    this.ShowProgress(false, "");
                }
            }
        }

        /// <summary>
        /// Takes the first EPC in the set, which on the single-tag path is the only one. With none,
        /// the progress is hidden and the field is reset and focused; otherwise the user-memory
        /// read starts on a worker thread.
        /// </summary>
        private void processEpcResult()
        {
            string epcFound = null;
            foreach (KeyValuePair<string, string> kvp in scannedEpcsAndTagids)
            {
                epcFound = kvp.Key;
                break;
            }

            if (string.IsNullOrEmpty(epcFound))
            {
                ShowProgress(false, "");
                aircraftRegEditText.Text = string.Empty;
                aircraftRegEditText.RequestFocus();
                return;
            }

            ShowProgress(true, "Reading user memory...");

            new Thread(() => {
                this.readUserMemoryData(epcFound);
            }).Start();
        }

        /// <summary>
        /// Reads the chosen tag at full power: SLED sets the reader to its maximum, and CYNENIA
        /// puts maxPower and the EPC as select data on the read command. mModel.read is called for
        /// every reader type; for CYNENIA the data comes back to GenericModelHandler as
        /// MESSAGE_TAG_READ.
        /// </summary>
        private void readUserMemoryData(string epc)
        {
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                this.mModel.MReadCommand.OutputPower = this.maxPower;
                this.mModel.MReadCommand.SelectData = epc;
            }

            this.mModel.read(epc);
        }

        /// <summary>
        /// Splits the tag string into EPC and TEI parts with parseTagString, derives the
        /// registration from the EPC with extractTagData and writes it to the field. The model
        /// handler calls this on the UI thread.
        /// </summary>
        private void processUserMemoryResult(string tagString)
        {
            string epc = string.Empty;
            string teiString = string.Empty;
            EltemexUtilShared.parseTagString(tagString, ref epc, ref teiString);
            string aircraftReg = string.Empty;
            string cageCode = string.Empty;
            string partNo = string.Empty;
            RfidUtils.extractTagData(epc, false, out cageCode, out partNo, out aircraftReg);
            this.aircraftRegEditText.Text = aircraftReg;
            this.ShowProgress(false, "");
        }

        /// <summary>
        /// Clears EltemexUtil.CurrentLocation first so an earlier value cannot be sent, and
        /// requires GPS or network to be enabled. After EmCheckApplication.GetLocation is awaited,
        /// an empty CurrentLocation means no location was found; otherwise it is posted with the
        /// set operation.
        /// </summary>
        private async Task SetLocation()
        {
            EltemexUtil.CurrentLocation = string.Empty;

            if (!EmCheckApplication.isNetworkOrGPSEnabled(this))
            {
                RunOnUiThread(() => {
                    ShowMessage("GPS or Network services not enabled on this device!", false);
                });

                return;
            }

            RunOnUiThread(() => {
                ShowProgress(true, "Searching for GPS location...");
            });

            await EmCheckApplication.GetLocation(this);

            if (EltemexUtil.CurrentLocation.Length == 0)
            {
                RunOnUiThread(() => {
                    ShowProgress(false, "");
                    ShowMessage("Location not found!", false);
                });
            }
            else
            {
                this.sendAircraftLocation("set", EltemexUtil.CurrentLocation);
            }
        }

        /// <summary>
        /// Fetches the stored location for the typed tail number. A non-blank value containing a
        /// comma opens MapActivity with the registration as the aircraftReg extra, and anything
        /// else is reported as blank. Failures inside getAircraftLocation have already been shown
        /// by the time it returns false.
        /// </summary>
        private async Task GetLocation()
        {
            if (this.getAircraftLocation())
            {
                if ((EltemexUtil.CurrentLocation.Trim().Length > 0) && EltemexUtil.CurrentLocation.Contains(","))
                {
                    RunOnUiThread(() => {
                        var intent = new Intent(this, typeof(MapActivity));
                        intent.PutExtra("aircraftReg", this.aircraftRegEditText.Text);
                        this.StartActivity(intent);
                    });
                }
                else
                {
                    RunOnUiThread(() => {
                        EmCheckApplication.parseAndDisplayErrorMessage(this, "Location is blank.");
                    });
                }
            }
        }

        /// <summary>
        /// Sends the clear operation with an empty location; the call blocks, so the click handler
        /// runs it on a new thread.
        /// </summary>
        private void ClearLocation()
        {
            this.sendAircraftLocation("clear", string.Empty);
        }

        /// <summary>
        /// Posts a set or clear request for the tail number to the server. The registration is read
        /// inside an action posted to the UI thread, and the 200 ms sleep is the only wait that
        /// lets that action run before reg is used; if it has not run, reg is still empty. Any
        /// operation other than "set" is treated as clear.
        /// </summary>
        private void sendAircraftLocation(string operation, string location)
        {
            string reg = string.Empty;

            RunOnUiThread(() => {
                if (operation.Equals("set"))
                {
                    ShowProgress(true, "Sending location data...");
                }
                else
                {
                    ShowProgress(true, "Clearing location...");
                }

                reg = aircraftRegEditText.Text;
            });
            Thread.Sleep(200);

            string sURL = string.Empty;
            if (operation.Equals("set"))
            {
                // The URL joins the protocol, the server address and the path mapped for the
                // operation in SERVER_URLS.
                sURL = AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress + AppManager.Instance.DataProvider.SERVER_URLS["/emcheck/handheld/setAircraftLocation"];
            }
            else
            {
                sURL = AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress + AppManager.Instance.DataProvider.SERVER_URLS["/emcheck/handheld/clearAircraftLocation"];
            }

            string sMech = AppManager.Instance.DataProvider.CurrentMechanic;
            string sXMLParam = string.Empty;
            if (operation.Equals("set"))
            {
                sXMLParam = EltemexUtilShared.buildAircraftLocationListParameters(sMech, reg, "set", location);
            }
            else
            {
                sXMLParam = EltemexUtilShared.buildAircraftLocationListParameters(sMech, reg, "clear", string.Empty);
            }

            string errorMessage = string.Empty;

            // No file path is given, so only errorMessage matters: empty means success, and both
            // outcomes are shown through parseAndDisplayErrorMessage.
            EltemexUtil.downloadFile(string.Empty, sURL, sXMLParam, ref errorMessage);

            RunOnUiThread(() => {
                ShowProgress(false, "");

                if (!string.IsNullOrEmpty(errorMessage))
                {
                    errorMessage = "Error:\n" + errorMessage;
                    EmCheckApplication.parseAndDisplayErrorMessage(this, errorMessage);
                }
                else
                {
                    if (operation.Equals("set"))
                    {
                        EmCheckApplication.parseAndDisplayErrorMessage(this, "Location send successfully!");
                    }
                    else
                    {
                        EmCheckApplication.parseAndDisplayErrorMessage(this, "Location cleared successfully!");
                    }
                }
            });
        }

        /// <summary>
        /// Blocking helper for GetLocation. It downloads the location XML for the tail number into
        /// altmp.xml in the application directory and parses it with parseAircraftLocationXml,
        /// whose result GetLocation then reads from EltemexUtil.CurrentLocation. It returns false,
        /// after hiding the progress, when the download reports an error, when no file exists or
        /// when parsing throws. The registration is picked up through the same 200 ms hand-off as
        /// in sendAircraftLocation.
        /// </summary>
        private bool getAircraftLocation()
        {
            string location = string.Empty;
            EltemexUtil.CurrentLocation = string.Empty;
            string reg = string.Empty;

            RunOnUiThread(() => {
                ShowProgress(true, "Fetching location from server...");
                reg = aircraftRegEditText.Text;
            });

            Thread.Sleep(200);

            string sURL = AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress + AppManager.Instance.DataProvider.SERVER_URLS["/emcheck/handheld/getAircraftLocation"];

            string sMech = AppManager.Instance.DataProvider.CurrentMechanic;

            string aircraftLocationFile = Path.Combine(AppManager.Instance.Settings.ApplicationDir, "altmp.xml");
            string sXMLParam = EltemexUtilShared.buildAircraftLocationListParameters(sMech, reg, "get", string.Empty);
            string errorMessage = string.Empty;
            EltemexUtil.downloadFile(aircraftLocationFile, sURL, sXMLParam, ref errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                RunOnUiThread(() => {
                    ShowProgress(false, "");
                    EmCheckApplication.parseAndDisplayErrorMessage(this, errorMessage);
                });

                return false;
            }

            if (!File.Exists(aircraftLocationFile))
            {
                RunOnUiThread(() => {
                    ShowProgress(false, "");
                    EmCheckApplication.parseAndDisplayErrorMessage(this, "Location file not downloaded");
                });

                return false;
            }

            try
            {
                EmCheck.GenericXmlHandler.parseAircraftLocationXml(aircraftLocationFile);
            }
            catch (Exception e)
            {
                RunOnUiThread(() => {
                    ShowProgress(false, "");
                    EmCheckApplication.parseAndDisplayErrorMessage(this, errorMessage);
                });

                return false;
            }

            RunOnUiThread(() => {
                ShowProgress(false, "");
            });
            
            return true;
        }

        /// <summary>
        /// Public entry for a barcode string: only strings containing "OIN " change the field,
        /// through SetControlsFromTeiString, and any non-empty string clears focus. Unlike the
        /// camera path, a plain code is not written to the field.
        /// </summary>
        public void SetSLEDBarcode(string scanString)
        {
            if (!string.IsNullOrEmpty(scanString))
            {
                if (scanString.IndexOf("OIN ") > -1)
                {
                    SetControlsFromTeiString(false, scanString, new List<string>() { "OIN" });
                }

                aircraftRegEditText.ClearFocus();
            }
        }

        private Dictionary<string, NurTag> nurTags = new Dictionary<string, NurTag>();
        /// <summary>
        /// Number of entries in the NurApi tag storage already handled during the current stream;
        /// InventoryStreamEvent starts reading storage from this index.
        /// </summary>
        private int mTagsAddedCounter;
        /// <summary>
        /// True while a Nordic barcode read is pending, so a trigger press cancels the read instead
        /// of aiming.
        /// </summary>
        private bool mScanning;
        /// <summary>
        /// True while the imager aimer is on; OnStop and BarcodeResult turn it off.
        /// </summary>
        private bool mAiming;

        ///**
        // * Handle scan trigger events. 
        // * @param evnt
        // */
        private void HandleIOEvent(NurEventIOChange evnt)
        {
            try
            {
                // Pressing the trigger (Direction 1) turns the aimer on, or cancels a pending
                // read. Releasing it (Direction 0) turns the aimer off and starts a barcode read
                // with argument 3000, setting mTriggerDown so the listener accepts the result.
                // Releasing while a read is pending only clears mScanning.
                if (evnt.Source == NurAccessoryExtension.TriggerSource) // SCANTRIG
                {
                    if (evnt.Direction == 1)
                    {
                        if (this.mScanning)
                        {
                            EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                        }
                        else
                        {
                            this.mAiming = true;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(this.mAiming);
                            mUiStatusText = "Aiming...";
                        }
                    }
                    else if (evnt.Direction == 0)
                    {
                        if (this.mScanning)
                        {
                            this.mScanning = false;
                        }
                        else
                        {
                            this.mAiming = false;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(this.mAiming);
                            this.mTriggerDown = true;
                            EmCheckApplication.mAccessoryApi.ReadBarcodeAsync(3000);
                            mUiStatusText = "Scanning barcode...";
                            this.mScanning = true;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Restarts the stream with the ID buffer cleared and mTagsAddedCounter at 0, so
        /// InventoryStreamEvent indexes storage from the first entry again. Failures are ignored,
        /// and the sweep then counts an empty set.
        /// </summary>
        private void StartInventoryStream()
        {
            try
            {
                EmCheckApplication.mNurApi.ClearIdBuffer();
                EmCheckApplication.mNurApi.StartInventoryStream();
                this.mTriggerDown = true;
                mTagsAddedCounter = 0;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Stops the stream only if it is running, then clears mTriggerDown.
        /// </summary>
        private void StopInventoryStream()
        {
            try
            {
                if (EmCheckApplication.mNurApi.IsInventoryStreamRunning)
                {
                    EmCheckApplication.mNurApi.StopInventoryStream();
                }

                this.mTriggerDown = false;
            }
            catch (Exception e)
            {
            }
        }

        /// <summary>
        /// Same as SetSLEDBarcode, but the work is posted to the UI thread because BarcodeResult
        /// calls it from the accessory listener.
        /// </summary>
        public void SetNordicBarcode(string scanString)
        {
            RunOnUiThread(() => {
                if (!string.IsNullOrEmpty(scanString))
                {
                    if (scanString.IndexOf("OIN ") > -1)
                    {
                        SetControlsFromTeiString(false, scanString, new List<string>() { "OIN" });
                    }

                    aircraftRegEditText.ClearFocus();
                }
            });
        }

        /// <summary>
        /// Forwards accessory barcode results only while mTriggerDown is set, clearing it first so
        /// at most one result per trigger release is used.
        /// </summary>
        public class BarcodeResultListener : Java.Lang.Object, IAccessoryBarcodeResultListener {
            private LocateAircraftActivity parent;
            public BarcodeResultListener(LocateAircraftActivity _parent) {
                this.parent = _parent;
            }

            public void Dispose() {}

            public void OnBarcodeResult(AccessoryBarcodeResult p0) {
                if (!this.parent.mTriggerDown)
                    return;
                this.parent.mTriggerDown = false;

                this.parent.BarcodeResult(p0.Status, p0.StrBarcode);
            }
        }

        /// <summary>
        /// NurApi callback sink in which only inventory stream and IO change events do anything.
        /// The activity is taken from the weak reference once, at construction, and kept in
        /// strongRef, which holds it strongly from then on.
        /// </summary>
        public class NurApiListener : Java.Lang.Object, INurApiListener {
            NurApi parent;
            WeakReference weakRef;
            LocateAircraftActivity strongRef;

            public NurApiListener(LocateAircraftActivity scanActivity) {
                this.weakRef = new WeakReference(scanActivity);
                strongRef = (LocateAircraftActivity)weakRef.Target;;
            }

            public NurApiListener() {}

            public void ConnectedEvent() {
            }

            public void DisconnectedEvent() {
            }

            public void InventoryExtendedStreamEvent(NurEventInventory p0) {
            }

            /// <summary>
            /// Each event that adds tags while the stream is running gives a beep, through the
            /// accessory or a local beep, and then walks the newly added storage entries. With
            /// mTagsAddedCounter at 0 and 3 tags added, it reads entries 0 to 2 and moves the
            /// counter to 3; a following event adding 2 reads entries 3 and 4. Any exception drops
            /// the rest of that event.
            /// </summary>
            public void InventoryStreamEvent(NurEventInventory p0) {
                try
                {
                    if (!(p0.Stopped) && p0.TagsAdded > 0)
                    {
                        if (EmCheckApplication.mIsAccessorySupported)
                        {
                            EmCheckApplication.mAccessoryApi.BeepAsync(20);
                        }
                        else
                        {
                            EltemexUtil.playBeep();
                        }

                        NurTagStorage tagStorage = EmCheckApplication.mNurApi.Storage;

                        for (int i = strongRef.mTagsAddedCounter; i < strongRef.mTagsAddedCounter + p0.TagsAdded; i++)
                        {
                            string sFoundTag = NurApi.ByteArrayToHexString(tagStorage.Get(i).GetEpc());
                            // A tag is stored only when characters 8 to 13 of its decoded EPC
                            // equal the activity's six-character filter.
                            string regType = RfidUtils.decode6BitHex(sFoundTag, "14").Substring(8, 6);
                            if (regType.Equals(this.strongRef.regTypeFilter))
                            {
                                strongRef.storeValidRfids(sFoundTag);
                            }
                        }

                        strongRef.mTagsAddedCounter += p0.TagsAdded;
                    }
                }
                catch (Exception e)
                {
                }
            }

            public void AutotuneEvent(NurEventAutotune p0) {
            }

            public void BootEvent(string p0) {
            }

            public void ClientConnectedEvent(NurEventClientInfo p0) {}

            public void ClientDisconnectedEvent(NurEventClientInfo p0) {
            }

            public void DebugMessageEvent(string p0) {
            }

            public void DeviceSearchEvent(NurEventDeviceInfo p0) {
            }

            public void EpcEnumEvent(NurEventEpcEnum p0) {
            }

            public void FrequencyHopEvent(NurEventFrequencyHop p0) {
            }

            /// <summary>
            /// Trigger events go to HandleIOEvent.
            /// </summary>
            public void IOChangeEvent(NurEventIOChange p0) {
                strongRef.HandleIOEvent(p0);
            }

            public void LogEvent(int p0, string p1) {
            }

            public void NxpEasAlarmEvent(NurEventNxpAlarm p0) {
            }

            public void ProgrammingProgressEvent(NurEventProgrammingProgress p0) {
            }

            public void TagTrackingChangeEvent(NurEventTagTrackingChange p0) {
            }

            public void TagTrackingScanEvent(NurEventTagTrackingData p0) {
            }

            public void TraceTagEvent(NurEventTraceTag p0) {
            }

            public void TriggeredReadEvent(NurEventTriggeredRead p0) {
            }
        }

        /// <summary>
        /// Zebra API listener used for SLED while this activity is open; it holds the activity only
        /// weakly.
        /// </summary>
        public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
        {
            WeakReference weakRef;

            public SLEDRfidEventHandler(LocateAircraftActivity scanActivity)
            {
                this.weakRef = new WeakReference(scanActivity);
            }

            /// <summary>
            /// Pulls up to 100 buffered tags per read notification and, unless a stop has been
            /// requested, stores those whose decoded characters 8 to 13 match regTypeFilter. Errors
            /// are shown as a message on the activity.
            /// </summary>
            public async void EventReadNotify(RfidReadEvents e)
            {
                LocateAircraftActivity strongRef = (LocateAircraftActivity)this.weakRef.Target;

                string regHexFilter;

                try
                {
                    if (EmCheckApplication.mConnectedReader != null)
                    {
                        var tagList = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                        if ((tagList != null) && !EmCheckApplication.rfidStopRequested)
                        {
                            foreach (var tagData in tagList)
                            {
                                regHexFilter = RfidUtils.decode6BitHex(tagData.TagID, "14").Substring(8, 6);
                                if (regHexFilter.Equals(strongRef.regTypeFilter))
                                {
                                    strongRef.storeValidRfids(tagData.TagID);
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
        /// Handles one accessory barcode: it beeps, passes the trimmed text to SetNordicBarcode and
        /// vibrates if the device can. Whether or not that throws, mScanning and mAiming both end
        /// false, so the next trigger press aims again.
        /// </summary>
        public void BarcodeResult(int status, string result) {
            try
            {
                EmCheckApplication.mAccessoryApi.BeepAsync(100);
                this.SetNordicBarcode(result.Trim());
                this.mScanning = true;
                if (EmCheckApplication.mAccessoryApi.Config.HasVibrator)
                {
                    EmCheckApplication.mAccessoryApi.Vibrate(200);
                }
            }
            catch (Exception e) { }

            this.mScanning = false;
            this.mAiming = false;
        }

        /// <summary>
        /// Receives ReadModel messages and holds the activity weakly. It is created in OnCreate, so
        /// the parameterless Handler runs on the UI thread's looper; messages that arrive after the
        /// activity has been collected are dropped.
        /// </summary>
        private class GenericModelHandler : Handler {
            WeakReference weakRef;

            public GenericModelHandler(LocateAircraftActivity locateAircraftActivity) {
                this.weakRef = new WeakReference(locateAircraftActivity);
            }

            public override void HandleMessage(Message msg) {
                LocateAircraftActivity locateAircraftActivity = (LocateAircraftActivity)weakRef.Target;

                if (locateAircraftActivity != null)
                {
                    HandleMessage(msg, locateAircraftActivity);
                }
            }

            public void HandleMessage(Message msg, LocateAircraftActivity locateAircraftActivity) {
                string tagString = null;

                try {
                    // MESSAGE_BARCODE carries three kinds of string. A "BC:" prefixed barcode is
                    // handled like other scans. The "EOR_NOTIFICATION" marker ends a sweep, and
                    // the size of the set then decides the next step. Anything else is an EPC,
                    // stored only if it passes the registration-type filter. MESSAGE_TAG_READ
                    // carries the user-memory data, and empty data only hides the progress.
                    switch (msg.What) {
                    case ModelBase.MESSAGE_BARCODE:
                        tagString = (string)msg.Obj;
                        if (string.IsNullOrEmpty(tagString) || tagString.StartsWith("BC:"))
                        {
                            if (tagString.StartsWith("BC:")) { tagString = tagString.Substring(3); }
                            if (tagString.IndexOf("OIN ") > -1)
                            {
                                locateAircraftActivity.SetControlsFromTeiString(false, tagString, new List<string>() { "OIN" });
                            }

                            locateAircraftActivity.aircraftRegEditText.ClearFocus();
                        }
                        else if ("EOR_NOTIFICATION".Equals(tagString))
                        {
                            // Exactly one tag goes on to the user-memory read; no tags steps the
                            // power up through performRescan(false); more than one prompts through
                            // performRescan(true).
                            if (locateAircraftActivity.scannedEpcsAndTagids.Count == 1)
                            {
                                locateAircraftActivity.ShowProgress(true, "Processing the results...");
                                locateAircraftActivity.processEpcResult();
                            }
                            else if (locateAircraftActivity.scannedEpcsAndTagids.Count < 1)
                            {
                                locateAircraftActivity.ShowProgress(false, "");
                                locateAircraftActivity.performRescan(false);
                            }
                            else
                            {
                                locateAircraftActivity.ShowProgress(false, "");
                                locateAircraftActivity.performRescan(true);
                            }
                        }
                        else
                        {
                            string regTypeFilter = RfidUtils.decode6BitHex(tagString, "14").Substring(8, 6);
                            if (regTypeFilter.Equals(locateAircraftActivity.RegTypeFilter))
                            {
                                locateAircraftActivity.storeValidRfids(tagString);
                            }
                        }

                        break;

                    case ModelBase.MESSAGE_TAG_READ:
                        tagString = (string)msg.Obj;
                        if (string.IsNullOrEmpty(tagString))
                        {
                            locateAircraftActivity.ShowProgress(false, "");
                        }
                        else
                        {
                            locateAircraftActivity.processUserMemoryResult(tagString);
                        }

                        break;

                    // Locate messages are received and ignored.
                    case ModelBase.MESSAGE_TAG_LOCATE:
                        break;
                    }
                } catch (Exception e) {
                }
            }
        }

    }
}
