// Stand-in for the phone's messaging and contacts: accounts come from DEVICE_DIR/accounts.txt,
// and each message sent goes into DEVICE_DIR/outbox as a text file.
using System;
using System.Collections.Generic;
using System.IO;

namespace Microsoft.WindowsMobile.PocketOutlook
{
    public class OutlookSession
    {
        public AccountCollection EmailAccounts
        {
            get { return new AccountCollection(); }
        }
    }

    public class EmailAccount
    {
        public string Name { get; internal set; }
    }

    public class AccountCollection
    {
        private List<EmailAccount> accounts = new List<EmailAccount>();

        internal AccountCollection()
        {
            foreach (string name in File.ReadAllLines(Device.File("accounts.txt")))
            {
                if (name.Length > 0)
                {
                    EmailAccount account = new EmailAccount();
                    account.Name = name;
                    accounts.Add(account);
                }
            }
        }

        public int Count
        {
            get { return accounts.Count; }
        }

        public EmailAccount this[int index]
        {
            get { return accounts[index]; }
        }

        internal bool Contains(string name)
        {
            return accounts.Exists(account => account.Name == name);
        }
    }

    public class Recipient
    {
        public Recipient(string address)
        {
            Address = address;
        }

        public string Address { get; private set; }
    }

    public class Contact
    {
        /// <summary>
        /// These setters are internal here, so only the stub fills a contact; in PocketOutlook any
        /// caller can set them.
        /// </summary>
        public string MobileTelephoneNumber { get; internal set; }
        public string Email1Address { get; internal set; }
    }

    public class SmsMessage
    {
        private List<Recipient> to = new List<Recipient>();

        public string Body { get; set; }

        /// <summary>
        /// A plain List here; in PocketOutlook this property is a RecipientCollection.
        /// </summary>
        public List<Recipient> To
        {
            get { return to; }
        }

        public void Send()
        {
            Device.Send("sms", "To: " + Addresses(to) + "\r\n\r\n" + Body);
        }

        internal static string Addresses(List<Recipient> recipients)
        {
            return string.Join("; ", recipients.ConvertAll(recipient => recipient.Address));
        }
    }

    public class EmailMessage
    {
        private List<Recipient> to = new List<Recipient>();

        public string Subject { get; set; }
        public string BodyText { get; set; }

        public List<Recipient> To
        {
            get { return to; }
        }

        public void Send(string account)
        {
            if (!new AccountCollection().Contains(account))
            {
                throw new ArgumentException("No e-mail account named " + account + ".");
            }
            Device.Send("email", "Account: " + account + "\r\nTo: " + SmsMessage.Addresses(to) +
                "\r\nSubject: " + Subject + "\r\n\r\n" + BodyText);
        }
    }
}
