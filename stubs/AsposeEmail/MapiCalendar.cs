// Replacement for Aspose.Email written for this program (members it calls only, not Aspose's code):
// appointments and tasks, saved as Outlook .msg (MsgKit) or iCalendar (RFC 5545) text.
using System;
using System.IO;
using System.Linq;
using System.Text;
using Aspose.Email.Calendar;
using Aspose.Email.Mapi;
using MsgKit;
using NT = MsgKit.NamedPropertyTags;

namespace Aspose.Email.Calendar
{
    public enum AppointmentSaveFormat { Msg, Ics }
}

namespace Aspose.Email.Mapi
{
    public enum MapiCalendarBusyStatus { Free = 0, Tentative = 1, Busy = 2, OutOfOffice = 3 }

    public class MapiCalendarAttendees
    {
        internal MapiCalendarAttendees(MapiRecipientCollection recipients) { AppointmentRecipients = recipients; }
        /// <summary>The appointment's recipients.</summary>
        public MapiRecipientCollection AppointmentRecipients { get; }
    }

    public class MapiCalendarEventRecurrence
    {
        public DateTime ClipStart { get; set; }
        public DateTime ClipEnd { get; set; }
    }

    public class MapiCalendarTimeZone
    {
        readonly TimeZoneInfo zone;
        public MapiCalendarTimeZone(TimeZoneInfo zone) { this.zone = zone; }
        public override string ToString() => zone?.DisplayName ?? "";
    }

    public class MapiCalendar : MapiMessageItemBase
    {
        public MapiCalendar() { Attendees = new MapiCalendarAttendees(Recipients); }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Location { get; set; }
        public MapiCalendarBusyStatus BusyStatus { get; set; } = MapiCalendarBusyStatus.Busy;
        public MapiCalendarAttendees Attendees { get; }
        public string Billing { get; set; }
        public string[] Categories { get; set; }
        public string[] Companies { get; set; }
        public string KeyWords { get; set; }
        public string Mileage { get; set; }
        public MapiCalendarTimeZone StartDateTimeZone { get; set; }
        public MapiCalendarTimeZone EndDateTimeZone { get; set; }
        /// <summary>Null for an appointment that does not repeat.</summary>
        public MapiCalendarEventRecurrence Recurrence { get; set; }


        /// <summary>
        /// Neither format writes Recurrence, the time zones, Companies or KeyWords, so a repeating
        /// appointment is saved as a single one. Aspose.Email keeps recurrence and time zones when
        /// it saves.
        /// </summary>
        public void Save(string fileName, AppointmentSaveFormat format)
        {
            using (var f = File.Create(fileName)) Save(f, format);
        }

        public void Save(Stream stream, AppointmentSaveFormat format)
        {
            if (format == AppointmentSaveFormat.Msg) WriteMsg(stream);
            else { var b = new UTF8Encoding(false).GetBytes(Ics.Calendar(this)); stream.Write(b, 0, b.Length); }
        }

        internal override void WriteMsg(Stream stream) => Msg.Write(this,
            new Appointment(new Sender("", ""), Subject ?? "") { Location = Location, MeetingStart = Msg.Utc(StartDate), MeetingEnd = Msg.Utc(EndDate) }, Map, stream);

        /// <summary>Appointment fields and their MAPI properties (MS-OXOCAL); false: written by MsgKit's Appointment itself.</summary>
        internal static readonly (string, object, bool)[] Map =
        {
            ("StartDate", NT.PidLidAppointmentStartWhole, false), ("EndDate", NT.PidLidAppointmentEndWhole, false), ("Location", NT.PidLidLocation, false),
            ("BusyStatus", NT.PidLidBusyStatus, true), ("Billing", NT.PidLidBilling, true), ("Mileage", NT.PidLidMileage, true), ("Categories", NT.PidNameKeywords, true),
        };
    }

    public class MapiTaskUsers
    {
        public string Owner { get; set; }
    }

