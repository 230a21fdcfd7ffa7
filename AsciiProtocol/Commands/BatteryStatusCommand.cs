/*
 * Wraps a Java command object through JNI and exposes two read-only results, an int level and a
 * ChargeState object. Both getters call Java non-virtually through the static _members table, so
 * each read goes back to the Java object. Instances come from the public constructor, which
 * creates the Java object, or from the static SynchronousCommand factory.
 */
using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BatteryStatusCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/BatteryStatusCommand", DoNotGenerateAcw=true)]
	public class BatteryStatusCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase {
		internal static IntPtr class_ref {
			get {
				return global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BatteryStatusCommand._members.JniPeerType.PeerReference.Handle;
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
		/// Wraps an existing Java object. transfer decides whether the wrapper owns the reference.
		/// </summary>
		protected BatteryStatusCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BatteryStatusCommand']/constructor[@name='BatteryStatusCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BatteryStatusCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so no new Java object is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle is set before FinishCreateInstance runs the Java constructor on it, and
			// the local reference passes to the wrapper.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Static table that caches the method IDs looked up by each __id below.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/BatteryStatusCommand", typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BatteryStatusCommand));

		/// <summary>
		/// Read-only, because only the Java getter is bound. The int arrives by value, with no null
		/// case and no range check here.
		/// </summary>
		public unsafe int BatteryLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BatteryStatusCommand']/method[@name='getBatteryLevel' and count(parameter)=0]"
			[Register ("getBatteryLevel", "()I", "GetGetBatteryLevelHandler")]
			get {
				// "()I" means no arguments and an int result.
				const string __id = "getBatteryLevel.()I";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		/// <summary>
		/// ChargeState is a Java object type, so this value can be null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.ChargeState ChargeStatus {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BatteryStatusCommand']/method[@name='getChargeStatus' and count(parameter)=0]"
			[Register ("getChargeStatus", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/ChargeState;", "GetGetChargeStatusHandler")]
			get {
				const string __id = "getChargeStatus.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/ChargeState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Takes ownership of the local reference, and yields null for a Java null.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.ChargeState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BatteryStatusCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/BatteryStatusCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BatteryStatusCommand SynchronousCommand ()
		{
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/BatteryStatusCommand;";
		
			// A static Java call with no arguments, so it needs no instance.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned object as BatteryStatusCommand, or gives null if Java returned
			// null.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BatteryStatusCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
