/*
 * Shows an exception report for the current aircraft check and lets the user rescan, locate or
 * replace individual tags, switch between two list views, filter by search text, and confirm
 * saving. createAdapter is the single place that builds the list from the data provider's ordered
 * positions. It also recomputes the duplicate-tag, expired and unscanned counters that the save
 * flow reads, and refills the shared ExceptionEmeqs collection. Results returned from the
 * induction, rescan and locate activities rebuild the list and reapply the search query. Saving
 * passes through up to two confirmation dialogs before finishing with Ok, while cancel and back
 * ask for confirmation and finish with Canceled.
 */
using System;
using System.Collections;

using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.App;

using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;

using com.solradex.emcheck.android;
using com.solradex.emcheck.android.induction;
using com.solradex.emcheck.android.scan.adapter;

namespace com.solradex.emcheck.android.scan
{
    /// <summary>
    /// Locked to portrait, and declares it handles screen size, orientation and keyboard changes
    /// itself, so those changes do not recreate the activity and the fields below keep their state.
    /// </summary>
    [Activity(Label = "Exception Report",
          ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden,
          ScreenOrientation = ScreenOrientation.Portrait)]
    public class ExceptionReportActivity : ListActivity, SearchView.IOnQueryTextListener
    {
        /// <summary>
        /// Request code for MultiScanActivity; OnActivityResult branches on it to post-process the
        /// rescan.
        /// </summary>
        private const int TagRescanPerformed = 2;
        /// <summary>
        /// Request code for InductionScanActivity, started by proceedToReplacement.
        /// </summary>
        private const int RequestCodeInductValue = 8;
        /// <summary>
        /// Request code for LocateTagActivity; only an Ok result from it is applied.
        /// </summary>
        private const int TagIdSelected = 11;
        /// <summary>
        /// Value of doPostMaintenance that counts as a completed scan; any other value shows the
        /// "No valid tags" alert.
        /// </summary>
        private const int PostScanComplete = 1;
        /// <summary>
        /// Milliseconds the UI thread sleeps after a rescan rebuilds the list, before scan control
        /// messages are processed.
        /// </summary>
        private const int DelayBeforeScanControlMsg = 500;
        /// <summary>
        /// A scanned EPC containing this character holds several tags, and proceedToReplacement
        /// warns before inducting it.
        /// </summary>
        private const char MultipleTagsSeparator = '^';
        /// <summary>
        /// Message type passed to processScanControlMessages after a rescan.
        /// </summary>
        private const string MessageTypeScanControlExcep = "PRE-EXCEPT";

        /// <summary>
        /// Passed to calculateExceptionReportLine to choose which lines it returns. Starts false
        /// and is flipped by the show button and the toggle menu item.
        /// </summary>
        private bool showScanned;
        private bool unscannedTags;

        /// <summary>
        /// Read from the intent. When true, rescan is disabled, Locate offers no mark-as-scanned
        /// option, located tags skip processTag, the unscanned prompt is skipped, and induction is
        /// told it was called from the select-reg screen.
        /// </summary>
        private bool doSelectRegAndType = false;

        /// <summary>
        /// Number of items matched by more than one tag. It is reset and refilled through ref on
        /// every createAdapter call, and a nonzero value triggers the first save warning.
        /// </summary>
        private int multipleEpcOccurrences;

        private IMenuItem mRescanMenuItem;
        private IMenuItem mToggleMenuItem;
        private Button saveButton;
        private Button showButton;
        private Button cancelButton;
        private Button rescanButton;
        /// <summary>
        /// Count of listed lines whose status contains "EXPIRED". It is recomputed by createAdapter
        /// and drives the second save warning.
        /// </summary>
        private int expiredItems;
        /// <summary>
        /// The adapter most recently built by createAdapter; search filtering is applied to it.
        /// </summary>
        private adapter.ExceptionReportListAdapter exceptionReportAdapter;
        private SearchView searchView;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // Keeps the display awake while this screen is shown.
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(savedInstanceState);
            this.doSelectRegAndType = Intent.GetBooleanExtra("doSelectRegAndType", false);
            // Layout and header depend on whether an internal reader is present. Either way a
            // header view sits at list position 0, which OnListItemClick skips.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                this.SetContentView(Resource.Layout.ExceptionReportView);
                ListView.AddHeaderView(Android.Views.View.Inflate(this, Resource.Layout.ExceptionReportHeader, null));
            }
            else
            {
                this.SetContentView(Resource.Layout.ExceptionReportViewNoReader);
                ListView.AddHeaderView(Android.Views.View.Inflate(this, Resource.Layout.ExceptionReportHeaderNoReader, null));
            }
            saveButton = FindViewById<Button>(Resource.Id.save_btn);
            cancelButton = FindViewById<Button>(Resource.Id.cancel_btn);
            showButton = FindViewById<Button>(Resource.Id.show_btn);
            rescanButton = FindViewById<Button>(Resource.Id.rescan_btn);
            // Rescan is allowed only outside select mode, while connected, and when the aircraft
            // has not disabled RFID scanning. The menu item uses the same rule.
            rescanButton.Enabled = !this.doSelectRegAndType && EmCheckApplication.IsConnected() && !AppManager.Instance.DataProvider.Aircraft.DisableRfidScan;
            showButton.Text = this.Resources.GetText(Resource.String.ShowAllText);

