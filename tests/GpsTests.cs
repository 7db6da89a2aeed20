/*
 * Drives the main GPS window over a device folder whose gps.txt each test fills through Start, and
 * checks the labels it shows and what its menus do: the messages they open, the browser they start
 * and the error boxes they raise. Fix is the one valid fix most tests use.
 */
using System;
using System.Globalization;
using Xunit;

namespace MyPosition.Tests
{
    public class GpsTests : Ui
    {
        [Fact]
        public void ShowsTheDeviceAndEachFix()
        {
            GpsForm form = Start(Fix);
            Assert.Equal("Stand-in GPS", Text(form, "gpsDeviceValueLabel"));
            Assert.Equal("On", Text(form, "gpsStateValueLabel"));
            Assert.Equal("On", Text(form, "gpsServiceStateValueLabel"));
            // Expected values go through the current culture's ToString, so the check holds
            // whatever decimal separator the machine uses.
            Assert.Equal(55.5.ToString(), Text(form, "latitudeValueLabel"));
            Assert.Equal(12.25.ToString(), Text(form, "longitudeValueLabel"));
            Assert.Equal("7", Text(form, "satellitesValueLabel"));
            // The fix's speed of 10 knots shows in km/h: 10 × 1.852 = 18.52.
            Assert.Equal(18.52.ToString() + " km/h", Text(form, "speedValueLabel"));
            Assert.Equal(new DateTime(2026, 12, 14, 9, 30, 0).ToString() + " UTC", Text(form, "timeValueLabel"));
        }

        [Fact]
        public void BlanksWhatIsNotValidAndMapsTheLastValidFix()
        {
            // The second fix has only a speed, so every other field is not valid; it arrives a
            // second after the first, hence the wait for the time label to go blank.
            GpsForm form = Start(Fix, ";;;10;");
            WaitFor(() => Text(form, "timeValueLabel") == "");
            Assert.Equal("", Text(form, "latitudeValueLabel"));
            Assert.Equal("", Text(form, "longitudeValueLabel"));
            Assert.Equal("", Text(form, "satellitesValueLabel"));
            // A speed is shown only with satellites in view.
            Assert.Equal("", Text(form, "speedValueLabel"));
            Click(form, "Send By", "SMS");
            Click(Open<OptionsForm>(), "Next");
            // What is sent still carries the first fix's coordinates, the last ones that were
            // valid.
            Assert.Contains("Latitude: 55.5\r\nLongitude: 12.25", Send(Open<SendSmsForm>(), "+4511111111"));
        }

        [Fact]
        public void ShowOnMapStartsTheRegisteredBrowserWithDotsInTheCoordinates()
        {
            string recorded = RegisterRecorder();
            // Danish culture writes decimals with a comma, so the dots expected below show the map
            // address does not follow the culture; the finally block resets it for the tests
            // after.
            CultureInfo.DefaultThreadCurrentCulture = new CultureInfo("da-DK");
            try
            {
                GpsForm form = Start(Fix);
                Assert.Null(Dismiss(() => Click(form, "Menu", "Show on map")));
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
            // The browser is a process of its own, so its file can appear some time after the
            // click.
            WaitFor(() => System.IO.File.Exists(recorded));
            Assert.Equal("http://maps.google.com/staticmap?center=55.5,12.25&zoom=15&size=400x400&markers=55.5,12.25,greeng&key=YOUR_GOOGLE_MAPS_API_KEY",
                System.IO.File.ReadAllText(recorded).Trim());
        }

        [Fact]
        public void ShowOnMapWithNoBrowserRegisteredSaysSo()
        {
            RegisterBrowser(null);
            GpsForm form = Start(Fix);
            Assert.Equal("Error", Dismiss(() => Click(form, "Menu", "Show on map")));
        }

        [Fact]
        public void WithoutAFixNothingIsSentOrShown()
        {
            // With no fixes, Start waits only for the device state, not for a time.
            GpsForm form = Start();
            Assert.Equal("Error", Dismiss(() => Click(form, "Send By", "SMS")));
            Assert.Equal("Error", Dismiss(() => Click(form, "Send By", "Email")));
            Assert.Equal("Error", Dismiss(() => Click(form, "Menu", "SOS")));
            RegisterRecorder();
            Assert.Null(Dismiss(() => Click(form, "Menu", "Show on map")));
            Assert.Null(Open<OptionsForm>());
            Assert.Null(Open<SendSmsForm>());
            Assert.Null(Open<SendEmailForm>());
        }
    }
}
