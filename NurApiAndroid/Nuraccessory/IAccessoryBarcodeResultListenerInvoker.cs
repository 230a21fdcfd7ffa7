/*
 * Bridges the Java barcode result listener interface in both directions.
 * IAccessoryBarcodeResultListenerInvoker wraps a Java object that implements the listener, so a
 * managed call to OnBarcodeResult becomes a JNI call on it, while n_OnBarcodeResult carries a call
 * from Java into the managed implementation. IAccessoryBarcodeResultListenerImplementor goes the
 * other way: it is a Java object whose callback raises a managed EventHandler, with the result
 * wrapped in AccessoryBarcodeResultEventArgs.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nuraccessory
{

	[global::Android.Runtime.Register ("com/soltalin/nuraccessory/AccessoryBarcodeResultListener", DoNotGenerateAcw=true)]
	internal class IAccessoryBarcodeResultListenerInvoker : global::Java.Lang.Object, IAccessoryBarcodeResultListener {

		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Global reference to the wrapped object's own class, held for the peer's lifetime and
		/// released in Dispose; the method id in OnBarcodeResult is looked up on it.
		/// </summary>
		IntPtr class_ref;

		public static new IAccessoryBarcodeResultListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<IAccessoryBarcodeResultListener> (handle, transfer);
		}

		/// <summary>
		/// Runs before the base constructor, so a handle to an object that doesn't implement the
		/// listener fails with InvalidCastException and no peer is created.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!global::Android.Runtime.JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new global::System.InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						global::Android.Runtime.JNIEnv.GetClassNameFromInstance (handle), "com.soltalin.nuraccessory.AccessoryBarcodeResultListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete keeps a second Dispose from freeing the same global
			// reference twice.
			if (this.class_ref != IntPtr.Zero)
				global::Android.Runtime.JNIEnv.DeleteGlobalRef (class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAccessoryBarcodeResultListenerInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local reference is only valid during the current native call, so it is promoted to
			// a global one before the local one is dropped.
			IntPtr local_ref = global::Android.Runtime.JNIEnv.GetObjectClass (Handle);
			class_ref = global::Android.Runtime.JNIEnv.NewGlobalRef (local_ref);
			global::Android.Runtime.JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_;
#pragma warning disable 0169
		/// <summary>
		/// Creates the native-callable delegate on the first request and reuses the static copy
		/// afterwards.
		/// </summary>
		static Delegate GetOnBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_Handler ()
		{
			if (cb_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_ == null)
				cb_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_);
			return cb_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_;
		}

		static void n_OnBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// Neither the this handle nor the argument handle is owned by the peers found here, so
			// DoNotTransfer leaves both references to the caller.
			IAccessoryBarcodeResultListener __this = global::Java.Lang.Object.GetObject<IAccessoryBarcodeResultListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult? p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult> (native_p0, JniHandleOwnership.DoNotTransfer)!;
			__this.OnBarcodeResult (p0);
		}
#pragma warning restore 0169

		IntPtr id_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_;
		public unsafe void OnBarcodeResult (global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult? p0)
		{
			// The method id is looked up once per instance, on its first call, and cached.
			if (id_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_ == IntPtr.Zero)
				id_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_ = JNIEnv.GetMethodID (class_ref, "onBarcodeResult", "(Lcom/soltalin/nuraccessory/AccessoryBarcodeResult;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod  (Handle, id_onBarcodeResult_Lcom_soltalin_nuraccessory_AccessoryBarcodeResult_, __args);
		}

		internal static new readonly JniPeerMembers _members = new JniPeerMembers ("com/soltalin/nuraccessory/AccessoryBarcodeResultListener", typeof (IAccessoryBarcodeResultListenerInvoker));
	}

	public class AccessoryBarcodeResultEventArgs : global::System.EventArgs {

		public AccessoryBarcodeResultEventArgs (global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult p0)
		{
			this.p0 = p0;
		}
		global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult p0;
		public global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult P0 {
			get { return p0; }
		}
	}

	[global::Android.Runtime.Register ("mono/com/soltalin/nuraccessory/AccessoryBarcodeResultListenerImplementor")]
	internal sealed class IAccessoryBarcodeResultListenerImplementor : global::Java.Lang.Object, IAccessoryBarcodeResultListener {

		public IAccessoryBarcodeResultListenerImplementor (object sender) : base ( global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/soltalin/nuraccessory/AccessoryBarcodeResultListenerImplementor", "()V", new JValue [0]), JniHandleOwnership.TransferLocalRef)
		{
			// Completes creation of the Java object begun in the base constructor call, with the
			// same no-argument constructor signature.
			global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V", new JValue [0]);
			this.sender = sender;
		}

		object sender;

		public global::System.EventHandler<AccessoryBarcodeResultEventArgs> Handler;

		public void OnBarcodeResult (global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult? p0)
		{
			// Reading the field once means the null check and the call see the same delegate even
			// if Handler changes in between.
			var __h = Handler;
			if (__h != null)
				__h (sender, new AccessoryBarcodeResultEventArgs (p0));
		}

		internal static bool __IsEmpty (IAccessoryBarcodeResultListenerImplementor value)
		{
			return value.Handler == null;
		}
	}
}
