using System;
using System.Collections.Generic;
using System.Text;
using AeroCheckSharedLib.Utilities;

namespace com.solradex.emcheck.android.devices
{
    /// <summary>
    /// How a tag's user memory is laid out
    /// </summary>
    public enum TagStructureType
    {
        IS_AIR_FRANCE = 0,
        IS_SINGLE_RECORD = 1,
        IS_MULTI_RECORD = 2,
        IS_KLM_GE_AEROSPACE = 3
    }

    /// <summary>
    /// The type of a data record: DB1 holds the part's identity (MFR, PNR, SER, DMF...), DB5 further details of
    /// a multi-record tag, DB0 the data of KLM / GE Aerospace tags
    /// </summary>
    public enum RecordTypeValue
    {
        RT_DB0 = 0,
        RT_DB1 = 1,
        RT_DB5 = 5
    }

    /// <summary>
    /// A record descriptor of the user memory's table of contents, with its data record once read
    /// </summary>
    public class RecordDescriptor
    {
        public RecordTypeValue RecordType { get; set; }

        public int RecordVersion { get; set; }

        /// <summary>
        /// Word address of the data record in the user memory
        /// </summary>
        public ulong RecordAddress { get; set; }

        /// <summary>
        /// Size of the data record in words, its size word included
        /// </summary>
        public int RecordSize { get; set; }

        public bool IsDataRecordRead { get; set; }

        public DataRecord DataRecord { get; set; }
    }

    /// <summary>
    /// The fields of a data record: TEI code and value, e.g. "PNR" "ABC-123"
    /// </summary>
    public class DataRecord
    {
        private readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Fields are split on '*'. The first three characters are the TEI code and the rest,
        /// trimmed, is the value. "PNR ABC-123" becomes ("PNR", "ABC-123") and "SER" becomes
        /// ("SER", ""). Empty parts such as those from "**" are skipped.
        /// </summary>
        public DataRecord(string teiText)
        {
            foreach (string tei in teiText.Split('*'))
            {
                string field = tei.Trim();
                if (field.Length == 0)
                {
                    continue;
                }
                if (field.Length > 3)
                {
                    fields.Add(new KeyValuePair<string, string>(field.Substring(0, 3), field.Substring(3).Trim()));
                }
                else
                {
                    fields.Add(new KeyValuePair<string, string>(field, string.Empty));
                }
            }
        }

        public IList<KeyValuePair<string, string>> Fields
        {
            get { return fields; }
        }

