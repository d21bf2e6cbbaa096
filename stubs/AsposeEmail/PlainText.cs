// Part of the replacement for Aspose.Email / Aspose.Words written for this program (not Aspose's code):
// turns HTML and RTF bodies into plain text. Shared by both replacement projects.
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Aspose.Email
{
    /// <summary>
    /// Turns HTML and RTF into plain text with regular expressions and one pass over RTF control
    /// words, not with a full HTML or RTF parser. Only the text is kept: tags, scripts, styles,
    /// font and colour tables, pictures, headers and footers are dropped, and line and cell breaks
    /// become newlines and tabs.
    /// </summary>
    internal static class PlainText
    {
        public static string FromHtml(string html)
        {
            if (string.IsNullOrEmpty(html)) return html;
            string s = Regex.Replace(html, @"<(script|style|head)\b.*?</\1\s*>", "", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<br\s*/?>|</(p|div|tr|li|h\d|table)\s*>", "\n", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"</t[dh]\s*>", "\t", RegexOptions.IgnoreCase);
            s = Regex.Replace(s, @"<!--.*?-->|<[^>]*>", "", RegexOptions.Singleline);
            s = Regex.Replace(s, @"[ \t\r]*\n[ \t\r]*", "\n");
            s = WebUtility.HtmlDecode(Regex.Replace(s, @"[ \t]+", " "));
            return Regex.Replace(s, @"\n{3,}", "\n\n").Trim();
        }

        // Destinations whose text is not part of the document body.
        static readonly HashSet<string> Skip = new HashSet<string> { "fonttbl", "colortbl", "stylesheet", "info", "pict", "header", "footer",
            "headerl", "headerr", "footerl", "footerr", "object", "listtable", "listoverridetable", "rsidtbl", "xmlnstbl", "themedata", "datastore", "latentstyles", "generator" };

        public static string FromRtf(string rtf)
        {
            if (string.IsNullOrEmpty(rtf) || !rtf.TrimStart().StartsWith("{\\rtf")) return rtf;
            var sb = new StringBuilder();
            var stack = new Stack<(bool skip, int uc)>();
            bool skip = false; int uc = 1, toSkip = 0;
            Encoding enc = Encoding.GetEncoding(1252);
            var bytes = new List<byte>();
            void Flush() { if (bytes.Count > 0) { sb.Append(enc.GetString(bytes.ToArray())); bytes.Clear(); } }
            for (int i = 0; i < rtf.Length; i++)
            {
                char c = rtf[i];
                if (c == '{') { Flush(); stack.Push((skip, uc)); continue; }
                if (c == '}') { Flush(); if (stack.Count > 0) (skip, uc) = stack.Pop(); continue; }
                if (c == '\r' || c == '\n') continue;
                if (c != '\\')
                {
                    if (toSkip > 0) { toSkip--; continue; }
                    if (!skip) { Flush(); sb.Append(c); }
                    continue;
                }
                if (++i >= rtf.Length) break;
                c = rtf[i];
                if (c == '\'')
                {
                    if (i + 2 < rtf.Length)
                    {
                        if (toSkip > 0) toSkip--;
                        else if (!skip) bytes.Add(Convert.ToByte(rtf.Substring(i + 1, 2), 16));
                    }
                    i += 2; continue;
                }
                if (c == '*') { skip = true; continue; }
                if (!char.IsLetter(c))
                {
                    if (!skip) { Flush(); if (c == '~') sb.Append('\u00a0'); else if (c == '\\' || c == '{' || c == '}') sb.Append(c); else if (c == '\n' || c == '\r') sb.Append('\n'); }
                    continue;
                }
                int start = i;
                while (i < rtf.Length && char.IsLetter(rtf[i])) i++;
                string word = rtf.Substring(start, i - start);
                int numStart = i;
                if (i < rtf.Length && (rtf[i] == '-' || char.IsDigit(rtf[i]))) { i++; while (i < rtf.Length && char.IsDigit(rtf[i])) i++; }
                int? num = i > numStart ? int.Parse(rtf.Substring(numStart, i - numStart)) : (int?)null;
                if (i >= rtf.Length || rtf[i] != ' ') i--;
                if (Skip.Contains(word)) { skip = true; continue; }
                if (word == "ansicpg" && num.HasValue) { try { enc = Encoding.GetEncoding(num.Value); } catch { } continue; }
                if (word == "uc") { uc = num ?? 1; continue; }
                if (skip) continue;
                Flush();
                switch (word)
                {
                    case "par": case "line": case "row": case "sect": case "page": sb.Append('\n'); break;
                    case "tab": case "cell": sb.Append('\t'); break;
                    case "u": if (num.HasValue) { sb.Append((char)(num.Value < 0 ? num.Value + 65536 : num.Value)); toSkip = uc; } break;
                    case "emdash": sb.Append('\u2014'); break;
                    case "endash": sb.Append('\u2013'); break;
                    case "bullet": sb.Append('\u2022'); break;
                    case "lquote": sb.Append('\u2018'); break;
                    case "rquote": sb.Append('\u2019'); break;
                    case "ldblquote": sb.Append('\u201c'); break;
                    case "rdblquote": sb.Append('\u201d'); break;
                }
            }
            Flush();
            return sb.ToString().Trim();
        }
    }
}
