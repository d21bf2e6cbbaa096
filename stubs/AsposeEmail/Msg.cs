// Part of the replacement for Aspose.Email written for this program (not Aspose's code):
// Outlook .msg (MS-OXMSG) files, written through MsgKit and read back through OpenMcdf.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Aspose.Email.Mapi;
using MsgKit;
using MsgKit.Enums;
using OpenMcdf;
using PropertyTag = MsgKit.PropertyTags.PropertyTag;

namespace Aspose.Email
{
    using Email = MsgKit.Email;
    using CfbStorage = OpenMcdf.Storage;

    /// <summary>
    /// Writes a message's body, recipients, attachments and mapped fields to an Outlook .msg
    /// through MsgKit, and reads a .msg back by walking its compound-file storages with OpenMcdf.
    /// Only what this program uses comes back: the body, sender, times, recipients, attachments and
    /// the fields in each item type's map. Other properties, embedded messages and string-named
    /// properties are lost, unlike Aspose.Email's MapiMessage.Load, which keeps the message's full
    /// property set.
    /// </summary>
    internal static class Msg
    {
        /// <summary>A standard property tag by id; MsgKit has public tags for only some of them.</summary>
        public static PropertyTag Tag(ushort id, PropertyType type) =>
            (PropertyTag)Activator.CreateInstance(typeof(PropertyTag), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { id, type }, null);

        /// <summary>A time as UTC; an unset time becomes the earliest file time.</summary>
        public static DateTime Utc(DateTime d) => d == default ? new DateTime(1601, 1, 1, 0, 0, 0, DateTimeKind.Utc)
            : d.Kind == DateTimeKind.Utc ? d : DateTime.SpecifyKind(d, DateTimeKind.Local).ToUniversalTime();

        static object Key(object tag) => tag is NamedPropertyTag n ? (object)(n.Guid, (uint)n.Id) : ((PropertyTag)tag).Id;

        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        static object Get(object o, string path)
        {
            foreach (var name in path.Split('.')) o = o?.GetType().GetProperty(name, Any).GetValue(o);
            return o;
        }

        static void Set(object o, string path, object value)
        {
            var names = path.Split('.');
            foreach (var name in names.Take(names.Length - 1)) o = o.GetType().GetProperty(name, Any).GetValue(o);
            var p = o.GetType().GetProperty(names.Last(), Any);
            if (!p.CanWrite) return;
            if (p.PropertyType.IsEnum) value = Enum.ToObject(p.PropertyType, Convert.ToInt32(value));
            else if (p.PropertyType == typeof(string[]) && value is string s) value = new[] { s };
            if (p.PropertyType.IsInstanceOfType(value)) p.SetValue(o, value);
        }

        /// <summary>Writes the common fields, then each mapped field that is set, and saves the message.</summary>
        public static void Write(MapiMessageItemBase item, Email m, (string, object, bool)[] map, Stream stream)
        {
            using (m)
            {
                m.BodyText = item.Body;
                m.BodyHtml = item.BodyHtml;
                if (!string.IsNullOrEmpty(item.BodyRtf)) m.BodyRtf = item.BodyRtf;
                // Every recipient is written with the SMTP address type, whatever address type it
                // had.
                foreach (var r in item.Recipients)
                    m.Recipients.AddRecipient(r.EmailAddress ?? "", r.DisplayName ?? "", AddressType.Smtp,
                        r.RecipientType == MapiRecipientType.MAPI_CC ? RecipientType.Cc : r.RecipientType == MapiRecipientType.MAPI_BCC ? RecipientType.Bcc : RecipientType.To);
                var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
                foreach (var a in item.Attachments)
                {
                    // MsgKit refuses a second attachment of the same name: later ones become "name (2).ext".
                    string name = (a.FileName ?? "").Substring((a.FileName ?? "").LastIndexOfAny(new[] { '/', '\\' }) + 1);
                    if (name.Length == 0) name = "attachment";
                    string unique = name;
                    for (int k = 2; !used.Add(unique); k++) unique = Path.GetFileNameWithoutExtension(name) + " (" + k + ")" + Path.GetExtension(name);
                    m.Attachments.Add(new MemoryStream(a.BinaryData), unique);
                }
                foreach (var (path, tag, write) in map ?? new (string, object, bool)[0])
                {
                    object v = write ? Get(item, path) : null;
                    if (v is Enum) v = Convert.ToInt32(v);
                    else if (v is DateTime d) v = d == default ? null : (object)Utc(d);
                    else if (v is string[] a) v = a.Length == 0 ? null : a;
                    if (v == null || v as string == "") continue;
                    if (tag is NamedPropertyTag n) m.AddProperty(n, v);
                    else m.AddProperty((PropertyTag)tag, v, PropertyFlags.PROPATTR_READABLE | PropertyFlags.PROPATTR_WRITABLE);
                }
                // Save is redeclared, not overridden, by each MsgKit item type.
                switch (m)
                {
                    case Contact c: c.Save(stream); break;
                    case Appointment ap: ap.Save(stream); break;
                    case MsgKit.Task t: t.Save(stream); break;
                    default: m.Save(stream); break;
                }
            }
        }

