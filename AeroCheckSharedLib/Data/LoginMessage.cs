/*
 * Holds one login message: a number, trigger and confirm strings, and the message text. The
 * four-argument constructor is the only way to create one, and it stores every argument as given;
 * the properties can replace any value later. Trigger and Confirm are free strings that are not
 * checked or interpreted here.
 */
namespace AeroCheckSharedLib.Data
{
    public class LoginMessage
    {        
        private int msgNo;
        private string trigger;
        private string confirm;
        private string message;

        public LoginMessage(int msgNo, string trigger, string confirm, string message)
        {
            this.msgNo = msgNo;
            this.trigger = trigger;
            this.confirm = confirm;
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
    }
}
