/*
 * Checks how the shared library builds server URLs and request parameter strings from AppManager
 * settings and the company configuration. The constructor sets a settings company code and a
 * different configuration company code, so each assertion shows which code a builder uses.
 * Scan-control, image and location requests take the configuration's code, while the password
 * change and the local image name take the settings code.
 */
using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using Xunit;

namespace RfidAeroCheck.Tests
{
    [Collection("AppManager")]
    public class SharedLibUrlTests
    {
        public SharedLibUrlTests()
        {
            SharedLibState.Reset();
            AppManager.Instance.Settings.Protocol = "http://";
            AppManager.Instance.Settings.ServerAddress = "127.0.0.1:8080";
            AppManager.Instance.Settings.CompanyCode = "ACME";
            AppManager.Instance.DataProvider.CompanyConfig.CompanyCode = "ACME Air";
        }

        [Fact]
        public void ServerUrlsAreBuiltFromSettingsAndServerVersion()
        {
            // The older server version gets bare endpoint URLs. Newer ones append a client version
            // segment, followed by the scan-control segment only when the second argument is not
            // null.
            EltemexUtilShared.initServerUrls("4.7.0", "S1");
            Assert.Equal("http://127.0.0.1:8080/emcheck/handheld/downloadScanControlList", EltemexUtilShared.DownloadScanControlListURL);
            EltemexUtilShared.initServerUrls("4.8.0", "S1");
            Assert.Equal("http://127.0.0.1:8080/emcheck/handheld/downloadScanControlList/6.5.2/S1", EltemexUtilShared.DownloadScanControlListURL);
            EltemexUtilShared.initServerUrls("5.0", null);
            Assert.Equal("http://127.0.0.1:8080/emcheck/handheld/changePin/6.5.2", EltemexUtilShared.ChangePinURL);
        }

        [Fact]
        public void ScanControlRequestEncodesEachValueAndJoinsThemWithAmpersands()
        {
            AppManager.Instance.Settings.DeviceType = "Android";
            AppManager.Instance.Settings.DeviceUid = "uid-1";
            AppManager.Instance.Settings.DeviceName = "Pixel 7";
            AppManager.Instance.Settings.DeviceOsVersion = "14";
            AppManager.Instance.Settings.DeviceStation = "Hangar 2";
            // Each value is percent-encoded (a space becomes %20) and joined with '&'. The device
            // fields from settings follow the four arguments.
            Assert.Equal("ACME%20Air&J%20Smith&SC%201&G-ABCD&S&Android&uid-1&Pixel%207&14&Hangar%202",
                EltemexUtilShared.buildDownloadScanControlParameters("J Smith", "SC 1", "G-ABCD", "S"));
            Assert.Equal("ACME&J%20Smith&old&new", EltemexUtilShared.buildChangePasswordParameters("J Smith", "old", "new"));
        }

        [Fact]
        public void GuiImageUrlAndLocalNameCarryCompanyRegAndScanControl()
        {
            EltemexUtilShared.initServerUrls("4.7.0", null);
            // The path is company, scan control, registration, "W" plus width, then name and
            // extension, each encoded. The local file name is "IMG_" followed by code,
            // registration and scan control joined with underscores.
            Assert.Equal("http://127.0.0.1:8080/emcheck/handheld/lopatagimages/ACME%20Air/SC1/G-ABCD/W1080/cfg%201.png",
                EltemexUtilShared.buildGuiImageURL(1080, "SC1", "G-ABCD", "cfg 1", "png"));
            Assert.Equal("IMG_ACME_G-ABCD_SC1.png", EltemexUtilShared.buildGuiImageFileName("G-ABCD", "SC1", "png"));
        }

        [Theory]
        [InlineData("set", "ACME%20Air&J%20Smith&G-ABCD&Bay%204")]
        [InlineData("get", "ACME%20Air&J%20Smith&G-ABCD")]
        public void AircraftLocationRequestCarriesTheLocationOnlyWhenSetting(string operation, string expected)
        {
            // Only the "set" operation appends the location.
            Assert.Equal(expected, EltemexUtilShared.buildAircraftLocationListParameters("J Smith", "G-ABCD", operation, "Bay 4"));
        }
    }
}
