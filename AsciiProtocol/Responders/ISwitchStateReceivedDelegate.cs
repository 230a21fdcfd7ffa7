using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='ISwitchStateReceivedDelegate']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/responders/ISwitchStateReceivedDelegate", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ISwitchStateReceivedDelegateInvoker")]
	public interface ISwitchStateReceivedDelegate : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='ISwitchStateReceivedDelegate']/method[@name='switchStateReceived' and count(parameter)=1 and parameter[1][@type='com.uk.cynenia.rfid.asciiprotocol.enumerations.SwitchState']]"
		[Register ("switchStateReceived", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/SwitchState;)V", "GetSwitchStateReceived_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_SwitchState_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ISwitchStateReceivedDelegateInvoker, AsciiProtocol")]
		void SwitchStateReceived (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.SwitchState p0);

	}
}
