/*
 * Lets the user enter the manufacture date, the expiry date and each limit date of a part, or of
 * one sub-component of it. The limit dates are written straight into a dictionary held by
 * EmCheckApplication.ReadTag or one of its sub-components, so each edit changes the tag data at
 * once. OnCreate reads the parameters and dates from the intent, picks the dictionary, fills any
 * missing limit dates and builds the list. Tapping a row opens a dialog that updates either the
 * two date fields or the dictionary and then redraws the list. OK and Back both validate
 * everything and, on success, return the dates and flags in the result intent.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android.Util;

namespace com.solradex.emcheck.android.limits
{
    /// <summary>
    /// Entry of the limit dates of a part (or of one of its sub-components). The dates are kept in
    /// EmCheckApplication.ReadTag and checked with the part's limit rules before going back.
    /// </summary>
    [Activity(Label = "Limits", ConfigurationChanges = ConfigChanges.Orientation | ConfigChanges.KeyboardHidden | ConfigChanges.ScreenSize, ScreenOrientation = ScreenOrientation.Portrait)]
    public class LimitsActivity : Activity
    {
        private LimitParam limitParams;
        /// <summary>
        /// Keyed by LimitId and shared with ReadTag or the sub-component, so writes here go
        /// straight into the tag data.
        /// </summary>
        private Dictionary<int, LimitDetail> limits;
        /// <summary>
        /// The order of this list fixes the row order: list row i + 2 shows partLimits[i].
        /// </summary>
        private List<PartLimitDetail> partLimits = new List<PartLimitDetail>();
        private string dmf;
        private string exp;
        /// <summary>
        /// While false, the manufacture row shows blank even if dmf holds text; isExpEntered plays
        /// the same role for exp.
        /// </summary>
        private bool isDmfEntered;
        private bool isExpEntered;
        private ListView mainList;
        private Button okButton;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.limits);

            limitParams = ((ObjectWrapperForBinder)Intent.Extras.GetBinder("limitParams")).getData();
            dmf = Intent.GetStringExtra("dtDmf");
            exp = Intent.GetStringExtra("dtExp");
            isDmfEntered = Intent.GetBooleanExtra("isDmfEntered", false);
            isExpEntered = Intent.GetBooleanExtra("isExpEntered", false);

            // "SC" selects the sub-component at subComponentIndex, and the heading counts from
            // one, so index 0 of a count of 3 shows "Sub-component 1 of 3".
            if (limitParams.assemblyRef == "SC")
            {
                SubComponentDetails subComponent = EmCheckApplication.ReadTag.SubComponents[limitParams.subComponentIndex];
                // An empty dictionary is attached to the sub-component rather than kept locally,
                // so later writes reach the tag.
                if (subComponent.Limits == null)
                {
                    subComponent.Limits = new Dictionary<int, LimitDetail>();
                }
                limits = subComponent.Limits;
                FindViewById<TextView>(Resource.Id.lblHeading2).Text = "Sub-component " + (limitParams.subComponentIndex + 1) + " of " + limitParams.subComponentCount;
            }
            else
            {
                if (EmCheckApplication.ReadTag.Limits == null)
                {
                    EmCheckApplication.ReadTag.Limits = new Dictionary<int, LimitDetail>();
                }
                limits = EmCheckApplication.ReadTag.Limits;
                FindViewById<TextView>(Resource.Id.lblHeading2).Text = "Limit dates (yyyy-MM-dd)";
            }
            FindViewById<TextView>(Resource.Id.lblHeading1).Text = limitParams.pno;

            PartDetail partDetail;
            // If the part is not in DataProvider.Parts, partLimits stays empty and only the two
            // date rows are shown.
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(limitParams.eltemexType, limitParams.eltemexSubType, limitParams.pno), out partDetail))
            {
                foreach (PartLimitDetail partLimit in partDetail.PartLimits.Values)
                {
                    partLimits.Add(partLimit);
                    // Only entries that are missing or have an empty date are filled, so dates
                    // already entered survive reopening the screen.
                    if (!limits.ContainsKey(partLimit.LimitId) || string.IsNullOrEmpty(limits[partLimit.LimitId].LimitDate))
                    {
                        // a date read from the tag's TEIs, or today where the limit defaults to it
                        string limitDate = string.Empty;
                        // A TEI date takes priority over DefaultToToday; if neither applies, the
                        // date stays empty.
                        if (limitParams.teiDates != null && !string.IsNullOrEmpty(partLimit.Tei) && limitParams.teiDates.ContainsKey(partLimit.Tei))
                        {
                            limitDate = limitParams.teiDates[partLimit.Tei];
                        }
                        else if (partLimit.DefaultToToday)
                        {
                            limitDate = DateTime.Today.ToString("yyyy-MM-dd");
                        }
                        // After this loop every limit in partLimits has an entry, which rowDate
                        // relies on when it indexes the dictionary.
                        limits[partLimit.LimitId] = new LimitDetail(partLimit.LimitId, limitDate);
                    }
                }
            }

            mainList = FindViewById<ListView>(Resource.Id.mainList);
            // e.Position matches the rowDate positions because showLimits adds the rows in that
            // same order.
            mainList.ItemClick += (s, e) => { editLimit(e.Position); };
            showLimits();

            okButton = FindViewById<Button>(Resource.Id.okButton);
            okButton.Click += (s, e) => { returnLimits("OK"); };
        }

        private void showLimits()
        {
            // the manufacture and expiry dates first: with limits, the tag screen takes its dates here
            List<string> rows = new List<string>();
            rows.Add("Manufacture date: " + rowDate(0));
            rows.Add("Expiry date: " + rowDate(1));
            for (int i = 0; i < partLimits.Count; i++)
            {
                // A trailing " *" marks a required limit.
                rows.Add(partLimits[i].Description + (partLimits[i].RequiredLimit ? " *" : "") + ": " + rowDate(i + 2));
            }
            mainList.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, rows);
        }

        // the date a row of the list shows: the manufacture date, the expiry date, then each limit's
        private string rowDate(int position)
        {
            if (position == 0)
            {
                return isDmfEntered ? dmf : string.Empty;
            }
            if (position == 1)
            {
                return isExpEntered ? exp : string.Empty;
            }
            // Positions from 2 upward map to partLimits, so position 2 reads partLimits[0].
            return limits[partLimits[position - 2].LimitId].LimitDate;
        }

        private void editLimit(int position)
        {
            // Stays null for the two date rows; it is only used on the limit branch.
            PartLimitDetail partLimit = position > 1 ? partLimits[position - 2] : null;
            string description = position == 0 ? "Manufacture date" : position == 1 ? "Expiry date" : partLimit.Description;
            View view = LayoutInflater.Inflate(Resource.Layout.limit_tab, null);
            view.FindViewById<TextView>(Resource.Id.pno).Text = description;
            EditText dateEditText = view.FindViewById<EditText>(Resource.Id.exp);
            dateEditText.Text = rowDate(position);

            AlertDialog.Builder builder = new AlertDialog.Builder(this);
            builder.SetTitle(description);
            builder.SetView(view);
            builder.SetPositiveButton("OK", (s, e) =>
            {
                string limitDate = dateEditText.Text.Trim();
                DateTime date;
                // Empty text is accepted and clears the date; any other text must match yyyy-MM-dd
                // exactly, so a month written as 3 instead of 03 is rejected and nothing is
                // stored.
                if (limitDate.Length > 0 && !DateTime.TryParseExact(limitDate, "yyyy-MM-dd", null, System.Globalization.DateTimeStyles.None, out date))
                {
                    EmCheckApplication.DisplayAlertMsg(this, "Please enter the date as yyyy-MM-dd.");
                    return;
                }
                if (position == 0)
                {
                    dmf = limitDate;
                    // The flag follows whether any text was entered, so clearing the field also
                    // hides the date in the list.
                    isDmfEntered = limitDate.Length > 0;
                }
                else if (position == 1)
                {
                    exp = limitDate;
                    isExpEntered = limitDate.Length > 0;
                }
                else
                {
                    limits[partLimit.LimitId] = new LimitDetail(partLimit.LimitId, limitDate);
                }
                showLimits();
            });
            builder.SetNegativeButton("Cancel", (s, e) => { });
            builder.Show();
        }

        private void returnLimits(string menuAction)
        {
            string errMsg = string.Empty;
            // The limits are validated together with dmf and exp, whatever their entered flags
            // say; on failure the alert shows errMsg and the screen stays open.
            if (!EltemexUtilShared.validateLimits(limits, limitParams.eltemexType, limitParams.eltemexSubType, limitParams.pno, dmf, exp,
                limitParams.calledFromExceptionReportOrMenu, ref errMsg))
            {
                EmCheckApplication.DisplayAlertMsg(this, errMsg);
                return;
            }

            Intent result = new Intent();
            result.PutExtra("dtDmf", dmf);
            result.PutExtra("dtExp", exp);
            // blankTag is passed back unchanged from the incoming intent.
            result.PutExtra("blankTag", Intent.GetBooleanExtra("blankTag", false));
            result.PutExtra("isDmfEntered", isDmfEntered);
            result.PutExtra("isExpEntered", isExpEntered);
            // True if a date was entered here or the caller already had it set; this screen never
            // turns a calendar flag from true to false.
            result.PutExtra("calendarDmfEntered", isDmfEntered || Intent.GetBooleanExtra("calendarDmfEntered", false));
            result.PutExtra("calendarExpEntered", isExpEntered || Intent.GetBooleanExtra("calendarExpEntered", false));
            result.PutExtra("menuAction", menuAction);
            SetResult(Result.Ok, result);
            Finish();
        }

        /// <summary>
        /// Back does not call the base method, so the screen only closes through returnLimits and
        /// must pass the same validation as OK.
        /// </summary>
        public override void OnBackPressed()
        {
            returnLimits("BACK");
        }
    }
}
