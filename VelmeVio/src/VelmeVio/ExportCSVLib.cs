/*
 * Exports mail, contact, calendar and task items, read through Aspose.Email's MAPI classes, into
 * four separate CSV files with one row per item. CSVOpen builds the four file paths under
 * folderPath, opens a StreamWriter and a CsvHelper writer for each file, and resets four per-type
 * flags. WriteCSVHeader then writes a label row into every file. Each Write*Record call maps one
 * item onto a record object, writes and flushes it as a row, and marks its file as holding data.
 * CSVClose disposes the writers and deletes every file whose flag was never set. Every public
 * method catches its own exceptions and reports failure by returning false.
 */
using Aspose.Email.Mapi;
using CsvHelper;
using CsvHelper.Configuration;
using VelmeVio;
using System;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Cryptography;
using System.Text;
using dramezo;

namespace VelmeVio
{
    /// <summary>
    /// Holds the paths, writers and flags for one export session, and its methods share all of that
    /// state. The writers exist only between a successful CSVOpen and the following CSVClose, so
    /// every header and record call for a session goes to the same instance inside that window.
    /// CSVOpen resets the flags, so one instance can run several sessions in turn. Each new session
    /// overwrites the path and writer fields of the previous one.
    /// </summary>
    public class ExportCSVLib
    {
        public string destonationPath { get; set; }
        /// <summary>
        /// Root folder for the four CSV files. CSVOpen creates it when it is missing. It must be
        /// set before CSVOpen runs: with a null value, Directory.Exists returns false,
        /// Directory.CreateDirectory throws, and CSVOpen returns false.
        /// </summary>
        public string folderPath { get; set; }

        /// <summary>
        /// Full path of the mail CSV, built by CSVOpen from folderPath, the folder name argument
        /// and a string-table suffix. CSVClose reads it again to delete the file when no mail row
        /// was written. Assigning it after CSVOpen does not move the writer that is already open.
        /// It only changes which file CSVClose checks and deletes.
        /// </summary>
        public string CsvMailFile { get; set; }
        /// <summary>
        /// Full path of the contact CSV, set by CSVOpen in the same way as CsvMailFile but with its
        /// own string-table suffix. CSVClose deletes this file when contactRowWritten is still
        /// false.
        /// </summary>
        public string CsvContactFile { get; set; }

        /// <summary>
        /// Full path of the calendar CSV, set by CSVOpen with its own suffix. CSVClose deletes this
        /// file when calendarRowWritten is still false.
        /// </summary>
        public string CsvCalendarFile { get; set; }
        /// <summary>
        /// Full path of the task CSV, set by CSVOpen with its own suffix. CSVClose deletes this
        /// file when taskRowWritten is still false.
        /// </summary>
        public string CsvTaskFile { get; set; }

        /// <summary>
        /// CsvHelper writer over writerMailStream, created by CSVOpen and disposed by CSVClose.
        /// WriteCSVHeader and WriteMailRecord call it without a null check. A call made before
        /// CSVOpen therefore throws inside their try blocks, and the method returns false.
        /// </summary>
        public CsvWriter _csvMailWriter { get; set; }

        /// <summary>
        /// CsvHelper writer over writerContactStream. It has the same lifetime and the same null
        /// rule as _csvMailWriter, and WriteContactRecord and WriteCSVHeader are the methods that
        /// use it.
        /// </summary>
        public CsvWriter _csvContactWriter { get; set; }

        /// <summary>
        /// CsvHelper writer over writerCalendarStream. It has the same lifetime and the same null
        /// rule as _csvMailWriter, and WriteCalendarRecord and WriteCSVHeader are the methods that
        /// use it.
        /// </summary>
        public CsvWriter _csv_CalendarWriter { get; set; }

        /// <summary>
        /// CsvHelper writer over writerTaskStream. It has the same lifetime and the same null rule
        /// as _csvMailWriter, and WriteTaskRecord and WriteCSVHeader are the methods that use it.
        /// </summary>
        public CsvWriter _csv_TaskWriter { get; set; }


        /// <summary>
        /// WriteMailRecord sets this to true whenever it gets a non-null message, before it reads
        /// any field of that message. CSVOpen resets it. CSVClose deletes the mail file while it is
        /// still false. A file holding only the label row from WriteCSVHeader is therefore removed,
        /// because the header write does not set this flag.
        /// </summary>
        private bool mailRowWritten = false;
        /// <summary>
        /// Set by WriteContactRecord for each non-null contact, before its fields are read. It
        /// follows the same reset and delete rule as mailRowWritten.
        /// </summary>
        private bool contactRowWritten = false;
        /// <summary>
        /// Set by WriteCalendarRecord for each non-null calendar item, before its fields are read.
        /// It follows the same reset and delete rule as mailRowWritten.
        /// </summary>
        private bool calendarRowWritten = false;
        /// <summary>
        /// Set by WriteTaskRecord for each non-null task, before its fields are read. It follows
        /// the same reset and delete rule as mailRowWritten.
        /// </summary>
        private bool taskRowWritten = false;

        /// <summary>
        /// Eight string-table entries. The contact, calendar and task arrays below are built from
        /// the same eight calls in the same order.
        /// </summary>
        string[] MailItemsColumn = new string[]
                   {
                      Resources.StringTable.GetString233(),
                      Resources.StringTable.GetString234(),
                      Resources.StringTable.GetString237(),
                      Resources.StringTable.GetString238(),
                      Resources.StringTable.GetString239(),
                      Resources.StringTable.GetString240(),
                      Resources.StringTable.GetString241(),
                      Resources.StringTable.GetString242(),
                   };

        string[] ContactItemsColumn = new string[]
                   {
                       Resources.StringTable.GetString233(),
                      Resources.StringTable.GetString234(),
                      Resources.StringTable.GetString237(),
                      Resources.StringTable.GetString238(),
                      Resources.StringTable.GetString239(),
                      Resources.StringTable.GetString240(),
                      Resources.StringTable.GetString241(),
                      Resources.StringTable.GetString242(),
                   };

        string[] CalendarItemsColumn = new string[]
                  {
                      Resources.StringTable.GetString233(),
                      Resources.StringTable.GetString234(),
                      Resources.StringTable.GetString237(),
                      Resources.StringTable.GetString238(),
                      Resources.StringTable.GetString239(),
                      Resources.StringTable.GetString240(),
                      Resources.StringTable.GetString241(),
                      Resources.StringTable.GetString242(),
                  };

        string[] TaskItemsColumn = new string[]
                 {
                       Resources.StringTable.GetString233(),
                      Resources.StringTable.GetString234(),
                      Resources.StringTable.GetString237(),
                      Resources.StringTable.GetString238(),
                      Resources.StringTable.GetString239(),
                      Resources.StringTable.GetString240(),
                      Resources.StringTable.GetString241(),
                      Resources.StringTable.GetString242(),
                 };


        /// <summary>
        /// StreamWriter under the mail CsvWriter, opened by CSVOpen so that it overwrites the file
        /// and writes UTF-8. CSVClose closes it after the CsvWriter built on it has been disposed.
        /// CSVOpen's catch closes it whenever the field is not null.
        /// </summary>
        TextWriter writerMailStream;
        /// <summary>
        /// StreamWriter under the contact CsvWriter. It is opened and closed at the same points as
        /// writerMailStream.
        /// </summary>
        TextWriter writerContactStream;

        /// <summary>
        /// StreamWriter under the calendar CsvWriter. It is opened and closed at the same points as
        /// writerMailStream.
        /// </summary>
        TextWriter writerCalendarStream;

        /// <summary>
        /// StreamWriter under the task CsvWriter. It is opened and closed at the same points as
        /// writerMailStream.
        /// </summary>
        TextWriter writerTaskStream;




