/*
 * Binds the Java FactoryDefaultsCommand class, a subclass of AsciiSelfResponderCommandBase, to C#
 * over JNI. A new instance creates its Java object through the no-argument Java constructor.
 * SynchronousCommand calls a static Java factory instead and wraps the object it returns. Every
 * JNI lookup goes through the _members field declared at the end of the class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='FactoryDefaultsCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/FactoryDefaultsCommand", DoNotGenerateAcw=true)]
	public class FactoryDefaultsCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase {
		/// <summary>
		/// new hides the base class's class_ref, so this type resolves its own Java class rather
		/// than the base class's.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// JniPeerMembers and ThresholdType are overridden so that calls made through base-class
		/// code use this class's lookups.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected FactoryDefaultsCommand (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='FactoryDefaultsCommand']/constructor[@name='FactoryDefaultsCommand' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FactoryDefaultsCommand () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// If a Java object is already bound to this instance, no second one is created.
			if (Handle != IntPtr.Zero)
				return;

			// ()V is the signature of a constructor with no arguments, so null replaces the
			// argument array in both creation steps.
			const string __id = "()V";
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
			SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='FactoryDefaultsCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[global::Android.Runtime.Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/FactoryDefaultsCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.FactoryDefaultsCommand SynchronousCommand ()
		{
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/FactoryDefaultsCommand;";
			// The static Java method needs no instance; GetObject wraps the returned local
			// reference and takes ownership of it.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.FactoryDefaultsCommand> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Although declared last, this is initialised before first use, because C# runs static
		/// field initialisers before any static field of the class is read.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/FactoryDefaultsCommand", typeof (FactoryDefaultsCommand));
	}
}
