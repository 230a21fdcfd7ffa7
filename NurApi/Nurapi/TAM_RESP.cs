using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {
	/// <summary>
	/// DoNotGenerateAcw=true means no Java wrapper class is produced for this type, because it
	/// binds a Java class that already exists.
	/// </summary>
	[global::Android.Runtime.Register ("com/soltalin/nurapi/TAM_RESP", DoNotGenerateAcw=true)]
	public class TAM_RESP : global::Java.Lang.Object
	{


		[global::Android.Runtime.Register ("C_TAM")]
		public int CTam {
			get { return _members.InstanceFields.GetInt32Value ("C_TAM.I", this); }
			set { _members.InstanceFields.SetValue ("C_TAM.I", this, value); }
		}

		[global::Android.Runtime.Register ("TRnd32")]
		public int TRnd32 {
			get { return _members.InstanceFields.GetInt32Value ("TRnd32.I", this); }
			set { _members.InstanceFields.SetValue ("TRnd32.I", this, value); }
		}

		[global::Android.Runtime.Register ("blockData")]
		public IList<byte>? BlockData {
			get {
				// GetObjectValue yields a local reference, and TransferLocalRef hands its
				// ownership to FromJniHandle, which releases it.
				IntPtr v = _members.InstanceFields.GetObjectValue ("blockData.[B", this).Handle;
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (v, JniHandleOwnership.TransferLocalRef);
			}
			set {
				// ToLocalJniHandle makes a local reference to a Java array built from value; the
				// finally deletes it after the store, even if SetValue throws, since the field
				// keeps its own reference.
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("blockData.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("firstBlock")]
		public IList<byte>? FirstBlock {
			get {
				IntPtr v = _members.InstanceFields.GetObjectValue ("firstBlock.[B", this).Handle;
				return global::Android.Runtime.JavaArray<byte>.FromJniHandle (v, JniHandleOwnership.TransferLocalRef);
			}
			set {
				IntPtr native_value = global::Android.Runtime.JavaArray<byte>.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue ("firstBlock.[B", this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		[global::Android.Runtime.Register ("ok")]
		public bool Ok {
			get { return _members.InstanceFields.GetBooleanValue ("ok.Z", this); }
			set { _members.InstanceFields.SetValue ("ok.Z", this, value); }
		}

		[global::Android.Runtime.Register ("response")]
		public bool Response {
			get { return _members.InstanceFields.GetBooleanValue ("response.Z", this); }
			set { _members.InstanceFields.SetValue ("response.Z", this, value); }
		}

		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared by all instances and keyed by the JNI class name and the managed type, this
		/// resolves the fields and the constructor used throughout the class.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/TAM_RESP", typeof (TAM_RESP));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected TAM_RESP (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe TAM_RESP ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when the base constructor has already left a handle, so a second Java
			// object is not made for this peer.
			if (Handle != IntPtr.Zero)
				return;

			// The handle must be set before FinishCreateInstance runs the Java no-argument
			// constructor on it, and TransferLocalRef lets the peer take over the local reference.
			JniObjectReference h = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			SetHandle (h.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
