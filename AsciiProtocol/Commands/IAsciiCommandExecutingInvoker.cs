/*
 * Wraps a Java object that implements IAsciiCommandExecuting so managed code can call it, and
 * supplies the native entry points Java uses to call a managed implementation. The constructor
 * checks the handle's class, then keeps a global reference to the object's runtime class. Each
 * outbound member looks up its Java method ID from that class on first use, caches it in an
 * instance field and calls through JNIEnv. Inbound, each static Get...Handler builds and caches a
 * delegate to an n_ method, which finds the managed peer for the Java this pointer and forwards
 * the call. Dispose releases the class reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	/// <summary>
	/// DoNotGenerateAcw stops an Android callable wrapper from being produced for this type,
	/// because it only wraps Java objects that already exist.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommandExecuting", DoNotGenerateAcw=true)]
	internal class IAsciiCommandExecutingInvoker : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting {

		/// <summary>
		/// Handle of the interface's Java class as held by _members. Validate tests incoming
		/// objects against it, whereas class_ref below holds the object's concrete class.
		/// </summary>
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
		/// Global reference to the wrapped object's runtime class; every GetMethodID call below
		/// resolves against it. The constructor creates it and Dispose must delete it, or the class
		/// reference is never freed.
		/// </summary>
		IntPtr class_ref;

		/// <summary>
		/// Returns the existing managed wrapper for the handle, or a new one; transfer says whether
		/// the wrapper takes over the caller's JNI reference.
		/// </summary>
		public static new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor stores the handle. A Java object of the wrong class is
		/// therefore rejected with an InvalidCastException naming both classes, and it never gets a
		/// managed wrapper.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.commands.IAsciiCommandExecuting"));
			return handle;
		}

		/// <summary>
		/// Deletes the class reference before base disposal and then zeroes the field, so a second
		/// Dispose call skips the delete instead of freeing the same reference twice.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// GetObjectClass returns a local reference that is valid only in the current JNI frame. It
		/// is promoted to a global reference for later method lookups, and the local one is deleted
		/// at once.
		/// </summary>
		public IAsciiCommandExecutingInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Delegate cache shared by all instances, filled on the first request from the runtime;
		/// the same pattern repeats for each member below.
		/// </summary>
		static Delegate cb_getResponderChain;
		#pragma warning disable 0169
		/// <summary>
		/// The Register attribute on IAsciiCommandExecuting.ResponderChain names this method, not
		/// any C# call site; the runtime calls it to get the native entry point when Java reaches a
		/// managed implementation.
		/// </summary>
		static Delegate GetGetResponderChainHandler ()
		{
			if (cb_getResponderChain == null)
				cb_getResponderChain = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponderChain);
			return cb_getResponderChain;
		}

		/// <summary>
		/// DoNotTransfer leaves ownership of native__this with Java. ToLocalJniHandle hands the
		/// Java caller a new local reference to the managed result.
		/// </summary>
		static IntPtr n_GetResponderChain (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResponderChain);
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method ID cached per instance, where zero means not yet looked up; the same lazy guard
		/// protects every outbound call below.
		/// </summary>
		IntPtr id_getResponderChain;
		public global::Java.Lang.IIterable ResponderChain {
			get {
				if (id_getResponderChain == IntPtr.Zero)
					id_getResponderChain = JNIEnv.GetMethodID (class_ref, "getResponderChain", "()Ljava/lang/Iterable;");
				// TransferLocalRef hands the returned local reference to the managed wrapper,
				// which takes over releasing it, so nothing here deletes it.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (JNIEnv.CallObjectMethod  (Handle, id_getResponderChain), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		#pragma warning disable 0169
		static Delegate GetAddResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler ()
		{
			if (cb_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ == null)
				cb_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AddResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_);
			return cb_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		}

		/// <summary>
		/// Both handles are borrowed from the Java caller, hence DoNotTransfer; a zero native_p0
		/// reaches AddResponder as null.
		/// </summary>
		static void n_AddResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AddResponder (p0);
		}
		#pragma warning restore 0169

		IntPtr id_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		public unsafe void AddResponder (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0)
		{
			if (id_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ == IntPtr.Zero)
				id_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ = JNIEnv.GetMethodID (class_ref, "addResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V");
			// A one-slot argument buffer on the stack that lives only for this call, which is why
			// the method is marked unsafe.
			JValue* __args = stackalloc JValue [1];
			// A null responder is sent to Java as a null reference instead of throwing here.
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_addResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_, __args);
		}

		static Delegate cb_addSynchronousResponder;
		#pragma warning disable 0169
		static Delegate GetAddSynchronousResponderHandler ()
		{
			if (cb_addSynchronousResponder == null)
				cb_addSynchronousResponder = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AddSynchronousResponder);
			return cb_addSynchronousResponder;
		}

		static void n_AddSynchronousResponder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.AddSynchronousResponder ();
		}
		#pragma warning restore 0169

		IntPtr id_addSynchronousResponder;
		public void AddSynchronousResponder ()
		{
			if (id_addSynchronousResponder == IntPtr.Zero)
				id_addSynchronousResponder = JNIEnv.GetMethodID (class_ref, "addSynchronousResponder", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_addSynchronousResponder);
		}

		static Delegate cb_clearResponders;
		#pragma warning disable 0169
		static Delegate GetClearRespondersHandler ()
		{
			if (cb_clearResponders == null)
				cb_clearResponders = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearResponders);
			return cb_clearResponders;
		}

		static void n_ClearResponders (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearResponders ();
		}
		#pragma warning restore 0169

		IntPtr id_clearResponders;
		public void ClearResponders ()
		{
			if (id_clearResponders == IntPtr.Zero)
				id_clearResponders = JNIEnv.GetMethodID (class_ref, "clearResponders", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_clearResponders);
		}

		static Delegate cb_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_;
		#pragma warning disable 0169
		static Delegate GetExecuteCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_Handler ()
		{
			if (cb_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ == null)
				cb_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ExecuteCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_);
			return cb_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_;
		}

		/// <summary>
		/// Converts the incoming Java command to its managed IAsciiCommand form before forwarding
		/// it, so a Java-only command arrives wrapped in an IAsciiCommandInvoker.
		/// </summary>
		static void n_ExecuteCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ExecuteCommand (p0);
		}
		#pragma warning restore 0169

		IntPtr id_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_;
		/// <summary>
		/// Passes the command's own Java handle, so the command must derive from Java.Lang.Object.
		/// The cast throws InvalidCastException for a managed-only IAsciiCommand.
		/// </summary>
		public unsafe void ExecuteCommand (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand p0)
		{
			if (id_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ == IntPtr.Zero)
				id_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ = JNIEnv.GetMethodID (class_ref, "executeCommand", "(Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_executeCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_, __args);
		}

		static Delegate cb_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		#pragma warning disable 0169
		static Delegate GetRemoveResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler ()
		{
			if (cb_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ == null)
				cb_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RemoveResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_);
			return cb_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		}

		static void n_RemoveResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RemoveResponder (p0);
		}
		#pragma warning restore 0169

		IntPtr id_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		/// <summary>
		/// Sends Java the same handle form that AddResponder used; whether it matches a registered
		/// responder is decided on the Java side.
		/// </summary>
		public unsafe void RemoveResponder (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0)
		{
			if (id_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ == IntPtr.Zero)
				id_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ = JNIEnv.GetMethodID (class_ref, "removeResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			JNIEnv.CallVoidMethod  (Handle, id_removeResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_, __args);
		}

		static Delegate cb_removeSynchronousResponder;
		#pragma warning disable 0169
		static Delegate GetRemoveSynchronousResponderHandler ()
		{
			if (cb_removeSynchronousResponder == null)
				cb_removeSynchronousResponder = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RemoveSynchronousResponder);
			return cb_removeSynchronousResponder;
		}

		static void n_RemoveSynchronousResponder (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RemoveSynchronousResponder ();
		}
		#pragma warning restore 0169

		IntPtr id_removeSynchronousResponder;
		/// <summary>
		/// Like AddSynchronousResponder, it takes no argument and only invokes the Java method
		/// through its cached ID.
		/// </summary>
		public void RemoveSynchronousResponder ()
		{
			if (id_removeSynchronousResponder == IntPtr.Zero)
				id_removeSynchronousResponder = JNIEnv.GetMethodID (class_ref, "removeSynchronousResponder", "()V");
			JNIEnv.CallVoidMethod  (Handle, id_removeSynchronousResponder);
		}

		/// <summary>
		/// Binds this invoker to the Java interface name; both java_class_ref and the managed peer
		/// type come from here.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommandExecuting", typeof (IAsciiCommandExecutingInvoker));
	}
}
