/*
 * Walks each way a position leaves the main window: through the options form to the SMS or e-mail
 * form, or straight to SMS with SOS, and checks the status labels and the files in the outbox. The
 * device folder from Ui holds contact 0 with a number and an address, contact 1 with no number and
 * contact 2 with no address, and the accounts Work then Home.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace MyPosition.Tests
{
    public class SendTests : Ui
    {
        private static void ChooseContact(Form form, int index)
        {
            // Press opens the modal chooser and blocks in its loop; Answer's timer then picks the
            // contact inside that loop.
            Answer(() => Press(form, "contactsButton"), chooser =>
            {
                ((ListBox)Find(chooser, "contactsListBox")).SelectedIndex = index;
                // OK starts disabled; setting SelectedIndex above raises the handler that enables
                // it, without which the click does nothing.
                Press(chooser, "okButton");
            });
        }

        [Fact]
        public void SmsSendsTheChosenOptionToTheChosenContact()
        {
            Click(Start(Fix), "Send By", "SMS");
            OptionsForm options = Open<OptionsForm>();
            ((RadioButton)Find(options, "secondOptionRadioButton")).Checked = true;
            Click(options, "Next");
            SendSmsForm sms = Open<SendSmsForm>();
            ChooseContact(sms, 0);
            // The chosen contact fills the box as name, then number in brackets.
            Assert.Equal("Ann (home) (+4512345678)", Text(sms, "smsTextBox"));
            Click(sms, "Send");
            Assert.Equal("SMS message sent.", Text(sms, "smsStatusLabel"));
            // The second option sends the static map address after the "My Position" line.
            Assert.Equal("To: +4512345678\r\n\r\nMy Position: \r\nhttp://maps.google.com/staticmap?center=55.5,12.25&zoom=15&size=400x400&markers=55.5,12.25,greeng&key=YOUR_GOOGLE_MAPS_API_KEY",
                Outbox("sms")[0]);
            Click(sms, "Back");
            Assert.True(sms.IsDisposed);
        }

        [Fact]
        public void EmailSendsTheChosenOptionThroughTheChosenAccount()
        {
            Click(Start(Fix), "Send By", "Email");
            OptionsForm options = Open<OptionsForm>();
            ((RadioButton)Find(options, "thirdOptionRadioButton")).Checked = true;
            Click(options, "Next");
            SendEmailForm email = Open<SendEmailForm>();
            ComboBox accounts = (ComboBox)Find(email, "accountComboBox");
            // Accounts come in the order of accounts.txt, and the first is selected at the start.
            Assert.Equal(new object[] { "Work", "Home" }, accounts.Items.Cast<object>());
            Assert.Equal("Work", accounts.SelectedItem);
            accounts.SelectedItem = "Home";
            ChooseContact(email, 0);
            Click(email, "Send");
            Assert.Equal("Email message sent.", Text(email, "emailStatusLabel"));
            // The third option sends a maps query link through the account picked above.
            Assert.Equal("Account: Home\r\nTo: ann@example.com\r\nSubject: My Position\r\n\r\nMy Position\r\n" +
                "http://maps.google.com/maps?f=q&source=s_q&hl=da&geocode=&q=55.5,12.25&sll=55.5,12.25&sspn=55.5,12.25&ie=UTF8&z=16",
                Outbox("email")[0]);
        }

        [Fact]
        public void SosSendsTheCoordinatesByTextAtOnce()
        {
            Click(Start(Fix), "Menu", "SOS");
            // SOS skips the options form and goes straight to the SMS form.
            Assert.Null(Open<OptionsForm>());
            Assert.Equal("To: +4511111111\r\n\r\nSOS. I need help.\r\n\r\nMy Position: \r\nLatitude: 55.5\r\nLongitude: 12.25",
                Send(Open<SendSmsForm>(), "+4511111111"));
        }

        [Fact]
        public void SmsRefusesBadNumbersRepeatsAndContactsWithoutOne()
        {
            Click(Start(Fix), "Menu", "SOS");
            SendSmsForm sms = Open<SendSmsForm>();
            foreach (string number in new[] { "", "12-34", "++1", ")12(" })
            {
                Find(sms, "smsTextBox").Text = number;
                Click(sms, "Send");
                Assert.Equal("Error!\r\nNot a valid phone number.", Text(sms, "smsStatusLabel"));
                Assert.Equal("", Text(sms, "smsTextBox"));
            }
            // A plus between digits passes, unlike the four numbers above.
            Send(sms, "12+34");
            // The number in brackets counts as the one just sent, so this is refused as a repeat.
            Find(sms, "smsTextBox").Text = "Bob (12+34)";
            Click(sms, "Send");
            Assert.Equal("Error!\r\nSMS message already sent.", Text(sms, "smsStatusLabel"));
            // Contact 1 has no number; cancelling the chooser afterwards leaves that status as it
            // was.
            ChooseContact(sms, 1);
            Assert.Equal("No phone number for contact!", Text(sms, "smsStatusLabel"));
            Answer(() => Press(sms, "contactsButton"), chooser => Press(chooser, "cancelButton"));
            Assert.Equal("No phone number for contact!", Text(sms, "smsStatusLabel"));
            ChooseContact(sms, 2);
            Press(sms, "clearButton");
            // Clear empties both the box and the status, so their joined text is empty.
            Assert.Equal("", Text(sms, "smsTextBox") + Text(sms, "smsStatusLabel"));
            // Of all the attempts above, only one SMS reached the outbox.
            Assert.Single(Outbox("sms"));
        }

        [Fact]
        public void EmailRefusesBadAddressesRepeatsAndContactsWithoutOne()
        {
            Click(Start(Fix), "Send By", "Email");
            Click(Open<OptionsForm>(), "Next");
            SendEmailForm email = Open<SendEmailForm>();
            foreach (string address in new[] { "", "ann.example.com", ")ann(" })
            {
                Find(email, "emailTextBox").Text = address;
                Click(email, "Send");
                Assert.Equal("Error!\r\nNot a valid mail address.", Text(email, "emailStatusLabel"));
            }
            Send(email, "ann@example.com");
            Find(email, "emailTextBox").Text = "ann@example.com";
            Click(email, "Send");
            Assert.Equal("Error!\r\nEmail message already sent.", Text(email, "emailStatusLabel"));
            ChooseContact(email, 2);
            Assert.Equal("No mail address for contact!", Text(email, "emailStatusLabel"));
            // With accounts.txt empty no account is known, so the stub's EmailMessage.Send throws
            // for any name; the new form is expected to show that as an error.
            Write("accounts.txt");
            // The first options form is still open, so Next opens a second e-mail form, which Open
            // returns as the last opened.
            Click(Open<OptionsForm>(), "Next");
            SendEmailForm noAccount = Open<SendEmailForm>();
            Find(noAccount, "emailTextBox").Text = "bo@example.com";
            Click(noAccount, "Send");
            Assert.Equal("Error!\r\nUnable to send email message.", Text(noAccount, "emailStatusLabel"));
            Assert.Single(Outbox("email"));
        }
    }
}
