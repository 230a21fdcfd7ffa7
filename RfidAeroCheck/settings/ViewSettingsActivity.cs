/*
 * Displays the current shared-preference settings in the viewsettings layout, filling each field
 * once in OnCreate using the same keys and defaults as the editing screen. Up and Back just close
 * the activity, with no checks and nothing saved.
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
using Android.Widget;
using System;
using EmCheck;

namespace com.solradex.emcheck.android.settings
{
    /// <summary>
    /// Activity to read the settings values
    /// </summary>
    [Activity(Label = "Settings", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.Keyboard | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenLayout | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ViewSettingsActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display awake while the settings are shown.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            // The layout must be set before the FindViewById calls below, otherwise they find no
            // views.
            SetContentView(Resource.Layout.viewsettings);

            this.ActionBar.SetDisplayHomeAsUpEnabled(true);
                        
            // Fields are filled only at creation, so preference changes made while this screen is
            // open do not show until it is recreated.
            FindViewById<EditText>(Resource.Id.ipvalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetString("server_address", "");
            FindViewById<EditText>(Resource.Id.portvalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetString("port", "80");
            FindViewById<EditText>(Resource.Id.protocolvalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetString("protocol", "http");
            FindViewById<CheckBox>(Resource.Id.acceptallcertsvalue).Checked = PreferenceManager.GetDefaultSharedPreferences(this).GetBoolean("accept_all_certs", false);
            FindViewById<EditText>(Resource.Id.companycodevalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetString("company_code", "");
            // The power is stored as an int, defaults to 50, and is shown as text, e.g. "50".
            FindViewById<EditText>(Resource.Id.inipowervalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetInt("init_reader_power_percent", 50).ToString();
            FindViewById<EditText>(Resource.Id.readertypevalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetString("reader_type", "CYNENIA");
            // When the stored name is blank, a generated name from EltemexUtil.getDeviceName is
            // shown but not saved. Otherwise the stored name is shown upper-cased, so "tab-3"
            // appears as "TAB-3".
            FindViewById<EditText>(Resource.Id.deviceidvalue).Text = string.IsNullOrEmpty(PreferenceManager.GetDefaultSharedPreferences(this).GetString("device_name", "").Trim()) ? EltemexUtil.getDeviceName() : PreferenceManager.GetDefaultSharedPreferences(this).GetString("device_name", "").ToUpper();
            FindViewById<EditText>(Resource.Id.devicestationvalue).Text = PreferenceManager.GetDefaultSharedPreferences(this).GetString("device_station", "");
        }

        /// <summary>
        /// Unlike the editing screen, Up closes this one at once, because nothing here needs
        /// checking.
        /// </summary>
        public override bool OnOptionsItemSelected(Android.Views.IMenuItem item)
        {
            // Was the "up" button was pressed?
            if (item.ItemId == Android.Resource.Id.Home)
            {                
                // Wrap up the Activity
                Finish();

                // Returning true marks the Up press as handled.
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Close the settings view when Back is pressed
        /// </summary>
        public override void OnBackPressed()
        {
           // Finish is called directly, and nothing is written back to preferences.
           this.Finish();
        }
    }
}
