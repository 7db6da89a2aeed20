/*
 * Lets the user pick a contact's mobile number or type a number, and sends the current position
 * text to it as an SMS through Pocket Outlook. The MainControl passed to the constructor supplies
 * the Outlook session and, at send time, the message body from createSendingMessage. On send,
 * getTextFromField reduces the entry to the text inside its last parentheses and IsNumeric checks
 * it. A number equal to the last one sent to successfully is refused. Each rejection or failure
 * clears the text box and the held number, and shows an error in the status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Forms;

namespace MyPosition
{
    /// <summary>
    /// Form for sending the position as an sms message.
    /// </summary>
    public class SendSmsForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;

        private MainMenu mainMenu1;
        private Label smsLabel;
        private Button contactsButton;
        private TextBox smsTextBox;
        private MenuItem sendMenuItem;
        private MenuItem backMenuItem;
        private Label smsStatusLabel;
        private Button clearButton;
        private MainControl control;
        private OutlookSession outlookSession;
        /// <summary>
        /// The number the next send will use. It is rebuilt from the text box on each send, which
        /// replaces the value set by the contacts button.
        /// </summary>
        private string contactPhoneNumber = string.Empty;
        /// <summary>
        /// Set only after a successful send and never reset, not even by Clear. A repeat send to
        /// the same number stays refused for this form instance.
        /// </summary>
        private string lastPhoneNumberSentTo = string.Empty;
        /// <summary>
        /// Written by IsNumeric as it scans. It is reset on each call and becomes true once a "+"
        /// is seen.
        /// </summary>
        private bool plusInPhoneNumber = false;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.sendMenuItem = new System.Windows.Forms.MenuItem();
            this.backMenuItem = new System.Windows.Forms.MenuItem();
            this.smsLabel = new System.Windows.Forms.Label();
            this.contactsButton = new System.Windows.Forms.Button();
            this.smsTextBox = new System.Windows.Forms.TextBox();
            this.smsStatusLabel = new System.Windows.Forms.Label();
            this.clearButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.sendMenuItem);
            this.mainMenu1.MenuItems.Add(this.backMenuItem);
            // 
            // sendMenuItem
            // 
            this.sendMenuItem.Text = "Send";
            this.sendMenuItem.Click += new System.EventHandler(this.sendMenuItem_Click);
            // 
            // backMenuItem
            // 
            this.backMenuItem.Text = "Back";
            this.backMenuItem.Click += new System.EventHandler(this.backMenuItem_Click);
            // 
            // smsLabel
            // 
            this.smsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.smsLabel.Location = new System.Drawing.Point(12, 16);
            this.smsLabel.Name = "smsLabel";
            this.smsLabel.Size = new System.Drawing.Size(209, 20);
            this.smsLabel.Text = "SMS";
            // 
            // contactsButton
            // 
            this.contactsButton.Location = new System.Drawing.Point(17, 66);
            this.contactsButton.Name = "contactsButton";
            this.contactsButton.Size = new System.Drawing.Size(70, 30);
            this.contactsButton.TabIndex = 2;
            this.contactsButton.Text = "Contacts";
            this.contactsButton.Click += new System.EventHandler(this.contactsButton_Click);
            // 
            // smsTextBox
            // 
            this.smsTextBox.Location = new System.Drawing.Point(17, 39);
            this.smsTextBox.Name = "smsTextBox";
            this.smsTextBox.Size = new System.Drawing.Size(204, 21);
            this.smsTextBox.TabIndex = 3;
            // 
            // smsStatusLabel
            // 
            this.smsStatusLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.smsStatusLabel.Location = new System.Drawing.Point(17, 112);
            this.smsStatusLabel.Name = "smsStatusLabel";
            this.smsStatusLabel.Size = new System.Drawing.Size(204, 140);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(149, 66);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(70, 30);
            this.clearButton.TabIndex = 5;
            this.clearButton.Text = "Clear";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // SendSmsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.smsStatusLabel);
            this.Controls.Add(this.smsTextBox);
            this.Controls.Add(this.contactsButton);
            this.Controls.Add(this.smsLabel);
            this.Menu = this.mainMenu1;
            this.Name = "SendSmsForm";
            this.Text = "My Position";
            this.ResumeLayout(false);
        }

        #endregion

        public SendSmsForm(MainControl control) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.control = control;
            outlookSession = control.getOutlookSession();
        }

        /// <summary>
        /// User pressed contacts button.
        /// </summary>
        private void contactsButton_Click(object sender, System.EventArgs e) {
            ChooseContactDialog contactDialog = new ChooseContactDialog();
            DialogResult result = contactDialog.ShowDialog();
            if (result == DialogResult.OK) {
                // Only the contact's mobile number is consulted.
                if (contactDialog.SelectedContact.MobileTelephoneNumber.Length == 0) {
                    smsStatusLabel.Text = "No phone number for contact!";
                    smsTextBox.Text = "";
                    contactPhoneNumber = "";
                    // Disposed here because the early return skips the Dispose call at the end.
                    contactDialog.Dispose();
                    return;
                } else {
                    // Shown as "Name (number)", so getTextFromField can recover the number from
                    // the last parentheses.
                    smsTextBox.Text = contactDialog.SelectedContactName + " (" + contactDialog.SelectedContact.MobileTelephoneNumber + ")";
                    contactPhoneNumber = contactDialog.SelectedContact.MobileTelephoneNumber;
                    smsStatusLabel.Text = "Contact selected.";
                }
            }
            contactDialog.Dispose();
        }

        /// <summary>
        /// Clear both fields.
        /// </summary>
        private void clearButton_Click(object sender, System.EventArgs e) {
            // lastPhoneNumberSentTo is kept, so clearing does not allow a resend to the same
            // number.
            smsTextBox.Text = "";
            contactPhoneNumber = "";
            smsStatusLabel.Text = "";
        }

        /// <summary>
        /// Is it a valid phone number.
        /// </summary>
        private bool IsNumeric (string NumericText) {

            // Starts true, so an empty string yields true. The send handler checks the length
            // before calling this.
            bool _numeric = true;
            plusInPhoneNumber = false;

            foreach (char _char in NumericText) {

                // Char.IsNumber accepts any Unicode numeric character, not only ASCII digits.
                _numeric = Char.IsNumber(_char);

                // A single "+" anywhere is accepted; a second one fails. Example: "+49+1" passes
                // "+", "4" and "9", then meets "+" with the flag already set and returns false.
                if (_char.Equals('+')) {
                    _numeric = true;
                    if (plusInPhoneNumber) {
                        _numeric = false;
                    }
                    plusInPhoneNumber = true;
                }

                // Returns at the first rejected character. Example: "+49 123" fails at the space.
                if(_numeric == false)
                    return _numeric;
            }

            return _numeric;

        }

        /// <summary>
        /// Takes the text of the field, keeping only the phone number in the last
        /// parentheses if there are any.
        /// </summary>
        private void getTextFromField() {
            contactPhoneNumber  = smsTextBox.Text;
            // Typed text whose last "(" is not before its last ")" is used whole. The last pair is
            // taken, as a contact's name may hold parentheses of its own. Example: "Ann (+4912345)"
            // gives start 4 and end 13, so Substring(5, 8) yields "+4912345".
            int start = contactPhoneNumber.LastIndexOf("(");
            int end   = contactPhoneNumber.LastIndexOf(")");
            if (start >= 0 && end > start) {
                contactPhoneNumber = contactPhoneNumber.Substring(start + 1, end - start - 1);
            }
        }

        /// <summary>
        /// User selected send as sms.
        /// </summary>
        private void sendMenuItem_Click(object sender, System.EventArgs e) {
            // Re-derives the number from the current text, so edits made after picking a contact
            // take effect.
            getTextFromField();
            if (contactPhoneNumber.Length > 0) {
                if (IsNumeric(contactPhoneNumber)) {

                    // The comparison is on the exact text, so "+49123" and "0049123" count as
                    // different numbers.
                    if (contactPhoneNumber.Equals(lastPhoneNumberSentTo) == false) {
                        String the_sms_message =  control.createSendingMessage();

                        smsStatusLabel.Text = "Sending ...";

                        try {
                            SmsMessage sms = new SmsMessage();

                            sms.Body = the_sms_message;
                            sms.To.Add(new Recipient(contactPhoneNumber));
                            // Sent without choosing an account; the recipient is the cleaned text
                            // itself.
                            sms.Send();

                            // Recorded only if Send returns without throwing.
                            lastPhoneNumberSentTo = contactPhoneNumber;
                            smsStatusLabel.Text = "SMS message sent.";

                        } catch (Exception) {

                            // Any exception raised while building or sending the message ends up
                            // here and clears the entry.
                            smsStatusLabel.Text = "Error!\r\nUnable to send sms message.";
                            smsTextBox.Text = "";
                            contactPhoneNumber = "";
                        }
                    } else {
                        smsStatusLabel.Text = "Error!\r\nSMS message already sent.";
                        smsTextBox.Text = "";
                        contactPhoneNumber = "";
                        return;
                    }
                } else {
                    smsStatusLabel.Text = "Error!\r\nNot a valid phone number.";
                    smsTextBox.Text = "";
                    contactPhoneNumber = "";
                    return;
                }
            } else {
                smsStatusLabel.Text = "Error!\r\nNot a valid phone number.";
                smsTextBox.Text = "";
                contactPhoneNumber = "";
            }
        }

        /// <summary>
        /// Close form.
        /// </summary>
        private void backMenuItem_Click(object sender, System.EventArgs e)
        {
            Close();
        }
    }
}
