/*
 * Wraps a Java exception class as a subclass of Java.Lang.Exception, so it can be handled as a
 * managed exception type. It adds no members of its own. One static member table resolves the Java
 * class for the handle and type properties.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApiException']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurApiException", DoNotGenerateAcw=true)]
	public partial class NurApiException : global::Java.Lang.Exception {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurApiException", typeof (NurApiException));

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
		protected NurApiException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
