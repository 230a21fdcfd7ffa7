/*
 * Identifies a part by equipment type, sub type and part number, with value equality so that it
 * can key DataProvider.Parts.
 */
namespace AeroCheckSharedLib.Data
{
    public class EquipmentPart
    {
        public EquipmentPart(string eltemexType, string eltemexSubType, string pno)
        {
            EltemexType = eltemexType;
            EltemexSubType = eltemexSubType;
            Pno = pno;
        }

        public string EltemexType { get; set; }
        public string EltemexSubType { get; set; }
        public string Pno { get; set; }

        public override int GetHashCode()
        {
            // The three strings are joined as A|B|1 before hashing. Null concatenates as empty, so
            // a null field and an empty field hash alike, while Equals still tells them apart with
            // ==.
            return (EltemexType + "|" + EltemexSubType + "|" + Pno).GetHashCode();
        }

        public override bool Equals(object obj)
        {
            EquipmentPart compare = obj as EquipmentPart;
            // The as cast yields null for null or for any other type, so those cases return false.
            return compare != null && EltemexType == compare.EltemexType && EltemexSubType == compare.EltemexSubType && Pno == compare.Pno;
        }
    }
}
