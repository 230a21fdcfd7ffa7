/*
 * Lists the contents collected in the shared PldContents table, one row per entry. Each row shows
 * the sub-description taken from the key, the expected tag id, and the scanned tag id with an
 * expiry note where applicable. Leaving with back clears that shared table and finishes with Ok.
 */
using System;
using System.Collections;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android.scan.adapter;

namespace com.solradex.emcheck.android.scan
{
    [Activity(Label = "Location Details",
              ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.KeyboardHidden,
              ScreenOrientation = ScreenOrientation.Portrait)]
    public class MultiLocContentsActivity : ListActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);
            base.OnCreate(savedInstanceState);

            // Set our view from the "main" layout resource
            if (EmCheckApplication.InternalZebraReaderDetected())
            {
                this.SetContentView(Resource.Layout.MultiLocContentsView);
                ListView.AddHeaderView(Android.Views.View.Inflate(this, Resource.Layout.MultiLocContentsHeader, null));
            }
            else
            {
                this.SetContentView(Resource.Layout.MultiLocContentsViewNoReader);
                ListView.AddHeaderView(Android.Views.View.Inflate(this, Resource.Layout.MultiLocContentsHeaderNoReader, null));
            }

            ReportTag reportTag;
            ArrayList records = new ArrayList();

            foreach (DictionaryEntry entry in EmCheckApplication.Current.PldContents)
            {
                // The key is a '|'-separated string, and index 3 is used as the sub-description,
                // so each key needs at least four parts.
                string[] comps = ((string)entry.Key).Split('|');
                ExpectedAndScannedTags eats = (ExpectedAndScannedTags)entry.Value;
                string scannedInfoStr = eats.ScannedTagId;

                // A note is added only when the scanned expiry parses as a date, falls on or
                // before the check date, and the part number is not OtherPno. Dates on or before
                // today read "EXPIRED", later ones "EXPIRES". Example: check date the 10th, today
                // the 5th, expiry the 8th gives "EXPIRES on" the 8th.
                if (EltemexUtilShared.isDate(eats.ScannedTagExp) && Convert.ToDateTime(eats.ScannedTagExp) <= AppManager.Instance.DataProvider.CheckDate &&
                    !eats.ScannedTagPartNo.Equals(AppManager.Instance.DataProvider.CompanyConfig.OtherPno))
                {
                    if (Convert.ToDateTime(eats.ScannedTagExp) <= DateTime.Today)
                    {
                        scannedInfoStr += " EXPIRED on " + Convert.ToDateTime(eats.ScannedTagExp).ToShortDateString();
                    }
                    else
                    {
                        scannedInfoStr += " EXPIRES on " + Convert.ToDateTime(eats.ScannedTagExp).ToShortDateString();
                    }
                }

                reportTag = new ReportTag();
                reportTag.EltemexSubDesc = comps[3];
                reportTag.ScannedTag = eats.ExpectedTagId;
                reportTag.Status = scannedInfoStr;
                records.Add(reportTag);
            }

            ListAdapter = new MultiLocContentsListAdapter(this, records);
            ListView.FastScrollEnabled = true;
        }

        public override void OnBackPressed()
        {
            // Empties the shared table so the next opening does not show stale entries.
            EmCheckApplication.Current.PldContents.Clear();
            this.SetResult(Result.Ok);
            this.Finish();
        }
    }
}
