/*
 * Binds an abstract Java command class whose settings are exposed as managed properties:
 * databanks, offsets and lengths, select-mask fields, Q settings, output power, an access password
 * and several tri-state flags. Each accessor builds a key from the Java method name and JNI
 * signature and calls it through _members.InstanceMethods. All of these calls are nonvirtual, so
 * this class's Java implementation runs even for subclasses. Settings travel as strings, ints or
 * Java enumeration objects, and the data bytes go through GetData and SetData. The class also
 * declares the antenna, command, databank, select-mask and transponder parameter interfaces.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/TransponderMemoryCommandBase", DoNotGenerateAcw=true)]
	public abstract partial class TransponderMemoryCommandBase : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ICommandParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParameters, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParameters {
		/// <summary>
		/// XAPeerMembers for this Java class; new hides the base class's members, and every __id
		/// key below is resolved against this class.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/TransponderMemoryCommandBase", typeof (TransponderMemoryCommandBase));

		/// <summary>
		/// This class_ref and ThresholdClass both read the same Java class handle from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Overriding JniPeerMembers points the base-class plumbing at this class's _members
		/// instead of the parent's.
		/// </summary>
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
		/// Used when a Java instance already exists: the handle is passed up the chain and no Java
		/// object is created. The class is abstract and declares only this constructor, so managed
		/// instances come from subclasses or from wrapping existing Java objects.
		/// </summary>
		protected TransponderMemoryCommandBase (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// AccessPassword is a Java String property whose getter and setter are separate Java
		/// calls, bound by their own Register attributes.
		/// </summary>
		public unsafe string AccessPassword {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getAccessPassword' and count(parameter)=0]"
			[Register ("getAccessPassword", "()Ljava/lang/String;", "")]
			get {
				// The key is the Java method name, a dot, and its JNI signature;
				// ()Ljava/lang/String; means no arguments and a String result. It must match the
				// Java declaration exactly, because it is only checked when the lookup runs.
				const string __id = "getAccessPassword.()Ljava/lang/String;";
				// The try block has no cleanup work, because ownership of the returned reference
				// passes on to GetString.
				try {
					// Nonvirtual dispatch runs TransponderMemoryCommandBase's Java getter
					// directly, even when the object's Java class is a subclass that overrides it.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// GetString copies the text into a managed string and frees the returned local
					// reference.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setAccessPassword' and count(parameter)=1]"
			[Register ("setAccessPassword", "(Ljava/lang/String;)V", "")]
			set {
				// The setter's key ends in (Ljava/lang/String;)V, meaning one String argument and
				// no result.
				const string __id = "setAccessPassword.(Ljava/lang/String;)V";
				// NewString creates a Java local reference before the try, so the finally can
				// always delete it, even when the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					// A single-argument buffer on the stack, so setting the property puts no
					// argument storage on the managed heap.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// native_value stays valid for the whole call, because the finally deletes it
					// only after InvokeNonvirtualVoidMethod returns or throws.
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Databank is a Java object, not a C# enum, so the getter wraps the returned reference
		/// with GetObject instead of converting a number.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank Bank {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getBank' and count(parameter)=0]"
			[Register ("getBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;", "")]
			get {
				// Key for getBank: no arguments and a Databank object as the result.
				const string __id = "getBank.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setBank' and count(parameter)=1]"
			[Register ("setBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V", "")]
			set {
				const string __id = "setBank.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null Databank goes to Java as a null reference; any non-null value must be
					// a Java.Lang.Object for the cast to succeed.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// TriState values are Java objects as well; the four Include properties share one shape
		/// and differ only in their method names.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeChecksum {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getIncludeChecksum' and count(parameter)=0]"
			[Register ("getIncludeChecksum", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				const string __id = "getIncludeChecksum.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// Under TransferLocalRef the returned wrapper takes over the local reference,
					// so the getter deletes nothing itself.
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setIncludeChecksum' and count(parameter)=1]"
			[Register ("setIncludeChecksum", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setIncludeChecksum.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Each getter call crosses into Java and performs a wrapper lookup, so code that reads a
		/// setting repeatedly pays that cost every time.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeIndex {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getIncludeIndex' and count(parameter)=0]"
			[Register ("getIncludeIndex", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				const string __id = "getIncludeIndex.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setIncludeIndex' and count(parameter)=1]"
			[Register ("setIncludeIndex", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setIncludeIndex.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Setting any of these flags to null sends a null reference; what happens next is up to
		/// the Java setter.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludePC {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getIncludePC' and count(parameter)=0]"
			[Register ("getIncludePC", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				const string __id = "getIncludePC.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setIncludePC' and count(parameter)=1]"
			[Register ("setIncludePC", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setIncludePC.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// As with the other Include flags, nothing in this wrapper validates the TriState passed
		/// in; any wrapper, or null, is forwarded.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeTransponderRssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getIncludeTransponderRssi' and count(parameter)=0]"
			[Register ("getIncludeTransponderRssi", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				const string __id = "getIncludeTransponderRssi.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setIncludeTransponderRssi' and count(parameter)=1]"
			[Register ("setIncludeTransponderRssi", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setIncludeTransponderRssi.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Length and Offset are Java ints carried by value; this wrapper forwards any int,
		/// negatives included, without a range check.
		/// </summary>
		public unsafe int Length {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getLength' and count(parameter)=0]"
			[Register ("getLength", "()I", "")]
			get {
				const string __id = "getLength.()I";
				try {
					// InvokeNonvirtualInt32Method returns the primitive directly, so unlike the
					// object getters there is no reference to release.
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setLength' and count(parameter)=1]"
			[Register ("setLength", "(I)V", "")]
			set {
				// Key for setLength: (I)V, one int argument and no result.
				const string __id = "setLength.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// JniArgumentValue holds the int itself, and the (I)V signature tells JNI to
					// read the slot as a 32-bit int.
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Offset pairs with Length, but the two are separate Java calls, so setting both takes two
		/// crossings and nothing here makes them atomic.
		/// </summary>
		public unsafe int Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getOffset' and count(parameter)=0]"
			[Register ("getOffset", "()I", "")]
			get {
				const string __id = "getOffset.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setOffset' and count(parameter)=1]"
			[Register ("setOffset", "(I)V", "")]
			set {
				const string __id = "setOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// The property and its Java enumeration type share the name QAlgorithm, so the type is
		/// written fully qualified to keep the two apart.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm QAlgorithm {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getQAlgorithm' and count(parameter)=0]"
			[Register ("getQAlgorithm", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;", "")]
			get {
				const string __id = "getQAlgorithm.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setQAlgorithm' and count(parameter)=1]"
			[Register ("setQAlgorithm", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;)V", "")]
			set {
				const string __id = "setQAlgorithm.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// QValue is a plain int forwarded unchecked, unlike QAlgorithm, which travels as an object
		/// handle.
		/// </summary>
		public unsafe int QValue {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getQValue' and count(parameter)=0]"
			[Register ("getQValue", "()I", "")]
			get {
				const string __id = "getQValue.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setQValue' and count(parameter)=1]"
			[Register ("setQValue", "(I)V", "")]
			set {
				const string __id = "setQValue.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// OutputPower is an int like QValue; its units and limits are not checked here.
		/// </summary>
		public unsafe int OutputPower {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getOutputPower' and count(parameter)=0]"
			[Register ("getOutputPower", "()I", "")]
			get {
				const string __id = "getOutputPower.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setOutputPower' and count(parameter)=1]"
			[Register ("setOutputPower", "(I)V", "")]
			set {
				// setOutputPower takes the int in one JniArgumentValue slot, as setLength and
				// setQValue do.
				const string __id = "setOutputPower.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// ReadParameters and ResetParameters are TriState settings; ImplementsReadParameters and
		/// ImplementsResetParameters further down are separate boolean queries of the Java object.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ReadParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getReadParameters' and count(parameter)=0]"
			[Register ("getReadParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				const string __id = "getReadParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setReadParameters' and count(parameter)=1]"
			[Register ("setReadParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setReadParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState ResetParameters {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getResetParameters' and count(parameter)=0]"
			[Register ("getResetParameters", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				// Follows the same TriState path as ReadParameters.
				const string __id = "getResetParameters.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setResetParameters' and count(parameter)=1]"
			[Register ("setResetParameters", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setResetParameters.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// SelectBank, SelectData, SelectLength and SelectOffset make up the select-mask settings,
		/// each stored through its own Java setter; nothing here checks that they agree with one
		/// another.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank SelectBank {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getSelectBank' and count(parameter)=0]"
			[Register ("getSelectBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;", "")]
			get {
				// Uses the same Databank type as Bank but separate Java accessors, so the two
				// banks are stored independently of each other.
				const string __id = "getSelectBank.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setSelectBank' and count(parameter)=1]"
			[Register ("setSelectBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V", "")]
			set {
				const string __id = "setSelectBank.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same string handling as AccessPassword: the Java string made by NewString is always
		/// deleted in the finally.
		/// </summary>
		public unsafe string SelectData {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getSelectData' and count(parameter)=0]"
			[Register ("getSelectData", "()Ljava/lang/String;", "")]
			get {
				const string __id = "getSelectData.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// As with AccessPassword, the select data comes back as a managed copy of the
					// Java string.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setSelectData' and count(parameter)=1]"
			[Register ("setSelectData", "(Ljava/lang/String;)V", "")]
			set {
				const string __id = "setSelectData.(Ljava/lang/String;)V";
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe int SelectLength {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getSelectLength' and count(parameter)=0]"
			[Register ("getSelectLength", "()I", "")]
			get {
				// SelectLength and SelectOffset are ints forwarded as given, like Length and
				// Offset.
				const string __id = "getSelectLength.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setSelectLength' and count(parameter)=1]"
			[Register ("setSelectLength", "(I)V", "")]
			set {
				const string __id = "setSelectLength.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		public unsafe int SelectOffset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getSelectOffset' and count(parameter)=0]"
			[Register ("getSelectOffset", "()I", "")]
			get {
				const string __id = "getSelectOffset.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setSelectOffset' and count(parameter)=1]"
			[Register ("setSelectOffset", "(I)V", "")]
			set {
				const string __id = "setSelectOffset.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// TakeNoAction is the third TriState that has a matching Implements query below.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState TakeNoAction {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='getTakeNoAction' and count(parameter)=0]"
			[Register ("getTakeNoAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "")]
			get {
				const string __id = "getTakeNoAction.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='TransponderMemoryCommandBase']/method[@name='setTakeNoAction' and count(parameter)=1]"
			[Register ("setTakeNoAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "")]
			set {
				const string __id = "setTakeNoAction.(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Returns a new managed array copied from the Java byte array, so later changes to the
		/// result do not reach the Java object.
		/// </summary>
		[Register ("getData", "()[B", "")]
		public unsafe byte[] GetData ()
		{
			const string __id = "getData.()[B";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// The signature ()[B marks a Java byte[] result; GetArray uses the element type to
				// build the matching managed array and frees the local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		/// <summary>
		/// Returns the Java boolean from implementsReadParameters; ()Z is the JNI signature of a
		/// boolean method with no arguments.
		/// </summary>
		[Register ("implementsReadParameters", "()Z", "")]
		public unsafe bool ImplementsReadParameters ()
		{
			const string __id = "implementsReadParameters.()Z";
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("implementsResetParameters", "()Z", "")]
		public unsafe bool ImplementsResetParameters ()
		{
			const string __id = "implementsResetParameters.()Z";
			try {
				// InvokeNonvirtualBooleanMethod converts the JNI boolean into a C# bool.
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("implementsTakeNoAction", "()Z", "")]
		public unsafe bool ImplementsTakeNoAction ()
		{
			const string __id = "implementsTakeNoAction.()Z";
			// Each Implements query is a fresh Java call, so its answer reflects the Java object's
			// state at the moment of the call.
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Sends Java a copy of the array and copies the Java array back into p0 afterwards, so any
		/// change the Java method makes to the array it received shows up in the caller's array.
		/// </summary>
		[Register ("setData", "([B)V", "")]
		public unsafe void SetData (byte[] p0)
		{
			const string __id = "setData.([B)V";
			// NewArray creates a Java byte array holding a copy of p0's bytes, as a local
			// reference that this method owns.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
				// The copy-back and the release run only for a non-null p0; because they sit in
				// the finally, they also run if the Java call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					// Deleting the local reference only after the copy matters, since deleting it
					// first would leave CopyArray with no array to read.
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}
	}
}
