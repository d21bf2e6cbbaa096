/*
 * Exports mailboxes read through _libesedb into an Exchange Web Services target reached through
 * _ewsmapicls. The form is a dialog: its upper list maps each source mailbox to a target mailbox,
 * and its lower list logs progress per folder. The caller must set MailBoxList, both helper
 * objects and the text properties before showing it, because Load writes defaultusername into
 * every row's target. Clicking the list, pressing Enter or clicking label4 opens EWS_Mapping, and
 * the closed dialog's choice rewrites the matching rows. The save button starts a BackgroundWorker
 * running bgSearchPstMsg_DoWork, which walks mailboxes, their checked folders and each item, and
 * shares cancel_process with button3 so a click can stop the run.
 */
using Aspose.Email.Mapi;
using BrightIdeasSoftware;
using Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using dramezo;
using dramezo.setting;
namespace VelmeVio
{
    public partial class Office365ExportOption : Form
    {
        /// <summary>
        /// Only builds the controls. The data properties are first read in Load and in the worker,
        /// so they may be set after construction but must be set before the form is shown.
        /// </summary>
        public Office365ExportOption()
        {
            InitializeComponent();
        }

        #region Public Functions
        /// <summary>
        /// Compared against StringTable texts: a mismatch with GetText444 shows a notice before
        /// export, and equality with GetText455 caps each folder at 30 items.
        /// </summary>
        public string SoftwareAs { set; get; }
        public string DestinationStoreName { set; get; }
        public string EDBFilePath { set; get; }
        public List<string> ExchangeMailBoxList { set; get; }
        /// <summary>
        /// Passed as the list of choices to EWS_Mapping whenever a row is remapped.
        /// </summary>
        public List<string> EWS_MailBoxList { set; get; }
        /// <summary>
        /// Shown in label1 when the form loads.
        /// </summary>
        public string usertype { set; get; }
        /// <summary>
        /// Load copies this into every mailbox's Exchange_Mailbox, so all rows start mapped to the
        /// same target until the user remaps them.
        /// </summary>
        public string defaultusername { set; get; }
        public string auth_type { set; get; }
        public Product ProductInfo { get; set; }
        #endregion

        #region EDB DB
        //Exchange Import Process
        Microsoft.Exchange.WebServices.Data.Folder CurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder ContactCurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder CalendarCurrentFolder;
        Microsoft.Exchange.WebServices.Data.Folder TaskCurrentFolder;
        Aspose.Email.Storage.Pst.PersonalStorage personalStorage;
        /// <summary>
        /// Set by the worker for each checked folder to the folder returned by GetOrCreateFolder.
        /// Mail items are imported into it, while contacts, appointments and tasks go to folders
        /// held by _ewsmapicls.
        /// </summary>
        private Microsoft.Exchange.WebServices.Data.Folder CurrentExchangeFolder = null;
        public string Plan { get; set; }
        /// <summary>
        /// Copied to _ewsmapicls.tempPath before each mailbox is processed.
        /// </summary>
        public string tempPath { get; set; }
        public string errormessage { get; set; }
        #endregion

        string errorMessage = StringTable.GetString1();
        /// <summary>
        /// Written by button3 on the UI thread and read by the worker between mailboxes, between
        /// folders and after each item; the worker resets it at the start of a run.
        /// </summary>
        bool cancel_process = false;
        /// <summary>
        /// When true, Load replaces the text of the connection label.
        /// </summary>
        public bool connected { set; get; }
        /// <summary>
        /// Target-side helper: it gives its exchange service to the mapping dialog, resolves the
        /// root and target folders, and imports each item. Its currentmailbox and tempPath are
        /// reassigned for every mailbox.
        /// </summary>
        public EWSMapiCls _ewsmapicls { set; get; }
        public string SERVER = StringTable.GetString1380();
        /// <summary>
        /// Non-null only while a mapping dialog is open. ColumnMapping opens a dialog only when
        /// this is null, and the FormClosed handler clears it.
        /// </summary>
        EWS_Mapping szFrmMapping = null;

