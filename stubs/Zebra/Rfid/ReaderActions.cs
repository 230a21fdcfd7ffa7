// Stands in for Zebra RFID API3 RFIDReader.Actions: inventory and locationing rounds over the field, the read-tag buffer, tag access.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Com.Zebra.Rfid.Api3
{
    public class ReaderActions : Java.Lang.Object
    {
        // time between two rounds over the field while an operation runs
        internal const int RoundMilliseconds = 300;

        readonly RFIDReader reader;
        readonly Queue<TagData> readTags = new Queue<TagData>();

        internal ReaderActions(RFIDReader reader)
        {
            this.reader = reader;
            Inventory = new InventoryAction(this);
            TagAccess = new TagAccess(reader);
            TagLocationing = new TagLocationing(this);
        }

        internal RFIDReader Reader { get { return reader; } }

        public InventoryAction Inventory { get; private set; }

        public TagAccess TagAccess { get; private set; }

        public TagLocationing TagLocationing { get; private set; }

        /// <summary>Takes up to count tags from the read buffer; null when it is empty.</summary>
        public TagData[] GetReadTags(int count)
        {
            lock (readTags)
            {
                if (readTags.Count == 0)
                    return null;
                List<TagData> tags = new List<TagData>();
                while (readTags.Count > 0 && tags.Count < count)
                    tags.Add(readTags.Dequeue());
                return tags.ToArray();
            }
        }

        internal void Buffer(TagData tag)
        {
            lock (readTags)
            {
                readTags.Enqueue(tag);
            }
        }

        internal void StopAll()
        {
            Inventory.Stop();
            TagLocationing.Stop();
        }
    }

    /// <summary>A reader operation that runs rounds on its own thread until stopped.</summary>
    public abstract class ReaderOperation : Java.Lang.Object
    {
        readonly ReaderActions actions;
        readonly object gate = new object();
        Thread thread;
        volatile bool stopRequested;

        internal ReaderOperation(ReaderActions actions)
        {
            this.actions = actions;
        }

        internal ReaderActions Actions { get { return actions; } }

        protected void Start(string name)
        {
            actions.Reader.CheckConnected();
            lock (gate)
            {
                if (thread != null)
                    throw new InvalidOperationException("An operation is already in progress");
                stopRequested = false;
                thread = new Thread(Run) { IsBackground = true, Name = name };
                thread.Start();
            }
        }

        public void Stop()
        {
            Thread running;
            lock (gate)
            {
                running = thread;
                stopRequested = true;
            }
            if (running != null && running != Thread.CurrentThread)
                running.Join(2000);
        }

        void Run()
        {
            try
            {
                actions.Reader.Events.NotifyStatus(STATUS_EVENT_TYPE.InventoryStartEvent);
                while (!stopRequested)
                {
                    if (Round())
                        actions.Reader.Events.NotifyRead();
                    for (int waited = 0; waited < ReaderActions.RoundMilliseconds && !stopRequested; waited += 20)
                        Thread.Sleep(20);
                }
            }
            finally
            {
                lock (gate)
                {
                    thread = null;
                }
                actions.Reader.Events.NotifyStatus(STATUS_EVENT_TYPE.InventoryStopEvent);
            }
        }

        /// <summary>One pass over the field; true when tags were put in the read buffer.</summary>
        protected abstract bool Round();
    }

    public class InventoryAction : ReaderOperation
    {
        internal InventoryAction(ReaderActions actions)
            : base(actions)
        {
        }

        public void Perform()
        {
            Start("Zebra inventory");
        }

        protected override bool Round()
        {
            bool read = false;
            foreach (FieldTag tag in ReaderField.Tags())
            {
                Actions.Buffer(new TagData { TagID = tag.Epc });
                read = true;
            }
            return read;
        }
    }

    public class TagLocationing : ReaderOperation
    {
        string epc;

        internal TagLocationing(ReaderActions actions)
            : base(actions)
        {
        }

        /// <summary>Locates the tag with this EPC: each round reports it with its proximity while it is in the field.</summary>
        public void Perform(string epc, string epcMask, object antennaInfo)
        {
            // epcMask and antennaInfo are ignored here, whereas the Zebra API applies the mask and
            // antenna choice to the locate.
            this.epc = epc;
            Start("Zebra locationing");
        }

        protected override bool Round()
        {
            FieldTag tag = ReaderField.Find(epc);
            if (tag == null)
                return false;
            // Relative distance is copied from the field's proximity value, while a real reader
            // derives it from the tag's signal strength.
            Actions.Buffer(new TagData { TagID = tag.Epc, LocationInfo = new LocationInfo { RelativeDistance = (short)tag.Proximity } });
            return true;
        }
    }

    public class TagAccess : Java.Lang.Object
    {
        readonly RFIDReader reader;

        public TagAccess()
        {
        }

        internal TagAccess(RFIDReader reader)
        {
            this.reader = reader;
        }

        /// <summary>
        /// Reads a memory bank of the tag with this EPC, which must be in the field. Offset and count are in
        /// 16-bit words (four hex digits each), as the app's callers use them; a count of 0 reads to the end of the bank.
        /// </summary>
        public TagData ReadWait(string tagId, ReadAccessParams readAccessParams, object antennaInfo)
        {
            // antennaInfo and AccessPassword are ignored here, whereas a real reader uses the
            // access password to reach a locked memory bank.
            reader.CheckConnected();
            FieldTag tag = ReaderField.Find(tagId);
            if (tag == null)
                throw new InvalidOperationException("Tag " + tagId + " not found");
            // Only the EPC and user banks hold data in this stub, so reading TID gives an error,
            // while the Zebra API returns a real tag's TID.
            string bank;
            if (readAccessParams.MemoryBank == MEMORY_BANK.MemoryBankEpc)
                bank = tag.Epc;
            else if (readAccessParams.MemoryBank == MEMORY_BANK.MemoryBankUser)
                bank = tag.UserMemory;
            else
                bank = null;
            if (string.IsNullOrEmpty(bank))
                throw new InvalidOperationException("Tag " + tagId + ": no data in " + readAccessParams.MemoryBank);
            int start = readAccessParams.ByteOffset * 4;
            int length = readAccessParams.ByteCount == 0 ? bank.Length - start : readAccessParams.ByteCount * 4;
            if (start < 0 || length < 0 || start + length > bank.Length)
                throw new InvalidOperationException("Tag " + tagId + ": read beyond the memory bank");
            return new TagData { TagID = tag.Epc, MemoryBankData = bank.Substring(start, length) };
        }

        public class ReadAccessParams : Java.Lang.Object
        {
            public ReadAccessParams(TagAccess outer)
            {
                MemoryBank = MEMORY_BANK.MemoryBankEpc;
            }

            public long AccessPassword { get; set; }

            public int ByteCount { get; set; }

            public int ByteOffset { get; set; }

            public MEMORY_BANK MemoryBank { get; set; }
        }
    }
}
