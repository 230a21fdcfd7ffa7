/*
 * Parses delimited limit and sub-component records into dictionaries, checks entered limit dates
 * against the part rules held by AppManager.Instance.DataProvider, and updates the shared scan
 * state. loadDataFileReadSubComponentsLine hands each record's eighth field to
 * loadDataFileReadLimitsLine, so limit lists sit inside sub-component records. validateLimits
 * finds the part, turns entered strings into dates with getDateFromString and stops at the first
 * broken rule. addScannedTag and removeExpected change collections and counters on the shared data
 * provider, so their effects reach any other code using that instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AeroCheckSharedLib.Data;

namespace AeroCheckSharedLib.Utilities
{
    public partial class EltemexUtilShared
    {
        /// <summary>
        /// Clears the caller's dictionary, then splits records on "~" and fields on "+". A record
        /// with fewer than two fields, such as the empty piece after a trailing "~", is skipped.
        /// For example "3+A~7+B" yields keys 3 and 7. A non-numeric id makes Int32.Parse throw, and
        /// a repeated id makes Add throw, leaving the dictionary partly filled.
        /// </summary>
        public static void loadDataFileReadLimitsLine(string strRec, ref Dictionary<int, LimitDetail> limits)
        {
            // Removing carriage returns keeps a CRLF line ending out of the last field.
            strRec = strRec.Replace("\r", "");
            var recs = strRec.Split("~".ToCharArray());
            limits.Clear();

            foreach (var rec in recs)
            {
                var fields = rec.Replace("\r", "").Split("+".ToCharArray());
                if (fields.Length > 1)
                {
                    var limitDetail = new LimitDetail();
                    limitDetail.LimitId = Int32.Parse(fields[0].Trim());
                    limitDetail.LimitDate = fields[1].Trim();
                    limits.Add(limitDetail.LimitId, limitDetail);
                }
            }
        }

        /// <summary>
        /// Records are split on "#" and fields on "^". Any record with more than one field must
        /// have at least eight, or the indexing below throws. The dictionary key comes from the
        /// first field, separate from the SubComponentId in the second.
        /// </summary>
        public static void loadDataFileReadSubComponentsLine(string strRec,
            ref Dictionary<int, SubComponentDetails> subComponents)
        {
            strRec = strRec.Replace("\r", "");
            var recs = strRec.Split("#".ToCharArray());
            subComponents.Clear();

            foreach (var rec in recs)
            {
                var fields = rec.Replace("\r", "").Split("^".ToCharArray());
                if (fields.Length > 1)
                {
                    var subComponentDetail = new SubComponentDetails();
                    var subComponentId = Int32.Parse(fields[0].Trim());
                    subComponentDetail.SubComponentId = Int32.Parse(fields[1].Trim());
                    subComponentDetail.Occurrence = Int32.Parse(fields[2].Trim());
                    subComponentDetail.Pno = fields[3].Trim();
                    subComponentDetail.Ser = fields[4].Trim();
                    subComponentDetail.Dmf = fields[5].Trim();
                    subComponentDetail.Exp = fields[6].Trim();
                    // The eighth field holds a nested limits list in the "~"/"+" format, so its
                    // separators do not clash with "#" and "^".
                    var limits = fields[7];
                    if (limits.Trim().Length > 0)
                    {
                        var limitsDictionary = new Dictionary<int, LimitDetail>();
                        loadDataFileReadLimitsLine(limits.Trim(), ref limitsDictionary);
                        if (limitsDictionary != null)
                        {
                            // The parsed limits are copied into a new dictionary owned by this
                            // sub-component.
                            subComponentDetail.Limits =
                                new Dictionary<int, LimitDetail>(limitsDictionary);
                        }
                    }
                    else
                    {
                        // A blank limits field yields null rather than an empty dictionary, so
                        // readers of Limits must check for null.
                        subComponentDetail.Limits = null;
                    }
                    subComponents.Add(subComponentId, subComponentDetail);
                }
            }
        }

        /// <summary>
        /// Returns null when the type, subtype and part number match no part, or when that part has
        /// no limit with partLimitId.
        /// </summary>
        public static PartLimitDetail getPartLimitDetail(string eltemexType, string eltemexSubType, string pno, int partLimitId)
        {
            PartLimitDetail partLimitDetail = null;
            PartDetail partDetail;
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(
                new EquipmentPart(eltemexType, eltemexSubType, pno), out partDetail))
            {
                partDetail.PartLimits.TryGetValue(partLimitId, out partLimitDetail);
            }
            return partLimitDetail;
        }

        /// <summary>
        /// Marks the tag with action "S" and records it against its position in the shared
        /// ScannedTags collection.
        /// </summary>
        private static void addScannedTag(EquipmentPosition equipmentPosition, EltemexReadTag eltemexReadTag)
        {
            eltemexReadTag.Action = "S";
            AppManager.Instance.DataProvider.ScannedTags.Add(equipmentPosition, eltemexReadTag);
            addScannedTagAttributes(eltemexReadTag);
            // A manual-check subtype always counts, while a scan-and-manual subtype counts only
            // when no tag value was read.
            if (isManualCheck(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType) ||
                (isScanAndManualCheck(eltemexReadTag.EltemexType, eltemexReadTag.EltemexSubType) &&
                 string.IsNullOrEmpty(eltemexReadTag.Tag)))
            {
                AppManager.Instance.Settings.ManualCheckCount++;
            }

            // The scanned counter moves only when a summary entry exists for this position's key.
            // Otherwise nothing is counted.
            Counts counts = null;
            if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(
                equipmentPosition.PldEltemexSubTypeSummaryKey, out counts))
            {
                counts.incrementScannedCounter();
            }
        }

        /// <summary>
        /// Returns true when the part is unknown or null, and when every checked rule passes. Only
        /// part limits that also appear in limits are checked. A failure sets errMsg and returns
        /// false. The warning path sets errMsg but still returns true, so callers must look at
        /// errMsg even on success.
        /// </summary>
        public static bool validateLimits(Dictionary<int, LimitDetail> limits, string eltemexType, string eltemexSubType,
            string pno, string dmf, string exp, bool showWarning, ref string errMsg)
        {
            PartDetail partDetail;
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType, eltemexSubType, pno),
                out partDetail))
            {
                if (partDetail != null)
                {
                    LimitDetail limitDetail;
                    DateTime dmfDate;
                    var isDateEntered = false;
                    foreach (var partLimitDetail in partDetail.PartLimits)
                    {
                        if (limits.TryGetValue(partLimitDetail.Value.LimitId, out limitDetail))
                        {
                            // Each call resets isDateEntered, so after these three calls it
                            // reflects only the limit date, and nothing here reads it.
                            dmfDate = getDateFromString(dmf, ref isDateEntered);
                            getDateFromString(exp, ref isDateEntered);
                            var limitDate = getDateFromString(limitDetail.LimitDate, ref isDateEntered);
                            var limitDescription = partLimitDetail.Value.Description;

                            //Check required
                            if (partLimitDetail.Value.RequiredLimit)
                            {
                                // An unparseable entry also fails here, because getDateFromString
                                // returns DtBlankDate when parsing fails.
                                if (limitDetail.LimitDate.Length == 0 || limitDate == DtBlankDate)
                                {
                                    errMsg = limitDescription + " is required.";
                                    return false;
                                }
                            }

                            // A blank or unparseable limit date on a non-required limit skips
                            // every check below.
                            if (limitDate != DtBlankDate)
                            {
                                // Check if static life
                                if (partLimitDetail.Value.NextOrLast.Equals("L"))
                                {
                                    // For "L" limits, calculateLimitDateFromLife derives a date
                                    // from the entered date, Life and Month. That date must not be
                                    // after today or before the manufacture date, and a blank
                                    // manufacture date skips the second test.
                                    var partLimitDetailLife = partLimitDetail.Value.Life;
                                    var partLimitDetailMonth = partLimitDetail.Value.Month;
                                    var staticLifeLimitDate = calculateLimitDateFromLife(limitDate, partLimitDetailLife,
                                        partLimitDetailMonth, partLimitDetail.Value.DateFormat, false);
                                    //Check if static date is > today
                                    if (!staticLifeLimitDate.Equals(DtBlankDate) &&
                                        staticLifeLimitDate > DateTime.Today)
                                    {
                                        errMsg = limitDescription + " should be less than today's date.";
                                        return false;
                                    }

                                    //Check if static date is < date of manufacture
                                    if (!staticLifeLimitDate.Equals(DtBlankDate) && dmfDate != DtBlankDate &&
                                        staticLifeLimitDate < dmfDate)
                                    {
                                        errMsg = limitDescription + " should be greater than date of manufacture.";
                                        return false;
                                    }
                                    // The interval text is added to limitDescription only for use
                                    // in later messages. For example, Life 2 and Month 6 append "
                                    // plus the interval of 2 years and 6 months".
                                    if (!staticLifeLimitDate.Equals(DtBlankDate))
                                    {
                                        if (partLimitDetailLife > 0 && partLimitDetailMonth > 0)
                                        {
                                            limitDescription += string.Format("  plus the interval of {0} years and {1} months",
                                                partLimitDetailLife, partLimitDetailMonth);
                                        }
                                        else if (partLimitDetailMonth > 0)
                                        {
                                            limitDescription += string.Format("  plus the interval of {0} months",
                                                partLimitDetailMonth);
                                        }
                                        else if (partLimitDetailLife > 0)
                                        {
                                            limitDescription += string.Format("  plus the interval of {0} years",
                                                partLimitDetailLife);
                                        }
                                    }
                                }
                                // Check if equipment limit date is < today
                                if (!limitDate.Equals(DtBlankDate) && limitDate < DateTime.Today)
                                {
                                    // This test runs for every limit type and compares the entered
                                    // limitDate itself with today, not the derived static date.
                                    errMsg = limitDescription +
                                             " should be greater than today's date.";
                                    return false;
                                }
                                // The warning does not return, so the loop goes on and a later
                                // failure or warning can overwrite this message.
                                if (showWarning)
                                {
                                    // Check if equipment limit date is < check date
                                    if (!limitDate.Equals(DtBlankDate) && limitDate <
                                        AppManager.Instance.DataProvider.CheckDate)
                                    {
                                        errMsg = limitDescription + " is before the next check date.";
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Accepts three lengths. Six characters are read as MMYYYY, eight as YYYYMMDD, and ten as
        /// YYYY?MM?DD with any single separator at positions 4 and 7. A missing day becomes the
        /// last day of the month from getLastDayOfMonth. Any other length leaves the parts empty,
        /// so parsing fails and DtBlankDate is returned with isDateEntered false.
        /// </summary>
        public static DateTime getDateFromString(string readValue, ref bool isDateEntered)
        {
            // Resetting first means an empty input reports no date entered.
            isDateEntered = false;
            if (String.IsNullOrEmpty(readValue))
            {
                return DtBlankDate;
            }
            var year = string.Empty;
            var month = string.Empty;
            var day = string.Empty;

            if (readValue.Length == 6) //Month/Year
            {
                month = readValue.Substring(0, 2);
                year = readValue.Substring(2, 4);
            }
            else if (readValue.Length == 8)
            {
                year = readValue.Substring(0, 4);
                month = readValue.Substring(4, 2);
                day = readValue.Substring(6, 2);
            }
            else if (readValue.Length == 10)
            {
                year = readValue.Substring(0, 4);
                month = readValue.Substring(5, 2);
                day = readValue.Substring(8, 2);
            }
            if (String.IsNullOrEmpty(day))
            {
                day = getLastDayOfMonth(month, year);
            }
            // Set before parsing and cleared in the catch, so it is true only when a real DateTime
            // was built, such as when month 13 or day 31 in a short month does not throw.
            isDateEntered = true;
            try
            {
                return new DateTime(Int32.Parse(year), Int32.Parse(month), Int32.Parse(day));
            }
            catch
            {
                isDateEntered = false;
                return DtBlankDate;
            }
        }

        /// <summary>
        /// Returns false at the first sub-component not yet validated. An empty dictionary returns
        /// true.
        /// </summary>
        public static bool validateSubComponents(Dictionary<int, SubComponentDetails> subComponents)
        {
            foreach (var subComponent in from subComponent in subComponents
                                         where !subComponent.Value.Validated
                                         select subComponent)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A known EPC takes priority over the tag ID, and only one of the two collections is
        /// changed per call, so TagsToScan drops by at most one. An EPC that is given but not found
        /// falls through to the tag ID lookup.
        /// </summary>
        public static void removeExpected(string tagEPCToClear, string tagIDToClear)
        {
            // Any exception is discarded, so the caller gets no sign that removal failed.
            try
            {
                if (!string.IsNullOrEmpty(tagEPCToClear) &&
                    AppManager.Instance.DataProvider.LhtEpc.ContainsKey((tagEPCToClear)))
                {
                    AppManager.Instance.DataProvider.LhtEpc.Remove(tagEPCToClear);
                    AppManager.Instance.DataProvider.TagsToScan--;
                }
                else if (AppManager.Instance.DataProvider.Lht.ContainsKey(tagIDToClear))
                {
                    AppManager.Instance.DataProvider.Lht.Remove(tagIDToClear);
                    AppManager.Instance.DataProvider.TagsToScan--;
                }
            }
            catch
            {
            }
        }
    }
}
