/*
 * Event handlers of the configurator's main form that tie the selected TCU's old and new settings
 * to a MAC-address table held in a SQL database, with serial-number lookups through a linked
 * server. Text-change handlers compare each old/new field pair by name suffix and colour the
 * differences, and they push focused user edits into the matching TCU's data. Most database
 * handlers build queries with sqlEscape and then call refreshMacs, which renumbers the BOOKED
 * marks, reloads dS.MACADRESSEN and reselects a row that the grid painter then draws. The same
 * form also reloads options and the firmware file, saves and loads TCU lists, dumps the EEPROM,
 * and picks a network adapter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;

using altadex;
using tcu_log;
using System.ServiceProcess;
using System.IO;
using System.Net.NetworkInformation;
using dravivio;



namespace tcu_udp
{
    public partial class TCUCfgMain : Form
    {
void btn_scan_qr_Click(object sender, EventArgs e)
        {
            if (tcu_act == null) return;

            // The dialog starts with the current new serial. The lookup below runs only when a
            // database connection exists and the entered value parses to a nonzero number that
            // fits in 32 bits.
            InputBox ib = new InputBox("msg_1035", txt_newSn.Text, new Keys[] { Keys.Space, Keys.Enter });
            if (ib.ShowDialog() == DialogResult.OK)
            {
                // Scanned codes may carry a prefix. The whole prefix is removed here, before the
                // serial is parsed.
                if (ib.txt_input.Text.StartsWith("VALVIMEX") || ib.txt_input.Text.StartsWith("GALRIZO"))
                    ib.txt_input.Text = snToStr(ib.txt_input.Text.Replace("VALVIMEX-", "").Replace("GALRIZO-", ""));

                UInt64 sn = DRAVIVIO.parse2ulong(ib.txt_input.Text);

                // Zero is rejected as well as anything above 32 bits, so 4294967296 is refused and
                // 4294967295 is accepted.
                if (sn > 0xffffffff || sn == 0)
                {
                    logWrite("msg_1005", new[] { ib.txt_input.Text }, Color.OrangeRed);
                }
                else
                {
                    // Focus is set before the text so that txt_new_changed sees a focused box and
                    // writes the serial into the TCU data; without focus it would only recolour
                    // the box.
                    txt_newSn.Focus();
                    txt_newSn.Text = ib.txt_input.Text;
                    if (!db_connected)
                        return;

                    String snStr = snToStr(txt_newSn.Text);

                    dbDataSet.PENTASNDataTable data = new dbDataSet.PENTASNDataTable();
                    DataTable data2 = new DataTable();
                    // The serial sits in a string literal inside the inner query, which is itself
                    // a literal in the outer query, so single quotes are doubled twice. For
                    // example, a'b becomes a''''b in the outer text and a''b in the inner one.
                    sql.select("select top 1 * from openquery(P60_SAP,'select * from sapsr3.VALVIMEX_SAP_SERNR where  Seriennummer like ''%{0}''')", data2, sqlEscape(sqlEscape(snToStr(snStr))));
                    // An empty string is used when the serial is not found, so the second query
                    // then looks for an empty FAUF.
                    String part1 = data2.Rows.Count == 0 ? "" : data2.Rows[0]["PPAUFNR"].ToString();

                    // When the select reports a positive result, the first row's SN is overwritten
                    // with the serial without its prefix.
                    if (0 < (int)sql.select("select FAUF as SN, cast(FAUF as bigint) as FA, WERKNUMMER2 as WNR, PROJEKT, KUNDE from openquery(P60_SAP,'select * from sapsr3.VALVIMEX_SAP_FAUF WHERE FAUF = ''{1}''')", data, snToStr(txt_Sn.Text), sqlEscape(sqlEscape(part1))))
                        data[0].SN = snStr.ToString();

                    if (data.Rows.Count == 0)
                    {
                        logWrite("msg_1036", new[] { snStr }, Color.OrangeRed);
                        return;
                    }
                    // Values are copied only after the user confirms. txt_newWnr is focused first
                    // for the same reason as txt_newSn above, and the customer and project go
                    // straight into the TCU's MAC row.
                    if (System.Windows.Forms.DialogResult.Yes == CLang.MsgDlg("dlg_1002", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        dbDataSet.PENTASNRow row = data[0];
                        txt_newWnr.Focus();
                        txt_newWnr.Text = row.WNR;
                        tcu_act.macRow.KUNDE = row.KUNDE;
                        tcu_act.macRow.PROJEKT = row.PROJEKT;
                    }
                }
            }
        }

        private void txt_new_changed(object sender, EventArgs e)
        {
            // This is shared by every "new" text box. Pairs are found by name: the part after
            // "txt_new" (index 7) must equal the part after "txt_" (index 4) of the old box, e.g.
            // txt_newMac pairs with txt_Mac. Every control in the old group box must therefore
            // have a name of at least four characters.
            var tb = (TextBox)sender;

            // This also clears prefixes from boxes other than the serial box, and it raises this
            // event again with the stripped text.
            tb.Text = tb.Text.Replace("VALVIMEX-", "").Replace("GALRIZO-", "");// strip off potential "VALVIMEX-" chars

            //show changes from old to new

            foreach (Control c in gb_old_tcu_values.Controls)
            {
                if (c.Name.Substring(4) == tb.Name.Substring(7))
                {
                    // A changed value is shown in PaleGoldenrod, and an equal one in the normal
                    // window colour.
                    tb.BackColor = ((TextBox)c).Text != tb.Text ? Color.PaleGoldenrod : System.Drawing.SystemColors.Window;
                    break;
                }
            }

            // Changes made by code arrive while the box is unfocused, so they only update the
            // colour. Typed edits are also stored.
            if (tb.Text == "" || !tb.Focused)
                return;
            // The TCU is chosen by the id shown in txt_id. Its data is keyed by the box name after
            // "txt_", e.g. "newMac".
            CTCU tcu = tcuList.Find(delegate (CTCU x) { return x.id == DRAVIVIO.parse2int(txt_id.Text); });
            if (tcu != null)
                tcu.data[tb.Name.Substring(4)] = tb.Text;

            if (txt_newBgn == sender && ((TextBox)sender).Focused)
                pars.row.bgn = txt_newBgn.Text;

            if (txt_newWnr == sender && ((TextBox)sender).Focused)
                pars.row.wnr = txt_newWnr.Text;

            if (sender == txt_newMac)
            {
                // The database update stays disabled until the old and new MAC texts match.
                btn_db_update.Enabled = txt_Mac.Text == txt_newMac.Text;
            }
        }

        private void txt_old_changed(object sender, EventArgs e)
        {
            var tb = (TextBox)sender;
            // This mirrors txt_new_changed from the old side: each old box recolours its "new"
            // twin and its twin in the gb_pf group, using the same name-suffix rule.
            foreach (Control c in gb_new_tcu_values.Controls)
            {
                if (tb.Name.Substring(4) == c.Name.Substring(7))
                {
                    ((TextBox)c).BackColor = tb.Text != ((TextBox)c).Text ? Color.PaleGoldenrod : System.Drawing.SystemColors.Window;
                    break;
                }
            }
            foreach (Control c in gb_pf.Controls)
            {
                // Only text boxes are compared, because gb_pf can hold other control types.
                if (c is TextBox && tb.Name.Substring(4) == c.Name.Substring(7))
                {
                    ((TextBox)c).BackColor = tb.Text != ((TextBox)c).Text ? Color.PaleGoldenrod : System.Drawing.SystemColors.Window;
                    break;
                }
            }

            if (sender == txt_Mac)
            {
                btn_db_update.Enabled = txt_Mac.Text == txt_newMac.Text;
            }
        }

        private void btn_share_Click(object sender, EventArgs e)
        {
            // The form's network settings (DHCP flag, gateway, DNS, subnet, workgroup) are copied
            // into every TCU in the list, not only the selected one.
            foreach (CTCU tcu in tcuList)
            {
                tcu.data.dhcp = check_new_dhcp.Checked;
                tcu.data.newGw = txt_newGw.Text;
                tcu.data.newDns = txt_Dns.Text;
                tcu.data.newSubnet = txt_newSubnet.Text;
                tcu.data.newWorkgroup = txt_newWorkgroup.Text;
            }
        }

        private void btn_reset_Click(object sender, EventArgs e)
        {
            if (tcu_act != null)
                tcu_act.sendSetIndex(240);
        }

        private void btn_mac_Click(object sender, EventArgs e)
        {
            if (tcu_act == null)
                return;
            // The list is reloaded first so the gap search sees current rows, and DoEvents lets
            // the grid repaint before the dialog opens.
            refreshMacs();
            Application.DoEvents();

            // Rows come sorted by MAC ascending. The loop finds the first gap: for MACs 10, 11 and
            // 13, next_free becomes 11, then 12, and it stops at 13 because 13 > 12, giving 12.
            // With no gaps it ends at the highest MAC plus 1; with no rows it stays
            // UInt64.MaxValue.
            DataRow[] drows = dS.MACADRESSEN.Select("mac > 0", "mac");
            UInt64 next_free = UInt64.MaxValue;
            foreach (dbDataSet.MACADRESSENRow drow in drows)
            {
                // The first row can never exceed the starting MaxValue, so next_free is always
                // seeded from the lowest MAC.
                if (drow.MAC > next_free)
                    break;
                next_free = (UInt64)drow.MAC + 1;
            }


            var mac = DRAVIVIO.parse2macString(next_free);

            InputBox ib = new InputBox("Neue MAC-Adresse:", mac);
            if (ib.ShowDialog() != DialogResult.OK)
                return;

            // The user may replace the proposal. A result of 0 is refused, and so is a MAC already
            // in the table.
            next_free = DRAVIVIO.parse2macUint64(ib.txt_input.Text);
            if (next_free == 0)
            {
                MessageBox.Show("Ungültige MAC-Adresse: " + ib.txt_input.Text, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }
            var data = new dbDataSet.MACADRESSENDataTable();
            sql.select("SELECT * FROM MACADRESSEN WHERE MAC = '{0}'", data, next_free);
            if (data.Rows.Count > 0)
            {
                MessageBox.Show("MAC-Adresse schon vorhanden: " + ib.txt_input.Text, "", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                return;
            }

            // The new ID is MAX(id) + 1. The ++ on the last argument runs before the call, so the
            // inserted ID and the one passed to refreshMacs are the same.
            var lastID = DRAVIVIO.parse2int(sql.select("SELECT MAX(id) FROM MACADRESSEN", null, true));

            // Placeholders are numbered out of order: {11} is the ID and comes last in the
            // argument list. FA is written as 0, NOTICE as empty, and BOOKED takes the current
            // book_no.
            sql.updateInsert("INSERT INTO MACADRESSEN (MAC, SERIENNUMMER, PROJEKT, MACSTRING, ID, WNR, BGN, ZEIT, FA, NOTICE,  BOOKED, KUNDE) VALUES ( {0}, '{1}', '{2}', '{3}', {11}, {4}, {5}, '{6}', {7}, '{8}', {9}, '{10}')",
                next_free, sqlEscape(snToStr(txt_newSn.Text)),
                sqlEscape(tcu_act.macRow.PROJEKT), DRAVIVIO.parse2macString(next_free),
                DRAVIVIO.parse2decimal(txt_newWnr.Text), DRAVIVIO.parse2decimal(txt_newBgn.Text), DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                0, "", pars.row.book_no, sqlEscape(tcu_act.macRow.KUNDE), ++lastID);

            // The chained assignment shows the new MAC and also stores it as the TCU's pending
            // MAC.
            txt_newMac.Text = tcu_act.data.newMac = DRAVIVIO.parse2macString(next_free);

            refreshMacs(lastID.ToString());
        }

        private void menu_options_Click(object sender, EventArgs e)
        {
            // The options dialog is shown, and then every TCU is given the form's current udp
            // object so they all send through the one in use after the reload.
            loadOptions(true);
            bCantConnectReported = false;

            check_dhcp.Checked = false;
            if (udp != null)
            {
                foreach (CTCU t in tcuList)
                {
                    t.udp = udp;
                }
            }

        }

        
        /// <summary>
        /// Timer and DHCP server are stopped while settings change, and the timer is restarted at
        /// the end. With showWindow false the form is shown and closed at once so its settings
        /// apply without user input. The parameters are then saved as XML in a subfolder of the
        /// application data folder, UDP is renewed, the firmware file is checked, and the database
        /// is reopened.
        /// </summary>
        private FormOptionUDP loadOptions(bool showWindow)
        {
            check_dhcp_server_start.Checked = false;
            if (dhcp != null)
                dhcp.Dispose();
            timer1.Stop();

            FormOptionUDP fo = new FormOptionUDP(pars, menu_options.Text);
            if (showWindow)
                fo.ShowDialog();
            else
            {
                fo.Show();
                fo.Close();
            }

            string filePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU");
            string fileName = Path.Combine(filePath, "tcu_configurator.xml");
            if (!Directory.Exists(filePath))
                Directory.CreateDirectory(filePath);

            dS.pars.WriteXml(fileName);

            // Scanning and both update buttons are usable only when renewUDP returns true.
            btn_sw_update_all.Enabled = btn_tcu_scan.Enabled = btn_sw_update_selected.Enabled = renewUDP(true);
            check_dhcp_server_start.Enabled = pars.row.dhcp_server;

            lbl_srec.BackColor = fo.txt_srec_filename.BackColor;

            lbl_srec.BackColor = Color.Gray;
            lbl_srec.Text = fo.txt_srec_filename.Text;

            lbl_srec.Text = fo.txt_srec_filename.Text;
            check_dhcp.Checked = false;

            // asciiType 0 means no usable firmware file. A ".hex" extension gives 2 and any other
            // gives 1; the test is case-sensitive, so ".HEX" gives 1.
            pars.asciiType = 0;
            if (File.Exists(pars.row.srecFile))
            {
                try
                {
                    pars.asciiType = (byte)(System.IO.Path.GetExtension(fo.txt_srec_filename.Text) == ".hex" ? 2 : 1);
                    // The file is opened only while pars.outList is empty.
                    if (pars.outList.Count == 0)
                    {
                        pars.srecStream = new StreamReader(pars.row.srecFile);
                        logWrite("msg_1004", new[] { pars.row.srecFile }, Color.Green);
                    }

                    // The label gets the dialog's colour back only when a type was set. After an
                    // error it stays Gray.
                    if (pars.asciiType > 0)
                    {
                        lbl_srec.BackColor = fo.txt_srec_filename.BackColor;
                    }
                }
                catch
                {
                    logWrite("msg_1003", new[] { pars.row.srecFile }, Color.Crimson);
                }
            }
            else
            {
                logWrite("msg_1002", new[] { pars.row.srecFile }, Color.Crimson);
            }


            // The database is opened after the firmware checks and before the timer restarts.
            open_db();
            setPF();

            this.timer1.Start();

            return fo;
        }

        private void check_dhcp_activate_CheckedChanged(object sender, EventArgs e)
        {
            if (dhcp != null)
            {
                // Any running DHCP server is disposed whenever this check box changes state, in
                // either direction.
                dhcp.Dispose();
                dhcp = null;
            }
        }

        private void scannenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.btn_tcu_scan.PerformClick();
        }

        private void menu_hide_offline_Click(object sender, EventArgs e)
        {
            menu_hide_offline.Checked = !menu_hide_offline.Checked;
            // The binding filter hides rows whose online column is false, and an empty filter
            // shows them all again.
            dttcusBindingSource.Filter = menu_hide_offline.Checked ? "online = True" : "";
        }

        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {

        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (closing)
                return;

            try
            {
                // The status page of the selected TCU is loaded only while the HTTP tab is
                // selected and the TCU is online. Otherwise the browser is blanked.
                if (tcu_act != null && tcu_act.data.online && tabControl1.SelectedTab == tab_http)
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
            catch(Exception ex) { MessageBox.Show(ex.Message); }
        }

        private void tab_mac_list_Click(object sender, EventArgs e)
        {

        }

        private void btn_add_db_Click(object sender, EventArgs e)
        {
            // A placeholder row is added with ID MAX(id) + 1 and MAC MAX(MAC) + 1. For example,
            // with highest MAC 0x1000 the new row gets 0x1001 with the zero serial and project
            // "none".
            int newID = DRAVIVIO.parse2int(sql.select("SELECT MAX(id) FROM MACADRESSEN", null, true));

            UInt64 lastMAC = DRAVIVIO.parse2ulong(sql.select("SELECT MAX(MAC) FROM MACADRESSEN", null, true));
            lastMAC = lastMAC + 1;

            sql.updateInsert("INSERT INTO MACADRESSEN (MAC, SERIENNUMMER, PROJEKT, MACSTRING, ID, WNR, BGN, ZEIT, FA, NOTICE,  BOOKED, KUNDE) VALUES ( {0}, '{1}', '{2}', '{3}', {11}, {4}, {5}, '{6}', {7}, '{8}', {9}, '{10}')",
                lastMAC, "VALVIMEX0000000000", "none", DRAVIVIO.parse2macString(lastMAC), 0,
                0, DateTime.Now.ToString("yyyy-MM-dd HH:mm"),
                0, "", pars.row.book_no, "", ++newID);
            // The row is also added to the local table before refreshMacs reloads it from the
            // database.
            dS.MACADRESSEN.AddMACADRESSENRow(lastMAC, "VALVIMEX0000000000", "none", DRAVIVIO.parse2macString(lastMAC), newID, 0, 0, DateTime.Now.ToString("yyyy-MM-dd HH:mm"), 0, "", pars.row.book_no, "", "0");
            refreshMacs(newID.ToString());
        }

        private void btn_delete_db_Click(object sender, EventArgs e)
        {
            // The row is read back before deletion so that its MAC and serial can be logged. If
            // the ID no longer exists, nothing is deleted.
            if (System.Windows.Forms.DialogResult.Yes == CLang.MsgDlg("dlg_1001", new[] { txt_sn_db.Text, txt_mac_db.Text }, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                int ID = DRAVIVIO.parse2int(txt_id_db.Text);

                var dtable = new dbDataSet.MACADRESSENDataTable();

                sql.select("select * from MACADRESSEN where id = {0}", dtable, ID);
                if (dtable.Rows.Count == 0)
                    return;
                var drow = (dbDataSet.MACADRESSENRow)dtable.Rows[0];

                sql.delete("delete from MACADRESSEN where id = {0}", ID);
                logWrite("msg_1034", new[] { drow.MACSTRING, drow.SERIENNUMMER }, Color.Blue);

                // Local copies with the same ID are removed so the grid matches the database
                // without a reload.
                foreach (DataRow localRow in dS.MACADRESSEN.Select("ID = " + ID))
                    dS.MACADRESSEN.Rows.Remove(localRow);
            }
        }

        private void txt_id_db_TextChanged(object sender, EventArgs e)
        {
            // Delete and save are enabled only while an ID is shown. Each ID change reloads the
            // detail boxes from the database.
            btn_delete_db.Enabled = btn_save_db.Enabled = txt_id_db.Text != String.Empty;

            if (txt_id_db.Text == String.Empty)
                return;

            var dtable = new dbDataSet.MACADRESSENDataTable();

            sql.select("select * from MACADRESSEN where id = {0}", dtable, DRAVIVIO.parse2int(txt_id_db.Text));
            if (dtable.Rows.Count == 0)
                return;
            var drow = (dbDataSet.MACADRESSENRow)dtable.Rows[0];

            // A null serial is shown as the zero placeholder serial.
            txt_sn_db.Text = drow.IsSERIENNUMMERNull() ? "VALVIMEX0000000000" : drow.SERIENNUMMER;
            txt_mac_db.Text = drow.MACSTRING.ToString();
            txt_project_db.Text = drow.PROJEKT;
            txt_wnr_db.Text = drow.WNR.ToString();
            txt_bgn_db.Text = drow.BGN.ToString();
            txt_time_db.Text = drow.ZEIT.ToString();
            txt_customer_db.Text = drow.KUNDE.ToString();

            txt_fa_db.Text = drow.FA.ToString();
            txt_notice_db.Text = drow.NOTICE;
        }

        private void txt_sn_db_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {

        }

        private void btn_save_db_Click(object sender, EventArgs e)
        {
            // BOOKED is set to the current MAX(BOOKED) from the database rather than to the row's
            // old value.
            btn_delete_db.Enabled = btn_save_db.Enabled = txt_id_db.Text != String.Empty;

            if (txt_id_db.Text == String.Empty)
                return;


            uint book_no = DRAVIVIO.parse2uint(sql.select("SELECT MAX(BOOKED) FROM MACADRESSEN", null, true));


            var dtable = new dbDataSet.MACADRESSENDataTable();

            sql.select("select * from MACADRESSEN where id = {0}", dtable, DRAVIVIO.parse2int(txt_id_db.Text));
            if (dtable.Rows.Count == 0)
                return;
            var drow = (dbDataSet.MACADRESSENRow)dtable.Rows[0];

            // Each assignment inside the argument list copies the text-box value into drow and
            // passes the same value on, so the local row and the UPDATE agree. The WNR has its
            // prefixes stripped before parsing, and text fields are escaped after being stored
            // unescaped in drow.
            sql.updateInsert(" UPDATE MACADRESSEN SET MAC = {0}, SERIENNUMMER = '{1}', PROJEKT = '{2}', MACSTRING = '{3}', WNR = {4}, BGN = {5}, ZEIT = '{6}', BOOKED = {7}, NOTICE = '{8}', FA = {9}, KUNDE = '{10}' WHERE ID = {11}",
                DRAVIVIO.parse2macUint64(txt_mac_db.Text), sqlEscape(drow.SERIENNUMMER = txt_sn_db.Text),
                sqlEscape(drow.PROJEKT = txt_project_db.Text), sqlEscape(drow.MACSTRING = txt_mac_db.Text),
                drow.WNR = DRAVIVIO.parse2ulong(txt_wnr_db.Text.Replace("VALVIMEX-", "").Replace("GALRIZO-", "")),
                drow.BGN = DRAVIVIO.parse2ulong(txt_bgn_db.Text), sqlEscape(drow.ZEIT = txt_time_db.Text),
                drow.BOOKED = book_no, sqlEscape(drow.NOTICE = txt_notice_db.Text),
                drow.FA = DRAVIVIO.parse2long(txt_fa_db.Text), sqlEscape(drow.KUNDE = txt_customer_db.Text), drow.ID);
            decimal id = drow.ID;
            // The list is reloaded and the saved row is reselected by its ID.
            refreshMacs(id.ToString());
        }

        private void btn_refresh_db_Click(object sender, EventArgs e)
        {
            // This works like the scan path in btn_scan_qr_Click, but here the results fill the
            // database detail boxes rather than the TCU fields.
            UInt64 sn = snFromStr(txt_sn_db.Text);

            if (sn > 0xffffffff || sn == 0)
            {
                logWrite("msg_1005", new[] { txt_sn_db.Text }, Color.OrangeRed);
                return;
            }

            if (!db_connected)
                return;

            String snStr = snToStr(txt_sn_db.Text);

            dbDataSet.PENTASNDataTable data = new dbDataSet.PENTASNDataTable();
            DataTable data2 = new DataTable();
            // The double escaping here has the same reason as in btn_scan_qr_Click.
            sql.select("select top 1 * from openquery(P60_SAP,'select * from sapsr3.VALVIMEX_SAP_SERNR where Seriennummer like ''%{0}''')", data2, sqlEscape(sqlEscape(snToStr(snStr))));
            String part1 = data2.Rows.Count == 0 ? "" : data2.Rows[0]["PPAUFNR"].ToString();

            if (0 < (int)sql.select("select FAUF as SN, cast(FAUF as bigint) as FA, WERKNUMMER2 as WNR, PROJEKT, KUNDE from openquery(P60_SAP,'select * from sapsr3.VALVIMEX_SAP_FAUF WHERE FAUF = ''{1}''')", data, snStr, sqlEscape(sqlEscape(part1))))
                data[0].SN = snStr.ToString();

            if (data.Rows.Count == 0)
            {
                logWrite("msg_1036", new[] { snStr }, Color.OrangeRed);
                return;
            }
            if (System.Windows.Forms.DialogResult.Yes == CLang.MsgDlg("dlg_1002", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                dbDataSet.PENTASNRow row = data[0];
                txt_wnr_db.Text = row.WNR;
                txt_customer_db.Text = row.KUNDE;
                txt_project_db.Text = row.PROJEKT;
                txt_fa_db.Text = row.FA.ToString();
            }

        }

        UInt32 snFromStr(String sn)
        {
            // The prefixes are removed without a hyphen before parsing. A value that keeps its
            // hyphen goes to parse2uint unchanged.
            return DRAVIVIO.parse2uint(sn.Replace("VALVIMEX", "").Replace("GALRIZO", ""));
        }

        List<String> snToStrs(UInt32 sn)
        {
            // Both prefixed forms are built with a ten-digit, zero-padded serial: 42 becomes
            // 0000000042 after each prefix.
            return new List<String>() { "VALVIMEX" + sn.ToString("d10"), "GALRIZO" + sn.ToString("d10") };
        }

        String snToStr(String sn)
        {
            // The string is returned without prefixes and is not parsed, so leading zeros stay.
            return sn.Replace("VALVIMEX", "").Replace("GALRIZO", "");
        }

        static String sqlEscape(String value)
        {
            // Single quotes are doubled for use inside an SQL string literal, e.g. a'b becomes
            // a''b. Null passes through as null.
            return value == null ? null : value.Replace("'", "''");
        }

        private void grid_mac_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            DataGridView grid = (DataGridView)sender;

            // For row header cells, the header is painted normally and then the row's ID value is
            // drawn over it, 12 px in from the left and 3 px down. Column header cells keep the
            // default painting.
            if (e.RowIndex >= 0 && e.ColumnIndex < 0)
            {
                e.Paint(e.CellBounds, DataGridViewPaintParts.All);

                e.Graphics.DrawString(grid.Rows[e.RowIndex].Cells[grid_mac_id.Index].Value.ToString(), e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 12, e.CellBounds.Y + 3, System.Drawing.StringFormat.GenericDefault);
                e.Handled = true;
                return;
            }
            else if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            Brush mybackcolor = null;


            // A selected cell's colour overrides the current-cell YellowGreen. Other cells
            // alternate: even rows use the style's back colour, and odd rows use a light green.
            if (cell == grid.CurrentCell)
                mybackcolor = new SolidBrush(Color.YellowGreen);

            if (cell.Selected)
                mybackcolor = new SolidBrush(e.CellStyle.SelectionBackColor);

            if (mybackcolor == null)
            {
                if (e.RowIndex % 2 == 0)
                    mybackcolor = new SolidBrush(e.CellStyle.BackColor);
                else
                    mybackcolor = new SolidBrush(Color.FromArgb(200, 255, 200));
            }

            e.Graphics.FillRectangle(mybackcolor, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);

            // In the BOOKED column, content is hidden when the value equals book_no + 1, which
            // refreshMacs assigns to the rows that held the highest mark. For example, with
            // book_no 5, cells holding 6 are drawn empty.
            if (grid.Columns[e.ColumnIndex] != grid_mac_booked || DRAVIVIO.parse2uint(e.Value) - 1 != pars.row.book_no)
                e.PaintContent(cell.ContentBounds);

            e.Handled = true;
        }

        private void btn_refresh_list_Click(object sender, EventArgs e)
        {
            refreshMacs();
        }


        private void refreshMacs(string idStr = null)
        {
            // The selected row's ID is remembered before the reload. An explicit idStr takes its
            // place, and the row with that ID is reselected afterwards.
            string selID = "";
            if (grid_mac.SelectedRows.Count > 0)
                selID = grid_mac.SelectedRows[0].Cells[grid_mac_id.Index].Value.ToString();
            if (idStr != null)
                selID = idStr;

            uint last_book = pars.row.book_no;
            // Rows at the current maximum M go to M + 1 before the rows at the previous book_no L
            // are moved to M. In the reverse order, rows moved to M would be caught by the first
            // update again. For example, with L = 3 and M = 5, rows with 5 become 6 and rows with
            // 3 become 5.
            pars.row.book_no = DRAVIVIO.parse2uint(sql.select("SELECT MAX(BOOKED) FROM MACADRESSEN", null, true));

            sql.updateInsert("UPDATE MACADRESSEN SET BOOKED = {0} where BOOKED = {1}", pars.row.book_no + 1, pars.row.book_no);
            sql.updateInsert("UPDATE MACADRESSEN SET BOOKED = {0} where BOOKED = {1}", pars.row.book_no, last_book);

            sql.select("SELECT * FROM MACADRESSEN ORDER BY ID DESC", dS.MACADRESSEN);

            if (selID != "")
            {
                foreach (DataGridViewRow r in grid_mac.Rows)
                {
                    // Every row with a matching ID is selected and scrolled to, using its
                    // MAC-string cell as the current cell.
                    if (r.Cells[grid_mac_id.Index].Value.ToString() == selID)
                        scrollGrid(r, grid_mac_macstring.Index);
                }
            }

        }

        /// <summary>
        /// The row is selected. If it is off screen, it is scrolled to the middle: for index 50
        /// with 20 visible rows, the first visible row becomes 40, and an index below 0 is clamped
        /// to 0.
        /// </summary>
        private void scrollGrid(DataGridViewRow r, int cellIndex)
        {
            r.Selected = true;

            if (r.Displayed == false)
            {
                // Try to scroll row to the center of the table
                int rowIndex = r.Index - r.DataGridView.DisplayedRowCount(false) / 2;
                r.DataGridView.FirstDisplayedScrollingRowIndex = rowIndex < 0 ? 0 : rowIndex;
            }
            // Any exception raised while setting the current cell is ignored, so scrolling never
            // stops the caller.
            try
            {
                if (r.DataGridView != null)
                    r.DataGridView.CurrentCell = r.Cells[cellIndex];
            }
            catch
            { }
        }

        private void txt_sn_db_KeyDown(object sender, KeyEventArgs e)
        {
            // Space or Enter starts the lookup, as a scanner may send them after a code. Handled
            // keeps the key from reaching the text box.
            if (e.KeyCode == Keys.Space || e.KeyCode == Keys.Enter)
                if (btn_refresh_db.Enabled)
                {
                    e.Handled = true;
                    btn_refresh_db.PerformClick();
                }

        }

        private void menu_save_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = "TCU Liste (*.tcu)|*.tcu";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The TCU table is written as XML to the chosen file, and any error is logged
                    // instead of thrown.
                    dS.dt_tcus.WriteXml(dlg.FileName);
                }
                catch (Exception ex)
                {
                    logWrite("msg_1000", new[] { ex.Message }, Color.Maroon);
                }
            }
        }

        private void menu_load_Click(object sender, EventArgs e)
        {
            var dlg = new OpenFileDialog();
            dlg.Filter = "TCU Liste (*.tcu)|*.tcu";
            if (dlg.ShowDialog() == DialogResult.OK)
                if (File.Exists(dlg.FileName))
                {
                    try
                    {
                        // The list and table are cleared before reading. A CTCU is then built for
                        // each loaded row with the log and update callbacks and the current udp
                        // object. A failed read is logged, and whatever was loaded before the
                        // failure remains.
                        tcuList.Clear();

                        dS.dt_tcus.Clear();
                        dS.dt_tcus.ReadXml(dlg.FileName);

                        foreach (dbDataSet.dt_tcusRow row in dS.dt_tcus)
                            tcuList.Add(new CTCU(pars, row, new ConsoleWrite(logWrite), udp, new TCUUpdated(tcuUpdated)));
                    }
                    catch (Exception ex)
                    {
                        logWrite("msg_1000", new[] { ex.Message }, Color.Maroon);
                    }
                }
        }

        private void infoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormAbout f = new FormAbout(Application.ProductName + " v" + Application.ProductVersion, Icon);
            f.ShowDialog();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (tcu_act != null)
                tcu_act.sendGetValue(160);
        }



        private void btn_save_bin_Click(object sender, EventArgs e)
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = "binary files (*.bin)|*.bin";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // A 2048-byte buffer is filled through the SOEM interop. The file is written and
                // the field cleared only when the read returns a positive count.
                eeproFileRead = new byte[2048];
                Application.DoEvents();
                int cnt = SOEM.SoemInterrop.EEprom_Read(1, 0, eeproFileRead.Length, eeproFileRead);
                if (cnt > 0)
                {
                    File.WriteAllBytes(dlg.FileName, eeproFileRead);
                    eeproFileRead = null;
                }
                // The log reports 2048 bytes when any were read and 0 otherwise, whatever count
                // was returned.
                ecLogWrite("msg_0000", new[] { String.Format("{0} Bytes of EEPROM saved in {1}", cnt > 0 ? 2048 : 0, dlg.FileName) }, Color.Green);
            }
        }

        private void cb_ec_adapter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The chosen adapter is saved in user settings so btn_ec_adapterlist_Click can
            // preselect it next time.
            Properties.Settings.Default.ecInterface = cb_ec_adapter.Text;
            Properties.Settings.Default.Save();
        }

        public static List<Tuple<string, string, string>> GetAvailableInterfaces()
        {
            List<Tuple<string, string, string>> intfList = new List<Tuple<string, string, string>>();

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                // Only interfaces that are up, can send, support multicast and are not loopback
                // are listed, each as a tuple of description, name and id.
                if (!networkInterface.IsReceiveOnly
                        && networkInterface.OperationalStatus == OperationalStatus.Up
                        && networkInterface.SupportsMulticast
                        && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                {
                    intfList.Add(new Tuple<string, string, string>(networkInterface.Description, networkInterface.Name, networkInterface.Id));
                }
            }
            return intfList;
        }

        private void btn_ec_adapterlist_Click(object sender, EventArgs e)
        {
            interfaces = GetAvailableInterfaces();
            this.cb_ec_adapter.Items.Clear();
            foreach (Tuple<string, string, string> ico in interfaces)
                this.cb_ec_adapter.Items.Add(ico.Item1);

            // The saved adapter is selected when its description is still listed. With no
            // selection, the list drops down for the user.
            if (cb_ec_adapter.Items.Contains(tcu_udp.Properties.Settings.Default.ecInterface))
                cb_ec_adapter.SelectedIndex = cb_ec_adapter.Items.IndexOf(tcu_udp.Properties.Settings.Default.ecInterface);

            if (cb_ec_adapter.Text == "")
                cb_ec_adapter.DroppedDown = true;
        }

        public static int SlaveStatetoIco(SOEM.SlaveState s)
        {
            // Operational maps to 0 and None to 2; every other slave state maps to 1.
            if (s == SOEM.SlaveState.Operational)
                return 0;
            else if (s == SOEM.SlaveState.None)
                return 2;
            return 1;
        }
    }

} //namespace
