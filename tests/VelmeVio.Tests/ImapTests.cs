using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Aspose.Email.Clients;
using Aspose.Email.Clients.Imap;
using Aspose.Email.Mapi;
using dramezo;
using dramezo.setting;
using MailKit.Security;
using Resources;
using Xunit;

namespace VelmeVio.Tests
{
    /// <summary>
    /// IMAP… of the main window against the local Dovecot server of tests/imap-server (127.0.0.1).
    /// .ci/run starts it and sets IMAP_HOST, IMAP_PORT, IMAP_USER and IMAP_PASSWORD; without them
    /// the tests start one for this run.
    /// </summary>
    public class ImapTests
    {
        static ImapTests()
        {
            if (Environment.GetEnvironmentVariable("IMAP_PORT") != null)
            {
                return;
            }
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "imap-server");
            var start = new ProcessStartInfo("bash", "\"" + script + "\" " + Process.GetCurrentProcess().Id) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                foreach (string setting in process.StandardOutput.ReadToEnd().Replace("export ", "").Split(new[] { ' ', '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Environment.SetEnvironmentVariable(setting.Split('=')[0], setting.Split('=')[1]);
                }
                process.WaitForExit();
                Assert.True(process.ExitCode == 0, "tests/imap-server failed: it needs dovecot-imapd and root");
            }
        }

        static string Setting(string name)
        {
            return Environment.GetEnvironmentVariable(name);
        }

        /// <summary>What Form1.ImapBtn_Click makes of the typed settings (security: the dialog's default).</summary>
        static ImapClient Connect(string password)
        {
            return new ImapClient(Setting("IMAP_HOST"), int.Parse(Setting("IMAP_PORT")), Setting("IMAP_USER"), password, SecurityOptions.Auto);
        }

        [Fact]
        public void TheTypedSettingsLogInAndAWrongPasswordGetsTheServersRefusal()
        {
            using (ImapClient client = Connect(Setting("IMAP_PASSWORD")))
            {
                Assert.True(client.ExistFolder("INBOX"));
            }
            AuthenticationException refusal = Assert.Throws<AuthenticationException>(() => Connect("wrong"));
            Assert.Equal("Authentication failed.", refusal.Message);
        }

        /// <summary>
        /// The stand-in database gives no mailbox: LoadDatabase takes the public-folder loader (the
        /// hidden database type equals the hidden GetString806, Form1.cs:72), whose table name is
        /// hidden too. So the form gets one mailbox with one checked folder of the main window's
        /// tree, and its run is started as Start Migration does. Returns the mailbox.
        /// </summary>
        static Mailbox Migrate(ImapClient client, string name, string folderName)
        {
            using (Form1 main = new Form1())
            using (GMailMigrator form = new GMailMigrator())
            {
                Assert.True(main.LoadDatabase(OpenDatabaseTests.WriteDatabase()));
                TreeNode root = main.Controls.OfType<TreeView>().Single().Nodes[0];
                TreeNode folder = root.Nodes.Add(name).Nodes.Add(folderName);
                folder.Checked = true;
                var folders = new List<MailboxFolder> { new MailboxFolder { mailbox_id = "1", folder_name = folderName, folder_node = folder } };
                Mailbox mailbox = new Mailbox { mailbox_id = "1", mailbox_name = name, RootMailBoxNode = folder.Parent, FolderList = folders };
                form.imapclientservices = client;
                form.connected = true;
                form.ProductInfo = new Product { pd_title = main.Text };
                form._libesedb = main._libesedb;
                form.MailBoxList = new List<Mailbox> { mailbox };
                form.MailBoxFolderList = folders;
                form.EDBFilePath = root.Text;
                form.tempPath = Path.GetTempPath();
                form.SoftwareAs = StringTable.GetText455();
                form.Show();
                // The run ends with a message box unless it was cancelled: cancel it as it puts
                // the Start button back.
                Control start = form.Controls.Find("MigrateSaveBtn", false).Single();
                start.EnabledChanged += (sender, e) => typeof(GMailMigrator).GetField("cancel_process", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, start.Enabled);
                typeof(GMailMigrator).GetMethod("startConversionMailbox", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });
                main._libesedb.CloseESEDB();
                return mailbox;
            }
        }

        [Fact]
        public void MigrationCreatesAndSelectsTheCheckedFoldersPathOnTheServer()
        {
            using (ImapClient client = Connect(Setting("IMAP_PASSWORD")))
            {
                string name = "Mailbox " + Guid.NewGuid().ToString("N");
                Assert.Equal(StringTable.GetText693(), Migrate(client, name, "Inbox").Status);
                // The tree path less the database path, as one folder: the separators it is split
                // on (GMailMigrator.cs:193, GetString59 and GetString60) are hidden texts.
                Assert.Equal(@"\" + name + @"\Inbox", client.CurrentFolder.Name);
            }
        }

        /// <summary>
        /// The server refuses the folder's name (this Dovecot keeps its folders as Maildir++, which
        /// allows no dot in a name): the creation's error ends the folder, which is not uploaded to
        /// a folder of another name, and the mailbox ends with the failure status.
        /// </summary>
        [Fact]
        public void AFolderTheServerRefusesIsNotCreatedUnderAnotherNameAndFailsItsMailbox()
        {
            using (ImapClient client = Connect(Setting("IMAP_PASSWORD")))
            {
                string name = "Mailbox " + Guid.NewGuid().ToString("N");
                Assert.Equal(StringTable.GetText1512(), Migrate(client, name, "Misc.").Status);
                Assert.False(client.ExistFolder(@"\" + name + @"\Misc"));
            }
        }

        /// <summary>
        /// The item's error reaches startConversionMailbox, which shows it and does not count the
        /// item as saved. Here the message cannot even be written: the temporary file's name is
        /// made of hidden texts (NUL chars), so its Save fails before the append.
        /// </summary>
        [Fact]
        public void AnItemThatIsNotUploadedFailsInsteadOfPassingAsSaved()
        {
            using (ImapClient client = Connect(Setting("IMAP_PASSWORD")))
            using (GMailMigrator form = new GMailMigrator())
            {
                client.SelectFolder("INBOX");
                form.imapclientservices = client;
                form.tempPath = Path.GetTempPath();
                MethodInfo add = typeof(GMailMigrator).GetMethod("AddMessageImap", BindingFlags.NonPublic | BindingFlags.Instance);
                Assert.Throws<TargetInvocationException>(() => add.Invoke(form, new object[] { new MapiMessage { Subject = "Item" } }));
            }
        }
    }
}
