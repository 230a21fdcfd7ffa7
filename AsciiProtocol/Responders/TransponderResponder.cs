/*
 * Wraps a Java transponder responder class so .NET code can create one and read its results.
 * Construction makes the Java object through its no-argument constructor. Every property and
 * method after that forwards to the matching Java member through the static _members table.
 * Arguments travel in a stack-allocated JNI argument block, and returned references come back as
 * .NET strings, copied byte arrays or wrapped Java objects. The managed object keeps no state
 * beyond its Java handle, so each getter reports what the Java object holds at the moment of the
 * call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/responders/TransponderResponder", DoNotGenerateAcw=true)]
	public class TransponderResponder : global::Java.Lang.Object {
		/// <summary>
		/// Hides the base class_ref with this type's own Java class handle, taken from the cached
		/// peer type in _members.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning _members lets the Java.Lang.Object base resolve members against this Java
		/// class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType give the Java.Lang.Object base this binding's Java
		/// class and managed type, which it uses to tell this exact type apart from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap a Java instance that already exists, so no new
		/// Java object is created. transfer says how this wrapper takes over the given reference.
		/// </summary>
		protected TransponderResponder (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Static and shared by every instance. It names the Java class by its JNI path and caches
		/// the method IDs looked up by the __id keys below, so none of the call sites looks them up
		/// itself.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/TransponderResponder", typeof (TransponderResponder));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/constructor[@name='TransponderResponder' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe TransponderResponder () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means this peer is already bound to a Java instance, so a second
			// Java object must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// ()V is the JNI signature of the no-argument constructor: no parameters, void return.
			const string __id = "()V";
			
			try {
				// Passing GetType() instead of the declared type lets a managed subclass get a
				// Java object of its own peer class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				// TransferLocalRef hands the new local reference to this object as its handle. The
				// handle must be set before FinishCreateInstance, which needs the bound object.
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Completes construction with the same id used to start it; the two calls must
				// stay paired and in this order.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getIndex' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer Index {
			// Returns java.lang.Integer, a boxed value. GetObject yields null when the Java getter
			// returns null, so check before unboxing with IntValue().
			[global::Android.Runtime.Register ("getIndex", "()Ljava/lang/Integer;", "GetGetIndexHandler")]
			get {
				// The id joins the Java method name and its JNI signature with a dot. _members
				// uses it to find and cache the method ID, so both parts must match the Java class
				// exactly.
				const string __id = "getIndex.()Ljava/lang/Integer;";
				try {
					// A non-virtual JNI call runs the method as declared on this Java class.
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					// TransferLocalRef lets the wrapper take over the returned local reference, so
					// nothing is deleted here.
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getEpc' and count(parameter)=0]"
		public unsafe string Epc {
			// JNIEnv.GetString copies the Java String into a .NET string and releases the local
			// reference. A null Java result gives null.
			[global::Android.Runtime.Register ("getEpc", "()Ljava/lang/String;", "GetGetEpcHandler")]
			get {
				const string __id = "getEpc.()Ljava/lang/String;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Android.Runtime.JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getPc' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer Pc {
			// Same boxed Integer pattern as Index: a null result means the Java getter returned no
			// value, and it must be checked before unboxing.
			[global::Android.Runtime.Register ("getPc", "()Ljava/lang/Integer;", "GetGetPcHandler")]
			get {
				const string __id = "getPc.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getCrc' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer Crc {
			// Boxed Integer again; reading it performs a JNI call each time, since nothing is
			// cached in .NET.
			[global::Android.Runtime.Register ("getCrc", "()Ljava/lang/Integer;", "GetGetCrcHandler")]
			get {
				const string __id = "getCrc.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getRssi' and count(parameter)=0]"
		public unsafe global::Java.Lang.Integer Rssi {
			// Also a nullable boxed Integer. A caller comparing values should unbox only after a
			// null check.
			[global::Android.Runtime.Register ("getRssi", "()Ljava/lang/Integer;", "GetGetRssiHandler")]
			get {
				const string __id = "getRssi.()Ljava/lang/Integer;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getTimestamp' and count(parameter)=0]"
		public unsafe global::Java.Util.Date Timestamp {
			// Returned as a wrapped java.util.Date, not a DateTime. Conversion is left to the
			// caller, and a null Java result becomes null.
			[global::Android.Runtime.Register ("getTimestamp", "()Ljava/util/Date;", "GetGetTimestampHandler")]
			get {
				const string __id = "getTimestamp.()Ljava/util/Date;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getAccessErrorCode' and count(parameter)=0]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode AccessErrorCode {
			// The code is an instance of a Java enumeration class wrapped by GetObject. It is a
			// reference type that may be null, not a C# enum.
			[global::Android.Runtime.Register ("getAccessErrorCode", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;", "GetGetAccessErrorCodeHandler")]
			get {
				const string __id = "getAccessErrorCode.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getBackscatterErrorCode' and count(parameter)=0]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode BackscatterErrorCode {
			// Same wrapped enumeration pattern as AccessErrorCode, for the
			// TransponderBackscatterErrorCode class.
			[global::Android.Runtime.Register ("getBackscatterErrorCode", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;", "GetGetBackscatterErrorCodeHandler")]
			get {
				const string __id = "getBackscatterErrorCode.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getTransponderReceivedHandler' and count(parameter)=0]"
		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='setTransponderReceivedHandler' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.responders.ITransponderReceivedDelegate']]"
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate TransponderReceivedHandler {
			// Reads back the ITransponderReceivedDelegate the Java object currently holds, wrapped
			// for .NET; a null Java result yields null.
			[global::Android.Runtime.Register ("getTransponderReceivedHandler", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;", "GetGetTransponderReceivedHandlerHandler")]
			get {
				const string __id = "getTransponderReceivedHandler.()Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ITransponderReceivedDelegate> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// The setter needs its own Register entry so Java sees a setTransponderReceivedHandler
			// method taking one delegate and returning void.
			[global::Android.Runtime.Register ("setTransponderReceivedHandler", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V", "GetSetTransponderReceivedHandler_Lcom_uk_cynenia_rfid_asciiprotocol_responders_ITransponderReceivedDelegate_Handler")]
			set {
				const string __id = "setTransponderReceivedHandler.(Lcom/uk/cynenia/rfid/asciiprotocol/responders/ITransponderReceivedDelegate;)V";
				try {
					// One-slot argument block on the stack. It lives only for this call, so it
					// needs no freeing.
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a null Java reference. Any other value must derive
					// from Java.Lang.Object, because the cast throws InvalidCastException for a
					// plain .NET implementation.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='clearLastResponse' and count(parameter)=0]"
		[global::Android.Runtime.Register ("clearLastResponse", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe void ClearLastResponse ()
		{
			// A void, argument-free call. Whatever it clears lives in the Java object, since this
			// wrapper holds no copy.
			const string __id = "clearLastResponse.()V";
			
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='didKill' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didKill", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe bool DidKill ()
		{
			// ()Z: the boolean comes straight from the Java method and is returned as is.
			const string __id = "didKill.()Z";
			
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='didLock' and count(parameter)=0]"
		[global::Android.Runtime.Register ("didLock", "()Z", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe bool DidLock ()
		{
			// Same ()Z shape as DidKill; the answer is computed entirely on the Java side.
			const string __id = "didLock.()Z";
			
			try {
				return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getFastIdData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getFastIdData", "()[B", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe byte[] GetFastIdData ()
		{
			// ()B-array signature: no arguments, and a Java byte array comes back.
			const string __id = "getFastIdData.()[B";
			
			try {
				// JNIEnv.GetArray copies the Java byte[] into a new .NET array and releases the
				// local reference. Writes to the result do not reach Java, and a null Java array
				// gives null.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getReadData' and count(parameter)=0]"
		[global::Android.Runtime.Register ("getReadData", "()[B", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe byte[] GetReadData ()
		{
			// Same copy-out pattern as GetFastIdData, for the getReadData method.
			const string __id = "getReadData.()[B";
			
			try {
				// Each call returns a fresh managed copy, so holding the result does not track
				// later changes on the Java side.
				return (byte[]) global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='getWordsWritten' and count(parameter)=0]"
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe int WordsWritten {
			// An int fetched over JNI on every read of the property; nothing is cached in .NET.
			[global::Android.Runtime.Register ("getWordsWritten", "()I", "GetGetWordsWrittenHandler")]
			get {
				const string __id = "getWordsWritten.()I";
				
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='processReceivedLine' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("processReceivedLine", "(Ljava/lang/String;Ljava/lang/String;)Z", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe bool ProcessReceivedLine (string p0, string p1)
		{
			// Each string is copied into a new Java String before the call; a null string becomes
			// a null reference.
			IntPtr native_p0 = global::Android.Runtime.JNIEnv.NewString (p0);
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			// Signature (Ljava/lang/String;Ljava/lang/String;)Z: two strings in, a boolean out.
			// This differs from the (String, boolean) form declared on IAsciiCommandResponder.
			const string __id = "processReceivedLine.(Ljava/lang/String;Ljava/lang/String;)Z";
			try {
				// Two-slot argument block, filled in parameter order to match the signature.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				// The local references are deleted in finally so they are released even when the
				// Java call throws. Skipping this would use up the thread's JNI local reference
				// table over many calls.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p0);
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderResponder']/method[@name='transponderComplete' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[global::Android.Runtime.Register ("transponderComplete", "(Z)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe void TransponderComplete (bool p0)
		{
			// (Z)V: one boolean in, nothing back. The bool is placed in the single JNI argument
			// slot.
			const string __id = "transponderComplete.(Z)V";
			
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
