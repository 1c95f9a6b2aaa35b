using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using altadex;
using dravivio;
using tcu_log;

namespace tcu_udp
{
    /// <summary>
    /// TCUCfgMain: language, TCU updates, small button, timer and grid handlers, the MAC export and the docx label sheet.
    /// </summary>
    public partial class TCUCfgMain
    {
        const int DOCX_COLUMNS = 7;     // label sheet: 7 columns x 28 rows = 196 cells (num_cell_docx 1..196)
        const int DOCX_CELLS = 196;

        private void setLanguage(string language)
        {
            CLang.setLang(language, this, this.Name + "_");
            pars.row.lang = language;
        }

        private void menu_lang_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            menu_en_GB.Checked = menu_de_DE.Checked = menu_pl_pl.Checked = false;
            item.Checked = true;
            setLanguage(item.Text);
        }

        /// <summary>
        /// Selects the grid row of the TCU that sent new values and refreshes the detail view.
        /// </summary>
        private void tcuUpdated(CTCU tcu)
        {
            foreach (DataGridViewRow row in grid_tcus.Rows)
            {
                if (row.Cells[Field_id1.Index].Value.ToString() == tcu.id.ToString())
                {
                    grid_tcus.ClearSelection();
                    row.Selected = true;
                    grid_tcus.CurrentCell = row.Cells[col_actTcu.Index];
                }
            }
            // the bound "current values" boxes follow a changed row of the sorted list only after a reset (Mono)
            dttcusBindingSource.ResetBindings(false);
            txt_id_TextChanged(null, null);
        }

        /// <summary>After a scan: all values of every TCU are read again.</summary>
        private void ton_tcu_update_Tick(object sender, EventArgs e)
        {
            ton_tcu_update.Stop();
            foreach (CTCU tcu in tcuList)
                tcu.sendGetAllValues();
        }

        private void btn_refresh_tcu_Click(object sender, EventArgs e)
        {
            if (tcu_act != null)
                tcu_act.sendGetAllValues();
        }

