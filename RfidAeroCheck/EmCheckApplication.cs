/*
 * Acts as the Android application object that holds process-wide state for the scanning app. That
 * state covers the connected RFID reader of whichever type the settings select, the barcode
 * scanner handles, the list adapters and image used to display positions, and the file paths for
 * saved scans. Reader handling branches on the SelectedReaderType string ("CYNENIA", "SLED" or
 * "NordicEXA51"), and CreateReader, IsConnected, DisconnectDevice and DestroyReader each test that
 * string against the matching static fields. Tag events go to shared utility routines that update
 * the data model, after which either the text list adapter or the drawn position image is
 * refreshed here. Message methods filter the configured login, scan-control and post-replacement
 * messages and show them through task-based dialogs that finish when a button is pressed, and
 * dataFlush writes the scanned tags and tag moves to files before updating the stored counts.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Collections;
using System.Threading.Tasks;
using System.Linq;
using System.Net;
using System.Text;
using System.Drawing;
using Android.App;
using Android.Bluetooth;
using Android.Content;
using Android.Graphics;
using Android.Locations;
using Android.OS;
using Android.Preferences;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AsciiCommander = Com.UK.Cynenia.Rfid.Asciiprotocol.AsciiCommander;
using FactoryDefaultsCommand = Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.FactoryDefaultsCommand;
using Stream = System.IO.Stream;
using Com.Soltalin.Nurapi;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using com.solradex.emcheck.android.scan;
using Com.Zebra.Scannercontrol;
using IAsciiCommand = Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand;
using IAsciiCommandResponder = Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder;
using LoggerResponder = Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.LoggerResponder;
using SwitchActionCommand = Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchActionCommand;
using SwitchAction = Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction;
using TriState = Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState;
using EmCheck;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using MWBarcodeScanner;
using com.solradex.emcheck.android.scan.adapter;
using com.solradex.emcheck.android.splash;
using com.solradex.emcheck.android.main;
using Com.Zebra.Rfid.Api3;
using Debug = System.Diagnostics.Debug;
using Handler = Android.OS.Handler;
using Message = Android.OS.Message;
using Encoding = System.Text.Encoding;
using Bool = Java.Lang.Boolean;
using ListView = Android.Widget.ListView;

namespace com.solradex.emcheck.android
{
	/// <summary>
	/// Application subclass whose single instance is published through the static Current property.
	/// Most reader, scanner and flag state lives in static fields, so activities read and change it
	/// directly without a reference to this object.
	/// </summary>
	[Application]
	public class EmCheckApplication : Application, Application.IActivityLifecycleCallbacks
	{
		/// <summary>
		/// Backing field for CurrentActivity; OnActivityCreated overwrites it with each newly
		/// created activity.
		/// </summary>
		private Activity _CurrentActivity;
		public Activity CurrentActivity
		{
			get { return _CurrentActivity; }
			set { _CurrentActivity = value; }
		}
		/// <summary>
		/// Assigned in the constructor, so it is null only before the platform has created the
		/// application object; the alert helpers and the tag display methods go through it.
		/// </summary>
		public static EmCheckApplication Current { get; private set; }
		public static int batteryPowerLevel = 0;
		public static string revision = "";
		/// <summary>
		/// The bitmap, canvas and paint are supplied from outside through the properties below;
		/// drawGuiLocation draws on the canvas and does nothing while ScrollViewImage is null.
		/// </summary>
		private Bitmap scrollViewImage;
		private Bitmap originalImage;
		private Canvas canvas;
		private Paint paint;
		private ExceptionReportListAdapter exceptionReportAdapter;
		private InductionListAdapter inductionAdapter;
		private Hashtable pldContents;
		private ArrayAdapter<string> pldArrayAdapter;
		/// <summary>
		/// Top Y coordinate of the last box drawn by drawGuiLocation, kept static so the display
		/// code can read which part of the image was last marked.
		/// </summary>
		public static int imageY = 0;
		public static bool rescanned = false;
		public static CallingForm CallingForm;
		/// <summary>
		/// Scanning rectangles passed to the barcode library by customDecoderInit, as x, y, width,
		/// height: the 1D rectangle spans 6 to 94 on both axes, and the 2D rectangle spans 20 to 80
		/// across and 6 to 94 down.
		/// </summary>
		private static Rectangle RECT_FULL_1D = new Rectangle(6, 6, 88, 88);
		private static Rectangle RECT_FULL_2D = new Rectangle(20, 6, 60, 88);

		//SLED Zebra Scanner and RFID Reader Variables
		public static RFIDReader mConnectedReader;
		/// <summary>
		/// Holds the antenna configuration last read and written by SetSLEDPower.
		/// </summary>
		public static TagStorageSettings mTagStorageSettings;
		public static AntennaRfConfig mAntennaRfConfig;

		public static int[] powerLevels;
		public static Readers mReaders;
		public static ReaderDevice mReaderDevice;


		/// <summary>
		/// The RFID event handler is removed from the reader in DisconnectDevice; the scanner
		/// handler is created in CreateReader and registered with sdkHandler there.
		/// </summary>
		public static EmCheckMainActivity.SLEDRfidEventHandler sledRfidEventHandler;
		public static EmCheckMainActivity.SLEDScannerEventHandler sledScannerEventHandler;


		/// <summary>
		/// Created by CreateReader for the "SLED" type and closed and nulled by DestroyReaderSLED;
		/// the scanner session methods call it without a null check and catch the failure instead.
		/// </summary>
		public static SDKHandler sdkHandler = null;
		public static EltemexReadTag ReadTag;

		/// <summary>
		/// Created by initNordic; IsConnected and SetNordicPower test it for null, and
		/// DisconnectDevice disconnects and disposes it.
		/// </summary>
		public static NurApi mNurApi;
		public static INurApiAutoConnectTransport mAutoConnectTransport;
		public static bool mIsAccessorySupported;
		public static bool mIsConnected;

		/// <summary>
		/// Command channel for the "CYNENIA" reader; CreateReader creates it only when it is null,
		/// and DestroyReader disposes it and sets it back to null.
		/// </summary>
		public static AsciiCommander commander = null;
		public static BluetoothDevice mDevice = null;
		/// <summary>
		/// Cleared by DisconnectDevice for the "CYNENIA" type so that later code knows the scanner
		/// must be set up again.
		/// </summary>
		public static bool scanInitialized = false;
		/// <summary>
		/// Text rows for list mode; processTag passes this list by reference to the shared tag
		/// routine, which edits it, and then copies it into PldArrayAdapter.
		/// </summary>
		public static List<string> lbRfidItems = new List<string>();

		/// <summary>
		/// Set once CreateReader has built the "SLED" reader and scanner SDK objects; while it is
		/// true, CreateReader returns before rebuilding them.
		/// </summary>
		public static bool sledInitialized = false;

		public static int SLEDMaxPowerLevel = 180;
		public static int SLEDMinPowerLevel = 15;
		/// <summary>
		/// Flags shared with the inventory code; rfidStopRequested and sledInventoryInProgress are
		/// plain statics with no locking.
		/// </summary>
		public static bool sledInventoryInProgress = false;

		public static int NordicMaxPowerLevel = 0;
		public static int NordicMinPowerLevel = 19;

		/// <summary>
		/// Output paths filled in by saveScans, which must run before dataFlush because dataFlush
		/// reads these fields.
		/// </summary>
		public static string TagsFileNamePath;
		public static string TagMovesFileNamePath;

		// holds available readers
		public static IList<ReaderDevice> mAvailableReaders = new List<ReaderDevice>();
		public static bool rfidStopRequested = false;
		public static string statusMessage = string.Empty;
		/// <summary>
		/// List of scanners that GetScannerID searches by name; it is filled outside the methods
		/// shown here.
		/// </summary>
		public static Android.Runtime.JavaList<DCSScannerInfo> mScannerInfoList = new Android.Runtime.JavaList<DCSScannerInfo>();
		/// <summary>
		/// Session id from ConnectSLEDScanner, with -1 meaning no scanner was matched;
		/// DisconnectSLEDScanner ends the session with this id.
		/// </summary>
		public static int mScannerID = -1;
		/// <summary>
		/// Trimmed password typed into the unscanned-upload dialog; it is reset to empty each time
		/// that dialog opens.
		/// </summary>
		public static string PasswordEntered = string.Empty;
		/// <summary>
		/// A non-blank value makes parseAndDisplayErrorMessage show this text in place of the
		/// message it was given, and the method then clears it so it is shown only once.
		/// </summary>
		public static string certValidationError = string.Empty;
		/// <summary>
		/// Reset to false by PerformApplicationStartup before the certificate validation callback
		/// is installed.
		/// </summary>
		public static bool certificateValidated = false;
		public static bool multiscanStructuresInitialized = false;
		public static Com.Soltalin.Nuraccessory.NurAccessoryExtension mAccessoryApi = null;

		public static bool ShowSecondSetOfEyesWarning = false;
		public static string SecondSetOfEyesWarningMessage = string.Empty;

		/// <summary>
		/// The (IntPtr, JniHandleOwnership) constructor is the one the Android runtime uses to
		/// create a managed Application subclass; storing this in Current makes the instance
		/// reachable from static code.
		/// </summary>
		public EmCheckApplication(IntPtr handle, JniHandleOwnership transfer)
		  : base(handle, transfer)
		{
			Current = this;
		}
		public ExceptionReportListAdapter ExceptionReportAdapter
		{
			get { return exceptionReportAdapter; }
			set { exceptionReportAdapter = value; }
		}

		public InductionListAdapter InductionAdapter
		{
			get { return inductionAdapter; }
			set { inductionAdapter = value; }
		}

		public ArrayAdapter<string> PldArrayAdapter
		{
			get { return pldArrayAdapter; }
			set { pldArrayAdapter = value; }
		}

		/// <summary>
		/// Created lazily, so the getter never returns null, even after InitData has set the field
		/// to null.
		/// </summary>
		public Hashtable PldContents
		{
			get
			{
				if (pldContents == null)
				{
					pldContents = new Hashtable();
				}
				return pldContents;
			}

			set { pldContents = value; }
		}

		public Bitmap ScrollViewImage
		{
			get { return scrollViewImage; }
			set { scrollViewImage = value; }
		}

		public Canvas Canvas
		{
			get { return canvas; }
			set { canvas = value; }
		}

		public Paint Paint
		{
			get { return paint; }
			set { paint = value; }
		}

		public Bitmap OriginalImage
		{
			get { return originalImage; }
			set { originalImage = value; }
		}

		/// <summary>
		/// Routes unhandled exceptions from two sources to the same file logger. The Android
		/// runtime raiser reports exceptions that surface through the Java side, and the AppDomain
		/// event reports the rest. Neither handler marks the exception as handled, so logging does
		/// not stop the crash.
		/// </summary>
		public override void OnCreate()
		{
			base.OnCreate();
			AndroidEnvironment.UnhandledExceptionRaiser += (sender, args) =>
			{
				LogUnhandledException(args.Exception);
			};
			//hook in to the application unhandled exception event
			AppDomain.CurrentDomain.UnhandledException += (s, e) =>
			{
				LogUnhandledException((Exception)e.ExceptionObject);

			};



		}

		/// <summary>
		/// Writes one report to errorlog.txt in the personal folder and also logs it. WriteAllText
		/// replaces the file, so only the most recent crash is kept. If writing fails, the original
		/// exception and the write error's message still reach the log.
		/// </summary>
		public static void LogUnhandledException(Exception exception)
		{
			try
			{
				// {0:F} formats the current time with the full date and long time pattern;
				// exception.ToString() adds the type and stack trace after the message.
				string errorMessage = string.Format("Exception Caught:{0:F} The Error Message IS {1}\n\r full stack trace is {2}..... \n\r\n\r", DateTime.Now, exception.Message, exception.ToString());
				System.IO.File.WriteAllText(
					System.IO.Path.Combine(
						System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
						"errorlog.txt"),
					errorMessage);
				Android.Util.Log.Error("Crash Report error not handled", exception.ToString());
			}
			catch (Exception ex)
			{
				Android.Util.Log.Error("Crash Report error not handled", exception.ToString() + " - " + ex.Message);
			}

		}


		/// <summary>
		/// Returns the text saved by LogUnhandledException, or an empty string when the file does
		/// not exist or cannot be read.
		/// </summary>
		public static string readException()
		{
			try
			{

				string error = "";
				string filename = System.IO.Path.Combine(
						System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
						"errorlog.txt");
				if (System.IO.File.Exists(filename))
				{
					error = System.IO.File.ReadAllText(filename);

				}
				return error;
			}
			catch
			{
				return "";
			}

		}

		public override void OnTerminate()
		{
			LogDebug("MAIN OnTerminate");
			// Adapters and PLD contents are released before the readers are torn down;
			// DestroyReader only acts on the branch that matches the current reader type.
			InitData();
			DestroyReader();
			base.OnTerminate();
		}

		/// <summary>
		/// Writes the message to the console and to the Android log under the tag "RfidAeroCheck".
		/// </summary>
		public static void LogDebug(string message)
		{
			System.Console.WriteLine(message);
			Android.Util.Log.Debug("RfidAeroCheck", message);
		}

		/// <summary>
		/// Empties the PLD adapter, disposes the two report adapters and empties the PLD table,
		/// then nulls every field. Callers must set adapters again before the tag display methods
		/// use PldArrayAdapter.
		/// </summary>
		private void InitData()
		{
			if (pldArrayAdapter != null)
			{
				pldArrayAdapter.Clear();
			}
			pldArrayAdapter = null;

			if (exceptionReportAdapter != null)
			{
				exceptionReportAdapter.Dispose();
			}
			exceptionReportAdapter = null;

			if (inductionAdapter != null)
			{
				inductionAdapter.Dispose();
			}
			inductionAdapter = null;



			if (pldContents != null)
			{
				pldContents.Clear();
			}
			pldContents = null;
		}

		/// <summary>
		/// Sends a factory-defaults command only when the type is "CYNENIA" and commander is
		/// connected; every other reader type is left alone.
		/// </summary>
		public static void ResetDevice()
		{
			if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType) && commander.IsConnected)
			{
				commander.ExecuteCommand(new FactoryDefaultsCommand());
			}
		}


		/// <summary>
		/// Works out the connection state for the selected reader type and stores it in
		/// Settings.ScanEnabled as a side effect, so message filters that read ScanEnabled see the
		/// result. A missing reader object or an unknown type counts as disconnected, giving false.
		/// </summary>
		public static bool IsConnected()
		{
			if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (commander != null)
				{
					AppManager.Instance.Settings.ScanEnabled = commander.IsConnected;
				}
				else
				{
					AppManager.Instance.Settings.ScanEnabled = false;
				}
			}
			else if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (EmCheckApplication.mConnectedReader != null)
				{
					AppManager.Instance.Settings.ScanEnabled = EmCheckApplication.mConnectedReader.IsConnected;
				}
				else
				{
					AppManager.Instance.Settings.ScanEnabled = false;
				}
			}
			else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (mNurApi != null)
				{
					AppManager.Instance.Settings.ScanEnabled = mNurApi.IsConnected;
				}
				else
				{
					AppManager.Instance.Settings.ScanEnabled = false;
				}
			}
			else
			{
				AppManager.Instance.Settings.ScanEnabled = false;
			}
			return AppManager.Instance.Settings.ScanEnabled;
		}

		/// <summary>
		/// Disconnects whichever reader the current type names. The "CYNENIA" path disposes the
		/// Bluetooth device and shuts down the commander. The "SLED" path ends the barcode session
		/// before removing the RFID listener and disconnecting. The Nordic path disposes the
		/// transport and then disconnects the API. Errors in the "SLED" and Nordic steps are caught
		/// and ignored.
		/// </summary>
		public static void DisconnectDevice()
		{
			if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (mDevice != null)
				{
					mDevice.Dispose();
				}
				mDevice = null;

				if (commander != null)
				{
					// During the permanent disconnect only a logger responder and the synchronous
					// responder are attached; afterwards all responders are removed again, so no
					// responder from earlier use is left on the commander.
					commander.ClearResponders();
					commander.RemoveSynchronousResponder();
					commander.AddResponder(new LoggerResponder());
					commander.AddSynchronousResponder();
					commander.PermanentlyDisconnect();
					commander.ClearResponders();
					commander.RemoveSynchronousResponder();
				}
				scanInitialized = false;
			}
			if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (EmCheckApplication.mConnectedReader != null && EmCheckApplication.mConnectedReader.IsConnected)
				{
					DisconnectSLEDScanner();
					try
					{
						mConnectedReader.Events.RemoveEventsListener(sledRfidEventHandler);
						mConnectedReader.Disconnect();
					}
					catch { }
				}
			}
			if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (mAutoConnectTransport != null)
				{
					mAutoConnectTransport.Dispose();
				}
				if (mNurApi != null)
				{
					mNurApi.Disconnect();
					// The accessory extension and the API are disposed in separate try blocks, so
					// a failure in the first does not stop the second.
					try
					{
						mAccessoryApi.Dispose();
					}
					catch (Exception) { }
					try
					{
						mNurApi.Dispose();
					}
					catch (Exception) { }
				}
			}
		}

		/// <summary>
		/// Programs the "CYNENIA" reader's trigger so that a single press starts a barcode scan and
		/// a double press does nothing, with switch events reported asynchronously. A failed
		/// command is ignored.
		/// </summary>
		public static void ProgramTriggerForBarcode()
		{
			if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType) && commander.IsConnected)
			{
				try
				{
					SwitchActionCommand switchCommand = SwitchActionCommand.SynchronousCommand();
					switchCommand.AsynchronousReportingEnabled = TriState.Yes;
					switchCommand.SinglePressAction = SwitchAction.Barcode;
					switchCommand.DoublePressAction = SwitchAction.Off;

					commander.ExecuteCommand(switchCommand);
				}
				catch
				{
					//not really a problem
				}
			}
		}

		/// <summary>
		/// Builds the reader objects for the selected type. DestroyReader runs first, so an
		/// existing "CYNENIA" commander is released and a fresh one is created. For "SLED", the
		/// method returns at once if sledInitialized is already set; otherwise it opens the reader
		/// list and configures the barcode scanner SDK.
		/// </summary>
		public void CreateReader(Context context)
		{
			DestroyReader();
			if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType) && commander == null)
			{
				commander = new AsciiCommander(this.ApplicationContext);
			}
			if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (sledInitialized)
				{
					return;
				}
				// On a device with a built-in reader, the serial-transport list is used and its
				// first entry becomes the connected reader, so at least one reader must be listed
				// or indexing [0] throws. Otherwise the list is opened with defaults and
				// SetReaderDevice picks the device later.
				if (InternalZebraReaderDetected())
				{
					mReaders = new Readers(context, ENUM_TRANSPORT.ServiceSerial);
					mAvailableReaders = mReaders.AvailableRFIDReaderList;
					mConnectedReader = mAvailableReaders[0].RFIDReader;
					mReaderDevice = mAvailableReaders[0];
				}
				else
				{
					mReaders = new Readers();
					mAvailableReaders = mReaders.AvailableRFIDReaderList;
				}

				sdkHandler = new SDKHandler(this);
				sledScannerEventHandler = new EmCheckMainActivity.SLEDScannerEventHandler();
				sdkHandler.DcssdkSetDelegate(sledScannerEventHandler);
				// The SDK is put in normal Bluetooth mode, and the two event flags are OR'ed so
				// that a single subscription covers both barcode data and scanners appearing.
				sdkHandler.DcssdkSetOperationalMode(DCSSDKDefs.DCSSDK_MODE.DcssdkOpmodeBtNormal);
				sdkHandler.DcssdkSubsribeForEvents(DCSSDKDefs.DCSSDK_EVENT.DcssdkEventBarcode.Value | DCSSDKDefs.DCSSDK_EVENT.DcssdkEventScannerAppearance.Value);
				sdkHandler.DcssdkEnableAvailableScannersDetection(true);
				sledInitialized = true;
			}
		}

		/// <summary>
		/// Releases reader objects for the current type. For "CYNENIA", the commander is
		/// disconnected with the same responder sequence as DisconnectDevice, then disposed and
		/// nulled, and errors are ignored; the Bluetooth device is disposed afterwards. For "SLED",
		/// DestroyReaderSLED is called only while sledInitialized is false.
		/// </summary>
		private void DestroyReader()
		{
			if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				try
				{
					if (commander != null)
					{
						commander.ClearResponders();
						commander.RemoveSynchronousResponder();
						commander.AddResponder(new LoggerResponder());
						commander.AddSynchronousResponder();
						commander.PermanentlyDisconnect();
						commander.ClearResponders();
						commander.RemoveSynchronousResponder();
					}

					if (commander != null)
					{
						commander.Dispose();
						commander = null;
					}
				}
				catch
				{
					//not really a problem
				}

				if (mDevice != null)
				{
					mDevice.Dispose();
				}
				mDevice = null;
			}
			if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (!sledInitialized)
				{
					DestroyReaderSLED();
				}
			}
		}

		/// <summary>
		/// Registers the barcode decoding library and sets it up. The registration result is only
		/// written to the console, with a text for codes 0 to -7 and nothing for any other value,
		/// so setup continues even when registration fails.
		/// </summary>
		public static void customDecoderInit(Activity act)
		{
			switch (MWBarcodeScanner.BarcodeConfig.MWB_registerSDK("YOUR_MWB_LICENSE_KEY", act))
			{
				case 0:
					Console.WriteLine("Registration OK");
					break;
				case -1:
					Console.WriteLine("Registration Invalid Key");
					break;
				case -2:
					Console.WriteLine("Registration Invalid Checksum");
					break;
				case -3:
					Console.WriteLine("Registration Invalid Application");
					break;
				case -4:
					Console.WriteLine("Registration Invalid SDK Version");
					break;
				case -5:
					Console.WriteLine("Registration Invalid Key Version");
					break;
				case -6:
					Console.WriteLine("Registration Invalid Platform");
					break;
				case -7:
					Console.WriteLine("Registration Key Expired");
					break;
			}

			// The active symbologies are combined into one bit mask, and scanning runs in both
			// horizontal and vertical directions.
			MWBarcodeScanner.BarcodeConfig.MWB_setActiveCodes(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_25 | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_39 |
					MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_93 | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_128 | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_DM |
					MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_PDF | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_QR | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_CODABAR |
					MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_11 | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_MSI | MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_RSS);
			MWBarcodeScanner.BarcodeConfig.MWB_setDirection(MWBarcodeScanner.BarcodeConfig.MWB_SCANDIRECTION_HORIZONTAL | MWBarcodeScanner.BarcodeConfig.MWB_SCANDIRECTION_VERTICAL);

			// Each code type gets its own scan area: the linear types use RECT_FULL_1D, while Data
			// Matrix and QR use the narrower RECT_FULL_2D.
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_25, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_39, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_93, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_128, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_DM, RECT_FULL_2D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_EANUPC, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_PDF, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_QR, RECT_FULL_2D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_RSS, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_CODABAR, RECT_FULL_1D);


			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_11, RECT_FULL_1D);
			MWBarcodeScanner.BarcodeConfig.MWBsetScanningRect(MWBarcodeScanner.BarcodeConfig.MWB_CODE_MASK_MSI, RECT_FULL_1D);

			MWBarcodeScanner.ScannerActivity.setParserMask(0);
			MWBarcodeScanner.BarcodeConfig.MWB_setLevel(2);

		}



		/// <summary>
		/// Startup sequence. It sets the platform and data folder, lets the shared library apply
		/// its initial settings, installs the certificate validation callback, records device
		/// identity, and clears cached display data.
		/// </summary>
		public void PerformApplicationStartup()
		{
			AppManager.Instance.Platform = PlatformType.ANDROID;
			AppManager.Instance.Settings.ApplicationDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
			EltemexUtilShared.setInitialSettings();
			certificateValidated = false;
			try
			{
				// The callback is set to null before assigning the new one, and any error from
				// that is swallowed.
				ServicePointManager.ServerCertificateValidationCallback = null;
			}
			catch { }
			ServicePointManager.ServerCertificateValidationCallback = CertificateValidations.CertificateValidationCallBack;
			AppManager.Instance.Settings.DeviceUid = EltemexUtil.generateUniqueReaderId();
			AppManager.Instance.Settings.DeviceType = EltemexUtil.getDeviceType();
			AppManager.Instance.Settings.DeviceOsVersion = EltemexUtil.getDeviceOS();

			// InitData nulls the PLD adapter, so any list screen has to supply a new adapter after
			// startup.
			InitData();
		}

		/// <summary>
		/// Shows a one-button alert using the application object as context; the OK handler is
		/// empty because the dialog closes on its own when the button is pressed.
		/// </summary>
		public static void DisplayAlertMsg(string msg)
		{
			AlertDialog alert = new AlertDialog.Builder(Current).Create();
			alert.SetMessage(msg);
			alert.SetButton("OK", (s, ev) =>
			{
			});
			alert.Show();
		}

		public static void DisplayAlertMsg(Context ctx, string msg)
		{
			// Falls back to the application object when no context is passed.
			AlertDialog alert = new AlertDialog.Builder(ctx == null ? Current : ctx).Create();
			alert.SetMessage(msg);
			alert.SetButton("OK", (s, ev) =>
			{
			});
			alert.Show();
		}

		/// <summary>
		/// Awaitable single-OK alert that finishes when the user presses OK; the overload below
		/// also sets a caption.
		/// </summary>
		public static async Task DisplayAlertMsgUI(Activity act, string msg)
		{
			await ShowMsgBoxRunOnUiThreadOnly(act,
														msg,
														null,
														MsgBoxButtons.OK,
														MsgBoxIcon.Exclamation,
														MsgBoxDefaultButton.Button1,
														null);
		}

		public static async Task DisplayAlertMsgUI(Activity act, string msg, string caption)
		{
			await ShowMsgBoxRunOnUiThreadOnly(act,
														msg,
														caption,
														MsgBoxButtons.OK,
														MsgBoxIcon.Exclamation,
														MsgBoxDefaultButton.Button1,
														null);
		}

		/// <summary>
		/// Awaitable wrapper that always builds a non-cancelable dialog, so the returned task
		/// finishes only through a button press.
		/// </summary>
		public static async Task<ViewResult> ShowMsgBoxRunOnUiThreadOnly(Activity activity,
												string text, string caption = null, MsgBoxButtons buttons = MsgBoxButtons.OK,
												MsgBoxIcon icon = MsgBoxIcon.None, MsgBoxDefaultButton defaultButton = MsgBoxDefaultButton.Button1,
												string details = null)
		{
			return await ShowMsgBoxTask(activity, text, caption, buttons, icon,
													defaultButton, details, false);
		}


		/// <summary>
		/// Blocking form of the message box: it waits on the task, so the calling thread is held
		/// until a button is pressed.
		/// </summary>
		public static ViewResult ShowMsgBox(Activity activity,
													   string text, string caption, MsgBoxButtons buttons,
													   MsgBoxIcon icon, MsgBoxDefaultButton defaultButton,
													   string details)
		{
			Task<ViewResult> task = ShowMsgBoxTask(activity, text, caption, buttons, icon,
													defaultButton, details, false);
			System.Threading.Tasks.Task.WaitAll(task);//synchronous
			return task.Result;
		}

		/// <summary>
		/// Builds an AlertDialog whose buttons finish a TaskCompletionSource and returns that task
		/// without waiting. The dialog is shown with RunOnUiThread, so callers on any thread get
		/// the task back straight away. Null text and caption become empty strings.
		/// </summary>
		private static Task<ViewResult> ShowMsgBoxTask(Activity activity, string text, string caption, MsgBoxButtons buttons,
												MsgBoxIcon icon, MsgBoxDefaultButton defaultButton, string details,
												bool cancelable)
		{
			if (activity == null)
			{
				throw new ArgumentNullException("activity");
			}

			text = text ?? "";
			caption = caption ?? "";

			// build a non blocking task waiting for the result
			var tcs = new TaskCompletionSource<ViewResult>(null);

			// build a alert dialog with two button
			AlertDialog.Builder ab = new AlertDialog.Builder(activity);
			// Details are appended to the text after a line break, or stand alone when the text is
			// empty. For example, text "Upload failed" with details "Timeout" becomes "Upload
			// failed\r\nTimeout".
			if (string.IsNullOrEmpty(details) == false)
			{
				if (string.IsNullOrEmpty(text) == false)
				{
					text += "\r\n";
				}
				text += details;
			}
			ab = ab.SetTitle(caption).SetMessage(text);


			// call this when OK button clicked
			EventHandler<DialogClickEventArgs> okHandler =
				   (sender, args) => { tcs.SetResult(ViewResult.OK); };
			// Each handler finishes the shared task with its own result, so the awaited value
			// tells the caller which button was pressed.
			EventHandler<DialogClickEventArgs> cancelHandler =
				(sender, args) => { tcs.SetResult(ViewResult.Cancel); };
			EventHandler<DialogClickEventArgs> yesHandler =
				(sender, args) => { tcs.SetResult(ViewResult.Yes); };
			EventHandler<DialogClickEventArgs> noHandler =
				(sender, args) => { tcs.SetResult(ViewResult.No); };
			EventHandler<DialogClickEventArgs> retryHandler =
				(sender, args) => { tcs.SetResult(ViewResult.Retry); };
			EventHandler<DialogClickEventArgs> abortHandler =
				(sender, args) => { tcs.SetResult(ViewResult.Abort); };
			EventHandler<DialogClickEventArgs> ignoreHandler =
				(sender, args) => { tcs.SetResult(ViewResult.Ignore); };

			// In each case, the button that matches defaultButton is placed in the positive slot
			// and the others go to the negative slot. For example, OKCancel with Button2 puts
			// Cancel in the positive slot and OK in the negative slot.
			switch (buttons)
			{
				case MsgBoxButtons.OK:
					ab = ab.SetPositiveButton("OK", okHandler);
					break;
				case MsgBoxButtons.OKCancel:
					ab = defaultButton == MsgBoxDefaultButton.Button1 ?
						ab.SetPositiveButton("OK", okHandler) : ab.SetNegativeButton("OK", okHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button2 ?
						ab.SetPositiveButton("Cancel", cancelHandler) : ab.SetNegativeButton("Cancel", cancelHandler);
					break;
				case MsgBoxButtons.RetryCancel:
					ab = defaultButton == MsgBoxDefaultButton.Button1 ?
						ab.SetPositiveButton("Retry", retryHandler) : ab.SetNegativeButton("Retry", retryHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button2 ?
						ab.SetPositiveButton("Cancel", cancelHandler) : ab.SetNegativeButton("Cancel", cancelHandler);
					break;
				case MsgBoxButtons.YesNo:
					ab = defaultButton == MsgBoxDefaultButton.Button1 ?
						ab.SetPositiveButton("Yes", yesHandler) : ab.SetNegativeButton("Yes", yesHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button2 ?
						ab.SetPositiveButton("No", noHandler) : ab.SetNegativeButton("No", noHandler);
					break;
				case MsgBoxButtons.YesNoCancel:
					ab = defaultButton == MsgBoxDefaultButton.Button1 ?
						ab.SetPositiveButton("Yes", yesHandler) : ab.SetNegativeButton("Yes", yesHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button2 ?
						ab.SetPositiveButton("No", noHandler) : ab.SetNegativeButton("No", noHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button3 ?
						ab.SetPositiveButton("Cancel", cancelHandler) : ab.SetNegativeButton("Cancel", cancelHandler);
					break;
				case MsgBoxButtons.AbortRetryIgnore:
					ab = defaultButton == MsgBoxDefaultButton.Button1 ?
						ab.SetPositiveButton("Abort", abortHandler) : ab.SetNegativeButton("Abort", abortHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button2 ?
						ab.SetPositiveButton("Retry", retryHandler) : ab.SetNegativeButton("Retry", retryHandler);
					ab = defaultButton == MsgBoxDefaultButton.Button3 ?
						ab.SetPositiveButton("Ignore", ignoreHandler) : ab.SetNegativeButton("Ignore", ignoreHandler);
					break;
			}
			ab.SetCancelable(cancelable);

			activity.RunOnUiThread(() => {
				// Create and show the dialog.
				ab.Show();
			});

			// wait for the result
			return tcs.Task;
		}

		/// <summary>
		/// List-mode variant of tag processing. It copies the adapter rows into a list, lets the
		/// shared routine edit that list, and then either reloads the adapter from it or, in GUI
		/// mode, marks the returned position on the image. It returns whether the shared routine
		/// accepted the tag.
		/// </summary>
		public bool processTagOld(string newTagID, string newTagFound, string newExp, Bitmap img)
		{
			string outputMessage = string.Empty;
			List<string> displayedItems = new List<string>();
			string displayedItem = string.Empty;
			for (int k = 0; k < Current.PldArrayAdapter.Count; k++)
			{
				displayedItem = Current.PldArrayAdapter.GetItem(k);
				displayedItems.Add(displayedItem);
			}

			bool foundValidTag = EltemexUtilShared.processTag(newTagID, newTagFound, newExp,
				img != null, ref displayedItems, ref outputMessage);

			if (!AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
			{
				Current.PldArrayAdapter.Clear();
				if (displayedItems.Count > 0)
				{
					Current.PldArrayAdapter.AddAll(displayedItems);
				}
				Current.PldArrayAdapter.NotifyDataSetChanged();
			}
			else if (outputMessage.Trim().Length > 0)
			{
				drawGuiLocation(outputMessage.Trim(), true);
			}
			displayedItems.Clear();
			displayedItems = null;

			return foundValidTag;
		}

		/// <summary>
		/// Passes a read tag to the shared routine, which updates lbRfidItems and reports the
		/// changes through the ref outputs: the position key to mark, keys to remove, and the index
		/// that changed. It then refreshes either the text list or the position image, and returns
		/// whether the tag was valid.
		/// </summary>
		public bool processTag(string newTagID, string newTagFound, string newExp, Bitmap img)
		{
			bool foundValidTag = false;
			string positionKey = string.Empty;
			List<string> canceledPositionKeys = new List<string>();
			int changedIndex = -1;
			string changedValue = string.Empty;

			foundValidTag = EltemexUtilShared.processTag(newTagID, newTagFound, newExp,
				img != null, ref lbRfidItems, ref positionKey, ref canceledPositionKeys, ref changedIndex, ref changedValue);

			//Now handle the GUI aspects
			if (!AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
			{
				//TextBox or ListBox windows
				if (changedIndex > -1)
				{
					//Refresh the lbRfidItems ArrayList (just in case we true to display it, but
					//mark the tag on a positioin gui!
					Current.PldArrayAdapter.Clear();
					// A change at any index reloads the whole adapter from lbRfidItems; only when
					// nothing changed are single cancelled keys removed one by one.
					if (lbRfidItems.Count > 0)
					{
						Current.PldArrayAdapter.AddAll(lbRfidItems);
					}
				}
				else if (canceledPositionKeys.Count > 0)
				{
					foreach (string key in canceledPositionKeys)
					{
						Current.PldArrayAdapter.Remove(key);
					}
				}
				// The list is notified in every list-mode case, including when nothing changed.
				Current.PldArrayAdapter.NotifyDataSetChanged();
			}
			else
			{
				//GUI window
				if (positionKey.Trim().Length > 0)
				{
					// In GUI mode, only a non-blank position key draws anything; the position's
					// box is coloured by its scan status.
					drawGuiLocation(positionKey.Trim(), true);
				}
			}
			canceledPositionKeys.Clear();
			canceledPositionKeys = null;

			return foundValidTag;

		}

		public void clearTag(string tagEPCToClear, string tagIDToClear)
		{
			string s = string.Empty;
			bool guiRefreshRequired = false;
			bool textblockRefreshRequired = false;

			// Only the text-list refresh flag returned by the shared routine is used here; when it
			// is set, the list is rebuilt from the summary counts.
			EltemexUtilShared.clearTag(tagEPCToClear, tagIDToClear,
				ref guiRefreshRequired, ref s, ref textblockRefreshRequired);

			//Refresh the display if required
			if (textblockRefreshRequired)
			{
				recalculateDisplayedList();
			}

		}

		/// <summary>
		/// Rebuilds the list rows from PldSummaryCounts. Entries with an ExpectedCount of 0 are
		/// skipped, a count of 1 shows just the display text, and larger counts add a prefix. For
		/// example, a count of 3 with text "VEST 12A" becomes "(3) VEST 12A".
		/// </summary>
		private void recalculateDisplayedList()
		{
			Current.PldArrayAdapter.Clear();
			foreach (KeyValuePair<string, SummaryCount> pair in AppManager.Instance.DataProvider.PldSummaryCounts)
			{
				if (pair.Value.ExpectedCount > 0)
				{
					if (pair.Value.ExpectedCount > 1)
					{
						StringBuilder sb = new StringBuilder("(");
						sb.Append(pair.Value.ExpectedCount.ToString());
						sb.Append(") ");
						sb.Append(pair.Value.DisplayField);
						Current.PldArrayAdapter.Add(sb.ToString());
					}
					else
					{
						Current.PldArrayAdapter.Add(pair.Value.DisplayField);
					}
				}
			}
			Current.PldArrayAdapter.NotifyDataSetChanged();
		}

		/// <summary>
		/// Fills the inner part of one equipment box on the position image with the colour for that
		/// position's scan status. It returns without drawing when no image is set or there are no
		/// summary counts. The positionKey must exist in PldSummaryCounts, or the dictionary lookup
		/// throws.
		/// </summary>
		public void drawGuiLocation(string positionKey, bool updateDisplayWindow)
		{
			if (ScrollViewImage == null)
			{
				return;
			}
			if (AppManager.Instance.DataProvider.PldSummaryCounts.Count == 0)
			{
				return;
			}
			SummaryCount sc = AppManager.Instance.DataProvider.PldSummaryCounts[positionKey];

			// The scan-location status for the check date is cast to an int and used as the index
			// into the shared brush table to choose the paint colour.
			paint.Color = (Android.Graphics.Color)ApplicationManager.Instance.Brushes[(int)sc.getScanLocationStatus(AppManager.Instance.DataProvider.CheckDate)];
			// The box is inset by 8 on each side and by 14 at the top. For example, a top-left of
			// (100,200) with box size 80x40 gives Rect(108,214,172,240).
			canvas.DrawRect(new Rect(sc.EquipmentBoxTopLeft.X + 8,
											 sc.EquipmentBoxTopLeft.Y + 14,
											 sc.EquipmentBoxTopLeft.X + AppManager.Instance.DataProvider.EquipmentBoxWidth - 8,
											 sc.EquipmentBoxTopLeft.Y + AppManager.Instance.DataProvider.EquipmentBoxHeight), paint);

			imageY = sc.EquipmentBoxTopLeft.Y;
			sc = null;
		}

		/// <summary>
		/// Lets the shared routine swap the tag recorded at a position, and rebuilds the list only
		/// in list mode and only when the routine asks for a refresh.
		/// </summary>
		public void updateScannedTag(string thePos, string oldTagEpc, string oldTagID, string newTagEPC, string newTagID)
		{
			string displayText = string.Empty;
			bool guiRefreshRequired;
			guiRefreshRequired = EltemexUtilShared.updateScannedTag(thePos, oldTagEpc, oldTagID, newTagEPC, newTagID, ref displayText);

			//Refresh the lbRfidItems ArrayList ?
			if (guiRefreshRequired && !AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
			{
				recalculateDisplayedList();
			}

			return;

		}

		/// <summary>
		/// Moves a tag to a new position through the shared routine; of its outputs, only the
		/// recalculate flag is acted on here.
		/// </summary>
		public void updateScannedPosition(string tagEPC, string tagId, string newPos)
		{
			bool updateDisplay = false;
			bool redisplayGui = false;
			string xyKey = "";
			bool recalculateList = false;
			EltemexUtilShared.updateScannedPosition(tagEPC, tagId, newPos, ref redisplayGui,
				ref xyKey, ref updateDisplay, ref recalculateList);
			if (recalculateList)
			{
				recalculateDisplayedList();
			}
		}
		/// <summary>
		/// Records the newly created activity both here and in the cross-platform current-activity
		/// plugin, which the geolocation plugin uses.
		/// </summary>
		public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
		{
			_CurrentActivity = activity;
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;

		}
		public void OnActivityDestroyed(Activity activity)
		{

		}
		public void OnActivityPaused(Activity activity)
		{

		}

		/// <summary>
		/// Keeps the plugin pointing at the activity that is now in front.
		/// </summary>
		public void OnActivityResumed(Activity activity)
		{
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
		}

		public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
		{

		}

		public void OnActivityStarted(Activity activity)
		{
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = activity;
		}

		public void OnActivityStopped(Activity activity)
		{
		}

		/// <summary>
		/// Shows each login message whose Trigger equals the given trigger, in list order. A
		/// confirm-style message that is not accepted stops the loop and returns false; no
		/// messages, or all accepted, returns true.
		/// </summary>
		public static async Task<bool> processLoginMessages(Activity act, string trigger)
		{
			if (AppManager.Instance.DataProvider.LoginMessages.Count == 0)
			{
				return true;
			}
			foreach (LoginMessage loginMsg in AppManager.Instance.DataProvider.LoginMessages)
			{
				if (loginMsg.Trigger.Equals(trigger))
				{
					if (!await showMessage(act, loginMsg.Message, loginMsg.Confirm))
					{
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// A Confirm value of exactly "Y" shows an OK/Cancel dialog and returns true only for OK.
		/// Any other value, including null or "y", shows a plain alert and returns true.
		/// </summary>
		public static async Task<bool> showMessage(Activity act, string msg, string confirm)
		{
			if (string.IsNullOrEmpty(confirm) || !confirm.Equals("Y"))
			{
				await DisplayAlertMsgUI(act, msg);
				return true;
			}
			else
			{
				if (await ShowMsgBoxRunOnUiThreadOnly(act, msg, null, MsgBoxButtons.OKCancel, MsgBoxIcon.Question, MsgBoxDefaultButton.Button1, null) == ViewResult.OK)
				{
					return true;
				}
				return false;
			}
		}

		/// <summary>
		/// Runs each scan-control message for the trigger through three optional filters: reader
		/// attached, adjusted expiry, and exception type. Messages that pass are shown, or queued
		/// in DownloadedMessages when displayMessages is false. It returns false only when a shown
		/// confirm message is rejected.
		/// </summary>
		public static async Task<bool> processScanControlMessages(Activity act, string trigger, bool displayMessages)
		{
			bool displayThisMsg = true;
			if (AppManager.Instance.DataProvider.ScanControlMessages.Count == 0)
			{
				return true;
			}
			foreach (ScanControlMessage msg in AppManager.Instance.DataProvider.ScanControlMessages)
			{
				if (msg.Trigger.Equals(trigger))
				{
					displayThisMsg = true;
					// A non-empty RfidAttached value acts as a filter. "Y" needs ScanEnabled to be
					// true, and any other value needs it to be false. For example, "N" hides the
					// message while a reader is connected.
					if (!string.IsNullOrEmpty(msg.RfidAttached))
					{
						if (msg.RfidAttached.Equals("Y") && !AppManager.Instance.Settings.ScanEnabled)
						{
							displayThisMsg = false;
						}
						else if (!msg.RfidAttached.Equals("Y") && AppManager.Instance.Settings.ScanEnabled)
						{
							displayThisMsg = false;
						}
					}
					// AdjustedExpDates works the same way against the AdjustedExpiry setting: "Y"
					// needs it on, and any other non-empty value needs it off.
					if (!string.IsNullOrEmpty(msg.AdjustedExpDates))
					{
						if (msg.AdjustedExpDates.Equals("Y") && !AppManager.Instance.Settings.AdjustedExpiry)
						{
							displayThisMsg = false;
						}
						else if (!msg.AdjustedExpDates.Equals("Y") && AppManager.Instance.Settings.AdjustedExpiry)
						{
							displayThisMsg = false;
						}

					}
					// check the exception report items to see if the triggering EltemexType-EltemexSubType will be displayed
					if (!string.IsNullOrEmpty(msg.EltemexType))
					{

						// Matching uses ExceptionEmeqs, which populateAdapterData rebuilds, so
						// that method must run first for this filter to reflect the current
						// report. A message with a subtype needs both the type and the subtype to
						// match; without one, the type alone is enough.
						bool foundMatch = false;
						if (!string.IsNullOrEmpty(msg.EltemexSubType))
						{
							foreach (EltemexRecord eltemex in AppManager.Instance.Settings.ExceptionEmeqs)
							{
								if (eltemex.EltemexType.Equals(msg.EltemexType) && eltemex.EltemexSubType.Equals(msg.EltemexSubType))
								{
									foundMatch = true;
									break;
								}
							}
						}
						else
						{
							foreach (EltemexRecord eltemex in AppManager.Instance.Settings.ExceptionEmeqs)
							{
								if (eltemex.EltemexType.Equals(msg.EltemexType))
								{
									foundMatch = true;
									break;
								}
							}
						}
						if (!foundMatch)
						{
							displayThisMsg = false;
						}
					}
					if (displayThisMsg)
					{
						if (displayMessages)
						{
							if (!await showMessage(act, msg.Message, msg.Confirm))
							{
								return false;
							}
						}
						else
						{
							// When messages are not being displayed, they are queued for
							// displayDownloadedMessages; the queued message still counts for the
							// stop rule below.
							AppManager.Instance.DataProvider.DownloadedMessages.Add(msg);
						}

						// DoNotDisplayAdditionalMsgs "Y" ends processing after this message and
						// returns true, whether it was shown or only queued.
						if (!string.IsNullOrEmpty(msg.DoNotDisplayAdditionalMsgs) && msg.DoNotDisplayAdditionalMsgs.Equals("Y"))
						{
							return true;
						}
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Shows the queued messages once each and then empties the queue. The result of a
		/// confirm-style message is not used here.
		/// </summary>
		public static async Task displayDownloadedMessages(Activity act)
		{
			if (AppManager.Instance.DataProvider.DownloadedMessages.Count == 0)
			{
				return;
			}
			List<string> DownloadedMessagesText = new List<string>();
			foreach (ScanControlMessage msg in AppManager.Instance.DataProvider.DownloadedMessages)
			{
				// Duplicates are found by the trimmed, upper-cased text, so " Check vests" and
				// "CHECK VESTS" show only once, using the first message's Confirm setting.
				if (!DownloadedMessagesText.Contains(msg.Message.Trim().ToUpper()))
				{
					DownloadedMessagesText.Add(msg.Message.Trim().ToUpper());
					await showMessage(act, msg.Message, msg.Confirm);
				}
			}
			AppManager.Instance.DataProvider.DownloadedMessages.Clear();
			DownloadedMessagesText.Clear();
		}

		/// <summary>
		/// Rebuilds ExceptionEmeqs, the set of type/subtype pairs that appear on the exception
		/// report, by asking the shared routine about each ordered position with scanned items
		/// excluded.
		/// </summary>
		public static void populateAdapterData()
		{
			bool showScanned = false;
			bool unscannedTags = false;
			int multipleEpcOccurrences = 0;
			AppManager.Instance.Settings.ExceptionEmeqs.Clear();
			// The OrderedPositions are ordered by the ExceptionReportPriority (Null values get a value of 5)
			foreach (EquipmentPosition ep in AppManager.Instance.DataProvider.OrderedPositions)
			{
				ReportTag reportTag = null;
				if (EltemexUtilShared.calculateExceptionReportLine(ep, showScanned, ref reportTag, ref multipleEpcOccurrences, ref unscannedTags))
				{
					// A pair is added only if Contains does not already find it, so each
					// type/subtype pair appears at most once, in the order its first position was
					// seen.
					EltemexRecord eltemex = new EltemexRecord(reportTag.EltemexType, reportTag.EltemexSubType);
					if (!AppManager.Instance.Settings.ExceptionEmeqs.Contains(eltemex))
					{
						AppManager.Instance.Settings.ExceptionEmeqs.Add(eltemex);
					}
				}
			}
		}

		/// <summary>
		/// Shows an error message to the user. A pending certificate validation error takes
		/// priority and is cleared once shown. Otherwise, a message that holds the bracketed code
		/// prefix checked below has that code moved into the caption and the rest of the text shown
		/// as the message.
		/// </summary>
		public static async void parseAndDisplayErrorMessage(Activity act, string msg)
		{
			if (certValidationError.Trim().Length > 0)
			{
				await DisplayAlertMsgUI(act, certValidationError);
				certValidationError = string.Empty;
				return;
			}
			if (msg.Trim().IndexOf("(SOLRADEX") > -1 && msg.Trim().IndexOf(")") > -1)
			{
				// When the message starts with the bracket, the caption is the text inside the
				// brackets, and the body starts two characters after ")", skipping the bracket and
				// one space.
				if (msg.StartsWith("("))
				{
					await DisplayAlertMsgUI(act, msg.Substring(msg.IndexOf(")") + 2), "Error: " + msg.Substring(msg.IndexOf("(") + 1, msg.IndexOf(")") - 1));
				}
				else
				{
					// When text comes before the bracket, the body is that text, then " - ", then
					// the text two characters after ")". For example, "Save failed (code) Retry"
					// gives "Save failed  - Retry", with the bracketed code as the caption.
					await DisplayAlertMsgUI(act, msg.Substring(0, msg.IndexOf("(")) + " - " + msg.Substring(msg.IndexOf(")") + 2),
						"Error: " + msg.Substring(msg.IndexOf("(") + 1, msg.IndexOf(")") - msg.IndexOf("(") - 1));
				}
			}
			else
			{
				await DisplayAlertMsgUI(act, msg);
			}
		}

		/// <summary>
		/// Shows post-replacement messages for a replaced item. A message with no type applies to
		/// every item; otherwise its type, and its subtype if given, must equal the arguments. It
		/// returns false when a confirm message is rejected and stops early on
		/// DoNotDisplayAdditionalMsgs "Y".
		/// </summary>
		public static async Task<bool> processPostReplacementMessages(Activity act, string eltemexType,
			string eltemexSubType, string checkedTagId)
		{
			bool displayThisMsg = true;
			if (AppManager.Instance.DataProvider.PostReplacementMessages.Count == 0)
			{
				return true;
			}
			foreach (ScanControlMessage msg in AppManager.Instance.DataProvider.PostReplacementMessages)
			{
				displayThisMsg = true;
				if (!string.IsNullOrEmpty(msg.EltemexType))
				{
					bool foundMatch = false;
					if (!string.IsNullOrEmpty(msg.EltemexSubType))
					{
						if (eltemexType.Equals(msg.EltemexType) && eltemexSubType.Equals(msg.EltemexSubType))
						{
							foundMatch = true;
						}
					}
					else if (eltemexType.Equals(msg.EltemexType))
					{
						foundMatch = true;
					}
					if (!foundMatch)
					{
						displayThisMsg = false;
					}
				}
				if (displayThisMsg)
				{
					StringBuilder sb = new StringBuilder();
					// When a tag id is given, the message is prefixed with it. For example, id
					// "A12" and message "Inspect seal" give "Tag A12: Inspect seal".
					if (!string.IsNullOrEmpty(checkedTagId))
					{
						sb.Append("Tag ");
						sb.Append(checkedTagId);
						sb.Append(": ");
					}
					sb.Append(msg.Message);
					if (!await showMessage(act, sb.ToString(), msg.Confirm))
					{
						return false;
					}
					if (!string.IsNullOrEmpty(msg.DoNotDisplayAdditionalMsgs) && msg.DoNotDisplayAdditionalMsgs.Equals("Y"))
					{
						return true;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Shows the unscanned-items upload dialog with a custom layout, built on the UI thread,
		/// and returns a task that gives Cancel, or OK once a password has been typed.
		/// </summary>
		public static Task<ViewResult> ShowUnscannedUploadMsgBoxTask(Activity act, string percentageString, string unscannedTagsCount,
			string aircraftReg, string scanControlDesc)
		{
			// build a non blocking task waiting for the result
			var tcs = new TaskCompletionSource<ViewResult>(null);

			act.RunOnUiThread(() =>
			{
				// build a alert dialog with two button
				AlertDialog.Builder acBuilder = new AlertDialog.Builder(act);
				LayoutInflater inflater = act.LayoutInflater;
				AlertDialog alertDialog = acBuilder.Create();
				// The dialog is shown before SetContentView replaces its window content with the
				// inflated layout.
				alertDialog.Show();
				View acMultipleScanView = inflater.Inflate(Resource.Layout.UnscannedUploadAlert, null);
				alertDialog.Window.SetContentView(acMultipleScanView);
				Button btnAction1 = acMultipleScanView.FindViewById<Button>(Resource.Id.Button01);
				Button btnAction2 = acMultipleScanView.FindViewById<Button>(Resource.Id.Button02);
				EditText pwdText = acMultipleScanView.FindViewById<EditText>(Resource.Id.TextView01);
				EditText textView1 = acMultipleScanView.FindViewById<EditText>(Resource.Id.editTxtMechanic);
				TextView txtSumm = acMultipleScanView.FindViewById<TextView>(Resource.Id.txtUploadSummary);
				TextView txtSum = acMultipleScanView.FindViewById<TextView>(Resource.Id.txtUploadInfo);
				// Cleared up front so a value from an earlier dialog cannot be read after this one
				// is cancelled.
				PasswordEntered = string.Empty;

				btnAction1.Click += (a, e) =>
				{
					tcs.SetResult(ViewResult.Cancel);
					alertDialog.Dismiss();
				};
				// An empty password shows an alert and leaves the dialog open without finishing
				// the task; otherwise the trimmed password is stored and OK is returned.
				btnAction2.Click += async (a, e) =>
				{
					if (string.IsNullOrEmpty(pwdText.Text))
					{
						await DisplayAlertMsgUI(act, "Please enter the password to upload");
						return;
					}

					PasswordEntered = pwdText.Text.Trim();
					tcs.SetResult(ViewResult.OK);
					alertDialog.Dismiss();
				};
				alertDialog.SetCancelable(false);

				// Clearing these flags lets the dialog's text fields take focus and bring up the
				// keyboard, and the soft-input mode keeps the keyboard shown.
				alertDialog.Window.ClearFlags(WindowManagerFlags.NotFocusable | WindowManagerFlags.AltFocusableIm);
				alertDialog.Window.SetSoftInputMode(SoftInput.StateAlwaysVisible);
				// For example, "37" and "12" give "37% Items unscanned" and "There are 12
				// unscanned items within the aircraft ...".
				txtSumm.Text = percentageString + "% Items unscanned";
				txtSum.Text = string.Format("There are {0} unscanned items within the aircraft '{1}' Scan Control - '{2}'",
						unscannedTagsCount, aircraftReg, scanControlDesc);
				textView1.Text = AppManager.Instance.DataProvider.Aircraft.Mechanic;
				pwdText.Text = string.Empty;
			});
			// wait for the result
			return tcs.Task;
		}

		/// <summary>
		/// False when the geolocation plugin is not supported on the device; otherwise the plugin
		/// reports whether location can be obtained.
		/// </summary>
		public static bool IsLocationAvailable()
		{
			if (!CrossGeolocator.IsSupported)
				return false;

			return CrossGeolocator.Current.IsGeolocationAvailable;
		}

		/// <summary>
		/// True when either the "gps" or the "network" provider is enabled; any error while
		/// checking gives false.
		/// </summary>
		public static bool isNetworkOrGPSEnabled(Activity act)
		{
			LocationManager locationManager = (LocationManager)act.GetSystemService(Context.LocationService);
			bool enabled = false;
			try
			{
				enabled = locationManager.IsProviderEnabled("gps") || locationManager.IsProviderEnabled("network");
			}
			catch { }
			return enabled;
		}

		/// <summary>
		/// Tries to fill EltemexUtil.CurrentLocation with one position fix. It gives up after 5
		/// seconds, and leaves the previous value unchanged when location is unavailable, no
		/// position comes back, or an error occurs.
		/// </summary>
		public static async Task GetLocation(Activity act)
		{
			// The plugin needs the current activity set before it asks for a position.
			Plugin.CurrentActivity.CrossCurrentActivity.Current.Activity = act;
			if (!IsLocationAvailable())
			{
				return;
			}
			CrossGeolocator.Current.DesiredAccuracy = 10;
			try
			{
				Position position = await CrossGeolocator.Current
								.GetPositionAsync(TimeSpan.FromSeconds(5), null, true);
				if (position != null)
				{
					// Invariant culture keeps "." as the decimal mark, so the value always looks
					// like "51.47,-0.45" and the comma separates only latitude from longitude.
					EltemexUtil.CurrentLocation = position.Latitude.ToString(System.Globalization.CultureInfo.InvariantCulture) + "," + position.Longitude.ToString(System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			catch (Exception ex)
			{
				return;
			}
		}

		/// <summary>
		/// Tears down the "SLED" objects. The SDK handler is closed and nulled, the reader
		/// reference is dropped, the reader list is disposed, and both event handlers are disposed.
		/// Each step is in its own try block, so one failure does not stop the rest.
		/// sledInitialized is not changed here.
		/// </summary>
		public void DestroyReaderSLED()
		{
			if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				try
				{
					sdkHandler.DcssdkClose();
					sdkHandler = null;
				}
				catch { }
				if (mConnectedReader != null)
				{
					try
					{
						mConnectedReader = null;
					}
					catch { }
				}
				if (mReaders != null)
				{
					try
					{
						mReaders.Dispose();
					}
					catch { }
				}
				try
				{
					sledRfidEventHandler.Dispose();
				}
				catch { }
				try
				{
					sledScannerEventHandler.Dispose();
				}
				catch { }
			}
		}

		/// <summary>
		/// Reloads the reader list and selects the device whose Address equals the argument; if
		/// several match, the last one wins, and with no match the previous selection stays.
		/// mReaders must already exist.
		/// </summary>
		public void SetReaderDevice(String address)
		{
			mAvailableReaders = mReaders.AvailableRFIDReaderList;
			foreach (ReaderDevice readerDevice in mAvailableReaders)
			{
				if (readerDevice.Address.Equals(address))
				{
					mReaderDevice = readerDevice;
				}
			}
		}

		public static bool SetSLEDPower(int powerIndex)
		{
			try
			{
				// Reads the configuration of antenna 1, changes only its transmit power index, and
				// writes it back. Any failure, including a missing connected reader, returns
				// false.
				mAntennaRfConfig = EmCheckApplication.mConnectedReader.Config.Antennas.GetAntennaRfConfig(1);
				mAntennaRfConfig.TransmitPowerIndex = powerIndex;
				EmCheckApplication.mConnectedReader.Config.Antennas.SetAntennaRfConfig(1, mAntennaRfConfig);
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}

		}

		/// <summary>
		/// Returns the ID of the first scanner whose name equals the argument exactly, or -1 when
		/// none matches or the list cannot be read.
		/// </summary>
		public static int GetScannerID(String ScannerName)
		{
			int ID = -1;
			try
			{
				foreach (DCSScannerInfo scannerInfo in mScannerInfoList)
				{
					if (scannerInfo.ScannerName == ScannerName)
					{
						ID = scannerInfo.ScannerID;
						break;
					}
				}
			}
			catch { ID = -1; }
			return ID;
		}
		/// <summary>
		/// Opens a barcode session with the scanner whose name equals the connected reader's
		/// HostName, storing its ID in mScannerID. It returns false when no scanner matches, the
		/// SDK reports anything but success, or an exception occurs.
		/// </summary>
		public bool ConnectSLEDScanner()
		{
			try
			{
				mScannerID = GetScannerID(mConnectedReader.HostName);
				if (mScannerID > -1)
				{
					if (sdkHandler.DcssdkEstablishCommunicationSession(mScannerID) != DCSSDKDefs.DCSSDK_RESULT.DcssdkResultSuccess)
					{
						return false;
					}

				}
				else
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Ends the session for mScannerID and returns false on any non-success result or
		/// exception, for example when sdkHandler is null.
		/// </summary>
		public static bool DisconnectSLEDScanner()
		{
			try
			{
				if (sdkHandler.DcssdkTerminateCommunicationSession(mScannerID) != DCSSDKDefs.DCSSDK_RESULT.DcssdkResultSuccess)
				{
					return false;
				}
			}
			catch (Exception ex)
			{
				return false;
			}
			return true;
		}

		public static async void saveScans(Activity act)
		{
			// Copies the current mechanic onto the aircraft record and builds both output paths
			// from the selected registration and scan control before flushing, because dataFlush
			// reads the static path fields.
			AppManager.Instance.DataProvider.Aircraft.Mechanic = AppManager.Instance.DataProvider.CurrentMechanic;
			TagsFileNamePath = EltemexUtilShared.buildScanFileNamePath(
				AppManager.Instance.Settings.SelectedReg, AppManager.Instance.Settings.SelectedScanControlId);
			TagMovesFileNamePath = EltemexUtilShared.buildTagMovesFileNamePath(
				AppManager.Instance.Settings.SelectedReg, AppManager.Instance.Settings.SelectedScanControlId);
			await dataFlush(act);
		}

		/// <summary>
		/// Writes two ASCII files and then the database counts. The tags file, replaced on each
		/// run, gets a header and one line per scanned tag; the moves file gets one line per tag
		/// move. The processed and replaced counts, and the second-set-of-eyes flag when auto
		/// sign-off is on, are then stored. Each failure shows an alert and the remaining steps
		/// still run.
		/// </summary>
		public static async Task dataFlush(Activity act)
		{
			int processed = 0, replaced = 0;
			bool requireSecondSetOfEyes = false;
			bool exceptionOccurred = false;
			StreamWriter tagsWriter = null;

			//First delete the existing files - we don't want to hang on to residual session information.
			EltemexUtil.deleteFile(TagsFileNamePath);
			try
			{
				tagsWriter = new StreamWriter(TagsFileNamePath, false, Encoding.ASCII);
				tagsWriter.WriteLine(EltemexUtilShared.buildDataFlushHeaderLine());

				//Now write out the data
				foreach (KeyValuePair<EquipmentPosition, EltemexReadTag> pair in AppManager.Instance.DataProvider.ScannedTags)
				{
					EltemexReadTag item = pair.Value;
					EquipmentPosition positionKey = pair.Key;

					tagsWriter.WriteLine(EltemexUtilShared.buildDataFlushScannedTagLine(positionKey, item));
					// Action "R" counts as replaced, and "I" or "S" as processed. For example,
					// actions R, I, S and X give replaced 1 and processed 2; after a write error,
					// only the tags reached before it are counted.
					if (item.Action.Equals("R"))
					{
						replaced++;
					}
					else if (item.Action.Equals("I") || item.Action.Equals("S"))
					{
						processed++;
					}
					//Second Set Of Eyes Processing - Only interested in added and Replaced tags
					if (AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled && item.RequireSecondSetOfEyes)
					{
						// Only added ("I") or replaced ("R") tags that carry the flag can set it,
						// and only when automatic sign-off is enabled.
						if (item.Action.Equals("I") || item.Action.Equals("R"))
						{
							requireSecondSetOfEyes = true;
						}
					}
				}
			}
			catch (Exception ex)
			{
				exceptionOccurred = true;
			}
			finally
			{
				// Flushing and closing in finally keeps the lines already written, even when the
				// loop stops with an error.
				if (tagsWriter != null)
				{
					tagsWriter.Flush();
				}
				if (tagsWriter != null)
				{
					tagsWriter.Close();
				}
			}

			if (exceptionOccurred)
			{
				await DisplayAlertMsgUI(act, "Error writing" + TagsFileNamePath);
			}

			//Now write out the Tag Moves file
			EltemexUtil.deleteFile(TagMovesFileNamePath);
			// The error flag and writer are reset so the moves file is judged on its own.
			exceptionOccurred = false;
			tagsWriter = null;

			try
			{
				tagsWriter = new StreamWriter(TagMovesFileNamePath, false, Encoding.ASCII);
				foreach (TagMove tagMove in AppManager.Instance.DataProvider.TagMoveList)
				{
					tagsWriter.WriteLine(EltemexUtilShared.buildDataFlushMovedTagLine(tagMove));
				}
			}
			catch (Exception ex)
			{
				exceptionOccurred = true;
			}
			finally
			{
				if (tagsWriter != null)
				{
					tagsWriter.Flush();
				}
				if (tagsWriter != null)
				{
					tagsWriter.Close();
				}
			}

			if (exceptionOccurred)
			{
				await DisplayAlertMsgUI(act, "Error writing" + TagMovesFileNamePath);
			}

			//Now write the processed and replaced info to the database and SecondSetOfEyes data
			string errMsg = string.Empty;
			// The counts are saved even if the file writes failed.
			if (!EltemexUtil.updateSelectedScanProcessedRecords(processed, replaced, ref errMsg))
			{
				await DisplayAlertMsgUI(act, string.Format("Error updating processed records count: {0}", errMsg));
			}
			errMsg = string.Empty;
			if (AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
			{
				if (!EltemexUtil.updateSelectedScanSecondSetOfEyes(requireSecondSetOfEyes, ref errMsg))
				{
					await DisplayAlertMsgUI(act, string.Format("Error updating SecondSetOfEyes flag: {0}", errMsg));
				}
			}
		}

		/// <summary>
		/// Creates a new API object, sets up the BLE barcode scanner, marks the reader as not
		/// connected, and binds an accessory extension to the same API object; any earlier objects
		/// in these fields are replaced, not disposed.
		/// </summary>
		public static void initNordic(Activity act)
		{
			mNurApi = new NurApi();
			initNordicBarcode(act);
			mIsConnected = false;
			mAccessoryApi = new Com.Soltalin.Nuraccessory.NurAccessoryExtension(mNurApi);
			mAccessoryApi.SetNurApi(mNurApi);
		}

		/// <summary>
		/// Initialises the BLE scanner for the activity; a failure is swallowed, so the RFID setup
		/// in initNordic goes on.
		/// </summary>
		public static void initNordicBarcode(Activity act)
		{
			try
			{
				Com.Soltalin.Nurapi.BleScanner.Init(act);
			}
			catch (Exception ex)
			{
				;
			}
		}
		/// <summary>
		/// Sets the transmit level on the API. It returns true even when mNurApi is null, in which
		/// case nothing is changed, and false only if setting the level throws.
		/// </summary>
		public static bool SetNordicPower(int powerIndex)
		{
			try
			{
				if (mNurApi != null)
				{
					mNurApi.SetupTxLevel = powerIndex;
				}
				return true;
			}
			catch (Exception ex)
			{
				return false;
			}

		}

		/// <summary>
		/// True only when the reader type is unset or "SLED" and the lower-cased device name
		/// contains "mc33" or "tc20rt"; CreateReader then uses the serial-transport reader list.
		/// </summary>
		public static bool InternalZebraReaderDetected()
		{
			if (AppManager.Instance.Settings.SelectedReaderType == null || "SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
			{
				if (Build.Device.ToLower().Contains("mc33") || Build.Device.ToLower().Contains("tc20rt"))
				{
					return true;
				}
			}
			return false;
		}
	}

}
