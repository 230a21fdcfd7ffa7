// Stands in for the Android system's side of a running app (ActivityThread, ActivityManager, WindowManager): one UI thread, the activity stack, dialogs, toasts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    internal static class AppHost
    {
        internal static Assembly AppAssembly;
        internal static Application Application;
        internal static readonly Resources Resources = new Resources();
        internal static string DataDir = DefaultDataDir();
        internal static string PackageName = "app";
        internal static string AppLabel;
        internal static readonly HashSet<string> Permissions = new HashSet<string>();
        internal static Looper UiLooper;
        internal static Thread UiThread;

        internal static readonly List<Activity> Activities = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();
        internal static readonly List<string> Toasts = new List<string>();
        internal static readonly List<string> Errors = new List<string>();
        static bool layoutScheduled;

        static string DefaultDataDir()
        {
            string d = System.Environment.GetEnvironmentVariable("AEROCHECK_DATA_DIR");
            if (string.IsNullOrEmpty(d))
                d = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            return string.IsNullOrEmpty(d) ? Path.Combine(Path.GetTempPath(), "aerocheck-data") : d;
        }

        internal static bool OnUiThread
        {
            get { return UiLooper == null || UiLooper.IsCurrentThread; }
        }

        internal static void Post(Action action, long delayMillis = 0)
        {
            if (UiLooper == null)
                action();
            else
                UiLooper.Queue.Post(action, delayMillis);
        }

        internal static Activity Top
        {
            get { return Activities.Count == 0 ? null : Activities[Activities.Count - 1]; }
        }

        // ---- start-up

        /// <summary>Starts the UI thread, creates the app's Application and starts its launcher activity.</summary>
        internal static void Boot(Assembly app, string appFolder)
        {
            AppAssembly = app;
            string resFolder = appFolder == null ? null : FindChild(appFolder, "Resources");
            ResourceTable.Current = new ResourceTable(ResourceTable.FindResourceClass(app), resFolder);
            LoadManifest(appFolder == null ? null : FindChild(FindChild(appFolder, "Properties") ?? appFolder, "AndroidManifest.xml"));
            if (System.Environment.GetEnvironmentVariable("AEROCHECK_DATA_DIR") is string dd && dd.Length > 0)
                DataDir = dd;
            Directory.CreateDirectory(DataDir);

            using (var ready = new ManualResetEventSlim())
            {
                UiThread = new Thread(() =>
                {
                    UiLooper = Looper.PrepareMainLooper();
                    UiLooper.Queue.UncaughtException = Crash;
                    ready.Set();
                    Looper.Loop();
                });
                UiThread.Name = "main";
                UiThread.IsBackground = true;
                UiThread.Start();
                ready.Wait();
            }

            Type launcher = Types(app).FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>() is ActivityAttribute a && a.MainLauncher);
            Post(() =>
            {
                Application = CreateApplication(app);
                Application.OnCreate();
                if (launcher == null)
                    throw new InvalidOperationException("No activity with [Activity(MainLauncher = true)] in " + app.GetName().Name);
                StartActivity(Application, new Intent(Application, launcher), -1);
            });
        }

        static string FindChild(string folder, string name)
        {
            if (folder == null || !Directory.Exists(folder))
                return null;
            return Directory.GetFileSystemEntries(folder).FirstOrDefault(p => string.Equals(Path.GetFileName(p), name, StringComparison.OrdinalIgnoreCase));
        }

        static IEnumerable<Type> Types(Assembly a)
        {
            try { return a.GetTypes(); }
            catch (ReflectionTypeLoadException e) { return e.Types.Where(t => t != null); }
        }

        static void LoadManifest(string file)
        {
            PackageName = AppAssembly.GetName().Name.ToLowerInvariant();
            if (file == null || !File.Exists(file))
                return;
            XElement m = XDocument.Load(file).Root;
            XNamespace android = XmlNames.Android;
            PackageName = (string)m.Attribute("package") ?? PackageName;
            foreach (XElement p in m.Elements().Where(e => e.Name.LocalName == "uses-permission"))
                Permissions.Add((string)p.Attribute(android + "name"));
            XElement appEl = m.Elements().FirstOrDefault(e => e.Name.LocalName == "application");
            if (appEl != null && appEl.Attribute(android + "label") != null)
                AppLabel = (string)appEl.Attribute(android + "label");
        }

        static Application CreateApplication(Assembly app)
        {
            Type t = Types(app).FirstOrDefault(x => typeof(Application).IsAssignableFrom(x) && x.GetCustomAttribute<ApplicationAttribute>() != null);
            if (t == null)
                return new Application();
            if (AppLabel == null)
                AppLabel = t.GetCustomAttribute<ApplicationAttribute>().Label;
            ConstructorInfo plain = t.GetConstructor(Type.EmptyTypes);
            if (plain != null)
                return (Application)plain.Invoke(null);
            return (Application)Activator.CreateInstance(t, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
        }

        static void Crash(Exception e)
        {
            if (e is TargetInvocationException && e.InnerException != null)
                e = e.InnerException;
            bool handled = false;
            try { handled = AndroidEnvironment.RaiseUnhandledException(e); }
            catch (Exception) { }
            // The error is only recorded, and the looper goes on with its next message. On Android
            // an uncaught exception on the main thread ends the app's process.
            lock (Errors)
                Errors.Add("FATAL EXCEPTION (main): " + e.GetType().FullName + ": " + e.Message + System.Environment.NewLine + e.StackTrace);
        }

        internal static void Stop()
        {
            if (UiLooper != null)
                UiLooper.Quit();
            UiLooper = null;
            Activities.Clear();
            Dialogs.Clear();
            Toasts.Clear();
            Errors.Clear();
            // handlers of the stopped app that wait on its dialogs never end
            LooperSynchronizationContext.PendingAsyncVoid = 0;
            // a layout pass posted to the stopped looper never runs: the next app schedules its own
            layoutScheduled = false;
        }

        // ---- activities

        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            // Only explicit intents that name an activity class are launched. An implicit intent,
            // such as one with just an action and data, always throws here, though a device would
            // hand it to any matching app.
            if (intent == null || intent.Component == null)
                throw new ActivityNotFoundException("No Activity found to handle " + intent);
            var caller = from as Activity;
            Post(() => Launch(intent, caller, requestCode));
        }

        static void Launch(Intent intent, Activity caller, int requestCode)
        {
            Activity prev = Top;
            if (prev != null && prev.State == ActivityState.Resumed)
                prev.PerformPause();

            var act = (Activity)Activator.CreateInstance(intent.Component);
            act.Intent = intent;
            act.Info = intent.Component.GetCustomAttribute<ActivityAttribute>() ?? new ActivityAttribute();
            act.Title = ResourceTable.Current.ResolveText(act.Info.Label ?? AppLabel ?? intent.Component.Name);
            if (requestCode >= 0 && caller != null)
            {
                act.ResultTo = caller;
                act.RequestCode = requestCode;
            }
            if (act.Info.WindowSoftInputMode != 0)
                act.Window.SetSoftInputMode(act.Info.WindowSoftInputMode);
            Activities.Add(act);

            act.PerformCreate();
            if (!act.Finishing)
            {
                act.PerformStart();
                if (!act.Finishing)
                {
                    act.PerformResume();
                    BuildOptionsMenu(act);
                }
            }
            if (prev != null && Activities.Contains(prev))
            {
                if (prev.Info != null && prev.Info.NoHistory && !prev.Finishing)
                    prev.Finish();
                else if (!prev.Finishing && prev.State == ActivityState.Paused)
                    prev.PerformStop();
            }
            ScheduleLayout();
        }

        internal static void Finish(Activity act)
        {
            act.Finishing = true;
            if (act.FinishPosted)
                return;
            act.FinishPosted = true;
            Post(() => CompleteFinish(act));
        }

        static void CompleteFinish(Activity act)
        {
            if (!Activities.Contains(act))
                return;
            bool wasTop = act == Top;
            if (act.State == ActivityState.Resumed)
                act.PerformPause();
            Activities.Remove(act);
            foreach (Dialog d in Dialogs.Where(d => d.OwnerActivity == act).ToList())
                Dialogs.Remove(d);

            if (act.ResultTo != null && Activities.Contains(act.ResultTo))
            {
                Activity target = act.ResultTo;
                int code = act.RequestCode;
                Result rc = act.ResultCode;
                Intent data = act.ResultData;
                target.PendingResults.Add(() => target.DeliverResult(code, rc, data));
            }
            if (wasTop)
                ResumeTop();
            if (act.State == ActivityState.Paused || act.State == ActivityState.Started)
                act.PerformStop();
            if (act.State != ActivityState.Destroyed)
                act.PerformDestroy();
            ScheduleLayout();
        }

        static void ResumeTop()
        {
            Activity next = Top;
            if (next == null || next.Finishing)
                return;
            if (next.State == ActivityState.Stopped)
                next.PerformRestart();
            foreach (Action r in next.PendingResults.ToList())
            {
                next.PendingResults.Remove(r);
                r();
            }
            if (next == Top && next.State != ActivityState.Resumed && !next.Finishing)
            {
                next.PerformResume();
                BuildOptionsMenu(next);
            }
        }

        internal static void BuildOptionsMenu(Activity act)
        {
            if (act.Finishing || act.State == ActivityState.Destroyed)
                return;
            // A fresh menu is built on every resume, so OnCreateOptionsMenu runs each time the
            // activity returns to the top. On Android it runs again only after the menu is
            // invalidated.
            var menu = new Menu();
            if (act.OnCreateOptionsMenu(menu) && act.OnPrepareOptionsMenu(menu))
                act.OptionsMenu = menu;
            else
                act.OptionsMenu = null;
        }

        /// <summary>The back key: cancels a cancelable dialog, else goes to the top activity.</summary>
        internal static void Back()
        {
            Dialog d = Dialogs.LastOrDefault();
            if (d != null)
            {
                if (d.Cancelable)
                    d.Cancel();
                return;
            }
            Activity top = Top;
            if (top != null)
                top.OnBackPressed();
        }

        // ---- windows and layout

        internal static IEnumerable<Window> VisibleWindows()
        {
            Activity top = Top;
            if (top != null)
                yield return top.Window;
            foreach (Dialog d in Dialogs.ToList())
                yield return d.Window;
        }

        /// <summary>A layout pass after the current work: spinners report new selections; a newly shown window gets its first focus.</summary>
        internal static void ScheduleLayout()
        {
            if (UiLooper == null || layoutScheduled)
                return;
            layoutScheduled = true;
            UiLooper.Queue.Post(Layout);
        }

        static void Layout()
        {
            layoutScheduled = false;
            foreach (Window w in VisibleWindows().ToList())
            {
                if (w.Content == null)
                    continue;
                foreach (View v in w.Content.Walk().ToList())
                {
                    var s = v as AdapterView;
                    if (s != null)
                        s.LayoutPass();
                }
            }
            Activity top = Top;
            if (top != null && top.State == ActivityState.Resumed && Dialogs.Count == 0)
                top.Window.GiveInitialFocus();
        }

        internal static void ShowDialog(Dialog d)
        {
            if (!Dialogs.Contains(d))
                Dialogs.Add(d);
            ScheduleLayout();
        }

        internal static void RemoveDialog(Dialog d)
        {
            Dialogs.Remove(d);
        }

        internal static void Toast(string text)
        {
            lock (Toasts)
                Toasts.Add(text);
        }

        // ---- system services

        internal static Java.Lang.Object GetSystemService(string name)
        {
            // Only these three service names give an object. Any other name gives null, including
            // services that exist on a device.
            switch (name)
            {
                case Context.InputMethodService:
                    return Android.Views.InputMethods.InputMethodManager.Instance;
                case Context.LocationService:
                    return Android.Locations.LocationManager.Instance;
                case Context.WindowService:
                    return WindowManagerImpl.Instance;
            }
            return null;
        }

        // ---- permissions

        internal static Permission CheckPermission(string permission)
        {
            // A permission counts as granted exactly when the manifest lists it in
            // uses-permission, and any other counts as denied. On a device, permissions of the
            // dangerous kind also need the user's grant at run time.
            return Permissions.Contains(permission) ? Permission.Granted : Permission.Denied;
        }
    }

    /// <summary>A .NET value handed around as a Java object (adapter items, tags).</summary>
    internal sealed class BoxedObject : Java.Lang.Object
    {
        internal readonly object Value;

        BoxedObject(object value)
        {
            Value = value;
        }

        internal static Java.Lang.Object Box(object value)
        {
            if (value == null)
                return null;
            if (value is Java.Lang.Object)
                return (Java.Lang.Object)value;
            if (value is string)
                return (Java.Lang.Object)(string)value;
            return new BoxedObject(value);
        }

        public override string ToString()
        {
            return Value.ToString();
        }

        public override bool Equals(object obj)
        {
            var b = obj as BoxedObject;
            return b != null ? Equals(b.Value, Value) : Equals(obj, Value);
        }

        public override int GetHashCode()
        {
            return Value.GetHashCode();
        }
    }
}
