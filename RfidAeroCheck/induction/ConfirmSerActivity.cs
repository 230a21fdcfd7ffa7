/*
 * Asks the user to re-enter a serial number and hands it back to the calling activity as an
 * activity result. OK returns the trimmed text under confirm_serial_number, together with the
 * action_for_back flag this screen was started with. Cancel returns Canceled with no data. The
 * hardware back key is ignored, so only one of the two buttons can close the screen.
 */
namespace com.solradex.emcheck.android.induction
{
    using System;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Views;
    using Android.Widget;
    using Android.OS;

    [Activity(Label = "Confirm Serial Number", ConfigurationChanges = ConfigChanges.KeyboardHidden
         | ConfigChanges.ScreenSize | ConfigChanges.Orientation, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ConfirmSerActivity  : Activity
    {
        EditText serialNumberEditText;

        Button okButton;
        Button cancelButton;

        bool isActionForBack;
        
        protected override void OnCreate(Bundle bundle)
        {
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            // Picks one of two layouts. Both must define SerialNumberInput, ButtonCancel and
            // ButtonOk, or FindViewById returns null and attaching a Click handler throws.
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                this.SetContentView(Resource.Layout.zebra_navigation_dialog_template);
            }
            else
            {
                this.SetContentView(Resource.Layout.confirm_serial_number);
            }

            this.serialNumberEditText = this.FindViewById<EditText>(Resource.Id.SerialNumberInput);

            this.cancelButton = this.FindViewById<Button>(Resource.Id.ButtonCancel);
            this.cancelButton.Click += (a, e) =>
            {
                this.SetResult(Result.Canceled);
                this.Finish();
            };

            this.okButton = this.FindViewById<Button>(Resource.Id.ButtonOk);
            this.okButton.Click += (a, e) =>
            {
                Intent i = new Intent();
                // Trim strips surrounding whitespace, so typing "  A123 " returns "A123", and
                // blank input returns an empty string.
                i.PutExtra("confirm_serial_number", this.serialNumberEditText.Text.Trim());
                i.PutExtra("action_for_back", isActionForBack);
                this.SetResult(Result.Ok, i);
                this.Finish();
            };

            // Defaults to true when the caller passed no action_for_back extra. The OK handler
            // reads this field at click time, so setting it after the handlers are attached is
            // fine.
            isActionForBack = Intent.GetBooleanExtra("action_for_back", true);
            this.serialNumberEditText.Text = string.Empty;
            this.serialNumberEditText.RequestFocus();
        }
        
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Deliberately empty, with no call to base, so the back key does nothing.
        /// </summary>
        public override void OnBackPressed()
        {
        }
    }
}
