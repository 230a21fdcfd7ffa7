using Xunit;

namespace RfidAeroCheck.Tests
{
    [Collection("AppManager")]
    public class DownloadTests
    {
        [Fact]
        public void TypedRegistrationDownloadsItsScanControlPartsAndImage()
        {
            using (AppSession app = new AppSession())
            {
                app.Login();
                Assert.Contains("(EmCheckMainActivity)", app.Download("G-RFAA"));
                Assert.Contains("scanControlId=\"1001\"", app.AppFile("G-RFAA_1001_rfid.xml"));
                Assert.Contains("P01074-101", app.AppFile("G-RFAA_1001_parts.xml"));
                Assert.Contains("aircraftReg=\"G-RFAA\"", app.AppFile("files.xml"));
            }
        }
    }
}
