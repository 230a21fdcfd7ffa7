// Stands in for android.preference: PreferenceManager, PreferenceActivity and the preferences of a settings XML (edit text, list, check box, dialog), kept in the default shared preferences.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Preferences
{
    public static class PreferenceManager
    {
        public static ISharedPreferences GetDefaultSharedPreferences(Context context)
        {
            return SharedPreferencesFile.Get(AppHost.PackageName + "_preferences");
        }

        /// <summary>Gives each preference of the XML its default value where none is stored yet (once, unless readAgain).</summary>
        public static void SetDefaultValues(Context context, int resId, bool readAgain)
        {
            ISharedPreferences flags = SharedPreferencesFile.Get("_has_set_default_values");
            if (!readAgain && flags.GetBoolean("_has_set_default_values", false))
                return;
            PreferenceInflater.Inflate(context, resId);
            flags.Edit().PutBoolean("_has_set_default_values", true).Apply();
        }
    }

    internal static class PreferenceInflater
    {
        /// <summary>Builds the preference tree of an XML resource; each preference gets its initial value.</summary>
        internal static PreferenceGroup Inflate(Context context, int resId)
        {
            XElement top = XDocument.Load(ResourceTable.Current.FileOf(resId, "xml")).Root;
            var root = Create(context, top) as PreferenceGroup;
            if (root == null)
                throw new InvalidOperationException("The settings XML must start with a PreferenceScreen");
            return root;
        }

        static Preference Create(Context context, XElement e)
        {
            var attrs = new XmlAttributeSet(e);
            string tag = e.Name.LocalName;
            Preference p;
            switch (tag)
            {
                case "PreferenceScreen": p = new PreferenceScreen(context, attrs); break;
                case "PreferenceCategory": p = new PreferenceCategory(context, attrs); break;
                case "EditTextPreference": p = new EditTextPreference(context, attrs); break;
                case "ListPreference": p = new ListPreference(context, attrs); break;
                // A SwitchPreference becomes a CheckBoxPreference here, so it keeps the same
                // boolean under its key.
                case "CheckBoxPreference":
                case "SwitchPreference": p = new CheckBoxPreference(context, attrs); break;
                default:
                    Type t = Inflater.FindAppType(tag);
                    if (t == null || !typeof(Preference).IsAssignableFrom(t))
                        throw new InvalidOperationException("Unknown preference " + tag);
                    p = (Preference)Activator.CreateInstance(t, context, attrs);
                    break;
            }
            p.KindName = tag.Substring(tag.LastIndexOf('.') + 1);
            var group = p as PreferenceGroup;
            if (group != null)
                foreach (XElement c in e.Elements())
                    group.Children.Add(Create(context, c));
            p.AttachDefault();
            return p;
        }
    }

    public class Preference : Java.Lang.Object
    {
        readonly Context context;
        internal readonly string PreferenceKey;
        internal readonly string TitleText;
        internal readonly string DefaultText;
        internal readonly bool Persistent;
        internal string KindName;

        public Preference(Context context, IAttributeSet attrs)
        {
            this.context = context;
            var a = attrs as XmlAttributeSet;
            if (a != null)
            {
                PreferenceKey = a.Get("key");
                TitleText = ResourceTable.Current.ResolveText(a.Get("title"));
                DefaultText = a.Get("defaultValue");
                // Attributes are read only from an XmlAttributeSet. With null or any other set,
                // the preference has no key, so it is never stored. In that case Persistent is
                // false, whereas Android defaults persistent to true.
                Persistent = a.Get("persistent") != "false";
            }
        }

        public Context Context { get { return context; } }

        internal ISharedPreferences Prefs { get { return PreferenceManager.GetDefaultSharedPreferences(context); } }

        protected virtual Java.Lang.Object OnGetDefaultValue(TypedArray a, int index)
        {
            return null;
        }

        protected virtual void OnSetInitialValue(bool restorePersistedValue, Java.Lang.Object defaultValue)
        {
        }

        /// <summary>As when the preference is added to its screen: the stored value, or the default one.</summary>
        internal void AttachDefault()
        {
            if (PreferenceKey == null)
                return;
            if (ShouldPersist() && Prefs.Contains(PreferenceKey))
                OnSetInitialValue(true, null);
            else if (DefaultText != null)
                OnSetInitialValue(false, OnGetDefaultValue(new TypedArray(new[] { DefaultText }), 0));
        }

        protected bool ShouldPersist()
        {
            return PreferenceKey != null && Persistent;
        }

        protected bool CallChangeListener(Java.Lang.Object newValue)
        {
            // No change listener can be registered here, so every new value is accepted. Android
            // asks the preference's OnPreferenceChangeListener and drops the value when it returns
            // false.
            return true;
        }

        protected int GetPersistedInt(int defaultReturnValue)
        {
            return ShouldPersist() ? Prefs.GetInt(PreferenceKey, defaultReturnValue) : defaultReturnValue;
        }

        protected bool PersistInt(int value)
        {
            if (!ShouldPersist())
                return false;
            Prefs.Edit().PutInt(PreferenceKey, value).Apply();
            return true;
        }

        internal string GetPersistedString(string defaultReturnValue)
        {
            return ShouldPersist() ? Prefs.GetString(PreferenceKey, defaultReturnValue) : defaultReturnValue;
        }

        internal void PersistString(string value)
        {
            if (ShouldPersist())
                Prefs.Edit().PutString(PreferenceKey, value).Apply();
        }

        /// <summary>The value the screen shows, for the host shell.</summary>
        internal virtual string Describe()
        {
            return null;
        }
    }

    public class PreferenceGroup : Preference
    {
        internal readonly List<Preference> Children = new List<Preference>();

        public PreferenceGroup(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        internal IEnumerable<Preference> Walk()
        {
            foreach (Preference c in Children)
            {
                yield return c;
                var g = c as PreferenceGroup;
                if (g != null)
                    foreach (Preference d in g.Walk())
                        yield return d;
            }
        }
    }

    public class PreferenceScreen : PreferenceGroup
    {
        public PreferenceScreen(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class PreferenceCategory : PreferenceGroup
    {
        public PreferenceCategory(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }

    public class CheckBoxPreference : Preference
    {
        bool isChecked;

        public CheckBoxPreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (ShouldPersist())
                    Prefs.Edit().PutBoolean(PreferenceKey, value).Apply();
            }
        }

        protected override Java.Lang.Object OnGetDefaultValue(TypedArray a, int index)
        {
            return a.GetBoolean(index, false);
        }

        protected override void OnSetInitialValue(bool restorePersistedValue, Java.Lang.Object defaultValue)
        {
            Checked = restorePersistedValue ? Prefs.GetBoolean(PreferenceKey, isChecked) : (bool)defaultValue;
        }

        internal override string Describe()
        {
            return Checked ? "[x]" : "[ ]";
        }
    }

    public abstract class DialogPreference : Preference
    {
        protected DialogPreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        protected virtual View OnCreateDialogView()
        {
            return null;
        }

        protected virtual void OnBindDialogView(View view)
        {
        }

        protected virtual void OnDialogClosed(bool positiveResult)
        {
        }

        /// <summary>A tap on the preference: its dialog, with OK and Cancel.</summary>
        internal AlertDialog ShowDialog()
        {
            View v = OnCreateDialogView();
            if (v != null)
                OnBindDialogView(v);
            // The dialog takes the preference title and fixed OK and Cancel labels. The
            // dialogTitle, dialogMessage and button-text attributes that Android reads are
            // ignored. OnDialogClosed runs only from the two buttons.
            AlertDialog d = new AlertDialog.Builder(Context)
                .SetTitle(TitleText)
                .SetPositiveButton("OK", (s, e) => OnDialogClosed(true))
                .SetNegativeButton("Cancel", (s, e) => OnDialogClosed(false))
                .Create();
            if (v != null)
                d.SetContentView(v);
            d.Show();
            return d;
        }

        /// <summary>Opens the dialog, enters the value in its field and presses OK.</summary>
        internal virtual void Enter(string value)
        {
            AlertDialog d = ShowDialog();
            View root = d.Window.Content;
            View field = root == null ? null : root.Walk().FirstOrDefault(x => x is NumberPicker || x is EditText);
            if (field is NumberPicker)
                ((NumberPicker)field).Value = int.Parse(value);
            else if (field is EditText)
                ((EditText)field).Text = value;
            d.Buttons().First().Value();
        }
    }

    public class EditTextPreference : DialogPreference
    {
        string text;

        public EditTextPreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public string Text
        {
            get { return text; }
            set
            {
                text = value;
                PersistString(value);
            }
        }

        protected override Java.Lang.Object OnGetDefaultValue(TypedArray a, int index)
        {
            return a.GetString(index);
        }

        protected override void OnSetInitialValue(bool restorePersistedValue, Java.Lang.Object defaultValue)
        {
            Text = restorePersistedValue ? GetPersistedString(text) : (string)defaultValue;
        }

        internal override void Enter(string value)
        {
            if (CallChangeListener(value))
                Text = value;
        }

        internal override string Describe()
        {
            return TextView.Quote(text);
        }
    }

    public class ListPreference : DialogPreference
    {
        string value;
        internal readonly string[] Entries;
        internal readonly string[] EntryValues;

        public ListPreference(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            var a = attrs as XmlAttributeSet;
            Entries = (a == null ? null : ResourceTable.Current.GetStringArray(a.Get("entries"))) ?? new string[0];
            // When entryValues is missing, the entry labels double as the stored values. Android
            // instead throws IllegalStateException when it shows the dialog, because a
            // ListPreference needs both arrays.
            EntryValues = (a == null ? null : ResourceTable.Current.GetStringArray(a.Get("entryValues"))) ?? Entries;
        }

        public string Value
        {
            get { return value; }
            set
            {
                this.value = value;
                PersistString(value);
            }
        }

        protected override Java.Lang.Object OnGetDefaultValue(TypedArray a, int index)
        {
            return a.GetString(index);
        }

        protected override void OnSetInitialValue(bool restorePersistedValue, Java.Lang.Object defaultValue)
        {
            Value = restorePersistedValue ? GetPersistedString(value) : (string)defaultValue;
        }

        /// <summary>Picks entry n (or the entry with that value or label).</summary>
        internal override void Enter(string choice)
        {
            int n;
            string v = int.TryParse(choice, out n) && n >= 0 && n < EntryValues.Length ? EntryValues[n]
                : EntryValues.Concat(Entries).Contains(choice) ? EntryValues[Math.Max(Array.IndexOf(EntryValues, choice), Array.IndexOf(Entries, choice))] : null;
            if (v == null)
                throw new ArgumentException("no entry " + choice);
            if (CallChangeListener(v))
                Value = v;
        }

        internal override string Describe()
        {
            int i = Array.IndexOf(EntryValues, value);
            return TextView.Quote(i >= 0 && i < Entries.Length ? Entries[i] : value);
        }

        internal IEnumerable<string> Items()
        {
            for (int i = 0; i < Entries.Length; i++)
                yield return "[" + i + "] " + Entries[i] + (i < EntryValues.Length && EntryValues[i] != Entries[i] ? " (" + EntryValues[i] + ")" : "");
        }
    }

    public class PreferenceActivity : ListActivity
    {
        internal PreferenceScreen Screen;

        public void AddPreferencesFromResource(int preferencesResId)
        {
            var root = PreferenceInflater.Inflate(this, preferencesResId);
            if (Screen == null)
                Screen = root as PreferenceScreen ?? new PreferenceScreen(this, null);
            if (root != Screen)
                Screen.Children.AddRange(root.Children);
            if (Window.Content == null)
                SetContentView(new ListView(this) { Id = Android.Resource.Id.List });
        }
    }
}
