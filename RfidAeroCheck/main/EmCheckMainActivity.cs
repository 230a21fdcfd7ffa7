/*
 * Runs the main menu screen of the signed-in mechanic: it connects the RFID reader chosen in the
 * settings, and each menu button either opens a screen directly or first has the user pick a
 * downloaded scan control. Picking works as a chain of StartActivityForResult calls.
 * selectScanControl stores the target in nextScreen. OnActivityResult then loads the chosen scan
 * control's files into the shared AppManager data, and openSelectedScanControl starts the scan,
 * report, certify, upload or other screen. That screen's own Ok result drives the next step: scan
 * leads to exception report and then save, and certify leads to upload. Upload writes the scanned
 * tags to XML, sends it and polls the upload status off the UI thread before showing a summary
 * screen. Two nested listener classes handle the SLED reader: one takes its tag events while no
 * screen is scanning, and the other routes its barcodes to the screen that registered itself
 * through SetContext.
 */
using System;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Util;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Com.Zebra.Rfid.Api3;
using Com.Zebra.Scannercontrol;
using EmCheck;
using com.solradex.emcheck.android.about;
using com.solradex.emcheck.android.download;
using com.solradex.emcheck.android.induction;
using com.solradex.emcheck.android.lastlocation;
using com.solradex.emcheck.android.locateaircraft;
using com.solradex.emcheck.android.scan;
using com.solradex.emcheck.android.Screens;
using com.solradex.emcheck.android.selectreg;
using com.solradex.emcheck.android.settings;
using com.solradex.emcheck.android.showscans;
using com.solradex.emcheck.android.upload;

