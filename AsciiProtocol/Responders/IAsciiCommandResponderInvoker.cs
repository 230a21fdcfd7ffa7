/*
 * Wraps any Java object implementing the responder interface so managed code can call it as
 * IAsciiCommandResponder. The constructor first checks that the object implements the interface,
 * then keeps a global reference to the object's concrete Java class. Each interface member looks
 * up its method ID on that class on first use, caches it in an instance field, and calls it
 * through JNIEnv. Static n_ handlers route Java calls into managed implementations of the
 * interface, and Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder", DoNotGenerateAcw=true)]
	internal class IAsciiCommandResponderInvoker : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder {

		/// <summary>
		/// Global reference to the wrapped object's own class, not the interface; method IDs are
		/// resolved against it, and Dispose frees it.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// new hides Java.Lang.Object.GetObject and returns the peer for the handle typed as the
		/// interface.
		/// </summary>
		public static new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// Runs before the base constructor takes the handle, so a wrong object is rejected
			// before a wrapper exists; the message names the object's real Java class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.responders.IAsciiCommandResponder"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after deletion makes a second Dispose skip the delete and not free the same
			// global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAsciiCommandResponderInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference; it is promoted to a global one so it stays
			// valid after this call, then the local is freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_isResponseFinished;
#pragma warning disable 0169
		static Delegate GetIsResponseFinishedHandler ()
		{
			if (cb_isResponseFinished == null)
				cb_isResponseFinished = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsResponseFinished);
			return cb_isResponseFinished;
		}

		/// <summary>
		/// Runs when Java calls isResponseFinished on a managed implementation: finds the managed
		/// object for the Java reference and returns its answer.
		/// </summary>
		static bool n_IsResponseFinished (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsResponseFinished;
		}
#pragma warning restore 0169

		IntPtr id_isResponseFinished;
		public bool IsResponseFinished {
			get {
				// Looked up once per wrapper on first use; later calls reuse the cached ID.
				if (id_isResponseFinished == IntPtr.Zero)
					id_isResponseFinished = JNIEnv.GetMethodID (class_ref, "isResponseFinished", "()Z");
				// JNI Call...Method dispatches virtually, so the wrapped object's own
				// implementation runs.
				return JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_isResponseFinished);
			}
		}

		static Delegate cb_clearLastResponse;
#pragma warning disable 0169
		static Delegate GetClearLastResponseHandler ()
		{
			if (cb_clearLastResponse == null)
				cb_clearLastResponse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearLastResponse);
			return cb_clearLastResponse;
		}

		static void n_ClearLastResponse (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearLastResponse ();
		}
#pragma warning restore 0169

		IntPtr id_clearLastResponse;
		public void ClearLastResponse ()
		{
			// Same lazy per-instance lookup as IsResponseFinished, resolved against the object's
			// concrete class.
			if (id_clearLastResponse == IntPtr.Zero)
				id_clearLastResponse = JNIEnv.GetMethodID (class_ref, "clearLastResponse", "()V");
			JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_clearLastResponse);
		}

		static Delegate cb_processReceivedLine_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetProcessReceivedLine_Ljava_lang_String_ZHandler ()
		{
			if (cb_processReceivedLine_Ljava_lang_String_Z == null)
				cb_processReceivedLine_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_ProcessReceivedLine_Ljava_lang_String_Z);
			return cb_processReceivedLine_Ljava_lang_String_Z;
		}

		static bool n_ProcessReceivedLine_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer reads the caller's string without freeing a reference owned by the
			// Java frame.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.ProcessReceivedLine (p0, p1);
		}
#pragma warning restore 0169

		IntPtr id_processReceivedLine_Ljava_lang_String_Z;
		public unsafe bool ProcessReceivedLine (string p0, bool p1)
		{
			if (id_processReceivedLine_Ljava_lang_String_Z == IntPtr.Zero)
				id_processReceivedLine_Ljava_lang_String_Z = JNIEnv.GetMethodID (class_ref, "processReceivedLine", "(Ljava/lang/String;Z)Z");
			// The string is a local reference that is deleted after the call, once the boolean
			// result has been taken.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			// The JValue array holds the string reference, then p1, in the order of the
			// (Ljava/lang/String;Z)Z signature.
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_p0);
			__args [1] = new JValue (p1);
			bool __ret = JNIEnv.CallBooleanMethod  (((global::Java.Lang.Object) this).Handle, id_processReceivedLine_Ljava_lang_String_Z, __args);
			JNIEnv.DeleteLocalRef (native_p0);
			return __ret;
		}

		/// <summary>
		/// Static table for the interface type; java_class_ref reads the interface class from it
		/// for the Validate check.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder", typeof (IAsciiCommandResponderInvoker));
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Unlike the class bindings, the threshold class here is the wrapped object's concrete
		/// class held in class_ref.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}

}
