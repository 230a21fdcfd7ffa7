/*
 * Describes a part by id key and display text, with an Approved flag, a part characteristic id and
 * a HasBom flag. All are plain properties that start null or false. ToString returns the display
 * text, so formatting a Part as text shows that value, or null while it is unset.
 */
namespace AeroCheckSharedLib.Data
{
    public class Part
    {
        private string idKey;
        private string displayValue;
        private bool approved;
        /// <summary>
        /// Kept as a plain string id; the class holds no characteristic object.
        /// </summary>
        private string partCharacteristicId;
        private bool hasBom;

        public Part()
        {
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

        public bool Approved
        {
            get
            {
                return approved;
            }
            set
            {
                approved = value;
            }
        }

        public bool HasBom
        {
            get
            {
                return hasBom;
            }
            set
            {
                hasBom = value;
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

        public override string ToString()
        {
            return this.displayValue;
        }
    }
}
