/*
 * A WinForms control that shows one parameter table side by side in three grids: the editable PC
 * copy, a copy read from the MCU and a copy read from a vehicle. The constructor derives labels,
 * visible buttons and byte length from TabParams and binds all three grids to a MySimpleTableData.
 * setNewType and setNewTCU rebuild and rebind that object when the type or TCU number changes.
 * Edits, pastes and deletes in the PC grid go through refreshValues, which recomputes a row's
 * decimal, hex and binary columns from the one that changed. For table 1 the first row's value is
 * mirrored into sixteen switch flags and back, and onActivated redoes layout and column visibility
 * after most state changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using dravivio;
using altadex;

namespace rentaLin {
    /// <summary>
    /// Holds one table's tab page. The page is built inside the designer's tabControl1, and the
    /// constructor moves it into tabParams.tabControl when the tab is visible and that control is
    /// not null.
    /// </summary>
    public class TableTab : UserControl {
        public TabPage tabPage;
        public TabParams tabParams;
        /// <summary>
        /// Replaced by a new instance whenever setNewType or setNewTCU runs. Each grid's DataSource
        /// must then be reset to the new instance's row collections, as those methods do.
        /// </summary>
        public MySimpleTableData myTableData;
        readonly ConsoleWrite consoleWrite;
        /// <summary>
        /// The designer creates its own DS here, but the constructor overwrites the field with the
        /// caller's set after InitializeComponent. Only table 1 rebinds flagsBindingSource to that
        /// set.
        /// </summary>
        DS dS;                                            // Ausgelesener Datensatz fÃ¼r die Segmentnamen und Werte
        /// <summary>
        /// Rebuilt on each entry into a system-table tab, with one row per byte of the raw data
        /// array. It then becomes grid_pc's data source in place of myRows.
        /// </summary>
        DS.dataDataTable systemData = null;               // Datentafel der Systemrelevanten Tabellendaten
        bool cell_editing;                                // true wÃ¤hrende der programmseitigen Ã¤nderung in einer Zelle (verhindert zyklisch aufruf)
        public bool invisible;
        /// <summary>
        /// Set only by the three-argument constructor, which readonly permits. When true,
        /// requestVehTab just sets bGetFromVehicle and sends no request.
        /// </summary>
        readonly bool ethercatOnly;
        public bool bGetFromVehicle;                       // Abbildung der Tabelle wird nach downloaded n6 auto. abgerufen
        /// <summary>
        /// The last value passed to onActivated. The checkbox handlers and btn_down_single_Click
        /// call onActivated again with it.
        /// </summary>
        bool adsActive;
        /// <summary>
        /// Re-entry guard for onActivated. That method sets check_show_hex, check_show_bin and
        /// check_mcu_tab_show, whose CheckedChanged handlers call onActivated again; those nested
        /// calls return at once while this is true.
        /// </summary>
        bool activating;

        #region DllImport zum Liefern der Fokus fÃ¼r flackerfreie Darstellung
        /// <summary>
        /// Win32 LockWindowUpdate stops a window from redrawing until it is called again with
        /// IntPtr.Zero. tabPage_Enter uses the wrapper below around its per-row refresh.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "LockWindowUpdate")]
        private static extern bool LockWindowUpdateWin(IntPtr hWndLock);
        // user32 exists on Windows only; under Mono the grid is simply not locked
        private static bool LockWindowUpdate(IntPtr hWndLock) { return Environment.OSVersion.Platform == PlatformID.Win32NT && LockWindowUpdateWin(hWndLock); }

        ~TableTab()
        {
        }

        #endregion

        /// <summary>
        /// Convenience overload for a visible tab with editing allowed. It chains to the main
        /// constructor first and only then sets ethercatOnly, so that flag is still false while the
        /// main constructor runs.
        /// </summary>
        public TableTab(TabParams tabParams, ConsoleWrite _consoleWrite, DS dSet):
            this(tabParams, false, _consoleWrite, true, dSet)
        {
            ethercatOnly = true;
        }

        /// <summary>
        /// InitializeComponent must run first, since it creates tabPage, the labels and the grids
        /// that every following line writes to. The tab index then decides which labels show "-"
        /// and which buttons appear.
        /// </summary>
        public TableTab(TabParams tabParams, bool invisible, ConsoleWrite _consoleWrite, bool can_edit, DS dSet)
        {
            InitializeComponent();
            consoleWrite = _consoleWrite;
            this.tabParams = tabParams;
            dS = dSet;
            // The index is zero-padded to two digits, e.g. index 5 with title "Abc" gives "05
            // Abc". The Tag keeps the index number.
            tabPage.Text = tabParams.tabIndex.ToString("D2") + " " + tabParams.title;
            tabPage.Tag = tabParams.tabIndex;
            lbl_index.Text = tabParams.tabIndex.ToString();
            // The assignment sits inside the condition, so the switch group is shown only for
            // table 1. For that table, a swswitches list with fewer than 16 rows is cleared and
            // refilled with rows nr 16 down to 1, labelled "SW 16" to "SW 1". The ushort loop ends
            // when i reaches 0.
            if ((grp_switches.Visible = tabParams.tabIndex == 1) && dS.swswitches.Rows.Count < 16)
            {
                dS.swswitches.Rows.Clear();
                for (ushort i = 16; i >= 1; i--)
                {
                    dS.swswitches.AddswswitchesRow(false, "SW " + i.ToString(), i);
                }
            }

            // The designer bound flagsBindingSource to its own DS instance. Table 1 rebinds it to
            // the caller's set, sorted by nr descending so switch 16 is listed first.
            if (tabParams.tabIndex == 1)
            {
                flagsBindingSource.DataSource = dS;
                flagsBindingSource.Sort = "nr DESC";
            }
            lbl_tcu.Text = tabParams.act_tcu.ToString();
            lbl_fzType.Text = tabParams.fzType.ToString();
            lbl_count.Text = tabParams.count.ToString();
            // Index ranges: 0–20 clear both TCU and type, 21–28 clear only the type, and 29–32
            // clear only the TCU. The zeroing happens before MySimpleTableData is built below, so
            // the table data is created with those zeros.
            if (0 <= tabParams.tabIndex && tabParams.tabIndex <= 20)
            {
                lbl_tcu.Text = "-";
                tabParams.act_tcu = 0;
                lbl_fzType.Text = "-";
                tabParams.fzType = 0;
                btn_to_idm.Visible = btn_from_idm.Visible = true;
            }

            if (21 <= tabParams.tabIndex && tabParams.tabIndex <= 28)
            {
                lbl_fzType.Text = "-";
                tabParams.fzType = 0;
                btn_mu_import.Visible = false;
            }

            if (29 <= tabParams.tabIndex && tabParams.tabIndex <= 32)
            {
                lbl_tcu.Text = "-";
                tabParams.act_tcu = 0;
                btn_share.Visible = true;
                btn_to_idm.Visible = btn_from_idm.Visible = true;
            }

            lbl_type_list.Text = "";
            txt_texte.Text = "";
            // The byte length is the sum of the absolute entries of tabParams.bytes times count.
            // For example, entries {2, -1, 4} with count 10 give (2+1+4)*10 = 70; negative entries
            // count by magnitude.
            int size = 0;
            // Ensures txt_texte has at least one line per entry, so btn_text_fill_Click can read
            // Lines[k] for every k.
            while (txt_texte.Lines.Length < tabParams.bytes.Count)
            {
                txt_texte.AppendText(Environment.NewLine);
            }
            for (int i = 0; i < tabParams.bytes.Count; i++)
            {
                size += Math.Abs(tabParams.bytes[i % tabParams.bytes.Count]);
                // Adds one line per entry, numbered from 1: "1: " followed by DRAVIVIO's text for
                // that entry and the swap flag.
                lbl_type_list.Text += (i + 1).ToString() + ": " + DRAVIVIO.GetTableTypeText(tabParams.bytes[i], tabParams.swap) + Environment.NewLine;
            }
            size *= tabParams.count;
            lbl_len.Text = size.ToString();
            // The text box height grows by 13 pixels per extra entry from a base of 19, e.g. 3
            // entries give 13*2+19 = 45.
            txt_texte.Height = 13 * (tabParams.bytes.Count - 1) + 19;

            if (tabParams.isSystemTable)
            {
                grid_pc.ReadOnly = true;
                gb_fill_texts.Visible = gb_fill_num.Visible = false;
            }
            // Built after the TCU and type resets above, so it reads the already adjusted
            // tabParams.
            myTableData = new MySimpleTableData(tabParams, consoleWrite);
            grid_pc.DataSource = myTableData.myRows;
            grid_cmp_mcu.DataSource = myTableData.myMCURows;
            grid_cmp_veh.DataSource = myTableData.myVehRows;
            if (tabParams.tabIndex == 0)
            {
                // Table 0 shows the row's id field in the ID column instead of nr.
                grid_pc_nr.DataPropertyName = "id";
            }
            // The field is assigned inside the condition. Only a visible tab with a non-null
            // target control has its page added there, which moves tabPage out of tabControl1.
            if ((this.invisible = invisible) == false)
            {
                if (tabParams.tabControl != null)
                    tabParams.tabControl.TabPages.Add(tabPage);
            }

            // Table 0 layout: the decimal columns, import, vehicle and fill-number controls are
            // hidden, the binary column is widened to 150, and the MCU binary column fills its
            // group. The tab caption comes from CLang.
            if (tabParams.tabIndex == 0)
            {
                grid_cmp_mcu_value_bin.Visible = grid_pc_nr.ReadOnly = true;
                gb_fill_texts.Top = gb_fill_num.Top;
                grid_pc_value_bin.Width = grid_pc_value_bin.MinimumWidth = 150;
                grid_pc_value_dec.Visible =
                        grid_cmp_mcu_value_dec.Visible =
                        btn_mu_import.Visible =
                        check_veh_tab_show.Visible =
                        gb_fill_num.Visible =
                        check_show_bin.Visible =
                        check_show_hex.Visible = false;
                grid_cmp_mcu_value_bin.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                grid_cmp_mcu_value_hex.Width = grid_cmp_mcu_value_hex.MinimumWidth = 65;
                tabPage.Text = CLang.getCaptionStrings("FormTabellen_blockTab");
            }
            // can_edit sets editing and the fill buttons last, after all the per-index settings
            // above.
            grid_pc.ReadOnly = !can_edit;
            btn_index_fill.Enabled = btn_text_fill.Enabled = can_edit;
        }

        /// <summary>
        /// Vehiclecombobox mit verfÃ¼gbaren Steuerblockdaten fÃ¼llen
        /// </summary>
        /// <param name="list">Items fÃ¼r die Combobox</param>
        public void setVehList(bool connected, object[] list)
        {
            // The vehicle checkbox follows the connection state here. The item list is replaced
            // only when its length differs from list, so a list of equal length leaves the current
            // items and selection in place.
            check_veh_tab_show.Enabled = connected;
            if (connected && check_veh_tab_show.Visible)
            {
                if (cb_veh_list.Items.Count != list.Length)
                {
                    cb_veh_list.Items.Clear();
                    cb_veh_list.Items.AddRange(list);
                }
            }
            else
            {
                // Unchecking hides the vehicle group through check_veh_tab_show_CheckedChanged.
                check_veh_tab_show.Checked = false;
            }
        }

        /// <summary>
        /// Erstelle die Steuerblocküberschrift entsprechend des Kommunikationszustands
        /// </summary>
        /// <param name="err">Fehlercode empfangener (err != 0) Steuerblock</param>
        public void setVehCaption(byte err)
        {
            string capt = CLang.getCaptionStrings("FormTabellen_grp_veh_tab", cb_veh_list.Text, DRAVIVIO.int2hex(err, DRAVIVIO.TABTYP.BYT));
            // Split keeps the text before the first "(", e.g. "A (B)" becomes "A ". A caption
            // without "(" is kept whole.
            if (err == 0)
            {
                grp_veh_tab.Text = capt.Split(new[] { "(" }, StringSplitOptions.None)[0];    // Texte am Ende des Blocktitels werden im Feher = 0 abgeschnittene
            }
            else
            {
                grp_veh_tab.Text = capt;
            }
        }

        /// <summary>
        /// Applies only to tables 29 and up. It stores the new type, rebuilds myTableData for it
        /// and rebinds all three grids before updating the label.
        /// </summary>
        public void setNewType(byte newType)
        {
            if (tabParams.tabIndex < 29)
                return;    // Funktion aufrufen, wenn MCU-part
            tabParams.fzType = newType;
            myTableData = new MySimpleTableData(tabParams, consoleWrite);
            grid_pc.DataSource = myTableData.myRows;
            grid_cmp_mcu.DataSource = myTableData.myMCURows;
            grid_cmp_veh.DataSource = myTableData.myVehRows;
            lbl_fzType.Text = newType.ToString();

        }
        /// <summary>
        /// Applies only to tables 21–28. grid_pc is unbound before the rebuild, then all three
        /// grids are bound to the new row collections.
        /// </summary>
        public void setNewTCU(byte newTCU)
        {
            if (tabParams.tabIndex < 21 || tabParams.tabIndex > 28)
                return;    // Funktion aufrufen, wenn TCU-part
            tabParams.act_tcu = newTCU;
            grid_pc.DataSource = null;
            myTableData = new MySimpleTableData(tabParams, consoleWrite);
            grid_pc.DataSource = myTableData.myRows;
            grid_cmp_mcu.DataSource = myTableData.myMCURows;
            grid_cmp_veh.DataSource = myTableData.myVehRows;
            lbl_tcu.Text = newTCU.ToString();
        }
        /// <summary>
        /// Recomputes visibility, positions and value columns from the checkboxes and defRow. It
        /// then regenerates every PC row's hex and binary text from its decimal value.
        /// </summary>
        public void onActivated(bool adsActive)
        {
            if (activating)
                return;
            activating = true;
            this.adsActive = adsActive;
            if (adsActive)
            {
                check_mcu_tab_show.Enabled = check_veh_tab_show.Enabled = true;
            }
            else
            {
                // Without an active connection, the MCU checkbox is disabled and cleared. Its
                // CheckedChanged handler then runs, and its nested onActivated call returns
                // because activating is set.
                check_mcu_tab_show.Enabled = check_veh_tab_show.Enabled = check_mcu_tab_show.Checked = false;
            }
            grp_mcu_tab.Visible = check_mcu_tab_show.Checked;
            grid_cmp_mcu.DataSource = myTableData.myMCURows;            // Notwendig nach Auto verstecken der MCU-Spalte (Spaltenanzahl Ã¼ber Quellentabelle steuer und nicht Zieltabelle)
            // Positions follow the page width. For example, a 1182-pixel page puts the vehicle
            // group at 965. With both comparison groups shown, the MCU group sits at 750 and
            // grp_pc is 470 wide; otherwise they are 965 and 685.
            grp_veh_tab.Left = tabPage.Width - 217;
            if (tabParams.tabIndex != 0)
            {
                grp_mcu_tab.Left = check_mcu_tab_show.Checked &&
                                   check_veh_tab_show.Checked ? tabPage.Width - 432 : tabPage.Width - 217;
                grp_pc.Width = check_mcu_tab_show.Checked &&
                               check_veh_tab_show.Checked ? tabPage.Width - 712 : tabPage.Width - 497;
                // This chained assignment uses defRow's flag to set the checkbox and the hex
                // column of all three grids. Setting Checked raises check_show_hex_CheckedChanged,
                // which writes the same flag back and whose onActivated call returns early.
                grid_cmp_mcu_value_hex.Visible = grid_pc_value_hex.Visible =
                        grid_cmp_veh_value_hex.Visible = check_show_hex.Checked = tabParams.defRow.show_hex;
                grid_cmp_mcu_value_bin.Visible = grid_pc_value_bin.Visible =
                    grid_cmp_veh_value_bin.Visible = check_show_bin.Checked = tabParams.defRow.show_bin;
            }
            else
            {
                // Table 0 uses a fixed 264-pixel MCU group, e.g. a page width of 1182 gives the
                // MCU group a left of 921 and grp_pc a width of 635.
                grp_mcu_tab.Width = 264;
                grp_mcu_tab.Left = tabPage.Width - 261;
                grp_pc.Width = tabPage.Width - 547;
            }

            // Running each decimal cell through refreshValues regenerates the hex and binary text
            // from the stored decimal value.
            foreach (DataGridViewRow row in grid_pc.Rows)
            {
                refreshValues(row.Cells[grid_pc_value_dec.Index]);
            }
            // Download stays disabled for system tables and for users without edit rights.
            btn_to_idm.Enabled = !tabParams.isSystemTable && Rights.can(FormTabellen.userLvl, Rights.user_edit, dS);
            activating = false;
        }


        /// <summary>
        /// Spreads the low 16 bits of row 0's decimal value over switches 1–16, with bit i going to
        /// switch i+1. For example, value 5 sets switches 1 and 3 and clears the rest. Missing
        /// switch rows are skipped.
        /// </summary>
        void valueToSWSwitches()
        {
            ushort val = (ushort)((DS.dataRow)myTableData.myRows[0]).value_dec;
            for (ushort i = 0; i < 16; i++)
            {
                DS.swswitchesRow row = dS.swswitches.FindBynr((ushort)(i + 1));
                if (row != null)
                {
                    row.flag = ((1 << i) & val) > 0;
                }
            }
        }

        /// <summary>
        /// Inverse of valueToSWSwitches: each set switch nr n adds bit n-1, e.g. switches 1 and 3
        /// give 5. The value and its hex and binary forms for row 0's type are written straight to
        /// the data row, bypassing refreshValues, and all grids are repainted.
        /// </summary>
        void sWSwitchesToValue()
        {
            ushort val = 0;
            for (ushort i = 0; i < 16; i++)
            {
                DS.swswitchesRow row = dS.swswitches.FindBynr((ushort)(i + 1));
                if (row != null && row.flag)
                {
                    val = (ushort)(val | (ushort)(1 << i));
                }
            }
            ((DS.dataRow)myTableData.myRows[0]).value_dec = val;
            DRAVIVIO.TABTYP type = tabParams.getType(0);
            ((DS.dataRow)myTableData.myRows[0]).value_hex = DRAVIVIO.int2hex(val, type);
            ((DS.dataRow)myTableData.myRows[0]).value_bin = DRAVIVIO.int2bin(val, type);
            grid_pc.Refresh();
            grid_cmp_mcu.Refresh();
            grid_cmp_veh.Refresh();
        }

        #region Verwaltet die 3 Tabellen-Zellen in der Zeile

        /// <summary>
        /// Rebuilds the other number columns from the sender's current cell, not from the row and
        /// column in e. For table 1, the new row 0 value is then pushed into the switches, except
        /// while the switch grid has focus.
        /// </summary>
        private void grid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            refreshValues(((DataGridView)sender).CurrentCell);
            ((DataGridView)sender).Refresh();
            if (!grid_flags.Focused)
            {
                if (tabParams.tabIndex == 1)
                    valueToSWSwitches();
            }
        }
        #endregion

        /// <summary>
        /// Keeps a row's three number columns consistent. The given cell's column index names the
        /// source (2 decimal, 3 hex, 4 binary in grid_pc), its text is parsed with the row's table
        /// type via DRAVIVIO.str2long, and the other two columns of myRows are rewritten. Column 1,
        /// the description, is left as it is.
        /// </summary>
        private void refreshValues(DataGridViewCell e)
        {
            if (cell_editing)
                return;
            if (myTableData.myRows == null)
                return;
            cell_editing = true;
            try
            {
                if (e == null)
                {
                    e.Value = "";
                }

                switch (e.ColumnIndex)
                {
                    case 1:
                        if (e == null)
                        {
                            e.Value = "";
                            return;
                        }
                        break;

                    // Decimal source: an empty cell counts as 0, and the parsed value is stored
                    // back as text. Hex and binary are written only when their text differs, which
                    // leaves unchanged row fields untouched.
                    case 2:
                        if (e == null || e.Value.ToString() == "")
                        {
                            e.Value = 0;
                        }
                        string str = e.Value.ToString();
                        string str2 = str;             // Dezimaler Editierungswert
                        long value = DRAVIVIO.str2long(str, tabParams.getType(e.RowIndex));
                        str = value.ToString();
                        myTableData.myRows[e.RowIndex]["value_dec"] = str;
                        if (myTableData.myRows[e.RowIndex]["value_hex"].ToString() != DRAVIVIO.int2hex(value, tabParams.getType(e.RowIndex)))
                        {
                            myTableData.myRows[e.RowIndex]["value_hex"] = DRAVIVIO.int2hex(value, tabParams.getType(e.RowIndex));
                        }
                        if (myTableData.myRows[e.RowIndex]["value_bin"].ToString() != DRAVIVIO.int2bin(value, tabParams.getType(e.RowIndex)))
                        {
                            myTableData.myRows[e.RowIndex]["value_bin"] = DRAVIVIO.int2bin(value, tabParams.getType(e.RowIndex));
                        }
                        break;
                    // Hex source: the input is normalised to an upper-case "0x" form and parsed
                    // with the row's type. For example, " 0x1a ff" becomes "0x1AFF".
                    case 3:
                        if (e == null || e.Value.ToString() == "")
                        {
                            e.Value = 0;
                        }
                        str = e.Value.ToString();
                        str = "0x" + str.ToLower().Replace(" ", string.Empty).Replace("0x", "").ToUpper();    // OberflÃ¤chenrÃ¼ckgabewert
                        value = DRAVIVIO.str2long(str, tabParams.getType(e.RowIndex));
                        str2 = DRAVIVIO.int2hex(value, tabParams.getType(e.RowIndex));                            // InterpretationswÃ¼rdiger Wert
                        // The allowed length is the prefix plus two digits per byte of the type.
                        // For a 2-byte type that is 6 characters, so "0x12345" loses 1 character
                        // and becomes "0x1234".
                        int l = str.Length - (2 + 2 * DRAVIVIO.GetTypeSize(tabParams.getType(e.RowIndex)));     // LÃ¤ngendif
                        if (l > 0)
                            str = str.Remove(str.Length - l);
                        e.Value = str2;                                                                 // BestÃ¤tigte OberflÃ¤chenanzeige
                        myTableData.myRows[e.RowIndex]["value_dec"] = value;
                        myTableData.myRows[e.RowIndex]["value_bin"] = DRAVIVIO.int2bin(value, tabParams.getType(e.RowIndex));
                        break;
                    // Binary source, same scheme: spaces and "0b" are removed and "0b" is
                    // prefixed, e.g. "0b 0000 0101" becomes "0b00000101". The trim length allows 8
                    // digits per byte.
                    case 4:
                        if (e == null || e.Value.ToString() == "")
                        {
                            e.Value = 0;
                        }
                        str = e.Value.ToString();
                        str = "0b" + str.Replace(" ", string.Empty).Replace("0b", "");    // OberflÃ¤chenrÃ¼ckgabewert
                        value = DRAVIVIO.str2long(str, tabParams.getType(e.RowIndex));
                        str2 = DRAVIVIO.int2bin(value, tabParams.getType(e.RowIndex));                               // InterpretationswÃ¼rdiger Wert
                        l = str.Length - (2 + 8 * DRAVIVIO.GetTypeSize(tabParams.getType(e.RowIndex)));              // LÃ¤ngendif
                        if (l > 0)
                            str = str.Remove(str.Length - l);
                        e.Value = str2;                                                                 // BestÃ¤tigte OberflÃ¤chenanzeige
                        myTableData.myRows[e.RowIndex]["value_dec"] = value;
                        myTableData.myRows[e.RowIndex]["value_hex"] = DRAVIVIO.int2hex(value, tabParams.getType(e.RowIndex));
                        break;
                }
            }
            finally
            {
                // Reset in finally, so a parse exception does not leave refreshValues switched off
                // from then on.
                cell_editing = false;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// On entering the tab, a system table is reloaded from its segments and shown byte by
        /// byte. The end-edit handler then runs once per grid row while redraw is locked.
        /// </summary>
        private void tabPage_Enter(object sender, EventArgs e)
        {
            if (tabParams.isSystemTable)
            {
                myTableData.copyFromSegments();
                if (tabParams.isSystemTable)
                {
                    // Es sind BytewerkteÂ´s!!!! oder teils nur 10 Elemente, deshalb kopieren wir sie
                    systemData = new DS.dataDataTable();
                    int i = 0;
                    // The system row's data column holds a byte array. For example, 10 bytes give
                    // rows nr 0–9, each with the decimal, hex and binary text of one byte.
                    foreach (byte val in (byte[])myTableData.mySystemRow["data"])
                    {
                        DataRow newRow = systemData.NewRow();
                        newRow["nr"] = i++;
                        newRow["value_dec"] = val;
                        newRow["value_hex"] = DRAVIVIO.int2hex(val, DRAVIVIO.TABTYP.BYT);
                        newRow["value_bin"] = DRAVIVIO.int2bin(val, DRAVIVIO.TABTYP.BYT);
                        systemData.Rows.Add(newRow);
                    }
                    // Per-byte rows have no descriptions, so that column is hidden, and grid_pc
                    // now shows systemData instead of myRows.
                    grid_pc_description.Visible = false;
                    grid_pc.DataSource = systemData;
                }
            }
            // Redraw of grid_pc is suspended through the wrapper and restored by passing
            // IntPtr.Zero. Off Windows, both calls do nothing.
            LockWindowUpdate(grid_pc.Handle);
            for (int i = 0; i < grid_pc.Rows.Count; i++)
            {
                DataGridViewCellEventArgs ea = new DataGridViewCellEventArgs(2, i);
                grid_CellEndEdit(grid_pc, ea);
            }
            LockWindowUpdate(IntPtr.Zero);
        }

        #region LÃ¶scht den Tabelleneintrag in der Anzeige (jedoch nicht in den Eigenschaften der Tabellenobjektliste)
        private void btn_close_tab_Click(object sender, EventArgs e)
        {
            tabParams.tabControl.TabPages.Remove(tabPage);
            Dispose();
        }
        #endregion

        /// <summary>
        /// Column 1 is grid_pc's description column. A null description gets a single space before
        /// the editor opens.
        /// </summary>
        private void grid_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == 1 && grid_pc.Rows[e.RowIndex].Cells[e.ColumnIndex].Value == null)
            {
                grid_pc.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = " ";
            }
        }

        /// <summary>
        /// Numbers the selection in groups of bytes.Count rows, reading SelectedRows from its last
        /// entry backwards. All rows of a group get the same nr, and the number rises by one per
        /// group. For example, 3 entries, 7 selected rows and a start of 10 give
        /// 10,10,10,11,11,11,12.
        /// </summary>
        private void btn_index_fill_Click(object sender, EventArgs e)
        {
            // Selecting fewer rows than one group shows dlg_0024 and changes nothing.
            if (grid_pc.SelectedRows.Count < tabParams.bytes.Count)
            {
                CLang.MsgDlg("dlg_0024");
                return;
            }
            int n = (int)num_start_no.Value;
            for (int i = 0; i < grid_pc.SelectedRows.Count; i += tabParams.bytes.Count)
            {
                // The bound data rows' nr is UInt16 and takes no other type. A last group with
                // fewer rows gets the number too.
                for (int k = 0; k < tabParams.bytes.Count && i + k < grid_pc.SelectedRows.Count; k++)
                    grid_pc.SelectedRows[grid_pc.SelectedRows.Count - (i + k) - 1].Cells[grid_pc_nr.Index].Value = (UInt16)n;
                n++;
            }
            grid_pc.Refresh();
        }

        /// <summary>
        /// Uses the same grouping as btn_index_fill_Click, but row k of each group gets line k of
        /// txt_texte. For example, 2 entries, lines "A" and "B" and 5 selected rows give A, B, A,
        /// B, A.
        /// </summary>
        private void btn_text_fill_Click(object sender, EventArgs e)
        {
            if (grid_pc.SelectedRows.Count < tabParams.bytes.Count)
            {
                CLang.MsgDlg("dlg_0024");
                return;
            }
            // Padding guarantees that Lines[k] exists for every k below bytes.Count, even if lines
            // were deleted from the box.
            while (txt_texte.Lines.Length < tabParams.bytes.Count)
                txt_texte.AppendText(Environment.NewLine);
            for (int i = 0; i < grid_pc.SelectedRows.Count; i += tabParams.bytes.Count)
            {
                for (int k = 0; k < tabParams.bytes.Count && i + k < grid_pc.SelectedRows.Count; k++)
                {
                    grid_pc.SelectedRows[grid_pc.SelectedRows.Count - (i + k) - 1].Cells[grid_pc_description.Index].Value = txt_texte.Lines[k];
                }
            }
            grid_pc.Refresh();
        }

        /// <summary>
        /// Makes sure the scrolled grid has a selected row, a current cell on it and focus.
        /// grid_CurrentCellChanged picks the grid to follow by focus and does nothing when no grid
        /// is focused.
        /// </summary>
        private void grid_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView grd = (DataGridView)sender;
            // Mono also raises Scroll when an empty grid is resized (Windows does not)
            if (grd.Rows.Count == 0) return;

            if (grd.SelectedRows.Count == 0)
            {
                grd.Rows[0].Selected = true;
                Application.DoEvents();
            }
            if (grd.CurrentRow == null || !grd.CurrentRow.Selected)
            {
                grd.CurrentCell = grd.SelectedRows[0].Cells[0];
            }
            if (!grd.Focused)
            {
                grd.Focus();
            }
            // Called with nulls, since the handler reads neither argument.
            grid_CurrentCellChanged(null, null);
        }

        /// <summary>
        /// Copies the active grid's current row index as the selection, and its first displayed
        /// row, into the destination. This happens only when the destination has that many rows,
        /// and a grid never syncs to itself.
        /// </summary>
        private void scrollGrid(DataGridView actGrid, DataGridView dstGrid)
        {
            if (dstGrid == actGrid)
                return;
            if (actGrid.CurrentRow != null && dstGrid.Rows.Count > actGrid.CurrentRow.Index && dstGrid.Rows.Count > actGrid.FirstDisplayedScrollingRowIndex)
            {
                dstGrid.Rows[actGrid.CurrentRow.Index].Selected = true;
                dstGrid.FirstDisplayedScrollingRowIndex = actGrid.FirstDisplayedScrollingRowIndex;
            }
        }

        /// <summary>
        /// The focused grid drives the others. grid_pc allows multiple selection, so its selection
        /// is cleared when a comparison grid leads, leaving just the mirrored row selected.
        /// </summary>
        private void grid_CurrentCellChanged(object sender, EventArgs e)
        {
            DataGridView actGrid = grid_pc.Focused ? grid_pc : grid_cmp_mcu.Focused ? grid_cmp_mcu : grid_cmp_veh.Focused ? grid_cmp_veh : null;
            if (actGrid == null)
                return;
            if (actGrid != grid_pc)
            {
                grid_pc.ClearSelection();
            }
            scrollGrid(actGrid, grid_pc);
            scrollGrid(actGrid, grid_cmp_mcu);
            scrollGrid(actGrid, grid_cmp_veh);
        }

        /// <summary>
        /// Imports a .tab file into the data set for this table. It then rebuilds the view through
        /// tabPage_Enter and regenerates every row's hex and binary text.
        /// </summary>
        private void btn_mu_import_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "tab files (*.tab)|*.tab|All files (*.*)|*.*";
            dlg.InitialDirectory = tabParams.gl_params.rootFolder;
            if (DialogResult.OK != dlg.ShowDialog())
                return;

            // The assignment inside the call stores the chosen file's folder, with a trailing
            // separator, as the new rootFolder, so the next dialog opens there. The importer gets
            // the same folder and tabParams.dS.
            DKZImport imp = new DKZImport(tabParams.dS, tabParams.gl_params.rootFolder = Path.GetDirectoryName(dlg.FileName) + Path.DirectorySeparatorChar, consoleWrite);
            // Table 1 is loaded as SBYT; other tables use the type of row 0.
            int count = imp.loadTable(tabParams.tabIndex, tabParams.fzType, tabParams.tabIndex == 1 ? DRAVIVIO.TABTYP.SBYT : tabParams.getType(0));
            tabPage_Enter(null, null);
            foreach (DataGridViewRow row in grid_pc.Rows)
            {
                refreshValues(row.Cells[grid_pc_value_dec.Index]);
            }
            grid_pc.Refresh();
            // Logs the expected byte length and the imported count, in red when they differ and
            // green when they match.
            consoleWrite.Invoke("msg_0059", new object[] { tabParams.byteLen, count }, tabParams.byteLen != count ? Color.Red : Color.Green, true, true);
        }

        /// <summary>
        /// Interpretiert einen string als Liste fÃ¼r FzTyp (Komma-separiert, "-" als Zahlenbereich, Semikolon im Formular zusÃ¤tzlich als Kommatrennzeichen)
        /// </summary>
        /// <param name="str">Liste fÃ¼r FzTyp</param>
        /// <returns>Liste mit FzTyph</returns>
        private List<int> getTypeListFromStr(string str)
        {
            // Spaces are removed, ";" becomes ",", and a closing "," ends the last item. For
            // example, "1-3; 7" becomes "1-3,7," and yields 1, 2, 3, 7.
            List<int> list = new List<int>();
            string input = str.Replace(" ", "").Replace(";", ",") + ",";
            List<string> strList = new List<string>();
            int ind;
            // The loop needs a comma after at least one character. An empty item, such as in
            // "1,,2", ends parsing there and the later items are dropped; empty input gives an
            // empty list.
            while ((ind = input.IndexOf(",")) > 0)
            {
                strList.Add(input.Substring(0, ind));
                input = ind + 1 < input.Length ? input.Substring(ind + 1) : string.Empty;
            }
            foreach (string val in strList)
            {
                // A "-" after the first character marks a range, taken in either order, e.g. "5-3"
                // adds 3, 4, 5. A leading "-" is not a range, and the item goes to parse2int
                // whole.
                if ((ind = val.IndexOf("-")) > 0)
                {
                    int val1 = DRAVIVIO.parse2int(val.Substring(0, ind));
                    int val2 = DRAVIVIO.parse2int(val.Substring(ind).Replace("-", ""));
                    for (int i = Math.Min(val1, val2); i <= Math.Max(val1, val2); i++)
                    {
                        list.Add(i);
                    }
                }
                else
                {
                    list.Add(DRAVIVIO.parse2int(val));
                }
            }
            return list;
        }

        /// <summary>
        /// Copies this table's rows to the same table of every vehicle type entered in the box. The
        /// hint shows the range 0 to max_type.
        /// </summary>
        private void btn_share_Click(object sender, EventArgs e)
        {
            InputBox box = new InputBox("msg_0055", "0 - " + tabParams.gl_params.max_type, false);
            if (DialogResult.OK == box.ShowDialog())
            {
                DS.dataRow[] srcRow = (DS.dataRow[])myTableData.myRows;
                foreach (int val in getTypeListFromStr(box.txt_input.Text))
                {
                    // For example, table 30 and type 4 select "tabIndex = 30 and fz_type = 4"
                    // ordered by id. Rows are copied pairwise up to the shorter list, so 12 source
                    // rows into 10 target rows copy the first 10.
                    DS.dataRow[] dstRow = (DS.dataRow[])dS.data.Select("tabIndex = " + tabParams.tabIndex + " and fz_type = " + val, "id");
                    for (int i = 0; i < Math.Min(dstRow.Length, srcRow.Length); i++)
                    {
                        dstRow[i].description = srcRow[i].description;
                        dstRow[i].nr = srcRow[i].nr;
                        dstRow[i].value_bin = srcRow[i].value_bin;
                        dstRow[i].value_dec = srcRow[i].value_dec;
                        dstRow[i].value_hex = srcRow[i].value_hex;
                    }
                }
            }
        }

        /// <summary>
        /// Takes the MCU values into the PC grid row by row, up to the shorter of the two. For
        /// table 1, the switches are then updated from row 0.
        /// </summary>
        private void btn_up_single_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Math.Min(myTableData.myMCURows.Count, grid_pc.Rows.Count); i++)
            {
                grid_pc.Rows[i].Cells[grid_pc_value_dec.Index].Value = myTableData.myMCURows[i].value_dec;
                grid_pc.Rows[i].Cells[grid_pc_value_hex.Index].Value = myTableData.myMCURows[i].value_hex;
                grid_pc.Rows[i].Cells[grid_pc_value_bin.Index].Value = myTableData.myMCURows[i].value_bin;
            }
            grid_cmp_mcu.Refresh();
            grid_cmp_veh.Refresh();
            if (tabParams.tabIndex == 1)
                valueToSWSwitches();
        }

        /// <summary>
        /// Downloads this table. It needs a connection, matching project codes or an approved
        /// FormPrjKey dialog, and a Yes to dlg_0017.
        /// </summary>
        private void btn_down_single_Click(object sender, EventArgs e)
        {
            if (!FormTabellen.imexport.ads.connected())
            {
                CLang.MsgDlg("dlg_0004");
                consoleWrite.Invoke("msg_0007", null, Color.Red, true, true);
                return;
            }
            else
            {
                FormPrjKey f_prj = new FormPrjKey(FormTabellen.imexport.ads, consoleWrite, this.tabParams.gl_params);      // Download verboten. Um Freigabe bitten
                if (!f_prj.compare_codes())
                {
                    CLang.MsgDlg("dlg_0014");
                    consoleWrite.Invoke("msg_0008", null, Color.Red, true, true);
                    if (DialogResult.OK != f_prj.ShowDialog())
                        return;
                }
            }
            byte table = tabParams.tabIndex;
            if (DialogResult.Yes != CLang.MsgDlg("dlg_0017", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;

            // Tables 21–28 export nothing here, but still get the DOWNLOAD_DATA command and the
            // downloaded flag below.
            if (table < 21 || table > 28)
            {
                if (table >= 1 && table <= 20)
                {
                    FormTabellen.imexport.tables1_20ToMCU(dS, false, tabParams.gl_params, table);
                }
                if (table >= 29 && table <= 32)
                {
                    FormTabellen.imexport.tables29_32ToMCU(dS, false, tabParams.gl_params, tabParams.fzType, table);
                }
                if (table == 0)
                {
                    FormTabellen.imexport.BlocksToMCU(dS, false, tabParams.gl_params);
                }
                FormTabellen.imexport.downloaded = 4;
            }

            FormTabellen.imexport.ads.writeCMD((ushort)fdefs.USR_CMD2.DOWNLOAD_DATA);                                   // Download abschliessen. Vor der ::onActivated!!
            FormTabellen.imexport.downloaded = 4;

            // After the command, the layout is redone and the MCU copy is read back to show what
            // was written.
            onActivated(adsActive);
            btn_refresh_mcu.PerformClick();
        }

        /// <summary>
        /// Table 0 loads blocks straight into myMCURows. Other tables are requested through
        /// specTabFromMCU with this tab and its index, TCU and type.
        /// </summary>
        private void btn_refresh_Click(object sender, EventArgs e)
        {
            if (tabParams.tabIndex > 0)
            {
                FormTabellen.imexport.specTabFromMCU(this, tabParams.gl_params, tabParams.tabIndex, tabParams.act_tcu, tabParams.fzType);
            }
            else
            {
                FormTabellen.imexport.BlocksFromMCU(myTableData.myMCURows, false, tabParams.gl_params);
            }
            grid_cmp_mcu.Refresh();
        }

        /// <summary>
        /// Asks for the vehicle copy of this table, using the combobox text as the vehicle number.
        /// </summary>
        public void requestVehTab()
        {
            if (ethercatOnly)
            {
                // Wird beim nÃ¤chsten Empfang aus der MCU abgerufen
                bGetFromVehicle = true;
                return;
            }
            // Nothing is requested while the vehicle view is off or no vehicle is chosen.
            if (!check_veh_tab_show.Checked || cb_veh_list.Text == string.Empty)
            {
                return;                       // keine Daten abfragen, wenn CB noch nicht gefÃ¼llt ist
            }
            if (!FormTabellen.imexport.requestTabFromVeh(tabParams, DRAVIVIO.parse2ushort(cb_veh_list.Text)))
            {
                // A failed request disables and clears the checkbox, which also hides the vehicle
                // group.
                check_veh_tab_show.Enabled = check_veh_tab_show.Checked = false;
                return;
            }
            // A successful request shows the caption in its error-free form.
            setVehCaption(0);
        }

        private void cb_veh_list_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The assignment sits inside the condition: here refresh is enabled when a vehicle is
            // selected and disabled otherwise, and the table is requested only in the first case.
            if ((btn_refresh_veh.Enabled = cb_veh_list.Text != ""))
            {
                requestVehTab();
            }
        }

        private void check_veh_tab_show_CheckedChanged(object sender, EventArgs e)
        {
            grp_veh_tab.Visible = check_veh_tab_show.Checked;
            if (grp_veh_tab.Visible)
            {
                grp_veh_tab.Text = string.Empty;                   // Leert bei erneuter AnzeigeÃ¼berschrift
            }
        }

        /// <summary>
        /// Takes only the decimal values from the vehicle copy into grid_pc, up to the shorter row
        /// count. For table 1, the switches then follow row 0.
        /// </summary>
        private void btn_from_veh_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < Math.Min(myTableData.myVehRows.Count, grid_pc.Rows.Count); i++)
            {
                grid_pc.Rows[i].Cells[grid_pc_value_dec.Index].Value = myTableData.myVehRows[i].value_dec;
            }
            grid_cmp_mcu.Refresh();
            grid_cmp_veh.Refresh();
            if (tabParams.tabIndex == 1)
                valueToSWSwitches();
        }

        private void grid_cmp_veh_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            btn_refresh_veh.Enabled = btn_from_veh.Enabled = true;      // Neuladen Button nach dem ersten Einfügen von Daten freigeben
        }

        private void btn_refresh_veh_Click(object sender, EventArgs e)
        {
            requestVehTab();
        }

        private void grid_pc_KeyUp(object sender, KeyEventArgs e)
        {
        }

        #region Methodenschmiede

        #region Prüfung einer Zeichenkette
        /// <summary>
        /// Accepts anything float.TryParse reads with the current culture, so the decimal separator
        /// depends on system settings. PasteTSV uses it for the ID and decimal columns.
        /// </summary>
        private static bool IsNumeric(string s)
        {
            float output;
            return float.TryParse(s, out output);
        }
        #endregion

        #region Prüfung auf Hex Zahlen
        /// <summary>
        /// Every "0x" is removed before checking, so "0x" alone passes with no digits left. Empty
        /// input fails, and an upper-case "0X" fails on the X.
        /// </summary>
        private static bool IsHex(string s)
        {
            if (s == string.Empty)
                return false;
            s = s.Replace("0x", "");
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if ("0123456789ABCDEFabcdef".IndexOf(c) == -1)
                    return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Same check for binary: "0b" is removed, then only 0 and 1 are allowed. "0b" alone
        /// passes; empty input fails.
        /// </summary>
        private static bool IsBin(string s)
        {
            if (s == string.Empty)
                return false;
            s = s.Replace("0b", "");
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if ("01".IndexOf(c) == -1)
                    return false;
            }
            return true;
        }
        #endregion

        #region Einfügen von Werten in die 2. und 3. Spalte
        /// <summary>
        /// Pastes tab-separated clipboard text starting at the current cell. Each line fills the
        /// next row and each value the next visible column; values that fail their column's check
        /// are skipped, but the column still advances.
        /// </summary>
        private void PasteTSV(DataGridView grid)
        {
            char[] valueSeparaters = new[] { '\t' };
            String clipText = (String)Clipboard.GetDataObject().GetData(DataFormats.Text);
            if (clipText == null)
                return;
            // One closing CRLF is dropped, so copied row blocks do not end in an empty line that
            // would take up a row.
            if (clipText.Length >= 2 && clipText[clipText.Length - 2] == '\r' && clipText[clipText.Length - 1] == '\n')
            {
                clipText = clipText.Substring(0, clipText.Length - 2);
            }
            string[] lines = clipText.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            int rowInd = grid.CurrentCell.RowIndex;                     // Gleichziehen die erste Editzelle mit der Zeilenkopie
            grid.ClearSelection();                                      // Kein besonderes Anklicken/AnwÃ¤hlen der Schrift hier
            for (int j = 0; j < lines.Length; j++)
            {
                if (rowInd >= grid.RowCount)
                    break;                                 // Nicht kopierte Werte im Editfenster Ã¼bergehen
                string[] array = lines[j].Split(valueSeparaters);
                int colInd = grid.CurrentCell.ColumnIndex;                // Gleichziehen die erste Editzelle mit der Spaltenkopie
                // A line with more values than ColumnCount - 1 is skipped whole; for example,
                // grid_pc's 5 columns take at most 4 values. The row index still moves on.
                if (array.Length + 1 <= grid.ColumnCount)
                {
                    for (int i = 0; i < array.Length; i++)                // i = Anzahl differenz auszuwertender Werte >< Anzahl Spalten von 1..3 im Editortextfeld
                    {
                        // For example, starting at the decimal column with the hex column hidden,
                        // the line "7\t0b111" lands in the decimal and binary columns.
                        while (colInd < grid.ColumnCount && !grid.Rows[rowInd].Cells[colInd].Visible)
                            colInd++;     // Spalten kÃ¶nne auch unsichtbar sein
                        if (colInd < grid.ColumnCount && rowInd < grid.Rows.Count)
                        {
                            // The description accepts any text; column 0 and the decimal column
                            // need a number, and the hex and binary columns need their own format.
                            if (     // dez -, oder hex -, oder bin Werte lassen wir gelten
                                (colInd == 1 ||                        // Eine Beschreibung hat jedoch jeder beliebige Wert
                                
                                ((colInd == 0 || grid.Columns[colInd] == grid_pc_value_dec) && IsNumeric(array[i])) ||
                                (grid.Columns[colInd] == grid_pc_value_hex && IsHex(array[i])) ||
                                (grid.Columns[colInd] == grid_pc_value_bin && IsBin(array[i]))))
                            {
                                DataGridViewCell cell = grid.Rows[rowInd].Cells[colInd];   // sind die Spalten.Indizes gleich?
                                // Read-only cells keep their value, yet value columns are still
                                // passed to refreshValues.
                                if (!cell.ReadOnly)
                                {
                                    cell.Value = array[i];
                                    cell.Selected = true;
                                }
                                if (colInd == grid_pc_value_dec.Index || colInd == grid_pc_value_hex.Index || colInd == grid_pc_value_bin.Index)
                                {
                                    // ...dann aktualisiere die Spalten
                                    refreshValues(cell);
                                }
                            }

                        }
                        colInd++;
                    }
                }
                rowInd++;
            }
            grid.Refresh();                                              // Zeit einsparen.... nicht vor jeder Zelle aktualisieren sondern gleich nach Abarbeiten der Tabelle
        }

        private void grid_pc_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have index -1 and are ignored. BeginEdit(false) opens the editor
            // without selecting its text.
            if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
            {
                // FÃ¼r Multikopien DataGridView1.MultiSelect auf True setzen.  
                grid_pc.BeginEdit(false);
            }
        }

        /// <summary>
        /// Stores the choice in defRow, which is what onActivated reads back when it redraws.
        /// </summary>
        private void check_show_hex_CheckedChanged(object sender, EventArgs e)
        {
            tabParams.defRow.show_hex = check_show_hex.Checked;
            onActivated(adsActive);
        }

        private void check_show_bin_CheckedChanged(object sender, EventArgs e)
        {
            tabParams.defRow.show_bin = check_show_bin.Checked;
            onActivated(adsActive);
        }
        
        #region Abstandhalter: MCU-Spalte ausblenden
        /// <summary>
        /// Redoes the layout, then reads the MCU table through the refresh button's handler.
        /// </summary>
        private void check_mcu_tab_show_CheckedChanged(object sender, EventArgs e)
        {
        	onActivated(adsActive);
        	btn_refresh_mcu.PerformClick();
        }
        #endregion

        #region Abstandhalter: Zelleninfo
        private void grid_pc_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        #endregion

        #region MagicGrid
        /// <summary>
        /// A plain click, without exactly Shift or Control held, starts a new selection.
        /// </summary>
        private void grid_pc_MouseDown(object sender, MouseEventArgs e)
        {
            if (Control.ModifierKeys != Keys.Shift && Control.ModifierKeys != Keys.Control)
                grid_pc.ClearSelection();
        }

        /// <summary>
        /// When all selected cells lie in one row, the current cell's row is selected whole, so
        /// SelectedRows, which the fill and delete actions use, contains it.
        /// </summary>
        private void grid_pc_MouseUp(object sender, MouseEventArgs e)
        {
            bool spanAcross = false;
            for (int i = 1; i < grid_pc.SelectedCells.Count; i++)
                spanAcross |= (grid_pc.SelectedCells[i - 1].RowIndex != grid_pc.SelectedCells[i].RowIndex);
            if (!spanAcross && !grid_pc.CurrentCell.OwningRow.Selected)
            {
                grid_pc.CurrentCell.OwningRow.Selected = true;
            }
        }

        /// <summary>
        /// Shift+Insert or Ctrl+V pastes, starting at cell 0,0 when no cell is current. Delete
        /// without modifiers clears the current column in every selected row.
        /// </summary>
        private void grid_pc_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridView dataGrid = (DataGridView)sender;
            if (dataGrid.Rows.Count == 0)
                return;
            // Einfuegen-Taste
            if ((e.Shift && e.KeyCode == Keys.Insert) || (e.Control && e.KeyCode == Keys.V))
            {
                if (dataGrid.CurrentCell == null)
                    dataGrid.CurrentCell = dataGrid.Rows[0].Cells[0];
                PasteTSV(dataGrid);
            }

            // Loeschen-Taste
            if (dataGrid.CurrentCell != null && !dataGrid.CurrentCell.IsInEditMode && !dataGrid.CurrentCell.ReadOnly && !e.Shift && !e.Control && e.KeyCode == Keys.Delete)
            {
                foreach (DataGridViewRow row in dataGrid.SelectedRows)
                {
                    // In every selected row the current column is cleared: descriptions become
                    // empty, values become 0 and are recalculated. They are written to the bound
                    // row, which converts the text to the column's type.
                    ((DataRow)row.DataBoundItem)[dataGrid.CurrentCell.OwningColumn.DataPropertyName] = (dataGrid.CurrentCell.ColumnIndex == 1) ? "" : "0";
                    refreshValues(row.Cells[dataGrid.CurrentCell.ColumnIndex]);
                }
                dataGrid.Refresh();
            }

        }
        /// <summary>
        /// Only user edits in the flag column, made while the switch grid has focus, rebuild row
        /// 0's value from the switches.
        /// </summary>
        private void grid_flags_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (grid_flags.Focused && e.RowIndex >= 0 && e.ColumnIndex == grid_flags_flag.Index)
            {
                sWSwitchesToValue();
            }
        }
        /// <summary>
        /// Ends the edit on mouse release, so a checkbox click reaches grid_flags_CellEndEdit right
        /// away instead of when the cell is left.
        /// </summary>
        private void grid_flags_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0 && e.ColumnIndex == grid_flags_flag.Index)
            {
                ((DataGridView)sender).EndEdit();
            }
        }

        /// <summary>
        /// Paints grid_pc backgrounds: the current cell yellow-green, selected cells in the
        /// selection color, and other rows alternating by groups of bytes.Count rows. For example,
        /// with 3 entries, rows 0–2 are light green, 3–5 default and 6–8 light green. Headers keep
        /// default painting.
        /// </summary>
        private void grid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridView grid = (DataGridView)sender;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            Brush brush;
            if (grid.CurrentCell == cell)
                brush = new SolidBrush(Color.YellowGreen);                       // Aktive Zelle
            else if (cell.Selected)
                brush = new SolidBrush(e.CellStyle.SelectionBackColor);
            else if (e.RowIndex / tabParams.bytes.Count % 2 > 0)
                brush = new SolidBrush(e.CellStyle.BackColor);                   // Indexgruppen abwechselnd einfÃ¤rben
            else
                brush = new SolidBrush(Color.FromArgb(89, 255, 159));
            using (brush)
            {
                e.Graphics.FillRectangle(brush, e.CellBounds);
            }
            // Only the border and content are drawn on top of the filled rectangle. Handled stops
            // the default painting from covering it.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }

        /// <summary>
        /// Paints the comparison grids. A row whose column 0 value (the decimal value in both
        /// grids) differs from grid_pc's decimal value at the same index turns orange in every
        /// cell. Rows past grid_pc's count are not compared.
        /// </summary>
        private void grid_cmp_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridView grid = (DataGridView)sender;
            Brush brush = null;
            DataGridViewCell cell = grid.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (e.RowIndex < grid_pc.Rows.Count && DRAVIVIO.parse2long(cell.OwningRow.Cells[0].Value) != DRAVIVIO.parse2long(grid_pc.Rows[e.RowIndex].Cells[grid_pc_value_dec.Index].Value))
            {
                brush = new SolidBrush(Color.FromArgb(255, 192, 128));          // Abweichung zum Wert im PC
            }
            if (brush == null)
            {
                if (grid.Rows[e.RowIndex].Selected)
                    brush = new SolidBrush(e.CellStyle.SelectionBackColor);
                else if (e.RowIndex / tabParams.bytes.Count % 2 > 0)
                    brush = new SolidBrush(e.CellStyle.BackColor);
                else
                    brush = new SolidBrush(Color.FromArgb(89, 255, 159));
            }
            using (brush)
            {
                e.Graphics.FillRectangle(brush, e.CellBounds);
            }
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
            e.Handled = true;
        }
        #endregion

        #endregion

        #region Winforms Designer Generated Code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Label lbl_fzType;
        private System.Windows.Forms.Label lbl_tcu;
        private System.Windows.Forms.Label lbl_index;
        private System.Windows.Forms.Label tablbl_fz_type;
        private System.Windows.Forms.Label tablbl_tcu_no;
        private System.Windows.Forms.Label tablbl_index;
        private System.Windows.Forms.DataGridView grid_pc;
        /// <summary>
        /// Has DataMember "data" but no DataSource set here. The constructor replaces each grid's
        /// source with myTableData's row collections.
        /// </summary>
        private System.Windows.Forms.BindingSource dataBindingSource;
        private System.Windows.Forms.Label lbl_count;
        private System.Windows.Forms.Label tablbl_count_indezes;
        private System.Windows.Forms.Label lbl_type_list;
        private System.Windows.Forms.Label lbl_len;
        private System.Windows.Forms.Label tablbl_len;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_text_fill;
        /// <summary>
        /// Multiline without word wrap, holding one text per line; line k is used for position k of
        /// each group.
        /// </summary>
        private System.Windows.Forms.TextBox txt_texte;
        private System.Windows.Forms.Label lbl_texts;
        private System.Windows.Forms.Label lbl_start_number;
        private System.Windows.Forms.Button btn_index_fill;
        private System.Windows.Forms.GroupBox gb_fill_num;
        private System.Windows.Forms.GroupBox gb_fill_texts;
        private System.Windows.Forms.NumericUpDown num_start_no;
        private System.Windows.Forms.GroupBox grp_veh_tab;
        private System.Windows.Forms.DataGridView grid_cmp_veh;
        private System.Windows.Forms.GroupBox grp_pc;
        private System.Windows.Forms.Button btn_mu_import;
        private System.Windows.Forms.GroupBox grp_mcu_tab;
        private System.Windows.Forms.DataGridView grid_cmp_mcu;
        private System.Windows.Forms.Button btn_share;
        private System.Windows.Forms.GroupBox panel_tab_data;
        private System.Windows.Forms.CheckBox check_veh_tab_show;
        private System.Windows.Forms.Label lbl_no;
        private System.Windows.Forms.Button btn_to_idm;
        private System.Windows.Forms.Button btn_from_idm;
        private System.Windows.Forms.Button btn_from_veh;
        public System.Windows.Forms.Button btn_refresh_mcu;
        public System.Windows.Forms.Button btn_refresh_veh;
        public System.Windows.Forms.ComboBox cb_veh_list;
        private System.Windows.Forms.Label tablbl_bytes;
        private System.Windows.Forms.CheckBox check_show_bin;
        private System.Windows.Forms.CheckBox check_show_hex;
        private System.Windows.Forms.CheckBox check_mcu_tab_show;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_mcu_value_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_mcu_nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_mcu_value_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_mcu_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_mcu_value_bin;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_veh_value_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_veh_value_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_veh_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_cmp_veh_value_bin;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_pc_nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_pc_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_pc_value_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_pc_value_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_pc_value_bin;
        private System.Windows.Forms.GroupBox grp_switches;
        /// <summary>
        /// Feeds grid_flags from the swswitches table. For table 1, the constructor swaps its
        /// DataSource for the caller's set.
        /// </summary>
        private System.Windows.Forms.BindingSource flagsBindingSource;
        private System.Windows.Forms.DataGridViewCheckBoxColumn flagDataGridViewCheckBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn flagDataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn flagDataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn nrDataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridView grid_flags;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_flags_nr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn grid_flags_flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_flags_description;

        #endregion

        #region Winforms Designer generated code
        /// <summary>
        /// Builds the control tree. grid_pc gets its columns in the order nr, description, decimal,
        /// hex, binary, which are the indices 0–4 that refreshValues, PasteTSV and
        /// grid_CellBeginEdit test by number. Both comparison grids start with value_dec, which
        /// grid_cmp_CellPainting reads as column 0. The grids stay bound to dataBindingSource until
        /// the constructor rebinds them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableTab));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.grp_mcu_tab = new System.Windows.Forms.GroupBox();
            this.btn_refresh_mcu = new System.Windows.Forms.Button();
            this.btn_to_idm = new System.Windows.Forms.Button();
            this.btn_from_idm = new System.Windows.Forms.Button();
            this.grid_cmp_mcu = new System.Windows.Forms.DataGridView();
            this.grid_cmp_mcu_value_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_mcu_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_mcu_value_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_mcu_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_mcu_value_bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grp_veh_tab = new System.Windows.Forms.GroupBox();
            this.btn_refresh_veh = new System.Windows.Forms.Button();
            this.btn_from_veh = new System.Windows.Forms.Button();
            this.lbl_no = new System.Windows.Forms.Label();
            this.cb_veh_list = new System.Windows.Forms.ComboBox();
            this.grid_cmp_veh = new System.Windows.Forms.DataGridView();
            this.grid_cmp_veh_value_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_veh_value_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_veh_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_cmp_veh_value_bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grp_pc = new System.Windows.Forms.GroupBox();
            this.check_mcu_tab_show = new System.Windows.Forms.CheckBox();
            this.check_show_bin = new System.Windows.Forms.CheckBox();
            this.check_show_hex = new System.Windows.Forms.CheckBox();
            this.check_veh_tab_show = new System.Windows.Forms.CheckBox();
            this.grid_pc = new System.Windows.Forms.DataGridView();
            this.grid_pc_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_pc_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_pc_value_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_pc_value_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_pc_value_bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_share = new System.Windows.Forms.Button();
            this.btn_mu_import = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.grp_switches = new System.Windows.Forms.GroupBox();
            this.grid_flags = new System.Windows.Forms.DataGridView();
            this.grid_flags_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_flags_flag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.grid_flags_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS = new rentaLin.DS();
            this.gb_fill_texts = new System.Windows.Forms.GroupBox();
            this.btn_text_fill = new System.Windows.Forms.Button();
            this.lbl_texts = new System.Windows.Forms.Label();
            this.txt_texte = new System.Windows.Forms.TextBox();
            this.gb_fill_num = new System.Windows.Forms.GroupBox();
            this.num_start_no = new System.Windows.Forms.NumericUpDown();
            this.lbl_start_number = new System.Windows.Forms.Label();
            this.btn_index_fill = new System.Windows.Forms.Button();
            this.panel_tab_data = new System.Windows.Forms.GroupBox();
            this.lbl_count = new System.Windows.Forms.Label();
            this.lbl_len = new System.Windows.Forms.Label();
            this.tablbl_tcu_no = new System.Windows.Forms.Label();
            this.tablbl_bytes = new System.Windows.Forms.Label();
            this.tablbl_len = new System.Windows.Forms.Label();
            this.lbl_index = new System.Windows.Forms.Label();
            this.tablbl_fz_type = new System.Windows.Forms.Label();
            this.lbl_fzType = new System.Windows.Forms.Label();
            this.tablbl_index = new System.Windows.Forms.Label();
            this.lbl_type_list = new System.Windows.Forms.Label();
            this.tablbl_count_indezes = new System.Windows.Forms.Label();
            this.lbl_tcu = new System.Windows.Forms.Label();
            this.flagDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagDataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagDataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.descriptionDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nrDataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabControl1.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.grp_mcu_tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_cmp_mcu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.grp_veh_tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_cmp_veh)).BeginInit();
            this.grp_pc.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_pc)).BeginInit();
            this.panel1.SuspendLayout();
            this.grp_switches.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_flags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
            this.gb_fill_texts.SuspendLayout();
            this.gb_fill_num.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_no)).BeginInit();
            this.panel_tab_data.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1190, 684);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.grp_mcu_tab);
            this.tabPage.Controls.Add(this.grp_veh_tab);
            this.tabPage.Controls.Add(this.grp_pc);
            this.tabPage.Controls.Add(this.panel1);
            this.tabPage.Location = new System.Drawing.Point(4, 22);
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(1182, 658);
            this.tabPage.TabIndex = 0;
            this.tabPage.Text = "tabPage";
            this.tabPage.UseVisualStyleBackColor = true;
            this.tabPage.Enter += new System.EventHandler(this.tabPage_Enter);
            // 
            // grp_mcu_tab
            // 
            this.grp_mcu_tab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_mcu_tab.Controls.Add(this.btn_refresh_mcu);
            this.grp_mcu_tab.Controls.Add(this.btn_to_idm);
            this.grp_mcu_tab.Controls.Add(this.btn_from_idm);
            this.grp_mcu_tab.Controls.Add(this.grid_cmp_mcu);
            this.grp_mcu_tab.Location = new System.Drawing.Point(750, 3);
            this.grp_mcu_tab.Name = "grp_mcu_tab";
            this.grp_mcu_tab.Size = new System.Drawing.Size(214, 660);
            this.grp_mcu_tab.TabIndex = 25;
            this.grp_mcu_tab.TabStop = false;
            this.grp_mcu_tab.Text = "MCU";
            // 
            // btn_refresh_mcu
            // 
            this.btn_refresh_mcu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh_mcu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_refresh_mcu.Image = ((System.Drawing.Image)(resources.GetObject("btn_refresh_mcu.Image")));
            this.btn_refresh_mcu.Location = new System.Drawing.Point(138, 615);
            this.btn_refresh_mcu.Name = "btn_refresh_mcu";
            this.btn_refresh_mcu.Size = new System.Drawing.Size(32, 32);
            this.btn_refresh_mcu.TabIndex = 30;
            this.btn_refresh_mcu.UseVisualStyleBackColor = true;
            this.btn_refresh_mcu.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // btn_to_idm
            // 
            this.btn_to_idm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_to_idm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_to_idm.Image = global::rentaLin.Properties.Resources.download_24;
            this.btn_to_idm.Location = new System.Drawing.Point(176, 615);
            this.btn_to_idm.Name = "btn_to_idm";
            this.btn_to_idm.Size = new System.Drawing.Size(32, 32);
            this.btn_to_idm.TabIndex = 14;
            this.btn_to_idm.UseVisualStyleBackColor = true;
            this.btn_to_idm.Click += new System.EventHandler(this.btn_down_single_Click);
            // 
            // btn_from_idm
            // 
            this.btn_from_idm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_from_idm.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_from_idm.Image = global::rentaLin.Properties.Resources.compare_left_icon_24;
            this.btn_from_idm.Location = new System.Drawing.Point(5, 615);
            this.btn_from_idm.Name = "btn_from_idm";
            this.btn_from_idm.Size = new System.Drawing.Size(32, 32);
            this.btn_from_idm.TabIndex = 13;
            this.btn_from_idm.UseVisualStyleBackColor = true;
            this.btn_from_idm.Click += new System.EventHandler(this.btn_up_single_Click);
            // 
            // grid_cmp_mcu
            // 
            this.grid_cmp_mcu.AllowUserToDeleteRows = false;
            this.grid_cmp_mcu.AllowUserToAddRows = false;
            this.grid_cmp_mcu.AllowUserToResizeColumns = false;
            this.grid_cmp_mcu.AllowUserToResizeRows = false;
            this.grid_cmp_mcu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_cmp_mcu.AutoGenerateColumns = false;
            this.grid_cmp_mcu.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.grid_cmp_mcu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid_cmp_mcu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_cmp_mcu_value_dec,
            this.grid_cmp_mcu_nr,
            this.grid_cmp_mcu_value_hex,
            this.grid_cmp_mcu_description,
            this.grid_cmp_mcu_value_bin});
            this.grid_cmp_mcu.DataSource = this.dataBindingSource;
            this.grid_cmp_mcu.Location = new System.Drawing.Point(5, 19);
            this.grid_cmp_mcu.MultiSelect = false;
            this.grid_cmp_mcu.Name = "grid_cmp_mcu";
            this.grid_cmp_mcu.ReadOnly = true;
            this.grid_cmp_mcu.RowHeadersVisible = false;
            this.grid_cmp_mcu.RowTemplate.Height = 19;
            this.grid_cmp_mcu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_cmp_mcu.Size = new System.Drawing.Size(202, 590);
            this.grid_cmp_mcu.TabIndex = 0;
            this.grid_cmp_mcu.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_cmp_CellPainting);
            this.grid_cmp_mcu.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid_cmp_mcu.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grid_Scroll);
            // 
            // grid_cmp_mcu_value_dec
            // 
            this.grid_cmp_mcu_value_dec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_cmp_mcu_value_dec.DataPropertyName = "value_dec";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.grid_cmp_mcu_value_dec.DefaultCellStyle = dataGridViewCellStyle1;
            this.grid_cmp_mcu_value_dec.HeaderText = "Wert (dez)";
            this.grid_cmp_mcu_value_dec.MinimumWidth = 70;
            this.grid_cmp_mcu_value_dec.Name = "grid_cmp_mcu_value_dec";
            this.grid_cmp_mcu_value_dec.ReadOnly = true;
            this.grid_cmp_mcu_value_dec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_cmp_mcu_nr
            // 
            this.grid_cmp_mcu_nr.DataPropertyName = "nr";
            this.grid_cmp_mcu_nr.HeaderText = "ID";
            this.grid_cmp_mcu_nr.Name = "grid_cmp_mcu_nr";
            this.grid_cmp_mcu_nr.ReadOnly = true;
            this.grid_cmp_mcu_nr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_cmp_mcu_nr.Visible = false;
            this.grid_cmp_mcu_nr.Width = 30;
            // 
            // grid_cmp_mcu_value_hex
            // 
            this.grid_cmp_mcu_value_hex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.grid_cmp_mcu_value_hex.DataPropertyName = "value_hex";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.grid_cmp_mcu_value_hex.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid_cmp_mcu_value_hex.HeaderText = "Wert (hex)";
            this.grid_cmp_mcu_value_hex.MinimumWidth = 80;
            this.grid_cmp_mcu_value_hex.Name = "grid_cmp_mcu_value_hex";
            this.grid_cmp_mcu_value_hex.ReadOnly = true;
            this.grid_cmp_mcu_value_hex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_cmp_mcu_value_hex.Width = 80;
            // 
            // grid_cmp_mcu_description
            // 
            this.grid_cmp_mcu_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_cmp_mcu_description.DataPropertyName = "description";
            this.grid_cmp_mcu_description.HeaderText = "Beschreibung";
            this.grid_cmp_mcu_description.Name = "grid_cmp_mcu_description";
            this.grid_cmp_mcu_description.ReadOnly = true;
            this.grid_cmp_mcu_description.Visible = false;
            // 
            // grid_cmp_mcu_value_bin
            // 
            this.grid_cmp_mcu_value_bin.DataPropertyName = "value_bin";
            this.grid_cmp_mcu_value_bin.HeaderText = "Wert (bin)";
            this.grid_cmp_mcu_value_bin.Name = "grid_cmp_mcu_value_bin";
            this.grid_cmp_mcu_value_bin.ReadOnly = true;
            this.grid_cmp_mcu_value_bin.Visible = false;
            this.grid_cmp_mcu_value_bin.Width = 196;
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataMember = "data";
            // 
            // grp_veh_tab
            // 
            this.grp_veh_tab.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_veh_tab.Controls.Add(this.btn_refresh_veh);
            this.grp_veh_tab.Controls.Add(this.btn_from_veh);
            this.grp_veh_tab.Controls.Add(this.lbl_no);
            this.grp_veh_tab.Controls.Add(this.cb_veh_list);
            this.grp_veh_tab.Controls.Add(this.grid_cmp_veh);
            this.grp_veh_tab.Location = new System.Drawing.Point(965, 3);
            this.grp_veh_tab.Name = "grp_veh_tab";
            this.grp_veh_tab.Size = new System.Drawing.Size(214, 660);
            this.grp_veh_tab.TabIndex = 24;
            this.grp_veh_tab.TabStop = false;
            this.grp_veh_tab.Visible = false;
            // 
            // btn_refresh_veh
            // 
            this.btn_refresh_veh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_refresh_veh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_refresh_veh.Enabled = false;
            this.btn_refresh_veh.Image = ((System.Drawing.Image)(resources.GetObject("btn_refresh_veh.Image")));
            this.btn_refresh_veh.Location = new System.Drawing.Point(47, 616);
            this.btn_refresh_veh.Name = "btn_refresh_veh";
            this.btn_refresh_veh.Size = new System.Drawing.Size(32, 32);
            this.btn_refresh_veh.TabIndex = 46;
            this.btn_refresh_veh.UseVisualStyleBackColor = true;
            this.btn_refresh_veh.Click += new System.EventHandler(this.btn_refresh_veh_Click);
            // 
            // btn_from_veh
            // 
            this.btn_from_veh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_from_veh.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_from_veh.Enabled = false;
            this.btn_from_veh.Image = global::rentaLin.Properties.Resources.compare_left_icon_24;
            this.btn_from_veh.Location = new System.Drawing.Point(9, 616);
            this.btn_from_veh.Name = "btn_from_veh";
            this.btn_from_veh.Size = new System.Drawing.Size(32, 32);
            this.btn_from_veh.TabIndex = 14;
            this.btn_from_veh.UseVisualStyleBackColor = true;
            this.btn_from_veh.Click += new System.EventHandler(this.btn_from_veh_Click);
            // 
            // lbl_no
            // 
            this.lbl_no.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_no.Location = new System.Drawing.Point(107, 626);
            this.lbl_no.Name = "lbl_no";
            this.lbl_no.Size = new System.Drawing.Size(49, 15);
            this.lbl_no.TabIndex = 45;
            this.lbl_no.Text = "Nr.";
            this.lbl_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_veh_list
            // 
            this.cb_veh_list.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_veh_list.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_veh_list.FormattingEnabled = true;
            this.cb_veh_list.Location = new System.Drawing.Point(159, 623);
            this.cb_veh_list.Name = "cb_veh_list";
            this.cb_veh_list.Size = new System.Drawing.Size(48, 21);
            this.cb_veh_list.TabIndex = 42;
            this.cb_veh_list.SelectedIndexChanged += new System.EventHandler(this.cb_veh_list_SelectedIndexChanged);
            // 
            // grid_cmp_veh
            // 
            this.grid_cmp_veh.AllowUserToDeleteRows = false;
            this.grid_cmp_veh.AllowUserToAddRows = false;
            this.grid_cmp_veh.AllowUserToResizeColumns = false;
            this.grid_cmp_veh.AllowUserToResizeRows = false;
            this.grid_cmp_veh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_cmp_veh.AutoGenerateColumns = false;
            this.grid_cmp_veh.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.grid_cmp_veh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid_cmp_veh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_cmp_veh_value_dec,
            this.grid_cmp_veh_value_hex,
            this.grid_cmp_veh_description,
            this.grid_cmp_veh_value_bin});
            this.grid_cmp_veh.DataSource = this.dataBindingSource;
            this.grid_cmp_veh.Location = new System.Drawing.Point(5, 19);
            this.grid_cmp_veh.MultiSelect = false;
            this.grid_cmp_veh.Name = "grid_cmp_veh";
            this.grid_cmp_veh.ReadOnly = true;
            this.grid_cmp_veh.RowHeadersVisible = false;
            this.grid_cmp_veh.RowTemplate.Height = 19;
            this.grid_cmp_veh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_cmp_veh.Size = new System.Drawing.Size(202, 590);
            this.grid_cmp_veh.TabIndex = 0;
            this.grid_cmp_veh.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_cmp_CellPainting);
            this.grid_cmp_veh.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid_cmp_veh.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_cmp_veh_RowsAdded);
            this.grid_cmp_veh.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grid_Scroll);
            // 
            // grid_cmp_veh_value_dec
            // 
            this.grid_cmp_veh_value_dec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_cmp_veh_value_dec.DataPropertyName = "value_dec";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.grid_cmp_veh_value_dec.DefaultCellStyle = dataGridViewCellStyle6;
            this.grid_cmp_veh_value_dec.HeaderText = "Wert (dez)";
            this.grid_cmp_veh_value_dec.MinimumWidth = 70;
            this.grid_cmp_veh_value_dec.Name = "grid_cmp_veh_value_dec";
            this.grid_cmp_veh_value_dec.ReadOnly = true;
            this.grid_cmp_veh_value_dec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_cmp_veh_value_hex
            // 
            this.grid_cmp_veh_value_hex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.grid_cmp_veh_value_hex.DataPropertyName = "value_hex";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.grid_cmp_veh_value_hex.DefaultCellStyle = dataGridViewCellStyle7;
            this.grid_cmp_veh_value_hex.HeaderText = "Wert (hex)";
            this.grid_cmp_veh_value_hex.MinimumWidth = 80;
            this.grid_cmp_veh_value_hex.Name = "grid_cmp_veh_value_hex";
            this.grid_cmp_veh_value_hex.ReadOnly = true;
            this.grid_cmp_veh_value_hex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_cmp_veh_value_hex.Width = 80;
            // 
            // grid_cmp_veh_description
            // 
            this.grid_cmp_veh_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_cmp_veh_description.DataPropertyName = "description";
            this.grid_cmp_veh_description.HeaderText = "Beschreibung";
            this.grid_cmp_veh_description.Name = "grid_cmp_veh_description";
            this.grid_cmp_veh_description.ReadOnly = true;
            this.grid_cmp_veh_description.Visible = false;
            // 
            // grid_cmp_veh_value_bin
            // 
            this.grid_cmp_veh_value_bin.DataPropertyName = "value_bin";
            this.grid_cmp_veh_value_bin.HeaderText = "Wert (bin)";
            this.grid_cmp_veh_value_bin.Name = "grid_cmp_veh_value_bin";
            this.grid_cmp_veh_value_bin.ReadOnly = true;
            this.grid_cmp_veh_value_bin.Visible = false;
            this.grid_cmp_veh_value_bin.Width = 196;
            // 
            // grp_pc
            // 
            this.grp_pc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_pc.Controls.Add(this.check_mcu_tab_show);
            this.grp_pc.Controls.Add(this.check_show_bin);
            this.grp_pc.Controls.Add(this.check_show_hex);
            this.grp_pc.Controls.Add(this.check_veh_tab_show);
            this.grp_pc.Controls.Add(this.grid_pc);
            this.grp_pc.Controls.Add(this.btn_share);
            this.grp_pc.Controls.Add(this.btn_mu_import);
            this.grp_pc.Location = new System.Drawing.Point(279, 3);
            this.grp_pc.Name = "grp_pc";
            this.grp_pc.Size = new System.Drawing.Size(470, 659);
            this.grp_pc.TabIndex = 23;
            this.grp_pc.TabStop = false;
            this.grp_pc.Text = "Tabelle im PC";
            // 
            // check_mcu_tab_show
            // 
            this.check_mcu_tab_show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.check_mcu_tab_show.AutoSize = true;
            this.check_mcu_tab_show.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_mcu_tab_show.Location = new System.Drawing.Point(322, 615);
            this.check_mcu_tab_show.Name = "check_mcu_tab_show";
            this.check_mcu_tab_show.Size = new System.Drawing.Size(142, 17);
            this.check_mcu_tab_show.TabIndex = 46;
            this.check_mcu_tab_show.Text = "Tabelle aus MCU zeigen";
            this.check_mcu_tab_show.UseVisualStyleBackColor = true;
            this.check_mcu_tab_show.CheckedChanged += new System.EventHandler(this.check_mcu_tab_show_CheckedChanged);
            // 
            // check_show_bin
            // 
            this.check_show_bin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.check_show_bin.AutoSize = true;
            this.check_show_bin.Checked = true;
            this.check_show_bin.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_show_bin.Location = new System.Drawing.Point(188, 634);
            this.check_show_bin.Name = "check_show_bin";
            this.check_show_bin.Size = new System.Drawing.Size(106, 17);
            this.check_show_bin.TabIndex = 45;
            this.check_show_bin.Text = "Wert (bin) zeigen";
            this.check_show_bin.UseVisualStyleBackColor = true;
            this.check_show_bin.CheckedChanged += new System.EventHandler(this.check_show_bin_CheckedChanged);
            // 
            // check_show_hex
            // 
            this.check_show_hex.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.check_show_hex.AutoSize = true;
            this.check_show_hex.Checked = true;
            this.check_show_hex.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_show_hex.Location = new System.Drawing.Point(188, 615);
            this.check_show_hex.Name = "check_show_hex";
            this.check_show_hex.Size = new System.Drawing.Size(109, 17);
            this.check_show_hex.TabIndex = 44;
            this.check_show_hex.Text = "Wert (hex) zeigen";
            this.check_show_hex.UseVisualStyleBackColor = true;
            this.check_show_hex.CheckedChanged += new System.EventHandler(this.check_show_hex_CheckedChanged);
            // 
            // check_veh_tab_show
            // 
            this.check_veh_tab_show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.check_veh_tab_show.AutoSize = true;
            this.check_veh_tab_show.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_veh_tab_show.Location = new System.Drawing.Point(302, 634);
            this.check_veh_tab_show.Name = "check_veh_tab_show";
            this.check_veh_tab_show.Size = new System.Drawing.Size(162, 17);
            this.check_veh_tab_show.TabIndex = 43;
            this.check_veh_tab_show.Text = "Tabelle aus Fahrzeug zeigen";
            this.check_veh_tab_show.UseVisualStyleBackColor = true;
            this.check_veh_tab_show.CheckedChanged += new System.EventHandler(this.check_veh_tab_show_CheckedChanged);
            // 
            // grid_pc
            // 
            this.grid_pc.AllowUserToDeleteRows = false;
            this.grid_pc.AllowUserToAddRows = false;
            this.grid_pc.AllowUserToResizeColumns = false;
            this.grid_pc.AllowUserToResizeRows = false;
            this.grid_pc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_pc.AutoGenerateColumns = false;
            this.grid_pc.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.grid_pc.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.grid_pc.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid_pc.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_pc_nr,
            this.grid_pc_description,
            this.grid_pc_value_dec,
            this.grid_pc_value_hex,
            this.grid_pc_value_bin});
            this.grid_pc.DataSource = this.dataBindingSource;
            this.grid_pc.Location = new System.Drawing.Point(6, 19);
            this.grid_pc.Name = "grid_pc";
            this.grid_pc.RowTemplate.Height = 19;
            this.grid_pc.ShowCellToolTips = false;
            this.grid_pc.Size = new System.Drawing.Size(458, 590);
            this.grid_pc.TabIndex = 0;
            this.grid_pc.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_CellBeginEdit);
            this.grid_pc.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_pc_CellDoubleClick);
            this.grid_pc.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_CellEndEdit);
            this.grid_pc.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_pc_CellMouseDown);
            this.grid_pc.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_CellPainting);
            this.grid_pc.CurrentCellChanged += new System.EventHandler(this.grid_CurrentCellChanged);
            this.grid_pc.Scroll += new System.Windows.Forms.ScrollEventHandler(this.grid_Scroll);
            this.grid_pc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_pc_KeyDown);
            this.grid_pc.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid_pc_KeyUp);
            this.grid_pc.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_pc_MouseDown);
            this.grid_pc.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_pc_MouseUp);
            // 
            // grid_pc_nr
            // 
            this.grid_pc_nr.DataPropertyName = "nr";
            this.grid_pc_nr.HeaderText = "ID";
            this.grid_pc_nr.Name = "grid_pc_nr";
            this.grid_pc_nr.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_pc_nr.Width = 30;
            // 
            // grid_pc_description
            // 
            this.grid_pc_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_pc_description.DataPropertyName = "description";
            this.grid_pc_description.HeaderText = "Beschreibung";
            this.grid_pc_description.MinimumWidth = 60;
            this.grid_pc_description.Name = "grid_pc_description";
            this.grid_pc_description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_pc_value_dec
            // 
            this.grid_pc_value_dec.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.grid_pc_value_dec.DataPropertyName = "value_dec";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.grid_pc_value_dec.DefaultCellStyle = dataGridViewCellStyle3;
            this.grid_pc_value_dec.HeaderText = "Wert (dez)";
            this.grid_pc_value_dec.MinimumWidth = 80;
            this.grid_pc_value_dec.Name = "grid_pc_value_dec";
            this.grid_pc_value_dec.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_pc_value_dec.Width = 80;
            // 
            // grid_pc_value_hex
            // 
            this.grid_pc_value_hex.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.grid_pc_value_hex.DataPropertyName = "value_hex";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.grid_pc_value_hex.DefaultCellStyle = dataGridViewCellStyle4;
            this.grid_pc_value_hex.HeaderText = "Wert (hex)";
            this.grid_pc_value_hex.MinimumWidth = 80;
            this.grid_pc_value_hex.Name = "grid_pc_value_hex";
            this.grid_pc_value_hex.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_pc_value_hex.Width = 80;
            // 
            // grid_pc_value_bin
            // 
            this.grid_pc_value_bin.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.grid_pc_value_bin.DataPropertyName = "value_bin";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.grid_pc_value_bin.DefaultCellStyle = dataGridViewCellStyle5;
            this.grid_pc_value_bin.HeaderText = "Wert (bin)";
            this.grid_pc_value_bin.MinimumWidth = 224;
            this.grid_pc_value_bin.Name = "grid_pc_value_bin";
            this.grid_pc_value_bin.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_pc_value_bin.Width = 224;
            // 
            // btn_share
            // 
            this.btn_share.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_share.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_share.Location = new System.Drawing.Point(97, 616);
            this.btn_share.Name = "btn_share";
            this.btn_share.Size = new System.Drawing.Size(85, 34);
            this.btn_share.TabIndex = 39;
            this.btn_share.Text = "Daten Verteilen";
            this.btn_share.UseVisualStyleBackColor = true;
            this.btn_share.Visible = false;
            this.btn_share.Click += new System.EventHandler(this.btn_share_Click);
            // 
            // btn_mu_import
            // 
            this.btn_mu_import.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_mu_import.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_mu_import.Location = new System.Drawing.Point(6, 616);
            this.btn_mu_import.Name = "btn_mu_import";
            this.btn_mu_import.Size = new System.Drawing.Size(85, 34);
            this.btn_mu_import.TabIndex = 37;
            this.btn_mu_import.Text = "MU/DKZ - Import";
            this.btn_mu_import.UseVisualStyleBackColor = true;
            this.btn_mu_import.Click += new System.EventHandler(this.btn_mu_import_Click);
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.grp_switches);
            this.panel1.Controls.Add(this.gb_fill_texts);
            this.panel1.Controls.Add(this.gb_fill_num);
            this.panel1.Controls.Add(this.panel_tab_data);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(270, 652);
            this.panel1.TabIndex = 22;
            // 
            // grp_switches
            // 
            this.grp_switches.AutoSize = true;
            this.grp_switches.Controls.Add(this.grid_flags);
            this.grp_switches.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_switches.Location = new System.Drawing.Point(0, 398);
            this.grp_switches.Name = "grp_switches";
            this.grp_switches.Size = new System.Drawing.Size(253, 414);
            this.grp_switches.TabIndex = 41;
            this.grp_switches.TabStop = false;
            this.grp_switches.Text = "Software-Schalter (Parameter 1)";
            this.grp_switches.Visible = false;
            // 
            // grid_flags
            // 
            this.grid_flags.AllowUserToAddRows = false;
            this.grid_flags.AllowUserToDeleteRows = false;
            this.grid_flags.AllowUserToResizeColumns = false;
            this.grid_flags.AllowUserToResizeRows = false;
            this.grid_flags.AutoGenerateColumns = false;
            this.grid_flags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_flags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_flags_nr,
            this.grid_flags_flag,
            this.grid_flags_description});
            this.grid_flags.DataSource = this.flagsBindingSource;
            this.grid_flags.Location = new System.Drawing.Point(3, 19);
            this.grid_flags.Name = "grid_flags";
            this.grid_flags.RowHeadersWidth = 11;
            this.grid_flags.Size = new System.Drawing.Size(247, 376);
            this.grid_flags.TabIndex = 1;
            this.grid_flags.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_flags_CellEndEdit);
            this.grid_flags.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_flags_CellMouseUp);
            // 
            // grid_flags_nr
            // 
            this.grid_flags_nr.DataPropertyName = "nr";
            this.grid_flags_nr.HeaderText = "";
            this.grid_flags_nr.Name = "grid_flags_nr";
            this.grid_flags_nr.ReadOnly = true;
            this.grid_flags_nr.Width = 25;
            // 
            // grid_flags_flag
            // 
            this.grid_flags_flag.DataPropertyName = "flag";
            this.grid_flags_flag.HeaderText = "Flag";
            this.grid_flags_flag.Name = "grid_flags_flag";
            this.grid_flags_flag.Width = 30;
            // 
            // grid_flags_description
            // 
            this.grid_flags_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_flags_description.DataPropertyName = "description";
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_flags_description.DefaultCellStyle = dataGridViewCellStyle9;
            this.grid_flags_description.HeaderText = "Beschreibung";
            this.grid_flags_description.Name = "grid_flags_description";
            // 
            // flagsBindingSource
            // 
            this.flagsBindingSource.DataMember = "swswitches";
            this.flagsBindingSource.DataSource = this.dS;
            // 
            // dS
            // 
            this.dS.DataSetName = "DS";
            this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gb_fill_texts
            // 
            this.gb_fill_texts.AutoSize = true;
            this.gb_fill_texts.Controls.Add(this.btn_text_fill);
            this.gb_fill_texts.Controls.Add(this.lbl_texts);
            this.gb_fill_texts.Controls.Add(this.txt_texte);
            this.gb_fill_texts.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_fill_texts.Location = new System.Drawing.Point(0, 300);
            this.gb_fill_texts.Name = "gb_fill_texts";
            this.gb_fill_texts.Size = new System.Drawing.Size(253, 98);
            this.gb_fill_texts.TabIndex = 40;
            this.gb_fill_texts.TabStop = false;
            this.gb_fill_texts.Text = "Wiederholende Texte";
            // 
            // btn_text_fill
            // 
            this.btn_text_fill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_text_fill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_text_fill.Image = global::rentaLin.Properties.Resources.stairs_down_icon_24;
            this.btn_text_fill.Location = new System.Drawing.Point(201, 19);
            this.btn_text_fill.Name = "btn_text_fill";
            this.btn_text_fill.Size = new System.Drawing.Size(32, 32);
            this.btn_text_fill.TabIndex = 23;
            this.btn_text_fill.UseVisualStyleBackColor = true;
            this.btn_text_fill.Click += new System.EventHandler(this.btn_text_fill_Click);
            // 
            // lbl_texts
            // 
            this.lbl_texts.AutoSize = true;
            this.lbl_texts.Location = new System.Drawing.Point(9, 38);
            this.lbl_texts.Name = "lbl_texts";
            this.lbl_texts.Size = new System.Drawing.Size(34, 13);
            this.lbl_texts.TabIndex = 20;
            this.lbl_texts.Text = "Texte";
            // 
            // txt_texte
            // 
            this.txt_texte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_texte.Location = new System.Drawing.Point(12, 57);
            this.txt_texte.Multiline = true;
            this.txt_texte.Name = "txt_texte";
            this.txt_texte.Size = new System.Drawing.Size(221, 22);
            this.txt_texte.TabIndex = 21;
            this.txt_texte.WordWrap = false;
            // 
            // gb_fill_num
            // 
            this.gb_fill_num.Controls.Add(this.num_start_no);
            this.gb_fill_num.Controls.Add(this.lbl_start_number);
            this.gb_fill_num.Controls.Add(this.btn_index_fill);
            this.gb_fill_num.Dock = System.Windows.Forms.DockStyle.Top;
            this.gb_fill_num.Location = new System.Drawing.Point(0, 238);
            this.gb_fill_num.Name = "gb_fill_num";
            this.gb_fill_num.Size = new System.Drawing.Size(253, 62);
            this.gb_fill_num.TabIndex = 39;
            this.gb_fill_num.TabStop = false;
            this.gb_fill_num.Text = "Fortlaufende Nummerierung";
            // 
            // num_start_no
            // 
            this.num_start_no.Location = new System.Drawing.Point(111, 24);
            this.num_start_no.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.num_start_no.Name = "num_start_no";
            this.num_start_no.Size = new System.Drawing.Size(53, 20);
            this.num_start_no.TabIndex = 38;
            // 
            // lbl_start_number
            // 
            this.lbl_start_number.AutoSize = true;
            this.lbl_start_number.Location = new System.Drawing.Point(9, 26);
            this.lbl_start_number.Name = "lbl_start_number";
            this.lbl_start_number.Size = new System.Drawing.Size(80, 13);
            this.lbl_start_number.TabIndex = 0;
            this.lbl_start_number.Text = "Starte mit Index";
            // 
            // btn_index_fill
            // 
            this.btn_index_fill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_index_fill.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_index_fill.Image = global::rentaLin.Properties.Resources.stairs_down_icon_24;
            this.btn_index_fill.Location = new System.Drawing.Point(201, 16);
            this.btn_index_fill.Name = "btn_index_fill";
            this.btn_index_fill.Size = new System.Drawing.Size(32, 32);
            this.btn_index_fill.TabIndex = 37;
            this.btn_index_fill.UseVisualStyleBackColor = true;
            this.btn_index_fill.Click += new System.EventHandler(this.btn_index_fill_Click);
            // 
            // panel_tab_data
            // 
            this.panel_tab_data.AutoSize = true;
            this.panel_tab_data.Controls.Add(this.lbl_count);
            this.panel_tab_data.Controls.Add(this.lbl_len);
            this.panel_tab_data.Controls.Add(this.tablbl_tcu_no);
            this.panel_tab_data.Controls.Add(this.tablbl_bytes);
            this.panel_tab_data.Controls.Add(this.tablbl_len);
            this.panel_tab_data.Controls.Add(this.lbl_index);
            this.panel_tab_data.Controls.Add(this.tablbl_fz_type);
            this.panel_tab_data.Controls.Add(this.lbl_fzType);
            this.panel_tab_data.Controls.Add(this.tablbl_index);
            this.panel_tab_data.Controls.Add(this.lbl_type_list);
            this.panel_tab_data.Controls.Add(this.tablbl_count_indezes);
            this.panel_tab_data.Controls.Add(this.lbl_tcu);
            this.panel_tab_data.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tab_data.Location = new System.Drawing.Point(0, 0);
            this.panel_tab_data.Name = "panel_tab_data";
            this.panel_tab_data.Size = new System.Drawing.Size(253, 238);
            this.panel_tab_data.TabIndex = 1;
            this.panel_tab_data.TabStop = false;
            this.panel_tab_data.Text = "Tabelleneigenaschaften";
            // 
            // lbl_count
            // 
            this.lbl_count.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_count.Location = new System.Drawing.Point(143, 117);
            this.lbl_count.Name = "lbl_count";
            this.lbl_count.Size = new System.Drawing.Size(100, 18);
            this.lbl_count.TabIndex = 17;
            this.lbl_count.Text = "-";
            this.lbl_count.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_len
            // 
            this.lbl_len.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_len.Location = new System.Drawing.Point(143, 150);
            this.lbl_len.Name = "lbl_len";
            this.lbl_len.Size = new System.Drawing.Size(100, 18);
            this.lbl_len.TabIndex = 21;
            this.lbl_len.Text = "-";
            this.lbl_len.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tablbl_tcu_no
            // 
            this.tablbl_tcu_no.AutoSize = true;
            this.tablbl_tcu_no.Location = new System.Drawing.Point(14, 57);
            this.tablbl_tcu_no.Name = "tablbl_tcu_no";
            this.tablbl_tcu_no.Size = new System.Drawing.Size(46, 13);
            this.tablbl_tcu_no.TabIndex = 2;
            this.tablbl_tcu_no.Text = "TCU-Nr.";
            // 
            // tablbl_bytes
            // 
            this.tablbl_bytes.AutoSize = true;
            this.tablbl_bytes.Location = new System.Drawing.Point(14, 186);
            this.tablbl_bytes.Name = "tablbl_bytes";
            this.tablbl_bytes.Size = new System.Drawing.Size(62, 13);
            this.tablbl_bytes.TabIndex = 20;
            this.tablbl_bytes.Text = "Datentypen";
            // 
            // tablbl_len
            // 
            this.tablbl_len.AutoSize = true;
            this.tablbl_len.Location = new System.Drawing.Point(14, 153);
            this.tablbl_len.Name = "tablbl_len";
            this.tablbl_len.Size = new System.Drawing.Size(72, 13);
            this.tablbl_len.TabIndex = 20;
            this.tablbl_len.Text = "Länge (Bytes)";
            // 
            // lbl_index
            // 
            this.lbl_index.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_index.Location = new System.Drawing.Point(143, 23);
            this.lbl_index.Name = "lbl_index";
            this.lbl_index.Size = new System.Drawing.Size(100, 18);
            this.lbl_index.TabIndex = 4;
            this.lbl_index.Text = "-";
            this.lbl_index.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tablbl_fz_type
            // 
            this.tablbl_fz_type.AutoSize = true;
            this.tablbl_fz_type.Location = new System.Drawing.Point(14, 89);
            this.tablbl_fz_type.Name = "tablbl_fz_type";
            this.tablbl_fz_type.Size = new System.Drawing.Size(36, 13);
            this.tablbl_fz_type.TabIndex = 3;
            this.tablbl_fz_type.Text = "FzTyp";
            // 
            // lbl_fzType
            // 
            this.lbl_fzType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_fzType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_fzType.Location = new System.Drawing.Point(143, 86);
            this.lbl_fzType.Name = "lbl_fzType";
            this.lbl_fzType.Size = new System.Drawing.Size(100, 18);
            this.lbl_fzType.TabIndex = 9;
            this.lbl_fzType.Text = "-";
            this.lbl_fzType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tablbl_index
            // 
            this.tablbl_index.AutoSize = true;
            this.tablbl_index.Location = new System.Drawing.Point(14, 26);
            this.tablbl_index.Name = "tablbl_index";
            this.tablbl_index.Size = new System.Drawing.Size(33, 13);
            this.tablbl_index.TabIndex = 0;
            this.tablbl_index.Text = "Index";
            // 
            // lbl_type_list
            // 
            this.lbl_type_list.AutoSize = true;
            this.lbl_type_list.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_type_list.Location = new System.Drawing.Point(17, 204);
            this.lbl_type_list.MaximumSize = new System.Drawing.Size(182, 500);
            this.lbl_type_list.MinimumSize = new System.Drawing.Size(145, 18);
            this.lbl_type_list.Name = "lbl_type_list";
            this.lbl_type_list.Size = new System.Drawing.Size(145, 18);
            this.lbl_type_list.TabIndex = 19;
            this.lbl_type_list.Text = "-";
            this.lbl_type_list.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tablbl_count_indezes
            // 
            this.tablbl_count_indezes.AutoSize = true;
            this.tablbl_count_indezes.Location = new System.Drawing.Point(14, 120);
            this.tablbl_count_indezes.Name = "tablbl_count_indezes";
            this.tablbl_count_indezes.Size = new System.Drawing.Size(81, 13);
            this.tablbl_count_indezes.TabIndex = 16;
            this.tablbl_count_indezes.Text = "Anzahl (Indizes)";
            // 
            // lbl_tcu
            // 
            this.lbl_tcu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_tcu.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lbl_tcu.Location = new System.Drawing.Point(143, 54);
            this.lbl_tcu.Name = "lbl_tcu";
            this.lbl_tcu.Size = new System.Drawing.Size(100, 18);
            this.lbl_tcu.TabIndex = 6;
            this.lbl_tcu.Text = "-";
            this.lbl_tcu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // flagDataGridViewCheckBoxColumn
            // 
            this.flagDataGridViewCheckBoxColumn.DataPropertyName = "flag";
            this.flagDataGridViewCheckBoxColumn.HeaderText = "flag";
            this.flagDataGridViewCheckBoxColumn.Name = "flagDataGridViewCheckBoxColumn";
            // 
            // descriptionDataGridViewTextBoxColumn
            // 
            this.descriptionDataGridViewTextBoxColumn.DataPropertyName = "description";
            this.descriptionDataGridViewTextBoxColumn.HeaderText = "description";
            this.descriptionDataGridViewTextBoxColumn.Name = "descriptionDataGridViewTextBoxColumn";
            // 
            // nrDataGridViewTextBoxColumn
            // 
            this.nrDataGridViewTextBoxColumn.DataPropertyName = "nr";
            this.nrDataGridViewTextBoxColumn.HeaderText = "nr";
            this.nrDataGridViewTextBoxColumn.Name = "nrDataGridViewTextBoxColumn";
            // 
            // flagDataGridViewCheckBoxColumn1
            // 
            this.flagDataGridViewCheckBoxColumn1.DataPropertyName = "flag";
            this.flagDataGridViewCheckBoxColumn1.HeaderText = "flag";
            this.flagDataGridViewCheckBoxColumn1.Name = "flagDataGridViewCheckBoxColumn1";
            // 
            // descriptionDataGridViewTextBoxColumn1
            // 
            this.descriptionDataGridViewTextBoxColumn1.DataPropertyName = "description";
            this.descriptionDataGridViewTextBoxColumn1.HeaderText = "description";
            this.descriptionDataGridViewTextBoxColumn1.Name = "descriptionDataGridViewTextBoxColumn1";
            // 
            // nrDataGridViewTextBoxColumn1
            // 
            this.nrDataGridViewTextBoxColumn1.DataPropertyName = "nr";
            this.nrDataGridViewTextBoxColumn1.HeaderText = "nr";
            this.nrDataGridViewTextBoxColumn1.Name = "nrDataGridViewTextBoxColumn1";
            // 
            // flagDataGridViewCheckBoxColumn2
            // 
            this.flagDataGridViewCheckBoxColumn2.DataPropertyName = "flag";
            this.flagDataGridViewCheckBoxColumn2.HeaderText = "flag";
            this.flagDataGridViewCheckBoxColumn2.Name = "flagDataGridViewCheckBoxColumn2";
            // 
            // descriptionDataGridViewTextBoxColumn2
            // 
            this.descriptionDataGridViewTextBoxColumn2.DataPropertyName = "description";
            this.descriptionDataGridViewTextBoxColumn2.HeaderText = "description";
            this.descriptionDataGridViewTextBoxColumn2.Name = "descriptionDataGridViewTextBoxColumn2";
            // 
            // nrDataGridViewTextBoxColumn2
            // 
            this.nrDataGridViewTextBoxColumn2.DataPropertyName = "nr";
            this.nrDataGridViewTextBoxColumn2.HeaderText = "nr";
            this.nrDataGridViewTextBoxColumn2.Name = "nrDataGridViewTextBoxColumn2";
            // 
            // TableTab
            // 
            this.Controls.Add(this.tabControl1);
            this.Name = "TableTab";
            this.Size = new System.Drawing.Size(1190, 684);
            this.tabControl1.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.grp_mcu_tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_cmp_mcu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            this.grp_veh_tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_cmp_veh)).EndInit();
            this.grp_pc.ResumeLayout(false);
            this.grp_pc.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_pc)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.grp_switches.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_flags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
            this.gb_fill_texts.ResumeLayout(false);
            this.gb_fill_texts.PerformLayout();
            this.gb_fill_num.ResumeLayout(false);
            this.gb_fill_num.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_no)).EndInit();
            this.panel_tab_data.ResumeLayout(false);
            this.panel_tab_data.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
