/*
 * Binds a Java UART service callback interface: OnConnStateChanged signals a connection state
 * change without arguments, and OnDataAvailable passes the Java byte array on as byte[] through
 * the named invoker.
 */
using Android.Runtime;

namespace Com.Soltalin.Nurapi
{

	[Register ("com/soltalin/nurapi/UartServiceEvents", "", "Com.Soltalin.Nurapi.IUartServiceEventsInvoker")]
	public interface IUartServiceEvents : IJavaObject, System.IDisposable {
		[Register ("onConnStateChanged", "()V", "GetOnConnStateChangedHandler:Com.Soltalin.Nurapi.IUartServiceEventsInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnConnStateChanged();

		[Register ("onDataAvailable", "([B)V", "GetOnDataAvailable_arrayBHandler:Com.Soltalin.Nurapi.IUartServiceEventsInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnDataAvailable(byte[] p0);
	}
}
