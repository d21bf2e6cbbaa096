/*
 * Reads tables from an ESE database through the ManagedEsent interop API and writes them out as
 * text, and provides helpers for message bodies. getTableList lists the table names and derives a
 * zero-padded id from each dash-separated name. It also sets the shared database_type,
 * exchange_database_version and EseTableList fields. ExtractTableDataSingleRow reads
 * exchange_database_version, so its DateTime output depends on getTableList having run first.
 * ExtractTableData writes every row as "!!!"-separated fields under a header line, while
 * ExtractTableDataSingleRow seeks one row by a hex key and writes "Name: value" lines; both turn a
 * failed column read into an empty or NULL cell. The private static helpers match text against
 * lists, pull text between tags, test for matching tag pairs, and decompress a hex-encoded body
 * and turn it into plain text through temporary files.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Isam.Esent.Interop;
using Microsoft.Isam.Esent.Interop.Vista;
using System.Text;
using Aspose.Words;
using dramezo;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Seeks the single row whose key in the index named IndexColumnName equals the bytes of
        /// header_id, and appends it to "&lt;Table_Name&gt;-&lt;header_id&gt;.eselog" under the
        /// startup folder, one "Name: value" line per column. If no row matches, the file is still
        /// opened and closed, so it can be created empty. Only failures in opening the file,
        /// reading the column list or opening the table reach the outer catch. Errors during the
        /// seek or the column reads are swallowed by the inner catches.
        /// </summary>
        public void ExtractTableDataSingleRow(Session session, JET_DBID dbid, string Table_Name, string folder, string header_id, string IndexColumnName)
        {
            // folder is appended straight to Application.StartupPath with no separator added, so
            // it must begin with one; "\\Logs" gives "<startup>\\Logs".
            if (!Directory.Exists(Application.StartupPath + folder))
            {
                Directory.CreateDirectory(Application.StartupPath + folder);
            }
            // Declared outside the try so the finally block can close it whichever path the method
            // takes.
            StreamWriter write = null;
            try
            {
                // The true argument opens the file in append mode, so repeated calls for the same
                // table and id add to the file instead of replacing it.
                write = new StreamWriter(Application.StartupPath + folder + "\\" + Table_Name + "-" + header_id + ".eselog", true);//open file to write values
                
                List<Func<JET_SESID, JET_TABLEID, string>> columnretrievers = new List<Func<JET_SESID, JET_TABLEID, string>>();//create for to retrieve column names
                List<string> heade = new List<string>();

                // table_grade fixes the column order, and the retrieval loop below walks the same
                // sequence, so the output lines follow the table's column metadata order.
                var table_grade = Api.GetTableColumns(session, dbid, Table_Name); //get column names

                foreach (var drive in table_grade)//loop to add column names to list
                {
                    heade.Add(drive.Name);
                }


                // Opened read-only and disposed by the using block, including when the seek or a
                // column read throws.
                using (var table3 = new Table(session, dbid, Table_Name, OpenTableGrbit.ReadOnly))//open table to run query
                {
                    try
                    {
                        
                        // A header_id that HexToBytes rejects throws here and is swallowed by the
                        // catch below, so nothing is written for it.
                        byte[] converted_number = HexToBytes(header_id);

                        // The index has to be current before MakeKey, because the key is built
                        // against it; NewKey starts a fresh key whose first key column gets these
                        // bytes.
                        Api.JetSetCurrentIndex(Esedb_session, table3, IndexColumnName);
                        Api.MakeKey(Esedb_session, table3, converted_number, MakeKeyGrbit.NewKey);
                        // SeekEQ needs an exact key match, and TrySeek returns false instead of
                        // throwing when there is none, which skips all output for this call.
                        if (Api.TrySeek(Esedb_session, table3, SeekGrbit.SeekEQ))
                        {
                            List<string> columnsValues = null;

                            try
                            {
                                // Holds one "Name: value" string per column, in table_grade order.
                                columnsValues = new List<string>();
                                
                               
                                // Each case catches its own failure, so one unreadable column adds
                                // a blank entry and the rest of the row is still written.
                                foreach (ColumnInfo columnInfo in table_grade)//loop to identify column name and to create function to retrieve column value using column type
                                {
                                    var columnid = columnInfo.Columnid;
                                    // VistaColtyp supplies the type codes that JET_coltyp has no
                                    // names for, such as 64-bit and unsigned integers and GUIDs.
                                    switch (columnInfo.Coltyp) 
                                    {
                                        // GetValueOrDefault turns a null Bit column into False, so
                                        // an unset flag prints the same as false; only a thrown
                                        // read prints NULL.
                                        case JET_coltyp.Bit: //for boolean values
                                            try
                                            {
                                                bool columnValue = Api.RetrieveColumnAsBoolean(Esedb_session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {"NULL"}");
                                            }
                                            break;

                                        // Currency shares the Int64 path, so the raw stored
                                        // integer is printed with no scaling applied.
                                        case JET_coltyp.Currency:
                                        case VistaColtyp.LongLong: //for long long values
                                            try
                                            {
                                                // GetValueOrDefault maps a null column to 0 here and
                                                // in the double, float, int and short cases below,
                                                // so null and zero print alike.
                                                long columnValue = Api.RetrieveColumnAsInt64(Esedb_session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.IEEEDouble: //for double values
                                            try
                                            {
                                                double columnValue = Api.RetrieveColumnAsDouble(Esedb_session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.IEEESingle: //for IEEESingle values
                                            try
                                            {
                                                float columnValue = Api.RetrieveColumnAsFloat(Esedb_session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.Long: //for Long values
                                            try
                                            {
                                                int columnValue = Api.RetrieveColumnAsInt32(Esedb_session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.Text: //for text values
                                            try
                                            {
                                                // Code page 1200 is UTF-16, so it is read as
                                                // Unicode. Every other code page is read in that
                                                // code page, such as 1252 for western text.
                                                Encoding encoding2 = (int)columnInfo.Cp == 1200 ? Encoding.Unicode : Encoding.GetEncoding((int)columnInfo.Cp);
                                                // The ?? "" turns a null column into an empty value,
                                                // the same text a failed read produces.
                                                var columnValue = Api.RetrieveColumnAsString(Esedb_session, table3, columnid, encoding2) ?? "";
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        // Uses the same code-page choice and null handling as the
                                        // Text case.
                                        case JET_coltyp.LongText: // for LongText values
                                            try
                                            {
                                                Encoding encoding2 = (int)columnInfo.Cp == 1200 ? Encoding.Unicode : Encoding.GetEncoding((int)columnInfo.Cp);
                                                var columnValue = Api.RetrieveColumnAsString(Esedb_session, table3, columnid, encoding2) ?? "";
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.Short: //for short values
                                            try
                                            {
                                                short columnValue = Api.RetrieveColumnAsInt16(Esedb_session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.UnsignedByte: //for UnsignedByte values
                                            try
                                            {
                                                // The nullable byte is interpolated directly, so a
                                                // null column prints as an empty value instead of 0;
                                                // the unsigned short, unsigned long, Guid and
                                                // converted DateTime cases behave the same way.
                                                byte? columnValue = Api.RetrieveColumnAsByte(Esedb_session, table3, columnid);
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case JET_coltyp.DateTime: //for DateTime values
                                            try
                                            {
                                                // getTableList stores this marker when a table name
                                                // matches its lower-cased test. With the marker set,
                                                // DateTime columns are written as the hex of their
                                                // raw bytes, unconverted. Without a prior
                                                // getTableList call the converted branch is always
                                                // taken.
                                                if (exchange_database_version == "Exchange 2003 or Below")
                                                {
                                                    byte[] columnValue = Api.RetrieveColumn(Esedb_session, table3, columnid);
                                                    columnsValues.Add($"{columnInfo.Name}: {BytesToHex(columnValue)}");
                                                }
                                                else
                                                {
                                                    // String interpolation formats the value with the
                                                    // current culture, so the date text depends on the
                                                    // machine's regional settings.
                                                    DateTime? columnValue = Api.RetrieveColumnAsDateTime(Esedb_session, table3, columnid);
                                                    columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                                }
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }

                                            break;

                                        case VistaColtyp.UnsignedShort: //for UnsignedShort values
                                            try
                                            {
                                                ushort? columnValue = Api.RetrieveColumnAsUInt16(Esedb_session, table3, columnid);
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }

                                            break;

                                        case VistaColtyp.UnsignedLong: //for UnsignedLong values
                                            try
                                            {
                                                uint? columnValue = Api.RetrieveColumnAsUInt32(Esedb_session, table3, columnid);
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;

                                        case VistaColtyp.GUID: //for Guid values
                                            try
                                            {
                                                // Guid prints in its default hyphenated form.
                                                Guid? columnValue = Api.RetrieveColumnAsGuid(Esedb_session, table3, columnid);
                                                columnsValues.Add($"{columnInfo.Name}: {columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }

                                            break;

                                        default://else part for other values like Binary, defalut values
                                            try
                                            {
                                                // Binary and every unlisted type are read as raw
                                                // bytes, hexed by BytesToHex and then passed through
                                                // HexToText; ExtractTableData writes only the hex
                                                // for the same columns.
                                                byte[] columnValue = Api.RetrieveColumn(Esedb_session, table3, columnid);
                                                columnsValues.Add($"{columnInfo.Name}: {HexToText(BytesToHex(columnValue))}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{columnInfo.Name}: {""}");
                                            }
                                            break;
                                    }
                                }
                                //write column name and values to file                                
                                {
                                    // Joining with line breaks makes the row a block of lines, one
                                    // per column, placed after any earlier output in the file.
                                    string row = string.Join(Environment.NewLine, columnsValues.ToArray());//join column names and values
                                    write.WriteLine(row);// write to logfile
                                }
                            }
                            catch { } //empty
                        }
                    }
                    catch { } //empty

                }
            }
            catch (Exception ex)
            {
                // Only the message is kept; the exception type and stack trace are not passed to
                // LogWrite.
                this.last_error_message = ex.Message;
                LogWrite(Resources.StringTable.GetErrorLogPrefix() + this.last_error_message);
            }
            finally
            {
                // write stays null when the StreamWriter constructor itself failed, so Close is
                // skipped in that case; otherwise closing also flushes the buffered lines.
                if (write != null)
                {
                    write.Close();
                }
            }
        }
        /// <summary>
        /// Dumps every row of Table_Name to "&lt;Table_Name&gt;.eselog" under the startup folder,
        /// with a header line of column names followed by one line per row. It scans in the table's
        /// primary index order and uses only the passed session. Unlike ExtractTableDataSingleRow,
        /// it ignores exchange_database_version. Because the file opens in append mode, a second
        /// call adds another header line and all rows again after the first dump.
        /// </summary>
        public void ExtractTableData(Session session, JET_DBID dbid, string Table_Name, string folder)
        {
            // One separator joins both the header and every data line, so field k of each row
            // lines up with the k-th column name.
            string valueseperator = "!!!";

            if (!Directory.Exists(Application.StartupPath + folder))
            {
                Directory.CreateDirectory(Application.StartupPath + folder);
            }
            StreamWriter write = null;
            try
            {
                write = new StreamWriter(Application.StartupPath + folder + "\\" + Table_Name + ".eselog", true);
                List<Func<JET_SESID, JET_TABLEID, string>> columnretrievers = new List<Func<JET_SESID, JET_TABLEID, string>>();//create for to retrieve column names
                List<string> heade = new List<string>();
                var table_grade = Api.GetTableColumns(session, dbid, Table_Name);// get column names
              
                foreach (var drive in table_grade)//loop to add column names to list
                {
                    heade.Add(drive.Name);
                }
                // Written before the table is opened, so the header is present even when the table
                // has no rows or the open fails.
                write.WriteLine(string.Join(valueseperator, heade.ToArray()));//join vcolumn names and place in 1st row

                using (var table3 = new Table(session, dbid, Table_Name, OpenTableGrbit.ReadOnly))//open table to run query
                {
                    try
                    {
                        // Sequential mode is a read-ahead hint for the full scan below;
                        // JetResetTableSequential undoes it after the loop.
                        Api.JetSetTableSequential(session, table3, SetTableSequentialGrbit.None);
                        // Placing the cursor before the first record lets the first TryMoveNext
                        // land on it; for an empty table TryMoveNext returns false at once and
                        // only the header remains.
                        Api.MoveBeforeFirst(session, table3);

                        List<string> columnsValues = null;

                        // TryMoveNext returns false after the last record, so the scan ends
                        // without an exception.
                        while (Api.TryMoveNext(session, table3))
                        {
                            // A failure outside the per-column catches drops only this record's
                            // line, and the scan carries on with the next record.
                            try
                            {
                                // A fresh list for each record, so values never carry over from
                                // the previous row.
                                columnsValues = new List<string>();

                                foreach (ColumnInfo columnInfo in table_grade)//loop to identify column name and to create function to retrieve column value using column type
                                {
                                    var columnid = columnInfo.Columnid;

                                    switch (columnInfo.Coltyp) 
                                    {
                                        case JET_coltyp.Bit: //for boolean values
                                            try
                                            {
                                                bool columnValue = Api.RetrieveColumnAsBoolean(session, table3, columnid).GetValueOrDefault();
                                                // Values are written bare with no column name; their
                                                // position in the line is what ties them to the
                                                // header.
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                // A thrown Bit read writes NULL, while every other
                                                // failed case below writes an empty field.
                                                columnsValues.Add($"{"NULL"}");
                                            }
                                            break;

                                        case JET_coltyp.Currency:
                                        case VistaColtyp.LongLong: //for long long values
                                            try
                                            {
                                                long columnValue = Api.RetrieveColumnAsInt64(session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;

                                        case JET_coltyp.IEEEDouble: //for double values
                                            try
                                            {
                                                // Doubles and floats are formatted with the current
                                                // culture, so the decimal separator may be a comma
                                                // on some systems.
                                                double columnValue = Api.RetrieveColumnAsDouble(session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;

                                        case JET_coltyp.IEEESingle: //for IEEESingle values
                                            try
                                            {
                                                float columnValue = Api.RetrieveColumnAsFloat(session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;

                                        case JET_coltyp.Long: //for Long values
                                            try
                                            {
                                                int columnValue = Api.RetrieveColumnAsInt32(session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;

                                        case JET_coltyp.Text: //for text values
                                            try
                                            {
                                                Encoding encoding2 = (int)columnInfo.Cp == 1200 ? Encoding.Unicode : Encoding.GetEncoding((int)columnInfo.Cp);
                                                var columnValue = Api.RetrieveColumnAsString(session, table3, columnid, encoding2) ?? "";
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }

                                            break;

                                        case JET_coltyp.LongText: // for LongText values
                                            try
                                            {
                                                Encoding encoding2 = (int)columnInfo.Cp == 1200 ? Encoding.Unicode : Encoding.GetEncoding((int)columnInfo.Cp);
                                                var columnValue = Api.RetrieveColumnAsString(session, table3, columnid, encoding2) ?? "";
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }

                                            break;

                                        case JET_coltyp.Short: //for short values
                                            try
                                            {
                                                short columnValue = Api.RetrieveColumnAsInt16(session, table3, columnid).GetValueOrDefault();
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }

                                            break;

                                        case JET_coltyp.UnsignedByte: //for UnsignedByte values
                                            try
                                            {
                                                byte? columnValue = Api.RetrieveColumnAsByte(session, table3, columnid);
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }

                                            break;

                                        case JET_coltyp.DateTime: //for DateTime values
                                            try
                                            {
                                                // Always converted here, with no raw-hex branch, and
                                                // formatted with the current culture.
                                                DateTime? columnValue = Api.RetrieveColumnAsDateTime(session, table3, columnid);
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;

                                        case VistaColtyp.UnsignedShort: //for UnsignedShort values
                                            try
                                            {
                                                ushort? columnValue = Api.RetrieveColumnAsUInt16(session, table3, columnid);
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }

                                            break;

                                        case VistaColtyp.UnsignedLong: //for UnsignedLong values
                                            try
                                            {
                                                uint? columnValue = Api.RetrieveColumnAsUInt32(session, table3, columnid);
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }

                                            break;

                                        case VistaColtyp.GUID: //for Guid values
                                            try
                                            {
                                                Guid? columnValue = Api.RetrieveColumnAsGuid(session, table3, columnid);
                                                columnsValues.Add($"{columnValue}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;

                                        default://else part for other values like Binary, defalut values
                                            try
                                            {
                                                byte[] columnValue = Api.RetrieveColumn(session, table3, columnid);
                                                // Only the BytesToHex string is written for Binary
                                                // and unlisted types, without the HexToText step of
                                                // the single-row dump.
                                                columnsValues.Add($"{BytesToHex(columnValue)}");
                                            }
                                            catch
                                            {
                                                columnsValues.Add($"{""}");
                                            }
                                            break;
                                    }
                                }

                                //write column values to file   
                                {
                                    // Exactly one line per record, with one field per column even
                                    // when reads failed, so field counts stay equal to the
                                    // header's.
                                    string row = string.Join(valueseperator, columnsValues.ToArray());//join column values
                                    write.WriteLine(row);// write to logfile
                                }
                            }
                            catch { } //empty
                        }

                        // Runs only when the loop ends normally; if something outside the
                        // per-record try throws, the catch below skips it and the using block
                        // still closes the table.
                        Api.JetResetTableSequential(session, table3, ResetTableSequentialGrbit.None);

                    }
                    catch { }    //empty              

                }

            }
            catch (Exception ex)
            {
                // Reached only when creating the writer, reading the columns, writing the header
                // or opening the table fails; later errors are swallowed by the inner catches.
                this.last_error_message = ex.Message;
                LogWrite(Resources.StringTable.GetErrorLogPrefix() + this.last_error_message);
            }
            finally
            {
                if (write != null)
                {
                    write.Close();//close string writer
                }
            }
        }

        /// <summary>
        /// Builds the list of tables offered for selection, stores it in EseTableList and returns
        /// it. The first entry is a prompt placeholder with no table_id, so real tables start at
        /// index 1. Along the way it sets database_type when an MSysObjects table is present, and
        /// exchange_database_version when a name matches the lower-cased marker test. A name whose
        /// processing throws is reported in a message box and left out of the list.
        /// </summary>
        public List<Esedb_table_info> getTableList()
        {
            List<Esedb_table_info> TableList = new List<Esedb_table_info>();

            LogWrite("Get List of ESEDB Data Tables - Started");

            Esedb_table_info Record = new Esedb_table_info();

            // Index 0 holds this prompt, so code that maps a selection back to EseTableList has to
            // account for it.
            Record.Table_Name = "Please Select a Table to Preview Data";

            TableList.Add(Record);

            // Uses the class's Esedb_session and DatabaseId, so the session must be open and the
            // database attached before this is called.
            foreach (string tableName in Api.GetTableNames(Esedb_session, DatabaseId))
            {
                try
                {
                    Esedb_table_info Record2 = new Esedb_table_info();

                    Record2.Table_Name = tableName;

                    // Only names containing a dash get a table_id; all others keep it unset.
                    if (tableName.Contains("-"))
                    {
                        // These substrings are matched case-sensitively. Such names carry one
                        // field before the first dash, so the id is built from fields 1 and 2;
                        // "Message-1A-2B" uses "1A" and "2B".
                        if (tableName.Contains("Message") || tableName.Contains("Attachment") || tableName.Contains("MailboxTable"))
                        {

                            // A name with fewer than three dash-separated fields throws on
                            // tableparts[2]; the catch below then shows the message and the table
                            // is not added.
                            string[] tableparts = tableName.Split('-');
                            string Part1 = tableparts[1];
                            int val1 = Part1.Length;


                            string Part2 = tableparts[2];
                            int val2 = Part2.Length;

                            int combinedcount = val1 + val2;


                            string zeros = "";

                            // The loops run (K - combinedcount + 1) times, where K is 14, 15 or 16
                            // for a first part of 1, 2 or 3 characters, so the padded id is 15, 16
                            // or 17 characters long. For example, "1A" and "2B" give combinedcount
                            // 4, twelve zeros and the 16-character "1A0000000000002B". If
                            // combinedcount exceeds K no zeros are added, and a first part of any
                            // other length gets none either.
                            if (val1 == 1)
                            {
                                for (int counter = 0; counter <= (14 - combinedcount); counter++)
                                {
                                    zeros += "0";
                                }
                            }
                            else if (val1 == 2)
                            {
                                for (int counter = 0; counter <= (15 - combinedcount); counter++)
                                {
                                    zeros += "0";
                                }
                            }
                            else if (val1 == 3)
                            {
                                for (int counter = 0; counter <= (16 - combinedcount); counter++)
                                {
                                    zeros += "0";
                                }
                            }

                            string header_id = Part1 + zeros + Part2;

                            // The one-character case is the one that pads to 15 characters, so
                            // this prefix brings it to 16: "1" and "2B" give twelve zeros and then
                            // a leading "0". An unpadded pair that happens to total 15 characters
                            // is prefixed as well.
                            if (header_id.Length == 15)
                            {
                                header_id = "0" + header_id;
                            }

                            Record2.table_id = header_id;
                        }
                        else
                        {
                            // Names without those substrings take fields 0 and 1, so a two-field
                            // name such as "1A-2B" is enough; the padding below is the same as in
                            // the branch above.
                            string[] tableparts = tableName.Split('-');
                            string Part1 = tableparts[0];
                            int val1 = Part1.Length;


                            string Part2 = tableparts[1];
                            int val2 = Part2.Length;

                            int combinedcount = val1 + val2;


                            string zeros = "";

                            if (val1 == 1)
                            {
                                for (int counter = 0; counter <= (14 - combinedcount); counter++)
                                {
                                    zeros += "0";
                                }
                            }
                            else if (val1 == 2)
                            {
                                for (int counter = 0; counter <= (15 - combinedcount); counter++)
                                {
                                    zeros += "0";
                                }
                            }
                            else if (val1 == 3)
                            {
                                for (int counter = 0; counter <= (16 - combinedcount); counter++)
                                {
                                    zeros += "0";
                                }
                            }

                            string header_id = Part1 + zeros + Part2;

                            if (header_id.Length == 15)
                            {
                                header_id = "0" + header_id;
                            }

                            Record2.table_id = header_id;
                        }
                    }
                    // Exact, case-sensitive match; this method only ever sets database_type and
                    // never resets it.
                    if (tableName == "MSysObjects")
                    {
                        database_type = "Information Store Database";
                    }
                    // ToLower makes this test case-insensitive; the value stored switches
                    // ExtractTableDataSingleRow to writing DateTime columns as raw hex.
                    if (tableName.ToLower().Contains("msexchangeid"))
                    {
                        exchange_database_version = "Exchange 2003 or Below";
                    }

                    LogWrite("Get List of ESEDB Data Tables - Below Table has been identified as valid, [" + Record2.Table_Name);

                    TableList.Add(Record2);
                }
                catch (Exception ex)
                {
                    // Shows a modal dialog and then continues with the next name, so the listing
                    // waits for the user on each failing table.
                    MessageBox.Show(ex.Message, "Captain! Error Detected!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }


            // Replaces EseTableList on every call instead of adding to it.
            EseTableList = TableList;

            return TableList;

        }

        /// <summary>
        /// Returns true if the text after the last "0x0000" or "\0\0" marker exactly matches an
        /// entry in list. For example, "ab0x0000Inbox" is reduced to "Inbox" before the
        /// check.
        /// </summary>
        private static bool IsInList(List<string> list, string text)
        {
            bool found = false;

            // Trimming is triggered only by "0x0000", tested without regard to case; a text
            // containing only "\0\0" is compared whole.
            if (text.ToLower().Contains("0x0000"))
            {
                string[] parts = text.Split(new string[] { "0x0000", "\0\0" }, StringSplitOptions.None);

                text = parts[parts.Length - 1];
            }


            // The loop does not stop at the first hit. Matching is exact and case-sensitive, and
            // an empty list returns false.
            foreach (string item in list)
            {
                if (item == text)
                {
                    found = true;
                }
            }


            return found;
        }

        /// <summary>
        /// Collects every distinct "&gt;...&lt;" run in text, in the order each is first found,
        /// with the delimiters kept because Value is used instead of group 1. The lazy pattern
        /// stops at the nearest '&lt;', and '.' does not cross line breaks. For example,
        /// "&lt;a&gt;x&lt;/a&gt;&lt;b&gt;y&lt;/b&gt;" yields "&gt;x&lt;", "&gt;&lt;" and
        /// "&gt;y&lt;", with "&gt;&lt;" taken from the gap between two adjacent tags.
        /// </summary>
        private static List<string> ExtractTextBetweenTags(string text)
        {
            Regex MyRegex = new Regex(@">(.*?)\<", RegexOptions.IgnoreCase);

            Match matchResult;

            List<string> OutPutValue = new List<string>();

            for (matchResult = MyRegex.Match(text); matchResult.Success; matchResult = matchResult.NextMatch())
            {
                // Duplicates are dropped by a linear Contains check on the list, which keeps
                // first-seen order.
                if (!OutPutValue.Contains(matchResult.Value))
                {
                    OutPutValue.Add(matchResult.Value);
                }
            }

            return OutPutValue;
        }
        /// <summary>
        /// Returns true when xmlContent holds at least one element whose closing tag repeats its
        /// opening name, such as "&lt;b&gt;hi&lt;/b&gt;" or "&lt;w:t x='1'&gt;a&lt;/w:t&gt;", with
        /// the content on one line. It returns false for null or empty input and for any text
        /// ending in "&lt;/0&gt;", even if other pairs match; "&lt;b&gt;a&lt;/i&gt;" has no pair
        /// and also gives false.
        /// </summary>
        private static bool ContainsTagPair(string xmlContent)
        {
            if (string.IsNullOrEmpty(xmlContent))
            {
                return false;
            }
            var tagPattern = new System.Text.RegularExpressions.Regex(@"<(?<tag>[\w:-]+)[^>]*>(?<content>.*?)</\k<tag>>");
            return tagPattern.IsMatch(xmlContent) && !xmlContent.EndsWith("</0>");
        }

        /// <summary>
        /// Decompresses a body stored as text in a cell. If toPlainText is true, the result is also
        /// converted to plain text. A decompression failure returns an empty string.
        /// </summary>
        private static string DecompressRtf(string cellValue, bool toPlainText)
        {
            // This conversion runs before either try block, so an exception from HexToByteArray
            // reaches the caller.
            byte[] compressedByteValue = HexToByteArray(cellValue);

            string body = "";

            try
            {
                try
                {
                    // A new Lzfu instance for each call; if Lzfu_decomress throws, the empty catch
                    // leaves body as "".
                    Lzfu lzf = new Lzfu();
                  
                    body = lzf.Lzfu_decomress(compressedByteValue);
                }
                catch
                {
                }

                try
                {
                    // An empty body skips conversion, so a failed decompression returns "" either
                    // way. ConvertDocumentToText catches its own errors and returns what it built
                    // so far, so a failed conversion can replace the decompressed text with an
                    // empty or partial result.
                    if (toPlainText && !string.IsNullOrEmpty(body))
                    {
                        body = ConvertDocumentToText(body);
                    }
                }
                catch
                {
                }
            }

            catch { }

            return body;
        }

        /// <summary>
        /// Turns RTF text into plain text by writing it to Output.rtf in the temp folder, loading
        /// it with Aspose.Words, saving it as text, and reading that file back line by line. The
        /// file names are fixed, so each call overwrites the files of the previous one. Null or
        /// empty input returns "", and any exception is swallowed with the text built so far
        /// returned.
        /// </summary>
        private static string ConvertDocumentToText(string InputValue)
        {

            string OutputValue = "";

            try
            {
                if (!string.IsNullOrEmpty(InputValue))
                {
                    string wordPath = Path.Combine(Path.GetTempPath(), "Output.docx");
                    string rtfPath = Path.Combine(Path.GetTempPath(), "Output.rtf");

                    // WriteAllText uses UTF-8 by default, and it overwrites any Output.rtf already
                    // in the temp folder.
                    File.WriteAllText(rtfPath, InputValue);

                    if (File.Exists(rtfPath))
                    {
                        Aspose.Words.Document doc = new Aspose.Words.Document(rtfPath);
                        // SaveFormat.Text writes plain text even though the path ends in .docx, so
                        // the file read back below holds text and not a Word package.
                        doc.Save(wordPath, Aspose.Words.SaveFormat.Text);
                    }


                    if (File.Exists(wordPath))
                    {
                        // ReadAllLines splits on any line ending and drops the terminators, which
                        // the loop below adds back as Environment.NewLine.
                        string[] lines = System.IO.File.ReadAllLines(wordPath);

                        if (lines != null)
                        {
                            foreach (var line in lines)
                            {
                                // An empty line becomes a bare line break, keeping paragraph
                                // spacing. A line containing the "<td style=\"width:" fragment is
                                // dropped entirely. Every other line is kept and followed by a
                                // line break, so the result ends with a newline whenever any line
                                // was kept.
                                if (string.IsNullOrEmpty(line))
                                {
                                    OutputValue = OutputValue + Environment.NewLine;
                                }
                                else if(!line.Contains("<td style=\"width:"))
                                {
                                    OutputValue = OutputValue + line;
                                    OutputValue = OutputValue + Environment.NewLine;
                                }
                            }
                        }


                    }

                }
            }
            catch
            { }

            return OutputValue;
        }

    }



}
