/*
 * Opens an ESE database file read-only through the managed ESENT interop, and builds MIME and
 * Aspose MAPI objects from mailbox item headers read from it. Open sets the process-wide page
 * size, creates an instance and a session, attaches and opens the file, stores the database handle
 * and then loads the table list. GetTableInfo depends on that state: it searches the loaded list,
 * or opens the table through the same session and handle, so it only works after a successful
 * Open. GetMIMEMessage, CreateMapiAppointment and CreateMapiTask each take a MailBoxMessageHeader,
 * rewrite its recipient text in place and copy its addresses, dates, body and attachment files
 * into a new object. These methods swallow errors and return whatever they managed to build, and
 * CloseESEDB releases the session and instance.
 */
using Aspose.Email.Mapi;
using Microsoft.Isam.Esent.Interop;
using Resources;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using dramezo;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Default ESE page size in bytes. open() hands whatever value this holds at attach time to
        /// ESENT, and maps 4096, 8192, 16384 and 32768 to a version label.
        /// </summary>
        int _pageSize = 32768;
        string _database = "";
        string _dbstate = "";
        bool _recovery = false;
        /// <summary>
        /// Set true only after both attach and open succeed in open(), and reset to false by its
        /// catch block. CloseESEDB disposes the session and instance only while this is true.
        /// </summary>
        bool _databaseopen = false;
        int _lastcountFolderView = 0;
        int _lastcountContentView = 0;
        int _lastcountalldeleteditems = 0;
        int _lastcountrecoverableitemsdeletions = 0;
        int _lastcountrecoverableitemsroot = 0;
        int _lastcountrecoverableitemsversions = 0;
        int _lastcountrecoverableitemspurges = 0;
        int _lastcountrecoverableitemsdiscoveryholds = 0;
        int _lastcountrecoverableitemsaudits = 0;
        int _lastcountrecoverableitemscalendarlogging = 0;
        int _lastcounttable = 0;
        int _lastcountrule = 0;
        int _repairAttempt = 2;
        string _logFilePath = "";
        string _exchange_database_version = "";
        string _database_type = "";
        string _attachment_table_name20032007 = "";
        StreamWriter _logStreamWriter = null;
        private System.Windows.Forms.ListView _logview;
        string _last_error_message = "";
        /// <summary>
        /// Table descriptors loaded by getTableList at the end of a successful open(). GetTableInfo
        /// searches this list first and opens a table directly only when nothing here matches.
        /// </summary>
        List<Esedb_table_info> _EseTableList = new List<Esedb_table_info>();
        /// <summary>
        /// Session created by open() on Esedb_instance. It must be disposed before the instance,
        /// which is the order CloseESEDB uses.
        /// </summary>
        Session _Esedb_session = null;
        /// <summary>
        /// ESENT instance created and initialised by open(), after the global page size has been
        /// set.
        /// </summary>
        Instance _Esedb_instance = null;
        /// <summary>
        /// Handle returned by JetOpenDatabase. An ESENT database handle is only usable with the
        /// session that opened it, so GetTableInfo always pairs it with Esedb_session.
        /// </summary>
        JET_DBID _dbid;
        public List<Mailbox> MailBoxList;
        public List<MailboxFolder> MailBoxFolderList;

        public int pageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }
        public string dbstate
        {
            get { return _dbstate; }
            set { _dbstate = value; }
        }
        public bool recovery
        {
            get { return _recovery; }
            set { _recovery = value; }
        }
        public StreamWriter logStreamWriter
        {
            get { return _logStreamWriter; }
            set { _logStreamWriter = value; }
        }
        public string database
        {
            get { return _database; }
            set { _database = value; }
        }
        public string exchange_database_version
        {
            get { return _exchange_database_version; }
            set { _exchange_database_version = value; }
        }
        public string database_type
        {
            get { return _database_type; }
            set { _database_type = value; }
        }
        public string logFilePath
        {
            get { return _logFilePath; }
            set { _logFilePath = value; }
        }
        public bool databaseopen
        {
            get { return _databaseopen; }
            set { _databaseopen = value; }
        }

        public string attachment_table_name20032007
        {
            get { return _attachment_table_name20032007; }
            set { _attachment_table_name20032007 = value; }
        }

        public System.Windows.Forms.ListView logview
        {
            get { return _logview; }
            set { _logview = value; }
        }
        public string last_error_message
        {
            get { return _last_error_message; }
            set { _last_error_message = value; }
        }
        public List<Esedb_table_info> EseTableList
        {
            get { return _EseTableList; }
            set { _EseTableList = value; }
        }
        public Session Esedb_session
        {
            get { return _Esedb_session; }
            set { _Esedb_session = value; }
        }
        public Instance Esedb_instance
        {
            get { return _Esedb_instance; }
            set { _Esedb_instance = value; }
        }
        /// <summary>
        /// Setting this to a handle opened by a session other than Esedb_session gives GetTableInfo
        /// a handle its ESENT calls cannot use.
        /// </summary>
        public JET_DBID DatabaseId
        {
            get { return _dbid; }
            set { _dbid = value; }
        }
        System.Windows.Forms.TreeView _treeView1;
        public System.Windows.Forms.TreeView treeView1
        {
            get { return _treeView1; }
            set
            {
                _treeView1 = value;
            }
        }

        System.Windows.Forms.ListView _listView1;
        public System.Windows.Forms.ListView listView1
        {
            get { return _listView1; }
            set
            {
                _listView1 = value;
            }
        }

        System.Windows.Forms.Label _loadingStatus;
        public System.Windows.Forms.Label loadingStatus
        {
            get { return _loadingStatus; }
            set
            {
                _loadingStatus = value;
            }
        }

        System.Windows.Forms.Label _prStatus;
        public System.Windows.Forms.Label prStatus
        {
            get { return _prStatus; }
            set
            {
                _prStatus = value;
            }
        }
        string _tempPath = "";
        public string tempPath
        {
            get { return _tempPath; }
            set { _tempPath = value; }
        }
        IProgressCallback _callback;

        public IProgressCallback callback
        {
            get { return _callback; }
            set { _callback = value; }
        }

        /// <summary>
        /// Only an action string equal to StringTable.GetOpenAction() does anything; any other
        /// action returns false and changes no state. With a non-empty path the file is attached
        /// and opened read-only, then DatabaseId, databaseopen and the table list are set and true
        /// is returned. An empty path sets last_error_message and returns false. Any exception is
        /// caught, its message is stored in last_error_message and false is returned.
        /// </summary>
        bool open(string action)
        {
            if (action == StringTable.GetOpenAction())
            {
                try
                {
                    if (string.IsNullOrEmpty(database) == false)
                    {
                        LogWrite(StringTable.GetOpeningDatabaseLogPrefix() + this.database);
                        // esentutlInfo runs before the page size is logged and used, so any page
                        // size it stores is the one handed to ESENT below.
                        esentutlInfo();
                        LogWrite(StringTable.GetPageSizeLogPrefix() + this.pageSize.ToString());
                        database_type = StringTable.GetDatabaseTypeName();
                        // A page size outside the four cases leaves exchange_database_version at
                        // its previous value, which is empty on a fresh object.
                        switch (pageSize)
                        {
                            case 4096:
                                exchange_database_version = StringTable.GetVersionForPageSize4K();
                                break;
                            case 8192:
                                exchange_database_version = StringTable.GetVersionForPageSize8K();
                                break;
                            case 16384:
                                exchange_database_version = StringTable.GetVersionForPageSize16K();
                                break;
                            case 32768:
                                exchange_database_version = StringTable.GetVersionForPageSize32K();
                                break;
                        }

                        // The ESENT page size is a process-wide setting and must be set before
                        // Init. A file whose page size differs makes the attach or open throw,
                        // which ends up in the catch block below.
                        SystemParameters.DatabasePageSize = pageSize;
                        this.Esedb_instance = new Instance(StringTable.GetInstanceName());
                        // With recovery off, Init does not replay transaction logs, so the file is
                        // read in whatever state it is in on disk.
                        Esedb_instance.Parameters.Recovery = false;
                        Esedb_instance.Init();
                       
                        Esedb_session = new Session(Esedb_instance);
                        // The file must be attached to the instance before JetOpenDatabase can
                        // open it. Both calls use ReadOnly, so neither one writes to the file.
                        Api.JetAttachDatabase(Esedb_session, database, AttachDatabaseGrbit.ReadOnly);

                        LogWrite(StringTable.GetAttachedDatabaseLogPrefix() + this.database);
                        JET_DBID dbid = new JET_DBID();
                        Api.JetOpenDatabase(Esedb_session, this.database, null, out dbid, OpenDatabaseGrbit.ReadOnly);
                        LogWrite(StringTable.GetOpenedDatabaseLogPrefix() + this.database);
                        this.DatabaseId = dbid;
                        this.databaseopen = true;
                        // Runs only after databaseopen is already true. If getTableList throws,
                        // the catch below sets the flag back to false and disposes the session and
                        // instance.
                        getTableList();
                        return true;
                    }
                    else
                    {
                        this.last_error_message = StringTable.GetNoDatabaseMessage();
                        LogWrite(StringTable.GetErrorLogPrefix() + this.last_error_message);
                    }
                    // Reached only when the database path is null or empty.
                    return false;
                }
                catch (Exception ex)
                {
                    // CloseESEDB skips the session and instance while databaseopen is false, so
                    // any that were created before the failure are disposed here.
                    this.databaseopen = false;
                    if (Esedb_session != null)
                    {
                        Esedb_session.Dispose();
                    }
                    if (Esedb_instance != null)
                    {
                        Esedb_instance.Dispose();
                    }
                    this.last_error_message = ex.Message;
                    return false;
                }
            }
            // Returned for any action other than the open action, without touching the ESENT
            // state.
            return false;
        }
        /// <summary>
        /// Public entry point. It gives the same result and side effects as open().
        /// </summary>
        public bool Open(string action)
        {
            return open(action);

        }
        /// <summary>
        /// Disposes the session before the instance, because the session belongs to the instance.
        /// Errors during disposal are swallowed. While databaseopen is false, nothing is disposed.
        /// </summary>
        public void CloseESEDB()
        {
            try
            {
                if (databaseopen)
                {
                    Esedb_session.Dispose();
                    Esedb_instance.Dispose();
                }
            }
            catch { }
        }
        /// <summary>
        /// Finds a table descriptor in two steps: first it searches EseTableList, and only if
        /// nothing matches does it open the table by name through the open session. It returns null
        /// when both steps fail, for example when the database is not open or the name does not
        /// exist. A descriptor built in the fallback step is not added to EseTableList, so each
        /// later call for that table opens it again.
        /// </summary>
        Esedb_table_info GetTableInfo(string table_name, string table_id)
        {
            Esedb_table_info EsedbtableRow = null;
            try
            {
                //  get edb table id from specific table name
                foreach (Esedb_table_info table_row in EseTableList)
                {
                    // A row that throws during comparison, such as one with a null Table_Name, is
                    // skipped and the search goes on with the next row.
                    try
                    {
                        if (string.IsNullOrEmpty(table_id) == false)
                        {
                            // The id comparison ignores case, but the name check is a
                            // case-sensitive Contains. For example, table_id "ABC" with table_name
                            // "Msg" matches a row with id "abc" named "MsgTable", but not one
                            // named "msgTable". The first matching row wins.
                            if (table_row.table_id != null && table_row.table_id.ToLower() == table_id.ToLower() && table_row.Table_Name.Contains(table_name))
                            {
                                EsedbtableRow = table_row;
                                break;
                            }
                        }
                        else if (table_row.Table_Name.ToLower() == table_name.ToLower())
                        {
                            EsedbtableRow = table_row;
                            break;
                        }

                    }
                    catch { }
                }
                // The fallback needs Esedb_session and DatabaseId from a successful open();
                // without them the constructor throws and the empty catch leaves the result null.
                if (EsedbtableRow == null)
                {
                    try
                    {
                        // The table is opened read-only and closed when the using block ends. Only
                        // its name and the text form of its JetTableid are kept.
                        using (var cachedTable = new Table(Esedb_session, DatabaseId, table_name, OpenTableGrbit.ReadOnly))
                        {
                            EsedbtableRow = new Esedb_table_info();
                            EsedbtableRow.Table_Name = cachedTable.Name;
                            EsedbtableRow.table_id = cachedTable.JetTableid.ToString();
                        }
                    }
                    catch
                    {

                    }
                }
            }
            catch { }
            return EsedbtableRow;
        }

        /// <summary>
        /// Produces a message file at a fixed path, tempPath combined with the StringTable file
        /// name, so every call targets the same path. It creates tempPath if needed. If the
        /// header's message_emlPath file exists, it is parsed, stored on MsgHeader.mimeheader and
        /// written out. Otherwise a new message is built from the header's To, From, Cc, Bcc, date
        /// and subject. The path is returned even when a step failed inside the outer catch.
        /// </summary>
        string GetMIMEMessage(MailBoxMessageHeader MsgHeader)
        {
            string emlfpath = Path.Combine(tempPath, StringTable.GetEmlFileName());
            try
            {
                if (Directory.Exists(tempPath) == false)
                {
                    Directory.CreateDirectory(tempPath);
                }
                // mainEntity belongs to this new message. It is used only in the else branch,
                // where mimemessage still refers to this same object.
                Mime mimemessage = new Mime();
                MimeEntity mainEntity = mimemessage.MainEntity;
                if (File.Exists(MsgHeader.message_emlPath) == true)
                {
                    // Parsing replaces mimemessage, so the existing file's content is written to
                    // emlfpath unchanged, and none of the header fields below are applied.
                    mimemessage = Mime.Parse(MsgHeader.message_emlPath);
                    MsgHeader.mimeheader = mimemessage;
                }
                else
                {
                    // The To list is always created in the build branch, even when message_to is
                    // empty. The From, Cc and Bcc lists are only created when their field has
                    // text.
                    mainEntity.To = new AddressList();
                    if (string.IsNullOrEmpty(MsgHeader.message_to) == false)
                    {
                        try
                        {
                            // The rewritten text is stored back into MsgHeader.message_to. This
                            // means the caller's header changes, and a second call applies the
                            // same replacements to text that has already been rewritten.
                            MsgHeader.message_to = MsgHeader.message_to.Replace(StringTable.GetString2(), StringTable.GetString225());
                            MsgHeader.message_to = MsgHeader.message_to.Replace(StringTable.GetString3(), StringTable.GetAddressEndToken());
                            // Regex.Split treats the StringTable values as regular expressions.
                            // Each entry is split again: one part adds the whole entry as the
                            // address, while two or more parts use the first part as the display
                            // name and the second as the address, with its end token replaced. Any
                            // further parts are ignored. For example, an entry that splits into N,
                            // A and B becomes display N and address A, and B is dropped.
                            foreach (string sin_address in Regex.Split(MsgHeader.message_to, StringTable.GetString230()))
                            {
                                // Each entry has its own try block, so an address that
                                // MailboxAddress rejects is dropped without losing the other
                                // entries.
                                try
                                {
                                    if (string.IsNullOrEmpty(sin_address) == false)
                                    {
                                        string[] tmpemails = Regex.Split(sin_address, StringTable.GetString225());
                                        int tmpemaillen = 0;
                                        string sDisplayName = StringTable.GetString1();
                                        string sAddress = StringTable.GetString1();
                                        tmpemaillen = tmpemails.Length;
                                        if (tmpemaillen == 1)
                                        {
                                            mainEntity.To.Add(new MailboxAddress(sin_address));
                                        }
                                        else
                                        {
                                            if (tmpemaillen > 1)
                                            {
                                                sDisplayName = tmpemails[0];
                                                sAddress = tmpemails[1];
                                                sAddress = sAddress.Replace(StringTable.GetAddressEndToken(), StringTable.GetString65());
                                            }

                                            // When the display name equals the address, the
                                            // one-argument form is used so the same text is not
                                            // given twice.
                                            if (sDisplayName == sAddress)
                                            {
                                                mainEntity.To.Add(new MailboxAddress(sDisplayName));
                                            }
                                            else
                                            {
                                                mainEntity.To.Add(new MailboxAddress(sDisplayName, sAddress));
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    // From uses the same normalisation and splitting as To, and also rewrites
                    // MsgHeader.message_from in place.
                    if (string.IsNullOrEmpty(MsgHeader.message_from) == false)
                    {
                        try
                        {
                            mainEntity.From = new AddressList();
                            MsgHeader.message_from = MsgHeader.message_from.Replace(StringTable.GetString2(), StringTable.GetString225());
                            MsgHeader.message_from = MsgHeader.message_from.Replace(StringTable.GetString3(), StringTable.GetAddressEndToken());
                            foreach (string sin_address in Regex.Split(MsgHeader.message_from, StringTable.GetString230()))
                            {
                                try
                                {
                                    if (string.IsNullOrEmpty(sin_address) == false)
                                    {
                                        string[] tmpemails = Regex.Split(sin_address, StringTable.GetString225());
                                        int tmpemaillen = 0;
                                        tmpemaillen = tmpemails.Length;
                                        if (tmpemaillen == 1)
                                        {
                                            mainEntity.From.Add(new MailboxAddress(sin_address));
                                        }
                                        else
                                        {
                                            string sDisplayName = StringTable.GetString1();
                                            string sAddress = StringTable.GetString1();
                                            if (tmpemaillen > 1)
                                            {
                                                sDisplayName = tmpemails[0];
                                                sAddress = tmpemails[1];
                                                sAddress = sAddress.Replace(StringTable.GetAddressEndToken(), StringTable.GetString65());
                                            }
                                            if (sDisplayName == sAddress)
                                            {
                                                mainEntity.From.Add(new MailboxAddress(sDisplayName));
                                            }
                                            else
                                            {
                                                mainEntity.From.Add(new MailboxAddress(sDisplayName, sAddress));
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch { }
                    }
                    // Cc follows the same steps as To and From, and rewrites MsgHeader.message_cc
                    // in place.
                    if (string.IsNullOrEmpty(MsgHeader.message_cc) == false)
                    {
                        try
                        {
                            mainEntity.Cc = new AddressList();
                            MsgHeader.message_cc = MsgHeader.message_cc.Replace(StringTable.GetString2(), StringTable.GetString225());
                            MsgHeader.message_cc = MsgHeader.message_cc.Replace(StringTable.GetString3(), StringTable.GetAddressEndToken());
                            foreach (string sin_address in Regex.Split(MsgHeader.message_cc, StringTable.GetString230()))
                            {
                                try
                                {
                                    if (string.IsNullOrEmpty(sin_address) == false)
                                    {
                                        string[] tmpemails = Regex.Split(sin_address, StringTable.GetString225());
                                        int tmpemaillen = 0;
                                        tmpemaillen = tmpemails.Length;
                                        if (tmpemaillen == 1)
                                        {
                                            mainEntity.Cc.Add(new MailboxAddress(sin_address));
                                        }
                                        else
                                        {
                                            string sDisplayName = StringTable.GetString1();
                                            string sAddress = StringTable.GetString1();
                                            if (tmpemaillen > 1)
                                            {
                                                sDisplayName = tmpemails[0];
                                                sAddress = tmpemails[1];
                                                sAddress = sAddress.Replace(StringTable.GetAddressEndToken(), StringTable.GetString65());
                                            }
                                            if (sDisplayName == sAddress)
                                            {
                                                mainEntity.Cc.Add(new MailboxAddress(sDisplayName));
                                            }
                                            else
                                            {
                                                mainEntity.Cc.Add(new MailboxAddress(sDisplayName, sAddress));
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch
                        { }
                    }
                    // Bcc follows the same steps as To, and rewrites MsgHeader.message_bcc in
                    // place.
                    if (string.IsNullOrEmpty(MsgHeader.message_bcc) == false)
                    {
                        try
                        {
                            mainEntity.Bcc = new AddressList();
                            MsgHeader.message_bcc = MsgHeader.message_bcc.Replace(StringTable.GetString2(), StringTable.GetString225());
                            MsgHeader.message_bcc = MsgHeader.message_bcc.Replace(StringTable.GetString3(), StringTable.GetAddressEndToken());
                            foreach (string sin_address in Regex.Split(MsgHeader.message_bcc, StringTable.GetString230()))
                            {
                                try
                                {
                                    if (string.IsNullOrEmpty(sin_address) == false)
                                    {
                                        string[] tmpemails = Regex.Split(sin_address, StringTable.GetString225());
                                        int tmpemaillen = 0;
                                        tmpemaillen = tmpemails.Length;
                                        if (tmpemaillen == 1)
                                        {
                                            mainEntity.Bcc.Add(new MailboxAddress(sin_address));
                                        }
                                        else
                                        {
                                            string sDisplayName = StringTable.GetString1();
                                            string sAddress = StringTable.GetString1();
                                            if (tmpemaillen > 1)
                                            {
                                                sDisplayName = tmpemails[0];
                                                sAddress = tmpemails[1];
                                                sAddress = sAddress.Replace(StringTable.GetAddressEndToken(), StringTable.GetString65());
                                            }
                                            if (sDisplayName == sAddress)
                                            {
                                                mainEntity.Bcc.Add(new MailboxAddress(sDisplayName));
                                            }
                                            else
                                            {
                                                mainEntity.Bcc.Add(new MailboxAddress(sDisplayName, sAddress));
                                            }
                                        }
                                    }
                                }
                                catch { }
                            }
                        }
                        catch
                        { }
                    }
                    if (string.IsNullOrEmpty(MsgHeader.message_date) == false)
                    {
                        try
                        {
                            // DateTime.Parse uses the current culture. Text it cannot parse leaves
                            // Date unset, and the subject is still applied.
                            mainEntity.Date = DateTime.Parse(MsgHeader.message_date);
                        }
                        catch { }
                    }
                    if (string.IsNullOrEmpty(MsgHeader.message_subject) == false)
                    {
                        mainEntity.Subject = MsgHeader.message_subject;
                    }
                }
                // Both branches end here. If the write, or any earlier unguarded step, throws, the
                // empty catch below still lets the method return emlfpath, so the caller cannot
                // tell from the result whether the file was written.
                mimemessage.ToFile(emlfpath);
            }
            catch
            { }
            return emlfpath;
        }


        /// <summary>
        /// Always returns a MapiCalendar. It is empty when objheader, its messageInfo or its
        /// calendar record is null. Recipients, dates, location, busy status, subject, body and
        /// attachments are each set inside their own try block, so a failure leaves only that part
        /// unset and the rest is still filled in.
        /// </summary>
        public MapiCalendar CreateMapiAppointment(MailBoxMessageHeader objheader)
        {
            MapiCalendar appointment_item = new MapiCalendar();
            if (objheader != null)
            {
                try
                {
                    if (objheader.messageInfo != null && objheader.messageInfo.calendar != null)
                    {


                        try
                        {
                            // sent to multiple emails sperate with comma
                            if (string.IsNullOrEmpty(objheader.message_to) == false)
                            {
                                // As in GetMIMEMessage, the normalised recipient text is written
                                // back into objheader.message_to.
                                objheader.message_to = objheader.message_to.Replace(StringTable.GetString2(), StringTable.GetString225());
                                objheader.message_to = objheader.message_to.Replace(StringTable.GetString3(), StringTable.GetAddressEndToken());

                                // Entries are split on ',' and not trimmed, so spaces around
                                // commas remain in the display name and address. An entry
                                // containing the StringTable token is split on '<'. For example,
                                // "Name<x" gives display "Name" and address "x", with the end
                                // token replaced. If nothing comes before '<', the address is also
                                // used as the display name. An entry without the token uses its
                                // whole text for both.
                                foreach (string sin_address in objheader.message_to.Split(new char[] { ',' }))
                                {
                                    if (string.IsNullOrEmpty(sin_address) == false)
                                    {
                                        string sDisplayName = StringTable.GetString1();
                                        string sAddress = StringTable.GetString1();
                                        if (sin_address.Contains(StringTable.GetString225()))
                                        {
                                            string[] tmpemails = sin_address.Split(new char[] { '<' });
                                            // If the entry contains the token but has no '<', only
                                            // one part comes back, and the recipient is still
                                            // added with the GetString1 defaults for both the
                                            // address and the display name.
                                            if (tmpemails.Count() > 1)
                                            {
                                                sDisplayName = tmpemails[0];
                                                sAddress = tmpemails[1];
                                                sAddress = sAddress.Replace(StringTable.GetAddressEndToken(), StringTable.GetString1());
                                                if (string.IsNullOrEmpty(sDisplayName))
                                                {
                                                    sDisplayName = sAddress;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            sDisplayName = sin_address;
                                            sAddress = sin_address;
                                        }
                                        // Every non-empty entry adds a recipient of type MAPI_TO;
                                        // this method never creates a Cc or Bcc recipient.
                                        appointment_item.Recipients.Add(sAddress, sDisplayName, MapiRecipientType.MAPI_TO);
                                    }
                                }

                            }
                        }
                        catch
                        { }
                        // Start and end are parsed separately, and nothing checks that the end
                        // comes after the start. Text that cannot be parsed leaves the library's
                        // default value.
                        if (string.IsNullOrEmpty(objheader.messageInfo.calendar.appointment_start) == false)
                        {
                            try
                            {
                                appointment_item.StartDate = DateTime.Parse(objheader.messageInfo.calendar.appointment_start);
                            }
                            catch { }
                        }


                        if (string.IsNullOrEmpty(objheader.messageInfo.calendar.appointment_end) == false)
                        {
                            try
                            {
                                appointment_item.EndDate = DateTime.Parse(objheader.messageInfo.calendar.appointment_end);
                            }
                            catch { }
                        }
                        if (string.IsNullOrEmpty(objheader.messageInfo.calendar.appointment_location) == false)
                        {
                            try
                            {
                                appointment_item.Location = objheader.messageInfo.calendar.appointment_location;
                            }
                            catch { }
                        }
                        // The three StringTable values map to Busy, OutOfOffice and Tentative. Any
                        // other non-empty text becomes Free, while an empty value leaves the
                        // default busy status.
                        if (string.IsNullOrEmpty(objheader.messageInfo.calendar.appointment_showas) == false)
                        {
                            try
                            {
                                if (objheader.messageInfo.calendar.appointment_showas == StringTable.GetShowAsBusy())
                                {
                                    appointment_item.BusyStatus = MapiCalendarBusyStatus.Busy;
                                }
                                else if (objheader.messageInfo.calendar.appointment_showas == StringTable.GetShowAsOutOfOffice())
                                {
                                    appointment_item.BusyStatus = MapiCalendarBusyStatus.OutOfOffice;
                                }
                                else if (objheader.messageInfo.calendar.appointment_showas == StringTable.GetShowAsTentative())
                                {
                                    appointment_item.BusyStatus = MapiCalendarBusyStatus.Tentative;
                                }
                                else
                                {
                                    appointment_item.BusyStatus = MapiCalendarBusyStatus.Free;
                                }
                            }
                            catch { }
                        }
                        // The subject comes from the calendar record, not from
                        // objheader.message_subject, which CreateMapiTask uses instead.
                        if (string.IsNullOrEmpty(objheader.messageInfo.calendar.appointment_subject) == false)
                        {
                            try
                            {
                                appointment_item.Subject = objheader.messageInfo.calendar.appointment_subject;
                            }
                            catch { }
                        }
                        try
                        {
                            // Only one body is set, chosen in the order HTML, then RTF, then plain
                            // text; later forms are ignored once an earlier one is non-empty.
                            if (string.IsNullOrEmpty(objheader.messageInfo.html_body) == false)
                            {
                                appointment_item.SetBodyContent(objheader.messageInfo.html_body, BodyContentType.Html);
                            }
                            else if (string.IsNullOrEmpty(objheader.messageInfo.rtf_body) == false)
                            {
                                appointment_item.SetBodyContent(objheader.messageInfo.rtf_body, BodyContentType.Rtf);
                            }
                            else if (string.IsNullOrEmpty(objheader.messageInfo.txt_body) == false)
                            {
                                appointment_item.SetBodyContent(objheader.messageInfo.txt_body, BodyContentType.PlainText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (objheader.messageInfo != null && objheader.messageInfo.message_attachments != null)
                            {
                                // Attachments whose file is missing are skipped. An attachment whose
                                // read or add throws is skipped too, and the loop goes on with the
                                // next one.
                                foreach (dramezo.clsAttachment attach in objheader.messageInfo.message_attachments)
                                {
                                    if (System.IO.File.Exists(attach.attachment_filepath) == true)
                                    {
                                        try
                                        {
                                            // The whole file is read into memory before it is
                                            // attached. The attachment takes its name from
                                            // attachment_filename, not from the file path.
                                            byte[] filebytes = System.IO.File.ReadAllBytes(attach.attachment_filepath);
                                            appointment_item.Attachments.Add(attach.attachment_filename, filebytes);
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                }
                catch
                { }
            }
            return appointment_item;
        }

        /// <summary>
        /// Always returns a MapiTask. It is empty when objheader, its messageInfo or its task
        /// record is null. Recipients are parsed exactly as in CreateMapiAppointment and added as
        /// MAPI_TO, again rewriting objheader.message_to in place. The method then copies the
        /// reminder, start and due dates, the subject, the owner, one body and any attachment files
        /// that exist.
        /// </summary>
        public Aspose.Email.Mapi.MapiTask CreateMapiTask(MailBoxMessageHeader objheader)
        {

            MapiTask messageItem = new MapiTask();
            if (objheader != null)
            {
                if (objheader.messageInfo != null && objheader.messageInfo.task != null)
                {
                    try
                    {
                        try
                        {
                            // sent to multiple emails sperate with comma
                            if (string.IsNullOrEmpty(objheader.message_to) == false)
                            {
                                objheader.message_to = objheader.message_to.Replace(StringTable.GetString2(), StringTable.GetString225());
                                objheader.message_to = objheader.message_to.Replace(StringTable.GetString3(), StringTable.GetAddressEndToken());

                                // Split on ',' without trimming. An entry containing the
                                // StringTable token is divided at '<', and otherwise its whole
                                // text is used for both the address and the display name.
                                foreach (string sin_address in objheader.message_to.Split(new char[] { ',' }))
                                {
                                    if (string.IsNullOrEmpty(sin_address) == false)
                                    {
                                        string sDisplayName = StringTable.GetString1();
                                        string sAddress = StringTable.GetString1();
                                        if (sin_address.Contains(StringTable.GetString225()))
                                        {
                                            string[] tmpemails = sin_address.Split(new char[] { '<' });
                                            // With a single part from the '<' split, both values
                                            // keep their GetString1 defaults, and the recipient is
                                            // still added.
                                            if (tmpemails.Count() > 1)
                                            {
                                                sDisplayName = tmpemails[0];
                                                sAddress = tmpemails[1];
                                                sAddress = sAddress.Replace(StringTable.GetAddressEndToken(), StringTable.GetString1());
                                                if (string.IsNullOrEmpty(sDisplayName))
                                                {
                                                    sDisplayName = sAddress;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            sDisplayName = sin_address;
                                            sAddress = sin_address;
                                        }
                                        messageItem.Recipients.Add(sAddress, sDisplayName, MapiRecipientType.MAPI_TO);
                                    }
                                }

                            }
                        }
                        catch
                        { }

                        // As for the appointment, a date that cannot be parsed is left unset and
                        // the later steps still run.
                        if (string.IsNullOrEmpty(objheader.messageInfo.task.task_reminder) == false)
                        {
                            try
                            {
                                messageItem.ReminderTime = DateTime.Parse(objheader.messageInfo.task.task_reminder);
                            }
                            catch { }
                        }
                        if (string.IsNullOrEmpty(objheader.messageInfo.task.task_start) == false)
                        {
                            try
                            {
                                messageItem.StartDate = DateTime.Parse(objheader.messageInfo.task.task_start);
                            }
                            catch { }
                        }
                        if (string.IsNullOrEmpty(objheader.messageInfo.task.task_due) == false)
                        {
                            try
                            {
                                messageItem.DueDate = DateTime.Parse(objheader.messageInfo.task.task_due);
                            }
                            catch { }
                        }
                        // The task subject comes from the header's message_subject, not from the
                        // task record.
                        if (string.IsNullOrEmpty(objheader.message_subject) == false)
                        {
                            messageItem.Subject = objheader.message_subject;
                        }
                        // The owner is copied as plain text into Users.Owner. It is not parsed
                        // into a name and an address the way recipients are.
                        if (string.IsNullOrEmpty(objheader.messageInfo.task.task_owner) == false)
                        {
                            messageItem.Users.Owner = objheader.messageInfo.task.task_owner;
                        }

                        try
                        {
                            // Same body order as the appointment: HTML first, then RTF, then plain
                            // text, and only the first non-empty one is set.
                            if (string.IsNullOrEmpty(objheader.messageInfo.html_body) == false)
                            {
                                messageItem.SetBodyContent(objheader.messageInfo.html_body, BodyContentType.Html);
                            }
                            else if (string.IsNullOrEmpty(objheader.messageInfo.rtf_body) == false)
                            {
                                messageItem.SetBodyContent(objheader.messageInfo.rtf_body, BodyContentType.Rtf);
                            }
                            else if (string.IsNullOrEmpty(objheader.messageInfo.txt_body) == false)
                            {
                                messageItem.SetBodyContent(objheader.messageInfo.txt_body, BodyContentType.PlainText);
                            }
                        }
                        catch { }
                        try
                        {
                            if (objheader.messageInfo != null && objheader.messageInfo.message_attachments != null)
                            {
                                // Attachments whose file is missing are skipped, and one whose
                                // read or add throws is dropped while the loop goes on with the
                                // next.
                                foreach (dramezo.clsAttachment attach in objheader.messageInfo.message_attachments)
                                {
                                    if (System.IO.File.Exists(attach.attachment_filepath) == true)
                                    {
                                        try
                                        {
                                            // The whole file is loaded into memory and attached
                                            // under attachment_filename.
                                            byte[] filebytes = System.IO.File.ReadAllBytes(attach.attachment_filepath);
                                            messageItem.Attachments.Add(attach.attachment_filename, filebytes);
                                        }
                                        catch { }
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                    catch
                    { }
                }
            }
            return messageItem;
        }
    }
}
