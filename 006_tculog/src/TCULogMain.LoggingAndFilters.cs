/*
 * Connects the main window to the TCU units over UDP, and handles their list, live logging to a
 * file and the filtering of log entries into the logs table. renewUDP builds the shared socket and
 * hands it to every CTCU, and udp_DataRcvd routes each received packet to the TCU whose address
 * matches. Live logging runs on a background thread until the checkbox is cleared. Offline files
 * are read in 17-byte records and go through filterItem just as live entries do. filterItem keeps
 * a sliding window (before_after_logs), last positions and rebuilt filter systems across calls, so
 * callers reset that state before a new run. Edits to the filter tables go through filterChanged,
 * which marks the filter systems for rebuilding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using altadex;
using dravivio;
using SmallDHCPServer_C;
using tcu_log.Properties;
using Converter = dravivio.DRAVIVIO;

namespace tcu_log
{
    public partial class TCULogMain
    {
        /// <summary>
        /// Messages from other threads; timer1_Tick writes them into the log box.
        /// </summary>
        public static List<C_msg> pendingMessages = new List<C_msg>();

        /// <summary>
        /// Open only while live logging runs and a file name was given; null otherwise, and
        /// writeLogFile then writes nothing.
        /// </summary>
        BinaryWriter logFile = null;

        /// <summary>
        /// Settings, the TCU list and both filters are saved in this folder, with a trailing
        /// separator so file names can be appended directly.
        /// </summary>
        static string appDir
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU") + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// UDP Socket erneuern; true if it listens.
        /// </summary>
        bool renewUDP(bool log)
        {
            // The old listener is stopped before a new one is made on the configured local address
            // and ports.
            if (udp != null)
            {
                udp.StopListener();
            }

            udp = new clsUDP((int)pars.row.portLocal, (int)pars.row.portRemote, pars.row.ipLocal);
            lbl_status.Text = "Socket: " + pars.row.ipLocal + ":" + pars.row.portLocal;

            // Every TCU gets the new socket, or null when it could not listen, so no TCU keeps a
            // stale socket.
            foreach (CTCU t in tcuList)
            {
                t.udp = udp.IsListening ? udp : null;
            }
            if (!udp.IsListening)
            {
                // The failure is logged only once, until menu_options_Click clears
                // bCantConnectReported again.
                if (!bCantConnectReported)
                {
                    logWrite("msg_1018", new string[] { pars.row.ipLocal + ":" + pars.row.portLocal }, Color.Crimson, true);
                }
                bCantConnectReported = true;
                lbl_status.BackColor = Color.Crimson;
                udp = null;
                return false;
            }
            // The receive handler is attached only to a socket that listens; a failed one is
            // dropped as null above.
            udp.DataRcvd += udp_DataRcvd;
            if (log)
            {
                logWrite("msg_1019", new string[] { pars.row.ipLocal + ":" + pars.row.portLocal }, Color.Green, true);
            }
            lbl_status.BackColor = Color.Green;
            return true;
        }

        public void udp_DataRcvd(byte[] DData, IPEndPoint RIpEndPoint)
        {
            if (DData == null) return;

            // The sender is matched by its IP address text against ip_act of the known TCUs.
            CTCU tcu_rcvd = tcuList.Find(x => x.ip_act == RIpEndPoint.Address.ToString());
            if (tcu_rcvd == null)
            {
                // Packets from unknown addresses are not written to the log box here but queued
                // under a lock for timer1_Tick.
                lock (pendingMessages) pendingMessages.Add(new C_msg("msg_1015", new object[] { RIpEndPoint.Address }, Color.Crimson, true));
                return;
            }
            tcu_rcvd.cUdp_Update_DataRcvd(DData, RIpEndPoint);
        }

        private FormOptionsLog loadOptions(bool showWindow)
        {
            // The DHCP server is stopped and its checkbox cleared, and the timer paused, while the
            // options change; the timer starts again at the end.
            check_dhcp_server_start.Checked = false;
            if (dhcpServer != null)
                dhcpServer.Dispose();
            dhcpServer = null;
            timer1.Stop();

            FormOptionsLog fo = new FormOptionsLog(pars, menu_options.Text);
            // Without showWindow the form is opened and closed at once, so no dialog waits for the
            // user, and it is still returned.
            if (showWindow)
                fo.ShowDialog();
            else
            {
                fo.Show();
                fo.Close();
            }

            if (!Directory.Exists(appDir))
                Directory.CreateDirectory(appDir);
            // The parameters are saved on every call, whether or not the dialog was shown.
            dataSet.pars.WriteXml(appDir + "tcu_log.xml");

            // Scanning is possible only while the renewed socket listens.
            btn_tcu_scan.Enabled = menu_scan.Enabled = renewUDP(true);
            check_dhcp_server_start.Enabled = pars.row.dhcp_server;

            timer1.Start();
            return fo;
        }

        private void menu_options_Click(object sender, EventArgs e)
        {
            loadOptions(true);
            bCantConnectReported = false;
        }

        private void menu_hide_offline_Click(object sender, EventArgs e)
        {
            // Called with a null sender, the filter is applied again without toggling the menu
            // item.
            if (sender != null)
                menu_hide_offline.Checked = !menu_hide_offline.Checked;
            dttcusBindingSource.Filter = menu_hide_offline.Checked ? "online = True" : "";
        }

        private void txt_id_TextChanged(object sender, EventArgs e)
        {
            // The TCU is looked up by the number typed in txt_id; an unknown number leaves tcu_act
            // null and does nothing more.
            tcu_act = tcuList.Find(x => x.id == Converter.parse2int(txt_id.Text));
            if (tcu_act == null) return;
            try
            {
                // The state page is loaded only for an online TCU and only while the HTTP tab is
                // open.
                if (tcu_act.data.online && tabControl.SelectedTab == tab_http)
                {
                    DisableClickSounds();
                    webBrowser1.Url = new Uri("http://" + tcu_act.ip_act + "/tcu_state.htm");
                }
            }
            catch (Exception ex)
            {
                logWrite("msg_0000", new string[] { ex.Message }, Color.Crimson, true);
            }
        }

        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The scroll position is saved before each navigation so that Navigated can restore it
            // and a refreshed page keeps its place.
            if (webBrowser1.Document != null && webBrowser1.Document.Body != null)
                browserScroll = webBrowser1.Document.Body.ScrollRectangle;
        }

        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (webBrowser1.Document != null && webBrowser1.Document.Body != null)
            {
                webBrowser1.Document.Body.ScrollLeft = browserScroll.Left;
                webBrowser1.Document.Body.ScrollTop = browserScroll.Top;
            }
        }

        private void btn_scan_Click(object sender, EventArgs e)
        {
            logWrite("msg_1016", null, Color.Black, true);
            menu_scan.Enabled = false;
            pb_status.Minimum = 0;
            // Addresses 1 to 254 of the local net are scanned; addresses leased by the DHCP server
            // are passed along, or an empty list when it is off.
            arpScanner = new Carp(1, 254, pars.localNet, (dhcpServer == null) ? new List<string>() : dhcpServer.adresses);
            // The progress bar runs up to the number of pings the scanner will send.
            pb_status.Maximum = arpScanner.ping_count;
            arpScanner.startScan();
        }

        private void menu_add_tcu_Click(object sender, EventArgs e)
        {
            InputBox dlg = new InputBox("msg_1012", ip_added, false);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // The entered address is kept in ip_added and offered as default the next time.
                addTcu(ip_added = dlg.txt_input.Text);
            }
        }

        CTCU addTcu(string ip)
        {
            CTCU newTCU = new CTCU(pars, ip, logWrite, udp, tcuUpdated);
            lock (tcuList) tcuList.Add(newTCU);
            logWrite("msg_1010", new string[] { newTCU.ip_act, newTCU.data.mac }, Color.Blue, true);
            return newTCU;
        }

        private void menu_del_tcu_Click(object sender, EventArgs e)
        {
            // Deletes the TCU whose number is in txt_id; with none found, only message msg_1009 is
            // written.
            CTCU tcu = tcuList.Find(x => x.id == Converter.parse2int(txt_id.Text));
            if (tcu == null)
            {
                logWrite("msg_1009", null, Color.Red, true);
                return;
            }
            // The TCU leaves the list under lock, is disposed, and its row is deleted;
            // AcceptChanges then removes the deleted row from the table.
            lock (tcuList) tcuList.Remove(tcu);
            tcu.dispose();
            tcu.data.Delete();
            dataSet.dt_tcus.AcceptChanges();
        }

        private void menu_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "TCU Liste (*.tcu)|*.tcu";
            if (dlg.ShowDialog() == DialogResult.OK)
                dataSet.dt_tcus.WriteXml(dlg.FileName);
        }

        private void menu_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "TCU Liste (*.tcu)|*.tcu";
            if (dlg.ShowDialog() == DialogResult.OK && File.Exists(dlg.FileName))
                loadTcuList(dlg.FileName);
        }

        void loadTcuList(string fileName)
        {
            // All current TCUs are disposed before the list and table are replaced by the file's
            // contents, one CTCU per loaded row.
            foreach (CTCU t in tcuList) t.dispose();
            lock (tcuList) tcuList.Clear();
            dataSet.dt_tcus.Clear();
            dataSet.dt_tcus.ReadXml(fileName);
            foreach (AppDataSet.dt_tcusRow _row in dataSet.dt_tcus)
                lock (tcuList) tcuList.Add(new CTCU(pars, _row, logWrite, udp, tcuUpdated));
        }

        private void menu_about_Click(object sender, EventArgs e)
        {
            new FormAbout(Application.ProductName + " v" + Application.ProductVersion, Icon).ShowDialog();
        }

        private void menu_lang_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            // Both language items are cleared and only the clicked one checked, so exactly one
            // stays marked; the choice is saved for the next start.
            menu_en_GB.Checked = menu_de_DE.Checked = false;
            item.Checked = true;
            Settings.Default.lang = item.Text;
            Settings.Default.Save();
            setLanguage(item.Text);
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            if (tcu_act != null)
                tcu_act.sendSetIndex(CTCU.IDX_RESET);
        }

        private void TCULogMain_KeyDown(object sender, KeyEventArgs e)
        {
            // Function keys act only without Shift, Ctrl or Alt; F5 scans only while the scan menu
            // is enabled.
            if (e.Modifiers != Keys.None) return;
            switch (e.KeyCode)
            {
                case Keys.F5: if (menu_scan.Enabled) btn_scan_Click(null, null); break;
                case Keys.F7: tabControl.SelectTab(tab_tcu_params); break;
                case Keys.F8: tabControl.SelectTab(tab_http); break;
            }
        }

        private void TCULogMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the checkbox raises its CheckedChanged handler, which stops the logging
            // thread and closes the log file before the TCUs are disposed.
            check_loging_activated.Checked = false;
            timer1.Stop();
            foreach (CTCU tcu in tcuList)
                tcu.dispose();
            // Save errors are only written to the console, so the window still closes and the DHCP
            // server and socket are still released.
            try
            {
                if (!Directory.Exists(appDir))
                    Directory.CreateDirectory(appDir);
                dataSet.pars.WriteXml(appDir + "tcu_log.xml");
                dataSet.dt_tcus.WriteXml(appDir + "tcu_list.xml");
                filter1.WriteXml(appDir + "filter1.xml");
                filter2.WriteXml(appDir + "filter2.xml");
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            if (dhcpServer != null)
                dhcpServer.Dispose();
            if (udp != null)
                udp.StopListener();
            udp = null;
        }

        /// <summary>
        /// The name of a log index: from the log_parameter table of the language, else from LogNames.
        /// </summary>
        string getLogString(byte index)
        {
            foreach (AppDataSet.log_parameterRow row in dataSet.log_parameter.Rows)
            {
                if (row.index == index)
                    return row.name;
            }
            // The resource key is "txt_" plus the index as two upper-case hex digits, so index 26
            // looks up "txt_1A"; a missing entry gives an empty string.
            return Resources.LogNames.ResourceManager.GetString("txt_" + index.ToString("X2")) ?? "";
        }

        // ------------------------------------------------------------------ logging

        private void check_loging_activated_CheckedChanged(object sender, EventArgs e)
        {
            // Only a change between the checkbox and bLogging acts, so repeated events with the
            // same state do nothing.
            if (check_loging_activated.Checked && !bLogging)
            {
                List<CTCU> sel = new List<CTCU>();
                foreach (DataGridViewRow row in grid_tcus.SelectedRows)
                {
                    CTCU t = tcuList.Find(x => x.id == Converter.parse2int(row.Cells[Field_id1.Index].Value));
                    if (t != null) sel.Add(t);
                }
                // With no grid row selected, every TCU that is online is logged.
                if (sel.Count == 0)
                    sel = tcuList.FindAll(x => x.data.online);
                foreach (CTCU t in sel)
                    t.logging = true;

                if (txt_logfile.Text != "")
                {
                    try
                    {
                        // The file is opened for appending, so repeated sessions add to the same
                        // file; if it cannot be opened the error is logged and logging runs
                        // without a file.
                        logFile = new BinaryWriter(new FileStream(txt_logfile.Text, FileMode.Append));
                    }
                    catch (Exception ex)
                    {
                        logWrite("msg_1000", new object[] { ex.Message }, Color.Crimson, true);
                    }
                }
                // The counter and start time are reset before the thread starts, so the progress
                // form counts from this session.
                log_count = 0;
                startTime = Environment.TickCount;
                progressForm = new FormProgress(100, true);
                progressForm.Show(this);
                bLogging = true;
                thrLogging = new Thread(loggingThreadFunction);
                thrLogging.IsBackground = true;
                thrLogging.Start();
            }
            else if (!check_loging_activated.Checked && bLogging)
            {
                // bLogging is cleared first so the thread loop can end; the join waits at most one
                // second before the TCUs and file are released.
                bLogging = false;
                thrLogging.Join(1000);
                foreach (CTCU t in tcuList)
                    t.logging = false;
                if (logFile != null)
                    logFile.Close();
                logFile = null;
                if (progressForm != null && progressForm.Visible)
                    progressForm.Close();
            }
        }

        /// <summary>A log file holds per entry the TCU number and the 16 bytes the TCU sent.</summary>
        void writeLogFile(CTCU tcu, List<C_tcu_log> logs)
        {
            // Each entry is written as the TCU number followed by its data bytes, and the stream
            // is flushed after every batch so the file holds whole batches.
            if (logFile == null) return;
            foreach (C_tcu_log log in logs)
            {
                logFile.Write(log.tcu);
                logFile.Write(log.data);
            }
            logFile.Flush();
        }

        private void btn_log_file_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "TCU Log (*.tculog)|*.tculog";
            // No overwrite prompt, since the chosen file is appended to, not replaced.
            dlg.OverwritePrompt = false;
            if (dlg.ShowDialog() == DialogResult.OK)
                txt_logfile.Text = dlg.FileName;
        }

        void setLogParams(bool repeat, bool value)
        {
            // Only the _new columns of the selected rows change; nothing is sent until
            // btn_set_log_parameter_Click.
            foreach (DataGridViewRow row in grid_log_params.SelectedRows)
            {
                AppDataSet.log_parameterRow p = (AppDataSet.log_parameterRow)((System.Data.DataRowView)row.DataBoundItem).Row;
                if (repeat) p.repeat_new = value; else p.active_new = value;
            }
            grid_log_params.Refresh();
        }

        private void btn_activate_Click(object sender, EventArgs e) { setLogParams(false, true); }
        private void btn_deactivate_Click(object sender, EventArgs e) { setLogParams(false, false); }
        private void btn_repeat_Click(object sender, EventArgs e) { setLogParams(true, true); }
        private void btn_repeat_not_Click(object sender, EventArgs e) { setLogParams(true, false); }

        /// <summary>Sends the chosen log indices (active_new, repeat_new) to the selected TCU.</summary>
        private void btn_set_log_parameter_Click(object sender, EventArgs e)
        {
            if (tcu_act == null) { logWrite("msg_1009", null, Color.Crimson, true); return; }
            // Bytes 0 to 31 hold one bit per active index and bytes 32 to 63 one bit per repeat
            // index; index 10 sets bit 2 of byte 1, and of byte 33 for repeat.
            byte[] bits = new byte[64];
            foreach (AppDataSet.log_parameterRow p in dataSet.log_parameter.Rows)
            {
                if (p.active_new) bits[p.index / 8] |= (byte)(1 << (p.index % 8));
                if (p.repeat_new) bits[32 + p.index / 8] |= (byte)(1 << (p.index % 8));
            }
            tcu_act.sendSetValue(CTCU.IDX_LOG_CFG, bits);
            // The configuration is read back right after it is set.
            tcu_act.sendGetValue(CTCU.IDX_LOG_CFG);
        }

        private void grid_log_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // The text column is not stored but worked out for display from the index column of
            // the same row.
            if (e.ColumnIndex == grid_log_text.Index && e.RowIndex >= 0)
            {
                object idx = grid_log.Rows[e.RowIndex].Cells[grid_log_index.Index].Value;
                if (idx != null && idx != DBNull.Value)
                    e.Value = getLogString((byte)idx);
            }
        }

        // ------------------------------------------------------------------ filters

        /// <summary>
        /// Puts one entry through the filters: an entry that passes filter 1 goes into the logs
        /// table as primary row; with "additional rows" on, the num_filter_before entries before it
        /// and the num_filter_after after it that pass filter 2 go in as well. source is the list
        /// the entry comes from (an offline file) or null (live). Returns the number of rows added.
        /// </summary>
        int filterItem(C_tcu_log log, List<C_tcu_log> source, bool testMode)
        {
            // The two filter systems are rebuilt on first use and whenever filterChanged has set
            // sorting.
            if (filters == null || sorting)
            {
                filters = new C_filtersystem(filter1);
                filters2 = new C_filtersystem(filter2);
                sorting = false;
            }
            if (before_after_logs == null) before_after_logs = new List<C_tcu_log>();
            if (lastpositions == null) lastpositions = new List<C_tcu_log>();

            // With positions on, each position-change entry replaces the last one kept for the
            // same FzModNr and TCU, and every entry takes that entry's value32 as its position.
            if (check_positions.Checked)
            {
                if (log.index == (byte)LogIndexe.LOG_IDX_Fz_AktPosChanged)
                {
                    lastpositions.RemoveAll(x => x.FzModNr == log.FzModNr && x.tcu == log.tcu);
                    lastpositions.Add(log);
                }
                C_tcu_log pos = lastpositions.Find(x => x.FzModNr == log.FzModNr && x.tcu == log.tcu);
                if (pos != null) log.position = pos.value32;
            }

            // The new entry is linked both ways with the entry received just before it.
            C_tcu_log prev = before_after_logs.Count > 0 ? before_after_logs[before_after_logs.Count - 1] : null;
            if (prev != null)
            {
                log.insertPrev(prev);
                prev.insertNext(log);
            }

            int added = 0;
            bool additional = check_filter_additional.Checked;
            // entries still waiting for their rows after
            foreach (C_tcu_log b in before_after_logs)
            {
                if (b.logs_after > 0)
                {
                    b.logs_after--;
                    if (!log.added && filters2.check(log))
                    {
                        log.isAdditional = true;
                        added += log.AddRow(dataSet.logs, testMode, false);
                    }
                }
            }

            // An entry that passes filter 1 becomes a primary row; with additional rows on, up to
            // num_filter_before of the latest window entries that pass filter 2 and are not yet
            // added go in first.
            if (filters.check(log))
            {
                if (additional)
                {
                    int n = (int)num_filter_before.Value;
                    for (int i = Math.Max(0, before_after_logs.Count - n); i < before_after_logs.Count; i++)
                    {
                        C_tcu_log b = before_after_logs[i];
                        if (!b.added && filters2.check(b))
                        {
                            b.isAdditional = true;
                            added += b.AddRow(dataSet.logs, testMode, false);
                        }
                    }
                    // From now on the next num_filter_after entries are checked against filter 2
                    // for this entry.
                    log.logs_after = (int)num_filter_after.Value;
                }
                // An entry already added as an additional row is not added again but has its row
                // marked primary.
                if (!log.added)
                    added += log.AddRow(dataSet.logs, testMode, true);
                else if (log.logRow != null)
                    log.logRow.primary = 1;
            }

            before_after_logs.Add(log);
            // The window keeps at least one entry so the next entry has a predecessor; with
            // num_filter_before 3 it is trimmed back towards 3, but only old entries no longer
            // counting down rows after them are removed.
            int keep = (int)Math.Max(num_filter_before.Value, 1);
            while (before_after_logs.Count > keep && before_after_logs[0].logs_after == 0)
                before_after_logs.RemoveAt(0);

            // Outside test mode the oldest rows are dropped until the table holds at most
            // num_rows_max rows.
            while (!testMode && dataSet.logs.Count > num_rows_max.Value && dataSet.logs.Count > 0)
                dataSet.logs.RemovelogsRow(dataSet.logs[0]);
            return added;
        }

        AppDataSet.filterDataTable filterOf(object sender)
        {
            // The buttons of the second filter map to filter2; every other sender, including the
            // first filter's buttons, maps to filter1.
            return sender == btn_add_query2 || sender == button2 || sender == button3 || sender == btn_delete_filtrer2
                || sender == btn_filter_save_2 || sender == btn_filter_load_2 ? filter2 : filter1;
        }

        DataGridView gridOf(AppDataSet.filterDataTable table)
        {
            return table == filter2 ? grid_filter2 : grid_filter;
        }

        private void btn_add_query_Click(object sender, EventArgs e)
        {
            AppDataSet.filterDataTable table = filterOf(sender);
            AppDataSet.filterRow row = table.NewfilterRow();
            // The new row's id is its position, one after the current last row.
            row.id = table.Count;
            row.bracket_open = check_bracket_open.Checked;
            // The log index comes from the first word of the combo text; the rest of the text is
            // only kept for display.
            row.index = (byte)Converter.str2long(cb_index.Text.Split(' ')[0]);
            row.indexStr = cb_index.Text;
            row.argument = cb_argument.SelectedIndex;
            row.argumentStr = cb_argument.Text;
            row.logical = cb_logical.SelectedIndex;
            row.logicalStr = cb_logical.Text;
            row.logical_value = Converter.str2long(txt_logical.Text);
            row.compare = cb_compare.SelectedIndex;
            row.compareStr = cb_compare.Text;
            row.value = txt_value.Text;
            row.value64 = Converter.str2long(txt_value.Text);
            row.bracket_close = check_bracket_close.Checked;
            row.bool_link = cb_bool_op.SelectedIndex;
            row.bool_linkStr = cb_bool_op.Text;
            table.AddfilterRow(row);
            filterChanged(table);
        }

        private void btn_add_query2_Click(object sender, EventArgs e) { btn_add_query_Click(sender, e); }

        /// <summary>The texts of the combo columns are turned back into the numbers the filter reads.</summary>
        void filterChanged(AppDataSet.filterDataTable table)
        {
            DataGridView grid = gridOf(table);
            foreach (AppDataSet.filterRow row in table.Rows)
            {
                // Combo cells in the grid store texts, so after every edit the numbers the filter
                // reads are taken from those texts again; deleted rows are skipped.
                if (row.RowState == System.Data.DataRowState.Deleted) continue;
                row.index = (byte)Converter.str2long(row.indexStr.Split(' ')[0]);
                // A text not found in the combo gives IndexOf -1, which is stored as 0.
                row.argument = Math.Max(0, cb_argument.Items.IndexOf(row.argumentStr));
                row.logical = Math.Max(0, cb_logical.Items.IndexOf(row.logicalStr));
                row.compare = Math.Max(0, cb_compare.Items.IndexOf(row.compareStr));
                row.bool_link = Math.Max(0, cb_bool_op.Items.IndexOf(row.bool_linkStr));
                row.value64 = Converter.str2long(row.value);
            }
            // Setting sorting makes filterItem rebuild its filter systems; building one here only
            // fetches its error text for the status label.
            sorting = true;
            lbl_info.Text = new C_filtersystem(table).error;
        }

        private void grid_filter_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            filterChanged(sender == grid_filter2 ? filter2 : filter1);
        }

        void moveFilterRow(AppDataSet.filterDataTable table, int dir)
        {
            DataGridView grid = gridOf(table);
            if (grid.CurrentRow == null) return;
            // The current row moves by dir; moving row 2 with dir -1 swaps it with row 1, and a
            // move past either end does nothing.
            int i = grid.CurrentRow.Index, j = i + dir;
            if (j < 0 || j >= table.Count) return;
            object[] a = table[i].ItemArray;
            table[i].ItemArray = table[j].ItemArray;
            table[j].ItemArray = a;
            // The swap also swapped the id values, so both rows get their positions back as ids.
            table[i].id = i;
            table[j].id = j;
            grid.CurrentCell = grid.Rows[j].Cells[grid.CurrentCell.ColumnIndex];
            filterChanged(table);
        }

        private void btn_up_Click(object sender, EventArgs e) { moveFilterRow(filter1, -1); }
        private void btn_down_Click(object sender, EventArgs e) { moveFilterRow(filter1, 1); }
        private void button2_Click(object sender, EventArgs e) { moveFilterRow(filter2, -1); }
        private void button3_Click(object sender, EventArgs e) { moveFilterRow(filter2, 1); }

        private void btn_delete_filtrer_Click(object sender, EventArgs e)
        {
            AppDataSet.filterDataTable table = filterOf(sender);
            DataGridView grid = gridOf(table);
            foreach (DataGridViewRow row in grid.SelectedRows)
                ((System.Data.DataRowView)row.DataBoundItem).Row.Delete();
            // AcceptChanges removes the deleted rows so the renumbering below runs over only the
            // remaining ones.
            table.AcceptChanges();
            for (int i = 0; i < table.Count; i++) table[i].id = i;
            filterChanged(table);
        }

        private void btn_delete_filtrer2_Click(object sender, EventArgs e) { btn_delete_filtrer_Click(sender, e); }

        private void btn_filter_save_1_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Filter (*.xml)|*.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
                filterOf(sender).WriteXml(dlg.FileName);
        }

        private void btn_filter_save_2_Click(object sender, EventArgs e) { btn_filter_save_1_Click(sender, e); }

        private void btn_filter_load_1_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Filter (*.xml)|*.xml";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                AppDataSet.filterDataTable table = filterOf(sender);
                table.Clear();
                table.ReadXml(dlg.FileName);
                filterChanged(table);
            }
        }

        private void btn_filter_load_2_Click(object sender, EventArgs e) { btn_filter_load_1_Click(sender, e); }

        // ------------------------------------------------------------------ offline files

        private void btn_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "TCU Log (*.tculog)|*.tculog|*.*|*.*";
            dlg.Multiselect = true;
            if (dlg.ShowDialog() == DialogResult.OK)
                txt_log_files.Text = string.Join(";", dlg.FileNames);
        }

        /// <summary>Reads the log files named in txt_log_files through the filters; returns the rows that passed.</summary>
        int performLogFiles(bool testMode)
        {
            int count = 0;
            uint id = 0;
            // The filter systems, window and positions are reset so an offline run does not
            // continue the state of an earlier run.
            sorting = true;
            before_after_logs = null;
            lastpositions = null;
            // The file names are separated by semicolons; empty parts are skipped.
            foreach (string file in txt_log_files.Text.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                byte[] all;
                try { all = File.ReadAllBytes(file); }
                catch (Exception ex)
                {
                    logWrite("msg_0000", new object[] { ex.Message }, Color.Crimson, true);
                    continue;
                }
                List<C_tcu_log> list = new List<C_tcu_log>();
                // Each record is 17 bytes: one byte for the TCU and 16 bytes of entry; a trailing
                // incomplete record is ignored, so a 40-byte file gives two entries.
                for (int off = 0; off + 17 <= all.Length; off += 17)
                {
                    byte[] entry = new byte[16];
                    Array.Copy(all, off + 1, entry, 0, 16);
                    // The id runs on across all files of one run, so entries keep unique
                    // increasing ids.
                    list.Add(new C_tcu_log(entry, all[off], ++id));
                }
                foreach (C_tcu_log log in list)
                {
                    // Repeat-marker entries are not put through the filters; the window is not
                    // reset between files, so it spans file boundaries.
                    if (log.index != (byte)LogIndexe.LOG_IDX_Repeat_IDX)
                        count += filterItem(log, list, testMode);
                }
            }
            return count;
        }

        private void btn_perform_logfiles_Click(object sender, EventArgs e)
        {
            // The number of rows added is shown in the message; the test button below passes
            // testMode, which leaves old rows in the table.
            logWrite("msg_1020", new object[] { performLogFiles(false) }, Color.Blue, true);
        }

        private void btn_test_logfiles_Click(object sender, EventArgs e)
        {
            logWrite("msg_1021", new object[] { performLogFiles(true) }, Color.Blue, true);
        }

        private void btn_logs_clear_Click(object sender, EventArgs e)
        {
            dataSet.logs.Clear();
            // The window and positions are cleared with the table so new entries are not linked to
            // rows that no longer exist.
            before_after_logs = null;
            lastpositions = null;
        }
    }
}
