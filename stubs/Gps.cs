// Stand-in for the phone's GPS driver: a plain replacement for the device that plays back the
// fixes of DEVICE_DIR/gps.txt, one a second, from a thread of its own.
using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Microsoft.WindowsMobile.Samples.Location
{
    public delegate void DeviceStateChangedEventHandler(object sender, DeviceStateChangedEventArgs args);

    public delegate void LocationChangedEventHandler(object sender, LocationChangedEventArgs args);

    public enum GpsState
    {
        Off,
        On
    }

    public class GpsDeviceState
    {
        public string FriendlyName { get; internal set; }
        public GpsState DeviceState { get; internal set; }
        public GpsState ServiceState { get; internal set; }
    }

    public class DeviceStateChangedEventArgs : EventArgs
    {
        public GpsDeviceState DeviceState { get; internal set; }
    }

    public class GpsPosition
    {
        public double Latitude { get; internal set; }
        public bool LatitudeValid { get; internal set; }
        public double Longitude { get; internal set; }
        public bool LongitudeValid { get; internal set; }
        public int SatellitesInViewCount { get; internal set; }
        public bool SatellitesInViewValid { get; internal set; }
        public double Speed { get; internal set; }
        public bool SpeedValid { get; internal set; }
        public DateTime Time { get; internal set; }
        public bool TimeValid { get; internal set; }
    }

    public class LocationChangedEventArgs : EventArgs
    {
        public GpsPosition Position { get; internal set; }
    }

    public class Gps
    {
        private ManualResetEvent closed = new ManualResetEvent(true);

        public event DeviceStateChangedEventHandler DeviceStateChanged;
        public event LocationChangedEventHandler LocationChanged;

        public bool Opened
        {
            get { return !closed.WaitOne(0); }
        }

        public void Open()
        {
            string[] fixes = File.ReadAllLines(Device.File("gps.txt"));
            ManualResetEvent stop = new ManualResetEvent(false);
            closed = stop;
            Thread driver = new Thread(() => Run(fixes, stop));
            driver.IsBackground = true;
            driver.Start();
        }

        /// <summary>
        /// Stops the driver's thread without waiting for it: it may be inside a handler, waiting on
        /// the thread that calls Close.
        /// </summary>
        public void Close()
        {
            closed.Set();
        }

        private void Run(string[] fixes, WaitHandle stop)
        {
            GpsDeviceState device = new GpsDeviceState();
            device.FriendlyName = "Stand-in GPS";
            device.DeviceState = GpsState.On;
            device.ServiceState = GpsState.On;
            DeviceStateChangedEventHandler stateChanged = DeviceStateChanged;
            if (stateChanged != null)
            {
                DeviceStateChangedEventArgs args = new DeviceStateChangedEventArgs();
                args.DeviceState = device;
                stateChanged(this, args);
            }

            for (int i = 0; i < fixes.Length; i++)
            {
                // The stub plays back each fix one second after the previous and its thread ends
                // after the last, so DeviceStateChanged fires once and LocationChanged then stops;
                // the sample's Gps raises them whenever its driver reports new state or data.
                if (stop.WaitOne(i > 0 ? 1000 : 0))
                {
                    return;
                }
                LocationChangedEventHandler locationChanged = LocationChanged;
                if (locationChanged != null)
                {
                    LocationChangedEventArgs args = new LocationChangedEventArgs();
                    args.Position = Parse(fixes[i]);
                    locationChanged(this, args);
                }
            }
        }

        /// <summary>
        /// Reads "latitude;longitude;satellites in view;speed in knots;yyyy-MM-dd HH:mm:ss" (UTC);
        /// an empty field leaves its value not valid.
        /// </summary>
        private static GpsPosition Parse(string line)
        {
            string[] fields = line.Split(';');
            GpsPosition position = new GpsPosition();
            double number;
            position.LatitudeValid = ParseNumber(fields[0], out number);
            position.Latitude = number;
            position.LongitudeValid = ParseNumber(fields[1], out number);
            position.Longitude = number;
            position.SatellitesInViewValid = ParseNumber(fields[2], out number);
            position.SatellitesInViewCount = (int)number;
            position.SpeedValid = ParseNumber(fields[3], out number);
            position.Speed = number;
            DateTime time;
            position.TimeValid = DateTime.TryParseExact(fields[4], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture,
                DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out time);
            position.Time = time;
            return position;
        }

        private static bool ParseNumber(string field, out double number)
        {
            return double.TryParse(field, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
        }
    }
}
