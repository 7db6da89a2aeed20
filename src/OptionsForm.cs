/*
 * Lets the user pick what the message contains and stores the choice on the shared MainControl as
 * sendingOption 1, 2 or 3. It then opens the SMS or email form, depending on the sendBy value that
 * GpsForm set earlier.
 */
using System;
using System.Windows.Forms;

namespace MyPosition
{
    public partial class OptionsForm : Form
    {
        MainControl control;
        public OptionsForm(MainControl control)
        {
            InitializeComponent();
            this.control = control;
            // The form starts with Coordinates Only selected, so pressing Next without changing
            // anything gives sendingOption 1.
            this.firstOptionRadioButton.Checked = true;            
        }
        private void nextMenuItem_Click(object sender, EventArgs e)
        {
            if (this.firstOptionRadioButton.Checked)
            {
                control.sendingOption = 1;
            }
            else if (this.secondOptionRadioButton.Checked)
            {
                control.sendingOption = 2;
            }
            else if (this.thirdOptionRadioButton.Checked)
            {
                control.sendingOption = 3;
            }
            // If sendBy is anything other than 1 or 2, Next opens no form.
            if (control.sendBy == 1)
            {
                control.showSendSmsForm();
            }
            else if (control.sendBy == 2)
            {
                control.showSendEmailForm();
            }
        }

        private void backMenuItem_Click(object sender, EventArgs e)
        {
            // Back only closes this form. sendingOption keeps whatever value Next last set.
            this.Close();
        }
    }
}
