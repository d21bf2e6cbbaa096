// Stand-in for ManagedEsent written for this program, not the ESE engine: handles, enums, metadata
// classes, exceptions, Instance, Session and Table as libesedb uses them. The engine is Engine.cs.
using System;
using System.Collections.Generic;

namespace Microsoft.Isam.Esent
{
    /// <summary>Base of the engine's exceptions.</summary>
    public class EsentException : Exception
    {
        public EsentException(string message) : base(message) { }
    }
}

namespace Microsoft.Isam.Esent.Interop.Vista
{
    /// <summary>Column types added in Windows Vista.</summary>
    public static class VistaColtyp
    {
        public const JET_coltyp UnsignedLong = (JET_coltyp)14;
        public const JET_coltyp LongLong = (JET_coltyp)15;
        public const JET_coltyp GUID = (JET_coltyp)16;
        public const JET_coltyp UnsignedShort = (JET_coltyp)17;
    }
}

namespace Microsoft.Isam.Esent.Interop
{
    /// <summary>An engine error; the message starts with the error's JET_err name.</summary>
    public class EsentErrorException : Esent.EsentException
    {
        public EsentErrorException(string error, string description) : base(error + ", " + description) { }
    }

    public struct JET_INSTANCE { internal int Value; }
    public struct JET_SESID { internal int Value; }
    public struct JET_DBID { internal int Value; }
    public struct JET_TABLEID
    {
        internal int Value;
        public override string ToString() => "JET_TABLEID(0x" + Value.ToString("x") + ")";
    }
    public struct JET_COLUMNID { internal uint Value; }

    public enum JET_coltyp
    {
        Nil = 0, Bit = 1, UnsignedByte = 2, Short = 3, Long = 4, Currency = 5, IEEESingle = 6, IEEEDouble = 7,
        DateTime = 8, Binary = 9, Text = 10, LongBinary = 11, LongText = 12,
    }

    public enum JET_CP { None = 0, Unicode = 1200, ASCII = 1252 }

    public enum AttachDatabaseGrbit { None = 0, ReadOnly = 0x1 }
    public enum OpenDatabaseGrbit { None = 0, ReadOnly = 0x1 }
    public enum OpenTableGrbit { None = 0, ReadOnly = 0x4 }
    public enum MakeKeyGrbit { None = 0, NewKey = 0x1 }
    public enum SeekGrbit { SeekEQ = 0x1, SeekGE = 0x8 }
    public enum SetTableSequentialGrbit { None = 0 }
    public enum ResetTableSequentialGrbit { None = 0 }

    /// <summary>Engine-wide settings.</summary>
    public static class SystemParameters
    {
        /// <summary>Kept only: this stand-in reads the page size from the file, so no mismatch can occur.</summary>
        public static int DatabasePageSize { get; set; } = 8192;
    }

    public class ColumnInfo
    {
        internal ColumnInfo(string name, JET_COLUMNID columnid, JET_coltyp coltyp, JET_CP cp)
        {
            Name = name; Columnid = columnid; Coltyp = coltyp; Cp = cp;
        }
        public string Name { get; }
        public JET_COLUMNID Columnid { get; }
        public JET_coltyp Coltyp { get; }
        public JET_CP Cp { get; }
    }

    public class IndexSegment
    {
        internal IndexSegment(string columnName, bool isAscending) { ColumnName = columnName; IsAscending = isAscending; }
        public string ColumnName { get; }
        public bool IsAscending { get; }
    }

    public class IndexInfo
    {
        internal IndexInfo(string name, IList<IndexSegment> segments) { Name = name; IndexSegments = segments; }
        public string Name { get; }
        public IList<IndexSegment> IndexSegments { get; }
    }

    public class InstanceParameters
    {
        /// <summary>Kept only: the stand-in has no transaction logs to replay.</summary>
        public bool Recovery { get; set; } = true;
    }

    /// <summary>An engine instance: the databases attached to it live here.</summary>
    public class Instance : IDisposable
    {
        internal readonly Dictionary<string, EseDatabase> Attached = new Dictionary<string, EseDatabase>(StringComparer.OrdinalIgnoreCase);
        internal bool Initialized;
        readonly JET_INSTANCE handle;

        /// <summary>
        /// The name is ignored in this stub, unlike ManagedEsent, which passes it to
        /// JetCreateInstance as the instance's name.
        /// </summary>
        public Instance(string name) { handle = new JET_INSTANCE { Value = Handles.Add(this) }; }
        public InstanceParameters Parameters { get; } = new InstanceParameters();
        /// <summary>
        /// Init only sets the flag that Session's constructor checks in this stub, unlike
        /// ManagedEsent's Init, which calls JetInit to start the engine.
        /// </summary>
        public void Init() => Initialized = true;
        /// <summary>
        /// Dispose only drops the handle and forgets the attached databases in this stub, unlike
        /// ManagedEsent, which ends the instance through JetTerm.
        /// </summary>
        public void Dispose() { Handles.Remove(handle.Value); lock (Attached) Attached.Clear(); }
        public static implicit operator JET_INSTANCE(Instance instance) => instance.handle;
    }

    public class Session : IDisposable
    {
        internal readonly Instance Instance;
        readonly JET_SESID handle;

        public Session(JET_INSTANCE instance)
        {
            Instance = Handles.Get<Instance>(instance.Value);
            if (!Instance.Initialized) throw new EsentErrorException("JET_errNotInitialized", "Instance not initialized");
            handle = new JET_SESID { Value = Handles.Add(this) };
        }
        public void Dispose() => Handles.Remove(handle.Value);
        public static implicit operator JET_SESID(Session session) => session.handle;
    }

    /// <summary>An open cursor on one table.</summary>
    public class Table : IDisposable
    {
        /// <summary>
        /// The grbit is ignored in this stub, so ReadOnly changes nothing, unlike ManagedEsent,
        /// which passes it to JetOpenTable.
        /// </summary>
        public Table(JET_SESID sesid, JET_DBID dbid, string name, OpenTableGrbit grbit)
        {
            Handles.Get<Session>(sesid.Value);
            var table = Handles.Get<EseDatabase>(dbid.Value).Table(name);
            Name = table.Name;
            JetTableid = new JET_TABLEID { Value = Handles.Add(new Cursor(table)) };
        }
        public string Name { get; }
        public JET_TABLEID JetTableid { get; }
        public void Dispose() => Handles.Remove(JetTableid.Value);
        public static implicit operator JET_TABLEID(Table table) => table.JetTableid;
    }
}