            // At most one warning is shown: the duplicate-tag warning takes precedence over the
            // expired warning. Yes continues to the unscanned prompt, and No leaves the user on
            // this screen.
            saveButton.Click += delegate {
                if (multipleEpcOccurrences > 0)//A tag has been scanned in multiple locations
                {
                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                    alert.SetMessage("Multiple matching tags were detected for " + multipleEpcOccurrences + " item(s). Are you sure you want to continue?");
                    alert.SetButton("Yes", (s, ev) =>
                    {
                        proceedToUnscannedLocationsPrompt();
                    });
                    alert.SetButton2("No", (s, ev) => { });
                    alert.Show();
                }
                else if (expiredItems > 0)
                {
                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                    alert.SetMessage(string.Format("Are you sure? There are {0} EXPIRED items.", expiredItems));
                    alert.SetButton("Yes", (s, ev) =>
                    {
                        proceedToUnscannedLocationsPrompt();
                    });
                    alert.SetButton2("No", (s, ev) => { });
                    alert.Show();
                }
                else
                {
                    proceedToUnscannedLocationsPrompt();
                }
            };

            // The global rescanned flag stays set while MultiScanActivity runs and is cleared when
            // its result arrives.
            rescanButton.Click += delegate {
                EmCheckApplication.rescanned = true;
                this.StartActivityForResult(typeof(MultiScanActivity), TagRescanPerformed);
            };

            // Flips the view, rebuilds the list from scratch, then reapplies the current search
            // text to the new adapter.
            showButton.Click += delegate {
                if (showScanned)
                {
                    showScanned = false;
                    showButton.Text = this.Resources.GetText(Resource.String.ShowAllText);
                }
                else
                {
                    showScanned = true;
                    showButton.Text = this.Resources.GetText(Resource.String.ShowMissingText);
                }
                ListAdapter = createAdapter();
                exceptionReportAdapter.filter(searchView.Query);
            };

            // Finishing with Canceled tells the caller to discard the entered data.
            cancelButton.Click += delegate {
                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                alert.SetMessage("Are you sure? All data entered will be lost");
                alert.SetButton("Yes", (s, ev) =>
                {
                    SetResult(Result.Canceled);
                    this.Finish();
                });
                alert.SetButton2("No", (s, ev) => { });
                alert.Show();
            };

            searchView = FindViewById<SearchView>(Resource.Id.searchView1);
            searchView.SetOnQueryTextListener(this);

