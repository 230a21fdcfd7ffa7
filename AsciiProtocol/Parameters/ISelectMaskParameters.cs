/*
 * Exposes a Java interface of four select-mask settings to .NET as read/write properties: a
 * databank, a data string, a length and an offset. Each accessor's Register attribute ties it to a
 * Java getter or setter by name and JNI signature. Java objects that implement the interface reach
 * managed code wrapped by the invoker type named on the interface.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ISelectMaskParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker")]
	public partial interface ISelectMaskParameters : IJavaObject, IDisposable {

		/// <summary>
		/// Typed as the Java Databank enumeration class, so values are wrapped Java objects, not a
		/// C# enum.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.Databank SelectBank {
			// The connector after the signature names the handler method on the invoker, in the
			// AsciiProtocol assembly. Java uses that handler to reach a managed implementation of
			// this getter.
			[Register ("getSelectBank", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;", "GetGetSelectBankHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setSelectBank", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/Databank;)V", "GetSetSelectBank_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_Databank_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// The JNI type Ljava/lang/String; means the data crosses the boundary as a Java String;
		/// its format is not checked here.
		/// </summary>
		string SelectData {
			[Register ("getSelectData", "()Ljava/lang/String;", "GetGetSelectDataHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setSelectData", "(Ljava/lang/String;)V", "GetSetSelectData_Ljava_lang_String_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			set;
		}

		int SelectLength {
			[Register ("getSelectLength", "()I", "GetGetSelectLengthHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setSelectLength", "(I)V", "GetSetSelectLength_IHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			set;
		}

		int SelectOffset {
			[Register ("getSelectOffset", "()I", "GetGetSelectOffsetHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setSelectOffset", "(I)V", "GetSetSelectOffset_IHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectMaskParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
