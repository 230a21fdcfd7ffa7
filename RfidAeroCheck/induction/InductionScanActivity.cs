/*
 * Drives the tag information screen, where an item at an equipment position is identified by RFID
 * read, barcode or typed value during induction or exception reporting. OnCreate chooses a layout,
 * binds the views and attaches click, focus and key handlers. It then points the active reader's
 * event listeners at this activity and calls initView, which stores the row index and runs
 * initForm. The navigation buttons write the shared action field before calling validateTag or
 * performPreBackAction, so those methods depend on action already being set. GetItemAt and
 * GetCount read from the induction adapter or the exception report adapter, chosen by callingForm.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using EmCheck;
using System;
using System.Collections.Generic;
using System.Timers;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;

using Java.Util;
using com.solradex.emcheck.android.devices;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Context = Android.Content.Context;
using MWBarcodeScanner;
using com.solradex.emcheck.android.devices;
using Android.Views.InputMethods;
using File = System.IO.File;
using Debug = System.Diagnostics.Debug;
using Com.Zebra.Rfid.Api3;
using Com.Soltalin.Nurapi;
using Com.Soltalin.Nuraccessory;
using String = System.String;

namespace com.solradex.emcheck.android.induction
{
    [Activity(ConfigurationChanges = ConfigChanges.KeyboardHidden
        | ConfigChanges.ScreenSize | ConfigChanges.Orientation, Label = "Tag Information",
        ScreenOrientation = ScreenOrientation.Portrait, WindowSoftInputMode = SoftInput.AdjustResize)]
    public partial class InductionScanActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        #region Fields

        #region Layout Fields    
        private TextView lEltemexTextView;
        private TextView lRegLabelTextView;
        private TextView lRegValueTextView;
        private TextView lPosValueTextView;
        private TextView pnoTextView;
        private TextView calDateTextView;
        private EditText tagOffEditText;
        private EditText tidEditText;
        private EditText enteredDateEditText;
        private EditText calSelectedDateEditText;
        private EditText serEditText;
        private Spinner pnoSpinner;
        private Spinner daySpinner;
        private Spinner monthSpinner;
        private Spinner yearSpinner;
        private CheckBox damagedCheckBox;
        private CheckBox scanItemManuallyCheckBox;
        private CheckBox unknownDateCheckBox;
        private Button bScan;
        private Button bClear;
        private Button calDateButton;
        private Button bLoc;
        private Button bTriggerMode;
        private Button bDateEntry;
        private Button btnDates;
        private TextView lblSubComponent;
        private TextView tgonTextView;
        private TextView serTextView;
        private TextView tgoffTextView;
        private Button bNext;
        private Button bBack;
        private Button bPrev;
        private Button pbtn;
        private Button bSave;
        private LinearLayout partNoLinearLayout;
        private LinearLayout damagedTagLinearLayout;
        private LinearLayout manuallyCheckedLinearLayout;
        private LinearLayout dmfExpDateLinearLayout;
        private LinearLayout dateSpinnersLinearLayout;
        private IMenuItem mNextMenuItem;
        private IMenuItem mPrevMenuItem;
        private IMenuItem mSaveMenuItem;
        private View focusedControl;
        #endregion

        #region Control Fields
        private ProgressDialog progressDialog;
        private List<String> daysList;
        private List<String> monthsList;
        private List<String> yearsList;
        private List<Part> partsList;

        /// <summary>
        /// Placeholder Part whose IdKey and DisplayValue are set to the choose-part constants in
        /// OnCreate.
        /// </summary>
        private Part instruction;
        private MWBarcodeScanner.Scanner barcodeScanner;
        private Calendar mCal;
        /// <summary>
        /// Copied from EmCheckApplication.CallingForm in OnCreate. It picks the adapter that
        /// GetItemAt and GetCount read, hides bPrev for MultipleInductionActivity, and limits which
        /// forms show the damaged and manual-check controls.
        /// </summary>
        private CallingForm callingForm;
        private int sortOrder;
        private String eltemexType;
        private String eltemexSubType;
        private String pldSequence;
        private String displayField;
        private String scannedTag;
        private String expectedEpc;
        private String expectedTag;
        private bool expectedTagExpiringOrExpired;
        /// <summary>
        /// Tracks scanItemManuallyCheckBox: set from e.IsChecked each time that box changes.
        /// </summary>
        private bool scanTagManuallyChecked;
        private bool swapConfirmed;
        //A more accruate name would have been expectedLocationOfInstalledTag in which case
        //the only exception to the rule about this being passed to the scan activity would have been
        //when the instalation process requires a swap.
        private EquipmentPosition expectedLocationOfInstalledTagOrPart;
        private EquipmentPosition expectedLocationOfInstalledPartNotTag;
        private EquipmentPosition thisAssemblyLocation;
        private bool swapPerformed;
        /// <summary>
        /// Flipped by each bTriggerMode click, whatever the manual-check setting is.
        /// </summary>
        private bool rfidMode;
        private String serFrom2DBarcode;
        private string eltemexTypeFilter;
        private bool tagOnHasFocus, tagOffHasFocus;
        private bool duplicateScanned;
        private bool isPldSequenceAvailable;

        /// <summary>
        /// Row position in the calling list, stored by initView from the CurrentIndex intent extra,
        /// which defaults to 0.
        /// </summary>
        private int index;

        private DateTime dtDmf;
        private DateTime dtExp;
        private DateTime dtpDateEntry;

        private bool isDmfEntered;

        private bool isExpEntered;
        private DisplayedDateType displayedDateType;

        private bool datePickerClicked;
        private bool calendarDmfEntered;
        private bool calendarExpEntered;

        private String AinEntered;
        private String PartSerialEntered;
        private string ainFrom2DBarcode;
        private string Bid;

        /// <summary>
        /// Set to false when the tag-off field gains focus and to true when the tag-on or serial
        /// field gains focus.
        /// </summary>
        private bool tagOffLostFocusProcessed;
        private String tagOffValueProcessed;

        /// <summary>
        /// Fixed date of 1 January 1901, parsed in OnCreate with the exact pattern dd/MM/yyyy.
        /// </summary>
        private DateTime dtBlankDate;
        /// <summary>
        /// A clone of the current culture's date format, so that overriding ShortDatePattern with
        /// the company format leaves CurrentCulture untouched.
        /// </summary>
        System.Globalization.DateTimeFormatInfo myDTFI;

        private int mCurrentPowerLevel;
        private int minPower;
        private int maxPower;

        private ReadModel mModel;

        private bool isTagMatch;
        private bool initialised;
        /// <summary>
        /// Created only for the SLED reader type and registered with the connected reader in place
        /// of the application-wide handler.
        /// </summary>
        private SLEDRfidEventHandler sledEventHandler;

        private bool matchingCageTagRead;
        private bool bIsReading;

        /// <summary>
        /// Set by the Next, Save, Back and Prev handlers before validation starts, so the code
        /// after validation knows which button began it.
        /// </summary>
        private ActionMode action;

        /// <summary>
        /// Reset to 0 when a new part is picked, unless the screen is already showing a
        /// sub-component.
        /// </summary>
        private int subComponentIndex;
        private int subComponentCount;
        private int datesCount;
        private int limitCount;
        private bool isSubComponent;
        /// <summary>
        /// Replaced with a fresh dictionary and filled by getPartSubComponents each time an
        /// assembly part is selected outside sub-component mode.
        /// </summary>
        private Dictionary<int, PartSubComponentDetail> subComponents;
        /// <summary>
        /// Guards the part spinner handler, so selection events fired before this is set are
        /// ignored.
        /// </summary>
        private bool isFormInitialised;
        /// <summary>
        /// Cleared whenever the selected part changes.
        /// </summary>
        private Dictionary<string, string> teiDates;
        private SubComponentDetails subComponentDetail;
        private DateTime dtLimit;
        private bool isLimitEntered;
        #endregion

        #region Reader fields

        /// <summary>
        /// Per-read trigger and scan state for the NUR reader path. OnCreate resets mTriggerDown,
        /// mTagsAddedCounter, mScanning and mAiming when that reader is connected.
        /// </summary>
        private int mSingleTagFoundCount;
        private bool mSingleTagDoTask;
        private int mSingleTagRoundCount;
        private bool mTriggerDown;
        private int mTagsAddedCounter;
        private bool mScanning;
        private bool mAiming;
        NurTag nurTag;

        /// <summary>
        /// Barcode and NUR API listeners bound to this activity. They are assigned only for the
        /// NordicEXA51 reader when it is connected.
        /// </summary>
        private BarcodeResultListener resultListener;
        private NurApiListener nurApiListener;

        #endregion

        #endregion

        #region Properties
        public string EltemexTypeFilter
        {
            get { return eltemexTypeFilter; }
            set { eltemexTypeFilter = value; }
        }

        #endregion

        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The keep-screen-on flag goes on the window before base.OnCreate and before the
            // content view is set.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(savedInstanceState);
            // With an internal Zebra reader the ScanCloseWindow layout is used, otherwise the
            // standard scan layout. Both must supply every view id looked up below.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                SetContentView(Resource.Layout.EMCheck_ScanCloseWindow);
            }
            else
            {
                SetContentView(Resource.Layout.EMCheck_Scan);
            }

            //Initialize UI Components
            lEltemexTextView = FindViewById<TextView>(Resource.Id.lEltemexTextView);
            lRegLabelTextView = FindViewById<TextView>(Resource.Id.lRegLabelTextView);
            lRegValueTextView = FindViewById<TextView>(Resource.Id.lRegValueTextView);
            lPosValueTextView = FindViewById<TextView>(Resource.Id.lPosValueTextView);
            bTriggerMode = FindViewById<Button>(Resource.Id.bTriggerMode);
            tagOffEditText = FindViewById<EditText>(Resource.Id.tagNumberOffEditText);
            bLoc = FindViewById<Button>(Resource.Id.bLoc);
            tidEditText = FindViewById<EditText>(Resource.Id.tagNumberOnEditText);
            bScan = FindViewById<Button>(Resource.Id.bScan);
            partNoLinearLayout = FindViewById<LinearLayout>(Resource.Id.pnoLinearLayout);
            pnoTextView = FindViewById<TextView>(Resource.Id.pnoTextView);
            pnoSpinner = FindViewById<Spinner>(Resource.Id.pnoSpinner);
            damagedTagLinearLayout = FindViewById<LinearLayout>(Resource.Id.damagedTagLinearLayout);
            damagedCheckBox = FindViewById<CheckBox>(Resource.Id.damagedCheckBox);
            manuallyCheckedLinearLayout = FindViewById<LinearLayout>(Resource.Id.manuallyCheckedLinearLayout);
            scanItemManuallyCheckBox = FindViewById<CheckBox>(Resource.Id.scanItemManuallyCheckBox);
            dmfExpDateLinearLayout = FindViewById<LinearLayout>(Resource.Id.dmfExpDateLinearLayout);
            calDateTextView = FindViewById<TextView>(Resource.Id.calDateTextView);
            calDateButton = FindViewById<Button>(Resource.Id.btnCalDate);
            calSelectedDateEditText = FindViewById<EditText>(Resource.Id.calSelectedDateEditText);
            dateSpinnersLinearLayout = FindViewById<LinearLayout>(Resource.Id.dateSpinnersLinearLayout);
            daySpinner = FindViewById<Spinner>(Resource.Id.daySpinner);
            monthSpinner = FindViewById<Spinner>(Resource.Id.monthSpinner);
            yearSpinner = FindViewById<Spinner>(Resource.Id.yearSpinner);
            enteredDateEditText = FindViewById<EditText>(Resource.Id.enteredDOMEditText);
            unknownDateCheckBox = FindViewById<CheckBox>(Resource.Id.unkDateCheckBox);
            serEditText = FindViewById<EditText>(Resource.Id.serialNumberEditText);
            bClear = FindViewById<Button>(Resource.Id.bClear);

            // Cloning gives a writable DateTimeFormatInfo. The culture's own instance may be
            // read-only, and setting ShortDatePattern on it would throw.
            myDTFI = (System.Globalization.DateTimeFormatInfo)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.Clone();
            bDateEntry = FindViewById<Button>(Resource.Id.btnDateEntry);
            btnDates = FindViewById<Button>(Resource.Id.btnDates);
            lblSubComponent = FindViewById<TextView>(Resource.Id.lblSubComponent);
            tgonTextView = FindViewById<TextView>(Resource.Id.tgonTextView);
            tgoffTextView = FindViewById<TextView>(Resource.Id.tgoffTextView);
            serTextView = FindViewById<TextView>(Resource.Id.serTextView);

            bNext = FindViewById<Button>(Resource.Id.btnNext);
            bBack = FindViewById<Button>(Resource.Id.btnBack);
            bPrev = FindViewById<Button>(Resource.Id.btnPrev);
            pbtn = FindViewById<Button>(Resource.Id.pbtn);
            bSave = FindViewById<Button>(Resource.Id.btnSave);

            // Each navigation handler records its action first and then calls validateTag. Any
            // exception is swallowed, so a failure leaves the screen as it was without a message.
            bNext.Click += delegate
            {
                try
                {
                    action = ActionMode.Next;
                    validateTag();
                }
                catch
                {
                }
            };
            bSave.Click += delegate
            {
                try
                {
                    action = ActionMode.Save;
                    validateTag();
                }
                catch
                {
                }
            };
            // Back records its action but calls performPreBackAction instead of validateTag.
            bBack.Click += delegate
            {
                try
                {
                    action = ActionMode.Back;
                    performPreBackAction();
                }
                catch
                {
                }
            };
            bPrev.Click += delegate
            {
                try
                {
                    action = ActionMode.Prev;
                    validateTag();
                }
                catch
                {
                }
            };

            //Customize Date Format dd/mm/yyyy
            if (!string.IsNullOrEmpty(AppManager.Instance.DataProvider.CompanyConfig.DateEntryFormat))
            {
                // If assigning the company pattern throws, myDTFI keeps the culture's default
                // short date pattern.
                try
                {
                    myDTFI.ShortDatePattern = AppManager.Instance.DataProvider.CompanyConfig.DateEntryFormat;
                }
                catch
                {
                }
            }

            unknownDateCheckBox.CheckedChange += checkedDateChange;

            // Checking the box clears the typed tag-on value and both EPC fields and disables
            // every scanning control. Unchecking only re-enables the controls and does not restore
            // the cleared values.
            scanItemManuallyCheckBox.CheckedChange += (object sender, CompoundButton.CheckedChangeEventArgs e) =>
            {
                scanTagManuallyChecked = e.IsChecked;
                if (e.IsChecked)
                {
                    tidEditText.Text = string.Empty;
                    epc = string.Empty;
                    tidMatchingScannedEpc = string.Empty;
                    tidEditText.Enabled = false;
                    bScan.Enabled = false;
                    bTriggerMode.Enabled = false;
                }
                else
                {
                    tidEditText.Enabled = true;
                    bScan.Enabled = true;
                    bTriggerMode.Enabled = true;
                }
            };

            // A fresh Calendar instance is taken on each click, and datePickerClicked is raised
            // before the date dialog opens so the dialog can tell it was opened from this button.
            calDateButton.Click += delegate
            {
                mCal = Java.Util.Calendar.Instance;
                datePickerClicked = true;
                ShowDialog(Constants.DateDialogID);
            };

            // An RFID scan runs only when a reader is connected and the manual-check setting is
            // off. Any other combination falls back to a barcode scan.
            bScan.Click += delegate
            {
                if (EmCheckApplication.IsConnected() && !AppManager.Instance.Settings.SelectedEltemexManualCheck)
                {
                    performScan();
                }
                else
                {
                    performBarcodeScan();
                }
            };

            bClear.Click += delegate
            {
                performClear();
            };

            bLoc.Click += delegate
            {
                performLoc();
            };

            // Leaving the tag-off field runs tagOffLostFocus. Entering it clears the processed
            // flag, so the next time it loses focus it is handled again.
            tagOffEditText.FocusChange += delegate (object sender, View.FocusChangeEventArgs e)
            {
                if (!e.HasFocus)
                {
                    tagOffLostFocus();
                }
                else
                {
                    tagOffLostFocusProcessed = false;
                }
            };

            // Leaving the tag-on field runs tidLostFocus. Entering it marks tag-off as processed.
            tidEditText.FocusChange += delegate (object sender, View.FocusChangeEventArgs e)
            {
                if (!e.HasFocus)
                {
                    tidLostFocus();
                }
                else
                {
                    tagOffLostFocusProcessed = true;
                }
            };

            // Enter on key-down passes the trimmed text to processTidBarcodeScan. The second
            // argument is true only when a reader is connected and the manual-check setting is
            // off, and false in both other cases. Setting Handled true keeps Enter from being
            // treated as normal input.
            tidEditText.KeyPress += delegate (object sender, View.KeyEventArgs e)
            {
                e.Handled = false;
                if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
                {
                    if (EmCheckApplication.IsConnected())
                    {
                        if (!AppManager.Instance.Settings.SelectedEltemexManualCheck)
                        {
                            RunOnUiThread(() => processTidBarcodeScan(tidEditText.Text.Trim(), true));
                        }
                        else
                        {
                            RunOnUiThread(() => processTidBarcodeScan(tidEditText.Text.Trim(), false));
                        }
                    }
                    else
                    {
                        RunOnUiThread(() => processTidBarcodeScan(tidEditText.Text.Trim(), false));

                    }
                    e.Handled = true;
                }
            };

            // Enter pulls a serial or UCN value out of a scanned string. When one is found it
            // replaces the field text, and focus moves to tag-on, which also fires the tag-off
            // focus-loss handler. An empty result leaves the text and focus unchanged.
            tagOffEditText.KeyPress += delegate (object sender, View.KeyEventArgs e)
           {
               e.Handled = false;
               if (e.Event.Action == KeyEventActions.Down && e.KeyCode == Keycode.Enter)
               {
                   String ser = EltemexUtilShared.ExtractSerOrUcnValue(tagOffEditText.Text.Trim());
                   if (!String.IsNullOrEmpty(ser))
                   {
                       tagOffEditText.Text = ser;
                       tidEditText.RequestFocus();
                   }
                   e.Handled = true;
               }
           };

            // Focusing the serial field marks tag-off as processed.
            serEditText.FocusChange += delegate (object sender, View.FocusChangeEventArgs e)
            {
                if (e.HasFocus)
                {
                    tagOffLostFocusProcessed = true;
                }
            };

            // The RfidScanOnTrigger setting is toggled only when manual check is off, while
            // rfidMode always toggles. Focus then returns to tag-off if it is visible and tag-off
            // is requested, otherwise to tag-on.
            bTriggerMode.Click += delegate
            {
                rfidMode = !rfidMode;
                if (!AppManager.Instance.Settings.SelectedEltemexManualCheck)
                {
                    AppManager.Instance.Settings.RfidScanOnTrigger =
                    !AppManager.Instance.Settings.RfidScanOnTrigger;
                }
                configureTriggerButton();
                if (tagOffEditText.Visibility == ViewStates.Visible && AppManager.Instance.Settings.SelectedEltemexRequestTagOff.Equals(Constants.YesChar))
                {
                    tagOffEditText.RequestFocus();
                }
                else
                {
                    tidEditText.RequestFocus();
                }
            };

            bDateEntry.Click += BDateEntry_Click;

            // Ignored until the form is initialised. pno is read from partsList at the spinner's
            // selected position, so the two must hold their items in the same order. pno is empty
            // when the spinner is hidden.
            pnoSpinner.ItemSelected += delegate (object sender, AdapterView.ItemSelectedEventArgs args)
            {
                if (isFormInitialised)
                {
                    if (teiDates != null)
                        teiDates.Clear();

                    if (pnoSpinner.SelectedItem != null)
                        pno = pnoSpinner.Visibility == ViewStates.Visible ? partsList[pnoSpinner.SelectedItemPosition].IdKey : string.Empty;

                    // Sub-component tracking restarts at index 0 and occurrence 1 only outside
                    // sub-component mode. If the lookup throws, subComponentCount keeps its
                    // previous value.
                    if (!isSubComponent)
                    {
                        subComponentIndex = 0;
                        subComponentOccurrence = 1;
                        if (pnoSpinner.SelectedItem != null && AppManager.Instance.Settings.SelectedEltemexIsAssembly)
                        {
                            try
                            {
                                subComponents = new Dictionary<int, PartSubComponentDetail>();
                                EltemexUtilShared.getPartSubComponents(eltemexType, eltemexSubType, pnoSpinner.SelectedItem.ToString(), out subComponents);
                                subComponentCount = subComponents.Count;
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }

                    // Menu items, limits and the dates button are refreshed after each change of
                    // part. The dates button is refreshed only when a selected parts list has
                    // entries.
                    setMenuItems(false);

                    initialiseLimits();
                    if (AppManager.Instance.Settings.SelectedPartsList != null && AppManager.Instance.Settings.SelectedPartsList.Count > 0)
                    {
                        setDatesButtonVisibility();
                    }
                }
            };

            btnDates.Click += BtnDates_Click;

            callingForm = EmCheckApplication.CallingForm;
            // This local shadows the index field. initView copies it into the field.
            int index = Intent.GetIntExtra(Constants.CurrentIndex, 0);
            String currentRowPld = Intent.GetStringExtra(Constants.CurrentPld);

            // Initialise instruction to "Choose part..."
            instruction = new Part();
            instruction.IdKey = Constants.ChoosePartIdKey;
            instruction.DisplayValue = Constants.ChoosePartDisplayValue;

            // Initialise lists array lists
            daysList = new List<String>();
            monthsList = new List<String>();
            yearsList = new List<String>();

            // Parsed with ParseExact against the literal pattern, so the result does not depend on
            // the device culture's date order.
            dtBlankDate = DateTime.ParseExact("01/01/1901", "dd/MM/yyyy", formatProvider);

            // Cynenia reader: all responders are cleared, then a logger responder and the
            // synchronous responder are added back for this screen.
            if (AppManager.Instance.Settings.SelectedReaderType.Equals(Constants.CYNENIAScanner))
            {
                EmCheckApplication.commander.ClearResponders();
                EmCheckApplication.commander.RemoveSynchronousResponder();
                EmCheckApplication.commander.AddResponder(new LoggerResponder());
                EmCheckApplication.commander.AddSynchronousResponder();
            }

            else if (AppManager.Instance.Settings.SelectedReaderType.Equals(Constants.SledScanner))
            {
                sledEventHandler = new SLEDRfidEventHandler(this);
                try
                {
                    EmCheckApplication.sledScannerEventHandler.SetContext(ConstantsShared.InductionScanContextTagValue, this);
                    EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                    EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler);
                    EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false);
                }
                catch
                {
                }
            }
            else if (AppManager.Instance.Settings.SelectedReaderType.Equals(Constants.NordicEXA51))
            {
                // NUR reader: set up only when the API object exists and a reader is connected.
                // Each listener is cleared to null before this activity's listener is assigned.
                if (EmCheckApplication.mNurApi != null && EmCheckApplication.IsConnected())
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
            }

            // The read model sends its results back through a handler bound to this activity.
            mModel = new ReadModel();
            mModel.setHandler(new GenericModelHandler(this));

            // The trigger button is shown but disabled until configureTriggerButton runs after
            // initView.
            bTriggerMode.Visibility = ViewStates.Visible;
            bTriggerMode.Enabled = false;

            initView(currentRowPld, index);            
            configureTriggerButton();
        }

        private void initView(String currentRowPld, int index)
        {
            // Each view setup starts outside sub-component mode.
            isSubComponent = false;
            if (callingForm.Equals(CallingForm.MultipleInductionActivity))
            {
                bPrev.Visibility = ViewStates.Gone;
            }

            // The index must be stored before initForm runs.
            this.index = index;
            initForm();
            // StateAlwaysHidden keeps the soft keyboard closed on entry, even though OnCreate may
            // have focused an edit field.
            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);
        }

        private ReportTag GetItemAt(int index)
        {
            ReportTag rt = null;
            // Both induction forms read the induction adapter. Every other calling form reads the
            // exception report adapter.
            if (callingForm.Equals(CallingForm.InductionActivity) || callingForm.Equals(CallingForm.MultipleInductionActivity))
            {
                rt = EmCheckApplication.Current.InductionAdapter.GetItemAt(index);

            }
            else
            {
                rt = EmCheckApplication.Current.ExceptionReportAdapter.GetItemAt(index);
            }
            return rt;
        }

        private int GetCount()
        {
            // Uses the same form-to-adapter rule as GetItemAt, so counts and items come from the
            // same list.
            if (callingForm.Equals(CallingForm.InductionActivity) || callingForm.Equals(CallingForm.MultipleInductionActivity))
            {
                return EmCheckApplication.Current.InductionAdapter.Count;
            }
            else
            {
                return EmCheckApplication.Current.ExceptionReportAdapter.Count;
            }
        }
        #region reset adapters

        /// <summary>
        /// Resets day adapter.
        /// </summary>
        /// <param name="optional"></param>
        private void resetDayAdapter(Boolean optional)
        {
            // daysList is refilled in place. The optional flag is passed to EltemexUtil, which
            // decides the entries.
            EltemexUtil.initDaysList(daysList, optional);
            ArrayAdapter daysAdapter;

            //Check if Internal Zebra. If so, switch to white fonts
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                // White-text item layout for the internal Zebra layout. The drop-down always uses
                // the platform's default item layout.
                daysAdapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_item_white, daysList);
            }
            else
            {
                daysAdapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_item, daysList);
            }

            daysAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            // Set adapter
            daySpinner.Adapter = daysAdapter;
            // Selection goes back to the first entry each time the adapter is rebuilt.
            daySpinner.SetSelection(0);
        }

        /// <summary>
        /// Resets month adapter.
        /// </summary>
        /// <param name="optional"></param>
        private void resetMonthAdapter(Boolean optional)
        {
            // monthsList is refilled in place in the same way as the day list.
            EltemexUtil.initMonthsList(monthsList, optional);
            ArrayAdapter monthsAdapter;

            //Check if Internal Zebra. If so, switch to white fonts
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                monthsAdapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_item_white, monthsList);
            }
            else
            {
                monthsAdapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_item, monthsList);
            }

            monthsAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            // Set adapter
            monthSpinner.Adapter = monthsAdapter;
            monthSpinner.SetSelection(0);
        }

        /// <summary>
        /// Resets year adapter.
        /// </summary>
        /// <param name="thisYearAndBackwards"></param>
        /// <param name="optional"></param>
        private void resetYearAdapter(Boolean thisYearAndBackwards, Boolean optional)
        {
            // thisYearAndBackwards and optional are both passed to EltemexUtil, which builds the
            // year entries.
            EltemexUtil.initYearsList(yearsList, thisYearAndBackwards, optional);
            ArrayAdapter yearsAdapter;

            //Check if Internal Zebra. If so, switch to white fonts
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                yearsAdapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_item_white, yearsList);
            }
            else
            {
                yearsAdapter = new ArrayAdapter(this, Resource.Layout.simple_spinner_item, yearsList);
            }

            yearsAdapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);
            // Set adapter
            yearSpinner.Adapter = yearsAdapter;
            // Selection goes back to the first year entry.
            yearSpinner.SetSelection(0);
        }

        #endregion reset adapters

        /// <summary>
        /// Configures Loc button based on if buton is Visible in Preferences
        /// </summary>
        /// <param name="enable"></param>
        private void configureLocButton(Boolean enable)
        {
            // Gone takes the button out of the layout, so the space it used is released.
            if (enable)
            {
                bLoc.Visibility = ViewStates.Visible;
            }
            else
            {
                bLoc.Visibility = ViewStates.Gone;
            }
        }

        #region Emsecure/ManualCheck
        private void setUpSecureCheckBoxControlsVisibility()
        {
            // Scan-and-manual-check wins over Emsecure when both are set. Either one applies only
            // for the two exception report forms and MultipleInductionActivity. InductionActivity
            // always falls through to hiding all four controls.
            if (AppManager.Instance.Settings.SelectedEltemexScanAndManualCheck &&
                (callingForm.Equals(CallingForm.MultipleExceptionReportActivity) || callingForm.Equals(CallingForm.ExceptionReportActivity) ||
                callingForm.Equals(CallingForm.MultipleInductionActivity)))
            {
                damagedTagLinearLayout.Visibility = ViewStates.Visible;
                damagedCheckBox.Visibility = ViewStates.Visible;
                damagedCheckBox.Text = "Is the tag physically damaged? Or missing?";
                manuallyCheckedLinearLayout.Visibility = ViewStates.Visible;
                scanItemManuallyCheckBox.Visibility = ViewStates.Visible;
            }
            else if (AppManager.Instance.Settings.SelectedEltemexEmsecure &&
                (callingForm.Equals(CallingForm.MultipleExceptionReportActivity) || callingForm.Equals(CallingForm.ExceptionReportActivity) ||
                callingForm.Equals(CallingForm.MultipleInductionActivity)))
            {
                // Emsecure shows only the damaged-tag question, without the missing option or the
                // manual-check box.
                damagedTagLinearLayout.Visibility = ViewStates.Visible;
                damagedCheckBox.Visibility = ViewStates.Visible;
                damagedCheckBox.Text = "Is the tag physically damaged?";
                manuallyCheckedLinearLayout.Visibility = ViewStates.Gone;
                scanItemManuallyCheckBox.Visibility = ViewStates.Gone;
            }
            else
            {
                damagedTagLinearLayout.Visibility = ViewStates.Gone;
                damagedCheckBox.Visibility = ViewStates.Gone;
                manuallyCheckedLinearLayout.Visibility = ViewStates.Gone;
                scanItemManuallyCheckBox.Visibility = ViewStates.Gone;
            }

        }

        #endregion
    }
}
