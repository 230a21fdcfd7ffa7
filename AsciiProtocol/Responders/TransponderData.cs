/*
 * Wraps the Java TransponderData record so .NET code can read the values it holds. One constructor
 * builds the Java object from thirteen values and another from none; everything else is a getter
 * that calls its Java method non-virtually and converts what comes back: object references into
 * managed wrappers, the Epc string into a .NET string, and the two byte arrays into managed
 * byte[]. Four numeric values are boxed java.lang.Integer and may be null, while WordsWritten is a
 * plain int. The wrapper holds no managed instance fields, so each read crosses JNI again.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']"
	[global::Android.Runtime.RegisterAttribute ("com/uk/cynenia/rfid/asciiprotocol/responders/TransponderData", DoNotGenerateAcw=true)]
	public class TransponderData : global::Java.Lang.Object {
		/// <summary>
		/// JNI member table used by both constructors and every getter.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/responders/TransponderData", typeof (TransponderData));

		/// <summary>
		/// Raw JNI class handle taken from the member table.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/field[@name='NO_WORDS_WRITTEN']"
		[Register ("NO_WORDS_WRITTEN")]
		public const int NoWordsWritten = (int) -1;

		/// <summary>
		/// Makes the base wrapper use this class's table.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the base wrapper which Java class and managed type
		/// this binding stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used when the runtime wraps a Java TransponderData that already exists; transfer decides
		/// who releases the reference.
		/// </summary>
		protected TransponderData (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/constructor[@name='TransponderData' and count(parameter)=13 and parameter[1][@type='java.lang.Integer'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='java.lang.Integer'] and parameter[4][@type='boolean'] and parameter[5][@type='boolean'] and parameter[6][@type='java.lang.Integer'] and parameter[7][@type='byte[]'] and parameter[8][@type='java.lang.Integer'] and parameter[9][@type='java.util.Date'] and parameter[10][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TransponderAccessErrorCode'] and parameter[11][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.TransponderBackscatterErrorCode'] and parameter[12][@type='byte[]'] and parameter[13][@type='int']]"
		[Register (".ctor", "(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/Integer;ZZLjava/lang/Integer;[BLjava/lang/Integer;Ljava/util/Date;Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;[BI)V", "")]
		public unsafe TransponderData (global::Java.Lang.Integer p0, string p1, global::Java.Lang.Integer p2, bool p3, bool p4, global::Java.Lang.Integer p5, byte[] p6, global::Java.Lang.Integer p7, global::Java.Util.Date p8, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode p9, global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode p10, byte[] p11, int p12) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If the peer handle is already set, the Java object exists and none of the
			// conversions below are done.
			if (Handle != IntPtr.Zero)
				return;

			// The string and both byte arrays are turned into JNI local references before the try,
			// so the finally can release them.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			// NewArray builds a Java byte array holding the contents of p6.
			IntPtr native_p6 = JNIEnv.NewArray (p6);
			IntPtr native_p11 = JNIEnv.NewArray (p11);
			try {
				// Thirteen slots, filled in the same order as the JNI signature; a slot out of
				// place would send a value to the wrong Java parameter or with a mismatched type.
				JniArgumentValue* __args = stackalloc JniArgumentValue [13];
				// Boxed Integer arguments may be null and then reach Java as a null reference,
				// which the primitive int in p12 cannot express.
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Booleans and the trailing int travel as primitive JNI values, with no reference
				// to release.
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				__args [5] = new JniArgumentValue (p5 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p5).Handle);
				__args [6] = new JniArgumentValue (native_p6);
				__args [7] = new JniArgumentValue (p7 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p7).Handle);
				// The Date and both error-code objects are passed by their existing handles, or as
				// null.
				__args [8] = new JniArgumentValue (p8 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p8).Handle);
				__args [9] = new JniArgumentValue (p9 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p9).Handle);
				__args [10] = new JniArgumentValue (p10 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p10).Handle);
				__args [11] = new JniArgumentValue (native_p11);
				__args [12] = new JniArgumentValue (p12);
				// Both creation steps receive the same signature and arguments;
				// FinishCreateInstance runs the thirteen-argument Java constructor on the instance
				// bound by SetHandle.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/Integer;ZZLjava/lang/Integer;[BLjava/lang/Integer;Ljava/util/Date;Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;[BI)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/Integer;Ljava/lang/String;Ljava/lang/Integer;ZZLjava/lang/Integer;[BLjava/lang/Integer;Ljava/util/Date;Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;[BI)V", this, __args);
			} finally {
				// The string reference is released unconditionally.
				JNIEnv.DeleteLocalRef (native_p1);
				// For a non-null array, CopyArray writes the Java array's current contents back
				// into p6, so changes the Java constructor made to it appear in the caller's
				// array; then the local reference is freed.
				if (p6 != null) {
					JNIEnv.CopyArray (native_p6, p6);
					JNIEnv.DeleteLocalRef (native_p6);
				}
				// Same copy-back and release for p11.
				if (p11 != null) {
					JNIEnv.CopyArray (native_p11, p11);
					JNIEnv.DeleteLocalRef (native_p11);
				}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/constructor[@name='TransponderData' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe TransponderData () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// No-argument construction; as above, an existing handle means the Java object is
			// already there.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// Creates the Java instance, binds it, then runs the Java no-argument constructor.
				var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
			} finally {
			}
		}

		/// <summary>
		/// Error-code getters return wrappers over Java objects; the local reference is handed to
		/// the wrapper (TransferLocalRef), and a null Java result gives null.
		/// </summary>
		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode AccessErrorCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getAccessErrorCode' and count(parameter)=0]"
			[Register ("getAccessErrorCode", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;", "GetGetAccessErrorCodeHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderAccessErrorCode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getAccessErrorCode.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderAccessErrorCode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode BackscatterErrorCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getBackscatterErrorCode' and count(parameter)=0]"
			[Register ("getBackscatterErrorCode", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;", "GetGetBackscatterErrorCodeHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TransponderBackscatterErrorCode> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getBackscatterErrorCode.()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TransponderBackscatterErrorCode;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Crc, Index, Pc and Rssi are java.lang.Integer, not int, so callers must handle null when
		/// the Java getter returns no value.
		/// </summary>
		public unsafe global::Java.Lang.Integer Crc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getCrc' and count(parameter)=0]"
			[Register ("getCrc", "()Ljava/lang/Integer;", "GetGetCrcHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getCrc.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe string Epc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getEpc' and count(parameter)=0]"
			[Register ("getEpc", "()Ljava/lang/String;", "GetGetEpcHandler")]
			get {
				// GetString converts the Java string into a .NET string and releases the local
				// reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getEpc.()Ljava/lang/String;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Lang.Integer Index {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getIndex' and count(parameter)=0]"
			[Register ("getIndex", "()Ljava/lang/Integer;", "GetGetIndexHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getIndex.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Lang.Integer Pc {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getPc' and count(parameter)=0]"
			[Register ("getPc", "()Ljava/lang/Integer;", "GetGetPcHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPc.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe global::Java.Lang.Integer Rssi {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getRssi' and count(parameter)=0]"
			[Register ("getRssi", "()Ljava/lang/Integer;", "GetGetRssiHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Lang.Integer> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getRssi.()Ljava/lang/Integer;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Timestamp is a Java.Util.Date wrapper, not a DateTime; a null Java result gives null.
		/// </summary>
		public unsafe global::Java.Util.Date Timestamp {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getTimestamp' and count(parameter)=0]"
			[Register ("getTimestamp", "()Ljava/util/Date;", "GetGetTimestampHandler")]
			get {
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTimestamp.()Ljava/util/Date;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Returned as a primitive int, so it can never be null; NoWordsWritten holds the value of
		/// the Java NO_WORDS_WRITTEN constant, -1, compiled into this assembly.
		/// </summary>
		public unsafe int WordsWritten {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getWordsWritten' and count(parameter)=0]"
			[Register ("getWordsWritten", "()I", "GetGetWordsWrittenHandler")]
			get {
				return _members.InstanceMethods.InvokeNonvirtualInt32Method ("getWordsWritten.()I", this, null);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='didKill' and count(parameter)=0]"
		[Register ("didKill", "()Z", "")]
		public unsafe bool DidKill ()
		{
			// Non-virtual boolean call; a primitive result needs no conversion.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("didKill.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='didLock' and count(parameter)=0]"
		[Register ("didLock", "()Z", "")]
		public unsafe bool DidLock ()
		{
			// Same pattern as DidKill, for the Java didLock method.
			return _members.InstanceMethods.InvokeNonvirtualBooleanMethod ("didLock.()Z", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getReadData' and count(parameter)=0]"
		[Register ("getReadData", "()[B", "")]
		public unsafe byte[] GetReadData ()
		{
			// GetArray reads the Java byte array into a managed byte[], taking over and releasing
			// the returned local reference.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getReadData.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='TransponderData']/method[@name='getTidData' and count(parameter)=0]"
		[Register ("getTidData", "()[B", "")]
		public unsafe byte[] GetTidData ()
		{
			// Same conversion as GetReadData, for the Java getTidData result.
			return (byte[]) JNIEnv.GetArray (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getTidData.()[B", this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

	}
}
