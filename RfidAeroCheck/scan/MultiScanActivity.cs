/*
 * Runs an RFID scanning screen that reads tags through one of three reader back ends, chosen by
 * the SelectedReaderType setting ("CYNENIA", "SLED" or "NordicEXA51"), and checks each tag read
 * against the loaded aircraft equipment list. OnCreate replaces the application's shared reader
 * listeners with this activity's own (GenericModelHandler, SLEDRfidEventHandler or
 * NurApiListener), and initView shows either a text list or a coloured equipment image;
 * ReleaseReader puts the shared listeners back when Done is pressed. Every back end passes tag IDs
 * to updateUI on the UI thread, which skips repeats and stops scanning once TagsToScan reaches
 * zero. A 100 ms timer, the start/stop buttons and the flags isTimerRunning and scanInProgress
 * drive the repeated inventory rounds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Timers;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Graphics;

using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;

using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Android.Content.PM;

using EmCheck.AndroidSpecific;
using AeroCheckSharedLib;
using EmCheck;
using com.solradex.emcheck.android.devices;
using Com.Zebra.Rfid.Api3;
using Com.Soltalin.Nurapi;
using Java.IO;


namespace com.solradex.emcheck.android.scan
{
	/// <summary>
	/// Portrait is fixed, and the listed configuration changes are handled without recreating the
	/// activity, so rotating or resizing keeps the reader listeners and scan state attached to this
	/// instance.
	/// </summary>
	[Activity (Label = "RFID Scan", ConfigurationChanges = ConfigChanges.KeyboardHidden | ConfigChanges.Orientation 
      | ConfigChanges.ScreenLayout | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]			
	public class MultiScanActivity : Activity
	{
          /// <summary>
          /// Shows DataProvider.CompletionStatusString; it is refreshed after initView and after
          /// each tag that processTag accepts.
          /// </summary>
          TextView completionStatusTextView;

          Button startButton;
          Button stopButton;
          Button doneButton;
          ListView resultsListView;
          ImageView resultsImageView;
          ScrollView imgScrollView;
          /// <summary>
          /// File holding the aircraft GUI image; it is set only when the image is loaded in
          /// initView, and OnDestroy uses a non-null value as the sign that bitmap also needs
          /// disposing.
          /// </summary>
          Java.IO.File file;
          /// <summary>
          /// Bitmap decoded from file; it may be recycled inside convertToMutable when it was not
          /// mutable.
          /// </summary>
          Bitmap bitmap;
		
          /// <summary>
          /// Created only for the "CYNENIA" reader type; every other mModel use is also inside a
          /// "CYNENIA" check.
          /// </summary>
          private ScanModel mModel;
          /// <summary>
          /// Fires ScanTimerTick 100 ms after Start; AutoReset is on, but the tick stops the timer
          /// itself, so each Start gives one inventory round.
          /// </summary>
          System.Timers.Timer scanTimer;
          /// <summary>
          /// Mirrors whether scanTimer has been started for the next round; ScanTimerTick does
          /// nothing while it is false, and the start paths check it so the timer is not started
          /// twice.
          /// </summary>
          bool isTimerRunning = false;
          /// <summary>
          /// Set when Start is pressed and cleared by doStopScan, so the closing beep plays once
          /// per scan even if doStopScan runs several times.
          /// </summary>
          bool scanInProgress = false;

          /// <summary>
          /// This activity's SLED listener, added in OnCreate in place of
          /// EmCheckApplication.sledRfidEventHandler and swapped back in ReleaseReader.
          /// </summary>
          SLEDRfidEventHandler sledEventHandler;
          /// <summary>
          /// Reset to false on each SLED start.
          /// </summary>
          bool stopScanCalled = false;
          /// <summary>
          /// True while a Nordic inventory stream should keep running; NurApiListener restarts a
          /// stopped stream only while it is set.
          /// </summary>
          bool mTriggerDown = false;
          /// <summary>
          /// Number of Nordic tag storage entries already passed to updateUI, so each stream event
          /// reads only the newly added entries.
          /// </summary>
          int mTagsAddedCounter = 0;
          /// <summary>
          /// This activity's Nordic listener, installed on EmCheckApplication.mNurApi in OnCreate
          /// and again in OnResume.
          /// </summary>
          NurApiListener nurApiListener;
          /// <summary>
          /// Builds the screen, prepares the chosen reader for this activity and leaves both
          /// buttons disabled; OnResume then calls displayUIState, which enables Start when a
          /// reader is connected.
          /// </summary>
          protected override void OnCreate(Bundle savedInstanceState)
          {
               // Keeps the display on for the whole scanning session so the device does not sleep
               // mid-inventory.
               Window.AddFlags(WindowManagerFlags.KeepScreenOn);

               base.OnCreate(savedInstanceState);

               SetContentView(Resource.Layout.scan);
               // A smaller layout is used on devices with a built-in reader; both layouts must
               // contain the same view IDs used below.
               if (EmCheckApplication.InternalZebraReaderDetected())
               {
                    SetContentView(Resource.Layout.scan4Small);
               }
               else
               {
                    SetContentView(Resource.Layout.scan);
               }

               // The adapter is kept on the application object rather than in a field here, so
               // other code that holds EmCheckApplication.Current can use the same list contents.
               EmCheckApplication.Current.PldArrayAdapter = new ArrayAdapter<String>(this, Resource.Layout.item);

               resultsListView = FindViewById<ListView>(Resource.Id.listResults);
               resultsImageView = FindViewById<ImageView>(Resource.Id.scanImageView);

               completionStatusTextView = FindViewById<TextView>(Resource.Id.CompletionStatusTextView);
               imgScrollView = FindViewById<ScrollView>(Resource.Id.scrollView1);

               resultsListView.Adapter = EmCheckApplication.Current.PldArrayAdapter;
               resultsListView.FastScrollEnabled = true;

               // GuiEnabled picks the display mode: the scrollable equipment image when true, the
               // text list when false; initView sets the same visibility again after loading.
               if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
               {
                    resultsListView.Visibility = Android.Views.ViewStates.Gone;
                    imgScrollView.Visibility = Android.Views.ViewStates.Visible;
               }
               else
               {
                    imgScrollView.Visibility = Android.Views.ViewStates.Gone;
                    resultsListView.Visibility = Android.Views.ViewStates.Visible;
               }

               startButton = FindViewById<Button>(Resource.Id.StartButton);
               // StopButton_Click and DoneButton_Click below are not attached; the lambdas here
               // carry the same logic for Stop and Done.
               startButton.Click += StartButton_Click;

               stopButton = FindViewById<Button>(Resource.Id.StopButton);
               stopButton.Click += (object sender, EventArgs e) =>
               {
                    doStopScan();
               };

               doneButton = FindViewById<Button>(Resource.Id.DoneButton);
               // Done stops any scan, returns the reader listeners to their application-wide
               // owners, then hands Result.Ok back to the calling activity.
               doneButton.Click += (object sender, EventArgs e) =>
               {
                    doStopScan();
                    ReleaseReader();
                    SetResult(Result.Ok);
                    Finish();
               };
               // For the "CYNENIA" reader, responders on the shared commander are reset so that
               // only this screen's LoggerResponder and the synchronous responder receive replies
               // while scanning.
               if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    EmCheckApplication.commander.ClearResponders();
                    EmCheckApplication.commander.RemoveSynchronousResponder();

                    // LoggerResponder messages reach GenericModelHandler as LOG_MESSAGE, which
                    // carries the tag IDs and end-of-round notices.
                    EmCheckApplication.commander.AddResponder(new LoggerResponder());
                    EmCheckApplication.commander.AddSynchronousResponder();

                    // ScanModel runs the inventory command; its handler holds a weak reference to
                    // this activity and passes results back here.
                    mModel = new ScanModel();
                    mModel.setHandler(new GenericModelHandler(this));
               }

               // The Elapsed handler runs on a thread-pool thread, not the UI thread.
               scanTimer = new System.Timers.Timer();
               scanTimer.AutoReset = true;
               scanTimer.Interval = 100;
               scanTimer.Elapsed += new ElapsedEventHandler(ScanTimerTick);

               // Disabled until OnResume checks the reader connection through displayUIState.
               startButton.Enabled = false;
               stopButton.Enabled = false;

               initView();

               // For "SLED" the application's own event listener is removed and this activity's
               // added, so read events arrive here; errors from a missing or disconnected reader
               // are ignored.
               if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    sledEventHandler = new SLEDRfidEventHandler(this);
                    try
                    {
                         EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(EmCheckApplication.sledRfidEventHandler);
                         EmCheckApplication.mConnectedReader.Events.AddEventsListener(sledEventHandler);

                         // Disconnect events are turned off while this screen owns the reader;
                         // ReleaseReader turns them back on along with battery events.
                         EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(false);
                    }
                    catch {; }
               }
               else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    // For "NordicEXA51" the listener is set to null first and then to this
                    // activity's listener, and the trigger flag and tag counter start from zero.
                    nurApiListener = new NurApiListener(this);

                    EmCheckApplication.mNurApi.Listener = null;
                    EmCheckApplication.mNurApi.Listener = nurApiListener;
                    mTriggerDown = false;
                    mTagsAddedCounter = 0;
               }
          }

          /// <summary>
          /// Undoes the reader setup done in OnCreate for the selected type; it is called only from
          /// the Done paths, not from OnPause or OnDestroy.
          /// </summary>
          void ReleaseReader()
          {
               // Clears the commander's responders and detaches the inventory command and
               // responder from mModel, so the model stops issuing commands for this screen.
               if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    EmCheckApplication.commander.ClearResponders();
                    EmCheckApplication.commander.RemoveSynchronousResponder();

                    mModel.MInventoryCommand = null;
                    mModel.MInventoryResponder = null;
               }
               else if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    // Restores battery and disconnect events and the application-wide SLED
                    // listener, then disposes this activity's listener; any exception, for example
                    // from a reader that is no longer connected, is ignored.
                    try
                    {
                         EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                         EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);

                         EmCheckApplication.mConnectedReader.Events.RemoveEventsListener(sledEventHandler);
                         EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler);

                         sledEventHandler.Dispose();
                    }
                    catch {; }
               }
               else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    // Only removes the listener; OnResume is what installs it again.
                    if (EmCheckApplication.mNurApi != null)
                    {
                         EmCheckApplication.mNurApi.Listener = null;
                    }
               }
          }

          /// <summary>
          /// Loads the equipment data if needed and prepares the selected display mode (coloured
          /// image or text list), then shows the completion status.
          /// </summary>
          private void initView()
          {
               bool initialisationFailed = false;
               // Has aircraft been loaded?
               if (!AppManager.Instance.DataProvider.IsListLoaded)
               {
                    // initialiseTagsOnMultiScanInit is passed '^' and returns true on success; a
                    // false result cancels the screen.
                    initialisationFailed = !EltemexUtilShared.initialiseTagsOnMultiScanInit('^');
               }
               // On failure the scan is stopped, the result is set to Canceled, and
               // CustomTimerTask is scheduled to run 1800 ms later on a Java timer thread.
               if (initialisationFailed)
               {
                    doStopScan();
                    SetResult(Android.App.Result.Canceled);
                    Java.Util.Timer t = new Java.Util.Timer();
                    t.Schedule(new CustomTimerTask(this), 1800);
                    return;
               }
               else
               {
                    // Has any scanned data been loaded?
                    if (!AppManager.Instance.DataProvider.IsListLoaded)
                    {
                         // Checked again after initialisation so that image loading, box sizes and
                         // colour setup run once per loaded list, not on every entry to this
                         // screen.
                         AppManager.Instance.DataProvider.IsListLoaded = true;
                         AppManager.Instance.DataProvider.IsTagAdded = false;
                         if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                         {
                              file = null;
                              EmCheckApplication.Current.OriginalImage = null;

                              try
                              {
                                   // The image is read from ApplicationDir using the aircraft's
                                   // GuiImageFileName; if it is missing or cannot be decoded, the
                                   // toast reports it and OriginalImage stays null.
                                   file = new Java.IO.File(AppManager.Instance.Settings.ApplicationDir, AppManager.Instance.DataProvider.Aircraft.GuiImageFileName);
                                   bitmap = BitmapFactory.DecodeFile(file.AbsolutePath);
                                   resultsImageView.SetImageBitmap(bitmap);
                                   // We must manually set the bitmap from the ScrollView to be mutable.  We can draw on bitmaps that 
                                   // are created as mutable but the ScrollView image is viewable as immutable, meaning 
                                   if (!bitmap.IsMutable)
                                   {
                                        // Canvas drawing needs a mutable bitmap, so an immutable
                                        // decode is rebuilt through convertToMutable, which
                                        // recycles the original.
                                        EmCheckApplication.Current.OriginalImage = convertToMutable(bitmap);
                                   }
                                   else
                                   {
                                        EmCheckApplication.Current.OriginalImage = bitmap;
                                   }
                              }
                              catch (Exception e)
                              {
                                   Toast.MakeText(this, "Error loading image: " + e.Message, ToastLength.Long).Show();
                                   EmCheckApplication.LogUnhandledException(e);
                              }
                              // Box size is the company cell size times the aircraft scaling
                              // factor; for example, a cell width of 100 and a factor of 1.25
                              // gives 125. Math.Round rounds halves to even, so 62.5 becomes 62.
                              AppManager.Instance.DataProvider.EquipmentBoxWidth =
                                   Convert.ToInt32(Math.Round(AppManager.Instance.DataProvider.CompanyConfig.GuiCellWidth
                                        * AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor));
                              AppManager.Instance.DataProvider.EquipmentBoxHeight =
                                   Convert.ToInt32(Math.Round(AppManager.Instance.DataProvider.CompanyConfig.GuiCellHeight
                                        * AppManager.Instance.DataProvider.Aircraft.GuiScalingFactor));
                              // Each colour is inserted at the integer value of its RfidStatus,
                              // because drawGuiLocations looks colours up by that same value;
                              // List.Insert throws if an index is past the current count, so the
                              // order of these inserts matters.
                              EmCheck.ApplicationManager.Instance.Brushes.Clear();
                              EmCheck.ApplicationManager.Instance.Brushes.Insert((int)RfidStatus.Unknown, EmCheck.EltemexUtil.FromHex(AppManager.Instance.DataProvider.CompanyConfig.ReportColorUnknown));
                              EmCheck.ApplicationManager.Instance.Brushes.Insert((int)RfidStatus.Ok, EmCheck.EltemexUtil.FromHex(AppManager.Instance.DataProvider.CompanyConfig.ReportColorOK));
                              EmCheck.ApplicationManager.Instance.Brushes.Insert((int)RfidStatus.Expired,  EmCheck.EltemexUtil.FromHex(AppManager.Instance.DataProvider.CompanyConfig.ReportColorExpired));
                              EmCheck.ApplicationManager.Instance.Brushes.Insert((int)RfidStatus.MissingDate, EmCheck.EltemexUtil.FromHex(AppManager.Instance.DataProvider.CompanyConfig.ReportColorMissingDate));
                              EmCheck.ApplicationManager.Instance.Brushes.Insert((int)RfidStatus.Expiring, EmCheck.EltemexUtil.FromHex(AppManager.Instance.DataProvider.CompanyConfig.ReportColorExpiring));
                         }
                    }
               }
               if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
               {
                    resultsListView.Visibility = Android.Views.ViewStates.Gone;
                    resultsImageView.Visibility = Android.Views.ViewStates.Visible;
                    imgScrollView.Visibility = Android.Views.ViewStates.Visible;

                    // Starts the search for the lowest, then right-most equipment box from the
                    // origin.
                    AppManager.Instance.DataProvider.BottomRightEquipmentLocation = new MyPoint(0, 0);

                    try
                    {
                         // The scroll image and the canvas share the same bitmap, so rectangles
                         // drawn on the canvas appear in the image.
                         EmCheckApplication.Current.ScrollViewImage = EmCheckApplication.Current.OriginalImage;
                         EmCheckApplication.Current.Canvas = new Canvas(EmCheckApplication.Current.ScrollViewImage);
                         EmCheckApplication.Current.Paint = new Paint();
                         // Keeps the box with the greatest Y and, for equal Y, the greatest X; for
                         // example, boxes at (10,50), (40,50) and (5,30) give (40,50).
                         foreach (KeyValuePair<string, SummaryCount> s in AppManager.Instance.DataProvider.PldSummaryCounts)
                         {
                              if ((s.Value.EquipmentBoxTopLeft.Y > AppManager.Instance.DataProvider.BottomRightEquipmentLocation.Y)
                                   || ((s.Value.EquipmentBoxTopLeft.Y == AppManager.Instance.DataProvider.BottomRightEquipmentLocation.Y) 
                                        && (s.Value.EquipmentBoxTopLeft.X > AppManager.Instance.DataProvider.BottomRightEquipmentLocation.X)))
                              {
                                   AppManager.Instance.DataProvider.BottomRightEquipmentLocation = s.Value.EquipmentBoxTopLeft;
                              }
                         }

                         // Earlier scan results are drawn only when tags have already been
                         // scanned; the rescanned flag is then cleared.
                         if (AppManager.Instance.DataProvider.ScannedTagCount > 0)
                         {
                              drawGuiLocations();
                              EmCheckApplication.rescanned = false;
                         }

                         resultsImageView.SetImageBitmap(EmCheckApplication.Current.ScrollViewImage);
                         // Posted so the scroll to the bottom runs after layout, when the image
                         // height is known.
                         imgScrollView.Post(() => imgScrollView.FullScroll(Android.Views.FocusSearchDirection.Down));
                    }
                    catch (Exception)
                    {
                         // Any failure here, such as a null OriginalImage making the Canvas
                         // constructor throw, switches the aircraft to list mode for later code.
                         AppManager.Instance.DataProvider.Aircraft.GuiEnabled = false;
                    }
               }
               else
               {
                    // list setup
                    resultsListView.Visibility = Android.Views.ViewStates.Visible;
                    resultsImageView.Visibility = Android.Views.ViewStates.Gone;

                    // The list is rebuilt from updateNonGuiPldSummaryCountsOnMultiScanInit; a null
                    // result leaves the adapter empty.
                    EmCheckApplication.Current.PldArrayAdapter.Clear();
                    EmCheckApplication.lbRfidItems.Clear();

                    EmCheckApplication.lbRfidItems = EltemexUtilShared.updateNonGuiPldSummaryCountsOnMultiScanInit();

                    if (EmCheckApplication.lbRfidItems != null)
                    {
                         EmCheckApplication.Current.PldArrayAdapter.AddAll(EmCheckApplication.lbRfidItems);
                    }
               }
               completionStatusTextView.Text = AppManager.Instance.DataProvider.CompletionStatusString;
          }

          /// <summary>
          /// Draws one filled rectangle per equipment summary, coloured by its scan status at
          /// CheckDate, onto the shared canvas behind ScrollViewImage.
          /// </summary>
          public void drawGuiLocations()
          {
               SummaryCount s;
               foreach (KeyValuePair<string, SummaryCount> kvpair in AppManager.Instance.DataProvider.PldSummaryCounts)
               {
                    s = kvpair.Value;

                    // The status enum is cast to int to index Brushes, which initView filled in
                    // that order.
                    EmCheckApplication.Current.Paint.Color = (Color)EmCheck.ApplicationManager.Instance.Brushes[(int)s.getScanLocationStatus(AppManager.Instance.DataProvider.CheckDate)];
                    // The rectangle is inset 8 px left and right and 14 px from the top, and
                    // reaches the full box height; for example, top-left (100,200), width 125 and
                    // height 60 give Rect(108,214,217,260).
                    EmCheckApplication.Current.Canvas.DrawRect(new Rect(s.EquipmentBoxTopLeft.X + 8, s.EquipmentBoxTopLeft.Y + 14, s.EquipmentBoxTopLeft.X + AppManager.Instance.DataProvider.EquipmentBoxWidth - 8, s.EquipmentBoxTopLeft.Y + AppManager.Instance.DataProvider.EquipmentBoxHeight), EmCheckApplication.Current.Paint);
               }
               s = null;
          }

          /// <summary>
          /// Runs one inventory round per timer start for the "CYNENIA" and "SLED" readers; the
          /// Nordic reader streams instead and does not use the timer.
          /// </summary>
          private void ScanTimerTick(object sender, ElapsedEventArgs e)
          {
               // Returns at once when isTimerRunning is false.
               if (!isTimerRunning)
                    return;

               // Stops the repeating timer before scanning so the next round starts only when the
               // end-of-round handling starts it again.
               scanTimer.Stop();
               isTimerRunning = false;

               if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    // Output power is set to 29 on each round before the inventory command is
                    // sent.
                    mModel.MInventoryCommand.OutputPower = 29;
                    mModel.scan();
               }
               else if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
               {
                    // SLED is already in inventory mode so the enclosing if is required
                    if (EmCheckApplication.IsConnected())
                    {
                         try
                         {
                              // The lock keeps the in-progress check and the Perform call
                              // together, alongside the Stop call in doStopScan and the lifecycle
                              // methods.
                              lock (iLock)
                              {
                                   // sledInventoryInProgress is kept up to date by
                                   // SLEDRfidEventHandler.EventStatusNotify from the reader's
                                   // start and stop events.
                                   if (!EmCheckApplication.sledInventoryInProgress)
                                   {
                                        EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                                   }
                              }
                         }
                         catch { ;  }
                    }
               }
          }

          /// <summary>
          /// Back does nothing, so Done is the only way out of this screen that restores the reader
          /// listeners.
          /// </summary>
          public override void OnBackPressed()
          {
               // do nothing at the moment as back button clashes with CYNENIA API when changing buildings
          }

          /// <summary>
          /// Pausing halts the timer and disables both buttons; a scan in progress on a "SLED" or
          /// Nordic reader is not stopped here.
          /// </summary>
          protected override void OnPause()
          {
               lock (iLock)
               {
                    base.OnPause();

                    // Stopping the timer and clearing the flag together keep ScanTimerTick from
                    // starting a new round while paused.
                    scanTimer.Stop();
                    isTimerRunning = false;

                    startButton.Enabled = false;
                    stopButton.Enabled = false;

                    // Disables the "CYNENIA" model while the screen is paused; OnResume enables it
                    // again.
                    if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         mModel.setEnabled(false);
                    }
               }
          }

          /// <summary>
          /// Re-enables the reader model or listener and sets the buttons from the current
          /// connection state.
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
                    else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         // The Nordic listener is installed again because ReleaseReader or other
                         // screens may have replaced it.
                         if (EmCheckApplication.mNurApi != null)
                         {
                              EmCheckApplication.mNurApi.Listener = nurApiListener;
                         }
                    }

                    // After resume Start is enabled only when connected and Stop is disabled, even
                    // if a scan was running before the pause.
                    displayUIState();
               }
          }

          /// <summary>
          /// Releases the timer and, in GUI mode, the drawing objects and the image file and bitmap
          /// loaded in initView.
          /// </summary>
          protected override void OnDestroy()
          {
               base.OnDestroy();
               // The timer is stopped before Dispose and then set to null, so later calls on
               // scanTimer from this instance would throw.
               scanTimer.Stop();
               isTimerRunning = false;
               scanTimer.Dispose();
               scanTimer = null;

               // Canvas and Paint are shared on the application object; they are cleared here so
               // the next visit builds new ones in initView.
               if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
               {
                    EmCheckApplication.Current.Canvas.Dispose();
                    EmCheckApplication.Current.Canvas = null;
                    EmCheckApplication.Current.Paint = null;

                    // file is non-null only when initView loaded the image in this instance, which
                    // is when bitmap was also set.
                    if (file != null)
                    {
                         file.Dispose();
                         file = null;
                         bitmap.Dispose();
                         bitmap = null;
                    }
               }
          }
          /// <summary>
          /// Returns true without adding items, so the options menu has no entries.
          /// </summary>
          public override bool OnCreateOptionsMenu(IMenu menu)
          {
               return true;
          }

          public override bool OnPrepareOptionsMenu(IMenu menu)
          {
               return base.OnPrepareOptionsMenu(menu);
          }

          public override bool OnOptionsItemSelected(IMenuItem item)
          {
               return base.OnOptionsItemSelected(item);
          }

          /// <summary>
          /// Sets the buttons for the idle state: Start only when a reader is connected, Stop
          /// disabled.
          /// </summary>
          private void displayUIState()
          {
               if (EmCheckApplication.IsConnected())
               {
                    startButton.Enabled = true;
                    stopButton.Enabled = false;
               }
               else
               {
                    startButton.Enabled = false;
                    stopButton.Enabled = false;
               }
          }

          // Within the received Handler
          private void updateUI(string tagID)
          {
               // Called on the UI thread for each tag ID from any reader; when nothing is left to
               // scan, incoming reads just stop the scan.
               if (AppManager.Instance.DataProvider.TagsToScan == 0)
               {
                    doStopScan();
                    return;
               }

               string tagNomenclature = null;

               // Nullity and Whitespace check... inventory should always return the TagID, Standard Compliance... WHEN *AUTHENTICATED*?
               if (string.IsNullOrEmpty(tagID))
               {
                    return;
               }

               // IDs are normalised before the duplicate check, so " e2801160 " and "E2801160"
               // count as the same tag.
               tagID = tagID.Trim().ToUpper();

               // Duplication... should never happen, when RFID Tool operates per standard tag complance, but standards aren't
               // policed. Therefore may wish to consider other ways to control situations where no/incorrect header/magic is used.
               if (AppManager.Instance.DataProvider.ScannedTagIDsAndValues.ContainsKey(tagID))
               {
                    // Each ID is handled once per loaded list, whether it matched equipment or
                    // not.
                    return;
               }

               try
               {
                    string cageCode, partNo;
                    // extractTagData splits the ID into cage code, part number and nomenclature,
                    // using the company setting for whether a cage code is present.
                    if (!RfidUtils.extractTagData(tagID, AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode, out cageCode, out partNo, out tagNomenclature))
                    {
                         // IDs that cannot be parsed, or that make the parser throw, are stored
                         // with an empty value so later reads of the same tag are skipped at the
                         // duplicate check.
                         AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(tagID, string.Empty);
                         return;
                    }
               }
               catch
               {
                    AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(tagID, string.Empty);
                    return;
               }

               // processTag matches the tag to the equipment list and draws on ScrollViewImage;
               // only a true result marks a scan as performed and refreshes the display.
               if (EmCheckApplication.Current.processTag(tagID, tagNomenclature, string.Empty, EmCheckApplication.Current.ScrollViewImage))
               {
                    AppManager.Instance.DataProvider.RfidScanPerformed = true;
                    completionStatusTextView.Text = AppManager.Instance.DataProvider.CompletionStatusString;
                    if (resultsImageView != null)
                    {
                         resultsImageView.SetImageBitmap(EmCheckApplication.Current.ScrollViewImage);
                         // imageY is read from the application after processTag, which is expected
                         // to set it to the vertical position of the matched equipment.
                         ScrollToLocation(EmCheckApplication.imageY);
                    }
               }

               // do not merge with above block as two new conditions need to be checked
               if (AppManager.Instance.DataProvider.TagsToScan == 0)
               {
                    // Checked again after processing, because this tag may have been the last one
                    // needed.
                    completionStatusTextView.Text = AppManager.Instance.DataProvider.CompletionStatusString;
                    doStopScan();
               }
          }

          /// <summary>
          /// Scrolls the image view vertically to y, at x 0, in GUI mode; in list mode nothing
          /// happens.
          /// </summary>
          private void ScrollToLocation(int y)
          {
               if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled) imgScrollView.ScrollTo(0, y);
          }

          /// <summary>
          /// Stops scanning for the selected reader type, then resets the buttons and timer and
          /// plays the closing beep if a scan was running.
          /// </summary>
          private void doStopScan()
          {
               try
               {
                    // For "CYNENIA" no stop command is sent; stopping the timer below prevents the
                    // next inventory round.
                    if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         startButton.Enabled = EmCheckApplication.commander.IsConnected;
                    }
                    if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         // Setting rfidStopRequested first keeps EventReadNotify from starting
                         // another inventory once the current one stops.
                         EmCheckApplication.rfidStopRequested = true;
                         try
                         {
                              
                              lock (iLock)
                              {
                                   // Stop is called only while the reader reports an inventory
                                   // running; exceptions from the reader are ignored so the button
                                   // and timer reset below still happen.
                                   if (EmCheckApplication.sledInventoryInProgress)
                                   {
                                        EmCheckApplication.mConnectedReader.Actions.Inventory.Stop();
                                   }
                              }


                         }
                         catch (Exception)
                         {
                         }
                         startButton.Enabled = EmCheckApplication.IsConnected();
                         // The beeper is set to LowBeep after stopping; StartButton_Click sets
                         // QuietBeep when a new scan begins.
                         EmCheckApplication.mConnectedReader.Config.BeeperVolume = BEEPER_VOLUME.LowBeep;
                    }
                    if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         // Clears the Nordic trigger flag so the listener does not restart the
                         // stream when the stopped event arrives.
                         StopInventoryStream();

                         startButton.Enabled = EmCheckApplication.IsConnected();
                    }
                    // The timer is stopped for every reader type, so a pending tick cannot start
                    // another round.
                    stopButton.Enabled = false;
                    scanTimer.Stop();
                    isTimerRunning = false;
                    // The beep plays only if Start set scanInProgress, so stops caused by the
                    // completion checks in updateUI or a failed init do not beep twice.
                    if (scanInProgress)
                    {
                         EmCheck.EltemexUtil.playBeep();
                         scanInProgress = false;
                    }
               }
               catch (Exception)
               {
                    // If anything above throws, Stop stays enabled so the user can try stopping
                    // again.
                    startButton.Enabled = false;
                    stopButton.Enabled = true;
               }
          }


          /**
           * Converts a immutable bitmap to a mutable bitmap. This operation doesn't allocates
           * more memory that there is already allocated.
           * 
           * @param imgIn - Source image. It will be released, and should not be used more
           * @return a copy of imgIn, but muttable.
           */
          public static Bitmap convertToMutable(Bitmap imgIn)
          {
               // Writes the pixel data of imgIn into a memory-mapped temp file in ApplicationDir,
               // recycles imgIn, creates a new bitmap of the same size and config
               // (Bitmap.CreateBitmap with a width, height and config returns a mutable one), and
               // copies the pixels back from the map. Callers must not use the bitmap they passed
               // in afterwards. On FileNotFoundException or IOException the stack trace is printed
               // and the returned value is whatever imgIn holds at that point. The temp file is
               // deleted in the finally block as well.
               Java.IO.File file = null;
               try
               {
                    //this is the file going to use temporally to save the bytes. 
                    // This file will not be a image, it will store the raw image data.
                    file = new Java.IO.File(AppManager.Instance.Settings.ApplicationDir, "temp.tmp");


                    // Open an RandomAccessFile
                    // Make sure you have added uses-permission android:name="android.permission.WRITE_EXTERNAL_STORAGE"
                    // into AndroidManifest.xml file
                    Java.IO.RandomAccessFile randomAccessFile = new Java.IO.RandomAccessFile(file, "rw");

                    // get the width and height of the source bitmap.
                    int width = imgIn.Width;
                    int height = imgIn.Height;
                    Android.Graphics.Bitmap.Config type = imgIn.GetConfig();

                    //Copy the byte to the file
                    //Assume source bitmap loaded using options.inPreferredConfig = Config.ARGB_8888;
                    Java.Nio.Channels.FileChannel channel = randomAccessFile.Channel;
                    // The mapped region is RowBytes times height, which is the full size of the
                    // pixel data that CopyPixelsToBuffer writes.
                    Java.Nio.MappedByteBuffer map = channel.Map(Java.Nio.Channels.FileChannel.MapMode.ReadWrite, 0, imgIn.RowBytes * height);
                    imgIn.CopyPixelsToBuffer(map);
                    //recycle the source bitmap, this will be no longer used.
                    imgIn.Recycle();
                    // Asks the .NET runtime to run garbage collection after the source is
                    // recycled, before the new bitmap is allocated.
                    System.GC.Collect();// try to force the bytes from the imgIn to be released

                    //Create a new bitmap to load the bitmap again. Probably the memory will be available. 
                    imgIn = Android.Graphics.Bitmap.CreateBitmap(width, height, type);
                    // The buffer position is reset to 0 because CopyPixelsToBuffer advanced it to
                    // the end.
                    map.Position(0);
                    //load it back from temporary 
                    imgIn.CopyPixelsFromBuffer(map);
                    //close the temporary file and channel , then delete that also
                    channel.Close();
                    randomAccessFile.Close();

                    // delete the temp file
                    file.Delete();

               }
               catch (Java.IO.FileNotFoundException e)
               {
                    e.PrintStackTrace();
               }
               catch (Java.IO.IOException e)
               {
                    e.PrintStackTrace();
               }
               finally
               {
                    // Deletes the temp file whether or not the copy succeeded.
                    if (file != null)
                         file.Delete();
               }


               // Returns the new mutable bitmap on success.
               return imgIn;
          }

          /// <summary>
          /// Shared lock for the SLED inventory start and stop checks and for the OnPause and
          /// OnResume bodies.
          /// </summary>
          object iLock = new object();

          #region Generic Model Handler
          /// <summary>
          /// Handles messages from the "CYNENIA" LoggerResponder on the UI thread, since it is
          /// created in OnCreate with the default looper.
          /// </summary>
          class GenericModelHandler : Handler
          {
               /// <summary>
               /// A weak reference, so a pending message does not keep a finished activity alive;
               /// messages that arrive after collection are dropped.
               /// </summary>
               System.WeakReference weakRef;

               public GenericModelHandler(MultiScanActivity scanActivity)
               {
                    weakRef = new System.WeakReference(scanActivity);
               }

               /// <summary>
               /// Sealed so subclasses cannot bypass the weak-reference check before dispatch.
               /// </summary>
               public sealed override void HandleMessage(Message msg)
               {
                    MultiScanActivity strongRef = (MultiScanActivity)weakRef.Target;
                    if (strongRef != null)
                    {
                         HandleMessage(msg, strongRef);
                    }
               }

               /// <summary>
               /// LOG_MESSAGE text is either an end-of-round notice, a no-transponder notice, or a
               /// tag ID to pass to updateUI; other message codes and any exception are ignored.
               /// </summary>
               public void HandleMessage(Message msg, MultiScanActivity multiScanActivity)
               {
                    try
                    {
                         // switch on the message code; only LOG_MESSAGE is acted on.
                         switch (msg.What)
                         {
                              case LoggerResponder.LOG_MESSAGE:

                                   // The message object is cast to a string; empty text is
                                   // ignored.
                                   string logmsg = (string)msg.Obj;
                                   if (string.IsNullOrEmpty(logmsg))
                                   {
                                        return;
                                   }
                                   // At the end of an inventory round, the next round is started
                                   // through the timer, but only while Start is disabled, which is
                                   // how a running scan is recognised here.
                                   if ("EOR_NOTIFICATION".Equals(logmsg))
                                   {
                                        // After doStopScan, Start is enabled for a connected
                                        // reader, so end-of-round messages stop restarting the
                                        // timer.
                                        if (!multiScanActivity.startButton.Enabled)
                                        {
                                             if (!multiScanActivity.isTimerRunning)
                                             {
                                                  multiScanActivity.scanTimer.Start();
                                                  multiScanActivity.isTimerRunning = true;
                                             }
                                        }
                                        break;
                                   }
                                   else if ("NO_TRANSPONDER".Equals(logmsg))
                                   {
                                        // A round with no tags is treated like a normal end of
                                        // round, so scanning keeps trying.
                                        if (!multiScanActivity.startButton.Enabled)
                                        {
                                             if (!multiScanActivity.isTimerRunning)
                                             {
                                                  multiScanActivity.scanTimer.Start();
                                                  multiScanActivity.isTimerRunning = true;
                                             }
                                        }
                                        break;
                                   }
                                   else
                                   {
                                        // Any other text is taken to be a tag ID.
                                        multiScanActivity.updateUI(logmsg);
                                   }
                                   break;

                              default:
                                   break;
                         }
                    }
                    catch (System.Exception)
                    {
                    }
               }
          }
          #endregion

          #region SLEDRFID5200 specific classes

          /// <summary>
          /// Asynchronous Event Handler for for SLED devices
          /// </summary>
          public class SLEDRfidEventHandler : Java.Lang.Object, IRfidEventsListener
          {
               /// <summary>
               /// Listener for "SLED" reader events, holding the activity weakly; read events pass
               /// tags to updateUI and start the next inventory, and status events keep
               /// EmCheckApplication.sledInventoryInProgress current.
               /// </summary>
               private WeakReference weakRef;

               public SLEDRfidEventHandler(MultiScanActivity scanActivity)
               {
                    weakRef = new WeakReference(scanActivity);
               }

               /// <summary>
               /// Notified by the library whenever tag read events are available
               /// </summary>
               /// <param name="e"></param>
               public async void EventReadNotify(RfidReadEvents e)
               {
                    // The weak reference is read once here; the lambdas below capture this strong
                    // reference.
                    MultiScanActivity strongRef = (MultiScanActivity)weakRef.Target;
                    try
                    {
                         if (EmCheckApplication.mConnectedReader != null)
                         {
                              // Once doStopScan has set rfidStopRequested, read events are
                              // ignored, including any tags still buffered.
                              if (EmCheckApplication.rfidStopRequested != true)
                              {
                                   // Get the tag data
                                   TagData[] tdCollection = EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                                   // Up to 100 buffered tags are fetched per event.
                                   if (tdCollection != null)
                                   {

                                        foreach (TagData tagData in tdCollection)
                                        {
                                             // Each tag is posted to the UI thread on its own,
                                             // because updateUI touches views and the shared tag
                                             // data.
                                             strongRef.RunOnUiThread(new Action(() =>
                                             {
                                                  strongRef.updateUI(tagData.TagID);
                                             }));
                                        }
                                        // Checked again because a stop may have been requested
                                        // while the tags were being posted.
                                        if (EmCheckApplication.rfidStopRequested != true)
                                        {
                                             try
                                             {
                                                  // A new inventory starts only if the reader has not
                                                  // already reported one in progress; reader
                                                  // exceptions are ignored.
                                                  if (!EmCheckApplication.sledInventoryInProgress)
                                                  {
                                                       EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                                                  }
                                             }
                                             catch
                                             {
                                                  ;
                                             }
                                        }

                                   }
                                   else
                                   {
                                        // When no tags come back, the timer is started for another
                                        // attempt.
                                        if (EmCheckApplication.rfidStopRequested != true)
                                        {
                                             try
                                             {
                                                  // isTimerRunning is not changed here.
                                                  strongRef.scanTimer.Start();
                                             }
                                             catch
                                             {
                                                  ;
                                             }
                                        }
                                   }
                              }
                         }
                    }
                    catch (System.Exception ex)
                    {
                         // Any other failure is shown to the user through showMessage with the
                         // exception text.
                         await EmCheckApplication.showMessage(strongRef, ex.Message, "Y");
                    }
               }

               /// <summary>
               /// Notified by the library whenever status events are available
               /// </summary>
               /// <param name="e"></param>
               public void EventStatusNotify(RfidStatusEvents e)
               {
                    // Only the inventory start and stop events are acted on; other status types
                    // are ignored.
                    MultiScanActivity strongRef = (MultiScanActivity)weakRef.Target;
                    // The stop event clears the in-progress flag, which lets the next Perform from
                    // EventReadNotify or ScanTimerTick go ahead.
                    if (e.StatusEventData.StatusEventType == STATUS_EVENT_TYPE.InventoryStopEvent)
                    {
                         EmCheckApplication.LogDebug("Inventory Stop event");
                         EmCheckApplication.sledInventoryInProgress = false;
                    }
                    else if (e.StatusEventData.StatusEventType == STATUS_EVENT_TYPE.InventoryStartEvent)
                    {
                         EmCheckApplication.LogDebug("Inventory Start event");
                         EmCheckApplication.sledInventoryInProgress = true;
                    }
               }
          }

     #endregion

          /// <summary>
          /// Starts a scan on the selected reader: "CYNENIA" through the timer loop, "SLED" with an
          /// immediate inventory, and "NordicEXA51" with an inventory stream.
          /// </summary>
          private void StartButton_Click(object sender, System.EventArgs e)
          {
               // The buttons are switched before any reader call, so an exception thrown before
               // the reader calls, such as from playBeep, puts them back through the catch below.
               try
               {
                    (sender as Button).Enabled = false;
                    // Enabling Stop first gives the user a way to stop even if the reader calls
                    // fail and are ignored.
                    stopButton.Enabled = true;
                    EmCheck.EltemexUtil.playBeep();
                    // Set for every reader type, so doStopScan plays the closing beep once.
                    scanInProgress = true;
                    // For "CYNENIA" the first round runs from the timer 100 ms later; later rounds
                    // follow from the end-of-round messages in GenericModelHandler.
                    if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         if (!isTimerRunning)
                         {
                              scanTimer.Start();
                              isTimerRunning = true;
                         }
                    }
                    else if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         if (EmCheckApplication.IsConnected())
                         {
                              EmCheck.EltemexUtil.playBeep();
                              // turn the beeper back on...
                              // The question is whether this belongs here (scan with a tag)
                              // or at the scan stop
                              EmCheckApplication.mConnectedReader.Config.BeeperVolume = BEEPER_VOLUME.QuietBeep;

                              // rfidStopRequested is cleared so EventReadNotify passes reads
                              // through and re-arms the inventory.
                              EmCheckApplication.rfidStopRequested = false;
                              try
                              {
                                   
                                   stopScanCalled = false;
                                   // Sets power to SLEDMaxPowerLevel before the inventory starts;
                                   // errors from power or Perform are ignored.
                                   EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMaxPowerLevel);
                                   // Perform runs under iLock without checking
                                   // sledInventoryInProgress.
                                   lock (iLock)
                                   {
                                        EmCheckApplication.mConnectedReader.Actions.Inventory.Perform();
                                   }
                              }
                              catch
                              {
                                   ;
                              }
                         }
                    }
                    else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                    {
                         // Nothing starts when the reader is not connected, but Stop stays enabled
                         // and scanInProgress stays set.
                         if (EmCheckApplication.IsConnected())
                         {
                              try
                              {
                                   // Sets power to NordicMaxPowerLevel, then starts the stream;
                                   // errors are ignored.
                                   EmCheckApplication.SetNordicPower(EmCheckApplication.NordicMaxPowerLevel);
                                   StartInventoryStream();
                              }
                              catch
                              {
                                   ;
                              }
                         }
                    }
               }
               catch (System.Exception)
               {
                    (sender as Button).Enabled = true;
                    stopButton.Enabled = false;
               }
          }

          private void StopButton_Click(object sender, System.EventArgs e)
          {
               doStopScan();
          }

          /// <summary>
          /// Same steps as the Done lambda in OnCreate: stop, restore the reader listeners, return
          /// Ok and finish.
          /// </summary>
          private void DoneButton_Click(object sender, System.EventArgs e)
          {
               doStopScan();
               ReleaseReader();

               SetResult(Android.App.Result.Ok);
               Finish();
          }


          // Nordic's API
          public class NurApiListener : Java.Lang.Object, INurApiListener
          {
               /// <summary>
               /// Not assigned anywhere in this class.
               /// </summary>
               NurApi parent;
               /// <summary>
               /// Weak reference to the activity, read once in the constructor.
               /// </summary>
               private WeakReference weakRef;
               /// <summary>
               /// Strong reference taken from weakRef at construction; the event methods use it
               /// directly.
               /// </summary>
               MultiScanActivity strongRef;
               /// <summary>
               /// Used by OnCreate with the current activity.
               /// </summary>
               public NurApiListener(MultiScanActivity scanActivity)
               {
                    weakRef = new WeakReference(scanActivity);
                    strongRef = (MultiScanActivity)weakRef.Target;
               }
               /// <summary>
               /// This constructor leaves strongRef null.
               /// </summary>
               public NurApiListener()
               {
               }

               /// <summary>
               /// The empty event methods satisfy INurApiListener; those events are not used by
               /// this screen.
               /// </summary>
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
               /// Handles Nordic inventory stream events: restarts a stopped stream while a scan is
               /// active, and passes newly added tags to updateUI. Any exception is ignored.
               /// </summary>
               public void InventoryStreamEvent(NurEventInventory p0)
               {
                    try
                    {
                         // The reader stops a stream at the end of a round; the stream is
                         // restarted only while mTriggerDown is set, so doStopScan ends the loop
                         // by clearing it.
                         if (p0.Stopped)
                         {
                              // Each restart beeps through the accessory API when it is supported,
                              // otherwise through playBeep.
                              if (strongRef.mTriggerDown)
                              {
                                   //Restart new stream for each new round.                         
                                   if (EmCheckApplication.mIsAccessorySupported)
                                   {
                                        EmCheckApplication.mAccessoryApi.BeepAsync(20);
                                   }
                                   else
                                   {
                                        EmCheck.EltemexUtil.playBeep();
                                   }
                                   // Unlike StartInventoryStream, the restart does not clear the
                                   // ID buffer or reset mTagsAddedCounter, so tag storage indexes
                                   // keep counting from the previous round.
                                   EmCheckApplication.mNurApi.StartInventoryStream();
                              }
                         }
                         else if (p0.TagsAdded > 0)
                         {
                              // Beep if tags are found
                              if (EmCheckApplication.mIsAccessorySupported)
                              {
                                   // A beep plays for each event that adds tags, not for each tag.
                                   EmCheckApplication.mAccessoryApi.BeepAsync(20);
                              }
                              else
                              {
                                   EmCheck.EltemexUtil.playBeep();
                              }

                              // Get tags from storage
                              NurTagStorage tags = EmCheckApplication.mNurApi.Storage;
                              // Reads only the entries added by this event; for example, with
                              // mTagsAddedCounter 3 and TagsAdded 2, entries 3 and 4 are read and
                              // the counter becomes 5.
                              for (int n = strongRef.mTagsAddedCounter; n < strongRef.mTagsAddedCounter + p0.TagsAdded; n++)
                              {
                                   NurTag tag = tags.Get(n);
                                   // The EPC bytes are turned into a hex string, which updateUI
                                   // then trims and upper-cases.
                                   string epcString = NurApi.ByteArrayToHexString(tag.GetEpc());
                                   // Posting per tag keeps all list and image updates on the UI
                                   // thread; epcString is a new variable on each loop pass, so
                                   // each lambda keeps its own value.
                                   strongRef.RunOnUiThread(new Action(() =>
                                   {
                                        strongRef.updateUI(epcString);
                                   }));
                              }
                              // The counter moves on only after the loop finishes; an exception
                              // part-way through skips this update.
                              strongRef.mTagsAddedCounter += p0.TagsAdded;
                         }
                    }
                    catch (System.Exception )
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
               /// Passes IO change events on to the activity's HandleIOEvent.
               /// </summary>
               public void IOChangeEvent(NurEventIOChange p0)
               {
                    // Nordic HH reader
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

          // Nordic HH reader
          private void HandleIOEvent(NurEventIOChange evnt)
          {
          }

          /// <summary>
          /// Starts a fresh Nordic inventory: clears the reader's ID buffer, starts the stream,
          /// marks the trigger as down and resets the storage counter.
          /// </summary>
          void StartInventoryStream()
          {
               try
               {
                    // Clearing the ID buffer first is what allows mTagsAddedCounter to start again
                    // at 0.
                    EmCheckApplication.mNurApi.ClearIdBuffer();
                    EmCheckApplication.mNurApi.StartInventoryStream();
                    // Set after the stream starts; if StartInventoryStream throws, the flag stays
                    // as it was and the exception is ignored.
                    mTriggerDown = true;
                    mTagsAddedCounter = 0;
               }
               catch (System.Exception )
               {

               }
          }

          /// <summary>
          /// Stops the Nordic stream if it is running and clears the trigger flag so the listener
          /// does not restart it.
          /// </summary>
          void StopInventoryStream()
          {
               try
               {
                    // Stop is sent only while the API reports the stream running.
                    if (EmCheckApplication.mNurApi.IsInventoryStreamRunning)
                    {
                         EmCheckApplication.mNurApi.StopInventoryStream();
                    }
                    // Cleared even when no stream was running, unless the IsInventoryStreamRunning
                    // or stop call throws first.
                    mTriggerDown = false;
               }
               catch (System.Exception )
               {

               }
          }
     }
}
