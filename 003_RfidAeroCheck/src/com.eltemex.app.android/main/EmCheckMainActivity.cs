using System;
using System.Text;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using Com.Zebra.Rfid.Api3;
using Com.Zebra.Scannercontrol;
using com.solradex.emcheck.android.about;
using com.solradex.emcheck.android.settings;

namespace com.solradex.emcheck.android.main
{
    [Activity(Label = "@string/ApplicationName", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class EmCheckMainActivity : Activity
    {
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
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.emcheck_main);

            userTextView = FindViewById<TextView>(Resource.Id.userTextView);
            readerEnabledTextView = FindViewById<TextView>(Resource.Id.readerEnabledTextView);
            connectButton = FindViewById<Button>(Resource.Id.connectButton);
            logoutButton = FindViewById<Button>(Resource.Id.logoutButton);

            userTextView.Text = AppManager.Instance.DataProvider.CurrentMechanic;
            connectButton.Click += (a, e) => { connectReader(); showReaderState(); };
            logoutButton.Click += (a, e) => { logout(); };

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
            logout();
        }
        #endregion

        /// <summary>
        /// Create and connect the reader chosen in the settings
        /// </summary>
        private void connectReader()
        {
            try
            {
                EmCheckApplication.Current.CreateReader(this);
                if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    if (EmCheckApplication.mConnectedReader == null && EmCheckApplication.mAvailableReaders.Count > 0)
                    {
                        EmCheckApplication.mReaderDevice = EmCheckApplication.mAvailableReaders[0];
                        EmCheckApplication.mConnectedReader = EmCheckApplication.mReaderDevice.RFIDReader;
                    }
                    if (EmCheckApplication.mConnectedReader != null && !EmCheckApplication.mConnectedReader.IsConnected)
                    {
                        EmCheckApplication.mConnectedReader.Connect();
                        EmCheckApplication.sledRfidEventHandler = new SLEDRfidEventHandler();
                        EmCheckApplication.mConnectedReader.Events.AddEventsListener(EmCheckApplication.sledRfidEventHandler);
                        EmCheckApplication.mConnectedReader.Events.SetBatteryEvent(true);
                        EmCheckApplication.mConnectedReader.Events.SetReaderDisconnectEvent(true);
                        EmCheckApplication.SetSLEDPower(EmCheckApplication.SLEDMinPowerLevel + (EmCheckApplication.SLEDMaxPowerLevel - EmCheckApplication.SLEDMinPowerLevel) * AppManager.Instance.Settings.InitReaderPowerPercent / 100);
                        EmCheckApplication.Current.ConnectSLEDScanner();
                    }
                }
                else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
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
                    EmCheckApplication.mConnectedReader.Actions.GetReadTags(100);
                }
            }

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

            public void SetContext(string context, Activity activity)
            {
                this.context = context;
                this.activity = activity;
            }

            public void DcssdkEventScannerAppeared(DCSScannerInfo scannerInfo)
            {
                EmCheckApplication.mScannerInfoList.Add(scannerInfo);
            }

            public void DcssdkEventBarcode(byte[] barcodeData, int barcodeType, int fromScannerID)
            {
                string barcode = Encoding.UTF8.GetString(barcodeData).Trim();
                Activity target = activity;
                if (target == null || string.IsNullOrEmpty(context))
                {
                    return;
                }
                target.RunOnUiThread(() =>
                {
                    dynamic screen = target;
                    screen.SetSLEDBarcode(barcode);
                });
            }
        }
    }
}
