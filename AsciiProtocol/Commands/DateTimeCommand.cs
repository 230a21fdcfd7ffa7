/*
 * Wraps a Java command object holding one java.util.Date, exposed here as the property Value.
 * Reads and writes go to the Java getValue and setValue methods through the static _members table,
 * with nothing kept in managed fields. The static SynchronousCommand overloads obtain an instance
 * from Java, optionally passing a Date in, and wrap whatever comes back.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='DateTimeCommand']"
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/DateTimeCommand", DoNotGenerateAcw=true)]
	public class DateTimeCommand : global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.AsciiSelfResponderCommandBase {
		internal static IntPtr class_ref {
			get {
				return global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.DateTimeCommand._members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Makes base-class member lookups resolve against this class's JNI type.
		/// </summary>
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
		/// Wraps an existing Java object. transfer says whether the reference is taken over or
		/// borrowed.
		/// </summary>
		protected DateTimeCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='DateTimeCommand']/constructor[@name='DateTimeCommand' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public unsafe DateTimeCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Returns early when a Java peer is already attached, so no second object is made.
			if (Handle != IntPtr.Zero)
				return;

			Java.Interop.JniObjectReference __result = _members.InstanceMethods.StartCreateInstance ("()V", this.GetType (), null);
			// The handle has to be in place before FinishCreateInstance runs the Java constructor.
			// The local reference passes to the wrapper.
			SetHandle (__result.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		/// <summary>
		/// Per-class static table. It caches the method IDs found from the __id keys below.
		/// </summary>
		internal static readonly Java.Interop.JniPeerMembers _members =  new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/DateTimeCommand", typeof (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.DateTimeCommand));

		/// <summary>
		/// A Java Date object rather than a .NET DateTime. Any conversion happens outside this
		/// class.
		/// </summary>
		public unsafe global::Java.Util.Date Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='DateTimeCommand']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()Ljava/util/Date;", "GetGetValueHandler")]
			get {
				// The key is the name "getValue", a dot, then "()Ljava/util/Date;": no arguments
				// and a Date result.
				const string __id = "getValue.()Ljava/util/Date;";
			
				var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
				// Yields null when the Java object holds no value.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Date> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
			// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='DateTimeCommand']/method[@name='setValue' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
			[Register ("setValue", "(Ljava/util/Date;)V", "GetSetValue_Ljava_util_Date_Handler")]
			set {
				const string __id = "setValue.(Ljava/util/Date;)V";
			
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A reference check against null. Null goes to Java as null, and any other Date
				// passes its handle.
				__args [0] = new JniArgumentValue ((object) value == null ? IntPtr.Zero : ((global::Java.Lang.Object) value).Handle);
				_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='DateTimeCommand']/method[@name='synchronousCommand' and count(parameter)=0]"
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/DateTimeCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.DateTimeCommand SynchronousCommand ()
		{
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/DateTimeCommand;";
		
			// Static Java call with no arguments, so it needs no instance.
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.DateTimeCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.commands']/class[@name='DateTimeCommand']/method[@name='synchronousCommand' and count(parameter)=1 and parameter[1][@type='java.util.Date']]"
		[Register ("synchronousCommand", "(Ljava/util/Date;)Lcom/uk/cynenia/rfid/asciiprotocol/commands/DateTimeCommand;", "")]
		public static unsafe global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.DateTimeCommand SynchronousCommand (global::Java.Util.Date p0)
		{
			const string __id = "synchronousCommand.(Ljava/util/Date;)Lcom/uk/cynenia/rfid/asciiprotocol/commands/DateTimeCommand;";
		
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null p0 is forwarded as a Java null, with no check here.
			__args [0] = new JniArgumentValue ((object) p0 == null ? IntPtr.Zero : ((global::Java.Lang.Object) p0).Handle);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// Wraps the returned object as DateTimeCommand, or gives null if Java returned null.
			return global::Java.Lang.Object.GetObject<global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.DateTimeCommand> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
		}

	}
}
