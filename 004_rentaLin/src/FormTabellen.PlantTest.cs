/*
 * Handles the plant table window's events: editing segment flags, choosing the TCU and vehicle
 * type, keyboard shortcuts, MCU restarts, language switching, single-table transfers and debug
 * polling, plus a consistency test of the segment table. The test runs through test_project, which
 * first compacts each TCU's segments and then passes the same row snapshot to a chain of checkers;
 * each checker reports to the console and adds to shared critical, error and warning counters.
 * gridRow_active is shared state: mouse enter sets it, mouse down clears it, and the single-table
 * upload and download menus act on it. LockWindowUpdate(handle) calls are always released with
 * LockWindowUpdate(IntPtr.Zero).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravivio;
using static dravivio.DRAVIVIO;
using Microsoft.Win32;
using ProfinetSlave;

namespace rentaLin
{
    public partial class FormTabellen : Form
    {
        #region Ereignisse

        /// <summary>
        /// A right click on the hex flag column opens the flag editor for the clicked row's flag
        /// value. On OK, the edited value is written to every selected row, not just the clicked
        /// one.
        /// </summary>
        private void grid_segments_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Header cells have a negative index and left clicks are ignored, so only right clicks
            // on data cells go on.
            if (e.ColumnIndex < 0 || e.RowIndex < 0 || e.Button != MouseButtons.Right)
                return;
            if (e.ColumnIndex == fflag_hex.Index)
            {
                Flag flag = new Flag(parse2ushort(grid_segments.Rows[e.RowIndex].Cells[fflag.Index].Value));
                // The last argument decides whether the dialog allows editing, based on the user
                // level's plant_edit right.
                FormFlags ff = new FormFlags(flag, dSet, Rights.can(userLvl, Rights.plant_edit, dSet));
                // The map window owns the dialog only while the map is visible and
                // panel_plant_main is not hosted on tab_plant. Otherwise this form is the owner.
                if(map != null && map.Visible && !tab_plant.Controls.Contains(panel_plant_main))
                    ff.ShowDialog(map);
                else
                    ff.ShowDialog(this);
                if (ff.DialogResult == DialogResult.OK)
                {
                    foreach (DataGridViewRow r in grid_segments.SelectedRows)
                    {
                        // An undo snapshot is taken only for rows whose flag actually changes.
                        // setLastSeg runs before the cells are overwritten, so the snapshot keeps
                        // the old value.
                        if (parse2byte(r.Cells[fflag.Index].Value) != parse2byte(flag.value))
                        {
                            setLastSeg(r);
                            // The undo button caption is a template that takes the id of the
                            // segment the next undo will restore.
                            btn_undo_segment.Text = CLang.getCaptionStrings("FormTabellen_btn_undo_segment", new object[] { LastSegRow.id });
                            btn_undo_segment.Enabled = true;
                            addLastSeg();
                        }
                        r.Cells[fflag.Index].Value = flag.value;
                        r.Cells[fflag_hex.Index].Value = "0x" + flag.txt;
                    }
                }
            }
        }

        private void grid_crc_selection_changed(object sender, System.EventArgs e)
        {
            // Remembers the CRC row the buttons act on, then refreshes which buttons are enabled.
            crcRow = (sender as DataGridView).CurrentRow;
            set_buttons();
        }

        private void check_act_tcu_only_CheckedChanged(object sender, EventArgs e)
        {
            // Only a change the user makes, while the box has focus, is saved to settings.
            // Internal calls pass a null sender and skip saving.
            if (sender != null && (sender as CheckBox).Focused)
            {
                Properties.Settings.Default.onlyOneTcu = check_act_tcu_only.Checked;
                Properties.Settings.Default.Save();
            }
            // With the single-TCU option on, the first/last range is disabled and pinned to the
            // TCU picked in cb_tcu_no.
            num_tcu_first.Enabled = num_tcu_last.Enabled = !check_act_tcu_only.Checked;
            if (!check_act_tcu_only.Checked)
                return;
            if (cb_tcu_no.Text == string.Empty)
                return;
            byte tcu = parse2byte(cb_tcu_no.Text);
            // The bounds are widened first so the Value assignments below stay inside
            // Minimum..Maximum. Example: TCU 5 with first=2 (Maximum 3) and last=3: first.Maximum
            // is raised to 5, both values become 5, and then last.Minimum and first.Maximum are
            // fixed at 5.
            if (num_tcu_last.Minimum > tcu)
                num_tcu_last.Minimum = tcu;
            if (num_tcu_first.Maximum < tcu)
                num_tcu_first.Maximum = tcu;
            // Which value is set first depends on which side the TCU lies on, so neither control's
            // value moves past the other.
            if (tcu < num_tcu_first.Value)
                num_tcu_last.Value = num_tcu_first.Value = tcu;
            else
                num_tcu_first.Value = num_tcu_last.Value = tcu;
            num_tcu_last.Minimum = tcu;
            num_tcu_first.Maximum = tcu;
        }

        private void FormTabellen_KeyDown(object sender, KeyEventArgs e)
        {
            // Any key pressed with Shift, Ctrl or Alt is left to other handlers. All shortcuts are
            // ignored while the tab control is disabled.
            if (!tabControl1.Enabled || (e.Modifiers & (Keys.Shift | Keys.Control | Keys.Alt)) > 0)
                return;
            switch (e.KeyCode)
            {
                case Keys.F4:
                    tabControl1.SelectedIndex = 0;
                    break;
                case Keys.F5:
                    tabControl1.SelectedIndex = 1;
                    grid_segments.Focus();
                    break;
                case Keys.F6:
                    // F6 opens the block table tab only when that tab exists and is not hidden.
                    if (tabControl1.TabCount <= 2 || pars.hideBlocktable)
                        break;
                    tabControl1.SelectedIndex = 2;
                    break;
                case Keys.F7:
                    cb_tcu_no.DroppedDown = true;
                    cb_tcu_no.Focus();
                    break;
                case Keys.F8:
                    cb_fz_type.DroppedDown = true;
                    cb_fz_type.Focus();
                    break;
                case Keys.Escape:
                // Escape and F9 close every open helper panel. Setting last_column to -1 forgets
                // which column the index helper was opened for.
                case Keys.F9:
                    panel_indizes.Hide();
                    panel_block.Hide();
                    contextLaenge.Hide();
                    last_column = -1;
                    break;
                case Keys.F12:
                    menu_show_map.PerformClick();
                    break;
                // F10 and F11 are caught and do nothing.
                case Keys.F10:
                case Keys.F11:
                    break;
            }
        }

        private void cb_fz_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Focus tells a user selection apart from a programmatic one. Only a user selection
            // reloads the CRC data.
            bool changed = cb_fz_type.Focused;
            LockWindowUpdate(Handle);
            // New types are applied only when a TCU is chosen (a value greater than 0) and a type
            // is set.
            if (str2long(cb_tcu_no.Text) > 0 && cb_fz_type.Text != "")
            {
                if (changed)
                {
                    refreshActCRCs();
                    refreshCRCTables();
                }
                foreach (TableTab tab in tabs)
                    tab.setNewType(parse2byte(cb_fz_type.Text));
            }
            // An open index helper is reopened for the current cell, so its content matches the
            // new type.
            if(panel_indizes.Visible)
            {
                panel_indizes.Hide();
                show_helpTab(true, grid_segments.CurrentCell.ColumnIndex, grid_segments.CurrentRow.Index);
            }
            // Re-applies the single-TCU range limits. The null sender keeps the settings from
            // being saved.
            check_act_tcu_only_CheckedChanged(null, null);
            LockWindowUpdate(IntPtr.Zero);
        }

        private void cb_tcu_no_SelectionChangeCommitted(object sender, EventArgs e)
        {
            if (cb_tcu_no.Focused)
            {
                refreshActCRCs();
                refreshCRCTables();
            }
            // If every tab is visible, each one just switches to the new TCU. If any tab is
            // invisible, the tab set is reloaded instead.
            if(tabs.Count(x => x.invisible) == 0)
                foreach (TableTab tab in tabs)
                    tab.setNewTCU(parse2byte(cb_tcu_no.Text));
            else
                loadTabs(false);
            check_act_tcu_only_CheckedChanged(null, null);
        }

        private void menu_restart_mcu_Click(object sender, EventArgs e)
        {
            // Asks for confirmation, naming the ADS target shown in lbl_ads. An exception from the
            // command is shown in the console rather than passed on.
            if (DialogResult.Yes == CLang.MsgDlg("dlg_0044", new object[] { lbl_ads.Text }, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                try
                {
                    imexport.ads.writeCMD(CACMD.mcu_restart);
                    consoleWrite("msg_0018", null, Color.Green, true, true);
                }
                catch (Exception ex)
                {
                    consoleWrite("msg_0000", new object[] { ex.Message + " cid=0x0109" }, Color.Red, true, true);
                }
            }
        }

        private void menu_restart_tcrt_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes == CLang.MsgDlg("dlg_0062", new object[] { lbl_ads.Text }, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))
            {
                try
                {
                    // Resets the ADS connection's target, passing 10000 to reset. Success and
                    // failure are reported the same way as the MCU restart.
                    ads.reset(10000);
                    consoleWrite("msg_0018", null, Color.Green, true, true);
                }
                catch (Exception ex)
                {
                    consoleWrite("msg_0000", new object[] { ex.Message + " cid=0x0109" }, Color.Red, true, true);
                }
            }
        }

        /// <summary>
        /// Runs the plant test in a fixed order. Per-TCU compaction comes first, so the checks that
        /// follow see the compacted ids. The counters are passed by reference and only ever added
        /// to, so the caller must pass zeros to get the results of one run.
        /// </summary>
        private void test_project(ref ushort crit, ref ushort err, ref ushort warnings)
        {
            pb_status.Value = 0;
            pb_status.Step = 1;
            pb_status.Maximum = 6;
            consoleWrite("msg_0019", null, Color.Black, true, true);
            lbl_status.Text = CLang.getMsgStrings("msg_0020");
            pb_status.PerformStep();
            // Each TCU's rows are sorted by id before defrag_rows, because it relies on that order
            // to find gaps.
            for (byte tcu = pars.tcu_min; tcu <= pars.tcu_max; tcu++)
            {
                DataRow[] rows = dSet.segments.Select("tcu_no = " + tcu.ToString(), "id");
                if (defrag_rows(rows, tcu))
                {
                    consoleWrite("msg_0021", new object[] { tcu.ToString() }, Color.Orange, true, true);
                    warnings++;
                }
            }

            List<C_seg_branch> segs = new List<C_seg_branch>();
            // The snapshot is taken after compaction. It holds only rows inside the configured TCU
            // range that have nonzero start and end.
            DS.segmentsRow[] rs = (DS.segmentsRow[])dSet.segments.Select("tcu_no >= " + pars.tcu_min.ToString() + " and tcu_no <= " + pars.tcu_max.ToString() + " and start > 0 and end > 0");
            foreach(DS.segmentsRow r in rs)
                segs.Add(new C_seg_branch(r));

            lbl_status.Text = CLang.getMsgStrings("msg_0022");
            pb_status.PerformStep();
            warnings += correct_lengths(ref crit, rs);
            pb_status.PerformStep();
            err += correct_coupling_flags(segs);
            lbl_status.Text = CLang.getMsgStrings("msg_0023");
            pb_status.PerformStep();
            crit += dead_links(segs);
            lbl_status.Text = CLang.getMsgStrings("msg_0024");
            pb_status.PerformStep();
            // test_start_end gets err as its warning counter, so overlaps between different TCUs
            // add to err here. Overlaps within one TCU add to crit.
            crit += test_start_end(ref err, rs);
            lbl_status.Text = CLang.getMsgStrings("msg_0025");
            pb_status.PerformStep();
            // The coupling check is skipped when pars.udpComm is set.
            if (!pars.udpComm)
                crit += coupling_ok(segs);
            lbl_status.Text = CLang.getMsgStrings("msg_0026");
            pb_status.PerformStep();
            err += test_indeces(rs);
            lbl_status.Text = "";
            // The summary colour follows the worst category found: red for critical, orange-red
            // for errors, orange for warnings, green otherwise.
            consoleWrite("msg_0027", new object[] { crit.ToString(), err.ToString(), warnings.ToString() }, crit > 0 ? Color.Red : err > 0 ? Color.OrangeRed : warnings > 0 ? Color.Orange : Color.Green, true, true);
            pb_status.Value = 0;
        }

        /// <summary>
        /// Compacts one TCU's segment ids. Every non-empty row after the first empty row is moved
        /// into dSCopy, deleted, and then reinserted from the first empty row's id. Returns true
        /// only when rows were actually moved.
        /// </summary>
        bool defrag_rows(DataRow[] rows, byte tcu)
        {
            dSCopy.Clear();
            // Snapshots every row as a CSegment before anything is deleted. Neighbour references
            // can then be remapped afterwards.
            segstemp.Clear();
            foreach (DS.segmentsRow sr in rows)
                segstemp.Add(new CSegment(sr, false));
            DS.segmentsRow seg1 = null;
            foreach (DS.segmentsRow r in rows)
            {
                if (is_empty_seg(r))
                {
                    if (seg1 == null)
                        seg1 = r;
                    continue;
                }
                // Rows before the first empty segment stay in place. Every filled row after it is
                // moved, including rows that follow later gaps.
                if (seg1 != null)
                {
                    dSCopy.segments.ImportRow(r);
                    deleteSegRow(r);
                }
            }
            // This check also covers a table with no empty rows. In that case nothing is ever
            // imported.
            if (dSCopy.segments.Rows.Count == 0) // keine Contisegmente hinter der 1. Abfrage
                return false; // es muss kein Defrag laufen
            if (seg1 == null) // keine Leersegmente
                return false;
            int id = seg1.id;
            insertRows(dSCopy, ref id); // fügt Tiefencopy-DS-Zeilen ein
            // A copy of the table after reinsertion is handed to each snapshot, so it can redirect
            // neighbour links to the new ids.
            DataTable tab = dSet.segments.Copy();
            foreach (CSegment seg in segstemp)
                if(seg != null)
                    seg.reSetNeighbors(dSet.segments, tab);
            return true;
        }

        /// <summary>
        /// Checks each row's start/end range and returns the number of corrected lengths. Invalid
        /// ranges add to crit instead.
        /// </summary>
        ushort correct_lengths(ref ushort crit, DS.segmentsRow[] rs)
        {
            // maxbit is the largest position bits_olm bits can hold. For example, 16 bits gives
            // 65535.
            uint maxbit = (uint)(1 << pars.bits_olm) - 1;
            ushort warnings = 0;
            foreach (DS.segmentsRow r in rs)
            {
                // Rows with start >= end are rejected before the length formula, so the absolute
                // difference below always equals end − start.
                if (r.start >= r.end)
                {
                    crit++;
                    consoleWrite("msg_0029", new object[] { r.id.ToString(), pars.bits_olm.ToString() }, Color.Red, true, true);
                    continue;
                }
                if (r.start > maxbit || r.end > maxbit)
                {
                    crit++;
                    consoleWrite("msg_0029", new object[] { r.id.ToString(), pars.bits_olm.ToString() }, Color.Red, true, true);
                    continue;
                }
                // The length counts both ends. For start 100 and end 199 it is 100. A different
                // stored value is overwritten and counted as a warning.
                if (r.laenge != Math.Abs((long)parse2uint(r.start) - parse2uint(r.end)) + 1)
                {
                    uint newlength = (uint)Math.Abs((long)parse2uint(r.start) - parse2uint(r.end)) + 1;
                    consoleWrite("msg_0028", new object[] { r.id.ToString(), r.laenge.ToString(), newlength.ToString() }, Color.Orange, true, true);
                    r.laenge = newlength;
                    warnings++;
                    continue;
                }
            }
            return warnings;
        }

        /// <summary>
        /// Counts segments whose coupling-flag check against the full segment list fails. Each one
        /// is reported by id.
        /// </summary>
        ushort correct_coupling_flags(List<C_seg_branch> segs)
        {
            ushort err = 0;
            foreach(C_seg_branch s in segs)
                if(!s.links_couplink_flag_ok(segs))
                {
                    err++;
                    consoleWrite("msg_0039", new object[] { s.id }, Color.OrangeRed, true, true);
                }
            return err;
        }

        /// <summary>
        /// Counts segments that fail the coupling check. Each one is logged as critical.
        /// </summary>
        ushort coupling_ok(List<C_seg_branch> segs)
        {
            ushort crit = 0;
            foreach (C_seg_branch s in segs)
                if(!s.coupling_ok(segs))
                {
                    crit++;
                    consoleWrite("msg_0034", Color.Red, true, new object[] { s.id });
                }
            return crit;
        }

        ushort dead_links(List<C_seg_branch> segs)
        {
            ushort crit = 0;
            foreach (C_seg_branch s in segs)
            {
                // links_good fills link_error. The sign picks the message: positive is reported
                // with msg_0030, negative with msg_0031, which shows the magnitude.
                s.links_good(segs);
                if (s.link_error > 0)
                {
                    crit++;
                    consoleWrite("msg_0030", new object[] { s.id, s.link_error }, Color.Red, true, true);
                }
                if (s.link_error < 0)
                {
                    crit++;
                    consoleWrite("msg_0031", new object[] { s.id, -s.link_error }, Color.Red, true, true);
                }
            }
            return crit;
        }

        /// <summary>
        /// Checks that each segment's six index columns point to existing data table entries, and
        /// that block is not above 64. Returns the error count.
        /// </summary>
        ushort test_indeces(DS.segmentsRow[] rows)
        {
            // cols and names are parallel arrays: position i pairs a segment column with its short
            // label and with tablists[i].
            string[] cols = new string[] { "id_distance", "id_pos_axis2", "id_pos_axis3", "id_v_axis1", "id_v_axis2", "id_v_axis3" };
            string[] names = { "A", "I2", "I3", "V1", "V2", "V3" };
            List<List<ushort>> tablists = new List<List<ushort>>();
            DS.table_defsRow[] td = null;
            ushort err = 0;
            // Tables 1 to 6 are loaded in the same order as cols. selectString builds the filter
            // for each one.
            for (int i = 1; i <= 6; i++)
            {
                DataRow[] rowstable = dSet.data.Select(selectString(i, ref td));
                List<ushort> list = new List<ushort>();
                foreach (DS.dataRow d in rowstable)
                    list.Add(d.nr);
                tablists.Add(list);
            }
            foreach (DataRow r in rows)
            {
                // A column whose table has no entries is not checked at all.
                for (int i = 0; i < 6; i++)
                    if (tablists[i].Count != 0)
                        if (!tablists[i].Contains(parse2ushort(r[cols[i]])))
                        {
                            err++;
                            consoleWrite("msg_0032", new object[] { r["id"].ToString(), r[cols[i]].ToString(), names[i] }, Color.OrangeRed, true, true);
                        }
                if (parse2byte(r["block"]) > 64)
                {
                    err++;
                    consoleWrite("msg_0033", new object[] { r["id"].ToString() }, Color.OrangeRed, true, true);
                }
            }
            return err;
        }

        /// <summary>
        /// Checks branching segments, those with a second or third neighbour, for neighbours in a
        /// different TCU. At most one critical count is added per segment, because the inner loop
        /// stops at the first match.
        /// </summary>
        ushort test_coupling(DS.segmentsRow[] rs)
        {
            ushort crit = 0;
            ushort warnings = 0;
            foreach (DataRow r in rs.Where(x => x.n2 > 0 || x.n3 > 0 || x.p2 > 0 || x.p3 > 0).ToList<DS.segmentsRow>())
            {
                foreach (string rcol in next_prev_cols)
                {
                    // Previous-side columns are checked only when p2 is set, and next-side columns
                    // only when n2 is set.
                    if ((rcol == "p1" || rcol == "p2" || rcol == "p3") && parse2ushort(r["p2"]) == 0)
                        continue;
                    if ((rcol == "n1" || rcol == "n2" || rcol == "n3") && parse2ushort(r["n2"]) == 0)
                        continue;
                    if (parse2ushort(r[rcol]) > 0)
                        if (!pars.udpComm && !RowInSameTCU(parse2int(r["tcu_no"]), parse2int(r[rcol]), ref warnings))
                        {
                            crit++;
                            consoleWrite("msg_0034", new object[] { r["id"].ToString() }, Color.Red, true, true);
                            break;
                        }
                }
            }
            return crit;
        }

        /// <summary>
        /// Finds segments whose start or end falls inside another segment's range. Example: 100–199
        /// against 150–300 matches, because 199 lies in 150–300. Only the first overlapping row is
        /// reported for each segment.
        /// </summary>
        ushort test_start_end(ref ushort warnings, DS.segmentsRow[] rs)
        {
            ushort crit = 0;
            foreach (DS.segmentsRow rr in rs)
            {
                DS.segmentsRow seg;
                // A segment lying fully inside another is found only from the inner segment's
                // side, because the outer one's endpoints lie outside it.
                if ((seg = rs.FirstOrDefault(x => x.id != rr.id && ((x.start <= rr.start && x.end >= rr.start) || (x.start <= rr.end && x.end >= rr.end)))) != null)
                {
                    if (seg.tcu_no == rr.tcu_no)
                    {
                        crit++;
                        consoleWrite("msg_0035", new object[] { seg.id.ToString(), rr.id.ToString() }, Color.Red, true, true);
                    }
                    else
                    {
                        warnings++;
                        consoleWrite("msg_0035", new object[] { seg.id.ToString(), rr.id.ToString() }, Color.OrangeRed, true, true);
                    }
                }
            }
            return crit;
        }

        /// <summary>
        /// Starts from zeroed counters. The map is rebuilt afterwards, since the test can renumber
        /// and correct segments.
        /// </summary>
        private void btn_plant_test_Click(object sender, EventArgs e)
        {
            ushort crit = 0;
            ushort err = 0;
            ushort warnings = 0;
            test_project(ref crit, ref err, ref warnings);
            if (map != null)
                map.Rebuild();
        }

        private void btn_undo_Click(object sender, EventArgs e)
        {
            // Reverts every segment change made since the last AcceptChanges, not only the most
            // recent edit.
            dSet.segments.RejectChanges();
            btn_undo.Enabled = false;
        }

        private void show_columns_click(object sender, EventArgs e)
        {
            (sender as ToolStripMenuItem).Checked = !(sender as ToolStripMenuItem).Checked;
            // Replays the Selecting event for the current tab, so the column visibility follows
            // the toggled menu item. pars.changed marks the settings as modified.
            tabControl1_Selecting(tabControl1, new TabControlCancelEventArgs(tabControl1.SelectedTab, tabControl1.SelectedIndex, true, TabControlAction.Selecting));
            pars.changed = true;
        }

        private void grid_segments_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        { // Kontextmenü
            if (e.ColumnIndex < 0 || e.RowIndex < 0)
                return;
            DataGridViewCell cll = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
            DS.segmentsRow segrow = dSet.segments.First(x => x.id == parse2int(cll.OwningRow.Cells[fid.Index].Value));
            LockWindowUpdate(grid_segments.Handle);
            // A multi-row selection is saved first and restored after show_helpTab, which can
            // change the selection.
            List<int> indices = new List<int>();
            if (grid_segments.SelectedRows.Count > 1)
                foreach (DataGridViewRow r in grid_segments.SelectedRows)
                    indices.Add(r.Index);
            // The index helper opens only on a right click, and only while table selection is
            // enabled in the menu.
            if (menu_edit_select_table.Checked && e.Button == MouseButtons.Right)
            {
                show_helpTab(true, e.ColumnIndex, e.RowIndex);
                last_column = e.ColumnIndex;
            }
            foreach (int index in indices)
                grid_segments.Rows[index].Selected = true;

            LockWindowUpdate(IntPtr.Zero);
        }

        private void grid_block_KeyUp(object sender, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
                btn_index_ok.PerformClick();
        }

        private void grid_indizes_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                btn_block_ok.PerformClick();
        }

        private void grid_segments_SelectionChanged(object sender, EventArgs e)
        {
            // Selection changes are passed to the map only outside edit mode, with rows present,
            // the map open, and a selection made.
            if (editing)
                return;
            if (dSet.segments.Rows.Count == 0)
                return;
            if (map == null || !map.Visible)
                return;

            if (grid_segments.SelectedRows.Count == 0)
                return;

            // Only changes made while the grid or a search box has focus are forwarded to the map.
            if (!txt_search_pos.Focused && !txt_search_seg_id.Focused && !txt_search_seg.Focused
                && !grid_segments.Focused && !txt_search_pos.Focused && !txt_search_seg.Focused
                && !txt_search_seg_id.Focused)
                return;

            map.listGridSelectionChanged();
            // Moves the map's binding source to the same position, so both views show the same
            // segment.
            map.segmentsBindingSource.Position = segmentsBindingSource.Position;

        }

        private void grid_segments_CurrentCellChanged(object sender, EventArgs e)
        {
            // A current-cell change is synchronised the same way as a selection change.
            grid_segments_SelectionChanged(sender,e);
        }

        #endregion

        #region menüs

        private void menu_change_password_Click(object sender, EventArgs e)
        {
            FormChangePW fcpw = new FormChangePW(userName, dSet);
            if (fcpw.ShowDialog() == DialogResult.OK)
                consoleWrite("msg_0036", null, Color.Green, true, true);
        }

        void rebuildIds()
        {
            // Renumbers segments to tcu_no*100 + seg_no. The code treats a table without id 85 as
            // already converted.
            if (dSet.segments.Select("id = 85").Length == 0)
                return; //Id schon angepasst
            foreach (DS.segmentsRow r in dSet.segments.Rows)
            {
                // Example: TCU 2, segment 5 gives id 205.
                int id = r.tcu_no * 100 + r.seg_no;
                if(r.id != id)
                {
                    // New ids are first placed at 10000 and above, so they stay apart from the old
                    // ids still held during the pass. The second loop below removes the offset.
                    // Rows whose id already matches keep their neighbour values as they are.
                    r.id = 10000 + id;
                    foreach (string col in next_prev_rowcols)
                    {
                        int id2 = parse2int(r[col]);
                        if (id2 != 0)
                        {
                            // Converts an old-style neighbour reference (running number, 84
                            // segments per TCU) into tcu*100+seg. For 85: seg (85-1) % 84 + 1 = 1, tcu
                            // (85-1)/84+1 = 2, giving 201.
                            int seg_no2 = (id2 - 1) % 84 + 1;
                            int tcu_no2 = (id2 - 1) / 84 + 1;
                            r[col] = tcu_no2 * 100 + seg_no2;
                        }
                    }
                }
            }
            foreach (DS.segmentsRow r in dSet.segments.Rows)
                if (r.id > 10000)
                    r.id -= 10000;
        }

        private void menu_set_codestart_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count != 1)
                return;
            DataGridViewCell cll = grid_segments.SelectedRows[0].Cells[start_seg_no.Index];
            // Toggles the marker in start_seg_no between 0 and 111. Only a single selected row is
            // handled.
            cll.Value = parse2int(cll.Value) == 0 ? 111 : 0;
            grid_segments.InvalidateRow(cll.RowIndex);
        }

        private void menu_set_codeend_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count != 1)
                return;
            DataGridViewCell cll = grid_segments.SelectedRows[0].Cells[start_seg_no.Index];
            // Toggles the same column between 0 and -111.
            cll.Value = parse2int(cll.Value) == 0 ? -111 : 0;
            grid_segments.InvalidateRow(cll.RowIndex);
        }

        /// <summary>
        /// Sets translated names for the rows with tabIndex 0. The TCU-0 row also gets a crc_tcu
        /// caption, and the other rows get only a name.
        /// </summary>
        void setStaticRowNames()
        {
            foreach(DS.tables_crcRow row in dSet.tables_crc.Select("tabIndex = " + 0))
            {
                if(row.tcu_no==0)
                {
                    row.name = CLang.getMsgStrings("msg_0053");
                    row.crc_tcu = CLang.getMsgStrings("msg_0054");
                }
                else
                {
                    row.name = CLang.getMsgStrings("msg_0058");
                }
            }
        }

        void setLanguage(string language)
        {
            // The map is closed before captions change.
            mapClose();
            CLang.setLang(language, menu_up_down_single, this.Name + "_");
            CLang.setLang(language, contextLaenge, this.Name + "_");
            CLang.setLang(language, contextStartEnd, this.Name + "_");
            CLang.setLang(language, context_segments, this.Name + "_");
            CLang.setLang(language, this, this.Name + "_");
            // The menu items copy their captions from the matching buttons, so both show the same
            // translated text.
            menu_cut_segs.Text = btn_cut_segs.Text;
            menu_copy_segs.Text = btn_copy_segs.Text;
            menu_insert_segs.Text = btn_insert_segs.Text;
            menu_del_segs.Text = btn_del_segs.Text;
            menu_undo.Text = btn_undo.Text;
            // the undo caption is a template (the id the next undo restores), not a fixed text
            btn_undo_segment.Text = segmentHistory.Count > 0 ? CLang.getCaptionStrings("FormTabellen_btn_undo_segment", segmentHistory.Last().id) : String.Empty;
            setToolTips();
            setStaticRowNames();
            // The block tab is renamed only when it exists and is shown.
            if (tabControl1.TabCount>2 && !pars.hideBlocktable)
                tabControl1.TabPages[2].Text = CLang.getCaptionStrings("FormTabellen_blockTab");
        }

        private void menu_language_click(object sender, EventArgs e)
        {
            // Menu text other than the two named cultures falls through to English.
            switch((sender as ToolStripMenuItem).Text)
            {
                case "en-GB":
                default:
                    setLanguage("en-GB");
                    menu_en_gb.Checked = true;
                    menu_de_de.Checked = false;
                    menu_pl_pl.Checked = false;
                    mapClose();
                    break;
                case "de-DE":
                    setLanguage("de-DE");
                    menu_de_de.Checked = true;
                    menu_en_gb.Checked = false;
                    menu_pl_pl.Checked = false;
                    mapClose();
                    break;
                case "pl-PL":
                    setLanguage("pl-PL");
                    menu_de_de.Checked = false;
                    menu_en_gb.Checked = false;
                    menu_pl_pl.Checked = true;
                    mapClose();
                    break;
            }
            // Saves the culture CLang ended up using, not the menu text.
            Properties.Settings.Default.lang = CLang.language;
            Properties.Settings.Default.Save();
            setStaticRowNames();
        }

        /// <summary>
        /// Sends the table in the row under the mouse to the MCU. Tables defined with zero bytes or
        /// marked "Not Used" are skipped, and a connection and a confirmation are required.
        /// </summary>
        private void menu_down_single_table_Click(object sender, EventArgs e)
        {
            if (gridRow_active == null)
                return;
            DataGridView grid = gridRow_active.DataGridView;
            byte tab = parse2byte(gridRow_active.Cells[0].Value);
            DataRow[] td = dSet.table_defs.Select("tab_id = " + tab.ToString());
            if (parse2byte(td[0]["bytes"]) == 0 || td[0]["mode"].ToString() == "Not Used")
                return;
            if (!ads.connected())
            {
                CLang.MsgDlg("dlg_0004");
                consoleWrite("msg_0007", null, Color.Red, true, true);
                return;
            }
            if (DialogResult.Yes != CLang.MsgDlg("dlg_0017", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            // Simple tables are copied directly. Type-dependent tables use the vehicle type chosen
            // in cb_fz_type.
            if (grid == grid_fcs_simple)
            {
                imexport.tables1_20ToMCU(dSet, false, pars, tab);
            }
            if (grid == grid_fcs_type)
            {
                imexport.tables29_32ToMCU(dSet, false, pars, parse2byte(cb_fz_type.Text),tab);
            }
            // After the copy, the write command is sent, downloaded is set to 4, and the CRC timer
            // handler is called directly with 3 as the sender.
            ads.writeCMD(CACMD.write_tabs1_32);
            imexport.downloaded = 4;
            ton_crc_Tick(3, null);
        }

        private void grid_fcs_simple_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                // Hovering makes the row active and selected, so the context menu acts on the row
                // under the mouse.
                gridRow_active = (sender as DataGridView).Rows[e.RowIndex];
                (sender as DataGridView).Rows[gridRow_active.Index].Selected = true;
                (sender as DataGridView).Select();
            }
        }

        private void menu_up_single_table_Click(object sender, EventArgs e)
        {
            if (gridRow_active == null)
                return;
            DataGridView grid = gridRow_active.DataGridView;
            byte tab = parse2byte(gridRow_active.Cells[0].Value);
            DataRow[] td = dSet.table_defs.Select("tab_id = " + tab.ToString());
            if (parse2byte(td[0]["bytes"]) == 0 || td[0]["mode"].ToString() == "Not Used")
                return;
            if (!ads.connected())
            {
                CLang.MsgDlg("dlg_0004");
                consoleWrite("msg_0007", null, Color.Red, true, true);
                return;
            }
            if (DialogResult.Yes != CLang.MsgDlg("dlg_0021", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            if (grid == grid_fcs_simple)
            {
                imexport.tables1_20FromMCU(dSet, false, pars, tab);
            }
            if (grid == grid_fcs_type)
            {
                imexport.tables29_32FromMCU(dSet, false, pars, parse2byte(cb_fz_type.Text), tab);
            }
            ton_crc_Tick(3, null);
        }

        private void grid_fcs_mousedown(object sender, MouseEventArgs e)
        {
            // A mouse press in a grid other than the active row's grid clears the active row. The
            // single-table menus then do nothing.
            if(gridRow_active == null || sender as DataGridView != gridRow_active.DataGridView)
                gridRow_active = null;
        }
        #endregion

        private void menu_read_errors_Click(object sender, EventArgs e)
        {
            // The fault list window is created once and reused on later clicks.
            if (stoerliste == null)
                stoerliste = new Stoerliste(ads, dSet);
            stoerliste.Show();
        }

        private void ton_debug_Tick(object sender, EventArgs e)
        {
            // The timer is stopped while the read runs. It is restarted at the end only when
            // debugging continues.
            ton_debug.Stop();
            if (!ads.connected() || !menu_debug.Checked)
                return;

            byte[] ar = imexport.getDebug();
            // A null result turns debugging off by clicking the menu item, and the timer stays
            // stopped.
            if (ar == null)
            { 
                menu_debug.PerformClick();
                return;
            }
            if (ar.Length != 0)
            {
                // Each two-byte step is converted by DRAVIVIO.ToUInt16 with the true flag and
                // written as one line to debugfile.
                for (int i = 0; i < ar.Length; i += 2)
                    debugfile.WriteLine(DRAVIVIO.ToUInt16(ar, i, true).ToString());
            }

            ton_debug.Start();
        }
    }
}
