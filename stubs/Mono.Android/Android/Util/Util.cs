// Stands in for android.util: Log (to standard error), DisplayMetrics, SparseBooleanArray, IAttributeSet and units.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Android.Util
{
    public static class Log
    {
        static void Write(string level, string tag, string msg)
        {
            if (System.Environment.GetEnvironmentVariable("AEROCHECK_LOG") == "1")
                Console.Error.WriteLine(level + "/" + tag + ": " + msg);
        }

        public static int Debug(string tag, string msg)
        {
            Write("D", tag, msg);
            // Returns 0 here; Android's Log methods return the number of bytes written.
            return 0;
        }

        public static int Error(string tag, string msg)
        {
            Write("E", tag, msg);
            return 0;
        }
    }

    public class DisplayMetrics : Java.Lang.Object
    {
        public int WidthPixels { get; set; }
        public int HeightPixels { get; set; }
        public float Density { get; set; }
        public int DensityDpi { get; set; }
        public float ScaledDensity { get; set; }
    }

    public enum ComplexUnitType
    {
        Sp = 2,
    }

    public interface IAttributeSet
    {
        int AttributeCount { get; }
        string GetAttributeValue(string namespaceUri, string attribute);
    }

    public class SparseBooleanArray : Java.Lang.Object
    {
        readonly SortedDictionary<int, bool> map = new SortedDictionary<int, bool>();

        public int Size()
        {
            return map.Count;
        }

        public int KeyAt(int index)
        {
            return map.Keys.ElementAt(index);
        }

        public bool ValueAt(int index)
        {
            return map.Values.ElementAt(index);
        }

        public bool Get(int key)
        {
            bool v;
            return map.TryGetValue(key, out v) && v;
        }

        public void Put(int key, bool value)
        {
            map[key] = value;
        }

        public void Clear()
        {
            map.Clear();
        }
    }
}
