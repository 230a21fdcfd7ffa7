/*
 * Lets C# code and Java code share one object that holds a Databank value, two ints, Length and
 * Offset, and a byte array read and written through GetData and SetData. Like the other parameter
 * bindings, the interface's Register strings route Java calls to the n_ static callbacks, while
 * the invoker wraps a Java handle and calls its methods through method IDs it looks up on first
 * use. The ints cross JNI unchanged, and Databank crosses as an object handle. Byte arrays are
 * copied between a managed array and a Java array on each call, and SetData copies the array back
 * after the call, so changes made on the far side reach the caller's array.
 */
using System;
using Java.Interop;
using Android.Runtime;

using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;
using Java.Lang;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters", DoNotGenerateAcw=true)]
	public partial interface IDatabankParameters : IJavaObject {
		
		/// <summary>
		/// Databank travels as a Java object and the two ints as JNI "I" values; the data array is
		/// exposed as a GetData/SetData method pair, so each transfer is a visible copy rather than
		/// a property read.
		/// </summary>
		Databank Bank {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='getBank' and count(parameter)=0]"
			[Register ("getBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;", "GetGetBankHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='setBank' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.Databank']]"
			[Register ("setBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V", "GetSetBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
			set;
		}

		int Length {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='getLength' and count(parameter)=0]"
			[Register ("getLength", "()I", "GetGetLengthHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='setLength' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setLength", "(I)V", "GetSetLength_IHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
			set;
		}

		int Offset {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='getOffset' and count(parameter)=0]"
			[Register ("getOffset", "()I", "GetGetOffsetHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
			get;
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='setOffset' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("setOffset", "(I)V", "GetSetOffset_IHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
			set;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='getData' and count(parameter)=0]"
		[Register ("getData", "()[B", "GetGetDataHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
		byte[] GetData ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']/method[@name='setData' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("setData", "([B)V", "GetSetData_arrayBHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParametersInvoker, AsciiProtocol")]
		void SetData (byte[] p0);
		
	}

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/interface[@name='IDatabankParameters']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters", DoNotGenerateAcw=true)]
	internal class IDatabankParametersInvoker : Java.Lang.Object, IDatabankParameters {
	
		/// <summary>
		/// Shared by every instance; names the Java interface that Validate checks against and
		/// gives the managed type to ThresholdType.
		/// </summary>
		internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters", typeof (IDatabankParametersInvoker));
	
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}
	
		/// <summary>
		/// Global reference to the concrete class of the wrapped object, taken in the constructor
		/// and released in Dispose; all GetMethodID lookups use it.
		/// </summary>
		IntPtr class_ref;
	
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}
	
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
	
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}
	
		public static new IDatabankParameters GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<IDatabankParameters> (handle, transfer);
		}
	
		/// <summary>
		/// Runs before the base constructor, so a handle whose object is not an IDatabankParameters
		/// throws InvalidCastException and no wrapper is built.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.IDatabankParameters"));
			return handle;
		}

		/// <summary>
		/// Zeroing after the delete keeps a repeated Dispose from freeing the same global reference
		/// twice; the base then releases the object handle.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IDatabankParametersInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The local class reference is promoted to a global one and then deleted, leaving only
			// the global one owned by this instance.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getBank;
		#pragma warning disable 0169
		static Delegate GetGetBankHandler ()
		{
			if (cb_getBank == null)
				cb_getBank = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBank);
			return cb_getBank;
		}

		/// <summary>
		/// Returns the managed peer's Bank to Java as a new local handle; native__this is borrowed,
		/// not owned.
		/// </summary>
		static IntPtr n_GetBank (IntPtr jnienv, IntPtr native__this)
		{
			return JNIEnv.ToLocalJniHandle (Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Bank);
		}
		#pragma warning restore 0169

		static Delegate cb_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_;
		#pragma warning disable 0169
		static Delegate GetSetBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_Handler ()
		{
			if (cb_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ == null)
				cb_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_);
			return cb_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_;
		}

		/// <summary>
		/// The borrowed argument handle is wrapped as a Databank before the managed setter sees it.
		/// </summary>
		static void n_SetBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IDatabankParameters __this = Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank p0 = Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Bank = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getBank;
		IntPtr id_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_;
		/// <summary>
		/// Each accessor looks up its own method ID on its first use; the getter's result takes
		/// over the local reference through TransferLocalRef.
		/// </summary>
		public unsafe Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank Bank {
			get {
				if (id_getBank == IntPtr.Zero)
					id_getBank = JNIEnv.GetMethodID (class_ref, "getBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;");
				return Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank> (JNIEnv.CallObjectMethod (Handle, id_getBank), JniHandleOwnership.TransferLocalRef);
			}
			set {
				if (id_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ == IntPtr.Zero)
					id_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_ = JNIEnv.GetMethodID (class_ref, "setBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V");
				// One stack-allocated JValue carries the Databank handle to setBank.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_, __args);
			}
		}

		static Delegate cb_getLength;
		#pragma warning disable 0169
		static Delegate GetGetLengthHandler ()
		{
			// Typed Func<IntPtr, IntPtr, int>, so the int result goes back to Java as-is, with no
			// handle created.
			if (cb_getLength == null)
				cb_getLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetLength);
			return cb_getLength;
		}

		static int n_GetLength (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Length;
		}
		#pragma warning restore 0169

		static Delegate cb_setLength_I;
		#pragma warning disable 0169
		static Delegate GetSetLength_IHandler ()
		{
			if (cb_setLength_I == null)
				cb_setLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLength_I);
			return cb_setLength_I;
		}

		/// <summary>
		/// The int arrives by value; only the target object needs a handle lookup.
		/// </summary>
		static void n_SetLength_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IDatabankParameters __this = Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Length = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getLength;
		IntPtr id_setLength_I;
		/// <summary>
		/// CallIntMethod and a JValue built from an int move the value with no reference handling,
		/// unlike Bank.
		/// </summary>
		public unsafe int Length {
			get {
				if (id_getLength == IntPtr.Zero)
					id_getLength = JNIEnv.GetMethodID (class_ref, "getLength", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getLength);
			}
			set {
				if (id_setLength_I == IntPtr.Zero)
					id_setLength_I = JNIEnv.GetMethodID (class_ref, "setLength", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setLength_I, __args);
			}
		}

		static Delegate cb_getOffset;
		#pragma warning disable 0169
		static Delegate GetGetOffsetHandler ()
		{
			// Same int-returning delegate pattern as getLength, cached after the first request.
			if (cb_getOffset == null)
				cb_getOffset = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOffset);
			return cb_getOffset;
		}

		static int n_GetOffset (IntPtr jnienv, IntPtr native__this)
		{
			return Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Offset;
		}
		#pragma warning restore 0169

		static Delegate cb_setOffset_I;
		#pragma warning disable 0169
		static Delegate GetSetOffset_IHandler ()
		{
			if (cb_setOffset_I == null)
				cb_setOffset_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOffset_I);
			return cb_setOffset_I;
		}

		/// <summary>
		/// Assigns the incoming int straight to the managed peer's Offset.
		/// </summary>
		static void n_SetOffset_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			IDatabankParameters __this = Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Offset = p0;
		}
		#pragma warning restore 0169

		IntPtr id_getOffset;
		IntPtr id_setOffset_I;
		/// <summary>
		/// The get and set IDs are looked up separately on class_ref, the first time each is used.
		/// </summary>
		public unsafe int Offset {
			get {
				if (id_getOffset == IntPtr.Zero)
					id_getOffset = JNIEnv.GetMethodID (class_ref, "getOffset", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getOffset);
			}
			set {
				if (id_setOffset_I == IntPtr.Zero)
					id_setOffset_I = JNIEnv.GetMethodID (class_ref, "setOffset", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setOffset_I, __args);
			}
		}

		static Delegate cb_getData;
		#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			// The delegate returns IntPtr because the byte array goes back to Java as an array
			// handle.
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			// NewArray copies the managed byte[] from the peer into a new Java byte array, and
			// that handle is what the Java caller receives.
			return JNIEnv.NewArray (Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).GetData ());
		}
		#pragma warning restore 0169

		IntPtr id_getData;
		public unsafe byte[] GetData ()
		{
			if (id_getData == IntPtr.Zero)
				id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()[B");
			// The Java array's local reference is passed to GetArray with TransferLocalRef, and
			// its contents are copied into a managed byte[]; later changes to that copy do not
			// reach the Java array.
			return (byte[]) JNIEnv.GetArray (JNIEnv.CallObjectMethod (Handle, id_getData), JniHandleOwnership.TransferLocalRef, typeof (byte));
		}

		static Delegate cb_setData_arrayB;
		#pragma warning disable 0169
		static Delegate GetSetData_arrayBHandler ()
		{
			if (cb_setData_arrayB == null)
				cb_setData_arrayB = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_arrayB);
			return cb_setData_arrayB;
		}

		/// <summary>
		/// Java-to-managed: the Java array is copied into a managed one before the managed SetData
		/// runs.
		/// </summary>
		static void n_SetData_arrayB (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			IDatabankParameters __this = Java.Lang.Object.GetObject<IDatabankParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			byte[] p0 = (byte[]) JNIEnv.GetArray (native_p0, JniHandleOwnership.DoNotTransfer, typeof (byte));
			__this.SetData (p0);
			// After the call, the managed contents are copied back into the caller's Java array,
			// so writes the managed implementation makes are visible to Java; a null array skips
			// this.
			if (p0 != null)
				JNIEnv.CopyArray (p0, native_p0);
		}
		#pragma warning restore 0169

		IntPtr id_setData_arrayB;
		/// <summary>
		/// Managed-to-Java: p0 is copied into a new Java array, which is passed to setData.
		/// </summary>
		public unsafe void SetData (byte[] p0)
		{
			if (id_setData_arrayB == IntPtr.Zero)
				id_setData_arrayB = JNIEnv.GetMethodID (class_ref, "setData", "([B)V");
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (native_p0);
			JNIEnv.CallVoidMethod (Handle, id_setData_arrayB, __args);
			// After the call, the Java array's contents are copied back into p0, so changes made
			// by the Java implementation appear in the caller's array, and then the local array
			// reference is freed; when p0 is null both steps are skipped.
			if (p0 != null) {
				JNIEnv.CopyArray (native_p0, p0);
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

	}
}
