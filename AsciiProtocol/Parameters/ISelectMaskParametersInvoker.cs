/*
 * Lets managed code use a Java object that implements ISelectMaskParameters, reading and writing
 * its bank, data string, length and offset through JNI. The constructor first checks that the
 * handle is an instance of the interface. It then keeps a global reference to the object's runtime
 * class, and each property accessor looks up its Java method ID on that class on first use before
 * calling it. The static n_ methods run the other way, letting Java call into a managed
 * implementation through delegates that are created once and cached in static fields. Dispose
 * releases the class reference before base disposal.
 */
using System;
using System.Text;
using Android.Runtime;
using Android.OS;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ISelectMaskParameters']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ISelectMaskParameters", DoNotGenerateAcw=true)]
	internal class ISelectMaskParametersInvoker : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters {

		/// <summary>
		/// Class reference of the interface type held by _members; Validate tests instances against
		/// it, unlike class_ref, which is the object's concrete runtime class.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Returns the per-instance class_ref, so after Dispose this becomes IntPtr.Zero.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference owned by this instance: created in the constructor, deleted in Dispose.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Finds or builds the managed peer for the handle; transfer says whether the wrapper takes
		/// over releasing the JNI reference.
		/// </summary>
		public static new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base(...) call of the constructor, so a handle of the wrong Java type
		/// throws InvalidCastException before the base object takes ownership of it.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.ISelectMaskParameters"));
			return handle;
		}

		/// <summary>
		/// Deletes the global class reference, then zeroes the field so that a second Dispose skips
		/// the delete instead of releasing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is only valid in the current JNI frame, so
		/// it is promoted to a global reference for later accessor calls and the local one is freed
		/// at once.
		/// </summary>
		public ISelectMaskParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Static, so one delegate is shared by every instance; it stays null until its handler
		/// method is first asked for it.
		/// </summary>
		static Delegate cb_getSelectBank;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate wrapping n_GetSelectBank on the first call and returns that same
		/// cached delegate on every later call.
		/// </summary>
		static Delegate GetGetSelectBankHandler ()
		{
			if (cb_getSelectBank == null)
				cb_getSelectBank = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectBank);
			return cb_getSelectBank;
		}

		/// <summary>
		/// Java-to-managed path: finds the managed peer for native__this without taking ownership
		/// of the reference, reads SelectBank, and returns a new local JNI handle to Java.
		/// </summary>
		static IntPtr n_GetSelectBank (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SelectBank);
		}
#pragma warning restore 0169

		static Delegate cb_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_;
#pragma warning disable 0169
		static Delegate GetSetSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_Handler ()
		{
			if (cb_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ == null)
				cb_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_);
			return cb_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_;
		}

		/// <summary>
		/// Both incoming references belong to the Java caller, so each is wrapped with
		/// DoNotTransfer and neither is released here.
		/// </summary>
		static void n_SetSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectBank = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs are cached per instance; IntPtr.Zero means the lookup against class_ref has
		/// not happened yet.
		/// </summary>
		IntPtr id_getSelectBank;
		IntPtr id_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_;
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank SelectBank {
			get {
				if (id_getSelectBank == IntPtr.Zero)
					id_getSelectBank = JNIEnv.GetMethodID (class_ref, "getSelectBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;");
				// CallObjectMethod yields a local reference; TransferLocalRef hands it to
				// GetObject, which takes charge of releasing it.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (JNIEnv.CallObjectMethod  (Handle, id_getSelectBank), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ == IntPtr.Zero)
					id_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ = JNIEnv.GetMethodID (class_ref, "setSelectBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V");
				JValue* __args = stackalloc JValue [1];
				// A null value becomes IntPtr.Zero and reaches Java as null; otherwise the
				// wrapper's existing handle is passed, no new reference is created, and nothing
				// has to be deleted afterwards.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_, __args);
			}
		}

		static Delegate cb_getSelectData;
#pragma warning disable 0169
		static Delegate GetGetSelectDataHandler ()
		{
			if (cb_getSelectData == null)
				cb_getSelectData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSelectData);
			return cb_getSelectData;
		}

		static IntPtr n_GetSelectData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewString creates a Java string from the managed value, and that local reference is
			// what Java receives.
			return JNIEnv.NewString (__this.SelectData);
		}
