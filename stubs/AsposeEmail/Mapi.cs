// Replacement for Aspose.Email written for this program (members it calls only, not Aspose's code):
// the in-memory MAPI item model shared by messages, contacts, appointments and tasks.
// Outlook .msg files are written through MsgKit and read back through OpenMcdf (Msg.cs); MIME through MimeKit.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;

namespace Aspose.Email.Mapi
{
    public enum BodyContentType { PlainText, Html, Rtf, Text = PlainText }

    public enum MapiRecipientType { MAPI_TO = 1, MAPI_CC = 2, MAPI_BCC = 3 }

    /// <summary>Named by the program in a using alias only.</summary>
    public enum MapiMessageFlags { }

    public enum ContactSaveFormat { Msg, VCard }

    public enum TaskSaveFormat { Msg }

    public class MapiRecipient
    {
        internal MapiRecipient(string email, string name, MapiRecipientType type) { EmailAddress = email; DisplayName = name; RecipientType = type; }
        public string DisplayName { get; }
        public string EmailAddress { get; }
        public MapiRecipientType RecipientType { get; }
    }

    public class MapiRecipientCollection : List<MapiRecipient>
    {
        public void Add(string address, string displayName, MapiRecipientType recipientType) => Add(new MapiRecipient(address, displayName, recipientType));
    }

    public class MapiAttachment
    {
        internal MapiAttachment(string name, byte[] data) { FileName = name; BinaryData = data ?? new byte[0]; }
        public string FileName { get; }
        public byte[] BinaryData { get; }
    }

    public class MapiAttachmentCollection : List<MapiAttachment>
    {
        public void Add(string name, byte[] data) => Add(new MapiAttachment(name, data));
    }

    public class MailConversionOptions
    {
        /// <summary>Accepted and kept; the MIME written by this replacement carries no TNEF part.</summary>
        public bool ConvertAsTnef { get; set; }
    }

    public interface IMapiMessageItem { }

    /// <summary>What messages, contacts, appointments and tasks have in common.</summary>
    public abstract class MapiMessageItemBase : IMapiMessageItem
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public string BodyHtml { get; internal set; }
        public string BodyRtf { get; set; }
        public MapiRecipientCollection Recipients { get; } = new MapiRecipientCollection();
        public MapiAttachmentCollection Attachments { get; } = new MapiAttachmentCollection();

        /// <summary>Sets the body in the given form; the plain-text Body is always derived from it.</summary>
        public void SetBodyContent(string content, BodyContentType contentType)
        {
            BodyHtml = contentType == BodyContentType.Html ? content : null;
            BodyRtf = contentType == BodyContentType.Rtf ? content : null;
            Body = contentType == BodyContentType.Html ? PlainText.FromHtml(content)
                 : contentType == BodyContentType.Rtf ? PlainText.FromRtf(content) : content;
        }

        internal abstract void WriteMsg(Stream stream);

        internal void CopyCommonTo(MapiMessageItemBase to)
        {
            to.Subject = Subject; to.Body = Body; to.BodyHtml = BodyHtml; to.BodyRtf = BodyRtf;
            to.Recipients.AddRange(Recipients); to.Attachments.AddRange(Attachments);
        }

        internal void SaveMsg(string path)
        {
            using (var f = File.Create(path)) WriteMsg(f);
        }
    }

    public class MapiMessage : MapiMessageItemBase
    {
        public string SenderName { get; set; }
        public string SenderSmtpAddress { get; internal set; }
        public string SentRepresentingName { get; set; }
        public DateTime DeliveryTime { get; set; }
        public DateTime ClientSubmitTime { get; set; }
        public string MessageClass { get; set; } = "IPM.Note";

        /// <summary>The typed item (contact, appointment, task) this message was read from, if any.</summary>
        internal MapiMessageItemBase Item;

        /// <summary>A reply or forward prefix such as "RE: ": up to three non-digit characters, a colon and a space.</summary>
        public string SubjectPrefix => Regex.Match(Subject ?? "", @"^[^\d\s:]{1,3}: ").Value;


        public static MapiMessage FromStream(Stream stream) => Msg.Read(stream);

        public static MapiMessage FromMailMessage(MailMessage message) => MimeConvert.ToMapi(message);

        public MailMessage ToMailMessage(MailConversionOptions options) => MimeConvert.FromMapi(this);

        public void Save(string fileName, SaveOptions options) => options.Save(this, fileName);

        /// <summary>The message as the typed item its class names (contact, appointment, task), else itself.</summary>
        public IMapiMessageItem ToMapiMessageItem()
        {
            if (Item != null) return Item;
            string c = MessageClass ?? "";
            MapiMessageItemBase item = c.StartsWith("IPM.Contact") ? new MapiContact()
                : c.StartsWith("IPM.Appointment") ? new MapiCalendar()
                : c.StartsWith("IPM.Task") ? (MapiMessageItemBase)new MapiTask() : null;
            if (item == null) return this;
            CopyCommonTo(item);
            return item;
        }

        internal override void WriteMsg(Stream stream)
        {
            if (Item != null) { Item.WriteMsg(stream); return; }
            var sender = new MsgKit.Sender(SenderSmtpAddress ?? "", SenderName ?? "");
            var email = string.IsNullOrEmpty(SentRepresentingName)
                ? new MsgKit.Email(sender, Subject ?? "")
                : new MsgKit.Email(sender, new MsgKit.Representing("", SentRepresentingName), Subject ?? "");
            if (ClientSubmitTime != default) email.SentOn = Msg.Utc(ClientSubmitTime);
            if (DeliveryTime != default) email.ReceivedOn = Msg.Utc(DeliveryTime);
            Msg.Write(this, email, null, stream);
        }
    }
}
