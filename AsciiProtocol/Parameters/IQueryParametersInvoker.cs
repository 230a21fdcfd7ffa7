/*
 * Wraps a Java object that implements the IQueryParameters Java interface and exposes its query
 * select, session and target settings as managed properties. Each of these is an object-valued
 * Java type that is read and written through JNI. The constructor validates the handle and keeps a
 * global reference to the object's runtime class, and the accessors resolve their Java method IDs
 * against that class on first use and cache them per instance. The static n_ methods run the other
 * way, letting Java call getters and setters on a managed implementation, and each callback
 * delegate is built lazily and cached in a static field.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQueryParameters']"
    [Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters", DoNotGenerateAcw=true)]
    internal class IQueryParametersInvoker : Java.Lang.Object, IQueryParameters {

    /// <summary>
    /// Binds the Java interface name to this wrapper type; java_class_ref, JniPeerMembers and
    /// ThresholdType all draw from this one static instance.
    /// </summary>
    internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters", typeof (IQueryParametersInvoker));

    /// <summary>
    /// Refers to the interface class and is used only for the instance check in Validate. It is
    /// static because that check runs before the instance is built.
    /// </summary>
    static IntPtr java_class_ref {
        get { return _members.JniPeerType.PeerReference.Handle; }
    }

    public override Java.Interop.JniPeerMembers JniPeerMembers {
        get { return _members; }
    }

    /// <summary>
    /// Gives the concrete runtime class from class_ref, which differs from the interface class in
    /// java_class_ref.
    /// </summary>
    protected override IntPtr ThresholdClass {
        get { return class_ref; }
    }

    protected override Type ThresholdType {
        get { return _members.ManagedPeerType; }
    }

    /// <summary>
    /// Global class reference owned by this instance. It is created in the constructor, deleted in
    /// Dispose, and is the target of every GetMethodID call in the property accessors.
    /// </summary>
    IntPtr class_ref;

    /// <summary>
    /// Resolves a handle to its managed IQueryParameters peer, passing the ownership mode straight
    /// through to Java.Lang.Object.GetObject.
    /// </summary>
    public static new IQueryParameters? GetObject (IntPtr handle, JniHandleOwnership transfer)
    {
        return Java.Lang.Object.GetObject<IQueryParameters> (handle, transfer);
    }

    /// <summary>
    /// Evaluated as the base-constructor argument, so an object that does not implement the
    /// interface throws InvalidCastException, with its real Java class name in the message, before
    /// any wrapper state exists.
    /// </summary>
    static IntPtr Validate (IntPtr handle)
    {
        if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
            throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                    JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.IQueryParameters"));
        return handle;
    }

    protected override void Dispose (bool disposing)
    {
        // The field is reset to zero after deleting, so a repeated Dispose does not delete the
        // same global reference again.
        if (this.class_ref != IntPtr.Zero)
            JNIEnv.DeleteGlobalRef (this.class_ref);
        this.class_ref = IntPtr.Zero;
        base.Dispose (disposing);
    }

    public IQueryParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
    {
        // The class obtained here is a local reference valid only in the current JNI frame. It is
        // promoted to a global reference for class_ref, and the local one is deleted straight
        // away.
        IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
        this.class_ref = JNIEnv.NewGlobalRef (local_ref);
        JNIEnv.DeleteLocalRef (local_ref);
    }

    static Delegate? cb_getQuerySelect;
#pragma warning disable 0169
    /// <summary>
    /// Lazily builds the delegate wrapping n_GetQuerySelect and keeps it in cb_getQuerySelect, so
    /// every call after the first returns the same instance.
    /// </summary>
    static Delegate GetGetQuerySelectHandler ()
    {
        if (cb_getQuerySelect == null)
            cb_getQuerySelect = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQuerySelect);
        return cb_getQuerySelect;
    }

    /// <summary>
    /// Java-to-managed getter: DoNotTransfer leaves the incoming reference owned by Java, and
    /// ToLocalJniHandle gives Java a new local reference to the returned QuerySelect.
    /// </summary>
    static IntPtr n_GetQuerySelect (IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle (__this.QuerySelect);
    }
#pragma warning restore 0169

    static Delegate? cb_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_;
    /// <summary>
    /// Per-instance method ID caches, where zero means the matching accessor has not yet looked the
    /// method up on class_ref.
    /// </summary>
    IntPtr id_getQuerySelect;
    IntPtr id_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_;
#pragma warning disable 0169
    static Delegate GetSetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_Handler ()
    {
        if (cb_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_ == null)
            cb_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_);
        return cb_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_;
    }

    /// <summary>
    /// Wraps both the target object and the incoming QuerySelect without taking ownership, since
    /// Java still owns those references, then assigns through the managed setter.
    /// </summary>
    static void n_SetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.QuerySelect = p0!;
    }
#pragma warning restore 0169

    static Delegate? cb_getQuerySession;
#pragma warning disable 0169
    static Delegate GetGetQuerySessionHandler ()
    {
        if (cb_getQuerySession == null)
            cb_getQuerySession = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQuerySession);
        return cb_getQuerySession;
    }

    /// <summary>
    /// Follows the same steps as n_GetQuerySelect, applied to the session value.
    /// </summary>
    static IntPtr n_GetQuerySession (IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle (__this.QuerySession);
    }
#pragma warning restore 0169

    static Delegate? cb_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_;
    IntPtr id_getQuerySession;
    IntPtr id_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_;
#pragma warning disable 0169
    static Delegate GetSetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_Handler ()
    {
        if (cb_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_ == null)
            cb_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_);
        return cb_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_;
    }

    /// <summary>
    /// The incoming QuerySession handle stays owned by Java, and the managed setter receives a
    /// wrapper around it.
    /// </summary>
    static void n_SetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.QuerySession = p0!;
    }
#pragma warning restore 0169

    static Delegate? cb_getQueryTarget;
#pragma warning disable 0169
    static Delegate GetGetQueryTargetHandler ()
    {
        if (cb_getQueryTarget == null)
            cb_getQueryTarget = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetQueryTarget);
        return cb_getQueryTarget;
    }

    /// <summary>
    /// Returns a new local reference to the managed QueryTarget so that Java holds its own
    /// reference to the result.
    /// </summary>
    static IntPtr n_GetQueryTarget (IntPtr jnienv, IntPtr native__this)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        return JNIEnv.ToLocalJniHandle (__this.QueryTarget);
    }
#pragma warning restore 0169

    static Delegate? cb_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_;
    IntPtr id_getQueryTarget;
    IntPtr id_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_;
#pragma warning disable 0169
    static Delegate GetSetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_Handler ()
    {
        if (cb_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_ == null)
            cb_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_);
        return cb_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_;
    }

    /// <summary>
    /// Assigns the Java-supplied QueryTarget to the managed implementation without taking over
    /// either handle.
    /// </summary>
    static void n_SetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
    {
        var __this = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
        var p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (native_p0, JniHandleOwnership.DoNotTransfer);
        __this.QueryTarget = p0!;
    }
#pragma warning restore 0169

    // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQueryParameters']/method[@name='getQuerySelect' and count(parameter)=0]"
    public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect QuerySelect {
        get {
            // Looks up getQuerySelect once per instance on the concrete class, using the JNI
            // signature of a no-argument method that returns QuerySelect.
            if (id_getQuerySelect == IntPtr.Zero)
                id_getQuerySelect = JNIEnv.GetMethodID (class_ref, "getQuerySelect", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;");
            // The returned local reference is handed to the wrapper through TransferLocalRef, so
            // the wrapper frees it once instead of leaving it in the local table.
            return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (JNIEnv.CallObjectMethod (Handle, id_getQuerySelect), JniHandleOwnership.TransferLocalRef)!;
        }
        set {
            if (id_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_ == IntPtr.Zero)
                id_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_ = JNIEnv.GetMethodID (class_ref, "setQuerySelect", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V");
            // One stack-allocated JValue carries the single argument, and it lives only for this
            // call, which is all CallVoidMethod needs.
            JValue* __args = stackalloc JValue [1];
            // A null QuerySelect becomes a Java null reference rather than an error here.
            __args [0] = new JValue (value == null ? IntPtr.Zero : value.Handle);
            JNIEnv.CallVoidMethod (Handle, id_setQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_, __args);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQueryParameters']/method[@name='getQuerySession' and count(parameter)=0]"
    public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession QuerySession {
        get {
            if (id_getQuerySession == IntPtr.Zero)
                id_getQuerySession = JNIEnv.GetMethodID (class_ref, "getQuerySession", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;");
            // Uses the same ownership rule as QuerySelect, where the wrapper takes over the local
            // reference from CallObjectMethod.
            return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (JNIEnv.CallObjectMethod (Handle, id_getQuerySession), JniHandleOwnership.TransferLocalRef)!;
        }
        set {
            if (id_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_ == IntPtr.Zero)
                id_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_ = JNIEnv.GetMethodID (class_ref, "setQuerySession", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V");
            JValue* __args = stackalloc JValue [1];
            // Null maps to IntPtr.Zero, so Java receives null for the session.
            __args [0] = new JValue (value == null ? IntPtr.Zero : value.Handle);
            JNIEnv.CallVoidMethod (Handle, id_setQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_, __args);
        }
    }

    // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IQueryParameters']/method[@name='getQueryTarget' and count(parameter)=0]"
    public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget QueryTarget {
        get {
            if (id_getQueryTarget == IntPtr.Zero)
                id_getQueryTarget = JNIEnv.GetMethodID (class_ref, "getQueryTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;");
            // The wrapper adopts the local reference returned by getQueryTarget.
            return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (JNIEnv.CallObjectMethod (Handle, id_getQueryTarget), JniHandleOwnership.TransferLocalRef)!;
        }
        set {
            // The ID is cached on the first assignment, and later sets reuse it without another
            // lookup.
            if (id_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_ == IntPtr.Zero)
                id_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_ = JNIEnv.GetMethodID (class_ref, "setQueryTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (value == null ? IntPtr.Zero : value.Handle);
            // The call goes to Handle, the wrapped object, while the method ID came from its
            // class.
            JNIEnv.CallVoidMethod (Handle, id_setQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_, __args);
        }
    }
            }
}
