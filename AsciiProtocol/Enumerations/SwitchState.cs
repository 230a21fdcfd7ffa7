/*
 * Wraps the Java SwitchState class so that its static constants and its two static helpers can be
 * used from C#. Every property getter reads a Java static field by a name.signature key held in
 * the shared _members table and wraps the result. Parse sends a string to the Java side, and
 * GetValues fetches every constant as a managed array. Values are not cached, so each access goes
 * through JNI again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	/// <java-name>com/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState</java-name>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState", DoNotGenerateAcw=true)]
	public partial class SwitchState : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		/// <summary>
		/// Returns the JNI handle of the Java SwitchState class, taken from _members rather than
		/// from the base type.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Supplies the base object with the Java class handle of this binding, taken from the same
		/// member table.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Supplies the managed type paired with that Java class, which stays consistent with
		/// ThresholdClass because both come from _members.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used only to wrap Java objects that already exist. The Java side owns the set of
		/// constants.
		/// </summary>
		protected SwitchState (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The class path given here must match the Java class exactly. If it does not, the lookups
		/// below fail at runtime, not when the code is built.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState", typeof (SwitchState));

		[Register ("DOUBLE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState Double {
			get {
				// The field name inside the key is what the runtime lookup uses. A misspelt key
				// compiles but fails the first time the property is read.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (_members.StaticFields.GetObjectValue ("DOUBLE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState NotSpecified {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("OFF")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState Off {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (_members.StaticFields.GetObjectValue ("OFF.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> PrivateValues {
			get {
				// Returns a list built from the Java array in the PRIVATE_VALUES field. The key
				// carries an array signature, marked by "[", unlike the single-constant fields.
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SINGLE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState Single {
			get {
				// Each read repeats the JNI field access. Code that reads a constant inside a loop
				// can keep the result in a local variable.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (_members.StaticFields.GetObjectValue ("SINGLE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='SwitchState']/method[@name='Parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState Parse (string p0)
		{
			// The Java string created here is a local reference. It must be released by the
			// finally block, because local references accumulate until the current native frame
			// ends.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;", __args);
				// The managed wrapper takes ownership of the returned local reference through
				// TransferLocalRef.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='SwitchState']/method[@name='getValues' and count(parameter)=0]"
		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// Converts the Java array returned by getValues into a managed SwitchState[]. The
				// typeof argument tells GetArray which element type to create.
				return (Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState));
			} finally {
			}
		}

	}
}
