/*
 * Wraps a Java tag object. It can be built new from managed code through the Java no-arg
 * constructor or obtained by wrapping an existing reference. Its EPC is exposed two ways, as a
 * string through getEpcString and as raw bytes through getEpc, along with a scaled RSSI value.
 * Each accessor makes a fresh JNI call on the Java instance through the shared member table.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurTag']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurTag", DoNotGenerateAcw=true)]
	public partial class NurTag : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurTag", typeof (NurTag));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected NurTag (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe NurTag () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the JNI signature of the Java no-argument constructor.
			const string __id = "()V";

			// A non-zero handle means the Java object already exists, for example when the runtime
			// activates this peer for an existing Java instance, so no second Java object is
			// created.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// This creates the Java instance for the runtime type of this object, which can be a
			// managed subclass.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The local reference is stored as this wrapper's handle and transferred to it. This
			// must happen before FinishCreateInstance, so that the constructor runs on a
			// registered peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		public unsafe string EpcString {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurTag']/method[@name='getEpcString' and count(parameter)=0]"
			[Register ("getEpcString", "()Ljava/lang/String;", "")]
			get {
				// The id is the method name plus its JNI signature, which takes no arguments and
				// returns java.lang.String.
				const string __id = "getEpcString.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Converts the returned Java string into a managed string and releases the
					// local reference in the process.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		public unsafe int ScaledRssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurTag']/method[@name='getScaledRssi' and count(parameter)=0]"
			[Register ("getScaledRssi", "()I", "")]
			get {
				const string __id = "getScaledRssi.()I";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
					return __rm;
				} finally {
				}
			}
		}

		[Register ("getEpc", "()[B", "")]
		public unsafe byte[] GetEpc ()
		{
			const string __id = "getEpc.()[B";
			try {
				// The call is non-virtual, so Java's getEpc on this class runs even if a managed
				// subclass exists.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Turns the returned Java byte[] into a managed byte[] and releases the local
				// reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}
	}
}
