/*
 * Exposes the Java NurDeviceScanner class to C# through JNI, and also implements
 * BleScanner.IBleScannerListener so that a BLE scanner can deliver OnBleDeviceFound to it. Each
 * public member forwards to the Java method with the same JNI signature through the shared
 * _members table. Each virtual member is paired with a static n_ callback and a lazily cached
 * delegate, so Java calls reach a managed subclass override. The nested listener interface has two
 * managed sides: INurDeviceScannerListenerInvoker wraps a Java-created listener and calls it
 * through cached method IDs. INurDeviceScannerListenerImplementor is a Java object that turns the
 * three callbacks into C# EventHandler calls with a fixed sender.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']"
	[global::Android.Runtime.Register("com/soltalin/nurapi/NurDeviceScanner", DoNotGenerateAcw=true)]
	public class NurDeviceScanner : global::Java.Lang.Object, global::Com.Soltalin.Nurapi.BleScanner.IBleScannerListener
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='ALL_DEVICES']"
		[Register ("ALL_DEVICES")]
		public const int AllDevices = (int) 7;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='DEF_SCAN_PERIOD']"
		[Register ("DEF_SCAN_PERIOD")]
		public const long DefScanPeriod = (long) 10000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='LAST_DEVICE']"
		[Register ("LAST_DEVICE")]
		public const int LastDevice = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='MAX_SCAN_PERIOD']"
		[Register ("MAX_SCAN_PERIOD")]
		public const long MaxScanPeriod = (long) 60000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='MIN_SCAN_PERIOD']"
		[Register ("MIN_SCAN_PERIOD")]
		public const long MinScanPeriod = (long) 1000L;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='REQ_BLE_DEVICES']"
		[Register ("REQ_BLE_DEVICES")]
		public const int ReqBleDevices = (int) 1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='REQ_ETH_DEVICES']"
		[Register ("REQ_ETH_DEVICES")]
		public const int ReqEthDevices = (int) 4;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='REQ_USB_DEVICES']"
		[Register ("REQ_USB_DEVICES")]
		public const int ReqUsbDevices = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/field[@name='TAG']"
		[Register ("TAG")]
		public const string Tag = (string) "NurDeviceScanner";

		/// <summary>
		/// JNI class reference for the Java NurDeviceScanner, taken from _members. The new modifier
		/// hides the base Java.Lang.Object member of the same name.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base class this type's member table, so the base class looks up methods
		/// against this Java class and not against java.lang.Object.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// The binding runtime compares this class handle with the instance's own class to tell a
		/// plain wrapper of this class apart from a managed subclass.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass, compared against the runtime type of the instance
		/// when the base class picks how to dispatch a call.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. transfer says whether
		/// this wrapper takes over the given reference or leaves it to the caller.
		/// </summary>
		protected NurDeviceScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/constructor[@name='NurDeviceScanner' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='com.soltalin.nurapi.NurApi']]"
		[Register (".ctor", "(Landroid/content/Context;ILcom/soltalin/nurapi/NurApi;)V", "")]
		public  unsafe NurDeviceScanner (global::Android.Content.Context p0, int p1, global::Com.Soltalin.Nurapi.NurApi p2) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle is already present when the Java side constructed this object first and is
			// now running the managed constructor. Creating a second Java instance here would
			// orphan the first one.
			if (Handle != IntPtr.Zero)
				return;

			// JNI constructor signature: Context, int, NurApi, returning void. It is also the key
			// that _members uses to cache the constructor ID.
			const string __id = "(Landroid/content/Context;ILcom/soltalin/nurapi/NurApi;)V";
			// Stack-allocated argument block, valid only until this constructor returns, which is
			// long enough for the synchronous JNI calls below.
			JniArgumentValue* __args = stackalloc JniArgumentValue [3];
			// A null argument is passed as IntPtr.Zero, which Java receives as null. A non-null
			// Context must be a Java.Lang.Object, or the cast throws.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			// Allocates the Java object of the class that matches GetType(). For a managed
			// subclass this is its own Java peer class, not NurDeviceScanner. The call returns a
			// local reference.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			// Takes ownership of the local reference so this wrapper holds the handle. It must
			// come before FinishCreateInstance, which needs this to already have a handle.
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor body with the three arguments on the object allocated
			// above.
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/constructor[@name='NurDeviceScanner' and count(parameter)=4 and parameter[1][@type='android.content.Context'] and parameter[2][@type='int'] and parameter[3][@type='com.soltalin.nurapi.NurDeviceScanner.NurDeviceScannerListener'] and parameter[4][@type='com.soltalin.nurapi.NurApi']]"
		[Register (".ctor", "(Landroid/content/Context;ILcom/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener;Lcom/soltalin/nurapi/NurApi;)V", "")]
		public  unsafe NurDeviceScanner (global::Android.Content.Context p0, int p1, global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener p2, global::Com.Soltalin.Nurapi.NurApi p3) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Same guard as the three-argument constructor: the Java side already made the peer,
			// so nothing more is created.
			if (Handle != IntPtr.Zero)
				return;

			// Signature with the listener inserted as the third argument, before NurApi. It
			// matches the nested Java interface by its $ name.
			const string __id = "(Landroid/content/Context;ILcom/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener;Lcom/soltalin/nurapi/NurApi;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [4];
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// The listener is passed by its JNI handle, so it must be a Java.Lang.Object. A
			// listener that only implements the interface fails the cast with
			// InvalidCastException.
			__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
			__args [3] = new JniArgumentValue ((p3 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p3).Handle);
			// As in the other constructor, this allocates first, then takes the handle, then runs
			// the Java constructor; the same order is kept.
			var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}

		/// <summary>
		/// Delegate for getDeviceList, built on first request and kept in a static field so it is
		/// not collected while native code can still call it.
		/// </summary>
		static Delegate cb_getDeviceList;
#pragma warning disable 0169
		/// <summary>
		/// The runtime calls the handler named in the Register attribute of DeviceList when a
		/// managed subclass overrides that property and its native method has to be bound.
		/// </summary>
		static Delegate GetGetDeviceListHandler ()
		{
			if (cb_getDeviceList == null)
				cb_getDeviceList = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceList);
			return cb_getDeviceList;
		}

		/// <summary>
		/// Java-to-managed entry. It finds the managed peer for native__this without taking
		/// ownership, reads its DeviceList (which may be overridden) and returns the list to Java
		/// as a new local reference.
		/// </summary>
		static IntPtr n_GetDeviceList (IntPtr jnienv, IntPtr native__this)
		{
			return JavaList<global::Com.Soltalin.Nurapi.NurDeviceSpec>.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceList);
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read makes a fresh JNI call and returns a new JavaList wrapper, so callers that
		/// read it repeatedly should keep the result.
		/// </summary>
		public virtual unsafe global::System.Collections.Generic.IList<global::Com.Soltalin.Nurapi.NurDeviceSpec> DeviceList {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='getDeviceList' and count(parameter)=0]"
			[Register ("getDeviceList", "()Ljava/util/List;", "GetGetDeviceListHandler")]
			get {
				// The lookup key has the form name.signature. _members resolves it to a method ID
				// once and caches it.
				const string __id = "getDeviceList.()Ljava/util/List;";
				// A virtual call, so an override in a Java subclass is the one that runs. The
				// result comes back as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// TransferLocalRef gives the returned reference to the wrapper, which releases it,
				// so nothing else may delete that handle.
				return JavaList<global::Com.Soltalin.Nurapi.NurDeviceSpec>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for getIntDeviceSpec, with the same lazy creation and lifetime as the
		/// other cb_ fields.
		/// </summary>
		static Delegate cb_getIntDeviceSpec;
#pragma warning disable 0169
		static Delegate GetGetIntDeviceSpecHandler ()
		{
			if (cb_getIntDeviceSpec == null)
				cb_getIntDeviceSpec = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetIntDeviceSpec);
			return cb_getIntDeviceSpec;
		}

		/// <summary>
		/// Converts the managed result to a local JNI reference. A null NurDeviceSpec reaches Java
		/// as null.
		/// </summary>
		static IntPtr n_GetIntDeviceSpec (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IntDeviceSpec);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java null becomes C# null here, because GetObject returns null for a zero handle.
		/// </summary>
		public virtual unsafe global::Com.Soltalin.Nurapi.NurDeviceSpec IntDeviceSpec {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='getIntDeviceSpec' and count(parameter)=0]"
			[Register ("getIntDeviceSpec", "()Lcom/soltalin/nurapi/NurDeviceSpec;", "GetGetIntDeviceSpecHandler")]
			get {
				const string __id = "getIntDeviceSpec.()Lcom/soltalin/nurapi/NurDeviceSpec;";
				// Virtual object call, no arguments. The returned local reference is given to the
				// wrapper on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceSpec> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for isEthQueryRunning. Its native signature returns bool directly.
		/// </summary>
		static Delegate cb_isEthQueryRunning;
#pragma warning disable 0169
		static Delegate GetIsEthQueryRunningHandler ()
		{
			if (cb_isEthQueryRunning == null)
				cb_isEthQueryRunning = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsEthQueryRunning);
			return cb_isEthQueryRunning;
		}

		/// <summary>
		/// The boolean is returned as it is: there is no reference to convert or release.
		/// </summary>
		static bool n_IsEthQueryRunning (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsEthQueryRunning;
		}
#pragma warning restore 0169

		/// <summary>
		/// A read-only query of the Java side that gets a fresh answer on every access. Nothing is
		/// cached in managed code.
		/// </summary>
		public virtual unsafe bool IsEthQueryRunning {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='isEthQueryRunning' and count(parameter)=0]"
			[Register ("isEthQueryRunning", "()Z", "GetIsEthQueryRunningHandler")]
			get {
				const string __id = "isEthQueryRunning.()Z";
				// Boolean call: the value comes back as a primitive, so no handle ownership has to
				// be managed.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getNearbyBleDeviceSpec;
#pragma warning disable 0169
		static Delegate GetGetNearbyBleDeviceSpecHandler ()
		{
			if (cb_getNearbyBleDeviceSpec == null)
				cb_getNearbyBleDeviceSpec = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetNearbyBleDeviceSpec);
			return cb_getNearbyBleDeviceSpec;
		}

		/// <summary>
		/// Same shape as the other spec callbacks: it reads the possibly overridden
		/// NearbyBleDeviceSpec and hands it back to Java as a local reference.
		/// </summary>
		static IntPtr n_GetNearbyBleDeviceSpec (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).NearbyBleDeviceSpec);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns null when the Java method returns null.
		/// </summary>
		public virtual unsafe global::Com.Soltalin.Nurapi.NurDeviceSpec NearbyBleDeviceSpec {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='getNearbyBleDeviceSpec' and count(parameter)=0]"
			[Register ("getNearbyBleDeviceSpec", "()Lcom/soltalin/nurapi/NurDeviceSpec;", "GetGetNearbyBleDeviceSpecHandler")]
			get {
				const string __id = "getNearbyBleDeviceSpec.()Lcom/soltalin/nurapi/NurDeviceSpec;";
				// No arguments are passed. Dispatch is virtual, the same as for the other spec
				// getters.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceSpec> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getUsbDeviceSpec;
#pragma warning disable 0169
		static Delegate GetGetUsbDeviceSpecHandler ()
		{
			if (cb_getUsbDeviceSpec == null)
				cb_getUsbDeviceSpec = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetUsbDeviceSpec);
			return cb_getUsbDeviceSpec;
		}

		/// <summary>
		/// Entry for a Java call to getUsbDeviceSpec on a managed subclass.
		/// </summary>
		static IntPtr n_GetUsbDeviceSpec (IntPtr jnienv, IntPtr native__this)
		{
			return global::Android.Runtime.JNIEnv.ToLocalJniHandle (global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UsbDeviceSpec);
		}
#pragma warning restore 0169

		/// <summary>
		/// Another getter that makes a new JNI call and, for a non-null result, returns a wrapper
		/// each time.
		/// </summary>
		public virtual unsafe global::Com.Soltalin.Nurapi.NurDeviceSpec UsbDeviceSpec {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='getUsbDeviceSpec' and count(parameter)=0]"
			[Register ("getUsbDeviceSpec", "()Lcom/soltalin/nurapi/NurDeviceSpec;", "GetGetUsbDeviceSpecHandler")]
			get {
				const string __id = "getUsbDeviceSpec.()Lcom/soltalin/nurapi/NurDeviceSpec;";
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceSpec> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for the BLE callback. Its long name encodes the JNI parameter types so
		/// that overloads cannot collide.
		/// </summary>
		static Delegate cb_onBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
#pragma warning disable 0169
		static Delegate GetOnBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler ()
		{
			if (cb_onBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I == null)
				cb_onBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, int>) n_OnBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I);
			return cb_onBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I;
		}

		/// <summary>
		/// Reached when Java calls onBleDeviceFound on a managed subclass. The device, string and
		/// int arguments are converted before the override runs.
		/// </summary>
		static void n_OnBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, IntPtr native_p1, int p2)
		{
			global::Com.Soltalin.Nurapi.NurDeviceScanner __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer: Java still owns the local references for the length of this call, so
			// the wrappers must not release them.
			global::Android.Bluetooth.BluetoothDevice p0 = global::Java.Lang.Object.GetObject<global::Android.Bluetooth.BluetoothDevice> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Copies the Java string into a .NET string. The JNI reference stays owned by the
			// caller.
			string p1 = global::Android.Runtime.JNIEnv.GetString (native_p1, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so a C# override of OnBleDeviceFound receives callbacks that start
			// on the Java side.
			__this.OnBleDeviceFound (p0, p1, p2);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='onBleDeviceFound' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
		[Register ("onBleDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", "GetOnBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler")]
		public virtual unsafe void OnBleDeviceFound (global::Android.Bluetooth.BluetoothDevice p0, string p1, int p2)
		{
			// Signature BluetoothDevice, String, int, returning void. It is also the key for the
			// cached method ID.
			const string __id = "onBleDeviceFound.(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V";
			// Creates a Java string as a local reference, which this method has to delete itself.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			// The finally block deletes the string reference even if the Java call throws. Without
			// it, local references would pile up in the thread's reference table while callbacks
			// repeat.
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				__args [2] = new JniArgumentValue (p2);
				// Forwards the device, the string and the int to the Java implementation by
				// virtual dispatch.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		/// <summary>
		/// Cached delegate for purge, a void method that takes no arguments.
		/// </summary>
		static Delegate cb_purge;
#pragma warning disable 0169
		static Delegate GetPurgeHandler ()
		{
			if (cb_purge == null)
				cb_purge = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_Purge);
			return cb_purge;
		}

		/// <summary>
		/// Runs the managed Purge, which may be overridden, when Java calls purge on a managed
		/// subclass.
		/// </summary>
		static void n_Purge (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).Purge ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='purge' and count(parameter)=0]"
		[Register ("purge", "()V", "GetPurgeHandler")]
		public virtual unsafe void Purge ()
		{
			// The whole effect of purge is on the Java side. This wrapper only dispatches the
			// call.
			const string __id = "purge.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for queryBLEDevices.
		/// </summary>
		static Delegate cb_queryBLEDevices;
#pragma warning disable 0169
		static Delegate GetQueryBLEDevicesHandler ()
		{
			if (cb_queryBLEDevices == null)
				cb_queryBLEDevices = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_QueryBLEDevices);
			return cb_queryBLEDevices;
		}

		/// <summary>
		/// Java entry that forwards to the virtual QueryBLEDevices of the managed peer.
		/// </summary>
		static void n_QueryBLEDevices (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).QueryBLEDevices ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='queryBLEDevices' and count(parameter)=0]"
		[Register ("queryBLEDevices", "()V", "GetQueryBLEDevicesHandler")]
		public virtual unsafe void QueryBLEDevices ()
		{
			// Void call with no arguments. Any results arrive through the Java side and not
			// through a return value.
			const string __id = "queryBLEDevices.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for queryEthernetDevices.
		/// </summary>
		static Delegate cb_queryEthernetDevices;
#pragma warning disable 0169
		static Delegate GetQueryEthernetDevicesHandler ()
		{
			if (cb_queryEthernetDevices == null)
				cb_queryEthernetDevices = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_QueryEthernetDevices);
			return cb_queryEthernetDevices;
		}

		/// <summary>
		/// Forwards the Java call to the managed peer's QueryEthernetDevices.
		/// </summary>
		static void n_QueryEthernetDevices (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).QueryEthernetDevices ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='queryEthernetDevices' and count(parameter)=0]"
		[Register ("queryEthernetDevices", "()V", "GetQueryEthernetDevicesHandler")]
		public virtual unsafe void QueryEthernetDevices ()
		{
			// Starts the Java ethernet query. IsEthQueryRunning can be read to see whether it is
			// still active.
			const string __id = "queryEthernetDevices.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for queryMdnsDevices.
		/// </summary>
		static Delegate cb_queryMdnsDevices;
#pragma warning disable 0169
		static Delegate GetQueryMdnsDevicesHandler ()
		{
			if (cb_queryMdnsDevices == null)
				cb_queryMdnsDevices = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_QueryMdnsDevices);
			return cb_queryMdnsDevices;
		}

		/// <summary>
		/// Forwards the Java call to the managed peer's QueryMdnsDevices.
		/// </summary>
		static void n_QueryMdnsDevices (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).QueryMdnsDevices ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='queryMdnsDevices' and count(parameter)=0]"
		[Register ("queryMdnsDevices", "()V", "GetQueryMdnsDevicesHandler")]
		public virtual unsafe void QueryMdnsDevices ()
		{
			// A plain void call with no parameters to convert.
			const string __id = "queryMdnsDevices.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for registerScanListener, named after its single listener parameter
		/// type.
		/// </summary>
		static Delegate cb_registerScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_;
#pragma warning disable 0169
		static Delegate GetRegisterScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_Handler ()
		{
			if (cb_registerScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_ == null)
				cb_registerScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_);
			return cb_registerScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_;
		}

		/// <summary>
		/// Entry used when Java calls registerScanListener on a managed subclass.
		/// </summary>
		static void n_RegisterScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nurapi.NurDeviceScanner __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// If the Java listener has no managed peer, the runtime wraps it in
			// INurDeviceScannerListenerInvoker, the type named in the Register attribute of the
			// interface.
			global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterScanListener (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='registerScanListener' and count(parameter)=1 and parameter[1][@type='com.soltalin.nurapi.NurDeviceScanner.NurDeviceScannerListener']]"
		[Register ("registerScanListener", "(Lcom/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener;)V", "GetRegisterScanListener_Lcom_soltalin_nurapi_NurDeviceScanner_NurDeviceScannerListener_Handler")]
		public virtual unsafe void RegisterScanListener (global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener p0)
		{
			// Signature taking the nested listener interface and returning void.
			const string __id = "registerScanListener.(Lcom/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null listener is sent as Java null. A non-null one must be a Java.Lang.Object,
			// such as INurDeviceScannerListenerImplementor, or the cast throws.
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}

		/// <summary>
		/// Cached delegate for the scanDevices overload that takes no arguments. The two-argument
		/// overload has its own field because the JNI signatures differ.
		/// </summary>
		static Delegate cb_scanDevices;
#pragma warning disable 0169
		static Delegate GetScanDevicesHandler ()
		{
			if (cb_scanDevices == null)
				cb_scanDevices = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ScanDevices);
			return cb_scanDevices;
		}

		/// <summary>
		/// Java entry for the no-argument scanDevices.
		/// </summary>
		static void n_ScanDevices (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).ScanDevices ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='scanDevices' and count(parameter)=0]"
		[Register ("scanDevices", "()V", "GetScanDevicesHandler")]
		public virtual unsafe void ScanDevices ()
		{
			// Unlike the two-argument overload, this one returns nothing, so the caller gets no
			// result value from the call.
			const string __id = "scanDevices.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for scanDevices(Long, boolean), which returns a boolean to Java.
		/// </summary>
		static Delegate cb_scanDevices_Ljava_lang_Long_Z;
#pragma warning disable 0169
		static Delegate GetScanDevices_Ljava_lang_Long_ZHandler ()
		{
			if (cb_scanDevices_Ljava_lang_Long_Z == null)
				cb_scanDevices_Ljava_lang_Long_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool, bool>) n_ScanDevices_Ljava_lang_Long_Z);
			return cb_scanDevices_Ljava_lang_Long_Z;
		}

		/// <summary>
		/// Wraps the boxed Java Long and passes the boolean straight through to the managed
		/// override. A null Long arrives as null.
		/// </summary>
		static bool n_ScanDevices_Ljava_lang_Long_Z (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, bool p1)
		{
			global::Com.Soltalin.Nurapi.NurDeviceScanner __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer, because the Long reference belongs to the Java caller for this call.
			global::Java.Lang.Long p0 = global::Java.Lang.Object.GetObject<global::Java.Lang.Long> (native_p0, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.ScanDevices (p0, p1);
			return __ret;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='scanDevices' and count(parameter)=2 and parameter[1][@type='java.lang.Long'] and parameter[2][@type='boolean']]"
		[Register ("scanDevices", "(Ljava/lang/Long;Z)Z", "GetScanDevices_Ljava_lang_Long_ZHandler")]
		public virtual unsafe bool ScanDevices (global::Java.Lang.Long p0, bool p1)
		{
			// The first parameter is the boxed java.lang.Long, not a primitive long, which is why
			// the managed parameter is Java.Lang.Long and may be null.
			const string __id = "scanDevices.(Ljava/lang/Long;Z)Z";
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// A null Long is sent as Java null. Callers box a value with new
			// Java.Lang.Long(value).
			__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue (p1);
			// Returns the Java method's boolean as is.
			var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			return __rm;
		}

		/// <summary>
		/// Cached delegate for stopScan.
		/// </summary>
		static Delegate cb_stopScan;
#pragma warning disable 0169
		static Delegate GetStopScanHandler ()
		{
			if (cb_stopScan == null)
				cb_stopScan = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_StopScan);
			return cb_stopScan;
		}

		/// <summary>
		/// Forwards Java's stopScan call to the managed peer.
		/// </summary>
		static void n_StopScan (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).StopScan ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='stopScan' and count(parameter)=0]"
		[Register ("stopScan", "()V", "GetStopScanHandler")]
		public virtual unsafe void StopScan ()
		{
			// Void call. Whatever stopping involves happens in the Java implementation.
			const string __id = "stopScan.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Cached delegate for unregisterListener.
		/// </summary>
		static Delegate cb_unregisterListener;
#pragma warning disable 0169
		static Delegate GetUnregisterListenerHandler ()
		{
			if (cb_unregisterListener == null)
				cb_unregisterListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterListener);
			return cb_unregisterListener;
		}

		/// <summary>
		/// Forwards Java's unregisterListener call to the managed peer.
		/// </summary>
		static void n_UnregisterListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).UnregisterListener ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner']/method[@name='unregisterListener' and count(parameter)=0]"
		[Register ("unregisterListener", "()V", "GetUnregisterListenerHandler")]
		public virtual unsafe void UnregisterListener ()
		{
			// Takes no listener argument, unlike RegisterScanListener.
			const string __id = "unregisterListener.()V";
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Shared per-class table keyed by the Java class name. Every __id above is resolved and
		/// cached through it. Being static readonly, it is set before any member of this class uses
		/// it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurDeviceScanner", typeof (NurDeviceScanner));

		/// <summary>
		/// Carries the NurDeviceSpec from an OnDeviceFound callback to EventHandler subscribers of
		/// the Implementor.
		/// </summary>
		public class DeviceFoundEventArgs : global::System.EventArgs
		{
		
			/// <summary>
			/// Stores the spec as it was received. A null spec is kept as null.
			/// </summary>
			public DeviceFoundEventArgs (global::Com.Soltalin.Nurapi.NurDeviceSpec p0)
			{
				this.p0 = p0;
			}
		
			global::Com.Soltalin.Nurapi.NurDeviceSpec p0;
			/// <summary>
			/// Read-only, because the spec is fixed when the event args are created.
			/// </summary>
			public global::Com.Soltalin.Nurapi.NurDeviceSpec P0 {
				get { return p0; }
			}
		}

		/// <summary>
		/// Managed view of a Java object that implements the listener interface but has no managed
		/// peer. Each call becomes a JNI call on that object.
		/// </summary>
		[global::Android.Runtime.Register ("com/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener", DoNotGenerateAcw=true)]
		internal class INurDeviceScannerListenerInvoker : global::Java.Lang.Object, INurDeviceScannerListener {
			/// <summary>
			/// Class reference of the listener interface itself, used only by Validate to check an
			/// incoming handle.
			/// </summary>
			static IntPtr java_class_ref {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}
		
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Returns the concrete class of the wrapped object and not the interface, so dispatch
			/// decisions use the real implementation class.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Global reference to the runtime class of the wrapped object. It is created in the
			/// constructor, used for every GetMethodID and released in Dispose.
			/// </summary>
			IntPtr class_ref;
		
			/// <summary>
			/// Returns the existing managed peer of the handle if there is one. Otherwise the
			/// runtime creates a wrapper.
			/// </summary>
			public static INurDeviceScannerListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<INurDeviceScannerListener> (handle, transfer);
			}
		
			/// <summary>
			/// Runs inside the base constructor call, before the wrapper takes ownership of the
			/// handle. An incompatible object is rejected early with a message naming both types.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				// IsInstanceOf accepts any Java object whose class implements the interface, not
				// only one exact class.
				if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
								global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.soltalin.nurapi.NurDeviceScanner.NurDeviceScannerListener"));
				return handle;
			}
		
			/// <summary>
			/// Deletes the global class reference once. Zeroing the field first makes a second
			/// Dispose skip the delete and not free the same reference twice.
			/// </summary>
			protected override void Dispose (bool disposing)
			{
				if (this.class_ref != IntPtr.Zero)
					global::Android.Runtime.JNIEnv.DeleteGlobalRef (this.class_ref);
				this.class_ref = IntPtr.Zero;
				// The base class then releases the handle of the wrapped object itself.
				base.Dispose (disposing);
			}

			/// <summary>
			/// Validate runs first, so a handle of the wrong type throws before any reference is
			/// kept.
			/// </summary>
			public INurDeviceScannerListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference, which is only valid inside the current
				// JNI frame.
				IntPtr class_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
				// Made into a global reference so the class stays usable across threads and later
				// calls, for as long as the wrapper lives.
				this.class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (class_ref);
				// The local reference is no longer needed once the global one exists.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (class_ref);
			}

			/// <summary>
			/// The interface's Register attribute names this handler. The runtime uses it to bind
			/// onDeviceFound for any managed class that implements the interface.
			/// </summary>
			static Delegate cb_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_;
#pragma warning disable 0169
			static Delegate GetOnDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_Handler ()
			{
				if (cb_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_ == null)
					cb_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_);
				return cb_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_;
			}
		
			/// <summary>
			/// Reached when Java calls onDeviceFound on a managed implementer. It looks up that
			/// implementer and passes the spec on without taking ownership of it.
			/// </summary>
			static void n_OnDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Com.Soltalin.Nurapi.NurDeviceSpec p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceSpec> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.OnDeviceFound (p0);
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID, looked up once per wrapper on the first call. IntPtr.Zero means it has
			/// not been resolved yet.
			/// </summary>
			IntPtr id_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_;
			public unsafe void OnDeviceFound (global::Com.Soltalin.Nurapi.NurDeviceSpec p0)
			{
				// Resolved against the concrete class of the wrapped object, which is why the
				// cache is per instance and not static.
				if (id_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_ == IntPtr.Zero)
					id_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_ = JNIEnv.GetMethodID (class_ref, "onDeviceFound", "(Lcom/soltalin/nurapi/NurDeviceSpec;)V");
				JValue* __args = stackalloc JValue [1];
				// One-element argument block holding the spec's handle for the JNI call.
				__args [0] = new JValue (p0);
				// CallVoidMethod dispatches virtually, so the Java object's own onDeviceFound
				// runs.
				JNIEnv.CallVoidMethod  (Handle, id_onDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_, __args);
			}

			/// <summary>
			/// Cached delegate for onScanFinished, found through the interface's Register
			/// attribute.
			/// </summary>
			static Delegate cb_onScanFinished;
#pragma warning disable 0169
			static Delegate GetOnScanFinishedHandler ()
			{
				if (cb_onScanFinished == null)
					cb_onScanFinished = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnScanFinished);
				return cb_onScanFinished;
			}
		
			/// <summary>
			/// Java-to-managed entry for onScanFinished on a managed implementer.
			/// </summary>
			static void n_OnScanFinished (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnScanFinished ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for onScanFinished, filled on the first call.
			/// </summary>
			IntPtr id_onScanFinished;
			public unsafe void OnScanFinished ()
			{
				if (id_onScanFinished == IntPtr.Zero)
					id_onScanFinished = JNIEnv.GetMethodID (class_ref, "onScanFinished", "()V");
				// No arguments are passed, so this overload of CallVoidMethod takes no argument
				// block.
				JNIEnv.CallVoidMethod  (Handle, id_onScanFinished);
			}

			/// <summary>
			/// Cached delegate for onScanStarted.
			/// </summary>
			static Delegate cb_onScanStarted;
#pragma warning disable 0169
			static Delegate GetOnScanStartedHandler ()
			{
				if (cb_onScanStarted == null)
					cb_onScanStarted = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_OnScanStarted);
				return cb_onScanStarted;
			}
		
			/// <summary>
			/// Java-to-managed entry for onScanStarted on a managed implementer.
			/// </summary>
			static void n_OnScanStarted (IntPtr jnienv, IntPtr native__this)
			{
				global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurDeviceScanner.INurDeviceScannerListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.OnScanStarted ();
			}
#pragma warning restore 0169

			/// <summary>
			/// Method ID cache for onScanStarted, filled on the first call.
			/// </summary>
			IntPtr id_onScanStarted;
			public unsafe void OnScanStarted ()
			{
				if (id_onScanStarted == IntPtr.Zero)
					id_onScanStarted = JNIEnv.GetMethodID (class_ref, "onScanStarted", "()V");
				// Calls the Java listener's onScanStarted on the wrapped object.
				JNIEnv.CallVoidMethod  (Handle, id_onScanStarted);
			}

			/// <summary>
			/// A plain JniPeerMembers table for the interface, used here only for the class
			/// reference and the managed peer type.
			/// </summary>
			internal static readonly JniPeerMembers _members = new JniPeerMembers ("com/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener", typeof (INurDeviceScannerListenerInvoker));
		}

		/// <summary>
		/// A Java object registered under its own Java class name. It relays each listener callback
		/// to a C# delegate field, so a subscriber does not have to write a Java.Lang.Object
		/// subclass.
		/// </summary>
		[global::Android.Runtime.Register ("mono/com/soltalin/nurapi/NurDeviceScanner_NurDeviceScannerListenerImplementor")]
		internal sealed class INurDeviceScannerListenerImplementor : global::Java.Lang.Object, INurDeviceScannerListener {
		
			/// <summary>
			/// Object passed as the sender argument of every handler this implementor calls. It is
			/// set once in the constructor.
			/// </summary>
			object sender;
		
			/// <summary>
			/// Allocates a Java instance of the implementor class through its no-argument
			/// constructor and takes ownership of the local reference.
			/// </summary>
			public INurDeviceScannerListenerImplementor (object sender) : base (
				global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/soltalin/nurapi/NurDeviceScanner_NurDeviceScannerListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				// Finishes construction by running the Java no-argument constructor, and only then
				// stores the sender.
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}
		
#pragma warning disable 0169
			/// <summary>
			/// A public delegate field and not an event, so the owner adds and removes handlers
			/// with += and -=. When it is null, the callback does nothing.
			/// </summary>
			public System.EventHandler<global::Com.Soltalin.Nurapi.NurDeviceScanner.DeviceFoundEventArgs> OnDeviceFoundHandler;
#pragma warning restore 0169
		
			public void OnDeviceFound (global::Com.Soltalin.Nurapi.NurDeviceSpec p0)
			{
				// Reading the field into a local once means a handler removed on another thread
				// between the null check and the call cannot cause a null call.
				System.EventHandler<global::Com.Soltalin.Nurapi.NurDeviceScanner.DeviceFoundEventArgs> __h = OnDeviceFoundHandler;
				if (__h != null)
					__h (sender, new global::Com.Soltalin.Nurapi.NurDeviceScanner.DeviceFoundEventArgs (p0));
			}
		
#pragma warning disable 0169
			/// <summary>
			/// Handler for onScanFinished, invoked with the stored sender and empty EventArgs.
			/// </summary>
			public System.EventHandler OnScanFinishedHandler;
#pragma warning restore 0169
		
			public void OnScanFinished ()
			{
				// Same local-copy pattern as OnDeviceFound.
				System.EventHandler __h = OnScanFinishedHandler;
				if (__h != null)
					__h (sender, new System.EventArgs ());
			}
		
#pragma warning disable 0169
			/// <summary>
			/// Handler for onScanStarted, invoked with the stored sender.
			/// </summary>
			public System.EventHandler OnScanStartedHandler;
#pragma warning restore 0169
		
			public void OnScanStarted ()
			{
				// Same local-copy pattern: the field is read once, then checked and invoked.
				System.EventHandler __h = OnScanStartedHandler;
				if (__h != null)
					__h (sender, new System.EventArgs ());
			}
		
			/// <summary>
			/// True only when all three handler fields are null. value must not be null, or the
			/// field access throws NullReferenceException.
			/// </summary>
			internal static bool __IsEmpty (INurDeviceScannerListenerImplementor value)
			{
				return value.OnDeviceFoundHandler == null && value.OnScanFinishedHandler == null && value.OnScanStartedHandler == null;
			}
		}
		

		/// <summary>
		/// The third Register argument names INurDeviceScannerListenerInvoker as the type used to
		/// wrap a Java listener that has no managed peer. Implementers must expose a JNI handle
		/// through IJavaObject, and the wrappers in this class also cast them to Java.Lang.Object.
		/// </summary>
		[global::Android.Runtime.Register ("com/soltalin/nurapi/NurDeviceScanner$NurDeviceScannerListener", "", "Com.Soltalin.Nurapi.NurDeviceScanner/INurDeviceScannerListenerInvoker")]
		public interface INurDeviceScannerListener : global::Android.Runtime.IJavaObject, global::System.IDisposable
		{
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner.NurDeviceScannerListener']/method[@name='onDeviceFound' and count(parameter)=1 and parameter[1][@type='com.soltalin.nurapi.NurDeviceSpec']]"
			[Register ("onDeviceFound", "(Lcom/soltalin/nurapi/NurDeviceSpec;)V", "GetOnDeviceFound_Lcom_soltalin_nurapi_NurDeviceSpec_Handler:Com.Soltalin.Nurapi.NurDeviceScanner/INurDeviceScannerListenerInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			void OnDeviceFound (global::Com.Soltalin.Nurapi.NurDeviceSpec p0);
		

			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner.NurDeviceScannerListener']/method[@name='onScanFinished' and count(parameter)=0]"
			[Register ("onScanFinished", "()V", "GetOnScanFinishedHandler:Com.Soltalin.Nurapi.NurDeviceScanner/INurDeviceScannerListenerInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			void OnScanFinished ();
		

			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurDeviceScanner.NurDeviceScannerListener']/method[@name='onScanStarted' and count(parameter)=0]"
			[Register ("onScanStarted", "()V", "GetOnScanStartedHandler:Com.Soltalin.Nurapi.NurDeviceScanner/INurDeviceScannerListenerInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			void OnScanStarted ();
		
		}
	}
}