        /// <summary>
        /// The fields as a TEI string: "MFR 12345*PNR ABC-123*SER 0001"
        /// </summary>
        public string getFieldString()
        {
            // A field with an empty value is written as its code alone, so "SER" round-trips
            // without a trailing space.
            StringBuilder sb = new StringBuilder();
            foreach (KeyValuePair<string, string> field in fields)
            {
                if (sb.Length > 0)
                {
                    sb.Append("*");
                }
                sb.Append(field.Key);
                if (field.Value.Length > 0)
                {
                    sb.Append(" ");
                    sb.Append(field.Value);
                }
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// The user memory of an aircraft part's tag (ATA Spec 2000 RFID tag data), decoded as ReadModel reads it.
    /// Addresses are in words (16 bits), the byte offsets and counts in bytes.
    ///
    /// Single and multi-record tags start with the TOC header (RfidUtils.parseUserMemoryTOC): DSFID (16 bits),
    /// TOC version (11), ATA classification (5), flags (8), TOC header size in words (4), record descriptor size
    /// in words (4), user memory size in bytes (32).
    /// - Single record tag (record descriptor size 0): the DB1 record follows the header up to the end of the
    ///   user memory, as 6-bit encoded TEI text ("MFR 12345*PNR ABC-123*SER 0001"), ending at a zero character.
    /// - Multi-record tag: the last word of the user memory (the trailer) holds the number of record descriptors,
    ///   which lie just before it. A descriptor's first word holds the record type (high byte) and version (low
    ///   byte), its second word the record's address. A data record starts with its size in words (this word
    ///   included), followed by its 6-bit encoded TEI text. A multi-record tag with a DB0 record is a KLM / GE
    ///   Aerospace tag.
    /// - Air France tag (first byte 1D, no TOC header): four header bytes, then fields, each a field id byte, its
    ///   length in bytes (two decimal digits) and its text in 8-bit ASCII ("SER 1234"); a zero length ends them.
    ///   Its fields make up its DB1 record.
    /// </summary>
    public class UserMemory
    {
        /// <summary>
        /// Bytes of the smallest user memory (512 bits) a single record tag has
        /// </summary>
        private const int MinimumUserMemoryBytes = 64;

        private readonly string epc;
        private readonly List<RecordDescriptor> recordDescriptors = new List<RecordDescriptor>();
        private readonly int tocHeaderSize;
        private readonly int recordDescriptorSize;
        private readonly ulong userMemorySize;
        private int recordDescriptorCount;

        /// <summary>
        /// Reads the user memory's TOC header
        /// </summary>
        /// <param name="tocHeaderSize">size of the TOC header in words, "0" for an Air France tag</param>
        /// <param name="epc">the tag's EPC</param>
        /// <param name="userMemoryToc">the TOC header in hex</param>
        public UserMemory(string tocHeaderSize, string epc, string userMemoryToc)
        {
            this.epc = epc;

            // An Air France tag has no TOC header, so the sizes and the single-record and trailer
            // offsets stay 0.
            if ("0".Equals(tocHeaderSize))
            {
                TagStructureType = TagStructureType.IS_AIR_FRANCE;
                return;
            }

            int dsfid = 0, tocMajorVersion = 0, tocMinorVersion = 0, ataClassification = 0, flags = 0, hdrSize = 0, descSize = 0;
            ulong umSize = 0;
            // The bit count is four per hex character, e.g. 16 hex characters give "64".
            string bits = RfidUtils.decode6BitHex(userMemoryToc, (userMemoryToc.Length * 4).ToString());
            RfidUtils.parseUserMemoryTOC(bits, ref dsfid, ref tocMajorVersion, ref tocMinorVersion, ref ataClassification,
                                         ref flags, ref hdrSize, ref descSize, ref umSize);
            this.tocHeaderSize = hdrSize;
            recordDescriptorSize = descSize;
            userMemorySize = umSize;

            if (recordDescriptorSize == 0)
            {
                TagStructureType = TagStructureType.IS_SINGLE_RECORD;
                // The header size is in words, so a 4-word header puts the record at byte 8. With
                // a 64-byte user memory, 56 bytes are then read.
                SingleRecordByteOffset = this.tocHeaderSize * 2;
                SingleRecordBytesToRead = (int)userMemorySize - SingleRecordByteOffset;
            }
            else
            {
                TagStructureType = TagStructureType.IS_MULTI_RECORD;
                // The trailer is the last word: in a 256-byte user memory it is at byte 254.
                TrailerByteOffset = (int)userMemorySize - 2;
                TrailerBytesToRead = 2;
            }
        }

        public string Epc
        {
            get { return epc; }
        }

        public TagStructureType TagStructureType { get; private set; }

        public int SingleRecordByteOffset { get; private set; }

        public int SingleRecordBytesToRead { get; private set; }

        public int TrailerByteOffset { get; private set; }

        public int TrailerBytesToRead { get; private set; }

        public int RDByteOffset { get; private set; }

        public int RDBytesToRead { get; private set; }

        /// <summary>
        /// When the single record could not be read to the end of the user memory given in the TOC header:
        /// reads it to the end of the smallest user memory instead
        /// </summary>
        public void recalculateSingleRecordBytesToRead()
        {
            // This only ever shortens the read. With the record at byte 8 it becomes at most 56
            // bytes.
            SingleRecordBytesToRead = Math.Min(SingleRecordBytesToRead, MinimumUserMemoryBytes - SingleRecordByteOffset);
        }

        /// <summary>
        /// Decodes an Air France tag's fields (hex of its header bytes and fields) into its DB1 record
        /// </summary>
        public void populateAirFranceRecordData(string airFranceData)
        {
            StringBuilder teiText = new StringBuilder();
            // pos counts hex characters, two per byte.
            int pos = 8; // FOUR HEADER BYTES
            // Each field needs four hex characters (field id byte and length byte) before its
            // text.
            while (pos + 4 <= airFranceData.Length)
            {
                // The length byte's two hex digits are parsed as decimal, so "12" means 12 bytes.
                // Int32.Parse throws FormatException on a digit A-F.
                int length = Int32.Parse(airFranceData.Substring(pos + 2, 2));
                pos += 4;
                if (length == 0)
                {
                    break;
                }
                // Bytes become hex characters (length 08 gives 16), clipped to what remains so a
                // cut-off last field is kept in part.
                length = Math.Min(length * 2, airFranceData.Length - pos);
                if (teiText.Length > 0)
                {
                    teiText.Append("*");
                }
                // The field id byte is not part of the text; the field's own text carries its code
                // ("SER 1234").
                teiText.Append(RfidUtils.hexToString(airFranceData.Substring(pos, length)));
                pos += length;
            }
            // The record is stored at address 0 because this tag has no TOC to give an address.
            addReadRecord(RecordTypeValue.RT_DB1, 0, teiText.ToString());
        }

        /// <summary>
        /// Decodes a single record tag's record (hex) into its DB1 record
        /// </summary>
        public void populateSingleRecordRecordData(string recordData)
        {
            // The byte offset is halved to give a word address, e.g. byte 8 is word 4.
            addReadRecord(RecordTypeValue.RT_DB1, (ulong)(SingleRecordByteOffset / 2), decodeText(recordData));
        }

        /// <summary>
        /// Reads the trailer (hex): the number of record descriptors, and so where they lie
        /// </summary>
        public void populateMultiRecordTrailer(string trailer)
        {
            // The first four hex characters are the trailer word, the number of descriptors.
            recordDescriptorCount = Convert.ToInt32(trailer.Substring(0, 4), 16);
            // e.g. 3 descriptors of 2 words give 12 bytes, read from byte 242 when the trailer is
            // at 254.
            RDBytesToRead = recordDescriptorCount * recordDescriptorSize * 2;
            RDByteOffset = TrailerByteOffset - RDBytesToRead;
        }

        /// <summary>
        /// Reads the record descriptors (hex); their data records are read afterwards (populateDataRecord)
        /// </summary>
        public void populateMultiRecordDataRecords(string descriptors)
        {
            // Requires populateMultiRecordTrailer first; until then the count is 0 and no
            // descriptor is read. A word is four hex characters.
            int hexPerDescriptor = recordDescriptorSize * 4;
            // A short read yields fewer descriptors instead of an exception.
            for (int i = 0; i < recordDescriptorCount && (i + 1) * hexPerDescriptor <= descriptors.Length; i++)
            {
                string descriptor = descriptors.Substring(i * hexPerDescriptor, hexPerDescriptor);
                RecordDescriptor rd = new RecordDescriptor();
                // A type byte outside RecordTypeValue keeps its number in the enum.
                rd.RecordType = (RecordTypeValue)Convert.ToInt32(descriptor.Substring(0, 2), 16);
                rd.RecordVersion = Convert.ToInt32(descriptor.Substring(2, 2), 16);
                // The address is the second word, so descriptors must be at least two words long
                // or Substring throws.
                rd.RecordAddress = Convert.ToUInt64(descriptor.Substring(4, 4), 16);
                recordDescriptors.Add(rd);
            }

            // Any DB0 descriptor makes the tag KLM / GE Aerospace, wherever it lies in the table.
            if (GetRecordIndex(RecordTypeValue.RT_DB0) > -1)
            {
                TagStructureType = TagStructureType.IS_KLM_GE_AEROSPACE;
            }
        }

        /// <summary>
        /// Decodes a data record read from the tag
        /// </summary>
        /// <param name="index">index of its record descriptor</param>
        /// <param name="dataRecordSizeInHex">the record's size word in hex</param>
        /// <param name="dataRecord">the rest of the record in hex</param>
        public void populateDataRecord(int index, string dataRecordSizeInHex, string dataRecord)
        {
            // index is a descriptor position; one out of range throws ArgumentOutOfRangeException.
            RecordDescriptor rd = recordDescriptors[index];
            rd.RecordSize = Convert.ToInt32(dataRecordSizeInHex, 16);
            rd.DataRecord = new DataRecord(decodeText(dataRecord));
            rd.IsDataRecordRead = true;
        }

        /// <summary>
        /// Index of the first record descriptor of this type, -1 when there is none
        /// </summary>
        public int GetRecordIndex(RecordTypeValue recordType)
        {
            // With duplicate types, the first descriptor wins.
            return recordDescriptors.FindIndex(rd => rd.RecordType == recordType);
        }

        public RecordDescriptor getRecordDescriptor(int index)
        {
            return recordDescriptors[index];
        }

        /// <summary>
        /// The fields of the record of this type as a TEI string, empty when it is not read
        /// </summary>
        public string getFieldString(RecordTypeValue recordType)
        {
            int index = GetRecordIndex(recordType);
            // A descriptor whose record is not yet read gives the same empty result as a missing
            // one.
            if (index < 0 || !recordDescriptors[index].IsDataRecordRead)
            {
                return string.Empty;
            }
            return recordDescriptors[index].DataRecord.getFieldString();
        }

        /// <summary>
        /// Records built here are marked read at once; their RecordSize stays 0.
        /// </summary>
        private void addReadRecord(RecordTypeValue recordType, ulong address, string teiText)
        {
            RecordDescriptor rd = new RecordDescriptor();
            rd.RecordType = recordType;
            rd.RecordAddress = address;
            rd.DataRecord = new DataRecord(teiText);
            rd.IsDataRecordRead = true;
            recordDescriptors.Add(rd);
        }

        /// <summary>
        /// 6-bit encoded text (hex) up to its first zero character
        /// </summary>
        private static string decodeText(string hex)
        {
            string text = RfidUtils.decode6BitHex(hex, "0");
            int end = text.IndexOf('\0');
            // Text without a zero character is returned whole.
            return end > -1 ? text.Substring(0, end) : text;
        }
    }
}
