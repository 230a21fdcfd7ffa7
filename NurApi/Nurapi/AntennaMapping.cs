/*
 * Wraps a Java AntennaMapping object so managed code can construct it and read or write its
 * integer antennaId and string name fields through JNI. Every field access and constructor looks
 * up its Java member in the shared static _members table. The lookup key is the Java member name
 * plus its JNI type signature. Construction runs in three steps: start creating the Java instance,
 * bind its handle to this managed peer, then finish the creation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {
	[global::Android.Runtime.Register("com/soltalin/nurapi/AntennaMapping", DoNotGenerateAcw=true)]
	public partial class AntennaMapping : global::Java.Lang.Object {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AntennaMapping']/field[@name='MAX_MAPPINGLEN']"
		[Register ("MAX_MAPPINGLEN")]
		public const int MaxMappinglen = (int) 16;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AntennaMapping']/field[@name='antennaId']"
		[Register ("antennaId")]
		public int AntennaId {
			get {
				const string __id = "antennaId.I";

			var __v = _members.InstanceFields.GetInt32Value (__id, this);
				return __v;
			}

			set {
				const string __id = "antennaId.I";

				_members.InstanceFields.SetValue (__id, this, value);
			}
		}


		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AntennaMapping']/field[@name='name']"
		[Register ("name")]
		public string Name {
			get {
				// Ljava/lang/String; is the JNI descriptor for a Java String field.
				const string __id = "name.Ljava/lang/String;";

			var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef passes ownership of the field's local reference to the
				// conversion, so the getter does not delete it itself.
				return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}

			set {
				const string __id = "name.Ljava/lang/String;";

				// A temporary Java string is created for the write. The finally block deletes this
				// local reference even when the field write throws, so repeated sets do not pile
				// up JNI local references.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// One member table per class holds the Java class and its resolved field and method IDs.
		/// Every accessor and constructor here goes through it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/AntennaMapping", typeof (AntennaMapping));
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		protected AntennaMapping (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{}
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AntennaMapping']/constructor[@name='AntennaMapping' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe AntennaMapping () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A non-zero handle means a Java object is already bound to this peer, so creating
			// another one is skipped.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			// Passing the runtime type lets StartCreateInstance take managed subclasses into
			// account. SetHandle has to run between the start and finish calls so that the finish
			// step sees this peer bound to the new object.
			var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance (__id, this, null);
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='AntennaMapping']/constructor[@name='AntennaMapping' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='java.lang.String']]"
		[Register (".ctor", "(ILjava/lang/String;)V", "")]
		public unsafe AntennaMapping (int p0, string p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "(ILjava/lang/String;)V";
			// The string argument becomes a temporary Java string. The finally block deletes it
			// after the constructor call whether or not that call succeeds; the int argument needs
			// no cleanup.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				// Arguments are packed in the order of the JNI signature (ILjava/lang/String;)V:
				// the int first, then the string handle.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0);
				__args [1] = new JniArgumentValue (native_p1);
				var __o = _members.InstanceMethods.StartCreateInstance (__id, ((object) this).GetType (), __args);
				SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}
	}

}
