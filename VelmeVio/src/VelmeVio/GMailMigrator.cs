/*
 * Moves the checked folders of each mailbox in MailBoxList to folders on an IMAP server, loading
 * items through _libesedb and showing one progress row per folder in the list view. The caller
 * sets the public properties (ProductInfo, connected, the IMAP client, the library, MailBoxList,
 * tempPath, EDBFilePath, SoftwareAs) before the form is shown. The start button runs
 * startConversionMailbox on a BackgroundWorker. For each mailbox it takes the checked folders from
 * getMailboxFolderList, creates or finds the matching IMAP folder through getOnlineFolderInfo and
 * CreateImapFolder, and selects it on the shared client; it then loads each item, converts it to a
 * MapiMessage and appends it with AddMessageImap. The client's selected folder links these steps,
 * and cancel_process, set by the cancel button, is polled between mailboxes, folders and items;
 * control updates made by the worker are marshalled with Invoke when InvokeRequired.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using Resources;
using dramezo;
using dramezo.setting;

namespace VelmeVio
{
    public partial class GMailMigrator : Form
    {
        #region PROPERTIES
        /// <summary>
        /// Compared with GetText455 in startConversionMailbox; on a match each folder stops after
        /// its 30th item.
        /// </summary>
        public string SoftwareAs { get; set; }
        public Product ProductInfo { get; set; }
        public string SERVER { get; set; }
        public Lisense LicenseInfo { get; set; }
        /// <summary>
        /// Set by the caller; it picks the status text at load and decides whether the start button
        /// launches the worker at all.
        /// </summary>
        public bool connected { get; set; }
        public TreeView treeView { get; set; }
        /// <summary>
        /// Directory prefix for the temporary EML files written by AddMessageImap, so it must point
        /// to a writable location before a run starts.
        /// </summary>
        public string tempPath { get; set; }
        public string DestinationStoreName { get; set; }
        /// <summary>
        /// Removed from each tree node's FullPath when getMailboxFolderList works out a folder's
        /// IMAP path.
        /// </summary>
        public string EDBFilePath { get; set; }

        /// <summary>
        /// IMAP client supplied by the caller and used from the worker thread; its selected folder
        /// is where AddMessageImap appends, so the SelectFolder call in startConversionMailbox
        /// decides where each item lands.
        /// </summary>
        public Aspose.Email.Clients.Imap.ImapClient imapclientservices
        {
            get;
            set;
        }
        Aspose.Email.Storage.Pst.PersonalStorage personalStorage;
        Aspose.Email.Storage.Pst.PersonalStorage pst;

        /// <summary>
        /// The IMAP folder resolved for the folder being migrated; AddMessage tests it for null,
        /// but appends go to the client's selected folder.
        /// </summary>
        Aspose.Email.Clients.Imap.ImapFolderInfo CurrentFolder = null;
        Aspose.Email.Storage.Pst.FolderInfo currentFolder;

        /// <summary>
        /// Starts with the same GetString207 name that getOnlineFolderInfo looks for in
        /// folderInfoColl.
        /// </summary>
        string rootFolder = StringTable.GetString207();
        /// <summary>
        /// Mailboxes processed in list order by startConversionMailbox; when it is null the worker
        /// only resets the UI and shows its end message.
        /// </summary>
        public List<Mailbox> MailBoxList { get; set; }

        /// <summary>
        /// Replaced by a mailbox's own FolderList when that is non-null; otherwise the list already
        /// held is filtered by mailbox_id, so it may hold folders of several mailboxes.
        /// </summary>
        public List<MailboxFolder> MailBoxFolderList { get; set; }

        /// <summary>
        /// Flat list of tree nodes that isNodeChecked searches by FullPath.
        /// </summary>
        List<TreeNode> ListTreeNode = new List<TreeNode>();

        /// <summary>
        /// Set to the Exchange_Mailbox value of the mailbox being migrated.
        /// </summary>
        string currentmailbox = StringTable.GetString1();

        string pd_title;

        /// <summary>
        /// Fallback source of folders for getOnlineFolderInfo; while it is null no fallback is
        /// tried.
        /// </summary>
        Aspose.Email.Clients.Imap.ImapFolderInfoCollection folderInfoColl = null;
        /// <summary>
        /// Written on the UI thread and read by the worker between mailboxes, folders and items;
        /// MigrateSaveBtn_Click and the worker both clear it when a run starts.
        /// </summary>
        private bool cancel_process = false;
        /// <summary>
        /// Starts false; once CreateImapFolder sets it, it stays set for the life of the form.
        /// </summary>
        private bool prefixInbox;


        /// <summary>
        /// Item reader supplied by the caller; the worker gives it the status label, reads its
        /// exchange_database_version and asks it for header lists, item data and the MAPI objects
        /// to upload.
        /// </summary>
        public libesedb _libesedb { get; set; }
        /// <summary>
        /// The checked folders of the mailbox currently being migrated, as returned by
        /// getMailboxFolderList.
        /// </summary>
        public List<MailboxFolder> tempMailBoxFolderList;

        /// <summary>
        /// Replaced with a new empty list at the start of each mailbox.
        /// </summary>
        List<savingLogProgress> MessageLog;

        public List<string> ExchangeMailBoxList { get; set; }

        #endregion
        #region CONSTRCUTOR METHODS
        /// <summary>
        /// Only builds the controls; the public properties must be set before the form is shown
        /// because Load reads ProductInfo.
        /// </summary>
        public GMailMigrator()
        {
            InitializeComponent();
        }

        private void GMailMigrator_Load(object sender, EventArgs e)
        {
            // ProductInfo must be non-null by now, since it is dereferenced here; the status label
            // text then depends only on connected.
            pd_title = ProductInfo.pd_title;
            if (connected)
            {
                lbl365Connect.Text = StringTable.GetText683();
            }
            else
            {
                lbl365Connect.Text = StringTable.GetText684();
            }
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// This method Builds Treenode List
        /// </summary>
        /// <param name="Nodes"></param>
        /// <param name="Node"></param>
        public void BuildTreeNodeList(List<TreeNode> Nodes, TreeNode Node)
        {

            // Depth-first walk that appends every descendant of Node, each parent before its own
            // children, but not Node itself. Nodes is appended to and never cleared, so two calls
            // with one list give duplicates. Example: a root with child A, which has child B, adds
            // A then B.
            foreach (TreeNode childNode in Node.Nodes)
            {
                Nodes.Add(childNode);
                BuildTreeNodeList(Nodes, childNode);
            }
        }

        private bool isNodeChecked(string nodePath)
        {
            // Linear search: the first node whose FullPath equals nodePath decides the result
            // through its Checked state; no match, or an empty list, gives false.
            bool status = false;
            foreach (TreeNode treeNodeitem in ListTreeNode)
            {
                if (treeNodeitem.FullPath == nodePath)
                {
                    if (treeNodeitem.Checked)
                    {
                        status = true;
                        break;
                    }
                    status = false;
                    break;
                }
            }
            return status;
        }
        private void quitButton_Click(object sender, EventArgs e)
        {
            // Closes the form.
            this.Close();
        }

        private void CancelMissionBtn_Click(object sender, EventArgs e)
        {
            // A running worker stops at its next check instead of going on with the caller's
            // client, which is closed with this form.
            cancel_process = true;
            this.Close();
        }
        private bool IsValidEmail(string email)
        {
            // The MailAddress constructor throws for null, empty or badly formed input, and every
            // such case yields false. A parsed address counts only when Address equals the input
            // exactly, so a string with a display name or surrounding spaces also gives false.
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
        private Aspose.Email.Clients.Imap.ImapFolderInfo CreateImapFolder(string FolderPath, string Source)
        {
            // Builds the folder path one segment at a time so each parent exists before its child,
            // and returns the folder's info, or null when any step fails. Example: segments A and
            // B with delimiter D check or create A, then ADB, leaving subbfolderPath as ADBD
            // before the last character is cut.
            try
            {
                Aspose.Email.Clients.Imap.ImapFolderInfo folderInfo = null;

                string subbfolderPath;
                bool reset = true;
                // If a create fails with an error containing the GetText686 text while prefixInbox
                // is not yet set, prefixInbox is set and the whole path is rebuilt once from the
                // start with the GetText685 prefix. prefixInbox is a field, so every later folder
                // in this form is prefixed too. Any other error of a segment ends the call with null.
                do
                {
                    reset = false;
                    if (prefixInbox)
                    {
                        FolderPath = StringTable.GetText685() + FolderPath;
                    }
                    // On a restart these replacements and the split below run again in full, on
                    // the path already rewritten once, now with the prefix in front.
                    FolderPath = FolderPath.Replace(StringTable.GetString60(), StringTable.GetString65());
                    FolderPath = FolderPath.Replace(StringTable.GetString2(), StringTable.GetString1());
                    FolderPath = FolderPath.Replace(StringTable.GetString3(), StringTable.GetString1());
                    subbfolderPath = StringTable.GetString1();

                    // RemoveEmptyEntries drops empty pieces; each remaining piece is added to the
                    // running path, created on the server if missing, and followed by the server's
                    // Delimiter.
                    foreach (string folder in FolderPath.Split(new string[] { StringTable.GetString59(), StringTable.GetString60() }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        try
                        {

                            if (!string.IsNullOrEmpty(folder))
                            {
                                subbfolderPath += folder;

                                if (!this.imapclientservices.ExistFolder(subbfolderPath))
                                {

                                    this.imapclientservices.CreateFolder(subbfolderPath);
                                }
                                subbfolderPath = subbfolderPath + imapclientservices.Delimiter;
                            }
                        }
                        catch (Exception ex)
                        {
                            if (!prefixInbox && ex.Message.Contains(StringTable.GetText686()))
                            {
                                prefixInbox = true;
                                reset = true;
                                break;
                            }
                            throw;
                        }
                    }
                }
                while (reset);

                // Drops the last character, the end of the delimiter appended after the final
                // segment, to get the full folder name.
                FolderPath = subbfolderPath.Substring(0, subbfolderPath.Length - 1);


                // The loop has normally created this folder already, so this branch usually only
                // fetches its info; the create branch covers a folder the server does not report
                // as existing.
                if (imapclientservices.ExistFolder(FolderPath))
                {
                    folderInfo = this.imapclientservices.GetFolderInfo(FolderPath);
                }
                else
                {
                    this.imapclientservices.CreateFolder(FolderPath);
                    folderInfo = this.imapclientservices.GetFolderInfo(FolderPath);
                }
                return folderInfo;

            }
            catch (Exception ex)
            {

                // Any failure, from ExistFolder, CreateFolder, GetFolderInfo or a rethrown segment
                // error, gives null; the caller then tries its fallback.
                return null;
            }
        }

        private Aspose.Email.Clients.Imap.ImapFolderInfo getOnlineFolderInfo(string FolderPath, string Source)
        {
            // Resolves the destination by creating it. When that gives null or throws, the first
            // folder in folderInfoColl named GetString207 is used, and null comes back when
            // neither works, which makes the later SelectFolder fail the folder.
            Aspose.Email.Clients.Imap.ImapFolderInfo folderInfo = null;


            try
            {
                folderInfo = CreateImapFolder(FolderPath, Source);
                if (folderInfo == null && folderInfoColl != null)
                {
                    foreach (Aspose.Email.Clients.Imap.ImapFolderInfo folItem in folderInfoColl)
                    {
                        if (folItem.Name == StringTable.GetString207())
                        {
                            folderInfo = folItem;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {

                if (folderInfoColl != null)
                {
                    foreach (Aspose.Email.Clients.Imap.ImapFolderInfo folItem in folderInfoColl)
                    {
                        if (folItem.Name == StringTable.GetString207())
                        {
                            folderInfo = folItem;
                            break;
                        }
                    }
                }

            }
            return folderInfo;
        }
        /// <summary>
        /// The worker starts only when connected is true. Otherwise the click only shows
        /// the status label. The worker has no completion handler, so startConversionMailbox resets
        /// the UI itself.
        /// </summary>
        private void MigrateSaveBtn_Click(object sender, EventArgs e)
        {
            // Cleared before the worker starts, so a cancel from an earlier run does not stop this
            // one.
            cancel_process = false;

            lbl365Connect.Visible = true;

            if (connected)
            {
                try
                {
                    // A new worker is made on each click; the worker disables MigrateSaveBtn at
                    // its start and enables it again at its end.
                    BackgroundWorker backgroundWorker = new BackgroundWorker();
                    backgroundWorker.DoWork += new DoWorkEventHandler(this.startConversionMailbox);
                    backgroundWorker.RunWorkerAsync();
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// This method start conversion process
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void startConversionMailbox(object sender, DoWorkEventArgs e)
        {
            // The library's callback is cleared and it is given the status label as prStatus
            // before any header list is requested.
            _libesedb.callback = null;
            _libesedb.prStatus = toolStripStatusL1;
            // This runs on a thread-pool thread when started by the worker, so here and below
            // every control change is wrapped in Invoke when InvokeRequired.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((MethodInvoker)delegate ()
                {
                    progressBar1.Value = 0;
                    fastObjectListView1.ClearObjects();
                    MigrateCancelBtn.Text = StringTable.GetString129();
                    MigrateSaveBtn.Enabled = false;
                });
            }
            else
            {
                progressBar1.Value = 0;
                fastObjectListView1.ClearObjects();
                MigrateCancelBtn.Text = StringTable.GetString129();
                MigrateSaveBtn.Enabled = false;
            }

            cancel_process = false;
            if (MailBoxList != null)
            {
                foreach (Mailbox mailboxitem in MailBoxList)
                {
                    if (cancel_process)
                    {
                        break;
                    }
                    MessageLog = new List<savingLogProgress>();
                    tempPath = tempPath;
                    currentmailbox = mailboxitem.Exchange_Mailbox;
                    // Only checked folders of this mailbox come back; a mailbox with none is
                    // skipped and keeps its Status unchanged.
                    tempMailBoxFolderList = getMailboxFolderList(mailboxitem);
                    if (tempMailBoxFolderList.Count > 0)
                    {
                        // Set when a folder fails, so the mailbox does not end as done.
                        bool failed = false;
                        foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                        {
                            // Set on each folder reached, checked or not, before the cancel test,
                            // so a mailbox is marked as in progress from its first folder.
                            mailboxitem.Status = StringTable.GetText687();
                            if (cancel_process)
                            {
                                break;
                            }
                            // Checked is read again here, so a node unchecked after
                            // getMailboxFolderList ran is skipped.
                            if (folderItem.folder_node.Checked)
                            {
                                try
                                {
                                    string folderPath = folderItem.folderPath;

                                    CurrentFolder = getOnlineFolderInfo(folderPath, StringTable.GetString1());

                                    try
                                    {
                                        // Messages are appended to whichever folder the client has
                                        // selected, not to CurrentFolder. This select must
                                        // therefore come before any item of this folder is added.
                                        // A failure, also for a folder not resolved, fails the folder.
                                        this.imapclientservices.SelectFolder(CurrentFolder.Name);
                                        this.imapclientservices.SubscribeFolder(imapclientservices.CurrentFolder.Name);

                                    }
                                    catch (Exception ec)
                                    {
                                        throw;
                                    }

                                    if (CurrentFolder != null)
                                    {
                                        // One list row per folder, added before the headers load,
                                        // so the row shows even when loading then fails.
                                        savingLogProgress tempLog = new savingLogProgress();
                                        tempLog.folder_path = folderPath;
                                        if (MigrateSaveBtn.InvokeRequired)
                                        {
                                            MigrateSaveBtn.Invoke((MethodInvoker)delegate ()
                                            {

                                                if (tempLog != null)
                                                {
                                                    fastObjectListView1.AddObject(tempLog);
                                                    fastObjectListView1.EnsureModelVisible(tempLog);
                                                }

                                            });


                                        }
                                        else
                                        {
                                            if (tempLog != null)
                                            {
                                                fastObjectListView1.AddObject(tempLog);
                                                fastObjectListView1.EnsureModelVisible(tempLog);
                                            }
                                        }
                                        // An exception here is caught at the folder level below
                                        // and marks the folder failed.
                                        List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailboxitem);


                                        // Both counts start at the header count; Saved Count is
                                        // then overwritten after each item with the number
                                        // actually appended.
                                        tempLog.saved_message_count = msgHeaderList.Count;
                                        tempLog.founditems = msgHeaderList.Count;
                                        if (msgHeaderList.Count > 0)
                                        {

                                            if (MigrateSaveBtn.InvokeRequired)
                                            {

                                                MigrateSaveBtn.Invoke((MethodInvoker)delegate ()
                                                {
                                                    // Maximum is the count plus 10 and Value reaches at
                                                    // most the count, so the bar never quite fills: with
                                                    // 50 headers Maximum is 60 and Value ends at 50.
                                                    progressBar1.Maximum = msgHeaderList.Count + 10;
                                                });

                                            }
                                            else
                                            {
                                                progressBar1.Maximum = msgHeaderList.Count + 10;
                                            }



                                            int i = 0;
                                            // Items appended to the server; i counts every item.
                                            int saved = 0;

                                            foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                            {
                                                Aspose.Email.Mapi.MapiMessage message = null;

                                                try
                                                {
                                                    // The loader is chosen by the version the library
                                                    // reports: GetText498 or GetText499 use the 2007
                                                    // loader, GetText501 the 2010 loader, and every
                                                    // other value the 2013 loader.
                                                    if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                    {
                                                        _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                    }
                                                    else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                    {
                                                        _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailboxitem);
                                                    }
                                                    else
                                                    {
                                                        _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                    }
                                                    // The lowered message_type is searched in order for
                                                    // GetString205 (contact), GetText688 (appointment)
                                                    // and GetText689 (task), and anything else becomes a
                                                    // plain message; only the first match is used. A
                                                    // null message_type throws and is reported like any
                                                    // other item error.
                                                    if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                    {

                                                        Aspose.Email.Mapi.MapiContact contact = _libesedb.CreateMapiContact(messageHeader);

                                                        if (contact != null)
                                                        {
                                                            // Contacts, appointments and tasks are saved as MSG
                                                            // to memory and reloaded as a MapiMessage, so every
                                                            // kind leaves through the same AddMessageImap call.
                                                            MemoryStream ms = new MemoryStream();
                                                            contact.Save(ms, Aspose.Email.Mapi.ContactSaveFormat.Msg);
                                                            ms.Position = 0;
                                                            message = Aspose.Email.Mapi.MapiMessage.FromStream(ms);
                                                            if (message != null)
                                                            {

                                                                AddMessageImap(message);

                                                            }
                                                        }

                                                    }
                                                    else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))  //Calender
                                                    {
                                                        Aspose.Email.Mapi.MapiCalendar calendar = _libesedb.CreateMapiAppointment(messageHeader);
                                                        if (calendar != null)
                                                        {
                                                            MemoryStream ms = new MemoryStream();
                                                            calendar.Save(ms, Aspose.Email.Calendar.AppointmentSaveFormat.Msg);
                                                            ms.Position = 0;
                                                            message = Aspose.Email.Mapi.MapiMessage.FromStream(ms);
                                                            if (message != null)
                                                            {
                                                                AddMessageImap(message);
                                                            }
                                                        }
                                                    }
                                                    else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                    {
                                                        Aspose.Email.Mapi.MapiTask task = _libesedb.CreateMapiTask(messageHeader);

                                                        if (task != null)
                                                        {
                                                            MemoryStream ms = new MemoryStream();
                                                            task.Save(ms, Aspose.Email.Mapi.TaskSaveFormat.Msg);

                                                            ms.Position = 0;
                                                            message = Aspose.Email.Mapi.MapiMessage.FromStream(ms);
                                                            if (message != null)
                                                            {

                                                                AddMessageImap(message);

                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        message = _libesedb.CreateMapiMessage(messageHeader);
                                                        if (message != null)
                                                        {
                                                            AddMessageImap(message);
                                                        }
                                                    }
                                                    // AddMessageImap throws when the item is not
                                                    // appended, so this counts only stored items.
                                                    if (message != null)
                                                    {
                                                        saved++;
                                                    }

                                                }
                                                catch (Exception ex)
                                                {
                                                    // Item errors show a message box on the worker
                                                    // thread, which blocks this loop until it is closed;
                                                    // they do not mark the folder failed, and the loop
                                                    // goes on with the next item.
                                                    MessageBox.Show(ex.Message, StringTable.GetText454(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                                                }

                                                // i is raised after the try/catch, so items that
                                                // failed to load or upload still count towards the
                                                // progress bar; the Saved Count column shows saved.
                                                i++;

                                                if (MigrateSaveBtn.InvokeRequired)
                                                {

                                                    // Invoke waits for the UI thread, so the captured i
                                                    // and saved still hold this item's values when the
                                                    // delegate reads them. Example: 5 headers where the
                                                    // second fails end with i = 5, saved = 4 and
                                                    // founditems = 5. The row is redrawn only for
                                                    // headers with a subject, while the counts are
                                                    // stored on tempLog either way.
                                                    MigrateSaveBtn.Invoke((MethodInvoker)delegate ()
                                                    {
                                                        try
                                                        {
                                                            tempLog.saved_message_count = saved;
                                                            progressBar1.Value = i;
                                                            if (messageHeader.message_subject != null)
                                                            {
                                                                toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() +
                                                                messageHeader.message_subject.ToString() + StringTable.GetText692();


                                                                if (tempLog != null)
                                                                {
                                                                    fastObjectListView1.RefreshObject(tempLog);
                                                                }
                                                            }
                                                        }
                                                        catch
                                                        {

                                                        }
                                                    });



                                                }
                                                else
                                                {
                                                    // Same update as above, run directly when already on
                                                    // the UI thread.
                                                    try
                                                    {
                                                        tempLog.saved_message_count = saved;
                                                        progressBar1.Value = i;
                                                        if (messageHeader.message_subject != null)
                                                        {
                                                            toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() +
                                                            messageHeader.message_subject.ToString() + StringTable.GetText692();

                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.RefreshObject(tempLog);
                                                            }
                                                        }
                                                    }
                                                    catch
                                                    {

                                                    }
                                                }
                                                // Cleared after each item, whatever its outcome, so
                                                // the header list does not go on holding it for
                                                // every processed item.
                                                messageHeader.messageInfo = null;
                                                // && binds tighter than ||, so a cancel always
                                                // breaks. When SoftwareAs equals GetText455 the
                                                // break comes once i reaches 30: the 30th item is
                                                // still sent, then the folder ends, and the limit
                                                // applies to each folder separately.
                                                if (cancel_process || SoftwareAs == StringTable.GetText455() && i > 29)
                                                {
                                                    break; ///Check for cancel process
                                                }
                                            }
                                        }

                                        msgHeaderList = null;



                                    }
                                }
                                catch (Exception ex)
                                {
                                    // A folder fails when resolving, selecting or subscribing the
                                    // destination, or reading its header list, throws; per-item
                                    // failures are handled inside and never reach here.
                                    failed = true;
                                }
                            }

                        }

                        // Set after the folder loop even when it was left by a cancel, so a
                        // cancelled mailbox still gets GetText693 unless one of its folders
                        // failed.
                        mailboxitem.Status = failed ? StringTable.GetText1512() : StringTable.GetText693();
                        if (cancel_process)
                        {
                            break;
                        }

                    }
                }
            }
            // End-of-run reset, done whether the run finished, found nothing or was cancelled: the
            // bar returns to 0 and the start button is enabled again.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke((MethodInvoker)delegate ()
                {
                    progressBar1.Value = 0;
                    MigrateCancelBtn.Text = StringTable.GetText641();
                    toolStripStatusL1.Text = StringTable.GetText694();
                    MigrateSaveBtn.Enabled = true;
                });

            }
            else
            {
                progressBar1.Value = 0;
                MigrateCancelBtn.Text = StringTable.GetText641();
                toolStripStatusL1.Text = StringTable.GetText694();
                MigrateSaveBtn.Enabled = true;

            }

            // On cancel the form is closed from the worker as well; otherwise the end message box
            // is shown on the worker thread, whether or not any folder failed.
            if (cancel_process)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke((MethodInvoker)delegate ()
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
            {
                MessageBox.Show(StringTable.GetText695(), StringTable.GetString141(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// This method returns the checked folders of a mailbox
        /// </summary>
        /// <param name="mailbox"></param>
        /// <returns></returns>
        private List<MailboxFolder> getMailboxFolderList(Mailbox mailbox)
        {
            try
            {
                // Filtering runs on the UI thread through Invoke because it reads tree nodes;
                // Invoke returns only after the delegate ends, so folderList is complete when
                // returned. An exception inside the delegate is swallowed and leaves the folders
                // gathered up to that point.
                List<MailboxFolder> folderList = new List<MailboxFolder>();

                if (mailbox.FolderList != null)
                {
                    // When mailbox.FolderList is null, the list from an earlier mailbox or from
                    // the caller stays, and the mailbox_id test below keeps only this mailbox's
                    // entries.
                    MailBoxFolderList = mailbox.FolderList;
                }
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke((MethodInvoker)delegate ()
                    {
                        if (MailBoxFolderList != null)
                        {
                            try
                            {
                                foreach (MailboxFolder item in MailBoxFolderList)
                                {
                                    if (item.mailbox_id == mailbox.mailbox_id && item.folder_node != null && item.folder_node.Checked)
                                    {
                                        // The path is worked out once and stored on the item, so
                                        // later runs reuse it even if the tree changes. It is
                                        // FullPath with EDBFilePath removed and GetText696
                                        // replaced by GetString59, which is one of the separators
                                        // CreateImapFolder splits on.
                                        if (string.IsNullOrEmpty(item.folderPath))
                                        {
                                            string Path = item.folder_node.FullPath;

                                            Path = Path.Replace(EDBFilePath, StringTable.GetString1());
                                            Path = Path.Replace(StringTable.GetText696(), StringTable.GetString59());

                                            item.folderPath = Path;


                                        }
                                        folderList.Add(item);

                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                    });
                }
                else
                {
                    // Same filter and path building as the delegate above, for calls already made
                    // on the UI thread.
                    if (MailBoxFolderList != null)
                    {
                        foreach (MailboxFolder item in MailBoxFolderList)
                        {
                            if (item.mailbox_id == mailbox.mailbox_id && item.folder_node != null && item.folder_node.Checked)
                            {
                                if (string.IsNullOrEmpty(item.folderPath))
                                {
                                    string Path = item.folder_node.FullPath;

                                    Path = Path.Replace(EDBFilePath, StringTable.GetString1());
                                    Path = Path.Replace(StringTable.GetText696(), StringTable.GetString59());

                                    item.folderPath = Path;


                                }
                                folderList.Add(item);

                            }
                        }
                    }
                }

                return folderList;
            }
            catch (Exception ex)
            {
                throw;
            }

        }

        /// <summary>
        /// This method adds the message to the current IMAP folder
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Mapimessage"></param>
        private void AddMessage(string Title, Aspose.Email.Mapi.MapiMessage Mapimessage)
        {
            try
            {
                // Does nothing when CurrentFolder is null; otherwise every Title goes through
                // AddMessageImap, and any error is rethrown to the caller.
                if (CurrentFolder != null)
                {
                    try
                    {

                        if (Title == "IPM.Document.OneNote.1.0" || Title == "IPM.StickyNote")
                        {
                            AddMessageImap(Mapimessage);
                        }
                        else
                        {
                            AddMessageImap(Mapimessage);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw;
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Writes the message as EML to a randomly named file under tempPath. It then appends that
        /// file to the client's selected folder and deletes it. A failure is thrown to the caller.
        /// </summary>
        private void AddMessageImap(Aspose.Email.Mapi.MapiMessage message)
        {
            try
            {
                // The file name is tempPath, GetText698, a number from GetRandomFileName and
                // GetString221.
                string tempMessagingpath = this.tempPath + StringTable.GetText698() + GetRandomFileName() + StringTable.GetString221();
                message.Save(tempMessagingpath, Aspose.Email.SaveOptions.DefaultEml);

                try
                {

                    // The file is deleted on both the success and the failure path, before the
                    // method returns or rethrows.
                    this.imapclientservices.AppendMessage(imapclientservices.CurrentFolder.Name, tempMessagingpath);
                    File.Delete(tempMessagingpath);
                }
                catch (Exception ex)
                {
                    File.Delete(tempMessagingpath);
                    throw;
                }
            }
            catch (Exception ex)
            {
                throw;
            }
        }
        /// <summary>
        /// This method creates a random file name
        /// </summary>
        /// <returns></returns>
        public string GetRandomFileName()
        {
            // Folds the 16 bytes of a new GUID into one 32-bit value by XOR of its four 4-byte
            // words, then formats it with GetString0; the value lies between 0 and 4294967295.
            Byte[] buffer = Guid.NewGuid().ToByteArray();
            uint i = BitConverter.ToUInt32(buffer, 0) ^ BitConverter.ToUInt32(buffer, 4) ^ BitConverter.ToUInt32(buffer, 8) ^ BitConverter.ToUInt32(buffer, 12);
            return i.ToString(StringTable.GetString0());
        }
        private void button1_Click(object sender, EventArgs e)
        {
        }

        #endregion
    }
}
