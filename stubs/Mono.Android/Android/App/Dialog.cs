// Stands in for android.app Dialog, AlertDialog(.Builder), ProgressDialog, DatePickerDialog and fragments: windows over the activity, closed by their buttons.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        readonly Context context;
        readonly Window window = new Window();
        internal string TitleText;
        internal bool Cancelable = true;

        public Dialog(Context context)
        {
            this.context = context;
        }

        internal Activity OwnerActivity { get { return context as Activity; } }

        public Window Window { get { return window; } }

        public bool IsShowing { get; private set; }

        public void SetTitle(string title)
        {
            TitleText = title;
        }

        public void SetTitle(int titleId)
        {
            TitleText = context.Resources.GetText(titleId);
        }

        public void SetCancelable(bool flag)
        {
            Cancelable = flag;
        }

        public void SetContentView(View view)
        {
            window.SetContentView(view);
        }

        public virtual void Show()
        {
            if (!AppHost.OnUiThread)
            {
                AppHost.Post(Show);
                return;
            }
            if (IsShowing)
                return;
            IsShowing = true;
            OnShow();
            AppHost.ShowDialog(this);
        }

        internal virtual void OnShow()
        {
        }

        public void Dismiss()
        {
            if (!AppHost.OnUiThread)
            {
                AppHost.Post(Dismiss);
                return;
            }
            if (!IsShowing)
                return;
            IsShowing = false;
            AppHost.RemoveDialog(this);
            // DismissEvent runs before Dismiss returns; Android posts its dismiss listener to the
            // dialog's handler, so it runs later.
            if (DismissEvent != null)
                DismissEvent(this, EventArgs.Empty);
        }

        public void Cancel()
        {
            // CancelEvent fires on every call here, whether or not the dialog is showing; Android
            // sends its cancel callback at most once per showing, through the dialog's handler.
            if (CancelEvent != null)
                CancelEvent(this, EventArgs.Empty);
            Dismiss();
        }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        /// <summary>The dialog's buttons as the screen shows them (label, press).</summary>
        internal virtual IEnumerable<KeyValuePair<string, Action>> Buttons()
        {
            yield break;
        }

        internal virtual string MessageText { get { return null; } }
    }

    public class AlertDialog : Dialog
    {
        internal readonly SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>> buttons =
            new SortedDictionary<int, KeyValuePair<string, EventHandler<DialogClickEventArgs>>>(Comparer<int>.Create((a, b) => a.CompareTo(b) * -1));
        string message;

        protected AlertDialog(Context context) : base(context)
        {
        }

        public void SetMessage(string message)
        {
            this.message = message;
        }

        internal override string MessageText { get { return message; } }

        [Obsolete("deprecated")]
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler)
        {
            SetButton((int)DialogButtonType.Positive, text, handler);
        }

        [Obsolete("deprecated")]
        public void SetButton2(string text, EventHandler<DialogClickEventArgs> handler)
        {
            SetButton((int)DialogButtonType.Negative, text, handler);
        }

        [Obsolete("deprecated")]
        public void SetButton3(string text, EventHandler<DialogClickEventArgs> handler)
        {
            SetButton((int)DialogButtonType.Neutral, text, handler);
        }

        internal void SetButton(int which, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons[which] = new KeyValuePair<string, EventHandler<DialogClickEventArgs>>(text, handler);
        }

        internal override IEnumerable<KeyValuePair<string, Action>> Buttons()
        {
            foreach (var b in buttons.ToList())
            {
                int which = b.Key;
                var h = b.Value.Value;
                yield return new KeyValuePair<string, Action>(b.Value.Key, () =>
                {
                    if (h != null)
                        h(this, new DialogClickEventArgs(which));
                    Dismiss();
                });
            }
        }

        public class Builder : Java.Lang.Object
        {
            readonly Context context;
            string title;
            string message;
            bool cancelable = true;
            View view;
            readonly List<Tuple<int, string, EventHandler<DialogClickEventArgs>>> buttons = new List<Tuple<int, string, EventHandler<DialogClickEventArgs>>>();

            public Builder(Context context)
            {
                this.context = context;
            }

            public Builder SetTitle(string title)
            {
                this.title = title;
                return this;
            }

            public Builder SetMessage(string message)
            {
                this.message = message;
                return this;
            }

            public Builder SetView(View view)
            {
                this.view = view;
                return this;
            }

            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add(Tuple.Create((int)DialogButtonType.Positive, text, handler));
                return this;
            }

            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler)
            {
                buttons.Add(Tuple.Create((int)DialogButtonType.Negative, text, handler));
                return this;
            }

            public Builder SetCancelable(bool cancelable)
            {
                this.cancelable = cancelable;
                return this;
            }

            public AlertDialog Create()
            {
                var d = new AlertDialog(context);
                d.TitleText = title;
                d.SetMessage(message);
                d.Cancelable = cancelable;
                if (view != null)
                    d.SetContentView(view);
                foreach (var b in buttons)
                    d.SetButton(b.Item1, b.Item2, b.Item3);
                return d;
            }

            public AlertDialog Show()
            {
                AlertDialog d = Create();
                d.Show();
                return d;
            }
        }
    }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
        }

        /// <summary>
        /// The indeterminate argument is ignored in this stub, while Android's ProgressDialog.Show
        /// passes it on to SetIndeterminate.
        /// </summary>
        public static ProgressDialog Show(Context context, string title, string message, bool indeterminate)
        {
            var d = new ProgressDialog(context);
            d.SetTitle(title);
            d.SetMessage(message);
            d.Show();
            return d;
        }
    }

    public class DatePickerDialog : AlertDialog
    {
        readonly EventHandler<DateSetEventArgs> callBack;
        internal DateTime Date;

        public DatePickerDialog(Context context, EventHandler<DateSetEventArgs> callBack, int year, int monthOfYear, int dayOfMonth) : base(context)
        {
            this.callBack = callBack;
            UpdateDate(year, monthOfYear, dayOfMonth);
            // The button labels are fixed English text here; Android takes them from the
            // platform's localized strings.
            SetButton((int)DialogButtonType.Positive, "OK", (s, e) =>
            {
                if (this.callBack != null)
                    this.callBack(this, new DateSetEventArgs(Date.Year, Date.Month - 1, Date.Day));
            });
            SetButton((int)DialogButtonType.Negative, "Cancel", null);
        }

        public void UpdateDate(int year, int monthOfYear, int dayOfMonth)
        {
            Date = new DateTime(year, monthOfYear + 1, dayOfMonth);
        }

        internal override string MessageText { get { return "date " + Date.ToString("yyyy-MM-dd"); } }

        public class DateSetEventArgs : EventArgs
        {
            public DateSetEventArgs(int year, int monthOfYear, int dayOfMonth)
            {
                Year = year;
                MonthOfYear = monthOfYear;
                DayOfMonth = dayOfMonth;
            }

            public int Year { get; private set; }
            public int MonthOfYear { get; private set; }
            public int DayOfMonth { get; private set; }
            public DateTime Date { get { return new DateTime(Year, MonthOfYear + 1, DayOfMonth); } }
        }
    }

    public class Fragment : Java.Lang.Object
    {
        internal Activity Host;
        internal string FragmentTag;
        internal View FragmentView;

        public Fragment()
        {
        }

        public Bundle Arguments { get; set; }

        public virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            return null;
        }
    }

    public class DialogFragment : Fragment
    {
        Dialog dialog;
        bool cancelable = true;

        public Dialog Dialog { get { return dialog; } }

        public bool Cancelable
        {
            get { return cancelable; }
            set
            {
                cancelable = value;
                if (dialog != null)
                    dialog.SetCancelable(value);
            }
        }

        public void Dismiss()
        {
            if (dialog != null)
                dialog.Dismiss();
            if (Host != null)
                Host.FragmentManager.Fragments.Remove(this);
        }

        internal void Attach(Activity host)
        {
            Host = host;
            // The dialog is always a plain Dialog made here; in Android, DialogFragment gets its
            // dialog from OnCreateDialog, which a subclass can override to return an AlertDialog
            // or any other dialog.
            dialog = new Dialog(host);
            dialog.SetCancelable(cancelable);
            OnCreate(null);
            View v = OnCreateView(host.LayoutInflater, null, null);
            FragmentView = v;
            if (v != null)
                dialog.SetContentView(v);
            dialog.Show();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity host;
        internal readonly List<Fragment> Fragments = new List<Fragment>();

        internal FragmentManager(Activity host)
        {
            this.host = host;
        }

        public Fragment FindFragmentByTag(string tag)
        {
            return Fragments.FirstOrDefault(f => f.FragmentTag == tag);
        }

        public FragmentTransaction BeginTransaction()
        {
            return new FragmentTransaction(this);
        }

        internal void Add(int containerViewId, Fragment fragment, string tag)
        {
            fragment.FragmentTag = tag;
            Fragments.Add(fragment);
            var df = fragment as DialogFragment;
            if (df != null)
            {
                df.Attach(host);
                return;
            }
            fragment.Host = host;
            // Only OnCreate and OnCreateView run here, with a null saved state; Android goes on to
            // OnActivityCreated, OnStart and OnResume.
            fragment.OnCreate(null);
            var container = host.FindViewById<ViewGroup>(containerViewId);
            View v = fragment.OnCreateView(host.LayoutInflater, container, null);
            fragment.FragmentView = v;
            if (v != null && container != null)
                container.AddView(v);
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<Action> ops = new List<Action>();

        internal FragmentTransaction(FragmentManager manager)
        {
            this.manager = manager;
        }

        public FragmentTransaction Add(int containerViewId, Fragment fragment, string tag)
        {
            ops.Add(() => manager.Add(containerViewId, fragment, tag));
            return this;
        }

        public int Commit()
        {
            List<Action> todo = ops.ToList();
            AppHost.Post(() => todo.ForEach(a => a()));
            // Commit always returns 0 here; Android returns the back-stack entry id, or a negative
            // number when the transaction was not added to the back stack.
            return 0;
        }
    }
}
