// Stand-in for the ESE engine written for this program: loads the XML database (format in Api.cs)
// read-only, holds the handles, and walks cursors over rows in index order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using Microsoft.Isam.Esent.Interop.Vista;

namespace Microsoft.Isam.Esent.Interop
{
    /// <summary>Maps the integer inside a JET_* handle to the object behind it.</summary>
    internal static class Handles
    {
        static readonly Dictionary<int, object> map = new Dictionary<int, object>();
        static int next;

        internal static int Add(object o) { lock (map) { map[++next] = o; return next; } }
        internal static void Remove(int h) { lock (map) map.Remove(h); }
        internal static T Get<T>(int h) where T : class
        {
            lock (map)
                return map.TryGetValue(h, out var o) && o is T t ? t
                    : throw new EsentErrorException("JET_errInvalidParameter", "Invalid " + typeof(T).Name + " handle");
        }
    }

    internal sealed class EseTable
    {
        internal string Name;
        internal readonly List<ColumnInfo> Columns = new List<ColumnInfo>();
        internal readonly List<IndexInfo> Indexes = new List<IndexInfo>();
        internal readonly List<Dictionary<uint, byte[]>> Rows = new List<Dictionary<uint, byte[]>>();

        internal ColumnInfo Column(string name) =>
            Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new EsentErrorException("JET_errColumnNotFound", "No such column: " + name + " in " + Name);
    }

    internal sealed class EseDatabase
    {
        internal int PageSize;
        internal string State;
        internal readonly List<EseTable> Tables = new List<EseTable>();

        static readonly string[] DateFormats = { "yyyy-MM-dd'T'HH:mm:ss", "yyyy-MM-dd'T'HH:mm:ss.FFFFFFF", "yyyy-MM-dd" };
        static readonly Encoding Ansi = GetAnsi();
        static Encoding GetAnsi() { try { return Encoding.GetEncoding(1252); } catch { return Encoding.ASCII; } }

        internal static Encoding TextEncoding(JET_CP cp) => cp == JET_CP.Unicode ? Encoding.Unicode : Ansi;

