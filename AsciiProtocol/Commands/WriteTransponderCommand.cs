/*
 * Exposes a Java transponder write command with its query, select and write options to managed
 * code. The class also declares three parameter interfaces. Each option is a Java object rather
 * than a managed enum value. A getter wraps the reference that the Java getter returns, and a
 * setter passes the wrapper's existing handle, or a Java null, to the Java setter. Every accessor
 * uses non-virtual dispatch against this class through _members, so no option value is kept on the
 * managed side, and each read or write is a separate JNI call on the same Java object.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/WriteTransponderCommand", DoNotGenerateAcw=true)]
	#pragma warning disable 1591
	public class WriteTransponderCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.TransponderMemoryCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParameters {
		/// <summary>
		/// This is the JNI handle of this Java class, read from _members. It hides the base class's
		/// class_ref so that lookups here use this type.
		/// </summary>
		internal new static IntPtr class_ref {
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
		/// Wraps an existing Java object. The transfer argument says whether this wrapper takes
		/// over the JNI reference or leaves it with the caller.
		/// </summary>
		protected WriteTransponderCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[Register (".ctor", "()V", "")]
		public unsafe WriteTransponderCommand ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero Handle means a Java object is already bound, so creating another one is
			// skipped.
			if (Handle != IntPtr.Zero)
				return;

			// The instance is allocated for GetType(), so a managed subclass gets its own Java
			// type. SetHandle takes the local reference before FinishCreateInstance runs the
			// no-argument constructor.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
		/// <summary>
		/// The getter wraps the Java object returned by getImpinjBlockWriteMode. When the Java
		/// field holds null, the handle is zero and the property reads as null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.ImpinjBlockWriteMode ImpinjBlockWriteMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getImpinjBlockWriteMode' and count(parameter)=0]"
			[Register ("getImpinjBlockWriteMode", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/ImpinjBlockWriteMode;", "GetGetImpinjBlockWriteModeHandler")]
			get {
				try {
					// The __id strings pair a method name with its JNI signature after a dot. Both
					// parts must match the Java class exactly, or the lookup fails at the time of
					// the call.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.ImpinjBlockWriteMode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getImpinjBlockWriteMode.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/ImpinjBlockWriteMode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setImpinjBlockWriteMode' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.ImpinjBlockWriteMode']]"
			[Register ("setImpinjBlockWriteMode", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/ImpinjBlockWriteMode;)V", "GetSetImpinjBlockWriteMode_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_ImpinjBlockWriteMode_Handler")]
			set {
				const string __id = "setImpinjBlockWriteMode.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/ImpinjBlockWriteMode;)V";
				// A null value becomes IntPtr.Zero, which Java sees as null. Casting to
				// Java.Lang.Object only reads the handle the wrapper already holds, so no local
				// reference is created or released.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				// The one-slot argument array is allocated on the stack and is valid only for this
				// call. That is why the setter is unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				// The call is non-virtual, so this class's Java setter runs directly even on a
				// subclass instance.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The property holds a TriState object rather than a bool. A null value is passed through
		/// as a Java null, as it is for the other option properties.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState InventoryOnly {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getInventoryOnly' and count(parameter)=0]"
			[Register ("getInventoryOnly", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetInventoryOnlyHandler")]
			get {
				try {
					// TransferLocalRef hands the local reference returned by the Java getter to
					// the wrapper, so this getter leaves none behind.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getInventoryOnly.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setInventoryOnly' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setInventoryOnly", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetInventoryOnly_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setInventoryOnly.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Each get and set of QuerySelect is a separate JNI call on the Java object. Reading the
		/// value back after setting it goes to Java again and does not use a managed-side field.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect QuerySelect {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getQuerySelect' and count(parameter)=0]"
			[Register ("getQuerySelect", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", "GetGetQuerySelectHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getQuerySelect.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setQuerySelect' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.QuerySelect']]"
			[Register ("setQuerySelect", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V", "GetSetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_Handler")]
			set {
				const string __id = "setQuerySelect.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V";
				// The same null-to-zero rule applies here: assigning null sends Java a null
				// QuerySelect.
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// QuerySession follows the same pattern as QuerySelect. The setter's __id signature names
		/// the QuerySession class, and the argument must be an object of that Java type.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession QuerySession {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getQuerySession' and count(parameter)=0]"
			[Register ("getQuerySession", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", "GetGetQuerySessionHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getQuerySession.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setQuerySession' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.QuerySession']]"
			[Register ("setQuerySession", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V", "GetSetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_Handler")]
			set {
				const string __id = "setQuerySession.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The setter forwards the QueryTarget object's handle unchanged. The getter returns
		/// whatever object the Java side now holds, or null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget QueryTarget {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getQueryTarget' and count(parameter)=0]"
			[Register ("getQueryTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", "GetGetQueryTargetHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getQueryTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setQueryTarget' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.QueryTarget']]"
			[Register ("setQueryTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V", "GetSetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_Handler")]
			set {
				const string __id = "setQueryTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// SelectAction is stored only in the Java object. This managed wrapper has no field for
		/// it, so two wrappers of the same Java object see the same value.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction SelectAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getSelectAction' and count(parameter)=0]"
			[Register ("getSelectAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "GetGetSelectActionHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSelectAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setSelectAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.SelectAction']]"
			[Register ("setSelectAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V", "GetSetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_Handler")]
			set {
				const string __id = "setSelectAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// SelectTarget uses the same get/set path as the other option properties. Its signature
		/// names the SelectTarget class from the enumerations package.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget SelectTarget {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getSelectTarget' and count(parameter)=0]"
			[Register ("getSelectTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "GetGetSelectTargetHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getSelectTarget.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setSelectTarget' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.SelectTarget']]"
			[Register ("setSelectTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V", "GetSetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_Handler")]
			set {
				const string __id = "setSelectTarget.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// The callback setter only passes the handle of the given object to Java. A null value
		/// clears the callback on the Java side.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate TransponderReceivedDelegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getTransponderReceivedDelegate' and count(parameter)=0]"
			[Register ("getTransponderReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", "GetGetTransponderReceivedDelegateHandler")]
			get {
				try {
					// The getter wraps the Java-side callback reference through GetObject, which
					// takes over the local reference the Java getter returned.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTransponderReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setTransponderReceivedDelegate' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.ITransponderReceivedDelegate']]"
			[Register ("setTransponderReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V", "GetSetTransponderReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ITransponderReceivedDelegate_Handler")]
			set {
				const string __id = "setTransponderReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// WriteMode is passed as a Java object in the same way as the other mode and option
		/// properties. A null value reaches the Java setter as null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode WriteMode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='getWriteMode' and count(parameter)=0]"
			[Register ("getWriteMode", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;", "GetGetWriteModeHandler")]
			get {
				try {
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.WriteMode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getWriteMode.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='setWriteMode' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.WriteMode']]"
			[Register ("setWriteMode", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;)V", "GetSetWriteMode_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_WriteMode_Handler")]
			set {
				const string __id = "setWriteMode.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/WriteMode;)V";
				IntPtr native_value = value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle;
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='WriteTransponderCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/WriteTransponderCommand;", "")]
		public static unsafe new global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteTransponderCommand SynchronousCommand ()
		{
			// This static factory hides the base version and returns this type. It invokes the
			// Java static synchronousCommand and wraps the returned local reference.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/WriteTransponderCommand;";
			try {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.WriteTransponderCommand> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// This member table is keyed by the Java class name and the managed type. Every JNI call
		/// in this class resolves its method IDs through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/WriteTransponderCommand", typeof (WriteTransponderCommand));
	}
	#pragma warning restore 1591
}
