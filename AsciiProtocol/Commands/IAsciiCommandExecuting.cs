/*
 * Gives managed code a typed view of a Java interface for an object that runs IAsciiCommand
 * instances and keeps a chain of responders. Callers add or remove single responders, add or
 * remove a synchronous responder, or clear the chain, and they pass commands to ExecuteCommand.
 * The chain itself is exposed as a Java Iterable. Each member's Register attribute binds it to a
 * Java method by name and JNI signature and names its connector in IAsciiCommandExecutingInvoker.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Commands {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommandExecuting", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker")]
	public partial interface IAsciiCommandExecuting : IJavaObject, IDisposable {

		/// <summary>
		/// The chain comes back as a raw Java Iterable, not a typed managed collection, so each
		/// element arrives as a Java object and has to be converted to the responder interface
		/// before use.
		/// </summary>
		global::Java.Lang.IIterable ResponderChain {
			[Register ("getResponderChain", "()Ljava/lang/Iterable;", "GetGetResponderChainHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
			get;
		}

		[Register ("addResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", "GetAddResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
		void AddResponder (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0);

		/// <summary>
		/// Takes no argument, unlike AddResponder, so which responder it adds is decided on the
		/// Java side.
		/// </summary>
		[Register ("addSynchronousResponder", "()V", "GetAddSynchronousResponderHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
		void AddSynchronousResponder ();

		[Register ("clearResponders", "()V", "GetClearRespondersHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
		void ClearResponders ();

		[Register ("executeCommand", "(Lcom/uk/cynenia/rfid/asciiprotocol/commands/IAsciiCommand;)V", "GetExecuteCommand_Lcom_uk_cynenia_rfid_asciiprotocol_commands_IAsciiCommand_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
		void ExecuteCommand (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommand p0);

		[Register ("removeResponder", "(Lcom/uk/cynenia/rfid/asciiprotocol/responders/IAsciiCommandResponder;)V", "GetRemoveResponder_Lcom_uk_cynenia_rfid_asciiprotocol_responders_IAsciiCommandResponder_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
		void RemoveResponder (global::Com.UK.Cynenia.Rfid.Asciiprotocol.Responders.IAsciiCommandResponder p0);

		[Register ("removeSynchronousResponder", "()V", "GetRemoveSynchronousResponderHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Commands.IAsciiCommandExecutingInvoker, AsciiProtocol")]
		void RemoveSynchronousResponder ();
	}
}
