/*
 * Lets C# code set and read the options of an alert command that lives in a Java object. The
 * duration, tone and the TriState flags are all held on the Java side, and each property get or
 * set is a separate JNI call, so the managed object stores none of these values. Getters wrap the
 * returned Java reference in its managed type, and setters pass the value's handle. The three
 * Implements methods return the Java answers from implementsReadParameters,
 * implementsResetParameters and implementsTakeNoAction. SynchronousCommand obtains an instance
 * from a static Java method instead of the constructor.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/AlertCommand", DoNotGenerateAcw=true)]
	public class AlertCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters {
		/// <summary>
		/// Hides the inherited class_ref so callers get this Java class's reference, which _members
		/// looks up once and keeps.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Tells the Java.Interop layer which class and method cache to use for calls on this
		/// instance.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's own Java class to the base Java.Lang.Object so it can tell this
		/// type apart from a subclass at run time.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference; the transfer value decides whether this wrapper takes
		/// ownership of it.
		/// </summary>
		protected AlertCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/constructor[@name='AlertCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AlertCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Nonzero means a Java object is already bound to this instance, so building another
			// would leave two Java objects for one wrapper.
			if (Handle != IntPtr.Zero)
				return;

			// The handle is stored before FinishCreateInstance because that step invokes the Java
			// constructor on the object this wrapper refers to.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getDuration' and count(parameter)=0]"
		[Register ("getDuration", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/AlertDuration;", "GetGetDurationHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.AlertDuration Duration {
			// Calls getDuration nonvirtually, so this Java class's version runs even if a Java
			// subclass overrides it. A Java null comes back as null.
			get {
				const string __id = "getDuration.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/AlertDuration;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.AlertDuration> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setDuration", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/AlertDuration;)V", "GetSetDuration_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_AlertDuration_Handler")]
			set {
				const string __id = "setDuration.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/AlertDuration;)V";
				// Reserves one argument slot on the stack. It lives only until the setter returns,
				// which is long enough for the synchronous JNI call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null value is sent as a Java null rather than throwing; otherwise the handle
				// of the Java object behind the AlertDuration is passed.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getEnableBuzzer' and count(parameter)=0]"
		[Register ("getEnableBuzzer", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetEnableBuzzerHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState EnableBuzzer {
			// Follows the same path as Duration. Nothing is cached in C#, so each read reflects
			// the Java object's state at that moment.
			get {
				const string __id = "getEnableBuzzer.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEnableBuzzer", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetEnableBuzzer_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setEnableBuzzer.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Setting null passes a Java null, which leaves the Java setter to decide what an
				// absent TriState means.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getEnableVibrator' and count(parameter)=0]"
		[Register ("getEnableVibrator", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetEnableVibratorHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState EnableVibrator {
			// A separate JNI round trip per access, so reading several flags in a row makes one
			// Java call each.
			get {
				const string __id = "getEnableVibrator.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setEnableVibrator", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetEnableVibrator_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setEnableVibrator.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getReadParameters' and count(parameter)=0]"
		[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			// Read and written through the same nonvirtual getter and setter pattern as the other
			// TriState flags.
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getResetParameters' and count(parameter)=0]"
		[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			// Any value set here is applied straight to the Java object; there is no managed copy
			// to keep in step.
			get {
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
		[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			// Same nonvirtual call as the other flags; a Java null result maps to null.
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";

				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='getTone' and count(parameter)=0]"
		[Register ("getTone", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/BuzzerTone;", "GetGetToneHandler")]
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.BuzzerTone Tone {
			get {
				const string __id = "getTone.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/BuzzerTone;";

				// The BuzzerTone result is wrapped with TransferLocalRef, so the local reference
				// is released by GetObject.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.BuzzerTone> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setTone", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/BuzzerTone;)V", "GetSetTone_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_BuzzerTone_Handler")]
			set {
				const string __id = "setTone.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/BuzzerTone;)V";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// BuzzerTone, like the other option types, wraps a Java object, which is why the
				// value is cast to Java.Lang.Object to reach its handle.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			const string __id = "implementsReadParameters.()Z";
			
			// The JNI boolean comes back directly as a C# bool, so there is no wrapper or
			// reference to release.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			const string __id = "implementsResetParameters.()Z";
			
			// Same direct boolean result as ImplementsReadParameters, also called nonvirtually.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			const string __id = "implementsTakeNoAction.()Z";
			
			// Takes no arguments, so null is passed in place of an argument array.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='AlertCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/AlertCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.AlertCommand SynchronousCommand ()
		{
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/AlertCommand;";
			
			// A static call with no arguments. The result is wrapped, reusing the registered
			// managed peer if one already exists for that Java object.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.AlertCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		/// <summary>
		/// Static readonly, so the class lookup and the method IDs keyed by name.signature are
		/// resolved once and shared by every instance and static member.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/AlertCommand", typeof (AlertCommand));
	}
}
