/*
 * Shows upload results in two ways, from success, failure and, for the activity, warning message
 * strings. UploadSummaryResultsActivity reads three intent extras and hides each section whose
 * message is null or empty; its OK button just finishes. UploadResultsActivity is a non-cancelable
 * dialog fragment that reads two arguments, chooses one of four cases and hides the unused text
 * and icon through showDetails. Its OK button dismisses the dialog.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib.Utilities;
using EmCheck;
using System;
using Android.Support.V4.Content;
using ActivityCompat = Android.Support.V4.App.ActivityCompat;
using AeroCheckSharedLib;

namespace com.solradex.emcheck.android.upload
{
    /// <summary>
    /// AdjustResize resizes the window when the soft keyboard opens instead of panning over it.
    /// </summary>
    [Activity(Label = "Upload Summary", WindowSoftInputMode = SoftInput.AdjustResize, ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class UploadSummaryResultsActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        TextView successTextView;
        TextView failureTextView;
         TextView warningTextView;
        LinearLayout successLinearLayout;
        LinearLayout failureLinearLayout;
        LinearLayout warningLinearLayout;

        protected override void OnCreate(Bundle bundle)
        {
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.UploadSummaryResultsActivityComsof);
            successTextView = FindViewById<TextView>(Resource.Id.tvUploadComplete);
            failureTextView = FindViewById<TextView>(Resource.Id.tvUploadFailure);
            warningTextView = FindViewById<TextView>(Resource.Id.tvUploadWarning);
            successLinearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout1);
            failureLinearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout2);
            warningLinearLayout = FindViewById<LinearLayout>(Resource.Id.linearLayout3);

            var successMessage = Intent.GetStringExtra("successMessage");
            var failureMessage = Intent.GetStringExtra("failureMessage");
            var warningMessage = Intent.GetStringExtra("warningMessage");

            successTextView.Text = successMessage;
            failureTextView.Text = failureMessage;
            warningTextView.Text = warningMessage;

            Button okButton = FindViewById<Button>(Resource.Id.buttonOK);

            // Each section and its text view are hidden together when the message is null or
            // empty, so any section, or all three, can be hidden.
            successLinearLayout.Visibility = string.IsNullOrEmpty(successMessage) ? ViewStates.Gone : ViewStates.Visible;
            successTextView.Visibility = string.IsNullOrEmpty(successMessage) ? ViewStates.Gone : ViewStates.Visible; 
            failureLinearLayout.Visibility = string.IsNullOrEmpty(failureMessage) ? ViewStates.Gone : ViewStates.Visible;
            failureTextView.Visibility = string.IsNullOrEmpty(failureMessage) ? ViewStates.Gone : ViewStates.Visible;
            warningLinearLayout.Visibility = string.IsNullOrEmpty(warningMessage) ? ViewStates.Gone : ViewStates.Visible;
            warningTextView.Visibility = string.IsNullOrEmpty(warningMessage) ? ViewStates.Gone : ViewStates.Visible;

            // Finishes without setting a result.
            okButton.Click += delegate
            {
                 Finish();
            };
        }
    }

    /// <summary>
    /// Reads successMessage and failureMessage from Arguments, which must be set before the dialog
    /// is shown because they are read without a null check.
    /// </summary>
    public class UploadResultsActivity : DialogFragment
    {
        TextView successTextView;
        TextView failureTextView;
        ImageView successImageView;
        ImageView failureImageView;



        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            View v;
            // The layout is chosen by reader type, and both layouts must contain the ids looked up
            // below.
            if (EmCheckApplication.InternalZebraReaderDetected())
                v = inflater.Inflate(Resource.Layout.UploadResultsActivityZebra, container, false);
            else
                v = inflater.Inflate(Resource.Layout.UploadResultsActivityComsof, container, false);

            Dialog.SetTitle(Resource.String.upload_summary_label);
            // Non-cancelable, so back and outside taps do not close it; only OK does.
            Cancelable = false;

            var successMessage = Arguments.GetString("successMessage");
            var failureMessage = Arguments.GetString("failureMessage");
            successTextView = v.FindViewById<TextView>(Resource.Id.tvUploadComplete);
            successImageView = v.FindViewById<ImageView>(Resource.Id.imageView1);
            failureTextView = v.FindViewById<TextView>(Resource.Id.tvUploadFailure);
            failureImageView = v.FindViewById<ImageView>(Resource.Id.imageView2);

            // With both messages empty, a failure-style "No files available to upload" notice is
            // shown. With both set, both sections show; with only one set, only that section
            // shows.
            if (string.IsNullOrEmpty(failureMessage) && string.IsNullOrEmpty(successMessage))
            {
                failureTextView.Text = "No files available to upload";
                showDetails(false, true);
            }
            else if (!string.IsNullOrEmpty(failureMessage) && !string.IsNullOrEmpty(successMessage))
            {
                failureTextView.Text = failureMessage;
                successTextView.Text = successMessage;
                showDetails(true, true);
            }
            else if (!string.IsNullOrEmpty(failureMessage))
            {
                failureTextView.Text = failureMessage;
                showDetails(false, true);
            }
            else
            {
                successTextView.Text = successMessage;
                showDetails(true, false);
            }
            var okButton = v.FindViewById<Button>(Resource.Id.buttonOK);
            okButton.Click += delegate
            {
                Dismiss();
            };
            return v;
        }

        /// <summary>
        /// Only hides views: a true argument leaves that text and icon as the layout inflated them.
        /// </summary>
        private void showDetails(bool showSuccess, bool showFailure)
        {
            if (!showSuccess)
            {
                successTextView.Visibility = ViewStates.Gone;
                successImageView.Visibility = ViewStates.Gone;
            }

            if (!showFailure)
            {
                failureTextView.Visibility = ViewStates.Gone;
                failureImageView.Visibility = ViewStates.Gone;
            }

        }
    }
}
