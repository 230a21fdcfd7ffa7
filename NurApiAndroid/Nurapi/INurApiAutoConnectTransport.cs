/*
 * Binds a Java transport interface so managed code can work with an auto-connecting connection: an
 * Address it can read and set, read-only Details and Type strings, and pause, resume, stop and
 * destroy calls. Each member's Register attribute names the Java method, its JNI signature and the
 * invoker handler that relays the call.
 */
using System;
using Android.Runtime;

namespace Com.Soltalin.Nurapi
{

	[Register ("com/soltalin/nurapi/NurApiAutoConnectTransport", "", "Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker")]
	public interface INurApiAutoConnectTransport : IJavaObject, IDisposable {
		/// <summary>
		/// Both accessors are mapped separately, so getAddress and setAddress each need their own
		/// invoker handler.
		/// </summary>
		string Address {
			[Register ("getAddress", "()Ljava/lang/String;", "GetGetAddressHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			get;
			[Register ("setAddress", "(Ljava/lang/String;)V", "GetSetAddress_Ljava_lang_String_Handler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			set;
		}

		string Details {
			[Register ("getDetails", "()Ljava/lang/String;", "GetGetDetailsHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			get;
		}

		string Type {
			[Register ("getType", "()Ljava/lang/String;", "GetGetTypeHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
			get;
		}

		/// <summary>
		/// Maps Java's dispose(); it shares its signature with IDisposable.Dispose, so one public
		/// implementation satisfies both.
		/// </summary>
		[Register ("dispose", "()V", "GetDisposeHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void Dispose();

		[Register ("onDestroy", "()V", "GetOnDestroyHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnDestroy();

		[Register ("onPause", "()V", "GetOnPauseHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnPause();

		[Register ("onResume", "()V", "GetOnResumeHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnResume();

		[Register ("onStop", "()V", "GetOnStopHandler:Com.Soltalin.Nurapi.INurApiAutoConnectTransportInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnStop();
	}
}
