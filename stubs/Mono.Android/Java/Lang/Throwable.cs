// Stand-in for Mono.Android's Java.Lang.Throwable and the java.lang exceptions (no JVM): plain managed exceptions with a peer handle.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Throwable", DoNotGenerateAcw=true)]
	public partial class Throwable : global::System.Exception, IJavaObject, IJavaPeerable, IDisposable {

		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Throwable", typeof (Throwable));

		IntPtr handle;

		public Throwable () : this ((string) null) {}

		public Throwable (string message) : this (message, null) {}

		public Throwable (string message, Throwable cause) : base (message, cause)
		{
			SetHandle (PeerTable.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Throwable (IntPtr handle, JniHandleOwnership transfer)
		{
			// The ownership argument is ignored: the handle is stored and registered as given,
			// where Mono.Android turns a local reference into a global one when asked.
			SetHandle (handle, transfer);
		}

		public IntPtr Handle {
			get { return handle; }
		}

		public JniObjectReference PeerReference {
			get { return new JniObjectReference (handle); }
		}

		public virtual JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected virtual IntPtr ThresholdClass {
			get { return JniPeerMembers.JniPeerType.PeerReference.Handle; }
		}

		protected virtual Type ThresholdType {
			get { return JniPeerMembers.ManagedPeerType; }
		}

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero && handle != value)
				PeerTable.Unregister (handle);
			handle = value;
			PeerTable.Register (value, this);
		}

		public void PrintStackTrace ()
		{
			// Writes the managed exception's text to standard error, not the Java stack trace
			// Mono.Android prints.
			Console.Error.WriteLine (ToString ());
		}

		public void Dispose ()
		{
			Dispose (true);
			if (handle != IntPtr.Zero) {
				PeerTable.Unregister (handle);
				handle = IntPtr.Zero;
			}
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
		}
	}

	[Register ("java/lang/Exception", DoNotGenerateAcw=true)]
	public partial class Exception : Throwable {
		public Exception () {}
		public Exception (string message) : base (message) {}
		public Exception (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}
	}

	[Register ("java/lang/RuntimeException", DoNotGenerateAcw=true)]
	public partial class RuntimeException : Exception {
		public RuntimeException () {}
		public RuntimeException (string message) : base (message) {}
	}

	[Register ("java/lang/IllegalArgumentException", DoNotGenerateAcw=true)]
	public partial class IllegalArgumentException : RuntimeException {
		public IllegalArgumentException () {}
		public IllegalArgumentException (string message) : base (message) {}
	}

	[Register ("java/lang/IllegalStateException", DoNotGenerateAcw=true)]
	public partial class IllegalStateException : RuntimeException {
		public IllegalStateException (string message) : base (message) {}
	}

	[Register ("java/lang/InterruptedException", DoNotGenerateAcw=true)]
	public partial class InterruptedException : Exception {
	}
}

namespace Java.Lang {

	[Register ("java/lang/NullPointerException", DoNotGenerateAcw=true)]
	public partial class NullPointerException : RuntimeException {
		public NullPointerException () {}
	}
}
