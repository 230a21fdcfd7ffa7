/*
 * Gives managed code the QuerySession values NotSpecified and Session0 to Session3 that live as
 * static fields of a Java class, plus PrivateValues, Parse and GetValues. Every getter and method
 * goes through the static _members table. Field reads return JNI local references that GetObject
 * or JavaArray take over. Method calls pass their arguments through a stack-allocated
 * JniArgumentValue buffer. No value is cached on the managed side, so each property access makes a
 * new JNI call.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	/// <summary>
	/// Register ties this type to the Java class by its slash-separated JNI name, which must match
	/// the string passed to XAPeerMembers in _members.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession", DoNotGenerateAcw=true)]
	public class QuerySession : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession NotSpecified {
			get {
				// GetObject looks up or creates the managed peer for the handle; creating one goes
				// through the protected constructor below.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> PrivateValues {
			get {
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_0")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession Session0 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (_members.StaticFields.GetObjectValue ("SESSION_0.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_1")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession Session1 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (_members.StaticFields.GetObjectValue ("SESSION_1.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_2")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession Session2 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (_members.StaticFields.GetObjectValue ("SESSION_2.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("SESSION_3")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession Session3 {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (_members.StaticFields.GetObjectValue ("SESSION_3.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The new modifier hides the class_ref inherited from EnumerationBase, so code in this
		/// type that reads class_ref gets QuerySession's Java class rather than the base class's.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this class's Java class and managed type to the
		/// Java.Lang.Object base, which compares them with an instance's actual type when deciding
		/// how to dispatch calls.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Because this constructor is protected, outside code cannot build a QuerySession.
		/// Instances arise only when the runtime wraps a Java reference, with transfer saying
		/// whether the new peer takes over that reference.
		/// </summary>
		protected QuerySession (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession Parse (string p0)
		{
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", __args);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession));
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession", typeof (QuerySession));
	}
}
