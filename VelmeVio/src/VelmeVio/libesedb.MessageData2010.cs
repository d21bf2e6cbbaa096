/*
 * Reads one stored message row from a mailbox database table and turns it into the message details
 * attached to a header object. The folder's table is looked up in one of two ways, depending on
 * database_type. A column list is then picked by the header's message_type, and the single row
 * whose key column equals message_header_id is read. If the row holds MIME content, it is written
 * to a file under tempPath and parsed for To, Cc and Bcc. Otherwise recipients are rebuilt from up
 * to three recipient columns, each passed through HexToText. Body text, attachment ids and an
 * appointment, task or contact record are then filled, mostly through ordered fallback chains
 * where the first non-empty value wins. The gathered ESEmessageInfo is stored on
 * objheader.messageInfo at the end.
 */
using Microsoft.Isam.Esent.Interop;
using Resources;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using dramezo;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// Fills objheader in place and returns nothing: message_to, message_cc, message_bcc,
        /// message_emlPath and messageInfo are the fields it may change. It relies on instance
        /// state set elsewhere: database_type, tempPath, Esedb_session and DatabaseId. A null
        /// objheader makes the whole method a no-op. Otherwise currentSelectedFolder is
        /// dereferenced, and objheader.message_type must be non-null because ToLower is called on
        /// it.
        /// </summary>
        public void ESELoadESE2010MessageData(MailBoxMessageHeader objheader, MailboxFolder currentSelectedFolder, Mailbox currentSelectedMailbox)
        {
            // The three body locals start null and get their values only from the body columns
            // further down. They exist so the raw column value can be tested after it is stored on
            // objmessageinfo.
            string htmlBody = null;
            string rtfBody = null;
            string textBody = null;
            // Every one of these locals is overwritten by a GetColumnValue or FormatTimestamp
            // result before the code reads it. They act as scratch values, so each fallback chain
            // can test the value it just read without reading back the field on the target object.
            string attachmentIds = StringTable.GetString1();
            string fullName = StringTable.GetString1();
            string displayAs = StringTable.GetString1();
            string fileAs1 = StringTable.GetString1();
            string fileAs2 = StringTable.GetString1();
            string email1 = StringTable.GetString1();
            string email2 = StringTable.GetString1();
            string displayAs2 = StringTable.GetString1();
            string state = StringTable.GetString1();
            string city = StringTable.GetString1();
            string country = StringTable.GetString1();
            string jobTitle = StringTable.GetString1();
            string mobileNo = StringTable.GetString1();
            string homeAddress = StringTable.GetString1();
            string businessStreet = StringTable.GetString1();
            string businessCountry = StringTable.GetString1();
            string businessPostalCode = StringTable.GetString1();
            string businessFax = StringTable.GetString1();
            string homePhone = StringTable.GetString1();
            string personalHomepage = StringTable.GetString1();
            string businessHomepage = StringTable.GetString1();
            string companyName = StringTable.GetString1();
            string businessAddress = StringTable.GetString1();
            string middleName = StringTable.GetString1();
            string lastName = StringTable.GetString1();
            string firstName = StringTable.GetString1();
            string businessPhone = StringTable.GetString1();
            string businessState = StringTable.GetString1();
            string businessCity = StringTable.GetString1();
            string initials = StringTable.GetString1();
            string homeStreet = StringTable.GetString1();
            string homeState = StringTable.GetString1();
            string homeCity = StringTable.GetString1();
            string homePostalCode = StringTable.GetString1();
            string homeCountry = StringTable.GetString1();
            string businessPhone2 = StringTable.GetString1();
            string categories = StringTable.GetString1();
            string titleNickName = StringTable.GetString1();
            string officeLocation = StringTable.GetString1();
            string nickname = StringTable.GetString1();
            string department = StringTable.GetString1();
            string suffix = StringTable.GetString1();
            string profession = StringTable.GetString1();
            string otherPhone = StringTable.GetString1();
            string otherFax = StringTable.GetString1();
            string homePhone2 = StringTable.GetString1();
            string followUpFlag = StringTable.GetString1();
            string email3 = StringTable.GetString1();
            string displayAs3 = StringTable.GetString1();
            string contactSubject = StringTable.GetString1();
            string showAs = StringTable.GetString1();
            string appointmentSubject = StringTable.GetString1();
            string timeZone = StringTable.GetString1();
            string location = StringTable.GetString1();
            string startTime = StringTable.GetString1();
            string endTime = StringTable.GetString1();
            // Set only on the MIME path; on the recipient-rebuild path it stays null and
            // objmessageinfo.MimeMessage is never assigned.
            Mime mimeMessage = null;
            // Collects addresses rebuilt from the recipient columns, without repeats as judged by
            // IsInList. It stays empty whenever the row holds MIME content, and the contact branch
            // later uses its first three entries as fallbacks for email1, email2 and email3.
            List<string> recipients = new List<string>();
            // Created before any lookup, so even when the table, column list or row cannot be
            // found, objheader still receives a non-null, mostly empty messageInfo at the end.
            ESEmessageInfo objmessageinfo = new ESEmessageInfo();
            if (objheader != null)
            {
                // A placeholder that is replaced by the resolved Table_Name once GetTableInfo
                // succeeds.
                string tableName = StringTable.GetString1();
                Esedb_table_info esedb_table_info = null;
                // The two database types name their tables differently. For one type, the prefix
                // from LoadString1040 is joined to the folder's table_name into a single name and
                // the second argument is GetString1. For the other, the prefix and the folder name
                // are passed as separate arguments.
                if (database_type == StringTable.LoadString804())
                {
                    tableName = StringTable.LoadString1040() + currentSelectedFolder.table_name;
                    esedb_table_info = GetTableInfo(tableName, StringTable.GetString1());
                }
                else
                {
                    esedb_table_info = GetTableInfo(StringTable.LoadString1040(), currentSelectedFolder.table_name);
                }
                // A null table info means no matching table, and everything below is skipped;
                // objheader then gets the empty objmessageinfo.
                if (esedb_table_info != null)
                {
                    // From here on, every lookup uses the name GetTableInfo reports instead of the
                    // one built above. That keeps the row read, the attachment save and the column
                    // list on the same table.
                    tableName = esedb_table_info.Table_Name;
                    List<ColumnInfo> columns = null;
                    // message_type is lowercased before each comparison, so the strings compared
                    // against must be lowercase to ever match. The four known types choose their
                    // own column list; any other type falls to the final else.
                    if (objheader.message_type.ToLower() == StringTable.LoadString897())
                    {
                        // The first branch and the final else both use MESSAGE_20032007_COLUMN, so
                        // an unrecognised type is read with the same columns as this first type.
                        columns = TableColumnList(tableName, DatabaseHeaderInfo.MESSAGE_20032007_COLUMN.Split(new char[] { ',' }));
                    }
                    else if (objheader.message_type.ToLower() == StringTable.LoadString899())
                    {
                        columns = TableColumnList(tableName, DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_CONTACT.Split(new char[] { ',' }));
                    }
                    else if (objheader.message_type.ToLower() == StringTable.GetText688())
                    {
                        columns = TableColumnList(tableName, DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_APPOINTMENT.Split(new char[] { ',' }));
                    }
                    else if (objheader.message_type.ToLower() == StringTable.GetText689())
                    {
                        columns = TableColumnList(tableName, DatabaseHeaderInfo.MESSAGE_20032007_COLUMN_TASK.Split(new char[] { ',' }));
                    }
                    else
                    {
                        columns = TableColumnList(tableName, DatabaseHeaderInfo.MESSAGE_20032007_COLUMN.Split(new char[] { ',' }));
                    }
                    // TableColumnList can yield null, and then no row is read and no field of
                    // objheader besides messageInfo changes.
                    if (columns != null)
                    {
                        // Reads the row whose key column, named by LoadString1041, equals
                        // message_header_id, asking only for the chosen columns. Every
                        // GetColumnValue call below reads from this result's Rows.
                        Esedb_Data_Rows esedb_Data_Rows = ExtractMailBoxTableDataSingleRow(tableName, columns, true, StringTable.LoadString1041(), objheader.message_header_id);
                        // This call works directly on Esedb_session and DatabaseId, passing the
                        // column name from LoadString1042 and the same key column and id.
                        ExtractTableDataSingleRow(Esedb_session, DatabaseId, tableName, StringTable.LoadString1042(), objheader.message_header_id, StringTable.LoadString1041());
                        // With no row data, bodies, attachments and type-specific records are all
                        // left unset.
                        if (esedb_Data_Rows != null)
                        {
                            // Each GetColumnValue call below takes a column key plus this list of
                            // Hashtables and supplies the value used for one field.
                            List<Hashtable> rows = esedb_Data_Rows.Rows;
                            if (rows != null)
                            {
                                // Whether this column is empty decides between the two ways
                                // recipients are found. Empty means rebuilding them from recipient
                                // columns; non-empty means writing the content to a file and
                                // parsing it with Mime.Parse.
                                string mimeContent = GetColumnValue(StringTable.LoadString902(), rows);
                                if (string.IsNullOrEmpty(mimeContent))
                                {
                                    // First of three recipient columns tried in order, each used
                                    // only when the ones before it produced no recipients.
                                    string recipientField = GetColumnValue(StringTable.LoadString903(), rows);
                                    if (!string.IsNullOrEmpty(recipientField))
                                    {
                                        // The column value goes through HexToText before
                                        // splitting. An empty result skips this column, leaving
                                        // recipients empty so the next column is tried.
                                        recipientField = HexToText(recipientField);
                                        if (!string.IsNullOrEmpty(recipientField))
                                        {
                                            // Split on four separator strings with
                                            // StringSplitOptions.None, so adjacent separators
                                            // yield empty pieces; the IsNullOrEmpty test below
                                            // discards them.
                                            string[] parts = recipientField.Split(new string[]
                                            {
                                                StringTable.LoadString904(),
                                                StringTable.LoadString905(),
                                                StringTable.LoadString906(),
                                                StringTable.LoadString907()
                                            }, StringSplitOptions.None);
                                            foreach (string part in parts)
                                            {
                                                if (!string.IsNullOrEmpty(part))
                                                {
                                                    // Each piece is normalised by replacing the
                                                    // LoadString908 string with the LoadString909 string
                                                    // before tags are looked for.
                                                    string entry = part.Replace(StringTable.LoadString908(), StringTable.LoadString909());
                                                    // The GetText488 string is dropped entirely when the
                                                    // piece contains the LoadString910 string, and
                                                    // replaced with the GetString65 string otherwise. So
                                                    // the same input character sequence can end up
                                                    // removed or substituted, depending on what else the
                                                    // piece holds.
                                                    if (entry.Contains(StringTable.LoadString910()))
                                                    {
                                                        entry = entry.Replace(StringTable.GetText488(), StringTable.GetString1());
                                                    }
                                                    else
                                                    {
                                                        entry = entry.Replace(StringTable.GetText488(), StringTable.GetString65());
                                                    }
                                                    if (!string.IsNullOrEmpty(entry))
                                                    {
                                                        // ExtractTextBetweenTags yields the candidate
                                                        // recipient strings for one piece; a null or empty
                                                        // list adds nothing.
                                                        List<string> matches = ExtractTextBetweenTags(entry);
                                                        if (matches != null && matches.Count != 0)
                                                        {
                                                            foreach (string match in matches)
                                                            {
                                                                // The check runs against every recipient gathered so
                                                                // far, including those from earlier parts of this
                                                                // field. A match is added only when
                                                                // IsInList returns false.
                                                                if (!string.IsNullOrEmpty(match) && !IsInList(recipients, match))
                                                                {
                                                                    // A candidate whose lowercase form contains the
                                                                    // LoadString911 marker is rewritten. The
                                                                    // LoadString909 string and the marker are each
                                                                    // replaced with the GetString2 string, then the
                                                                    // GetString3 string is appended unless the last
                                                                    // character already equals the GetText380 string.
                                                                    // Candidates without the marker are stored
                                                                    // unchanged.
                                                                    if (match.ToLower().Contains(StringTable.LoadString911()))
                                                                    {
                                                                        string address = match.Replace(StringTable.LoadString909(), StringTable.GetString2());
                                                                        address = address.Replace(StringTable.LoadString911(), StringTable.GetString2());
                                                                        if (address.Substring(address.Length - 1, 1) != StringTable.GetText380())
                                                                        {
                                                                            address += StringTable.GetString3();
                                                                        }
                                                                        // The rewritten address is stored, while the
                                                                        // duplicate test above was made against the
                                                                        // candidate before rewriting.
                                                                        recipients.Add(address);
                                                                    }
                                                                    else
                                                                    {
                                                                        // Stored exactly as ExtractTextBetweenTags returned
                                                                        // it.
                                                                        recipients.Add(match);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // The second recipient column is consulted only when the first
                                    // added nothing, for example when that column was empty or
                                    // HexToText returned empty. It is processed with the same
                                    // split, replace and tag rules as the first.
                                    if (recipients.Count == 0)
                                    {
                                        // Column named by LoadString912; the steps that follow
                                        // repeat the first column's handling step for step.
                                        recipientField = GetColumnValue(StringTable.LoadString912(), rows);
                                        if (!string.IsNullOrEmpty(recipientField))
                                        {
                                            recipientField = HexToText(recipientField);
                                            if (!string.IsNullOrEmpty(recipientField))
                                            {
                                                string[] parts = recipientField.Split(new string[]
                                                {
                                                    StringTable.LoadString904(),
                                                    StringTable.LoadString905(),
                                                    StringTable.LoadString906(),
                                                    StringTable.LoadString907()
                                                }, StringSplitOptions.None);
                                                foreach (string part in parts)
                                                {
                                                    if (!string.IsNullOrEmpty(part))
                                                    {
                                                        string entry = part.Replace(StringTable.LoadString908(), StringTable.LoadString909());
                                                        if (entry.Contains(StringTable.LoadString910()))
                                                        {
                                                            entry = entry.Replace(StringTable.GetText488(), StringTable.GetString1());
                                                        }
                                                        else
                                                        {
                                                            entry = entry.Replace(StringTable.GetText488(), StringTable.GetString65());
                                                        }
                                                        if (!string.IsNullOrEmpty(entry))
                                                        {
                                                            List<string> matches = ExtractTextBetweenTags(entry);
                                                            if (matches != null && matches.Count != 0)
                                                            {
                                                                foreach (string match in matches)
                                                                {
                                                                    if (!string.IsNullOrEmpty(match) && !IsInList(recipients, match))
                                                                    {
                                                                        if (match.ToLower().Contains(StringTable.LoadString911()))
                                                                        {
                                                                            string address = match.Replace(StringTable.LoadString909(), StringTable.GetString2());
                                                                            address = address.Replace(StringTable.LoadString911(), StringTable.GetString2());
                                                                            if (address.Substring(address.Length - 1, 1) != StringTable.GetText380())
                                                                            {
                                                                                address += StringTable.GetString3();
                                                                            }
                                                                            recipients.Add(address);
                                                                        }
                                                                        else
                                                                        {
                                                                            recipients.Add(match);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Third and last recipient column, LoadString913, again tried
                                    // only while recipients is still empty.
                                    if (recipients.Count == 0)
                                    {
                                        // If this column also yields nothing, recipients stays
                                        // empty and message_to keeps whatever value it had before
                                        // the call.
                                        recipientField = GetColumnValue(StringTable.LoadString913(), rows);
                                        if (!string.IsNullOrEmpty(recipientField))
                                        {
                                            recipientField = HexToText(recipientField);
                                            if (!string.IsNullOrEmpty(recipientField))
                                            {
                                                string[] parts = recipientField.Split(new string[]
                                                {
                                                    StringTable.LoadString904(),
                                                    StringTable.LoadString905(),
                                                    StringTable.LoadString906(),
                                                    StringTable.LoadString907()
                                                }, StringSplitOptions.None);
                                                foreach (string part in parts)
                                                {
                                                    if (!string.IsNullOrEmpty(part))
                                                    {
                                                        string entry = part.Replace(StringTable.LoadString908(), StringTable.LoadString909());
                                                        if (entry.Contains(StringTable.LoadString910()))
                                                        {
                                                            entry = entry.Replace(StringTable.GetText488(), StringTable.GetString1());
                                                        }
                                                        else
                                                        {
                                                            entry = entry.Replace(StringTable.GetText488(), StringTable.GetString65());
                                                        }
                                                        if (!string.IsNullOrEmpty(entry))
                                                        {
                                                            List<string> matches = ExtractTextBetweenTags(entry);
                                                            if (matches != null && matches.Count != 0)
                                                            {
                                                                foreach (string match in matches)
                                                                {
                                                                    if (!string.IsNullOrEmpty(match) && !IsInList(recipients, match))
                                                                    {
                                                                        if (match.ToLower().Contains(StringTable.LoadString911()))
                                                                        {
                                                                            string address = match.Replace(StringTable.LoadString909(), StringTable.GetString2());
                                                                            address = address.Replace(StringTable.LoadString911(), StringTable.GetString2());
                                                                            if (address.Substring(address.Length - 1, 1) != StringTable.GetText380())
                                                                            {
                                                                                address += StringTable.GetString3();
                                                                            }
                                                                            recipients.Add(address);
                                                                        }
                                                                        else
                                                                        {
                                                                            recipients.Add(match);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    // Joins all collected addresses with the GetString230
                                    // separator. For example, three entries A, B and C become A,
                                    // the separator, B, the separator, C, in the order they were
                                    // found.
                                    if (recipients.Count > 0)
                                    {
                                        objheader.message_to = string.Join(StringTable.GetString230(), recipients.ToArray());
                                    }
                                }
                                else
                                {
                                    // MIME path: tempPath must exist before the file can be
                                    // written, so it is created on demand.
                                    if (!Directory.Exists(tempPath))
                                    {
                                        Directory.CreateDirectory(tempPath);
                                    }
                                    // The file name is a fixed string appended to tempPath, so
                                    // every call writes to the same path. A later call replaces
                                    // the file named in an earlier header's message_emlPath.
                                    string emlPath = tempPath + StringTable.LoadString915();
                                    // Any leftover file from a previous message is removed before
                                    // the new content is written.
                                    if (File.Exists(emlPath))
                                    {
                                        File.Delete(emlPath);
                                    }
                                    // File.WriteAllText with no encoding argument writes the
                                    // string as UTF-8. Mime.Parse then reads that file rather than
                                    // the in-memory string.
                                    File.WriteAllText(emlPath, mimeContent);
                                    // A null result leaves message_emlPath and the address fields
                                    // untouched, although the file stays on disk.
                                    mimeMessage = Mime.Parse(emlPath);
                                    if (mimeMessage != null)
                                    {
                                        // The header keeps the file path and messageInfo keeps the
                                        // parsed object, so later code can reuse either without
                                        // parsing again.
                                        objheader.message_emlPath = emlPath;
                                        objmessageinfo.MimeMessage = mimeMessage;
                                        // To, Cc and Bcc are copied only when the parsed main
                                        // entity has them. A missing one leaves the header's
                                        // existing value in place instead of clearing it.
                                        if (mimeMessage.MainEntity.To != null)
                                        {
                                            objheader.message_to = mimeMessage.MainEntity.To.ToAddressListString();
                                        }
                                        if (mimeMessage.MainEntity.Cc != null)
                                        {
                                            objheader.message_cc = mimeMessage.MainEntity.Cc.ToAddressListString();
                                        }
                                        if (mimeMessage.MainEntity.Bcc != null)
                                        {
                                            objheader.message_bcc = mimeMessage.MainEntity.Bcc.ToAddressListString();
                                        }
                                    }
                                }
                                // All three body columns are stored raw first. Only the first
                                // non-empty one in the order HTML, RTF, text is then converted;
                                // the others keep their raw column values. For example, with HTML
                                // empty and RTF set, rtf_body is replaced by the DecompressRtf
                                // result while txt_body keeps the raw text column.
                                objmessageinfo.html_body = htmlBody = GetColumnValue(StringTable.LoadString916(), rows);
                                objmessageinfo.rtf_body = rtfBody = GetColumnValue(StringTable.LoadString917(), rows);
                                objmessageinfo.txt_body = textBody = GetColumnValue(StringTable.LoadString918(), rows);
                                if (!string.IsNullOrEmpty(htmlBody))
                                {
                                    // HTML wins whenever present; its value is replaced by the
                                    // HexToText result.
                                    objmessageinfo.html_body = HexToText(htmlBody);
                                }
                                else if (!string.IsNullOrEmpty(rtfBody))
                                {
                                    // Reached only when the HTML column is empty; rtf_body becomes
                                    // the DecompressRtf result of the raw column value.
                                    objmessageinfo.rtf_body = DecompressRtf(rtfBody, false);
                                }
                                else if (!string.IsNullOrEmpty(textBody))
                                {
                                    // Plain text is used as-is apart from removing every
                                    // occurrence of the GetText488 string.
                                    objmessageinfo.txt_body = textBody.Replace(StringTable.GetText488(), StringTable.GetString1());
                                }
                                else
                                {
                                    // When all three body columns are empty, the header's
                                    // short_body becomes the text body, so txt_body is never left
                                    // as just an empty column value here.
                                    objmessageinfo.txt_body = objheader.short_body;
                                }
                                // Attachment ids come from one column. They are built into a list
                                // only when that column is non-empty and messageInfo has no
                                // attachment list yet.
                                attachmentIds = GetColumnValue(StringTable.LoadString919(), rows);
                                if (!string.IsNullOrEmpty(attachmentIds) && objmessageinfo.message_attachments == null)
                                {
                                    // Three replacements normalise the raw value; the second turns
                                    // the LoadString922 string into the GetString230 string. The
                                    // result is then split on commas into one piece per
                                    // attachment.
                                    attachmentIds = attachmentIds.Replace(StringTable.LoadString920(), StringTable.LoadString921());
                                    attachmentIds = attachmentIds.Replace(StringTable.LoadString922(), StringTable.GetString230());
                                    attachmentIds = attachmentIds.Replace(StringTable.LoadString923(), StringTable.LoadString924());
                                    string[] attachmentParts = attachmentIds.Split(new char[] { ',' });
                                    List<clsAttachment> attachments = new List<clsAttachment>();
                                    foreach (string attachmentPart in attachmentParts)
                                    {
                                        // Pieces shorter than 16 characters are discarded and
                                        // longer ones are cut to their first 16. For example, a
                                        // 20-character piece yields its first 16 characters as the
                                        // id, while a 10-character piece is skipped.
                                        if (!string.IsNullOrEmpty(attachmentPart) && attachmentPart.Length >= 16)
                                        {
                                            clsAttachment attachment = new clsAttachment();
                                            attachment.attachment_id = attachmentPart.Substring(0, 16);
                                            attachments.Add(attachment);
                                        }
                                    }
                                    // Assigned even when no piece qualified, so a non-empty id
                                    // column always leaves a non-null, possibly empty list. That
                                    // list triggers SaveAttachmentsFromTable at the end.
                                    objmessageinfo.message_attachments = attachments;
                                }
                                // Appointment data is read only for the appointment type. This
                                // check stands alone, so the task and contact checks below are
                                // still evaluated afterwards.
                                if (objheader.message_type.ToLower() == StringTable.GetText688())
                                {
                                    clsAppointment appointment = new clsAppointment();
                                    // Time zone chain over five columns, LoadString925 to
                                    // LoadString929. Each is read only while the previous ones
                                    // gave null or empty; if the first is empty and the second
                                    // set, the second value is kept and columns three to five are
                                    // not read.
                                    appointment.appointment_timezone = (timeZone = GetColumnValue(StringTable.LoadString925(), rows));
                                    if (string.IsNullOrEmpty(timeZone))
                                    {
                                        appointment.appointment_timezone = (timeZone = GetColumnValue(StringTable.LoadString926(), rows));
                                    }
                                    if (string.IsNullOrEmpty(timeZone))
                                    {
                                        appointment.appointment_timezone = (timeZone = GetColumnValue(StringTable.LoadString927(), rows));
                                    }
                                    if (string.IsNullOrEmpty(timeZone))
                                    {
                                        appointment.appointment_timezone = (timeZone = GetColumnValue(StringTable.LoadString928(), rows));
                                    }
                                    if (string.IsNullOrEmpty(timeZone))
                                    {
                                        appointment.appointment_timezone = (timeZone = GetColumnValue(StringTable.LoadString929(), rows));
                                    }
                                    // Location chain over four columns, LoadString930 to
                                    // LoadString933, with the same first-non-empty rule.
                                    appointment.appointment_location = (location = GetColumnValue(StringTable.LoadString930(), rows));
                                    if (string.IsNullOrEmpty(location))
                                    {
                                        appointment.appointment_location = (location = GetColumnValue(StringTable.LoadString931(), rows));
                                    }
                                    if (string.IsNullOrEmpty(location))
                                    {
                                        appointment.appointment_location = (location = GetColumnValue(StringTable.LoadString932(), rows));
                                    }
                                    if (string.IsNullOrEmpty(location))
                                    {
                                        appointment.appointment_location = (location = GetColumnValue(StringTable.LoadString933(), rows));
                                    }
                                    // Subject has no column fallback here; an empty value is
                                    // replaced with the header's subject just before the
                                    // appointment is stored.
                                    appointment.appointment_subject = (appointmentSubject = GetColumnValue(StringTable.LoadString934(), rows));
                                    // Show-as chain over three columns, LoadString935 to
                                    // LoadString937.
                                    appointment.appointment_showas = (showAs = GetColumnValue(StringTable.LoadString935(), rows));
                                    if (string.IsNullOrEmpty(showAs))
                                    {
                                        appointment.appointment_showas = (showAs = GetColumnValue(StringTable.LoadString936(), rows));
                                    }
                                    if (string.IsNullOrEmpty(showAs))
                                    {
                                        appointment.appointment_showas = (showAs = GetColumnValue(StringTable.LoadString937(), rows));
                                    }
                                    // Start time tries ten columns: LoadString938, then
                                    // LoadString940 through LoadString948. Each raw value goes
                                    // through FormatTimestamp with the LoadString939 format before
                                    // the emptiness test. So a raw value that FormatTimestamp
                                    // turns into an empty string moves the chain on to the next
                                    // column, just like a missing one.
                                    appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString938(), rows));
                                    appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString940(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString941(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString942(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString943(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString944(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString945(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString946(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString947(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        appointment.appointment_start = (startTime = GetColumnValue(StringTable.LoadString948(), rows));
                                        appointment.appointment_start = (startTime = FormatTimestamp(startTime, StringTable.LoadString939()));
                                    }
                                    // End time follows the same read-then-format pattern over nine
                                    // columns, LoadString949 through LoadString957. The
                                    // LoadString950 column is also the first candidate for a
                                    // task's due date further down.
                                    appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString949(), rows));
                                    appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString950(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString951(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString952(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString953(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString954(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString955(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString956(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        appointment.appointment_end = (endTime = GetColumnValue(StringTable.LoadString957(), rows));
                                        appointment.appointment_end = (endTime = FormatTimestamp(endTime, StringTable.LoadString939()));
                                    }
                                    // Fallback to the header's subject, applied only after every
                                    // column read, so a non-empty subject column always takes
                                    // precedence.
                                    if (string.IsNullOrEmpty(appointment.appointment_subject))
                                    {
                                        appointment.appointment_subject = objheader.message_subject;
                                    }
                                    // The appointment object is attached even if every field ended
                                    // up empty.
                                    objmessageinfo.calendar = appointment;
                                }
                                // Task data is read only for the task type. The contact branch is
                                // joined to this check with else-if, so a row never gets both a
                                // task and a contact.
                                if (objheader.message_type.ToLower() == StringTable.GetText689())
                                {
                                    clsTask task = new clsTask();
                                    // Owner starts from the header's sender and falls back to
                                    // three columns in order: LoadString958, LoadString959, then
                                    // LoadString1043.
                                    task.task_owner = objheader.message_from;
                                    if (string.IsNullOrEmpty(task.task_owner))
                                    {
                                        task.task_owner = GetColumnValue(StringTable.LoadString958(), rows);
                                    }
                                    if (string.IsNullOrEmpty(task.task_owner))
                                    {
                                        task.task_owner = GetColumnValue(StringTable.LoadString959(), rows);
                                    }
                                    if (string.IsNullOrEmpty(task.task_owner))
                                    {
                                        task.task_owner = GetColumnValue(StringTable.LoadString1043(), rows);
                                    }
                                    // Category is a single column read with no fallback; the
                                    // contact branch reads the same column for its categories.
                                    task.task_category = GetColumnValue(StringTable.LoadString960(), rows);
                                    // Task start tries eight columns in order (LoadString961 to
                                    // LoadString964, then LoadString1044 to LoadString1047). Each
                                    // value is formatted with the LoadString939 format before it
                                    // is tested, so a value FormatTimestamp empties also moves on
                                    // to the next column.
                                    task.task_start = GetColumnValue(StringTable.LoadString961(), rows);
                                    task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString962(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString963(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString964(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString1044(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString1045(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString1046(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_start))
                                    {
                                        task.task_start = GetColumnValue(StringTable.LoadString1047(), rows);
                                        task.task_start = FormatTimestamp(task.task_start, StringTable.LoadString939());
                                    }
                                    // Due date tries five columns with the same read-then-format
                                    // rule, beginning with LoadString950, which the appointment
                                    // branch also uses for its end time.
                                    task.task_due = GetColumnValue(StringTable.LoadString950(), rows);
                                    task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
                                    if (string.IsNullOrEmpty(task.task_due))
                                    {
                                        task.task_due = GetColumnValue(StringTable.LoadString965(), rows);
                                        task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_due))
                                    {
                                        task.task_due = GetColumnValue(StringTable.LoadString1048(), rows);
                                        task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_due))
                                    {
                                        task.task_due = GetColumnValue(StringTable.LoadString1049(), rows);
                                        task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
                                    }
                                    if (string.IsNullOrEmpty(task.task_due))
                                    {
                                        task.task_due = GetColumnValue(StringTable.LoadString1050(), rows);
                                        task.task_due = FormatTimestamp(task.task_due, StringTable.LoadString939());
                                    }
                                    // Reminder is read from the LoadString945 column, one of the
                                    // appointment start candidates, and formatted with no
                                    // fallback.
                                    task.task_reminder = GetColumnValue(StringTable.LoadString945(), rows);
                                    task.task_reminder = FormatTimestamp(task.task_reminder, StringTable.LoadString939());
                                    // Subject order: its own column, then the header's subject,
                                    // then the LoadString1051 column. As a last step, two columns
                                    // are joined with the LoadString1053 separator between them.
                                    task.task_subject = GetColumnValue(StringTable.LoadString934(), rows);
                                    if (string.IsNullOrEmpty(task.task_subject))
                                    {
                                        task.task_subject = objheader.message_subject;
                                    }
                                    if (string.IsNullOrEmpty(task.task_subject))
                                    {
                                        task.task_subject = GetColumnValue(StringTable.LoadString1051(), rows);
                                    }
                                    if (string.IsNullOrEmpty(task.task_subject))
                                    {
                                        // In C# string concatenation a null operand contributes
                                        // nothing. If both columns are null the result is just the
                                        // separator, and if one is missing the other appears with
                                        // the separator on one side.
                                        task.task_subject = GetColumnValue(StringTable.LoadString1052(), rows) + StringTable.LoadString1053() + GetColumnValue(StringTable.LoadString1054(), rows);
                                    }
                                    // The task object is attached whatever its fields hold.
                                    objmessageinfo.task = task;
                                }
                                else if (objheader.message_type.ToLower() == StringTable.LoadString899())
                                {
                                    // Every contact field is read independently. A field with no
                                    // fallback chain stays as GetColumnValue returned it,
                                    // possibly null or empty.
                                    clsContact contact = new clsContact();
                                    // Full name tries LoadString966, then LoadString967.
                                    contact.fullname = (fullName = GetColumnValue(StringTable.LoadString966(), rows));
                                    if (string.IsNullOrEmpty(fullName))
                                    {
                                        contact.fullname = (fullName = GetColumnValue(StringTable.LoadString967(), rows));
                                    }
                                    // The contact subject reads LoadString934, the same column key
                                    // used for appointment and task subjects.
                                    contact.subject = (contactSubject = GetColumnValue(StringTable.LoadString934(), rows));
                                    // Display name tries four columns; the last one,
                                    // LoadString971, is also the final candidate in the email1
                                    // chain.
                                    contact.display_as = (displayAs = GetColumnValue(StringTable.LoadString968(), rows));
                                    if (string.IsNullOrEmpty(displayAs))
                                    {
                                        contact.display_as = (displayAs = GetColumnValue(StringTable.LoadString969(), rows));
                                    }
                                    if (string.IsNullOrEmpty(displayAs))
                                    {
                                        contact.display_as = (displayAs = GetColumnValue(StringTable.LoadString970(), rows));
                                    }
                                    if (string.IsNullOrEmpty(displayAs))
                                    {
                                        contact.display_as = (displayAs = GetColumnValue(StringTable.LoadString971(), rows));
                                    }
                                    // file_as2 is filled only when file_as1 is empty, and then
                                    // from the LoadString934 subject column. When file_as1 has a
                                    // value, file_as2 stays at whatever clsContact gives it.
                                    contact.file_as1 = (fileAs1 = GetColumnValue(StringTable.LoadString972(), rows));
                                    if (string.IsNullOrEmpty(fileAs1))
                                    {
                                        contact.file_as2 = (fileAs2 = GetColumnValue(StringTable.LoadString934(), rows));
                                    }
                                    // email1 walks a fixed list of column keys and stops at the
                                    // first non-empty value. It starts with LoadString973 and ends
                                    // with LoadString1055 and LoadString971. If every column is
                                    // empty, the first rebuilt recipient can still fill it near
                                    // the end of this branch.
                                    contact.email1 = (email1 = GetColumnValue(StringTable.LoadString973(), rows));
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString974(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString975(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString976(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString977(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString978(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString979(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString974(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString976(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString980(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString1055(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email1))
                                    {
                                        contact.email1 = (email1 = GetColumnValue(StringTable.LoadString971(), rows));
                                    }
                                    // email2 chain over seven columns, starting with LoadString981
                                    // and ending with LoadString984. It shares LoadString959 with
                                    // the task owner chain and LoadString978 and LoadString979
                                    // with the email1 chain.
                                    contact.email2 = (email2 = GetColumnValue(StringTable.LoadString981(), rows));
                                    if (string.IsNullOrEmpty(email2))
                                    {
                                        contact.email2 = (email2 = GetColumnValue(StringTable.LoadString959(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email2))
                                    {
                                        contact.email2 = (email2 = GetColumnValue(StringTable.LoadString982(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email2))
                                    {
                                        contact.email2 = (email2 = GetColumnValue(StringTable.LoadString983(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email2))
                                    {
                                        contact.email2 = (email2 = GetColumnValue(StringTable.LoadString979(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email2))
                                    {
                                        contact.email2 = (email2 = GetColumnValue(StringTable.LoadString978(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email2))
                                    {
                                        contact.email2 = (email2 = GetColumnValue(StringTable.LoadString984(), rows));
                                    }
                                    // email3 reads LoadString985 here. Its single fallback,
                                    // LoadString991, is applied further down after display_as2 is
                                    // filled; the chains are independent, so this order does not
                                    // change any result.
                                    contact.email3 = (email3 = GetColumnValue(StringTable.LoadString985(), rows));
                                    // Birthday and anniversary go through FormatTimestamp only
                                    // when the raw value is non-empty, and there is no further
                                    // fallback afterwards.
                                    contact.birthday = GetColumnValue(StringTable.LoadString986(), rows);
                                    if (!string.IsNullOrEmpty(contact.birthday))
                                    {
                                        contact.birthday = FormatTimestamp(contact.birthday, StringTable.LoadString939());
                                    }
                                    contact.anniversary = GetColumnValue(StringTable.LoadString987(), rows);
                                    if (!string.IsNullOrEmpty(contact.anniversary))
                                    {
                                        contact.anniversary = FormatTimestamp(contact.anniversary, StringTable.LoadString939());
                                    }
                                    // Second display name chain over LoadString988, LoadString989
                                    // and LoadString990.
                                    contact.display_as2 = (displayAs2 = GetColumnValue(StringTable.LoadString988(), rows));
                                    if (string.IsNullOrEmpty(displayAs2))
                                    {
                                        contact.display_as2 = (displayAs2 = GetColumnValue(StringTable.LoadString989(), rows));
                                    }
                                    if (string.IsNullOrEmpty(displayAs2))
                                    {
                                        contact.display_as2 = (displayAs2 = GetColumnValue(StringTable.LoadString990(), rows));
                                    }
                                    if (string.IsNullOrEmpty(email3))
                                    {
                                        contact.email3 = (email3 = GetColumnValue(StringTable.LoadString991(), rows));
                                    }
                                    // The third display name, state, city, country and job title
                                    // are single-column reads with no fallback.
                                    contact.displayas3 = (displayAs3 = GetColumnValue(StringTable.LoadString992(), rows));
                                    contact.state = (state = GetColumnValue(StringTable.LoadString993(), rows));
                                    contact.city = (city = GetColumnValue(StringTable.LoadString994(), rows));
                                    contact.country = (country = GetColumnValue(StringTable.LoadString995(), rows));
                                    contact.job_title = (jobTitle = GetColumnValue(StringTable.LoadString996(), rows));
                                    contact.mobile_no = (mobileNo = GetColumnValue(StringTable.LoadString997(), rows));
                                    if (string.IsNullOrEmpty(mobileNo))
                                    {
                                        contact.mobile_no = (mobileNo = GetColumnValue(StringTable.LoadString997(), rows));
                                    }
                                    // Home address chain over three columns, LoadString998 to
                                    // LoadString1000.
                                    contact.home_address = (homeAddress = GetColumnValue(StringTable.LoadString998(), rows));
                                    if (string.IsNullOrEmpty(homeAddress))
                                    {
                                        contact.home_address = (homeAddress = GetColumnValue(StringTable.LoadString999(), rows));
                                    }
                                    if (string.IsNullOrEmpty(homeAddress))
                                    {
                                        contact.home_address = (homeAddress = GetColumnValue(StringTable.LoadString1000(), rows));
                                    }
                                    // Home street tries LoadString1001, then LoadString1002; the
                                    // other home address parts and home phone that follow read one
                                    // or two columns.
                                    contact.home_address_street = (homeStreet = GetColumnValue(StringTable.LoadString1001(), rows));
                                    if (string.IsNullOrEmpty(homeStreet))
                                    {
                                        contact.home_address_street = (homeStreet = GetColumnValue(StringTable.LoadString1002(), rows));
                                    }
                                    contact.home_address_state = (homeState = GetColumnValue(StringTable.LoadString1003(), rows));
                                    contact.home_address_city = (homeCity = GetColumnValue(StringTable.LoadString1004(), rows));
                                    contact.home_address_postal_code = (homePostalCode = GetColumnValue(StringTable.LoadString1005(), rows));
                                    contact.home_address_country = (homeCountry = GetColumnValue(StringTable.LoadString1006(), rows));
                                    contact.home_phone = (homePhone = GetColumnValue(StringTable.LoadString1007(), rows));
                                    if (string.IsNullOrEmpty(homePhone))
                                    {
                                        contact.home_phone = (homePhone = GetColumnValue(StringTable.LoadString1008(), rows));
                                    }
                                    // Business address and street are single reads; business city
                                    // and state each have one fallback column.
                                    contact.business_address = (businessAddress = GetColumnValue(StringTable.LoadString1009(), rows));
                                    contact.business_street = (businessStreet = GetColumnValue(StringTable.LoadString1010(), rows));
                                    contact.business_city = (businessCity = GetColumnValue(StringTable.LoadString1011(), rows));
                                    if (string.IsNullOrEmpty(businessCity))
                                    {
                                        contact.business_city = (businessCity = GetColumnValue(StringTable.LoadString1012(), rows));
                                    }
                                    contact.business_state = (businessState = GetColumnValue(StringTable.LoadString1013(), rows));
                                    if (string.IsNullOrEmpty(businessState))
                                    {
                                        contact.business_state = (businessState = GetColumnValue(StringTable.LoadString1014(), rows));
                                    }
                                    // Business postal code has a fallback spread over two places:
                                    // LoadString1016 right after the first read, then
                                    // LoadString1019 after the country chain. The country read
                                    // does not affect it.
                                    contact.business_postal_code = (businessPostalCode = GetColumnValue(StringTable.LoadString1015(), rows));
                                    if (string.IsNullOrEmpty(businessPostalCode))
                                    {
                                        contact.business_postal_code = (businessPostalCode = GetColumnValue(StringTable.LoadString1016(), rows));
                                    }
                                    contact.business_country = (businessCountry = GetColumnValue(StringTable.LoadString1017(), rows));
                                    if (string.IsNullOrEmpty(businessCountry))
                                    {
                                        contact.business_country = (businessCountry = GetColumnValue(StringTable.LoadString1018(), rows));
                                    }
                                    if (string.IsNullOrEmpty(businessPostalCode))
                                    {
                                        contact.business_postal_code = (businessPostalCode = GetColumnValue(StringTable.LoadString1019(), rows));
                                    }
                                    // Business phones, fax, both homepages, company and the name
                                    // parts below are single-column reads, left as GetColumnValue
                                    // returned them.
                                    contact.business_phone = (businessPhone = GetColumnValue(StringTable.LoadString1020(), rows));
                                    contact.business_phone2 = (businessPhone2 = GetColumnValue(StringTable.LoadString1021(), rows));
                                    contact.business_fax_number = (businessFax = GetColumnValue(StringTable.LoadString1022(), rows));
                                    contact.personal_homepage = (personalHomepage = GetColumnValue(StringTable.LoadString1023(), rows));
                                    contact.business_homepage = (businessHomepage = GetColumnValue(StringTable.LoadString1024(), rows));
                                    contact.company_name = (companyName = GetColumnValue(StringTable.LoadString1025(), rows));
                                    contact.title_nick_name = (titleNickName = GetColumnValue(StringTable.LoadString1026(), rows));
                                    contact.nickname = (nickname = GetColumnValue(StringTable.LoadString1027(), rows));
                                    contact.initials = (initials = GetColumnValue(StringTable.LoadString1028(), rows));
                                    contact.middle_name = (middleName = GetColumnValue(StringTable.LoadString1029(), rows));
                                    contact.last_name = (lastName = GetColumnValue(StringTable.LoadString1030(), rows));
                                    contact.first_name = (firstName = GetColumnValue(StringTable.LoadString1031(), rows));
                                    contact.suffix = (suffix = GetColumnValue(StringTable.LoadString1032(), rows));
                                    contact.categories = (categories = GetColumnValue(StringTable.LoadString960(), rows));
                                    contact.office_location = (officeLocation = GetColumnValue(StringTable.LoadString1033(), rows));
                                    contact.department = (department = GetColumnValue(StringTable.LoadString1034(), rows));
                                    contact.profession = (profession = GetColumnValue(StringTable.LoadString1035(), rows));
                                    // Other phone is a single read; other fax falls back from
                                    // LoadString1037 to LoadString1056.
                                    contact.otherphoneno = (otherPhone = GetColumnValue(StringTable.LoadString1036(), rows));
                                    contact.otherfaxno = (otherFax = GetColumnValue(StringTable.LoadString1037(), rows));
                                    if (string.IsNullOrEmpty(otherFax))
                                    {
                                        contact.otherfaxno = (otherFax = GetColumnValue(StringTable.LoadString1056(), rows));
                                    }
                                    // Second home phone and the follow-up flag are single reads
                                    // with no fallback.
                                    contact.homephone2 = (homePhone2 = GetColumnValue(StringTable.LoadString1038(), rows));
                                    contact.fallowupflag = (followUpFlag = GetColumnValue(StringTable.LoadString1039(), rows));
                                    // Recipients rebuilt earlier fill empty email slots by
                                    // position: entry 0 for email1, entry 1 for email2, entry 2
                                    // for email3. For example, with two recipients and all three
                                    // email chains empty, email1 and email2 are filled and email3
                                    // stays empty. On the MIME path recipients is empty, so
                                    // nothing is filled.
                                    if (string.IsNullOrEmpty(email1) && recipients.Count > 0)
                                    {
                                        contact.email1 = recipients[0];
                                    }
                                    if (string.IsNullOrEmpty(email2) && recipients.Count > 1)
                                    {
                                        contact.email2 = recipients[1];
                                    }
                                    if (string.IsNullOrEmpty(email3) && recipients.Count > 2)
                                    {
                                        contact.email3 = recipients[2];
                                    }
                                    // The contact object is attached whatever its fields hold.
                                    objmessageinfo.contact = contact;
                                }
                                // Runs for every message type once an attachment list exists, even
                                // an empty one, and saves from the table resolved earlier.
                                if (objmessageinfo.message_attachments != null)
                                {
                                    SaveAttachmentsFromTable(objmessageinfo.message_attachments, tableName);
                                }
                            }
                        }
                    }
                }
            }
            // Reached on every path with a non-null header, so a failed table, column or row
            // lookup still replaces messageInfo with the mostly empty object created at the start.
            if (objheader != null)
            {
                objheader.messageInfo = objmessageinfo;
            }
        }
    }
}
