/*
 * Identifies a tag by type, subtype and tag id. Value equality over all three means separately
 * created instances with the same strings count as the same key in dictionaries and sets.
 */
using System;

namespace AeroCheckSharedLib.Data
{
    public class EquipmentTag
    {        
        private string eqType;
        private string eqSubType;
        private string tagId;

        /// <summary>
        /// Stores the arguments as given, without turning null into empty.
        /// </summary>
        public EquipmentTag(string pEqType, string pEqSubType, string pTagId)
        {
            eqType = pEqType;
            eqSubType = pEqSubType;
            tagId = pTagId;
        }

        public string EqType
        {
            get
            {
                return eqType;
            }
            set 
            {
                eqType = value;
            }
        }

        public string EqSubType
        {
            get
            {
                return eqSubType;
            }
            set
            {
                eqSubType = value;
            }
        }

        public string TagId
        {
            get
            {
                return tagId;
            }
            set 
            {
                tagId = value;
            }
        }

        /// <summary>
        /// Sums the three string hashes. Addition ignores order, so swapping type and subtype gives
        /// the same hash, while Equals still tells the two apart.
        /// </summary>
        public override int GetHashCode()
        {
            return this.eqType.GetHashCode() +
                this.eqSubType.GetHashCode() +
                this.tagId.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            EquipmentTag compare = (EquipmentTag) obj;

            return (this.eqType.Equals(compare.eqType) && this.eqSubType.Equals(compare.eqSubType) && this.tagId.Equals(compare.tagId));
        }
    }
}
