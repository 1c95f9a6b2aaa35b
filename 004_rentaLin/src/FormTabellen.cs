/*
 * Loads and saves a project as a password-protected zip archive that holds a params.xml entry plus
 * one XML entry per DataTable of the two data sets dSet and ds_simu. The same code writes colored
 * messages to one or two rich-text logs, checks the user against the benutzer table, and keeps the
 * tables_crc rows in step with the data. Opening a recent file runs in this order: mapClose,
 * disconnect, saveChanges, closeTabs, then loadProject, which rebuilds both data sets, reads
 * params into pars, runs login, resets the CRC fields and ends in acceptCanges. CRC rows are built
 * by buildAllCRCTables, filled by refreshActCRCs or refreshALLCRCs, and refreshAllSCRCs then folds
 * them into sum CRCs. The state is shared through the fields dSet, ds_simu, pars, xmlfile, userLvl
 * and tabs.
 */
#region

using System;
using System.IO;
using System.Xml.Serialization;
using System.Data;

using System.Xml.XPath;
using System.Linq;
using System.Text;

using System.Net.Sockets;



using System.Windows.Forms;
using System.Drawing;
using System.Data.SqlClient;

using System.Linq.Expressions;

using System.ServiceModel;

using System.Collections.Generic;

using Ionic.Zip;

using rentaLin;

using dravivio;

using EnCryptDecrypt;
using SPS_Simu;

#endregion

namespace rentaLin {
    public partial class FormTabellen : Form {
        #region

        // zip files  load/save
        private void saveParams(MemoryStream xmlStream, S_params myParams) {
            // seriealize parameters to xml stream
            XmlSerializer xmlSer = new XmlSerializer(typeof(S_params));
            // Writes from the stream's current position, so saveIdm rewinds the stream before
            // handing it to the archive.
            xmlSer.Serialize(xmlStream, myParams);
        }

        private void loadParams(MemoryStream xmlStream, ref S_params myParams) {
            // read parameters file from xml stream. 
            XmlSerializer xmlSer = new XmlSerializer(typeof(S_params));
            // Extract leaves the stream at its end, so it must be rewound before deserializing or
            // the reader finds no data.
            xmlStream.Position = 0;
            myParams = (S_params)xmlSer.Deserialize(xmlStream);
        }

        #endregion

        #region Protokoll/Logchild

        /// <summary>
        /// Moves the caret to the end with a zero-length selection so the color applies only to the
        /// appended text, then restores the default color. The key and values are formatted by
        /// CLang.getMsgStrings. A new line gets a timestamp prefix, and otherwise the text is
        /// followed by a space. The formatted text is returned so callers can reuse it.
        /// </summary>
        public string consoleWrite(string s, Color color, bool newline, params object[] values) {
            txt_log_main.SelectionStart = txt_log_main.TextLength;
            txt_log_main.SelectionLength = 0;
            txt_log_main.SelectionColor = color;
            var txt = CLang.getMsgStrings(s, values);
            if (newline)
                txt_log_main.AppendText(DateTime.Now.ToString() + " > " + txt + Environment.NewLine);
            else
                txt_log_main.AppendText(txt + " ");
            txt_log_main.SelectionColor = txt_log_main.ForeColor;

            txt_log_main.ScrollToCaret();

            // When a second log is attached, it gets the same text and color, and its color is
            // reset to the main log's ForeColor.
            if (secondLog != null) {
                secondLog.SelectionStart = secondLog.TextLength;
                secondLog.SelectionLength = 0;
                secondLog.SelectionColor = color;
                if (newline)
                    secondLog.AppendText(DateTime.Now.ToString() + " > " + txt + Environment.NewLine);
                else
                    secondLog.AppendText(txt + " ");
                secondLog.SelectionColor = txt_log_main.ForeColor;
                secondLog.ScrollToCaret();
            }

            return txt;
        }

        /// <summary>
        /// Same as the overload above, but values come before the color and newline defaults to
        /// true. When newline is false, space decides whether a trailing space is added in the main
        /// log. The mirrored log always appends a space in that case.
        /// </summary>
        public string consoleWrite(string s, object[] values, Color color, bool newline = true, bool space = true) {
            txt_log_main.SelectionStart = txt_log_main.TextLength;
            txt_log_main.SelectionLength = 0;
            txt_log_main.SelectionColor = color;
            var txt = CLang.getMsgStrings(s, values);
            if (newline)
                txt_log_main.AppendText(DateTime.Now.ToString() + " > " + txt + Environment.NewLine);
            else
                txt_log_main.AppendText(txt + (space ? " " : ""));
            txt_log_main.SelectionColor = txt_log_main.ForeColor;

            txt_log_main.ScrollToCaret();

            if (secondLog != null) {
                secondLog.SelectionStart = secondLog.TextLength;
                secondLog.SelectionLength = 0;
                secondLog.SelectionColor = color;
                if (newline)
                    secondLog.AppendText(DateTime.Now.ToString() + " > " + txt + Environment.NewLine);
                else
                    secondLog.AppendText(txt + " ");
                secondLog.SelectionColor = txt_log_main.ForeColor;
                secondLog.ScrollToCaret();
            }

            return txt;
        }

