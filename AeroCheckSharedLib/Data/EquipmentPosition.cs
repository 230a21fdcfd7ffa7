using System;

namespace AeroCheckSharedLib.Data
{
    public class EquipmentPosition
    {
        private string pid;
        private int pidSequence;
        private string eltemexSubType;
        private string eltemexType;
        private string pidEltemexSubTypeSummaryKey;

        public EquipmentPosition()
        {            
        }

        public EquipmentPosition(string pld, int pldSequence, string eltemexType, string eltemexSubType)
        {
            this.pid = string.IsNullOrEmpty(pld) ? string.Empty : pld;
            this.pidSequence = pldSequence;
            this.eltemexType = string.IsNullOrEmpty(eltemexType) ? string.Empty : eltemexType;
            this.eltemexSubType = string.IsNullOrEmpty(eltemexSubType) ? string.Empty : eltemexSubType;
            pidEltemexSubTypeSummaryKey = this.pid + "|" + this.eltemexType + "|" + this.eltemexSubType;
        }

        public override int GetHashCode()
        {
            return this.pid.GetHashCode() +
                this.pidSequence.GetHashCode() +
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

            return (this.pid.Equals(compare.pid) && 
                this.pidSequence == compare.pidSequence &&
                this.eltemexType.Equals(compare.eltemexType) && this.eltemexSubType.Equals(compare.eltemexSubType));
        }

        public string Pld
        {
            get
            {
                return pid;
            }
            set
            {
                pid = value;
            }
        }

        public int PldSequence
        {
            get
            {
                return pidSequence;
            }
            set
            {
                pidSequence = value;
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

        public string PldEltemexSubTypeSummaryKey
        {
            get
            {
                return pidEltemexSubTypeSummaryKey;
            }
        }
    }
}
