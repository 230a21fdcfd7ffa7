/*
 * Wraps the Java Databank class and exposes two of its static constants, ElectronicProductCode and
 * User, as managed properties. Each getter reads the Java static field through the peer-members
 * table by name and type signature. It then turns the returned reference into a managed Databank.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='Databank']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/Databank", DoNotGenerateAcw=true)]
	public partial class Databank : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase {
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/Databank", typeof (Databank));

		internal static new IntPtr class_ref {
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

		protected Databank (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='Databank']/field[@name='ELECTRONIC_PRODUCT_CODE']"
		[Register ("ELECTRONIC_PRODUCT_CODE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank ElectronicProductCode {
			get {
				// The id joins the field name and its JNI type descriptor with a dot, and the
				// descriptor must match the Java field's declared type.
				const string __id = "ELECTRONIC_PRODUCT_CODE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				// TransferLocalRef lets the wrapper take over the local reference returned above,
				// so it is released rather than held. The field is read afresh on every call, with
				// no caching.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='Databank']/field[@name='USER']"
		[Register ("USER")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank User {
			get {
				// Same pattern as ElectronicProductCode, differing only in the field name.
				const string __id = "USER.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;";

				var __v = _members.StaticFields.GetObjectValue (__id);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
