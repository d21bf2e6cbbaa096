/*
 * Plain data holders with only auto-implemented properties and no logic, so every field starts at
 * its language default: null for strings, lists and clients, false for flags, zero for counts.
 * sourceFileList nests a list of clsFolderList, and each clsFolderList nests lists of MapiMessage
 * objects, clsMessageHeader rows and file path strings, forming a file, folder and message tree.
 * MigrationMailbox bundles both sides of a mailbox transfer with its option flags. Because no
 * constructor fills any list, callers must assign each collection before adding to it.
 */
using System;
using System.Collections.Generic;

namespace dramezo.setting
{
    public class xMessageInfo
    {
        public string MessageStr { get; set; }
    }

    public class ExportDataOption
    {
        public string ExportOption { get; set; }
        public string ExportDesc { get; set; }
        public bool exportcheck { get; set; }
    }

    public class SourceDataOption
    {
        public string SourceOption { get; set; }
        public string SourceDesc { get; set; }
        public bool exportcheck { get; set; }
    }

    /// <summary>
    /// Each side has both an EWS client and an IMAP client property. Nothing here links sourceType
    /// or DestinationType to which client is set, so the other client may stay null.
    /// </summary>
    public class MigrationMailbox
    {
        
        public string sourceType { get; set; }
        public string DestinationType { get; set; }
        public string SourceMailbox { get; set; }
        public Aspose.Email.Clients.Exchange.WebService.IEWSClient source_exchange_client { get; set; }
        public Aspose.Email.Clients.Imap.ImapClient source_imap_client { get; set; }
        public string DestinationMailbox { get; set; }
        public Aspose.Email.Clients.Exchange.WebService.IEWSClient dest_exchange_client { get; set; }
        public Aspose.Email.Clients.Imap.ImapClient dest_imap_client { get; set; }
        public Boolean migration_process { get; set; }
        public string MigrationsStatus { get; set; }
        /// <summary>
        /// allItems and the per-kind flags are separate booleans that all default to false. Nothing
        /// in this class keeps them consistent, such as clearing mails when allItems is set.
        /// </summary>
        public Boolean allItems { get; set; }
        public Boolean mails { get; set; }
        public Boolean contact { get; set; }
        public Boolean calendar { get; set; }
        public Boolean task { get; set; }
        public Boolean snotes { get; set; }




    }
    /// <summary>
    /// Every field is a string, including start_date and expire_date, so no date format or validity
    /// check happens in this type.
    /// </summary>
    public class Lisense
    {
        public string Product { get; set; }
        public string Plan { get; set; }
        public string email_id { get; set; }
        public string machine_id { get; set; }

        public string serial_no { get; set; }
        public string start_date { get; set; }

        public string expire_date { get; set; }

        public string signature { get; set; }

        public string STATUS { get; set; }
        public string OffLineKey { get; set; }
    }

    public class Product
    {
        public string pd_title { get; set; }
        public string pd_version { get; set; }
        public string pd_buyurl { get; set; }
        public string pd_sales { get; set; }
        public string pd_support { get; set; }
        public string pd_helpurl { get; set; }
        public string pd_support_url { get; set; }
        public string pd_about_url { get; set; }
        public string pd_contact_url { get; set; }
        public string pd_demo_url { get; set; }
        public string offermessage { get; set; }
    }

    public class NSSMTPCN
    {
        public string smtp_address { get; set; }
        public string cn_address { get; set; }
    }

    public class sourceFileList
    {
        public string FilePath { get; set; }
        public string FileName { get; set; }
        public string tempPath { get; set; }
        public string Status { get; set; }
        public string Mailbox { get; set; }
        /// <summary>
        /// Stays null until assigned, so code reading FolderList must check for null or assign a
        /// new list first.
        /// </summary>
        public List<clsFolderList> FolderList { get; set; } 
    }

    public class clsMessageHeader
    {
        public Int32 szNo { get; set; }
        public string cPath { get; set; }
        public string szATTSTAT { get; set; }
        public string szTYPE { get; set; }
        public string szFrom { get; set; }
        public string szSubject { get; set; }
        public string szDate { get; set; }
        public string szTO { get; set; }
        public string szCC { get; set; }
        public string szBCC { get; set; }
    }

    /// <summary>
    /// Pairs a FolderInfo from the Aspose PST storage namespace with a Windows Forms TreeNode,
    /// letting one object hold both the storage folder and its node in the UI tree.
    /// </summary>
    public class clsFolderList
    {
        public Aspose.Email.Storage.Pst.FolderInfo folderInfo { get; set; }
        public System.Windows.Forms.TreeNode TreeNode { get; set; }
        public string type { get; set; }

        /// <summary>
        /// MessageList and MessageHeaderList are separate lists; nothing keeps their counts or
        /// order aligned.
        /// </summary>
        public List<Aspose.Email.Mapi.MapiMessage> MessageList { get; set; }
        public List<clsMessageHeader> MessageHeaderList { get; set; }
        public List<string> MboxFileList { get; set; }
        public List<string> MimeFileList { get; set; }
        public string FullPath { get; set; }
    }


    public class savingLogProgress
    {
        public string mailbox_name { get; set;} 
        public string folder_path { get; set;} 
        /// <summary>
        /// Int64 counters start at zero, and nothing here prevents saved_message_count from
        /// exceeding founditems.
        /// </summary>
        public Int64 founditems { get; set; }
        public Int64 saved_message_count { get; set; }
    }
}
