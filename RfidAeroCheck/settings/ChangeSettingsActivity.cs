/*
 * Shows a preference screen built from the settings XML resource and lets the user leave it by Up
 * or Back only after the stored server address, company code, device name and device station pass
 * checks. On creation it stores a device name if none is set, then applies the XML defaults. Both
 * exit paths await checkForSettingChanges, which shows an alert and keeps the screen open when a
 * check fails. When the checks pass, it compares the server address with port, and the company
 * code, against the values held in AppManager settings, and flags existing data for clearing if
 * either differs.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Preferences;
using Android.Content.Res;
using Android.Content;
using Android.Views;
using AeroCheckSharedLib;
using System;
using System.Threading.Tasks;

namespace com.solradex.emcheck.android.settings
{
    /// <summary>
    /// Activity to edit the settings values
    /// </summary>
    [Activity(Label = "Settings", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]           
    public class ChangeSettingsActivity : PreferenceActivity
    {
        /// <summary>
        /// Handle creation of the settings activity
        /// </summary>
        /// <param name="savedInstance">Bundle</param>
        protected override void OnCreate(Bundle savedInstance)
        {
            // Keeps the display awake while settings are being edited.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(savedInstance);

            //default the device name when none is set
            if (string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("device_name", "").Trim()))
            {
                // Apply writes to disk in the background, but the in-memory preferences change at
                // once, so later reads in this activity already see the new name.
                ISharedPreferencesEditor editor = PreferenceManager.GetDefaultSharedPreferences(this).Edit();
                editor.PutString("device_name", EmCheck.EltemexUtil.getDeviceName());
                editor.Apply();
            }

            // With readAgain false, the XML defaults are applied only if they have not been
            // applied before, and keys that already hold values are not overwritten.
            PreferenceManager.SetDefaultValues(this, Resource.Xml.settings, false);

            // Taps on the Up arrow arrive in OnOptionsItemSelected with the
            // Android.Resource.Id.Home item id.
            this.ActionBar.SetDisplayHomeAsUpEnabled(true);           

            // Load preferences from XML resource
            this.AddPreferencesFromResource(Resource.Xml.settings);
        }

        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // The async handler is started without awaiting, and true is returned at once, so the
            // framework treats the item as handled. Finish runs later, and only if validation
            // passes.
            OnOptionsItemSelectedAsync(item);

            return true;
        }

        private async Task<bool> OnOptionsItemSelectedAsync(Android.Views.IMenuItem item)
        {
            // Was the "up" button was pressed?
            if (item.ItemId == Android.Resource.Id.Home) 
            {
                //check for setting changes
                if (!await this.checkForSettingChanges())
                {
                    // An alert has already been shown, so the activity stays open for the user to
                    // correct the value.
                    return false;
                }

                // Wrap up the Activity
                Finish();

                return true;
            }
            else
            {
                // Items other than Up get the base class's default handling.
                return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Override the Back button to ensure that settings are valided before we leave
        /// the settings activity
        /// </summary>
        public async override void OnBackPressed()
        {
            //check for setting changes
            if (!await this.checkForSettingChanges())
            {
                // base.OnBackPressed is never called, so Back closes this screen only through the
                // Finish call below, after the checks pass.
                return;
            }

            this.Finish();            
        }

        /// <summary>
        /// Check that we are ok to exit this activity and store the settings values
        /// </summary>
        /// <returns>bool</returns>
        private async Task<bool> checkForSettingChanges()
        {
            // The address is trimmed first, so a value of only spaces counts as missing.
            if (string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("server_address", "").Trim()))
            {
                EmCheckApplication.DisplayAlertMsg(this, "Please enter Server Name.");
                return false;
            }

            if (PreferenceManager.GetDefaultSharedPreferences(this).GetString("server_address", "").Trim().ToLower().StartsWith("http"))
            {
                EmCheckApplication.DisplayAlertMsg(this, "Do not include http/https prefix in Server Name.");
                return false;
            }

            if (string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("company_code", "")))
            {
                EmCheckApplication.DisplayAlertMsg(this, "Please enter Company Code.");
                return false;
            }

            if (string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("device_name", "")))
            {
                EmCheckApplication.DisplayAlertMsg(this, "Please enter Device Name.");
                return false;
            }

            if (string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("device_station", "")))
            {
                EmCheckApplication.DisplayAlertMsg(this, "Please enter Device Station.");
                return false;
            }

            // The port defaults to "80" when unset, so server "host" gives "host:80". This
            // combined form is what gets compared with OldServerAddress.
            string currentServerAddress = PreferenceManager.GetDefaultSharedPreferences(this).GetString("server_address", "") + ":" + PreferenceManager.GetDefaultSharedPreferences(this).GetString("port", "80");
            string currentCompanyCode = PreferenceManager.GetDefaultSharedPreferences(this).GetString("company_code", "");                   
                       
            // A change to either value sets ClearExistingData. Nothing here sets it back to false.
            if (!currentServerAddress.Equals(AppManager.Instance.Settings.OldServerAddress) || !currentCompanyCode.Equals(AppManager.Instance.Settings.OldCompanyCode))
            {
                //indicate that existing transactions should be cleared
                AppManager.Instance.Settings.ClearExistingData = true;
            }

            // This runs only when certificates were being accepted and the user has now switched
            // that off. The await holds the exit until the alert call's task completes.
            if (AppManager.Instance.Settings.AcceptAllCerts && !PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("accept_all_certs", false))
            {
                await EmCheckApplication.DisplayAlertMsgUI(this, "Please restart the app to validate the certificates.");
            }

            // Returning true tells both callers to Finish the activity.
            return true;
        }
    }
}
