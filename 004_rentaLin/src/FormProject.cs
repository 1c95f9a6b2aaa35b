/*
 * Lets the user edit project parameters held in an S_params and the table definitions in
 * UserDataSet.table_defs. The constructor copies the given parameters into the controls with
 * pars2texts and binds the grid to the caller's data set. btn_ok_Click checks the table rows, then
 * copies the controls back into the public pars field with texts2pars and closes with DialogResult
 * OK. Many handlers share the changed flag, which records user edits and is folded into
 * pars.changed on OK. gridTables_CellPainting draws every grid cell itself and keeps each row's
 * bytes value equal to the size computed from B1–B10 and count.
 */
using dravivio;
using rentaLin.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using static dravivio.CLang;
using static dravivio.DRAVIVIO;

// created on 05.09.2013 at 14:16

// 20.02.2015 hideBlocktable hinzugefügt
// 23.05.2013 Fehler (bytes wurden nicht aktualisiert) beseitigt
// 30.11.2015 SPSn hinzugefügt (Block ja/nein) dadurch auch Übersetzung der resx

//  object sender => Zeiger auf das Steuerelement, von dem der Event ausgelöst wurde
//  EventArgs e   => Zeiger auf eine Instanz der Klasse, die alle Argumente zum Event enthält.

namespace rentaLin
{
    public class FormProject : Form
    {
        /// <summary>
        /// Result of the dialog: filled from the controls by texts2pars, and by sps_block_changed
        /// before OK is pressed.
        /// </summary>
        public S_params pars;
        private IContainer components;
        private Panel panel1;
        private GroupBox grp_grid;
        private DataGridView gridTables;
        private Button btn_ok;
        private BindingSource tabledefsBindingSource;
        /// <summary>
        /// Replaced in the constructor by the data set passed in, so edits in the grid go straight
        /// into the caller's table_defs rows.
        /// </summary>
        private UserDataSet dS;
        public Button btn_cancel;
        public Button btn_para_import;
        private NumericUpDown num_ext_len_up;
        private Label label_packet_type_up;
        private Label lbl_status_len_up;
        private Label lbl_ref;
        private ComboBox cb_packet_type_up;
        public Button btn_para_export;
        private ComboBox cb_baudrate;
        private Label lbl_baudrate;
        private NumericUpDown num_max_connection_timeout;
        private Label lbl_max_connection_timeout;
        private NumericUpDown num_max_lost_pakets;
        private Label lbl_lost_pakets;
        private TabControl tabControl;
        private TabPage tabProject;
        private NumericUpDown num_max_veh_count_per_tcu;
        private Label lbl_max_veh_count_per_tcu;
        private Label lbl_project_name;
        private Label lbl_language;
        private NumericUpDown num_AnzFzType;
        private TextBox text_name;
        private NumericUpDown num_MaxFz;
        private ComboBox cb_lang;
        private NumericUpDown num_maxTcu;
        private Label lbl_min_tcu;
        private NumericUpDown num_minTcu;
        private Label lbl_max_tcu;
        private Label lbl_max_fz_no;
        private Label lbl_cnt_fz_type;
        private TabPage tabMcu;
        private NumericUpDown num_ext_len_down;
        private Label lbl_ext_len_down;
        private ComboBox cb_packet_type_down;
        private Label lbl_packet_type_down;
        private GroupBox gb_tcu;
        private Label lbl_after;
        private NumericUpDown num_dim_time;
        private GroupBox gb_communication;
        private NumericUpDown num_battery_warning;
        private Label lbl_battery_warning;
        private NumericUpDown num_temp_warning;
        private Label lbl_temp_warning;
        private Label lbl_backlight;
        private Label lbl_percent2;
        private NumericUpDown num_backlight;
        private Label lbl_sec2;
        private Label lbl_sec1;
        private Label lbl_screensaver;
        private NumericUpDown num_screensaver;
        private Label lbl_percent;
        private NumericUpDown num_dim_lvl;
        private Label lbl_auf;
        private Label lbl_brightness;
        private Label lbl_degrees;
        private Label lbl_mV;
        private TabPage tabConnection;
        private TextBox txt_port_ads;
        private TextBox txt_amsNetId;
        private Label lbl_ip;
        private Label lbl_port;
        private TextBox txt_port_wcf;
        private TextBox txt_ip_wcf;
        private Label lbl_AmsNetId;
        private Label lbl_port_wcf;
        private RadioButton rb_ads_wcf;
        private RadioButton rb_ads;
        private ContextMenuStrip context_bytes;
        private ToolStripMenuItem menu_s3;
        private ToolStripMenuItem menu_s2;
        private ToolStripMenuItem menu_s1;
        private ToolStripMenuItem menu_u1;
        private ToolStripMenuItem menu_u2;
        private ToolStripMenuItem menu_u3;
        private DataGridViewTextBoxColumn grid_tab_id;
        private DataGridViewTextBoxColumn grid_name;
        private DataGridViewComboBoxColumn grid_mode;
        private DataGridViewCheckBoxColumn grid_systemtable;
        private DataGridViewCheckBoxColumn grid_show;
        private DataGridViewTextBoxColumn grid_bytes;
        private DataGridViewTextBoxColumn grid_count;
        private DataGridViewTextBoxColumn grid_bytes1;
        private DataGridViewTextBoxColumn grid_bytes2;
        private DataGridViewTextBoxColumn grid_bytes3;
        private DataGridViewTextBoxColumn grid_bytes4;
        private DataGridViewTextBoxColumn grid_bytes5;
        private DataGridViewTextBoxColumn grid_bytes6;
        private DataGridViewTextBoxColumn grid_bytes7;
        private DataGridViewTextBoxColumn grid_bytes8;
        private DataGridViewTextBoxColumn grid_bytes9;
        private DataGridViewTextBoxColumn grid_bytes10;
        private DataGridViewCheckBoxColumn grid_swap;
        private DataGridViewTextBoxColumn grid_ref;
        private ContextMenuStrip context_referenz;
        private ToolStripMenuItem context_distance;
        private ToolStripMenuItem context_idx_2;
        private ToolStripMenuItem context_idx_3;
        private ToolStripMenuItem context_speed_1;
        private ToolStripMenuItem context_speed_2;
        private ToolStripMenuItem context_speed_3;
        private TextBox txt_port_cycl;
        private TextBox txt_service_ip;
        private Label lbl_service_port_zykl;
        private CheckBox check_ams_to_service;
        private TextBox txt_port_acycl;
        private Label lbl_service_port_acycl;
        private Label lbl_max_search_depth;
        private NumericUpDown num_max_search_depth;
        private TextBox txt_sps2_port_acycl;
        private Label lbl_sps2_port_acycl;
        private TextBox txt_sps2_port_cycl;
        private TextBox txt_sps2_ip;
        private Label lbl_sps2_port_cycl;
        private TextBox txt_sps1_port_acycl;
        private Label lbl_sps1_port_acycl;
        private TextBox txt_sps1_port_cycl;
        private TextBox txt_sps1_ip;
        private Label lbl_sps1_port_cycl;
        private CheckBox check_sps3;
        private CheckBox check_sps2;
        private CheckBox check_sps1;
        private CheckBox check_service;
        private TextBox txt_sps3_port_acycl;
        private Label lbl_sps3_port_acycl;
        private TextBox txt_sps3_port_cycl;
        private TextBox txt_sps3_ip;
        private Label lbl_sps3_port_cycl;
        private NumericUpDown num_bits_olm;
        private Label lbl_bits_olm;
        private Label lbl_max_pos;
        private Label lbl_segments;
        private ToolStripMenuItem context_idx_none;
        private ToolStripMenuItem menu_0;
        private Label lbl_endian;
        private ComboBox cb_sps_endian;
        private GroupBox grp_TCU_Fahrzeuge;
        private GroupBox grp_SPS_MCU;
        private CheckBox check_sps_lock;
        private Label lbl_mm;
        private Label lbl_coupling_tolerance;
        private NumericUpDown num_coupling_tolerance;
        private Label label1;
        private Label lbl_max_distance;
        private NumericUpDown num_max_search_distance;
        private ToolStripMenuItem menu_s4;
        private ToolStripMenuItem menu_u4;
        private CheckBox check_searchdepth_branch;
        /// <summary>
        /// Holds the editing control of the last combo box cell opened by gridTables_CellClick.
        /// </summary>
        private ComboBox gridComboBox;
        /// <summary>
        /// Owner form, passed on to FormENIP when that dialog is opened.
        /// </summary>
        private FormTabellen mainForm;
        /// <summary>
        /// Callback used to report failures of the MCU import and export.
        /// </summary>
        private ConsoleWrite consoleWrite;
        /// <summary>
        /// Set by the text, check and radio handlers when the user edits a value; the constructor
        /// resets it after loading, and btn_ok_Click copies it into pars.changed.
        /// </summary>
        private bool changed;
        public Button btn_enip;
        private CheckBox check_hideblock;
        private NumericUpDown num_MinFz;
        private Label lbl_min_fz_no;
        private CheckBox check_useUdp;
        private CheckBox check_udp_log_error99;

        /// <summary>
        /// modes fills the mode combo column; its first entry is the fallback for unknown row modes
        /// and is the mode that btn_ok_Click zeroes.
        /// </summary>
        public FormProject(UserDataSet _dS, S_params prjPars, FormTabellen sender, string[] modes, ConsoleWrite consolewrite)
        {
            mainForm = sender;
            consoleWrite = consolewrite;
            InitializeComponent();
            // Mono draws the value of a right-aligned NumericUpDown (TextAlign Right, or right to left
            // inherited from tabProject) under its spin buttons: there the values stand left-aligned.
            if (Type.GetType("Mono.Runtime") != null) leftAlign(this);
            // The designer adds no items to grid_mode, so grid_mode.Items[0] is modes[0].
            // btn_ok_Click relies on this.
            grid_mode.Items.AddRange((object[])modes);
            dS = _dS;
            // Binds the grid to the passed table directly instead of the designer's binding source
            // over its own empty data set.
            gridTables.DataSource = dS.table_defs;
            DialogResult = DialogResult.OK;

            // The given prjPars is only read; the result is built in this fresh instance.
            pars = new S_params();

            // The captions are replaced by translated strings looked up with the prefix
            // "FormProject_", for the form and for the reference context menu, which is not a
            // child control.
            changeCaptions(this, Name + "_");
            changeCaptions(context_referenz, Name + "_");

            // Replaces the designer's fixed packet type items with translated captions. Index 0 is
            // the short type and index 1 the long type, as pars2texts and texts2pars expect.
            cb_packet_type_down.Items.Clear();
            cb_packet_type_down.Items.Add(getCaptionStrings("FormProject_short"));
            cb_packet_type_down.Items.Add(getCaptionStrings("FormProject_long"));
            cb_packet_type_up.Items.Clear();
            cb_packet_type_up.Items.Add(getCaptionStrings("FormProject_short"));
            cb_packet_type_up.Items.Add(getCaptionStrings("FormProject_long"));

            // Filling the controls raises their TextChanged and ValueChanged handlers, which set
            // changed; the flag is reset a few lines below.
            pars2texts(prjPars);
            // Pending row edits must be read before AcceptChanges below clears their Modified
            // state. Either these or the incoming changed flag mark the project as changed.
            pars.changed = prjPars.changed | dS.table_defs.Select("", "", DataViewRowState.ModifiedCurrent).Length > 0;
            // The fixed values that checkSystemtables writes here are accepted by AcceptChanges
            // below, so they do not count as edits.
            checkSystemtables();
            // Drops the changed flag that the load above caused, so only later user input counts
            // as an edit.
            changed = false;

            dS.table_defs.AcceptChanges();

            // change old modes
            foreach (UserDataSet.table_defsRow row in dS.table_defs.Rows)
            {
                // Runs after AcceptChanges, so a row whose mode is replaced stays Modified. A mode
                // missing from modes becomes modes[0].
                if (!modes.Contains(row.mode)) row.mode = modes[0];
            }
        }

        /// <summary>Shows the value of every NumericUpDown below parent left-aligned, left to right.</summary>
        private static void leftAlign(Control parent)
        {
            // Recurses through every child control, so NumericUpDowns inside tab pages and group
            // boxes are reached as well.
            foreach (Control c in parent.Controls)
            {
                if (c is NumericUpDown n)
                {
                    n.RightToLeft = RightToLeft.No;
                    n.TextAlign = HorizontalAlignment.Left;
                }
                leftAlign(c);
            }
        }

        /// <summary>
        /// Forces each system table to one 1-byte column with count 240 (240 bytes), and sets bytes
        /// to 0 for rows in mode "Not Used". Runs on construction and again on closing.
        /// </summary>
        public void checkSystemtables()
        {
            foreach (UserDataSet.table_defsRow row in dS.table_defs.Rows)
            {
                if (row.systemtable)
                {
                    row.bytes1 = 1;
                    row.count = 240;
                    row.bytes = 240;
                }
                if (row.mode == "Not Used" )
                {
                    row.bytes = 0;
                }
            }
        }

        /// <summary>
        /// Replaces the default cell drawing, including the display of the computed Bytes column.
        /// Header cells (index −1) are left to the grid.
        /// </summary>
        private void gridTables_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            DataGridView dgv = (DataGridView)sender;
            Brush gridBrush = new SolidBrush(dgv.GridColor);
            Brush backColor;
            // Colour priority: the focused current cell is light blue, then "Not Used" rows are
            // light gray, then odd rows keep the style colour and even rows get a green.
            if (dgv.Rows[e.RowIndex].Cells[e.ColumnIndex] == dgv.CurrentCell && dgv.Focused)
            {
                backColor = new SolidBrush(Color.LightBlue);
            }
            else if (dgv.Rows[e.RowIndex].Cells[grid_mode.Index].Value.ToString() == "Not Used")
            {
                backColor = new SolidBrush(Color.LightGray);
            }
            else if (e.RowIndex % 2 > 0)
            {
                backColor = new SolidBrush(e.CellStyle.BackColor);
            }
            else
            {
                backColor = new SolidBrush(Color.FromArgb(89, 255, 159));
            }

            //***** paint background panel cell
            e.Graphics.FillRectangle(backColor, e.CellBounds);
            //***** paint borders
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);

            // manual paint contents