    public class MapiTask : MapiMessageItemBase
    {
        public DateTime ReminderTime { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime DueDate { get; set; }
        public MapiTaskUsers Users { get; } = new MapiTaskUsers();
        public string Billing { get; set; }
        public string Mileage { get; set; }


        /// <summary>
        /// The format argument is ignored and a .msg is always written. Aspose.Email also writes a
        /// task as iCalendar VTODO when that format is asked for.
        /// </summary>
        public void Save(string fileName, TaskSaveFormat format) => SaveMsg(fileName);

        public void Save(Stream stream, TaskSaveFormat format) => WriteMsg(stream);

        internal override void WriteMsg(Stream stream)
        {
            var t = new Task(new Sender("", ""), Subject ?? "") { Owner = Users.Owner };
            if (StartDate != default) t.StartDate = Msg.Utc(StartDate);
            if (DueDate != default) t.DueDate = Msg.Utc(DueDate);
            if (ReminderTime != default) t.ReminderTime = Msg.Utc(ReminderTime);
            Msg.Write(this, t, Map, stream);
        }

        /// <summary>Task fields and their MAPI properties (MS-OXOTASK); false: written by MsgKit's Task itself.</summary>
        internal static readonly (string, object, bool)[] Map =
        {
            ("StartDate", NT.PidLidTaskStartDate, false), ("DueDate", NT.PidLidTaskDueDate, false), ("Users.Owner", NT.PidLidTaskOwner, false),
            ("ReminderTime", NT.PidLidReminderTime, false), ("Billing", NT.PidLidBilling, true), ("Mileage", NT.PidLidMileage, true),
        };
    }
}

namespace Aspose.Email
{
    /// <summary>iCalendar and vCard text helpers.</summary>
    internal static class Ics
    {
        public static string Escape(string s) => (s ?? "").Replace("\\", "\\\\").Replace(";", "\\;").Replace(",", "\\,").Replace("\r\n", "\\n").Replace("\n", "\\n");

        static string Utc(DateTime d) => Msg.Utc(d).ToString("yyyyMMdd'T'HHmmss'Z'");

        /// <summary>Appends "name:value", folded at 75 characters as RFC 5545 and RFC 2426 ask.</summary>
        public static void Append(StringBuilder sb, string name, string value)
        {
            string line = name + ":" + value;
            for (int i = 0, n = 75; i < line.Length; i += n, n = 74)
                sb.Append(i == 0 ? "" : " ").Append(line, i, Math.Min(n, line.Length - i)).Append("\r\n");
        }

        public static string Calendar(MapiCalendar a)
        {
            var sb = new StringBuilder("BEGIN:VCALENDAR\r\nVERSION:2.0\r\nPRODID:-//VelmeVio//Calendar//EN\r\nMETHOD:PUBLISH\r\nBEGIN:VEVENT\r\n");
            Append(sb, "UID", Guid.NewGuid().ToString());
            Append(sb, "DTSTAMP", Utc(DateTime.UtcNow));
            if (a.StartDate != default) Append(sb, "DTSTART", Utc(a.StartDate));
            if (a.EndDate != default) Append(sb, "DTEND", Utc(a.EndDate));
            Append(sb, "SUMMARY", Escape(a.Subject));
            if (!string.IsNullOrEmpty(a.Location)) Append(sb, "LOCATION", Escape(a.Location));
            if (!string.IsNullOrEmpty(a.Body)) Append(sb, "DESCRIPTION", Escape(a.Body));
            Append(sb, "TRANSP", a.BusyStatus == MapiCalendarBusyStatus.Free ? "TRANSPARENT" : "OPAQUE");
            Append(sb, "X-MICROSOFT-CDO-BUSYSTATUS", new[] { "FREE", "TENTATIVE", "BUSY", "OOF" }[(int)a.BusyStatus & 3]);
            foreach (var r in a.Recipients)
                Append(sb, "ATTENDEE;CN=\"" + (r.DisplayName ?? "").Replace("\"", "'") + "\";ROLE=" + (r.RecipientType == MapiRecipientType.MAPI_TO ? "REQ-PARTICIPANT" : "OPT-PARTICIPANT"),
                    "mailto:" + r.EmailAddress);
            if (a.Categories != null && a.Categories.Any(c => !string.IsNullOrEmpty(c)))
                Append(sb, "CATEGORIES", string.Join(",", a.Categories.Where(c => !string.IsNullOrEmpty(c)).Select(Escape)));
            foreach (var att in a.Attachments)
                Append(sb, "ATTACH;ENCODING=BASE64;VALUE=BINARY;X-FILENAME=\"" + (att.FileName ?? "").Replace("\"", "'") + "\"", Convert.ToBase64String(att.BinaryData));
            return sb.Append("END:VEVENT\r\nEND:VCALENDAR\r\n").ToString();
        }
    }
}
