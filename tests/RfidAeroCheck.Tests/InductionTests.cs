/*
 * Tag entry on InductionScanActivity, opened from the rows of the exception report after a
 * download, with optional scanned tags in the field. The saved results are read from the scan
 * control's stags and tagmoves files. Those files are written only when a row is saved, so a
 * refused entry leaves no file. Two helpers are shared: Start puts a field line in place, then
 * logs in and downloads. ReplaceCaptainSeat fills the replacement form on the captain's row with
 * given tag, serial and manufacture date.
 */
using System.IO;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android;
using Xunit;

namespace RfidAeroCheck.Tests
{
    // The tag screen (InductionScanActivity) as the main screen opens it through the exception report: induction and
    // replacement from the downloaded scan control, a manually checked item, the serial confirmation and the entry checks
    [Collection("AppManager")]
    public class InductionTests
    {
        /// <summary>
        /// A spare tag with no aircraft or scan control link; its user memory comes from the test
        /// that uses it.
        /// </summary>
        const string SpareEpc = "3034000000000000000186A9";

        static AppSession Start(string fieldLine, string reg, int operation)
        {
            AppSession app = new AppSession();
            app.PutInField(fieldLine + "\n");
            app.LoginAndDownload(reg, operation);
            return app;
        }

        // G-RFAB replacement: the report row of the captain's seat, the tag typed, part, serial and typed EXP/DMF dates
        static string ReplaceCaptainSeat(AppSession app, string tag, string serial, string dmf)
        {
            // "select pnoSpinner 1" chooses the first part in the spinner below the prompt.
            app.Run("click replacement", "item list 1", "dialog Replace", "type tagNumberOnEditText " + tag, "select pnoSpinner 1");
            // An empty serial skips typing, so the form is saved with no serial.
            if (serial.Length > 0)
            {
                app.Run("type serialNumberEditText " + serial);
            }
            // The first date typed, 31/12/2030, becomes the expiry; after btnDateEntry the same
            // field takes the manufacture date. For example, dmf 01/01/2024 is saved as
            // 2024-01-01.
            return app.Run("type enteredDOMEditText 31/12/2030", "click btnDateEntry", "type enteredDOMEditText " + dmf, "click btnSave");
        }

        [Fact]
        public void InductionReadsTheSpareTagAndSavesItsPartSerialDatesAndLimit()
        {
            // The spare's user memory gives part, serial, UCN and DMF; the scan fills the tag
            // number from UCN 100009 and the serial LV9009.
            using (AppSession app = Start(SpareEpc + " " + ReadModelTests.SingleRecordTag("PNR P01074-103*SER LV9009*UCN 100009*DMF 20250101"), "G-RFAA", 1))
            {
                app.Run("click induction", "item list 1", "dialog Replace", "click bScan");
                Assert.Contains("tagNumberOnEditText  EditText  \"100009\"", app.Screen);
                Assert.Contains("serialNumberEditText  EditText  \"LV9009\"", app.Screen);
                // Date rows 1 and 2 get an expiry each; the first becomes the item's expiry and
                // the second is saved as the "1+2029-06-30" limit.
                app.Run("click btnDates", "item mainList 1", "type exp 2030-01-31", "dialog OK", "item mainList 2", "type exp 2029-06-30", "dialog OK",
                    "click okButton", "click btnSave");

                // Saving moves to the next report row, Seat 1B.
                Assert.Contains("\"Seat 1B\"", app.Screen);
                // Stags lines are pipe-separated: tag, part, serial, manufacture date, expiry and
                // position.
                Assert.Contains("100009|P01074-103|LV9009|2025-01-01|2030-01-31|1A|", app.AppFile("G-RFAA_1001_stags.xml"));
                Assert.Contains("|R|||1+2029-06-30|", app.AppFile("G-RFAA_1001_stags.xml"));
                Assert.Contains("100009|1A|1|LV|ADULT", app.AppFile("G-RFAA_1001_tagmoves.xml"));
            }
        }

        [Fact]
        public void UntouchedRowWithNoPartChosenMovesOnAndIsNotSaved()
        {
            using (AppSession app = Start(string.Empty, "G-RFAA", 1))
            {
                // Next on a row without a part skips it, and saving the next untouched row moves
                // on again.
                Assert.Contains("\"Seat 1B\"", app.Run("click induction", "item list 1", "dialog Replace", "click btnNext"));
                Assert.Contains("\"Crew seat FA1\"", app.Run("click btnSave"));
                // Since no row was filled, no stags file is created.
                Assert.False(File.Exists(Path.Combine(app.Home, "Documents", "G-RFAA_1001_stags.xml")));
            }
        }

