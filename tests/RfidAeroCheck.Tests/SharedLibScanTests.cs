/*
 * Drives the shared library's scan workflow over items seeded by SharedLibState. Multi-scan
 * initialisation builds the list of positions still to read, processTag marks reads as found and
 * shrinks that list, and doPostMaintenance turns the found reads into ScannedTags entries.
 * DataProvider.TagsToScan, the summary counts and ScannedTags are the shared state that every test
 * checks, and the clear, replace and reload paths move the same counters. The constructor resets
 * state and caches the data provider, so a test that calls Reset again must read
 * AppManager.Instance.DataProvider afresh. Later tests cover exception-report status against
 * expiry dates, round-tripping flushed lines, tag moves and the lookup of tags or parts already
 * scanned.
 */
using System;
using System.Collections.Generic;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Data;
using AeroCheckSharedLib.Utilities;
using Xunit;
using static RfidAeroCheck.Tests.SharedLibState;

namespace RfidAeroCheck.Tests
{
    [Collection("AppManager")]
    public class SharedLibScanTests
    {
        private readonly DataProvider dp;

        public SharedLibScanTests()
        {
            SharedLibState.Reset();
            dp = AppManager.Instance.DataProvider;
        }

        // MultiScanActivity: initialise, build the list, then EmCheckApplication.processTag for each read
        private static List<string> startMultiScan()
        {
            // Initialisation has to succeed before the summary list is built, since the list
            // reflects the tags it set up.
            Assert.True(EltemexUtilShared.initialiseTagsOnMultiScanInit('^'));
            // Each entry is a position description, prefixed "(n) " while more than one tag
            // remains there; e.g. two 1A items and one 2B give "(2) Seat 1A" and "Seat 2B".
            return EltemexUtilShared.updateNonGuiPldSummaryCountsOnMultiScanInit();
        }

        /// <summary>
        /// Wraps processTag with throwaway ref outputs. A caller that wants to see which entries
        /// were removed passes its own cancelled list.
        /// </summary>
        private static bool processTag(string epc, string tagId, ref List<string> list, List<string> cancelled = null)
        {
            string positionKey = string.Empty, changedValue = string.Empty;
            int changedIndex = -1;
            cancelled = cancelled ?? new List<string>();
            return EltemexUtilShared.processTag(epc, tagId, string.Empty, false, ref list, ref positionKey, ref cancelled, ref changedIndex, ref changedValue);
        }

        [Fact]
        public void MultiScanFindsReadTagsAndCountsThemDown()
        {
            SharedLibState.AddItem("1A", 1, "T1", "E1");
            SharedLibState.AddItem("1A", 2, "T2", "E2");
            SharedLibState.AddItem("2B", 1, "T3", "");
            List<string> list = startMultiScan();
            Assert.Equal(new[] { "(2) Seat 1A", "Seat 2B" }, list);
            Assert.Equal(3, dp.TagsToScan);

            // Finding T1 drops 1A's remaining count from 2 to 1, so its label loses the "(2) "
            // prefix.
            Assert.True(processTag("E1", "T1", ref list));
            Assert.Equal(new[] { "Seat 1A", "Seat 2B" }, list);
            List<string> cancelled = new List<string>();
            // The 2B item has no EPC, so the read matches it by tag id T3 despite EPC E9. Its
            // entry leaves the list and lands in cancelled, and TagsToScan falls from 3 to 1.
            Assert.True(processTag("E9", "T3", ref list, cancelled));
            Assert.Equal(new[] { "Seat 1A" }, list);
            Assert.Equal(new[] { "Seat 2B" }, cancelled);
            Assert.Equal(1, dp.TagsToScan);
            // An unknown tag returns false and changes no count.
            Assert.False(processTag("E7", "T7", ref list));
            Assert.Equal(1, dp.TagsToScan);
        }

