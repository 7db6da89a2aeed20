namespace MyPosition
{
    partial class OptionsForm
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
            this.nextMenuItem = new System.Windows.Forms.MenuItem();
            this.backMenuItem = new System.Windows.Forms.MenuItem();
            this.optionsLabel = new System.Windows.Forms.Label();
            this.thirdOptionRadioButton = new System.Windows.Forms.RadioButton();
            this.secondOptionRadioButton = new System.Windows.Forms.RadioButton();
            this.firstOptionRadioButton = new System.Windows.Forms.RadioButton();
            this.optionsPanel = new System.Windows.Forms.Panel();
            this.optionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.nextMenuItem);
            this.mainMenu1.MenuItems.Add(this.backMenuItem);
            // 
            // nextMenuItem
            // 
            this.nextMenuItem.Text = "Next";
            this.nextMenuItem.Click += new System.EventHandler(this.nextMenuItem_Click);
            // 
            // backMenuItem
            // 
            this.backMenuItem.Text = "Back";
            this.backMenuItem.Click += new System.EventHandler(this.backMenuItem_Click);
            // 
            // optionsLabel
            // 
            this.optionsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.optionsLabel.Location = new System.Drawing.Point(24, 21);
            this.optionsLabel.Name = "optionsLabel";
            this.optionsLabel.Size = new System.Drawing.Size(100, 20);
            this.optionsLabel.Text = "Options";
            // 
            // thirdOptionRadioButton
            // 
            this.thirdOptionRadioButton.Location = new System.Drawing.Point(3, 55);
            this.thirdOptionRadioButton.Name = "thirdOptionRadioButton";
            this.thirdOptionRadioButton.Size = new System.Drawing.Size(126, 20);
            this.thirdOptionRadioButton.TabIndex = 0;
            this.thirdOptionRadioButton.Text = "Google Maps Link";
            // 
            // secondOptionRadioButton
            // 
            this.secondOptionRadioButton.Location = new System.Drawing.Point(3, 29);
            this.secondOptionRadioButton.Name = "secondOptionRadioButton";
            this.secondOptionRadioButton.Size = new System.Drawing.Size(156, 20);
            this.secondOptionRadioButton.TabIndex = 1;
            this.secondOptionRadioButton.Text = "Goolge Static Maps Link";
            // 
            // firstOptionRadioButton
            // 
            this.firstOptionRadioButton.Location = new System.Drawing.Point(3, 3);
            this.firstOptionRadioButton.Name = "firstOptionRadioButton";
            this.firstOptionRadioButton.Size = new System.Drawing.Size(126, 20);
            this.firstOptionRadioButton.TabIndex = 2;
            this.firstOptionRadioButton.Text = "Coordinates Only";
            // 
            // optionsPanel
            // 
            this.optionsPanel.Controls.Add(this.firstOptionRadioButton);
            this.optionsPanel.Controls.Add(this.secondOptionRadioButton);
            this.optionsPanel.Controls.Add(this.thirdOptionRadioButton);
            this.optionsPanel.Location = new System.Drawing.Point(24, 44);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(194, 77);
            // 
            // OptionsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.optionsLabel);
            this.Controls.Add(this.optionsPanel);
            this.Menu = this.mainMenu1;
            this.Name = "OptionsForm";
            this.Text = "My Position";
            this.optionsPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label optionsLabel;
        private System.Windows.Forms.MenuItem nextMenuItem;
        private System.Windows.Forms.RadioButton thirdOptionRadioButton;
        private System.Windows.Forms.RadioButton secondOptionRadioButton;
        private System.Windows.Forms.RadioButton firstOptionRadioButton;
        private System.Windows.Forms.Panel optionsPanel;
        private System.Windows.Forms.MenuItem backMenuItem;
    }
}
