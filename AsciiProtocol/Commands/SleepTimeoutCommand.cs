/*
 * Makes a Java sleep-timeout command usable from managed code: an int Duration, three TriState
 * flags, three boolean queries and two static factories, each forwarding through JNI via the
 * shared _members table. Instance members call the Java object bound by the public constructor,
 * while MinimumDuration, MaximumDuration and the factories call static Java methods and need no
 * instance. Int and bool results come back as plain values; object results are wrapped as managed
 * peers that take over the returned reference, and object setters pass a handle or a null
 * reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']"
    [global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/SleepTimeoutCommand", DoNotGenerateAcw=true)]
    public class SleepTimeoutCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters
    {
        /// <summary>
        /// Raw JNI handle of the Java class resolved by _members, the same value ThresholdClass
        /// returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returns this class's own table so lookups resolve against this Java class rather than
        /// the base class's.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Both threshold values come from _members, keeping them tied to the Java class and
        /// managed type the table was built for.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds to an existing Java object; transfer says whether the base class takes over the
        /// given reference.
        /// </summary>
        protected SleepTimeoutCommand (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/constructor[@name='SleepTimeoutCommand' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe SleepTimeoutCommand ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A bound handle means the Java object already exists, as when Java activates this
            // peer, so no second instance is created.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // GetType() lets a managed subclass be created as its own Java type; "()V" chooses the
            // Java constructor with no arguments.
            var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // The handle is attached before FinishCreateInstance, which acts on this peer;
            // TransferLocalRef hands the local reference to this object.
            SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='getDuration' and count(parameter)=0]"
        public unsafe int Duration {
            [global::Android.Runtime.Register ("getDuration", "()I", "GetGetDurationHandler")]
            get {
                // "()I" marks a getter with no arguments returning a Java int, which maps directly
                // to a C# int.
                const string __id = "getDuration.()I";
                // Primitive result: nothing to wrap or release, unlike the TriState getters below.
                var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
                return __rm;
            }
            [global::Android.Runtime.Register ("setDuration", "(I)V", "GetSetDuration_IHandler")]
            set {
                const string __id = "setDuration.(I)V";
                // One stack slot holds the single int argument for the call.
                var __args = stackalloc JniArgumentValue [1];
                // The int is passed by value, so there is no null case here; the managed side
                // passes it on without comparing it to MinimumDuration or MaximumDuration.
                __args [0] = new JniArgumentValue (value);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='getMaximumDuration' and count(parameter)=0]"
        public static unsafe int MaximumDuration {
            [global::Android.Runtime.Register ("getMaximumDuration", "()I", "GetGetMaximumDurationHandler")]
            get {
                const string __id = "getMaximumDuration.()I";
                // Static call on the Java class, so no instance or handle is needed; the value is
                // fetched from Java on every read and not stored here.
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='getMinimumDuration' and count(parameter)=0]"
        public static unsafe int MinimumDuration {
            [global::Android.Runtime.Register ("getMinimumDuration", "()I", "GetGetMinimumDurationHandler")]
            get {
                const string __id = "getMinimumDuration.()I";
                // Like MaximumDuration, fetched by a static JNI call on each read, with no value
                // kept on the managed side.
                var __rm = _members.StaticMethods.InvokeInt32Method (__id, null);
                return __rm;
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='getReadParameters' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
            [global::Android.Runtime.Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
            get {
                // The TriState getters call the Java getter on this class directly and wrap the
                // returned reference; a null Java result gives null.
                const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
            set {
                const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
                var __args = stackalloc JniArgumentValue [1];
                // A null TriState is forwarded as a null reference; otherwise the value's Handle
                // is passed and stays owned by its managed peer.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='getResetParameters' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
            [global::Android.Runtime.Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
            get {
                // Same pattern as ReadParameters, with its own Java getter and setter pair named
                // in the ids.
                const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
            set {
                const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
                var __args = stackalloc JniArgumentValue [1];
                // Null is not rejected on the managed side; it reaches Java as a null reference.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
            [global::Android.Runtime.Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
            get {
                const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
                // Each read makes a fresh JNI call, so the value always reflects what the Java
                // object currently holds.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
            set {
                const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
                var __args = stackalloc JniArgumentValue [1];
                // Handle is read only after the null check, so it is never read from a null value.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
        [global::Android.Runtime.Register ("implementsReadParameters", "()Z", "")]
        public unsafe bool ImplementsReadParameters ()
        {
            // "()Z" marks a Java boolean return with no arguments; InvokeNonvirtualBooleanMethod
            // yields it as a C# bool.
            const string __id = "implementsReadParameters.()Z";
            // Calls the method as declared on this Java class, not through a Java-side override.
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
        [global::Android.Runtime.Register ("implementsResetParameters", "()Z", "")]
        public unsafe bool ImplementsResetParameters ()
        {
            const string __id = "implementsResetParameters.()Z";
            // Same nonvirtual boolean call as ImplementsReadParameters, for its own Java method.
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
        [global::Android.Runtime.Register ("implementsTakeNoAction", "()Z", "")]
        public unsafe bool ImplementsTakeNoAction ()
        {
            const string __id = "implementsTakeNoAction.()Z";
            // Nothing is stored on the managed side; each call asks Java again.
            var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
            return __rm;
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
        [global::Android.Runtime.Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SleepTimeoutCommand;", "")]
        public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SleepTimeoutCommand SynchronousCommand ()
        {
            // No arguments are passed, so the args pointer is null; the Java static factory
            // decides how the returned command is built.
            const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/SleepTimeoutCommand;";
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // Bound through GetObject rather than the public constructor; a null Java result gives
            // null.
            return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SleepTimeoutCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='SleepTimeoutCommand']/method[@name='synchronousCommand' and count(parameter)=1 and parameter[1][@type='int']]"
        [global::Android.Runtime.Register ("synchronousCommand", "(I)Lcom/uk/cynenia/rfid/asciiprotocol/commands/SleepTimeoutCommand;", "")]
        public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SleepTimeoutCommand SynchronousCommand (int p0)
        {
            // The "(I)" in the id is what selects this Java overload over the no-argument one;
            // both share the name synchronousCommand.
            const string __id = "synchronousCommand.(I)Lcom/uk/cynenia/rfid/asciiprotocol/commands/SleepTimeoutCommand;";
            var __args = stackalloc JniArgumentValue [1];
            // p0 is passed unchanged as the only JNI argument; nothing checks its range on the
            // managed side.
            __args [0] = new JniArgumentValue (p0);
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            // The returned reference is taken over by GetObject and wrapped as a
            // SleepTimeoutCommand; null from Java gives null.
            return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.SleepTimeoutCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Created once at type initialisation and shared by every member above; the Java class
        /// path matches the Register attribute.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/SleepTimeoutCommand", typeof (SleepTimeoutCommand));
    }
}