        internal EseTable Table(string name) =>
            Tables.FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase))
            ?? throw new EsentErrorException("JET_errObjectNotFound", "No such table or object: " + name);

        internal static EseDatabase Load(string path)
        {
            if (!File.Exists(path)) throw new EsentErrorException("JET_errFileNotFound", "File not found: " + path);
            XElement root;
            try { root = XDocument.Load(path, LoadOptions.PreserveWhitespace).Root; }
            catch (Exception e) { throw new EsentErrorException("JET_errDatabaseCorrupted", "Not a database file: " + e.Message); }
            var db = new EseDatabase
            {
                PageSize = (int?)root.Attribute("pageSize") ?? 32768,
                State = (string)root.Attribute("state") ?? "Clean Shutdown",
            };
            try
            {
                foreach (var te in root.Elements("table"))
                {
                    var t = new EseTable { Name = (string)te.Attribute("name") };
                    uint n = 0;
                    foreach (var ce in te.Elements("column"))
                    {
                        var type = ParseType((string)ce.Attribute("type"));
                        bool text = type == JET_coltyp.Text || type == JET_coltyp.LongText;
                        t.Columns.Add(new ColumnInfo((string)ce.Attribute("name"), new JET_COLUMNID { Value = (uint?)ce.Attribute("id") ?? ++n },
                            type, (JET_CP)((int?)ce.Attribute("cp") ?? (text ? 1252 : 0))));
                    }
                    foreach (var ie in te.Elements("index"))
                        t.Indexes.Add(new IndexInfo((string)ie.Attribute("name"), ie.Elements("segment")
                            .Select(s => new IndexSegment(t.Column((string)s.Attribute("column")).Name, (bool?)s.Attribute("ascending") ?? true))
                            .ToList().AsReadOnly()));
                    foreach (var re in te.Elements("row"))
                    {
                        var row = new Dictionary<uint, byte[]>();
                        foreach (var ve in re.Elements("value"))
                        {
                            var c = t.Column((string)ve.Attribute("column"));
                            row[c.Columnid.Value] = ToBytes(c, ve.Value);
                        }
                        t.Rows.Add(row);
                    }
                    db.Tables.Add(t);
                }
            }
            catch (EsentErrorException) { throw; }
            catch (Exception e) { throw new EsentErrorException("JET_errDatabaseCorrupted", "Bad database file " + path + ": " + e.Message); }
            return db;
        }

        static JET_coltyp ParseType(string name)
        {
            var vista = typeof(VistaColtyp).GetField(name ?? "");
            return vista != null ? (JET_coltyp)vista.GetValue(null) : (JET_coltyp)Enum.Parse(typeof(JET_coltyp), name, true);
        }

        /// <summary>The value's bytes as ESE stores them: little-endian numbers, text in the column's code page.</summary>
        static byte[] ToBytes(ColumnInfo c, string s)
        {
            var inv = CultureInfo.InvariantCulture;
            switch (c.Coltyp)
            {
                case JET_coltyp.Bit: s = s.Trim(); return new[] { s == "1" || bool.Parse(s == "0" ? "false" : s) ? (byte)0xFF : (byte)0 };
                case JET_coltyp.UnsignedByte: return new[] { byte.Parse(s, inv) };
                case JET_coltyp.Short: return BitConverter.GetBytes(short.Parse(s, inv));
                case JET_coltyp.Long: return BitConverter.GetBytes(int.Parse(s, inv));
                case JET_coltyp.Currency:
                case VistaColtyp.LongLong: return BitConverter.GetBytes(long.Parse(s, inv));
                case JET_coltyp.IEEESingle: return BitConverter.GetBytes(float.Parse(s, inv));
                case JET_coltyp.IEEEDouble: return BitConverter.GetBytes(double.Parse(s, inv));
                case JET_coltyp.DateTime: return BitConverter.GetBytes(DateTime.ParseExact(s.Trim(), DateFormats, inv, DateTimeStyles.None).ToOADate());
                case VistaColtyp.UnsignedShort: return BitConverter.GetBytes(ushort.Parse(s, inv));
                case VistaColtyp.UnsignedLong: return BitConverter.GetBytes(uint.Parse(s, inv));
                case VistaColtyp.GUID: return Guid.Parse(s).ToByteArray();
                case JET_coltyp.Text:
                case JET_coltyp.LongText: return TextEncoding(c.Cp).GetBytes(s);
                default:
                    var hex = new string(s.Where(ch => !char.IsWhiteSpace(ch)).ToArray());
                    if (hex.Length % 2 != 0) throw new FormatException("odd number of hex digits in " + c.Name);
                    return Enumerable.Range(0, hex.Length / 2).Select(i => Convert.ToByte(hex.Substring(i * 2, 2), 16)).ToArray();
            }
        }
    }

    /// <summary>A cursor: the rows in the current index's order, a position and the key being made.</summary>
    internal sealed class Cursor
    {
        readonly EseTable table;
        IndexInfo index;
        List<ColumnInfo> segmentColumns = new List<ColumnInfo>();
        List<(Dictionary<uint, byte[]> Row, byte[][] Key)> order;
        readonly List<byte[]> key = new List<byte[]>();
        int pos;

        internal Cursor(EseTable t) { table = t; SetIndex(null); }

        /// <summary>Picks an index by name (none: the rows in file order) and stands on its first record.</summary>
        internal void SetIndex(string name)
        {
            // A null or empty name leaves the cursor walking the rows in file order, unlike ESE,
            // which then uses the table's primary index.
            index = string.IsNullOrEmpty(name) ? null
                : table.Indexes.FirstOrDefault(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase))
                  ?? throw new EsentErrorException("JET_errIndexNotFound", "No such index: " + name);
            segmentColumns = index == null ? new List<ColumnInfo>() : index.IndexSegments.Select(s => table.Column(s.ColumnName)).ToList();
            order = table.Rows.Select(r => (r, segmentColumns.Select(c => Normalize(c, r.TryGetValue(c.Columnid.Value, out var v) ? v : null)).ToArray()))
                .OrderBy(x => x.Item2, Comparer<byte[][]>.Create(Compare)).ToList();
            key.Clear();
            pos = 0;
        }

        internal void MoveBeforeFirst() => pos = -1;

        internal bool TryMoveNext()
        {
            if (pos + 1 < order.Count) { pos++; return true; }
            pos = order.Count;
            return false;
        }

        /// <summary>Adds a key segment: the value's stored bytes for the next segment column of the current index.</summary>
        internal void MakeKey(byte[] data, MakeKeyGrbit grbit)
        {
            if ((grbit & MakeKeyGrbit.NewKey) != 0) key.Clear();
            if (key.Count >= segmentColumns.Count)
                throw new EsentErrorException("JET_errKeyIsMade", "The key has as many segments as the current index has");
            key.Add(Normalize(segmentColumns[key.Count], data));
        }

        /// <summary>Compares the key with the first segments of each record in index order.</summary>
        internal bool TrySeek(SeekGrbit grbit)
        {
            if (key.Count == 0) throw new EsentErrorException("JET_errKeyNotMade", "No key has been made");
            var k = key.ToArray();
            // Every grbit other than SeekEQ is handled here as SeekGE, so SeekGT, SeekLE and
            // SeekLT do not seek above or below the key as they do in ESE.
            int found = order.FindIndex(x => grbit == SeekGrbit.SeekEQ ? Compare(x.Key, k) == 0 : Compare(x.Key, k) >= 0);
            if (found < 0) return false;
            pos = found;
            return true;
        }

        internal byte[] Retrieve(JET_COLUMNID columnid)
        {
            if (!table.Columns.Any(c => c.Columnid.Value == columnid.Value))
                throw new EsentErrorException("JET_errColumnNotFound", "No such column id " + columnid.Value + " in " + table.Name);
            if (pos < 0 || pos >= order.Count) throw new EsentErrorException("JET_errNoCurrentRecord", "Currency not on a record");
            return order[pos].Row.TryGetValue(columnid.Value, out var v) ? (byte[])v.Clone() : null;
        }

        int Compare(byte[][] a, byte[][] b)
        {
            for (int i = 0; i < a.Length && i < b.Length; i++)
            {
                int c = Lexical(a[i], b[i]);
                if (c != 0) return index.IndexSegments[i].IsAscending ? c : -c;
            }
            return 0;
        }

        static int Lexical(byte[] a, byte[] b)
        {
            for (int i = 0; i < a.Length && i < b.Length; i++)
                if (a[i] != b[i]) return a[i].CompareTo(b[i]);
            return a.Length.CompareTo(b.Length);
        }

        /// <summary>
        /// A value turned into bytes that sort in the column type's order: NULL first, numbers
        /// big-endian (signed ones with the sign flipped), text upper-cased, binary as it is.
        /// </summary>
        static byte[] Normalize(ColumnInfo c, byte[] v)
        {
            if (v == null) return new byte[0];
            byte[] b = v.Reverse().ToArray();
            switch (c.Coltyp)
            {
                case JET_coltyp.Text:
                case JET_coltyp.LongText:
                    // Text keys are only upper-cased in this stub, unlike ESE, which normalizes
                    // them with the index's locale rules.
                    b = Encoding.BigEndianUnicode.GetBytes(EseDatabase.TextEncoding(c.Cp).GetString(v).ToUpperInvariant());
                    break;
                case JET_coltyp.Short:
                case JET_coltyp.Long:
                case JET_coltyp.Currency:
                case VistaColtyp.LongLong:
                    if (b.Length > 0) b[0] ^= 0x80;
                    break;
                case JET_coltyp.IEEESingle:
                case JET_coltyp.IEEEDouble:
                case JET_coltyp.DateTime:
                    if (b.Length > 0 && (b[0] & 0x80) != 0) for (int i = 0; i < b.Length; i++) b[i] = (byte)~b[i];
                    else if (b.Length > 0) b[0] ^= 0x80;
                    break;
                case JET_coltyp.Bit:
                case JET_coltyp.UnsignedByte:
                case VistaColtyp.UnsignedShort:
                case VistaColtyp.UnsignedLong:
                    break;
                default:
                    b = v;
                    break;
            }
            return new byte[] { 1 }.Concat(b).ToArray();
        }
    }
}
