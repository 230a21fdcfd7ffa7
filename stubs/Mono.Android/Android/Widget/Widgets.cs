// Stands in for android.widget's simple widgets (TextView, EditText, Button, CheckBox, ImageView, ProgressBar, layouts, SearchView, NumberPicker) and Toast.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public class TextView : View
    {
        string text = "";

        public TextView(Context context) : base(context)
        {
        }

        public virtual string Text
        {
            get { return text; }
            set { text = value ?? ""; }
        }

        public string Hint { get; set; }

        public GravityFlags Gravity { get; set; }

        public Typeface Typeface { get; set; }

        internal bool Password;

        /// <summary>
        /// Ignored: the color isn't kept, unlike Android, which applies it to the text.
        /// </summary>
        public void SetTextColor(Color color)
        {
        }

        /// <summary>
        /// Ignored: the size isn't kept, unlike Android, which resizes the text.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size)
        {
        }

        /// <summary>
        /// The style argument is dropped, while Android applies it, for example making the face
        /// bold.
        /// </summary>
        public void SetTypeface(Typeface tf, TypefaceStyle style)
        {
            Typeface = tf;
        }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            if (a.Get("text") != null)
                Text = ResourceTable.Current.ResolveText(a.Get("text"));
            if (a.Get("hint") != null)
                Hint = ResourceTable.Current.ResolveText(a.Get("hint"));
            string it = a.Get("inputType") ?? "";
            if (it.Contains("Password") || a.Get("password") == "true")
                Password = true;
        }

        internal override string Describe()
        {
            string s = Quote(Text);
            if (string.IsNullOrEmpty(Text) && !string.IsNullOrEmpty(Hint))
                s += " (hint " + Quote(Hint) + ")";
            return s;
        }

        internal static string Quote(string s)
        {
            return "\"" + (s ?? "").Replace("\r", "").Replace("\n", "\\n") + "\"";
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : base(context)
        {
            FocusableInTouchMode = true;
            Focusable = true;
        }
    }

    public class Button : TextView
    {
        public Button(Context context) : base(context)
        {
        }
    }

    public abstract class CompoundButton : Button
    {
        bool isChecked;

        protected CompoundButton(Context context) : base(context)
        {
        }

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                if (CheckedChange != null)
                    CheckedChange(this, new CheckedChangeEventArgs(value));
            }
        }

        public virtual void Toggle()
        {
            Checked = !Checked;
        }

        public override bool PerformClick()
        {
            Toggle();
            return base.PerformClick();
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked)
            {
                IsChecked = isChecked;
            }

            public bool IsChecked { get; private set; }
        }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            if (a.Get("checked") == "true")
                isChecked = true;
        }

        internal override string Describe()
        {
            return (Checked ? "[x] " : "[ ] ") + Quote(Text);
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context)
        {
        }
    }

    public class RadioButton : CompoundButton
    {
        public RadioButton(Context context) : base(context)
        {
        }

        public override void Toggle()
        {
            if (Checked)
                return;
            Checked = true;
            var group = ParentGroup as RadioGroup;
            if (group != null)
                foreach (RadioButton other in group.Children.OfType<RadioButton>())
                    if (other != this)
                        other.Checked = false;
        }
    }

    public class RadioGroup : LinearLayout
    {
        public RadioGroup(Context context) : base(context)
        {
        }
    }

    public class CheckedTextView : TextView
    {
        public CheckedTextView(Context context) : base(context)
        {
        }
    }

    public class ImageView : View
    {
        Bitmap bitmap;

        public ImageView(Context context) : base(context)
        {
        }

        public void SetImageBitmap(Bitmap bm)
        {
            bitmap = bm;
        }

        internal override string Describe()
        {
            return bitmap == null ? null : "image " + bitmap.Width + "x" + bitmap.Height;
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : base(context)
        {
        }
    }

    public class ProgressBar : View
    {
        int progress;

        public ProgressBar(Context context) : base(context)
        {
            Max = 100;
        }

        /// <summary>
        /// Setting Max doesn't lower a larger Progress: Progress 80 followed by Max 50 describes as
        /// 80/50, whereas Android's setMax clamps the progress to the new maximum.
        /// </summary>
        public int Max { get; set; }

        public int Progress
        {
            get { return progress; }
            set { progress = Math.Max(0, Math.Min(Max, value)); }
        }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            int v;
            if (int.TryParse(a.Get("max"), out v))
                Max = v;
            if (int.TryParse(a.Get("progress"), out v))
                Progress = v;
        }

        internal override string Describe()
        {
            return "progress " + Progress + "/" + Max;
        }
    }

    public class Space : View
    {
        public Space(Context context) : base(context)
        {
        }
    }

    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : base(context)
        {
        }

        public Orientation Orientation { get; set; }

        internal override void ApplyXml(XmlAttributeSet a)
        {
            base.ApplyXml(a);
            if (a.Get("orientation") == "vertical")
                Orientation = Orientation.Vertical;
        }

        public new class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height)
            {
            }
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : base(context)
        {
        }
    }

    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : base(context)
        {
        }

        /// <summary>
        /// Always true, and nothing moves; Android's fullScroll actually scrolls to the top or
        /// bottom.
        /// </summary>
        public bool FullScroll(FocusSearchDirection direction)
        {
            return true;
        }
    }

    public class SearchView : LinearLayout
    {
        string query = "";
        IOnQueryTextListener listener;

        public SearchView(Context context) : base(context)
        {
            FocusableInTouchMode = true;
        }

        public string Query { get { return query; } }

        public void SetQuery(string query, bool submit)
        {
            this.query = query ?? "";
            if (listener != null)
            {
                listener.OnQueryTextChange(this.query);
                // Submits even an empty query; Android's setQuery submits only a non-empty one.
                if (submit)
                    listener.OnQueryTextSubmit(this.query);
            }
        }

        public void SetOnQueryTextListener(IOnQueryTextListener listener)
        {
            this.listener = listener;
        }

        internal override bool DispatchKey(Android.Views.KeyEvent e)
        {
            if (base.DispatchKey(e))
                return true;
            if (e.KeyCode == Keycode.Enter && e.Action == KeyEventActions.Down && listener != null)
                return listener.OnQueryTextSubmit(query);
            return false;
        }

        public interface IOnQueryTextListener
        {
            bool OnQueryTextChange(string newText);
            bool OnQueryTextSubmit(string query);
        }

        internal override string Describe()
        {
            return "query " + TextView.Quote(query);
        }
    }

    public class NumberPicker : LinearLayout
    {
        int value;

        public NumberPicker(Context context) : base(context)
        {
        }

        /// <summary>
        /// Any value is taken and Value isn't re-clamped; Android's setMinValue throws
        /// IllegalArgumentException on a negative minimum and moves the value into the new range.
        /// </summary>
        public int MinValue { get; set; }

        public int MaxValue { get; set; }

        public int Value
        {
            get { return value; }
            set { this.value = Math.Max(MinValue, Math.Min(MaxValue, value)); }
        }

        internal override string Describe()
        {
            return "value " + Value + " (" + MinValue + ".." + MaxValue + ")";
        }
    }

    /// <summary>
    /// Only Long is defined; Android also has Short.
    /// </summary>
    public enum ToastLength
    {
        Long = 1,
    }

    public class Toast : Java.Lang.Object
    {
        readonly string text;

        Toast(string text)
        {
            this.text = text;
        }

        /// <summary>
        /// Context and duration are ignored; Show passes just the text on.
        /// </summary>
        public static Toast MakeText(Context context, string text, ToastLength duration)
        {
            return new Toast(text);
        }

        public void Show()
        {
            Android.App.AppHost.Toast(text);
        }
    }
}
