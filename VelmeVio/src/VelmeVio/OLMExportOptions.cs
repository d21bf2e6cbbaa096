/*
 * Exports mailbox data read through _libesedb into one output format picked on this dialog. The
 * caller fills MailBoxList, _libesedb, EDBFilePath, tempPath and SoftwareAs; the user picks a
 * destination with BrowseFile_Click and a format with the radio handlers, which store a key in
 * export_mode. SaveMailboxBtn_Click starts Bw_DoWork on a BackgroundWorker, which for each mailbox
 * gathers the checked folders, reads each folder's headers, loads message data by database
 * version, builds MAPI items and writes them as a PST store, separate files, a Notes database,
 * mbox, an archive or CSV. Controls are touched through Invoke, and cancel_process, raised by
 * button3, is polled between mailboxes, folders and items.
 */
using Aspose.Email.Mapi;
using Aspose.Email.Storage.Mbox;
using Aspose.Email.Storage.Pst;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Aspose.Email;
using dramezo;
using System.IO;
using dramezo.setting;
using System.ComponentModel;
using BrightIdeasSoftware;
using Resources;

namespace VelmeVio
{
    /// <summary>
    /// A fixed-size dialog whose fields are shared between the UI thread and the worker started in
    /// SaveMailboxBtn_Click. The worker reads export_mode, destinationPath, mergeMbox and the tree
    /// node check marks, writes the PST folder fields, and changes the progress controls only
    /// through Invoke.
    /// </summary>
    public class OLMExportOptions : Form
    {


        #region veriable

        public TreeView treeView { get; set; }
        /// <summary>
        /// PST folder that FindOrCreatePSTFolder returned for the folder now being exported in PST
        /// mode. Contacts, appointments and tasks go here only when its ContainerClass equals the
        /// matching normalized class; otherwise they go to the predefined folders below.
        /// </summary>
        private FolderInfo currentFolder;
        /// <summary>
        /// Predefined PST folders that CreatePSTFile sets for each new or reopened store. The
        /// calendar, contacts and task folders take items whose type does not match currentFolder's
        /// class. If CreatePSTFile fails before reaching them, they keep what the previous
        /// mailbox's store left, or null on the first run.
        /// </summary>
        private FolderInfo CalendarCurrentFolder;
        private FolderInfo ContactsCurrentFolder;
        private FolderInfo TaskCurrentFolder;
        private FolderInfo NotesCurrentFolder;
        private FolderInfo JournalCurrentFolder;
        /// <summary>
        /// Store open for the mailbox being exported in PST mode, from CreatePSTFile until ClosePST
        /// disposes it and sets it back to null; one file is written per mailbox.
        /// </summary>
        private PersonalStorage pst;
        /// <summary>
        /// Prefix removed from each tree node's FullPath in CollectFolders, so folder paths become
        /// relative and can be joined under destinationPath or walked inside the PST.
        /// </summary>
        public string EDBFilePath { get; set; }
        /// <summary>
        /// Compared in two places: SaveMailboxBtn_Click shows a notice when it differs from
        /// GetText444, and each item loop in Bw_DoWork stops a folder after 30 items when it equals
        /// GetText455.
        /// </summary>
        public string SoftwareAs { get; set; }
        /// <summary>
        /// Checked folders of the mailbox currently being exported, rebuilt by GetCheckedFolder at
        /// the start of every mailbox and iterated by whichever format branch runs.
        /// </summary>
        public List<MailboxFolder> tempMailBoxFolderList;
        /// <summary>
        /// Scratch directory that Bw_DoWork empties with EraseDirectory before each folder in every
        /// branch; the per-file branch also hands it to PDFCreator.
        /// </summary>
        public string tempPath { get; set; }
        /// <summary>
        /// Mailbox name after ReplaceInvalidChars. It names the PST file and store, the Notes
        /// database, the mbox folder and merged file, and the archive; getPSTPath strips further
        /// substrings from it in place.
        /// </summary>
        public string DestinationStoreName { get; set; }
        /// <summary>
        /// Mailboxes exported one after another in list order; when it is null, Bw_DoWork only
        /// disables and restores the controls and shows its closing message.
        /// </summary>
        public List<Mailbox> MailBoxList { get; set; }
        string foldername = StringTable.GetString1();
        /// <summary>
        /// Folder list that CollectFolders filters by mailbox_id. GetCheckedFolder replaces it with
        /// mailbox.FolderList only when that is non-null, so a mailbox without its own list is
        /// matched against the previous one, which yields folders only where mailbox_id agrees.
        /// </summary>
        public List<MailboxFolder> MailBoxFolderList { get; set; }
        public Lisense License { get; set; }
        public Product ProductInfo { get; set; }
        /// <summary>
        /// Output root. BrowseFile_Click sets it to a newly created, time-stamped subfolder of the
        /// chosen folder; while it is null or equals GetString1, SaveMailboxBtn_Click refuses to
        /// start.
        /// </summary>
        private string destinationPath;
        /// <summary>
        /// Written on the UI thread by button3_Click and polled by the worker before each mailbox
        /// and folder and after each item. Load and the worker start both clear it, and when it is
        /// still set at the end the form closes instead of reporting completion.
        /// </summary>
        private bool cancel_process;
        /// <summary>
        /// Format key written by the radio handlers and compared in Bw_DoWork to pick one branch.
        /// It starts, and is reset by Load, at the PST key, which agrees with radioButton1 being
        /// checked in InitializeComponent.
        /// </summary>
        string export_mode = StringTable.GetText460();
        /// <summary>
        /// Reader the worker relies on for headers, message data and MAPI item creation; Bw_DoWork
        /// dereferences it first, so it has to be assigned before Save is clicked.
        /// </summary>
        public libesedb _libesedb { get; set; }
        /// <summary>
        /// Replaced by a new empty list at the start of each mailbox.
        /// </summary>
        private List<savingLogProgress> MessageLog;
        /// <summary>
        /// Pattern used by convertStringToDateTime both for the exact parse and as dti's
        /// LongTimePattern. dti is static, so the pattern written on each call is shared by every
        /// instance of this form.
        /// </summary>
        private static string dateFormat = StringTable.GetText1487();
        private static DateTimeFormatInfo dti = new DateTimeFormatInfo();

        /// <summary>
        /// Container for designer components; Dispose releases it when it is non-null.
        /// </summary>
        private IContainer components;
        private GroupBox groupBox1;
        private Label label1;
        private Button BrowseFile;
        private TextBox textBox1;
        private Label label2;
        private TableLayoutPanel tableLayoutPanel1;
        /// <summary>
        /// InitializeComponent wires radioButton1 to PSTRadiobtn_CheckedChanged, 2 to EMLRadiobtn,
        /// 3 to MSGRadiobtn, 4 to MBOXRadiobtn, 5 to EMLXRadiobtn, 6 to NSFRadiobtn, 8 to
        /// HTMLRadiobtn, 9 to MHTMLRadiobtn, 11 to PDFRadiobtn, 12 to EMLAttchradiobtn and 13 to
        /// CSVradiobtn; radioButton7 and radioButton10 use handlers named after themselves.
        /// </summary>
        private RadioButton radioButton3;
        private RadioButton radioButton7;
        private RadioButton radioButton9;
        private RadioButton radioButton11;
        /// <summary>
        /// Panel holding checkBox1 and comboBox1; only the PST handler enables it and every other
        /// format handler disables it.
        /// </summary>
        private Panel SplitPanel;
        private Label label4;
        private ComboBox comboBox1;
        private Label label3;
        private CheckBox checkBox1;
        private GroupBox groupBox2;
        private Label label5;
        private ProgressBar progressBar1;
        /// <summary>
        /// Status label; besides the per-item text set in Bw_DoWork, it is handed to
        /// _libesedb.prStatus at the start of each run.
        /// </summary>
        private Label toolStripStatusL1;
        private GroupBox groupBox3;
        private Button SaveMailboxBtn;
        private Button button3;
        /// <summary>
        /// Log list with one savingLogProgress row per exported folder; rows are added and
        /// refreshed on the UI thread while the worker changes their counts.
        /// </summary>
        private FastObjectListView fastObjectListView1;
        private OLVColumn cPath;
        private OLVColumn From1;
        /// <summary>
        /// Enabled only while radioButton4 is checked. The mbox branch reads it to choose between
        /// one writer for all folders of a mailbox and one writer per folder.
        /// </summary>
        private CheckBox mergeMbox;
        private OLVColumn olvColumnFoundItems;
        private RadioButton radioButton12;
        private RadioButton radioButton6;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private RadioButton radioButton4;
        private RadioButton radioButton8;
        private RadioButton radioButton10;
        private RadioButton radioButton5;
        private RadioButton radioButton13;

        #endregion

        #region Constructor
        /// <summary>
        /// Only builds the controls; the export properties stay unset until the caller assigns
        /// them.
        /// </summary>
        public OLMExportOptions()
        {
            InitializeComponent();
        }
        #endregion

        #region Methods
     

        /// <summary>
        /// Builds destinationPath as the chosen folder plus a subfolder named GetString1402
        /// followed by the current date and time, creates it and shows it in textBox1. Cancelling
        /// the dialog leaves destinationPath as it was.
        /// </summary>
        private void BrowseFile_Click(object sender, EventArgs e)
        {
            try
            {
                FolderBrowserDialog fbd = new FolderBrowserDialog();
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    destinationPath = fbd.SelectedPath.ToString();
                    if (destinationPath != StringTable.GetString1())
                    {
                        // DateTime.Now.ToString follows the current culture, so the stamp's shape
                        // varies by machine; the five Replace calls rewrite the substrings named
                        // by those StringTable entries before the text becomes part of a folder
                        // name.
                        string dt = DateTime.Now.ToString();
                        dt = dt.Replace(StringTable.GetString364(), StringTable.GetString1());
                        dt = dt.Replace(StringTable.GetString230(), StringTable.GetString1());
                        dt = dt.Replace(StringTable.GetString59(), StringTable.GetString1());
                        dt = dt.Replace(StringTable.GetString60(), StringTable.GetString1234());
                        dt = dt.Replace(StringTable.GetString1126(), StringTable.GetString1234());
                        // CombinePath splits its second argument on backslashes, so any backslash
                        // left in the stamp would produce nested folders.
                        destinationPath = CombinePath(destinationPath, StringTable.GetString1402() + dt);
                        // The folder is created here, so each later branch only has to add
                        // subfolders or files beneath it.
                        if (Directory.Exists(destinationPath) == false)
                        {
                            Directory.CreateDirectory(destinationPath);
                        }
                        // textBox1 is disabled in InitializeComponent and this is the only place
                        // its text is set, so it mirrors the chosen destination.
                        textBox1.Text = destinationPath;
                    }
                }
            }
            catch (Exception)
            {
                // The stamped folder could not be made: the destination stays the one shown.
                destinationPath = textBox1.Text;
            }
        }

        //Method to cancel export process
        private void button3_Click(object sender, EventArgs e)
        {
            // button3 shows the GetString129 text only between the start and end of Bw_DoWork.
            // During an export a click just raises cancel_process; the worker stops at its next
            // check, restores the controls and then closes the form itself.
            if (button3.Text == StringTable.GetString129())
            {
                cancel_process = true;
            }
            else
            {
                this.Close();
            }
        }

        //Form Load Method 
        private void OLMExportOptions_Load(object sender, EventArgs e)
        {
            // Clears any cancel left from an earlier run of this instance.
            cancel_process = false;
            // FindString returns -1 when no item starts with GetString84, and SelectedIndex -1
            // leaves the box with no selection.
            comboBox1.SelectedIndex = comboBox1.FindString(StringTable.GetString84());
            export_mode = StringTable.GetText460();
        }

