/*
 * Rebuilds a scan session from pipe-delimited saved-file records and keeps the tag lists and
 * per-position counts in step as tags are scanned, moved or swapped. Every method is static and
 * works on shared state in AppManager.Instance's DataProvider and Settings, so one call's changes
 * are seen by the next. The loaders fill ScannedTags, STagAttributes, STagForHex,
 * PldEltemexSubTypeSummary and ManualCheckCount, and resetStructuresAfterClearing empties these
 * structures. After a scan, tags move between the to-scan maps Lht and LhtEpc and the scanned maps
 * AsTag and AsTagEpc, and TagsToScan and PldSummaryCounts are adjusted to match.
 */
using AeroCheckSharedLib.Data;
using System.Collections.Generic;
using System;
using System.Text;
using System.Globalization;

namespace AeroCheckSharedLib.Utilities
{
    public partial class EltemexUtilShared
    {
        /// <summary>
        /// Returns the scanned-tag structures and the selection settings to their empty starting
        /// state so a different data file can be loaded.
        /// </summary>
        public static void resetStructuresAfterClearing()
        {
            //  reset any structures related to scanned tags outside of DataProvider
            AppManager.Instance.DataProvider.ScannedTags.Clear();
            clearScannedTagAttributes();

            //  if manual check the first tag
            AppManager.Instance.Settings.ManualCheckCount = 0;

            AppManager.Instance.DataProvider.PositionForTag.Clear();
            AppManager.Instance.DataProvider.TagInPosition.Clear();

            //  DataProvider - remove scanned PN info
            AppManager.Instance.DataProvider.PositionForPart.Clear();
            AppManager.Instance.DataProvider.PartInPosition.Clear();

            AppManager.Instance.DataProvider.TagMoveList.Clear();
            AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.Clear();
            // Both keys become -1, so they compare equal and getRegAndTypeFileName reports the
            // data as already loaded until SelectedIdKey is set to a real key.
            AppManager.Instance.Settings.SelectedIdKey = -1;
            AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = false;

            AppManager.Instance.Settings.LoadedIdKey = -1;

        }

        /// <summary>
        /// Reads the header record into the Aircraft fields. The first three fields are required,
        /// and a header with fewer than three throws IndexOutOfRangeException. Fields 3 to 5 are
        /// optional; for example, "a|b|c" sets LastHandheldAction to "Induction" and leaves the
        /// certification user and pin null.
        /// </summary>
        public static void loadDataFileHeaderLine(string header)
        {

            // Removes carriage returns so that a line read with a CRLF ending does not leave '\r'
            // on the last field.
            header = header.Replace("\r", "");
            string[] sparsed = header.Split('|');
            AppManager.Instance.DataProvider.Aircraft.Mechanic = sparsed[0];
            AppManager.Instance.DataProvider.Aircraft.CheckDateTime = sparsed[1];
            AppManager.Instance.DataProvider.Aircraft.ServerDateTime = sparsed[2];
            if (sparsed.Length > 3)
            {
                AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = sparsed[3];
            }
            else
            {
                AppManager.Instance.DataProvider.Aircraft.LastHandheldAction = "Induction";
            }
            if ((sparsed.Length > 4))
            {
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = sparsed[4];
            }
            else
            {
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = null;
            }
            if ((sparsed.Length > 5))
            {
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = sparsed[5];
            }
            else
            {
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = null;
            }
        }

