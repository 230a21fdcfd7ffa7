/*
 * Wraps a Java object that implements the IQAlgorithmParameters Java interface, so managed code
 * can read and write its Q algorithm and Q value through JNI. The static n_ methods work in the
 * other direction and let Java reach a managed implementation of the same interface. The
 * constructor first checks the handle's type, then keeps a global reference to the object's
 * runtime class. Each property accessor looks up its Java method ID on that class the first time
 * it runs and reuses it afterwards. Dispose releases the class reference and clears it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQAlgorithmParameters']"
    [Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IQAlgorithmParameters", DoNotGenerateAcw=true)]
    internal class IQAlgorithmParametersInvoker : Java.Lang.Object, IQAlgorithmParameters {

    /// <summary>
    /// Binds the Java interface name to this type; java_class_ref, the JniPeerMembers override and
    /// ThresholdType all read from this one static instance.
    /// </summary>
    internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/IQAlgorithmParameters", typeof (IQAlgorithmParametersInvoker));

    /// <summary>
    /// This is the interface class itself, not the object's concrete class, and it is static so
    /// Validate can use it before any instance exists.
    /// </summary>
    static IntPtr java_class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    /// <summary>
    /// Reports the object's runtime class held in class_ref, rather than the interface class in
    /// java_class_ref.
    /// </summary>
    protected override IntPtr ThresholdClass {
        get { return class_ref; }
    }

    protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Global reference to the wrapped object's runtime class. It is set in the constructor,
    /// released in Dispose and zero outside that span, and every method ID lookup in the accessors
    /// runs against it.
    /// </summary>
    IntPtr class_ref;

    public static new IQAlgorithmParameters? GetObject (IntPtr handle, JniHandleOwnership transfer)
    {
        return Java.Lang.Object.GetObject<IQAlgorithmParameters> (handle, transfer);
    }

    /// <summary>
    /// Runs inside the base-constructor argument list. A handle whose object does not implement the
    /// interface therefore raises InvalidCastException, naming its actual Java class, before the
    /// base class takes ownership of it.
    /// </summary>
    static IntPtr Validate (IntPtr handle)
    {
        if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
            throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.IQAlgorithmParameters"));
        return handle;
    }

    protected override void Dispose (bool disposing)
    {
        // Zeroing after the delete means a second Dispose call skips DeleteGlobalRef instead of
        // releasing the same reference twice.
        if (this.class_ref != IntPtr.Zero)
            JNIEnv.DeleteGlobalRef (this.class_ref);
        this.class_ref = IntPtr.Zero;
        base.Dispose (disposing);
    }

    public IQAlgorithmParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
        // GetObjectClass returns a local reference, which is promoted to a global one so it stays
        // usable after the current JNI frame ends. The local copy is then freed at once so it does
        // not hold a slot in the local reference table.
        IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
        this.class_ref = JNIEnv.NewGlobalRef (local_ref);
        JNIEnv.DeleteLocalRef (local_ref);
    }

    static Delegate? cb_getQAlgorithm;
#pragma warning disable 0169
    /// <summary>
    /// Returns the delegate wrapping n_GetQAlgorithm, building it on the first call and returning
    /// the same cached instance on every later call.
    /// </summary>
    static Delegate GetGetQAlgorithmHandler ()
    {
        if (cb_getQAlgorithm == null)
            cb_getQAlgorithm = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQAlgorithm);
        return cb_getQAlgorithm;
    }

    /// <summary>
    /// Java-to-managed getter: it finds the managed object behind native__this without taking
    /// ownership of the reference Java passed in, reads its QAlgorithm, and hands Java a fresh
    /// local reference to the result.
    /// </summary>
    static IntPtr n_GetQAlgorithm (IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle (__this.QAlgorithm);
    }
#pragma warning restore 0169

    static Delegate? cb_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_;
    /// <summary>
    /// Method IDs are cached per instance and stay zero until the matching accessor first runs.
    /// </summary>
    IntPtr id_getQAlgorithm;
    IntPtr id_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_;
#pragma warning disable 0169
    static Delegate GetSetQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_Handler ()
    {
        if (cb_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_ == null)
            cb_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_);
        return cb_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_;
    }

    /// <summary>
    /// Both incoming handles are wrapped with DoNotTransfer because they belong to the calling Java
    /// frame, not to the managed side.
    /// </summary>
    static void n_SetQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm> (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.QAlgorithm = p0!;
    }
#pragma warning restore 0169

    static Delegate? cb_getQValue;
#pragma warning disable 0169
    static Delegate GetGetQValueHandler ()
    {
        if (cb_getQValue == null)
            cb_getQValue = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetQValue);
        return cb_getQValue;
    }

    /// <summary>
    /// An int crosses JNI as a plain value, so unlike the object-valued callbacks this one needs no
    /// handle conversion on return.
    /// </summary>
    static int n_GetQValue (IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return __this.QValue;
    }
#pragma warning restore 0169

    static Delegate? cb_setQValue_I;
    IntPtr id_getQValue;
    IntPtr id_setQValue_I;
#pragma warning disable 0169
    static Delegate GetSetQValue_IHandler ()
    {
        if (cb_setQValue_I == null)
            cb_setQValue_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetQValue_I);
        return cb_setQValue_I;
    }

    static void n_SetQValue_I (IntPtr jnienv, IntPtr native__this, int p0)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        __this.QValue = p0;
    }
#pragma warning restore 0169

    // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQAlgorithmParameters']/method[@name='getQAlgorithm' and count(parameter)=0]"
    public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm QAlgorithm {
        get {
            // The lookup is made against class_ref, the concrete class, using the JNI signature of
            // a no-argument method that returns the QAlgorithm object.
            if (id_getQAlgorithm == IntPtr.Zero)
                id_getQAlgorithm = JNIEnv.GetMethodID (class_ref, "getQAlgorithm", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;");
            // CallObjectMethod returns a local reference, and TransferLocalRef lets the returned
            // wrapper take it over so it is released once, by the wrapper.
            return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm> (JNIEnv.CallObjectMethod (Handle, id_getQAlgorithm), JniHandleOwnership.TransferLocalRef)!;
        }
        set {
            if (id_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_ == IntPtr.Zero)
                id_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_ = JNIEnv.GetMethodID (class_ref, "setQAlgorithm", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;)V");
            // JNI takes its arguments as a JValue array, and one stack slot is enough for the
            // single parameter without a heap allocation.
            JValue* __args = stackalloc JValue [1];
            // A null value is sent to Java as a null reference (IntPtr.Zero) rather than being
            // rejected here.
            __args [0] = new JValue (value == null ? IntPtr.Zero : value.Handle);
            JNIEnv.CallVoidMethod (Handle, id_setQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_, __args);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQAlgorithmParameters']/method[@name='getQValue' and count(parameter)=0]"
    public unsafe int QValue {
        get {
            if (id_getQValue == IntPtr.Zero)
                id_getQValue = JNIEnv.GetMethodID (class_ref, "getQValue", "()I");
            // No wrapping or ownership transfer is needed here because the int comes back by
            // value.
            return JNIEnv.CallIntMethod (Handle, id_getQValue);
        }
        set {
            if (id_setQValue_I == IntPtr.Zero)
                id_setQValue_I = JNIEnv.GetMethodID (class_ref, "setQValue", "(I)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (value);
            JNIEnv.CallVoidMethod (Handle, id_setQValue_I, __args);
        }
    }
            }
}