        //Method to select Outlook PST format
        private void PSTRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            // The only format handler that enables SplitPanel. None of the handlers tests Checked,
            // so each also runs when its own button is unchecked, and export_mode keeps whatever
            // the last handler to run wrote.
            export_mode = StringTable.GetText460();
            SplitPanel.Enabled = true;
        }

        //Method to select Outlook EML format
        private void EMLRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1403();
            SplitPanel.Enabled = false;
        }

        //Method to select Outlook MSG format
        private void MSGRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1404();
            SplitPanel.Enabled = false;
        }

        //Method to select MBOX format
        private void MBOXRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1405();
            SplitPanel.Enabled = false;
            // Unlike the other handlers this one tests radioButton4.Checked, so mergeMbox is
            // turned off again when another format is picked.
            if (radioButton4.Checked)
            {
                mergeMbox.Enabled = true;
            }
            else
            {
                mergeMbox.Enabled = false;
            }
        }

        //Method to select EMLX format
        private void EMLXRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1406();
            SplitPanel.Enabled = false;
        }

        private void radioButton7_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetText379();
            SplitPanel.Enabled = false;
        }

        //Method to select HTML format
        private void HTMLRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString376();
            SplitPanel.Enabled = false;
        }

        //Method to select MHTML format
        private void MHTMLRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1407();
            SplitPanel.Enabled = false;
        }

        private void radioButton10_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1408();
            SplitPanel.Enabled = false;
        }

        //Method to select PDF format
        private void PDFRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            export_mode = StringTable.GetString1409();
            SplitPanel.Enabled = false;
        }

        //Function to Get date from given format 
        public DateTime convertStringToDateTime(string dateTimeInString)
        {
            try
            {
                if (!string.IsNullOrEmpty(dateTimeInString))
                {
                    dateTimeInString = dateTimeInString.Replace(StringTable.LoadString1073(), StringTable.GetString65());
                    // LongTimePattern is written on the shared static dti before every parse.
                    dti.LongTimePattern = dateFormat;
                    return DateTime.ParseExact(dateTimeInString, dateFormat, dti);
                }
            }
            catch { }

            return System.DateTime.Now;
        }

        //Method to validate all control before processing 
        private void SaveMailboxBtn_Click(object sender, EventArgs e)
        {
            if (destinationPath == null || destinationPath == StringTable.GetString1())
            {
                MessageBox.Show(StringTable.GetString1410(), StringTable.GetText454(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (SaveMailboxBtn.Text == StringTable.GetString1411())
            {
                if (SoftwareAs != StringTable.GetText444())
                {
                    MessageBox.Show(StringTable.GetString1412(), StringTable.GetText454(), MessageBoxButtons.OK, MessageBoxIcon.Information);
                }

                // The worker gets no completion handler; Bw_DoWork restores the controls and
                // reports on its own, marshalling UI work through Invoke.
                BackgroundWorker bw = new BackgroundWorker();
                bw.DoWork += Bw_DoWork;
                bw.RunWorkerAsync();
            }
        }

        //Create or open the PST file and its standard folders
        private void CreatePSTFile(string pstPath, string storeName)
        {
            try
            {
                // A null or empty name falls back to GetString1413 before the check below.
                if (string.IsNullOrEmpty(storeName))
                {
                    storeName = StringTable.GetString1413();
                }
                // A new file is created in Unicode PST format. An existing one is opened for
                // writing, so its folders are reused by FindOrCreatePSTFolder.
                if (!File.Exists(pstPath))
                {
                    pst = PersonalStorage.Create(pstPath, FileFormatVersion.Unicode);
                }
                else
                {
                    try
                    {
                        pst = PersonalStorage.FromFile(pstPath, true);
                    }
                    catch
                    {
                        // A file that cannot be opened as a store is deleted and replaced by a new
                        // Unicode store at the same path, so its old content is lost.
                        File.Delete(pstPath);
                        pst = PersonalStorage.Create(pstPath, FileFormatVersion.Unicode);
                    }
                }
                // The display name and the predefined folders are set only for a name other than
                // GetString1.
                if (storeName != StringTable.GetString1())
                {
                    pst.Store.ChangeDisplayName(storeName);
                    // All nine folders share one try, so a failure on one leaves the later ones
                    // uncreated for this store and their fields holding earlier values.
                    // CreatePredefinedFolder is also called on reopened stores.
                    try
                    {
                        CalendarCurrentFolder = pst.CreatePredefinedFolder(StringTable.GetString210(), StandardIpmFolder.Appointments);
                        ContactsCurrentFolder = pst.CreatePredefinedFolder(StringTable.GetString209(), StandardIpmFolder.Contacts);
                        TaskCurrentFolder = pst.CreatePredefinedFolder(StringTable.GetString212(), StandardIpmFolder.Tasks);
                        NotesCurrentFolder = pst.CreatePredefinedFolder(StringTable.GetString201(), StandardIpmFolder.Notes);
                        JournalCurrentFolder = pst.CreatePredefinedFolder(StringTable.GetString211(), StandardIpmFolder.Journal);
                        pst.CreatePredefinedFolder(StringTable.GetString207(), StandardIpmFolder.Inbox);
                        pst.CreatePredefinedFolder(StringTable.GetString1414(), StandardIpmFolder.Outbox);
                        pst.CreatePredefinedFolder(StringTable.GetString1415(), StandardIpmFolder.SentItems);
                        pst.CreatePredefinedFolder(StringTable.GetString1416(), StandardIpmFolder.Drafts);
                    }
                    catch { }
                }
            }
            catch { }
        }

        //Build the PST file path for the current store
        public string getPSTPath(string SelectedFolder)
        {
            try
            {
                // The three Replace calls change DestinationStoreName itself. Bw_DoWork passes
                // getPSTPath as the first argument of CreatePSTFile, and C# evaluates arguments
                // left to right, so the store's display name is the cleaned one too.
                DestinationStoreName = DestinationStoreName.Replace(StringTable.GetString59(), StringTable.GetString1());
                DestinationStoreName = DestinationStoreName.Replace(StringTable.GetString60(), StringTable.GetString1());
                DestinationStoreName = DestinationStoreName.Replace(StringTable.GetString1239(), StringTable.GetString1());
                string pstPath = destinationPath + StringTable.GetString59() + DestinationStoreName + StringTable.GetString1417();
                if (File.Exists(pstPath))
                {
                    // Unlike BrowseFile_Click, this stamp drops every replaced substring and is
                    // glued straight onto the store name.
                    string dt = DateTime.Now.ToString();
                    dt = dt.Replace(StringTable.GetString364(), StringTable.GetString1());
                    dt = dt.Replace(StringTable.GetString59(), StringTable.GetString1());
                    dt = dt.Replace(StringTable.GetString60(), StringTable.GetString1());
                    dt = dt.Replace(StringTable.GetString1226(), StringTable.GetString1());
                    pstPath = destinationPath + StringTable.GetString59() + DestinationStoreName + dt + StringTable.GetString1417();
                }
                return pstPath;
            }
            catch
            {
                return StringTable.GetString1();
            }
        }

        //Close the PST file
        private void ClosePST()
        {
            // Disposing the store finishes and closes the file; failures are ignored.
            try
            {
                if (pst != null)
                {
                    pst.Dispose();
                    // A later CreatePSTFile that fails then leaves no store, not this closed one.
                    pst = null;
                }
            }
            catch { }
        }

        //Find or create the PST folder for the given folder path
        private FolderInfo FindOrCreatePSTFolder(string folderPath, string folderClass, string mailboxName)
        {
            FolderInfo folder = pst.RootFolder;
            try
            {
                // Every occurrence of the mailbox name is removed before the path is split on the
                // platform separator.
                folderPath = folderPath.Replace(mailboxName, StringTable.GetString1());
                string[] parts = folderPath.Split(new char[] { Path.DirectorySeparatorChar });
                // The chained tests fold exact values and case-insensitive substrings of
                // folderClass into five canonical classes, GetString194, 197, 200, 203 and 206,
                // the same values Bw_DoWork compares ContainerClass with. A null folderClass
                // throws on ToLower and the outer catch returns the root, so that folder's items
                // land in the store root.
                if (folderClass == StringTable.GetString192() || folderClass.ToLower().Contains(StringTable.GetString193()) || folderClass.ToLower().Contains(StringTable.GetString1207()))
                {
                    folderClass = StringTable.GetString194();
                }
                else if (folderClass == StringTable.GetString195() || folderClass == StringTable.GetString196() || folderClass.ToLower().Contains(StringTable.GetString196()) || folderClass.ToLower().Contains(StringTable.GetString1418()))
                {
                    folderClass = StringTable.GetString197();
                }
                else if (folderClass == StringTable.GetString198() || folderClass == StringTable.GetString199() || folderClass.ToLower().Contains(StringTable.GetString199()))
                {
                    folderClass = StringTable.GetString200();
                }
                else if (folderClass == StringTable.GetString201() || folderClass == StringTable.GetString202() || folderClass.ToLower().Contains(StringTable.GetString1209()))
                {
                    folderClass = StringTable.GetString203();
                }
                else if (folderClass == StringTable.GetString204() || folderClass == StringTable.GetString205() || folderClass.ToLower().Contains(StringTable.GetString205()) || folderClass.ToLower().Contains(StringTable.GetString1419()))
                {
                    folderClass = StringTable.GetString206();
                }
                // Empty parts, from leading, trailing or doubled separators, are skipped.
                foreach (string part in parts)
                {
                    if (!string.IsNullOrEmpty(part) && pst != null)
                    {
                        // A failure while enumerating or adding leaves folder where it was and the
                        // next part is tried under it, so the returned folder can sit higher than
                        // the path says.
                        try
                        {
                            // All children are scanned even after a match, so when two share the
                            // name the last one wins.
                            IEnumerable<FolderInfo> subFolders = folder.EnumerateFolders();
                            bool found = false;
                            foreach (FolderInfo subFolder in subFolders)
                            {
                                if (subFolder.DisplayName == part)
                                {
                                    found = true;
                                    folder = subFolder;
                                }
                            }
                            if (!found)
                            {
                                // A missing part equal to GetString1420 gets GetString208 whatever
                                // class came in.
                                if (part == StringTable.GetString1420())
                                {
                                    folderClass = StringTable.GetString208();
                                }
                                else if (folderClass == StringTable.GetString1())
                                {
                                    if (part == StringTable.GetString207())
                                    {
                                        folderClass = StringTable.GetString208();
                                    }
                                    else if (part == StringTable.GetString209())
                                    {
                                        folderClass = StringTable.GetString206();
                                    }
                                    else if (part.ToLower() == StringTable.GetString1419())
                                    {
                                        folderClass = StringTable.GetString206();
                                    }
                                    else if (part == StringTable.GetString210())
                                    {
                                        folderClass = StringTable.GetString194();
                                    }
                                    else if (part == StringTable.GetString211())
                                    {
                                        folderClass = StringTable.GetString197();
                                    }
                                    else if (part == StringTable.GetString201())
                                    {
                                        folderClass = StringTable.GetString203();
                                    }
                                    else if (part == StringTable.GetString212())
                                    {
                                        folderClass = StringTable.GetString200();
                                    }
                                    else
                                    {
                                        folderClass = StringTable.GetString208();
                                    }
                                }
                                // AddSubFolder creates the child under the current folder and the
                                // walk continues inside it.
                                folder = folder.AddSubFolder(part, folderClass);
                            }
                        }
                        catch { }
                    }
                }
            }
            catch { }
            return folder;
        }

        //Delete the given folder with its files
        public static bool EraseDirectory(string folderPath, bool recursive)
        {
            try
            {
                if (!Directory.Exists(folderPath))
                {
                    return false;
                }
                try
                {
                    // Each file has its own try, so one locked file does not stop the rest from
                    // being deleted.
                    foreach (string file in Directory.GetFiles(folderPath))
                    {
                        try
                        {
                            File.Delete(file);
                        }
                        catch { }
                    }
                }
                catch { }
                if (recursive)
                {
                    try
                    {
                        // Each subfolder goes through the same partial deletion and its result is
                        // ignored.
                        foreach (string subDirectory in Directory.GetDirectories(folderPath))
                        {
                            try
                            {
                                EraseDirectory(subDirectory, recursive);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
                try
                {
                    // Directory.Delete without the recursive flag fails when anything is left
                    // inside; that failure is ignored.
                    Directory.Delete(folderPath);
                }
                catch { }
            }
            catch
            {
                return false;
            }
            return true;
        }

        //Get the checked folders of the given mailbox
        private List<MailboxFolder> GetCheckedFolder(Mailbox mailbox)
        {
            List<MailboxFolder> folderList = new List<MailboxFolder>();
            if (mailbox.FolderList != null)
            {
                MailBoxFolderList = mailbox.FolderList;
            }
            try
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new MethodInvoker(delegate ()
                    {
                        CollectFolders(mailbox, folderList);
                    }));
                }
                else
                {
                    CollectFolders(mailbox, folderList);
                }
            }
            catch { }
            return folderList;
        }

        /// <summary>
        /// Adds folders of this mailbox whose tree node exists and is checked. A folderPath already
        /// set is kept, so a path computed on an earlier run is reused as it is.
        /// </summary>
        private void CollectFolders(Mailbox mailbox, List<MailboxFolder> folderList)
        {
            if (MailBoxFolderList != null)
            {
                foreach (MailboxFolder folder in MailBoxFolderList)
                {
                    if (folder.mailbox_id == mailbox.mailbox_id && folder.folder_node != null && folder.folder_node.Checked)
                    {
                        if (string.IsNullOrEmpty(folder.folderPath))
                        {
                            // The path comes from the node's place in the tree: EDBFilePath is
                            // removed and each GetText696 becomes GetString59, so the result can
                            // be joined under the destination by CombinePath or split by
                            // FindOrCreatePSTFolder.
                            string fullPath = folder.folder_node.FullPath;
                            fullPath = fullPath.Replace(EDBFilePath, StringTable.GetString1());
                            fullPath = fullPath.Replace(StringTable.GetText696(), StringTable.GetString59());
                            folder.folderPath = fullPath;
                        }
                        folderList.Add(folder);
                    }
                }
            }
        }

        /// <summary>
        /// Each character invalid in a file name becomes GetString1237: Split breaks at every such
        /// character and Join puts GetString1237 between the pieces, so "a:b?c" gives three pieces
        /// joined by two separators, and adjacent invalid characters give one separator each.
        /// </summary>
        public string ReplaceInvalidChars(string filename)
        {
            return string.Join(StringTable.GetString1237(), filename.Split(Path.GetInvalidFileNameChars()));
        }
      
        //Combine two paths and return proper path 
        private static string CombinePath(string folderLocation, string folderName)
        {
            string final = folderLocation;
            try
            {
                foreach (string subfolder in folderName.Split('\\'))
                {
                    if (!string.IsNullOrEmpty(subfolder))
                    {
                        final = Path.Combine(final, subfolder);
                    }
                }
            }
            catch { }
            return final;
        }

        //Process start when Save button is clicked 
        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            // Clears the reader's callback and points its status output at toolStripStatusL1
            // before any reading starts.
            _libesedb.callback = null;
            _libesedb.prStatus = toolStripStatusL1;
            // This method runs on the worker thread, so the controls are changed through Invoke;
            // the else path covers a direct call on the UI thread.
            if (this.progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new MethodInvoker(delegate ()
                {
                    // groupBox3 holds every format control including mergeMbox, and groupBox1 the
                    // Browse button, so neither the format nor the destination can change while
                    // the worker reads them.
                    groupBox3.Enabled = false;
                    groupBox1.Enabled = false;
                    progressBar1.Value = 0;
                    // Empties the log left by any previous run of this dialog.
                    fastObjectListView1.ClearObjects();
                    button3.Text = StringTable.GetString129();
                    // SaveMailboxBtn is disabled so a second worker is not started over this one.
                    SaveMailboxBtn.Enabled = false;
                }));
            }
            else
            {
                groupBox3.Enabled = false;
                groupBox1.Enabled = false;
                progressBar1.Value = 0;
                fastObjectListView1.ClearObjects();
                button3.Text = StringTable.GetString129();
                SaveMailboxBtn.Enabled = false;
            }
            // Cleared before the first mailbox so only a click during this run can stop it.
            cancel_process = false;
            if (MailBoxList != null)
            {
                foreach (Mailbox mailbox in MailBoxList)
                {
                    try
                    {
                        // Checked before each mailbox; the folder and item loops test the same
                        // flag, so a cancel unwinds all three levels.
                        if (cancel_process)
                        {
                            break;
                        }
                        // A fresh list for each mailbox.
                        MessageLog = new List<savingLogProgress>();
                        // ReplaceInvalidChars makes the mailbox name usable in file names; a null
                        // mailbox_name throws and this mailbox's catch skips it.
                        DestinationStoreName = ReplaceInvalidChars(mailbox.mailbox_name);
                        // GetCheckedFolder runs its scan on the UI thread and returns this
                        // mailbox's folders in MailBoxFolderList order.
                        tempMailBoxFolderList = GetCheckedFolder(mailbox);

                        if (export_mode == StringTable.GetText460())
                        {
                            //Outlook PST
                            if (tempMailBoxFolderList.Count > 0)
                            {
                                // The store is created only when the mailbox has checked folders,
                                // and it is closed after the folder loop, also when that loop ends
                                // by cancel.
                                CreatePSTFile(getPSTPath(destinationPath), DestinationStoreName);
                                foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                                {
                                    try
                                    {
                                        if (cancel_process)
                                        {
                                            break;
                                        }
                                        // The node's Checked is read again here, outside Invoke,
                                        // so a folder unchecked during the run is skipped when it
                                        // is reached.
                                        if (folderItem.folder_node.Checked == true)
                                        {
                                            try
                                            {
                                                string folderPath = folderItem.folderPath;
                                                // The scratch directory is emptied before every
                                                // folder, whatever the format.
                                                EraseDirectory(tempPath, true);
                                                // When pst is null, FindOrCreatePSTFolder throws
                                                // before its own try and this folder's catch skips
                                                // it.
                                                currentFolder = FindOrCreatePSTFolder(folderPath, folderItem.folder_class, mailbox.mailbox_name);
                                                if (currentFolder != null)
                                                {
                                                    // One log row per folder, added on the UI thread
                                                    // before reading starts, so the row appears even for
                                                    // an empty folder.
                                                    savingLogProgress tempLog = new savingLogProgress();
                                                    tempLog.folder_path = folderPath;
                                                    //Add Logs
                                                    if (label1.InvokeRequired)
                                                    {
                                                        label1.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.EnsureModelVisible(tempLog);
                                                            }
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.EnsureModelVisible(tempLog);
                                                        }
                                                    }
                                                    // Both counts start at the header count;
                                                    // saved_message_count is then overwritten with the
                                                    // running item number, while founditems keeps the
                                                    // total.
                                                    List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailbox);
                                                    tempLog.saved_message_count = msgHeaderList.Count;
                                                    tempLog.founditems = msgHeaderList.Count;
                                                    if (msgHeaderList.Count > 0)
                                                    {
                                                        if (this.progressBar1.InvokeRequired)
                                                        {
                                                            this.label1.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                // The maximum is the header count plus 10 while
                                                                // Value is set to the item number, which cannot
                                                                // exceed the count, so the bar stays short of full.
                                                                // Example: 50 headers give a maximum of 60 and a
                                                                // last value of 50. An empty folder leaves the
                                                                // previous maximum in place.
                                                                progressBar1.Maximum = msgHeaderList.Count + 10;
                                                            }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = msgHeaderList.Count + 10;
                                                        }
                                                        int i = 0;
                                                        foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                                        {
                                                            MapiMessage mapiMessage = null;
                                                            try
                                                            {
                                                                // Message data is loaded by database version:
                                                                // GetText498 and GetText499 use
                                                                // ESELoadESE2007MessageData, GetText501 uses
                                                                // ESELoadESE2010MessageData with folder and mailbox,
                                                                // and any other value ESELoadESE2013MessageData.
                                                                if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                                {
                                                                    _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                }
                                                                else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                {
                                                                    _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailbox);
                                                                }
                                                                else
                                                                {
                                                                    _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                                }
                                                                // Item type is chosen from message_type in a fixed
                                                                // order: containing GetString205 makes a contact,
                                                                // then GetText688 an appointment, then GetText689 a
                                                                // task, and anything else a mail message. A null
                                                                // message_type throws and the item is skipped.
                                                                if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                                {
                                                                    MapiContact mapiContact = _libesedb.CreateMapiContact(messageHeader);
                                                                    if (mapiContact != null)
                                                                    {
                                                                        // A contact goes to the folder being exported only
                                                                        // if its class is the canonical GetString206;
                                                                        // otherwise it goes to the predefined contacts
                                                                        // folder. A folder found already in a reopened store
                                                                        // is tested with its own class.
                                                                        if (currentFolder.ContainerClass == StringTable.GetString206())
                                                                        {
                                                                            currentFolder.AddMapiMessageItem(mapiContact);
                                                                        }
                                                                        else
                                                                        {
                                                                            ContactsCurrentFolder.AddMapiMessageItem(mapiContact);
                                                                        }
                                                                    }
                                                                }
                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))
                                                                {
                                                                    MapiCalendar appointment = _libesedb.CreateMapiAppointment(messageHeader);
                                                                    if (appointment != null)
                                                                    {
                                                                        // Appointments follow the same rule with class
                                                                        // GetString194 and the predefined calendar folder;
                                                                        // when that field is null the call throws and the
                                                                        // item is skipped.
                                                                        if (currentFolder.ContainerClass == StringTable.GetString194())
                                                                        {
                                                                            currentFolder.AddMapiMessageItem(appointment);
                                                                        }
                                                                        else
                                                                        {
                                                                            CalendarCurrentFolder.AddMapiMessageItem(appointment);
                                                                        }
                                                                    }
                                                                }
                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                                {
                                                                    MapiTask task = _libesedb.CreateMapiTask(messageHeader);
                                                                    if (task != null)
                                                                    {
                                                                        // Tasks follow the same rule with class GetString200
                                                                        // and the predefined task folder.
                                                                        if (currentFolder.ContainerClass == StringTable.GetString200())
                                                                        {
                                                                            currentFolder.AddMapiMessageItem(task);
                                                                        }
                                                                        else
                                                                        {
                                                                            TaskCurrentFolder.AddMapiMessageItem(task);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    mapiMessage = _libesedb.CreateMapiMessage(messageHeader);
                                                                    if (mapiMessage != null)
                                                                    {
                                                                        // Mail is added to the folder being exported
                                                                        // whatever its class.
                                                                        currentFolder.AddMessage(mapiMessage);
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception)
                                                            {
                                                            }
                                                            // i counts every header, including ones that failed
                                                            // above, so progress and saved_message_count show
                                                            // items processed, not items written.
                                                            i++;
                                                            if (label1.InvokeRequired)
                                                            {
                                                                // Invoke blocks the worker until the UI thread has
                                                                // applied the update, once per item.
                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                {

                                                                    try
                                                                    {
                                                                        tempLog.saved_message_count = i;
                                                                        progressBar1.Value = i;
                                                                        // Value is set for every item, but the status text
                                                                        // and the list row refresh only when the subject is
                                                                        // non-null.
                                                                        if (messageHeader.message_subject != null)
                                                                        {
                                                                            toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                            }
                                                                        }
                                                                    }
                                                                    catch { }
                                                                }));
                                                            }
                                                            else
                                                            {
                                                                try
                                                                {
                                                                    tempLog.saved_message_count = i;
                                                                    progressBar1.Value = i;
                                                                    if (messageHeader.message_subject != null)
                                                                    {
                                                                        toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                        if (tempLog != null)
                                                                        {
                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                        }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                            // Clears the loaded message data from the header
                                                            // before the next one is loaded.
                                                            messageHeader.messageInfo = null;
                                                            // Stops the folder on cancel, or after the 30th item
                                                            // when SoftwareAs equals GetText455: i is
                                                            // incremented before the test, so after the 30th
                                                            // header i is 30, which is above 29. The limit is
                                                            // per folder, so three folders can yield 90 items.
                                                            if (cancel_process == true || (SoftwareAs == StringTable.GetText455() && i > 29))
                                                            {
                                                                break;
                                                            }
                                                        }
                                                        msgHeaderList = null;
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    catch { }
                                }
                                // Closes this mailbox's store after all its folders, before the
                                // next mailbox builds its own path.
                                ClosePST();
                            }
                        }
                        else if (export_mode == StringTable.GetString1404() || export_mode == StringTable.GetString1408() || export_mode == StringTable.GetString1421() || export_mode == StringTable.GetString1403() || export_mode == StringTable.GetString1406() || export_mode == StringTable.GetString376() || export_mode == StringTable.GetString1407() || export_mode == StringTable.GetString1409())
                        {
                            // Per-file branch for the listed modes: each checked folder becomes a
                            // directory under destinationPath and each item a file named by its
                            // position in the folder plus an extension for its format. One
                            // PDFCreator, using tempPath, serves the whole mailbox.
                            PDFCreatorTool.PDFCreator pdfCreator = new PDFCreatorTool.PDFCreator();
                            pdfCreator.tempPath = tempPath;
                            if (tempMailBoxFolderList.Count > 0)
                            {
                                foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                                {
                                    try
                                    {
                                        if (cancel_process)
                                        {
                                            break;
                                        }
                                        if (folderItem.folder_node.Checked == true)
                                        {
                                            try
                                            {
                                               
                                                // The folder's relative path is rebuilt under
                                                // destinationPath and created before any file is
                                                // saved; a folder whose directory still does not
                                                // exist is skipped by the Exists test.
                                                string finalPath = CombinePath(destinationPath, folderItem.folderPath);
                                                EraseDirectory(tempPath, true);
                                                if (Directory.Exists(finalPath) == false)
                                                {
                                                    Directory.CreateDirectory(finalPath);
                                                }
                                                if (Directory.Exists(finalPath) == true)
                                                {
                                                    savingLogProgress tempLog = new savingLogProgress();
                                                    tempLog.folder_path = folderItem.folderPath;
                                                    //Add Logs
                                                    if (label1.InvokeRequired)
                                                    {
                                                        label1.Invoke(new MethodInvoker(delegate ()
                                                        {
                                                            if (tempLog != null)
                                                            {
                                                                fastObjectListView1.AddObject(tempLog);
                                                                fastObjectListView1.EnsureModelVisible(tempLog);
                                                            }
                                                        }));
                                                    }
                                                    else
                                                    {
                                                        if (tempLog != null)
                                                        {
                                                            fastObjectListView1.AddObject(tempLog);
                                                            fastObjectListView1.EnsureModelVisible(tempLog);
                                                        }
                                                    }
                                                    //Get Folder List
                                                    List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailbox);
                                                    tempLog.saved_message_count = msgHeaderList.Count;
                                                    tempLog.founditems = msgHeaderList.Count;
                                                    // An empty folder still gets its directory and log
                                                    // row, but no files.
                                                    if (msgHeaderList.Count > 0)
                                                    {
                                                        if (this.progressBar1.InvokeRequired)
                                                        {
                                                            this.label1.Invoke(new MethodInvoker(delegate ()
                                                            {
                                                                progressBar1.Maximum = msgHeaderList.Count + 10;
                                                            }));
                                                        }
                                                        else
                                                        {
                                                            progressBar1.Maximum = msgHeaderList.Count + 10;
                                                        }
                                                        int i = 0;
                                                        foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                                        {
                                                            MapiMessage mapiMessage = null;
                                                            try
                                                            {
                                                                if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                                {
                                                                    _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                }
                                                                else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                {
                                                                    _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailbox);
                                                                }
                                                                else
                                                                {
                                                                    _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                                }
                                                                // Contacts are written as MSG when the mode is
                                                                // GetString1404 and as vCard for every other mode of
                                                                // this branch, including the mail-only formats.
                                                                if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                                {
                                                                    MapiContact contact = _libesedb.CreateMapiContact(messageHeader);
                                                                    if (contact != null)
                                                                    {
                                                                        // Save MSG contact format
                                                                        if (export_mode == StringTable.GetString1404())
                                                                        {
                                                                            // File names are the item's index within its folder,
                                                                            // so they restart at 0 in each folder and leave gaps
                                                                            // where an item was skipped or failed.
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                            contact.Save(file_path, ContactSaveFormat.Msg);
                                                                        }
                                                                        // Save VCF contact format
                                                                        else
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1423());
                                                                            contact.Save(file_path, ContactSaveFormat.VCard);
                                                                        }

                                                                    }
                                                                }
                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))
                                                                {
                                                                    // Appointments follow the same rule: MSG for
                                                                    // GetString1404, ICS for any other mode of this
                                                                    // branch.
                                                                    MapiCalendar appointment = _libesedb.CreateMapiAppointment(messageHeader);
                                                                    if (appointment != null)
                                                                    {
                                                                        // Save MSG calendar format
                                                                        if (export_mode == StringTable.GetString1404())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                            appointment.Save(file_path, Aspose.Email.Calendar.AppointmentSaveFormat.Msg);
                                                                        }
                                                                        // Save ICS calendar format
                                                                        else
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1424());
                                                                            appointment.Save(file_path, Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                                                        }

                                                                    }
                                                                }
                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                                {
                                                                    // Tasks are written only in the GetString1404 mode;
                                                                    // in the other modes nothing is saved for them,
                                                                    // though they still count toward progress and the
                                                                    // item limit.
                                                                    MapiTask task = _libesedb.CreateMapiTask(messageHeader);
                                                                    if (task != null)
                                                                    {
                                                                        // Save MSG task format
                                                                        if (export_mode == StringTable.GetString1404())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                            task.Save(file_path, TaskSaveFormat.Msg);
                                                                        }
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // Mail takes the save format named by export_mode; a
                                                                    // listed mode not tested here falls to the final
                                                                    // else and is saved as MSG with the GetString1422
                                                                    // extension.
                                                                    mapiMessage = _libesedb.CreateMapiMessage(messageHeader);
                                                                    if (mapiMessage != null)
                                                                    {
                                                                        // Save MSG email format
                                                                        if (export_mode == StringTable.GetString1404())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                            mapiMessage.Save(file_path, SaveOptions.DefaultMsg);
                                                                        }
                                                                        // Save EML email format
                                                                        else if (export_mode == StringTable.GetString1403())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString221());
                                                                            mapiMessage.Save(file_path, SaveOptions.DefaultEml);
                                                                        }
                                                                        // Save Html email format
                                                                        else if (export_mode == StringTable.GetString376())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString4());
                                                                            mapiMessage.Save(file_path, SaveOptions.DefaultHtml);
                                                                        }
                                                                        // Save Mhtml email format
                                                                        else if (export_mode == StringTable.GetString1407())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1425());
                                                                            mapiMessage.Save(file_path, SaveOptions.DefaultMhtml);
                                                                        }
                                                                        // Save PDF email format
                                                                        else if (export_mode == StringTable.GetString1409())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1426());
                                                                            // PDF output goes through PDFCreator instead of
                                                                            // MapiMessage.Save.
                                                                            pdfCreator.CreatePDFFromMessage(mapiMessage, file_path);
                                                                        }
                                                                        // Save emlx email format
                                                                        else if (export_mode == StringTable.GetString1406())
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1427());
                                                                            mapiMessage.Save(file_path, SaveOptions.CreateSaveOptions(MailMessageSaveType.EmlxFormat));
                                                                        }
                                                                        else
                                                                        {
                                                                            string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                            mapiMessage.Save(file_path, SaveOptions.DefaultMsg);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch (Exception)
                                                            {
                                                            }
                                                            i++;
                                                            if (label1.InvokeRequired)
                                                            {
                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                {

                                                                    try
                                                                    {
                                                                        tempLog.saved_message_count = i;
                                                                        progressBar1.Value = i;
                                                                        if (messageHeader.message_subject != null)
                                                                        {
                                                                            toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                            }
                                                                        }
                                                                    }
                                                                    catch { }
                                                                }));
                                                            }
                                                            else
                                                            {
                                                                try
                                                                {
                                                                    tempLog.saved_message_count = i;
                                                                    progressBar1.Value = i;
                                                                    if (messageHeader.message_subject != null)
                                                                    {
                                                                        toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                        if (tempLog != null)
                                                                        {
                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                        }
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                            messageHeader.messageInfo = null;
                                                            // A break here only leaves this folder; the folder
                                                            // and mailbox loops each test cancel_process again,
                                                            // while the GetText455 limit lets the next folder
                                                            // start.
                                                            if (cancel_process == true || (SoftwareAs == StringTable.GetText455() && i > 29))
                                                            {
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                    catch { }
                                }

                            }
                        }
                        else
                        {
                            //Notes NSF
                            if (export_mode == StringTable.GetString1428())
                            {
                                // Notes mode: one session and one database named
                                // DestinationStoreName per mailbox; each checked folder is
                                // selected with set_notes_folder and its items are added one at a
                                // time.
                                try
                                {
                                    ExportNSFLib exportNSF = new ExportNSFLib();
                                    // disconnect is reached whenever initSession succeeded, even
                                    // if OpenDatabase then failed.
                                    if (exportNSF.initSession(StringTable.GetString1()))
                                    {
                                        exportNSF.destonationPath = destinationPath;
                                        // If OpenDatabase fails, no folder of this mailbox is
                                        // exported.
                                        if (exportNSF.OpenDatabase(DestinationStoreName))
                                        {
                                            if (tempMailBoxFolderList.Count > 0)
                                            {
                                                foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                                                {
                                                    try
                                                    {

                                                        if (cancel_process)
                                                        {
                                                            break;
                                                        }
                                                        if (folderItem.folder_node.Checked == true)
                                                        {
                                                            try
                                                            {
              
                                                                // finalPath is handed to set_notes_folder rather
                                                                // than created as a directory here.
                                                                string finalPath = CombinePath(destinationPath, folderItem.folderPath);
                                                                EraseDirectory(tempPath, true);
                                                                // A folder is exported only when set_notes_folder
                                                                // accepts its path; otherwise no log row is added
                                                                // for it.
                                                                if (exportNSF.set_notes_folder(finalPath))
                                                                {
                                                                    savingLogProgress tempLog = new savingLogProgress();
                                                                    tempLog.folder_path = folderItem.folderPath;
                                                                    //Add Logs
                                                                    if (label1.InvokeRequired)
                                                                    {
                                                                        label1.Invoke(new MethodInvoker(delegate ()
                                                                        {
                                                                            if (tempLog != null)
                                                                            {
                                                                                fastObjectListView1.AddObject(tempLog);
                                                                                fastObjectListView1.EnsureModelVisible(tempLog);
                                                                            }
                                                                        }));
                                                                    }
                                                                    else
                                                                    {
                                                                        if (tempLog != null)
                                                                        {
                                                                            fastObjectListView1.AddObject(tempLog);
                                                                            fastObjectListView1.EnsureModelVisible(tempLog);
                                                                        }
                                                                    }
                                                                    List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailbox);
                                                                    tempLog.saved_message_count = msgHeaderList.Count;
                                                                    tempLog.founditems = msgHeaderList.Count;
                                                                    if (msgHeaderList.Count > 0)
                                                                    {
                                                                        if (this.progressBar1.InvokeRequired)
                                                                        {
                                                                            this.label1.Invoke(new MethodInvoker(delegate ()
                                                                            {
                                                                                progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                        }
                                                                        int i = 0;
                                                                        foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                                                        {
                                                                            MapiMessage mapiMessage = null;
                                                                            try
                                                                            {
                                                                                if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                                                {
                                                                                    _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                                }
                                                                                else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                                {
                                                                                    _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailbox);
                                                                                }
                                                                                else
                                                                                {
                                                                                    _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                                                }
                                                                                if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                                                {
                                                                                    MapiContact contact = _libesedb.CreateMapiContact(messageHeader);
                                                                                    if (contact != null)
                                                                                    {
                                                                                        exportNSF.AddContact(contact);
                                                                                    }
                                                                                }
                                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))
                                                                                {
                                                                                    MapiCalendar appointment = _libesedb.CreateMapiAppointment(messageHeader);
                                                                                    if (appointment != null)
                                                                                    {
                                                                                        // Appointments are passed together with the header's
                                                                                        // sender text.
                                                                                        exportNSF.AddAppointment(appointment, messageHeader.message_from);
                                                                                    }
                                                                                }
                                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                                                {
                                                                                    _libesedb.CreateMapiTask(messageHeader);
                                                                                }
                                                                                else
                                                                                {
                                                                                    mapiMessage = _libesedb.CreateMapiMessage(messageHeader);
                                                                                    if (mapiMessage != null)
                                                                                    {
                                                                                        exportNSF.AddMail(mapiMessage);
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch (Exception)
                                                                            {
                                                                            }
                                                                            i++;
                                                                            if (label1.InvokeRequired)
                                                                            {
                                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                                {

                                                                                    try
                                                                                    {
                                                                                        tempLog.saved_message_count = i;
                                                                                        progressBar1.Value = i;
                                                                                        if (messageHeader.message_subject != null)
                                                                                        {
                                                                                            toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                            if (tempLog != null)
                                                                                            {
                                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    catch { }
                                                                                }));
                                                                            }
                                                                            else
                                                                            {
                                                                                try
                                                                                {
                                                                                    tempLog.saved_message_count = i;
                                                                                    progressBar1.Value = i;
                                                                                    if (messageHeader.message_subject != null)
                                                                                    {
                                                                                        toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                        if (tempLog != null)
                                                                                        {
                                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                catch { }
                                                                            }
                                                                            messageHeader.messageInfo = null;
                                                                            if (cancel_process == true || (SoftwareAs == StringTable.GetText455() && i > 29))
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            catch { }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                        }
                                        exportNSF.disconnect();
                                    }
                                }
                                catch { }
                            }
                            //Mbox format
                            else if (export_mode == StringTable.GetString1405())
                            {
                                // Mbox mode. With mergeMbox checked, one writer opened before the
                                // folders takes every folder's mail; otherwise each non-empty
                                // folder gets its own writer, disposed after its items. Contacts
                                // and appointments are still saved as separate files in the
                                // folder's directory.
                                try
                                {

                                    string storeFolder = CombinePath(destinationPath, DestinationStoreName);
                                    if (Directory.Exists(storeFolder) == false)
                                    {
                                        Directory.CreateDirectory(storeFolder);
                                    }
                                    // This path is used by the merged writer; per-folder writers
                                    // reuse the variable with their own path.
                                    string mboxPath = storeFolder + StringTable.GetString59() + DestinationStoreName + StringTable.GetString1429();
                                    MboxStorageWriter mboxStore = null;
                                    // mergeMbox is read here, after each folder and after the
                                    // loop, so the choice has to hold for the whole run; groupBox3
                                    // is disabled meanwhile, which keeps it fixed.
                                    if (mergeMbox.Checked)
                                    {
                                        mboxStore = new MboxrdStorageWriter(mboxPath, false);
                                    }
                                    if (tempMailBoxFolderList.Count > 0)
                                    {
                                        foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                                        {
                                            try
                                            {
                                               
                                                if (cancel_process)
                                                {
                                                    break;
                                                }
                                                if (folderItem.folder_node.Checked == true)
                                                {
                                                    try
                                                    {

                                                        string finalPath = CombinePath(destinationPath, folderItem.folderPath);
                                                        EraseDirectory(tempPath, true);
                                                        if (Directory.Exists(finalPath) == false)
                                                        {
                                                            Directory.CreateDirectory(finalPath);
                                                        }
                                                        if (Directory.Exists(finalPath) == true)
                                                        {
                                                            savingLogProgress tempLog = new savingLogProgress();
                                                            tempLog.folder_path = folderItem.folderPath;
                                                            //Add Logs
                                                            if (label1.InvokeRequired)
                                                            {
                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                {
                                                                    if (tempLog != null)
                                                                    {
                                                                        fastObjectListView1.AddObject(tempLog);
                                                                        fastObjectListView1.EnsureModelVisible(tempLog);
                                                                    }
                                                                }));
                                                            }
                                                            else
                                                            {
                                                                if (tempLog != null)
                                                                {
                                                                    fastObjectListView1.AddObject(tempLog);
                                                                    fastObjectListView1.EnsureModelVisible(tempLog);
                                                                }
                                                            }
                                                            List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailbox);
                                                            tempLog.saved_message_count = msgHeaderList.Count;
                                                            tempLog.founditems = msgHeaderList.Count;
                                                            if (msgHeaderList.Count > 0)
                                                            {
                                                                if (this.progressBar1.InvokeRequired)
                                                                {
                                                                    this.label1.Invoke(new MethodInvoker(delegate ()
                                                                    {
                                                                        progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                }
                                                                mboxPath = CombinePath(finalPath, folderItem.folder_name + StringTable.GetString1126() + export_mode);
                                                                if (mergeMbox.Checked == false)
                                                                {
                                                                    // A per-folder writer is created only for folders
                                                                    // with headers, at a path made from the folder name,
                                                                    // GetString1126 and export_mode, so an empty folder
                                                                    // yields no mbox file.
                                                                    mboxStore = new MboxrdStorageWriter(mboxPath, false);
                                                                }
                                                                int i = 0;
                                                                if (mboxStore != null)
                                                                {
                                                                    foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                                                    {
                                                                        MapiMessage mapiMessage = null;
                                                                        try
                                                                        {
                                                                            if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                                            {
                                                                                _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                            }
                                                                            else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                            {
                                                                                _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailbox);
                                                                            }
                                                                            else
                                                                            {
                                                                                _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                                            }
                                                                            if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                                            {
                                                                                MapiContact contact = _libesedb.CreateMapiContact(messageHeader);
                                                                                if (contact != null)
                                                                                {
                                                                                    // Save MSG contact format
                                                                                    if (export_mode == StringTable.GetString1404())
                                                                                    {
                                                                                        string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                                        contact.Save(file_path, ContactSaveFormat.Msg);
                                                                                    }
                                                                                    // Save VCF contact format
                                                                                    else
                                                                                    {
                                                                                        string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1423());
                                                                                        contact.Save(file_path, ContactSaveFormat.VCard);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))
                                                                            {
                                                                                MapiCalendar appointment = _libesedb.CreateMapiAppointment(messageHeader);
                                                                                if (appointment != null)
                                                                                {
                                                                                    // Save MSG calendar format
                                                                                    if (export_mode == StringTable.GetString1404())
                                                                                    {
                                                                                        string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                                        appointment.Save(file_path, Aspose.Email.Calendar.AppointmentSaveFormat.Msg);
                                                                                    }
                                                                                    // Save ICS calendar format
                                                                                    else
                                                                                    {
                                                                                        string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1424());
                                                                                        appointment.Save(file_path, Aspose.Email.Calendar.AppointmentSaveFormat.Ics);
                                                                                    }

                                                                                }
                                                                            }
                                                                            else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                                            {
                                                                                MapiTask task = _libesedb.CreateMapiTask(messageHeader);
                                                                                if (task != null)
                                                                                {
                                                                                    // Save MSG task format
                                                                                    if (export_mode == StringTable.GetString1404())
                                                                                    {
                                                                                        string file_path = Path.Combine(finalPath, i.ToString() + StringTable.GetString1422());
                                                                                        task.Save(file_path, TaskSaveFormat.Msg);
                                                                                    }
                                                                                }
                                                                            }
                                                                            else
                                                                            {
                                                                                mapiMessage = _libesedb.CreateMapiMessage(messageHeader);
                                                                                if (mapiMessage != null)
                                                                                {
                                                                                    // Mail is converted to a MailMessage with default
                                                                                    // conversion options and appended to the open
                                                                                    // writer.
                                                                                    Aspose.Email.Mapi.MailConversionOptions conversionOptions = new Aspose.Email.Mapi.MailConversionOptions();
                                                                                    mboxStore.WriteMessage(mapiMessage.ToMailMessage(conversionOptions));
                                                                                }
                                                                            }

                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                        }
                                                                        i++;

                                                                        if (label1.InvokeRequired)
                                                                        {
                                                                            label1.Invoke(new MethodInvoker(delegate ()
                                                                            {

                                                                                try
                                                                                {
                                                                                    tempLog.saved_message_count = i;
                                                                                    progressBar1.Value = i;
                                                                                    if (messageHeader.message_subject != null)
                                                                                    {
                                                                                        toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                        if (tempLog != null)
                                                                                        {
                                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                catch { }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            try
                                                                            {
                                                                                tempLog.saved_message_count = i;
                                                                                progressBar1.Value = i;
                                                                                if (messageHeader.message_subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch { }
                                                                        }
                                                                        messageHeader.messageInfo = null;
                                                                        if (cancel_process == true || (SoftwareAs == StringTable.GetText455() && i > 29))
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                    // The per-folder writer is disposed after its last
                                                                    // item, also when the loop ended by cancel or by the
                                                                    // item limit.
                                                                    if (mergeMbox.Checked == false)
                                                                    {
                                                                        mboxStore.Dispose();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                            catch { }
                                        }
                                        ClosePST();
                                    }
                                    // The merged writer is disposed once, after all folders of the
                                    // mailbox.
                                    if (mergeMbox.Checked == true)
                                    {
                                        mboxStore.Dispose();
                                    }
                                }
                                catch { }
                            }
                            //EML format packed into an archive
                            else if (export_mode == StringTable.GetString1430())
                            {
                                // Archived EML mode: items are saved as EML under a temporary
                                // store folder in the system temp path, which is packed into
                                // destinationPath by an external tool and then deleted.
                                string TempDirectory = CombinePath(Path.GetTempPath(), StringTable.GetString1431());
                                string storeFolder = CombinePath(TempDirectory, DestinationStoreName);
                                try
                                {
                                    if (Directory.Exists(storeFolder) == false)
                                    {
                                        Directory.CreateDirectory(storeFolder);
                                    }
                                    if (tempMailBoxFolderList.Count > 0)
                                    {
                                        foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                                        {
                                            try
                                            {
                                                
                                                if (cancel_process)
                                                {
                                                    break;
                                                }
                                                if (folderItem.folder_node.Checked == true)
                                                {
                                                    try
                                                    {

                                                        // Folder directories are built under the temporary
                                                        // store folder, not under destinationPath.
                                                        string finalPath = CombinePath(storeFolder, folderItem.folderPath);
                                                        EraseDirectory(tempPath, true);
                                                        if (Directory.Exists(finalPath) == false)
                                                        {
                                                            Directory.CreateDirectory(finalPath);
                                                        }
                                                        if (Directory.Exists(finalPath) == true)
                                                        {
                                                            savingLogProgress tempLog = new savingLogProgress();
                                                            tempLog.folder_path = folderItem.folderPath;
                                                            //Add Logs
                                                            if (label1.InvokeRequired)
                                                            {
                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                {
                                                                    if (tempLog != null)
                                                                    {
                                                                        fastObjectListView1.AddObject(tempLog);
                                                                        fastObjectListView1.EnsureModelVisible(tempLog);
                                                                    }
                                                                }));
                                                            }
                                                            else
                                                            {
                                                                if (tempLog != null)
                                                                {
                                                                    fastObjectListView1.AddObject(tempLog);
                                                                    fastObjectListView1.EnsureModelVisible(tempLog);
                                                                }
                                                            }
                                                            List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailbox);
                                                            tempLog.saved_message_count = msgHeaderList.Count;
                                                            tempLog.founditems = msgHeaderList.Count;
                                                            if (msgHeaderList.Count > 0)
                                                            {
                                                                if (this.progressBar1.InvokeRequired)
                                                                {
                                                                    this.label1.Invoke(new MethodInvoker(delegate ()
                                                                    {
                                                                        progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                }
                                                                int i = 0;
                                                                if (Directory.Exists(finalPath))
                                                                {
                                                                    foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                                                    {
                                                                        MapiMessage mapiMessage = null;
                                                                        try
                                                                        {
                                                                            if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                                            {
                                                                                _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                            }
                                                                            else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                            {
                                                                                _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailbox);
                                                                            }
                                                                            else
                                                                            {
                                                                                _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                                            }
                                                                            // This branch does not test message_type: every
                                                                            // header goes through CreateMapiMessage and is saved
                                                                            // as EML.
                                                                            mapiMessage = _libesedb.CreateMapiMessage(messageHeader);

                                                                            if (mapiMessage != null)
                                                                            {

                                                                                string file_path = CombinePath(finalPath, i.ToString() + StringTable.GetString221());
                                                                                mapiMessage.Save(file_path, SaveOptions.DefaultEml);
                                                                            }
                                                                        }
                                                                        catch (Exception)
                                                                        {
                                                                        }
                                                                        i++;
                                                                        if (label1.InvokeRequired)
                                                                        {
                                                                            label1.Invoke(new MethodInvoker(delegate ()
                                                                            {

                                                                                try
                                                                                {
                                                                                    tempLog.saved_message_count = i;
                                                                                    progressBar1.Value = i;
                                                                                    if (messageHeader.message_subject != null)
                                                                                    {
                                                                                        toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                        if (tempLog != null)
                                                                                        {
                                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                catch { }
                                                                            }));
                                                                        }
                                                                        else
                                                                        {
                                                                            try
                                                                            {
                                                                                tempLog.saved_message_count = i;
                                                                                progressBar1.Value = i;
                                                                                if (messageHeader.message_subject != null)
                                                                                {
                                                                                    toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                    if (tempLog != null)
                                                                                    {
                                                                                        fastObjectListView1.RefreshObject(tempLog);
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch { }
                                                                        }
                                                                        messageHeader.messageInfo = null;
                                                                        if (cancel_process == true || (SoftwareAs == StringTable.GetText455() && i > 29))
                                                                        {
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                            catch { }
                                        }
                                    }
                                }
                                catch { }
                                // The status label is set before the first pass, between the two
                                // passes and after them.
                                if (label1.InvokeRequired)
                                {
                                    this.label1.Invoke(new MethodInvoker(delegate ()
                                    {
                                        toolStripStatusL1.Text = StringTable.GetString1432();
                                    }));
                                }
                                else
                                {
                                    toolStripStatusL1.Text = StringTable.GetString1432();
                                }
                                // The first pass packs the temporary store directory into
                                // archivePath, using the executable named by GetString1434 in the
                                // application folder. WaitForExit blocks this worker until the
                                // tool ends.
                                string archiveInput = storeFolder;
                                // The first archive goes to destinationPath, named after the store
                                // plus GetString1433.
                                string archivePath = CombinePath(destinationPath, DestinationStoreName + StringTable.GetString1433());
                                string zipLibPath = CombinePath(System.Windows.Forms.Application.StartupPath, StringTable.GetString1434());
                                try
                                {

                                    // Any failure to start the tool, such as a missing executable
                                    // at zipLibPath, is swallowed and the next step still runs.
                                    ProcessStartInfo startInfo = new ProcessStartInfo();
                                    startInfo.FileName = zipLibPath;
                                    startInfo.Arguments = StringTable.GetString1435() + archivePath + StringTable.GetString20() + archiveInput + StringTable.GetString1436();
                                    startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    Process.Start(startInfo).WaitForExit();
                                }
                                catch { }
                                if (label1.InvokeRequired)
                                {
                                    this.label1.Invoke(new MethodInvoker(delegate ()
                                    {
                                        toolStripStatusL1.Text = StringTable.GetString1437();
                                    }));
                                }
                                else
                                {
                                    toolStripStatusL1.Text = StringTable.GetString1437();
                                }
                                try
                                {
                                    // Second pass: the first archive becomes the input, is packed
                                    // into a file named with GetString1438, and is deleted once
                                    // the tool exits. It runs only if the first archive exists, so
                                    // a failed first pass skips it.
                                    archiveInput = archivePath;
                                    if (File.Exists(archiveInput))
                                    {
                                        archivePath = CombinePath(destinationPath, DestinationStoreName + StringTable.GetString1438());

                                        ProcessStartInfo startInfo = new ProcessStartInfo();
                                        startInfo.FileName = zipLibPath;
                                        startInfo.Arguments = StringTable.GetString1435() + archivePath + StringTable.GetString20() + archiveInput + StringTable.GetString1436();
                                        startInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        Process.Start(startInfo).WaitForExit();
                                        File.Delete(archiveInput);
                                    }
                                }
                                catch { }
                                if (label1.InvokeRequired)
                                {
                                    this.label1.Invoke(new MethodInvoker(delegate ()
                                    {
                                        toolStripStatusL1.Text = StringTable.GetString1439();
                                    }));
                                }
                                else
                                {
                                    toolStripStatusL1.Text = StringTable.GetString1439();
                                }
                                try
                                {
                                    // The temporary tree is removed whatever the archiving passes
                                    // did; failures are ignored.
                                    RecursiveDelete(new DirectoryInfo(storeFolder));
                                }
                                catch { }

                            }
                            else if (export_mode == StringTable.GetString1440())
                            {
                                try
                                {

                                    // CSV mode: each non-empty checked folder gets its own
                                    // ExportCSVLib, opened by folder name in the folder's
                                    // directory under destinationPath, and each item becomes one
                                    // record written with its index.
                                    if (tempMailBoxFolderList.Count > 0)
                                    {
                                        foreach (MailboxFolder folderItem in tempMailBoxFolderList)
                                        {
                                            try
                                            {

                                                if (cancel_process)
                                                {
                                                    break;
                                                }
                                                if (folderItem.folder_node.Checked == true)
                                                {
                                                    try
                                                    {

                                                        string finalPath = CombinePath(destinationPath, folderItem.folderPath);
                                                        EraseDirectory(tempPath, true);
                                                        if (Directory.Exists(finalPath) == false)
                                                        {
                                                            Directory.CreateDirectory(finalPath);
                                                        }
                                                        if (Directory.Exists(finalPath) == true)
                                                        {
                                                            savingLogProgress tempLog = new savingLogProgress();
                                                            tempLog.folder_path = folderItem.folderPath;
                                                            //Add Logs
                                                            if (label1.InvokeRequired)
                                                            {
                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                {
                                                                    if (tempLog != null)
                                                                    {
                                                                        fastObjectListView1.AddObject(tempLog);
                                                                        fastObjectListView1.EnsureModelVisible(tempLog);
                                                                    }
                                                                }));
                                                            }
                                                            else
                                                            {
                                                                if (tempLog != null)
                                                                {
                                                                    fastObjectListView1.AddObject(tempLog);
                                                                    fastObjectListView1.EnsureModelVisible(tempLog);
                                                                }
                                                            }
                                                            List<MailBoxMessageHeader> msgHeaderList = _libesedb.getFolderHeaderList(folderItem, mailbox);
                                                            tempLog.saved_message_count = msgHeaderList.Count;
                                                            tempLog.founditems = msgHeaderList.Count;
                                                            if (msgHeaderList.Count > 0)
                                                            {
                                                                if (this.progressBar1.InvokeRequired)
                                                                {
                                                                    this.label1.Invoke(new MethodInvoker(delegate ()
                                                                    {
                                                                        progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                    }));
                                                                }
                                                                else
                                                                {
                                                                    progressBar1.Maximum = msgHeaderList.Count + 10;
                                                                }
                                                                ExportCSVLib exportCSVLib = new ExportCSVLib();
                                                                exportCSVLib.destonationPath = destinationPath;
                                                                exportCSVLib.folderPath = finalPath;
                                                                // Nothing is written when CSVOpen fails; when
                                                                // WriteCSVHeader fails no record is written, but
                                                                // CSVClose still runs.
                                                                if (exportCSVLib.CSVOpen(folderItem.folder_name))
                                                                {
                                                                    int i = 0;
                                                                    if (exportCSVLib.WriteCSVHeader())
                                                                    {
                                                                        foreach (MailBoxMessageHeader messageHeader in msgHeaderList)
                                                                        {
                                                                            MapiMessage mapiMessage = null;
                                                                            try
                                                                            {
                                                                                if (_libesedb.exchange_database_version == StringTable.GetText498() || _libesedb.exchange_database_version == StringTable.GetText499())
                                                                                {
                                                                                    _libesedb.ESELoadESE2007MessageData(messageHeader);
                                                                                }
                                                                                else if (_libesedb.exchange_database_version == StringTable.GetText501())
                                                                                {
                                                                                    _libesedb.ESELoadESE2010MessageData(messageHeader, folderItem, mailbox);
                                                                                }
                                                                                else
                                                                                {
                                                                                    _libesedb.ESELoadESE2013MessageData(messageHeader, folderItem);
                                                                                }
                                                                                if (messageHeader.message_type.ToLower().Contains(StringTable.GetString205()))
                                                                                {
                                                                                    MapiContact contact = _libesedb.CreateMapiContact(messageHeader);
                                                                                    if (contact != null)
                                                                                    {
                                                                                        // Records carry i before it is incremented, so the
                                                                                        // first item is numbered 0 and failed items leave
                                                                                        // gaps.
                                                                                        exportCSVLib.WriteContactRecord(contact, i);
                                                                                    }
                                                                                }
                                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText688()))
                                                                                {
                                                                                    MapiCalendar appointment = _libesedb.CreateMapiAppointment(messageHeader);
                                                                                    if (appointment != null)
                                                                                    {
                                                                                        // Calendar records also receive the header itself.
                                                                                        exportCSVLib.WriteCalendarRecord(appointment, i, messageHeader);
                                                                                    }
                                                                                }
                                                                                else if (messageHeader.message_type.ToLower().Contains(StringTable.GetText689()))
                                                                                {
                                                                                    MapiTask task = _libesedb.CreateMapiTask(messageHeader);
                                                                                    if (task != null)
                                                                                    {
                                                                                        exportCSVLib.WriteTaskRecord(task, i);
                                                                                    }
                                                                                }
                                                                                else
                                                                                {
                                                                                    mapiMessage = _libesedb.CreateMapiMessage(messageHeader);
                                                                                    if (mapiMessage != null)
                                                                                    {
                                                                                        exportCSVLib.WriteMailRecord(mapiMessage, i);
                                                                                    }
                                                                                }
                                                                            }
                                                                            catch (Exception)
                                                                            {
                                                                            }
                                                                            i++;
                                                                            if (label1.InvokeRequired)
                                                                            {
                                                                                label1.Invoke(new MethodInvoker(delegate ()
                                                                                {

                                                                                    try
                                                                                    {
                                                                                        tempLog.saved_message_count = i;
                                                                                        progressBar1.Value = i;
                                                                                        if (messageHeader.message_subject != null)
                                                                                        {
                                                                                            toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                            if (tempLog != null)
                                                                                            {
                                                                                                fastObjectListView1.RefreshObject(tempLog);
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                    catch { }
                                                                                }));
                                                                            }
                                                                            else
                                                                            {
                                                                                try
                                                                                {
                                                                                    tempLog.saved_message_count = i;
                                                                                    progressBar1.Value = i;
                                                                                    if (messageHeader.message_subject != null)
                                                                                    {
                                                                                        toolStripStatusL1.Text = StringTable.GetText690() + i.ToString() + StringTable.GetText691() + messageHeader.message_subject.ToString() + StringTable.GetText692();
                                                                                        if (tempLog != null)
                                                                                        {
                                                                                            fastObjectListView1.RefreshObject(tempLog);
                                                                                        }
                                                                                    }
                                                                                }
                                                                                catch { }
                                                                            }
                                                                            messageHeader.messageInfo = null;
                                                                            if (cancel_process == true || (SoftwareAs == StringTable.GetText455() && i > 29))
                                                                            {
                                                                                break;
                                                                            }
                                                                        }
                                                                    }
                                                                    // Closed after the item loop, whether it ended
                                                                    // normally, by cancel or by the limit.
                                                                    exportCSVLib.CSVClose();
                                                                }
                                                            }
                                                        }
                                                    }
                                                    catch { }
                                                }
                                            }
                                            catch { }
                                        }

                                    }
                                }
                                catch { }
                            }
                        }
                    }
                    catch { }
                }
            }
            // Controls are re-enabled and button3 gets back its designer text GetText641, so a
            // later click closes the form instead of cancelling.
            if (progressBar1.InvokeRequired)
            {
                progressBar1.Invoke(new MethodInvoker(delegate ()
                {
                    groupBox3.Enabled = true;
                    groupBox1.Enabled = true;
                    progressBar1.Value = 0;
                    button3.Text = StringTable.GetText641();
                    toolStripStatusL1.Text = StringTable.GetText694();
                    SaveMailboxBtn.Enabled = true;
                }));
            }
            else
            {
                groupBox3.Enabled = true;
                groupBox1.Enabled = true;
                progressBar1.Value = 0;
                button3.Text = StringTable.GetText641();
                toolStripStatusL1.Text = StringTable.GetText694();
                SaveMailboxBtn.Enabled = true;
            }

            // After a cancel the form closes itself, through Invoke when on the worker. Otherwise
            // the completion message is shown whether or not items failed, since every failure was
            // swallowed.
            if (cancel_process)
            {
                if (progressBar1.InvokeRequired)
                {
                    progressBar1.Invoke(new MethodInvoker(delegate ()
                    {
                        Close();
                    }));
                    return;
                }
                Close();
            }
            else
            {
                MessageBox.Show(StringTable.GetText695(), StringTable.GetText454(), MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

        }


        //Function to delete given folder path  
        public static void RecursiveDelete(DirectoryInfo baseDir)
        {
            // Clears the directory's attributes, deletes its files, recurses into subfolders, then
            // deletes the directory with anything left. Unlike EraseDirectory, it lets the first
            // exception through to the caller.
            baseDir.Attributes = FileAttributes.Normal;
            foreach (var file in baseDir.GetFiles())
                file.Delete();
            foreach (var childDir in baseDir.GetDirectories())
                RecursiveDelete(childDir);
            baseDir.Delete(true);
        }

        //Method to select Outlook notes format
        private void NSFRadiobtn_CheckedChanged(object sender, EventArgs e)
        {
            // This key makes Bw_DoWork take the Notes branch.
            export_mode = StringTable.GetString1428();
            SplitPanel.Enabled = false;
        }

        //Method to select archived EML format 
        private void EMLAttchradiobtn_CheckedChanged(object sender, EventArgs e)
        {
            // This key makes Bw_DoWork take the temporary-folder and archive branch.
            export_mode = StringTable.GetString1430();
            SplitPanel.Enabled = false;
        }

        //Method to select Outlook CSV format 
        private void CSVradiobtn_CheckedChanged(object sender, EventArgs e)
        {
            // This key makes Bw_DoWork take the CSV branch.
            export_mode = StringTable.GetString1440();
            SplitPanel.Enabled = false;
        }

        /// <summary>
        /// Releases components before the base Form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the group boxes and buttons, wires the click, load and CheckedChanged handlers,
        /// and sets the starting state the form relies on: radioButton1 checked to match the
        /// initial PST export_mode, mergeMbox disabled, textBox1 disabled, SaveMailboxBtn showing
        /// GetString1411 that its click handler tests, and button3 showing GetText641 that
        /// Bw_DoWork restores. The list view runs in virtual mode with columns bound to
        /// savingLogProgress through AspectName.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OLMExportOptions));
            groupBox1 = new GroupBox();
            BrowseFile = new Button();
            textBox1 = new TextBox();
            label1 = new Label();
            label2 = new Label();
            tableLayoutPanel1 = new TableLayoutPanel();
            radioButton13 = new RadioButton();
            radioButton12 = new RadioButton();
            radioButton6 = new RadioButton();
            SplitPanel = new Panel();
            label4 = new Label();
            comboBox1 = new ComboBox();
            label3 = new Label();
            checkBox1 = new CheckBox();
            radioButton1 = new RadioButton();
            radioButton2 = new RadioButton();
            radioButton3 = new RadioButton();
            radioButton4 = new RadioButton();
            radioButton7 = new RadioButton();
            radioButton8 = new RadioButton();
            radioButton9 = new RadioButton();
            radioButton10 = new RadioButton();
            radioButton11 = new RadioButton();
            radioButton5 = new RadioButton();
            mergeMbox = new CheckBox();
            groupBox2 = new GroupBox();
            fastObjectListView1 = new FastObjectListView();
            cPath = new OLVColumn();
            olvColumnFoundItems = new OLVColumn();
            From1 = new OLVColumn();
            progressBar1 = new ProgressBar();
            toolStripStatusL1 = new Label();
            label5 = new Label();
            groupBox3 = new GroupBox();
            SaveMailboxBtn = new Button();
            button3 = new Button();
            groupBox1.SuspendLayout();
            tableLayoutPanel1.SuspendLayout();
            SplitPanel.SuspendLayout();
            groupBox2.SuspendLayout();
            ((ISupportInitialize)fastObjectListView1).BeginInit();
            groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(BrowseFile);
            groupBox1.Controls.Add(textBox1);
            groupBox1.Controls.Add(label1);
            groupBox1.Location = new Point(7, 12);
            groupBox1.Name = StringTable.GetString133();
            groupBox1.Size = new Size(604, 65);
            groupBox1.TabIndex = 1;
            groupBox1.TabStop = false;
            // 
            // BrowseFile
            // 
            BrowseFile.BackColor = Color.FromArgb(29, 77, 124);
            BrowseFile.FlatStyle = FlatStyle.Flat;
            BrowseFile.ForeColor = Color.White;
            BrowseFile.Location = new Point(479, 23);
            BrowseFile.Name = StringTable.GetString1441();
            BrowseFile.Size = new Size(119, 30);
            BrowseFile.TabIndex = 1;
            BrowseFile.Text = StringTable.GetString148();
            BrowseFile.TextImageRelation = TextImageRelation.ImageBeforeText;
            BrowseFile.UseVisualStyleBackColor = false;
            BrowseFile.Click += new EventHandler(BrowseFile_Click);
            // 
            // textBox1
            // 
            textBox1.Enabled = false;
            textBox1.Location = new Point(8, 28);
            textBox1.Name = StringTable.GetString121();
            textBox1.Size = new Size(461, 20);
            textBox1.TabIndex = 0;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point(5, 0);
            label1.Name = StringTable.GetString37();
            label1.Size = new Size(127, 13);
            label1.TabIndex = 2;
            label1.Text = StringTable.GetString1442();
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(16, 0);
            label2.Name = StringTable.LoadString769();
            label2.Size = new Size(111, 13);
            label2.TabIndex = 3;
            label2.Text = StringTable.GetString1443();
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Inset;
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 42.53579F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 57.46421F));
            tableLayoutPanel1.Controls.Add(radioButton13, 0, 7);
            tableLayoutPanel1.Controls.Add(radioButton12, 0, 6);
            tableLayoutPanel1.Controls.Add(radioButton6, 0, 5);
            tableLayoutPanel1.Controls.Add(SplitPanel, 1, 0);
            tableLayoutPanel1.Controls.Add(radioButton1, 0, 0);
            tableLayoutPanel1.Controls.Add(radioButton2, 0, 1);
            tableLayoutPanel1.Controls.Add(radioButton3, 1, 1);
            tableLayoutPanel1.Controls.Add(radioButton4, 0, 2);
            tableLayoutPanel1.Controls.Add(radioButton7, 1, 3);
            tableLayoutPanel1.Controls.Add(radioButton8, 0, 4);
            tableLayoutPanel1.Controls.Add(radioButton9, 1, 4);
            tableLayoutPanel1.Controls.Add(radioButton10, 0, 5);
            tableLayoutPanel1.Controls.Add(radioButton11, 1, 5);
            tableLayoutPanel1.Controls.Add(radioButton5, 0, 3);
            tableLayoutPanel1.Controls.Add(mergeMbox, 1, 2);
            tableLayoutPanel1.ForeColor = Color.FromArgb(64, 64, 64);
            tableLayoutPanel1.Location = new Point(10, 20);
            tableLayoutPanel1.Name = StringTable.GetString1444();
            tableLayoutPanel1.RowCount = 8;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.65959F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.6596F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.13616F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.13616F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.13616F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.13616F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 14.13616F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(588, 195);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // radioButton13
            // 
            radioButton13.AutoSize = true;
            radioButton13.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton13.Location = new Point(5, 175);
            radioButton13.Name = StringTable.GetString1445();
            radioButton13.Size = new Size(86, 15);
            radioButton13.TabIndex = 14;
            radioButton13.Text = StringTable.GetString1446();
            radioButton13.UseVisualStyleBackColor = true;
            radioButton13.CheckedChanged += new EventHandler(CSVradiobtn_CheckedChanged);
            // 
            // radioButton12
            // 
            radioButton12.AutoSize = true;
            radioButton12.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton12.Location = new Point(254, 151);
            radioButton12.Name = StringTable.GetString1447();
            radioButton12.Size = new Size(87, 16);
            radioButton12.TabIndex = 13;
            radioButton12.Text = StringTable.GetString1448();
            radioButton12.UseVisualStyleBackColor = true;
            radioButton12.CheckedChanged += new EventHandler(EMLAttchradiobtn_CheckedChanged);
            // 
            // radioButton6
            // 
            radioButton6.AutoSize = true;
            radioButton6.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton6.Location = new Point(254, 127);
            radioButton6.Name = StringTable.GetString1449();
            radioButton6.Size = new Size(86, 16);
            radioButton6.TabIndex = 12;
            radioButton6.Text = StringTable.GetString1450();
            radioButton6.UseVisualStyleBackColor = true;
            radioButton6.CheckedChanged += new EventHandler(NSFRadiobtn_CheckedChanged);
            // 
            // SplitPanel
            // 
            SplitPanel.Controls.Add(label4);
            SplitPanel.Controls.Add(comboBox1);
            SplitPanel.Controls.Add(label3);
            SplitPanel.Controls.Add(checkBox1);
            SplitPanel.Dock = DockStyle.Fill;
            SplitPanel.Location = new Point(254, 5);
            SplitPanel.Name = StringTable.GetString1451();
            SplitPanel.Size = new Size(329, 17);
            SplitPanel.TabIndex = 5;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.ForeColor = Color.FromArgb(64, 64, 64);
            label4.Location = new Point(219, 3);
            label4.Name = StringTable.GetString39();
            label4.Size = new Size(22, 13);
            label4.TabIndex = 3;
            label4.Text = StringTable.GetString1452();
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox1.FlatStyle = FlatStyle.Flat;
            comboBox1.ForeColor = Color.FromArgb(64, 64, 64);
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] {
                StringTable.GetString84(),
                StringTable.LoadString1061(),
                StringTable.GetString366(),
                StringTable.GetString1453(),
                StringTable.GetString1454(),
                StringTable.GetString1455(),
                StringTable.GetString1456(),
                StringTable.LoadString1070(),
                StringTable.GetString1457()});
            comboBox1.Location = new Point(153, -1);
            comboBox1.Name = StringTable.GetString1458();
            comboBox1.Size = new Size(60, 21);
            comboBox1.TabIndex = 2;
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.ForeColor = Color.FromArgb(64, 64, 64);
            label3.Location = new Point(89, 3);
            label3.Name = StringTable.GetString124();
            label3.Size = new Size(46, 13);
            label3.TabIndex = 1;
            label3.Text = StringTable.GetString1459();
            // 
            // checkBox1
            // 
            checkBox1.AutoSize = true;
            checkBox1.ForeColor = Color.FromArgb(64, 64, 64);
            checkBox1.Location = new Point(7, 1);
            checkBox1.Name = StringTable.GetString130();
            checkBox1.Size = new Size(70, 17);
            checkBox1.TabIndex = 0;
            checkBox1.Text = StringTable.GetString1460();
            checkBox1.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            radioButton1.AutoSize = true;
            radioButton1.Checked = true;
            radioButton1.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton1.Location = new Point(5, 5);
            radioButton1.Name = StringTable.GetString1461();
            radioButton1.Size = new Size(90, 17);
            radioButton1.TabIndex = 0;
            radioButton1.TabStop = true;
            radioButton1.Text = StringTable.GetString1462();
            radioButton1.UseVisualStyleBackColor = true;
            radioButton1.CheckedChanged += new EventHandler(PSTRadiobtn_CheckedChanged);
            // 
            // radioButton2
            // 
            radioButton2.AutoSize = true;
            radioButton2.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton2.Location = new Point(5, 30);
            radioButton2.Name = StringTable.GetString1463();
            radioButton2.Size = new Size(91, 17);
            radioButton2.TabIndex = 1;
            radioButton2.Text = StringTable.GetString1464();
            radioButton2.UseVisualStyleBackColor = true;
            radioButton2.CheckedChanged += new EventHandler(EMLRadiobtn_CheckedChanged);
            // 
            // radioButton3
            // 
            radioButton3.AutoSize = true;
            radioButton3.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton3.Location = new Point(254, 30);
            radioButton3.Name = StringTable.GetString1465();
            radioButton3.Size = new Size(93, 17);
            radioButton3.TabIndex = 2;
            radioButton3.Text = StringTable.GetString1466();
            radioButton3.UseVisualStyleBackColor = true;
            radioButton3.CheckedChanged += new EventHandler(MSGRadiobtn_CheckedChanged);
            // 
            // radioButton4
            // 
            radioButton4.AutoSize = true;
            radioButton4.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton4.Location = new Point(5, 55);
            radioButton4.Name = StringTable.GetString1467();
            radioButton4.Size = new Size(96, 16);
            radioButton4.TabIndex = 3;
            radioButton4.Text = StringTable.GetString1468();
            radioButton4.UseVisualStyleBackColor = true;
            radioButton4.CheckedChanged += new EventHandler(MBOXRadiobtn_CheckedChanged);
            // 
            // radioButton7
            // 
            radioButton7.AutoSize = true;
            radioButton7.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton7.Location = new Point(254, 79);
            radioButton7.Name = StringTable.GetText1469();
            radioButton7.Size = new Size(86, 16);
            radioButton7.TabIndex = 6;
            radioButton7.Text = StringTable.GetText1470();
            radioButton7.UseVisualStyleBackColor = true;
            radioButton7.CheckedChanged += new EventHandler(radioButton7_CheckedChanged);
            // 
            // radioButton8
            // 
            radioButton8.AutoSize = true;
            radioButton8.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton8.Location = new Point(5, 103);
            radioButton8.Name = StringTable.GetText1471();
            radioButton8.Size = new Size(95, 16);
            radioButton8.TabIndex = 7;
            radioButton8.Text = StringTable.GetText1472();
            radioButton8.UseVisualStyleBackColor = true;
            radioButton8.CheckedChanged += new EventHandler(HTMLRadiobtn_CheckedChanged);
            // 
            // radioButton9
            // 
            radioButton9.AutoSize = true;
            radioButton9.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton9.Location = new Point(254, 103);
            radioButton9.Name = StringTable.GetText1473();
            radioButton9.Size = new Size(104, 16);
            radioButton9.TabIndex = 8;
            radioButton9.Text = StringTable.GetText1474();
            radioButton9.UseVisualStyleBackColor = true;
            radioButton9.CheckedChanged += new EventHandler(MHTMLRadiobtn_CheckedChanged);
            // 
            // radioButton10
            // 
            radioButton10.AutoSize = true;
            radioButton10.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton10.Location = new Point(5, 127);
            radioButton10.Name = StringTable.GetText1475();
            radioButton10.Size = new Size(93, 16);
            radioButton10.TabIndex = 9;
            radioButton10.Text = StringTable.GetText1476();
            radioButton10.UseVisualStyleBackColor = true;
            radioButton10.CheckedChanged += new EventHandler(radioButton10_CheckedChanged);
            // 
            // radioButton11
            // 
            radioButton11.AutoSize = true;
            radioButton11.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton11.Location = new Point(5, 151);
            radioButton11.Name = StringTable.GetText1477();
            radioButton11.Size = new Size(86, 16);
            radioButton11.TabIndex = 10;
            radioButton11.Text = StringTable.GetText1478();
            radioButton11.UseVisualStyleBackColor = true;
            radioButton11.CheckedChanged += new EventHandler(PDFRadiobtn_CheckedChanged);
            // 
            // radioButton5
            // 
            radioButton5.AutoSize = true;
            radioButton5.ForeColor = Color.FromArgb(64, 64, 64);
            radioButton5.Location = new Point(5, 79);
            radioButton5.Name = StringTable.GetText1479();
            radioButton5.Size = new Size(94, 16);
            radioButton5.TabIndex = 4;
            radioButton5.Text = StringTable.GetText1480();
            radioButton5.UseVisualStyleBackColor = true;
            radioButton5.CheckedChanged += new EventHandler(EMLXRadiobtn_CheckedChanged);
            // 
            // mergeMbox
            // 
            mergeMbox.AutoSize = true;
            mergeMbox.Enabled = false;
            mergeMbox.ForeColor = Color.FromArgb(64, 64, 64);
            mergeMbox.Location = new Point(254, 55);
            mergeMbox.Name = StringTable.GetText1481();
            mergeMbox.Size = new Size(203, 16);
            mergeMbox.TabIndex = 11;
            mergeMbox.Text = StringTable.GetText1482();
            mergeMbox.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(fastObjectListView1);
            groupBox2.Controls.Add(progressBar1);
            groupBox2.Controls.Add(toolStripStatusL1);
            groupBox2.Controls.Add(label5);
            groupBox2.ForeColor = Color.Gray;
            groupBox2.Location = new Point(7, 309);
            groupBox2.Name = StringTable.GetString135();
            groupBox2.Size = new Size(604, 196);
            groupBox2.TabIndex = 5;
            groupBox2.TabStop = false;
            // 
            // fastObjectListView1
            // 
            fastObjectListView1.AllColumns.Add(cPath);
            fastObjectListView1.AllColumns.Add(olvColumnFoundItems);
            fastObjectListView1.AllColumns.Add(From1);
            fastObjectListView1.BorderStyle = BorderStyle.FixedSingle;
            fastObjectListView1.CellEditUseWholeCell = false;
            fastObjectListView1.Columns.AddRange(new ColumnHeader[] {
                cPath,
                olvColumnFoundItems,
                From1});
            fastObjectListView1.Cursor = Cursors.Default;
            fastObjectListView1.FullRowSelect = true;
            fastObjectListView1.GridLines = true;
            fastObjectListView1.HideSelection = false;
            fastObjectListView1.HighlightBackgroundColor = Color.Empty;
            fastObjectListView1.HighlightForegroundColor = Color.Empty;
            fastObjectListView1.Location = new Point(10, 19);
            fastObjectListView1.Name = StringTable.GetText704();
            fastObjectListView1.ShowGroups = false;
            fastObjectListView1.Size = new Size(588, 140);
            fastObjectListView1.TabIndex = 10;
            fastObjectListView1.UseCompatibleStateImageBehavior = false;
            fastObjectListView1.View = View.Details;
            fastObjectListView1.VirtualMode = true;
            // 
            // cPath
            // 
            cPath.AspectName = StringTable.GetText705();
            cPath.FillsFreeSpace = true;
            cPath.MinimumWidth = 260;
            cPath.Text = StringTable.GetText706();
            cPath.Width = 321;
            // 
            // olvColumnFoundItems
            // 
            olvColumnFoundItems.AspectName = StringTable.GetText707();
            olvColumnFoundItems.Text = StringTable.GetText708();
            olvColumnFoundItems.Width = 114;
            // 
            // From1
            // 
            From1.AspectName = StringTable.GetText709();
            From1.Text = StringTable.GetText710();
            From1.Width = 83;
            // 
            // progressBar1
            // 
            progressBar1.Location = new Point(8, 183);
            progressBar1.Name = StringTable.GetText711();
            progressBar1.Size = new Size(585, 6);
            progressBar1.TabIndex = 1;
            // 
            // toolStripStatusL1
            // 
            toolStripStatusL1.AutoSize = true;
            toolStripStatusL1.Location = new Point(11, 167);
            toolStripStatusL1.Name = StringTable.GetText712();
            toolStripStatusL1.Size = new Size(67, 13);
            toolStripStatusL1.TabIndex = 0;
            toolStripStatusL1.Text = StringTable.GetText713();
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new Point(13, 0);
            label5.Name = StringTable.GetString40();
            label5.Size = new Size(122, 13);
            label5.TabIndex = 6;
            label5.Text = StringTable.GetText1483();
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(tableLayoutPanel1);
            groupBox3.Controls.Add(label2);
            groupBox3.ForeColor = Color.Gray;
            groupBox3.Location = new Point(7, 83);
            groupBox3.Name = StringTable.GetText1484();
            groupBox3.Size = new Size(604, 220);
            groupBox3.TabIndex = 7;
            groupBox3.TabStop = false;
            // 
            // SaveMailboxBtn
            // 
            SaveMailboxBtn.BackColor = Color.FromArgb(29, 77, 124);
            SaveMailboxBtn.FlatStyle = FlatStyle.Flat;
            SaveMailboxBtn.ForeColor = Color.White;
            SaveMailboxBtn.Location = new Point(164, 511);
            SaveMailboxBtn.Name = StringTable.GetText702();
            SaveMailboxBtn.Size = new Size(154, 39);
            SaveMailboxBtn.TabIndex = 8;
            SaveMailboxBtn.Text = StringTable.GetString1411();
            SaveMailboxBtn.TextImageRelation = TextImageRelation.ImageBeforeText;
            SaveMailboxBtn.UseVisualStyleBackColor = false;
            SaveMailboxBtn.Click += new EventHandler(SaveMailboxBtn_Click);
            // 
            // button3
            // 
            button3.BackColor = Color.Gray;
            button3.FlatStyle = FlatStyle.Flat;
            button3.ForeColor = Color.White;
            button3.Location = new Point(324, 511);
            button3.Name = StringTable.GetText701();
            button3.Size = new Size(129, 39);
            button3.TabIndex = 9;
            button3.Text = StringTable.GetText641();
            button3.TextImageRelation = TextImageRelation.ImageBeforeText;
            button3.UseVisualStyleBackColor = false;
            button3.Click += new EventHandler(button3_Click);
            // 
            // OLMExportOptions
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(620, 554);
            this.Controls.Add(button3);
            this.Controls.Add(SaveMailboxBtn);
            this.Controls.Add(groupBox3);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Icon = (Icon)resources.GetObject(StringTable.GetString54());
            this.MaximizeBox = false;
            this.Name = StringTable.GetText1485();
            this.Text = StringTable.GetText1486();
            this.Load += new EventHandler(OLMExportOptions_Load);
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            SplitPanel.ResumeLayout(false);
            SplitPanel.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            ((ISupportInitialize)fastObjectListView1).EndInit();
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
