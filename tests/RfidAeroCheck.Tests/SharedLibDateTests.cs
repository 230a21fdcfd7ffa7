/*
 * Unit tests of the shared library's date and equipment-type rules, run against AppManager's data
 * provider with no UI. The constructor resets shared state before each test, and each test then
 * adds the FIRE equipment type or parts it needs. Cases cover turning date-entry widgets and
 * stored strings into dates, month ends and leap years, and expiry and limit dates from a part's
 * life. They also cover checking limit dates against today and the check date, supplier RFID
 * tagging, and sub-type settings replacing type settings.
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
    /// <summary>
    /// Sharing the AppManager collection keeps these tests from running in parallel with others
    /// that change the same singleton.
    /// </summary>
    [Collection("AppManager")]
    public class SharedLibDateTests
    {
        public SharedLibDateTests()
        {
            // xUnit builds a new instance for each test, so this reset runs before every test and
            // parts or types added by one test don't carry over.
            SharedLibState.Reset();
        }

        /// <summary>
        /// Adds part pno under FIRE with sub-type "---", a life of 2 and a month of 6, and returns
        /// the detail so tests can add limits or flags.
        /// </summary>
        private static PartDetail addPart(string pno)
        {
            PartDetail part = new PartDetail { Pno = pno, Life = 2, Month = 6 };
            AppManager.Instance.DataProvider.Parts.Add(new EquipmentPart("FIRE", "---", pno), part);
            return part;
        }

        [Fact]
        public void InductedManufactureDateGivesExpiryFromThePartLife()
        {
            AppManager.Instance.DataProvider.EquipmentTypes.Add("FIRE", new EquipmentType { Emcheck = true, AllowDmfEntry = true, DateEntryType = "L" });
            addPart("P1");
            EltemexUtilShared.setSelectedEquipmentType("FIRE", "---");

            DateTime dtDmf = DateTime.MinValue;
            bool isDmfEntered = false;
            // The entry type comes from settings, which setSelectedEquipmentType set to "L", so
            // January 2020 becomes its last day, 2020-01-31.
            EltemexUtilShared.parseDateTimes("", "", "", "01 - Jan", "2020", "dd/MM/yyyy", false, EltemexUtilShared.DtBlankDate,
                AppManager.Instance.Settings.SelectedEltemexDateEntryType, ref dtDmf, ref isDmfEntered);
            // 2020-01-31 plus the part's 2 years and 6 months gives 2022-07-31.
            EltemexUtilShared.calculateExpDmf("FIRE", "---", "P1", isDmfEntered, dtDmf, false, EltemexUtilShared.DtBlankDate,
                out string dmf, out string exp);

            Assert.Equal("2020-01-31", dmf);
            Assert.Equal("2022-07-31", exp);
        }

        [Theory]
        [InlineData("02", "2024", "29")]
        [InlineData("02", "1900", "28")]
        [InlineData("02", "2000", "29")]
        [InlineData("04", "2023", "30")]
        [InlineData("12", "2023", "31")]
        public void LastDayOfMonthFollowsTheLeapYearRules(string month, string year, string expected)
        {
            Assert.Equal(expected, EltemexUtilShared.getLastDayOfMonth(month, year));
        }

        [Theory]
        [InlineData("032024", "2024-03-31", true)]
        [InlineData("20240115", "2024-01-15", true)]
        [InlineData("2024-01-15", "2024-01-15", true)]
        [InlineData("", "1901-01-01", false)]
        [InlineData("20241301", "1901-01-01", false)]
        public void StoredDateStringsParseOrGiveTheBlankDate(string text, string expected, bool expectedEntered)
        {
            // entered starts as the opposite of the expected value, so the assertion shows the
            // method set it.
            bool entered = !expectedEntered;
            Assert.Equal(DateTime.Parse(expected), EltemexUtilShared.getDateFromString(text, ref entered));
            Assert.Equal(expectedEntered, entered);
        }

        [Theory]
        [InlineData("S", "05", "03 - Mar", "2024", false, "2024-03-05", true)]
        [InlineData("F", "", "02 - Feb", "2024", false, "2024-02-01", true)]
        [InlineData("L", "", "02 - Feb", "2024", false, "2024-02-29", true)]
        [InlineData("C", "", "", "", true, "1901-01-01", false)]
        [InlineData("S", "", "03 - Mar", "2024", false, "1901-01-01", false)]
        public void DateEntryWidgetsGiveADateByEntryType(string entryType, string dayText, string monthText, string yearText,
            bool unknown, string expected, bool expectedEntered)
        {
            DateTime dt = DateTime.MinValue;
            bool entered = !expectedEntered;
            EltemexUtilShared.parseDateTimes("", "", dayText, monthText, yearText, "dd/MM/yyyy", unknown, EltemexUtilShared.DtBlankDate,
                entryType, ref dt, ref entered);
            Assert.Equal(DateTime.Parse(expected), dt);
            Assert.Equal(expectedEntered, entered);
        }

        [Theory]
        [InlineData("2020-01-15", "L", true, "2021-02-28")]
        [InlineData("2020-01-15", "S", true, "2021-02-15")]
        [InlineData("2021-02-15", "L", false, "2020-01-15")]
        public void LimitDateAddsOrSubtractsTheLifeAndEndsTheMonthForL(string date, string entryType, bool addLife, string expected)
        {
            Assert.Equal(DateTime.Parse(expected), EltemexUtilShared.calculateLimitDateFromLife(DateTime.Parse(date), 1, 1, entryType, addLife));
        }

        [Theory]
        [InlineData(NoDate, "N", false, false, "Hydro test is required.")]
        [InlineData(-1, "N", false, false, "Hydro test should be greater than today's date.")]
        [InlineData(400, "N", false, true, "")]
        [InlineData(30, "N", true, true, "Hydro test is before the next check date.")]
        [InlineData(400, "L", false, false, "Hydro test should be less than today's date.")]
        public void LimitDatesAreCheckedAgainstTodayTheCheckDateAndStaticLife(int limitDays, string nextOrLast, bool showWarning,
            bool expectedOk, string expectedMsg)
        {
            AppManager.Instance.DataProvider.CheckDate = DateTime.Today.AddDays(60);
            addPart("P1").PartLimits.Add(1, new PartLimitDetail { LimitId = 1, Life = 1, Description = "Hydro test", RequiredLimit = true, NextOrLast = nextOrLast, DateFormat = "S" });
            // Limit 1 matches the part limit with id 1 added above.
            Dictionary<int, LimitDetail> limits = new Dictionary<int, LimitDetail> { { 1, new LimitDetail(1, Day(limitDays)) } };
            string errMsg = string.Empty;
            Assert.Equal(expectedOk, EltemexUtilShared.validateLimits(limits, "FIRE", "---", "P1", "", "", showWarning, ref errMsg));
            Assert.Equal(expectedMsg, errMsg);
        }

        [Theory]
        [InlineData(true, "", "P1", true)]
        [InlineData(false, "2019-06-01", "P1", true)]
        [InlineData(false, "2021-01-01", "P1", false)]
        [InlineData(false, "", "P1", false)]
        [InlineData(true, "", "P2", false)]
        public void SupplierTaggingIsByPartFlagOrFromAManufactureDate(bool flagged, string fromDmf, string pno, bool expected)
        {
            PartDetail part = addPart("P1");
            part.IsSupplierRfidTagged = flagged;
            if (fromDmf.Length > 0)
            {
                part.SupplierRfidTaggedFromDMF = DateTime.Parse(fromDmf);
            }
            Assert.Equal(expected, EltemexUtilShared.isSupplierRfidTagged("FIRE", "---", pno, new DateTime(2020, 1, 1)));
        }

        [Theory]
        [InlineData("BTL", "L", true, false)]
        [InlineData("---", "S", false, true)]
        [InlineData("NONE", "F", true, false)]
        public void SubTypeFlagsReplaceTypeFlagsAndDmfEntryIsTheFallback(string subType, string entryType, bool dmf, bool exp)
        {
            AppManager.Instance.DataProvider.EquipmentTypes.Add("FIRE", new EquipmentType { EquipmentSubTypesEnabled = true, AllowExpEntry = true, DateEntryType = "S", UseCageCodeOnScan = true });
            AppManager.Instance.DataProvider.EquipmentSubTypes.Add("FIRE|BTL", new EquipmentSubType { AllowDmfEntry = true, DateEntryType = "L" });
            AppManager.Instance.DataProvider.EquipmentSubTypes.Add("FIRE|NONE", new EquipmentSubType { DateEntryType = "F" });
            EltemexUtilShared.setSelectedEquipmentType("FIRE", subType);
            Settings settings = AppManager.Instance.Settings;
            Assert.Equal(entryType, settings.SelectedEltemexDateEntryType);
            Assert.Equal(dmf, settings.SelectedEltemexAllowDmfEntry);
            Assert.Equal(exp, settings.SelectedEltemexAllowExpEntry);
            // In all three cases cage-code use follows the type, since the sub-types don't set it.
            Assert.True(settings.SelectedEltemexUseCageCodeOnScan);
        }
    }
}
