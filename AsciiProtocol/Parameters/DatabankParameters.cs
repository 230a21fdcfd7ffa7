/*
 * Exposes a sealed Java class with static helpers for an IDatabankParameters object:
 * AppendToCommandLine writes into a caller's Java StringBuilder, ParseParameterFor hands a string
 * to Java and returns its boolean answer, and SetDefaultParametersFor has Java fill in defaults.
 * Each helper converts managed arguments to JNI values, calls the static Java method named by its
 * id string through _members, and for the string argument frees the temporary Java string
 * afterwards. The parameterless constructor creates a new Java instance, while the internal one
 * wraps an existing reference.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='DatabankParameters']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/DatabankParameters", DoNotGenerateAcw=true)]
	public sealed class DatabankParameters : global::Java.Lang.Object {
		/// <summary>
		/// The new modifier hides Java.Lang.Object's member so this returns this class's JNI
		/// handle.
		/// </summary>
		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Both threshold members come from _members, describing exactly this Java class and
		/// managed type to the Java.Lang.Object base.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Only this assembly can wrap an existing reference; transfer tells the base whether to
		/// take it over.
		/// </summary>
		internal DatabankParameters (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// The JNI class name must match the Java class character for character; every method call
		/// here resolves against it.
		/// </summary>
		internal static readonly global::Java.Interop.JniPeerMembers _members =  new global::Android.Runtime.XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/parameters/DatabankParameters", typeof (DatabankParameters));

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='DatabankParameters']/constructor[@name='DatabankParameters' and count(parameter)=0]"
		[global::Android.Runtime.Register (".ctor", "()V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public unsafe DatabankParameters () : base (IntPtr.Zero, global::Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java object is already attached, since the base call started
			// with no handle.
			if (Handle != IntPtr.Zero)
				return;

			const string __id = "()V";
			
			try {
				// Creates the Java object for the "()V" constructor and returns its reference,
				// which SetHandle below adopts with TransferLocalRef.
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
				SetHandle (__r.Handle, global::Android.Runtime.JniHandleOwnership.TransferLocalRef);
				// Must follow SetHandle, because it completes construction on this wrapper and
				// needs its handle set.
				_members.InstanceMethods.FinishCreateInstance (__id, this, null);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='DatabankParameters']/method[@name='appendToCommandLine' and count(parameter)=2 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.parameters.IDatabankParameters'] and parameter[2][@type='java.lang.StringBuilder']]"
		[global::Android.Runtime.Register ("appendToCommandLine", "(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters;Ljava/lang/StringBuilder;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public static unsafe void AppendToCommandLine (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParameters p0, global::Java.Lang.StringBuilder p1)
		{
			// The signature fixes two object parameters and a void return; if the Java method
			// changes, this id and the argument array must change with it.
			const string __id = "appendToCommandLine.(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters;Ljava/lang/StringBuilder;)V";
			
			try {
				// Stack memory for the two JNI arguments, released automatically when the method
				// returns.
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// Null becomes IntPtr.Zero, so Java sees null; otherwise the handle of the Java
				// StringBuilder is passed, and Java appends into that same object.
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue ((p1 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p1).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='DatabankParameters']/method[@name='parseParameterFor' and count(parameter)=2 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.parameters.IDatabankParameters'] and parameter[2][@type='java.lang.String']]"
		[global::Android.Runtime.Register ("parseParameterFor", "(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters;Ljava/lang/String;)Z", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public static unsafe bool ParseParameterFor (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParameters p0, string p1)
		{
			// The Java string made here is a local reference owned by this method until the
			// finally block releases it.
			IntPtr native_p1 = global::Android.Runtime.JNIEnv.NewString (p1);
			const string __id = "parseParameterFor.(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters;Ljava/lang/String;)Z";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				__args [1] = new JniArgumentValue (native_p1);
				// The Java boolean comes back directly as a C# bool; the method adds no
				// interpretation of it.
				var __rm = _members.StaticMethods.InvokeBooleanMethod (__id, __args);
				return __rm;
			} finally {
				// Without this delete, each call would leave one more Java string in the local
				// reference table.
				global::Android.Runtime.JNIEnv.DeleteLocalRef (native_p1);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.parameters']/class[@name='DatabankParameters']/method[@name='setDefaultParametersFor' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.parameters.IDatabankParameters']]"
		[global::Android.Runtime.Register ("setDefaultParametersFor", "(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters;)V", "")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage ("Performance", "RECS0062:Value type instance returned by c-tor thrown away.", Justification="<Pending>")]
		public static unsafe void SetDefaultParametersFor (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IDatabankParameters p0)
		{
			const string __id = "setDefaultParametersFor.(Lcom/uk/cynenia/rfid/asciiprotocol/parameters/IDatabankParameters;)V";
			
			try {
				// Only one argument, so one stack slot; the cast inside throws
				// InvalidCastException if p0 is not a Java.Lang.Object.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((p0 == null) ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
				_members.StaticMethods.InvokeVoidMethod (__id, __args);
			} finally {
			}
		}

	}
}
