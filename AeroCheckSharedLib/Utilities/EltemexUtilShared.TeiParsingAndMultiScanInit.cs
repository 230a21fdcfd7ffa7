/*
 * Builds the application's file paths, resets per-job settings and prepares the shared scan state
 * held on AppManager.Instance.DataProvider. That state covers the expected tag and part at each
 * position, the lists of tags still to scan and the summary counts per location or per Pld.
 * initExpected fills TagInPosition, and initialiseTagsOnMultiScanInit and
 * checkDifferentExpedtedTagAtPoition index it directly, so it must run before them. extractTEIs
 * splits TEI strings such as "AIN 123*PNR 555*SER 44" into entries and an agreed part number, and
 * parseDateTimes turns the various date entry fields into a DateTime. The buildDataFlush methods
 * format pipe-separated lines from the aircraft header, scanned tags and tag moves.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using AeroCheckSharedLib.Data;

namespace AeroCheckSharedLib.Utilities
{
    public partial class EltemexUtilShared
    {
        /// <summary>
        /// Each of the build...FileNamePath methods places a fixed file name under
        /// Settings.ApplicationDir through pathCombine, so the result depends on
        /// AppManager.Instance.Platform at call time; on the WD platform it is just the bare file
        /// name.
        /// </summary>
        public static string buildXmlUploadFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "scan.xml");
        }

        public static string buildFileDescFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "files.xml");
        }

        public static string buildDebugFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "trace.txt");
        }

        public static string buildUserFeedbackFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "userfeedback.xml");
        }

        // Create the key into UserFeedback
        public static string buildUserFeedbackKey(string aircraftReg, string scanControlId)
        {
            // The key is the registration and the scan control id joined by an underscore, e.g.
            // "REG1" and "C7" give "REG1_C7"; a null argument appends nothing, so a null
            // registration gives "_C7".
            var sb = new StringBuilder();
            sb.Append(aircraftReg);
            sb.Append("_");
            sb.Append(scanControlId);
            return sb.ToString();
        }

        public static string buildVersionFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "version.txt");
        }

        public static string buildAntennaSelectFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "ant.txt");
        }

        public static void setInitialSettings()
        {
            // Stores the six file paths on AppManager.Instance once; Platform must already be set,
            // because pathCombine chooses the separator from it.
            AppManager.Instance.XmlUploadFile = buildXmlUploadFileNamePath();
            AppManager.Instance.FileDescFile = buildFileDescFileNamePath();
            AppManager.Instance.DebugFileName = buildDebugFileNamePath();
            AppManager.Instance.UserFeedbackFile = buildUserFeedbackFileNamePath();
            AppManager.Instance.VersionFileName = buildVersionFileNamePath();
            AppManager.Instance.AntennaSelectFileName = buildAntennaSelectFileNamePath();

            // Puts the per-job settings back to their starting values: no loaded id key (-1), no
            // clearing of existing data and no rescan.
            AppManager.Instance.Settings.LoadedIdKey = -1;
            AppManager.Instance.Settings.ClearExistingData = false;
            AppManager.Instance.Settings.DoRescan = false;

            // An existing CurrentFiles list is emptied in place rather than replaced, so other
            // holders of the same list see it cleared.
            if (AppManager.Instance.Settings.CurrentFiles == null)
            {
                AppManager.Instance.Settings.CurrentFiles = new List<FileDescription>();
            }
            else
            {
                AppManager.Instance.Settings.CurrentFiles.Clear();
            }

            // Drops any type and subtype chosen earlier; extractTEIs reads these when it builds a
            // tag for a manual check.
            AppManager.Instance.Settings.SelectedEltemexType = string.Empty;
            AppManager.Instance.Settings.SelectedEltemexSubType = string.Empty;
        }

        /// <summary>
        /// Joins a directory and a file name by hand, with the separator chosen from the platform.
        /// </summary>
        public static string pathCombine(string path1, string path2)
        {
            // Unfortunately Path.Combine, doesn't work resaliably in xamarin, so build path by hand
            char pathSeparator = '\\';
            // On WD the directory is ignored and only the file name comes back, e.g. "scan.xml".
            if (AppManager.Instance.Platform.Equals(PlatformType.WD))
            {
                return path2;
            }
            // iOS and Android use '/'; every other platform keeps the backslash.
            if (AppManager.Instance.Platform.Equals(PlatformType.IOS) ||
                AppManager.Instance.Platform.Equals(PlatformType.AND))
            {
                pathSeparator = '/';
            }
            // TrimEnd removes all trailing separators before one is added, so "C:\App\\" and
            // "scan.xml" give "C:\App\scan.xml".
            return path1.TrimEnd(pathSeparator) + pathSeparator + path2;
        }

        /// <summary>
        /// Empties both maps of attributes read from scanned tags, which extractTEIs and
        /// checkDifferentExpedtedTagAtPoition consult before the loaded TagAttributes.
        /// </summary>
        public static void clearScannedTagAttributes()
        {
            AppManager.Instance.DataProvider.STagAttributes.Clear();
            AppManager.Instance.DataProvider.STagForHex.Clear();
        }

        /// <summary>
        /// Resets all scan progress and then rebuilds the expected maps from the original tags, so
        /// positions changed by earlier moves go back to what was loaded.
        /// </summary>
        public static void clearScannedTags()
        {
            // Clear previous scans
            AppManager.Instance.DataProvider.ScannedTags.Clear();
            clearScannedTagAttributes();

            // The manual check count goes back to zero, along with the scanned tags and their
            // attributes.
            AppManager.Instance.Settings.ManualCheckCount = 0;

            // Only the scanned counter of each summary entry is cleared; the expected counters are
            // kept, because updateNonGuiPldSummaryCountsOnMultiScanInit computes what is left as
            // expected minus scanned.
            foreach (KeyValuePair<string, Counts> kvp in AppManager.Instance.DataProvider.PldEltemexSubTypeSummary)
            {
                kvp.Value.clearScannedCounter();
            }

            initExpected();
        }

        /// <summary>
        /// Rebuilds the position, tag and part lookups from OrderedPositions and
        /// PositionAttributes, giving each position its originally loaded tag.
        /// </summary>
        public static void initExpected()
        {
            // All five collections are emptied first, because the loop below rebuilds them from
            // scratch with Add.
            AppManager.Instance.DataProvider.PositionForTag.Clear();
            AppManager.Instance.DataProvider.PositionForPart.Clear();
            AppManager.Instance.DataProvider.TagInPosition.Clear();
            AppManager.Instance.DataProvider.TagMoveList.Clear();
            AppManager.Instance.DataProvider.PartInPosition.Clear();

            EquipmentTag origTag = null;
            foreach (EquipmentPosition ep in AppManager.Instance.DataProvider.OrderedPositions)
            {
                EquipmentPositionAttributes epAttributes;
                // A position with no attributes gets no entry in any of the maps.
                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(ep, out epAttributes))
                {
                    origTag = epAttributes.OriginalTagWithEpc.EquipmentTag;
                    // A tag with an empty TagId is left out of the tag-to-position map but is
                    // still recorded as the tag in its position.
                    if (!string.IsNullOrEmpty(origTag.TagId))
                    {
                        AppManager.Instance.DataProvider.PositionForTag.Add(origTag, ep);
                    }

                    AppManager.Instance.DataProvider.TagInPosition.Add(ep, origTag);

                    EquipmentTagAttributes eta = null;
                    AppManager.Instance.DataProvider.TagAttributes.TryGetValue(origTag, out eta);

                    // A part identity is recorded only when the tag has attributes, both Pno and
                    // Ser are non-empty and Pno differs from CompanyConfig.OtherPno.
                    if (eta != null && !string.IsNullOrEmpty(eta.Pno)
                        && !string.IsNullOrEmpty(eta.Ser)
                        && !AppManager.Instance.DataProvider.CompanyConfig.OtherPno.Equals(eta.Pno))
                    {
                        PartUid pu = new PartUid(eta.Pno, eta.Ser);
                        AppManager.Instance.DataProvider.PositionForPart.Add(pu, ep);
                        AppManager.Instance.DataProvider.PartInPosition.Add(ep, pu);
                    }
                    else
                    {
                        // Otherwise the position still gets an entry in PartInPosition, holding an
                        // empty PartUid, so every position with attributes has one.
                        PartUid emptyPu = new PartUid(string.Empty, string.Empty);
                        AppManager.Instance.DataProvider.PartInPosition.Add(ep, emptyPu);
                    }
                }
            }
        }

        /// <summary>
        /// All four out values are set on entry, so every return path leaves them defined: an empty
        /// list, false, an empty string and false.
        /// </summary>
        public static void extractTEIs(string teiString, List<string> requiredTeis, out List<string> teiList,
            out bool PNRSpecified, out string pnoPnrTei, out bool expectedTagDetailsRead)
        {
            teiList = new List<string>();
            PNRSpecified = false;
            pnoPnrTei = string.Empty;
            expectedTagDetailsRead = false;

            // '*' and '/' both separate TEI entries, so "PRT / SN123" splits into two entries.
            char[] delimiters = new char[] { '*', '/' };

            // 1. sort out TEI+PNR/PNO
            // AND this will return the TEI and the PNO
            // e.g. split the ucn "AIN 123 PNR 555 SER 44" into "AIN 123", "PNR 555 " "SER 44"
            // or teiList = "AIN 123 ", "PNO 555 " and "SER 44" if only PNO specified
            // ALSO we need to look out and get an agreed PNR for later comparison
            // which should be the same as PNO if no PNR was specified
            // 2.  Also "UCN " acts as an SER, and DMF...
            // ALSO the file loading now also supports "PRT / SN123" and "PRT 3342 / SN123"
            string[] teiAndOrPnrStrings = teiString.Split(delimiters);
            // Each entry is trimmed, so "PNR 555 " and " SER 44" become "PNR 555" and "SER 44".
            int i;
            for (i = 0; i < teiAndOrPnrStrings.Length; i++)
            {
                teiAndOrPnrStrings[i] = teiAndOrPnrStrings[i].Trim();
            }

            // With no delimiter the whole string is one segment, so keywords are found by their
            // offsets in the untrimmed teiString instead.
            if (teiAndOrPnrStrings.Length == 1)
            {
                // 3.  also the file loading now supports "PRT SN123"
                // So we also need to look out for "DMF "
                List<int> thePrtSerDmfs = new List<int>();
                // SEQ is looked for only when SER is absent or not required, and PNO only when PNR
                // is absent or not required. IndexOf gives the first occurrence only, so each
                // keyword adds at most one offset.
                int serCheck = teiString.IndexOf("SER ");
                if (serCheck > -1 && requiredTeis.Contains("SER"))
                {
                    thePrtSerDmfs.Add(serCheck);
                }
                else
                {
                    int seqCheck = teiString.IndexOf("SEQ ");
                    if (seqCheck > -1 && requiredTeis.Contains("SEQ"))
                    {
                        thePrtSerDmfs.Add(seqCheck);
                    }
                }

                int mfrCheck = teiString.IndexOf("MFR ");
                if (mfrCheck > -1 && requiredTeis.Contains("MFR"))
                {
                    thePrtSerDmfs.Add(mfrCheck);
                }

                int splCheck = teiString.IndexOf("SPL ");
                if (splCheck > -1 && requiredTeis.Contains("SPL"))
                {
                    thePrtSerDmfs.Add(splCheck);
                }

                int pnrCheck = teiString.IndexOf("PNR ");
                if (pnrCheck > -1 && requiredTeis.Contains("PNR"))
                {
                    thePrtSerDmfs.Add(pnrCheck);
                }
                else
                {
                    int pnoCheck = teiString.IndexOf("PNO ");
                    if (pnoCheck > -1 && requiredTeis.Contains("PNO"))
                    {
                        thePrtSerDmfs.Add(pnoCheck);
                    }
                }

                int dmfCheck = teiString.IndexOf("DMF ");
                if (dmfCheck > -1 && requiredTeis.Contains("DMF"))
                {
                    thePrtSerDmfs.Add(dmfCheck);
                }

                int expCheck = teiString.IndexOf("EXP ");
                if (expCheck > -1 && requiredTeis.Contains("EXP"))
                {
                    thePrtSerDmfs.Add(expCheck);
                }

                int ainCheck = teiString.IndexOf("AIN ");
                if (ainCheck > -1 && requiredTeis.Contains("AIN"))
                {
                    thePrtSerDmfs.Add(ainCheck);
                }

                // The offsets are sorted so that each entry runs from one keyword to the next. For
                // "PNR 555 SER 44" with PNR and SER required, the offsets are 0 and 8, giving "PNR
                // 555" and "SER 44".
                thePrtSerDmfs.Sort();
                int ix;
                for (ix = 0; ix < thePrtSerDmfs.Count; ix++)
                {
                    int key = thePrtSerDmfs[ix];
                    string keyData;
                    if (ix == thePrtSerDmfs.Count - 1)
                    {
                        // The last keyword takes the rest of the string.
                        keyData = teiString.Substring(key).Trim();
                    }
                    else
                    {
                        keyData = teiString.Substring(key, thePrtSerDmfs[ix + 1] - key).Trim();
                    }

                    teiList.Add(keyData);
                    // The agreed part number comes from PNR when present. NUL characters are
                    // removed, the keyword and its space are dropped and the rest is upper-cased,
                    // so "PNR 555" gives "555".
                    if (keyData.StartsWith("PNR ", StringComparison.Ordinal))
                    {
                        PNRSpecified = true;
                        pnoPnrTei = keyData.Replace("\0", string.Empty).Substring(4).ToUpper();
                    }
                    else if (keyData.StartsWith("PNO ", StringComparison.Ordinal) && !PNRSpecified)
                    {
                        pnoPnrTei = keyData.Replace("\0", string.Empty).Substring(4).ToUpper();
                    }
                }

                // If the UCN is a manual check, and it lives in the loaded tags, use the details from 
                // the loaded file
                if (teiList.Count == 0 && AppManager.Instance.Settings.SelectedEltemexManualCheck)
                {
                    EquipmentTag thisTag = new EquipmentTag(AppManager.Instance.Settings.SelectedEltemexType,
                        AppManager.Instance.Settings.SelectedEltemexSubType, teiString);

                    EquipmentTagAttributes eta = null;
                    // Attributes read from scanned tags come first; the loaded TagAttributes are
                    // used only when the tag has none.
                    if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue(thisTag, out eta))
                    {
                        AppManager.Instance.DataProvider.TagAttributes.TryGetValue(thisTag, out eta);
                    }

                    if (eta != null)
                    {
                        if (!string.IsNullOrEmpty(eta.Pno))
                        {
                            // On this path the part number is taken as stored, without removing
                            // NULs or upper-casing.
                            teiList.Add("PNO " + eta.Pno);
                            pnoPnrTei = eta.Pno;
                        }

                        if (!string.IsNullOrEmpty(eta.Ser))
                        {
                            teiList.Add("SER " + eta.Ser);
                        }

                        if (!string.IsNullOrEmpty(eta.Dmf))
                        {
                            teiList.Add("DMF " + eta.Dmf);
                        }

                        if (!string.IsNullOrEmpty(eta.Exp))
                        {
                            teiList.Add("EXP " + eta.Exp);
                        }

                        if (!string.IsNullOrEmpty(eta.Ain))
                        {
                            teiList.Add("AIN " + eta.Ain);
                        }

                        // The entries always come in the order PNO, SER, DMF, EXP, AIN, each only
                        // if present, then "UCN " plus the raw string. expectedTagDetailsRead
                        // becomes true only on this path.
                        teiList.Add("UCN " + teiString);
                        expectedTagDetailsRead = true;
                        return;
                    }
                }
            }
            else
            {
                // Multi-segment input is filtered by each segment's first three characters. For
                // "AIN 123*PNR 555*SER 44" with all three required, teiList holds all three and
                // the part number is "555".
                foreach (string str in teiAndOrPnrStrings)
                {
                    // Segments shorter than four characters, such as the empty one between "**" or
                    // a lone "PRT", are skipped before the four-character prefix is taken.
                    if (str.Length < 4)
                    {
                        continue;
                    }

                    // The prefix test is exact and case-sensitive. Unlike the single-segment
                    // branch, here SER and SEQ can both be kept, and so can PNO alongside PNR.
                    if ("PNR ".Equals(str.Substring(0, 4)))
                    {
                        PNRSpecified = true;
                        pnoPnrTei = str.Replace("\0", string.Empty).Substring(4).ToUpper();
                    }
                    else if ("PNO ".Equals(str.Substring(0, 4)) && !PNRSpecified)
                    {
                        pnoPnrTei = str.Replace("\0", string.Empty).Substring(4).ToUpper();
                    }

                    // E.g. "SER 44" gives "SER"; only segments whose prefix is in requiredTeis go
                    // into teiList.
                    string tei = str.Substring(0, 3);
                    if (requiredTeis.Contains(tei))
                    {
                        teiList.Add(str.Replace("\0", string.Empty));
                    }
                }
            }
        }

        /// <summary>
        /// True when the string starts with "Error" or "Exception" (case-sensitive); the length
        /// checks keep Substring in range, so "Error" itself qualifies.
        /// </summary>
        public static bool isErrorOrException(string tagString)
        {
            return (tagString.Length > 4 && tagString.Substring(0, 5).Equals("Error")) ||
                   (tagString.Length > 8 && tagString.Substring(0, 9).Equals("Exception"));
        }

        // Find the next available equipment position
        // The first one found in the already ordered equipment positions.
        public static void findPldSequence(string pld, string eltemexType, string eltemexSubType, ref string foundPldSequence,
            ref int foundSortOrder)
        {
            // Walks OrderedPositions in order and returns the sequence of the first position with
            // this Pld, type and subtype that has no non-null entry in ScannedTags. When none is
            // free, both ref values keep whatever the caller passed in.
            bool isScanned = false;
            foreach (EquipmentPosition ep in AppManager.Instance.DataProvider.OrderedPositions)
            {
                if (!ep.Pld.Equals(pld) || !ep.EltemexType.Equals(eltemexType) || !ep.EltemexSubType.Equals(eltemexSubType))
                {
                    continue;
                }

                EltemexReadTag ert;
                if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue(ep, out ert) && ert != null)
                {
                    isScanned = true;
                }

                // isScanned is cleared again here so that the next position is judged on its own.
                if (isScanned)
                {
                    isScanned = false;
                    continue;
                }

                foundPldSequence = ep.PldSequence.ToString();

                EquipmentPositionAttributes epAttributes;
                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(ep, out epAttributes))
                {
                    // The sort order is set only when the position has attributes; otherwise
                    // foundSortOrder keeps the caller's value.
                    foundSortOrder = epAttributes.SortOrder;
                }

                isScanned = true;
                break;
            }
        }

        // Check if the part is supplier tagged
        public static bool isSupplierRfidTagged(string eltemexType, string eltemexSubType, string pno, DateTime dtDmf)
        {
            // A part counts as supplier tagged if its PartDetail says so outright, or if it has a
            // from-DMF date that is on or before dtDmf. A part not found in Parts is never tagged.
            bool tagged = false;
            // "0001-01-01" marks "no from-DMF date", so that case cannot match through the date
            // comparison.
            DateTime taggedFromDMF = DateTime.ParseExact("0001-01-01", "yyyy-MM-dd", CultureInfo.CurrentCulture);
            PartDetail pd;
            if (
                AppManager.Instance.DataProvider.Parts.TryGetValue(
                    new EquipmentPart(eltemexType, eltemexSubType, pno), out pd))
            {
                tagged = pd.IsSupplierRfidTagged;
                taggedFromDMF = pd.SupplierRfidTaggedFromDMF;
            }

            return tagged ||
                   ((!taggedFromDMF.Equals(DateTime.ParseExact("0001-01-01", "yyyy-MM-dd", CultureInfo.CurrentCulture))) &&
                    (taggedFromDMF <= dtDmf));
        }

        // Work out the entered date using the different date fields
        // dd/mm/yyyy using the date picker
        // dd/mm/yyyy
        // using the date number text fields and the dd/mm/yyyy or mm/dd/yyyy to determine how they are placed
        // using the combo boxes for day, month year
        public static void parseDateTimes(string dtpDateEntryText, string tbDateEntryText, string cbDateEntryDayText,
            string cbDateEntryMonthText, string cbDateEntryYearText, string dtFormat, bool unknownDateChecked,
            DateTime dtBlankDate,
            string dateEntryType, ref DateTime dtDateEntered, ref bool isDateEntered)
        {
            // Any exception while parsing, whether from a bad format, a missing part or an
            // out-of-range index, is caught at the end and gives dtBlankDate with isDateEntered
            // false.
            IFormatProvider CultureEnGb = new CultureInfo("en-GB");
            try
            {
                // "C" takes the date picker text unless the unknown-date box is ticked.
                if (dateEntryType == "C")
                {
                    if (unknownDateChecked)
                    {
                        dtDateEntered = dtBlankDate;
                        isDateEntered = false;
                    }
                    else
                    {
                        // dtpDateEntryText value is mm/dd/yy
                        // Convert to scheduler.Settings.DateTimeFormat e.g. YYYY-MM-DD
                        string[] dtParts = dtpDateEntryText.Split(new char[] { '/', '-' });
                        // When the picker gives a four-digit year but dtFormat has no "yyyy", the
                        // year is cut to its last two digits (1999 becomes 99) and the parts are
                        // rejoined with '/'. With fewer than three parts the index throws and the
                        // catch applies.
                        int yearLength = dtParts[2].Length;
                        string dtStr;
                        if (yearLength == 4 && dtFormat.IndexOf("yyyy") == -1)
                        {
                            dtStr = dtParts[0] + "/" + dtParts[1] + "/" + dtParts[2].Substring(2, 2);
                        }
                        else
                        {
                            dtStr = dtpDateEntryText;
                        }

                        dtDateEntered = DateTime.ParseExact(dtStr, dtFormat, CultureInfo.CurrentCulture);
                        isDateEntered = true;
                    }
                }
                else if (dateEntryType == "E")
                {
                    // "E" takes free text. isDateEntered is true for any non-empty text, but the
                    // catch turns it back to false if parsing fails.
                    string[] dateParts = tbDateEntryText.Split('/');
                    string tbDateStr = tbDateEntryText;
                    if (tbDateStr.Length > 0)
                    {
                        isDateEntered = true;
                    }
                    else
                    {
                        isDateEntered = false;
                    }

                    // A one-digit day or month is padded with '0' when dtFormat has a two-letter
                    // field at that position. With "dd/MM/yyyy", input 5/7 followed by a year
                    // becomes 05/07 followed by the year; in "dd/MM/yyyy", 'd' comes before 'm'.
                    if (dateParts.Length > 2)
                    {
                        //make sure day and month  are 2 digits
                        if (dateParts[0].Length == 1)
                        {
                            if ((dtFormat.ToLower().IndexOf("dd") != -1 &&
                                 (dtFormat.ToLower().IndexOf("d") < dtFormat.ToLower().IndexOf("m"))) ||
                                (dtFormat.ToLower().IndexOf("mm") != -1 &&
                                 (dtFormat.ToLower().IndexOf("m") < dtFormat.ToLower().IndexOf("d"))))
                            {
                                dateParts[0] = "0" + dateParts[0];
                            }
                        }

                        if (dateParts[1].Length == 1)
                        {
                            if ((dtFormat.ToLower().IndexOf("dd") != -1 &&
                                 (dtFormat.ToLower().IndexOf("m") < dtFormat.ToLower().IndexOf("d"))) ||
                                (dtFormat.ToLower().IndexOf("mm") != -1 &&
                                 (dtFormat.ToLower().IndexOf("d") < dtFormat.ToLower().IndexOf("m"))))
                            {
                                dateParts[1] = "0" + dateParts[1];
                            }
                        }

                        tbDateStr = dateParts[0] + "/" + dateParts[1] + "/" + dateParts[2];
                    }

                    dtDateEntered = DateTime.ParseExact(tbDateStr, dtFormat, CultureInfo.CurrentCulture);
                }
                else if (dateEntryType == "S")
                {
                    // "S" takes three combo boxes and always parses en-GB "dd/MM/yyyy". A day
                    // shorter than two characters becomes empty, which fails the parse and so
                    // gives the blank date.
                    if (cbDateEntryDayText.Length > 0 || cbDateEntryMonthText.Length > 0 || cbDateEntryYearText.Length > 0)
                    {
                        isDateEntered = true;
                    }
                    else
                    {
                        isDateEntered = false;
                    }

                    string day = string.Empty;
                    if (cbDateEntryDayText.Length > 1)
                    {
                        day = cbDateEntryDayText;
                    }

                    string month = string.Empty;
                    if (cbDateEntryMonthText.Length > 1)
                    {
                        // Only the first two characters of the month text are used, e.g. text
                        // starting "03" gives "03".
                        month = cbDateEntryMonthText.Substring(0, 2);
                    }

                    dtDateEntered = DateTime.ParseExact(day + "/" + month + "/" + cbDateEntryYearText,
                        "dd/MM/yyyy", CultureEnGb);
                }
                else if (dateEntryType == "F")
                {
                    // Get first day of month
                    string month = string.Empty;
                    if (cbDateEntryMonthText.Length > 1)
                    {
                        month = cbDateEntryMonthText.Substring(0, 2);
                    }

                    if (month.Length > 0 || cbDateEntryYearText.Length > 0)
                    {
                        isDateEntered = true;
                    }
                    else
                    {
                        isDateEntered = false;
                    }

                    dtDateEntered = DateTime.ParseExact("01/" + month + "/" + cbDateEntryYearText,
                        "dd/MM/yyyy", CultureEnGb);
                }
                else if (dateEntryType == "L")
                {
                    // Get last day of month
                    string month = string.Empty;
                    if (cbDateEntryMonthText.Length > 1)
                    {
                        month = cbDateEntryMonthText.Substring(0, 2);
                    }

                    if (month.Length > 0 || cbDateEntryYearText.Length > 0)
                    {
                        isDateEntered = true;
                    }
                    else
                    {
                        isDateEntered = false;
                    }

                    int dayNum = int.Parse(getLastDayOfMonth(month, cbDateEntryYearText));
                    dtDateEntered = DateTime.ParseExact(dayNum + "/" + month + "/" + cbDateEntryYearText,
                        "dd/MM/yyyy", CultureEnGb);
                }
            }
            catch
            {
                dtDateEntered = dtBlankDate;
                isDateEntered = false;
            }
        }

        /// <summary>
        /// Returns the value after the first "SER " or "UCN " entry, with NULs removed, or an empty
        /// string when there is none. Segments are not trimmed, so an entry must start exactly with
        /// the keyword: "A*SER 44" gives "44".
        /// </summary>
        public static string ExtractSerOrUcnValue(string teiString)
        {
            char[] delimiters = new char[] { '*', '/' };

            // Return the value of the first "SER " or "UCN " entry
            string[] teiAndOrPnrStrings = teiString.Split(delimiters);
            foreach (string str in teiAndOrPnrStrings)
            {
                if (str.Length >= 4)
                {
                    if ("SER ".Equals(str.Substring(0, 4)) || "UCN ".Equals(str.Substring(0, 4)))
                    {
                        return str.Substring(4).Replace("\0", string.Empty);
                    }
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Works out the tag id and EPC expected at one position, using the same rule as the loop
        /// in initialiseTagsOnMultiScanInit.
        /// </summary>
        public static void checkDifferentExpedtedTagAtPoition(EquipmentPositionAttributes thisPositionAttributes,
            EquipmentPosition thisPosition, ref string expectedTagId, ref string expectedEpc)
        {
            // Default to the one from the aircraft
            if (thisPositionAttributes != null)
            {
                expectedTagId = thisPositionAttributes.OriginalTagWithEpc.TagId;
                expectedEpc = thisPositionAttributes.OriginalTagWithEpc.TagEpc;
            }

            // however if the tag in position is not the one in the aircraft tags fine replace it
            EquipmentTag tagInPosition = AppManager.Instance.DataProvider.TagInPosition[thisPosition];
            // When the tag now in the position differs from the originally loaded one, the
            // expected id comes from that tag. Its EPC comes from scanned attributes first, then
            // loaded ones, and is empty when neither has it.
            if (!thisPositionAttributes.OriginalTagWithEpc.EquipmentTag.Equals(tagInPosition))
            {
                expectedTagId = tagInPosition.TagId;
                EquipmentTagAttributes tiaOriginalAttributes = null;
                if (AppManager.Instance.DataProvider.STagAttributes.TryGetValue(tagInPosition,
                        out tiaOriginalAttributes))
                {
                    expectedEpc = tiaOriginalAttributes.EpcHex;
                }
                else if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(tagInPosition,
                             out tiaOriginalAttributes))
                {
                    expectedEpc = tiaOriginalAttributes.EpcHex;
                }
                else
                {
                    expectedEpc = string.Empty;
                }
            }
        }

        // Puts the expected tag of each position into the Dradavia lists for reference
        // Used by MultiScan Init process at the start of the job, also used if the user ClearScannedTags
        public static bool initialiseTagsOnMultiScanInit(char epcSeparatorChar)
        {
            // Registers the expected tag of each scannable position as still to scan and counts
            // it. Then loadScannedTag removes tags already scanned in this job. A false result
            // means an Add found a duplicate key; anything added before that stays in place.
            foreach (EquipmentPosition thisPosition in AppManager.Instance.DataProvider.OrderedPositions)
            {
                EquipmentPositionAttributes epAttributes;
                // Positions marked non-scan-control, and manual check types, get no expectation at
                // all.
                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(thisPosition,
                        out epAttributes) && epAttributes.IsNonScanControl)
                {
                    continue;
                }

                if (isManualCheck(thisPosition.EltemexType, thisPosition.EltemexSubType))
                {
                    // Already done on start manual check
                    continue;
                }

                string expectedTagId = string.Empty;
                string expectedEpc = string.Empty;
                if (epAttributes != null)
                {
                    expectedTagId = epAttributes.OriginalTagWithEpc.TagId;
                    expectedEpc = epAttributes.OriginalTagWithEpc.TagEpc;
                }

                // however if the tag in position is not the one in the aircraft tags fine replace it
                EquipmentTag tagInPosition = AppManager.Instance.DataProvider.TagInPosition[thisPosition];
                if (!epAttributes.OriginalTagWithEpc.EquipmentTag.Equals(tagInPosition))
                {
                    expectedTagId = tagInPosition.TagId;
                    EquipmentTagAttributes tiaOriginalAttributes = null;
                    if (AppManager.Instance.DataProvider.STagAttributes.TryGetValue(tagInPosition,
                            out tiaOriginalAttributes))
                    {
                        expectedEpc = tiaOriginalAttributes.EpcHex;
                    }
                    else if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(tagInPosition,
                                 out tiaOriginalAttributes))
                    {
                        expectedEpc = tiaOriginalAttributes.EpcHex;
                    }
                    else
                    {
                        expectedEpc = string.Empty;
                    }
                }

                // An expected EPC takes precedence: the position goes into DradaviaEpc keyed by
                // EPC, and only otherwise into Dradavia keyed by tag id. Either way the value is
                // its summary key. A position with neither adds nothing to TagsToScan.
                if (!string.IsNullOrEmpty(expectedEpc))
                {
                    try
                    {
                        // If TIA_EPC is present, put it by xy in DradaviaEPC
                        AppManager.Instance.DataProvider.DradaviaEpc.Add(expectedEpc,
                            thisPosition.PldEltemexSubTypeSummaryKey);
                        AppManager.Instance.DataProvider.TagsToScan++;
                    }
                    catch
                    {
                        return false;
                    }
                }
                else if (!string.IsNullOrEmpty(expectedTagId))
                {
                    // else if TIA_ID is present, put it by xy in Dradavia
                    try
                    {
                        AppManager.Instance.DataProvider.Dradavia.Add(expectedTagId,
                            thisPosition.PldEltemexSubTypeSummaryKey);
                        AppManager.Instance.DataProvider.TagsToScan++;
                    }
                    catch
                    {
                        return false;
                    }
                }

                // With the GUI enabled, positions are counted per screen location (GuiXYKey). The
                // first position at a location creates its SummaryCount and raises both counts;
                // later ones at the same key raise only ExpectedCount.
                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                {
                    SummaryCount thisSummaryCount = null;
                    // Keep track of these, and what happens if there are more tags in a location
                    string xyKey = epAttributes.GuiXYKey;
                    if (AppManager.Instance.DataProvider.PldSummaryCounts.TryGetValue(xyKey, out thisSummaryCount))
                    {
                        if (!string.IsNullOrEmpty(expectedEpc) || !string.IsNullOrEmpty(expectedTagId))
                        {
                            thisSummaryCount.incrementExpectedCount();
                        }
                    }
                    else
                    {
                        thisSummaryCount = new SummaryCount();
                        thisSummaryCount.EquipmentBoxTopLeft = epAttributes.GuiScaledLocation;
                        if (!string.IsNullOrEmpty(expectedEpc) || !string.IsNullOrEmpty(expectedTagId))
                        {
                            thisSummaryCount.incrementExpectedCount();
                            thisSummaryCount.incrementInitialExpectedCount();
                        }

                        AppManager.Instance.DataProvider.PldSummaryCounts.Add(xyKey, thisSummaryCount);
                    }
                }

                // Runs after the counts above, so a tag already scanned takes back the expected
                // count just added for its position.
                loadScannedTag(thisPosition, epcSeparatorChar);
            }

            return true;
        }


        // Called by method above: initialiseTagsOnMultiScanInit
        // Load previous scanned tags if any
        private static void loadScannedTag(EquipmentPosition thisPosition, char epcSeparatorChar)
        {
            // Nothing happens for a position that has no earlier scan.
            EltemexReadTag previouslyScannedTag;
            if (!AppManager.Instance.DataProvider.ScannedTags.TryGetValue(thisPosition, out previouslyScannedTag))
            {
                return;
            }

            string xyKey = string.Empty;
            // With the GUI enabled, the previous scan lowers its location's expected count and is
            // added as a tag with its Exp. A position without attributes looks up the empty key.
            if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
            {
                // Keep track of these, and what happens if there are more tags in a location
                EquipmentPositionAttributes thisPositionAttributes = null;
                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(thisPosition,
                        out thisPositionAttributes))
                {
                    xyKey = thisPositionAttributes.GuiXYKey;
                }

                SummaryCount summaryCount = null;
                if (AppManager.Instance.DataProvider.PldSummaryCounts.TryGetValue(xyKey, out summaryCount))
                {
                    summaryCount.decrementExpectedCount();
                    summaryCount.addTag(
                        new EquipmentTag(previouslyScannedTag.EltemexType, previouslyScannedTag.EltemexSubType,
                            previouslyScannedTag.Tag), previouslyScannedTag.Exp);
                }
            }

            string summaryCountKey;
            // If the scanned EPC is still awaited, it moves from DradaviaEpc to AsTagEpc with the
            // position's summary key, and TagsToScan goes down by one.
            if (AppManager.Instance.DataProvider.DradaviaEpc.ContainsKey(previouslyScannedTag.Epc))
            {
                AppManager.Instance.DataProvider.DradaviaEpc.Remove(previouslyScannedTag.Epc);
                AppManager.Instance.DataProvider.TagsToScan--;
                summaryCountKey = thisPosition.PldEltemexSubTypeSummaryKey;
                AppManager.Instance.DataProvider.AsTagEpc.Add(previouslyScannedTag.Epc, summaryCountKey);
                AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(previouslyScannedTag.Epc,
                    previouslyScannedTag.Tag);
            }
            else if (AppManager.Instance.DataProvider.Dradavia.ContainsKey(previouslyScannedTag.Tag))
            {
                AppManager.Instance.DataProvider.Dradavia.Remove(previouslyScannedTag.Tag);
                AppManager.Instance.DataProvider.TagsToScan--;
                string DradaviaSummaryCountKey = thisPosition.PldEltemexSubTypeSummaryKey;
                AppManager.Instance.DataProvider.AsTag.Add(previouslyScannedTag.Tag,
                    DradaviaSummaryCountKey + "$" + previouslyScannedTag.Epc);
                if (!string.IsNullOrEmpty(previouslyScannedTag.Epc))
                {
                    // The EPC text may hold several EPCs joined by epcSeparatorChar; each
                    // non-empty one is mapped to the tag value.
                    string[] epcs = previouslyScannedTag.Epc.Split(epcSeparatorChar);
                    foreach (string epc in epcs)
                    {
                        if (!string.IsNullOrEmpty(epc))
                        {
                            AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(epc,
                                previouslyScannedTag.Tag);
                        }
                    }
                }
            }
            else
            {
                // None of the Epc matched an existing DradaviaEpc,  check milary values 
                string epcKey = string.Empty;

                foreach (KeyValuePair<string, string> kvp in AppManager.Instance.DataProvider.DradaviaEpc)
                {
                    string manufacturerId, partNo, milSerialString;
                    if (RfidUtils.extractTagData(kvp.Key, AppManager.Instance.DataProvider.CompanyConfig.TagIdContainsCageCode, out manufacturerId, out partNo, out milSerialString))
                    {
                        if (milSerialString.Equals(previouslyScannedTag.Tag))
                        {
                            if (string.IsNullOrEmpty(epcKey))
                            {
                                epcKey = kvp.Key;
                            }
                            else
                            {
                                epcKey = epcKey + epcSeparatorChar + kvp.Key;
                            }
                        }
                    }
                }

                // Only a single match is accepted; with none, or with several (the separator
                // appears in epcKey), everything stays as it was.
                if (!string.IsNullOrEmpty(epcKey) && epcKey.IndexOf(epcSeparatorChar) == -1)
                {
                    AppManager.Instance.DataProvider.DradaviaEpc.Remove(epcKey);
                    string DradaviaEpcKey = thisPosition.PldEltemexSubTypeSummaryKey;
                    AppManager.Instance.DataProvider.AsTagEpc.Add(epcKey, DradaviaEpcKey);
                    AppManager.Instance.DataProvider.TagsToScan--;
                    AppManager.Instance.DataProvider.ScannedTagIDsAndValues.Add(epcKey,
                        previouslyScannedTag.Tag);
                }
            }
        }

        // This uses the already loaded ordered equipment position list
        // and builds up the summary counts for the summary count window
        public static List<string> updateNonGuiPldSummaryCountsOnMultiScanInit()
        {
            // Rebuilds PldSummaryCounts and AreaCounts from PldEltemexSubTypeSummary, skipping
            // manual check types. It returns the display lines for the entries that still have
            // tags left, with an "[area]" header in front of each new area.
            List<string> summaryCounts = new List<string>();

            AppManager.Instance.DataProvider.PldSummaryCounts.Clear();
            AppManager.Instance.DataProvider.AreaCounts.Clear();
            string currentAreaName = string.Empty;
            SummaryCount summaryCount = null;
            foreach (KeyValuePair<string, Counts> kvp in AppManager.Instance.DataProvider.PldEltemexSubTypeSummary)
            {
                if (isManualCheck(kvp.Value.EltemexType, kvp.Value.EltemexSubType))
                {
                    continue;
                }

                summaryCount = new SummaryCount();
                summaryCount.Pld = kvp.Value.Pld;
                summaryCount.DisplayField = kvp.Value.DisplayField;
                summaryCount.EltemexType = kvp.Value.EltemexType;
                summaryCount.EltemexSubType = kvp.Value.EltemexSubType;
                // What is left is expected minus scanned; e.g. 5 expected and 2 scanned give 3 and
                // the line "(3) " followed by the display field.
                summaryCount.ExpectedCount = kvp.Value.ExpectedCounter - kvp.Value.ScannedCounter;
                summaryCount.InitialExpectedCount = kvp.Value.ExpectedCounter;
                if (summaryCount.ExpectedCount > 0)
                {
                    string msg;
                    // A single remaining item is shown by its display field alone, with no count.
                    if (summaryCount.ExpectedCount == 1)
                    {
                        msg = summaryCount.DisplayField;
                    }
                    else
                    {
                        StringBuilder msgBuilder = new StringBuilder("(");
                        msgBuilder.Append(summaryCount.ExpectedCount.ToString());
                        msgBuilder.Append(") ");
                        msgBuilder.Append(summaryCount.DisplayField);
                        msg = msgBuilder.ToString();
                    }

                    // Build up the area names if any
                    if (AppManager.Instance.DataProvider.Aircraft.DisplayAreaNames)
                    {
                        string areaName = string.Empty;
                        EquipmentPositionAttributes epAttributes;
                        // The area name comes from the position with sequence 1 for this Pld, type
                        // and subtype; without attributes it is the empty string.
                        if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(
                                new EquipmentPosition(kvp.Value.Pld, 1,
                                    kvp.Value.EltemexType, kvp.Value.EltemexSubType), out epAttributes))
                        {
                            areaName = epAttributes.AreaName;
                        }

                        // A header is added only when the area differs from the previous listed
                        // entry, so the grouping follows the iteration order of
                        // PldEltemexSubTypeSummary.
                        if (!areaName.Equals(currentAreaName))
                        {
                            AppManager.Instance.DataProvider.AreaCounts.Add(areaName, 0);
                            summaryCounts.Add("[" + areaName + "]");
                            currentAreaName = areaName;
                        }

                        // Counts the listed entries in the current area; entries with nothing left
                        // are not counted.
                        AppManager.Instance.DataProvider.AreaCounts[areaName] += 1;
                    }

                    summaryCounts.Add(msg);
                }

                // Every non-manual entry gets a SummaryCount, even when nothing is left to scan.
                AppManager.Instance.DataProvider.PldSummaryCounts.Add(kvp.Key, summaryCount);
            } // foreach (KeyValuePair<string, Counts> kvp in

            return summaryCounts;
        }

        /// <summary>
        /// Raises both the initial and the current expected count for the key; an unknown key is
        /// ignored.
        /// </summary>
        public static void incrPldSummary(string summaryCountKey)
        {
            SummaryCount summaryCount;
            if (AppManager.Instance.DataProvider.PldSummaryCounts.TryGetValue(summaryCountKey, out summaryCount))
            {
                summaryCount.incrementInitialExpectedCount();
                summaryCount.incrementExpectedCount();
            }
        }

        /// <summary>
        /// Mirror of incrPldSummary: lowers both counts, and ignores an unknown key.
        /// </summary>
        public static void decrPldSummary(string summaryCountKey)
        {
            SummaryCount summaryCount;
            if (AppManager.Instance.DataProvider.PldSummaryCounts.TryGetValue(summaryCountKey, out summaryCount))
            {
                summaryCount.decrementInitialExpectedCount();
                summaryCount.decrementExpectedCount();
            }
        }

        /// <summary>
        /// Six aircraft fields in fixed order, joined by '|'. Unlike the scanned-tag line, the
        /// values are not passed through getData.
        /// </summary>
        public static string buildDataFlushHeaderLine()
        {
            return AppManager.Instance.DataProvider.Aircraft.Mechanic + "|" +
                   AppManager.Instance.DataProvider.Aircraft.CheckDateTime + "|" +
                   AppManager.Instance.DataProvider.Aircraft.ServerDateTime + "|" +
                   AppManager.Instance.DataProvider.Aircraft.LastHandheldAction + "|" +
                   AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser + "|" +
                   AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin;
        }

        /// <summary>
        /// The field positions are noted inline. Each "||" leaves an empty field, at positions 6, 8
        /// and 14. Flags are written as "Y" or empty, and after the type come swap confirmed (15),
        /// manually checked (16), Ain, Action and Bid (17 to 19), second set of eyes (20), limits
        /// (21) and subcomponents (22).
        /// </summary>
        public static string buildDataFlushScannedTagLine(EquipmentPosition scannedPosition, EltemexReadTag scannedTag)
        {
            return getData(scannedTag.Tag) + "|" + // pos 0
                   getData(scannedTag.Pno) + "|" + // pos 1
                   getData(scannedTag.Ser) + "|" + // pos 2
                   getData(scannedTag.Dmf) + "|" + // pos 3
                   getData(scannedTag.Exp) + "|" + // pos 4
                   getData(scannedPosition.Pld) + "||" + // pos 5
                   getData(scannedTag.TagOff) + "||" + // pos 7
                   getData(scannedTag.EltemexSubType) + "|" + // pos 9
                   getData(scannedPosition.PldSequence.ToString()) + "|" + // pos 10
                   getData(scannedTag.Epc) + "|" + // pos 11
                   (scannedTag.TagDamaged ? "Y" : "") + "|" + // pos 12
                   getData(scannedTag.EltemexType) + "||" + // pos 13
                   (scannedTag.SwapConfirmed ? "Y" : "") + "|" +
                   (scannedTag.ScanItemManuallyChecked ? "Y" : "") + "|" +
                   getData(scannedTag.Ain) + "|" +
                   getData(scannedTag.Action) + "|" +
                   getData(scannedTag.Bid) + "|" +
                   (scannedTag.RequireSecondSetOfEyes ? "Y" : "") + "|" +
                   buildDataFlushLimitsLine(scannedTag.Limits) + "|" +
                   buildDataFlushSubComponentDetailsLine(scannedTag.SubComponents);
        }

        /// <summary>
        /// Five fields: the moved tag's id, then the Pld, sequence, type and subtype of the
        /// position it moved to.
        /// </summary>
        public static string buildDataFlushMovedTagLine(TagMove entry)
        {
            return getData(entry.EquipmentTag.TagId) + "|" +
                   getData(entry.EquipmentPosition.Pld) + "|" +
                   getData(entry.EquipmentPosition.PldSequence.ToString()) + "|" +
                   getData(entry.EquipmentPosition.EltemexType) + "|" +
                   getData(entry.EquipmentPosition.EltemexSubType);
        }
    }
}
