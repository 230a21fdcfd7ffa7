/*
 * Chooses which reader antenna to use while locating a tag, based on the signal readings it is
 * fed. begin stores the NurApi in the shared EmCheckApplication.mNurApi, saves the reader's
 * antenna and TX settings, builds antenna masks from the antenna mapping by name prefix and starts
 * on the cross dipole antenna. adjust is then called for each reading to rescale it, average it
 * and switch antennas. stop writes the saved settings back. begin must run before adjust, since
 * all masks are 0 until then and no antenna would be selected.
 */
using System;
using System.Collections.Generic;
using AeroCheckSharedLib;
using Com.Soltalin.Nurapi;
using com.solradex.emcheck.android;

namespace EmCheck
{
	public class TraceAntennaSelector
	{
		/// <summary>
		/// Running average over at most mMaxSize recent values, optionally also limited by age
		/// measured in DateTime ticks of 100 ns; a max age of 0 turns the age limit off.
		/// </summary>
		public class AvgBuffer
		{
			public class Entry
			{
				public long time;
				public double val;
			}

			int mMaxSize = 10;
			int mMaxAge;
			private LinkedList<Entry> mValues = new LinkedList<Entry>();
			private double mAvgValue;
			private double mSumValue;

			public AvgBuffer(int maxSize, int maxAge)
			{ mMaxSize = maxSize; mMaxAge = maxAge;}

			bool removeOld()
			{
				// With a max age of 0, as mSignalAvg uses, nothing is ever removed by age.
				if (mMaxAge == 0)
					return false;

				bool modified = false;
				LinkedListNode<Entry> cur = mValues.Last;
				while (cur != null)
				{
					LinkedListNode<Entry> next = cur.Previous;
					if ((DateTime.Now.Ticks - next.Value.time) > mMaxAge)
					{
						cur = cur.Previous;
						mValues.RemoveLast();
						modified = true;
					}
					else
						cur = cur.Previous;
				}

				return modified;
			}

			public double getAvgValue()
			{
				return mAvgValue;
			}

			public double getSumValue()
			{
				return mSumValue;
			}

			void calcAvg()
			{
				if (mValues.Count == 0) { mAvgValue = 0; mSumValue = 0; return; }
				double sum = 0;
				foreach (Entry e in mValues)
				{
					sum += e.val;
				}
				mSumValue = sum;
				mAvgValue = sum / (double)mValues.Count;
			}

			/// <summary>
			/// Drops the oldest entries until there is room, appends the new value and recomputes
			/// sum and average over all kept entries. With size 3, readings 57, 57 and 0 give a sum
			/// of 114 and an average of 38.
			/// </summary>
			public void add(double val)
			{
				removeOld();
				while (mValues.Count >= mMaxSize)
					mValues.RemoveFirst();

				Entry e = new Entry();
				e.time = DateTime.Now.Ticks;
				e.val = val;
				mValues.AddLast(e);
				calcAvg();
			}

			public void clear()
			{
				mValues.Clear();
				mAvgValue = 0;
				mSumValue = 0;
			}

		}

		private const int ANT_UNKNOWN = 0;
		private const int ANT_CD = 1;
		private const int ANT_CIRCULAR = 2;
		private const int ANT_PROXIMITY = 3;	

		private int mCurrentAnt = ANT_UNKNOWN;
		NurApi mApi;

		private int mBackupSelectedAntenna;
		private int mBackupAntennaMask;
		private int mBackupTxLevel;

		private int mCrossDipoleAntMask;
		private int mCircularAntMask;
		private int mProximityAntMask;
		private bool mIsProximity;

		/// <summary>
		/// Averages the last three adjusted readings, with no age limit.
		/// </summary>
		private AvgBuffer mSignalAvg = new AvgBuffer(3, 0);

		/// <summary>
		/// Sets one bit per antenna whose mapped name starts with ant; for example, matching
		/// antennas with ids 1 and 2 give mask 0b110 = 6. No match gives 0, which the select
		/// methods treat as the antenna being absent.
		/// </summary>
		public static int getPhysicalAntennaMask(AntennaMapping[] map, String ant)
		{
			int mask = 0;
			for (int i = 0; i < map.Length; i++)
			{
				if (map[i].Name.StartsWith(ant))
					mask |= (1 << map[i].AntennaId);
			}
			return mask;
		}

