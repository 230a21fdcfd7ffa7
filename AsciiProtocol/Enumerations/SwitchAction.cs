/*
 * Exposes the constants of a Java class to C#. Each static property reads one Java static field
 * through the shared _members table and wraps the returned reference as a managed SwitchAction.
 * Parse passes a managed string to the Java Parse method and wraps what it returns. GetValues and
 * PrivateValues both return sets of constants, one as a managed array and one as a list over a
 * Java array. Nothing is cached on the managed side, so every property read or call makes a fresh
 * JNI round trip.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	/// <java-name>com/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction</java-name>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction", DoNotGenerateAcw=true)]
	public partial class SwitchAction : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		/// <summary>
		/// Hides the base class handle so that lookups made through this type resolve to the Java
		/// SwitchAction class, not to the base enumeration class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the same member table that the static properties and methods use, so instance
		/// and static access resolve against one Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType both come from _members. This keeps the Java class and
		/// the managed type that the base is told about in step with each other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when it wraps an existing Java object, for example inside
		/// GetObject below. transfer says what happens to the incoming reference. Because the
		/// constructor is protected, code outside the class hierarchy cannot create new constants.
		/// </summary>
		protected SwitchAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the JNI class path to this managed type. Later lookups use keys of the form
		/// name.signature, for example "BARCODE" followed by "Lcom/.../SwitchAction;", where L…; is
		/// the JNI notation for an object type.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction", typeof (SwitchAction));

		[Register ("BARCODE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction Barcode {
			get {
				// TransferLocalRef hands the local reference returned by the field read to the
				// wrapper, so this getter does not delete it itself.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("BARCODE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("INVENTORY")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction Inventory {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("INVENTORY.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NO_CHANGE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction NoChange {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("NO_CHANGE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("OFF")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction Off {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("OFF.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> PrivateValues {
			get {
				// The "[" before the type signature marks an array-typed field. The returned list
				// is built from that Java array handle rather than from the single-object wrapper
				// used above.
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("READ")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction Read {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("READ.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("USER")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction User {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("USER.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("WRITE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction Write {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (_members.StaticFields.GetObjectValue ("WRITE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='SwitchAction']/method[@name='Parse' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction Parse (string p0)
		{
			// Creates a Java string local reference from the managed text. The finally block
			// deletes it whether the Java call returns or throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A single stack-allocated argument slot matches the one String parameter in the
				// JNI signature. The slot is valid only until this method returns, which is long
				// enough for the synchronous call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;", __args);
				// The Java Parse method decides which constant, if any, matches the text. This
				// line only wraps the reference it returns.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.enumerations']/class[@name='SwitchAction']/method[@name='getValues' and count(parameter)=0]"
		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;";
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// JNIEnv.GetArray turns the returned Java array into a managed SwitchAction[]. The
				// element type passed in must match the cast applied to the result.
				return (Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction));
			} finally {
			}
		}

	}
}
