// Stand-in for Mono.Android's Android.Runtime.AndroidEnvironment and ResourceIdManager (no Android runtime).
using System;

namespace Android.Runtime {

	public class RaiseThrowableEventArgs : EventArgs {

		public RaiseThrowableEventArgs (Exception exception)
		{
			Exception = exception;
		}

		public bool Handled { get; set; }

		public Exception Exception { get; private set; }
	}

	public static class AndroidEnvironment {

		public static event EventHandler<RaiseThrowableEventArgs> UnhandledExceptionRaiser;

		// Offers an unhandled exception to the app's handlers; true when one of them handled it.
		public static bool RaiseUnhandledException (Exception exception)
		{
			var h = UnhandledExceptionRaiser;
			if (h == null)
				return false;
			var e = new RaiseThrowableEventArgs (exception);
			h (null, e);
			return e.Handled;
		}
	}

	public static class ResourceIdManager {

		static bool updated;

		public static void UpdateIdValues ()
		{
			updated = true;
		}
	}
}
