using System;
using System.Threading.Tasks;
using Android.OS;

namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// Base of the reader models: runs a model's reader work in the background and hands its results to the
    /// screen's handler as messages.
    /// The message ids are read by the screens' handlers under several names:
    /// 1 = locate (MESSAGE_TAG_LOCATE, ModelMessage.MESSAGE_LOCATE_RESULT, MessageType.Trigger),
    /// 2 = a tag, a barcode ("BC:" + barcode) or "EOR_NOTIFICATION" (MESSAGE_BARCODE, ModelMessage.MESSAGE_READ_NOTIFICATION, MessageType.Result),
    /// 3 = a tag's user memory (MESSAGE_TAG_READ, ModelMessage.MESSAGE_READ_RESULT, MessageType.Data, MessageLocation.Red),
    /// 4 = the signal of a located tag (MessageLocation.Yellow).
    /// </summary>
    public class ModelBase
    {
        public const int MESSAGE_TAG_LOCATE = 1;
        public const int MESSAGE_BARCODE = 2;
        public const int MESSAGE_TAG_READ = 3;

        /// <summary>
        /// Aliases of the three constants above; changing a constant renumbers its alias too.
        /// </summary>
        public enum MessageType
        {
            Trigger = MESSAGE_TAG_LOCATE,
            Result = MESSAGE_BARCODE,
            Data = MESSAGE_TAG_READ
        }

        private Handler mHandler;
        /// <summary>
        /// Volatile so the reset made by the background task is seen by the next caller on another
        /// thread.
        /// </summary>
        private volatile bool mBusy;

        /// <summary>
        /// The data read by the last command (set by the responders)
        /// </summary>
        public string DataRead { get; set; }

        /// <summary>
        /// Sets the handler that receives the model's messages
        /// </summary>
        /// <param name="handler">the screen's handler</param>
        public void setHandler(Handler handler)
        {
            mHandler = handler;
        }

        /// <summary>
        /// Runs the task in the background, one task at a time
        /// </summary>
        /// <param name="model">the model the task belongs to</param>
        /// <param name="task">the work</param>
        protected void performTask(ModelBase model, Action task)
        {
            if (model.mBusy)
            {
                throw new ModelException("Task is already running");
            }

            // Set before Task.Run so a second call that arrives before the task starts is already
            // refused.
            model.mBusy = true;
            Task.Run(() =>
            {
                try
                {
                    task();
                }
                finally
                {
                    // In finally so a throwing task still frees the model; the exception itself
                    // stays inside the unobserved Task.
                    model.mBusy = false;
                }
            });
        }

        /// <summary>
        /// Sends a result to the handler
        /// </summary>
        /// <param name="location">what the result is (tag data or locate signal)</param>
        /// <param name="message">the result</param>
        protected void sendMessageNotification(MessageLocation location, string message)
        {
            sendMessage((int)location, message);
        }

        /// <summary>
        /// Sends a message with the given id to the handler
        /// </summary>
        internal void sendMessage(int what, string message)
        {
            // Read once into a local; with no handler set, the message is dropped.
            Handler handler = mHandler;
            if (handler != null)
            {
                // Delivered on the handler's thread, so results produced in the background can
                // reach the screen.
                handler.ObtainMessage(what, message).SendToTarget();
            }
        }
    }
}
