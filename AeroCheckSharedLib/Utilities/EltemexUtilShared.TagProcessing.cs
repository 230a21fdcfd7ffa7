/*
 * Keeps scan-session bookkeeping for tags in the shared state under
 * AppManager.Instance.DataProvider and Settings, along with part, date and TEI helpers used around
 * it. processTag matches each read EPC or tag ID against the lookup tables LhtEpc and Lht, counts
 * it against its location's SummaryCount, removes the matched key so it can't match twice, and
 * records it in AsTagEpc or AsTag. resetMultiScanData empties those same tables and counters to
 * start over. clearTagLocation reverses a scan at one position and reports the screen work it
 * needs by appending keyed entries to the caller's updateScanFormEntry dictionary. The date
 * helpers format manufacture and expiry dates as yyyy-MM-dd, project limit dates from a life in
 * years and months, and check entered dates against today, the manufacture date and the check
 * date.
 */
using System;
using System.Collections.Generic;
using System.Text;
using AeroCheckSharedLib.Data;

namespace AeroCheckSharedLib.Utilities
{
    public partial class EltemexUtilShared
    {
        /// <summary>
        /// Undoes the scan held at one position, built from pld, the parsed sequence and the two
        /// type strings. It rolls back that position's scanned tag and counters and, when
        /// TagInPosition shows another tag was placed there, makes the position's original tag
        /// expected again. Screen work is not done here but queued in updateScanFormEntry, each key
        /// being an action name ("Clear", "UpdateUnscanned", "DrawGuiLocation") followed by
        /// getDictionaryLength of the dictionary at that moment; Dictionary.Add throws if a key
        /// repeats.
        /// </summary>
        public static void clearTagLocation(string pld, string eltemexType, string eltemexSubType, string pldSequence, string expectedTag, bool calledFromExceptionScan, ref Dictionary<string,
                                            List<string>> updateScanFormEntry)
        {
            // These stay empty when nothing was scanned here, and are passed that way in the
            // "UpdateUnscanned" entry.
            string scannedEpc = string.Empty;
            string scannedTag = string.Empty;
            EltemexReadTag readTag;
            // int.Parse throws FormatException when pldSequence is not a whole number, before any
            // state has been changed.
            EquipmentPosition positionDetail = new EquipmentPosition(pld, int.Parse(pldSequence), eltemexType, eltemexSubType);

            // A stored null counts as nothing scanned, so no counter moves in that case.
            if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue(positionDetail, out readTag) && readTag != null)
            {
                scannedEpc = readTag.Epc;
                scannedTag = readTag.Tag;
                // The entry is removed before the checks further down, which consult ScannedTags
                // again.
                AppManager.Instance.DataProvider.ScannedTags.Remove(positionDetail);
                removeScannedTagAttributes(readTag);
                // The manual-check counter only goes down for positions that count as manual: pure
                // manual ones, or scan-and-manual ones with no expected tag.
                if (isManualCheck(eltemexType, eltemexSubType) || (isScanAndManualCheck(eltemexType, eltemexSubType) && string.IsNullOrEmpty(expectedTag)))
                {
                    AppManager.Instance.Settings.ManualCheckCount--;
                }

                Counts counts = null;
                // The per-summary scanned counter is keyed by PldEltemexSubTypeSummaryKey; with no
                // entry for that key nothing is decremented.
                if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(positionDetail.PldEltemexSubTypeSummaryKey, out counts))
                {
                    counts.decrementScannedCounter();
                }

                // Manual-check positions queue no "Clear" entry; the others pass the removed tag's
                // EPC and tag as the two values.
                if (!isManualCheck(eltemexType, eltemexSubType))
                {
                    updateScanFormEntry.Add("Clear" + getDictionaryLength(updateScanFormEntry), new List<string>() { readTag.Epc, readTag.Tag });
                }
            }

