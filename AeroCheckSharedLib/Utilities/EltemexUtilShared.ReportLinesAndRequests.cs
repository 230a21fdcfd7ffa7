/*
 * Works out certification flags and report lines for scanned equipment positions, builds the
 * positional '&'-joined request strings sent with company and device details, and names the files
 * kept under the application directory. Every method is static and reads or writes the shared
 * AppManager.Instance Settings and DataProvider rather than taking that state as arguments.
 * updateExcReportScannedTags adds reads to DataProvider.ScannedTags, and the report-line methods
 * later look positions up in that same dictionary to choose each line's status.
 * calculateExceptionReportLine and calculateShowScansReportLine call setSelectedEquipmentType
 * before reading the Settings.SelectedEltemex values, so those values follow the position or read
 * being handled. The path builders all join a name onto Settings.ApplicationDir through
 * pathCombine.
 */
using System;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;
using System.Web;

using AeroCheckSharedLib.Data;

namespace AeroCheckSharedLib.Utilities
{
    public partial class EltemexUtilShared
    {
        /// <summary>
        /// Recomputes the second-set-of-eyes flag and status text for each current file not already
        /// "Signed", using the company's ScanCertificationRequired and AutomaticSignoffEnabled
        /// settings. Any change is written back into Settings.CurrentFiles. Returns true when at
        /// least one entry changed and false otherwise. Nothing is written to disk here.
        /// </summary>
        public static bool flushDataToFileCertificationRequiredStatus()
        {
            // Stays false unless an entry is changed below, so an empty file list, or one where
            // every file is signed, yields false.
            bool needToFlush = false;

            for (int i = 0; i < AppManager.Instance.Settings.CurrentFiles.Count; i++)
            {
                bool wasCertificationRequired = AppManager.Instance.Settings.CurrentFiles[i].RequireSecondSetOfEyes;

                string certStatus = AppManager.Instance.Settings.CurrentFiles[i].Status;

                // Starts from the stored flag, so a branch that keeps it leaves the comparison
                // below unaffected.
                bool isCertificationRequired = wasCertificationRequired;

                // Every non-signed file falls into one of the branches below. When
                // ScanCertificationRequired is false, the four remaining branches cover every
                // combination of the stored flag and AutomaticSignoffEnabled, so newCertStatus is
                // always replaced before it is compared.
                string newCertStatus = string.Empty;

                // The comparison is ordinal and case-sensitive, so only the exact text "Signed"
                // skips a file, and Status must not be null. Signed files reach the continue below
                // and are never rewritten.
                if (!certStatus.Equals("Signed"))
                {

                    // When certification is required company-wide, the stored flag is kept as it
                    // was and only the status text is forced to "REQUIRED".
                    if (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired)
                    {
                        isCertificationRequired = wasCertificationRequired;
                        newCertStatus = "REQUIRED";
                    }

                    else if ((wasCertificationRequired && AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled))
                    {
                        // A file already marked as required stays required while automatic
                        // sign-off is on.
                        isCertificationRequired = true;
                        newCertStatus = "REQUIRED";
                    }

                    else if (!wasCertificationRequired && AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
                    {
                        // Example: stored flag false, AutomaticSignoffEnabled true and
                        // ScanCertificationRequired false give flag false and "Not Required".
                        isCertificationRequired = false;
                        newCertStatus = "Not Required";
                    }

                    else if (wasCertificationRequired && !AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
                    {
                        // With automatic sign-off off, a file that was marked as required is
                        // cleared.
                        isCertificationRequired = false;
                        newCertStatus = "Not Required";
                    }

                    else if (!AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired && !AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled)
                    {
                        // Reached only when both company settings are off and the stored flag is
                        // false.
                        isCertificationRequired = false;
                        newCertStatus = "Not Required";
                    }
                }
                else
                {
                    continue;
                }

                // A file counts as changed when either the flag or the status text differs. For
                // example, a file with flag false and status "Pending" under company-wide
                // certification keeps its flag but gets "REQUIRED", which sets needToFlush.
                if (wasCertificationRequired != isCertificationRequired || certStatus != newCertStatus)
                {
                    AppManager.Instance.Settings.CurrentFiles[i].RequireSecondSetOfEyes = isCertificationRequired;
                    AppManager.Instance.Settings.CurrentFiles[i].Status = newCertStatus;
                    needToFlush = true;
                }
            }

            return needToFlush;
        }

        /// <summary>
        /// Copies the second-set-of-eyes flag of the current file whose IdKey equals
        /// Settings.SelectedIdKey into SelectedScanControlRequireSecondSetOfEyes.
        /// </summary>
        public static void setSelectedScanContorlSecondSetOfEyesRequired()
        {
            // Reset first, so that when no file matches, or the list is empty, the selected flag
            // ends up false rather than keeping a value from an earlier selection.
            AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = false;
            for (int i = 0; i < AppManager.Instance.Settings.CurrentFiles.Count; i++)
            {
                if (AppManager.Instance.Settings.CurrentFiles[i].IdKey.Equals(AppManager.Instance.Settings.SelectedIdKey))
                {
                    AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = AppManager.Instance.Settings.CurrentFiles[i].RequireSecondSetOfEyes;
                    // Only the first matching IdKey is used; later entries with the same key are
                    // ignored.
                    break;
                }
            }
        }
        
        /// <summary>
        /// Each value goes through HttpUtility.UrlPathEncode, and the values are joined with
        /// '&amp;' without parameter names, so the receiver relies on this exact order. For
        /// example, company "C1", user "j smith" and PIN "1234" give "C1&amp;j%20smith&amp;1234".
        /// The company code here comes from Settings.CompanyCode.
        /// </summary>
        public static string buildCertifyScanParameters(String userId, String pin)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(userId));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(pin));