        /// <summary>
        /// Parses one saved tag record into an EltemexReadTag and registers it in ScannedTags, the
        /// tag-attribute maps, the per-position summary and the manual-check count. Records with 11
        /// to 23 fields are accepted. A record of any other length is ignored without an error.
        /// </summary>
        public static void loadDataFileReadTagsLine(string strRec, string key, Counts c)
        {
            strRec = strRec.Replace("\r", "");
            string[] sparsed = strRec.Split("|".ToCharArray());
            // Fields 0 to 10 are required. Fields 11 and above were appended to the format over
            // time, so each one is read only when the record is long enough, and an absent field
            // leaves the tag's default value.
            if (sparsed.Length > 10 && sparsed.Length <= 23)
            {
                EltemexReadTag eltemexReadTag = new EltemexReadTag();
                eltemexReadTag.Tag = sparsed[0];
                eltemexReadTag.Pno = sparsed[1];
                eltemexReadTag.Ser = sparsed[2];
                eltemexReadTag.Dmf = sparsed[3];
                eltemexReadTag.Exp = sparsed[4];
                string pld = sparsed[5];
                // skip sparsed[6]
                eltemexReadTag.TagOff = sparsed[7];
                // skip sparsed[8]
                eltemexReadTag.EltemexSubType = sparsed[9];
                // Field 10 must be an integer sequence number; int.Parse throws FormatException
                // otherwise, and the tag is not registered.
                int pldSequence = int.Parse(sparsed[10]);
                if (sparsed.Length > 11)
                {
                    eltemexReadTag.Epc = sparsed[11];
                }
                if (sparsed.Length > 12)
                {
                    // A flag is true only for exactly "Y"; "y", "N" and an empty field all give
                    // false.
                    eltemexReadTag.TagDamaged = sparsed[12].Equals("Y");
                }
                if (sparsed.Length > 13)
                {
                    eltemexReadTag.EltemexType = sparsed[13];
                }
                // skip sparsed[14]
                if (sparsed.Length > 15)
                {
                    eltemexReadTag.SwapConfirmed = sparsed[15].Equals("Y");
                }
                if (sparsed.Length > 16)
                {
                    eltemexReadTag.ScanItemManuallyChecked = sparsed[16].Equals("Y");
                }
                if (sparsed.Length > 17)
                {
                    eltemexReadTag.Ain = sparsed[17];
                }
                if (sparsed.Length > 18)
                {
                    eltemexReadTag.Action = sparsed[18];
                }
                if (sparsed.Length > 19)
                {
                    eltemexReadTag.Bid = sparsed[19];
                }
                if (sparsed.Length > 20)
                {
                    eltemexReadTag.RequireSecondSetOfEyes = sparsed[20].Equals("Y");
                }

                if (sparsed.Length > 21)
                {
                    string limits = sparsed[21];
                    // A non-blank limits field is parsed into a temporary dictionary, which is
                    // then copied. A blank field sets Limits to null, and an absent field leaves
                    // Limits unchanged.
                    if (limits.Trim().Length > 0)
                    {
                        Dictionary<int, LimitDetail> tmpLimits = new Dictionary<int, LimitDetail>();
                        loadDataFileReadLimitsLine(limits.Trim(), ref tmpLimits);
                        if (tmpLimits != null)
                        {
                            eltemexReadTag.Limits = new Dictionary<int, LimitDetail>(tmpLimits);
                        }
                    }
                    else
                    {
                        eltemexReadTag.Limits = null;
                    }
                }

                if (sparsed.Length > 22)
                {
                    string subComponents = sparsed[22];
                    // Sub-components follow the same rule as limits: parse when non-blank, null
                    // when blank, unchanged when the field is absent.
                    if (subComponents.Trim().Length > 0)
                    {
                        Dictionary<int, SubComponentDetails> tmpSubComponents = new Dictionary<int, SubComponentDetails>();
                        loadDataFileReadSubComponentsLine(subComponents.Trim(), ref tmpSubComponents);
                        if (tmpSubComponents != null)
                        {
                            eltemexReadTag.SubComponents = new Dictionary<int, SubComponentDetails>(tmpSubComponents);
                        }
                    }
                    else
                    {
                        eltemexReadTag.SubComponents = null;
                    }
                }

                // The position key combines the PLD, the sequence and the type and sub-type, so
                // the same PLD with a different sequence is a separate ScannedTags entry.
                EquipmentPosition equipmentPosition = new EquipmentPosition(pld, pldSequence, eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType);


                // key and c are value parameters, so the reassignments here and the out use of c
                // in TryGetValue change only local copies and never the caller's arguments.
                key = equipmentPosition.PldEltemexSubTypeSummaryKey;
                if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(key, out c))
                {
                    c.incrementScannedCounter();
                }
                else
                {
                    // A new summary entry is created only when the position has attributes. A tag
                    // at an unknown position is still added to ScannedTags but is not counted in
                    // any summary.
                    EquipmentPositionAttributes epa = null;
                    if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(equipmentPosition, out epa))
                    {
                        c = new Counts();
                        c.Pld = equipmentPosition.Pld;
                        c.AreaType = epa.AreaType;
                        c.EltemexType = equipmentPosition.EltemexType;
                        c.EltemexSubType = equipmentPosition.EltemexSubType;
                        c.DisplayField = epa.DisplayField;
                        c.incrementScannedCounter();
                        AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.Add(key, c);
                    }
                }

                AppManager.Instance.DataProvider.ScannedTags.Add(equipmentPosition, eltemexReadTag);
                // Also indexes the tag's attributes by EquipmentTag and, when the EPC is present,
                // by EPC, so later EPC reads can be resolved to this tag.
                addScannedTagAttributes(eltemexReadTag);