        /// <summary>
        /// Builds a path under root from a backslash-separated relative path, one segment at a
        /// time. Empty segments are skipped, so doubled, leading or trailing backslashes add no
        /// extra levels. For example, root "C:\out" with "a\\b.csv" gives "C:\out\a\b.csv". If a
        /// segment is itself a rooted path, Path.Combine discards everything built before it. On an
        /// exception, such as a null relativePath, the path built so far is returned, which may
        /// be root alone.
        /// </summary>
        private string CombinePath(string root, string relativePath)
        {
            string combinedPath = root;
            try
            {

                string[] segments = relativePath.Split('\\');
                foreach (string segment in segments)
                {
                    if (!string.IsNullOrEmpty(segment))
                    {
                        combinedPath = System.IO.Path.Combine(combinedPath, segment);
                    }

                }

            }
            catch
            {


            }
            return combinedPath;
        }

        /// <summary>
        /// Saves the message as a MailMessage into a file in the temp folder, then returns that
        /// file's text. The conversion runs with the ConvertAsTnef option switched on. The file
        /// name comes from a single string-table entry, so every call writes to the same path and
        /// replaces the previous output. Any exception returns the GetString1 value that result
        /// starts with.
        /// </summary>
        private string toEml(MapiMessage message)
        {
            string result = Resources.StringTable.GetString1();
            try
            {


                // The temp file name passes through CombinePath. A name with backslash-separated
                // segments would therefore nest below the temp folder instead of being taken as
                // one file name.
                string tempFilePath = CombinePath(System.IO.Path.GetTempPath(), Resources.StringTable.GetString224());

                try
                {

                    // A leftover file from an earlier call is removed first, so the Exists check
                    // after Save reflects only this call. A failed delete is ignored here, and the
                    // result then depends on whether Save succeeds.
                    if (System.IO.File.Exists(tempFilePath))
                    {
                        System.IO.File.Delete(tempFilePath);
                    }
                }
                catch { }

                MailConversionOptions options = new MailConversionOptions();
                options.ConvertAsTnef = true;

                // The conversion and the write both happen in this one statement. A failure in
                // either one skips the read below and goes to the outer catch, which returns the
                // default.
                message.ToMailMessage(options).Save(tempFilePath);


                // When Save leaves no file, the default is returned. ReadAllText detects the text
                // encoding from the file's byte order mark and falls back to UTF-8.
                if (System.IO.File.Exists(tempFilePath))
                {
                    result = System.IO.File.ReadAllText(tempFilePath);
                }

                return result;
            }
            catch { }
            return result;

        }
        /// <summary>
        /// Maps one MapiMessage onto a _mapiMailItems record and writes it as one row of the mail
        /// CSV. A null message writes nothing, leaves mailRowWritten unchanged and still returns
        /// true. The method returns false only when an exception reaches the outer catch, for
        /// example when the writer is null or a write fails. SrNo is the caller's zero-based index
        /// and is shown in the row as SrNo + 1.
        /// </summary>
        public bool WriteMailRecord(Aspose.Email.Mapi.MapiMessage message, int SrNo)
        {


            try
            {
                if (message != null)
                {
                    // The flag is set before any field is read. A message that fails later in this
                    // method still keeps the mail file from being deleted by CSVClose, even though
                    // no row was written for it.
                    mailRowWritten = true;
                    // The three recipient lists start from the GetString1 value, and each matching
                    // recipient is appended to its list.
                    var To = Resources.StringTable.GetString1();
                    var CC = Resources.StringTable.GetString1();
                    var BCC = Resources.StringTable.GetString1();
                    // The recipient loop has its own try. A failure here, including a null
                    // Recipients collection, keeps whatever was appended so far, and the row is
                    // still written. Task, calendar and contact records test Recipients for null
                    // before the loop; here that case is handled only by this catch.
                    try
                    {
                        foreach (var tmpAddressee in message.Recipients)
                        {


                            // Each recipient is tested against all three types, and recipients of
                            // any other type are left out. An entry is DisplayName, then the
                            // GetString225 value, then EmailAddress, then the GetString226 value.
                            // Example: TO recipients A/a@x and B/b@y give the default followed by
                            // A, s225, a@x, s226, B, s225, b@y, s226.
                            if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_TO)
                            {
                                To = To + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                            }

                            if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_CC)
                            {
                                CC = CC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                            }

                            if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_BCC)
                            {
                                BCC = BCC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                            }
                        }
                    }
                    catch { }
                    // The caller's index is zero-based and is shifted by one. Index 0 fills the
                    // GetString227 format with 1, and index 4 fills it with 5. Each record type
                    // uses its own format entry: 227 for mail, 228 for tasks, 229 for calendar
                    // items and 231 for contacts.
                    var SrNoStr = string.Format(Resources.StringTable.GetString227(), SrNo + 1);
                    // Create new object and add property
                    _mapiMailItems record = new _mapiMailItems();
                    record.SrNo = SrNoStr;

                    // The sender name, sender address and subject fields are copied as they are.
                    // Unlike most task, calendar and contact fields, they are not replaced by the
                    // GetString1 value when they are null or empty.
                    record.From = message.SenderName;
                    record.FromAddres = message.SenderSmtpAddress;
                    record.Subject = message.Subject;
                    record.SubjectPrefix = message.SubjectPrefix;
                    record.To = To;
                    record.Cc = CC;
                    record.Bcc = BCC;
                    // DeliveryTime is turned into text here with the current thread culture. The
                    // InvariantCulture set in CSVOpen's configuration does not apply to it,
                    // because the writer only receives a finished string.
                    record.Date = message.DeliveryTime.ToString();
                    record.TXTBody = message.Body;

                    // The HTML body is stored unchanged. Only the plain-text column has a
                    // fallback, which follows below.
                    record.HTMLBody = message.BodyHtml;

                    // When the plain body is null or empty, TXTBody takes the result of
                    // CommanFunction.HTMLFromRtf on the RTF body instead. If that call throws,
                    // TXTBody keeps the empty value it had, and the row is still written.
                    if (string.IsNullOrEmpty(record.TXTBody))
                    {
                        try
                        {
                            record.TXTBody = CommanFunction.HTMLFromRtf(message.BodyRtf);

                        }
                        catch { }
                    }

                    // WriteRecord fills the fields of the row, and NextRecord ends the line. Flush
                    // after every row pushes the text through to the StreamWriter, so rows already
                    // written stay in the file if a later item fails.
                    _csvMailWriter.WriteRecord(record);
                    _csvMailWriter.NextRecord();
                    _csvMailWriter.Flush();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps one MapiTask onto a _mapiTaskItems record and writes it as one row of the task CSV.
        /// It follows the same null, flag and return rules as WriteMailRecord. It also fills start
        /// date, due date, billing, mileage and subject. From, FromAddres, SubjectPrefix and Date
        /// are not assigned here, so those columns carry the record type's initial values, even
        /// though WriteCSVHeader gives them labels.
        /// </summary>
        public bool WriteTaskRecord(Aspose.Email.Mapi.MapiTask mapiTask, int SrNo)
        {
            try
            {
                if (mapiTask != null)
                {
                    // Set before any field is read, with the same meaning as in WriteMailRecord.
                    taskRowWritten = true;
                    var To = Resources.StringTable.GetString1();
                    var CC = Resources.StringTable.GetString1();
                    var BCC = Resources.StringTable.GetString1();
                    try
                    {
                        // Because of this null check, a task without recipients keeps all three
                        // lists at their defaults without going through the catch.
                        if (mapiTask.Recipients != null)
                        {
                            foreach (var tmpAddressee in mapiTask.Recipients)
                            {


                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_TO)
                                {
                                    To = To + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }

                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_CC)
                                {
                                    CC = CC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }

                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_BCC)
                                {
                                    BCC = BCC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }
                            }
                        }
                    }
                    catch { }
                    // The SrNo index is shifted by one as in WriteMailRecord, but it fills the
                    // GetString228 format.
                    var SrNoStr = string.Format(Resources.StringTable.GetString228(), SrNo + 1);
                    // Create new object and add property
                    _mapiTaskItems record = new _mapiTaskItems();
                    record.SrNo = SrNoStr;

