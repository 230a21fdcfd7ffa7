using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {

	public partial class LoggerResponder {

		// Metadata.xml XPath field reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/class[@name='LoggerResponder']/field[@name='LOG_MESSAGE']"
		[Register ("LOG_MESSAGE")]
		public const int LOG_MESSAGE = (int) 1;
	}
}
