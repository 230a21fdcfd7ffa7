/*
 * Exposes a Java command object to managed code through JNI; the object carries an autorun command
 * and a string value, and managed subclasses may override both properties. Managed reads and
 * writes go out through _members to the Java getters and setters. When Java calls one of those
 * accessors on an instance whose managed type overrides it, the Java side asks for the connector
 * named in the Register attribute. That connector returns a cached delegate to an n_ callback,
 * which finds the managed peer and runs the managed property. _members is the static description
 * of the Java class that these members share.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteAutorunFileCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/WriteAutorunFileCommand", DoNotGenerateAcw=true)]
	#pragma warning disable 1591
	public class WriteAutorunFileCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase {
		/// <summary>
		/// Each of these delegates is built by its Get...Handler method the first time that method
		/// runs and is reused afterwards; until then it is null.
		/// </summary>
		static Delegate cb_getAutorunCommand;
		static Delegate cb_setAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_;
		static Delegate cb_getValue;
		static Delegate cb_setValue_Ljava_lang_String_;
		/// <summary>
		/// This is the JNI handle of the Java class, read from _members. It hides the base class's
		/// class_ref so that lookups made in this class use this Java type.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Points the Java.Lang.Object base at this class's member table, so instance and static
		/// calls resolve against this Java class rather than the base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base which Java class and managed type this
		/// wrapper binds. Both are read from the shared _members.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the JNI reference or leaves it with the caller.
		/// </summary>
		protected WriteAutorunFileCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe WriteAutorunFileCommand ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound to this wrapper, so no second
			// instance is created.
			if (Handle != IntPtr.Zero)
				return;

			// The constructor passes GetType() so that a managed subclass gets an instance of its
			// own Java type. The local reference goes to SetHandle with TransferLocalRef, which
			// takes ownership of it. Only then does FinishCreateInstance run the "()V"
			// constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		static Delegate GetGetAutorunCommandHandler ()
		{
			if (cb_getAutorunCommand == null)
				cb_getAutorunCommand = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAutorunCommand);
			return cb_getAutorunCommand;
		}

		/// <summary>
		/// Runs when Java calls getAutorunCommand on a peer. DoNotTransfer leaves the caller's
		/// reference untouched. ToLocalJniHandle returns a new local reference for the Java caller.
		/// </summary>
		static IntPtr n_GetAutorunCommand (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.AutorunCommand);
		}

		static Delegate GetSetAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_Handler ()
		{
			if (cb_setAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ == null)
				cb_setAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_);
			return cb_setAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_;
		}

		/// <summary>
		/// Handles the setter call from Java. The receiver and the argument are both wrapped
		/// without taking their references, and then the managed setter runs, which a subclass may
		/// have overridden.
		/// </summary>
		static void n_SetAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand p0 = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.AutorunCommand = p0;
		}

		/// <summary>
		/// The property is virtual so that a managed subclass can replace it. The Register
		/// attributes on its accessors link such an override to getAutorunCommand and
		/// setAutorunCommand.
		/// </summary>
		public virtual unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand AutorunCommand {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteAutorunFileCommand']/method[@name='getAutorunCommand' and count(parameter)=0]"
			[Register ("getAutorunCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;", "GetGetAutorunCommandHandler")]
			get {
				try {
					// Calls the Java getter through virtual dispatch. GetObject takes ownership of
					// the returned local reference through TransferLocalRef.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand> (_members.InstanceMethods.InvokeVirtualObjectMethod ("getAutorunCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteAutorunFileCommand']/method[@name='setAutorunCommand' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.commands.IAsciiCommand']]"
			[Register ("setAutorunCommand", "(Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;)V", "GetSetAutorunCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_Handler")]
			set {
				const string __id = "setAutorunCommand.(Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;)V";
				// A null value is sent as a Java null. Otherwise the wrapper's existing handle is
				// passed without a new reference, so nothing needs to be released afterwards.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			}
		}

		static Delegate GetGetValueHandler ()
		{
			if (cb_getValue == null)
				cb_getValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetValue);
			return cb_getValue;
		}

		static IntPtr n_GetValue (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Returns a new Java string built from the managed Value; the Java caller owns it.
			return JNIEnv.NewString (__this.Value);
		}

		static Delegate GetSetValue_Ljava_lang_String_Handler ()
		{
			if (cb_setValue_Ljava_lang_String_ == null)
				cb_setValue_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetValue_Ljava_lang_String_);
			return cb_setValue_Ljava_lang_String_;
		}

		static void n_SetValue_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand __this = global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Reads the Java string into a managed string and leaves the caller's reference in
			// place.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Value = p0;
		}

		public virtual unsafe string Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteAutorunFileCommand']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()Ljava/lang/String;", "GetGetValueHandler")]
			get {
				try {
					// TransferLocalRef lets GetString release the returned local reference after
					// reading the text, so repeated reads do not pile up local references.
					return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod ("getValue.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteAutorunFileCommand']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("setValue", "(Ljava/lang/String;)V", "GetSetValue_Ljava_lang_String_Handler")]
			set {
				const string __id = "setValue.(Ljava/lang/String;)V";
				// Unlike the object setter above, this setter must create a Java string, which
				// gives this method a local reference that it owns.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// The local reference is released here, in the finally block, so it is freed
					// even when the Java setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteAutorunFileCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/WriteAutorunFileCommand;", "")]
		public static unsafe new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand SynchronousCommand ()
		{
			// This static factory hides the base class's SynchronousCommand so that callers get
			// this type back. It invokes the Java static method and wraps the returned local
			// reference.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/WriteAutorunFileCommand;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteAutorunFileCommand> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the Java class name and the managed type. Every member above resolves its JNI
		/// calls through this table, and the static field is initialized before any of those calls
		/// can use it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/WriteAutorunFileCommand", typeof (WriteAutorunFileCommand));
	}
	#pragma warning restore 1591
}