                // Counts tags that must be checked by hand: manual-check types always count, and
                // scan-and-manual-check types count only when no tag ID was saved.
                if (isManualCheck(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType) ||
                    (isScanAndManualCheck(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType) &&
                     string.IsNullOrEmpty(eltemexReadTag.Tag)))
                {
                    AppManager.Instance.Settings.ManualCheckCount++;
                }
            }

        }

        /// <summary>
        /// Parses a cleared-duplicates record written by buildClearedDuplicatesLine back into two
        /// positions. Both outputs are reset to null first, so a caller can test for null to detect
        /// a malformed record.
        /// </summary>
        public static void loadClearedDuplicatesLine(string strRec, ref EquipmentPosition equipmentPosition1, ref EquipmentPosition equipmentPosition2)
        {
            equipmentPosition1 = null;
            equipmentPosition2 = null;
            strRec = strRec.Replace("\r", "");
            string[] sparsed = strRec.Split("|".ToCharArray());
            // Only a record with exactly eight fields is accepted. A non-integer sequence field
            // throws FormatException.
            if (sparsed.Length == 8)
            {
                equipmentPosition1 = new EquipmentPosition(sparsed[0], int.Parse(sparsed[1]), sparsed[2], sparsed[3]);
                equipmentPosition2 = new EquipmentPosition(sparsed[4], int.Parse(sparsed[5]), sparsed[6], sparsed[7]);
            }
        }

        /// <summary>
        /// Writes the two positions as eight pipe-separated fields, for example "A|1|T|S|B|2|T|S".
        /// No field may contain '|', because loadClearedDuplicatesLine requires exactly eight
        /// fields to read the record back.
        /// </summary>
        public static string buildClearedDuplicatesLine(EquipmentPosition equipmentPosition1, EquipmentPosition equipmentPosition2)
        {
            //[PldId]|[PldSequence]|[EltemexType]|[EltemexSubType]|[PldId]|[PldSequence]|[EltemexType]|[EltemexSubType]

            StringBuilder toReturn = new StringBuilder();
            toReturn.Append(equipmentPosition1.Pld);
            toReturn.Append("|");
            toReturn.Append(equipmentPosition1.PldSequence.ToString());
            toReturn.Append("|");
            toReturn.Append(equipmentPosition1.EltemexType);
            toReturn.Append("|");
            toReturn.Append(equipmentPosition1.EltemexSubType);
            toReturn.Append("|");
            toReturn.Append(equipmentPosition2.Pld);
            toReturn.Append("|");
            toReturn.Append(equipmentPosition2.PldSequence.ToString());
            toReturn.Append("|");
            toReturn.Append(equipmentPosition2.EltemexType);
            toReturn.Append("|");
            toReturn.Append(equipmentPosition2.EltemexSubType);
            return toReturn.ToString();
        }

        /// <summary>
        /// Indexes a scanned tag's attributes by type, sub-type and tag ID, and also by EPC when
        /// one is present. Any exception is discarded, so a tag that cannot be indexed does not
        /// stop the caller.
        /// </summary>
        public static void addScannedTagAttributes(EltemexReadTag eltemexReadTag)
        {
            try
            {
                EquipmentTag equipmentTag = new EquipmentTag(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType, eltemexReadTag.Tag);
                EquipmentTagAttributes equipmentTagAttributes = new EquipmentTagAttributes(eltemexReadTag.Epc,
                                                                                           eltemexReadTag.Pno,
                                                                                           eltemexReadTag.Ser,
                                                                                           eltemexReadTag.Exp,
                                                                                           eltemexReadTag.Dmf,
                                                                                           eltemexReadTag.AdjustedExp,
                                                                                           eltemexReadTag.NotAccomplished,
                                                                                           eltemexReadTag.Ain,
                                                                                           null,
                                                                                           null,
                                                                                           eltemexReadTag.Bid
                                                                                           );

                // Assigning through the indexer replaces the attributes of a tag that was already
                // indexed instead of throwing on a duplicate.
                AppManager.Instance.DataProvider.STagAttributes[equipmentTag] = equipmentTagAttributes;
                if (!string.IsNullOrEmpty(eltemexReadTag.Epc))
                {
                    AppManager.Instance.DataProvider.STagForHex[eltemexReadTag.Epc] = equipmentTag;
                }
            }
            catch { }
        }

        /// <summary>
        /// Removes the two index entries made by addScannedTagAttributes, rebuilding the key from
        /// the same three tag fields. Exceptions are discarded here too.
        /// </summary>
        public static void removeScannedTagAttributes(EltemexReadTag eltemexReadTag)
        {
            try
            {
                AppManager.Instance.DataProvider.STagAttributes.Remove(new EquipmentTag(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType, eltemexReadTag.Tag));
                if (!string.IsNullOrEmpty(eltemexReadTag.Epc))
                {
                    AppManager.Instance.DataProvider.STagForHex.Remove(eltemexReadTag.Epc);
                }
            }
            catch { }
        }


        /// <summary>
        /// Reads a tag-move record of the form tag|pld|sequence|type|subtype and passes the
        /// resulting position and tag to updateExpected. The record needs at least five fields and
        /// an integer sequence, or this method throws.
        /// </summary>
        public static void updateMovedTagsPosition(string strRec)
        {
            strRec = strRec.Replace("\r", "");
            string[] sparsed = strRec.Split("|".ToCharArray());
            EquipmentPosition equipmentPosition = new EquipmentPosition(sparsed[1], int.Parse(sparsed[2]), sparsed[3], sparsed[4]);
            EquipmentTag equipmentTag = new EquipmentTag(sparsed[3], sparsed[4], sparsed[0]);
            updateExpected(equipmentPosition, equipmentTag);
        }

        /// <summary>
        /// After a rescan, adds each scanned tag whose saved position is not already in
        /// ScannedTags. Returns 1 when this work ran, or -1 when nothing was scanned or no tag was
        /// added. log is appended to only when DebugLevel is non-zero.
        /// </summary>
        public static int doPostMaintenance(bool reScan, ref string log)
        {
            // Work runs only when at least one of AsTagEpc and AsTag has entries and
            // DataProvider.IsTagAdded is set.
            if (AppManager.Instance.DataProvider.AsTag.Count > 0 ||
                AppManager.Instance.DataProvider.AsTagEpc.Count > 0)
            {
                if (AppManager.Instance.DataProvider.IsTagAdded)
                {
                    if (AppManager.Instance.Settings.DebugLevel != 0)
                    {
                        int scannedCount = AppManager.Instance.DataProvider.AsTag.Count +
                                           AppManager.Instance.DataProvider.AsTagEpc.Count;
                        log += "\r\nScan Complete. Counted tags: " + scannedCount + ".";
                    }

                    // At some point in time, the expected tags were scanned.  If these tags are in the same position now, they
                    // will be removed off of the expected list.  It there are any tags that are left, it will indicate that they
                    // were installed and can be converted from Expected to Scanned
                    foreach (KeyValuePair<string, string> kvp in AppManager.Instance.DataProvider.AsTagEpc)
                    {
                        // Keys of AsTagEpc are EPCs; their position values are not used in this
                        // loop.
                        string epc = kvp.Key;
                        if (AppManager.Instance.Settings.DebugLevel != 0)
                        {
                            log += "\r\nRead tag <" + epc + ">";
                        }
                        bool isInScannedList = false;

                        EquipmentTag equipmentTag = null;
                        // Resolves the EPC through the scanned-tag index first and the
                        // expected-tag index second. A tag counts as already present only if its
                        // recorded position is still a key of ScannedTags.
                        if (AppManager.Instance.DataProvider.STagForHex.TryGetValue(epc, out equipmentTag) ||
                            AppManager.Instance.DataProvider.TagForHex.TryGetValue(epc, out equipmentTag))
                        {
                            EquipmentPosition oldEquipmentPosition = null;
                            if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(equipmentTag, out oldEquipmentPosition))
                            {
                                if (AppManager.Instance.DataProvider.ScannedTags.ContainsKey(oldEquipmentPosition))
                                {
                                    isInScannedList = true;
                                }
                            }
                        }

                        // An EPC that neither index can resolve is skipped, because there are no
                        // attributes to build a scanned tag from.
                        if (!isInScannedList)
                        {
                            if (AppManager.Instance.Settings.DebugLevel != 0)
                            {
                                log += "\r\n.Adding tag <" + epc + ">";
                            }

                            EquipmentTag equipmentTag2 = null;
                            EltemexReadTag eltemexReadTag = new EltemexReadTag();
                            if (AppManager.Instance.DataProvider.STagForHex.TryGetValue(epc, out equipmentTag2) ||
                                AppManager.Instance.DataProvider.TagForHex.TryGetValue(epc, out equipmentTag2))
                            {
                                EquipmentPosition equipmentPosition2 = null;
                                initTagFromAttribs(equipmentTag2, ref equipmentPosition2, ref eltemexReadTag);
                                eltemexReadTag.Epc = epc;
                                addScannedTag(equipmentPosition2, eltemexReadTag);
                            }
                        }
                    }

                    // The second pass handles tags matched by tag ID. Here the tag is built
                    // directly from the ID and the type and sub-type stored in the entry, so no
                    // EPC lookup is needed to identify it.
                    foreach (KeyValuePair<string, string> kvp in AppManager.Instance.DataProvider.AsTag)
                    {
                        string id = kvp.Key;
                        //value contains the full data: position|EltemexType|EltemexSubType$EPC
                        string[] splitValues = kvp.Value.Split('$');
                        // Each value must contain '$'. For example, "P1|T|S$E1" gives EPC "E1",
                        // type "T" and sub-type "S". A value without '$' throws
                        // IndexOutOfRangeException.
                        string epc = splitValues[1];
                        //get the position only to build the equipment tag
                        string[] splitPosition = splitValues[0].Split('|');
                        string eltemexType = splitPosition[1];
                        string eltemexSubType = splitPosition[2];
                        if (AppManager.Instance.Settings.DebugLevel != 0)
                        {
                            log += "\r\nRead tag <" + id + ">";
                        }
                        bool isInScannedList = false;

                        EquipmentTag equipmentTag = new EquipmentTag(eltemexType, eltemexSubType, id);
                        EquipmentPosition oldEquipmentPosition = null;
                        if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(equipmentTag, out oldEquipmentPosition))
                        {
                            if (AppManager.Instance.DataProvider.ScannedTags.ContainsKey(oldEquipmentPosition))
                            {
                                isInScannedList = true;
                            }
                        }

                        if (!isInScannedList)
                        {
                            if (AppManager.Instance.Settings.DebugLevel != 0)
                            {
                                log += "\r\n.Adding tag <" + id + ">";
                            }
                            EltemexReadTag eltemexReadTag = new EltemexReadTag();
                            EquipmentPosition equipmentPosition = null;
                            initTagFromAttribs(equipmentTag, ref equipmentPosition, ref eltemexReadTag);
                            // initTagFromAttribs fills the tag from its stored attributes. The ID
                            // and the EPC actually read are then applied on top before the tag is
                            // added.
                            eltemexReadTag.Tag = id;
                            eltemexReadTag.Epc = epc;
                            addScannedTag(equipmentPosition, eltemexReadTag);
                        }
                    }

                    return 1;
                }
            }

            return -1;
        }

        /// <summary>
        /// Joins the registration and scan-control id with an underscore; for example, "R1" and "7"
        /// give "R1_7".
        /// </summary>
        public static string buildUploadReportEntry(string aircraftReg, string scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(aircraftReg);
            sb.Append("_");
            sb.Append(scanControlId);
            return sb.ToString();
        }

        /// <summary>
        /// Finds the data file for the selected key and copies its registration, scan-control
        /// details and check date into the settings. Returns true only when the selected key equals
        /// the loaded key; in that case nothing is changed and fileName is left as passed. It
        /// returns false both after a match and when no file matches, so callers must tell these
        /// apart through fileName.
        /// </summary>
        public static bool getRegAndTypeFileName(ref string fileName, ref string log)
        {
            // log is cleared, not appended to, so each call reports only its own progress.
            log = string.Empty;
            if (AppManager.Instance.Settings.SelectedIdKey.Equals(AppManager.Instance.Settings.LoadedIdKey))
            {
                if (AppManager.Instance.Settings.DebugLevel != 0)
                {
                    log += "Load - Already loaded -- ";
                }
                return true;
            }
            // The first file whose IdKey matches is used, and later duplicates are ignored. This
            // method does not set LoadedIdKey.
            foreach (FileDescription fd in AppManager.Instance.Settings.CurrentFiles)
            {
                if (fd.IdKey.Equals(AppManager.Instance.Settings.SelectedIdKey))
                {
                    fileName = fd.FileName;
                    if (AppManager.Instance.Settings.DebugLevel != 0)
                    {
                        log += "Load - loading " + fileName + " --";
                    }
                    AppManager.Instance.Settings.SelectedReg = fd.AircraftReg;
                    AppManager.Instance.Settings.SelectedScanControlId = fd.ScanControlId;
                    AppManager.Instance.Settings.SelectedScanControlDesc = fd.ScanControlDesc;
                    AppManager.Instance.Settings.SelectedScanControlDisplayValue = fd.DisplayValue;
                    AppManager.Instance.Settings.SelectedScanControlTotalEquipment = fd.TotalTags;
                    if (!string.IsNullOrEmpty(fd.CheckDateTime))
                    {
                        // Only the first ten characters are parsed as yyyy-MM-dd, so a trailing
                        // time part is ignored. A value shorter than ten characters, or not in
                        // that form, throws.
                        AppManager.Instance.DataProvider.CheckDate = DateTime.ParseExact(fd.CheckDateTime.Substring(0, 10), "yyyy-MM-dd", CultureInfo.CurrentCulture);
                    }
                    break;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns the current files in their original order. A null or empty operation returns
        /// every file, "S" or "T" returns only the files whose Operation matches exactly, and any
        /// other value returns an empty list.
        /// </summary>
        public static List<FileDescription> getFilteredFileList(string operation)
        {
            List<FileDescription> filteredList = new List<FileDescription>();
            foreach (FileDescription fd in AppManager.Instance.Settings.CurrentFiles)
            {
                if (string.IsNullOrEmpty(operation) || (operation.Equals("S") && operation.Equals(fd.Operation)))
                {
                    filteredList.Add(fd);
                }
                else if (string.IsNullOrEmpty(operation) || (operation.Equals("T") && operation.Equals(fd.Operation)))
                {
                    filteredList.Add(fd);
                }
            }
            return filteredList;
        }

        /// <summary>
        /// Updates the to-scan maps for one position string thePos. The old tag is removed only if
        /// it is still mapped to thePos, and the new tag is then mapped to thePos. TagsToScan is
        /// decremented for each removal and incremented for each new key.
        /// </summary>
        public static void updateUnscannedTag(string thePos, string oldTagEpc, string oldTagID, string newTagEPC, string newTagID)
        {
            bool oldTagRemoved = false;

            // The old EPC is tried first. The tag-ID map is consulted only when no EPC entry was
            // removed, so one old tag never lowers TagsToScan twice.
            if (!string.IsNullOrEmpty(oldTagEpc))
            {
                string thePosTmp = string.Empty;
                if (AppManager.Instance.DataProvider.LhtEpc.TryGetValue(oldTagEpc, out thePosTmp))
                {
                    if (thePosTmp.Equals(thePos))
                    {
                        AppManager.Instance.DataProvider.LhtEpc.Remove(oldTagEpc);
                        AppManager.Instance.DataProvider.TagsToScan--;
                        oldTagRemoved = true;
                    }
                }
            }

            if (!oldTagRemoved && !string.IsNullOrEmpty(oldTagID))
            {
                string thePosTmp = string.Empty;
                if (AppManager.Instance.DataProvider.Lht.TryGetValue(oldTagID, out thePosTmp))
                {
                    if (thePosTmp.Equals(thePos))
                    {
                        AppManager.Instance.DataProvider.Lht.Remove(oldTagID);
                        AppManager.Instance.DataProvider.TagsToScan--;
                    }
                }
            }
            // The new EPC takes precedence, and newTagID is used only when the new EPC is empty. A
            // key that is already present is just moved to thePos, and the count is unchanged. For
            // example, removing old "E1" from thePos and adding new "E2" leaves TagsToScan at its
            // previous value.
            if (!string.IsNullOrEmpty(newTagEPC))
            {
                if (AppManager.Instance.DataProvider.LhtEpc.ContainsKey(newTagEPC))
                {
                    AppManager.Instance.DataProvider.LhtEpc[newTagEPC] = thePos;
                }
                else
                {
                    AppManager.Instance.DataProvider.LhtEpc.Add(newTagEPC, thePos);
                    AppManager.Instance.DataProvider.TagsToScan++;
                }
            }
            else if (!string.IsNullOrEmpty(newTagID))
            {
                if (AppManager.Instance.DataProvider.Lht.ContainsKey(newTagID))
                {
                    AppManager.Instance.DataProvider.Lht[newTagID] = thePos;
                }
                else
                {
                    AppManager.Instance.DataProvider.Lht.Add(newTagID, thePos);
                    AppManager.Instance.DataProvider.TagsToScan++;
                }
            }
        }

        /// <summary>
        /// Moves an already-scanned tag to newPos, adjusting the expected counts and the tag
        /// membership of the old and new positions' summaries. The ref outputs are reset first and
        /// then tell the caller whether and what to redraw.
        /// </summary>
        public static void updateScannedPosition(string tagEPC, string tagId, string newPos, ref bool redisplayGUI, ref string XYKey, ref bool updateDisplay,
            ref bool recalculateDisplayedList)
        {
            redisplayGUI = false;
            XYKey = string.Empty;
            updateDisplay = false;
            recalculateDisplayedList = false;

            string thePos = string.Empty;
            // The tag's previous position is found by EPC in AsTagEpc first, then by ID in AsTag.
            if (!string.IsNullOrEmpty(tagEPC) && AppManager.Instance.DataProvider.AsTagEpc.ContainsKey(tagEPC))
            {
                thePos = AppManager.Instance.DataProvider.AsTagEpc[tagEPC];
                AppManager.Instance.DataProvider.AsTagEpc[tagEPC] = newPos;
            }
            else if (!string.IsNullOrEmpty(tagId) && AppManager.Instance.DataProvider.AsTag.ContainsKey(tagId))
            {
                // AsTag values have the form "position$epc". The stored EPC is kept when the
                // position part is replaced, and it becomes empty if the old value had no '$'.
                string currentValue = AppManager.Instance.DataProvider.AsTag[tagId];
                string[] currentSplitArray = currentValue.Split('$');
                thePos = currentSplitArray[0];
                string epc = string.Empty;
                if (currentSplitArray.Length > 1)
                {
                    epc = currentSplitArray[1];
                }
                AppManager.Instance.DataProvider.AsTag[tagId] = newPos + "$" + epc;
            }
            else if (!string.IsNullOrEmpty(tagId))
            {
                //  match of tag id not epc
                //  find the tag id
                string thePosEpc = string.Empty;
                // With no direct match, each scanned EPC is decoded to recover its tag ID. Every
                // match is collected into a '^'-joined list so that several matches can be
                // detected.
                foreach (KeyValuePair<string, string> scannedEpc in AppManager.Instance.DataProvider.AsTagEpc)
                {
                    string tmpTagId = string.Empty;
                    string tmpPartNo = string.Empty;
                    string tmpCageCode = string.Empty;
                    if (RfidUtils.extractTagData(scannedEpc.Key, AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode, out tmpCageCode, out tmpPartNo, out tmpTagId))
                    {
                        if (tmpTagId.Equals(tagId))
                        {
                            if (string.IsNullOrEmpty(thePosEpc))
                            {
                                thePosEpc = scannedEpc.Key;
                            }
                            else
                            {
                                thePosEpc = thePosEpc + "^" + scannedEpc.Key;
                            }
                        }
                    }
                }
                // The position is updated only when exactly one EPC matched. For example, "E1^E2"
                // contains '^', so an ambiguous ID changes nothing here.
                if (!string.IsNullOrEmpty(thePosEpc)  && thePosEpc.IndexOf('^') == -1)
                {
                    thePos = AppManager.Instance.DataProvider.AsTagEpc[thePosEpc];
                    AppManager.Instance.DataProvider.AsTagEpc[thePosEpc] = newPos;
                }
            }

            // An empty thePos means the previous position was not found. In that case only the new
            // position is updated below.
            if (!string.IsNullOrEmpty(thePos))
            {
                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                {
                    // With the GUI enabled, positions have the form pld|type|subtype, and this
                    // string needs at least three fields.
                    string[] sparsed = thePos.Split('|');
                    string posTmp = sparsed[0];
                    string eltemexTypeTmp = sparsed[1];
                    string eltemexSubTypeTmp = sparsed[2];
                    string XYKeyTmp = string.Empty;
                    EquipmentPositionAttributes epa = null;
                    // Attributes are looked up with sequence 1 regardless of the tag's actual
                    // sequence, so the GUI key comes from that entry.
                    if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(new EquipmentPosition(posTmp, 1, eltemexTypeTmp, eltemexSubTypeTmp), out epa))
                    {
                        XYKeyTmp = epa.GuiXYKey;
                    }
                    if (!string.IsNullOrEmpty(XYKeyTmp))
                    {
                        // The old position again expects the tag, and the tag is removed from that
                        // summary's members. An ID builds the tag directly; otherwise the EPC is
                        // resolved through the scanned index, then the expected index.
                        AppManager.Instance.DataProvider.PldSummaryCounts[XYKeyTmp].incrementExpectedCount();

                        EquipmentTag equipmentTag;
                        if (!string.IsNullOrEmpty(tagId))
                        {
                            equipmentTag = new EquipmentTag(eltemexTypeTmp, eltemexSubTypeTmp, tagId);
                        }
                        else if (!AppManager.Instance.DataProvider.STagForHex.TryGetValue(tagEPC, out equipmentTag))
                        {
                            AppManager.Instance.DataProvider.TagForHex.TryGetValue(tagEPC, out equipmentTag);
                        }

                        AppManager.Instance.DataProvider.PldSummaryCounts[XYKeyTmp].removeTag(equipmentTag);

                        // Only the WM platform is told to redraw the single summary at XYKey.
                        if (AppManager.Instance.Platform.Equals(PlatformType.WM))
                        {
                            redisplayGUI = true;
                            XYKey = XYKeyTmp;
                            updateDisplay = false;
                        }
                    }
                }
                else
                {
                    // Without the GUI, PldSummaryCounts is keyed by the full position string
                    // rather than by the GUI key.
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePos].incrementExpectedCount();
                }
            }
            // The new position is always updated, even when no previous position was found. newPos
            // must have the same pld|type|subtype form when the GUI is enabled.
            if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
            {
                string[] sparsed = newPos.Split('|');
                string posTmp = sparsed[0];
                string eltemexTypeTmp = sparsed[1];
                string eltemexSubTypeTmp = sparsed[2];
                string XYKeyTmp = string.Empty;
                EquipmentPositionAttributes epa = null;
                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(new EquipmentPosition(posTmp, 1, eltemexTypeTmp, eltemexSubTypeTmp), out epa))
                {
                    XYKeyTmp = epa.GuiXYKey;
                }
                if (!string.IsNullOrEmpty(XYKeyTmp))
                {
                    AppManager.Instance.DataProvider.PldSummaryCounts[XYKeyTmp].decrementExpectedCount();

                    EquipmentTag equipmentTag;
                    if (!string.IsNullOrEmpty(tagId))
                    {
                        equipmentTag = new EquipmentTag(eltemexTypeTmp, eltemexSubTypeTmp, tagId);
                    }
                    else if (!AppManager.Instance.DataProvider.STagForHex.TryGetValue(tagEPC, out equipmentTag))
                    {
                        AppManager.Instance.DataProvider.TagForHex.TryGetValue(tagEPC, out equipmentTag);
                    }
                    // The tag's expiry from getTagExp is stored with it, so the summary can use it
                    // with the tag.
                    AppManager.Instance.DataProvider.PldSummaryCounts[XYKeyTmp].addTag(equipmentTag, getTagExp(equipmentTag));

                    if (AppManager.Instance.Platform.Equals(PlatformType.WM))
                    {
                        redisplayGUI = true;
                        XYKey = XYKeyTmp;
                        updateDisplay = false;
                    }
                }
            }
            else
            {
                // Without the GUI, the WM and iOS platforms are asked to recalculate the displayed
                // list instead of redrawing one summary.
                AppManager.Instance.DataProvider.PldSummaryCounts[newPos].decrementExpectedCount();
                if ((AppManager.Instance.Platform.Equals(PlatformType.WM)) ||
                    (AppManager.Instance.Platform.Equals(PlatformType.IOS)))
                {
                    recalculateDisplayedList = true;
                }
            }
        }

        /// <summary>
        /// Replaces the tag expected at thePos with a newly scanned tag. The old tag goes back to
        /// the to-scan maps, the new tag moves into the scanned maps, and the summary at thePos is
        /// adjusted. Returns true when any count adjustment was made. thePosGuiXYKey is set to the
        /// GUI key used, or empty.
        /// </summary>
        public static bool updateScannedTag(string thePos, string oldTagEpc, string oldTagID, string newTagEPC, string newTagID, ref string thePosGuiXYKey)
        {
            bool oldTagOriginalPosScannedIncremented = false;
            bool oldTagOriginalPosExpectedIncremented = false;
            bool newTagOriginalPosExpectedDecremented = false;
            bool newTagOriginalPosScannedDecremented = false;
            bool decrementedManualTag = false;

            // A '^'-joined old EPC list only clears those EPCs from ScannedTagIDsAndValues. It
            // sets no flag, so the tag-ID branch below may still run.
            if (!string.IsNullOrEmpty(oldTagEpc) && oldTagEpc.IndexOf('^') > -1)
            {
                string[] tmpEpcArray = oldTagEpc.Split('^');
                foreach (string tmpEpc in tmpEpcArray)
                {
                    AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Remove(tmpEpc);
                }
            }
            else if (!string.IsNullOrEmpty(oldTagEpc) && AppManager.Instance.DataProvider.AsTagEpc.ContainsKey(oldTagEpc))
            {
                //Old EPC was expected so remove from the expected list (Form GUI)
                AppManager.Instance.DataProvider.AsTagEpc.Remove(oldTagEpc);

                //Now add it back to the list to be scanned
                AppManager.Instance.DataProvider.LhtEpc.Add(oldTagEpc, thePos);
                AppManager.Instance.DataProvider.TagsToScan++;
                if (!string.IsNullOrEmpty(oldTagEpc) && AppManager.Instance.DataProvider.ScannedTagIDsAndValues.ContainsKey(oldTagEpc))
                {
                    AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Remove(oldTagEpc);
                }
                // When this flag is set, the old tag was handled by its EPC, and the tag-ID branch
                // below is skipped so the old tag is not moved twice.
                oldTagOriginalPosScannedIncremented = true;
            }
            if (!oldTagOriginalPosScannedIncremented && !string.IsNullOrEmpty(oldTagID) && AppManager.Instance.DataProvider.AsTag.ContainsKey(oldTagID))
            {
                //Old TagId was expected so remove from the expected list (Form GUI)
                AppManager.Instance.DataProvider.AsTag.Remove(oldTagID);

                //Now add it back to the list to be scanned
                AppManager.Instance.DataProvider.Lht.Add(oldTagID, thePos);
                AppManager.Instance.DataProvider.TagsToScan++;

                oldTagOriginalPosExpectedIncremented = true;
            }
            if (!string.IsNullOrEmpty(newTagEPC) || !string.IsNullOrEmpty(newTagID))
            {
                // updateUnscannedTag takes the old tag, just added to the to-scan maps at thePos,
                // back out and places the new tag there. For example, with old "E1" in AsTagEpc
                // and new "E2" in no map, the steps change TagsToScan by +1, -1, +1 and -1, for a
                // net of 0, and "E2" ends up in AsTagEpc.
                updateUnscannedTag(thePos, oldTagEpc, oldTagID, newTagEPC, newTagID);
            }
            // Because updateUnscannedTag has just mapped the new EPC or ID in the to-scan maps,
            // one of these two branches finds it and moves it into the scanned maps.
            if (!string.IsNullOrEmpty(newTagEPC) && AppManager.Instance.DataProvider.LhtEpc.ContainsKey(newTagEPC))
            {
                //The scanned EPC WAS in the list to be scanned so we will move it to the expected list (Form GUI)
                AppManager.Instance.DataProvider.LhtEpc.Remove(newTagEPC);
                AppManager.Instance.DataProvider.TagsToScan--;

                AppManager.Instance.DataProvider.AsTagEpc.Add(newTagEPC, thePos);
                if (!AppManager.Instance.DataProvider.ScannedTagIDsAndValues.ContainsKey(newTagEPC))
                {
                    AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(newTagEPC, newTagID);
                }
                newTagOriginalPosExpectedDecremented = true;
            }
            else if (!string.IsNullOrEmpty(newTagID) && AppManager.Instance.DataProvider.Lht.ContainsKey(newTagID))
            {
                //The scanned TagId WAS in the list to be scanned so we will move it to the expected list (Form GUI)
                AppManager.Instance.DataProvider.Lht.Remove(newTagID);
                AppManager.Instance.DataProvider.TagsToScan--;

                // The AsTag value has the form "position$epc". The EPC part may be a '^'-joined
                // list, and each listed EPC is mapped to the new tag ID.
                AppManager.Instance.DataProvider.AsTag.Add(newTagID, thePos + "$" + newTagEPC);
                newTagOriginalPosScannedDecremented = true;
                if (!string.IsNullOrEmpty(newTagEPC))
                {
                    string[] epcArray = newTagEPC.Split('^');
                    foreach (string epc in epcArray)
                    {
                        if (!string.IsNullOrEmpty(epc))
                        {
                            if (!AppManager.Instance.DataProvider.ScannedTagIDsAndValues.ContainsKey(epc))
                            {
                                AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(epc, newTagID);
                            }
                        }
                    }
                }
            }
            else if (!string.IsNullOrEmpty(newTagID))
            {
                //  did not match based on the TagId.  Try based on the tag id contained in the EPC
                string newTagEpcKey = string.Empty;
                // The new tag ID is searched for among the to-scan EPCs by decoding each EPC. As
                // in updateScannedPosition, a move happens only when exactly one EPC matches.
                foreach (KeyValuePair<string, string> epcToScan in AppManager.Instance.DataProvider.LhtEpc)
                {
                    string tmpTagId = string.Empty;
                    string tmpPartNo = string.Empty;
                    string tmpCageCode = string.Empty;
                    if (RfidUtils.extractTagData(epcToScan.Key, AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode, out tmpCageCode, out tmpPartNo, out tmpTagId))
                    {
                        if (tmpTagId.Equals(newTagID))
                        {
                            if (string.IsNullOrEmpty(newTagEpcKey))
                            {
                                newTagEpcKey = epcToScan.Key;
                            }
                            else
                            {
                                newTagEpcKey = newTagEpcKey + "^" + epcToScan.Key;
                            }
                        }
                    }
                }
                if (!string.IsNullOrEmpty(newTagEpcKey) && newTagEpcKey.IndexOf('^') == -1)
                {
                    AppManager.Instance.DataProvider.LhtEpc.Remove(newTagEpcKey);
                    AppManager.Instance.DataProvider.TagsToScan--;

                    AppManager.Instance.DataProvider.AsTagEpc.Add(newTagEpcKey, thePos);
                    if (!AppManager.Instance.DataProvider.ScannedTagIDsAndValues.ContainsKey(newTagEpcKey))
                    {
                        AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(newTagEpcKey, newTagID);
                    }
                    newTagOriginalPosExpectedDecremented = true;
                }
            }
            thePosGuiXYKey = string.Empty;
            string eltemexTypeTmp = string.Empty;
            string eltemexSubTypeTmp = string.Empty;
            // The GUI key is looked up only when a count will change, using sequence 1 and the
            // pld|type|subtype parts of thePos.
            if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled && (oldTagOriginalPosScannedIncremented || oldTagOriginalPosExpectedIncremented ||
                newTagOriginalPosExpectedDecremented || newTagOriginalPosScannedDecremented))
            {
                string[] sparsed = thePos.Split('|');
                string posTmp = sparsed[0];
                eltemexTypeTmp = sparsed[1];
                eltemexSubTypeTmp = sparsed[2];
                EquipmentPositionAttributes epa = null;
                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(new EquipmentPosition(posTmp, 1, eltemexTypeTmp, eltemexSubTypeTmp), out epa))
                {
                    thePosGuiXYKey = epa.GuiXYKey;
                }
            }

            // The old tag's position again expects a tag, and the old tag is removed from its
            // summary. The tag is identified by ID when given, otherwise by EPC through the
            // scanned index, then the expected index.
            if (oldTagOriginalPosScannedIncremented || oldTagOriginalPosExpectedIncremented)
            {
                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                {
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePosGuiXYKey].incrementExpectedCount();

                    EquipmentTag equipmentTag;
                    if (!string.IsNullOrEmpty(oldTagID))
                    {
                        equipmentTag = new EquipmentTag(eltemexTypeTmp, eltemexSubTypeTmp, oldTagID);
                    }
                    else if (!AppManager.Instance.DataProvider.STagForHex.TryGetValue(oldTagEpc, out equipmentTag))
                    {
                        AppManager.Instance.DataProvider.TagForHex.TryGetValue(oldTagEpc, out equipmentTag);
                    }
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePosGuiXYKey].removeTag(equipmentTag);

                }
                else
                {
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePos].incrementExpectedCount();
                }

                decrementedManualTag = true;
            }
            // The new tag satisfies one expected tag at thePos and is added to its summary
            // together with its expiry.
            if (newTagOriginalPosExpectedDecremented || newTagOriginalPosScannedDecremented)
            {
                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                {
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePosGuiXYKey].decrementExpectedCount();

                    EquipmentTag equipmentTag;
                    if (!string.IsNullOrEmpty(newTagID))
                    {
                        equipmentTag = new EquipmentTag(eltemexTypeTmp, eltemexSubTypeTmp, newTagID);
                    }
                    else if (!AppManager.Instance.DataProvider.STagForHex.TryGetValue(newTagEPC, out equipmentTag))
                    {
                        AppManager.Instance.DataProvider.TagForHex.TryGetValue(newTagEPC, out equipmentTag);
                    }
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePosGuiXYKey].addTag(equipmentTag, getTagExp(equipmentTag));
                }
                else
                {
                    AppManager.Instance.DataProvider.PldSummaryCounts[thePos].decrementExpectedCount();
                }

                decrementedManualTag = true;
            }
            // true whenever either the old-tag or the new-tag adjustment above ran.
            return decrementedManualTag;
        }
    }
}
