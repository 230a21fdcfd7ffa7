/*
 * Turns lists of ReportTag records into rows for Android list views. ExceptionReportListAdapter
 * keeps every record in allItems and the rows on show in items; filter rebuilds items from
 * allItems and then tells the list to redraw. InductionListAdapter reuses it unchanged, while
 * MultiLocContentsListAdapter shows the list it was given, with no filtering.
 */
using System.Collections;
using System.Collections.Generic;
using Android.App;
using Android.Views;
using Android.Widget;
using AeroCheckSharedLib.Data;

namespace com.solradex.emcheck.android.scan.adapter
{
    /// <summary>
    /// Rows of the exception report (position, display field, status), filtered by the search text
    /// </summary>
    public class ExceptionReportListAdapter : BaseAdapter
    {
        Activity context;
        List<ReportTag> allItems = new List<ReportTag>();
        List<ReportTag> items = new List<ReportTag>();

        public ExceptionReportListAdapter(Activity context, ArrayList records)
        {
            this.context = context;
            // Each element is cast to ReportTag, so an element of any other type throws
            // InvalidCastException; later changes to records do not reach this copy.
            foreach (ReportTag reportTag in records)
            {
                allItems.Add(reportTag);
            }
            items.AddRange(allItems);
        }

        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        public ReportTag GetItemAt(int position)
        {
            // The position counts in the filtered list, so it matches the rows currently on show.
            return this.items[position];
        }

        public override int Count
        {
            get { return items.Count; }
        }

        public void filter(string text)
        {
            // Null acts as empty, which shows every record. For example, "  ab" becomes "AB" and
            // matches a Pld of "cab1".
            string searchText = (text ?? string.Empty).Trim().ToUpper();
            items.Clear();
            foreach (ReportTag reportTag in allItems)
            {
                // ExpectedTag is searched even though the row does not display it.
                if (searchText.Length == 0 || contains(reportTag.Pld, searchText) || contains(reportTag.DisplayField, searchText) ||
                    contains(reportTag.Status, searchText) || contains(reportTag.ExpectedTag, searchText))
                {
                    items.Add(reportTag);
                }
            }
            // The list view re-reads Count and the rows only after this notification.
            NotifyDataSetChanged();
        }

        private static bool contains(string value, string searchText)
        {
            // A null field never matches; upper-casing both sides makes the search ignore case.
            return value != null && value.ToUpper().Contains(searchText);
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            // A recycled row view is refilled rather than inflated again; false leaves attaching
            // the new view to the list view.
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.exception_report_result_item, parent, false);
            var item = items[position];
            view.FindViewById<TextView>(Resource.Id.pld).Text = item.Pld;
            view.FindViewById<TextView>(Resource.Id.df).Text = item.DisplayField;
            view.FindViewById<TextView>(Resource.Id.status).Text = item.Status;
            return view;
        }
    }

    /// <summary>
    /// Rows of the induction list: the same lines as the exception report
    /// </summary>
    public class InductionListAdapter : ExceptionReportListAdapter
    {
        public InductionListAdapter(Activity context, ArrayList records) : base(context, records)
        {
        }
    }

    /// <summary>
    /// Rows of a location's contents: sub type, expected tag, what was scanned there
    /// </summary>
    public class MultiLocContentsListAdapter : BaseAdapter
    {
        Activity context;
        ArrayList items;

        public MultiLocContentsListAdapter(Activity context, ArrayList items)
        {
            this.context = context;
            // The given list is stored, not copied, so changes to it appear when the list view
            // next redraws.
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

        public override int Count
        {
            get { return items.Count; }
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            var view = convertView ?? context.LayoutInflater.Inflate(Resource.Layout.multi_loc_contents_result_item, parent, false);
            // Each element is cast to ReportTag, so an element of any other type throws when its
            // row is drawn.
            var item = (ReportTag)items[position];
            view.FindViewById<TextView>(Resource.Id.emeqsubdesc).Text = item.EltemexSubDesc;
            view.FindViewById<TextView>(Resource.Id.expected).Text = item.ScannedTag;
            view.FindViewById<TextView>(Resource.Id.status).Text = item.Status;
            return view;
        }
    }
}
