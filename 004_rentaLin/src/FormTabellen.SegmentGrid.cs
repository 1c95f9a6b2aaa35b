/*
 * Handles the segment grid of the table form: it cleans up edited cell values, opens the index and
 * block picker panels, builds the context menu and border-move candidates on each mouse down, and
 * runs bulk operations over the selected segment rows (pos_pt numbering, linking, start/end
 * recomputation, copy, cut and delete). The bulk operations follow a fixed order: saveSegmentView
 * locks grid redraw and records the selected rows, ids and scroll position in fields, the rows are
 * then changed in dSet.segments, and restoreSegments unlocks redraw, reselects the rows by id and
 * scrolls back. Mouse-down state (cellNew, cellLast, borderMove1/2, last_column) is shared with
 * the picker OK buttons and the leave handler. The editing flag is set during DXF import so that
 * CellEndEdit does nothing. DXF import, opening the map and closing the form are also handled
 * here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using dravivio;

namespace rentaLin
{
    partial class FormTabellen
    {
        #region event handlers

        /// <summary>
        /// Normalizes the value of an edited cell, marks the parameters as changed and refilters a
        /// visible map. The last step files a recorded segment row for undo.
        /// </summary>
        void grid_segments_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The border panel is hidden only when the edit ended inside the grid itself, so a
            // panel that currently has focus keeps it open.
            if (grid_segments.Focused)
                panel_segment_border.Hide();
            // Set by menu_dxf_import_Click while imported rows are copied in, so that bulk writes
            // skip all of the handling below.
            if (editing)
                return;

            #region special handling for cell values
            DataGridViewCell cell = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
			// An emptied cell becomes 0 in every column except the free-text column, which may
			// stay empty.
			if (cell.Value == DBNull.Value && e.ColumnIndex != ftext.Index)
				cell.Value = 0;

            // These four columns hold values up to 15, so larger entries are cut down: an input of
            // 20 is stored as 15.
            if (cell.OwningColumn == fv1 || cell.OwningColumn == fv2 || cell.OwningColumn == fv3 || cell.OwningColumn == fa)
            {
                if (dravivio.DRAVIVIO.parse2long(cell.Value) > 15)
                    cell.Value = 15;
			}

			// Any "0x" the user typed is removed and one prefix is put back, so "0x1F" and "1F"
			// both end up as "0x1F". The parsed number is then written as UInt16 into the fflag
			// cell of the same row, which keeps both columns in step.
			if (cell.OwningColumn == fflag_hex)
			{
				cell.Value = "0x" + cell.Value.ToString().Replace("0x","");
				cell.OwningRow.Cells[fflag.Index].Value = (UInt16)dravivio.DRAVIVIO.str2long(cell.Value,dravivio.DRAVIVIO.TABTYP.DEC);
			}
            #endregion
            pars.changed = true;
            if (map != null)
                if (map.Visible)
                    map.filter();
            // Disabled because the general undo does not cover this edit; segment undo is offered
            // instead through segmentHistory below.
            btn_undo.Enabled = false;

			// LastSegRow is added to segmentHistory once and then cleared, so the next edit
			// records nothing unless LastSegRow is set again. While the new-segment panel is open
			// LastSegRow is the row that panel links to and stays.
			if (LastSegRow != null && !panel_new_seg.Visible)
			{
				segmentHistory.Add(LastSegRow);
				btn_undo_segment.Text = CLang.getCaptionStrings("FormTabellen_btn_undo_segment", LastSegRow.id);
				LastSegRow = null;
				btn_undo_segment.Enabled = true;
			}
        }
		/// <summary>
		/// Applies when prev ended right before the old boundary value startEnd and the edited
		/// start differs from it. After the user confirms, prev.end becomes seg.start - 1 and
		/// laenge becomes end - start + 1. Example: prev 1..99, startEnd 100, seg.start changed to
		/// 110, so prev becomes 1..109 with laenge 109.
		/// </summary>
		bool adjustPrev(DS.segmentsRow seg, DS.segmentsRow prev)
		{
            if (prev.end == (startEnd-1) && startEnd != seg.start)
            {
                if (CLang.MsgDlg("dlg_0057", new object[] { prev.id, prev.pos_pt }, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    prev.end = Math.Max(seg.start - 1, 0);
                    prev.laenge = Math.Max(prev.end - prev.start + 1, 0);
                }
                // Returns true even if the user answers No, because the matching neighbour was
                // found and the caller stops searching.
                return true;
            }

            return false;
		}
		/// <summary>
		/// Tries the predecessor links p1, p2 and p3 in that order, and a link of 0 is skipped. It
		/// stops at the first linked row that adjustPrev(seg, prev) accepts, so at most one
		/// predecessor is asked about.
		/// </summary>
		bool adjustPrev(DS.segmentsRow seg)
		{
			DS.segmentsRow[] prev = null;
			if (seg.p1 > 0)	{ prev = (DS.segmentsRow[])dSet.segments.Select("id = " + seg.p1); if (prev.Length > 0) if (adjustPrev(seg, prev[0])) return true; }
			if (seg.p2 > 0)  { prev = (DS.segmentsRow[])dSet.segments.Select("id = " + seg.p2); if (prev.Length > 0) if (adjustPrev(seg, prev[0])) return true; }
			if (seg.p3 > 0)  { prev = (DS.segmentsRow[])dSet.segments.Select("id = " + seg.p3); if (prev.Length > 0) if (adjustPrev(seg, prev[0])) return true; }
			return false;
		}

		/// <summary>
		/// Counterpart of adjustPrev for the end boundary. When next began at startEnd + 1 and
		/// seg.end has changed, confirming moves next.start to seg.end + 1. Example: startEnd 199,
		/// next 200..300, new seg.end 189, so next becomes 190..300 with laenge 111.
		/// </summary>
		bool adjustNext(DS.segmentsRow seg, DS.segmentsRow next)
		{
            if (next.start == (startEnd + 1) && startEnd != seg.end)
            {
                if (CLang.MsgDlg("dlg_0056", new object[] { next.id, next.pos_pt }, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    next.start = seg.end + 1;
                    next.laenge = next.end - next.start+1;
                }
                return true;
            }
            return false;
        }
		/// <summary>
		/// Checks n1, n2 and n3 in order and stops at the first linked row that adjustNext accepts,
		/// so at most one successor dialog appears.
		/// </summary>
		bool adjustNext(DS.segmentsRow seg)
		{
			DS.segmentsRow[] next = null;
			if (seg.n1 > 0) { next = (DS.segmentsRow[])dSet.segments.Select("id = " + seg.n1); if (next.Length > 0) if (adjustNext(seg, next[0])) return true; }
			if (seg.n2 > 0) { next = (DS.segmentsRow[])dSet.segments.Select("id = " + seg.n2); if (next.Length > 0) if (adjustNext(seg, next[0])) return true; }
			if (seg.n3 > 0) { next = (DS.segmentsRow[])dSet.segments.Select("id = " + seg.n3); if (next.Length > 0) if (adjustNext(seg, next[0])) return true; }
			return false;
		}

		/// <summary>
		/// Opens the picker that fits the clicked column: the index list for the six index columns
		/// or the block panel for fblock. Any other column closes the block panel. It returns false
		/// if a panel is already open or the column has no index table. Otherwise it returns true,
		/// whether or not the index panel could be shown.
		/// </summary>
		bool show_helpTab(bool clicked, int col, int row)
		{
			// exit when currently displaying segment block or index panel ...
            if (panel_block.Visible || panel_indizes.Visible)
                return false;

			bool ret = true;
            string tabname = "";
			DS.table_defsRow[] defs = null;

            // selectString gets the column's table number (1 to 6), returns the row filter for
            // dSet.data and fills defs with the matching table definitions.
            switch (grid_segments.Columns[col].Name)
			{
                case "fa": tabname = selectString(1, ref defs); CLang.getCaptionStrings("FormTabellen_index_fa"); break;
                case "fi2": tabname = selectString(2, ref defs); CLang.getCaptionStrings("FormTabellen_index_fi2"); break;
                case "fi3": tabname = selectString(3, ref defs); CLang.getCaptionStrings("FormTabellen_index_fi3"); break;
                case "fv1": tabname = selectString(4, ref defs); CLang.getCaptionStrings("FormTabellen_index_fv1"); break;
                case "fv2": tabname = selectString(5, ref defs); CLang.getCaptionStrings("FormTabellen_index_fv2"); break;
                case "fv3": tabname = selectString(6, ref defs); CLang.getCaptionStrings("FormTabellen_index_fv3"); break;
                case "fblock":
					// The block panel opens only in auto mode or, in edit mode, on a real click.
					// It is placed directly left of the clicked cell and as tall as the grid.
					if ((menu_auto_select_table.Checked || (menu_edit_select_table.Checked && clicked)))
					{
						panel_block.Left = grid_segments.GetCellDisplayRectangle(col, row, false).Left - panel_block.Width + grid_segments.Left;
						panel_block.Top = 37;
						panel_block.Height = grid_segments.Height;
						grid_segments.Parent.Controls.Add(panel_block);
						panel_block.Visible = true;
						panel_block.BringToFront();
					}
					ret = false;
					break;
				default:
					panel_block.Visible = false;
					last_column = -1;

					ret = false;
					break;
            }

			// fblock and other columns leave tabname empty, so only the six index columns go on to
			// the index panel.
			if (tabname == "") return false;

			if (menu_auto_select_table.Checked || (menu_edit_select_table.Checked && clicked))
			{
				// Filters dSet.data with the table's expression, sorted by nr, and the result
				// fills the picker grid.
				grid_indizes.DataSource = dSet.data.Select(tabname, "nr");
				if (ret && grid_indizes.Rows.Count > 0)
				{
					panel_indizes.HeaderText = defs != null && defs.Length > 0 ? defs[0].name : "";
				}
					

				panel_indizes.Left = grid_segments.GetCellDisplayRectangle(col, 0, true).Right + grid_segments.Left;
				// The panel shows only if the table has entries and the user holds the plant_edit
				// right, so read-only users never see a picker.
				panel_indizes.Visible = ret && grid_indizes.Rows.Count > 0 && Rights.can(userLvl, Rights.plant_edit, dSet);
				panel_indizes.Height = grid_segments.Height - 7;

				// Scrolls the picker to the entry whose number equals the cell's current value, so
				// the present choice is in view; with no match nothing scrolls.
				int curIndex = DRAVIVIO.parse2int(grid_segments.Rows[row].Cells[col].Value);

				foreach (DataGridViewRow r in grid_indizes.Rows)
					if (DRAVIVIO.parse2int(r.Cells[0].Value) == curIndex)
					{
						scrollGrid(r.Cells[0]);
						break;
					}
			}

			return true;
		}

		/// <summary>
		/// Shows the column's tooltip in the status bar. For link columns it also stores the linked
		/// segment id in linked_row and repaints the rows involved.
		/// </summary>
		void grid_segments_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
			if (e.ColumnIndex >= 0)
				lbl_status.Text = grid_segments.Columns[e.ColumnIndex].ToolTipText;

            // filtering guards against re-entry while rows are invalidated below.
            if (filtering)
                return;
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;

            filtering = true;
            DataGridViewColumn c = grid_segments.Columns[e.ColumnIndex];
            DataGridViewCell cell = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];

			// A value of "0" in a link column means no link, so linked_row keeps its last value.
			if (c == fn1 || c == fn2 || c == fn3 || c == fp1 || c == fp2 || c == fp3)
				if (cell.Value.ToString() != "0")
				{
					linked_row_old = linked_row;
					linked_row = dravivio.DRAVIVIO.parse2int(cell.Value);
					
					// Only visible rows are scanned. Both the row of the old link and the row of
					// the new link are invalidated so that their painting is redone with the new
					// linked_row.
					if (linked_row_old >= 0)
						for (int i = grid_segments.Rows.GetFirstRow(DataGridViewElementStates.Visible); i <= grid_segments.Rows.GetLastRow(DataGridViewElementStates.Visible); i++)
							if (linked_row_old == dravivio.DRAVIVIO.parse2int(grid_segments.Rows[i].Cells[fid.Index].Value) ||
									linked_row == dravivio.DRAVIVIO.parse2int(grid_segments.Rows[i].Cells[fid.Index].Value))
								grid_segments.InvalidateRow(i); 
				}

			filtering = false;
        }
        /// <summary>
        /// Clears the status text and closes both picker panels once the current cell lies in a
        /// column other than last_column or the one being left.
        /// </summary>
        void grid_segments_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                lbl_status.Text = "";

                // CurrentCell can be null here, and the resulting exception falls into the empty
                // catch, which leaves the panels as they are.
                if (grid_segments.CurrentCell.ColumnIndex != last_column || grid_segments.CurrentCell.ColumnIndex != e.ColumnIndex)
                {
                    if (panel_indizes.Visible || panel_block.Visible)
                        panel_indizes.Visible = panel_block.Visible = false;
                    last_column = -1;
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs the DXF import dialog with this form hidden, and then copies the returned segment
        /// rows back into dSet by id.
        /// </summary>
        void menu_dxf_import_Click(object sender, EventArgs e)
        {
            mapClose();

			// Clicking the connect button while connected disconnects ADS before the import
			// starts.
			if (adsStatus == ADS_CONNECTED)
				btn_connect.PerformClick();

            // This map is created only to provide the tcp object for a new SPS simulator. It is
            // closed at the end of the method.
            FormMap mp = new FormMap(this, true, true, true, new ConsoleWrite(consoleWrite), new ShowHideSPS(spsShowHide));

            if (sps == null)
                sps = new SPS_Simu.FormSPS(ds_simu, pars, mp.tcp);

            FormDxfImport dlg = new FormDxfImport(this, pars);

            // Makes CellEndEdit return at once while the rows are replaced.
            editing = true;
            try
            {
                this.grid_segments.SuspendLayout();
                this.Hide();

                if (DialogResult.Cancel != dlg.ShowDialog(this))
                {
                    if (dlg.mySegments != null)
                    {
                        // The grid is bound to the other binding source while rows are overwritten
                        // and is switched back in finally.
                        grid_segments.DataSource = segmentsCmpBindingSource;
                        for (int i = 0; i < dlg.mySegments.Rows.Count; i++)
                        {
                            // Column 0 of each imported row holds the segment id. Rows whose id is
                            // not in dSet.segments are skipped, so the import never adds segments.
                            DS.segmentsRow srow = dSet.segments.FindByid(DRAVIVIO.parse2int(dlg.mySegments.Rows[i][0]));
                            if (srow != null)
                                srow.ItemArray = (object[])dlg.mySegments.Rows[i].ItemArray.Clone();
                        }
                        // The dialog's parameter set replaces the form's own. After that the
                        // project is reloaded and tested.
                        pars = dlg.pars;

                        Visible = true;
                        Application.DoEvents();
                        editProject(false);
						UInt16 tcu = 0, cpu = 0, field = 0;
						test_project(ref tcu, ref cpu, ref field);
                    }
                }
            }
            catch (Exception ex)
            {
                CLang.ErrorDlg("msg_0000", this, ex.Message);
            }
            finally
            {
                // Runs on success, cancel and error alike, so the normal binding, the layout and
                // the form's visibility always return.
                grid_segments.DataSource = segmentsBindingSource;
                grid_segments.ResumeLayout();
                this.Visible = true;
            }

            // Reached after a caught error as well, so CellEndEdit works again afterwards.
            editing = false;
            mp.Close();
            mp = null;
        }
        private void btn_block_cancel_Click(object sender, EventArgs e)
        {
            panel_block.Visible = false;
            last_column = -1;
        }
        private void btn_index_cancel_Click(object sender, EventArgs e)
        {
            panel_indizes.Hide();
            last_column = -1;
        }
        /// <summary>
        /// Writes the chosen index number into the clicked column of every selected segment row.
        /// This needs cellNew from the last mouse down and a selected picker row.
        /// </summary>
        private void btn_index_ok_Click(object sender, EventArgs e)
        {
            if (cellNew == null) return;
            if (grid_indizes.SelectedRows.Count == 0) return;

	        // The column comes from cellNew, but every selected row is written, so one pick can
	        // set many segments at once.
	        foreach (DataGridViewRow row in grid_segments.SelectedRows)
		        row.Cells[cellNew.ColumnIndex].Value = grid_indizes.CurrentRow.Cells[nr.Index].Value;

			panel_indizes.Hide();
            last_column = -1;
        }
        /// <summary>
        /// Applies the chosen block index, either through the map when the map form is active or to
        /// the fblock cells of all selected segment rows.
        /// </summary>
        private void btn_block_ok_Click(object sender, EventArgs e)
        {
			last_column = -1;

            if (grid_block.SelectedRows.Count == 0) return;

            // When the map is not the active form, writeBlockToSegments is not called. When it is
            // called and returns false, the grid rows are written instead.
            if (Form.ActiveForm != map || !map.writeBlockToSegments(grid_block.CurrentRow.Cells[block_col_index.Index].Value))
		        if (cellNew != null)
                    foreach (DataGridViewRow row in grid_segments.SelectedRows)
                        row.Cells[fblock.Index].Value = grid_block.CurrentRow.Cells[block_col_index.Index].Value;

			panel_block.Visible = false;
        }
        private void grid_block_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btn_block_ok_Click(null, null);
        }

        private void grid_block_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Prepares the grid for the next action: it sets cellNew and the row selection, picks the
        /// context menu for the column and fills borderMove1 and borderMove2 with the two segments
        /// whose shared border can be moved.
        /// </summary>
        private void grid_segments_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
			if (e.RowIndex < 0)
				return;

			// A click on a row header selects only that row and offers the start/end menu, with
			// the current cell put on pos_pt.
			if (e.ColumnIndex < 0)
			{
				grid_segments.ContextMenuStrip = contextStartEnd;
				grid_segments.ClearSelection();
				grid_segments.Rows[e.RowIndex].Selected = true;
				grid_segments.CurrentCell = grid_segments.Rows[e.RowIndex].Cells[fpos_pt.Index];
				return;
			}

			try
			{
				cellNew = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
			}
			catch
			{
				return;
			}

			// Moving to another cell commits any open edit and closes the new-segment and border
			// panels.
			if (cellLast != cellNew)
			{
				grid_segments.EndEdit();
				panel_new_seg.Hide();
				panel_segment_border.Hide();
			}

			grid_segments.ContextMenuStrip = null;
			cellLast = cellNew;
			// Menu items and border candidates are reset on every click and only switched on again
			// by the column checks below.
			menu_goto.Visible = menu_move_segment_border.Visible = menu_segment_add.Visible = false;
			borderMove1 = borderMove2 = null;
			DataGridViewColumn col = cellNew.OwningColumn;

			// 0 & Keys.Control is zero, so this holds only when no modifier key is pressed. A
			// plain click on an unselected row then selects that row alone, while Ctrl-clicks keep
			// adding to the selection.
			if (!grid_segments.Rows[e.RowIndex].Selected && (ModifierKeys == (0 & Keys.Control)))
			{
				grid_segments.ClearSelection();
				grid_segments.Rows[e.RowIndex].Selected = true;
			}

			if (e.ColumnIndex >= 0 && col == flaenge)
				grid_segments.ContextMenuStrip = contextLaenge;
			   
			// The clicked segment is always the first border candidate. The start and end columns
			// below may replace it.
			DataRow rd1 = (DataRow)((DataRowView)cellNew.OwningRow.DataBoundItem).Row;
			borderMove1 = new CSegment((DS.segmentsRow)rd1, true);

			// In link columns the linked segment becomes the second candidate, and "go to" names
			// its id. A value of 0 finds no row, so neither is set.
			if (col == fn1 || col == fn2 || col == fn3 || col == fp1 || col == fp2 || col == fp3)
			{
				DataRow[] rd2 = dSet.segments.Select("id = " + cellNew.Value.ToString());
				if (rd2.Length > 0)
				{
					borderMove2 =  new CSegment((DS.segmentsRow)rd2[0], true);
					menu_goto.Text = CLang.getCaptionStrings("FormTabellen_menu_goto", cellNew.Value);
					menu_goto.Visible = true;
				}

				if (Rights.can(userLvl, Rights.plant_edit, dSet))
					grid_segments.ContextMenuStrip = context_segments;
			}

			// An empty successor link (0) allows adding a new segment behind this one.
			if (col == fn1 || col == fn2 || col == fn3)
				if (cellNew.Value.ToString() == "0" && Rights.can(userLvl, Rights.plant_edit, dSet))
				{
					menu_segment_add.Enabled = true;
					grid_segments.ContextMenuStrip = context_segments;
				}

			if (col == fid || col == fstart || col == fend || col == fpos_pt)
				if (Rights.can(userLvl, Rights.plant_edit, dSet))
				{
					menu_segment_add.Visible = true;
					grid_segments.ContextMenuStrip = context_segments;
				}


			// On start the border lies between the segment ending just before this start and this
			// segment. If there is no such segment, borderMove1 becomes null and no border move is
			// offered.
			if (col == fstart)
			{
				borderMove2 = borderMove1;
				borderMove1 = findPrevCode(borderMove2);
			}

			// On end the partner is the following segment found by findNextCode.
			if (col == fend)
			{
				borderMove2 = findNextCode(borderMove1);
			}

			if (col == fpos_pt)
			{
				grid_segments.ContextMenuStrip = context_segments;
				menu_segment_add.Visible = true;
			}


			// With two candidates and edit rights the border-move entry appears. If isNeighbor
			// reports them as neighbours with isSort false, the pair is swapped first.
			if (borderMove1 != null && borderMove2 != null && Rights.can(userLvl, Rights.plant_edit, dSet))
			{
				bool isSort;
				if (borderMove1.isNeighbor(borderMove2, out isSort))
					if (!isSort)
					{
						CSegment tmp = borderMove2;
						borderMove2 = borderMove1;
						borderMove1 = tmp;
					}

				grid_segments.ContextMenuStrip = context_segments;
				menu_move_segment_border.Visible = menu_segment_add.Visible = true;

			}

            // A right click commits the open edit before the context menu opens.
            if( e.Button == System.Windows.Forms.MouseButtons.Right )
            {
                grid_segments.EndEdit();
            }
        }

		/// <summary>
		/// Searches the segments linked by p1, p2 and p3 for the one whose end + 1 equals this
		/// start, for example end 99 before start 100. If several match, the last one found wins,
		/// and null is returned when none does.
		/// </summary>
		CSegment findPrevCode(CSegment seg)
		{
			CSegment ret = null;
			foreach (DS.segmentsRow r in dSet.segments.Select("id = " + seg.segData.p1 + " or id = " + seg.segData.p2 + " or id = " + seg.segData.p3))
				if (r.end + 1 == seg.segData.start)
					ret = new CSegment(r, true);

			return ret;
		}

		/// <summary>
		/// Like findPrevCode but over n1, n2 and n3, matching the segment that starts at end + 1.
		/// </summary>
		CSegment findNextCode(CSegment seg)
		{
			CSegment ret = null;
			DataRow[] rd = dSet.segments.Select("id = " + seg.segData.n1 + " or id = " + seg.segData.n2 + " or id = " + seg.segData.n3);

			foreach (DS.segmentsRow r in rd)
				if (seg.segData.end + 1 == r.start)
					ret = new CSegment(r, true);

			// Unlike findPrevCode, when no successor borders directly, the first linked row is
			// used, so a linked successor always gives a partner.
			if (ret == null && rd.Length > 0)
				ret = new CSegment((DS.segmentsRow)rd[0], true);

			return ret;
		}

        /// <summary>
        /// Enter in the length text box runs the fill action and closes the menu.
        /// </summary>
        private void menuLaengeText_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                menuLaengeFill.PerformClick();
                contextLaenge.Close();
            }
        }

        private void grid_indizes_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void grid_indizes_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            btn_index_ok_Click(null, null);
        }

        /// <summary>
        /// Keeps auto mode tied to edit mode: turning edit off also turns auto off.
        /// </summary>
        private void menu_edit_select_table_Click(object sender, EventArgs e)
        {
            if (!menu_edit_select_table.Checked)
                menu_auto_select_table.Checked = false;
        }
        /// <summary>
        /// Turning auto on also turns edit on, so auto is never checked on its own.
        /// </summary>
        private void menu_auto_select_table_Click(object sender, EventArgs e)
        {
            if (menu_auto_select_table.Checked)
                menu_edit_select_table.Checked = true;
        }
        private void menu_live_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Numbers pos_pt through the selection in ascending id order. The lowest id keeps its
        /// pos_pt (0 becomes 1) and each following row gets one more. Example: ids 10, 11 and 12
        /// with pos_pt 4 on id 10 end up with 4, 5 and 6.
        /// </summary>
        private void btn_pospt_down_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count == 0)
            {
                CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

			saveSegmentView(true);

			// saveSegmentView(true) has already sorted ascending, and this repeats the same order.
			rows_selected.Sort(delegate(DS.segmentsRow a, DS.segmentsRow b)
			{
				return a.id > b.id ? 1 : -1;
			});

            int value = -1;
            foreach (DS.segmentsRow row in rows_selected)
            {
                if (value == -1)
                {
                    value = row.pos_pt;
                    if (value == 0)
                        row.pos_pt = (ushort)(value = 1);
                }
                else
                    row.pos_pt = (ushort)++value;
            }
			restoreSegments();

        }
		/// <summary>
		/// Same numbering as btn_pospt_down_Click but in descending id order, so the highest id
		/// keeps its pos_pt and lower ids count upward from it.
		/// </summary>
		private void btn_pospt_up_Click(object sender, EventArgs e)
		{
			if (grid_segments.SelectedRows.Count == 0)
			{
				CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			saveSegmentView(false);

			rows_selected.Sort(delegate(DS.segmentsRow a, DS.segmentsRow b)
			{
				return a.id > b.id ? -1 : 1;
			});

			int value = -1;
			foreach (DS.segmentsRow row in rows_selected)
			{
				if (value == -1)
				{
					value = row.pos_pt;
					if (value == 0)
						row.pos_pt = (ushort)(value = 1);
				}
				else
					row.pos_pt = (ushort)++value;
			}
			restoreSegments();
		}
		/// <summary>
		/// Chains the selected segments in ascending id order: each row's n1 is set to the next id
		/// and that row's p1 points back. Example: ids 3, 5 and 7 give 3→5 and 5→7 as n1, and 5←3
		/// and 7←5 as p1.
		/// </summary>
		private void btn_link_down_Click(object sender, EventArgs e)
		{
			if (grid_segments.SelectedRows.Count == 0)
			{
				CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			saveSegmentView(true);

			List<int> temp = new List<int>();
			foreach (DS.segmentsRow row in rows_selected)
				temp.Add(row.id);

			temp.Sort();

			// Starts at 1 because each step links the pair (i-1, i), so a single selected row
			// changes nothing.
			for (int i = 1; i < temp.Count; ++i)
			{
				DS.segmentsRow a = rows_selected.Find(x => x.id == temp[i-1]);
				DS.segmentsRow b = rows_selected.Find(x => x.id == temp[i]);

				a.n1 = (ushort)b.id;
				b.p1 = (ushort)a.id;
			}
			restoreSegments();
		}
		/// <summary>
		/// Chains in descending id order. No sort is done here because saveSegmentView(false)
		/// already ordered rows_selected from high to low.
		/// </summary>
		private void btn_link_up_Click(object sender, EventArgs e)
		{
			if (grid_segments.SelectedRows.Count == 0)
			{
				CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			saveSegmentView(false);

			List<int> temp = new List<int>();

			foreach (DS.segmentsRow row in rows_selected)
				temp.Add(row.id);

			// With ids collected as 7, 5 and 3, this sets 5.n1 = 3, 3.p1 = 5, 7.n1 = 5 and 5.p1 =
			// 7, so the highest id leads the chain.
			for (int i = temp.Count - 1; i > 0; --i)
			{
				DS.segmentsRow a = rows_selected.Find(x => x.id == temp[i - 1]);
				DS.segmentsRow b = rows_selected.Find(x => x.id == temp[i]);

				a.n1 = (ushort)b.id;
				b.p1 = (ushort)a.id;
			}
			restoreSegments();
		}

		/// <summary>
		/// Opens a bulk change: redraw of the grid is locked, the selected segment rows and their
		/// ids are stored, and the rows are sorted ascending when up is true and descending
		/// otherwise. restoreSegments must follow to unlock redraw.
		/// </summary>
		void saveSegmentView(bool up)
		{
			// Win32 LockWindowUpdate stops the grid from repainting until it is called with a zero
			// handle.
			LockWindowUpdate(grid_segments.Handle);

			rows_selected = new List<DS.segmentsRow>();
			ids_selected = new List<int>();

			foreach (DataGridViewRow row in grid_segments.SelectedRows)
			{
				DS.segmentsRow dsrow = dSet.segments.FindByid(DRAVIVIO.parse2int(row.Cells[fid.Index].Value));
				rows_selected.Add(dsrow);
				ids_selected.Add(dsrow.id);
			}
			// Saved so restoreSegments can put the TCU limit back after the rows change.
			last_tcu_max = num_tcu_last.Value;

			if (up)
				rows_selected.Sort(delegate(DS.segmentsRow a, DS.segmentsRow b)
				{
					return a.id > b.id ? 1 : -1;
				});
			else
				rows_selected.Sort(delegate(DS.segmentsRow a, DS.segmentsRow b)
				{
					return a.id > b.id ? -1 : 1;
				});

			// The top visible row is saved so the view can scroll back to the same place.
			first_row = grid_segments.FirstDisplayedScrollingRowIndex;
		}

		/// <summary>
		/// Closes a bulk change started by saveSegmentView: it unlocks redraw, restores the TCU
		/// limit and the selection, and scrolls back.
		/// </summary>
		void restoreSegments()
		{
			LockWindowUpdate((IntPtr)(0));

			// A saved value of 0 is not written back.
			if (last_tcu_max != 0)
				num_tcu_last.Value = last_tcu_max;
			Application.DoEvents();

			// Rows are reselected by segment id rather than by position, so the same segments stay
			// selected even if their positions in the grid change.
			foreach (DataGridViewRow row in grid_segments.Rows)
				if (ids_selected.Contains(DRAVIVIO.parse2int(row.Cells[fid.Index].Value)))
					row.Selected = true;

			grid_segments.FirstDisplayedScrollingRowIndex = first_row;
		}

		/// <summary>
		/// Shows the map in place of this form. The map and the SPS simulator are created on first
		/// use, and the map's tcp is passed to the simulator.
		/// </summary>
		private void menu_show_map_Click(object sender, EventArgs e)
		{
			check_act_tcu_only.Checked = false;
			Application.DoEvents();


			// The map gets the user's plant and index edit rights when it is created, and later
			// calls reuse the same instance.
			if (map == null)
				map = new FormMap(this, false, Rights.can(userLvl, Rights.plant_edit, dSet), Rights.can(userLvl, Rights.idx_edit, dSet), new ConsoleWrite(consoleWrite),
					new ShowHideSPS(spsShowHide));

			if (sps == null)
				sps = new SPS_Simu.FormSPS(ds_simu, pars, map == null ? null : map.tcp);

			map.setAdsStatus(lbl_ads.Text, btn_ads_icon.Image, btn_ads_icon.BackColor);

			// Assigned on every call, so an SPS created before the map also uses this map's tcp.
			if (sps != null)
				sps.tcpServer = map.tcp;

            map.BringToFront();
            check_act_tcu_only.Visible = btn_plant_test.Visible = false;
            // The connection timer is stopped while the map is shown and started again afterwards.
            ton_connection.Stop();
            map.Show();
            ton_connection.Start();
            check_act_tcu_only.Visible = btn_plant_test.Visible = true;
            map.BringToFront();
			this.Hide();
        }

        /// <summary>
        /// Closes the map, disconnects ADS if connected, and then closes the form through the
        /// FormClosing handler.
        /// </summary>
        void menu_close_Click(object sender, EventArgs e)
        {
			mapClose();

			if (adsStatus == ADS_CONNECTED)
				btn_connect.PerformClick();

            Close();
        }

        void FormTabellen_FormClosing(object sender, FormClosingEventArgs e)
        {
			// A child form is only hidden and the close is cancelled, so it can be shown again.
			if (isChild)
			{
				this.Hide();
				e.Cancel = true;
			}
			else
			{
				// The main form closes only when saveChanges returns OK. Any other answer cancels
				// the close, but the map is closed in both cases.
				closing = (saveChanges() == DialogResult.OK);

				if (closing)
					tabControl1.Visible = false;

				mapClose();

				if (stoerliste != null)
					stoerliste.closing = closing;

				e.Cancel = !closing;
			}
        }
        /// <summary>
        /// Lays the selected segments end to end in ascending id order. The first keeps its start
        /// (0 becomes 1) and each row's end is start + laenge - 1, where a laenge of 0 counts as 1.
        /// The next row starts at end + 1.
        /// </summary>
        private void btn_startstop_down_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count == 0)
            {
                CLang.MsgDlg("dlg_0012", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

			saveSegmentView(true);

			// length holds the last used position. Example: start 100 and laenge 20 give end 119,
			// then laenge 0 gives 120..120.
			long length = -1;
			foreach (DS.segmentsRow row in rows_selected)
			{
				if (length == -1)
				{
					if (row.start == 0)
						row.start = 1;
					length = row.start - 1;
				}
				else
					row.start = (UInt32)(length + 1);

				length += row.laenge == 0 ? 1: row.laenge;
				row.end = (UInt32)length;
			}

			restoreSegments();
        }
        /// <summary>
        /// Same chaining of start and end as btn_startstop_down_Click but in descending id order,
        /// so the highest id keeps its start.
        /// </summary>
        private void btn_startstop_up_Click(object sender, EventArgs e)
        {
			if (grid_segments.SelectedRows.Count == 0)
			{
				CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			saveSegmentView(false);

			long length = -1;
			foreach (DS.segmentsRow row in rows_selected)
			{
				if (length == -1)
				{
					if (row.start == 0)
						row.start = 1;
					length = row.start - 1;
				}
				else
					row.start = (UInt32)(length + 1);

				length += row.laenge == 0 ? 1 : row.laenge;
				row.end = (UInt32)length;
			}
			restoreSegments();
        }
        /// <summary>
        /// Fills dSCopy with copies of the selected segment rows and records whether this was a
        /// cut. It returns false with a message when nothing is selected.
        /// </summary>
        bool cpyRows(bool cut)
        {
            if (grid_segments.SelectedRows.Count == 0)
            {
                CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }

            // dSCopy is cleared first, so each copy or cut replaces the previous clipboard. c
            // counts only the ids found in dSet.
            UInt16 c = 0;
            dSCopy.segments.Rows.Clear();
            foreach (DataGridViewRow r in grid_segments.SelectedRows)
            {
                DataRow[] rd = dSet.segments.Select("id = " + r.Cells[fid.Index].Value.ToString());
                if (rd.Length > 0)
                {
                    ++c;
                    dSCopy.segments.ImportRow(rd[0]);
                }
            }

			if (cut)
				lbl_status.Text = CLang.getCaptionStrings("FormTabellen_lbl_status_cut", c);
			else
				lbl_status.Text = CLang.getCaptionStrings("FormTabellen_lbl_status_copy", c);
            
            btn_insert_segs.Enabled = true;
            // Remembered so the later insert knows whether to treat the rows as cut or copied.
            cut_not_copy = cut;
            return true;
        }
        void btn_copy_segs_Click(object sender, EventArgs e)
        {
            cpyRows(false);
        }
        void btn_cut_segs_Click(object sender, EventArgs e)
        {
            cpyRows(true);
        }
        /// <summary>
        /// After a confirmation showing the count, deletes the selected segments by id via
        /// deleteSegRows and rebuilds a visible map.
        /// </summary>
        void btn_del_segs_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count == 0)
            {
                CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            if (DialogResult.Yes != CLang.MsgDlg("dlg_0047", new object[] { grid_segments.SelectedRows.Count }, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            
            List<UInt16> ids = new List<UInt16>();
            foreach (DataGridViewRow r in grid_segments.SelectedRows)
                ids.Add(DRAVIVIO.parse2ushort(r.Cells[fid.Index].Value));

            deleteSegRows(dSet, ids);


			if (map != null)
				if (map.Visible)
					map.Rebuild();

            // Undo is enabled because the deletion goes through the general undo.
            btn_undo.Enabled = true;
        }

        #endregion
    }
}
