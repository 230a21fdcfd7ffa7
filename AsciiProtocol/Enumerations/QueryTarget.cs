/*
 * Wraps the Java QueryTarget values NotSpecified, TargetA and TargetB, along with the
 * PrivateValues array, for managed callers. Reads and calls go through _members. Each result
 * handle is a local reference passed with TransferLocalRef, so the wrapper releases it, not this
 * code.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget", DoNotGenerateAcw=true)]
	public class QueryTarget : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget NotSpecified {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> PrivateValues {
			get {
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TARGET_A")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget TargetA {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (_members.StaticFields.GetObjectValue ("TARGET_A.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TARGET_B")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget TargetB {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (_members.StaticFields.GetObjectValue ("TARGET_B.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;").Handle, JniHandleOwnership.TransferLocalRef);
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

		protected QueryTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget Parse (string p0)
		{
			// p0 becomes the single JNI argument. stackalloc sizes the buffer to one entry to
			// match the one parameter in the "(Ljava/lang/String;)" signature, and the buffer is
			// freed when Parse returns.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// The method key is the Java name and full JNI signature joined by a dot. If
				// either changes without the Java side matching, the method lookup fails at run
				// time.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget[] GetValues ()
		{
			// GetValues takes no arguments, so null is passed in place of an argument buffer.
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// JNIEnv.GetArray converts the returned Java array into managed items of the element
			// type given as its last argument. The cast is needed because GetArray returns a plain
			// Array.
			return (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget));
		}

		/// <summary>
		/// _members is set by a static readonly initializer, so it is ready before any static
		/// property or method of the class runs; every JNI lookup in the class depends on it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget", typeof (QueryTarget));
	}
}
