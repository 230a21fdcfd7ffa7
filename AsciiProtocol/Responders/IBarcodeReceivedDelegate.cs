using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IBarcodeReceivedDelegate']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/responders/IBarcodeReceivedDelegate", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IBarcodeReceivedDelegateInvoker")]
	public interface IBarcodeReceivedDelegate : IJavaObject, IDisposable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IBarcodeReceivedDelegate']/method[@name='barcodeReceived' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("barcodeReceived", "(Ljava/lang/String;)V", "GetBarcodeReceived_Ljava_lang_String_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IBarcodeReceivedDelegateInvoker, AsciiProtocol")]
		void BarcodeReceived (string p0);

	}
}
