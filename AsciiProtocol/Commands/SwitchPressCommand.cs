/*
 * Abstract managed peer for a Java command base class. It carries a press duration, three TriState
 * flags and matching Implements checks, and SwitchDoublePressCommand builds on it. Subclass
 * constructors create the Java object. The members here then read and write that object over JNI
 * through this class's own table, even when they are called on a subclass instance. C# cannot
 * instantiate an abstract type, so SwitchPressCommandInvoker provides a concrete class over the
 * same Java class for wrapping handles.
 */
using System;
using Android.Runtime;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchPressCommand", DoNotGenerateAcw=true)]
	public abstract class SwitchPressCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters {
		/// <summary>
		/// Member table for this Java class. Properties and methods in this file always resolve
		/// against it, whatever subclass they are called on.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchPressCommand", typeof (SwitchPressCommand));

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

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
		/// Wrapping constructor used by subclasses and by SwitchPressCommandInvoker to bind an
		/// existing Java handle.
		/// </summary>
		protected SwitchPressCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/constructor[@name='SwitchPressCommand' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe SwitchPressCommand (string p0)
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An instance already bound to a Java object skips creation. Because the class is
			// abstract, GetType() below is always a subclass.
			if (Handle != IntPtr.Zero)
				return;
	
			// NewString makes a Java string local reference from p0. The finally block deletes
			// that reference after construction, whether creation succeeds or throws, so it does
			// not build up in the local-reference table.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// The "(Ljava/lang/String;)V" signature selects the one-string constructor. The
				// same argument array is given to both StartCreateInstance and
				// FinishCreateInstance, so the string reference must stay alive until both have
				// returned.
				var __id_ctor = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__id_ctor.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Int value on the Java object, passed by value with no check on the C# side.
		/// </summary>
		public unsafe int Duration {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='getDuration' and count(parameter)=0]"
			[Register ("getDuration", "()I", "GetGetDurationHandler")]
			get {
				const string __id = "getDuration.()I";
		
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='setDuration' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setDuration", "(I)V", "GetSetDuration_IHandler")]
			set {
				const string __id = "setDuration.(I)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				try {
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// TriState value. Null is sent as a Java null reference, and reads wrap the returned
		/// reference as a peer that owns it.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='getReadParameters' and count(parameter)=0]"
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='setReadParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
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
		/// TriState value handled the same way as ReadParameters.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='getResetParameters' and count(parameter)=0]"
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='setResetParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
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
		/// TriState value handled the same way as ReadParameters.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
		
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='setTakeNoAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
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

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			// Java boolean reporting whether this instance supports ReadParameters. It is asked
			// anew on each call.
			const string __id = "implementsReadParameters.()Z";
		
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			// Reports whether this instance supports ResetParameters, in the same way.
			const string __id = "implementsResetParameters.()Z";
		
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			// Reports whether this instance supports TakeNoAction, in the same way.
			const string __id = "implementsTakeNoAction.()Z";
		
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

	}

	/// <summary>
	/// Registered under the same Java class name as SwitchPressCommand, so a Java object of that
	/// class can be wrapped even though the abstract binding cannot be instantiated.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchPressCommand", DoNotGenerateAcw=true)]
	internal class SwitchPressCommandInvoker : SwitchPressCommand {

		/// <summary>
		/// The only constructor. It binds an existing handle and never creates a Java object.
		/// </summary>
		public SwitchPressCommandInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// A plain JniPeerMembers tied to the invoker type. The members inherited from
		/// SwitchPressCommand still use that class's table, so this one only feeds the two
		/// overrides below.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchPressCommand", typeof (SwitchPressCommandInvoker));

		/// <summary>
		/// Reports this invoker's table to the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Only ThresholdType is overridden. ThresholdClass is inherited, so the Java class handle
		/// comes from SwitchPressCommand's table.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
