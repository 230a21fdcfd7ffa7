// Stands in for android.view.View and ViewGroup: the view tree with ids, visibility, enabled state, focus, clicks and keys.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Graphics;

namespace Android.Views
{
    public interface IViewParent
    {
    }

    public class View : Java.Lang.Object
    {
        readonly Context context;
        internal ViewGroup ParentGroup;
        /// <summary>Set on the root of a window's tree (activity content or dialog).</summary>
        internal Window AttachedWindow;
        internal string KindName;
        bool enabled = true;
        ViewStates visibility = ViewStates.Visible;

        public View(Context context)
        {
            this.context = context;
            KindName = GetType().Namespace != null && GetType().Namespace.StartsWith("Android.") ? GetType().Name : null;
        }

        public Context Context { get { return context; } }

        /// <summary>
        /// Defaults to 0 in this stub, and the lookups treat 0 as no id; Android's default is
        /// NO_ID, which is -1.
        /// </summary>
        public virtual int Id { get; set; }

        public ViewStates Visibility
        {
            get { return visibility; }
            set
            {
                visibility = value;
                if (value != ViewStates.Visible && HasFocus)
                    ClearFocus();
            }
        }

        public virtual bool Enabled
        {
            get { return enabled; }
            set { enabled = value; }
        }

        public Java.Lang.Object Tag { get; set; }

        public ViewGroup.LayoutParams LayoutParameters { get; set; }

        public bool Focusable { get; set; }

        public bool FocusableInTouchMode { get; set; }

        public TextAlignment TextAlignment { get; set; }

        // ---- focus

        internal Window RootWindow
        {
            get
            {
                View v = this;
                while (v.ParentGroup != null)
                    v = v.ParentGroup;
                return v.AttachedWindow;
            }
        }

        public bool IsFocused
        {
            get
            {
                Window w = RootWindow;
                return w != null && w.Focused == this;
            }
        }

        public virtual bool HasFocus
        {
            get
            {
                Window w = RootWindow;
                if (w == null || w.Focused == null)
                    return false;
                for (View v = w.Focused; v != null; v = v.ParentGroup)
                    if (v == this)
                        return true;
                return false;
            }
        }

