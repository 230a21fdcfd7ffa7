/*
 * Exposes a Java interface of transponder request settings as .NET properties: an access password
 * string and four TriState flags, IncludeChecksum, IncludeIndex, IncludePC and
 * IncludeTransponderRssi. No logic lives here. Each get and set is bound by its Register attribute
 * to a Java getX/setX pair with a matching JNI signature. Java implementations are wrapped by the
 * invoker type named on the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ITransponderParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker")]
	public partial interface ITransponderParameters : IJavaObject, IDisposable {

		/// <summary>
		/// Carried as java.lang.String, so the password crosses JNI as text; any format rules
		/// belong to the implementation.
		/// </summary>
		string AccessPassword {
			[Register ("getAccessPassword", "()Ljava/lang/String;", "GetGetAccessPasswordHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setAccessPassword", "(Ljava/lang/String;)V", "GetSetAccessPassword_Ljava_lang_String_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// TriState is a Java enumeration class, so each Include flag holds a wrapped Java object
		/// rather than a bool.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeChecksum {
			// JNI signature ()L…TriState; means no arguments and a TriState result. The setter's
			// (L…TriState;)V takes one TriState and returns void.
			[Register ("getIncludeChecksum", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeChecksumHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setIncludeChecksum", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeChecksum_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// Same TriState getter/setter shape as IncludeChecksum, but its connector points at its
		/// own invoker handler. Renaming the property means keeping the Java name, the signature
		/// and the handler name in step.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeIndex {
			[Register ("getIncludeIndex", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeIndexHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setIncludeIndex", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeIndex_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			set;
		}

		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludePC {
			[Register ("getIncludePC", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludePCHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setIncludePC", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludePC_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// The last TriState flag. As with the others, both accessors must stay registered for Java
		/// to see a full getter/setter pair.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeTransponderRssi {
			[Register ("getIncludeTransponderRssi", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeTransponderRssiHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setIncludeTransponderRssi", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeTransponderRssi_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ITransponderParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
