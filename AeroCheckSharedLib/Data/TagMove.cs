/*
 * Pairs an EquipmentPosition with an EquipmentTag. Both are held by reference, so the pair
 * reflects later changes made through either object, and setters can replace either one.
 */
namespace AeroCheckSharedLib.Data
{
    public class TagMove
    {
        private EquipmentPosition equipmentPosition;
        private EquipmentTag equipmentTag;

        /// <summary>
        /// Both arguments are stored as given, null included.
        /// </summary>
        public TagMove(EquipmentPosition equipmentPosition, EquipmentTag equipmentTag)
        {
            this.equipmentPosition = equipmentPosition;
            this.equipmentTag = equipmentTag;
        }

        public EquipmentPosition EquipmentPosition
        {
            get
            {
                return equipmentPosition;
            }
            set
            {
                equipmentPosition = value;
            }
        }

        public EquipmentTag EquipmentTag
        {
            get
            {
                return equipmentTag;
            }
            set
            {
                equipmentTag = value;
            }
        }
    }
}
