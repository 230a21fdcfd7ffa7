/*
 * Makes a Java read-transponder command usable from managed code: the constructor, the seven
 * properties and the static factory each forward through JNI to the Java method named in their id
 * string. The static _members table, built from the Java class path, supplies the class handle and
 * resolves every method those members call. Getters wrap the returned Java reference as a managed
 * peer and take ownership of it; setters pass the argument's JNI handle, or a null handle for
 * null. The public constructor must bind a Java instance to this object before any property is
 * read or written, since every accessor calls into that instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands
{
    // Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']"
    [global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/ReadTransponderCommand", DoNotGenerateAcw=true)]
    public class ReadTransponderCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.TransponderMemoryCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters
    {
        /// <summary>
        /// Raw JNI handle of the Java class that _members resolved; it is the same value
        /// ThresholdClass returns.
        /// </summary>
        internal static IntPtr class_ref {
            get {
                return _members.JniPeerType.PeerReference.Handle;
            }
        }

        /// <summary>
        /// Returning this class's own table makes lookups made through JniPeerMembers resolve
        /// against this Java class rather than against the base class's table.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// ThresholdClass and ThresholdType both come from _members, so they always describe the
        /// same Java class and managed type the table was created with.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Binds the managed object to an existing Java object; transfer tells the base class
        /// whether to take over the given JNI reference or leave it with the caller.
        /// </summary>
        protected ReadTransponderCommand (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/constructor[@name='ReadTransponderCommand' and count(parameter)=0]"
        [global::Android.Runtime.Register (".ctor", "()V", "")]
        public unsafe ReadTransponderCommand ()
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // A non-zero handle means a Java object is already bound, for instance when the peer
            // is being activated from the Java side, so creating another instance here would
            // replace it.
            if (Handle != IntPtr.Zero)
                return;

            const string __id = "()V";
            // Passing GetType() rather than this class lets a managed subclass be created as its
            // own Java type; "()V" picks the Java constructor that takes no arguments.
            var __result = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            // SetHandle must run before FinishCreateInstance, which works on this peer's handle;
            // TransferLocalRef lets this object take over the local reference StartCreateInstance
            // returned.
            SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getInventoryOnly' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState InventoryOnly {
            [global::Android.Runtime.Register ("getInventoryOnly", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetInventoryOnlyHandler")]
            get {
                // The id pairs the Java method name with its JNI signature; _members uses it to
                // find the Java getter, so both parts must match the Java declaration exactly.
                const string __id = "getInventoryOnly.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
                // Calls the getter as declared on this Java class instead of dispatching to a
                // Java-side override; the result is a local reference.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // GetObject takes over the local reference and returns the managed peer for that
                // Java object, reusing one if it already exists; a null Java result gives null.
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setInventoryOnly", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetInventoryOnly_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
            set {
                const string __id = "setInventoryOnly.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
                // One argument slot on the stack covers the single parameter and is released when
                // the setter returns, with no heap allocation.
                var __args = stackalloc JniArgumentValue [1];
                // A null value goes to Java as a null reference; otherwise the value's own Handle
                // is passed, which stays owned by that managed peer and is not released here.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                // Any Java exception raised by the setter is rethrown as a managed exception from
                // this call.
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getQuerySelect' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect QuerySelect {
            // Same round trip as InventoryOnly for the QuerySelect value: the getter wraps the
            // returned reference, the setter sends the value's handle or null.
            [global::Android.Runtime.Register ("getQuerySelect", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", "GetGetQuerySelectHandler")]
            get {
                const string __id = "getQuerySelect.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // As with every getter here, a null Java return becomes null rather than some
                // default QuerySelect value.
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setQuerySelect", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V", "GetSetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_Handler")]
            set {
                const string __id = "setQuerySelect.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getQuerySession' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession QuerySession {
            // QuerySession follows the same pattern; only the method names and the type in the JNI
            // signatures differ from the properties above.
            [global::Android.Runtime.Register ("getQuerySession", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", "GetGetQuerySessionHandler")]
            get {
                const string __id = "getQuerySession.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setQuerySession", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V", "GetSetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_Handler")]
            set {
                const string __id = "setQuerySession.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V";
                var __args = stackalloc JniArgumentValue [1];
                // A null QuerySession is forwarded as a null reference; the managed side does not
                // reject it before the call.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getQueryTarget' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget QueryTarget {
            [global::Android.Runtime.Register ("getQueryTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", "GetGetQueryTargetHandler")]
            get {
                const string __id = "getQueryTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;";
                // Each read makes a fresh JNI call; no value is cached on the managed side.
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setQueryTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V", "GetSetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_Handler")]
            set {
                const string __id = "setQueryTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getSelectAction' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction SelectAction {
            [global::Android.Runtime.Register ("getSelectAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "GetGetSelectActionHandler")]
            get {
                const string __id = "getSelectAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setSelectAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V", "GetSetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_Handler")]
            set {
                const string __id = "setSelectAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V";
                var __args = stackalloc JniArgumentValue [1];
                // The null check comes first so Handle is never read from a null value; the cast
                // exposes Handle on the base Java object type.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getSelectTarget' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget SelectTarget {
            [global::Android.Runtime.Register ("getSelectTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "GetGetSelectTargetHandler")]
            get {
                const string __id = "getSelectTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setSelectTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V", "GetSetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_Handler")]
            set {
                const string __id = "setSelectTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V";
                var __args = stackalloc JniArgumentValue [1];
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='getTransponderReceivedDelegate' and count(parameter)=0]"
        public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate TransponderReceivedDelegate {
            // Unlike the other properties its type is an interface; reading it gives back the
            // object Java currently holds, wrapped for managed use.
            [global::Android.Runtime.Register ("getTransponderReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", "GetGetTransponderReceivedDelegateHandler")]
            get {
                const string __id = "getTransponderReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;";
                var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
                // For an interface type, GetObject returns a managed object implementing the
                // interface that forwards to the Java object, or null when Java holds none.
                return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            }
            [global::Android.Runtime.Register ("setTransponderReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V", "GetSetTransponderReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ITransponderReceivedDelegate_Handler")]
            set {
                const string __id = "setTransponderReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V";
                var __args = stackalloc JniArgumentValue [1];
                // The value must be a Java.Lang.Object to reach its handle: an implementation of
                // the interface that does not derive from it makes this cast throw
                // InvalidCastException before Java is called.
                __args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
                _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='ReadTransponderCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
        [global::Android.Runtime.Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ReadTransponderCommand;", "")]
        public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadTransponderCommand SynchronousCommand ()
        {
            // No instance is involved: the static JNI call runs the Java factory on the class, and
            // how it builds or configures the command is decided there.
            const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/ReadTransponderCommand;";
            var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
            // The returned command is bound through GetObject, not through the public constructor,
            // so its Java object comes from the factory; a null Java result gives null.
            return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.ReadTransponderCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
        }

        /// <summary>
        /// Created once when the type is initialised and shared by every instance; the Java class
        /// path matches the Register attribute, and all members above resolve their class and
        /// methods through this table.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/ReadTransponderCommand", typeof (ReadTransponderCommand));
    }
}