        /// <summary>
        /// Appends raw text to the main log only, with no formatting, timestamp or line break, so
        /// callers must supply their own separators.
        /// </summary>
        private void logList(string s, Color color) {
            txt_log_main.SelectionStart = txt_log_main.TextLength;
            txt_log_main.SelectionLength = 0;
            txt_log_main.SelectionColor = color;
            txt_log_main.AppendText(s);
            txt_log_main.SelectionColor = txt_log_main.ForeColor;
            txt_log_main.ScrollToCaret();
        }

        private void gridLostFocus(object o, EventArgs e) {
            // The sender grid is redrawn only when one of the three grids holds focus, that is,
            // when focus moved from one grid to one of these.
            if (grid_fcs_type.Focused || grid_fcs_simple.Focused || grid_fcs_tcu.Focused) ((DataGridView)o).Refresh();
        }

        private void ShowVertScrollBar(object sender, EventArgs e) {
            var vs = (VScrollBar) sender;
            var grid = (DataGridView) vs.Parent;
            // Shows the sending scroll bar again whenever the handler runs while it is hidden.
            if (false == vs.Visible) vs.Show();
        }

        

        private void loadTableFromZip(ZipFile zip, DataTable dt) {
            // An archive may lack a table's entry, for example tcu and plant_arrays, which saveIdm
            // never writes. The table then stays as the caller left it, which in loadProject is
            // empty.
            if (!zip.Entries.Any(x => x.FileName == dt.TableName + ".xml")) return; // nicht jede Tabelle enthält Daten
            lbl_status.Text = "Load " + dt.TableName + ".xml";
            ZipEntry readme = zip[dt.TableName + ".xml"];
            if (readme != null) {
                readme.Password = "<ZIP_PASSWORD>";
                var xmlStream = new MemoryStream();
                readme.Extract(xmlStream);
                xmlStream.Position = 0;
                // ReadXml merges rows into the existing table, which is why loadProject clears
                // each table first.
                dt.ReadXml(xmlStream);
            }
        }

        private void mapClose() {
            // The map window can take over panel_plant_main and txt_log_main, so both are put back
            // into their home containers before the map is closed.
            if (!tab_plant.Controls.Contains(panel_plant_main)) {
                tab_plant.Controls.Add(panel_plant_main);
            }
            if (!panel_txt_log.Controls.Contains(txt_log_main)) {
                panel_txt_log.Controls.Add(txt_log_main);
            }
            if (map != null) {
                Controls.Add(panel_segment_border);
                // The map is stopped and closed before the field is cleared, so later null checks
                // in this method treat the map as gone.
                map.virtin_stop();
                map.Close();
                map = null;
            }
        }

        // MRU

