/*
 * Binds a single-method Java listener, handleUnknownEvent, which takes one NurEventUnknown object
 * that may be null; calls from Java reach managed implementations through
 * INurApiUnknownEventListenerInvoker.
 */
using Android.Runtime;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurApiUnknownEventListener", "", "Com.Soltalin.Nurapi.INurApiUnknownEventListenerInvoker")]
	public interface INurApiUnknownEventListener : IJavaObject {
		[global::Android.Runtime.Register ("handleUnknownEvent", "(Lcom/soltalin/nurapi/NurEventUnknown;)V", "GetHandleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_Handler:Com.Soltalin.Nurapi.INurApiUnknownEventListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void HandleUnknownEvent (NurEventUnknown? p0);

	}
}
