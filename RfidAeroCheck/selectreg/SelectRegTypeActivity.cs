/*
 * Lets the user choose one configuration file, filtered by the operationMode extra, and records
 * the choice as SelectedIdKey in AppManager settings. Selection state is reset first. With no
 * files it alerts and cancels. With exactly one match it selects that match without showing a
 * list. Otherwise it shows an adapter over the filtered files, and tapping a row sets the key,
 * updates the second-set-of-eyes flag and finishes with Ok, or with Canceled when the key is -1.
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
using AeroCheckSharedLib.Utilities;
using EmCheck;
using System;
using System.Collections.Generic;

namespace com.solradex.emcheck.android.selectreg
{
    [Activity(Label = "Please wait...", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class SelectRegTypeActivity : ListActivity
    {
        protected override void OnCreate(Bundle bundle)
        {
            // Keeps the display awake while this screen is showing.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(bundle);

            var operationMode = Intent.GetStringExtra("operationMode");

            // These values stand for no selection, so a previous choice cannot carry over into
            // this run.
            AppManager.Instance.Settings.SelectedIdKey = -1;
            AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = false;
            // Check for no files found
            if (AppManager.Instance.Settings.CurrentFiles.Count == 0)
            {
                EmCheckApplication.DisplayAlertMsg(this, "No configurations found.");
                this.SetResult(Result.Canceled);
                Finish();
                return;
            }

            // The full list can be non-empty yet filter to nothing for this mode, hence the second
            // empty check below.
            List<FileDescription> filteredFiles = EltemexUtilShared.getFilteredFileList(operationMode);

            // Check for no files found
            if (filteredFiles.Count == 0)
            {
                EmCheckApplication.DisplayAlertMsg(this, "No configurations found.");
                this.SetResult(Result.Canceled);
                Finish();
                return;
            }

            // Skip and end if there's only one
            if (filteredFiles.Count == 1)
            {
                // A single match is selected automatically, but its IdKey can still be -1, which
                // is treated as no selection.
                AppManager.Instance.Settings.SelectedIdKey = filteredFiles[0].IdKey;
                if (AppManager.Instance.Settings.SelectedIdKey == -1)
                {
                    EmCheckApplication.DisplayAlertMsg(this, "No configuration selected.");
                    this.SetResult(Result.Canceled);
                }
                else
                {
                    // Derives the second-set-of-eyes flag from the newly stored key, so it must
                    // run after SelectedIdKey is set.
                    EltemexUtilShared.setSelectedScanContorlSecondSetOfEyesRequired();
                    this.SetResult(Result.Ok);
                }

                Finish();
                return;
            }

            // Title text comes from the shared utility rather than from the activity label.
            Title = EltemexUtilShared.buildSelectScanControlText();

            if(EmCheckApplication.InternalZebraReaderDetected())
                SetContentView(Resource.Layout.SelectRegTypeZebra);
            else
             SetContentView(Resource.Layout.SelectRegType);
            SelectRegTypeAdapter adapter = new SelectRegTypeAdapter(this, filteredFiles);
            ListAdapter = adapter;
            // Fast scroll helps when the filtered list is long.
            ListView.FastScrollEnabled = true;
            // Clear result until we're done
            this.SetResult(Result.Canceled);
        }

        protected override void OnListItemClick(ListView l, View v, int position, long id)
        {
            // Rows are read through the typed GetItemAt because the adapter's GetItem returns
            // null.
            var item = ((SelectRegTypeAdapter)ListAdapter).GetItemAt(position);
            AppManager.Instance.Settings.SelectedIdKey = item.IdKey;
            // Runs before the -1 check, so the flag is recomputed even for a row with no key.
            EltemexUtilShared.setSelectedScanContorlSecondSetOfEyesRequired();

            if (AppManager.Instance.Settings.SelectedIdKey == -1)
            {
                EmCheckApplication.DisplayAlertMsg(this, "No configuration selected.");
                this.SetResult(Result.Canceled);
            }
            else
                this.SetResult(Result.Ok);

            Finish();
        }

        /// <summary>
        /// Back only finishes, leaving the Canceled result that OnCreate set.
        /// </summary>
        public override void OnBackPressed()
        {
            Finish();
        }

        /// <summary>
        /// Wraps the filtered list; each row's id is its position, and the only text shown is
        /// LabelWithSigned.
        /// </summary>
        public class SelectRegTypeAdapter : BaseAdapter
        {
            Activity context;
            List<FileDescription> items;

            public SelectRegTypeAdapter(Activity context, List<FileDescription> items)
            {
                this.context = context;
                this.items = items;
            }
            public override Java.Lang.Object GetItem(int position)
            {
                return null;
            }
            public override long GetItemId(int position)
            {
                return position;
            }
            public FileDescription GetItemAt(int position)
            {
                return this.items[position];
            }
            public override int Count
            {
                get { return items.Count; }
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                // Reuses a recycled row when one is given; otherwise it inflates the Zebra or the
                // standard row layout, both of which must contain textView1.
                var view = convertView ?? (EmCheckApplication.InternalZebraReaderDetected() ? context.LayoutInflater.Inflate(Resource.Layout.SelectRegTypeItemZebra, parent, false) : context.LayoutInflater.Inflate(Resource.Layout.SelectRegTypeItem, parent, false));
                var item = items[position];
                view.FindViewById<TextView>(Resource.Id.textView1).Text = item.LabelWithSigned;
                return view;
            }
        }
    }
}
