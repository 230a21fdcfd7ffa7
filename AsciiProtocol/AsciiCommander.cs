/*
 * Binds the Java AsciiCommander class of the RFID reader's ASCII protocol library to C# through
 * the Java.Interop layer of Xamarin.Android. Each member calls the Java method of the same name
 * over JNI on the wrapped Java object. A managed instance either wraps an existing Java reference
 * or, through the Context constructor, creates a new Java object. The responder methods pass their
 * responder straight to Java, and ExecuteCommand sends an IAsciiCommand the same way. The wrapper
 * keeps no state of its own beyond the Java handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol']/class[@name='AsciiCommander']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/AsciiCommander", DoNotGenerateAcw=true)]
	public partial class AsciiCommander : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecuting {
		/// <summary>
		/// _members caches the JNI class and method lookups for the Java class named here, and
		/// every member below goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/AsciiCommander", typeof (AsciiCommander));

		/// <summary>
		/// This property and ThresholdClass both return the JNI handle of the same Java class.
		/// </summary>
		internal static IntPtr class_ref {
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
		/// Wraps an existing Java object; transfer says whether this wrapper takes over the JNI
		/// reference.
		/// </summary>
		protected AsciiCommander (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Landroid/content/Context;)V", "")]
		public unsafe AsciiCommander (global::Android.Content.Context p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// This is the JNI signature of a Java constructor that takes one
			// android.content.Context and returns nothing.
			const string __id = "(Landroid/content/Context;)V";

			// A non-zero Handle means a Java object is already bound to this instance, so the
			// constructor returns without creating a second one.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// The argument array lives on the stack for this call only, and a null context is
			// passed as a null JNI reference.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			// StartCreateInstance obtains the Java object, SetHandle binds it to this wrapper and
			// takes ownership of the local reference, and FinishCreateInstance completes the Java
			// construction with the same arguments. The handle is bound between the two steps so
			// that the second step sees this instance.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		public unsafe bool IsConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol']/class[@name='AsciiCommander']/method[@name='isConnected' and count(parameter)=0]"
			[Register ("isConnected", "()Z", "")]
			get {
				// __id is the Java method name followed by its JNI signature; ()Z means no
				// arguments and a boolean result.
				const string __id = "isConnected.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe bool IsResponsive {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol']/class[@name='AsciiCommander']/method[@name='isResponsive' and count(parameter)=0]"
			[Register ("isResponsive", "()Z", "")]
			get {
				// This follows the same pattern as IsConnected and asks Java each time, so the
				// value is never cached.
				const string __id = "isResponsive.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		public unsafe global::Java.Lang.IIterable ResponderChain {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol']/class[@name='AsciiCommander']/method[@name='getResponderChain' and count(parameter)=0]"
			[Register ("getResponderChain", "()Ljava/lang/Iterable;", "")]
			get {
				const string __id = "getResponderChain.()Ljava/lang/Iterable;";
				try {
					// The Java method returns a local reference.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetObject wraps that reference as an IIterable and, through
					// TransferLocalRef, takes ownership of it.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.IIterable> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		[Register ("addResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", "")]
		public unsafe void AddResponder (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0)
		{
			const string __id = "addResponder.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// p0 is cast to Java.Lang.Object to get its handle, so a responder that is not one
				// throws InvalidCastException, and a null responder goes across as a null
				// reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("addSynchronousResponder", "()V", "")]
		public unsafe void AddSynchronousResponder ()
		{
			// The method takes no arguments, so null is passed in place of an argument array.
			const string __id = "addSynchronousResponder.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("clearResponders", "()V", "")]
		public unsafe void ClearResponders ()
		{
			const string __id = "clearResponders.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("executeCommand", "(Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;)V", "")]
		public unsafe void ExecuteCommand (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand p0)
		{
			const string __id = "executeCommand.(Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The command crosses to Java by its handle: an IAsciiCommand that is not a
				// Java.Lang.Object throws InvalidCastException on this cast, and a null command is
				// passed as null.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("permanentlyDisconnect", "()V", "")]
		public unsafe void PermanentlyDisconnect ()
		{
			// This passes straight to Java; since the wrapper holds no connection state,
			// IsConnected reports whatever Java returns afterwards.
			const string __id = "permanentlyDisconnect.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("removeResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", "")]
		public unsafe void RemoveResponder (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0)
		{
			const string __id = "removeResponder.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// This uses the same handle conversion as AddResponder, so the same responder
				// wrapper must be passed to remove it on the Java side.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		[Register ("removeSynchronousResponder", "()V", "")]
		public unsafe void RemoveSynchronousResponder ()
		{
			const string __id = "removeSynchronousResponder.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
