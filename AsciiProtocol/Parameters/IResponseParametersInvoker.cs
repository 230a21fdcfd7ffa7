/*
 * Lets C# use a Java object that implements the response-parameters interface, and lets Java call
 * back into a C# implementation of it. Calls from C# go through the IncludeDateTime and UseAlert
 * properties, which look up Java method IDs on the object's runtime class and invoke them over
 * JNI. Calls from Java arrive through the static n_ callbacks, which are reached through the
 * Get...Handler methods that build and cache a delegate. The constructor captures the runtime
 * class before any property can be used, and Dispose releases it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters
{
	/// <summary>
	/// The Register attribute ties this type to the Java interface name, and DoNotGenerateAcw means
	/// no Java callable wrapper is produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IResponseParameters", DoNotGenerateAcw=true)]
	internal class IResponseParametersInvoker : global::Java.Lang.Object, IResponseParameters {

		/// <summary>
		/// This is shared by all instances. Its peer type is the interface class, which Validate
		/// checks against, while class_ref holds each object's concrete class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/IResponseParameters", typeof (IResponseParametersInvoker));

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
		/// Holds a global reference to this object's concrete Java class. It is set in the
		/// constructor and released in Dispose, the property method IDs are looked up against it,
		/// and IntPtr.Zero means no reference is held.
		/// </summary>
		IntPtr class_ref;

		public static IResponseParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IResponseParameters> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor takes the handle. A Java object that does not implement
		/// the interface is therefore rejected with an InvalidCastException naming its actual
		/// class, instead of being wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.IResponseParameters"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The base class does not track this global reference, so it is freed here. Zeroing it
			// afterwards stops a second Dispose from deleting it twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IResponseParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only for the current JNI
			// frame. It is promoted to a global reference for the object's lifetime, and the local
			// one is deleted to free its slot in the local reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getIncludeDateTime;
#pragma warning disable 0169
		/// <summary>
		/// Creates the delegate once and keeps it in a static field. Every later request returns
		/// the same instance, and the delegate stays reachable while native code may call it.
		/// </summary>
		static Delegate GetGetIncludeDateTimeHandler ()
		{
			if (cb_getIncludeDateTime == null)
				cb_getIncludeDateTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIncludeDateTime);
			return cb_getIncludeDateTime;
		}

		/// <summary>
		/// Called from Java on a C# implementation. The native this is wrapped with DoNotTransfer
		/// because Java still owns that reference, and the result goes back as a new local
		/// reference for Java to release.
		/// </summary>
		static IntPtr n_GetIncludeDateTime (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludeDateTime);
		}
#pragma warning restore 0169

		static Delegate cb_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetSetIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		static void n_SetIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming TriState is wrapped without taking ownership, because the reference
			// belongs to the calling JNI frame.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IncludeDateTime = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// These are zero until first access. Each instance caches its own IDs because they are
		/// looked up on that instance's class_ref.
		/// </summary>
		IntPtr id_getIncludeDateTime;
		IntPtr id_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeDateTime {
			get {
				if (id_getIncludeDateTime == IntPtr.Zero)
					id_getIncludeDateTime = JNIEnv.GetMethodID (class_ref, "getIncludeDateTime", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				// CallObjectMethod yields a local reference, and TransferLocalRef hands it to the
				// returned wrapper, so a read does not leave an extra local reference behind.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIncludeDateTime), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setIncludeDateTime", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				// A single JValue on the stack carries the one argument and lives only for this
				// call, which is why the property is marked unsafe.
				JValue* __args = stackalloc JValue [1];
				// A null value is sent as IntPtr.Zero, so the Java setter receives null. Otherwise
				// the wrapper's existing handle is passed.
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		static Delegate cb_getUseAlert;
#pragma warning disable 0169
		static Delegate GetGetUseAlertHandler ()
		{
			if (cb_getUseAlert == null)
				cb_getUseAlert = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUseAlert);
			return cb_getUseAlert;
		}

		static IntPtr n_GetUseAlert (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.UseAlert);
		}
#pragma warning restore 0169

		static Delegate cb_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetSetUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		static void n_SetUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.UseAlert = p0;
		}
#pragma warning restore 0169

		IntPtr id_getUseAlert;
		IntPtr id_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		/// <summary>
		/// Follows the same pattern as IncludeDateTime, calling getUseAlert and setUseAlert with
		/// the same TriState signature.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UseAlert {
			get {
				if (id_getUseAlert == IntPtr.Zero)
					id_getUseAlert = JNIEnv.GetMethodID (class_ref, "getUseAlert", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getUseAlert), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setUseAlert", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}
	}
}