            if (dgv.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                // Check boxes are drawn by the grid; all other content is drawn as text below.
                e.PaintContent(e.CellBounds);
            }
            else if (dgv.Rows[e.RowIndex].Cells[grid_mode.Index].Value.ToString() == "Not Used")
            {
                // Rows in "Not Used" show their values in gray; a value of "0" is left blank here
                // and in the default branch.
                if (e.Value != null) if (e.Value.ToString() != "0")
                        e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font,
                            Brushes.Gray, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
            }
            else if (e.ColumnIndex == grid_bytes.Index)
            {
                // calculate canculuted values
                int byte_sum = 0;
                // grid_bytes has no DataPropertyName, so its text is computed here from the row.
                // Example: B1 = −2, B2 = 4, the rest 0, count 10 gives (2 + 4) × 10 = 60.
                ushort tab_id = parse2ushort(dgv.Rows[e.RowIndex].Cells[grid_tab_id.Index].Value);
                for (int i = grid_bytes1.Index; i <= grid_bytes10.Index; i++)
                {
                    // Absolute values let signed codes −1..−4 count as their byte width, as set by
                    // menu_us_Click.
                    byte_sum += Math.Abs(parse2int(dgv.Rows[e.RowIndex].Cells[i].Value));
                }
                byte_sum *= parse2int(dgv.Rows[e.RowIndex].Cells[grid_count.Index].Value);

                // The sum turns red when it exceeds 240, with 2 added for tab_id 29 and above.
                // Example: tab_id 30 with sum 239 gives 241, which is red. btn_ok_Click applies
                // the same limit.
                e.Graphics.DrawString(byte_sum.ToString(), e.CellStyle.Font,
                    (byte_sum + (tab_id >= 29 ? 2 : 0)) > 240 ? Brushes.Red : Brushes.Black,
                    e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                // Writes the computed size back into the data row. A row's bytes therefore changes
                // only when its Bytes cell is painted, and btn_ok_Click reads that stored value.
                DS.table_defsRow def = dS.table_defs.First(x => x.tab_id == tab_id);
                if (def.IsbytesNull() || def.bytes != byte_sum) def.bytes = (ushort)byte_sum;
            }
            else if (e.Value != null) if (e.Value.ToString() != "0")
                    e.Graphics.DrawString(e.Value.ToString(), e.CellStyle.Font,
                        Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
            // Stops the grid's own painting, so nothing else is drawn over the cell.
            e.Handled = true;
        }

        /// <summary>
        /// A click opens the matching picker at once: the drop-down of a combo cell, the data type
        /// menu for B1–B10, or the reference menu for the Referenz column.
        /// </summary>
        private void gridTables_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0) return;

