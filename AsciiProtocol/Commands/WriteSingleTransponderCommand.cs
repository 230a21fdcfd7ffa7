/*
 * Exposes a Java transponder-memory write command to managed code. Every instance property calls
 * the Java accessor of this exact class through non-virtual JNI dispatch. Because of that, these
 * properties cannot be overridden from managed code, and none of their values is held on the
 * managed side. Each read or write crosses into the Java object, and _members supplies the class
 * and method lookups for all of them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteSingleTransponderCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/WriteSingleTransponderCommand", DoNotGenerateAcw=true)]
	#pragma warning disable 1591
	public class WriteSingleTransponderCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.TransponderMemoryCommandBase {
		/// <summary>
		/// This is the JNI handle of the Java class, read from _members. It hides the base class's
		/// class_ref.
		/// </summary>
		internal new static IntPtr class_ref {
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

		/// <summary>
		/// Wraps an existing Java object; the transfer argument decides whether this wrapper owns
		/// the JNI reference.
		/// </summary>
		protected WriteSingleTransponderCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe WriteSingleTransponderCommand ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the Java peer is already bound, there is nothing more to create.
			if (Handle != IntPtr.Zero)
				return;

			// The Java object is allocated for the runtime type from GetType(). The wrapper takes
			// ownership of the local reference, and then the no-argument Java constructor runs.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// Read-only. Each read is a fresh non-virtual boolean JNI call to isTransponderFound, so
		/// the result reflects the Java object's state at that moment.
		/// </summary>
		public unsafe bool IsTransponderFound {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteSingleTransponderCommand']/method[@name='isTransponderFound' and count(parameter)=0]"
			[Register ("isTransponderFound", "()Z", "GetIsTransponderFoundHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isTransponderFound.()Z", this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// The callback object lives on the Java side. The getter wraps whatever reference the Java
		/// object returns, and GetObject takes over that local reference.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate TransponderReceivedDelegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteSingleTransponderCommand']/method[@name='getTransponderReceivedDelegate' and count(parameter)=0]"
			[Register ("getTransponderReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", "GetGetTransponderReceivedDelegateHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTransponderReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteSingleTransponderCommand']/method[@name='setTransponderReceivedDelegate' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.ITransponderReceivedDelegate']]"
			[Register ("setTransponderReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V", "GetSetTransponderReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ITransponderReceivedDelegate_Handler")]
			set {
				const string __id = "setTransponderReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V";
				// A null value clears the callback on the Java side by passing a Java null.
				// Otherwise the existing handle is passed and no reference needs to be freed.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Read-only. The count comes from a non-virtual int JNI call on every access and is not
		/// stored here.
		/// </summary>
		public unsafe int WordsWritten {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteSingleTransponderCommand']/method[@name='getWordsWritten' and count(parameter)=0]"
			[Register ("getWordsWritten", "()I", "GetGetWordsWrittenHandler")]
			get {
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getWordsWritten.()I", this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteSingleTransponderCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/WriteSingleTransponderCommand;", "")]
		public static unsafe new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteSingleTransponderCommand SynchronousCommand ()
		{
			// Static factory for this type that hides the base version. It calls the Java static
			// method and wraps the local reference it returns.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/WriteSingleTransponderCommand;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteSingleTransponderCommand> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// The member table shared by every property and constructor in this class; it is keyed by
		/// the Java class name.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/WriteSingleTransponderCommand", typeof (WriteSingleTransponderCommand));
	}
	#pragma warning restore 1591
}