                    record.To = To;
                    record.Cc = CC;
                    record.Bcc = BCC;
                    record.TXTBody = mapiTask.Body;

                    record.HTMLBody = mapiTask.BodyHtml;

                    // Same RTF fallback as for mail. A failed conversion leaves TXTBody empty.
                    if (string.IsNullOrEmpty(record.TXTBody))
                    {
                        try
                        {
                            record.TXTBody = CommanFunction.HTMLFromRtf(mapiTask.BodyRtf);

                        }
                        catch { }
                    }


                    // A DateTime whose year is 1, such as DateTime.MinValue, counts as no date,
                    // and the field keeps the GetString1 value. Any other date is written with
                    // ToString under the current culture. For example, a task with no start date
                    // stored shows the default, while a real start date shows the localized date
                    // and time.
                    record.StartDate = Resources.StringTable.GetString1();
                    if (mapiTask.StartDate.Year != 1)
                    {
                        record.StartDate = string.IsNullOrEmpty(mapiTask.StartDate.ToString()) ? Resources.StringTable.GetString1() : mapiTask.StartDate.ToString();
                    }

                    // The due date follows the same year-1 rule as the start date.
                    record.DueDate = Resources.StringTable.GetString1();
                    if (mapiTask.DueDate.Year != 1)
                    {
                        record.DueDate = string.IsNullOrEmpty(mapiTask.DueDate.ToString()) ? Resources.StringTable.GetString1() : mapiTask.DueDate.ToString();
                    }
                    // Each of these three text fields falls back to the GetString1 value when it
                    // is null or empty, so no null reaches the writer for them.
                    record.Billing = string.IsNullOrEmpty(mapiTask.Billing) ? Resources.StringTable.GetString1() : mapiTask.Billing;
                    record.Mileage = string.IsNullOrEmpty(mapiTask.Mileage) ? Resources.StringTable.GetString1() : mapiTask.Mileage;
                    record.Subject = string.IsNullOrEmpty(mapiTask.Subject) ? Resources.StringTable.GetString1() : mapiTask.Subject;

                    // Written and flushed the same way as mail rows.
                    _csv_TaskWriter.WriteRecord(record);
                    _csv_TaskWriter.NextRecord();
                    _csv_TaskWriter.Flush();
                }



                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps one MapiCalendar onto a _mapiCalendarItems record and writes it as one row of the
        /// calendar CSV. It follows the same null, flag and return rules as WriteMailRecord. From
        /// comes from messageHeader, which may be null. FromAddres, SubjectPrefix and Date are not
        /// assigned, so those columns carry the record type's initial values.
        /// </summary>
        public bool WriteCalendarRecord(Aspose.Email.Mapi.MapiCalendar mapiCalendar, int SrNo, MailBoxMessageHeader messageHeader)
        {

            try
            {
                if (mapiCalendar != null)
                {

                    // Set before any field is read. A failure later in the method, for example
                    // while reading attendees, still keeps the calendar file when CSVClose runs.
                    calendarRowWritten = true;
                    var To = Resources.StringTable.GetString1();
                    var CC = Resources.StringTable.GetString1();
                    var BCC = Resources.StringTable.GetString1();
                    try
                    {
                        // Because of this null check, an item without recipients keeps all three
                        // lists at their defaults without going through the catch.
                        if (mapiCalendar.Recipients != null)
                        {
                            foreach (var tmpAddressee in mapiCalendar.Recipients)
                            {


                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_TO)
                                {
                                    To = To + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }

                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_CC)
                                {
                                    CC = CC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }

                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_BCC)
                                {
                                    BCC = BCC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }
                            }
                        }
                    }
                    catch { }
                    // The SrNo index is shifted by one as in WriteMailRecord, but it fills the
                    // GetString229 format.
                    var SrNoStr = string.Format(Resources.StringTable.GetString229(), SrNo + 1);
                    // Create new object and add property
                    _mapiCalendarItems record = new _mapiCalendarItems();
                    record.SrNo = SrNoStr;



                    record.To = To;
                    record.Cc = CC;
                    record.Bcc = BCC;
                    record.TXTBody = mapiCalendar.Body;

                    record.HTMLBody = mapiCalendar.BodyHtml;

                    // Same RTF fallback as for mail.
                    if (string.IsNullOrEmpty(record.TXTBody))
                    {
                        try
                        {
                            record.TXTBody = CommanFunction.HTMLFromRtf(mapiCalendar.BodyRtf);

                        }
                        catch { }
                    }

