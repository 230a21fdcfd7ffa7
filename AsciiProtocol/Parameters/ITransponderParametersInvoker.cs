/*
 * Lets managed code use a Java object that implements the Java ITransponderParameters interface as
 * the managed ITransponderParameters, and lets Java call into a managed implementation of that
 * interface. The constructor checks the handle against the interface class, then keeps a global
 * reference to the object's own class in class_ref. Each property looks up its Java getter or
 * setter on that class the first time it runs, caches the method ID for the instance, and calls it
 * through JNI. The static n_ methods work in the other direction: each maps the incoming Java this
 * to its managed peer, then reads or writes the same property there and converts the value across.
 * Dispose releases class_ref, so properties need an undisposed instance.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ITransponderParameters", DoNotGenerateAcw=true)]
	internal class ITransponderParametersInvoker : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters {

		/// <summary>
		/// Describes the Java interface type. java_class_ref and JniPeerMembers both read from it,
		/// and Validate depends on it. As a static initializer it is set before any of them runs.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Java.Interop.JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/ITransponderParameters", typeof (ITransponderParametersInvoker));

		/// <summary>
		/// Handle of the interface class itself, used only by Validate for the instance-of check.
		/// It is distinct from class_ref, which is the wrapped object's concrete class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Global reference to the runtime class of the wrapped Java object, set in the constructor
		/// and released in Dispose. Every property resolves its method IDs against this class, not
		/// against the interface class.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Reports the wrapped object's own class reference rather than the interface class held in
		/// _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Returns the managed ITransponderParameters for a JNI handle by way of
		/// Java.Lang.Object.GetObject. transfer tells GetObject whether to take over the passed
		/// reference.
		/// </summary>
		public static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base-constructor argument, so a handle that is not an instance of the
		/// Java interface is rejected before the base class takes ownership of it. The exception
		/// message names the object's actual Java class. A valid handle is returned unchanged.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.ITransponderParameters"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// The guard and the zeroing stop a second Dispose from deleting the same global
			// reference twice. The class reference is released before the base call disposes the
			// object handle.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public ITransponderParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass yields a local reference, which is only valid during the current
			// native call. Promoting it to a global reference lets class_ref outlive the
			// constructor. The local one is then deleted so it does not keep a slot in the local
			// reference table.
			IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegates for calls from Java into a managed implementation. They are static, so one
		/// delegate per method serves every instance. Each is created on the first request to its
		/// Get...Handler method and reused afterwards.
		/// </summary>
		static Delegate cb_getAccessPassword;
		static Delegate cb_setAccessPassword_Ljava_lang_String_;

		/// <summary>
		/// Cached per instance because each ID is looked up against this instance's class_ref. Zero
		/// means the ID is not yet resolved.
		/// </summary>
		IntPtr id_getAccessPassword;
		IntPtr id_setAccessPassword_Ljava_lang_String_;

		/// <summary>
		/// The cast fixes the delegate shape, JNI environment plus this in and a handle out, before
		/// JNINativeWrapper.CreateDelegate wraps n_GetAccessPassword.
		/// </summary>
		static Delegate GetGetAccessPasswordHandler ()
		{
			if (cb_getAccessPassword == null)
				cb_getAccessPassword = JNINativeWrapper.CreateDelegate ((Func<IntPtr /* this */, IntPtr /* native__this */, IntPtr>) n_GetAccessPassword);
			return cb_getAccessPassword;
		}

		/// <summary>
		/// native__this is borrowed from the Java caller, hence DoNotTransfer. The managed string
		/// is handed back as a newly created Java string reference.
		/// </summary>
		static IntPtr n_GetAccessPassword (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.AccessPassword);
		}

		static Delegate GetSetAccessPassword_Ljava_lang_String_Handler ()
		{
			if (cb_setAccessPassword_Ljava_lang_String_ == null)
				cb_setAccessPassword_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAccessPassword_Ljava_lang_String_);
			return cb_setAccessPassword_Ljava_lang_String_;
		}

		/// <summary>
		/// Both incoming references belong to the Java caller, so neither conversion takes
		/// ownership. The Java string is converted to a managed string before the property is
		/// assigned.
		/// </summary>
		static void n_SetAccessPassword_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AccessPassword = p0;
		}

		public unsafe string AccessPassword {
			get {
				// The first read resolves getAccessPassword by name and JNI signature against
				// class_ref and stores the ID; later reads skip the lookup.
				if (id_getAccessPassword == IntPtr.Zero)
					id_getAccessPassword = JNIEnv.GetMethodID (class_ref, "getAccessPassword", "()Ljava/lang/String;");
				// CallObjectMethod returns a local reference. TransferLocalRef lets GetString
				// release it after converting, so repeated reads leave no local references behind.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getAccessPassword), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setAccessPassword_Ljava_lang_String_ == IntPtr.Zero)
					id_setAccessPassword_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setAccessPassword", "(Ljava/lang/String;)V");
				// The managed value becomes a new local Java string and is passed through a
				// one-element stack-allocated argument array. That temporary reference is deleted
				// once the Java setter has returned.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setAccessPassword_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		/// <summary>
		/// Handler delegates for the TriState properties follow the AccessPassword pattern, but the
		/// value is a Java object wrapped as a managed peer rather than a string.
		/// </summary>
		static Delegate cb_getIncludeChecksum;
		static Delegate cb_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetGetIncludeChecksumHandler ()
		{
			if (cb_getIncludeChecksum == null)
				cb_getIncludeChecksum = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIncludeChecksum);
			return cb_getIncludeChecksum;
		}

		/// <summary>
		/// The managed TriState is returned to Java as a new local reference produced by
		/// ToLocalJniHandle.
		/// </summary>
		static IntPtr n_GetIncludeChecksum (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludeChecksum);
		}

		static Delegate GetSetIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// The incoming TriState reference is borrowed, so GetObject wraps it without taking
		/// ownership before it is assigned to the managed property.
		/// </summary>
		static void n_SetIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IncludeChecksum = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Per-instance method IDs for the IncludeChecksum getter and setter, resolved lazily
		/// against class_ref.
		/// </summary>
		IntPtr id_getIncludeChecksum;
		IntPtr id_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeChecksum {
			get {
				if (id_getIncludeChecksum == IntPtr.Zero)
					id_getIncludeChecksum = JNIEnv.GetMethodID (class_ref, "getIncludeChecksum", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				// The returned local reference goes to GetObject with TransferLocalRef, so the
				// caller has no local reference left to release.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIncludeChecksum), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setIncludeChecksum", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				JValue* __args = stackalloc JValue [1];
				// A null TriState is passed as a Java null; otherwise the existing peer's handle
				// is passed directly. Unlike the AccessPassword setter, no temporary reference is
				// created, so nothing is deleted after the call.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		/// <summary>
		/// Handler delegates for IncludeIndex, created on first request in the same way as those
		/// for IncludeChecksum.
		/// </summary>
		static Delegate cb_getIncludeIndex;
		static Delegate cb_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetGetIncludeIndexHandler ()
		{
			if (cb_getIncludeIndex == null)
				cb_getIncludeIndex = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIncludeIndex);
			return cb_getIncludeIndex;
		}

		/// <summary>
		/// Reads IncludeIndex from the managed implementation and returns it to Java as a new local
		/// reference.
		/// </summary>
		static IntPtr n_GetIncludeIndex (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludeIndex);
		}

		static Delegate GetSetIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// Wraps the borrowed TriState reference without taking ownership, then stores it through
		/// the managed setter.
		/// </summary>
		static void n_SetIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IncludeIndex = p0;
		}
