/*
 * Exposes a Java command object to C# through JNI. Each instance is tied to one Java object by its
 * Handle, and every call is forwarded by method name and JNI signature through the shared _members
 * lookup. The public constructor builds a new Java object, while SynchronousCommand asks the Java
 * class for an instance and wraps the reference it returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AbortCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/AbortCommand", DoNotGenerateAcw=true)]
	public class AbortCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand {
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Wraps a Java reference that already exists without creating a new Java object; GetObject
		/// uses this form when Java hands back an AbortCommand.
		/// </summary>
		protected AbortCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AbortCommand']/constructor[@name='AbortCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AbortCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A Java peer may already be attached by the time this body runs; returning here keeps
			// a second Java object from being created.
			if (Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a derived managed class get its own Java class. The
			// handle must be set before FinishCreateInstance, which runs the Java no-argument
			// constructor on that object.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AbortCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/AbortCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.AbortCommand SynchronousCommand ()
		{
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/AbortCommand;";
			
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// TransferLocalRef gives the local reference to GetObject, which releases it, so
			// nothing here deletes __rm.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.AbortCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/AbortCommand", typeof (AbortCommand));
	}
}
