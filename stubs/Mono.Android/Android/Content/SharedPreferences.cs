// Stands in for android.content.SharedPreferences: key/value settings kept in an XML file under the app's data folder (shared_prefs/).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Android.Content
{
    public interface ISharedPreferences
    {
        IDictionary<string, object> All { get; }
        bool Contains(string key);
        string GetString(string key, string defValue);
        bool GetBoolean(string key, bool defValue);
        int GetInt(string key, int defValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor PutString(string key, string value);
        ISharedPreferencesEditor PutBoolean(string key, bool value);
        ISharedPreferencesEditor PutInt(string key, int value);
        ISharedPreferencesEditor Remove(string key);
        void Apply();
        bool Commit();
    }

    internal sealed class SharedPreferencesFile : Java.Lang.Object, ISharedPreferences
    {
        static readonly Dictionary<string, SharedPreferencesFile> open = new Dictionary<string, SharedPreferencesFile>();
        readonly object gate = new object();
        readonly string path;
        readonly Dictionary<string, object> values = new Dictionary<string, object>();

        SharedPreferencesFile(string path)
        {
            this.path = path;
            if (File.Exists(path))
                Load();
        }

        /// <summary>The preferences file of that name (one instance per file, as on Android).</summary>
        internal static SharedPreferencesFile Get(string name)
        {
            string path = Path.Combine(Android.App.AppHost.DataDir, "shared_prefs", name + ".xml");
            lock (open)
            {
                SharedPreferencesFile p;
                if (!open.TryGetValue(path, out p))
                    open[path] = p = new SharedPreferencesFile(path);
                return p;
            }
        }

        void Load()
        {
            foreach (XElement e in XDocument.Load(path).Root.Elements())
            {
                string name = (string)e.Attribute("name");
                string v = (string)e.Attribute("value");
                // Only string, boolean, int, long and float elements are read. Any other element,
                // such as a string set, is skipped, so its key disappears from the file at the
                // next Save, whereas Android keeps string sets.
                switch (e.Name.LocalName)
                {
                    case "string": values[name] = e.Value; break;
                    case "boolean": values[name] = v == "true"; break;
                    case "int": values[name] = int.Parse(v, CultureInfo.InvariantCulture); break;
                    case "long": values[name] = long.Parse(v, CultureInfo.InvariantCulture); break;
                    case "float": values[name] = float.Parse(v, CultureInfo.InvariantCulture); break;
                }
            }
        }

        void Save()
        {
            var map = new XElement("map");
            foreach (var kv in values.OrderBy(k => k.Key, StringComparer.Ordinal))
            {
                if (kv.Value is string)
                    map.Add(new XElement("string", new XAttribute("name", kv.Key), kv.Value));
                else if (kv.Value is bool)
                    map.Add(new XElement("boolean", new XAttribute("name", kv.Key), new XAttribute("value", (bool)kv.Value ? "true" : "false")));
                else if (kv.Value is int)
                    map.Add(new XElement("int", new XAttribute("name", kv.Key), new XAttribute("value", ((int)kv.Value).ToString(CultureInfo.InvariantCulture))));
                else if (kv.Value is long)
                    map.Add(new XElement("long", new XAttribute("name", kv.Key), new XAttribute("value", ((long)kv.Value).ToString(CultureInfo.InvariantCulture))));
                else if (kv.Value is float)
                    map.Add(new XElement("float", new XAttribute("name", kv.Key), new XAttribute("value", ((float)kv.Value).ToString(CultureInfo.InvariantCulture))));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var w = new StreamWriter(path, false, new System.Text.UTF8Encoding(false)))
                new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(w);
        }

        public IDictionary<string, object> All
        {
            get { lock (gate) return new Dictionary<string, object>(values); }
        }

        public bool Contains(string key)
        {
            lock (gate) return values.ContainsKey(key);
        }

        T Get<T>(string key, T defValue)
        {
            lock (gate)
            {
                object v;
                if (!values.TryGetValue(key, out v))
                    return defValue;
                if (v is T)
                    return (T)v;
                throw new InvalidCastException(v.GetType().Name + " cannot be cast to " + typeof(T).Name + " (preference " + key + ")");
            }
        }

        public string GetString(string key, string defValue) { return Get(key, defValue); }
        public bool GetBoolean(string key, bool defValue) { return Get(key, defValue); }
        public int GetInt(string key, int defValue) { return Get(key, defValue); }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        internal event Action<string> Changed;

        sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            readonly SharedPreferencesFile owner;
            readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            readonly List<string> removals = new List<string>();

            internal Editor(SharedPreferencesFile owner)
            {
                this.owner = owner;
            }

            public ISharedPreferencesEditor PutString(string key, string value)
            {
                if (value == null)
                    return Remove(key);
                changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) { changes[key] = value; return this; }
            public ISharedPreferencesEditor PutInt(string key, int value) { changes[key] = value; return this; }

            public ISharedPreferencesEditor Remove(string key)
            {
                removals.Add(key);
                changes.Remove(key);
                return this;
            }

            public void Apply()
            {
                // Apply writes the XML file right away, on the calling thread, by running the
                // whole of Commit. On Android, apply updates memory at once and writes the file in
                // the background.
                Commit();
            }

            public bool Commit()
            {
                var changed = new List<string>();
                lock (owner.gate)
                {
                    foreach (string k in removals)
                        if (owner.values.Remove(k))
                            changed.Add(k);
                    foreach (var kv in changes)
                    {
                        object old;
                        if (!owner.values.TryGetValue(kv.Key, out old) || !Equals(old, kv.Value))
                            changed.Add(kv.Key);
                        owner.values[kv.Key] = kv.Value;
                    }
                    owner.Save();
                }
                // Changed is raised on the thread that committed, once per key whose value was
                // added, altered or removed. Android delivers its change listeners on the main
                // thread.
                if (owner.Changed != null)
                    foreach (string k in changed)
                        owner.Changed(k);
                // True is returned whenever Commit comes back, because a failed write throws out
                // of Save. On Android, commit returns false when the write fails.
                return true;
            }
        }
    }
}
