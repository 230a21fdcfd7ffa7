// Stands in for android.view Window, WindowManager/Display, LayoutInflater and the options menu (MenuInflater, IMenu, IMenuItem).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Util;
using Android.Widget;

namespace Android.Views
{
    public class Window : Java.Lang.Object
    {
        internal readonly Android.OS.Binder Token = new Android.OS.Binder();
        internal View Content;
        internal View Focused;
        internal WindowManagerFlags Flags;
        internal SoftInput SoftInputMode;
        internal bool InitialFocusDone;

        internal Window()
        {
        }

        public void AddFlags(WindowManagerFlags flags)
        {
            Flags |= flags;
        }

        public void ClearFlags(WindowManagerFlags flags)
        {
            Flags &= ~flags;
        }

        public void SetSoftInputMode(SoftInput mode)
        {
            SoftInputMode = mode;
        }

        public void SetContentView(View view)
        {
            if (Content != null)
                Content.AttachedWindow = null;
            Focused = null;
            InitialFocusDone = false;
            Content = view;
            if (view != null)
            {
                view.AttachedWindow = this;
                Attached(view);
            }
            Android.App.AppHost.ScheduleLayout();
        }

        internal void Attached(View subtree)
        {
            foreach (View v in subtree.Walk())
            {
                if (v.pendingFocus)
                {
                    v.pendingFocus = false;
                    SetFocus(v);
                }
            }
        }

        internal void SetFocus(View v)
        {
            if (Focused == v)
                return;
            View old = Focused;
            Focused = v;
            InitialFocusDone = true;
            if (old != null)
                old.OnFocusChanged(false);
            if (v != null && Focused == v)
                v.OnFocusChanged(true);
        }

        /// <summary>When the window is shown and nothing has focus, the first view that takes focus gets it.</summary>
        internal void GiveInitialFocus()
        {
            if (InitialFocusDone || Content == null)
                return;
            InitialFocusDone = true;
            if (Focused != null)
                return;
            foreach (View v in Content.Walk())
            {
                if (v.FocusableInTouchMode && v.Enabled && v.IsShown)
                {
                    SetFocus(v);
                    return;
                }
            }
        }
    }

    [Flags]
    public enum WindowManagerFlags
    {
        NotFocusable = 8,
        KeepScreenOn = 128,
        AltFocusableIm = 131072,
    }

    [Flags]
    public enum SoftInput
    {
        StateAlwaysHidden = 3,
        StateAlwaysVisible = 5,
        AdjustResize = 16,
    }

    public interface IWindowManager
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        internal static readonly WindowManagerImpl Instance = new WindowManagerImpl();

