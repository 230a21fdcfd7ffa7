/*
 * Wraps a Java command object that has no properties of its own in this binding. Beyond the JNI
 * plumbing, it offers only the public constructor, which creates the Java object, and a static
 * SynchronousCommand factory that obtains one from Java. Anything else it does comes from the base
 * class.
 */
using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ExecuteAutorunFileCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/ExecuteAutorunFileCommand", DoNotGenerateAcw=true)]
	public class ExecuteAutorunFileCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase {
		internal static IntPtr class_ref {
			get {
				return global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ExecuteAutorunFileCommand._members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes base-class member lookups use this class's JNI type.
		/// </summary>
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
		/// Wraps an existing Java object. transfer decides who owns the reference.
		/// </summary>
		protected ExecuteAutorunFileCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ExecuteAutorunFileCommand']/constructor[@name='ExecuteAutorunFileCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe ExecuteAutorunFileCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// No new Java object is made when a peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// Set before FinishCreateInstance, because that call runs the Java constructor on this
			// object.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static table whose JNI name must match the Java class for the lookups to succeed.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/ExecuteAutorunFileCommand", typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ExecuteAutorunFileCommand));

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ExecuteAutorunFileCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ExecuteAutorunFileCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ExecuteAutorunFileCommand SynchronousCommand ()
		{
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ExecuteAutorunFileCommand;";
		
			// Static call with no arguments, so no instance is needed.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned object, or gives null if Java returned null.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ExecuteAutorunFileCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
