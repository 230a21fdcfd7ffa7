// Stands in for android.view.inputmethod.InputMethodManager: the soft keyboard, shown or hidden.
using System;
using Android.OS;

namespace Android.Views.InputMethods
{
    public sealed class InputMethodManager : Java.Lang.Object
    {
        internal static readonly InputMethodManager Instance = new InputMethodManager();

        internal bool KeyboardShown;

        InputMethodManager()
        {
        }

        public bool HideSoftInputFromWindow(IBinder windowToken, HideSoftInputFlags flags)
        {
            // Ignores token and flags; Android hides only when the token is the focused window's.
            bool was = KeyboardShown;
            KeyboardShown = false;
            return was;
        }

        public void ToggleSoftInput(ShowFlags showFlags, HideSoftInputFlags hideFlags)
        {
            KeyboardShown = !KeyboardShown;
        }
    }

    [Flags]
    public enum HideSoftInputFlags
    {
        None = 0,
    }

    [Flags]
    public enum ShowFlags
    {
        Forced = 2,
    }
}