        [Fact]
        public void MultiScanResumesWithTheReloadedScannedTagsAlreadyFound()
        {
            SharedLibState.AddItem("1A", 1, "T1", "E1");
            SharedLibState.AddItem("1A", 2, "T2", "E2");
            // Reloading a scanned line for T1 before initialisation leaves only one tag to scan,
            // so reading E1 again is not a new find. The line has 23 '|'-separated fields.
            EltemexUtilShared.loadDataFileReadTagsLine("T1|||||1A||||---|1|E1||FIRE|||||S||||", null, null);
            List<string> list = startMultiScan();
            Assert.Equal(new[] { "Seat 1A" }, list);
            Assert.Equal(1, dp.TagsToScan);
            Assert.False(processTag("E1", "T1", ref list));
            Assert.Equal(1, dp.TagsToScan);
        }

        [Fact]
        public void PostMaintenanceTurnsFoundTagsIntoScannedTags()
        {
            EquipmentPosition p1 = SharedLibState.AddItem("1A", 1, "T1", "E1", "P1", "S1", Day(100));
            EquipmentPosition p3 = SharedLibState.AddItem("2B", 1, "T3", "");
            SharedLibState.AddItem("3C", 1, "T4", "E4");
            List<string> list = startMultiScan();
            string log = string.Empty;
            // Before any read, doPostMaintenance returns -1.
            Assert.Equal(-1, EltemexUtilShared.doPostMaintenance(false, ref log));

            processTag("E1", "T1", ref list);
            processTag("E9", "T3", ref list);
            Assert.Equal(1, EltemexUtilShared.doPostMaintenance(false, ref log));
            // Found reads become ScannedTags entries with action "S" and the loaded part number.
            // For the EPC-less 2B item, the EPC actually read (E9) is stored.
            Assert.Equal("S", dp.ScannedTags[p1].Action);
            Assert.Equal("P1", dp.ScannedTags[p1].Pno);
            Assert.Equal("E9", dp.ScannedTags[p3].Epc);
            Assert.Equal(1, dp.PldEltemexSubTypeSummary[p1.PldEltemexSubTypeSummaryKey].ScannedCounter);
            Assert.Equal(1, EltemexUtilShared.UnscannedTags);
            // One of the three expected tags is unscanned, so the percentage is 100 / 3.
            Assert.Equal(100 / 3.0, EltemexUtilShared.getUnscannedTagsPercentage(), 6);
        }

        [Fact]
        public void ClearedTagGoesBackToTheTagsToScan()
        {
            SharedLibState.AddItem("1A", 1, "T1", "E1");
            SharedLibState.AddItem("1A", 2, "T2", "E2");
            List<string> list = startMultiScan();
            processTag("E1", "T1", ref list);

            bool redisplay = false, recalculate = false;
            string xyKey = string.Empty;
            // Clearing by EPC undoes the find: it sets recalculate, returns TagsToScan to 2 and
            // restores the expected count under the "pld|type|subtype" key.
            EltemexUtilShared.clearTag("E1", string.Empty, ref redisplay, ref xyKey, ref recalculate);
            Assert.True(recalculate);
            Assert.Equal(2, dp.TagsToScan);
            Assert.Equal(2, dp.PldSummaryCounts["1A|FIRE|---"].ExpectedCount);
            // clearTag does not rebuild the display list, so the test rebuilds it by hand before
            // reading the tag again.
            list = new List<string> { "(2) Seat 1A" }; // as EmCheckApplication.recalculateDisplayedList shows it
            Assert.True(processTag("E1", "T1", ref list));
            Assert.Equal(new[] { "Seat 1A" }, list);
        }

        [Fact]
        public void ReplacedTagIsNoLongerExpectedAndTheNewOneCountsAsFound()
        {
            SharedLibState.AddItem("1A", 1, "T1", "E1");
            SharedLibState.AddItem("1A", 2, "T2", "E2");
            List<string> list = startMultiScan();

            string xyKey = null;
            // Replacing E1/T1 with E9/T9 takes the old tag out of the expected counts (TagsToScan
            // 2 to 1) and records the new EPC. A later read of E1 no longer matches, while E2
            // still does and brings TagsToScan to 0.
            Assert.True(EltemexUtilShared.updateScannedTag("1A|FIRE|---", "E1", "T1", "E9", "T9", ref xyKey));
            Assert.Equal(1, dp.TagsToScan);
            Assert.Equal(1, dp.PldSummaryCounts["1A|FIRE|---"].ExpectedCount);
            Assert.Equal("T9", dp.ScannedTagIDsAndValues["E9"]);
            Assert.False(processTag("E1", "T1", ref list));
            Assert.True(processTag("E2", "T2", ref list));
            Assert.Equal(0, dp.TagsToScan);
        }