        private void objectListView1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter opens the mapping dialog for the selected row, the keyboard counterpart of
            // clicking the list.
            if (e.KeyChar == Convert.ToChar(Keys.Return))
            {
                ColumnMapping();
            }
        }
        /// <summary>
        /// Maps a folder type, and in some branches a substring of the folder name, to an index
        /// from 0 to 10. Branches are tested top to bottom and the first match wins, so a name test
        /// in a later branch is never reached once an earlier type test matched. A type equal to
        /// the form's ProductName gives 0, and anything unmatched gives 10. folderName is first
        /// read in the branch testing GetString209 and must be non-null from there on, or Contains
        /// throws.
        /// </summary>
        int getFolderTypeIndex(string folderType, string folderName)
        {
            int iIndex = 0;
            if (folderType == this.ProductName)
            {
                iIndex = 0;
            }
            else if (folderType == StringTable.GetText1498() || folderType == StringTable.GetText1499())
            {
                iIndex = 3;
            }
            else if (folderType == StringTable.GetText1500() || folderType == StringTable.GetString1415())
            {
                iIndex = 10;
            }
            else if (folderType == StringTable.GetText1501())
            {
                iIndex = 9;
            }
            else if (folderType == StringTable.GetText1502())
            {
                iIndex = 7;
            }
            else if (folderType == StringTable.GetString207())
            {
                iIndex = 5;
            }
            else if (folderType == StringTable.GetText1503())
            {
                iIndex = 10;
            }
            else if (folderType == StringTable.GetString1416())
            {
                iIndex = 4;
            }
            else if (folderType == StringTable.GetString209() || folderName.Contains(StringTable.GetString206()) || folderName.Contains(StringTable.GetText477()))
            {
                iIndex = 2;
            }
            else if (folderType == StringTable.GetString210() || folderName.Contains(StringTable.GetString194()) || folderName.Contains(StringTable.GetText481()))
            {
                iIndex = 1;
            }
            else if (folderType == StringTable.GetString201() || folderName.Contains(StringTable.GetString203()) || folderName.Contains(StringTable.GetString223()))
            {
                iIndex = 8;
            }
            else if (folderType == StringTable.GetString211() || folderName.Contains(StringTable.GetText1504()) || folderName.Contains(StringTable.GetText1505()))
            {
                iIndex = 6;
            }
            else if (folderType == StringTable.GetText1506())
            {
                iIndex = 10;
            }
            else if (folderType == StringTable.GetText1507() || folderType == StringTable.GetText1508() || folderType == StringTable.GetString198()
                || folderName.Contains(StringTable.GetString200()) || folderName.Contains(StringTable.GetText483()))
            {
                iIndex = 9;
            }
            else if (folderType == StringTable.GetText1509())
            {
                iIndex = 10;
            }
            else if (folderType == StringTable.GetText1510())
            {
                iIndex = 10;
            }
            else if (folderType == StringTable.GetText693())
            {
                iIndex = 10;
            }
            else
            {
                iIndex = 10;
            }
            return iIndex;
        }

