/*
 * Binds each DataTable to a read-only grid through a DataView sorted by id. While a cell is
 * formatted, cellFormatting asks partner for the same-id row of the other table and colours the
 * cell on any mismatch. Scrolling either grid copies its first visible row index to the other.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using dravivio;

namespace rentaLin
{
    /// <summary>
    /// Two segment tables side by side (left: the project, right: the one compared with, e.g.
    /// read from the MCU). Rows are paired by id; a cell that differs from its partner is orange,
    /// the two grids scroll together.
    /// </summary>
    public class FormCompareSegments : Form
    {
        /// <summary>
        /// These are kept so partner can search the table opposite the grid being formatted; the
        /// grids only show them through DataViews.
        /// </summary>
        DataTable left, right;
        public DataGridView grid_left, grid_right;
        SplitContainer split;

        public FormCompareSegments(DataTable left, DataTable right)
        {
            this.left = left;
            this.right = right;
            Name = "FormCompareSegments";
            Text = "Segmente vergleichen";
            ClientSize = new Size(1200, 700);
            split = new SplitContainer { Dock = DockStyle.Fill, Name = "split" };
            grid_left = newGrid("grid_left", left);
            grid_right = newGrid("grid_right", right);
            split.Panel1.Controls.Add(grid_left);
            split.Panel2.Controls.Add(grid_right);
            Controls.Add(split);
            grid_left.Scroll += (s, e) => syncScroll(grid_left, grid_right);
            grid_right.Scroll += (s, e) => syncScroll(grid_right, grid_left);
            // This is set on Shown because only then does the split container have its final
            // width.
            Shown += (s, e) => split.SplitterDistance = split.Width / 2;
            CLang.changeCaptions(this, Name + "_");
        }

        DataGridView newGrid(string name, DataTable t)
        {
            // CurrentRows leaves out deleted rows; sorting by id lines the grids up row for row
            // only when both tables hold the same ids.
            DataView v = new DataView(t, "", "id", DataViewRowState.CurrentRows);
            DataGridView g = new DataGridView
            {
                Name = name, Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false,
                AllowUserToDeleteRows = false, RowHeadersWidth = 25, DataSource = v
            };
            g.CellFormatting += cellFormatting;
            return g;
        }

        /// <summary>The row of the other table with the same id, or null.</summary>
        DataRow partner(DataGridView g, int rowIndex)
        {
            DataRow r = ((DataRowView)g.Rows[rowIndex].DataBoundItem).Row;
            DataTable other = g == grid_left ? right : left;
            // One Select runs per formatted cell; with a duplicate id, the first returned match is
            // used.
            DataRow[] f = other.Select("id = " + DRAVIVIO.parse2int(r["id"]));
            return f.Length > 0 ? f[0] : null;
        }

        void cellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataGridView g = (DataGridView)sender;
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataRow r = ((DataRowView)g.Rows[e.RowIndex].DataBoundItem).Row;
            DataRow p = partner(g, e.RowIndex);
            string col = g.Columns[e.ColumnIndex].DataPropertyName;
            // Values are compared as text, so 5 and "5" match and DBNull matches an empty string;
            // a row whose id exists on one side only is orange in every column.
            if (p == null || !p.Table.Columns.Contains(col) || r[col].ToString() != p[col].ToString())
                e.CellStyle.BackColor = Color.Orange;
        }

        void syncScroll(DataGridView from, DataGridView to)
        {
            // The bound check keeps the shorter grid in place: left scrolled to row 40 with only
            // 30 rows on the right leaves the right grid where it was.
            if (from.FirstDisplayedScrollingRowIndex >= 0 && from.FirstDisplayedScrollingRowIndex < to.RowCount)
                to.FirstDisplayedScrollingRowIndex = from.FirstDisplayedScrollingRowIndex;
        }
    }
}
