/*
 * Lets the user edit a free-text feedback note for the current aircraft and scan control. The note
 * is kept in the shared UserFeedbacks dictionary under a key built from the aircraft Reg and
 * ScanControlId. OnCreate picks a layout by reader type, wires Cancel, OK and Clear, then calls
 * initView to compute the key and load any saved note. OK adds, replaces or removes the entry. It
 * then writes the whole dictionary to the feedback file when any notes remain, or deletes that
 * file when none do, and returns Ok; a write error keeps the screen open.
 */
using Android.App;
using Android.OS;
using Android.Content.PM;
using AeroCheckSharedLib;
using EmCheck;
using Android.Content;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android.Screens;

namespace com.solradex.emcheck.android.Screens
{
    [Activity(Label = "UserFeedbackActivity", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class UserFeedbackActivity : Activity
    {
        string errorMsg = string.Empty;
        EditText userFeedbackEditText;
        Button clearButton;
        Button okButton;
        Button cancelButton;
        /// <summary>
        /// Key into UserFeedbacks for the current aircraft and scan control. It is set in initView,
        /// which OnCreate calls after wiring the buttons, so it is ready before any click.
        /// </summary>
        string userFeedbackKey = string.Empty;

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            // Devices with a built-in Zebra reader get their own layout; both layouts must define
            // the view ids looked up below.
            if (EmCheckApplication.InternalZebraReaderDetected())
                SetContentView(Resource.Layout.UserFeedbackActivityZebra);
            else
                SetContentView(Resource.Layout.UserFeedbackActivityComsof);

            userFeedbackEditText = FindViewById<EditText>(Resource.Id.userFeedBackEditText);

            cancelButton = FindViewById<Button>(Resource.Id.Button1);
            // Cancel leaves UserFeedbacks and the file untouched and returns Canceled.
            cancelButton.Click += delegate
            {
                SetResult(Result.Canceled);
                Finish();
            };

            okButton = FindViewById<Button>(Resource.Id.Button2);
            okButton.Click += delegate
            {
                // Whitespace-only text counts as empty: it removes an existing entry and never
                // creates a new one. Non-empty text is stored untrimmed. For example, an existing
                // note plus text "  " removes the key, and no note plus "ok" adds it.
                if (AppManager.Instance.DataProvider.UserFeedbacks.ContainsKey(userFeedbackKey))
                {
                    if(userFeedbackEditText.Text.Trim().Length ==0)
                        AppManager.Instance.DataProvider.UserFeedbacks.Remove(userFeedbackKey);
                    else
                        AppManager.Instance.DataProvider.UserFeedbacks[userFeedbackKey] = userFeedbackEditText.Text;
                }
                else if (userFeedbackEditText.Text.Trim().Length > 0)
                    AppManager.Instance.DataProvider.UserFeedbacks[userFeedbackKey] = userFeedbackEditText.Text;

                // The file mirrors the whole dictionary, so notes for other aircraft keep it
                // alive; it is deleted only when no notes remain at all.
                if (AppManager.Instance.DataProvider.UserFeedbacks.Count > 0)
                {
                    errorMsg = string.Empty;
                    FileDescXmlHandler.writeUserFeedbackXml(AppManager.Instance.UserFeedbackFile , ref errorMsg);
                    // On a write failure the alert is shown and the activity stays open, with the
                    // dictionary already changed, so the user can retry or cancel.
                    if (!string.IsNullOrEmpty(errorMsg))
                    {
                        EmCheckApplication.DisplayAlertMsg(errorMsg);
                        return;
                    }
                    // Recorded only after a successful write of a non-empty dictionary.
                    AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = "NonRfidCheck";
                }
                else
                {
                    EltemexUtil.deleteFile(AppManager.Instance.UserFeedbackFile);
                }
                SetResult(Result.Ok);
                Finish();
            };

            clearButton = FindViewById<Button>(Resource.Id.btnClear);
            clearButton.Click += delegate
            {
                // Clear only empties the text box; nothing is saved until OK.
                userFeedbackEditText.Text = string.Empty;
            };
            // Runs after the handlers are attached and fills the box from any saved note for this
            // key.
            initView();
            Title = "User Feedback";
        }

        public void initView()
        { 
        userFeedbackEditText.Text = string.Empty;

           // The key depends on both Reg and ScanControlId, so each scan control of an aircraft
           // has its own note.
           userFeedbackKey = EltemexUtilShared.buildUserFeedbackKey(AppManager.Instance.DataProvider.Aircraft.Reg, AppManager.Instance.DataProvider.Aircraft.ScanControlId);
           if (AppManager.Instance.DataProvider.UserFeedbacks.ContainsKey(userFeedbackKey))
               userFeedbackEditText.Text = AppManager.Instance.DataProvider.UserFeedbacks[userFeedbackKey];

           // Focus goes to the text box so the user can type at once.
           userFeedbackEditText.RequestFocus();
        }
    }
}
