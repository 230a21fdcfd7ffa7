/*
 * Scan control download and selection. The registration can be typed, read from an aircraft tag in
 * the reader's field, or read from a barcode file named by an environment variable. Once
 * downloaded, the maintenance scan list and the scan summary open the chosen aircraft. Some
 * assertions read the app's shared state through AppManager.Instance, which these tests'
 * collection keeps out of parallel runs. AircraftTag builds the field line for an aircraft tag
 * with ReadModelTests.SingleRecordTag.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using com.solradex.emcheck.android;
using Com.Zebra.Rfid.Api3;
using Xunit;

namespace RfidAeroCheck.Tests
{
    [Collection("AppManager")]
    public class DownloadTests
    {
        // an equipment tag of G-RFAA's scan control: in the field but not an aircraft tag (its EPC filter is not the company's 12)
        const string EquipmentTag = "3034000000000000000186A1";

        [Fact]
        public void TypedRegistrationDownloadsItsScanControlPartsAndImage()
        {
            using (AppSession app = new AppSession())
            {
                // One download writes the scan control, its parts list and its image, and adds the
                // aircraft to files.xml.
                Assert.Contains("(EmCheckMainActivity)", app.LoginAndDownload("G-RFAA"));
                Assert.Contains("scanControlId=\"1001\"", app.AppFile("G-RFAA_1001_rfid.xml"));
                Assert.Contains("P01074-101", app.AppFile("G-RFAA_1001_parts.xml"));
                // The image only has to be non-empty; its content is not checked.
                Assert.True(new FileInfo(Path.Combine(app.Home, "Documents", "IMG_AEROCO_G-RFAA_1001.png")).Length > 0);
                Assert.Contains("aircraftReg=\"G-RFAA\"", app.AppFile("files.xml"));
            }
        }

        // the registration read by the SLED: from the aircraft's RFID tag (Scan button) or as an "OIN" barcode (trigger)
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void RegistrationReadByTheReaderDownloadsItsScanControl(bool fromTag)
        {
            using (AppSession app = new AppSession())
            {
                string barcodes = Path.Combine(app.Home, "barcodes.txt");
                // The variable is process-wide, so it is cleared in the finally block, even when
                // an assert fails, to keep it from reaching later tests.
                System.Environment.SetEnvironmentVariable("AEROCHECK_BARCODES", barcodes);
                try
                {
                    // The file starts empty so that the only barcode is the line appended in the
                    // else branch.
                    File.WriteAllText(barcodes, string.Empty);
                    app.Login();
                    app.Run("click file_download");
                    if (fromTag)
                    {
                        // The aircraft tag and an equipment tag are both in the field; only the
                        // aircraft tag may fill the registration.
                        app.PutInField(AircraftTag("G-RFAB") + "\n" + EquipmentTag + "\n");
                        app.Run("click buttonAircraftRegScan");
                    }
                    else
                    {
                        File.AppendAllText(barcodes, "OIN G-RFAB\n");
                        // The wait gives the app time to pick up the appended barcode line.
                        app.Run("wait 1000");
                    }
                    Assert.Contains("editTextAircraftReg  EditText  \"G-RFAB\"", app.Screen);
                    // The download button is clicked twice, then the dialog is acknowledged, which
                    // returns to the main screen checked below.
                    app.Run("click buttonDownload", "click buttonDownload", "dialog OK");
                }
                finally
                {
                    System.Environment.SetEnvironmentVariable("AEROCHECK_BARCODES", null);
                }
                Assert.Contains("(EmCheckMainActivity)", app.Screen);
                Assert.Contains("scanControlId=\"2001\"", app.AppFile("G-RFAB_2001_rfid.xml"));
                Assert.Contains("aircraftReg=\"G-RFAB\"", app.AppFile("files.xml"));
            }
        }

        [Theory]
        [InlineData("", "Please enter Tail Number.")]
        [InlineData("G-RFXX", "Aircraft G-RFXX not found")]
        public void DownloadRefusesAMissingOrUnknownRegistration(string reg, string message)
        {
            using (AppSession app = new AppSession())
            {
                app.Login();
                app.Run("click file_download", "type editTextAircraftReg " + reg, "click buttonDownload");
                Assert.Contains(message, app.Screen);
                // After the error, the download screen stays open with its button labelled Next.
                Assert.Contains("buttonDownload  Button  \"Next\"", app.Run("dialog OK"));
                Assert.Contains("(EmCheckMainActivity)", app.Run("click buttonCancel"));
            }
        }

        [Fact]
        public void MaintenanceScanListsTheDownloadedScanControlsAndOpensTheOneChosen()
        {
            using (AppSession app = new AppSession())
            {
                app.LoginAndDownload("G-RFAA");
                app.Download("G-RFAB");
                string list = app.Run("click maintenance_scan");
                Assert.Contains("(SelectRegTypeActivity)", list);
                Assert.Contains("G-RFAA - Cabin emergency equipment", list);
                // The list rows are the lines that start with "["; the index of G-RFAB's row among
                // them is the item number. For example, if G-RFAA is listed first, row is 1.
                int row = list.Split('\n').Where(l => l.Trim().StartsWith("[")).ToList().FindIndex(l => l.Contains("G-RFAB"));
                // G-RFAB's scan control asks for no aircraft confirmation: its scan opens at once
                Assert.Contains("(MultiScanActivity)", app.Run("item list " + row));
                // The selection is checked in the app's shared state, not only on the screen.
                Assert.Equal("G-RFAB", AppManager.Instance.Settings.SelectedReg);
                Assert.Equal("2001", AppManager.Instance.DataProvider.Aircraft.ScanControlId);
            }
        }

        [Fact]
        public void ShowScansSummarisesEachScanControlAndOpensTheOneChosen()
        {
            using (AppSession app = new AppSession())
            {
                app.LoginAndDownload("G-RFAA");
                app.Download("G-RFAB");
                string summary = app.Run("click show_scans");
                Assert.Contains("(ShowScanControlSummary)", summary);
                // Three pieces after the split means the text appears twice, once for each
                // downloaded control.
                Assert.Equal(3, summary.Split("Scanned: 0/4, Replaced: 0").Length);
                // IdKey of G-RFAA's entry in files.xml makes up the id of its row, "ll" followed
                // by the key.
                long idKey = AppManager.Instance.Settings.CurrentFiles.First(f => f.AircraftReg == "G-RFAA").IdKey;
                Assert.Contains("(CertifyScanActivity)", app.Run("click ll" + idKey));
                Assert.Equal("G-RFAA", AppManager.Instance.Settings.SelectedReg);
            }
        }

        // G-RFAA's scan control asks to confirm the aircraft: by an "OIN" TEI typed, or by the aircraft's RFID tag
        [Theory]
        [InlineData(false, "OIN G-RFAA", true)]
        [InlineData(false, "OIN G-RFAB", false)]
        [InlineData(false, "G-RFAA", false)]
        [InlineData(true, "G-RFAA", true)]
        [InlineData(true, "G-RFAB", false)]
        public void ConfirmAircraftAcceptsOnlyTheSelectedAircraft(bool fromTag, string given, bool confirmed)
        {
            using (AppSession app = new AppSession())
            {
                app.LoginAndDownload("G-RFAA");
                Assert.Contains("(ConfirmAircraftActivity)", app.Run("click maintenance_scan"));
                if (fromTag)
                {
                    app.PutInField(AircraftTag(given) + "\n" + EquipmentTag + "\n");
                    // The scan fills the field with whatever aircraft tag it reads, even a wrong
                    // one; the check comes on Next.
                    Assert.Contains("aircraftRegEditText  EditText  \"" + given + "\"", app.Run("click scanButton"));
                }
                else
                {
                    app.Run("type aircraftRegEditText " + given);
                }
                app.Run("click nextButton");
                if (confirmed)
                {
                    Assert.Contains("(MultiScanActivity)", app.Screen);
                }
                else
                {
                    Assert.Contains("Aircraft Reg. does not match the selected Reg.", app.Screen);
                    Assert.Contains("(EmCheckMainActivity)", app.Run("dialog OK"));
                }
            }
        }

        // two aircraft tags in range: the scan asks to restart, and OK scans again
        [Fact]
        public void TwoAircraftTagsInRangeAreScannedAgainOnOK()
        {
            using (AppSession app = new AppSession())
            {
                app.LoginAndDownload("G-RFAA");
                app.Run("click maintenance_scan");
                app.PutInField(AircraftTag("G-RFAA") + "\n" + AircraftTag("G-RFAB") + "\n");
                // With two aircraft tags, the scan reports the count instead of choosing one.
                Assert.Contains("Error: 2 tags in range", app.Run("click scanButton"));
                // The field is changed before OK, so the restarted scan finds the single G-RFAA
                // tag.
                app.PutInField(AircraftTag("G-RFAA") + "\n");
                Assert.Contains("aircraftRegEditText  EditText  \"G-RFAA\"", app.Run("dialog OK"));
            }
        }

        // an aircraft tag as the field file gives it: its EPC (header 3B, the company's aircraft tag filter 12, CAGE, no part number,
        // the registration as serial) and its user memory (a single-record TOC with the "OIN" TEI)
        static string AircraftTag(string reg)
        {
            // The 6-bit encoder takes the header bits, the filter 12 written as six bits, the CAGE
            // and the registration as serial. The tag line is then the EPC, a space, and the user
            // memory record.
            string epc = RfidUtils.encodeAs6BitHex("<B>00111011" + RfidUtils.intToBinaryString(12, 6) + "<C>#K1234\0" + reg, 16);
            return epc + " " + ReadModelTests.SingleRecordTag("OIN " + reg);
        }
    }
}
