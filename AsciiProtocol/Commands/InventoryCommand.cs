/*
 * Exposes a Java inventory command object to managed code through JNI. Each property getter and
 * setter forwards to the matching Java accessor on the peer object behind Handle, converting Java
 * strings, Java enumeration objects and ints to and from managed values. Every call goes through
 * the shared static _members table, which resolves the Java class and looks up method IDs from the
 * "name.(signature)" strings passed in each call. The public constructor has to create the Java
 * peer before any property is used, because every accessor targets that peer. TransponderReceived
 * can also be called from Java into managed code, through a cached native delegate and the static
 * n_ callback at the end of the class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	/// <summary>
	/// Binds this managed type to the named Java class. DoNotGenerateAcw=true tells the build not
	/// to emit a Java callable wrapper for this type, because the Java class it names already
	/// exists in the bound library. The interfaces listed after the base class are satisfied by the
	/// Java-backed properties below.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/InventoryCommand", DoNotGenerateAcw=true)]
	public class InventoryCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate {


		/// <summary>
		/// Activation constructor, used when the runtime has to wrap a Java reference that already
		/// exists. transfer states whether this wrapper takes ownership of javaReference and
		/// releases it, or only borrows it. This constructor does not create a new Java object.
		/// </summary>
		protected InventoryCommand (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Gives the JNI handle of the Java class object, which _members resolves by the class name
		/// given in its constructor. Other binding code can use it without needing an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared member table to the base class. The base class needs it so that its own
		/// Java calls resolve against this Java class rather than the base Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the binding runtime which Java class and managed
		/// type this binding level stands for. The runtime uses the pair to notice when the live
		/// instance is a managed subclass rather than exactly this type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Returns the managed type registered with _members, typeof(InventoryCommand). It is
		/// compared with the runtime type of the instance when deciding how to construct and
		/// dispatch.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Static and shared by every instance. It caches the Java class reference and the method
		/// IDs, so each distinct __id string is looked up once and then reused. The class path here
		/// must match the Register attribute on the type, or lookups will fail at runtime.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/InventoryCommand", typeof (InventoryCommand));

		/// <summary>
		/// Creates a new Java object through its no-argument constructor. It passes IntPtr.Zero to
		/// the base so that no Java object exists yet when the body runs.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "()V", "")]		public unsafe InventoryCommand ()
			: base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already non-zero when the runtime is activating this managed object for a
			// Java object that was constructed first. Creating another Java instance in that case
			// would leave the existing one without its managed peer, so the constructor returns
			// early.
			if (Handle != IntPtr.Zero)
				return;


			// Passing the runtime type, not typeof(InventoryCommand), lets a managed subclass get
			// an instance of its own Java wrapper class. The returned reference is a JNI local
			// reference that belongs to the current call frame.
			global::Java.Interop.JniObjectReference o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			// TransferLocalRef makes this object take over the local reference, turning it into a
			// handle it owns and releasing the local one. The handle is registered before
			// FinishCreateInstance, so any call the Java constructor makes back into managed code
			// can find this object.
			SetHandle (o.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			// Completes construction with the same "()V" signature used to start it. Skipping this
			// step can leave a subclass instance whose Java constructor never ran.
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Reads and writes a Java String through the getAccessPassword and setAccessPassword
		/// accessors. A Java null maps to a managed null in both directions.
		/// </summary>
		public unsafe string AccessPassword {
			[global::Android.Runtime.Register ("getAccessPassword", "()Ljava/lang/String;", "GetGetAccessPasswordHandler")]
			get {
				// The __id string combines the Java method name with its JNI signature. _members
				// uses it as the lookup key and caches the resolved method ID under it.
				const string __id = "getAccessPassword.()Ljava/lang/String;";
				// The nonvirtual call runs the getter declared on this Java class even if a Java
				// subclass overrides it. The result is a local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Copies the Java string into a managed string and, because of TransferLocalRef,
				// deletes the local reference. A zero handle comes back as null.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setAccessPassword", "(Ljava/lang/String;)V", "GetSetAccessPassword_Ljava_lang_String_Handler")]
			set {
				const string __id = "setAccessPassword.(Ljava/lang/String;)V";
				// Creates a Java string local reference from the managed value. A null value
				// yields a zero handle, so the setter receives Java null.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try block exists only so the native string reference is released whatever
				// happens during the call.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Deletes the local reference even if the Java setter throws. Without this,
					// setting the value many times on one thread, for example in a loop, could
					// fill the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// A TriState wrapper around Java getIncludeChecksum and setIncludeChecksum. TriState
		/// values are Java objects, so each get crosses JNI and returns a wrapper rather than a
		/// managed enum value.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeChecksum {
			[global::Android.Runtime.Register ("getIncludeChecksum", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeChecksumHandler")]
			get {
				const string __id = "getIncludeChecksum.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setIncludeChecksum", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setIncludeChecksum.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as IntPtr.Zero, which is Java null. The cast to object
				// makes the null test a plain reference comparison, so any equality operator
				// defined on TriState is not used.
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same pattern as IncludeChecksum, forwarding to getIncludeDateTime and
		/// setIncludeDateTime. The getter returns null when the Java getter returns null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeDateTime {
			[global::Android.Runtime.Register ("getIncludeDateTime", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeDateTimeHandler")]
			get {
				const string __id = "getIncludeDateTime.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setIncludeDateTime", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setIncludeDateTime.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getIncludeIndex and setIncludeIndex. It follows the TriState pattern above:
		/// the value's handle goes out, and a wrapped Java object comes back.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeIndex {
			[global::Android.Runtime.Register ("getIncludeIndex", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeIndexHandler")]
			get {
				const string __id = "getIncludeIndex.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setIncludeIndex", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setIncludeIndex.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getIncludePC and setIncludePC. As with the other TriState properties, no
		/// value is cached on the managed side, so every read asks the Java object again.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludePC {
			[global::Android.Runtime.Register ("getIncludePC", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludePCHandler")]
			get {
				const string __id = "getIncludePC.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setIncludePC", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setIncludePC.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getIncludeTransponderRssi and setIncludeTransponderRssi. A get made right
		/// after a set reflects whatever the Java setter stored, which may differ from the value
		/// passed in.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeTransponderRssi {
			[global::Android.Runtime.Register ("getIncludeTransponderRssi", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeTransponderRssiHandler")]
			get {
				const string __id = "getIncludeTransponderRssi.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setIncludeTransponderRssi", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setIncludeTransponderRssi.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getInventoryOnly and setInventoryOnly, using the same null-to-IntPtr.Zero
		/// mapping on set as the other TriState properties.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState InventoryOnly {
			[global::Android.Runtime.Register ("getInventoryOnly", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetInventoryOnlyHandler")]
			get {
				const string __id = "getInventoryOnly.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setInventoryOnly", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetInventoryOnly_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setInventoryOnly.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// An int passed by value across JNI in both directions, with no conversion and no
		/// reference to release. The managed side does no range check, so the Java setter receives
		/// exactly the value given.
		/// </summary>
		public unsafe int OutputPower {
			[global::Android.Runtime.Register ("getOutputPower", "()I", "GetGetOutputPowerHandler")]
			get {
				const string __id = "getOutputPower.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setOutputPower", "(I)V", "GetSetOutputPower_IHandler")]
			set {
				const string __id = "setOutputPower.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is packed directly into the argument slot. Only object arguments need a
				// handle and a null check; this one needs neither.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getQAlgorithm and setQAlgorithm. A QAlgorithm is a Java object wrapper, so
		/// null is a legal value to pass, and it arrives as Java null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm QAlgorithm {
			[global::Android.Runtime.Register ("getQAlgorithm", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;", "GetGetQAlgorithmHandler")]
			get {
				const string __id = "getQAlgorithm.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setQAlgorithm", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;)V", "GetSetQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_Handler")]
			set {
				const string __id = "setQAlgorithm.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A plain int accessor over getQValue and setQValue, built the same way as OutputPower.
		/// The managed side adds no bounds, so any int reaches the Java setter.
		/// </summary>
		public unsafe int QValue {
			[global::Android.Runtime.Register ("getQValue", "()I", "GetGetQValueHandler")]
			get {
				const string __id = "getQValue.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setQValue", "(I)V", "GetSetQValue_IHandler")]
			set {
				const string __id = "setQValue.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getQuerySelect and setQuerySelect, passing the QuerySelect object's handle,
		/// or zero for null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect QuerySelect {
			[global::Android.Runtime.Register ("getQuerySelect", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", "GetGetQuerySelectHandler")]
			get {
				const string __id = "getQuerySelect.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setQuerySelect", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V", "GetSetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_Handler")]
			set {
				const string __id = "setQuerySelect.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getQuerySession and setQuerySession. The getter wraps the returned local
		/// reference and releases it through TransferLocalRef.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession QuerySession {
			[global::Android.Runtime.Register ("getQuerySession", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", "GetGetQuerySessionHandler")]
			get {
				const string __id = "getQuerySession.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setQuerySession", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V", "GetSetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_Handler")]
			set {
				const string __id = "setQuerySession.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getQueryTarget and setQueryTarget, using the same object-handle pattern as
		/// the other enumeration-typed properties.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget QueryTarget {
			[global::Android.Runtime.Register ("getQueryTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", "GetGetQueryTargetHandler")]
			get {
				const string __id = "getQueryTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setQueryTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V", "GetSetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_Handler")]
			set {
				const string __id = "setQueryTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A TriState over getReadParameters and setReadParameters. ImplementsReadParameters
		/// further down is a separate Java call and does not read this property.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			[global::Android.Runtime.Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A TriState over getResetParameters and setResetParameters. Like ReadParameters, it is
		/// unrelated in code to its Implements counterpart method below.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			[global::Android.Runtime.Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getSelectAction and setSelectAction, passing a SelectAction Java object, or
		/// null, by handle.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction SelectAction {
			[global::Android.Runtime.Register ("getSelectAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "GetGetSelectActionHandler")]
			get {
				const string __id = "getSelectAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSelectAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V", "GetSetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_Handler")]
			set {
				const string __id = "setSelectAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Returns and accepts a Databank wrapper through getSelectBank and setSelectBank. The
		/// managed property name differs from the type name, but the JNI signature uses the
		/// Databank class.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank SelectBank {
			[global::Android.Runtime.Register ("getSelectBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;", "GetGetSelectBankHandler")]
			get {
				const string __id = "getSelectBank.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSelectBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V", "GetSetSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_Handler")]
			set {
				const string __id = "setSelectBank.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A String property over getSelectData and setSelectData. Like AccessPassword, its setter
		/// creates a temporary Java string and always frees it.
		/// </summary>
		public unsafe string SelectData {
			[global::Android.Runtime.Register ("getSelectData", "()Ljava/lang/String;", "GetGetSelectDataHandler")]
			get {
				const string __id = "getSelectData.()Ljava/lang/String;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSelectData", "(Ljava/lang/String;)V", "GetSetSelectData_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSelectData.(Ljava/lang/String;)V";
				// A null SelectData becomes a zero handle here. The Java setter therefore receives
				// null, not an empty string.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// Releases the temporary Java string on both the normal path and the exception
					// path, keeping local references balanced.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// An int accessor over getSelectLength and setSelectLength. Its value is sent unchanged,
		/// with no check against SelectData or SelectOffset here.
		/// </summary>
		public unsafe int SelectLength {
			[global::Android.Runtime.Register ("getSelectLength", "()I", "GetGetSelectLengthHandler")]
			get {
				const string __id = "getSelectLength.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setSelectLength", "(I)V", "GetSetSelectLength_IHandler")]
			set {
				const string __id = "setSelectLength.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// An int accessor over getSelectOffset and setSelectOffset. Negative values are not
		/// rejected on the managed side.
		/// </summary>
		public unsafe int SelectOffset {
			[global::Android.Runtime.Register ("getSelectOffset", "()I", "GetGetSelectOffsetHandler")]
			get {
				const string __id = "getSelectOffset.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
			}
			[global::Android.Runtime.Register ("setSelectOffset", "(I)V", "GetSetSelectOffset_IHandler")]
			set {
				const string __id = "setSelectOffset.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getSelectTarget and setSelectTarget with a SelectTarget object handle, or
		/// zero for null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget SelectTarget {
			[global::Android.Runtime.Register ("getSelectTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "GetGetSelectTargetHandler")]
			get {
				const string __id = "getSelectTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setSelectTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V", "GetSetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_Handler")]
			set {
				const string __id = "setSelectTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A TriState over getTakeNoAction and setTakeNoAction. It has the same shape as the other
		/// TriState properties, and ImplementsTakeNoAction is a separate Java query.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			[global::Android.Runtime.Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// An interface-typed property. The Java object can hold any ITransponderReceivedDelegate,
		/// including this command itself, because the class implements that interface.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate TransponderReceivedDelegate {
			[global::Android.Runtime.Register ("getTransponderReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", "GetGetTransponderReceivedDelegateHandler")]
			get {
				const string __id = "getTransponderReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setTransponderReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V", "GetSetTransponderReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ITransponderReceivedDelegate_Handler")]
			set {
				const string __id = "setTransponderReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The value is cast to Java.Lang.Object to get a handle, so it must be a
				// Java-backed object. A managed implementation of the interface that does not
				// derive from Java.Lang.Object would throw InvalidCastException here instead of
				// being sent.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A TriState over getUseAlert and setUseAlert, with null sent as Java null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UseAlert {
			[global::Android.Runtime.Register ("getUseAlert", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetUseAlertHandler")]
			get {
				const string __id = "getUseAlert.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setUseAlert", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setUseAlert.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A TriState over getUseTagFocus and setUseTagFocus, following the same getter wrapping
		/// and setter handle passing as above.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UseTagFocus {
			[global::Android.Runtime.Register ("getUseTagFocus", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetUseTagFocusHandler")]
			get {
				const string __id = "getUseTagFocus.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setUseTagFocus", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetUseTagFocus_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setUseTagFocus.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Forwards to getUsefastId and setUsefastId. The lower-case f in the managed name matches
		/// the Java method names, and the JNI strings must keep that spelling for the lookup to
		/// succeed.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UsefastId {
			[global::Android.Runtime.Register ("getUsefastId", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetUsefastIdHandler")]
			get {
				const string __id = "getUsefastId.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[global::Android.Runtime.Register ("setUsefastId", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetUsefastId_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setUsefastId.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (((object) value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A no-argument Java query that returns a boolean. The method name with its signature
		/// serves as the lookup key, just as __id does elsewhere.
		/// </summary>
		[global::Android.Runtime.Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsReadParameters.()Z", this, null);
		}

		/// <summary>
		/// Same shape as ImplementsReadParameters, calling implementsResetParameters nonvirtually
		/// on this object's Java peer.
		/// </summary>
		[global::Android.Runtime.Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsResetParameters.()Z", this, null);
		}

		/// <summary>
		/// Same shape again, calling implementsTakeNoAction. None of the three Implements methods
		/// reads or changes managed state.
		/// </summary>
		[global::Android.Runtime.Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsTakeNoAction.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='InventoryCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[global::Android.Runtime.Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/InventoryCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.InventoryCommand SynchronousCommand ()
		{
			// A static factory. Unlike the property accessors, it needs no instance and uses the
			// StaticMethods table of _members.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/InventoryCommand;";
			// Calls the Java static method on the class _members resolved and receives a local
			// reference to the returned command.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned object as an InventoryCommand and releases the local reference.
			// The result is null if the Java method returns null.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.InventoryCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Cached native-callable delegate for transponderReceived. The field is static, so all
		/// instances share one delegate, and it stays referenced so the garbage collector does not
		/// reclaim it while Java can still call it.
		/// </summary>
		static Delegate cb_transponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_Z;
#pragma warning disable 0169

		/// <summary>
		/// The Register attribute on TransponderReceived names this method as its connector. The
		/// runtime calls it when registering Java native methods for a managed subclass, which is
		/// why nothing in this class calls it directly.
		/// </summary>
		static Delegate GetTransponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_ZHandler ()
		{
			// Creates the delegate on the first request only and returns the same one afterwards.
			// JNINativeWrapper.CreateDelegate wraps the callback so that managed exceptions are
			// handled at the JNI boundary instead of unwinding through Java frames.
			if (cb_transponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_Z == null)
				cb_transponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, bool>) n_TransponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_Z);
			return cb_transponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_Z;
		}

		/// <summary>
		/// The parameters line up with the JNI signature (Lcom/.../TransponderData;Z)V, preceded by
		/// the JNI environment pointer and the Java this reference.
		/// </summary>
		static void n_TransponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			// DoNotTransfer is used because these references belong to the Java caller's frame.
			// The wrapper must borrow them and not delete them.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.InventoryCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.InventoryCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the TransponderData argument the same way. A zero native_p0 produces a null
			// p0.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.TransponderData p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.TransponderData> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Dispatches through the virtual managed method, so an override in a managed subclass
			// runs when Java invokes transponderReceived.
			__this.TransponderReceived (p0, p1);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='InventoryCommand']/method[@name='transponderReceived' and count(parameter)=2 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.TransponderData'] and parameter[2][@type='boolean']]"
		[global::Android.Runtime.Register ("transponderReceived", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/TransponderData;Z)V", "GetTransponderReceived_Lcom_uk_cynenia_rfid_asciiprotocol_responders_TransponderData_ZHandler")]
		public virtual unsafe void TransponderReceived (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.TransponderData p0, bool p1)
		{
			// The key matches the signature in the Register attribute above. The JNI callback path
			// depends on that signature being identical.
			const string __id = "transponderReceived.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/TransponderData;Z)V";
			try {
				// Two argument slots, in the same order as the Java parameters: the
				// TransponderData reference, then the boolean.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// A null p0 is sent as Java null, using the same reference-comparison null check
				// as the setters.
				__args [0] = new JniArgumentValue (((object) p0 == null) ? IntPtr.Zero : p0.Handle);
				__args [1] = new JniArgumentValue (p1);
				// A virtual call, unlike the nonvirtual calls the accessors use, so an override of
				// transponderReceived in a Java subclass is honored.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps p0's managed wrapper reachable until the Java call returns. Otherwise its
				// handle could be finalized and released while Java is still using it.
				GC.KeepAlive (p0);
			}
		}

	}
}