            EquipmentPositionAttributes positionAttributes = null;
            string correctTagEpc = string.Empty;
            EquipmentTag correctTag = null;
            EquipmentTag tagInPosition = null;
            // This half runs whether or not anything was scanned, and restores the expectation for
            // the position's original tag only when TagInPosition holds a different tag here.
            if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(positionDetail, out positionAttributes))
            {
                TagWithEpc originalTag = positionAttributes.OriginalTagWithEpc;
                if (originalTag != null)
                {
                    // correctTag is built from the original tag's type, subtype and ID, and is the
                    // value compared with TagInPosition and used as the key into PositionForTag
                    // below.
                    correctTag = new EquipmentTag(originalTag.EltemexType, originalTag.EltemexSubType, originalTag.TagId);
                    correctTagEpc = originalTag.TagEpc;
                    // Nothing is restored unless the position has an original tag and
                    // TagInPosition records a tag for it.
                    if (AppManager.Instance.DataProvider.TagInPosition.TryGetValue(positionDetail, out tagInPosition))
                    {
                        // tag previously scanned somewhere else and placed in this spot
                        if (!tagInPosition.Equals(correctTag))
                        {
                            // check if that tag is actually in the position it belongs. if it is, then it has been scanned,
                            // and so it will have a position. if not, then it needs to be cleared from its summary count.
                            bool isTagInItsCorrectPosition = false;
                            EquipmentPosition posForTag;
                            // The original tag counts as correctly placed only when PositionForTag
                            // knows its position and ScannedTags still has an entry at that
                            // position.
                            if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(correctTag, out posForTag) && AppManager.Instance.DataProvider.ScannedTags.ContainsKey(posForTag))
                            {
                                isTagInItsCorrectPosition = true;
                            }

                            if (!isTagInItsCorrectPosition)
                            {
 
                                EquipmentPosition correctPos = null;
                                // correctPos stays null when PositionForTag has no entry for the
                                // tag, which skips the redraw of its old location further down.
                                AppManager.Instance.DataProvider.PositionForTag.TryGetValue(correctTag, out correctPos);
                                updateExpected(positionDetail, correctTag);

                                if (!isManualCheck(eltemexType, eltemexSubType))
                                {
                                    if (!positionAttributes.IsNonScanControl)   // not a control by sequence/emeqtype/subtype we'll exclude position from next scan
                                    {
                                        // The five values are, in order: the summary key, the EPC
                                        // and tag just cleared (empty if none were), and the
                                        // original tag's EPC and ID. Positions flagged
                                        // IsNonScanControl get no such entry.
                                        updateScanFormEntry.Add("UpdateUnscanned" + getDictionaryLength(updateScanFormEntry), 
                                                                        new List<string>() { positionDetail.PldEltemexSubTypeSummaryKey, scannedEpc, scannedTag, correctTagEpc, correctTag.TagId});

                                        // decrement the entire location's display count if non-expired tag checked as an Exception
                                        if (string.IsNullOrEmpty(correctTag.TagId) && calledFromExceptionScan)
                                        { 
                                            // Only on an exception scan whose original tag has an
                                            // empty TagId is the whole location's summary reduced,
                                            // through decrPldSummary on its GuiXYKey.
                                            decrPldSummary(positionAttributes.GuiXYKey);
                                        }
                                    }

                                    // redraw display of old location of correct tag
                                    EquipmentPositionAttributes pAttr;
                                    if (correctPos != null && AppManager.Instance.DataProvider.Aircraft.GuiEnabled && AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(correctPos, out pAttr) && !pAttr.IsNonScanControl)
                                    {
                                        // "FALSE" marks the redraw of the location where the
                                        // original tag had been counted; this only happens with
                                        // the GUI on and when that location is not a non-scan
                                        // control.
                                        updateScanFormEntry.Add("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry), new List<string>() { pAttr.GuiXYKey, "FALSE" });
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // With the GUI on, every non-manual position is queued for a "TRUE" redraw whether or
            // not anything was cleared, using the GuiXYKey from the positionAttributes looked up
            // above.
            if (!isManualCheck(eltemexType, eltemexSubType) && AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
            {
                updateScanFormEntry.Add("DrawGuiLocation" + getDictionaryLength(updateScanFormEntry), new List<string>() { positionAttributes.GuiXYKey, "TRUE" });
            }
        }

        /// <summary>
        /// Handles one read of a tag, given its EPC and tag ID, and returns true when the read was
        /// counted or attached to an already counted tag. AsTag maps a tag ID to
        /// "positionKey$epc1^epc2...", AsTagEpc maps an EPC to its position key, and LhtEpc and Lht
        /// hold keys still waiting to be scanned, by EPC and by ID. positionKey comes back as the
        /// location whose display should change, or empty; tagsList is the text list shown when the
        /// GUI is off.
        /// </summary>
        public static bool processTag(string newTagEpc, string newTagId, string newExp, bool drawGUI, ref List<string> tagsList, ref string positionKey)
        {
            bool tagFound = false;
            string expectedPositionKey;
            bool bothTagParts = false;
            bool epcFound = false;

            // if tag is already detected, for MULTI SCANFORMS, for performance reason just return finalI
            if (AppManager.Instance.DataProvider.AsTag.ContainsKey(newTagId))
            {
                // bothTagParts means this ID was counted before; epcFound says whether this exact
                // EPC is already among its EPCs. The part after '$' is split on '^', so "K$E1^E2"
                // gives E1 and E2.
                bothTagParts = true;
                string[] foundEpcs = AppManager.Instance.DataProvider.AsTag[newTagId].Split('$')[1].Split('^');
                for (int i = 0; i < foundEpcs.Length; i++)
                {
                    if (foundEpcs[i].Equals(newTagEpc))
                    {
                        epcFound = true;
                        break;
                    }
                }
            }

            // for performance reasons just return if we already scanned this tag candidate
            if (!AppManager.Instance.DataProvider.AsTagEpc.ContainsKey(newTagEpc))
            {
                // Work is done unless the EPC is already in AsTagEpc, or a non-empty ID is already
                // in AsTag with this same EPC; those repeat reads return false and change nothing.
                if ((string.IsNullOrEmpty(newTagId)) || ((bothTagParts == false) || (epcFound == false)))
                {
                    expectedPositionKey = null;
                    SerOrEPC keyType = SerOrEPC.Ser;
                    // The EPC table is tried first, and the ID table only when that gave no
                    // non-empty key. keyType ends as Epc only for an EPC match; it stays Ser both
                    // for an ID match and for no match at all.
                    AppManager.Instance.DataProvider.LhtEpc.TryGetValue(newTagEpc, out expectedPositionKey);

                    if (!string.IsNullOrEmpty(expectedPositionKey))
                    {
                        keyType = SerOrEPC.Epc;
                    }
                    else
                    {
                        AppManager.Instance.DataProvider.Lht.TryGetValue(newTagId, out expectedPositionKey);
                        if (!string.IsNullOrEmpty(expectedPositionKey))
                        {
                            keyType = SerOrEPC.Ser;
                        }
                    }

                    // A known ID read with a new EPC is not counted again: the EPC is appended, so
                    // "K$E1" becomes "K$E1^E2", and the pair is recorded. Because keyType defaults
                    // to Ser, this branch is also taken when neither table matched.
                    if (keyType.Equals(SerOrEPC.Ser) == true && bothTagParts == true && epcFound == false)
                    {
                        AppManager.Instance.DataProvider.AsTag[newTagId] = AppManager.Instance.DataProvider.AsTag[newTagId] + "^" + newTagEpc;
                        AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(newTagEpc, newTagId);
                        tagFound = true;
                    }
                    else if (!string.IsNullOrEmpty(expectedPositionKey))
                    {
                        SummaryCount summaryCount = null;
                        positionKey = string.Empty;
                        string eltemexType = string.Empty;
                        string eltemexSubType = string.Empty;

                        // With the GUI on, the key is read as "pld|type|subtype" and swapped for
                        // the GuiXYKey of that location's sequence-1 position; if that position
                        // has no attributes, positionKey stays empty. Without the GUI the key is
                        // used as it is.
                        if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                        {
                            string[] positionKeyParts = expectedPositionKey.Split('|');
                            string pld = positionKeyParts[0];
                            eltemexType = positionKeyParts[1];
                            eltemexSubType = positionKeyParts[2];

                            EquipmentPositionAttributes positionAttributes = null;
                            if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(new EquipmentPosition(pld, 1, eltemexType, eltemexSubType), out positionAttributes))
                            {
                                positionKey = positionAttributes.GuiXYKey;
                            }
                        }
                        else
                        {
                            positionKey = expectedPositionKey;
                        }

                        // Counting needs the location in PldSummaryCounts with tags still
                        // expected. Otherwise the tag is still recorded below and true is
                        // returned, but no counter moves and the lookup key stays in its table.
                        if (AppManager.Instance.DataProvider.PldSummaryCounts.TryGetValue(positionKey, out summaryCount) && summaryCount.ExpectedCount > 0)
                        {
                            // Last expected tag at this location: with the GUI the tag joins the
                            // SummaryCount; without it the location's line leaves tagsList.
                            if (summaryCount.ExpectedCount == 1)
                            {
                                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                                {
                                    summaryCount.decrementExpectedCount();

                                    EquipmentTag tag = new EquipmentTag(eltemexType, eltemexSubType, newTagId);
                                    string exp;
                                    if (!string.IsNullOrEmpty(newExp))
                                    {
                                        // An expiry passed in with the read takes priority;
                                        // getTagExp supplies it only when none was given.
                                        exp = newExp;
                                    }
                                    else
                                    {
                                        exp = getTagExp(tag);
                                    }
                                    summaryCount.addTag(tag, exp);

                                    if (!drawGUI)
                                    {
                                        // With drawGUI off the caller gets an empty positionKey,
                                        // so it has no location to redraw for this read.
                                        positionKey = string.Empty;
                                    }
                                }
                                else
                                {
                                    EquipmentPositionAttributes positionAttributes = null;
                                    // With area names shown, each area has a header line "[name]"
                                    // in tagsList, removed once AreaCounts for that area drops to
                                    // zero.
                                    if (AppManager.Instance.DataProvider.Aircraft.DisplayAreaNames && AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(
                                                                   new EquipmentPosition(summaryCount.Pld, 1, summaryCount.EltemexType, summaryCount.EltemexSubType), out positionAttributes))
                                    {
                                        if (--AppManager.Instance.DataProvider.AreaCounts[positionAttributes.AreaName] == 0)
                                        {
                                            tagsList.Remove("[" + positionAttributes.AreaName + "]");
                                        }
                                    }

                                    // The location's line is removed by its plain DisplayField
                                    // text; List.Remove just returns false if that text is not in
                                    // the list.
                                    tagsList.Remove(summaryCount.DisplayField);
                                    summaryCount.decrementExpectedCount();
                                }
                            }
                            else
                            {
                                // More than one tag still expected. Without the GUI the count
                                // shown in front of the line goes down: with ExpectedCount 3 and
                                // DisplayField "X", "(3) X" becomes "(2) X", and at 2 it becomes
                                // plain "X", the form the last-tag branch removes.
                                if (!AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                                {
                                    string currentListEntry = new StringBuilder("(").Append(summaryCount.ExpectedCount.ToString()).Append(") ").Append(summaryCount.DisplayField).ToString();
                                    string replacement = summaryCount.ExpectedCount.Equals(2) ? summaryCount.DisplayField :
                                                    new StringBuilder("(").Append((summaryCount.ExpectedCount - 1).ToString()).Append(") ").Append(summaryCount.DisplayField).ToString();

                                    int index = tagsList.IndexOf(currentListEntry);
                                    tagsList[index] = replacement;
                                }
                                else
                                {
                                    // With the GUI the tag is added to the SummaryCount, and here
                                    // its expiry always comes from getTagExp.
                                    EquipmentTag tag = new EquipmentTag(eltemexType, eltemexSubType, newTagId);
                                    summaryCount.addTag(tag, getTagExp(tag));
                                }
                                // The count is decremented only after the text was built, since
                                // both strings above are derived from the count before this read.
                                summaryCount.decrementExpectedCount();
                            }

                            if (keyType.Equals(SerOrEPC.Epc))
                            {
                                // Removing the matched key from the table it came from stops a
                                // later read from counting the same tag again.
                                AppManager.Instance.DataProvider.LhtEpc.Remove(newTagEpc);
                            }
                            else
                            {
                                AppManager.Instance.DataProvider.Lht.Remove(newTagId);
                            }

                            AppManager.Instance.DataProvider.IsTagAdded = true;
                            // TagsToScan goes down once per counted tag; resetMultiScanData puts
                            // it back to zero.
                            AppManager.Instance.DataProvider.TagsToScan--;
                        }

                        if (!string.IsNullOrEmpty(newTagEpc))
                        {
                            // The indexer overwrites any value already held for this EPC, unlike
                            // the Add calls in the other branches.
                            AppManager.Instance.DataProvider.ScannedTagIDsAndValues[newTagEpc] = newTagId;
                        }

                        if (keyType.Equals(SerOrEPC.Epc))
                        {
                            // An EPC match is recorded by EPC alone. An ID match stores the key
                            // with this EPC after '$', the form the checks at the top of the
                            // method read back.
                            AppManager.Instance.DataProvider.AsTagEpc.Add(newTagEpc, expectedPositionKey);
                        }
                        else
                        {
                            AppManager.Instance.DataProvider.AsTag.Add(newTagId, expectedPositionKey + "$" + newTagEpc);
                        }

                        tagFound = true;
                    }
                    else if (!string.IsNullOrEmpty(newTagEpc))
                    {
                        // An unmatched read with an EPC is still recorded against its ID, but the
                        // method returns false for it.
                        AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(newTagEpc, newTagId);
                    }
                }
            }

            return tagFound;
        }

        /// <summary>
        /// Does the same matching and counting as the overload above, and also reports each change
        /// to tagsList. Lines removed from the list are appended to tags, and a line rewritten in
        /// place is reported through changedIndex and changedValue. Those outputs are only written
        /// on the non-GUI paths; otherwise they keep what the caller passed.
        /// </summary>
        public static bool processTag(string newTagEpc, string newTagId, string newExp, bool drawGUI, ref List<string> tagsList, ref string positionKey, ref List<string>tags, 
            ref int changedIndex, ref string changedValue)
        {
            bool tagFound = false;
            string expectedPositionKey;
            bool bothTagParts = false;
            bool epcFound = false;

            // if tag is already detected, for MULTI SCANFORMS, for performance reason just return finalI
            if (AppManager.Instance.DataProvider.AsTag.ContainsKey(newTagId))
            {
                bothTagParts = true;
                // As in the first overload, the EPC list after '$' in the AsTag entry decides
                // epcFound.
                string[] foundEpcs = AppManager.Instance.DataProvider.AsTag[newTagId].Split('$')[1].Split('^');
                for (int i = 0; i < foundEpcs.Length; i++)
                {
                    if (foundEpcs[i].Equals(newTagEpc))
                    {
                        epcFound = true;
                        break;
                    }
                }
            }

            // for performance reasons just return if we already scanned this tag candidate
            if (!AppManager.Instance.DataProvider.AsTagEpc.ContainsKey(newTagEpc))
            {
                // Repeat reads of a known EPC, or of a known ID with a known EPC, skip everything
                // and return false, leaving tags and the change outputs untouched.
                if ((string.IsNullOrEmpty(newTagId)) || ((bothTagParts == false) || (epcFound == false)))
                {
                    expectedPositionKey = null;
                    SerOrEPC keyType = SerOrEPC.Ser;
                    AppManager.Instance.DataProvider.LhtEpc.TryGetValue(newTagEpc, out expectedPositionKey);

                    if (!string.IsNullOrEmpty(expectedPositionKey))
                    {
                        keyType = SerOrEPC.Epc;
                    }
                    else
                    {
                        AppManager.Instance.DataProvider.Lht.TryGetValue(newTagId, out expectedPositionKey);
                        if (!string.IsNullOrEmpty(expectedPositionKey))
                        {
                            keyType = SerOrEPC.Ser;
                        }
                    }

                    // A new EPC for a counted ID is attached without being counted again, as in
                    // the first overload.
                    if (keyType.Equals(SerOrEPC.Ser) == true && bothTagParts == true && epcFound == false)
                    {
                        AppManager.Instance.DataProvider.AsTag[newTagId] = AppManager.Instance.DataProvider.AsTag[newTagId] + "^" + newTagEpc;
                        AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(newTagEpc, newTagId);
                        tagFound = true;
                    }
                    else if (!string.IsNullOrEmpty(expectedPositionKey))
                    {
                        SummaryCount summaryCount = null;
                        positionKey = string.Empty;
                        string eltemexType = string.Empty;
                        string eltemexSubType = string.Empty;

                        // The GUI maps the "pld|type|subtype" key to the sequence-1 GuiXYKey, just
                        // as above.
                        if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                        {
                            string[] positionKeyParts = expectedPositionKey.Split('|');
                            string pld = positionKeyParts[0];
                            eltemexType = positionKeyParts[1];
                            eltemexSubType = positionKeyParts[2];

                            EquipmentPositionAttributes positionAttributes = null;
                            if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(new EquipmentPosition(pld, 1, eltemexType, eltemexSubType), out positionAttributes))
                            {
                                positionKey = positionAttributes.GuiXYKey;
                            }
                        }
                        else
                        {
                            positionKey = expectedPositionKey;
                        }

                        // If the location is missing or expects nothing more, the read is recorded
                        // below, but counts, lookup tables and the three change outputs stay as
                        // they are.
                        if (AppManager.Instance.DataProvider.PldSummaryCounts.TryGetValue(positionKey, out summaryCount) && summaryCount.ExpectedCount > 0)
                        {
                            if (summaryCount.ExpectedCount == 1)
                            {
                                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                                {
                                    // The GUI path leaves tags, changedIndex and changedValue
                                    // untouched.
                                    summaryCount.decrementExpectedCount();

                                    EquipmentTag tag = new EquipmentTag(eltemexType, eltemexSubType, newTagId);
                                    string exp;
                                    if (!string.IsNullOrEmpty(newExp))
                                    {
                                        exp = newExp;
                                    }
                                    else
                                    {
                                        exp = getTagExp(tag);
                                    }
                                    summaryCount.addTag(tag, exp);

                                    if (!drawGUI)
                                    {
                                        positionKey = string.Empty;
                                    }
                                }
                                else
                                {
                                    EquipmentPositionAttributes positionAttributes = null;
                                    if (AppManager.Instance.DataProvider.Aircraft.DisplayAreaNames && AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(
                                                                   new EquipmentPosition(summaryCount.Pld, 1, summaryCount.EltemexType, summaryCount.EltemexSubType), out positionAttributes))
                                    {
                                        if (--AppManager.Instance.DataProvider.AreaCounts[positionAttributes.AreaName] == 0)
                                        {
                                            tagsList.Remove("[" + positionAttributes.AreaName + "]");
                                            // The removed area header is appended to tags too, so
                                            // the caller learns every line that left tagsList.
                                            tags.Add("[" + positionAttributes.AreaName + "]");
                                        }
                                    }

                                    tagsList.Remove(summaryCount.DisplayField);
                                    // tags receives removed lines in the order they were taken
                                    // out, so an area header, when removed, comes before the
                                    // location's own line.
                                    tags.Add(summaryCount.DisplayField);
                                    summaryCount.decrementExpectedCount();
                                }
                            }
                            else
                            {
                                if (!AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                                {
                                    string currentListEntry = new StringBuilder("(").Append(summaryCount.ExpectedCount.ToString()).Append(") ").Append(summaryCount.DisplayField).ToString();
                                    string replacement = summaryCount.ExpectedCount.Equals(2) ? summaryCount.DisplayField :
                                                    new StringBuilder("(").Append((summaryCount.ExpectedCount - 1).ToString()).Append(") ").Append(summaryCount.DisplayField).ToString();

                                    int index = tagsList.IndexOf(currentListEntry);
                                    tagsList[index] = replacement;
                                    // The caller gets the position and new text of the rewritten
                                    // line, for example the old index of "(3) X" with the value
                                    // "(2) X".
                                    changedIndex = index;
                                    changedValue = replacement;
                                }
                                else
                                {
                                    EquipmentTag tag = new EquipmentTag(eltemexType, eltemexSubType, newTagId);
                                    summaryCount.addTag(tag, getTagExp(tag));
                                }
                                summaryCount.decrementExpectedCount();
                            }

                            if (keyType.Equals(SerOrEPC.Epc))
                            {
                                AppManager.Instance.DataProvider.LhtEpc.Remove(newTagEpc);
                            }
                            else
                            {
                                AppManager.Instance.DataProvider.Lht.Remove(newTagId);
                            }

                            AppManager.Instance.DataProvider.IsTagAdded = true;
                            AppManager.Instance.DataProvider.TagsToScan--;
                        }

                        if (!string.IsNullOrEmpty(newTagEpc))
                        {
                            AppManager.Instance.DataProvider.ScannedTagIDsAndValues[newTagEpc] = newTagId;
                        }

                        if (keyType.Equals(SerOrEPC.Epc))
                        {
                            AppManager.Instance.DataProvider.AsTagEpc.Add(newTagEpc, expectedPositionKey);
                        }
                        else
                        {
                            // This entry is what later reads of the same ID compare their EPC
                            // against.
                            AppManager.Instance.DataProvider.AsTag.Add(newTagId, expectedPositionKey + "$" + newTagEpc);
                        }

                        tagFound = true;
                    }
                    else if (!string.IsNullOrEmpty(newTagEpc))
                    {
                        AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(newTagEpc, newTagId);
                    }
                }
            }

            return tagFound;
        }

        /// <summary>
        /// Returns every table and flag processTag uses to its starting state: lookup and result
        /// tables, summary and area counts are emptied, the flags are cleared and TagsToScan is set
        /// to zero. Lht and LhtEpc must be filled again before processTag can match anything.
        /// </summary>
        public static void resetMultiScanData()
        {
            AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Clear();
            AppManager.Instance.DataProvider.AsTag.Clear();
            AppManager.Instance.DataProvider.Lht.Clear();
            AppManager.Instance.DataProvider.AsTagEpc.Clear();
            AppManager.Instance.DataProvider.LhtEpc.Clear();
            AppManager.Instance.DataProvider.PldSummaryCounts.Clear();
            AppManager.Instance.DataProvider.AreaCounts.Clear();
            AppManager.Instance.DataProvider.IsTagAdded = false;
            AppManager.Instance.DataProvider.IsListLoaded = false;
            AppManager.Instance.DataProvider.TagsToScan = 0;
            AppManager.Instance.DataProvider.RfidScanPerformed = false;
        }

        /// <summary>
        /// Finds the value of a three-letter TEI code in a TEI string and returns whether it was
        /// found, with the value in teiValue (empty if not). A match needs the upper-cased entry to
        /// start with requiredTei and a space, and requiredTei itself is compared as given. For
        /// example "ABC 12*DEF x9" with "DEF" gives "X9", since the value is upper-cased too. If
        /// several entries match, the last one wins.
        /// </summary>
        public static bool extractTeiValueFromTeiString(string teiString, string requiredTei, out string teiValue)
        {
            char[] seperators = { '*', '/' };
            string[] simpleTeiSplit = teiString.Split(seperators);

            List<string> teis = new List<string>();

            // either all the TEIS are seperated by '*', or all by '/', or optionally entire string is just a simple AIN TEI
            if (simpleTeiSplit.Length == 1)
            {
                // Without '*' or '/' the list holds at most one start, the first place requiredTei
                // occurs, and the entry runs from there to the end of the string, trimmed: "XX DEF
                // 5" with "DEF" gives "DEF 5" and so the value "5".
                List<int> teiRowStartIndexList = new List<int>();

                int i = teiString.IndexOf(requiredTei);
                if (i > -1) { teiRowStartIndexList.Add(i); }

                teiRowStartIndexList.Sort();
                for (int j = 0; j < teiRowStartIndexList.Count; j++)
                {
                    int stIndex = teiRowStartIndexList[j];
                    if (j == teiRowStartIndexList.Count - 1)
                    {
                        teis.Add(teiString.Substring(stIndex).Trim());
                    }
                    else
                    {
                        teis.Add(teiString.Substring(stIndex, teiRowStartIndexList[j + 1] - stIndex).Trim());
                    }
                }
            }
            else
            {
                foreach (string Tei in simpleTeiSplit)
                {
                    // With separators, an entry is kept when its first three characters equal
                    // requiredTei exactly, case included; NUL characters are stripped from kept
                    // entries.
                    if (Tei.Length >= 3 && requiredTei.Equals(Tei.Substring(0, 3)))
                    {
                        teis.Add(Tei.Replace("\0",""));
                    }
                }
            }

            bool teiValueFound = false;
            teiValue = string.Empty;

            if (teis.Count > 0)
            {
                for (int indx = 0; indx < teis.Count; indx++)
                {
                    try
                    {
                        // Entries shorter than four characters make Substring throw; the empty
                        // catch skips them and the loop goes on.
                        if ((teis[indx].ToUpper()).Substring(0, 4).Equals(requiredTei + " "))
                        {
                            teiValue = teis[indx].Substring(4).ToUpper();
                            teiValueFound = true;
                        }
                    }
                    catch
                    { }
                }
            }

            return teiValueFound;
        }

        /// <summary>
        /// Returns the trimmed AircraftReg of the first entry in CurrentFiles whose IdKey equals
        /// SelectedIdKey, or an empty string if none does.
        /// </summary>
        public static string getSelectedAircraftReg()
        {
            foreach (FileDescription filedesciption in AppManager.Instance.Settings.CurrentFiles)
            {
                if (AppManager.Instance.Settings.SelectedIdKey == filedesciption.IdKey)
                {
                    return filedesciption.AircraftReg.Trim();
                }
            }
            return string.Empty;
        }

        public static double getUnscannedTagsPercentage()
        {
            double percentage = 0;
            try
            {
                // Multiplying by 1.0 makes the division floating point: 25 unscanned of 200
                // expected gives 2500 / 200.0 = 12.5. With ExpectedTagsCount at zero, floating
                // division yields infinity or NaN instead of throwing.
                percentage = (UnscannedTags * 100) / ((ExpectedTagsCount * 1.0));
            }
            catch
            {
                percentage = 0;
            }

            return percentage;
        }

        /// <summary>
        /// Adds up Qty over the part's sub-components, so entries with Qty 2 and 3 give 5, and a
        /// part not in Parts gives 0. The total equals the number of entries getPartSubComponents
        /// produces for the same part.
        /// </summary>
        public static int getPartSubComponentsCount(string eltemexType, string eltemexSubType, string pno)
        {
            int partSubComponentsCount = 0;

            PartDetail partDetail;
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail))
            {

                partSubComponentsCount = 0;
                foreach (KeyValuePair<int, PartSubComponentDetail> s in partDetail.SubComponents)
                {
                    partSubComponentsCount += s.Value.Qty;
                }

            }

            return partSubComponentsCount;
        }

        /// <summary>
        /// Expands each sub-component into Qty separate entries keyed from 1 upward, all pointing
        /// at the same detail object: Qty 2 for A then Qty 1 for B gives {1: A, 2: A, 3: B}. Order
        /// follows the enumeration of the part's SubComponents, and an unknown part gives an empty
        /// dictionary.
        /// </summary>
        public static void getPartSubComponents(string eltemexType, string eltemexSubType, string pno, out Dictionary<int, PartSubComponentDetail> subComponents)
        {
            subComponents = new Dictionary<int, PartSubComponentDetail>();

            PartDetail partDetail;
            int subComponentsCounter = 1;
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail))
            {
                foreach (KeyValuePair<int, PartSubComponentDetail> s in partDetail.SubComponents)
                {
                    for (int i = 0; i < s.Value.Qty; i++)
                    {
                        subComponents.Add(subComponentsCounter, s.Value);
                        subComponentsCounter += 1;
                    }
                }
            }
        }

        public static int getPartLimitsCount(string eltemexType, string eltemexSubType, string pno)
        {
            PartDetail partDetail;
            // Zero is returned both for a part missing from Parts and for one with no limits.
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail))
            {
                return partDetail.PartLimits.Count;
            }
            return 0;
        }

        /// <summary>
        /// Collects the part's limit TEI codes, trimmed, and leaves out those that are blank after
        /// trimming; an unknown part gives an empty list.
        /// </summary>
        public static List<string> getPartLimitTeiList(string eltemexType, string eltemexSubType, string pno)
        {
            List<string> partLimits = new List<string>();
            PartDetail partDetail;
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail))
            {
                foreach (KeyValuePair<int, PartLimitDetail> limit in partDetail.PartLimits)
                {
                    if (limit.Value.Tei.Trim().Length > 0)
                    {
                        partLimits.Add(limit.Value.Tei.Trim());
                    }
                }
            }

            return partLimits;
        }

        /// <summary>
        /// Produces the DMF and expiry strings to store, each yyyy-MM-dd or empty, from the dates
        /// entered and the selected type's settings. Both stay empty unless SelectedEltemexEmcheck
        /// is set.
        /// </summary>
        public static void calculateExpDmf(string eltemexType, string eltemexSubType, string Pno, bool isDmfEntered, DateTime DtDmf, bool isExpEntered, DateTime DtExp, out string dmf, out string exp)
        {
            exp = string.Empty;
            dmf = string.Empty;
            if (AppManager.Instance.Settings.SelectedEltemexEmcheck)
            {
                //Cock pit or cabin workorder, without date manufacture
                //Cock pit or cabin workorder, with datemanufacture

                if (AppManager.Instance.Settings.SelectedEltemexAllowExpEntry == false)
                {
                    // The DMF is kept when expiry entry is allowed, or when only DMF entry is;
                    // with neither allowed it stays empty even if a date was entered.
                    if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry)
                    {
                        if (isDmfEntered == false)
                        {
                            dmf = "";
                        }
                        else
                        {
                            dmf = DtDmf.ToString("yyyy-MM-dd");
                        }
                    }
                }
                else
                {
                    if (isDmfEntered == false)
                    {
                        dmf = "";
                    }
                    else
                    {
                        dmf = DtDmf.ToString("yyyy-MM-dd");
                    }
                }

                //Calculating  exp date:
                //Cock pit or cabin workorder, without date manufacture
                //Cock pit or cabin workorder, with datemanufacture
                if (AppManager.Instance.Settings.SelectedEltemexAllowExpEntry == false)
                {
                    // With expiry entry off, an expiry is only produced when DMF entry is on and
                    // life is limited. An entered expiry is used as it is; otherwise one is
                    // derived from the DMF and the part's life through getLife and
                    // calculateExpiryDate, and with no DMF it stays empty.
                    if (AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry)
                    {
                        if (AppManager.Instance.Settings.SelectedEltemexUnlimitedLife == false)
                        {
                            if (isExpEntered == false)
                            {
                                if (isDmfEntered == false)
                                {
                                    exp = "";
                                }
                                else
                                {
                                    int lifeYears = 0;
                                    int lifeMonths = 0;
                                    getLife(eltemexType, eltemexSubType, Pno, ref lifeYears, ref lifeMonths);
                                    DateTime dtTemp = calculateExpiryDate(DtDmf, lifeYears, lifeMonths);
                                    exp = dtTemp.ToString("yyyy-MM-dd");
                                }
                            }
                            else
                            {
                                exp = DtExp.ToString("yyyy-MM-dd");
                            }
                        }
                    }
                }
                else
                {
                    //cabin workorder
                    if (isExpEntered == false)
                    {
                        // With expiry entry on, only an entered expiry is used, and nothing is
                        // derived from the DMF.
                        exp = "";
                    }
                    else
                    {
                        exp = DtExp.ToString("yyyy-MM-dd");
                    }
                }
            }
        }

        public static void getLimitLife(string eltemexType, string eltemexSubType, string pno, int partLimitId, ref int lifeYears, ref int lifeMonths)
        {
            // Both outputs are zeroed first, so a part or limit ID not in Parts leaves 0 years and
            // 0 months rather than the caller's values.
            lifeYears = 0;
            lifeMonths = 0;

            PartDetail partDetail;
            PartLimitDetail partLimit;
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail)
                 && partDetail.PartLimits.TryGetValue(partLimitId, out partLimit))
            {
                lifeYears = partLimit.Life;
                lifeMonths = partLimit.Month;
            }
        }

        /// <summary>
        /// Moves dt forward by the life when addLife is true and backward otherwise, applying years
        /// before months. For type "L" the forward result moves to the last day of its month:
        /// 2020-01-15 plus 1 year 2 months is 2021-03-15, or 2021-03-31 for "L". A backward move
        /// never snaps.
        /// </summary>
        public static DateTime calculateLimitDateFromLife(DateTime dt, int lifeYears, int lifeMonths, string dateEntryType, bool addLife)
        {
            DateTime limitDate;
            if (addLife)
            {
                // Years first matters at month ends: 2020-02-29 plus one year is 2021-02-28, and
                // one more month then gives 2021-03-28.
                limitDate = dt.AddYears(lifeYears).AddMonths(lifeMonths);
                if ("L".Equals(dateEntryType))
                {
                    // getLastDayOfMonth gets the month as two digits and the year as text; its
                    // string result is parsed and used as the day.
                    string lastDayOfMonth = getLastDayOfMonth(limitDate.Month.ToString("00"), limitDate.Year.ToString());
                    limitDate = new DateTime(limitDate.Year, limitDate.Month, int.Parse(lastDayOfMonth));
                }
            }
            else
            {
                limitDate = dt.AddYears((lifeYears * (-1))).AddMonths((lifeMonths * (-1)));
            }
            return limitDate;
        }

        /// <summary>
        /// Builds one flush line for the sub-components. Each becomes eight '^'-separated fields
        /// passed through getData: its key, SubComponentId, Occurrence, Pno, Ser, Dmf, Exp and its
        /// limits line, with '#' between sub-components. A null or empty dictionary gives an empty
        /// string.
        /// </summary>
        public static string buildDataFlushSubComponentDetailsLine(Dictionary<int, SubComponentDetails> subComponents)
        {
            string dataFlushSubComponentDetailsLine = string.Empty;
            if (subComponents != null)
            {
                foreach (KeyValuePair<int, SubComponentDetails> subComponent in subComponents)
                {
                    dataFlushSubComponentDetailsLine += getData(subComponent.Key.ToString()) + "^" + getData(subComponent.Value.SubComponentId.ToString()) + "^" +
                        getData(subComponent.Value.Occurrence.ToString()) + "^" + getData(subComponent.Value.Pno) + "^" + getData(subComponent.Value.Ser) + "^" +
                        getData(subComponent.Value.Dmf) + "^" + getData(subComponent.Value.Exp) + "^" +
                        getData(buildDataFlushLimitsLine(subComponent.Value.Limits)) + "#";
                }
            }
            // Each entry ends with '#', so trimming the end removes the last separator; TrimEnd
            // also strips any other '#' characters at the very end.
            return dataFlushSubComponentDetailsLine.TrimEnd('#');
        }

        /// <summary>
        /// Limits are written as "id+date" pairs joined by '~', so two limits give "1+d1~2+d2", and
        /// null gives an empty string. The result is embedded as the last '^' field of a
        /// sub-component, so the separators nest as '#', '^', '~', '+'.
        /// </summary>
        public static string buildDataFlushLimitsLine(Dictionary<int, LimitDetail> limits)
        {
            string limitDetails = string.Empty;
            if (limits != null)
            {
                foreach (KeyValuePair<int, LimitDetail> limit in limits)
                {
                    limitDetails += limit.Value.LimitId + "+" + limit.Value.LimitDate + "~";
                }
            }
            return limitDetails.TrimEnd('~');
        }

        /// <summary>
        /// Checks one date and returns false with a message in errMsg when it fails. desc chooses
        /// the rule: "DMF" for a manufacture date, "EXP" for an expiry, anything else for a limit
        /// date checked with the part's life. A true result may still carry a warning in errMsg
        /// when the limit falls before the check date; otherwise errMsg keeps what was passed.
        /// addDate tells the caller whether the date should be stored at all.
        /// </summary>
        public static bool validateDate(DateTime thisDate, bool thisDateEntered, string desc, bool pastDates, bool required, bool showMessage, string dateEntryType, string dmf, string exp, 
                                        int lifeYears, int lifeMonths, bool showWarning, ref bool addDate, ref string errMsg)
        {
            addDate = true;
            string validationDescription = desc;
            if (required)
            {
                if (!thisDateEntered || thisDate == DtBlankDate)
                {
                    // The message uses desc as passed, since the readable names are only chosen
                    // below.
                    errMsg = string.Format("{0} is required. Please enter", validationDescription);
                    return false;
                }
            }

            DateTime dmfDate = DtBlankDate;

            if (desc.Equals("DMF"))
            {
                validationDescription = "Manufacture Date";
                // A blank date skips this check.
                if (!thisDate.Equals(DtBlankDate) && thisDate > DateTime.Today)
                {
                    errMsg = validationDescription + " should be less than today's date.";
                    return false;
                }

                // Also rejects a year after this one, or a later month within this year. The rule
                // that the date may not be after today is waived only for type "L".
                bool isValidManufactureDate = ("L".Equals(dateEntryType) || thisDate <= DateTime.Today)
                    && thisDate.Year <= DateTime.Today.Year && (thisDate.Year != DateTime.Today.Year || thisDate.Month <= DateTime.Today.Month);
                if (!isValidManufactureDate)
                {
                    errMsg = "Invalid Manufacture Date. Please re-enter";
                    return false;
                }
            }
            else if (desc.Equals("EXP"))
            {
                validationDescription = "Expiry Date";
                // A blank date skips this check, and an expiry equal to today passes, since only
                // earlier dates fail.
                if (!thisDate.Equals(DtBlankDate) && thisDate < DateTime.Today)
                {
                    errMsg = validationDescription + " should be greater than today's date.";
                    return false;
                }
            }
            else
            {
                bool isDateEntered = false;
                // The DMF string is parsed so that a date in the past can be compared with it; if
                // it yields the blank date, that comparison is skipped.
                dmfDate = getDateFromString(dmf, ref isDateEntered);
                getDateFromString(exp, ref isDateEntered);

                if (thisDate != DtBlankDate)
                {
                    // With pastDates the entered date must lie between the DMF and today. The life
                    // is then added, so the checks below apply to the resulting limit date: a date
                    // of 2023-06-10 with a 1-year life is checked as 2024-06-10.
                    if (pastDates)
                    {
                        if (thisDate > DateTime.Today)
                        {
                            errMsg = validationDescription + " should be less than today's date.";
                            return false;
                        }
                        if (dmfDate != DtBlankDate)
                        {
                            if (thisDate < dmfDate)
                            {
                                errMsg = validationDescription + " should be greater than date of manufacture.";
                                return false;
                            }
                        }
                        // The message text gets the interval appended, naming both years and
                        // months only when both are above zero.
                        if (lifeYears > 0 && lifeMonths > 0)
                        {
                            validationDescription += string.Format("  plus the interval of {0} years and {1} months", lifeYears, lifeMonths);
                        }
                        else if (lifeMonths > 0)
                        {
                            validationDescription += string.Format("  plus the interval of {0} months", lifeMonths);
                        }
                        else if (lifeYears > 0)
                        {
                            validationDescription += string.Format("  plus the interval of {0} years", lifeYears);
                        }
                        thisDate = calculateLimitDateFromLife(thisDate, lifeYears, lifeMonths, dateEntryType, true);
                    }
                    // Without pastDates the entered date itself is the limit and must not be
                    // before today.
                    if (thisDate < DateTime.Today)
                    {
                        errMsg = validationDescription + " should be greater than today's date.";
                        return false;
                    }

                    if (showWarning && thisDate < AppManager.Instance.DataProvider.CheckDate)
                    {
                        // This is only a warning: errMsg is set but the method goes on to return
                        // true.
                        errMsg = validationDescription + " is before the next check date.";
                    }
                }
            }

            if ((required && !showMessage && !thisDateEntered))
            {
                addDate = false;
            }
            else if (!required && !dateEntryType.Equals("C"))
            {
                // An optional date, unless its type is "C", is marked not to add when it was not
                // entered or is blank; type "C" dates keep addDate true even when blank.
                if (!thisDateEntered || thisDate == DtBlankDate)
                {
                    addDate = false;
                }
            }

            return true;
        }
    }
}
