/*
 * Exposes a Java event object with two int fields, direction and source, as read/write properties.
 * Each access calls into the Java instance through the shared member table. No value is cached on
 * the managed side, so a read always reflects the current Java field and a write updates it at
 * once.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventIOChange']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurEventIOChange", DoNotGenerateAcw=true)]
	public partial class NurEventIOChange : global::Java.Lang.Object {
		/// <summary>
		/// Resolves this Java class once and serves the field lookups that the Direction and Source
		/// properties make.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nurapi/NurEventIOChange", typeof (NurEventIOChange));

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

		protected NurEventIOChange (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventIOChange']/field[@name='direction']"
		[Register ("direction")]
		public int Direction {
			get {
				const string __id = "direction.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				// This writes straight into the Java field, and nothing is kept in the managed
				// object.
				const string __id = "direction.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurEventIOChange']/field[@name='source']"
		[Register ("source")]
		public int Source {
			get {
				// This uses the same name-plus-type id scheme as Direction, and it is read fresh
				// from the Java object on every access.
				const string __id = "source.I";

				return _members.InstanceFields.GetInt32Value (__id, this);
			}
			set {
				const string __id = "source.I";

				try {
					_members.InstanceFields.SetValue (__id, this, value);
				} finally {
				}
			}
		}
	}
}
