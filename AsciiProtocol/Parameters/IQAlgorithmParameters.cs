/*
 * Declares a managed interface over a Java one with two properties, QAlgorithm and QValue, each
 * accessor tied by Register to a Java getter or setter and to a handler in
 * IQAlgorithmParametersInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IQAlgorithmParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParametersInvoker")]
	public partial interface IQAlgorithmParameters : IJavaObject, IDisposable {

		/// <summary>
		/// The JNI signature uses an object type, so null is a representable value for this
		/// property.
		/// </summary>
		Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QAlgorithm QAlgorithm {
			[Register ("getQAlgorithm", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;", "GetGetQAlgorithmHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setQAlgorithm", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QAlgorithm;)V", "GetSetQAlgorithm_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QAlgorithm_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParametersInvoker, AsciiProtocol")]
			set;
		}

		int QValue {
			[Register ("getQValue", "()I", "GetGetQValueHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setQValue", "(I)V", "GetSetQValue_IHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQAlgorithmParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