        [Fact]
        public void NonScanControlItemsAreLoadedButNotExpected()
        {
            EquipmentPosition p1 = SharedLibState.AddItem("1A", 1, "T1", "E1");
            // A non-scan-control item counts in SequenceCount but not in ExpectedCounter, so two
            // loaded items give one expected and one unscanned tag.
            SharedLibState.AddItem("1A", 2, "T2", "E2", nonScanControl: true);
            Counts counts = dp.PldEltemexSubTypeSummary[p1.PldEltemexSubTypeSummaryKey];
            Assert.Equal(2, counts.SequenceCount);
            Assert.Equal(1, counts.ExpectedCounter);
            Assert.Equal(1, EltemexUtilShared.ExpectedTagsCount);
            Assert.Equal(1, EltemexUtilShared.UnscannedTags);

            // Marks the scan directly by EPC, bypassing processTag, and bumps ScannedCounter so
            // the unscanned count reaches 0.
            EltemexUtilShared.updateExcReportScannedTags("E1");
            Assert.Equal("T1", dp.ScannedTags[p1].Tag);
            Assert.Equal(1, counts.ScannedCounter);
            Assert.Equal(0, EltemexUtilShared.UnscannedTags);
        }

        /// <summary>
        /// With the check date at today plus 30: expiry on or before today reads EXPIRED, expiry
        /// before the check date reads EXPIRES, and a near adjusted expiry reads ADJUSTED EXP
        /// EXPIRES. An EPC holding '^' reads MULTIPLE TAGS READ. A blank expiry reads NO EXP unless
        /// the type has unlimited life. Unread tags read Unscanned, or Unchecked for manual-check
        /// types, but an expired date still takes precedence.
        /// </summary>
        [Theory]
        [InlineData(0, 0, "E1", false, false, true, "T1 EXPIRED on ")]
        [InlineData(10, 0, "E1", false, false, true, "T1 EXPIRES on ")]
        [InlineData(100, 10, "E1", false, false, true, "T1 ADJUSTED EXP EXPIRES ")]
        [InlineData(100, 0, "E1^E5", false, false, true, "MULTIPLE TAGS READ")]
        [InlineData(100, 0, "E1", false, false, true, "Scanned (T1)")]
        [InlineData(NoDate, 0, "E1", false, false, true, "NO EXP")]
        [InlineData(NoDate, 0, "E1", true, false, true, "Scanned (T1)")]
        [InlineData(100, 0, null, false, false, false, "Unscanned (T1)")]
        [InlineData(100, 0, null, false, true, false, "Unchecked (T1)")]
        [InlineData(-10, 0, null, false, true, false, "T1 EXPIRED on ")]
        public void ExceptionStatusFollowsExpiryAgainstTodayAndTheCheckDate(int expDays, int adjustedDays, string readEpc,
            bool unlimitedLife, bool manualCheck, bool showScanned, string expectedStart)
        {
            AppManager.Instance.Settings.ScanEnabled = true;
            // This date splits the rows into expiry before today, between today and the check
            // date, and after it.
            dp.CheckDate = DateTime.Today.AddDays(30);
            dp.EquipmentTypes.Add("FIRE", new EquipmentType { AllowDmfEntry = true, UnlimitedLife = unlimitedLife, ManualCheck = manualCheck });
            EquipmentPosition pos = SharedLibState.AddItem("1A", 1, "T1", "E1", "P1", "S1", Day(expDays), adjustedDays == 0 ? "" : Day(adjustedDays));
            if (readEpc != null)
            {
                // The scanned entry is placed directly rather than found through processTag, so
                // only the report logic is under test.
                dp.ScannedTags.Add(pos, new EltemexReadTag { Tag = "T1", EltemexType = "FIRE", EltemexSubType = "---", Epc = readEpc, Exp = Day(expDays) });
            }

            ReportTag reportTag = null;
            int multipleEpcOccurrences = 0;
            bool unscannedTags = false;
            // Only the start of the status is compared, because dated statuses go on to include a
            // date computed from today.
            Assert.True(EltemexUtilShared.calculateExceptionReportLine(pos, showScanned, ref reportTag, ref multipleEpcOccurrences, ref unscannedTags));
            Assert.StartsWith(expectedStart, reportTag.Status);
        }

