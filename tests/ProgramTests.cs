/*
 * Runs the main window the way the program does, under Application.Run, and checks that Close ends
 * it; also opens About and closes it with OK.
 */
using System.Diagnostics;
using System.Windows.Forms;
using Xunit;

namespace MyPosition.Tests
{
    public class ProgramTests : Ui
    {
        [Fact]
        public void StartsShowsTheDeviceAndEndsThroughClose()
        {
            Write("gps.txt", Fix);
            GpsForm form = new GpsForm();
            string device = null;
            Stopwatch watch = Stopwatch.StartNew();
            // Application.Run blocks this thread, so a timer ticking inside its loop polls every
            // 50 ms and clicks Close once the device is shown or 10 seconds pass.
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                // Device stays null until the service state reads On, so a timeout fails the
                // assertion below.
                device = Text(form, "gpsServiceStateValueLabel") == "On" ? Text(form, "gpsDeviceValueLabel") : null;
                if (device != null || watch.ElapsedMilliseconds > 10000)
                {
                    timer.Stop();
                    Click(form, "Menu", "Close");
                }
            };
            timer.Start();
            Application.Run(form);
            timer.Dispose();
            Assert.Equal("Stand-in GPS", device);
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void AboutOpensAndOkClosesIt()
        {
            GpsForm form = Start(Fix);
            Click(form, "Menu", "About");
            AboutForm about = Open<AboutForm>();
            Assert.True(about.Visible);
            Click(about, "OK");
            Assert.True(about.IsDisposed);
        }
    }
}
