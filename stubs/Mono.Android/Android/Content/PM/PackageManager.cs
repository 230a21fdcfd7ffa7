// Stands in for android.content.pm: the manifest's activity settings (configuration changes, orientation) and permission results.
using System;

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Keyboard = 16,
        KeyboardHidden = 32,
        Orientation = 128,
        ScreenLayout = 256,
        ScreenSize = 1024,
    }

    public enum ScreenOrientation
    {
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }
}
