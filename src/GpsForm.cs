/*
 * Shows GPS device details, state, position, speed, satellite count and time in labels, and passes
 * menu choices to a MainControl that owns the sending logic. The constructor builds the controls,
 * creates the window handle, then hands the form to MainControl. The send handlers set
 * MainControl's sendBy and sendingOption fields before asking it to open the next form. The set
 * methods send each string through Invoke to the thread that owns the form, where the static
 * UpdateControl writes it into the chosen label.
 */
using System;
using System.Windows.Forms;

namespace MyPosition
{
    public partial class GpsForm : Form
    {
        private MainControl control;

        public GpsForm()
        {
            InitializeComponent();
            // Created after InitializeComponent, because MainControl gets this form and may call
            // the setters below, which need the labels to exist, and after the window handle,
            // which the setters' Invoke needs from the first device event on.
            CreateHandle();
            control = new MainControl(this);
        }

        #region Events
        private void closeMenuItem_Click(object sender, EventArgs e)
        {
            control.closeGps();
            this.Close();
        }        

        private void aboutMenuItem_Click(object sender, EventArgs e)
        {
            control.showAboutForm();
        }

        private void mapMenuItem_Click(object sender, EventArgs e)
        {
            control.showOnMap();
        }

        private void sendSmsMenuItem_Click(object sender, EventArgs e)
        {
            // sendBy 1 means SMS and 2 means email; OptionsForm.nextMenuItem_Click reads this
            // value to choose between showSendSmsForm and showSendEmailForm.
            control.sendBy = 1;
            control.showOptionsForm();
        }

        private void sendEmailMenuItem_Click(object sender, EventArgs e)
        {
            control.sendBy = 2;
            control.showOptionsForm();
        }

        private void sosMenuItem_Click(object sender, EventArgs e)
        {
            control.sendBy = 1;
            // SOS skips OptionsForm. It sets sendBy to 1 and sendingOption to 4, a value outside
            // the 1 to 3 that OptionsForm assigns, then opens the SMS form directly.
            control.sendingOption = 4;
            control.showSendSmsForm();
        }
        #endregion

        public void close()
        {
            this.Close();
        }

        private delegate void ControlUpdater(Control c, string s);
        /// <summary>
        /// One delegate is created per form and reused by every setter. Its signature matches
        /// UpdateControl, so Invoke can pass the label and the text as its two arguments.
        /// </summary>
        ControlUpdater controlUpdater = new ControlUpdater(UpdateControl);

        #region Info update

        public void setGpsDeviceInfo(string device)
        {
            // Invoke runs UpdateControl on the form's thread and blocks until it returns. A null
            // argument throws NullReferenceException at ToString, before Invoke is reached.
            this.Invoke(this.controlUpdater, new object[] { this.gpsDeviceValueLabel, device.ToString() });
        }

        public void setGpsStateInfo(string state)
        {
            this.Invoke(this.controlUpdater, new object[] { this.gpsStateValueLabel, state.ToString() });
        }

        public void setGpsServiceInfo(string service)
        {
            this.Invoke(this.controlUpdater, new object[] { this.gpsServiceStateValueLabel, service.ToString() });
        }

        public void setLatitudeData(string latitude)
        {
            this.Invoke(this.controlUpdater, new object[] { this.latitudeValueLabel, latitude.ToString() });
        }

        public void setLongitudeData(string longitude)
        {
            this.Invoke(this.controlUpdater, new object[] { this.longitudeValueLabel, longitude.ToString() });
        }

        public void setSatellitesData(string satellites)
        {
            this.Invoke(this.controlUpdater, new object[] { this.satellitesValueLabel, satellites.ToString() });
        }

        public void setSpeedData(string speed)
        {
            this.Invoke(this.controlUpdater, new object[] { this.speedValueLabel, speed.ToString() });
        }

        public void setTimeData(string time)
        {
            this.Invoke(this.controlUpdater, new object[] { this.timeValueLabel, time.ToString() });
        }

        /// <summary>
        /// It uses only its arguments, so it can be static. It sets the Text of whichever label the
        /// setter passed.
        /// </summary>
        private static void UpdateControl(Control c, string s)
        {
            c.Text = s;
        }
        #endregion
    }
}
