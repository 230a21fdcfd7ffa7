/*
 * Holds company-wide settings as a flat set of string, bool and int properties. Each property is
 * backed by a private field with a plain getter and setter. Nothing is computed, validated or
 * converted, so a read returns exactly what was last assigned, and no property depends on another.
 * The parameterless constructor assigns nothing, so until a value is set every string reads null,
 * every bool reads false and every int reads 0. Code that reads a setting gets those defaults
 * unless the setting was filled in first, because the class has no load or default step of its
 * own.
 */
namespace AeroCheckSharedLib.Data
{
    public class CompanyConfig
    {        
        /// <summary>
        /// These label and code strings are not trimmed, case-folded or length-checked, so any
        /// comparison made against them sees the text exactly as assigned.
        /// </summary>
        private string aircraftIdLabel;
        private string companyCode;
        private string companyCageCode;
        /// <summary>
        /// Kept as a plain string rather than a parsed format, so nothing checks that it holds a
        /// usable date pattern.
        /// </summary>
        private string manDateFormat;
        private string otherPdt;
        private string otherPno;
        private string requestTagOff;
        /// <summary>
        /// Bool switches like this one default to false, so a flag that is never assigned reads as
        /// off.
        /// </summary>
        private bool scanTagForData;
        private bool tagIdContainsCageCode;
        /// <summary>
        /// Stored as text, so the class offers no version ordering or comparison.
        /// </summary>
        private string serverVersion;
        /// <summary>
        /// EmsecureEltemex and EmsecurePno are plain strings; nothing here links them to the
        /// Emsecure flag on EquipmentType.
        /// </summary>
        private string emsecureEltemex;
        private string emsecurePno;
        private string hhWarningMessage;
        private bool allowOtherPno;
        private bool enableAircraftTagScan;
        /// <summary>
        /// Kept separate from EnableAircraftTagScan: the class does not require a filter value when
        /// the flag is true, and does not clear it when the flag is false.
        /// </summary>
        private string aircraftTagScanFilterValue;
        /// <summary>
        /// Read and written like any other flag; the class shows no prompt itself.
        /// </summary>
        private bool enableClearDataPromptOnLogin;
        /// <summary>
        /// Free text rather than an enum, so any string, including null, is accepted.
        /// </summary>
        private string defaultDownloadOperation;
        private bool enableMultipleDownloads;
        private string dateEntryFormat;
        /// <summary>
        /// The five report colour fields are plain ints; the class gives them no colour encoding
        /// and leaves each at 0 until it is set.
        /// </summary>
        private int reportColorOK;
        private int reportColorUnknown;
        private int reportColorExpired;
        private int reportColorExpiring;
        private int reportColorMissingDate;
        /// <summary>
        /// Cell width and height are stored as given, so zero and negative values are accepted.
        /// </summary>
        private int guiCellWidth;
        private int guiCellHeight;
        /// <summary>
        /// Replaced by assignment like any other property; the class neither generates the id nor
        /// expires it.
        /// </summary>
        private string sessionId;
        private bool scanCertificationRequired;
        /// <summary>
        /// The two timeout-warning values are independent ints; no unit is fixed here, and nothing
        /// checks how one relates to the other.
        /// </summary>
        private int timeOutWarningDisplayDuration;
        private int timeOutWarningDisplayAfter;
        private bool userFeedback;
        private string scanControlListType;
        /// <summary>
        /// Stored without clamping, so values below 0 or above 100 are kept as assigned.
        /// </summary>
        private int missingTagsWarnPercentage;
        /// <summary>
        /// EnableLocateAircraft, UseLargeFontsOnLists and DisplayScanId are independent switches
        /// that default to false.
        /// </summary>
        private bool enableLocateAircraft;
        private bool useLargeFontsOnLists;
        private bool displayScanId;
        /// <summary>
        /// The login flags here are independent of one another; setting one leaves the others
        /// unchanged.
        /// </summary>
        private bool changePasswordOnLogin;
        private bool changePinOnLogin;
        private bool automaticSignoffEnabled;

        public CompanyConfig()
        {
        }

        /// <summary>
        /// Like every property in this class, the getter returns the field unchanged and the setter
        /// overwrites it, null included.
        /// </summary>
        public string AircraftIdLabel
        {
            get
            {
                return aircraftIdLabel;
            }
            set
            {
                aircraftIdLabel = value;
            }
        }

        public string CompanyCode
        {
            get
            {
                return companyCode;
            }
            set
            {
                companyCode = value;
            }
        }

        public string CompanyCageCode
        {
            get
            {
                return companyCageCode;
            }
            set
            {
                companyCageCode = value;
            }
        }

        public string ManDateFormat
        {
            get
            {
                return manDateFormat;
            }
            set
            {
                manDateFormat = value;
            }
        }

        public string OtherPdt
        {
            get
            {
                return otherPdt;
            }
            set
            {
                otherPdt = value;
            }
        }

        public string OtherPno
        {
            get
            {
                return otherPno;
            }
            set
            {
                otherPno = value;
            }
        }

        /// <summary>
        /// A string, not a bool, unlike the neighbouring options. EquipmentType and
        /// EquipmentSubType each have their own RequestTagOff string, and nothing here links those
        /// values to this one.
        /// </summary>
        public string RequestTagOff
        {
            get
            {
                return requestTagOff;
            }
            set
            {
                requestTagOff = value;
            }
        }

        public bool ScanTagForData
        {
            get
            {
                return scanTagForData;
            }
            set
            {
                scanTagForData = value;
            }
        }

