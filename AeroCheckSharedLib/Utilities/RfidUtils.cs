/*
 * Pulls identifiers out of hex strings read from RFID tags, decodes 6-bit and 8-bit packed
 * character data, encodes marked-up text back into padded hex, and reads fixed-width fields from
 * strings of '0'/'1' characters. extractTagData looks at the first two characters of a hex tag ID
 * to pick a layout. One of those layouts goes through decode6BitHex, and the fallback layout goes
 * through hexToString. encodeAs6BitHex and encodeAs8BitHex pack bits most significant first,
 * matching the decoders' bit order, so text written with encodeAs6BitHex reads back through
 * decode6BitHex. All members are static and keep no state, so calls can come in any order.
 */
using System;

using System.Text;

namespace AeroCheckSharedLib.Utilities
{
	/// <summary>
	/// Only static helpers with no fields, so nothing is shared between calls.
	/// </summary>
	public class RfidUtils
	{
        /// <summary>
        /// Returns true when one of four layouts matches and parses. The layout is chosen by the
        /// first two characters of the upper-cased ID: "3B", "30" or "1D", and anything else falls
        /// back to a search for a fixed hex marker. Exceptions thrown inside the branches are
        /// caught and turned into false, but a false result can still leave an output that was
        /// filled before the failure.
        /// </summary>
        public static bool extractTagData(String tagID, bool tagIdContainsCageCode, out String cageCodeFound, out String partNoFound, out String tagFound)
        {
            // Keeps only the low 38 bits of the 40-bit value read in the EPC branch.
            Int64 identifierMask = Int64.Parse("3FFFFFFFFF", System.Globalization.NumberStyles.HexNumber);

            // All outputs are set to empty before the first return, so every return path leaves
            // them assigned.
            tagFound = String.Empty;

            cageCodeFound = String.Empty;
            partNoFound = String.Empty;

            if (tagID.Length < 2)
            {
                return false;
            }

            // Upper-casing first lets the prefix checks and the fallback marker search match
            // lower-case input too.
            tagID = tagID.ToUpper();

            if (tagID.Substring(0, 2).Equals("3B"))
            {
                // The whole ID, prefix included, is unpacked. The first 14 bits come back as
                // '0'/'1' characters, so decodedData[14] is the first 6-bit character, and no '\0'
                // can appear before index 14.
                String decodedData = decode6BitHex(tagID, "14");

                // The first '\0' ends the part number. Without one the layout is rejected before
                // any output is set.
                int userMemTerminator = decodedData.IndexOf('\0');

                if (userMemTerminator == -1)
                {
                    return false;
                }

                try
                {
                    // descTerminator is relative to the text after the first '\0', so it can be
                    // passed directly as a Substring length.
                    int descTerminator = -1;
                    if (decodedData.Length > userMemTerminator + 1)
                    {
                        descTerminator = decodedData.Substring(userMemTerminator + 1).IndexOf('\0');
                    }

                    if (decodedData.Length > 19) {
                        // Indexes 15 to 19 are the second through sixth decoded characters. A
                        // decoded string of 20 characters or fewer leaves the cage code empty.
                        cageCodeFound = decodedData.Substring(15, 5);
                    }

                    // The part number runs from index 20 up to the first '\0'. It is taken only
                    // when index 20 is not itself '\0' and the terminator sits past 21, so it has
                    // at least two characters.
                    if (decodedData.Length > 21 && !decodedData[20].Equals('\0') && userMemTerminator > 21)
                    {
                        partNoFound = decodedData.Substring(20, userMemTerminator - 20);
                    }

                    // The tag is the text between the first and second '\0', or to the end if
                    // there is no second one. With tagIdContainsCageCode it is prefixed by the
                    // same five cage-code characters.
                    if (tagIdContainsCageCode)
                    {
                        if (descTerminator == -1)
                        {
                            tagFound = decodedData.Substring(15, 5) + decodedData.Substring(userMemTerminator + 1);
                        }
                        else
                        {
                            tagFound = decodedData.Substring(15, 5) + decodedData.Substring(userMemTerminator + 1, descTerminator);
                        }
                    }
                    else if (descTerminator == -1)
                    {
                        tagFound = decodedData.Substring(userMemTerminator + 1);
                    }
                    else
                    {
                        tagFound = decodedData.Substring(userMemTerminator + 1, descTerminator);
                    }
                }
                catch
                {
                    return false;
                }
                return true;
            }

            if (tagID.Substring(0, 2).Equals("30"))
            {
                //EPC
                if (tagID.Length < 10)
                {
                    return false;
                }

                try
                {
                    // The last 10 hex characters give 40 bits. For example, "FFFFFFFFFF" masked to
                    // 38 bits becomes 274877906943. A non-hex character throws, which returns
                    // false.
                    Int64 identifierRead = Int64.Parse(tagID.Substring(tagID.Length - 10), System.Globalization.NumberStyles.HexNumber);
                    identifierRead &= identifierMask;
                    tagFound = identifierRead.ToString();
                }
                catch (Exception)
                {
                    return false;
                }
                return true;
            }

            if (tagID.Substring(0, 2).ToUpper().Equals("1D"))
            {
                //UII
                if (tagID.Length < 7)
                {
                    return false;
                }

                try
                {
                    // Characters 4 and 5 hold a byte count, doubled to get the number of hex
                    // characters. For example, "05" means 10 hex characters starting at index 6.
                    Int32 foundLength = 2 * Int32.Parse(tagID.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);

                    if (tagID.Length < 6 + foundLength)
                    {
                        return false;
                    }

                    // The value is parsed into an Int64, so more than 16 hex characters overflow
                    // and are caught as a failure.
                    Int64 tagLong = Int64.Parse(tagID.Substring(6, foundLength), System.Globalization.NumberStyles.HexNumber);
                    String tagFoundInternal = tagLong.ToString();

                    // Both values are cut from the decimal digits of the number: digits 1 to 5
                    // become the cage code and digit 9 onward becomes the tag. A number with fewer
                    // than 10 digits throws here and returns false.
                    cageCodeFound = tagFoundInternal.Substring(1, 5);
                    tagFound = tagFoundInternal.Substring(9);
                }
                catch
                {
                    return false;
                }
                return true;
            }

            // Fallback layout: the marker is searched for only in IDs of at least 24 characters,
            // and any other ID returns false.
            int foundAt = -1;

            if (!"".Equals(tagID))
            {
                // if tag is not less than 24
                if (tagID.Length >= 24)
                {
                    foundAt = tagID.IndexOf("44414E");
                }
            }

            if (foundAt == -1)
            {
                //no valid tag found
                return false;
            }

            try
            {
                // Takes 10 bytes (20 hex characters) from the marker on, marker included. If fewer
                // than 20 characters remain, Substring throws and the result is false.
                tagFound = hexToString(tagID.Substring(foundAt, 20));

                // Trim does not remove '\0', so the text is cut at the first null by hand before
                // it is trimmed and upper-cased.
                int endPos = tagFound.IndexOf('\0');
                if (endPos > -1)
                {
                    tagFound = tagFound.Substring(0, endPos).Trim();
                }

                tagFound = tagFound.Trim().ToUpper();
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Turns each pair of hex digits into one character; null or empty input gives "". For
        /// example, "414220" gives "AB" after the trailing space is trimmed. A non-hex pair throws
        /// a FormatException to the caller.
        /// </summary>
        public static String hexToString(String hexData)
        {
            if ((hexData == null) || (hexData == ""))
            {
                return ("");
            }

            StringBuilder ascii = new StringBuilder();
            // The bound i <= Length - 2 stops before reading past the end, so a trailing odd digit
            // is ignored.
            for (int i = 0; i <= hexData.Length - 2; i += 2)
            {
                ascii.Append(Convert.ToString(Convert.ToChar(Int32.Parse(hexData.Substring(i, 2), System.Globalization.NumberStyles.HexNumber))));
            }

            return ascii.ToString().Trim();
        }

        /// <summary>
        /// Writes the low noBits bits of the number, most significant first, by inserting each low
        /// bit at the front. For example, (5, 4) gives "0101". Bits above noBits are dropped.
        /// </summary>
        public static String intToBinaryString(int numToConvert, int noBits)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < noBits; i++)
            {
                sb.Insert(0, ((numToConvert & 1) == 1) ? "1" : "0");
                numToConvert >>= 1;
            }
            return (sb.ToString());
        }