        /// <summary>"Zeit setzen": the PC's clock to the TCU (parameter 160, laid out as a log entry's time).</summary>
        private void btn_setTime_Click(object sender, EventArgs e)
        {
            if (tcu_act == null) return;
            DateTime t = DateTime.Now;
            tcu_act.sendSetValue(CTCU.IDX_TIME, new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour,
                (byte)t.Minute, (byte)t.Second, (byte)t.Millisecond, (byte)(t.Millisecond >> 8) });
        }

        /// <summary>Sucht die MAC in der Datenbank und aktualisiert die Daten.</summary>
        private void btn_db_update_Click(object sender, EventArgs e)
        {
            if (tcu_act == null) return;
            copyTCU2DB(tcu_act);
            refreshMacs();
        }

        private void btn_telsalix_open_Click(object sender, EventArgs e)
        {
            ft.isChild = true;
            ft.Show();
            ft.BringToFront();
        }

        private void btn_ec_test_Click(object sender, EventArgs e)
        {
            if (tabControl1.TabPages.Contains(tab_ec))
                tabControl1.SelectedTab = tab_ec;
        }

        /// <summary>Started once with the window: the table view's vehicle poll.</summary>
        private void tmrStart_Tick(object sender, EventArgs e)
        {
            tmrStart.Stop();
            ton_check_params.Start();
        }

        private void TCUCfgMain_Activated(object sender, EventArgs e)
        {
        }

        private void btn_conn_close_EnabledChanged(object sender, EventArgs e)
        {
        }

        private void check_ec_reconnect_CheckedChanged(object sender, EventArgs e)
        {
        }

        private void grid_tcus_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>The process-data tester of rentaLin, as its map opens it.</summary>
        private void testerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new rentaLin.FormTester().ShowDialog();
        }

        private void txt_newSn_Leave(object sender, EventArgs e)
        {
            if (snFromStr(txt_newSn.Text) == 0) txt_newSn.BackColor = Color.OrangeRed;   // else keeps txt_new_changed's old/new colour
        }

        /// <summary>The MAC row chosen in the list is shown in the detail fields.</summary>
        private void grid_mac_SelectionChanged(object sender, EventArgs e)
        {
            if (grid_mac.CurrentRow != null)
                txt_id_db.Text = grid_mac.CurrentRow.Cells[grid_mac_id.Index].Value.ToString();
            num_cell_docx_ValueChanged(null, null);
        }

        private void txt_sn_db_TextChanged(object sender, EventArgs e)
        {
            if (!txt_sn_db.Focused) return;
            txt_sn_db.Text = txt_sn_db.Text.Replace("VALVIMEX-", "").Replace("GALRIZO-", "");
        }

        private void txt_sn_db_Leave(object sender, EventArgs e)
        {
            UInt64 sn = snFromStr(txt_sn_db.Text);
            txt_sn_db.BackColor = sn == 0 ? Color.OrangeRed : SystemColors.Window;
        }

        /// <summary>Liste exportieren: the MAC list as it is shown, semicolon separated.</summary>
        private void btn_mac_export_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "CSV (*.csv)|*.csv";
            if (dlg.ShowDialog() != DialogResult.OK) return;
            exportMacs(dlg.FileName);
        }

        void exportMacs(string fileName)
        {
            using (StreamWriter w = new StreamWriter(fileName))
            {
                List<string> cols = new List<string>();
                foreach (DataColumn c in dS.MACADRESSEN.Columns) cols.Add(c.ColumnName);
                w.WriteLine(string.Join(";", cols));
                foreach (DataRow r in dS.MACADRESSEN.Rows)
                    w.WriteLine(string.Join(";", Array.ConvertAll(r.ItemArray, x => x.ToString())));
            }
        }

        /// <summary>The labels of the selected MACs start in this cell of the label sheet.</summary>
        private void num_cell_docx_ValueChanged(object sender, EventArgs e)
        {
            int first = (int)num_cell_docx.Value;
            int last = first + Math.Max(1, grid_mac.SelectedRows.Count) - 1;
            lbl_docx_cells_2.Text = string.Format(CLang.getCaptionStrings("TCUCfgMain_lbl_docx_cells_2") == "" ? "- {0} (erste Zeile: {1} erste Spalte: {2} Seiten gesamt: {3})" : CLang.getCaptionStrings("TCUCfgMain_lbl_docx_cells_2"),
                last, (first - 1) / DOCX_COLUMNS + 1, (first - 1) % DOCX_COLUMNS + 1, (last - 1) / DOCX_CELLS + 1);
        }

        /// <summary>
        /// Etiketten drucken: a Word document with one label (MAC, serial number) per cell of the
        /// selected MAC rows, from cell num_cell_docx on, through Word's COM automation.
        /// </summary>
        private void btn_docx_lbls_Click(object sender, EventArgs e)
        {
            object word;
            try
            {
                Type wordType = Type.GetTypeFromProgID("Word.Application");
                if (wordType == null)
                {
                    logWrite("msg_0000", new object[] { "Word (Word.Application) ist nicht installiert" }, Color.Crimson);
                    return;
                }
                word = Activator.CreateInstance(wordType);
            }
            catch (Exception ex)
            {
                logWrite("msg_0000", new object[] { ex.Message }, Color.Crimson);
                return;
            }
            object docs = get(word, "Documents");
            object doc = docs.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, docs, null);
            int cell = (int)num_cell_docx.Value - 1;
            int rowsNeeded = (cell + grid_mac.SelectedRows.Count) / DOCX_COLUMNS + 1;
            object tables = get(doc, "Tables");
            object table = tables.GetType().InvokeMember("Add", BindingFlags.InvokeMethod, null, tables,
                new object[] { get(doc, "Content"), rowsNeeded, DOCX_COLUMNS });
            foreach (DataGridViewRow r in grid_mac.SelectedRows)
            {
                object c = table.GetType().InvokeMember("Cell", BindingFlags.InvokeMethod, null, table,
                    new object[] { cell / DOCX_COLUMNS + 1, cell % DOCX_COLUMNS + 1 });
                object range = get(c, "Range");
                range.GetType().InvokeMember("Text", BindingFlags.SetProperty, null, range,
                    new object[] { r.Cells[grid_mac_macstring.Index].Value + "\v" + r.Cells[grid_mac_sn.Index].Value });
                cell++;
            }
            word.GetType().InvokeMember("Visible", BindingFlags.SetProperty, null, word, new object[] { true });
        }

        static object get(object o, string property)
        {
            return o.GetType().InvokeMember(property, BindingFlags.GetProperty, null, o, null);
        }
    }
}
