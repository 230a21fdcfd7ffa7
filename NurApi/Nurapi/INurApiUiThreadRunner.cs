/*
 * Lets Java code hand a Runnable, typed as possibly null, to a managed implementation of
 * runOnUiThread bound with signature (Ljava/lang/Runnable;)V.
 */
using Android.Runtime;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurApiUiThreadRunner", "", "Com.Soltalin.Nurapi.INurApiUiThreadRunnerInvoker")]
	public interface INurApiUiThreadRunner : IJavaObject {
		[global::Android.Runtime.Register ("runOnUiThread", "(Ljava/lang/Runnable;)V", "GetRunOnUiThread_Ljava_lang_Runnable_Handler:Com.Soltalin.Nurapi.INurApiUiThreadRunnerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void RunOnUiThread (global::Java.Lang.IRunnable? p0);

	}
}
