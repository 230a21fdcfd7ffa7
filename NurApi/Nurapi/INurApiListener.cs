/*
 * Declares the managed side of a Java listener for reader events. Each method is bound by its
 * Register attribute to a Java method name and a JNI signature. The attribute's third argument
 * names the connector on INurApiListenerInvoker that dispatches calls coming from Java to a
 * managed implementation. Most methods carry one event object; a few carry a string, an int and a
 * string, or nothing. Every reference parameter is declared nullable, so a handler has to allow
 * for null.
 */
using System;
using Android.Runtime;

namespace Com.Soltalin.Nurapi {
	/// <summary>
	/// Binds the interface to the Java listener type named here; type registrations use an empty
	/// signature, and INurApiListenerInvoker wraps any Java object implementing this listener as
	/// this interface.
	/// </summary>
	[global::Android.Runtime.Register ("com/soltalin/nurapi/NurApiListener", "", "Com.Soltalin.Nurapi.INurApiListenerInvoker")]
	public interface INurApiListener : IJavaObject {
		/// <summary>
		/// Unlike the other methods, this Java name keeps its capitals; the signature means one
		/// object argument of the named class and a void return.
		/// </summary>
		[global::Android.Runtime.Register ("IOChangeEvent", "(Lcom/soltalin/nurapi/NurEventIOChange;)V", "GetIOChangeEvent_Lcom_soltalin_nurapi_NurEventIOChange_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void IOChangeEvent (NurEventIOChange? p0);

		[global::Android.Runtime.Register ("autotuneEvent", "(Lcom/soltalin/nurapi/NurEventAutotune;)V", "GetAutotuneEvent_Lcom_soltalin_nurapi_NurEventAutotune_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void AutotuneEvent (NurEventAutotune? p0);

		/// <summary>
		/// (Ljava/lang/String;)V is a single Java String, surfaced as a nullable string.
		/// </summary>
		[global::Android.Runtime.Register ("bootEvent", "(Ljava/lang/String;)V", "GetBootEvent_Ljava_lang_String_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void BootEvent (string? p0);

		/// <summary>
		/// Connected and disconnected client events deliver the same NurEventClientInfo type, so
		/// only the registered Java name tells them apart.
		/// </summary>
		[global::Android.Runtime.Register ("clientConnectedEvent", "(Lcom/soltalin/nurapi/NurEventClientInfo;)V", "GetClientConnectedEvent_Lcom_soltalin_nurapi_NurEventClientInfo_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void ClientConnectedEvent (NurEventClientInfo? p0);

		[global::Android.Runtime.Register ("clientDisconnectedEvent", "(Lcom/soltalin/nurapi/NurEventClientInfo;)V", "GetClientDisconnectedEvent_Lcom_soltalin_nurapi_NurEventClientInfo_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void ClientDisconnectedEvent (NurEventClientInfo? p0);

		/// <summary>
		/// ()V takes no arguments, so the call itself is all the handler receives.
		/// </summary>
		[global::Android.Runtime.Register ("connectedEvent", "()V", "GetConnectedEventHandler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void ConnectedEvent ();

		/// <summary>
		/// Same String signature as bootEvent, registered under a different Java name.
		/// </summary>
		[global::Android.Runtime.Register ("debugMessageEvent", "(Ljava/lang/String;)V", "GetDebugMessageEvent_Ljava_lang_String_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void DebugMessageEvent (string? p0);

		[global::Android.Runtime.Register ("deviceSearchEvent", "(Lcom/soltalin/nurapi/NurEventDeviceInfo;)V", "GetDeviceSearchEvent_Lcom_soltalin_nurapi_NurEventDeviceInfo_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void DeviceSearchEvent (NurEventDeviceInfo? p0);

		[global::Android.Runtime.Register ("disconnectedEvent", "()V", "GetDisconnectedEventHandler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void DisconnectedEvent ();

		[global::Android.Runtime.Register ("epcEnumEvent", "(Lcom/soltalin/nurapi/NurEventEpcEnum;)V", "GetEpcEnumEvent_Lcom_soltalin_nurapi_NurEventEpcEnum_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void EpcEnumEvent (NurEventEpcEnum? p0);

		[global::Android.Runtime.Register ("frequencyHopEvent", "(Lcom/soltalin/nurapi/NurEventFrequencyHop;)V", "GetFrequencyHopEvent_Lcom_soltalin_nurapi_NurEventFrequencyHop_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void FrequencyHopEvent (NurEventFrequencyHop? p0);

		/// <summary>
		/// The extended and plain inventory stream methods share the NurEventInventory argument
		/// type and differ only in the Java method they bind.
		/// </summary>
		[global::Android.Runtime.Register ("inventoryExtendedStreamEvent", "(Lcom/soltalin/nurapi/NurEventInventory;)V", "GetInventoryExtendedStreamEvent_Lcom_soltalin_nurapi_NurEventInventory_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void InventoryExtendedStreamEvent (NurEventInventory? p0);

		[global::Android.Runtime.Register ("inventoryStreamEvent", "(Lcom/soltalin/nurapi/NurEventInventory;)V", "GetInventoryStreamEvent_Lcom_soltalin_nurapi_NurEventInventory_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void InventoryStreamEvent (NurEventInventory? p0);

		/// <summary>
		/// (ILjava/lang/String;)V is a Java int followed by a String, in that order, matching p0
		/// then p1.
		/// </summary>
		[global::Android.Runtime.Register ("logEvent", "(ILjava/lang/String;)V", "GetLogEvent_ILjava_lang_String_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void LogEvent (int p0, string? p1);

		[global::Android.Runtime.Register ("nxpEasAlarmEvent", "(Lcom/soltalin/nurapi/NurEventNxpAlarm;)V", "GetNxpEasAlarmEvent_Lcom_soltalin_nurapi_NurEventNxpAlarm_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void NxpEasAlarmEvent (NurEventNxpAlarm? p0);

		[global::Android.Runtime.Register ("programmingProgressEvent", "(Lcom/soltalin/nurapi/NurEventProgrammingProgress;)V", "GetProgrammingProgressEvent_Lcom_soltalin_nurapi_NurEventProgrammingProgress_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void ProgrammingProgressEvent (NurEventProgrammingProgress? p0);

		[global::Android.Runtime.Register ("tagTrackingChangeEvent", "(Lcom/soltalin/nurapi/NurEventTagTrackingChange;)V", "GetTagTrackingChangeEvent_Lcom_soltalin_nurapi_NurEventTagTrackingChange_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void TagTrackingChangeEvent (NurEventTagTrackingChange? p0);

		/// <summary>
		/// The two tag tracking methods take different event types: change events in the one above,
		/// scan data here.
		/// </summary>
		[global::Android.Runtime.Register ("tagTrackingScanEvent", "(Lcom/soltalin/nurapi/NurEventTagTrackingData;)V", "GetTagTrackingScanEvent_Lcom_soltalin_nurapi_NurEventTagTrackingData_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void TagTrackingScanEvent (NurEventTagTrackingData? p0);

		[global::Android.Runtime.Register ("traceTagEvent", "(Lcom/soltalin/nurapi/NurEventTraceTag;)V", "GetTraceTagEvent_Lcom_soltalin_nurapi_NurEventTraceTag_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void TraceTagEvent (NurEventTraceTag? p0);

		/// <summary>
		/// Each connector string ends with the assembly name NurApiXamarin.Android.NurApi.Binding,
		/// which is where the invoker type is looked up.
		/// </summary>
		[global::Android.Runtime.Register ("triggeredReadEvent", "(Lcom/soltalin/nurapi/NurEventTriggeredRead;)V", "GetTriggeredReadEvent_Lcom_soltalin_nurapi_NurEventTriggeredRead_Handler:Com.Soltalin.Nurapi.INurApiListenerInvoker, NurApiXamarin.Android.NurApi.Binding")]
		void TriggeredReadEvent (NurEventTriggeredRead? p0);

	}
}
