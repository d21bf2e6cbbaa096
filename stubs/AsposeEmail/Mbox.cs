// Replacement for Aspose.Email written for this program (members it calls only, not Aspose's code):
// writes messages to an mbox file in the mboxrd form (From_ separator line, ">From " quoting).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using MimeKit;

namespace Aspose.Email.Storage.Mbox
{
    public abstract class MboxStorageWriter : IDisposable
    {
        readonly Stream file;

        protected MboxStorageWriter(string path, bool append)
        {
            file = new FileStream(path, append ? FileMode.Append : FileMode.Create, FileAccess.Write);
        }

        /// <summary>Appends the message after a "From sender date" line; body lines that start with
        /// any number of '>' and "From " get one more '>'.</summary>
        public void WriteMessage(MailMessage message)
        {
            var mime = message.Mime;
            var fo = FormatOptions.Default.Clone();
            fo.NewLineFormat = NewLineFormat.Unix;
            var raw = new MemoryStream();
            mime.WriteTo(fo, raw);
            var text = Encoding.GetEncoding(28591).GetString(raw.ToArray());     // byte-preserving
            var sender = mime.From.Mailboxes.FirstOrDefault()?.Address;
            var date = mime.Date == DateTimeOffset.MinValue ? DateTime.UtcNow : mime.Date.UtcDateTime;
            var sb = new StringBuilder("From ").Append(string.IsNullOrEmpty(sender) ? "MAILER-DAEMON" : sender.Replace(' ', '_')).Append(' ')
                .Append(date.ToString("ddd MMM ", CultureInfo.InvariantCulture))    // asctime form
                .Append(date.Day.ToString().PadLeft(2)).Append(date.ToString(" HH:mm:ss yyyy", CultureInfo.InvariantCulture)).Append('\n');
            sb.Append(Regex.Replace(text, "^(>*From )", ">$1", RegexOptions.Multiline));
            if (!text.EndsWith("\n")) sb.Append('\n');
            sb.Append('\n');
            var bytes = Encoding.GetEncoding(28591).GetBytes(sb.ToString());
            file.Write(bytes, 0, bytes.Length);
        }

        public void Dispose() => file.Dispose();
    }

    public class MboxrdStorageWriter : MboxStorageWriter
    {
        /// <param name="append">true adds to an existing file; false starts a new one.</param>
        public MboxrdStorageWriter(string path, bool append) : base(path, append) { }
    }
}
