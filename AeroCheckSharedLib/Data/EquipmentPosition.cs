/*
 * Identifies an equipment position by four values and gives it value equality, so separate
 * instances with the same values act as one key in hash-based collections. The four-argument
 * constructor turns null or empty strings into empty strings. It also builds a pipe-joined summary
 * key from the three strings and leaves the sequence number out. Positions that differ only in
 * sequence therefore share a summary key but are not equal.
 */
using System;

namespace AeroCheckSharedLib.Data
{
    public class EquipmentPosition
    {
        private string pld;
        private int pldSequence;
        private string eltemexSubType;
        private string eltemexType;
        private string pldEltemexSubTypeSummaryKey;

        public EquipmentPosition()
        {            
        }

        public EquipmentPosition(string pld, int pldSequence, string eltemexType, string eltemexSubType)
        {
            // Because of this normalizing, an instance made by this constructor has no null string
            // fields, which Equals and GetHashCode depend on when they call methods on them.
            this.pld = string.IsNullOrEmpty(pld) ? string.Empty : pld;
            this.pldSequence = pldSequence;
            this.eltemexType = string.IsNullOrEmpty(eltemexType) ? string.Empty : eltemexType;
            this.eltemexSubType = string.IsNullOrEmpty(eltemexSubType) ? string.Empty : eltemexSubType;
            // Example: ("A1", 2, "T", "S") gives "A1|T|S", and a null pld gives "|T|S". The key is
            // fixed here and is not recomputed when the setters change Pld, EltemexType or
            // EltemexSubType.
            pldEltemexSubTypeSummaryKey = this.pld + "|" + this.eltemexType + "|" + this.eltemexSubType;
        }

        /// <summary>
        /// Sums the hashes of exactly the four fields that Equals compares, so equal positions
        /// always hash equally.
        /// </summary>
        public override int GetHashCode()
        {
            return this.pld.GetHashCode() +
                this.pldSequence.GetHashCode() +
                this.eltemexType.GetHashCode() +
                this.eltemexSubType.GetHashCode();
        }

        public override bool Equals(object obj)
        {
            if(obj == null)
            {
                return false;
            }

            EquipmentPosition compare = (EquipmentPosition) obj;

            return (this.pld.Equals(compare.pld) && 
                this.pldSequence == compare.pldSequence &&
                this.eltemexType.Equals(compare.eltemexType) && this.eltemexSubType.Equals(compare.eltemexSubType));
        }

        public string Pld
        {
            get
            {
                return pld;
            }
            set
            {
                pld = value;
            }
        }

        public int PldSequence
        {
            get
            {
                return pldSequence;
            }
            set
            {
                pldSequence = value;
            }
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

        public string EltemexSubType
        {
            get
            {
                return eltemexSubType;
            }
            set
            {
                eltemexSubType = value;
            }
        }

        /// <summary>
        /// Has no setter, and stays null for an instance made with the parameterless constructor.
        /// </summary>
        public string PldEltemexSubTypeSummaryKey
        {
            get
            {
                return pldEltemexSubTypeSummaryKey;
            }
        }
    }
}
