/*
 * Declares a managed interface over a Java one with two properties, SelectAction and SelectTarget,
 * each typed as a wrapper from the enumerations package. Register ties every accessor to a Java
 * method by name and JNI signature and to a handler in ISelectControlParametersInvoker, so the
 * strings must track the Java declarations exactly.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/ISelectControlParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParametersInvoker")]
	public partial interface ISelectControlParameters : IJavaObject, IDisposable {

		/// <summary>
		/// The setter's signature takes one SelectAction object and returns void; its handler name
		/// repeats that type with underscores.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectAction SelectAction {
			[Register ("getSelectAction", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;", "GetGetSelectActionHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setSelectAction", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectAction;)V", "GetSetSelectAction_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectAction_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// Object-typed like SelectAction, so the JNI signature allows null for this property as
		/// well.
		/// </summary>
		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SelectTarget SelectTarget {
			[Register ("getSelectTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;", "GetGetSelectTargetHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setSelectTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SelectTarget;)V", "GetSetSelectTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SelectTarget_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.ISelectControlParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
