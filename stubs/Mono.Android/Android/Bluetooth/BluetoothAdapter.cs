// Stands in for android.bluetooth.BluetoothAdapter: this machine has no Bluetooth adapter, so DefaultAdapter is null (as on a phone without one).
namespace Android.Bluetooth
{
    public sealed class BluetoothAdapter : Java.Lang.Object
    {
        BluetoothAdapter()
        {
        }

        public static BluetoothAdapter DefaultAdapter
        {
            get { return null; }
        }

        public bool IsEnabled { get; private set; }

        public string Name { get; private set; }
    }
}
