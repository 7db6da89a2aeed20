/*
 * Lets the user pick or type an email address, choose one of the device's Pocket Outlook email
 * accounts, and send the current position text as a message. The constructor takes a MainControl,
 * which supplies the Outlook session used to list accounts and, at send time, the message body
 * from createSendingMessage. On send, getTextFromField reduces the entry to an address. The
 * address must be non-empty, contain "@", and differ from the last address that was sent to
 * successfully. Each rejected or failed send clears the text box and the held address, and shows
 * an error in the status label.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Forms;

namespace MyPosition
{
    /// <summary>
    /// Form for sending the position as an email message.
    /// </summary>
    public class SendEmailForm : System.Windows.Forms.Form {
        private System.ComponentModel.IContainer components;

        private MainMenu mainMenu1;
        private Label emailLabel;
        private TextBox emailTextBox;
        private Button contactsButton;
        private ComboBox accountComboBox;
        private Label mailAccountLabel;
        private MenuItem sendMenuItem;
        private MenuItem backMenuItem;
        private Label emailStatusLabel;
        private Button clearButton;

        /// <summary>
        /// Supplies the Outlook session and, on each send, the position text used as the body.
        /// </summary>
        private MainControl control;
        /// <summary>
        /// Taken from the control in the constructor and used here only to read the email accounts.
        /// </summary>
        private OutlookSession outlookSession;
        /// <summary>
        /// The address the next send will use. It is rebuilt from the text box on every send, so
        /// the value set by the contacts button is overwritten at that point.
        /// </summary>
        private string contactEmailAddress = string.Empty;
        /// <summary>
        /// Set only after a successful send and never reset, not even by Clear. A repeat send to
        /// the same address is refused for as long as this form instance exists.
        /// </summary>
        private string lastEmailSentTo = string.Empty;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                if (components != null) {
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
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.sendMenuItem = new System.Windows.Forms.MenuItem();
            this.backMenuItem = new System.Windows.Forms.MenuItem();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailTextBox = new System.Windows.Forms.TextBox();
            this.contactsButton = new System.Windows.Forms.Button();
            this.emailStatusLabel = new System.Windows.Forms.Label();
            this.clearButton = new System.Windows.Forms.Button();
            this.accountComboBox = new System.Windows.Forms.ComboBox();
            this.mailAccountLabel = new System.Windows.Forms.Label();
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
            // emailLabel
            // 
            this.emailLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.emailLabel.Location = new System.Drawing.Point(12, 16);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(209, 20);
            this.emailLabel.Text = "Email";
            // 
            // emailTextBox
            // 
            this.emailTextBox.Location = new System.Drawing.Point(17, 39);
            this.emailTextBox.Multiline = true;
            this.emailTextBox.Name = "emailTextBox";
            this.emailTextBox.Size = new System.Drawing.Size(204, 21);
            this.emailTextBox.TabIndex = 1;
            // 
            // contactsButton
            // 
            this.contactsButton.Location = new System.Drawing.Point(17, 66);
            this.contactsButton.Name = "contactsButton";
            this.contactsButton.Size = new System.Drawing.Size(70, 30);
            this.contactsButton.TabIndex = 3;
            this.contactsButton.Text = "Contacts";
            this.contactsButton.Click += new System.EventHandler(this.contactsButton_Click);
            // 
            // emailStatusLabel
            // 
            this.emailStatusLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.emailStatusLabel.Location = new System.Drawing.Point(17, 177);
            this.emailStatusLabel.Name = "emailStatusLabel";
            this.emailStatusLabel.Size = new System.Drawing.Size(204, 77);
            // 
            // clearButton
            // 
            this.clearButton.Location = new System.Drawing.Point(151, 66);
            this.clearButton.Name = "clearButton";
            this.clearButton.Size = new System.Drawing.Size(70, 30);
            this.clearButton.TabIndex = 5;
            this.clearButton.Text = "Clear";
            this.clearButton.Click += new System.EventHandler(this.clearButton_Click);
            // 
            // accountComboBox
            // 
            this.accountComboBox.Location = new System.Drawing.Point(17, 140);
            this.accountComboBox.Name = "accountComboBox";
            this.accountComboBox.Size = new System.Drawing.Size(204, 22);
            this.accountComboBox.TabIndex = 6;
            // 
            // mailAccountLabel
            // 
            this.mailAccountLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.mailAccountLabel.Location = new System.Drawing.Point(12, 117);
            this.mailAccountLabel.Name = "mailAccountLabel";
            this.mailAccountLabel.Size = new System.Drawing.Size(100, 20);
            this.mailAccountLabel.Text = "Mail Account";
            // 
            // SendEmailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.mailAccountLabel);
            this.Controls.Add(this.accountComboBox);
            this.Controls.Add(this.clearButton);
            this.Controls.Add(this.emailStatusLabel);
            this.Controls.Add(this.contactsButton);
            this.Controls.Add(this.emailTextBox);
            this.Controls.Add(this.emailLabel);
            this.Menu = this.mainMenu1;
            this.Name = "SendEmailForm";
            this.Text = "My Position";
            this.ResumeLayout(false);
        }

        #endregion
        public SendEmailForm(MainControl control) {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.control = control;
            // Must come after the control is stored and before initAccounts, which reads the
            // session.
            outlookSession = control.getOutlookSession();
            initAccounts();
        }

        /// <summary>
        /// Init accounts box.
        /// </summary>
        private void initAccounts () {

            AccountCollection _accountCollection = outlookSession.EmailAccounts;

            // Names are added in collection order. The selected name is later passed to Send to
            // pick the account.
            for (int i = 0; i < _accountCollection.Count; i++) {
                accountComboBox.Items.Add(_accountCollection[i].Name.ToString());
            }
            // With no accounts nothing is selected. A later send then throws inside its try block
            // and shows the unable-to-send error.
            if (_accountCollection.Count > 0) {
                accountComboBox.SelectedItem = _accountCollection[0].Name.ToString();
            }
        }

        /// <summary>
        /// User pressed contacts button.
        /// </summary>
        private void contactsButton_Click(object sender, System.EventArgs e) {
            ChooseContactDialog contactDialog = new ChooseContactDialog();
            DialogResult result = contactDialog.ShowDialog();
            // If the dialog is cancelled, the text box, the address and the status all stay
            // unchanged.
            if (result == DialogResult.OK) {
                // Only the contact's first email address is consulted.
                if (contactDialog.SelectedContact.Email1Address.Length == 0) {
                    emailStatusLabel.Text = "No mail address for contact!";
                    contactEmailAddress = "";
                    emailTextBox.Text = "";
                    // Disposed here because the early return skips the Dispose call at the end.
                    contactDialog.Dispose();
                    return;
                } else {
                    // Shown as "Name (address)", so getTextFromField can recover the address from
                    // the last parentheses.
                    emailTextBox.Text = contactDialog.SelectedContactName + " (" + contactDialog.SelectedContact.Email1Address + ")";
                    contactEmailAddress = contactDialog.SelectedContact.Email1Address;
                    emailStatusLabel.Text = "Contact selected.";
                }
            }
            contactDialog.Dispose();
        }

        /// <summary>
        /// Clear both fields.
        /// </summary>
        private void clearButton_Click (object sender, System.EventArgs e) {
            emailTextBox.Text = "";
            contactEmailAddress = "";
            emailStatusLabel.Text = "";
        }

        /// <summary>
        /// Takes the text of the field, keeping only the mail address in the last
        /// parentheses if there are any.
        /// </summary>
        private void getTextFromField() {
            contactEmailAddress  = emailTextBox.Text;
            // Text whose last "(" is not before its last ")" is used whole. The last pair is
            // taken, as a contact's name may hold parentheses of its own. Example: "Ann (addr)"
            // gives start 4 and end 9, so Substring(5, 4) yields "addr".
            int start = contactEmailAddress.LastIndexOf("(");
            int end   = contactEmailAddress.LastIndexOf(")");
            if (start >= 0 && end > start) {
                contactEmailAddress = contactEmailAddress.Substring(start + 1, end - start - 1);
            }
        }

        /// <summary>
        /// User selected send email.
        /// </summary>
        private void sendMenuItem_Click (object sender, System.EventArgs e) {
            // Re-derives the address from the current text, so edits made after picking a contact
            // take effect.
            getTextFromField();
            if (contactEmailAddress.Length > 0) {
                // The only format test is that an "@" appears somewhere in the text.
                if (contactEmailAddress.Contains("@")) {

                    // Equals compares exactly and is case-sensitive, so the same address typed in
                    // a different case counts as new.
                    if (contactEmailAddress.Equals(lastEmailSentTo) == false) {
                        String the_email_message =  control.createSendingMessage();

                        emailStatusLabel.Text = "Sending ...";
                        try {
                            EmailMessage email = new EmailMessage();
                            email.Subject = "My Position";
                            email.BodyText = the_email_message;
                            email.To.Add(new Recipient(contactEmailAddress));
                            // The account is chosen by the name shown in the combo box.
                            email.Send(accountComboBox.SelectedItem.ToString());

                            // Recorded only if Send returns without throwing.
                            lastEmailSentTo = contactEmailAddress;
                            emailStatusLabel.Text = "Email message sent.";

                        } catch (Exception) {

                            // Any exception in the block above ends up here, including one from
                            // reading the selected account.
                            emailStatusLabel.Text = "Error!\r\nUnable to send email message.";
                            emailTextBox.Text = "";
                            contactEmailAddress = "";
                        }

                    } else {
                        emailStatusLabel.Text = "Error!\r\nEmail message already sent.";
                        emailTextBox.Text = "";
                        contactEmailAddress = "";
                        return;
                    }
                } else {
                    emailStatusLabel.Text = "Error!\r\nNot a valid mail address.";
                    emailTextBox.Text = "";
                    contactEmailAddress = "";
                    return;
                }
            } else {
                emailStatusLabel.Text = "Error!\r\nNot a valid mail address.";
                emailTextBox.Text = "";
                contactEmailAddress = "";
            }
        }

        /// <summary>
        /// Close form.
        /// </summary>
        private void backMenuItem_Click(object sender, System.EventArgs e) {
            Close();
        }
    }
}
