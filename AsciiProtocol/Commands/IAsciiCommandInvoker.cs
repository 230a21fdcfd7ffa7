/*
 * Lets managed code use a Java object that implements IAsciiCommand, and lets Java call a managed
 * IAsciiCommand. It follows the same scheme as the executing invoker: a class-checked constructor,
 * a global reference to the object's class for lazy method-ID lookups, and static cached delegates
 * whose n_ targets forward Java calls to the managed peer. Strings cross as Java strings, the wait
 * time as a double, and the responder as a Java object handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	/// <summary>
	/// Mapped to the same Java interface name as IAsciiCommand, so the runtime can pick this type
	/// when it has to wrap such an object.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand", DoNotGenerateAcw=true)]
	internal class IAsciiCommandInvoker : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand {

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

		IntPtr class_ref;

		public static new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (handle, transfer);
		}

		/// <summary>
		/// Throws InvalidCastException before any wrapper exists if the handle's class does not
		/// implement the Java command interface; the message names the handle's actual class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.commands.IAsciiCommand"));
			return handle;
		}

		/// <summary>
		/// The global reference is freed while this object is still alive, and the zeroed field
		/// keeps a repeated disposal from deleting it again.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// The global class reference taken here belongs to this instance alone and is released
		/// only by Dispose.
		/// </summary>
		public IAsciiCommandInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			this.class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getCommandLine;
		#pragma warning disable 0169
		static Delegate GetGetCommandLineHandler ()
		{
			if (cb_getCommandLine == null)
				cb_getCommandLine = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommandLine);
			return cb_getCommandLine;
		}

		/// <summary>
		/// NewString turns the managed CommandLine into a new local Java string reference, which
		/// the JNI caller receives as its return value.
		/// </summary>
		static IntPtr n_GetCommandLine (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CommandLine);
		}
		#pragma warning restore 0169

		IntPtr id_getCommandLine;
		public string CommandLine {
			get {
				if (id_getCommandLine == IntPtr.Zero)
					id_getCommandLine = JNIEnv.GetMethodID (class_ref, "getCommandLine", "()Ljava/lang/String;");
				// GetString copies the Java string into a managed string and, under
				// TransferLocalRef, frees the local reference the call returned.
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCommandLine), JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getCommandName;
		#pragma warning disable 0169
		/// <summary>
		/// CommandName takes the same path as CommandLine: out to Java through NewString, and back
		/// into managed code through GetString.
		/// </summary>
		static Delegate GetGetCommandNameHandler ()
		{
			if (cb_getCommandName == null)
				cb_getCommandName = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommandName);
			return cb_getCommandName;
		}

		static IntPtr n_GetCommandName (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).CommandName);
		}
		#pragma warning restore 0169

		IntPtr id_getCommandName;
		public string CommandName {
			get {
				if (id_getCommandName == IntPtr.Zero)
					id_getCommandName = JNIEnv.GetMethodID (class_ref, "getCommandName", "()Ljava/lang/String;");
				return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getCommandName), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// The getter and setter of the wait time each have their own cached delegate and
		/// connector, matching the two Register entries on the interface property.
		/// </summary>
		static Delegate cb_getMaxSynchronousWaitTime;
		#pragma warning disable 0169
		static Delegate GetGetMaxSynchronousWaitTimeHandler ()
		{
			if (cb_getMaxSynchronousWaitTime == null)
				cb_getMaxSynchronousWaitTime = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, double>) n_GetMaxSynchronousWaitTime);
			return cb_getMaxSynchronousWaitTime;
		}

		/// <summary>
		/// Doubles pass by value across JNI, so finding the managed peer is the only conversion
		/// needed.
		/// </summary>
		static double n_GetMaxSynchronousWaitTime (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxSynchronousWaitTime;
		}
		#pragma warning restore 0169

		static Delegate cb_setMaxSynchronousWaitTime_D;
		#pragma warning disable 0169
		static Delegate GetSetMaxSynchronousWaitTime_DHandler ()
		{
			if (cb_setMaxSynchronousWaitTime_D == null)
				cb_setMaxSynchronousWaitTime_D = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, double>) n_SetMaxSynchronousWaitTime_D);
			return cb_setMaxSynchronousWaitTime_D;
		}

		/// <summary>
		/// A setter call from Java lands here, and the double goes straight into the managed
		/// property.
		/// </summary>
		static void n_SetMaxSynchronousWaitTime_D (IntPtr jnienv, IntPtr native__this, double p0)
		{
			global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).MaxSynchronousWaitTime = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// The getter and setter look up separate method IDs, each cached the first time that
		/// accessor is used.
		/// </summary>
		IntPtr id_getMaxSynchronousWaitTime;
		IntPtr id_setMaxSynchronousWaitTime_D;
		public unsafe double MaxSynchronousWaitTime {
			get {
				if (id_getMaxSynchronousWaitTime == IntPtr.Zero)
					id_getMaxSynchronousWaitTime = JNIEnv.GetMethodID (class_ref, "getMaxSynchronousWaitTime", "()D");
				// CallDoubleMethod returns the Java double directly; no reference is created, so
				// nothing needs releasing.
				return JNIEnv.CallDoubleMethod (Handle, id_getMaxSynchronousWaitTime);
			}
			set {
				if (id_setMaxSynchronousWaitTime_D == IntPtr.Zero)
					id_setMaxSynchronousWaitTime_D = JNIEnv.GetMethodID (class_ref, "setMaxSynchronousWaitTime", "(D)V");
				JValue* __args = stackalloc JValue [1];
				// The value travels in one stack-allocated JValue slot, the JNI form for the
				// single (D) argument.
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setMaxSynchronousWaitTime_D, __args);
			}
		}

		/// <summary>
		/// The responder getter and setter are wired the same way, with an object handle in place
		/// of the double.
		/// </summary>
		static Delegate cb_getSynchronousCommandResponder;
		#pragma warning disable 0169
		static Delegate GetGetSynchronousCommandResponderHandler ()
		{
			if (cb_getSynchronousCommandResponder == null)
				cb_getSynchronousCommandResponder = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSynchronousCommandResponder);
			return cb_getSynchronousCommandResponder;
		}

		/// <summary>
		/// The Java caller receives a local reference to the responder's Java object.
		/// </summary>
		static IntPtr n_GetSynchronousCommandResponder (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SynchronousCommandResponder);
		}
		#pragma warning restore 0169

		static Delegate cb_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		#pragma warning disable 0169
		static Delegate GetSetSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler ()
		{
			if (cb_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ == null)
				cb_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_);
			return cb_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		}

		/// <summary>
		/// A zero native_p0 sets the managed property to null, because GetObject yields null for a
		/// zero handle.
		/// </summary>
		static void n_SetSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SynchronousCommandResponder = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getSynchronousCommandResponder;
		IntPtr id_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_;
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder SynchronousCommandResponder {
			get {
				if (id_getSynchronousCommandResponder == IntPtr.Zero)
					id_getSynchronousCommandResponder = JNIEnv.GetMethodID (class_ref, "getSynchronousCommandResponder", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;");
				// The returned responder is wrapped as a managed object that takes over the local
				// reference.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (JNIEnv.CallObjectMethod  (Handle, id_getSynchronousCommandResponder), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ == IntPtr.Zero)
					id_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_ = JNIEnv.GetMethodID (class_ref, "setSynchronousCommandResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V");
				JValue* __args = stackalloc JValue [1];
				// A null responder becomes a null Java reference. A non-null one must derive from
				// Java.Lang.Object, or the cast throws InvalidCastException before any call is
				// made.
				__args [0] = new JValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				JNIEnv.CallVoidMethod (Handle, id_setSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_, __args);
			}
		}

		/// <summary>
		/// Names the Java interface this invoker binds; Validate checks handles against its class
		/// through java_class_ref.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand", typeof (IAsciiCommandInvoker));
	}
}
