using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IFileLineReceivedDelegate']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/responders/IFileLineReceivedDelegate", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegateInvoker")]
	public interface IFileLineReceivedDelegate : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IFileLineReceivedDelegate']/method[@name='fileLineReceived' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='boolean']]"
		[Register ("fileLineReceived", "(Ljava/lang/String;Z)V", "GetFileLineReceived_Ljava_lang_String_ZHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IFileLineReceivedDelegateInvoker, AsciiProtocol")]
		void FileLineReceived (string p0, bool p1);

	}
}
