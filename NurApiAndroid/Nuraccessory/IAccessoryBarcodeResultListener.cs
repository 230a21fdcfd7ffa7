/*
 * Binds a Java listener interface so managed code can receive barcode results from an accessory;
 * the Register attributes map OnBarcodeResult to Java's onBarcodeResult and name the invoker type
 * that relays calls across JNI.
 */
using System;
using Android.Runtime;

namespace Com.Soltalin.Nuraccessory
{

	[Register ("com/soltalin/nuraccessory/AccessoryBarcodeResultListener", "", "Com.Soltalin.Nuraccessory.IAccessoryBarcodeResultListenerInvoker")]
	public interface IAccessoryBarcodeResultListener : IJavaObject, IDisposable {
		[Register ("onBarcodeResult", "(Lcom/soltalin/nuraccessory/AccessoryBarcodeResult;)V", "GetOnBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_Handler:Com.Soltalin.Nuraccessory.IAccessoryBarcodeResultListenerInvoker, NurApiXamarin.Android.NurApiAndroid.Binding")]
		void OnBarcodeResult (AccessoryBarcodeResult p0);
	}

}
