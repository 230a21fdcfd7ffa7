/*
 * Updates the in-memory scan state kept in AppManager.Instance.DataProvider when a tag is cleared,
 * scanned into a position, or taken off a position, and checks whether a tag ID or part/serial
 * pair is already scanned at another position. Each update edits ScannedTags, the tag-attribute
 * dictionaries, the per-position Counts and Settings.ManualCheckCount together. UI work is not
 * done here: updateScan and processTagOff queue instructions into a caller-owned dictionary, keyed
 * by an action name plus a running two-digit index. Both methods end by calling updateExpected and
 * then queueing DrawGuiLocation entries, so the redraw entries follow the data entries in queue
 * order.
 */
using System;
using System.Collections.Generic;

using AeroCheckSharedLib.Data;

namespace AeroCheckSharedLib.Utilities
{
	public partial class EltemexUtilShared
	{
		/// <summary>
		/// Results come back only through the ref flags, which this method sets to true and never
		/// resets, so the caller must initialise them. thePosGuiXYKey is likewise only overwritten
		/// when a position lookup succeeds.
		/// </summary>
		public static void clearTag (string tagEPCToClear, string tagIDToClear, ref bool redisplayGuiCell, ref string thePosGuiXYKey, ref bool recalculateDisplayedList)
		{
			// If neither branch below matches, positionKey stays empty and isValid stays false, so
			// nothing else happens.
			var positionKey = string.Empty;
			var isValid = false;

			// The EPC branch wins when both identifiers are given and the EPC is recorded; the
			// tag-ID branch runs only when the EPC is empty or unknown.
			if (!string.IsNullOrEmpty (tagEPCToClear) && AppManager.Instance.DataProvider.AsTagEpc.ContainsKey (tagEPCToClear)) {
				positionKey = AppManager.Instance.DataProvider.AsTagEpc [tagEPCToClear];

				AppManager.Instance.DataProvider.AsTagEpc.Remove (tagEPCToClear);
				isValid = true;
				AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Remove (tagEPCToClear);
				// The position key moves from AsTagEpc to LhtEpc. Add throws ArgumentException if
				// the EPC is already in LhtEpc. TagsToScan grows by one per cleared tag.
				AppManager.Instance.DataProvider.LhtEpc.Add (tagEPCToClear, positionKey);
				AppManager.Instance.DataProvider.TagsToScan += 1;
			} else if(!string.IsNullOrEmpty (tagIDToClear) && AppManager.Instance.DataProvider.AsTag.ContainsKey (tagIDToClear)) {

				// AsTag values hold the position key before '$' and a '^'-separated EPC list after
				// it; for example "K$E1^E2^" gives key "K" and pieces E1, E2 and an empty one.
				// values[1] needs a '$' in the stored value.
				var values = AppManager.Instance.DataProvider.AsTag[tagIDToClear].Split('$');
				positionKey = values[0];

				var epcScannedTags = values[1].Split('^');
			
				AppManager.Instance.DataProvider.AsTag.Remove(tagIDToClear);
				isValid = true;

				for(var i = 0; i< epcScannedTags.Length;i++){

					// Empty pieces come from leading, trailing or doubled '^' separators and are
					// skipped.
					if (!string.IsNullOrEmpty (epcScannedTags[i])) {

						AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Remove(epcScannedTags[i]);

					}

				}

				AppManager.Instance.DataProvider.Lht.Add(tagIDToClear, positionKey);
				AppManager.Instance.DataProvider.TagsToScan += 1;
			}

			if (isValid) {
				if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled) {
					// The position key must have at least three '|'-separated parts (pld, type,
					// subtype); "P|T|S" gives pld P, type T, subtype S.
					var positionKeyParts = positionKey.Split ('|');
					var locationPld = positionKeyParts [0];
					var locationEltemexType = positionKeyParts [1];
					var locationEltemexSubType = positionKeyParts [2];

					EquipmentPositionAttributes locationToUpdate = null;

					// The lookup position is built with a fixed second argument of 1. If it is not
					// found, thePosGuiXYKey keeps the caller's incoming value, and a non-empty
					// incoming key is still used below.
					if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (new EquipmentPosition (locationPld, 1, locationEltemexType, locationEltemexSubType), out locationToUpdate)) {
						thePosGuiXYKey = locationToUpdate.GuiXYKey;
					}

					if (!string.IsNullOrEmpty (thePosGuiXYKey)) {
						AppManager.Instance.DataProvider.PldSummaryCounts [thePosGuiXYKey].incrementExpectedCount ();
						EquipmentTag tag;

						// A tag ID builds the tag even when the EPC branch was the one that
						// matched. Otherwise the EPC is looked up in STagForHex, then TagForHex;
						// if both miss, tag is null when passed to removeTag.
						if (!string.IsNullOrEmpty (tagIDToClear)) {
							tag = new EquipmentTag (locationEltemexType, locationEltemexSubType, tagIDToClear);
						} else if (!AppManager.Instance.DataProvider.STagForHex.TryGetValue (tagEPCToClear, out tag)) {
							AppManager.Instance.DataProvider.TagForHex.TryGetValue (tagEPCToClear, out tag);
						}

						AppManager.Instance.DataProvider.PldSummaryCounts [thePosGuiXYKey].removeTag (tag);
						redisplayGuiCell = true;
					}
				} else {
					// Without the GUI, the raw position key indexes PldSummaryCounts, and the
					// indexer throws KeyNotFoundException if it is absent.
					AppManager.Instance.DataProvider.PldSummaryCounts [positionKey].incrementExpectedCount ();
					recalculateDisplayedList = true;
				}
			}
		}

		/// <summary>
		/// Formats the count with at least two digits: 0 gives "00", 7 gives "07", 123 gives "123".
		/// Callers compute it immediately before each Add, so entries added this way get suffixes
		/// 00, 01, 02… across all prefixes, giving unique keys that record queue order.
		/// </summary>
		public static string getDictionaryLength(Dictionary<string,List<string>> updateScanFormEntry){
			return updateScanFormEntry.Count.ToString("00");
		}

		/// <summary>
		/// Records eltemexReadTag at thisPosition. When isSwapPerformed is set, it first evicts any
		/// reads at the positions where the incoming tag and part were expected. It replaces an
		/// existing read in place or adds a new one with counter updates, then refreshes the
		/// expected tag and queues UI entries into updateScanFormEntry.
		/// </summary>
		public static void updateScan (EquipmentPosition thisPosition, EltemexReadTag eltemexReadTag, string expectedTag, string expectedEPC, bool isSwapPerformed, string tidMatchingScannedEpc, EquipmentPosition expectedLocationOfInstalledTag,EquipmentPosition expectedLocationOfInstalledPartNotTag, bool isTagMatch, bool calledFromExceptionScan, ref Dictionary<string, List<string>> updateScanFormEntry)
		{
			EltemexReadTag eltemexReadTagOld = null;
			// thisPosition must have an entry in TagInPosition, or the indexer throws
			// KeyNotFoundException.
			var expected = AppManager.Instance.DataProvider.TagInPosition[thisPosition];
			// A manually checked item takes the expected tag ID; this happens before EquipmentTag
			// is read on the next lines.
			if (eltemexReadTag.ScanItemManuallyChecked) {
				eltemexReadTag.Tag = expected.TagId;
			}
			var currentTagToUpdate = eltemexReadTag.EquipmentTag;
			EquipmentTagAttributes currentTagToUpdateAttributes = null;

			// STagAttributes is consulted first and TagAttributes is the fallback. If neither has
			// the tag, the attributes stay null and the Epc is emptied later.
			if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue (currentTagToUpdate, out currentTagToUpdateAttributes)) {
				AppManager.Instance.DataProvider.TagAttributes.TryGetValue (currentTagToUpdate, out currentTagToUpdateAttributes);
			}

			EquipmentPositionAttributes thisPositionAttributes = null;
			AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (thisPosition, out thisPositionAttributes);

			if (isSwapPerformed) {
				//Remove the old tag in the expected position of the incoming tag
				if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue (expectedLocationOfInstalledTag, out eltemexReadTagOld)) {
					AppManager.Instance.DataProvider.ScannedTags.Remove (expectedLocationOfInstalledTag);
					removeScannedTagAttributes(eltemexReadTagOld);

					//remove the manual check count since we are removing a scanned tag
					if (isManualCheck(eltemexReadTagOld.EltemexType, eltemexReadTagOld.EltemexSubType) || (isScanAndManualCheck(eltemexReadTagOld.EltemexType, eltemexReadTagOld.EltemexSubType) && string.IsNullOrEmpty(expectedTag))) {
						AppManager.Instance.Settings.ManualCheckCount--;
					}

					//decrement the scanned count of the expected location
					Counts positionCounts = null;

					if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (expectedLocationOfInstalledTag.PldEltemexSubTypeSummaryKey, out positionCounts)) {
						positionCounts.decrementScannedCounter ();
					}

					// Manual-check items get no Clear entry, because the UI queue only tracks
					// scanned items.
					if (!isManualCheck (eltemexReadTagOld.EltemexType, eltemexReadTagOld.EltemexSubType)) {
						updateScanFormEntry.Add ("Clear" + getDictionaryLength(updateScanFormEntry), new List<string>{eltemexReadTagOld.Epc, eltemexReadTagOld.Tag});
					}
				}

				// The second displaced position loses both its scanned and expected counts, unlike
				// the first position, which only loses its scanned count.
				if(expectedLocationOfInstalledPartNotTag != null){
					var expectedLocationOfInstalledPartNotTagEpc = string.Empty;
					var expectedLocationOfInstalledPartNotTagTag = string.Empty;

					//Remove the old tag in the expected position of the incoming tag
					if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue (expectedLocationOfInstalledPartNotTag, out eltemexReadTagOld)) {
						expectedLocationOfInstalledPartNotTagEpc = eltemexReadTagOld.Epc;
						expectedLocationOfInstalledPartNotTagTag = eltemexReadTagOld.Tag;
						AppManager.Instance.DataProvider.ScannedTags.Remove (expectedLocationOfInstalledPartNotTag);
						removeScannedTagAttributes(eltemexReadTagOld);

						//remove the manual check count since we are removing a scanned tag
						if (isManualCheck(eltemexReadTagOld.EltemexType, eltemexReadTagOld.EltemexSubType) || (isScanAndManualCheck(eltemexReadTagOld.EltemexType, eltemexReadTagOld.EltemexSubType) && string.IsNullOrEmpty(expectedTag))) {
							AppManager.Instance.Settings.ManualCheckCount--;
						}
						Counts positionCounts = null;

						if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (expectedLocationOfInstalledPartNotTag.PldEltemexSubTypeSummaryKey, out positionCounts)) {
							positionCounts.decrementScannedCounter ();
							positionCounts.decrementExpectedCounter ();
						}

						if (!isManualCheck (eltemexReadTagOld.EltemexType, eltemexReadTagOld.EltemexSubType)) {
							updateScanFormEntry.Add ("Clear" + getDictionaryLength(updateScanFormEntry), new List<string>{eltemexReadTagOld.Epc, eltemexReadTagOld.Tag});
						}

					} else {
						// Nothing is scanned at that position, so the EPC and tag ID come from its
						// expected tag and attributes, letting the UI still remove the expected
						// entry.
						EquipmentTag instalPartNotTag;

						if(AppManager.Instance.DataProvider.TagInPosition.TryGetValue (expectedLocationOfInstalledPartNotTag, out instalPartNotTag)){
							EquipmentTagAttributes tmpAttrib;
							if(AppManager.Instance.DataProvider.STagAttributes.TryGetValue(instalPartNotTag, out tmpAttrib) || AppManager.Instance.DataProvider.TagAttributes.TryGetValue(instalPartNotTag, out tmpAttrib)){
								expectedLocationOfInstalledPartNotTagEpc = tmpAttrib.EpcHex;
								expectedLocationOfInstalledPartNotTagTag = instalPartNotTag.TagId;
							}
						}

					}
					// The displaced position's expected tag is replaced by one with the same type
					// and subtype and an empty tag ID.
					var installPartNotTag = new EquipmentTag (expectedLocationOfInstalledPartNotTag.EltemexType, expectedLocationOfInstalledPartNotTag.EltemexSubType, string.Empty);
					updateExpected (expectedLocationOfInstalledPartNotTag, installPartNotTag);

					// RemoveExpected is queued only when at least one identifier is known.
					if (!string.IsNullOrEmpty(expectedLocationOfInstalledPartNotTagEpc) || !string.IsNullOrEmpty(expectedLocationOfInstalledPartNotTagTag)) {
						updateScanFormEntry.Add ("RemoveExpected" + getDictionaryLength(updateScanFormEntry), new List<string> {
							expectedLocationOfInstalledPartNotTagEpc,
							expectedLocationOfInstalledPartNotTagTag});
					}

					//Change the greeness of the outgoing cell
					EquipmentPositionAttributes locationInstallPartNotTagPositionAttributes = null;

					if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(expectedLocationOfInstalledPartNotTag, out locationInstallPartNotTagPositionAttributes) && !isManualCheck (expectedLocationOfInstalledPartNotTag.EltemexType, expectedLocationOfInstalledPartNotTag.EltemexSubType)
					    && AppManager.Instance.DataProvider.Aircraft.GuiEnabled) {
						updateScanFormEntry.Add("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry),new List<string> { locationInstallPartNotTagPositionAttributes.GuiXYKey, "TRUE"});
					}
				}
			}

			eltemexReadTagOld = null;
			// This is set only on the new-scan path below. It suppresses the final DrawGuiLocation
			// for thisPosition, because an UpdateUnscanned entry was already queued for it.
			var unscannedUpdateQueued = false;

			// Re-scan path: the position already holds a read, so the read is replaced in place
			// and neither the scanned counter nor ManualCheckCount changes.
			if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue (thisPosition, out eltemexReadTagOld)) {
				// tidMatchingScannedEpc must be non-null. When it equals the read's Tag, the read
				// EPC is kept; otherwise the EPC is taken from the tag attributes, or emptied if
				// there are none.
				if (!tidMatchingScannedEpc.Equals (eltemexReadTag.Tag))
				{
					if (currentTagToUpdateAttributes != null)
					{
						eltemexReadTag.Epc = currentTagToUpdateAttributes.EpcHex;

					}
					else
					{
						eltemexReadTag.Epc = string.Empty;
					}
				}

				addScannedTagAttributes(eltemexReadTag);

				if (!isManualCheck (eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType)) {
					// Field order is position key, old EPC, old tag, new EPC, new tag.
					updateScanFormEntry.Add ("UpdateScanned" + getDictionaryLength(updateScanFormEntry), new List<string> { thisPosition.PldEltemexSubTypeSummaryKey, 
						eltemexReadTagOld.Epc, eltemexReadTagOld.Tag,
						eltemexReadTag.Epc, eltemexReadTag.Tag
					});
				}
				// `&` binds tighter than `&&`. When isSwapPerformed is false, the condition is
				// false before expectedLocationOfInstalledTag is used.
				if (isSwapPerformed & isTagMatch && !isManualCheck (expectedLocationOfInstalledTag.EltemexType, expectedLocationOfInstalledTag.EltemexSubType)) {

					EquipmentPositionAttributes locationPositionAttributes = null;
					AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (expectedLocationOfInstalledTag, out locationPositionAttributes);

					// locationPositionAttributes is dereferenced directly, so the expected
					// location must exist in PositionAttributes whenever this branch runs.
					if (!locationPositionAttributes.IsNonScanControl) {
						updateScanFormEntry.Add ("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), new List<string> {
							expectedLocationOfInstalledTag.PldEltemexSubTypeSummaryKey, eltemexReadTag.Epc, eltemexReadTag.Tag, eltemexReadTagOld.Epc, eltemexReadTagOld.Tag});
					}
				}

				AppManager.Instance.DataProvider.ScannedTags [thisPosition] = eltemexReadTag;

			} else {
				// New-scan path: no read exists at thisPosition, so the Add below cannot hit a
				// duplicate key.
				if (!tidMatchingScannedEpc.Equals (eltemexReadTag.Tag))
				{
					if (currentTagToUpdateAttributes != null)
					{
						eltemexReadTag.Epc = currentTagToUpdateAttributes.EpcHex;
					}
					else
					{
						eltemexReadTag.Epc = string.Empty;
					}
				}
   
				AppManager.Instance.DataProvider.ScannedTags.Add (thisPosition, eltemexReadTag);
				addScannedTagAttributes(eltemexReadTag);

				// This mirrors the decrements in the swap block and in processTagOff.
				if (isManualCheck (eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType) || (isScanAndManualCheck(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType) && string.IsNullOrEmpty(expectedTag)) ) {
					AppManager.Instance.Settings.ManualCheckCount++;
				}

				//increment the scanned count of the actual location
				Counts actualCounts = null;

				if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (thisPosition.PldEltemexSubTypeSummaryKey, out actualCounts)) {
					actualCounts.incrementScannedCounter ();
				}
				if (isSwapPerformed & isTagMatch && !isManualCheck (expectedLocationOfInstalledTag.EltemexType, expectedLocationOfInstalledTag.EltemexSubType)) {

					EquipmentPositionAttributes locationPositionAttributes = null;
					AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (expectedLocationOfInstalledTag, out locationPositionAttributes);

					if (!locationPositionAttributes.IsNonScanControl) {
						// No earlier read exists here, so the expected EPC and tag fill the
						// outgoing slots.
						updateScanFormEntry.Add ("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), new List<string> { expectedLocationOfInstalledTag.PldEltemexSubTypeSummaryKey, 
							eltemexReadTag.Epc, eltemexReadTag.Tag, 
							expectedEPC, expectedTag
						});
					}
				}

				if (!isManualCheck (thisPosition.EltemexType, thisPosition.EltemexSubType)) {
					
					// incrPldSummary runs only when the GUI is enabled, nothing was expected at
					// the position and the call came from an exception scan.
					// thisPositionAttributes must be non-null in that case.
					if(AppManager.Instance.DataProvider.Aircraft.GuiEnabled && String.IsNullOrEmpty(expectedEPC) && String.IsNullOrEmpty(expectedTag)){
						if(calledFromExceptionScan) {
							incrPldSummary (thisPositionAttributes.GuiXYKey);
						}
					}

					unscannedUpdateQueued = true;
					updateScanFormEntry.Add ("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), new List<string> { thisPosition.PldEltemexSubTypeSummaryKey, 
						expectedEPC, expectedTag,
						eltemexReadTag.Epc, eltemexReadTag.Tag
					});
					// Carries the new read's EPC, tag and Exp.
					updateScanFormEntry.Add ("ProcessTag" + getDictionaryLength(updateScanFormEntry), new List<string> { eltemexReadTag.Epc, eltemexReadTag.Tag, eltemexReadTag.Exp });
				}
			}
			// Runs on both paths, after ScannedTags has been updated.
			updateExpected (thisPosition, currentTagToUpdate);

			//Change the greeness of the incoming cell
			if (!isManualCheck (thisPosition.EltemexType, thisPosition.EltemexSubType) && AppManager.Instance.DataProvider.Aircraft.GuiEnabled) {

				EquipmentPositionAttributes locationInPositionAttributes;

				//Change the greeness of the outgoing cell
				if (isSwapPerformed && AppManager.Instance.DataProvider.PositionAttributes.TryGetValue (expectedLocationOfInstalledTag, out locationInPositionAttributes) && !locationInPositionAttributes.IsNonScanControl) {
					updateScanFormEntry.Add ("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry), new List<string> { locationInPositionAttributes.GuiXYKey, "FALSE"});
				}

				// The outer check excludes manual positions, so this runs only on the re-scan
				// path; thisPositionAttributes must be non-null here.
				if (!unscannedUpdateQueued) {
					updateScanFormEntry.Add("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry),new List<string> { thisPositionAttributes.GuiXYKey, "TRUE"});
				}
			}
		}



		//Checkk if tag is already scanned
		public static Boolean isTagAlreadyScanned (string tagId, string pld, string eltemexType, string eltemexSubType, string pldSequence, ref string scannedPld) 
		{
			// Scans every read until one matches. scannedPld is written only when the method
			// returns true.
			foreach (var locationTagPair in AppManager.Instance.DataProvider.ScannedTags)
			{
				EltemexReadTag scannedEltemexReadTag = locationTagPair.Value;
				EquipmentPosition scannedEquipmentPosition = locationTagPair.Key;

                // Each stored read must have a non-null Tag.
                if (scannedEltemexReadTag.Tag.Equals(tagId))
				{
					// A match at the queried position itself is ignored. Pld and sequence come
					// from the key, while type and subtype come from the read. The sequence is
					// compared as text, so 2 matches "2" but not "02".
					if (!(scannedEquipmentPosition.Pld.Equals(pld) && scannedEltemexReadTag.EltemexType.Equals(eltemexType) && scannedEltemexReadTag.EltemexSubType.Equals(eltemexSubType) && scannedEquipmentPosition.PldSequence.ToString().Equals(pldSequence)))
					{
						scannedPld = scannedEquipmentPosition.Pld;
						// The first conflicting entry in dictionary enumeration order decides
						// scannedPld.
						return true;
					}
				}
			}

			return false;
		}


		/// <summary>
		/// Same check as isTagAlreadyScanned, but matches part number and serial on each read and
		/// on its SubComponents.
		/// </summary>
		public static bool isPartSerialAlreadyScanned(string partNo, string ser, string pld, string eltemexType, string eltemexSubType, string pldSequence, ref string scannedPld)
		{
			foreach (var locationTagPair in AppManager.Instance.DataProvider.ScannedTags)
			{
				EltemexReadTag scannedEltemexReadTag = locationTagPair.Value;
				EquipmentPosition scannedEquipmentPosition = locationTagPair.Key;

				if (scannedEltemexReadTag.Pno.Equals(partNo) && scannedEltemexReadTag.Ser.Equals(ser))
				{
					if (!(scannedEquipmentPosition.Pld.Equals(pld) && scannedEltemexReadTag.EltemexType.Equals(eltemexType) && scannedEltemexReadTag.EltemexSubType.Equals(eltemexSubType) && scannedEquipmentPosition.PldSequence.ToString().Equals(pldSequence)))
						
					{
						scannedPld = scannedEquipmentPosition.Pld;
						return true;
					}
				}

				if (scannedEltemexReadTag.SubComponents != null)
				{
					foreach (var componentPair in scannedEltemexReadTag.SubComponents)
					{
						SubComponentDetails subcomponentDetails = componentPair.Value;

						if (subcomponentDetails.Pno.Equals(partNo) && subcomponentDetails.Ser.Equals(ser))
						{
							// A subcomponent is compared against its parent read's position, so
							// subcomponents of the read at the queried position are not reported.
							if (!(scannedEquipmentPosition.Pld.Equals(pld) && scannedEltemexReadTag.EltemexType.Equals(eltemexType) && scannedEltemexReadTag.EltemexSubType.Equals(eltemexSubType) && scannedEquipmentPosition.PldSequence.ToString().Equals(pldSequence)))
							{
								scannedPld = scannedEquipmentPosition.Pld;
								return true;
							}
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Handles removedTag leaving expectedLocationOfRemovedTag for thisLocation. It clears any
		/// read at the old location, then moves or drops any read at thisLocation depending on
		/// whether the old location is scan-controlled, adjusts counters, sets the expected tag of
		/// thisLocation and queues UI entries.
		/// </summary>
		public static void processTagOff(String pld, string eltemexType, String eltemexSubType, EquipmentPosition thisLocation, EquipmentPosition expectedLocationOfRemovedTag, EquipmentTag removedTag, EquipmentTag tagExpectedInThisLocation, string expectedEPC, string expectedTag, ref Boolean expectedLocationOfRemovedTagIsNonScanControl, ref Dictionary<string,List<string>> updateScanFormEntry) {
			EquipmentTagAttributes removedTagAttributes = null;

			// STagAttributes is checked first, with TagAttributes as fallback. Later
			// UpdateUnscanned entries dereference the result, so removedTag needs attributes on
			// those paths.
			if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue (removedTag, out removedTagAttributes)) {
				AppManager.Instance.DataProvider.TagAttributes.TryGetValue (removedTag, out removedTagAttributes);
			}

            // Both positions must exist in PositionAttributes, or the indexer throws
            // KeyNotFoundException.
            EquipmentPositionAttributes locationInPositionAttributes = AppManager.Instance.DataProvider.PositionAttributes[thisLocation];
			EquipmentPositionAttributes locationOutPositionAttributes = AppManager.Instance.DataProvider.PositionAttributes[expectedLocationOfRemovedTag];
			Boolean recalculate=false;

			EltemexReadTag eltemexReadTagOut, eltemexReadTagIn;	

			AppManager.Instance.DataProvider.ScannedTags.TryGetValue(expectedLocationOfRemovedTag, out eltemexReadTagOut);
			AppManager.Instance.DataProvider.ScannedTags.TryGetValue(thisLocation, out eltemexReadTagIn);

			if (eltemexReadTagOut != null) {
				AppManager.Instance.DataProvider.ScannedTags.Remove (expectedLocationOfRemovedTag);
				// The attributes entry is removed by removedTag, not by the read's own
				// EquipmentTag.
				AppManager.Instance.DataProvider.STagAttributes.Remove(removedTag);
                
				//remove the manual check count since we are removing a scanned tag
				if (isManualCheck(removedTag.EqType, removedTag.EqSubType) || (isScanAndManualCheck(removedTag.EqType, removedTag.EqSubType) && string.IsNullOrEmpty(expectedTag))) {
					AppManager.Instance.Settings.ManualCheckCount--;
				}

				//decrement the scanned count
				Counts positionCounts = null;

				if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (expectedLocationOfRemovedTag.PldEltemexSubTypeSummaryKey, out positionCounts)) {
					positionCounts.decrementScannedCounter ();
				}
				if (!isManualCheck (removedTag.EqType, removedTag.EqSubType)) {
					updateScanFormEntry.Add ("Clear" + getDictionaryLength(updateScanFormEntry), new List<string>{eltemexReadTagOut.Epc, eltemexReadTagOut.Tag});
				}
			}

			if (eltemexReadTagIn != null) {

				// Manual-check reads at thisLocation are left untouched.
				if (!isManualCheck(eltemexReadTagIn.EltemexType, eltemexReadTagIn.EltemexSubType)) {

					// A scan-controlled old location takes over the incoming read. Counts move
					// from thisLocation to the old location: one decrement, one increment.
					if (!locationOutPositionAttributes.IsNonScanControl) {
						
						AppManager.Instance.DataProvider.ScannedTags [expectedLocationOfRemovedTag] = eltemexReadTagIn;
						AppManager.Instance.DataProvider.ScannedTags.Remove (thisLocation);

						//decrement the scanned count
						Counts positionCounts = null;

						if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (thisLocation.PldEltemexSubTypeSummaryKey, out positionCounts)) {
							positionCounts.decrementScannedCounter ();
                            // Clearing the variable before the second TryGetValue leaves no stale
                            // Counts if that lookup misses.
                            positionCounts=null;
                        }

						//increment the scanned count
						if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (expectedLocationOfRemovedTag.PldEltemexSubTypeSummaryKey, out positionCounts)) {
							positionCounts.incrementScannedCounter ();
						}
						// Field order is EPC, tag, then the destination position key.
						updateScanFormEntry.Add ("UpdateScannedPosition" + getDictionaryLength(updateScanFormEntry), new List<string>{
							eltemexReadTagIn.Epc,
							eltemexReadTagIn.Tag,
							expectedLocationOfRemovedTag.PldEltemexSubTypeSummaryKey
						});
						updateScanFormEntry.Add ("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), new List<string>{thisLocation.PldEltemexSubTypeSummaryKey, expectedEPC, expectedTag, removedTagAttributes.EpcHex, removedTag.TagId});

					} else {

						//Update the scanned tag to not include the attributes for the removed tag
						AppManager.Instance.DataProvider.ScannedTags.Remove (thisLocation);
						AppManager.Instance.DataProvider.STagAttributes.Remove(eltemexReadTagIn.EquipmentTag);

						//decrement the scanned count
						Counts positionCounts = null;

						if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue (thisLocation.PldEltemexSubTypeSummaryKey, out positionCounts)) {
							positionCounts.decrementScannedCounter ();
						}

						updateScanFormEntry.Add ("Clear" + getDictionaryLength(updateScanFormEntry), new List<string>{eltemexReadTagIn.Epc, eltemexReadTagIn.Tag});
					}



				}

			} else if (!isManualCheck(removedTag.EqType, removedTag.EqSubType)) {

				if(!locationOutPositionAttributes.IsNonScanControl){
					updateScanFormEntry.Add ("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), new List<string>{expectedLocationOfRemovedTag.PldEltemexSubTypeSummaryKey, removedTagAttributes.EpcHex, removedTag.TagId, expectedEPC, expectedTag});
		
					if (String.IsNullOrEmpty(expectedEPC) && String.IsNullOrEmpty(expectedTag)) {
						decrPldSummary (locationOutPositionAttributes.GuiXYKey);
					}
				}

				updateScanFormEntry.Add ("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), new List<string>{thisLocation.PldEltemexSubTypeSummaryKey, expectedEPC, expectedTag, removedTagAttributes.EpcHex, removedTag.TagId});

				if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled && String.IsNullOrEmpty(expectedEPC) && String.IsNullOrEmpty(expectedTag)) {
					incrPldSummary (locationInPositionAttributes.GuiXYKey);
				}

				// This flag suppresses the incoming cell's DrawGuiLocation below, since
				// UpdateUnscanned entries were queued for it.
				recalculate = true;
			}
			// Runs on every path after the scanned state has changed.
			updateExpected (thisLocation, removedTag);

			// Redraw entries come after all data entries, so they sit last in queue order.
			if (!isManualCheck(removedTag.EqType, removedTag.EqSubType) && AppManager.Instance.DataProvider.Aircraft.GuiEnabled) {
				//Change the greeness of the outgoing cell
				if (!locationOutPositionAttributes.IsNonScanControl) {
					updateScanFormEntry.Add("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry),new List<string> { locationOutPositionAttributes.GuiXYKey, "FALSE"});
				}

				//Change the greeness of the incoming cell
				if (!recalculate) {
					updateScanFormEntry.Add("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry),new List<string> { locationInPositionAttributes.GuiXYKey, "TRUE"});
				}
			}
		}
	}
}