        private void OnMruFile(int number, string filename) {
            // SegmentMapFenster schliessen
            mapClose();
            // A live ADS connection is ended by clicking the connect button, which acts as a
            // toggle, before a different project replaces the data.
            if (adsStatus == ADS_CONNECTED) {
                btn_connect.PerformClick();
            }
            // A Cancel from the save prompt, or a failed save, leaves the current project open and
            // the MRU list unchanged.
            if (saveChanges() != DialogResult.OK) return;
            mruMenu.SetFirstFile(number);

            // Check if the file exists if not show a messagebox else open the file
            if (!File.Exists(filename)) {
                CLang.MsgDlg("dlg_0009", new object[] {filename}, MessageBoxButtons.OK, MessageBoxIcon.Error);
                consoleWrite("msg_0003", new object[] {filename}, Color.Red, true);
                // SetFirstFile has just moved the chosen entry to position 0, so removing index 0
                // drops the missing file from the list.
                mruMenu.RemoveFile(0);
                mruMenu.SaveToRegistry();
            } else {
                closeTabs();
                // Exceptions from loadProject, such as a corrupt archive or a missing params.xml,
                // are shown here instead of reaching the menu.
                try { loadProject(filename); }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
        }


        // load/save zip files
        public bool loadProject(string filename) {
            // Fresh data sets are created before reading, and setDataSources rebinds the grids to
            // them, so no rows from the previous project survive.
            xmlfile = filename;
            dSet = new DS();
            ds_simu = new DSet();
            setDataSources(); // dataSetBinding auf neue tabellen binden

            bool ret = true;

            using (ZipFile zip = ZipFile.Read(xmlfile)) {
                // One progress step is taken per dSet table, and DoEvents keeps the form painting
                // during the load.
                pb_status.Maximum = dSet.Tables.Count;
                ZipEntry entry = zip["params.xml"];
                entry.Password = "<ZIP_PASSWORD>";
                var stream = new MemoryStream();

                entry.Extract(stream);
                loadParams(stream, ref pars);
                // The block table tab is always hidden after a load, whatever the file stored, so
                // loadTabs skips it.
                pars.hideBlocktable = true;

                foreach (DataTable tt in dSet.Tables) {
                    pb_status.PerformStep();
                    Application.DoEvents();
                    try {
                        tt.Clear();
                        loadTableFromZip(zip, tt);
                    } catch (Exception ex) {
                        consoleWrite("msg_0000", new object[] {ex.Message + " cid=0x0104"}, Color.Red, true);
                        // A failed table marks the whole load as failed, so the simulation tables,
                        // the login and the CRC reset below are all skipped and false is returned.
                        ret = false;
                    }
                }

                if (ds_simu != null && ret) {
                    ds_simu.Clear();
                    foreach (DataTable tt in ds_simu.Tables) {
                        try {
                            // The tcp table is neither saved nor loaded, and a failure in a
                            // simulation table is only logged without failing the load.
                            if (tt.TableName!="tcp") loadTableFromZip(zip, tt);
                        } catch (Exception ex) {
                            consoleWrite("msg_0000", new object[] {ex.Message + " cid=0x010A"}, Color.Red, true);
                        }
                    }
                }
            }

            if (ret) {
                // userLvl is zeroed first because login returns the current userLvl when the
                // dialog is cancelled. A cancel therefore yields 0, which clears the data and
                // fails the load.
                userLvl = 0;
                userLvl = login();
                if (userLvl <= 0) {
                    dSet.Clear();
                    return false;
                }
                menu_save_project_as.Enabled = true;
                pars.changed = isChild;
                editProject(false);
                Text = "iDM-TelsaLix - " + pars.prj_name + " (" + xmlfile + ")";
                // Device-side CRCs cannot be known after a load, so they are set to 0xFFFF, the
                // value addCrcToArray skips. The crc_tcu of the row with id 0 is kept.
                foreach (DS.tables_crcRow row in dSet.tables_crc.Rows) {
                    row.crc_mcu = "0xFFFF";
                    row.scrc_mcu = "0xFFFF";
                    if (row.id != 0) row.crc_tcu = "0xFFFF";
                    row.scrc_tcu = "0xFFFF";
                    // An empty or zero PC CRC is also turned into 0xFFFF, so it is left out of sum
                    // CRCs until it is recalculated.
                    if (row.crc_pc == "" || row.crc_pc == "0x0000") // Letzter CRC war nicht korrekt
                     row.crc_pc = "0xFFFF";
                    if (row.scrc_pc == "" || row.scrc_pc == "0x0000") // Letzter SCRC war nicht korrekt
                     row.scrc_pc = "0xFFFF";
                }
                mruMenu.SaveToRegistry();
                rebuildIds();

                setStaticRowNames();
                consoleWrite("msg_0004", new object[] {xmlfile}, Color.Black, true);
                pb_status.Value = 0;
                lbl_status.Text = "";
                Application.DoEvents();
                // Accepting changes last makes the freshly loaded data count as unmodified for
                // saveChanges.
                acceptCanges(true);
            }
            return ret;
        }

        // Änderungen akzeptieren - zurücksetzen aller Änderungskennzeichen
        public void acceptCanges(bool bBtnUndo = true) {
            // Each group runs in its own try block, so a failure in one group is shown and the
            // later groups still run.
            try {
                dSet.AcceptChanges();
                dSet.rights.AcceptChanges();
                dSet.segments.AcceptChanges();
                dSet.data.AcceptChanges();
                dSet.block.AcceptChanges();
                dSet.benutzer.AcceptChanges();
                dSet.flags.AcceptChanges();
                dSet.table_defs.AcceptChanges();
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            try {
                if (ds_simu != null) {
                    ds_simu.flags_sps.AcceptChanges(); 
                    ds_simu.cycl_cmd_tcus.AcceptChanges();
                    ds_simu.jobs.AcceptChanges();
                    ds_simu.cycl_cmd_fz.AcceptChanges();
                }
            }
            catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            try {
                // pars.changed is reset to isChild rather than false, so the changed flag stays
                // set for a child form.
                pars.changed = isChild;
                segmentHistory.Clear();
                LastSegRow = null;
            } catch (Exception ex) {
                MessageBox.Show(ex.Message);
            }
            // The default value triggers the undo-segment handler with null arguments after the
            // reset.
            if (bBtnUndo) btn_undo_segment_Click(null, null);
        }

        /// <summary>
        /// With no users defined, access is granted as user 666 at level 1 without showing a
        /// dialog.
        /// </summary>
        private int login() {
            if (dSet.benutzer.Rows.Count == 0) {
                userId = 666;
                return 1;
            }
            var d = new FormLoginDlg(userName, dSet.benutzer);
            d.ShowDialog();
            if (d.DialogResult == DialogResult.OK) {
                userName = d.bname;
                // The name "service" with its fixed password bypasses the user table and gets the
                // same id and level as the empty-table case.
                if (userName == "service" && d.bpw == "<SERVICE_PASSWORD>") {
                    userId = 666;
                    return 1;
                }
                // Single quotes are doubled because the name is placed inside a DataTable filter
                // string. If several rows match, the one with the lowest BCODE is used.
                DataRow[] rows = dSet.benutzer.Select("BNAME = '" + (userName ?? "").Replace("'", "''") + "'", "BCODE");
                if (rows.Length == 0) {
                    CLang.MsgDlg("dlg_0010", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // An unknown name or a wrong password shows an error and calls login again, so
                    // each retry adds a level of recursion until the user succeeds or cancels.
                    return login();
                }
                try {
                    // The entered password is encrypted once in advance, so that an encryption
                    // error is shown and logged before the comparison.
                    Crypt.Encrypt(d.bpw);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    consoleWrite("msg_0000", new object[] {ex.Message + " cid=0x0105"}, Color.Red, true);
                }

                // Stored passwords are compared in encrypted form: the entered password is
                // encrypted and matched against the bpw column.
                if (rows[0]["bpw"].ToString() == Crypt.Encrypt(d.bpw)) {
                    userId = DRAVIVIO.parse2int(rows[0]["BCODE"]);
                    return DRAVIVIO.parse2int(rows[0]["BLEVEL"].ToString());
                }
                CLang.MsgDlg("dlg_0011", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return login();
            }
            // A cancelled dialog returns the current level unchanged, which is 0 when called from
            // loadProject.
            return userLvl;
        }

        // CRCs

        private void updateCRCRow(int no, DataRow[] rows) {
            // Copies name and mode from table definition number no into each given CRC row, and
            // assigns a value only when it differs.
            foreach (DS.tables_crcRow cr in rows) {
                if (cr.name != dSet.table_defs.Rows[no]["name"].ToString())
                    cr.name = dSet.table_defs.Rows[no]["name"].ToString();

                if (cr.mode != dSet.table_defs.Rows[no]["mode"].ToString())
                    cr.mode = dSet.table_defs.Rows[no]["mode"].ToString();
            }
        }

        /// <summary>
        /// Computes the CRC of every table definition for the TCU and vehicle type currently chosen
        /// in the combo boxes. It then recomputes the TCU client CRC (tabIndex 0) of each TCU in
        /// range from its param_array data, and finally the sum CRCs.
        /// </summary>
        private void refreshActCRCs() {
            foreach (DS.table_defsRow tab in dSet.table_defs.Rows) {
                var crc = new CRC(new TabParams(tab,dSet,DRAVIVIO.selTcu(tab, cb_tcu_no.Text), DRAVIVIO.selFz(tab, cb_fz_type.Text),pars), consoleWrite);
                crc.calcTableCRC();
            }
            foreach (DS.tables_crcRow row in (DS.tables_crcRow[]) dSet.tables_crc.Select("tabIndex = 0 and tcu_no >= " + pars.tcu_min + " and tcu_no <= " + pars.tcu_max))
                row.crc_pc = DRAVIVIO.int2hex(DRAVIVIO.calcArrayCRC(new param_array(dSet, pars, (byte) row.tcu_no).data), DRAVIVIO.TABTYP.MEMA_UINT64, true);
            refreshAllSCRCs();
        }


        /// <summary>
        /// Recomputes the TCU client CRC of each TCU in range, assigning it only when the value
        /// changed. It then computes each table's CRC for every combination its tab_id range needs.
        /// </summary>
        private void refreshALLCRCs() {
            foreach (DS.tables_crcRow crc in (DS.tables_crcRow[]) dSet.tables_crc.Select("tabIndex = 0 and tcu_no >= " + pars.tcu_min + " and tcu_no <= " + pars.tcu_max)) {
                string chk_crc = DRAVIVIO.int2hex(DRAVIVIO.calcArrayCRC(new param_array(dSet, pars, (byte) crc.tcu_no).data), 
                DRAVIVIO.TABTYP.MEMA_UINT64, true);
                if (chk_crc != crc.crc_pc) crc.crc_pc = chk_crc; }
            foreach (DS.table_defsRow tab in dSet.table_defs.Rows) {
                int tab_id = DRAVIVIO.parse2byte(tab["tab_id"]);
                // tab_id 21..28 are per-TCU tables, computed once for each TCU from tcu_min to
                // tcu_max. tab_id above 28 are per vehicle type, computed for types 0..max_type.
                // tab_id 1..20 are computed once. tab_id 0 gets no table CRC here.
                if (tab_id > 20 && tab_id <= 28)
                    for (byte tcu = pars.tcu_min; tcu <= pars.tcu_max; tcu++) {
                        var crc = new CRC(new TabParams(tab, dSet, tcu, 0, pars), consoleWrite); crc.calcTableCRC(); }
                if (tab_id > 28)
                    for (byte type = 0; type <= pars.max_type; type++) {
                        var crc = new CRC(new TabParams(tab, dSet, 0, type, pars), consoleWrite); crc.calcTableCRC(); }
                if (tab_id >= 1 && tab_id <= 20)
                    { var crc = new CRC(new TabParams(tab, dSet, 0, 0, pars), consoleWrite); crc.calcTableCRC(); }
                
            }
            refreshAllSCRCs();
        }

        /// <summary>
        /// Entries holding 0xFFFF are skipped. Otherwise the array grows by two bytes and the CRC,
        /// parsed from its hex string and cut to 16 bits, is copied into those last two bytes. For
        /// example, three valid CRCs appended to a 2-byte array give 8 bytes.
        /// </summary>
        private void addCrcToArray(ref byte[] array, object crc) {
            if (crc.ToString() != "0xFFFF") {
                Array.Resize(ref array, array.Length + 2);
                Array.Copy(DRAVIVIO.GetBytes((UInt16)DRAVIVIO.str2long(crc, DRAVIVIO.TABTYP.MEMA_UINT64),true), 0, array, array.Length - 2, 2);
            }
        }

        // Summen CRCs
        private void refreshAllSCRCs() {
            // First computes the table sum CRCs for tab_id 0 (used when the loop index is 20) and
            // 21..32, using the first matching definition and the combo-box selection.
            for (UInt16 tabInd = 20; tabInd <= 32; tabInd++) {
                var ar = dSet.table_defs.Select("tab_id = " + (tabInd>20?tabInd:0));
                if (ar.Length > 0)
                {
                    var crc = new CRC(new TabParams((DS.table_defsRow)ar[0], dSet, 
                        DRAVIVIO.selTcu((DS.table_defsRow)ar[0], cb_tcu_no.Text), 
                        DRAVIVIO.selFz((DS.table_defsRow)ar[0], cb_fz_type.Text), pars), consoleWrite);
                    crc.calcTableSCRC();
                }
            }
            // The first two bytes are a slot that each TCU's client CRC overwrites below. The
            // valid crc_pc values of tables 1..20 follow in tabIndex order.
            byte[] ba_summen_pc = new byte[] { 0, 0 }; // data for 1..20
            foreach (DS.tables_crcRow r in dSet.tables_crc.Select("tabIndex > 0 and tabIndex < 21", "tabIndex"))
                addCrcToArray(ref ba_summen_pc, r.crc_pc);
            int len = ba_summen_pc.Length; // length from 1..20
            // The array is cut back to the shared part for each TCU. Then the TCU's client CRC
            // fills the slot, its tables 21..28 add crc_pc values, and the type-0 tables above 28
            // add scrc_pc values. With all values valid this gives 2+40+16+8 = 66 bytes.
            for (int tcu = pars.tcu_min; tcu <= pars.tcu_max; tcu++) {
                Array.Resize(ref ba_summen_pc, len); // 1..20
                var dr1 = dSet.tables_crc.Select("tabIndex = 0 and  tcu_no = " + tcu , "tabIndex");
                if (dr1.Length > 0)
                    Array.Copy(DRAVIVIO.GetBytes((UInt16)DRAVIVIO.str2long(((DS.tables_crcRow)dr1[0]).crc_pc, DRAVIVIO.TABTYP.MEMA_UINT64),true), 0, ba_summen_pc, 0, 2); // insert CRC TCU Client
                foreach (DS.tables_crcRow r in dSet.tables_crc.Select("tabIndex > 20 and tabIndex <= 28 and tcu_no = " + tcu, "tabIndex"))
                    addCrcToArray(ref ba_summen_pc, r.crc_pc);
                foreach (DS.tables_crcRow r in dSet.tables_crc.Select("tabIndex > 28 and fz_type = 0", "tabIndex"))
                    addCrcToArray(ref ba_summen_pc, r.scrc_pc);
                String crc = DRAVIVIO.int2hex(DRAVIVIO.calcArrayCRC(ba_summen_pc), DRAVIVIO.TABTYP.MEMA_UINT64, true);
                // The resulting sum CRC is stored as scrc_pc on that TCU's tabIndex 0 rows, and
                // only when it differs.
                foreach (DS.tables_crcRow r in dr1)
                    if (r.scrc_pc != crc) r.scrc_pc = crc;
            }
            new CRC(pars, dSet);
        }

        // refresh filter of activ crc tables
        private void refreshCRCTables() {
            // Three views split the CRC rows: tables 1..20 shared by all TCUs, the selected TCU's
            // client row plus tables 21..28, and the selected vehicle type's tables 29..32.
            crc_rows_1_20.Filter = "tcu_no = 0 AND fz_type = 0 and tabIndex > 0 and tabIndex < 21";
            crc_rows_tcu.Filter = "tcu_no = " + DRAVIVIO.parse2int(cb_tcu_no.Text) + " AND fz_type = 0 and (tabIndex = 0 or tabIndex > 20 and tabIndex < 29 )";
            crc_rows_fz.Filter = "tcu_no = 0 AND fz_type = " + DRAVIVIO.parse2int(cb_fz_type.Text) + " and tabIndex > 28 and tabIndex <= 32";

            // Row number n of table_defs maps to tabIndex n+1, the same mapping buildAllCRCTables
            // uses. Together the three loops cover definitions 0..31.
            int row = 0;
            for (; row < 20; row++) // update names 0..19
                updateCRCRow(row, dSet.tables_crc.Select("tabIndex = " + (row + 1)));
            row = 20;
            for (; row < 29; row++)
                updateCRCRow(row, dSet.tables_crc.Select("tabIndex = " + (row + 1)));
            row = 29;
            for (; row < 32; row++)
                updateCRCRow(row, dSet.tables_crc.Select("tabIndex = " + (row + 1)));
        }




        // baue CRC Tabelle
        private void buildAllCRCTables(ToolStripProgressBar pb) {
            // The table is rebuilt only when its row count does not match 20 + tcu_max*9 +
            // (max_type+1)*4, with one extra row also accepted. For tcu_max 4 and max_type 2 that
            // is 20+36+12 = 68, so 68 or 69 rows are kept.
            pb.Maximum = pars.tcu_max - pars.tcu_min + pars.max_type;
            pb.Value = 0;
            pb.Step = 1;
            int nr = 0;

            if (dSet.tables_crc.Rows.Count == 20 + pars.tcu_max * 9 + (pars.max_type + 1) * 4 ||
                dSet.tables_crc.Rows.Count == 20 + pars.tcu_max * 9 + (pars.max_type + 1) * 4 + 1)
                return;
            dSet.tables_crc.Rows.Clear();
            int index = 0;
            // The first 20 rows are shared tables 1..20 with TCU and type 0. Every CRC column
            // starts at 0xFFFF.
            for (; index < 20; index++) {
                DataRow row = dSet.tables_crc.NewRow();
                row[0] = ++nr; // fortl. Nummer alle Tabellen
                row[1] = index + 1; // tabIndex 1..20
                row["name"] = dSet.table_defs.Rows[index]["name"].ToString();
                row["mode"] = dSet.table_defs.Rows[index]["mode"].ToString();
                row["crc_pc"] = "0xFFFF";
                row["scrc_pc"] = "0xFFFF";

                row["crc_mcu"] = "0xFFFF";
                row["scrc_mcu"] = "0xFFFF";
                row["crc_tcu"] = "0xFFFF";
                row["scrc_tcu"] = "0xFFFF";

                row["tcu_no"] = 0;
                row["fz_type"] = 0;
                dSet.tables_crc.Rows.Add(row);
            }
            // Each TCU from 1 to tcu_max gets nine rows: one client row with tabIndex 0, named by
            // message msg_0058 with mode AutoSync, and tables 21..28 taken from definitions
            // 20..27.
            for (int tcu = 1; tcu <= pars.tcu_max; tcu++) {
                for (int tabInd = 20; tabInd <= 28; tabInd++) {
                    DataRow row = dSet.tables_crc.NewRow();
                    row[0] = ++nr; // fortl. Nummer alle Tabellen
                    // A loop index of 20 stands for the client row, so tabIndex 0 is stored
                    // instead of 20.
                    row[1] = tabInd>20?tabInd:0; // tabindex 21..28
                    row["name"] = tabInd > 20 ? dSet.table_defs.Rows[tabInd - 1]["name"].ToString() : CLang.getMsgStrings("msg_0058");
                    row["mode"] = tabInd > 20 ? dSet.table_defs.Rows[tabInd - 1]["mode"].ToString() : "AutoSync";
                    row["crc_pc"] = "0xFFFF";
                    row["scrc_pc"] = "0xFFFF";
                    row["crc_mcu"] = "0xFFFF";
                    row["scrc_mcu"] = "0xFFFF";
                    row["crc_tcu"] = "0xFFFF";
                    row["scrc_tcu"] = "0xFFFF";

                    row["tcu_no"] = tcu;
                    row["fz_type"] = 0;
                    dSet.tables_crc.Rows.Add(row);
                }
                pb.PerformStep();
            }
            // Each vehicle type 0..max_type gets four rows for tables 29..32, taken from
            // definitions 28..31, with TCU 0.
            for (int fz_type = 0; fz_type <= pars.max_type; fz_type++) {
                for (int tabInd = 28; tabInd < 32; tabInd++) {
                    DataRow row = dSet.tables_crc.NewRow();
                    row[0] = ++nr; // fortl. Nummer alle Tabellen
                    row[1] = tabInd + 1;
                    row["name"] = dSet.table_defs.Rows[tabInd]["name"].ToString();
                    row["mode"] = dSet.table_defs.Rows[tabInd]["mode"].ToString();
                    row["crc_pc"] = "0xFFFF";
                    row["scrc_pc"] = "0xFFFF";
                    row["crc_mcu"] = "0xFFFF";
                    row["scrc_mcu"] = "0xFFFF";
                    row["crc_tcu"] = "0xFFFF";
                    row["scrc_tcu"] = "0xFFFF";

                    row["tcu_no"] = 0;
                    row["fz_type"] = fz_type;
                    dSet.tables_crc.Rows.Add(row);
                }
                pb.PerformStep();
            }
        }

        private void calcSegments() {
            // The segment grids show the TCU range from the two numeric fields, up to the active
            // segment count. Unless the check box is set, segments whose start, end, pos_pt, xinfo
            // and yinfo are all at most zero are hidden.
            string flts = "tcu_no >= " + num_tcu_first.Value + " and tcu_no <= " + num_tcu_last.Value + " and seg_no <= " + pars.act_seg_count;
            if (!check_leere_seg.Checked) flts += " and (start > 0 or end > 0 or pos_pt > 0 or xinfo > 0 or yinfo > 0 )";
            // Both binding sources receive the same filter, so the segment grid and the compare
            // grid list the same rows.
            segmentsCmpBindingSource.Filter = segmentsBindingSource.Filter = flts;
        }

        // Table Tab's
        private void closeTabs() {
            // Disposing a page's owner removes the page from the tab control and lowers TabCount,
            // so the loop needs no increment and stops when only the first two pages remain.
            tabControl1.TabIndex = 0;
            for (int i = 2; tabControl1.TabCount > i;)
                tabControl1.TabPages[i].Controls.Owner.Dispose();
        }

        /// <summary>
        /// Builds a tab's parameters from a table definition, or, when row is null, for the block
        /// table with 64 entries of one 2-byte column. Non-zero widths in bytes1..bytes10 become
        /// the column list. For example, widths 2, 0, 4 give columns of 2 and 4 bytes.
        /// </summary>
        private void loadTab(DS.table_defsRow row, bool initMode, bool can_edit) {
            var tabParams = new TabParams {
                gl_params = pars,
                tabControl = tabControl1,
                dS = dSet,
                act_tcu = DRAVIVIO.parse2byte(cb_tcu_no.Text),
                bytes = new List<int>()
            };
            if (row != null) {
                tabParams.defRow = row;
                tabParams.tabIndex = (byte) row.tab_id;
                tabParams.title = row.name;
                tabParams.swap = row.swap;
                tabParams.count = row.count;
                tabParams.isSystemTable = row.systemtable;

                for (int i = 1; i <= 10; i++) {
                    var val = DRAVIVIO.parse2int(row["bytes" + i]);
                    if (val != 0) tabParams.bytes.Add(val);
                }
            } else {
                tabParams.tabIndex = 0;
                tabParams.title = "Blocktabelle";
                tabParams.count = 64;
                tabParams.bytes.Add(2);
            }
            tabParams.fzType = DRAVIVIO.parse2byte(cb_fz_type.Text);
            var t = new TableTab(tabParams, initMode, consoleWrite, can_edit, dSet);

            tabs.Add(t);
        }


        /// <summary>
        /// All table tabs are rebuilt. Editing rights come from the user level, and only
        /// definitions that are shown and not set to "Not Used" get a tab.
        /// </summary>
        private void loadTabs(bool initMode) {
            int tabIndex = tabControl1.SelectedIndex;
            tabs.Clear();
            closeTabs();
            grid_segments.ReadOnly = !Rights.can(userLvl, Rights.plant_edit, dSet);
            bool can_edit = Rights.can(userLvl, Rights.idx_edit, dSet);
            if (pars.hideBlocktable == false)
                loadTab(null, initMode, can_edit); // loadTab(block)

            foreach (DS.table_defsRow row in dSet.table_defs)
                if (row.mode != "Not Used" && row.show)
                    loadTab(row, initMode, can_edit);

            // The previous selection is restored if it still exists, otherwise the last tab is
            // chosen. For example, index 5 with 4 tabs becomes 3.
            tabControl1.SelectedIndex = tabControl1.TabCount > tabIndex ? tabIndex : tabControl1.TabCount - 1;
        }



        #endregion

        #region Datei Menu

        private void menu_save_project_Click(object sender, EventArgs e) {
            // An existing file is overwritten directly, while a new project asks for a file name
            // first.
            if (File.Exists(xmlfile))
                saveIdm();
            else saveIdmAs();
        }

        private void menu_save_project_as_Click(object sender, EventArgs e) {
            saveIdmAs();
        }


        //   save xml file   ZIP file: *.zip
        public bool saveIdm() {
            // The existing file is replaced only after the new archive has been written
            // completely (ZipFile.Save writes a temporary file first).
            if (xmlfile == "") return saveIdmAs();
            // The file is added to the MRU list before the save is attempted, so it is listed even
            // when the save fails.
            mruMenu.AddFile(xmlfile);
            mruMenu.SaveToRegistry();

            try {
                // The running product version is written into the params entry of each saved
                // archive.
                pars.version = Application.ProductVersion;
                using (ZipFile zip = new ZipFile()) {
                    zip.Password = "<ZIP_PASSWORD>";
                    var xmlStream = new MemoryStream();
                    saveParams(xmlStream, pars);
                    xmlStream.Position = 0;
                    zip.AddEntry("params.xml", xmlStream);
                    foreach (DataTable tt in dSet.Tables)
                        if (tt.TableName != "tcu" && tt.TableName != "plant_arrays") {
                            // Each entry gets its own stream, rewound to 0, because the archive
                            // reads the streams when Save runs. The tcu and plant_arrays tables
                            // are not stored.
                            xmlStream = new MemoryStream();
                            tt.WriteXml(xmlStream);
                            xmlStream.Position = 0;
                            zip.AddEntry(tt.TableName + ".xml", xmlStream);
                        }



                    if (ds_simu != null)
                        foreach (DataTable sim in ds_simu.Tables) {
                            if (sim.TableName == "tcp") continue;
                            var name = sim.TableName;
                            xmlStream = new MemoryStream();
                            sim.WriteXml(xmlStream);
                            xmlStream.Position = 0;
                            zip.AddEntry(sim.TableName + ".xml", xmlStream);
                        }
                    zip.Save(xmlfile);
                }
                consoleWrite("msg_0005", new object[] {xmlfile}, Color.Black, true);
                Text = "iDM-TelsaLix - " + pars.prj_name + " (" + xmlfile + ")";
                mruMenu.AddFile(xmlfile);
                // Changes are accepted only after a successful save. On an exception the change
                // flags stay set and false is returned.
                acceptCanges(true);
                pars.changed = isChild;
            } catch (Exception ex) {
                consoleWrite("msg_0000", new object[] {ex.Message + " cid=0x0106"}, Color.Red, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns false when the dialog is cancelled. A new project suggests its project name as
        /// the file name, and an existing one starts in its own folder.
        /// </summary>
        private bool saveIdmAs() {
            bool ret = false;
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "iDM Files | *.idm";

            if (xmlfile == "") saveFileDialog.FileName = pars.prj_name + ".iDM";
            else {
                saveFileDialog.InitialDirectory = Path.GetDirectoryName(xmlfile);
                saveFileDialog.FileName = xmlfile;
            }
            if (saveFileDialog.ShowDialog() == DialogResult.OK) {
                xmlfile = saveFileDialog.FileName;
                ret = saveIdm();
            }
            return ret;
        }

        // check if the table modified
        public bool modified(DataTable t) {
            // A table counts as modified when it has any modified, added or deleted rows.
            bool modified = t.Select("", "", DataViewRowState.ModifiedCurrent).Length > 0 ||
                            t.Select("", "", DataViewRowState.Added).Length > 0 ||
                            t.Select("", "", DataViewRowState.Deleted).Length > 0;
            return modified;
        }

        /// <summary>
        /// Returns OK when there is nothing to save, when the form is hidden, when the user
        /// declines, or after a successful save. It returns Cancel on Cancel or on a failed save,
        /// and callers stop on Cancel.
        /// </summary>
        private DialogResult saveChanges() {
            var modified = false;
            tabControl1.TabIndex = 0;

            modified |= this.modified(dSet.rights);
            this.modified(dSet.segments);
            modified |= this.modified(dSet.data);
            modified |= this.modified(ds_simu.flags_sps);
            modified |= this.modified(ds_simu.cycl_cmd_tcus);
            modified |= this.modified(ds_simu.cycl_cmd_fz);
            modified |= this.modified(ds_simu.jobs);
            modified |= this.modified(dSet.block);
            modified |= this.modified(dSet.benutzer);
            modified |= this.modified(dSet.flags);
            modified |= this.modified(dSet.table_defs);
            modified |= pars.changed;
            if (modified && Visible)
                switch (CLang.MsgDlg("dlg_0018", null, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)) {
                    case DialogResult.Cancel:
                        return DialogResult.Cancel;
                    case DialogResult.No:
                        return DialogResult.OK;
                    case DialogResult.Yes: {
                            if (saveIdm())
                                return DialogResult.OK;
                            return DialogResult.Cancel;
                        }
                }
            return DialogResult.OK;
        }

        // ---

        private void editTCUFzNoList() {
            // The bounds are set before the values, so the assigned TCU numbers always fall inside
            // the allowed range.
            num_tcu_first.Maximum = num_tcu_last.Maximum = pars.tcu_max;
            num_tcu_first.Minimum = num_tcu_last.Minimum = pars.tcu_min;
            num_tcu_first.Value = pars.tcu_min;
            num_tcu_last.Value = pars.tcu_max;
            cb_tcu_no.Items.Clear();
            // The combo boxes list every TCU from tcu_min to tcu_max and every vehicle type from 0
            // to max_type. For example, 1..4 gives the entries "1" to "4".
            for (int i = pars.tcu_min; i <= pars.tcu_max; i++) cb_tcu_no.Items.Add(i.ToString());
            cb_fz_type.Items.Clear();
            for (byte i = 0; i <= pars.max_type; i++) cb_fz_type.Items.Add(i.ToString());
            cb_fz_type.SelectedIndex = 0;
            if (cb_tcu_no.Items.Count > 0) cb_tcu_no.SelectedIndex = 0;
            if (!isChild)
                if (cb_fz_type.Items.Count > 0) cb_fz_type.SelectedIndex = 0;
        }

        /// <summary>
        /// Returns true only when all five connection settings (WCF address and port, AMS address,
        /// ADS port and mode) are equal in both parameter sets.
        /// </summary>
        private bool connectionIsNew(S_params parsOrig, S_params parsNew) {
            return (parsNew.ads_wcf_ip == parsOrig.ads_wcf_ip &&
                    parsNew.ads_port_wcf == parsOrig.ads_port_wcf &&
                    parsNew.ams_ip_to_service == parsOrig.ams_ip_to_service &&
                    parsNew.ads_port == parsOrig.ads_port &&
                    parsNew.ads_mode == parsOrig.ads_mode)
                ;

        }

        #endregion

    }
}
