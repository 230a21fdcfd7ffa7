/*
 * Scan certification and upload, tested on G-RFAB after a maintenance scan of tags placed in the
 * reader's field. Scanned leaves a saved report on the main screen. Sign types a user id and PIN
 * on the certify screen. TraceId reads the trace id that the app wrote into the scan control file;
 * it is then used to find the server's copy of an upload. The server's user records and its
 * uploads folder are read directly to confirm what was stored.
 */
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace RfidAeroCheck.Tests
{
    // G-RFAB scan control 2001: CPT ...030D41, FO ...030D42 and ...030D44, G2 ...030D43; AEROCO requires certification, warns over 50% unscanned
    [Collection("AppManager")]
    public class CertifyUploadTests
    {
        /// <summary>
        /// Cpt and Fo are two of the four tags in the scan control. Passing both gives 2 of 4
        /// scanned (50% unscanned), and passing Cpt alone gives 1 of 4 (75%).
        /// </summary>
        const string Cpt = "303400000000000000030D41", Fo = "303400000000000000030D42";

        // logged in, G-RFAB downloaded and scanned with the tags in the field, the report saved: the main screen
        static AppSession Scanned(string field)
        {
            // The field string is handed to the session as the tags the reader will find during
            // the scan.
            AppSession app = new AppSession(field);
            app.LoginAndDownload("G-RFAB");
            // Start, wait 1.5 s, stop, finish, acknowledge, save and confirm; the assert that
            // follows ensures each caller begins on the main screen.
            app.Run("click maintenance_scan", "click StartButton", "wait 1500", "click StopButton", "click DoneButton", "dialog OK", "click save_btn", "dialog Yes");
            Assert.Contains("(EmCheckMainActivity)", app.Screen);
            return app;
        }

        static string Sign(AppSession app, string user, string pin)
        {
            // The half-second wait lets the signing reach the server before the screen is read.
            return app.Run("type userIdEditText " + user, "type pinEditText " + pin, "click signButton", "wait 500");
        }

        static string TraceId(AppSession app)
        {
            // Group 1 captures the T-prefixed digits of the traceId attribute in the downloaded
            // scan control file.
            return Regex.Match(app.AppFile("G-RFAB_2001_rfid.xml"), "traceId=\"(T\\d+)\"").Groups[1].Value;
        }

        [Fact]
        public void SecondUserCertifiesTheScanAndAWrongPinIsRefused()
        {
            using (AppSession app = Scanned(Cpt + " " + Fo))
            {
                // "#3" clicks the third clickable row of the scan summary, which opens
                // certification for this scan.
                app.Run("click show_scans", "click #3");
                Assert.Contains("(CertifyScanActivity)", app.Screen);
                // A wrong PIN leaves files.xml with scanCertified N, so nothing is marked before a
                // successful sign.
                Assert.Contains("Scan certification failed!", Sign(app, "INSP1", "9999"));
                Assert.Contains("scanCertified=\"N\"", app.AppFile("files.xml"));
                app.Run("dialog OK");
                // The right PIN returns to the main screen and records both scanCertified Y and
                // the Signed status.
                Assert.Contains("(EmCheckMainActivity)", Sign(app, "INSP1", "2222"));
                Assert.Contains("scanCertified=\"Y\"", app.AppFile("files.xml"));
                Assert.Contains("status=\"Signed\"", app.AppFile("files.xml"));
            }
        }

        [Fact]
        public void CertifyingUserWhomTheServerAsksToChangeThePinChangesItFirst()
        {
            using (AppSession app = Scanned(Cpt + " " + Fo))
            {
                // CERT2 exists only on the server, flagged to change the PIN but not the password.
                AppSession.ServerUser("CERT2", "password", "cert2pass", "pin", "4444", "changePasswordOnLogin", "N", "changePinOnLogin", "Y");
                app.Run("click show_scans", "click #3");
                // Signing with the current PIN first opens the change screen, with the username
                // already filled in.
                Assert.Contains("logonUsernameEditText  EditText  \"CERT2\"", Sign(app, "CERT2", "4444"));
                app.Run("type logonOldPasswordEditText 4444", "type logonNewPasswordEditText 6666", "type logonConfirmPasswordEditText 6666", "click updateButton", "wait 500");
                Assert.Contains("(EmCheckMainActivity)", app.Screen);
                // ServerUser with a single argument returns the stored user element, so the new
                // PIN and the cleared flag are read from the server.
                Assert.Equal("6666", (string)AppSession.ServerUser("CERT2").Attribute("pin"));
                Assert.Equal("N", (string)AppSession.ServerUser("CERT2").Attribute("changePinOnLogin"));
                // Once the PIN change is done, the scan is signed off without signing again.
                Assert.Contains("status=\"Signed\"", app.AppFile("files.xml"));
            }
        }

        [Fact]
        public void LoginAskedToChangePasswordAndPinKeepsTheNewOnesAndRefusesAMismatchedConfirmation()
        {
            // The field tags are given, but the scan needs them only after the password and PIN
            // changes.
            using (AppSession app = new AppSession(Cpt + " " + Fo))
            {
                AppSession.ServerUser("CHG1", "password", "chg1pass", "pin", "3333", "changePasswordOnLogin", "Y", "changePinOnLogin", "Y");
                Assert.Contains("(ChangePasswordActivity)", app.Login("CHG1", "chg1pass"));
                // A mismatched confirmation is refused on the client, and the server password
                // stays unchanged.
                app.Run("type logonOldPasswordEditText chg1pass", "type logonNewPasswordEditText newpass1", "type logonConfirmPasswordEditText newpass2", "click updateButton");
                Assert.Contains("New passwords do not match.", app.Screen);
                Assert.Equal("chg1pass", (string)AppSession.ServerUser("CHG1").Attribute("password"));
                // Only the confirmation is retyped; the old and new password fields keep what was
                // typed before.
                app.Run("dialog OK", "type logonConfirmPasswordEditText newpass1", "click updateButton", "wait 500");
                Assert.Contains("(ChangePinActivity)", app.Screen);
                // The PIN change follows the password change and uses the same field ids.
                app.Run("type logonOldPasswordEditText 3333", "type logonNewPasswordEditText 5555", "type logonConfirmPasswordEditText 5556", "click updateButton");
                Assert.Contains("New pins do not match.", app.Screen);
                app.Run("dialog OK", "type logonConfirmPasswordEditText 5555", "click updateButton", "wait 500");
                Assert.Contains("(EmCheckMainActivity)", app.Screen);
                Assert.Equal("newpass1", (string)AppSession.ServerUser("CHG1").Attribute("password"));
                Assert.Equal("5555", (string)AppSession.ServerUser("CHG1").Attribute("pin"));

                // the PIN change asked at login is done: another user certifies without being asked to change his
                app.Download("G-RFAB");
                // Same scan sequence as Scanned, run inside this session after the extra download.
                app.Run("click maintenance_scan", "click StartButton", "wait 1500", "click StopButton", "click DoneButton", "dialog OK", "click save_btn", "dialog Yes");
                app.Run("click show_scans", "click #3");
                Assert.Contains("(EmCheckMainActivity)", Sign(app, "INSP1", "2222"));
            }
        }

        [Fact]
        public void FeedbackIsKeptForEachScanControlAfterARestartAndCleared()
        {
            string home;
            // Feedback saved in one session must survive a restart on the same home.
            using (AppSession app = new AppSession())
            {
                app.LoginAndDownload("G-RFAB");
                app.Run("click user_feedback", "type userFeedBackEditText Galley G2 placard loose", "click Button2");
                home = app.Home;
            }
            using (AppSession app = new AppSession(home: home))
            {
                app.Login(configure: false);
                // The saved text is shown again when the feedback screen reopens after the
                // restart.
                Assert.Contains("\"Galley G2 placard loose\"", app.Run("click user_feedback"));
                // Button1 closes the feedback without changes.
                app.Run("click Button1");
                app.Download("G-RFAA");
                // "item list 1" chooses G-RFAA's scan control, so the feedback is stored under
                // that control's key.
                app.Run("click user_feedback", "item list 1", "type userFeedBackEditText Seat 1A cover torn", "click Button2");
                // userfeedback.xml keys each entry by registration and scan control id, with one
                // element for each control.
                Assert.Contains("<userFeedback key=\"G-RFAB_2001\">Galley G2 placard loose</userFeedback>", app.AppFile("userfeedback.xml"));
                Assert.Contains("<userFeedback key=\"G-RFAA_1001\">Seat 1A cover torn</userFeedback>", app.AppFile("userfeedback.xml"));
                // "item list 0" chooses G-RFAB's control; clearing and saving removes its entry
                // from the file.
                app.Run("click user_feedback", "item list 0", "click btnClear", "click Button2");
                Assert.DoesNotContain("G-RFAB_2001", app.AppFile("userfeedback.xml"));
            }
        }

        [Fact]
        public void UploadCertifiesFirstAndTheServerKeepsTheScanAndItsStatus()
        {
            using (AppSession app = Scanned(Cpt + " " + Fo))
            {
                // Upload is asked for before certification, so the certify screen comes first.
                app.Run("click user_feedback", "type userFeedBackEditText Placard loose", "click Button2", "click upload_results");
                Assert.Contains("(CertifyScanActivity)", app.Screen);
                Sign(app, "INSP1", "2222");
                // Once signed, the upload continues without another click and shows its result
                // message.
                Assert.Contains("\"G-RFAB Cockpit and galley equipment uploaded. Equipment modified: 0, signed off: 1.\"", app.Screen);
                string upload = File.ReadAllText(Path.Combine(AppSession.ServerState, "uploads", TraceId(app) + ".xml"));
                Assert.Contains("scanCertificationUser=\"INSP1\"", upload);
                Assert.Contains("totalEquipment=\"4\"", upload);
                // The feedback is stored URL-encoded, with the space written as %20.
                Assert.Contains("userFeedbackText=\"Placard%20loose\"", upload);
                Assert.Contains("epcHex=\"" + Fo + "\" action=\"S\"", upload);
                // At 2 of 4 unscanned the 50% warning is not passed, so no mechanic confirmation
                // is recorded.
                Assert.DoesNotContain("missingTagsConfirmed", upload);
            }
        }

        [Theory]
        [InlineData(null, "(EmCheckMainActivity)")]
        [InlineData("wrongpass", "(SOLRADEX-3002) Incorrect password for an upload with missing tags")]
        [InlineData("mech1pass", "uploaded. Equipment modified: 0, signed off: 1.")]
        public void UploadWithTooManyUnscannedItemsAsksForTheMechanicsPassword(string password, string expected)
        {
            // With only Cpt scanned, 3 of 4 items are unscanned: 75%, over the company's 50%.
            using (AppSession app = Scanned(Cpt))
            {
                app.Run("click upload_results");
                Sign(app, "INSP1", "2222");
                Assert.Contains("\"75% Items unscanned\"", app.Screen);
                // The warning fills in the logged-in mechanic, MECH1.
                Assert.Contains("editTxtMechanic  EditText  \"MECH1\"", app.Screen);
                // With no password, the test clicks Button01 and waits; otherwise it types into
                // TextView01 and clicks Button02. Both paths then wait half a second.
                app.Run(password == null ? "click Button01" : "type TextView01 " + password, password == null ? "wait 100" : "click Button02", "wait 500");
                Assert.Contains(expected, app.Screen);
                string upload = Path.Combine(AppSession.ServerState, "uploads", TraceId(app) + ".xml");
                // Only the correct password produces an upload file on the server; a refused or
                // cancelled warning leaves none.
                Assert.Equal(password == "mech1pass", File.Exists(upload));
                if (File.Exists(upload))
                {
                    // An upload sent past the warning is marked missingTagsConfirmed Y.
                    Assert.Contains("missingTagsConfirmed=\"Y\"", File.ReadAllText(upload));
                }
            }
        }
    }
}
