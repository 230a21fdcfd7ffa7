/*
 * Lets managed code call a Java object that implements IAntennaParameters, and lets Java call into
 * managed implementations of it. Construction first checks the object's class, then keeps a global
 * reference to its runtime class; method IDs are looked up from that class on first use and cached
 * per instance, and Dispose releases the reference. The static n_ methods, reached through
 * delegates cached by the Get...Handler methods, route Java calls to the managed OutputPower
 * property.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IAntennaParameters", DoNotGenerateAcw=true)]
	internal class IAntennaParametersInvoker : global::Java.Lang.Object, IAntennaParameters {

		IntPtr class_ref;

		public static new IAntennaParameters GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParameters> (handle, transfer);
		}

		/// <summary>
		/// Runs inside the base constructor call, before the wrapper exists, so an object of the
		/// wrong Java type is rejected with InvalidCastException and never wrapped.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
						JNIEnv.GetClassNameFromInstance (handle), "com.uk.cynenia.rfid.asciiprotocol.parameters.IAntennaParameters"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// Zeroing after the delete makes a second Dispose skip the release instead of freeing
			// the global reference twice.
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IAntennaParametersInvoker (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// A local class reference stops being valid when the current native frame ends, so it
			// is promoted to a global reference and the local one freed.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate cb_getOutputPower;
		static Delegate cb_setOutputPower_I;

		static Delegate GetGetOutputPowerHandler ()
		{
			if (cb_getOutputPower == null)
				cb_getOutputPower = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetOutputPower);
			return cb_getOutputPower;
		}

		static int n_GetOutputPower (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer: the Java caller keeps ownership of native__this, so this lookup must
			// not release it.
			var __this = global::Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.OutputPower;
		}

		static Delegate GetSetOutputPower_IHandler ()
		{
			if (cb_setOutputPower_I == null)
				cb_setOutputPower_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetOutputPower_I);
			return cb_setOutputPower_I;
		}

		static void n_SetOutputPower_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			var __this = global::Java.Lang.Object.GetObject<Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParameters> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.OutputPower = p0;
		}

		IntPtr id_getOutputPower;
		IntPtr id_setOutputPower_I;
		public unsafe int OutputPower {
			get {
				// The method ID comes from the object's runtime class and is fetched only on first
				// use.
				if (id_getOutputPower == IntPtr.Zero)
					id_getOutputPower = JNIEnv.GetMethodID (class_ref, "getOutputPower", "()I");
				return JNIEnv.CallIntMethod (Handle, id_getOutputPower);
			}

			set {
				if (id_setOutputPower_I == IntPtr.Zero)
					id_setOutputPower_I = JNIEnv.GetMethodID (class_ref, "setOutputPower", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				JNIEnv.CallVoidMethod (Handle, id_setOutputPower_I, __args);
			}
		}

		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Java.Interop.JniPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/IAntennaParameters", typeof (IAntennaParametersInvoker));
		static IntPtr java_class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports the object's runtime class held in class_ref, not the interface class that
		/// java_class_ref returns.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

	}
}
