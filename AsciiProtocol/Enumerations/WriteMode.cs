/*
 * Mirrors a Java enumeration-style class of write modes. The named modes are Java static fields
 * read through JNI on each access, while Parse and GetValues call static Java methods that return
 * one WriteMode or an array of them. There is no public constructor, so managed code gets
 * instances only from these static members or by wrapping references that Java returns.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode", DoNotGenerateAcw=true)]
	public class WriteMode : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase {


		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']/field[@name='BLOCK']"
		[Register ("BLOCK")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode Block {
			// Re-reads the Java static field on every access and wraps the object it holds at that
			// moment; GetObject reuses an existing peer when one is registered.
			get { return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode> (_members.StaticFields.GetObjectValue ("BLOCK.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']/field[@name='NOT_SPECIFIED']"
		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode NotSpecified {
			get { return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']/field[@name='PRIVATE_VALUES']"
		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode> PrivateValues {
			// The field's JNI type starts with [, an array, so it is exposed through JavaArray as
			// an IList instead of as one object.
			get { return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']/field[@name='SINGLE']"
		[Register ("SINGLE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode Single {
			// Read the same way as Block and NotSpecified: one static field fetch and one wrap per
			// access.
			get { return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode> (_members.StaticFields.GetObjectValue ("SINGLE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;").Handle, JniHandleOwnership.TransferLocalRef); }
		}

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

		/// <summary>
		/// The only constructor is protected and takes an existing Java reference, so every
		/// WriteMode value comes from Java.
		/// </summary>
		protected WriteMode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']/method[@name='parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode Parse (string p0)
		{
			// NewString creates a Java string held in a local reference that this method owns,
			// which is why it is deleted in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs even when the Java call throws, so the local reference is released on every
				// path; JNI local reference space is limited.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='WriteMode']/method[@name='getValues' and count(parameter)=0]"
		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;";
			
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// GetArray turns the returned Java array into a WriteMode[] of wrappers, and
			// TransferLocalRef hands it the local reference to release.
			return (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode));
		}
		
		/// <summary>
		/// Shared lookup for the static fields and methods above, keyed by the name.signature
		/// strings they pass.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode", typeof (WriteMode));
	}
}
