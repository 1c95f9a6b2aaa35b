/*
 * Runs the main window's periodic work and its TCU list actions. A timer tick flushes queued log
 * messages and shows running firmware updates in the grid and buttons. It also polls each CTCU for
 * status changes, shows ARP ping progress, and turns newly found devices that pass the MAC and IP
 * filters into CTCU entries. When needed it rebuilds the UDP socket and starts the DHCP server.
 * Incoming UDP datagrams go to the CTCU whose current IP matches the sender. Button handlers scan,
 * add, remove, update firmware and write new values, with the TCU id in txt_id picking the active
 * device; closing disposes all TCUs and writes the TCU table and parameters as XML under the
 * application data folder.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SmallDHCPServer_C;
using altadex;
using System.Net.NetworkInformation;
using System.Net;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Data.SqlClient;
using dravivio;
using rentaLin;
using tcu_log;

namespace tcu_udp
{
    public partial class TCUCfgMain : Form
    {
        /// <summary>
        /// Central periodic handler; while the form is hidden nothing runs, so queued messages and
        /// ARP results wait until it is visible again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!this.Visible) return;

            bool sw, sw1;

            if (msgs.Count > 0)
            {
                // Works on a copy, so the shared queue is emptied once and the loop never
                // enumerates the list it clears.
                List<C_msg> temp = new List<C_msg>(msgs);
                msgs.Clear();
                foreach (var p in temp)
                {
                    logWrite(p.msg, p.parameter, p.col, true);
                }
            }

            // delete the textboxes in panel, if there isn't selected a row
            if (grid_tcus.SelectedRows.Count == 0)
            {
                // With no grid row selected, every TextBox in both group boxes is blanked so
                // values of a previously shown TCU do not linger.
                foreach (Control p in gb_new_tcu_values.Controls)
                {
                    if (p is TextBox)
                        (p as TextBox).Text = "";
                }
                foreach (Control p in gb_pf.Controls)
                {
                    if (p is TextBox)
                        (p as TextBox).Text = "";
                }
            }

            // prüfen, ob bei einem TCU ein Update läuft, ändern der Buttons's
            sw = false;
            foreach (CTCU t in tcuList)
            {
                if (t == null) continue;
                try
                {
                    // Only a progress strictly between 0 and 1 counts as a running update: 0.5
                    // gives true, while 0 and exactly 1 give false.
                    sw |= (t.progress > 0) && (t.progress < 1);
                }
                catch (Exception ex)
                {
                    // A failure reading progress is only printed; that TCU then counts as not
                    // updating.
                    Console.WriteLine(ex.Message + " cid=0x11");
                }
            }

            // sw_update still holds the previous tick's state here, so the progress column is
            // repainted once more on the tick an update ends.
            if (sw || sw_update) // Aktualisierung des Controls
                this.grid_tcus.InvalidateColumn(this.col_progress.Index);

            // On the change from updating to idle, each TCU's tt timer is started again.
            if (!sw && sw_update)
            {
                foreach (CTCU t in tcuList) t.tt.Start();
            }
            sw_update = sw;
            // Scanning and both update buttons stay disabled while any TCU is updating.
            this.btn_tcu_scan.Enabled = this.btn_sw_update_all.Enabled = this.btn_sw_update_selected.Enabled = !sw;

            #region teste Rückmeldung der TCUs
            sw1 = false;
            foreach (CTCU tcu in tcuList)
            {
                // Polls each TCU once per tick; its status_changed flag then drives a full value
                // request and a grid refresh below.
                tcu.checkCommunication();

                // workaround, if id was changed
                if (tcu.updated() && (dravivio.DRAVIVIO.parse2int(this.txt_id.Text) == tcu.id))
                {
                    // If the changed TCU is the one currently shown, the panel is reloaded by
                    // re-running the id handler.
                    txt_id_TextChanged(null, null);
                }
                sw1 |= tcu.status_changed;
                // Each status change triggers exactly one sendGetAllValues, because the flag is
                // reset before the request.
                if (tcu.status_changed)
                {
                    tcu.status_changed = false;
                    tcu.sendGetAllValues();
                }
                tcu.status_changed = false;
            }
            // The grid refresh and panel reload happen once per tick, however many TCUs changed.
            if (sw1)
            {
                this.grid_tcus.Refresh();
                txt_id_TextChanged(null, null);
            }
            #endregion

            #region Semaphor warten auf Abschluss des Pings überprüfen
            // A counter of 0 means there is no ping progress to show. When the counter reaches
            // ping_count it is reset to 0, so later ticks skip this block. Example: ping_count 254
            // and counter 100 show "Ping: 100 / 254".
            if (arp != null && arp.counter != 0)
            {
                pb_status.Value = arp.counter;
                lbl_status.Text = "Ping: " + arp.counter + " / " + arp.ping_count;
                if (arp.counter == arp.ping_count)
                {
                    arp.counter = 0;
                    pb_status.Value = 0;
                    lbl_status.Text = "";
                }
            }
            #endregion

            #region überprüfen, ob neue TCUs mit der richtigen IP und MAC gefunden wurden
            if (arp != null)
            {
                // An ARP entry becomes a CTCU only if its MAC passes checkMAC, no CTCU already has
                // that IP, and the IP text contains pars.localNet, which is a substring test, not
                // a mask comparison.
                foreach (Sarp item in arp.arpList)
                {
                    if (checkMAC(item))
                    {
                        if (!tcuList.Exists(x => x.ip_act == item.ip.ToString()))
                        {
                            if (item.ip.ToString().Contains(pars.localNet))
                            {
                                // TCU mit der IP-Adresse hat noch keinen Eintrag in den TCULIST
                                // Objekt zum TCU machen
                                CTCU newTCU = new CTCU(pars, item, logWrite, udp, tcuUpdated);
                                tcuList.Add(newTCU);
                                // neue TCU in die LOG-Liste melden
                                logWrite("msg_1010", new string[] { newTCU.ip_act, newTCU.data.mac }, Color.Blue, true);
                            }
                        }
                    }
                }
                // Entries are evaluated once; anything rejected now is discarded and not rechecked
                // on later ticks.
                arp.arpList.Clear();
                // about complete, enable button
                if (!btn_tcu_scan.Enabled && arp.complete) btn_tcu_scan.Enabled = !sw;
            }
            #endregion

            #region UDP-Socket erneuern und DHCP-Server-Dienst starten, falls er aktiviert ist
            // A missing or non-listening socket is rebuilt only when an interface that is up
            // carries pars.row.ipLocal; otherwise the attempt repeats on the next tick.
            if ((udp == null || !udp.IsListening))
            {
                foreach (var r in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (r.OperationalStatus.ToString() == "Up")
                    {
                        foreach (UnicastIPAddressInformation IPInformation in r.GetIPProperties().UnicastAddresses)
                        {
                            if (!IPInformation.Address.IsIPv6LinkLocal &&
                                IPInformation.Address.ToString() == pars.row.ipLocal)
                            {
                                renewUDP(true);
                                break;
                            }
                        }
                    }
                }
            }

            // The DHCP server is created only while its checkbox is set, no instance exists yet
            // and the UDP socket is listening.
            if (check_dhcp_server_start.Checked && (dhcp == null) && (udp != null) && (udp.IsListening))
            {
                dhcp = new DHCP(pars.dhcpParams, logWrite);
            }
            #endregion

            // Open is enabled when there is no ecThr or it is not a background thread; Close is
            // always the opposite.
            this.btn_conn_open.Enabled = (ecThr == null) || (ecThr.ThreadState & System.Threading.ThreadState.Background) == 0;
            this.btn_conn_close.Enabled = !btn_conn_open.Enabled;
        }

        /// <summary>
        /// When the parameter row's vendor flag is set, a MAC passes if it lies inside any of three
        /// fixed inclusive ranges. Otherwise it must lie within macStart..macEnd of the parameter
        /// row. All comparisons use the 64-bit values produced by parse2macUint64, and the range
        /// bounds are re-parsed from text on every call.
        /// </summary>
        private bool checkMAC(Sarp item)
        {
            if (pars.row.mac_valvimex_beckhoff)
            {
                if ((dravivio.DRAVIVIO.parse2macUint64("00-01-05-00-00-00") <= item.mac && item.mac <= dravivio.DRAVIVIO.parse2macUint64("00-01-05-FF-FF-FF")) ||
                    (dravivio.DRAVIVIO.parse2macUint64("00-50-C2-55-00-00") <= item.mac && item.mac <= dravivio.DRAVIVIO.parse2macUint64("00-50-C2-55-0F-FF")) ||
                    (dravivio.DRAVIVIO.parse2macUint64("9C-47-F9-00-00-00") <= item.mac && item.mac <= dravivio.DRAVIVIO.parse2macUint64("9C-47-F9-FF-FF-FF")))
                { return true; }
                return false;
            }
            if ((pars.row.macStart <= item.mac && item.mac <= pars.row.macEnd)) { return true; }
            return false;
        }

        private void txt_local_ip_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Closes the connection first, then sets closing so txt_id_TextChanged ignores further
        /// changes. Next it disposes every TCU and persists the table and parameters. Finally it
        /// shuts down DHCP and UDP and releases reserved MACs.
        /// </summary>
        private void TCUCfgMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            btn_conn_close.PerformClick();

            closing = true;
            foreach (CTCU tcu in tcuList)
            {
                tcu.dispose();
            }

            // save tcu list to xml-file
            if (!Directory.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU")))
            {
                // The folder is created if needed, because WriteXml into a missing directory would
                // throw.
                Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU"));
            }
            // The grid's TCU table and the parameter table go to separate files in the same
            // folder.
            dS.dt_tcus.WriteXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_list.xml"));
            // save parameter to xml-file
            string full_path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_configurator.xml");
            dS.pars.WriteXml(full_path);
            if (dhcp != null)
            {
                dhcp.Dispose();
            }
            dhcp = null;

            grid_tcus.Visible = false;
            if (udp != null)
            {
                udp.StopListener();
            }
            udp = null;

            try
            {
                // Any error while clearing reservations is swallowed so the window can still
                // close.
                clearAllReservedMACs();
            }
            catch { }

            ft.isChild = false;
            ft.Close();

            // Allows the close to proceed regardless of the earlier steps.
            e.Cancel = false;
        }

        /// <summary>
        /// Attached to the socket in renewUDP. Null data is ignored, and the sender is matched to a
        /// TCU by comparing its address string with ip_act. An unknown sender is logged as msg_1015
        /// and its datagram dropped.
        /// </summary>
        public void udp_DataRcvd(byte[] DData, IPEndPoint RIpEndPoint)
        {
            if (DData == null) return;

            CTCU tcu_rcvd = tcuList.Find(x => x.ip_act == RIpEndPoint.Address.ToString());
            if (tcu_rcvd == null)
            {
                logWrite("msg_1015", new object[] { RIpEndPoint.Address }, Color.Crimson, true);
                return;
            }

            tcu_rcvd.cUdp_Update_DataRcvd(DData, RIpEndPoint);
        }

        /// <summary>
        /// The question is asked only when secondLog exists and TCUs are listed. Cancel aborts; No
        /// keeps the current TCUs and adds only new finds. Yes, or no question at all, disposes and
        /// clears both the list and dt_tcus.
        /// </summary>
        private void btn_scan_Click(object sender, EventArgs e)
        {
            DialogResult res = DialogResult.Yes;

            if (secondLog != null)
            {
                if (tcuList.Count > 0)
                {
                    res = dravivio.CLang.MsgDlg("dlg_1004", null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                }
            }

            if (res == DialogResult.Cancel) { return; }

            logWrite("msg_1016", null, Color.Black, true);

            if (res != DialogResult.No)
            {
                btn_tcu_scan.Enabled = false;
                foreach (CTCU tcu in tcuList)
                {
                    tcu.dispose();
                }
                tcuList.Clear();
                dS.dt_tcus.Clear();
            }

            pb_status.Minimum = 0;
            // Pings hosts 1 to 254 of pars.localNet, passing the DHCP server's addresses when it
            // runs and an empty list otherwise; timer1_Tick later advances the progress bar up to
            // ping_count.
            arp = new Carp(1, 254, pars.localNet, (dhcp == null) ? new List<string>() : dhcp.adresses);
            pb_status.Maximum = arp.ping_count;
            pb_status.Step = 1;
            lbl_status.Text = "Ping: 0 / " + arp.ping_count;
            lbl_status.BackColor = SystemColors.Control;
            arp.startScan();

            // When the hide-offline menu entry is checked, the grid shows only rows whose online
            // column is true.
            dttcusBindingSource.Filter = menu_hide_offline.Checked ? "online = True" : "";

            ton_tcu_update.Start();
        }

        /// <summary>
        /// Saves the page's scroll rectangle before a reload so webBrowser1_Navigated can restore
        /// it; layout stays suspended until then.
        /// </summary>
        private void webBrowser1_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            if (webBrowser1.Document == null)
            {
                return;
            }

            webBrowser1.SuspendLayout();

            // Save scroll position
            if (webBrowser1.Document.Body != null)
            {
                browserScroll = webBrowser1.Document.Body.ScrollRectangle;
            }
        }

        /// <summary>
        /// Restores the scroll offsets saved in webBrowser1_Navigating and resumes layout.
        /// </summary>
        private void webBrowser1_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            if (webBrowser1.Document == null)
            {
                return;
            }

            // Scroll to old position
            webBrowser1.Document.Body.ScrollLeft = browserScroll.Left;
            webBrowser1.Document.Body.ScrollTop = browserScroll.Top;

            webBrowser1.ResumeLayout();
        }
        /// <summary>
        /// UDP Socket erneuern
        /// führt Initialisierung durch und setzt Informationen in die Oberfläche
        /// </summary>
        /// <param name="log">Log-File schreiben ja/nein</param>
        /// <returns>true ist erfolgreich, false im Fehlerfall</returns>
        bool renewUDP(bool log)
        {
            // The previous listener is stopped before a new socket is opened on the same local IP
            // and port.
            if (udp != null)
            {
                udp.StopListener();
            }

            udp = new clsUDP((int)pars.row.portLocal, (int)pars.row.portRemote, pars.row.ipLocal);
            status_udp.Text = "Socket: " + pars.row.ipLocal + ":" + pars.row.portLocal;

            // On failure the socket is dropped so the next timer tick retries.
            // bCantConnectReported suppresses repeated msg_1018 entries during those retries.
            if ((udp == null) || (!udp.IsListening))
            {
                if (!bCantConnectReported)
                {
                    logWrite("msg_1018", new string[] { pars.row.ipLocal + ":" + pars.row.portLocal }, Color.Crimson, true);
                }
                bCantConnectReported = true;
                status_udp.BackColor = Color.Crimson;
                udp = null;
                return false;
            }
            else
            {// Datarcvd Eventhandler-Zuweisung
                // The receive handler is attached only to a socket that is listening.
                udp.DataRcvd += udp_DataRcvd;
                if (log)
                {
                    logWrite("msg_1019", new string[] { pars.row.ipLocal + ":" + pars.row.portLocal }, Color.Green, true);
                }
                status_udp.BackColor = Color.Green;
                return true;
            }
        }

        private void verbindungToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Paints an offline cell gray with dark gray text at a 1,3 offset and marks it handled, so
        /// default painting is skipped.
        /// </summary>
        private void drawDeactivatedCell(DataGridViewCell cell, DataGridViewCellPaintingEventArgs e)
        {
            e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            if (cell.Value != null)
            {
                e.Graphics.DrawString(cell.Value.ToString(), e.CellStyle.Font, Brushes.DarkGray,
                    e.CellBounds.X + 1, e.CellBounds.Y + 3, System.Drawing.StringFormat.GenericDefault);
            }
            e.Handled = true;
        }

        /// <summary>
        /// Header cells are left to default painting. During an update only the progress column is
        /// custom drawn, and offline rows are grayed out. A selected cell's colour overrides the
        /// current-cell yellow-green. Otherwise even rows use the style's back colour and odd rows
        /// use RGB 200,255,200.
        /// </summary>
        private void grid_tcus_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            DataGridViewCell cell = grid_tcus.Rows[e.RowIndex].Cells[e.ColumnIndex];

            if (sw_update && cell.OwningColumn != col_progress) return;

            // The row's online column decides whether the whole row is drawn as deactivated.
            if (!cell.OwningRow.Cells[this.Field_online1.Index].Value.parse2bool())
            {
                drawDeactivatedCell(cell, e);
                return;
            }
            Brush brush = null;

            if (cell == grid_tcus.CurrentCell)
            {
                brush = new SolidBrush(Color.YellowGreen);
            }

            if (cell.Selected)
            {
                brush = new SolidBrush(e.CellStyle.SelectionBackColor);
            }
            if (brush == null)
            {
                if ((e.RowIndex % 2) == 0)
                {
                    brush = new SolidBrush(e.CellStyle.BackColor);
                }
                else
                {
                    brush = new SolidBrush(Color.FromArgb(200, 255, 200));
                }
            }

            e.Graphics.FillRectangle(brush, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);

            if (cell.OwningColumn == col_progress)
            {
                CTCU tcu = tcuList.Find(x => x.id == ((int)cell.OwningRow.Cells[this.Field_id1.Index].Value).parse2int());
                if (tcu == null) return;
                try
                {
                    // Between 0 and 1 the bar width is width·value−2 and its colour fades with
                    // value: 0.5 gives RGB 100,255,100 and the text "50 %". Above 1 a salmon bar
                    // without text is drawn. At exactly 0 or 1 only the background remains.
                    float value = tcu.progress.parse2float();
                    if (value > 1)
                    {
                        brush = new SolidBrush(Color.Salmon);
                        Rectangle rect = new Rectangle(new Point(e.CellBounds.Location.X + 1, e.CellBounds.Location.Y + 1),
                            new Size(((int)(e.CellBounds.Width * value)) - 2, e.CellBounds.Height - 2));
                        e.Graphics.FillRectangle(brush, rect);
                        e.Graphics.DrawString("", e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 1, e.CellBounds.Y + 3, System.Drawing.StringFormat.GenericDefault);
                    }
                    else if ((value > .0f) && (value < 1f))
                    {
                        brush = new SolidBrush(Color.FromArgb((byte)(200 * value), 255, (byte)(200 * value)));
                        Rectangle rect = new Rectangle(new Point(e.CellBounds.Location.X + 1, e.CellBounds.Location.Y + 1),
                            new Size(((int)(e.CellBounds.Width * value)) - 2, e.CellBounds.Height - 2));
                        e.Graphics.FillRectangle(brush, rect);
                        e.Graphics.DrawString(((byte)(value * 100)).ToString() + " %", e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 1, e.CellBounds.Y + 3, System.Drawing.StringFormat.GenericDefault);
                    }
                }
                catch { Console.WriteLine("GridBug"); }
            }
            else
            {
                // Cells other than progress get their normal content on the custom background.
                e.PaintContent(e.CellBounds);
            }

            e.Handled = true;
        }

        /// <summary>
        /// Shows the stored firmware file, green when outList holds parsed data. timer1 starts only
        /// here, so periodic work begins once the form is shown.
        /// </summary>
        private void TCUCfgMain_Shown(object sender, EventArgs e)
        {
            lbl_srec.Text = pars.row.srecFile;
            if (pars.outList.Count > 0)
                lbl_srec.BackColor = Color.Green;
            else
                lbl_srec.BackColor = Color.Gray;

            timer1.Start();
        }

        /// <summary>
        /// Sends the serial-number command to the TCU whose id is in txt_id; an unmatched id does
        /// nothing.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            CTCU tcu = tcuList.Find(x => x.id == dravivio.DRAVIVIO.parse2int(txt_id.Text));
            if (tcu != null)
            {
                tcu.sendSetSn();
            }
        }

        /// <summary>
        /// Deletes MAC rows booked with the current book_no. copyTCU2DB writes book_no + 1, so rows
        /// it updated are not removed here.
        /// </summary>
        void clearAllReservedMACs()
        {
            if (db_connected)
            {
                sql.delete("DELETE FROM MACADRESSEN WHERE BOOKED = {0}", pars.row.book_no);
            }
        }

        private void menu_add_tcu_Click(object sender, EventArgs e)
        {
            // ip_added keeps the last entered address as the dialog default for the next manual
            // add.
            InputBox dlg = new InputBox("msg_1012", ip_added, false);
            if (DialogResult.OK == dlg.ShowDialog())
            {
                // new TCU
                CTCU newTCU = new CTCU(pars, ip_added = dlg.txt_input.Text, logWrite, udp, tcuUpdated);
                tcuList.Add(newTCU);
                // write into log-list
                logWrite("msg_1010", new string[] { newTCU.ip_act, newTCU.data.mac }, Color.Blue, true);
                txt_id_TextChanged(null, null);
            }
        }

        /// <summary>
        /// A grid row must be selected, but the TCU removed is the one matching txt_id. It is taken
        /// out of tcuList and dt_tcus and then disposed.
        /// </summary>
        private void menu_del_tcu_Click(object sender, EventArgs e)
        {
            if (grid_tcus.SelectedRows.Count == 0) { return; }
            CTCU tcu = tcuList.Find(x => x.id == dravivio.DRAVIVIO.parse2int(txt_id.Text));
            if (tcu == null)
            {
                logWrite("msg_1009", null, Color.Red, true);
                return;
            }
            tcuList.Remove(tcu);
            dS.dt_tcus.Removedt_tcusRow(tcu.data);
            tcu.dispose();
        }

        /// <summary>
        /// The firmware file is reloaded on every click. A ".hex" extension gives asciiType 2 and
        /// anything else 1, and an empty srecError means the file was accepted. Exceptions only
        /// gray the label; the outList check below then stops the update if nothing was loaded.
        /// </summary>
        private void btn_sw_update_selected_Click(object sender, EventArgs e)
        {
            if (dravivio.CLang.MsgDlg("dlg_1006", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                pars.asciiType = (byte)(Path.GetExtension(lbl_srec.Text) == ".hex" ? 2 : 1);
                pars.srecStream = new StreamReader(lbl_srec.Text);
                if (pars.srecError == "")
                {
                    lbl_srec.BackColor = Color.Green;
                    pars.row.srecFile = lbl_srec.Text;
                }
                else
                {
                    lbl_srec.BackColor = Color.Gray;
                    lbl_srec.Text = pars.srecError;
                }
            }
            catch
            {
                lbl_srec.BackColor = Color.Gray;
            }
            // Requires a selected row, parsed firmware data and a UDP socket, logging a separate
            // message for each missing one.
            if (grid_tcus.SelectedRows.Count == 0) { logWrite("msg_1009", null, Color.Crimson, true); return; }
            if (pars.outList.Count == 0) { logWrite("msg_1008", null, Color.Crimson, true); return; }
            if (udp == null) { logWrite("msg_1007", null, Color.Crimson, true); return; }

            bool sw = true;
            // Selected rows with no matching TCU are skipped. The first TCU that refuses to start
            // logs msg_1006, renews the socket and stops the remaining rows.
            foreach (DataGridViewRow row in grid_tcus.SelectedRows)
            {
                CTCU tcu = tcuList.Find(x => x.id == dravivio.DRAVIVIO.parse2int(row.Cells[this.Field_id1.Index].Value));
                if (tcu != null)
                {
                    sw &= tcu.startSwUpdate();
                }
                if (!sw)
                {
                    logWrite("msg_1006", null, Color.Crimson, true);
                    renewUDP(true);
                    return;
                }
            }
        }

        /// <summary>
        /// Loads the firmware the same way as the selected-update handler. No selection is needed,
        /// and only online TCUs are started.
        /// </summary>
        private void btn_sw_update_all_Click(object sender, EventArgs e)
        {
            if (dravivio.CLang.MsgDlg("dlg_1006", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;

            try
            {
                pars.asciiType = (byte)(Path.GetExtension(lbl_srec.Text) == ".hex" ? 2 : 1);
                pars.srecStream = new StreamReader(lbl_srec.Text);
                if (pars.srecError == "")
                {
                    lbl_srec.BackColor = Color.Green;
                    pars.row.srecFile = lbl_srec.Text;
                }
                else
                {
                    lbl_srec.BackColor = Color.Gray;
                    lbl_srec.Text = pars.srecError;
                }
            }
            catch
            {
                lbl_srec.BackColor = Color.Gray;
            }
            if (pars.outList.Count == 0) { logWrite("msg_1008", null, Color.Red, true); return; }
            if (udp == null) { logWrite("msg_1007", null, Color.Red, true); return; }
            bool sw = true;
            foreach (CTCU tcu in tcuList)
            {
                if (tcu == null) continue;

                if (tcu.data.online)
                {
                    // A failed start is logged with that TCU's IP, and the loop goes on with the
                    // rest.
                    if (!(sw = tcu.startSwUpdate()))
                    {
                        logWrite("msg_1006", new string[] { tcu.ip_act }, Color.Crimson, true);
                    }
                }
            }
        }

        /// <summary>
        /// Skipped while closing. Each TextBox is filled from the data column named after the
        /// TextBox minus its first four characters, e.g. "txt_newIp" reads "newIp". A TextBox named
        /// without a matching column would make the row indexer throw.
        /// </summary>
        private void txt_id_TextChanged(object sender, EventArgs e)
        {
            if (closing) return;

            tcu_act = tcuList.Find(x => x.id == dravivio.DRAVIVIO.parse2int(txt_id.Text));
            if (tcu_act != null)
            {
                foreach (Control tb in this.gb_new_tcu_values.Controls)
                {
                    if (tb is TextBox)
                        (tb as TextBox).Text = tcu_act.data[tb.Name.Substring(4)].ToString();
                }
                foreach (Control tb in this.gb_pf.Controls)
                {
                    if (tb is TextBox)
                        (tb as TextBox).Text = tcu_act.data[tb.Name.Substring(4)].ToString();
                }

                // A null newDhcp is shown as checked.
                this.check_new_dhcp.Checked = tcu_act.data.IsnewDhcpNull() ? true : tcu_act.data.newDhcp;

                try
                {
                    // The device's state page is loaded only when the TCU is online and the HTTP
                    // tab is open; otherwise the browser is blanked.
                    if (tcu_act.data.online && tabControl1.SelectedTab == tab_http)
                    {
                        DisableClickSounds();
                        webBrowser1.Url = new Uri("http://" + tcu_act.ip_act + "/tcu_state.htm");
                    }
                    else
                    {
                        webBrowser1.DocumentText = "";
                        webBrowser1.Navigate("about:blank");   // Url = null throws under Mono
                    }
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(ex.Message);
                    logWrite("msg_0000", new string[] { ex.Message }, Color.Crimson, true);
                }
            }
        }

        /// <summary>
        /// Only a change made while the checkbox has focus is written back. The programmatic
        /// assignment in txt_id_TextChanged therefore does not overwrite newDhcp.
        /// </summary>
        private void check_new_dhcp_CheckedChanged(object sender, EventArgs e)
        {
            if (!check_new_dhcp.Focused) return;

            CTCU tcu = tcuList.Find(x => x.id == dravivio.DRAVIVIO.parse2int(txt_id.Text));
            if (tcu != null)
            {
                tcu.data.newDhcp = check_new_dhcp.Checked;
            }
        }

        /// <summary>
        /// Function keys are handled only without modifiers. F5, F6 and F9 respect the buttons'
        /// Enabled state, so an operation that is disabled cannot be started by key.
        /// </summary>
        private void TCUCfgMain_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Modifiers != Keys.None) return;

            switch (e.KeyCode)
            {
                case Keys.F7:
                    tabControl1.SelectTab(0);
                    break;
                case Keys.F8:
                    grid_tcus.Focus();
                    // Pending messages are processed so the grid has focus before the tab
                    // switches.
                    Application.DoEvents();
                    tabControl1.SelectTab(1);
                    break;
                case Keys.F4:
                    btn_scan_qr.PerformClick();
                    break;
                case Keys.F5:
                    if (btn_tcu_scan.Enabled)
                        btn_tcu_scan.PerformClick();
                    break;
                case Keys.F6:
                    if (btn_sw_update_all.Enabled)
                        btn_sw_update_all.PerformClick();
                    break;
                case Keys.F9:
                    if (btn_set_tcu_values.Enabled)
                        btn_set_tcu_values.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// Forwards keys pressed inside the browser, so the function keys also work while it has
        /// focus.
        /// </summary>
        private void webBrowser1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            KeyEventArgs e1 = new KeyEventArgs(e.KeyData);
            TCUCfgMain_KeyDown(sender, e1);
        }

        bool checkNetwork(string mask)
        {
            return true;
        }

        private void button1_Click_2(object sender, EventArgs e)
        {
            IPAddress ip = IPAddress.Parse(this.txt_newIp.Text);
            IPAddress sub = IPAddress.Parse(this.txt_newSubnet.Text);
            IPAddress net = ip.GetNetworkAddress(sub);
            IPAddress bro = ip.GetBroadcastAddress(sub);
            IPAddress mas = ip.GetMaskedAddress(sub);
            Console.WriteLine(net.ToString() + " " + bro.ToString() + " " + mas.ToString());
        }

        private void btn_set_tcu_values_Click(object sender, EventArgs e)
        {
            IPAddress ip = null;
            IPAddress gw = null;
            IPAddress net = null;

            if (!check_new_dhcp.Checked)
            {
                if (
                    !IPAddress.TryParse(this.txt_newIp.Text, out ip) ||
                    !IPAddress.TryParse(this.txt_newGw.Text, out gw) ||
                    !IPAddress.TryParse(this.txt_newSubnet.Text, out net) ||
                    ip.GetMaskedAddress(net).ToString() == "0.0.0.0" ||
                    ip.GetBroadcastAddress(net).Equals(ip)
                    )
                {
                    dravivio.CLang.MsgDlg("dlg_1003", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }

            if (dravivio.CLang.MsgDlg("dlg_1005", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }

            CTCU tcu = tcuList.Find(x => x.id == dravivio.DRAVIVIO.parse2int(txt_id.Text));
            if (tcu != null)
            {
                // Daten zuerst in die Datenbank schreiben
                copyTCU2DB(tcu);

                // A changed MAC, or a static IP differing from the current one, turns the status
                // orange with msg_1040. A fixed prefix is mapped to a MAC prefix first so both
                // forms compare equal.
                if (tcu.data.mac.Replace("VALVIMEXAutomat_", "00-50-C2-55-") != tcu.data.newMac || (!tcu.data.dhcp && tcu.ip_act != tcu.data.ip))
                {
                    lbl_status.BackColor = Color.Orange;
                    lbl_status.Text = dravivio.CLang.getMsgStrings("msg_1040");
                }
                tcu.sendSetAllValues();
            }
        }

        /// <summary>
        /// Runs only with a database connection and returns true only when an UPDATE was issued.
        /// The MAC row is looked up by the new MAC. The order number comes from the first serial
        /// record whose serial ends with the converted txt_Sn, and the order data is queried with
        /// that order number.
        /// </summary>
        bool copyTCU2DB(CTCU tcu)
        {
            bool ret = false;

            if (db_connected)
            {
                dbDataSet.MACADRESSENDataTable t_mac = new dbDataSet.MACADRESSENDataTable();
                dbDataSet.PENTASNDataTable t_pr = new dbDataSet.PENTASNDataTable();
                sql.select("SELECT * FROM MACADRESSEN WHERE MACSTRING = '{0}'", t_mac, tcu.data.newMac.Replace("VALVIMEXAutomat_", "00-50-C2-55-"));
                DataTable t_sernr = new DataTable();
                sql.select("select top 1 * from openquery(P60_SAP,'select * from sapsr3.VALVIMEX_SAP_SERNR where Seriennummer like ''%{0}''')", t_sernr, snToStr(txt_Sn.Text));
                string fauf = t_sernr.Rows.Count == 0 ? "" : t_sernr.Rows[0]["PPAUFNR"].ToString();
                // select's return value is used as the row count; when the order query finds a
                // row, its SN is replaced with the text of txt_Sn.
                if (0 < (int)sql.select("select FAUF as SN, cast(FAUF as bigint) as FA, WERKNUMMER2 as WNR, PROJEKT, KUNDE from openquery(P60_SAP,'select * from sapsr3.VALVIMEX_SAP_FAUF WHERE FAUF = ''{1}''')", t_pr, snToStr(txt_Sn.Text), fauf))
                {
                    (t_pr.Rows[0] as dbDataSet.PENTASNRow).SN = txt_Sn.Text;
                }
                string kunde = "";
                string proj = "";
                long FA_N = 0;

                if (t_mac.Rows.Count > 0)
                {
                    var t = t_mac.Rows[0] as dbDataSet.MACADRESSENRow;
                    // The MAC row is updated only if this session booked it or its serial is among
                    // snToStrs of the new serial number.
                    if (t.BOOKED == pars.row.book_no || snToStrs(tcu.data.newSn).Contains(t.SERIENNUMMER))
                    {
                        if (t_pr.Rows.Count > 0)
                        {
                            var t_r = t_pr.Rows[0] as dbDataSet.PENTASNRow;
                            // Customer, project and order number come from the order data, falling
                            // back to the MAC row's values when empty or 0. Without order data
                            // they stay empty and 0.
                            kunde = (t_r.KUNDE == "") ? t.KUNDE : t_r.KUNDE;
                            proj = (t_r.PROJEKT == "") ? t.PROJEKT : t_r.PROJEKT;
                            FA_N = (t_r.FA == 0) ? t.FA : t_r.FA;
                        }
                        // The serial is padded to ten digits (1234 → "0000001234"). BOOKED becomes
                        // book_no + 1, which moves the row out of reach of clearAllReservedMACs.
                        sql.updateInsert(" UPDATE MACADRESSEN SET MAC = {0}, SERIENNUMMER = '{1}', PROJEKT = '{2}', MACSTRING = '{3}', WNR = {4}, BGN = {5}, ZEIT = '{6}', BOOKED = {7}, NOTICE = '{8}', FA = {9}, KUNDE = '{10}' WHERE ID = {11}",
                            tcu.data.newMac.parse2macUint64(), tcu.data.newSn.ToString("d10"), proj, tcu.data.newMac.Replace("VALVIMEXAutomat_", "00-50-C2-55-"),
                            tcu.data.Wnr, tcu.data.Bgn, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), pars.row.book_no + 1, t.IsNOTICENull() ? "" : t.NOTICE, FA_N, kunde, t.ID);
                        ret = true;
                    }

                }
            }
            return ret;
        }

    }
}
