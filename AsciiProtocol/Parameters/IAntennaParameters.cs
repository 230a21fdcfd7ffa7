/*
 * Declares the managed view of a Java interface with one int property, OutputPower, whose
 * accessors map to getOutputPower and setOutputPower; Register names IAntennaParametersInvoker as
 * the class that wraps Java objects implementing it.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IAntennaParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParametersInvoker")]
	public partial interface IAntennaParameters : IJavaObject, IDisposable {

		int OutputPower {
			[Register ("getOutputPower", "()I", "GetGetOutputPowerHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setOutputPower", "(I)V", "GetSetOutputPower_IHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IAntennaParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
