/*
 * Wraps the Java SwitchResponder, a subclass of AsciiCommandResponderBase, exposing its State, a
 * SwitchStateReceivedDelegate and a protected SetState. Unlike LoggerResponder and
 * SynchronousDispatchResponder, these members are virtual in both directions: managed calls use
 * virtual JNI dispatch, and each Java method also has a cached callback delegate and an n_ method
 * named in its Register attribute. When Java invokes one of those methods on an object whose
 * managed subclass overrides it, the n_ method recovers the managed wrapper from the JNI handle,
 * calls the managed member and converts any result back into a JNI reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='SwitchResponder']"
	[global::Android.Runtime.RegisterAttribute ("com/uk/cynenia/rfid/asciiprotocol/responders/SwitchResponder", DoNotGenerateAcw=true)]
	public class SwitchResponder : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase {
		/// <summary>
		/// new hides the base class's table, so calls in this class resolve against the
		/// SwitchResponder Java class rather than the base class.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/SwitchResponder", typeof (SwitchResponder));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table makes the Java.Lang.Object machinery use the SwitchResponder class
		/// for this instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this bound Java class and managed type to the
		/// base wrapper.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; the runtime needs it to build this wrapper for objects
		/// that arrive from Java.
		/// </summary>
		protected SwitchResponder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='SwitchResponder']/constructor[@name='SwitchResponder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SwitchResponder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a peer handle is already set.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java object for the actual managed type and binds its local
				// reference to this wrapper before FinishCreateInstance runs the Java constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cache for the getState callback; stays null until GetGetStateHandler is first called.
		/// </summary>
		static Delegate cb_getState;
#pragma warning disable 0169
		/// <summary>
		/// Named as the connector in the Register attribute on State; builds the delegate over
		/// n_GetState once and returns that same instance afterwards.
		/// </summary>
		static Delegate GetGetStateHandler ()
		{
			if (cb_getState == null)
				cb_getState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetState);
			return cb_getState;
		}

		/// <summary>
		/// Entry point for Java calls to getState: the reference to this stays owned by the caller
		/// (DoNotTransfer), the managed State is read, which may be a managed override, and
		/// ToLocalJniHandle returns it to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.State);
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual JNI dispatch, so a Java subclass's getState override runs; the returned local
		/// reference is handed to the wrapper with TransferLocalRef, which then owns its release.
		/// </summary>
		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState State {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='SwitchResponder']/method[@name='getState' and count(parameter)=0]"
			[Register ("getState", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;", "GetGetStateHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getState.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Callback cache for getSwitchStateReceivedDelegate, filled lazily in the same way as
		/// cb_getState.
		/// </summary>
		static Delegate cb_getSwitchStateReceivedDelegate;
#pragma warning disable 0169
		static Delegate GetGetSwitchStateReceivedDelegateHandler ()
		{
			if (cb_getSwitchStateReceivedDelegate == null)
				cb_getSwitchStateReceivedDelegate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetSwitchStateReceivedDelegate);
			return cb_getSwitchStateReceivedDelegate;
		}

		/// <summary>
		/// Reads the managed property so that a managed override of SwitchStateReceivedDelegate
		/// answers the Java call.
		/// </summary>
		static IntPtr n_GetSwitchStateReceivedDelegate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.SwitchStateReceivedDelegate);
		}
#pragma warning restore 0169

		/// <summary>
		/// Callback cache for the setter, used when Java calls setSwitchStateReceivedDelegate.
		/// </summary>
		static Delegate cb_setSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_;
#pragma warning disable 0169
		static Delegate GetSetSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_Handler ()
		{
			if (cb_setSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_ == null)
				cb_setSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_);
			return cb_setSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_;
		}

		static void n_SetSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The incoming argument stays owned by Java, so it is wrapped with DoNotTransfer
			// before being assigned through the managed setter.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ISwitchStateReceivedDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ISwitchStateReceivedDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SwitchStateReceivedDelegate = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Getter and setter both use virtual JNI dispatch, matching the callback pair above for
		/// managed overrides.
		/// </summary>
		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ISwitchStateReceivedDelegate SwitchStateReceivedDelegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='SwitchResponder']/method[@name='getSwitchStateReceivedDelegate' and count(parameter)=0]"
			[Register ("getSwitchStateReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ISwitchStateReceivedDelegate;", "GetGetSwitchStateReceivedDelegateHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ISwitchStateReceivedDelegate> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getSwitchStateReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ISwitchStateReceivedDelegate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='SwitchResponder']/method[@name='setSwitchStateReceivedDelegate' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.ISwitchStateReceivedDelegate']]"
			[Register ("setSwitchStateReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ISwitchStateReceivedDelegate;)V", "GetSetSwitchStateReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ISwitchStateReceivedDelegate_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is passed to Java as a null reference (IntPtr.Zero); otherwise the
				// existing handle of the wrapper is passed, with no new reference created.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setSwitchStateReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ISwitchStateReceivedDelegate;)V", this, __args);
			}
		}

		/// <summary>
		/// Callback cache for setState, which routes Java calls into the protected SetState below.
		/// </summary>
		static Delegate cb_setState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_;
#pragma warning disable 0169
		static Delegate GetSetState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_Handler ()
		{
			if (cb_setState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_ == null)
				cb_setState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_);
			return cb_setState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_;
		}

		static void n_SetState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.SwitchResponder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calls the protected virtual SetState so that a managed subclass's override receives
			// state changes made from Java.
			__this.SetState (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='SwitchResponder']/method[@name='setState' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.SwitchState']]"
		[Register ("setState", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;)V", "GetSetState_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_Handler")]
		protected virtual unsafe void SetState (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState p0)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null state reaches Java as a null reference; the virtual call that follows lets a
			// Java override of setState run.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("setState.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;)V", this, __args);
		}

	}
}
