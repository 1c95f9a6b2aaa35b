/*
 * Runs a PLC simulator window that talks to an MCU-side server over two TCP links: a cyclic link,
 * which sends the command tables of dS and reads the status back, and an acyclic link, which
 * carries single jobs and their answers. connect must be called before anything is sent. It opens
 * TCP_cyclic first and then the acyclic TcpClient, and starts ton_update. From then on each tick
 * shows the status, drains acyclic answers into dS.tcp, and tears both links down through
 * closeConnections once the cyclic side reports closed. The grids are bound directly to tables of
 * dS, so the grid edits, the XML load/save and the cyclic send all share that one dataset.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net.Sockets;
using System.Windows.Forms;
using dravivio;

namespace SPS_Simu
{
    /// <summary>
    /// SPS (PLC) simulator: connects to the cyclic and acyclic ports of an MCU (or of rentaLin's
    /// virtual commissioning server), sends the command tables and shows the status tables.
    /// </summary>
    public partial class FormSPS : Form
    {
        private DSet dS;
        private S_params pars;
        private tcp_server.TCPServerSPS _tcpServer;
        /// <summary>
        /// rentaLin's virtual commissioning server, if one runs: "Simulation" connects to it
        /// </summary>
        public tcp_server.TCPServerSPS tcpServer
        {
            get { return _tcpServer; }
            // The menus are re-evaluated here because "Simulation" needs a server. cyclic being
            // non-null counts as connected.
            set { _tcpServer = value; enableMenus(cyclic != null); }
        }
        private TCP_cyclic cyclic;
        private TcpClient acycl_client;
        private byte mcu_cmd = 0;
        private byte[] block_cmds = new byte[8];
        /// <summary>
        /// Holds the one open bit window; showFlags disposes the old one before it opens the next.
        /// </summary>
        private FormFlags ff;
        /// <summary>
        /// Passed by ref to TCP_cyclic.open, so its value carries over from one connect attempt to
        /// the next.
        /// </summary>
        private int cnt_try = 0;

        public FormSPS(DSet ds, S_params pars, tcp_server.TCPServerSPS tcpServer)
        {
            InitializeComponent();
            // A null dataset is replaced, so every later dS access can assume a non-null value.
            this.dS = ds ?? new DSet();
            this.pars = pars;
            this._tcpServer = tcpServer;

            // default bit texts of all languages when the project brings none
            if (dS.flags_sps.Rows.Count == 0)
            {
                // ReadXml merges each language resource into flags_sps, so the table ends up with
                // the texts of all three languages. An empty resource is skipped.
                foreach (string xml in new string[] { Properties.Resources.flags_sps_de_DE, Properties.Resources.flags_sps_en_GB, Properties.Resources.flags_sps_pl_PL })
                    if (!string.IsNullOrEmpty(xml)) dS.ReadXml(new StringReader(xml));
                // Marks the defaults as unchanged, so they do not count as user edits of the
                // table.
                dS.flags_sps.AcceptChanges();
            }
            // one command row per TCU of the project, whose bits the user sets
            for (int t = pars.tcu_min; t <= pars.tcu_max; t++)
                if (dS.cycl_cmd_tcus.Select("nr = " + t).Length == 0) dS.cycl_cmd_tcus.Addcycl_cmd_tcusRow((byte)t, "00").AcceptChanges();

            // extension bytes of the vehicle records as extra columns
            for (int i = 0; i < pars.extended_len_down && i < 30; i++)
                grid_cycl_cmd_fz.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "e" + (i + 1), HeaderText = "E" + (i + 1), Width = 30 });
            // Both loops are capped at 30 columns. For example, extended_len_up 4 adds status
            // columns E1..E4, bound to e1..e4.
            for (int i = 0; i < pars.extended_len_up && i < 30; i++)
                grid_cycl_status_fz.Columns.Add(new DataGridViewTextBoxColumn() { DataPropertyName = "e" + (i + 1), HeaderText = "E" + (i + 1), Width = 40 });

            grid_cycl_cmd_fz.DataSource = dS.cycl_cmd_fz;
            grid_cycl_cmds_tcus.DataSource = dS.cycl_cmd_tcus;
            grid_cycl_status_fz.DataSource = dS.fz_stat;
            grid_cycl_status_tcu.DataSource = dS.tcus_status;
            grid_acycl_cmd.DataSource = dS.jobs;
            grid_acycl_answers.DataSource = dS.tcp;
            // The SelectionChanged handlers copy the selected row's data into the text boxes, or
            // "" when no row is selected.
            grid_acycl_cmd.SelectionChanged += (s, e) => txt_data_acycl_cmd.Text = selected(grid_acycl_cmd) is DSet.jobsRow r ? r.data : "";
            grid_acycl_answers.SelectionChanged += (s, e) => txt_data_acycl_rcv.Text = selected(grid_acycl_answers) is DSet.tcpRow r ? r.data : "";
            // The Focused check makes only user typing write back to the row; the text set by the
            // SelectionChanged handler above does not overwrite the newly selected job.
            txt_data_acycl_cmd.TextChanged += (s, e) => { if (selected(grid_acycl_cmd) is DSet.jobsRow r && txt_data_acycl_cmd.Focused) r.data = txt_data_acycl_cmd.Text; };
            txt_mcu_cmd.Text = mcu_cmd.ToString("X2");
            // The MCU command box opens a writable bit window with no cell, so showFlags routes
            // the result through setMcuCmd. The status box opens read-only.
            txt_mcu_cmd.Click += (s, e) => showFlags("txt_mcu_cmd", lbl_mcu_cmd.Text, new Flag(mcu_cmd), true, txt_mcu_cmd, null);
            txt_mcu_status.Click += (s, e) => showFlags("txt_mcu_status", lbl_mcu_state.Text, new Flag(txt_mcu_status.Text), false, txt_mcu_status, null);
            txt_block.Text = BitConverter.ToString(block_cmds).Replace("-", " ");

            // An empty configured SPS address falls back to the loopback address.
            txt_server.Text = pars.spsn[0].ip != "" ? pars.spsn[0].ip : "127.0.0.1";
            enableMenus(false);
            CLang.changeCaptions(this, this.Name + "_");
        }

        private void enableMenus(bool connected)
        {
            // The connect entries are usable only while disconnected, and "Simulation"
            // additionally needs a tcpServer. All send controls are usable only while connected.
            menu_connect.Enabled = menu_simulation.Enabled = menu_idm_mcu.Enabled = !connected;
            menu_simulation.Enabled &= tcpServer != null;
            menu_disconnect.Enabled = menu_cycl_send.Enabled = menu_acycl_send.Enabled = btn_cycl_send.Enabled = btn_send_ac.Enabled = connected;
        }

        private void log(string s)
        {
            // Null or empty text is ignored, and a missing line break is appended, so each message
            // takes its own line.
            if (!string.IsNullOrEmpty(s)) txt_log.AppendText(s.EndsWith(Environment.NewLine) ? s : s + Environment.NewLine);
        }

        private DataRow selected(DataGridView grid)
        {
            // Returns null when the grid has no current row or the row is not backed by a
            // DataRowView, so callers can pattern-match the result directly.
            if (grid.CurrentRow == null || !(grid.CurrentRow.DataBoundItem is DataRowView)) return null;
            return ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
        }

        /// <summary>
        /// Connect the cyclic and the acyclic link to server
        /// </summary>
        public bool connect(string server)
        {
            // Drops any earlier link first, so a reconnect never leaves two cyclic objects or
            // sockets open.
            closeConnections("");
            cyclic = new TCP_cyclic(dS, pars);
            bool res = cyclic.open(server, pars.spsn[0].port_cycl, ref cnt_try);
            string state = "";
            ushort[] st;
            // The update call runs even when open failed, so its message about the attempt still
            // reaches the log.
            log(cyclic.update(ref state, 0, out st));
            // When the cyclic open fails, no acyclic connect is attempted and the menus stay in
            // the disconnected state.
            if (!res) return false;
            try
            {
                acycl_client = new TcpClient();
                acycl_client.Connect(server, pars.spsn[0].port_acycl);
                log("Verbunden mit: " + server + ":" + pars.spsn[0].port_acycl + " (acycl.)");
            }
            catch (Exception ex)
            {
                // An acyclic failure is only logged. The connection still counts as made, with
                // acycl_client null, which btn_send_ac_Click and receiveAcyclic check for.
                log(ex.Message);
                acycl_client = null;
            }
            enableMenus(true);
            ton_update.Start();
            return true;
        }

        /// <summary>
        /// Close cyclic and acyclic connections, e.g. before the MCU is reset
        /// </summary>
        public void closeConnections(string cid)
        {
            // The timers stop first, so no tick can call send or update on a link that is being
            // closed.
            ton_cycl.Stop();
            ton_update.Stop();
            menu_cycl_send.Checked = check_cycl_send.Checked = false;
            if (cyclic != null)
            {
                cyclic.close();
                // cid is passed as the state, so the final message of the closed link is logged.
                log(cyclic.update(ref cid, 0, out ushort[] st));
                cyclic = null;
            }
            if (acycl_client != null) acycl_client.Close();
            acycl_client = null;
            enableMenus(false);
        }

        private void menu_connect_Click(object sender, EventArgs e)
        {
            connect(txt_server.Text);
        }

        private void menu_disconnect_Click(object sender, EventArgs e)
        {
            closeConnections("");
        }

        private void menu_simulation_Click(object sender, EventArgs e)
        {
            // rentaLin's own server of the virtual commissioning, at the project's SPS address
            txt_server.Text = pars.spsn[0].ip != "" ? pars.spsn[0].ip : "127.0.0.1";
            connect(txt_server.Text);
        }

        private void menu_idm_mcu_Click(object sender, EventArgs e)
        {
            // the MCU's address is the first four parts of its AMS net id
            string[] p = pars.ads_amsId.Split('.');
            if (p.Length >= 4) txt_server.Text = string.Join(".", p, 0, 4);
            connect(txt_server.Text);
        }

        private void menu_cycl_send_Click(object sender, EventArgs e)
        {
            // The menu entry and the check box mirror each other. Assigning an equal Checked value
            // raises no further event, so the two do not loop.
            check_cycl_send.Checked = menu_cycl_send.Checked;
        }

        private void check_cycl_send_CheckedChanged(object sender, EventArgs e)
        {
            menu_cycl_send.Checked = check_cycl_send.Checked;
            // The repeat timer runs only while sending is checked and a cyclic link exists.
            ton_cycl.Enabled = check_cycl_send.Checked && cyclic != null;
        }

        private void btn_cycl_send_Click(object sender, EventArgs e)
        {
            send();
        }

        private void ton_cycl_Tick(object sender, EventArgs e)
        {
            send();
        }

        private void send()
        {
            if (cyclic == null) return;
            // Commits cells that are still being edited, so the tables in dS hold what the user
            // typed before the block is sent.
            grid_cycl_cmd_fz.EndEdit();
            grid_cycl_cmds_tcus.EndEdit();
            byte[] b = hexBytes(txt_block.Text);
            // At most 8 parsed bytes overwrite block_cmds, and any shorter input leaves the rest
            // unchanged. Text "01 02" changes only bytes 0 and 1, and extra bytes beyond 8 are
            // dropped.
            Array.Copy(b, block_cmds, Math.Min(8, b.Length));
            // Little-endian byte order is used when endian_sps is 0.
            cyclic.send(block_cmds, mcu_cmd, pars.endian_sps == 0);
        }

        /// <summary>
        /// "01 A0 FF" -> bytes
        /// </summary>
        private static byte[] hexBytes(string s)
        {
            // Space, comma and semicolon all separate bytes, and empty entries are dropped. Null
            // or blank text gives an empty array.
            string[] p = (s ?? "").Split(new char[] { ' ', ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] b = new byte[p.Length];
            // Each token is read as hex by prefixing "0x", so "A0" gives 0xA0.
            for (int i = 0; i < p.Length; i++) b[i] = (byte)DRAVIVIO.str2long("0x" + p[i], DRAVIVIO.TABTYP.U_TABTYPE_1_BYTE);
            return b;
        }

        private void ton_update_Tick(object sender, EventArgs e)
        {
            if (cyclic == null) return;
            string state = "";
            ushort sel = 0;
            // The number of the selected vehicle row goes to update, or 0 when no row is selected.
            if (selected(grid_cycl_status_fz) is DSet.fz_statRow r) sel = r.nr;
            log(cyclic.update(ref state, sel, out ushort[] st));
            if (st != null)
            {
                // The indices of st used here are 0 to 3 and 5 to 8. Index 2 is shown with four
                // hex digits, index 3 in decimal, and index 4 is not shown.
                txt_mcu_status.Text = st[0].ToString("X2");
                txt_mcu_error.Text = st[1].ToString("X2");
                txt_sfcs.Text = st[2].ToString("X4");
                txt_veh_count.Text = st[3].ToString();
                txt_missing_out_tcu.Text = st[5].ToString("X2");
                txt_missing_in_tcu.Text = st[6].ToString("X2");
                txt_missing_out_ek1100.Text = st[7].ToString("X2");
                txt_missing_in_ek1100.Text = st[8].ToString("X2");
            }
            // The status is still shown before a closed link is torn down. Acyclic answers are
            // read only while the link is open.
            if (cyclic.closed)
            {
                closeConnections("");
                return;
            }
            receiveAcyclic();
        }

        /// <summary>
        /// Send the selected job on the acyclic port
        /// </summary>
        private void btn_send_ac_Click(object sender, EventArgs e)
        {
            if (!(selected(grid_acycl_cmd) is DSet.jobsRow r) || acycl_client == null) return;
            C_acyclic job = new C_acyclic();
            job.job_id = r.job_id;
            job.tcu_no = r.tcu;
            job.fz_no = r.fz_no;
            job.get_set = r.getset;
            job.idx = r.idx;
            job.data = hexBytes(r.data);
            // The length field counts the data bytes plus 4. Data "01 02" gives len 6.
            job.len = (ushort)(4 + job.data.Length);
            // The job is sent in the same byte order as the cyclic blocks.
            byte[] b = job.toArray(pars.endian_sps == 0);
            try
            {
                acycl_client.GetStream().Write(b, 0, b.Length);
            }
            catch (Exception ex)
            {
                log(ex.Message);
            }
        }

        /// <summary>
        /// Answers of the acyclic port into table tcp
        /// </summary>
        private void receiveAcyclic()
        {
            if (acycl_client == null || !acycl_client.Connected) return;
            NetworkStream ns = acycl_client.GetStream();
            // Loops over every frame already waiting, so several answers that arrive between two
            // ticks are all stored in one tick.
            while (ns.DataAvailable)
            {
                // The buffer holds the 20-byte header plus the largest length a ushort can state
                // (65535), so the second read always fits.
                byte[] buf = new byte[20 + 65535];
                if (!tcp_server.TCPServerSPS.readAll(ns, buf, 0, 20)) return;
                // The data length is the ushort at offset 18 of the header, read in the configured
                // byte order.
                int len = DRAVIVIO.ToUInt16(buf, 18, pars.endian_sps == 0);
                if (!tcp_server.TCPServerSPS.readAll(ns, buf, 20, len)) return;
                C_acyclic a = new C_acyclic();
                // A frame that fromArray rejects is skipped, and the loop goes on with the next
                // one.
                if (!a.fromArray(buf, 0, 20 + len, pars.endian_sps == 0)) continue;
                dS.tcp.AddtcpRow(a.job_id, a.tcu_no, a.fz_no, a.get_set, a.idx, a.len, a.state, a.err,
                    BitConverter.ToString(a.data).Replace("-", " "));
            }
        }

        private void btn_add_acycl_Click(object sender, EventArgs e)
        {
            DSet.jobsRow r = dS.jobs.NewjobsRow();
            // The new job id is the row count plus one, so the third row added to an empty table
            // gets id 3.
            r.job_id = (ushort)(dS.jobs.Rows.Count + 1);
            dS.jobs.Rows.Add(r);
        }

        private void btn_acycl_cmd_delete_Click(object sender, EventArgs e)
        {
            // The delete buttons remove the selected row of their grid and do nothing when no row
            // is selected.
            if (selected(grid_acycl_cmd) is DataRow r) r.Delete();
        }

        private void btn_acycl_answer_delete_Click(object sender, EventArgs e)
        {
            if (selected(grid_acycl_answers) is DataRow r) r.Delete();
        }

        private void btn_cycl_cmd_new_Click(object sender, EventArgs e)
        {
            dS.cycl_cmd_fz.Rows.Add(dS.cycl_cmd_fz.NewRow());
        }

        private void btn_cycl_cmd_delete_Click(object sender, EventArgs e)
        {
            if (selected(grid_cycl_cmd_fz) is DataRow r) r.Delete();
        }

        /// <summary>
        /// A command or status byte cell opens its bit window; command cells are writable
        /// </summary>
        private void grid_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Clicks on headers have index -1 and are ignored.
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
            DataGridView grid = (DataGridView)sender;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            string type = cell.OwningColumn.Name;
            // Only columns whose Name matches a type in flags_sps open a bit window. The cell of a
            // read-only grid opens without write access.
            if (dS.flags_sps.Select("type = '" + type + "'").Length == 0) return;
            showFlags(type, cell.OwningColumn.HeaderText, new Flag(cell.Value == null ? "" : cell.Value.ToString()),
                !grid.ReadOnly, grid, cell);
        }

        private void showFlags(string type, string caption, Flag flag, bool write, Control at, DataGridViewCell cell)
        {
            if (ff != null)
            {
                // Only one bit window exists at a time: the old one's panel is removed from the
                // form and the window disposed before a new one is made.
                Controls.Remove(ff.panel_flags);
                ff.Dispose();
            }
            // Places the window just below the clicked control, converted into this form's
            // coordinates.
            Point p = PointToClient(at.PointToScreen(new Point(0, at.Height)));
            if (cell != null)
                ff = new FormFlags(flag, dS.flags_sps, type, caption, write, p, this, cell);
            else
                ff = new FormFlags(flag, dS.flags_sps, type, caption, write, p, this, new setCMD(setMcuCmd));
        }

        private void setMcuCmd(byte cmd)
        {
            // Called back from the bit window. The new byte goes out with the next send.
            mcu_cmd = cmd;
            txt_mcu_cmd.Text = cmd.ToString("X2");
        }

        private void menu_bits_Click(object sender, EventArgs e)
        {
            new FormBits(dS).Show();
        }

        private void menu_view_hexa_Click(object sender, EventArgs e)
        {
            // "X" shows the position and number columns as hex integers, and "" restores the
            // default format.
            string f = menu_view_hexa.Checked ? "X" : "";
            grid_cycl_status_fz_pos1.DefaultCellStyle.Format = grid_cycl_status_fz_posPt.DefaultCellStyle.Format = f;
            grid_cycl_status_fz_pos2.DefaultCellStyle.Format = grid_cycl_status_fz_no.DefaultCellStyle.Format = f;
            grid_cycl_status_fz.Refresh();
        }

        private void menu_open_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "XML|*.xml" };
            if (dlg.ShowDialog() != DialogResult.OK) return;
            try
            {
                // The dataset is cleared before loading, so afterwards the tables hold only what
                // the file brings. A read error is only logged.
                dS.Clear();
                dS.ReadXml(dlg.FileName);
            }
            catch (Exception ex)
            {
                log(ex.Message);
            }
        }

        private void menu_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "XML|*.xml" };
            if (dlg.ShowDialog() != DialogResult.OK) return;
            try
            {
                dS.WriteXml(dlg.FileName);
            }
            catch (Exception ex)
            {
                log(ex.Message);
            }
        }

        private void menu_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormSPS_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closes both links so no socket outlives the window.
            closeConnections("");
        }
    }
}
