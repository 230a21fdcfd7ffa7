/*
 * Drives the app through AppSession to check two features. The first looks up where a tag on the
 * downloaded aircraft was last placed, either by a typed serial or by a tag read from the reader
 * field. The second sets, shows and clears an aircraft's location on the server. The device
 * position and the location-services switch come from two environment variables. The tests that
 * set them put the old values back in a finally block, so later tests in the shared AppManager
 * collection see them unchanged.
 */
using System;
using System.IO;
using AeroCheckSharedLib.Utilities;
using Xunit;

namespace RfidAeroCheck.Tests
{
    // Last location of a tag on the downloaded aircraft, and an aircraft's location set, shown and cleared on the server
    [Collection("AppManager")]
    public class LocationTests
    {
        /// <summary>
        /// The app under test reads this as the device's current position, written as
        /// "latitude,longitude". With it unset, setting a location reports that no location was
        /// found.
        /// </summary>
        const string PositionVariable = "AEROCHECK_POSITION";
        /// <summary>
        /// The theory sets this to "0" to get the message that GPS or network services are not
        /// enabled.
        /// </summary>
        const string LocationEnabledVariable = "AEROCHECK_LOCATION_ENABLED";

        /// <summary>
        /// Logs in, downloads G-RFAA and opens the last-location screen. It asserts the
        /// registration header so that a failed download stops the test here. The caller disposes
        /// the returned session.
        /// </summary>
        static AppSession LastLocationOfGRfaa()
        {
            AppSession app = new AppSession();
            app.LoginAndDownload("G-RFAA");
            Assert.Contains("Aircraft Reg: G-RFAA", app.Run("click last_location"));
            return app;
        }

        [Fact]
        public void TypedSerialShowsTheTagsPositionAndExpiry()
        {
            using (AppSession app = LastLocationOfGRfaa())
            {
                // Typing the serial and pressing enter looks it up; 100002 is the seat 1B vest,
                // which has expired in the downloaded data.
                app.Run("type tailNo 100002", "enter tailNo");

                Assert.Contains("location  TextView  \"Adult life vest 100002 in location 1B.\"", app.Screen);
                Assert.Contains("Expiry Date: 31/01/2025", app.Screen);
                Assert.Contains("** This item has expired **", app.Screen);
            }
        }

        [Fact]
        public void TagReadFromTheReaderIsFoundByTheSerialInItsUserMemory()
        {
            using (AppSession app = LastLocationOfGRfaa())
            {
                // The field line is an EPC, a space and its user-memory hex. The serial inside
                // that memory finds the record, and the serial is then copied into the tailNo box.
                app.PutInField("3034000000000000000186A1 " + ReadModelTests.SingleRecordTag("MFR K1234*PNR P01074-101*SER 100001") + "\n");

                app.Run("click performScan");

                Assert.Contains("100001 in location 1A.", app.Screen);
                Assert.Contains("tailNo  EditText  \"100001\"", app.Screen);
            }
        }

        [Fact]
        public void LocationSetIsShownOnTheMapAndClearedLocationIsBlank()
        {
            // The old value is kept so the finally block can restore it even when an assertion
            // throws.
            string previous = Environment.GetEnvironmentVariable(PositionVariable);
            Environment.SetEnvironmentVariable(PositionVariable, "51.4700,-0.4543");
            try
            {
                using (AppSession app = new AppSession())
                {
                    app.Login();
                    // Set sends the position from the environment variable for the typed
                    // registration. Its success dialog must be dismissed before the next click.
                    app.Run("click locate_aircraft", "type aircraftRegEditText G-RFAB", "click setLocationButton");
                    Assert.Contains("Location send successfully!", app.Screen);

                    app.Run("dialog OK", "click showLocationButton");
                    Assert.Contains("(MapActivity)", app.Screen);
                    // The marker shows 51.47, not 51.4700, because the coordinate is printed as a
                    // number and trailing zeros drop.
                    Assert.Contains("marker G-RFAB at 51.47,-0.4543 (info shown)", app.Screen);

                    // Back leaves the map and returns to the locate screen before clearing.
                    app.Run("back", "click clearLocationButton");
                    Assert.Contains("Location cleared successfully!", app.Screen);

                    app.Run("dialog OK", "click showLocationButton");
                    // With the location cleared, Show stays on the locate screen instead of
                    // opening the map.
                    Assert.Contains("Location is blank.", app.Screen);
                    Assert.Contains("(LocateAircraftActivity)", app.Screen);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(PositionVariable, previous);
            }
        }

        /// <summary>
        /// The first case has no position at all. The second has a position but location services
        /// switched off. In both, set must fail with the given message.
        /// </summary>
        [Theory]
        [InlineData(null, null, "Location not found!")]
        [InlineData("51.47,-0.4543", "0", "GPS or Network services not enabled on this device!")]
        public void NoPositionIsReportedAndNothingIsSent(string position, string locationEnabled, string message)
        {
            string previousPosition = Environment.GetEnvironmentVariable(PositionVariable);
            string previousEnabled = Environment.GetEnvironmentVariable(LocationEnabledVariable);
            Environment.SetEnvironmentVariable(PositionVariable, position);
            Environment.SetEnvironmentVariable(LocationEnabledVariable, locationEnabled);
            try
            {
                using (AppSession app = new AppSession())
                {
                    app.Login();
                    // Clearing first means the final blank check shows the failed set sent
                    // nothing, rather than seeing a value left by an earlier test.
                    app.Run("click locate_aircraft", "type aircraftRegEditText G-RFAA", "click clearLocationButton", "dialog OK", "click setLocationButton");
                    Assert.Contains(message, app.Screen);

                    app.Run("dialog OK", "click showLocationButton");
                    Assert.Contains("Location is blank.", app.Screen);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable(PositionVariable, previousPosition);
                Environment.SetEnvironmentVariable(LocationEnabledVariable, previousEnabled);
            }
        }
    }
}
