/*
 * Shows a portrait-only about screen with the app version and the selected reader type, both read
 * from the shared AppManager settings. It also shows an icon credit, and it closes itself on
 * either the action bar's up arrow or the back key.
 */
namespace com.solradex.emcheck.android.about
{
    using Android.App;
    using Android.Content.PM;
    using Android.Views;
    using Android.Widget;
    using Android.OS;
    [Activity(Label = "About...", ConfigurationChanges = ConfigChanges.KeyboardHidden
        | ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class AboutActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display from sleeping while this screen is open.
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            SetContentView(Resource.Layout.AboutTemplate);

            // Shows the up arrow; taps on it arrive in OnOptionsItemSelected as
            // Android.Resource.Id.Home.
            this.ActionBar.SetDisplayHomeAsUpEnabled(true);

            this.FindViewById<TextView>(Resource.Id.versionTextView).Text = AeroCheckSharedLib.AppManager.Instance.Settings.VersionString;

            // The reader label is overwritten only when the setting exactly matches one of three
            // known values, case-sensitively; any other value, including null, leaves the layout's
            // default text.
            if ("CYNENIA".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                this.FindViewById<TextView>(Resource.Id.readerTypeTextView).Text = "CYNENIA";
            }
            
            if ("SLED".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                this.FindViewById<TextView>(Resource.Id.readerTypeTextView).Text = "SLED";
            }

            if ("NordicEXA51".Equals(AeroCheckSharedLib.AppManager.Instance.Settings.SelectedReaderType))
            {
                this.FindViewById<TextView>(Resource.Id.readerTypeTextView).Text = "NordicEXA51";
            }

            this.FindViewById<TextView>(Resource.Id.icon_image_author).Text = "glossy-3d-blue-plane icon by http://icons.mysitemyway.com. Licensed under https://creativecommons.org/licenses/by/4.0/legalcode";
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (item.ItemId == Android.Resource.Id.Home)
            {
                // Finishing here makes the up arrow behave exactly like back instead of starting a
                // parent activity.
                this.Finish();
                return true;
            }
            else
            {
                return base.OnOptionsItemSelected(item);
            }
        }

        public override void OnBackPressed()
        {
            this.Finish();
        }
    }
}
