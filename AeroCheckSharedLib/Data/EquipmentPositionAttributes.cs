/*
 * Carries the display and layout data attached to one equipment position. This covers display
 * text, area type and name, a scaled GUI location, a sort order, the tag originally seen there and
 * part-characteristic settings. All values are set through one nine-argument constructor and
 * stored unchanged. There is no parameterless constructor, so every instance starts with all
 * values supplied, though nulls are accepted. The only derived value is GuiXYKey, a text key built
 * from the location's coordinates.
 */
namespace AeroCheckSharedLib.Data
{    
    public class EquipmentPositionAttributes
    {
        private string displayField;
        private string areaType;
        private string areaName;
        private bool isNonScanControl;
        private MyPoint guiScaledLocation;
        private int sortOrder;
        /// <summary>
        /// Holds a reference to the TagWithEpc object passed in, so later changes made through that
        /// object are visible here.
        /// </summary>
        private TagWithEpc originalTagWithEpc;
        private string partCharacteristicId;
        private bool matchCharacteristic;

        public EquipmentPositionAttributes(string displayField, string areaType, string areaName, bool isNonScanControl, 
            MyPoint guiScaledLocation, int sortOrder, TagWithEpc originalTagWithEpc, string partCharacteristicId, bool matchCharacteristic)
        {
            this.displayField = displayField;
            this.areaType = areaType;
            this.areaName = areaName;
            this.isNonScanControl = isNonScanControl;
            this.guiScaledLocation = guiScaledLocation;
            this.sortOrder = sortOrder;
            this.originalTagWithEpc = originalTagWithEpc;
            this.partCharacteristicId = partCharacteristicId;
            this.matchCharacteristic = matchCharacteristic;
        }

        public string DisplayField
        {
            get
            {
                return displayField;
            }
            set
            {
                displayField = value;
            }
        }

        public string AreaType
        {
            get
            {
                return areaType;
            }
            set
            {
                areaType = value;
            }
        }

        public string AreaName
        {
            get
            {
                return areaName;
            }
            set
            {
                areaName = value;
            }
        }
        
        public bool IsNonScanControl
        {
            get
            {
                return isNonScanControl;
            }
            set
            {
                isNonScanControl = value;
            }
        }

        public MyPoint GuiScaledLocation
        {
            get
            {
                return guiScaledLocation;
            }
            set
            {
                guiScaledLocation = value;
            }
        }

        /// <summary>
        /// Rebuilt on every read from the current location, so it follows any later change to
        /// GuiScaledLocation. For X 10 and Y 20 it returns "10|20", and positions at the same
        /// coordinates share a key.
        /// </summary>
        public string GuiXYKey
        {
            get
            {
                return this.guiScaledLocation.X + "|" + this.guiScaledLocation.Y;
            }
        }

        /// <summary>
        /// Stored as given; this class does not sort anything itself and does not check for
        /// duplicate orders.
        /// </summary>
        public int SortOrder
        {
            get
            {
                return sortOrder;
            }
            set
            {
                sortOrder = value;
            }
        }

        public TagWithEpc OriginalTagWithEpc
        {
            get
            {
                return originalTagWithEpc;
            }
            set
            {
                originalTagWithEpc = value;
            }
        }

        public string PartCharacteristicId
        {
            get
            {
                return partCharacteristicId;
            }
            set
            {
                partCharacteristicId = value;
            }
        }

        public bool MatchCharacteristic
        {
            get
            {
                return matchCharacteristic;
            }
            set
            {
                matchCharacteristic = value;
            }
        }
    }

}
