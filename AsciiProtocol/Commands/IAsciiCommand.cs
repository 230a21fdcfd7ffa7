/*
 * Gives managed code a typed view of a Java command interface. Each member's Register attribute
 * binds it to a Java getter or setter by name and JNI signature. It also names the connector
 * method in IAsciiCommandInvoker through which Java reaches a managed implementation. A command
 * exposes its command line and name as read-only strings, plus a read-write wait time and a
 * read-write synchronous responder.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker")]
	public partial interface IAsciiCommand : IJavaObject, IDisposable {

		string CommandLine {
			[Register ("getCommandLine", "()Ljava/lang/String;", "GetGetCommandLineHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker, AsciiProtocol")]
			get;
		}

		string CommandName {
			[Register ("getCommandName", "()Ljava/lang/String;", "GetGetCommandNameHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker, AsciiProtocol")]
			get;
		}

		/// <summary>
		/// The JNI signatures ()D and (D)V carry this value as a Java double in both directions, so
		/// it crosses the boundary unchanged.
		/// </summary>
		double MaxSynchronousWaitTime {
			[Register ("getMaxSynchronousWaitTime", "()D", "GetGetMaxSynchronousWaitTimeHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker, AsciiProtocol")]
			get;
			[Register ("setMaxSynchronousWaitTime", "(D)V", "GetSetMaxSynchronousWaitTime_DHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker, AsciiProtocol")]
			set;
		}

		global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder SynchronousCommandResponder {
			[Register ("getSynchronousCommandResponder", "()Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;", "GetGetSynchronousCommandResponderHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker, AsciiProtocol")]
			get;
			[Register ("setSynchronousCommandResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", "GetSetSynchronousCommandResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandInvoker, AsciiProtocol")]
			set;
		}
	}
}
