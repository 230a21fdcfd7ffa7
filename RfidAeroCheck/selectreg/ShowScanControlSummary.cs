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

namespace com.solradex.emcheck.android.selectreg
{
    [Activity(Label = "Select Configuration", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ShowScanControlSummary : Activity
    {
        LinearLayout llMain;
        LinearLayout.LayoutParams llParams, llParams1, llParams2, llParams3, llParams4, llParams5;
        Button cancelButton;  

        protected override void OnCreate(Bundle bundle)
        {
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ShowScanControlSummary);
            llMain = FindViewById<LinearLayout>(Resource.Id.llMain);
            cancelButton = FindViewById<Button>(Resource.Id.Button1);
            var operationMode = Intent.GetStringExtra("operationMode");
            cancelButton.Click += delegate
            {
                OnBackPressed();
            };
            AeroCheckSharedLib.Utilities.EltemexUtilShared.getFilteredFileList(operationMode);
            init();
        }

        public override void OnBackPressed()
        {
            llMain.RemoveAllViews();
            this.SetResult(Result.Canceled);
            Finish();
        }

        public void init()
        {
            AppManager.Instance.Settings.SelectedIdKey = -1;
            AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = false;


            llMain.RemoveAllViews();

            for (int i = 0; i < AppManager.Instance.Settings.CurrentFiles.Count; i++)
            {
                FileDescription fd = AppManager.Instance.Settings.CurrentFiles[i];

                LinearLayout ll = new LinearLayout(this);
                ll.Orientation = Orientation.Vertical;
                ll.Tag = "ll" + fd.IdKey.ToString().Trim();
                ll.SetPadding(20, 20, 20, 20);
                llParams = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams.SetMargins(0, 0, 0, 30);
                ll.LayoutParameters = llParams;
                ll.SetBackgroundResource(Resource.Drawable.ListViewBackground);

                //// Title Row
                TextView tv1 = new TextView(this);
                tv1.Tag = "tv11" + fd.IdKey.ToString().Trim();
               
                tv1.Text = fd.LabelWithSigned;
                tv1.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                tv1.SetTextColor(Android.Graphics.Color.White);
                llParams1 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams1.SetMargins(10, 10, 10, 10);
                tv1.LayoutParameters = llParams1;
                ll.AddView(tv1);

                //// Sign Off Row
                LinearLayout ll1 = new LinearLayout(this);
                ll1.Orientation = Orientation.Horizontal;
                ll1.Tag = "llSign" + fd.IdKey.ToString().Trim();
                llParams2 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams2.SetMargins(10, 10, 10, 10);
                ll1.LayoutParameters = llParams2;

                TextView tvSign = new TextView(this);
                tvSign.Tag = "tv11" + fd.IdKey.ToString().Trim();
                tvSign.Text = "Sign Off Status: ";
                tvSign.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                tvSign.SetTextColor(Android.Graphics.Color.White);
                llParams3 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                llParams3.SetMargins(10, 0, 0, 0);
                tvSign.LayoutParameters = llParams3;
                ll1.AddView(tvSign);

                TextView tvSignVal = new TextView(this);
                tvSignVal.Tag = "tv11" + fd.IdKey.ToString().Trim();
                tvSignVal.Text = fd.Status;
                tvSignVal.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                tvSignVal.SetTextColor(Android.Graphics.Color.White);
                tvSignVal.SetTypeface(tvSignVal.Typeface, Android.Graphics.TypefaceStyle.Bold);
                llParams4 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                tvSignVal.LayoutParameters = llParams4;
                ll1.AddView(tvSignVal);

                if (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired || AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
                    ll.AddView(ll1);

                ////SCANNED Row
                TextView tv2 = new TextView(this);
                tv2.Tag = "tv11" + fd.IdKey.ToString().Trim();
                tv2.Text = (fd.Operation == "T" ? "Inducted: " : "Scanned: ") + fd.ProcessedTags.ToString() + "/" + fd.TotalTags.ToString() + ", Replaced: " + fd.ReplacedTags.ToString();
                 tv2.SetTextSize(Android.Util.ComplexUnitType.Sp, 18);
                tv2.SetTextColor(Android.Graphics.Color.White);
                llParams5 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.FillParent, ViewGroup.LayoutParams.WrapContent);
                llParams5.SetMargins(10, 10, 10, 10);
                tv2.LayoutParameters = llParams5;
                ll.AddView(tv2);

                // Hide sign-off text if not required
                if(!AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired && !AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled){
                    tvSign.Text = string.Empty;
                    tvSignVal.Text = string.Empty;
                    ll.AddView(ll1);  
                }

                llMain.AddView(ll);

                ll.Click += LlPanel_Click;
            }
        }

        void LlPanel_Click(object sender, EventArgs e)
        {
            LinearLayout ll = (LinearLayout)sender;
            AppManager.Instance.Settings.SelectedIdKey = long.Parse(ll.Tag.ToString().Substring(2));
            AeroCheckSharedLib.Utilities.EltemexUtilShared.setSelectedScanContorlSecondSetOfEyesRequired();

            llMain.RemoveAllViews();
            this.SetResult(Result.Ok);
            Finish();
        }
    }
}
