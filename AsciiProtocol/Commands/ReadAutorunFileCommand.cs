/*
 * Exposes a Java command class to .NET, turning each read or write of DeleteFile and
 * FileLineReceivedDelegate into a JNI call on the Java object through the shared _members table.
 * The static handler factories and n_ methods run the other way: they let Java calls to the
 * getters and setters reach a managed subclass that overrides these properties. Each Register
 * attribute ties a getter or setter to its Java name and signature and to the factory that builds
 * its callback delegate. An instance either creates its own Java object in the public constructor
 * or wraps an existing Java reference through the protected constructor, and SynchronousCommand
 * returns a wrapper for an instance the Java side builds.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	/// <summary>
	/// DoNotGenerateAcw=true binds this type to an existing Java class instead of producing a new
	/// Java wrapper class, so the registered Java name must match the class in the referenced
	/// library.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/ReadAutorunFileCommand", DoNotGenerateAcw=true)]
	public class ReadAutorunFileCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase {
		/// <summary>
		/// Holds the callback delegate for Java calls to getDeleteFile; it stays null until the
		/// handler factory is first asked for it, and is then reused.
		/// </summary>
		static Delegate cb_getDeleteFile;
#pragma warning disable 0169
		/// <summary>
		/// Named in the getter's Register attribute; the runtime calls it when a managed subclass
		/// overrides DeleteFile, to get the delegate it registers as the native getDeleteFile.
		/// </summary>
		static Delegate GetGetDeleteFileHandler ()
		{
			// JNINativeWrapper.CreateDelegate wraps n_GetDeleteFile so that a managed exception
			// thrown inside it is passed to the Java side rather than crossing the native boundary
			// unhandled.
			if (cb_getDeleteFile == null)
				cb_getDeleteFile = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeleteFile);
			return cb_getDeleteFile;
		}

		/// <summary>
		/// Called from Java: jnienv is the calling thread's JNI environment and native__this is the
		/// Java object whose managed peer is looked up.
		/// </summary>
		static IntPtr n_GetDeleteFile (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer leaves the incoming reference with the Java caller, so it is not
			// released here.
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads through the managed property so an override runs, then returns a new local
			// reference, or zero for a null value, as the Java result.
			return JNIEnv.ToLocalJniHandle (__this.DeleteFile);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same lazy caching as the getter's delegate, for the setDeleteFile callback.
		/// </summary>
		static Delegate cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_;
#pragma warning disable 0169
		static Delegate GetSetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_Handler ()
		{
			if (cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_ == null)
				cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_);
			return cb_setDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_;
		}

		/// <summary>
		/// Turns both incoming references into managed objects without taking ownership of either,
		/// then assigns through the property so an override receives the value.
		/// </summary>
		static void n_SetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.DeleteFile = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Virtual so a managed subclass can override it; Java calls to getDeleteFile and
		/// setDeleteFile then reach that override through the handlers above.
		/// </summary>
		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation DeleteFile {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadAutorunFileCommand']/method[@name='getDeleteFile' and count(parameter)=0]"
			[Register ("getDeleteFile", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;", "GetGetDeleteFileHandler")]
			get {
				// TransferLocalRef hands the local reference produced by the Java call to the
				// returned wrapper, which releases it.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.DeleteConfirmation> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getDeleteFile.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadAutorunFileCommand']/method[@name='setDeleteFile' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.DeleteConfirmation']]"
			[Register ("setDeleteFile", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;)V", "GetSetDeleteFile_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_DeleteConfirmation_Handler")]
			set {
				// One-slot argument buffer on the stack, matching the single parameter of the Java
				// setter.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value reaches Java as a null reference; any other value must be a
				// Java.Lang.Object, because its Handle is what is passed.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setDeleteFile.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/DeleteConfirmation;)V", this, __args);
			}
		}

		/// <summary>
		/// FileLineReceivedDelegate uses the same cached-delegate and handler pattern as
		/// DeleteFile, carrying an IFileLineReceivedDelegate instead of a DeleteConfirmation.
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
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a fresh local reference to the delegate's Java object, or zero when none is
			// set.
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
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.FileLineReceivedDelegate = p0;
		}
#pragma warning restore 0169

		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate FileLineReceivedDelegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadAutorunFileCommand']/method[@name='getFileLineReceivedDelegate' and count(parameter)=0]"
			[Register ("getFileLineReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;", "GetGetFileLineReceivedDelegateHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegate> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getFileLineReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadAutorunFileCommand']/method[@name='setFileLineReceivedDelegate' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.IFileLineReceivedDelegate']]"
			[Register ("setFileLineReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;)V", "GetSetFileLineReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IFileLineReceivedDelegate_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast throws InvalidCastException for an implementation of the interface that
				// does not derive from Java.Lang.Object.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("setFileLineReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate;)V", this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadAutorunFileCommand']/method[@name='<init>' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ReadAutorunFileCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already set when the Java object exists and this constructor only binds
			// to it; returning here avoids creating a second Java instance.
			if (Handle != IntPtr.Zero)
				return;

			// Uses the runtime type from GetType(), not the declared one, so a managed subclass
			// gets an instance of its own Java counterpart class.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor, so any
			// callback from Java during construction already finds this managed object.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadAutorunFileCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ReadAutorunFileCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand SynchronousCommand ()
		{
			// Lookup key made of the Java method name and its JNI signature joined by a dot, the
			// form used for every _members call.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ReadAutorunFileCommand;";
			try {
				// Static Java call with no arguments; the local reference it returns is adopted by
				// the wrapper from GetObject.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadAutorunFileCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Hides the base class_ref so code in this type gets the JNI class reference for this Java
		/// class rather than the base's.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared member table for every JNI lookup in the type; it resolves the Java class and
		/// method ids from the names and signatures passed to it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/ReadAutorunFileCommand", typeof (ReadAutorunFileCommand));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, tells the base which Java class and managed type this
		/// binding stands for, which the runtime uses when choosing between virtual and nonvirtual
		/// dispatch.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java reference it already holds; transfer says whether the
		/// wrapper takes over that reference.
		/// </summary>
		protected ReadAutorunFileCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
