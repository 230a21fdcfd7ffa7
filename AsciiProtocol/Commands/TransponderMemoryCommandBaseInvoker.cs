/*
 * Gives a Java TransponderMemoryCommandBase object a concrete managed wrapper that only adopts an
 * existing handle and reports that Java class's member table.
 */
using System;

using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/TransponderMemoryCommandBase", DoNotGenerateAcw=true)]
	internal class TransponderMemoryCommandBaseInvoker : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.TransponderMemoryCommandBase {
		/// <summary>
		/// This member table is bound to the Java class and to this wrapper type, and both
		/// overrides below read from it. Member lookups made through the base therefore resolve
		/// against that Java class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/TransponderMemoryCommandBase", typeof (TransponderMemoryCommandBaseInvoker));

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only way to create an instance: it adopts an existing Java reference. The
		/// transfer argument decides whether the local reference is released once the wrapper keeps
		/// it.
		/// </summary>
		public TransponderMemoryCommandBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
	}
}
