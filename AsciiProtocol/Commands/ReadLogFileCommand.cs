/*
 * Wraps a Java log-file command for .NET and also exposes it as ICommandParameters, whose three
 * TriState properties and three Implements checks are fixed, nonvirtual calls into the Java
 * implementation. CommandLoggingEnabled, DeleteFile and FileLineReceivedDelegate are virtual
 * instead, and each pairs its property with a cached callback delegate and static n_ handlers, so
 * Java calls to the getter or setter on a managed subclass reach the override. All JNI traffic
 * goes through the single _members table, keyed by Java method name and signature. The public
 * constructor creates the Java object, the protected one adopts an existing reference, and
 * SynchronousCommand returns a wrapper for an instance built on the Java side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	/// <summary>
	/// With DoNotGenerateAcw=true no Java wrapper class is produced for this type, so the
	/// registered name must match the existing Java class exactly.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/ReadLogFileCommand", DoNotGenerateAcw=true)]
	public class ReadLogFileCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters {

		/// <summary>
		/// Not virtual: both accessors call the Java methods nonvirtually, so the Java
		/// implementation of this class runs even for a managed subclass, and there is no managed
		/// override for Java to call back into.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='getReadParameters' and count(parameter)=0]"
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				// TransferLocalRef lets the returned wrapper take over, and later release, the
				// local reference produced by the Java getter.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='setReadParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				// Stack buffer holding the single argument of the Java setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent to Java as a null reference; otherwise the Java handle of the
				// TriState object is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Nonvirtual call, so the setter of this Java class runs regardless of overrides
				// in Java subclasses.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		/// <summary>
		/// Same nonvirtual pattern as ReadParameters, for the reset-parameters member of
		/// ICommandParameters.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='getResetParameters' and count(parameter)=0]"
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='setResetParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		/// <summary>
		/// Same nonvirtual pattern again, for the take-no-action member of ICommandParameters.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='setTakeNoAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		/// <summary>
		/// Callback delegate for Java calls to getCommandLoggingEnabled; null until first
		/// requested, then reused.
		/// </summary>
		static Delegate cb_getCommandLoggingEnabled;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime asks for it when a managed
		/// subclass overrides CommandLoggingEnabled, and registers the delegate as the native
		/// getter.
		/// </summary>
		static Delegate GetGetCommandLoggingEnabledHandler ()
		{
			// Wrapping through JNINativeWrapper.CreateDelegate lets a managed exception inside
			// n_GetCommandLoggingEnabled be passed on to Java instead of escaping into native
			// code.
			if (cb_getCommandLoggingEnabled == null)
				cb_getCommandLoggingEnabled = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCommandLoggingEnabled);
			return cb_getCommandLoggingEnabled;
		}

		/// <summary>
		/// Java-side entry point; native__this identifies the Java object whose managed peer is
		/// looked up.
		/// </summary>
		static IntPtr n_GetCommandLoggingEnabled (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the reference still belongs to the Java caller and is not released
			// here.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Goes through the managed property so an override runs, then returns a new local
			// reference, or zero for null, as the Java result.
			return JNIEnv.ToLocalJniHandle (__this.CommandLoggingEnabled);
		}
#pragma warning restore 0169

		/// <summary>
		/// Cached delegate for setCommandLoggingEnabled callbacks, created on first request like
		/// the getter's.
		/// </summary>
		static Delegate cb_setCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
#pragma warning disable 0169
		static Delegate GetSetCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler ()
		{
			if (cb_setCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ == null)
				cb_setCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_);
			return cb_setCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_;
		}

		/// <summary>
		/// Wraps the Java object and the TriState argument without taking ownership of either
		/// reference, then assigns through the property so an override receives the value.
		/// </summary>
		static void n_SetCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.CommandLoggingEnabled = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual, unlike the three ICommandParameters properties, so Java calls reach a managed
		/// override through the handlers above.
		/// </summary>
		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState CommandLoggingEnabled {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='getCommandLoggingEnabled' and count(parameter)=0]"
			[Register ("getCommandLoggingEnabled", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetCommandLoggingEnabledHandler")]
			get {
				// For an instance of a managed subclass, InvokeVirtualObjectMethod calls this
				// class's Java method nonvirtually, so Java does not dispatch straight back into
				// the managed override and recurse; TransferLocalRef then gives the result's local
				// reference to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getCommandLoggingEnabled.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='setCommandLoggingEnabled' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setCommandLoggingEnabled", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetCommandLoggingEnabled_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				// One argument slot, allocated on the stack for the duration of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is passed as a null Java reference; otherwise the Java handle of
				// the value is used.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				// Same dispatch rule as the getter, so a managed override calling the base setter
				// reaches the Java implementation.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setCommandLoggingEnabled.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", this, __args);
			}
		}

		/// <summary>
		/// DeleteFile follows the same delegate, handler and property pattern as
		/// CommandLoggingEnabled, carrying a DeleteConfirmation instead of a TriState.
		/// </summary>
		static Delegate cb_getDeleteFile;
#pragma warning disable 0169
		static Delegate GetGetDeleteFileHandler ()
		{
			if (cb_getDeleteFile == null)
				cb_getDeleteFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeleteFile);
			return cb_getDeleteFile;
		}

		static IntPtr n_GetDeleteFile (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the DeleteConfirmation, or zero when the property
			// is null.
			return JNIEnv.ToLocalJniHandle (__this.DeleteFile);
		}
#pragma warning restore 0169

		static Delegate cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_;
#pragma warning disable 0169
		static Delegate GetSetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_Handler ()
		{
			if (cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_ == null)
				cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_);
			return cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_;
		}

		static void n_SetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigning through the property routes the value into any managed override of
			// DeleteFile.
			__this.DeleteFile = p0;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation DeleteFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='getDeleteFile' and count(parameter)=0]"
			[Register ("getDeleteFile", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;", "GetGetDeleteFileHandler")]
			get {
				// TransferLocalRef gives the local reference returned by getDeleteFile to the new
				// wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeleteFile.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='setDeleteFile' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.DeleteConfirmation']]"
			[Register ("setDeleteFile", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;)V", "GetSetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null becomes a null Java reference; otherwise the DeleteConfirmation's Java
				// handle is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeleteFile.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;)V", this, __args);
			}
		}

		/// <summary>
		/// FileLineReceivedDelegate repeats the pattern once more, carrying an
		/// IFileLineReceivedDelegate.
		/// </summary>
		static Delegate cb_getFileLineReceivedDelegate;
#pragma warning disable 0169
		static Delegate GetGetFileLineReceivedDelegateHandler ()
		{
			if (cb_getFileLineReceivedDelegate == null)
				cb_getFileLineReceivedDelegate = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFileLineReceivedDelegate);
			return cb_getFileLineReceivedDelegate;
		}

		static IntPtr n_GetFileLineReceivedDelegate (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Hands Java a new local reference to the delegate object, or zero when none is set.
			return JNIEnv.ToLocalJniHandle (__this.FileLineReceivedDelegate);
		}
#pragma warning restore 0169

		static Delegate cb_setFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_;
#pragma warning disable 0169
		static Delegate GetSetFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_Handler ()
		{
			if (cb_setFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_ == null)
				cb_setFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_);
			return cb_setFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_;
		}

		static void n_SetFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Assigns the wrapped interface through the property so an override sees the new
			// delegate.
			__this.FileLineReceivedDelegate = p0;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate FileLineReceivedDelegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='getFileLineReceivedDelegate' and count(parameter)=0]"
			[Register ("getFileLineReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;", "GetGetFileLineReceivedDelegateHandler")]
			get {
				// The result is wrapped as the IFileLineReceivedDelegate interface type, with the
				// local reference transferred to the wrapper.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFileLineReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='setFileLineReceivedDelegate' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.IFileLineReceivedDelegate']]"
			[Register ("setFileLineReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;)V", "GetSetFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object throws InvalidCastException for an implementation
				// of the interface that does not derive from it.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFileLineReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='<init>' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ReadLogFileCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The handle is already set when the Java object exists and this constructor only
			// binds to it, so no second Java instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() gives the runtime type, so a managed subclass is created as its own Java
			// counterpart class rather than as ReadLogFileCommand.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// Taking over the local reference here, before FinishCreateInstance runs the Java
			// constructor, lets callbacks during construction find this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			// Nonvirtual boolean call; the Java method's answer is returned directly, with no
			// reference to release.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsReadParameters.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			// Same as ImplementsReadParameters, for the reset-parameters option.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsResetParameters.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			// Same again, for the take-no-action option.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("implementsTakeNoAction.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadLogFileCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ReadLogFileCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand SynchronousCommand ()
		{
			// Lookup key of Java method name and JNI signature joined by a dot.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ReadLogFileCommand;";
			try {
				// Static call with no arguments; the Java side builds the instance and returns a
				// local reference.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				// The local reference is transferred to the wrapper; if a managed peer for that
				// Java object already exists, GetObject returns it instead.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadLogFileCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Hides the base class_ref so this type's code gets the JNI class reference of
		/// ReadLogFileCommand.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared member table behind every JNI call in this type; it resolves the Java class and
		/// method ids from the names and signatures given.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/ReadLogFileCommand", typeof (ReadLogFileCommand));

		/// <summary>
		/// Exposes the same member table to the base class, so inherited calls resolve against this
		/// Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType, tells the runtime which Java class and managed type this binding
		/// stands for when choosing virtual or nonvirtual dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference it already holds; transfer says whether the
		/// wrapper takes that reference over.
		/// </summary>
		protected ReadLogFileCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