namespace com.solradex.emcheck.android.main
{
    /// <summary>
    /// Rotation, keyboard and screen-size changes are declared as handled, so Android does not
    /// recreate the activity for them and OnCreate, with its connectReader call, does not run
    /// again; the screen is also locked to portrait.
    /// </summary>
    [Activity(Label = "@string/ApplicationName", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class EmCheckMainActivity : Activity
    {
        /// <summary>
        /// Request codes for StartActivityForResult. Each must stay distinct, because
        /// OnActivityResult tells the returning screen apart only by this number.
        /// </summary>
        private const int DownloadRequest = 1;
        private const int SelectScanControlRequest = 2;
        private const int ConfirmAircraftRequest = 3;
        private const int MultiScanRequest = 4;
        private const int ExceptionReportRequest = 5;
        private const int CertifyScanRequest = 6;

        // the screen that the scan control being selected opens: SCAN, REPORT, CERTIFY, FEEDBACK, UPLOAD, LAST_LOCATION
        private string nextScreen;

        #region controls
        private TextView userTextView;
        private TextView readerEnabledTextView;
        private Button connectButton;
        private Button logoutButton;
        #endregion

        #region Activity Events
        protected override void OnCreate(Bundle bundle)
        {
            ((EmCheckApplication)this.Application).CurrentActivity = this;
            // Keeps the display from turning off while this window is shown.
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.emcheck_main);

            userTextView = FindViewById<TextView>(Resource.Id.userTextView);
            readerEnabledTextView = FindViewById<TextView>(Resource.Id.readerEnabledTextView);
            connectButton = FindViewById<Button>(Resource.Id.connectButton);
            logoutButton = FindViewById<Button>(Resource.Id.logoutButton);

            userTextView.Text = AppManager.Instance.DataProvider.CurrentMechanic;
            // After a manual connect the status text is refreshed at once; OnResume refreshes it
            // on every return from another screen.
            connectButton.Click += (a, e) => { connectReader(); showReaderState(); };
            logoutButton.Click += (a, e) => { logout(); };

            // Download uses its own request code, so an Ok result from it leads to
            // displayDownloadedMessages rather than to scan-control loading.
            FindViewById<Button>(Resource.Id.file_download).Click += (a, e) => { StartActivityForResult(typeof(DownloadActivity), DownloadRequest); };
            // The first argument is the operation mode handed to the selection screen ("S", "T" or
            // null for any) and the second is the screen opened after the pick. Maintenance scan,
            // induction, replacement and exception report differ only in these two values, e.g.
            // induction is "T" with REPORT and replacement is "S" with REPORT.
            FindViewById<Button>(Resource.Id.maintenance_scan).Click += (a, e) => { selectScanControl("S", "SCAN"); };
            FindViewById<Button>(Resource.Id.exception_report).Click += (a, e) => { selectScanControl(null, "REPORT"); };
            FindViewById<Button>(Resource.Id.induction).Click += (a, e) => { selectScanControl("T", "REPORT"); };
            FindViewById<Button>(Resource.Id.replacement).Click += (a, e) => { selectScanControl("S", "REPORT"); };
            FindViewById<Button>(Resource.Id.upload_results).Click += (a, e) => { selectScanControl(null, "UPLOAD"); };
            FindViewById<Button>(Resource.Id.show_scans).Click += (a, e) => { selectScanControl(null, "CERTIFY"); };
            FindViewById<Button>(Resource.Id.user_feedback).Click += (a, e) => { selectScanControl(null, "FEEDBACK"); };
            FindViewById<Button>(Resource.Id.last_location).Click += (a, e) => { selectScanControl(null, "LAST_LOCATION"); };
            // Locate aircraft opens directly, with no scan control picked first.
            FindViewById<Button>(Resource.Id.locate_aircraft).Click += (a, e) => { StartActivity(typeof(LocateAircraftActivity)); };
            // Both optional buttons follow the company config; Gone removes them from the layout
            // rather than leaving an empty gap.
            FindViewById<Button>(Resource.Id.locate_aircraft).Visibility = AppManager.Instance.DataProvider.CompanyConfig.EnableLocateAircraft ? ViewStates.Visible : ViewStates.Gone;
            FindViewById<Button>(Resource.Id.user_feedback).Visibility = AppManager.Instance.DataProvider.CompanyConfig.UserFeedback ? ViewStates.Visible : ViewStates.Gone;

            // The reader connects once here; the status text is set in OnResume, which Android
            // runs after OnCreate.
            connectReader();
        }

        protected override void OnResume()
        {
            base.OnResume();
            ((EmCheckApplication)this.Application).CurrentActivity = this;
            showReaderState();
        }

        private void showReaderState()
        {
            // With SelectedReaderType "SLED" and a connected reader, this shows "SLED reader
            // connected".
            readerEnabledTextView.Text = EmCheckApplication.IsConnected() ? AppManager.Instance.Settings.SelectedReaderType + " reader connected" : "Reader not connected";
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.emcheck_main_menu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.settings_menu_item:
                    StartActivity(typeof(ViewSettingsActivity));
                    return true;
                case Resource.Id.about_menu_item:
                    StartActivity(typeof(AboutActivity));
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        public override void OnBackPressed()
        {
            // Back does not just close the screen: it goes through logout, which disconnects the
            // reader and clears the mechanic before finishing.
            logout();
        }

        /// <summary>
        /// Being async void, this returns to Android at its first await, and the rest of the chain
        /// continues later on the UI thread.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // Any result other than Ok, such as the user backing out of a child screen, ends the
            // chain with nothing done.
            if (resultCode != Result.Ok)
            {
                return;
            }
            switch (requestCode)
            {
                case DownloadRequest:
                    await EmCheckApplication.displayDownloadedMessages(this);
                    break;
                case SelectScanControlRequest:
                    // The chosen scan control is loaded first; the remembered screen opens only
                    // when loading reports success.
                    if (await loadSelectedScanControl())
                    {
                        openSelectedScanControl();
                    }
                    break;
                case ConfirmAircraftRequest:
                    // Even on Ok, scanning starts only if ConfirmAircraftActivity returned
                    // "isAircraftValidated" set to true.
                    if (data != null && data.GetBooleanExtra("isAircraftValidated", false))
                    {
                        StartActivityForResult(typeof(MultiScanActivity), MultiScanRequest);
                    }
                    break;
                case MultiScanRequest:
                    // the tags found become the scanned tags of their positions, as after the report's rescan
                    string reason = string.Empty;
                    // Any result other than 1 is reported as no valid tags; either way the flow
                    // continues to the adapter data and the exception report.
                    if (EltemexUtilShared.doPostMaintenance(false, ref reason) != 1)
                    {
                        await EmCheckApplication.DisplayAlertMsgUI(this, "No valid tags read during this scan");
                    }
                    else
                    {
                        int expectedTags = AppManager.Instance.DataProvider.ExpectedTagCount;
                        // Manually checked items are taken off the scanned count. For example, 32
                        // scanned tags with ManualCheckCount 2 and 40 expected give 30 of 40,
                        // shown as 75 percent through the P format.
                        int scannedTags = AppManager.Instance.DataProvider.ScannedTags.Count - AppManager.Instance.Settings.ManualCheckCount;
                        // With no expected tags the ratio is set to 0 instead of dividing by zero,
                        // which in double arithmetic would give NaN or infinity in the message.
                        await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                            string.Format("Scan {0:P} complete.\r\nFound {1} of {2} expected tags!\r\nPlease proceed to Exception Report",
                                expectedTags == 0 ? 0 : (scannedTags * 1.0) / expectedTags, scannedTags, expectedTags),
                            null, MsgBoxButtons.OK, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button1, null);
                    }
                    EmCheckApplication.populateAdapterData();
                    // When byPassExceptionMessages is not set, the PRE-EXCEPT messages are shown
                    // first; a false answer from them stops before the exception report opens.
                    if (!EltemexUtil.byPassExceptionMessages && !await EmCheckApplication.processScanControlMessages(this, "PRE-EXCEPT", true))
                    {
                        return;
                    }
                    StartActivityForResult(typeof(ExceptionReportActivity), ExceptionReportRequest);
                    break;
                case ExceptionReportRequest:
                    // An Ok return from the exception report saves the scans, whether the report
                    // followed a multi-scan or was opened from the menu.
                    EmCheckApplication.saveScans(this);
                    break;
                case CertifyScanRequest:
                    // Certification started by upload comes back here and runs upload again, which
                    // now rechecks the certification user. Certification picked from the menu has
                    // nextScreen "CERTIFY" and stops here.
                    if (nextScreen.Equals("UPLOAD"))
                    {
                        upload();
                    }
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Choose one of the downloaded scan controls (of the given operation, or any); the screen it opens follows
        /// </summary>
        private void selectScanControl(string operationMode, string screen)
        {
            // The target is stored before leaving so OnActivityResult knows what to open; a new
            // button press overwrites any earlier pick.
            nextScreen = screen;
            // CERTIFY lists scan controls through the summary screen instead of the reg and type
            // selection; both return under SelectScanControlRequest.
            Intent intent = new Intent(this, screen.Equals("CERTIFY") ? typeof(ShowScanControlSummary) : typeof(SelectRegTypeActivity));
            intent.PutExtra("operationMode", operationMode);
            StartActivityForResult(intent, SelectScanControlRequest);
        }

        private void openSelectedScanControl()
        {
            // A nextScreen value not listed below opens nothing.
            switch (nextScreen)
            {
                case "SCAN":
                    // The loaded aircraft data decides whether an extra confirmation screen comes
                    // before the multi-scan.
                    if (AppManager.Instance.DataProvider.Aircraft.ConfirmAircraft)
                    {
                        StartActivityForResult(typeof(ConfirmAircraftActivity), ConfirmAircraftRequest);
                    }
                    else
                    {
                        StartActivityForResult(typeof(MultiScanActivity), MultiScanRequest);
                    }
                    break;
                case "REPORT":
                    Intent intent = new Intent(this, typeof(ExceptionReportActivity));
                    // The report opened from the menu carries doSelectRegAndType set to true,
                    // unlike the report reached after a multi-scan, which gets no extras.
                    intent.PutExtra("doSelectRegAndType", true);
                    StartActivityForResult(intent, ExceptionReportRequest);
                    break;
                case "CERTIFY":
                    StartActivityForResult(typeof(CertifyScanActivity), CertifyScanRequest);
                    break;
                case "UPLOAD":
                    upload();
                    break;
                case "FEEDBACK":
                    StartActivity(typeof(UserFeedbackActivity));
                    break;
                case "LAST_LOCATION":
                    StartActivity(typeof(LastLocationActivity));
                    break;
            }
        }

        /// <summary>
        /// Upload the selected scan: certified first where the company asks for it, confirmed with the password where
        /// too many items are unscanned; the server's upload status is shown on the upload summary
        /// </summary>
        private async void upload()
        {
            // Without a certification user, upload first sends the user to certification; an Ok
            // return from it calls upload again through the CertifyScanRequest case.
            if (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired && string.IsNullOrEmpty(AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser))
            {
                StartActivityForResult(typeof(CertifyScanActivity), CertifyScanRequest);
                return;
            }
            double unscannedPercentage = EltemexUtilShared.getUnscannedTagsPercentage();
            // The flag is reset on every attempt, so a confirmation given for an earlier upload
            // does not carry over.
            AppManager.Instance.DataProvider.Aircraft.MissingTagsConfirmed = false;
            // A negative warn percentage turns the check off. With a warn level of 10 and 12.6
            // percent unscanned, the box shows "13" from Math.Round.
            if (AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage >= 0 && unscannedPercentage > AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage)
            {
                string percentage = Math.Round(unscannedPercentage).ToString();
                // Any answer but OK cancels the upload before any file is written.
                if (await EmCheckApplication.ShowUnscannedUploadMsgBoxTask(this, percentage, EltemexUtilShared.UnscannedTags.ToString(),
                    AppManager.Instance.Settings.SelectedReg, AppManager.Instance.Settings.SelectedScanControlDesc) != ViewResult.OK)
                {
                    return;
                }
                AppManager.Instance.DataProvider.Aircraft.MissingTagsConfirmed = true;
                AppManager.Instance.DataProvider.Aircraft.MissingTagsPercentage = percentage;
                AppManager.Instance.DataProvider.Aircraft.MissingTagsPassword = EmCheck.Security.TripleDES.Encrypt("CRYPTO_KEY_PLACEHOLDER", "CRYPTO_IV_PLACEHOLDER", EmCheckApplication.PasswordEntered);
            }

            // errMsg carries the first failure: each later step runs only while it is still empty,
            // and its final value chooses the summary message.
            string errMsg = string.Empty;
            EltemexXmlHandler.writeXml(AppManager.Instance.XmlUploadFile, AppManager.Instance.DataProvider.ScannedTags, ref errMsg);
            if (string.IsNullOrEmpty(errMsg))
            {
                // The network steps run on a worker thread; the lambda writes the same captured
                // errMsg local, so the code after the await sees its result.
                await Task.Run(() =>
                {
                    EltemexUtil.uploadFile(AppManager.Instance.XmlUploadFile, EltemexUtilShared.UploadURL, ref errMsg);
                    if (string.IsNullOrEmpty(errMsg))
                    {
                        // The upload status is downloaded into a temp file and parsed; a false
                        // parse result takes its error text from PollResult.ErrorMessage.
                        string statusFile = EltemexUtilShared.buildTempUploadResultsFilePath();
                        EltemexUtil.downloadFile(statusFile, EltemexUtilShared.UploadStatusURL, EltemexUtilShared.buildUploadStatusParameters(), ref errMsg);
                        if (string.IsNullOrEmpty(errMsg) && !GenericXmlHandler.parsePollingResultXml(statusFile))
                        {
                            errMsg = AppManager.Instance.Settings.PollResult.ErrorMessage;
                        }
                    }
                });
            }

            Intent intent = new Intent(this, typeof(UploadSummaryResultsActivity));
            // On success the message is built from the PollResult counts, e.g. 3 modified and 1
            // signed off give "... uploaded. Equipment modified: 3, signed off: 1."; the warning
            // extra is added only when interface errors are above 0.
            if (string.IsNullOrEmpty(errMsg))
            {
                PollResult result = AppManager.Instance.Settings.PollResult;
                intent.PutExtra("successMessage", string.Format("{0} {1} uploaded. Equipment modified: {2}, signed off: {3}.",
                    AppManager.Instance.Settings.SelectedReg, AppManager.Instance.Settings.SelectedScanControlDesc, result.EltemexModifiedCount, result.InterfaceCountSignedOff));
                if (result.InterfaceCountError > 0)
                {
                    intent.PutExtra("warningMessage", string.Format("{0} interface errors.", result.InterfaceCountError));
                }
            }
            else
            {
                intent.PutExtra("failureMessage", errMsg);
            }
            StartActivity(intent);
        }

        /// <summary>
        /// Load the selected scan control: its items, its parts and what was scanned, moved and cleared so far
        /// </summary>
        private async Task<bool> loadSelectedScanControl()
        {
            string fileName = string.Empty;
            string log = string.Empty;
            // A true result here returns success without clearing any state or reading any file.
            if (EltemexUtilShared.getRegAndTypeFileName(ref fileName, ref log))
            {
                return true;
            }
            string reg = AppManager.Instance.Settings.SelectedReg;
            string scanControlId = AppManager.Instance.Settings.SelectedScanControlId;
            try
            {
                // The previous scan control's tags, attributes, multi-scan data, cleared
                // duplicates and manual check count are reset before parsing, so nothing from it
                // mixes in.
                AppManager.Instance.DataProvider.ScannedTags.Clear();
                EltemexUtilShared.clearScannedTagAttributes();
                EltemexUtilShared.resetMultiScanData();
                AppManager.Instance.DataProvider.ClearedDuplicates.Clear();
                AppManager.Instance.Settings.ManualCheckCount = 0;

                DisplayMetrics metrics = new DisplayMetrics();
                WindowManager.DefaultDisplay.GetMetrics(metrics);
                // The screen width in pixels and this activity are passed to parseXml; it is
                // awaited before the other files are read.
                await EltemexXmlHandler.parseXml(EltemexUtilShared.buildRfidFileNamePath(reg, scanControlId), metrics.WidthPixels, false, this);
                string partsFile = EltemexUtilShared.buildPartsFileNamePath(reg, scanControlId);
                // The parts file is optional; when it is missing, no parts are read.
                if (File.Exists(partsFile))
                {
                    GenericXmlHandler.readPartsXml(partsFile);
                }

                string scanFile = EltemexUtilShared.buildScanFileNamePath(reg, scanControlId);
                if (File.Exists(scanFile))
                {
                    // The first line of the scan file is the header and every later line is a read
                    // tag; an empty file loads nothing.
                    string[] lines = File.ReadAllLines(scanFile);
                    for (int i = 0; i < lines.Length; i++)
                    {
                        if (i == 0)
                        {
                            EltemexUtilShared.loadDataFileHeaderLine(lines[i]);
                        }
                        else
                        {
                            EltemexUtilShared.loadDataFileReadTagsLine(lines[i], null, null);
                        }
                    }
                }
                // Tag moves are replayed line by line after the scan file's tags are loaded, and
                // cleared duplicates come after that.
                string tagMovesFile = EltemexUtilShared.buildTagMovesFileNamePath(reg, scanControlId);
                if (File.Exists(tagMovesFile))
                {
                    foreach (string line in File.ReadAllLines(tagMovesFile))
                    {
                        EltemexUtilShared.updateMovedTagsPosition(line);
                    }
                }
                string clearedDuplicatesFile = EltemexUtilShared.buildClearedDuplicatesFileNamePath(reg, scanControlId);
                if (File.Exists(clearedDuplicatesFile))
                {
                    foreach (string line in File.ReadAllLines(clearedDuplicatesFile))
                    {
                        EquipmentPosition position1 = null;
                        EquipmentPosition position2 = null;
                        EltemexUtilShared.loadClearedDuplicatesLine(line, ref position1, ref position2);
                        // Lines that yield no first position are skipped. The indexer overwrites,
                        // so a position listed twice keeps the pairing from its last line.
                        if (position1 != null)
                        {
                            AppManager.Instance.DataProvider.ClearedDuplicates[position1] = position2;
                        }
                    }
                }
                // LoadedIdKey is updated only once every file has loaded without an exception.
                AppManager.Instance.Settings.LoadedIdKey = AppManager.Instance.Settings.SelectedIdKey;
                return true;
            }
            catch (Exception exc)
            {
                // Any exception during loading shows an alert naming the reg and scan control;
                // false keeps OnActivityResult from opening the next screen.
                await EmCheckApplication.DisplayAlertMsgUI(this, "Unable to load " + reg + " " + scanControlId + ".\n" + exc.Message);
                return false;
            }
        }

        /// <summary>
        /// Create and connect the reader chosen in the settings
        /// </summary>
        private void connectReader()
        {
            try
            {
                // CreateReader runs on every call, including a Connect press while a SLED reader
                // is already connected.
                EmCheckApplication.Current.CreateReader(this);
                if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    // When nothing is connected, the first available reader is taken; with no
                    // readers available, nothing connects and no error is shown.
                    if (EmCheckApplication.mConnectedReader == null && EmCheckApplication.mAvailableReaders.Count > 0)
                    {
                        EmCheckApplication.mReaderDevice = EmCheckApplication.mAvailableReaders[0];
                        EmCheckApplication.mConnectedReader = EmCheckApplication.mReaderDevice.RFIDReader;
                    }
                    // The setup runs only for a reader that is not yet connected, so pressing
                    // Connect again does not register a second listener.
                    if (EmCheckApplication.mConnectedReader != null && !EmCheckApplication.mConnectedReader.IsConnected)
                    {
                        EmCheckApplication.mConnectedReader.Connect();
                        EmCheckApplication.sledRfidEventHandler = new SLEDRfidEventHandler();
                        EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler);
                        EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                        EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);
                        // Sets the power as a percentage of the range between minimum and maximum.
                        // For example, a minimum of 100, a maximum of 300 and 50 percent give 100
                        // + 200 * 50 / 100 = 200.
                        EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMinPowerLevel + (EmCheckApplication.SLEDMaxPowerLevel - EmCheckApplication.SLEDMinPowerLevel) * AppManager.Instance.Settings.InitReaderPowerPercent / 100);
                        EmCheckApplication.Current.ConnectSLEDScanner();
                    }
                }
                else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    // Any other reader type gets only the CreateReader call.
                    EmCheckApplication.initNordic(this);
                }
            }
            catch (Exception exc)
            {
                EmCheckApplication.DisplayAlertMsg(this, "Unable to connect the reader.\n" + exc.Message);
            }
        }

        private void logout()
        {
            // The reader is disconnected before the mechanic is cleared and the screen closes.
            EmCheckApplication.DisconnectDevice();
            AppManager.Instance.DataProvider.CurrentMechanic = string.Empty;
            Finish();
        }

        /// <summary>
        /// Default listener of the SLED reader while no screen is scanning: read tags are dropped
        /// </summary>
        public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
        {
            public void EventReadNotify(RfidReadEvents e)
            {
                if (EmCheckApplication.mConnectedReader != null)
                {
                    // Fetches up to 100 read tags on each notification and drops them, so reads
                    // made while no screen is scanning are thrown away.
                    EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                }
            }

            /// <summary>
            /// Status events, including the battery and disconnect events turned on at connect, are
            /// ignored by this listener.
            /// </summary>
            public void EventStatusNotify(RfidStatusEvents e)
            {
            }
        }

        /// <summary>
        /// Receives the SLED barcode scanner's events and hands each barcode to the screen that asked for it
        /// </summary>
        public class SLEDScannerEventHandler : Java.Lang.Object, IDcsSdkApiDelegate
        {
            private string context = string.Empty;
            private Activity activity;

            /// <summary>
            /// A screen registers its context key and itself here. The key must match that screen's
            /// type in the switch below, or the cast there throws.
            /// </summary>
            public void SetContext(string context, Activity activity)
            {
                this.context = context;
                this.activity = activity;
            }

            public void DcssdkEventScannerAppeared(DCSScannerInfo scannerInfo)
            {
                // Every appearance adds an entry, with no check for a scanner already in the list.
                EmCheckApplication.mScannerInfoList.Add(scannerInfo);
            }

            public void DcssdkEventBarcode(byte[] barcodeData, int barcodeType, int fromScannerID)
            {
                // The barcode bytes are decoded as UTF-8 and trimmed of surrounding whitespace.
                string barcode = Encoding.UTF8.GetString(barcodeData).Trim();
                // The fields are copied to locals so that a SetContext call made after the check
                // cannot change the target before the UI-thread action runs.
                Activity target = activity;
                string screen = context;
                if (target == null || string.IsNullOrEmpty(screen))
                {
                    return;
                }
                // The screen's SetSLEDBarcode runs on the UI thread of the target activity.
                target.RunOnUiThread(() =>
                {
                    // A context key not listed here drops the barcode.
                    switch (screen)
                    {
                        case "CONFIRM_AIRCRAFT":
                            ((ConfirmAircraftActivity)target).SetSLEDBarcode(barcode);
                            break;
                        case ConstantsShared.InductionScanContextTagValue:
                            ((InductionScanActivity)target).SetSLEDBarcode(barcode);
                            break;
                        case "LAST_LOCATION":
                            ((LastLocationActivity)target).SetSLEDBarcode(barcode);
                            break;
                        case "DOWNLOAD":
                            ((DownloadActivity)target).SetSLEDBarcode(barcode);
                            break;
                        case "LOCATE_AIRCRAFT":
                            ((LocateAircraftActivity)target).SetSLEDBarcode(barcode);
                            break;
                    }
                });
            }
        }
    }
}