#pragma warning restore 0169

		static Delegate cb_setSelectData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetSelectData_Ljava_lang_String_Handler ()
		{
			if (cb_setSelectData_Ljava_lang_String_ == null)
				cb_setSelectData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSelectData_Ljava_lang_String_);
			return cb_setSelectData_Ljava_lang_String_;
		}

		static void n_SetSelectData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a managed string; the argument reference stays owned by
			// the caller.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SelectData = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSelectData;
		IntPtr id_setSelectData_Ljava_lang_String_;
		public unsafe string SelectData {
			get {
				if (id_getSelectData == IntPtr.Zero)
					id_getSelectData = JNIEnv.GetMethodID (class_ref, "getSelectData", "()Ljava/lang/String;");
				// The returned local string reference is copied into a managed string and released
				// because of TransferLocalRef.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getSelectData), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSelectData_Ljava_lang_String_ == IntPtr.Zero)
					id_setSelectData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setSelectData", "(Ljava/lang/String;)V");
				// This local reference is created here and owned by the setter, so it must outlive
				// CallVoidMethod and is deleted right after, unlike the SelectBank setter, which
				// reuses an existing handle.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				JNIEnv.CallVoidMethod (Handle, id_setSelectData_Ljava_lang_String_, __args);
				JNIEnv.DeleteLocalRef (native_value);
			}
		}

		static Delegate cb_getSelectLength;
#pragma warning disable 0169
		static Delegate GetGetSelectLengthHandler ()
		{
			if (cb_getSelectLength == null)
				cb_getSelectLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSelectLength);
			return cb_getSelectLength;
		}

		/// <summary>
		/// Ints cross JNI as plain values, so only the peer lookup is needed and no handle
		/// conversion.
		/// </summary>
		static int n_GetSelectLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SelectLength;
		}
#pragma warning restore 0169

		static Delegate cb_setSelectLength_I;
#pragma warning disable 0169
		static Delegate GetSetSelectLength_IHandler ()
		{
			if (cb_setSelectLength_I == null)
				cb_setSelectLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectLength_I);
			return cb_setSelectLength_I;
		}

		static void n_SetSelectLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectLength = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSelectLength;
		IntPtr id_setSelectLength_I;
		public unsafe int SelectLength {
			get {
				if (id_getSelectLength == IntPtr.Zero)
					id_getSelectLength = JNIEnv.GetMethodID (class_ref, "getSelectLength", "()I");
				// Returns the Java int unchanged as a C# int; no reference is involved, so there
				// is nothing to release.
				return JNIEnv.CallIntMethod  (Handle, id_getSelectLength);
			}
			set {
				if (id_setSelectLength_I == IntPtr.Zero)
					id_setSelectLength_I = JNIEnv.GetMethodID (class_ref, "setSelectLength", "(I)V");
				JValue* __args = stackalloc JValue [1];
				// For example, SelectLength = 8 stores 8 in the single JValue slot and calls
				// setSelectLength(8) on the Java object.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setSelectLength_I, __args);
			}
		}

		static Delegate cb_getSelectOffset;
#pragma warning disable 0169
		static Delegate GetGetSelectOffsetHandler ()
		{
			if (cb_getSelectOffset == null)
				cb_getSelectOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetSelectOffset);
			return cb_getSelectOffset;
		}

		static int n_GetSelectOffset (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Same value-only path as n_GetSelectLength, reading SelectOffset from the managed
			// peer.
			return __this.SelectOffset;
		}
#pragma warning restore 0169

		static Delegate cb_setSelectOffset_I;
#pragma warning disable 0169
		static Delegate GetSetSelectOffset_IHandler ()
		{
			if (cb_setSelectOffset_I == null)
				cb_setSelectOffset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetSelectOffset_I);
			return cb_setSelectOffset_I;
		}

		static void n_SetSelectOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SelectOffset = p0;
		}
#pragma warning restore 0169

		IntPtr id_getSelectOffset;
		IntPtr id_setSelectOffset_I;
		public unsafe int SelectOffset {
			get {
				if (id_getSelectOffset == IntPtr.Zero)
					id_getSelectOffset = JNIEnv.GetMethodID (class_ref, "getSelectOffset", "()I");
				// Like SelectLength: the method ID is looked up once per instance, then every get
				// is a direct CallIntMethod.
				return JNIEnv.CallIntMethod  (Handle, id_getSelectOffset);
			}
			set {
				if (id_setSelectOffset_I == IntPtr.Zero)
					id_setSelectOffset_I = JNIEnv.GetMethodID (class_ref, "setSelectOffset", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				// For example, SelectOffset = 4 passes the single int argument 4 to
				// setSelectOffset.
				JNIEnv.CallVoidMethod (Handle, id_setSelectOffset_I, __args);
			}
		}

		/// <summary>
		/// Links the Java type name to this class; java_class_ref, JniPeerMembers and ThresholdType
		/// all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/ISelectMaskParameters", typeof (ISelectMaskParametersInvoker));
	}
}
