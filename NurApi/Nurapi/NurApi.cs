/*
 * Wraps a Java reader API class for .NET. A new instance creates its Java counterpart, and each
 * property or method then forwards across JNI to that object through the static _members table.
 * The Setup settings are plain ints read and written on every access, with no copy kept in .NET.
 * Results come back as .NET strings, copied arrays or wrapped Java objects such as
 * NurRespInventory, NurTag and NurTagStorage. Byte arrays passed in are copied to Java before the
 * call and copied back after it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurApi", DoNotGenerateAcw=true)]
	public partial class NurApi : global::Java.Lang.Object {
		/// <summary>
		/// Static and shared by all instances. It names the Java class by its JNI path and caches
		/// method IDs keyed by the __id strings, so each key must match the Java member exactly.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurApi", typeof (NurApi));

		/// <summary>
		/// The Java class handle for this type, read from the cached peer type rather than looked
		/// up anew.
		/// </summary>
		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType report this binding's Java class and managed type to
		/// the Java.Lang.Object base, which uses them to tell this exact type from a managed
		/// subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The runtime uses this constructor to wrap an existing Java NurApi reference, such as one
		/// returned through GetObject. It creates no new Java object.
		/// </summary>
		protected NurApi (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Binds the Java no-argument constructor, signature ()V.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe NurApi () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "()V";

			// If a handle is already set, a Java object exists for this peer and this body must
			// not create another.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			// GetType() rather than typeof(NurApi) lets a managed subclass create a Java object of
			// its own peer class.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			// The handle is stored before FinishCreateInstance, which needs this object bound to
			// the new reference; the two calls share the same id.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		/// <summary>
		/// Queried through JNI on every read, because the managed object stores no connection
		/// state. Two reads can differ if the Java object's state changes between them.
		/// </summary>
		public unsafe bool IsConnected {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='isConnected' and count(parameter)=0]"
			[Register ("isConnected", "()Z", "")]
			get {
				const string __id = "isConnected.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Read live each time, like IsConnected. StartInventoryStream and StopInventoryStream keep
		/// no flag in .NET.
		/// </summary>
		public unsafe bool IsInventoryStreamRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='isInventoryStreamRunning' and count(parameter)=0]"
			[Register ("isInventoryStreamRunning", "()Z", "")]
			get {
				const string __id = "isInventoryStreamRunning.()Z";
				try {
					return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// The managed type INurApiListener maps to the Java type NurApiListener named in the
		/// signature. The getter wraps whatever Java holds, and a null result yields null.
		/// </summary>
		public unsafe global::Com.Soltalin.Nurapi.INurApiListener Listener {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='getListener' and count(parameter)=0]"
			[Register ("getListener", "()Lcom/soltalin/nurapi/NurApiListener;", "")]
			get {
				const string __id = "getListener.()Lcom/soltalin/nurapi/NurApiListener;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.INurApiListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='setListener' and count(parameter)=1]"
			[Register ("setListener", "(Lcom/soltalin/nurapi/NurApiListener;)V", "")]
			set {
				const string __id = "setListener.(Lcom/soltalin/nurapi/NurApiListener;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// A null value is passed as a null Java reference. A non-null value must
					// derive from Java.Lang.Object, or the cast throws InvalidCastException.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// A 32-bit int read and written straight through. Values are not checked or masked here,
		/// so any validation happens in Java.
		/// </summary>
		public unsafe int SetupAntennaMask {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='getSetupAntennaMask' and count(parameter)=0]"
			[Register ("getSetupAntennaMask", "()I", "")]
			get {
				const string __id = "getSetupAntennaMask.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='setSetupAntennaMask' and count(parameter)=1]"
			[Register ("setSetupAntennaMask", "(I)V", "")]
			set {
				const string __id = "setSetupAntennaMask.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// A separate Java getter/setter pair from SetupAntennaMask with the same int signature.
		/// Setting one does not touch the other in managed code.
		/// </summary>
		public unsafe int SetupAntennaMaskEx {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='getSetupAntennaMaskEx' and count(parameter)=0]"
			[Register ("getSetupAntennaMaskEx", "()I", "")]
			get {
				const string __id = "getSetupAntennaMaskEx.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='setSetupAntennaMaskEx' and count(parameter)=1]"
			[Register ("setSetupAntennaMaskEx", "(I)V", "")]
			set {
				const string __id = "setSetupAntennaMaskEx.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Plain int pass-through like the mask properties, read from Java on every get.
		/// </summary>
		public unsafe int SetupSelectedAntenna {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='getSetupSelectedAntenna' and count(parameter)=0]"
			[Register ("getSetupSelectedAntenna", "()I", "")]
			get {
				const string __id = "getSetupSelectedAntenna.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='setSetupSelectedAntenna' and count(parameter)=1]"
			[Register ("setSetupSelectedAntenna", "(I)V", "")]
			set {
				const string __id = "setSetupSelectedAntenna.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Also a plain int pass-through; no limits are applied before the value reaches Java.
		/// </summary>
		public unsafe int SetupTxLevel {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='getSetupTxLevel' and count(parameter)=0]"
			[Register ("getSetupTxLevel", "()I", "")]
			get {
				const string __id = "getSetupTxLevel.()I";
				try {
					return _members.InstanceMethods.InvokeNonvirtualInt32Method (__id, this, null);
				} finally {
				}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='setSetupTxLevel' and count(parameter)=1]"
			[Register ("setSetupTxLevel", "(I)V", "")]
			set {
				const string __id = "setSetupTxLevel.(I)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Get-only. The result is the Java object's NurTagStorage wrapped for .NET, and a null
		/// Java result becomes null.
		/// </summary>
		public unsafe global::Com.Soltalin.Nurapi.NurTagStorage Storage {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurApi']/method[@name='getStorage' and count(parameter)=0]"
			[Register ("getStorage", "()Lcom/soltalin/nurapi/NurTagStorage;", "")]
			get {
				const string __id = "getStorage.()Lcom/soltalin/nurapi/NurTagStorage;";
				try {
					var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
					return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurTagStorage> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Static: invoked through _members.StaticMethods, so it needs no NurApi instance.
		/// </summary>
		[Register ("byteArrayToHexString", "([B)Ljava/lang/String;", "")]
		public static unsafe string ByteArrayToHexString (byte[] p0)
		{
			const string __id = "byteArrayToHexString.([B)Ljava/lang/String;";
			// NewArray copies the managed bytes into a new Java byte[]; a null input yields a null
			// reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The Java String result is copied into a .NET string, and its local reference is
				// released.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Only a non-null input created a Java array, so only then are its contents copied
				// back into p0 and its reference deleted. The copy-back makes any change Java made
				// to the array visible to the caller.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[Register ("clearIdBuffer", "()V", "")]
		public unsafe void ClearIdBuffer ()
		{
			// A void, argument-free call; any buffer it affects lives in the Java object.
			const string __id = "clearIdBuffer.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("disconnect", "()V", "")]
		public unsafe void Disconnect ()
		{
			// Same void call shape. No managed field is reset here, so IsConnected reflects
			// whatever Java reports afterwards.
			const string __id = "disconnect.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// (ZI)L…NurTag; takes a boolean then an int and returns a NurTag. The arguments go into
		/// the two-slot block in that order.
		/// </summary>
		[Register ("fetchTagAt", "(ZI)Lcom/soltalin/nurapi/NurTag;", "")]
		public unsafe global::Com.Soltalin.Nurapi.NurTag FetchTagAt (bool p0, int p1)
		{
			const string __id = "fetchTagAt.(ZI)Lcom/soltalin/nurapi/NurTag;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurTag> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Converts the returned Java object array into a .NET AntennaMapping[] with one wrapper
		/// per element; a null Java array gives null.
		/// </summary>
		[Register ("getAntennaMapping", "()[Lcom/soltalin/nurapi/AntennaMapping;", "")]
		public unsafe global::Com.Soltalin.Nurapi.AntennaMapping[] GetAntennaMapping ()
		{
			const string __id = "getAntennaMapping.()[Lcom/soltalin/nurapi/AntennaMapping;";
			try {
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				return (global::Com.Soltalin.Nurapi.AntennaMapping[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::Com.Soltalin.Nurapi.AntennaMapping));
			} finally {
			}
		}

		/// <summary>
		/// (III) means three ints, passed in the order p0, p1, p2. The result is a wrapped
		/// NurRespInventory, or null if Java returns null.
		/// </summary>
		[Register ("inventory", "(III)Lcom/soltalin/nurapi/NurRespInventory;", "")]
		public unsafe global::Com.Soltalin.Nurapi.NurRespInventory Inventory (int p0, int p1, int p2)
		{
			const string __id = "inventory.(III)Lcom/soltalin/nurapi/NurRespInventory;";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurRespInventory> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// ([BIIII)[B: a byte array and four ints in, a byte array out. The input is copied to Java
		/// first and copied back in finally, while the result is a fresh managed copy.
		/// </summary>
		[Register ("readTagByEpc", "([BIIII)[B", "")]
		public unsafe byte[] ReadTagByEpc (byte[] p0, int p1, int p2, int p3, int p4)
		{
			const string __id = "readTagByEpc.([BIIII)[B";
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [5];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				__args [2] = new JniArgumentValue (p2);
				__args [3] = new JniArgumentValue (p3);
				__args [4] = new JniArgumentValue (p4);
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Skipped for null input because no Java array was created. Otherwise the
				// copy-back and release also run when the call throws.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		[Register ("startInventoryStream", "()V", "")]
		public unsafe void StartInventoryStream ()
		{
			// A void, argument-free call; any state it starts lives in the Java object.
			const string __id = "startInventoryStream.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		[Register ("stopInventoryStream", "()V", "")]
		public unsafe void StopInventoryStream ()
		{
			// Counterpart of StartInventoryStream with the same void call shape.
			const string __id = "stopInventoryStream.()V";
			try {
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, null);
			} finally {
			}
		}
	}
}