        [Fact]
        public void ScanStateLinesReadBackAsWritten()
        {
            EquipmentPosition pos = SharedLibState.AddItem("1A", 1, "T1", "E1", "P1", "S1", "2030-01-31");
            Aircraft aircraft = dp.Aircraft;
            aircraft.Mechanic = "jsmith";
            aircraft.CheckDateTime = "2024-05-01 10:00";
            aircraft.ServerDateTime = "2024-04-30 09:00";
            aircraft.LastHandheldAction = "Induction";
            aircraft.ScanCertificationUser = "cert";
            aircraft.ScanCertificationPin = string.Empty;
            EltemexReadTag written = new EltemexReadTag
            {
                Tag = "T1", Pno = "P1", Ser = "S1", Dmf = "2020-01-31", Exp = "2030-01-31", TagOff = "T0", EltemexType = "FIRE",
                EltemexSubType = "---", Epc = "E1", TagDamaged = true, SwapConfirmed = true, Ain = "A1", Action = "I", Bid = "B1",
                RequireSecondSetOfEyes = true
            };
            written.Limits.Add(1, new LimitDetail(1, "2030-01-31"));
            SubComponentDetails sub = new SubComponentDetails { SubComponentId = 7, Occurrence = 1, Pno = "SP", Ser = "SS", Dmf = "2021-01-01", Exp = "2031-01-01" };
            sub.Limits.Add(2, new LimitDetail(2, "2031-02-28"));
            written.SubComponents.Add(1, sub);
            // Both lines are built before Reset, which wipes the state they came from.
            string header = EltemexUtilShared.buildDataFlushHeaderLine();
            string line = EltemexUtilShared.buildDataFlushScannedTagLine(pos, written);

            // The state is reset and the same item re-seeded, so the data comes back only from the
            // two flushed lines.
            SharedLibState.Reset();
            pos = SharedLibState.AddItem("1A", 1, "T1", "E1", "P1", "S1", "2030-01-31");
            // The trailing "\r" shows that the loaders tolerate a carriage return at the end of a
            // line.
            EltemexUtilShared.loadDataFileHeaderLine(header + "\r");
            EltemexUtilShared.loadDataFileReadTagsLine(line + "\r", null, null);

            Assert.Equal(header, EltemexUtilShared.buildDataFlushHeaderLine());
            EltemexReadTag read = AppManager.Instance.DataProvider.ScannedTags[pos];
            // Rebuilding an identical line shows that every written field, including limits and
            // sub-components, is parsed back.
            Assert.Equal(line, EltemexUtilShared.buildDataFlushScannedTagLine(pos, read));
            Assert.True(read.RequireSecondSetOfEyes);
            Assert.Equal("2031-02-28", read.SubComponents[1].Limits[2].LimitDate);
            // Loading a line also bumps the summary's ScannedCounter and registers the EPC under
            // the read tag's STagAttributes.
            Assert.Equal(1, AppManager.Instance.DataProvider.PldEltemexSubTypeSummary[pos.PldEltemexSubTypeSummaryKey].ScannedCounter);
            Assert.Equal("E1", AppManager.Instance.DataProvider.STagAttributes[read.EquipmentTag].EpcHex);
        }