        /// <summary>
        /// Unpacks a hex string into bits, most significant bit of each byte first. The first
        /// noBits bits are written out as '0'/'1' characters, and the rest are read as 6-bit
        /// characters. noBits is a decimal string, and the hex string is expected to have an even
        /// length, since each step reads two digits.
        /// </summary>
        public static String decode6BitHex(String hexString, String noBits)
        {
            int noBitsMemBank = hexString.Length * 4;
            bool[] arryBool = new bool[noBitsMemBank];

            noBitsMemBank = 0;
            for (int i = 0; i < hexString.Length; i += 2)
            {
                int intValue = Convert.ToInt32(hexString.Substring(i, 2), 16);

                for (int x = 0; x < 8; x++)
                {
                    // Filling from index 7 downward stores each byte's high bit first. For
                    // example, 0x3B becomes 00111011.
                    arryBool[noBitsMemBank + 7 - x] = (intValue & 1).Equals(1);
                    intValue >>= 1;
                }

                noBitsMemBank += 8;
            }

            int ignoreAtStart = Int32.Parse(noBits);

            String finalString = string.Empty;
            // These leading bits are kept as text so callers can read header fields with
            // parseUserMemoryTOC-style bit-string parsing.
            for (int i = 0; i < ignoreAtStart; i++)
            {
                finalString += arryBool[i] ? "1" : "0";
            }

            for (int i = ignoreAtStart; i < noBitsMemBank; i += 6)
            {
                // Leftover bits too few for a full character become one '\0'. When the remaining
                // bits divide evenly by 6, no terminator is added.
                if (i + 6 > noBitsMemBank)
                {
                    finalString += "\0";
                    break;
                }

                int charAscii = 0;

                if (arryBool[i]) charAscii += 32;
                if (arryBool[i + 1]) charAscii += 16;
                if (arryBool[i + 2]) charAscii += 8;
                if (arryBool[i + 3]) charAscii += 4;
                if (arryBool[i + 4]) charAscii += 2;
                if (arryBool[i + 5]) charAscii += 1;

                // A value with the top bit clear is shifted into the 64 to 95 range, and one with
                // the top bit set stays at 32 to 63. For example, 000001 gives 'A', 110000 gives
                // '0' and 100000 gives a space, while 000000 stays '\0' and so acts as a
                // terminator.
                if ((!arryBool[i]) && (charAscii > 0))
                {
                    charAscii += 64;
                }

                finalString += (char)charAscii;
            }

            return finalString;
        }

