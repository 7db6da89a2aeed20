/*
 * Tracks a GPS receiver and turns its last valid position into map links and text messages.
 * Opening the device subscribes to location and device-state events, and those handlers push
 * readings to the form and remember the last valid latitude and longitude as text. The open-map
 * and send actions read those stored strings, so they only work after at least one valid fix has
 * arrived. createSendingMessage builds its text from the template picked through sendingOption.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Microsoft.WindowsMobile;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Samples.Location;
using Microsoft.WindowsMobile.Forms;
using Microsoft.Win32;

namespace MyPosition
{
    public class MainControl
    {

        /// <summary>
        /// When true, the options, SMS and email forms open even without coordinates.
        /// </summary>
        private bool debug = false;

        private Gps gps = null;
        private OutlookSession outlookSession = null;

        private GpsForm gpsForm;
        private AboutForm aboutForm;
        private OptionsForm optionsForm;
        private SendSmsForm sendSmsForm;
        private SendEmailForm sendEmailForm;

        /// <summary>
        /// Both default to 1, so createSendingMessage produces the plain coordinate text unless a
        /// different option is set.
        /// </summary>
        private int sendByValue = 1;
        private int sendingOptionValue = 1;

        private string newline = "\r\n";

        /// <summary>
        /// Hold the last valid reading as text in the current culture's number format. They stay
        /// empty until the first valid fix, and an invalid fix later does not clear them.
        /// </summary>
        private string latitude = string.Empty;
        private string longitude = string.Empty;

        private string convertedLatitude = string.Empty;
        private string convertedLongitude = string.Empty;

        private string convertedPosition = string.Empty;

        /// <summary>
        /// The static map link is built as path1 + position + path2 + position + path3, with the
        /// position placed as both the centre and the marker.
        /// </summary>
        private string googleStaticMapPath1 = "http://maps.google.com/staticmap?center=";
        private string googleStaticMapPath2 = "&zoom=15&size=400x400&markers=";
        private string googleStaticMapPath3 = ",greeng&key=YOUR_GOOGLE_MAPS_API_KEY";
        /// <summary>
        /// The maps link inserts the same position three times: as the query, after path2 and after
        /// path3.
        /// </summary>
        private string googleMapsMapPath1 = "http://maps.google.com/maps?f=q&source=s_q&hl=da&geocode=&q=";
        private string googleMapsMapPath2 = "&sll=";
        private string googleMapsMapPath3 = "&sspn=";
        private string googleMapsMapPath4 = "&ie=UTF8&z=16";

        public MainControl(GpsForm gpsForm)
        {
            this.gpsForm = gpsForm;
            gps = new Gps();
            // The Gps object was just created, so this call takes the opening branch and starts
            // event delivery.
            handleGpsDevice();
        }

        /// <summary>
        /// Toggles the device. When it is closed, handlers are attached before Open, so events
        /// raised while it opens reach the form. When it is open, handlers are detached before
        /// Close and every reading on the form is blanked.
        /// </summary>
        private void handleGpsDevice()
        {
            if (!gps.Opened)
            {
                gps.DeviceStateChanged += new DeviceStateChangedEventHandler(this.gps_DeviceStateChanged);
                gps.LocationChanged += new LocationChangedEventHandler(this.gps_LocationChanged);
                gps.Open();
            }
            else
            {
                gps.DeviceStateChanged -= new DeviceStateChangedEventHandler(this.gps_DeviceStateChanged);
                gps.LocationChanged -= new LocationChangedEventHandler(this.gps_LocationChanged);
                gps.Close();
                gpsForm.setLatitudeData("");
                gpsForm.setLongitudeData("");
                gpsForm.setSatellitesData("");
                gpsForm.setSpeedData("");
                gpsForm.setTimeData("");
            }
        }

        /// <summary>
        /// Each field is checked on its own. A valid value is shown, and an invalid one blanks only
        /// that field on the form. Only latitude and longitude are kept for later use.
        /// </summary>
        private void gps_LocationChanged(object sender, LocationChangedEventArgs args)
        {
            GpsPosition pos = args.Position;

            if (pos.LatitudeValid)
            {
                latitude = pos.Latitude.ToString();
                gpsForm.setLatitudeData(latitude);
            }
            else
            {
                gpsForm.setLatitudeData("");
            }

            if (pos.LongitudeValid)
            {
                longitude = pos.Longitude.ToString();
                gpsForm.setLongitudeData(longitude);
            }
            else
            {
                gpsForm.setLongitudeData("");
            }

            if (pos.SatellitesInViewValid)
            {
                gpsForm.setSatellitesData(pos.SatellitesInViewCount.ToString());
            }
            else
            {
                gpsForm.setSatellitesData("");
            }

            // Speed is shown only when satellites are in view, so a zero count hides it even if it
            // is flagged valid.
            if (pos.SpeedValid && pos.SatellitesInViewCount > 0)
            {
                // Speed is multiplied by 1.852 to give km/h. For example, 10 × 1.852 gives "18.52
                // km/h".
                gpsForm.setSpeedData((pos.Speed * 1.852).ToString() + " km/h");
            }
            else
            {
                gpsForm.setSpeedData("");
            }

            if (pos.TimeValid)
            {
                gpsForm.setTimeData(pos.Time.ToString() + " UTC");
            }
            else
            {
                gpsForm.setTimeData("");
            }
        }

        private void gps_DeviceStateChanged(object sender, DeviceStateChangedEventArgs args)
        {
            GpsDeviceState device = args.DeviceState;
            gpsForm.setGpsDeviceInfo(device.FriendlyName);
            gpsForm.setGpsStateInfo(device.DeviceState.ToString());
            gpsForm.setGpsServiceInfo(device.ServiceState.ToString());
        }

        /// <summary>
        /// Creates the session on first request and hands the same instance to every later caller.
        /// </summary>
        public OutlookSession getOutlookSession()
        {
            if(outlookSession == null) {
                outlookSession = new OutlookSession();
            }
            return outlookSession;
        }

        public void showAboutForm() {
            aboutForm = new AboutForm();
            aboutForm.Show();
        }

        /// <summary>
        /// Opens the static map in the program registered for HTML files. It does nothing when no
        /// position has been stored yet.
        /// </summary>
        public void showOnMap()
        {
            if (latitude.Length > 0 && longitude.Length > 0)
            {
                RegistryKey myKey = null;
                bool failedKeyFind = false;
                try
                {
                    myKey = Registry.ClassesRoot.OpenSubKey(@"htmlfile\Shell\Open\Command", true);
                    if (myKey != null)
                    {
                        string openProgramPath = (string)myKey.GetValue("");
                        myKey.Close();

                        if (openProgramPath.Length > 0)
                        {
                            // The command is expected to start with a quoted path. The first
                            // character is dropped and the text is cut at the next quote. For
                            // example, "\Windows\iexplore.exe" %1 gives \Windows\iexplore.exe. If
                            // no closing quote exists, IndexOf returns -1, Substring throws, and
                            // the catch shows the error.
                            openProgramPath = openProgramPath.Substring(1, openProgramPath.Length - 1);
                            int closingQuote = openProgramPath.IndexOf('"', 0, openProgramPath.Length);
                            openProgramPath = openProgramPath.Substring(0, closingQuote);

                            // ToString may use a comma as the decimal separator, for example
                            // "55,6761", which becomes "55.6761". These lines overwrite the stored
                            // fields, which the next location event replaces again.
                            latitude = latitude.Replace(",", ".");
                            longitude = longitude.Replace(",", ".");
                            convertedPosition = latitude + "," + longitude;

                            string openPath = googleStaticMapPath1 + convertedPosition + googleStaticMapPath2 + convertedPosition + googleStaticMapPath3;

                            Process.Start(openProgramPath, openPath);
                        }
                        else
                        {
                            failedKeyFind = true;
                        }
                    }
                    else
                    {
                        failedKeyFind = true;
                    }

                    // Covers a missing key and an empty value. Exceptions, including a null
                    // default value, go to the catch instead.
                    if (failedKeyFind)
                    {
                        MessageBox.Show("Unable to show map.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Unable to show map.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }
            }
        }

        public void showOptionsForm()
        {
            // Requires more than one character in each coordinate, which is stricter than the
            // check in showOnMap. The same rule guards the SMS and email forms.
            if ((latitude.Length > 1 && longitude.Length > 1) || debug)
            {
                optionsForm = new OptionsForm(this);
                optionsForm.Show();
            }
            else
            {
                MessageBox.Show("No valid GPS coordinates.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        public void showSendSmsForm()
        {
            if ((latitude.Length > 1 && longitude.Length > 1) || debug)
            {
                sendSmsForm = new SendSmsForm(this);
                sendSmsForm.Show();
            }
            else
            {
                MessageBox.Show("No valid GPS coordinates.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        public void showSendEmailForm()
        {
            if ((latitude.Length > 1 && longitude.Length > 1) || debug)
            {
                sendEmailForm = new SendEmailForm(this);
                sendEmailForm.Show();
            }
            else
            {
                MessageBox.Show("No valid GPS coordinates.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Detaches the handlers so no event reaches the form after shutdown. It leaves the
        /// displayed values as they are, unlike the closing branch of handleGpsDevice.
        /// </summary>
        public void closeGps()
        {
            if (gps.Opened)
            {
                gps.DeviceStateChanged -= new DeviceStateChangedEventHandler(this.gps_DeviceStateChanged);
                gps.LocationChanged -= new LocationChangedEventHandler(this.gps_LocationChanged);
                gps.Close();
            }
        }

        public int sendBy
        {
            get
            {
                return sendByValue;
            }
            set
            {
                sendByValue = value;
            }
        }

        /// <summary>
        /// Write-only. Its value is read only in createSendingMessage to pick the template.
        /// </summary>
        public int sendingOption
        {
            set
            {
                sendingOptionValue = value;
            }
        }

        /// <summary>
        /// Uses dot-separated copies of the stored coordinates and leaves latitude and longitude
        /// unchanged. For example, "55,6761" and "12,5683" give the position "55.6761,12.5683".
        /// </summary>
        public string createSendingMessage()
        {
            string msg = string.Empty;
            convertedLatitude = latitude.Replace(",", ".");
            convertedLongitude = longitude.Replace(",", ".");
            convertedPosition = convertedLatitude + "," + convertedLongitude;

            // 1 gives labelled coordinates, 2 the static map link, 3 the maps search link, and 4
            // an SOS text with coordinates. Any other value returns an empty string.
            if (sendingOptionValue == 1)
            {
                msg = "My Position: " + newline +
                    "Latitude: " + convertedLatitude + newline +
                    "Longitude: " + convertedLongitude;
            }
            else if (sendingOptionValue == 2)
            {
                msg = "My Position: " + newline +
                    googleStaticMapPath1 + convertedPosition + googleStaticMapPath2 + convertedPosition + googleStaticMapPath3;
            }
            else if (sendingOptionValue == 3)
            {
                msg = "My Position" + newline +
                    googleMapsMapPath1 + convertedPosition + googleMapsMapPath2 + convertedPosition + googleMapsMapPath3 + convertedPosition + googleMapsMapPath4;
            }
            else if (sendingOptionValue == 4)
            {
                msg = "SOS. I need help." + newline + newline +
                  "My Position: " + newline +
                  "Latitude: " + convertedLatitude + newline +
                  "Longitude: " + convertedLongitude;
            }
            else
            {
                msg = "";
            }

            return msg;
        }
    }
}