            return sb.ToString();
        }

        /// <summary>
        /// Two fields: the company code from Settings, then the user id. For example, "C1" and "u1"
        /// give "C1&amp;u1".
        /// </summary>
        public static string buildForgotPasswordParameters(String userId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(userId));

            return sb.ToString();
        }

        /// <summary>
        /// Four positional fields, in the order company, user, old password, new password. Swapping
        /// the last two arguments changes which value is sent as the old one.
        /// </summary>
        public static string buildChangePasswordParameters(String userId, String oldPassword, String newPassword)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(userId));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(oldPassword));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(newPassword));
           
            return sb.ToString();
        }

        /// <summary>
        /// Same layout as the password change, with PINs in place of passwords.
        /// </summary>
        public static string buildChangePinParameters(String userId, String oldPin, String newPin)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(userId));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(oldPin));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(newPin));
           
            return sb.ToString();
        }

        /// <summary>
        /// Here the company code comes from DataProvider.CompanyConfig rather than Settings. Fields
        /// in order: company, mechanic, registration, operation.
        /// </summary>
        public static string buildDownloadScanControlListParameters(String mechanicName, String aircraftReg, String operation)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(mechanicName));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(aircraftReg));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(operation));
           
            return sb.ToString();
        }

        /// <summary>
        /// operation only decides whether a location is appended; it is not itself part of the
        /// string. For example, ("M1", "R1", "get", "L1") gives "C1&amp;M1&amp;R1", and with "set"
        /// it gives "C1&amp;M1&amp;R1&amp;L1".
        /// </summary>
        public static string buildAircraftLocationListParameters(String mechanicName, String aircraftReg, String operation, String location)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(mechanicName));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(aircraftReg));

            // Only the exact, case-sensitive value "set" appends the location, and operation must
            // not be null.
            if (operation.Equals("set"))
            {
                sb.Append(@"&");
                sb.Append(HttpUtility.UrlPathEncode(location));
            }

            return sb.ToString();
        }
        
        /// <summary>
        /// Nine positional fields: company, mechanic, scan control id, registration and operation.
        /// These are followed by five device values from Settings, in the order type, UID, name, OS
        /// version, station.
        /// </summary>
        public static string buildDownloadScanControlParameters(String mechanicName, String scanControlId, 
            String aircraftReg, String operation)
        {

            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(mechanicName));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(scanControlId));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(aircraftReg));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(operation));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceType));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceUid));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceName));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceOsVersion));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceStation));
           
           return sb.ToString();
        }

        /// <summary>
        /// The registration comes before the scan control id here, which is the opposite order to
        /// the scan control download.
        /// </summary>
        public static string buildDownloadPartsParameters(String mechanicName, String aircraftReg, 
                                                            String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(mechanicName));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(aircraftReg));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(scanControlId));
           
            return sb.ToString();
        }

        /// <summary>
        /// Takes no arguments: the company code from the company config and
        /// DataProvider.CurrentMechanic supply both fields.
        /// </summary>
        public static string buildDownloadEquipmentTypesParameters()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CurrentMechanic));
           
            return sb.ToString();
        }

        /// <summary>
        /// Sends the company code and the current aircraft's TraceId, so DataProvider.Aircraft must
        /// be loaded before this is called.
        /// </summary>
        public static string buildUploadStatusParameters()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.Aircraft.TraceId));
           
            return sb.ToString();
        }

        /// <summary>
        /// True only when all five conditions hold. Scanning must be enabled in Settings and RFID
        /// scanning must not be disabled for the aircraft. The selected type must be neither
        /// SelectedEltemexEmsecure nor a manual-check type. SelectedEltemexEnableTagLocate must be
        /// set. The answer depends on whichever equipment type was last selected.
        /// </summary>
        public static bool isShowLocateOrReplace()
        {
            if (AppManager.Instance.Settings.ScanEnabled && !AppManager.Instance.DataProvider.Aircraft.DisableRfidScan &&
                !AppManager.Instance.Settings.SelectedEltemexEmsecure &&
                !AppManager.Instance.Settings.SelectedEltemexManualCheck && AppManager.Instance.Settings.SelectedEltemexEnableTagLocate)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Works out the status text for one equipment position. When that text is anything other
        /// than "OK", it fills reportTag with a new exception line and returns true. Returns false
        /// for positions without attributes, non-scan-control positions and OK positions, and
        /// leaves reportTag untouched in those cases. multipleEpcOccurrences and unscannedTags
        /// carry over across calls: the first rises by one for each position whose read holds
        /// several EPCs, and the second is only ever switched from false to true.
        /// </summary>
        public static bool calculateExceptionReportLine(EquipmentPosition currentPosition, bool showScanned, ref ReportTag reportTag,
                                                        ref int multipleEpcOccurrences, ref bool unscannedTags)
        {
            // Suffix such as " (description)" appended to expiry texts; it stays empty when there
            // is nothing to describe.
            String cannedExpiredDescription = "";
            EquipmentPositionAttributes currentAttributes = null;

            if (!AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(currentPosition, out currentAttributes))
            {
                return false;
            }

            if (currentAttributes.IsNonScanControl)
            {
                return false;
            }

            // Selects this position's type and subtype. SelectedEltemexManualCheck,
            // SelectedEltemexUnlimitedLife and the selected type and subtype are read further
            // down, after this call.
            setSelectedEquipmentType(currentPosition.EltemexType, currentPosition.EltemexSubType);

            bool expiredExpiringFlag = false;
            // Later steps test for the exact strings "Unscanned" and "OK", so these literals must
            // stay in step throughout the method.
            String statusText = "Unscanned";
            String tagId = currentAttributes.OriginalTagWithEpc.TagId;
            String scannedEpc = "";
            String expectedTag = currentAttributes.OriginalTagWithEpc.TagId;
            String expectedEpc = currentAttributes.OriginalTagWithEpc.TagEpc;
            EquipmentTag currentTag = AppManager.Instance.DataProvider.TagInPosition[currentPosition];
            // When the tag now held at this position differs from the original, the expected tag
            // and EPC come from the current tag. Its EPC is looked up in STagAttributes first,
            // then TagAttributes, and is left empty when neither holds it.
            if (!currentAttributes.OriginalTagWithEpc.EquipmentTag.Equals(currentTag))
            {
                expectedTag = currentTag.TagId;
                EquipmentTagAttributes tempTagAttribute = null;
                if (AppManager.Instance.DataProvider.STagAttributes.TryGetValue(currentTag, out tempTagAttribute))
                {
                    expectedEpc = tempTagAttribute.EpcHex;
                }
                else if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(currentTag, out tempTagAttribute))
                {
                    expectedEpc = tempTagAttribute.EpcHex;
                }
                else
                {
                    expectedEpc = string.Empty; 
                }
                tagId = expectedTag;
            }

            String scannedTag = "";
            bool manuallyChecked = false;
            EltemexReadTag currentReadTag = null;
            // A read replaces tagId with the tag actually read, so later texts show the scanned id
            // even when it differs from the expected one.
            if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue(currentPosition, out currentReadTag) && currentReadTag != null)
            {
                scannedTag = currentReadTag.Tag;
                manuallyChecked = currentReadTag.ScanItemManuallyChecked;
                tagId = currentReadTag.Tag;
                scannedEpc = currentReadTag.Epc;
                // Reads of the company's Emsecure type count as OK without any expiry check.
                if (currentReadTag.EltemexType.Equals(AppManager.Instance.DataProvider.CompanyConfig.EmsecureEltemex))
                {
                    statusText = "OK";
                }
                else if (isDate(currentReadTag.Exp))
                {
                    // For reads with a date expiry, the attributes are looked up under a key built
                    // from the read's own type, subtype and tag, which can differ from the
                    // position's expected tag.
                    EquipmentTagAttributes tagAttributes = null;
                    EquipmentTag newCurrentTag = new EquipmentTag(currentReadTag.EltemexType, currentReadTag.EltemexSubType, currentReadTag.Tag);
                    if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(newCurrentTag, out tagAttributes))
                    {
                        // Joins the sub-component description and the limit description with ", "
                        // and strips trailing commas. For example, "Battery" and "" give "Battery,
                        // ", which trims to "Battery," and then "Battery", so the suffix becomes "
                        // (Battery)". Two empty parts give no suffix.
                        String descriptionText = (string.IsNullOrEmpty(tagAttributes.ExpiringSubComponentDescription) ? string.Empty : tagAttributes.ExpiringSubComponentDescription + @", ") + (string.IsNullOrEmpty(tagAttributes.ApplicableLimitDescription) ? string.Empty : tagAttributes.ApplicableLimitDescription);
                        descriptionText = descriptionText.Trim().TrimEnd(',');
                        if (descriptionText.Trim().Length > 0)
                        {
                            cannedExpiredDescription = " (" + descriptionText + ")";
                        }
                    }

                    // Convert.ToDateTime parses Exp using the current culture.
                    DateTime expDate = Convert.ToDateTime(currentReadTag.Exp);
                    // Anything expiring strictly before DataProvider.CheckDate is flagged. An
                    // expiry on or before today reads "EXPIRED on"; a later one reads "EXPIRES
                    // on". For example, with CheckDate ten days ahead and an expiry three days
                    // ahead, the text is "T1 EXPIRES on" plus the short date, and
                    // expiredExpiringFlag is set.
                    if (expDate < AppManager.Instance.DataProvider.CheckDate)
                    {
                        if (expDate <= DateTime.Today)
                        {
                            statusText = tagId + " EXPIRED on " + ToShortDateString(expDate) + cannedExpiredDescription;
                        }
                        else
                        {
                            statusText = tagId + " EXPIRES on " + ToShortDateString(expDate) + cannedExpiredDescription;
                        }
                        expiredExpiringFlag = true;
                    }
                    else
                    {
                        // When the printed expiry passes, an adjusted expiry can still flag the
                        // tag. Doing so also sets the shared Settings.AdjustedExpiry flag, which
                        // stays set after this call.
                        if (tagAttributes != null && isDate(tagAttributes.AdjustedExp))
                        {
                            DateTime adjExpDate = Convert.ToDateTime(tagAttributes.AdjustedExp);
                            if (adjExpDate < AppManager.Instance.DataProvider.CheckDate)
                            {
                                AppManager.Instance.Settings.AdjustedExpiry = true;
                                if (adjExpDate <= DateTime.Today)
                                {
                                    statusText = tagId + " ADJUSTED EXP EXPIRED " + ToShortDateString(adjExpDate) + cannedExpiredDescription;
                                }
                                else
                                {
                                    statusText = tagId + " ADJUSTED EXP EXPIRES " + ToShortDateString(adjExpDate) + cannedExpiredDescription;
                                }
                                expiredExpiringFlag = true;
                                tagAttributes = null;
                                newCurrentTag = null;
                            }
                        }

                        // A '^' in the EPC marks several reads for this position. It overrides any
                        // status set just above, including an adjusted-expiry text, and counts
                        // toward multipleEpcOccurrences.
                        if (currentReadTag.Epc.IndexOf('^') > -1)
                        {
                            statusText = "MULTIPLE TAGS READ";
                            multipleEpcOccurrences = multipleEpcOccurrences + 1;
                        }
                        else if (!statusText.Contains("ADJUSTED"))
                        {
                            // Without multiple reads, a position whose status does not mention an
                            // adjusted expiry is OK.
                            statusText = "OK";
                        }
                    }

                    tagAttributes = null;
                    newCurrentTag = null;
                }
                else if (AppManager.Instance.Settings.SelectedEltemexUnlimitedLife)
                {
                    // A read without a date expiry is OK for unlimited-life types and is otherwise
                    // reported as "NO EXP".
                    statusText = "OK";
                }
                else
                {
                    statusText = "NO EXP";
                }
            }

            // unscannedTags is raised only when at least one tag has been scanned somewhere, so
            // while ScannedTags is empty no call raises it. Manual-check types never raise it.
            if (statusText.Equals(tagId) || statusText.Equals("Unscanned"))
            {
                if (!AppManager.Instance.Settings.SelectedEltemexManualCheck && !unscannedTags && 
                    AppManager.Instance.DataProvider.ScannedTags.Count > 0)
                {
                    unscannedTags = true;
                }
            }

            // This block runs for every position of a manual-check type, scanned or not. It also
            // runs for unscanned positions when scanning is off in Settings or disabled for the
            // aircraft. It judges expiry from the attribute tables rather than from a read, keyed
            // by the selected type, the selected subtype and the current tagId.
            if ((statusText.Equals("Unscanned") && !AppManager.Instance.Settings.SelectedEltemexManualCheck && 
                (!AppManager.Instance.Settings.ScanEnabled || AppManager.Instance.DataProvider.Aircraft.DisableRfidScan)) || 
                AppManager.Instance.Settings.SelectedEltemexManualCheck)
            {
                EquipmentTag selTag = new EquipmentTag(AppManager.Instance.Settings.SelectedEltemexType, AppManager.Instance.Settings.SelectedEltemexSubType, tagId);
                EquipmentTagAttributes selTagAttributes = null;
                // STagAttributes is preferred and TagAttributes is the fallback. When both miss,
                // selTagAttributes stays null and the expiry check is skipped.
                if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue(selTag, out selTagAttributes))
                {
                    AppManager.Instance.DataProvider.TagAttributes.TryGetValue(selTag, out selTagAttributes);
                }
                
                if (selTagAttributes != null && isDate(selTagAttributes.Exp))
                {
                    EquipmentTagAttributes originalAttributes = null;
                    cannedExpiredDescription = String.Empty;
                    if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(selTag, out originalAttributes))
                    {
                        // Here the two descriptions are always joined. When both are empty, the
                        // trimmed text is "(, )", which is four characters, so the suffix is
                        // dropped.
                        cannedExpiredDescription = " (" + originalAttributes.ExpiringSubComponentDescription + ", " +
                            originalAttributes.ApplicableLimitDescription + ")";
                        if (cannedExpiredDescription.Trim().Length == 4)
                        {
                            cannedExpiredDescription = String.Empty;
                        }
                    }

                    DateTime expDate = Convert.ToDateTime(selTagAttributes.Exp);
                    // Here an expiry on or before CheckDate is flagged, except when the part
                    // number equals the company's OtherPno, which is never flagged.
                    if (expDate <= AppManager.Instance.DataProvider.CheckDate 
                        && !selTagAttributes.Pno.Equals(AppManager.Instance.DataProvider.CompanyConfig.OtherPno))
                    {
                        if (expDate <= DateTime.Today)
                        {
                            statusText = tagId + " EXPIRED on " + ToShortDateString(expDate) + cannedExpiredDescription;
                        }
                        else
                        {
                            statusText = tagId + " EXPIRES on " + ToShortDateString(expDate) + cannedExpiredDescription;
                        }
                        expiredExpiringFlag = true;
                    }
                    else if (originalAttributes != null && isDate(originalAttributes.AdjustedExp))
                    {
                        // The adjusted expiry is read from TagAttributes only, and it is checked
                        // only when the printed expiry did not flag the tag.
                        DateTime adjustedExpDate = Convert.ToDateTime(originalAttributes.AdjustedExp);
                        if (adjustedExpDate <= AppManager.Instance.DataProvider.CheckDate 
                            && !selTagAttributes.Pno.Equals(AppManager.Instance.DataProvider.CompanyConfig.OtherPno))
                        {
                            AppManager.Instance.Settings.AdjustedExpiry = true;
                            if (adjustedExpDate <= DateTime.Today)
                            {
                                statusText = tagId + " ADJUSTED EXP EXPIRED " + ToShortDateString(adjustedExpDate) + cannedExpiredDescription;
                            }
                            else
                            {
                                statusText = tagId + " ADJUSTED EXP EXPIRES " + ToShortDateString(adjustedExpDate) + cannedExpiredDescription;
                            }
                            expiredExpiringFlag = true;
                        }
                    }

                    originalAttributes = null;
                }

                // With no expiry found, an unscanned non-manual-check position is listed as
                // "Unscanned (T1)" only when showScanned is set. Otherwise it becomes "OK" and
                // yields no line.
                if (statusText.Equals("Unscanned") && !AppManager.Instance.Settings.SelectedEltemexManualCheck)
                {
                    if (showScanned)
                    {
                        statusText = "Unscanned (" + tagId + ")";
                    }
                    else
                    {
                        statusText = "OK";
                    }
                }
            }

            // With showScanned, OK positions become "Scanned (T1)" so that they are still
            // reported. The & evaluates both operands, which for plain booleans gives the same
            // result as &&.
            if (statusText.Equals("OK") & showScanned)
            {
                statusText = "Scanned (" + tagId + ")";
            }
            else if (statusText.Equals("Unscanned") & showScanned)
            {
                // An unscanned position under showScanned shows its bare tag id. The exception is
                // when the same tag is mapped to a different position (differing Pld, sequence,
                // type or subtype) and was scanned there under that id; then the status returns to
                // "Unscanned".
                statusText = tagId;
                EquipmentTag tempTag = new EquipmentTag(currentPosition.EltemexType, currentPosition.EltemexSubType, tagId);
                EquipmentPosition tempPosition = null;
                if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(tempTag, out tempPosition))
                {
                    if (!tempPosition.Pld.Equals(currentPosition.Pld) || tempPosition.PldSequence != currentPosition.PldSequence 
                        || !tempPosition.EltemexType.Equals(currentPosition.EltemexType) || !tempPosition.EltemexSubType.Equals(currentPosition.EltemexSubType))
                    {
                        EltemexReadTag tempReadTag = null;
                        if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue(tempPosition, out tempReadTag))
                        {
                            if (tempReadTag != null && tempReadTag.Tag.Equals(tagId))
                            {
                                statusText = "Unscanned";
                            }
                        }
                    }
                }
            }

            // Any status still exactly "Unscanned" gets the tag id in brackets. With an empty
            // tagId it stays as the bare word.
            if (statusText.Equals("Unscanned") && !string.IsNullOrEmpty(tagId))
            {
                statusText = "Unscanned (" + tagId + ")";
            }

            // For manual-check types the wording changes: "Unscanned (T1)" becomes "Unchecked
            // (T1)" and "Scanned (T1)" becomes "Checked (T1)". The length tests keep Substring
            // from throwing on shorter texts such as "OK".
            if (AppManager.Instance.Settings.SelectedEltemexManualCheck)
            {
                if (statusText.Length > 8 && statusText.Substring(0,9).Equals("Unscanned"))
                {
                    statusText = statusText.Replace(@"scann", @"check");
                }
                else if (statusText.Length > 6 && statusText.Substring(0, 7).Equals("Scanned"))
                {
                    statusText = statusText.Replace(@"Scann", @"Check");
                }
            }

            // Every status other than exactly "OK" produces a line. Qty is always 1, Epc carries
            // the expected EPC, and ScannedEPC carries the EPC that was read.
            if (!statusText.Equals("OK"))
            {
                reportTag = new ReportTag();
                reportTag.Pld = currentPosition.Pld;
                reportTag.Qty = 1;
                reportTag.Status = statusText;
                reportTag.AreaType = currentAttributes.AreaType;
                reportTag.TagOff = tagId;
                reportTag.SortOrder = currentAttributes.SortOrder;
                reportTag.PldSequence = currentPosition.PldSequence;
                reportTag.EltemexSubType = currentPosition.EltemexSubType;
                reportTag.EltemexSubDesc = "";
                reportTag.ScannedTag = scannedTag;
                reportTag.EltemexType = currentPosition.EltemexType;
                reportTag.DisplayField = currentAttributes.DisplayField;
                reportTag.Epc = expectedEpc;
                reportTag.ExpectedTag = expectedTag;
                reportTag.ScannedEPC = scannedEpc;
                reportTag.ExpiredExpiring = expiredExpiringFlag ? "Y" : "N";
                reportTag.ScanTagManuallyChecked = manuallyChecked ? "Y" : "N";
                // GuiXYKey is copied only for aircraft with the GUI enabled; otherwise it is left
                // unset.
                if (AppManager.Instance.DataProvider.Aircraft.GuiEnabled)
                {
                    reportTag.GuiXYKey = currentAttributes.GuiXYKey;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Records an RFID read given as an EPC hex string. The hex is mapped to a tag through
        /// STagForHex or TagForHex, and the tag is mapped to its position. An unknown EPC, a tag
        /// with no position, or a position already in ScannedTags leaves everything unchanged, so
        /// repeated reads of one tag are counted once.
        /// </summary>
        public static void updateExcReportScannedTags(String tagEpcId)
        {
            EquipmentTag newCurrentTag;
            EquipmentPosition currentPosition = null;
            // The || stops at the first table that knows the hex, so STagForHex wins when both
            // contain it.
            if (AppManager.Instance.DataProvider.STagForHex.TryGetValue(tagEpcId, out newCurrentTag) ||
                            AppManager.Instance.DataProvider.TagForHex.TryGetValue(tagEpcId, out newCurrentTag))
            {
                AppManager.Instance.DataProvider.PositionForTag.TryGetValue(newCurrentTag, out currentPosition);
            }

            if (currentPosition != null && !AppManager.Instance.DataProvider.ScannedTags.ContainsKey(currentPosition))
            {
                EltemexReadTag readTag = new EltemexReadTag();
                EquipmentPosition tempPosition = null;
                // Epc and Action are assigned after initTagFromAttribs returns, so the stored read
                // always carries this EPC and "S". The position passed back through tempPosition
                // is not used; the dictionary key is the position found above.
                initTagFromAttribs(newCurrentTag, ref tempPosition, ref readTag);
                readTag.Epc = tagEpcId;
                readTag.Action = "S";

                AppManager.Instance.DataProvider.ScannedTags.Add(currentPosition, readTag);

                // Manual-check types count toward ManualCheckCount. Scan-and-manual-check types
                // count only when the read carries no tag id.
                if (isManualCheck(readTag.EltemexType, readTag.EltemexSubType) ||
                        (isScanAndManualCheck(readTag.EltemexType, readTag.EltemexSubType) && String.IsNullOrEmpty(readTag.Tag)))
                {
                    AppManager.Instance.Settings.ManualCheckCount++;
                }

                // The per-Pld subtype summary is incremented only when a Counts entry exists for
                // this position's key.
                Counts counts = null;
                if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(currentPosition.PldEltemexSubTypeSummaryKey, out counts))
                {
                    counts.incrementScannedCounter();
                }
            }
        }

        /// <summary>
        /// Builds one induction or scanned-list line for a position. Returns false, leaving
        /// reportTag untouched, when the position has no attributes or is not scan-controlled.
        /// Otherwise reportTag is always replaced before the final test, so it holds the line even
        /// when false is returned.
        /// </summary>
        public static bool calculateInductionScannedLine(EquipmentPosition thisPosition, CallingForm callingForm, bool showScanned,
                                                             ref ReportTag reportTag)
        {
            EquipmentPositionAttributes currentAttributes = null;
            if (!AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(thisPosition, out currentAttributes))
            {
                return false;
            }

            if (currentAttributes.IsNonScanControl)
            {
                return false;
            }

            String scannedTag = "";
            bool manuallyChecked = false;
            String statusText = "";
            // On the Induct form, an unscanned position reads "Unscanned". Elsewhere it shows the
            // expected tag id, taken from the current tag when that tag differs from the original.
            if (callingForm.Equals(CallingForm.Induct))
            {
                statusText = "Unscanned";
            }
            else
            {
                statusText = currentAttributes.OriginalTagWithEpc.TagId;
            }
            EquipmentTag currentTag = AppManager.Instance.DataProvider.TagInPosition[thisPosition];
            if (!currentAttributes.OriginalTagWithEpc.EquipmentTag.Equals(currentTag) && !callingForm.Equals(CallingForm.Induct))
            {
                statusText = currentTag.TagId;
            }
            EltemexReadTag currentReadTag = null;
            // A read replaces the status: on the Induct form with the bare scanned tag, elsewhere
            // with text such as "T1 (Scanned)".
            if (AppManager.Instance.DataProvider.ScannedTags.TryGetValue(thisPosition, out currentReadTag) && currentReadTag != null)
            {
                if (callingForm.Equals(CallingForm.Induct))
                {
                    statusText = currentReadTag.Tag;
                }
                else
                {
                    statusText = currentReadTag.Tag + " (Scanned)";
                }
                scannedTag = currentReadTag.Tag;
                manuallyChecked = currentReadTag.ScanItemManuallyChecked;
            }

            reportTag = new ReportTag();
            reportTag.Pld = thisPosition.Pld;
            reportTag.Qty = 1;
            reportTag.Status = statusText;
            reportTag.AreaType = currentAttributes.AreaType;
            reportTag.SortOrder = currentAttributes.SortOrder;
            reportTag.PldSequence = thisPosition.PldSequence;
            reportTag.EltemexSubType = thisPosition.EltemexSubType;
            reportTag.EltemexSubDesc = "";
            reportTag.ScannedTag = scannedTag;
            reportTag.EltemexType = thisPosition.EltemexType;
            reportTag.DisplayField = currentAttributes.DisplayField;
            reportTag.ScanTagManuallyChecked = manuallyChecked ? "Y" : "N";

            // Example on the Induct form with showScanned false: a scanned position has status
            // "T1" rather than "Unscanned", so false is returned, while an unscanned one returns
            // true.
            if (callingForm.Equals(CallingForm.Induct))
            {
                if (!showScanned && !statusText.Equals("Unscanned"))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Fills one line for an entry in the list of scans and always returns true, replacing
        /// reportTag on every call. scannedTag must not be null. The position's attributes are
        /// optional and only supply AreaType.
        /// </summary>
        public static bool calculateShowScansReportLine(EquipmentPosition scannedPosition, EltemexReadTag scannedTag,
                                                            ref ReportTag reportTag)
        {
            reportTag = new ReportTag();
            reportTag.Pld = scannedPosition.Pld;
            reportTag.ScannedTag = scannedTag.Tag;

            EquipmentPositionAttributes posAttributes = null;
            AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(scannedPosition, out posAttributes);

            // Reads of the company's Emsecure type carry no expiry or part number, so both fields
            // are left blank.
            if (!scannedTag.EltemexType.Equals(AppManager.Instance.DataProvider.CompanyConfig.EmsecureEltemex))
            {
                // A null or empty Exp is shown as "Never".
                if (String.IsNullOrEmpty(scannedTag.Exp))
                {
                    reportTag.Exp = "Never";
                }
                else
                {
                    // setSelectedEquipmentType is called before SelectedEltemexDateEntryType is
                    // read, so the date format follows this read's type and subtype.
                    EltemexUtilShared.setSelectedEquipmentType(scannedTag.EltemexType, scannedTag.EltemexSubType);
                    if ("L".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType) || 
                            "F".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
                    {
                        // Exp must be exactly yyyy-MM-dd, or ParseExact throws FormatException.
                        // For date entry types "L" and "F", only the month and year are shown,
                        // without padding, so month 3 prints as "3/" followed by the four-digit
                        // year.
                        DateTime expDate = DateTime.ParseExact(scannedTag.Exp, "yyyy-MM-dd", CultureInfo.CurrentCulture);
                        reportTag.Exp = expDate.Month + @"/" + expDate.Year;
                    }
                    else
                    {
                        // Every other type gets the full date in the current culture's short
                        // pattern.
                        DateTime expDate = DateTime.ParseExact(scannedTag.Exp, "yyyy-MM-dd", CultureInfo.CurrentCulture);
                        reportTag.Exp = EltemexUtilShared.ToShortDateString(expDate);
                    }
                }

                reportTag.Pno = scannedTag.Pno;
            }
            else
            {
                reportTag.Exp = "";
                reportTag.Pno = "";
            }

            if (posAttributes != null)
            {
                reportTag.AreaType = posAttributes.AreaType;
            }
            return true;
        }

        /// <summary>
        /// Output depends on the device culture. Under the en-US pattern M/d/yyyy, month 3 and day
        /// 9 print as "3/9/" followed by the year.
        /// </summary>
        public static String ToShortDateString(DateTime date) 
        {
            return date.ToString(System.Globalization.DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
        }

        /// <summary>
        /// Seven positional fields: the company code from Settings, the user name and the password.
        /// These are followed by the five device values from Settings, in the same order as the
        /// scan control download.
        /// </summary>
        public static String buildDownloadConfigParameters(String username, String password)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.CompanyCode));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(username));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(password));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceType));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceUid));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceName));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceOsVersion));
            sb.Append(@"&");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.Settings.DeviceStation));

            return sb.ToString();
        }

        /// <summary>
        /// Produces "&lt;AircraftIdLabel&gt;: &lt;SelectedReg&gt;"; for example, label "Tail" and
        /// registration "R1" give "Tail: R1".
        /// </summary>
        public static String buildMaintRegLabelText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel);
            sb.Append(@": ");
            sb.Append(AppManager.Instance.Settings.SelectedReg);

            return sb.ToString();
        }

        /// <summary>
        /// For example, label "Tail" gives "Select Tail / Scan Control".
        /// </summary>
        public static String buildSelectScanControlText()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(@"Select ");
            sb.Append(AppManager.Instance.DataProvider.CompanyConfig.AircraftIdLabel);
            sb.Append(@" / Scan Control");

            return sb.ToString();
        }

        /// <summary>
        /// Per-scan-control files are named "&lt;tail&gt;_&lt;scanControlId&gt;_&lt;kind&gt;.xml";
        /// for example, tail "R1" and id "42" give "R1_42_rfid.xml". A null part appends nothing,
        /// so a null tail gives "_42_rfid.xml".
        /// </summary>
        private static String buildRfidFileName(String tailNumber, String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tailNumber);
            sb.Append(@"_");
            sb.Append(scanControlId);
            sb.Append(@"_rfid.xml");
            return sb.ToString();
        }

        /// <summary>
        /// Every path built here is joined onto Settings.ApplicationDir through pathCombine, so all
        /// of these paths follow that setting.
        /// </summary>
        public static String buildRfidFileNamePath(String tailNumber, String scanControlId)
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, buildRfidFileName(tailNumber, scanControlId));
        }

        /// <summary>
        /// Fixed names like this one are the same for every aircraft and scan control, unlike the
        /// per-scan-control names.
        /// </summary>
        public static String buildRfidTempFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "tmp.xml");
        }

        public static String buildTempScanControlFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "sc_tmp.xml");
        }

        public static String buildScanControlFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "sc.xml");
        }

        public static String buildTempScanCertificationFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "scc_tmp.xml");
        }

        public static String buildScanCertificationFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "scc.xml");
        }

        public static String buildTempUploadResultsFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "poll_tmp.xml");
        }

        public static String buildUploadResultsFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "poll.xml");
        }

        /// <summary>
        /// Same pattern as the RFID file, with the "_stags.xml" suffix.
        /// </summary>
        private static String buildScanFileName(String tailNumber, String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tailNumber);
            sb.Append(@"_");
            sb.Append(scanControlId);
            sb.Append(@"_stags.xml");
            return sb.ToString();
        }

        public static String buildScanFileNamePath(String tailNumber, String scanControlId)
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, buildScanFileName(tailNumber, scanControlId));
        }

        /// <summary>
        /// Same pattern, with the "_stagsplds.xml" suffix.
        /// </summary>
        private static String buildStagsPldsFileName(String tailNumber, String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tailNumber);
            sb.Append(@"_");
            sb.Append(scanControlId);
            sb.Append(@"_stagsplds.xml");
            return sb.ToString();
        }

        public static String buildStagsPldsFileNamePath(String tailNumber, String scanControlId)
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, buildStagsPldsFileName(tailNumber, scanControlId));
        }

        /// <summary>
        /// Same pattern, with the "_tagmoves.xml" suffix.
        /// </summary>
        private static String buildTagMovesFileName(String tailNumber, String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tailNumber);
            sb.Append(@"_");
            sb.Append(scanControlId);
            sb.Append(@"_tagmoves.xml");
            return sb.ToString();
        }

        /// <summary>
        /// Produces "reg - description", prefixed with "scanId - " when the company's DisplayScanId
        /// is on; for example, "7 - R1 - Check A".
        /// </summary>
        public static String buildScanControlDisplayValue(String aircraftReg, String scanControlDesc, String scanID)
        {
            StringBuilder sb = new StringBuilder();
            if (AppManager.Instance.DataProvider.CompanyConfig.DisplayScanId)
            {
                sb.Append(scanID);
                sb.Append(@" - ");
            }
               
            sb.Append(aircraftReg);
            sb.Append(@" - ");
            sb.Append(scanControlDesc);
            return sb.ToString();
        }

        public static String buildTagMovesFileNamePath(String tailNumber, String scanControlId)
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, buildTagMovesFileName(tailNumber, scanControlId));
        }

        /// <summary>
        /// Same pattern with the "_parts.xml" suffix, keyed on the aircraft registration argument.
        /// </summary>
        private static String buildPartsFileName(String aircraftReg, String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(aircraftReg);
            sb.Append(@"_");
            sb.Append(scanControlId);
            sb.Append(@"_parts.xml");
            return sb.ToString();
        }

        public static String buildPartsFileNamePath(String aircraftReg, String scanControlId)
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, buildPartsFileName(aircraftReg, scanControlId));
        }

        public static String buildTempPartsFilePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "parttmp.xml");
        }

        public static String buildEmeqsFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "emeqs.xml");
        }

        public static String buildTempEmeqsFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "emeqstmp.xml");
        }

        /// <summary>
        /// Same pattern, with the "_cleareddups.xml" suffix.
        /// </summary>
        private static String buildClearedDuplicatesFileName(String tailNumber, String scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(tailNumber);
            sb.Append(@"_");
            sb.Append(scanControlId);
            sb.Append(@"_cleareddups.xml");
            return sb.ToString();
        }

        public static String buildClearedDuplicatesFileNamePath(String tailNumber, String scanControlId)
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, buildClearedDuplicatesFileName(tailNumber, scanControlId));
        }

        /// <summary>
        /// config.xml and configtmp.xml sit side by side in ApplicationDir, as do the sc, scc, poll
        /// and emeqs names with their tmp counterparts.
        /// </summary>
        public static String buildConfigFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "config.xml");
        }

        public static String buildTempConfigFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "configtmp.xml");
        }

        /// <summary>
        /// The settings file uses a .cfg name and the initial settings use a .dat name, both in the
        /// same directory as the XML files.
        /// </summary>
        public static String buildSettingsFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "settings.cfg");
        }

        public static String buildInitSettingsFileNamePath()
        {
            return pathCombine(AppManager.Instance.Settings.ApplicationDir, "settings_init.dat");
        }
    }
}
