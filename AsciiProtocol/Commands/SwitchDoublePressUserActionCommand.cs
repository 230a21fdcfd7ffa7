/*
 * Makes a Java command class derived from SwitchPressUserActionCommand usable from C#. It declares
 * only a no-argument constructor and a static SynchronousCommand factory; every other member is
 * inherited. Both paths obtain the Java object over JNI and bind it to a managed peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressUserActionCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressUserActionCommand", DoNotGenerateAcw=true)]
	public class SwitchDoublePressUserActionCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchPressUserActionCommand {
		/// <summary>
		/// Own member table. It hides the base's, so the constructor and factory here bind against
		/// this Java class.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressUserActionCommand", typeof (SwitchDoublePressUserActionCommand));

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

		protected SwitchDoublePressUserActionCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressUserActionCommand']/constructor[@name='SwitchDoublePressUserActionCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SwitchDoublePressUserActionCommand ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Creation is skipped when the instance is already bound to a Java object.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// Two-phase creation: start with GetType() so a managed subclass gets its own Java
				// type, adopt the handle, then run the ()V constructor.
				var __id_ctor = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id_ctor.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressUserActionCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressUserActionCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchDoublePressUserActionCommand SynchronousCommand ()
		{
			// Static factory whose result wraps the returned local reference as a peer of this
			// type.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressUserActionCommand;";
		
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchDoublePressUserActionCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
