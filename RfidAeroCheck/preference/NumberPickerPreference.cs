/*
 * A settings entry that shows a number picker limited to 1 to 100 in a dialog and persists the
 * chosen integer. The fallback default comes from the first styleable attribute, or 1 if that
 * attribute is absent. The dialog view is built fresh each time and filled from the persisted
 * value. The value is saved only on a positive close that the change listener accepts.
 */
using Android.Content;
using Android.Content.Res;
using Android.Preferences;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace com.solradex.emcheck.android.preference
{
    public class NumberPickerPreference : DialogPreference
    {
        private Context mCtx;
        private NumberPicker picker;
        private int mDefault, mValue;

        public NumberPickerPreference(Context context, IAttributeSet attrs) : base (context, attrs)
	    {
            mCtx = context;
            TypedArray a = mCtx.ObtainStyledAttributes(attrs, Resource.Styleable.MyNumberPickerPreference);
            // Index 0 of the MyNumberPickerPreference styleable; falls back to 1 when the
            // attribute is not set.
            mDefault = a.GetInteger(0, 1);
            a.Recycle();
        }

        protected override View OnCreateDialogView()
        {
            picker = new NumberPicker(mCtx);

            // With persistence off, mValue keeps whatever OnSetInitialValue or the last dialog
            // left.
            if (ShouldPersist())
                mValue = GetPersistedInt(mDefault);

            picker.MinValue = 1;
            picker.MaxValue = 100;
		    picker.Value=mValue;

            return picker;
        }

        protected override void OnBindDialogView(View view)
        {
            base.OnBindDialogView(view);
            picker.MinValue = 1;
            picker.MaxValue = 100;
            picker.Value = mValue;
        }

        protected override void OnSetInitialValue(bool restore, Java.Lang.Object defaultValue)
        {
            base.OnSetInitialValue(restore, defaultValue);
            // Restoring reads the saved int, but with persistence off it resets to 1 rather than
            // to mDefault. Otherwise the declared default value is unboxed as an int.
            if (restore)
                mValue = ShouldPersist() ? GetPersistedInt(mDefault) : 1;
            else
                mValue = (int)defaultValue;

            if (picker != null)
                picker.Value = mValue;
        }

        protected override Java.Lang.Object OnGetDefaultValue(TypedArray a, int index)
        {
            // The index doubles as the fallback, so a missing default yields the attribute's index
            // number.
            return a.GetInt(index, index);
        }

        protected override void OnDialogClosed(bool positiveResult)
        {
            base.OnDialogClosed(positiveResult);

            if (positiveResult)
            {
                // Clearing focus commits any number still being typed into the picker before Value
                // is read.
                picker.ClearFocus();
                mValue = picker.Value;

                // A listener returning false vetoes the save, although mValue has already been
                // updated.
                if (CallChangeListener(mValue))
                    PersistInt(mValue);
            }
        }
    }
}
