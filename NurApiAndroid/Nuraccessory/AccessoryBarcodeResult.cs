/*
 * Exposes a Java barcode result object to managed code: each property reads or writes the Java
 * object's instance field through JNI on every access, so nothing is cached on the managed side.
 * The static _members resolves the Java class once for all instances.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nuraccessory {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='AccessoryBarcodeResult']"
	[global::Android.Runtime.Register ("com/soltalin/nuraccessory/AccessoryBarcodeResult", DoNotGenerateAcw=true)]
	public partial class AccessoryBarcodeResult : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nuraccessory/AccessoryBarcodeResult", typeof (AccessoryBarcodeResult));

		internal static IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Used by the runtime to wrap an existing Java instance; transfer says whether this peer
		/// takes over the handle's reference.
		/// </summary>
		protected AccessoryBarcodeResult (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='AccessoryBarcodeResult']/field[@name='status']"
		[Register ("status")]
		public int Status {
			get {
				const string __id = "status.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "status.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='AccessoryBarcodeResult']/field[@name='strBarcode']"
		[Register ("strBarcode")]
		public string StrBarcode {
			get {
				const string __id = "strBarcode.Ljava/lang/String;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// The field value arrives as a local reference; TransferLocalRef lets GetString
				// free it after copying the text.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "strBarcode.Ljava/lang/String;";

				// The new Java string's local reference is deleted in finally, whether or not
				// SetValue throws.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}
	}
}
