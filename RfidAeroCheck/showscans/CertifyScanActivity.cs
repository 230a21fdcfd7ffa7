using Android.App;
using Android.Widget;
using Android.OS;
using System;
using System.Threading;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Util;
using EmCheck;
using com.solradex.emcheck.android.changepin;
using System.IO;

namespace com.solradex.emcheck.android.showscans
{
    [Activity(Label = "Certify Scan", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class CertifyScanActivity : Activity
    {
        private EditText userIdEditText;
        private EditText pinEditText;
        private Button signButton;
        private Button cancelButton;
        private TextView lScanControlDisplayValue;
        /// <summary>
        /// Holds the logged-in mechanic while CurrentMechanic is set to the signer for the PIN
        /// change. OnActivityResult restores it.
        /// </summary>
        private string currentLoggedUser = string.Empty;

        protected override void OnCreate(Bundle bundle)
        {
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            base.OnCreate(bundle);

            // Both layouts must declare every id looked up below.
            if (EmCheckApplication.InternalZebraReaderDetected() == true)
            {
                SetContentView(Resource.Layout.CertifyScanViewLayoutZebra);
            }
            else
            {
                SetContentView(Resource.Layout.CertifyScanViewLayout);
            }

            // Get our button from the layout resource,
            // and attach an event to it
            userIdEditText = FindViewById<EditText>(Resource.Id.userIdEditText);
            pinEditText = FindViewById<EditText>(Resource.Id.pinEditText);
            lScanControlDisplayValue = FindViewById<TextView>(Resource.Id.scanControlEditText);
            cancelButton = FindViewById<Button>(Resource.Id.cancelButton);
            cancelButton.Click += (a, e) =>
            {
                SetResult(Result.Canceled);
                Finish();
                return;
            };
            signButton = FindViewById<Button>(Resource.Id.signButton);
            signButton.Click += async (a, e) =>
            {
                // The user ID is trimmed and upper-cased and the PIN is trimmed before the checks
                // and the upload, so " ab1 " becomes "AB1".
                string userId = userIdEditText.Text.Trim().ToUpper();
                string pin = pinEditText.Text.Trim();

                if (string.IsNullOrEmpty(userId))
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, "Please enter User ID.");
                    return;
                }
                if (string.IsNullOrEmpty(pin))
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, "Please enter PIN.");
                    return;
                }
                // Self-signoff is blocked only when all three conditions hold: the ID matches the
                // company user's code (both upper-cased), automatic signoff is enabled, and the
                // selected scan control requires a second set of eyes. If either setting is off,
                // the same user may sign.
                if (userId == AppManager.Instance.DataProvider.CompanyUser.UserCode.ToUpper()
                        && AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled == true
                        && AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes == true)
                {
                    await EmCheckApplication.DisplayAlertMsgUI(this, "You cannot signoff a scan that you have performed yourself");
                    return;
                }
                // The fields and both buttons are disabled before the worker starts, so no second
                // submission or cancel can happen mid-request. The failure paths in
                // UploadSignerDetails turn them back on.
                SetStates(false);
                var workThread = new Thread(() => { UploadSignerDetails(userId, pin); });
                workThread.Start();
            };
            // The screen opens with all inputs enabled, empty fields and the selected scan
            // control's description centred.
            SetStates(true);
            lScanControlDisplayValue.Text = AppManager.Instance.Settings.SelectedScanControlDesc;
            lScanControlDisplayValue.TextAlignment = TextAlignment.Center;
            lScanControlDisplayValue.Gravity = GravityFlags.Center;
            userIdEditText.Text = string.Empty;
            pinEditText.Text = string.Empty;
            userIdEditText.RequestFocus();
        }

        private void SetStates(bool bEnable)
        {
            userIdEditText.Enabled = bEnable;
            pinEditText.Enabled = bEnable;
            cancelButton.Enabled = bEnable;
            signButton.Enabled = bEnable;


        }
        private void UploadSignerDetails(string userId, string pin)
        {
            string RequestUrl = EltemexUtilShared.CertifyScanURL;
            string postData = EltemexUtilShared.buildCertifyScanParameters(userId, pin);
            string errMsg = string.Empty;
            Version dbVersion = new Version(AppManager.Instance.DataProvider.CompanyConfig.ServerVersion);
            Version compareVersion = new Version("6.1.0.4");
            Version expiryInMinsCompareVersion = new Version("6.5.0");

            bool serverversion_6_5 = (dbVersion.CompareTo(expiryInMinsCompareVersion) >= 0);

            bool joinUpgradeVersionMin = (dbVersion.CompareTo(compareVersion) >= 0);
            string tempscancertificationfile = EltemexUtilShared.buildTempScanCertificationFilePath();
            string scancertificationfile = EltemexUtilShared.buildScanCertificationFilePath();
            // Newer servers have the response body written to the temp path. Older ones pass an
            // empty path and only errMsg is checked.
            if (joinUpgradeVersionMin == true)
            {
                EltemexUtil.downloadFile(tempscancertificationfile, RequestUrl, postData, ref errMsg);
            }
            else
            {
                EltemexUtil.downloadFile(string.Empty, RequestUrl, postData, ref errMsg);
            }
            if (string.IsNullOrEmpty(errMsg) == false)
            {
                // On any request error the inputs come back first, before the version-specific
                // handling below.
                RunOnUiThread(() =>
                {
                    SetStates(true);
                });
                if (serverversion_6_5 == true)
                    {
                        // On 6.5.0+ servers, an error that lacks either the tagged opening marker
                        // searched for here or a closing parenthesis is not shown. Instead the
                        // scan is marked signed with the entered PIN and the activity finishes
                        // with Result.FirstUser rather than Ok.
                        if (errMsg.Trim().IndexOf("(SOLRADEX") <= -1 || errMsg.Trim().IndexOf(")") <= -1)
                        {
                            errMsg = string.Empty;
                            if (EltemexUtil.updateSelectedScanSignStatus(true, userId, pin, ref errMsg) == false)
                            {
                                RunOnUiThread(() => { EmCheckApplication.parseAndDisplayErrorMessage(this, string.Format("Error update scan status: {0}", errMsg)); });
                                return;
                            }
                            // The result is set on the worker thread before Finish is queued on
                            // the UI thread, so the caller receives FirstUser.
                            SetResult(Result.FirstUser);
                            errMsg = string.Empty;
                            RunOnUiThread(() =>
                            {
                                Finish();
                            });

                            return;
                        }
                    }
                    // Errors that carry both markers, and any error from an older server, are
                    // shown here and the screen stays open.
                    RunOnUiThread(() => { EmCheckApplication.parseAndDisplayErrorMessage(this, errMsg); });
                    RunOnUiThread(() =>
                        {
                            SetStates(true);
                        });
                    return;
            }
            if (joinUpgradeVersionMin == true)
            {
                // A response that wrote no temp file is reported as "No data downloaded".
                if (File.Exists(tempscancertificationfile) == false)
                {
                    RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, "No data downloaded"); });
                    RunOnUiThread(() =>
                    {
                        SetStates(true);
                    });
                    return;
                }
                // The old certification file is removed first because File.Copy without overwrite
                // throws if the destination exists. A negative return from deleteFile means the
                // delete failed.
                if (EltemexUtil.deleteFile(scancertificationfile) < 0)
                {
                    RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, "Unable to delete previous file"); });
                    RunOnUiThread(() =>
                    {
                        SetStates(true);
                    });
                    return;
                }
                File.Copy(tempscancertificationfile, scancertificationfile);
                EltemexUtil.deleteFile(tempscancertificationfile); // cleare up temp file after copy to non-temp file

                bool certified = false;
                // parseScanCertificationXml returns false when parsing fails and sets certified
                // through its ref argument.
                if (GenericXmlHandler.parseScanCertificationXml(scancertificationfile, ref certified) == false)
                {
                    RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, "Error parsing response"); });
                    RunOnUiThread(() =>
                    {
                        SetStates(true);
                    });
                    return;
                }
                // Without a forced PIN change, the certified flag decides the outcome. False stops
                // with an alert; true records the signoff with the entered PIN and finishes with
                // Result.Ok.
                if (AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin == false)
                {
                    errMsg = string.Empty;
                    if (certified == false)
                    {
                        RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, "Scan certification failed!"); });
                        RunOnUiThread(() =>
                        {
                            SetStates(true);
                        });
                        return;
                    }
                    if (EltemexUtil.updateSelectedScanSignStatus(true, userId, pin, ref errMsg) == false)
                    {
                        RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, string.Format("Error update scan status: {0}", errMsg)); });
                        RunOnUiThread(() =>
                        {
                            SetStates(true);
                        });
                        return;
                    }
                    SetResult(Result.Ok);
                    errMsg = string.Empty;
                    RunOnUiThread(() =>
                    {
                        Finish();
                    });

                    return;
                }
                // When ChangePinOnLogin is set, the signoff waits for ChangePinActivity, and
                // OnActivityResult completes it with the new PIN.
                RunOnUiThread(() =>
                {
                    ShowChangePinScreen();
                });
                return;
            }
            SetResult(Result.Ok);
            errMsg = string.Empty;
            if (EltemexUtil.updateSelectedScanSignStatus(true, userId, ref errMsg) == false)
            {
                RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, string.Format("Error update scan status: {0}", errMsg)); });
                RunOnUiThread(() =>
                {
                    SetStates(true);
                });
                return;
            }
            else
            {
                SetResult(Result.Ok);
                errMsg = string.Empty;
                RunOnUiThread(() =>
                {
                    Finish();
                });
            }
            RunOnUiThread(() =>
                {
                    Finish();
                });
        }


        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            return base.OnOptionsItemSelected(item);
        }

        #region Events
        /// <summary>
        /// Back is swallowed, so the Cancel button or a completed signoff are the only ways to
        /// leave.
        /// </summary>
        public override void OnBackPressed()
        {
            // Do not allow user to move back to previous view in the emcheck
        }
        #endregion
        #region Activity Events
        /// <summary>
        /// Handles the return from ChangePinActivity, started with request code 202 by
        /// ShowChangePinScreen.
        /// </summary>
        protected override void OnActivityResult(
           int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
            switch (requestCode)
            {
                case 202:
                    // CurrentMechanic is restored to the saved logged-in user for every result
                    // code, because ShowChangePinScreen replaced it with the signer.
                    AppManager.Instance.DataProvider.CurrentMechanic = this.currentLoggedUser;
                    if (resultCode == Result.Ok)
                    {
                        // On Ok, the "new_pin" extra holds the plain new PIN. The in-memory
                        // ChangePinOnLogin flag is cleared so later signoffs skip the PIN change
                        // while this config object stays loaded. The scan is then signed with the
                        // new PIN.
                        string newPin = data.GetStringExtra("new_pin");
                        AppManager.Instance.DataProvider.CompanyConfig.ChangePinOnLogin = false;
                        SetResult(Result.Ok);
                        string inErrMsg = string.Empty;
                        if (EltemexUtil.updateSelectedScanSignStatus(true, userIdEditText.Text.Trim().ToUpper(), newPin, ref inErrMsg) == false)
                        {
                            RunOnUiThread(() => { EmCheckApplication.DisplayAlertMsg(this, string.Format("Error update scan status: {0}", inErrMsg)); });
                            // OnActivityResult already runs on the UI thread, so SetStates is
                            // called directly.
                            SetStates(true);
                            break;
                        }
                        RunOnUiThread(() =>
                        {
                            Finish();
                        });
                    }

                    break;
            }
        }
        #endregion
        #region Layout Events

        #endregion

        #region UI State
        /// <summary>
        /// Saves the logged-in mechanic, then sets CurrentMechanic to the signer, so
        /// ChangePinActivity pre-fills and changes the signer's PIN. OnActivityResult puts the
        /// saved value back.
        /// </summary>
        private void ShowChangePinScreen()
        {
            this.currentLoggedUser = AppManager.Instance.DataProvider.CurrentMechanic;
            AppManager.Instance.DataProvider.CurrentMechanic = userIdEditText.Text.Trim().ToUpper();
            StartActivityForResult(typeof(ChangePinActivity), 202);
        }

        #endregion
    }
}
