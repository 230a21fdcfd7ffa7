// Stand-in for the Java VM's reference table (no JVM here): hands out unique handles and maps them to their managed peers.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Java.Interop {

	internal static class PeerTable {

		static long last;
		static readonly Dictionary<IntPtr, WeakReference<object>> peers = new Dictionary<IntPtr, WeakReference<object>> ();
		static readonly Dictionary<IntPtr, object> locals = new Dictionary<IntPtr, object> ();

		public static IntPtr NewHandle ()
		{
			return new IntPtr (Interlocked.Increment (ref last));
		}

		static int registered;

		public static void Register (IntPtr handle, object peer)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers) {
				peers [handle] = new WeakReference<object> (peer);
				// Drop the entries of peers the collector has taken, now and then.
				if (++registered % 4096 == 0) {
					var dead = new List<IntPtr> ();
					foreach (var e in peers)
						if (!e.Value.TryGetTarget (out _))
							dead.Add (e.Key);
					foreach (var h in dead)
						peers.Remove (h);
				}
			}
		}

		public static void Unregister (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return;
			lock (peers)
				peers.Remove (handle);
		}

		// A local reference that holds a plain value (a string or array handed to a Java call).
		public static IntPtr NewLocal (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			var h = NewHandle ();
			lock (locals)
				locals [h] = value;
			return h;
		}

		public static bool DeleteLocal (IntPtr handle)
		{
			lock (locals)
				return locals.Remove (handle);
		}

		public static object Lookup (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (locals)
				if (locals.TryGetValue (handle, out var v))
					return v;
			lock (peers)
				if (peers.TryGetValue (handle, out var w) && w.TryGetTarget (out var p))
					return p;
			return null;
		}
	}
}
