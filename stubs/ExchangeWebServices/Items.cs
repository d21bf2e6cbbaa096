// STAND-IN for the EWS Managed API's items (mail, contact, appointment, task) and their parts.
// No server: Save puts the item into its folder in the in-memory MailboxStore, as given (MIME content
// is kept as bytes, not parsed).
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Exchange.WebServices.Data
{
    /// <summary>
    /// Only Text is defined here; the EWS API's BodyType also has HTML.
    /// </summary>
    public enum BodyType { Text }
    public enum MapiPropertyType { Integer, SystemTime }
    public enum EmailAddressKey { EmailAddress1, EmailAddress2, EmailAddress3 }
    public enum PhysicalAddressKey { Business, Home, Other }
    public enum PhoneNumberKey
    {
        AssistantPhone, BusinessFax, BusinessPhone, BusinessPhone2, Callback, CarPhone, CompanyMainPhone, HomeFax,
        HomePhone, HomePhone2, Isdn, MobilePhone, OtherTelephone, Pager, PrimaryPhone, RadioPhone, Telex, TtyTddPhone
    }

    public sealed class MessageBody
    {
        public MessageBody(BodyType bodyType, string text) { BodyType = bodyType; Text = text; }
        public BodyType BodyType { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// Converting a string gives a Text body in this stub, unlike the EWS API, whose conversion
        /// gives an HTML body.
        /// </summary>
        public static implicit operator MessageBody(string text) => new MessageBody(BodyType.Text, text);
        /// <summary>
        /// A null Text gives null here, where the EWS API's ToString gives an empty string.
        /// </summary>
        public override string ToString() => Text;
    }

    public sealed class MimeContent
    {
        public MimeContent(string characterSet, byte[] content) { CharacterSet = characterSet; Content = content; }
        public string CharacterSet { get; set; }
        public byte[] Content { get; set; }
    }

    public sealed class ExtendedPropertyDefinition
    {
        public ExtendedPropertyDefinition(int tag, MapiPropertyType mapiType) { Tag = tag; MapiType = mapiType; }
        public int Tag { get; }
        public MapiPropertyType MapiType { get; }
    }

    public sealed class ExtendedProperty
    {
        internal ExtendedProperty(ExtendedPropertyDefinition definition, object value) { PropertyDefinition = definition; Value = value; }
        public ExtendedPropertyDefinition PropertyDefinition { get; }
        public object Value { get; }
    }

    public sealed class FileAttachment
    {
        internal FileAttachment(string name, byte[] content) { Name = name; Content = content; }
        public string Name { get; }
        public byte[] Content { get; }
    }

    public sealed class AttachmentCollection : IEnumerable<FileAttachment>
    {
        readonly List<FileAttachment> items = new List<FileAttachment>();
        public int Count => items.Count;
        public FileAttachment AddFileAttachment(string name, byte[] content)
        {
            var attachment = new FileAttachment(name, content);
            items.Add(attachment);
            return attachment;
        }
        public IEnumerator<FileAttachment> GetEnumerator() => items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class ItemId
    {
        internal ItemId(string uniqueId) { UniqueId = uniqueId; }
        public string UniqueId { get; }
    }

    public abstract class Item
    {
        readonly ExchangeService service;
        readonly List<ExtendedProperty> extended = new List<ExtendedProperty>();

        protected Item(ExchangeService service, string itemClass)
        {
            this.service = service ?? throw new ArgumentNullException(nameof(service));
            ItemClass = itemClass;
        }

        public ItemId Id { get; private set; }
        public string ItemClass { get; set; }
        public string Subject { get; set; }
        public MessageBody Body { get; set; }
        public MimeContent MimeContent { get; set; }
        public AttachmentCollection Attachments { get; } = new AttachmentCollection();
        /// <summary>Stand-in only: the extended properties set, one per tag.</summary>
        public IList<ExtendedProperty> ExtendedProperties => extended.AsReadOnly();

        public void SetExtendedProperty(ExtendedPropertyDefinition extendedPropertyDefinition, object value)
        {
            extended.RemoveAll(p => p.PropertyDefinition.Tag == extendedPropertyDefinition.Tag);
            extended.Add(new ExtendedProperty(extendedPropertyDefinition, value));
        }

        /// <summary>Stores the item in the folder and gives it an id.</summary>
        public void Save(FolderId parentFolderId)
        {
            lock (MailboxStore.Gate)
            {
                if (Id != null) throw new InvalidOperationException("This item has already been saved.");
                var folder = MailboxStore.Find(service, parentFolderId);
                Id = new ItemId(MailboxStore.NewId());
                folder.SavedItems.Add(this);
            }
        }
    }

    public class EmailMessage : Item
    {
        public EmailMessage(ExchangeService service) : base(service, "IPM.Note") { }
    }

    public class Appointment : Item
    {
        public Appointment(ExchangeService service) : base(service, "IPM.Appointment") { }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public string Location { get; set; }
    }

    public class Task : Item
    {
        public Task(ExchangeService service) : base(service, "IPM.Task") { }
        public DateTime? StartDate { get; set; }
        public DateTime? DueDate { get; set; }
    }

    public class Contact : Item
    {
        public Contact(ExchangeService service) : base(service, "IPM.Contact") { }
        public string Alias { get; internal set; }
        public string DisplayName { get; set; }
        public string GivenName { get; set; }
        public string MiddleName { get; set; }
        public string Surname { get; set; }
        public string Initials { get; set; }
        public string NickName { get; set; }
        public string CompanyName { get; set; }
        public string Department { get; set; }
        public string Manager { get; set; }
        public string OfficeLocation { get; set; }
        public string Profession { get; set; }
        public string JobTitle { get; set; }
        public string AssistantName { get; set; }
        public string BusinessHomePage { get; set; }
        public string SpouseName { get; set; }
        public PhysicalAddressDictionary PhysicalAddresses { get; } = new PhysicalAddressDictionary();
        public EmailAddressDictionary EmailAddresses { get; } = new EmailAddressDictionary();
        public PhoneNumberDictionary PhoneNumbers { get; } = new PhoneNumberDictionary();
    }

    public sealed class EmailAddress
    {
        public string Name { get; set; }
        public string Address { get; set; }
    }

    public sealed class PhysicalAddressEntry
    {
        public string Street { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string CountryOrRegion { get; set; }
        public string PostalCode { get; set; }
    }

    public abstract class DictionaryProperty<TKey, TValue>
    {
        readonly Dictionary<TKey, TValue> entries = new Dictionary<TKey, TValue>();
        public TValue this[TKey key] { get => entries[key]; set => entries[key] = value; }
    }

    public sealed class PhysicalAddressDictionary : DictionaryProperty<PhysicalAddressKey, PhysicalAddressEntry> { }
    public sealed class EmailAddressDictionary : DictionaryProperty<EmailAddressKey, EmailAddress> { }
    public sealed class PhoneNumberDictionary : DictionaryProperty<PhoneNumberKey, string> { }
}
