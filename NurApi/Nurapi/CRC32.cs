/*
 * Gives managed code access to the Java CRC32 class: a static long POLYNOMIAL field, plus a static
 * calc method that takes a long, a byte array and two ints and returns a long. For each call, the
 * byte array is copied into a temporary Java array and its contents are copied back into the
 * managed array afterwards.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register("com/soltalin/nurapi/CRC32", DoNotGenerateAcw=true)]
	public partial class CRC32 : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CRC32']/field[@name='POLYNOMIAL']"
		[Register ("POLYNOMIAL")]
		public static long Polynomial {
			get {
				// J is the JNI descriptor for long. This is a static field, so reads and writes
				// touch the single Java class value that every caller sees.
				const string __id = "POLYNOMIAL.J";
				var __v = _members.StaticFields.GetInt64Value (__id);
				return __v;
			}
			set {
				const string __id = "POLYNOMIAL.J";
				_members.StaticFields.SetValue (__id, value);
			}
		}
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/CRC32", typeof (CRC32));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CRC32 (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CRC32']/constructor[@name='CRC32' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CRC32 () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CRC32']/method[@name='calc' and count(parameter)=4 and parameter[1][@type='long'] and parameter[2][@type='byte[]'] and parameter[3][@type='int'] and parameter[4][@type='int']]"
		[Register ("calc", "(J[BII)J", "")]
		public static unsafe long Calc (long p0, byte[] p1, int p2, int p3)
		{
			const string __id = "calc.(J[BII)J";

			// The managed array is copied into a new Java array so that the Java method can read
			// it.
			IntPtr native_p1 = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				// The result is returned from inside the try block, but the finally block still
				// runs before the caller receives it.
				var __rm = _members.StaticMethods.InvokeInt64Method (__id, __args);
				return __rm;
			} finally {
				// When p1 is not null, the Java array's contents are copied back into p1, so any
				// change calc makes to the bytes appears in the caller's array; the local
				// reference is then freed. For a null p1 both steps are skipped.
				if (p1 != null) {
					JNIEnv.CopyArray (native_p1, p1);
					JNIEnv.DeleteLocalRef (native_p1);
				}
			}
		}
	}

}
