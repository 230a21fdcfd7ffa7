/*
 * Tests ReadModel's decoding of tag user memory. The SLED reader's simulated field is pointed at a
 * temp file of tag lines, each an EPC, optionally followed by user-memory hex. The constructor
 * swaps in the field file and the SLED reader type, connects the reader and drains old reads, and
 * Dispose undoes all of it. Each test writes the field and builds a ReadModel that posts to a
 * handler on a looper thread. It then waits for the MESSAGE_TAG_READ string: a leading number that
 * differs by tag layout, the EPC, then type¬TEI records, all separated by '|'. The static helpers
 * build user-memory images from TEI text.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using Android.OS;
using com.solradex.emcheck.android;
using com.solradex.emcheck.android.devices;
using Com.Zebra.Rfid.Api3;
using Xunit;

namespace RfidAeroCheck.Tests
{
    // The reader model layer with the SLED reader given a field of tags: user memory read and decoded through ReadModel,
    // results delivered to a handler on a UI thread
    [Collection("AppManager")]
    public class ReadModelTests : IDisposable
    {
        /// <summary>
        /// Names the file the simulated reader takes its field from.
        /// </summary>
        const string FieldVariable = "AEROCHECK_RFID_FIELD";
        const string Epc1 = "3B0E0C0D4E1D3C81D5C00001";
        const string Epc2 = "3B0E0C0D4E1D3C81D5C00002";

        readonly string fieldFile;
        readonly string previousField;
        readonly string previousReaderType;
        readonly UiThread ui;

        public ReadModelTests()
        {
            // A GUID in the name keeps instances from sharing a file. The file starts empty, so
            // the reader sees no tags until a test calls Field.
            fieldFile = Path.Combine(Path.GetTempPath(), "readmodel-field-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(fieldFile, string.Empty);
            previousField = Environment.GetEnvironmentVariable(FieldVariable);
            Environment.SetEnvironmentVariable(FieldVariable, fieldFile);
            // Saved so Dispose can restore the reader type that other tests in the collection
            // expect.
            previousReaderType = AppManager.Instance.Settings.SelectedReaderType;
            AppManager.Instance.Settings.SelectedReaderType = "SLED";

            // the SLED is joined as the main screen joins it (EmCheckMainActivity.connectReader)
            EmCheckApplication.mReaders = new Readers();
            // Takes the first available reader; an empty list would throw here.
            EmCheckApplication.mAvailableReaders = EmCheckApplication.mReaders.AvailableRFIDReaderList;
            EmCheckApplication.mReaderDevice = EmCheckApplication.mAvailableReaders[0];
            EmCheckApplication.mConnectedReader = EmCheckApplication.mReaderDevice.RFIDReader;
            // Connect is skipped when the reader already reports a connection.
            if (!EmCheckApplication.mConnectedReader.IsConnected)
            {
                EmCheckApplication.mConnectedReader.Connect();
            }
            // Drains tags buffered by earlier reads, polling with a 100 timeout until none comes
            // back, so that each test's message comes from its own field.
            while (EmCheckApplication.mConnectedReader.Actions.GetReadTags(100) != null)
            {
            }
            ui = new UiThread();
        }

        public void Dispose()
        {
            // Teardown runs in reverse of setup: the looper, then the reader connection and
            // globals, then settings, environment and file.
            ui.Dispose();
            EmCheckApplication.mConnectedReader.Disconnect();
            EmCheckApplication.mConnectedReader = null;
            EmCheckApplication.mReaderDevice = null;
            EmCheckApplication.mAvailableReaders = new List<ReaderDevice>();
            EmCheckApplication.mReaders = null;
            AppManager.Instance.Settings.SelectedReaderType = previousReaderType;
            Environment.SetEnvironmentVariable(FieldVariable, previousField);
            File.Delete(fieldFile);
        }

        /// <summary>
        /// Replaces the whole field. Each argument is one line: an EPC alone, or an EPC, a space
        /// and user-memory hex.
        /// </summary>
        void Field(params string[] lines)
        {
            File.WriteAllLines(fieldFile, lines);
        }

        [Fact]
        public void ReadDecodesASingleRecordTag()
        {
            Field(Epc1 + " " + SingleRecordTag("MFR K1234*PNR ABC-123*SER 0001*DMF 20190415"));

            string result = Read(Epc1);

            // The TEI text comes back as stored, with '*' between fields, followed by an empty
            // second record slot after the last '|'.
            Assert.Equal("1|" + Epc1 + "|1¬MFR K1234*PNR ABC-123*SER 0001*DMF 20190415|", result);
            AssertTei(result, "SER", "0001");
            AssertTei(result, "PNR", "ABC-123");
        }

        [Fact]
        public void ReadDecodesAMultiRecordTag()
        {
            // Two tags are in the field but only Epc2 is read, so the model must pick the right
            // tag. Epc2 holds records of type 1 and 5.
            Field(Epc1, Epc2 + " " + MultiRecordTag(
                new KeyValuePair<int, string>(1, "MFR 0B4M1*PNR 42-7700-3*SER S100*DMF 20200131"),
                new KeyValuePair<int, string>(5, "EXP 20301231*UCN 998877")));

            string result = Read(Epc2);

            Assert.Equal("2|" + Epc2 + "|1¬MFR 0B4M1*PNR 42-7700-3*SER S100*DMF 20200131|5¬EXP 20301231*UCN 998877", result);
            AssertTei(result, "SER", "S100");
            AssertTei(result, "EXP", "20301231");
        }

        [Fact]
        public void ReadDecodesAKlmGeAerospaceTag()
        {
            Field(Epc1 + " " + MultiRecordTag(new KeyValuePair<int, string>(0, "PNR KL-1*SER 55")));

            // A type-0 record gives an empty type-1 slot followed by the type-0 text, and the
            // leading number becomes 3.
            Assert.Equal("3|" + Epc1 + "|1¬|0¬PNR KL-1*SER 55", Read(Epc1));
        }

        [Fact]
        public void ReadDecodesAnAirFranceTag()
        {
            // This memory is not a TOC layout. After a fixed prefix, each field is a byte, a
            // length byte and the ASCII text (08 for the 8 characters of "SER 1234", 06 for "PNR
            // A1"), with 0000 at the end. The model joins the fields with '*'.
            string memory = "1D01020304" + "0108" + Ascii("SER 1234") + "0206" + Ascii("PNR A1") + "0000";
            // Padded with '0' to 64 hex digits, which is 32 bytes.
            Field(Epc1 + " " + memory.PadRight(64, '0'));

            string result = Read(Epc1);

            Assert.Equal("0|" + Epc1 + "|1¬SER 1234*PNR A1|", result);
            AssertTei(result, "SER", "1234");
        }

        [Fact]
        public void ReadOfATagWithoutUserMemoryGivesItsEpcOnly()
        {
            Field(Epc1);

            // With no memory on the field line, the result is only the leading number and the EPC,
            // with no record fields.
            Assert.Equal("1|" + Epc1, Read(Epc1));
        }

        /// <summary>
        /// A fresh model is bound to the UI thread's handler for each call. The result arrives as a
        /// handler message, so Next waits for it and skips other message kinds.
        /// </summary>
        string Read(string epc)
        {
            ReadModel model = new ReadModel();
            model.setHandler(ui.Handler);
            model.read(epc);
            return ui.Next(ModelBase.MESSAGE_TAG_READ);
        }

        /// <summary>
        /// Splits the tag string into EPC and TEI parts with the shared parser, then checks one
        /// field's value, so the string must also parse, not only match text.
        /// </summary>
        static void AssertTei(string tagString, string tei, string expected)
        {
            string epc = string.Empty, teiString = string.Empty, value;
            EltemexUtilShared.parseTagString(tagString, ref epc, ref teiString);
            Assert.True(EltemexUtilShared.extractTeiValueFromTeiString(teiString, tei, out value), tei + " not in " + teiString);
            Assert.Equal(expected, value);
        }

        // TOC header: DSFID, version 1.0, ATA classification 0, flags 0, header and descriptor sizes (words), user memory size (bytes)
        static string TocHeader(int descriptorWords, int userMemoryBytes)
        {
            // TocHeader(2, 128) gives "0900" "0200" "00" "5" "2" "00000080", which is 20 hex
            // digits. The descriptor count takes one hex digit, so it must stay below 16; the
            // memory size takes eight.
            return "0900" + "0200" + "00" + "5" + descriptorWords.ToString("X") + userMemoryBytes.ToString("X8");
        }

        static string SixBit(string text)
        {
            // Encodes the text after a "<C>" prefix with the shared 6-bit encoder; the 16 is
            // passed through as given.
            return RfidUtils.encodeAs6BitHex("<C>" + text, 16);
        }

        internal static string SingleRecordTag(string teiText)
        {
            // Builds a header with no descriptors and a 64-byte memory size, then the 6-bit TEI,
            // padded with '0' to 128 hex digits (64 bytes).
            return (TocHeader(0, 64) + SixBit(teiText)).PadRight(128, '0');
        }

        // data records after the header, record descriptors (2 words: type/version, address) before the trailer (their count)
        static string MultiRecordTag(params KeyValuePair<int, string>[] records)
        {
            const int userMemoryBytes = 128;
            StringBuilder body = new StringBuilder(TocHeader(2, userMemoryBytes));
            StringBuilder descriptors = new StringBuilder();
            foreach (KeyValuePair<int, string> record in records)
            {
                string data = SixBit(record.Value);
                // A descriptor is the record type in two hex digits, then "00", then the record's
                // word address. The address is body.Length / 4, since four hex digits make one
                // 16-bit word; the first record follows the 20-digit header, so it starts at word
                // 5.
                descriptors.Append(record.Key.ToString("X2") + "00" + (body.Length / 4).ToString("X4"));
                // A record is a length word (the data's word count plus one for the length word
                // itself) followed by the data.
                body.Append((data.Length / 4 + 1).ToString("X4")).Append(data);
            }
            string tail = descriptors.ToString() + records.Length.ToString("X4");
            // Pads the body with '0' so that the descriptors and record count end exactly at the
            // last of the 256 hex digits (128 bytes).
            return body.ToString().PadRight(userMemoryBytes * 2 - tail.Length, '0') + tail;
        }

        static string Ascii(string text)
        {
            // Each character becomes two uppercase hex digits of its code; for example, 'S' gives
            // 53.
            return string.Concat(text.Select(c => ((int)c).ToString("X2")));
        }

        // a UI thread: a looper whose handler keeps the messages it is given
        sealed class UiThread : IDisposable
        {
            /// <summary>
            /// Holds each message the handler received as (What, Obj as string) until Next takes it
            /// on the test thread.
            /// </summary>
            readonly BlockingCollection<KeyValuePair<int, string>> messages = new BlockingCollection<KeyValuePair<int, string>>();
            Looper looper;

            public UiThread()
            {
                // The thread builds its looper and handler, signals ready, then blocks in Loop.
                // Waiting for the signal ensures Handler is set before the constructor returns.
                using (ManualResetEventSlim ready = new ManualResetEventSlim())
                {
                    Thread thread = new Thread(() =>
                    {
                        Looper.Prepare();
                        looper = Looper.MyLooper();
                        Handler = new RecordingHandler(messages);
                        ready.Set();
                        Looper.Loop();
                    });
                    // The thread is a background thread, so a looper left running cannot keep the
                    // test process alive.
                    thread.IsBackground = true;
                    thread.Start();
                    ready.Wait();
                }
            }

            public Handler Handler { get; private set; }

            /// <summary>
            /// Takes messages in arrival order and drops any with a different What. Each wait lasts
            /// up to 10 s, and the method throws once a wait comes back empty.
            /// </summary>
            public string Next(int what)
            {
                KeyValuePair<int, string> message;
                while (messages.TryTake(out message, 10000))
                {
                    if (message.Key == what)
                    {
                        return message.Value;
                    }
                }
                throw new TimeoutException("no message " + what);
            }

            public void Dispose()
            {
                // Ends Loop so the looper thread can finish.
                looper.Quit();
            }
        }

        sealed class RecordingHandler : Handler
        {
            readonly BlockingCollection<KeyValuePair<int, string>> messages;

            public RecordingHandler(BlockingCollection<KeyValuePair<int, string>> messages)
            {
                this.messages = messages;
            }

            public override void HandleMessage(Message msg)
            {
                // Obj is cast to string, so only string payloads are expected.
                messages.Add(new KeyValuePair<int, string>(msg.What, (string)msg.Obj));
            }
        }
    }
}
