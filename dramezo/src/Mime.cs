using System;
using System.Collections.Generic;
using System.Linq;
using MimeKit;
using MimeKit.Utils;

namespace dramezo
{
    /// <summary>
    /// A MIME message (read and written through MimeKit).
    /// </summary>
    public class Mime
    {
        private readonly MimeMessage message;

        /// <summary>
        /// A new message: no address headers, the current date.
        /// </summary>
        public Mime() : this(new MimeMessage())
        {
            MainEntity.From = null;
        }

        private Mime(MimeMessage message)
        {
            this.message = message;
            MainEntity = new MimeEntity(message);
        }

        public MimeEntity MainEntity { get; }

        /// <summary>
        /// Reads a message from a file; throws when it cannot be read.
        /// </summary>
        public static Mime Parse(string path)
        {
            return new Mime(MimeMessage.Load(path));
        }

        /// <summary>
        /// Writes the message, with the entity's address lists, to a file.
        /// </summary>
        public void ToFile(string path)
        {
            MainEntity.Store();
            message.WriteTo(path);
        }
    }

    /// <summary>
    /// The top-level header fields. An address list is null while its header is absent.
    /// </summary>
    public class MimeEntity
    {
        private readonly MimeMessage message;

        internal MimeEntity(MimeMessage message)
        {
            this.message = message;
            To = Read(message.To, HeaderId.To);
            From = Read(message.From, HeaderId.From);
            Cc = Read(message.Cc, HeaderId.Cc);
            Bcc = Read(message.Bcc, HeaderId.Bcc);
        }

        public AddressList To { get; set; }
        public AddressList From { get; set; }
        public AddressList Cc { get; set; }
        public AddressList Bcc { get; set; }

        /// <summary>
        /// DateTime.MinValue when the header is absent.
        /// </summary>
        public DateTime Date
        {
            get { return message.Date.DateTime; }
            set { message.Date = value; }
        }

        public string Subject
        {
            get { return message.Subject; }
            set { message.Subject = value; }
        }

        private AddressList Read(InternetAddressList list, HeaderId id)
        {
            if (!message.Headers.Contains(id))
            {
                return null;
            }
            AddressList result = new AddressList();
            foreach (MimeKit.MailboxAddress m in list.Mailboxes)
            {
                result.Add(new MailboxAddress(m.Name, m.Address));
            }
            return result;
        }

        /// <summary>
        /// Puts the address lists into the message's headers; a null list removes its header.
        /// </summary>
        internal void Store()
        {
            Write(message.To, To, HeaderId.To);
            Write(message.From, From, HeaderId.From);
            Write(message.Cc, Cc, HeaderId.Cc);
            Write(message.Bcc, Bcc, HeaderId.Bcc);
        }

        /// <summary>
        /// An address MimeKit cannot take is kept as a display name without an address.
        /// </summary>
        private void Write(InternetAddressList target, AddressList source, HeaderId id)
        {
            if (source == null)
            {
                message.Headers.RemoveAll(id);
                return;
            }
            target.Clear();
            foreach (MailboxAddress m in source.Mailboxes)
            {
                try
                {
                    target.Add(new MimeKit.MailboxAddress(m.DisplayName, m.EmailAddress));
                }
                catch (ParseException)
                {
                    target.Add(new MimeKit.MailboxAddress(m.DisplayName.Length > 0 ? m.DisplayName : m.EmailAddress, string.Empty));
                }
            }
        }
    }

    /// <summary>
    /// A list of mailbox addresses.
    /// </summary>
    public class AddressList
    {
        private readonly List<MailboxAddress> items = new List<MailboxAddress>();

        public MailboxAddress[] Mailboxes
        {
            get { return items.ToArray(); }
        }

        public void Add(MailboxAddress address)
        {
            items.Add(address);
        }

        /// <summary>
        /// Entries as "name" &lt;address&gt; (or &lt;address&gt; without a name), joined by a comma
        /// and a tab.
        /// </summary>
        public string ToAddressListString()
        {
            return string.Join(",\t", items.Select(m => (m.DisplayName.Length > 0 ? MimeUtils.Quote(m.DisplayName) + " " : string.Empty) + "<" + m.EmailAddress + ">"));
        }
    }

    public class MailboxAddress
    {
        public MailboxAddress(string emailAddress) : this(string.Empty, emailAddress)
        {
        }

        public MailboxAddress(string displayName, string emailAddress)
        {
            DisplayName = displayName;
            EmailAddress = emailAddress ?? string.Empty;
        }

        private string displayName;

        public string DisplayName
        {
            get { return displayName; }
            set { displayName = value ?? string.Empty; }
        }

        public string EmailAddress { get; }
    }
}
