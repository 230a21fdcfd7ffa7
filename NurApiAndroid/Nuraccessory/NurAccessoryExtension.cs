/*
 * Exposes a Java accessory-extension object to .NET and lets managed subclasses override its Java
 * methods. Each Java method has a public virtual member that calls into Java through the shared
 * _members table, using an id built from the Java name and JNI signature. It also has a static n_
 * callback and a cached-delegate getter, which Java reaches when a managed subclass overrides that
 * member. Strings and arrays are turned into Java local references that are released after the
 * call. Java objects travel by their Handle, and null becomes IntPtr.Zero. The public constructor
 * creates the Java peer, and every instance member then acts on that peer.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nuraccessory {
	/// <summary>
	/// <para>Communication class between Android device and NUR Accessory  attached with physical or wireless interface for additional hardware features and events.</para>
	/// </summary>
	/// <java-name>
	/// com/soltalin/nuraccessory/NurAccessoryExtension
	/// </java-name>
	[global::Android.Runtime.Register ("com/soltalin/nuraccessory/NurAccessoryExtension", DoNotGenerateAcw=true)]
	public class NurAccessoryExtension : global::Java.Lang.Object, global::Com.Soltalin.Nurapi.INurApiUnknownEventListener {
		/// <summary>
		/// Single per-class lookup table tied to the Java class name and this managed type. Every
		/// method id in the class is resolved and cached through it, so the class name string must
		/// match the Java class exactly or the first call fails at run time.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nuraccessory/NurAccessoryExtension", typeof (NurAccessoryExtension));

		/// <summary>
		/// Raw JNI handle of the Java class, read from the same _members table, so it refers to the
		/// same class the instance and static calls use.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Hands the base Java.Lang.Object machinery this class's member table, so inherited
		/// plumbing resolves methods against the right Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// With ThresholdType below, this lets the base class tell whether the running object is
		/// exactly this type or a managed subclass, which decides how some calls are dispatched.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		/// <summary>
		/// Managed type recorded in _members. A subclass that differs from it is treated as a
		/// derived peer.
		/// </summary>
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java object of this class. transfer states
		/// whether this wrapper takes over the given reference or must leave it with its current
		/// owner.
		/// </summary>
		protected NurAccessoryExtension (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Binds this constructor to the Java constructor that takes one NurApi. The connector is
		/// empty because constructors are never called back from Java.
		/// </summary>
		[global::Android.Runtime.Register (".ctor", "(Lcom/soltalin/nurapi/NurApi;)V", "")]
		public unsafe NurAccessoryExtension (global::Com.Soltalin.Nurapi.NurApi p0)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// JNI signature used to find the Java constructor. It must match the Java declaration
			// character for character, or the lookup fails when the object is created.
			const string __id = "(Lcom/soltalin/nurapi/NurApi;)V";

			// The handle is normally zero after the base call. A non-zero handle means a Java peer
			// already exists for this instance, so going on would create a second, unrelated Java
			// object.
			if (((global::Java.Lang.Object) this).Handle != IntPtr.Zero)
				return;

			try {
				// One argument slot on the stack. It lives only for this call, so nothing needs
				// freeing afterwards.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null NurApi is passed to Java as a null reference instead of failing on the
				// Handle access.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// Allocates the Java object from the runtime type, not from NurAccessoryExtension.
				// A managed subclass therefore gets an instance of its own Java counterpart class.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				// Takes ownership of the returned local reference as this object's handle. It runs
				// before FinishCreateInstance so the managed object is already tied to the Java
				// object when the Java constructor body executes.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				// Runs the Java constructor on the object allocated above, with the same signature
				// and argument slot.
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the getter callback. Keeping it in a static field keeps the delegate
		/// reachable for as long as Java may call through it.
		/// </summary>
		static Delegate cb_getBarcodeDecodingScheme;
#pragma warning disable 0169
		/// <summary>
		/// Named by the Register attribute on the getter. The runtime finds this method by that
		/// name when it registers native callbacks for a managed subclass, so renaming either side
		/// breaks the override.
		/// </summary>
		static Delegate GetGetBarcodeDecodingSchemeHandler ()
		{
			// Lazily builds the delegate on the first request. Later requests return the same
			// instance instead of creating a new native thunk.
			if (cb_getBarcodeDecodingScheme == null)
				cb_getBarcodeDecodingScheme = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBarcodeDecodingScheme);
			return cb_getBarcodeDecodingScheme;
		}

		/// <summary>
		/// Entry point Java calls when a managed subclass overrides the getter. It finds the
		/// managed object behind native__this and reads the property, which runs the override. It
		/// then returns a new Java string reference for Java to receive.
		/// </summary>
		static IntPtr n_GetBarcodeDecodingScheme (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer because Java still owns native__this. The lookup only finds or wraps
			// the managed peer and never deletes the reference.
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BarcodeDecodingScheme);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Setter counterpart of the getter handler above. Its cache field,
		/// cb_setBarcodeDecodingScheme_Ljava_lang_String_, is declared at the end of the class.
		/// </summary>
		static Delegate GetSetBarcodeDecodingScheme_Ljava_lang_String_Handler ()
		{
			if (cb_setBarcodeDecodingScheme_Ljava_lang_String_ == null)
				cb_setBarcodeDecodingScheme_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBarcodeDecodingScheme_Ljava_lang_String_);
			return cb_setBarcodeDecodingScheme_Ljava_lang_String_;
		}

		/// <summary>
		/// Called by Java for an overridden setter. The incoming string reference belongs to Java,
		/// so it is read without being released.
		/// </summary>
		static void n_SetBarcodeDecodingScheme_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Converts the Java string to a .NET string. DoNotTransfer leaves native_p0 valid for
			// Java after this returns.
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.BarcodeDecodingScheme = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Mirrors a Java getter and setter pair as one virtual property. Each accessor's Register
		/// attribute names the handler getter the runtime uses when a subclass overrides it.
		/// </summary>
		public virtual unsafe string BarcodeDecodingScheme {
			[global::Android.Runtime.Register ("getBarcodeDecodingScheme", "()Ljava/lang/String;", "GetGetBarcodeDecodingSchemeHandler")]
			get {
				// Method id of the form name, dot, JNI signature. The signature decides the
				// overload and the return conversion, so it must match the Java method exactly.
				const string __id = "getBarcodeDecodingScheme.()Ljava/lang/String;";
				try {
					// Calls the Java getter. For a managed subclass the call goes to the Java
					// implementation, not back into the override. This lets an override that calls
					// base reach Java instead of looping through the n_ callback.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// TransferLocalRef converts the returned Java string and releases its local
					// reference in the same step, so no DeleteLocalRef is needed here.
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			[global::Android.Runtime.Register ("setBarcodeDecodingScheme", "(Ljava/lang/String;)V", "GetSetBarcodeDecodingScheme_Ljava_lang_String_Handler")]
			set {
				const string __id = "setBarcodeDecodingScheme.(Ljava/lang/String;)V";
				// Creates a Java string local reference before the try, so the finally block
				// always has it to release.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					// Passes the Java string to the setter through the single argument slot.
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
					// Frees the local reference even when the Java setter throws. Without it,
					// repeated sets could exhaust the JNI local reference table.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Cached delegate for the read-only BattState callback. It has no setter counterpart
		/// because the Java side exposes only a getter.
		/// </summary>
		static Delegate cb_getBattState;
#pragma warning disable 0169
		/// <summary>
		/// Looked up by name from the Register attribute on BattState's getter. It builds the
		/// delegate once and then reuses it.
		/// </summary>
		static Delegate GetGetBattStateHandler ()
		{
			if (cb_getBattState == null)
				cb_getBattState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBattState);
			return cb_getBattState;
		}

		/// <summary>
		/// Java-to-managed path for an overridden BattState. The managed string is turned into a
		/// fresh local reference returned to Java.
		/// </summary>
		static IntPtr n_GetBattState (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BattState);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only mirror of the Java getter. Override it in a subclass to change what both .NET
		/// and Java callers see.
		/// </summary>
		public virtual unsafe string BattState {
			[global::Android.Runtime.Register ("getBattState", "()Ljava/lang/String;", "GetGetBattStateHandler")]
			get {
				// The id must match the Java getter, or the lookup throws on the first read.
				const string __id = "getBattState.()Ljava/lang/String;";
				try {
					// Virtual Java call with no arguments, so null is passed instead of an
					// argument array.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the int battery voltage callback.
		/// </summary>
		static Delegate cb_getBattVoltage;
#pragma warning disable 0169
		/// <summary>
		/// Creates the wrapper around n_GetBattVoltage the first time the runtime asks for it.
		/// </summary>
		static Delegate GetGetBattVoltageHandler ()
		{
			if (cb_getBattVoltage == null)
				cb_getBattVoltage = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBattVoltage);
			return cb_getBattVoltage;
		}

		/// <summary>
		/// Primitive return: the int from the managed property goes back to Java directly, with no
		/// reference to create or free.
		/// </summary>
		static int n_GetBattVoltage (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BattVoltage;
		}
#pragma warning restore 0169

		/// <summary>
		/// Voltage as returned by Java. The battery level constants in this class are in mV, so a
		/// reading of 3800 falls between BATT_MODERATE_mV (3700) and BATT_GOOD_mV (3900).
		/// </summary>
		public virtual unsafe int BattVoltage {
			[global::Android.Runtime.Register ("getBattVoltage", "()I", "GetGetBattVoltageHandler")]
			get {
				const string __id = "getBattVoltage.()I";
				try {
					// InvokeVirtualInt32Method returns the Java int directly. The empty finally
					// has nothing to release because no references were created.
					return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the BatteryInfo callback, which returns a Java object rather than a
		/// primitive.
		/// </summary>
		static Delegate cb_getBatteryInfo;
#pragma warning disable 0169
		/// <summary>
		/// Created on demand and reused for every later registration request.
		/// </summary>
		static Delegate GetGetBatteryInfoHandler ()
		{
			if (cb_getBatteryInfo == null)
				cb_getBatteryInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBatteryInfo);
			return cb_getBatteryInfo;
		}

		/// <summary>
		/// Converts the managed NurAccessoryBattery back to a new local handle for Java. A null
		/// result gives Java a null reference.
		/// </summary>
		static IntPtr n_GetBatteryInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.BatteryInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Returns the Java battery object wrapped as its managed type.
		/// </summary>
		public virtual unsafe global::Com.Soltalin.Nuraccessory.NurAccessoryBattery BatteryInfo {
			[global::Android.Runtime.Register ("getBatteryInfo", "()Lcom/soltalin/nuraccessory/NurAccessoryBattery;", "GetGetBatteryInfoHandler")]
			get {
				// The signature's return type names the Java battery class, and the result is
				// wrapped as that type below.
				const string __id = "getBatteryInfo.()Lcom/soltalin/nuraccessory/NurAccessoryBattery;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// GetObject with TransferLocalRef reuses an existing managed wrapper for the
					// same Java object or creates one, and takes over the returned local reference
					// either way.
					return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryBattery> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the Config getter callback. The setter's cache field is declared at
		/// the end of the class.
		/// </summary>
		static Delegate cb_getConfig;
#pragma warning disable 0169
		/// <summary>
		/// Builds the getter delegate once when the runtime registers an override.
		/// </summary>
		static Delegate GetGetConfigHandler ()
		{
			if (cb_getConfig == null)
				cb_getConfig = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConfig);
			return cb_getConfig;
		}

		/// <summary>
		/// Returns the overridden Config to Java as a new local reference.
		/// </summary>
		static IntPtr n_GetConfig (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// ToLocalJniHandle gives Java its own reference, so the managed object may be
			// collected later without invalidating what Java received.
			return JNIEnv.ToLocalJniHandle (__this.Config);
		}
#pragma warning restore 0169

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for the Config setter, reached by the name in the setter's Register
		/// attribute.
		/// </summary>
		static Delegate GetSetConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_Handler ()
		{
			if (cb_setConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_ == null)
				cb_setConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_);
			return cb_setConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_;
		}

		/// <summary>
		/// Called by Java when a managed subclass overrides the setter. The Java config reference
		/// is wrapped without taking ownership, then assigned through the property.
		/// </summary>
		static void n_SetConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Wraps the incoming Java object as NurAccessoryConfig. DoNotTransfer leaves native_p0
			// owned by Java.
			global::Com.Soltalin.Nuraccessory.NurAccessoryConfig p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryConfig> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.Config = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reads and writes the accessory configuration object held on the Java side.
		/// </summary>
		public virtual unsafe global::Com.Soltalin.Nuraccessory.NurAccessoryConfig Config {
			[global::Android.Runtime.Register ("getConfig", "()Lcom/soltalin/nuraccessory/NurAccessoryConfig;", "GetGetConfigHandler")]
			get {
				const string __id = "getConfig.()Lcom/soltalin/nuraccessory/NurAccessoryConfig;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Wraps the returned Java object and takes over its local reference.
					return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
			// Setter mapping. Its handler getter is listed third in this attribute.
			[global::Android.Runtime.Register ("setConfig", "(Lcom/soltalin/nuraccessory/NurAccessoryConfig;)V", "GetSetConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_Handler")]
			set {
				const string __id = "setConfig.(Lcom/soltalin/nuraccessory/NurAccessoryConfig;)V";
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					// The config goes by its existing Handle, or IntPtr.Zero for null. No new
					// local reference is made, so the finally block has nothing to delete.
					__args [0] = new JniArgumentValue ((value == null) ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
					_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the ConnectionInfo callback.
		/// </summary>
		static Delegate cb_getConnectionInfo;
#pragma warning disable 0169
		/// <summary>
		/// Lazily created and reused, like the other handler getters.
		/// </summary>
		static Delegate GetGetConnectionInfoHandler ()
		{
			if (cb_getConnectionInfo == null)
				cb_getConnectionInfo = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetConnectionInfo);
			return cb_getConnectionInfo;
		}

		/// <summary>
		/// Returns the overridden string to Java as a new local string reference.
		/// </summary>
		static IntPtr n_GetConnectionInfo (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ConnectionInfo);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only string obtained from the Java getter.
		/// </summary>
		public virtual unsafe string ConnectionInfo {
			[global::Android.Runtime.Register ("getConnectionInfo", "()Ljava/lang/String;", "GetGetConnectionInfoHandler")]
			get {
				const string __id = "getConnectionInfo.()Ljava/lang/String;";
				try {
					// The local reference from this call is released by GetString on the next
					// line.
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the FwVersion callback.
		/// </summary>
		static Delegate cb_getFwVersion;
#pragma warning disable 0169
		/// <summary>
		/// Created once on the first registration request.
		/// </summary>
		static Delegate GetGetFwVersionHandler ()
		{
			if (cb_getFwVersion == null)
				cb_getFwVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFwVersion);
			return cb_getFwVersion;
		}

		/// <summary>
		/// Hands the managed NurAccessoryVersionInfo back to Java as a fresh local handle.
		/// </summary>
		static IntPtr n_GetFwVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.FwVersion);
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only access to the version object returned by Java.
		/// </summary>
		public virtual unsafe global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo FwVersion {
			[global::Android.Runtime.Register ("getFwVersion", "()Lcom/soltalin/nuraccessory/NurAccessoryVersionInfo;", "GetGetFwVersionHandler")]
			get {
				const string __id = "getFwVersion.()Lcom/soltalin/nuraccessory/NurAccessoryVersionInfo;";
				try {
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
					// Finds or creates the managed wrapper for the returned Java object.
					return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the boolean IsSupported callback.
		/// </summary>
		static Delegate cb_isSupported;
#pragma warning disable 0169
		/// <summary>
		/// Wraps n_IsSupported in a delegate the first time it is needed.
		/// </summary>
		static Delegate GetIsSupportedHandler ()
		{
			if (cb_isSupported == null)
				cb_isSupported = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsSupported);
			return cb_isSupported;
		}

		/// <summary>
		/// A Boolean result is passed back to Java directly, with no reference handling.
		/// </summary>
		static bool n_IsSupported (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsSupported;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only flag mirrored from the Java isSupported method.
		/// </summary>
		public virtual unsafe bool IsSupported {
			[global::Android.Runtime.Register ("isSupported", "()Z", "GetIsSupportedHandler")]
			get {
				const string __id = "isSupported.()Z";
				try {
					// InvokeVirtualBooleanMethod converts the JNI boolean to a .NET bool.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

		/// <summary>
		/// Cached delegate for the IsWirelessChargingOn callback.
		/// </summary>
		static Delegate cb_isWirelessChargingOn;
#pragma warning disable 0169
		/// <summary>
		/// Created lazily and then kept for the life of the process.
		/// </summary>
		static Delegate GetIsWirelessChargingOnHandler ()
		{
			if (cb_isWirelessChargingOn == null)
				cb_isWirelessChargingOn = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsWirelessChargingOn);
			return cb_isWirelessChargingOn;
		}

		/// <summary>
		/// Java-to-managed path used when a subclass overrides IsWirelessChargingOn.
		/// </summary>
		static bool n_IsWirelessChargingOn (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsWirelessChargingOn;
		}
#pragma warning restore 0169

		/// <summary>
		/// Reports charging state as a bool. Changing the state goes through SetWirelessChargingOn,
		/// which returns an int instead.
		/// </summary>
		public virtual unsafe bool IsWirelessChargingOn {
			[global::Android.Runtime.Register ("isWirelessChargingOn", "()Z", "GetIsWirelessChargingOnHandler")]
			get {
				const string __id = "isWirelessChargingOn.()Z";
				try {
					// Calls the Java getter with no arguments.
					return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
				} finally {
				}
			}
		}

#pragma warning disable 0169
		/// <summary>
		/// Handler getter for BeepAsync. Its cache field cb_beepAsync_I is declared at the end of
		/// the class.
		/// </summary>
		static Delegate GetBeepAsync_IHandler ()
		{
			if (cb_beepAsync_I == null)
				cb_beepAsync_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_BeepAsync_I);
			return cb_beepAsync_I;
		}

		/// <summary>
		/// Called by Java for an overridden BeepAsync. The int argument arrives as a plain value
		/// and is passed on unchanged.
		/// </summary>
		static void n_BeepAsync_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BeepAsync (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Maps to the Java method taking one int and returning nothing.
		/// </summary>
		[global::Android.Runtime.Register ("beepAsync", "(I)V", "GetBeepAsync_IHandler")]
		public virtual unsafe void BeepAsync (int p0)
		{
			const string __id = "beepAsync.(I)V";
			try {
				// One argument slot for the int. Primitives need no local reference and no
				// cleanup.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// Void virtual call. Any Java exception surfaces as a managed exception at this
				// point.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the CancelBarcodeAsync callback.
		/// </summary>
		static Delegate cb_cancelBarcodeAsync;
#pragma warning disable 0169
		/// <summary>
		/// Builds the no-argument callback delegate on the first request.
		/// </summary>
		static Delegate GetCancelBarcodeAsyncHandler ()
		{
			if (cb_cancelBarcodeAsync == null)
				cb_cancelBarcodeAsync = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_CancelBarcodeAsync);
			return cb_cancelBarcodeAsync;
		}

		/// <summary>
		/// Finds the managed object and runs its CancelBarcodeAsync, which is the override when a
		/// subclass supplies one.
		/// </summary>
		static void n_CancelBarcodeAsync (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.CancelBarcodeAsync ();
		}
#pragma warning restore 0169

		// Java method `cancelBarcodeAsync`

		/// <summary>
		/// <para>Cancel ongoing readBarcodeAsync and send certain when succeeded.</para>
		/// </summary>
		/// <java-name>
		/// cancelBarcodeAsync
		/// </java-name>
		[global::Android.Runtime.Register ("cancelBarcodeAsync", "()V", "GetCancelBarcodeAsyncHandler")]
		public virtual unsafe void CancelBarcodeAsync ()
		{
			// Id of the no-argument, void Java method.
			const string __id = "cancelBarcodeAsync.()V";
			try {
				// No arguments, so null is passed instead of an argument array.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the ClearPairingData callback.
		/// </summary>
		static Delegate cb_clearPairingData;
#pragma warning disable 0169
		/// <summary>
		/// Created once when the runtime registers a managed override.
		/// </summary>
		static Delegate GetClearPairingDataHandler ()
		{
			if (cb_clearPairingData == null)
				cb_clearPairingData = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_ClearPairingData);
			return cb_clearPairingData;
		}

		/// <summary>
		/// Forwards a Java call on an overriding subclass to the managed ClearPairingData.
		/// </summary>
		static void n_ClearPairingData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ClearPairingData ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("clearPairingData", "()V", "GetClearPairingDataHandler")]
		public virtual unsafe void ClearPairingData ()
		{
			// Id must match the Java method exactly.
			const string __id = "clearPairingData.()V";
			try {
				// Void Java call with no arguments and no cleanup.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the GetHwHealth callback, which returns a two-level string array.
		/// </summary>
		static Delegate cb_getHwHealth;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_GetHwHealth.
		/// </summary>
		static Delegate GetGetHwHealthHandler ()
		{
			if (cb_getHwHealth == null)
				cb_getHwHealth = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetHwHealth);
			return cb_getHwHealth;
		}

		/// <summary>
		/// Builds a Java String[][] from the managed jagged array returned by an override, and
		/// returns it as a new local reference.
		/// </summary>
		static IntPtr n_GetHwHealth (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// NewArray<string[]> copies each inner string array into a Java array of String
			// arrays. Java gets copies, not views of the managed arrays.
			return JNIEnv.NewArray<string[]> (__this.GetHwHealth ());
		}
#pragma warning restore 0169

		// Java method `getHwHealth`

		/// <summary>
		/// <para>Get the Accessory HW health status if supported.</para>
		/// <para></para>
		/// </summary>
		/// <returns>
		/// <para>An Strings array with health status[index][0] = Parameter name, <br></br>[index][1] = Actual Parameter value, <br></br>[index][2] = Parameter min value, <br></br>[index][3] = Parameter max value, <br></br>[index][4] = Parameter warning min value, <br></br>[index][5] = Parameter warning max value, <br></br>[index][6] = Parameter status for 100% sw health. wSwHealth must be 100% for <br></br>this parameter to have affect. 0 = ok, else problem: -1 = voltage level is too low but not critically low, <br></br>-2 = voltage level is critically low, 1 = voltage level too high but not critically hight, <br></br>2 = voltage level critically high, 3 = temperature too low but not critically low, 4 = temperature is <br></br>critically low, 5 = temperature too high but not critically high, 6 = temperature too high but not critically <br></br>high; care health status</para>
		/// </returns>
		/// <java-name>
		/// getHwHealth
		/// </java-name>
		[global::Android.Runtime.Register ("getHwHealth", "()[[Ljava/lang/String;", "GetGetHwHealthHandler")]
		public virtual unsafe string[][] GetHwHealth ()
		{
			// The [[ in the signature marks a two-dimensional Java String array, which is surfaced
			// as string[][].
			const string __id = "getHwHealth.()[[Ljava/lang/String;";
			try {
				// GetArray gets string[] as the element type, so each element of the outer Java
				// array becomes one managed string[] row. TransferLocalRef releases the outer
				// array reference after copying.
				return (string[][]) JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (string []));
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for HandleUnknownEvent. This class implements
		/// INurApiUnknownEventListener, and this is the Java method that interface maps to.
		/// </summary>
		static Delegate cb_handleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_;
#pragma warning disable 0169
		/// <summary>
		/// Created once when a managed subclass overriding HandleUnknownEvent is registered.
		/// </summary>
		static Delegate GetHandleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_Handler ()
		{
			if (cb_handleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_ == null)
				cb_handleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_HandleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_);
			return cb_handleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_;
		}

		/// <summary>
		/// Called by Java with an event object. It wraps the event without owning it and passes it
		/// to the managed handler.
		/// </summary>
		static void n_HandleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer because the event reference still belongs to the Java caller.
			global::Com.Soltalin.Nurapi.NurEventUnknown p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurEventUnknown> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.HandleUnknownEvent (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Interface method bound to the Java handleUnknownEvent, taking one NurEventUnknown.
		/// </summary>
		[global::Android.Runtime.Register ("handleUnknownEvent", "(Lcom/soltalin/nurapi/NurEventUnknown;)V", "GetHandleUnknownEvent_Lcom_soltalin_nurapi_NurEventUnknown_Handler")]
		public virtual unsafe void HandleUnknownEvent (global::Com.Soltalin.Nurapi.NurEventUnknown p0)
		{
			const string __id = "handleUnknownEvent.(Lcom/soltalin/nurapi/NurEventUnknown;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The event goes by Handle, and null goes as a Java null. No local reference is
				// created.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the ImagerAIM callback taking a boolean.
		/// </summary>
		static Delegate cb_imagerAIM_Z;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_ImagerAIM_Z.
		/// </summary>
		static Delegate GetImagerAIM_ZHandler ()
		{
			if (cb_imagerAIM_Z == null)
				cb_imagerAIM_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ImagerAIM_Z);
			return cb_imagerAIM_Z;
		}

		/// <summary>
		/// The bool from Java is passed to the managed method as is.
		/// </summary>
		static void n_ImagerAIM_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ImagerAIM (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking a single boolean, signature (Z)V.
		/// </summary>
		[global::Android.Runtime.Register ("imagerAIM", "(Z)V", "GetImagerAIM_ZHandler")]
		public virtual unsafe void ImagerAIM (bool p0)
		{
			const string __id = "imagerAIM.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A bool is stored directly in the argument slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for ImagerCmd, which takes a string and an int and returns bytes.
		/// </summary>
		static Delegate cb_imagerCmd_Ljava_lang_String_I;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type lists the JNI env, this, the string reference and the int, and returns
		/// a reference for the byte array.
		/// </summary>
		static Delegate GetImagerCmd_Ljava_lang_String_IHandler ()
		{
			if (cb_imagerCmd_Ljava_lang_String_I == null)
				cb_imagerCmd_Ljava_lang_String_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int, IntPtr>) n_ImagerCmd_Ljava_lang_String_I);
			return cb_imagerCmd_Ljava_lang_String_I;
		}

		/// <summary>
		/// Converts the Java string without freeing it, calls the managed ImagerCmd, and returns
		/// its bytes as a new Java byte array.
		/// </summary>
		static IntPtr n_ImagerCmd_Ljava_lang_String_I (IntPtr jnienv, IntPtr native__this, IntPtr native_p0, int p1)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// NewArray copies the managed byte[] into a new Java array, so later managed changes
			// do not reach Java.
			return JNIEnv.NewArray (__this.ImagerCmd (p0, p1));
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("imagerCmd", "(Ljava/lang/String;I)[B", "GetImagerCmd_Ljava_lang_String_IHandler")]
		public virtual unsafe byte[] ImagerCmd (string p0, int p1)
		{
			const string __id = "imagerCmd.(Ljava/lang/String;I)[B";
			// Java string for the first argument. It is created before the try so the finally
			// block can always release it.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Copies the returned Java byte array into a new managed byte[] and releases the
				// Java local reference.
				return (byte[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
				// Releases the argument string even if the Java call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the ImagerPower callback.
		/// </summary>
		static Delegate cb_imagerPower_Z;
#pragma warning disable 0169
		/// <summary>
		/// Built once on demand.
		/// </summary>
		static Delegate GetImagerPower_ZHandler ()
		{
			if (cb_imagerPower_Z == null)
				cb_imagerPower_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_ImagerPower_Z);
			return cb_imagerPower_Z;
		}

		/// <summary>
		/// Forwards Java's boolean argument to the managed ImagerPower.
		/// </summary>
		static void n_ImagerPower_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ImagerPower (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking one boolean and returning nothing.
		/// </summary>
		[global::Android.Runtime.Register ("imagerPower", "(Z)V", "GetImagerPower_ZHandler")]
		public virtual unsafe void ImagerPower (bool p0)
		{
			const string __id = "imagerPower.(Z)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Boolean passed by value, with nothing to clean up.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for InterpretEventData, whose byte array argument is copied in both
		/// directions.
		/// </summary>
		static Delegate cb_interpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_;
#pragma warning disable 0169
		/// <summary>
		/// Delegate type: env, this, int, byte array reference and result object reference,
		/// returning bool.
		/// </summary>
		static Delegate GetInterpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_Handler ()
		{
			if (cb_interpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_ == null)
				cb_interpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr, IntPtr, bool>) n_InterpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_);
			return cb_interpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_;
		}

		/// <summary>
		/// Java-to-managed path for an overridden InterpretEventData. Because Java sees its own
		/// array, edits the managed code makes must be copied back.
		/// </summary>
		static bool n_InterpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_ (IntPtr jnienv, IntPtr native__this, int p0, IntPtr native_p1, IntPtr native_p2)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// Copies the Java byte array into a new managed byte[]. The managed method then works
			// on that copy, not on Java memory.
			byte[] p1 = (byte[]) JNIEnv.GetArray (native_p1, JniHandleOwnership.DoNotTransfer, typeof (byte));
			// Wraps the Java result object without owning it.
			global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult p2 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult> (native_p2, JniHandleOwnership.DoNotTransfer);
			bool __ret = __this.InterpretEventData (p0, p1, p2);
			// Copies any edits the managed method made back into Java's array, so the Java caller
			// sees them. For example, if the override sets element 0 to 5, Java's array holds 5 at
			// index 0 after return. A null array is skipped.
			if (p1 != null)
				JNIEnv.CopyArray (p1, native_p1);
			return __ret;
		}
#pragma warning restore 0169

		// Java method `interpretEventData`

		/// <summary>
		/// <para>Interpret barcode result string by BarcodeDecodingScheme.</para>
		/// </summary>
		/// <java-name>
		/// interpretEventData
		/// </java-name>
		[global::Android.Runtime.Register ("interpretEventData", "(I[BLcom/soltalin/nuraccessory/AccessoryBarcodeResult;)Z", "GetInterpretEventData_IarrayBLcom_soltalin_nuraccessory_AccessoryBarcodeResult_Handler")]
		public virtual unsafe bool InterpretEventData (int p0, byte[] p1, global::Com.Soltalin.Nuraccessory.AccessoryBarcodeResult p2)
		{
			// The signature takes an int, a byte array and a result object, and returns boolean.
			const string __id = "interpretEventData.(I[BLcom/soltalin/nuraccessory/AccessoryBarcodeResult;)Z";
			// Copies p1 into a new Java byte array for the call.
			var p1_arr = JNIEnv.NewArray (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (p1_arr);
				// The result object goes by Handle, and null goes as a Java null.
				__args [2] = new JniArgumentValue ((p2 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p2).Handle);
				// Returns the Java boolean. The finally block below still runs before the value
				// reaches the caller.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
				// Skipped when p1 is null, since there are no managed bytes to update.
				if (p1 != null) {
					// Copies the Java array, possibly changed by the Java method, back into the
					// caller's p1. p1 is effectively an in-out buffer.
					JNIEnv.CopyArray (p1_arr, p1);
					// Releases the temporary Java array after the copy-back.
					JNIEnv.DeleteLocalRef (p1_arr);
				}
			}
		}

		/// <summary>
		/// Cached delegate for IsNotSupportedError.
		/// </summary>
		static Delegate cb_isNotSupportedError_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_IsNotSupportedError_I.
		/// </summary>
		static Delegate GetIsNotSupportedError_IHandler ()
		{
			if (cb_isNotSupportedError_I == null)
				cb_isNotSupportedError_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, bool>) n_IsNotSupportedError_I);
			return cb_isNotSupportedError_I;
		}

		/// <summary>
		/// Passes the int from Java to the managed method and returns its bool directly.
		/// </summary>
		static bool n_IsNotSupportedError_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsNotSupportedError (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking an int and returning boolean.
		/// </summary>
		[global::Android.Runtime.Register ("isNotSupportedError", "(I)Z", "GetIsNotSupportedError_IHandler")]
		public virtual unsafe bool IsNotSupportedError (int p0)
		{
			const string __id = "isNotSupportedError.(I)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The Java result is returned as a .NET bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
			} finally {
			}
		}

		// Java method `makeIntegerVersion`

		static Delegate cb_makeIntegerVersion_Ljava_lang_String_;
#pragma warning disable 0169
		/// <summary>
		/// Handler getter for MakeIntegerVersion. Its cache field is declared just above it.
		/// </summary>
		static Delegate GetMakeIntegerVersion_Ljava_lang_String_Handler ()
		{
			if (cb_makeIntegerVersion_Ljava_lang_String_ == null)
				cb_makeIntegerVersion_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, int>) n_MakeIntegerVersion_Ljava_lang_String_);
			return cb_makeIntegerVersion_Ljava_lang_String_;
		}

		/// <summary>
		/// Reads the Java string without releasing it, then returns the int from the managed
		/// method.
		/// </summary>
		static int n_MakeIntegerVersion_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string p0 = JNIEnv.GetString (native_p0, JniHandleOwnership.DoNotTransfer);
			// The result is held in a local before returning; the int needs no conversion for
			// Java.
			int __ret = __this.MakeIntegerVersion (p0);
			return __ret;
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking a string and returning an int.
		/// </summary>
		[global::Android.Runtime.Register ("makeIntegerVersion", "(Ljava/lang/String;)I", "GetMakeIntegerVersion_Ljava_lang_String_Handler")]
		public virtual unsafe int MakeIntegerVersion (string p0)
		{
			const string __id = "makeIntegerVersion.(Ljava/lang/String;)I";
			// Local reference for the string argument, released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Returns the int from the Java method unchanged.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
				// Release runs whether the Java call returns or throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for the PowerDown callback.
		/// </summary>
		static Delegate cb_powerDown;
#pragma warning disable 0169
		/// <summary>
		/// Created once when registering an override.
		/// </summary>
		static Delegate GetPowerDownHandler ()
		{
			if (cb_powerDown == null)
				cb_powerDown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_PowerDown);
			return cb_powerDown;
		}

		/// <summary>
		/// Runs the managed PowerDown for a Java call on an overriding subclass.
		/// </summary>
		static void n_PowerDown (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.PowerDown ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("powerDown", "()V", "GetPowerDownHandler")]
		public virtual unsafe void PowerDown ()
		{
			// Void, no-argument Java method.
			const string __id = "powerDown.()V";
			try {
				// No arguments and nothing to release.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for ReadBarcodeAsync.
		/// </summary>
		static Delegate cb_readBarcodeAsync_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_ReadBarcodeAsync_I.
		/// </summary>
		static Delegate GetReadBarcodeAsync_IHandler ()
		{
			if (cb_readBarcodeAsync_I == null)
				cb_readBarcodeAsync_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_ReadBarcodeAsync_I);
			return cb_readBarcodeAsync_I;
		}

		/// <summary>
		/// Passes Java's int argument through to the managed method.
		/// </summary>
		static void n_ReadBarcodeAsync_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.ReadBarcodeAsync (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking one int, signature (I)V.
		/// </summary>
		[global::Android.Runtime.Register ("readBarcodeAsync", "(I)V", "GetReadBarcodeAsync_IHandler")]
		public virtual unsafe void ReadBarcodeAsync (int p0)
		{
			const string __id = "readBarcodeAsync.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The int goes in the only slot.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for RegisterBarcodeResultListener.
		/// </summary>
		static Delegate cb_registerBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_;
#pragma warning disable 0169
		/// <summary>
		/// Built on the first request from the runtime.
		/// </summary>
		static Delegate GetRegisterBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_Handler ()
		{
			if (cb_registerBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_ == null)
				cb_registerBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_RegisterBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_);
			return cb_registerBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_;
		}

		/// <summary>
		/// Wraps the incoming Java listener as the managed interface without taking its reference,
		/// and hands it to the managed method.
		/// </summary>
		static void n_RegisterBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// GetObject resolves the Java listener to its managed interface wrapper. If the
			// listener was created from .NET, the existing managed object is found.
			global::Com.Soltalin.Nuraccessory.IAccessoryBarcodeResultListener p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.IAccessoryBarcodeResultListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.RegisterBarcodeResultListener (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Takes a listener typed as the bound Java interface.
		/// </summary>
		[global::Android.Runtime.Register ("registerBarcodeResultListener", "(Lcom/soltalin/nuraccessory/AccessoryBarcodeResultListener;)V", "GetRegisterBarcodeResultListener_Lcom_soltalin_nuraccessory_AccessoryBarcodeResultListener_Handler")]
		public virtual unsafe void RegisterBarcodeResultListener (global::Com.Soltalin.Nuraccessory.IAccessoryBarcodeResultListener p0)
		{
			const string __id = "registerBarcodeResultListener.(Lcom/soltalin/nuraccessory/AccessoryBarcodeResultListener;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The cast to Java.Lang.Object requires the listener to derive from it. A plain
				// managed class implementing the interface would throw InvalidCastException here.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for RestartBLEModule.
		/// </summary>
		static Delegate cb_restartBLEModule;
#pragma warning disable 0169
		/// <summary>
		/// Created once and reused.
		/// </summary>
		static Delegate GetRestartBLEModuleHandler ()
		{
			if (cb_restartBLEModule == null)
				cb_restartBLEModule = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RestartBLEModule);
			return cb_restartBLEModule;
		}

		/// <summary>
		/// Forwards a Java call to the managed RestartBLEModule override.
		/// </summary>
		static void n_RestartBLEModule (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RestartBLEModule ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("restartBLEModule", "()V", "GetRestartBLEModuleHandler")]
		public virtual unsafe void RestartBLEModule ()
		{
			// Void, no-argument Java method id.
			const string __id = "restartBLEModule.()V";
			try {
				// No argument array is passed.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for RestartBLEModuleToDFU.
		/// </summary>
		static Delegate cb_restartBLEModuleToDFU;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_RestartBLEModuleToDFU.
		/// </summary>
		static Delegate GetRestartBLEModuleToDFUHandler ()
		{
			if (cb_restartBLEModuleToDFU == null)
				cb_restartBLEModuleToDFU = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_RestartBLEModuleToDFU);
			return cb_restartBLEModuleToDFU;
		}

		/// <summary>
		/// Runs the managed method for an overriding subclass.
		/// </summary>
		static void n_RestartBLEModuleToDFU (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.RestartBLEModuleToDFU ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("restartBLEModuleToDFU", "()V", "GetRestartBLEModuleToDFUHandler")]
		public virtual unsafe void RestartBLEModuleToDFU ()
		{
			// Separate id from RestartBLEModule. The two Java methods differ only by name.
			const string __id = "restartBLEModuleToDFU.()V";
			try {
				// No arguments and no cleanup.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for SetLedOpMode.
		/// </summary>
		static Delegate cb_setLedOpMode_I;
#pragma warning disable 0169
		/// <summary>
		/// Created on demand.
		/// </summary>
		static Delegate GetSetLedOpMode_IHandler ()
		{
			if (cb_setLedOpMode_I == null)
				cb_setLedOpMode_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetLedOpMode_I);
			return cb_setLedOpMode_I;
		}

		/// <summary>
		/// Passes the int mode from Java to the managed method.
		/// </summary>
		static void n_SetLedOpMode_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SetLedOpMode (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking one int, signature (I)V.
		/// </summary>
		[global::Android.Runtime.Register ("setLedOpMode", "(I)V", "GetSetLedOpMode_IHandler")]
		public virtual unsafe void SetLedOpMode (int p0)
		{
			const string __id = "setLedOpMode.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The mode value is passed as given. No range check happens on this side.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for SetNurApi.
		/// </summary>
		static Delegate cb_setNurApi_Lcom_soltalin_nurapi_NurApi_;
#pragma warning disable 0169
		/// <summary>
		/// Built once when needed.
		/// </summary>
		static Delegate GetSetNurApi_Lcom_soltalin_nurapi_NurApi_Handler ()
		{
			if (cb_setNurApi_Lcom_soltalin_nurapi_NurApi_ == null)
				cb_setNurApi_Lcom_soltalin_nurapi_NurApi_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetNurApi_Lcom_soltalin_nurapi_NurApi_);
			return cb_setNurApi_Lcom_soltalin_nurapi_NurApi_;
		}

		/// <summary>
		/// Wraps the Java NurApi without owning it, then calls the managed SetNurApi.
		/// </summary>
		static void n_SetNurApi_Lcom_soltalin_nurapi_NurApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Soltalin.Nurapi.NurApi p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurApi> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetNurApi (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Replaces the NurApi the Java object works with, the same type the constructor takes.
		/// </summary>
		[global::Android.Runtime.Register ("setNurApi", "(Lcom/soltalin/nurapi/NurApi;)V", "GetSetNurApi_Lcom_soltalin_nurapi_NurApi_Handler")]
		public virtual unsafe void SetNurApi (global::Com.Soltalin.Nurapi.NurApi p0)
		{
			const string __id = "setNurApi.(Lcom/soltalin/nurapi/NurApi;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null NurApi goes to Java as a null reference.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for SetWirelessChargingOn, which returns an int.
		/// </summary>
		static Delegate cb_setWirelessChargingOn_Z;
#pragma warning disable 0169
		/// <summary>
		/// Delegate type: env, this and a bool in, an int out.
		/// </summary>
		static Delegate GetSetWirelessChargingOn_ZHandler ()
		{
			if (cb_setWirelessChargingOn_Z == null)
				cb_setWirelessChargingOn_Z = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool, int>) n_SetWirelessChargingOn_Z);
			return cb_setWirelessChargingOn_Z;
		}

		/// <summary>
		/// Returns the managed method's int result straight to Java.
		/// </summary>
		static int n_SetWirelessChargingOn_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.SetWirelessChargingOn (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Java method taking a boolean and returning an int.
		/// </summary>
		[global::Android.Runtime.Register ("setWirelessChargingOn", "(Z)I", "GetSetWirelessChargingOn_ZHandler")]
		public virtual unsafe int SetWirelessChargingOn (bool p0)
		{
			const string __id = "setWirelessChargingOn.(Z)I";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (p0);
				// The int from Java is returned with no mapping on this side.
				return _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryExtension']/method[@name='splitByChar' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='char']]"
		[global::Android.Runtime.Register ("splitByChar", "(Ljava/lang/String;C)[Ljava/lang/String;", "")]
		public static unsafe string[] SplitByChar (string p0, char p1)
		{
			// Static overload with a string and a char. Its empty connector means no callback
			// exists, since static methods cannot be overridden.
			const string __id = "splitByChar.(Ljava/lang/String;C)[Ljava/lang/String;";
			// Local reference for the string, released in finally.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_p0);
				// The char goes by value in the second slot.
				__args [1] = new JniArgumentValue (p1);
				// Static call through _members.StaticMethods. No instance or handle is involved.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Copies the returned Java String array into a managed string[] and frees the Java
				// reference.
				return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				// Frees the argument string even if the static call throws.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryExtension']/method[@name='splitByChar' and count(parameter)=3 and parameter[1][@type='java.lang.String'] and parameter[2][@type='char'] and parameter[3][@type='boolean']]"
		[global::Android.Runtime.Register ("splitByChar", "(Ljava/lang/String;CZ)[Ljava/lang/String;", "")]
		public static unsafe string[] SplitByChar (string p0, char p1, bool p2)
		{
			// Overload with an extra boolean, told apart from the other SplitByChar only by its
			// JNI signature (CZ instead of C).
			const string __id = "splitByChar.(Ljava/lang/String;CZ)[Ljava/lang/String;";
			// Same string handling as the two-argument overload.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [3];
				__args [0] = new JniArgumentValue (native_p0);
				__args [1] = new JniArgumentValue (p1);
				// The bool goes in the third slot, matching Z in the signature.
				__args [2] = new JniArgumentValue (p2);
				// Resolves the static method by this id, so the two overloads stay separate.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// Converts the Java result array to string[] and releases the local reference.
				return (string[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (string));
			} finally {
				// Cleanup mirrors the other overload.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		/// <summary>
		/// Cached delegate for UnregisterBarcodeResultListener.
		/// </summary>
		static Delegate cb_unregisterBarcodeResultListener;
#pragma warning disable 0169
		/// <summary>
		/// Created once when registering a managed override.
		/// </summary>
		static Delegate GetUnregisterBarcodeResultListenerHandler ()
		{
			if (cb_unregisterBarcodeResultListener == null)
				cb_unregisterBarcodeResultListener = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_UnregisterBarcodeResultListener);
			return cb_unregisterBarcodeResultListener;
		}

		/// <summary>
		/// Runs the managed UnregisterBarcodeResultListener for a Java call. It takes no listener
		/// argument.
		/// </summary>
		static void n_UnregisterBarcodeResultListener (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.UnregisterBarcodeResultListener ();
		}
#pragma warning restore 0169

		[global::Android.Runtime.Register ("unregisterBarcodeResultListener", "()V", "GetUnregisterBarcodeResultListenerHandler")]
		public virtual unsafe void UnregisterBarcodeResultListener ()
		{
			// No-argument void method. Nothing identifies which listener is removed on this side.
			const string __id = "unregisterBarcodeResultListener.()V";
			try {
				// Plain virtual call with no arguments.
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the one-int Vibrate overload. The two-int overload has its own
		/// field.
		/// </summary>
		static Delegate cb_vibrate_I;
#pragma warning disable 0169
		/// <summary>
		/// Lazily wraps n_Vibrate_I.
		/// </summary>
		static Delegate GetVibrate_IHandler ()
		{
			if (cb_vibrate_I == null)
				cb_vibrate_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_Vibrate_I);
			return cb_vibrate_I;
		}

		/// <summary>
		/// Forwards one int from Java to Vibrate(int).
		/// </summary>
		static void n_Vibrate_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Vibrate (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to vibrate with signature (I)V. The runtime tells it from the two-int form by
		/// signature alone.
		/// </summary>
		[global::Android.Runtime.Register ("vibrate", "(I)V", "GetVibrate_IHandler")]
		public virtual unsafe void Vibrate (int p0)
		{
			const string __id = "vibrate.(I)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Single int argument.
				__args [0] = new JniArgumentValue (p0);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		/// <summary>
		/// Cached delegate for the two-int Vibrate overload.
		/// </summary>
		static Delegate cb_vibrate_II;
#pragma warning disable 0169
		/// <summary>
		/// Delegate type carries two ints after the env and this pointers.
		/// </summary>
		static Delegate GetVibrate_IIHandler ()
		{
			if (cb_vibrate_II == null)
				cb_vibrate_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_Vibrate_II);
			return cb_vibrate_II;
		}

		/// <summary>
		/// Forwards both ints from Java to Vibrate(int, int) in the same order.
		/// </summary>
		static void n_Vibrate_II (IntPtr jnienv, IntPtr native__this, int p0, int p1)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryExtension __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryExtension> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Vibrate (p0, p1);
		}
#pragma warning restore 0169

		/// <summary>
		/// Bound to vibrate with signature (II)V.
		/// </summary>
		[global::Android.Runtime.Register ("vibrate", "(II)V", "GetVibrate_IIHandler")]
		public virtual unsafe void Vibrate (int p0, int p1)
		{
			const string __id = "vibrate.(II)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				// Second int in slot 1, so argument order matches the Java parameter order.
				__args [1] = new JniArgumentValue (p1);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

		// Java field `ACC_EXT_BEEP_ASYNC`
		[global::Android.Runtime.Register ("ACC_EXT_BEEP_ASYNC")]
		public const int AccExtBeepAsync = (int) 8;

		// Java field `ACC_EXT_CLEAR_PAIRS`
		[global::Android.Runtime.Register ("ACC_EXT_CLEAR_PAIRS")]
		public const int AccExtClearPairs = (int) 15;

		// Java field `ACC_EXT_GET_CONNECTION_INFO`
		[global::Android.Runtime.Register ("ACC_EXT_GET_CONNECTION_INFO")]
		public const int AccExtGetConnectionInfo = (int) 18;

		// Java field `ACC_EXT_GET_FWVERSION`
		[global::Android.Runtime.Register ("ACC_EXT_GET_FWVERSION")]
		public const int AccExtGetFwversion = (int) 0;

		// Java field `ACC_EXT_GET_HEALTHSTATE`
		[global::Android.Runtime.Register ("ACC_EXT_GET_HEALTHSTATE")]
		public const int AccExtGetHealthstate = (int) 11;

		// Java field `ACC_EXT_IMAGER`
		/// <summary>
		/// <para>Imager accessory base command This is also command value when not NUR Accessory has Imager but Validation Accessory does.</para>
		/// </summary>
		[global::Android.Runtime.Register ("ACC_EXT_IMAGER")]
		public const int AccExtImager = (int) 13;

		// Java field `ACC_EXT_IMAGER_AIM`
		[global::Android.Runtime.Register ("ACC_EXT_IMAGER_AIM")]
		public const int AccExtImagerAim = (int) 6;

		// Java field `ACC_EXT_IMAGER_CMD`
		[global::Android.Runtime.Register ("ACC_EXT_IMAGER_CMD")]
		public const int AccExtImagerCmd = (int) 4;

		// Java field `ACC_EXT_IMAGER_POWER`
		[global::Android.Runtime.Register ("ACC_EXT_IMAGER_POWER")]
		public const int AccExtImagerPower = (int) 5;

		// Java field `ACC_EXT_READ_BARCODE_ASYNC`
		[global::Android.Runtime.Register ("ACC_EXT_READ_BARCODE_ASYNC")]
		public const int AccExtReadBarcodeAsync = (int) 6;

		// Java field `ACC_EXT_RESTART`
		[global::Android.Runtime.Register ("ACC_EXT_RESTART")]
		public const int AccExtRestart = (int) 5;

		// Java field `ACC_EXT_SET_LED_OP`
		[global::Android.Runtime.Register ("ACC_EXT_SET_LED_OP")]
		public const int AccExtSetLedOp = (int) 7;

		// Java field `ACC_EXT_VIBRATE`
		[global::Android.Runtime.Register ("ACC_EXT_VIBRATE")]
		public const int AccExtVibrate = (int) 14;

		// Java field `ACC_EXT_WIRELESS_CHARGE`
		[global::Android.Runtime.Register ("ACC_EXT_WIRELESS_CHARGE")]
		public const int AccExtWirelessCharge = (int) 12;

		// Java field `BARCODE_READER_NOT_PRESENT_ERROR`
		/// <summary>
		/// <para>Barcode reader in NUR Accessory is not present</para>
		/// </summary>
		[global::Android.Runtime.Register ("BARCODE_READER_NOT_PRESENT_ERROR")]
		public const int BarcodeReaderNotPresentError = (int) 13;

		// Java field `BATT_GOOD_mV`
		/// <summary>
		/// <para>Battery good level in mV</para>
		/// </summary>
		[global::Android.Runtime.Register ("BATT_GOOD_mV")]
		public const int BATTGOODMV = (int) 3900;

		// Java field `BATT_LOW_mV`
		/// <summary>
		/// <para>Battery low level in mV</para>
		/// </summary>
		[global::Android.Runtime.Register ("BATT_LOW_mV")]
		public const int BATTLOWMV = (int) 3500;

		// Java field `BATT_MODERATE_mV`
		/// <summary>
		/// <para>Battery moderate level in mV</para>
		/// </summary>
		[global::Android.Runtime.Register ("BATT_MODERATE_mV")]
		public const int BATTMODERATEMV = (int) 3700;

		// Java field `IMAGER_TYPE_OPTICON`
		/// <summary>
		/// <para>Opticon imager accessory ID.</para>
		/// </summary>
		[global::Android.Runtime.Register ("IMAGER_TYPE_OPTICON")]
		public const int ImagerTypeOpticon = (int) 0;

		// Java field `INTVALUE_NOT_VALID`
		[global::Android.Runtime.Register ("INTVALUE_NOT_VALID")]
		public const int IntvalueNotValid = (int) -1;

		// Java field `NUR_CMD_ACC_EXT`
		[global::Android.Runtime.Register ("NUR_CMD_ACC_EXT")]
		public const int NurCmdAccExt = (int) 85;

		// Java field `RESET_BOOTLOADER_DFU_START`
		[global::Android.Runtime.Register ("RESET_BOOTLOADER_DFU_START")]
		public const sbyte ResetBootloaderDfuStart = unchecked ((sbyte) -79);

		// Java field `RESET_POWEROFF`
		[global::Android.Runtime.Register ("RESET_POWEROFF")]
		public const sbyte ResetPoweroff = unchecked ((sbyte) -15);

		// Java field `SHORTVALUE_NOT_VALID`
		[global::Android.Runtime.Register ("SHORTVALUE_NOT_VALID")]
		public const short ShortvalueNotValid = unchecked ((short) -1);

		// Java field `TAG`
		[global::Android.Runtime.Register ("TAG")]
		public const string Tag = "AccessoryExtension";

		// Java field `TRIGGER_SOURCE`
		/// <summary>
		/// <para>Trigger source</para>
		/// </summary>
		[global::Android.Runtime.Register ("TRIGGER_SOURCE")]
		public const int TriggerSource = (int) 100;

		// Java field `WIRELESS_CHARGING_FAIL`
		/// <summary>
		/// <para>Failed to set wireless charging settings</para>
		/// </summary>
		[global::Android.Runtime.Register ("WIRELESS_CHARGING_FAIL")]
		public const int WirelessChargingFail = (int) -2;

		// Java field `WIRELESS_CHARGING_NOT_SUPPORTED`
		/// <summary>
		/// <para>Wireless charging is not present</para>
		/// </summary>
		[global::Android.Runtime.Register ("WIRELESS_CHARGING_NOT_SUPPORTED")]
		public const int WirelessChargingNotSupported = (int) -3;

		// Java field `WIRELESS_CHARGING_OFF`
		/// <summary>
		/// <para>Wireless charging off</para>
		/// </summary>
		[global::Android.Runtime.Register ("WIRELESS_CHARGING_OFF")]
		public const int WirelessChargingOff = (int) 0;

		// Java field `WIRELESS_CHARGING_ON`
		/// <summary>
		/// <para>Wireless charging on</para>
		/// </summary>
		[global::Android.Runtime.Register ("WIRELESS_CHARGING_ON")]
		public const int WirelessChargingOn = (int) 1;

		// Java field `WIRELESS_CHARGING_REFUSED`
		/// <summary>
		/// <para>Tried to set wireless charging on when device power does not meet requirements by NUR Accessory.</para>
		/// </summary>
		[global::Android.Runtime.Register ("WIRELESS_CHARGING_REFUSED")]
		public const int WirelessChargingRefused = (int) -1;

		/// <summary>
		/// Cache for the BarcodeDecodingScheme setter handler, used by
		/// GetSetBarcodeDecodingScheme_Ljava_lang_String_Handler. Placing it here does not matter
		/// in C#, but its name must stay in step with that getter.
		/// </summary>
		static Delegate cb_setBarcodeDecodingScheme_Ljava_lang_String_;
		/// <summary>
		/// Cache for the Config setter delegate, filled by
		/// GetSetConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_Handler on first use.
		/// </summary>
		static Delegate cb_setConfig_Lcom_soltalin_nuraccessory_NurAccessoryConfig_;
		/// <summary>
		/// Cache for the BeepAsync delegate, filled by GetBeepAsync_IHandler. Like the other cb_
		/// fields, being static keeps the delegate alive while Java holds its native pointer.
		/// </summary>
		static Delegate cb_beepAsync_I;
	}
}
