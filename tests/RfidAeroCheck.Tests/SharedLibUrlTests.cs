using AeroCheckSharedLib;
using AeroCheckSharedLib.Utilities;
using Xunit;

namespace RfidAeroCheck.Tests
{
    [Collection("AppManager")]
    public class SharedLibUrlTests
    {
        [Fact]
        public void ServerUrlsAreBuiltFromSettingsAndServerVersion()
        {
            AppManager.Instance.Settings.Protocol = "http://";
            AppManager.Instance.Settings.ServerAddress = "127.0.0.1:8080";
            EltemexUtilShared.initServerUrls("4.7.0", "S1");
            Assert.StartsWith("http://127.0.0.1:8080/", EltemexUtilShared.DownloadScanControlListURL);
            EltemexUtilShared.initServerUrls("4.8.0", "S1");
            Assert.EndsWith("/6.5.2/S1", EltemexUtilShared.DownloadScanControlListURL);
        }
    }
}
