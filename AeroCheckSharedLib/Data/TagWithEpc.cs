/*
 * Holds a tag's type, subtype, id and EPC, all as strings, and can produce the matching
 * EquipmentTag, which leaves out the EPC.
 */
namespace AeroCheckSharedLib.Data
{
    public class TagWithEpc
    {
        private string eltemexType;
        private string eltemexSubType;
        private string tagId;
        private string tagEpc;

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

        public string TagEpc
        {
            get
            {
                return tagEpc;
            }
            set
            {
                tagEpc = value;
            }
        }

        /// <summary>
        /// Builds a new EquipmentTag from type, subtype and id on each read, leaving TagEpc out.
        /// Two reads return different objects that still compare equal through EquipmentTag.Equals,
        /// and setter changes appear in the next read.
        /// </summary>
        public EquipmentTag EquipmentTag
        {
            get
            {
                return new EquipmentTag(eltemexType, eltemexSubType, tagId);
            }
        }

        /// <summary>
        /// Stores all four arguments as given, null included.
        /// </summary>
        public TagWithEpc(string eltemexType, string eltemexSubType, string tagId, string tagEpc)
        {
            this.eltemexType = eltemexType;
            this.eltemexSubType = eltemexSubType;
            this.tagId = tagId;
            this.tagEpc= tagEpc;
        }
    }
}
