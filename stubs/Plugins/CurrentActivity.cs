// Stands in for Plugin.CurrentActivity: holds the activity the app says is current.
using Android.App;

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; set; }
    }

    public static class CrossCurrentActivity
    {
        static readonly ICurrentActivity current = new CurrentActivityHolder();

        public static ICurrentActivity Current { get { return current; } }
    }

    internal class CurrentActivityHolder : ICurrentActivity
    {
        public Activity Activity { get; set; }
    }
}
