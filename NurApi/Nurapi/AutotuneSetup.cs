/*
 * Wraps a Java AutotuneSetup object that holds two int fields, mode and thresholddBm, and lets
 * managed code construct it and read or write those fields over JNI. Each accessor and constructor
 * looks up its Java member in the shared static _members table, keyed by member name and JNI
 * signature. The mode setter stores any int; nothing here restricts it to the values 0, 1 and 2
 * declared by the ATMODE constants.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register("com/soltalin/nurapi/AutotuneSetup", DoNotGenerateAcw=true)]
	public partial class AutotuneSetup : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/field[@name='ATMODE_EN']"
		[Register ("ATMODE_EN")]
		public const int AtmodeEn = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/field[@name='ATMODE_OFF']"
		[Register ("ATMODE_OFF")]
		public const int AtmodeOff = (int) 0;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/field[@name='ATMODE_THEN']"
		[Register ("ATMODE_THEN")]
		public const int AtmodeThen = (int) 2;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/field[@name='mode']"
		[Register ("mode")]
		public int Mode {
			get {
				// The mode.I key names the Java int field. A typo in either half makes the field
				// lookup fail at run time.
				const string __id = "mode.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "mode.I";

				// The value is written straight into the Java object, with no range check on the
				// managed side.
				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/field[@name='thresholddBm']"
		[Register ("thresholddBm")]
		public int ThresholddBm {
			get {
				// The key must match the Java field name's exact spelling and case, including the
				// doubled d in thresholddBm.
				const string __id = "thresholddBm.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "thresholddBm.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Shared per-class table holding the Java class reference and the resolved member IDs used
		/// by every accessor below. class_ref, ThresholdClass and ThresholdType all read from it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/AutotuneSetup", typeof (AutotuneSetup));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AutotuneSetup (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/constructor[@name='AutotuneSetup' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AutotuneSetup () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Java construction is skipped when this peer already holds a handle, so no second
			// Java object is created.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// The order is create, bind, finish. SetHandle sits between the two calls so the
			// finish step works on this peer's new handle.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AutotuneSetup']/constructor[@name='AutotuneSetup' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register (".ctor", "(II)V", "")]
		public unsafe AutotuneSetup (int p0, int p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(II)V";
			// Both ints are passed by value in signature order (II)V, p0 first and then p1. Unlike
			// a string argument they create no local reference, so no try/finally is needed.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue (p0);
			__args [1] = new JniArgumentValue (p1);
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
		}
	}

}
