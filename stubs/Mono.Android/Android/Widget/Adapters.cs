// Stands in for android.widget's adapter views (Spinner, ListView) and adapters (BaseAdapter, ArrayAdapter): item lists, selection, item clicks.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter
    {
        int Count { get; }
        Java.Lang.Object GetItem(int position);
        long GetItemId(int position);
        View GetView(int position, View convertView, ViewGroup parent);
    }

    public interface IListAdapter : IAdapter
    {
    }

    public interface ISpinnerAdapter : IAdapter
    {
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        internal readonly List<AdapterView> Observers = new List<AdapterView>();

        protected BaseAdapter()
        {
        }

        public abstract int Count { get; }

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual void NotifyDataSetChanged()
        {
            foreach (AdapterView v in Observers.ToList())
                v.DataChanged();
        }

        /// <summary>The text a row shows (for the host shell).</summary>
        internal virtual string ItemText(int position, ViewGroup parent)
        {
            View v = GetView(position, null, parent);
            if (v == null)
                return "";
            return string.Join(" | ", v.Walk().OfType<TextView>().Where(t => t.IsShownIn(v) && !string.IsNullOrEmpty(t.Text)).Select(t => t.Text.Replace("\n", " ")));
        }
    }

    public class ArrayAdapter : BaseAdapter
    {
        readonly Context context;
        readonly int resource;
        int dropDownResource;
        internal readonly List<object> Items = new List<object>();

        public ArrayAdapter(Context context, int resource)
        {
            this.context = context;
            this.resource = resource;
        }

        /// <summary>
        /// Copies the given items, so later changes to the caller's list and to this adapter stay
        /// apart; Android's ArrayAdapter keeps the list it is given and adds to and removes from it
        /// directly.
        /// </summary>
        public ArrayAdapter(Context context, int resource, IList objects) : this(context, resource)
        {
            if (objects != null)
                foreach (object o in objects)
                    Items.Add(o);
        }

        public override int Count { get { return Items.Count; } }

        public override Java.Lang.Object GetItem(int position)
        {
            return BoxedObject.Box(Items[position]);
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// Only stored: no drop-down view is ever inflated from it, whereas Android's Spinner
        /// builds its drop-down rows from this layout.
        /// </summary>
        public void SetDropDownViewResource(int resource)
        {
            dropDownResource = resource;
        }

        public void Clear()
        {
            Items.Clear();
            NotifyDataSetChanged();
        }

        public override View GetView(int position, View convertView, ViewGroup parent)
        {
            View v = convertView ?? Inflater.Inflate(context, resource, parent, false);
            // Falls back to the first TextView inside the inflated row; Android's ArrayAdapter
            // with no field id throws IllegalStateException when the row itself isn't a TextView.
            TextView tv = v as TextView ?? v.Walk().OfType<TextView>().FirstOrDefault();
            // A null item shows as "null" here; Android's ArrayAdapter calls toString on it and
            // fails with a NullPointerException.
            if (tv != null)
                tv.Text = Items[position] == null ? "null" : Items[position].ToString();
            return v;
        }

        internal override string ItemText(int position, ViewGroup parent)
        {
            return Items[position] == null ? "null" : Items[position].ToString();
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int resource) : base(context, resource)
        {
        }

        public ArrayAdapter(Context context, int resource, IList<T> objects) : base(context, resource, objects == null ? null : objects.ToList())
        {
        }

        public void Add(T item)
        {
            Items.Add(item);
            NotifyDataSetChanged();
        }

        public void AddAll(ICollection<T> collection)
        {
            foreach (T item in collection)
                Items.Add(item);
            NotifyDataSetChanged();
        }

        public void Remove(T item)
        {
            Items.Remove(item);
            NotifyDataSetChanged();
        }

        public new T GetItem(int position)
        {
            return (T)Items[position];
        }
    }

    public abstract class AdapterView : ViewGroup
    {
        public const int InvalidPosition = -1;
        internal IAdapter RawAdapter;
        int selected = InvalidPosition;
        int notified = InvalidPosition;

        protected AdapterView(Context context) : base(context)
        {
        }

        internal void SetRawAdapter(IAdapter adapter)
        {
            var old = RawAdapter as BaseAdapter;
            if (old != null)
                old.Observers.Remove(this);
            RawAdapter = adapter;
            var b = adapter as BaseAdapter;
            if (b != null)
                b.Observers.Add(this);
            notified = InvalidPosition;
            selected = adapter != null && adapter.Count > 0 ? 0 : InvalidPosition;
            RequestLayout();
        }

        internal virtual void DataChanged()
        {
            int count = RawAdapter == null ? 0 : RawAdapter.Count;
            if (selected >= count)
                selected = count - 1;
            if (selected < 0 && count > 0)
                selected = 0;
            RequestLayout();
        }

        public int Count { get { return RawAdapter == null ? 0 : RawAdapter.Count; } }

        public int SelectedItemPosition { get { return selected; } }

        public Java.Lang.Object SelectedItem
        {
            get { return selected >= 0 && selected < Count ? RawAdapter.GetItem(selected) : null; }
        }

        public virtual void SetSelection(int position)
        {
            if (position >= 0 && position < Count)
                selected = position;
            RequestLayout();
        }

        /// <summary>As Android's layout does: a selection made since the last pass is reported now.</summary>
        internal void LayoutPass()
        {
            if (!ReportsSelection || selected == notified)
                return;
            notified = selected;
            if (selected >= 0 && ItemSelected != null)
                ItemSelected(this, new ItemSelectedEventArgs(this, null, selected, RawAdapter.GetItemId(selected)));
        }

        internal virtual bool ReportsSelection { get { return false; } }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>
        /// Spinner inherits this event with no check; Android's Spinner throws a RuntimeException
        /// when an item-click listener is set on it.
        /// </summary>
        public event EventHandler<ItemSelectedEventArgs> ItemClick;

        internal bool RaiseItemClick(View view, int position, long id)
        {
            if (ItemClick == null)
                return false;
            ItemClick(this, new ItemSelectedEventArgs(this, view, position, id));
            return true;
        }

        public class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; private set; }
            public View View { get; private set; }
            public int Position { get; private set; }
            public long Id { get; private set; }
        }

        internal string ItemText(int adapterPosition)
        {
            var b = RawAdapter as BaseAdapter;
            try
            {
                if (b != null)
                    return b.ItemText(adapterPosition, this);
                Java.Lang.Object o = RawAdapter.GetItem(adapterPosition);
                return o == null ? "" : o.ToString();
            }
            catch (Exception e)
            {
                return "(" + e.GetType().Name + ": " + e.Message + ")";
            }
        }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            string[] entries = ResourceTable.Current.GetStringArray(a.Get("entries"));
            if (entries != null)
                SetRawAdapter(new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleSpinnerItem, entries));
        }
    }

    public class Spinner : AdapterView
    {
        public Spinner(Context context) : base(context)
        {
        }

        public ISpinnerAdapter Adapter
        {
            get { return (ISpinnerAdapter)RawAdapter; }
            set { SetRawAdapter(value); }
        }

        internal override bool ReportsSelection { get { return true; } }

        public override bool PerformClick()
        {
            // opens the drop-down list: the shell lists the items; "select" picks one
            base.PerformClick();
            return true;
        }

        internal override string Describe()
        {
            int p = SelectedItemPosition;
            return p < 0 ? "(nothing selected)" : "selected " + p + ": " + TextView.Quote(ItemText(p));
        }

        internal override IEnumerable<string> DescribeItems()
        {
            for (int i = 0; i < Count; i++)
                yield return "[" + i + "] " + ItemText(i);
        }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }

    public class ListView : AdapterView
    {
        readonly List<View> headers = new List<View>();
        readonly SparseBooleanArray checkedPositions = new SparseBooleanArray();
        internal Activity ListItemClickTarget;

        public ListView(Context context) : base(context)
        {
        }

        public IListAdapter Adapter
        {
            get { return (IListAdapter)RawAdapter; }
            set { SetRawAdapter(value); }
        }

        public bool FastScrollEnabled { get; set; }

        public ChoiceMode ChoiceMode { get; set; }

        public int HeaderViewsCount { get { return headers.Count; } }

        public void AddHeaderView(View v)
        {
            v.ParentGroup = this;
            headers.Add(v);
            Window w = RootWindow;
            if (w != null)
                w.Attached(v);
        }

        public SparseBooleanArray CheckedItemPositions
        {
            get { return ChoiceMode == ChoiceMode.None ? null : checkedPositions; }
        }

        public void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.None)
                return;
            if (ChoiceMode == ChoiceMode.Single && value)
                checkedPositions.Clear();
            checkedPositions.Put(position, value);
        }

        public bool IsItemChecked(int position)
        {
            return checkedPositions.Get(position);
        }

        internal override void DataChanged()
        {
            base.DataChanged();
        }

        /// <summary>A tap on row position (headers first, then the adapter's rows).</summary>
        public bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode == ChoiceMode.Multiple)
                SetItemChecked(position, !IsItemChecked(position));
            else if (ChoiceMode == ChoiceMode.Single)
                SetItemChecked(position, true);
            bool handled = RaiseItemClick(view, position, id);
            if (ListItemClickTarget != null)
            {
                ListItemClickTarget.CallListItemClick(this, view, position, id);
                handled = true;
            }
            return handled;
        }

        internal override View FindViewTraversal(int id)
        {
            View v = base.FindViewTraversal(id);
            if (v != null)
                return v;
            foreach (View h in headers)
            {
                v = h.FindViewTraversal(id);
                if (v != null)
                    return v;
            }
            return null;
        }

        internal override IEnumerable<View> Walk()
        {
            foreach (View v in base.Walk())
                yield return v;
            foreach (View h in headers.ToList())
                foreach (View v in h.Walk())
                    yield return v;
        }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            string cm = a.Get("choiceMode");
            if (cm == "multipleChoice")
                ChoiceMode = ChoiceMode.Multiple;
            else if (cm == "singleChoice")
                ChoiceMode = ChoiceMode.Single;
        }

        internal override string Describe()
        {
            return Count + " items";
        }

        internal override IEnumerable<string> DescribeItems()
        {
            for (int i = 0; i < Count; i++)
            {
                int position = i + headers.Count;
                string mark = ChoiceMode == ChoiceMode.None ? "" : IsItemChecked(position) ? "[x] " : "[ ] ";
                yield return "[" + position + "] " + mark + ItemText(i);
            }
        }
    }
}
