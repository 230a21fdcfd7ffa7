/*
 * Tests path building, reader tag-string parsing, TEI extraction and EPC decoding against the
 * process-wide AppManager singleton. The constructor resets that singleton through SharedLibState,
 * so each test starts from the same settings and data provider. The "AppManager" collection keeps
 * these test classes from running in parallel over that shared state. Tag tests run a reader
 * string through parseTagString first, then hand only the TEI text it produced to extractTEIs and
 * the single-value extractors.
 */
using System.Collections.Generic;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Xunit;

namespace RfidAeroCheck.Tests
{
    [Collection("AppManager")]
    public class SharedLibFileAndTagTests
    {
        // ATA 6-bit EPC: header 3B, filter 000101, CAGE " 1ABC2", part number "PN-1", serial "SER9"
        private const string AtaEpc = "3B160C41083C903ADC404C54B900";

        public SharedLibFileAndTagTests()
        {
            // AppManager.Instance outlives each test, so without this the directory, platform or
            // counts set by one test would leak into the next.
            SharedLibState.Reset();
        }

        [Fact]
        public void ScanFilesOfAnAircraftLiveInTheApplicationDir()
        {
            // The trailing slash is already present, and the expected paths show that no second
            // separator is added before the file name.
            AppManager.Instance.Settings.ApplicationDir = "/data/app/";
            // Added only so the later assertion can show that setInitialSettings empties
            // CurrentFiles.
            AppManager.Instance.Settings.CurrentFiles.Add(new FileDescription());
            // Scan-file names are registration, scan control and a fixed suffix joined by
            // underscores, e.g. "G-ABCD" and "SC1" give "G-ABCD_SC1_stags.xml" under
            // ApplicationDir.
            Assert.Equal("/data/app/G-ABCD_SC1_stags.xml", EltemexUtilShared.buildScanFileNamePath("G-ABCD", "SC1"));
            Assert.Equal("/data/app/G-ABCD_SC1_tagmoves.xml", EltemexUtilShared.buildTagMovesFileNamePath("G-ABCD", "SC1"));
            Assert.Equal("/data/app/G-ABCD_SC1_parts.xml", EltemexUtilShared.buildPartsFileNamePath("G-ABCD", "SC1"));
            Assert.Equal("/data/app/sc_tmp.xml", EltemexUtilShared.buildTempScanControlFilePath());

            // setInitialSettings derives FileDescFile and UserFeedbackFile from ApplicationDir,
            // clears CurrentFiles and sets LoadedIdKey to -1.
            EltemexUtilShared.setInitialSettings();
            Assert.Equal("/data/app/files.xml", AppManager.Instance.FileDescFile);
            Assert.Equal("/data/app/userfeedback.xml", AppManager.Instance.UserFeedbackFile);
            Assert.Empty(AppManager.Instance.Settings.CurrentFiles);
            Assert.Equal(-1, AppManager.Instance.Settings.LoadedIdKey);
        }

