/*
 * Wraps the Java class com.soltalin.nuraccessory.NurAccessoryBattery so managed code can use it
 * through JNI. Every member goes through the static _members table, which looks up Java fields and
 * methods by name-plus-signature id strings. The int and bool properties read and write the Java
 * instance fields directly. The string properties call Java virtual getters. Each getter is paired
 * with a static n_ callback and a cached delegate, so Java can call a managed subclass's override.
 * The static methods ask Java for a query byte array and turn a reply byte array into a new
 * wrapped instance.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nuraccessory
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']"
	[global::Android.Runtime.Register ("com/soltalin/nuraccessory/NurAccessoryBattery", DoNotGenerateAcw=true)]
	public class NurAccessoryBattery : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='ACC_EXT_GET_BATT']"
		[Register ("ACC_EXT_GET_BATT")]
		public const int AccExtGetBatt = (int) 3;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='ACC_EXT_GET_BATT_INFO']"
		[Register ("ACC_EXT_GET_BATT_INFO")]
		public const int AccExtGetBattInfo = (int) 9;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='SZ_BATTERY_REPLY']"
		[Register ("SZ_BATTERY_REPLY")]
		public const int SzBatteryReply = (int) 9;

		/// <summary>
		/// Gives the JNI class handle that _members resolved for the registered Java class name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the shared peer table to the Java.Lang.Object base, so inherited machinery
		/// resolves members against this Java class and not a base class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold overrides report this class, which the base type compares against the
		/// runtime type of the instance.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		protected override global::System.Type ThresholdType {
			get {
				return _members.ManagedPeerType;
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='capacity']"
		[Register ("capacity")]
		public int Capacity {
			get {
				// The id is the Java field name plus its JNI type code, with "I" for int. It must
				// match the Java field exactly or the lookup fails.
				const string __id = "capacity.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "capacity.I";
				// Writes straight into the Java field with no range or sign check on the managed
				// side, so any int is stored as given.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='charging']"
		[Register ("charging")]
		public bool Charging {
			get {
				// "Z" is the JNI type code for boolean.
				const string __id = "charging.Z";
				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				const string __id = "charging.Z";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='current']"
		[Register ("current")]
		public int Current {
			get {
				const string __id = "current.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "current.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='percentage']"
		[Register ("percentage")]
		public int Percentage {
			get {
				const string __id = "percentage.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "percentage.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/field[@name='voltage']"
		[Register ("voltage")]
		public int Voltage {
			get {
				const string __id = "voltage.I";
				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "voltage.I";
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		/// <summary>
		/// Used by the runtime to wrap a Java object that already exists. The transfer value says
		/// whether this wrapper takes over the given reference or leaves it with the caller.
		/// </summary>
		protected NurAccessoryBattery (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Cached delegate for the Java-to-managed callback, built on the first request and reused
		/// after that.
		/// </summary>
		static Delegate cb_getCapacityString;
#pragma warning disable 0169
		/// <summary>
		/// Named in the Register attribute on CapacityString. The runtime calls it when it binds
		/// the Java getter to a managed subclass that overrides the property.
		/// </summary>
		static Delegate GetGetCapacityStringHandler ()
		{
			if (cb_getCapacityString == null)
				cb_getCapacityString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCapacityString);
			return cb_getCapacityString;
		}

		/// <summary>
		/// Java calls into managed code here. It finds the managed peer without taking ownership of
		/// native__this, reads the possibly overridden property, and returns a new Java string
		/// reference to the caller.
		/// </summary>
		static IntPtr n_GetCapacityString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryBattery __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryBattery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CapacityString);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/method[@name='getCapacityString' and count(parameter)=0]"
		public virtual unsafe string CapacityString {
			[Register ("getCapacityString", "()Ljava/lang/String;", "GetGetCapacityStringHandler")]
			get {
				const string __id = "getCapacityString.()Ljava/lang/String;";
				// A virtual invoke, so an override in a Java subclass runs. The result comes back
				// as a local reference.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// Converts the Java string and releases the local reference, because
				// TransferLocalRef passes its ownership to this call.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getCurrentString;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern as the capacity handler, bound to the current string getter.
		/// </summary>
		static Delegate GetGetCurrentStringHandler ()
		{
			if (cb_getCurrentString == null)
				cb_getCurrentString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetCurrentString);
			return cb_getCurrentString;
		}

		/// <summary>
		/// Mirrors n_GetCapacityString for CurrentString.
		/// </summary>
		static IntPtr n_GetCurrentString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryBattery __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryBattery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.CurrentString);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/method[@name='getCurrentString' and count(parameter)=0]"
		public virtual unsafe string CurrentString {
			[Register ("getCurrentString", "()Ljava/lang/String;", "GetGetCurrentStringHandler")]
			get {
				const string __id = "getCurrentString.()Ljava/lang/String;";
				// Dispatches virtually to getCurrentString. The returned local reference is freed
				// when it is converted on the next line.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getPercentageString;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern, for the percentage string getter.
		/// </summary>
		static Delegate GetGetPercentageStringHandler ()
		{
			if (cb_getPercentageString == null)
				cb_getPercentageString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPercentageString);
			return cb_getPercentageString;
		}

		/// <summary>
		/// Mirrors n_GetCapacityString for PercentageString.
		/// </summary>
		static IntPtr n_GetPercentageString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryBattery __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryBattery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.PercentageString);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/method[@name='getPercentageString' and count(parameter)=0]"
		public virtual unsafe string PercentageString {
			[Register ("getPercentageString", "()Ljava/lang/String;", "GetGetPercentageStringHandler")]
			get {
				const string __id = "getPercentageString.()Ljava/lang/String;";
				// Dispatches virtually to getPercentageString. The local reference is released by
				// the conversion that follows.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		static Delegate cb_getVoltageString;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy delegate pattern, for the voltage string getter.
		/// </summary>
		static Delegate GetGetVoltageStringHandler ()
		{
			if (cb_getVoltageString == null)
				cb_getVoltageString = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetVoltageString);
			return cb_getVoltageString;
		}

		/// <summary>
		/// Mirrors n_GetCapacityString for VoltageString.
		/// </summary>
		static IntPtr n_GetVoltageString (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryBattery __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryBattery> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			return JNIEnv.NewString (__this.VoltageString);
		}
#pragma warning restore 0169
		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/method[@name='getVoltageString' and count(parameter)=0]"
		public virtual unsafe string VoltageString {
			[Register ("getVoltageString", "()Ljava/lang/String;", "GetGetVoltageStringHandler")]
			get {
				const string __id = "getVoltageString.()Ljava/lang/String;";
				// Dispatches virtually to getVoltageString. The local reference is released by the
				// conversion that follows.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/constructor[@name='NurAccessoryBattery' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NurAccessoryBattery () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature of the Java no-argument constructor.
			const string __id = "()V";

			// A handle already exists when Java created the object first and the runtime is now
			// building its managed peer. In that case no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// Allocates the Java object for the actual runtime type. For a managed subclass, that
			// is its generated Java type and not this class.
			SetHandle (
					_members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null).Handle,
					JniHandleOwnership.TransferLocalRef);
			// Runs the Java constructor only after SetHandle, so the managed peer is attached
			// before any Java code can call back into it.
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/method[@name='deserializeBatteryReply' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializeBatteryReply", "([B)Lcom/soltalin/nuraccessory/NurAccessoryBattery;", "")]
		public static unsafe global::Com.Soltalin.Nuraccessory.NurAccessoryBattery DeserializeBatteryReply (byte[] p0)
		{
			const string __id = "deserializeBatteryReply.([B)Lcom/soltalin/nuraccessory/NurAccessoryBattery;";
			// Copies the managed bytes into a new Java byte array, which this method owns as a
			// local reference.
			IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				// Holds the single JNI argument on the stack for the length of the call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Static Java call that builds a battery object from the reply bytes.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Wraps the returned object, or reuses its existing wrapper, and takes over the
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryBattery> (__rm.Handle, JniHandleOwnership.TransferLocalRef)!;
			} finally {
				// This runs even when the call throws. It copies the Java array back into p0, so
				// any change the Java side made to the bytes shows up for the caller, and then
				// frees the local array reference.
				if (p0 != null) {
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryBattery']/method[@name='getQueryCommand' and count(parameter)=0]"
		[Register ("getQueryCommand", "()[B", "")]
		public static unsafe byte[] GetQueryCommand ()
		{
			const string __id = "getQueryCommand.()[B";
			// Static call with no arguments, so null is passed in place of an argument buffer.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			// Copies the Java byte[] into a new managed byte[] and releases the local reference.
			return (byte[]?) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte))!;
		}

		/// <summary>
		/// Shared by every wrapper instance and by every member above. It binds the JNI class name
		/// to this managed type, and it must be set before any member is used. Static
		/// initialization guarantees that order.
		/// </summary>
		internal static new readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nuraccessory/NurAccessoryBattery", typeof (NurAccessoryBattery));
	}
}
