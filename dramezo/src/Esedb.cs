using System.Collections;
using System.Collections.Generic;
using Microsoft.Isam.Esent.Interop;

namespace dramezo
{
    public class Esedb_table_info
    {
        public string Table_Name { get; set; }
        public string table_id { get; set; }
    }

    /// <summary>
    /// One record: one single-entry Hashtable per requested column, column name to value text.
    /// </summary>
    public class Esedb_Data_Rows
    {
        public List<Hashtable> Rows { get; set; }
    }

    public class Esedb_table_column_info
    {
        public string Column_Name { get; set; }
        public ColumnInfo columnInfo { get; set; }
    }

    public class Esedb_table_column_index
    {
        public IndexInfo index { get; set; }
    }

    public class Esedb_table_column_index_segment
    {
        public IndexSegment segment { get; set; }
    }
}