            // byte 1-10
            DataGridViewColumn gridColumn = ((DataGridView)sender).Columns[e.ColumnIndex];
            DataGridViewCell gridCell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];

            // combobox
            if (((DataGridView)sender).Columns[e.ColumnIndex] is DataGridViewComboBoxColumn)
            {
                ((DataGridView)sender).BeginEdit(true);
                // EditingControl exists only after BeginEdit, so it is read after that call.
                gridComboBox = (ComboBox)((DataGridView)sender).EditingControl;
                gridComboBox.DroppedDown = true;
            }

            // B1–B5 get the menu at the top right corner of the cell, opening upward; B6–B10 get
            // it to the left, so it stays within the grid near its right edge.
            if ((gridColumn.Index >= grid_bytes1.Index && gridColumn.Index <= grid_bytes5.Index))
            {
                Rectangle r = gridTables.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                context_bytes.Show(gridTables, new Point(r.Left + r.Width, r.Top - context_bytes.Height));
            }
            if ((gridColumn.Index >= grid_bytes6.Index && gridColumn.Index <= grid_bytes10.Index))
            {
                Rectangle r = gridTables.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                context_bytes.Show(gridTables, new Point(r.Left - context_bytes.Width, r.Top - context_bytes.Height));
            }
            if (grid_ref == gridColumn)
            {
                Rectangle r = gridTables.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, true);
                context_referenz.Show(gridTables, new Point(r.Left - context_referenz.Width, r.Top - context_referenz.Height));
            }


        }

        /// <summary>
        /// Repaints the whole grid, so the computed Bytes column follows a finished edit.
        /// </summary>
        private void gridTables_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            ((DataGridView)sender).Refresh();
        }

        /// <summary>
        /// Copies one S_params into the controls; texts2pars performs the opposite mapping.
        /// </summary>
        private void pars2texts(S_params p)
        {
            check_hideblock.Checked = p.hideBlocktable;
            check_useUdp.Checked = p.udpComm;
            check_udp_log_error99.Checked = p.udp_log_error99;
            text_name.Text = p.prj_name;
            txt_amsNetId.Text = p.ads_amsId.ToString();
            txt_port_ads.Text = p.ads_port.ToString();
            rb_ads_wcf.Checked = p.ads_mode;
            rb_ads.Checked = !p.ads_mode;
            txt_ip_wcf.Text = p.ads_wcf_ip.ToString();
            txt_port_wcf.Text = p.ads_port_wcf.ToString();

            num_minTcu.Text = p.tcu_min.ToString();
            num_maxTcu.Text = p.tcu_max.ToString();
            num_MaxFz.Text = p.max_veh_no.ToString();
            num_MinFz.Text = p.min_veh_no.ToString();
            num_AnzFzType.Text = p.max_type.ToString();
            num_ext_len_up.Text = p.extended_len_up.ToString();
            cb_lang.Text = p.language.ToString();

            // Picks the highest bit set among 32, 16, 8, 4 and 2 as the list index. Example:
            // baudrate 8 gives index 3, and texts2pars stores 1 << 3 = 8 back. A value of 0 or 1
            // selects index 0 and is written back as 1.
            cb_baudrate.SelectedIndex = ((p.baudrate & 32) > 0 ? 5 : (p.baudrate & 16) > 0 ? 4 : (p.baudrate & 8) > 0 ? 3 : (p.baudrate & 4) > 0 ? 2 : (p.baudrate & 2) > 0 ? 1 : 0);

            // Stored types start at 1 and the list index at 0. A stored 0 selects index 0 and is
            // written back as 1.
            cb_packet_type_up.SelectedIndex = p.packet_type_up > 0 ? p.packet_type_up - 1 : 0;
            num_max_connection_timeout.Value = p.max_connection_timeout;
            num_max_veh_count_per_tcu.Value = p.max_veh_count_per_tcu;
            num_max_lost_pakets.Value = p.max_lost_pakets;
            num_ext_len_down.Value = p.extended_len_down;
            num_dim_time.Value = p.dim_time;
            num_dim_lvl.Value = p.dim_lvl;
            num_screensaver.Value = p.screensaver;
            num_backlight.Value = p.light_lvl;
            num_temp_warning.Value = p.temperature_warning;
            num_battery_warning.Value = p.battery_warning;
            cb_packet_type_down.SelectedIndex = p.packet_type_down > 0 ? p.packet_type_down - 1 : 0;

            //Service
            check_service.Checked = p.spsn[0].enabled;
            txt_service_ip.Text = p.spsn[0].ip;
            txt_port_cycl.Text = p.spsn[0].port_cycl.ToString();
            txt_port_acycl.Text = p.spsn[0].port_acycl.ToString();
            //SPS 1
            check_sps1.Checked = p.spsn[1].enabled;
            txt_sps1_ip.Text = p.spsn[1].ip;
            txt_sps1_port_cycl.Text = p.spsn[1].port_cycl.ToString();
            txt_sps1_port_acycl.Text = p.spsn[1].port_acycl.ToString();
            //SPS 2
            check_sps2.Checked = p.spsn[2].enabled;
            txt_sps2_ip.Text = p.spsn[2].ip;
            txt_sps2_port_cycl.Text = p.spsn[2].port_cycl.ToString();
            txt_sps2_port_acycl.Text = p.spsn[2].port_acycl.ToString();
            // One checkbox shows the block flag of SPS 1; texts2pars writes it to SPS 1, 2 and 3
            // alike.
            check_sps_lock.Checked = p.spsn[1].block;
            //SPS 3
            check_sps3.Checked = p.spsn[3].enabled;
            txt_sps3_ip.Text = p.spsn[3].ip;
            txt_sps3_port_cycl.Text = p.spsn[3].port_cycl.ToString();
            txt_sps3_port_acycl.Text = p.spsn[3].port_acycl.ToString();

            // Setting Checked may raise check_ams_to_service_CheckedChanged, which copies the WCF
            // IP over the service IP just loaded.
            txt_service_ip.ReadOnly = check_ams_to_service.Checked = p.ams_ip_to_service;
            num_max_search_depth.Value = p.max_search_depth;
            num_bits_olm.Value = p.bits_olm;
            // An endian value greater than the number of items falls back to index 0.
            cb_sps_endian.SelectedIndex = cb_sps_endian.Items.Count >= p.endian_sps ? p.endian_sps : 0;
            num_coupling_tolerance.Value = p.coupling_tolerance;
            num_max_search_distance.Value = p.max_search_distance;
            check_searchdepth_branch.Checked = p.search_depth_for_branch;
        }

        /// <summary>
        /// Reads every control into pars. It may cap the vehicle count per TCU and show message
        /// dlg_0046. It is also called from sps_block_changed, before OK.
        /// </summary>
        private void texts2pars()
        {
            // Stored as true whatever check_hideblock shows; that control is hidden and is only
            // written by pars2texts.
            pars.hideBlocktable = true;
            pars.udpComm = check_useUdp.Checked;
            pars.udp_log_error99 = check_udp_log_error99.Checked;
            pars.prj_name = text_name.Text;
            pars.ads_amsId = txt_amsNetId.Text;
            pars.min_veh_no = parse2ushort(num_MinFz.Text);
            pars.max_veh_no = parse2ushort(num_MaxFz.Text);
            pars.ads_port = parse2ushort(txt_port_ads.Text);
            pars.ads_mode = rb_ads_wcf.Checked;
            pars.ads_wcf_ip = txt_ip_wcf.Text;
            pars.ads_port_wcf = parse2ushort(txt_port_wcf.Text);

            pars.tcu_min = parse2byte(num_minTcu.Text);
            pars.tcu_max = parse2byte(num_maxTcu.Text);
            pars.max_type = parse2byte(num_AnzFzType.Text);
            pars.extended_len_up = parse2ushort(num_ext_len_up.Text);
            pars.language = cb_lang.Text;

            pars.packet_type_up = (byte)(cb_packet_type_up.SelectedIndex + 1);
            // Inverse of the index mapping in pars2texts: index 0..5 becomes 1, 2, 4, 8, 16 or 32.
            pars.baudrate = (byte)(1 << cb_baudrate.SelectedIndex);
            pars.max_connection_timeout = (ushort)num_max_connection_timeout.Value;
            pars.max_lost_pakets = (byte)num_max_lost_pakets.Value;
            pars.packet_type_down = (byte)(cb_packet_type_down.SelectedIndex + 1);
            pars.extended_len_down = (byte)num_ext_len_down.Value;
            pars.search_depth_for_branch = check_searchdepth_branch.Checked;

            pars.max_veh_count_per_tcu = (byte)num_max_veh_count_per_tcu.Value;
            // calculate system maximum
            double max_up = 483;
            // How many vehicles fit is the smaller of two quotients. Short types with no extension
            // give 483 / 9 = 53.7 and (487 − 120) / 6 = 61.2, so 53.7. Long types with extension
            // 30 each give 483 / 43 = 11.2 and (487 − 160) / 38 = 8.6, so 8.6.
            double veh_len_up = (ushort)((pars.packet_type_up == 1 ? 9 : 13) + pars.extended_len_up);
            double max_down = (ushort)(487 - (pars.packet_type_down == 1 ? 120 : 160));
            double veh_len_down = (ushort)((pars.packet_type_down == 1 ? 6 : 8) + pars.extended_len_down);
            double cnt = Math.Min(max_up / veh_len_up, max_down / veh_len_down);

            // The cap applies only without UDP, and only lowers the value. The cast truncates: 8.6
            // becomes 8, and the message shows that new value.
            if (!pars.udpComm && cnt < pars.max_veh_count_per_tcu)
            {
                pars.max_veh_count_per_tcu = (byte)cnt;
                MsgDlg("dlg_0046", new object[] { pars.max_veh_count_per_tcu }, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, null);
            }

            pars.dim_time = (ushort)num_dim_time.Value;
            pars.dim_lvl = (byte)num_dim_lvl.Value;
            pars.screensaver = (ushort)num_screensaver.Value;
            pars.light_lvl = (byte)num_backlight.Value;
            pars.temperature_warning = (byte)num_temp_warning.Value;
            pars.battery_warning = (ushort)num_battery_warning.Value;
            // Counts system tables with tab_id 21..28 whose mode is not "Not Used"; each adds 12.
            // Example: three such rows give act_seg_count 36.
            DataRow[] cid_1004 = dS.table_defs.Select("systemtable = 'True' and tab_id >= 21 and tab_id <= 28 and not mode = 'Not Used'");
            pars.act_seg_count = (byte)(12 * cid_1004.Length);

            //SPS 1
            pars.spsn[1].ip = txt_sps1_ip.Text;
            pars.spsn[1].port_cycl = parse2ushort(txt_sps1_port_cycl.Text);
            pars.spsn[1].port_acycl = parse2ushort(txt_sps1_port_acycl.Text);
            pars.spsn[1].enabled = check_sps1.Checked;
            // The single check_sps_lock sets block on SPS 1 to 3; the service entry spsn[0] gets
            // no block value here.
            pars.spsn[1].block = check_sps_lock.Checked;
            //SPS 2
            pars.spsn[2].ip = txt_sps2_ip.Text;
            pars.spsn[2].port_cycl = parse2ushort(txt_sps2_port_cycl.Text);
            pars.spsn[2].port_acycl = parse2ushort(txt_sps2_port_acycl.Text);
            pars.spsn[2].enabled = check_sps2.Checked;
            pars.spsn[2].block = check_sps_lock.Checked;
            //SPS 3
            pars.spsn[3].ip = txt_sps3_ip.Text;
            pars.spsn[3].port_cycl = parse2ushort(txt_sps3_port_cycl.Text);
            pars.spsn[3].port_acycl = parse2ushort(txt_sps3_port_acycl.Text);
            pars.spsn[3].enabled = check_sps3.Checked;
            pars.spsn[3].block = check_sps_lock.Checked;
            //Service
            pars.spsn[0].ip = txt_service_ip.Text;
            pars.spsn[0].port_cycl = parse2ushort(txt_port_cycl.Text);
            pars.spsn[0].port_acycl = parse2ushort(txt_port_acycl.Text);
            pars.spsn[0].enabled = check_service.Checked;
            pars.ams_ip_to_service = check_ams_to_service.Checked;
            pars.max_search_depth = (byte)num_max_search_depth.Value;
            pars.bits_olm = (byte)num_bits_olm.Value;
            pars.endian_sps = (byte)cb_sps_endian.SelectedIndex;
            pars.coupling_tolerance = (ushort)num_coupling_tolerance.Value;
            pars.max_search_distance = (ushort)num_max_search_distance.Value;
        }

        /// <summary>
        /// Every row is corrected and checked first. The parameters are taken only if no row is too
        /// large; otherwise the dialog stays open with the corrected grid.
        /// </summary>
        private void btn_ok_Click(object sender, EventArgs e)
        {
            // check values
            bool dataok = true;
            foreach (UserDataSet.table_defsRow row in dS.table_defs.Rows)
            {
                // leere nullwerte füllen
                if (row.IscountNull()) row.count = 0;
                // not used => alles 0
                if (row.mode == (string)grid_mode.Items[0])
                {
                    row.bytes = 0;
                    row.ref_column = 0;
                    row.count = 0;
                }
                // Same limit as the red text in CellPainting. Example: tab_id 29 with bytes 239
                // gives 241 > 240. The message names bytes and tab_id before both are reset to 0.
                if ((row.bytes + (row.tab_id >= 29 ? 2 : 0)) > 240)
                {
                    dataok = false;
                    MsgDlg("dlg_0055", new object[] { row.bytes, row.tab_id }, MessageBoxButtons.OK, MessageBoxIcon.Hand, null);
                    row.bytes = 0;
                    row.count = 0;
                }
            }
            if (!dataok)
            {
                gridTables.Refresh();
                // Returns without texts2pars and without closing, so pars keeps its earlier
                // content.
                return;
            }

            texts2pars();

            DialogResult = DialogResult.OK;
            // Only raises pars.changed; a flag set by the constructor is never cleared here.
            if (changed) pars.changed = true;

            // Close raises FormProject_FormClosing, which runs checkSystemtables on the rows once
            // more.
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Only a user change, with the control focused, moves the bound, so values loaded by
        /// pars2texts do not narrow the range. Example: setting min TCU to 5 makes 5 the lowest
        /// allowed max TCU.
        /// </summary>
        private void numminTcu_ValueChanged(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Focused) num_maxTcu.Minimum = ((NumericUpDown)sender).Value;
            txt_TextChanged(sender, e);
        }

        private void nummaxTcu_ValueChanged(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Focused) num_minTcu.Maximum = ((NumericUpDown)sender).Value;
            txt_TextChanged(sender, e);
        }

        private void FormProject_FormClosing(object sender, FormClosingEventArgs e)
        {
            checkSystemtables();
            // When btn_cancel was disabled, closing counts as OK and the button is enabled again.
            if (!btn_cancel.Enabled)
            {
                btn_cancel.Enabled = true;
                DialogResult = DialogResult.OK;
            }
        }

        private void gridTables_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0) return;
            DataGridViewCell c = gridTables.Rows[e.RowIndex].Cells[e.ColumnIndex];

            // Only the Referenz column gets a cell tooltip, taken from its column tooltip.
            if (e.ColumnIndex == grid_ref.Index)
            {
                c.ToolTipText = grid_ref.ToolTipText;
            }
        }

        private void parsFromMCU()
        {
            try
            {
                // Reads pars and the table definitions through FormTabellen.imexport. Any
                // exception is printed in red with the tag cid=0x0201, and the grid is refreshed
                // in every case.
                pars = FormTabellen.imexport.paramsFromMCU(dS, pars);
                FormTabellen.imexport.tabledefsFromMCU(dS, false);
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new[] { ex.Message + " cid=0x0201" }, Color.Red, logwrite: true, wait: true);
            }
            finally
            {
                gridTables.Refresh();
            }
        }

        private void parsToMCU()
        {
            try
            {
                // Writes pars and the table definitions through FormTabellen.imexport. Failures
                // are reported with the tag cid=0x0202, and the grid is always refreshed.
                FormTabellen.imexport.paramsToMCU(dS, pars);
                FormTabellen.imexport.tabledefsToMCU(dS);
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new[] { ex.Message + " cid=0x0202" }, Color.Red, logwrite: true, wait: true);
            }
            finally
            {
                gridTables.Refresh();
            }
        }


        /// <summary>
        /// Changes each "Not Used" row to "Used" with one 1-byte column and count 240, the same
        /// fixed size that checkSystemtables gives system tables.
        /// </summary>
        private void btn_para_import_Click(object sender, EventArgs e)
        {
            foreach (UserDataSet.table_defsRow row in dS.table_defs.Rows)
            {
                if (row.mode == "Not Used")
                {
                    row.mode = "Used";
                    row.bytes1 = 1;
                    row.count = 240;
                    row.bytes = 240;
                }
            }
        }

        /// <summary>
        /// Writes the data type code of the chosen menu entry into the current cell: −4..−1 signed,
        /// 1..4 unsigned, 0 none. EndEdit commits it so the Bytes sum is recomputed.
        /// </summary>
        private void menu_us_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;

            if (menu == menu_s1) gridTables.CurrentCell.Value = -1;
            if (menu == menu_s2) gridTables.CurrentCell.Value = -2;
            if (menu == menu_s3) gridTables.CurrentCell.Value = -3;
            if (menu == menu_s4) gridTables.CurrentCell.Value = -4;
            if (menu == menu_u1) gridTables.CurrentCell.Value = 1;
            if (menu == menu_u2) gridTables.CurrentCell.Value = 2;
            if (menu == menu_u3) gridTables.CurrentCell.Value = 3;
            if (menu == menu_u4) gridTables.CurrentCell.Value = 4;
            if (menu == menu_0) gridTables.CurrentCell.Value = 0;

            gridTables.EndEdit();
        }

        /// <summary>
        /// Writes reference code 0..6 into the current Referenz cell and commits it.
        /// </summary>
        private void menu_ref_click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = (ToolStripMenuItem)sender;
            if (menu == context_distance) gridTables.CurrentCell.Value = 1;
            if (menu == context_idx_2) gridTables.CurrentCell.Value = 2;
            if (menu == context_idx_3) gridTables.CurrentCell.Value = 3;
            if (menu == context_speed_1) gridTables.CurrentCell.Value = 4;
            if (menu == context_speed_2) gridTables.CurrentCell.Value = 5;
            if (menu == context_speed_3) gridTables.CurrentCell.Value = 6;
            if (menu == context_idx_none) gridTables.CurrentCell.Value = 0;

            gridTables.EndEdit();
        }

        private void check_ams_to_service_CheckedChanged(object sender, EventArgs e)
        {
            // While checked, the service IP mirrors the WCF IP and cannot be edited.
            if (check_ams_to_service.Checked) txt_service_ip.Text = txt_ip_wcf.Text;
            txt_service_ip.ReadOnly = check_ams_to_service.Checked;
            changed = true;
        }

        private void FormProject_Shown(object sender, EventArgs e)
        {
            // The designer attaches the bits handler after setting Value 24, so the label is
            // filled here. Example: 24 bits gives (1 << 24) − 1 = 16777215 mm.
            num_bits_olm_ValueChanged(null, null);
            txt_service_ip.ReadOnly = check_ams_to_service.Checked;
        }

        private void txt_ip_TextChanged(object sender, EventArgs e)
        {
            if (check_ams_to_service.Checked) txt_service_ip.Text = txt_ip_wcf.Text;
        }


        private void check_ip_CheckedChanged(object sender, EventArgs e)
        {
            txt_sps1_port_acycl.Enabled = txt_sps1_port_cycl.Enabled = txt_sps1_ip.Enabled = check_sps1.Checked;
            txt_sps2_port_acycl.Enabled = txt_sps2_port_cycl.Enabled = txt_sps2_ip.Enabled = check_sps2.Checked;
            txt_sps3_port_acycl.Enabled = txt_sps3_port_cycl.Enabled = txt_sps3_ip.Enabled = check_sps3.Checked;
            // The service checkbox also enables "Service IP as ADS", because that option only
            // affects the service IP.
            txt_service_ip.Enabled = txt_port_acycl.Enabled = txt_port_cycl.Enabled = check_ams_to_service.Enabled = check_service.Checked;
            changed = true;
        }

        /// <summary>
        /// Shared by most inputs: marks the edit, mirrors the service IP, and selects the ADS radio
        /// button whose text box has focus.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            changed = true;

            if (check_ams_to_service.Checked) txt_service_ip.Text = txt_ip_wcf.Text;

            if (txt_ip_wcf.Focused) rb_ads_wcf.Checked = true;
            if (txt_amsNetId.Focused) rb_ads.Checked = true;

            // The short packet type (index 0) allows no extension, so its length is set to 0 and
            // locked. Setting Value raises this handler again, but the value is then already 0, so
            // it stops there.
            if (cb_packet_type_down.SelectedIndex == 0)
            {
                num_ext_len_down.Value = 0; num_ext_len_down.ReadOnly = true;
            }
            else
            {
                num_ext_len_down.ReadOnly = false;
            }
            if (cb_packet_type_up.SelectedIndex == 0)
            {
                num_ext_len_up.Value = 0; num_ext_len_up.ReadOnly = true;
            }
            else
            {
                num_ext_len_up.ReadOnly = false;
            }
        }

        private void rb_changed(object sender, EventArgs e)
        {
            changed = true;
        }

        private void num_bits_olm_ValueChanged(object sender, EventArgs e)
        {
            // The label shows the largest position the chosen bit count can hold. Example: 16 bits
            // gives 65535 mm.
            lbl_max_pos.Text = "( " + ((1 << (int)num_bits_olm.Value) - 1).ToString() + " mm )";
        }

        private void tabProject_MouseUp(object sender, MouseEventArgs e)
        {
            // An Alt+right click writes the caption list of the form and the reference menu to the
            // console, with the same prefix used by changeCaptions.
            if ((ModifierKeys & Keys.Alt) != Keys.Alt) return;

            if (e.Button == MouseButtons.Right)
            {
                Console.WriteLine(listComponents(this, Name + "_") + listComponents(context_referenz, Name + "_"));
            }
        }

        private void cb_lang_SelectedIndexChanged(object sender, EventArgs e)
        {
            changed = true;
        }

        /// <summary>
        /// Writes all controls into pars at once, so pars holds the new values even if the dialog
        /// is later cancelled.
        /// </summary>
        private void sps_block_changed(object sender, EventArgs e)
        {
            texts2pars();
        }

        private void gridTables_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int r = e.RowIndex; r < (e.RowIndex + e.RowCount); r++)
            {
                // The systemtable checkbox can be edited only for tab_id 21 to 27; all other rows
                // keep their flag read-only.
                gridTables.Rows[r].Cells[grid_systemtable.Index].ReadOnly =
                    parse2byte(gridTables.Rows[r].Cells[grid_tab_id.Index].Value) < 21
                    || parse2byte(gridTables.Rows[r].Cells[grid_tab_id.Index].Value) > 27;
            }
        }

        private void btn_enip_Click(object sender, EventArgs e)
        {
            // Opens the EtherNet/IP dialog modally over this form, with the main form as its owner
            // argument.
            Form f = new FormENIP(mainForm);
            f.ShowDialog(this);
        }

        /// <summary>
        /// Same user-only bound coupling as the TCU pair: min vehicle number limits the lowest
        /// allowed max vehicle number.
        /// </summary>
        private void num_MinFz_ValueChanged(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Focused) num_MaxFz.Minimum = ((NumericUpDown)sender).Value;
            txt_TextChanged(sender, e);
        }

        private void num_MaxFz_ValueChanged(object sender, EventArgs e)
        {
            if (((NumericUpDown)sender).Focused) num_MinFz.Maximum = ((NumericUpDown)sender).Value;
            txt_TextChanged(sender, e);
        }

        private void check_useUdp_CheckedChanged(object sender, EventArgs e)
        {
            // The error99 logging option applies only while UDP communication is on.
            check_udp_log_error99.Enabled = check_useUdp.Checked;
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding source and both context menus.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all controls. The constructor calls it before it binds data or sets translated
        /// captions, and the default values here are replaced by pars2texts.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormProject));
            panel1 = new Panel();
            tabControl = new TabControl();
            tabProject = new TabPage();
            check_udp_log_error99 = new CheckBox();
            check_useUdp = new CheckBox();
            check_hideblock = new CheckBox();
            check_searchdepth_branch = new CheckBox();
            label1 = new Label();
            lbl_max_distance = new Label();
            num_max_search_distance = new NumericUpDown();
            lbl_mm = new Label();
            lbl_coupling_tolerance = new Label();
            num_coupling_tolerance = new NumericUpDown();
            lbl_segments = new Label();
            lbl_max_pos = new Label();
            num_bits_olm = new NumericUpDown();
            lbl_bits_olm = new Label();
            lbl_max_search_depth = new Label();
            num_max_search_depth = new NumericUpDown();
            num_max_veh_count_per_tcu = new NumericUpDown();
            lbl_max_veh_count_per_tcu = new Label();
            lbl_project_name = new Label();
            lbl_language = new Label();
            num_AnzFzType = new NumericUpDown();
            text_name = new TextBox();
            num_MinFz = new NumericUpDown();
            num_MaxFz = new NumericUpDown();
            cb_lang = new ComboBox();
            num_maxTcu = new NumericUpDown();
            lbl_min_tcu = new Label();
            num_minTcu = new NumericUpDown();
            lbl_max_tcu = new Label();
            lbl_min_fz_no = new Label();
            lbl_max_fz_no = new Label();
            lbl_cnt_fz_type = new Label();
            tabMcu = new TabPage();
            gb_communication = new GroupBox();
            lbl_packet_type_down = new Label();
            label_packet_type_up = new Label();
            lbl_status_len_up = new Label();
            num_ext_len_down = new NumericUpDown();
            cb_packet_type_up = new ComboBox();
            lbl_ext_len_down = new Label();
            cb_packet_type_down = new ComboBox();
            num_ext_len_up = new NumericUpDown();
            grp_TCU_Fahrzeuge = new GroupBox();
            num_max_lost_pakets = new NumericUpDown();
            lbl_lost_pakets = new Label();
            lbl_baudrate = new Label();
            cb_baudrate = new ComboBox();
            grp_SPS_MCU = new GroupBox();
            cb_sps_endian = new ComboBox();
            lbl_endian = new Label();
            lbl_max_connection_timeout = new Label();
            num_max_connection_timeout = new NumericUpDown();
            gb_tcu = new GroupBox();
            lbl_degrees = new Label();
            lbl_mV = new Label();
            num_battery_warning = new NumericUpDown();
            lbl_battery_warning = new Label();
            num_temp_warning = new NumericUpDown();
            lbl_temp_warning = new Label();
            lbl_backlight = new Label();
            lbl_percent2 = new Label();
            num_backlight = new NumericUpDown();
            lbl_sec2 = new Label();
            lbl_sec1 = new Label();
            lbl_screensaver = new Label();
            num_screensaver = new NumericUpDown();
            lbl_percent = new Label();
            num_dim_lvl = new NumericUpDown();
            lbl_auf = new Label();
            lbl_brightness = new Label();
            lbl_after = new Label();
            num_dim_time = new NumericUpDown();
            tabConnection = new TabPage();
            check_sps_lock = new CheckBox();
            check_sps3 = new CheckBox();
            check_sps2 = new CheckBox();
            check_sps1 = new CheckBox();
            btn_enip = new Button();
            check_service = new CheckBox();
            txt_sps3_port_acycl = new TextBox();
            lbl_sps3_port_acycl = new Label();
            txt_sps3_port_cycl = new TextBox();
            txt_sps3_ip = new TextBox();
            lbl_sps3_port_cycl = new Label();
            txt_sps2_port_acycl = new TextBox();
            lbl_sps2_port_acycl = new Label();
            txt_sps2_port_cycl = new TextBox();
            txt_sps2_ip = new TextBox();
            lbl_sps2_port_cycl = new Label();
            txt_sps1_port_acycl = new TextBox();
            lbl_sps1_port_acycl = new Label();
            txt_sps1_port_cycl = new TextBox();
            txt_sps1_ip = new TextBox();
            lbl_sps1_port_cycl = new Label();
            txt_port_acycl = new TextBox();
            lbl_service_port_acycl = new Label();
            check_ams_to_service = new CheckBox();
            txt_port_cycl = new TextBox();
            txt_service_ip = new TextBox();
            lbl_service_port_zykl = new Label();
            txt_port_wcf = new TextBox();
            txt_ip_wcf = new TextBox();
            lbl_AmsNetId = new Label();
            lbl_port_wcf = new Label();
            rb_ads_wcf = new RadioButton();
            rb_ads = new RadioButton();
            txt_port_ads = new TextBox();
            txt_amsNetId = new TextBox();
            lbl_ip = new Label();
            lbl_port = new Label();
            grp_grid = new GroupBox();
            gridTables = new DataGridView();
            grid_tab_id = new DataGridViewTextBoxColumn();
            grid_name = new DataGridViewTextBoxColumn();
            grid_mode = new DataGridViewComboBoxColumn();
            grid_systemtable = new DataGridViewCheckBoxColumn();
            grid_show = new DataGridViewCheckBoxColumn();
            grid_bytes = new DataGridViewTextBoxColumn();
            grid_count = new DataGridViewTextBoxColumn();
            grid_bytes1 = new DataGridViewTextBoxColumn();
            grid_bytes2 = new DataGridViewTextBoxColumn();
            grid_bytes3 = new DataGridViewTextBoxColumn();
            grid_bytes4 = new DataGridViewTextBoxColumn();
            grid_bytes5 = new DataGridViewTextBoxColumn();
            grid_bytes6 = new DataGridViewTextBoxColumn();
            grid_bytes7 = new DataGridViewTextBoxColumn();
            grid_bytes8 = new DataGridViewTextBoxColumn();
            grid_bytes9 = new DataGridViewTextBoxColumn();
            grid_bytes10 = new DataGridViewTextBoxColumn();
            grid_swap = new DataGridViewCheckBoxColumn();
            grid_ref = new DataGridViewTextBoxColumn();
            tabledefsBindingSource = new BindingSource(components);
            dS = new UserDataSet();
            btn_ok = new Button();
            btn_para_export = new Button();
            btn_para_import = new Button();
            btn_cancel = new Button();
            lbl_ref = new Label();
            context_bytes = new ContextMenuStrip(components);
            menu_s4 = new ToolStripMenuItem();
            menu_s3 = new ToolStripMenuItem();
            menu_s2 = new ToolStripMenuItem();
            menu_s1 = new ToolStripMenuItem();
            menu_u1 = new ToolStripMenuItem();
            menu_u2 = new ToolStripMenuItem();
            menu_u3 = new ToolStripMenuItem();
            menu_u4 = new ToolStripMenuItem();
            menu_0 = new ToolStripMenuItem();
            context_referenz = new ContextMenuStrip(components);
            context_distance = new ToolStripMenuItem();
            context_idx_2 = new ToolStripMenuItem();
            context_idx_3 = new ToolStripMenuItem();
            context_speed_1 = new ToolStripMenuItem();
            context_speed_2 = new ToolStripMenuItem();
            context_speed_3 = new ToolStripMenuItem();
            context_idx_none = new ToolStripMenuItem();
            panel1.SuspendLayout();
            tabControl.SuspendLayout();
            tabProject.SuspendLayout();
            ((ISupportInitialize)num_max_search_distance).BeginInit();
            ((ISupportInitialize)num_coupling_tolerance).BeginInit();
            ((ISupportInitialize)num_bits_olm).BeginInit();
            ((ISupportInitialize)num_max_search_depth).BeginInit();
            ((ISupportInitialize)num_max_veh_count_per_tcu).BeginInit();
            ((ISupportInitialize)num_AnzFzType).BeginInit();
            ((ISupportInitialize)num_MinFz).BeginInit();
            ((ISupportInitialize)num_MaxFz).BeginInit();
            ((ISupportInitialize)num_maxTcu).BeginInit();
            ((ISupportInitialize)num_minTcu).BeginInit();
            tabMcu.SuspendLayout();
            gb_communication.SuspendLayout();
            ((ISupportInitialize)num_ext_len_down).BeginInit();
            ((ISupportInitialize)num_ext_len_up).BeginInit();
            grp_TCU_Fahrzeuge.SuspendLayout();
            ((ISupportInitialize)num_max_lost_pakets).BeginInit();
            grp_SPS_MCU.SuspendLayout();
            ((ISupportInitialize)num_max_connection_timeout).BeginInit();
            gb_tcu.SuspendLayout();
            ((ISupportInitialize)num_battery_warning).BeginInit();
            ((ISupportInitialize)num_temp_warning).BeginInit();
            ((ISupportInitialize)num_backlight).BeginInit();
            ((ISupportInitialize)num_screensaver).BeginInit();
            ((ISupportInitialize)num_dim_lvl).BeginInit();
            ((ISupportInitialize)num_dim_time).BeginInit();
            tabConnection.SuspendLayout();
            grp_grid.SuspendLayout();
            ((ISupportInitialize)gridTables).BeginInit();
            ((ISupportInitialize)tabledefsBindingSource).BeginInit();
            ((ISupportInitialize)dS).BeginInit();
            context_bytes.SuspendLayout();
            context_referenz.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.Controls.Add(tabControl);
            panel1.Controls.Add(grp_grid);
            panel1.Controls.Add(btn_ok);
            panel1.Controls.Add(btn_para_export);
            panel1.Controls.Add(btn_para_import);
            panel1.Controls.Add(btn_cancel);
            panel1.Controls.Add(lbl_ref);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(963, 662);
            panel1.TabIndex = 5;
            // tabControl
            tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tabControl.Controls.Add(tabProject);
            tabControl.Controls.Add(tabMcu);
            tabControl.Controls.Add(tabConnection);
            tabControl.Location = new Point(3, 3);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(833, 237);
            tabControl.TabIndex = 89;
            // tabProject
            tabProject.Controls.Add(check_udp_log_error99);
            tabProject.Controls.Add(check_useUdp);
            tabProject.Controls.Add(check_hideblock);
            tabProject.Controls.Add(check_searchdepth_branch);
            tabProject.Controls.Add(label1);
            tabProject.Controls.Add(lbl_max_distance);
            tabProject.Controls.Add(num_max_search_distance);
            tabProject.Controls.Add(lbl_mm);
            tabProject.Controls.Add(lbl_coupling_tolerance);
            tabProject.Controls.Add(num_coupling_tolerance);
            tabProject.Controls.Add(lbl_segments);
            tabProject.Controls.Add(lbl_max_pos);
            tabProject.Controls.Add(num_bits_olm);
            tabProject.Controls.Add(lbl_bits_olm);
            tabProject.Controls.Add(lbl_max_search_depth);
            tabProject.Controls.Add(num_max_search_depth);
            tabProject.Controls.Add(num_max_veh_count_per_tcu);
            tabProject.Controls.Add(lbl_max_veh_count_per_tcu);
            tabProject.Controls.Add(lbl_project_name);
            tabProject.Controls.Add(lbl_language);
            tabProject.Controls.Add(num_AnzFzType);
            tabProject.Controls.Add(text_name);
            tabProject.Controls.Add(num_MinFz);
            tabProject.Controls.Add(num_MaxFz);
            tabProject.Controls.Add(cb_lang);
            tabProject.Controls.Add(num_maxTcu);
            tabProject.Controls.Add(lbl_min_tcu);
            tabProject.Controls.Add(num_minTcu);
            tabProject.Controls.Add(lbl_max_tcu);
            tabProject.Controls.Add(lbl_min_fz_no);
            tabProject.Controls.Add(lbl_max_fz_no);
            tabProject.Controls.Add(lbl_cnt_fz_type);
            tabProject.Location = new Point(4, 22);
            tabProject.Name = "tabProject";
            tabProject.Padding = new Padding(3);
            tabProject.RightToLeft = RightToLeft.Yes;
            tabProject.Size = new Size(825, 211);
            tabProject.TabIndex = 0;
            tabProject.Text = "Projekt Eigenschaften";
            tabProject.UseVisualStyleBackColor = true;
            tabProject.MouseUp += new MouseEventHandler(tabProject_MouseUp);
            // check_udp_log_error99
            check_udp_log_error99.Location = new Point(84, 174);
            check_udp_log_error99.Name = "check_udp_log_error99";
            check_udp_log_error99.RightToLeft = RightToLeft.Yes;
            check_udp_log_error99.Size = new Size(175, 19);
            check_udp_log_error99.TabIndex = 82;
            check_udp_log_error99.Text = "UDP log 8099";
            check_udp_log_error99.UseVisualStyleBackColor = true;
            // check_useUdp
            check_useUdp.Checked = true;
            check_useUdp.CheckState = CheckState.Checked;
            check_useUdp.Location = new Point(84, 148);
            check_useUdp.Name = "check_useUdp";
            check_useUdp.RightToLeft = RightToLeft.Yes;
            check_useUdp.Size = new Size(175, 19);
            check_useUdp.TabIndex = 82;
            check_useUdp.Text = "UDP Fahrzeugkommunikation";
            check_useUdp.UseVisualStyleBackColor = true;
            check_useUdp.CheckedChanged += new EventHandler(check_useUdp_CheckedChanged);
            // check_hideblock
            check_hideblock.Location = new Point(304, 174);
            check_hideblock.Name = "check_hideblock";
            check_hideblock.RightToLeft = RightToLeft.Yes;
            check_hideblock.Size = new Size(175, 19);
            check_hideblock.TabIndex = 82;
            check_hideblock.Text = "Blocktabelle ausblenden";
            check_hideblock.UseVisualStyleBackColor = true;
            check_hideblock.Visible = false;
            // check_searchdepth_branch
            check_searchdepth_branch.Location = new Point(491, 51);
            check_searchdepth_branch.Name = "check_searchdepth_branch";
            check_searchdepth_branch.Size = new Size(238, 17);
            check_searchdepth_branch.TabIndex = 81;
            check_searchdepth_branch.Text = "Suchtiefe auch für Verzweigungen";
            check_searchdepth_branch.UseVisualStyleBackColor = true;
            // label1
            label1.Location = new Point(733, 85);
            label1.Name = "label1";
            label1.RightToLeft = RightToLeft.No;
            label1.Size = new Size(58, 21);
            label1.TabIndex = 80;
            label1.Text = "mm";
            // lbl_max_distance
            lbl_max_distance.Location = new Point(503, 85);
            lbl_max_distance.Name = "lbl_max_distance";
            lbl_max_distance.Size = new Size(149, 19);
            lbl_max_distance.TabIndex = 79;
            lbl_max_distance.Text = "Max. Distanz";
            lbl_max_distance.TextAlign = ContentAlignment.TopCenter;
            // num_max_search_distance
            num_max_search_distance.BorderStyle = BorderStyle.FixedSingle;
            num_max_search_distance.Location = new Point(658, 83);
            num_max_search_distance.Maximum = 30000;
            num_max_search_distance.Minimum = 15000;
            num_max_search_distance.Name = "num_max_search_distance";
            num_max_search_distance.Size = new Size(71, 20);
            num_max_search_distance.TabIndex = 78;
            num_max_search_distance.Value = 15000;
            // lbl_mm
            lbl_mm.Location = new Point(733, 119);
            lbl_mm.Name = "lbl_mm";
            lbl_mm.RightToLeft = RightToLeft.No;
            lbl_mm.Size = new Size(58, 21);
            lbl_mm.TabIndex = 74;
            lbl_mm.Text = "mm";
            // lbl_coupling_tolerance
            lbl_coupling_tolerance.Location = new Point(500, 113);
            lbl_coupling_tolerance.Name = "lbl_coupling_tolerance";
            lbl_coupling_tolerance.Size = new Size(152, 27);
            lbl_coupling_tolerance.TabIndex = 73;
            lbl_coupling_tolerance.Text = "Max. Positionsverschleppung an Kopplungen\r\n";
            lbl_coupling_tolerance.TextAlign = ContentAlignment.TopCenter;
            // num_coupling_tolerance
            num_coupling_tolerance.BorderStyle = BorderStyle.FixedSingle;
            num_coupling_tolerance.Location = new Point(658, 117);
            num_coupling_tolerance.Maximum = 200;
            num_coupling_tolerance.Name = "num_coupling_tolerance";
            num_coupling_tolerance.Size = new Size(71, 20);
            num_coupling_tolerance.TabIndex = 72;
            // lbl_segments
            lbl_segments.Location = new Point(733, 19);
            lbl_segments.Name = "lbl_segments";
            lbl_segments.RightToLeft = RightToLeft.No;
            lbl_segments.Size = new Size(58, 21);
            lbl_segments.TabIndex = 70;
            lbl_segments.Text = "Segmente";
            // lbl_max_pos
            lbl_max_pos.Location = new Point(552, 171);
            lbl_max_pos.Name = "lbl_max_pos";
            lbl_max_pos.RightToLeft = RightToLeft.No;
            lbl_max_pos.Size = new Size(171, 26);
            lbl_max_pos.TabIndex = 69;
            lbl_max_pos.Text = "(0000000000000000 mm)";
            lbl_max_pos.TextAlign = ContentAlignment.TopRight;
            // num_bits_olm
            num_bits_olm.Location = new Point(658, 148);
            num_bits_olm.Maximum = 24;
            num_bits_olm.Minimum = 1;
            num_bits_olm.Name = "num_bits_olm";
            num_bits_olm.Size = new Size(71, 20);
            num_bits_olm.TabIndex = 67;
            num_bits_olm.Value = 24;
            num_bits_olm.ValueChanged += new EventHandler(num_bits_olm_ValueChanged);
            // lbl_bits_olm
            lbl_bits_olm.Location = new Point(540, 150);
            lbl_bits_olm.Name = "lbl_bits_olm";
            lbl_bits_olm.Size = new Size(112, 18);
            lbl_bits_olm.TabIndex = 68;
            lbl_bits_olm.Text = "Resolution of position";
            lbl_bits_olm.TextAlign = ContentAlignment.TopCenter;
            // lbl_max_search_depth
            lbl_max_search_depth.Location = new Point(537, 16);
            lbl_max_search_depth.Name = "lbl_max_search_depth";
            lbl_max_search_depth.Size = new Size(115, 27);
            lbl_max_search_depth.TabIndex = 66;
            lbl_max_search_depth.Text = "Max. Suchtiefe (Abstandsberechnung)";
            lbl_max_search_depth.TextAlign = ContentAlignment.TopCenter;
            // num_max_search_depth
            num_max_search_depth.BorderStyle = BorderStyle.FixedSingle;
            num_max_search_depth.Location = new Point(658, 17);
            num_max_search_depth.Maximum = 15;
            num_max_search_depth.Minimum = 6;
            num_max_search_depth.Name = "num_max_search_depth";
            num_max_search_depth.Size = new Size(71, 20);
            num_max_search_depth.TabIndex = 65;
            num_max_search_depth.Value = 8;
            num_max_search_depth.ValueChanged += new EventHandler(txt_TextChanged);
            // num_max_veh_count_per_tcu
            num_max_veh_count_per_tcu.Location = new Point(391, 148);
            num_max_veh_count_per_tcu.Maximum = 50;
            num_max_veh_count_per_tcu.Minimum = 1;
            num_max_veh_count_per_tcu.Name = "num_max_veh_count_per_tcu";
            num_max_veh_count_per_tcu.Size = new Size(88, 20);
            num_max_veh_count_per_tcu.TabIndex = 63;
            num_max_veh_count_per_tcu.Value = 1;
            num_max_veh_count_per_tcu.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_max_veh_count_per_tcu
            lbl_max_veh_count_per_tcu.Location = new Point(271, 150);
            lbl_max_veh_count_per_tcu.Name = "lbl_max_veh_count_per_tcu";
            lbl_max_veh_count_per_tcu.Size = new Size(116, 14);
            lbl_max_veh_count_per_tcu.TabIndex = 64;
            lbl_max_veh_count_per_tcu.Text = "Max. Fahrzeuge / TCU";
            lbl_max_veh_count_per_tcu.TextAlign = ContentAlignment.TopRight;
            // lbl_project_name
            lbl_project_name.Location = new Point(12, 19);
            lbl_project_name.Name = "lbl_project_name";
            lbl_project_name.Size = new Size(116, 14);
            lbl_project_name.TabIndex = 25;
            lbl_project_name.Text = "Projekt Name";
            lbl_project_name.TextAlign = ContentAlignment.TopRight;
            // lbl_language
            lbl_language.Location = new Point(271, 52);
            lbl_language.Name = "lbl_language";
            lbl_language.Size = new Size(116, 14);
            lbl_language.TabIndex = 26;
            lbl_language.Text = "Sprache";
            lbl_language.TextAlign = ContentAlignment.TopRight;
            // num_AnzFzType
            num_AnzFzType.Location = new Point(133, 115);
            num_AnzFzType.Maximum = 50;
            num_AnzFzType.Name = "num_AnzFzType";
            num_AnzFzType.Size = new Size(126, 20);
            num_AnzFzType.TabIndex = 9;
            num_AnzFzType.Value = 1;
            num_AnzFzType.ValueChanged += new EventHandler(txt_TextChanged);
            // text_name
            text_name.BorderStyle = BorderStyle.FixedSingle;
            text_name.Location = new Point(133, 17);
            text_name.MaxLength = 59;
            text_name.Name = "text_name";
            text_name.RightToLeft = RightToLeft.No;
            text_name.Size = new Size(346, 20);
            text_name.TabIndex = 2;
            text_name.Text = "01234567890123456789012345678980123456789";
            text_name.TextChanged += new EventHandler(txt_TextChanged);
            // num_MinFz
            num_MinFz.Location = new Point(133, 50);
            num_MinFz.Maximum = 999;
            num_MinFz.Name = "num_MinFz";
            num_MinFz.Size = new Size(126, 20);
            num_MinFz.TabIndex = 8;
            num_MinFz.ValueChanged += new EventHandler(num_MinFz_ValueChanged);
            // num_MaxFz
            num_MaxFz.Location = new Point(133, 83);
            num_MaxFz.Maximum = 999;
            num_MaxFz.Minimum = 1;
            num_MaxFz.Name = "num_MaxFz";
            num_MaxFz.Size = new Size(126, 20);
            num_MaxFz.TabIndex = 8;
            num_MaxFz.Value = 999;
            num_MaxFz.ValueChanged += new EventHandler(num_MaxFz_ValueChanged);
            // cb_lang
            cb_lang.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_lang.FormattingEnabled = true;
            cb_lang.Items.AddRange(new object[] { "en-GB", "de-DE" });
            cb_lang.Location = new Point(391, 49);
            cb_lang.Name = "cb_lang";
            cb_lang.Size = new Size(88, 21);
            cb_lang.TabIndex = 3;
            cb_lang.SelectedIndexChanged += new EventHandler(cb_lang_SelectedIndexChanged);
            cb_lang.TextChanged += new EventHandler(txt_TextChanged);
            // num_maxTcu
            num_maxTcu.Location = new Point(391, 116);
            num_maxTcu.Maximum = 70;
            num_maxTcu.Minimum = 1;
            num_maxTcu.Name = "num_maxTcu";
            num_maxTcu.Size = new Size(88, 20);
            num_maxTcu.TabIndex = 7;
            num_maxTcu.Value = 1;
            num_maxTcu.ValueChanged += new EventHandler(nummaxTcu_ValueChanged);
            // lbl_min_tcu
            lbl_min_tcu.Location = new Point(271, 86);
            lbl_min_tcu.Name = "lbl_min_tcu";
            lbl_min_tcu.Size = new Size(116, 14);
            lbl_min_tcu.TabIndex = 40;
            lbl_min_tcu.Text = "Min. TCU Nummer";
            lbl_min_tcu.TextAlign = ContentAlignment.TopRight;
            // num_minTcu
            num_minTcu.BorderStyle = BorderStyle.FixedSingle;
            num_minTcu.Location = new Point(391, 83);
            num_minTcu.Maximum = 70;
            num_minTcu.Minimum = 1;
            num_minTcu.Name = "num_minTcu";
            num_minTcu.Size = new Size(88, 20);
            num_minTcu.TabIndex = 6;
            num_minTcu.Value = 1;
            num_minTcu.ValueChanged += new EventHandler(numminTcu_ValueChanged);
            // lbl_max_tcu
            lbl_max_tcu.Location = new Point(271, 118);
            lbl_max_tcu.Name = "lbl_max_tcu";
            lbl_max_tcu.Size = new Size(116, 14);
            lbl_max_tcu.TabIndex = 41;
            lbl_max_tcu.Text = "Max. TCU Nummer";
            lbl_max_tcu.TextAlign = ContentAlignment.TopRight;
            // lbl_min_fz_no
            lbl_min_fz_no.Location = new Point(12, 52);
            lbl_min_fz_no.Name = "lbl_min_fz_no";
            lbl_min_fz_no.Size = new Size(116, 14);
            lbl_min_fz_no.TabIndex = 42;
            lbl_min_fz_no.Text = "Min. Fahrzeugnummer";
            lbl_min_fz_no.TextAlign = ContentAlignment.TopRight;
            // lbl_max_fz_no
            lbl_max_fz_no.Location = new Point(12, 85);
            lbl_max_fz_no.Name = "lbl_max_fz_no";
            lbl_max_fz_no.Size = new Size(116, 14);
            lbl_max_fz_no.TabIndex = 42;
            lbl_max_fz_no.Text = "Max. Fahrzeugnummer";
            lbl_max_fz_no.TextAlign = ContentAlignment.TopRight;
            // lbl_cnt_fz_type
            lbl_cnt_fz_type.Location = new Point(12, 117);
            lbl_cnt_fz_type.Name = "lbl_cnt_fz_type";
            lbl_cnt_fz_type.Size = new Size(116, 14);
            lbl_cnt_fz_type.TabIndex = 43;
            lbl_cnt_fz_type.Text = "Max. Fahrzeugtyp";
            lbl_cnt_fz_type.TextAlign = ContentAlignment.TopRight;
            // tabMcu
            tabMcu.Controls.Add(gb_communication);
            tabMcu.Controls.Add(grp_TCU_Fahrzeuge);
            tabMcu.Controls.Add(grp_SPS_MCU);
            tabMcu.Controls.Add(gb_tcu);
            tabMcu.Location = new Point(4, 22);
            tabMcu.Name = "tabMcu";
            tabMcu.Padding = new Padding(3);
            tabMcu.Size = new Size(825, 211);
            tabMcu.TabIndex = 1;
            tabMcu.Text = "MCU/TCU Eigenschaften";
            tabMcu.UseVisualStyleBackColor = true;
            // gb_communication
            gb_communication.Controls.Add(lbl_packet_type_down);
            gb_communication.Controls.Add(label_packet_type_up);
            gb_communication.Controls.Add(lbl_status_len_up);
            gb_communication.Controls.Add(num_ext_len_down);
            gb_communication.Controls.Add(cb_packet_type_up);
            gb_communication.Controls.Add(lbl_ext_len_down);
            gb_communication.Controls.Add(cb_packet_type_down);
            gb_communication.Controls.Add(num_ext_len_up);
            gb_communication.Location = new Point(6, 9);
            gb_communication.Name = "gb_communication";
            gb_communication.Size = new Size(479, 92);
            gb_communication.TabIndex = 73;
            gb_communication.TabStop = false;
            gb_communication.Text = "Größen der Datenpakete";
            // lbl_packet_type_down
            lbl_packet_type_down.AutoSize = true;
            lbl_packet_type_down.Location = new Point(6, 25);
            lbl_packet_type_down.Name = "lbl_packet_type_down";
            lbl_packet_type_down.Size = new Size(101, 13);
            lbl_packet_type_down.TabIndex = 69;
            lbl_packet_type_down.Text = "Paket Typ (Befehle)";
            // label_packet_type_up
            label_packet_type_up.AutoSize = true;
            label_packet_type_up.Location = new Point(240, 25);
            label_packet_type_up.Name = "label_packet_type_up";
            label_packet_type_up.Size = new Size(95, 13);
            label_packet_type_up.TabIndex = 59;
            label_packet_type_up.Text = "Paket Typ (Status)";
            // lbl_status_len_up
            lbl_status_len_up.AutoSize = true;
            lbl_status_len_up.Location = new Point(240, 57);
            lbl_status_len_up.Name = "lbl_status_len_up";
            lbl_status_len_up.Size = new Size(126, 13);
            lbl_status_len_up.TabIndex = 58;
            lbl_status_len_up.Text = "Erweiterte Länge (Status)";
            // num_ext_len_down
            num_ext_len_down.BorderStyle = BorderStyle.FixedSingle;
            num_ext_len_down.Location = new Point(149, 55);
            num_ext_len_down.Maximum = 30;
            num_ext_len_down.Name = "num_ext_len_down";
            num_ext_len_down.Size = new Size(80, 20);
            num_ext_len_down.TabIndex = 71;
            num_ext_len_down.TextAlign = HorizontalAlignment.Right;
            num_ext_len_down.ValueChanged += new EventHandler(txt_TextChanged);
            // cb_packet_type_up
            cb_packet_type_up.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_packet_type_up.FormattingEnabled = true;
            cb_packet_type_up.Items.AddRange(new object[] { "Kurz", "Lang" });
            cb_packet_type_up.Location = new Point(375, 22);
            cb_packet_type_up.Name = "cb_packet_type_up";
            cb_packet_type_up.Size = new Size(88, 21);
            cb_packet_type_up.TabIndex = 60;
            cb_packet_type_up.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_ext_len_down
            lbl_ext_len_down.AutoSize = true;
            lbl_ext_len_down.Location = new Point(6, 57);
            lbl_ext_len_down.Name = "lbl_ext_len_down";
            lbl_ext_len_down.Size = new Size(132, 13);
            lbl_ext_len_down.TabIndex = 72;
            lbl_ext_len_down.Text = "Erweiterte Länge (Befehle)";
            // cb_packet_type_down
            cb_packet_type_down.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_packet_type_down.FormattingEnabled = true;
            cb_packet_type_down.Items.AddRange(new object[] { "Kurz", "Lang" });
            cb_packet_type_down.Location = new Point(140, 22);
            cb_packet_type_down.Name = "cb_packet_type_down";
            cb_packet_type_down.Size = new Size(88, 21);
            cb_packet_type_down.TabIndex = 70;
            cb_packet_type_down.TextChanged += new EventHandler(txt_TextChanged);
            // num_ext_len_up
            num_ext_len_up.BorderStyle = BorderStyle.FixedSingle;
            num_ext_len_up.Location = new Point(383, 55);
            num_ext_len_up.Maximum = 30;
            num_ext_len_up.Name = "num_ext_len_up";
            num_ext_len_up.Size = new Size(80, 20);
            num_ext_len_up.TabIndex = 55;
            num_ext_len_up.TextAlign = HorizontalAlignment.Right;
            num_ext_len_up.ValueChanged += new EventHandler(txt_TextChanged);
            // grp_TCU_Fahrzeuge
            grp_TCU_Fahrzeuge.Controls.Add(num_max_lost_pakets);
            grp_TCU_Fahrzeuge.Controls.Add(lbl_lost_pakets);
            grp_TCU_Fahrzeuge.Controls.Add(lbl_baudrate);
            grp_TCU_Fahrzeuge.Controls.Add(cb_baudrate);
            grp_TCU_Fahrzeuge.Location = new Point(241, 107);
            grp_TCU_Fahrzeuge.Name = "grp_TCU_Fahrzeuge";
            grp_TCU_Fahrzeuge.Size = new Size(244, 97);
            grp_TCU_Fahrzeuge.TabIndex = 77;
            grp_TCU_Fahrzeuge.TabStop = false;
            grp_TCU_Fahrzeuge.Text = "TCU <-> Fahrzeuge";
            // num_max_lost_pakets
            num_max_lost_pakets.Location = new Point(147, 27);
            num_max_lost_pakets.Maximum = 255;
            num_max_lost_pakets.Minimum = 1;
            num_max_lost_pakets.Name = "num_max_lost_pakets";
            num_max_lost_pakets.Size = new Size(80, 20);
            num_max_lost_pakets.TabIndex = 67;
            num_max_lost_pakets.TextAlign = HorizontalAlignment.Right;
            num_max_lost_pakets.Value = 10;
            num_max_lost_pakets.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_lost_pakets
            lbl_lost_pakets.AutoSize = true;
            lbl_lost_pakets.Location = new Point(6, 29);
            lbl_lost_pakets.Name = "lbl_lost_pakets";
            lbl_lost_pakets.Size = new Size(114, 13);
            lbl_lost_pakets.TabIndex = 68;
            lbl_lost_pakets.Text = "Max. verlorene Pakete";
            // lbl_baudrate
            lbl_baudrate.AutoSize = true;
            lbl_baudrate.Location = new Point(5, 62);
            lbl_baudrate.Name = "lbl_baudrate";
            lbl_baudrate.Size = new Size(50, 13);
            lbl_baudrate.TabIndex = 62;
            lbl_baudrate.Text = "Baudrate";
            // cb_baudrate
            cb_baudrate.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_baudrate.FormattingEnabled = true;
            cb_baudrate.Items.AddRange(new object[] { "31250 Bit/s", "46875 Bit/s", "62500 Bit/s", "125000 Bit/s", "250000 Bit/s", "500000 Bit/s" });
            cb_baudrate.Location = new Point(139, 59);
            cb_baudrate.Name = "cb_baudrate";
            cb_baudrate.Size = new Size(88, 21);
            cb_baudrate.TabIndex = 61;
            cb_baudrate.TextChanged += new EventHandler(txt_TextChanged);
            // grp_SPS_MCU
            grp_SPS_MCU.Controls.Add(cb_sps_endian);
            grp_SPS_MCU.Controls.Add(lbl_endian);
            grp_SPS_MCU.Controls.Add(lbl_max_connection_timeout);
            grp_SPS_MCU.Controls.Add(num_max_connection_timeout);
            grp_SPS_MCU.Location = new Point(6, 107);
            grp_SPS_MCU.Name = "grp_SPS_MCU";
            grp_SPS_MCU.Size = new Size(235, 97);
            grp_SPS_MCU.TabIndex = 76;
            grp_SPS_MCU.TabStop = false;
            grp_SPS_MCU.Text = "SPS <-> MCU";
            // cb_sps_endian
            cb_sps_endian.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_sps_endian.FormattingEnabled = true;
            cb_sps_endian.Items.AddRange(new object[] { "L/H", "H/L" });
            cb_sps_endian.Location = new Point(141, 59);
            cb_sps_endian.Name = "cb_sps_endian";
            cb_sps_endian.Size = new Size(88, 21);
            cb_sps_endian.TabIndex = 77;
            // lbl_endian
            lbl_endian.AutoSize = true;
            lbl_endian.Location = new Point(6, 62);
            lbl_endian.Name = "lbl_endian";
            lbl_endian.Size = new Size(80, 13);
            lbl_endian.TabIndex = 73;
            lbl_endian.Text = "Bytereihenfolge";
            // lbl_max_connection_timeout
            lbl_max_connection_timeout.AutoSize = true;
            lbl_max_connection_timeout.Location = new Point(6, 29);
            lbl_max_connection_timeout.Name = "lbl_max_connection_timeout";
            lbl_max_connection_timeout.Size = new Size(67, 13);
            lbl_max_connection_timeout.TabIndex = 66;
            lbl_max_connection_timeout.Text = "Timeout (ms)";
            // num_max_connection_timeout
            num_max_connection_timeout.Location = new Point(148, 27);
            num_max_connection_timeout.Maximum = 65535;
            num_max_connection_timeout.Minimum = 1;
            num_max_connection_timeout.Name = "num_max_connection_timeout";
            num_max_connection_timeout.Size = new Size(80, 20);
            num_max_connection_timeout.TabIndex = 65;
            num_max_connection_timeout.TextAlign = HorizontalAlignment.Right;
            num_max_connection_timeout.Value = 1;
            num_max_connection_timeout.ValueChanged += new EventHandler(txt_TextChanged);
            // gb_tcu
            gb_tcu.Controls.Add(lbl_degrees);
            gb_tcu.Controls.Add(lbl_mV);
            gb_tcu.Controls.Add(num_battery_warning);
            gb_tcu.Controls.Add(lbl_battery_warning);
            gb_tcu.Controls.Add(num_temp_warning);
            gb_tcu.Controls.Add(lbl_temp_warning);
            gb_tcu.Controls.Add(lbl_backlight);
            gb_tcu.Controls.Add(lbl_percent2);
            gb_tcu.Controls.Add(num_backlight);
            gb_tcu.Controls.Add(lbl_sec2);
            gb_tcu.Controls.Add(lbl_sec1);
            gb_tcu.Controls.Add(lbl_screensaver);
            gb_tcu.Controls.Add(num_screensaver);
            gb_tcu.Controls.Add(lbl_percent);
            gb_tcu.Controls.Add(num_dim_lvl);
            gb_tcu.Controls.Add(lbl_auf);
            gb_tcu.Controls.Add(lbl_brightness);
            gb_tcu.Controls.Add(lbl_after);
            gb_tcu.Controls.Add(num_dim_time);
            gb_tcu.Location = new Point(491, 9);
            gb_tcu.Name = "gb_tcu";
            gb_tcu.Size = new Size(237, 195);
            gb_tcu.TabIndex = 75;
            gb_tcu.TabStop = false;
            gb_tcu.Text = "TCU";
            // lbl_degrees
            lbl_degrees.AutoSize = true;
            lbl_degrees.Location = new Point(200, 25);
            lbl_degrees.Name = "lbl_degrees";
            lbl_degrees.Size = new Size(18, 13);
            lbl_degrees.TabIndex = 87;
            lbl_degrees.Text = "°C";
            // lbl_mV
            lbl_mV.AutoSize = true;
            lbl_mV.Location = new Point(200, 57);
            lbl_mV.Name = "lbl_mV";
            lbl_mV.Size = new Size(22, 13);
            lbl_mV.TabIndex = 86;
            lbl_mV.Text = "mV";
            // num_battery_warning
            num_battery_warning.BorderStyle = BorderStyle.FixedSingle;
            num_battery_warning.Location = new Point(132, 55);
            num_battery_warning.Maximum = 65535;
            num_battery_warning.Name = "num_battery_warning";
            num_battery_warning.Size = new Size(68, 20);
            num_battery_warning.TabIndex = 84;
            num_battery_warning.TextAlign = HorizontalAlignment.Right;
            num_battery_warning.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_battery_warning
            lbl_battery_warning.AutoSize = true;
            lbl_battery_warning.Location = new Point(6, 57);
            lbl_battery_warning.Name = "lbl_battery_warning";
            lbl_battery_warning.Size = new Size(90, 13);
            lbl_battery_warning.TabIndex = 85;
            lbl_battery_warning.Text = "Batterie Warnung";
            // num_temp_warning
            num_temp_warning.BorderStyle = BorderStyle.FixedSingle;
            num_temp_warning.Location = new Point(132, 22);
            num_temp_warning.Maximum = 255;
            num_temp_warning.Name = "num_temp_warning";
            num_temp_warning.Size = new Size(68, 20);
            num_temp_warning.TabIndex = 82;
            num_temp_warning.TextAlign = HorizontalAlignment.Right;
            num_temp_warning.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_temp_warning
            lbl_temp_warning.AutoSize = true;
            lbl_temp_warning.Location = new Point(6, 24);
            lbl_temp_warning.Name = "lbl_temp_warning";
            lbl_temp_warning.Size = new Size(108, 13);
            lbl_temp_warning.TabIndex = 83;
            lbl_temp_warning.Text = "Temperatur Warnung";
            // lbl_backlight
            lbl_backlight.AutoSize = true;
            lbl_backlight.Location = new Point(6, 90);
            lbl_backlight.Name = "lbl_backlight";
            lbl_backlight.Size = new Size(121, 13);
            lbl_backlight.TabIndex = 81;
            lbl_backlight.Text = "Hintergrungbeleuchtung";
            // lbl_percent2
            lbl_percent2.AutoSize = true;
            lbl_percent2.Location = new Point(200, 90);
            lbl_percent2.Name = "lbl_percent2";
            lbl_percent2.Size = new Size(15, 13);
            lbl_percent2.TabIndex = 80;
            lbl_percent2.Text = "%";
            // num_backlight
            num_backlight.Location = new Point(161, 88);
            num_backlight.Minimum = 1;
            num_backlight.Name = "num_backlight";
            num_backlight.Size = new Size(39, 20);
            num_backlight.TabIndex = 79;
            num_backlight.TextAlign = HorizontalAlignment.Right;
            num_backlight.Value = 100;
            num_backlight.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_sec2
            lbl_sec2.AutoSize = true;
            lbl_sec2.Location = new Point(89, 165);
            lbl_sec2.Name = "lbl_sec2";
            lbl_sec2.Size = new Size(12, 13);
            lbl_sec2.TabIndex = 78;
            lbl_sec2.Text = "s";
            // lbl_sec1
            lbl_sec1.AutoSize = true;
            lbl_sec1.Location = new Point(200, 120);
            lbl_sec1.Name = "lbl_sec1";
            lbl_sec1.Size = new Size(12, 13);
            lbl_sec1.TabIndex = 77;
            lbl_sec1.Text = "s";
            // lbl_screensaver
            lbl_screensaver.AutoSize = true;
            lbl_screensaver.Location = new Point(6, 122);
            lbl_screensaver.Name = "lbl_screensaver";
            lbl_screensaver.Size = new Size(119, 13);
            lbl_screensaver.TabIndex = 76;
            lbl_screensaver.Text = "Bildschirmschoner nach";
            // num_screensaver
            num_screensaver.Location = new Point(132, 118);
            num_screensaver.Maximum = 65535;
            num_screensaver.Name = "num_screensaver";
            num_screensaver.Size = new Size(68, 20);
            num_screensaver.TabIndex = 75;
            num_screensaver.TextAlign = HorizontalAlignment.Right;
            num_screensaver.Value = 65535;
            num_screensaver.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_percent
            lbl_percent.AutoSize = true;
            lbl_percent.Location = new Point(200, 165);
            lbl_percent.Name = "lbl_percent";
            lbl_percent.Size = new Size(15, 13);
            lbl_percent.TabIndex = 74;
            lbl_percent.Text = "%";
            // num_dim_lvl
            num_dim_lvl.Location = new Point(161, 163);
            num_dim_lvl.Name = "num_dim_lvl";
            num_dim_lvl.Size = new Size(39, 20);
            num_dim_lvl.TabIndex = 73;
            num_dim_lvl.TextAlign = HorizontalAlignment.Right;
            num_dim_lvl.Value = 100;
            num_dim_lvl.ValueChanged += new EventHandler(txt_TextChanged);
            // lbl_auf
            lbl_auf.AutoSize = true;
            lbl_auf.Location = new Point(133, 165);
            lbl_auf.Name = "lbl_auf";
            lbl_auf.Size = new Size(22, 13);
            lbl_auf.TabIndex = 72;
            lbl_auf.Text = "auf";
            // lbl_brightness
            lbl_brightness.AutoSize = true;
            lbl_brightness.Location = new Point(6, 145);
            lbl_brightness.Name = "lbl_brightness";
            lbl_brightness.Size = new Size(82, 13);
            lbl_brightness.TabIndex = 71;
            lbl_brightness.Text = "Helligkeit regeln";
            // lbl_after
            lbl_after.AutoSize = true;
            lbl_after.Location = new Point(6, 165);
            lbl_after.Name = "lbl_after";
            lbl_after.Size = new Size(31, 13);
            lbl_after.TabIndex = 70;
            lbl_after.Text = "nach";
            // num_dim_time
            num_dim_time.Location = new Point(39, 163);
            num_dim_time.Maximum = 65535;
            num_dim_time.Name = "num_dim_time";
            num_dim_time.Size = new Size(50, 20);
            num_dim_time.TabIndex = 69;
            num_dim_time.TextAlign = HorizontalAlignment.Right;
            num_dim_time.Value = 65535;
            num_dim_time.ValueChanged += new EventHandler(txt_TextChanged);
            // tabConnection
            tabConnection.Controls.Add(check_sps_lock);
            tabConnection.Controls.Add(check_sps3);
            tabConnection.Controls.Add(check_sps2);
            tabConnection.Controls.Add(check_sps1);
            tabConnection.Controls.Add(btn_enip);
            tabConnection.Controls.Add(check_service);
            tabConnection.Controls.Add(txt_sps3_port_acycl);
            tabConnection.Controls.Add(lbl_sps3_port_acycl);
            tabConnection.Controls.Add(txt_sps3_port_cycl);
            tabConnection.Controls.Add(txt_sps3_ip);
            tabConnection.Controls.Add(lbl_sps3_port_cycl);
            tabConnection.Controls.Add(txt_sps2_port_acycl);
            tabConnection.Controls.Add(lbl_sps2_port_acycl);
            tabConnection.Controls.Add(txt_sps2_port_cycl);
            tabConnection.Controls.Add(txt_sps2_ip);
            tabConnection.Controls.Add(lbl_sps2_port_cycl);
            tabConnection.Controls.Add(txt_sps1_port_acycl);
            tabConnection.Controls.Add(lbl_sps1_port_acycl);
            tabConnection.Controls.Add(txt_sps1_port_cycl);
            tabConnection.Controls.Add(txt_sps1_ip);
            tabConnection.Controls.Add(lbl_sps1_port_cycl);
            tabConnection.Controls.Add(txt_port_acycl);
            tabConnection.Controls.Add(lbl_service_port_acycl);
            tabConnection.Controls.Add(check_ams_to_service);
            tabConnection.Controls.Add(txt_port_cycl);
            tabConnection.Controls.Add(txt_service_ip);
            tabConnection.Controls.Add(lbl_service_port_zykl);
            tabConnection.Controls.Add(txt_port_wcf);
            tabConnection.Controls.Add(txt_ip_wcf);
            tabConnection.Controls.Add(lbl_AmsNetId);
            tabConnection.Controls.Add(lbl_port_wcf);
            tabConnection.Controls.Add(rb_ads_wcf);
            tabConnection.Controls.Add(rb_ads);
            tabConnection.Controls.Add(txt_port_ads);
            tabConnection.Controls.Add(txt_amsNetId);
            tabConnection.Controls.Add(lbl_ip);
            tabConnection.Controls.Add(lbl_port);
            tabConnection.Location = new Point(4, 22);
            tabConnection.Name = "tabConnection";
            tabConnection.Padding = new Padding(3);
            tabConnection.Size = new Size(825, 211);
            tabConnection.TabIndex = 2;
            tabConnection.Text = "Verbindung";
            tabConnection.UseVisualStyleBackColor = true;
            // check_sps_lock
            check_sps_lock.AutoSize = true;
            check_sps_lock.Location = new Point(32, 184);
            check_sps_lock.Name = "check_sps_lock";
            check_sps_lock.Size = new Size(100, 17);
            check_sps_lock.TabIndex = 71;
            check_sps_lock.Text = "Befehle sperren";
            check_sps_lock.UseVisualStyleBackColor = true;
            check_sps_lock.CheckedChanged += new EventHandler(sps_block_changed);
            // check_sps3
            check_sps3.AutoSize = true;
            check_sps3.Location = new Point(32, 153);
            check_sps3.Name = "check_sps3";
            check_sps3.Size = new Size(75, 17);
            check_sps3.TabIndex = 68;
            check_sps3.Text = "SPS 3 - IP";
            check_sps3.UseVisualStyleBackColor = true;
            check_sps3.CheckedChanged += new EventHandler(check_ip_CheckedChanged);
            // check_sps2
            check_sps2.AutoSize = true;
            check_sps2.Location = new Point(32, 129);
            check_sps2.Name = "check_sps2";
            check_sps2.Size = new Size(75, 17);
            check_sps2.TabIndex = 67;
            check_sps2.Text = "SPS 2 - IP";
            check_sps2.UseVisualStyleBackColor = true;
            check_sps2.CheckedChanged += new EventHandler(check_ip_CheckedChanged);
            // check_sps1
            check_sps1.AutoSize = true;
            check_sps1.Location = new Point(32, 102);
            check_sps1.Name = "check_sps1";
            check_sps1.Size = new Size(75, 17);
            check_sps1.TabIndex = 66;
            check_sps1.Text = "SPS 1 - IP";
            check_sps1.UseVisualStyleBackColor = true;
            check_sps1.CheckedChanged += new EventHandler(check_ip_CheckedChanged);
            // btn_enip
            btn_enip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_enip.Image = Resources.wrench_icon_24;
            btn_enip.Location = new Point(632, 139);
            btn_enip.Name = "btn_enip";
            btn_enip.Size = new Size(100, 32);
            btn_enip.TabIndex = 53;
            btn_enip.Text = "EtherNet/IP";
            btn_enip.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_enip.UseVisualStyleBackColor = true;
            btn_enip.Click += new EventHandler(btn_enip_Click);
            // check_service
            check_service.AutoSize = true;
            check_service.Location = new Point(32, 76);
            check_service.Name = "check_service";
            check_service.Size = new Size(75, 17);
            check_service.TabIndex = 65;
            check_service.Text = "Service IP";
            check_service.UseVisualStyleBackColor = true;
            check_service.CheckedChanged += new EventHandler(check_ip_CheckedChanged);
            // txt_sps3_port_acycl
            txt_sps3_port_acycl.BorderStyle = BorderStyle.FixedSingle;
            txt_sps3_port_acycl.Enabled = false;
            txt_sps3_port_acycl.Location = new Point(467, 152);
            txt_sps3_port_acycl.Name = "txt_sps3_port_acycl";
            txt_sps3_port_acycl.Size = new Size(88, 20);
            txt_sps3_port_acycl.TabIndex = 63;
            txt_sps3_port_acycl.Text = "2510";
            txt_sps3_port_acycl.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_sps3_port_acycl
            lbl_sps3_port_acycl.AutoSize = true;
            lbl_sps3_port_acycl.Location = new Point(405, 154);
            lbl_sps3_port_acycl.Name = "lbl_sps3_port_acycl";
            lbl_sps3_port_acycl.Size = new Size(62, 13);
            lbl_sps3_port_acycl.TabIndex = 64;
            lbl_sps3_port_acycl.Text = "Port (azykl.)";
            // txt_sps3_port_cycl
            txt_sps3_port_cycl.BorderStyle = BorderStyle.FixedSingle;
            txt_sps3_port_cycl.Enabled = false;
            txt_sps3_port_cycl.Location = new Point(308, 151);
            txt_sps3_port_cycl.Name = "txt_sps3_port_cycl";
            txt_sps3_port_cycl.Size = new Size(88, 20);
            txt_sps3_port_cycl.TabIndex = 60;
            txt_sps3_port_cycl.Text = "2500";
            txt_sps3_port_cycl.TextChanged += new EventHandler(txt_TextChanged);
            // txt_sps3_ip
            txt_sps3_ip.BorderStyle = BorderStyle.FixedSingle;
            txt_sps3_ip.Enabled = false;
            txt_sps3_ip.Location = new Point(116, 152);
            txt_sps3_ip.Name = "txt_sps3_ip";
            txt_sps3_ip.Size = new Size(126, 20);
            txt_sps3_ip.TabIndex = 59;
            txt_sps3_ip.Text = "172.24.1.116";
            txt_sps3_ip.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_sps3_port_cycl
            lbl_sps3_port_cycl.AutoSize = true;
            lbl_sps3_port_cycl.Location = new Point(248, 154);
            lbl_sps3_port_cycl.Name = "lbl_sps3_port_cycl";
            lbl_sps3_port_cycl.Size = new Size(56, 13);
            lbl_sps3_port_cycl.TabIndex = 61;
            lbl_sps3_port_cycl.Text = "Port (zykl.)";
            // txt_sps2_port_acycl
            txt_sps2_port_acycl.BorderStyle = BorderStyle.FixedSingle;
            txt_sps2_port_acycl.Enabled = false;
            txt_sps2_port_acycl.Location = new Point(467, 126);
            txt_sps2_port_acycl.Name = "txt_sps2_port_acycl";
            txt_sps2_port_acycl.Size = new Size(88, 20);
            txt_sps2_port_acycl.TabIndex = 57;
            txt_sps2_port_acycl.Text = "2510";
            txt_sps2_port_acycl.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_sps2_port_acycl
            lbl_sps2_port_acycl.AutoSize = true;
            lbl_sps2_port_acycl.Location = new Point(405, 128);
            lbl_sps2_port_acycl.Name = "lbl_sps2_port_acycl";
            lbl_sps2_port_acycl.Size = new Size(62, 13);
            lbl_sps2_port_acycl.TabIndex = 58;
            lbl_sps2_port_acycl.Text = "Port (azykl.)";
            // txt_sps2_port_cycl
            txt_sps2_port_cycl.BorderStyle = BorderStyle.FixedSingle;
            txt_sps2_port_cycl.Enabled = false;
            txt_sps2_port_cycl.Location = new Point(308, 126);
            txt_sps2_port_cycl.Name = "txt_sps2_port_cycl";
            txt_sps2_port_cycl.Size = new Size(88, 20);
            txt_sps2_port_cycl.TabIndex = 54;
            txt_sps2_port_cycl.Text = "2500";
            txt_sps2_port_cycl.TextChanged += new EventHandler(txt_TextChanged);
            // txt_sps2_ip
            txt_sps2_ip.BorderStyle = BorderStyle.FixedSingle;
            txt_sps2_ip.Enabled = false;
            txt_sps2_ip.Location = new Point(116, 126);
            txt_sps2_ip.Name = "txt_sps2_ip";
            txt_sps2_ip.Size = new Size(126, 20);
            txt_sps2_ip.TabIndex = 53;
            txt_sps2_ip.Text = "172.24.1.116";
            txt_sps2_ip.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_sps2_port_cycl
            lbl_sps2_port_cycl.AutoSize = true;
            lbl_sps2_port_cycl.Location = new Point(248, 128);
            lbl_sps2_port_cycl.Name = "lbl_sps2_port_cycl";
            lbl_sps2_port_cycl.Size = new Size(56, 13);
            lbl_sps2_port_cycl.TabIndex = 55;
            lbl_sps2_port_cycl.Text = "Port (zykl.)";
            // txt_sps1_port_acycl
            txt_sps1_port_acycl.BorderStyle = BorderStyle.FixedSingle;
            txt_sps1_port_acycl.Enabled = false;
            txt_sps1_port_acycl.Location = new Point(467, 101);
            txt_sps1_port_acycl.Name = "txt_sps1_port_acycl";
            txt_sps1_port_acycl.Size = new Size(88, 20);
            txt_sps1_port_acycl.TabIndex = 51;
            txt_sps1_port_acycl.Text = "2510";
            txt_sps1_port_acycl.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_sps1_port_acycl
            lbl_sps1_port_acycl.AutoSize = true;
            lbl_sps1_port_acycl.Location = new Point(405, 103);
            lbl_sps1_port_acycl.Name = "lbl_sps1_port_acycl";
            lbl_sps1_port_acycl.Size = new Size(62, 13);
            lbl_sps1_port_acycl.TabIndex = 52;
            lbl_sps1_port_acycl.Text = "Port (azykl.)";
            // txt_sps1_port_cycl
            txt_sps1_port_cycl.BorderStyle = BorderStyle.FixedSingle;
            txt_sps1_port_cycl.Enabled = false;
            txt_sps1_port_cycl.Location = new Point(308, 101);
            txt_sps1_port_cycl.Name = "txt_sps1_port_cycl";
            txt_sps1_port_cycl.Size = new Size(88, 20);
            txt_sps1_port_cycl.TabIndex = 48;
            txt_sps1_port_cycl.Text = "2500";
            txt_sps1_port_cycl.TextChanged += new EventHandler(txt_TextChanged);
            // txt_sps1_ip
            txt_sps1_ip.BorderStyle = BorderStyle.FixedSingle;
            txt_sps1_ip.Enabled = false;
            txt_sps1_ip.Location = new Point(116, 101);
            txt_sps1_ip.Name = "txt_sps1_ip";
            txt_sps1_ip.Size = new Size(126, 20);
            txt_sps1_ip.TabIndex = 47;
            txt_sps1_ip.Text = "172.24.1.116";
            txt_sps1_ip.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_sps1_port_cycl
            lbl_sps1_port_cycl.AutoSize = true;
            lbl_sps1_port_cycl.Location = new Point(248, 103);
            lbl_sps1_port_cycl.Name = "lbl_sps1_port_cycl";
            lbl_sps1_port_cycl.Size = new Size(56, 13);
            lbl_sps1_port_cycl.TabIndex = 49;
            lbl_sps1_port_cycl.Text = "Port (zykl.)";
            // txt_port_acycl
            txt_port_acycl.BorderStyle = BorderStyle.FixedSingle;
            txt_port_acycl.Enabled = false;
            txt_port_acycl.Location = new Point(467, 75);
            txt_port_acycl.Name = "txt_port_acycl";
            txt_port_acycl.Size = new Size(88, 20);
            txt_port_acycl.TabIndex = 45;
            txt_port_acycl.Text = "2510";
            txt_port_acycl.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_service_port_acycl
            lbl_service_port_acycl.AutoSize = true;
            lbl_service_port_acycl.Location = new Point(405, 77);
            lbl_service_port_acycl.Name = "lbl_service_port_acycl";
            lbl_service_port_acycl.Size = new Size(62, 13);
            lbl_service_port_acycl.TabIndex = 46;
            lbl_service_port_acycl.Text = "Port (azykl.)";
            // check_ams_to_service
            check_ams_to_service.AutoSize = true;
            check_ams_to_service.Location = new Point(566, 76);
            check_ams_to_service.Name = "check_ams_to_service";
            check_ams_to_service.Size = new Size(119, 17);
            check_ams_to_service.TabIndex = 44;
            check_ams_to_service.Text = "Service IP wie ADS";
            check_ams_to_service.UseVisualStyleBackColor = true;
            check_ams_to_service.CheckedChanged += new EventHandler(check_ams_to_service_CheckedChanged);
            // txt_port_cycl
            txt_port_cycl.BorderStyle = BorderStyle.FixedSingle;
            txt_port_cycl.Enabled = false;
            txt_port_cycl.Location = new Point(308, 75);
            txt_port_cycl.Name = "txt_port_cycl";
            txt_port_cycl.Size = new Size(88, 20);
            txt_port_cycl.TabIndex = 41;
            txt_port_cycl.Text = "2500";
            txt_port_cycl.TextChanged += new EventHandler(txt_TextChanged);
            // txt_service_ip
            txt_service_ip.BorderStyle = BorderStyle.FixedSingle;
            txt_service_ip.Location = new Point(116, 75);
            txt_service_ip.Name = "txt_service_ip";
            txt_service_ip.ReadOnly = true;
            txt_service_ip.Size = new Size(126, 20);
            txt_service_ip.TabIndex = 40;
            txt_service_ip.Text = "172.24.1.116";
            txt_service_ip.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_service_port_zykl
            lbl_service_port_zykl.AutoSize = true;
            lbl_service_port_zykl.Location = new Point(248, 77);
            lbl_service_port_zykl.Name = "lbl_service_port_zykl";
            lbl_service_port_zykl.Size = new Size(56, 13);
            lbl_service_port_zykl.TabIndex = 42;
            lbl_service_port_zykl.Text = "Port (zykl.)";
            // txt_port_wcf
            txt_port_wcf.BorderStyle = BorderStyle.FixedSingle;
            txt_port_wcf.Location = new Point(308, 38);
            txt_port_wcf.Name = "txt_port_wcf";
            txt_port_wcf.Size = new Size(88, 20);
            txt_port_wcf.TabIndex = 37;
            txt_port_wcf.Visible = false;
            txt_port_wcf.TextChanged += new EventHandler(txt_TextChanged);
            // txt_ip_wcf
            txt_ip_wcf.BorderStyle = BorderStyle.FixedSingle;
            txt_ip_wcf.Location = new Point(116, 38);
            txt_ip_wcf.Name = "txt_ip_wcf";
            txt_ip_wcf.Size = new Size(126, 20);
            txt_ip_wcf.TabIndex = 36;
            txt_ip_wcf.Text = "172.24.1.172";
            txt_ip_wcf.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_AmsNetId
            lbl_AmsNetId.AutoSize = true;
            lbl_AmsNetId.Location = new Point(405, 40);
            lbl_AmsNetId.Name = "lbl_AmsNetId";
            lbl_AmsNetId.Size = new Size(53, 13);
            lbl_AmsNetId.TabIndex = 38;
            lbl_AmsNetId.Text = "AmsNetId";
            lbl_AmsNetId.Visible = false;
            // lbl_port_wcf
            lbl_port_wcf.AutoSize = true;
            lbl_port_wcf.Location = new Point(248, 39);
            lbl_port_wcf.Name = "lbl_port_wcf";
            lbl_port_wcf.Size = new Size(26, 13);
            lbl_port_wcf.TabIndex = 39;
            lbl_port_wcf.Text = "Port";
            lbl_port_wcf.Visible = false;
            // rb_ads_wcf
            rb_ads_wcf.AutoSize = true;
            rb_ads_wcf.Checked = true;
            rb_ads_wcf.Location = new Point(32, 16);
            rb_ads_wcf.Name = "rb_ads_wcf";
            rb_ads_wcf.Size = new Size(194, 17);
            rb_ads_wcf.TabIndex = 35;
            rb_ads_wcf.TabStop = true;
            rb_ads_wcf.Text = "Verbindung über ADS WCF Service";
            rb_ads_wcf.UseVisualStyleBackColor = true;
            rb_ads_wcf.CheckedChanged += new EventHandler(rb_changed);
            // rb_ads
            rb_ads.AutoSize = true;
            rb_ads.Location = new Point(406, 17);
            rb_ads.Name = "rb_ads";
            rb_ads.Size = new Size(163, 17);
            rb_ads.TabIndex = 34;
            rb_ads.Text = "Verbindung über ADS-Router";
            rb_ads.UseVisualStyleBackColor = true;
            rb_ads.Visible = false;
            rb_ads.CheckedChanged += new EventHandler(rb_changed);
            // txt_port_ads
            txt_port_ads.BorderStyle = BorderStyle.FixedSingle;
            txt_port_ads.Location = new Point(644, 38);
            txt_port_ads.Name = "txt_port_ads";
            txt_port_ads.Size = new Size(88, 20);
            txt_port_ads.TabIndex = 31;
            txt_port_ads.Visible = false;
            txt_port_ads.TextChanged += new EventHandler(txt_TextChanged);
            // txt_amsNetId
            txt_amsNetId.BorderStyle = BorderStyle.FixedSingle;
            txt_amsNetId.Location = new Point(467, 38);
            txt_amsNetId.Name = "txt_amsNetId";
            txt_amsNetId.Size = new Size(126, 20);
            txt_amsNetId.TabIndex = 30;
            txt_amsNetId.Text = "127.255.255.255.1.1";
            txt_amsNetId.Visible = false;
            txt_amsNetId.TextChanged += new EventHandler(txt_TextChanged);
            // lbl_ip
            lbl_ip.AutoSize = true;
            lbl_ip.Location = new Point(31, 40);
            lbl_ip.Name = "lbl_ip";
            lbl_ip.Size = new Size(58, 13);
            lbl_ip.TabIndex = 32;
            lbl_ip.Text = "IP Adresse";
            // lbl_port
            lbl_port.AutoSize = true;
            lbl_port.Location = new Point(596, 40);
            lbl_port.Name = "lbl_port";
            lbl_port.Size = new Size(26, 13);
            lbl_port.TabIndex = 33;
            lbl_port.Text = "Port";
            lbl_port.Visible = false;
            // grp_grid
            grp_grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grp_grid.Controls.Add(gridTables);
            grp_grid.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            grp_grid.Location = new Point(0, 241);
            grp_grid.Name = "grp_grid";
            grp_grid.Size = new Size(963, 418);
            grp_grid.TabIndex = 6;
            grp_grid.TabStop = false;
            grp_grid.Text = "Tabellen Konfiguration";
            // gridTables
            gridTables.AllowUserToAddRows = false;
            gridTables.AllowUserToDeleteRows = false;
            gridTables.AllowUserToOrderColumns = true;
            gridTables.AllowUserToResizeColumns = false;
            gridTables.AllowUserToResizeRows = false;
            gridTables.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridTables.AutoGenerateColumns = false;
            gridTables.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            gridTables.Columns.AddRange(new DataGridViewColumn[] { grid_tab_id, grid_name, grid_mode, grid_systemtable, grid_show, grid_bytes, grid_count, grid_bytes1, grid_bytes2, grid_bytes3, grid_bytes4, grid_bytes5, grid_bytes6, grid_bytes7, grid_bytes8, grid_bytes9, grid_bytes10, grid_swap, grid_ref });
            gridTables.DataSource = tabledefsBindingSource;
            gridTables.Location = new Point(3, 19);
            gridTables.Name = "gridTables";
            gridTables.RowHeadersVisible = false;
            gridTables.ScrollBars = ScrollBars.Vertical;
            gridTables.Size = new Size(957, 396);
            gridTables.TabIndex = 11;
            gridTables.TabStop = false;
            gridTables.CellClick += new DataGridViewCellEventHandler(gridTables_CellClick);
            gridTables.CellEndEdit += new DataGridViewCellEventHandler(gridTables_CellEndEdit);
            gridTables.CellMouseEnter += new DataGridViewCellEventHandler(gridTables_CellMouseEnter);
            gridTables.CellPainting += new DataGridViewCellPaintingEventHandler(gridTables_CellPainting);
            gridTables.RowsAdded += new DataGridViewRowsAddedEventHandler(gridTables_RowsAdded);
            // grid_tab_id
            grid_tab_id.DataPropertyName = "tab_id";
            grid_tab_id.HeaderText = "Nr.";
            grid_tab_id.Name = "grid_tab_id";
            grid_tab_id.ReadOnly = true;
            grid_tab_id.ToolTipText = "Nummer";
            grid_tab_id.Width = 40;
            // grid_name
            grid_name.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            grid_name.DataPropertyName = "name";
            grid_name.HeaderText = "Name";
            grid_name.Name = "grid_name";
            grid_name.ToolTipText = "Bezeichnung";
            // grid_mode
            grid_mode.DataPropertyName = "mode";
            grid_mode.HeaderText = "Modus";
            grid_mode.Name = "grid_mode";
            grid_mode.Resizable = DataGridViewTriState.True;
            grid_mode.SortMode = DataGridViewColumnSortMode.Automatic;
            // grid_systemtable
            grid_systemtable.DataPropertyName = "systemtable";
            grid_systemtable.HeaderText = "Systemtabelle";
            grid_systemtable.Name = "grid_systemtable";
            grid_systemtable.Width = 75;
            // grid_show
            grid_show.DataPropertyName = "show";
            grid_show.HeaderText = "Anzeigen";
            grid_show.Name = "grid_show";
            grid_show.ToolTipText = "Tabelle als Tab Anzeigen";
            grid_show.Width = 75;
            // grid_bytes
            grid_bytes.HeaderText = "Bytes";
            grid_bytes.Name = "grid_bytes";
            grid_bytes.ReadOnly = true;
            grid_bytes.ToolTipText = "Länge der Tabelle in Bytes ";
            grid_bytes.Width = 50;
            // grid_count
            grid_count.DataPropertyName = "count";
            grid_count.HeaderText = "Anzahl";
            grid_count.Name = "grid_count";
            grid_count.ToolTipText = "Anzahl der Indexe";
            grid_count.Width = 50;
            // grid_bytes1
            grid_bytes1.DataPropertyName = "bytes1";
            grid_bytes1.HeaderText = "B1";
            grid_bytes1.Name = "grid_bytes1";
            grid_bytes1.ToolTipText = "Datentyp";
            grid_bytes1.Width = 30;
            // grid_bytes2
            grid_bytes2.DataPropertyName = "bytes2";
            grid_bytes2.HeaderText = "B2";
            grid_bytes2.Name = "grid_bytes2";
            grid_bytes2.ToolTipText = "Datentyp";
            grid_bytes2.Width = 30;
            // grid_bytes3
            grid_bytes3.DataPropertyName = "bytes3";
            grid_bytes3.HeaderText = "B3";
            grid_bytes3.Name = "grid_bytes3";
            grid_bytes3.ToolTipText = "Datentyp";
            grid_bytes3.Width = 30;
            // grid_bytes4
            grid_bytes4.DataPropertyName = "bytes4";
            grid_bytes4.HeaderText = "B4";
            grid_bytes4.Name = "grid_bytes4";
            grid_bytes4.ToolTipText = "Datentyp";
            grid_bytes4.Width = 30;
            // grid_bytes5
            grid_bytes5.DataPropertyName = "bytes5";
            grid_bytes5.HeaderText = "B5";
            grid_bytes5.Name = "grid_bytes5";
            grid_bytes5.ToolTipText = "Datentyp";
            grid_bytes5.Width = 30;
            // grid_bytes6
            grid_bytes6.DataPropertyName = "bytes6";
            grid_bytes6.HeaderText = "B6";
            grid_bytes6.Name = "grid_bytes6";
            grid_bytes6.ToolTipText = "Datentyp";
            grid_bytes6.Width = 30;
            // grid_bytes7
            grid_bytes7.DataPropertyName = "bytes7";
            grid_bytes7.HeaderText = "B7";
            grid_bytes7.Name = "grid_bytes7";
            grid_bytes7.ToolTipText = "Datentyp";
            grid_bytes7.Width = 30;
            // grid_bytes8
            grid_bytes8.DataPropertyName = "bytes8";
            grid_bytes8.HeaderText = "B8";
            grid_bytes8.Name = "grid_bytes8";
            grid_bytes8.ToolTipText = "Datentyp";
            grid_bytes8.Width = 30;
            // grid_bytes9
            grid_bytes9.DataPropertyName = "bytes9";
            grid_bytes9.HeaderText = "B9";
            grid_bytes9.Name = "grid_bytes9";
            grid_bytes9.ToolTipText = "Datentyp";
            grid_bytes9.Width = 30;
            // grid_bytes10
            grid_bytes10.DataPropertyName = "bytes10";
            grid_bytes10.HeaderText = "B10";
            grid_bytes10.Name = "grid_bytes10";
            grid_bytes10.ToolTipText = "Datentyp";
            grid_bytes10.Width = 30;
            // grid_swap
            grid_swap.DataPropertyName = "swap";
            grid_swap.HeaderText = "H/L";
            grid_swap.Name = "grid_swap";
            grid_swap.Width = 40;
            // grid_ref
            grid_ref.DataPropertyName = "ref_column";
            grid_ref.HeaderText = "Referenz";
            grid_ref.Name = "grid_ref";
            grid_ref.Width = 60;
            // tabledefsBindingSource
            tabledefsBindingSource.DataMember = "table_defs";
            tabledefsBindingSource.DataSource = dS;
            tabledefsBindingSource.Filter = "";
            // dS
            dS.DataSetName = "DS";
            dS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // btn_ok
            btn_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_ok.Image = Resources.checkmark_icon_24;
            btn_ok.Location = new Point(851, 25);
            btn_ok.Name = "btn_ok";
            btn_ok.Size = new Size(100, 32);
            btn_ok.TabIndex = 1;
            btn_ok.Text = "OK";
            btn_ok.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_ok.UseVisualStyleBackColor = true;
            btn_ok.Click += new EventHandler(btn_ok_Click);
            // btn_para_export
            btn_para_export.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_para_export.Image = Resources.import_icon_24;
            btn_para_export.Location = new Point(851, 117);
            btn_para_export.Name = "btn_para_export";
            btn_para_export.Size = new Size(100, 32);
            btn_para_export.TabIndex = 61;
            btn_para_export.Text = "zur MCU";
            btn_para_export.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_para_export.UseVisualStyleBackColor = true;
            btn_para_export.Visible = false;
            // btn_para_import
            btn_para_import.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_para_import.Image = Resources.export_icon_24;
            btn_para_import.Location = new Point(851, 197);
            btn_para_import.Name = "btn_para_import";
            btn_para_import.Size = new Size(100, 32);
            btn_para_import.TabIndex = 53;
            btn_para_import.Text = "von MCU";
            btn_para_import.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_para_import.UseVisualStyleBackColor = true;
            btn_para_import.Visible = false;
            btn_para_import.Click += new EventHandler(btn_para_import_Click);
            // btn_cancel
            btn_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btn_cancel.Image = Resources.cancel_icon_24;
            btn_cancel.Location = new Point(851, 63);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.Size = new Size(100, 32);
            btn_cancel.TabIndex = 51;
            btn_cancel.Text = "Abbrechen";
            btn_cancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            btn_cancel.UseVisualStyleBackColor = true;
            btn_cancel.Click += new EventHandler(btn_cancel_Click);
            // lbl_ref
            lbl_ref.Location = new Point(762, 166);
            lbl_ref.Name = "lbl_ref";
            lbl_ref.Size = new Size(60, 22);
            lbl_ref.TabIndex = 52;
            lbl_ref.Text = "Referenz-Spalten\r\n1 - Abstand\r\n2 - Index Achse 2\r\n3 - Index Achse 3\r\n4 - Geschw. Achse 1\r\n5 - Geschw. Achse 2\r\n6 - Geschw. Achse 3";
            lbl_ref.TextAlign = ContentAlignment.MiddleLeft;
            // context_bytes
            context_bytes.Items.AddRange(new ToolStripItem[] { menu_s4, menu_s3, menu_s2, menu_s1, menu_u1, menu_u2, menu_u3, menu_u4, menu_0 });
            context_bytes.Name = "context_bytes";
            context_bytes.Size = new Size(188, 202);
            // menu_s4
            menu_s4.Name = "menu_s4";
            menu_s4.Size = new Size(187, 22);
            menu_s4.Text = "-4 = Signed 4 bytes";
            menu_s4.Click += new EventHandler(menu_us_Click);
            // menu_s3
            menu_s3.Name = "menu_s3";
            menu_s3.Size = new Size(187, 22);
            menu_s3.Text = "-3 = Signed 3 bytes";
            menu_s3.Click += new EventHandler(menu_us_Click);
            // menu_s2
            menu_s2.Name = "menu_s2";
            menu_s2.Size = new Size(187, 22);
            menu_s2.Text = "-2 = Signed 2 bytes";
            menu_s2.Click += new EventHandler(menu_us_Click);
            // menu_s1
            menu_s1.Name = "menu_s1";
            menu_s1.Size = new Size(187, 22);
            menu_s1.Text = "-1 = Signed 1 byte";
            menu_s1.Click += new EventHandler(menu_us_Click);
            // menu_u1
            menu_u1.Name = "menu_u1";
            menu_u1.Size = new Size(187, 22);
            menu_u1.Text = " 1 = Unsigned 1 byte";
            menu_u1.Click += new EventHandler(menu_us_Click);
            // menu_u2
            menu_u2.Name = "menu_u2";
            menu_u2.Size = new Size(187, 22);
            menu_u2.Text = " 2 = Unsigned 2 bytes";
            menu_u2.Click += new EventHandler(menu_us_Click);
            // menu_u3
            menu_u3.Name = "menu_u3";
            menu_u3.Size = new Size(187, 22);
            menu_u3.Text = " 3 = Unsigned 3 bytes";
            menu_u3.Click += new EventHandler(menu_us_Click);
            // menu_u4
            menu_u4.Name = "menu_u4";
            menu_u4.Size = new Size(187, 22);
            menu_u4.Text = " 4 = Unsigned 4 bytes";
            menu_u4.Click += new EventHandler(menu_us_Click);
            // menu_0
            menu_0.Name = "menu_0";
            menu_0.Size = new Size(187, 22);
            menu_0.Text = "0 = ohne";
            menu_0.Click += new EventHandler(menu_us_Click);
            // context_referenz
            context_referenz.Items.AddRange(new ToolStripItem[] { context_distance, context_idx_2, context_idx_3, context_speed_1, context_speed_2, context_speed_3, context_idx_none });
            context_referenz.Name = "context_bytes";
            context_referenz.Size = new Size(180, 158);
            // context_distance
            context_distance.Name = "context_distance";
            context_distance.Size = new Size(179, 22);
            context_distance.Text = "1 - Abstand";
            context_distance.Click += new EventHandler(menu_ref_click);
            // context_idx_2
            context_idx_2.Name = "context_idx_2";
            context_idx_2.Size = new Size(179, 22);
            context_idx_2.Text = "2 - Index Achse 2";
            context_idx_2.Click += new EventHandler(menu_ref_click);
            // context_idx_3
            context_idx_3.Name = "context_idx_3";
            context_idx_3.Size = new Size(179, 22);
            context_idx_3.Text = "3 - Index Achse 3";
            context_idx_3.Click += new EventHandler(menu_ref_click);
            // context_speed_1
            context_speed_1.Name = "context_speed_1";
            context_speed_1.Size = new Size(179, 22);
            context_speed_1.Text = "4 - Geschw. Achse 1";
            context_speed_1.Click += new EventHandler(menu_ref_click);
            // context_speed_2
            context_speed_2.Name = "context_speed_2";
            context_speed_2.Size = new Size(179, 22);
            context_speed_2.Text = "5 - Geschw. Achse 2";
            context_speed_2.Click += new EventHandler(menu_ref_click);
            // context_speed_3
            context_speed_3.Name = "context_speed_3";
            context_speed_3.Size = new Size(179, 22);
            context_speed_3.Text = "6 - Geschw. Achse 3";
            context_speed_3.Click += new EventHandler(menu_ref_click);
            // context_idx_none
            context_idx_none.Name = "context_idx_none";
            context_idx_none.Size = new Size(179, 22);
            context_idx_none.Text = "0 - ohne";
            context_idx_none.Click += new EventHandler(menu_ref_click);
            // FormProject
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            ClientSize = new Size(963, 662);
            Controls.Add(panel1);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            Name = "FormProject";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Projekt und Tabellen";
            FormClosing += new FormClosingEventHandler(FormProject_FormClosing);
            Shown += new EventHandler(FormProject_Shown);
            panel1.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabProject.ResumeLayout(false);
            tabProject.PerformLayout();
            ((ISupportInitialize)num_max_search_distance).EndInit();
            ((ISupportInitialize)num_coupling_tolerance).EndInit();
            ((ISupportInitialize)num_bits_olm).EndInit();
            ((ISupportInitialize)num_max_search_depth).EndInit();
            ((ISupportInitialize)num_max_veh_count_per_tcu).EndInit();
            ((ISupportInitialize)num_AnzFzType).EndInit();
            ((ISupportInitialize)num_MinFz).EndInit();
            ((ISupportInitialize)num_MaxFz).EndInit();
            ((ISupportInitialize)num_maxTcu).EndInit();
            ((ISupportInitialize)num_minTcu).EndInit();
            tabMcu.ResumeLayout(false);
            gb_communication.ResumeLayout(false);
            gb_communication.PerformLayout();
            ((ISupportInitialize)num_ext_len_down).EndInit();
            ((ISupportInitialize)num_ext_len_up).EndInit();
            grp_TCU_Fahrzeuge.ResumeLayout(false);
            grp_TCU_Fahrzeuge.PerformLayout();
            ((ISupportInitialize)num_max_lost_pakets).EndInit();
            grp_SPS_MCU.ResumeLayout(false);
            grp_SPS_MCU.PerformLayout();
            ((ISupportInitialize)num_max_connection_timeout).EndInit();
            gb_tcu.ResumeLayout(false);
            gb_tcu.PerformLayout();
            ((ISupportInitialize)num_battery_warning).EndInit();
            ((ISupportInitialize)num_temp_warning).EndInit();
            ((ISupportInitialize)num_backlight).EndInit();
            ((ISupportInitialize)num_screensaver).EndInit();
            ((ISupportInitialize)num_dim_lvl).EndInit();
            ((ISupportInitialize)num_dim_time).EndInit();
            tabConnection.ResumeLayout(false);
            tabConnection.PerformLayout();
            grp_grid.ResumeLayout(false);
            ((ISupportInitialize)gridTables).EndInit();
            ((ISupportInitialize)tabledefsBindingSource).EndInit();
            ((ISupportInitialize)dS).EndInit();
            context_bytes.ResumeLayout(false);
            context_referenz.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
