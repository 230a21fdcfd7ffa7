// Stand-in for Mono.Android's java.lang types (no JVM): Thread, Runnable, StringBuilder, JavaSystem done with managed code.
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

		public StringBuilder () {}

		public StringBuilder (string value) { text.Append (value); }

		public StringBuilder (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public StringBuilder Append (string value) { text.Append (value ?? "null"); return this; }
		public StringBuilder Append (object value) { text.Append (value?.ToString () ?? "null"); return this; }
		public int Length () { return text.Length; }
		public void SetLength (int length) { text.Length = length; }
		public override string ToString () { return text.ToString (); }
	}

	[Register ("java/lang/Thread", DoNotGenerateAcw=true)]
	public partial class Thread : Object, IRunnable {

		readonly IRunnable target;
		global::System.Threading.Thread thread;

		public Thread () {}

		public Thread (IRunnable runnable) { target = runnable; }

		public Thread (Action action) : this (new Runnable (action)) {}

		public Thread (string threadName) { Name = threadName; }

		protected Thread (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public string Name { get; set; }

		public bool Daemon { get; set; }

		public bool IsAlive {
			get { return thread != null && thread.IsAlive; }
		}

		public bool IsInterrupted { get; private set; }

		public virtual void Run ()
		{
			target?.Run ();
		}

		public virtual void Start ()
		{
			if (thread != null)
				throw new IllegalStateException ("Thread already started");
			thread = new global::System.Threading.Thread (() => Run ()) { IsBackground = Daemon };
			if (Name != null)
				thread.Name = Name;
			thread.Start ();
		}

		public virtual void Interrupt ()
		{
			IsInterrupted = true;
			thread?.Interrupt ();
		}

		public void Join ()
		{
			thread?.Join ();
		}

		public void Join (long millis)
		{
			thread?.Join ((int) millis);
		}

		public static void Sleep (long millis)
		{
			global::System.Threading.Thread.Sleep ((int) millis);
		}
	}

	[Register ("java/lang/System", DoNotGenerateAcw=true)]
	public static class JavaSystem {

		public static long CurrentTimeMillis ()
		{
			return DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
		}

		public static long NanoTime ()
		{
			return global::System.Diagnostics.Stopwatch.GetTimestamp () * (1000000000L / global::System.Diagnostics.Stopwatch.Frequency);
		}

		public static string GetProperty (string key)
		{
			return global::System.Environment.GetEnvironmentVariable (key);
		}

		public static void Exit (int status)
		{
			global::System.Environment.Exit (status);
		}

		public static void Gc ()
		{
			GC.Collect ();
		}
	}
}
