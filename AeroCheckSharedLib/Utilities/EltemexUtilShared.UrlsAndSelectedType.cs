/*
 * Builds server endpoint URLs and image file names from the current settings, reports scan
 * progress counts, and applies equipment-type and part rules kept in the shared DataProvider and
 * Settings. The URL properties and buildGuiImageURL read their paths from SERVER_URLS by key, and
 * initServerUrls clears and refills that table from the server version and session.
 * setSelectedEquipmentType copies a type's or subtype's flags into Settings, and
 * calculateExpiryDate and DMFAndEXPEnabled then read those flags. updateExpected keeps four
 * position maps in step when a tag is placed. The flushDataToFile methods update the CurrentFiles
 * entries that match the selected aircraft and scan control, and report whether any entry changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Globalization;
using System.Web;
using AeroCheckSharedLib.Data;

namespace AeroCheckSharedLib.Utilities
{
    public partial class EltemexUtilShared
    {
        /// <summary>
        /// Public static and writable by any caller; it starts at 0. ExpectedTagsCount and
        /// UnscannedTags subtract it from the number of tag positions, so it must hold the current
        /// count of positioned items that are not scanned.
        /// </summary>
        public static int NonScanControlItems = 0;

        /// <summary>
        /// Every URL property is built again on each read from protocol, server address and a
        /// SERVER_URLS path, so it follows the latest settings and the latest initServerUrls call.
        /// On a newer server the path already carries the API segment and the session id.
        /// </summary>
        public static string DownloadScanControlListURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["DOWNLOAD_SC_LIST"];
            }
        }

        public static string DownloadScanControlEltemexURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["DOWNLOAD_SC_ELTEMEX"];
            }
        }

        public static string DownloadEquipmentTypesURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["DOWNLOAD_EQUIPMENT"];
            }
        }

        public static string DownloadPartsURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["DOWNLOAD_PARTS"];
            }
        }

        public static string UploadURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["UPLOAD"];
            }
        }

        public static string UploadStatusURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["UPLOAD_STATUS"];
            }
        }

        /// <summary>
        /// Reads the "LOGIN" key, while the other URL properties read keys that initServerUrls
        /// registers.
        /// </summary>
        public static string DownloadConfigURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["LOGIN"];
            }
        }

        public static string CertifyScanURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["SCAN_CERTIFICATION"];
            }
        }

        public static string ForgotPasswordURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["FORGOT_PASSWORD"];
            }
        }

        public static string ChangePasswordURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["CHANGE_PASSWORD"];
            }
        }

        public static string ChangePinURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                    + AppManager.Instance.DataProvider.SERVER_URLS["CHANGE_PIN"];
            }
        }

        /// <summary>
        /// This property and the next two look up SERVER_URLS by the full path string rather than a
        /// short name, because initServerUrls registers these three entries under their own paths
        /// as keys.
        /// </summary>
        public static String GetAircraftLocationURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                        + AppManager.Instance.DataProvider.SERVER_URLS["/emcheck/handheld/getAircraftLocation"];
            }
        }

        public static String SetAircraftLocationURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                        + AppManager.Instance.DataProvider.SERVER_URLS["/emcheck/handheld/setAircraftLocation"];
            }
        }

        public static String ClearAircraftLocationURL
        {
            get
            {
                return AppManager.Instance.Settings.Protocol + AppManager.Instance.Settings.ServerAddress
                        + AppManager.Instance.DataProvider.SERVER_URLS["/emcheck/handheld/clearAircraftLocation"];
            }
        }

        /// <summary>
        /// True as soon as any tag has been scanned, whatever the aircraft's last handheld action
        /// was.
        /// </summary>
        public static bool isExistingData
        {
            get
            {
                return AppManager.Instance.DataProvider.ScannedTags.Count > 0;
            }
        }

        /// <summary>
        /// True only when the aircraft's last handheld action was "Induction" or "Replace" and at
        /// least one tag has been scanned. The string comparison is exact and case-sensitive.
        /// </summary>
        public static bool isExistingInductionData
        {
            get
            {
                return ("Induction".Equals(AppManager.Instance.DataProvider.Aircraft.LastHandheldAction) || "Replace".Equals(AppManager.Instance.DataProvider.Aircraft.LastHandheldAction))
                    && AppManager.Instance.DataProvider.ScannedTags.Count > 0;
            }
        }

        /// <summary>
        /// Like isExistingInductionData, but for the "Scan" and "NonRfidCheck" actions. Any other
        /// action value makes both properties false even when tags are present.
        /// </summary>
        public static bool isExistingScanData
        {
            get
            {
                return ("Scan".Equals(AppManager.Instance.DataProvider.Aircraft.LastHandheldAction) || "NonRfidCheck".Equals(AppManager.Instance.DataProvider.Aircraft.LastHandheldAction))
                    && AppManager.Instance.DataProvider.ScannedTags.Count > 0;
            }
        }

        /// <summary>
        /// Reads flags that setSelectedEquipmentType has already set. That method forces DMF entry
        /// on when neither entry nor unlimited life is allowed, so both flags are true here only
        /// when the selected type or subtype really allows both.
        /// </summary>
        public static bool DMFAndEXPEnabled
        {
            get
            {
                return AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry && AppManager.Instance.Settings.SelectedEltemexAllowExpEntry;
            }
        }

        /// <summary>
        /// Each key in PositionForTag stands for one placed tag. Non-scan items are removed from
        /// that count, so 20 mapped tags with NonScanControlItems = 2 gives 18.
        /// </summary>
        public static int ExpectedTagsCount
        {
            get
            {
                return AppManager.Instance.DataProvider.PositionForTag.Count - NonScanControlItems;
            }
        }

        /// <summary>
        /// Manual checks are taken out of the scanned count before it is subtracted from the
        /// expected count. For example, 20 mapped tags, 2 non-scan items and 10 scanned entries of
        /// which 3 are manual checks give 20 - 2 - (10 - 3) = 11. The result can go negative if
        /// more tags are scanned than expected.
        /// </summary>
        public static int UnscannedTags
        {
            get
            {
                return AppManager.Instance.DataProvider.PositionForTag.Count - NonScanControlItems - (AppManager.Instance.DataProvider.ScannedTags.Count - AppManager.Instance.Settings.ManualCheckCount);
            }
        }

        /// <summary>
        /// A new value is parsed on every read. The explicit format and the en-GB culture keep the
        /// day/month order fixed whatever the device locale is.
        /// </summary>
        public static DateTime DtBlankDate
        {
            get
            {
                return DateTime.ParseExact("01/01/1901", "dd/MM/yyyy", new CultureInfo("en-GB"));
            }
        }

        /// <summary>
        /// Builds base + DOWNLOAD_GUI path +
        /// "/company/scanControlId/reg/W{width}/{configId}.{format}". The company code, config id
        /// and format are path-encoded, but scanControlId and aircraftReg go in as given. For
        /// example, width 480, control "12", reg "ABC", config "cfg 1" and format "png" end in
        /// "/12/ABC/W480/cfg%201.png".
        /// </summary>
        public static string buildGuiImageURL(int displayWidth, string scanControlId, string aircraftReg, string aircraftConfigId, string guiImageFormat)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(AppManager.Instance.Settings.Protocol);
            sb.Append(AppManager.Instance.Settings.ServerAddress);
            sb.Append(AppManager.Instance.DataProvider.SERVER_URLS["DOWNLOAD_GUI"]);
            sb.Append("/");
            sb.Append(HttpUtility.UrlPathEncode(AppManager.Instance.DataProvider.CompanyConfig.CompanyCode));
            sb.Append("/");
            sb.Append(scanControlId);
            sb.Append("/");
            sb.Append(aircraftReg);
            sb.Append("/W");
            sb.Append(displayWidth);
            sb.Append("/");
            sb.Append(HttpUtility.UrlPathEncode(aircraftConfigId));
            sb.Append(".");
            sb.Append(HttpUtility.UrlPathEncode(guiImageFormat));
            return sb.ToString();
        }

        /// <summary>
        /// Gives a wildcard pattern that matches the name buildGuiImageFileName builds for the same
        /// aircraft and scan control with any extension. It can be used to find a stored image
        /// whatever format it was saved in.
        /// </summary>
        public static string buildGuiImageFileNamePattern(string aircraftReg, string scanControlId)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("IMG_");
            // Both file-name builders take the company code from Settings, while buildGuiImageURL
            // takes it from CompanyConfig, so local names and server paths can use different
            // sources.
            sb.Append(AppManager.Instance.Settings.CompanyCode);
            sb.Append("_");
            sb.Append(aircraftReg);
            sb.Append("_");
            sb.Append(scanControlId);
            sb.Append(".*");
            return sb.ToString();
        }

        /// <summary>
        /// Makes "IMG_{company}_{reg}_{scanControlId}.{format}" with no encoding, for example
        /// "IMG_C1_ABC_12.png". The parts must not contain characters that are invalid in file
        /// names.
        /// </summary>
        public static string buildGuiImageFileName(string aircraftReg, string scanControlId, string guiImageFormat)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("IMG_");
            sb.Append(AppManager.Instance.Settings.CompanyCode);
            sb.Append("_");
            sb.Append(aircraftReg);
            sb.Append("_");
            sb.Append(scanControlId);
            sb.Append(".");
            sb.Append(guiImageFormat);
            return sb.ToString();
        }

        /// <summary>
        /// The subtype "---" means no subtype, so the flag comes from the equipment type. Otherwise
        /// it comes from the subtype keyed "type|subtype", for example "LV|A". A missing entry
        /// gives false, and a null subtype throws on the Equals call.
        /// </summary>
        public static Boolean isManualCheck(string eltemexType, string eltemexSubType)
        {
            Boolean isManualCheck = false;
            if (eltemexSubType.Equals("---"))
            {
                EquipmentType thisEquipmentType = null;
                if (AppManager.Instance.DataProvider.EquipmentTypes.TryGetValue(eltemexType, out thisEquipmentType))
                {
                    isManualCheck = thisEquipmentType.ManualCheck;
                }
            }
            else
            {
                EquipmentSubType thisEquipmentSubType = null;

                // Subtypes are keyed by the type and subtype joined with "|". The same key shape
                // is used in isScanAndManualCheck and setSelectedEquipmentType.
                if (AppManager.Instance.DataProvider.EquipmentSubTypes.TryGetValue(eltemexType
                                                + "|" + eltemexSubType, out thisEquipmentSubType))
                {
                    isManualCheck = thisEquipmentSubType.ManualCheck;
                }

            }
            return isManualCheck;
        }

        /// <summary>
        /// Must run before any URL property is read. It clears the table and adds every path again,
        /// so it can be called again after a new login without duplicate keys.
        /// </summary>
        public static void initServerUrls(string serverVersion, string sessionId)
        {
            // new Version throws on a malformed string. Components are compared in order, and an
            // omitted component ranks below zero, so "4.8" counts as older than "4.8.0" while
            // "4.8.0" and "5.0" count as newer.
            Version version = new Version(serverVersion);
            Version prevCheckVersion = new Version("4.8.0");
            Boolean newerApi = (version.CompareTo(prevCheckVersion) >= 0);
            AppManager.Instance.DataProvider.SERVER_URLS.Clear();

            // An empty or null session id adds nothing, so no empty "//" segment is created. For
            // example, a newer server with session "abc" gets
            // "/emcheck/handheld/fileUpload/6.5.2/abc", and an older server gets just
            // "/emcheck/handheld/fileUpload".
            string sessionIdString = String.IsNullOrEmpty(sessionId) ? string.Empty : "/" + sessionId;
            AppManager.Instance.DataProvider.SERVER_URLS.Add("DOWNLOAD_EQUIPMENT", "/emcheck/handheld/downloadEquipmentTypes" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("DOWNLOAD_SC_LIST", "/emcheck/handheld/downloadScanControlList" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("DOWNLOAD_SC_ELTEMEX", "/emcheck/handheld/downloadScanControlEltemex" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("DOWNLOAD_PARTS", "/emcheck/handheld/downloadParts" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("UPLOAD", "/emcheck/handheld/fileUpload" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("UPLOAD_STATUS", "/emcheck/handheld/uploadStatus" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("DOWNLOAD_GUI", "/emcheck/handheld/lopatagimages" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("SCAN_CERTIFICATION", "/emcheck/handheld/scanCertification" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            // These three entries use their own paths as keys, to match the lookups in the
            // aircraft location properties.
            AppManager.Instance.DataProvider.SERVER_URLS.Add("/emcheck/handheld/getAircraftLocation", "/emcheck/handheld/getAircraftLocation" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("/emcheck/handheld/setAircraftLocation", "/emcheck/handheld/setAircraftLocation" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("/emcheck/handheld/clearAircraftLocation", "/emcheck/handheld/clearAircraftLocation" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("FORGOT_PASSWORD", "/emcheck/handheld/forgotPassword" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("CHANGE_PASSWORD", "/emcheck/handheld/changePassword" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
            AppManager.Instance.DataProvider.SERVER_URLS.Add("CHANGE_PIN", "/emcheck/handheld/changePin" + (newerApi ? "/6.5.2" + sessionIdString : string.Empty));
        }

        /// <summary>
        /// Turns null into an empty string and trims everything else, so callers can compare and
        /// store the result without a null check.
        /// </summary>
        public static String getData(String data)
        {
            if (data == null)
            {
                return "";
            }
            return data.Trim();
        }

        /// <summary>
        /// The two outputs are reset to 0 before the lookup, so a part missing from Parts reads as
        /// zero years and zero months rather than keeping what the caller passed in.
        /// </summary>
        public static void getLife(string eltemexType, string eltemexSubType, string pno,
            ref int lifeYears, ref int lifeMonths)
        {
            lifeYears = 0;
            lifeMonths = 0;
            PartDetail thisPartDetail;

            // The key joins type, subtype and part number, so the same part number under a
            // different type or subtype is a different entry.
            if (AppManager.Instance.DataProvider.Parts.TryGetValue(new EquipmentPart(eltemexType,
                eltemexSubType, pno), out thisPartDetail))
            {
                lifeYears = thisPartDetail.Life;
                lifeMonths = thisPartDetail.Month;
            }
        }

        /// <summary>
        /// DateTime.Parse uses the current culture, so the same text can succeed on one device
        /// locale and fail on another. Any parse failure, including null input, is caught and gives
        /// false.
        /// </summary>
        public static Boolean isDate(String strDate)
        {
            Boolean isDate = false;

            try
            {
                DateTime dt = DateTime.Parse(strDate);
                // A value that parses to the minimum or maximum DateTime is treated as not a date.
                if (dt != DateTime.MinValue && dt != DateTime.MaxValue)
                {
                    isDate = true;
                }
            }
            catch (Exception)
            {
            }

            return isDate;
        }

        /// <summary>
        /// Gregorian rule: a year divisible by 4 is a leap year unless it is a century year not
        /// divisible by 400. So 2024 and 2000 are leap years and 1900 is not.
        /// </summary>
        public static bool isLeapYear(int year) 
        {
            return ((year % 4 == 0) && ((year % 100 != 0) || (year % 400 == 0)));
        }

        /// <summary>
        /// Expects a two-digit month "01" to "12" and returns the day count as text. Any value not
        /// listed, including "12", unpadded "1" or garbage, falls to the default and gives "31".
        /// Year is parsed only for "02", where a non-numeric year throws.
        /// </summary>
        public static String getLastDayOfMonth(String monthName, String Year)
        {
            String LastDay = "";
            switch (monthName)
            {
                case "01": //January
                    LastDay = "31";
                    break;
                case "02"://Feb
                    if (isLeapYear(Int32.Parse(Year)))
                    {
                        LastDay = "29";
                    }
                    else
                    {
                        LastDay = "28";
                    }
                    break;
                case "03": //March
                    LastDay = "31";
                    break;
                case "04": //Apr
                    LastDay = "30";
                    break;
                case "05": //May
                    LastDay = "31";
                    break;
                case "06": //June
                    LastDay = "30";
                    break;
                case "07": //July
                    LastDay = "31";
                    break;
                case "08": //Aug
                    LastDay = "31";
                    break;
                case "09": //Sept
                    LastDay = "30";
                    break;
                case "10": //Oct
                    LastDay = "31";
                    break;
                case "11": //Nov
                    LastDay = "30";
                    break;
                default://Dec
                    LastDay = "31";
                    break;
            }
            return LastDay;
        }

        /// <summary>
        /// The years are added before the months, so a manufacture date of 15 January with 2 years
        /// and 1 month of life gives 15 February two years later. AddYears and AddMonths clamp to
        /// the last valid day, for example 31 January plus 1 month gives 28 or 29 February.
        /// </summary>
        public static DateTime calculateExpiryDate(DateTime dmf, int lifeYears, int lifeMonths)
        {
            DateTime exp = dmf.AddYears(lifeYears).AddMonths(lifeMonths);

            // Date entry type "L" moves the expiry to the last day of its month. In the example
            // above, 15 February becomes 28 February, or 29 in a leap year. The month is
            // zero-padded to match the keys in getLastDayOfMonth.
            if ("L".Equals(AppManager.Instance.Settings.SelectedEltemexDateEntryType))
            {
                String lastDayOfMonth = getLastDayOfMonth(exp.Month.ToString("00"), exp.Year.ToString());
                exp = new DateTime(exp.Year, exp.Month, Int32.Parse(lastDayOfMonth));
            }

            return exp;
        }

        /// <summary>
        /// Follows the same lookup as isManualCheck, with the same "---" rule and "type|subtype"
        /// key, but returns the ScanAndManualCheck flag and gives false when no entry is found.
        /// </summary>
        public static bool isScanAndManualCheck(string eltemexType, string eltemexSubType)
        {
            Boolean isScanAndManualCheck = false;
            if (eltemexSubType.Equals("---"))
            {
                EquipmentType thisEquipmentType = null;

                if (AppManager.Instance.DataProvider.EquipmentTypes.TryGetValue(eltemexType, out thisEquipmentType))
                {
                    isScanAndManualCheck = thisEquipmentType.ScanAndManualCheck;
                }
            }
            else
            {
                EquipmentSubType thisEquipmentSubType = null;

                if (AppManager.Instance.DataProvider.EquipmentSubTypes.TryGetValue(eltemexType
                                                + "|" + eltemexSubType, out thisEquipmentSubType))
                {
                    isScanAndManualCheck = thisEquipmentSubType.ScanAndManualCheck;
                }
            }
            return isScanAndManualCheck;
        }

        /// <summary>
        /// Copies the flags of the chosen equipment type, or of its subtype, into the Selected*
        /// settings that the entry forms and expiry calculation read. It returns early only when
        /// both names are non-empty and already selected, so an empty subtype always leads to a
        /// full reload.
        /// </summary>
        public static void setSelectedEquipmentType(String currentEltemexType, String currentEltemexSubType)
        {
            Boolean isEltemexSubType = false;
            EquipmentType currentEquipmentType = null;
            EquipmentSubType currentEquipmentSubType = null;
            if (!String.IsNullOrEmpty(currentEltemexType) && currentEltemexType.Equals(AppManager.Instance.Settings.SelectedEltemexType) &&
                !String.IsNullOrEmpty(currentEltemexSubType) && currentEltemexSubType.Equals(AppManager.Instance.Settings.SelectedEltemexSubType))
            {
                return;
            }

            // The names are stored before the type lookup. If the type is unknown, the method
            // returns with the new names in place but every other Selected* flag still set from
            // the previous selection.
            AppManager.Instance.Settings.SelectedEltemexType = currentEltemexType;
            AppManager.Instance.Settings.SelectedEltemexSubType = currentEltemexSubType;

            if (!AppManager.Instance.DataProvider.EquipmentTypes.TryGetValue(currentEltemexType, out currentEquipmentType))
            {
                return;
            }

            AppManager.Instance.Settings.SelectedEltemexEmcheck = currentEquipmentType.Emcheck;
            AppManager.Instance.Settings.SelectedEltemexEmsecure = currentEquipmentType.Emsecure;
            AppManager.Instance.Settings.SelectedEltemexSubTypesEnabled = currentEquipmentType.EquipmentSubTypesEnabled;
            // Subtype flags are used only when the type has subtypes enabled and a "type|subtype"
            // entry exists and is not null. Otherwise the type's own flags are copied in the block
            // below, so a subtype that is missing or disabled falls back to the type.
            if (AppManager.Instance.Settings.SelectedEltemexSubTypesEnabled &&
                AppManager.Instance.DataProvider.EquipmentSubTypes.TryGetValue(currentEltemexType + "|" + currentEltemexSubType, out currentEquipmentSubType) &&
                currentEquipmentSubType != null)
            {
                AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry = currentEquipmentSubType.AllowDmfEntry;
                AppManager.Instance.Settings.SelectedEltemexAllowExpEntry = currentEquipmentSubType.AllowExpEntry;
                AppManager.Instance.Settings.SelectedEltemexUnlimitedLife = currentEquipmentSubType.UnlimitedLife;
                AppManager.Instance.Settings.SelectedEltemexEnableTagLocate = currentEquipmentSubType.EnableTagLocate;
                AppManager.Instance.Settings.SelectedEltemexManualCheck = currentEquipmentSubType.ManualCheck;
                AppManager.Instance.Settings.SelectedEltemexScanAndManualCheck = currentEquipmentSubType.ScanAndManualCheck;

                AppManager.Instance.Settings.SelectedEltemexRequestSerialNo = currentEquipmentSubType.RequestSerialNumber;
                AppManager.Instance.Settings.SelectedEltemexConfirmSerialNo = currentEquipmentSubType.ConfirmSerialNumber;
                AppManager.Instance.Settings.SelectedEltemexDateEntryOptional = currentEquipmentSubType.DateEntryOptional;
                AppManager.Instance.Settings.SelectedEltemexDateEntryType = currentEquipmentSubType.DateEntryType;
                AppManager.Instance.Settings.SelectedEltemexRequestTagOff = currentEquipmentSubType.RequestTagOff;
                AppManager.Instance.Settings.SelectedEltemexRequestAin = currentEquipmentSubType.RequestAin;
                AppManager.Instance.Settings.SelectedEltemexValidateAin = currentEquipmentSubType.ValidateAin;
                AppManager.Instance.Settings.SelectedEltemexUseSimplifiedTagForm = currentEquipmentSubType.UseSimplifiedTagForm;
                AppManager.Instance.Settings.SelectedEltemexIsAssembly = currentEquipmentSubType.IsAssembly;
                AppManager.Instance.Settings.SelectedEltemexHasPartsWithLimits = currentEquipmentSubType.HasPartsWithLimits;

                isEltemexSubType = true;
            }

            if (!isEltemexSubType)
            {
                AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry = currentEquipmentType.AllowDmfEntry;
                AppManager.Instance.Settings.SelectedEltemexAllowExpEntry = currentEquipmentType.AllowExpEntry;
                AppManager.Instance.Settings.SelectedEltemexUnlimitedLife = currentEquipmentType.UnlimitedLife;
                AppManager.Instance.Settings.SelectedEltemexEnableTagLocate = currentEquipmentType.EnableTagLocate;
                AppManager.Instance.Settings.SelectedEltemexManualCheck = currentEquipmentType.ManualCheck;
                AppManager.Instance.Settings.SelectedEltemexScanAndManualCheck = currentEquipmentType.ScanAndManualCheck;
                AppManager.Instance.Settings.SelectedEltemexRequestSerialNo = currentEquipmentType.RequestSerialNumber;
                AppManager.Instance.Settings.SelectedEltemexConfirmSerialNo = currentEquipmentType.ConfirmSerialNumber;
                AppManager.Instance.Settings.SelectedEltemexDateEntryOptional = currentEquipmentType.DateEntryOptional;
                AppManager.Instance.Settings.SelectedEltemexDateEntryType = currentEquipmentType.DateEntryType;
                AppManager.Instance.Settings.SelectedEltemexRequestTagOff = currentEquipmentType.RequestTagOff;
                AppManager.Instance.Settings.SelectedEltemexRequestAin = currentEquipmentType.RequestAin;
                AppManager.Instance.Settings.SelectedEltemexValidateAin = currentEquipmentType.ValidateAin;
                AppManager.Instance.Settings.SelectedEltemexUseSimplifiedTagForm = currentEquipmentType.UseSimplifiedTagForm;
                AppManager.Instance.Settings.SelectedEltemexIsAssembly = currentEquipmentType.IsAssembly;
                AppManager.Instance.Settings.SelectedEltemexHasPartsWithLimits = currentEquipmentType.HasPartsWithLimits;
            }

            // If neither date can be entered and life is not unlimited, DMF entry is turned on and
            // EXP entry off, so the user always has a way to give a date.
            if (!AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry &&
                !AppManager.Instance.Settings.SelectedEltemexAllowExpEntry &&
                !AppManager.Instance.Settings.SelectedEltemexUnlimitedLife)
            {
                AppManager.Instance.Settings.SelectedEltemexAllowDmfEntry = true;
                AppManager.Instance.Settings.SelectedEltemexAllowExpEntry = false;
            }

            // These two flags always come from the type, even when a subtype supplied the others.
            AppManager.Instance.Settings.SelectedEltemexUseFilterOnProximateScan = currentEquipmentType.UseFilterOnProximateScan;
            AppManager.Instance.Settings.SelectedEltemexUseCageCodeOnScan = currentEquipmentType.UseCageCodeOnScan;
        }

        /// <summary>
        /// Splits on "|": field 0 must parse as an integer, field 1 is the EPC, and fields 2 and 3
        /// each lose their first two characters. For example, "0|E200|T:123|C:456" gives epc "E200"
        /// and teiString "123*456".
        /// </summary>
        public static void parseTagString(string tagString, ref string epc, ref string teiString)
        {
            try
            {
                String[] tagStrings = tagString.Split('|');
                // If this parse or any later step throws, the exception is caught and epc and
                // teiString keep the values the caller passed in, because teiString is reset only
                // after this line succeeds.
                int attributeCorrectionFactor = int.Parse(tagStrings[0]);

                // From here on, teiString starts empty. A string with only the first field leaves
                // epc unchanged and teiString empty.
                teiString = string.Empty;
                if (tagStrings.Length > 1)
                {
                    epc = tagStrings[1];
                    if (tagStrings.Length > 2)
                    {
                        // A field needs more than two characters to give a value, so a field of
                        // just its two-character prefix adds nothing.
                        if (tagStrings[2].Length > 2)
                        {
                            teiString = tagStrings[2].Substring(2);
                        }

                        if (tagStrings.Length > 3 && tagStrings[3].Length > 2)
                        {
                            String csnString = tagStrings[3].Substring(2);
                            if (!string.IsNullOrEmpty(csnString))
                            {
                                // Field 3 alone becomes the whole string. When field 2 is also
                                // present, the two are joined with "*".
                                if (string.IsNullOrEmpty(teiString))
                                {
                                    teiString = csnString;
                                }
                                else
                                {
                                    teiString = teiString + "*" + csnString;
                                }
                            }

                        }
                    }

                }
            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// STagAttributes is checked before TagAttributes, so an entry in the first hides one in
        /// the second. A tag found in neither gives an empty string rather than null.
        /// </summary>
        public static String getTagExp(EquipmentTag equipmentTag)
        {
            EquipmentTagAttributes equipmentTagAttributes;

            if (AppManager.Instance.DataProvider.STagAttributes.TryGetValue(equipmentTag, out equipmentTagAttributes))
            {
                return equipmentTagAttributes.Exp;
            }

            if (AppManager.Instance.DataProvider.TagAttributes.TryGetValue(equipmentTag, out equipmentTagAttributes))
            {
                return equipmentTagAttributes.Exp;
            }

            return string.Empty;
        }

        /// <summary>
        /// Attributes come from STagAttributes, then TagAttributes, or else from a new empty
        /// EquipmentTagAttributes. The read tag is filled only when the tag has a position.
        /// Otherwise equipmentTagPosition is set to its default by TryGetValue and eltemexReadTag
        /// is left as the caller passed it.
        /// </summary>
        public static void initTagFromAttribs(EquipmentTag equipmentTag, ref EquipmentPosition equipmentTagPosition, ref EltemexReadTag eltemexReadTag)
        {
            EquipmentTagAttributes equipmentTagAttributes;

            if (!AppManager.Instance.DataProvider.STagAttributes.TryGetValue(equipmentTag, out equipmentTagAttributes) &&
                    !AppManager.Instance.DataProvider.TagAttributes.TryGetValue(equipmentTag, out equipmentTagAttributes))
            {
                equipmentTagAttributes = new EquipmentTagAttributes();
            }

            if (AppManager.Instance.DataProvider.PositionForTag.TryGetValue(equipmentTag, out equipmentTagPosition))
            {
                // A null read tag is created here, so callers can pass null and get a filled
                // object back by ref.
                if (eltemexReadTag == null)
                {
                    eltemexReadTag = new EltemexReadTag();
                }
                eltemexReadTag.EltemexType = equipmentTag.EqType;
                eltemexReadTag.EltemexSubType = equipmentTag.EqSubType;
                eltemexReadTag.Tag = equipmentTag.TagId;
                eltemexReadTag.Pno = equipmentTagAttributes.Pno;
                eltemexReadTag.Ser = equipmentTagAttributes.Ser;
                eltemexReadTag.Exp = equipmentTagAttributes.Exp;
                eltemexReadTag.Dmf = equipmentTagAttributes.Dmf;
                eltemexReadTag.Epc = equipmentTagAttributes.EpcHex;
                eltemexReadTag.Ain = equipmentTagAttributes.Ain;
                eltemexReadTag.Bid = equipmentTagAttributes.Bid;
            }
        }

        /// <summary>
        /// Puts thisTag into thisPosition and keeps TagInPosition/PositionForTag and
        /// PartInPosition/PositionForPart in step. If the tag, or its part, already sits at another
        /// position, the displaced occupant of thisPosition moves there. If not, the displaced
        /// occupant's reverse entries are removed. Each call appends a TagMove.
        /// </summary>
        public static void updateExpected(EquipmentPosition thisPosition, EquipmentTag thisTag)
        {
            EquipmentPosition thisTagPosition = null;
            EquipmentPosition thisPartPosition = null;
            EquipmentPosition currentPosition = null;
            AppManager.Instance.DataProvider.PositionForTag.TryGetValue(thisTag, out currentPosition);
            EquipmentTagAttributes equipmentTagAttributes = null;
            PartUid thisPartUid = null;
            // STagAttributes is tried first and TagAttributes only when no attributes were found,
            // the same order as getTagExp.
            AppManager.Instance.DataProvider.STagAttributes.TryGetValue(thisTag, out equipmentTagAttributes);
            if (equipmentTagAttributes == null)
            {
                AppManager.Instance.DataProvider.TagAttributes.TryGetValue(thisTag, out equipmentTagAttributes);
            }

            // A part identity is built only when part number and serial are both present and the
            // part number is not the company's OtherPno. Tags without one take part in tag swaps
            // but not in part tracking.
            if (equipmentTagAttributes != null && !String.IsNullOrEmpty(equipmentTagAttributes.Pno) &&
                !String.IsNullOrEmpty(equipmentTagAttributes.Ser) &&
                !AppManager.Instance.DataProvider.CompanyConfig.OtherPno.Equals(equipmentTagAttributes.Pno))
            {
                thisPartUid = new PartUid(equipmentTagAttributes.Pno, equipmentTagAttributes.Ser);
            }

            // If the tag is already mapped to a different position, that position becomes the swap
            // target.
            if (currentPosition != null && !currentPosition.Equals(thisPosition))
            {
                thisTagPosition = currentPosition;
            }

            if (thisPartUid != null)
            {
                AppManager.Instance.DataProvider.PositionForPart.TryGetValue(thisPartUid, out thisPartPosition);
                // A part recorded at the tag's own current position is already handled by the tag
                // move, so it is not used as a second target.
                if (thisPartPosition != null && thisPartPosition.Equals(currentPosition))
                {
                    thisPartPosition = null;
                }

                // The part's position is the swap target only when the tag itself gave none and
                // the part lies elsewhere than thisPosition.
                if (thisTagPosition == null && thisPartPosition != null && !thisPartPosition.Equals(thisPosition))
                {
                    thisTagPosition = thisPartPosition;
                }
            }

            // The previous occupant and part are read before the overwrites below, because they
            // are needed to fill or clear the swap target. Empty slots are shown by a tag with the
            // position's type, subtype and an empty id, and by a PartUid with empty strings.
            EquipmentTag currentPositionTag = AppManager.Instance.DataProvider.TagInPosition[thisPosition];
            EquipmentTag noTagPlaceHolder = new EquipmentTag(thisPosition.EltemexType, thisPosition.EltemexSubType, string.Empty);
            PartUid currentPositionPartUid = AppManager.Instance.DataProvider.PartInPosition[thisPosition];
            PartUid noPartUidPlaceHolder = new PartUid(string.Empty, string.Empty);
            AppManager.Instance.DataProvider.TagInPosition[thisPosition] = thisTag;
            // An empty-slot placeholder is never entered as a key in PositionForTag.
            if (thisTag != null && !thisTag.Equals(noTagPlaceHolder))
            {
                AppManager.Instance.DataProvider.PositionForTag[thisTag] = thisPosition;
            }

            if (thisPartUid != null)
            {
                AppManager.Instance.DataProvider.PartInPosition[thisPosition] = thisPartUid;
                AppManager.Instance.DataProvider.PositionForPart[thisPartUid] = thisPosition;
            }
            else
            {
                AppManager.Instance.DataProvider.PartInPosition[thisPosition] = noPartUidPlaceHolder;
            }

            if (thisTagPosition == null)
            {
                // With no swap target, the previous occupant no longer has a position, so its
                // reverse entries are removed. This is skipped when it was the placeholder or is
                // the item just placed.
                if (!currentPositionTag.Equals(noTagPlaceHolder) && !currentPositionTag.Equals(thisTag))
                {
                    AppManager.Instance.DataProvider.PositionForTag.Remove(currentPositionTag);
                }

                if (!currentPositionPartUid.Equals(noPartUidPlaceHolder) && !currentPositionPartUid.Equals(thisPartUid))
                {
                    AppManager.Instance.DataProvider.PositionForPart.Remove(currentPositionPartUid);
                }
            }
            else
            {
                if (currentPositionTag != null)
                {
                    // Swap example: with tag A at P1 and tag B at P2, placing A at P2 sets P2 to A
                    // above and here sets P1 to B and B's position to P1.
                    AppManager.Instance.DataProvider.TagInPosition[thisTagPosition] = currentPositionTag;
                    AppManager.Instance.DataProvider.PositionForTag[currentPositionTag] = thisTagPosition;
                }
                else
                {
                    AppManager.Instance.DataProvider.TagInPosition[thisTagPosition] = noTagPlaceHolder;
                }

                if (currentPositionPartUid != null)
                {
                    AppManager.Instance.DataProvider.PartInPosition[thisTagPosition] = currentPositionPartUid;
                    AppManager.Instance.DataProvider.PositionForPart[currentPositionPartUid] = thisTagPosition;
                }
                else
                {
                    AppManager.Instance.DataProvider.PartInPosition[thisTagPosition] = noPartUidPlaceHolder;
                }

                if (currentPosition != null && thisPartPosition != null && currentPosition.Equals(thisPartPosition))
                {
                    AppManager.Instance.DataProvider.PartInPosition[thisPartPosition] = noPartUidPlaceHolder;
                }
            }

            AppManager.Instance.DataProvider.TagMoveList.Add(new TagMove(thisPosition, thisTag));
        }

        /// <summary>
        /// Counts are grouped by the position's summary key. The first position seen for a key
        /// creates the entry, copying Pld, type, subtype and its area type and display field (empty
        /// when the position has no attributes). Each flag adds one to its own counter, so passing
        /// both false creates or finds an entry without counting.
        /// </summary>
        public static void addToCounts(EquipmentPosition equipmentPosition, Boolean updateSequenceCount, Boolean updateExpected)
        {
            Counts currentCounts = null;
            if (AppManager.Instance.DataProvider.PldEltemexSubTypeSummary.TryGetValue(equipmentPosition.PldEltemexSubTypeSummaryKey, out currentCounts))
            {
                if (updateSequenceCount)
                {
                    currentCounts.incrementSequenceCount();
                }

                if (updateExpected)
                {
                    currentCounts.incrementExpectedCounter();
                }
            }
            else
            {
                currentCounts = new Counts();
                currentCounts.Pld = equipmentPosition.Pld;

                EquipmentPositionAttributes equipmentPositionAttributes;

                if (AppManager.Instance.DataProvider.PositionAttributes.TryGetValue(equipmentPosition, out equipmentPositionAttributes))
                {
                    currentCounts.AreaType = equipmentPositionAttributes.AreaType;
                    currentCounts.DisplayField = equipmentPositionAttributes.DisplayField;
                }
                else
                {
                    currentCounts.AreaType = string.Empty;
                    currentCounts.DisplayField = string.Empty;
                }

                currentCounts.EltemexType = equipmentPosition.EltemexType;
                currentCounts.EltemexSubType = equipmentPosition.EltemexSubType;
                if (updateSequenceCount)
                {
                    currentCounts.incrementSequenceCount();
                }

                if (updateExpected)
                {
                    currentCounts.incrementExpectedCounter();
                }

                AppManager.Instance.DataProvider.PldEltemexSubTypeSummary[equipmentPosition.PldEltemexSubTypeSummaryKey] = currentCounts;
            }
        }

        /// <summary>
        /// Picks who signs the scan and records it on the Aircraft. Company-required certification
        /// uses the given manual user first, or else the logged-in user when that user is enabled
        /// for it, and both leave the pin blank. Automatic sign-off with second-eyes required and a
        /// manual certification stores the given user and pin. Any other case clears both fields.
        /// </summary>
        public static bool flushDataToFileSignStatus(bool manualCertification, string manualCertificationUser, string manualCertificationPin)
        {
            Boolean requireSignoff;
            // The single & evaluates both operands but, on bools, gives the same result as &&.
            if (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired & manualCertification)
            {
                requireSignoff = true;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = manualCertificationUser;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = string.Empty;
            }
            else if (AppManager.Instance.DataProvider.CompanyConfig.ScanCertificationRequired &&
                AppManager.Instance.DataProvider.CompanyUser.ScanCertificationEnabled)
            {
                requireSignoff = true;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = AppManager.Instance.DataProvider.CompanyUser.UserCode;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = string.Empty;
            }
            else if (AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled &&
                AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes &
                manualCertification)
            {
                requireSignoff = true;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = manualCertificationUser;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = manualCertificationPin;
            }
            else
            {
                requireSignoff = false;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationUser = string.Empty;
                AppManager.Instance.DataProvider.Aircraft.ScanCertificationPin = string.Empty;
            }

            // The Aircraft fields above are always written. The loop then touches only entries for
            // the selected aircraft and scan control whose certified flag differs. The result is
            // true when at least one entry changed.
            bool reWriteFile = false;
            for (int counter = 0; counter < AppManager.Instance.Settings.CurrentFiles.Count; counter++)
            {
                if (AppManager.Instance.Settings.SelectedReg.Equals(AppManager.Instance.Settings.CurrentFiles[counter].AircraftReg) &&
                    AppManager.Instance.Settings.SelectedScanControlId.Equals(AppManager.Instance.Settings.CurrentFiles[counter].ScanControlId) &&
                    AppManager.Instance.Settings.CurrentFiles[counter].ScanCertified != requireSignoff)
                {
                    AppManager.Instance.Settings.CurrentFiles[counter].ScanCertified = requireSignoff;
                    if (requireSignoff)
                    {
                        // The status is set to "Signed" when certification turns on, but it is not
                        // changed when certification turns off.
                        AppManager.Instance.Settings.CurrentFiles[counter].Status = "Signed";
                    }
                    reWriteFile = true;
                }
            }
            return reWriteFile;
        }

        /// <summary>
        /// Stores the processed and replaced counts on every entry for the selected aircraft and
        /// scan control. It returns true only if at least one of them held different values, so
        /// unchanged counts give false.
        /// </summary>
        public static bool flushDataToFileProcessedRecords(int processed, int replaced)
        {
            bool reWriteFile = false;
            for (int counter = 0; counter < AppManager.Instance.Settings.CurrentFiles.Count; counter++)
            {
                if (AppManager.Instance.Settings.SelectedReg.Equals(AppManager.Instance.Settings.CurrentFiles[counter].AircraftReg) &&
                    AppManager.Instance.Settings.SelectedScanControlId.Equals(AppManager.Instance.Settings.CurrentFiles[counter].ScanControlId))
                {
                    int oldProcessed = AppManager.Instance.Settings.CurrentFiles[counter].ProcessedTags;
                    int oldReplaced = AppManager.Instance.Settings.CurrentFiles[counter].ReplacedTags;

                    if (oldProcessed != processed || oldReplaced != replaced)
                    {
                        AppManager.Instance.Settings.CurrentFiles[counter].ProcessedTags = processed;
                        AppManager.Instance.Settings.CurrentFiles[counter].ReplacedTags = replaced;

                        reWriteFile = true;
                    }
                }
            }
            return reWriteFile;
        }

        /// <summary>
        /// The setting is always updated, but only matching entries whose flag differs are changed.
        /// Turning the flag off sets "Not Required". Turning it on sets "REQUIRED" only with
        /// automatic sign-off enabled and when the entry is not already "Signed". Otherwise the
        /// status stays as it was.
        /// </summary>
        public static bool flushDataToFileSecondSetOfEyes(bool requireSecondSetOfEyes)
        {
            AppManager.Instance.Settings.SelectedScanControlRequireSecondSetOfEyes = requireSecondSetOfEyes;

            bool reWriteFile = false;
            for (int counter = 0; counter < AppManager.Instance.Settings.CurrentFiles.Count; counter++)
            {
                if (AppManager.Instance.Settings.SelectedReg.Equals(AppManager.Instance.Settings.CurrentFiles[counter].AircraftReg) &&
                    AppManager.Instance.Settings.SelectedScanControlId.Equals(AppManager.Instance.Settings.CurrentFiles[counter].ScanControlId)
                    && AppManager.Instance.Settings.CurrentFiles[counter].RequireSecondSetOfEyes != requireSecondSetOfEyes)
                {
                    AppManager.Instance.Settings.CurrentFiles[counter].RequireSecondSetOfEyes = requireSecondSetOfEyes;
                    if (!requireSecondSetOfEyes)
                    {
                        AppManager.Instance.Settings.CurrentFiles[counter].Status = "Not Required";
                    }
                    else if (AppManager.Instance.DataProvider.CompanyConfig.AutomaticSignoffEnabled & requireSecondSetOfEyes)
                    {
                        if (!AppManager.Instance.Settings.CurrentFiles[counter].Status.Equals("Signed"))
                        {
                            AppManager.Instance.Settings.CurrentFiles[counter].Status =
                                "REQUIRED";
                        }
                    }
                    reWriteFile = true;
                }
            }
            return reWriteFile;
        }
    }
}
