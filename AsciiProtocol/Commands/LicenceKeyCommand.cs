/*
 * Wraps a Java licence-key command object so that managed code can drive it through JNI. Each
 * accessor property and method looks up the matching Java member on the shared _members table by
 * its name and signature string, then invokes it. Instance members call it non-virtually on this
 * object's Java peer, and the two static methods call it on the class. Values cross the boundary
 * as JNI handles: returned local references are handed to wrapping helpers, and references created
 * here are deleted after use. The parameterless constructor must attach a Java peer before any
 * instance accessor has a handle to call on.
 */
using System;
using System.Text;

using Android.Runtime;
using Java.Interop;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/LicenceKeyCommand", DoNotGenerateAcw=true)]
	public class LicenceKeyCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters {
		/// <summary>
		/// Per-type binding table that every member below resolves its Java methods through; `new`
		/// hides the base class's table so lookups target this Java class rather than the base's.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/LicenceKeyCommand", typeof (LicenceKeyCommand));

		internal static new IntPtr class_ref {
			get {
				// Raw JNI handle of the Java class object that _members holds.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Overriding this lets inherited peer code use this type's table instead of the base
			// class's.
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			// Along with ThresholdType, reports this class's Java handle and managed type to the
			// inherited peer machinery.
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an already existing Java object; transfer tells the wrapper whether it takes over
		/// the given reference or must leave it to the caller.
		/// </summary>
		protected LicenceKeyCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/constructor[@name='LicenceKeyCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LicenceKeyCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java peer is already attached, no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the no-argument "()V" constructor, passing GetType()
			// so a managed subclass gets its own type recorded.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The returned local reference is bound to this wrapper, which now owns it; this must
			// happen before FinishCreateInstance so construction completes against a bound peer.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='getDeleteLicenceKey' and count(parameter)=0]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation DeleteLicenceKey {
			[Register ("getDeleteLicenceKey", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;", "GetGetDeleteLicenceKeyHandler")]
			get {
				// Calls getDeleteLicenceKey on exactly this Java class, not an override, and gets
				// back a local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getDeleteLicenceKey.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;", this, null);
				// GetObject wraps the reference as a managed DeleteConfirmation and takes over the
				// local reference (TransferLocalRef), so it is not leaked.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDeleteLicenceKey", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;)V", "GetSetDeleteLicenceKey_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null managed value is passed as a zero handle, which reaches Java as null.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				// No managed-side validation happens; whatever the Java setter does with the value
				// is the only check.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setDeleteLicenceKey.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='getLicenceKey' and count(parameter)=0]"
		public unsafe string LicenceKey {
			[Register ("getLicenceKey", "()Ljava/lang/String;", "GetGetLicenceKeyHandler")]
			get {
				// The Java method returns a String local reference that still has to be converted.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getLicenceKey.()Ljava/lang/String;", this, null);
				// Converts the Java string to a managed string and releases the local reference in
				// the same step.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setLicenceKey", "(Ljava/lang/String;)V", "GetSetLicenceKey_Ljava_lang_String_Handler")]
			set {
				// Creates a Java string local reference that this setter owns for the duration of
				// the call.
				IntPtr native_value = JNIEnv.NewString (value);
				// The try/finally ensures the local reference is deleted even if the Java setter
				// throws; otherwise repeated sets would pile up local references.
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// The managed setter forwards the string without comparing it to
					// MaximumLicenceKeyLength.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setLicenceKey.(Ljava/lang/String;)V", this, __args);
				} finally {
					// Frees the local reference created by NewString once Java has received the
					// argument.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='getReadParameters' and count(parameter)=0]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				// Same pattern as DeleteLicenceKey: call getReadParameters non-virtually, then
				// wrap the returned TriState object and take over its local reference.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null maps to a zero handle, as in the other object setters.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='getResetParameters' and count(parameter)=0]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				// Identical round trip for getResetParameters; the value lives only on the Java
				// object, so each read crosses JNI.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Sends the TriState handle, or zero for null, to setResetParameters.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				// Reads the TakeNoAction state from the Java object each time; nothing is cached
				// in this wrapper.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Zero handle for null, as in the other TriState setters.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : value.Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			// Returns the Java method's boolean result directly; each call crosses JNI and nothing
			// is cached.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsReadParameters.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			// Same direct boolean pass-through for implementsResetParameters.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsResetParameters.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			// Same direct boolean pass-through for implementsTakeNoAction.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsTakeNoAction.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='maximumLicenceKeyLength' and count(parameter)=0]"
		[Register ("maximumLicenceKeyLength", "()I", "")]
		public unsafe static int MaximumLicenceKeyLength ()
		{
			// Static call on the Java class, so no instance or peer is needed; the limit comes
			// from Java on every call.
			return _members.StaticMethods.InvokeInt32Method ("maximumLicenceKeyLength.()I", null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='LicenceKeyCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/LicenceKeyCommand;", "")]
		public unsafe static global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.LicenceKeyCommand SynchronousCommand ()
		{
			// Static Java call that returns a LicenceKeyCommand local reference rather than going
			// through the managed constructor.
			var __rm = _members.StaticMethods.InvokeObjectMethod ("synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/LicenceKeyCommand;", null);
			// The reference is wrapped as a managed LicenceKeyCommand, and the wrapper takes
			// ownership of the local reference.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.LicenceKeyCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
