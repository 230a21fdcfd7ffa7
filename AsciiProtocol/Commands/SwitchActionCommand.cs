/*
 * Makes a Java command class usable from C# as a managed peer. Every constructor, property and
 * method here passes the call over JNI to the Java object held in Handle and does no work of its
 * own. Each getter and setter is matched to a Java get or set method by a name-plus-signature
 * string. TriState and SwitchAction values cross as Java object references and come back wrapped
 * as managed peers, while the two repeat delays cross as plain ints. All lookups go through the
 * one static _members table, which the static field initializer builds before any member here can
 * run.
 */
using System;
using Android.Runtime;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchActionCommand", DoNotGenerateAcw=true)]
	public class SwitchActionCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters {
		/// <summary>
		/// Member table for the Java class named in the string, tied to this managed type. The new
		/// modifier hides the base class's table, so every id string in this class is resolved
		/// against this Java class and not the base's.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchActionCommand", typeof (SwitchActionCommand));

		/// <summary>
		/// Raw JNI handle of the Java class object, read from _members on each access rather than
		/// stored.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands base-class code this class's table, so lookups made for an instance of this exact
		/// type find this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// managed type this binding level stands for. Both come from _members, so they stay in
		/// step with the id strings used below.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists instead of creating one. The transfer value says
		/// whether this peer takes over the given reference (for example TransferLocalRef) or
		/// leaves it with the caller (DoNotTransfer).
		/// </summary>
		protected SwitchActionCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/constructor[@name='SwitchActionCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SwitchActionCommand ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means this instance is already bound to a Java object, so
			// constructing a second one would replace that binding. In that case creation is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// Creation has two phases. StartCreateInstance produces the Java object for the
				// runtime type (GetType(), so a managed subclass gets its own Java type).
				// SetHandle adopts the returned local reference, so this object is already tied to
				// the Java object when FinishCreateInstance runs the ()V constructor on it.
				var __id_ctor = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id_ctor.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Reads and writes the Java object's value on each access; nothing is held on the C# side.
		/// A null value is sent to Java as a null reference.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState AsynchronousReportingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getAsynchronousReportingEnabled' and count(parameter)=0]"
			[Register ("getAsynchronousReportingEnabled", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetAsynchronousReportingEnabledHandler")]
			get {
				// JNI name and signature: "()L...TriState;" means no arguments and an object
				// result. It must match the Java declaration exactly, or the method lookup fails
				// when the getter is first called.
				const string __id = "getAsynchronousReportingEnabled.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject wraps the returned local reference, and TransferLocalRef gives
					// ownership of it to the wrapper, so the reference is released there and not
					// leaked in this frame.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setAsynchronousReportingEnabled' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setAsynchronousReportingEnabled", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetAsynchronousReportingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setAsynchronousReportingEnabled.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				// A single argument slot is allocated on the stack and lives only for this call.
				// The pointer use is why the accessor is marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Only the Java handle crosses JNI: the cast to Java.Lang.Object reads Handle, and
				// a null value becomes IntPtr.Zero, which Java receives as null.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same get/set pattern as AsynchronousReportingEnabled, but the value is a SwitchAction
		/// peer. Null maps to a Java null in the setter.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction DoublePressAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getDoublePressAction' and count(parameter)=0]"
			[Register ("getDoublePressAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;", "GetGetDoublePressActionHandler")]
			get {
				const string __id = "getDoublePressAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// The result is wrapped as a SwitchAction peer, and the wrapper takes over the
					// local reference.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setDoublePressAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.SwitchAction']]"
			[Register ("setDoublePressAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;)V", "GetSetDoublePressAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchAction_Handler")]
			set {
				const string __id = "setDoublePressAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// A plain int passed by value in both directions, so no wrapping and no reference
		/// ownership are involved. No range is checked on the C# side; MinimumRepeatDelay and
		/// MaximumRepeatDelay expose the Java class's own bounds to callers.
		/// </summary>
		public unsafe int DoublePressRepeatDelay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getDoublePressRepeatDelay' and count(parameter)=0]"
			[Register ("getDoublePressRepeatDelay", "()I", "GetGetDoublePressRepeatDelayHandler")]
			get {
				const string __id = "getDoublePressRepeatDelay.()I";
		
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setDoublePressRepeatDelay' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDoublePressRepeatDelay", "(I)V", "GetSetDoublePressRepeatDelay_IHandler")]
			set {
				const string __id = "setDoublePressRepeatDelay.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// TriState value read from and written to the Java object. Whether this class supports the
		/// value can be asked with ImplementsReadParameters.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getReadParameters' and count(parameter)=0]"
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setReadParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// TriState value with the same null-to-Java-null handling as ReadParameters.
		/// ImplementsResetParameters reports support for it.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getResetParameters' and count(parameter)=0]"
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setResetParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// SwitchAction peer stored on the Java object, following the same pattern as
		/// DoublePressAction.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction SinglePressAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getSinglePressAction' and count(parameter)=0]"
			[Register ("getSinglePressAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;", "GetGetSinglePressActionHandler")]
			get {
				const string __id = "getSinglePressAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setSinglePressAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.SwitchAction']]"
			[Register ("setSinglePressAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;)V", "GetSetSinglePressAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchAction_Handler")]
			set {
				const string __id = "setSinglePressAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchAction;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Int value following the same pattern as DoublePressRepeatDelay; the value is passed to
		/// Java unchecked.
		/// </summary>
		public unsafe int SinglePressRepeatDelay {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getSinglePressRepeatDelay' and count(parameter)=0]"
			[Register ("getSinglePressRepeatDelay", "()I", "GetGetSinglePressRepeatDelayHandler")]
			get {
				const string __id = "getSinglePressRepeatDelay.()I";
		
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setSinglePressRepeatDelay' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setSinglePressRepeatDelay", "(I)V", "GetSetSinglePressRepeatDelay_IHandler")]
			set {
				const string __id = "setSinglePressRepeatDelay.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// TriState value on the Java object. ImplementsTakeNoAction reports whether the class
		/// supports it.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='setTakeNoAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			// The "()Z" signature returns a Java boolean, which JNI converts to a C# bool. The
			// answer comes from the Java object on each call and is not cached.
			const string __id = "implementsReadParameters.()Z";
		
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			// Same as ImplementsReadParameters, for the ResetParameters value.
			const string __id = "implementsResetParameters.()Z";
		
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			// Same as ImplementsReadParameters, for the TakeNoAction value.
			const string __id = "implementsTakeNoAction.()Z";
		
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='maximumRepeatDelay' and count(parameter)=0]"
		[Register ("maximumRepeatDelay", "()I", "")]
		public static unsafe int MaximumRepeatDelay ()
		{
			// Static call through StaticMethods with no instance, so it works before any command
			// is created. The bound is read from Java on every call.
			const string __id = "maximumRepeatDelay.()I";
		
			try {
				return _members.StaticMethods.InvokeInt32Method (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='minimumRepeatDelay' and count(parameter)=0]"
		[Register ("minimumRepeatDelay", "()I", "")]
		public static unsafe int MinimumRepeatDelay ()
		{
			// Lower counterpart of MaximumRepeatDelay, fetched from Java in the same way on each
			// call.
			const string __id = "minimumRepeatDelay.()I";
		
			try {
				return _members.StaticMethods.InvokeInt32Method (__id, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchActionCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchActionCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchActionCommand SynchronousCommand ()
		{
			// Static Java factory. The returned object reference is wrapped as a
			// SwitchActionCommand peer that takes over the local reference; if a managed peer
			// already exists for that Java object, GetObject returns it.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchActionCommand;";
		
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchActionCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
