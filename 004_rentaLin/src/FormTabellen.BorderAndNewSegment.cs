/*
 * Drives the segment table of this form: a debug log file, hex display of the flag column, undo of
 * segment edits, comparison with segments read back through imexport, searching and scrolling,
 * moving the border between two linked segments, adding a segment after an existing one, and
 * jumping from console lines to segments. Fields shared across handlers carry the state:
 * LastSegRow holds a snapshot or the anchor row for a new segment, borderMove1 and borderMove2
 * hold the two segments being edited, and segmentHistory holds undo snapshots. The border panel
 * must be filled by menu_move_segment_border_Click, which widens the limits, loads the values and
 * then tightens them, before btn_move_border_Click writes the result back into both segments.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using dravivio;
using System.Drawing;

namespace rentaLin
{
    public partial class FormTabellen : Form
    {
        //STREAMWRITER
        #region debug
        private void menu_debug_Click(object sender, EventArgs e)
        {
            // Checking the item asks for a target file; cancelling the dialog unchecks it again,
            // so the check mark stays on only while a log file is open.
            menu_debug.Checked = !menu_debug.Checked;
            if (menu_debug.Checked)
            {
                SaveFileDialog sfile = new SaveFileDialog();
                sfile.Filter = "Text| *.txt";
                if (System.Windows.Forms.DialogResult.OK != sfile.ShowDialog())
                {
                    menu_debug.Checked = false;
                    return;
                }
                // The StreamWriter(path) constructor overwrites an existing file, and ton_debug is
                // started as well.
                debugfile = new StreamWriter(sfile.FileName);
                ton_debug.Start();
                return;
            }
            // Unchecking closes the writer opened above.
            debugfile.Close();
        }
        #endregion

        #region segments_events
        /// <summary>
        /// Negative indexes are header cells, so only left clicks on data cells go on.
        /// </summary>
        private void cell_mouse_down(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.Button != MouseButtons.Left)
                return;
            DataGridViewCell targetCell = null;
            // Only the mode column of grid_fcs_simple and of grid_fcs_type gets the popup; a click
            // on any other cell leaves targetCell null and nothing is shown.
            if (sender == grid_fcs_simple && e.ColumnIndex == grid_fcs_simple_mode.Index)
                targetCell = grid_fcs_simple.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (sender == grid_fcs_type && e.ColumnIndex == grid_fcs_type_mode.Index)
                targetCell = grid_fcs_type.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if(targetCell != null)
            {
                // The menu opens at the centre of the visible part of the cell; a cell at Left 100
                // with Width 40 gives x = 120.
                Rectangle r = ((DataGridView)sender).GetCellDisplayRectangle(targetCell.ColumnIndex, targetCell.RowIndex, true);
                menu_up_down_single.Show(targetCell.DataGridView, new Point(r.Left + r.Width / 2, r.Top + r.Height / 2));
            }
        }

        /// <summary>
        /// Added rows start at e.RowIndex, so row i of the batch is grid_segments.Rows[e.RowIndex +
        /// i]; each one's fflag value is parsed and written into fflag_hex as 16-bit hex text.
        /// </summary>
        private void grid_segments_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = 0; i < e.RowCount; i++)
            {
                DataGridViewRow row = grid_segments.Rows[i + e.RowIndex];
                row.Cells[fflag_hex.Index].Value = DRAVIVIO.int2hex(DRAVIVIO.parse2ushort(row.Cells[fflag.Index].Value), DRAVIVIO.TABTYP.BIT16, true);
            }
        }
        #endregion
		
          private void btn_ads_icon_Click(object sender, EventArgs e)
          {

          }

          /// <summary>
          /// Sets up the display once the form is shown: it starts ton_debug and gives every column
          /// of both segment grids the Fill width mode and one shared centred style.
          /// </summary>
          private void FormTabellen_Shown(object sender, EventArgs e)
          {
              ton_debug.Start();
              gridStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
              // "n0" formats numbers as integers with group separators and no decimals.
              gridStyle.Format = "n0";
              foreach (DataGridViewColumn col in grid_segments.Columns)
              {
                  col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                  col.DefaultCellStyle = gridStyle;
              }
              foreach (DataGridViewColumn col in grid_segments_cmp.Columns)
              {
                  col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                  col.DefaultCellStyle = gridStyle;
              }
              refreshALLCRCs();
              // Calls the TCU selection handler and ton_crc_Tick directly, with placeholder
              // arguments, so they run once at start-up; ton_crc_Tick gets the int 5 as its
              // sender.
              cb_tcu_no_SelectionChangeCommitted(null, null);
              ton_crc_Tick(5, null);
          }

          /// <summary>
          /// Takes a copy of the row before the user edits it; the Focused check skips edits that
          /// come from code rather than the user. While the new-segment panel is open, LastSegRow is
          /// the row that panel links to and stays.
          /// </summary>
          private void grid_segments_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
          {
              if (grid_segments.Focused && !panel_new_seg.Visible) // Nur bei User-Aktion
              {
                  LastSegRow = (DS.segmentsRow)dSet.segments.NewRow();
                  // NewRow returns a detached row with the table schema, and cloning the values
                  // into it keeps the snapshot unchanged when the table row is later edited. The
                  // id in the grid row must exist in dSet.segments, because FindByid's result is
                  // used without a check.
                  LastSegRow.ItemArray = (object[])(dSet.segments.FindByid(DRAVIVIO.parse2int(grid_segments.Rows[e.RowIndex].Cells[fid.Index].Value)).ItemArray.Clone());
              }
          }

          #region edit_segments
          /// <summary>
          /// Undoes one step: it takes the newest snapshot from segmentHistory, writes its values
          /// back into the table row with the same id, selects that row in the grid and then drops
          /// the snapshot.
          /// </summary>
          private void btn_undo_segment_Click(object sender, EventArgs e)
          {

              if (segmentHistory.Count > 0)
              {

                  DS.segmentsRow resRow = segmentHistory.Last();
                  dSet.segments.FindByid(resRow.id).ItemArray = (object[])resRow.ItemArray.Clone();
                  // Every grid row whose id matches is selected, and the current cell moves to its
                  // pos_pt column.
                  foreach (DataGridViewRow r in grid_segments.Rows)
                      if (DRAVIVIO.parse2int(r.Cells[fid.Index].Value) == resRow.id)
                      {
                          grid_segments.CurrentCell = r.Cells[fpos_pt.Index];
                          r.Selected = true;
                      }
                  segmentHistory.Remove(resRow);
              }
              // The assignment inside the condition sets Enabled and tests it in one step; while
              // snapshots remain, the caption shows the id of the one the next click will restore.
              if (btn_undo_segment.Enabled = (segmentHistory.Count > 0))
                  btn_undo_segment.Text = CLang.getCaptionStrings("FormTabellen_btn_undo_segment", segmentHistory.Last().id);
              else
                  btn_undo_segment.Text = String.Empty;
          }
          #endregion

          /// <summary>
          /// Sizes the grid so all its rows show without scrolling, using row 0's height for every
          /// row; for example, 5 rows of 22 px plus a 25 px header give 135 px, and the group box
          /// then gets 163 px.
          /// </summary>
          private void grid_fcs_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
          {
              if (e.RowCount == 0)
                  return;
              DataGridView g = (DataGridView)sender;
              int rowHeight = g.Rows[0].Height;
              g.Height = rowHeight * g.Rows.Count + g.ColumnHeadersHeight;

              if (g == grid_fcs_simple)
                  gb_simple_tables.Height = g.Height + 28;
              if (g == grid_fcs_tcu)
                  gb_tcu_tables.Height = g.Height + 28;
              if (g == grid_fcs_type)
                  gb_fz_tables.Height = g.Height + 28;

              // The TCU and vehicle-type boxes are stacked, so after any resize the vehicle-type
              // box is moved to 4 px below the TCU box.
              gb_fz_tables.Top = gb_tcu_tables.Top + 4 + gb_tcu_tables.Height;

          }

          /// <summary>
          /// The button only triggers the menu item, so both run the same code.
          /// </summary>
          private void btn_compare_segs_Click(object sender, EventArgs e)
          {
              menu_compare_segments.PerformClick();
          }

          private void menu_compare_segments_Click(object sender, EventArgs e)
          {// compare MCU with current ISG (copy)
              try
              {
                  // Disables insert and undo before the read, and nothing in this handler enables
                  // them again.
                  btn_insert_segs.Enabled = false;
                  btn_undo.Enabled = false;
                  // The working copy is cleared and refilled with the values of every current
                  // segment, so SegsFromMCU fills dSCopy and leaves dSet untouched.
                  dSCopy.segments.Clear();
                  foreach (DataRow r in dSet.segments.Rows)
                  {
                      dSCopy.segments.Rows.Add(r.ItemArray);
                  }

                  // The compare window opens only when SegsFromMCU returns true; it gets the live
                  // table and the copy side by side.
                  if (imexport.SegsFromMCU(dSCopy, pb_status, false))
                  {
                      FormCompareSegments frmCompare = new FormCompareSegments(dSet.segments, dSCopy.segments);
                      frmCompare.Show();
                  }
              }
              catch (Exception oEx)
              {
                  // Any exception during copy, read or compare goes to the console in red as
                  // msg_0000, with the exception message.
                  consoleWrite("msg_0000", new object[] { oEx.Message }, Color.Red, true, true);
              }
          }

          #region search

          /// <summary>
          /// The overloads are chosen by the argument's static type: a uint searches by address
          /// range, a ushort by pos_pt, an int by id. Callers have to pass the matching type to get
          /// the right search. This one picks the first row whose inclusive start..end range
          /// contains the position; with rows 1-100 and 101-200, position 150 selects the second
          /// row, and a position in no range changes nothing.
          /// </summary>
          private void scrollGrid(uint position)
          {
              foreach (DataGridViewRow r in grid_segments.Rows)
                  if (DRAVIVIO.parse2uint(r.Cells[fstart.Index].Value) <= position &&
                      DRAVIVIO.parse2uint(r.Cells[fend.Index].Value) >= position)
                  {
                      scrollGrid(r.Cells[fstart.Index]);
                      return;
                  }
          }

          /// <summary>
          /// Goes to the first row whose pos_pt column equals seg.
          /// </summary>
          private void scrollGrid(ushort seg)
          {
              foreach (DataGridViewRow r in grid_segments.Rows)
                  if (DRAVIVIO.parse2int(r.Cells[fpos_pt.Index].Value) == seg)
                  {
                      scrollGrid(r.Cells[fpos_pt.Index]);
                      return;
                  }
          }

          /// <summary>
          /// Goes to the first row whose id equals id; menu_goto_Click and the neighbour jumps
          /// below arrive here.
          /// </summary>
          private void scrollGrid(int id)
          {
              foreach (DataGridViewRow r in grid_segments.Rows)
                  if (DRAVIVIO.parse2int(r.Cells[fid.Index].Value) == id)
                  {
                      scrollGrid(r.Cells[fid.Index]);
                      return;
                  }
          }

          /// <summary>
          /// Selects the row, and if the cell is off screen, scrolls so the row sits near the
          /// middle of the view. With row index 50 and 20 rows displayed, the first displayed row
          /// becomes 40; near the top the result is clamped to 0.
          /// </summary>
          private void scrollGrid(DataGridViewCell c)
          {
              c.OwningRow.Selected = true;
              if (!c.Displayed)
              {
                  int row = c.OwningRow.Index - c.DataGridView.DisplayedRowCount(false) / 2;
                  c.DataGridView.FirstDisplayedScrollingRowIndex = row < 0 ? 0 : row;
              }
              // Setting CurrentCell raises CellEnter on grid_segments, which may open the border
              // panel unless a search box has focus.
              if (c.DataGridView != null)
                  c.DataGridView.CurrentCell = c;
          }

          private void menu_goto_Click(object sender, EventArgs e)
          {
              // cellNew's value is parsed as an int, so the int overload treats it as a segment
              // id.
              scrollGrid(DRAVIVIO.parse2int(cellNew.Value));
          }

          #endregion

          private void check_index_edit_CheckedChanged(object sender, EventArgs e)
          {
              // The index grid is editable only while the checkbox is ticked and the user level
              // holds the idx_edit right.
              grid_indizes.ReadOnly = (!check_index_edit.Checked || !Rights.can(userLvl, Rights.idx_edit, this.dSet));
          }

          #region move_border

          /// <summary>
          /// With reset, the limits are widened so new values can be assigned: a NumericUpDown
          /// throws when Value is set outside Minimum..Maximum. Addresses range from 1 to
          /// 2^bits_olm - 1, so bits_olm 10 gives 1023.
          /// </summary>
          private void borderNumSetExtrema(bool reset)
          {
              if (reset)
              {
                  track_border.Minimum = -16777213;
                  track_border.Maximum = 16777213;
                  num_start_seg1.Minimum = num_end_seg1.Minimum = num_start_seg2.Minimum = num_end_seg2.Minimum = 1;
                  num_start_seg1.Maximum = num_end_seg1.Maximum = num_start_seg2.Maximum = num_end_seg2.Maximum = (1 << pars.bits_olm) - 1;
                  return;
              }
              // Without reset, segment 2 may not start before start1 + gap and not after its own
              // end, and segment 1 may not end before its own start nor later than end2 - gap. For
              // example, 100..199 and 200..299 with gap 1 allow start2 in 101..299 and end1 in
              // 100..298, and the track bar spans 100..299.
              num_start_seg2.Minimum = num_start_seg1.Value + num_gap_seg12.Value;
              num_start_seg2.Maximum = num_end_seg2.Value;
              num_end_seg1.Minimum = num_start_seg1.Value;
              num_end_seg1.Maximum = num_end_seg2.Value - num_gap_seg12.Value;

              track_border.Minimum = (int)num_end_seg1.Minimum;
              track_border.Maximum = (int)num_start_seg2.Maximum;
          }

          /// <summary>
          /// Opens the border editor for a segment and the segment linked as its n1 successor. The
          /// panel goes into panel_plant_main when called from the menu, or beside the clicked cell
          /// when sender is a grid cell.
          /// </summary>
          public void menu_move_segment_border_Click(object sender, EventArgs e)
          {
              if (sender != null)
              {
                  panel_plant_main.Controls.Add(panel_segment_border);
                  panel_segment_border.BringToFront();
              }
              // <<<--- Editieren
              if (borderMove1 == null && borderMove2 == null && grid_segments.SelectedRows.Count > 0)
              {
                  // borderMove1 is only set while both slots are empty, from the first selected
                  // grid row.
                  borderMove1 = new CSegment((DS.segmentsRow)((DataRowView)grid_segments.SelectedRows[0].DataBoundItem).Row, true);
              }
              if (borderMove1 != null && borderMove2 == null)
              {
                  // If no row has the n1 id, borderMove2 stays null and the method returns at the
                  // next check.
                  DataRow[] sel = dSet.segments.Select("id = " + borderMove1.segData.n1.ToString());
                  if (sel.Length > 0)
                      borderMove2 = new CSegment((DS.segmentsRow)sel[0], true);
              }
              // --->>> Editieren

              if (borderMove1 == null || borderMove2 == null || borderMove1.segData.start == 0 || borderMove1.segData.end == 0 || borderMove2.segData.start == 0 || borderMove2.segData.end == 0)
                  return;
              else if (borderMove1.segData.end < borderMove1.segData.start || borderMove2.segData.end < borderMove2.segData.start)
              {
                  CLang.MsgDlg("dlg_0060", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  return;
              }
              // Widens first, then assigns the four values, then derives the gap and tightens the
              // limits again, so no assignment falls outside stale limits from the last pair.
              borderNumSetExtrema(true);
              num_start_seg1.Value = borderMove1.segData.start;
              num_end_seg1.Value = borderMove1.segData.end;
              num_start_seg2.Value = borderMove2.segData.start;
              num_end_seg2.Value = borderMove2.segData.end;

              lbl_border1_no.Text = borderMove1.segData.pos_pt.ToString() + " (ID " + borderMove1.seg_id.ToString() + ")";
              lbl_border2_no.Text = borderMove2.segData.pos_pt.ToString() + " (ID " + borderMove2.seg_id.ToString() + ")";

              // The gap is start2 - end1, so two segments that touch give 1, e.g. 199 and 200.
              num_gap_seg12.Value = num_start_seg2.Value - num_end_seg1.Value;
              borderNumSetExtrema(false);

              syncNumAndTrack();

              if (sender is DataGridViewCell)
              { // Position Label
                  DataGridViewCell c = (DataGridViewCell)sender;
                  DataGridView g = c.DataGridView;
                  Rectangle r = g.GetCellDisplayRectangle(c.ColumnIndex, c.RowIndex, false);
                  // The panel is placed at the cell's right edge, converted to the parent's
                  // coordinates by adding the grid's Left and Top.
                  panel_segment_border.Location = new Point(r.Right + g.Left, r.Top + g.Top);
                  g.Parent.Controls.Add(panel_segment_border);

              }
              panel_segment_border.Show();

              // The lock options are RadioButtons, so checking one clears the others in the group.
              // Touching segments lock the gap so both move together; a pair with a gap locks
              // segment 1.
              if (borderMove2.segData.start - borderMove1.segData.end != 1)
                  check_lock_seg1.Checked = true;
              else
                  check_lock_seg12.Checked = true;
              panel_segment_border.BringToFront();
              panel_segment_border.Focus();
              // Lengths are inclusive, end - start + 1, so 100..199 shows L: 100.
              lbl_border1_len.Text = "( L: " + ((num_end_seg1.Value - num_start_seg1.Value) + 1).ToString() + " )";
              lbl_border2_len.Text = "( L: " + ((num_end_seg2.Value - num_start_seg2.Value) + 1).ToString() + " )";
          }

          /// <summary>
          /// Entering a start or end cell records the value in startEnd and opens the border panel,
          /// but only if the user has the plant_edit right and the panel is hidden. Entering one
          /// while the panel is open, or entering any other column, hides the panel instead.
          /// </summary>
          private void grid_segments_CellEnter(object sender, DataGridViewCellEventArgs e)
          {
              DataGridViewCell c = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
              if(c.OwningColumn == fstart || c.OwningColumn == fend)
              {
                  if (!panel_segment_border.Visible && Rights.can(userLvl, Rights.plant_edit, dSet))
                  {
                      startEnd = (uint)DRAVIVIO.parse2long(c.Value);
                      
                  }
                  else
                  {
                      panel_segment_border.Hide();
                      return;
                  }
              }
              else
              {
                  panel_segment_border.Hide();
                  return;
              }

              // Takes the same snapshot as grid_segments_CellBeginEdit, only for user navigation
              // and only while the new-segment panel is closed.
              if (grid_segments.Focused && !panel_new_seg.Visible) // Nur bei User-Aktion
              {
                  LastSegRow = (DS.segmentsRow)dSet.segments.NewRow();
                  LastSegRow.ItemArray = (object[])(dSet.segments.FindByid(DRAVIVIO.parse2int(grid_segments.Rows[e.RowIndex].Cells[fid.Index].Value)).ItemArray.Clone());
              }
              // Typing in a search box moves the current cell through scrollGrid, which raises
              // this event; the focus check keeps the panel from opening during a search.
              if (!txt_search_pos.Focused && !txt_search_seg.Focused && !txt_search_seg_id.Focused)
                  menu_move_segment_border_Click(c, null);
          }

          /// <summary>
          /// Changes the user makes to a border field: it ignores changes while bGabLock is set and
          /// changes made by code to an unfocused control. This stops the other fields, which
          /// calcNumValues and syncNumAndTrack set, from running the handler again.
          /// </summary>
          private void num_seg_ValueChanged(object sender, EventArgs e)
          {
              if (this.bGabLock)
                  return;
              if (!((NumericUpDown)sender).Focused)
                  return;
              NumericUpDown num = (NumericUpDown)sender;
              calcNumValues(num);
              borderNumSetExtrema(false);
              syncNumAndTrack();
              lbl_border1_len.Text = "( L: " + ((num_end_seg1.Value - num_start_seg1.Value) + 1).ToString() + " )";
              lbl_border2_len.Text = "( L: " + ((num_end_seg2.Value - num_start_seg2.Value) + 1).ToString() + " )";
          }

          /// <summary>
          /// Keeps end1, gap and start2 consistent after one of them changes, chosen by the
          /// control's Name. With the gap locked at 1, moving end1 from 199 to 210 moves start2 to
          /// 211; unlocked, the gap becomes start2 - 210. Results are clamped into the current
          /// limits.
          /// </summary>
          private void calcNumValues(NumericUpDown num)
          {
              switch (num.Name)
              {
                  case "num_end_seg1":
                      if (check_lock_seg12.Checked)
                          num_start_seg2.Value = Math.Max(num_start_seg2.Minimum, Math.Min(num_start_seg2.Maximum, num_end_seg1.Value + num_gap_seg12.Value));
                      else
                          num_gap_seg12.Value = num_start_seg2.Value - num_end_seg1.Value;
                      break;
                  case "num_start_seg2":
                      if (check_lock_seg12.Checked)
                          num_end_seg1.Value = Math.Max(num_end_seg1.Minimum, Math.Min(num_end_seg1.Maximum, num_start_seg2.Value - num_gap_seg12.Value));
                      else
                          num_gap_seg12.Value = num_start_seg2.Value - num_end_seg1.Value;
                      break;
                  case "num_gap_seg12":
                      // When the gap changes with segment 2 locked, start2 stays and end1 moves:
                      // gap 1→5 with start2 200 gives end1 195. Otherwise end1 stays and start2
                      // moves.
                      if (check_lock_seg2.Checked)
                          num_end_seg1.Value = Math.Max(num_end_seg1.Minimum, Math.Min(num_end_seg1.Maximum, num_start_seg2.Value - num_gap_seg12.Value));
                      else
                          num_start_seg2.Value = Math.Max(num_start_seg2.Minimum, Math.Min(num_start_seg2.Maximum, num_end_seg1.Value + num_gap_seg12.Value));
                      break;
              }
              lbl_border1_len.Text = "( L: " + ((num_end_seg1.Value - num_start_seg1.Value) + 1).ToString() + " )";
              lbl_border2_len.Text = "( L: " + ((num_end_seg2.Value - num_start_seg2.Value) + 1).ToString() + " )";
          }

          /// <summary>
          /// Stepping down and then up leaves the value as it was and commits typed text that has
          /// not been parsed yet. At Minimum the down step is clamped, so the value ends one
          /// Increment higher.
          /// </summary>
          private void num_seg_Leave(object sender, EventArgs e)
          {
              ((NumericUpDown)sender).DownButton();
              ((NumericUpDown)sender).UpButton();
          }

          /// <summary>
          /// When the user drags the track bar, its value is the border midpoint: the unlocked side
          /// is placed half the gap away from it, and calcNumValues updates the rest. Track 205
          /// with gap 3 gives end1 = 205 - 1 = 204, because the cast truncates 1.5. In every other
          /// case the track bar follows the fields instead.
          /// </summary>
          private void syncNumAndTrack()
          {
              if (this.bGabLock) return;
              if (track_border.Focused)
              {
                  if (!check_lock_seg1.Checked)
                  {
                      num_end_seg1.Value = Math.Max(num_end_seg1.Minimum, Math.Min(num_end_seg1.Maximum, track_border.Value - (int)(num_gap_seg12.Value / 2)));
                      calcNumValues(num_end_seg1);
                  }
                  else
                  {
                      num_start_seg2.Value = Math.Max(num_start_seg2.Minimum, Math.Min(num_start_seg2.Maximum, track_border.Value + (int)(num_gap_seg12.Value / 2)));
                      calcNumValues(num_start_seg2);
                  }
              }
              else
              {
                  track_border.Minimum = (int)Math.Min(num_start_seg1.Value, num_start_seg2.Minimum);
                  track_border.Maximum = (int)Math.Max(num_end_seg1.Maximum, num_end_seg2.Value);
                  // The cast applies to the sum before the integer division, so end1 199 and
                  // start2 200 give 399 / 2 = 199.
                  track_border.Value = (int)(num_start_seg2.Value + num_end_seg1.Value) / 2;
              }
          }

          /// <summary>
          /// Commits the border move to both segments. Their new ranges are stored, a copy of
          /// segment 1 is merged with segment 2, and the merged segment is split again at the ratio
          /// of their spans, so each gets its drawn coordinates back.
          /// </summary>
          private void btn_move_border_Click(object sender, EventArgs e)
          {
              // The label positions and line start points are saved first, so each label can keep
              // its offset from its line after the split.
              PointF p1 = borderMove1.infoPosWorld;
              PointF p2 = borderMove2.infoPosWorld;
              PointF l1 = borderMove1.lineP1World;
              PointF l2 = borderMove2.lineP1World;
              borderMove1.resize(1.0);
              borderMove2.resize(1.0);
              String s = String.Format("{0} - {1} -> ", borderMove1.infoPosMap, borderMove1.lineP1Map);
              borderMove1.segData.start = (uint)num_start_seg1.Value;
              borderMove1.segData.end = (uint)num_end_seg1.Value;
              borderMove2.segData.start = (uint)num_start_seg2.Value;
              borderMove2.segData.end = (uint)num_end_seg2.Value;
              CSegment m = new CSegment(borderMove1);
              m.mergeWith(borderMove2);
              double a = (double)(num_end_seg1.Value - num_start_seg1.Value);
              double c = (double)(num_end_seg2.Value - num_start_seg2.Value);
              // The ratio uses end - start without +1: 100..199 and 200..299 give 99 / 198 = 0.5,
              // a split in the middle of the merged line.
              double num = a / (a + c);
              // A new detached segments row is passed to divide together with the split point.
              DS.segmentsRow r = (DS.segmentsRow)dSet.segments.NewRow();
              CSegment mr = m.divide(r, m.ptLine.getPos(num));
              m.copySegCoords(borderMove1.segData, 0);
              borderMove1.loadWorldCoords();
              mr.copySegCoords(borderMove2.segData, 0);
              borderMove2.loadWorldCoords();
              Console.WriteLine("{2}{0} - {1}", m.infoPosMap, m.lineP1Map, s);

              // Each label gets its old offset from the line start (p - l) added to the new line
              // start.
              borderMove1.infoPosWorld = new PointF(p1.X - l1.X + borderMove1.lineP1World.X, p1.Y - l1.Y + borderMove1.lineP1World.Y);
              borderMove2.infoPosWorld = new PointF(p2.X - l2.X + borderMove2.lineP1World.X, p2.Y - l2.Y + borderMove2.lineP1World.Y);
              borderMove1.resize(0.0);
              borderMove2.resize(0.0);
              borderMove1.saveWorldCoords();
              borderMove2.saveWorldCoords();
              // The stored laenge comes from the recomputed segLength of each segment, not from
              // the address range.
              borderMove1.segData.laenge = (uint)borderMove1.segLength;
              borderMove2.segData.laenge = (uint)borderMove2.segLength;
              panel_segment_border.Hide();
              if (map != null && map.Visible) map.Rebuild();
              // The current grid row is redrawn so the changed values show without a reload.
              if (grid_segments.CurrentRow != null) grid_segments.InvalidateRow(grid_segments.CurrentRow.Index);
          }

          private void panel_segment_border_VisibleChanged(object sender, EventArgs e)
          {
              // Keeps the panel above sibling controls whenever it is shown or hidden.
              panel_segment_border.BringToFront();
          }

          private void track_border_Scroll(object sender, EventArgs e)
          {
              if (track_border.Focused)
              {
                  syncNumAndTrack();
              }
          }

          /// <summary>
          /// CheckedChanged fires for the radio button that gets checked and for the one that gets
          /// cleared. Each one's Tag holds a NumericUpDown, which is disabled while its lock is on
          /// and enabled again when it is released.
          /// </summary>
          private void check_lock_seg_CheckedChanged(object sender, EventArgs e)
          {
              RadioButton r = (RadioButton)sender;
              r.Image = r.Checked ? Properties.Resources.Lock_icon_14 : Properties.Resources.Unlock_icon_14;
              ((NumericUpDown)r.Tag).Enabled = !r.Checked;
          }
          #endregion move_border

          #region add_segment

          private void menu_segment_add_Click(object sender, EventArgs e)
          {
              // Needs the cell that cellNew holds; the id comes from that cell's row.
              if (cellNew == null)
                  return;
              fill_panel_segment_add(DRAVIVIO.parse2int(cellNew.OwningRow.Cells[fid.Index].Value));
          }

          /// <summary>
          /// Prepares the new-segment panel to continue after the segment with this id. The id must
          /// exist, because Select's result is indexed at 0 without a check.
          /// </summary>
          public void fill_panel_segment_add(int id)
          {
              // Übersetzung der Spaltennamen
              lbl_seg_new_tcu.Text = ftcu_no.HeaderText;
              lbl_seg_new_start.Text = fstart.HeaderText;
              lbl_seg_new_end.Text = fend.HeaderText;
              lbl_seg_new_length.Text = flaenge.HeaderText;
              lbl_seg_new_seg.Text = fpos_pt.HeaderText;

              LastSegRow = (DS.segmentsRow)dSet.segments.Select("id = " + id.ToString())[0];

              // Limits are widened before the defaults are set, then tightened, for the same
              // reason as in borderNumSetExtrema.
              segNewNumSetExtrema(true);
              //Werte einsetzen
              num_new_seg_tcu.Value = LastSegRow.tcu_no;
              // By default the new segment starts right after the old one with the same length:
              // end 199 and laenge 100 give 200..299, length 100, and pos_pt + 1.
              num_new_seg_start.Value = LastSegRow.end + 1;
              num_new_seg_end.Value = LastSegRow.end + LastSegRow.laenge;
              num_new_seg_length.Value = LastSegRow.laenge;
              num_new_seg_seg.Value = LastSegRow.pos_pt + 1;

              //Header mit Segmentnr füllen
              panel_new_seg.HeaderText = CLang.getCaptionStrings("FormTabellen_panel_new_seg", LastSegRow.pos_pt, LastSegRow.id);
              panel_new_seg.Show();

              segNewNumSetExtrema(false);
          }

          /// <summary>
          /// With reset, limits are widened to the long range. Without reset, they follow the
          /// current values: start in 1..end-1, end in start+1..2^bits_olm-1, and length at most
          /// the top address minus start. With bits_olm 16 and start 200, the length limit is
          /// 65335.
          /// </summary>
          private void segNewNumSetExtrema(bool reset)
          {
              if (reset)
              {
                  num_new_seg_start.Maximum = num_new_seg_end.Maximum = num_new_seg_length.Maximum = long.MaxValue;
                  num_new_seg_start.Minimum = num_new_seg_end.Minimum = long.MinValue;
                  return;
              }
              num_new_seg_tcu.Minimum = pars.tcu_min;
              num_new_seg_tcu.Maximum = pars.tcu_max;
              num_new_seg_start.Maximum = num_new_seg_end.Value - 1;
              num_new_seg_end.Maximum = (1u << pars.bits_olm) - 1u;
              num_new_seg_length.Maximum = ((1u << pars.bits_olm) - 1u) - num_new_seg_start.Value;
              num_new_seg_start.Minimum = 1;
              num_new_seg_end.Minimum = num_new_seg_start.Value + 1;
          }

          /// <summary>
          /// The three handlers keep length = end - start + 1. Changing start or end recomputes the
          /// length, and changing the length moves the end; for example, start 200 and length 50
          /// give end 249. Unfocused changes made by code are skipped so the handlers do not run
          /// each other.
          /// </summary>
          private void num_new_seg_start_ValueChanged(object sender, EventArgs e)
          {

              if (!((NumericUpDown)sender).Focused)
                  return;
              num_new_seg_length.Value = (num_new_seg_end.Value - num_new_seg_start.Value) + 1;
              segNewNumSetExtrema(false);
          }

          private void num_new_seg_end_ValueChanged(object sender, EventArgs e)
          {

              if (!((NumericUpDown)sender).Focused)
                  return;
              num_new_seg_length.Value = (num_new_seg_end.Value - num_new_seg_start.Value) + 1;
              segNewNumSetExtrema(false);
          }

          private void num_new_seg_length_ValueChanged(object sender, EventArgs e)
          {

              if (!((NumericUpDown)sender).Focused)
                  return;
              num_new_seg_end.Value = num_new_seg_length.Value + num_new_seg_start.Value - 1;
              segNewNumSetExtrema(false);

          }

          /// <summary>
          /// Stores the panel's values in the first free row of the chosen TCU, taken in seg_no
          /// order, where free means start and end are both 0. If there is none, dlg_0008 is shown
          /// and nothing changes.
          /// </summary>
          private void btn_new_seg_ok_Click(object sender, EventArgs e)
          {

              DS.segmentsRow newSeg = null;

              foreach (DS.segmentsRow seg in dSet.segments.Select("tcu_no = " + num_new_seg_tcu.Value.ToString(), "seg_no"))
              {
                  if (seg.start == 0 && seg.end == 0)
                  {
                      newSeg = seg;
                      break;
                  }
              }

              if (newSeg == null)
              {
                  CLang.MsgDlg("dlg_0008", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                  return;
              }
              // With drawing enabled, the old segment's coordinates are copied into the new row,
              // with 2000 as copySegCoords's second argument.
              if (check_new_seg_draw.Checked)
              {
                  CSegment lastSeg = new CSegment(this.LastSegRow, false);
                  lastSeg.copySegCoords(newSeg, 2000);
              }
              // Links the pair: the new row names the old one as p1, and the old one takes the new
              // id in its first empty successor slot n1, n2 or n3. If all three are taken, the old
              // row gets no link.
              newSeg.p1 = (ushort)LastSegRow.id;
              if (LastSegRow.n1 == 0)
                  LastSegRow.n1 = (ushort)newSeg.id;
              else if (LastSegRow.n2 == 0)
                  LastSegRow.n2 = (ushort)newSeg.id;
              else if (LastSegRow.n3 == 0)
                  LastSegRow.n3 = (ushort)newSeg.id;
              newSeg.text = this.LastSegRow.text;
              newSeg.start = (uint)num_new_seg_start.Value;
              newSeg.end = (uint)num_new_seg_end.Value;
              newSeg.laenge = (uint)num_new_seg_length.Value;
              newSeg.pos_pt = (ushort)num_new_seg_seg.Value;
              // Limits are widened again so the next fill_panel_segment_add can set any values.
              segNewNumSetExtrema(true);

              panel_new_seg.Hide();
              if (map != null && map.Visible)
                  map.Rebuild();
          }

          private void btn_new_seg_cancel_Click(object sender, EventArgs e)
          {
              segNewNumSetExtrema(true);
              panel_new_seg.Hide();
          }
          #endregion add_segment

          private void btn_move_border_cancel_Click(object sender, EventArgs e)
          {
              panel_segment_border.Hide();
          }

          #region output_console

          private void menu_clear_textbox_Click(object sender, EventArgs e)
          {
              txt_log_main.Clear();
          }

          /// <summary>
          /// Selects the line under the caret and, for a line of the form "text &gt; Row 42 -
          /// text", opens the segment with id 42. Splitting on " &gt; Zeile ", " &gt; Row " and " -
          /// " must give exactly three parts, so lines with no separator or with extra ones are
          /// ignored.
          /// </summary>
          private void txt_log_main_DoubleClick(object sender, EventArgs e)
          {
              int i1 = txt_log_main.GetFirstCharIndexOfCurrentLine();
              int i = txt_log_main.GetLineFromCharIndex(i1);

              String text = txt_log_main.Lines[i];
              txt_log_main.Select(i1, text.Length);

              String[] lineNo = text.Split(new String[] { " > Zeile ", " > Row ", " - " }, StringSplitOptions.None);
              if (lineNo.Length == 3)
              {
                  check_act_tcu_only.Checked = false;
                  // Writing "0" first and letting it process with DoEvents makes the real id a
                  // change of text, so TextChanged scrolls even when the box already held that id.
                  txt_search_seg_id.Text = "0";
                  Application.DoEvents();
                  tabControl1.SelectedIndex = 1;
                  txt_search_seg_id.Text = lineNo[1];
              }
          }
          #endregion output_console

          #region search_replace
          /// <summary>
          /// The search scrolls while the user types; an empty box is ignored. Enter repeats the
          /// search for the same text, for example after the grid was scrolled elsewhere.
          /// </summary>
          private void txt_search_pos_TextChanged(object sender, EventArgs e)
          {
              if (txt_search_pos.Text == String.Empty)
                  return;
              scrollGrid(DRAVIVIO.parse2uint(txt_search_pos.Text));
          }

          private void txt_search_pos_KeyDown(object sender, KeyEventArgs e)
          {
              if (e.KeyCode == Keys.Return)
                  scrollGrid(DRAVIVIO.parse2uint(txt_search_pos.Text));
          }

          private void txt_search_seg_TextChanged(object sender, EventArgs e)
          {
              if (txt_search_seg.Text == String.Empty)
                  return;
              // Parsing as ushort selects the pos_pt overload of scrollGrid.
              scrollGrid(DRAVIVIO.parse2ushort(txt_search_seg.Text));
          }

          private void txt_search_seg_KeyDown(object sender, KeyEventArgs e)
          {
              if (e.KeyCode == Keys.Return)
                  scrollGrid(DRAVIVIO.parse2ushort(txt_search_seg.Text));
          }

          private void txt_search_seg_id_TextChanged(object sender, EventArgs e)
          {
              if (txt_search_seg_id.Text == String.Empty)
                  return;
              // Parsing as int selects the id overload of scrollGrid.
              scrollGrid(DRAVIVIO.parse2int(txt_search_seg_id.Text));
          }

          private void txt_search_seg_id_KeyDown(object sender, KeyEventArgs e)
          {
              if (e.KeyCode == Keys.Return)
                  scrollGrid(DRAVIVIO.parse2int(txt_search_seg_id.Text));
          }

          /// <summary>
          /// Jumps to the segment named in the chosen successor (n1..n3) or predecessor (p1..p3)
          /// column of the current row. A value of 0 means there is no link and nothing happens;
          /// the current row must not be null.
          /// </summary>
          private void menu_segments_goto_Click(object sender, EventArgs e)
          {
              int n = 0;
              if (sender == menu_segments_goto_n1)
                  n = DRAVIVIO.parse2int(grid_segments.CurrentRow.Cells[fn1.Index].Value);
              if (sender == menu_segments_goto_n2)
                  n = DRAVIVIO.parse2int(grid_segments.CurrentRow.Cells[fn2.Index].Value);
              if (sender == menu_segments_goto_n3)
                  n = DRAVIVIO.parse2int(grid_segments.CurrentRow.Cells[fn3.Index].Value);
              if (sender == menu_segments_goto_p1)
                  n = DRAVIVIO.parse2int(grid_segments.CurrentRow.Cells[fp1.Index].Value);
              if (sender == menu_segments_goto_p2)
                  n = DRAVIVIO.parse2int(grid_segments.CurrentRow.Cells[fp2.Index].Value);
              if (sender == menu_segments_goto_p3)
                  n = DRAVIVIO.parse2int(grid_segments.CurrentRow.Cells[fp3.Index].Value);

              if (n > 0)
                  scrollGrid(n);
          }

          #endregion search_replace

          //Diagnos und Anzeigeform Fenster öffnen
          private void menu_pn_diag_Click(object sender, EventArgs e)
          {
              // The diagnosis window gets this form and opens modeless with this form as owner.
              FormSpyMain ds = new FormSpyMain(this);
              ds.Show(this);
          }

          private void menu_vehicle_inspect_Click(object sender, EventArgs e)
          {
              FormVehicleInspect vi = new FormVehicleInspect(this, pars);
              vi.Show(this);
          }

          #region segments_menu_buttons
          /// <summary>
          /// The menu items only press the matching buttons. PerformClick does nothing on a
          /// disabled button, so disabling a button, as menu_compare_segments_Click does, also
          /// blocks its menu item.
          /// </summary>
          private void menu_cut_segs_Click(object sender, EventArgs e)
          {
              btn_cut_segs.PerformClick();
          }

          private void menu_copy_segs_Click(object sender, EventArgs e)
          {
              btn_copy_segs.PerformClick();
          }

          private void menu_insert_segs_Click(object sender, EventArgs e)
          {
              btn_insert_segs.PerformClick();
          }

          private void menu_del_segs_Click(object sender, EventArgs e)
          {
              btn_del_segs.PerformClick();
          }

          private void menu_undo_Click(object sender, EventArgs e)
          {
              btn_undo.PerformClick();
          }
          #endregion

          /// <summary>
          /// When the index panel is shown, it takes the height and top of grid_segments so it
          /// covers the same area.
          /// </summary>
          private void panel_indizes_VisibleChanged(object sender, EventArgs e)
          {
              Panel indizes = (Panel)sender;
              if (indizes.Visible)
              {
                  indizes.Height = grid_segments.Height;
                  indizes.Top = grid_segments.Top;
              }
          }
    }
}
