using System;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;

namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// The model of the multi scan: CYNENIA inventories whose tags go to the handler as LoggerResponder.LOG_MESSAGE
    /// messages (each EPC, then "EOR_NOTIFICATION")
    /// </summary>
    public class ScanModel : ModelBase
    {
        /// <summary>
        /// Command for CYNENIA readers
        /// </summary>
        private InventoryCommand mInventoryCommand;

        /// <summary>
        /// Command responder for CYNENIA readers
        /// </summary>
        private InventoryCommand mInventoryResponder;

        private Boolean mEnabled;

        public ScanModel()
        {
            mInventoryCommand = new InventoryCommand();

            // This second command is never executed. It is only registered as a responder
            // (setEnabled) and reports transponders through the delegate. Capturing non-library
            // responses lets it also take inventory replies to commands not sent through this
            // library.
            mInventoryResponder = new InventoryCommand();
            mInventoryResponder.SetCaptureNonLibraryResponses(true);
            mInventoryResponder.TransponderReceivedDelegate = new InventoryResponderReceivedDelegate(this, LoggerResponder.LOG_MESSAGE);
        }

        public InventoryCommand MInventoryCommand
        {
            get { return mInventoryCommand; }
            set { mInventoryCommand = value; }
        }

        public InventoryCommand MInventoryResponder
        {
            get { return mInventoryResponder; }
            set { mInventoryResponder = value; }
        }

        /// <summary>
        /// Sets the enabled state: registers or unregisters the inventory responder
        /// </summary>
        /// <param name="state">the enabled state</param>
        public void setEnabled(Boolean state)
        {
            Boolean oldState = mEnabled;

            mEnabled = state;

            // The commander is touched only on a change of state, so enabling twice does not
            // register the responder twice.
            if (oldState != state)
            {
                if (mEnabled)
                {
                    EmCheckApplication.commander.AddResponder(mInventoryResponder);
                }
                else if (mInventoryResponder != null)
                {
                    EmCheckApplication.commander.RemoveResponder(mInventoryResponder);
                }
            }
        }

        /// <summary>
        /// Perform a scan using the current configuration
        /// </summary>
        public void scan()
        {
            // When the reader is not connected, nothing is sent and scanInitialized keeps its
            // value.
            if (EmCheckApplication.commander.IsConnected)
            {
                // TriState.No makes the reader run the inventory rather than only take its
                // settings.
                mInventoryCommand.TakeNoAction = TriState.No;

                EmCheckApplication.commander.ExecuteCommand(mInventoryCommand);
                EmCheckApplication.scanInitialized = true;
            }
        }
    }
}
