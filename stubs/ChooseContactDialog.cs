// Stand-in for the phone's contact chooser: a modal dialog listing DEVICE_DIR/contacts.txt,
// one "name;mobile number;e-mail address" a line.
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.WindowsMobile.PocketOutlook;

namespace Microsoft.WindowsMobile.Forms
{
    public class ChooseContactDialog : Form
    {
        private ListBox contactsListBox = new ListBox();
        private Button okButton = new Button();
        private Button cancelButton = new Button();
        private List<Contact> contacts = new List<Contact>();

        public ChooseContactDialog()
        {
            foreach (string line in File.ReadAllLines(Device.File("contacts.txt")))
            {
                string[] fields = line.Split(';');
                Contact contact = new Contact();
                contact.MobileTelephoneNumber = fields[1];
                contact.Email1Address = fields[2];
                contacts.Add(contact);
                contactsListBox.Items.Add(fields[0]);
            }
            contactsListBox.Name = "contactsListBox";
            contactsListBox.Dock = DockStyle.Fill;
            contactsListBox.SelectedIndexChanged += delegate { okButton.Enabled = contactsListBox.SelectedIndex >= 0; };
            okButton.Name = "okButton";
            okButton.Text = "OK";
            okButton.Enabled = false;
            okButton.DialogResult = DialogResult.OK;
            okButton.Dock = DockStyle.Bottom;
            cancelButton.Name = "cancelButton";
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Dock = DockStyle.Bottom;
            Controls.Add(contactsListBox);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(240, 268);
            Text = "Choose Contact";
        }

        public Contact SelectedContact
        {
            get { return contacts[contactsListBox.SelectedIndex]; }
        }

        public string SelectedContactName
        {
            get { return (string)contactsListBox.SelectedItem; }
        }
    }
}