        // ---- reading ----

        static readonly Guid PsMapi = new Guid("00020328-0000-0000-C000-000000000046"), PsPublicStrings = new Guid("00020329-0000-0000-C000-000000000046");

        static byte[] Bytes(CfbStorage s, string name)
        {
            if (!s.TryOpenStream(name, out var cs)) return null;
            using (cs) { var b = new byte[cs.Length]; int n = 0; while (n < b.Length) { int r = cs.Read(b, n, b.Length - n); if (r <= 0) break; n += r; } return b; }
        }

        /// <summary>Named property ids (0x8000 and up) to (property set, numeric name).</summary>
        static Dictionary<int, object> Names(CfbStorage root)
        {
            var d = new Dictionary<int, object>();
            if (!root.TryOpenStorage("__nameid_version1.0", out var ns)) return d;
            byte[] guids = Bytes(ns, "__substg1.0_00020102") ?? new byte[0], e = Bytes(ns, "__substg1.0_00030102") ?? new byte[0];
            for (int o = 0; o + 8 <= e.Length; o += 8)
            {
                int kind = BitConverter.ToUInt16(e, o + 4), gi = kind >> 1;
                if ((kind & 1) != 0 || (gi >= 3 && (gi - 2) * 16 > guids.Length)) continue;   // string names are not written here
                var g = gi == 1 ? PsMapi : gi == 2 ? PsPublicStrings : new Guid(guids.Skip((gi - 3) * 16).Take(16).ToArray());
                d[0x8000 + BitConverter.ToUInt16(e, o + 6)] = (g, BitConverter.ToUInt32(e, o));
            }
            return d;
        }

        static string Text(byte[] b, bool unicode) => b == null ? null : (unicode ? Encoding.Unicode : Encoding.Default).GetString(b).TrimEnd('\0');

