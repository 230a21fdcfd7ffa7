/*
 * Describes a Java transport contract in managed terms: a connection state, connect and disconnect
 * calls, a boolean-returning acknowledgement call, and raw byte reads and writes, each bound to
 * its Java method and JNI signature.
 */
using Android.Runtime;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurApiTransport", "", "Com.Soltalin.Nurapi.INurApiTransportInvoker")]
	public interface INurApiTransport : IJavaObject {

		bool IsConnected {
			// The property getter binds to isConnected with signature ()Z, a no-argument method
			// returning boolean.
			[global::Android.Runtime.Register ("isConnected", "()Z", "GetIsConnectedHandler:Com.Soltalin.Nurapi.INurApiTransportInvoker, NurApiXamarin.Android.NurApi.Binding")]
			get;
		}

		[global::Android.Runtime.Register ("connect", "()V", "GetConnectHandler:Com.Soltalin.Nurapi.INurApiTransportInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void Connect ();

		[global::Android.Runtime.Register ("disableAck", "()Z", "GetDisableAckHandler:Com.Soltalin.Nurapi.INurApiTransportInvoker, NurApiXamarin.Android.NurApi.Binding")]
		bool DisableAck ();

		[global::Android.Runtime.Register ("disconnect", "()V", "GetDisconnectHandler:Com.Soltalin.Nurapi.INurApiTransportInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void Disconnect ();

		[global::Android.Runtime.Register ("readData", "([B)I", "GetReadData_arrayBHandler:Com.Soltalin.Nurapi.INurApiTransportInvoker, NurApiXamarin.Android.NurApi.Binding")]
		int ReadData (byte[] p0);

		[global::Android.Runtime.Register ("writeData", "([BI)I", "GetWriteData_arrayBIHandler:Com.Soltalin.Nurapi.INurApiTransportInvoker, NurApiXamarin.Android.NurApi.Binding")]
		int WriteData (byte[] p0, int p1);

	}

}
