/*
 * Reads records out of an ESENT database through the managed interop layer and keeps a running
 * text log. LogWrite opens one log file under the temp folder on first use and reuses the writer
 * held in a field for later calls. esentutlInfo runs the esentutl tool on the database path and
 * stores the page size and database state it prints. The extraction methods open a table
 * read-only, place the cursor by a seek or a full scan, and call getESERowData once per requested
 * column, so a record comes back as a list of one-entry hashtables holding each column's name and
 * its value as text. All of them expect the session and database id fields to be open already, and
 * read failures are caught, leaving partial, empty or null results.
 */
using Microsoft.Isam.Esent.Interop;
using Microsoft.Isam.Esent.Interop.Vista;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using dramezo;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Joins a backslash-separated relative path onto a base path one segment at a time. For
        /// example, base "T" and "\A\B.log" split into "", "A" and "B.log", giving "T\A\B.log". A
        /// null or empty relPath returns basePath unchanged.
        /// </summary>
        private string CombinePathSegments(string basePath, string relPath)
        {
            if (!string.IsNullOrEmpty(relPath))
            {
                char[] separator = { '\\' };
                string[] subpath = relPath.Split(separator);
                foreach (string segment in subpath)
                {
                    // Empty segments from leading, trailing or doubled backslashes are skipped,
                    // because Path.Combine discards the base when its second argument is rooted,
                    // and a lone "\" would count as rooted.
                    if (!string.IsNullOrEmpty(segment)) { basePath = Path.Combine(basePath, segment); }
                }
            }
            return basePath;
        }

        /// <summary>
        /// Writes one entry to the log file and also passes the message to AppendLog. The writer is
        /// created on the first call and kept in logStreamWriter, so later calls append to the same
        /// open file.
        /// </summary>
        public void LogWrite(string logMessage)
        {
            if (string.IsNullOrEmpty(logFilePath))
            {
                // With no path set, the log goes to EDB_Space_Calc\Log_File.log under the user's
                // temp folder. The path is stored, so later calls reuse it.
                logFilePath = CombinePathSegments(System.IO.Path.GetTempPath(), @"\EDB_Space_Calc\Log_File.log");
            }
            try
            {
                // This block runs only while no writer exists, so the delete and the timestamp
                // header happen once per writer and not on every message.
                if (logStreamWriter == null)
                {
                    // An existing file is removed first, so the log holds only entries from this
                    // writer. The directory is created before the file is opened, because opening
                    // fails if the folder is missing.
                    if (File.Exists(logFilePath)) { File.Delete(logFilePath); }
                    Directory.CreateDirectory(Path.GetDirectoryName(logFilePath));
                    FileStream fsm = new FileStream(logFilePath, FileMode.OpenOrCreate);
                    logStreamWriter = new StreamWriter(fsm);
                    logStreamWriter.WriteLine(DateTime.Now.ToString());
                }
                WriteLogEntry(logMessage, logStreamWriter);
            }
            catch (Exception) { }
            // This runs outside the try block, so the message still reaches AppendLog when the
            // file could not be opened or written.
            AppendLog(logMessage);
        }

        /// <summary>
        /// Each entry is the message, a dashed separator line and a blank line. Flushing after
        /// every entry puts it on disk at once rather than waiting until the writer is closed.
        /// </summary>
        private static void WriteLogEntry(string logMessage, TextWriter txtWriter)
        {
            try
            {
                txtWriter.WriteLine("{0}", logMessage);
                txtWriter.WriteLine("{0}", "--------------------------------------------------------------");
                txtWriter.WriteLine("{0}", "");
                txtWriter.Flush();
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Runs the esentutl tool from the system directory with /mh on the database file and scans
        /// its text output. It sets pageSize from the "Page Size" line and dbstate from the
        /// "Database state" line. Any failure, including a missing tool, leaves both fields as they
        /// were.
        /// </summary>
        public void esentutlInfo()
        {
            Process p = null;
            StreamReader strm = null;
            try
            {
                ProcessStartInfo proc = new ProcessStartInfo();
                proc.FileName = "esentutl";
                proc.WorkingDirectory = Environment.SystemDirectory;
                // Quotes are removed from the path so the whole path fits in one quoted argument
                // and can hold spaces. A null database gives an empty quoted argument.
                proc.Arguments = "/mh \"" + (this.database ?? "").Replace("\"", "") + "\" -!e2kcc";
                proc.UseShellExecute = false;
                proc.ErrorDialog = false;
                proc.CreateNoWindow = true;
                // Redirecting output needs UseShellExecute set to false. CreateNoWindow keeps a
                // console window from appearing.
                proc.RedirectStandardOutput = true;
                String result = "";
                p = Process.Start(proc);
                strm = p.StandardOutput;
                String line = null;
                do
                {
                    // ReadLine returns null once the tool closes its output, and that ends the
                    // loop.
                    line = strm.ReadLine();
                    if (line != null)
                    {
                        if (line.Contains("Page Size"))
                        {
                            // The value is whatever follows the last colon, trimmed. For example,
                            // "Page Size: 8192" yields "8192" and pageSize becomes 8192. Text that
                            // is not a number leaves pageSize unchanged.
                            int index = line.LastIndexOf(':');
                            result = line.Substring(index + 1);
                            result = result.Trim();
                            try
                            {
                                this.pageSize = Convert.ToInt32(result);
                            }
                            catch { }
                        }
                        if (line.Contains("Database state"))
                        {
                            int index = line.LastIndexOf(':');
                            result = line.Substring(index + 1);
                            result = result.Trim();
                            try
                            {
                                // The state is kept as the raw trimmed text after the last colon,
                                // with no parsing.
                                this.dbstate = result;
                            }
                            catch { }
                        }
                    }
                } while (strm != null && line != null);
                if (strm != null)
                {
                    strm.Close();
                    strm.Dispose();
                }
                try
                {
                    // Ends the process if it is still running. Kill throws when the process has
                    // already exited, and that exception is ignored.
                    p.Kill();
                }
                catch { }
            }
            catch { }
            finally
            {
                // A read error skips the close above, so the stream and the process are released
                // here in every case.
                if (strm != null)
                {
                    strm.Dispose();
                }
                if (p != null)
                {
                    p.Dispose();
                }
            }
        }

        /// <summary>
        /// Finds the one record whose key in the named index equals SeekId and reads the listed
        /// columns from it. It returns null when no record matches. The table is opened read-only
        /// and closed when the using block ends.
        /// </summary>
        public Esedb_Data_Rows ExtractMailBoxTableDataSingleRow(string Table_Name, List<ColumnInfo> ColInfo, bool seekable, string IndexColumnName, string SeekId)
        {
            Esedb_Data_Rows row = null;
            using (Table table = new Table((JET_SESID)this.Esedb_session, this.DatabaseId, Table_Name, OpenTableGrbit.ReadOnly))
            {
                List<Hashtable> rows = null;
                // Only this index is keyed by an integer. SeekId is parsed as a decimal number
                // here, and a value that does not parse becomes 0.
                if (IndexColumnName == "pr_ConversationIndex_2-0")
                {
                    Int64 index = 0;
                    try
                    {
                        index = Convert.ToInt64(SeekId);
                    }
                    catch { }
                    // Narrowing to int keeps only the low 32 bits in C#'s default unchecked
                    // context. For example, 4294967297 becomes 1.
                    int id = (int)index;
                    Api.JetSetCurrentIndex(this.Esedb_session, table, IndexColumnName);
                    Api.MakeKey(Esedb_session, table, id, MakeKeyGrbit.NewKey);
                }
                else
                {
                    // Every other index is keyed by bytes, so SeekId is treated as hex text and
                    // turned into the key bytes.
                    byte[] id = HexToBytes(SeekId);
                    Api.JetSetCurrentIndex(Esedb_session, table, IndexColumnName);
                    Api.MakeKey(Esedb_session, table, id, MakeKeyGrbit.NewKey);
                }
                // SeekEQ finds only an exact key match. With no match, row stays null and null is
                // returned.
                if (Api.TrySeek(Esedb_session, table, SeekGrbit.SeekEQ))
                {
                    row = new Esedb_Data_Rows();
                    rows = new List<Hashtable>();
                    // The list holds one hashtable per entry in ColInfo, in the same order, so
                    // callers can match results to columns by position.
                    foreach (ColumnInfo col in ColInfo)
                    {
                        Hashtable hash = getESERowData(col, table);
                        rows.Add(hash);
                    }
                    row.Rows = rows;
                }
            }
            return row;

        }

        /// <summary>
        /// Walks each index of the named table and wraps the index and each of its key segments in
        /// the library's holder types.
        /// </summary>
        public void GetTableIndexInfo(string table, string IndexColumnName)
        {
            foreach (var index in Api.GetTableIndexes(this.Esedb_session, this.DatabaseId, table))
            {
                Esedb_table_column_index esedb_Indexes = new Esedb_table_column_index();
                esedb_Indexes.index = index;
                List<Esedb_table_column_index_segment> segments = new List<Esedb_table_column_index_segment>();
                foreach (var seg in index.IndexSegments)
                {
                    Esedb_table_column_index_segment esedb_Indexes_segments = new Esedb_table_column_index_segment();
                    esedb_Indexes_segments.segment = seg;
                    segments.Add(esedb_Indexes_segments);
                }
            }
        }

        /// <summary>
        /// Reads one column of the cursor's current record and returns a hashtable with a single
        /// entry: the column name mapped to the value as text. It returns an empty table when the
        /// table, the column or the column name is null. A read error stores an empty string for
        /// that column.
        /// </summary>
        public Hashtable getESERowData(ColumnInfo col, Table table)
        {
            Hashtable result = new Hashtable();
            if (table != null && col != null)
            {
                JET_COLUMNID id = col.Columnid;
                string columnName = col.Name;
                if (columnName != null)
                {
                    // The column's ESENT type decides which typed read is used. Both Vista and
                    // base type constants appear as cases.
                    switch (col.Coltyp)
                    {
                        case JET_coltyp.Bit:
                            try
                            {
                                // A null bit column is read as false, so it comes back as "False"
                                // rather than empty.
                                bool columnValue = Api.RetrieveColumnAsBoolean(this.Esedb_session, table, id) ?? false;
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        // Both types are read as a signed 64-bit integer. A null value becomes
                        // "0".
                        case VistaColtyp.LongLong:
                        case JET_coltyp.Currency:
                            try
                            {
                                long columnValue = Api.RetrieveColumnAsInt64(this.Esedb_session, table, id) ?? 0;
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.IEEEDouble:
                            try
                            {
                                double columnValue = Api.RetrieveColumnAsDouble(this.Esedb_session, table, id) ?? 0.0;
                                // String.Format uses the current culture, so the decimal separator
                                // in float and double text depends on the machine's settings.
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.IEEESingle:
                            try
                            {
                                float columnValue = Api.RetrieveColumnAsFloat(this.Esedb_session, table, id) ?? 0.0F;
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.Long:
                            try
                            {
                                int columnValue = Api.RetrieveColumnAsInt32(this.Esedb_session, table, id) ?? 0;
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.LongText:
                            try
                            {
                                Encoding Encode = Encoding.Unicode;
                                // Code page 1200 is UTF-16 little-endian. Any other code page is
                                // read in that code page, such as 1252 for western text.
                                if ((int)col.Cp == 1200)
                                {
                                    Encode = Encoding.Unicode;
                                }
                                else
                                {
                                    Encode = Encoding.GetEncoding((int)col.Cp);
                                }
                                // A null long-text value becomes an empty string.
                                string columnValue = Api.RetrieveColumnAsString(this.Esedb_session, table, id, Encode) ?? "";
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.Text:
                            try
                            {
                                // Text columns use the same code-page rule as long-text columns.
                                Encoding Encode = Encoding.Unicode;
                                if ((int)col.Cp == 1200)
                                {
                                    Encode = Encoding.Unicode;
                                }
                                else
                                {
                                    Encode = Encoding.GetEncoding((int)col.Cp);
                                }
                                string columnValue = Api.RetrieveColumnAsString(this.Esedb_session, table, id, Encode) ?? "";
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.Short:
                            try
                            {
                                Int16 columnValue = Api.RetrieveColumnAsInt16(this.Esedb_session, table, id) ?? 0;
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", ""));
                            }
                            break;
                        case JET_coltyp.UnsignedByte:
                            try
                            {
                                // These nullable reads keep null. String.Format writes null as
                                // empty text, so a null byte, ushort, uint, GUID or date comes
                                // back as "".
                                Byte? columnValue = Api.RetrieveColumnAsByte(this.Esedb_session, table, id);
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case JET_coltyp.DateTime:
                            try
                            {
                              // When the stored Exchange version text is exactly "15", date
                              // columns are returned as the hex of their raw bytes and not
                              // converted to DateTime.
                              if(this.exchange_database_version == "15")
                                {
                                    byte[] data = Api.RetrieveColumn(Esedb_session, table, id);
                                    result.Add(columnName, string.Format("{0}", BytesToHex(data)));
                                }
                                else
                                {
                                    DateTime? columnValue = Api.RetrieveColumnAsDateTime(this.Esedb_session, table, id);
                                    result.Add(columnName, string.Format("{0}", columnValue));
                                }
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case VistaColtyp.UnsignedShort:
                            try
                            {
                                UInt16? columnValue = Api.RetrieveColumnAsUInt16(this.Esedb_session, table, id);
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case VistaColtyp.UnsignedLong:
                            try
                            {
                                UInt32? columnValue = Api.RetrieveColumnAsUInt32(this.Esedb_session, table, id);
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        case VistaColtyp.GUID:
                            try
                            {
                                Guid? columnValue = Api.RetrieveColumnAsGuid(this.Esedb_session, table, id);
                                result.Add(columnName, string.Format("{0}", columnValue));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                        // Any type without its own case, such as binary and long-binary columns,
                        // is returned as the hex of its raw bytes.
                        default:
                            try
                            {
                                byte[] data = Api.RetrieveColumn(Esedb_session, table, id);
                                result.Add(columnName, string.Format("{0}", BytesToHex(data)));
                            }
                            catch { result.Add(columnName, string.Format("{0}", "")); }
                            break;
                    }
                }
            }
            return result;

        }

        /// <summary>
        /// Reads the listed columns from many records of a table. When seekable is true, it seeks
        /// to SeekId and reads forward from there; otherwise it reads every record. It returns null
        /// if the table cannot be opened. Otherwise it returns the records read before any failure,
        /// which can be an empty list.
        /// </summary>
        public List<Esedb_Data_Rows> ExtractMailBoxTableData(string Table_Name, List<ColumnInfo> ColInfo, bool seekable, string IndexColumnName, string SeekId)
        {
            List<Esedb_Data_Rows> row = null;
            try
            {
                using (Table table = new Table((JET_SESID)this.Esedb_session, this.DatabaseId, Table_Name, OpenTableGrbit.ReadOnly))
                {
                    try
                    {
                        List<Hashtable> rows = null;
                        row = new List<Esedb_Data_Rows>();
                        if (seekable)
                        {
                            try
                            {
                                Api.JetSetTableSequential(this.Esedb_session, table, SetTableSequentialGrbit.None);
                                byte[] data = HexToBytes(SeekId);
                                Api.JetSetCurrentIndex(Esedb_session, table, IndexColumnName);
                                Api.MakeKey(Esedb_session, table, data, MakeKeyGrbit.NewKey);
                                // SeekGE lands on the first key at or after SeekId. From there,
                                // the loop reads every record up to the end of the index. The only
                                // check on which records are kept is the message-id filter below.
                                if (Api.TrySeek(Esedb_session, table, SeekGrbit.SeekGE))
                                {
                                    ColumnInfo column = null;
                                    try
                                    {
                                        // For the message-id index, the MessageID column is found
                                        // among the requested columns so each record can be
                                        // checked against SeekId. If that column is not listed, no
                                        // filter is applied.
                                        if (IndexColumnName == "idx_message_id")
                                        {
                                            foreach (ColumnInfo col in ColInfo)
                                            {
                                                if (col.Name == "MessageID")
                                                {
                                                    column = col;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    catch { }
                                    // The do-while handles the record the seek landed on before
                                    // TryMoveNext advances the cursor.
                                    do
                                    {
                                        Esedb_Data_Rows result = new Esedb_Data_Rows();
                                        rows = new List<Hashtable>();
                                        bool recordValid = true;
                                        try
                                        {
                                            if (IndexColumnName == "idx_message_id" && column!=null)
                                            {
                                                Hashtable valrow = getESERowData(column, table);
                                                String val = "";
                                                foreach(string key in valrow.Keys)
                                                {
                                                    if(key == "MessageID")
                                                    {
                                                        val = string.Format("{0}", valrow[key]);
                                                        break;
                                                    }
                                                }
                                                // The comparison is on the formatted text of the
                                                // MessageID value, so a record is kept only when
                                                // that text equals SeekId exactly.
                                                if (val != SeekId)
                                                {
                                                    recordValid = false;
                                                }
                                            }
                                        }
                                        catch { }
                                        try
                                        {
                                            // A record that fails the filter is skipped, but the
                                            // loop keeps moving forward, so later matching records
                                            // are still collected.
                                            if (recordValid)
                                            {
                                                foreach (ColumnInfo col in ColInfo)
                                                {
                                                    Hashtable hash = getESERowData(col, table);
                                                    rows.Add(hash);
                                                }
                                                result.Rows = rows;
                                                row.Add(result);
                                            }
                                        }
                                        catch { }
                                    } while (Api.TryMoveNext(Esedb_session, table));
                                }
                            }
                            catch { }
                        }
                        else
                        {
                            try
                            {
                                Api.JetSetTableSequential(this.Esedb_session, table, Microsoft.Isam.Esent.Interop.SetTableSequentialGrbit.None);
                                // MoveBeforeFirst places the cursor ahead of the first record, so
                                // the first TryMoveNext lands on it and the loop reads every
                                // record in the current index order.
                                Api.MoveBeforeFirst(Esedb_session, table);
                                while (Api.TryMoveNext(Esedb_session, table))
                                {
                                    try
                                    {
                                        Esedb_Data_Rows result = new Esedb_Data_Rows();
                                        rows = new List<Hashtable>();
                                        foreach (ColumnInfo col in ColInfo)
                                        {
                                            Hashtable hash = getESERowData(col, table);
                                            rows.Add(hash);
                                        }
                                        result.Rows = rows;
                                        row.Add(result);
                                    }
                                    catch { }
                                }
                                // Clears the sequential-scan hint set before the scan. It is
                                // skipped if an exception leaves the try block first.
                                Api.JetResetTableSequential(Esedb_session, table, Microsoft.Isam.Esent.Interop.ResetTableSequentialGrbit.None);
                            }
                            catch { }
                        }
                    }
                    catch { }
                }
            }
            catch { }
            // The list holds one Esedb_Data_Rows per record read, each carrying one hashtable per
            // requested column.
            return row;
        }
    }
}
