/*
 * Declares a managed interface over a Java one with two properties, IncludeDateTime and UseAlert,
 * both of the TriState wrapper type. Register maps each accessor to a Java getter or setter by
 * name and signature, and to a handler in IResponseParametersInvoker for calls coming from Java.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IResponseParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParametersInvoker")]
	public partial interface IResponseParameters : IJavaObject, IDisposable {

		/// <summary>
		/// The getter signature returns a TriState object, so the managed type must be the wrapper
		/// for enumerations/TriState.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState IncludeDateTime {
			[Register ("getIncludeDateTime", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetIncludeDateTimeHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setIncludeDateTime", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetIncludeDateTime_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// Shares its type with IncludeDateTime; the two differ only in the Java method names they
		/// map to.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.TriState UseAlert {
			[Register ("getUseAlert", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;", "GetGetUseAlertHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setUseAlert", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/TriState;)V", "GetSetUseAlert_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_TriState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IResponseParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