        public Display DefaultDisplay { get { return Display.Default; } }
    }

    public class Display : Java.Lang.Object
    {
        internal static readonly Display Default = new Display();

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            Fill(outMetrics);
        }

        /// <summary>A portrait phone screen, 720 x 1280 at 320 dpi.</summary>
        internal static void Fill(DisplayMetrics m)
        {
            // Constant in this stub; on Android the metrics come from the device's actual display.
            m.WidthPixels = 720;
            m.HeightPixels = 1280;
            m.Density = 2f;
            m.DensityDpi = 320;
            m.ScaledDensity = 2f;
        }
    }

    public class LayoutInflater : Java.Lang.Object
    {
        readonly Context context;

        internal LayoutInflater(Context context)
        {
            this.context = context;
        }

        public static LayoutInflater From(Context context)
        {
            // Creates a new inflater on each call; Android returns the context's inflater system
            // service.
            return new LayoutInflater(context);
        }

        public View Inflate(int resource, ViewGroup root)
        {
            return Inflate(resource, root, root != null);
        }

        public View Inflate(int resource, ViewGroup root, bool attachToRoot)
        {
            // Here the root only decides whether to attach; Android also uses a non-null root to
            // build the view's layout params when not attaching.
            return Inflater.Inflate(context, resource, root, attachToRoot);
        }
    }

    /// <summary>Builds views from layout XML: framework widgets by tag name, app classes by full name.</summary>
    internal static class Inflater
    {
        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            View v;
            if (resource == Android.Resource.Layout.SimpleSpinnerItem || resource == Android.Resource.Layout.SimpleSpinnerDropDownItem || resource == Android.Resource.Layout.SimpleListItem1)
                v = new TextView(context);
            else if (resource == Android.Resource.Layout.SimpleListItemMultipleChoice)
                v = new CheckedTextView(context);
            else
            {
                string file = ResourceTable.Current.FileOf(resource, "layout");
                XElement top = XDocument.Load(file).Root;
                if (top.Name.LocalName == "merge")
                {
                    // Throws InvalidOperationException here; Android throws InflateException with
                    // this message.
                    if (root == null || !attachToRoot)
                        throw new InvalidOperationException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                    AddChildren(context, top, root);
                    return root;
                }
                v = Create(context, top);
            }
            if (root != null && attachToRoot)
            {
                root.AddView(v);
                return root;
            }
            return v;
        }

        static void AddChildren(Context context, XElement e, ViewGroup parent)
        {
            foreach (XElement c in e.Elements())
            {
                if (c.Name.LocalName != "requestFocus")
                    parent.AddView(Create(context, c));
            }
        }

        internal static View Create(Context context, XElement e)
        {
            string tag = e.Name.LocalName;
            if (tag == "view")
                tag = (string)e.Attribute("class") ?? "View";
            if (tag == "include")
            {
                string layout = (string)e.Attribute("layout");
                string name = layout.Substring(layout.IndexOf('/') + 1);
                XElement top = XDocument.Load(ResourceTable.Current.FileByName("layout", name)).Root;
                View inc;
                if (top.Name.LocalName == "merge")
                {
                    // Android adds a merged layout's children straight to the include's parent;
                    // here they go into an extra LinearLayout.
                    var holder = new LinearLayout(context);
                    AddChildren(context, top, holder);
                    inc = holder;
                }
                else
                {
                    inc = Create(context, top);
                }
                var ia = new XmlAttributeSet(e);
                if (ia.Get("id") != null)
                    inc.Id = ResourceTable.Current.ParseIdReference(ia.Get("id"));
                // Only gone is applied; Android also applies visible and invisible given on an
                // include.
                if (ia.Get("visibility") == "gone")
                    inc.Visibility = ViewStates.Gone;
                return inc;
            }
            var attrs = new XmlAttributeSet(e);
            View v = Construct(context, tag, attrs, e.HasElements);
            v.ApplyXml(attrs);
            if (e.Elements().Any(c => c.Name.LocalName == "requestFocus"))
                v.RequestFocus();
            var group = v as ViewGroup;
            if (group != null)
                AddChildren(context, e, group);
            return v;
        }

        static View Construct(Context context, string tag, XmlAttributeSet attrs, bool hasChildren)
        {
            string simple = tag.Substring(tag.LastIndexOf('.') + 1);
            Type t = null;
            if (tag.IndexOf('.') < 0 || tag.StartsWith("android."))
            {
                t = typeof(View).Assembly.GetType("Android.Widget." + simple) ?? typeof(View).Assembly.GetType("Android.Views." + simple);
            }
            else
            {
                t = FindAppType(tag);
            }
            View v = null;
            if (t != null && typeof(View).IsAssignableFrom(t) && !t.IsAbstract)
            {
                ConstructorInfo withAttrs = t.GetConstructor(new[] { typeof(Context), typeof(IAttributeSet) });
                if (withAttrs != null && t.Assembly != typeof(View).Assembly)
                    v = (View)withAttrs.Invoke(new object[] { context, attrs });
                else
                    v = (View)Activator.CreateInstance(t, context);
            }
            else if (tag == "fragment" || hasChildren || simple.EndsWith("Layout"))
            {
                // An unknown class, or a fragment tag, becomes a FrameLayout here or a plain View
                // below; Android throws InflateException for a class it cannot find.
                v = new FrameLayout(context);
            }
            else
            {
                v = new View(context);
            }
            v.KindName = simple;
            return v;
        }

        internal static Type FindAppType(string javaName)
        {
            Assembly app = Android.App.AppHost.AppAssembly;
            if (app == null)
                return null;
            Type t = app.GetType(javaName, false, true);
            if (t != null)
                return t;
            string simple = javaName.Substring(javaName.LastIndexOf('.') + 1);
            try
            {
                return app.GetTypes().FirstOrDefault(x => string.Equals(x.FullName, javaName, StringComparison.OrdinalIgnoreCase))
                    ?? app.GetTypes().FirstOrDefault(x => x.Name == simple && typeof(Java.Lang.Object).IsAssignableFrom(x));
            }
            catch (ReflectionTypeLoadException)
            {
                return null;
            }
        }
    }

    // ---- options menu

    public interface IMenu
    {
        IMenuItem FindItem(int id);
        IMenuItem Add(int groupId, int itemId, int order, string title);
        int Size();
        IMenuItem GetItem(int index);
    }

    public interface IMenuItem
    {
        int ItemId { get; }
        bool IsEnabled { get; }
        bool IsVisible { get; }
        IMenuItem SetEnabled(bool enabled);
        IMenuItem SetVisible(bool visible);
        IMenuItem SetTitle(string title);
    }

    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public IMenuItem FindItem(int id)
        {
            return Items.FirstOrDefault(i => i.ItemId == id);
        }

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            // groupId and order are ignored; Android keeps the group and sorts items by order.
            var item = new MenuItem { ItemId = itemId, Title = title };
            Items.Add(item);
            return item;
        }

        public int Size()
        {
            return Items.Count;
        }

        public IMenuItem GetItem(int index)
        {
            return Items[index];
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        public int ItemId { get; set; }
        internal string Title;
        public bool IsEnabled { get; set; } = true;
        public bool IsVisible { get; set; } = true;

        public IMenuItem SetEnabled(bool enabled)
        {
            IsEnabled = enabled;
            return this;
        }

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }

        public IMenuItem SetTitle(string title)
        {
            Title = title;
            return this;
        }
    }

    public class MenuInflater : Java.Lang.Object
    {
        internal MenuInflater()
        {
        }

        public void Inflate(int menuRes, IMenu menu)
        {
            XElement top = XDocument.Load(ResourceTable.Current.FileOf(menuRes, "menu")).Root;
            // Items inside submenus are added flat to this menu; Android puts them in a SubMenu.
            foreach (XElement e in top.Descendants().Where(x => x.Name.LocalName == "item"))
            {
                var a = new XmlAttributeSet(e);
                var item = (MenuItem)menu.Add(0, ResourceTable.Current.ParseIdReference(a.Get("id")), 0, ResourceTable.Current.ResolveText(a.Get("title")) ?? "");
                if (a.Get("visible") == "false")
                    item.IsVisible = false;
                if (a.Get("enabled") == "false")
                    item.IsEnabled = false;
            }
        }
    }
}
