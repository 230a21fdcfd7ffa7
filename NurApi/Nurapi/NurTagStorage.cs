/*
 * Wraps a Java container of tags and exposes a single indexed lookup. Get passes an int index to
 * the Java get(int) method. It then returns the resulting Java object as a NurTag, so the tag's
 * EPC and RSSI can be read through that type's accessors.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurTagStorage']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurTagStorage", DoNotGenerateAcw=true)]
	public partial class NurTagStorage : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurTagStorage", typeof (NurTagStorage));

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

		protected NurTagStorage (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("get", "(I)Lcom/soltalin/nurapi/NurTag;", "")]
		public unsafe global::Com.Soltalin.Nurapi.NurTag Get (int p0)
		{
			// The id gives the Java method's name and signature, which takes an int and returns a
			// NurTag object.
			const string __id = "get.(I)Lcom/soltalin/nurapi/NurTag;";
			try {
				// Makes one stack-allocated argument slot that holds the index. It lives only for
				// the duration of this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The index goes to the Java method unchanged, so range handling is left to the
				// Java side.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				// Wraps the returned Java reference as a NurTag and takes ownership of the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurTag> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
