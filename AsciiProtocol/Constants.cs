/*
 * Reads constants from a Java class. The escape character is a C# literal copy, while
 * CommandLocale and ErrorLocale read their Java static fields through JNI on every access, with
 * nothing cached on the .NET side.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol
{
    [Register("com/uk/cynenia/rfid/asciiprotocol/Constants", DoNotGenerateAcw = true)]
    public class Constants : Java.Lang.Object
    {
        /// <summary>
        /// A one-character string (U+001B) kept as a literal, so it must stay equal to the Java
        /// field BARCODE_ESCAPE_CHARACTER.
        /// </summary>
        [Register("BARCODE_ESCAPE_CHARACTER")]
        public const string BarcodeEscapeCharacter = "\u001B";

        /// <summary>
        /// Names the Java class whose static fields and constructor the members below reach through
        /// JNI.
        /// </summary>
        internal static readonly JniPeerMembers _members = new XAPeerMembers("com/uk/cynenia/rfid/asciiprotocol/Constants", typeof(Constants));

        [Register("COMMAND_LOCALE")]
        public static Java.Util.Locale CommandLocale
        {
            get
            {
                // Each access reads the Java static field again; TransferLocalRef hands the
                // returned local reference to the wrapper, which releases it, so repeated reads do
                // not pile up references.
                JniObjectReference value = _members.StaticFields.GetObjectValue("COMMAND_LOCALE.Ljava/util/Locale;");
                return Java.Lang.Object.GetObject<Java.Util.Locale>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        [Register("ERROR_LOCALE")]
        public static Java.Util.Locale ErrorLocale
        {
            get
            {
                JniObjectReference value = _members.StaticFields.GetObjectValue("ERROR_LOCALE.Ljava/util/Locale;");
                return Java.Lang.Object.GetObject<Java.Util.Locale>(value.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        internal static IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java Constants object without creating a new one.
        /// </summary>
        protected Constants(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        [Register(".ctor", "()V", "")]
        public unsafe Constants()
            : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string signature = "()V";

            if (Handle != IntPtr.Zero)
                return;

            // The Java constructor takes no arguments, so null is passed both to create the object
            // and to finish it.
            JniObjectReference instance = _members.InstanceMethods.StartCreateInstance(signature, GetType(), null);
            SetHandle(instance.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance(signature, this, null);
        }
    }
}
