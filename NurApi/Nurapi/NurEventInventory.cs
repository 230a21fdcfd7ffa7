/*
 * Exposes a Java inventory event with a boolean field stopped and an int field tagsAdded as
 * read/write properties. Each get and set is a JNI field access on the wrapped Java instance
 * through the shared member table, so managed code holds no copy and sees the field's current
 * state.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventInventory']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurEventInventory", DoNotGenerateAcw=true)]
	public partial class NurEventInventory : global::Java.Lang.Object {
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurEventInventory", typeof (NurEventInventory));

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

		protected NurEventInventory (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventInventory']/field[@name='stopped']"
		[Register ("stopped")]
		public bool Stopped {
			get {
				// The type code Z marks a Java boolean field. Using a different code would make
				// the lookup miss the field.
				const string __id = "stopped.Z";

				return _members.InstanceFields.GetBooleanValue (__id, this);
			}
			set {
				// This sets the Java field directly, so any Java code that reads stopped
				// afterwards sees the new value.
				const string __id = "stopped.Z";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventInventory']/field[@name='tagsAdded']"
		[Register ("tagsAdded")]
		public int TagsAdded {
			get {
				const string __id = "tagsAdded.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				// This writes the int into the Java field with no range check on the managed side.
				const string __id = "tagsAdded.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}
	}
}
