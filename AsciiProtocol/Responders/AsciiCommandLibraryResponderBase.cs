/*
 * Binds an abstract Java responder base class that sits between AsciiCommandResponderBase and
 * concrete responders. Subclasses pass a string to the protected constructor, and a boolean flag
 * is read and set through nonvirtual Java calls. The internal invoker type lets the runtime wrap
 * Java instances of this abstract class, since the abstract type cannot be created directly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders
{
    [Register("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandLibraryResponderBase", DoNotGenerateAcw = true)]
    public abstract class AsciiCommandLibraryResponderBase : AsciiCommandResponderBase
    {
        /// <summary>
        /// A literal copy of the Java LibraryCommandId field, so its value must match the Java
        /// side.
        /// </summary>
        [Register("LibraryCommandId")]
        public const string LibraryCommandId = "LCMD";

        /// <summary>
        /// This table belongs to this class only and hides the one on AsciiCommandResponderBase;
        /// the calls below use it, so they resolve against this Java class.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandLibraryResponderBase", typeof(AsciiCommandLibraryResponderBase));

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java responder; subclasses and the invoker pass through to the base
        /// wrapper constructor.
        /// </summary>
        protected AsciiCommandLibraryResponderBase(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// Protected because the type is abstract: only a subclass can start creating the Java
        /// object, and the string goes to the Java constructor as a local reference deleted in
        /// finally.
        /// </summary>
        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        protected unsafe AsciiCommandLibraryResponderBase(string p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;)V";

            if (Handle != IntPtr.Zero)
                return;

            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        /// <summary>
        /// Returns the Java flag through a nonvirtual call, so this class's Java implementation
        /// answers even if a subclass overrides it.
        /// </summary>
        [Register("captureNonLibraryResponses", "()Z", "")]
        public unsafe bool CaptureNonLibraryResponses()
        {
            return _members.InstanceMethods.InvokeNonvirtualBooleanMethod("captureNonLibraryResponses.()Z", this, null);
        }

        /// <summary>
        /// Sets the same flag that CaptureNonLibraryResponses reads, passing the bool unchanged in
        /// one argument slot.
        /// </summary>
        [Register("setCaptureNonLibraryResponses", "(Z)V", "")]
        public unsafe void SetCaptureNonLibraryResponses(bool p0)
        {
            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            args[0] = new JniArgumentValue(p0);
            _members.InstanceMethods.InvokeNonvirtualVoidMethod("setCaptureNonLibraryResponses.(Z)V", this, args);
        }
    }

    /// <summary>
    /// A concrete subclass the runtime can create when a Java object of this abstract class has to
    /// be shown to .NET; it adds no Java methods of its own.
    /// </summary>
    [Register("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandLibraryResponderBase", DoNotGenerateAcw = true)]
    internal class AsciiCommandLibraryResponderBaseInvoker : AsciiCommandLibraryResponderBase
    {
        /// <summary>
        /// Hides the base table with a plain JniPeerMembers whose managed type is the invoker, so
        /// ThresholdType reports the invoker type.
        /// </summary>
        internal static new readonly JniPeerMembers _members = new JniPeerMembers("com/uk/cynenia/rfid/asciiprotocol/responders/AsciiCommandLibraryResponderBase", typeof(AsciiCommandLibraryResponderBaseInvoker));

        /// <summary>
        /// Only wraps existing Java objects; it has no constructor that creates a new Java
        /// instance.
        /// </summary>
        public AsciiCommandLibraryResponderBaseInvoker(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }
    }
}
