// Stand-in for the Android types the reader bindings take (no Android device): Bluetooth device and socket peers.
using System;
using Android.Runtime;

namespace Android.Bluetooth {

	[Register ("android/bluetooth/BluetoothDevice", DoNotGenerateAcw=true)]
	public sealed partial class BluetoothDevice : Java.Lang.Object {
	}

	[Register ("android/bluetooth/BluetoothSocket", DoNotGenerateAcw=true)]
	public sealed partial class BluetoothSocket : Java.Lang.Object {
	}
}