        internal bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.ParentGroup)
                    if (v.visibility != ViewStates.Visible)
                        return false;
                return true;
            }
        }

        /// <summary>Visible, and so are its parents up to root.</summary>
        internal bool IsShownIn(View root)
        {
            for (View v = this; v != null; v = v.ParentGroup)
            {
                if (v.visibility != ViewStates.Visible)
                    return false;
                if (v == root)
                    return true;
            }
            return true;
        }

        internal virtual bool TakesFocus { get { return Focusable || FocusableInTouchMode; } }

        public bool RequestFocus()
        {
            Window w = RootWindow;
            if (!TakesFocus || !IsShown)
                return false;
            if (w == null)
            {
                // not attached yet: remembered as the window's first focus, as a <requestFocus/> in a layout
                pendingFocus = true;
                return true;
            }
            w.SetFocus(this);
            return true;
        }

        internal bool pendingFocus;

        public void ClearFocus()
        {
            Window w = RootWindow;
            if (w != null && HasFocus)
                w.SetFocus(null);
        }

        internal void OnFocusChanged(bool hasFocus)
        {
            if (FocusChange != null)
                FocusChange(this, new FocusChangeEventArgs(hasFocus));
        }

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus)
            {
                HasFocus = hasFocus;
            }

            public bool HasFocus { get; private set; }
        }

        public IBinder WindowToken
        {
            get
            {
                Window w = RootWindow;
                return w == null ? null : w.Token;
            }
        }

        // ---- clicks and keys

        public event EventHandler Click;

        internal bool HasClickHandler { get { return Click != null; } }

        public virtual bool PerformClick()
        {
            if (Click == null)
                return false;
            Click(this, EventArgs.Empty);
            return true;
        }

        /// <summary>A tap on the view: focus when it takes focus in touch mode, then its click.</summary>
        internal virtual void Tap()
        {
            if (FocusableInTouchMode && !IsFocused)
                RequestFocus();
            PerformClick();
        }

        public event EventHandler<KeyEventArgs> KeyPress;

        /// <summary>A key delivered to the view; true when a handler consumed it.</summary>
        internal virtual bool DispatchKey(KeyEvent e)
        {
            if (KeyPress == null)
                return false;
            var args = new KeyEventArgs(true, e.KeyCode, e);
            KeyPress(this, args);
            return args.Handled;
        }

        public class KeyEventArgs : EventArgs
        {
            public KeyEventArgs(bool handled, Keycode keyCode, KeyEvent e)
            {
                Handled = handled;
                KeyCode = keyCode;
                Event = e;
            }

            public bool Handled { get; set; }
            public Keycode KeyCode { get; private set; }
            public KeyEvent Event { get; private set; }
        }

        // ---- tree

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewTraversal(id);
        }

        internal virtual View FindViewTraversal(int id)
        {
            return id != 0 && Id == id ? this : null;
        }

        /// <summary>This view and all below it, depth first.</summary>
        internal virtual IEnumerable<View> Walk()
        {
            yield return this;
        }

        public static View Inflate(Context context, int resource, ViewGroup root)
        {
            return LayoutInflater.From(context).Inflate(resource, root);
        }

        public bool Post(Action action)
        {
            Android.App.AppHost.Post(action);
            return true;
        }

        /// <summary>
        /// Empty in this stub; Android sets the view's background from the drawable resource.
        /// </summary>
        public void SetBackgroundResource(int resid)
        {
        }

        /// <summary>
        /// Empty in this stub; Android stores the padding and relayouts the view.
        /// </summary>
        public void SetPadding(int left, int top, int right, int bottom)
        {
        }

        /// <summary>
        /// Empty in this stub; Android moves the view's scroll position.
        /// </summary>
        public void ScrollTo(int x, int y)
        {
        }

        public void RequestLayout()
        {
            Android.App.AppHost.ScheduleLayout();
        }

        /// <summary>Applies the attributes of a layout XML element.</summary>
        internal virtual void ApplyXml(XmlAttributeSet a)
        {
            string id = a.Get("id");
            if (id != null)
                Id = ResourceTable.Current.ParseIdReference(id);
            string vis = a.Get("visibility");
            if (vis == "gone")
                visibility = ViewStates.Gone;
            else if (vis == "invisible")
                visibility = ViewStates.Invisible;
            if (a.Get("enabled") == "false")
                enabled = false;
            if (a.Get("focusable") == "true")
                Focusable = true;
            if (a.Get("focusableInTouchMode") == "true")
                FocusableInTouchMode = true;
            if (a.Get("focusableInTouchMode") == "false")
                FocusableInTouchMode = false;
            if (a.Get("tag") != null)
                Tag = Android.App.BoxedObject.Box(ResourceTable.Current.ResolveText(a.Get("tag")));
        }

        /// <summary>What the screen shows of this view (text or state), for the host shell.</summary>
        internal virtual string Describe()
        {
            return null;
        }

        /// <summary>Lines listed under the view (items of lists and spinners).</summary>
        internal virtual IEnumerable<string> DescribeItems()
        {
            yield break;
        }
    }

    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum TextAlignment
    {
        Center = 4,
    }

    public enum FocusSearchDirection
    {
        Down = 130,
    }

    [Flags]
    public enum GravityFlags
    {
        Center = 17,
    }

    public class ViewGroup : View, IViewParent
    {
        internal readonly List<View> Children = new List<View>();

        public ViewGroup(Context context) : base(context)
        {
        }

        public virtual void AddView(View child)
        {
            AddView(child, -1);
        }

        public virtual void AddView(View child, int index)
        {
            // Throws InvalidOperationException in this stub; Android throws IllegalStateException,
            // which Xamarin surfaces as Java.Lang.IllegalStateException.
            if (child.ParentGroup != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.ParentGroup = this;
            if (index < 0 || index > Children.Count)
                Children.Add(child);
            else
                Children.Insert(index, child);
            Window w = RootWindow;
            if (w != null)
                w.Attached(child);
            RequestLayout();
        }

        public virtual void RemoveView(View view)
        {
            if (Children.Remove(view))
            {
                if (view.HasFocus)
                    view.ClearFocus();
                view.ParentGroup = null;
            }
            RequestLayout();
        }

        public virtual void RemoveAllViews()
        {
            foreach (View v in Children.ToArray())
                RemoveView(v);
        }

        internal override View FindViewTraversal(int id)
        {
            if (id != 0 && Id == id)
                return this;
            foreach (View c in Children)
            {
                View v = c.FindViewTraversal(id);
                if (v != null)
                    return v;
            }
            return null;
        }

        internal override IEnumerable<View> Walk()
        {
            yield return this;
            foreach (View c in Children.ToArray())
                foreach (View v in c.Walk())
                    yield return v;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public int Width { get; set; }
            public int Height { get; set; }
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height)
            {
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }
    }

    public class KeyEvent : Java.Lang.Object
    {
        public KeyEvent(KeyEventActions action, Keycode code)
        {
            Action = action;
            KeyCode = code;
        }

        public KeyEventActions Action { get; private set; }
        public Keycode KeyCode { get; private set; }
    }

    public enum KeyEventActions
    {
        Down = 0,
        Up = 1,
    }

    public enum Keycode
    {
        Enter = 66,
    }
}
