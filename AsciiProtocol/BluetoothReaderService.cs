/*
 * Exposes a Java Bluetooth reader connection object, and its two inner thread classes, to .NET
 * through JNI. Each public method packs its arguments into JniArgumentValue slots and calls the
 * Java method of the same name through the shared _members table, so the connection work itself
 * runs in Java. Each overridable method also has a static n_ callback and a getter that creates
 * its delegate once; the getter named in the Register attribute lets Java calls on a managed
 * subclass reach the .NET override. JNI local references made for string and array arguments are
 * released in finally blocks, and byte arrays are copied back after write in both directions.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol
{
    /// <summary>
    /// Binds to the existing Java class named here, and DoNotGenerateAcw stops a Java wrapper being
    /// generated for it, so this path must match the class in the Java library exactly.
    /// </summary>
    [Register("com/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService", DoNotGenerateAcw = true)]
    public class BluetoothReaderService : Java.Util.Observable
    {
        /// <summary>
        /// These constants are C# literals and are not read through JNI, so each value must stay
        /// equal to the Java field named in its Register attribute.
        /// </summary>
        [Register("DEVICE_NAME_KEY")]
        public const string DeviceNameKey = "device_name";

        [Register("MESSAGE_STATE_CHANGE")]
        public const int MessageStateChange = 1;

        [Register("REASON_KEY")]
        public const string ReasonKey = "reason";

        /// <summary>
        /// Connection state codes run from StateNone 0 to StateConnected 3; compare the int from
        /// State against these names rather than against bare numbers.
        /// </summary>
        [Register("STATE_CONNECTED")]
        public const int StateConnected = 3;

        [Register("STATE_CONNECTING")]
        public const int StateConnecting = 2;

        [Register("STATE_DISCONNECTED")]
        public const int StateDisconnected = 1;

        [Register("STATE_NONE")]
        public const int StateNone = 0;

        /// <summary>
        /// One table per bound Java class: it holds the class reference and looks up methods and
        /// fields by "name.signature" strings, so a mistyped string fails only at run time, not at
        /// build time.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService", typeof(BluetoothReaderService));

        /// <summary>
        /// Delegate caches, one per overridable Java method, each filled on the first request by
        /// its Get...Handler and reused afterwards; the static field keeps the delegate handed to
        /// JNI reachable.
        /// </summary>
        private static Delegate cb_getState;
        private static Delegate cb_connect_Landroid_bluetooth_BluetoothDevice_Z;
        private static Delegate cb_connected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_;
        private static Delegate cb_stop;
        private static Delegate cb_write_arrayB;

        /// <summary>
        /// JNI handle of the Java class itself, taken from _members.
        /// </summary>
        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType let the binding runtime tell this exact class apart
        /// from a managed subclass when it decides how to dispatch virtual calls.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps a Java object that already exists, for example one that reaches .NET through
        /// GetObject in the n_ callbacks; transfer says whether this wrapper takes over the
        /// reference it is given.
        /// </summary>
        protected BluetoothReaderService(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Landroid/os/Handler;)V", "")]
        public unsafe BluetoothReaderService(Android.OS.Handler p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // JNI signature of the Java constructor: one Handler argument and a void return.
            const string signature = "(Landroid/os/Handler;)V";

            // A non-zero Handle means a Java object is already bound to this wrapper, so no second
            // Java instance is created.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* args = stackalloc JniArgumentValue[1];
            // A null Handler is passed to Java as a null reference (IntPtr.Zero).
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            // StartCreateInstance creates the Java object, SetHandle takes ownership of its local
            // reference, and FinishCreateInstance runs the constructor; the handle has to be set
            // before the last step, so the order must stay.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, args);
        }

        /// <summary>
        /// Named by State's Register attribute; the delegate wrapping n_GetState is created on the
        /// first call and cached in cb_getState.
        /// </summary>
        private static Delegate GetGetStateHandler()
        {
            if (cb_getState == null)
                cb_getState = JNINativeWrapper.CreateDelegate(new Func<IntPtr, IntPtr, int>(n_GetState));
            return cb_getState;
        }

        /// <summary>
        /// Entry point for Java calls to getState: finds the managed wrapper for native__this
        /// without taking ownership, then reads State, so an override in a managed subclass
        /// supplies Java's answer.
        /// </summary>
        private static int n_GetState(IntPtr jnienv, IntPtr native__this)
        {
            BluetoothReaderService self = Java.Lang.Object.GetObject<BluetoothReaderService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return self.State;
        }

        public virtual unsafe int State
        {
            [Register("getState", "()I", "GetGetStateHandler")]
            get
            {
                return _members.InstanceMethods.InvokeVirtualInt32Method("getState.()I", this, null);
            }
        }

        private static Delegate GetConnect_Landroid_bluetooth_BluetoothDevice_ZHandler()
        {
            if (cb_connect_Landroid_bluetooth_BluetoothDevice_Z == null)
                cb_connect_Landroid_bluetooth_BluetoothDevice_Z = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, bool>(n_Connect_Landroid_bluetooth_BluetoothDevice_Z));
            return cb_connect_Landroid_bluetooth_BluetoothDevice_Z;
        }

        /// <summary>
        /// Both references belong to the JNI call frame, hence DoNotTransfer; the device wrapper is
        /// looked up before Connect is called on the resolved service.
        /// </summary>
        private static void n_Connect_Landroid_bluetooth_BluetoothDevice_Z(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
        {
            BluetoothReaderService self = Java.Lang.Object.GetObject<BluetoothReaderService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Bluetooth.BluetoothDevice p0 = Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothDevice>(native_p0, JniHandleOwnership.DoNotTransfer);
            self.Connect(p0, p1);
        }

        [Register("connect", "(Landroid/bluetooth/BluetoothDevice;Z)V", "GetConnect_Landroid_bluetooth_BluetoothDevice_ZHandler")]
        public virtual unsafe void Connect(Android.Bluetooth.BluetoothDevice p0, bool p1)
        {
            // Two slots: the device handle, or zero for null, and the bool passed unchanged to
            // Java connect.
            JniArgumentValue* args = stackalloc JniArgumentValue[2];
            args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
            args[1] = new JniArgumentValue(p1);
            _members.InstanceMethods.InvokeVirtualVoidMethod("connect.(Landroid/bluetooth/BluetoothDevice;Z)V", this, args);
        }

        private static Delegate GetConnected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_Handler()
        {
            if (cb_connected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_ == null)
                cb_connected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr>(n_Connected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_));
            return cb_connected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_;
        }

        /// <summary>
        /// The Java string is converted into a .NET string before Connected runs, so the override
        /// never sees the raw JNI reference.
        /// </summary>
        private static void n_Connected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_(IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, IntPtr native_p2)
        {
            BluetoothReaderService self = Java.Lang.Object.GetObject<BluetoothReaderService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            Android.Bluetooth.BluetoothSocket p0 = Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothSocket>(native_p0, JniHandleOwnership.DoNotTransfer);
            Android.Bluetooth.BluetoothDevice p1 = Java.Lang.Object.GetObject<Android.Bluetooth.BluetoothDevice>(native_p1, JniHandleOwnership.DoNotTransfer);
            string p2 = JNIEnv.GetString(native_p2, JniHandleOwnership.DoNotTransfer);
            self.Connected(p0, p1, p2);
        }

        [Register("connected", "(Landroid/bluetooth/BluetoothSocket;Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;)V", "GetConnected_Landroid_bluetooth_BluetoothSocket_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_Handler")]
        public virtual unsafe void Connected(Android.Bluetooth.BluetoothSocket p0, Android.Bluetooth.BluetoothDevice p1, string p2)
        {
            // NewString makes a JNI local reference for p2; the finally block deletes it even when
            // the Java call throws, so repeated calls do not pile up local references.
            IntPtr native_p2 = JNIEnv.NewString(p2);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // Null socket or device objects are passed to Java as zero handles.
                args[0] = new JniArgumentValue(p0 == null ? IntPtr.Zero : p0.Handle);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                args[2] = new JniArgumentValue(native_p2);
                _members.InstanceMethods.InvokeVirtualVoidMethod("connected.(Landroid/bluetooth/BluetoothSocket;Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;)V", this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p2);
            }
        }

        private static Delegate GetStopHandler()
        {
            if (cb_stop == null)
                cb_stop = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Stop));
            return cb_stop;
        }

        /// <summary>
        /// Java callback for stop: resolves the managed wrapper and calls Stop, so a managed
        /// override runs when Java calls stop.
        /// </summary>
        private static void n_Stop(IntPtr jnienv, IntPtr native__this)
        {
            BluetoothReaderService self = Java.Lang.Object.GetObject<BluetoothReaderService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            self.Stop();
        }

        [Register("stop", "()V", "GetStopHandler")]
        public virtual unsafe void Stop()
        {
            // No arguments, so args is null.
            _members.InstanceMethods.InvokeVirtualVoidMethod("stop.()V", this, null);
        }

        private static Delegate GetWrite_arrayBHandler()
        {
            if (cb_write_arrayB == null)
                cb_write_arrayB = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Write_arrayB));
            return cb_write_arrayB;
        }

        /// <summary>
        /// Copies the Java byte array into a new managed array, runs Write, then copies the managed
        /// contents back into the Java array, so any change an override makes to the bytes is seen
        /// by the Java caller; a null array skips the copy-back.
        /// </summary>
        private static void n_Write_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
        {
            BluetoothReaderService self = Java.Lang.Object.GetObject<BluetoothReaderService>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
            self.Write(p0);
            if (p0 != null)
                JNIEnv.CopyArray(p0, native_p0);
        }

        [Register("write", "([B)V", "GetWrite_arrayBHandler")]
        public virtual unsafe void Write(byte[] p0)
        {
            // NewArray copies p0 into a new Java array; after the Java call its contents are
            // copied back into p0, so a Java write that changes the buffer also changes the
            // caller's array.
            IntPtr native_p0 = JNIEnv.NewArray(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                _members.InstanceMethods.InvokeVirtualVoidMethod("write.([B)V", this, args);
            }
            finally
            {
                // When p0 is null the copy-back and the DeleteLocalRef are both skipped.
                if (p0 != null)
                {
                    JNIEnv.CopyArray(native_p0, p0);
                    JNIEnv.DeleteLocalRef(native_p0);
                }
            }
        }

        /// <summary>
        /// Wraps a Java inner class, marked by the $ in its name: its Java constructor takes the
        /// enclosing BluetoothReaderService as its first argument, and its own _members table is
        /// separate from the outer class's.
        /// </summary>
        [Register("com/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService$ConnectThread", DoNotGenerateAcw = true)]
        public class ConnectThread : Java.Lang.Thread
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService$ConnectThread", typeof(ConnectThread));

            private static Delegate cb_cancel;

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
            /// Wraps an existing Java ConnectThread without creating a new one.
            /// </summary>
            protected ConnectThread(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lcom/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService;Landroid/bluetooth/BluetoothDevice;Z)V", "")]
            public unsafe ConnectThread(BluetoothReaderService __self, Android.Bluetooth.BluetoothDevice p1, bool p2)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // Built at run time from the enclosing type's JNI name; for BluetoothReaderService
                // this gives the same
                // "(L...BluetoothReaderService;Landroid/bluetooth/BluetoothDevice;Z)V" string as
                // the Register attribute.
                string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/bluetooth/BluetoothDevice;Z)V";

                if (Handle != IntPtr.Zero)
                    return;

                JniArgumentValue* args = stackalloc JniArgumentValue[3];
                // __self fills the Java inner class's enclosing-instance parameter; a null service
                // is passed as a zero handle.
                args[0] = new JniArgumentValue(__self == null ? IntPtr.Zero : __self.Handle);
                args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                // The bool p2 is passed unchanged to the Java constructor.
                args[2] = new JniArgumentValue(p2);
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }

            /// <summary>
            /// Creates the delegate for n_Cancel once, stores it in cb_cancel, and returns the same
            /// one on later calls.
            /// </summary>
            private static Delegate GetCancelHandler()
            {
                if (cb_cancel == null)
                    cb_cancel = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Cancel));
                return cb_cancel;
            }

            /// <summary>
            /// Java callback for cancel: resolves the managed ConnectThread and calls Cancel, so a
            /// subclass override can respond.
            /// </summary>
            private static void n_Cancel(IntPtr jnienv, IntPtr native__this)
            {
                ConnectThread self = Java.Lang.Object.GetObject<ConnectThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                self.Cancel();
            }

            [Register("cancel", "()V", "GetCancelHandler")]
            public virtual unsafe void Cancel()
            {
                // Calls Java cancel()V on this thread object virtually, with no arguments.
                _members.InstanceMethods.InvokeVirtualVoidMethod("cancel.()V", this, null);
            }
        }

        /// <summary>
        /// Same wrapping pattern as ConnectThread, for the inner class whose constructor takes the
        /// enclosing service, a BluetoothSocket and a string; it adds a write method over byte
        /// arrays.
        /// </summary>
        [Register("com/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService$ConnectedThread", DoNotGenerateAcw = true)]
        public class ConnectedThread : Java.Lang.Thread
        {
            internal static readonly JniPeerMembers _members = new XAPeerMembers("com/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService$ConnectedThread", typeof(ConnectedThread));

            private static Delegate cb_cancel;
            private static Delegate cb_write_arrayB;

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

            protected ConnectedThread(IntPtr javaReference, JniHandleOwnership transfer)
                : base(javaReference, transfer)
            {
            }

            [Register(".ctor", "(Lcom/uk/cynenia/rfid/asciiprotocol/BluetoothReaderService;Landroid/bluetooth/BluetoothSocket;Ljava/lang/String;)V", "")]
            public unsafe ConnectedThread(BluetoothReaderService __self, Android.Bluetooth.BluetoothSocket p1, string p2)
                : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                // As in ConnectThread, the first parameter type comes from the enclosing class's
                // JNI name, so the signature matches the Register attribute above.
                string signature = "(L" + JNIEnv.GetJniName(GetType().DeclaringType) + ";Landroid/bluetooth/BluetoothSocket;Ljava/lang/String;)V";

                if (Handle != IntPtr.Zero)
                    return;

                // The string becomes a JNI local reference that the finally block deletes once
                // construction finishes or fails.
                IntPtr native_p2 = JNIEnv.NewString(p2);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[3];
                    args[0] = new JniArgumentValue(__self == null ? IntPtr.Zero : __self.Handle);
                    args[1] = new JniArgumentValue(p1 == null ? IntPtr.Zero : p1.Handle);
                    args[2] = new JniArgumentValue(native_p2);
                    // Creation follows the same three-step order as the other constructors: start,
                    // set the handle, then finish.
                    JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                    SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                    _members.InstanceMethods.FinishCreateInstance(signature, this, args);
                }
                finally
                {
                    JNIEnv.DeleteLocalRef(native_p2);
                }
            }

            private static Delegate GetCancelHandler()
            {
                if (cb_cancel == null)
                    cb_cancel = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr>(n_Cancel));
                return cb_cancel;
            }

            /// <summary>
            /// Java callback for cancel on the connected thread; it resolves the wrapper and calls
            /// Cancel.
            /// </summary>
            private static void n_Cancel(IntPtr jnienv, IntPtr native__this)
            {
                ConnectedThread self = Java.Lang.Object.GetObject<ConnectedThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                self.Cancel();
            }

            [Register("cancel", "()V", "GetCancelHandler")]
            public virtual unsafe void Cancel()
            {
                _members.InstanceMethods.InvokeVirtualVoidMethod("cancel.()V", this, null);
            }

            private static Delegate GetWrite_arrayBHandler()
            {
                if (cb_write_arrayB == null)
                    cb_write_arrayB = JNINativeWrapper.CreateDelegate(new Action<IntPtr, IntPtr, IntPtr>(n_Write_arrayB));
                return cb_write_arrayB;
            }

            /// <summary>
            /// Same copy-in, call, copy-back sequence as the outer class's n_Write_arrayB, here for
            /// the thread's own write.
            /// </summary>
            private static void n_Write_arrayB(IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
            {
                ConnectedThread self = Java.Lang.Object.GetObject<ConnectedThread>(jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                byte[] p0 = (byte[])JNIEnv.GetArray(native_p0, JniHandleOwnership.DoNotTransfer, typeof(byte));
                self.Write(p0);
                if (p0 != null)
                    JNIEnv.CopyArray(p0, native_p0);
            }

            [Register("write", "([B)V", "GetWrite_arrayBHandler")]
            public virtual unsafe void Write(byte[] p0)
            {
                // The byte buffer is copied into a new Java array for the call and copied back
                // afterwards, as in the outer Write.
                IntPtr native_p0 = JNIEnv.NewArray(p0);
                try
                {
                    JniArgumentValue* args = stackalloc JniArgumentValue[1];
                    args[0] = new JniArgumentValue(native_p0);
                    _members.InstanceMethods.InvokeVirtualVoidMethod("write.([B)V", this, args);
                }
                finally
                {
                    if (p0 != null)
                    {
                        JNIEnv.CopyArray(native_p0, p0);
                        JNIEnv.DeleteLocalRef(native_p0);
                    }
                }
            }
        }
    }
}
