// Stand-in for Mono.Android's Java.Lang.Object (no JVM): each peer gets a unique handle; Java calls answer their default.
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public partial class Object : IJavaObject, IJavaPeerable, IDisposable {

		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		IntPtr handle;

		public Object ()
		{
			SetHandle (PeerTable.NewHandle (), JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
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

		/// <summary>
		/// Only finds peers already registered, so an unknown handle gives null, whereas
		/// Mono.Android creates a new managed wrapper for an unregistered Java object.
		/// </summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return PeerTable.Lookup (handle) as T;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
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

		/// <summary>
		/// Gives the managed type's full name and the peer handle in hex, where Java's toString
		/// gives the Java class name and the hash code in hex.
		/// </summary>
		public override string ToString ()
		{
			return GetType ().FullName + "@" + handle.ToString ("x");
		}

		public static implicit operator Object (string value)
		{
			return value == null ? null : new String (value);
		}

		public static implicit operator Object (int value)
		{
			return new Integer (value);
		}

		public static implicit operator Object (long value)
		{
			return new Long (value);
		}

		public static implicit operator Object (bool value)
		{
			return new Boolean (value);
		}

		public static explicit operator string (Object value)
		{
			return value?.ToString ();
		}

		public static explicit operator int (Object value)
		{
			return value is Number n ? n.IntValue () : Convert.ToInt32 (value?.ToString ());
		}

		public static explicit operator long (Object value)
		{
			return value is Number n ? n.LongValue () : Convert.ToInt64 (value?.ToString ());
		}

		public static explicit operator bool (Object value)
		{
			return value is Boolean b ? b.BooleanValue () : Convert.ToBoolean (value?.ToString ());
		}
	}

	[Register ("java/lang/Class", DoNotGenerateAcw=true)]
	public sealed partial class Class : Object {

		internal Type Type { get; }

		public string Name {
			get { return Type?.FullName; }
		}

		public override string ToString ()
		{
			return "class " + Name;
		}
	}

	public interface ICharSequence : IJavaObject {
	}

	[Register ("java/lang/String", DoNotGenerateAcw=true)]
	public sealed partial class String : Object, ICharSequence {

		readonly string value;

		public String (string value)
		{
			this.value = value;
		}

		public override string ToString () { return value; }

		public override bool Equals (object obj) { return obj is String s ? s.value == value : obj is string t && t == value; }

		public override int GetHashCode () { return value?.GetHashCode () ?? 0; }
	}

	[Register ("java/lang/Number", DoNotGenerateAcw=true)]
	public abstract partial class Number : Object {

		protected Number () {}

		public abstract int IntValue ();
		public abstract long LongValue ();
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw=true)]
	public sealed partial class Integer : Number {

		readonly int value;

		public Integer (int value) { this.value = value; }

		public override int IntValue () { return value; }
		public override long LongValue () { return value; }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { return obj is Integer i && i.value == value; }
		public override int GetHashCode () { return value; }

		public static string ToHexString (int i) { return i.ToString ("x"); }
	}

	[Register ("java/lang/Long", DoNotGenerateAcw=true)]
	public sealed partial class Long : Number {

		readonly long value;

		public Long (long value) { this.value = value; }

		public override int IntValue () { return (int) value; }
		public override long LongValue () { return value; }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { return obj is Long l && l.value == value; }
		public override int GetHashCode () { return value.GetHashCode (); }
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed partial class Boolean : Object {

		readonly bool value;

		public Boolean (bool value) { this.value = value; }

		public bool BooleanValue () { return value; }
		public override string ToString () { return value ? "true" : "false"; }
		public override bool Equals (object obj) { return obj is Boolean b && b.value == value; }
		public override int GetHashCode () { return value ? 1231 : 1237; }
	}
}
