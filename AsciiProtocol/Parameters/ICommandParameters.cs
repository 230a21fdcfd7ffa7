/*
 * Lets C# code and Java code share one object that carries three TriState settings and three
 * boolean queries, in either direction across JNI. The interface's Register attributes name, for
 * each Java getter, setter and query, a handler method in the invoker. The runtime calls that
 * handler to get a delegate, so Java calls reach the n_ static methods, which look up the managed
 * peer and forward to its member. The other way, the invoker wraps a Java handle. Its constructor
 * checks the type and pins the object's class, each member looks up its Java method ID on first
 * use and calls through JNI, and Dispose releases the pinned class.
 */
using System;
using Java.Interop;
using Android.Runtime;

using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ICommandParameters", DoNotGenerateAcw=true)]
	public partial interface ICommandParameters : IJavaObject {
		
		/// <summary>
		/// Each attribute holds the Java method name, its JNI signature and the "handler:type,
		/// assembly" string that the runtime resolves to reach a static method of
		/// ICommandParametersInvoker; the three strings must agree with the invoker's member names
		/// and with the Java side, or registration fails.
		/// </summary>
		TriState ReadParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']/method[@name='getReadParameters' and count(parameter)=0]"
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']/method[@name='setReadParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
			set;
		}

		TriState ResetParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']/method[@name='getResetParameters' and count(parameter)=0]"
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']/method[@name='setResetParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
			set;
		}

		TriState TakeNoAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']/method[@name='getTakeNoAction' and count(parameter)=0]"
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']/method[@name='setTakeNoAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
			set;
		}
		
		/// <summary>
		/// These three have no setter, so they bind as plain methods returning the Java boolean
		/// ("()Z") rather than as properties.
		/// </summary>
		[Register ("implementsReadParameters", "()Z", "GetImplementsReadParametersHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
		bool ImplementsReadParameters ();
		
		[Register ("implementsResetParameters", "()Z", "GetImplementsResetParametersHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
		bool ImplementsResetParameters ();
		
		[Register ("implementsTakeNoAction", "()Z", "GetImplementsTakeNoActionHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParametersInvoker, AsciiProtocol")]
		bool ImplementsTakeNoAction ();
		
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='ICommandParameters']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ICommandParameters", DoNotGenerateAcw=true)]
	internal class ICommandParametersInvoker : Java.Lang.Object, ICommandParameters {
	
		/// <summary>
		/// A peer-member table shared by every invoker instance and keyed by the Java interface
		/// name; it supplies the interface class for Validate and the managed type for
		/// ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/ICommandParameters", typeof (ICommandParametersInvoker));
	
		/// <summary>
		/// The Java interface class itself, not the wrapped object's class; in this class only
		/// Validate uses it, for the instance-of check.
		/// </summary>
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		/// <summary>
		/// Global reference to the wrapped object's own runtime class, so that GetMethodID resolves
		/// against the concrete implementation; it is set in the constructor and zeroed in Dispose,
		/// and every ID lookup below depends on it being live.
		/// </summary>
		IntPtr class_ref;
	
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		/// <summary>
		/// Reports the wrapped object's class and this invoker's managed type to the
		/// Java.Lang.Object base, which works from these rather than from the interface.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		/// <summary>
		/// Hides the base GetObject so that callers get the result typed as ICommandParameters;
		/// transfer tells the base whether this call takes ownership of handle.
		/// </summary>
		public static new ICommandParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<ICommandParameters> (handle, transfer);
		}
	
		/// <summary>
		/// Called inside the base(...) argument, so it runs before the base constructor stores the
		/// handle; a Java object that does not implement the interface is rejected with
		/// InvalidCastException before any wrapper state exists, and the message names its actual
		/// Java class.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.ICommandParameters"));
			return handle;
		}

		/// <summary>
		/// The class reference is deleted only when non-zero and then zeroed, so a second Dispose
		/// does not delete it twice; base.Dispose runs last and releases the object handle itself.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		/// <summary>
		/// After Validate passes, the base stores the handle, and only then is Handle usable for
		/// GetObjectClass.
		/// </summary>
		public ICommandParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// GetObjectClass returns a local reference that is valid only in the current JNI
			// frame; it is promoted to a global one for later calls, and the local one is freed at
			// once so that local references do not pile up.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls of getReadParameters; it stays null until the
		/// runtime first asks for the handler.
		/// </summary>
		static Delegate cb_getReadParameters;
		#pragma warning disable 0169
		static Delegate GetGetReadParametersHandler ()
		{
			if (cb_getReadParameters == null)
				cb_getReadParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetReadParameters);
			return cb_getReadParameters;
		}

		/// <summary>
		/// Entry point when Java calls getReadParameters on a managed implementation: the peer is
		/// found without taking ownership of native__this, which still belongs to the caller, and
		/// the TriState is returned to Java as a new local handle.
		/// </summary>
		static IntPtr n_GetReadParameters (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ReadParameters);
		}
		#pragma warning restore 0169

		static Delegate cb_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		#pragma warning disable 0169
		static Delegate GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// Both incoming handles are borrowed (DoNotTransfer); the argument handle is wrapped as a
		/// TriState before the managed setter runs.
		/// </summary>
		static void n_SetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ICommandParameters __this = Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ReadParameters = p0;
		}
		#pragma warning restore 0169

		/// <summary>
		/// Method IDs cached per instance, starting at zero; each is looked up on class_ref once,
		/// on the first call, and reused after that.
		/// </summary>
		IntPtr id_getReadParameters;
		IntPtr id_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			get {
				if (id_getReadParameters == IntPtr.Zero)
					id_getReadParameters = JNIEnv.GetMethodID (class_ref, "getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				// CallObjectMethod returns a local reference; TransferLocalRef passes it to the
				// resulting wrapper, so this getter does not free it.
				return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (Handle, id_getReadParameters), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				// The Java setter takes one argument, so a single JValue is stack-allocated (which
				// is why the property is unsafe) and the TriState is passed as its object handle.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		static Delegate cb_getResetParameters;
		#pragma warning disable 0169
		/// <summary>
		/// Same lazy, cache-once pattern as the ReadParameters handlers, here for
		/// getResetParameters.
		/// </summary>
		static Delegate GetGetResetParametersHandler ()
		{
			if (cb_getResetParameters == null)
				cb_getResetParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetResetParameters);
			return cb_getResetParameters;
		}

		static IntPtr n_GetResetParameters (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards a Java call on a managed implementation to its ResetParameters getter and
			// returns the value as a new local JNI handle.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ResetParameters);
		}
		#pragma warning restore 0169

		static Delegate cb_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		#pragma warning disable 0169
		static Delegate GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// Borrows both handles, wraps the argument as a TriState and assigns it to the managed
		/// peer's ResetParameters.
		/// </summary>
		static void n_SetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ICommandParameters __this = Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.ResetParameters = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getResetParameters;
		IntPtr id_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		/// <summary>
		/// Calls through JNI when managed code uses a wrapped Java object; the IDs are fetched on
		/// the first get or set respectively.
		/// </summary>
		public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			get {
				if (id_getResetParameters == IntPtr.Zero)
					id_getResetParameters = JNIEnv.GetMethodID (class_ref, "getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				// The local reference from the call is handed to the returned wrapper via
				// TransferLocalRef.
				return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (Handle, id_getResetParameters), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				// One-slot argument block on the stack holding the TriState's handle for
				// setResetParameters.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		static Delegate cb_getTakeNoAction;
		#pragma warning disable 0169
		/// <summary>
		/// Creates the getTakeNoAction delegate on first request and returns the cached one
		/// afterwards.
		/// </summary>
		static Delegate GetGetTakeNoActionHandler ()
		{
			if (cb_getTakeNoAction == null)
				cb_getTakeNoAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetTakeNoAction);
			return cb_getTakeNoAction;
		}

		static IntPtr n_GetTakeNoAction (IntPtr jnienv, IntPtr native__this)
		{
			// Looks up the managed peer of native__this and returns its TakeNoAction as a local
			// handle for the Java caller.
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).TakeNoAction);
		}
		#pragma warning restore 0169

		static Delegate cb_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		#pragma warning disable 0169
		static Delegate GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// Converts the borrowed argument handle to a TriState and stores it through the managed
		/// peer's setter.
		/// </summary>
		static void n_SetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			ICommandParameters __this = Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.TakeNoAction = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getTakeNoAction;
		IntPtr id_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		/// <summary>
		/// The getter and the setter each look up their own method ID on class_ref the first time
		/// they are used.
		/// </summary>
		public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			get {
				if (id_getTakeNoAction == IntPtr.Zero)
					id_getTakeNoAction = JNIEnv.GetMethodID (class_ref, "getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;");
				// Ownership of the returned local reference passes to the TriState wrapper.
				return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (JNIEnv.CallObjectMethod (Handle, id_getTakeNoAction), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == IntPtr.Zero)
					id_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNIEnv.GetMethodID (class_ref, "setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V");
				// A single stack-allocated JValue carries the new value to setTakeNoAction.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_, __args);
			}
		}

		static Delegate cb_implementsReadParameters;
		#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate for implementsReadParameters as Func&lt;IntPtr, IntPtr, bool&gt;, so
		/// the boolean passes straight back to Java with no handle conversion.
		/// </summary>
		static Delegate GetImplementsReadParametersHandler ()
		{
			if (cb_implementsReadParameters == null)
				cb_implementsReadParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ImplementsReadParameters);
			return cb_implementsReadParameters;
		}

		/// <summary>
		/// Java-to-managed: finds the peer without taking ownership and returns its answer
		/// unchanged.
		/// </summary>
		static bool n_ImplementsReadParameters (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImplementsReadParameters ();
		}
		#pragma warning restore 0169

		IntPtr id_implementsReadParameters;
		/// <summary>
		/// Managed-to-Java: the ID is looked up once, and CallBooleanMethod returns the Java
		/// boolean as a C# bool with no reference to release.
		/// </summary>
		public unsafe bool ImplementsReadParameters ()
		{
			if (id_implementsReadParameters == IntPtr.Zero)
				id_implementsReadParameters = JNIEnv.GetMethodID (class_ref, "implementsReadParameters", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_implementsReadParameters);
		}

		static Delegate cb_implementsResetParameters;
		#pragma warning disable 0169
		/// <summary>
		/// Delegate for implementsResetParameters, created once and cached in
		/// cb_implementsResetParameters.
		/// </summary>
		static Delegate GetImplementsResetParametersHandler ()
		{
			if (cb_implementsResetParameters == null)
				cb_implementsResetParameters = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ImplementsResetParameters);
			return cb_implementsResetParameters;
		}

		static bool n_ImplementsResetParameters (IntPtr jnienv, IntPtr native__this)
		{
			// Forwards the Java call to the managed peer's ImplementsResetParameters and returns
			// its bool directly.
			return Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImplementsResetParameters ();
		}
		#pragma warning restore 0169

		IntPtr id_implementsResetParameters;
		/// <summary>
		/// Looks up the "()Z" method on the first call, then invokes it on the wrapped object.
		/// </summary>
		public unsafe bool ImplementsResetParameters ()
		{
			if (id_implementsResetParameters == IntPtr.Zero)
				id_implementsResetParameters = JNIEnv.GetMethodID (class_ref, "implementsResetParameters", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_implementsResetParameters);
		}

		static Delegate cb_implementsTakeNoAction;
		#pragma warning disable 0169
		/// <summary>
		/// Delegate for implementsTakeNoAction, created once and cached.
		/// </summary>
		static Delegate GetImplementsTakeNoActionHandler ()
		{
			if (cb_implementsTakeNoAction == null)
				cb_implementsTakeNoAction = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ImplementsTakeNoAction);
			return cb_implementsTakeNoAction;
		}

		static bool n_ImplementsTakeNoAction (IntPtr jnienv, IntPtr native__this)
		{
			// Returns the managed peer's ImplementsTakeNoAction result to the Java caller.
			return Java.Lang.Object.GetObject<ICommandParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ImplementsTakeNoAction ();
		}
		#pragma warning restore 0169

		IntPtr id_implementsTakeNoAction;
		/// <summary>
		/// Same lazy ID lookup and boolean call as the other two query methods.
		/// </summary>
		public unsafe bool ImplementsTakeNoAction ()
		{
			if (id_implementsTakeNoAction == IntPtr.Zero)
				id_implementsTakeNoAction = JNIEnv.GetMethodID (class_ref, "implementsTakeNoAction", "()Z");
			return JNIEnv.CallBooleanMethod (Handle, id_implementsTakeNoAction);
		}

	}
}
