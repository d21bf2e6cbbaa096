using System.Collections.Generic;
using System.Windows.Forms;

namespace dramezo
{
    /// <summary>
    /// One mailbox of the database. The Office 365 list columns bind to these properties by name.
    /// </summary>
    public class Mailbox
    {
        public string mailbox_id { get; set; }
        public string mailbox_name { get; set; }
        public string message_count { get; set; }
        public string Exchange_Mailbox { get; set; }
        public string Status { get; set; }
        public List<MailboxFolder> FolderList { get; set; }
        public TreeNode RootMailBoxNode { get; set; }
    }

    /// <summary>
    /// One folder of a mailbox; table_name names the table that holds its messages.
    /// </summary>
    public class MailboxFolder
    {
        public string folder_id { get; set; }
        public string parent_folder_id { get; set; }
        public string folder_name { get; set; }
        public string folder_class { get; set; }
        public string mailbox_id { get; set; }
        public string mailbox_name { get; set; }
        public string message_count { get; set; }
        public string table_name { get; set; }
        public string folderPath { get; set; }
        public TreeNode folder_node { get; set; }
    }

    /// <summary>
    /// Holds the root node under which the mailbox nodes are added.
    /// </summary>
    public class FolderTreeContext
    {
        public TreeNode RootNode { get; set; }
    }

    /// <summary>
    /// Tree work for one mailbox, in methods that can be handed to Control.Invoke.
    /// </summary>
    public class ListMailboxBuilder
    {
        public FolderTreeContext Root { get; set; }
        public Mailbox mailbox { get; set; }

        /// <summary>
        /// Adds the mailbox node under the root node unless the mailbox has one already.
        /// </summary>
        public void EnsureMailboxNode()
        {
            try
            {
                if (mailbox.RootMailBoxNode == null)
                {
                    mailbox.RootMailBoxNode = Root.RootNode.Nodes.Add(mailbox.mailbox_name);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Expands the mailbox node and all nodes below it.
        /// </summary>
        public void ExpandMailboxNode()
        {
            try
            {
                mailbox.RootMailBoxNode.ExpandAll();
            }
            catch
            {
            }
        }
    }
}
