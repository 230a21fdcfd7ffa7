/*
 * Binds a Java class to a managed type over JNI: a shared peer-member table locates the Java
 * class, and the public constructor creates the Java object and attaches its handle.
 */
using System;

namespace Com.Soltalin.Nurapi {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurCmdEnterBoot']"
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurCmdEnterBoot", DoNotGenerateAcw=true)]
	public partial class NurCmdEnterBoot : global::Com.Soltalin.Nurapi.NurCmd {
		/// <summary>
		/// Shared by every instance; the overrides below return it so inherited calls resolve
		/// against this Java class.
		/// </summary>
		internal static new readonly global::Java.Interop.JniPeerMembers _members = new global::Android.Runtime.XAPeerMembers ("com/soltalin/nurapi/NurCmdEnterBoot", typeof (NurCmdEnterBoot));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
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
		/// Wraps an existing Java reference; transfer sets whether the wrapper owns it.
		/// </summary>
		protected NurCmdEnterBoot (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe NurCmdEnterBoot () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// A handle already set means the Java object exists, so none is created.
			if (Handle != IntPtr.Zero)
				return;

			var __id = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The wrapper takes ownership of the JNI local reference.
			SetHandle (__id.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath field reference: path="/api/package[@name='com.soltalin.nurapi']/class[@name='NurCmdEnterBoot']/field[@name='CMD']"
		[global::Android.Runtime.Register ("CMD")]
		public new const int Cmd = (int) 115;
	}
}
