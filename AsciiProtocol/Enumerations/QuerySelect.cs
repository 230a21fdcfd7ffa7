/*
 * Gives managed code the QuerySelect values that live as static fields of a Java class, with each
 * property reading its field through JNI on every access and wrapping the handle as a managed
 * peer. Parse and GetValues call static Java methods through the same shared _members table. The
 * runtime uses the protected constructor to build a wrapper around a Java reference. Every member
 * depends on _members, which names the Java class and maps it to this type.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	/// <summary>
	/// DoNotGenerateAcw=true tells the Android build not to emit a Java wrapper for this class, so
	/// the Java class named in Register must already exist at run time.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect", DoNotGenerateAcw=true)]
	public class QuerySelect : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		[Register ("ALL")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect All {
			get {
				// The lookup key joins the Java field name and its type descriptor with a dot.
				// TransferLocalRef hands the local reference from the field read to GetObject,
				// which takes it over, so the handle is not deleted here.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (_members.StaticFields.GetObjectValue ("ALL.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SELECTED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect NotSelected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (_members.StaticFields.GetObjectValue ("NOT_SELECTED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect NotSpecified {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> PrivateValues {
			get {
				// The descriptor starts with "[" because the field is an array of QuerySelect. The
				// result is wrapped as an IList rather than turned into a C# array as GetValues
				// does.
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SELECTED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect Selected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (_members.StaticFields.GetObjectValue ("SELECTED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;").Handle, JniHandleOwnership.TransferLocalRef);
			}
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

		protected QuerySelect (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect Parse (string p0)
		{
			// NewString creates a JNI local reference to a Java string for p0. The finally block
			// deletes it whether the Java call returns or throws, so repeated calls do not pile up
			// local references.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect));
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect", typeof (QuerySelect));
	}
}