        #region Importing Process
        #region saveMail
        /// <summary>
        /// Imports one message into the form's CurrentFolder through _ewsmapicls unless that folder
        /// is null or folderType is one of six excluded StringTable values. Two other values route
        /// the item to the sticky-note import, and every remaining value goes to the mail import.
        /// Both try blocks swallow every exception, so the caller sees no difference between a
        /// failed import and a successful one.
        /// </summary>
        private void ImportMapiMessage(string folderType, MapiMessage mapiMsg)
        {
            try
            {
                if (this.CurrentFolder != null)
                {
                    try
                    {
                        {
                            if (folderType != StringTable.GetString208() && folderType != StringTable.GetText697() && folderType != StringTable.GetString194() && folderType != StringTable.GetText481()
                                && folderType != StringTable.GetString200() && folderType != StringTable.GetText483())
                            {
                                if (folderType == StringTable.GetString203() || folderType == StringTable.GetString223())
                                {
                                    _ewsmapicls.ImportStickyNoteItems(this.CurrentFolder.Id, mapiMsg);
                                }
                                else
                                {
                                    _ewsmapicls.ImportMailItems(this.CurrentFolder.Id, mapiMsg);
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        public bool IgnoreMetafile { set; get; }

        /// <summary>
        /// Accepts a string only when MailAddress parses it and the parsed bare Address equals the
        /// whole input. A display-name form, such as a name followed by an address in angle
        /// brackets, parses, but its Address is only the bracketed part, so the result is false.
        /// Parse exceptions are caught and return false.
        /// </summary>
        private bool IsValidEmail(string email)
        {
            try
            {
                var addr = new System.Net.Mail.MailAddress(email);
                return addr.Address == email;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Both bounds are exclusive: a testDate equal to rangeLow or to rangeHigh returns false.
        /// When rangeLow is not earlier than rangeHigh, no date is in range.
        /// </summary>
        private bool IsWithinTimeRange(DateTime testDate, DateTime rangeLow, DateTime rangeHigh)
        {
            return (rangeLow < testDate && testDate < rangeHigh);
        }
        #region ContactList Import

        /// <summary>
        /// Imports a contact only when folderType equals one of two StringTable values. The null
        /// guard checks the form's own ContactCurrentFolder, while the target id comes from
        /// _ewsmapicls.ContactCurrentFolder. Exceptions from either step are swallowed.
        /// </summary>
        private void ImportMapiContact(string folderType, MapiContact mapiGontactMsg)
        {
            try
            {
                if (this.ContactCurrentFolder != null)
                {
                    try
                    {
                        if (folderType == StringTable.GetString206() || folderType == StringTable.GetText477())
                        {

                            _ewsmapicls.ImportContactItems(_ewsmapicls.ContactCurrentFolder.Id, mapiGontactMsg);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch
            {
            }
        }
        #endregion
        #region TreeView Settings

        /// <summary>
        /// Replaced for each mailbox by the worker with that mailbox's checked folders, so it only
        /// reflects the mailbox currently being exported.
        /// </summary>
        public List<MailboxFolder> tempMailBoxFolderList = new List<MailboxFolder>();

        /// <summary>
        /// Walks depth-first, visiting a parent before its children, and descends into every node.
        /// A checked child under an unchecked parent is therefore still collected: for an unchecked
        /// root A with a checked child B and a checked grandchild C, the list becomes B, C.
        /// </summary>
        private void FindCheckedNodes(List<TreeNode> list, TreeNodeCollection nodes)
        {
            foreach (TreeNode n in nodes)
            {
                if (n.Checked)
                    list.Add(n);

                FindCheckedNodes(list, n.Nodes);
            }
        }
        /// <summary>
        /// Builds a new list on each call; with no checked nodes the result is empty, not null.
        /// </summary>
        private List<TreeNode> CheckedNodes(TreeView treeView)
        {
            List<TreeNode> checkedList = new List<TreeNode>();
            FindCheckedNodes(checkedList, treeView.Nodes);
            return checkedList;
        }
        #endregion

        #endregion
        /// <summary>
        /// Recreated empty by the worker at the start of each mailbox.
        /// </summary>
        List<dramezo.setting.savingLogProgress> MessageLog = new List<dramezo.setting.savingLogProgress>();
        #region IMPORTING
        #region Function
        /// <summary>
        /// Target mailbox of the mailbox being exported. The worker copies it into
        /// _ewsmapicls.currentmailbox before resolving the root folder.
        /// </summary>
        string currentmailbox = StringTable.GetString1();
        #endregion
        #endregion
        #region Global Variables
        string foldername = StringTable.GetString1();
        /// <summary>
        /// Sets the target of every row whose mailbox_name equals source, not just the first, and
        /// refreshes each changed row so the list shows the new target. Nothing happens when no
        /// name matches. The worker later reads Exchange_Mailbox, so this choice decides where that
        /// mailbox is exported.
        /// </summary>
        public void ChangeMappingField(string source, string destination)
        {
            if (MailBoxList.Count > 0)
            {
                foreach (Mailbox szmb in MailBoxList)
                {
                    if (szmb.mailbox_name == source)
                    {
                        szmb.Exchange_Mailbox = destination;
                        objectListView1.RefreshObject(szmb);
                    }

                }
            }
        }
        #endregion
        /// <summary>
        /// Source mailboxes shown in the upper list. Load iterates this list, so it must be
        /// assigned before the form is shown.
        /// </summary>
        public List<Mailbox> MailBoxList { set; get; }
        /// <summary>
        /// Overwritten by GetCheckedFolders whenever a mailbox has its own FolderList. When a
        /// mailbox has none, the list from an earlier call is reused and filtered by mailbox_id.
        /// </summary>
        public List<MailboxFolder> MailBoxFolderList { set; get; }
        /// <summary>
        /// Source side: its folder header lists, version-specific loaders and Mapi item builders
        /// supply every item the worker imports.
        /// </summary>
        public libesedb _libesedb { set; get; }
        /// <summary>
        /// Linear search that returns the first mailbox with exactly that name, or null when none
        /// matches.
        /// </summary>
        Mailbox getMailBoxObj(string strMb)
        {
            Mailbox currObj = null;
            foreach (Mailbox elist in MailBoxList)
            {
                if (elist.mailbox_name == strMb)
                {
                    currObj = elist;
                    break;
                }
            }
            return currObj;
        }

        #region colcheck
        /// <summary>
        /// When rows exist but none is selected, it selects the first row and focuses the list, so
        /// Enter or a click always maps some row. The dialog opens only when the selected row's
        /// text differs from StringTable.GetString1(), MailBoxList is non-empty and no dialog is
        /// already open. ShowDialog blocks until the user closes the dialog, and
        /// szFrmMapping_FormClosed applies the result.
        /// </summary>
        public void ColumnMapping()
        {
            if (objectListView1.Items.Count > 0)
            {
                if (objectListView1.SelectedItem == null)
                {
                    objectListView1.Items[0].Selected = true;
                    objectListView1.Select();
                }
                if (objectListView1.SelectedItem != null)
                {
                    var sourceMailbox = objectListView1.SelectedItem.Text.ToString();
                    var exchange = objectListView1.SelectedItem.SubItems[1].Text.ToString();
                    if (sourceMailbox != StringTable.GetString1() && MailBoxList.Count > 0 && szFrmMapping == null)
                    {
                        szFrmMapping = new EWS_Mapping();
                        szFrmMapping.exchangeService = this._ewsmapicls.exchangeService;
                        szFrmMapping.MailBoxList = EWS_MailBoxList;
                        szFrmMapping.SourceMailbox = sourceMailbox;
                        szFrmMapping.StartPosition = FormStartPosition.CenterParent;
                        szFrmMapping.FormClosed += new FormClosedEventHandler(szFrmMapping_FormClosed);
                        szFrmMapping.ShowDialog();
                    }
                }
            }
        }
        void szFrmMapping_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Applies the chosen target only when the dialog reports changeAction. It then clears
            // szFrmMapping so the next click can open a fresh dialog, and re-enables the form.
            if (szFrmMapping != null && szFrmMapping.changeAction)
            {
                string source = szFrmMapping.SourceMailbox;
                string destination = szFrmMapping.TargetMailbox;
                ChangeMappingField(source, destination);
            }
            szFrmMapping = null;
            this.Enabled = true;
        }
        #endregion


        private void SaveMailBtn_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void objectListView1_SelectedIndexChanged(object sender, EventArgs e)
        { }
        /// <summary>
        /// Every click on the upper list opens the mapping dialog for the selected row.
        /// </summary>
        private void objectListView1_Click(object sender, EventArgs e)
        {
            ColumnMapping();
        }

        /// <summary>
        /// Shows usertype and marks the connection label when connected. It then resets every
        /// mailbox's target to defaultusername and its status to one StringTable text before adding
        /// the mailboxes to the list, so any mapping set on these objects before the form was shown
        /// is overwritten.
        /// </summary>
        private void Office365SaveOption_Load(object sender, EventArgs e)
        {
            label1.Text = usertype;
            if (connected)
                lbl365Connect.Text = StringTable.GetString1369();

            foreach (Mailbox _esemb in MailBoxList)
            {
                _esemb.Exchange_Mailbox = defaultusername;
                _esemb.Status = StringTable.GetText1511();
            }
            objectListView1.AddObjects(MailBoxList);

        }
        /// <summary>
        /// Acts as cancel while an export runs, because the worker sets this button's text to
        /// StringTable.GetString129() at the start and changes it back at the end. Cancelling only
        /// sets the flag; the worker closes the form once it stops. With any other text, the button
        /// closes the form.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            if (button3.Text == StringTable.GetString129())
            {
                cancel_process = true;
            }
            else
            {
                Close();
            }
        }
        /// <summary>
        /// Returns this mailbox's folders whose tree node is checked, in MailBoxFolderList order.
        /// Reading TreeNode.Checked and FullPath touches controls, so when the worker calls this,
        /// the same filtering runs inside progressBar1.Invoke. Invoke waits for the delegate to
        /// finish, so folderList is filled before the method returns.
        /// </summary>
        private List<MailboxFolder> GetCheckedFolders(Mailbox mailbox)
        {
            List<MailboxFolder> folderList = new List<MailboxFolder>();
            if (mailbox.FolderList != null)
            {
                MailBoxFolderList = mailbox.FolderList;
            }
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((Action)delegate
                {

                    if (MailBoxFolderList != null)
                    {
                        foreach (MailboxFolder mailboxFolder in MailBoxFolderList)
                        {
                            if (mailboxFolder.mailbox_id == mailbox.mailbox_id && mailboxFolder.folder_node != null && mailboxFolder.folder_node.Checked)
                            {
                                // The target path is derived once and cached on the folder: the
                                // node's FullPath with EDBFilePath removed and
                                // StringTable.GetText696() replaced by StringTable.GetString59().
                                // A folder whose folderPath is already set keeps it.
                                if (string.IsNullOrEmpty(mailboxFolder.folderPath))
                                {
                                    string fpath = mailboxFolder.folder_node.FullPath;
                                    fpath = fpath.Replace(this.EDBFilePath, StringTable.GetString1());
                                    fpath = fpath.Replace(StringTable.GetText696(), StringTable.GetString59());
                                    mailboxFolder.folderPath = fpath;
                                }
                                folderList.Add(mailboxFolder);
                            }
                        }
                    }
                });
            }
            else
            {
                if (MailBoxFolderList != null)
                {
                    foreach (MailboxFolder mailboxFolder in MailBoxFolderList)
                    {
                        if (mailboxFolder.mailbox_id == mailbox.mailbox_id && mailboxFolder.folder_node != null && mailboxFolder.folder_node.Checked)
                        {

                            if (string.IsNullOrEmpty(mailboxFolder.folderPath))
                            {
                                string fpath = mailboxFolder.folder_node.FullPath;
                                fpath = fpath.Replace(this.EDBFilePath, StringTable.GetString1());
                                fpath = fpath.Replace(StringTable.GetText696(), StringTable.GetString59());
                                mailboxFolder.folderPath = fpath;
                            }
                            folderList.Add(mailboxFolder);
                        }
                    }
                }

            }
            return folderList;
        }
        /// <summary>
        /// Appends each non-empty backslash-separated segment of subPath to path; empty segments
        /// from leading, trailing or doubled separators are dropped. For path D:\Out and subPath
        /// \Inbox\\Work, the segments are empty, Inbox, empty and Work, which gives
        /// D:\Out\Inbox\Work.
        /// </summary>
        private string GetPath(string path, string subPath)
        {
            string destinationPath = path;

            String[] arrayTree = subPath.Split('\\');
            foreach (String s in arrayTree)
            {
                if (!string.IsNullOrEmpty(s))
                {
                    destinationPath = System.IO.Path.Combine(destinationPath, s);
                }
            }
            return destinationPath;
        }

        /// <summary>
        /// Runs on a BackgroundWorker thread, so its control changes go through Invoke whenever
        /// InvokeRequired. It disables the mapping list and the save button, clears the log list
        /// and turns button3 into a cancel button. It then exports each mailbox in MailBoxList in
        /// order. At the end it restores the controls and either closes the form after a cancel or
        /// shows a completion message.
        /// </summary>
        private void bgSearchPstMsg_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clears the callback and hands toolStripStatusL1 to _libesedb as its status label
            // before any folder is read.
            _libesedb.callback = null;
            _libesedb.prStatus = toolStripStatusL1;

            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((Action)delegate
                {
                    groupBox1.Enabled = false;
                    progressBar1.Value = 0;
                    fastObjectListView1.ClearObjects();
                    button3.Text = StringTable.GetString129();
                    SaveMailboxBtn.Enabled = false;
                });
            }
            else
            {
                groupBox1.Enabled = false;
                progressBar1.Value = 0;
                fastObjectListView1.ClearObjects();
                button3.Text = StringTable.GetString129();
                SaveMailboxBtn.Enabled = false;
            }

            // Reset after the controls are switched, so each run starts uncancelled.
            cancel_process = false;
            if (MailBoxList != null)
            {

                foreach (Mailbox mailbox in MailBoxList)
                {
                    try
                    {
                        // Once cancelled, the remaining mailboxes are still iterated but skipped,
                        // and each keeps its current status.
                        if (!cancel_process)
                        {
                            MessageLog = new List<savingLogProgress>();
                            _ewsmapicls.tempPath = this.tempPath;
                            currentmailbox = mailbox.Exchange_Mailbox;
                            _ewsmapicls.currentmailbox = currentmailbox;
                            // The target is the mailbox chosen in the mapping, copied to
                            // _ewsmapicls just above. A false result marks the mailbox as failed
                            // and skips all of its folders.
                            if (_ewsmapicls._set_root_folder())
                            {

                                // GetCheckedFolders reads TreeNode state, so it marshals to the
                                // UI thread itself when called from this worker.
                                this.tempMailBoxFolderList = GetCheckedFolders(mailbox);
                                // With no checked folders, the mailbox is left untouched,
                                // including its status.
                                if (tempMailBoxFolderList.Count > 0)
                                {
                                    bool folderFailed = false;
                                    foreach (var szfolder in tempMailBoxFolderList)
                                    {
                                        try
                                        {
                                            // Set for each folder before the cancel check.
                                            // Breaking out here still falls through to the status
                                            // assignment after the loop, and that assignment looks
                                            // only at folderFailed.
                                            mailbox.Status = StringTable.GetText687();
                                            if (cancel_process)
                                                break;

                                            try
                                            {
                                                if (szfolder.folder_node.Checked)
                                                {
                                                    String folderPath = szfolder.folderPath;

                                                    // The target folder is resolved from the source path
                                                    // and folder class. When it is null, the folder is
                                                    // skipped with no log row and the mailbox is marked
                                                    // as failed.
                                                    CurrentExchangeFolder = _ewsmapicls.GetOrCreateFolder(folderPath, szfolder.folder_class);
                                                    if (CurrentExchangeFolder != null)
                                                    {
                                                        #region Message Log
                                                        // One log row per folder, added before any item is
                                                        // read, so the folder appears in the lower list
                                                        // while it is being exported. The per-item delegates
                                                        // below update this same object.
                                                        savingLogProgress tempLog = new savingLogProgress();
                                                        tempLog.folder_path = folderPath;
                                                        if (label1.InvokeRequired)
                                                        {
                                                            label1.Invoke((MethodInvoker)delegate
                                                            {
                                                                if (tempLog != null)
                                                                {
                                                                    objectListView1.RefreshObject(mailbox);
                                                                    fastObjectListView1.AddObject(tempLog);
                                                                    fastObjectListView1.EnsureModelVisible(tempLog);
                                                                }
                                                            });
                                                        }
                                                        else if (tempLog != null)
                                                        {
                                                            objectListView1.RefreshObject(mailbox);
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.EnsureModelVisible(tempLog);
                                                        }
                                                        #endregion
                                                        #region Loading Message
                                                        List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(szfolder, mailbox);
                                                        // Both counts start at the header count.
                                                        // saved_message_count is then overwritten with the
                                                        // running number i after each item, so it ends at
                                                        // the number of items handled, which is lower when
                                                        // the loop breaks early.
                                                        tempLog.saved_message_count = msgHeaderList.Count;
                                                        tempLog.founditems = msgHeaderList.Count;

                                                        #endregion

                                                        if (msgHeaderList.Count > 0)
                                                        {
                                                            if (label1.InvokeRequired)
                                                            {
                                                                label1.Invoke((MethodInvoker)delegate
                                                                {
                                                                    // Maximum is the header count plus 10, and Value
                                                                    // only reaches i, which is at most the count, so
                                                                    // setting Value never exceeds the range. For 25
                                                                    // headers, Maximum is 35 and Value ends at 25.
                                                                    progressBar1.Maximum = (msgHeaderList.Count) + 10;
                                                                });
                                                            }
                                                            else
                                                            {
                                                                progressBar1.Maximum = (msgHeaderList.Count) + 10;
                                                            }
                                                            int i = 0;
                                                            foreach (var messageHeader in msgHeaderList)
                                                            {
                                                                MapiMessage tempMapiMsg = null;
                                                                try
                                                                {
                                                                    #region ESE Message Loader
                                                                    // exchange_database_version picks the loader: two
                                                                    // StringTable values use the 2007 loader, a third
                                                                    // uses the 2010 loader, and every other value falls
                                                                    // to the 2013 loader, which also receives the
                                                                    // folder.
                                                                    if (_libesedb.exchange_database_version == StringTable.GetText498() ||
                                                                        _libesedb.exchange_database_version == StringTable.GetText499())
                                                                    {
                                                                        _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                    }
                                                                    else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                    {
                                                                        _libesedb.ESELoadESE2010MessageData(messageHeader, szfolder, mailbox);
                                                                    }
                                                                    else
                                                                    {
                                                                        _libesedb.ESELoadESE2013MessageData(messageHeader, szfolder);
                                                                    }
                                                                    #endregion
                                                                    #region PST Import Function
                                                                    // The lowercased message_type is tested in order
                                                                    // against three StringTable substrings, leading to
                                                                    // the contact, appointment and task builders;
                                                                    // anything else becomes a mail item in
                                                                    // CurrentExchangeFolder. Contacts, appointments and
                                                                    // tasks go to fixed folders held by _ewsmapicls, not
                                                                    // to the folder resolved for this source folder.
                                                                    if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                                    {
                                                                        MapiContact tempMapiContact = _libesedb.CreateMapiContact(messageHeader);
                                                                        if (tempMapiContact != null)
                                                                        {
                                                                            _ewsmapicls.ImportContactItems(_ewsmapicls.ContactCurrentFolder.Id, tempMapiContact);
                                                                        }


                                                                    }
                                                                    else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))
                                                                    {
                                                                        MapiCalendar tempMapiAppointment = _libesedb.CreateMapiAppointment(messageHeader);
                                                                        if (tempMapiAppointment != null)
                                                                        {
                                                                            _ewsmapicls.ImportAppointmentItems(_ewsmapicls.CalendarCurrentFolder.Id, tempMapiAppointment);

                                                                        }
                                                                    }
                                                                    else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                                    {
                                                                        MapiTask tempMapiTask = _libesedb.CreateMapiTask(messageHeader);
                                                                        if (tempMapiTask != null)
                                                                        {
                                                                            _ewsmapicls.ImportTaskItems(_ewsmapicls.TaskCurrentFolder.Id, tempMapiTask);
                                                                        }
                                                                    }
                                                                    else
                                                                    {

                                                                        tempMapiMsg = _libesedb.CreateMapiMessage(messageHeader);
                                                                        if (tempMapiMsg != null)
                                                                        {
                                                                            _ewsmapicls.ImportMailItems(CurrentExchangeFolder.Id, tempMapiMsg);
                                                                        }
                                                                    }
                                                                    #endregion
                                                                }
                                                                catch (Exception ex)
                                                                {
                                                                    // An error on a single item is shown in a modal box
                                                                    // raised from the worker thread, which halts the
                                                                    // export until the box is dismissed. The loop then
                                                                    // moves to the next item, and folderFailed is not
                                                                    // set.
                                                                    MessageBox.Show(ex.Message, StringTable.GetString141(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                                                                }
                                                                // i counts every handled item, failed ones included,
                                                                // so progress and saved_message_count advance even
                                                                // when an import throws.
                                                                i++;
                                                                if (label1.InvokeRequired)
                                                                {
                                                                    // Invoke runs this synchronously on the UI thread.
                                                                    // The status text is rebuilt and the log row
                                                                    // refreshed only when the item has a subject; the
                                                                    // count and the progress value are set either way.
                                                                    label1.Invoke((MethodInvoker)delegate
                                                                    {
                                                                        try
                                                                        {
                                                                            tempLog.saved_message_count = i;
                                                                            progressBar1.Value = i;
                                                                            if (messageHeader.message_subject != null)
                                                                            {
                                                                                toolStripStatusL1.Text = StringTable.GetText690() + i + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                if (tempLog != null)
                                                                                {
                                                                                    fastObjectListView1.RefreshObject(tempLog);
                                                                                }
                                                                            }
                                                                        }
                                                                        catch { }

                                                                    });
                                                                }
                                                                else
                                                                {
                                                                    try
                                                                    {
                                                                        tempLog.saved_message_count = i;
                                                                        progressBar1.Value = i;
                                                                        if (messageHeader.message_subject != null)
                                                                        {
                                                                            toolStripStatusL1.Text = StringTable.GetText690() + i + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                            }
                                                                        }
                                                                    }
                                                                    catch { }
                                                                }

                                                                #region release memory
                                                                // Clears the header's messageInfo once the item has
                                                                // been handled, so it is not held for the rest of
                                                                // the folder.
                                                                messageHeader.messageInfo = null;
                                                                #endregion
                                                                // Stops this folder's items on cancel. When
                                                                // SoftwareAs equals StringTable.GetText455(), it
                                                                // also stops after the 30th item, because i is then
                                                                // 30, the first value above 29.
                                                                if (cancel_process || (this.SoftwareAs == StringTable.GetText455() && i > 29)) { break; }
                                                            }
                                                        }
                                                        msgHeaderList = null;
                                                    }
                                                    else
                                                    {
                                                        // A null target folder counts as a folder failure,
                                                        // but the remaining folders are still processed.
                                                        folderFailed = true;
                                                    }


                                                }
                                            }
                                            catch
                                            {
                                                // Any exception outside the per-item handler, such
                                                // as one from GetOrCreateFolder or
                                                // getFolderHeaderList, marks the folder failed and
                                                // moves on to the next folder.
                                                folderFailed = true;
                                            }

                                        }
                                        catch
                                        {

                                        }
                                    }
                                    #region Success
                                    // This status is set after the folder loop; a folder that
                                    // failed as a whole marks the mailbox as failed, while single
                                    // items are caught and shown inside the loop. It is not
                                    // reached when no folders are checked, so those mailboxes keep
                                    // the status given in Load.
                                    mailbox.Status = folderFailed ? StringTable.GetText1512() : StringTable.GetText693();
                                    if (label1.InvokeRequired)
                                    {
                                        label1.Invoke((MethodInvoker)delegate
                                        {
                                            objectListView1.RefreshObject(mailbox);
                                        });
                                    }
                                    else
                                    {
                                        objectListView1.RefreshObject(mailbox);
                                    }

                                    #endregion
                                }
                            }
                            #region Log_failure
                            else
                            {
                                mailbox.Status = StringTable.GetText1512();
                                if (label1.InvokeRequired)
                                {
                                    label1.Invoke((MethodInvoker)delegate
                                    {
                                        objectListView1.RefreshObject(mailbox);
                                    });
                                }
                                else
                                {
                                    objectListView1.RefreshObject(mailbox);
                                }
                            }
                            #endregion
                        }

                    }
                    catch
                    {
                        // An exception anywhere else in this mailbox sets the failed status
                        // without refreshing its row; the Refresh of the whole list at the end of
                        // the run shows it.
                        mailbox.Status = StringTable.GetText1512();
                    }

                }
            }
            // Restores the controls after all mailboxes. button3 leaves cancel mode because its
            // text no longer matches StringTable.GetString129().
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((Action)delegate
                {
                    groupBox1.Enabled = true;
                    objectListView1.Refresh();
                    progressBar1.Value = 0;
                    button3.Text = StringTable.GetText641();
                    toolStripStatusL1.Text = StringTable.GetText694();
                    SaveMailboxBtn.Enabled = true;
                });
            }
            else
            {
                groupBox1.Enabled = true;
                objectListView1.Refresh();
                progressBar1.Value = 0;
                button3.Text = StringTable.GetText641();
                toolStripStatusL1.Text = StringTable.GetText694();
                SaveMailboxBtn.Enabled = true;
            }
            // A cancelled run closes the form on the UI thread. Otherwise the completion message
            // is shown, even when some mailboxes failed.
            if (cancel_process)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke((Action)delegate
                    {
                        this.Close();
                    });
                }
                else
                {
                    this.Close();
                }
            }
            else
                MessageBox.Show(StringTable.GetText695()
                    , StringTable.GetText454(), MessageBoxButtons.OK, MessageBoxIcon.Information);

        }

        #region SaveMailboxBtn_Click
        /// <summary>
        /// Acts only while the button shows StringTable.GetText1513(). When SoftwareAs differs from
        /// StringTable.GetText444(), an information notice is shown first, but the export starts
        /// either way. Each click creates a new BackgroundWorker, and the worker disables this
        /// button once it starts.
        /// </summary>
        private void SaveMailboxBtn_Click_1(object sender, EventArgs e)
        {
            if (SaveMailboxBtn.Text == StringTable.GetText1513())
            {
                if (SoftwareAs != StringTable.GetText444())
                {
                    MessageBox.Show(StringTable.GetString1412()
                                , StringTable.GetText454(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                BackgroundWorker worker = new BackgroundWorker();
                worker.DoWork += new DoWorkEventHandler(bgSearchPstMsg_DoWork);

                // Execute the time-consuming job.
                worker.RunWorkerAsync();
            }
        }
        #endregion


        /// <summary>
        /// Closes the form directly, with none of the cancel handling in button3_Click.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }
        private void label4_Click(object sender, EventArgs e)
        {
            // Clicking label4 opens the same mapping dialog as clicking the list or pressing
            // Enter.
            ColumnMapping();
        }
    }
}
