/*
 * Describes one stored check file: a numeric id, the AircraftReg value, a scan control id and
 * description, an operation, two date-time strings, a file name, display text, signing and
 * second-check flags, a status string and three tag counters. Every member is a plain property
 * except LabelWithSigned. That property builds a text label from AircraftReg, the scan control
 * description and the certified flag on each read. The counters are independent ints, so nothing
 * here keeps processed or replaced counts within the total.
 */
using System.Linq;
using System.Text;

namespace AeroCheckSharedLib.Data
{
    public class FileDescription
    {        
        /// <summary>
        /// A long, unlike the string id keys used by the other classes here.
        /// </summary>
        private long idKey;
        private string aircraftReg;
        private string scanControlId;
        private string scanControlDesc;
        private string operation;
        /// <summary>
        /// Both date-times are kept as strings; the class neither parses them nor relates one to
        /// the other.
        /// </summary>
        private string serverDateTime;
        private string checkDateTime;
        private string fileName;
        private string displayValue;
        private bool scanCertified;
        private bool requireSecondSetOfEyes;
        private string status;
        /// <summary>
        /// TotalTags, ProcessedTags and ReplacedTags start at 0 and accept any int, so 10 total
        /// with 12 processed is stored as given.
        /// </summary>
        private int totalTags;
        private int processedTags;
        private int replacedTags;

        public long IdKey
        {
            get
            {
                return idKey;
            }
            set
            {
                idKey = value;
            }
        }

        public string AircraftReg
        {
            get
            {
                return aircraftReg;
            }
            set
            {
                aircraftReg = value;
            }
        }

        public string ScanControlId
        {
            get
            {
                return scanControlId;
            }
            set
            {
                scanControlId = value;
            }
        }

        public string ScanControlDesc
        {
            get
            {
                return scanControlDesc;
            }
            set
            {
                scanControlDesc = value;
            }
        }

        public string Operation
        {
            get
            {
                return operation;
            }
            set
            {
                operation = value;
            }
        }

        public string ServerDateTime
        {
            get
            {
                return serverDateTime;
            }
            set
            {
                serverDateTime = value;
            }
        }

        public string CheckDateTime
        {
            get
            {
                return checkDateTime;
            }
            set
            {
                checkDateTime = value;
            }
        }

        public string FileName
        {
            get
            {
                return fileName;
            }
            set
            {
                fileName = value;
            }
        }

        public string DisplayValue
        {
            get
            {
                return displayValue;
            }
            set
            {
                displayValue = value;
            }
        }
        
        /// <summary>
        /// Built fresh on every read, so it always reflects the current values. AircraftReg "R1",
        /// ScanControlDesc "Wing" and ScanCertified true give "R1 - Wing - Signed", and with
        /// ScanCertified false the result is "R1 - Wing". A null part appends nothing and leaves
        /// only its separator, as in " - Wing".
        /// </summary>
        public string LabelWithSigned
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                sb.Append(this.aircraftReg);
                sb.Append(" - ");
                sb.Append(this.scanControlDesc);

                if(this.scanCertified)
                {
                    sb.Append(" - Signed");
                }

                return sb.ToString();
            }
        }

        public bool ScanCertified
        {
            get
            {
                return scanCertified;
            }
            set
            {
                scanCertified = value;
            }
        }

        public bool RequireSecondSetOfEyes
        {
            get
            {
                return requireSecondSetOfEyes;
            }
            set
            {
                requireSecondSetOfEyes = value;
            }
        }

        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
            }
        }

        public int TotalTags
        {
            get
            {
                return totalTags;
            }
            set
            {
                totalTags = value;
            }
        }

        public int ProcessedTags
        {
            get
            {
                return processedTags;
            }
            set
            {
                processedTags = value;
            }
        }

        public int ReplacedTags
        {
            get
            {
                return replacedTags;
            }
            set
            {
                replacedTags = value;
            }
        }
    }
}
