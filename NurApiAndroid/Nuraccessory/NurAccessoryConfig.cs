/*
 * Wraps a Java accessory configuration object for managed code over JNI. Int and string properties
 * read and write the Java instance fields directly. The boolean feature checks, DeviceType and the
 * HID setters call Java methods through the shared _members lookup cache. Static helpers call Java
 * to create an empty config, return query command bytes, turn a config into bytes, and turn a byte
 * reply back into a config. Each virtual member is paired with a static n_ callback and a lazily
 * built delegate, so Java calls on a managed subclass reach its override. Instance members need
 * the Java handle that either constructor sets.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nuraccessory
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']"
	[global::Android.Runtime.Register ("com/soltalin/nuraccessory/NurAccessoryConfig", DoNotGenerateAcw=true)]
	public class NurAccessoryConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='ACC_EXT_GET_CFG']"
		[Register ("ACC_EXT_GET_CFG")]
		public const int AccExtGetCfg = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='ACC_EXT_SET_CFG']"
		[Register ("ACC_EXT_SET_CFG")]
		public const int AccExtSetCfg = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_CTX_SIZE']"
		[Register ("APP_CTX_SIZE")]
		public const int AppCtxSize = (int) 50;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_CTX_SIZE_OLD1']"
		[Register ("APP_CTX_SIZE_OLD1")]
		public const int AppCtxSizeOld1 = (int) 24;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_FL_HID_BARCODE']"
		[Register ("APP_FL_HID_BARCODE")]
		public const int AppFlHidBarcode = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_FL_HID_RFID']"
		[Register ("APP_FL_HID_RFID")]
		public const int AppFlHidRfid = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_FL_USE_PEERMGR']"
		[Register ("APP_FL_USE_PEERMGR")]
		public const int AppFlUsePeermgr = (int) 32;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_PERM_SIG']"
		[Register ("APP_PERM_SIG")]
		public const int AppPermSig = (int) 553883655;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='APP_PERM_SIG_OLD1']"
		[Register ("APP_PERM_SIG_OLD1")]
		public const int AppPermSigOld1 = (int) 553883651;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='CONFIG_FLAG_EXA31']"
		[Register ("CONFIG_FLAG_EXA31")]
		public const int ConfigFlagExa31 = (int) 2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='CONFIG_FLAG_EXA51']"
		[Register ("CONFIG_FLAG_EXA51")]
		public const int ConfigFlagExa51 = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='DEV_FEATURE_IMAGER']"
		[Register ("DEV_FEATURE_IMAGER")]
		public const int DevFeatureImager = (int) 4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='DEV_FEATURE_VIBRATOR']"
		[Register ("DEV_FEATURE_VIBRATOR")]
		public const int DevFeatureVibrator = (int) 16;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='DEV_FEATURE_WIRELESS_CHG']"
		[Register ("DEV_FEATURE_WIRELESS_CHG")]
		public const int DevFeatureWirelessChg = (int) 8;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='MAX_NAME_LENGTH']"
		[Register ("MAX_NAME_LENGTH")]
		public const int MaxNameLength = (int) 31;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='SZ_NAME_FIELD']"
		[Register ("SZ_NAME_FIELD")]
		public const int SzNameField = (int) 32;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='configValue']"
		[Register ("configValue")]
		public int ConfigValue {
			// Reads the Java int field itself, with no Java getter in between. The key
			// "configValue.I" is the field name plus the JNI type code I (int). It must match the
			// Java field's name and type or the lookup fails.
			get {
				return _members.InstanceFields.GetInt32Value ("configValue.I", this);
			}
			set {
				// Writes straight into the Java object. The new value is what later Java-side use
				// of this instance sees, including SerializeConfiguration, which receives this
				// same Java object.
				_members.InstanceFields.SetValue ("configValue.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='flags']"
		[Register ("flags")]
		public int Flags {
			get {
				// Same direct field access as ConfigValue: the raw int is returned as stored in
				// Java, with no bit decoding done here.
				return _members.InstanceFields.GetInt32Value ("flags.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("flags.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='hidBarcodeTimeout']"
		[Register ("hidBarcodeTimeout")]
		public int HidBarcodeTimeout {
			get {
				// Plain int field read. The timeout's unit and range are neither checked nor
				// converted on this side, so the value moves unchanged in both directions.
				return _members.InstanceFields.GetInt32Value ("hidBarcodeTimeout.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("hidBarcodeTimeout.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='hidRFIDMaxTags']"
		[Register ("hidRFIDMaxTags")]
		public int HidRFIDMaxTags {
			get {
				return _members.InstanceFields.GetInt32Value ("hidRFIDMaxTags.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("hidRFIDMaxTags.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='hidRFIDTimeout']"
		[Register ("hidRFIDTimeout")]
		public int HidRFIDTimeout {
			get {
				return _members.InstanceFields.GetInt32Value ("hidRFIDTimeout.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("hidRFIDTimeout.I", this, value);
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='name']"
		[Register ("name")]
		public string Name {
			get {
				// GetObjectValue yields a local reference to the Java String. TransferLocalRef
				// lets GetString copy it into a managed string and then release that reference, so
				// repeated reads do not pile up local references.
				return JNIEnv.GetString (_members.InstanceFields.GetObjectValue ("name.Ljava/lang/String;", this).Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// NewString makes a Java copy of the managed string as a local reference. The
				// field write below stores its own reference to that object.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue ("name.Ljava/lang/String;", this, new JniObjectReference (native_value));
				} finally {
					// Deleting the local reference in finally frees it even if the field write
					// throws. The Java field keeps the string alive through its own reference.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/field[@name='signature']"
		[Register ("signature")]
		public int Signature {
			get {
				return _members.InstanceFields.GetInt32Value ("signature.I", this);
			}
			set {
				_members.InstanceFields.SetValue ("signature.I", this, value);
			}
		}

		/// <summary>
		/// One lookup cache for the class, shared by every instance and every static helper. It
		/// resolves the Java class by its JNI name and caches the field and method IDs found from
		/// the "name.signature" strings used below, so each ID is looked up once rather than on
		/// every call.
		/// </summary>
		internal static readonly JniPeerMembers _members =  new XAPeerMembers ("com/soltalin/nuraccessory/NurAccessoryConfig", typeof (NurAccessoryConfig));

		internal static new IntPtr class_ref {
			get {
				// Handle of the Java class reference held by _members. The new modifier hides the
				// base member of the same name, so code in this type sees this class rather than
				// Java.Lang.Object.
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			// Hands the base Java.Lang.Object machinery this class's lookup cache, so shared code
			// resolves members against this Java class.
			get { return _members; }
		}

		/// <summary>
		/// ThresholdClass and ThresholdType tell the runtime which Java class and managed type this
		/// wrapper stands for. When the object's actual managed type differs, as for a subclass,
		/// virtual calls through _members go non-virtually to this class's Java method. This keeps
		/// an override that calls the base from looping back into itself.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			// Managed half of the pair above, taken from the same _members cache.
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps a Java object that already exists; transfer says whether the wrapper takes over
		/// the given reference. GetObject uses this path when Java hands back an instance, as in
		/// AllocEmpty and DeserializeConfigurationReply.
		/// </summary>
		protected NurAccessoryConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/constructor[@name='NurAccessoryConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe NurAccessoryConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base call starts with a zero handle. A non-zero handle here means the runtime
			// already bound a Java object to this instance, for example when Java created it
			// first, so making a second Java object must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			// GetType() is passed rather than this class, so a managed subclass gets a Java object
			// of its own registered Java type.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle has to be set before FinishCreateInstance, which runs the Java
			// no-argument constructor "()V" on the object this wrapper now points to.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Delegate cache for the Java-to-managed getter callback. It is static, so it is built
		/// once for the class and kept alive, not made per instance.
		/// </summary>
		static Delegate cb_getAllowPairingState;
#pragma warning disable 0169
		/// <summary>
		/// The runtime finds this method by the name given as the third Register argument on the
		/// getter. It calls this method when registering native methods for a managed subclass.
		/// </summary>
		static Delegate GetGetAllowPairingStateHandler ()
		{
			// Built on first request only. JNINativeWrapper.CreateDelegate wraps
			// n_GetAllowPairingState so managed exceptions are handled before control returns to
			// Java.
			if (cb_getAllowPairingState == null)
				cb_getAllowPairingState = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetAllowPairingState);
			return cb_getAllowPairingState;
		}

		static bool n_GetAllowPairingState (IntPtr jnienv, IntPtr native__this)
		{
			// DoNotTransfer finds or makes the managed peer for the Java object without taking
			// over Java's reference. It then reads the virtual property, so a subclass override
			// answers rather than Java.
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowPairingState;
		}
#pragma warning restore 0169

		static Delegate cb_setAllowPairingState_Z;
#pragma warning disable 0169
		static Delegate GetSetAllowPairingState_ZHandler ()
		{
			if (cb_setAllowPairingState_Z == null)
				cb_setAllowPairingState_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetAllowPairingState_Z);
			return cb_setAllowPairingState_Z;
		}

		static void n_SetAllowPairingState_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// Setter side of the same bridge: Java's boolean p0 is assigned through the virtual
			// property, so an override's setter runs.
			global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).AllowPairingState = p0;
		}
#pragma warning restore 0169

		public virtual unsafe bool AllowPairingState {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='getAllowPairingState' and count(parameter)=0]"
			[Register ("getAllowPairingState", "()Z", "GetGetAllowPairingStateHandler")]
			get {
				// Lookup key for _members: the Java method name plus its JNI signature, here no
				// arguments and a boolean (Z) result.
				const string __id = "getAllowPairingState.()Z";
				
			try {
				// Calls the Java getter virtually on this instance and converts the JNI boolean to
				// bool.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='setAllowPairingState' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setAllowPairingState", "(Z)V", "GetSetAllowPairingState_ZHandler")]
			set {
				const string __id = "setAllowPairingState.(Z)V";
				
				// One jvalue slot on the stack holds the single argument, so no heap array is made
				// per call.
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
			try {
				 			// Runs the Java setter; the signature (Z)V means one boolean in and
				 			// nothing back.
				 			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
			}
		}

		/// <summary>
		/// Cached delegate for the DeviceType callback. DeviceType has only a getter, so there is
		/// no setter delegate for it.
		/// </summary>
		static Delegate cb_getDeviceType;
#pragma warning disable 0169
		static Delegate GetGetDeviceTypeHandler ()
		{
			if (cb_getDeviceType == null)
				cb_getDeviceType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeviceType);
			return cb_getDeviceType;
		}

		static IntPtr n_GetDeviceType (IntPtr jnienv, IntPtr native__this)
		{
			// Java expects a Java String back, so the managed override's string is turned into a
			// new Java string reference and returned to the Java caller.
			return JNIEnv.NewString (global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).DeviceType);
		}
#pragma warning restore 0169

		public virtual unsafe string DeviceType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='getDeviceType' and count(parameter)=0]"
			[Register ("getDeviceType", "()Ljava/lang/String;", "GetGetDeviceTypeHandler")]
			get {
				const string __id = "getDeviceType.()Ljava/lang/String;";
				
			try {
				// The local reference to the returned Java String is transferred to GetString,
				// which copies it into a managed string and frees that reference.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
			}
		}

		static Delegate cb_hasImagerScanner;
#pragma warning disable 0169
		static Delegate GetHasImagerScannerHandler ()
		{
			if (cb_hasImagerScanner == null)
				cb_hasImagerScanner = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasImagerScanner);
			return cb_hasImagerScanner;
		}

		static bool n_HasImagerScanner (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasImagerScanner;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasImagerScanner {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='hasImagerScanner' and count(parameter)=0]"
			[Register ("hasImagerScanner", "()Z", "GetHasImagerScannerHandler")]
			get {
				const string __id = "hasImagerScanner.()Z";
				
			try {
				// Asks the Java object on each read. The result is not cached, so it follows
				// whatever the Java side reports at that moment.
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		static Delegate cb_hasVibrator;
#pragma warning disable 0169
		static Delegate GetHasVibratorHandler ()
		{
			if (cb_hasVibrator == null)
				cb_hasVibrator = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasVibrator);
			return cb_hasVibrator;
		}

		static bool n_HasVibrator (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasVibrator;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasVibrator {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='hasVibrator' and count(parameter)=0]"
			[Register ("hasVibrator", "()Z", "GetHasVibratorHandler")]
			get {
				const string __id = "hasVibrator.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		static Delegate cb_hasWirelessCharging;
#pragma warning disable 0169
		static Delegate GetHasWirelessChargingHandler ()
		{
			if (cb_hasWirelessCharging == null)
				cb_hasWirelessCharging = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_HasWirelessCharging);
			return cb_hasWirelessCharging;
		}

		static bool n_HasWirelessCharging (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HasWirelessCharging;
		}
#pragma warning restore 0169

		public virtual unsafe bool HasWirelessCharging {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='hasWirelessCharging' and count(parameter)=0]"
			[Register ("hasWirelessCharging", "()Z", "GetHasWirelessChargingHandler")]
			get {
				const string __id = "hasWirelessCharging.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		static Delegate cb_getHidBarCode;
#pragma warning disable 0169
		static Delegate GetGetHidBarCodeHandler ()
		{
			if (cb_getHidBarCode == null)
				cb_getHidBarCode = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetHidBarCode);
			return cb_getHidBarCode;
		}

		static bool n_GetHidBarCode (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HidBarCode;
		}
#pragma warning restore 0169

		/// <summary>
		/// Read-only property bound to Java's getHidBarCode. The matching write is the separate
		/// SetHidBarcode method further down, which calls Java's setHidBarcode, spelled with a
		/// lowercase c.
		/// </summary>
		public virtual unsafe bool HidBarCode {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='getHidBarCode' and count(parameter)=0]"
			[Register ("getHidBarCode", "()Z", "GetGetHidBarCodeHandler")]
			get {
				const string __id = "getHidBarCode.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		static Delegate cb_getHidRFID;
#pragma warning disable 0169
		static Delegate GetGetHidRFIDHandler ()
		{
			if (cb_getHidRFID == null)
				cb_getHidRFID = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_GetHidRFID);
			return cb_getHidRFID;
		}

		static bool n_GetHidRFID (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HidRFID;
		}
#pragma warning restore 0169

		/// <summary>
		/// Separate delegate for the HidRFID setter callback, matching the third Register argument
		/// on the set accessor below.
		/// </summary>
		static Delegate cb_setHidRFID_Z;
#pragma warning disable 0169
		static Delegate GetSetHidRFID_ZHandler ()
		{
			if (cb_setHidRFID_Z == null)
				cb_setHidRFID_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHidRFID_Z);
			return cb_setHidRFID_Z;
		}

		static void n_SetHidRFID_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).HidRFID = p0;
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike HidBarCode, both Java accessors, getHidRFID and setHidRFID, bind to this one
		/// property, so each has its own callback pair above.
		/// </summary>
		public virtual unsafe bool HidRFID {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='getHidRFID' and count(parameter)=0]"
			[Register ("getHidRFID", "()Z", "GetGetHidRFIDHandler")]
			get {
				const string __id = "getHidRFID.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='setHidRFID' and count(parameter)=1 and parameter[1][@type='boolean']]"
			[Register ("setHidRFID", "(Z)V", "GetSetHidRFID_ZHandler")]
			set {
				const string __id = "setHidRFID.(Z)V";
				
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (value);
			try {
				 			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
			}
		}

		static Delegate cb_isDeviceEXA31;
#pragma warning disable 0169
		static Delegate GetIsDeviceEXA31Handler ()
		{
			if (cb_isDeviceEXA31 == null)
				cb_isDeviceEXA31 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDeviceEXA31);
			return cb_isDeviceEXA31;
		}

		static bool n_IsDeviceEXA31 (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDeviceEXA31;
		}
#pragma warning restore 0169

		/// <summary>
		/// Each read calls Java's isDeviceEXA31; no managed field or constant is consulted here.
		/// </summary>
		public virtual unsafe bool IsDeviceEXA31 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='isDeviceEXA31' and count(parameter)=0]"
			[Register ("isDeviceEXA31", "()Z", "GetIsDeviceEXA31Handler")]
			get {
				const string __id = "isDeviceEXA31.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		static Delegate cb_isDeviceEXA51;
#pragma warning disable 0169
		static Delegate GetIsDeviceEXA51Handler ()
		{
			if (cb_isDeviceEXA51 == null)
				cb_isDeviceEXA51 = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsDeviceEXA51);
			return cb_isDeviceEXA51;
		}

		static bool n_IsDeviceEXA51 (IntPtr jnienv, IntPtr native__this)
		{
			return global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).IsDeviceEXA51;
		}
#pragma warning restore 0169

		public virtual unsafe bool IsDeviceEXA51 {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='isDeviceEXA51' and count(parameter)=0]"
			[Register ("isDeviceEXA51", "()Z", "GetIsDeviceEXA51Handler")]
			get {
				const string __id = "isDeviceEXA51.()Z";
				
			try {
				return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			} finally {
			}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='allocEmpty' and count(parameter)=0]"
		[Register ("allocEmpty", "()Lcom/soltalin/nuraccessory/NurAccessoryConfig;", "")]
		public static unsafe global::Com.Soltalin.Nuraccessory.NurAccessoryConfig AllocEmpty ()
		{
			const string __id = "allocEmpty.()Lcom/soltalin/nuraccessory/NurAccessoryConfig;";
				
			try {
				// Static call with no arguments. The returned local reference goes to GetObject
				// with TransferLocalRef, which reuses an existing wrapper for that Java object or
				// builds one through the protected constructor.
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryConfig> (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='deserializeConfigurationReply' and count(parameter)=1 and parameter[1][@type='byte[]']]"
		[Register ("deserializeConfigurationReply", "([B)Lcom/soltalin/nuraccessory/NurAccessoryConfig;", "")]
		public static unsafe global::Com.Soltalin.Nuraccessory.NurAccessoryConfig DeserializeConfigurationReply (byte[] p0)
		{
			const string __id = "deserializeConfigurationReply.([B)Lcom/soltalin/nuraccessory/NurAccessoryConfig;";
				// NewArray copies the managed bytes into a new Java byte[], so Java works on its
				// own copy of the input.
				IntPtr native_p0 = JNIEnv.NewArray (p0);
			try {
				var __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// Java builds the config from the array. The returned local reference is then
				// owned by the new or reused wrapper below.
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				return global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryConfig> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Guards the cleanup, so a null input skips both the copy back and the delete.
				if (p0 != null) {
					// Copies the Java array back into p0 before freeing it, so any bytes Java
					// changed show up in the caller's buffer. For a 12-byte p0, 12 bytes go out
					// and 12 come back. This finally block also runs when the Java call throws.
					JNIEnv.CopyArray (native_p0, p0);
					JNIEnv.DeleteLocalRef (native_p0);
				}
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='getQueryCommand' and count(parameter)=0]"
		[Register ("getQueryCommand", "()[B", "")]
		public static unsafe byte[] GetQueryCommand ()
		{
			const string __id = "getQueryCommand.()[B";
				
			try {
				// GetArray copies the returned Java byte[] into a new managed byte[] and releases
				// the local reference. Each call yields a fresh array that the caller owns.
				return (byte[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='serializeConfiguration' and count(parameter)=1 and parameter[1][@type='com.soltalin.nuraccessory.NurAccessoryConfig']]"
		[Register ("serializeConfiguration", "(Lcom/soltalin/nuraccessory/NurAccessoryConfig;)[B", "")]
		public static unsafe byte[] SerializeConfiguration (global::Com.Soltalin.Nuraccessory.NurAccessoryConfig p0)
		{
			const string __id = "serializeConfiguration.(Lcom/soltalin/nuraccessory/NurAccessoryConfig;)[B";
				
			try {
				var __args = stackalloc JniArgumentValue [1];
				// A null config is sent as a zero handle, which JNI passes to Java as null.
				// Otherwise the wrapper's existing Java object is passed, so the bytes come from
				// the Java fields that the properties above write.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				// The result bytes are copied into a new managed array, the same way as in
				// GetQueryCommand.
				return (byte[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			} finally {
			}
		}

		static Delegate cb_setHidBarcode_Z;
#pragma warning disable 0169
		static Delegate GetSetHidBarcode_ZHandler ()
		{
			if (cb_setHidBarcode_Z == null)
				cb_setHidBarcode_Z = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, bool>) n_SetHidBarcode_Z);
			return cb_setHidBarcode_Z;
		}

		static void n_SetHidBarcode_Z (IntPtr jnienv, IntPtr native__this, bool p0)
		{
			// A Java call to setHidBarcode on a managed subclass arrives here and goes to the
			// virtual SetHidBarcode, so the override runs.
			global::Java.Lang.Object.GetObject<NurAccessoryConfig> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).SetHidBarcode (p0);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryConfig']/method[@name='setHidBarcode' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setHidBarcode", "(Z)V", "GetSetHidBarcode_ZHandler")]
		public virtual unsafe void SetHidBarcode (bool p0)
		{
			// Key for the Java setHidBarcode method, which takes one boolean (Z) and returns void
			// (V).
			const string __id = "setHidBarcode.(Z)V";
				
			var __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0);
			try {
				 			// Calls Java virtually with p0 in the single stack slot. Unlike
				 			// HidRFID, no getter is paired with it in the same member.
				 			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
			}
		}

	}
}
