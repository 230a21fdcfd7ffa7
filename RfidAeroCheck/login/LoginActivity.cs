/*
 * Signs the user in against the server and then sends them on to the main screen. The Login button
 * checks its inputs, disables itself and runs the network work on a worker thread. That work
 * downloads and parses the company configuration and the equipment types, and may clear the local
 * data left from an earlier server or company. It then returns to the UI thread to run the
 * post-login messages. From there a chain of screens follows: password change, PIN change, then
 * the main screen, continued through OnActivityResult. Server settings come from shared
 * preferences and are reloaded into AppManager.Instance.Settings on each resume.
 */
using System;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Preferences;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using EmCheck;
using com.solradex.emcheck.android.about;
using com.solradex.emcheck.android.changepassword;
using com.solradex.emcheck.android.changepin;
using com.solradex.emcheck.android.main;
using com.solradex.emcheck.android.settings;

namespace com.solradex.emcheck.android.login
{
    [Activity(Label = "@string/ApplicationName", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class LoginActivity : Activity
    {
        /// <summary>
        /// Request codes that OnActivityResult uses to tell which step of the post-login chain has
        /// finished.
        /// </summary>
        private const int ChangePasswordRequest = 1;
        private const int ChangePinRequest = 2;

        #region controls
        private EditText usernameEditText;
        private EditText passwordEditText;
        private Button loginButton;
        private TextView dataToUploadTextView;
        private ProgressDialog progressDialog;
        #endregion

        #region Activity Events
        protected override void OnCreate(Bundle bundle)
        {
            ((EmCheckApplication)this.Application).CurrentActivity = this;
            // Keeps the display on while this screen is showing.
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.login);

            usernameEditText = FindViewById<EditText>(Resource.Id.usernameEditText);
            passwordEditText = FindViewById<EditText>(Resource.Id.passwordEditText);
            loginButton = FindViewById<Button>(Resource.Id.loginButton);
            dataToUploadTextView = FindViewById<TextView>(Resource.Id.dataToUploadTextView);
            FindViewById<TextView>(Resource.Id.productVersionTextView).Text = AppManager.Instance.Settings.VersionString;
            string errMsg = string.Empty;
            EltemexUtil.initFileList(ref errMsg);

            loginButton.Click += (a, e) =>
            {
                // The username is trimmed but the password is not, so spaces in a password count.
                if (string.IsNullOrEmpty(usernameEditText.Text.Trim()))
                {
                    ShowMessage("Username is required.");
                    return;
                }
                if (string.IsNullOrEmpty(passwordEditText.Text))
                {
                    ShowMessage("Password is required.");
                    return;
                }
                // These values are set by loadSettings in OnResume, so they reflect the stored
                // preferences when the button is pressed.
                if (string.IsNullOrEmpty(AppManager.Instance.Settings.ServerAddress) || string.IsNullOrEmpty(AppManager.Instance.Settings.CompanyCode))
                {
                    ShowMessage("Please enter the server and company code in Settings.");
                    return;
                }
                // The button is disabled so a second login thread cannot start; it is enabled
                // again when the work ends and in OnResume.
                loginButton.Enabled = false;
                ShowProgress(true, "Logging in...");
                // The downloads run off the UI thread, and any UI changes afterwards go through
                // RunOnUiThread.
                var workThread = new Thread(() => { PerformBackgroundWork(); });
                workThread.Start();
            };
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Reloading on every resume makes changes saved in the settings screen apply without
            // restarting.
            loadSettings();
            loginButton.Enabled = true;
            dataToUploadTextView.Text = EltemexUtil.isAnyTagDataPresent() ? "Data to upload" : string.Empty;
        }

        protected override void OnPause()
        {
            base.OnPause();
            // The progress dialog is dismissed when the screen leaves the foreground so it does
            // not outlast it.
            ShowProgress(false, null);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater.Inflate(Resource.Menu.login_menu, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.settings_menu_item:
                    StartActivity(typeof(ChangeSettingsActivity));
                    return true;
                case Resource.Id.about_menu_item:
                    StartActivity(typeof(AboutActivity));
                    return true;
                case Resource.Id.forgot_password_menu_item:
                    forgotPassword();
                    return true;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            // A cancelled password or PIN change leaves the user on the login screen.
            if (resultCode != Result.Ok)
            {
                return;
            }
            // After a password change, the PIN change follows if it is still required. After a PIN
            // change, the flag is cleared so that screen is not shown again, and the main screen
            // opens.
            if (requestCode == ChangePasswordRequest && AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin)
            {
                StartActivityForResult(typeof(ChangePinActivity), ChangePinRequest);
            }
            else
            {
                if (requestCode == ChangePinRequest)
                {
                    AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = false;
                }
                ShowLoggedInScreen();
            }
        }
        #endregion

        /// <summary>
        /// Copy the stored preferences into the application settings
        /// </summary>
        private void loadSettings()
        {
            ISharedPreferences prefs = PreferenceManager.GetDefaultSharedPreferences(this);
            string serverAddress = prefs.GetString("server_address", "").Trim();
            // For a host and the default port this gives "host:80". A blank address stays empty so
            // that the login check rejects it.
            AppManager.Instance.Settings.ServerAddress = string.IsNullOrEmpty(serverAddress) ? string.Empty : serverAddress + ":" + prefs.GetString("port", "80");
            AppManager.Instance.Settings.Protocol = prefs.GetString("protocol", "http") + "://";
            AppManager.Instance.Settings.CompanyCode = prefs.GetString("company_code", "");
            AppManager.Instance.Settings.AcceptAllCerts = prefs.GetBoolean("accept_all_certs", false);
            AppManager.Instance.Settings.InitReaderPowerPercent = prefs.GetInt("init_reader_power_percent", 50);
            AppManager.Instance.Settings.SelectedReaderType = prefs.GetString("reader_type", "CYNENIA");
            // A blank device name falls back to EltemexUtil.getDeviceName(); an entered name is
            // upper-cased.
            AppManager.Instance.Settings.DeviceName = string.IsNullOrEmpty(prefs.GetString("device_name", "").Trim()) ? EltemexUtil.getDeviceName() : prefs.GetString("device_name", "").ToUpper();
            AppManager.Instance.Settings.DeviceStation = prefs.GetString("device_station", "");
            // The old server and company are recorded only while unset here. Otherwise they change
            // only after a data clear below.
            if (string.IsNullOrEmpty(AppManager.Instance.Settings.OldServerAddress))
            {
                AppManager.Instance.Settings.OldServerAddress = AppManager.Instance.Settings.ServerAddress;
                AppManager.Instance.Settings.OldCompanyCode = AppManager.Instance.Settings.CompanyCode;
            }
        }

        private void PerformBackgroundWork()
        {
            // The username is upper-cased here, and the same value later becomes CurrentMechanic.
            string username = usernameEditText.Text.Trim().ToUpper();
            string password = passwordEditText.Text;
            string errMsg = string.Empty;

            AppManager.Instance.DataProvider.SERVER_URLS["LOGIN"] = "/emcheck/handheld/login";
            // The password is sent TripleDES-encrypted. The file goes to a temporary path first,
            // so a failed download leaves the current config file in place.
            errMsg = EltemexUtil.downloadFile(EltemexUtilShared.buildTempConfigFileNamePath(), EltemexUtilShared.DownloadConfigURL,
                EltemexUtilShared.buildDownloadConfigParameters(username, EmCheck.Security.TripleDES.Encrypt("CRYPTO_KEY_PLACEHOLDER", "CRYPTO_IV_PLACEHOLDER", password)));
            // Each step runs only if the previous one left errMsg empty, and an exception from
            // copying or parsing becomes the error message.
            if (string.IsNullOrEmpty(errMsg))
            {
                try
                {
                    System.IO.File.Copy(EltemexUtilShared.buildTempConfigFileNamePath(), EltemexUtilShared.buildConfigFileNamePath(), true);
                    GenericXmlHandler.parseConfigXml(EltemexUtilShared.buildConfigFileNamePath());
                    AppManager.Instance.DataProvider.CurrentMechanic = username;
                    // The server URLs are rebuilt from the version and session id in the parsed
                    // configuration before the equipment types are requested.
                    EltemexUtilShared.initServerUrls(AppManager.Instance.DataProvider.CompanyConfig.ServerVersion, AppManager.Instance.DataProvider.CompanyConfig.SessionId);

                    errMsg = EltemexUtil.downloadFile(EltemexUtilShared.buildTempEmeqsFileNamePath(), EltemexUtilShared.DownloadEquipmentTypesURL,
                        EltemexUtilShared.buildDownloadEquipmentTypesParameters());
                    if (string.IsNullOrEmpty(errMsg))
                    {
                        System.IO.File.Copy(EltemexUtilShared.buildTempEmeqsFileNamePath(), EltemexUtilShared.buildEmeqsFileNamePath(), true);
                        GenericXmlHandler.readEquipmentTypesXml(EltemexUtilShared.buildEmeqsFileNamePath());
                    }
                }
                catch (Exception exc)
                {
                    errMsg = exc.Message;
                }
            }

            if (string.IsNullOrEmpty(errMsg))
            {
                EltemexUtil.initFileList(ref errMsg);
            }
            // Data is cleared when there is no error and ClearExistingData is set, unless the
            // prompt is enabled, unsent tag data exists and the user answers No. In that case
            // nothing is deleted and the flag stays set, so the question comes back at the next
            // login.
            if (string.IsNullOrEmpty(errMsg) && AppManager.Instance.Settings.ClearExistingData
                && !(AppManager.Instance.DataProvider.CompanyConfig.EnableClearDataPromptOnLogin && EltemexUtil.isAnyTagDataPresent()
                    && EmCheckApplication.ShowMsgBox(this, "If you continue you will delete the data not yet uploaded", null, MsgBoxButtons.YesNo, MsgBoxIcon.Exclamation, MsgBoxDefaultButton.Button2, null) == ViewResult.No))
            {
                // the server or company changed: the data downloaded from the old one is cleared
                foreach (FileDescription fileDesc in AppManager.Instance.Settings.CurrentFiles)
                {
                    EltemexUtil.deleteScansAndDownloadedFiles(fileDesc.AircraftReg, fileDesc.ScanControlId, ref errMsg);
                }
                // Once the scans and downloads are deleted, the emptied file list is saved. The
                // flag is reset and the current server and company become the new baseline.
                AppManager.Instance.Settings.CurrentFiles.Clear();
                FileDescXmlHandler.writeXml(AppManager.Instance.FileDescFile, ref errMsg);
                AppManager.Instance.Settings.ClearExistingData = false;
                AppManager.Instance.Settings.OldServerAddress = AppManager.Instance.Settings.ServerAddress;
                AppManager.Instance.Settings.OldCompanyCode = AppManager.Instance.Settings.CompanyCode;
            }

            RunOnUiThread(async () =>
            {
                // The progress dialog is hidden and the button re-enabled on every outcome, before
                // any error is shown.
                ShowProgress(false, null);
                loginButton.Enabled = true;
                if (!string.IsNullOrEmpty(errMsg))
                {
                    EmCheckApplication.parseAndDisplayErrorMessage(this, errMsg);
                    return;
                }
                // A false result from the post-login messages stops the flow here, and the
                // password is kept.
                if (!await EmCheckApplication.processLoginMessages(this, "POST-LOGIN"))
                {
                    return;
                }
                passwordEditText.Text = string.Empty;
                // Only one of these screens starts here; OnActivityResult continues the chain when
                // it returns.
                if (AppManager.Instance.DataProvider.CompanyConfig.ChangePasswordOnLogin)
                {
                    StartActivityForResult(typeof(ChangePasswordActivity), ChangePasswordRequest);
                }
                else if (AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin)
                {
                    StartActivityForResult(typeof(ChangePinActivity), ChangePinRequest);
                }
                else
                {
                    ShowLoggedInScreen();
                }
            });
        }

        /// <summary>
        /// Ask the server to send the user a new password
        /// </summary>
        private void forgotPassword()
        {
            string username = usernameEditText.Text.Trim().ToUpper();
            if (string.IsNullOrEmpty(username))
            {
                ShowMessage("Username is required.");
                return;
            }
            // No login has happened yet, so the URLs are built with a fixed version string and an
            // empty session id.
            EltemexUtilShared.initServerUrls("6.5.2", string.Empty);
            new Thread(() =>
            {
                string errMsg = string.Empty;
                // Only errMsg from this download is used; an empty message means the request
                // succeeded.
                EltemexUtil.downloadFile(string.Empty, EltemexUtilShared.ForgotPasswordURL, EltemexUtilShared.buildForgotPasswordParameters(username), ref errMsg);
                RunOnUiThread(() =>
                {
                    if (!string.IsNullOrEmpty(errMsg))
                    {
                        EmCheckApplication.parseAndDisplayErrorMessage(this, errMsg);
                        return;
                    }
                    ShowMessage("A new password has been sent to " + username + ".");
                });
            }).Start();
        }

        public async void ShowMessage(string message)
        {
            await EmCheckApplication.DisplayAlertMsgUI(this, message);
        }

        private void ShowProgress(bool show, string message)
        {
            if (show)
            {
                // The indeterminate dialog is kept in a field so that a later ShowProgress(false,
                // …) can dismiss it; dismissing when none is showing does nothing.
                progressDialog = ProgressDialog.Show(this, "Progress", message, true);
            }
            else if (progressDialog != null)
            {
                progressDialog.Dismiss();
                progressDialog = null;
            }
        }

        private void ShowLoggedInScreen()
        {
            StartActivity(typeof(EmCheckMainActivity));
        }
    }
}
