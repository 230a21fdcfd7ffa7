/*
 * Makes the Java TransponderBackscatterErrorCode constants usable from C#. The static properties
 * each fetch one Java static field by a name.signature key from the shared _members table and wrap
 * the reference in a managed object. PrivateValues reads an array-typed field and returns it as a
 * list. Parse and GetValues call Java static methods, either passing a Java string built from the
 * argument or collecting the returned array. No state is kept in managed code apart from the
 * member table, so each access calls into Java again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	/// <java-name>com/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode</java-name>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode", DoNotGenerateAcw=true)]
	public partial class TransponderBackscatterErrorCode : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		/// <summary>
		/// Hides the inherited class_ref so that this type reports the handle of its own Java
		/// class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Instance-level JNI access uses the same member table as the static members of this
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType are derived from _members, so the base object sees a
		/// matching Java class and managed type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the wrapping constructor the runtime uses for Java objects that already exist.
		/// It is protected, so new constants cannot be made in C#.
		/// </summary>
		protected TransponderBackscatterErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The class path must match the Java class. All field and method keys below are resolved
		/// against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode", typeof (TransponderBackscatterErrorCode));

		[Register ("GENERAL_ERROR")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode GeneralError {
			get {
				// Reads the Java field and wraps it. TransferLocalRef means the wrapper takes over
				// the field's local reference.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.StaticFields.GetObjectValue ("GENERAL_ERROR.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("MEMORY_DOES_NOT_EXIST_OR_THE_PC_VALUE_IS_NOT_SUPPORTED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode MemoryDoesNotExistOrThePcValueIsNotSupported {
			get {
				// The long property name follows its Java field name. Only the key string inside
				// the call has to match Java exactly.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.StaticFields.GetObjectValue ("MEMORY_DOES_NOT_EXIST_OR_THE_PC_VALUE_IS_NOT_SUPPORTED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("MEMORY_IS_LOCK_OR_PERMALOCKED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode MemoryIsLockOrPermalocked {
			get {
				// Each read performs a fresh JNI static-field access, so code reading this
				// constant repeatedly can keep it in a local variable.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.StaticFields.GetObjectValue ("MEMORY_IS_LOCK_OR_PERMALOCKED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode NotSpecified {
			get {
				// Reads the Java constant held in the NOT_SPECIFIED field, the same way as the
				// other getters.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> PrivateValues {
			get {
				// The key carries the array signature "[L…;". The list is built over the handle of
				// the Java array that the field holds.
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TRANSPONDER_DOES_NOT_SUPPORT_ERROR_SPECIFIC_CODES")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode TransponderDoesNotSupportErrorSpecificCodes {
			get {
				// A wrong field name in this key would only show up as a lookup failure the first
				// time the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.StaticFields.GetObjectValue ("TRANSPONDER_DOES_NOT_SUPPORT_ERROR_SPECIFIC_CODES.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TRANSPONDER_HAS_INSUFFICIENT_POWER")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode TransponderHasInsufficientPower {
			get {
				// The field value is wrapped as a TransponderBackscatterErrorCode, matching the
				// type given in the key signature.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.StaticFields.GetObjectValue ("TRANSPONDER_HAS_INSUFFICIENT_POWER.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='TransponderBackscatterErrorCode']/method[@name='Parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode Parse (string p0)
		{
			// Creates the Java string for the argument. The finally block releases it so that
			// local references do not build up across calls.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Places that string in the single argument slot the JNI method signature expects.
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;", __args);
				// The Java method's return value is wrapped as a managed constant, and the wrapper
				// takes ownership of the returned reference.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='TransponderBackscatterErrorCode']/method[@name='getValues' and count(parameter)=0]"
		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Turns the Java array returned by getValues into a managed
				// TransponderBackscatterErrorCode[]. The requested element type must agree with
				// the cast.
				return (Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode));
			} finally {
			}
		}

	}
}
