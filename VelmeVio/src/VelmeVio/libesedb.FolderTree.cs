/*
 * Reads the folder and mailbox tables of an ESE database through the ESENT interop types and turns
 * them into a Windows Forms tree of mailboxes and their folders. Load_ESEDB_MailInformation
 * rebuilds MailBoxList from the mailbox table and gives each mailbox a node under the supplied
 * root. The private-folder loaders need that list: they read each mailbox's folder rows into
 * MailboxFolder records, store them on the mailbox and pass them to the node builders. The
 * 2003/2007 loaders read one shared folder table and cache the result in MailBoxFolderList, while
 * the 2010 and 2013–2019 loaders read a table per mailbox and replace that list for each one.
 * Every tree change goes through treeView1.Invoke when called off the UI thread, and exceptions
 * from tree updates are swallowed. Two string helpers cut out the text between two markers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using dramezo;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Load Public Folder Information
        /// </summary>
        /// <param name="RootNode"></param>
        public void Load_ESEDB_20032007_PublicFolderInformation(TreeNode RootNode)
        {
            // The folder list is built only while MailBoxFolderList is still null, so a second
            // call, or a call after the private 2003/2007 loader, reuses the cached records
            // instead of rereading the table; anything meant to force a reload has to set the list
            // back to null first.
            if (MailBoxFolderList == null)
            {
                // The list is created before the table lookup, so if the folder table or its
                // columns are missing it stays non-null and empty, and later calls do not retry
                // the read.
                MailBoxFolderList = new List<MailboxFolder>();

                // Looks up the single folder table that all mailboxes share in this layout; the
                // empty second argument means no folder id goes with this lookup, unlike the
                // per-folder lookup further down.
                Esedb_table_info FolderTableInfo = GetTableInfo(DatabaseHeaderInfo.DB_20032007_TABLE_CT, string.Empty);

                if (FolderTableInfo != null)
                {
                    // Column names come from one comma-separated constant, so only the columns
                    // named in that string are read from each row; adding a column means editing
                    // that string.
                    List<Microsoft.Isam.Esent.Interop.ColumnInfo> FolderTableColumns = TableColumnList(FolderTableInfo.Table_Name, DatabaseHeaderInfo.FOLDER_20032007_COLUMN.Split(','));

                    if (FolderTableColumns != null)
                    {
                        // Reads every row of the folder table; the false flag and the two empty
                        // strings are the same arguments used for every table read in this file.
                        List<Esedb_Data_Rows> FolderList = ExtractMailBoxTableData(FolderTableInfo.Table_Name, FolderTableColumns, false, string.Empty, string.Empty);
                        if (FolderList != null)
                        {
                            foreach (Esedb_Data_Rows dataRow in FolderList)
                            {
                                // A fresh record is made for each row; a row whose column list is
                                // null is skipped and its record dropped, so MailBoxFolderList can
                                // hold fewer entries than the table has rows.
                                MailboxFolder mailboxFolder = new MailboxFolder();

                                List<System.Collections.Hashtable> rowColumns = dataRow.Rows;
                                if (rowColumns != null)
                                {
                                    // Each value is read as a string by column name from the row's
                                    // hashtables; folder_id and parent_folder_id link folders into
                                    // a hierarchy, and mailbox_id ties each folder to its mailbox.
                                    string folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_ID, rowColumns));
                                    string parent_folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_PAR_FOLDER_ID, rowColumns));
                                    string mailbox_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_CONT_ID, rowColumns));
                                    string folder_name = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_FOLDER_DISP_NAME, rowColumns));
                                    string folder_class = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_FOLDER_CLASS, rowColumns));


                                    // The mailbox name is looked up once per folder row, so a
                                    // mailbox with many folders is looked up many times; trailing
                                    // NUL characters are cut from it before it is stored.
                                    string mailbox_name = Get_mailbox_name(mailbox_id);
                                    // table_name stays empty when folder_id is null, shorter than
                                    // eight characters, or leads to no table, so an empty value
                                    // marks a folder with no message table of its own.
                                    string table_name = string.Empty;
                                    if (!string.IsNullOrEmpty(mailbox_name)) mailbox_name = mailbox_name.TrimEnd('\0');

                                    if (folder_id != null)
                                    {
                                        string folder_first_part = string.Empty;
                                        string folder_last_part = string.Empty;
                                        // The table name is derived from the hex text of the
                                        // folder id: the first eight characters become a decimal
                                        // number, and the next eight, with leading zeros removed,
                                        // are kept as hex text. Ids of 8 to 15 characters give
                                        // only the first part.
                                        if (folder_id.Length >= 8)
                                        {
                                            if (folder_id.Length >= 8)
                                            {
                                                // Int32.Parse with HexNumber accepts all eight
                                                // digits as a 32-bit pattern, so a first part of
                                                // "FFFFFFFF" becomes "-1"; a non-hex character
                                                // throws FormatException, and nothing in this method
                                                // catches it.
                                                folder_first_part = folder_id.Substring(0, 8);
                                                // Trailing zero bytes ("00" pairs) are trimmed, so
                                                // "10000000" parses as 0x10 and yields "16".
                                                folder_first_part = folder_first_part.Substring(0, (folder_first_part.TrimEnd('0').Length + 1) / 2 * 2);
                                                // The first eight hex characters have trailing zero
                                                // bytes trimmed before parsing, so "1A000000" is read
                                                // as 0x1A and becomes "26"; an all-zero part becomes
                                                // empty and is left out of the table name.
                                                if (!string.IsNullOrEmpty(folder_first_part)) folder_first_part = (Int32.Parse(folder_first_part, System.Globalization.NumberStyles.HexNumber)).ToString();
                                            }

                                            // Ids of at least 16 characters supply a second part:
                                            // "000001A3" becomes "1A3", and "00000000" becomes
                                            // empty, so with an all-zero second part the name ends
                                            // with the T_ separator.
                                            if (folder_id.Length >= 16)
                                            {
                                                folder_last_part = folder_id.Substring(8, 8);
                                                folder_last_part = folder_last_part.TrimStart('0');
                                            }

                                            // Example: id "1A000000000001A3" gives first part "26"
                                            // and last part "1A3", so the candidate name is "26",
                                            // then T_, then "1A3".
                                            table_name = folder_first_part + DatabaseHeaderInfo.T_ + folder_last_part;

                                            // The candidate is checked together with the raw
                                            // folder id, and the name stored afterwards is the one
                                            // GetTableInfo reports rather than the candidate
                                            // itself.
                                            Esedb_table_info tableInfo = GetTableInfo(table_name, folder_id);

                                            if (tableInfo != null)
                                            {
                                                table_name = tableInfo.Table_Name;
                                            }
                                            else
                                            {
                                                // A derived name that matches no table is cleared
                                                // rather than kept, so later readers can test
                                                // table_name for emptiness instead of probing the
                                                // database again.
                                                table_name = string.Empty;
                                            }
                                        }
                                    }
                                    #region Replace unwanted content in folder_name

                                    // folder_name must not be null here, since Replace on a null
                                    // string throws; the markers are removed in this order, so a
                                    // marker formed when an earlier removal joins two fragments is
                                    // removed only if it comes later in the list.
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.FOLDER_REPLACE_STR, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.LINE_SP, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.M_9_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.M_3_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.C_B, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.C_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.M_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_R, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_C, string.Empty);

                                    // Runs after the removals, so characters not allowed in file
                                    // names are replaced even when a removal exposed them; the
                                    // result becomes both the tree text and the node key.
                                    folder_name = ReplaceInvalidChars(folder_name);

                                    #endregion

                                    // Both ids are kept; the tree builders below pass folder_id on
                                    // as the parent id when they build the next level.
                                    mailboxFolder.folder_id = folder_id;
                                    mailboxFolder.parent_folder_id = parent_folder_id;
                                    mailboxFolder.folder_name = folder_name;
                                    mailboxFolder.mailbox_id = mailbox_id;
                                    mailboxFolder.mailbox_name = mailbox_name;
                                    mailboxFolder.folder_class = folder_class;
                                    mailboxFolder.table_name = table_name;

                                    // Records are added even when folder_id is null or table_name
                                    // is empty, so anything reading MailBoxFolderList has to
                                    // handle such entries.
                                    MailBoxFolderList.Add(mailboxFolder);

                                }
                            }
                        }
                    }
                }
            }

            // Runs on every call, cached or not, and calls AddMailbox once per folder record, so a
            // mailbox with many folders is passed to it many times.
            foreach (MailboxFolder MailFolderEntry in MailBoxFolderList)
            {
                AddMailbox(MailFolderEntry.mailbox_id, MailFolderEntry.parent_folder_id, MailFolderEntry.folder_name);
            }

            // MailBoxList can still be null here; then no mailbox nodes are built and the method
            // ends after the AddMailbox calls.
            if (MailBoxList != null)
            {
                foreach (Mailbox Mail in MailBoxList)
                {
                    string mailbox_id = Mail.mailbox_id;
                    // RootNodeText only goes to the log; the tree node itself gets the bare
                    // mailbox name.
                    string RootNodeText = DatabaseHeaderInfo.P_2007_ + Mail.mailbox_name;
                    AppendLog(RootNodeText);

                    // Control.Invoke runs the delegate on the UI thread and waits for it to
                    // finish, so RootMailBoxNode is set before GetMailboxFolders and
                    // AddFolderNodes use it below.
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                // A node already made for this mailbox is reused, so running again
                                // over the same MailBoxList adds no second mailbox node; if Add
                                // throws, the empty catch leaves RootMailBoxNode null.
                                if (Mail.RootMailBoxNode == null)
                                {
                                    // Public mailboxes go under the passed RootNode, while the
                                    // private loaders put their mailboxes at the top level of
                                    // treeView1.
                                    Mail.RootMailBoxNode = RootNode.Nodes.Add(Mail.mailbox_name);
                                }
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            if (Mail.RootMailBoxNode == null)
                            {
                                Mail.RootMailBoxNode = RootNode.Nodes.Add(Mail.mailbox_name);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // The folder list is stored on the mailbox without a null check and handed to
                    // AddFolderNodes, which starts from the folders FilterFoldersByParent selects
                    // for this mailbox id.
                    List<MailboxFolder> PublicFolderList = GetMailboxFolders(mailbox_id);
                    Mail.FolderList = PublicFolderList;
                    AddFolderNodes(PublicFolderList, Mail.RootMailBoxNode, mailbox_id);

                    // ExpandAll opens the whole subtree, unlike the single-level Expand in the
                    // private loaders; a null RootMailBoxNode throws here and the empty catch
                    // absorbs it.
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                Mail.RootMailBoxNode.ExpandAll();
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            Mail.RootMailBoxNode.ExpandAll();
                        }
                        catch
                        {
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Load Private Folder Information
        /// </summary>
        public void Load_ESEDB_20032007_PrivateFolderInformation()
        {
            // Same caching rule as the public loader; both 2003/2007 loaders fill the same
            // MailBoxFolderList, so whichever runs first decides its contents and the other reuses
            // them.
            if (MailBoxFolderList == null)
            {
                MailBoxFolderList = new List<MailboxFolder>();

                // Reads the same shared folder table with the same column set as the public
                // loader, so the cached records are the same whichever loader builds them.
                Esedb_table_info FolderTableInfo = GetTableInfo(DatabaseHeaderInfo.DB_20032007_TABLE_CT, string.Empty);

                if (FolderTableInfo != null)
                {
                    List<Microsoft.Isam.Esent.Interop.ColumnInfo> FolderTableColumns = TableColumnList(FolderTableInfo.Table_Name, DatabaseHeaderInfo.FOLDER_20032007_COLUMN.Split(','));

                    if (FolderTableColumns != null)
                    {
                        List<Esedb_Data_Rows> FolderList = ExtractMailBoxTableData(FolderTableInfo.Table_Name, FolderTableColumns, false, string.Empty, string.Empty);
                        if (FolderList != null)
                        {
                            foreach (Esedb_Data_Rows dataRow in FolderList)
                            {
                                MailboxFolder mailboxFolder = new MailboxFolder();

                                List<System.Collections.Hashtable> rowColumns = dataRow.Rows;
                                if (rowColumns != null)
                                {
                                    string folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_ID, rowColumns));
                                    string parent_folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_PAR_FOLDER_ID, rowColumns));
                                    string mailbox_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_CONT_ID, rowColumns));
                                    string folder_name = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_FOLDER_DISP_NAME, rowColumns));
                                    string folder_class = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_FOLDER_CLASS, rowColumns));

                                    // The mailbox name is NUL-trimmed here just as in the public
                                    // loader; the 2010 and 2013–2019 loaders store it as returned.
                                    string mailbox_name = Get_mailbox_name(mailbox_id);
                                    string table_name = string.Empty;
                                    if (!string.IsNullOrEmpty(mailbox_name)) mailbox_name = mailbox_name.TrimEnd('\0');

                                    if (folder_id != null)
                                    {
                                        string folder_first_part = string.Empty;
                                        string folder_last_part = string.Empty;
                                        if (folder_id.Length >= 8)
                                        {
                                            if (folder_id.Length >= 8)
                                            {
                                                folder_first_part = folder_id.Substring(0, 8);
                                                // Rounding the trimmed length up to an even count
                                                // keeps whole bytes: "12300000" trims to "123",
                                                // three characters round up to four, and "1230"
                                                // parses to 4656; "1A2B0000" keeps "1A2B", which
                                                // becomes "6699".
                                                folder_first_part = folder_first_part.Substring(0, (folder_first_part.TrimEnd('0').Length + 1) / 2 * 2);
                                                if (!string.IsNullOrEmpty(folder_first_part)) folder_first_part = (Int32.Parse(folder_first_part, System.Globalization.NumberStyles.HexNumber)).ToString();
                                            }

                                            // With 16 or more characters, characters 8 to 15 give
                                            // the second part with leading zeros removed; any
                                            // characters after the sixteenth are ignored for the
                                            // name.
                                            if (folder_id.Length >= 16)
                                            {
                                                folder_last_part = folder_id.Substring(8, 8);
                                                folder_last_part = folder_last_part.TrimStart('0');
                                            }

                                            table_name = folder_first_part + DatabaseHeaderInfo.T_ + folder_last_part;

                                            // Same lookup as in the public loader; a derived name
                                            // with no matching table leaves table_name empty.
                                            Esedb_table_info tableInfo = GetTableInfo(table_name, folder_id);

                                            if (tableInfo != null)
                                            {
                                                table_name = tableInfo.Table_Name;
                                            }
                                            else
                                            {
                                                table_name = string.Empty;
                                            }
                                        }
                                    }

                                    #region Replace unwanted content in folder_name

                                    // Uses the same removal order as the public loader; both fill
                                    // the one shared MailBoxFolderList, so whichever runs first
                                    // decides which cleaned names are stored.
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.FOLDER_REPLACE_STR, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.LINE_SP, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.M_9_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.M_3_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.C_B, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.C_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.M_P, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_R, string.Empty);
                                    folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_C, string.Empty);

                                    folder_name = ReplaceInvalidChars(folder_name);

                                    #endregion

                                    mailboxFolder.folder_id = folder_id;
                                    mailboxFolder.parent_folder_id = parent_folder_id;
                                    mailboxFolder.folder_name = folder_name;
                                    mailboxFolder.mailbox_id = mailbox_id;
                                    mailboxFolder.mailbox_name = mailbox_name;
                                    mailboxFolder.folder_class = folder_class;
                                    mailboxFolder.table_name = table_name;

                                    MailBoxFolderList.Add(mailboxFolder);
                                }
                            }
                        }
                    }
                }
            }

            // Depends on MailBoxList from Load_ESEDB_MailInformation; unlike the public loader it
            // makes no AddMailbox calls, so with no mailbox list only the folder cache is built.
            if (MailBoxList != null)
            {
                foreach (Mailbox Mail in MailBoxList)
                {
                    string mailbox_id_loop = Mail.mailbox_id;
                    string RootNodeText = DatabaseHeaderInfo.P_2007_ + Mail.mailbox_name;
                    // Only the log gets the prefixed text; the node below is captioned with the
                    // bare mailbox name.
                    AppendLog(RootNodeText);

                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                if (Mail.RootMailBoxNode == null)
                                {
                                    // Private mailboxes become top-level nodes of treeView1
                                    // itself; if Load_ESEDB_MailInformation already set
                                    // RootMailBoxNode, that node is kept and nothing is added.
                                    Mail.RootMailBoxNode = treeView1.Nodes.Add(Mail.mailbox_name);
                                }
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            if (Mail.RootMailBoxNode == null)
                            {
                                Mail.RootMailBoxNode = treeView1.Nodes.Add(Mail.mailbox_name);
                            }
                        }
                        catch
                        {
                        }
                    }

                    // Unlike the public loader, a null folder list leaves Mail.FolderList as it
                    // was and skips node building, while the mailbox node is still expanded below.
                    List<MailboxFolder> PrivateFolderList = GetMailboxFolders(mailbox_id_loop);
                    if (PrivateFolderList != null)
                    {
                        Mail.FolderList = PrivateFolderList;
                        // The whole Mailbox is passed so AddMailboxFolderNodes can filter the
                        // first level by Mail.mailbox_id.
                        AddMailboxFolderNodes(PrivateFolderList, Mail.RootMailBoxNode, Mail);
                    }

                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                // Expand opens only the first level under the mailbox; on a null
                                // node the call throws and the empty catch absorbs it.
                                Mail.RootMailBoxNode.Expand();
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            Mail.RootMailBoxNode.Expand();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load PST Mailbox Information
        /// </summary>
        public void Load_ESEDB_2010_PrivateFolderInformation()
        {
            // Does nothing without MailBoxList; each mailbox is handled on its own, folder table,
            // records and nodes.
            if (MailBoxList != null)
            {
                foreach (Mailbox Mail in MailBoxList)
                {
                    // No cache is kept here: MailBoxFolderList is replaced for each mailbox, so
                    // after the loop it holds only the last mailbox's folders, while each mailbox
                    // keeps its own list in FolderList.
                    MailBoxFolderList = new List<MailboxFolder>();
                    // A fixed table prefix goes in as the name and the mailbox id as the second
                    // argument; the table found is then read with the 2003/2007 column set.
                    Esedb_table_info FolderTableInfo = GetTableInfo(DatabaseHeaderInfo.TABLE_PREFIX_2010_2013_2013_2016_2016, Mail.mailbox_id);

                    if (FolderTableInfo != null)
                    {
                        List<Microsoft.Isam.Esent.Interop.ColumnInfo> FolderTableColumns = TableColumnList(FolderTableInfo.Table_Name, DatabaseHeaderInfo.FOLDER_20032007_COLUMN.Split(','));

                        if (FolderTableColumns != null)
                        {
                            // A missing table, missing columns or no rows leave the fresh list
                            // empty, and the mailbox still gets an empty FolderList and its node.
                            List<Esedb_Data_Rows> FolderList = ExtractMailBoxTableData(FolderTableInfo.Table_Name, FolderTableColumns, false, string.Empty, string.Empty);
                            if (FolderList != null)
                            {
                                foreach (Esedb_Data_Rows dataRow in FolderList)
                                {
                                    MailboxFolder mailboxFolder = new MailboxFolder();

                                    List<System.Collections.Hashtable> rowColumns = dataRow.Rows;
                                    if (rowColumns != null)
                                    {
                                        // In this path mailbox_id comes from the row's own column,
                                        // while the 2013–2019 loader takes it from the mailbox
                                        // being processed.
                                        string folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_ID, rowColumns));
                                        string parent_folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_PAR_FOLDER_ID, rowColumns));
                                        string folder_name = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_FOLDER_DISP_NAME, rowColumns));
                                        string mailbox_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_CONT_ID, rowColumns));
                                        string folder_class = (GetColumnValue(DatabaseHeaderInfo.FOLDER_20032007_FOLDER_CLASS, rowColumns));
                                        // The mailbox name is stored as returned, without the NUL
                                        // trimming done in the 2003/2007 loaders.
                                        string mailbox_name = Get_mailbox_name(mailbox_id);

                                        #region Replace unwanted content in folder_name

                                        // Same marker removals and invalid-character replacement
                                        // as in the other loaders; a null folder_name throws here.
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.FOLDER_REPLACE_STR, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.LINE_SP, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.M_9_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.M_3_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.C_B, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.C_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.M_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_R, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_C, string.Empty);

                                        folder_name = ReplaceInvalidChars(folder_name);

                                        #endregion

                                        mailboxFolder.folder_id = folder_id;
                                        mailboxFolder.parent_folder_id = parent_folder_id;
                                        mailboxFolder.folder_name = folder_name;
                                        mailboxFolder.mailbox_id = mailbox_id;
                                        mailboxFolder.mailbox_name = mailbox_name;
                                        mailboxFolder.folder_class = folder_class;
                                        // table_name is set to the row's mailbox id, so every
                                        // folder of this mailbox carries the same value, unlike
                                        // the 2003/2007 path where each folder gets its own
                                        // looked-up table name.
                                        mailboxFolder.table_name = mailbox_id;

                                        MailBoxFolderList.Add(mailboxFolder);
                                    }
                                }
                            }
                        }
                    }

                    // Stored before any tree work, so the folder list is attached to the mailbox
                    // even when node creation fails.
                    Mail.FolderList = MailBoxFolderList;
                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                // A node made earlier by Load_ESEDB_MailInformation is reused;
                                // otherwise the mailbox becomes a top-level node of treeView1.
                                if (Mail.RootMailBoxNode == null)
                                {
                                    Mail.RootMailBoxNode = treeView1.Nodes.Add(Mail.mailbox_name);
                                }
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            if (Mail.RootMailBoxNode == null)
                            {
                                Mail.RootMailBoxNode = treeView1.Nodes.Add(Mail.mailbox_name);
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (MailBoxFolderList != null)
                    {
                        Mail.FolderList = MailBoxFolderList;

                        // AddMailboxFolderNodes gets the full list and starts from the folders
                        // FilterFoldersByParent returns for Mail.mailbox_id.
                        AddMailboxFolderNodes(MailBoxFolderList, Mail.RootMailBoxNode, Mail);
                    }

                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                // Only the first level is opened; a null RootMailBoxNode makes
                                // this throw, and the catch absorbs it.
                                Mail.RootMailBoxNode.Expand();
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            Mail.RootMailBoxNode.Expand();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load PST Mailbox Information
        /// </summary>
        public void Load_ESEDB_2013_2016_2016_PrivateFolderInformation()
        {
            // Follows the same per-mailbox flow as the 2010 loader, except that the mailbox id is
            // appended to the table prefix and the second lookup argument is empty.
            if (MailBoxList != null)
            {
                foreach (Mailbox Mail in MailBoxList)
                {
                    // Replaced for each mailbox as in the 2010 loader, so the field ends up
                    // holding the last mailbox's folders.
                    MailBoxFolderList = new List<MailboxFolder>();

                    Esedb_table_info FolderTableInfo = GetTableInfo(DatabaseHeaderInfo.TABLE_PREFIX_2013_2016_2019 + Mail.mailbox_id, string.Empty);

                    if (FolderTableInfo != null)
                    {
                        // Uses the 2013–2019 column set, which includes a message count that the
                        // older paths do not read.
                        List<Microsoft.Isam.Esent.Interop.ColumnInfo> FolderTableColumns = TableColumnList(FolderTableInfo.Table_Name, DatabaseHeaderInfo.FOLDER_2013_2016_2019_COLUMN.Split(','));

                        if (FolderTableColumns != null)
                        {
                            List<Esedb_Data_Rows> FolderList = ExtractMailBoxTableData(FolderTableInfo.Table_Name, FolderTableColumns, false, string.Empty, string.Empty);
                            if (FolderList != null)
                            {
                                foreach (Esedb_Data_Rows dataRow in FolderList)
                                {
                                    MailboxFolder mailboxFolder = new MailboxFolder();

                                    List<System.Collections.Hashtable> rowColumns = dataRow.Rows;
                                    if (rowColumns != null)
                                    {
                                        // The folder, parent, name and class columns have their
                                        // own 2013–2019 constants; the mailbox id is not read from
                                        // the row.
                                        string folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_2013_2016_2019_FOLDER_ID, rowColumns));
                                        string parent_folder_id = (GetColumnValue(DatabaseHeaderInfo.FOLDER_2013_2016_2019_PARENT_FOLDER_ID, rowColumns));
                                        string folder_name = (GetColumnValue(DatabaseHeaderInfo.FOLDER_2013_2016_2019_DISPLAY_NAME, rowColumns));
                                        // Taken from the mailbox being processed, so every record
                                        // in this list carries the id of the mailbox whose table
                                        // was read.
                                        string mailbox_id = Mail.mailbox_id;
                                        string folder_class = (GetColumnValue(DatabaseHeaderInfo.FOLDER_2013_2016_2019_FOLDER_CLASS, rowColumns));
                                        // The message count is stored as the string read from the
                                        // row; nothing here parses it.
                                        string message_count = (GetColumnValue(DatabaseHeaderInfo.FOLDER_2013_2016_2019_MESSAGE_COUNT, rowColumns));
                                        string mailbox_name = Get_mailbox_name(mailbox_id);

                                        #region Replace unwanted content in folder_name

                                        // Same cleaning as in the other loaders; folder_name must
                                        // be non-null, since Replace is called on it.
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.FOLDER_REPLACE_STR, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.LINE_SP, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.M_9_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.M_3_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.C_B, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.C_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.M_P, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_R, string.Empty);
                                        folder_name = folder_name.Replace(DatabaseHeaderInfo.T_H_C, string.Empty);

                                        folder_name = ReplaceInvalidChars(folder_name);

                                        #endregion

                                        mailboxFolder.folder_id = folder_id;
                                        mailboxFolder.parent_folder_id = parent_folder_id;
                                        mailboxFolder.folder_name = folder_name;
                                        mailboxFolder.mailbox_id = mailbox_id;
                                        mailboxFolder.mailbox_name = mailbox_name;
                                        mailboxFolder.folder_class = folder_class;
                                        mailboxFolder.message_count = message_count;
                                        // As in the 2010 loader, every folder of the mailbox gets
                                        // the mailbox id as its table_name.
                                        mailboxFolder.table_name = mailbox_id;

                                        MailBoxFolderList.Add(mailboxFolder);
                                    }
                                }
                            }
                        }
                    }

                    // Attached before node creation, so FolderList is set even if the tree update
                    // fails.
                    Mail.FolderList = MailBoxFolderList;

                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                // The top-level node is created only when none exists yet, on the
                                // UI thread when needed.
                                if (Mail.RootMailBoxNode == null)
                                {
                                    Mail.RootMailBoxNode = treeView1.Nodes.Add(Mail.mailbox_name);
                                }
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            if (Mail.RootMailBoxNode == null)
                            {
                                Mail.RootMailBoxNode = treeView1.Nodes.Add(Mail.mailbox_name);
                            }
                        }
                        catch
                        {
                        }
                    }

                    if (MailBoxFolderList != null)
                    {
                        Mail.FolderList = MailBoxFolderList;

                        // Builds the folder nodes under the mailbox node; with a null
                        // RootMailBoxNode the calls inside are expected to throw and be swallowed.
                        AddMailboxFolderNodes(MailBoxFolderList, Mail.RootMailBoxNode, Mail);

                    }

                    if (treeView1.InvokeRequired)
                    {
                        treeView1.Invoke(new MethodInvoker(delegate
                        {
                            try
                            {
                                Mail.RootMailBoxNode.Expand();
                            }
                            catch
                            {
                            }
                        }));
                    }
                    else
                    {
                        try
                        {
                            // Opens one level only; a failure here is absorbed by the empty catch.
                            Mail.RootMailBoxNode.Expand();
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replace Invalid Charcters in the file name
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public string ReplaceInvalidChars(string filename)
        {
            // Splitting on Path.GetInvalidFileNameChars and joining with INV_STR puts INV_STR in
            // place of each invalid character, so "a:b?c" becomes "a", INV_STR, "b", INV_STR, "c",
            // and two invalid characters in a row give two INV_STR. The set depends on the
            // platform; on Windows it includes NUL and other control characters, so NULs are
            // replaced here rather than removed. A null argument throws.
            return string.Join(DatabaseHeaderInfo.INV_STR, filename.Split(Path.GetInvalidFileNameChars()));
        }

        /// <summary>
        /// Load PST MailBox FolderInformation
        /// </summary>
        /// <param name="RootNode"></param>
        public void Load_ESEDB_MailInformation(TreeNode RootNode)
        {
            // Always starts a fresh MailBoxList, so earlier mailbox records and their node
            // references are no longer in the list; it stays empty if the mailbox table is missing
            // or the version matches neither branch.
            MailBoxList = new List<Mailbox>();

            Esedb_table_info MailBoxTableInfo = GetTableInfo(DatabaseHeaderInfo.MAILBOX_TABLE_NAME, string.Empty);

            if (MailBoxTableInfo != null)
            {
                // The 2010, 2013 and 2016 version values read the mailbox table with the 2003/2007
                // column set, the three 2019 values use the newer columns, and any other value
                // loads no mailboxes.
                if (exchange_database_version == DatabaseHeaderInfo.VERSION_2010 || exchange_database_version == DatabaseHeaderInfo.VERSION_2013 || exchange_database_version == DatabaseHeaderInfo.VERSION_2016)
                {
                    List<Microsoft.Isam.Esent.Interop.ColumnInfo> MailboxTableColumns = TableColumnList(MailBoxTableInfo.Table_Name, DatabaseHeaderInfo.MAILBOX_20032007_COLUMN.Split(','));

                    if (MailboxTableColumns != null)
                    {
                        List<Esedb_Data_Rows> MailBoxRowList = ExtractMailBoxTableData(MailBoxTableInfo.Table_Name, MailboxTableColumns, false, string.Empty, string.Empty);
                        if (MailBoxRowList != null)
                        {
                            foreach (Esedb_Data_Rows dataRow in MailBoxRowList)
                            {
                                Mailbox mailbox = new Mailbox();

                                List<System.Collections.Hashtable> rowColumns = dataRow.Rows;
                                if (rowColumns != null)
                                {
                                    // mailbox_name must be non-null, since Replace is called on
                                    // it; mailbox_id is stored unchanged before the name is
                                    // cleaned.
                                    string mailbox_name = (GetColumnValue(DatabaseHeaderInfo.MAILBOX_20032007_NAME, rowColumns));
                                    string mailbox_id = (GetColumnValue(DatabaseHeaderInfo.MAILBOX_20032007_MAILBOX_ID, rowColumns));

                                    mailbox.mailbox_id = mailbox_id;

                                    #region Replace unwanted content in mailbox_name

                                    // C_B is replaced with T_ instead of being removed, so it
                                    // leaves a separator in the name; here this happens before T_0
                                    // is removed, so T_0 removal also sees text produced by that
                                    // replacement, which the 2019 branch does not.
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.EXC_ADM_STR, string.Empty);
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.C_P, string.Empty);
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.C_B, DatabaseHeaderInfo.T_);
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.T_0, string.Empty);
                                    mailbox_name = ReplaceInvalidChars(mailbox_name);
                                    // Names longer than 60 characters keep only their first 60, so
                                    // a 75-character name loses its last 15; the length is
                                    // measured after invalid characters are replaced, so INV_STR
                                    // text counts toward the 60.
                                    if (mailbox_name.Length > 60)
                                    {
                                        mailbox_name = mailbox_name.Substring(0, 60);
                                    }

                                    #endregion

                                    mailbox.mailbox_name = mailbox_name;

                                    // The local is assigned inside the delegate; since Invoke
                                    // waits for it to finish, the value is in place when it is
                                    // stored on the mailbox below.
                                    TreeNode RootMailBoxNode = null;
                                    if (treeView1.InvokeRequired)
                                    {
                                        treeView1.Invoke(new MethodInvoker(delegate
                                        {
                                            try
                                            {
                                                // Each mailbox becomes a child of the passed
                                                // RootNode, and the root is expanded each time so it
                                                // stays open as children are added.
                                                RootMailBoxNode = RootNode.Nodes.Add(mailbox_name);
                                                RootNode.Expand();
                                            }
                                            catch
                                            {
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        try
                                        {
                                            RootMailBoxNode = RootNode.Nodes.Add(mailbox_name);
                                            RootNode.Expand();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    // If Add threw, the mailbox is still added to MailBoxList with
                                    // a null RootMailBoxNode, which the folder loaders then try to
                                    // fill with a top-level node.
                                    mailbox.RootMailBoxNode = RootMailBoxNode;
                                    MailBoxList.Add(mailbox);
                                }
                            }
                        }
                    }
                }
                else if (exchange_database_version == DatabaseHeaderInfo.VERSION_2019 || exchange_database_version == DatabaseHeaderInfo.VERSION_2019_22 || exchange_database_version == DatabaseHeaderInfo.VERSION_2019_29)
                {
                    // The three 2019 version values use the 2013–2019 mailbox column set, with
                    // separate constants for the display name and the object id.
                    List<Microsoft.Isam.Esent.Interop.ColumnInfo> MailboxTableColumns = TableColumnList(MailBoxTableInfo.Table_Name, DatabaseHeaderInfo.MAILBOX_2013_2016_2019_COLUMN.Split(','));

                    if (MailboxTableColumns != null)
                    {
                        List<Esedb_Data_Rows> MailBoxRowList = ExtractMailBoxTableData(MailBoxTableInfo.Table_Name, MailboxTableColumns, false, string.Empty, string.Empty);
                        if (MailBoxRowList != null)
                        {
                            foreach (Esedb_Data_Rows dataRow in MailBoxRowList)
                            {
                                Mailbox mailbox = new Mailbox();

                                List<System.Collections.Hashtable> rowColumns = dataRow.Rows;
                                if (rowColumns != null)
                                {
                                    string mailbox_name = (GetColumnValue(DatabaseHeaderInfo.MAILBOX_2013_2016_2019_DISPLAY_NAME, rowColumns));
                                    string mailbox_id = (GetColumnValue(DatabaseHeaderInfo.MAILBOX_2013_2016_2019_OBJ_ID, rowColumns));
                                    // message_count is stored only in this branch; mailboxes from
                                    // the older branch leave it unset.
                                    string message_count = (GetColumnValue(DatabaseHeaderInfo.FOLDER_2013_2016_2019_MESSAGE_COUNT, rowColumns));

                                    mailbox.mailbox_id = mailbox_id;

                                    #region Replace unwanted content in mailbox_name

                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.EXC_ADM_STR, string.Empty);
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.C_P, string.Empty);
                                    // Here T_0 is removed before C_B becomes T_, the reverse of
                                    // the older branch, so T_0 removal never sees a T_ produced by
                                    // that replacement.
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.T_0, string.Empty);
                                    mailbox_name = mailbox_name.Replace(DatabaseHeaderInfo.C_B, DatabaseHeaderInfo.T_);
                                    mailbox_name = ReplaceInvalidChars(mailbox_name);
                                    if (mailbox_name.Length > 60)
                                    {
                                        mailbox_name = mailbox_name.Substring(0, 60);
                                    }

                                    #endregion

                                    mailbox.mailbox_name = mailbox_name;
                                    mailbox.message_count = message_count;

                                    TreeNode RootMailBoxNode = null;
                                    if (treeView1.InvokeRequired)
                                    {
                                        treeView1.Invoke(new MethodInvoker(delegate
                                        {
                                            try
                                            {
                                                // Same node handling as the older branch: the node
                                                // is added under RootNode on the UI thread, with
                                                // exceptions swallowed and the node left null.
                                                RootMailBoxNode = RootNode.Nodes.Add(mailbox_name);
                                                RootNode.Expand();
                                            }
                                            catch
                                            {
                                            }
                                        }));
                                    }
                                    else
                                    {
                                        try
                                        {
                                            RootMailBoxNode = RootNode.Nodes.Add(mailbox_name);
                                            RootNode.Expand();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    mailbox.RootMailBoxNode = RootMailBoxNode;
                                    MailBoxList.Add(mailbox);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load FolderInformation
        /// </summary>
        /// <param name="folderlist"></param>
        /// <param name="rootnode"></param>
        /// <param name="mailboxid"></param>
        private void AddFolderNodes(List<MailboxFolder> folderlist, TreeNode rootnode, string mailboxid)
        {
            // Starts from the folders FilterFoldersByParent selects for the mailbox id; deeper
            // levels go through the AddFolderNodes overload that takes a node, a parent id and the
            // full list.
            List<MailboxFolder> SubFolderList = FilterFoldersByParent(folderlist, mailboxid);

            if (SubFolderList != null && SubFolderList.Count > 0)
            {
                foreach (MailboxFolder folder in SubFolderList)
                {
                    // Folders with any of these system names get no node, and neither do their
                    // children, since nothing is called for them; the sync-issues name is handled
                    // differently below.
                    bool skip_node = false;

                    // Skip Folders
                    if (folder.folder_name == DatabaseHeaderInfo.DELETED_ITEMS_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.CLEANUPS_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.PUBLIC_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.DELETED_ITEMS_TOO_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.EXCHANGE_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.CONVERSION_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.INTERNAL_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.IPM_SUBTREE_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.NON_IPM_SUBTREE_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.SYNC_ISSUES_FOLDER_TOO_STR)
                    {
                        // No node is made for this folder, but its id is passed on with rootnode
                        // as the node to build under, so its children are placed at the current
                        // level.
                        AddFolderNodes(rootnode, folder.folder_id, folderlist);
                        skip_node = true;
                    }
                    else
                        skip_node = false;

                    if (!skip_node)
                    {
                        // Both branches run the same code; the Invoke path serves calls made off
                        // the UI thread and waits until the node and its subtree are built.
                        if (treeView1.InvokeRequired)
                        {
                            treeView1.Invoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    // The icon index comes from the folder class and name and
                                    // serves as both the normal and the selected image; the folder
                                    // name is also the node key, so siblings with equal names
                                    // share a key.
                                    int image_index = GetFolderIconIndex(folder.folder_class, folder.folder_name);
                                    TreeNode newnode = rootnode.Nodes.Add(folder.folder_name, folder.folder_name, image_index, image_index);
                                    // The node is stored on the record so later code can reach a
                                    // folder's tree node; an exception from any step, including
                                    // building its subtree, is swallowed and the loop moves on to
                                    // the next sibling.
                                    folder.folder_node = newnode;
                                    AddFolderNodes(newnode, folder.folder_id, folderlist);
                                }
                                catch
                                {
                                }
                            }));
                        }
                        else
                        {
                            try
                            {
                                int image_index = GetFolderIconIndex(folder.folder_class, folder.folder_name);
                                TreeNode newnode = rootnode.Nodes.Add(folder.folder_name, folder.folder_name, image_index, image_index);
                                folder.folder_node = newnode;
                                AddFolderNodes(newnode, folder.folder_id, folderlist);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Load FolderInformation
        /// </summary>
        /// <param name="folderlist"></param>
        /// <param name="rootnode"></param>
        /// <param name="Mail"></param>
        private void AddMailboxFolderNodes(List<MailboxFolder> folderlist, TreeNode rootnode, Mailbox Mail)
        {
            // Same pattern as AddFolderNodes, but the first level is filtered by the Mailbox's id
            // and the skip list also covers the contacts-spooler name.
            List<MailboxFolder> SubFolderList = FilterFoldersByParent(folderlist, Mail.mailbox_id);

            if (SubFolderList != null && SubFolderList.Count > 0)
            {
                foreach (MailboxFolder folder in SubFolderList)
                {
                    bool skip_node = false;

                    // Skip Folders
                    if (folder.folder_name == DatabaseHeaderInfo.DELETED_ITEMS_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.CLEANUPS_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.PUBLIC_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.DELETED_ITEMS_TOO_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.EXCHANGE_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.CONVERSION_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.INTERNAL_FOLDER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.IPM_SUBTREE_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.NON_IPM_SUBTREE_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.CONTACTS_SPOOLER_STR)
                        skip_node = true;
                    else if (folder.folder_name == DatabaseHeaderInfo.SYNC_ISSUES_FOLDER_TOO_STR)
                    {
                        // No node is made for the sync-issues folder; its id is passed on with
                        // rootnode, so its children are built at the current level.
                        AddFolderNodes(rootnode, folder.folder_id, folderlist);
                        skip_node = true;
                    }
                    else if (folder.folder_name == string.Empty)
                    {
                        // A folder with an empty name is treated the same way: it gets no node,
                        // and its id is passed on with rootnode so its children are built at the
                        // current level.
                        AddFolderNodes(rootnode, folder.folder_id, folderlist);
                        skip_node = true;
                    }
                    else
                        skip_node = true;

                    // When a node is made, it is captioned and keyed by the folder name and its
                    // subtree is built from the full folderlist.
                    if (!skip_node)
                    {
                        if (treeView1.InvokeRequired)
                        {
                            treeView1.Invoke(new MethodInvoker(delegate
                            {
                                try
                                {
                                    // The icon comes from the class and name; the same index is
                                    // used for the normal and the selected image.
                                    int image_index = GetFolderIconIndex(folder.folder_class, folder.folder_name);
                                    TreeNode newnode = rootnode.Nodes.Add(folder.folder_name, folder.folder_name, image_index, image_index);
                                    folder.folder_node = newnode;
                                    AddFolderNodes(newnode, folder.folder_id, folderlist);
                                }
                                catch
                                {
                                }
                            }));
                        }
                        else
                        {
                            try
                            {
                                int image_index = GetFolderIconIndex(folder.folder_class, folder.folder_name);
                                TreeNode newnode = rootnode.Nodes.Add(folder.folder_name, folder.folder_name, image_index, image_index);
                                folder.folder_node = newnode;
                                AddFolderNodes(newnode, folder.folder_id, folderlist);
                            }
                            catch
                            {
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        ///  StartFindTextBetween
        /// </summary>
        /// <param name="text"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <param name="beginIndex"></param>
        /// <param name="lastLindex"></param>
        /// <returns></returns>
        public string StartFindTextBetween(string text, string left, string right, int beginIndex, out int lastLindex)
        {
            // Returns the trimmed text between the first left found at or after beginIndex and the
            // next right after it, or an empty string when either marker is missing.
            string RetVal = string.Empty;
            // lastLindex is 0 on every path that finds nothing, including a thrown exception, so
            // only the empty return tells a caller that nothing was found.
            lastLindex = 0;
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    if (!string.IsNullOrEmpty(left))
                    {
                        // A beginIndex below zero or beyond the text length makes IndexOf throw;
                        // the catch turns that into an empty result.
                        beginIndex = text.IndexOf(left, beginIndex);
                        if (beginIndex == -1)
                        {
                            return string.Empty;
                        }
                    }
                    // A null left throws at left.Length and the catch returns empty; an empty left
                    // leaves beginIndex as passed.
                    beginIndex += left.Length;
                    int num = 0;
                    if (string.IsNullOrEmpty(right))
                    {
                        num = text.Length;
                    }
                    else
                    {
                        // right is searched only from the end of left: "<a>x</a>" with left "<a>",
                        // right "</a>" and beginIndex 0 finds left at 0, starts at 3, finds right
                        // at 4 and returns "x".
                        num = text.IndexOf(right, beginIndex);
                    }
                    if (num == -1)
                    {
                        return string.Empty;
                    }
                    // lastLindex points at the start of right, not past it, so a caller that
                    // continues from it finds the next left only if it lies at or after that
                    // point; an empty right gives text.Length.
                    lastLindex = num;
                    // Whitespace around the captured text is trimmed, so " 42 " between the
                    // markers comes back as "42".
                    RetVal = text.Substring(beginIndex, num - beginIndex).Trim();
                }
                catch
                {
                }
            }
            return RetVal;
        }

        /// <summary>
        /// FindTextBetween
        /// </summary>
        /// <param name="text"></param>
        /// <param name="left"></param>
        /// <param name="right"></param>
        /// <returns></returns>
        public string FindTextBetween(string text, string left, string right)
        {
            // Works like StartFindTextBetween with the search starting at 0 and no end index
            // returned; a null or empty text returns an empty string.
            string RetVal = string.Empty;
            if (!string.IsNullOrEmpty(text))
            {
                try
                {
                    int start = (0);
                    if (!string.IsNullOrEmpty(left))
                    {
                        // Only the first occurrence of left counts; a later match is never
                        // considered.
                        start = (text.IndexOf(left));
                        if ((start == -1))
                        {
                            return string.Empty;
                        }
                    }
                    // A null left throws here and the empty catch returns an empty string; an
                    // empty left starts the capture at index 0.
                    start = (start + left.Length);
                    int end = (0);
                    if (string.IsNullOrEmpty(right))
                    {
                        end = (text.Length);
                    }
                    else
                    {
                        // For "id=[42] rest" with left "[" and right "]", left is at 3, start
                        // becomes 4, right is found at 6, and the result is "42".
                        end = (text.IndexOf(right, start));
                    }
                    if (end == -1)
                    {
                        return string.Empty;
                    }
                    // The length is end minus start, so adjacent markers such as "[]" give an
                    // empty string, the same value a missing marker gives.
                    RetVal = text.Substring(start, end - start).Trim();
                }
                catch
                {
                }
            }
            return RetVal;
        }
    }
}
