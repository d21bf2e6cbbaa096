// Replacement for Aspose.Words written for this program (members it calls only, not Aspose's code):
// loads a plain text, RTF or HTML file and saves its plain text.
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Aspose.Email;

namespace Aspose.Words
{
    public enum SaveFormat { Text }

    public class Document
    {
        readonly string text;

        /// <summary>Reads the file; RTF and HTML are told apart by their content, not the file name.</summary>
        public Document(string fileName)
        {
            string s = File.ReadAllText(fileName);
            text = s.TrimStart().StartsWith("{\\rtf") ? PlainText.FromRtf(s)
                 : Regex.IsMatch(s, @"<(html|body|div|p|br|table)\b", RegexOptions.IgnoreCase) ? PlainText.FromHtml(s) : s;
        }

        /// <summary>Writes the document's plain text (UTF-8).</summary>
        public void Save(string fileName, SaveFormat saveFormat) => File.WriteAllText(fileName, text, new UTF8Encoding(false));
    }
}
