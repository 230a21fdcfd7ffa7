/*
 * End-to-end checks of the maintenance scan. Each session starts with the given EPCs in the reader
 * field; the scan is started and stopped, and the exception report lists the scan control's
 * expected tags that were not seen. Further tests cover filtering and showing all items, and
 * saving the scan to an XML file in the app's files. Others cover locating a missing tag by its
 * signal and marking it scanned, the scan stopping itself once all tags are found, a second scan
 * control in one session, and cancelling. ScanAircraft is the shared path from login to the
 * report.
 */
using System.IO;
using Xunit;

namespace RfidAeroCheck.Tests
{
    // G-RFAA scan control 1001: 1A ...186A1, 1B ...186A2 (expired), FA1 ...186A3, G1 ...186A4; spare tag ...186A9
    [Collection("AppManager")]
    public class ScanTests
    {
        const string A1 = "3034000000000000000186A1", A2 = "3034000000000000000186A2", A3 = "3034000000000000000186A3";

        // from the main screen: the aircraft confirmed by its typed registration, one scan with the tags in the field, Done
        static string ScanAircraft(AppSession app)
        {
            app.LoginAndDownload("G-RFAA");
            app.Run("click maintenance_scan", "type aircraftRegEditText OIN G-RFAA", "click nextButton");
            // Confirms no tag is counted before Start is pressed.
            Assert.Contains("\"Found 0 of 4 tags\"", app.Screen);
            return app.Run("click StartButton", "wait 1500", "click StopButton", "click DoneButton", "dialog OK", "dialog OK");
        }

        [Fact]
        public void ScanListsTheExpectedTagsStillMissingAndIgnoresUnknownTags()
        {
            // The field holds one G-RFAB tag and one spare tag that no control expects. The count
            // stays at 1, not 2, so the spare is ignored.
            using (AppSession app = new AppSession("303400000000000000030D41 3034000000000000000186A9"))
            {
                app.LoginAndDownload("G-RFAB");
                string screen = app.Run("click maintenance_scan");
                Assert.Contains("[1] Captain seat", screen);
                screen = app.Run("click StartButton", "wait 1000");
                Assert.Contains("\"Found 1 of 4 tags\"", screen);
                // Found items drop off the live list, leaving only those still missing.
                Assert.DoesNotContain("Captain seat", screen);
                Assert.Contains("First officer seat", screen);
                Assert.Contains("Galley G2", screen);
                screen = app.Run("click StopButton", "click DoneButton", "dialog OK");
                Assert.Contains("[1] FO | First officer seat | Unscanned (200002)", screen);
                Assert.Contains("[3] G2 | Galley G2 | Unscanned (200003)", screen);
            }
        }

        [Fact]
        public void ExceptionReportListsTheMissingFiltersAndSavesTheScanFile()
        {
            using (AppSession app = new AppSession(A1 + " " + A3))
            {
                string screen = ScanAircraft(app);
                // With A1 and A3 in the field, two of the four tags are unscanned.
                Assert.Contains("list  ListView  2 items", screen);
                Assert.Contains("1B | Seat 1B | Unscanned (100002)", screen);
                Assert.Contains("G1 | Galley G1 | Unscanned (100004)", screen);
                screen = app.Run("type searchView1 galley");
                Assert.Contains("list  ListView  1 items", screen);
                Assert.DoesNotContain("Seat 1B", screen);
                // Clearing the search and pressing show lists every item, scanned ones included;
                // the button then offers Show Missing.
                screen = app.Run("type searchView1 ", "click show_btn");
                Assert.Contains("1A | Seat 1A | Scanned (100001)", screen);
                Assert.Contains("\"Show Missing\"", screen);
                screen = app.Run("click save_btn");
                // 2 of 4 unscanned gives 50.0%.
                Assert.Contains("50.0% Items Unscanned", screen);
                screen = app.Run("dialog Yes");
                Assert.Contains("(EmCheckMainActivity)", screen);
                // The saved file has three lines: a first line that is not a tag, then one line
                // for each scanned tag, 1A and then FA1.
                string[] saved = app.AppFile("G-RFAA_1001_stags.xml").Trim().Split('\n');
                Assert.Equal(3, saved.Length);
                Assert.Contains("|1A|", saved[1]);
                Assert.Contains("|FA1|", saved[2]);
            }
        }

        [Fact]
        public void LocatedTagIsMarkedScannedAndShownWithItsExpiry()
        {
            using (AppSession app = new AppSession(A1 + " " + A3))
            {
                ScanAircraft(app);
                // A2 is added with "@35", which the simulated field reports as its signal and the
                // locator shows as progress 35/100.
                app.PutInField(A1 + "\n" + A3 + "\n" + A2 + " @35\n");
                // Item 1 of the report is 1B; Locate opens the locator on its EPC.
                string screen = app.Run("item list 1", "dialog Locate");
                Assert.Contains("tagToLocateTextView  TextView  \"" + A2 + "\"", screen);
                Assert.Contains("\"Seat 1B\"", screen);
                Assert.Contains("locatorBar  ProgressBar  progress 35/100", screen);
                screen = app.Run("click markScannedButton");
                Assert.Contains("1B | Seat 1B | 100002 EXPIRED on", screen);
                Assert.Contains("Are you sure? There are 1 EXPIRED items.", app.Run("click save_btn"));
                // After 1B is marked, 1 of 4 is unscanned, which gives 25.0%.
                Assert.Contains("25.0% Items Unscanned", app.Run("dialog Yes"));
                Assert.DoesNotContain("Error writing", app.Run("dialog Yes"));
                // The saved line for 1B now carries A2's EPC.
                Assert.Contains("|1B||||ADULT|1|" + A2 + "||LV|||||S|", app.AppFile("G-RFAA_1001_stags.xml"));
            }
        }

