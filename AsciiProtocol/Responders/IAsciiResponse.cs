/*
 * Exposes a Java response object to C# as read-only properties. Each getter is bound by its
 * Register attribute to a Java getter, which the IAsciiResponseInvoker type calls over JNI.
 * Because the interface extends IJavaObject, every implementation is tied to a Java peer, and
 * IDisposable lets callers release that peer reference.
 */
using System;
using Android.Runtime;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Responders {
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IAsciiResponse']"
	[Register ("com/uk/cynenia/rfid/asciiprotocol/responders/IAsciiResponse", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponseInvoker")]
	public interface IAsciiResponse : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IAsciiResponse']/method[@name='getErrorCode' and count(parameter)=0]"
		string ErrorCode {
			// The JNI signature ()Ljava/lang/String; means the Java getter takes no arguments and
			// returns a java.lang.String, which reaches C# as a string.
			[Register ("getErrorCode", "()Ljava/lang/String;", "GetGetErrorCodeHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponseInvoker, AsciiProtocol")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IAsciiResponse']/method[@name='isSuccessful' and count(parameter)=0]"
		bool IsSuccessful {
			// The signature ()Z returns a Java boolean. The first Register argument must keep
			// matching the Java name isSuccessful, because the invoker looks the method up by that
			// name and signature.
			[Register ("isSuccessful", "()Z", "GetIsSuccessfulHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponseInvoker, AsciiProtocol")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IAsciiResponse']/method[@name='getMessages' and count(parameter)=0]"
		System.Collections.Generic.IList<string> Messages {
			// The signature returns a raw java.util.List, so the string element type comes from
			// this binding, not from the Java signature.
			[Register ("getMessages", "()Ljava/util/List;", "GetGetMessagesHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponseInvoker, AsciiProtocol")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IAsciiResponse']/method[@name='getParameters' and count(parameter)=0]"
		System.Collections.Generic.IList<string> Parameters {
			// This getter uses the same raw java.util.List signature as Messages and is bound to
			// getParameters.
			[Register ("getParameters", "()Ljava/util/List;", "GetGetParametersHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponseInvoker, AsciiProtocol")]
			get;
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.uk.cynenia.rfid.asciiprotocol.responders']/interface[@name='IAsciiResponse']/method[@name='getResponse' and count(parameter)=0]"
		System.Collections.Generic.IList<string> Response {
			// This getter is bound to getResponse with the same list signature, so it is typed by
			// the binding in the same way.
			[Register ("getResponse", "()Ljava/util/List;", "GetGetResponseHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiResponseInvoker, AsciiProtocol")]
			get;
		}

	}
}