        /// <summary>
        /// Same bit unpacking as decode6BitHex, but it reads 8-bit characters and applies no
        /// remapping.
        /// </summary>
        public static String decode8BitHex(String hexString, String noBits)
        {
            // Exactly "0" skips the bit array and maps each hex pair straight to a character.
            if (noBits.Equals("0"))
            {
                StringBuilder asciiString = new StringBuilder();
                for (int i = 0; i < hexString.Length; i += 2)
                {
                    asciiString.Append((char)Convert.ToInt32(hexString.Substring(i, 2), 16));
                }

                return asciiString.ToString();
            }

            int noBitsMemBank = hexString.Length * 4;
            bool[] arryBool = new bool[noBitsMemBank];

            noBitsMemBank = 0;
            for (int i = 0; i < hexString.Length; i += 2)
            {
                int intValue = Convert.ToInt32(hexString.Substring(i, 2), 16);

                for (int x = 0; x < 8; x++)
                {
                    arryBool[noBitsMemBank + 7 - x] = (intValue & 1).Equals(1);
                    intValue >>= 1;
                }

                noBitsMemBank += 8;
            }

            int ignoreAtStart = Int32.Parse(noBits);

            String finalString = string.Empty;
            for (int i = 0; i < ignoreAtStart; i++)
            {
                finalString += arryBool[i] ? "1" : "0";
            }

            // A partial final byte is replaced by '\0', the same as in the 6-bit decoder.
            for (int i = ignoreAtStart; i < noBitsMemBank; i += 8)
            {
                if (i + 8 > noBitsMemBank)
                {
                    finalString += "\0";
                    break;
                }

                int charAscii = 0;

                if (arryBool[i]) charAscii += 128;
                if (arryBool[i + 1]) charAscii += 64;
                if (arryBool[i + 2]) charAscii += 32;
                if (arryBool[i + 3]) charAscii += 16;
                if (arryBool[i + 4]) charAscii += 8;
                if (arryBool[i + 5]) charAscii += 4;
                if (arryBool[i + 6]) charAscii += 2;
                if (arryBool[i + 7]) charAscii += 1;

                finalString += (char)charAscii;
            }

            return finalString;
        }