        /// <summary>
        /// Only a flag; this class does not parse tag ids or pull any code out of them.
        /// </summary>
        public bool TagIdContainsCageCode
        {
            get
            {
                return tagIdContainsCageCode;
            }
            set
            {
                tagIdContainsCageCode = value;
            }
        }

        public string ServerVersion
        {
            get
            {
                return serverVersion;
            }
            set
            {
                serverVersion = value;
            }
        }

        public string EmsecureEltemex
        {
            get
            {
                return emsecureEltemex;
            }
            set
            {
                emsecureEltemex = value;
            }
        }

        public string EmsecurePno
        {
            get
            {
                return emsecurePno;
            }
            set
            {
                emsecurePno = value;
            }
        }

        public string HhWarningMessage
        {
            get
            {
                return hhWarningMessage;
            }
            set
            {
                hhWarningMessage = value;
            }
        }

        /// <summary>
        /// Not tied to OtherPno: the OtherPno value is kept whether this flag is true or false.
        /// </summary>
        public bool AllowOtherPno
        {
            get
            {
                return allowOtherPno;
            }
            set
            {
                allowOtherPno = value;
            }
        }

        public bool EnableAircraftTagScan
        {
            get
            {
                return enableAircraftTagScan;
            }
            set
            {
                enableAircraftTagScan = value;
            }
        }

        public string AircraftTagScanFilterValue
        {
            get
            {
                return aircraftTagScanFilterValue;
            }
            set
            {
                aircraftTagScanFilterValue = value;
            }
        }

        public bool EnableClearDataPromptOnLogin
        {
            get
            {
                return enableClearDataPromptOnLogin;
            }
            set
            {
                enableClearDataPromptOnLogin = value;
            }
        }

        public string DefaultDownloadOperation
        {
            get
            {
                return defaultDownloadOperation;
            }
            set
            {
                defaultDownloadOperation = value;
            }
        }

        public bool EnableMultipleDownloads
        {
            get
            {
                return enableMultipleDownloads;
            }
            set
            {
                enableMultipleDownloads = value;
            }
        }

        public string DateEntryFormat
        {
            get
            {
                return dateEntryFormat;
            }
            set
            {
                dateEntryFormat = value;
            }
        }

        public int ReportColorOK
        {
            get
            {
                return reportColorOK;
            }
            set
            {
                reportColorOK = value;
            }
        }

        public int ReportColorUnknown
        {
            get
            {
                return reportColorUnknown;
            }
            set
            {
                reportColorUnknown = value;
            }
        }

        public int ReportColorExpired
        {
            get
            {
                return reportColorExpired;
            }
            set
            {
                reportColorExpired = value;
            }
        }

        public int ReportColorExpiring
        {
            get
            {
                return reportColorExpiring;
            }
            set
            {
                reportColorExpiring = value;
            }
        }

        public int ReportColorMissingDate
        {
            get
            {
                return reportColorMissingDate;
            }
            set
            {
                reportColorMissingDate = value;
            }
        }

        public int GuiCellWidth
        {
            get
            {
                return guiCellWidth;
            }
            set
            {
                guiCellWidth = value;
            }
        }

        public int GuiCellHeight
        {
            get
            {
                return guiCellHeight;
            }
            set
            {
                guiCellHeight = value;
            }
        }

        public string SessionId
        {
            get
            {
                return sessionId;
            }
            set
            {
                sessionId = value;
            }
        }

        public bool ScanCertificationRequired
        {
            get
            {
                return scanCertificationRequired;
            }
            set
            {
                scanCertificationRequired = value;
            }
        }

        public int TimeOutWarningDisplayDuration
        {
            get
            {
                return timeOutWarningDisplayDuration;
            }
            set
            {
                timeOutWarningDisplayDuration = value;
            }
        }

        public int TimeOutWarningDisplayAfter
        {
            get
            {
                return timeOutWarningDisplayAfter;
            }
            set
            {
                timeOutWarningDisplayAfter = value;
            }
        }

        public bool UserFeedback
        {
            get
            {
                return userFeedback;
            }
            set
            {
                userFeedback = value;
            }
        }

        public string ScanControlListType
        {
            get
            {
                return scanControlListType;
            }
            set
            {
                scanControlListType = value;
            }
        }

        public int MissingTagsWarnPercentage
        {
            get
            {  
                return missingTagsWarnPercentage;
            }
            set
            {
                missingTagsWarnPercentage = value;
            }
        }

        public bool EnableLocateAircraft
        {
            get
            {
                return enableLocateAircraft;
            }
            set
            {
                enableLocateAircraft = value;
            }
        }

        public bool UseLargeFontsOnLists
        {
            get
            {
                return useLargeFontsOnLists;
            }
            set
            {
                useLargeFontsOnLists = value;
            }
        }

        public bool DisplayScanId
        {
            get
            {
                return displayScanId;
            }
            set
            {
                displayScanId = value;
            }
        }

        public bool ChangePasswordOnLogin
        {
            get
            {
                return changePasswordOnLogin;
            }
            set
            {
                changePasswordOnLogin = value;
            }
        }

        public bool ChangePinOnLogin
        {
            get
            {
                return changePinOnLogin;
            }
            set
            {
                changePinOnLogin = value;
            }
        }

        public bool AutomaticSignoffEnabled
        {
            get
            {
                return automaticSignoffEnabled;
            }
            set
            {
                automaticSignoffEnabled = value;
            }
        }
    }
}
