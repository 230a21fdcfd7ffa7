/*
 * Exposes a Java response class to C# as an abstract peer type, where each managed member forwards
 * over JNI to the Java method of the same name. Calls go through the static _members table, which
 * looks methods up by their name-and-signature strings. Getters turn Java strings and lists into
 * C# values, and the protected append and set methods pass managed strings and lists to Java. The
 * five overridable members each have a static n_ handler, so Java calls reach a managed override.
 * AsciiResponseBaseInvoker gives the runtime a concrete type for wrapping Java instances of this
 * abstract class.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiResponseBase", DoNotGenerateAcw=true)]
	public abstract class AsciiResponseBase : Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponse {
		/// <summary>
		/// Delegates for Java-to-managed calls, each built by its Get...Handler method on first
		/// request and reused after that.
		/// </summary>
		static Delegate cb_appendToMessages_Ljava_lang_String_;
		static Delegate cb_appendToParameters_Ljava_lang_Iterable_;
		static Delegate cb_appendToResponse_Ljava_lang_String_;
		static Delegate cb_clearLastResponse;
		static Delegate cb_setResponse_Ljava_util_ArrayList_;
		/// <summary>
		/// JNI handle of this Java class; new hides the parent's member, so code at this level gets
		/// this class and not the parent's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiResponseBase._members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// binding level stands for, so it can tell a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the given reference.
		/// </summary>
		protected AsciiResponseBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		protected unsafe AsciiResponseBase ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A derived constructor or the runtime may already have bound a Java object, and
			// creating a second one here would leave that one unused.
			if (Handle != IntPtr.Zero)
				return;

			// Passing GetType() makes a managed subclass get an instance of its own Java class.
			// The new local reference becomes the handle before FinishCreateInstance runs the Java
			// constructor.
			JniObjectReference peerReference = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (peerReference.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe string ErrorCode {
			[Register ("getErrorCode", "()Ljava/lang/String;", "GetGetErrorCodeHandler")]
			get {
				// TransferLocalRef frees the local reference once the string is read; a Java null
				// comes back as a null string.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getErrorCode.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe bool IsSuccessful {
			[Register ("isSuccessful", "()Z", "GetIsSuccessfulHandler")]
			get {
				// These accessors call nonvirtually, so the Java implementation runs directly and
				// no managed override is involved.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isSuccessful.()Z", this, null);
			}
		}

		public unsafe global::System.Collections.Generic.IList<string> Messages {
			[Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler")]
			get {
				// The three list getters return the java.util.List from the Java getter as
				// IList<string>; a Java null gives null.
				return JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getMessages.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<string> Parameters {
			[Register ("getParameters", "()Ljava/util/List;", "GetGetParametersHandler")]
			get {
				return JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getParameters.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::System.Collections.Generic.IList<string> Response {
			[Register ("getResponse", "()Ljava/util/List;", "GetGetResponseHandler")]
			get {
				return JavaList<string>.FromJniHandle (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getResponse.()Ljava/util/List;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate GetAppendToMessages_Ljava_lang_String_Handler ()
		{
			// The Register attribute on AppendToMessages names this method, and that is how the
			// runtime finds the delegate when Java calls an override.
			if (cb_appendToMessages_Ljava_lang_String_ == null)
				cb_appendToMessages_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AppendToMessages_Ljava_lang_String_);
			return cb_appendToMessages_Ljava_lang_String_;
		}

		static void n_AppendToMessages_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer: the references belong to the Java caller's frame, so the handler must
			// not free them.
			AsciiResponseBase __this = global::Java.Lang.Object.GetObject<AsciiResponseBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppendToMessages (p0);
		}

		[Register ("appendToMessages", "(Ljava/lang/String;)V", "GetAppendToMessages_Ljava_lang_String_Handler")]
		protected virtual unsafe void AppendToMessages (string p0)
		{
			// The Java string is a local reference. It is deleted in finally so it is released
			// even if the Java call throws; without that, repeated calls would fill the local
			// reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Virtual invocation, matching the overridable protected method, unlike the
				// nonvirtual getters.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("appendToMessages.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetAppendToParameters_Ljava_lang_Iterable_Handler ()
		{
			if (cb_appendToParameters_Ljava_lang_Iterable_ == null)
				cb_appendToParameters_Ljava_lang_Iterable_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AppendToParameters_Ljava_lang_Iterable_);
			return cb_appendToParameters_Ljava_lang_Iterable_;
		}

		static void n_AppendToParameters_Ljava_lang_Iterable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AsciiResponseBase __this = global::Java.Lang.Object.GetObject<AsciiResponseBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// A Java null argument arrives as IntPtr.Zero and becomes a null IIterable.
			global::Java.Lang.IIterable p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppendToParameters (p0);
		}

		[Register ("appendToParameters", "(Ljava/lang/Iterable;)V", "GetAppendToParameters_Ljava_lang_Iterable_Handler")]
		protected virtual unsafe void AppendToParameters (global::Java.Lang.IIterable p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null argument is sent as a Java null; a non-null one is cast to Java.Lang.Object
			// to get its handle, so the cast throws if the object is not one.
			__args [0] = new JniArgumentValue (((object) p0) == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("appendToParameters.(Ljava/lang/Iterable;)V", this, __args);
		}

		static Delegate GetAppendToResponse_Ljava_lang_String_Handler ()
		{
			if (cb_appendToResponse_Ljava_lang_String_ == null)
				cb_appendToResponse_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AppendToResponse_Ljava_lang_String_);
			return cb_appendToResponse_Ljava_lang_String_;
		}

		static void n_AppendToResponse_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AsciiResponseBase __this = global::Java.Lang.Object.GetObject<AsciiResponseBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AppendToResponse (p0);
		}

		[Register ("appendToResponse", "(Ljava/lang/String;)V", "GetAppendToResponse_Ljava_lang_String_Handler")]
		protected virtual unsafe void AppendToResponse (string p0)
		{
			// Same local-reference handling as AppendToMessages: create the Java string, call,
			// then free it in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("appendToResponse.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static Delegate GetClearLastResponseHandler ()
		{
			if (cb_clearLastResponse == null)
				cb_clearLastResponse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearLastResponse);
			return cb_clearLastResponse;
		}

		static void n_ClearLastResponse (IntPtr jnienv, IntPtr native__this)
		{
			AsciiResponseBase __this = global::Java.Lang.Object.GetObject<AsciiResponseBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearLastResponse ();
		}

		[Register ("clearLastResponse", "()V", "GetClearLastResponseHandler")]
		public virtual unsafe void ClearLastResponse ()
		{
			// Public and virtual, so any caller can reset the response, and Java calls reach a
			// managed override through n_ClearLastResponse.
			_members.InstanceMethods.InvokeVirtualVoidMethod ("clearLastResponse.()V", this, null);
		}

		/// <summary>
		/// The empty connector means no Java-to-managed handler exists, so SetErrorCode and
		/// SetIsSuccessful are not overridable and are called nonvirtually.
		/// </summary>
		[Register ("setErrorCode", "(Ljava/lang/String;)V", "")]
		protected unsafe void SetErrorCode (string p0)
		{
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setErrorCode.(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		[Register ("setIsSuccessful", "(Z)V", "")]
		protected unsafe void SetIsSuccessful (bool p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A bool goes over as a JNI boolean value, so there is no reference to release.
			__args [0] = new JniArgumentValue (p0);
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setIsSuccessful.(Z)V", this, __args);
		}

		static Delegate GetSetResponse_Ljava_util_ArrayList_Handler ()
		{
			if (cb_setResponse_Ljava_util_ArrayList_ == null)
				cb_setResponse_Ljava_util_ArrayList_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResponse_Ljava_util_ArrayList_);
			return cb_setResponse_Ljava_util_ArrayList_;
		}

		static void n_SetResponse_Ljava_util_ArrayList_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			AsciiResponseBase __this = global::Java.Lang.Object.GetObject<AsciiResponseBase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming Java ArrayList is presented as IList<string> before it is handed to the
			// managed override.
			global::System.Collections.Generic.IList<string> p0 = JavaList<string>.FromJniHandle (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetResponse (p0);
		}

		[Register ("setResponse", "(Ljava/util/ArrayList;)V", "GetSetResponse_Ljava_util_ArrayList_Handler")]
		protected virtual unsafe void SetResponse (global::System.Collections.Generic.IList<string> p0)
		{
			// ToLocalJniHandle gives a local reference to a Java list for p0, released in finally
			// after the Java setter returns.
			IntPtr native_p0 = JavaList<string>.ToLocalJniHandle (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setResponse.(Ljava/util/ArrayList;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Per-type member table that resolves and caches Java method IDs from the name.signature
		/// strings used above; every member of the class calls through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiResponseBase", typeof (AsciiResponseBase));
	}

	/// <summary>
	/// Concrete wrapper the runtime can instantiate when a Java object of this abstract class has
	/// to be returned as an AsciiResponseBase.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiResponseBase", DoNotGenerateAcw=true)]
	internal class AsciiResponseBaseInvoker : AsciiResponseBase {

		public AsciiResponseBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Its own table, keyed to the invoker type, hides the base table so the invoker reports
		/// itself as the managed type.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiResponseBase", typeof (AsciiResponseBaseInvoker));
	}

}
