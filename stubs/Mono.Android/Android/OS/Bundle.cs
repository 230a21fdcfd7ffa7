// Stands in for android.os.Bundle, Binder/IBinder and Build: a key/value bag for extras and state, and the device's description.
using System;
using System.Collections.Generic;

namespace Android.OS
{
    public sealed class Bundle : Java.Lang.Object
    {
        internal readonly Dictionary<string, object> Map = new Dictionary<string, object>();

        public Bundle()
        {
        }

        public Bundle(Bundle b)
        {
            if (b != null)
                PutAll(b);
        }

        public void PutAll(Bundle b) { foreach (var kv in b.Map) Map[kv.Key] = kv.Value; }
        public void PutString(string key, string value) { Map[key] = value; }
        public void PutInt(string key, int value) { Map[key] = value; }
        public void PutBoolean(string key, bool value) { Map[key] = value; }
        public void PutBinder(string key, IBinder value) { Map[key] = value; }

        public string GetString(string key) { return GetString(key, null); }
        public string GetString(string key, string defaultValue)
        {
            object v;
            return Map.TryGetValue(key, out v) && v is string ? (string)v : defaultValue;
        }
        public int GetInt(string key, int defaultValue = 0)
        {
            object v;
            return Map.TryGetValue(key, out v) && v is int ? (int)v : defaultValue;
        }
        public bool GetBoolean(string key, bool defaultValue = false)
        {
            object v;
            return Map.TryGetValue(key, out v) && v is bool ? (bool)v : defaultValue;
        }
        public IBinder GetBinder(string key)
        {
            object v;
            return Map.TryGetValue(key, out v) ? v as IBinder : null;
        }
    }

    public interface IBinder
    {
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public Binder()
        {
        }
    }

    /// <summary>The device this runs on; each value can be given by an environment variable.</summary>
    public static class Build
    {
        static string Env(string name, string fallback)
        {
            string v = System.Environment.GetEnvironmentVariable(name);
            return string.IsNullOrEmpty(v) ? fallback : v;
        }

        /// <summary>
        /// A device takes these from its system build properties. Here each one is read from its
        /// environment variable once, when Build is first used, and the fallback applies when the
        /// variable is unset or empty.
        /// </summary>
        public static readonly string Device = Env("AEROCHECK_BUILD_DEVICE", "generic");
        public static readonly string Model = Env("AEROCHECK_BUILD_MODEL", "generic");
        public static readonly string Manufacturer = Env("AEROCHECK_BUILD_MANUFACTURER", "unknown");
        public static readonly string Serial = Env("AEROCHECK_BUILD_SERIAL", "unknown");

        public static class VERSION
        {
            public static readonly BuildVersionCodes SdkInt = (BuildVersionCodes)int.Parse(Env("AEROCHECK_BUILD_SDK", "28"));
            public static readonly string Sdk = ((int)SdkInt).ToString();
            public static readonly string Release = Env("AEROCHECK_BUILD_RELEASE", "9");
        }
    }

    public enum BuildVersionCodes
    {
        M = 23,
    }
}
