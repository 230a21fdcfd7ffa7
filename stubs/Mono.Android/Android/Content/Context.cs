// Stands in for android.content Context, ContextWrapper, Intent and the dialog-click interface: what an app reaches through its context.
using System;
using System.Collections.Generic;
using Android.Content.Res;
using Android.OS;
using Android.Util;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LocationService = "location";
        public const string WindowService = "window";

        protected Context()
        {
        }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        public virtual Context ApplicationContext
        {
            get { return Android.App.AppHost.Application; }
        }

        public virtual Resources Resources
        {
            get { return Android.App.AppHost.Resources; }
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            return Android.App.AppHost.GetSystemService(name);
        }

        public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs)
        {
            return TypedArray.Obtain(set, attrs);
        }

        public virtual void StartActivity(Intent intent)
        {
            Android.App.AppHost.StartActivity(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }
    }

    public class ContextWrapper : Context
    {
        public ContextWrapper()
        {
        }

        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }
    }

    public class Intent : Java.Lang.Object
    {
        Bundle extras;

        public Intent()
        {
        }

        /// <summary>
        /// packageContext is ignored in this stub; Android builds the intent's ComponentName from
        /// that context's package and the given class.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            Component = type;
        }

        /// <summary>The activity class this intent starts.</summary>
        internal Type Component { get; set; }

        public Bundle Extras
        {
            get { return extras == null ? null : new Bundle(extras); }
        }

        Bundle Map
        {
            get { return extras ?? (extras = new Bundle()); }
        }

        public Intent PutExtra(string name, string value)
        {
            Map.PutString(name, value);
            return this;
        }

        public Intent PutExtra(string name, bool value)
        {
            Map.PutBoolean(name, value);
            return this;
        }

        public Intent PutExtra(string name, int value)
        {
            Map.PutInt(name, value);
            return this;
        }

        public Intent PutExtras(Bundle extras)
        {
            Map.PutAll(extras);
            return this;
        }

        public string GetStringExtra(string name)
        {
            return extras == null ? null : extras.GetString(name);
        }

        public bool GetBooleanExtra(string name, bool defaultValue)
        {
            return extras == null ? defaultValue : extras.GetBoolean(name, defaultValue);
        }

        public int GetIntExtra(string name, int defaultValue)
        {
            return extras == null ? defaultValue : extras.GetInt(name, defaultValue);
        }

        public override string ToString()
        {
            return "Intent { " + (Component != null ? "cmp=" + Component.FullName + " " : "") + (extras != null ? "(has extras) " : "") + "}";
        }
    }

    public class ActivityNotFoundException : Exception
    {
        public ActivityNotFoundException(string message) : base(message)
        {
        }
    }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which)
        {
            Which = which;
        }

        public int Which { get; private set; }
    }

    public enum DialogButtonType
    {
        Neutral = -3,
        Negative = -2,
        Positive = -1,
    }
}
