/*
 * Turns raw property data into displayable strings. Hex text becomes bytes through HexToBytes,
 * HexToByteArray or HexToText, and bytes become UTF-8 or UTF-16 text or go back to hex through
 * BytesToHex. DecodeHexField chains hex decoding, UTF-8 decoding and ExtractFieldValue.
 * ExtractFieldValue splits text on separators from Resources.StringTable and trims the
 * ExchangeSpecialChar set to pick out one value. Other helpers pull addresses out of recipient
 * text with a regular expression, look up a MimeHeader value, format FILETIME values as dates and
 * read the first bytes of a file.
 */
using Aspose.Email;
using Aspose.Email.Mapi;
using CsvHelper;
using CsvHelper.Configuration;
using Microsoft.Exchange.WebServices.Data;
using Microsoft.Identity.Client;
using System;
using System.Collections.Generic;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Drawing2D;
using System.IdentityModel;
using System.IdentityModel.Tokens.Jwt;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using dramezo;
using dramezo.setting;
using ListViewItem = System.Windows.Forms.ListViewItem;
using MessageBox = System.Windows.Forms.MessageBox;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Used as a Trim set by ExtractFieldValue and TrimEntryValue, so these characters are
        /// stripped only at the ends of a value and kept in the middle. The set holds control
        /// characters, U+FFFD, the double quote and carriage return.
        /// </summary>
        static char[] ExchangeSpecialChar = { '\uFFFD', '\u0018', '\u0004', '\u0008', '\u0006', '\u000B', '\u000E', '\u0010', '\u001D', '\u001C', '\u0001', '\u0005', '\"', '\u000F', '\u0013', '\u0015', '\u0012', '\u0002', '\u0015', '\u0011', '\r', '\u0007', '\u0014', '\u000C', '\uFFFD' };

        /// <summary>
        /// Splits on NUL and LF, drops empty pieces and puts Environment.NewLine after each kept
        /// piece. For example, "a\0\0b\n" becomes "a", newline, "b", newline. A CR from a CRLF pair
        /// stays on the end of its piece, and null or empty input gives an empty string.
        /// </summary>
        private static string NormalizeLines(string str)
        {
            StringBuilder sb = new StringBuilder();
            if (!String.IsNullOrEmpty(str))
            {
                foreach (var item in str.Split(new char[] { '\0', '\n' }))
                {
                    if (!string.IsNullOrEmpty(item))
                    {
                        sb.Append(item);
                        sb.Append(Environment.NewLine);
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns the first non-empty piece after splitting on the separator strings from the
        /// table. Null or empty input returns the table's GetString1 value instead.
        /// </summary>
        private static string ExtractLeadingToken(string CombineHeaderString)
        {
            if (string.IsNullOrEmpty(CombineHeaderString))
            {
                return Resources.StringTable.GetString1();
            }
            else
            {
                return CombineHeaderString.Split(new string[] { Resources.StringTable.axa(), Resources.StringTable.awm(), Resources.StringTable.axa(), Resources.StringTable.bex(), Resources.StringTable.bfd()
                    , Resources.StringTable.awh(), Resources.StringTable.bfe(), Resources.StringTable.bfr(), Resources.StringTable.bop()
                }, StringSplitOptions.RemoveEmptyEntries)[0];
            }
        }

        /// <summary>
        /// Three substring replacements run first, so the regex sees the rewritten text.
        /// </summary>
        private static string ExtractEmailAddresses(string _To)
        {
            string emails = Resources.StringTable.GetString1();
            if (!string.IsNullOrEmpty(_To))
            {
                if (_To.Contains(Resources.StringTable.ayc()))
                {
                    _To = _To.Replace(Resources.StringTable.ayc(), Resources.StringTable.boq());
                }
                if (_To.Contains(Resources.StringTable.blv()))
                {
                    _To = _To.Replace(Resources.StringTable.blv(), Resources.StringTable.bor());
                }
                if (_To.Contains(Resources.StringTable.bet()))
                {
                    _To = _To.Replace(Resources.StringTable.bet(), Resources.StringTable.bos());
                }
                Regex regex = new Regex(Resources.StringTable.bot(), RegexOptions.IgnoreCase);
                MatchCollection matches = regex.Matches(_To);
                StringBuilder iemails = new StringBuilder();
                foreach (Match match in matches)
                {
                    string email = match.Value;
                    // Trimming 'M' and then 'Q' is order dependent. "xQM" becomes "xQ" and then
                    // "x", but "xMQ" only loses its Q and becomes "xM".
                    email = email.TrimEnd('M');
                    email = email.TrimEnd('Q');
                    email = email.Trim();
                    // Matches containing this table string are dropped. Kept ones are joined one
                    // per line, each followed by a newline.
                    if (!email.Contains(Resources.StringTable.bou()))
                    {
                        iemails.AppendLine(email);
                    }
                }
                emails = iemails.ToString();
            }

            // Runs on the final result, so it also applies when the input was null or empty.
            if (emails.Contains(Resources.StringTable.aky()))
            {
                emails = emails.Replace(Resources.StringTable.aky(), Resources.StringTable.GetString230());
            }
            return emails;
        }

        /// <summary>
        /// Takes the text after the first occurrence of startindex, up to the next endindex found
        /// after it. For example, "a[b]c" with "[" and "]" gives start 2 and end 3, which yields
        /// "b". If either marker is absent, the result is String.Empty.
        /// </summary>
        private static string ExtractBetween(string str, string startindex, string endindex)
        {
            int startcutlen = 0;
            int endcutlen = 0;
            if (str.Contains(startindex) && str.Contains(endindex))
            {
                startcutlen = str.IndexOf(startindex, 0) + startindex.Length;
                endcutlen = str.IndexOf(endindex, startcutlen);
                return str.Substring(startcutlen, endcutlen - startcutlen);
            }
            return String.Empty;
        }

        /// <summary>
        /// Names are compared after trimming both sides, with case-sensitive equality, and the
        /// first match wins. If nothing matches, the table's GetString1 value is returned.
        /// </summary>
        private static string GetHeaderValue(List<dramezo.MimeHeader> headers, string propname)
        {
            string value = Resources.StringTable.GetString1();
            foreach (var head in headers)
            {
                if (head.propertyName.Trim() == propname.Trim())
                {
                    value = head.propertyValue;
                    break;
                }
            }
            return value;
        }

        /// <summary>
        /// Any exception inside the try is swallowed, and the default value from GetString1 is
        /// returned.
        /// </summary>
        private static string FormatTimestamp(string hexString, string proptag)
        {
            string datetime = Resources.StringTable.GetString1();
            try
            {
                if (!string.IsNullOrEmpty(hexString))
                {
                    // For this tag the input is decimal text, not hex, parsed by Convert.ToInt64
                    // and read as a local-time FILETIME. Int64.MaxValue is skipped and gives the
                    // default.
                    if (proptag == Resources.StringTable.azg())
                    {
                        long filetimestamp = Convert.ToInt64(hexString);
                        if (!filetimestamp.Equals(Int64.MaxValue))
                        {
                            datetime = DateTime.FromFileTime(filetimestamp).ToString();
                            return datetime;
                        }
                    }
                    else if (proptag == Resources.StringTable.bnn())
                    {
                        // For this tag the hex must decode to exactly 8 bytes, meaning 16 hex
                        // digits. They are read as an Int64 in the machine's byte order and
                        // treated as a UTC FILETIME. The date string uses the current culture's
                        // format.
                        byte[] buffbytes = HexToBytes(hexString.ToString());
                        if (buffbytes.Length == 8)
                        {
                            datetime = DateTime.FromFileTimeUtc(BitConverter.ToInt64(buffbytes, 0)).ToString();
                            return datetime;
                        }
                    }
                }
            }
            catch
            {
            }
            return datetime;
        }

        /// <summary>
        /// Hex is first decoded to UTF-8 text, then reduced to one field by ExtractFieldValue.
        /// </summary>
        private static string DecodeHexField(string sthexparam)
        {
            sthexparam = DecodeUtf8(HexToBytes(sthexparam));
            sthexparam = ExtractFieldValue(sthexparam);

            return sthexparam;
        }

        private static string ExtractFieldValue(string stexparam)
        {
            int cnt = 0;
            // Empty pieces are removed, so cnt indexes only non-empty pieces.
            string[] arrytemp = stexparam.Split(new string[] { Resources.StringTable.ahw(), Resources.StringTable.GetString60(), Resources.StringTable.bov() }, StringSplitOptions.RemoveEmptyEntries);
            bool flag = false;
            foreach (string arry in arrytemp)
            {
                if (arry == Resources.StringTable.ayc())
                {
                    flag = true;
                    break;
                }
                cnt++;
            }
            if (flag == true)
            {
                try
                {
                    // Joins the piece before the marker, trimmed, and the piece after it, wrapped
                    // in two table strings. If the marker is first or last, indexing fails and the
                    // catch returns the marker piece itself.
                    stexparam = arrytemp[cnt - 1].Trim(ExchangeSpecialChar) + Resources.StringTable.GetString2() + arrytemp[cnt + 1] + Resources.StringTable.GetString3();
                }
                catch
                {
                    stexparam = arrytemp[cnt];
                }
            }
            else
            {
                // Takes the first piece that is non-empty after trimming. If every piece trims to
                // empty, indexing past the end throws and the loop breaks with the last trimmed,
                // empty value. If there are no pieces at all, the untrimmed input is returned.
                cnt = 0;
                while (true)
                {
                    try
                    {
                        stexparam = arrytemp[cnt];
                        stexparam = stexparam.Trim(ExchangeSpecialChar);
                        if (string.IsNullOrEmpty(stexparam) && arrytemp.Count() >= cnt)
                        {
                            cnt++;
                            continue;
                        }
                    }
                    catch
                    {

                    }
                    break;
                }
            }
            return stexparam;
        }

        /// <summary>
        /// Null input gives null; a failure inside the try gives the GetString1 value.
        /// </summary>
        private static string DecodeUtf8(byte[] hexBytes)
        {
            try
            {
                if (hexBytes == null)
                {
                    return null;
                }
                return Encoding.UTF8.GetString(hexBytes);
            }
            catch
            {
                return Resources.StringTable.GetString1();
            }
        }

        /// <summary>
        /// Decodes the bytes as UTF-16 little-endian, two bytes per character. Null input gives
        /// null.
        /// </summary>
        private static string DecodeUnicode(byte[] hexBytes)
        {
            if (hexBytes == null)
            {
                return null;
            }
            return Encoding.Unicode.GetString(hexBytes);
        }

        /// <summary>
        /// Reads two hex digits per byte, and an odd trailing digit is ignored. For example, "ABC"
        /// gives the single byte 0xAB. A non-hex pair throws FormatException.
        /// </summary>
        private static byte[] HexToBytes(string hex)
        {
            if (hex == null)
            {
                return null;
            }
            if (hex.Length == 0)
            {
                return new byte[0];
            }
            int NumberChars = hex.Length / 2;
            byte[] bytes = new byte[NumberChars];
            for (int i = 0; i < NumberChars; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// Does the same pairwise conversion as HexToBytes, then decodes UTF-8. Null gives the
        /// GetString1 value instead of null.
        /// </summary>
        private static string HexToText(string hex)
        {
            if (hex == null)
            {
                return Resources.StringTable.GetString1();
            }
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return Encoding.UTF8.GetString(bytes);
        }

        private static byte[] HexToByteArray(string hex)
        {
            // Starts a byte at every even index. With an odd length the last Substring runs past
            // the end and throws.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }

        /// <summary>
        /// Returns null unless the file is strictly longer than numBytesToRead. For example, an
        /// 8-byte file with 8 requested gives null. The using blocks close the file in every case.
        /// </summary>
        private static byte[] ReadFileHeader(string filename, int numBytesToRead)
        {
            byte[] bytes = null;

            using (FileStream fs = File.OpenRead(filename))
            {
                using (BinaryReader reader = new BinaryReader(fs))
                {
                    if (fs.Length > numBytesToRead)
                    {
                        bytes = reader.ReadBytes(numBytesToRead);
                    }
                }
            }

            return bytes;
        }

        private static string BytesToHex(byte[] ba)
        {
            if (ba == null)
                return null;

            // Capacity is preset to two characters per byte; each byte is written with the table's
            // format string.
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            for (int i = 0; i < ba.Length; i++)
            {
                byte b = ba[i];
                hex.AppendFormat(Resources.StringTable.alb(), b);
            }
            return hex.ToString();
        }

        /// <summary>
        /// Trims the ExchangeSpecialChar set from both ends of a raw entry, as ExtractFieldValue
        /// does for property text. Null gives the empty string.
        /// </summary>
        private static string TrimEntryValue(string entryValue)
        {
            // Empty input takes the same branch as null.
            return string.IsNullOrEmpty(entryValue) ? Resources.StringTable.GetString1() : entryValue.Trim(ExchangeSpecialChar);
        }

        /// <summary>
        /// True when the text, trimmed, is one plain e-mail address and nothing else.
        /// </summary>
        private static bool isValidEmail(string email)
        {
            try
            {
                return !string.IsNullOrWhiteSpace(email) && new System.Net.Mail.MailAddress(email.Trim()).Address == email.Trim();
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
