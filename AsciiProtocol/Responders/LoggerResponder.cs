/*
 * Exposes the Java LoggerResponder to .NET as a thin peer wrapper with no managed fields, so all
 * response state lives in the Java object. Text lines go in through ProcessReceivedLine, while
 * IsResponseFinished and ClearLastResponse read and reset that Java-side state; each call is made
 * non-virtually through the JNI member table in _members.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='LoggerResponder']"
	[global::Android.Runtime.RegisterAttribute ("com/uk/cynenia/rfid/asciiprotocol/responders/LoggerResponder", DoNotGenerateAcw=true)]
	public partial class LoggerResponder : global::Java.Lang.Object, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder {
		/// <summary>
		/// Ties the JNI class name to this managed type; every constructor and method call below is
		/// resolved through this table, so the class string has to match the Java class exactly.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/LoggerResponder", typeof (LoggerResponder));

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

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists; transfer says whether the
		/// wrapper takes over the JNI reference it is given.
		/// </summary>
		protected LoggerResponder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='LoggerResponder']/constructor[@name='LoggerResponder' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe LoggerResponder () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java peer is already attached, so a second Java object
			// must not be created.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// StartCreateInstance obtains a Java instance for GetType(), SetHandle binds it to
				// this wrapper and takes over its local reference, and FinishCreateInstance then
				// runs the no-argument Java constructor on it.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		public unsafe bool IsResponseFinished {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='LoggerResponder']/method[@name='isResponseFinished' and count(parameter)=0]"
			[Register ("isResponseFinished", "()Z", "GetIsResponseFinishedHandler")]
			get {
				// Non-virtual dispatch runs the LoggerResponder Java method itself, even on a Java
				// object whose class overrides it.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("isResponseFinished.()Z", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='LoggerResponder']/method[@name='clearLastResponse' and count(parameter)=0]"
		[Register ("clearLastResponse", "()V", "")]
		public unsafe void ClearLastResponse ()
		{
			_members.InstanceMethods.InvokeNonvirtualVoidMethod ("clearLastResponse.()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='LoggerResponder']/method[@name='processReceivedLine' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("processReceivedLine", "(Ljava/lang/String;Z)Z", "")]
		public unsafe bool ProcessReceivedLine (string p0, bool p1)
		{
			// The .NET string becomes a JNI local reference that must be released after the call.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("processReceivedLine.(Ljava/lang/String;Z)Z", this, __args);
			} finally {
				// Released in finally so the reference is freed even when the Java method throws,
				// and repeated per-line calls do not fill the local reference table.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
