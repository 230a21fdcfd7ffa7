/*
 * Exposes a Java responder interface with three members. ProcessReceivedLine takes a string and a
 * boolean and returns a boolean. IsResponseFinished is read-only, and ClearLastResponse takes and
 * returns nothing.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponderInvoker")]
	public partial interface IAsciiCommandResponder : IJavaObject, IDisposable {

		bool IsResponseFinished {
			[Register ("isResponseFinished", "()Z", "GetIsResponseFinishedHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponderInvoker, AsciiProtocol")]
			get;
		}

		[Register ("clearLastResponse", "()V", "GetClearLastResponseHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponderInvoker, AsciiProtocol")]
		void ClearLastResponse ();

		/// <summary>
		/// Signature (Ljava/lang/String;Z)Z: a String and a boolean in, a boolean out. The names p0
		/// and p1 carry no meaning.
		/// </summary>
		[Register ("processReceivedLine", "(Ljava/lang/String;Z)Z", "GetProcessReceivedLine_Ljava_lang_String_ZHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponderInvoker, AsciiProtocol")]
		bool ProcessReceivedLine (string p0, bool p1);
	}
}
