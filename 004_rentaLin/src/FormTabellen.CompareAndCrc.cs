/*
 * Handles events for the main table form: font settings, menu items that follow other controls'
 * state, a timer-driven refresh of the CRC grids, and a side-by-side comparison of the segments
 * table with a second copy held in dsCmp. The comparison copy is loaded by loadSegmentsCmp from a
 * zip-based .iDM file, or by menu_segcmp_mcu from the MCU. showCompared then switches the form
 * into compare mode and sets bCompareSegments, and segCmpOff switches it back. In compare mode
 * both grids stay on the same row index, and grid_segments_cmp_CellPainting marks values that
 * differ. Layout copying, tooltip texts, banded cell painting and segment-chain checks are also
 * here.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravivio;
using Ionic.Zip;
using System.Xml.XPath;

namespace rentaLin
{
    public partial class FormTabellen : Form
    {
        /// <summary>
        /// Opens a FontDialog preset to the stored grid font. On OK it closes the map first, writes
        /// the font to both CLang.fontGrid and the settings, saves, and then calls setLanguage with
        /// the unchanged current language.
        /// </summary>
        private void menu_font_grid_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = Properties.Settings.Default.fontGrid;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                mapClose();
                dravivio.CLang.fontGrid = Properties.Settings.Default.fontGrid = fd.Font;
                Properties.Settings.Default.Save();
                setLanguage(dravivio.CLang.language);
            }
        }

        /// <summary>
        /// Works like menu_font_grid_Click, but for the controls font.
        /// </summary>
        private void menu_grid_controls_Click(object sender, EventArgs e)
        {
            FontDialog fd = new FontDialog();
            fd.Font = Properties.Settings.Default.fontControls;
            if (fd.ShowDialog() == DialogResult.OK)
            {
                mapClose();
                dravivio.CLang.fontControls = Properties.Settings.Default.fontControls = fd.Font;
                Properties.Settings.Default.Save();
                setLanguage(dravivio.CLang.language);
            }
        }

        /// <summary>
        /// After a Yes in the CLang.MsgDlg confirmation, sets both fonts back to generic sans
        /// serif, 8 pt, regular. f1 is the same Font instance as f, so both settings hold one
        /// object.
        /// </summary>
        private void menu_font_default_Click(object sender, EventArgs e)
        {
            if (CLang.MsgDlg("dlg_0061", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                mapClose();
                Font f = new Font(FontFamily.GenericSansSerif, 8F, FontStyle.Regular);
                dravivio.CLang.fontControls = Properties.Settings.Default.fontControls = f;
                Font f1 = f;
                dravivio.CLang.fontGrid = Properties.Settings.Default.fontGrid = f1;
                Properties.Settings.Default.Save();
                setLanguage(dravivio.CLang.language);
            }
        }

        /// <summary>
        /// Segment compare with the MCU and single-table download follow btn_to_idm's Enabled
        /// state. Single-table upload follows btn_from_idm.
        /// </summary>
        private void btn_tofrom_mcu_EnabledChanged(object sender, EventArgs e)
        {
            menu_segcmp_mcu.Enabled = menu_down_single_table.Enabled = btn_to_idm.Enabled;
            menu_up_single_table.Enabled = btn_from_idm.Enabled;
        }

        /// <summary>
        /// While grid_segments is read-only, the length menus and every segment-editing menu here
        /// are disabled.
        /// </summary>
        private void grid_segments_ReadOnlyChanged(object sender, EventArgs e)
        {
            menuLaengeCalc.Enabled = menuLaengeFill.Enabled = !grid_segments.ReadOnly;
            menu_set_codeend.Enabled = menu_set_codestart.Enabled = menu_segment_add.Enabled = menu_move_segment_border.Enabled = !grid_segments.ReadOnly;
        }

        private void grid_indizes_ReadOnlyChanged(object sender, EventArgs e)
        {
            check_index_edit.Enabled = !grid_indizes.ReadOnly;
        }
        /// <summary>
        /// Runs from the timer, and also when called directly with a boxed int as sender to start a
        /// countdown. Each run stops the timer, refreshes all CRCs, re-runs the TCU selection
        /// handler and then checks the four CRC grids. The timer restarts only while refreshCount
        /// stays above zero.
        /// </summary>
        private void ton_crc_Tick(object sender, EventArgs e)
        {
            ton_crc.Stop();
            // Any sender other than a Timer must be a boxed int. For example, sender 5 sets
            // refreshCount and the progress bar maximum to 5.
            if (!(sender is Timer))
            {
                refreshCount = (int)sender;
                pb_status.Maximum = refreshCount;
            }
            refreshALLCRCs();
            cb_tcu_no_SelectionChangeCommitted(null, null);


            // The checks stop at the first grid that still had pending changes, so that tick does
            // not count down. refreshCount drops by one only on a tick where none of the four
            // grids had changes. Starting from 5, five quiet ticks in a row end the loop.
            if (!refreshCRCGrid(grid_crc_parameter))
                if (!refreshCRCGrid(grid_fcs_tcu))
                    if (!refreshCRCGrid(grid_fcs_type))
                        if (!refreshCRCGrid(grid_fcs_simple))
                            refreshCount--;
            if (refreshCount > 0)
                ton_crc.Start();
            // ProgressBar.Value must lie within its range, so the bar is updated only while the
            // count does not exceed Maximum.
            if (pb_status.Maximum >= refreshCount)
                pb_status.Value = refreshCount;
        }

        /// <summary>
        /// Goes through every row, and each row must be bound to a DataRowView. Any row whose
        /// DataRow is not Unchanged is repainted and accepted, so the next call sees it as
        /// Unchanged. Returns true if at least one row was pending.
        /// </summary>
        private bool refreshCRCGrid(DataGridView g)
        {
            bool b = false;
            foreach (DataGridViewRow row in g.Rows)
            {
                DataRow r = ((DataRowView)row.DataBoundItem).Row;
                if (r.RowState != DataRowState.Unchanged)
                {
                    g.InvalidateRow(row.Index);
                    r.AcceptChanges();
                    b = true;
                }
            }
            return b;
        }

        /// <summary>
        /// Keeps start and end values to 24 bits. For example, 16777217 masked with 0xFFFFFF gives
        /// 1, and since "1" differs from the typed text, 1 is written back. In-range values match
        /// their text and are left alone.
        /// </summary>
        private void grid_segments_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == fstart.Index || e.ColumnIndex == fend.Index)
            {
                DataGridViewCell c = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
                ulong ui = DataConverter.parse2ulong(c.Value) & 0xFFFFFF;
                if (ui.ToString() != c.Value.ToString())
                    c.Value = ui;
            }
        }

        /// <summary>
        /// Fills dsCmp.segments from the given zip. Read errors are logged in red and return false.
        /// Later code pairs rows of the two grids by index, so a row count that differs from
        /// dSet.segments is also rejected. Callers enter compare mode only on true.
        /// </summary>
        public bool loadSegmentsCmp(string filename)
        {
            dsCmp.Clear();
            try
            {
                using (ZipFile zip1 = ZipFile.Read(filename))
                {
                    loadTableFromZip(zip1, dsCmp.segments);
                }
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " cid=0x0104" }, System.Drawing.Color.Red);
                return false;
            }

            if (dsCmp.segments.Rows.Count != dSet.segments.Rows.Count)
            {
                consoleWrite("msg_0000", new string[] { "Segmenttabellen haben unterschiedliche Längen. cid=0xF104" }, System.Drawing.Color.Red);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shared by both binding sources. Whichever source moved, the other is set to the same
        /// position, so the two grids keep the same row index selected.
        /// </summary>
        private void segmentsBindingSource_PositionChanged(object sender, EventArgs e)
        {
            if (sender == segmentsCmpBindingSource)
                segmentsBindingSource.Position = segmentsCmpBindingSource.Position;
            else
                segmentsCmpBindingSource.Position = segmentsBindingSource.Position;
        }

        /// <summary>
        /// Applies the main grid's sort to the compare grid using the column at the same index, so
        /// both grids must have the same column order.
        /// </summary>
        private void grid_segments_Sorted(object sender, EventArgs e)
        {
            grid_segments_cmp.Sort(grid_segments_cmp.Columns[grid_segments.SortedColumn.Index], grid_segments.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
        }

        /// <summary>
        /// Leaves compare mode. The chained assignment sets every listed flag and visibility to
        /// false. File compare is re-enabled, and MCU compare only while connected. The grid gets
        /// back its full height minus 40. Sorting, which showCompared turned off, is turned on
        /// again.
        /// </summary>
        private void segCmpOff()
        {
            menu_segcmp_file.Checked = menu_segcmp_mcu.Checked = bCompareSegments = btn_copy_cmp_row.Visible = btn_copy_cmp_row.Enabled = panel_cmp.Visible = false;
            menu_segcmp_file.Enabled = true;
            menu_segcmp_mcu.Enabled = adsStatus == ADS_CONNECTED;
            grid_segments.Height = panel_plant_main.Height - 40;

            foreach (var c in grid_segments.Columns)
                ((DataGridViewColumn)c).SortMode = DataGridViewColumnSortMode.Automatic;
        }

        /// <summary>
        /// Toggles the mode. A click during a comparison ends it. Otherwise it clears dsCmp, asks
        /// for an .iDM file and shows the comparison only if loading and the row-count check pass.
        /// </summary>
        private void menu_segcmp_file_Click(object sender, EventArgs e)
        {
            if (bCompareSegments) //Toggle it off...
            {
                segCmpOff();
            }
            else
            {
                dsCmp.Clear();
                dsCmp.segments.Clear();
                OpenFileDialog od = new OpenFileDialog();
                od.Filter = "*.iDM|*.iDM";

                if (od.ShowDialog() == DialogResult.OK)
                    if (loadSegmentsCmp(od.FileName))
                        showCompared();
            }

            // Runs in both branches, because segCmpOff and showCompared each change the grid
            // height that the side panels follow.
            panel_indizes.Height = panel_block.Height = grid_segments.Height - 1;
        }

        /// <summary>
        /// Leaves compare mode and loads a file through loadSegmentsCmp, so the row-count check
        /// applies here too. It then copies only layout fields (coordinates, start segment and
        /// start code) into local segments, matched by pos_pt rather than by id or row index. Each
        /// copy or miss is logged, and the map is rebuilt if it is open.
        /// </summary>
        private void menu_layout_from_file_Click(object sender, EventArgs e)
        {
            if (bCompareSegments)
            {
                segCmpOff();
            }

            dsCmp.Clear();
            dsCmp.segments.Clear();
            OpenFileDialog od = new OpenFileDialog();
            od.Filter = "*.iDM|*.iDM";

            if (od.ShowDialog() == DialogResult.OK)
                if (loadSegmentsCmp(od.FileName))
                {
                    consoleWrite("msg_0000", new string[] { "Copy layout data from " + od.FileName }, System.Drawing.Color.Blue);

                    // Only rows with a position and a nonzero xend count as having a layout to
                    // copy.
                    DataRow[] drs = dsCmp.segments.Select("pos_pt > 0 and xend > 0");
                    for (int i = 0; i < drs.Length; i++)
                    {
                        var row = (UserDataSet.segmentsRow)drs[i];
                        // If several local rows share a pos_pt, only the first one found receives
                        // the coordinates.
                        UserDataSet.segmentsRow r = dSet.segments.Where(x => x.pos_pt == row.pos_pt).FirstOrDefault();
                        if (r != null)
                        {
                            r.xstart = row.xstart;
                            r.ystart = row.ystart;
                            r.xend = row.xend;
                            r.yend = row.yend;
                            r.xp1 = row.xp1;
                            r.yp1 = row.yp1;
                            r.xp2 = row.xp2;
                            r.yp2 = row.yp2;
                            r.xinfo = row.xinfo;
                            r.yinfo = row.yinfo;
                            r.start_seg_no = row.start_seg_no;
                            r.start_code = row.start_code;
                            consoleWrite("msg_0000", new string[] { "Copy coordinates to segment " + row.pos_pt.ToString() }, System.Drawing.Color.Blue);
                        }
                        else
                            consoleWrite("msg_0000", new string[] { "Could not find segment " + row.pos_pt.ToString() }, System.Drawing.Color.Red);
                    }
                    consoleWrite("msg_0000", new string[] { "Layout copy finished." }, System.Drawing.Color.Blue);
                    if (map != null)
                        map.Rebuild();
                }
        }

        /// <summary>
        /// Sorts the main grid by id and then locks every column against sorting, so the two grids
        /// stay row-for-row aligned by index while comparing. The main grid shrinks by the height
        /// of panel_cmp, the compare source is bound to dsCmp, MCU compare is disabled and the
        /// compare flags are set.
        /// </summary>
        void showCompared()
        {
            grid_segments.Sort(grid_segments.Columns[fid.Index], ListSortDirection.Ascending);
            foreach (var c in grid_segments.Columns)
                ((DataGridViewColumn)c).SortMode = DataGridViewColumnSortMode.NotSortable;

            grid_segments.Height = panel_plant_main.Height - 40 - panel_cmp.Height;
            segmentsCmpBindingSource.DataSource = dsCmp;
            menu_segcmp_mcu.Enabled = false;
            menu_segcmp_file.Checked = bCompareSegments = panel_cmp.Visible = btn_copy_cmp_row.Enabled = true;
            grid_segments.Refresh();
        }

        /// <summary>
        /// Seeds dsCmp.segments with imported copies of every local row, then lets
        /// imexport.SegsFromMCU read the MCU's segments into it. Only the segments table is
        /// cleared. The comparison is shown only when connected and when the read reports success.
        /// </summary>
        private void menu_segcmp_mcu_Click(object sender, EventArgs e)
        {
            if (bCompareSegments) //Toggle it off...
            {
                segCmpOff();
            }
            else
            {
                dsCmp.segments.Clear();
                foreach (UserDataSet.segmentsRow row in dSet.segments.Rows)
                    dsCmp.segments.ImportRow(row);
                if (adsStatus == ADS_CONNECTED && imexport.SegsFromMCU(dsCmp, pb_status, false))
                    showCompared();
            }

            panel_indizes.Height = panel_block.Height = grid_segments.Height - 1;
        }

        private void btn_hide_compare_Click(object sender, EventArgs e)
        {
            segCmpOff();
        }

        /// <summary>
        /// Copies the compare grid's value at the same row and column index into the main grid's
        /// current cell. Nothing happens when there is no current cell or the compare grid has
        /// fewer rows. The value is written only when the two string forms differ.
        /// </summary>
        private void btn_copy_cmp_value_Click(object sender, EventArgs e)
        {
            DataGridViewCell c = grid_segments.CurrentCell;
            if (c == null)
                return;
            if (grid_segments_cmp.Rows.Count <= c.RowIndex)
                return;
            DataGridViewCell cc = grid_segments_cmp.Rows[c.RowIndex].Cells[c.ColumnIndex];
            if (c.Value.ToString() != cc.Value.ToString())
                c.Value = cc.Value;
            // Repainting the compare grid updates the orange difference marks.
            grid_segments_cmp.Refresh();
        }

        /// <summary>
        /// Overwrites every column of the first selected main row, id included, with a cloned
        /// ItemArray of the first selected compare row. Nothing happens unless both grids have a
        /// selection.
        /// </summary>
        private void btn_copy_cmp_row_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count == 0 || grid_segments_cmp.SelectedRows.Count == 0)
                return;
            DataRow r = ((DataRowView)grid_segments.SelectedRows[0].DataBoundItem).Row;
            DataRow rc = ((DataRowView)grid_segments_cmp.SelectedRows[0].DataBoundItem).Row;
            r.ItemArray = (object[])rc.ItemArray.Clone();
            grid_segments_cmp.Refresh();
        }

        /// <summary>
        /// Reacts only while the compare grid has focus, so changes to its current cell made from
        /// code are not mirrored. It moves the main grid's current cell to the same row and column
        /// index.
        /// </summary>
        private void grid_segments_cmp_CurrentCellChanged(object sender, EventArgs e)
        {
            if (!grid_segments_cmp.Focused)
                return;
            grid_segments.CurrentCell = grid_segments.Rows[grid_segments_cmp.CurrentCell.RowIndex].Cells[grid_segments_cmp.CurrentCell.ColumnIndex];
        }

        /// <summary>
        /// Places a search TextBox whose Tag holds a DataGridViewColumn over that column's header.
        /// Left is the header rectangle's X (row -1) plus the grid's Left, and width equals the
        /// column width. For example, grid Left 10 and header X 120 give Left 130. Boxes without a
        /// Tag are left unchanged.
        /// </summary>
        public static void boxRefresh(TextBox tb)
        {
            if (tb.Tag != null)
            {
                DataGridViewColumn c = (DataGridViewColumn)tb.Tag;
                tb.Left = c.DataGridView.GetCellDisplayRectangle(c.Index, -1, false).Location.X + c.DataGridView.Left;
                tb.Width = c.Width;
            }
        }

        /// <summary>
        /// Keeps the three search boxes above their columns when the grid is resized, and through
        /// the handler below, when a column width changes.
        /// </summary>
        private void grid_segments_Resize(object sender, EventArgs e)
        {
            boxRefresh(txt_search_seg_id);
            boxRefresh(txt_search_seg);
            boxRefresh(txt_search_pos);
        }

        private void grid_segments_ColumnWidthChanged(object sender, DataGridViewColumnEventArgs e)
        {
            grid_segments_Resize(sender, null);
        }

        /// <summary>
        /// On Return, one step down and one step up make the NumericUpDown take its typed text as
        /// Value, with an in-range value ending where it began. DoEvents lets pending messages run
        /// between the two steps. Focus then moves to the move button. Escape triggers the cancel
        /// button.
        /// </summary>
        private void num_start_end_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                ((NumericUpDown)sender).DownButton();
                Application.DoEvents();
                ((NumericUpDown)sender).UpButton();
                btn_move_border.Focus();
            }
            if (e.KeyCode == Keys.Escape)
            {
                btn_move_border_cancel.PerformClick();
            }
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {
        }

        /// <summary>
        /// Forwards a click on the error label to the read-errors menu item.
        /// </summary>
        private void lbl_errorlist_Click(object sender, EventArgs e)
        {
            menu_read_errors.PerformClick();
        }

        /// <summary>
        /// Disposes the designer's component container before the base Form cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives each toolbar button its menu item's text as tooltip. Column tooltips come from
        /// CLang.getCaptionStrings, with a key built from the form's Name, "_ToolTip_" and the
        /// column's Name. For a form named FormTabellen and column fstart, the key is
        /// FormTabellen_ToolTip_fstart.
        /// </summary>
        void setToolTips()
        {
            toolTips.SetToolTip(this.btn_connect, this.menu_connect.Text);
            toolTips.SetToolTip(this.btn_open_project, this.menu_open_project.Text);
            toolTips.SetToolTip(this.btn_options_project, this.menu_options_project.Text);
            toolTips.SetToolTip(this.btn_save_project, this.menu_save_project.Text);

            toolTips.SetToolTip(this.btn_to_idm, this.menu_to_idm.Text);
            toolTips.SetToolTip(this.btn_from_idm, this.menu_from_idm.Text);

            toolTips.SetToolTip(this.btn_new_project, this.menu_new_project.Text);
            toolTips.SetToolTip(this.btn_show_map, this.menu_show_map.Text);

            fpos_pt.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fpos_pt.Name);
            fstart.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fstart.Name);
            fend.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fend.Name);
            fi2.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fi2.Name);
            fi3.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fi3.Name);
            fa.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fa.Name);
            fv1.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fv1.Name);
            fv2.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fv2.Name);
            fv3.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fv3.Name);
            fflag.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fflag.Name);
            fp1.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fp1.Name);
            fp2.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fp2.Name);
            fp3.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fp3.Name);
            fn1.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fn1.Name);
            fn2.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fn2.Name);
            fn3.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fn3.Name);
            fblock.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fblock.Name);
            fseg_no.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + fseg_no.Name);
            ftcu_no.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + ftcu_no.Name);
            ftext.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + ftext.Name);
            flaenge.ToolTipText = CLang.getCaptionStrings(Name + "_ToolTip_" + flaenge.Name);
        }

        /// <summary>
        /// Shared painter that skips header cells and paints rows in bands of tab_group_len rows.
        /// With a band length of 3, rows 0–2 are LightBlue, rows 3–5 use the cell style colour and
        /// rows 6–8 are LightBlue again. Selected rows use a fixed teal and the current cell
        /// YellowGreen. Only content and border are painted on top, and Handled stops the default
        /// painting.
        /// </summary>
        private void grid_help_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if ((e.RowIndex < 0) || (e.ColumnIndex < 0))
                return;

            DataGridView grid = (DataGridView)sender;

            System.Drawing.Brush gridBrush = new SolidBrush(grid.GridColor);
            // tab_group_len is a field, so painting grid_block leaves it at 1 for grids painted
            // afterwards.
            if (grid == grid_block)
                tab_group_len=1;
            System.Drawing.Brush BackColorBrush;
            if (grid.Rows[e.RowIndex].Selected)
                BackColorBrush = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(29, 125, 109));
            else if ((e.RowIndex / (tab_group_len > 0 ? tab_group_len : 1)) % 2 > 0)
                BackColorBrush = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
            else
                BackColorBrush = new System.Drawing.SolidBrush(Color.LightBlue);
            if ((DataGridViewCell)grid.Rows[e.RowIndex].Cells[e.ColumnIndex] == grid.CurrentCell)
                BackColorBrush = new System.Drawing.SolidBrush(System.Drawing.Color.YellowGreen);
            e.Graphics.FillRectangle(BackColorBrush, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Border);
            e.Handled = true;
        }

        /// <summary>
        /// True when segment id exists and either has no successor (n1 is 0) or its successor's
        /// start is exactly 1 away from its own end. For example, end 500 with next start 501 or
        /// 499 passes, and 502 fails. A missing segment or successor gives false.
        /// </summary>
        bool next_distance_ok(int id)
        {
            DataRow r = dSet.segments.FindByid(id);
            if (r == null)
                return false;
            int len = DataConverter.parse2int(r["end"]), nx = DataConverter.parse2int(r["n1"]);
            if (nx == 0)
                return true;
            r = dSet.segments.FindByid(nx);
            if (r == null)
                return false;
            return 1 == Math.Abs(len - DataConverter.parse2int(r["start"]));
        }

        /// <summary>
        /// An id of 0 returns true and leaves both ref values untouched. Otherwise valid starts as
        /// false. A found row sets pos_pt, compares its tcu_no, and is valid when start &gt; 0 and
        /// end is nonzero. An unknown id still returns true, with valid false and pos_pt unchanged.
        /// </summary>
        bool RowInSameTCU(int tcu, int id, ref ushort pos_pt, ref bool valid)
        {
            if (id == 0)
                return true;
            valid = false;
            UserDataSet.segmentsRow r = dSet.segments.FindByid(id);
            bool b = true;
            if (r != null)
            {
                pos_pt = r.pos_pt;
                b = r.tcu_no == tcu;
                valid = r.start > 0 && r.end != 0;
            }
            return b;
        }

        /// <summary>
        /// Same check as above, with the validity result thrown away.
        /// </summary>
        bool RowInSameTCU(int tcu, int id, ref ushort pos_pt)
        {
            bool b = false;
            return RowInSameTCU(tcu, id, ref pos_pt, ref b);
        }

        /// <summary>
        /// Paints the compare grid. Nothing is done while editing or for header rows. The local row
        /// is found by the id in the fid cell, and default painting is used if there is none. The
        /// compare row is then looked up with First, so dsCmp must contain that id.
        /// </summary>
        private void grid_segments_cmp_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (editing)
                return;
            DataGridView grid = (DataGridView)sender;

            if (e.RowIndex < 0)
                return;
            int id = DataConverter.parse2int(((DataGridView)sender).Rows[e.RowIndex].Cells[fid.Index].Value);
            UserDataSet.segmentsRow dRow = dSet.segments.Where(x => x.id == id).FirstOrDefault();
            if (dRow == null)
                return;

            if (grid_segments_cmp.Rows.Count <= e.RowIndex)
                return;
            var dRowCmp = dsCmp.segments.Where(x => x.id == id).First();
            // In the row-header cell, a red "XY" is drawn when any of the ten layout coordinates
            // differ between the local row and the compare row.
            if (e.ColumnIndex < 0)
            {
                e.Handled = true;
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);
                if (dRow.xend != dRowCmp.xend || dRow.yend != dRowCmp.yend ||
                    dRow.xinfo != dRowCmp.xinfo || dRow.yinfo != dRowCmp.yinfo ||
                    dRow.xp1 != dRowCmp.xp1 || dRow.xp2 != dRowCmp.xp2 || dRow.xstart != dRowCmp.xstart ||
                    dRow.yp1 != dRowCmp.yp1 || dRow.yp2 != dRowCmp.yp2 || dRow.ystart != dRowCmp.ystart)
                {
                    e.Graphics.DrawString("XY", e.CellStyle.Font, System.Drawing.Brushes.Red, e.CellBounds.X, e.CellBounds.Y + 3, System.Drawing.StringFormat.GenericDefault);
                }
                e.Handled = true;
                return;
            }

            // Value differences are judged against the main grid cell at the same row and column
            // index, which is why both grids must stay aligned.
            DataGridViewCell dc1 = grid_segments.Rows[e.RowIndex].Cells[e.ColumnIndex];
            DataGridViewCell dc2 = grid_segments_cmp.Rows[e.RowIndex].Cells[e.ColumnIndex];

            System.Drawing.Brush gridBrush = new SolidBrush(((DataGridView)sender).GridColor);
            System.Drawing.Brush BackColorBrush = null;
            if (((DataGridView)sender).Rows[e.RowIndex].Selected)
                BackColorBrush = new System.Drawing.SolidBrush(e.CellStyle.SelectionBackColor);

            if (dc1.Value.ToString() != dc2.Value.ToString())       //geändert
                BackColorBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Orange);

            if (dc1 == grid_segments.CurrentCell)
            {
                BackColorBrush = new System.Drawing.SolidBrush(Color.YellowGreen);
            }

            // The text and hex-flag columns always show their value. Other columns show zero as
            // blank unless menu_show_null is checked.
            string tmp = "";
            if (e.ColumnIndex == ftext.Index || e.ColumnIndex == fflag_hex.Index)
            {
                tmp = e.Value.ToString();
            }
            else
            {
                if (DataConverter.parse2int(e.Value) != 0 || this.menu_show_null.Checked)
                    tmp = e.Value.ToString();
            }

            // When no other colour applies, cells form a checkerboard. On even rows, odd columns
            // use the style colour and even columns are darkened by 30 per channel. Odd rows
            // alternate between two greens.
            if (BackColorBrush == null)
            {
                if (e.RowIndex % 2 == 0)
                {
                    if (e.ColumnIndex % 2 > 0)
                        BackColorBrush = new System.Drawing.SolidBrush(e.CellStyle.BackColor);
                    else
                    {
                        Color bc = e.CellStyle.BackColor;
                        BackColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(bc.R - 30, bc.G - 30, bc.B - 30));
                    }
                }
                else if (e.ColumnIndex % 2 > 0)
                    BackColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(89, 255, 159));
                else
                    BackColorBrush = new System.Drawing.SolidBrush(Color.FromArgb(59, 225, 129));
            }
            e.Graphics.FillRectangle(BackColorBrush, e.CellBounds);

            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            System.Drawing.Brush fontColor = System.Drawing.Brushes.Black;
            // Length shows gray when end - start + 1 differs from laenge. For example, start 100
            // and end 199 expect laenge 100.
            if (e.ColumnIndex == flaenge.Index)
                fontColor = (dRow.end - dRow.start + 1 == dRow.laenge) ? System.Drawing.Brushes.Black : System.Drawing.Brushes.Gray;

            // When the display text equals the full value, the default content painter is used.
            // Otherwise the shortened text is drawn by hand at a 2-pixel offset in fontColor.
            if (tmp == e.Value.ToString())
                e.PaintContent(e.CellBounds);
            else
                e.Graphics.DrawString(tmp, e.CellStyle.Font, fontColor, e.CellBounds.X + 2, e.CellBounds.Y + 2, System.Drawing.StringFormat.GenericDefault);

            e.Handled = true;
        }
    }
}