		public void begin(NurApi api)
		{

			EmCheckApplication.mNurApi = api;

			mCurrentAnt = ANT_UNKNOWN;
			mSignalAvg.clear();
			mBackupAntennaMask = EmCheckApplication.mNurApi.SetupAntennaMask;
			mBackupSelectedAntenna = EmCheckApplication.mNurApi.SetupSelectedAntenna;
			mBackupTxLevel = EmCheckApplication.mNurApi.SetupTxLevel;

			EmCheckApplication.mNurApi.SetupSelectedAntenna = -1;
			AntennaMapping[] antMap = EmCheckApplication.mNurApi.GetAntennaMapping();
			mCrossDipoleAntMask = getPhysicalAntennaMask(antMap, "CrossDipole");
			mCircularAntMask = getPhysicalAntennaMask(antMap, "Circular");
			mProximityAntMask = getPhysicalAntennaMask(antMap, "Proximity");

			EmCheckApplication.mNurApi.SetupTxLevel = 0;
			selectCrossDipoleAntenna();
		}

		public void stop()
		{

			EmCheckApplication.mNurApi.SetupAntennaMaskEx = mBackupAntennaMask;
			EmCheckApplication.mNurApi.SetupSelectedAntenna = mBackupSelectedAntenna;
			EmCheckApplication.mNurApi.SetupTxLevel = mBackupTxLevel;
		}

		public int getSignalStrength()
		{
			return (int)mSignalAvg.getAvgValue();
		}

		public int getCurrentAntenna()
		{
			return mCurrentAnt;
		}

		/// <summary>
		/// Does nothing when no cross dipole antenna exists or it is already current, so the reader
		/// keeps its previous antenna; the circular and proximity selectors below follow the same
		/// rule.
		/// </summary>
		private void selectCrossDipoleAntenna()
		{
			if (mCrossDipoleAntMask == 0) return;
			if (mCurrentAnt == ANT_CD) return;
			EmCheckApplication.mNurApi.SetupAntennaMaskEx = mCrossDipoleAntMask;
			mCurrentAnt = ANT_CD;
		}

		private void selectCircularAntenna()
		{
			if (mCircularAntMask == 0) return;
			if (mCurrentAnt == ANT_CIRCULAR) return;
			EmCheckApplication.mNurApi.SetupAntennaMaskEx = mCircularAntMask;
			mCurrentAnt = ANT_CIRCULAR;
		}

		private void selectProximityAntenna()
		{
			if (mProximityAntMask == 0) return;
			if (mCurrentAnt == ANT_PROXIMITY) return;
			EmCheckApplication.mNurApi.SetupAntennaMaskEx = mProximityAntMask;
			mCurrentAnt = ANT_PROXIMITY;
		}

		/// <summary>
		/// Rescales raw readings so all antennas share one 0-100 scale: cross dipole and circular
		/// cover 0-95, proximity 95-100. For example, 60 on circular gives 57; 28 on proximity
		/// gives 95 + 2 = 97; 100 on proximity gives 102, clamped to 100. Returns the average
		/// including this reading, computed before any antenna switch.
		/// </summary>
		public int adjust(int locateSignal)
		{
			if (mCurrentAnt != TraceAntennaSelector.ANT_PROXIMITY)
			{
				// Cross dipole or circular maxes at 95%
				locateSignal = (int)(((float)locateSignal) * 0.95f);
			}
			else
			{
				// Proximity antenna uses range 95%-100%
				locateSignal = (95 + (int)(((float)locateSignal)/14));
				if (locateSignal > 100)
					locateSignal = 100;
			}


			mSignalAvg.add(locateSignal);
			int retval = (int)mSignalAvg.getAvgValue();

			// A zero reading moves back to cross dipole from any antenna, and the returned average
			// still includes that zero.
			if (locateSignal == 0)
			{
				// Move to cross dipole antenna
				selectCrossDipoleAntenna();
				return retval;
			}

			// The thresholds test this rescaled reading, not the average. The band between 35 and
			// 40 keeps readings there from flipping between cross dipole and circular. Circular
			// reaches 95 only with a raw reading of 100. In ANT_UNKNOWN, which remains when no
			// cross dipole antenna exists, nothing switches.
			switch (mCurrentAnt)
			{
				case TraceAntennaSelector.ANT_CD:
					if (locateSignal > 40)
						selectCircularAntenna();
					break;

				case TraceAntennaSelector.ANT_CIRCULAR:
					if (locateSignal < 35) // If signal drop -> switch to cross dipole
						selectCrossDipoleAntenna();
					else if (locateSignal >= 95) // If signal rises more -> switch to proximity
						selectProximityAntenna();
					break;

				case TraceAntennaSelector.ANT_PROXIMITY:
					if (locateSignal < 97) // Switch back to circular from highest 5% of tagpop range
						selectCircularAntenna();
					break;
			}

			return retval;

		}

	}
}
