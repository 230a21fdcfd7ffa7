using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	/// <java-name>com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandResponderBase</java-name>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandResponderBase", DoNotGenerateAcw=true)]
	internal class AsciiCommandResponderBaseInvoker : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandResponderBase {
		public AsciiCommandResponderBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Separate member table keyed to this type, so resolution reports this type as the managed
		/// peer.
		/// </summary>
		internal static readonly new JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandResponderBase", typeof (AsciiCommandResponderBaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	}
}
