// Stand-in for Zuby.ADGV (AdvancedDataGridView, outside code, not served by the package registry).
// Written from its caller 004_rentaLin/Stoerliste: a DataGridView whose column headers filter the
// bound BindingSource. A right click on a column header lists the values of that column; choosing
// one shows only the rows with that value, "(all)" drops the column's filter, CleanFilter drops all.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Zuby.ADGV
{
    public class AdvancedDataGridView : DataGridView
    {
        private readonly Dictionary<string, string> filters = new Dictionary<string, string>();

        public bool FilterAndSortEnabled { get; set; }
        public bool FilterStringChangedInvokeBeforeDatasourceUpdate { get; set; }
        public bool SortStringChangedInvokeBeforeDatasourceUpdate { get; set; }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            if (!FilterAndSortEnabled || e.Button != MouseButtons.Right || e.ColumnIndex < 0) return;
            string col = Columns[e.ColumnIndex].DataPropertyName;
            if (string.IsNullOrEmpty(col)) return;
            var menu = new ContextMenuStrip();
            menu.Items.Add("(all)", null, (s, a) => SetColumnFilter(col, null));
            foreach (string v in ColumnValues(col))
                menu.Items.Add(v, null, (s, a) => SetColumnFilter(col, v));
            menu.Show(this, GetCellDisplayRectangle(e.ColumnIndex, -1, false).Location);
        }

        private IEnumerable<string> ColumnValues(string col)
        {
            var bs = DataSource as BindingSource;
            var table = (bs != null ? (bs.List as DataView)?.Table : DataSource as DataTable);
            if (table == null || !table.Columns.Contains(col)) return new string[0];
            return table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted)
                .Select(r => r[col].ToString()).Distinct().OrderBy(x => x).ToList();
        }

        /// <summary>value null removes the filter of the column.</summary>
        public void SetColumnFilter(string col, string value)
        {
            if (value == null) filters.Remove(col);
            else filters[col] = "Convert([" + col + "], 'System.String') = '" + value.Replace("'", "''") + "'";
            ApplyFilter();
        }

        public void CleanFilter()
        {
            filters.Clear();
            ApplyFilter();
        }

        private void ApplyFilter()
        {
            string filter = string.Join(" AND ", filters.Values);
            if (DataSource is BindingSource bs) bs.Filter = filter;
            else if (DataSource is DataTable dt) dt.DefaultView.RowFilter = filter;
        }
    }
}
