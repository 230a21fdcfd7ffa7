// Stands in for android.content.res (Resources, TypedArray) and the packaged resource table: the app's Resource ids and its Resources/ XML folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml.Linq;
using Android.Util;

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        internal Resources()
        {
        }

        public string GetText(int id)
        {
            return GetString(id);
        }

        public string GetString(int id)
        {
            string s = ResourceTable.Current.GetString(id);
            if (s == null)
                throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
            return s;
        }

        public class NotFoundException : Exception
        {
            public NotFoundException(string message) : base(message)
            {
            }
        }
    }

    public class TypedArray : Java.Lang.Object
    {
        readonly string[] values;

        internal TypedArray(string[] values)
        {
            this.values = values;
        }

        public bool HasValue(int index)
        {
            return index >= 0 && index < values.Length && values[index] != null;
        }

        public string GetString(int index)
        {
            return HasValue(index) ? ResourceTable.Current.ResolveText(values[index]) : null;
        }

        public int GetInt(int index, int defValue)
        {
            int v;
            // Only decimal text parses here, so a value such as 0x10 gives defValue; Android reads
            // the value the resource compiler stored, and that compiler accepts hex literals.
            return HasValue(index) && int.TryParse(GetString(index), out v) ? v : defValue;
        }

        public int GetInteger(int index, int defValue)
        {
            return GetInt(index, defValue);
        }

        public bool GetBoolean(int index, bool defValue)
        {
            bool v;
            return HasValue(index) && bool.TryParse(GetString(index), out v) ? v : defValue;
        }

        /// <summary>
        /// Recycle does nothing here, so the array stays readable; Android returns it to a pool,
        /// and calls on it afterwards throw.
        /// </summary>
        public void Recycle()
        {
        }

        /// <summary>The values of the styleable's attributes (attrs: the ids in a Resource.Styleable array) in the given attribute set.</summary>
        internal static TypedArray Obtain(IAttributeSet set, int[] attrs)
        {
            string[] names = ResourceTable.Current.StyleableAttributeNames(attrs);
            var values = new string[attrs.Length];
            // Only the element's own attributes are read; Android's ObtainStyledAttributes also
            // fills values from the style attribute and the current theme.
            var xs = set as XmlAttributeSet;
            for (int i = 0; i < attrs.Length; i++)
                if (xs != null && names[i] != null)
                    values[i] = xs.Get(names[i]);
            return new TypedArray(values);
        }
    }

    /// <summary>
    /// The packaged resources: ids, layouts, menus, xml and values, as named by the app's generated Resource class and
    /// found under its Resources folder (layout/, menu/, xml/, values/).
    /// </summary>
    internal sealed class ResourceTable
    {
        internal static ResourceTable Current = new ResourceTable(null, null);

        readonly Dictionary<string, Dictionary<string, int>> byName = new Dictionary<string, Dictionary<string, int>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<int, KeyValuePair<string, string>> byValue = new Dictionary<int, KeyValuePair<string, string>>();
        readonly List<KeyValuePair<string, int[]>> styleables = new List<KeyValuePair<string, int[]>>();
        readonly Dictionary<string, Dictionary<string, int>> styleableIndexes = new Dictionary<string, Dictionary<string, int>>();
        readonly Dictionary<string, string> strings = new Dictionary<string, string>();
        readonly Dictionary<string, string[]> arrays = new Dictionary<string, string[]>();
        readonly Dictionary<string, string> files = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        int nextGeneratedId = 0x7f7f0001;

        internal readonly string Folder;

        internal ResourceTable(Type resourceClass, string folder)
        {
            Folder = folder;
            AddClass(typeof(Android.Resource), "android:");
            if (resourceClass != null)
                AddClass(resourceClass, "");
            if (folder != null && Directory.Exists(folder))
                LoadFolder(folder);
        }

        /// <summary>The Resource class of an app assembly: the top-level class named Resource with the most ids.</summary>
        internal static Type FindResourceClass(Assembly app)
        {
            Type[] types;
            try { types = app.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            return types.Where(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Layout") != null)
                .OrderByDescending(t => t.GetNestedType("Id") == null ? 0 : t.GetNestedType("Id").GetFields().Length)
                .FirstOrDefault();
        }

        void AddClass(Type resourceClass, string prefix)
        {
            foreach (Type kind in resourceClass.GetNestedTypes())
            {
                string k = prefix + kind.Name.ToLowerInvariant();
                if (kind.Name == "Styleable")
                {
                    foreach (FieldInfo f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (f.FieldType == typeof(int[]))
                        {
                            try { styleables.Add(new KeyValuePair<string, int[]>(f.Name, (int[])f.GetValue(null))); }
                            catch (Exception) { }
                        }
                    }
                    foreach (FieldInfo f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (f.IsLiteral && f.FieldType == typeof(int))
                        {
                            var owner = styleables.Select(s => s.Key).Where(n => f.Name.StartsWith(n + "_")).OrderByDescending(n => n.Length).FirstOrDefault();
                            if (owner == null)
                                continue;
                            Dictionary<string, int> idx;
                            if (!styleableIndexes.TryGetValue(owner, out idx))
                                styleableIndexes[owner] = idx = new Dictionary<string, int>();
                            idx[f.Name.Substring(owner.Length + 1)] = (int)f.GetRawConstantValue();
                        }
                    }
                    continue;
                }
                Dictionary<string, int> names;
                if (!byName.TryGetValue(k, out names))
                    byName[k] = names = new Dictionary<string, int>(prefix.Length > 0 ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
                foreach (FieldInfo f in kind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (f.FieldType != typeof(int))
                        continue;
                    int value = f.IsLiteral ? (int)f.GetRawConstantValue() : (int)f.GetValue(null);
                    names[f.Name] = value;
                    if (!byValue.ContainsKey(value))
                        byValue[value] = new KeyValuePair<string, string>(k, f.Name);
                }
            }
        }

        void LoadFolder(string folder)
        {
            foreach (string dir in Directory.GetDirectories(folder))
            {
                // Each folder name, qualifiers included, is its own kind, so files under
                // layout-land or values-fr are never picked for a layout or string id; Android
                // chooses among qualified folders by the device configuration.
                string kind = Path.GetFileName(dir).ToLowerInvariant();
                if (kind == "values")
                {
                    foreach (string file in Directory.GetFiles(dir, "*.xml"))
                        LoadValues(file);
                    continue;
                }
                foreach (string file in Directory.GetFiles(dir))
                {
                    string key = kind + "/" + Path.GetFileNameWithoutExtension(file);
                    if (!files.ContainsKey(key) || file.EndsWith(".xml", StringComparison.OrdinalIgnoreCase))
                        files[key] = file;
                }
            }
        }

        void LoadValues(string file)
        {
            XDocument doc = XDocument.Load(file);
            foreach (XElement e in doc.Root.Elements())
            {
                string name = (string)e.Attribute("name");
                if (name == null)
                    continue;
                // Only strings, arrays and id items are read from values files; colors,
                // dimensions, integers, booleans and styles are skipped, though Android provides
                // them all.
                switch (e.Name.LocalName)
                {
                    case "string":
                        strings[name] = Unescape(InnerText(e));
                        break;
                    case "string-array":
                    case "array":
                    case "integer-array":
                        arrays[name] = e.Elements("item").Select(i => ResolveText(Unescape(InnerText(i)))).ToArray();
                        break;
                    case "item":
                        if ((string)e.Attribute("type") == "id")
                            GetIdOrCreate(name);
                        break;
                }
            }
        }

        static string InnerText(XElement e)
        {
            var sb = new StringBuilder();
            foreach (XNode n in e.Nodes())
            {
                if (n is XText)
                    sb.Append(((XText)n).Value);
                else if (n is XElement)
                    sb.Append(((XElement)n).Value);
            }
            return sb.ToString();
        }

        static string Unescape(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"')
                s = s.Substring(1, s.Length - 2);
            var sb = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    sb.Append(n == 'n' ? '\n' : n == 't' ? '\t' : n);
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }

        internal int GetId(string kind, string name)
        {
            Dictionary<string, int> names;
            int v;
            if (byName.TryGetValue(kind, out names) && names.TryGetValue(name, out v))
                return v;
            return 0;
        }

        /// <summary>The id of "@+id/x", "@id/x" or "@android:id/x"; ids the Resource class lacks get a new value (as aapt would give).</summary>
        internal int ParseIdReference(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return 0;
            string r = reference.TrimStart('@', '+');
            if (r.StartsWith("android:id/"))
            {
                int v = GetId("android:id", r.Substring("android:id/".Length).Replace("_", ""));
                return v != 0 ? v : GetIdOrCreate(r);
            }
            if (r.StartsWith("id/"))
                r = r.Substring(3);
            return GetIdOrCreate(r);
        }

        int GetIdOrCreate(string name)
        {
            int v = GetId("id", name);
            if (v != 0)
                return v;
            Dictionary<string, int> names;
            if (!byName.TryGetValue("id", out names))
                byName["id"] = names = new Dictionary<string, int>();
            v = nextGeneratedId++;
            names[name] = v;
            byValue[v] = new KeyValuePair<string, string>("id", name);
            return v;
        }

        /// <summary>The name of an id (for printing), or null.</summary>
        internal string IdName(int id)
        {
            KeyValuePair<string, string> kn;
            if (id == 0 || !byValue.TryGetValue(id, out kn))
                return null;
            return kn.Key == "android:id" ? "android:" + kn.Value.ToLowerInvariant() : kn.Value;
        }

        internal KeyValuePair<string, string> NameOf(int id)
        {
            KeyValuePair<string, string> kn;
            byValue.TryGetValue(id, out kn);
            return kn;
        }

        /// <summary>The XML file of a layout, menu or xml resource id.</summary>
        internal string FileOf(int id, string kind)
        {
            KeyValuePair<string, string> kn;
            if (!byValue.TryGetValue(id, out kn) || kn.Key != kind)
                throw new Resources.NotFoundException("Resource ID #0x" + id.ToString("x") + " is not a " + kind);
            return FileByName(kind, kn.Value);
        }

        internal string FileByName(string kind, string name)
        {
            string file;
            if (files.TryGetValue(kind + "/" + name, out file))
                return file;
            throw new Resources.NotFoundException("No file for resource " + kind + "/" + name + " in " + (Folder ?? "(no resources folder)"));
        }

        internal string GetString(int id)
        {
            KeyValuePair<string, string> kn = NameOf(id);
            if (kn.Key != "string")
                return null;
            string s;
            return strings.TryGetValue(kn.Value, out s) ? s : null;
        }

        internal string[] GetStringArray(string reference)
        {
            string[] a;
            if (reference != null && reference.StartsWith("@array/") && arrays.TryGetValue(reference.Substring(7), out a))
                return a;
            return null;
        }

        /// <summary>An attribute's text: "@string/x" looked up, other text as written.</summary>
        internal string ResolveText(string value)
        {
            if (value == null)
                return null;
            if (value.StartsWith("@string/"))
            {
                string s;
                // A @string name that is not defined comes back as the reference text itself,
                // where the Android build tools reject the unknown name.
                return strings.TryGetValue(value.Substring(8), out s) ? s : value;
            }
            if (value.StartsWith("@android:string/"))
            {
                string n = value.Substring(16);
                // Framework strings other than ok, cancel, yes and no come back as their bare
                // name, and those four as fixed English; Android gives the framework text for the
                // current locale.
                return n == "ok" ? "OK" : n == "cancel" ? "Cancel" : n == "yes" ? "Yes" : n == "no" ? "No" : n;
            }
            return value;
        }

        internal string[] StyleableAttributeNames(int[] attrs)
        {
            var names = new string[attrs.Length];
            foreach (var s in styleables)
            {
                if (!ReferenceEquals(s.Value, attrs) && !s.Value.SequenceEqual(attrs))
                    continue;
                Dictionary<string, int> idx;
                if (styleableIndexes.TryGetValue(s.Key, out idx))
                    foreach (var kv in idx)
                        if (kv.Value >= 0 && kv.Value < names.Length)
                            names[kv.Value] = kv.Key.StartsWith("android_") ? kv.Key.Substring(8) : kv.Key;
                break;
            }
            for (int i = 0; i < attrs.Length; i++)
            {
                if (names[i] != null)
                    continue;
                KeyValuePair<string, string> kn = NameOf(attrs[i]);
                if (kn.Key == "attribute" || kn.Key == "attr")
                    names[i] = kn.Value;
            }
            return names;
        }
    }

    /// <summary>The attributes of one XML element, by local name (android: and app: alike).</summary>
    internal sealed class XmlAttributeSet : Java.Lang.Object, IAttributeSet
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        internal XmlAttributeSet(XElement e)
        {
            foreach (XAttribute a in e.Attributes())
            {
                if (a.IsNamespaceDeclaration)
                    continue;
                string name = a.Name.LocalName;
                // Attributes are keyed by local name alone, so android:text and app:text share one
                // slot and the android value wins; Android keeps attributes of different
                // namespaces apart.
                if (!values.ContainsKey(name) || a.Name.NamespaceName == XmlNames.Android)
                    values[name] = a.Value;
            }
        }

        internal string Get(string name)
        {
            string v;
            return values.TryGetValue(name, out v) ? v : null;
        }

        public int AttributeCount { get { return values.Count; } }

        public string GetAttributeValue(string namespaceUri, string attribute)
        {
            // namespaceUri is ignored here; Android's GetAttributeValue matches the namespace as
            // well as the name.
            return Get(attribute);
        }
    }

    internal static class XmlNames
    {
        internal const string Android = "http://schemas.android.com/apk/res/android";
    }
}
