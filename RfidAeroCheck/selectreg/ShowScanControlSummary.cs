/*
 * Shows the files returned by getFilteredFileList for the "operationMode" intent extra as tappable
 * panels, and returns the chosen one to the calling activity. OnCreate loads the list and calls
 * init, which first clears the shared selection in AppManager settings and then builds one panel
 * per file. Tapping a panel stores that file's IdKey back into the same settings and finishes with
 * Result.Ok. Cancel and Back both clear the views and finish with Result.Canceled, so the caller
 * sees the selection left at -1.
 */
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using EmCheck;
using System;
using System.Collections.Generic;

namespace com.solradex.emcheck.android.selectreg
{
    /// <summary>
    /// Orientation, keyboard and screen-size changes are declared as handled here, so a rotation
    /// does not recreate the activity and rerun OnCreate. The screen is also locked to portrait.
    /// </summary>
    [Activity(Label = "Select Configuration", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShowScanControlSummary : Activity
    {
        LinearLayout llMain;
        /// <summary>
        /// These layout-parameter fields are reassigned for every file inside init, so each view
        /// gets its own fresh instance. After the loop they hold only the last file's values.
        /// </summary>
        LinearLayout.LayoutParams llParams, llParams1, llParams2, llParams3, llParams4, llParams5;
        Button cancelButton;  
        List<FileDescription> filteredFiles;

        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display awake for as long as this activity's window is showing.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ShowScanControlSummary);
            llMain = FindViewById<LinearLayout>(Resource.Id.llMain);
            cancelButton = FindViewById<Button>(Resource.Id.Button1);
            // May be null if the caller did not supply the extra; it is passed to
            // getFilteredFileList unchanged.
            var operationMode = Intent.GetStringExtra("operationMode");
            cancelButton.Click += delegate
            {
                OnBackPressed();
            };
            // The list is fetched once per OnCreate. If it is empty, init adds no panels and only
            // the cancel button is left.
            filteredFiles = AeroCheckSharedLib.Utilities.EltemexUtilShared.getFilteredFileList(operationMode);
            init();
        }

        public override void OnBackPressed()
        {
            // Clears the generated panels before closing. Result.Canceled is returned without
            // touching SelectedIdKey, so it keeps the -1 that init set.
            llMain.RemoveAllViews();
            this.SetResult(Result.Canceled);
            Finish();
        }

        public void init()
        {
            // Resets the selection before the panels are built. A caller that gets Canceled will
            // therefore find -1 rather than a previous choice.
            AppManager.Instance.Settings.SelectedIdKey = -1;
            AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = false;


            llMain.RemoveAllViews();

            for (int i = 0; i < filteredFiles.Count; i++)
            {
                FileDescription fd = filteredFiles[i];

                LinearLayout fileLayout = new LinearLayout(this);
                fileLayout.Orientation = Orientation.Vertical;
                // The "ll" prefix is exactly two characters long, which is what LlPanel_Click
                // relies on when it strips it with Substring(2). For example, IdKey 42 gives
                // "ll42".
                fileLayout.Tag = "ll" + fd.IdKey.ToString().Trim();
                fileLayout.SetPadding(20, 20, 20, 20);
                llParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams.SetMargins(0, 0, 0, 30);
                fileLayout.LayoutParameters = llParams;
                fileLayout.SetBackgroundResource(Resource.Drawable.ListViewBackground);

                //// Title Row
                TextView titleTextView = new TextView(this);
                titleTextView.Tag = "tv11" + fd.IdKey.ToString().Trim();
               
                titleTextView.Text = fd.LabelWithSigned;
                titleTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                titleTextView.SetTextColor(Android.Graphics.Color.White);
                llParams1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams1.SetMargins(10, 10, 10, 10);
                titleTextView.LayoutParameters = llParams1;
                fileLayout.AddView(titleTextView);

                //// Sign Off Row
                LinearLayout signOffLayout = new LinearLayout(this);
                signOffLayout.Orientation = Orientation.Horizontal;
                signOffLayout.Tag = "llSign" + fd.IdKey.ToString().Trim();
                llParams2 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams2.SetMargins(10, 10, 10, 10);
                signOffLayout.LayoutParameters = llParams2;

                TextView tvSign = new TextView(this);
                tvSign.Tag = "tv11" + fd.IdKey.ToString().Trim();
                tvSign.Text = "Sign Off Status: ";
                tvSign.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                tvSign.SetTextColor(Android.Graphics.Color.White);
                llParams3 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                llParams3.SetMargins(10, 0, 0, 0);
                tvSign.LayoutParameters = llParams3;
                signOffLayout.AddView(tvSign);

                TextView tvSignVal = new TextView(this);
                tvSignVal.Tag = "tv11" + fd.IdKey.ToString().Trim();
                tvSignVal.Text = fd.Status;
                tvSignVal.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                tvSignVal.SetTextColor(Android.Graphics.Color.White);
                tvSignVal.SetTypeface(tvSignVal.Typeface, Android.Graphics.TypefaceStyle.Bold);
                llParams4 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                tvSignVal.LayoutParameters = llParams4;
                signOffLayout.AddView(tvSignVal);

                // When either company flag is set, the filled sign-off row is placed between the
                // title and the counts row.
                if (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired || AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
                    fileLayout.AddView(signOffLayout);

                ////SCANNED Row
                TextView countsTextView = new TextView(this);
                countsTextView.Tag = "tv11" + fd.IdKey.ToString().Trim();
                // Operation "T" uses the "Inducted: " label and any other value uses "Scanned: ".
                // For example, 3 processed, 10 total and 1 replaced gives "Scanned: 3/10,
                // Replaced: 1".
                countsTextView.Text = (fd.Operation == "T" ? "Inducted: " : "Scanned: ") + fd.ProcessedTags.ToString() + "/" + fd.TotalTags.ToString() + ", Replaced: " + fd.ReplacedTags.ToString();
                 countsTextView.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                countsTextView.SetTextColor(Android.Graphics.Color.White);
                llParams5 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams5.SetMargins(10, 10, 10, 10);
                countsTextView.LayoutParameters = llParams5;
                fileLayout.AddView(countsTextView);

                // Hide sign-off text if not required
                if(!AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired && !AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled){
                    tvSign.Text = string.Empty;
                    tvSignVal.Text = string.Empty;
                    fileLayout.AddView(signOffLayout);  
                }

                llMain.AddView(fileLayout);

                // Only the outer panel has a handler, and the sender's tag is its "ll" tag, not
                // the "tv11" tags of the child TextViews.
                fileLayout.Click += LlPanel_Click;
            }
        }

        void LlPanel_Click(object sender, EventArgs e)
        {
            LinearLayout fileLayout = (LinearLayout)sender;
            // Turns the panel tag back into the id, so "ll42" becomes 42. long.Parse throws if the
            // remainder is not a whole number.
            AppManager.Instance.Settings.SelectedIdKey = long.Parse(fileLayout.Tag.ToString().Substring(2));
            // This runs after SelectedIdKey has been set for the tapped file.
            AeroCheckSharedLib.Utilities.EltemexUtilShared.setSelectedScanContorlSecondSetOfEyesRequired();

            llMain.RemoveAllViews();
            this.SetResult(Result.Ok);
            Finish();
        }
    }
}
