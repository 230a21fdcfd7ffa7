/*
 * Wraps a Java CustomExchangeParams object whose fields hold boolean flags, transmit and receive
 * lengths, a receive timeout and a byte buffer. Managed properties read and write those fields
 * through JNI, each keyed by field name and JNI type descriptor in the shared _members table.
 * GetByteLength and Serialize call into Java. Serialize also has a callback path, so that Java
 * code calling serialize on a managed subclass reaches the managed override.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register("com/soltalin/nurapi/CustomExchangeParams", DoNotGenerateAcw=true)]
	public partial class CustomExchangeParams : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='MAX_TIMEOUT']"
		[Register ("MAX_TIMEOUT")]
		public const int MaxTimeout = (int) 100;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='MIN_TIMEOUT']"
		[Register ("MIN_TIMEOUT")]
		public const int MinTimeout = (int) 20;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='appendHandle']"
		[Register ("appendHandle")]
		public bool AppendHandle {
			get {
				// Z is the JNI descriptor for boolean. Every flag property in this class follows
				// the same get and set pattern.
				const string __id = "appendHandle.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "appendHandle.Z";

				// The value goes into the Java object immediately; the managed peer keeps no copy
				// of it.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='asWrite']"
		[Register ("asWrite")]
		public bool AsWrite {
			get {
				const string __id = "asWrite.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "asWrite.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='bitBuffer']"
		[Register ("bitBuffer")]
		public IList<byte> BitBuffer {
			get {
				// [B is the JNI descriptor for a Java byte array.
				const string __id = "bitBuffer.[B";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// Ownership of the field's local reference passes to FromJniHandle through
				// TransferLocalRef, so the getter does not delete it itself.
				return JavaArray<byte>.FromJniHandle (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "bitBuffer.[B";

				// The managed list is turned into a temporary Java byte array for the field write.
				// The finally block then deletes that local reference, even if SetValue throws.
				IntPtr native_value = JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='noRxCRC']"
		[Register ("noRxCRC")]
		public bool NoRxCRC {
			get {
				const string __id = "noRxCRC.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "noRxCRC.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='noTxCRC']"
		[Register ("noTxCRC")]
		public bool NoTxCRC {
			get {
				const string __id = "noTxCRC.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "noTxCRC.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='rxLen']"
		[Register ("rxLen")]
		public int RxLen {
			get {
				// rxLen is a Java int field. The setter passes any int through, negatives
				// included, with no check made here.
				const string __id = "rxLen.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "rxLen.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='rxLenUnknown']"
		[Register ("rxLenUnknown")]
		public bool RxLenUnknown {
			get {
				const string __id = "rxLenUnknown.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "rxLenUnknown.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='rxStripHandle']"
		[Register ("rxStripHandle")]
		public bool RxStripHandle {
			get {
				const string __id = "rxStripHandle.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "rxStripHandle.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='rxTimeout']"
		[Register ("rxTimeout")]
		public int RxTimeout {
			get {
				const string __id = "rxTimeout.I";

			// rxTimeout is stored exactly as given; nothing here keeps it within MinTimeout (20)
			// and MaxTimeout (100).
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "rxTimeout.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='txCRC5']"
		[Register ("txCRC5")]
		public bool TxCRC5 {
			get {
				const string __id = "txCRC5.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "txCRC5.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='txLen']"
		[Register ("txLen")]
		public int TxLen {
			get {
				const string __id = "txLen.I";

			// txLen is a Java int field, read and written with no conversion or check on the
			// managed side.
			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "txLen.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='txOnly']"
		[Register ("txOnly")]
		public bool TxOnly {
			get {
				const string __id = "txOnly.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "txOnly.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/field[@name='xorRN16']"
		[Register ("xorRN16")]
		public bool XorRN16 {
			get {
				// The key must match the Java field's exact spelling, xorRN16, or the lookup fails
				// at run time.
				const string __id = "xorRN16.Z";

			var __v = _members.InstanceFields.GetBooleanValue (__id, this);
				return __v;
			}

			set {
				const string __id = "xorRN16.Z";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Per-class table holding the Java class reference and the resolved member IDs. Every
		/// property, method and constructor in this class uses it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/CustomExchangeParams", typeof (CustomExchangeParams));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected CustomExchangeParams (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/constructor[@name='CustomExchangeParams' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe CustomExchangeParams () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so no new one
			// is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The order is create, bind, finish, with SetHandle between the two calls so the
			// finish step sees the new handle on this peer.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/method[@name='getByteLength' and count(parameter)=1 and parameter[1][@type='com.soltalin.nurapi.CustomExchangeParams']]"
		[Register ("getByteLength", "(Lcom/soltalin/nurapi/CustomExchangeParams;)I", "")]
		public static unsafe int GetByteLength (global::Com.Soltalin.Nurapi.CustomExchangeParams p0)
		{
			const string __id = "getByteLength.(Lcom/soltalin/nurapi/CustomExchangeParams;)I";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 is passed as a zero handle, which Java receives as null. The method
			// returns whatever int the Java method returns.
			__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : p0.Handle);
			var __rm = _members.StaticMethods.InvokeInt32Method (__id, __args);
			return __rm;
		}
		/// <summary>
		/// Cached delegate for the serialize callback, built on first use by the handler below and
		/// reused from then on.
		/// </summary>
		static Delegate cb_serialize_Lcom_soltalin_nurapi_NurApi_;
		#pragma warning disable 0169
		/// <summary>
		/// This handler's name appears in the Register attribute on Serialize, which is how the
		/// runtime finds it when it binds the Java serialize method to managed code.
		/// </summary>
		static Delegate GetSerialize_Lcom_soltalin_nurapi_NurApi_Handler ()
		{
			if (cb_serialize_Lcom_soltalin_nurapi_NurApi_ == null)
				cb_serialize_Lcom_soltalin_nurapi_NurApi_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_Serialize_Lcom_soltalin_nurapi_NurApi_);
			return cb_serialize_Lcom_soltalin_nurapi_NurApi_;
		}

		/// <summary>
		/// Java calls this with raw JNI handles: the environment, the Java this object, and the
		/// NurApi argument.
		/// </summary>
		static IntPtr n_Serialize_Lcom_soltalin_nurapi_NurApi_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			// DoNotTransfer is used because both references belong to the Java caller, so the
			// managed side must not delete them.
			CustomExchangeParams __this = global::Java.Lang.Object.GetObject<CustomExchangeParams> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Soltalin.Nurapi.NurApi p0 = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nurapi.NurApi> (native_p0, JniHandleOwnership.DoNotTransfer);
			// Calling the virtual Serialize runs a managed override when one exists. The returned
			// byte[] is copied into a new Java array, whose handle goes back to Java as the
			// result.
			IntPtr __ret = JNIEnv.NewArray (__this.Serialize (p0));
			return __ret;
		}
		#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='CustomExchangeParams']/method[@name='serialize' and count(parameter)=1 and parameter[1][@type='com.soltalin.nurapi.NurApi']]"
		[Register ("serialize", "(Lcom/soltalin/nurapi/NurApi;)[B", "GetSerialize_Lcom_soltalin_nurapi_NurApi_Handler")]
		public virtual unsafe byte[] Serialize (global::Com.Soltalin.Nurapi.NurApi p0)
		{
			const string __id = "serialize.(Lcom/soltalin/nurapi/NurApi;)[B";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null NurApi is sent as a zero handle, which Java receives as null.
			__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : p0.Handle);
			// InvokeVirtualObjectMethod dispatches through Java, so an override of serialize in a
			// Java subclass runs. The returned array's local reference is handed to GetArray,
			// which copies it into a managed array of element type byte.
			var __rm = global::Android.Runtime.JNIEnv.GetArray (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef, typeof (byte));
			return (byte[]) __rm;
		}
	}

}
