/*
 * Binds a Java command class that extends SwitchPressCommand and declares nothing of its own
 * beyond constructors. All behaviour comes from the base type; this type only ties the managed
 * class to its Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SwitchPressUserActionCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchPressUserActionCommand", DoNotGenerateAcw=true)]
	public partial class SwitchPressUserActionCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SwitchPressCommand {
		/// <summary>
		/// The new keyword hides the base class's peer members, so lookups in this type resolve
		/// against this Java class instead of SwitchPressCommand's.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SwitchPressUserActionCommand", typeof (SwitchPressUserActionCommand));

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

		protected SwitchPressUserActionCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "()V", "")]
		public unsafe SwitchPressUserActionCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// A nonzero handle means a Java instance is already bound to this object, as when Java
			// created it first; returning early keeps a second Java instance from being made.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// Passing the runtime type lets a managed subclass get its own Java class. SetHandle
			// then takes over the new local reference, and FinishCreateInstance completes
			// construction.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}
	}
}