        /// <summary>
        /// Encodes text into hex, padded with zero bits to a multiple of padToBlockSize bits.
        /// "&lt;B&gt;" switches to mode B, where each character is one bit ('1' is set, anything
        /// else clear). "&lt;C&gt;" switches to mode C, where each character is the low 8 bits of
        /// its code. Characters before the first marker, or under any other marker letter, are
        /// skipped.
        /// </summary>
        public static String encodeAs8BitHex(String myString, int padToBlockSize)
        {
            // A "<C>" prefix with at least one character after it writes every remaining character
            // as two or more hex digits with no further marker parsing. So a later "<B>" is
            // treated as literal text.
            if ((myString.Length > 3) && (myString.Substring(0, 3).Equals("<C>")))
            {
                //ascii string to write directly
                StringBuilder hexString = new StringBuilder();
                for (int i = 3; i < myString.Length; i++)
                {
                    int intValue = myString[i];
                    hexString.Append(String.Format("{0:X2}", intValue));
                }

                // Pads in hex characters, so padToBlockSize / 4 must be at least 1 or the modulo
                // throws. For example, "<C>A" with block 16 gives "41" and then "4100".
                while ((hexString.Length % (padToBlockSize / 4)) > 0)
                {
                    hexString.Append("00");
                }

                return (hexString.ToString());
            }

            char encodingMode = 'x';

            //count the number of bits we'll need
            int noBits = 0;
            // First pass only counts bits to size the array. Its marker detection must stay
            // identical to the second pass, or the fill would overrun or leave bits unset.
            for (int i = 0; i < myString.Length; i++)
            {
                if ((myString[i].Equals('<')) && (i < myString.Length - 2))
                {
                    if (myString[i + 2].Equals('>'))
                    {
                        encodingMode = myString[i + 1];
                        i += 2;
                        continue;
                    }
                }

                if (encodingMode.Equals('B'))
                {
                    noBits++;
                }
                else if (encodingMode.Equals('C'))
                {
                    noBits += 8;
                }
            }

            //calculate the pad bits that will accompany
            int noPad = padToBlockSize - (noBits % padToBlockSize);
            // A bit count already on a block boundary gets no padding. For example, 11 bits with
            // block 16 gets 5 pad bits, for 16 in total.
            if (noPad == padToBlockSize)
            {
                noPad = 0;
            }
            else
            {
                noBits += noPad;
            }

            //create the array of bits
            bool[] arryBool = new bool[noBits];

            //fill it up
            noBits = 0;
            // Second pass writes the bits in the same order that was counted. For example,
            // "<B>101<C>A" with block 16 gives the bits 101, then 01000001, then 00000, which is
            // "A820".
            for (int i = 0; i < myString.Length; i++)
            {
                if ((myString[i].Equals('<')) && (i < myString.Length - 2))
                {
                    if (myString[i + 2].Equals('>'))
                    {
                        encodingMode = myString[i + 1];
                        i += 2;
                        continue;
                    }
                }

                if (encodingMode.Equals('B'))
                {
                    // Under mode B, any character other than '1' writes a zero bit.
                    arryBool[noBits++] = myString[i].Equals('1');
                }
                else if (encodingMode.Equals('C'))
                {
                    int intValue = myString[i];

                    for (int x = 0; x < 8; x++)
                    {
                        // Only the low 8 bits of the character code are kept, written high bit
                        // first.
                        arryBool[noBits + 7 - x] = (intValue & 1).Equals(1);
                        intValue >>= 1;
                    }

                    noBits += 8;
                }
            }

            //append the pad bits
            for (int i = 0; i < noPad; i++)
            {
                arryBool[noBits++] = false;
            }

            //now convert it to the string
            StringBuilder finalString = new StringBuilder();
            // Reads whole bytes, so the padded total must be a multiple of 8. With a
            // padToBlockSize that is not a multiple of 8, the last group would read past the
            // array.
            for (int i = 0; i < noBits; i += 8)
            {
                int resultBits = 0;

                if (arryBool[i]) resultBits += 128;
                if (arryBool[i + 1]) resultBits += 64;
                if (arryBool[i + 2]) resultBits += 32;
                if (arryBool[i + 3]) resultBits += 16;
                if (arryBool[i + 4]) resultBits += 8;
                if (arryBool[i + 5]) resultBits += 4;
                if (arryBool[i + 6]) resultBits += 2;
                if (arryBool[i + 7]) resultBits += 1;

                finalString.Append(String.Format("{0:X2}", resultBits));
            }

            return (finalString.ToString());
        }

