/*
 * Checks Form1.LoadDatabase and libesedb against database files written from the Database text,
 * each to its own GUID-named temp path. Tests open a file through the form and read EseTableList,
 * table ids or error state from form._libesedb. They call CloseESEDB before the form is disposed.
 * The log test uses a bare libesedb and checks that LogWrite creates the missing log folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Isam.Esent.Interop;
using Xunit;

namespace VelmeVio.Tests
{
    /// <summary>
    /// Opening a stand-in database from the main window, and dumping one of its tables.
    /// </summary>
    public class OpenDatabaseTests
    {
        /// <summary>
        /// Folders holds the two rows that the dump test expects. The other three tables have only
        /// one column and no rows, and they are there for their dash-separated names, from which
        /// table ids are built.
        /// </summary>
        internal const string Database = @"<database pageSize=""8192"" state=""Clean Shutdown"">
  <table name=""Folders"">
    <column name=""FolderId"" type=""Long"" />
    <column name=""DisplayName"" type=""LongText"" cp=""1200"" />
    <row><value column=""FolderId"">1</value><value column=""DisplayName"">Inbox</value></row>
    <row><value column=""FolderId"">2</value><value column=""DisplayName"">Sent Items</value></row>
  </table>
  <table name=""Message-1-2A""><column name=""MessageId"" type=""Long"" /></table>
  <table name=""Attachment-12-34""><column name=""AttachmentId"" type=""Long"" /></table>
  <table name=""MailboxTable-123-4""><column name=""MailboxId"" type=""Long"" /></table>
</database>";

        internal static string WriteDatabase()
        {
            string path = Path.Combine(Path.GetTempPath(), "edb" + Guid.NewGuid().ToString("N") + ".edb");
            File.WriteAllText(path, Database);
            return path;
        }

        [Fact]
        public void OpeningADatabaseListsItsTablesUnderARootNamedByItsPath()
        {
            string path = WriteDatabase();
            using (Form1 form = new Form1())
            {
                Assert.True(form.LoadDatabase(path));
                // Skip(1) leaves out the list's first entry, so only the four tables are compared,
                // in file order.
                Assert.Equal(new[] { "Folders", "Message-1-2A", "Attachment-12-34", "MailboxTable-123-4" },
                    form._libesedb.EseTableList.Skip(1).Select(t => t.Table_Name));
                Assert.Equal(path, form.Controls.OfType<TreeView>().Single().Nodes[0].Text);
                form._libesedb.CloseESEDB();
            }
        }

        [Fact]
        public void TableIdsArePaddedToSixteenCharactersByTheFirstPartsLength()
        {
            using (Form1 form = new Form1())
            {
                Assert.True(form.LoadDatabase(WriteDatabase()));
                var ids = form._libesedb.EseTableList.ToDictionary(t => t.Table_Name, t => t.table_id);
                form._libesedb.CloseESEDB();
                // A name with no dashes gets no id. "Attachment-12-34" keeps "12" at the front and
                // "34" at the end, with zeros filling it to 16 characters, and "Message-1-2A" pads
                // its one-digit first part to "01".
                Assert.Null(ids["Folders"]);
                Assert.Equal("010000000000002A", ids["Message-1-2A"]);
                Assert.Equal("1200000000000034", ids["Attachment-12-34"]);
                Assert.Equal("12300000000000004", ids["MailboxTable-123-4"]);
            }
        }

        [Fact]
        public void AMissingOrBrokenFileFailsWithOpensError()
        {
            string broken = Path.GetTempFileName();
            File.WriteAllText(broken, "not a database");
            // A file holding text that isn't a database and a path that doesn't exist must both
            // fail with a message in last_error_message. Each uses a fresh form.
            foreach (string path in new[] { broken, broken + ".missing" })
            {
                using (Form1 form = new Form1())
                {
                    Assert.False(form.LoadDatabase(path));
                    Assert.NotEmpty(form._libesedb.last_error_message);
                }
            }
        }

        [Fact]
        public void AFailedOpenReleasesItsSessionAndInstance()
        {
            string broken = Path.GetTempFileName();
            File.WriteAllText(broken, "not a database");
            using (Form1 form = new Form1())
            {
                Assert.False(form.LoadDatabase(broken));
                // After the failed open, the old session can no longer attach even a good
                // database, and the old instance can't start a session, so both were ended rather
                // than left open.
                Assert.Throws<EsentErrorException>(() => Api.JetAttachDatabase(form._libesedb.Esedb_session, WriteDatabase(), AttachDatabaseGrbit.ReadOnly));
                Assert.Throws<EsentErrorException>(() => new Session(form._libesedb.Esedb_instance));
            }
        }

        [Fact]
        public void TheFirstLogWriteCreatesTheLogFolder()
        {
            libesedb db = new libesedb { logFilePath = Path.Combine(Path.GetTempPath(), "log" + Guid.NewGuid().ToString("N"), "Log_File.log") };
            db.LogWrite("Opening");
            Assert.NotNull(db.logStreamWriter);
            // Disposing the writer flushes it and releases the file before the file is read back.
            db.logStreamWriter.Dispose();
            Assert.Contains("Opening", File.ReadAllText(db.logFilePath));
        }

        [Fact]
        public void SaveTableDataWritesTheTablesRowsToItsEselog()
        {
            string path = WriteDatabase();
            using (Form1 form = new Form1())
            {
                Assert.True(form.LoadDatabase(path));
                form.SaveTableData("Folders");
                form._libesedb.CloseESEDB();
            }
            // The dump goes under the startup folder, in a folder named after the database file
            // without its extension, as <table>.eselog. Its header line comes first, then the rows
            // in order, with columns joined by "!!!".
            string log = Path.Combine(Application.StartupPath, Path.GetFileNameWithoutExtension(path), "Folders.eselog");
            Assert.Equal(new[] { "FolderId!!!DisplayName", "1!!!Inbox", "2!!!Sent Items" }, File.ReadAllLines(log));
        }
    }
}
