/*
 * Holds a type and subtype string pair. Both are set together through the only constructor and can
 * be changed afterwards through plain setters.
 */
namespace AeroCheckSharedLib.Data
{
    public class EltemexRecord
    {        
        private string eltemexType;
        private string eltemexSubType;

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
        /// Assigns through the properties, subtype first. The order has no effect because the
        /// setters only store values, and null arguments stay null.
        /// </summary>
        public EltemexRecord(string eltemexType, string eltemexSubType)
        {
            this.EltemexSubType = eltemexSubType;
            this.EltemexType = eltemexType;
        }
    }
}
