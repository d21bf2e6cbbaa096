/*
 * Reads one mailbox message's detail row from the ESE database and attaches the decoded body, the
 * attachment ids and, depending on the message type, a clsAppointment, clsTask or clsContact
 * record to the message header. The folder's table is checked for existence, and the
 * comma-separated column list is resolved against it. The single row whose key matches the
 * header's id is then fetched, and the body column is decoded as HTML, RTF or plain text according
 * to a format column. For appointment, task and contact types, one property column is hex-decoded,
 * cut into segments and searched between StringTable marker strings. Most fields keep the first
 * value any segment yields, so later segments only fill gaps. When markers give no times, the hex
 * text is scanned byte by byte for FILETIME values in the header date's year. The contact lookups
 * share one search cursor, so their order matters, and attachment ids go to
 * SaveAttachmentsFromFolder before the result is stored on the header.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Resources;

namespace VelmeVio
{
    public partial class libesedb
    {
        /// <summary>
        /// objheader supplies the row key message_header_id, the has-attachment flag, message_type,
        /// message_date, message_subject and message_from. currentSelectedFolder supplies
        /// table_name and is also handed to SaveAttachmentsFromFolder. Nothing is returned: the
        /// result is stored on objheader.messageInfo, and objheader.message_type itself can be
        /// rewritten on the appointment path. All parsing runs against one row, so calling this
        /// again for the same header repeats the whole read and replaces the earlier messageInfo.
        /// </summary>
        public void ESELoadESE2013MessageData(dramezo.MailBoxMessageHeader objheader, dramezo.MailboxFolder currentSelectedFolder)
        {
            // subject, timeZone, location, startTime, endTime and fullName are collected across
            // the branches below. They start as StringTable.GetString1(). The IsNullOrEmpty tests
            // below decide whether a lookup still has to run, so the first value found for each is
            // kept.
            string bodyText = null;
            // attachmentData keeps this default unless the has-attachment test below passes. Only
            // then is it replaced by the raw attachment column, whose layout the attachment block
            // reads by character position.
            string attachmentData = StringTable.GetString1();
            string subject = StringTable.GetString1();
            string timeZone = StringTable.GetString1();
            string location = StringTable.GetString1();
            string startTime = StringTable.GetString1();
            string endTime = StringTable.GetString1();
            string fullName = StringTable.GetString1();
            // esemessageInfo is created before any database access, and this same instance is what
            // the final assignment stores. Callers therefore get an object even when the table,
            // column list or row lookup finds nothing. Only the fields set by the branches that
            // actually ran differ from a freshly constructed instance.
            dramezo.ESEmessageInfo esemessageInfo = new dramezo.ESEmessageInfo();
            // All table access, body decoding, type-specific parsing and the attachment save sit
            // inside this test. With a null header none of them runs.
            if (objheader != null)
            {
                List<Microsoft.Isam.Esent.Interop.ColumnInfo> columns = null;
                // The table name is LoadString1057 followed by the folder's table_name. If
                // GetTableInfo does not find it, no body, attachment or item details are loaded, but
                // an ESEmessageInfo is still attached at the end.
                string tableName = StringTable.LoadString1057() + currentSelectedFolder.table_name;
                // GetTableInfo serves only as an existence test here. Its result is not kept, and
                // the calls below address the table again by tableName. The second argument passed
                // is GetString1().
                if (this.GetTableInfo(tableName, StringTable.GetString1()) != null)
                {
                    // MESSAGE_2013_2016_2019_COLUMN is a single comma-separated string, and
                    // splitting on ',' yields the names TableColumnList resolves against
                    // tableName. Names are not trimmed, so a space after a comma stays part of the
                    // next name. A null result skips every later step, which leaves esemessageInfo
                    // with no fields set by this method.
                    columns = TableColumnList(tableName, dramezo.DatabaseHeaderInfo.MESSAGE_2013_2016_2019_COLUMN.Split(new char[]
                    {
                        ','
                    }));
                    if (columns != null)
                    {
                        // Only the row whose LoadString1058 column matches the header's
                        // message_header_id is fetched, and only for the resolved columns. Every
                        // column read later in the method goes through GetColumnValue against
                        // these rows. No second query is made, so adding a column that a parser
                        // needs means adding it to the column list as well.
                        dramezo.Esedb_Data_Rows esedb_Data_Rows = ExtractMailBoxTableDataSingleRow(tableName, columns, true, StringTable.LoadString1058(), objheader.message_header_id);
                        if (esedb_Data_Rows != null)
                        {
                            // rows is handed to every GetColumnValue call below unchanged. A null
                            // list skips the body, the attachments, the appointment, task and
                            // contact parsing, and the attachment save, so the header receives an
                            // ESEmessageInfo with none of those fields set here.
                            List<Hashtable> rows = esedb_Data_Rows.Rows;
                            if (rows != null)
                            {
                                // The format value is compared with == as read, with no trimming
                                // or case folding. A value that differs from GetString366 or
                                // LoadString1061 only in case or surrounding spaces therefore
                                // takes the plain-text branch. Both columns are read for every
                                // message type, so an appointment, task or contact also gets a
                                // body field.
                                string bodyFormat = this.GetColumnValue(StringTable.LoadString1059(), rows);
                                bodyText = this.GetColumnValue(StringTable.LoadString1060(), rows);
                                // The format column picks which body field is filled. GetString366
                                // sends the text through HexToText into html_body. LoadString1061
                                // passes the raw text to DecompressRtf for rtf_body. Any
                                // other value goes through HexToText, minus GetText488, into
                                // txt_body. Only one of the three fields is set.
                                if (bodyFormat == StringTable.GetString366())
                                {
                                    // The hex-decoded HTML is stored as is. The GetText488
                                    // replacement applied to plain text is not applied here, so
                                    // any such sequences remain in html_body.
                                    esemessageInfo.html_body = HexToText(bodyText);
                                }
                                else if (bodyFormat == StringTable.LoadString1061())
                                {
                                    // The raw column text goes to DecompressRtf as is,
                                    // without HexToText first.
                                    esemessageInfo.rtf_body = DecompressRtf(bodyText, false);
                                }
                                else
                                {
                                    // bodyText is replaced by its decoded form here. The
                                    // GetText488 replacement on the next line then works on that
                                    // decoded text, and every occurrence is replaced by
                                    // GetString1().
                                    bodyText = HexToText(bodyText);
                                    esemessageInfo.txt_body = bodyText.Replace(StringTable.GetText488(), StringTable.GetString1());
                                }
                                // The flag is compared after ToLower, which uses the current
                                // culture, so its stored case does not matter. A null flag skips
                                // the attachment block without reading the LoadString1063 column,
                                // and message_attachments is then left as the constructor set it.
                                if (objheader.message_hasattachment != null && objheader.message_hasattachment.ToLower() == StringTable.LoadString1062())
                                {
                                    // From here attachmentData holds the raw column text. An empty
                                    // or null value skips the block, and nothing is stored in
                                    // message_attachments.
                                    attachmentData = this.GetColumnValue(StringTable.LoadString1063(), rows);
                                    if (!string.IsNullOrEmpty(attachmentData))
                                    {
                                        // The list is created before the layout checks. A value
                                        // that is too short, has a zero count or yields no usable
                                        // chunk still ends with an empty, non-null list. That
                                        // matters at the end, where the save step runs whenever
                                        // message_attachments is not null.
                                        List<dramezo.clsAttachment> attachments = new List<dramezo.clsAttachment>();
                                        if (esemessageInfo.message_attachments == null)
                                        {
                                            // Layout read from the attachment column: the two
                                            // characters at index 4 give the entry count, and
                                            // everything from index 6 is shared evenly among the
                                            // entries. Example: a value whose characters 4 and 5
                                            // are "03", followed by 120 more characters, gives attachmentCount
                                            // = 3 and a width of 40 per entry. A value of 10
                                            // characters or fewer, or a count of zero, adds no
                                            // entries, but the list is still stored below.
                                            if (attachmentData.Length > 10)
                                            {
                                                // The length test above guarantees at least eleven
                                                // characters, so Substring(4, 2) stays in bounds and
                                                // returns exactly two characters. Characters 0 to 3
                                                // of the value are never read by this block.
                                                string countHex = attachmentData.Substring(4, 2);
                                                if (!string.IsNullOrEmpty(countHex))
                                                {
                                                    // Read as a hex byte, so "0C" means twelve
                                                    // entries.
                                                    int attachmentCount = int.Parse(countHex, NumberStyles.HexNumber);
                                                    // int.Parse throws FormatException when the two
                                                    // characters are not hex digits. No catch surrounds
                                                    // this block, so such a value ends the method with
                                                    // that exception before messageInfo is assigned.
                                                    if (attachmentCount > 0)
                                                    {
                                                        string entriesText = attachmentData.Substring(6);
                                                        // entryLength comes from integer division, so a
                                                        // remainder is not part of any full-width entry.
                                                        // Example: 125 characters after index 6 with a count
                                                        // of 3 give entryLength 41, and three entries of 41
                                                        // cover 123 characters. How the 2 left over are
                                                        // returned depends on Extensions.Split. A count
                                                        // larger than the remaining length gives 0, and
                                                        // splitting is skipped.
                                                        int entryLength = entriesText.Length / attachmentCount;
                                                        if (entryLength > 0)
                                                        {
                                                            // Each chunk Extensions.Split yields is handled on
                                                            // its own. A chunk of six characters or fewer adds
                                                            // nothing, so the number of attachments can be
                                                            // smaller than the count read from the header
                                                            // characters.
                                                            foreach (string entry in Extensions.Split(entriesText, entryLength))
                                                            {
                                                                if (!string.IsNullOrEmpty(entry) && entry.Length > 6)
                                                                {
                                                                    // The first six characters of each entry are
                                                                    // dropped, and the rest is right-padded with '0' to
                                                                    // at least 16 characters. Longer remainders are kept
                                                                    // whole. Example: a 10-character entry leaves 4
                                                                    // characters, which become those 4 followed by
                                                                    // twelve zeros. Ids are not deduplicated, so
                                                                    // identical entries produce identical attachments.
                                                                    string attachmentId = entry.Substring(6).PadRight(16, '0');
                                                                    if (!string.IsNullOrEmpty(attachmentId))
                                                                    {
                                                                        attachments.Add(new dramezo.clsAttachment
                                                                        {
                                                                            attachment_id = attachmentId
                                                                        });
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // The list is stored even when empty, and its presence
                                            // alone lets the attachment save run at the end of the
                                            // row block.
                                            esemessageInfo.message_attachments = attachments;
                                        }
                                    }
                                }
                                // ToLower here uses the current culture. Both compared values lead
                                // to the same appointment parsing. The task test further down is a
                                // separate if rather than an else, so it is still evaluated after
                                // this block finishes.
                                if (objheader.message_type.ToLower() == StringTable.GetText688() || objheader.message_type.ToLower() == StringTable.LoadString1064())
                                {
                                    // message_type on the header is overwritten before any
                                    // parsing. The task and contact tests below compare against
                                    // this new value, and the caller sees the rewritten type on
                                    // objheader afterwards.
                                    objheader.message_type = StringTable.GetText481();
                                    // This column is the source for every appointment lookup. The
                                    // marker lookups read its HexToText form, while the FILETIME
                                    // scan further down reads this raw hex text directly.
                                    string rawText = this.GetColumnValue(StringTable.LoadString1065(), rows);
                                    this.GetColumnValue(StringTable.LoadString1066(), rows);
                                    // After decoding and the GetText488 replacement, the text is
                                    // cut at any of three separators. RemoveEmptyEntries drops
                                    // zero-length pieces, so back-to-back separators do not
                                    // produce empty segments. The task branch uses the same three
                                    // separators on the same column.
                                    string[] segments = HexToText(rawText).Replace(StringTable.GetText488(), StringTable.GetString1()).Split(new string[]
                                    {
                                        StringTable.LoadString817(),
                                        StringTable.GetText568(),
                                        StringTable.LoadString1067()
                                    },
                                    StringSplitOptions.RemoveEmptyEntries);
                                    // Segments are visited in order, and each lookup runs only
                                    // while its variable is still empty. The earliest segment that
                                    // yields a value for a field therefore decides it, and later
                                    // segments can only fill fields still empty.
                                    foreach (string segment in segments)
                                    {
                                        if (!string.IsNullOrEmpty(segment))
                                        {
                                            if (string.IsNullOrEmpty(location))
                                            {
                                                // Three start/end pairs are tried for location in a
                                                // fixed order. The last two share the end marker
                                                // LoadString1070, which also ends the time zone
                                                // lookup further down, so those fields can be cut
                                                // against the same boundary text.
                                                location = FindTextBetween(segment, StringTable.LoadString1068(), StringTable.LoadString1069());
                                            }
                                            if (string.IsNullOrEmpty(location))
                                            {
                                                location = FindTextBetween(segment, StringTable.LoadString819(), StringTable.LoadString1070());
                                            }
                                            if (string.IsNullOrEmpty(location))
                                            {
                                                location = FindTextBetween(segment, StringTable.LoadString862(), StringTable.LoadString1070());
                                            }
                                            if (string.IsNullOrEmpty(startTime))
                                            {
                                                // The start and end lookups share the start marker
                                                // LoadString1071 and differ only in their end
                                                // markers, LoadString1072 here and LoadString1075
                                                // for the end value. Both can therefore be cut from
                                                // the same region of a segment, and each is sliced
                                                // and parsed independently.
                                                startTime = FindTextBetween(segment, StringTable.LoadString1071(), StringTable.LoadString1072());
                                                try
                                                {
                                                    if (!string.IsNullOrEmpty(startTime) && startTime.Contains(StringTable.LoadString1073()))
                                                    {
                                                        int markerIndex = startTime.IndexOf(StringTable.LoadString1073());
                                                        // Worked example: a 30-character value whose
                                                        // LoadString1073 marker sits at index 20 gives
                                                        // sliceStart 12 and a slice length of 30 - 12 - 2 =
                                                        // 16, covering indexes 12 to 27 and dropping the
                                                        // last two characters. With the marker at index 5,
                                                        // the slice starts at 0 and still drops the last
                                                        // two. A value shorter than sliceStart + 2 makes
                                                        // Substring throw, and the catch keeps the unsliced
                                                        // text.
                                                        int sliceStart = 0;
                                                        if (markerIndex > 8)
                                                        {
                                                            sliceStart = markerIndex - 8;
                                                        }
                                                        startTime = startTime.Substring(sliceStart, startTime.Length - sliceStart - 2);
                                                        // The slice must match the LoadString1074 format
                                                        // exactly. It is read as UTC, kept in UTC, and then
                                                        // formatted with ToString() in the current culture.
                                                        // If Substring or ParseExact throws, startTime keeps
                                                        // what it held at that moment: the raw marker text,
                                                        // or the slice when only the parse failed.
                                                        startTime = DateTime.ParseExact(startTime, StringTable.LoadString1074(), CultureInfo.InstalledUICulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal).ToString();
                                                    }
                                                }
                                                catch { }
                                            }
                                            if (string.IsNullOrEmpty(endTime))
                                            {
                                                endTime = FindTextBetween(segment, StringTable.LoadString1071(), StringTable.LoadString1075());
                                                try
                                                {
                                                    if (!string.IsNullOrEmpty(endTime) && endTime.Contains(StringTable.LoadString1073()))
                                                    {
                                                        // Same slicing and parsing as for the start value.
                                                        // On failure, endTime keeps the raw or sliced text.
                                                        int markerIndex = endTime.IndexOf(StringTable.LoadString1073());
                                                        int sliceStart = 0;
                                                        // As for the start value, a marker at index 8 or
                                                        // lower leaves sliceStart at 0, so the slice keeps
                                                        // everything in front of the marker and drops only
                                                        // the last two characters.
                                                        if (markerIndex > 8)
                                                        {
                                                            sliceStart = markerIndex - 8;
                                                        }
                                                        endTime = endTime.Substring(sliceStart, endTime.Length - sliceStart - 2);
                                                        endTime = DateTime.ParseExact(endTime, StringTable.LoadString1074(), CultureInfo.InstalledUICulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal).ToString();
                                                    }
                                                }
                                                catch { }
                                            }
                                            if (string.IsNullOrEmpty(timeZone))
                                            {
                                                // The time zone is stored exactly as FindTextBetween
                                                // returns it, with no slicing, parsing or trimming,
                                                // unlike the start and end values.
                                                timeZone = FindTextBetween(segment, StringTable.LoadString821(), StringTable.LoadString1070());
                                            }
                                        }
                                    }
                                    // The byte scan runs only when neither time was found in any
                                    // segment. If just one of them was found, the other is not
                                    // scanned for and falls back to message_date below.
                                    if (string.IsNullOrEmpty(startTime) && string.IsNullOrEmpty(endTime))
                                    {
                                        // Year window for the scan. Both bounds are exclusive, so
                                        // for a header dated in year Y the bounds are Y-1 and Y+1
                                        // and only FILETIMEs falling in Y are kept. If
                                        // message_date does not parse, both bounds stay at the
                                        // current year, the strict comparisons accept no year, and
                                        // timestamps stays empty.
                                        int lowerYear = DateTime.Now.Year;
                                        int upperYear = lowerYear;
                                        try
                                        {
                                            // DateTime.Parse reads message_date with the current
                                            // culture. The same header text can therefore give a
                                            // different year, or fail and leave both bounds at the
                                            // current year, on machines with other regional
                                            // settings.
                                            int year = DateTime.Parse(objheader.message_date).Year;
                                            lowerYear = year - 1;
                                            upperYear = year + 1;
                                        }
                                        catch { }
                                        List<string> timestamps = new List<string>();
                                        // scanText starts from the hex column text, not the
                                        // decoded text, so each window is read as hex digits.
                                        // timestamps collects accepted values as text formatted by
                                        // ToString() in the current culture, and that text is what
                                        // later ends up in the appointment.
                                        string scanText = rawText;
                                        while (!string.IsNullOrEmpty(scanText))
                                        {
                                            try
                                            {
                                                if (scanText.Length >= 16)
                                                {
                                                    // Sixteen hex digits give eight bytes.
                                                    // BitConverter.ToInt64 reads them in the machine's
                                                    // byte order, which is little-endian on common
                                                    // hardware, and FromFileTimeUtc treats the number as
                                                    // FILETIME ticks of 100 nanoseconds. A negative or
                                                    // out-of-range number makes FromFileTimeUtc throw,
                                                    // and the catch below skips that window. A window
                                                    // that is not valid hex may also throw and is
                                                    // skipped the same way.
                                                    byte[] fileTimeBytes = HexToBytes(scanText.Substring(0, 16));
                                                    if (fileTimeBytes.Length == 8)
                                                    {
                                                        DateTime timestamp = DateTime.FromFileTimeUtc(BitConverter.ToInt64(fileTimeBytes, 0));
                                                        int timestampYear = timestamp.Year;
                                                        if (timestampYear > lowerYear && timestampYear < upperYear)
                                                        {
                                                            // Values are added in scan order. Overlapping
                                                            // windows or repeated fields can produce the same
                                                            // text more than once, and duplicates are kept.
                                                            timestamps.Add(timestamp.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                            if (!string.IsNullOrEmpty(scanText))
                                            {
                                                // The window advances by two hex digits, one byte,
                                                // so every byte offset is tried, including offsets
                                                // that straddle two stored values. Example: a
                                                // 40-digit value gives windows at offsets 0, 2, ...,
                                                // 24, thirteen in all. After that, the remaining
                                                // text is shorter than 16 digits and only shrinks
                                                // until two or fewer are left.
                                                if (scanText.Length > 2)
                                                {
                                                    scanText = scanText.Substring(2);
                                                }
                                                else
                                                {
                                                    // With two or fewer digits left, scanText is set to
                                                    // GetString1(), and the while test then decides
                                                    // whether scanning stops.
                                                    scanText = StringTable.GetString1();
                                                }
                                            }
                                        }
                                        // With two or more accepted values, FindMinAndMaxDates
                                        // receives the list and writes both startTime and endTime
                                        // through its out parameters. A single value sets only
                                        // startTime, so endTime takes the message_date fallback.
                                        // With none, both stay empty for the fallbacks.
                                        if (timestamps.Count > 1)
                                        {
                                            FindMinAndMaxDates(timestamps, out startTime, out endTime);
                                        }
                                        else if (timestamps.Count == 1)
                                        {
                                            startTime = timestamps[0];
                                        }
                                    }
                                    // message_date is copied as text without reformatting, so a
                                    // fallback value need not match the format of a parsed time. A
                                    // startTime still holding unparsed marker text after a failed
                                    // ParseExact is non-empty, so it is kept instead of this
                                    // fallback.
                                    if (string.IsNullOrEmpty(startTime))
                                    {
                                        startTime = objheader.message_date;
                                    }
                                    if (string.IsNullOrEmpty(endTime))
                                    {
                                        endTime = objheader.message_date;
                                    }
                                    // subject is replaced by the header's subject, so its
                                    // GetString1() default is not used on this path and no marker
                                    // lookup feeds it.
                                    subject = objheader.message_subject;
                                    // The appointment is built from the locals as they stand after
                                    // all lookups and fallbacks. location and timeZone hold their
                                    // GetString1() defaults, or whatever FindTextBetween returned,
                                    // when no segment matched their markers.
                                    esemessageInfo.calendar = new dramezo.clsAppointment
                                    {
                                        appointment_timezone = timeZone,
                                        appointment_location = location,
                                        appointment_start = startTime,
                                        appointment_end = endTime,
                                        appointment_subject = subject
                                    };
                                }
                                // This test runs whether or not the appointment block ran, against
                                // the possibly rewritten message_type. Task and contact are
                                // exclusive through the else if, but a message can reach one of
                                // them after the appointment block.
                                if (objheader.message_type.ToLower() == StringTable.GetText689())
                                {
                                    dramezo.clsTask clsTask = new dramezo.clsTask();
                                    // The task rebuilds its segments from the same column with the
                                    // same three separators. location, startTime and endTime are
                                    // method-level variables, so values already placed in them by
                                    // the appointment block are kept and not looked up again.
                                    string rawText = this.GetColumnValue(StringTable.LoadString1065(), rows);
                                    string[] segments = HexToText(rawText).Replace(StringTable.GetText488(), StringTable.GetString1()).Split(new string[]
                                    {
                                        StringTable.LoadString817(),
                                        StringTable.GetText568(),
                                        StringTable.LoadString1067()
                                    },
                                    StringSplitOptions.RemoveEmptyEntries);
                                    foreach (string segment in segments)
                                    {
                                        if (!string.IsNullOrEmpty(segment))
                                        {
                                            if (string.IsNullOrEmpty(location))
                                            {
                                                location = FindTextBetween(segment, StringTable.LoadString1068(), StringTable.LoadString1069());
                                            }
                                            if (string.IsNullOrEmpty(location))
                                            {
                                                location = FindTextBetween(segment, StringTable.LoadString819(), StringTable.LoadString1070());
                                            }
                                            if (string.IsNullOrEmpty(location))
                                            {
                                                location = FindTextBetween(segment, StringTable.LoadString862(), StringTable.LoadString1070());
                                            }
                                            // Unlike the appointment path, task_start and task_due
                                            // keep the raw text between their markers, with no
                                            // slicing or ParseExact. Their format therefore
                                            // differs from values produced by the byte scan.
                                            if (string.IsNullOrEmpty(clsTask.task_start))
                                            {
                                                clsTask.task_start = FindTextBetween(segment, StringTable.LoadString1071(), StringTable.LoadString1072());
                                            }
                                            if (string.IsNullOrEmpty(clsTask.task_due))
                                            {
                                                clsTask.task_due = FindTextBetween(segment, StringTable.LoadString1071(), StringTable.LoadString1075());
                                            }
                                            if (string.IsNullOrEmpty(clsTask.task_timezone))
                                            {
                                                // The task time zone uses the same marker pair as
                                                // the appointment time zone, LoadString821 to
                                                // LoadString1070.
                                                clsTask.task_timezone = FindTextBetween(segment, StringTable.LoadString821(), StringTable.LoadString1070());
                                            }
                                        }
                                    }
                                    // Fallback scan over the second half of the raw text only.
                                    // Example: a 400-digit value is scanned from digit 200. Unlike
                                    // the appointment scan, a single candidate is discarded. Start
                                    // and due are set only when two or more were found, and startTime
                                    // and endTime are overwritten with them.
                                    if (string.IsNullOrEmpty(clsTask.task_start) && string.IsNullOrEmpty(clsTask.task_due))
                                    {
                                        int lowerYear = DateTime.Now.Year;
                                        int upperYear = lowerYear;
                                        try
                                        {
                                            // This yields the same window as the appointment scan,
                                            // computed in a different order. lowerYear is first
                                            // the header year, then upperYear becomes that year
                                            // plus one, and lowerYear is decremented to the year
                                            // minus one. If Parse throws on the first line, both
                                            // bounds stay at the current year and no value is
                                            // accepted.
                                            lowerYear = DateTime.Parse(objheader.message_date).Year;
                                            upperYear = lowerYear + 1;
                                            lowerYear--;
                                        }
                                        catch { }
                                        List<string> timestamps = new List<string>();
                                        // Example: a 400-digit value gives halfLength = 200, so the
                                        // scan starts at digit 200.
                                        int halfLength = rawText.Length / 2;
                                        string scanText = rawText.Substring(halfLength);
                                        // The loop is the same one-byte sliding window as in the
                                        // appointment scan, applied to the second half. Example: a
                                        // 401-digit value gives halfLength 200, so windows start
                                        // at digits 200, 202 and so on of the full text.
                                        while (!string.IsNullOrEmpty(scanText))
                                        {
                                            try
                                            {
                                                if (scanText.Length >= 16)
                                                {
                                                    byte[] fileTimeBytes = HexToBytes(scanText.Substring(0, 16));
                                                    if (fileTimeBytes.Length == 8)
                                                    {
                                                        // Same FILETIME decoding as the appointment scan,
                                                        // filtered by lowerYear and upperYear.
                                                        DateTime timestamp = DateTime.FromFileTimeUtc(BitConverter.ToInt64(fileTimeBytes, 0));
                                                        int timestampYear = timestamp.Year;
                                                        if (timestampYear > lowerYear && timestampYear < upperYear)
                                                        {
                                                            timestamps.Add(timestamp.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                            catch { }
                                            if (!string.IsNullOrEmpty(scanText))
                                            {
                                                if (scanText.Length > 2)
                                                {
                                                    scanText = scanText.Substring(2);
                                                }
                                                else
                                                {
                                                    scanText = StringTable.GetString1();
                                                }
                                            }
                                        }
                                        if (timestamps.Count > 1)
                                        {
                                            FindMinAndMaxDates(timestamps, out startTime, out endTime);
                                            // FindMinAndMaxDates writes into the method's
                                            // startTime and endTime, which are then copied onto
                                            // the task. With fewer than two values, task_start and
                                            // task_due stay as the marker lookups left them.
                                            clsTask.task_start = startTime;
                                            clsTask.task_due = endTime;
                                        }
                                    }
                                    // Subject and owner come straight from the header whether or
                                    // not any marker matched. The task object is attached even
                                    // when every lookup failed.
                                    clsTask.task_subject = objheader.message_subject;
                                    clsTask.task_owner = objheader.message_from;
                                    esemessageInfo.task = clsTask;
                                }
                                else if (objheader.message_type.ToLower() == StringTable.LoadString899())
                                {
                                    // The contact is filled field by field across all kept
                                    // segments. Most lookups run only while their field is empty,
                                    // so the first segment that yields a value wins. fullName and
                                    // the final name split are the exceptions, because both
                                    // overwrite what earlier steps set.
                                    dramezo.clsContact clsContact = new dramezo.clsContact();
                                    // Before decoding, three substrings of the raw column text are
                                    // each replaced with LoadString1077, in the order written, so
                                    // text produced by one replacement is seen by the next.
                                    // Lookups that use LoadString1077 as a start marker below
                                    // therefore also find these replaced spots once the text is
                                    // decoded.
                                    string rawText = this.GetColumnValue(StringTable.LoadString1065(), rows).Replace(StringTable.LoadString1076(), StringTable.LoadString1077()).Replace(StringTable.LoadString1078(), StringTable.LoadString1077()).Replace(StringTable.LoadString1079(), StringTable.LoadString1077());
                                    int segmentIndex = 0;
                                    // Contact text is cut at only two separators, LoadString1080
                                    // and LoadString1067, rather than the three used for
                                    // appointments and tasks. Text the other paths would split at
                                    // LoadString817 or GetText568 stays in one contact segment.
                                    string[] segments = HexToText(rawText).Replace(StringTable.GetText488(), StringTable.GetString1()).Split(new string[]
                                    {
                                        StringTable.LoadString1080(),
                                        StringTable.LoadString1067()
                                    },
                                    StringSplitOptions.RemoveEmptyEntries);
                                    // Only segments containing at least one of seven markers are
                                    // kept. Any other segment is dropped before any lookup, so it
                                    // reaches neither the field branches nor the email block.
                                    List<string> keptSegments = new List<string>();
                                    foreach (string segment in segments)
                                    {
                                        if (!string.IsNullOrEmpty(segment))
                                        {
                                            if (segment.Contains(StringTable.LoadString863()) || segment.Contains(StringTable.LoadString854()) || segment.Contains(StringTable.LoadString862()) || segment.Contains(StringTable.LoadString886()) || segment.Contains(StringTable.LoadString833()) || segment.Contains(StringTable.LoadString1081()) || segment.Contains(StringTable.LoadString1082()))
                                            {
                                                keptSegments.Add(segment);
                                            }
                                        }
                                    }
                                    // position is a single cursor shared by every
                                    // StartFindTextBetween call, across all kept segments. Each
                                    // executed call overwrites it through its out parameter,
                                    // whether that call started at 0 or at position. Calls skipped
                                    // because their field is already filled leave it unchanged. A
                                    // lookup that passes position as its start therefore continues
                                    // after whatever the last executed lookup returned, which may
                                    // belong to an earlier segment. Adding, removing or reordering
                                    // any lookup in the contact code shifts where those later
                                    // searches begin.
                                    int position = 0;
                                    // Each kept segment goes to exactly one of five branches,
                                    // tested in order, so a segment matching several branch tests
                                    // is handled only by the first. Every segment then reaches the
                                    // email block further down, whatever branch took it.
                                    foreach (string segment in keptSegments)
                                    {
                                        if (!string.IsNullOrEmpty(segment))
                                        {
                                            // A segment holding both markers is split on
                                            // LoadString863. Piece 0 is a display candidate, and
                                            // later pieces carrying LoadString840 supply fullName,
                                            // the full name.
                                            if (segment.Contains(StringTable.LoadString840()) && segment.Contains(StringTable.LoadString1082()))
                                            {
                                                // With RemoveEmptyEntries, piece 0 is the first
                                                // non-empty text, which follows the LoadString863
                                                // marker when the segment starts with it.
                                                // Count<string>() on an array returns its Length.
                                                string[] pieces = segment.Split(new string[]
                                                {
                                                    StringTable.LoadString863()
                                                },
                                                StringSplitOptions.RemoveEmptyEntries);
                                                for (int j = 0; j < pieces.Count<string>(); j++)
                                                {
                                                    string piece = pieces[j];
                                                    // display_as set here is replaced by fullName after the
                                                    // loop. From this step, only the copy placed in
                                                    // email1 survives into the contact.
                                                    if (j == 0)
                                                    {
                                                        clsContact.display_as = piece;
                                                        // The test lower-cases display_as, but the two
                                                        // Replace calls match case-sensitively. They change
                                                        // only the exact LoadString909 and LoadString911
                                                        // forms, and Trim then strips outer whitespace.
                                                        if (clsContact.display_as.ToLower().Contains(StringTable.LoadString911()))
                                                        {
                                                            clsContact.display_as = clsContact.display_as.Replace(StringTable.LoadString909(), StringTable.GetString225()).Trim();
                                                            clsContact.display_as = clsContact.display_as.Replace(StringTable.LoadString911(), StringTable.GetString225()).Trim();
                                                            if (clsContact.display_as.Contains(StringTable.GetString225()) && !clsContact.display_as.Contains(StringTable.GetText380()))
                                                            {
                                                                clsContact.display_as += StringTable.GetText380();
                                                            }
                                                            // email1 is set only when the LoadString911 test
                                                            // passed. The email block later skips email1 once it
                                                            // is non-empty, so in that case the first address
                                                            // the block finds goes to email2.
                                                            clsContact.email1 = clsContact.display_as;
                                                        }
                                                    }
                                                    else if (piece.Contains(StringTable.LoadString840()))
                                                    {
                                                        // LoadString1083 is tried first, and LoadString840
                                                        // only when it finds nothing. Every later piece
                                                        // carrying LoadString840 overwrites fullName, so the
                                                        // last such piece over all segments decides the full
                                                        // name.
                                                        fullName = FindTextBetween(piece, StringTable.LoadString1083(), StringTable.GetString1());
                                                        if (string.IsNullOrEmpty(fullName))
                                                        {
                                                            fullName = FindTextBetween(piece, StringTable.LoadString840(), StringTable.GetString1());
                                                        }
                                                        if (!string.IsNullOrEmpty(fullName))
                                                        {
                                                            fullName = fullName.Replace(StringTable.LoadString1084(), StringTable.GetString1());
                                                            fullName = fullName.Replace(StringTable.LoadString1085(), StringTable.GetString1());
                                                            // TrimEnd('Q') removes every trailing Q, not just
                                                            // one, so a value ending in "QQ" loses both. A name
                                                            // whose last real letter is Q loses it too.
                                                            fullName = fullName.TrimEnd(new char[]
                                                            {
                                                                'Q'
                                                            });
                                                        }
                                                    }
                                                }
                                            }
                                            else if (segment.Contains(StringTable.LoadString1081()) || segment.Contains(StringTable.LoadString833()) || segment.Contains(StringTable.LoadString864()) || segment.Contains(StringTable.LoadString862()))
                                            {
                                                // searchText is a per-segment working copy. Its
                                                // substitutions change the text StartFindTextBetween
                                                // sees, but not segment, which the email block after
                                                // the chain still reads unchanged.
                                                string searchText = segment;
                                                // The six replacements run in sequence, each on the
                                                // previous result. A replacement value that contains
                                                // a later search string is itself rewritten by the
                                                // later call, so reordering these lines can change
                                                // the text the lookups see.
                                                searchText = searchText.Replace(StringTable.GetText485(), StringTable.LoadString1086());
                                                searchText = searchText.Replace(StringTable.LoadString815(), StringTable.LoadString1087());
                                                searchText = searchText.Replace(StringTable.LoadString1088(), StringTable.LoadString1089());
                                                searchText = searchText.Replace(StringTable.LoadString1090(), StringTable.LoadString1091());
                                                searchText = searchText.Replace(StringTable.GetText486(), StringTable.LoadString1092());
                                                searchText = searchText.Replace(StringTable.LoadString864(), StringTable.LoadString1093());
                                                if (string.IsNullOrEmpty(clsContact.first_name))
                                                {
                                                    // Markers are turned into bytes with
                                                    // HexToByteArray and decoded with
                                                    // Encoding.Default, which in .NET Framework is the
                                                    // machine's ANSI code page. Only the title_nick_name
                                                    // lookup decodes with UTF-8. For bytes above 0x7F
                                                    // the two decodings, and different machines, can
                                                    // yield different marker strings.
                                                    byte[] bytes = HexToByteArray(StringTable.LoadString1094());
                                                    byte[] bytes2 = HexToByteArray(StringTable.LoadString1095());
                                                    clsContact.first_name = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes), Encoding.Default.GetString(bytes2), 0, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.first_name))
                                                {
                                                    byte[] bytes3 = HexToByteArray(StringTable.LoadString1096());
                                                    // The second first_name try starts from a single
                                                    // marker and passes GetString1() as the end. Its
                                                    // result is cut with ExtractLeadingToken, whereas
                                                    // the first try's value is kept whole.
                                                    clsContact.first_name = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes3), StringTable.GetString1(), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.first_name))
                                                    {
                                                        clsContact.first_name = ExtractLeadingToken(clsContact.first_name);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_phone))
                                                {
                                                    // home_phone gets two tries that share the start
                                                    // marker LoadString1095 and differ in their end
                                                    // markers. The second runs only if the first found
                                                    // nothing. LoadString1095 also ends the first
                                                    // first_name try, and LoadString1096 also starts the
                                                    // second, so adjacent fields are cut against shared
                                                    // boundaries.
                                                    byte[] bytes4 = HexToByteArray(StringTable.LoadString1095());
                                                    byte[] bytes5 = HexToByteArray(StringTable.LoadString1096());
                                                    clsContact.home_phone = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes4), Encoding.Default.GetString(bytes5), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_phone))
                                                    {
                                                        clsContact.home_phone = ExtractLeadingToken(clsContact.home_phone);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_phone))
                                                {
                                                    byte[] bytes6 = HexToByteArray(StringTable.LoadString1095());
                                                    byte[] bytes7 = HexToByteArray(StringTable.LoadString1097());
                                                    clsContact.home_phone = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes6), Encoding.Default.GetString(bytes7), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_phone))
                                                    {
                                                        clsContact.home_phone = ExtractLeadingToken(clsContact.home_phone);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.initials))
                                                {
                                                    // Both initials tries search from 0. The second uses
                                                    // LoadString1096 as both its start and its end
                                                    // marker, so it returns text lying between two
                                                    // occurrences of that one marker.
                                                    byte[] bytes8 = HexToByteArray(StringTable.LoadString1097());
                                                    byte[] bytes9 = HexToByteArray(StringTable.LoadString1098());
                                                    clsContact.initials = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes8), Encoding.Default.GetString(bytes9), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.initials))
                                                    {
                                                        clsContact.initials = ExtractLeadingToken(clsContact.initials);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.initials))
                                                {
                                                    byte[] bytes10 = HexToByteArray(StringTable.LoadString1096());
                                                    byte[] bytes11 = HexToByteArray(StringTable.LoadString1096());
                                                    clsContact.initials = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes10), Encoding.Default.GetString(bytes11), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.initials))
                                                    {
                                                        clsContact.initials = ExtractLeadingToken(clsContact.initials);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.last_name))
                                                {
                                                    // last_name starts at LoadString1098, which also
                                                    // ends the first initials try and starts the city
                                                    // lookup, so these fields share a boundary in the
                                                    // text. Like the other chain results, the value is
                                                    // cut with ExtractLeadingToken.
                                                    byte[] bytes12 = HexToByteArray(StringTable.LoadString1098());
                                                    byte[] bytes13 = HexToByteArray(StringTable.LoadString1099());
                                                    clsContact.last_name = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes12), Encoding.Default.GetString(bytes13), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.last_name))
                                                    {
                                                        clsContact.last_name = ExtractLeadingToken(clsContact.last_name);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.homephone2))
                                                {
                                                    byte[] bytes14 = HexToByteArray(StringTable.LoadString1095());
                                                    byte[] bytes15 = HexToByteArray(StringTable.LoadString1099());
                                                    // Starts at position rather than 0. With the same start
                                                    // marker as home_phone, it can land on a later
                                                    // occurrence of that marker than the one
                                                    // home_phone's search from 0 found.
                                                    clsContact.homephone2 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes14), Encoding.Default.GetString(bytes15), position, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.homephone2))
                                                    {
                                                        clsContact.homephone2 = ExtractLeadingToken(clsContact.homephone2);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.otherfaxno))
                                                {
                                                    byte[] bytes16 = HexToByteArray(StringTable.LoadString1095());
                                                    byte[] bytes17 = HexToByteArray(StringTable.LoadString1096());
                                                    // Same marker pair as the first home_phone try, but
                                                    // searched from position onward. It can therefore
                                                    // return a later match of that pair than
                                                    // home_phone's search from 0.
                                                    clsContact.otherfaxno = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes16), Encoding.Default.GetString(bytes17), position, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.otherfaxno))
                                                    {
                                                        clsContact.otherfaxno = ExtractLeadingToken(clsContact.otherfaxno);
                                                    }
                                                }
                                                // City continues from position. Country, postal code
                                                // and state restart from 0, and each still
                                                // overwrites position for the street lookups after
                                                // them.
                                                if (string.IsNullOrEmpty(clsContact.home_address_city))
                                                {
                                                    byte[] bytes18 = HexToByteArray(StringTable.LoadString1098());
                                                    byte[] bytes19 = HexToByteArray(StringTable.LoadString1100());
                                                    clsContact.home_address_city = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes18), Encoding.Default.GetString(bytes19), position, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_city))
                                                    {
                                                        clsContact.home_address_city = ExtractLeadingToken(clsContact.home_address_city);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_country))
                                                {
                                                    byte[] bytes20 = HexToByteArray(StringTable.LoadString1100());
                                                    byte[] bytes21 = HexToByteArray(StringTable.LoadString1101());
                                                    clsContact.home_address_country = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes20), Encoding.Default.GetString(bytes21), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_country))
                                                    {
                                                        clsContact.home_address_country = ExtractLeadingToken(clsContact.home_address_country);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_postal_code))
                                                {
                                                    // Country ends at LoadString1101, where postal code
                                                    // starts, and postal code's first try ends at
                                                    // LoadString1102, where state starts. Neighbouring
                                                    // fields therefore share boundary markers. The
                                                    // second postal-code try keeps the start marker and
                                                    // swaps the end marker to LoadString1103.
                                                    byte[] bytes22 = HexToByteArray(StringTable.LoadString1101());
                                                    byte[] bytes23 = HexToByteArray(StringTable.LoadString1102());
                                                    clsContact.home_address_postal_code = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes22), Encoding.Default.GetString(bytes23), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_postal_code))
                                                    {
                                                        clsContact.home_address_postal_code = ExtractLeadingToken(clsContact.home_address_postal_code);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_postal_code))
                                                {
                                                    byte[] bytes24 = HexToByteArray(StringTable.LoadString1101());
                                                    byte[] bytes25 = HexToByteArray(StringTable.LoadString1103());
                                                    clsContact.home_address_postal_code = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes24), Encoding.Default.GetString(bytes25), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_postal_code))
                                                    {
                                                        clsContact.home_address_postal_code = ExtractLeadingToken(clsContact.home_address_postal_code);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_state))
                                                {
                                                    byte[] bytes26 = HexToByteArray(StringTable.LoadString1102());
                                                    byte[] bytes27 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.home_address_state = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes26), Encoding.Default.GetString(bytes27), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_state))
                                                    {
                                                        clsContact.home_address_state = ExtractLeadingToken(clsContact.home_address_state);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_street))
                                                {
                                                    byte[] bytes28 = HexToByteArray(StringTable.LoadString1096());
                                                    byte[] bytes29 = HexToByteArray(StringTable.LoadString1104());
                                                    // Street lookups start from position, and three marker
                                                    // pairs are tried in order. Their start markers
                                                    // LoadString1096 and LoadString1095 also bound the
                                                    // phone lookups, so a street result can cover the
                                                    // same span as a phone. Any result equal to
                                                    // home_phone or homephone2 is reset before
                                                    // ExtractLeadingToken.
                                                    clsContact.home_address_street = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes28), Encoding.Default.GetString(bytes29), position, out position);
                                                    // The comparison uses the raw StartFindTextBetween
                                                    // result, while the stored phone values have already
                                                    // been through ExtractLeadingToken. A street is
                                                    // reset only when its raw text equals a stored phone
                                                    // exactly.
                                                    if (clsContact.home_address_street == clsContact.home_phone)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (clsContact.home_address_street == clsContact.homephone2)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_street))
                                                    {
                                                        clsContact.home_address_street = ExtractLeadingToken(clsContact.home_address_street);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_street))
                                                {
                                                    byte[] bytes30 = HexToByteArray(StringTable.LoadString1095());
                                                    byte[] bytes31 = HexToByteArray(StringTable.LoadString1104());
                                                    // Each later street try runs only when the earlier
                                                    // ones left the field empty, whether they found
                                                    // nothing or were reset by a phone comparison. Each
                                                    // continues from the position the previous executed
                                                    // lookup returned.
                                                    clsContact.home_address_street = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes30), Encoding.Default.GetString(bytes31), position, out position);
                                                    if (clsContact.home_address_street == clsContact.home_phone)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (clsContact.home_address_street == clsContact.homephone2)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_street))
                                                    {
                                                        clsContact.home_address_street = ExtractLeadingToken(clsContact.home_address_street);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_street))
                                                {
                                                    byte[] bytes32 = HexToByteArray(StringTable.LoadString1095());
                                                    byte[] bytes33 = HexToByteArray(StringTable.LoadString1105());
                                                    clsContact.home_address_street = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes32), Encoding.Default.GetString(bytes33), position, out position);
                                                    if (clsContact.home_address_street == clsContact.home_phone)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (clsContact.home_address_street == clsContact.homephone2)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (!string.IsNullOrEmpty(clsContact.home_address_street))
                                                    {
                                                        clsContact.home_address_street = ExtractLeadingToken(clsContact.home_address_street);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.title_nick_name))
                                                {
                                                    // This substitution changes searchText for the rest of the
                                                    // segment. The job_title, homepage, mobile, fax and
                                                    // email1 lookups after it see the changed text, but
                                                    // only when title_nick_name was still empty on
                                                    // entry.
                                                    searchText = searchText.Replace(StringTable.LoadString862(), StringTable.LoadString1106());
                                                    byte[] bytes34 = HexToByteArray(StringTable.LoadString1096());
                                                    byte[] bytes35 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.title_nick_name = StartFindTextBetween(searchText, Encoding.UTF8.GetString(bytes34), Encoding.UTF8.GetString(bytes35), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.title_nick_name))
                                                    {
                                                        clsContact.title_nick_name = ExtractLeadingToken(clsContact.title_nick_name);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.job_title))
                                                {
                                                    byte[] bytes36 = HexToByteArray(StringTable.LoadString1107());
                                                    byte[] bytes37 = HexToByteArray(StringTable.LoadString1108());
                                                    clsContact.job_title = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes36), Encoding.Default.GetString(bytes37), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.job_title))
                                                    {
                                                        clsContact.job_title = ExtractLeadingToken(clsContact.job_title);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.business_homepage))
                                                {
                                                    byte[] bytes38 = HexToByteArray(StringTable.LoadString1109());
                                                    byte[] bytes39 = HexToByteArray(StringTable.LoadString1110());
                                                    clsContact.business_homepage = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes38), Encoding.Default.GetString(bytes39), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.business_homepage))
                                                    {
                                                        clsContact.business_homepage = ExtractLeadingToken(clsContact.business_homepage);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.business_homepage))
                                                {
                                                    byte[] bytes40 = HexToByteArray(StringTable.LoadString1111());
                                                    byte[] bytes41 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.business_homepage = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes40), Encoding.Default.GetString(bytes41), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.business_homepage))
                                                    {
                                                        clsContact.business_homepage = ExtractLeadingToken(clsContact.business_homepage);
                                                    }
                                                }
                                                // job_title's first try and both business_homepage
                                                // tries run before this second job_title try. All of
                                                // them search from 0 on the same searchText, so the
                                                // interleaving changes only the position left behind
                                                // for later segments, not these results.
                                                if (string.IsNullOrEmpty(clsContact.job_title))
                                                {
                                                    byte[] bytes42 = HexToByteArray(StringTable.LoadString1112());
                                                    byte[] bytes43 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.job_title = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes42), Encoding.Default.GetString(bytes43), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.job_title))
                                                    {
                                                        clsContact.job_title = ExtractLeadingToken(clsContact.job_title);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.mobile_no))
                                                {
                                                    // mobile_no and business_fax_number each get one
                                                    // try, both ending at LoadString1104, the end marker
                                                    // shared with state, street, title and the second
                                                    // homepage try. Each result is cut with
                                                    // ExtractLeadingToken.
                                                    byte[] bytes44 = HexToByteArray(StringTable.LoadString1113());
                                                    byte[] bytes45 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.mobile_no = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes44), Encoding.Default.GetString(bytes45), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.mobile_no))
                                                    {
                                                        clsContact.mobile_no = ExtractLeadingToken(clsContact.mobile_no);
                                                    }
                                                }
                                                if (string.IsNullOrEmpty(clsContact.business_fax_number))
                                                {
                                                    byte[] bytes46 = HexToByteArray(StringTable.LoadString1114());
                                                    byte[] bytes47 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.business_fax_number = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes46), Encoding.Default.GetString(bytes47), 0, out position);
                                                    if (!string.IsNullOrEmpty(clsContact.business_fax_number))
                                                    {
                                                        clsContact.business_fax_number = ExtractLeadingToken(clsContact.business_fax_number);
                                                    }
                                                }
                                                // Three start/end pairs are tried in turn for
                                                // email1. Unlike the email block after the chain,
                                                // these results are not checked with
                                                // ContainsTagPair.
                                                if (string.IsNullOrEmpty(clsContact.email1))
                                                {
                                                    byte[] bytes48 = HexToByteArray(StringTable.LoadString1115());
                                                    byte[] bytes49 = HexToByteArray(StringTable.LoadString1116());
                                                    clsContact.email1 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes48), Encoding.Default.GetString(bytes49), 0, out position);
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        // The second and third email1 tries share the start
                                                        // marker LoadString1077, the value the raw-column
                                                        // replacements wrote before decoding. They differ
                                                        // only in their end markers, LoadString1117 and
                                                        // GetString1118.
                                                        bytes48 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes49 = HexToByteArray(StringTable.LoadString1117());
                                                        clsContact.email1 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes48), Encoding.Default.GetString(bytes49), 0, out position);
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes48 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes49 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email1 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes48), Encoding.Default.GetString(bytes49), 0, out position);
                                                    }
                                                }
                                            }
                                            else if (segment.Contains(StringTable.LoadString863()) && segment.Contains(StringTable.LoadString1082()))
                                            {
                                                string searchText = segment;
                                                searchText = searchText.Replace(StringTable.GetString1119(), StringTable.GetString1120());
                                                // Only first_name is looked up in this branch, from
                                                // a single start marker with GetString1() as the
                                                // end, after one replacement in a copy. Apart from
                                                // that field and the shared position, nothing on the
                                                // contact changes here.
                                                byte[] bytes50 = HexToByteArray(StringTable.GetString1121());
                                                if (string.IsNullOrEmpty(clsContact.first_name))
                                                {
                                                    clsContact.first_name = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes50), StringTable.GetString1(), 0, out position);
                                                    clsContact.first_name = clsContact.first_name.TrimEnd(new char[]
                                                    {
                                                        'Q'
                                                    });
                                                }
                                            }
                                            else if (segment.Contains(StringTable.GetString1122()) || segment.Contains(StringTable.LoadString909()))
                                            {
                                                // bytes51 first holds the first_name marker and is
                                                // then reused for each email1 start marker. This
                                                // branch searches segment itself rather than a
                                                // modified copy.
                                                byte[] bytes51 = HexToByteArray(StringTable.GetString1123());
                                                if (string.IsNullOrEmpty(clsContact.first_name))
                                                {
                                                    clsContact.first_name = StartFindTextBetween(segment, Encoding.Default.GetString(bytes51), StringTable.GetString1(), 0, out position);
                                                    clsContact.first_name = clsContact.first_name.TrimEnd(new char[]
                                                    {
                                                        'Q'
                                                    });
                                                }
                                                // The same first three email1 pairs as in the branch
                                                // above, then two more starting at GetString1124.
                                                // None is checked with ContainsTagPair.
                                                if (string.IsNullOrEmpty(clsContact.email1))
                                                {
                                                    bytes51 = HexToByteArray(StringTable.LoadString1115());
                                                    byte[] bytes52 = HexToByteArray(StringTable.LoadString1116());
                                                    clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes51), Encoding.Default.GetString(bytes52), 0, out position);
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes51 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes52 = HexToByteArray(StringTable.LoadString1117());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes51), Encoding.Default.GetString(bytes52), 0, out position);
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes51 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes52 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes51), Encoding.Default.GetString(bytes52), 0, out position);
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        // The fourth and fifth tries, both starting at
                                                        // GetString1124, are nested, so the fifth runs only
                                                        // when the fourth also found nothing. The fifth
                                                        // differs from the fourth only in its end marker,
                                                        // GetString1118.
                                                        bytes51 = HexToByteArray(StringTable.GetString1124());
                                                        bytes52 = HexToByteArray(StringTable.LoadString1104());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes51), Encoding.Default.GetString(bytes52), 0, out position);
                                                        if (string.IsNullOrEmpty(clsContact.email1))
                                                        {
                                                            bytes51 = HexToByteArray(StringTable.GetString1124());
                                                            bytes52 = HexToByteArray(StringTable.GetString1118());
                                                            clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes51), Encoding.Default.GetString(bytes52), 0, out position);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (segment.Contains(StringTable.LoadString1080()))
                                                {
                                                    string[] pieces = segment.Split(new string[]
                                                    {
                                                        StringTable.LoadString1080()
                                                    },
                                                    StringSplitOptions.RemoveEmptyEntries);
                                                    // Pieces are read from index 1, so text before the
                                                    // first LoadString1080 is skipped. fullName is
                                                    // assigned on every piece without an emptiness test,
                                                    // so the last piece decides it, even when
                                                    // FindTextBetween yields nothing there after an
                                                    // earlier piece had a value.
                                                    for (int j = 1; j < pieces.Count<string>(); j++)
                                                    {
                                                        string piece = pieces[j];
                                                        fullName = FindTextBetween(piece, StringTable.LoadString840(), StringTable.GetString1());
                                                        FindTextBetween(piece, StringTable.LoadString863(), StringTable.LoadString885());
                                                        FindTextBetween(piece, StringTable.LoadString885(), StringTable.LoadString1090());
                                                    }
                                                }
                                                // In this branch results are stored as found; none
                                                // passes through ExtractLeadingToken. Only the
                                                // initials lookup reads the searchText copy with
                                                // LoadString1090 replaced; the other lookups read
                                                // segment directly.
                                                if (string.IsNullOrEmpty(clsContact.initials))
                                                {
                                                    byte[] bytes53 = HexToByteArray(StringTable.LoadString1096());
                                                    byte[] bytes54 = HexToByteArray(StringTable.LoadString1112());
                                                    string searchText = segment.Replace(StringTable.LoadString1090(), StringTable.LoadString1091());
                                                    clsContact.initials = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes53), Encoding.Default.GetString(bytes54), 0, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.company_name))
                                                {
                                                    byte[] bytes55 = HexToByteArray(StringTable.GetString1123());
                                                    byte[] bytes56 = HexToByteArray(StringTable.LoadString1097());
                                                    // Company name runs from GetString1123, the marker
                                                    // the previous branch used for first_name, to
                                                    // LoadString1097, where the city lookup starts next.
                                                    // It is stored without ExtractLeadingToken.
                                                    clsContact.company_name = StartFindTextBetween(segment, Encoding.Default.GetString(bytes55), Encoding.Default.GetString(bytes56), 0, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_city))
                                                {
                                                    byte[] bytes57 = HexToByteArray(StringTable.LoadString1097());
                                                    byte[] bytes58 = HexToByteArray(StringTable.LoadString1100());
                                                    // City, state and street continue from position, while
                                                    // company, country and postal code restart from 0.
                                                    // The street therefore continues from where the
                                                    // state lookup ended.
                                                    clsContact.home_address_city = StartFindTextBetween(segment, Encoding.Default.GetString(bytes57), Encoding.Default.GetString(bytes58), position, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_country))
                                                {
                                                    byte[] bytes59 = HexToByteArray(StringTable.LoadString1100());
                                                    byte[] bytes60 = HexToByteArray(StringTable.LoadString1101());
                                                    clsContact.home_address_country = StartFindTextBetween(segment, Encoding.Default.GetString(bytes59), Encoding.Default.GetString(bytes60), 0, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_postal_code))
                                                {
                                                    byte[] bytes61 = HexToByteArray(StringTable.LoadString1101());
                                                    byte[] bytes62 = HexToByteArray(StringTable.LoadString1102());
                                                    clsContact.home_address_postal_code = StartFindTextBetween(segment, Encoding.Default.GetString(bytes61), Encoding.Default.GetString(bytes62), 0, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_state))
                                                {
                                                    byte[] bytes63 = HexToByteArray(StringTable.LoadString1102());
                                                    byte[] bytes64 = HexToByteArray(StringTable.LoadString1104());
                                                    clsContact.home_address_state = StartFindTextBetween(segment, Encoding.Default.GetString(bytes63), Encoding.Default.GetString(bytes64), position, out position);
                                                }
                                                if (string.IsNullOrEmpty(clsContact.home_address_street))
                                                {
                                                    byte[] bytes65 = HexToByteArray(StringTable.LoadString1104());
                                                    byte[] bytes66 = HexToByteArray(StringTable.LoadString1109());
                                                    // Here the street result is compared with the phone
                                                    // fields only, and no ExtractLeadingToken follows. A
                                                    // kept street is therefore the full text between
                                                    // LoadString1104 and LoadString1109 from the
                                                    // continued position.
                                                    clsContact.home_address_street = StartFindTextBetween(segment, Encoding.Default.GetString(bytes65), Encoding.Default.GetString(bytes66), position, out position);
                                                    if (clsContact.home_address_street == clsContact.home_phone)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                    if (clsContact.home_address_street == clsContact.homephone2)
                                                    {
                                                        clsContact.home_address_street = StringTable.GetString1();
                                                    }
                                                }
                                            }
                                            // The email block runs for every kept segment after
                                            // its branch, provided both GetString1125 and
                                            // GetString1126 occur in it. Each segment adds at most
                                            // one address: to email1 if empty, otherwise to
                                            // email2, otherwise to email3.
                                            if (segment.Contains(StringTable.GetString1125()) && segment.Contains(StringTable.GetString1126()))
                                            {
                                                if (string.IsNullOrEmpty(clsContact.email1))
                                                {
                                                    byte[] bytes67 = HexToByteArray(StringTable.LoadString1115());
                                                    byte[] bytes68 = HexToByteArray(StringTable.LoadString1116());
                                                    clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    // Every candidate is checked with ContainsTagPair
                                                    // and reset to GetString1() if it fails. The next
                                                    // marker pair is tried only while the field tests
                                                    // null or empty. The pairs run in a fixed order, so
                                                    // the first pair yielding a matching value wins.
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes68 = HexToByteArray(StringTable.LoadString1117());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes68 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.GetString1124());
                                                        bytes68 = HexToByteArray(StringTable.LoadString1104());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.GetString1124());
                                                        bytes68 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        // The GetString1127 pairs, then the LoadString1108
                                                        // pairs, come after the GetString1124 ones. This
                                                        // order decides which candidate is kept when several
                                                        // would pass ContainsTagPair.
                                                        bytes67 = HexToByteArray(StringTable.GetString1127());
                                                        bytes68 = HexToByteArray(StringTable.GetString1128());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.GetString1127());
                                                        bytes68 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.LoadString1108());
                                                        bytes68 = HexToByteArray(StringTable.GetString1129());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        bytes67 = HexToByteArray(StringTable.LoadString1108());
                                                        bytes68 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email1 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        // The copy maps both LoadString815 and
                                                        // LoadString1090 to LoadString1087 and is searched
                                                        // up to GetString1130. It is used only for this try
                                                        // and is not kept for later lookups.
                                                        string searchText = segment;
                                                        searchText = searchText.Replace(StringTable.LoadString815(), StringTable.LoadString1087());
                                                        searchText = searchText.Replace(StringTable.LoadString1090(), StringTable.LoadString1087());
                                                        bytes67 = HexToByteArray(StringTable.LoadString1115());
                                                        bytes68 = HexToByteArray(StringTable.GetString1130());
                                                        clsContact.email1 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes67), Encoding.Default.GetString(bytes68), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email1))
                                                    {
                                                        clsContact.email1 = StringTable.GetString1();
                                                    }
                                                    // ExtractEmailAddresses post-processes a found
                                                    // address. When nothing was found, the whole segment
                                                    // is handed to it as a last resort.
                                                    if (!string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        clsContact.email1 = ExtractEmailAddresses(clsContact.email1);
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email1))
                                                    {
                                                        clsContact.email1 = ExtractEmailAddresses(segment);
                                                    }
                                                }
                                                else if (string.IsNullOrEmpty(clsContact.email2))
                                                {
                                                    // Same pair sequence as email1, except that the
                                                    // copy-with-replacements try comes before the
                                                    // LoadString1108 pairs instead of after them. The
                                                    // first two pairs share one ContainsTagPair check,
                                                    // so a non-matching result from the first pair also
                                                    // skips the second.
                                                    byte[] bytes69 = HexToByteArray(StringTable.LoadString1115());
                                                    byte[] bytes70 = HexToByteArray(StringTable.LoadString1116());
                                                    clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes70 = HexToByteArray(StringTable.LoadString1117());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes70 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.GetString1124());
                                                        bytes70 = HexToByteArray(StringTable.LoadString1104());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.GetString1124());
                                                        bytes70 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.GetString1127());
                                                        bytes70 = HexToByteArray(StringTable.GetString1128());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.GetString1127());
                                                        bytes70 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        string searchText = segment;
                                                        searchText = searchText.Replace(StringTable.LoadString815(), StringTable.LoadString1087());
                                                        searchText = searchText.Replace(StringTable.LoadString1090(), StringTable.LoadString1087());
                                                        bytes69 = HexToByteArray(StringTable.LoadString1115());
                                                        bytes70 = HexToByteArray(StringTable.GetString1130());
                                                        clsContact.email2 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.LoadString1108());
                                                        bytes70 = HexToByteArray(StringTable.GetString1129());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        bytes69 = HexToByteArray(StringTable.LoadString1108());
                                                        bytes70 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email2 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes69), Encoding.Default.GetString(bytes70), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email2))
                                                    {
                                                        clsContact.email2 = StringTable.GetString1();
                                                    }
                                                    // email2 gets the same post-processing as email1: a
                                                    // found value goes through ExtractEmailAddresses,
                                                    // and if that yields nothing the whole segment is
                                                    // passed instead.
                                                    if (!string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        clsContact.email2 = ExtractEmailAddresses(clsContact.email2);
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email2))
                                                    {
                                                        clsContact.email2 = ExtractEmailAddresses(segment);
                                                    }
                                                }
                                                else if (string.IsNullOrEmpty(clsContact.email3))
                                                {
                                                    // email3's second try runs from GetString1131 to
                                                    // LoadString1097, ahead of the LoadString1077 pairs
                                                    // used by the other two addresses. As with email2,
                                                    // the first two pairs share one ContainsTagPair
                                                    // check.
                                                    byte[] bytes71 = HexToByteArray(StringTable.LoadString1115());
                                                    byte[] bytes72 = HexToByteArray(StringTable.LoadString1116());
                                                    clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.GetString1131());
                                                        bytes72 = HexToByteArray(StringTable.LoadString1097());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes72 = HexToByteArray(StringTable.LoadString1117());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.LoadString1077());
                                                        bytes72 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.GetString1124());
                                                        bytes72 = HexToByteArray(StringTable.LoadString1104());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.GetString1124());
                                                        bytes72 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.GetString1127());
                                                        bytes72 = HexToByteArray(StringTable.GetString1128());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.GetString1127());
                                                        bytes72 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        string searchText = segment;
                                                        searchText = searchText.Replace(StringTable.LoadString815(), StringTable.LoadString1087());
                                                        searchText = searchText.Replace(StringTable.LoadString1090(), StringTable.LoadString1087());
                                                        bytes71 = HexToByteArray(StringTable.LoadString1115());
                                                        bytes72 = HexToByteArray(StringTable.GetString1130());
                                                        clsContact.email3 = StartFindTextBetween(searchText, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.LoadString1108());
                                                        bytes72 = HexToByteArray(StringTable.GetString1129());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        bytes71 = HexToByteArray(StringTable.LoadString1108());
                                                        bytes72 = HexToByteArray(StringTable.GetString1118());
                                                        clsContact.email3 = StartFindTextBetween(segment, Encoding.Default.GetString(bytes71), Encoding.Default.GetString(bytes72), 0, out position);
                                                    }
                                                    if (!ContainsTagPair(clsContact.email3))
                                                    {
                                                        clsContact.email3 = StringTable.GetString1();
                                                    }
                                                    if (!string.IsNullOrEmpty(clsContact.email3))
                                                    {
                                                        clsContact.email3 = ExtractEmailAddresses(clsContact.email3);
                                                    }
                                                    // Unlike email1 and email2, the whole-segment
                                                    // fallback for email3 is skipped when the segment
                                                    // contains GetString225 or GetText380, the two
                                                    // strings used to build the display candidate in the
                                                    // first branch.
                                                    if (string.IsNullOrEmpty(clsContact.email3) && !segment.Contains(StringTable.GetString225()) && !segment.Contains(StringTable.GetText380()))
                                                    {
                                                        clsContact.email3 = ExtractEmailAddresses(segment);
                                                    }
                                                }
                                                // After each pass through the email block, all three
                                                // addresses are checked for GetString1132. Any that
                                                // contain it go through FindTextBetween with
                                                // GetString1() as the start and GetString1132 as the
                                                // end. The check repeats for every segment that
                                                // reaches the block, including addresses set in
                                                // earlier segments.
                                                if (!string.IsNullOrEmpty(clsContact.email1) && clsContact.email1.Contains(StringTable.GetString1132()))
                                                {
                                                    clsContact.email1 = FindTextBetween(clsContact.email1, StringTable.GetString1(), StringTable.GetString1132());
                                                }
                                                if (!string.IsNullOrEmpty(clsContact.email2) && clsContact.email2.Contains(StringTable.GetString1132()))
                                                {
                                                    clsContact.email2 = FindTextBetween(clsContact.email2, StringTable.GetString1(), StringTable.GetString1132());
                                                }
                                                if (!string.IsNullOrEmpty(clsContact.email3) && clsContact.email3.Contains(StringTable.GetString1132()))
                                                {
                                                    clsContact.email3 = FindTextBetween(clsContact.email3, StringTable.GetString1(), StringTable.GetString1132());
                                                }
                                            }
                                        }
                                        segmentIndex++;
                                    }
                                    // Four strings are removed from fullName before it becomes
                                    // fullname and display_as.
                                    fullName = fullName.Replace(StringTable.GetString1133(), StringTable.GetString1());
                                    fullName = fullName.Replace(StringTable.GetString1134(), StringTable.GetString1());
                                    fullName = fullName.Replace(StringTable.GetString1135(), StringTable.GetString1());
                                    fullName = fullName.Replace(StringTable.GetString1136(), StringTable.GetString1());
                                    // The street-versus-phone check is repeated after all
                                    // segments. A phone filled in a later segment can equal a
                                    // street kept earlier, which the per-lookup checks could not
                                    // see at the time.
                                    if (clsContact.home_address_street == clsContact.home_phone)
                                    {
                                        clsContact.home_address_street = StringTable.GetString1();
                                    }
                                    if (clsContact.home_address_street == clsContact.homephone2)
                                    {
                                        clsContact.home_address_street = StringTable.GetString1();
                                    }
                                    // fullname and display_as both come from fullName, overriding the
                                    // display_as set from the first split piece.
                                    clsContact.fullname = fullName;
                                    // The contact subject is taken from the header as is,
                                    // independent of any marker lookup.
                                    clsContact.subject = objheader.message_subject;
                                    clsContact.display_as = fullName;
                                    // Name split on single spaces, applied only when fullName
                                    // contains GetString65. It overwrites first_name and last_name
                                    // found by the marker lookups. Example: "w1 w2 w3 w4" gives
                                    // first w1, middle w2 and last w3, and drops w4. "w1 w2" sets
                                    // first and last and leaves middle_name untouched. A single
                                    // word changes nothing. Consecutive spaces produce empty
                                    // entries that count as words.
                                    if (fullName.Contains(StringTable.GetString65()))
                                    {
                                        // The split is on the space character only. Tabs and other
                                        // whitespace stay inside a part, so a name separated by
                                        // tabs counts as one word and changes nothing.
                                        string[] nameParts = fullName.Split(new char[]
                                        {
                                            ' '
                                        });
                                        if (nameParts.Count<string>() > 3)
                                        {
                                            clsContact.first_name = nameParts[0];
                                            clsContact.middle_name = nameParts[1];
                                            clsContact.last_name = nameParts[2];
                                        }
                                        else if (nameParts.Count<string>() == 3)
                                        {
                                            clsContact.first_name = nameParts[0];
                                            clsContact.middle_name = nameParts[1];
                                            clsContact.last_name = nameParts[2];
                                        }
                                        else if (nameParts.Count<string>() == 2)
                                        {
                                            // With exactly two parts, only first_name and
                                            // last_name are overwritten, and middle_name keeps
                                            // whatever the marker lookups left in it.
                                            clsContact.first_name = nameParts[0];
                                            clsContact.last_name = nameParts[1];
                                        }
                                    }
                                    // The contact is attached even when no lookup matched. Its
                                    // name fields may then come only from the final split, or stay
                                    // unset by this method.
                                    esemessageInfo.contact = clsContact;
                                }
                                if (esemessageInfo.message_attachments != null)
                                {
                                    // The save runs after all type-specific parsing, for any
                                    // message type whose attachment list is non-null, including an
                                    // empty list. It receives the folder rather than the header.
                                    this.SaveAttachmentsFromFolder(esemessageInfo.message_attachments, currentSelectedFolder);
                                }
                            }
                        }
                    }
                }
            }
            // This assignment replaces any earlier messageInfo on the header with the instance
            // built in this call.
            objheader.messageInfo = esemessageInfo;
        }
    }
}
