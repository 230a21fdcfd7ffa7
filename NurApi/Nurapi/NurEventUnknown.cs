/*
 * Managed peer of a Java event class that exposes no fields or methods in this binding. A static
 * member table backs the class handle and managed type, and instances are built only by wrapping
 * Java references.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventUnknown']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurEventUnknown", DoNotGenerateAcw=true)]
	public partial class NurEventUnknown : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurEventUnknown", typeof (NurEventUnknown));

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

		/// <summary>
		/// transfer says whether the new wrapper owns the JNI reference it is given.
		/// </summary>
		protected NurEventUnknown (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
