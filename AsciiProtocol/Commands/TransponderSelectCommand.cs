/*
 * Exposes a Java select command object to C#, where every property and method forwards to the
 * matching Java getter, setter or method through JNI using the shared member table _members. Ints
 * cross unchanged. Enumeration objects cross as their handles, with null sent as a zero handle.
 * Strings become temporary Java strings that are released after the call. Each object result comes
 * back as a local reference, which is wrapped into a managed object or string and then released.
 * Instances come from the static SynchronousCommand, from a subclass through the protected
 * parameterless constructor, or from wrapping an existing Java reference.
 */
using System;
using Android.Runtime;
using System.Text;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;
using Java.Interop;
using Object = Java.Lang.Object;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands
{
	/// <summary>
	/// Maps this managed type to the named Java class. DoNotGenerateAcw means no new Java class is
	/// produced for it, so the existing Java class serves as its peer.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/TransponderSelectCommand", DoNotGenerateAcw=true)]
	public class TransponderSelectCommand : AsciiSelfResponderCommandBase, IAntennaParameters, ICommandParameters, ISelectControlParameters, ISelectMaskParameters
	{
		/// <summary>
		/// Returns the raw JNI class handle from the member table. The new modifier hides the base
		/// member of the same name, so code in this type resolves this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
		
		/// <summary>
		/// ThresholdClass and ThresholdType report this Java class and this managed type as the
		/// binding boundary. Both are drawn from _members, so they stay consistent with each other.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
		
	/// <summary>
	/// Every accessor below looks up its Java method here by the string in __id, which is the Java
	/// name followed by its JNI signature. That signature must match the Java method exactly, or
	/// the lookup throws when the member is first used.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/TransponderSelectCommand", typeof (TransponderSelectCommand));
		
		/// <summary>
		/// Wraps an existing Java reference; transfer says whether this wrapper takes over the
		/// local reference or leaves it with the caller.
		/// </summary>
		protected TransponderSelectCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// This constructor is protected, so only subclasses use it. The base call leaves the
		/// handle empty so that the body can create the Java object.
		/// </summary>
		[Register (".ctor", "()V", "")]
		protected unsafe TransponderSelectCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set here means the Java side created the object and this peer is
			// being attached to it, so a second Java object must not be made.
			if (Handle != IntPtr.Zero)
				return;
			
			// Passing GetType() lets a managed subclass get a Java instance of its own peer class
			// rather than of the base Java class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is stored before FinishCreateInstance runs the Java constructor, so Java
			// calls into overridden members during construction can find this managed object.
			// TransferLocalRef releases the local reference once it is kept.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		// ******************************** IAntennaParameters ********************************
		public unsafe int OutputPower {
			// Int values cross JNI unchanged in both directions, and the managed side checks no
			// range, so any limit on output power is left to the Java setter.
			[Register ("getOutputPower", "()I", "GetGetOutputPowerHandler")]
			get {
				const string __id = "getOutputPower.()I";
				// A nonvirtual JNI call runs this Java class's own getOutputPower rather than an
				// override in a Java subclass.
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			[Register ("setOutputPower", "(I)V", "GetSetOutputPower_IHandler")]
			set {
				const string __id = "setOutputPower.(I)V";
				// The one-slot argument block is stack memory that is valid only for this call,
				// which is why each setter builds its own.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// ******************************** ICommandParameters ********************************
		public unsafe TriState ReadParameters {
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				// The returned local reference is wrapped as a TriState and released through
				// TransferLocalRef; a null Java result comes back as null.
				return Object.GetObject<TriState>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a zero handle, so assigning null passes Java null
				// instead of throwing on the managed side.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The answer comes straight from the Java object; the managed side adds no logic of its
		/// own.
		/// </summary>
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			const string __id = "implementsReadParameters.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Uses the same handle-in, wrap-out pattern as ReadParameters, bound to the Java
		/// reset-parameters accessors.
		/// </summary>
		public unsafe TriState ResetParameters {
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				return Object.GetObject<TriState>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			const string __id = "implementsResetParameters.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		/// <summary>
		/// Uses the same pattern again; a null value is sent as Java null.
		/// </summary>
		public unsafe TriState TakeNoAction {
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				return Object.GetObject<TriState>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			const string __id = "implementsTakeNoAction.()Z";
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
		}

		// ******************************** ISelectControlParameters ********************************
		public unsafe SelectAction SelectAction {
			// SelectAction and SelectTarget cross as handles and are rewrapped as the exact
			// managed type named in GetObject, so the Java result must be an instance of that
			// class.
			[Register ("getSelectAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "GetGetSelectActionHandler")]
			get {
				const string __id = "getSelectAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;";
				return Object.GetObject<SelectAction>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSelectAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V", "GetSetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_Handler")]
			set {
				const string __id = "setSelectAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe SelectTarget SelectTarget {
			[Register ("getSelectTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "GetGetSelectTargetHandler")]
			get {
				const string __id = "getSelectTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;";
				return Object.GetObject<SelectTarget>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSelectTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V", "GetSetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_Handler")]
			set {
				const string __id = "setSelectTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// ******************************** ISelectMaskParameters ********************************
		public unsafe Databank SelectBank {
			// The four mask values (SelectBank, SelectData, SelectLength, SelectOffset) are
			// forwarded one at a time. Nothing here checks them against each other, for example
			// whether offset plus length fits the data given.
			[Register ("getSelectBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;", "GetGetSelectBankHandler")]
			get {
				const string __id = "getSelectBank.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;";
				return Object.GetObject<Databank>(_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSelectBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V", "GetSetSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_Handler")]
			set {
				const string __id = "setSelectBank.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		public unsafe String SelectData {
			[Register ("getSelectData", "()Ljava/lang/String;", "GetGetSelectDataHandler")]
			get {
				const string __id = "getSelectData.()Ljava/lang/String;";
				// JNIEnv.GetString copies the Java string into a managed one and frees the local
				// reference; a null Java string gives null.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSelectData", "(Ljava/lang/String;)V", "GetSetSelectData_Ljava_lang_String_Handler")]
			set {
				const string __id = "setSelectData.(Ljava/lang/String;)V";
				// The managed string is turned into a new local Java string that this setter owns
				// until the finally block.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// The reference is released in finally so the local reference does not linger
					// when the Java setter throws. Local reference slots per JNI frame are
					// limited, so leaking them in repeated calls would exhaust the table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// The length is passed as a plain int with no sign or range check on the managed side.
		/// </summary>
		public unsafe int SelectLength {
			[Register ("getSelectLength", "()I", "GetGetSelectLengthHandler")]
			get {
				const string __id = "getSelectLength.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			[Register ("setSelectLength", "(I)V", "GetSetSelectLength_IHandler")]
			set {
				const string __id = "setSelectLength.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The offset is forwarded the same way; a negative value reaches Java unchanged.
		/// </summary>
		public unsafe int SelectOffset {
			[Register ("getSelectOffset", "()I", "GetGetSelectOffsetHandler")]
			get {
				const string __id = "getSelectOffset.()I";
				return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				}
			[Register ("setSelectOffset", "(I)V", "GetSetSelectOffset_IHandler")]
			set {
				const string __id = "setSelectOffset.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// ******************************** TransponderSelectCommand ********************************
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/TransponderSelectCommand;", "")]
		public static unsafe TransponderSelectCommand SynchronousCommand ()
		{
			// This is a static call, so it needs no instance, goes through StaticMethods and
			// passes no arguments.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/TransponderSelectCommand;";
			// The returned Java object is wrapped as a TransponderSelectCommand. If Java already
			// has a managed peer for it, GetObject returns that existing wrapper instead of a new
			// one.
			return Object.GetObject<TransponderSelectCommand>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