#pragma warning restore 0169

		IntPtr id_getIncludeIndex;
		IntPtr id_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		/// <summary>
		/// Calls getIncludeIndex and setIncludeIndex through IDs resolved on first use. Null
		/// handling and reference ownership are the same as for IncludeChecksum.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeIndex {
			get {
				if (id_getIncludeIndex == IntPtr.Zero)
					id_getIncludeIndex = JNIEnv.GetMethodID (class_ref, "getIncludeIndex", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIncludeIndex), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setIncludeIndex", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		/// <summary>
		/// Handler delegates for IncludePC, cached statically like the other property callbacks.
		/// </summary>
		static Delegate cb_getIncludePC;
		static Delegate cb_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetGetIncludePCHandler ()
		{
			if (cb_getIncludePC == null)
				cb_getIncludePC = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIncludePC);
			return cb_getIncludePC;
		}

		/// <summary>
		/// Returns the managed IncludePC value to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetIncludePC (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludePC);
		}

		static Delegate GetSetIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// The TriState argument is borrowed from the Java caller, so DoNotTransfer leaves its
		/// reference with Java.
		/// </summary>
		static void n_SetIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IncludePC = p0;
		}
#pragma warning restore 0169

		IntPtr id_getIncludePC;
		IntPtr id_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		/// <summary>
		/// Bound to getIncludePC and setIncludePC on the object's class. A null value reaches Java
		/// as null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludePC {
			get {
				if (id_getIncludePC == IntPtr.Zero)
					id_getIncludePC = JNIEnv.GetMethodID (class_ref, "getIncludePC", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIncludePC), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setIncludePC", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		/// <summary>
		/// Handler delegates for IncludeTransponderRssi, created once and then shared by every
		/// instance.
		/// </summary>
		static Delegate cb_getIncludeTransponderRssi;
		static Delegate cb_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetGetIncludeTransponderRssiHandler ()
		{
			if (cb_getIncludeTransponderRssi == null)
				cb_getIncludeTransponderRssi = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIncludeTransponderRssi);
			return cb_getIncludeTransponderRssi;
		}

		/// <summary>
		/// Converts the managed IncludeTransponderRssi value into a local reference that Java
		/// receives as the return value.
		/// </summary>
		static IntPtr n_GetIncludeTransponderRssi (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.IncludeTransponderRssi);
		}

		static Delegate GetSetIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// Wraps the borrowed TriState reference, then assigns it to the managed
		/// IncludeTransponderRssi property.
		/// </summary>
		static void n_SetIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.IncludeTransponderRssi = p0;
		}
#pragma warning restore 0169

		IntPtr id_getIncludeTransponderRssi;
		IntPtr id_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		/// <summary>
		/// Calls getIncludeTransponderRssi and setIncludeTransponderRssi with method IDs cached on
		/// first use.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeTransponderRssi {
			get {
				if (id_getIncludeTransponderRssi == IntPtr.Zero)
					id_getIncludeTransponderRssi = JNIEnv.GetMethodID (class_ref, "getIncludeTransponderRssi", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (((global::Java.Lang.Object) this).Handle, id_getIncludeTransponderRssi), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setIncludeTransponderRssi", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				JValue* __args = stackalloc JValue [1];
				// Null becomes a Java null. Otherwise the peer's own handle is passed, so there is
				// no temporary reference to release.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (((global::Java.Lang.Object) this).Handle, id_setIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

	}
}
