/*
 * Makes the Java SelectTarget values available to managed code: NotSpecified, Selected and
 * Session0 to Session3, plus the PrivateValues array. Each property reads its static Java field
 * through _members and wraps the returned local reference. Parse and GetValues call static Java
 * methods the same way. The set of names overlaps QuerySelect and QuerySession, yet each property
 * reads from SelectTarget's own Java class, so the objects are SelectTarget instances.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget", DoNotGenerateAcw=true)]
	public class SelectTarget : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget NotSpecified {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> PrivateValues {
			get {
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Selected and the Session properties differ only in the field key. Each read is a
		/// separate JNI static field access, with no managed-side cache.
		/// </summary>
		[Register ("SELECTED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget Selected {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.StaticFields.GetObjectValue ("SELECTED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_0")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget Session0 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.StaticFields.GetObjectValue ("SESSION_0.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_1")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget Session1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.StaticFields.GetObjectValue ("SESSION_1.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_2")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget Session2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.StaticFields.GetObjectValue ("SESSION_2.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_3")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget Session3 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.StaticFields.GetObjectValue ("SESSION_3.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			// class_ref and ThresholdClass both return the same handle from _members.JniPeerType,
			// the JNI class reference for SelectTarget.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			// ManagedPeerType is the typeof(SelectTarget) given to XAPeerMembers below, so
			// ThresholdType always reports SelectTarget.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime calls this when it wraps a SelectTarget handle, for example from GetObject
		/// in the getters or in Parse.
		/// </summary>
		protected SelectTarget (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget Parse (string p0)
		{
			// The string argument must become a Java string before the call. Unlike the returned
			// reference, this local reference is owned here, so this code deletes it itself.
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", __args);
				// Passing TransferLocalRef means the returned handle belongs to the new or found
				// wrapper after this call. Reusing __rm.Handle afterwards would point at a
				// released reference.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget));
		}

		/// <summary>
		/// This class name must match the Register attribute on the class, because every field and
		/// method key in this file is resolved against it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget", typeof (SelectTarget));
	}
}
