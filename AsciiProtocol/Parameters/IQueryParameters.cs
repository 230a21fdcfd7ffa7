/*
 * Declares a managed interface over a Java one with three properties, QuerySelect, QuerySession
 * and QueryTarget, each typed as a wrapper class from the enumerations package. Each accessor's
 * Register attribute gives the Java method name, its JNI signature and a handler in
 * IQueryParametersInvoker that Java uses to reach a managed implementation.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters {

	[Register ("com/uk/cynenia/rfid/asciiprotocol/parameters/IQueryParameters", "", "Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker")]
	public partial interface IQueryParameters : IJavaObject, IDisposable {

		/// <summary>
		/// The handler names encode the setter's parameter type with underscores in place of
		/// slashes; renaming the Java type means changing this string and the invoker method it
		/// names together.
		/// </summary>
		Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySelect QuerySelect {
			[Register ("getQuerySelect", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;", "GetGetQuerySelectHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setQuerySelect", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySelect;)V", "GetSetQuerySelect_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySelect_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// Registered against the Java type enumerations/QuerySession; the managed type named here
		/// must be the wrapper for that same Java class.
		/// </summary>
		Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QuerySession QuerySession {
			[Register ("getQuerySession", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;", "GetGetQuerySessionHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setQuerySession", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QuerySession;)V", "GetSetQuerySession_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QuerySession_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker, AsciiProtocol")]
			set;
		}

		/// <summary>
		/// All three properties pass Java object references rather than ints, so reading one
		/// returns a managed wrapper for whatever Java object the getter returns.
		/// </summary>
		Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations.QueryTarget QueryTarget {
			[Register ("getQueryTarget", "()Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;", "GetGetQueryTargetHandler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker, AsciiProtocol")]
			get;
			[Register ("setQueryTarget", "(Lcom/uk/cynenia/rfid/asciiprotocol/enumerations/QueryTarget;)V", "GetSetQueryTarget_Lcom_uk_cynenia_rfid_asciiprotocol_enumerations_QueryTarget_Handler:Com.UK.Cynenia.Rfid.Asciiprotocol.Parameters.IQueryParametersInvoker, AsciiProtocol")]
			set;
		}
	}
}
