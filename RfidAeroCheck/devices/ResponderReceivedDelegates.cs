using System.Text;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;

namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// Receives the transponders of a CYNENIA inventory: each EPC goes to the handler, then "EOR_NOTIFICATION"
    /// after the last one
    /// </summary>
    public class InventoryResponderReceivedDelegate : Java.Lang.Object, ITransponderReceivedDelegate
    {
        private readonly ModelBase mModel;
        private readonly int mMessageId;

        /// <summary>
        /// The id defaults to MESSAGE_BARCODE. ScanModel passes LoggerResponder.LOG_MESSAGE, so its
        /// tags reach the handler under that id instead.
        /// </summary>
        public InventoryResponderReceivedDelegate(ModelBase model, int messageId = ModelBase.MESSAGE_BARCODE)
        {
            mModel = model;
            mMessageId = messageId;
        }

        public void TransponderReceived(TransponderData transponder, bool moreAvailable)
        {
            mModel.sendMessage(mMessageId, transponder.Epc);
            if (!moreAvailable)
            {
                // This is sent only after the transponder flagged as the last one. The handler
                // takes it as the end of the round and only then counts the EPCs it collected.
                mModel.sendMessage(mMessageId, "EOR_NOTIFICATION");
            }
        }
    }

    /// <summary>
    /// Receives the barcodes of a CYNENIA reader's scanner: each goes to the handler as "BC:" + barcode
    /// </summary>
    public class BarcodeResponderReceivedDelegate : Java.Lang.Object, IBarcodeReceivedDelegate
    {
        private readonly ModelBase mModel;

        public BarcodeResponderReceivedDelegate(ModelBase model)
        {
            mModel = model;
        }

        public void BarcodeReceived(string barcode)
        {
            // With the default ids, barcodes and EPCs share one message id. The "BC:" prefix is
            // how the handler tells a barcode from an EPC.
            mModel.sendMessage(ModelBase.MESSAGE_BARCODE, "BC:" + barcode);
        }
    }

    /// <summary>
    /// Receives the memory read from the selected transponder: the model's DataRead holds it in hex
    /// </summary>
    public class ReadResponderReceivedDelegate : Java.Lang.Object, ITransponderReceivedDelegate
    {
        private readonly ModelBase mModel;

        public ReadResponderReceivedDelegate(ModelBase model)
        {
            mModel = model;
        }

        public void TransponderReceived(TransponderData transponder, bool moreAvailable)
        {
            byte[] data = transponder.GetReadData();
            // A response without read data leaves DataRead at its previous value.
            if (data == null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
            {
                // "X2" gives two upper-case hex digits per byte, e.g. bytes 0x0A 0xFF become
                // "0AFF".
                sb.Append(b.ToString("X2"));
            }
            mModel.DataRead = sb.ToString();
        }
    }

    /// <summary>
    /// Receives the transponder being located: the model's DataRead holds its signal strength (RSSI)
    /// </summary>
    public class LocateResponderReceivedDelegate : Java.Lang.Object, ITransponderReceivedDelegate
    {
        private readonly ModelBase mModel;

        public LocateResponderReceivedDelegate(ModelBase model)
        {
            mModel = model;
        }

        public void TransponderReceived(TransponderData transponder, bool moreAvailable)
        {
            // A transponder reported without RSSI leaves the last value in DataRead.
            if (transponder.Rssi != null)
            {
                mModel.DataRead = transponder.Rssi.IntValue().ToString();
            }
        }
    }
}
