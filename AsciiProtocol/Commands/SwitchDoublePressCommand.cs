/*
 * Makes a Java command class derived from SwitchPressCommand usable from C#, and adds only ways to
 * create it: a no-argument constructor and two static SynchronousCommand factories, one taking an
 * int. Duration, the TriState flags and the Implements checks are inherited. Those inherited
 * members run through SwitchPressCommand's own member table, not the one declared here.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressCommand", DoNotGenerateAcw=true)]
	public class SwitchDoublePressCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchPressCommand {
		/// <summary>
		/// Hides the base class's table. Only the members declared in this file resolve their id
		/// strings against it.
		/// </summary>
		internal new static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressCommand", typeof (SwitchDoublePressCommand));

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

		protected SwitchDoublePressCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressCommand']/constructor[@name='SwitchDoublePressCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe SwitchDoublePressCommand ()
		: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// An existing binding means the Java object is already there, so no second one is
			// created.
			if (Handle != IntPtr.Zero)
				return;
	
			try {
				// The same two-phase creation as the other command peers: start with the runtime
				// type, adopt the handle, then run the ()V constructor.
				var __id_ctor = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__id_ctor.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchDoublePressCommand SynchronousCommand ()
		{
			// Static Java factory with no arguments. Its object result is wrapped as a
			// SwitchDoublePressCommand peer that owns the local reference.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressCommand;";
		
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchDoublePressCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchDoublePressCommand']/method[@name='synchronousCommand' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("synchronousCommand", "(I)Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchDoublePressCommand SynchronousCommand (int p0)
		{
			const string __id = "synchronousCommand.(I)Lcom/uk/cynenia/rfid/asciiprotocol/commands/SwitchDoublePressCommand;";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchDoublePressCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

	}
}
