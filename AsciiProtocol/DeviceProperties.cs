/*
 * Wraps a Java object holding reader device properties. DeviceDefaults reads a shared Java static
 * instance on each access, and the two constructors either take a string or nothing.
 * MaximumCarrierPower and MinimumCarrierPower call their Java getters nonvirtually, so the Java
 * implementation in this class answers them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol
{
    [Register("com/uk/cynenia/rfid/asciiprotocol/DeviceProperties", DoNotGenerateAcw = true)]
    public class DeviceProperties : Java.Lang.Object
    {
        /// <summary>
        /// Method and field table for the Java DeviceProperties class, used by every member below.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/uk/cynenia/rfid/asciiprotocol/DeviceProperties", typeof(DeviceProperties));

        [Register("DEVICE_DEFAULTS")]
        public static DeviceProperties DeviceDefaults
        {
            get
            {
                // Fetched from the Java static field on each read; GetObject takes over the local
                // reference and gives back a DeviceProperties wrapper for that Java object.
                JniObjectReference value = _members.StaticFields.GetObjectValue("DEVICE_DEFAULTS.Lcom/uk/cynenia/rfid/asciiprotocol/DeviceProperties;");
                return Java.Lang.Object.GetObject<DeviceProperties>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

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
        /// Wraps an existing Java DeviceProperties, such as the one DeviceDefaults returns.
        /// </summary>
        protected DeviceProperties(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "(Ljava/lang/String;)V", "")]
        public unsafe DeviceProperties(string p0)
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "(Ljava/lang/String;)V";

            if (Handle != IntPtr.Zero)
                return;

            // The string argument becomes a JNI local reference that is deleted in finally once
            // construction finishes or throws.
            IntPtr native_p0 = JNIEnv.NewString(p0);
            try
            {
                JniArgumentValue* args = stackalloc JniArgumentValue[1];
                args[0] = new JniArgumentValue(native_p0);
                // The same start, set handle, finish order as the other constructors; SetHandle
                // must come before FinishCreateInstance.
                JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), args);
                SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance(signature, this, args);
            }
            finally
            {
                JNIEnv.DeleteLocalRef(native_p0);
            }
        }

        [Register(".ctor", "()V", "")]
        public unsafe DeviceProperties()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            if (Handle != IntPtr.Zero)
                return;

            // No-argument Java constructor, so null is passed where the argument slots would go.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }

        public unsafe int MaximumCarrierPower
        {
            [Register("getMaximumCarrierPower", "()I", "GetGetMaximumCarrierPowerHandler")]
            get
            {
                // Called nonvirtually, so the getMaximumCarrierPower of the Java DeviceProperties
                // class runs even on an object of a Java subclass that overrides it.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getMaximumCarrierPower.()I", this, null);
            }
        }

        public unsafe int MinimumCarrierPower
        {
            [Register("getMinimumCarrierPower", "()I", "GetGetMinimumCarrierPowerHandler")]
            get
            {
                // Called nonvirtually in the same way as MaximumCarrierPower; the int returned is
                // whatever the Java getter reports.
                return _members.InstanceMethods.InvokeNonvirtualInt32Method("getMinimumCarrierPower.()I", this, null);
            }
        }
    }
}
