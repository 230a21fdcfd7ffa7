/*
 * Makes a Java sleep command usable from managed code; it adds no properties, only a no-argument
 * constructor and a static factory, both routed through the JNI member table _members for this
 * Java class.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepCommand']"
    [global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SleepCommand", DoNotGenerateAcw=true)]
    public class SleepCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase
    {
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

        protected SleepCommand (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepCommand']/constructor[@name='SleepCommand' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SleepCommand ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // Skips creation when a Java object is already bound, as when the peer is being
            // activated from Java, so that instance is kept.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // GetType() lets a managed subclass be created as its own Java type; the handle is set
            // before FinishCreateInstance so that step works on this peer.
            var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
        [global::Android.Runtime.Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SleepCommand;", "")]
        public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SleepCommand SynchronousCommand ()
        {
            const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SleepCommand;";
            // Static call on the Java class with no arguments; the command comes from the Java
            // factory, not from the public constructor.
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // GetObject takes over the returned local reference; a null Java result gives null.
            return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SleepCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Shared by every member of this class; the Java class path matches the Register
        /// attribute.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SleepCommand", typeof (SleepCommand));
    }
}
