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

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return PeerTable.Lookup (handle) as T;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static IJavaObject GetObject (IntPtr handle, JniHandleOwnership transfer, Type type = null)
		{
			var o = PeerTable.Lookup (handle) as IJavaObject;
			return o != null && (type == null || type.IsInstanceOfType (o)) ? o : null;
		}

		public T JavaCast<T> () where T : class, IJavaObject
		{
			return Android.Runtime.Extensions.JavaCast<T> (this);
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

		public override string ToString ()
		{
			return GetType ().FullName + "@" + handle.ToString ("x");
		}

		public Class Class {
			get { return new Class (GetType ()); }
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

		public Class (Type type)
		{
			Type = type;
		}

		public Class (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		internal Type Type { get; }

		public string Name {
			get { return Type?.FullName; }
		}

		public string SimpleName {
			get { return Type?.Name; }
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

		public String (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public int Length () { return value?.Length ?? 0; }

		public override string ToString () { return value; }

		public override bool Equals (object obj) { return obj is String s ? s.value == value : obj is string t && t == value; }

		public override int GetHashCode () { return value?.GetHashCode () ?? 0; }
	}

	[Register ("java/lang/Number", DoNotGenerateAcw=true)]
	public abstract partial class Number : Object {

		protected Number () {}

		protected Number (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public abstract int IntValue ();
		public abstract long LongValue ();
		public virtual double DoubleValue () { return LongValue (); }
	}

	[Register ("java/lang/Integer", DoNotGenerateAcw=true)]
	public sealed partial class Integer : Number {

		readonly int value;

		public const int MaxValue = int.MaxValue;
		public const int MinValue = int.MinValue;

		public Integer (int value) { this.value = value; }

		public Integer (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override int IntValue () { return value; }
		public override long LongValue () { return value; }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { return obj is Integer i && i.value == value; }
		public override int GetHashCode () { return value; }

		public static Integer ValueOf (int i) { return new Integer (i); }
		public static int ParseInt (string s) { return int.Parse (s); }
		public static int ParseInt (string s, int radix) { return Convert.ToInt32 (s, radix); }
		public static string ToHexString (int i) { return i.ToString ("x"); }
		public static string ToBinaryString (int i) { return Convert.ToString (i, 2); }
	}

	[Register ("java/lang/Long", DoNotGenerateAcw=true)]
	public sealed partial class Long : Number {

		readonly long value;

		public Long (long value) { this.value = value; }

		public Long (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public override int IntValue () { return (int) value; }
		public override long LongValue () { return value; }
		public override string ToString () { return value.ToString (); }
		public override bool Equals (object obj) { return obj is Long l && l.value == value; }
		public override int GetHashCode () { return value.GetHashCode (); }

		public static Long ValueOf (long l) { return new Long (l); }
		public static string ToHexString (long l) { return l.ToString ("x"); }
	}

	[Register ("java/lang/Boolean", DoNotGenerateAcw=true)]
	public sealed partial class Boolean : Object {

		readonly bool value;

		public static readonly Boolean True = new Boolean (true);
		public static readonly Boolean False = new Boolean (false);

		public Boolean (bool value) { this.value = value; }

		public Boolean (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		public bool BooleanValue () { return value; }
		public override string ToString () { return value ? "true" : "false"; }
		public override bool Equals (object obj) { return obj is Boolean b && b.value == value; }
		public override int GetHashCode () { return value ? 1231 : 1237; }

		public static Boolean ValueOf (bool b) { return b ? True : False; }
		public static bool ParseBoolean (string s) { return string.Equals (s, "true", StringComparison.OrdinalIgnoreCase); }
	}
}
