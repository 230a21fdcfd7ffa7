/*
 * Declares two callbacks with no arguments, ResponseBegan and ResponseEnded, bound by Register
 * attributes to the Java methods responseBegan and responseEnded. Calls between Java and C# pass
 * through ICommandResponseLifecycleDelegateInvoker.
 */
using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='ICommandResponseLifecycleDelegate']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/responders/ICommandResponseLifecycleDelegate", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegateInvoker")]
	public interface ICommandResponseLifecycleDelegate : IJavaObject, IDisposable
	{

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='ICommandResponseLifecycleDelegate']/method[@name='responseBegan' and count(parameter)=0]"
		[Register ("responseBegan", "()V", "GetResponseBeganHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegateInvoker, AsciiProtocol")]
		void ResponseBegan ();

		/// <summary>
		/// Like ResponseBegan, this uses the signature ()V, with no arguments and a void return, so
		/// an implementation gets no response data and can only react to the event.
		/// </summary>
		[Register ("responseEnded", "()V", "GetResponseEndedHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.ICommandResponseLifecycleDelegateInvoker, AsciiProtocol")]
		void ResponseEnded ();

	}
}
