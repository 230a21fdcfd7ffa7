/*
 * Binds a single-method Java listener whose diagReportEvent receives a NurRespDiagGetReport
 * object, possibly null, dispatched to managed implementations through
 * INurDiagReportListenerInvoker.
 */
using Android.Runtime;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurDiagReportListener", "", "Com.Soltalin.Nurapi.INurDiagReportListenerInvoker")]
	public interface INurDiagReportListener : IJavaObject {
		[global::Android.Runtime.Register ("diagReportEvent", "(Lcom/soltalin/nurapi/NurRespDiagGetReport;)V", "GetDiagReportEvent_Lcom_soltalin_nurapi_NurRespDiagGetReport_Handler:Com.Soltalin.Nurapi.INurDiagReportListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void DiagReportEvent (NurRespDiagGetReport? p0);

	}
}