        // a position of two items: the scanned one's tag beside what is expected
        [Fact]
        public void LocationContentsShowTheScannedItemOfAPositionOfTwo()
        {
            using (AppSession app = Start("303400000000000000030D41\n303400000000000000030D42", "G-RFAB", 0))
            {
                app.Run("click maintenance_scan", "click StartButton", "wait 1500", "click StopButton", "click DoneButton", "dialog OK", "item list 1", "dialog Replace", "click bLoc");
                // A location row shows the description, the tag expected and the tag scanned; the
                // spare of the same position shows only its expected tag.
                Assert.Contains("] First officer seat | 200002 | 200002\n", app.Screen);
                Assert.Contains("] First officer seat spare | 200004\n", app.Screen);
            }
        }

        [Fact]
        public void ReplacementFromTheExceptionReportSavesTheTypedTag()
        {
            using (AppSession app = Start(string.Empty, "G-RFAB", 0))
            {
                ReplaceCaptainSeat(app, "100009", "LV9010", "01/01/2024");

                Assert.Contains("First officer seat", app.Screen);
                Assert.Contains("100009|P01075-201|LV9010|2024-01-01|2030-12-31|CPT|", app.AppFile("G-RFAB_2001_stags.xml"));
                Assert.Contains("100009|CPT|1|LV|CREW", app.AppFile("G-RFAB_2001_tagmoves.xml"));
            }
        }

        [Fact]
        public void ManuallyCheckedItemAfterAScanIsSavedWithItsConfirmedSerial()
        {
            using (AppSession app = Start("303400000000000000030D41", "G-RFAB", 0))
            {
                // Only the captain's tag is in the field; the row chosen is one that was not
                // scanned, so the screen asks about damage.
                app.Run("click maintenance_scan", "click StartButton", "wait 2000", "click StopButton", "click DoneButton", "dialog OK", "item list 3", "dialog Replace");
                Assert.Contains("\"Is the tag physically damaged? Or missing?\"", app.Screen);
                // After back and Yes, the serial is confirmed by typing it again; it must equal
                // the one typed above.
                app.Run("check scanItemManuallyCheckBox", "select pnoSpinner 1", "type serialNumberEditText FE9999", "type enteredDOMEditText 31/12/2028",
                    "click btnDateEntry", "type enteredDOMEditText 01/01/2024", "click btnBack", "dialog Yes", "type SerialNumberInput FE9999", "click ButtonOk");

                // Once saved, the item is no longer an exception and leaves the report.
                Assert.DoesNotContain("Galley G2", app.Screen);
                app.Run("click save_btn", "dialog Yes");
                Assert.Contains("|898052|FE9999|2024-01-01|2028-12-31|G2|", app.AppFile("G-RFAB_2001_stags.xml"));
                Assert.Contains("|FE|||Y|", app.AppFile("G-RFAB_2001_stags.xml"));
            }
        }

        [Fact]
        public void SerialConfirmationThatDiffersIsRefused()
        {
            using (AppSession app = Start(string.Empty, "G-RFAB", 0))
            {
                // Row 4 is filled with serial FE9999, and back with Yes leads to the serial
                // confirmation.
                app.Run("click replacement", "item list 4", "dialog Replace", "type tagNumberOnEditText 100009", "select pnoSpinner 1", "type serialNumberEditText FE9999",
                    "type enteredDOMEditText 31/12/2028", "click btnDateEntry", "type enteredDOMEditText 01/01/2024", "click btnBack", "dialog Yes");
                Assert.Contains("(ConfirmSerActivity)", app.Screen);
                // FE9998 differs from FE9999 by one character, which is enough for a refusal.
                app.Run("type SerialNumberInput FE9998", "click ButtonOk");

                Assert.Contains("Serial numbers entered do not match. Please retry.", app.Screen);
                // The refusal comes before any saving, so no stags file exists.
                Assert.False(File.Exists(Path.Combine(app.Home, "Documents", "G-RFAB_2001_stags.xml")));
            }
        }

        [Theory]
        [InlineData("100009", "", "01/01/2024", "Please enter Serial No.")]
        [InlineData("100009", "LV9010", "2024-01-01", "Please enter valid Manufacture Date.")]
        [InlineData("200002", "LV9010", "01/01/2024", "Item with tag 200002 expected in position FO. Confirm move?")]
        [InlineData("200003", "LV9010", "01/01/2024", "You cannot move a tag from a different equipment type/sub-type")]
        public void EntriesTheScreenRefuses(string tag, string serial, string dmf, string message)
        {
            using (AppSession app = Start(string.Empty, "G-RFAB", 0))
            {
                ReplaceCaptainSeat(app, tag, serial, dmf);

                // Each refusal leaves the tag screen open with its message.
                Assert.Contains("(InductionScanActivity)", app.Screen);
                Assert.Contains(message, app.Screen);
            }
        }
    }
}
