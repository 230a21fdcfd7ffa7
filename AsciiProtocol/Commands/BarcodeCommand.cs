/*
 * Wraps a Java command object so C# code can read and set its options through JNI. Every accessor
 * and method looks up its Java method by a "name.signature" key in the shared static _members
 * table and calls it non-virtually on the wrapped object. The class has no instance fields, so all
 * values live on the Java side and each read goes back to Java. Object results arrive as local
 * references that the wrapper takes over, and object arguments are passed by Handle, with null
 * sent as IntPtr.Zero. Instances come either from the public constructor, which creates a new Java
 * object, or from the static SynchronousCommand factories, which wrap whatever Java returns.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/BarcodeCommand", DoNotGenerateAcw=true)]
	public class BarcodeCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParameters {
		/// <summary>
		/// Handle of the Java class that _members resolved from the JNI name passed to it. Code
		/// inside the binding can use it without needing an instance.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BarcodeCommand._members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table means base-class code that invokes Java members through
		/// JniPeerMembers resolves them against this JNI type, not the base class's type.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and managed type this binding
		/// stands for. The runtime compares them with an instance's actual type to tell a plain
		/// wrapper from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists, such as one returned from
		/// a Java call. transfer says whether the new wrapper takes over the reference or only
		/// borrows it.
		/// </summary>
		protected BarcodeCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/constructor[@name='BarcodeCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe BarcodeCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call was given IntPtr.Zero, so a non-zero Handle here means a Java peer was
			// already attached during construction, and no second Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() picks the JNI type from the actual runtime type, which matters when a
			// subclass is constructed. "()V" selects the Java constructor that takes no arguments
			// and returns nothing.
			Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle must be attached before FinishCreateInstance, which runs the Java
			// constructor on this object. TransferLocalRef makes the wrapper take over the local
			// reference instead of leaving it to leak.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// One static member table per class, holding the JNI class name and managed type and
		/// caching the method IDs that each accessor below finds by its __id string. A name or
		/// signature that does not match the Java class only shows up when that member is called.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/BarcodeCommand", typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BarcodeCommand));

		/// <summary>
		/// Get and set both go straight to Java, and no managed copy of the delegate is kept, so
		/// the value read back is whatever the Java object currently holds.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IBarcodeReceivedDelegate BarcodeReceivedDelegate {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getBarcodeReceivedDelegate' and count(parameter)=0]"
			[Register ("getBarcodeReceivedDelegate", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IBarcodeReceivedDelegate;", "GetGetBarcodeReceivedDelegateHandler")]
			get {
				// The key is the method name, a dot, then the JNI signature: here, no arguments
				// and a result of the Java interface type IBarcodeReceivedDelegate.
				const string __id = "getBarcodeReceivedDelegate.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IBarcodeReceivedDelegate;";
			
				// A non-virtual call runs the Java method as declared on this class, even if a
				// Java subclass overrides it.
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// GetObject takes ownership of the local reference and yields null when Java
				// returned null.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IBarcodeReceivedDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setBarcodeReceivedDelegate' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.IBarcodeReceivedDelegate']]"
			[Register ("setBarcodeReceivedDelegate", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IBarcodeReceivedDelegate;)V", "GetSetBarcodeReceivedDelegate_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IBarcodeReceivedDelegate_Handler")]
			set {
				const string __id = "setBarcodeReceivedDelegate.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IBarcodeReceivedDelegate;)V";
			
				// A single stack slot holds the one argument. stackalloc is why the accessor is
				// marked unsafe.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null delegate is sent as a Java null. Any other value is cast to
				// Java.Lang.Object to get its handle, so an implementation that does not derive
				// from Java.Lang.Object throws InvalidCastException here.
				__args [0] = new JniArgumentValue (value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Only a getter is bound here, so Data can be read from C# but not assigned.
		/// </summary>
		public unsafe string Data {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getData' and count(parameter)=0]"
			[Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
			get {
				const string __id = "getData.()Ljava/lang/String;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// JNIEnv.GetString turns the returned java.lang.String into a .NET string and
				// releases the local reference. A Java null gives a C# null.
				return Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// TriState is a Java object type, not a C# enum, so this value is passed as a wrapped
		/// reference and can be null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeDateTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getIncludeDateTime' and count(parameter)=0]"
			[Register ("getIncludeDateTime", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeDateTimeHandler")]
			get {
				const string __id = "getIncludeDateTime.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Comes back null if the Java object holds no TriState for this option.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setIncludeDateTime' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setIncludeDateTime", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setIncludeDateTime.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Casting to object first makes this a plain reference check that skips any ==
				// operator the wrapped type might define. A null value reaches Java as null.
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same get and set pattern as IncludeDateTime, bound to getReadParameters and
		/// setReadParameters.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getReadParameters' and count(parameter)=0]"
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetReadParametersHandler")]
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setReadParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetReadParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// As in the IncludeDateTime setter, null becomes IntPtr.Zero and any other value
				// passes its own handle.
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// Same TriState pattern, bound to getResetParameters and setResetParameters.
		/// ImplementsResetParameters is a separate Java call and is not derived from this value.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getResetParameters' and count(parameter)=0]"
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetResetParametersHandler")]
			get {
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setResetParameters' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetResetParameters_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The argument slot lives only for this call, so Java must not be expected to keep
				// the pointer. It receives only the object handle.
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// A Java int maps directly to a C# int, so there is no wrapping, no ownership transfer and
		/// no null case. This code applies no range check before passing the value.
		/// </summary>
		public unsafe int ScanTime {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getScanTime' and count(parameter)=0]"
			[Register ("getScanTime", "()I", "GetGetScanTimeHandler")]
			get {
				// "()I" means no arguments and an int result.
				const string __id = "getScanTime.()I";
			
				// The typed Int32 call returns the value itself, not a reference, so nothing has
				// to be released.
				var __rm = _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				return __rm;
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setScanTime' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setScanTime", "(I)V", "GetSetScanTime_IHandler")]
			set {
				// "(I)V" means one int argument and no result.
				const string __id = "setScanTime.(I)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int is copied in by value. For example, ScanTime = 5 hands 5 unchanged to
				// setScanTime.
				__args [0] = new JniArgumentValue (value);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// TriState option bound to getTakeNoAction and setTakeNoAction. ImplementsTakeNoAction is
		/// the matching boolean query.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getTakeNoAction' and count(parameter)=0]"
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetTakeNoActionHandler")]
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setTakeNoAction' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetTakeNoAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same null-to-IntPtr.Zero mapping as the other TriState setters.
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// TriState option bound to getUseAlert and setUseAlert.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UseAlert {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getUseAlert' and count(parameter)=0]"
			[Register ("getUseAlert", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetUseAlertHandler")]
			get {
				const string __id = "getUseAlert.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// A fresh Java call on each read, so two reads can differ if the Java object
				// changed in between.
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setUseAlert' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setUseAlert", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setUseAlert.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		/// <summary>
		/// TriState option bound to getUseEscapeCharacter and setUseEscapeCharacter.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UseEscapeCharacter {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='getUseEscapeCharacter' and count(parameter)=0]"
			[Register ("getUseEscapeCharacter", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetUseEscapeCharacterHandler")]
			get {
				const string __id = "getUseEscapeCharacter.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='setUseEscapeCharacter' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TriState']]"
			[Register ("setUseEscapeCharacter", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetUseEscapeCharacter_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler")]
			set {
				const string __id = "setUseEscapeCharacter.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null here clears the value on the Java side to null rather than choosing one
				// of the TriState values.
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='implementsReadParameters' and count(parameter)=0]"
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			// "()Z" means no arguments and a boolean result.
			const string __id = "implementsReadParameters.()Z";
		
			// The JNI boolean comes back already converted to a C# bool.
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='implementsResetParameters' and count(parameter)=0]"
		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			// Same boolean query shape as ImplementsReadParameters, for the reset option.
			const string __id = "implementsResetParameters.()Z";
		
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='implementsTakeNoAction' and count(parameter)=0]"
		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			// Same boolean query shape, for the take-no-action option.
			const string __id = "implementsTakeNoAction.()Z";
		
			var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			return __rm;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/BarcodeCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BarcodeCommand SynchronousCommand ()
		{
			// The return type in the signature is this same class, so the factory hands back a
			// BarcodeCommand.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/BarcodeCommand;";
		
			// A static call on the Java class, so it needs no instance and passes no this.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Wraps the returned object, or gives null if Java returned null.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BarcodeCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='BarcodeCommand']/method[@name='synchronousCommand' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("synchronousCommand", "(I)Lcom/uk/cynenia/rfid/asciiprotocol/commands/BarcodeCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BarcodeCommand SynchronousCommand (int p0)
		{
			// The "(I)" overload takes one Java int in addition to the no-argument form above.
			const string __id = "synchronousCommand.(I)Lcom/uk/cynenia/rfid/asciiprotocol/commands/BarcodeCommand;";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// p0 is passed through unchanged as a Java int.
			__args [0] = new JniArgumentValue (p0);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.BarcodeCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
