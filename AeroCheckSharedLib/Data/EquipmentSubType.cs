/*
 * Holds the settings of one equipment subtype. These are identity strings (the type string, an id
 * key and display text) plus bool and string options for date entry, checking mode, serial-number
 * prompts, AIN handling, tag forms and assembly limits. The option names match those on
 * EquipmentType, but each instance keeps its own values and never reads from or falls back to a
 * type's values. All properties are plain get/set pairs. ToString returns the display text, so
 * anything that formats the object as text shows that value.
 */
namespace AeroCheckSharedLib.Data
{
    public class EquipmentSubType
    {        
        /// <summary>
        /// Links to a type only through this string; no EquipmentType object reference is held.
        /// </summary>
        private string eltemexType;
        /// <summary>
        /// The constructor assigns nothing, so strings default to null and bools to false.
        /// </summary>
        private string idKey;        
        private string displayValue;
        private bool allowDmfEntry;
        private bool allowExpEntry;
        private bool unlimitedLife;
        private bool enableTagLocate;
        /// <summary>
        /// ManualCheck and ScanAndManualCheck are separate flags; the class does not stop both from
        /// being true at once.
        /// </summary>
        private bool manualCheck;
        private bool scanAndManualCheck;
        /// <summary>
        /// The request and confirm serial-number flags are independent, so either can be set
        /// without the other.
        /// </summary>
        private bool requestSerialNumber;
        private bool confirmSerialNumber;
        /// <summary>
        /// DateEntryOptional and DateEntryType sit side by side, with no check that a type is
        /// present when entry is not optional.
        /// </summary>
        private bool dateEntryOptional;
        private string dateEntryType;
        private string requestTagOff;
        /// <summary>
        /// RequestAin and ValidateAin are independent flags; setting one does not change the other.
        /// </summary>
        private bool requestAin;
        private bool validateAin; 
        private bool useSimplifiedTagForm;
        private bool isAssembly;
        private bool hasPartsWithLimits;

        public EquipmentSubType()
        {
        }        

        public string EltemexType
        {
            get
            {
                return eltemexType;
            }
            set
            {
                eltemexType = value;
            }
        }

        public string IdKey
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

        public bool AllowDmfEntry
        {
            get
            {
                return allowDmfEntry;
            }
            set
            {
                allowDmfEntry = value;
            }
        }

        public bool AllowExpEntry
        {
            get
            {
                return allowExpEntry;
            }
            set
            {
                allowExpEntry = value;
            }
        }

        public bool UnlimitedLife
        {
            get
            {
                return unlimitedLife;
            }
            set
            {
                unlimitedLife = value;
            }
        }

        public bool EnableTagLocate
        {
            get
            {
                return enableTagLocate;
            }
            set
            {
                enableTagLocate = value;
            }
        }

        public bool ManualCheck
        {
            get
            {
                return manualCheck;
            }
            set
            {
                manualCheck = value;
            }
        }

        public bool ScanAndManualCheck
        {
            get
            {
                return scanAndManualCheck;
            }
            set
            {
                scanAndManualCheck = value;
            }
        }

        public bool RequestSerialNumber
        {
            get
            {
                return requestSerialNumber;
            }
            set
            {
                requestSerialNumber = value;
            }
        }

        public bool ConfirmSerialNumber
        {
            get
            {
                return confirmSerialNumber;
            }
            set
            {
                confirmSerialNumber = value;
            }
        }

        public bool DateEntryOptional
        {
            get
            {
                return dateEntryOptional;
            }
            set
            {
                dateEntryOptional = value;
            }
        }

        public string DateEntryType
        {
            get
            {
                return dateEntryType;
            }
            set
            {
                dateEntryType = value;
            }
        }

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

        public bool RequestAin
        {
            get
            {
                return requestAin;
            }
            set
            {
                requestAin = value;
            }
        }

        public bool ValidateAin
        {
            get
            {
                return validateAin;
            }
            set
            {
                validateAin = value;
            }
        }

        public bool UseSimplifiedTagForm
        {
            get
            {
                return useSimplifiedTagForm;
            }
            set
            {
                useSimplifiedTagForm = value;
            }
        }
        
        public bool IsAssembly
        {
            get
            {
                return isAssembly;
            }
            set
            {
                isAssembly = value;
            }
        }

        public bool HasPartsWithLimits
        {
            get
            {
                return hasPartsWithLimits;
            }
            set
            {
                hasPartsWithLimits = value;
            }
        }

        /// <summary>
        /// Returns null while DisplayValue is unset, because the field starts unassigned.
        /// </summary>
        public override string ToString()
        {
            return this.displayValue;
        }
    }
}
