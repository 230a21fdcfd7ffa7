/*
 * Serves as the abstract managed base shared by the enumeration wrappers, and is itself bound to
 * the Java EnumerationBase class. The five wrappers shown each hide its static peer-members table
 * with their own and override the same properties, so each one resolves against its own Java
 * class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='EnumerationBase']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/EnumerationBase", DoNotGenerateAcw=true)]
	public abstract partial class EnumerationBase : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/EnumerationBase", typeof (EnumerationBase));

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
		/// Passes the Java reference and the ownership mode straight to Java.Lang.Object, which
		/// holds the handle.
		/// </summary>
		protected EnumerationBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