            // Built after searchView is assigned, because the click handlers and result handlers
            // call filter with its query.
            ListAdapter = createAdapter();
            ListView.FastScrollEnabled = true;
            this.showScanned = false;
        }

        /// <summary>
        /// Rebuilds the report. It resets the counters, AdjustedExpiry and ExceptionEmeqs, then
        /// asks calculateExceptionReportLine about each ordered position. For each position it
        /// accepts, the ReportTag is listed, its type/subtype pair is recorded in ExceptionEmeqs,
        /// and it is counted if expired. The new adapter is also published on
        /// EmCheckApplication.Current.
        /// </summary>
        private IListAdapter createAdapter()
        {
            unscannedTags = false;
            multipleEpcOccurrences = 0;

            ArrayList records = new ArrayList();
            AppManager.Instance.Settings.AdjustedExpiry = false;
            AppManager.Instance.Settings.ExceptionEmeqs.Clear();
            expiredItems = 0;
            foreach (EquipmentPosition pos in AppManager.Instance.DataProvider.OrderedPositions)
            {
                ReportTag reportTag = null;
                // ScanEnabled is refreshed from the connection state before each line is
                // calculated.
                AppManager.Instance.Settings.ScanEnabled = EmCheckApplication.IsConnected();
                // The two counters are passed by ref, so the callee updates them starting from the
                // values reset above.
                if (EltemexUtilShared.calculateExceptionReportLine(pos, showScanned, ref reportTag, ref multipleEpcOccurrences, ref unscannedTags))
                {
                    records.Add(reportTag);

                    EltemexRecord exc = new EltemexRecord(reportTag.EltemexType, reportTag.EltemexSubType);
                    // The pair is added only when Contains does not already find it, so each pair
                    // appears at most once in ExceptionEmeqs.
                    if (!AppManager.Instance.Settings.ExceptionEmeqs.Contains(exc))
                    {
                        AppManager.Instance.Settings.ExceptionEmeqs.Add(exc);
                    }

                    // Substring test, so a status such as "EXPIRED on …" also counts.
                    if (reportTag.Status.Contains("EXPIRED"))
                    {
                        expiredItems++;
                    }
                }
            }

            exceptionReportAdapter = new ExceptionReportListAdapter(this, records);
            EmCheckApplication.Current.ExceptionReportAdapter = exceptionReportAdapter;
            return exceptionReportAdapter;
        }

        /// <summary>
        /// Position 0 is the header, so position 1 maps to adapter index 0.
        /// </summary>
        protected override void OnListItemClick(Android.Widget.ListView l, View v, int position, long id)
        {
            if (position <= 0) return; //Ignore the header

            int currentIndex = position - 1;
            var reportTag = ((ExceptionReportListAdapter)ListAdapter).GetItemAt(currentIndex);
            string tagEpcId = reportTag.ScannedEPC;
            // The selected equipment type and ScanEnabled are set before isShowLocateOrReplace is
            // asked which path to take.
            EltemexUtilShared.setSelectedEquipmentType(reportTag.EltemexType, reportTag.EltemexSubType);
            AppManager.Instance.Settings.ScanEnabled = EmCheckApplication.IsConnected();
            bool showLocateOrReplace = EltemexUtilShared.isShowLocateOrReplace();

            // If true, a dialog offers Replace, Locate or Cancel. Otherwise the tap goes straight
            // to replacement.
            if (showLocateOrReplace)
            {
                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();

                alert.SetMessage("Press Locate to locate the tag or Replace if a new tag is being assigned");
                alert.SetButton("Replace", (s, ev) =>
                {
                    proceedToReplacement(currentIndex, reportTag.Pld, tagEpcId);
                });
                alert.SetButton2("Locate", (s, ev) =>
                {
                    // Falls back to the expected EPC when nothing was scanned. If both are empty,
                    // the alert is shown and no activity starts.
                    if (string.IsNullOrEmpty(tagEpcId))
                    {
                        tagEpcId = reportTag.Epc;
                    }

                    if (string.IsNullOrEmpty(tagEpcId))
                    {
                        EmCheckApplication.DisplayAlertMsg(this, "No EPC value recorded for the selected tag.");
                        return;
                    }

                    string tagDisplayField = reportTag.DisplayField;
                    string expectedTag = reportTag.ExpectedTag;
                    // Mark-as-scanned is offered only outside select mode and only when the status
                    // is not exactly "Scanned".
                    bool showMarkAsScannedOption = doSelectRegAndType ? false : !reportTag.Status.Equals("Scanned");

                    Intent i = new Intent(this, typeof(LocateTagActivity));
                    i.PutExtra("tagEpcId", tagEpcId);

                    i.PutExtra("tagTagId", expectedTag);
                    i.PutExtra("tagDisplayField", tagDisplayField);
                    i.PutExtra("showMarkAsScannedOption", showMarkAsScannedOption);
                    i.PutExtra("displayData", false);
                    // The outcome returns through OnActivityResult under TagIdSelected.
                    this.StartActivityForResult(i, TagIdSelected);
                });
                alert.SetButton3("Cancel", (s, ev) => { });

                alert.Show();
            }
            else
            {
                proceedToReplacement(currentIndex, reportTag.Pld, tagEpcId);
            }
        }

        /// <summary>
        /// Awaits the multiple-tag alert when the EPC contains the separator, then starts induction
        /// for the given list index and location.
        /// </summary>
        private async void proceedToReplacement(int currentIndex, string pld, string tagEpcId)
        {
            if (tagEpcId.IndexOf(MultipleTagsSeparator) > -1)
            {
                await EmCheckApplication.DisplayAlertMsgUI(this, "Multiple tags: " + tagEpcId);
            }

            var intent = new Intent(this, typeof(InductionScanActivity));

            // The global CallingForm tells the induction screen which flow opened it.
            EmCheckApplication.CallingForm = doSelectRegAndType ? CallingForm.EM_SELECT_REG_ACTIVITY : CallingForm.EXCEPTION_ACTIVITY;
            intent.PutExtra(Constants.CurrentIndex, currentIndex);
            intent.PutExtra(Constants.CurrentPld, pld);
            this.StartActivityForResult(intent, RequestCodeInductValue);
        }

        /// <summary>
        /// Dispatches on the request code. Every handled branch ends by rebuilding the list and
        /// reapplying the search text, so counters and ExceptionEmeqs match the latest scan data.
        /// </summary>
        protected override async void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            // Handled whatever the result code. A pending second-set-of-eyes warning is shown once
            // and then cleared.
            if (requestCode == RequestCodeInductValue)
            {
                ListAdapter = this.createAdapter();
                exceptionReportAdapter.filter(searchView.Query);
                if (EmCheckApplication.SecondSetOfEyesWarningMessage.Length > 0)
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, EmCheckApplication.SecondSetOfEyesWarningMessage);
                    EmCheckApplication.SecondSetOfEyesWarningMessage = string.Empty;
                }
            }
            else if (requestCode == TagRescanPerformed)
            {
                string reason = "";
                // Completion message example: 45 scanned tags, 5 manual checks and 50 expected
                // give (45 − 5) / 50 = 0.8, shown in percent format with "Found 40 of 50". When 0
                // tags are expected, the percentage is 0.
                if (EltemexUtilShared.doPostMaintenance(true, ref reason) == PostScanComplete) //scan is complete
                {
                    int expectedTags = AppManager.Instance.DataProvider.ExpectedTagCount;
                    int scannedTags = AppManager.Instance.DataProvider.ScannedTags.Count;
                    int manualCheckCount = AppManager.Instance.Settings.ManualCheckCount;

                    await EmCheckApplication.ShowMsgBoxRunOnUiThreadOnly(this,
                        string.Format("Scan {0:P} complete.\r\nFound {1} of {2} expected tags!\r\nPlease proceed to Exception Report",
                            expectedTags == 0 ? 0 : ((scannedTags - manualCheckCount) * 1.0) / expectedTags,
                            scannedTags - manualCheckCount, expectedTags),
                            null, MsgBoxButtons.OK, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button1, null);
                }
                else
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, "No valid tags read during this scan");
                }

                EmCheckApplication.rescanned = false;
                ListAdapter = this.createAdapter();
                exceptionReportAdapter.filter(searchView.Query);

                //Let the ListView have some time to be updated
                System.Threading.Thread.Sleep(DelayBeforeScanControlMsg);

                // Scan control messages run unless the bypass flag is set. A false result ends
                // handling.
                if (!EmCheck.EltemexUtil.byPassExceptionMessages)
                {
                    if (!await EmCheckApplication.processScanControlMessages(this, MessageTypeScanControlExcep, true)) return;
                }

            }
            else if (requestCode == TagIdSelected)
            {
                // Only an Ok result is applied. The located tag is processed (outside select mode)
                // and recorded as scanned for the report before the list is rebuilt.
                if (resultCode == Result.Ok)
                {
                    string tagEpcId = data.GetStringExtra("tagEpcId");
                    string tagTagId = data.GetStringExtra("tagTagId");

                    if (!this.doSelectRegAndType)
                    {
                        EmCheckApplication.Current.processTag(tagEpcId, tagTagId, string.Empty, null);
                    }

                    EltemexUtilShared.updateExcReportScannedTags(tagEpcId);
                    ListAdapter = createAdapter();
                    exceptionReportAdapter.filter(searchView.Query);
                }
            }
        }

        /// <summary>
        /// Menu items mirror the buttons. Rescan is enabled under the same rule as the rescan
        /// button.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            this.MenuInflater.Inflate(Resource.Menu.ReportMenu, menu);
            mRescanMenuItem = menu.FindItem(Resource.Id.action_rescan);
            mToggleMenuItem = menu.FindItem(Resource.Id.action_toggle_list);
            mRescanMenuItem.SetEnabled(!this.doSelectRegAndType && EmCheckApplication.IsConnected() && !AppManager.Instance.DataProvider.Aircraft.DisableRfidScan);
            mToggleMenuItem.SetTitle(this.Resources.GetText(Resource.String.ShowAllText));
            return true;
        }

        public override bool OnPrepareOptionsMenu(IMenu menu)
        {
            return base.OnPrepareOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Same flow and warning order as the save button.
            if (item.ItemId == Resource.Id.action_save)
            {
                if (multipleEpcOccurrences > 0)//A tag has been scanned in multiple locations
                {
                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                    alert.SetMessage("Multiple matching tags were detected for " + multipleEpcOccurrences + " item(s). Are you sure you want to continue?");
                    alert.SetButton("Yes", (s, ev) =>
                    {
                        proceedToUnscannedLocationsPrompt();
                    });
                    alert.SetButton2("No", (s, ev) => { });
                    alert.Show();
                }
                else if (expiredItems > 0)
                {
                    Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
                    alert.SetMessage(string.Format("Are you sure? There are {0} EXPIRED items.", expiredItems));
                    alert.SetButton("Yes", (s, ev) =>
                    {
                        proceedToUnscannedLocationsPrompt();
                    });
                    alert.SetButton2("No", (s, ev) => { });
                    alert.Show();
                }
                else
                {
                    proceedToUnscannedLocationsPrompt();
                }
                return true;
            }
            else if (item.ItemId == Resource.Id.action_rescan)
            {
                EmCheckApplication.rescanned = true;
                this.StartActivityForResult(typeof(MultiScanActivity), TagRescanPerformed);
                return true;
            }
            else if (item.ItemId == Resource.Id.action_toggle_list)
            {
                if (showScanned)
                {
                    showScanned = false;
                    item.SetTitle(this.Resources.GetText(Resource.String.ShowAllText));                    
                    showButton.Text = this.Resources.GetText(Resource.String.ShowAllText);
                }
                else
                {
                    showScanned = true;
                    item.SetTitle(this.Resources.GetText(Resource.String.ShowMissingText));
                    showButton.Text = this.Resources.GetText(Resource.String.ShowMissingText);
                }
                ListAdapter = createAdapter();
                return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Back behaves like the cancel button: it confirms, then finishes with Canceled.
        /// </summary>
        public override void OnBackPressed()
        {
            Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();
            alert.SetMessage("Are you sure? All data entered will be lost");
            alert.SetButton("Yes", (s, ev) =>
            {
                SetResult(Result.Canceled);
                this.Finish();
            });
            alert.SetButton2("No", (s, ev) => { });
            alert.Show();
        }

        /// <summary>
        /// The last step of saving. The prompt appears only after an RFID scan, with some tags
        /// unscanned, and outside select mode; otherwise the activity finishes with Ok at once.
        /// </summary>
        private void proceedToUnscannedLocationsPrompt()
        {
            double unscannedTagsPercentage = EltemexUtilShared.getUnscannedTagsPercentage();
            if (AppManager.Instance.DataProvider.RfidScanPerformed &&
                unscannedTagsPercentage > 0 &&
                !doSelectRegAndType)
            {
                Android.App.AlertDialog alert = new Android.App.AlertDialog.Builder(this).Create();

                // A configured threshold (above -1) selects the count messages, and exceeding it
                // adds the signature note. Example: threshold 10 and 12.5% unscanned gives the
                // title "12.5% Items Unscanned" plus the signing notice. With no threshold, a
                // generic message is shown.
                if (AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage > -1 &&
                    unscannedTagsPercentage <= AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage)
                {
                    alert.SetTitle(string.Format("{0}% Items Unscanned", unscannedTagsPercentage.ToString("0.0")));
                    alert.SetMessage(string.Format("Are you sure? There are {0} unscanned items. These items will be blanked on this aircraft if this scan control is uploaded", EltemexUtilShared.UnscannedTags.ToString()));
                }
                else if (AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage > -1 &&
                    unscannedTagsPercentage > AppManager.Instance.DataProvider.CompanyConfig.MissingTagsWarnPercentage)
                {
                    alert.SetTitle(string.Format("{0}% Items Unscanned", unscannedTagsPercentage.ToString("0.0")));
                    alert.SetMessage(string.Format("Are you sure? There are {0} unscanned items. These items will be blanked on this aircraft if this scan control is uploaded" +
                        "\r\n\r\nPlease note: You will be required to sign this scan control at time of upload", EltemexUtilShared.UnscannedTags.ToString()));
                }
                else
                {
                    alert.SetMessage("Are you sure? There are unscanned locations which will be cleared on upload");
                }
                alert.SetButton("Yes", (s, ev) =>
                {
                    SetResult(Result.Ok);
                    this.Finish();
                });
                alert.SetButton2("No", (s, ev) => { });                
                alert.Show();                
            }
            else
            {
                SetResult(Result.Ok);
                this.Finish();
            }
        }

        /// <summary>
        /// Filters on every text change. Returning false leaves the SearchView's default handling
        /// in place.
        /// </summary>
        public bool OnQueryTextChange(string newText)
        {
            exceptionReportAdapter.filter(newText);
            return false;
        }

        public bool OnQueryTextSubmit(string query)
        {
            return false;
        }
    }
}
