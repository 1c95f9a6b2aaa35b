/*
 * Custom-paints the cells of the segments grid, one cell per call. It does nothing while `editing`
 * is set, or for the header row or a zero id. Otherwise it looks up the segment in `dSet.segments`
 * and takes one of two paths. In compare mode, each cell is matched by row and column against
 * `grid_segments_cmp` and its row in `dsCmp`. In normal mode, row headers get start/end markers
 * and cells are checked through `next_distance_ok` and `RowInSameTCU`. Each path picks a
 * background by overriding earlier choices, falls back to striping, then fills, draws the borders
 * and draws the text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravivio;

namespace rentaLin
{
    public partial class FormTabellen : Form
    {
        private void grid_segments_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Returning without setting `Handled` leaves the grid's default painting in place
            // while a cell is being edited.
            if (editing)
                return;

            DataGridView this_grid = (DataGridView)sender;

            // The column header row has index -1 and is left to default painting.
            if (e.RowIndex < 0)
                return;

            Int32 id = ((DataGridView)sender).Rows[e.RowIndex].Cells[fid.Index].Value.parse2int();
            if (id == 0)
                return;

            // `First` throws if `dSet.segments` has no row with this id, so every nonzero id in
            // the grid must exist in the data set.
            DS.segmentsRow row = dSet.segments.First(x => x.id == id);

            if (bCompareSegments)
            {
                // The two grids are matched by row position, not by id, so main-grid rows beyond
                // the comparison grid's row count keep default painting.
                if (grid_segments_cmp.Rows.Count <= e.RowIndex)
                    return;
                // A segment missing from the comparison set keeps default painting.
                DS.segmentsRow rowCmp = dsCmp.segments.FirstOrDefault(x => x.id == id);
                if (rowCmp == null)
                    return;
                // Row header cell: it is painted normally, then gets a red "XY" when any of the
                // ten start, end, point or info coordinates differ from the comparison row.
                if (e.ColumnIndex < 0)
                {
                    e.Handled = true;
                    e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    if (row.xend != rowCmp.xend || row.yend != rowCmp.yend || row.xinfo != rowCmp.xinfo ||
                        row.yinfo != rowCmp.yinfo || row.xp1 != rowCmp.xp1 || row.xp2 != rowCmp.xp2 ||
                        row.xstart != rowCmp.xstart || row.yp1 != rowCmp.yp1 || row.yp2 != rowCmp.yp2 ||
                        row.ystart != rowCmp.ystart)
                        e.Graphics.DrawString("XY", e.CellStyle.Font, Brushes.Red,
                            e.CellBounds.X,
                            e.CellBounds.Y + 3,
                            StringFormat.GenericDefault);
                    e.Handled = true;
                    return;
                }
                DataGridViewCell cellMain = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
                DataGridViewCell cellCmp = grid_segments_cmp.Rows[e.RowIndex].Cells[e.ColumnIndex];

                Brush brush_grid_color = new SolidBrush(((DataGridView)sender).GridColor);
                Brush brush_back = null;
                if (((DataGridView)sender).Rows[e.RowIndex].Selected)
                    brush_back = new SolidBrush(e.CellStyle.SelectionBackColor);

                // Values are compared as text. The assignment order sets the priority: the current
                // cell's yellow-green beats orange for a difference, which beats the selection
                // colour.
                if (cellMain.Value.ToString() != cellCmp.Value.ToString())
                {
                    brush_back = new SolidBrush(Color.Orange);
                }
                if (cellMain == grid_segments.CurrentCell)
                {
                    brush_back = new SolidBrush(Color.YellowGreen);
                }
                string text = "";
                if (e.ColumnIndex == ftext.Index || e.ColumnIndex == fflag_hex.Index)
                {
                    text = e.Value.ToString();
                }
                else
                {
                    // Zero numeric values are shown blank unless `menu_show_null` is checked. Text
                    // and hex-flag columns always show their raw value.
                    if (e.Value.parse2int() == 0 && !menu_show_null.Checked)
                        text = "";
                    else
                        text = e.Value.ToString();
                }

                if (brush_back == null)
                {
                    // Striping for unflagged cells on even rows: odd columns use the style back
                    // colour, even columns darken it by 30 per channel, so white (255,255,255)
                    // becomes (225,225,225). Any channel below 30 would go negative, which
                    // `Color.FromArgb` rejects. Odd rows alternate two fixed greens.
                    if (e.RowIndex % 2 == 0)
                    {
                        if (e.ColumnIndex % 2 > 0)
                            brush_back = new SolidBrush(e.CellStyle.BackColor);
                        else
                        {
                            Color c = e.CellStyle.BackColor;
                            brush_back = new SolidBrush(Color.FromArgb(c.R - 30, c.G - 30, c.B - 30));
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex % 2 > 0)
                            brush_back = new SolidBrush(Color.FromArgb(89, 255, 159));
                        else
                            brush_back = new SolidBrush(Color.FromArgb(59, 225, 129));
                    }
                }
                // The fill comes first and the borders are painted over it, so the grid lines stay
                // visible.
                e.Graphics.FillRectangle(brush_back, e.CellBounds);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                Brush brush_text = Brushes.Black;
                // The length column turns gray when `laenge` disagrees with the inclusive span.
                // For example, start 10 and end 19 expect a `laenge` of 10.
                if (e.ColumnIndex == flaenge.Index)
                    brush_text = (row.end - row.start + 1 == row.laenge) ? Brushes.Black : Brushes.Gray;
                if (cellMain == grid_segments.CurrentCell)
                    brush_text = Brushes.Blue;
                e.Graphics.DrawString(text,
                    e.CellStyle.Font,
                    brush_text,
                    e.CellBounds.X+2,
                    e.CellBounds.Y + 2,
                    StringFormat.GenericDefault);
            }
            else
            {

                // Normal-mode row header: the `linked_row` segment gets a light orange fill with
                // only borders and foreground painted over it, so the fill is kept.
                if (e.ColumnIndex < 0)
                {
                    e.Handled = true;
                    if (linked_row == id)
                    {
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(255, 192, 128)), e.CellBounds);
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                    }
                    else
                    {
                        e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                    }
                    // `Handled` is already set, so a null start number leaves the header as
                    // painted without a marker.
                    if (this_grid.Rows[e.RowIndex].Cells[start_seg_no.Index].Value == DBNull.Value)
                        return;
                    // The cast requires the stored value to be a boxed `short`. A positive value
                    // draws "s", a negative one draws "e" and zero draws nothing.
                    short ssno = (short)this_grid.Rows[e.RowIndex].Cells[start_seg_no.Index].Value;
                    string s = ssno > 0 ? "s" : ssno < 0 ? "e" : "";
                    e.Graphics.DrawString(s,
                        e.CellStyle.Font,
                        Brushes.Black,
                        e.CellBounds.X+1,
                        e.CellBounds.Y+3,
                        StringFormat.GenericDefault);
                    e.Handled = true;
                    return;
                }
                Brush brush_grid_color = new SolidBrush(((DataGridView)sender).GridColor);
                Brush brush_back = null;
                if (((DataGridView)sender).Rows[e.RowIndex].Selected)
                    brush_back = new SolidBrush(e.CellStyle.SelectionBackColor);

                if (grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex] == grid_segments.CurrentCell)
                {
                    brush_back = new SolidBrush(Color.YellowGreen);
                }
                // The end column turns orange when `next_distance_ok` fails for this segment. It
                // is assigned after the current-cell colour, so it wins over it.
                if (e.ColumnIndex == fend.Index && !next_distance_ok(id))
                {
                    brush_back = new SolidBrush(Color.Orange);
                }
                string text = "";
                if (e.ColumnIndex == ftext.Index || e.ColumnIndex == fflag_hex.Index)
                {
                    text = e.Value.ToString();
                }
                else
                {
                    if (e.Value.parse2int() == 0 && !menu_show_null.Checked)
                        text = "";
                    else
                    {
                        text = e.Value.ToString();
                        // Next/previous reference columns pass the row's TCU number and the
                        // referenced value to `RowInSameTCU`. That call fills in a position and an
                        // OK flag.
                        if (next_prev_gridcols.Contains(this_grid.Columns[e.ColumnIndex].Name))
                        {
                            UInt16 pos_pt_next_prev = 0;
                            bool isPosPtOK = false;
                            RowInSameTCU(
                                this_grid.Rows[e.RowIndex].Cells[ftcu_no.Index].Value.parse2int(),
                                e.Value.parse2int(),
                                ref pos_pt_next_prev,
                                ref isPosPtOK);
                            // With `menu_show_pospt_nextprev` checked, the returned position
                            // replaces the shown value.
                            if (menu_show_pospt_nextprev.Checked)
                                text = pos_pt_next_prev.ToString();
                            if (!isPosPtOK)
                            {
                                // A nonzero reference that fails the check is marked orange-red,
                                // overriding every earlier background.
                                if (e.Value.parse2int() != 0)
                                    brush_back = new SolidBrush(System.Drawing.Color.OrangeRed);
                            }
                        }
                    }
                }

                if (brush_back == null)
                {
                    if (e.RowIndex % 2 == 0)
                    {
                        if (e.ColumnIndex % 2 > 0)
                            brush_back = new SolidBrush(e.CellStyle.BackColor);
                        else
                        {
                            Color c = e.CellStyle.BackColor;
                            brush_back = new SolidBrush(Color.FromArgb(c.R - 30, c.G - 30, c.B - 30));
                        }
                    }
                    else
                    {
                        if (e.ColumnIndex % 2 > 0)
                            brush_back = new SolidBrush(Color.FromArgb(89, 255, 159));
                        else
                            brush_back = new SolidBrush(Color.FromArgb(59, 225, 129));
                    }
                }
                e.Graphics.FillRectangle(brush_back, e.CellBounds);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                Brush brush_text = Brushes.Black;
                if (e.ColumnIndex == flaenge.Index)
                    brush_text = (row.end - row.start + 1 == row.laenge) ? Brushes.Black : Brushes.Gray;

                // Unchanged text goes through the grid's own content painting with the cell
                // style's colour and alignment, so the gray length colour applies only in the
                // `DrawString` branch. Substituted text (a blank zero or a position) is drawn
                // manually at a 2-pixel offset.
                if (text == e.Value.ToString())
                    e.PaintContent(e.CellBounds);
                else
                    e.Graphics.DrawString(text,
                        e.CellStyle.Font,
                        brush_text,
                        e.CellBounds.X + 2,
                        e.CellBounds.Y + 2,
                        StringFormat.GenericDefault);

            }
            // Setting `Handled` stops the grid from painting the cell again over the custom
            // drawing.
            e.Handled = true;
        }
    }
}
