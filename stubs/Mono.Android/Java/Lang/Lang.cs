// Stand-in for Mono.Android's java.lang types (no JVM): Thread, Runnable, StringBuilder done with managed code.
using System;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
	public interface IRunnable : IJavaObject {
		[Register ("run", "()V", "GetRunHandler:Java.Lang.IRunnableInvoker")]
		void Run ();
	}

	[Register ("java/lang/Iterable", "", "Java.Lang.IIterableInvoker")]
	public interface IIterable : IJavaObject {
	}

	[Register ("java/lang/Runnable", DoNotGenerateAcw=true)]
	public sealed class Runnable : Object, IRunnable {

		readonly Action handler;

		public Runnable (Action handler)
		{
			this.handler = handler;
		}

		public void Run ()
		{
			handler?.Invoke ();
		}
	}

	[Register ("java/lang/StringBuilder", DoNotGenerateAcw=true)]
	public sealed class StringBuilder : Object, ICharSequence {

		readonly global::System.Text.StringBuilder text = new global::System.Text.StringBuilder ();

		/// <summary>
		/// This always returns an empty string, as nothing writes to text; Mono.Android returns the
		/// Java builder's contents.
		/// </summary>
		public override string ToString () { return text.ToString (); }
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw=true)]
	public partial class Thread : Object, IRunnable {

		protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public virtual void Run ()
		{
		}
	}
}