        // the locate bar moves only with the tag in the reader's field; Mark Scanned only from the scan's report, not the main screen's
        [Theory]
        [InlineData(true, false, true)]
        [InlineData(false, false, false)]
        [InlineData(true, true, false)]
        public void MarkScannedNeedsTheTagsSignalAndTheScansReport(bool inField, bool fromMainScreen, bool enabled)
        {
            using (AppSession app = new AppSession(A1 + " " + A3))
            {
                ScanAircraft(app);
                if (fromMainScreen)
                {
                    // Saves the scan, then reopens its report from the main screen's
                    // exception_report button.
                    app.Run("click save_btn", "dialog Yes", "click exception_report");
                }
                app.PutInField(A1 + "\n" + A3 + "\n" + (inField ? A2 + " @60\n" : ""));
                string screen = app.Run("item list 1", "dialog Locate", "wait 300");
                // Without an A2 line in the field, the bar stays at 0.
                Assert.Contains("progress " + (inField ? 60 : 0) + "/100", screen);
                // The button counts as enabled only when the screen lacks the disabled marker.
                Assert.Equal(!enabled, screen.Contains("markScannedButton  Button  \"Mark Scanned\"  [disabled]"));
                Assert.Contains("(ExceptionReportActivity)", app.Run("click cancelButton"));
            }
        }

        [Fact]
        public void ScanStopsItselfWhenEveryExpectedTagIsFound()
        {
            // All four G-RFAA tags are in the field, so the scan ends without Stop being pressed.
            using (AppSession app = new AppSession(A1 + " " + A2 + " " + A3 + " 3034000000000000000186A4"))
            {
                app.LoginAndDownload("G-RFAA");
                string screen = app.Run("click maintenance_scan", "type aircraftRegEditText OIN G-RFAA", "click nextButton", "click StartButton", "wait 500");
                Assert.Contains("\"Found 4 of 4 tags\"", screen);
                // Once the scan stops itself, Stop is disabled and Start is enabled again.
                Assert.Contains("StopButton  Button  \"Stop\"  [disabled]", screen);
                Assert.DoesNotContain("StartButton  Button  \"Start\"  [disabled]", screen);
                Assert.Contains("Found 4 of 4 expected tags!", app.Run("click DoneButton"));
                Assert.Contains("Replace any expired life vest before flight.", app.Run("dialog OK"));
                screen = app.Run("dialog OK");
                // After all tags are found, only the expired 1B vest stays listed.
                Assert.Contains("list  ListView  1 items", screen);
                Assert.Contains("[1] 1B | Seat 1B | 100002 EXPIRED on", screen);
            }
        }

        // a scan control saved, then another scanned in the same session: each counts its own tags, and the saved scan is read back
        [Fact]
        public void SecondScanControlIsScannedOnItsOwnAfterTheFirstIsSaved()
        {
            using (AppSession app = new AppSession(A1 + " " + A2 + " " + A3 + " 3034000000000000000186A4 303400000000000000030D41"))
            {
                app.LoginAndDownload("G-RFAA");
                app.Download("G-RFAB");
                // Item 1 of the scan list is G-RFAB. It is scanned, reported and saved here, with
                // only its one tag in the field counting.
                app.Run("click maintenance_scan", "item list 1", "click StartButton", "wait 1000", "click StopButton", "click DoneButton", "dialog OK", "click save_btn", "dialog Yes");
                // The new G-RFAA scan starts at 0 even though the same tags were seen by the first
                // scan.
                Assert.Contains("\"Found 0 of 4 tags\"", app.Run("click maintenance_scan", "item list 0", "type aircraftRegEditText OIN G-RFAA", "click nextButton"));
                Assert.Contains("\"Found 4 of 4 tags\"", app.Run("click StartButton", "wait 500"));
                // The G-RFAA report is cancelled, so only the first scan is on file.
                app.Run("click DoneButton", "dialog OK", "dialog OK", "click cancel_btn", "dialog Yes");
                // Reopening G-RFAB reads back its saved count of 1.
                Assert.Contains("\"Found 1 of 4 tags\"", app.Run("click maintenance_scan", "item list 1"));
            }
        }

        [Fact]
        public void CancelledReportLeavesNoScanFile()
        {
            using (AppSession app = new AppSession(A1))
            {
                ScanAircraft(app);
                string screen = app.Run("click cancel_btn");
                Assert.Contains("Are you sure? All data entered will be lost", screen);
                // Answering No keeps the report open.
                Assert.Contains("(ExceptionReportActivity)", app.Run("dialog No"));
                Assert.Contains("(EmCheckMainActivity)", app.Run("click cancel_btn", "dialog Yes"));
                // A cancelled report writes no scan file.
                Assert.False(File.Exists(Path.Combine(app.Home, "Documents", "G-RFAA_1001_stags.xml")));
            }
        }
    }
}
