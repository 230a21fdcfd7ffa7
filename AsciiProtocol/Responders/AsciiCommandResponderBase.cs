/*
 * Exposes a Java responder class to managed code as an abstract .NET peer, routing every member
 * through the JNI handles and method IDs cached in _members. Calls in one direction, from .NET to
 * Java, pack arguments into stack-allocated JniArgumentValue arrays and invoke the Java method by
 * its name-and-signature key. Calls in the other direction, from Java to .NET, come through the
 * static n_ callbacks. Each callback is looked up through the handler name in a Register
 * attribute, resolves the managed peer for the Java object, and calls the overridable managed
 * member. String arguments become Java local references that each wrapper deletes in a finally
 * block once the call returns or throws.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {

	/// <java-name>com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandResponderBase</java-name>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandResponderBase", DoNotGenerateAcw=true)]
	public abstract class AsciiCommandResponderBase : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiResponseBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder {
		
		/// <summary>
		/// Shared binding table for the Java class; every property, method and constructor below
		/// resolves its method ID through this instance, keyed by the "name.(signature)" strings.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandResponderBase", typeof (AsciiCommandResponderBase));
		/// <summary>
		/// Raw JNI class reference taken from the cached peer type; "new" hides the base class's
		/// member of the same name so this type's class is returned.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this type's member table makes the binding machinery resolve calls against
		/// this class's methods rather than the base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object instead of creating one; transfer says whether this peer
		/// takes over the given reference.
		/// </summary>
		protected AsciiCommandResponderBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Lazily created marshalling delegate, cached so that repeated registration lookups reuse
		/// one instance.
		/// </summary>
		static Delegate? cb_getCommandLine;
#pragma warning disable 0169
		/// <summary>
		/// Found by name from the Register attribute on CommandLine; it wraps n_GetCommandLine so
		/// Java calls to getCommandLine reach a managed override.
		/// </summary>
		static Delegate GetGetCommandLineHandler ()
		{
			if (cb_getCommandLine == null)
				cb_getCommandLine = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommandLine);
			return cb_getCommandLine;
		}

		/// <summary>
		/// Java-to-.NET entry point: it maps the Java this-handle to its managed peer without
		/// taking ownership, then reads the possibly overridden CommandLine.
		/// </summary>
		static IntPtr n_GetCommandLine (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Hands a new local Java string reference back to the JNI caller, which is then
			// responsible for it.
			return JNIEnv.NewString (__this.CommandLine);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual in both directions: a managed override is reachable from Java through the
		/// handler, and the getter dispatches virtually so Java subclasses also apply.
		/// </summary>
		public virtual unsafe string? CommandLine {
			[Register ("getCommandLine", "()Ljava/lang/String;", "GetGetCommandLineHandler")]
			get {
				const string __id = "getCommandLine.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef lets the string conversion release the returned local reference
				// after copying its contents.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Nonvirtual invocation always runs this class's Java getCommandName, bypassing any
		/// subclass override.
		/// </summary>
		public unsafe string? CommandName {
			[Register ("getCommandName", "()Ljava/lang/String;", "GetGetCommandNameHandler")]
			get {
				const string __id = "getCommandName.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Calls the Java isResponseFinished directly, without virtual dispatch, and returns its
		/// boolean.
		/// </summary>
		public unsafe bool IsResponseFinished {
			[Register ("isResponseFinished", "()Z", "GetIsResponseFinishedHandler")]
			get {
				const string __id = "isResponseFinished.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
		}

		static Delegate? cb_getResponseLifecycleDelegate;
#pragma warning disable 0169
		static Delegate GetGetResponseLifecycleDelegateHandler ()
		{
			if (cb_getResponseLifecycleDelegate == null)
				cb_getResponseLifecycleDelegate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResponseLifecycleDelegate);
			return cb_getResponseLifecycleDelegate;
		}

		/// <summary>
		/// Java-side getter callback that returns the managed delegate object as a local JNI handle
		/// for the caller.
		/// </summary>
		static IntPtr n_GetResponseLifecycleDelegate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.ToLocalJniHandle (__this.ResponseLifecycleDelegate);
		}
#pragma warning restore 0169

		static Delegate? cb_setResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_;
#pragma warning disable 0169
		static Delegate GetSetResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_Handler ()
		{
			if (cb_setResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_ == null)
				cb_setResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_);
			return cb_setResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_;
		}

		static void n_SetResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// The incoming reference still belongs to the JNI caller, so it is wrapped with
			// DoNotTransfer rather than adopted.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegate? p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResponseLifecycleDelegate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Holds the lifecycle listener object; both accessors dispatch virtually so overrides on
		/// either side are honoured.
		/// </summary>
		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegate? ResponseLifecycleDelegate {
			[Register ("getResponseLifecycleDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ICommandResponseLifecycleDelegate;", "GetGetResponseLifecycleDelegateHandler")]
			get {
				const string __id = "getResponseLifecycleDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ICommandResponseLifecycleDelegate;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setResponseLifecycleDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ICommandResponseLifecycleDelegate;)V", "GetSetResponseLifecycleDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ICommandResponseLifecycleDelegate_Handler")]
			set {
				const string __id = "setResponseLifecycleDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ICommandResponseLifecycleDelegate;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as IntPtr.Zero, which Java receives as null, clearing the
				// delegate.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}
		
		/// <summary>
		/// Protected flag shared between this class and subclasses, read and written through
		/// nonvirtual Java calls on the base implementation.
		/// </summary>
		protected unsafe bool ResponseStarted {
			[Register ("getResponseStarted", "()Z", "GetGetResponseStartedHandler")]
			get {
				const string __id = "getResponseStarted.()Z";
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			}
			[Register ("setResponseStarted", "(Z)V", "GetSetResponseStarted_ZHandler")]
			set {
				const string __id = "setResponseStarted.(Z)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}
		
		static Delegate? cb_buildCommandLine_Ljava_lang_StringBuilder_;
#pragma warning disable 0169
		static Delegate GetBuildCommandLine_Ljava_lang_StringBuilder_Handler ()
		{
			if (cb_buildCommandLine_Ljava_lang_StringBuilder_ == null)
				cb_buildCommandLine_Ljava_lang_StringBuilder_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_BuildCommandLine_Ljava_lang_StringBuilder_);
			return cb_buildCommandLine_Ljava_lang_StringBuilder_;
		}

		/// <summary>
		/// Java calls this when its buildCommandLine runs virtually; the StringBuilder is wrapped
		/// without taking ownership so the caller keeps it.
		/// </summary>
		static void n_BuildCommandLine_Ljava_lang_StringBuilder_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Java.Lang.StringBuilder? p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.StringBuilder> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BuildCommandLine (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Overridable hook that appends to the supplied Java StringBuilder; the base version calls
		/// the Java implementation.
		/// </summary>
		[Register ("buildCommandLine", "(Ljava/lang/StringBuilder;)V", "GetBuildCommandLine_Ljava_lang_StringBuilder_Handler")]
		protected virtual unsafe void BuildCommandLine (global::Java.Lang.StringBuilder? p0)
		{
			const string __id = "buildCommandLine.(Ljava/lang/StringBuilder;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null builder is passed to Java as a null reference.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// The empty handler name means Java cannot route this call to a managed override; the call
		/// always runs the Java implementation nonvirtually.
		/// </summary>
		[Register ("parseParameters", "(Ljava/lang/String;)Ljava/lang/Iterable;", "")]
		public unsafe global::Java.Lang.IIterable ParseParameters (string? p0)
		{
			// Converts the managed string into a Java local reference; the finally block frees it
			// even if the Java call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "parseParameters.(Ljava/lang/String;)Ljava/lang/Iterable;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Public two-argument entry point that calls the Java implementation directly. The Java
		/// code decides whether to invoke the overridable four-argument form.
		/// </summary>
		[Register ("processReceivedLine", "(Ljava/lang/String;Z)Z", "")]
		public unsafe bool ProcessReceivedLine (string? p0, bool p1)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// Two slots: the string reference in slot 0 and the boolean, passed by value, in
				// slot 1.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("processReceivedLine.(Ljava/lang/String;Z)Z", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_processReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
#pragma warning disable 0169
		static Delegate GetProcessReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler ()
		{
			if (cb_processReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z == null)
				cb_processReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, bool, bool>) n_ProcessReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z);
			return cb_processReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z;
		}

		/// <summary>
		/// Unpacks three Java strings and a boolean into managed values and forwards them to the
		/// overridable four-argument ProcessReceivedLine, returning its result to Java.
		/// </summary>
		static bool n_ProcessReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2, bool p3)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			string? p1 = JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			string? p2 = JNIEnv.GetString (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ProcessReceivedLine (p0, p1, p2, p3);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overridable hook for one received line split into parts; without an override, the Java
		/// implementation runs through virtual dispatch.
		/// </summary>
		[Register ("processReceivedLine", "(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Z", "GetProcessReceivedLine_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_ZHandler")]
		protected virtual unsafe bool ProcessReceivedLine (string? p0, string? p1, string? p2, bool p3)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			IntPtr native_p1 = JNIEnv.NewString (p1);
			IntPtr native_p2 = JNIEnv.NewString (p2);
			try {
				// Four argument slots matching the (String, String, String, boolean) signature, in
				// declaration order.
				JniArgumentValue* __args = stackalloc JniArgumentValue [4];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (native_p2);
				__args [3] = new JniArgumentValue (p3);
				const string __id = "processReceivedLine.(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Z)Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// All three local string references are freed after the call, whether it succeeded
				// or threw.
				JNIEnv.DeleteLocalRef (native_p0);
				JNIEnv.DeleteLocalRef (native_p1);
				JNIEnv.DeleteLocalRef (native_p2);
			}
		}

		static Delegate? cb_responseDidFinish_Z;
#pragma warning disable 0169
		static Delegate GetResponseDidFinish_ZHandler ()
		{
			if (cb_responseDidFinish_Z == null)
				cb_responseDidFinish_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ResponseDidFinish_Z);
			return cb_responseDidFinish_Z;
		}

		/// <summary>
		/// Java-side entry point that forwards the finished flag to the managed ResponseDidFinish
		/// override.
		/// </summary>
		static void n_ResponseDidFinish_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResponseDidFinish (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Notification hook for the end of a response; the flag is passed straight through to
		/// Java.
		/// </summary>
		[Register ("responseDidFinish", "(Z)V", "GetResponseDidFinish_ZHandler")]
		protected virtual unsafe void ResponseDidFinish (bool p0)
		{
			const string __id = "responseDidFinish.(Z)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		static Delegate? cb_responseDidReceiveParameter_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetResponseDidReceiveParameter_Ljava_lang_String_Handler ()
		{
			if (cb_responseDidReceiveParameter_Ljava_lang_String_ == null)
				cb_responseDidReceiveParameter_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_ResponseDidReceiveParameter_Ljava_lang_String_);
			return cb_responseDidReceiveParameter_Ljava_lang_String_;
		}

		/// <summary>
		/// Lets Java reach the managed ResponseDidReceiveParameter override and returns its boolean
		/// result to the Java caller.
		/// </summary>
		static bool n_ResponseDidReceiveParameter_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			string? p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ResponseDidReceiveParameter (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Overridable hook called for each received parameter string; the base version asks the
		/// Java implementation for the boolean result.
		/// </summary>
		[Register ("responseDidReceiveParameter", "(Ljava/lang/String;)Z", "GetResponseDidReceiveParameter_Ljava_lang_String_Handler")]
		protected virtual unsafe bool ResponseDidReceiveParameter (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "responseDidReceiveParameter.(Ljava/lang/String;)Z";
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate? cb_responseDidStart;
#pragma warning disable 0169
		static Delegate GetResponseDidStartHandler ()
		{
			if (cb_responseDidStart == null)
				cb_responseDidStart = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ResponseDidStart);
			return cb_responseDidStart;
		}

		/// <summary>
		/// Java-side entry point for the start-of-response notification.
		/// </summary>
		static void n_ResponseDidStart (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			__this.ResponseDidStart ();
		}
#pragma warning restore 0169

		/// <summary>
		/// Notification hook with no arguments; the base version calls the Java implementation
		/// virtually.
		/// </summary>
		[Register ("responseDidStart", "()V", "GetResponseDidStartHandler")]
		protected virtual unsafe void ResponseDidStart ()
		{
			const string __id = "responseDidStart.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Creates a new Java object for this managed instance; the base constructor receives a
		/// zero handle so no Java object exists yet.
		/// </summary>
		[Register (".ctor", "()V", "")]
		protected unsafe AsciiCommandResponderBase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when Java itself created the object and activated this
			// peer, so a second Java instance must not be made.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			
			try {
				// Allocates the Java instance for the runtime type, which may be a managed
				// subclass, before its Java constructor has run.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
				// Binds the new reference to this peer before the Java constructor executes, so
				// callbacks made during construction can find the managed object.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java no-argument constructor on the bound instance; this completes the
				// start, bind, finish sequence.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Same creation sequence as the no-argument constructor, but passes a single string to the
		/// Java constructor.
		/// </summary>
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe AsciiCommandResponderBase (string? p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "(Ljava/lang/String;)V";
				
				try {
					var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
				}
			} finally {
				// Frees the constructor's string argument after construction completes or fails.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Protected setter for the value read back through CommandName; it calls the Java
		/// implementation nonvirtually.
		/// </summary>
		[Register ("setCommandName", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetCommandName (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "setCommandName.(Ljava/lang/String;)V";
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Static helper that needs no instance: it passes one string to the Java splitParameters
		/// and returns its result as a managed collection.
		/// </summary>
		[Register ("splitParameters", "(Ljava/lang/String;)Ljava/util/Collection;", "")]
		public static unsafe global::System.Collections.Generic.ICollection<string?>? SplitParameters (string? p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				const string __id = "splitParameters.(Ljava/lang/String;)Ljava/util/Collection;";
				// Static invocation through the class, so no this-reference is supplied.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned Java collection, taking ownership of its local reference; a
				// null result becomes a null collection.
				return (global::System.Collections.Generic.ICollection<string?>?) JavaCollection<string?>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}
	}
}
