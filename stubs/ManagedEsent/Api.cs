// Stand-in for ManagedEsent's Api (Microsoft.Isam.Esent.Interop) written for this program. It is not
// the ESE engine and reads no real .edb file: the "database" is a plain XML file, opened read-only
// when it is attached. Format:
//
//   <database pageSize="8192" state="Clean Shutdown">        (defaults: 32768, "Clean Shutdown")
//     <table name="Folders">                                  (tables and columns: names match without case)
//       <column name="FolderId" type="Binary" id="1" />       (type: a JET_coltyp or VistaColtyp name;
//       <column name="DisplayName" type="LongText" cp="1200" id="256" />   id: default the column's position;
//                                                              cp: 1200 UTF-16LE, 1252 ANSI, default 1252 for text)
//       <index name="idx_FolderId">                           (segments in key order)
//         <segment column="FolderId" ascending="true" />      (ascending: default true)
//       </index>
//       <row>                                                  (a column with no <value> is NULL)
//         <value column="FolderId">0a0b0c</value>
//         <value column="DisplayName">Inbox</value>
//       </row>
//     </table>
//   </database>
//
// Values are written as text: Binary, LongBinary (and Nil) as hex digits (blanks allowed); Text and
// LongText as the text itself; Bit as true/false or 1/0; numbers in invariant culture; GUID as
// 8-4-4-4-12 hex; DateTime as yyyy-MM-ddTHH:mm:ss (optional .fffffff) or yyyy-MM-dd. They are held
// as ESE stores them (little-endian numbers, text in the column's code page, DateTime as the double
// OLE date, GUID in Guid.ToByteArray order), which is what RetrieveColumn returns.
// Cursors walk the rows in the current index's order (file order when no index is chosen);
// MakeKey takes a value's stored bytes for the next segment and TrySeek compares the key with the
// index's first segment columns (numbers by value, text without case, binary byte by byte).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Microsoft.Isam.Esent.Interop
{
    public static class Api
    {
        /// <summary>Reads the XML database at <paramref name="database"/> into the session's instance.</summary>
        public static void JetAttachDatabase(JET_SESID sesid, string database, AttachDatabaseGrbit grbit)
        {
            var attached = Handles.Get<Session>(sesid.Value).Instance.Attached;
            var db = EseDatabase.Load(database);
            lock (attached) attached[Path.GetFullPath(database)] = db;
        }

        public static void JetOpenDatabase(JET_SESID sesid, string database, string connect, out JET_DBID dbid, OpenDatabaseGrbit grbit)
        {
            var attached = Handles.Get<Session>(sesid.Value).Instance.Attached;
            EseDatabase db;
            lock (attached)
                if (!attached.TryGetValue(Path.GetFullPath(database), out db))
                    throw new EsentErrorException("JET_errDatabaseNotFound", "No such database attached: " + database);
            dbid = new JET_DBID { Value = Handles.Add(db) };
        }

        public static IEnumerable<string> GetTableNames(JET_SESID sesid, JET_DBID dbid) =>
            Db(sesid, dbid).Tables.Select(t => t.Name).ToList();

        public static IEnumerable<ColumnInfo> GetTableColumns(JET_SESID sesid, JET_DBID dbid, string tablename) =>
            Db(sesid, dbid).Table(tablename).Columns.ToList();

        public static IEnumerable<IndexInfo> GetTableIndexes(JET_SESID sesid, JET_DBID dbid, string tablename) =>
            Db(sesid, dbid).Table(tablename).Indexes.ToList();

        public static void JetSetCurrentIndex(JET_SESID sesid, JET_TABLEID tableid, string index) => Cur(sesid, tableid).SetIndex(index);

        public static void MakeKey(JET_SESID sesid, JET_TABLEID tableid, byte[] data, MakeKeyGrbit grbit) =>
            Cur(sesid, tableid).MakeKey(data, grbit);

        public static void MakeKey(JET_SESID sesid, JET_TABLEID tableid, int data, MakeKeyGrbit grbit) =>
            Cur(sesid, tableid).MakeKey(BitConverter.GetBytes(data), grbit);

        public static bool TrySeek(JET_SESID sesid, JET_TABLEID tableid, SeekGrbit grbit) => Cur(sesid, tableid).TrySeek(grbit);

        public static void MoveBeforeFirst(JET_SESID sesid, JET_TABLEID tableid) => Cur(sesid, tableid).MoveBeforeFirst();

        public static bool TryMoveNext(JET_SESID sesid, JET_TABLEID tableid) => Cur(sesid, tableid).TryMoveNext();

        /// <summary>A read-ahead hint to ESE; nothing to do here beyond checking the handles.</summary>
        public static void JetSetTableSequential(JET_SESID sesid, JET_TABLEID tableid, SetTableSequentialGrbit grbit) => Cur(sesid, tableid);

        public static void JetResetTableSequential(JET_SESID sesid, JET_TABLEID tableid, ResetTableSequentialGrbit grbit) => Cur(sesid, tableid);

        /// <summary>The column's stored bytes on the current record, or null when it has no value.</summary>
        public static byte[] RetrieveColumn(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            Cur(sesid, tableid).Retrieve(columnid);

        public static string RetrieveColumnAsString(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid, Encoding encoding)
        {
            var data = RetrieveColumn(sesid, tableid, columnid);
            return data == null ? null : encoding.GetString(data);
        }

        public static bool? RetrieveColumnAsBoolean(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 1, b => b[0] != 0);
        public static byte? RetrieveColumnAsByte(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 1, b => b[0]);
        public static short? RetrieveColumnAsInt16(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 2, b => BitConverter.ToInt16(b, 0));
        public static ushort? RetrieveColumnAsUInt16(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 2, b => BitConverter.ToUInt16(b, 0));
        public static int? RetrieveColumnAsInt32(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 4, b => BitConverter.ToInt32(b, 0));
        public static uint? RetrieveColumnAsUInt32(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 4, b => BitConverter.ToUInt32(b, 0));
        public static long? RetrieveColumnAsInt64(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 8, b => BitConverter.ToInt64(b, 0));
        public static float? RetrieveColumnAsFloat(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 4, b => BitConverter.ToSingle(b, 0));
        public static double? RetrieveColumnAsDouble(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 8, b => BitConverter.ToDouble(b, 0));
        public static DateTime? RetrieveColumnAsDateTime(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 8, b => DateTime.FromOADate(BitConverter.ToDouble(b, 0)));
        public static Guid? RetrieveColumnAsGuid(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid) =>
            As(sesid, tableid, columnid, 16, b => new Guid(b));

        static T? As<T>(JET_SESID sesid, JET_TABLEID tableid, JET_COLUMNID columnid, int size, Func<byte[], T> convert) where T : struct
        {
            var data = RetrieveColumn(sesid, tableid, columnid);
            if (data == null) return null;
            if (data.Length != size)
                throw new EsentErrorException("JET_errInvalidColumnType", "Column holds " + data.Length + " bytes where " + size + " were expected");
            return convert(data);
        }

        static EseDatabase Db(JET_SESID sesid, JET_DBID dbid)
        {
            Handles.Get<Session>(sesid.Value);
            return Handles.Get<EseDatabase>(dbid.Value);
        }

        static Cursor Cur(JET_SESID sesid, JET_TABLEID tableid)
        {
            Handles.Get<Session>(sesid.Value);
            return Handles.Get<Cursor>(tableid.Value);
        }
    }
}
