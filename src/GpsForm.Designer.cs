namespace MyPosition
{
    partial class GpsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.sendByMenuItem = new System.Windows.Forms.MenuItem();
            this.menuMenuItem = new System.Windows.Forms.MenuItem();
            this.latitudeLabel = new System.Windows.Forms.Label();
            this.longitudeLabel = new System.Windows.Forms.Label();
            this.latitudeValueLabel = new System.Windows.Forms.Label();
            this.longitudeValueLabel = new System.Windows.Forms.Label();
            this.gpsDeviceLabel = new System.Windows.Forms.Label();
            this.gpsStateValueLabel = new System.Windows.Forms.Label();
            this.gpsStateLabel = new System.Windows.Forms.Label();
            this.gpsDeviceValueLabel = new System.Windows.Forms.Label();
            this.gpsServiceStateLabel = new System.Windows.Forms.Label();
            this.gpsServiceStateValueLabel = new System.Windows.Forms.Label();
            this.satellitesLabel = new System.Windows.Forms.Label();
            this.satellitesValueLabel = new System.Windows.Forms.Label();
            this.mapMenuItem = new System.Windows.Forms.MenuItem();
            this.aboutMenuItem = new System.Windows.Forms.MenuItem();
            this.closeMenuItem = new System.Windows.Forms.MenuItem();
            this.speedLabel = new System.Windows.Forms.Label();
            this.speedValueLabel = new System.Windows.Forms.Label();
            this.gpsInfoLabel = new System.Windows.Forms.Label();
            this.gpsDataLabel = new System.Windows.Forms.Label();
            this.timeLabel = new System.Windows.Forms.Label();
            this.timeValueLabel = new System.Windows.Forms.Label();
            this.sendSmsMenuItem = new System.Windows.Forms.MenuItem();
            this.sendEmailMenuItem = new System.Windows.Forms.MenuItem();
            this.sosMenuItem = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.sendByMenuItem);
            this.mainMenu1.MenuItems.Add(this.menuMenuItem);
            // 
            // sendByMenuItem
            // 
            this.sendByMenuItem.MenuItems.Add(this.sendSmsMenuItem);
            this.sendByMenuItem.MenuItems.Add(this.sendEmailMenuItem);
            this.sendByMenuItem.Text = "Send By";
            // 
            // sendSmsMenuItem
            // 
            this.sendSmsMenuItem.Text = "SMS";
            this.sendSmsMenuItem.Click += new System.EventHandler(this.sendSmsMenuItem_Click);
            // 
            // sendEmailMenuItem
            // 
            this.sendEmailMenuItem.Text = "Email";
            this.sendEmailMenuItem.Click += new System.EventHandler(this.sendEmailMenuItem_Click);
            // 
            // menuMenuItem
            // 
            this.menuMenuItem.MenuItems.Add(this.sosMenuItem);
            this.menuMenuItem.MenuItems.Add(this.mapMenuItem);
            this.menuMenuItem.MenuItems.Add(this.aboutMenuItem);
            this.menuMenuItem.MenuItems.Add(this.closeMenuItem);
            this.menuMenuItem.Text = "Menu";
            // 
            // sosMenuItem
            // 
            this.sosMenuItem.Text = "SOS";
            this.sosMenuItem.Click += new System.EventHandler(this.sosMenuItem_Click);
            // 
            // latitudeLabel
            // 
            this.latitudeLabel.Location = new System.Drawing.Point(14, 161);
            this.latitudeLabel.Name = "latitudeLabel";
            this.latitudeLabel.Size = new System.Drawing.Size(61, 20);
            this.latitudeLabel.Text = "Latitude:";
            // 
            // longitudeLabel
            // 
            this.longitudeLabel.Location = new System.Drawing.Point(14, 181);
            this.longitudeLabel.Name = "longitudeLabel";
            this.longitudeLabel.Size = new System.Drawing.Size(67, 20);
            this.longitudeLabel.Text = "Longitude:";
            // 
            // latitudeValueLabel
            // 
            this.latitudeValueLabel.Location = new System.Drawing.Point(72, 161);
            this.latitudeValueLabel.Name = "latitudeValueLabel";
            this.latitudeValueLabel.Size = new System.Drawing.Size(157, 20);
            // 
            // longitudeValueLabel
            // 
            this.longitudeValueLabel.Location = new System.Drawing.Point(81, 181);
            this.longitudeValueLabel.Name = "longitudeValueLabel";
            this.longitudeValueLabel.Size = new System.Drawing.Size(148, 20);
            // 
            // gpsDeviceLabel
            // 
            this.gpsDeviceLabel.Location = new System.Drawing.Point(14, 36);
            this.gpsDeviceLabel.Name = "gpsDeviceLabel";
            this.gpsDeviceLabel.Size = new System.Drawing.Size(100, 20);
            this.gpsDeviceLabel.Text = "Device:";
            // 
            // gpsStateValueLabel
            // 
            this.gpsStateValueLabel.Location = new System.Drawing.Point(96, 80);
            this.gpsStateValueLabel.Name = "gpsStateValueLabel";
            this.gpsStateValueLabel.Size = new System.Drawing.Size(133, 20);
            // 
            // gpsStateLabel
            // 
            this.gpsStateLabel.Location = new System.Drawing.Point(14, 81);
            this.gpsStateLabel.Name = "gpsStateLabel";
            this.gpsStateLabel.Size = new System.Drawing.Size(80, 19);
            this.gpsStateLabel.Text = "Device State:";
            // 
            // gpsDeviceValueLabel
            // 
            this.gpsDeviceValueLabel.Location = new System.Drawing.Point(58, 37);
            this.gpsDeviceValueLabel.Name = "gpsDeviceValueLabel";
            this.gpsDeviceValueLabel.Size = new System.Drawing.Size(138, 44);
            // 
            // gpsServiceStateLabel
            // 
            this.gpsServiceStateLabel.Location = new System.Drawing.Point(14, 100);
            this.gpsServiceStateLabel.Name = "gpsServiceStateLabel";
            this.gpsServiceStateLabel.Size = new System.Drawing.Size(80, 20);
            this.gpsServiceStateLabel.Text = "Service State:";
            // 
            // gpsServiceStateValueLabel
            // 
            this.gpsServiceStateValueLabel.Location = new System.Drawing.Point(96, 100);
            this.gpsServiceStateValueLabel.Name = "gpsServiceStateValueLabel";
            this.gpsServiceStateValueLabel.Size = new System.Drawing.Size(133, 20);
            // 
            // satellitesLabel
            // 
            this.satellitesLabel.Location = new System.Drawing.Point(14, 221);
            this.satellitesLabel.Name = "satellitesLabel";
            this.satellitesLabel.Size = new System.Drawing.Size(109, 20);
            this.satellitesLabel.Text = "Satellites In View:";
            // 
            // satellitesValueLabel
            // 
            this.satellitesValueLabel.Location = new System.Drawing.Point(117, 221);
            this.satellitesValueLabel.Name = "satellitesValueLabel";
            this.satellitesValueLabel.Size = new System.Drawing.Size(112, 20);
            // 
            // mapMenuItem
            // 
            this.mapMenuItem.Text = "Show on map";
            this.mapMenuItem.Click += new System.EventHandler(this.mapMenuItem_Click);
            // 
            // aboutMenuItem
            // 
            this.aboutMenuItem.Text = "About";
            this.aboutMenuItem.Click += new System.EventHandler(this.aboutMenuItem_Click);
            // 
            // closeMenuItem
            // 
            this.closeMenuItem.Text = "Close";
            this.closeMenuItem.Click += new System.EventHandler(this.closeMenuItem_Click);
            // 
            // speedLabel
            // 
            this.speedLabel.Location = new System.Drawing.Point(14, 201);
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Size = new System.Drawing.Size(47, 20);
            this.speedLabel.Text = "Speed:";
            // 
            // speedValueLabel
            // 
            this.speedValueLabel.Location = new System.Drawing.Point(58, 201);
            this.speedValueLabel.Name = "speedValueLabel";
            this.speedValueLabel.Size = new System.Drawing.Size(171, 20);
            // 
            // gpsInfoLabel
            // 
            this.gpsInfoLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gpsInfoLabel.Location = new System.Drawing.Point(14, 16);
            this.gpsInfoLabel.Name = "gpsInfoLabel";
            this.gpsInfoLabel.Size = new System.Drawing.Size(215, 20);
            this.gpsInfoLabel.Text = "GPS Info";
            // 
            // gpsDataLabel
            // 
            this.gpsDataLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.gpsDataLabel.Location = new System.Drawing.Point(14, 141);
            this.gpsDataLabel.Name = "gpsDataLabel";
            this.gpsDataLabel.Size = new System.Drawing.Size(100, 20);
            this.gpsDataLabel.Text = "GPS Data";
            // 
            // timeLabel
            // 
            this.timeLabel.Location = new System.Drawing.Point(14, 241);
            this.timeLabel.Name = "timeLabel";
            this.timeLabel.Size = new System.Drawing.Size(38, 20);
            this.timeLabel.Text = "Time:";
            // 
            // timeValueLabel
            // 
            this.timeValueLabel.Location = new System.Drawing.Point(56, 241);
            this.timeValueLabel.Name = "timeValueLabel";
            this.timeValueLabel.Size = new System.Drawing.Size(171, 20);
            // 
            // GpsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.timeValueLabel);
            this.Controls.Add(this.timeLabel);
            this.Controls.Add(this.gpsDataLabel);
            this.Controls.Add(this.gpsInfoLabel);
            this.Controls.Add(this.speedValueLabel);
            this.Controls.Add(this.speedLabel);
            this.Controls.Add(this.satellitesValueLabel);
            this.Controls.Add(this.satellitesLabel);
            this.Controls.Add(this.gpsServiceStateValueLabel);
            this.Controls.Add(this.gpsServiceStateLabel);
            this.Controls.Add(this.gpsDeviceValueLabel);
            this.Controls.Add(this.gpsStateLabel);
            this.Controls.Add(this.gpsStateValueLabel);
            this.Controls.Add(this.gpsDeviceLabel);
            this.Controls.Add(this.longitudeValueLabel);
            this.Controls.Add(this.latitudeValueLabel);
            this.Controls.Add(this.longitudeLabel);
            this.Controls.Add(this.latitudeLabel);
            this.Menu = this.mainMenu1;
            this.Name = "GpsForm";
            this.Text = "My Position";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem sendByMenuItem;
        private System.Windows.Forms.MenuItem menuMenuItem;
        private System.Windows.Forms.Label latitudeLabel;
        private System.Windows.Forms.Label longitudeLabel;
        private System.Windows.Forms.Label latitudeValueLabel;
        private System.Windows.Forms.Label longitudeValueLabel;
        private System.Windows.Forms.Label gpsDeviceLabel;
        private System.Windows.Forms.Label gpsStateValueLabel;
        private System.Windows.Forms.Label gpsStateLabel;
        private System.Windows.Forms.Label gpsDeviceValueLabel;
        private System.Windows.Forms.Label gpsServiceStateLabel;
        private System.Windows.Forms.Label gpsServiceStateValueLabel;
        private System.Windows.Forms.Label satellitesLabel;
        private System.Windows.Forms.Label satellitesValueLabel;
        private System.Windows.Forms.MenuItem mapMenuItem;
        private System.Windows.Forms.MenuItem aboutMenuItem;
        private System.Windows.Forms.MenuItem closeMenuItem;
        private System.Windows.Forms.Label speedLabel;
        private System.Windows.Forms.Label speedValueLabel;
        private System.Windows.Forms.Label gpsInfoLabel;
        private System.Windows.Forms.Label gpsDataLabel;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Label timeValueLabel;
        private System.Windows.Forms.MenuItem sendSmsMenuItem;
        private System.Windows.Forms.MenuItem sendEmailMenuItem;
        private System.Windows.Forms.MenuItem sosMenuItem;
    }
}
