/*
 * Binds a Java abstract class that is both an AsciiCommandLibraryResponderBase and an
 * IAsciiCommand, so C# can subclass or wrap it. The constructor passes a single string to the Java
 * constructor. The two properties read and write a double wait time and the responder used for
 * synchronous work. All members forward over JNI through the shared _members table, and
 * AsciiSelfResponderCommandBaseInvoker gives the runtime a concrete type for Java instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiSelfResponderCommandBase", DoNotGenerateAcw=true)]
	public abstract class AsciiSelfResponderCommandBase : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiCommandLibraryResponderBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand {
		/// <summary>
		/// JNI handle of this Java class; new hides the parent's class_ref so this level reports
		/// its own class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase._members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// These report this binding level's Java class and managed type, letting the runtime tell
		/// a plain wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AsciiSelfResponderCommandBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		protected unsafe AsciiSelfResponderCommandBase (string p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a derived constructor or the runtime has already bound a Java
			// object to this instance.
			if (Handle != IntPtr.Zero)
				return;

			// p0 becomes a Java string local reference used by both construction steps. It is
			// deleted in finally whether or not construction throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// GetType() makes a managed subclass create an instance of its own Java class; the
				// handle is set before FinishCreateInstance runs the Java constructor with the
				// same argument.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		public unsafe double MaxSynchronousWaitTime {
			[Register ("getMaxSynchronousWaitTime", "()D", "GetGetMaxSynchronousWaitTimeHandler")]
			get {
				// Read and written nonvirtually, so the Java implementation in this class handles
				// both directions directly.
				return _members.InstanceMethods.InvokeNonvirtualDoubleMethod ("getMaxSynchronousWaitTime.()D", this, null);
			}
			[Register ("setMaxSynchronousWaitTime", "(D)V", "GetSetMaxSynchronousWaitTime_DHandler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setMaxSynchronousWaitTime.(D)V", this, __args);
			}
		}

		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder SynchronousCommandResponder {
			[Register ("getSynchronousCommandResponder", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;", "GetGetSynchronousCommandResponderHandler")]
			get {
				// TransferLocalRef frees the returned local reference. A Java object without a
				// managed peer is wrapped, using the interface's invoker when its class has no
				// binding, and a Java null gives null.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSynchronousCommandResponder.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setSynchronousCommandResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", "GetSetSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler")]
			set {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Null is sent as a Java null; otherwise the value is cast to Java.Lang.Object to
				// get its handle.
				__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("setSynchronousCommandResponder.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", this, __args);
			}
		}

		/// <summary>
		/// Member table resolving and caching the Java method IDs named above; new hides the
		/// parent's table.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiSelfResponderCommandBase", typeof (AsciiSelfResponderCommandBase));
	}

	/// <summary>
	/// Concrete wrapper the runtime uses when a Java instance of this abstract class must be
	/// returned as an AsciiSelfResponderCommandBase.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiSelfResponderCommandBase", DoNotGenerateAcw=true)]
	internal class AsciiSelfResponderCommandBaseInvoker : AsciiSelfResponderCommandBase {

		public AsciiSelfResponderCommandBaseInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
		}
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Table keyed to the invoker type, so ThresholdType reports the invoker and not the
		/// abstract class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiSelfResponderCommandBase", typeof (AsciiSelfResponderCommandBaseInvoker));
	}

}
