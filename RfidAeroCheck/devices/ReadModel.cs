using System;
using System.Text;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Com.Soltalin.Nurapi;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Commands;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Enumerations;
using Com.UK.Cynenia.Rfid.Asciiprotocol.Responders;
using Com.Zebra.Rfid.Api3;

namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// Contains the functional and data layers of the application.
    /// The purpose of this model is that it continues to run even when the screen orientation
    /// changes.
    /// </summary>
    public class ReadModel : ModelBase
    {
        /// <summary>
        /// Command responder for CYNENIA readers
        /// </summary>
        private InventoryCommand mInventoryCommand;

        /// <summary>
        /// Command responder for CYNENIA readers
        /// </summary>
        private InventoryCommand mInventoryResponder;
        /// <summary>
        /// Command responder for CYNENIA readers
        /// </summary>
        private BarcodeCommand mBarcodeResponder;
        /// <summary>
        /// Command responder for CYNENIA readers
        /// </summary>
        private ReadTransponderCommand mReadCommand;
        /// <summary>
        /// Command responder for CYNENIA readers
        /// </summary>
        private ReadTransponderCommand mLocateCommand;

        private Boolean mEnabled;
        private String selectedEpcData;
        private String tagUserMemory;
        private String debugStr;

        /// <summary>
        /// Created only for the NordicEXA51 reader type or given through setNurTag; NordicEXA51
        /// reads use its EPC, not the epc passed to read.
        /// </summary>
        private NurTag tag;

        /// <summary>
        /// The model is not enabled by default
        /// </summary>
        public ReadModel()
        {
            tagUserMemory = String.Empty;
            debugStr = String.Empty;

            // The reader type is read once here; for any other type all five command fields stay
            // null.
            if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                mInventoryCommand = new InventoryCommand();

                // The responders are registered in setEnabled and never executed here;
                // mInventoryCommand is the one that scan and updateConfiguration execute.
                mInventoryResponder = new InventoryCommand();
                mInventoryResponder.SetCaptureNonLibraryResponses(true);
                mInventoryResponder.TransponderReceivedDelegate = new InventoryResponderReceivedDelegate(this);
                
                mBarcodeResponder = new BarcodeCommand();
                mBarcodeResponder.SetCaptureNonLibraryResponses(true);
                mBarcodeResponder.UseEscapeCharacter = TriState.Yes;
                mBarcodeResponder.BarcodeReceivedDelegate = new BarcodeResponderReceivedDelegate(this);
                
                // Synchronous, so ExecuteCommand returns after the response; ReadFromTag and
                // locateTag check IsSuccessful and DataRead right after it.
                mReadCommand = ReadTransponderCommand.SynchronousCommand();
                // Placeholders; ReadFromTag sets Offset and Length before every execution.
                mReadCommand.Offset = 0;
                mReadCommand.Length = 1;
                mReadCommand.TransponderReceivedDelegate = new ReadResponderReceivedDelegate(this);
                
                mLocateCommand = ReadTransponderCommand.SynchronousCommand();
                // Placeholders; locateTag sets Offset 0 and Length 4 before executing.
                mLocateCommand.Offset = 0;
                mLocateCommand.Length = 1;
                mLocateCommand.TransponderReceivedDelegate = new LocateResponderReceivedDelegate(this);
            }
            else if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
            {
                tag = new NurTag();
            }
        }
        
        /// <summary>
        /// The command object that is responsible for connecting the Inventory Command  
        /// </summary>
        public InventoryCommand MInventoryResponder
        {
            get { return mInventoryResponder; }
            set { mInventoryResponder = value; }
        }
        public InventoryCommand MInventoryCommand
        {
            get { return mInventoryCommand; }
            set { mInventoryCommand = value; }
        }

        /// <summary>
        /// The command object that is responsible for connecting the Barcode Command  
        /// </summary>
        public BarcodeCommand MBarcodeResponder
        {
            get { return mBarcodeResponder; }
            set { mBarcodeResponder = value; }
        }

        public ReadTransponderCommand MReadCommand
        {
            get { return mReadCommand; }
            set { mReadCommand = value; }
        }
        public ReadTransponderCommand MLocateCommand
        {
            get { return mLocateCommand; }
            set { mLocateCommand = value; }
        }

        /// <summary>
        /// Determins if the model is enabled 
        /// </summary>
        /// <returns>true id the model is enabled</returns>
        public Boolean IsEnabled()
        {
            return mEnabled;
        }
        
       /// <summary>
        /// Sets the enabled state of the item. If the data has been set then this 
        /// will register and unregister the ASCII responders.
        /// </summary>
        /// <param name="state">the enabled state</param>
        public void setEnabled(Boolean state)
        {
            Boolean oldState = mEnabled;
            
            mEnabled = state;
            
            // Responders are added or removed only when the state changes, so repeated calls with
            // the same state never register them twice.
            if (oldState != state)
            {
                if (mEnabled)
                {
                    EmCheckApplication.commander.AddResponder(mInventoryResponder);
                    EmCheckApplication.commander.AddResponder(mBarcodeResponder);

                }
                else
                {
                    if (mInventoryResponder != null)
                    {
                        EmCheckApplication.commander.RemoveResponder(mInventoryResponder);
                    }

                    if (mBarcodeResponder != null)
                    {
                        EmCheckApplication.commander.RemoveResponder(mBarcodeResponder);
                    }
                }
            }
        }
        
        private void setFixedReadParameters()
        {
            mReadCommand.ResetParameters = TriState.Yes;

            // Null or empty SelectData means no filter: every select field is cleared so nothing
            // from an earlier select stays on the command.
            String tag = mReadCommand.SelectData;
            if ((tag == null) || (tag.Length == 0))
            {
                mReadCommand.InventoryOnly = TriState.Yes;
                mReadCommand.QuerySelect = QuerySelect.All; // Flags = None
                mReadCommand.QuerySession = QuerySession.Session0;
                mReadCommand.QueryTarget = QueryTarget.TargetA;

                mReadCommand.SelectData = null;
                mReadCommand.SelectOffset = -1;
                mReadCommand.SelectLength = -1;
                mReadCommand.SelectAction = SelectAction.NotSpecified;
                mReadCommand.SelectTarget = SelectTarget.NotSpecified;
            }
            else
            {
                mReadCommand.InventoryOnly = TriState.No;

                mReadCommand.SelectOffset = 32;
                // Length is in bits, 4 per hex character of SelectData, e.g. 24 characters select
                // 96 bits.
                mReadCommand.SelectLength = tag.Length * 4;
                // Matching tags go to session 2 state B and the rest to A, so the query on session
                // 2, target B below answers only the matching tags.
                mReadCommand.SelectAction = SelectAction.DeassertSetBNotAssertSetA;
                mReadCommand.SelectTarget = SelectTarget.Session2; // S2 symmetric
                
                mReadCommand.QuerySelect = QuerySelect.All;
                mReadCommand.QuerySession = QuerySession.Session2;
                mReadCommand.QueryTarget = QueryTarget.TargetB;
            }
        }
        
        private void setFixedLocateParameters()
        {
            mLocateCommand.ResetParameters = TriState.Yes;

            // SelectData must be set before locate: null throws here, and locate catches only
            // ModelException.
            String tag = mLocateCommand.SelectData;

            mLocateCommand.InventoryOnly = TriState.No;

            mLocateCommand.SelectOffset = 32;
            mLocateCommand.SelectLength = tag.Length * 4;
            mLocateCommand.SelectAction = SelectAction.DeassertSetBNotAssertSetA;
            mLocateCommand.SelectTarget = SelectTarget.Session2; // S2 symmetric
            
            mLocateCommand.QuerySelect = QuerySelect.All;
            mLocateCommand.QuerySession = QuerySession.Session2;
            mLocateCommand.QueryTarget = QueryTarget.TargetB;
            // The signal strength is what the Yellow message reports.
            mLocateCommand.IncludeTransponderRssi = TriState.Yes;
        }
        
        /// <summary>
        /// Updates the configuration of the hardware using a simple inventory command to prevent
        /// unnecessary actions that may occur as a result of a change
        /// </summary>
        public void updateConfiguration()
        {
            if (EmCheckApplication.commander.IsConnected)
            {
                // The command is shared with scan, so each caller sets TakeNoAction explicitly;
                // Yes sends the configuration without running an inventory.
                mInventoryCommand.TakeNoAction = TriState.Yes;
                EmCheckApplication.commander.ExecuteCommand(mInventoryCommand);
            }
        }

        /// <summary>
        /// Perform a scan using the current configuration
        /// </summary>
        public void scan()
        {
            if (EmCheckApplication.commander.IsConnected)
            {
                // Must be reset here because updateConfiguration leaves Yes on the shared command.
                mInventoryCommand.TakeNoAction = TriState.No;

                EmCheckApplication.commander.ExecuteCommand(mInventoryCommand);
                // Set only after a command was actually sent; with no connection the flag keeps
                // its old value.
                EmCheckApplication.scanInitialized = true;
            }
        }

        public void read(String epc)
        {
            // Stored before the task starts, so both the task and the busy reply below report this
            // epc.
            selectedEpcData = epc;
            try
            {
                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    setFixedReadParameters();

                }
                // Returns at once; the result arrives later as a Red message from readUserMemory.
                // Only ModelException is caught here.
                performTask(this, readUserMemory);
            }
            catch (ModelException)
            {
                // When busy, the screen still gets a Red message carrying the default "1|epc"
                // text.
                sendMessageNotification(MessageLocation.Red, getDefaultData());
            }
        }

        /// <summary>
        ///  This methods reads the first 12 hex chars of the Data Record into a string, calculating the actual length of the Data Record. It then reads the Data Record.
        /// </summary>
        /// <param name="dataRecordAddress"></param>
        /// <param name="strDataRecSizeInHex"></param>
        /// <param name="strUmDataInHex"></param>
        private void getDataRecordFromTag(ulong dataRecordAddress, ref string strDataRecSizeInHex, ref string strUmDataInHex)
        {
            // The size field comes first; the record starts at the next address, and the size
            // counts the field itself, hence the minus one below.
            int bytesToRead = 1;
            ulong umAddress = dataRecordAddress;
            bool blnSuccess = ReadFromTag(bytesToRead, umAddress, ref strDataRecSizeInHex);
            if (!blnSuccess)
            {
                throw new System.Exception("Error reading Data Record Size");
            }

            // The size is parsed as hex, e.g. "000A" gives 10, so 9 are read from address + 1. A
            // size of 0 or 1 reads nothing and leaves strUmDataInHex empty; non-hex text throws
            // FormatException.
            bytesToRead = System.Convert.ToInt32(strDataRecSizeInHex, 16) - 1;
            umAddress += 1;

            blnSuccess = ReadFromTag(bytesToRead, umAddress, ref strUmDataInHex);
            if (!blnSuccess)
            {
                throw new System.Exception("Error reading Data Record");
            }
        }

        /// <summary>
        ///  This will be read the complete User Memory for a given tag depending on what type it is.
        /// </summary>
        private void readUserMemory()
        {
            // Any exception from here on, including parse errors on tag text, ends in the default
            // Red message; the finally re-enables DPO for SLED.
            try
            {

                // FOR SLED READER.
                if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    // DISABLE DYNAMIC POWER OPTIMISATION.
                    EmCheckApplication.mConnectedReader.Config.DPOState = DYNAMIC_POWER_OPTIMIZATION.Disable;

                    // Cleared so ReadFromTag never serves the previous tag's memory; if the
                    // whole-bank read below fails it stays empty, and ReadFromTag reads each chunk
                    // from the tag instead.
                    tagUserMemory = string.Empty;
                    debugStr = string.Empty;

                    TagAccess.ReadAccessParams readAccessParams = new TagAccess.ReadAccessParams(new TagAccess());
                    readAccessParams.AccessPassword = 0;
                    readAccessParams.MemoryBank = MEMORY_BANK.MemoryBankUser;
                    readAccessParams.ByteOffset = 0;
                    readAccessParams.ByteCount = 0;
                    try
                    {
                        TagData tagData = EmCheckApplication.mConnectedReader.Actions.TagAccess.ReadWait(this.selectedEpcData, readAccessParams, null);
                        // Cached for ReadFromTag, which slices it at 4 hex characters per offset
                        // unit.
                        tagUserMemory = tagData.MemoryBankData;
                        tagData.Dispose();
                    }
                    catch (System.Exception)
                    {
                        // english card might cause this..do nothing
                    }
                }
                // FOR SLED READER.

                // READ USER MEMORY TOC.
                string tagStr = string.Empty;
                string userMemoryData = string.Empty;
                UserMemory userMemory;
                // Reads four units from offset 0; the first two hex characters choose how the TOC
                // is parsed.
                bool blnSuccess = ReadFromTag(4, 0, ref tagStr);
                if (!blnSuccess)
                {
                    throw new System.Exception("Error reading User Memory TOC Size");
                }

                string totalUserMemoryTocTagStr = string.Empty;
                string firstByte = tagStr.Substring(0, 2);
                if (firstByte.ToUpper().Equals("1D"))
                {
                    // Only this path fills totalUserMemoryTocTagStr, which the first structure
                    // branch below parses; its last two characters hold the first field length.
                    totalUserMemoryTocTagStr = tagStr.Substring(2, 12);
                    userMemory = new UserMemory("0", selectedEpcData, string.Empty);
                }
                else
                {
                    // Characters 10 and 11 are decoded; the first word from parseUserMemory is the
                    // TOC size read next. Non-numeric text throws in Int32.Parse.
                    string decodedTagStr = RfidUtils.decode6BitHex(tagStr.Substring(10, 2), "8");
                    string firstWord = string.Empty;
                    string secondWord = string.Empty;
                    RfidUtils.parseUserMemory(decodedTagStr, ref firstWord, ref secondWord);
                    int umSize = System.Int32.Parse(firstWord);
                    ulong umTocAddress = 0;
                    // Re-reads the TOC in full from offset 0, including the four units already
                    // read above.
                    blnSuccess = ReadFromTag(umSize, umTocAddress, ref userMemoryData);
                    if (!blnSuccess)
                    {
                        throw new System.Exception("Error reading User Memory TOC");
                    }
                    userMemory = new UserMemory(firstWord, selectedEpcData, userMemoryData);
                }
                // READ USER MEMORY TOC.

                // READ USER MEMORY DATA RECORDS DEPENDING ON USER MEMORY TYPE.
                if (userMemory.TagStructureType.Equals(TagStructureType.IS_AIR_FRANCE))
                {
                    // Field lengths are parsed as decimal, not hex, from the last two characters
                    // collected so far.
                    int fieldLength = System.Int32.Parse(
                        totalUserMemoryTocTagStr.Substring(totalUserMemoryTocTagStr.Length - 2, 2));
                    // Halved before it is passed to ReadFromTag, so 7 becomes 3.5 and takes the
                    // half-word path there.
                    ulong leftMost4CharHexAddressOfAirFranceData = 7;
                    do
                    {
                        // Each read takes two past the field, and their last two characters hold
                        // the next field's length. E.g. a length of 10 reads 12/2 = 6 units from
                        // 3.5, then the address moves from 7 to 19.
                        int bytesToRead = fieldLength + 2; // ADD 2 BYTES PADDING.
                        blnSuccess = ReadFromTag(bytesToRead / 2, (float)leftMost4CharHexAddressOfAirFranceData / 2f, ref tagStr);
                        if (!blnSuccess)
                        {
                            throw new System.Exception("Error reading AF User Memory Field");
                        }
                        // ADD AS WE GO ALONG.
                        totalUserMemoryTocTagStr += tagStr;
                        leftMost4CharHexAddressOfAirFranceData += Convert.ToUInt64(bytesToRead);
                        // A length of 00 ends the loop; non-decimal text throws.
                        fieldLength = System.Int32.Parse(totalUserMemoryTocTagStr.Substring(totalUserMemoryTocTagStr.Length - 2, 2));
                    } while (fieldLength > 0);

                    // Drops the last four characters: the padding read after the final field,
                    // which ends with the zero length.
                    totalUserMemoryTocTagStr = totalUserMemoryTocTagStr.Substring(0, totalUserMemoryTocTagStr.Length - 4); // REMOVE PADDING (2 BYTES)
                    userMemory.populateAirFranceRecordData(totalUserMemoryTocTagStr);
                }
                else if (userMemory.TagStructureType.Equals(TagStructureType.IS_SINGLE_RECORD))
                {
                    tagStr = string.Empty;
                    // Halved to ReadFromTag's units; on failure the byte count is recalculated and
                    // the read is tried once more before giving up.
                    blnSuccess = ReadFromTag(userMemory.SingleRecordBytesToRead / 2, userMemory.SingleRecordByteOffset / 2, ref tagStr);
                    if (!blnSuccess)
                    {
                        userMemory.recalculateSingleRecordBytesToRead();
                        blnSuccess = ReadFromTag(userMemory.SingleRecordBytesToRead / 2, userMemory.SingleRecordByteOffset / 2, ref tagStr);
                        if (!blnSuccess)
                        {
                            throw new System.Exception("Error reading Single Record User Memory");
                        }
                    }
                    userMemory.populateSingleRecordRecordData(tagStr);
                }
                else
                {
                    tagStr = string.Empty;
                    // The descriptor read below uses RDBytesToRead and RDByteOffset, and runs only
                    // after the trailer has been populated.
                    blnSuccess = ReadFromTag(userMemory.TrailerBytesToRead / 2, userMemory.TrailerByteOffset / 2, ref tagStr);
                    if (!blnSuccess)
                    {
                        throw new System.Exception("Error reading User Memory Trailer");
                    }
                    userMemory.populateMultiRecordTrailer(tagStr);

                    tagStr = string.Empty;
                    blnSuccess = ReadFromTag(userMemory.RDBytesToRead / 2, userMemory.RDByteOffset / 2, ref tagStr);
                    if (!blnSuccess)
                    {
                        throw new System.Exception("Error reading Record Descriptors");
                    }
                    userMemory.populateMultiRecordDataRecords(tagStr);
                }
                // READ USER MEMORY DATA RECORDS DEPENDING ON USER MEMORY TYPE.

                // READ DB1 DATA RECORD.
                string dataRecordStr = string.Empty;
                string strDataRecSizeInHex = string.Empty;
                ulong dataRecordAddress = 0;
                // -1 means there is no DB1 record; an absent or already-read record causes no tag
                // read, and getFieldString is still called.
                int index = userMemory.GetRecordIndex(RecordTypeValue.RT_DB1);
                // GET DB1 RECORD DESCRIPTOR.
                if (index > -1 && !userMemory.getRecordDescriptor(index).IsDataRecordRead)
                {
                    dataRecordAddress = userMemory.getRecordDescriptor(index).RecordAddress;
                    // strDataRecSizeInHex and dataRecordStr are reused for DB5 and DB0 below;
                    // ReadFromTag empties its output first, so no DB1 text carries over.
                    getDataRecordFromTag(dataRecordAddress, ref strDataRecSizeInHex, ref dataRecordStr);
                    userMemory.populateDataRecord(index, strDataRecSizeInHex, dataRecordStr);
                }
                // READ DB1 RECORD.

                string strRow = ((int)RecordTypeValue.RT_DB1).ToString() + "¬"
                                + userMemory.getFieldString(RecordTypeValue.RT_DB1);
                // Stays empty for structure types other than the two below, so the message then
                // ends with "|".
                string detailsStr = String.Empty;

                // READ DB5 RECORD.
                // CONFIRM IF DB1 TAG.
                if (userMemory.TagStructureType.Equals(TagStructureType.IS_MULTI_RECORD))
                {
                    // READ DB5 DATA RECORD.
                    StringBuilder detailsSB = new StringBuilder();
                    detailsSB.Append((int)RecordTypeValue.RT_DB5);
                    detailsSB.Append("¬");
                    index = userMemory.GetRecordIndex(RecordTypeValue.RT_DB5);
                    // GET DB5 RECORD DESCRIPTOR.
                    if (index > -1 && !userMemory.getRecordDescriptor(index).IsDataRecordRead)
                    {
                        dataRecordAddress = userMemory.getRecordDescriptor(index).RecordAddress;
                        getDataRecordFromTag(dataRecordAddress, ref strDataRecSizeInHex, ref dataRecordStr);
                        userMemory.populateDataRecord(index, strDataRecSizeInHex, dataRecordStr);
                    }
                    // READ DB5 RECORD.

                    detailsSB.Append(userMemory.getFieldString(RecordTypeValue.RT_DB5));
                    detailsStr = detailsSB.ToString();
                }
                // CONFIRM IF DB0 TAG.
                else if (userMemory.TagStructureType.Equals(TagStructureType.IS_KLM_GE_AEROSPACE))
                {
                    // READ DB0 DATA RECORD.
                    StringBuilder detailsSB = new StringBuilder();
                    detailsSB.Append((int)RecordTypeValue.RT_DB0);
                    detailsSB.Append("¬");
                    index = userMemory.GetRecordIndex(RecordTypeValue.RT_DB0);
                    // GET DB0 RECORD DESCRIPTOR.
                    if (index > -1 && !userMemory.getRecordDescriptor(index).IsDataRecordRead)
                    {
                        dataRecordAddress = userMemory.getRecordDescriptor(index).RecordAddress;
                        getDataRecordFromTag(dataRecordAddress, ref strDataRecSizeInHex, ref dataRecordStr);
                        userMemory.populateDataRecord(index, strDataRecSizeInHex, dataRecordStr);
                    }
                    // READ DB0 RECORD.

                    detailsSB.Append(userMemory.getFieldString(RecordTypeValue.RT_DB0));
                    detailsStr = detailsSB.ToString();
                }
                // READ DB5 RECORD. 
                StringBuilder sb = new StringBuilder();
                // Message layout: type|epc|<DB1 id>¬<DB1 fields>|<DB5 or DB0 id>¬<fields>, where
                // type is the TagStructureType as an int.
                sb.Append((int)userMemory.TagStructureType);
                sb.Append("|");
                sb.Append(selectedEpcData);
                sb.Append("|");
                sb.Append(strRow);
                sb.Append("|");
                sb.Append(detailsStr);
                sendMessageNotification(MessageLocation.Red, sb.ToString());

            }
            catch (System.Exception)
            {
                // Default "1|epc" text, the same as the busy reply in read.
                sendMessageNotification(MessageLocation.Red, getDefaultData());
            }
            finally
            {
                // Runs on every exit, so a failed SLED read still re-enables DPO.
                if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    // ENABLE DYNAMIC POWER OPTIMISATION.
                    EmCheckApplication.mConnectedReader.Config.DPOState = DYNAMIC_POWER_OPTIMIZATION.Enable;
                }
            }
        }


       /// <summary>
       /// Parameters expressed in decimal are unsigned parameters.  Parameters expressed as a signed number (using two’s complement) are prefixed with (+ or -).

      // byteOffset 
      //  Must be an unsigned integer (decimal) from 0 to 510.  
      //  The byteoffset SHALL specify the starting memory location of the User Memory bank with the specified tag to be accessed. A value of byteoffset at or below the length of the tag EPC, the Tag Identifier (TID), the Tag Accessibility or Tag Access Self-configuring Indicator (0 or 1) SHALL cause the read to return the appropriate memory padded with zeros.  Requests leading into the next memory bank SHALL accordingly return a short read.
      //  If the byteoffset is outside the total number of bytes of memory in that bank, the Reader SHALL return an error.  Default is 0.
      //  
      //  bytesToRead 
      //  Must be an unsigned integer (decimal) from 0 to 255.
      //  The bytesToRead SHALL specify the bytecount of memory data requested. If this value exceeds the remaining bytes of the User Memory, a shortened read SHALL return.
      //  Bytecount of zero is allowed (returns no data), but may result in unexpected behaviour. Default value is 4.
      //  
      //  
      //  tagResult Ref 
      //
      //  response
      //  Contains tag data in the format of Memory bank and Memory bank data.
      /// </summary>
      /// <param name="bytesToRead"></param>
      /// <param name="byteOffset"></param>
      /// <param name="tagString"></param>
      /// <returns></returns>
        public Boolean ReadFromTag(int bytesToRead, float byteOffset, ref string tagString)
        {
            // One unit is 4 hex characters, as the SLED slice shows, and callers halve byte counts
            // to get units. A .5 offset starts mid-unit: the read begins half a unit earlier,
            // takes one unit more, and drops 2 characters at each end. E.g. 6 units at 3.5 read 7
            // units from 3, and 28 characters are trimmed to 24.
            bool wordAligned = true; // ASSUME NOT HALF WORD CASE
            // Zero or negative counts succeed with empty text; getDataRecordFromTag relies on this
            // for sizes of 0 or 1.
            if (bytesToRead < 1)
            {
                tagString = string.Empty;
                return true;
            }
            bool lastChunk = false; 
            int bytesCollected = 0;
            int bytesToReadInLoop = 0;
            tagString = string.Empty;
            // HANDLE SINGLE RECORD MULTIPLE READ.
            do
            {
                string tagResult = string.Empty;
                // At most 32 units per read, e.g. 70 units go as 32, 32 and 6.
                if ((bytesToRead - bytesCollected) <= 32)
                {
                    bytesToReadInLoop = bytesToRead - bytesCollected;
                    lastChunk = true;
                }
                else
                {
                    bytesToReadInLoop = 32;
                }

                // NOTE: Unsigned integer (decimal) from 0 to 510.
                int byteOffsetToRead = -1;
                int bytesReadCount = -1;
                // Checked per chunk; chunks are whole units, so every chunk keeps the first one's
                // alignment.
                if (byteOffset + bytesCollected != (int)(byteOffset + bytesCollected)) // HALF WORD CASE. NOT DIVIDING BY 2 FOR SLED READER.
                {
                    wordAligned = false;

                    byteOffsetToRead = (int)(byteOffset + bytesCollected - 0.5f);
                    bytesReadCount = bytesToReadInLoop + 1;
                }
                else
                {
                    wordAligned = true;

                    byteOffsetToRead = (int)byteOffset + bytesCollected;
                    bytesReadCount = bytesToReadInLoop;
                }

                if ("SLED".Equals(AppManager.Instance.Settings.SelectedReaderType)) // SLED READER.
                {
                    if (!string.IsNullOrEmpty(tagUserMemory))
                    {
                        // Throws ArgumentOutOfRangeException if the range runs past the cached
                        // text; the catch in readUserMemory turns that into the default reply.
                        tagResult = tagUserMemory.Substring(byteOffsetToRead * 4, bytesReadCount * 4);
                    }
                    else
                    {
                        // With no cached memory, each chunk is read from the tag, and a failed
                        // read leaves tagResult empty.
                        TagAccess.ReadAccessParams readAccessParams = new TagAccess.ReadAccessParams(new TagAccess());
                        readAccessParams.AccessPassword = 0;
                        readAccessParams.MemoryBank = MEMORY_BANK.MemoryBankUser;
                        readAccessParams.ByteOffset = (short)byteOffsetToRead;
                        readAccessParams.ByteCount = (short)bytesReadCount;
                        try
                        {
                            TagData tagData = EmCheckApplication.mConnectedReader.Actions.TagAccess.ReadWait(this.selectedEpcData, readAccessParams, null);
                            tagResult = tagData.MemoryBankData;
                            tagData.Dispose();
                        }
                        catch (System.Exception)
                        {
                            // english card might cause this..do nothing
                        }
                    }
                }

                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    DataRead = String.Empty;                // Clear any value that might be there already

                    mReadCommand.AccessPassword = "00000000";
                    mReadCommand.Bank = Databank.User;
                    mReadCommand.Offset = byteOffsetToRead;
                    mReadCommand.Length = bytesReadCount;
                    
                    Boolean retry = true;
                    int tries = 0;
                    // Up to 8 attempts with a 200 ms pause after each failure, so a read that
                    // never succeeds blocks about 1.6 s plus command time.
                    while (retry && (tries < 8))
                    {
                        tries += 1; // Prevent infinite looping
                        EmCheckApplication.commander.ExecuteCommand(mReadCommand);
                        retry = !mReadCommand.IsSuccessful;
                        if (retry)
                        {
                            System.Threading.Thread.Sleep(200);
                        }
                    }

                    // Empty after 8 failures, which makes this method return false.
                    tagResult = retry ? String.Empty : DataRead;

                }

                // READ USER MEMORY FROM NORDIC TAG.
                if ("NordicEXA51".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    try
                    {
                        // Uses the EPC of tag, not selectedEpcData; a NurApiException leaves
                        // tagResult empty.
                        tagResult = NurApi.ByteArrayToHexString(EmCheckApplication.mNurApi.ReadTagByEpc(tag.GetEpc(), tag.GetEpc().Length, 3, byteOffsetToRead, bytesReadCount * 2)); //user memory =3, offset, word count
                    }
                    catch (NurApiException)
                    {
                    }
                }
                // READ USER MEMORY FROM NORDIC TAG.

                if (string.IsNullOrEmpty(tagResult))
                {
                    // Any empty chunk fails the whole read and drops the chunks already collected;
                    // an unknown reader type always ends here.
                    return false;
                }

                if (!wordAligned && tagResult.Length > 2)
                {
                    tagResult = tagResult.Substring(2, tagResult.Length - 4);
                }

                tagString += tagResult;

                // Advanced only between chunks; after the last chunk the count is not needed.
                if (!lastChunk)
                    bytesCollected += bytesToReadInLoop;
            } while (!lastChunk);
            // END LOOP FOR SINGLE RECORDS MORE THAN APPROX. 2K BITS.

            return true;
        }

        /// <summary>
        /// Fallback reply of "1|" plus the epc; a null epc appends nothing, giving "1|".
        /// </summary>
        private String getDefaultData()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(1);
            sb.Append("|");
            sb.Append(selectedEpcData);

            return sb.ToString();
        }

        /// <summary>
        /// Locate the currently selected or submitted tag
        /// </summary>
        public void locate()
        {
            // Only ModelException is caught; anything else thrown by setFixedLocateParameters
            // passes to the caller.
            try
            {
                if ("CYNENIA".Equals(AppManager.Instance.Settings.SelectedReaderType))
                {
                    setFixedLocateParameters();
                }
                performTask(this, locateTag);

            }
            catch (ModelException e)
            {

                // The busy text, "Task is already running", goes out as the Yellow message in
                // place of a signal.
                sendMessageNotification(MessageLocation.Yellow, e.Message);

            }

        }
        
        private void locateTag()
        {
            DataRead = String.Empty;                // Clear any value that might be there already

            mLocateCommand.AccessPassword = "00000000";
            mLocateCommand.Bank = Databank.ElectronicProductCode;
            mLocateCommand.Offset = 0;
            mLocateCommand.Length = 4;

            EmCheckApplication.commander.ExecuteCommand(mLocateCommand);
            // Sent even when DataRead is still empty after the command.
            sendMessageNotification(MessageLocation.Yellow, DataRead);
        }
        
        public void setNurTag(NurTag nurTag)
        {
            tag = nurTag;
        }
    }
}
