using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Email.Mapi;
using CsvHelper;
using CsvHelper.Configuration;
using dramezo;
using dramezo.setting;
using BrightIdeasSoftware;
using Resources;
using Xunit;

namespace VelmeVio.Tests
{
    /// <summary>
    /// The export to files (OLMExportOptions) run through its own worker, and the CSV writer it
    /// uses. Hidden texts read as NUL strings, so mode keys of one length compare equal (every
    /// three-byte key takes the PST branch) and names with a hidden extension are refused; only
    /// what runs past that is tested.
    /// </summary>
    public class ExportTests
    {
        static object Field(OLMExportOptions form, string name)
        {
            return typeof(OLMExportOptions).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        static void SetField(OLMExportOptions form, string name, object value)
        {
            typeof(OLMExportOptions).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, value);
        }

        /// <summary>
        /// Opens a stand-in database in the main window, gives it one mailbox with Inbox and
        /// Inbox\Sub checked and Sent not, as the loaders would, builds the dialog as Export… does,
        /// picks the format's radio button and a destination, and runs the worker as Save does.
        /// Returns the rows of the dialog's list.
        /// </summary>
        static List<savingLogProgress> Export(string radioButton, string destination, string scratch)
        {
            using (Form1 main = new Form1())
            {
                Assert.True(main.LoadDatabase(OpenDatabaseTests.WriteDatabase()));
                TreeNode root = main.Controls.OfType<TreeView>().Single().Nodes[0];
                TreeNode mailboxNode = root.Nodes.Add("User One");
                TreeNode inbox = mailboxNode.Nodes.Add("Inbox");
                TreeNode sub = inbox.Nodes.Add("Sub");
                inbox.Checked = sub.Checked = true;
                main._libesedb.MailBoxFolderList = new[] { inbox, sub, mailboxNode.Nodes.Add("Sent") }
                    .Select(node => new MailboxFolder { folder_id = node.Text, folder_name = node.Text, folder_class = "IPF.Note", mailbox_id = "1", mailbox_name = "User One", table_name = node.Text, folder_node = node })
                    .ToList();
                main._libesedb.MailBoxList = new List<Mailbox> { new Mailbox { mailbox_id = "1", mailbox_name = "User One", FolderList = main._libesedb.MailBoxFolderList, RootMailBoxNode = mailboxNode } };
                using (OLMExportOptions form = new OLMExportOptions())
                {
                    form._libesedb = main._libesedb;
                    form.MailBoxList = main._libesedb.MailBoxList;
                    form.MailBoxFolderList = main._libesedb.MailBoxFolderList;
                    form.EDBFilePath = root.Text;
                    form.tempPath = scratch;
                    form.SoftwareAs = StringTable.GetText455();
                    ((RadioButton)Field(form, radioButton)).Checked = true;
                    SetField(form, "destinationPath", destination);
                    // The worker enables Save again just before it either closes a cancelled
                    // dialog or shows its completion message box; cancelling there closes it.
                    Button save = (Button)Field(form, "SaveMailboxBtn");
                    save.EnabledChanged += (sender, e) =>
                    {
                        if (save.Enabled)
                        {
                            SetField(form, "cancel_process", true);
                        }
                    };
                    typeof(OLMExportOptions).GetMethod("Bw_DoWork", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, new DoWorkEventArgs(null) });
                    main._libesedb.CloseESEDB();
                    return ((FastObjectListView)Field(form, "fastObjectListView1")).Items.Cast<OLVListItem>().Select(item => (savingLogProgress)item.RowObject).ToList();
                }
            }
        }

        static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        [Fact]
        public void HtmlExportMakesAFolderAndAListRowForEachCheckedFolderAndErasesItsScratchFolder()
        {
            string destination = NewFolder();
            string scratch = NewFolder();
            List<savingLogProgress> rows = Export("radioButton8", destination, scratch);
            Assert.Equal(new[] { @"\User One\Inbox", @"\User One\Inbox\Sub" }, rows.Select(row => row.folder_path));
            Assert.True(Directory.Exists(Path.Combine(destination, "User One", "Inbox", "Sub")));
            Assert.False(Directory.Exists(Path.Combine(destination, "User One", "Sent")));
            Assert.False(Directory.Exists(scratch));
        }

        /// <summary>
        /// CSVOpen cannot open its files here: their names end in hidden extensions
        /// (ExportCSVLib.cs:1010-1013), so the writers are given over memory with CSVOpen's settings.
        /// </summary>
        [Fact]
        public void HeaderThenOneRecordOfEachItemTypeGiveRowsAsWideAsTheirHeaders()
        {
            CsvConfiguration config = new CsvConfiguration(CultureInfo.InvariantCulture) { Delimiter = StringTable.GetString230(), ShouldQuote = args => true };
            StringWriter[] outputs = Enumerable.Range(0, 4).Select(i => new StringWriter()).ToArray();
            ExportCSVLib csv = new ExportCSVLib
            {
                _csvMailWriter = new CsvWriter(outputs[0], config),
                _csvContactWriter = new CsvWriter(outputs[1], config),
                _csv_CalendarWriter = new CsvWriter(outputs[2], config),
                _csv_TaskWriter = new CsvWriter(outputs[3], config),
            };
            MapiMessage mail = new MapiMessage { Subject = "Mail subject", BodyRtf = @"{\rtf1\ansi Hello from RTF\par}" };
            mail.Recipients.Add("ann@example.org", "Ann", MapiRecipientType.MAPI_TO);
            MapiContact contact = new MapiContact { Subject = "Contact subject" };
            MapiCalendar appointment = new MapiCalendar { Subject = "Appointment subject", StartDate = new DateTime(2024, 5, 1, 9, 0, 0) };
            MapiTask task = new MapiTask { Subject = "Task subject" };

            Assert.True(csv.WriteCSVHeader());
            Assert.True(csv.WriteMailRecord(mail, 0));
            Assert.True(csv.WriteContactRecord(contact, 1));
            Assert.True(csv.WriteCalendarRecord(appointment, 2, null));
            Assert.True(csv.WriteTaskRecord(task, 3));

            string[][][] files = outputs.Select(output => Rows(output.ToString(), config)).ToArray();
            foreach (var (rows, subject) in files.Zip(new[] { mail.Subject, contact.Subject, appointment.Subject, task.Subject }, (rows, subject) => (rows, subject)))
            {
                Assert.Equal(2, rows.Length);
                Assert.Equal(rows[0].Length, rows[1].Length);
                Assert.Contains(subject, rows[1]);
            }
            Assert.Contains("Ann" + StringTable.GetString225() + "ann@example.org" + StringTable.GetString226(), files[0][1]);
            // With no text body, the text column takes the RTF body converted to HTML.
            Assert.Contains(files[0][1], field => field.StartsWith("<") && field.Contains("Hello from RTF"));
        }

        static string[][] Rows(string text, CsvConfiguration config)
        {
            List<string[]> rows = new List<string[]>();
            using (CsvParser parser = new CsvParser(new StringReader(text), config))
            {
                while (parser.Read())
                {
                    rows.Add(parser.Record);
                }
            }
            return rows.ToArray();
        }
    }
}
