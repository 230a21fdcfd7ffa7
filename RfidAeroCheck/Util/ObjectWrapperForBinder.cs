/*
 * Holds a LimitParam inside an Android Binder subclass, so the object can go wherever an IBinder
 * is accepted; getData hands back the stored reference.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using Java.IO;

namespace com.solradex.emcheck.android.Util
{
    public class ObjectWrapperForBinder : Android.OS.Binder
    {
        /// <summary>
        /// Set only by the constructor, and null if null was passed.
        /// </summary>
        private AeroCheckSharedLib.Data.LimitParam mData;

        public ObjectWrapperForBinder(AeroCheckSharedLib.Data.LimitParam data)
        {
            mData = data;
        }

        public AeroCheckSharedLib.Data.LimitParam getData()
        {
            return mData;
        }
    }
}
