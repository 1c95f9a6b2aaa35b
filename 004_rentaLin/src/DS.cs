// Typed row enumeration for LINQ on the tables (the generated tables enumerate DataRow only).
using System.Collections.Generic;
using System.Linq;

namespace rentaLin
{
    public partial class DS
    {
        public partial class segmentsDataTable : IEnumerable<segmentsRow>
        {
            /// <summary>
            /// Because the implementation is explicit, it is reached through
            /// IEnumerable&lt;segmentsRow&gt;, which is what LINQ's extension methods bind to, so
            /// Where or Select on the table yield typed rows. Cast checks each row as it is
            /// enumerated and throws InvalidCastException on a row of another type.
            /// </summary>
            IEnumerator<segmentsRow> IEnumerable<segmentsRow>.GetEnumerator() { return Rows.Cast<segmentsRow>().GetEnumerator(); }
        }
        public partial class tables_crcDataTable : IEnumerable<tables_crcRow>
        {
            /// <summary>
            /// Same pattern as above: the sequence reads Rows lazily, so a query sees the rows
            /// present when it is enumerated, not when it was built.
            /// </summary>
            IEnumerator<tables_crcRow> IEnumerable<tables_crcRow>.GetEnumerator() { return Rows.Cast<tables_crcRow>().GetEnumerator(); }
        }
        public partial class table_defsDataTable : IEnumerable<table_defsRow>
        {
            IEnumerator<table_defsRow> IEnumerable<table_defsRow>.GetEnumerator() { return Rows.Cast<table_defsRow>().GetEnumerator(); }
        }
        public partial class dataDataTable : IEnumerable<dataRow>
        {
            /// <summary>
            /// An empty table yields an empty sequence; nothing is copied, and each element is the
            /// row object held by the table.
            /// </summary>
            IEnumerator<dataRow> IEnumerable<dataRow>.GetEnumerator() { return Rows.Cast<dataRow>().GetEnumerator(); }
        }
        public partial class blockDataTable : IEnumerable<blockRow>
        {
            IEnumerator<blockRow> IEnumerable<blockRow>.GetEnumerator() { return Rows.Cast<blockRow>().GetEnumerator(); }
        }
        public partial class benutzerDataTable : IEnumerable<benutzerRow>
        {
            IEnumerator<benutzerRow> IEnumerable<benutzerRow>.GetEnumerator() { return Rows.Cast<benutzerRow>().GetEnumerator(); }
        }
        public partial class rightsDataTable : IEnumerable<rightsRow>
        {
            /// <summary>
            /// Each call returns a new enumerator, so a query can be enumerated more than once.
            /// </summary>
            IEnumerator<rightsRow> IEnumerable<rightsRow>.GetEnumerator() { return Rows.Cast<rightsRow>().GetEnumerator(); }
        }
        public partial class flagsDataTable : IEnumerable<flagsRow>
        {
            IEnumerator<flagsRow> IEnumerable<flagsRow>.GetEnumerator() { return Rows.Cast<flagsRow>().GetEnumerator(); }
        }
        public partial class swswitchesDataTable : IEnumerable<swswitchesRow>
        {
            IEnumerator<swswitchesRow> IEnumerable<swswitchesRow>.GetEnumerator() { return Rows.Cast<swswitchesRow>().GetEnumerator(); }
        }
        public partial class plant_arraysDataTable : IEnumerable<plant_arraysRow>
        {
            /// <summary>
            /// Rows marked Deleted but still in Rows are enumerated too, and reading a column of
            /// such a row throws DeletedRowInaccessibleException, so a query that must skip them
            /// has to check RowState.
            /// </summary>
            IEnumerator<plant_arraysRow> IEnumerable<plant_arraysRow>.GetEnumerator() { return Rows.Cast<plant_arraysRow>().GetEnumerator(); }
        }
        public partial class fzDataTable : IEnumerable<fzRow>
        {
            IEnumerator<fzRow> IEnumerable<fzRow>.GetEnumerator() { return Rows.Cast<fzRow>().GetEnumerator(); }
        }
        public partial class tcuDataTable : IEnumerable<tcuRow>
        {
            IEnumerator<tcuRow> IEnumerable<tcuRow>.GetEnumerator() { return Rows.Cast<tcuRow>().GetEnumerator(); }
        }
        public partial class errorlistDataTable : IEnumerable<errorlistRow>
        {
            /// <summary>
            /// As with every entry here, the row type must match the table's row class, or the cast
            /// fails at enumeration time rather than at compile time.
            /// </summary>
            IEnumerator<errorlistRow> IEnumerable<errorlistRow>.GetEnumerator() { return Rows.Cast<errorlistRow>().GetEnumerator(); }
        }
    }
}
