/*
 * Wraps a Java version-info object so managed code can read three version strings: application,
 * bootloader and full application version. Each property getter calls the matching Java getter
 * over JNI through the shared _members table and turns the returned reference into a managed
 * string. The static n_ methods run the other way: when Java calls a getter on a managed peer,
 * they find that peer and return its property as a new Java string. The Get...Handler methods
 * create those callback delegates on first request and cache them. The public constructor builds
 * the Java object from one string argument.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Soltalin.Nuraccessory
{

	[global::Android.Runtime.Register ("com/soltalin/nuraccessory/NurAccessoryVersionInfo", DoNotGenerateAcw=true)]
	public class NurAccessoryVersionInfo : global::Java.Lang.Object {

		/// <summary>
		/// Shared JNI lookup for the named Java class; class_ref, ThresholdClass and every instance
		/// call use it, so the class path and managed type must stay paired.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/soltalin/nuraccessory/NurAccessoryVersionInfo", typeof (NurAccessoryVersionInfo));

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
		/// Wraps an existing Java object handle; transfer decides whether this peer takes over the
		/// reference or leaves it with the caller.
		/// </summary>
		protected NurAccessoryVersionInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static Delegate cb_getApplicationVersion;
#pragma warning disable 0169
		/// <summary>
		/// Builds the JNI callback delegate on the first request and keeps it in the static field,
		/// so later requests return the same instance.
		/// </summary>
		static Delegate GetGetApplicationVersionHandler ()
		{
			if (cb_getApplicationVersion == null)
				cb_getApplicationVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetApplicationVersion);
			return cb_getApplicationVersion;
		}

		/// <summary>
		/// Java passes a borrowed reference, hence DoNotTransfer; the managed property value is
		/// returned as a new Java string.
		/// </summary>
		static IntPtr n_GetApplicationVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.ApplicationVersion);
		}
#pragma warning restore 0169

		static Delegate cb_getBootloaderVersion;
#pragma warning disable 0169
		static Delegate GetGetBootloaderVersionHandler ()
		{
			if (cb_getBootloaderVersion == null)
				cb_getBootloaderVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBootloaderVersion);
			return cb_getBootloaderVersion;
		}

		static IntPtr n_GetBootloaderVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.BootloaderVersion);
		}
#pragma warning restore 0169

		static Delegate cb_getFullApplicationVersion;
#pragma warning disable 0169
		static Delegate GetGetFullApplicationVersionHandler ()
		{
			if (cb_getFullApplicationVersion == null)
				cb_getFullApplicationVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetFullApplicationVersion);
			return cb_getFullApplicationVersion;
		}

		static IntPtr n_GetFullApplicationVersion (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo __this = global::Java.Lang.Object.GetObject<global::Com.Soltalin.Nuraccessory.NurAccessoryVersionInfo> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.FullApplicationVersion);
		}
#pragma warning restore 0169

		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe NurAccessoryVersionInfo (string p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle is already attached, a Java object exists for this peer and no second
			// one is created.
			if (Handle != IntPtr.Zero)
				return;

			// The local reference made here is freed in the finally block whether or not
			// construction succeeds.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_p0);
				// StartCreateInstance obtains the Java object for the (String) signature,
				// SetHandle binds it to this peer and takes over its local reference, and
				// FinishCreateInstance completes construction; both calls must use the same
				// signature.
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/lang/String;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/lang/String;)V", this, __args);
			} finally {
				// Only the argument string is released; the object's own reference was handed to
				// SetHandle.
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		public virtual unsafe string ApplicationVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryVersionInfo']/method[@name='getApplicationVersion' and count(parameter)=0]"
			[Register ("getApplicationVersion", "()Ljava/lang/String;", "GetGetApplicationVersionHandler")]
			get {
				// Dispatches virtually through JNI, keyed by method name plus signature, so a Java
				// override of getApplicationVersion is used.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getApplicationVersion.()Ljava/lang/String;", this, null);
				// TransferLocalRef lets GetString release the returned local reference after
				// copying the text.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string BootloaderVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryVersionInfo']/method[@name='getBootloaderVersion' and count(parameter)=0]"
			[Register ("getBootloaderVersion", "()Ljava/lang/String;", "GetGetBootloaderVersionHandler")]
			get {
				// Same pattern as ApplicationVersion, calling getBootloaderVersion.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getBootloaderVersion.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public virtual unsafe string FullApplicationVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.soltalin.nuraccessory']/class[@name='NurAccessoryVersionInfo']/method[@name='getFullApplicationVersion' and count(parameter)=0]"
			[Register ("getFullApplicationVersion", "()Ljava/lang/String;", "GetGetFullApplicationVersionHandler")]
			get {
				// Same pattern as ApplicationVersion, calling getFullApplicationVersion.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod ("getFullApplicationVersion.()Ljava/lang/String;", this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
	}
}
