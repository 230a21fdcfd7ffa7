/*
 * Implements an Android screen that finds where a piece of equipment sits on the selected
 * aircraft, from a typed serial, a barcode, or an RFID scan on one of three reader types named in
 * settings ("CYNENIA", "SLED", "NordicEXA51"). OnCreate attaches this activity to the shared
 * reader objects held by EmCheckApplication, and ReleaseReader, called from closeActivity, hands
 * them back. An RFID scan fills scannedEpcsAndTagids through storeValidRfids and raises reader
 * power until exactly one usable tag is left. processEpcResult then reads that tag's user memory
 * through ReadModel. Whatever the input, setControlsFromTeiString reduces it to a serial, and
 * displayTagDetails looks that serial up in AppManager's data to show location and expiry.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Android;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;

using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;

using com.solradex.emcheck.android.devices;
using EmCheck;
using MWBarcodeScanner;
using Plugin.CurrentActivity;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;

using Com.Zebra.Rfid.Api3;
using Com.Soltalin.Nurapi;
using Com.Soltalin.Nuraccessory;

using AeroCheckSharedLib;

namespace com.solradex.emcheck.android.lastlocation
{
    /// <summary>
    /// The screen is portrait-only. Because orientation, screen size and keyboard changes are
    /// listed in ConfigurationChanges, the activity is not recreated for them, so the fields and
    /// reader hooks set in OnCreate stay in place. The class implements the permission callback so
    /// that the camera request made in performBarcodeScan comes back to OnRequestPermissionsResult.
    /// </summary>
    [Activity(Label = "Last Location", WindowSoftInputMode = SoftInput.AdjustResize,
        ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden,
        ScreenOrientation = ScreenOrientation.Portrait)]
    public class LastLocationActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        private EditText aircraftRegEditText;
        private TextView aircraftRegTextView;
        private TextView aircraftTextView;
        private TextView locationTextView;
        private TextView expiryTextView;
        private Button scanButton;
        private Button searchButton;
        private Button cancelButton;

        private Android.App.ProgressDialog progressDialog;
        /// <summary>
        /// Holds the candidate tags for the current scan, keyed by trimmed upper-case EPC. Each
        /// value is "cage|description|serial", built in storeValidRfids and split on '|' by index
        /// 0, 1 and 2 elsewhere. It is cleared before each new scan attempt.
        /// </summary>
        private Dictionary<string, string> scannedEpcsAndTagids = new Dictionary<string, string>();
        private int screenBoundWidth;
        private string regTypeFilter;

        private Scanner barcodeScanner;

        /// <summary>
        /// Power used for the next inventory. It starts InitReaderPowerPercent of the way from
        /// minPower to maxPower and is raised by the scan loops. minPower and maxPower are set per
        /// reader type in performScan.
        /// </summary>
        private int mCurrentPowerLevel;
        private int minPower;
        private int maxPower;
        /// <summary>
        /// Wraps the "CYNENIA" inventory and read commands and the Nordic user-memory read; its
        /// results come back as messages to GenericModelHandler.
        /// </summary>
        private ReadModel mModel;
        /// <summary>
        /// Taken by OnPause and OnResume around their model and listener changes.
        /// </summary>
        private object iLock = new object();
        /// <summary>
        /// Set by storeValidRfids once any stored tag carries the company's own cage code;
        /// removeUnmatchedTags filters only while this is true. It is reset at the start of every
        /// scanForRfidTags call.
        /// </summary>
        private bool matchingCageTagRead;
        /// <summary>
        /// Marks that the "SLED" power limits and singulation session have been set up, so
        /// performScan does this once per activity instance.
        /// </summary>
        private bool initialised;
        private SLEDRfidEventHandler sledEventHandler;

        /// <summary>
        /// Guards the "SLED" handheld trigger. It is set when an inventory starts or when the
        /// trigger launches a scan, and cleared only by ShowProgress(false), so further trigger
        /// presses are ignored until the progress dialog is hidden.
        /// </summary>
        bool bIsReading = false;
        /// <summary>
        /// Maps each EPC to the Nordic tag object read with it, so readUserMemoryData can hand that
        /// exact tag back to the model. storeValidRfids and removeUnmatchedTags keep it in step
        /// with scannedEpcsAndTagids.
        /// </summary>
        private Dictionary<string, NurTag> nurTags = new Dictionary<string, NurTag>();
        /// <summary>
        /// Set by HandleIOEvent when it starts a barcode read. BarcodeResultListener passes a
        /// result on only while this is true and clears it, so one trigger cycle yields at most one
        /// result.
        /// </summary>
        private bool mTriggerDown = false;
        /// <summary>
        /// Storage index of the first tag not yet fetched in the current Nordic inventory stream;
        /// StartInventoryStream resets it to zero.
        /// </summary>
        private int mTagsAddedCounter = 0;
        /// <summary>
        /// mScanning is true while an accessory barcode read is outstanding, and mAiming while the
        /// imager aimer is lit. OnStop and HandleIOEvent check both to cancel the read or switch
        /// the aimer off.
        /// </summary>
        private bool mScanning = false;
        private bool mAiming = false;
        private string mUiStatusText;

        /// <summary>
        /// Latest tag from the Nordic stream. NurApiListener sets it immediately before calling
        /// storeValidRfids, so that method can pair it with the EPC.
        /// </summary>
        private NurTag nurTag;

        private BarcodeResultListener resultListener = null;
        private NurApiListener nurApiListener = null;


        public string RegTypeFilter
        {
            get { return regTypeFilter; }
        }

        /// <summary>
        /// Builds the screen, wires the input events, then attaches this activity to whichever
        /// shared reader the settings name. The ReleaseReader call in closeActivity undoes those
        /// attachments.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display on so a scan is not cut short by the screen sleeping. The flag is
            // added before base.OnCreate and before the content view is set.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);

            // A device with an internal reader gets the alternate layout. Both layouts must
            // provide every view id looked up below, or FindViewById returns null.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                SetContentView(Resource.Layout.LastLocation_other);
            }
            else
            {
                SetContentView(Resource.Layout.LastLocation);
            }

            SetTitle(Resource.String.lastLocationTitle);

            DisplayMetrics metrics = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(metrics);
            screenBoundWidth = metrics.WidthPixels;

            aircraftRegEditText = FindViewById<EditText>(Resource.Id.tailNo);
            scanButton = FindViewById<Button>(Resource.Id.performScan);
            searchButton = FindViewById<Button>(Resource.Id.confirmReg);
            aircraftTextView = FindViewById<TextView>(Resource.Id.aircraft);
            locationTextView = FindViewById<TextView>(Resource.Id.location);
            expiryTextView = FindViewById<TextView>(Resource.Id.expiry);
            cancelButton = FindViewById<Button>(Resource.Id.cancel);
            aircraftRegTextView = FindViewById<TextView>(Resource.Id.aircraftRegTextView);



            // initView must run after the lookups because it writes to those views.
            initView();

            // Enter on key-down looks up the typed serial on the UI thread and marks the event
            // handled. Any other key stays unhandled, so the EditText still receives it.
            aircraftRegEditText.KeyPress += (object sender, View.KeyEventArgs e) =>
            {
                e.Handled = false;
                if ((e.Event.Action == KeyEventActions.Down) && (e.KeyCode == Keycode.Enter))
                {
                    if (EmCheckApplication.IsConnected() &&
                        !(AppManager.Instance.Settings.SelectedEltemexManualCheck))
                    {
                        RunOnUiThread(() => {
                            setControlsFromTeiString(aircraftRegEditText.Text.Trim());
                        });
                    }
                    else
                    {
                        RunOnUiThread(() => {
                            setControlsFromTeiString(aircraftRegEditText.Text.Trim());
                        });
                    }
                    e.Handled = true;
                }

            };

            // Focusing the field wipes it and both result lines, so each new entry starts blank.
            // displayTagDetails moves focus away, so tapping the field after a lookup clears the
            // previous result.
            aircraftRegEditText.FocusChange += (object sender, View.FocusChangeEventArgs e) =>
            {
                if (e.HasFocus)
                {
                    aircraftRegEditText.Text = String.Empty;
                    locationTextView.Text = String.Empty;
                    expiryTextView.Text = String.Empty;
                }
            };

            cancelButton.Click += (object a, EventArgs e) =>
            {
                closeActivity();
            };

            // With an RFID reader connected the button runs an RFID scan; otherwise it uses the
            // camera barcode scanner.
            scanButton.Click += (object a, EventArgs e) =>
            {
                if (EmCheckApplication.IsConnected())
                    performScan();
                else
                    performBarcodeScan();
            };

            searchButton.Click += (object a, EventArgs e) =>
            {
            };

            // For "CYNENIA" the shared commander's responders are rebuilt. They are cleared, then
            // a logging responder and the synchronous responder are added back, so responders
            // added earlier no longer receive replies.
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                EmCheckApplication.commander.AddResponder(new LoggerResponder());
                EmCheckApplication.commander.AddSynchronousResponder();
            }

            // The handler is created here on the UI thread, so model messages are delivered on
            // that thread and GenericModelHandler can update views directly.
            mModel = new ReadModel();
            mModel.setHandler(new GenericModelHandler(this));

            // For "SLED", the app-wide RFID event listener is replaced by this activity's handler,
            // and battery and disconnect events are turned off while the screen is open;
            // ReleaseReader reverses each step. Any exception is caught, so the screen still opens
            // if the reader calls fail.
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                sledEventHandler = new SLEDRfidEventHandler(this);
                try
                {
                    EmCheckApplication.sledScannerEventHandler.SetContext("LAST_LOCATION", this);
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(false);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false);
                }
                catch
                { }
            }

            // For "NordicEXA51", the inventory listener and the accessory barcode listener are
            // first cleared and then replaced by this activity's own, and the trigger and scan
            // flags start false. Nothing is attached when no Nordic API object exists.
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            { 
                if (EmCheckApplication.mNurApi != null)
                {
                    nurApiListener = new NurApiListener(this);

                    // Assign listener to get asynch callbacks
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

            expiryTextView.SetTextColor(Android.Graphics.Color.White);
            locationTextView.SetTextColor(Android.Graphics.Color.White);
        }

        /// <summary>
        /// Shows the aircraft label with the registration chosen in settings, blanks the entry and
        /// result fields, and puts focus in the entry field. The soft keyboard is kept hidden, so
        /// the screen is ready for a barcode or a trigger scan.
        /// </summary>
        private void initView()
        {
            aircraftTextView.Text = AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel + ": " +
                             AppManager.Instance.Settings.SelectedReg;

            aircraftRegEditText.Text = String.Empty;
            locationTextView.Text = String.Empty;
            expiryTextView.Text = String.Empty;
            aircraftRegEditText.RequestFocus();
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
        }

        /// <summary>
        /// Back goes through closeActivity, so the reader hooks are released and the result is set
        /// just as with Cancel.
        /// </summary>
        public override void OnBackPressed()
        {
            closeActivity();
        }

        /// <summary>
        /// Disabling the "CYNENIA" model stops it handling reader output while the activity is
        /// paused. Any progress dialog is hidden, which also clears bIsReading.
        /// </summary>
        protected override void OnPause()
        {
            lock (iLock)
            {
                base.OnPause();
                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    mModel.setEnabled(false);

                ShowProgress(false, "");
            }
        }

        /// <summary>
        /// Re-enables the "CYNENIA" model. For Nordic the listener is assigned again, so this
        /// activity receives stream and trigger events after resume.
        /// </summary>
        protected override void OnResume()
        {
            lock (iLock)
            {
                base.OnResume();
                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    mModel.setEnabled(true);
                else
                if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    if (EmCheckApplication.mNurApi != null)
                    {
                        EmCheckApplication.mNurApi.Listener = nurApiListener;
                    }
                }
            }
        }

        protected override void OnDestroy()
        {   
            base.OnDestroy();
        }

        /// <summary>
        /// When the activity is no longer visible, any accessory barcode read in progress is
        /// cancelled and a lit aimer is switched off. Exceptions from the accessory are caught and
        /// ignored.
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
            catch(Exception e)
            {
            }
            
        }

        /// <summary>
        /// Undoes the reader hooking done in OnCreate for the selected reader type. For "CYNENIA"
        /// the model's commands and responders are set to null, so scanForRfidTags and
        /// readUserMemoryData cannot be used with that reader afterwards.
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
            else
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // The app-wide listener is restored and battery and disconnect events are
                // re-enabled before this activity's handler is disposed.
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
                { }
            }
            else
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if (EmCheckApplication.mNurApi != null)
                {
                    EmCheckApplication.mNurApi.Listener = null;
                    resultListener = null;
                    nurApiListener = null;
                    EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);
                }
            }
        }

        /// <summary>
        /// Dismisses a visible progress dialog, releases the reader and finishes with Result.Ok.
        /// Both Cancel and Back use this path.
        /// </summary>
        private void closeActivity()
        {
            if (progressDialog != null)
            {
                if (progressDialog.IsShowing)
                    progressDialog.Dismiss();
            }

            ReleaseReader();
            SetResult(Android.App.Result.Ok);

            Finish();
        }

        /// <summary>
        /// Keeps one progress dialog per activity. The first show creates it; later shows update
        /// its message and display it again. Hiding it also clears bIsReading, which re-arms the
        /// "SLED" trigger.
        /// </summary>
        private void ShowProgress(bool show, string message)
        {
            if (show)
            {
                if (progressDialog == null)
                    progressDialog = ProgressDialog.Show(this, "Progress", message, true);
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
                    bIsReading = false;
                    progressDialog.Dismiss();
                }
            }
        }

        /// <summary>
        /// A null or empty message shows nothing; any other message appears in the app's alert
        /// dialog.
        /// </summary>
        private void ShowMessage(string message, bool showLong)
        {
            if (!String.IsNullOrEmpty(message))
            {
                EmCheckApplication.DisplayAlertMsg(this, message);
            }
        }

        /// <summary>
        /// Does nothing unless the entry field has focus. Below Android 6.0 the camera permission
        /// is granted at install, so the scanner starts directly. From 6.0 on, a runtime check is
        /// made first, and an explanation is shown when Android asks for one.
        /// </summary>
        private void performBarcodeScan()
        {
            if (!aircraftRegEditText.IsFocused)
                return;

            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(aircraftRegEditText.WindowToken, HideSoftInputFlags.None);
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                startBarcodeScanner();
            }
            else
            {
                if (ContextCompat.CheckSelfPermission(this, Manifest.Permission.Camera) !=
                    Android.Content.PM.Permission.Granted)
                {
                    string[] PERMISSIONS_CAMERA = { Manifest.Permission.Camera };
                    if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Manifest.Permission.Camera))
                    {
                        new AlertDialog.Builder(this)
                           .SetMessage("Camera permission is needed in order to start the scanner.")
                           .SetTitle("Camera permission")
                           .SetPositiveButton("OK", (senderAlert, args) =>
                           {
                               // Request code 123 ties this request to the check in
                               // OnRequestPermissionsResult.
                               ActivityCompat.RequestPermissions(this, PERMISSIONS_CAMERA, 123);
                           })
                           .Show();
                    }
                    else
                    {
                        ActivityCompat.RequestPermissions(this, PERMISSIONS_CAMERA, 123);
                    }
                }
                else
                    startBarcodeScanner();
            }
        }

        /// <summary>
        /// Starts the scanner only when the first result for request 123 is Granted. A null or
        /// empty result array counts as denied.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (requestCode == 123)
            {
                if (grantResults != null && grantResults.Length > 0 &&
                    grantResults[0] == Android.Content.PM.Permission.Granted)
                {
                    RunOnUiThread(() =>
                    {
                        startBarcodeScanner();
                    }
                    );

                }
                else
                {
                    ShowMessage("Camera permission denied", false);
                }
            }
        }

        /// <summary>
        /// Creates a new Scanner for each scan and disposes it once the awaited result arrives. A
        /// non-empty code is put in the field and looked up, and focus is cleared so a later tap on
        /// the field starts clean. A cancelled or empty scan leaves the screen unchanged.
        /// </summary>
        private async void startBarcodeScanner()
        {
            barcodeScanner = new Scanner(this);
            EmCheckApplication.customDecoderInit(this);
            var result = await barcodeScanner.Scan();
            barcodeScanner.Dispose();
            barcodeScanner = null;

            if (result != null &&
                !String.IsNullOrEmpty(result.code))
            {
                RunOnUiThread(() =>
                {
                    aircraftRegEditText.Text = result.code;
                    setControlsFromTeiString(result.code);
                    aircraftRegEditText.ClearFocus();
                });
            }
        }

        /// <summary>
        /// Sets power for the selected reader and starts a scan. "SLED" and "NordicEXA51" run their
        /// loop on a new thread because it sleeps between reader calls. "CYNENIA" starts an
        /// asynchronous scan on this thread, and its results arrive through GenericModelHandler.
        /// </summary>
        private void performScan()
        {
            // The field must be cleared first. storeValidRfids rejects tags whose serial differs
            // from a non-empty field, and the handler stores tags only while the field is empty.
            aircraftRegEditText.Text = String.Empty;

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    if (!initialised)
                    {
                        minPower = EmCheckApplication.SLEDMinPowerLevel;
                        maxPower = EmCheckApplication.SLEDMaxPowerLevel;
                        scannedEpcsAndTagids.Clear();

                        // Antenna 1's singulation control is read, switched to session S0 and
                        // written back, then the object is disposed.
                        Antennas.SingulationControl singulationControl = EmCheckApplication.mConnectedReader.Config.Antennas.GetSingulationControl(1);
                        singulationControl.Session = SESSION.SessionS0;
                        EmCheckApplication.mConnectedReader.Config.Antennas.SetSingulationControl(1, singulationControl);
                        singulationControl.Dispose();

                        initialised = true;
                    }
                }
                catch (Exception e)
                {
                    return;
                }
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // Fixed "CYNENIA" power range, used by the stepping below and by performRescan.
                minPower = 10;
                maxPower = 29;
                scannedEpcsAndTagids.Clear();
            }

            ShowProgress(true, "Searching for tags...");
            int powerRange = minPower;

            try
            {
                // Start power lies InitReaderPowerPercent of the way across the range, using
                // integer division. For min 10, max 29 and 50 percent: 10 + (19 × 50) / 100 = 10 +
                // 9 = 19.
                powerRange = minPower + (
                    (maxPower - minPower) * AppManager.Instance.Settings.InitReaderPowerPercent) / 100;
                mCurrentPowerLevel = powerRange;
            }
            catch (Exception e)
            {
                // If reading the setting throws, the scan starts at minPower.
                mCurrentPowerLevel = minPower;
            }


            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                new Thread(() =>
                {
                    scanForRfidTags();
                
                }).Start();
            }
            
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                scanForRfidTags();
            }
            
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // The Nordic reader scans at its maximum power. If it is not connected, the dialog
                // is simply hidden.
                if (EmCheckApplication.IsConnected())
                {
                    scannedEpcsAndTagids.Clear();
                    nurTags.Clear();
                    EmCheckApplication.SetNordicPower(EmCheckApplication.NordicMaxPowerLevel);

                    new Thread(() =>
                    {
                        scanForRfidTags();

                    }).Start();
                }
                else
                {
                    ShowProgress(false, "");
                }
            }
            
        }

        /// <summary>
        /// Runs the power-stepping search until exactly one tag is stored. For "SLED", each pass
        /// clears the results, sets power, runs an inventory for 500 ms and stops it. One tag goes
        /// to processEpcResult, none raises power by 10, and several ask whether to retry from
        /// minPower. For "CYNENIA" it starts a single inventory only; the next step happens in
        /// GenericModelHandler and performRescan.
        /// </summary>
        private async void scanForRfidTags()
        {
            matchingCageTagRead = false;

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                while (mCurrentPowerLevel <= maxPower)
                {

                    scannedEpcsAndTagids.Clear();

                    // If the power cannot be set, the inventory is skipped. The set stays empty,
                    // so the pass counts as finding nothing and power rises.
                    if (EmCheckApplication.SetSLEDPower(mCurrentPowerLevel))
                    {
                        try
                        {
                            // rfidStopRequested gates SLEDRfidEventHandler. False lets reads
                            // through during the window; setting it true before Stop drops late
                            // reads, so the count below covers only this window.
                            EmCheckApplication.rfidStopRequested = false;
                            EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                        }
                        catch
                        {
                            // ignore if already inventorising
                        }
                    
                        System.Threading.Thread.Sleep(500);
                        try
                        {
                            EmCheckApplication.rfidStopRequested = true;
                            EmCheckApplication.mConnectedReader.Actions.Inventory.Stop();
                        }
                        catch(Exception e)
                        {
                            ShowProgress(false,"");
                            // App is closing
                            break;
                        }
                    
                        System.Threading.Thread.Sleep(200);
                    }

                    // Exactly one stored tag ends the search. The two posts run in order on the UI
                    // thread, so the progress message changes before processing starts.
                    if (scannedEpcsAndTagids.Count == 1)
                    {
                        RunOnUiThread(() =>
                        {
                            ShowProgress(true, "Processing the results...");
                        }
                        );

                        RunOnUiThread(() =>
                        {
                            processEpcResult();
                        }
                        );

                        break;
                    }
                    else
                    if (scannedEpcsAndTagids.Count < 1)
                    {
                        // Power steps by 10 while the next step stays within maxPower. For
                        // example, starting at 100 with max 130, passes run at 100, 110, 120 and
                        // 130. At 130 the next step, 140, would exceed the max, so "No tag found"
                        // shows for one second and the loop ends.
                        if ((mCurrentPowerLevel + 10) <= maxPower)
                        {
                            mCurrentPowerLevel = mCurrentPowerLevel + 10;
                            continue;
                        }
                        else
                        {
                            RunOnUiThread(() => {
                                ShowProgress(true, "No tag found.");
                            }
                            );
                        
                            System.Threading.Thread.Sleep(1000);
                            RunOnUiThread(() => {
                                ShowProgress(false, "");
                            }
                            );
                            break;
                        }
                    }
                    else
                    {
                        // The background loop waits for the user's choice. OK clears the results
                        // and restarts the loop from minPower; Cancel hides the dialog and stops.
                        ViewResult result = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count), null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1);

                        if (result == ViewResult.OK)
                        {
                            scannedEpcsAndTagids.Clear();
                            mCurrentPowerLevel = minPower;
                        }
                        else
                        {
                            RunOnUiThread(() =>
                            {
                                ShowProgress(false, "");
                            }
                            );

                            break;
                        }
                    }
                }
            }

            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // The "CYNENIA" inventory uses the current power. scan returns at once, and the
                // tag reads and the end marker come back as handler messages.
                mModel.MInventoryCommand.OutputPower = mCurrentPowerLevel;
                mModel.scan();

                return;
            }

            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // Each Nordic pass runs a 300 ms inventory stream, waits another 300 ms after
                // stopping, then drops non-company tags before counting. An empty pass ends the
                // search at once with "No tag found"; power is not stepped.
                while (mCurrentPowerLevel <= maxPower)
                {
                    if (EmCheckApplication.IsConnected())
                    {
                        StartInventoryStream();
                        System.Threading.Thread.Sleep(300);
                        StopInventoryStream();
                        System.Threading.Thread.Sleep(300);

                        removeUnmatchedTags();
                        if (scannedEpcsAndTagids.Count == 1)
                        {
                            RunOnUiThread(() =>
                            {
                                ShowProgress(true, "Processing the results...");
                            }
                            );

                            RunOnUiThread(() =>
                            {
                                processEpcResult();
                            }
                            );

                            break;
                        }
                        else
                        if (scannedEpcsAndTagids.Count < 1)
                        {
                            RunOnUiThread(() =>
                            {
                                ShowProgress(true, "No tag found.");
                            }
                            );

                            System.Threading.Thread.Sleep(1000);
                            RunOnUiThread(() =>
                            {
                                ShowProgress(false, "");
                            }
                            );
                            break;
                        }
                        else
                        {
                            // The progress dialog is hidden before asking how to proceed with
                            // several tags. OK clears the results and restarts from minPower.
                            ShowProgress(false, "");
                            ViewResult result = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, String.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count), null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1);

                            if (result == ViewResult.OK)
                            {
                                RunOnUiThread(() =>
                                {
                                    ShowProgress(false, "");
                                }
                                );

                                scannedEpcsAndTagids.Clear();
                                mCurrentPowerLevel = minPower;
                            }
                            else
                            {
                                RunOnUiThread(() =>
                                {
                                    ShowProgress(false, "");
                                }
                                );

                                break;
                            }
                        }
                    }
                    else
                    {

                        ShowProgress(false, "");
                        break;
                    }
                }
            }
            
        }

        /// <summary>
        /// Filters one raw EPC into scannedEpcsAndTagids. The EPC is trimmed and upper-cased, so a
        /// tag reported twice, or in mixed case, is stored once. Tags whose data cannot be
        /// extracted, whose serial is empty, or whose serial differs from a non-empty entry field
        /// are dropped.
        /// </summary>
        private void storeValidRfids(string epcID)
        {
            string company_cage_code;
            string description;
            string serialno;

            if (epcID == null)
                return;

            epcID = epcID.Trim().ToUpper();

            if (scannedEpcsAndTagids.ContainsKey(epcID))
                return;
            try
            {
                if (!RfidUtils.extractTagData(epcID,
                                                  AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode,
                                                  out company_cage_code, out description,
                                                  out serialno))
                    return;
            }
            catch
            {
                return;
            }
            
            if (String.IsNullOrEmpty(serialno) ||
                (!(String.IsNullOrEmpty(aircraftRegEditText.Text)) && !aircraftRegEditText.Text.Equals(serialno)))
                return;

            // Stored as "cage|description|serial", the layout that processEpcResult and
            // removeUnmatchedTags split by position.
            scannedEpcsAndTagids.Add(epcID, String.Format("{0}|{1}|{2}", company_cage_code, description, serialno));
            
            // Pairs the EPC with the tag object the Nordic listener set just before this call.
            // Duplicate EPCs are skipped here too.
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if (!nurTags.ContainsKey(epcID))
                    nurTags.Add(epcID, nurTag);
            }

            // Once a company-cage tag is seen, the flag stays set for the rest of the scan, which
            // enables removeUnmatchedTags.
            if (!matchingCageTagRead &&
                AppManager.Instance.DataProvider.CompanyConfig.CompanyCageCode.Equals(company_cage_code))
                matchingCageTagRead = true;
        }

        /// <summary>
        /// Receives ReadModel messages on the UI thread and forwards them to the activity. The
        /// activity is held only through a weak reference, so messages that arrive after it has
        /// been collected are dropped.
        /// </summary>
        class GenericModelHandler : Android.OS.Handler
        {
            // The implementation of the Handler subclass should be in a static class, 
            // or else it may leak the containing Activity.
            // See http://developer.xamarin.com/recipes/android/activity_recipes/avoid_memory_leaks_in_a_handler_class
            // and http://developer.android.com/resources/articles/avoid-memory-leaks.html

            System.WeakReference weakRef;

            public GenericModelHandler(LastLocationActivity lastLocationActivity)
            {
                weakRef = new System.WeakReference(lastLocationActivity);
            }

            // Handle messages from the instrument
            public sealed override void HandleMessage(Message msg)
            {
                LastLocationActivity lastLocationActivity = (LastLocationActivity)weakRef.Target; 

                if (lastLocationActivity != null)
                {
                    HandleMessage(msg, lastLocationActivity);
                }
            }
            /// <summary>
            /// Dispatches by message type. Read notifications carry a barcode prefixed "BC:", the
            /// end-of-read marker "EOR_NOTIFICATION", or a tag EPC; read results carry the
            /// user-memory tag string. Any exception is caught, so one bad message does not stop
            /// later ones being handled.
            /// </summary>
            public void HandleMessage(Message msg, LastLocationActivity lastLocationActivity)
            {
                String barcode = null;
                String s = null;

                try
                {
                    switch (msg.What)
                    {
                        case ModelMessage.MESSAGE_READ_NOTIFICATION:
                            {
                                barcode = (string)msg.Obj;

                                if (string.IsNullOrEmpty(barcode))
                                    return;

                                //*************************
                                // Scan from barcode
                                //*************************

                                if (barcode.StartsWith("BC:"))
                                {
                                    // Strips the three-character "BC:" prefix, so "BC:ABC123"
                                    // gives "ABC123". The value is looked up only while the entry
                                    // field has focus.
                                    s = barcode.Substring(3);

                                    if (lastLocationActivity.aircraftRegEditText.IsFocused)
                                    {
                                        lastLocationActivity.setControlsFromTeiString(s);
                                    }

                                    return;
                                }

                                // Process a tag response!
                                if ("EOR_NOTIFICATION".Equals(barcode))
                                {
                                    // With the field empty, as during an RFID scan, the end marker
                                    // decides the next step. One tag is processed, none raises
                                    // power by one through performRescan(false), and several
                                    // prompt through performRescan(true). With the field filled,
                                    // the stored results are processed directly.
                                    if (String.IsNullOrEmpty(lastLocationActivity.aircraftRegEditText.Text.Trim()))
                                    {
                                        lastLocationActivity.removeUnmatchedTags();
                                        if (lastLocationActivity.scannedEpcsAndTagids.Count == 1)
                                        {
                                            lastLocationActivity.ShowProgress(true, "Processing the results...");
                                            lastLocationActivity.processEpcResult();
                                        }
                                        else if (lastLocationActivity.scannedEpcsAndTagids.Count < 1)
                                        {
                                            lastLocationActivity.performRescan(false);
                                        }
                                        else
                                        {
                                            lastLocationActivity.ShowProgress(false, "");
                                            lastLocationActivity.performRescan(true);
                                        }
                                    }
                                    else
                                    {
                                        lastLocationActivity.ShowProgress(true, "Processing the results...");
                                        lastLocationActivity.processEpcResult();
                                    }
                                }
                                else
                                {
                                    // Tag EPCs are collected only while the field is empty, which
                                    // matches performScan clearing it.
                                    if (String.IsNullOrEmpty(lastLocationActivity.aircraftRegEditText.Text.Trim()))
                                        lastLocationActivity.storeValidRfids(barcode);
                                }

                                break;
                            }
                        case ModelMessage.MESSAGE_READ_RESULT:
                            {
                                // On an empty read result only the progress dialog is closed.
                                barcode = (string)msg.Obj;
                                if (string.IsNullOrEmpty(barcode))
                                {
                                    lastLocationActivity.ShowProgress(false, "");
                                    return;
                                }

                                lastLocationActivity.processUserMemoryResult(barcode);

                                break;
                            }
                        case ModelMessage.MESSAGE_LOCATE_RESULT:
                            {
                                break;
                            }
                    }
                }
                catch(Exception e)
                {

                }
            }
        }

        /// <summary>
        /// Continues a "CYNENIA" search after an inventory ends without exactly one tag. When
        /// mustPrompt is set, an OK/Cancel dialog is shown, and OK clears the results and restarts
        /// from minPower. Otherwise power rises by one per inventory up to maxPower: starting at 19
        /// with max 29, rescans run at 20 through 29, and at 29 the dialog is hidden because 29 is
        /// not below 29.
        /// </summary>
        private void performRescan(bool mustPrompt)
        {
            if (mustPrompt)
            {
                var alert = new Android.App.AlertDialog.Builder(this).Create();
                StringBuilder sb = new StringBuilder(string.Format("Error: {0} tags in range", scannedEpcsAndTagids.Count));
                sb.Append("\r\n");
                sb.Append("\r\n");
                sb.Append("Press OK to restart scan or Cancel to stop");

                alert.SetMessage(sb.ToString());
                alert.SetButton("OK", (s, ev) =>
                {
                    ShowProgress(true, "Searching for tags...");
                    scannedEpcsAndTagids.Clear();
                    mCurrentPowerLevel = minPower;
                    scanForRfidTags();
                });

                alert.SetButton2("Cancel", (s, ev) =>
                {
                    ShowProgress(false, "");
                });

                alert.Show();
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

        /// <summary>
        /// Picks the one tag to read. After removeUnmatchedTags, more than one tag left is reported
        /// as an error. With an empty field the first entry is taken; otherwise the entry whose
        /// serial equals the upper-cased field. If no entry matches or the serial is empty, "No tag
        /// found" is shown.
        /// </summary>
        private void processEpcResult()
        {
            string epcFound = null;
            string serialno = null; ;
            string sTailNo = aircraftRegEditText.Text;
            string description = null;
            string cage_code = null;

            removeUnmatchedTags();
            
            if (scannedEpcsAndTagids.Count > 1)
            {
                ShowProgress(false, "");
                EmCheckApplication.DisplayAlertMsg(this, "Multiple tags read.");
                
                return;
            }

            if (String.IsNullOrEmpty(sTailNo))
            {
                foreach (KeyValuePair<string, string> entry in scannedEpcsAndTagids)
                {
                    epcFound = entry.Key;

                    // Only the first entry is taken; the count check above leaves at most one.
                    cage_code = entry.Value.Split('|')[0];
                    description = entry.Value.Split('|')[1];
                    serialno = entry.Value.Split('|')[2];
                    break;
                }
            }
            else
            {
                sTailNo = sTailNo.ToUpper();
                foreach (KeyValuePair<string, string> entry in scannedEpcsAndTagids)
                {
                    if (entry.Value.Split('|')[2].Equals(sTailNo))
                    {
                        epcFound = entry.Key;

                        cage_code = entry.Value.Split('|')[0];
                        description = entry.Value.Split('|')[1];
                        serialno = entry.Value.Split('|')[2];
                        break;
                    }
                }
                
            }

            if (String.IsNullOrEmpty(serialno))
            {
                ShowProgress(false, "");
                EmCheckApplication.DisplayAlertMsg(this, "No tag found.");
                return;
            }

            // For this cage code, with an empty description and a serial longer than three
            // characters that begins "DAN", a tag string is built locally from the EPC with the
            // serial under the UCN key. The user-memory read is skipped.
            if ((cage_code != null) && "7A344" == cage_code && String.IsNullOrEmpty(description) && serialno.Length>3 && serialno.Substring(0,3) == "DAN" )
            {
                string tagString = "1|" + epcFound + "|" + "0"
                    + "¬" + "SPL " + cage_code + "*" + "UCN " + serialno + "|";
                processUserMemoryResult(tagString);
                return;
            }

            ShowProgress(true, "Reading user memory...");

            // The read runs on a new thread. Its result arrives as MESSAGE_READ_RESULT in
            // GenericModelHandler, which calls processUserMemoryResult.
            new Thread(() =>
            {
                readUserMemoryData(epcFound);
            }).Start();

        }

        /// <summary>
        /// Prepares the selected reader to read one tag's user memory, then asks the model to read
        /// it. Each reader type is set to maximum power. "CYNENIA" selects the tag by its EPC, and
        /// Nordic hands over the tag object stored in nurTags, so an EPC missing from nurTags
        /// throws here.
        /// </summary>
        private void readUserMemoryData(string epc)
        {
            // Allow for FAR out reads, because SELECT tags could be far out...
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
            }
            
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                mModel.MReadCommand.OutputPower = this.maxPower;
                mModel.MReadCommand.SelectData = epc;
            }

            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                if (EmCheckApplication.mNurApi != null)
                {
                    EmCheckApplication.SetNordicPower(EmCheckApplication.NordicMaxPowerLevel);
                    mModel.setNurTag(nurTags[epc]);
                }
            }

            mModel.read(epc);
        }

        /// <summary>
        /// parseTagString splits the tag string into the EPC and the text after it. The details
        /// that text names are then shown, and the progress dialog is closed.
        /// </summary>
        private void processUserMemoryResult(string tagString)
        {
            string epc = String.Empty;
            string teiString = String.Empty;

            EltemexUtilShared.parseTagString(tagString, ref epc, ref teiString);

            setControlsFromTeiString(teiString);
            ShowProgress(false, "");
        }

        /// <summary>
        /// Reduces scanned or typed text to the serial to search for. The text is upper-cased, then
        /// SER, UCN and SEQ are tried in that order, and the first that extracts a value wins. If
        /// none does, the whole text is used. An empty result stops here without touching the
        /// result fields.
        /// </summary>
        private void setControlsFromTeiString(string teiString)
        {
            string extractedString = String.Empty;
            teiString = teiString.ToUpper();
        
            if ((teiString.IndexOf("SER") > -1 && 
                 EltemexUtilShared.extractTeiValueFromTeiString(teiString, "SER", out extractedString)) ||
                (teiString.IndexOf("UCN") > -1 &&
                 EltemexUtilShared.extractTeiValueFromTeiString(teiString, "UCN", out extractedString)) ||
                (teiString.IndexOf("SEQ") > -1 &&
                 EltemexUtilShared.extractTeiValueFromTeiString(teiString, "SEQ", out extractedString)))

            {
                aircraftRegEditText.Text = extractedString.ToUpper();
            }
            else
            {
                aircraftRegEditText.Text = teiString;
            }

            if (String.IsNullOrEmpty(aircraftRegEditText.Text))
                return;

            displayTagDetails(aircraftRegEditText.Text);
        }

        private void displayTagDetails(string tagIdToSearch)
        {
            // Giving focus to the search button for a moment takes it away from the entry field,
            // so the field's focus handler clears it on the next tap.
            searchButton.FocusableInTouchMode = true;
            searchButton.RequestFocus();
            searchButton.FocusableInTouchMode = false;
            // The expiry colour is reset to white before each search, so red appears only for an
            // expired item found by this search.
            expiryTextView.SetTextColor(Android.Graphics.Color.White);
            bool found = false;
            StringBuilder sb = new StringBuilder();
            StringBuilder sbl = new StringBuilder();

            // Each configured "type|subtype" pair is tried with the same tag id. Every pair that
            // has a position adds its own sentence to sb, so a tag found under two pairs shows two
            // sentences back to back.
            foreach (string eqTypeSubType in AppManager.Instance.DataProvider.ScanControlEqTypesSubTypes)
            {
                string[] typeSubType = eqTypeSubType.Split('|');
                EquipmentTag tagForSearch = new EquipmentTag(typeSubType[0], typeSubType[1], tagIdToSearch);
                EquipmentPosition position = null;

                if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(tagForSearch, out position))
                {
                    EquipmentSubType eqSubType = null;
                    EquipmentType eqType = null;
                    string displayType = String.Empty;

                    // The display name prefers the subtype's value, falls back to the type's, and
                    // stays empty when neither is known.
                    if (AppManager.Instance.DataProvider.EquipmentSubTypes.TryGetValue(eqTypeSubType, out eqSubType))
                    {
                        displayType = eqSubType.DisplayValue;
                    } else if (AppManager.Instance.DataProvider.EquipmentTypes.TryGetValue(typeSubType[0], out eqType))
                    {
                        displayType = eqType.DisplayValue;
                    }

                    found = true;
                    sb.Append(displayType);
                    sb.Append(" ");
                    sb.Append(tagIdToSearch);
                    sb.Append(" in location ");
                    sb.Append(position.Pld);
                    sb.Append(".");

                }

                EquipmentTagAttributes tAttr = null;
                // Attributes are looked up in STagAttributes first, then in TagAttributes. Expiry
                // is parsed as yyyy-MM-dd and shown as dd/MM/yyyy, and an item due today already
                // counts as expired. A date in any other format throws out of this method.
                if (AppManager.Instance.DataProvider.STagAttributes.TryGetValue(tagForSearch, out tAttr) ||
                    AppManager.Instance.DataProvider.TagAttributes.TryGetValue(tagForSearch, out tAttr))
                {
                    if (!String.IsNullOrEmpty(tAttr.Exp))
                    {
                        DateTime expiryDate = DateTime.ParseExact(tAttr.Exp, "yyyy-MM-dd", null);
                        sbl.Append("Expiry Date: ");
                        sbl.Append(expiryDate.ToString("dd/MM/yyyy"));

                        if (expiryDate <= DateTime.Today)
                        {
                            sbl.Append("\n** This item has expired **");
                            expiryTextView.SetTextColor(Android.Graphics.Color.Red);
                        }
                    }
                }
            }

            // Expiry text is shown only when a position was found. Otherwise the message names the
            // field's text and the expiry line stays blank.
            if (found)
            {
                locationTextView.Text = sb.ToString();
                expiryTextView.Text = sbl.ToString();
            }
            else
            {
                locationTextView.Text = String.Format("Tag {0} not found on this aircraft", aircraftRegEditText.Text);
                expiryTextView.Text = String.Empty;
            }
        }


        /// <summary>
        /// Runs only when cage-code filtering is enabled in settings, a company-cage tag was read
        /// and several tags are stored. It then removes every tag with another cage code, and for
        /// Nordic removes it from nurTags too. For example, with tags of cage codes A, B and the
        /// company's, only the company's remains. The keys are collected first and removed after
        /// the loop, because a Dictionary cannot be changed while it is being enumerated.
        /// </summary>
        private void removeUnmatchedTags()
        {
            // Remove all the other tags when a tag
            // that matches the cage code for the company was read
            if (AppManager.Instance.Settings.SelectedEltemexUseCageCodeOnScan)
                if ((matchingCageTagRead) && (scannedEpcsAndTagids.Count > 1))
                {
                    List<string> removeList = new List<string>();

                    foreach (KeyValuePair<string, string> entry in scannedEpcsAndTagids)
                    {
                        string company_cage_code = entry.Value.Split('|')[0];

                        if (!AppManager.Instance.DataProvider.CompanyConfig.CompanyCageCode.Equals(company_cage_code))
                        {
                            removeList.Add(entry.Key);
                        }
                    }

                    foreach (string epc in removeList)
                    {
                        scannedEpcsAndTagids.Remove(epc);
                        if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                        {
                            if (nurTags.ContainsKey(epc))
                                nurTags.Remove(epc);
                        }
                    }
                }
        }


        /// <summary>
        /// Entry point for "SLED" barcode scans. Non-empty text is looked up and the keyboard is
        /// hidden.
        /// </summary>
        public void SetSLEDBarcode(string scanString)
        {
            if(!string.IsNullOrEmpty(scanString))
            {
                setControlsFromTeiString(scanString);
                EmCheck.EltemexUtil.HideKeyboard(aircraftRegEditText, Application);
            }
        }


        /// <summary>
        /// Receives "SLED" reader events while this screen is attached. Read events fetch up to 100
        /// buffered tags and pass each EPC to storeValidRfids. Status events note when an inventory
        /// starts and start a scan on a trigger press. Only a weak reference to the activity is
        /// held.
        /// </summary>
        public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
        {
            System.WeakReference weakRef;

            public SLEDRfidEventHandler(LastLocationActivity lastLocationActivity)
            {
                weakRef = new System.WeakReference(lastLocationActivity);
            }

            public async void EventReadNotify(RfidReadEvents e)
            {
                LastLocationActivity strongRef = (LastLocationActivity)weakRef.Target;

                try
                {
                    if (EmCheckApplication.mConnectedReader != null)
                    {
                        TagData[] myTags = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                        // Tags are ignored once rfidStopRequested is set, so reads that arrive
                        // after the scan window closes do not change the count.
                        if ((myTags != null) && (!EmCheckApplication.rfidStopRequested))
                        {
                            foreach (TagData tag in myTags)
                            {
                                
                                strongRef.storeValidRfids(tag.TagID);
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
                LastLocationActivity strongRef = (LastLocationActivity)weakRef.Target;

                if (e.StatusEventData.StatusEventType == STATUS_EVENT_TYPE.InventoryStartEvent)
                {
                    strongRef.bIsReading = true;
                }

                // A handheld trigger event with value 1, arriving while no scan is running, starts
                // performScan on the UI thread. bIsReading stays set until the progress dialog is
                // hidden, so further presses are ignored.
                if ((e.StatusEventData.StatusEventType == STATUS_EVENT_TYPE.HandheldTriggerEvent) &&
                    (e.StatusEventData.HandheldTriggerEventData.HandheldEvent.Value == 1) &&
                    (!strongRef.bIsReading))
                {
                    // BT pressed
                    strongRef.bIsReading = true;
                    strongRef.RunOnUiThread(() =>
                    {
                        strongRef.performScan();        
                    });
                }

            }
            
        }

        /// <summary>
        /// Receives Nordic API events; only the inventory stream and IO change events act. The
        /// activity is taken from the weak reference once, in the constructor, and kept in
        /// strongRef.
        /// </summary>
        public class NurApiListener : Java.Lang.Object, INurApiListener
        {
            NurApi parent;

            System.WeakReference weakRef;
            LastLocationActivity strongRef;

            public NurApiListener(LastLocationActivity scanActivity)
            {
                weakRef = new System.WeakReference(scanActivity);
                strongRef = (LastLocationActivity)weakRef.Target;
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

            /// <summary>
            /// On each stream event that added tags, beeps once (the accessory beep if supported,
            /// otherwise a local one) and fetches only the new tags. For example, with
            /// mTagsAddedCounter at 2 and TagsAdded at 3, indices 2, 3 and 4 are read and the
            /// counter becomes 5. nurTag is set before storeValidRfids so the EPC is paired with
            /// its tag object.
            /// </summary>
            public void InventoryStreamEvent(NurEventInventory p0)
            {
                try
                {
                    if (!p0.Stopped)
                    {
                        if (p0.TagsAdded > 0)
                        {
                            if (EmCheckApplication.mIsAccessorySupported)
                                EmCheckApplication.mAccessoryApi.BeepAsync(20);
                            else
                                EmCheck.EltemexUtil.playBeep();

                            NurTagStorage storage = EmCheckApplication.mNurApi.Storage;
                            // Fetch only new inventoried tags. Tag index starts from zero so we can start reading 
                            // tags from mTagsAdded variable without substracting one because we didn't increase the value yet.
                            for (int i = strongRef.mTagsAddedCounter; i < (strongRef.mTagsAddedCounter + p0.TagsAdded); i++)
                            {
                                NurTag tag = storage.Get(i);

                                strongRef.nurTag = tag;
                                string epc = NurApi.ByteArrayToHexString(tag.GetEpc());

                                strongRef.storeValidRfids(epc);
                            }

                            strongRef.mTagsAddedCounter += p0.TagsAdded;
                        }
                    }
                }
                catch (Exception ex)
                {

                }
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
                // Trigger and other IO changes are passed to the activity's HandleIOEvent.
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
        /// Drives the accessory barcode imager from trigger IO events. Direction 1 cancels a
        /// running barcode read, or else lights the aimer. Direction 0 clears a running read's
        /// flag, or else turns off the aimer and starts a barcode read with a 3000 ms timeout,
        /// setting mTriggerDown so the result is accepted. Other sources and directions are
        /// ignored.
        /// </summary>
        private void HandleIOEvent(NurEventIOChange evnt)
        {
            try
            {
                // Check if the event is from the accessory device 
                if (evnt.Source == NurAccessoryExtension.TriggerSource)
                {
                    if (evnt.Direction == 1)
                    {
                        if (mScanning)
                            EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                        else
                        {
                            mAiming = true;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                        }
                            
                    }
                    else if (evnt.Direction == 0)
                    {
                        if (mScanning)
                        {
                            mScanning = false;
                        }
                        else
                        {
                            mAiming = false;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);

                            mTriggerDown = true;

                            // Start the barcode reading
                            // 3 second timeout with aimer off
                            EmCheckApplication.mAccessoryApi.ReadBarcodeAsync(3000);
                            mScanning = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Clears the reader's ID buffer before streaming and resets mTagsAddedCounter, so the
        /// listener counts storage indices from zero for this pass.
        /// </summary>
        private void StartInventoryStream()
        {
            try
            {
                EmCheckApplication.mNurApi.ClearIdBuffer();
                EmCheckApplication.mNurApi.StartInventoryStream();
                mTagsAddedCounter = 0;
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Stops the stream only if it is running; otherwise the call does nothing.
        /// </summary>
        private void StopInventoryStream()
        {
            try
            {
                if (EmCheckApplication.mNurApi.IsInventoryStreamRunning)
                    EmCheckApplication.mNurApi.StopInventoryStream();
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Runs the lookup on the UI thread, whichever thread calls it. Empty text is ignored.
        /// </summary>
        public void SetNordicBarcode(string scanString)
        {
            RunOnUiThread(() => {
                if(!string.IsNullOrEmpty(scanString))
                {
                    setControlsFromTeiString(scanString);
                    EmCheck.EltemexUtil.HideKeyboard(aircraftRegEditText, Application);
                }
            });
        }

        /// <summary>
        /// Forwards accessory barcode results to the activity, but only the first one after
        /// HandleIOEvent set mTriggerDown. Clearing the flag drops any further result until the
        /// next trigger cycle.
        /// </summary>
        public class BarcodeResultListener : Java.Lang.Object, IAccessoryBarcodeResultListener
        {
            LastLocationActivity parent;

            public BarcodeResultListener(LastLocationActivity _parent)
            {
                parent = _parent;
            }

            public void Dispose()
            {
            }

            public void OnBarcodeResult(AccessoryBarcodeResult p0)
            {
                if (!parent.mTriggerDown)
                    return;

                parent.mTriggerDown = false;

                // Update barcode result to ui
                parent.BarcodeResult(p0.Status, p0.StrBarcode);

            }
        }

        /// <summary>
        /// Beeps, shows the trimmed result, and vibrates when the accessory has a vibrator.
        /// mScanning and mAiming are cleared after the try block whatever happened: a null result
        /// throws at Trim, is caught, and both flags are still cleared.
        /// </summary>
        public void BarcodeResult(int status, string result)
        {
            try
            {
                EmCheckApplication.mAccessoryApi.BeepAsync(100);

                SetNordicBarcode(result.Trim());
                mScanning = true;

                if (EmCheckApplication.mAccessoryApi.Config.HasVibrator)
                    EmCheckApplication.mAccessoryApi.Vibrate(200);
            }
            catch (Exception ex)
            {
            }

            mScanning = false;
            mAiming = false;
        }


    }
}
