/*
 * Turns a MAPI message into a small PDF, writing every byte itself with no PDF library.
 * CreatePDFFromMessage gathers the header fields and the body into one flat list of lines. Wrap
 * has already cut each of those lines to at most CharsPerLine characters. BuildPdf then slices the
 * list into pages of LinesPerPage lines, emits the numbered objects and a cross-reference table of
 * their byte offsets, and the result is written to path in one call. Escape and Latin1 keep every
 * character at exactly one byte, which is what keeps the stream lengths and offsets correct.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email.Mapi;
using Resources;
using VelmeVio;

namespace PDFCreatorTool
{
    /// <summary>
    /// Writes a message as a PDF: its header lines, then its body as plain text, in Helvetica on
    /// A4 pages. Characters outside Latin-1 are written as '?'.
    /// </summary>
    public class PDFCreator
    {
        public string tempPath { get; set; }

        /// <summary>
        /// With the 12-point leading set in BuildPdf, the first baseline is at y=792 and the 60th
        /// at 792 - 59*12 = 84, still inside the 842-point-high page.
        /// </summary>
        const int LinesPerPage = 60;
        /// <summary>
        /// Wrap cuts by character count, not by measured glyph width.
        /// </summary>
        const int CharsPerLine = 95;

        public void CreatePDFFromMessage(MapiMessage message, string path)
        {
            var lines = new List<string>();
            // Trim drops the joining space when either part is empty. When both are empty the
            // result is empty, and AddField leaves the sender line out.
            string from = (message.SenderName + " " + message.SenderSmtpAddress).Trim();
            // The five labels and their order are the same ones ExportNSFLib.AddMail uses as item
            // names.
            AddField(lines, StringTable.GetString233(), from);
            AddField(lines, StringTable.GetString237(), CommanFunction.Recipients(message, MapiRecipientType.MAPI_TO));
            AddField(lines, StringTable.GetString238(), CommanFunction.Recipients(message, MapiRecipientType.MAPI_CC));
            // This line is always written, because a date's ToString is never empty; its format
            // follows the current culture.
            AddField(lines, StringTable.GetString240(), message.DeliveryTime.ToString());
            AddField(lines, StringTable.GetString236(), message.Subject);
            // This blank line separates the header block from the body.
            lines.Add(string.Empty);
            string body = message.Body;
            // HTML is used only when the plain-text body is null or empty.
            if (string.IsNullOrEmpty(body) && !string.IsNullOrEmpty(message.BodyHtml))
            {
                // The inner replace turns line-ending tags into newlines, the outer one strips
                // every other tag, and entities are decoded last so that a decoded &lt; is not
                // removed as a tag. For example, "a<br/>b &amp; c" becomes "a\nb & c".
                body = WebUtility.HtmlDecode(Regex.Replace(Regex.Replace(message.BodyHtml, @"<(br|/p|/div|/tr)[^>]*>", "\n", RegexOptions.IgnoreCase), "<[^>]*>", string.Empty));
            }
            // CRLF is folded to LF before the split; a lone CR stays inside its line and Escape
            // writes it as \015. A null body still gives one blank line.
            foreach (string line in (body ?? string.Empty).Replace("\r\n", "\n").Split('\n'))
            {
                Wrap(lines, line);
            }
            // The whole file is built in memory, then written in a single call that replaces any
            // existing file.
            File.WriteAllBytes(path, BuildPdf(lines));
        }

        static void AddField(List<string> lines, string label, string value)
        {
            // When the value is null or empty, the label is dropped as well.
            if (!string.IsNullOrEmpty(value))
            {
                Wrap(lines, label + " " + value);
            }
        }

        static void Wrap(List<string> lines, string line)
        {
            // A do-while is used so that an empty line still adds one blank entry. A 200-character
            // line gives 95, 95 and 10.
            do
            {
                lines.Add(line.Length > CharsPerLine ? line.Substring(0, CharsPerLine) : line);
                line = line.Length > CharsPerLine ? line.Substring(CharsPerLine) : string.Empty;
            }
            while (line.Length > 0);
        }

        /// <summary>
        /// Builds the file: catalog, page tree, font, then a page and its content stream for each
        /// block of LinesPerPage lines, and the cross-reference table.
        /// </summary>
        static byte[] BuildPdf(List<string> lines)
        {
            var pages = new List<List<string>>();
            // Math.Max runs the loop once even with zero lines, so there is always one page and
            // /Count is never 0. For 130 lines, i takes 0, 60 and 120, giving pages of 60, 60 and
            // 10 lines.
            for (int i = 0; i < Math.Max(lines.Count, 1); i += LinesPerPage)
            {
                pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());
            }
            var objects = new List<byte[]>();
            // Objects 1 to 3 are the catalog, the page tree and the font; page i is object 4+2i
            // and its content is 5+2i. These numbers must match the order the loop below adds
            // them.
            string kids = string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R"));
            objects.Add(Latin1("<< /Type /Catalog /Pages 2 0 R >>"));
            objects.Add(Latin1("<< /Type /Pages /Kids [" + kids + "] /Count " + pages.Count + " >>"));
            objects.Add(Latin1("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"));
            for (int i = 0; i < pages.Count; i++)
            {
                // Starts a text block with the font at 10 points, 12-point leading and the cursor
                // at (50,792). Each T* after a Tj moves down one line.
                var content = new StringBuilder("BT /F1 10 Tf 12 TL 50 792 Td\n");
                foreach (string line in pages[i])
                {
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                }
                content.Append("ET");
                // /Length must count bytes. Escape leaves only ASCII, so the byte count equals the
                // character count.
                byte[] stream = Latin1(content.ToString());
                objects.Add(Latin1("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>"));
                // The newline before endstream is not counted in /Length.
                objects.Add(Latin1("<< /Length " + stream.Length + " >>\nstream\n").Concat(stream).Concat(Latin1("\nendstream")).ToArray());
            }
            using (var output = new MemoryStream())
            {
                var offsets = new List<long>();
                // This header is 9 bytes, so the first object starts at offset 9.
                output.Write(Latin1("%PDF-1.4\n"), 0, 9);
                for (int i = 0; i < objects.Count; i++)
                {
                    // Each offset is taken before "n 0 obj" is written, because the xref entries
                    // must point at the start of each object.
                    offsets.Add(output.Position);
                    byte[] obj = Latin1((i + 1) + " 0 obj\n").Concat(objects[i]).Concat(Latin1("\nendobj\n")).ToArray();
                    output.Write(obj, 0, obj.Length);
                }
                long xref = output.Position;
                // The count is objects+1 because entry 0 is the free-list head. Each entry is 20
                // bytes: a 10-digit offset, a 5-digit generation, the type letter, a space and a
                // newline.
                var trailer = new StringBuilder("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
                foreach (long offset in offsets)
                {
                    trailer.Append(offset.ToString("0000000000")).Append(" 00000 n \n");
                }
                // startxref gives the byte offset of the "xref" keyword, taken before the table
                // was written.
                trailer.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
                byte[] tail = Latin1(trailer.ToString());
                output.Write(tail, 0, tail.Length);
                return output.ToArray();
            }
        }

        /// <summary>
        /// Escapes a PDF string literal: backslash and parentheses are escaped, control and
        /// non-ASCII Latin-1 characters written as octal codes.
        /// </summary>
        static string Escape(string text)
        {
            var escaped = new StringBuilder();
            foreach (char c in text)
            {
                // Characters above 255 become '?'. Characters from 128 to 255 pass through and are
                // escaped in octal below, and the reader maps them through WinAnsiEncoding.
                char ch = c > 255 ? '?' : c;
                if (ch == '\\' || ch == '(' || ch == ')')
                {
                    escaped.Append('\\').Append(ch);
                }
                else if (ch < 32 || ch > 126)
                {
                    // For example, 'é' (233) becomes \351, and a tab (9) becomes "11" padded to
                    // \011.
                    escaped.Append('\\').Append(Convert.ToString(ch, 8).PadLeft(3, '0'));
                }
                else
                {
                    escaped.Append(ch);
                }
            }
            return escaped.ToString();
        }

        static byte[] Latin1(string text)
        {
            // Each character is cast to its low 8 bits. Every caller passes text that is ASCII or
            // already escaped, so each character is one byte.
            return text.Select(c => (byte)c).ToArray();
        }
    }
}
