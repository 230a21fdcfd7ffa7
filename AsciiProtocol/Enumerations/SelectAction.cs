/*
 * Exposes the Java SelectAction values to managed code: eight named actions, NotSpecified, and the
 * PrivateValues array, each read from a static Java field on every access. Parse turns a string
 * into one of these values by calling the Java Parse method, and GetValues returns them as a
 * managed array. Both, like the getters, look up their Java member by name and signature through
 * _members. GetObject produces the wrappers, falling back to the protected constructor when no
 * managed peer exists for a handle.
 */
using Android.Runtime;
using Java.Interop;
using System;
using System.Collections.Generic;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations
{
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction", DoNotGenerateAcw=true)]
	public class SelectAction : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.EnumerationBase
	{

		/// <summary>
		/// Each constant property's Register name also appears in its field key string. If one is
		/// renamed the other must follow, or the field lookup fails when the property is read.
		/// </summary>
		[Register ("ASSERT_SET_A_NOT_DEASSERT_SET_B")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction AssertSetANotDeassertSetB {
			get {
				// The type descriptor after the dot must be the field's declared Java type. A
				// descriptor that does not match the Java field makes GetObjectValue fail rather
				// than return a different field.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("ASSERT_SET_A_NOT_DEASSERT_SET_B.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ASSERT_SET_A_NOT_NOTHING_NOTHING")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction AssertSetANotNothingNothing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("ASSERT_SET_A_NOT_NOTHING_NOTHING.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEASSERT_SET_B_NOT_ASSERT_SET_A")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction DeassertSetBNotAssertSetA {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("DEASSERT_SET_B_NOT_ASSERT_SET_A.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("DEASSERT_SET_B_NOT_NOTHING_NOTHING")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction DeassertSetBNotNothingNothing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("DEASSERT_SET_B_NOT_NOTHING_NOTHING.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOTHING_NOTHING_NOT_ASSERT_SET_A")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction NothingNothingNotAssertSetA {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("NOTHING_NOTHING_NOT_ASSERT_SET_A.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOTHING_NOTHING_NOT_DEASSERT_SET_B")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction NothingNothingNotDeassertSetB {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("NOTHING_NOTHING_NOT_DEASSERT_SET_B.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOTHING_NOTHING_NOT_TOGGLE_TOGGLE")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction NothingNothingNotToggleToggle {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("NOTHING_NOTHING_NOT_TOGGLE_TOGGLE.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("NOT_SPECIFIED")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction NotSpecified {
			get {
				// NotSpecified appears in each of these enumeration classes, but here it is read
				// from SelectAction's own NOT_SPECIFIED field, so it is a SelectAction object.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("NOT_SPECIFIED.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("PRIVATE_VALUES")]
		public static global::System.Collections.Generic.IList<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> PrivateValues {
			get {
				// PrivateValues reads the PRIVATE_VALUES array field directly, while GetValues
				// calls the getValues method. They are separate Java members, and this code does
				// not tie their contents together.
				return global::Android.Runtime.JavaArray<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction>.FromJniHandle (_members.StaticFields.GetObjectValue ("PRIVATE_VALUES.[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("TOGGLE_TOGGLE_NOT_NOTHING_NOTHING")]
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction ToggleToggleNotNothingNothing {
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.StaticFields.GetObjectValue ("TOGGLE_TOGGLE_NOT_NOTHING_NOTHING.Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// JniPeerMembers returns the same _members used by the static members, so instance
			// calls made through the base class also resolve against SelectAction's Java class.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The handle is handed straight to EnumerationBase. The body adds nothing, so the
		/// ownership handling for transfer comes from the base constructor.
		/// </summary>
		protected SelectAction (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("Parse", "(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction Parse (string p0)
		{
			var __p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (__p0);
				// If the Java Parse throws, the exception surfaces from InvokeObjectMethod, and
				// the finally block still deletes the string reference before the exception
				// propagates.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("Parse.(Ljava/lang/String;)Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", __args);
				// A null result handle makes GetObject return null, so callers of Parse must allow
				// for a null SelectAction.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (__p0);
			}
		}

		[Register ("getValues", "()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction[] GetValues ()
		{
			const string __id = "getValues.()[Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;";
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// The element type passed to GetArray decides which managed wrapper each array item
			// gets, and the cast to SelectAction[] relies on it.
			return (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction));
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction", typeof (SelectAction));
	}
}
