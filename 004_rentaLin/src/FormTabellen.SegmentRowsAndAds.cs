/*
 * Edits the segments table and runs the periodic device connection cycle, along with several menu
 * handlers. A segment is cleared by resetting its row to column defaults while keeping its id,
 * tcu_no and seg_no. Paste copies the rows held in dSCopy into consecutive ids from the selected
 * row, and can first move occupied rows behind them; CSegment snapshots in segstemp then record
 * old and new ids for relinking neighbours. The connection cycle alternates between
 * ton_connection_Tick on the UI thread and ceckConectionReadCRC on a worker thread. The worker
 * fills crcThreadTable, vehList, adsThreadData and adsStatusNew, then sets adsThreadDone; a later
 * tick merges these into dSet and the display and starts the next run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using dravivio;
using altadex;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Threading;
using SPS_Simu;
using System.ServiceModel;
namespace rentaLin
{
    public partial class FormTabellen : Form
    {

        private void deleteSegRows(DS dS, List<ushort> ids)
        {
            dS.segments.NewRow();
            dS.segments.AcceptChanges();
            // Each id is cleared in dSet.segments through deleteSegRow(int), which also strips bit
            // 0x8000 from the id before using it.
            foreach (ushort x in ids)
            {
                deleteSegRow(x);
            }
        }         

        internal void deleteSegRow(DS.segmentsRow dst)
        {
            // A fresh row carries only the table's column defaults, so copying its values over dst
            // wipes every column except the three set below.
            DS.segmentsRow row = dSet.segments.NewsegmentsRow();
            if (dst == null) return;
            // Bit 15 is masked off the stored id, so 0x8005 is written back as 5.
            row["id"] = dst.id & ~0x8000;
            row["tcu_no"] = (dst.tcu_no);
            row["seg_no"] = (dst.seg_no);
            dst.ItemArray = (object[])row.ItemArray.Clone();
        }

        private void deleteSegRow(int id)
        {
            DS.segmentsRow row = dSet.segments.NewsegmentsRow();
            // The lookup uses the id with bit 0x8000 cleared, so both 0x8005 and 5 find the row
            // keyed 5; an unknown id leaves the table unchanged.
            DS.segmentsRow foundRow = dSet.segments.FindByid(id & ~0x8000);
            if (foundRow == null) return;
            row["id"] = id & ~0x8000;
            row["tcu_no"] = foundRow.tcu_no;
            row["seg_no"] = foundRow.seg_no;
            foundRow.ItemArray = (object[])row.ItemArray.Clone();
        }

        private bool is_empty_seg(DataRow r)
        {
            // A segment counts as empty when either bound parses to 0, not only when both do.
            return (DRAVIVIO.parse2uint(r["start"])==0) || (DRAVIVIO.parse2uint(r["end"]) == 0);
        }

       
        private void copy_seg(DS.segmentsRow src, DS.segmentsRow dst)
        {
            CSegment srcSeg;
            // This finds the pre-paste snapshot of the source segment, if one was taken, so its
            // new id can be recorded below.
            srcSeg = segstemp.FirstOrDefault(x => x != null && x.ID_old == src.id);

            DataRow n = dSet.segments.NewRow();
            // All values come from src, but the three lines below restore dst's own tcu_no, seg_no
            // and id, so the target row keeps its place and key.
            n.ItemArray = (object[])src.ItemArray.Clone();
            n["tcu_no"] = DRAVIVIO.parse2uint(dst.tcu_no);
            n["seg_no"] = DRAVIVIO.parse2uint(dst.seg_no);
            n["id"] = DRAVIVIO.parse2ushort(dst.id);
            dst.ItemArray = (object[])n.ItemArray.Clone();
            // Stores the target id as ID_new on the snapshot. The reSetNeighbors pass in
            // btn_insert_segs_Click receives these snapshots after all copies are done.
            if (srcSeg != null) srcSeg.ID_new = (ushort)dst.id;
        }

        private bool get_free_segs(byte tcu_no, byte start_seg, byte count, out DS rest)
        {
            bool ok = false;
            rest = new DS();
            // Succeeds when the TCU has at least count unused rows (start = 0 and end = 0) between
            // start_seg and pars.act_seg_count. On failure, rest stays empty and nothing is
            // changed.
            if((ok = dSet.segments.Select("tcu_no = " + tcu_no + " and seg_no >= " + start_seg + " and seg_no <= "+pars.act_seg_count+" and start = 0 and end = 0").Length >= count))
            {
                // Occupied rows in the same range are copied into rest in id order and then
                // cleared, so insertRows can rewrite them after the pasted block.
                foreach(DS.segmentsRow row in dSet.segments.Select("tcu_no = " + tcu_no + " and seg_no >= " + start_seg + " and seg_no <= " + pars.act_seg_count + " and start > 0 and end > 0", "id asc"))
                {
                    rest.segments.ImportRow(row);
                    deleteSegRow(row);
                }
            }
            return ok;
        }

        private void btn_insert_segs_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count == 0)
            {
                CLang.MsgDlg("dlg_0023", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            int startId;
            // startId is the id of the first selected row, and the pasted rows fill ids from here
            // upward.
            startId = DRAVIVIO.parse2int(grid_segments.SelectedRows[0].Cells[fid.Index].Value);
            int nSegs = dSCopy.segments.Rows.Count;

            // The dialog shows the target id range, e.g. startId 40 with 3 rows gives 40 to 42.
            // Yes pastes with shifting, No overwrites in place, and any other answer aborts.
            DialogResult result = CLang.MsgDlg("dlg_0048", new object[] { startId, startId + nSegs - 1 }, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result != DialogResult.Yes && result != DialogResult.No) return;

            DRAVIVIO.parse2byte(dSCopy.segments.Rows[0]["tcu_no"]);
            byte tcu2 = DRAVIVIO.parse2byte(grid_segments.SelectedRows[0].Cells[ftcu_no.Index].Value);
            byte seg2 = DRAVIVIO.parse2byte(grid_segments.SelectedRows[0].Cells[fseg_no.Index].Value);

            // Snapshots every occupied segment of the configured TCU range before any change, so
            // copy_seg can match old ids and reSetNeighbors can relink them.
            DataRow[] allSegs = dSet.segments.Select("tcu_no >= " + pars.tcu_min
               + " and tcu_no <= " + pars.tcu_max
               + " and start > 0 and end > 0", "id ASC");
            segstemp.Clear();
            foreach (DS.segmentsRow row in allSegs)
            {
                segstemp.Add(new CSegment(row, false));
            }
            // Accepting here makes this state the baseline that RejectChanges returns to if the
            // free-row check fails below.
            dSet.segments.AcceptChanges();
            btn_undo.Enabled = false;

            // For a cut, the source rows are cleared first, so their slots count as free in
            // get_free_segs.
            if (cut_not_copy)
            {
                foreach (DS.segmentsRow row in dSCopy.segments.Rows)
                {
                    deleteSegRow(row.id);
                }
            }
            DS rest = new DS();
            // get_free_segs runs only for Yes. With No, no rows are moved and rest stays empty, so
            // the paste overwrites whatever occupies the target ids.
            if (result == DialogResult.Yes && !get_free_segs(tcu2, seg2, (byte)dSCopy.segments.Rows.Count, out rest))
            {
                CLang.MsgDlg("dlg_0040", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                dSet.segments.RejectChanges();
                return;
            }
            // startId is passed by reference, so rest continues where the pasted block ended.
            // Pasting 3 rows at 40 fills 40 to 42, and the moved rows begin at 43.
            insertRows(dSCopy, ref startId);
            insertRows(rest, ref startId);

            // Each snapshot receives the live table together with an unchanged copy of it.
            DataTable copy = dSet.segments.Copy();            
            foreach (CSegment seg in segstemp)
            {
                if (seg != null) seg.reSetNeighbors(dSet.segments, copy); 
            }            

            if (grid_segments.SelectedRows.Count > 0)
            {
                // Scrolls so the selected row sits near the middle of the view. Index 100 with 20
                // visible rows gives first row 90; results below zero become 0.
                int newFirst = grid_segments.SelectedRows[0].Index - grid_segments.DisplayedRowCount(true) / 2;
                grid_segments.FirstDisplayedScrollingRowIndex = newFirst >= 0 ? newFirst : 0;
            }
            btn_insert_segs.Enabled = false;
            // to force a repaint
            grid_segments.Refresh();
            if (map != null) map.Rebuild();
            btn_undo.Enabled = true;
        }

        private void insertRows(DS source, ref int actId)
        {
            // An empty filter selects every row, sorted by id so source order matches target
            // order.
            foreach (DataRow row2copy in source.segments.Select("", "id ASC"))
            {
                // actId advances even when no row has that key, so a gap in the ids skips a source
                // row instead of shifting the rest.
                DataRow replaceRow = dSet.segments.Rows.Find(actId++);
                if (replaceRow != null) copy_seg((DS.segmentsRow)row2copy, (DS.segmentsRow)replaceRow);
            }
        }

        private void tabControl1_Selecting(object sender, TabControlCancelEventArgs e)
        {
            // The assignment makes the segment menu enabled only while tab 1 is being selected.
            if (menu_segments.Enabled = (e.TabPageIndex == 1))
            {
                panel_fill.SwitchStatus(false, true);
                panel_segmente.SwitchStatus(false, true);
            }

            if (e.TabPageIndex == 0)
            {
                refreshALLCRCs();
                cb_tcu_no_SelectionChangeCommitted(null, null);
                ton_crc_Tick(5, null);
            }
            // Pages below the offset (2 with the block table hidden, otherwise 3) are fixed tabs
            // with no TableTab behind them.
            if (e.TabPageIndex < (pars.hideBlocktable ? 2 : 3))
            {
                return;
            }

            // Pages from the offset on map to tabs in order. With the offset 3, page 4 uses
            // tabs[1].
            TableTab tab = tabs[e.TabPageIndex - (pars.hideBlocktable ? 2 : 3)];

            if (e.TabPageIndex > 1)
            {
                // The tab takes the TCU and vehicle type currently chosen in the combo boxes
                // before requesting its vehicle table.
                tab.tabParams.act_tcu = DRAVIVIO.parse2byte(cb_tcu_no.Text);
                tab.tabParams.fzType = DRAVIVIO.parse2byte(cb_fz_type.Text);
                tab.requestVehTab();

                tab.onActivated(adsStatus == ADS_CONNECTED);
            }
        }

        

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog title is the product name plus " v" and the product version.
            FormAbout about = new FormAbout(Application.ProductName + " v" + Application.ProductVersion, this.Icon);
            about.ShowDialog();
        }
        
        private byte[] ToByteArray(object source)
        {
            var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (var stream = new MemoryStream())
            {
                formatter.Serialize(stream, source);
                return stream.ToArray();
            }
        }

       

        private void uDPDatenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormUDP udp = new FormUDP();
            udp.Show();
        }

        private void neuAnmeldenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // After a new login, the user level is refreshed first, because the buttons and the
            // reloaded tabs are set up from it.
            userLvl = login();
            set_buttons();
            loadTabs(false);
        }

        private void benutzerverwaltungToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormBenutzer benut = new FormBenutzer(dSet, consoleWrite);
            // The dialog is modal, and the buttons are refreshed only after it closes.
            benut.ShowDialog(this);
            set_buttons();
        }

        private void setAdsStatus()
        {
            // The label target depends on the connection mode: in WCF mode it is the WCF address
            // and port, otherwise the ADS route id and port.
            string amsId = (pars.ads_mode ? "WCF " + pars.ads_wcf_ip + ":" + pars.ads_port_wcf : "ADS Route " + pars.ads_amsId + ":" + pars.ads_port);
           
            switch (adsStatus)
            {
                case ADS_NOT_CONNECTED:
                    btn_ads_icon.BackColor = Color.Red;
                    lbl_ads.Text = CLang.getMsgStrings("msg_0011", amsId);
                    // Console lines are written only when the status differs from the one last
                    // shown, so repeated timer ticks do not log the same state again.
                    if (adsStatusDisplayed != adsStatus) consoleWrite("msg_0011", new object[] { amsId }, Color.Black);
                    btn_ads_icon.Image = Properties.Resources.disconnected_icon_24;
                    set_buttons();
                    imexport.version_act = 0;
                    break;
                case ADS_CONNECTED:
                    // The connected state is only displayed while the connection is enabled;
                    // otherwise the display is left unchanged.
                    if (bAdsConnectionEnabled)
                    {
                        Color tmpOldColor = btn_ads_icon.BackColor;
                        btn_ads_icon.BackColor = Color.Green;
                        btn_ads_icon.Image = Properties.Resources.connected_icon__24;
                        lbl_ads.Text = CLang.getMsgStrings("msg_0012", amsId) + "     MCU v" + imexport.version_str + " " + imexport.bv;
                        if (adsStatusDisplayed != adsStatus)
                        {
                            adsStatusDisplayed = adsStatus;
                            consoleWrite("msg_0012", new object[] { amsId }, Color.Green);
                            // The row with every key 0 holds the project-wide checksums compared
                            // between PC and MCU.
                            DataRow[] foundCRC = dSet.tables_crc.Select("tcu_no = 0 AND fz_type = 0 and tabIndex = 0 and id = 0");
                            if (foundCRC.Length > 0)
                            {
                                DS.tables_crcRow crc = (DS.tables_crcRow)foundCRC[0];
                                // A mismatch in either checksum pair triggers the warning, unless
                                // isChild is set.
                                bool showWarning = (crc.crc_pc != crc.crc_mcu || crc.scrc_pc != crc.scrc_mcu) && !isChild;
                                if (showWarning)
                                {
                                    // Tab 0 is selected before the warning opens.
                                    tabControl1.SelectedIndex = 0;
                                    CLang.MsgDlg("dlg_0053", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                                }
                                else if (tmpOldColor != Color.Green && tabControl1.SelectedIndex >= (pars.hideBlocktable ? 2 : 3))
                                    tabs[tabControl1.SelectedIndex - (pars.hideBlocktable ? 2 : 3)].onActivated(true);
                            }
                        }
                        set_buttons();
                    }
                    break;
                case ADS_NOT_COMPATIBLE:
                    btn_ads_icon.BackColor = Color.Yellow;
                    btn_ads_icon.Image = Properties.Resources.disconnected_icon_24;
                    lbl_ads.Text = CLang.getMsgStrings("msg_0013", amsId);
                    if (adsStatusDisplayed != adsStatus) consoleWrite("msg_0013", new object[] { amsId }, Color.Black);
                    set_buttons();
                    break;
                case ADS_CONNECTION_TIMEOUT:
                    // A timeout disables the connection, so ceckConectionReadCRC returns at once
                    // until the connection is enabled again.
                    bAdsConnectionEnabled = false;
                    btn_ads_icon.BackColor = Color.Red;
                    lbl_ads.Text = CLang.getMsgStrings("msg_0014", amsId);
                    if (adsStatusDisplayed != adsStatus) consoleWrite("msg_0014", new object[] { amsId }, Color.Red);
                    btn_ads_icon.Image = Properties.Resources.disconnected_icon_24;
                    set_buttons();
                    imexport.version_act = 0;
                    break;
                case ADS_CONNECTION_ERROR:
                    bAdsConnectionEnabled = false;
                    btn_ads_icon.BackColor = Color.Red;
                    lbl_ads.Text = CLang.getMsgStrings("msg_0015", amsId);
                    if (adsStatusDisplayed != adsStatus) consoleWrite("msg_0015", new object[] { amsId }, Color.Red);
                    btn_ads_icon.Image = Properties.Resources.disconnected_icon_24;
                    set_buttons();
                    imexport.version_act = 0;
                    break;
            }
            // The map view, if open, mirrors the label, icon and colour just set.
            if (map != null) map.setAdsStatus(lbl_ads.Text, btn_ads_icon.Image, btn_ads_icon.BackColor, true);
            adsStatusDisplayed = adsStatus;
        }

        /// <summary>
        /// Runs on the worker thread started by ton_connection_Tick. Each read step runs only if
        /// the previous one succeeded, and the message records a code for the step that failed.
        /// </summary>
        private void ceckConectionReadCRC()
        {
            bool ok = false;
            message = "";
            if (!bAdsConnectionEnabled)
            {
                // Leaves adsStatusNew unchanged and only signals completion, so the tick does not
                // wait forever.
                adsThreadDone = true;
                return;
            }
            try
            {
                ok = ads.connected();                

                if (ok)
                {
                    if (!isChild) ok = stoerliste.getErrors(ads);
                    if (ok)
                    {
                        // The worker writes into its own copy of the checksum table, rebuilt only
                        // when it is missing or the row count has changed. ton_connection_Tick
                        // later merges changed rows into dSet on the UI thread.
                        if (crcThreadTable == null || crcThreadTable.Rows.Count != dSet.tables_crc.Rows.Count)
                        {
                            crcThreadTable = (DS.tables_crcDataTable)dSet.tables_crc.Clone();
                            foreach (DataRow crcRow in dSet.tables_crc)
                            {
                                DataRow newRow = crcThreadTable.NewRow();
                                newRow.ItemArray = (object[])crcRow.ItemArray.Clone();
                                crcThreadTable.Rows.Add(newRow);
                            }
                        }

                        ok = imexport.CRCsFromMCU(crcThreadTable, currentTCU, currentType, pars);
                        if (ok)
                        {
                            ok = imexport.fzNumFromMCU(ref vehList);
                            if (ok)
                            {
                                // A negative vehicle-table result counts as failure; results 2 and
                                // 3 are acted on by the tick.
                                if (activeTab != null) ok = ((adsThreadVehResult = imexport.importTabFromVeh(activeTab, ref adsThreadData)) >= 0);
                            }
                            else message += " cid=0x0113";
                        }
                        else message += " cid=0x0112";
                    }
                    else message += " cid=0x0111";
                }
                else message = "cid=0x0110";
            }
            catch (Exception ex)
            {
                message = ex.Message;
                ok = false;
            }
            finally
            {
                if (!ok)
                {
                    // A failure while the status is ADS_NOT_COMPATIBLE becomes a timeout, and any
                    // other failure becomes a connection error.
                    if (adsStatus == ADS_NOT_COMPATIBLE) adsStatusNew = ADS_CONNECTION_TIMEOUT;
                    else adsStatusNew = ADS_CONNECTION_ERROR;
                }
                else adsStatusNew = ADS_CONNECTED;
                // Set last, after adsStatusNew and all results are written, because the tick reads
                // them once it sees this flag.
                adsThreadDone = true;
            }
        }

        private void ton_connection_Tick(object sender, EventArgs e)
        {
            setAdsStatus();
            // The timer is paused while the tick runs and restarted at the end, so ticks do not
            // overlap.
            ton_connection.Stop();
            int k;
            if (adsThreadDone)
            {
                if (stoerliste.nNewFaults > 0)
                {
                    lbl_errorlist.Text = CLang.getMsgStrings("msg_error_count", stoerliste.nNewFaults.ToString());
                    // Toggling the colour each tick makes the label blink while new faults exist.
                    lbl_errorlist.BackColor = lbl_errorlist.BackColor == Color.Red ? SystemColors.Control : Color.Red;
                }
                else
                {
                    lbl_errorlist.Text = "";
                    lbl_errorlist.BackColor = SystemColors.Control;
                }

                if (adsStatusNew == ADS_CONNECTED)
                {
                    if (activeTab != null)
                    {
                        // Result 2 delivers the vehicle table read by the worker. Result 3 clears
                        // the rows and shows the error byte read back from the PLC.
                        if (adsThreadVehResult == 2) activeTab.myTableData.dataVehArray = adsThreadData;
                        if (adsThreadVehResult == 3) // failed to read table
                        {
                            activeTab.myTableData.myVehRows.Clear();
                            activeTab.setVehCaption((byte)ads.getValue("ACYCLIC_COMM.job_get_tab.header.error", typeof(byte)));
                        }
                        activeTab.onActivated(adsStatus == ADS_CONNECTED);
                        activeTab.setVehList(true, vehList);
                    }
                    DS.tables_crcRow crcMCURow = (DS.tables_crcRow)crcThreadTable.FindByid(0);
                    DS.tables_crcRow crcRow = (DS.tables_crcRow)dSet.tables_crc.FindByid(0);
                    
                    if (crcMCURow != null && crcRow != null)
                    {
                        if ((crcMCURow.crc_mcu != crcRow.crc_mcu || crcMCURow.scrc_mcu != crcRow.scrc_mcu))
                        {
                            // The change prompt is suppressed while downloaded is above zero,
                            // after a previous No answer, or if any of the four checksums is
                            // "0xFFFF".
                            if (imexport.downloaded == 0 && showFCSchanges 
                                && crcRow.crc_mcu != "0xFFFF" && crcRow.scrc_mcu != "0xFFFF"
                                && crcMCURow.crc_mcu != "0xFFFF" && crcMCURow.scrc_mcu != "0xFFFF")
                            {
                                // Answering No sets showFCSchanges to false, which stops further
                                // prompts.
                                showFCSchanges = DialogResult.Yes == CLang.MsgDlg("dlg_0054", null, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                            }
                        }

                        // Counts down by one on each connected cycle, so suppression after a
                        // download lasts that many cycles.
                        if (imexport.downloaded > 0) imexport.downloaded--;
                    }

                    bool table_update = false;
                    foreach (DS.tables_crcRow row in crcThreadTable)
                    {
                        DS.tables_crcRow[] foundRows = (DS.tables_crcRow[])dSet.tables_crc.Select("id = " + row.id);
                        // Rows are copied only when one of the four checksums differs, and the
                        // grids repaint only if at least one row changed.
                        if (foundRows.Length > 0 && (foundRows[0].scrc_mcu != row.scrc_mcu || foundRows[0].scrc_tcu != row.scrc_tcu
                                || foundRows[0].crc_mcu != row.crc_mcu || foundRows[0].crc_tcu != row.crc_tcu))
                        {
                            table_update = true;
                            foundRows[0].ItemArray = (object[])row.ItemArray.Clone();
                        }
                    }
                    if (table_update)
                    {
                        grid_crc_parameter.Refresh();
                        grid_fcs_simple.Refresh();
                        grid_fcs_tcu.Refresh();
                        grid_fcs_type.Refresh();
                    }
                }

                adsStatus = adsStatusNew;
                // For statuses numbered at or above ADS_CONNECTION_TIMEOUT, the worker's message
                // is logged while the connection is still enabled.
                if (adsStatusNew >= ADS_CONNECTION_TIMEOUT && bAdsConnectionEnabled && message != "")
                {
                    consoleWrite("msg_0000", new object[] { message }, Color.Red);
                    ton_connection.Start();
                }
                // -1 marks the worker result as consumed.
                adsStatusNew = -1;

                k = pars.hideBlocktable ? 2 : 3;
                // A table tab is active only when the selected page is at or past the offset; page
                // 3 with offset 3 gives tabs[0].
                if ((tabControl1.SelectedIndex + 1) > k)
                    activeTab = tabs[(tabControl1.SelectedIndex - k)];
                else activeTab = null;
                // The TCU and type are captured on the UI thread for the next worker run, which
                // reads them through currentTCU and currentType.
                currentTCU = DRAVIVIO.parse2byte(cb_tcu_no.Text);
                currentType = DRAVIVIO.parse2byte(cb_fz_type.Text);

                if (bAdsConnectionEnabled)
                {
                    adsThreadDone = false;
                    getCRCThread = new Thread(ceckConectionReadCRC);
                    getCRCThread.Priority = ThreadPriority.AboveNormal;
                    getCRCThread.Start();
                }
            }
            ton_connection.Start();
        }

        private void menuLaengeCalc_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in grid_segments.SelectedRows)
            {
                // The length is inclusive of both bounds: start 100 and end 149 give 50, in either
                // order.
                row.Cells[flaenge.Index].Value = Math.Abs(DRAVIVIO.parse2int(row.Cells[fstart.Index].Value) - DRAVIVIO.parse2int(row.Cells[fend.Index].Value)) + 1;
            }
        }

        private void menuLaengeFill_Click(object sender, EventArgs e)
        {
            saveSegmentView(true);
            // The same parsed length is written to every row in rows_selected, which is read after
            // saveSegmentView(true).
            uint laenge = DRAVIVIO.parse2uint(menuLaengeText.Text);
            foreach (DS.segmentsRow row in rows_selected)
            {
                row.laenge = laenge;
            }
            restoreSegments();
        }

        private void btn_startstop_down_linked_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count != 1)
            {
                CLang.MsgDlg("dlg_0042", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            saveSegmentView(true);
            long next_start = -1;
            List<int> tlist = new List<int>();

            DS.segmentsRow src_row = (DS.segmentsRow)((DataRowView)grid_segments.SelectedRows[0].DataBoundItem).Row;
            int leftid, rightid;
            // Walks forward from the selected segment along n1, falling back to n2, and makes each
            // segment start right after the previous one ends.
            leftid = rightid = src_row.id;
            int id = leftid; //act
            // last_end holds the original end of the previous segment, taken before it is
            // rewritten, so the contiguity test below uses the old layout.
            uint last_end = src_row.end;
            DS.segmentsRow[] rows;
            do
            {
                rows = (DS.segmentsRow[])dSet.segments.Select("id = " + id);
                // After the first segment, the walk stops following n1 if the row is missing, has
                // start_seg_no above 0, was visited already, or did not originally start at
                // last_end + 1.
                if (rows.Length == 0 || (rows[0].start_seg_no > 0 && next_start != -1) || tlist.Exists(x => x == id) || (last_end + 1) != rows[0].start && next_start != -1)
                {
                    rows = (DS.segmentsRow[])dSet.segments.Select("id = " + rightid);
                    // The same checks are applied to the n2 neighbour. If it also fails, the grid
                    // is refreshed and the walk ends.
                    if (rows.Length == 0 || (rows[0].start_seg_no > 0 && next_start != -1) || tlist.Exists(x => x == rightid) || (last_end + 1) != rows[0].start && next_start != -1)
                    {
                        grid_segments.Refresh();
                        return;
                    }
                    id = rightid;
                }                

                // Visited ids are recorded so that a loop in the neighbour links cannot repeat
                // forever.
                tlist.Add(id);
                
                id = rows[0].n1;
                rightid = rows[0].n2;

                uint segstart = rows[0].start;
                uint segend = rows[0].end;
                last_end = segend;

                if (next_start == -1)
                {
                    // The first segment keeps its start. With start 100 and laenge 50, next_start
                    // is 99 and the end becomes 149.
                    next_start = rows[0].start - 1u;
                }
                else rows[0].start = (uint)next_start + 1;

                next_start += rows[0].laenge;
                rows[0].end = (uint)next_start;

                consoleWrite("msg_0000", Color.Blue, true, "\tID: " + rows[0].id + "\t" + segstart + " - " + segend + "\t=>\t" + rows[0].start + " - " + rows[0].end);
            }
            while ((id > 0 && rows[0].start_seg_no >= 0));

            restoreSegments();
        }

        private void btn_startstop_up_linked_Click(object sender, EventArgs e)
        {
            if (grid_segments.SelectedRows.Count != 1)
            {
                CLang.MsgDlg("dlg_0042", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Walks backward along p1 from the selected segment, keeping its end and placing each
            // earlier segment to end right before the later one starts.
            saveSegmentView(false);
            long next_end = -1;
            List<int> tlist = new List<int>();

            int id = DRAVIVIO.parse2int(grid_segments.SelectedRows[0].Cells[fid.Index].Value);
            DS.segmentsRow[] rows;
            do
            {
                rows = (DS.segmentsRow[])dSet.segments.Select("id = " + id);
                // After the first segment, a negative start_seg_no stops the walk, as do a missing
                // row or an id visited already.
                if (rows.Length == 0 || tlist.Any(x => x == id) || (rows[0].start_seg_no < 0 && next_end != -1))
                {
                    return;
                }
                tlist.Add(id);
                id = rows[0].p1;
                

                if (next_end == -1)
                {
                    // With end 200 and laenge 50, next_end is 201 and then 151, so the segment
                    // spans 151 to 200.
                    next_end = rows[0].end + 1u;
                }
                else rows[0].end = (uint)next_end - 1;

                next_end -= rows[0].laenge;
                // The start never drops below 1. Once next_end reaches 0 or less, the loop
                // condition ends the walk.
                rows[0].start = (uint)(next_end > 0 ? next_end : 1);
            }
            while ((id > 0 && rows[0].start_seg_no <= 0 && next_end > 0));

            restoreSegments();
        }

                
        private void FormTabellen_Activated(object sender, EventArgs e)
        {
            if (editing) return;
            // The log box and plant panel are added to this form's containers; a WinForms control
            // added to another collection leaves its previous parent.
            if (!panel_txt_log.Controls.Contains(txt_log_main)) panel_txt_log.Controls.Add(txt_log_main);

            tab_plant.Controls.Add(panel_plant_main);
            panel_plant_main.Visible = true;
            tab_plant.Refresh();
        }

        private void menu_rights_Click(object sender, EventArgs e)
        {
            FormRights rights = new FormRights(dSet, consoleWrite, (byte)userLvl);
            rights.ShowDialog();
        }

        private void menu_import_dkz_Click(object sender, EventArgs e)
        {
            mapClose();

            // An active connection is closed through the connect button before importing.
            if (adsStatus == ADS_CONNECTED)
                btn_connect.PerformClick();            

            // The import goes ahead only if saveChanges returns OK.
            if (saveChanges() != DialogResult.OK) return;

            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Filter = "inf Files | *.inf";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                // Parameters are imported first. The data table is then cleared and the project
                // opened for editing before the tables are imported with the current pars.
                DKZImport imp = new DKZImport(dSet, fdlg.FileName, consoleWrite, pars);
                imp.importPara();
                dSet.data.Clear();
                editProject(true);
                imp.pars = pars;
                imp.importTables();
                CLang.MsgDlg("dlg_0043", new object[] { fdlg.FileName }, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void cell_DoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            menu_up_down_single.Hide();            
            // Clicks on header cells give negative indices and are ignored.
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;

            DataGridView grid = (DataGridView)sender;
            // The first cell holds the table id used to find its definition and its tab.
            byte tabId = DRAVIVIO.parse2byte(grid.Rows[e.RowIndex].Cells[0].Value);
            DataRow[] foundTabs = dSet.table_defs.Select("tab_id = " + tabId);

            // Tables defined with zero bytes or with mode "Not Used" have no page to open.
            if (DRAVIVIO.parse2byte(foundTabs[0]["bytes"]) == 0 || foundTabs[0]["mode"].ToString() == "Not Used") return;

            TableTab tt = null;
            foreach (TableTab t in tabs)
            {
                // If several tabs share the id, the last match is the one selected.
                if (t.tabParams.tabIndex == tabId) tt = t;
            }
            if (tt == null) return;
            tabControl1.SelectedTab = tt.tabPage;
        }

        private void menu_xls_Click(object sender, EventArgs e)
        {
            mapClose();

            if (adsStatus == ADS_CONNECTED)
                btn_connect.PerformClick();
       
            ExcelImport imp = new ExcelImport(dSet, consoleWrite);
            // pb_status is handed to the import, and the console reports success or failure from
            // its result.
            if (imp.exec(pb_status)) 
                consoleWrite("msg_0016", null, Color.Black); 
            else 
                consoleWrite("msg_0017", null, Color.Red);
        }

        private void menu_show_null_Click(object sender, EventArgs e)
        {
            // Only repaints the grid; no data changes here.
            grid_segments.Refresh();
        }

        private void menu_prj_key_Click(object sender, EventArgs e)
        {
            if (!ads.connected())
            {
                CLang.MsgDlg("dlg_0004", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            try
            {
                // The read acts as a probe. If it throws, the empty catch ends the handler without
                // opening the dialog, and errors from the dialog are swallowed the same way.
                ads.getValue("GVL.act_params.project_key", typeof(UInt16));
                FormPrjKey key = new FormPrjKey(ads, consoleWrite, pars);
                key.ShowDialog();
            }
            catch
            {
            }
        }

        private void menu_sps_simu_Click(object sender, EventArgs e)
        {
            spsShowHide(false);
        }

        private void spsShowHide(bool close)
        {
            // Any visible simulator window is closed first. With close set, nothing more happens;
            // otherwise a new one opens, using the map's tcp only when a map exists.
            if (sps != null && sps.Visible) sps.Close();
            if(close) return;
            sps = new FormSPS(ds_simu, pars, map == null ? null : map.tcp);
            try
            {
                sps.Show();
            }
            catch(Exception e)
            {
                consoleWrite("msg_0000", new object[] { e.Message }, Color.Red);
            }
        }   
       
        private void setLastSeg(DataGridViewRow row)
        {
            // NewRow returns a detached row, so the saved copy is not part of the table and later
            // grid edits do not change it.
            LastSegRow = (DS.segmentsRow)dSet.segments.NewRow();
            LastSegRow.ItemArray = (object[])((DataRowView)row.DataBoundItem).Row.ItemArray.Clone();
        }

        private void addLastSeg()
        {
            while(segmentHistory.Count>999) segmentHistory.RemoveAt(0);
            segmentHistory.Add(LastSegRow);
            LastSegRow = null;
        }
    }
}
