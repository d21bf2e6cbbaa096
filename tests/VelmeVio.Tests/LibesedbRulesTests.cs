/*
 * Checks libesedb's helpers through reflection, since most of them are non-public static methods.
 * It also checks the Lzfu decompressor, the Mime write-and-parse round trip, contact building and
 * the choice of attachment paths. Each test builds its own input, so no test depends on another's
 * state. The attachment test gives its libesedb instance a fresh scratch folder through tempPath,
 * so files from earlier runs cannot collide with the names it checks.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Aspose.Email.Mapi;
using dramezo;
using Resources;
using Xunit;

namespace VelmeVio.Tests
{
    /// <summary>
    /// The rules that libesedb's readers rest on: its hex, date and field helpers, compressed RTF,
    /// the MIME messages it writes, the contacts it builds and its attachment files.
    /// </summary>
    public class LibesedbRulesTests
    {
        /// <summary>
        /// Finds a non-public static method of libesedb by name and runs it. A wrong name leaves
        /// GetMethod returning null and the call fails, and an exception thrown inside the method
        /// arrives wrapped in TargetInvocationException.
        /// </summary>
        static object Call(string name, params object[] args)
        {
            return typeof(libesedb).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
        }

        static byte[] Hex(string hex)
        {
            // Spaces are stripped first, so the long literal below can be split. Digits are then
            // read in pairs, and integer division drops an odd last digit: "ABC" gives 3 / 2 = 1
            // byte, 0xAB.
            hex = hex.Replace(" ", "");
            return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(2 * i, 2), 16)).ToArray();
        }

        [Fact]
        public void HexHelpersPairDigitsAndIgnoreATrailingOddDigit()
        {
            Assert.Equal(new byte[] { 0xAB }, (byte[])Call("HexToBytes", "ABC"));
            Assert.Empty((byte[])Call("HexToBytes", ""));
            // The null is wrapped in its own array so that the params parameter receives one null
            // argument, not a null argument list.
            Assert.Null(Call("HexToBytes", new object[] { null }));
            Assert.Equal("Hello", Call("HexToText", "48656c6c6f"));
            Assert.Equal(new byte[] { 0x01, 0xFF }, (byte[])Call("HexToByteArray", "01ff"));
        }

        [Fact]
        public void FieldValuesAreTrimmedOfExchangeControlCharacters()
        {
            Assert.Equal("Inbox", Call("ExtractFieldValue", "\u0001\u0018Inbox\u0002"));
            // The hex form carries the same two leading control bytes, 01 and 18, as the plain
            // form above, so decoding and then trimming must give the same name.
            Assert.Equal("Inbox", Call("DecodeHexField", "0118496e626f78"));
        }

        [Fact]
        public void FileTimesBecomeLocalDatesAndTheMaximumIsSkipped()
        {
            long fileTime = new DateTime(2020, 5, 1, 10, 30, 0, DateTimeKind.Utc).ToFileTimeUtc();
            // The expected text comes from DateTime.FromFileTime, which converts to local time,
            // and from ToString in the current culture, so the assertion holds in whatever time
            // zone the tests run.
            Assert.Equal(DateTime.FromFileTime(fileTime).ToString(), Call("FormatTimestamp", fileTime.ToString(), StringTable.azg()));
            Assert.Equal(StringTable.GetString1(), Call("FormatTimestamp", long.MaxValue.ToString(), StringTable.azg()));
            Assert.Equal(StringTable.GetString1(), Call("FormatTimestamp", "not a number", StringTable.azg()));
        }

        [Fact]
        public void CompressedRtfIsExpandedAndUncompressedRtfIsTakenAsItIs()
        {
            byte[] compressed = Hex("2d0000002b0000004c5a4675f1c5c7a703000a0072637067313235423 20af32068656c090020627705b06c647d0a800fa0");
            Assert.Equal("{\\rtf1\\ansi\\ansicpg1252\\pard hello world}\r\n", new Lzfu().Lzfu_decomress(compressed));

            byte[] rtf = System.Text.Encoding.ASCII.GetBytes("{\\rtf1 plain}");
            // Builds the header by hand. The first field is the size counting everything after it
            // (13 RTF bytes + 12 = 25), then the raw size 13, the "MELA" marker and four zero
            // bytes, and then the RTF itself. With that marker the body must come back unchanged.
            byte[] uncompressed = BitConverter.GetBytes(rtf.Length + 12).Concat(BitConverter.GetBytes(rtf.Length))
                .Concat(System.Text.Encoding.ASCII.GetBytes("MELA")).Concat(new byte[4]).Concat(rtf).ToArray();
            Assert.Equal("{\\rtf1 plain}", new Lzfu().Lzfu_decomress(uncompressed));
        }

        [Fact]
        public void AMimeMessageKeepsItsAddressesAndSubjectThroughAFile()
        {
            Mime mime = new Mime();
            mime.MainEntity.To = new AddressList();
            mime.MainEntity.To.Add(new MailboxAddress("Ann Smith", "ann@example.com"));
            mime.MainEntity.To.Add(new MailboxAddress("bob@example.com"));
            mime.MainEntity.Subject = "Quarterly report";
            string path = Path.GetTempFileName();
            mime.ToFile(path);

            MimeEntity read = Mime.Parse(path).MainEntity;
            Assert.Equal("Quarterly report", read.Subject);
            Assert.Equal(new[] { "ann@example.com", "bob@example.com" }, read.To.Mailboxes.Select(m => m.EmailAddress));
            Assert.Equal("Ann Smith", read.To.Mailboxes.First().DisplayName);
            Assert.Null(read.Cc);
        }

        [Fact]
        public void AContactKeepsItsSuffixAsTheSuffix()
        {
            MailBoxMessageHeader header = new MailBoxMessageHeader { messageInfo = new ESEmessageInfo { contact = new clsContact { suffix = "Jr." } } };
            MapiContact contact = new libesedb().CreateMapiContact(header);
            Assert.Equal("Jr.", contact.NameInfo.Suffix);
            Assert.Null(contact.NameInfo.FileUnder);
        }

        [Fact]
        public void EachAttachmentGetsAFileOfItsOwn()
        {
            string scratch = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            libesedb esedb = new libesedb { tempPath = scratch };
            MethodInfo pathOf = typeof(libesedb).GetMethod("GetAttachmentFilePath", BindingFlags.NonPublic | BindingFlags.Instance);
            string first = (string)pathOf.Invoke(esedb, new object[] { "image001.png" });
            Assert.Equal(Path.Combine(scratch, "image001.png"), first);
            // Writing a file at the first path makes that name taken, so a second request for the
            // same name must return a different path in the same folder.
            File.WriteAllBytes(first, new byte[] { 1 });
            string second = (string)pathOf.Invoke(esedb, new object[] { "image001.png" });
            Assert.NotEqual(first, second);
            Assert.Equal(scratch, Path.GetDirectoryName(second));
            string unnamed = (string)pathOf.Invoke(esedb, new object[] { "" });
            Assert.False(Directory.Exists(unnamed));
            Assert.Equal(scratch, Path.GetDirectoryName(unnamed));
        }
    }
}