        /// <summary>
        /// Same marker syntax and two-pass layout as encodeAs8BitHex, but mode C packs the low 6
        /// bits of each character. This is the inverse of decode6BitHex for codes 32 to 95. There
        /// is no "&lt;C&gt;" shortcut here.
        /// </summary>
        public static String encodeAs6BitHex(String myString, int padToBlockSize)
        {
            char encodingMode = 'x';

            //count the number of bits we'll need
            int noBits = 0;
            for (int i = 0; i < myString.Length; i++)
            {
                if ((myString[i].Equals('<')) && (i < myString.Length - 2))
                {
                    if (myString[i + 2].Equals('>'))
                    {
                        encodingMode = myString[i + 1];
                        i += 2;
                        continue;
                    }
                }

                if (encodingMode.Equals('B'))
                {
                    noBits++;
                }
                else if (encodingMode.Equals('C'))
                {
                    noBits += 6;
                }
            }

            // For example, "<C>AB" is 12 bits, so block 16 adds 4 zero bits.
            int noPad = padToBlockSize - (noBits % padToBlockSize);
            if (noPad == padToBlockSize)
            {
                noPad = 0;
            }
            else
            {
                noBits += noPad;
            }

            //create the array of bits
            bool[] arryBool = new bool[noBits];

            //fill it up
            noBits = 0;
            for (int i = 0; i < myString.Length; i++)
            {
                if ((myString[i].Equals('<')) && (i < myString.Length - 2))
                {
                    if (myString[i + 2].Equals('>'))
                    {
                        encodingMode = myString[i + 1];
                        i += 2;
                        continue;
                    }
                }

                if (encodingMode.Equals('B'))
                {
                    arryBool[noBits++] = myString[i].Equals('1');
                }
                else if (encodingMode.Equals('C'))
                {
                    int intValue = myString[i];

                    // 'A' (0x41) keeps 000001 and '0' (0x30) keeps 110000. So "<C>AB" with block
                    // 16 packs 000001 000010 0000 into "0420".
                    for (int x = 0; x < 6; x++)
                    {
                        arryBool[noBits + 5 - x] = (intValue & 1).Equals(1);
                        intValue >>= 1;
                    }

                    noBits += 6;
                }
            }

            //append the pad bits
            for (int i = 0; i < noPad; i++)
            {
                arryBool[noBits++] = false;
            }

            //now convert it to the string
            StringBuilder finalString = new StringBuilder();
            for (int i = 0; i < noBits; i += 8)
            {
                int resultBits = 0;

                if (arryBool[i]) resultBits += 128;
                if (arryBool[i + 1]) resultBits += 64;
                if (arryBool[i + 2]) resultBits += 32;
                if (arryBool[i + 3]) resultBits += 16;
                if (arryBool[i + 4]) resultBits += 8;
                if (arryBool[i + 5]) resultBits += 4;
                if (arryBool[i + 6]) resultBits += 2;
                if (arryBool[i + 7]) resultBits += 1;

                finalString.Append(String.Format("{0:X2}", resultBits));
            }

            return (finalString.ToString());
        }

