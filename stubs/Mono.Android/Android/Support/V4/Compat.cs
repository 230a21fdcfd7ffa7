// Stands in for the Android Support v4 library's ActivityCompat and ContextCompat: runtime permissions, granted where the manifest declares them.
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;

namespace Android.Support.V4.Content
{
    public class ContextCompat : Java.Lang.Object
    {
        public static Permission CheckSelfPermission(Context context, string permission)
        {
            return AppHost.CheckPermission(permission);
        }
    }
}

namespace Android.Support.V4.App
{
    public class ActivityCompat : Android.Support.V4.Content.ContextCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Permission[] results = permissions.Select(AppHost.CheckPermission).ToArray();
            AppHost.Post(() => activity.DeliverPermissionsResult(requestCode, permissions, results));
        }

        public static bool ShouldShowRequestPermissionRationale(Activity activity, string permission)
        {
            // Always false in this stub; Android returns true after the user has denied the
            // permission once.
            return false;
        }

        public interface IOnRequestPermissionsResultCallback
        {
            void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults);
        }
    }
}
