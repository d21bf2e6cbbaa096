/*
 * Drives the main window of an Exchange database viewer. LoadDatabase builds a fresh libesedb
 * session that fills the tree and the table list, and later actions reuse that session. The OLM
 * export, Office 365 and IMAP buttons each give the same session, its mailbox and folder lists,
 * the path held by the tree's root node and a new scratch folder to a separate form shown modally.
 * Office 365 connections go through ConnectExchange, which keeps the connected EWSMapiCls, and a
 * modern sign-in is remembered in accessParameters for later clicks. Closing the window closes the
 * open database.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email.Clients.Imap;
using dramezo.setting;
using Resources;

namespace VelmeVio
{
    /// <summary>
    /// The main window: the mailbox tree of the open database, its tables, the log, and the
    /// buttons that open, dump and export it.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Null until a database is first opened; LoadDatabase closes and replaces it on every
        /// open, and the export and sign-in buttons return early while it is null.
        /// </summary>
        internal libesedb _libesedb;
        /// <summary>
        /// Set only by ConnectExchange after a test succeeds, together with accessParameters on a
        /// modern sign-in, which is what the refresh path in Office365Btn_Click relies on.
        /// </summary>
        internal EWSMapiCls _ewsmapicls;
        /// <summary>
        /// Kept after a modern sign-in, so that the next Office 365 click refreshes that connection.
        /// </summary>
        internal AccessParameters accessParameters;

        public Form1()
        {
            InitializeComponent();
            // libesedb gives the tree's nodes image indexes 0 to 13; the images are blank.
            for (int i = 0; i < 14; i++)
            {
                imageList1.Images.Add(new Bitmap(16, 16));
            }
        }

        /// <summary>
        /// A new empty folder under the system's temporary folder.
        /// </summary>
        static string NewScratchFolder()
        {
            // The GUID in "N" form is 32 hex digits with no dashes, so each call gets a folder of
            // its own; CreateDirectory returns the new folder's info, whose full path is returned.
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
        }

        private void OpenEdbBtn_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // LoadDatabase runs only after a file is picked, and the error box shows only when
                // it returns false; a cancelled dialog leaves the current database open.
                if (dialog.ShowDialog(this) == DialogResult.OK && !LoadDatabase(dialog.FileName))
                {
                    MessageBox.Show(this, _libesedb.last_error_message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Opens the database, fills the tree with its mailboxes and folders under a root node named
        /// by its path, and lists its tables. False when Open fails; last_error_message says why.
        /// </summary>
        internal bool LoadDatabase(string path)
        {
            // The previous session is closed before the tree and list are cleared and its
            // replacement is built; the null check covers the first open.
            _libesedb?.CloseESEDB();
            treeView1.Nodes.Clear();
            tableComboBox.Items.Clear();
            // The new session writes straight into this window's tree, log view and loading
            // status.
            _libesedb = new libesedb { database = path, tempPath = NewScratchFolder(), treeView1 = treeView1, logview = logview, loadingStatus = loadingStatus };
            // _libesedb is assigned before Open, so after a failure it still holds the failed
            // session and the null checks in the button handlers let it through, while the tree
            // and table list stay empty.
            if (!_libesedb.Open(StringTable.GetOpenAction()))
            {
                return false;
            }
            // The root's text is the database path; the export handlers read it back from Nodes[0]
            // as EDBFilePath.
            TreeNode root = treeView1.Nodes.Add(path);
            string version = _libesedb.exchange_database_version;
            // Either of two version texts selects the 20032007 loaders, GetText502 selects the
            // 2010 ones, and any other version, an unrecognised one included, falls to the
            // 2013_2016_2016 loaders.
            bool version20032007 = version == StringTable.GetText499() || version == StringTable.GetText500();
            // The loaders are picked by version in the order that getFolderHeaderList uses.
            if (_libesedb.database_type == StringTable.GetString806())
            {
                if (version20032007)
                {
                    _libesedb.Load_ESEDB_20032007_PublicFolderInformation(root);
                }
                else if (version == StringTable.GetText502())
                {
                    _libesedb.Load_ESEDB_2010_PublicFolderInformation(root);
                }
                else
                {
                    _libesedb.Load_ESEDB_2013_2016_2016_PublicFolderInformation(root);
                }
            }
            else
            {
                // Only this branch loads mailbox information under the root; the private folder
                // loaders that follow take no node.
                _libesedb.Load_ESEDB_MailInformation(root);
                if (version20032007)
                {
                    // The attachment table name is stored on the session before the 20032007
                    // folder load; the other layouts never set it here.
                    _libesedb.attachment_table_name20032007 = _libesedb.get20032007AttachmentTableName();
                    _libesedb.Load_ESEDB_20032007_PrivateFolderInformation();
                }
                else if (version == StringTable.GetText502())
                {
                    _libesedb.Load_ESEDB_2010_PrivateFolderInformation();
                }
                else
                {
                    _libesedb.Load_ESEDB_2013_2016_2016_PrivateFolderInformation();
                }
            }
            tableComboBox.Items.AddRange(_libesedb.EseTableList.Select(table => table.Table_Name).ToArray());
            tableComboBox.SelectedIndex = 0;
            return true;
        }

        private void SaveTableBtn_Click(object sender, EventArgs e)
        {
            // Entry 0 is the prompt, not a table.
            if (_libesedb != null && tableComboBox.SelectedIndex > 0)
            {
                SaveTableData(tableComboBox.Text);
            }
        }

        /// <summary>
        /// Dumps one table to its .eselog in a folder, beside the program, named after the database.
        /// </summary>
        internal void SaveTableData(string table)
        {
            // The last argument is the database file name without its extension, after a
            // backslash: for C:\data\priv1.edb it is "\priv1".
            _libesedb.ExtractTableData(_libesedb.Esedb_session, _libesedb.DatabaseId, table, "\\" + Path.GetFileNameWithoutExtension(_libesedb.database));
        }

        private void ExportBtn_Click(object sender, EventArgs e)
        {
            if (_libesedb == null)
            {
                return;
            }
            using (OLMExportOptions form = new OLMExportOptions())
            {
                form._libesedb = _libesedb;
                form.MailBoxList = _libesedb.MailBoxList;
                form.MailBoxFolderList = _libesedb.MailBoxFolderList;
                form.EDBFilePath = treeView1.Nodes[0].Text;
                // Each export gets its own new scratch folder.
                form.tempPath = NewScratchFolder();
                // No licence key exists: the program runs as the trial edition.
                form.SoftwareAs = StringTable.GetText455();
                form.ProductInfo = new Product { pd_title = Text };
                form.ShowDialog(this);
            }
        }

        private async void Office365Btn_Click(object sender, EventArgs e)
        {
            if (_libesedb == null)
            {
                return;
            }
            try
            {
                // With a remembered modern sign-in the dialog is skipped; LoginAgain's service is
                // stored on both the parameters and the shared EWSMapiCls.
                if (accessParameters != null)
                {
                    _ewsmapicls.exchangeService = accessParameters.exchangeService = await new Office365LoginInterface().LoginAgain(accessParameters);
                }
                else
                {
                    using (SignInDialog dialog = new SignInDialog(false))
                    {
                        // ConnectExchange runs only after OK; a cancel or a false result ends the
                        // click without opening the export form.
                        if (dialog.ShowDialog(this) != DialogResult.OK || !await ConnectExchange(dialog.Kind, dialog.UserName, dialog.Password, dialog.Domain))
                        {
                            return;
                        }
                    }
                }
                // Both branches get here only with _ewsmapicls set, and its mailbox list is
                // fetched before the form copies MailBoxList.
                _ewsmapicls._get_mailbox_list();
                using (Office365ExportOption form = new Office365ExportOption())
                {
                    form._ewsmapicls = _ewsmapicls;
                    form.EWS_MailBoxList = _ewsmapicls.MailBoxList;
                    form.defaultusername = _ewsmapicls.default_user_name;
                    form.usertype = _ewsmapicls.user_type;
                    form.auth_type = _ewsmapicls.auth_type;
                    form.connected = _ewsmapicls.connected;
                    form._libesedb = _libesedb;
                    form.MailBoxList = _libesedb.MailBoxList;
                    form.MailBoxFolderList = _libesedb.MailBoxFolderList;
                    form.EDBFilePath = treeView1.Nodes[0].Text;
                    form.tempPath = NewScratchFolder();
                    form.SoftwareAs = StringTable.GetText455();
                    form.ProductInfo = new Product { pd_title = Text };
                    form.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                // Catches failures from LoginAgain, the connection tests and the export form
                // alike, so nothing escapes this async void handler.
                MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Runs the connection test of the sign-in kind (0: Office 365, 1: Exchange, 2: modern
        /// authentication). A failed test throws with the server's error; a modern sign-in that is
        /// cancelled or refused gives false.
        /// </summary>
        internal async System.Threading.Tasks.Task<bool> ConnectExchange(int kind, string userName, string password, string domain)
        {
            // Built locally and stored in _ewsmapicls only when connected, so a failed test leaves
            // the earlier connection in place.
            EWSMapiCls ewsmapicls = new EWSMapiCls();
            bool connected;
            if (kind == 2)
            {
                ewsmapicls.auth_type = StringTable.GetString216();
                Office365LoginInterface login = new Office365LoginInterface();
                // The ids come from the login interface, and the token GetAccessToken returns for
                // them is what the connection test uses.
                AccessParameters parameters = new AccessParameters { TenantId = login.enterprise_tenant_id, ClientId = login.enterprise_client_id, Tenant_type = StringTable.bwd() };
                connected = ewsmapicls._mfa_connection_test(await login.GetAccessToken(parameters));
                if (connected)
                {
                    parameters.exchangeService = ewsmapicls.exchangeService;
                    accessParameters = parameters;
                }
            }
            else
            {
                ewsmapicls.auth_type = StringTable.GetString189();
                // Any kind other than 1 or 2, including -1 for no selection, uses the Office 365
                // test.
                connected = kind == 1
                    ? ewsmapicls._basic_exchange_connection_test(userName, password, domain)
                    : ewsmapicls._basic_office365_connection_test(userName, password);
            }
            if (connected)
            {
                _ewsmapicls = ewsmapicls;
            }
            return connected;
        }

        private void ImapBtn_Click(object sender, EventArgs e)
        {
            if (_libesedb == null)
            {
                return;
            }
            ImapClient client;
            using (SignInDialog dialog = new SignInDialog(true))
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    // Created inside the dialog's using block because the settings are read from
                    // its controls; a constructor failure shows its message and returns before any
                    // form opens.
                    client = new ImapClient(dialog.Server, dialog.Port, dialog.UserName, dialog.Password, dialog.Security);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // The client is disposed when the migrator closes.
            using (client)
            using (GMailMigrator form = new GMailMigrator())
            {
                form.imapclientservices = client;
                // Set with no further test: getting here means the ImapClient constructor returned
                // without throwing.
                form.connected = true;
                form.ProductInfo = new Product { pd_title = Text };
                form._libesedb = _libesedb;
                form.MailBoxList = _libesedb.MailBoxList;
                form.MailBoxFolderList = _libesedb.MailBoxFolderList;
                form.EDBFilePath = treeView1.Nodes[0].Text;
                form.tempPath = NewScratchFolder();
                form.SoftwareAs = StringTable.GetText455();
                form.ShowDialog(this);
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Null when no database was ever opened.
            _libesedb?.CloseESEDB();
        }
    }
}