                    {
                        // The start and end dates follow the same year-1 rule as the task dates:
                        // year 1 keeps the GetString1 value, and any other date is written under
                        // the current culture.
                        record.StartDate = Resources.StringTable.GetString1();
                        if (mapiCalendar.StartDate.Year != 1)
                        {
                            record.StartDate = string.IsNullOrEmpty(mapiCalendar.StartDate.ToString()) ? Resources.StringTable.GetString1() : mapiCalendar.StartDate.ToString();
                        }

                        record.EndDate = Resources.StringTable.GetString1();
                        if (mapiCalendar.EndDate.Year != 1)
                        {
                            record.EndDate = string.IsNullOrEmpty(mapiCalendar.EndDate.ToString()) ? Resources.StringTable.GetString1() : mapiCalendar.EndDate.ToString();
                        }

                        // Attendees are joined in the same form as recipients: DisplayName, the
                        // GetString225 value, EmailAddress, the GetString226 value. This loop has
                        // no inner try. An exception here leaves the method through the outer
                        // catch with false and no row written, while calendarRowWritten stays
                        // true.
                        record.Attendees = Resources.StringTable.GetString1();
                        if (mapiCalendar.Attendees != null)
                        {
                            var tmpOutput = Resources.StringTable.GetString1();
                            foreach (var tmpRecipient in mapiCalendar.Attendees.AppointmentRecipients)
                            {
                                tmpOutput = tmpOutput + tmpRecipient.DisplayName + Resources.StringTable.GetString225() + tmpRecipient.EmailAddress + Resources.StringTable.GetString226();
                            }
                            // With no appointment recipients, tmpOutput is still the GetString1
                            // starting value. The field then keeps that value unless it is null or
                            // empty.
                            record.Attendees = (string.IsNullOrEmpty(tmpOutput)) ? Resources.StringTable.GetString1() : tmpOutput;
                        }

                        record.Billing = string.IsNullOrEmpty(mapiCalendar.Billing) ? Resources.StringTable.GetString1() : mapiCalendar.Billing;

                        // Each category is followed by the GetString230 value, which is also the
                        // delimiter CSVOpen gives the CSV writer. A trailing separator is left
                        // after the last item, so X and Y give X, d, Y, d. Because every field is
                        // quoted, separators inside this field do not split the column.
                        record.Categories = Resources.StringTable.GetString1();
                        if (mapiCalendar.Categories != null)
                        {
                            var tmpOutput = Resources.StringTable.GetString1();
                            foreach (var tmpCategory in mapiCalendar.Categories)
                            {
                                tmpOutput = tmpOutput + tmpCategory + Resources.StringTable.GetString230();

                            }
                            record.Categories = (string.IsNullOrEmpty(tmpOutput)) ? Resources.StringTable.GetString1() : tmpOutput;
                        }

                        // Companies are joined like categories, with the same trailing
                        // GetString230 separator after each entry.
                        record.Companies = Resources.StringTable.GetString1();
                        if (mapiCalendar.Companies != null)
                        {
                            var tmpOutput = Resources.StringTable.GetString1();
                            foreach (var tmpCompanies in mapiCalendar.Companies)
                            {
                                tmpOutput = tmpOutput + tmpCompanies + Resources.StringTable.GetString230();

                            }
                            record.Companies = (string.IsNullOrEmpty(tmpOutput)) ? Resources.StringTable.GetString1() : tmpOutput;
                        }

                        // Time zones are written through their ToString. A null zone keeps the
                        // GetString1 value, and so does a zone whose ToString is null or empty.
                        record.StartDateTimeZone = Resources.StringTable.GetString1();
                        if (mapiCalendar.StartDateTimeZone != null)
                        {
                            record.StartDateTimeZone = string.IsNullOrEmpty(mapiCalendar.StartDateTimeZone.ToString()) ? Resources.StringTable.GetString1() : mapiCalendar.StartDateTimeZone.ToString();
                        }

                        record.EndDateTimeZone = Resources.StringTable.GetString1();
                        if (mapiCalendar.EndDateTimeZone != null)
                        {
                            record.EndDateTimeZone = string.IsNullOrEmpty(mapiCalendar.EndDateTimeZone.ToString()) ? Resources.StringTable.GetString1() : mapiCalendar.EndDateTimeZone.ToString();
                        }
                        // Each of these three text fields falls back to the GetString1 value when
                        // it is null or empty.
                        record.KeyWords = string.IsNullOrEmpty(mapiCalendar.KeyWords) ? Resources.StringTable.GetString1() : mapiCalendar.KeyWords;
                        record.Location = string.IsNullOrEmpty(mapiCalendar.Location) ? Resources.StringTable.GetString1() : mapiCalendar.Location;
                        record.Mileage = string.IsNullOrEmpty(mapiCalendar.Mileage) ? Resources.StringTable.GetString1() : mapiCalendar.Mileage;
                        // The sender comes from the separate messageHeader argument, not from the
                        // calendar item. A null header, or an empty message_from, leaves the
                        // GetString1 value.
                        record.From = Resources.StringTable.GetString1();
                        if (messageHeader != null)
                        {
                            record.From = string.IsNullOrEmpty(messageHeader.message_from) ? Resources.StringTable.GetString1() : messageHeader.message_from;

                        }
                        // Both clip dates start at the GetString1 value. An item with no
                        // Recurrence keeps both, and each one is replaced only when its year is
                        // not 1.
                        record.Recurrence_ClipStart = Resources.StringTable.GetString1();
                        record.Recurrence_ClipEnd = Resources.StringTable.GetString1();

                        if (mapiCalendar.Recurrence != null)
                        {
                            if (mapiCalendar.Recurrence.ClipStart.Year != 1)
                            {
                                record.Recurrence_ClipStart = string.IsNullOrEmpty(mapiCalendar.Recurrence.ClipStart.ToString()) ? Resources.StringTable.GetString1() : mapiCalendar.Recurrence.ClipStart.ToString();
                            }

                            if (mapiCalendar.Recurrence.ClipEnd.Year != 1)
                            {
                                record.Recurrence_ClipEnd = string.IsNullOrEmpty(mapiCalendar.Recurrence.ClipEnd.ToString()) ? Resources.StringTable.GetString1() : mapiCalendar.Recurrence.ClipEnd.ToString();
                            }
                        }

                        // Subject falls back to the GetString1 value when it is null or empty.
                        record.Subject = string.IsNullOrEmpty(mapiCalendar.Subject) ? Resources.StringTable.GetString1() : mapiCalendar.Subject;
                    }