        /// <summary>
        /// Reads big-endian fields from a string of '0'/'1' characters, where any character other
        /// than '1' counts as 0. Each field is set only if the string reaches its last bit; a short
        /// string returns early and leaves the remaining ref arguments unchanged.
        /// </summary>
        public static void parseUserMemoryTOC(String strUm, ref int dfsidIdentifier, ref int tocMajorVersion, ref int tocMinorVersion, ref int ataClassification,
                                                ref int flags, ref int tocHdrSize, ref int tocDescSize, ref UInt64 umSize)
        {
            if (strUm.Length < 16)
            {
                return;
            }

            // Bits 0 to 15 give a 16-bit identifier.
            int calcInteger = 0;
            if (strUm[0].Equals('1')) calcInteger += (int)Math.Pow(2, 15);
            if (strUm[1].Equals('1')) calcInteger += (int)Math.Pow(2, 14);
            if (strUm[2].Equals('1')) calcInteger += (int)Math.Pow(2, 13);
            if (strUm[3].Equals('1')) calcInteger += (int)Math.Pow(2, 12);
            if (strUm[4].Equals('1')) calcInteger += (int)Math.Pow(2, 11);
            if (strUm[5].Equals('1')) calcInteger += (int)Math.Pow(2, 10);
            if (strUm[6].Equals('1')) calcInteger += (int)Math.Pow(2, 9);
            if (strUm[7].Equals('1')) calcInteger += (int)Math.Pow(2, 8);
            if (strUm[8].Equals('1')) calcInteger += (int)Math.Pow(2, 7);
            if (strUm[9].Equals('1')) calcInteger += (int)Math.Pow(2, 6);
            if (strUm[10].Equals('1')) calcInteger += (int)Math.Pow(2, 5);
            if (strUm[11].Equals('1')) calcInteger += (int)Math.Pow(2, 4);
            if (strUm[12].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[13].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[14].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[15].Equals('1')) calcInteger += (int)Math.Pow(2, 0);

            dfsidIdentifier = calcInteger;

            if (strUm.Length < 27)
            {
                return;
            }
            calcInteger = 0;
            int calcInteger2 = 0;
            // If bits 16 to 22, read as a 7-bit number, equal 1, 2 or 3, they are the major
            // version and bits 23 to 26 are a 4-bit minor version. For example, "00000100011"
            // gives major 2 and minor 3.
            String bcdId = strUm.Substring(16, 7);
            if (bcdId.Equals("0000001") || bcdId.Equals("0000010") || bcdId.Equals("0000011"))
            {
                if (strUm[16].Equals('1')) calcInteger += (int)Math.Pow(2, 6);
                if (strUm[17].Equals('1')) calcInteger += (int)Math.Pow(2, 5);
                if (strUm[18].Equals('1')) calcInteger += (int)Math.Pow(2, 4);
                if (strUm[19].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
                if (strUm[20].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
                if (strUm[21].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
                if (strUm[22].Equals('1')) calcInteger += (int)Math.Pow(2, 0);

                tocMajorVersion = calcInteger;

                if (strUm[23].Equals('1')) calcInteger2 += (int)Math.Pow(2, 3);
                if (strUm[24].Equals('1')) calcInteger2 += (int)Math.Pow(2, 2);
                if (strUm[25].Equals('1')) calcInteger2 += (int)Math.Pow(2, 1);
                if (strUm[26].Equals('1')) calcInteger2 += (int)Math.Pow(2, 0);

                tocMinorVersion = calcInteger2;
            }
            else
            {
                // Otherwise bits 16 to 18 give a 3-bit minor version and bits 19 to 22 a 4-bit
                // major version, and bits 23 to 26 are not read. For example, "1010011" gives
                // minor 5 and major 3.
                if (strUm[16].Equals('1')) calcInteger2 += (int)Math.Pow(2, 2);
                if (strUm[17].Equals('1')) calcInteger2 += (int)Math.Pow(2, 1);
                if (strUm[18].Equals('1')) calcInteger2 += (int)Math.Pow(2, 0);

                tocMinorVersion = calcInteger2;

                if (strUm[19].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
                if (strUm[20].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
                if (strUm[21].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
                if (strUm[22].Equals('1')) calcInteger += (int)Math.Pow(2, 0);

                tocMajorVersion = calcInteger;
            }

            if (strUm.Length < 32)
            {
                return;
            }

            // Bits 27 to 31 form a 5-bit value from 0 to 31.
            calcInteger = 0;
            if (strUm[27].Equals('1')) calcInteger += (int)Math.Pow(2, 4);
            if (strUm[28].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[29].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[30].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[31].Equals('1')) calcInteger += (int)Math.Pow(2, 0);
            ataClassification = calcInteger;

            if (strUm.Length < 40)
            {
                return;
            }

            // Bits 32 to 39 form an 8-bit flags value.
            calcInteger = 0;
            if (strUm[32].Equals('1')) calcInteger += (int)Math.Pow(2, 7);
            if (strUm[33].Equals('1')) calcInteger += (int)Math.Pow(2, 6);
            if (strUm[34].Equals('1')) calcInteger += (int)Math.Pow(2, 5);
            if (strUm[35].Equals('1')) calcInteger += (int)Math.Pow(2, 4);
            if (strUm[36].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[37].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[38].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[39].Equals('1')) calcInteger += (int)Math.Pow(2, 0);
            flags = calcInteger;

            if (strUm.Length < 44)
            {
                return;
            }

            // Bits 40 to 43 and 44 to 47 give two 4-bit sizes from 0 to 15.
            calcInteger = 0;
            if (strUm[40].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[41].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[42].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[43].Equals('1')) calcInteger += (int)Math.Pow(2, 0);
            tocHdrSize = calcInteger;

            if (strUm.Length < 48)
            {
                return;
            }

            calcInteger = 0;
            if (strUm[44].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[45].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[46].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[47].Equals('1')) calcInteger += (int)Math.Pow(2, 0);
            tocDescSize = calcInteger;
            if (strUm.Length < 64)
            {
                //user memory size
                return;
            }

            // Bits 48 to 63 are the high 16 bits of the size. If the string stops before bit 80,
            // umSize holds only this half.
            calcInteger = 0;
            if (strUm[48].Equals('1')) calcInteger += (int)Math.Pow(2, 15);
            if (strUm[49].Equals('1')) calcInteger += (int)Math.Pow(2, 14);
            if (strUm[50].Equals('1')) calcInteger += (int)Math.Pow(2, 13);
            if (strUm[51].Equals('1')) calcInteger += (int)Math.Pow(2, 12);
            if (strUm[52].Equals('1')) calcInteger += (int)Math.Pow(2, 11);
            if (strUm[53].Equals('1')) calcInteger += (int)Math.Pow(2, 10);
            if (strUm[54].Equals('1')) calcInteger += (int)Math.Pow(2, 9);
            if (strUm[55].Equals('1')) calcInteger += (int)Math.Pow(2, 8);
            if (strUm[56].Equals('1')) calcInteger += (int)Math.Pow(2, 7);
            if (strUm[57].Equals('1')) calcInteger += (int)Math.Pow(2, 6);
            if (strUm[58].Equals('1')) calcInteger += (int)Math.Pow(2, 5);
            if (strUm[59].Equals('1')) calcInteger += (int)Math.Pow(2, 4);
            if (strUm[60].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[61].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[62].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[63].Equals('1')) calcInteger += (int)Math.Pow(2, 0);
            umSize = (UInt64)calcInteger;

            if (strUm.Length < 80)
            {
                return;
            }

            calcInteger = 0;
            if (strUm[64].Equals('1')) calcInteger += (int)Math.Pow(2, 15);
            if (strUm[65].Equals('1')) calcInteger += (int)Math.Pow(2, 14);
            if (strUm[66].Equals('1')) calcInteger += (int)Math.Pow(2, 13);
            if (strUm[67].Equals('1')) calcInteger += (int)Math.Pow(2, 12);
            if (strUm[68].Equals('1')) calcInteger += (int)Math.Pow(2, 11);
            if (strUm[69].Equals('1')) calcInteger += (int)Math.Pow(2, 10);
            if (strUm[70].Equals('1')) calcInteger += (int)Math.Pow(2, 9);
            if (strUm[71].Equals('1')) calcInteger += (int)Math.Pow(2, 8);
            if (strUm[72].Equals('1')) calcInteger += (int)Math.Pow(2, 7);
            if (strUm[73].Equals('1')) calcInteger += (int)Math.Pow(2, 6);
            if (strUm[74].Equals('1')) calcInteger += (int)Math.Pow(2, 5);
            if (strUm[75].Equals('1')) calcInteger += (int)Math.Pow(2, 4);
            if (strUm[76].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[77].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[78].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[79].Equals('1')) calcInteger += (int)Math.Pow(2, 0);
            // Joins the two halves into a 32-bit value. For example, a high half of 1 and a low
            // half of 0 give 65536.
            umSize = umSize * 65536 + (UInt64)calcInteger;
        }

        /// <summary>
        /// Reads two 4-bit fields from the first 8 '0'/'1' characters and returns them as decimal
        /// strings. For example, "00110101" gives "3" and "5". Input shorter than 8 characters
        /// leaves both arguments unchanged.
        /// </summary>
        public static void parseUserMemory(String strUm, ref String tocHdrSize, ref String tocDescSize)
        {
            if (strUm.Length < 8)
            {
                return;
            }

            int calcInteger = 0;
            if (strUm[0].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[1].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[2].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[3].Equals('1')) calcInteger += (int)Math.Pow(2, 0);

            tocHdrSize = calcInteger.ToString();

            calcInteger = 0;
            if (strUm[4].Equals('1')) calcInteger += (int)Math.Pow(2, 3);
            if (strUm[5].Equals('1')) calcInteger += (int)Math.Pow(2, 2);
            if (strUm[6].Equals('1')) calcInteger += (int)Math.Pow(2, 1);
            if (strUm[7].Equals('1')) calcInteger += (int)Math.Pow(2, 0);

            tocDescSize = calcInteger.ToString();
        }

        /// <summary>
        /// noBits of 8 pads to 2 digits and any other value pads to 4. For example, (255, 16) gives
        /// "00FF". X is a minimum width, so larger values print more digits.
        /// </summary>
        public static String toHexString(int myValue, int noBits)
        {
            return (String.Format("{0:X" + (noBits.Equals(8) ? "2" : "4") + "}", myValue));
        }

        /// <summary>
        /// noBits is not used; the result is padded to at least 8 hex digits.
        /// </summary>
        public static String toHexString(UInt64 myValue, int noBits)
        {
            return (String.Format("{0:X8}", myValue));
        }

        /// <summary>
        /// Returns the text before the first '|', or the whole string when there is none. For
        /// example, "ABC|2" gives "ABC".
        /// </summary>
        public static String getTeiCode(String teiCodeWithOccurrence)
        {
            if (teiCodeWithOccurrence.IndexOf("|") == -1)
            {
                return teiCodeWithOccurrence;
            }

            // A leading '|' makes the first split part, and so the result, an empty string.
            return teiCodeWithOccurrence.Split('|')[0];
        }

    }
}
