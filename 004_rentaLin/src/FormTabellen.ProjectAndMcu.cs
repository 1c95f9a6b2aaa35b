/*
 * Handles a project's lifecycle and its data exchange with the controller over ads. A project can
 * be created from embedded default tables, opened through the recent-files menu, or re-initialised
 * after its settings change. editProject is the shared rebuild path used by newProject, the
 * options menu and the upload in menu_from_idm_Click; it rebuilds segments, blocks, table tabs and
 * CRC tables. Download (menu_to_idm_Click then mcu_download) and upload both stop the
 * ton_connection timer while they run and start it again at the end. Cell painting marks CRC
 * mismatches between PC and controller, and selectString and getHint build DataTable filter
 * strings for value hints.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Threading;
using System.IO;
using System.Xml.Linq;
using System.Drawing;
using System.ServiceModel;
using dravivio;
using altadex;
using SPS_Simu;
using rentaLin.Properties;


namespace rentaLin
{
    public partial class FormTabellen : Form
    {
        /// <summary>
        /// Rebuilds all project-dependent data and views; with withDlg false it skips the project
        /// dialog and always runs the rebuild, and with true it only rebuilds when the user
        /// confirms the dialog with OK.
        /// </summary>
        private void editProject(bool withDlg = false)
        {
            // The connection timer is paused while the tables are rebuilt and started again at the
            // end whatever the dialog result.
            ton_connection.Stop();
            Boolean dataChanged = false;

            // The editing flag stays true for the whole rebuild and is cleared just before the
            // optional reconnect.
            editing = true;
            DialogResult result;
            FormProject prjDlg = new FormProject(dSet, pars, this, modes, new ConsoleWrite(consoleWrite));
            // Without a dialog the result is forced to OK, so the FormProject built above is never
            // shown and its pars are not used.
            if (!withDlg) result = DialogResult.OK;
            else result = prjDlg.ShowDialog(this);
            if (DialogResult.OK == result)
            {
                if (withDlg)
                {
                    // Connection parameters can only change through the dialog; dataChanged is the
                    // negation of connectionIsNew and later decides whether btn_connect is
                    // clicked.
                    dataChanged = !connectionIsNew(pars, prjDlg.pars);
                    pars = prjDlg.pars;
                }
                // fillSegments and fillBlockTable only add rows to empty tables, so data that is
                // already loaded is kept.
                fillSegments(dSet.segments);
                fillBlockTable();
                menu_options_project.Enabled = true;

                editTCUFzNoList();
                loadTabs(true);

                calcSegments();
                this.tabControl1.SelectedIndex = 0;
                pb_status.Value = 0;
                lbl_status.Text = "Init project...";
                Application.DoEvents();
                // The bar advances one step per table definition row; once it reaches the maximum
                // of 33, further steps leave it full.
                pb_status.Maximum = 33;
                pb_status.Step = 1;

                // The number of TableTab instances depends on tab_id: 0 and 21–28 get one per TCU
                // number from tcu_min to tcu_max, tab_id above 28 gets one per vehicle type from 0
                // to max_type, and 1–20 gets one. With tcu_min 1 and tcu_max 3, tab_id 22 yields
                // three instances. The new objects are not kept in a variable here.
                foreach (DS.table_defsRow dRow in dSet.table_defs.Rows)
                {
                    int tab_id = DRAVIVIO.parse2byte(dRow["tab_id"]);
                    // Meta-Tabelle 0x00
                    if (tab_id == 0 || (tab_id >= 21 && tab_id <= 28))
                    {
                        for (byte tcu = pars.tcu_min; tcu <= pars.tcu_max; tcu++)
                            new TableTab(new TabParams(dRow, dSet, tcu, 0, pars), true, new ConsoleWrite(consoleWrite), false, dSet);
                    }
                    // Fahrzeugtypen-Tabelle 0x20-0x32
                    if (tab_id > 28)
                    {
                        for (byte type = 0; type <= pars.max_type; type++)
                            new TableTab(new TabParams(dRow, dSet, 0, type, pars), true, new ConsoleWrite(consoleWrite), false, dSet);
                    }
                    // reguläre Tabellen
                    if (tab_id >= 1 && tab_id <= 20)
                        new TableTab(new TabParams(dRow, dSet, 0, 0, pars), true, new ConsoleWrite(consoleWrite), false, dSet);
                    pb_status.PerformStep();
                }
                // The CRC tables are built before refreshALLCRCs so the refresh has rows to
                // update.
                buildAllCRCTables(pb_status);
                refreshALLCRCs();

                cb_tcu_no.Focus();
                // The selection handler is called directly with null arguments so the views
                // depending on the TCU combo box reflect the current selection.
                cb_tcu_no_SelectionChangeCommitted(null, null);
                pb_status.Value = 0;
                lbl_status.Text = "";
                // DataTable.Clone copies only the structure, so crcThreadTable starts as an empty
                // table with the columns of tables_crc.
                crcThreadTable = (DS.tables_crcDataTable)dSet.tables_crc.Clone();
                set_buttons();
            }
            editing = false;
            // Runs after editing is cleared; while connected, a changed connection makes the form
            // click btn_connect itself.
            if (dataChanged && adsStatus == ADS_CONNECTED) btn_connect.PerformClick();
            ton_connection.Start();
            // Captions are reapplied with the form name plus an underscore as key prefix.
            CLang.changeCaptions(this, this.Name + "_");
        }

        /// <summary>
        /// Paints each data cell itself and sets Handled so the grid's default painting is skipped.
        /// Background precedence: CRC mismatch highlight, then selected row in a focused grid, then
        /// a "Not Used" row, then alternate row colouring.
        /// </summary>
        private void grid_myCellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // No painting is done while the form is closing.
            if (closing) return;

            var grid = (DataGridView)sender;

            // only for data rows
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            Brush new_brush = null;

            // Each controller or TCU CRC column is compared as text with the PC CRC column of the
            // same row; a difference gives the highlight brush. Every check tests a different
            // column, so for one cell at most one of them can match.
            if (grid.Columns[e.ColumnIndex] == grid_fcs_simple_crc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_simple_crc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_simple_crc_mcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_tcu_crc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_tcu_crc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_tcu_crc_mcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_type_crc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_type_crc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_type_crc_mcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_tcu_scrc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_tcu_scrc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_tcu_scrc_mcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_type_scrc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_type_scrc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_type_scrc_mcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_simple_crc_tcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_simple_crc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_simple_crc_tcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_tcu_crc_tcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_tcu_crc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_tcu_crc_tcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_type_scrc_tcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_type_scrc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_type_scrc_tcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_fcs_type_crc_tcu)
                if (grid.Rows[e.RowIndex].Cells[grid_fcs_type_crc_pc.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_fcs_type_crc_tcu.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            // For the parameter grid the operands are swapped, which gives the same equality
            // result.
            if (grid.Columns[e.ColumnIndex] == grid_crc_parameter_crc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_crc_parameter_crc_mcu.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_crc_parameter_crc_pc.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            if (grid.Columns[e.ColumnIndex] == grid_crc_parameter_scrc_mcu)
                if (grid.Rows[e.RowIndex].Cells[grid_crc_parameter_scrc_mcu.Index].Value.ToString() != grid.Rows[e.RowIndex].Cells[grid_crc_parameter_scrc_pc.Index].Value.ToString())
                    new_brush = new SolidBrush(Color.FromArgb(255, 192, 128));

            // Odd rows use the cell style's own back colour and even rows a fixed colour; for
            // example row 3 takes the style colour and row 4 the fixed one.
            if (new_brush == null)
            {
                if (((DataGridView)sender).Rows[e.RowIndex].Selected && ((DataGridView)sender).Focused)
                    new_brush = new SolidBrush(Color.LightBlue);
                else if (((DataGridView)sender).Rows[e.RowIndex].Cells[2].Value.ToString() == "Not Used")
                    new_brush = new SolidBrush(Color.LightGray);
                else if (e.RowIndex % 2 > 0)
                    new_brush = new SolidBrush(e.CellStyle.BackColor);
                else
                    new_brush = new SolidBrush(Color.FromArgb(89, 255, 159));
            }

            e.Graphics.FillRectangle(new_brush, e.CellBounds);

            // The border is drawn after the fill so the filled rectangle does not cover it.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);

            // Check box columns keep the standard content painting; all other columns have their
            // text drawn by hand below.
            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                e.PaintContent(e.CellBounds);
            }
            else
            {
                string strInput;

                // The values "0x0000" and "0xFFFF" are shown as an empty cell; the underlying
                // value stays unchanged.
                if (e.Value != null && e.Value.ToString() != "0x0000" && e.Value.ToString() != "0xFFFF") strInput = e.Value.ToString();
                else strInput = "";

                // Rows whose third cell reads "Not Used" get grey text and all others black, drawn
                // with a two pixel inset from the cell's top-left corner.
                if (((DataGridView)sender).Rows[e.RowIndex].Cells[2].Value.ToString() == "Not Used")
                {
                    if (e.Value != null)
                        e.Graphics.DrawString(strInput, e.CellStyle.Font,
                            Brushes.Gray, e.CellBounds.X + 2,
                            e.CellBounds.Y + 2, StringFormat.GenericDefault);
                }
                else
                {
                    if (e.Value != null)
                        e.Graphics.DrawString(strInput, e.CellStyle.Font,
                            Brushes.Black, e.CellBounds.X + 2,
                            e.CellBounds.Y + 2, StringFormat.GenericDefault);
                }
            }
            e.Handled = true;
        }

        /// <summary>
        /// A single click on a combo box column opens its drop-down at once instead of needing a
        /// second click.
        /// </summary>
        private void CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
                ((ComboBox)((DataGridView)sender).EditingControl).DroppedDown = true;
        }

        /// <summary>
        /// Creates one segment row for every TCU from 1 to const_max_tcu and every segment from 1
        /// to max_seg_count, but only when the table is empty.
        /// </summary>
        private void fillSegments(DataTable dt)
        {
            if (dt.Rows.Count > 0) return;

            for (byte tcu = 1; tcu <= pars.const_max_tcu; tcu++)
                for (byte seg = 1; seg <= pars.max_seg_count; seg++)
                {
                    DS.segmentsRow row = (DS.segmentsRow)dt.NewRow();
                    // The id packs both numbers, so TCU 3, segment 7 gives 307; ids stay distinct
                    // only while max_seg_count is below 100.
                    row.id = tcu * 100 + seg;
                    row.tcu_no = tcu;
                    row.seg_no = seg;
                    dt.Rows.Add(row);
                }
        }

        /// <summary>
        /// Tying each bound to the other control's value keeps the first TCU never above the last,
        /// then recalculates the segment view.
        /// </summary>
        private void tcu_range_changed(object sender, EventArgs e)
        {
            num_tcu_first.Maximum = num_tcu_last.Value;
            num_tcu_last.Minimum = num_tcu_first.Value;
            calcSegments();
        }

        /// <summary>
        /// changing segmente view
        /// </summary>
        private void check_leere_seg_CheckedChanged(object sender, EventArgs e)
        {
            // The setting is saved only when the user changed the box, i.e. the sender has focus;
            // programmatic calls, including those with a null sender, only refresh the views.
            if (sender != null && ((Control)sender).Focused)
            {
                Settings.Default.showEmptySegs = check_leere_seg.Checked;
                Settings.Default.Save();
            }
            calcSegments();
            // An open map is told whether empty segments are shown.
            if (map != null) map.setShowAll(check_leere_seg.Checked);
        }

        private void beendenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The form closes only if saveChanges returns OK.
            if (saveChanges() == DialogResult.OK)
                this.Close();
        }

        private void menuText_Click(object sender, EventArgs e)
        {
            // Pending edits in the segment grid are committed before the text box is cleared and
            // focused.
            grid_segments.EndEdit();
            ((ToolStripTextBox)sender).Text = "";
            ((ToolStripTextBox)sender).Focus();
        }

        /// <summary>
        /// Neue Block-Tabelle mit Inhalt füllen
        /// </summary>
        private void fillBlockTable()
        {
            // An empty block table gets 64 rows numbered 1 to 64 with default values; a table that
            // already has rows is left untouched.
            if (dSet.block.Rows.Count == 0)
            {
                for (byte i = 1; i <= 64; i++)
                    dSet.block.Rows.Add(new object[] { i, 0, "0x0000", "0b00000000 00000000", "" });
            }
        }

        /// <summary>
        /// Replaces the current project with a new one after offering to save changes. Cancelling
        /// the password dialog only aborts when the following question is not answered with Yes.
        /// </summary>
        private void newProject(bool withDlg)
        {
            if (saveChanges() != DialogResult.OK) return;
            DS newSet = new DS();
            if (withDlg)
            {
                FormChangePW changePWdlg = new FormChangePW(newSet);
                if (DialogResult.OK != changePWdlg.ShowDialog())
                    if (DialogResult.Yes != CLang.MsgDlg("dlg_0019", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null))
                        return;
            }
            // The new data set, simulator data set and data bindings are swapped in before tabs
            // are closed and pars reset to defaults.
            dSet = newSet;
            ds_simu = new SPS_Simu.DSet();
            setDataSources();

            editing = true;
            closeTabs();
            pars = new S_params();
            // A new project starts at user level 1.
            userLvl = 1;

            // The title shows the new project name, and the embedded assignment clears xmlfile in
            // the same expression.
            this.Text = "iDM-TelsaLix - " + pars.prj_name + " (" + (xmlfile = string.Empty) + ")";

            // Only culture "de-DE" loads the German default tables; every other culture gets the
            // English ones.
            switch (Thread.CurrentThread.CurrentCulture.ToString())
            {
                case "de-DE":
                    dSet.ReadXml(new StringReader(Resources.defaultTables_de_DE));
                    break;
                default:
                    dSet.ReadXml(new StringReader(Resources.defaultTables_en_GB));
                    break;
            }
            // editProject runs the shared rebuild, showing the project dialog only when withDlg is
            // true.
            editProject(withDlg);
            editing = false;
        }

        private void menu_new_project_Click(object sender, EventArgs e)
        {
            mapClose();
            // An active connection is closed through the connect button before the project is
            // replaced.
            if (adsStatus == ADS_CONNECTED) btn_connect.PerformClick();
            newProject(true);
        }

        /// <summary>
        /// Asks for an .idm file and opens it; errors from openProject are written to the console
        /// in red.
        /// </summary>
        public void menu_open_project_Click(object sender, EventArgs e)
        {
            mapClose();
            if (adsStatus == ADS_CONNECTED) btn_connect.PerformClick();
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "iDM Files | *.idm";
            // With no current file the dialog starts at the most recent list entry; otherwise at
            // the current file, but only if the recent list is not empty.
            if (xmlfile == string.Empty && mruMenu.GetFiles().Length != 0)
            {
                fdlg.InitialDirectory = Path.GetDirectoryName(mruMenu.GetFileAt(0));
                fdlg.FileName = Path.GetFileName(mruMenu.GetFileAt(0));
            }
            else if (mruMenu.GetFiles().Length != 0)
            {
                fdlg.InitialDirectory = Path.GetDirectoryName(xmlfile);
                fdlg.FileName = Path.GetFileName(xmlfile);
            }
            if (fdlg.ShowDialog() == DialogResult.OK)
                try
                {
                    openProject(fdlg.FileName);
                }
                catch (Exception ex)
                { consoleWrite("msg_0000", new object[] { ex.Message + " cid=0x0107" }, Color.Red, true, true); }
        }

        /// <summary>
        /// Each step has its own try block, so a failure is shown in a message box and the
        /// following steps still run: add to the recent list, save that list to the registry,
        /// handle it as recent entry 0, refresh the CRC tables.
        /// </summary>
        public void openProject(string filename)
        {
            try { mruMenu.AddFile(filename); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            try { mruMenu.SaveToRegistry(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            try { OnMruFile(0, filename); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            try { refreshCRCTables(); }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Sets enabled state, icons and texts of menus and buttons from the connection state, user
        /// rights and project data.
        /// </summary>
        private void set_buttons()
        {
            this.tabControl1.Enabled = true;
            menu_from_idm.Enabled = btn_from_idm.Enabled = (adsStatus == ADS_CONNECTED);

            // Only tabs whose tabIndex is above 0 get the vehicle list and connection state.
            foreach (TableTab t in tabs)
            {
                if (t.tabParams.tabIndex > 0) t.setVehList(adsStatus == ADS_CONNECTED, vehList);
            }

            // restart-buttons
            bool cndDL = (adsStatus == ADS_CONNECTED && Rights.can(userLvl, Rights.download, dSet));

            // Download and both restart menus require a connection plus the download right.
            btn_to_idm.Enabled = menu_to_idm.Enabled = (adsStatus == ADS_CONNECTED && Rights.can(userLvl, Rights.download, dSet));
            ToolStripMenuItem mrt = menu_restart_tcrt;
            ToolStripMenuItem mrm = menu_restart_mcu;
            mrt.Enabled = mrm.Enabled = cndDL;

            btn_compare_segs.Enabled = menu_compare_segments.Enabled = (adsStatus == ADS_CONNECTED);
            Button bc = btn_connect;
            ToolStripMenuItem mc = menu_connect;
            {   Image img = ((adsStatus == ADS_CONNECTED) ? Resources.not_connected_icon_24 : Resources.connect_icon_24);
                bc.Image = img;
                mc.Image = img;
            }
            menu_connect.Text = (adsStatus == ADS_CONNECTED) ? CLang.getCaptionStrings("FormSPS_menu_disconnect", null) : CLang.getCaptionStrings("FormSPS_menu_connect", null);
            menu_login.Enabled = menu_change_password.Enabled = (userLvl > 0);
            menu_edit_users.Enabled = Rights.can(userLvl, Rights.user_edit, dSet);
            // The settings edit the table definitions of a project: none before New, Open or Upload.
            menu_options_project.Enabled = btn_options_project.Enabled = (Rights.can(userLvl, Rights.prj_edit, dSet)) && dSet.table_defs.Rows.Count > 0;
            menu_prj_key.Enabled = Rights.can(userLvl, Rights.prj_code, dSet);
            menu_import_dxf.Enabled = menu_user.Enabled = true;
            menu_save_project.Enabled = btn_save_project.Enabled = menu_save_project_as.Enabled = true;
            menu_import.Enabled = Rights.can(userLvl, Rights.plant_edit, dSet);
            // This second assignment overrides the one made above and also requires crcRow to be
            // set.
            menu_compare_segments.Enabled = (adsStatus == ADS_CONNECTED && crcRow != null);
            // The simulator menu depends only on the first SPS slot being enabled plus the
            // matching right.
            menu_sps_simu.Enabled = (pars.spsn[0].enabled && Rights.can(userLvl, Rights.acyclis_srv, dSet));
            btn_connect.Enabled = menu_connect.Enabled = true;
            menu_show_map.Enabled = btn_show_map.Enabled = true;
        }

        /// <summary>
        /// create new ads object
        /// </summary>
        public void ads_connect()
        {
            C_ads tmpAds = ads;
            Boolean is_open = ads.open(pars, null);
            // only set adsStatus when it refers to the right ads object
            if (tmpAds == ads)
            {
                if (!is_open)
                {
                    ConsoleWrite cw = new ConsoleWrite(consoleWrite);
                    // Console output goes through Invoke because this method does not run on the
                    // UI thread.
                    this.Invoke(cw, "msg_0000", new object[] { C_ads.adsFault }, Color.Red, true, false);
                    bAdsConnectionEnabled = false;
                }
                adsThreadDone = true;
            }
            else if (is_open) tmpAds.close();
        }

        /// <summary>
        /// Toggles the connection: when enabled it closes the link; otherwise it builds a new ads
        /// object and connects it in the background.
        /// </summary>
        public void menu_connect_Click(object sender, EventArgs e)
        {
            showFCSchanges = true;
            if (bAdsConnectionEnabled)
            {
                ton_connection.Stop();
                try
                {
                    // A running live view on the map is stopped before the connection is closed.
                    if (map != null && map.Visible) map.btn_live_stop.PerformClick();
                    ads.close();
                    adsStatus = ADS_NOT_CONNECTED;
                    setAdsStatus();
                }
                catch (Exception ex)
                { consoleWrite("msg_0000", new object[] { ex.Message + " cid=0x0108" }, Color.Red, true, true); }

                bAdsConnectionEnabled = false;
            }
            else
            {
                // The status stays not-compatible and adsStatusNew is -1 until the background
                // thread reports a result.
                adsThreadDone = true;
                adsStatusNew = -1;
                adsStatus = ADS_NOT_COMPATIBLE;
                setAdsStatus();

                // imexport and the fault list are created anew so they use the new ads object.
                ads = new C_ads(pars);
                imexport = new ImExport(new ConsoleWrite(consoleWrite), ads, pars);
                stoerlisteRenew();
                new Thread(new ThreadStart(this.ads_connect)) { Priority = ThreadPriority.Highest }.Start();
                bAdsConnectionEnabled = true;
                // After starting the connect thread, the UI thread sleeps 100 ms.
                Thread.Sleep(100);
            }
            ton_connection.Start();
        }

        private void stoerlisteRenew()
        {
            if (stoerliste != null && stoerliste.Visible) stoerliste.Close();
            stoerliste = new Stoerliste(ads, dSet);
        }

        /// <summary>
        /// write parameters to MCU
        /// </summary>
        public void menu_to_idm_Click(object sender, EventArgs e)
        {
            if (!ads.connected())
            {
                CLang.MsgDlg("dlg_0004", null, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
                consoleWrite("msg_0007", null, Color.Red, true, true);
                return;
            }

            FormPrjKey pkdlg = new FormPrjKey(ads, new ConsoleWrite(consoleWrite), pars);
            // redownlaod
            if (!pkdlg.compare_codes())
            {
                CLang.MsgDlg("dlg_0014", null, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
                consoleWrite("msg_0008", null, Color.Red, true, true);
                if (DialogResult.OK != pkdlg.ShowDialog())
                    return;
            }
            refreshALLCRCs();
            // Any table with tabIndex 21 to 28 whose controller CRC differs from the PC CRC
            // requires a reorganisation.
            bool must_reorganize = dSet.tables_crc.Select("crc_mcu <> crc_pc and tabIndex > 20 and tabIndex < 29 ").Length != 0;
            S_params pp = new S_params();
            pp = imexport.paramsFromMCU(dSet, pp);
            bool must_reset = false;
            // For SPS slots 0 to 3 a disabled slot is expected to have an empty IP; any difference
            // in IP, either port or block flag sets must_reset. A slot disabled on the PC but
            // holding an IP on the controller triggers a reset.
            for (int ix = 0; ix < 4; ix++)
            {
                var ip = (pars.spsn[ix].enabled) ? pars.spsn[ix].ip : "";
                must_reset |= pp.spsn[ix].ip != ip
                    || pp.spsn[ix].port_cycl != pars.spsn[ix].port_cycl
                    || pp.spsn[ix].port_acycl != pars.spsn[ix].port_acycl
                    || pp.spsn[ix].block != pars.spsn[ix].block;
            }
            // A changed TCU range also requires reorganisation.
            must_reorganize |= pp.tcu_min != pars.tcu_min || pp.tcu_max != pars.tcu_max;

            dSet.segments.AcceptChanges();
            ushort seg_diff_cnt, seg_err_cnt, seg_empty_cnt;
            seg_diff_cnt = seg_err_cnt = seg_empty_cnt = 0;
            // test_project fills the three counters; any error blocks the download, while
            // differences only need a confirmation further down.
            test_project(ref seg_err_cnt, ref seg_diff_cnt, ref seg_empty_cnt);
            if (seg_err_cnt > 0)
            {
                CLang.MsgDlg("dlg_0015", null, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
                return;
            }

            DS.tcuDataTable tcu = new DS.tcuDataTable();
            DS.fzDataTable fz = new DS.fzDataTable();
            bool wrongFz = false;
            imexport.fzDataFromMCU(tcu, fz);
            // The download stops if any vehicle number read from the controller is above
            // max_veh_no.
            foreach (DS.fzRow f in fz.Rows) wrongFz |= f.fz_no > pars.max_veh_no;
            if (wrongFz)
            {
                CLang.MsgDlg("dlg_0065", null, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
                return;
            }

            if (seg_diff_cnt > 0 && DialogResult.Yes != CLang.MsgDlg("dlg_0016", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null)) return;

            // The confirmation shown depends on the block flag of SPS slot 1.
            if ((pars.spsn[1]).block)
            {
                if (DialogResult.Yes != CLang.MsgDlg("dlg_0063", null, MessageBoxButtons.YesNo, MessageBoxIcon.Error, null))
                    return;
            }
            else
            {
                if (DialogResult.Yes != CLang.MsgDlg("dlg_0017", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null))
                    return;
            }

            // Open SPS connections are closed only when a reset will follow.
            if (sps != null & must_reset) sps.closeConnections("cid=010A");
            mcu_download(true, must_reorganize, must_reset);
            ton_crc_Tick(10, null);
        }

        /// <summary>
        /// parameters to MCU
        /// </summary>
        /// <param name="showDlg"></param>
        public void mcu_download(bool showDlg, bool must_reorganize, bool must_reset)
        {
            ton_connection.Stop();
            // Segmentdaten an die TCUs senden
            pb_status.Maximum = pars.tcu_max * 84;
            imexport.SegsToMCU(dSet, pb_status, false, pars);
            pb_status.Maximum = 8;
            pb_status.Value = 1;
            imexport.paramsToMCU(dSet, pars);
            pb_status.PerformStep();
            imexport.tabledefsToMCU(dSet);
            pb_status.PerformStep();
            imexport.tables_0_ToMCU(dSet, pars);
            pb_status.PerformStep();
            imexport.tables1_20ToMCU(dSet, false, pars);
            pb_status.PerformStep();
            imexport.tables21_28ToMCU(dSet, false, pars);
            pb_status.PerformStep();
            imexport.tables29_32ToMCU(dSet, false, pars);
            pb_status.PerformStep();
            pb_status.PerformStep();
            imexport.BlocksToMCU(dSet, false, pars);

            // reset sps if ip-adress of sps was set/unset
            if (must_reset)
                imexport.ads.writeCMD((ushort)0x4B00); // restart pc with 5sec timeout
            else if (must_reorganize)
                imexport.ads.writeCMD((ushort)0x6300); // restart pc after store-command
            else
                imexport.ads.writeCMD((ushort)0x4300); // store data to mcu

            pb_status.Value = 0;
           
            if (showDlg)
                CLang.MsgDlg("dlg_0020", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, null);

            consoleWrite("msg_0009", null, Color.Black, true, true);
            ton_connection.Start();
            imexport.downloaded = 4;
        }

        /// <summary>
        /// replace PC data with MCU data
        /// </summary>
        public void menu_from_idm_Click(object sender, EventArgs e)
        {
            if (!ads.connected())
            {
                CLang.MsgDlg("dlg_0004", null, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
                consoleWrite("msg_0007", null, Color.Red, true, true);
                return;
            }
            if (DialogResult.Yes != CLang.MsgDlg("dlg_0021", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null))
                return;

            // MCU Daten einlesen            
            ton_connection.Stop();
            if (saveChanges() != DialogResult.OK)
            {
                // If saving is cancelled, the timer is restarted before returning so polling
                // resumes.
                ton_connection.Start();
                return;
            }
            mapClose();
            
            lbl_status.Text = "Load parameters ...";

            // The connection settings are saved here because paramsFromMCU overwrites pars;
            // restoring them keeps the link pointing at the same target.
            string amsId = pars.ads_amsId;
            ushort port = pars.ads_port;
            string wcf_ip = pars.ads_wcf_ip;
            ushort port_wcf = pars.ads_port_wcf;
            bool wcftunnel = pars.ads_mode;

            closeTabs();
            pb_status.Maximum = 5;
            pb_status.Value = 0;
            pb_status.Step = 5;
            pars = imexport.paramsFromMCU(dSet, pars);
            pars.ads_amsId = amsId;
            pars.ads_port = port;
            pars.ads_wcf_ip = wcf_ip;
            pars.ads_port_wcf = port_wcf;
            pars.ads_mode = wcftunnel;

            pb_status.Maximum = pars.tcu_max;// Maximum neu setzen wegen Segmentdaten
            // Table definitions are read before editProject so the rebuilt tabs and CRC tables
            // match the controller's definitions before segments and table values are loaded.
            imexport.tabledefsFromMCU(dSet, false);    
            editProject();
            pb_status.PerformStep();
            lbl_status.Text = "Load segments ...";
            // Setting the last TCU equal to the first narrows the range, and it is widened again
            // by resetting the first TCU to its minimum.
            num_tcu_last.Value = num_tcu_first.Value;
            imexport.SegsFromMCU(dSet, pb_status, false);
            pb_status.PerformStep();
            lbl_status.Text = "Load tables ...";
            imexport.tables1_20FromMCU(dSet, false, pars);
            pb_status.PerformStep();
            imexport.tables21_28FromMCU(dSet, false, pars);
            pb_status.PerformStep();
            imexport.tables29_32FromMCU(dSet, false, pars);
            pb_status.PerformStep();
            imexport.BlocksFromMCU(dSet, false, pars);
            pb_status.Value = 0;

            num_tcu_first.Value = num_tcu_first.Minimum;
            
            CLang.MsgDlg("dlg_0022", null, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, null);
           
            consoleWrite("msg_0010", null, Color.Green, true, true);
            // The project is marked changed so the loaded data counts as unsaved, while
            // AcceptChanges keeps loaded segment rows from appearing as edits.
            pars.changed = true;
            dSet.segments.AcceptChanges();
            ton_crc_Tick(8, null);
            // The CRC grids are repainted so mismatch highlighting reflects the new data.
            grid_crc_parameter.Refresh();
            grid_fcs_simple.Refresh();
            grid_fcs_tcu.Refresh();
            grid_fcs_type.Refresh();
            ton_connection.Start();
        }

        private void menu_options_project_Click(object sender, EventArgs e)
        {
            mapClose();
            editProject(true);
        }

        private void btn_mouseEnter(object sender, EventArgs e)
        {
            // The connect button shows the menu text because that text reflects the current
            // connection state.
            if (((Button)sender).Name == "btn_connect") { lbl_status.Text = menu_connect.Text; return; }
            // The caption key is the button name with "btn" replaced, so "btn_save_project"
            // becomes "FormTabellen_menu_save_project".
            string captionID = ((Button)sender).Name.Replace("btn", "FormTabellen_menu");
            lbl_status.Text = CLang.getCaptionStrings(captionID, null);
        }

        private void btn_mouseLeave(object sender, EventArgs e)
        {
            lbl_status.Text = "";
        }

        /// <summary>
        /// Builds a DataTable.Select filter for all tables whose definition references column
        /// colNo, returning those definitions through defRows. The fixed leading clause lets every
        /// table clause be appended with " or ". Tables with tab_id 29 or more must match the
        /// selected vehicle type exactly, the others fz_type 0; in both cases the TCU must be the
        /// selected one or 0.
        /// </summary>
        private string selectString(int colNo, ref DS.table_defsRow[] defRows)
        {
            string wString = "tabIndex = 99";
            defRows = (DS.table_defsRow[])dSet.table_defs.Select("ref_column = " + colNo);
            foreach (DS.table_defsRow cRow in defRows)
            {
                if (cRow.tab_id >= 29)
                    wString += " or ( " + cRow["tab_id"] + " = tabIndex and fz_type = " + cb_fz_type.Text +
                        " and ( tcu_no = " + cb_tcu_no.Text + " or tcu_no = 0 ))";
                else
                    wString += " or ( " + cRow["tab_id"] + " = tabIndex and ( fz_type = 0 ) and ( tcu_no = " +
                        cb_tcu_no.Text + " or tcu_no = 0 ))";
            }
            // tab_group_len counts the nonzero bytes1 to bytes10 fields of the first matching
            // definition; getHint uses it as its row count, so selectString must run first.
            tab_group_len = 0;
            if (defRows.Length > 0)
                for (int i = 1; i <= 10; i++)
                    if (DRAVIVIO.parse2int(defRows[0]["bytes"+i])!=0)
                        tab_group_len++;
            return wString;
        }

        /// <summary>
        /// Returns a text hint for entry number value, one tab-separated line per row up to
        /// tab_group_len, or an empty string when no definitions are given or value is below 1.
        /// </summary>
        private string getHint(int value, DataRow[] defRows)
        {
            if (defRows.Length == 0 || value<1) return "";

            string wString = "nr = " + value + " and ( tabIndex = 99";

            // Unlike selectString, every table here accepts either the selected vehicle type or
            // type 0.
            foreach (DataRow cRow in defRows)
                wString += " or ( " + cRow["tab_id"] + " = tabIndex and ( fz_type = " + cb_fz_type.Text + " or fz_type = 0 ) and ( tcu_no = " +
                    cb_tcu_no.Text + " or tcu_no = 0 ))";
            wString += ")";

            DataRow[] rows = dSet.data.Select(wString);

            wString = "";
            // Lines are produced only if at least tab_group_len rows match; with tab_group_len 2
            // and three rows found, the first two rows give two lines, with one row found the
            // result is empty.
            if (rows.Length >= tab_group_len)
                for (int i = 0; i < tab_group_len; i++)
                {
                    DataRow row = rows[i];
                    wString += value + "\t" + row["description"] + "\t" + row["value_dec"] + "\t" + row["value_hex"] + "\t" + row["value_bin"] + Environment.NewLine;
                }
            return wString;
        }
    }
}