                    // Written and flushed the same way as mail rows.
                    _csv_CalendarWriter.WriteRecord(record);
                    _csv_CalendarWriter.NextRecord();
                    _csv_CalendarWriter.Flush();
                }

                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Maps one MapiContact onto a _mapiContactItems record and writes it as one row of the
        /// contact CSV. It follows the same null, flag and return rules as WriteMailRecord. Nearly
        /// every text field falls back to the GetString1 value when it is null or empty. NameInfo,
        /// ProfessionalInfo, PhysicalAddresses, ElectronicAddresses, PersonalInfo, Events and
        /// Telephones are used without null checks. A null in any of them ends in the outer catch,
        /// which returns false with no row written.
        /// </summary>
        public bool WriteContactRecord(Aspose.Email.Mapi.MapiContact mapiContact, int SrNo)
        {


            try
            {
                if (mapiContact != null)
                {
                    // Set before any field is read. A contact that fails on a missing sub-object
                    // still keeps the contact file when CSVClose runs.
                    contactRowWritten = true;
                    var To = Resources.StringTable.GetString1();
                    var CC = Resources.StringTable.GetString1();
                    var BCC = Resources.StringTable.GetString1();
                    try
                    {
                        // Because of this null check, a contact without recipients keeps all three
                        // lists at their defaults without going through the catch.
                        if (mapiContact.Recipients != null)
                        {
                            foreach (var tmpAddressee in mapiContact.Recipients)
                            {


                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_TO)
                                {
                                    To = To + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }

                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_CC)
                                {
                                    CC = CC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }

                                if (tmpAddressee.RecipientType == MapiRecipientType.MAPI_BCC)
                                {
                                    BCC = BCC + tmpAddressee.DisplayName + Resources.StringTable.GetString225() + tmpAddressee.EmailAddress + Resources.StringTable.GetString226();
                                }
                            }
                        }
                    }
                    catch { }
                    // The SrNo index is shifted by one as in WriteMailRecord, but it fills the
                    // GetString231 format.
                    var SrNoStr = string.Format(Resources.StringTable.GetString231(), SrNo + 1);
                    // Create new object and add property
                    _mapiContactItems record = new _mapiContactItems();
                    record.SrNo = SrNoStr;


                    record.To = To;
                    record.Cc = CC;
                    record.Bcc = BCC;
                    record.TXTBody = mapiContact.Body;

                    record.HTMLBody = mapiContact.BodyHtml;

                    // Same RTF fallback as for mail.
                    if (string.IsNullOrEmpty(record.TXTBody))
                    {
                        try
                        {
                            record.TXTBody = CommanFunction.HTMLFromRtf(mapiContact.BodyRtf);

                        }
                        catch { }
                    }


                    // ShortName and Nickname both read NameInfo.Nickname, so those two columns
                    // hold the same value in every contact row.
                    record.ShortName = string.IsNullOrEmpty(mapiContact.NameInfo.Nickname) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.Nickname;
                    record.DisplayName = string.IsNullOrEmpty(mapiContact.NameInfo.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.DisplayName;
                    record.FileUnder = string.IsNullOrEmpty(mapiContact.NameInfo.FileUnder) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.FileUnder;
                    record.GivenName = string.IsNullOrEmpty(mapiContact.NameInfo.GivenName) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.GivenName;
                    record.Initials = string.IsNullOrEmpty(mapiContact.NameInfo.Initials) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.Initials;
                    record.MiddleName = string.IsNullOrEmpty(mapiContact.NameInfo.MiddleName) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.MiddleName;
                    record.Nickname = string.IsNullOrEmpty(mapiContact.NameInfo.Nickname) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.Nickname;
                    record.Surname = string.IsNullOrEmpty(mapiContact.NameInfo.Surname) ? Resources.StringTable.GetString1() : mapiContact.NameInfo.Surname;
                    // Professional details follow the same null-or-empty fallback to the
                    // GetString1 value.
                    record.CompanyName = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.CompanyName) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.CompanyName;
                    record.Assistant = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.Assistant) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.Assistant;
                    record.DepartmentName = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.DepartmentName) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.DepartmentName;
                    record.ManagerName = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.ManagerName) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.ManagerName;
                    record.OfficeLocation = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.OfficeLocation) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.OfficeLocation;
                    record.Profession = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.Profession) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.Profession;
                    record.Title = string.IsNullOrEmpty(mapiContact.ProfessionalInfo.Title) ? Resources.StringTable.GetString1() : mapiContact.ProfessionalInfo.Title;
                    // The home, other and work addresses are each written as the same eight fields
                    // in the same order. A null HomeAddress, OtherAddress or WorkAddress throws
                    // here, before any of the later fields are filled.
                    record.HomeAddress_Address = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.Address) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.Address;
                    record.HomeAddress_City = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.City) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.City;
                    record.HomeAddress_Country = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.Country) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.Country;
                    record.HomeAddress_CountryCode = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.CountryCode) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.CountryCode;
                    record.HomeAddress_PostalCode = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.PostalCode) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.PostalCode;
                    record.HomeAddress_PostOfficeBox = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.PostOfficeBox;
                    record.HomeAddress_StateOrProvince = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.StateOrProvince;
                    record.HomeAddress_Street = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.HomeAddress.Street) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.HomeAddress.Street;
                    record.OtherAddress_Address = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.Address) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.Address;
                    record.OtherAddress_City = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.City) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.City;
                    record.OtherAddress_Country = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.Country) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.Country;
                    record.OtherAddress_CountryCode = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.CountryCode) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.CountryCode;
                    record.OtherAddress_PostalCode = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.PostalCode) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.PostalCode;
                    record.OtherAddress_PostOfficeBox = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.PostOfficeBox;
                    record.OtherAddress_StateOrProvince = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.StateOrProvince;
                    record.OtherAddress_Street = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.OtherAddress.Street) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.OtherAddress.Street;
                    record.WorkAddress_Address = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.Address) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.Address;
                    record.WorkAddress_City = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.City) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.City;
                    record.WorkAddress_Country = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.Country) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.Country;
                    record.WorkAddress_CountryCode = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.CountryCode) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.CountryCode;
                    record.WorkAddress_PostalCode = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.PostalCode) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.PostalCode;
                    record.WorkAddress_PostOfficeBox = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.PostOfficeBox;
                    record.WorkAddress_StateOrProvince = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.StateOrProvince;
                    record.WorkAddress_Street = string.IsNullOrEmpty(mapiContact.PhysicalAddresses.WorkAddress.Street) ? Resources.StringTable.GetString1() : mapiContact.PhysicalAddresses.WorkAddress.Street;
                    // The default email address comes first. Email1 to Email3, HomeFax,
                    // BusinessFax and PrimaryFax follow, each written as DisplayName,
                    // EmailAddress, FaxNumber and OriginalDisplayName.
                    record.DefaultEmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.DefaultEmailAddress.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.DefaultEmailAddress.EmailAddress;
                    record.Email1_DisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email1.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email1.DisplayName;
                    record.Email1_EmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email1.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email1.EmailAddress;
                    record.Email1_FaxNumber = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email1.FaxNumber) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email1.FaxNumber;
                    record.Email1_OriginalDisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email1.OriginalDisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email1.OriginalDisplayName;
                    record.Email2_DisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email2.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email2.DisplayName;
                    record.Email2_EmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email2.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email2.EmailAddress;
                    record.Email2_FaxNumber = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email2.FaxNumber) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email2.FaxNumber;
                    record.Email2_OriginalDisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email2.OriginalDisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email2.OriginalDisplayName;
                    record.Email3_DisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email3.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email3.DisplayName;
                    record.Email3_EmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email3.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email3.EmailAddress;
                    record.Email3_FaxNumber = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email3.FaxNumber) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email3.FaxNumber;
                    record.Email3_OriginalDisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.Email3.OriginalDisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.Email3.OriginalDisplayName;
                    record.HomeFax_DisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.HomeFax.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.HomeFax.DisplayName;
                    record.HomeFax_EmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.HomeFax.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.HomeFax.EmailAddress;
                    record.HomeFax_FaxNumber = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.HomeFax.FaxNumber) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.HomeFax.FaxNumber;
                    record.HomeFax_OriginalDisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.HomeFax.OriginalDisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.HomeFax.OriginalDisplayName;
                    record.BusinessFax_DisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.BusinessFax.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.BusinessFax.DisplayName;
                    record.BusinessFax_EmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.BusinessFax.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.BusinessFax.EmailAddress;
                    record.BusinessFax_FaxNumber = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.BusinessFax.FaxNumber) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.BusinessFax.FaxNumber;
                    record.BusinessFax_OriginalDisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.BusinessFax.OriginalDisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.BusinessFax.OriginalDisplayName;
                    record.PrimaryFax_DisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.PrimaryFax.DisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.PrimaryFax.DisplayName;
                    record.PrimaryFax_EmailAddress = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.PrimaryFax.EmailAddress) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.PrimaryFax.EmailAddress;
                    record.PrimaryFax_FaxNumber = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.PrimaryFax.FaxNumber) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.PrimaryFax.FaxNumber;
                    record.PrimaryFax_OriginalDisplayName = string.IsNullOrEmpty(mapiContact.ElectronicAddresses.PrimaryFax.OriginalDisplayName) ? Resources.StringTable.GetString1() : mapiContact.ElectronicAddresses.PrimaryFax.OriginalDisplayName;
                    // Personal details use the same fallback. Children, just below, is the one
                    // field read from an array rather than a single string.
                    record.Account = string.IsNullOrEmpty(mapiContact.PersonalInfo.Account) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Account;
                    record.BusinessHomePage = string.IsNullOrEmpty(mapiContact.PersonalInfo.BusinessHomePage) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.BusinessHomePage;
                    // Only the first child is exported. When Children is null or holds no
                    // entries, the field keeps its default value.
                    if (mapiContact.PersonalInfo.Children != null && mapiContact.PersonalInfo.Children.Length > 0)
                    {
                        record.Children = string.IsNullOrEmpty(mapiContact.PersonalInfo.Children[0]) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Children[0];
                    }
                    record.ComputerNetworkName = string.IsNullOrEmpty(mapiContact.PersonalInfo.ComputerNetworkName) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.ComputerNetworkName;
                    record.CustomerId = string.IsNullOrEmpty(mapiContact.PersonalInfo.CustomerId) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.CustomerId;
                    record.FreeBusyLocation = string.IsNullOrEmpty(mapiContact.PersonalInfo.FreeBusyLocation) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.FreeBusyLocation;
                    record.FtpSite = string.IsNullOrEmpty(mapiContact.PersonalInfo.FtpSite) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.FtpSite;
                    record.GovernmentIdNumber = string.IsNullOrEmpty(mapiContact.PersonalInfo.GovernmentIdNumber) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.GovernmentIdNumber;
                    record.Hobbies = string.IsNullOrEmpty(mapiContact.PersonalInfo.Hobbies) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Hobbies;
                    record.Html = string.IsNullOrEmpty(mapiContact.PersonalInfo.Html) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Html;
                    record.InstantMessagingAddress = string.IsNullOrEmpty(mapiContact.PersonalInfo.InstantMessagingAddress) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.InstantMessagingAddress;
                    record.Language = string.IsNullOrEmpty(mapiContact.PersonalInfo.Language) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Language;
                    record.Location = string.IsNullOrEmpty(mapiContact.PersonalInfo.Location) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Location;
                    record.Notes = string.IsNullOrEmpty(mapiContact.PersonalInfo.Notes) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.Notes;
                    record.OrganizationalIdNumber = string.IsNullOrEmpty(mapiContact.PersonalInfo.OrganizationalIdNumber) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.OrganizationalIdNumber;
                    record.ReferredByName = string.IsNullOrEmpty(mapiContact.PersonalInfo.ReferredByName) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.ReferredByName;
                    record.PersonalHomePage = string.IsNullOrEmpty(mapiContact.PersonalInfo.PersonalHomePage) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.PersonalHomePage;
                    record.SpouseName = string.IsNullOrEmpty(mapiContact.PersonalInfo.SpouseName) ? Resources.StringTable.GetString1() : mapiContact.PersonalInfo.SpouseName;
                    // Birthday and WeddingAnniversary treat year 1 as no date, as the task dates
                    // do. A real date is written with ToString under the current culture, with no
                    // further empty check.
                    if (mapiContact.Events.Birthday.Year != 1)
                    {
                        record.Birthday = mapiContact.Events.Birthday.ToString();
                    }
                    else
                    {
                        record.Birthday = Resources.StringTable.GetString1();
                    }
                    if (mapiContact.Events.WeddingAnniversary.Year != 1)
                    {
                        record.WeddingAnniversary = mapiContact.Events.WeddingAnniversary.ToString();
                    }
                    else
                    {
                        record.WeddingAnniversary = Resources.StringTable.GetString1();
                    }
                    // All telephone numbers use the null-or-empty fallback to the GetString1
                    // value.
                    record.AssistantTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.AssistantTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.AssistantTelephoneNumber;
                    record.Business2TelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.Business2TelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.Business2TelephoneNumber;
                    record.BusinessTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.BusinessTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.BusinessTelephoneNumber;
                    record.CallbackTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.CallbackTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.CallbackTelephoneNumber;
                    record.CarTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.CarTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.CarTelephoneNumber;
                    record.CompanyMainTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.CompanyMainTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.CompanyMainTelephoneNumber;
                    record.DefaultTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.DefaultTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.DefaultTelephoneNumber;
                    record.Home2TelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.Home2TelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.Home2TelephoneNumber;
                    record.HomeTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.HomeTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.HomeTelephoneNumber;
                    record.IsdnNumber = string.IsNullOrEmpty(mapiContact.Telephones.IsdnNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.IsdnNumber;
                    record.MobileTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.MobileTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.MobileTelephoneNumber;
                    record.OtherTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.OtherTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.OtherTelephoneNumber;
                    record.PagerTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.PagerTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.PagerTelephoneNumber;
                    record.PrimaryTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.PrimaryTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.PrimaryTelephoneNumber;
                    record.RadioTelephoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.RadioTelephoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.RadioTelephoneNumber;
                    record.TelexNumber = string.IsNullOrEmpty(mapiContact.Telephones.TelexNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.TelexNumber;
                    record.TtyTddPhoneNumber = string.IsNullOrEmpty(mapiContact.Telephones.TtyTddPhoneNumber) ? Resources.StringTable.GetString1() : mapiContact.Telephones.TtyTddPhoneNumber;
                    record.Subject = string.IsNullOrEmpty(mapiContact.Subject) ? Resources.StringTable.GetString1() : mapiContact.Subject;

                    // Gender and UseAutocomplete get labels in WriteCSVHeader but are not assigned
                    // in this method, so those columns carry the record type's initial values. The
                    // row is written and flushed the same way as mail rows.
                    _csvContactWriter.WriteRecord(record);
                    _csvContactWriter.NextRecord();
                    _csvContactWriter.Flush();

                }

                return true;



            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Writes one label row into each of the four files, in the order mail, contact, calendar,
        /// task. Each label goes into the same record property that data rows fill, so it lines up
        /// with its column. It does not set any row flag, so a file that receives only this row is
        /// deleted by CSVClose. The first failure skips the label rows still to come and returns
        /// false. Rows appear in call order, so this runs after CSVOpen and before the first
        /// record.
        /// </summary>
        public bool WriteCSVHeader()
        {
            try
            {


                // Create new object and add property
                _mapiMailItems record = new _mapiMailItems();
                // The GetString232 entry labels SrNo in all four files. The entries from 236 to
                // 242 label Subject, To, Cc, Bcc, Date and the two body columns wherever those
                // columns appear.
                record.SrNo = Resources.StringTable.GetString232();
                record.From = Resources.StringTable.GetString233();
                record.FromAddres = Resources.StringTable.GetString234();
                record.SubjectPrefix = Resources.StringTable.GetString235();
                record.Subject = Resources.StringTable.GetString236();
                record.To = Resources.StringTable.GetString237();
                record.Cc = Resources.StringTable.GetString238();
                record.Bcc = Resources.StringTable.GetString239();
                record.Date = Resources.StringTable.GetString240();
                record.TXTBody = Resources.StringTable.GetString241();
                record.HTMLBody = Resources.StringTable.GetString242();

                // The mail label row is written and flushed before the contact record is built, so
                // it is already in the mail file if a later step throws.
                _csvMailWriter.WriteRecord(record);
                _csvMailWriter.NextRecord();
                _csvMailWriter.Flush();



                // Create new object and add property
                _mapiContactItems contactRecord = new _mapiContactItems();
                // The contact labels run from GetString243 to GetString344 in property order, with
                // two exceptions: Notes uses GetString201, and Location uses GetString320, which
                // the calendar label row also uses for its Location column.
                contactRecord.SrNo = Resources.StringTable.GetString232();
                contactRecord.ShortName = Resources.StringTable.GetString243();
                contactRecord.DisplayName = Resources.StringTable.GetString244();
                contactRecord.FileUnder = Resources.StringTable.GetString245();
                contactRecord.GivenName = Resources.StringTable.GetString246();
                contactRecord.Initials = Resources.StringTable.GetString247();
                contactRecord.MiddleName = Resources.StringTable.GetString248();
                contactRecord.Nickname = Resources.StringTable.GetString249();
                contactRecord.Surname = Resources.StringTable.GetString250();
                contactRecord.CompanyName = Resources.StringTable.GetString251();
                contactRecord.Assistant = Resources.StringTable.GetString252();
                contactRecord.DepartmentName = Resources.StringTable.GetString253();
                contactRecord.ManagerName = Resources.StringTable.GetString254();
                contactRecord.OfficeLocation = Resources.StringTable.GetString255();
                contactRecord.Profession = Resources.StringTable.GetString256();
                contactRecord.Title = Resources.StringTable.GetString257();
                contactRecord.HomeAddress_Address = Resources.StringTable.GetString258();
                contactRecord.HomeAddress_City = Resources.StringTable.GetString259();
                contactRecord.HomeAddress_Country = Resources.StringTable.GetString260();
                contactRecord.HomeAddress_CountryCode = Resources.StringTable.GetString261();
                contactRecord.HomeAddress_PostalCode = Resources.StringTable.GetString262();
                contactRecord.HomeAddress_PostOfficeBox = Resources.StringTable.GetString263();
                contactRecord.HomeAddress_StateOrProvince = Resources.StringTable.GetString264();
                contactRecord.HomeAddress_Street = Resources.StringTable.GetString265();
                contactRecord.OtherAddress_Address = Resources.StringTable.GetString266();
                contactRecord.OtherAddress_City = Resources.StringTable.GetString267();
                contactRecord.OtherAddress_Country = Resources.StringTable.GetString268();
                contactRecord.OtherAddress_CountryCode = Resources.StringTable.GetString269();
                contactRecord.OtherAddress_PostalCode = Resources.StringTable.GetString270();
                contactRecord.OtherAddress_PostOfficeBox = Resources.StringTable.GetString271();
                contactRecord.OtherAddress_StateOrProvince = Resources.StringTable.GetString272();
                contactRecord.OtherAddress_Street = Resources.StringTable.GetString273();
                contactRecord.WorkAddress_Address = Resources.StringTable.GetString274();
                contactRecord.WorkAddress_City = Resources.StringTable.GetString275();
                contactRecord.WorkAddress_Country = Resources.StringTable.GetString276();
                contactRecord.WorkAddress_CountryCode = Resources.StringTable.GetString277();
                contactRecord.WorkAddress_PostalCode = Resources.StringTable.GetString278();
                contactRecord.WorkAddress_PostOfficeBox = Resources.StringTable.GetString279();
                contactRecord.WorkAddress_StateOrProvince = Resources.StringTable.GetString280();
                contactRecord.WorkAddress_Street = Resources.StringTable.GetString281();
                contactRecord.DefaultEmailAddress = Resources.StringTable.GetString282();
                contactRecord.Email1_DisplayName = Resources.StringTable.GetString283();
                contactRecord.Email1_EmailAddress = Resources.StringTable.GetString284();
                contactRecord.Email1_FaxNumber = Resources.StringTable.GetString285();
                contactRecord.Email1_OriginalDisplayName = Resources.StringTable.GetString286();
                contactRecord.Email2_DisplayName = Resources.StringTable.GetString287();
                contactRecord.Email2_EmailAddress = Resources.StringTable.GetString288();
                contactRecord.Email2_FaxNumber = Resources.StringTable.GetString289();
                contactRecord.Email2_OriginalDisplayName = Resources.StringTable.GetString290();
                contactRecord.Email3_DisplayName = Resources.StringTable.GetString291();
                contactRecord.Email3_EmailAddress = Resources.StringTable.GetString292();
                contactRecord.Email3_FaxNumber = Resources.StringTable.GetString293();
                contactRecord.Email3_OriginalDisplayName = Resources.StringTable.GetString294();
                contactRecord.HomeFax_DisplayName = Resources.StringTable.GetString295();
                contactRecord.HomeFax_EmailAddress = Resources.StringTable.GetString296();
                contactRecord.HomeFax_FaxNumber = Resources.StringTable.GetString297();
                contactRecord.HomeFax_OriginalDisplayName = Resources.StringTable.GetString298();
                contactRecord.BusinessFax_DisplayName = Resources.StringTable.GetString299();
                contactRecord.BusinessFax_EmailAddress = Resources.StringTable.GetString300();
                contactRecord.BusinessFax_FaxNumber = Resources.StringTable.GetString301();
                contactRecord.BusinessFax_OriginalDisplayName = Resources.StringTable.GetString302();
                contactRecord.PrimaryFax_DisplayName = Resources.StringTable.GetString303();
                contactRecord.PrimaryFax_EmailAddress = Resources.StringTable.GetString304();
                contactRecord.PrimaryFax_FaxNumber = Resources.StringTable.GetString305();
                contactRecord.PrimaryFax_OriginalDisplayName = Resources.StringTable.GetString306();
                contactRecord.Account = Resources.StringTable.GetString307();
                contactRecord.BusinessHomePage = Resources.StringTable.GetString308();
                contactRecord.Children = Resources.StringTable.GetString309();
                contactRecord.ComputerNetworkName = Resources.StringTable.GetString310();
                contactRecord.CustomerId = Resources.StringTable.GetString311();
                contactRecord.FreeBusyLocation = Resources.StringTable.GetString312();
                contactRecord.FtpSite = Resources.StringTable.GetString313();
                contactRecord.Gender = Resources.StringTable.GetString314();
                contactRecord.GovernmentIdNumber = Resources.StringTable.GetString315();
                contactRecord.Hobbies = Resources.StringTable.GetString316();
                contactRecord.Html = Resources.StringTable.GetString317();
                contactRecord.InstantMessagingAddress = Resources.StringTable.GetString318();
                contactRecord.Language = Resources.StringTable.GetString319();
                contactRecord.Location = Resources.StringTable.GetString320();
                contactRecord.Notes = Resources.StringTable.GetString201();
                contactRecord.OrganizationalIdNumber = Resources.StringTable.GetString321();
                contactRecord.ReferredByName = Resources.StringTable.GetString322();
                contactRecord.PersonalHomePage = Resources.StringTable.GetString323();
                contactRecord.SpouseName = Resources.StringTable.GetString324();
                contactRecord.Birthday = Resources.StringTable.GetString325();
                contactRecord.WeddingAnniversary = Resources.StringTable.GetString326();
                contactRecord.AssistantTelephoneNumber = Resources.StringTable.GetString327();
                contactRecord.Business2TelephoneNumber = Resources.StringTable.GetString328();
                contactRecord.BusinessTelephoneNumber = Resources.StringTable.GetString329();
                contactRecord.CallbackTelephoneNumber = Resources.StringTable.GetString330();
                contactRecord.CarTelephoneNumber = Resources.StringTable.GetString331();
                contactRecord.CompanyMainTelephoneNumber = Resources.StringTable.GetString332();
                contactRecord.DefaultTelephoneNumber = Resources.StringTable.GetString333();
                contactRecord.Home2TelephoneNumber = Resources.StringTable.GetString334();
                contactRecord.HomeTelephoneNumber = Resources.StringTable.GetString335();
                contactRecord.IsdnNumber = Resources.StringTable.GetString336();
                contactRecord.MobileTelephoneNumber = Resources.StringTable.GetString337();
                contactRecord.OtherTelephoneNumber = Resources.StringTable.GetString338();
                contactRecord.PagerTelephoneNumber = Resources.StringTable.GetString339();
                contactRecord.PrimaryTelephoneNumber = Resources.StringTable.GetString340();
                contactRecord.RadioTelephoneNumber = Resources.StringTable.GetString341();
                contactRecord.TelexNumber = Resources.StringTable.GetString342();
                contactRecord.TtyTddPhoneNumber = Resources.StringTable.GetString343();
                contactRecord.UseAutocomplete = Resources.StringTable.GetString344();
                contactRecord.Subject = Resources.StringTable.GetString236();
                contactRecord.To = Resources.StringTable.GetString237();
                contactRecord.Cc = Resources.StringTable.GetString238();
                contactRecord.Bcc = Resources.StringTable.GetString239();
                contactRecord.TXTBody = Resources.StringTable.GetString241();
                contactRecord.HTMLBody = Resources.StringTable.GetString242();

                // The contact label row is written and flushed here. A failure while writing it
                // leaves the calendar and task files without labels.
                _csvContactWriter.WriteRecord(contactRecord);
                _csvContactWriter.NextRecord();
                _csvContactWriter.Flush();

                // The calendar label row reuses the labels the task row shares with it:
                // GetString345 for StartDate, GetString348 for Billing and GetString352 for
                // Mileage. Its From, FromAddres, SubjectPrefix and Date labels head columns that
                // WriteCalendarRecord does not assign.
                _mapiCalendarItems calendarRecord = new _mapiCalendarItems();
                calendarRecord.SrNo = Resources.StringTable.GetString232();
                calendarRecord.From = Resources.StringTable.GetString233();
                calendarRecord.FromAddres = Resources.StringTable.GetString234();
                calendarRecord.SubjectPrefix = Resources.StringTable.GetString235();
                calendarRecord.Subject = Resources.StringTable.GetString236();
                calendarRecord.StartDate = Resources.StringTable.GetString345();
                calendarRecord.EndDate = Resources.StringTable.GetString346();
                calendarRecord.Attendees = Resources.StringTable.GetString347();
                calendarRecord.Billing = Resources.StringTable.GetString348();
                calendarRecord.Categories = Resources.StringTable.GetString349();
                calendarRecord.Recurrence_ClipStart = Resources.StringTable.GetString350();
                calendarRecord.Recurrence_ClipEnd = Resources.StringTable.GetString351();
                calendarRecord.Mileage = Resources.StringTable.GetString352();
                calendarRecord.Location = Resources.StringTable.GetString320();
                calendarRecord.KeyWords = Resources.StringTable.GetString353();
                calendarRecord.Companies = Resources.StringTable.GetString354();
                calendarRecord.StartDateTimeZone = Resources.StringTable.GetString355();
                calendarRecord.EndDateTimeZone = Resources.StringTable.GetString356();
                calendarRecord.To = Resources.StringTable.GetString237();
                calendarRecord.Cc = Resources.StringTable.GetString238();
                calendarRecord.Bcc = Resources.StringTable.GetString239();
                calendarRecord.Date = Resources.StringTable.GetString240();
                calendarRecord.TXTBody = Resources.StringTable.GetString241();
                calendarRecord.HTMLBody = Resources.StringTable.GetString242();

                // The calendar label row is written and flushed before the task row is built.
                _csv_CalendarWriter.WriteRecord(calendarRecord);
                _csv_CalendarWriter.NextRecord();
                _csv_CalendarWriter.Flush();

                // The task labels match the calendar ones wherever the two record types share a
                // column. DueDate uses GetString357, which is the only label the task row does not
                // share with another file.
                _mapiTaskItems taskRecord = new _mapiTaskItems();
                taskRecord.SrNo = Resources.StringTable.GetString232();
                taskRecord.From = Resources.StringTable.GetString233();
                taskRecord.FromAddres = Resources.StringTable.GetString234();
                taskRecord.SubjectPrefix = Resources.StringTable.GetString235();
                taskRecord.Subject = Resources.StringTable.GetString236();
                taskRecord.StartDate = Resources.StringTable.GetString345();
                taskRecord.DueDate = Resources.StringTable.GetString357();
                taskRecord.Billing = Resources.StringTable.GetString348();
                taskRecord.Mileage = Resources.StringTable.GetString352();
                taskRecord.To = Resources.StringTable.GetString237();
                taskRecord.Cc = Resources.StringTable.GetString238();
                taskRecord.Bcc = Resources.StringTable.GetString239();
                taskRecord.Date = Resources.StringTable.GetString240();
                taskRecord.TXTBody = Resources.StringTable.GetString241();
                taskRecord.HTMLBody = Resources.StringTable.GetString242();

                _csv_TaskWriter.WriteRecord(taskRecord);
                _csv_TaskWriter.NextRecord();
                _csv_TaskWriter.Flush();
                // True means that all four label rows were written and flushed.
                return true;
            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Opens the four output files and their CSV writers and clears the per-type "row written"
        /// flags. It must run before WriteCSVHeader or any Write*Record call, because those use the
        /// writers without checking for null. It returns false if any step throws; in that case
        /// the writers it had opened are closed again.
        /// </summary>
        public bool CSVOpen(String foldername)
        {


            try
            {

                // Only folderPath itself is created here. If foldername contains backslashes,
                // CombinePath turns them into subfolders that are not created. Opening the
                // StreamWriter then throws, and CSVOpen returns false.
                if ((Directory.Exists(folderPath) == false))
                {
                    System.IO.Directory.CreateDirectory(folderPath);
                }
                // Each path is folderPath joined with foldername plus a per-type suffix from the
                // string table, split on backslashes by CombinePath. For example, folderPath
                // C:\out with foldername Inbox gives C:\out\Inbox followed by the mail suffix.
                CsvMailFile = CombinePath(folderPath, foldername + Resources.StringTable.GetString358());
                CsvContactFile = CombinePath(folderPath, foldername + Resources.StringTable.GetString359());
                CsvCalendarFile = CombinePath(folderPath, foldername + Resources.StringTable.GetString360());
                CsvTaskFile = CombinePath(folderPath, foldername + Resources.StringTable.GetString361());
                // The flags are reset here, so a reused instance does not carry a true flag from
                // an earlier session. A stale true flag would keep an empty file from being
                // deleted by CSVClose.
                mailRowWritten = false;
                contactRowWritten = false;
                calendarRowWritten = false;
                taskRowWritten = false;
                // One configuration is shared by all four writers. InvariantCulture governs the
                // conversions that CsvHelper itself performs. The delimiter is the GetString230
                // value, the same one used to join calendar categories and companies. ShouldQuote
                // returning true quotes every field, including those in the label rows.
                CsvConfiguration csvConfig = new CsvConfiguration(CultureInfo.InvariantCulture)
                {
                    Delimiter = Resources.StringTable.GetString230(),
                    ShouldQuote = (arg) => true

                };
                // Passing false for append truncates any existing file with the same name.
                // Encoding.UTF8 writes a byte order mark at the start of each file. The files open
                // in the order mail, contact, calendar, task, and a failure partway leaves the
                // earlier ones open for the catch to close.
                writerMailStream = new StreamWriter(CsvMailFile, false, Encoding.UTF8);
                writerContactStream = new StreamWriter(CsvContactFile, false, Encoding.UTF8);

                writerCalendarStream = new StreamWriter(CsvCalendarFile, false, Encoding.UTF8);

                writerTaskStream = new StreamWriter(CsvTaskFile, false, Encoding.UTF8);



                // Each CsvWriter wraps its own StreamWriter. All four are assigned only after the
                // four files have opened.
                _csvMailWriter = new CsvWriter(writerMailStream, csvConfig);
                _csvContactWriter = new CsvWriter(writerContactStream, csvConfig);
                _csv_CalendarWriter = new CsvWriter(writerCalendarStream, csvConfig);
                _csv_TaskWriter = new CsvWriter(writerTaskStream, csvConfig);
                return true;

            }
            catch
            {
                // The caller skips CSVClose when this returns false, so the writers already
                // opened are closed here.
                if (writerMailStream != null)
                {
                    writerMailStream.Close();
                }
                if (writerContactStream != null)
                {
                    writerContactStream.Close();
                }
                if (writerCalendarStream != null)
                {
                    writerCalendarStream.Close();
                }
                if (writerTaskStream != null)
                {
                    writerTaskStream.Close();
                }
                return false;
            }
        }




        /// <summary>
        /// Disposes the four CsvWriters, closes the four StreamWriters, and then deletes each file
        /// whose row flag is still false. The first exception skips every later step and returns
        /// false. For example, if CSVOpen never succeeded, the first Dispose throws on a null
        /// writer, and no file is closed or deleted.
        /// </summary>
        public bool CSVClose()
        {
            try
            {
                // The CsvWriters are released before the StreamWriters beneath them, so nothing a
                // CsvWriter still holds is lost when its stream closes.
                _csvMailWriter.Dispose();
                _csvContactWriter.Dispose();
                _csv_CalendarWriter.Dispose();
                _csv_TaskWriter.Dispose();
                writerMailStream.Close();
                writerContactStream.Close();
                writerCalendarStream.Close();
                writerTaskStream.Close();
                // Example: a session that wrote three mails and no other items keeps the mail CSV
                // and deletes the contact, calendar and task CSVs, including the label rows
                // written to them. The Exists check skips deleting a file that is no longer there.
                if (!mailRowWritten)
                {
                    if (System.IO.File.Exists(CsvMailFile))
                    {
                        System.IO.File.Delete(CsvMailFile);
                    }
                }
                // The contact file follows the same rule, using contactRowWritten.
                if (!contactRowWritten)
                {
                    if (System.IO.File.Exists(CsvContactFile))
                    {
                        System.IO.File.Delete(CsvContactFile);
                    }
                }


                // The calendar file follows the same rule, using calendarRowWritten.
                if (!calendarRowWritten)
                {
                    if (System.IO.File.Exists(CsvCalendarFile))
                    {
                        System.IO.File.Delete(CsvCalendarFile);
                    }
                }

                // The task file follows the same rule, using taskRowWritten.
                if (!taskRowWritten)
                {
                    if (System.IO.File.Exists(CsvTaskFile))
                    {
                        System.IO.File.Delete(CsvTaskFile);
                    }
                }
                // True means that all writers were released and every file without data rows was
                // removed.
                return true;
            }
            catch
            {
                return false;
            }
        }
    }

}
