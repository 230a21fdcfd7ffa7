/*
 * Launcher splash screen: records the version text in settings, runs application startup, opens
 * the login screen and then finishes itself.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using EmCheck;
using AeroCheckSharedLib;

namespace com.solradex.emcheck.android.splash
{
    /// <summary>
    /// NoHistory keeps the splash off the back stack, so pressing back from login does not return
    /// here.
    /// </summary>
    [Activity(MainLauncher = true, Label = "@string/ApplicationName", Theme = "@style/Theme.Splash", Icon = "@drawable/icon", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait, NoHistory = true)]
    public class ProgramActivity : Activity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            AppManager.Instance.Settings.VersionString = "Version: 6.5.2";

            // Startup is called before the login screen is requested.
            EmCheckApplication.Current.PerformApplicationStartup();
            StartActivity(typeof(com.solradex.emcheck.android.login.LoginActivity));
            // Finishing right away leaves login as the only screen from this launch.
            Finish();
        }
    }
}
