/*
 * Wraps a Java object that implements the select-control parameters interface, so C# can read and
 * write its SelectAction and SelectTarget. It also exposes static callbacks through which Java can
 * reach a C# implementation of the same interface. Outgoing calls resolve method IDs on the
 * object's concrete class, which is held as a global reference taken in the constructor, and they
 * pass the enumeration objects as JNI handles. Incoming calls go through n_ methods whose
 * delegates the Get...Handler methods create once and cache. Dispose releases the class reference
 * before the base object is cleaned up.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters
{
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ISelectControlParameters", DoNotGenerateAcw=true)]
	internal class ISelectControlParametersInvoker : global::Java.Lang.Object, ISelectControlParameters {

		/// <summary>
		/// Its peer type is the interface, which Validate reaches through java_class_ref. The
		/// property calls use the per-instance class_ref instead.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/ISelectControlParameters", typeof (ISelectControlParametersInvoker));

		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returned as ThresholdClass, so the base class treats the concrete runtime class as the
		/// class to call through. It is IntPtr.Zero after Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// The transfer flag decides whether the returned wrapper takes over the handle or only
		/// borrows it.
		/// </summary>
		public static ISelectControlParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<ISelectControlParameters> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// The check is made against the interface class, so any Java class that implements it
			// passes. The error message reports the object's real class name.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.ISelectControlParameters"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference before the base cleanup. Setting the field to zero
		/// makes a repeated Dispose skip this reference.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ISelectControlParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference must not outlive the current JNI call. It is copied into a
			// global reference stored in class_ref and then deleted straight away.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getSelectAction;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI-callable delegate for n_GetSelectAction on first request. Storing it in a
		/// static field avoids rebuilding it and keeps it from being collected while Java may call
		/// it.
		/// </summary>
		static Delegate GetGetSelectActionHandler ()
		{
			if (cb_getSelectAction == null)
				cb_getSelectAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectAction);
			return cb_getSelectAction;
		}

		/// <summary>
		/// Runs when Java calls getSelectAction on a C# object. The target is looked up without
		/// taking ownership, and ToLocalJniHandle hands back a fresh local reference that belongs
		/// to the Java caller.
		/// </summary>
		static IntPtr n_GetSelectAction (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectAction);
		}
#pragma warning restore 0169

		static Delegate cb_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_;
#pragma warning disable 0169
		static Delegate GetSetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_Handler ()
		{
			if (cb_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_ == null)
				cb_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_);
			return cb_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_;
		}

		static void n_SetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The argument reference belongs to the calling Java frame, so it is wrapped with
			// DoNotTransfer and is not deleted here.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectAction = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs start at zero, are fetched from class_ref on first use and are then reused.
		/// The signature strings must match the Java methods exactly or the lookup fails.
		/// </summary>
		IntPtr id_getSelectAction;
		IntPtr id_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_;
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction SelectAction {
			get {
				if (id_getSelectAction == IntPtr.Zero)
					id_getSelectAction = JNIEnv.GetMethodID (class_ref, "getSelectAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;");
				// TransferLocalRef gives the new wrapper ownership of the returned local
				// reference, so repeated reads do not pile up local references.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSelectAction), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_ == IntPtr.Zero)
					id_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_ = JNIEnv.GetMethodID (class_ref, "setSelectAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V");
				JValue* __args = stackalloc JValue [1];
				// Null is sent as IntPtr.Zero, which Java sees as a null SelectAction. A non-null
				// value is passed by its existing handle.
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_, __args);
			}
		}

		static Delegate cb_getSelectTarget;
#pragma warning disable 0169
		static Delegate GetGetSelectTargetHandler ()
		{
			if (cb_getSelectTarget == null)
				cb_getSelectTarget = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectTarget);
			return cb_getSelectTarget;
		}

		static IntPtr n_GetSelectTarget (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectTarget);
		}
#pragma warning restore 0169

		static Delegate cb_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_;
#pragma warning disable 0169
		static Delegate GetSetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_Handler ()
		{
			if (cb_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_ == null)
				cb_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_);
			return cb_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_;
		}

		static void n_SetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectTarget = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSelectTarget;
		IntPtr id_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_;
		/// <summary>
		/// Mirrors SelectAction, with getSelectTarget and setSelectTarget returning and taking a
		/// SelectTarget object.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget SelectTarget {
			get {
				if (id_getSelectTarget == IntPtr.Zero)
					id_getSelectTarget = JNIEnv.GetMethodID (class_ref, "getSelectTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;");
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getSelectTarget), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_ == IntPtr.Zero)
					id_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_ = JNIEnv.GetMethodID (class_ref, "setSelectTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_, __args);
			}
		}
	}
}