        /// <summary>
        /// AND and IOS join with '/' and add it only when the directory lacks one. WM joins with
        /// '\'. WD drops the directory and returns just the file name.
        /// </summary>
        [Theory]
        [InlineData(PlatformType.AND, "/d/", "/d/x.xml")]
        [InlineData(PlatformType.IOS, "/d", "/d/x.xml")]
        [InlineData(PlatformType.WM, @"\d\", @"\d\x.xml")]
        [InlineData(PlatformType.WD, "/d", "x.xml")]
        public void PathSeparatorFollowsThePlatform(PlatformType platform, string dir, string expected)
        {
            AppManager.Instance.Platform = platform;
            Assert.Equal(expected, EltemexUtilShared.pathCombine(dir, "x.xml"));
        }

        [Fact]
        public void ReaderTagStringGivesEpcAndTeisForInduction()
        {
            // The fields are split on '|': the second is the EPC, and each later field loses its
            // first two characters before being joined with '*', so "xxPNR 555*SER 44*AIN a1" and
            // "xxCSN9" give the TEI string asserted below.
            string epc = null, tei = null;
            EltemexUtilShared.parseTagString("0|" + AtaEpc + "|xxPNR 555*SER 44*AIN a1|xxCSN9", ref epc, ref tei);
            Assert.Equal(AtaEpc, epc);
            Assert.Equal("PNR 555*SER 44*AIN a1*CSN9", tei);

            // Only codes in the required list are kept, so the trailing "CSN9" is dropped. Values
            // keep their case here, and fromLoadedTag stays false because the string itself held
            // TEI pairs.
            EltemexUtilShared.extractTEIs(tei, new List<string> { "PNR", "SER", "AIN" }, out List<string> teis,
                out bool pnrSpecified, out string pnoPnr, out bool fromLoadedTag);
            Assert.Equal(new[] { "PNR 555", "SER 44", "AIN a1" }, teis);
            Assert.True(pnrSpecified);
            Assert.Equal("555", pnoPnr);
            Assert.False(fromLoadedTag);

            Assert.Equal("44", EltemexUtilShared.ExtractSerOrUcnValue(tei));
            // Unlike the list from extractTEIs, the single extracted value comes back upper-cased:
            // "a1" becomes "A1".
            Assert.True(EltemexUtilShared.extractTeiValueFromTeiString(tei, "AIN", out string ain));
            Assert.Equal("A1", ain);
        }

        [Theory]
        [InlineData("1|E1", "E1", "")]
        [InlineData("1|E1|xx", "E1", "")]
        [InlineData("1|E1||xxC9", "E1", "C9")]
        [InlineData("bad|E1|xxT", "old", "old")]
        public void TagStringPartsAreOptionalAndABadCountLeavesTheOutputs(string tagString, string expectedEpc, string expectedTei)
        {
            // Seeded with "old" so that the row with a non-numeric first field proves both ref
            // outputs are left untouched.
            string epc = "old", tei = "old";
            EltemexUtilShared.parseTagString(tagString, ref epc, ref tei);
            Assert.Equal(expectedEpc, epc);
            Assert.Equal(expectedTei, tei);
        }

        /// <summary>
        /// Pairs may be separated by spaces, '*' or '/'. When PNR is present, the PNO pair is
        /// dropped even if it is required, and pnoPnr takes the PNR value. Unrequired codes such as
        /// DMF are dropped, yet a lone PNO still fills pnoPnr, upper-cased ("x1" to "X1"). A code
        /// with an empty value comes back bare ("SER").
        /// </summary>
        [Theory]
        [InlineData("AIN 12 PNO 555 SER 44", "AIN,PNO,SER", "AIN 12|PNO 555|SER 44", false, "555")]
        [InlineData("PNO 1 PNR 2 SER 3", "PNO,PNR,SER", "PNR 2|SER 3", true, "2")]
        [InlineData("PNO 1/PNR 2/SER 3/DMF 2020", "PNR,SER", "PNR 2|SER 3", true, "2")]
        [InlineData("PNO x1*SER 3", "SER", "SER 3", false, "X1")]
        [InlineData("PNR 555 SER ", "PNR,SER", "PNR 555|SER", true, "555")]
        public void TeiStringsSplitInEitherFormAndPnrWinsOverPno(string tei, string required, string expected, bool pnr, string pno)
        {
            EltemexUtilShared.extractTEIs(tei, new List<string>(required.Split(',')), out List<string> teis,
                out bool pnrSpecified, out string pnoPnr, out bool fromLoadedTag);
            Assert.Equal(expected, string.Join("|", teis));
            Assert.Equal(pnr, pnrSpecified);
            Assert.Equal(pno, pnoPnr);
        }

        [Fact]
        public void ManualCheckUcnWithoutTeisTakesTheLoadedTagDetails()
        {
            // The item's tag id is "UCN77" and it has no EPC, so it can only be matched by tag id.
            SharedLibState.AddItem("1A", 1, "UCN77", "", "P1", "S1", "2030-01-01");
            AppManager.Instance.Settings.SelectedEltemexManualCheck = true;
            AppManager.Instance.Settings.SelectedEltemexType = "FIRE";
            AppManager.Instance.Settings.SelectedEltemexSubType = "---";
            // "UCN77" has no space and so holds no pairs. With manual check on, the loaded
            // FIRE/--- tag of that id supplies PNO, SER, EXP and UCN in that order, although EXP
            // and UCN were not required.
            EltemexUtilShared.extractTEIs("UCN77", new List<string> { "SER", "PNO" }, out List<string> teis,
                out bool pnrSpecified, out string pnoPnr, out bool fromLoadedTag);
            Assert.Equal(new[] { "PNO P1", "SER S1", "EXP 2030-01-01", "UCN UCN77" }, teis);
            Assert.Equal("P1", pnoPnr);
            Assert.True(fromLoadedTag);
        }

        /// <summary>
        /// A code matches only when a space follows it, so "AINXYZ" fails. On a miss the out value
        /// is the empty string.
        /// </summary>
        [Theory]
        [InlineData("PNR 1*AIN abc", "AIN", true, "ABC")]
        [InlineData("AIN xyz", "AIN", true, "XYZ")]
        [InlineData("AINXYZ", "AIN", false, "")]
        [InlineData("PNR 1/SER 2", "AIN", false, "")]
        public void OneTeiValueIsFoundOnlyWhenItsCodeIsFollowedByASpace(string tei, string code, bool found, string value)
        {
            Assert.Equal(found, EltemexUtilShared.extractTeiValueFromTeiString(tei, code, out string actual));
            Assert.Equal(value, actual);
        }

        /// <summary>
        /// The first SER or UCN in string order wins, so UCN 77 beats the later SER 5. With neither
        /// code present the result is empty.
        /// </summary>
        [Theory]
        [InlineData("PNR 1*UCN 77*SER 5", "77")]
        [InlineData("PNR 1/SER 5", "5")]
        [InlineData("PNR 1", "")]
        public void SerialIsTheFirstSerOrUcnValue(string tei, string expected)
        {
            Assert.Equal(expected, EltemexUtilShared.ExtractSerOrUcnValue(tei));
        }

        [Fact]
        public void AtaEpcDecodesToReaderFilterAndTagIdentity()
        {
            // In the binary string from decode6BitHex, the six bits after the first eight hold the
            // filter that the constant's comment gives, i.e. 5 padded to six digits.
            Assert.Equal(RfidUtils.intToBinaryString(5, 6), RfidUtils.decode6BitHex(AtaEpc, "14").Substring(8, 6));
            // Even with containsCage false, the ATA header yields the CAGE with its leading space
            // trimmed, plus the part number and serial.
            Assert.True(RfidUtils.extractTagData(AtaEpc, false, out string cage, out string pno, out string tagId));
            Assert.Equal("1ABC2", cage);
            Assert.Equal("PN-1", pno);
            Assert.Equal("SER9", tagId);
        }

        [Fact]
        public void UserMemoryHeaderByteSplitsIntoTocSizes()
        {
            string tocHdrSize = null, tocDescSize = null;
            // parseUserMemory takes the binary string from decode6BitHex and returns both TOC
            // sizes as decimal strings.
            RfidUtils.parseUserMemory(RfidUtils.decode6BitHex("2F", "8"), ref tocHdrSize, ref tocDescSize);
            Assert.Equal("2", tocHdrSize);
            Assert.Equal("15", tocDescSize);
        }

        /// <summary>
        /// With containsCage true, the ATA tag id is the CAGE followed by the serial. The other
        /// accepted headers return an empty CAGE. EPCs that are too short or unrecognised return
        /// false and still set cage and tagId to empty strings.
        /// </summary>
        [Theory]
        [InlineData(AtaEpc, true, true, "1ABC2", "1ABC2SER9")]
        [InlineData("3000000000000000400000002A", false, true, "", "42")]
        [InlineData("1D0007033DC5DFA51C40", false, true, "12345", "123456")]
        [InlineData("000044414E313233343536370000", false, true, "", "DAN1234567")]
        [InlineData("3012", false, false, "", "")]
        [InlineData("1D00FF0102", false, false, "", "")]
        [InlineData("FFFF", false, false, "", "")]
        public void TagDataIsDecodedByEpcHeader(string epc, bool containsCage, bool ok, string expectedCage, string expectedTag)
        {
            Assert.Equal(ok, RfidUtils.extractTagData(epc, containsCage, out string cage, out string pno, out string tagId));
            Assert.Equal(expectedCage, cage);
            Assert.Equal(expectedTag, tagId);
        }
    }
}
