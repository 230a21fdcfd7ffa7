/*
 * Holds one scan control's id, description and a selection flag, all plain properties that start
 * null or false. ToString returns the description, so an instance formatted as text shows it.
 * IsSelected is only stored here, and no member of this class changes it.
 */
namespace AeroCheckSharedLib.Data
{
    public class ScanControl
    {        
        private string scanControlId;        
        private string description;
        private bool isSelected;

        public ScanControl()
        {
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
        
        public string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        public bool IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
            }
        }

        public override string ToString()
        {
            return this.description;
        }
    }
}
