/*
 * Changes a PIN for the user named in AppManager's CurrentMechanic, which is shown locked. The
 * update click validates the fields on the UI thread, and a worker thread sends the request to the
 * change-pin URL. Only the old PIN is TripleDES-encrypted; the new PIN is passed to
 * buildChangePinParameters as typed. On success the activity finishes with Result.Ok and returns
 * the new PIN in a "new_pin" extra, which CertifyScanActivity reads for request code 202. Server
 * errors are shown and the screen stays open; Cancel and back return Result.Canceled.
 */
using System;
using System.Linq;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android.main;

namespace com.solradex.emcheck.android.changepin
{
    [Activity(Label = "Change Pin", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ChangePinActivity : Activity
    {
        #region controls
        private EditText usernameEditText;
        private EditText oldPinEditText;
        private EditText newPinEditText;
        private EditText confirmPinEditText;
        private Button updateButton;
        private Button cancelButton;
        private ProgressDialog progressDialog;
        #endregion
        #region Activity Events
        protected override void OnCreate(Bundle bundle)
        {
            ((EmCheckApplication)this.Application).CurrentActivity = this;
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            // Both layouts must declare every id looked up below, otherwise the handler wiring
            // fails on a null view.
            if (EmCheckApplication.InternalZebraReaderDetected() == true)
            {
                SetContentView(Resource.Layout.ChangePinViewLayoutZebra);
            }
            else
            {
                SetContentView(Resource.Layout.ChangePinViewLayout);
            }

            // Get our button from the layout resource,
            // and attach an event to it
            usernameEditText = FindViewById<EditText>(Resource.Id.logonUsernameEditText);
            // The PIN fields use the password field ids, so each pin layout must declare those
            // same ids.
            oldPinEditText = FindViewById<EditText>(Resource.Id.logonOldPasswordEditText);
            newPinEditText = FindViewById<EditText>(Resource.Id.logonNewPasswordEditText);
            confirmPinEditText = FindViewById<EditText>(Resource.Id.logonConfirmPasswordEditText);
            updateButton = FindViewById<Button>(Resource.Id.updateButton);
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);

            cancelButton.Click += (a, e) =>
            {
                SetResult(Result.Canceled);
                Finish();
            };

            updateButton.Click += (a, e) =>
            {

                // Validation runs in this order: username, new PIN, confirmation, match. The old
                // PIN is not required here, so an empty old PIN reaches the worker thread and is
                // encrypted as is.
                if (string.IsNullOrEmpty(usernameEditText.Text))
                {
                    ShowMessage("Username is required.", true);
                    return;
                }
                if (string.IsNullOrEmpty(newPinEditText.Text))
                {
                    ShowMessage("Please enter new pin.", true);
                    return;
                }
                if (string.IsNullOrEmpty(confirmPinEditText.Text))
                {
                    ShowMessage("Please confirm new pin.", true);
                    return;
                }
                // This is an exact string comparison with no trimming, so "1234" and "1234 " do
                // not match.
                if (confirmPinEditText.Text.Equals(newPinEditText.Text) == false)
                {
                    ShowMessage("New pins do not match.", true);
                    return;
                }
                // The request runs on a new thread, so the click returns at once.
                var workThread = new Thread(() => { PerformBackgroundWork(); });
                workThread.Start();
            };

            // CertifyScanActivity sets CurrentMechanic to the signer before opening this screen,
            // so the locked username can differ from the logged-in mechanic.
            usernameEditText.Text = AppManager.Instance.DataProvider.CurrentMechanic;
            usernameEditText.Enabled = false;
            oldPinEditText.RequestFocus();
        }

        /// <summary>
        /// Worker-thread body. The username is trimmed and upper-cased; the PINs are read
        /// untrimmed.
        /// </summary>
        private void PerformBackgroundWork()
        {
            string username = usernameEditText.Text.Trim().ToUpper();
            string oldPin = oldPinEditText.Text;
            string newPin = newPinEditText.Text;

            // Only oldPin is replaced by its encrypted form. newPin stays as typed because it also
            // goes back to the caller below.
            oldPin = EmCheck.Security.TripleDES.Encrypt("CRYPTO_KEY_PLACEHOLDER", "CRYPTO_IV_PLACEHOLDER", oldPin);

            string RequestUrl = EltemexUtilShared.ChangePinURL;
            string postData = EltemexUtilShared.buildChangePinParameters(username, oldPin, newPin);
            string errMsg = string.Empty;
            // With an empty local path, only errMsg is used from this call. Any non-empty value is
            // treated as failure.
            EmCheck.EltemexUtil.downloadFile(string.Empty, RequestUrl, postData, ref errMsg);
            if (string.IsNullOrEmpty(errMsg) == false)
            {
                // The error is shown on the UI thread and the activity stays open.
                RunOnUiThread(() => { EmCheckApplication.parseAndDisplayErrorMessage(this, errMsg); });
                return;
            }

            // The plain new PIN goes back in the result intent under "new_pin".
            // CertifyScanActivity uses it to finish the signoff with the updated PIN.
            Intent returnIntent = new Intent();
            returnIntent.PutExtra("new_pin", newPin);
            SetResult(Result.Ok, returnIntent);
            Finish();
        }

        /// <summary>
        /// A null or empty message shows nothing. The caller does not wait for the alert to close.
        /// </summary>
        public async void ShowMessage(string message, bool showLong)
        {
            if (string.IsNullOrEmpty(message) == false)
            {
                await EmCheckApplication.DisplayAlertMsgUI(this, message);
            }
        }


        /// <summary>
        /// The first show creates the dialog. Later calls update the message and reshow it if it is
        /// hidden. Hide only dismisses it and keeps the instance.
        /// </summary>
        private void ShowProgress(bool show, string message)
        {
            if (show)
            {
                if (progressDialog == null)
                {
                    progressDialog = ProgressDialog.Show(this, "Progress", message, true);
                }
                else
                {
                    progressDialog.SetMessage(message);
                    if (progressDialog.IsShowing == false)
                        progressDialog.Show();
                }
            }
            else
            {
                if (progressDialog != null)
                {
                    progressDialog.Dismiss();
                }
            }

        }

        /// <summary>
        /// Opens the main activity and finishes this one, so back from the main screen does not
        /// return here.
        /// </summary>
        private void ShowLoggedInScreen()
        {
            StartActivity(typeof(EmCheckMainActivity));
            Finish();
        }

        /// <summary>
        /// A visible progress dialog is dismissed on pause. The instance stays in the field for
        /// reuse.
        /// </summary>
        protected override void OnPause()
        {
            base.OnPause();
            if (progressDialog != null)
            {
                progressDialog.Dismiss();
            }

        }
        /// <summary>
        /// The update button is re-enabled each time the activity resumes.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            updateButton.Enabled = true;
        }

        #endregion
        #region Layout Events

        #endregion
        #region UI State

        #endregion

        #region events public
        /// <summary>
        /// Back returns Result.Canceled, the same as the Cancel button.
        /// </summary>
        public override void OnBackPressed()
        {
            SetResult(Result.Canceled);
            Finish();
        }
        #endregion
    }
}
