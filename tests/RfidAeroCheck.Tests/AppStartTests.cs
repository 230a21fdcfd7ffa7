/*
 * End-to-end checks of the login path, run through an AppSession that takes text commands
 * ("click", "type", "menu", "dialog", "back") and hands back the current screen as text. Each
 * session starts at LoginActivity. Settings and company or server users are set up before logging
 * in. Assertions read either the screen text or files under the session's Home folder. A session
 * is disposed at the end of each test, and a later session given the same home sees what the
 * earlier one saved.
 */
using System.IO;
using Xunit;

namespace RfidAeroCheck.Tests
{
    /// <summary>
    /// xUnit does not run tests of one collection in parallel, so these tests never share the app
    /// at the same moment.
    /// </summary>
    [Collection("AppManager")]
    public class AppStartTests
    {
        [Fact]
        public void ProgramStartsAtLoginAndASampleUserReachesTheMainScreen()
        {
            using (AppSession app = new AppSession())
            {
                // Screen rows read as id, widget type and quoted text, separated by two spaces;
                // the activity name appears in brackets.
                Assert.Contains("(LoginActivity)", app.Screen);
                Assert.Contains("productVersionTextView  TextView  \"Version: 6.5.2\"", app.Screen);
                // Login with no arguments uses the session's sample user, whose name the main
                // screen then shows as MECH1.
                string screen = app.Login();
                Assert.Contains("(EmCheckMainActivity)", screen);
                Assert.Contains("\"MECH1\"", screen);
                Assert.Contains("SLED reader connected", screen);
            }
        }

        [Fact]
        public void LocateAircraftAndUserFeedbackAreShownOnlyWhereTheCompanyEnablesThem()
        {
            using (AppSession app = new AppSession())
            {
                // Company takes attribute name and value pairs and is called before Login, so the
                // flags are in place when the main screen is built.
                AppSession.Company("enableLocateAircraft", "N", "userFeedback", "N");
                string screen = app.Login();
                // The buttons stay on the screen but are marked [hidden] when the company flags
                // are N.
                Assert.Contains("locate_aircraft  Button  \"Locate Aircraft\"  [hidden]", screen);
                Assert.Contains("user_feedback  Button  \"User Feedback\"  [hidden]", screen);
            }
        }

        // data of the old company not yet uploaded: the login to another company asks before clearing it, and No keeps it
        [Fact]
        public void LoginToAnotherCompanyAsksBeforeClearingDataNotYetUploaded()
        {
            using (AppSession app = new AppSession())
            {
                app.LoginAndDownload("G-RFAB");
                // Feedback is typed and saved but not uploaded, then the user logs out, leaving
                // data that the login screen reports.
                app.Run("click user_feedback", "type userFeedBackEditText Placard loose", "click Button2", "click logoutButton");
                Assert.Contains("dataToUploadTextView  TextView  \"Data to upload\"", app.Screen);
                // The company code changes both on the server and in the settings typed next, so
                // the following login goes to a different company with the prompt flag Y.
                AppSession.Company("companyCode", "AEROCO2", "enableClearDataPromptOnLogin", "Y");
                app.Run("menu settings_menu_item", "type company_code AEROCO2", "back");
                // configure: false keeps the settings just typed instead of writing the default
                // ones.
                Assert.Contains("If you continue you will delete the data not yet uploaded", app.Login(configure: false));
                // Answering No keeps the old data; OK then finishes the login onto the main
                // screen.
                Assert.Contains("(EmCheckMainActivity)", app.Run("dialog No", "dialog OK"));
                // Both the downloaded scan control and the feedback must still exist after
                // choosing No.
                Assert.True(File.Exists(Path.Combine(app.Home, "Documents", "G-RFAB_2001_rfid.xml")));
                Assert.Contains("Placard loose", app.AppFile("userfeedback.xml"));
            }
        }

        [Fact]
        public void WrongPasswordIsRefusedWithTheServersMessage()
        {
            using (AppSession app = new AppSession())
            {
                string screen = app.Login("MECH1", "wrong");
                Assert.Contains("(LoginActivity)", screen);
                Assert.Contains("Invalid user ID or password", screen);
            }
        }

        [Fact]
        public void ForgotPasswordGivesTheMailedTemporaryPasswordAndRefusesTheOldOne()
        {
            using (AppSession app = new AppSession())
            {
                // A server-side user is created with password fgt1pass before the app is
                // configured.
                AppSession.ServerUser("FGT1", "password", "fgt1pass");
                // Configure writes the settings without logging in, so the forgot-password menu
                // can reach the server.
                app.Configure();
                Assert.Contains("A new password has been sent to FGT1.", app.Run("type usernameEditText FGT1", "menu forgot_password_menu_item"));
                // The temporary password is read as the fifth space-separated word of the mail the
                // server wrote for FGT1.
                string temporary = File.ReadAllText(Path.Combine(AppSession.ServerState, "mail", "FGT1.txt")).Trim().Split(' ')[4];
                app.Run("dialog OK");
                // After the reset, the old password is refused like any wrong one.
                Assert.Contains("Invalid user ID or password", app.Login("FGT1", "fgt1pass", false));
                app.Run("dialog OK");
                // The temporary password is accepted, but it leads to the password change screen
                // instead of the main screen.
                Assert.Contains("(ChangePasswordActivity)", app.Login("FGT1", temporary, false));
            }
        }

        [Fact]
        public void LoginNeedsUserPasswordAndServerSettings()
        {
            using (AppSession app = new AppSession())
            {
                // Checks run in order: an empty username is refused before the server settings are
                // looked at.
                Assert.Contains("Username is required.", app.Run("click loginButton"));
                app.Run("dialog OK", "type usernameEditText MECH1", "type passwordEditText mech1pass", "click loginButton");
                Assert.Contains("Please enter the server and company code in Settings.", app.Screen);
            }
        }

        [Fact]
        public void SettingsAreSavedAndShownAgainAfterARestart()
        {
            // Home is kept outside the first session so that the second session restarts on the
            // same folder.
            string home;
            using (AppSession app = new AppSession())
            {
                app.Configure();
                home = app.Home;
            }
            using (AppSession app = new AppSession(home: home))
            {
                // No configure here: the settings come only from what the first session saved.
                app.Login(configure: false);
                string screen = app.Run("menu settings_menu_item");
                Assert.Contains("(ViewSettingsActivity)", screen);
                // Matches with " +" accepts any run of spaces between the id, type and value
                // columns.
                Assert.Matches("ipvalue +EditText +\"127.0.0.1\"", screen);
                Assert.Matches("companycodevalue +EditText +\"AEROCO\"", screen);
                Assert.Matches("readertypevalue +EditText +\"SLED\"", screen);
            }
        }

        [Fact]
        public void SettingsRefuseAServerNameWithItsProtocol()
        {
            using (AppSession app = new AppSession())
            {
                app.Run("menu settings_menu_item", "type server_address http://127.0.0.1", "type company_code AEROCO", "type device_name HH01",
                    "type device_station LHR");
                string screen = app.Run("back");
                Assert.Contains("Do not include http/https prefix in Server Name.", screen);
                Assert.Contains("(ChangeSettingsActivity)", screen);
            }
        }
    }
}
