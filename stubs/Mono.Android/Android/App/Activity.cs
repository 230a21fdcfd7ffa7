// Stands in for android.app Activity, ListActivity, Application and ActionBar: screens with their lifecycle, content views, results and options menu.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        FirstUser = 1,
        Ok = -1,
    }

    internal enum ActivityState
    {
        New,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    public class Activity : ContextWrapper
    {
        internal readonly Window window = new Window();
        internal ActivityState State;
        internal bool Finishing;
        internal bool FinishPosted;
        internal Activity ResultTo;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal ActivityAttribute Info;
        internal Menu OptionsMenu;
        internal readonly List<Action> PendingResults = new List<Action>();
        readonly Dictionary<int, Dialog> managedDialogs = new Dictionary<int, Dialog>();
        ActionBar actionBar;
        FragmentManager fragmentManager;
        string title;

        public Activity()
        {
        }

        public Intent Intent { get; set; }

        public Application Application
        {
            get { return AppHost.Application; }
        }

        public Window Window
        {
            get { return window; }
        }

        public IWindowManager WindowManager
        {
            get { return WindowManagerImpl.Instance; }
        }

        public LayoutInflater LayoutInflater
        {
            get { return LayoutInflater.From(this); }
        }

        public MenuInflater MenuInflater
        {
            get { return new MenuInflater(); }
        }

        public ActionBar ActionBar
        {
            // An action bar is always created here. On Android ActionBar is null when the
            // activity's theme has no action bar.
            get { return actionBar ?? (actionBar = new ActionBar(this)); }
        }

        public FragmentManager FragmentManager
        {
            get { return fragmentManager ?? (fragmentManager = new FragmentManager(this)); }
        }

        public string Title
        {
            get { return title; }
            set { title = value; }
        }

        public void SetTitle(int titleId)
        {
            Title = Resources.GetText(titleId);
        }

        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.Inflate(layoutResID, null, false));
        }

        public virtual void SetContentView(View view)
        {
            window.SetContentView(view);
            OnContentChanged();
        }

        public virtual void OnContentChanged()
        {
        }

        public T FindViewById<T>(int id) where T : View
        {
            return window.Content == null ? null : window.Content.FindViewById<T>(id);
        }

        public void RunOnUiThread(Action action)
        {
            if (AppHost.OnUiThread)
                action();
            else
                AppHost.Post(action);
        }

        public virtual void Finish()
        {
            AppHost.Finish(this);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public override void StartActivity(Intent intent)
        {
            AppHost.StartActivity(this, intent, -1);
        }

        public virtual void StartActivityForResult(Intent intent, int requestCode)
        {
            AppHost.StartActivity(this, intent, requestCode);
        }

        public void StartActivityForResult(Type activityType, int requestCode)
        {
            StartActivityForResult(new Intent(this, activityType), requestCode);
        }

        /// <summary>
        /// These base lifecycle methods are empty and check nothing. An override that never calls
        /// base goes unnoticed here, while Android throws SuperNotCalledException.
        /// </summary>
        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnStart()
        {
        }

        protected virtual void OnRestart()
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnStop()
        {
        }

        protected virtual void OnDestroy()
        {
        }

        protected virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
        }

        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual bool OnCreateOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnPrepareOptionsMenu(IMenu menu)
        {
            return true;
        }

        public virtual bool OnOptionsItemSelected(IMenuItem item)
        {
            return false;
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public void ShowDialog(int id)
        {
            Dialog d;
            if (!managedDialogs.TryGetValue(id, out d))
            {
                d = OnCreateDialog(id);
                if (d == null)
                    throw new ArgumentException("Activity#onCreateDialog did not create a dialog for id " + id);
                managedDialogs[id] = d;
            }
            OnPrepareDialog(id, d);
            d.Show();
        }

        protected virtual Dialog OnCreateDialog(int id)
        {
            return null;
        }

        protected virtual void OnPrepareDialog(int id, Dialog dialog)
        {
        }

        // ---- driven by the host (as the system's ActivityThread does)

        internal void PerformCreate()
        {
            State = ActivityState.Created;
            // The saved state is always null here. On Android an activity recreated after being
            // killed or reconfigured gets the Bundle it saved before, and OnCreate code that
            // restores from it never runs in this stub.
            OnCreate(null);
        }

        internal void PerformStart()
        {
            OnStart();
            State = ActivityState.Started;
        }

        internal void PerformRestart()
        {
            OnRestart();
            PerformStart();
        }

        internal void PerformResume()
        {
            OnResume();
            State = ActivityState.Resumed;
        }

        internal void PerformPause()
        {
            OnPause();
            State = ActivityState.Paused;
        }

        internal void PerformStop()
        {
            OnStop();
            State = ActivityState.Stopped;
        }

        internal void PerformDestroy()
        {
            OnDestroy();
            State = ActivityState.Destroyed;
        }

        internal void DeliverResult(int requestCode, Result resultCode, Intent data)
        {
            OnActivityResult(requestCode, resultCode, data);
        }

        internal void DeliverPermissionsResult(int requestCode, string[] permissions, Permission[] results)
        {
            var callback = this as Android.Support.V4.App.ActivityCompat.IOnRequestPermissionsResultCallback;
            if (callback != null)
                callback.OnRequestPermissionsResult(requestCode, permissions, results);
            else
                OnRequestPermissionsResult(requestCode, permissions, results);
        }

        internal void CallListItemClick(ListView l, View v, int position, long id)
        {
            var list = this as ListActivity;
            if (list != null)
                list.ListItemClick(l, v, position, id);
        }
    }

    public class ListActivity : Activity
    {
        ListView listView;
        IListAdapter adapter;

        public ListView ListView
        {
            get
            {
                EnsureList();
                return listView;
            }
        }

        public IListAdapter ListAdapter
        {
            get { return adapter; }
            set
            {
                EnsureList();
                adapter = value;
                listView.Adapter = value;
            }
        }

        void EnsureList()
        {
            if (listView == null)
            {
                // no content view yet: the default screen is a list filling the window
                var lv = new ListView(this) { Id = Android.Resource.Id.List };
                SetContentView(lv);
            }
        }

        public override void OnContentChanged()
        {
            base.OnContentChanged();
            listView = FindViewById<ListView>(Android.Resource.Id.List);
            if (listView == null)
                throw new InvalidOperationException("Your content must have a ListView whose id attribute is 'android.R.id.list'");
            listView.ListItemClickTarget = this;
            if (adapter != null)
                listView.Adapter = adapter;
        }

        protected virtual void OnListItemClick(ListView l, View v, int position, long id)
        {
        }

        internal void ListItemClick(ListView l, View v, int position, long id)
        {
            OnListItemClick(l, v, position, id);
        }
    }

    public class Application : ContextWrapper
    {
        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual void OnCreate()
        {
        }

        public virtual void OnTerminate()
        {
        }

        public override Context ApplicationContext
        {
            get { return this; }
        }

        public interface IActivityLifecycleCallbacks
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);
            void OnActivityDestroyed(Activity activity);
            void OnActivityPaused(Activity activity);
            void OnActivityResumed(Activity activity);
            void OnActivitySaveInstanceState(Activity activity, Bundle outState);
            void OnActivityStarted(Activity activity);
            void OnActivityStopped(Activity activity);
        }
    }

    public class ActionBar : Java.Lang.Object
    {
        readonly Activity owner;

        internal ActionBar(Activity owner)
        {
            this.owner = owner;
        }

        internal bool HomeAsUp;

        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp)
        {
            HomeAsUp = showHomeAsUp;
        }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public ScreenOrientation ScreenOrientation { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
    }
}