        /// <summary>The properties of one storage: standard ones keyed by id, named ones by (set, name).</summary>
        static Dictionary<object, object> Props(CfbStorage s, int header, Dictionary<int, object> names)
        {
            var d = new Dictionary<object, object>();
            var p = Bytes(s, "__properties_version1.0") ?? new byte[0];
            for (int o = header; o + 16 <= p.Length; o += 16)
            {
                uint tag = BitConverter.ToUInt32(p, o);
                int type = (int)(tag & 0xFFFF), id = (int)(tag >> 16);
                object key = id < 0x8000 ? (ushort)id : names.TryGetValue(id, out var k) ? k : null;
                string sub = "__substg1.0_" + tag.ToString("X8");
                object v = null;
                // Only 32-bit integers, booleans, times, strings, binaries and string arrays are
                // read. A property of any other type, such as a double, a 64-bit integer or an
                // embedded message object, gets no value and is dropped.
                switch (type)
                {
                    case 0x0003: v = BitConverter.ToInt32(p, o + 8); break;
                    case 0x000B: v = p[o + 8] != 0; break;
                    case 0x0040:
                        long ft = BitConverter.ToInt64(p, o + 8);
                        try { v = ft <= 0 ? default : DateTime.FromFileTime(ft); } catch (ArgumentException) { }
                        break;
                    case 0x001F: case 0x001E: v = Text(Bytes(s, sub), type == 0x001F); break;
                    case 0x0102: v = Bytes(s, sub); break;
                    case 0x101F: case 0x101E:
                        int count = (Bytes(s, sub)?.Length ?? 0) / 4;
                        v = Enumerable.Range(0, count).Select(i => Text(Bytes(s, sub + "-" + i.ToString("X8")), type == 0x101F)).ToArray();
                        break;
                }
                if (key != null && v != null) d[key] = v;
            }
            return d;
        }

        static T Val<T>(Dictionary<object, object> d, ushort id) => d.TryGetValue(id, out var v) && v is T t ? t : default;

        public static MapiMessage Read(Stream stream)
        {
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            ms.Position = 0;
            using (var root = RootStorage.Open(ms, StorageModeFlags.None))
            {
                var names = Names(root);
                var d = Props(root, 32, names);
                var msg = new MapiMessage
                {
                    MessageClass = Val<string>(d, 0x001A) ?? "IPM.Note",
                    Subject = Val<string>(d, 0x0037),
                    Body = Val<string>(d, 0x1000),
                    BodyHtml = Val<string>(d, 0x1013) ?? (Val<byte[]>(d, 0x1013) is byte[] h ? Encoding.UTF8.GetString(h) : null),
                    SenderName = Val<string>(d, 0x0C1A),
                    SenderSmtpAddress = Val<string>(d, 0x5D01) ?? Val<string>(d, 0x0C1F),
                    SentRepresentingName = Val<string>(d, 0x0042),
                    ClientSubmitTime = Val<DateTime>(d, 0x0039),
                    DeliveryTime = Val<DateTime>(d, 0x0E06),
                };
                foreach (var e in root.EnumerateEntries().Where(e => e.Type == EntryType.Storage).OrderBy(e => e.Name))
                {
                    if (e.Name.StartsWith("__recip_version1.0_"))
                    {
                        var r = Props(root.OpenStorage(e.Name), 8, names);
                        int type = Val<int>(r, 0x0C15);
                        msg.Recipients.Add(Val<string>(r, 0x39FE) ?? Val<string>(r, 0x3003), Val<string>(r, 0x3001),
                            type == 2 ? MapiRecipientType.MAPI_CC : type == 3 ? MapiRecipientType.MAPI_BCC : MapiRecipientType.MAPI_TO);
                    }
                    else if (e.Name.StartsWith("__attach_version1.0_"))
                    {
                        var a = Props(root.OpenStorage(e.Name), 8, names);
                        msg.Attachments.Add(Val<string>(a, 0x3707) ?? Val<string>(a, 0x3704) ?? Val<string>(a, 0x3001), Val<byte[]>(a, 0x3701));
                    }
                }
                var c = msg.MessageClass;
                (MapiMessageItemBase item, (string, object, bool)[] map) typed =
                    c.StartsWith("IPM.Contact") ? (new MapiContact(), MapiContact.Map)
                    : c.StartsWith("IPM.Appointment") ? (new MapiCalendar(), MapiCalendar.Map)
                    : c.StartsWith("IPM.Task") ? ((MapiMessageItemBase)new MapiTask(), MapiTask.Map) : (null, null);
                if (typed.item != null)
                {
                    msg.CopyCommonTo(typed.item);
                    foreach (var (path, tag, _) in typed.map)
                        if (d.TryGetValue(Key(tag), out var v)) Set(typed.item, path, v);
                    msg.Item = typed.item;
                }
                return msg;
            }
        }
    }
}