        /// <summary>
        /// A 14-field line loads and its "Y" field sets TagDamaged. Lines of 10 or 26 fields are
        /// ignored.
        /// </summary>
        [Theory]
        [InlineData("T1|P1|S1|||1A||||---|1|E1|Y|FIRE", true)]
        [InlineData("T1|P1|S1|||1A||||---", false)]
        [InlineData("T1|P1|S1|||1A||||---|1|E1|Y|FIRE||||||||||||", false)]
        public void ScannedTagLinesOutsideTheKnownFieldCountsAreSkipped(string line, bool loaded)
        {
            EquipmentPosition pos = SharedLibState.AddItem("1A", 1, "T1", "E1");
            EltemexUtilShared.loadDataFileReadTagsLine(line, null, null);
            Assert.Equal(loaded, dp.ScannedTags.ContainsKey(pos));
            if (loaded)
            {
                Assert.Equal("E1", dp.ScannedTags[pos].Epc);
                Assert.True(dp.ScannedTags[pos].TagDamaged);
            }
        }

        [Fact]
        public void MovedTagLineReplaysTheSwapOfTwoPositions()
        {
            EquipmentPosition p1 = SharedLibState.AddItem("1A", 1, "T1", "E1", "P1", "S1");
            EquipmentPosition p2 = SharedLibState.AddItem("1B", 1, "T2", "E2", "P2", "S2");
            EquipmentTag t1 = new EquipmentTag("FIRE", "---", "T1");
            // A moved-tag line is tag, pld, sequence, type and subtype joined by '|'.
            string line = EltemexUtilShared.buildDataFlushMovedTagLine(new TagMove(p2, t1));
            Assert.Equal("T1|1B|1|FIRE|---", line);

            // Replaying the move swaps the two positions: T1 goes to 1B, T2 and its part P2/S2 go
            // to 1A, and the move is appended to TagMoveList.
            EltemexUtilShared.updateMovedTagsPosition(line);
            Assert.Equal("T1", dp.TagInPosition[p2].TagId);
            Assert.Equal("T2", dp.TagInPosition[p1].TagId);
            Assert.Equal(p2, dp.PositionForTag[t1]);
            Assert.Equal(p1, dp.PositionForPart[new PartUid("P2", "S2")]);
            Assert.Equal(line, EltemexUtilShared.buildDataFlushMovedTagLine(dp.TagMoveList[0]));
        }

        /// <summary>
        /// The scanned T1 sits at 1A sequence 1. A tag or part found at a different pld or sequence
        /// returns that pld, and sub-component part/serial pairs are searched too. A mismatched
        /// serial or an unknown tag finds nothing.
        /// </summary>
        [Theory]
        [InlineData("T1", null, null, "1A", 1, "")]
        [InlineData("T1", null, null, "2B", 1, "1A")]
        [InlineData("T9", null, null, "2B", 1, "")]
        [InlineData(null, "P1", "S1", "1A", 2, "1A")]
        [InlineData(null, "SP", "SS", "2B", 1, "1A")]
        [InlineData(null, "P1", "S9", "2B", 1, "")]
        public void AlreadyScannedElsewhereGivesTheOtherPld(string tagId, string pno, string ser, string pld, int seq, string expectedPld)
        {
            EltemexReadTag scanned = new EltemexReadTag { Tag = "T1", Pno = "P1", Ser = "S1", EltemexType = "FIRE", EltemexSubType = "---" };
            scanned.SubComponents.Add(1, new SubComponentDetails { Pno = "SP", Ser = "SS" });
            // The position key is built here rather than through AddItem, since the lookups read
            // only ScannedTags.
            dp.ScannedTags.Add(new EquipmentPosition("1A", 1, "FIRE", "---"), scanned);
            string scannedPld = string.Empty;
            bool found = tagId != null
                ? EltemexUtilShared.isTagAlreadyScanned(tagId, pld, "FIRE", "---", seq.ToString(), ref scannedPld)
                : EltemexUtilShared.isPartSerialAlreadyScanned(pno, ser, pld, "FIRE", "---", seq.ToString(), ref scannedPld);
            Assert.Equal(expectedPld.Length > 0, found);
            Assert.Equal(expectedPld, scannedPld);
        }
    }
}
