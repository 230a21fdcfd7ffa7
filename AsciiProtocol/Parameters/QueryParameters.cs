/*
 * Wraps the sealed Java QueryParameters class for managed code with a no-argument constructor and
 * three static helpers. Each helper forwards its arguments, by handle or as a temporary Java
 * string, to the static Java method of the same name through _members. Unlike
 * QAlgorithmParameters, it has a single AppendToCommandLine overload with no boolean.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='QueryParameters']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/QueryParameters", DoNotGenerateAcw=true)]
	public sealed class QueryParameters : global::Java.Lang.Object {


		/// <summary>
		/// Hides the inherited class_ref and returns the handle of the Java QueryParameters class
		/// from _members.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Uses the declared class handle rather than a per-instance class reference.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java reference without creating a new Java object; transfer decides
		/// ownership.
		/// </summary>
		internal QueryParameters (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='QueryParameters']/constructor[@name='QueryParameters' and count(parameter)=0]"
		[global::Android.Runtime.RegisterAttribute (".ctor", "()V", "")]
		public unsafe QueryParameters () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java object is already bound to this peer, so no second one is
			// made.
			if (Handle != IntPtr.Zero)
				return;

			// StartCreateInstance makes the Java object, SetHandle binds it and takes over the
			// local reference, and FinishCreateInstance runs the "()V" constructor step with the
			// bound peer.
			var __r = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='QueryParameters']/method[@name='appendToCommandLine' and count(parameter)=2 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.parameters.IQueryParameters'] and parameter[2][@type='java.lang.StringBuilder']]"
		[global::Android.Runtime.RegisterAttribute ("appendToCommandLine", "(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters;Ljava/lang/StringBuilder;)V", "")]
		public static unsafe void AppendToCommandLine (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters p0, global::Java.Lang.StringBuilder p1) {
			// The key joins the Java method name and its JNI signature. A change to the Java
			// signature must be mirrored here.
			const string __id = "appendToCommandLine.(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters;Ljava/lang/StringBuilder;)V";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			// Both handles are borrowed, and null is passed through as a Java null.
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='QueryParameters']/method[@name='parseParameterFor' and count(parameter)=2 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.parameters.IQueryParameters'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.RegisterAttribute ("parseParameterFor", "(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters;Ljava/lang/String;)Z", "")]
		public static unsafe bool ParseParameterFor (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters p0, string p1) {
			const string __id = "parseParameterFor.(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters;Ljava/lang/String;)Z";
		
			// Only the string needs a temporary Java reference. The finally block releases it
			// whether or not the call throws, and the Java boolean result is returned unchanged.
			IntPtr native_p1 = JNIEnv.NewString (p1);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				bool __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='QueryParameters']/method[@name='setDefaultParametersFor' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.parameters.IQueryParameters']]"
		[global::Android.Runtime.RegisterAttribute ("setDefaultParametersFor", "(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters;)V", "")]
		public static unsafe void SetDefaultParametersFor (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParameters p0) {
			// Forwards just the parameter object by handle.
			const string __id = "setDefaultParametersFor.(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters;)V";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
		}

		/// <summary>
		/// Keyed to the Java class path. Initialized before any member above first reads it.
		/// </summary>
		internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/QueryParameters", typeof (QueryParameters));
	}
}
