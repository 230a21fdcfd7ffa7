/*
 * Gives C# access to version and identity strings held by a Java version information command
 * object, one of which, the Bluetooth address, is also writable. Each getter calls the matching
 * no-argument Java getter through the shared member table _members, copies the result into a
 * managed string and frees the local reference. Objects come from the public constructor, which
 * creates a new Java object, from the static SynchronousCommand, or from wrapping an existing Java
 * reference.
 */
using System;
using Android.Runtime;
using System.Text;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;
using Java.Interop;
using Object = Java.Lang.Object;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands
{
	/// <summary>
	/// Binds this type to the existing Java class; DoNotGenerateAcw keeps a new Java class from
	/// being produced for it.
	/// </summary>
	[global::Android.Runtime.Register ("com/uk/cynenia/rfid/asciiprotocol/commands/VersionInformationCommand", DoNotGenerateAcw=true)]
	public class VersionInformationCommand : AsciiSelfResponderCommandBase
	{
		/// <summary>
		/// Returns the JNI class handle for this Java class; new hides the base member of the same
		/// name.
		/// </summary>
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
	/// Holds the per-class member table that every accessor below uses to look up Java methods by
	/// name and JNI signature.
	/// </summary>
	internal static readonly JniPeerMembers _members = new XAPeerMembers ("com/uk/cynenia/rfid/asciiprotocol/commands/VersionInformationCommand", typeof (VersionInformationCommand));
		
		/// <summary>
		/// Adopts an existing Java reference, with transfer deciding ownership of that reference.
		/// </summary>
		protected VersionInformationCommand (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Unlike the select command's constructor, this one is public, so callers can create the
		/// command directly.
		/// </summary>
		[Register (".ctor", "()V", "")]
		public unsafe VersionInformationCommand () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle set already means Java created the object and this peer is only being
			// attached, so no second Java object is made.
			if (Handle != IntPtr.Zero)
				return;
			
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", GetType (), null);
			// The handle is stored before the Java constructor runs in FinishCreateInstance, so
			// callbacks during construction can reach this managed object.
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public unsafe String AntennaSerialNumber {
			[Register ("getAntennaSerialNumber", "()Ljava/lang/String;", "GetGetAntennaSerialNumberHandler")]
			get {
				const string __id = "getAntennaSerialNumber.()Ljava/lang/String;";
				// Only a getter is bound here, so this value can only be read from the Java
				// object, never written from C#.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String AsciiProtocol {
			[Register ("getAsciiProtocol", "()Ljava/lang/String;", "GetGetAsciiProtocolHandler")]
			get {
				const string __id = "getAsciiProtocol.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String BluetoothAddress {
			[Register ("getBluetoothAddress", "()Ljava/lang/String;", "GetGetBluetoothAddressHandler")]
			get {
				const string __id = "getBluetoothAddress.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBluetoothAddress", "(Ljava/lang/String;)V", "GetSetBluetoothAddress_Ljava_lang_String_Handler")]
			set {
				const string __id = "setBluetoothAddress.(Ljava/lang/String;)V";
				// The managed value becomes a new local Java string owned by this setter.
				IntPtr native_value = JNIEnv.NewString (value);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_value);
					_members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
				} finally {
					// The reference is freed in finally so it is released even when the Java
					// setter throws.
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		public unsafe String BootloaderVersion {
			[Register ("getBootloaderVersion", "()Ljava/lang/String;", "GetGetBootloaderVersionHandler")]
			get {
				const string __id = "getBootloaderVersion.()Ljava/lang/String;";
				// A null Java string comes back as null, so callers must allow for null values
				// before the Java side fills them in.
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String FirmwareVersion {
			[Register ("getFirmwareVersion", "()Ljava/lang/String;", "GetGetFirmwareVersionHandler")]
			get {
				const string __id = "getFirmwareVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String Manufacturer {
			[Register ("getManufacturer", "()Ljava/lang/String;", "GetGetManufacturerHandler")]
			get {
				const string __id = "getManufacturer.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String RadioBootloaderVersion {
			[Register ("getRadioBootloaderVersion", "()Ljava/lang/String;", "GetGetRadioBootloaderVersionHandler")]
			get {
				const string __id = "getRadioBootloaderVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String RadioFirmwareVersion {
			[Register ("getRadioFirmwareVersion", "()Ljava/lang/String;", "GetGetRadioFirmwareVersionHandler")]
			get {
				const string __id = "getRadioFirmwareVersion.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String RadioSerialNumber {
			[Register ("getRadioSerialNumber", "()Ljava/lang/String;", "GetGetRadioSerialNumberHandler")]
			get {
				const string __id = "getRadioSerialNumber.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		public unsafe String SerialNumber {
			[Register ("getSerialNumber", "()Ljava/lang/String;", "GetGetSerialNumberHandler")]
			get {
				const string __id = "getSerialNumber.()Ljava/lang/String;";
				return JNIEnv.GetString (_members.InstanceMethods.InvokeNonvirtualObjectMethod(__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		// ******************************** VersionInformationCommand ********************************
		[Register ("synchronousCommand", "()Lcom/uk/cynenia/rfid/asciiprotocol/commands/VersionInformationCommand;", "")]
		public static unsafe VersionInformationCommand SynchronousCommand ()
		{
			// This static call needs no instance or arguments.
			const string __id = "synchronousCommand.()Lcom/uk/cynenia/rfid/asciiprotocol/commands/VersionInformationCommand;";
			// The returned local reference is wrapped as a VersionInformationCommand and released;
			// a null Java result gives null.
			return Object.GetObject<VersionInformationCommand>(_members.StaticMethods.InvokeObjectMethod (__id, null).Handle, JniHandleOwnership.TransferLocalRef);
		}
	}
}
