/*
 * Exposes the table, column, folder and version names as read-only static properties, each a
 * one-line pass-through to a StringTable getter. Nothing is cached: every read calls its getter
 * again, so a value is only as stable as StringTable makes it. The entries fall into groups: names
 * for the 20032007 layout, names for the 2013_2016_2019 layout, header columns, table prefixes,
 * version texts and folder texts.
 */
using Resources;

namespace dramezo
{
    /// <summary>
    /// Table, column and folder names of the Exchange database layouts. The values are the
    /// program's hidden texts, read from StringTable on each use.
    /// </summary>
    public static class DatabaseHeaderInfo
    {
        /// <summary>
        /// Attachment columns come in two forms, one for the 20032007 layout and one shared by
        /// 2013, 2016 and 2019; there is no 2010 entry.
        /// </summary>
        public static string ATTACHMENT_20032007_COLUMN => StringTable.GetAttachment20032007Column();
        public static string ATTACHMENT_2013_2016_2019_COLUMN => StringTable.GetAttachment201320162019Column();
        public static string CLEANUPS_STR => StringTable.GetCleanupsStr();
        public static string CONTACTS_SPOOLER_STR => StringTable.GetContactsSpoolerStr();
        public static string CONVERSION_FOLDER_STR => StringTable.GetConversionFolderStr();
        public static string C_B => StringTable.GetCB();
        public static string C_P => StringTable.GetCP();
        public static string DB_20032007_TABLE_CT => StringTable.GetDb20032007TableCt();
        public static string DELETED_ITEMS_STR => StringTable.GetDeletedItemsStr();
        public static string DELETED_ITEMS_TOO_STR => StringTable.GetDeletedItemsTooStr();
        public static string EXCHANGE_FOLDER_STR => StringTable.GetExchangeFolderStr();
        public static string EXC_ADM_STR => StringTable.GetExcAdmStr();
        /// <summary>
        /// The 20032007 folder names: the folder column plus its id, parent id, container id, class
        /// and display name columns.
        /// </summary>
        public static string FOLDER_20032007_COLUMN => StringTable.GetFolder20032007Column();
        public static string FOLDER_20032007_CONT_ID => StringTable.GetFolder20032007ContId();
        public static string FOLDER_20032007_FOLDER_CLASS => StringTable.GetFolder20032007FolderClass();
        public static string FOLDER_20032007_FOLDER_DISP_NAME => StringTable.GetFolder20032007FolderDispName();
        public static string FOLDER_20032007_ID => StringTable.GetFolder20032007Id();
        public static string FOLDER_20032007_PAR_FOLDER_ID => StringTable.GetFolder20032007ParFolderId();
        /// <summary>
        /// The 2013_2016_2019 folder names, which also include a message count that the 20032007
        /// group lacks.
        /// </summary>
        public static string FOLDER_2013_2016_2019_COLUMN => StringTable.GetFolder201320162019Column();
        public static string FOLDER_2013_2016_2019_DISPLAY_NAME => StringTable.GetFolder201320162019DisplayName();
        public static string FOLDER_2013_2016_2019_FOLDER_CLASS => StringTable.GetFolder201320162019FolderClass();
        public static string FOLDER_2013_2016_2019_FOLDER_ID => StringTable.GetFolder201320162019FolderId();
        public static string FOLDER_2013_2016_2019_MESSAGE_COUNT => StringTable.GetFolder201320162019MessageCount();
        public static string FOLDER_2013_2016_2019_PARENT_FOLDER_ID => StringTable.GetFolder201320162019ParentFolderId();
        public static string FOLDER_REPLACE_STR => StringTable.GetFolderReplaceStr();
        /// <summary>
        /// Headers are the one group with three separate entries, for 2003_2007, 2010 and 2013.
        /// </summary>
        public static string HEADER_2003_2007_COLUMN => StringTable.GetHeader20032007Column();
        public static string HEADER_2010_COLUMN => StringTable.GetHeader2010Column();
        public static string HEADER_2013_COLUMN => StringTable.GetHeader2013Column();
        public static string INTERNAL_FOLDER_STR => StringTable.GetInternalFolderStr();
        public static string INV_STR => StringTable.GetInvStr();
        public static string IPM_SUBTREE_STR => StringTable.GetIpmSubtreeStr();
        public static string LINE_SP => StringTable.GetLineSp();
        /// <summary>
        /// Mailbox names for the two layouts; only the 2013_2016_2019 group has an object id, and
        /// only the 20032007 group has a mailbox id.
        /// </summary>
        public static string MAILBOX_20032007_COLUMN => StringTable.GetMailbox20032007Column();
        public static string MAILBOX_20032007_MAILBOX_ID => StringTable.GetMailbox20032007MailboxId();
        public static string MAILBOX_20032007_NAME => StringTable.GetMailbox20032007Name();
        public static string MAILBOX_2013_2016_2019_COLUMN => StringTable.GetMailbox201320162019Column();
        public static string MAILBOX_2013_2016_2019_DISPLAY_NAME => StringTable.GetMailbox201320162019DisplayName();
        public static string MAILBOX_2013_2016_2019_OBJ_ID => StringTable.GetMailbox201320162019ObjId();
        /// <summary>
        /// The only mailbox table name that carries no layout in its property name.
        /// </summary>
        public static string MAILBOX_TABLE_NAME => StringTable.GetMailboxTableName();
        /// <summary>
        /// The 20032007 message group has separate appointment, contact and task columns beside the
        /// main one, while the 2013_2016_2019 layout has a single message column.
        /// </summary>
        public static string MESSAGE_20032007_COLUMN => StringTable.GetMessage20032007Column();
        public static string MESSAGE_20032007_COLUMN_APPOINTMENT => StringTable.GetMessage20032007ColumnAppointment();
        public static string MESSAGE_20032007_COLUMN_CONTACT => StringTable.GetMessage20032007ColumnContact();
        public static string MESSAGE_20032007_COLUMN_TASK => StringTable.GetMessage20032007ColumnTask();
        public static string MESSAGE_2013_2016_2019_COLUMN => StringTable.GetMessage201320162019Column();
        public static string MYOBJECT_COLUMNS => StringTable.GetMyobjectColumns();
        public static string M_3_P => StringTable.GetM3P();
        public static string M_9_P => StringTable.GetM9P();
        public static string M_P => StringTable.GetMP();
        public static string NON_IPM_SUBTREE_STR => StringTable.GetNonIpmSubtreeStr();
        public static string PUBLIC_FOLDER_STR => StringTable.GetPublicFolderStr();
        public static string P_2007_ => StringTable.GetP2007();
        public static string SYNC_ISSUES_FOLDER_TOO_STR => StringTable.GetSyncIssuesFolderTooStr();
        /// <summary>
        /// Two table prefixes whose property names overlap in 2013 and 2016; which one applies is
        /// left to the caller.
        /// </summary>
        public static string TABLE_PREFIX_2010_2013_2013_2016_2016 => StringTable.GetTablePrefix20102013201320162016();
        public static string TABLE_PREFIX_2013_2016_2019 => StringTable.GetTablePrefix201320162019();
        public static string T_ => StringTable.GetT();
        public static string T_0 => StringTable.GetT0();
        public static string T_H_C => StringTable.GetTHC();
        public static string T_H_R => StringTable.GetTHR();
        /// <summary>
        /// Six version texts, two of which, 2019_22 and 2019_29, share the 2019 year in their
        /// names.
        /// </summary>
        public static string VERSION_2010 => StringTable.GetVersion2010();
        public static string VERSION_2013 => StringTable.GetVersion2013();
        public static string VERSION_2016 => StringTable.GetVersion2016();
        public static string VERSION_2019 => StringTable.GetVersion2019();
        public static string VERSION_2019_22 => StringTable.GetVersion201922();
        public static string VERSION_2019_29 => StringTable.GetVersion201929();
    }
}
