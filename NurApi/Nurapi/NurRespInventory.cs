/*
 * Exposes a Java inventory response object whose one int field, numTagsFound, is bound as a
 * read/write property. Every get and set is a JNI field access on the wrapped Java instance, so
 * the property always shows the Java field's current value and writes are visible to Java code at
 * once.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurRespInventory']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurRespInventory", DoNotGenerateAcw=true)]
	public partial class NurRespInventory : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurRespInventory", typeof (NurRespInventory));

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

		protected NurRespInventory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurRespInventory']/field[@name='numTagsFound']"
		[Register ("numTagsFound")]
		public int NumTagsFound {
			get {
				const string __id = "numTagsFound.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				// This writes straight into the Java field, and the managed side does no
				// validation.
				const string __id = "numTagsFound.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}
	}
}
