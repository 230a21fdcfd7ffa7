/*
 * Holds one message tied to scan controls: a number, trigger and confirm strings, the type and
 * subtype it concerns, three further string options and the message text. It has the fields of
 * LoginMessage plus these extra filters, but the two classes share no base type or code. The
 * nine-argument constructor is the only constructor and stores every argument unchanged.
 */
namespace AeroCheckSharedLib.Data
{
    public class ScanControlMessage
    {        
        private int msgNo;
        private string trigger;
        private string confirm;
        /// <summary>
        /// Type and subtype are free strings. Nothing requires a subtype to come with a type, and
        /// nothing checks them against EquipmentType or EquipmentSubType values.
        /// </summary>
        private string eltemexType;
        private string eltemexSubType;
        /// <summary>
        /// RfidAttached, DoNotDisplayAdditionalMsgs and AdjustedExpDates are strings even though
        /// their names read like yes/no options. The class accepts any text and does not convert
        /// them to bools.
        /// </summary>
        private string rfidAttached;
        private string doNotDisplayAdditionalMsgs;
        private string adjustedExpDates;
        private string message;

        /// <summary>
        /// Parameter order differs from property order: Message comes last here.
        /// </summary>
        public ScanControlMessage(int msgNo, string trigger, string confirm, string eltemexType, string eltemexSubType,
            string rfidAttached, string doNotDisplayAdditionalMsgs, string adjustedExpDates, string message)
        {
            this.msgNo = msgNo;
            this.trigger = trigger;
            this.confirm = confirm;
            this.eltemexType = eltemexType;
            this.eltemexSubType = eltemexSubType;
            this.rfidAttached = rfidAttached;
            this.doNotDisplayAdditionalMsgs = doNotDisplayAdditionalMsgs;
            this.adjustedExpDates = adjustedExpDates;
            this.message = message;
        }

        public int MsgNo
        {
            get
            {
                return msgNo;
            }
            set
            {
                msgNo = value;
            }
        }

        public string Trigger
        {
            get
            {
                return trigger;
            }
            set
            {
                trigger = value;
            }
        }

        public string Confirm
        {
            get
            {
                return confirm;
            }
            set
            {
                confirm = value;
            }
        }

        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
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

        public string RfidAttached
        {
            get
            {
                return rfidAttached;
            }
            set
            {
                rfidAttached = value;
            }
        }

        public string DoNotDisplayAdditionalMsgs
        {
            get
            {
                return doNotDisplayAdditionalMsgs;
            }
            set
            {
                doNotDisplayAdditionalMsgs = value;
            }
        }

        public string AdjustedExpDates
        {
            get
            {
                return adjustedExpDates;
            }
            set
            {
                adjustedExpDates = value;
            }
        }
    }
}
