/*
 * Runs a two-step screen that downloads aircraft scan data. In the first step the user enters the
 * aircraft registration, or fills it by camera barcode, reader barcode or a single RFID tag read,
 * then picks an operation; Next fetches the list of scan controls. In the second step each chosen
 * scan control is downloaded with its parts list and, when needed, a layout image; it is recorded
 * in the file descriptions and parsed, and then the activity closes. The captions Next/Download
 * and Cancel/Back hold the current step, and network and reader work runs on background threads
 * that post UI changes through RunOnUiThread. Reader-specific listeners for CYNENIA, SLED and
 * NordicEXA51 are attached in OnCreate and detached again by ReleaseReader.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Text;
using System.Xml;
using System.IO;
using System.Threading;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using Android.Util;
using Android.Views;
using Android.Runtime;
using Android.Content.PM;
using Android.Views.InputMethods;
using Android.Graphics;
using Android.Preferences;
using Android.Support.V4.App;
using Android.Support.V4.Content;

using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;

using Com.Zebra.Rfid.Api3;

using Com.Soltalin.Nurapi;
using Com.Soltalin.Nuraccessory;

using MWBarcodeScanner;

using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;

using EmCheck;
using com.solradex.emcheck.android.devices;
using System.Collections;

namespace com.solradex.emcheck.android.download
{
    //selects the type of screen
    [Activity(Label = "File Download", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = Android.Content.PM.ConfigChanges.KeyboardHidden | Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class DownloadActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Widget references are looked up once in OnCreate from whichever of the two layouts was
        /// loaded, so both layouts need every id used below.
        /// </summary>
        private EditText usernameEditText;
        private EditText aircraftRegEditText;
        private TextView aircraftRegTextView;
        private Button scanButton;
        private Spinner operationsSpinner;
        private TextView scanControlTextView;
        private Spinner scanControlsSpinner;
        private Space scanControlsSpinnerSpace;
        private ListView scanControlsListView;
        private Space scanControlsListViewSpace;
        private Button downloadButton;
        private Button cancelButton;

        /// <summary>
        /// Created lazily by ShowProgress on first use and then reused; later calls only change its
        /// message and show it again if it was dismissed.
        /// </summary>
        private Android.App.ProgressDialog progressDialog;

        /// <summary>
        /// The three adapters below are built once by initView and reused on every return to the
        /// first step. In the second step, InitViewDownloadScanControlEltemex sets fresh adapters
        /// on the list and spinner, and initView puts these stored ones back.
        /// </summary>
        private ArrayAdapter operationsAdapter;
        private ArrayAdapter scanControlsSpinnerAdapter;
        private ArrayAdapter scanControlsListViewAdapter;

        /// <summary>
        /// Screen width in pixels, captured in OnCreate. It sets the requested layout image width
        /// (width minus 22) and is passed to the XML parser for the downloaded scan control.
        /// </summary>
        private int screenBoundWidth;
        /// <summary>
        /// Set by performScan from the configured aircraft tag filter value. Every tag handler
        /// keeps an EPC only when the six characters starting at index 8 of its decoded form equal
        /// this string.
        /// </summary>
        private string regTypeFilter;
        public string RegTypeFilter
        {
            get
            {
                return this.regTypeFilter;
            }
        }

        /// <summary>
        /// Scan controls chosen in the second step. The list is reused and cleared on each download
        /// run, then walked from last to first.
        /// </summary>
        private List<ScanControl> selectedScanControls;

        /// <summary>
        /// Distinct EPCs seen in the current tag search; key and value are both the trimmed
        /// upper-case EPC. A search counts as a success only when exactly one entry remains at the
        /// end of a pass.
        /// </summary>
        private Dictionary<string, string> scannedEpcsAndTagids = new Dictionary<string, string>();

        // RDA 2.0
        // Barcode scanner
        private MWBarcodeScanner.Scanner barcodeScanner;

        // initial power
        int mCurrentPowerLevel;
        /// <summary>
        /// Power bounds for the tag search. SLED takes them from application settings and CYNENIA
        /// fixes them at 10 and 29. performScan starts each search at maxPower, and a restart after
        /// a multiple-tag error begins at minPower.
        /// </summary>
        int minPower;
        int maxPower;

        /// <summary>
        /// Held by OnPause and OnResume so that disabling and re-enabling the reader model, and
        /// restoring the NUR listener, never overlap.
        /// </summary>
        private readonly object iLock = new object();

        // UHF Connect
        private ReadModel mModel;
        /// <summary>
        /// Set after the first SLED scan has configured antenna 1, so that setup runs once per
        /// activity instance.
        /// </summary>
        private bool initialised;
        private SLEDRfidEventHandler sledEventHandler;

        // Nordic
        Dictionary<string, NurTag> nurTags = new Dictionary<string, NurTag>();
        /// <summary>
        /// Set when a trigger release starts a barcode read. BarcodeResultListener drops any result
        /// that arrives while it is clear and clears it after use, so only trigger-started reads
        /// reach the registration field.
        /// </summary>
        private bool mTriggerDown;
        /// <summary>
        /// Number of tags already taken from the NUR tag storage during the current stream.
        /// StartInventoryStream resets it together with the storage, and each stream event reads
        /// entries from this index onward.
        /// </summary>
        private int mTagsAddedCounter;
        /// <summary>
        /// True while a trigger-started barcode read is pending. A trigger press while it is set
        /// cancels the read, and the next release only clears the flag instead of starting another
        /// read.
        /// </summary>
        private bool mScanning;
        private bool mAiming;
        private string mUiStatusText;
        /// <summary>
        /// Both listeners are kept in fields so OnResume can reattach the NUR listener, and so
        /// ReleaseReader can detach the listeners when the screen closes.
        /// </summary>
        BarcodeResultListener resultListener;
        NurApiListener nurApiListener;

        // OnCreate
        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display on while this window is visible, so a long download or tag search
            // is not cut short by the screen timeout.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            // The layout and the spinner and list item layouts in initView switch together on the
            // same check, so the two layouts must stay in step.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                SetContentView(Resource.Layout.download_scan_config2);
            }
            else
            {
                SetContentView(Resource.Layout.download_scan_config);
            }

            SetTitle(Resource.String.string_download_aircraft);

            // The width is read once; orientation is fixed to portrait and listed in
            // ConfigurationChanges, so the activity is not recreated with a different width.
            DisplayMetrics metrics = new DisplayMetrics();
            WindowManager.DefaultDisplay.GetMetrics(metrics);
            screenBoundWidth = metrics.WidthPixels;

            usernameEditText = FindViewById<EditText>(Resource.Id.editTextUsername);
            aircraftRegEditText = FindViewById<EditText>(Resource.Id.editTextAircraftReg);
            scanButton = FindViewById<Button>(Resource.Id.buttonAircraftRegScan);
            operationsSpinner = FindViewById<Spinner>(Resource.Id.spinnerOperations);
            scanControlTextView = FindViewById<TextView>(Resource.Id.textViewScanControl);
            scanControlsSpinner = FindViewById<Spinner>(Resource.Id.spinnerScanControls);
            scanControlsSpinnerSpace = FindViewById<Space>(Resource.Id.spaceScanControlsSpinner);
            scanControlsListView = FindViewById<ListView>(Resource.Id.listViewScanControls);
            scanControlsListViewSpace = FindViewById<Space>(Resource.Id.spaceScanControlsListview);
            downloadButton = FindViewById<Button>(Resource.Id.buttonDownload);
            cancelButton = FindViewById<Button>(Resource.Id.buttonCancel);
            aircraftRegTextView = FindViewById<TextView>(Resource.Id.textViewAircraftReg);

            // Puts the screen into the first step before any click handler can run.
            initView();

            // "Cancel" is shown only in the first step and closes the screen through
            // ReleaseReader. In the second step the caption is "Back", and initView returns to the
            // first step, discarding the tail number that was entered.
            cancelButton.Click += delegate
            {
                if ("Cancel".Equals(cancelButton.Text))
                {
                    closeActivity();
                    return;
                }

                initView();
            };

            downloadButton.Click += delegate
            {
                // Inputs are disabled before validation so a second tap cannot start a parallel
                // download. Each early return below re-enables them with SetStates(true).
                SetStates(false);

                if ("Next".Equals(downloadButton.Text))
                {
                    if (string.IsNullOrEmpty(aircraftRegEditText.Text))
                    {
                        ShowMessage("Please enter Tail Number.", false);
                        SetStates(true);
                        return;
                    }

                    // Indexes OPERATIONS by the spinner position; the check rejects a null entry
                    // at the selected position.
                    if (AppManager.Instance.DataProvider.OPERATIONS[operationsSpinner.SelectedItemPosition] == null)
                    {
                        ShowMessage("Please select an Operation.", false);
                        SetStates(true);
                        return;
                    }
                }
                else
                {
                    bool scanControlFound = false;

                    if (AppManager.Instance.DataProvider.CompanyConfig.EnableMultipleDownloads)
                    {
                        // CheckedItemPositions can also hold positions that were checked and then
                        // unchecked, with the value false. A true value has to be found before the
                        // selection counts. For example, entries {0:false, 2:true} pass the check.
                        SparseBooleanArray sparseBooleanArray = scanControlsListView.CheckedItemPositions;
                        for (int i = 0; i < sparseBooleanArray.Size(); i++)
                        {
                            bool isSelected = sparseBooleanArray.ValueAt(i);

                            if (isSelected)
                            {
                                scanControlFound = true;
                                break;
                            }
                        }
                    }
                    else
                    {
                        // In single-download mode the spinner position indexes ScanControls
                        // directly.
                        if (AppManager.Instance.DataProvider.ScanControls[scanControlsSpinner.SelectedItemPosition] != null)
                        {
                            scanControlFound = true;
                        }
                    }

                    if (!scanControlFound)
                    {
                        ShowMessage("Please select a Scan Control.", false);
                        SetStates(true);
                        return;
                    }
                }

                // Both steps need a configured server address; an empty preference stops here
                // before any thread starts.
                if (string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("server_address", "")))
                {
                    ShowMessage("Please configure settings first.", false);
                    SetStates(true);
                    return;
                }

                // The caption is read again inside the thread to choose the step: "Next" downloads
                // the scan-control list, anything else downloads the selected scan controls.
                new Thread(() =>
                {
                    if ("Next".Equals(downloadButton.Text))
                    {
                        DownloadScanControlList();
                    }
                    else
                    {
                        // Only a faulted task is handled here. The continuation re-enables the
                        // controls and shows the innermost exception message. On success,
                        // DownloadScanControlEltemex closes the activity itself.
                        DownloadScanControlEltemex().ContinueWith(t => RunOnUiThread(() =>
                        {
                            SetStates(true);
                            ShowMessage(t.Exception.GetBaseException().Message, true);
                        }), TaskContinuationOptions.OnlyOnFaulted);
                    }
                }).Start();
            };

            // With a connected reader and company tag scanning enabled, the button reads the
            // aircraft RFID tag; otherwise it starts the camera barcode scanner.
            scanButton.Click += (sender, e) =>
            {
                // RDA 2.0
                if (EmCheckApplication.IsConnected() && AppManager.Instance.DataProvider.CompanyConfig.EnableAircraftTagScan)
                {
                    performScan();
                    return;
                }

                performBarcodeScan();
            };

            // Added for RDA 2.0
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // The responder chain is reset to a logger responder plus the synchronous
                // responder, so earlier screens' responders no longer receive this reader's
                // output. ReleaseReader clears the chain again when the screen closes.
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();

                // Add the logger responder
                EmCheckApplication.commander.AddResponder(new LoggerResponder());
                // Add back the synchronous responder
                EmCheckApplication.commander.AddSynchronousResponder();
            }

            // Create the businness model
            mModel = new ReadModel();
            // ReadModel reports tags, barcodes and user-memory reads as messages to
            // GenericModelHandler, which reaches this activity through a weak reference.
            mModel.setHandler(new GenericModelHandler(this));

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                sledEventHandler = new SLEDRfidEventHandler(this);
                try
                {
                    // The application-wide SLED listener is removed and this activity's listener
                    // added, and the reader disconnect event is turned off while the screen is
                    // open. ReleaseReader restores the listener and re-enables the disconnect and
                    // battery events. Any exception here is swallowed.
                    EmCheckApplication.sledScannerEventHandler.SetContext("DOWNLOAD", this);
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler); // Add custom event handler to implement use of separated shared readers
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false); // Disable this event to override this Main Menu Class
                }
                catch
                {

                }
            }

            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && EmCheckApplication.mNurApi != null)
            {
                // The NUR listener and the accessory barcode listener are single slots on the
                // shared API objects. Each is cleared and then set, so this activity replaces
                // whatever listener was there.
                nurApiListener = new NurApiListener(this);
                EmCheckApplication.mNurApi.Listener = null;
                EmCheckApplication.mNurApi.Listener = nurApiListener;

                resultListener = new BarcodeResultListener(this);
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(resultListener);

                // Trigger and barcode state starts clear, so the first trigger press aims the
                // imager instead of cancelling a read.
                mTriggerDown = false;
                mTagsAddedCounter = 0;
                mScanning = false;
                mAiming = false;
            }
        }

        private void initView()
        {
            // Resets the screen to the first step. The label matches single or multiple
            // scan-control selection, and the widgets for the second step are hidden.
            if (AppManager.Instance.DataProvider.CompanyConfig.EnableMultipleDownloads)
            {
                scanControlTextView.Text = "Scan Controls";
            }
            else
            {
                scanControlTextView.Text = "Scan Control";
            }

            operationsSpinner.Visibility = ViewStates.Visible;

            if (operationsAdapter == null)
            {
                if (EmCheckApplication.InternalZebraReaderDetected())
                {
                    // The operations adapter reads OPERATIONS when it is first built; later calls
                    // reuse it rather than building it again.
                    operationsAdapter = new ArrayAdapter(
                    this,
                    Resource.Layout.spinner_item2,
                    AppManager.Instance.DataProvider.OPERATIONS);
                }
                else
                {
                    operationsAdapter = new ArrayAdapter(
                    this,
                    Resource.Layout.spinner_item,
                    AppManager.Instance.DataProvider.OPERATIONS);
                }

                operationsAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            }

            operationsSpinner.Adapter = operationsAdapter;
            // A DefaultDownloadOperation of "T" preselects position 1 of OPERATIONS; any other
            // value preselects position 0.
            if (AppManager.Instance.DataProvider.CompanyConfig.DefaultDownloadOperation.Equals("T"))
            {
                operationsSpinner.SetSelection(1);
            }
            else
            {
                operationsSpinner.SetSelection(0);
            }

            if (scanControlsSpinnerAdapter == null)
            {
                // Empty placeholder adapter. The spinner gets a real adapter filled with
                // ScanControls when the second step begins.
                scanControlsSpinnerAdapter = new ArrayAdapter(
                    this,
                    Android.Resource.Layout.SimpleSpinnerItem);
                scanControlsSpinnerAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            }

            scanControlsSpinner.Adapter = scanControlsSpinnerAdapter;

            if (scanControlsListViewAdapter == null)
            {
                // Internal Zebra devices use the app's own multiple-choice row layout; other
                // devices use the platform layout.
                if (!EmCheckApplication.InternalZebraReaderDetected())
                {
                    scanControlsListViewAdapter = new ArrayAdapter(
                    this,
                    Android.Resource.Layout.SimpleListItemMultipleChoice);
                }
                else
                {
                    scanControlsListViewAdapter = new ArrayAdapter(
                    this,
                    Resource.Layout.simple_multiple_choice2);
                }
            }

            scanControlsListView.ChoiceMode = ChoiceMode.Multiple;
            scanControlsListView.Adapter = scanControlsListViewAdapter;

            scanButton.Visibility = ViewStates.Visible;
            // The spinner and its spacer are Invisible, so they keep their space. The list and its
            // spacer are Gone, so they take none until the second step shows them.
            scanControlTextView.Visibility = ViewStates.Invisible;
            scanControlsSpinner.Visibility = ViewStates.Invisible;
            scanControlsSpinnerSpace.Visibility = ViewStates.Invisible;
            scanControlsListView.Visibility = ViewStates.Gone;
            scanControlsListViewSpace.Visibility = ViewStates.Gone;

            // The user name comes from the current mechanic and cannot be edited here. The same
            // value is sent in every download request.
            usernameEditText.Text = AppManager.Instance.DataProvider.CurrentMechanic;
            usernameEditText.Enabled = false;
            aircraftRegEditText.Enabled = true;
            operationsSpinner.Enabled = true;
            downloadButton.Text = "Next";
            cancelButton.Text = "Cancel";
            scanButton.Enabled = true;
            // Clearing the registration on every reset means pressing Back from the second step
            // makes the user enter the tail number again.
            aircraftRegEditText.Text = string.Empty;

            aircraftRegTextView.Text = AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel;
            aircraftRegEditText.RequestFocus();
        }

        /// <summary>
        /// The hardware back key closes the screen only in the first step. In the second step it is
        /// ignored, and the on-screen Back button must be used; the base method is never called.
        /// </summary>
        public override void OnBackPressed()
        {
            if ("Cancel".Equals(cancelButton.Text))
            {
                closeActivity();
            }
        }

        /// <summary>
        /// Disables the CYNENIA model while the screen is not in front and dismisses any progress
        /// dialog. The work runs under iLock together with OnResume.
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
        /// Re-enables the CYNENIA model. For NordicEXA51, it puts this activity's listener back
        /// into the shared NUR API slot, replacing whatever was set while the screen was paused.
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
                else
                {
                    if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && EmCheckApplication.mNurApi != null)
                    {
                        EmCheckApplication.mNurApi.Listener = nurApiListener;
                    }
                }
            }
        }

        // OnDestroy
        protected override void OnDestroy()
        {
            // Reader hooks are not released here; ReleaseReader runs only from closeActivity.
            base.OnDestroy();
        }

        /// <summary>
        /// Stops any pending accessory barcode read and turns off the aiming light when the screen
        /// is no longer visible. Errors are ignored because the accessory may be unavailable.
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
            catch (Exception)
            {
            }
        }

        private void ReleaseReader()
        {
            // Release the businness model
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
                    // The shared scanner handler loses its context first, so scanner events stop
                    // reaching this activity before the RFID listener is swapped back.
                    EmCheckApplication.sledScannerEventHandler.SetContext("", null);

                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(this.sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler); // Restore previous event handler to implement use of separated shared readers
                    EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);

                    // Disposed only after it has been detached from the reader's event list.
                    this.sledEventHandler.Dispose();
                }
                catch
                {
                }
            }
            else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType) && EmCheckApplication.mNurApi != null)
            {
                // Clears both NUR slots, so no later stream or barcode event reaches this
                // activity.
                EmCheckApplication.mNurApi.Listener = null;
                resultListener = null;
                EmCheckApplication.mAccessoryApi.RegisterBarcodeResultListener(null);
            }
        }

        // other methods
        private bool setControlsFromTeiString(bool isScanButtonPressed, string teiString, List<string> requiredTeis)
        {
            // Pulls the registration out of a scanned string. With '*' or '/' present, each token
            // whose first three characters are listed in requiredTeis is kept. Without them, the
            // text from the first "OIN" to the end is taken. A kept token that starts with "OIN "
            // (any case) then gives the registration. For example, "A*oin ab12/X" fills the field
            // with "AB12". The method returns whether any token matched.
            char[] delimiters = { '*', '/' };
            string[] tokens = teiString.Split(delimiters);

            ArrayList teiTokenList = new ArrayList();

            // With no delimiter, at most one index is collected, so the list holds the substring
            // from "OIN" to the end of the string, trimmed. For example, "ID OIN G123" gives "OIN
            // G123".
            if (tokens.Length.Equals(1))
            {
                ArrayList teiIndexList = new ArrayList();

                int oinIndex = teiString.IndexOf("OIN");
                if (oinIndex > -1 && requiredTeis.Contains("OIN"))
                {
                    teiIndexList.Add(oinIndex);
                }
                teiIndexList.Sort();

                for (int i = 0; i < teiIndexList.Count; i++)
                {
                    int teiIndex = (int)teiIndexList[i];

                    if (i == (teiIndexList.Count - 1))
                    {
                        teiTokenList.Add(teiString.Substring(teiIndex).Trim());
                    }
                    else
                    {
                        teiTokenList.Add(teiString.Substring(teiIndex, (int)teiIndexList[i + 1] - teiIndex).Trim());
                    }
                }
            }
            else
            {
                // Tokens shorter than three characters are skipped, and NUL characters are removed
                // from kept tokens.
                foreach (string token in tokens)
                {
                    if (token.Length >= 3 && requiredTeis.Contains(token.Substring(0, 3)))
                    {
                        teiTokenList.Add(token.Replace("\0", ""));
                    }
                }
            }

            bool regTextUpdated = false;

            // The field is cleared before matching, so a string without a usable "OIN " token
            // leaves it empty, even when the caller had just written the raw code into it.
            aircraftRegEditText.Text = string.Empty;

            if (teiTokenList.Count > 0)
            {
                for (int i = 0; i < teiTokenList.Count; i++)
                {
                    try
                    {
                        // A token shorter than four characters throws on Substring and is skipped
                        // by the catch. When several tokens match, the last one wins.
                        if (((string)teiTokenList[i]).ToUpper().Substring(0, 4).Equals("OIN "))
                        {
                            aircraftRegEditText.Text = ((string)teiTokenList[i]).Substring(4).ToUpper();
                            regTextUpdated = true;
                        }
                    }
                    catch
                    {
                    }
                }
            }

            return regTextUpdated;
        }

        private void DownloadScanControlList()
        {
            // First-step download, run on a background thread. It fetches the scan-control list
            // for the tail number and operation into a temporary file, moves that file into place,
            // parses it, and then switches the screen to the second step.
            RunOnUiThread(() => ShowProgress(true, "Downloading scan controls..."));

            NameValuePair nameValuePair = AppManager.Instance.DataProvider.OPERATIONS[operationsSpinner.SelectedItemPosition];
            string url = EltemexUtilShared.DownloadScanControlListURL;
            string aircraftReg = aircraftRegEditText.Text.ToUpper();
            // The tail number is sent in upper case, together with the current mechanic and the
            // selected operation's Value.
            string parameters = EltemexUtilShared.buildDownloadScanControlListParameters(AppManager.Instance.DataProvider.CurrentMechanic, aircraftReg, nameValuePair.Value);
            // The download lands in a temporary path, so the previous permanent list is deleted
            // only after a new file has arrived.
            string path = EltemexUtilShared.buildTempScanControlFilePath();
            string permanentPath = EltemexUtilShared.buildScanControlFilePath();

            RunOnUiThread(() => ShowProgress(true, "Connecting to server..."));

            string errorMessage = string.Empty;
            // downloadFile reports failure only through errorMessage: a non-empty value means the
            // request failed. A missing file with no error is treated as an empty result.
            EltemexUtil.downloadFile(path, url, parameters, ref errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                RunOnUiThread(() => ShowProgress(true, "Download from server failed!"));
                RunOnUiThread(() => SetStates(true));

                RunOnUiThread(() => EmCheckApplication.parseAndDisplayErrorMessage(this, errorMessage));
                return;
            }
            else if (!File.Exists(path))
            {
                RunOnUiThread(() => ShowProgress(true, "No data downloaded"));
                RunOnUiThread(() => SetStates(true));

                RunOnUiThread(() => ShowMessage("No data downloaded", true));
                return;
            }
            else if (EltemexUtil.deleteFile(permanentPath) < 0)
            {
                RunOnUiThread(() => ShowProgress(true, "Unable to delete previous file"));
                RunOnUiThread(() => SetStates(true));

                RunOnUiThread(() => ShowMessage("Unable to delete previous file", true));
                return;
            }
            else
            {
                RunOnUiThread(() => ShowProgress(true, "Loading...Please Wait"));
                // The temporary file is deleted after the copy, so the next download starts
                // without it.
                File.Copy(path, permanentPath);
                EltemexUtil.deleteFile(path);

                // A false result from parsing means no scan control was found, and the screen
                // stays in the first step.
                if (!GenericXmlHandler.parseScanControlListXml(permanentPath))
                {
                    RunOnUiThread(() => ShowProgress(true, "No scan control found"));
                    RunOnUiThread(() => SetStates(true));

                    RunOnUiThread(() => ShowMessage("No scan control found", true));
                    return;
                }

                RunOnUiThread(() => ShowProgress(false, ""));
                // The second step begins only after parsing succeeds, so its adapters show the
                // ScanControls list as it stands after parsing.
                RunOnUiThread(() => InitViewDownloadScanControlEltemex());
            }
        }

        private void InitViewDownloadScanControlEltemex()
        {
            // Switches to the second step. The scan button is hidden, and either the
            // multiple-choice list or the spinner is shown, according to the company's
            // multiple-download setting.
            scanButton.Visibility = ViewStates.Invisible;

            scanControlTextView.Visibility = ViewStates.Visible;
            scanControlsSpinner.Visibility = ViewStates.Gone;
            scanControlsSpinnerSpace.Visibility = ViewStates.Gone;
            scanControlsListView.Visibility = ViewStates.Gone;
            scanControlsListViewSpace.Visibility = ViewStates.Gone;
            if (AppManager.Instance.DataProvider.CompanyConfig.EnableMultipleDownloads)
            {
                // A fresh adapter is built each time over ScanControls. It replaces the
                // placeholder adapter until initView puts the stored one back.
                ArrayAdapter adapter = new ArrayAdapter(this,
                    Android.Resource.Layout.SimpleListItemMultipleChoice,
                    AppManager.Instance.DataProvider.ScanControls);
                scanControlsListView.ChoiceMode = ChoiceMode.Multiple;
                scanControlsListView.Adapter = adapter;
                scanControlsListView.Visibility = ViewStates.Visible;
                scanControlsListViewSpace.Visibility = ViewStates.Visible;
            }
            else
            {
                ArrayAdapter adapter = new ArrayAdapter(this,
                    Android.Resource.Layout.SimpleSpinnerItem,
                    AppManager.Instance.DataProvider.ScanControls);
                adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
                scanControlsSpinner.Adapter = adapter;
                scanControlsSpinner.Visibility = ViewStates.Visible;
                scanControlsSpinnerSpace.Visibility = ViewStates.Visible;
            }

            // The new captions put every later click handler and SetStates into their second-step
            // branches.
            downloadButton.Enabled = true;
            downloadButton.Text = "Download";
            cancelButton.Enabled = true;
            cancelButton.Text = "Back";
        }

        private async Task DownloadScanControlEltemex()
        {
            // Second-step download, run on a background thread. For each selected scan control it
            // confirms and deletes earlier scan data and user feedback, downloads the scan control
            // and its parts, records a file description, fetches an optional layout image, and
            // then parses the file. Any return before the end leaves the controls already
            // processed in place.
            RunOnUiThread(() => ShowProgress(true, "Starting to download..."));

            // Messages from an earlier run are cleared, so processScanControlMessages only sees
            // messages produced by this run's parsing.
            AppManager.Instance.DataProvider.DownloadedMessages.Clear();

            string aircraftReg = aircraftRegEditText.Text.ToUpper();

            SparseBooleanArray sparseBooleanArray = null;
            // The field is reused across runs and emptied, so a Back-and-retry does not keep
            // earlier selections.
            if (selectedScanControls == null)
            {
                selectedScanControls = new List<ScanControl>();
            }
            else
            {
                selectedScanControls.Clear();
            }

            if (AppManager.Instance.DataProvider.CompanyConfig.EnableMultipleDownloads)
            {
                // Only positions whose value is true are added. For example, {1:true, 3:false,
                // 4:true} selects ScanControls[1] and ScanControls[4].
                sparseBooleanArray = scanControlsListView.CheckedItemPositions;
                for (int i = 0; i < sparseBooleanArray.Size(); i++)
                {
                    int filePosition = sparseBooleanArray.KeyAt(i);
                    bool isSelected = sparseBooleanArray.ValueAt(i);

                    if (isSelected)
                    {
                        selectedScanControls.Add(AppManager.Instance.DataProvider.ScanControls[filePosition]);
                    }
                }
            }
            else
            {
                selectedScanControls.Add(AppManager.Instance.DataProvider.ScanControls[scanControlsSpinner.SelectedItemPosition]);
            }

            // Walks the selection from last to first, and i is passed on as a 1-based position.
            // With three selections, i takes the values 3, 2 and 1, and the loop processes entries
            // 2, 1 and 0.
            for (int i = selectedScanControls.Count; i > 0; i--)
            {
                int scanControlIndex = i - 1;
                string scanControlId = selectedScanControls[scanControlIndex].ScanControlId;
                string scanControlDesc = selectedScanControls[scanControlIndex].Description;

                string filenamePath = EltemexUtilShared.buildScanFileNamePath(aircraftReg, scanControlId);

                // Check if the loadSheet is already downloaded and scanned
                if (File.Exists(filenamePath))
                {
                    RunOnUiThread(() => ShowProgress(false, ""));

                    if (EmCheckApplication.ShowMsgBox(this, "If you continue you will delete existing scanned data for this aircraft/scan control", null, MsgBoxButtons.YesNo, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button2, null) == ViewResult.No)
                    {
                        RunOnUiThread(() => SetStates(true));
                        return;
                    }

                    // Delete existing files
                    File.Delete(filenamePath);
                    // The scan file and its two companion files are deleted together, so no
                    // leftover file refers to data from the earlier download.
                    File.Delete(EltemexUtilShared.buildStagsPldsFileNamePath(aircraftReg, scanControlId));
                    File.Delete(EltemexUtilShared.buildTagMovesFileNamePath(aircraftReg, scanControlId));
                }

                // User Feedback ==========
                string userFeedbackKey = EltemexUtilShared.buildUserFeedbackKey(aircraftReg, scanControlId);
                // User feedback is kept in memory under a key built from the aircraft and scan
                // control. Cancel ends the run in the same way as the scan-data prompt.
                if (AppManager.Instance.DataProvider.UserFeedbacks.ContainsKey(userFeedbackKey))
                {
                    RunOnUiThread(() => ShowProgress(false, ""));

                    if (EmCheckApplication.ShowMsgBox(this, "If you continue you will delete existing user feedback data for this aircraft/scan control", null, MsgBoxButtons.OKCancel, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button2, null) == ViewResult.Cancel)
                    {
                        RunOnUiThread(() => SetStates(true));
                        return;
                    }

                    AppManager.Instance.DataProvider.UserFeedbacks.Remove(userFeedbackKey);
                    // If other feedback entries remain, the feedback file is rewritten and the
                    // aircraft's last handheld action is set to "NonRfidCheck". If none remain,
                    // the file is deleted. A write error is only shown in the progress dialog and
                    // does not stop the run.
                    if (AppManager.Instance.DataProvider.UserFeedbacks.Count > 0)
                    {
                        // Update user feedback file
                        string errMsg = string.Empty;
                        FileDescXmlHandler.writeUserFeedbackXml(AppManager.Instance.UserFeedbackFile, ref errMsg);
                        if (!string.IsNullOrEmpty(errMsg))
                        {
                            RunOnUiThread(() => ShowProgress(true, errMsg));
                        }

                        // Update last hh state
                        AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = "NonRfidCheck";
                    }
                    else
                    {
                        EltemexUtil.deleteFile(AppManager.Instance.UserFeedbackFile);
                    }
                }
                // ============

                RunOnUiThread(() => ShowProgress(true, "Starting to download..."));

                // Download TAG and DOC
                NameValuePair nameValuePair = AppManager.Instance.DataProvider.OPERATIONS[operationsSpinner.SelectedItemPosition];
                string url = EltemexUtilShared.DownloadScanControlEltemexURL;
                // Each request carries the mechanic, the scan control id, the upper-case tail
                // number and the selected operation's Value.
                string parameters = EltemexUtilShared.buildDownloadScanControlParameters(AppManager.Instance.DataProvider.CurrentMechanic, scanControlId, aircraftReg, nameValuePair.Value);
                string path = EltemexUtilShared.buildRfidTempFilePath();
                string permanentPath = EltemexUtilShared.buildRfidFileNamePath(aircraftReg, scanControlId);

                string errorMessage = string.Empty;

                RunOnUiThread(() => ShowProgress(true, "Connecting to server..."));
                EltemexUtil.downloadFile(path, url, parameters, ref errorMessage);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    RunOnUiThread(() => ShowProgress(true, "Download failed!"));
                    RunOnUiThread(() => SetStates(true));

                    RunOnUiThread(() => EmCheckApplication.parseAndDisplayErrorMessage(this, errorMessage));
                    return;
                }

                // The parts list is downloaded right after the main request, before the main
                // temporary file is checked. A parts failure ends the run.
                errorMessage = DownloadParts(aircraftReg, scanControlId);
                if (!string.IsNullOrEmpty(errorMessage))
                {
                    RunOnUiThread(() => ShowProgress(true, "Connecting to server failed!"));
                    RunOnUiThread(() => SetStates(true));

                    RunOnUiThread(() => EmCheckApplication.parseAndDisplayErrorMessage(this, errorMessage));
                    return;
                }

                // The main temporary file is checked only after the parts list has been saved.
                if (!File.Exists(path))
                {
                    RunOnUiThread(() => ShowProgress(true, string.Format("Scan Control {0} not downloaded", scanControlDesc)));
                    RunOnUiThread(() => SetStates(true));

                    RunOnUiThread(() => ShowMessage(string.Format("Scan Control {0} not downloaded", scanControlDesc), true));
                    return;
                }
                else if (EltemexUtil.deleteFile(permanentPath) < 0)
                {
                    RunOnUiThread(() => ShowProgress(true, "Unable to delete previous file"));
                    RunOnUiThread(() => SetStates(true));

                    RunOnUiThread(() => ShowMessage("Unable to delete previous file", true));
                    return;
                }
                else
                {
                    RunOnUiThread(() => ShowProgress(true, "Loading...Please Wait"));
                    File.Copy(path, permanentPath);
                    EltemexUtil.deleteFile(path);

                    // Parse result and write to fileDesc
                    XmlDocument xmlDocument = new XmlDocument();
                    xmlDocument.Load(permanentPath);
                    // The root element must be scanControlEltemex with serverDateTime,
                    // checkDateTime and traceId attributes; if any is missing, an exception
                    // reaches the faulted continuation in OnCreate.
                    string serverDateTime = xmlDocument["scanControlEltemex"].Attributes["serverDateTime"].Value;
                    string checkDateTime = xmlDocument["scanControlEltemex"].Attributes["checkDateTime"].Value;
                    string traceId = xmlDocument["scanControlEltemex"].Attributes["traceId"].Value;
                    string bodyTitle = EltemexUtilShared.buildScanControlDisplayValue(aircraftReg, scanControlDesc, traceId);

                    string scanCertReq = (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired ? "REQUIRED" : "Not Required");

                    int totalEquipment = 0;
                    // A missing or non-numeric totalEquipment attribute throws, the catch ignores
                    // it, and the value stays 0.
                    try
                    {
                        if (!string.IsNullOrEmpty(xmlDocument["scanControlEltemex"].Attributes["totalEquipment"].Value))
                        {
                            totalEquipment = int.Parse(xmlDocument["scanControlEltemex"].Attributes["totalEquipment"].Value);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    string errorMsg = string.Empty;
                    // Records this download in the file description store. It passes the operation
                    // Value, the display title, both timestamps, the permanent path, the 1-based
                    // position i, the description, the certification text and the equipment count,
                    // followed by two zero counts.
                    EltemexUtil.addOrUpdateFileDesc(
                        aircraftReg,
                        scanControlId,
                        nameValuePair.Value,
                        bodyTitle,
                        serverDateTime,
                        checkDateTime,
                        permanentPath,
                        i,
                        scanControlDesc,
                        scanCertReq,
                        totalEquipment,
                        0,
                        0,
                        ref errorMsg);
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        RunOnUiThread(() => ShowProgress(true, errorMsg));
                        RunOnUiThread(() => SetStates(true));

                        RunOnUiThread(() => ShowMessage(errorMsg, true));
                        return;
                    }

                    // Download LOPA
                    bool isGuiImageRequired = false;
                    string aircraftConfigId = string.Empty;
                    string guiImageFormat = string.Empty;
                    int guiImageWidth = 0;
                    // Reads from the downloaded XML whether a layout image is needed, together
                    // with its configuration id, format and width.
                    GenericXmlHandler.parseScanControlGui(permanentPath, ref isGuiImageRequired, ref aircraftConfigId, ref guiImageFormat, ref guiImageWidth);

                    // Get loadsheet image
                    string lopaFilePath = EltemexUtilShared.buildGuiImageFileName(aircraftReg, scanControlId, guiImageFormat);
                    if (isGuiImageRequired)
                    {
                        EltemexUtil.deleteFile(lopaFilePath);
                        int width = 0;
                        // The image request width is the screen width less 22 pixels when the XML
                        // gives a positive width, and 0 otherwise. For example, a 1080-pixel
                        // screen requests 1058.
                        if (guiImageWidth > 0)
                        {
                            width = screenBoundWidth - 22;
                        }
                        url = EltemexUtilShared.buildGuiImageURL(width, scanControlId, aircraftReg, aircraftConfigId, guiImageFormat);
                        // The old image is removed first, so a failed fetch does not leave an
                        // image from an earlier download behind.
                        EltemexUtil.getImageFile(lopaFilePath, guiImageFormat, url, guiImageWidth, ref errorMessage);
                        if (!string.IsNullOrEmpty(errorMessage))
                        {
                            RunOnUiThread(() => ShowProgress(true, errorMessage));
                            RunOnUiThread(() => SetStates(true));

                            RunOnUiThread(() => ShowMessage("Error downloading LOPA image!", true));
                            return;
                        }
                    }

                    RunOnUiThread(() => ShowProgress(true, string.Format("{0} downloaded", scanControlDesc)));
                    // Parsing is awaited for each scan control before the next one starts, so
                    // downloads never overlap.
                    await EltemexXmlHandler.parseXml(permanentPath, screenBoundWidth, true, this);

                    // A false result ends the run here without the success message and without
                    // closing the activity.
                    if (!await EmCheckApplication.processScanControlMessages(this, "POST-DOWNL", false))
                    {
                        return;
                    }
                }
            }

            // Reached only after every selected scan control has finished. The loaded id is reset
            // to -1 and the last handheld action is set to "Induction".
            AppManager.Instance.Settings.LoadedIdKey = -1;

            AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = "Induction";

            // The success box is shown before closeActivity is posted to the UI thread.
            EmCheckApplication.ShowMsgBox(this, "All data downloaded successfully!", null, MsgBoxButtons.OK, MsgBoxIcon.None, MsgBoxDefaultButton.Button1, null);
            RunOnUiThread(() => closeActivity());
        }

        private void closeActivity()
        {
            // Detaches the reader hooks before finishing, so the next screen gets the shared
            // listeners and responders back. The result is always Ok.
            ReleaseReader();

            SetResult(Result.Ok);
            Finish();
        }

        private string DownloadParts(string aircraftReg, string scanControlId)
        {
            // Downloads the parts list for one aircraft/scan control, following the same
            // temporary-file, delete and copy steps as the other downloads. It returns an empty
            // string on success, otherwise a message for the user.
            RunOnUiThread(() => ShowProgress(true, "Fetching parts list..."));

            string url = EltemexUtilShared.DownloadPartsURL;
            string parameters = EltemexUtilShared.buildDownloadPartsParameters(AppManager.Instance.DataProvider.CurrentMechanic, aircraftReg, scanControlId);
            string path = EltemexUtilShared.buildTempPartsFilePath();
            string permanentPath = EltemexUtilShared.buildPartsFileNamePath(aircraftReg, scanControlId);

            string errorMessage = string.Empty;
            EltemexUtil.downloadFile(path, url, parameters, ref errorMessage);
            if (!string.IsNullOrEmpty(errorMessage))
            {
                // The server's error text is kept under a fixed first line, so the user sees both.
                errorMessage = "Error: Unable to download list of Parts" + "\n" + errorMessage;
                return errorMessage;
            }
            else if (!File.Exists(path))
            {
                errorMessage = "No data downloaded";
                return errorMessage;
            }
            else if (EltemexUtil.deleteFile(permanentPath) < 0)
            {
                // The previous parts file must be deleted before the copy, because File.Copy does
                // not overwrite.
                errorMessage = "Unable to delete old parts file";
                return errorMessage;
            }
            else
            {
                File.Copy(path, permanentPath);
                EltemexUtil.deleteFile(path);
                return errorMessage;
            }
        }

        private void SetStates(bool bEnable)
        {
            // Dismisses the progress dialog, then enables or disables the controls of the current
            // step, found from the Cancel caption. In the first step these are the registration,
            // operation, scan and both buttons; in the second, the scan-control list or spinner
            // and both buttons.
            if (progressDialog != null && progressDialog.IsShowing)
            {
                progressDialog.Dismiss();
            }

            if ("Cancel".Equals(cancelButton.Text))
            {
                aircraftRegEditText.Enabled = bEnable;
                operationsSpinner.Enabled = bEnable;
                scanButton.Enabled = bEnable;
                cancelButton.Enabled = bEnable;
                downloadButton.Enabled = bEnable;
            }
            else
            {
                if (AppManager.Instance.DataProvider.CompanyConfig.EnableMultipleDownloads)
                {
                    scanControlsListView.Enabled = bEnable;
                }
                else
                {
                    scanControlsSpinner.Enabled = bEnable;
                }

                cancelButton.Enabled = bEnable;
                downloadButton.Enabled = bEnable;
            }

            // Only in the first step does focus go back to the registration field, which
            // performBarcodeScan needs before it will start.
            if ("Next".Equals(downloadButton.Text))
            {
                aircraftRegEditText.RequestFocus();
            }
        }

        private void ShowProgress(bool show, string message)
        {
            // show=true creates the dialog on the first call and after that only updates its
            // message, showing it again if needed. show=false dismisses it but keeps the instance
            // for reuse.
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

        private void ShowMessage(string message, bool showLong)
        {
            // An empty or null message shows nothing; any other message appears in the
            // application's alert dialog.
            if (!string.IsNullOrEmpty(message))
            {
                EmCheckApplication.DisplayAlertMsg(this, message);
            }
        }

        // RDA 2.0 Scan related methods
        private void performBarcodeScan()
        {
            // The camera scan starts only when the registration field has focus. A tap made while
            // focus is elsewhere does nothing.
            if (!aircraftRegEditText.IsFocused)
            {
                return;
            }

            // Hide keyboard
            InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
            imm.HideSoftInputFromWindow(aircraftRegEditText.WindowToken, 0);

            // Before Android 6.0, permissions are granted at install time, so the scanner starts
            // straight away.
            if (Build.VERSION.SdkInt < BuildVersionCodes.M)
            {
                // Pre Marshmallow
                startBarcodeScanner();
                return;
            }

            if (ContextCompat.CheckSelfPermission(this, Android.Manifest.Permission.Camera) == Permission.Granted)
            {
                startBarcodeScanner();
                return;
            }

            string[] permissions = new string[] { Android.Manifest.Permission.Camera };
            // If the user has denied the camera permission before, an explanation dialog comes
            // first, and the request is sent only when OK is pressed.
            if (ActivityCompat.ShouldShowRequestPermissionRationale(this, Android.Manifest.Permission.Camera))
            {
                Android.App.AlertDialog.Builder builder = new Android.App.AlertDialog.Builder(this);
                builder.SetMessage("Camera permission is needed in order to start the scanner.");
                builder.SetTitle("Camera permission");
                builder.SetPositiveButton("OK", (senderAlert, args) =>
                {
                    ActivityCompat.RequestPermissions(this, permissions, 123);
                });
                builder.Show();
                return;
            }

            // Request code 123 must match the check in OnRequestPermissionsResult, or the result
            // is ignored.
            ActivityCompat.RequestPermissions(this, permissions, 123);
        }

        /// <summary>
        /// Handles only request 123. The first result decides: granted starts the scanner on the UI
        /// thread, and anything else shows a denial message.
        /// </summary>
        public void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            if (requestCode == 123)
            {
                if (grantResults.Length > 0 && grantResults[0] == Permission.Granted)
                {
                    RunOnUiThread(() => startBarcodeScanner());
                }
                else
                {
                    ShowMessage("Camera permission denied", false);
                }
            }
        }

        private async void startBarcodeScanner()
        {
            // A new scanner is created for each scan and disposed once its result arrives, so no
            // scanner instance outlives one scan.
            barcodeScanner = new Scanner(this);

            EmCheckApplication.customDecoderInit(this);
            ScannerResult result = await barcodeScanner.Scan();

            barcodeScanner.Dispose();
            barcodeScanner = null;

            // A null result or empty code means the scan was cancelled, and the screen is left as
            // it was.
            if (result == null || string.IsNullOrEmpty(result.code))
            {
                // result code is null if user cancels the scan
                return;
            }

            RunOnUiThread(() =>
            {
                // The raw code is written first. If it contains "OIN ", setControlsFromTeiString
                // replaces it with the extracted registration, or with an empty field when no
                // token matches.
                aircraftRegEditText.Text = result.code;
                if (result.code.IndexOf("OIN ") > -1)
                {
                    List<string> requiredTeis = new List<string>();
                    requiredTeis.Add("OIN");
                    setControlsFromTeiString(false, result.code, requiredTeis);
                }

                aircraftRegEditText.ClearFocus();
                // Moving focus to the operations spinner and opening it lets the user choose the
                // operation straight after a scan.
                operationsSpinner.RequestFocus();
                operationsSpinner.PerformClick();
            });
        }

        private void performScan()
        {
            // Prepares the tag search for the selected reader type and starts it. SLED on its
            // first call reads its power bounds, clears earlier results and sets antenna 1 to
            // session S0; a failure there ends the scan before any progress is shown.
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                try
                {
                    if (!initialised)
                    {
                        minPower = EmCheckApplication.SLEDMinPowerLevel;
                        maxPower = EmCheckApplication.SLEDMaxPowerLevel;

                        this.scannedEpcsAndTagids.Clear();

                        Antennas.SingulationControl s1_singulationControl = EmCheckApplication.mConnectedReader.Config.Antennas.GetSingulationControl(1);
                        s1_singulationControl.Session = SESSION.SessionS0;
                        EmCheckApplication.mConnectedReader.Config.Antennas.SetSingulationControl(1, s1_singulationControl);
                        s1_singulationControl.Dispose();

                        initialised = true;
                    }
                }
                catch (Exception)
                {
                    return;
                }
            }
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // CYNENIA uses fixed power bounds of 10 to 29.
                minPower = 10;
                maxPower = 29;

                this.scannedEpcsAndTagids.Clear();
            }

            ShowProgress(true, "Searching for tags...");

            // The company's tag filter value is parsed as an integer and turned into the
            // 6-character string that the tag handlers compare against.
            int aircraftTagFilterValue = int.Parse(AppManager.Instance.DataProvider.CompanyConfig.AircraftTagScanFilterValue);
            this.regTypeFilter = RfidUtils.intToBinaryString(aircraftTagFilterValue, 6);

            // Every search begins at full power. Only a restart after a multiple-tag error begins
            // at minPower.
            this.mCurrentPowerLevel = maxPower;

            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // SLED and NordicEXA51 search on a new thread because scanForRfidTags sleeps
                // between steps. CYNENIA calls it on the calling thread, and its results arrive
                // later through GenericModelHandler.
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
                // NordicEXA51 clears earlier results and sets maximum power before searching.
                // Without a connection it only closes the progress dialog.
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

        private async void scanForRfidTags()
        {
            if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                int result = 0;
                // Each SLED pass clears the results, sets the power, runs an inventory for about
                // 500 ms and stops it. Exactly one tag ends the search with a success. Zero tags
                // raise the power by 10 while that stays within maxPower; otherwise the search
                // ends with no tag.
                while (this.mCurrentPowerLevel <= this.maxPower)
                {
                    scannedEpcsAndTagids.Clear();

                    // If the power cannot be set, the search ends silently and the progress dialog
                    // stays open.
                    if (!EmCheckApplication.SetSLEDPower(mCurrentPowerLevel))
                    {
                        return;
                    }

                    // scan tags in range
                    try
                    {
                        // rfidStopRequested gates SLEDRfidEventHandler: false lets tag reads
                        // through during the pass, and true discards reads that arrive after Stop.
                        EmCheckApplication.rfidStopRequested = false;
                        EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                    }
                    catch
                    {
                        ShowProgress(false, "");
                        return;
                    }

                    Thread.Sleep(500);

                    try
                    {
                        EmCheckApplication.rfidStopRequested = true;
                        EmCheckApplication.mConnectedReader.Actions.Inventory.Stop();
                    }
                    catch
                    {
                    }

                    // A short wait after Stop before the results are counted.
                    Thread.Sleep(200);

                    if (scannedEpcsAndTagids.Count == 1)
                    {
                        result = 1;
                        break;
                    }
                    else if (scannedEpcsAndTagids.Count < 1)
                    {
                        // Example with bounds 10 and 29 after a restart: passes run at 10 and then
                        // 20; 30 would pass 29, so the search ends with result 2. A search started
                        // at maxPower makes only one pass.
                        if (this.mCurrentPowerLevel + 10 <= this.maxPower)
                        {
                            this.mCurrentPowerLevel = this.mCurrentPowerLevel + 10;
                            continue;
                        }

                        result = 2;
                        break;
                    }
                    else
                    {
                        // More than one tag ends this thread. OK on the dialog starts a new search
                        // thread from minPower, and Cancel closes the progress dialog.
                        RunOnUiThread(() =>
                        {
                        AlertDialog alertDialogMessage = new AlertDialog.Builder(this).Create();
                        StringBuilder message = new StringBuilder(string.Format("Error: {0} tags in range", this.scannedEpcsAndTagids.Count));
                        message.Append("\r\n\r\n");
                        message.Append("Press OK to restart scan or Cancel to stop");
                        alertDialogMessage.SetMessage(message.ToString());
                        alertDialogMessage.SetButton("OK", (s, ev) =>
                        {
                            ShowProgress(true, "Searching for tags...");
                            this.scannedEpcsAndTagids.Clear();
                            this.mCurrentPowerLevel = minPower;

                            new Thread(() =>
                            {
                                scanForRfidTags();
                            }).Start();
                        });
                        alertDialogMessage.SetButton2("Cancel", (s, ev) =>
                        {
                            ShowProgress(false, "");
                            result = 2;
                        });
                        alertDialogMessage.Show();
                        });
                        return;
                    }
                }

                // Result 1 reads the found tag's user memory; result 2 shows "No tag found." for
                // one second.
                if (result == 1)
                {
                    RunOnUiThread(() => ShowProgress(true, "Processing the results..."));
                    RunOnUiThread(() => processEpcResult());
                }
                else if (result == 2)
                {
                    RunOnUiThread(() => ShowProgress(true, "No tag found."));
                    Thread.Sleep(1000);
                    RunOnUiThread(() => ShowProgress(false, ""));
                }
            }
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                // CYNENIA runs a single scan at the current power. Its end-of-round message in
                // GenericModelHandler decides whether to process the tag, raise the power or
                // report several tags.
                mModel.MInventoryCommand.OutputPower = mCurrentPowerLevel;
                mModel.scan();
            }

            // RDA 2.0
            if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                int result = 0;

                if (!EmCheckApplication.IsConnected())
                {
                    ShowProgress(false, "");
                    return;
                }

                // NordicEXA51 streams for about 300 ms and then stops, filling
                // scannedEpcsAndTagids through NurApiListener. The count is then checked the same
                // way as for SLED, but with a single pass and no power steps.
                StartInventoryStream();
                Thread.Sleep(300);
                StopInventoryStream();
                Thread.Sleep(300);
                if (scannedEpcsAndTagids.Count == 1)
                {
                    result = 1;
                }
                else if (scannedEpcsAndTagids.Count < 1)
                {
                    result = 2;
                }
                else
                {
                    ShowProgress(false, "");
                    // The message box runs on the UI thread and is awaited. OK clears the results
                    // and resets the power to minPower without starting a new pass, while Cancel
                    // reports no tag.
                    ViewResult viewResult = await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this, string.Format("Error: {0} tags in range", this.scannedEpcsAndTagids.Count), null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1, null);
                    if (viewResult == ViewResult.OK)
                    {
                        RunOnUiThread(() => ShowProgress(false, ""));

                        scannedEpcsAndTagids.Clear();
                        mCurrentPowerLevel = this.minPower;
                    }
                    else
                    {
                        RunOnUiThread(() => ShowProgress(false, ""));

                        result = 2;
                    }
                }

                if(result == 1)
                {
                    RunOnUiThread(() => ShowProgress(true, "Processing the results..."));
                    RunOnUiThread(() => processEpcResult());
                }
                else if (result == 2)
                {
                    RunOnUiThread(() => ShowProgress(true, "No tag found."));
                    Thread.Sleep(1000);
                    RunOnUiThread(() => ShowProgress(false, ""));
                }
            }
        }

        private void storeValidRfids(string epcID)
        {
            // A null EPC is ignored. EPCs are trimmed and upper-cased before storing, so the same
            // tag in a different case is counted once.
            if (epcID == null)
            {
                return;
            }

            epcID = epcID.Trim().ToUpper();
            if (this.scannedEpcsAndTagids.ContainsKey(epcID))
            {
                return; // do not add dupliate epc if tag was already scanned
            }

            this.scannedEpcsAndTagids.Add(epcID, epcID);
        }

        private void performRescan(bool mustPrompt)
        {
            // With several tags in range (mustPrompt), asks the user whether to restart from
            // minPower. Otherwise, while power is below maxPower, it adds one step and scans
            // again; at maxPower it gives up and closes the progress dialog.
            if (mustPrompt)
            {
                AlertDialog alertDialogMessage = new AlertDialog.Builder(this).Create();
                StringBuilder message = new StringBuilder(string.Format("Error: {0} tags in range", this.scannedEpcsAndTagids.Count));
                message.Append("\r\n\r\n");
                message.Append("Press OK to restart scan or Cancel to stop");
                alertDialogMessage.SetMessage(message.ToString());
                alertDialogMessage.SetButton("OK", (s, ev) =>
                {
                    ShowProgress(true, "Searching for tags...");
                    this.scannedEpcsAndTagids.Clear();
                    this.mCurrentPowerLevel = this.minPower;

                    this.scanForRfidTags();
                });
                alertDialogMessage.SetButton2("Cancel", (s, ev) => { ShowProgress(false, ""); });
                alertDialogMessage.Show();
                return;
            }

            // Example with bounds 10 and 29 after a restart: an empty round at 10 rescans at 11,
            // and so on up to 29. From a search started at 29, the first empty round ends it at
            // once.
            if (this.mCurrentPowerLevel < this.maxPower)
            {
                this.scannedEpcsAndTagids.Clear();
                this.mCurrentPowerLevel++;

                this.scanForRfidTags();
                return;
            }

            ShowProgress(false, "");
        }

        private void processEpcResult()
        {
            // Takes the first stored EPC, which is the only one when a search succeeds. An empty
            // store clears the registration and puts focus back on it.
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
            // The user-memory read runs off the UI thread, and its result comes back through
            // GenericModelHandler as a read-result message.
            new Thread(() =>
            {
                readUserMemoryData(epcFound);
            }).Start();
        }

        private void readUserMemoryData(string epc)
        {
            // SLED reads at its maximum power, and CYNENIA reads at maxPower with the EPC as the
            // select data; then the model's read is started for the EPC whatever the reader type.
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

        private void processUserMemoryResult(string tagString)
        {
            string epc = string.Empty;
            string teiString = string.Empty;
            // Splits the tag string into its EPC and TEI parts. The registration is then taken
            // from the EPC alone.
            EltemexUtilShared.parseTagString(tagString, ref epc, ref teiString);

            string cageCode = string.Empty;
            string partNo = string.Empty;
            string aircraftReg = string.Empty;
            RfidUtils.extractTagData(epc, false, out cageCode, out partNo, out aircraftReg);

            // Fills the registration, closes the progress dialog and opens the operations spinner
            // for the next choice.
            aircraftRegEditText.Text = aircraftReg;

            ShowProgress(false, "");
            operationsSpinner.RequestFocus();
            operationsSpinner.PerformClick();
        }

        /// <summary>
        /// Entry point for a barcode from the SLED scanner. A non-empty code containing "OIN " sets
        /// the registration through setControlsFromTeiString, and any non-empty code moves focus on
        /// to the operations spinner.
        /// </summary>
        public void SetSLEDBarcode(string scanString)
        {
            if (!string.IsNullOrEmpty(scanString))
            {
                if (scanString.IndexOf("OIN ") > -1)
                {
                    List<string> requiredTeis = new List<string>();
                    requiredTeis.Add("OIN");
                    setControlsFromTeiString(false, scanString, requiredTeis);
                }

                this.aircraftRegEditText.ClearFocus();
                this.operationsSpinner.RequestFocus();
                this.operationsSpinner.PerformClick();
            }
        }

        // RDA 2.0
        // Nordic EXA51
        private void HandleIOEvent(NurEventIOChange evnt)
        {
            // Handles only trigger events. Pressing the trigger cancels a pending read, or
            // switches on aiming when no read is pending. Releasing it clears a pending flag, or
            // switches off aiming, marks the trigger as having started a read, and starts a 3000
            // ms barcode read.
            try
            {
                if (evnt.Source == NurAccessoryExtension.TriggerSource) // Trigger
                {
                    if (evnt.Direction == 1)
                    {
                        if (mScanning)
                        {
                            EmCheckApplication.mAccessoryApi.CancelBarcodeAsync();
                        }
                        else
                        {
                            // Start pointer when pressed, hide when released
                            mAiming = true;
                            EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);
                            mUiStatusText = "Aiming...";
                        }
                    }
                    else if (evnt.Direction == 0)
                    {
                        // A release that follows a cancelling press only clears the flag, so that
                        // press-and-release pair never starts a new read.
                        if (mScanning)
                        {
                            mScanning = false;
                            return;
                        }

                        //turn off when released
                        mAiming = false;
                        EmCheckApplication.mAccessoryApi.ImagerAIM(mAiming);

                        mTriggerDown = true;
                        EmCheckApplication.mAccessoryApi.ReadBarcodeAsync(3000);

                        mUiStatusText = "Scanning barcode...";

                        mScanning = true;
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        private void StartInventoryStream()
        {
            try
            {
                // The tag buffer is cleared and the counter reset together, so stream events index
                // storage from 0 for this search.
                EmCheckApplication.mNurApi.ClearIdBuffer();
                EmCheckApplication.mNurApi.StartInventoryStream();
                mTagsAddedCounter = 0;
            }
            catch (Exception)
            {
            }
        }

        private void StopInventoryStream()
        {
            try
            {
                // Stops only a running stream; errors are ignored.
                if (EmCheckApplication.mNurApi.IsInventoryStreamRunning)
                {
                    EmCheckApplication.mNurApi.StopInventoryStream();
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same handling as SetSLEDBarcode, posted to the UI thread because accessory results can
        /// arrive on another thread.
        /// </summary>
        public void SetNordicBarcode(string scanString)
        {
            RunOnUiThread(() =>
            {
                if (!string.IsNullOrEmpty(scanString))
                {
                    if (scanString.IndexOf("OIN ") > -1)
                    {
                        List<string> requiredTeis = new List<string>();
                        requiredTeis.Add("OIN");
                        setControlsFromTeiString(false, scanString, requiredTeis);
                    }

                    this.aircraftRegEditText.ClearFocus();
                    this.operationsSpinner.RequestFocus();
                    this.operationsSpinner.PerformClick();
                }
            });
        }

        /// <summary>
        /// Gives feedback with a beep and vibration and hands the trimmed code to SetNordicBarcode.
        /// Whether or not that throws, mScanning and mAiming end up false, so the next trigger
        /// press starts fresh.
        /// </summary>
        public void BarcodeResult(int status, string result)
        {
            try
            {
                EmCheckApplication.mAccessoryApi.BeepAsync(100);
                SetNordicBarcode(result.Trim());

                mScanning = true;
                EmCheckApplication.mAccessoryApi.Vibrate(200);
            }
            catch (Exception)
            {
            }

            mScanning = false;
            mAiming = false;
        }

        /// <summary>
        /// Receives ReadModel messages on the handler's thread. It holds the activity through a
        /// weak reference, so a message that arrives after the activity has been collected is
        /// dropped.
        /// </summary>
        private class GenericModelHandler : Handler
        {
            private WeakReference weakRef;
            public GenericModelHandler(DownloadActivity downloadActivity)
            {
                this.weakRef = new WeakReference(downloadActivity);
            }

            public sealed override void HandleMessage(Message msg)
            {
                DownloadActivity downloadActivity = (DownloadActivity)weakRef.Target;
                if (downloadActivity != null)
                {
                    this.HandleMessage(msg, downloadActivity);
                }
            }

            /// <summary>
            /// A read notification is a barcode when it starts with "BC:", an end-of-round marker
            /// when it equals "EOR_NOTIFICATION", and otherwise an EPC to filter. A read result
            /// carries the user-memory data. Any exception is swallowed.
            /// </summary>
            public void HandleMessage(Message msg, DownloadActivity downloadActivity)
            {
                string epc = null;

                try
                {
                    switch (msg.What)
                    {
                        case ModelMessage.MESSAGE_READ_NOTIFICATION: // barcode or tag found
                            epc = (string)msg.Obj;

                            if (!string.IsNullOrEmpty(epc) && epc.StartsWith("BC:"))
                            {
                                // The three-character prefix is removed, and the rest is handled
                                // the same way as a camera barcode.
                                string scanString = epc.Substring(3);
                                if (scanString.IndexOf("OIN ") > -1)
                                {
                                    List<string> requiredTeis = new List<string>();
                                    requiredTeis.Add("OIN");
                                    downloadActivity.setControlsFromTeiString(false, scanString, requiredTeis);
                                }

                                downloadActivity.aircraftRegEditText.ClearFocus();
                                downloadActivity.operationsSpinner.RequestFocus();
                                downloadActivity.operationsSpinner.PerformClick();
                            }
                            else
                            {
                                // At end of round: one tag is processed, no tags raise the power
                                // through performRescan(false), and several tags prompt through
                                // performRescan(true). Other EPCs are stored only when their
                                // decoded characters 8 to 13 match RegTypeFilter.
                                if ("EOR_NOTIFICATION".Equals(epc))
                                {
                                    if (downloadActivity.scannedEpcsAndTagids.Count == 1)
                                    {
                                        downloadActivity.ShowProgress(true, "Processing the results...");
                                        downloadActivity.processEpcResult();
                                    }
                                    else if (downloadActivity.scannedEpcsAndTagids.Count < 1)
                                    {
                                        downloadActivity.ShowProgress(false, "");
                                        downloadActivity.performRescan(false);
                                    }
                                    else
                                    {
                                        downloadActivity.ShowProgress(false, "");
                                        downloadActivity.performRescan(true);
                                    }
                                }
                                else if (RfidUtils.decode6BitHex(epc, "14").Substring(8, 6).Equals(downloadActivity.RegTypeFilter))
                                {
                                    downloadActivity.storeValidRfids(epc);
                                }
                            }

                            break;
                        case ModelMessage.MESSAGE_READ_RESULT: // bank data read
                            string bankData = (string)msg.Obj;
                            // Empty bank data only closes the progress dialog, leaving the
                            // registration unchanged.
                            if (string.IsNullOrEmpty(bankData))
                            {
                                downloadActivity.ShowProgress(false, "");
                            }
                            else
                            {
                                downloadActivity.processUserMemoryResult(bankData);
                            }

                            break;
                        case ModelMessage.MESSAGE_LOCATE_RESULT: // locate
                            break;
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Event listener attached to the SLED reader while this screen is open. It keeps, through
        /// a weak reference, only tags whose decoded EPC matches the activity's filter.
        /// </summary>
        public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
        {
            private WeakReference weakRef;
            public SLEDRfidEventHandler(DownloadActivity scanActivity) { this.weakRef = new WeakReference(scanActivity); }

            public async void EventReadNotify(RfidReadEvents e)
            {
                DownloadActivity downloadActivity = (DownloadActivity)this.weakRef.Target;

                try
                {
                    if (EmCheckApplication.mConnectedReader != null)
                    {
                        // Takes up to 100 buffered tags. The batch is discarded once
                        // rfidStopRequested has been set after Stop.
                        TagData[] myTags = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                        if (myTags != null && !EmCheckApplication.rfidStopRequested)
                        {
                            foreach (TagData tag in myTags)
                            {
                                if (RfidUtils.decode6BitHex(tag.TagID, "14").Substring(8, 6).Equals(downloadActivity.regTypeFilter))
                                {
                                    downloadActivity.storeValidRfids(tag.TagID);
                                }
                            }
                        }
                    }
                }
                catch (Exception exp)
                {
                    // Reports the exception message through the application's message helper.
                    await EmCheckApplication.showMessage(downloadActivity, exp.Message, "Y");
                }
            }

            public void EventStatusNotify(RfidStatusEvents e)
            {
            }
        }

        /// <summary>
        /// NUR API listener for NordicEXA51. Stream events add filtered EPCs to the activity, and
        /// I/O change events pass trigger handling to HandleIOEvent; the other callbacks do
        /// nothing.
        /// </summary>
        public class NurApiListener : Java.Lang.Object, INurApiListener
        {
            NurApi parent;
            private WeakReference weakRef;
            private DownloadActivity strongRef;
            public NurApiListener(DownloadActivity scanActivity)
            {
                this.weakRef = new WeakReference(scanActivity);
                // The activity is read once from the weak reference and then reached through
                // strongRef in every callback.
                this.strongRef = (DownloadActivity)weakRef.Target;
                parent = null;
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
            /// For each unstopped stream event that adds tags, it beeps and reads the new storage
            /// entries, from the activity's counter up to the counter plus TagsAdded. For example,
            /// events adding 3 and then 2 tags read indices 0 to 2 and then 3 to 4, leaving the
            /// counter at 5.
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
                            {
                                EmCheckApplication.mAccessoryApi.BeepAsync(20);
                            }
                            else
                            {
                                EltemexUtil.playBeep();
                            }

                            NurTagStorage storage = EmCheckApplication.mNurApi.Storage;
                            // Only EPCs whose decoded characters 8 to 13 equal the activity's
                            // filter are stored.
                            for (int i = this.strongRef.mTagsAddedCounter; i < this.strongRef.mTagsAddedCounter + p0.TagsAdded; ++i)
                            {
                                string epc = NurApi.ByteArrayToHexString(storage.Get(i).GetEpc());
                                
                                if (RfidUtils.decode6BitHex(epc, "14").Substring(8, 6).Equals(this.strongRef.regTypeFilter))
                                {
                                    this.strongRef.storeValidRfids(epc);
                                }
                            }

                            this.strongRef.mTagsAddedCounter += p0.TagsAdded;
                        }
                    }
                }
                catch (Exception)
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

            /// <summary>
            /// Trigger presses and releases from the accessory are forwarded to the activity.
            /// </summary>
            public void IOChangeEvent(NurEventIOChange p0)
            {
                this.strongRef.HandleIOEvent(p0);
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
        /// Accessory barcode listener. It forwards a result only when a trigger release started the
        /// read.
        /// </summary>
        public class BarcodeResultListener : Java.Lang.Object, IAccessoryBarcodeResultListener
        {
            DownloadActivity parent;
            public BarcodeResultListener(DownloadActivity _parent)
            {
                parent = _parent;
            }

            public void Dispose()
            {
            }

            /// <summary>
            /// mTriggerDown is cleared before forwarding, so a second result for the same trigger
            /// press is dropped.
            /// </summary>
            public void OnBarcodeResult(AccessoryBarcodeResult p0)
            {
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
