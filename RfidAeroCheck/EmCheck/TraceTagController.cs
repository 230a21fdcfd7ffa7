/*
 * Follows one tag by EPC on its own thread: startTagTrace starts traceLoop, which runs an
 * inventory about every 100 ms and hands the tag's signal, passed through the antenna selector, to
 * the listener. The volatile mTracing flag links the caller's thread and the loop; stopTagTrace
 * only clears it, so the loop ends after its current round. Listener calls arrive on the trace
 * thread.
 */
using System;
using System.Threading;
using Com.Soltalin.Nurapi;
using com.solradex.emcheck.android;

namespace EmCheck
{
	/// <summary>
	/// Traces one tag with the Nordic reader: inventories repeatedly and reports the tag's signal,
	/// steered over the reader's antennas by TraceAntennaSelector
	/// </summary>
	public class TraceTagController
	{
		public interface ITraceTagListener
		{
			void IOChangeEvent(NurEventIOChange evnt);
			void readerConnected();
			void readerDisconnected();
			void TraceTagEvent(TracedTagInfo data);
		}

		public class TracedTagInfo
		{
			public int scaledRssi;
			public string epc;
		}

		private ITraceTagListener mListener;
		private TraceAntennaSelector mAntennaSelector = new TraceAntennaSelector();
		private volatile bool mTracing = false;
		private string mTracedEpc;

		public void setListener(ITraceTagListener listener)
		{
			mListener = listener;
		}

		public bool isTracingTag()
		{
			return mTracing;
		}

		public bool startTagTrace(string epc)
		{
			// Refuses a second trace while one runs, an empty EPC, or a missing or disconnected
			// reader, returning false before changing any state.
			if (mTracing || string.IsNullOrEmpty(epc) || EmCheckApplication.mNurApi == null || !EmCheckApplication.mNurApi.IsConnected)
			{
				return false;
			}
			mTracedEpc = epc;
			mTracing = true;
			mAntennaSelector.begin(EmCheckApplication.mNurApi);
			new Thread(traceLoop).Start();
			return true;
		}

		public void stopTagTrace()
		{
			mTracing = false;
		}

		private void traceLoop()
		{
			try
			{
				while (mTracing)
				{
					if (!EmCheckApplication.mNurApi.IsConnected)
					{
						mTracing = false;
						if (mListener != null)
						{
							mListener.readerDisconnected();
						}
						break;
					}
					EmCheckApplication.mNurApi.ClearIdBuffer();
					NurRespInventory resp = EmCheckApplication.mNurApi.Inventory(2, 4, 0);
					// Stays 0 when the tag isn't among the round's results; with several matches,
					// the last one's value is kept.
					int signal = 0;
					for (int i = 0; resp != null && i < resp.NumTagsFound; i++)
					{
						NurTag tag = EmCheckApplication.mNurApi.Storage.Get(i);
						if (tag != null && mTracedEpc.Equals(tag.EpcString, StringComparison.OrdinalIgnoreCase))
						{
							signal = tag.ScaledRssi;
						}
					}
					TracedTagInfo info = new TracedTagInfo();
					info.epc = mTracedEpc;
					info.scaledRssi = mAntennaSelector.adjust(signal);
					if (mListener != null)
					{
						mListener.TraceTagEvent(info);
					}
					Thread.Sleep(100);
				}
			}
			catch (Exception)
			{
				// On an exception the trace just stops; the listener is not told.
				mTracing = false;
			}
			finally
			{
				// Runs on every exit from the loop, so the selector started in startTagTrace is
				// always stopped.
				mAntennaSelector.stop();
			}
		}
	}
}
