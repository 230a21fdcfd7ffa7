/*
 * Managed peer of a Java event class with no members bound here. A static member table keyed by
 * the JNI class name backs the handle and type properties and the protected wrapping constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventFrequencyHop']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurEventFrequencyHop", DoNotGenerateAcw=true)]
	public partial class NurEventFrequencyHop : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurEventFrequencyHop", typeof (NurEventFrequencyHop));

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
		/// The runtime calls this to wrap an existing Java object, and transfer decides whether
		/// this wrapper takes over that reference.
		/// </summary>
		protected NurEventFrequencyHop (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
