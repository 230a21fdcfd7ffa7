/*
 * Maps the Java TransponderAccessErrorCode constants into C#. All of its constant properties
 * follow the same path: look up a static field in _members by name and JNI signature, read the
 * reference, and wrap it as a managed TransponderAccessErrorCode. Parse converts text to a Java
 * string, calls the Java Parse method, and wraps the result. GetValues returns all constants as a
 * managed array, while PrivateValues returns them as a list over a Java array. The Java class
 * alone decides which constants exist and how text maps to them; this layer only forwards the
 * calls.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	/// <java-name>com/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode</java-name>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode", DoNotGenerateAcw=true)]
	public partial class TransponderAccessErrorCode : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		/// <summary>
		/// The `new` modifier hides the base class_ref, so code reached through this type sees the
		/// handle of the Java TransponderAccessErrorCode class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Ties instance member access to the same _members table that the static members below
		/// use.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the Java class handle at which this binding level sits.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Reports the managed type registered for that Java class, taken from the same table so
		/// that the two cannot disagree.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this to wrap Java instances it receives. transfer controls whether the
		/// incoming reference is taken over or duplicated.
		/// </summary>
		protected TransponderAccessErrorCode (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// A single member table is shared by every static property and method of this class, so
		/// JNI field and method lookups for the class all go through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode", typeof (TransponderAccessErrorCode));

		[Register ("COMMAND_FORMAT_ERROR")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode CommandFormatError {
			get {
				// The "L…;" part of the key is the JNI object-type signature. It must name this
				// class, because the Java field is declared with that type.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("COMMAND_FORMAT_ERROR.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("CRC_ERROR_ON_TRANSPONDER_RESPONSE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode CrcErrorOnTransponderResponse {
			get {
				// Like every constant getter here, this does not cache its result. A second read
				// performs a second JNI field access.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("CRC_ERROR_ON_TRANSPONDER_RESPONSE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("HANDLE_MISMATCH")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode HandleMismatch {
			get {
				// The name in Register and the name in the lookup key both refer to the Java
				// field. Only the key is used at runtime, so a rename has to change both.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("HANDLE_MISMATCH.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVALID_PASSWORD")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode InvalidPassword {
			get {
				// The Java field is read each time, and the wrapper takes over its local reference
				// through TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("INVALID_PASSWORD.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode NotSpecified {
			get {
				// Reads the Java constant whose field name is NOT_SPECIFIED, through the same path
				// as the other constants.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NO_TRANSPONDER_REPLY")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode NoTransponderReply {
			get {
				// The key string pairs the field name with its JNI type signature. Changing either
				// part makes the field lookup fail when the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("NO_TRANSPONDER_REPLY.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("OPERATION_FAILED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode OperationFailed {
			get {
				// Follows the same read-and-wrap pattern as the other constant getters.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("OPERATION_FAILED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("OUT_OF_RETRIES")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode OutOfRetries {
			get {
				// Each call crosses into Java once to read the static field.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("OUT_OF_RETRIES.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> PrivateValues {
			get {
				// The "[" in the signature marks an array of this type. FromJniHandle builds the
				// returned list from that Java array handle.
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("READ_COUNT_INVALID")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode ReadCountInvalid {
			get {
				// A lookup key that does not match a Java field throws when this getter is read,
				// not when the class loads.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("READ_COUNT_INVALID.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TRANSPONDER_LOST")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode TransponderLost {
			get {
				// Reading this constant goes through the shared member table like the other
				// getters.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("TRANSPONDER_LOST.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ZERO_KILL_PASSWORD")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode ZeroKillPassword {
			get {
				// The last of the constant getters; it reads its field by the same key scheme as
				// the others.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.StaticFields.GetObjectValue ("ZERO_KILL_PASSWORD.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='TransponderAccessErrorCode']/method[@name='Parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode Parse (string p0)
		{
			// Creates a Java string from the managed text. The finally block deletes this local
			// reference whatever the Java call does.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// One stack slot holds the single String argument required by the signature
				// "(Ljava/lang/String;)…".
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The whole name.signature key identifies the Java static method. An overload with
				// a different signature would need a different key.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;", __args);
				// The Java result is wrapped as a managed constant. Which constant matches the
				// text is decided entirely on the Java side.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='TransponderAccessErrorCode']/method[@name='getValues' and count(parameter)=0]"
		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array returned by getValues into a managed
				// TransponderAccessErrorCode[] whose element type is given by typeof.
				return (Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode));
			} finally {
			}
		}

	}
}
