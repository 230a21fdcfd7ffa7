/*
 * Gives managed code the Java BLE scanner's static initialisation and its listener interface. Init
 * passes an Android Context to the Java static init method through JNI, so no scanner instance is
 * needed. Java implementations of IBleScannerListener are wrapped by the invoker type named in its
 * Register attribute, whose handler carries onBleDeviceFound calls with their device, string and
 * int arguments.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='BleScanner']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/BleScanner", DoNotGenerateAcw=true)]
	public partial class BleScanner : global::Java.Lang.Object {
		/// <summary>
		/// Created once and shared; its StaticMethods resolve the method id used by Init.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/BleScanner", typeof (BleScanner));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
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
		/// Used by the runtime to wrap an existing Java instance rather than create one.
		/// </summary>
		protected BleScanner (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[Register ("init", "(Landroid/content/Context;)V", "")]
		public static unsafe void Init (global::Android.Content.Context p0)
		{
			// The id is the Java method name followed by its JNI signature: one Context argument,
			// returning void.
			const string __id = "init.(Landroid/content/Context;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null Context is passed to Java as a null reference (IntPtr.Zero) instead of
				// failing on the cast.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath interface reference: path="/api/package[@name='com.soltalin.nurapi']/interface[@name='BleScanner.BleScannerListener']"
		[Register ("com/soltalin/nurapi/BleScanner$BleScannerListener", "", "Com.Soltalin.Nurapi.BleScanner/IBleScannerListenerInvoker")]
		public partial interface IBleScannerListener : IJavaObject, IDisposable {

			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/interface[@name='BleScanner.BleScannerListener']/method[@name='onBleDeviceFound' and count(parameter)=3 and parameter[1][@type='android.bluetooth.BluetoothDevice'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='int']]"
			[Register ("onBleDeviceFound", "(Landroid/bluetooth/BluetoothDevice;Ljava/lang/String;I)V", "GetOnBleDeviceFound_Landroid_bluetooth_BluetoothDevice_Ljava_lang_String_IHandler:Com.Soltalin.Nurapi.BleScanner/IBleScannerListenerInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			void OnBleDeviceFound (global::Android.Bluetooth.BluetoothDevice p0, string p1, int p2);
		}
	}
}
