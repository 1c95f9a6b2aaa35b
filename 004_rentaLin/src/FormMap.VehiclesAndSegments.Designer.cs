using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;	// DLL InterNop
using System.Diagnostics;	//processen
using System.Diagnostics.Eventing.Reader;

using Telegrams = System.Collections.Generic.Dictionary<string, string[]>;
using altadex;
using System.Runtime.CompilerServices;
using SPS_Simu;
using System.Reflection.Emit;
using System.Security.Cryptography;
using System.Security.Policy;

namespace rentaLin
{
    public partial class FormMap : Form
    {
        private void InitializeComponentPart2()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();

            //
            // rb_udp_vehicle
            //
            rb_udp_vehicle.Size = new System.Drawing.Size(86, 17);
            rb_udp_vehicle.TabIndex = 0;
            rb_udp_vehicle.TabStop = true;
            rb_udp_vehicle.Text = "UDP Vehicle";
            rb_udp_vehicle.UseVisualStyleBackColor = true;
            rb_udp_vehicle.Visible = false;
            this.rb_udp_vehicle.CheckedChanged += new System.EventHandler(this.rb_tcp_server_CheckedChanged);

            //
            // rb_tcp_server
            //
            this.rb_tcp_server.AutoSize = true;
            this.rb_tcp_server.Checked = true;
            this.rb_tcp_server.Location = new System.Drawing.Point(11, 18);
            this.rb_tcp_server.Name = "rb_tcp_server";
            this.rb_tcp_server.Size = new System.Drawing.Size(80, 17);
            this.rb_tcp_server.TabIndex = 0;
            this.rb_tcp_server.TabStop = true;
            this.rb_tcp_server.Text = "TCP Server";
            this.rb_tcp_server.UseVisualStyleBackColor = true;
            this.rb_tcp_server.CheckedChanged += new System.EventHandler(this.rb_tcp_server_CheckedChanged);


            grb_virtin_options.Controls.Add(this.txt_automatic_B);
            grb_virtin_options.Controls.Add(this.label12);
            grb_virtin_options.Controls.Add(this.txt_automatic_A);
            grb_virtin_options.Controls.Add(this.label11);
            grb_virtin_options.Controls.Add(this.lbl_automatic_bits);
            grb_virtin_options.Controls.Add(this.label10);
            grb_virtin_options.Controls.Add(this.label9);
            grb_virtin_options.Controls.Add(this.lbl_acceleration);
            grb_virtin_options.Controls.Add(this.num_acceleration);
            grb_virtin_options.Controls.Add(this.lbl_speed_unit);
            grb_virtin_options.Controls.Add(this.lbl_veh_len);
            grb_virtin_options.Controls.Add(this.cb_einheit_geschw);
            grb_virtin_options.Controls.Add(this.num_veh_length);
            grb_virtin_options.Dock = DockStyle.Top;
            grb_virtin_options.Location = new Point(0, 0);
            grb_virtin_options.Name = "grb_virtin_options";
            grb_virtin_options.Size = new Size(417, 76);
            grb_virtin_options.TabIndex = 19;
            grb_virtin_options.TabStop = false;
            grb_virtin_options.Text = "Optionen";

            this.txt_automatic_B.Location = new System.Drawing.Point(353, 45);
            this.txt_automatic_B.Name = "txt_automatic_B";
            this.txt_automatic_B.Size = new System.Drawing.Size(33, 20);
            this.txt_automatic_B.TabIndex = 30;
            this.txt_automatic_B.Text = "0x20";
            this.txt_automatic_B.Visible = false;
            this.txt_automatic_B.TextChanged += new System.EventHandler(this.txt_automatic_status_TextChanged);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(338, 49);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 13);
            this.label12.TabIndex = 29;
            this.label12.Text = "B:";
            this.label12.Visible = false;
            // 
            // txt_automatic_A
            // 
            this.txt_automatic_A.Location = new System.Drawing.Point(287, 45);
            this.txt_automatic_A.Name = "txt_automatic_A";
            this.txt_automatic_A.Size = new System.Drawing.Size(33, 20);
            this.txt_automatic_A.TabIndex = 28;
            this.txt_automatic_A.Text = "0xDE";
            this.txt_automatic_A.Visible = false;
            this.txt_automatic_A.TextChanged += new System.EventHandler(this.txt_automatic_status_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(272, 49);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 13);
            this.label11.TabIndex = 27;
            this.label11.Text = "A:";
            this.label11.Visible = false;
            // 
            // lbl_automatic_bits
            // 
            this.lbl_automatic_bits.AutoSize = true;
            this.lbl_automatic_bits.Location = new System.Drawing.Point(196, 43);
            this.lbl_automatic_bits.Name = "lbl_automatic_bits";
            this.lbl_automatic_bits.Size = new System.Drawing.Size(74, 26);
            this.lbl_automatic_bits.TabIndex = 26;
            this.lbl_automatic_bits.Text = "Automatische \r\nStatus-Bits";
            this.lbl_automatic_bits.Visible = false;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(160, 47);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(23, 13);
            this.label10.TabIndex = 25;
            this.label10.Text = "mm";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(161, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(23, 13);
            this.label9.TabIndex = 24;
            this.label9.Text = "mm";
            // 
            // lbl_acceleration
            // 
            this.lbl_acceleration.AutoSize = true;
            this.lbl_acceleration.Location = new System.Drawing.Point(6, 47);
            this.lbl_acceleration.Name = "lbl_acceleration";
            this.lbl_acceleration.Size = new System.Drawing.Size(82, 13);
            this.lbl_acceleration.TabIndex = 21;
            this.lbl_acceleration.Text = "Verzögerung ab";
            // 
            // num_acceleration
            // 
            this.num_acceleration.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_acceleration.Location = new System.Drawing.Point(98, 45);
            this.num_acceleration.Maximum = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.num_acceleration.Name = "num_acceleration";
            this.num_acceleration.Size = new System.Drawing.Size(57, 20);
            this.num_acceleration.TabIndex = 20;
            this.num_acceleration.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_acceleration.ValueChanged += new System.EventHandler(this.num_acceleration_ValueChanged);
            // 
            // lbl_speed_unit
            // 
            this.lbl_speed_unit.AutoSize = true;
            this.lbl_speed_unit.Location = new System.Drawing.Point(196, 13);
            this.lbl_speed_unit.Name = "lbl_speed_unit";
            this.lbl_speed_unit.Size = new System.Drawing.Size(85, 26);
            this.lbl_speed_unit.TabIndex = 19;
            this.lbl_speed_unit.Text = "Einheit\r\nGeschwindigkeit";
            // 
            // lbl_veh_len
            // 
            this.lbl_veh_len.AutoSize = true;
            this.lbl_veh_len.Location = new System.Drawing.Point(6, 21);
            this.lbl_veh_len.Name = "lbl_veh_len";
            this.lbl_veh_len.Size = new System.Drawing.Size(77, 13);
            this.lbl_veh_len.TabIndex = 18;
            this.lbl_veh_len.Text = "Fahrzeuglänge";
            // 
            // cb_einheit_geschw
            // 
            this.cb_einheit_geschw.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_einheit_geschw.FormattingEnabled = true;
            this.cb_einheit_geschw.Items.AddRange(new object[] {
            "cm/min",
            "mm/min",
            "mm/sec"});
            this.cb_einheit_geschw.Location = new System.Drawing.Point(287, 18);
            this.cb_einheit_geschw.Name = "cb_einheit_geschw";
            this.cb_einheit_geschw.Size = new System.Drawing.Size(99, 21);
            this.cb_einheit_geschw.TabIndex = 17;
            this.cb_einheit_geschw.SelectedIndexChanged += new System.EventHandler(this.cb_einheit_geschw_SelectedIndexChanged);
            // 
            // num_veh_length
            // 
            this.num_veh_length.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.num_veh_length.Location = new System.Drawing.Point(98, 19);
            this.num_veh_length.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.num_veh_length.Name = "num_veh_length";
            this.num_veh_length.Size = new System.Drawing.Size(57, 20);
            this.num_veh_length.TabIndex = 16;
            this.num_veh_length.Value = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_veh_length.ValueChanged += new System.EventHandler(this.num_veh_length_ValueChanged);

            panel_virtin_footer.Controls.Add(this.btn_virtin_start);
            panel_virtin_footer.Controls.Add(this.btn_virtin_deactivate);
            panel_virtin_footer.Controls.Add(this.btn_virtin_stopp);

            panel_virtin_footer.Dock = DockStyle.Bottom;
            panel_virtin_footer.Location = new Point(0, 405);
            panel_virtin_footer.Name = "panel_virtin_footer";
            panel_virtin_footer.Size = new Size(417, 50);
            panel_virtin_footer.TabIndex = 23;

            this.btn_virtin_start.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_virtin_start.Location = new System.Drawing.Point(257, 20);
            this.btn_virtin_start.Name = "btn_virtin_start";
            this.btn_virtin_start.Size = new System.Drawing.Size(70, 23);
            this.btn_virtin_start.TabIndex = 4;
            this.btn_virtin_start.Text = "Start";
            this.btn_virtin_start.UseVisualStyleBackColor = true;
            this.btn_virtin_start.Click += new System.EventHandler(this.menu_virtin_start_Click);
            // 
            // btn_virtin_deactivate
            // 
            this.btn_virtin_deactivate.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_virtin_deactivate.Location = new System.Drawing.Point(11, 19);
            this.btn_virtin_deactivate.Name = "btn_virtin_deactivate";
            this.btn_virtin_deactivate.Size = new System.Drawing.Size(83, 23);
            this.btn_virtin_deactivate.TabIndex = 3;
            this.btn_virtin_deactivate.Text = "Deaktivieren";
            this.btn_virtin_deactivate.UseVisualStyleBackColor = true;
            this.btn_virtin_deactivate.Click += new System.EventHandler(this.btn_virtin_deactivate_Click);
            // 
            // btn_virtin_stopp
            // 
            this.btn_virtin_stopp.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.btn_virtin_stopp.Enabled = false;
            this.btn_virtin_stopp.Location = new System.Drawing.Point(342, 19);
            this.btn_virtin_stopp.Name = "btn_virtin_stopp";
            this.btn_virtin_stopp.Size = new System.Drawing.Size(70, 23);
            this.btn_virtin_stopp.TabIndex = 3;
            this.btn_virtin_stopp.Text = "Stopp";
            this.btn_virtin_stopp.UseVisualStyleBackColor = true;
            this.btn_virtin_stopp.Click += new System.EventHandler(this.menu_virtin_stop_Click);
            // 
            // panel2
            // 
            this.panel2.Dock = DockStyle.Top;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(417, 22);
            this.panel2.TabIndex = 22;
            // 
            // panel_fz
            // 
            this.panel_fz.AutoCollapseDelay = -1;
            this.panel_fz.BackColor = System.Drawing.Color.FromArgb(89, 255, 159);
            this.panel_fz.Controls.Add(this.grid_veh);
            this.panel_fz.EnableHeaderMenu = true;
            this.panel_fz.ExpandAnimationSpeed = altadex.AnimationSpeed.Immediate;
            this.panel_fz.Expanded = true;
            this.panel_fz.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_fz.HeaderHeight = 20;
            this.panel_fz.HeaderIconNormal = null;
            this.panel_fz.HeaderIconOver = null;
            this.panel_fz.HeaderText = "(F6) - Fahrzeugliste";
            this.panel_fz.HomeLocation = new System.Drawing.Point(270, 33);
            this.panel_fz.HotTrackStyle = altadex.HotTrackStyle.Color;
            this.panel_fz.Location = new System.Drawing.Point(270, 33);
            this.panel_fz.ManageControls = false;
            this.panel_fz.MinSize = new System.Drawing.Size(50, 50);
            this.panel_fz.Moveable = true;
            this.panel_fz.Name = "panel_fz";
            this.panel_fz.Resizeable = true;
            this.panel_fz.RoundedCorners = true;
            this.panel_fz.ShowCloseIcon = true;
            this.panel_fz.ShowIcons = true;
            this.panel_fz.ShowMinimizeIcon = true;
            this.panel_fz.Size = new System.Drawing.Size(742, 226);
            this.panel_fz.TabIndex = 14;
            this.panel_fz.Click += new System.EventHandler(this.panel_Click);
            this.panel_fz.Move += new System.EventHandler(this.panel_Moved);
            // 
            // grid_veh
            // 
            this.grid_veh.AllowUserToAddRows = false;
            this.grid_veh.AllowUserToDeleteRows = false;
            this.grid_veh.AllowUserToOrderColumns = true;
            this.grid_veh.AllowUserToResizeColumns = false;
            this.grid_veh.AllowUserToResizeRows = false;
            this.grid_veh.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_veh.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_veh.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid_veh.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_veh.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ffz_no,
            this.ferr_no,
            this.grid_veh_position,
            this.posptDataGridViewTextBoxColumn,
            this.pos_2,
            this.cmd_a,
            this.cmd_b,
            this.cmd_c,
            this.cmd_d,
            this.distanceDataGridViewTextBoxColumn,
            this.state_a,
            this.state_b,
            this.state_c,
            this.state_d,
            this.tcunoDataGridViewTextBoxColumn,
            this.pos_real,
            this.seg_id,
            this.fact,
            this.fold,
            this.ftype,
            this.ftarget_pos});
            this.grid_veh.ContextMenuStrip = this.context_veh_delete;
            this.grid_veh.DataSource = this.fzBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_veh.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid_veh.Location = new System.Drawing.Point(4, 22);
            this.grid_veh.MultiSelect = false;
            this.grid_veh.Name = "grid_veh";
            this.grid_veh.RowHeadersVisible = false;
            this.grid_veh.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid_veh.RowTemplate.Height = 20;
            this.grid_veh.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_veh.Size = new System.Drawing.Size(734, 199);
            this.grid_veh.TabIndex = 1;
            this.grid_veh.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_veh_CellBeginEdit);
            this.grid_veh.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_veh_CellContentClick);
            this.grid_veh.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_veh_CellEndEdit);
            this.grid_veh.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cell_MouseDown);
            this.grid_veh.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_fz_CellMouseUp);
            this.grid_veh.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_fz_CellPainting);
            this.grid_veh.SelectionChanged += new System.EventHandler(this.grid_fz_SelectionChanged);
            this.grid_veh.SizeChanged += new System.EventHandler(this.grid_sizeChanged);
            // 
            // ffz_no
            // 
            this.ffz_no.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ffz_no.DataPropertyName = "fz_no";
            this.ffz_no.FillWeight = 35F;
            this.ffz_no.HeaderText = "Nr.";
            this.ffz_no.Name = "ffz_no";
            this.ffz_no.ReadOnly = true;
            // 
            // ferr_no
            // 
            this.ferr_no.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ferr_no.DataPropertyName = "err_no";
            this.ferr_no.FillWeight = 40F;
            this.ferr_no.HeaderText = "Fehler";
            this.ferr_no.Name = "ferr_no";
            this.ferr_no.ReadOnly = true;
            // 
            // grid_veh_position
            // 
            this.grid_veh_position.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_veh_position.DataPropertyName = "pos_1";
            this.grid_veh_position.FillWeight = 80F;
            this.grid_veh_position.HeaderText = "Pos.1";
            this.grid_veh_position.Name = "grid_veh_position";
            this.grid_veh_position.ReadOnly = true;
            // 
            // posptDataGridViewTextBoxColumn
            // 
            this.posptDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.posptDataGridViewTextBoxColumn.DataPropertyName = "pos_pt";
            this.posptDataGridViewTextBoxColumn.FillWeight = 50F;
            this.posptDataGridViewTextBoxColumn.HeaderText = "PP";
            this.posptDataGridViewTextBoxColumn.Name = "posptDataGridViewTextBoxColumn";
            this.posptDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pos_2
            // 
            this.pos_2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pos_2.DataPropertyName = "pos_2";
            this.pos_2.FillWeight = 60F;
            this.pos_2.HeaderText = "Pos.2";
            this.pos_2.Name = "pos_2";
            this.pos_2.ReadOnly = true;
            // 
            // cmd_a
            // 
            this.cmd_a.DataPropertyName = "cmd_a";
            this.cmd_a.FillWeight = 50F;
            this.cmd_a.HeaderText = "Cmd. A";
            this.cmd_a.Name = "cmd_a";
            this.cmd_a.ReadOnly = true;
            this.cmd_a.Width = 50;
            // 
            // cmd_b
            // 
            this.cmd_b.DataPropertyName = "cmd_b";
            this.cmd_b.FillWeight = 50F;
            this.cmd_b.HeaderText = "Cmd. B";
            this.cmd_b.Name = "cmd_b";
            this.cmd_b.ReadOnly = true;
            this.cmd_b.Width = 50;
            // 
            // cmd_c
            // 
            this.cmd_c.DataPropertyName = "cmd_c";
            this.cmd_c.FillWeight = 50F;
            this.cmd_c.HeaderText = "Cmd. C";
            this.cmd_c.Name = "cmd_c";
            this.cmd_c.ReadOnly = true;
            this.cmd_c.Width = 50;
            // 
            // cmd_d
            // 
            this.cmd_d.DataPropertyName = "cmd_d";
            this.cmd_d.FillWeight = 50F;
            this.cmd_d.HeaderText = "Cmd. D";
            this.cmd_d.Name = "cmd_d";
            this.cmd_d.ReadOnly = true;
            this.cmd_d.Width = 50;
            // 
            // distanceDataGridViewTextBoxColumn
            // 
            this.distanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.distanceDataGridViewTextBoxColumn.DataPropertyName = "distance";
            this.distanceDataGridViewTextBoxColumn.FillWeight = 60F;
            this.distanceDataGridViewTextBoxColumn.HeaderText = "Abstand";
            this.distanceDataGridViewTextBoxColumn.Name = "distanceDataGridViewTextBoxColumn";
            this.distanceDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // state_a
            // 
            this.state_a.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.state_a.DataPropertyName = "state_a";
            this.state_a.FillWeight = 50F;
            this.state_a.HeaderText = "St. A";
            this.state_a.Name = "state_a";
            this.state_a.ReadOnly = true;
            this.state_a.Width = 50;
            // 
            // state_b
            // 
            this.state_b.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.state_b.DataPropertyName = "state_b";
            this.state_b.FillWeight = 50F;
            this.state_b.HeaderText = "St. B";
            this.state_b.Name = "state_b";
            this.state_b.ReadOnly = true;
            this.state_b.Width = 50;
            // 
            // state_c
            // 
            this.state_c.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.state_c.DataPropertyName = "state_c";
            this.state_c.FillWeight = 50F;
            this.state_c.HeaderText = "St. C";
            this.state_c.Name = "state_c";
            this.state_c.ReadOnly = true;
            this.state_c.Width = 50;
            // 
            // state_d
            // 
            this.state_d.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.state_d.DataPropertyName = "state_d";
            this.state_d.FillWeight = 50F;
            this.state_d.HeaderText = "St. D";
            this.state_d.Name = "state_d";
            this.state_d.ReadOnly = true;
            this.state_d.Width = 50;
            // 
            // tcunoDataGridViewTextBoxColumn
            // 
            this.tcunoDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.tcunoDataGridViewTextBoxColumn.DataPropertyName = "tcu_no";
            this.tcunoDataGridViewTextBoxColumn.FillWeight = 30F;
            this.tcunoDataGridViewTextBoxColumn.HeaderText = "TCU";
            this.tcunoDataGridViewTextBoxColumn.Name = "tcunoDataGridViewTextBoxColumn";
            this.tcunoDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // pos_real
            // 
            this.pos_real.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.pos_real.DataPropertyName = "pos_real";
            this.pos_real.FillWeight = 80F;
            this.pos_real.HeaderText = "Pos.(im Fz.)";
            this.pos_real.Name = "pos_real";
            this.pos_real.ReadOnly = true;
            this.pos_real.Visible = false;
            // 
            // seg_id
            // 
            this.seg_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.seg_id.DataPropertyName = "seg_id";
            this.seg_id.FillWeight = 40F;
            this.seg_id.HeaderText = "Seg.ID";
            this.seg_id.Name = "seg_id";
            this.seg_id.ReadOnly = true;
            this.seg_id.Visible = false;
            // 
            // fact
            // 
            this.fact.DataPropertyName = "act";
            this.fact.HeaderText = "act";
            this.fact.Name = "fact";
            this.fact.Visible = false;
            // 
            // fold
            // 
            this.fold.DataPropertyName = "old";
            this.fold.HeaderText = "old";
            this.fold.Name = "fold";
            this.fold.Visible = false;
            // 
            // ftype
            // 
            this.ftype.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ftype.DataPropertyName = "type";
            this.ftype.FillWeight = 30F;
            this.ftype.HeaderText = "Typ";
            this.ftype.Name = "ftype";
            this.ftype.Visible = false;
            // 
            // ftarget_pos
            // 
            this.ftarget_pos.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.ftarget_pos.DataPropertyName = "target_pos";
            this.ftarget_pos.FillWeight = 70F;
            this.ftarget_pos.HeaderText = "Target";
            this.ftarget_pos.Name = "ftarget_pos";
            this.ftarget_pos.Visible = false;
            // 
            // context_veh_delete
            // 
            this.context_veh_delete.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_veh_delete2});
            this.context_veh_delete.Name = "context_veh_delete";
            this.context_veh_delete.Size = new System.Drawing.Size(167, 26);
            // 
            // menu_veh_delete2
            // 
            this.menu_veh_delete2.Name = "menu_veh_delete2";
            this.menu_veh_delete2.Size = new System.Drawing.Size(166, 22);
            this.menu_veh_delete2.Text = "Fahrzeug löschen";
            this.menu_veh_delete2.Click += new System.EventHandler(this.menu_veh_delete_Click);
            // 
            // fzBindingSource
            // 
            this.fzBindingSource.DataMember = "fz";
            this.fzBindingSource.DataSource = this.dS;
            // 
            // dS
            // 
            this.dS.DataSetName = "DS";
            this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel_segment
            // 
            this.panel_segment.AutoCollapseDelay = -1;
            this.panel_segment.BackColor = System.Drawing.Color.FromArgb(89, 255, 159);
            this.panel_segment.Controls.Add(this.panel_switches);
            this.panel_segment.Controls.Add(this.panel_seg_details);
            this.panel_segment.EnableHeaderMenu = true;
            this.panel_segment.ExpandAnimationSpeed = altadex.AnimationSpeed.Immediate;
            this.panel_segment.Expanded = true;
            this.panel_segment.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_segment.HeaderHeight = 20;
            this.panel_segment.HeaderIconNormal = null;
            this.panel_segment.HeaderIconOver = null;
            this.panel_segment.HeaderText = "(F8) - Segment-Details";
            this.panel_segment.HomeLocation = new System.Drawing.Point(820, 54);
            this.panel_segment.HotTrackStyle = altadex.HotTrackStyle.Color;
            this.panel_segment.Location = new System.Drawing.Point(820, 54);
            this.panel_segment.ManageControls = false;
            this.panel_segment.MinSize = new System.Drawing.Size(0, 0);
            this.panel_segment.Moveable = true;
            this.panel_segment.Name = "panel_segment";
            this.panel_segment.Resizeable = false;
            this.panel_segment.RoundedCorners = true;
            this.panel_segment.ShowCloseIcon = true;
            this.panel_segment.ShowIcons = true;
            this.panel_segment.ShowMinimizeIcon = true;
            this.panel_segment.Size = new System.Drawing.Size(307, 293);
            this.panel_segment.TabIndex = 9;
            this.panel_segment.VisibleChanged += new System.EventHandler(this.panel_segment_VisibleChanged);
            this.panel_segment.Click += new System.EventHandler(this.panel_Click);
            this.panel_segment.Move += new System.EventHandler(this.panel_Moved);
            // 
            // panel_switches
            // 
            this.panel_switches.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_switches.BackColor = System.Drawing.Color.FromArgb(110, 115, 107);
            this.panel_switches.Controls.Add(this.lbl_switch_ratio);
            this.panel_switches.Controls.Add(this.label23);
            this.panel_switches.Controls.Add(this.txt_switch1);
            this.panel_switches.Controls.Add(this.txt_switch3);
            this.panel_switches.Controls.Add(this.label24);
            this.panel_switches.Controls.Add(this.txt_switch2);
            this.panel_switches.Controls.Add(this.label25);
            this.panel_switches.Controls.Add(this.label2);
            this.panel_switches.Controls.Add(this.label1_percent);
            this.panel_switches.Controls.Add(this.lbl_switch1);
            this.panel_switches.Location = new System.Drawing.Point(239, 21);
            this.panel_switches.Name = "panel_switches";
            this.panel_switches.Size = new System.Drawing.Size(65, 270);
            this.panel_switches.TabIndex = 59;
            this.panel_switches.Visible = false;
            // 
            // lbl_switch_ratio
            // 
            this.lbl_switch_ratio.Location = new System.Drawing.Point(-3, 82);
            this.lbl_switch_ratio.Name = "lbl_switch_ratio";
            this.lbl_switch_ratio.Size = new System.Drawing.Size(52, 13);
            this.lbl_switch_ratio.TabIndex = 55;
            this.lbl_switch_ratio.Text = "Weiche";
            this.lbl_switch_ratio.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(283, 86);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(15, 13);
            this.label23.TabIndex = 56;
            this.label23.Text = "%";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_switch1
            // 
            this.txt_switch1.Location = new System.Drawing.Point(6, 97);
            this.txt_switch1.Name = "txt_switch1";
            this.txt_switch1.Size = new System.Drawing.Size(43, 20);
            this.txt_switch1.TabIndex = 52;
            this.txt_switch1.Text = "100";
            this.txt_switch1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_switch1.TextChanged += new System.EventHandler(this.txt_switch1_TextChanged);
            // 
            // txt_switch3
            // 
            this.txt_switch3.BackColor = System.Drawing.Color.LightGray;
            this.txt_switch3.Location = new System.Drawing.Point(6, 137);
            this.txt_switch3.Name = "txt_switch3";
            this.txt_switch3.ReadOnly = true;
            this.txt_switch3.Size = new System.Drawing.Size(43, 20);
            this.txt_switch3.TabIndex = 54;
            this.txt_switch3.Text = "0";
            this.txt_switch3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(283, 105);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(15, 13);
            this.label24.TabIndex = 57;
            this.label24.Text = "%";
            this.label24.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_switch2
            // 
            this.txt_switch2.Location = new System.Drawing.Point(6, 117);
            this.txt_switch2.Name = "txt_switch2";
            this.txt_switch2.Size = new System.Drawing.Size(43, 20);
            this.txt_switch2.TabIndex = 53;
            this.txt_switch2.Text = "0";
            this.txt_switch2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_switch2.TextChanged += new System.EventHandler(this.txt_switch2_TextChanged);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(283, 125);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(15, 13);
            this.label25.TabIndex = 58;
            this.label25.Text = "%";
            this.label25.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(50, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(15, 13);
            this.label2.TabIndex = 58;
            this.label2.Text = "%";
            this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label1_percent
            // 
            this.label1_percent.AutoSize = true;
            this.label1_percent.Location = new System.Drawing.Point(50, 121);
            this.label1_percent.Name = "label1_percent";
            this.label1_percent.Size = new System.Drawing.Size(15, 13);
            this.label1_percent.TabIndex = 57;
            this.label1_percent.Text = "%";
            this.label1_percent.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_switch1
            // 
            this.lbl_switch1.AutoSize = true;
            this.lbl_switch1.Location = new System.Drawing.Point(50, 102);
            this.lbl_switch1.Name = "lbl_switch1";
            this.lbl_switch1.Size = new System.Drawing.Size(15, 13);
            this.lbl_switch1.TabIndex = 56;
            this.lbl_switch1.Text = "%";
            this.lbl_switch1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel_seg_details
            // 
            this.panel_seg_details.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.panel_seg_details.BackColor = System.Drawing.Color.FromArgb(110, 115, 107);
            this.panel_seg_details.Controls.Add(this.lbl_prev);
            this.panel_seg_details.Controls.Add(this.lbl_next);
            this.panel_seg_details.Controls.Add(this.txt_id);
            this.panel_seg_details.Controls.Add(this.txt_text);
            this.panel_seg_details.Controls.Add(this.lbl_text);
            this.panel_seg_details.Controls.Add(this.txt_tcu_no);
            this.panel_seg_details.Controls.Add(this.lbl_no);
            this.panel_seg_details.Controls.Add(this.lbl_start);
            this.panel_seg_details.Controls.Add(this.lbl_tcu);
            this.panel_seg_details.Controls.Add(this.txt_block);
            this.panel_seg_details.Controls.Add(this.lbl_end);
            this.panel_seg_details.Controls.Add(this.lbl_length);
            this.panel_seg_details.Controls.Add(this.txt_flag_hex);
            this.panel_seg_details.Controls.Add(this.lbl_block);
            this.panel_seg_details.Controls.Add(this.lbl_pospt);
            this.panel_seg_details.Controls.Add(this.txt_laenge);
            this.panel_seg_details.Controls.Add(this.txt_id_distance);
            this.panel_seg_details.Controls.Add(this.txt_start);
            this.panel_seg_details.Controls.Add(this.txt_end);
            this.panel_seg_details.Controls.Add(this.txt_id_v_axis3);
            this.panel_seg_details.Controls.Add(this.lbl_flag);
            this.panel_seg_details.Controls.Add(this.txt_pos_pt);
            this.panel_seg_details.Controls.Add(this.txt_id_v_axis2);
            this.panel_seg_details.Controls.Add(this.lbl_gap);
            this.panel_seg_details.Controls.Add(this.txt_id_v_axis1);
            this.panel_seg_details.Controls.Add(this.lbl_v3);
            this.panel_seg_details.Controls.Add(this.txt_id_pos_axis3);
            this.panel_seg_details.Controls.Add(this.lbl_v2);
            this.panel_seg_details.Controls.Add(this.txt_id_pos_axis2);
            this.panel_seg_details.Controls.Add(this.lbl_v1);
            this.panel_seg_details.Controls.Add(this.lbl_idx_pos3);
            this.panel_seg_details.Controls.Add(this.lbl_idx_pos2);
            this.panel_seg_details.Location = new System.Drawing.Point(2, 21);
            this.panel_seg_details.Name = "panel_seg_details";
            this.panel_seg_details.Size = new System.Drawing.Size(236, 270);
            this.panel_seg_details.TabIndex = 43;
            this.panel_seg_details.SizeChanged += new System.EventHandler(this.grid_sizeChanged);
            // 
            // lbl_prev
            // 
            this.lbl_prev.Controls.Add(this.label7);
            this.lbl_prev.Controls.Add(this.label8);
            this.lbl_prev.Controls.Add(this.btn_prev1);
            this.lbl_prev.Controls.Add(this.btn_prev3);
            this.lbl_prev.Controls.Add(this.txt_p1);
            this.lbl_prev.Controls.Add(this.btn_prev2);
            this.lbl_prev.Controls.Add(this.txt_p3);
            this.lbl_prev.Controls.Add(this.txt_p2);
            this.lbl_prev.Location = new System.Drawing.Point(8, 69);
            this.lbl_prev.Name = "lbl_prev";
            this.lbl_prev.Size = new System.Drawing.Size(108, 93);
            this.lbl_prev.TabIndex = 53;
            this.lbl_prev.TabStop = false;
            this.lbl_prev.Text = "Vorgänger";
            //
            // label7
            //
            this.label7.Location = new System.Drawing.Point(68, 13);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 52;
            this.label7.Text = "ID";
            this.label7.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 13);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 13);
            this.label8.TabIndex = 51;
            this.label8.Text = "Segment";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_prev1
            // 
            this.btn_prev1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_prev1.Location = new System.Drawing.Point(2, 28);
            this.btn_prev1.Name = "btn_prev1";
            this.btn_prev1.Size = new System.Drawing.Size(50, 20);
            this.btn_prev1.TabIndex = 45;
            this.btn_prev1.Text = "button1";
            this.btn_prev1.UseVisualStyleBackColor = true;
            this.btn_prev1.Visible = false;
            this.btn_prev1.Click += new System.EventHandler(this.btn_prev1_Click);
            // 
            // btn_prev3
            // 
            this.btn_prev3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_prev3.Location = new System.Drawing.Point(2, 68);
            this.btn_prev3.Name = "btn_prev3";
            this.btn_prev3.Size = new System.Drawing.Size(50, 20);
            this.btn_prev3.TabIndex = 47;
            this.btn_prev3.Text = "button3";
            this.btn_prev3.UseVisualStyleBackColor = true;
            this.btn_prev3.Visible = false;
            this.btn_prev3.Click += new System.EventHandler(this.btn_prev3_Click);
            // 
            // txt_p1
            // 
            this.txt_p1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_p1.Location = new System.Drawing.Point(54, 28);
            this.txt_p1.Name = "txt_p1";
            this.txt_p1.Size = new System.Drawing.Size(50, 20);
            this.txt_p1.TabIndex = 10;
            this.txt_p1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_p1.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_p1.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // btn_prev2
            // 
            this.btn_prev2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_prev2.Location = new System.Drawing.Point(2, 48);
            this.btn_prev2.Name = "btn_prev2";
            this.btn_prev2.Size = new System.Drawing.Size(50, 20);
            this.btn_prev2.TabIndex = 46;
            this.btn_prev2.Text = "button2";
            this.btn_prev2.UseVisualStyleBackColor = true;
            this.btn_prev2.Visible = false;
            this.btn_prev2.Click += new System.EventHandler(this.btn_prev2_Click);
            // 
            // txt_p3
            // 
            this.txt_p3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_p3.Location = new System.Drawing.Point(54, 68);
            this.txt_p3.Name = "txt_p3";
            this.txt_p3.Size = new System.Drawing.Size(50, 20);
            this.txt_p3.TabIndex = 7;
            this.txt_p3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_p3.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_p3.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // txt_p2
            // 
            this.txt_p2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_p2.Location = new System.Drawing.Point(54, 48);
            this.txt_p2.Name = "txt_p2";
            this.txt_p2.Size = new System.Drawing.Size(50, 20);
            this.txt_p2.TabIndex = 5;
            this.txt_p2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_p2.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_p2.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // lbl_next
            // 
            this.lbl_next.Controls.Add(this.label6);
            this.lbl_next.Controls.Add(this.label5);
            this.lbl_next.Controls.Add(this.btn_next1);
            this.lbl_next.Controls.Add(this.txt_n2);
            this.lbl_next.Controls.Add(this.btn_next3);
            this.lbl_next.Controls.Add(this.txt_n3);
            this.lbl_next.Controls.Add(this.btn_next2);
            this.lbl_next.Controls.Add(this.txt_n1);
            this.lbl_next.Location = new System.Drawing.Point(124, 69);
            this.lbl_next.Name = "lbl_next";
            this.lbl_next.Size = new System.Drawing.Size(108, 93);
            this.lbl_next.TabIndex = 52;
            this.lbl_next.TabStop = false;
            this.lbl_next.Text = "Nachfolger";
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(68, 13);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(34, 13);
            this.label6.TabIndex = 52;
            this.label6.Text = "ID";
            this.label6.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 13);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 13);
            this.label5.TabIndex = 51;
            this.label5.Text = "Segment";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btn_next1
            // 
            this.btn_next1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_next1.Location = new System.Drawing.Point(2, 28);
            this.btn_next1.Name = "btn_next1";
            this.btn_next1.Size = new System.Drawing.Size(50, 20);
            this.btn_next1.TabIndex = 48;
            this.btn_next1.Text = "button4";
            this.btn_next1.UseVisualStyleBackColor = true;
            this.btn_next1.Visible = false;
            this.btn_next1.Click += new System.EventHandler(this.btn_next1_Click);
            // 
            // txt_n2
            // 
            this.txt_n2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_n2.Location = new System.Drawing.Point(54, 48);
            this.txt_n2.Name = "txt_n2";
            this.txt_n2.Size = new System.Drawing.Size(50, 20);
            this.txt_n2.TabIndex = 11;
            this.txt_n2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_n2.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_n2.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // btn_next3
            // 
            this.btn_next3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_next3.Location = new System.Drawing.Point(2, 68);
            this.btn_next3.Name = "btn_next3";
            this.btn_next3.Size = new System.Drawing.Size(50, 20);
            this.btn_next3.TabIndex = 50;
            this.btn_next3.Text = "button6";
            this.btn_next3.UseVisualStyleBackColor = true;
            this.btn_next3.Visible = false;
            this.btn_next3.Click += new System.EventHandler(this.btn_next3_Click);
            // 
            // txt_n3
            // 
            this.txt_n3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_n3.Location = new System.Drawing.Point(54, 68);
            this.txt_n3.Name = "txt_n3";
            this.txt_n3.Size = new System.Drawing.Size(50, 20);
            this.txt_n3.TabIndex = 12;
            this.txt_n3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_n3.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_n3.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // btn_next2
            // 
            this.btn_next2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_next2.Location = new System.Drawing.Point(2, 48);
            this.btn_next2.Name = "btn_next2";
            this.btn_next2.Size = new System.Drawing.Size(50, 20);
            this.btn_next2.TabIndex = 49;
            this.btn_next2.Text = "button5";
            this.btn_next2.UseVisualStyleBackColor = true;
            this.btn_next2.Visible = false;
            this.btn_next2.Click += new System.EventHandler(this.btn_next2_Click);
            // 
            // txt_n1
            // 
            this.txt_n1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.txt_n1.Location = new System.Drawing.Point(54, 28);
            this.txt_n1.Name = "txt_n1";
            this.txt_n1.Size = new System.Drawing.Size(50, 20);
            this.txt_n1.TabIndex = 8;
            this.txt_n1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_n1.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_n1.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // txt_id
            // 
            this.txt_id.Location = new System.Drawing.Point(63, 3);
            this.txt_id.Name = "txt_id";
            this.txt_id.ReadOnly = true;
            this.txt_id.Size = new System.Drawing.Size(50, 20);
            this.txt_id.TabIndex = 51;
            this.txt_id.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txt_text
            // 
            this.txt_text.Location = new System.Drawing.Point(63, 245);
            this.txt_text.Name = "txt_text";
            this.txt_text.Size = new System.Drawing.Size(165, 20);
            this.txt_text.TabIndex = 43;
            this.txt_text.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_text.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_text.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // lbl_text
            // 
            this.lbl_text.Location = new System.Drawing.Point(1, 248);
            this.lbl_text.Name = "lbl_text";
            this.lbl_text.Size = new System.Drawing.Size(60, 13);
            this.lbl_text.TabIndex = 44;
            this.lbl_text.Text = "Text";
            this.lbl_text.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_tcu_no
            // 
            this.txt_tcu_no.Location = new System.Drawing.Point(178, 3);
            this.txt_tcu_no.Name = "txt_tcu_no";
            this.txt_tcu_no.ReadOnly = true;
            this.txt_tcu_no.Size = new System.Drawing.Size(50, 20);
            this.txt_tcu_no.TabIndex = 41;
            this.txt_tcu_no.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_tcu_no.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_tcu_no.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // lbl_no
            // 
            this.lbl_no.Location = new System.Drawing.Point(0, 6);
            this.lbl_no.Name = "lbl_no";
            this.lbl_no.Size = new System.Drawing.Size(60, 13);
            this.lbl_no.TabIndex = 21;
            this.lbl_no.Text = "Nr.";
            this.lbl_no.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_start
            // 
            this.lbl_start.Location = new System.Drawing.Point(2, 26);
            this.lbl_start.Name = "lbl_start";
            this.lbl_start.Size = new System.Drawing.Size(60, 13);
            this.lbl_start.TabIndex = 22;
            this.lbl_start.Text = "Start";
            this.lbl_start.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_tcu
            // 
            this.lbl_tcu.Location = new System.Drawing.Point(112, 6);
            this.lbl_tcu.Name = "lbl_tcu";
            this.lbl_tcu.Size = new System.Drawing.Size(60, 13);
            this.lbl_tcu.TabIndex = 42;
            this.lbl_tcu.Text = "TCU";
            this.lbl_tcu.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_block
            // 
            this.txt_block.Location = new System.Drawing.Point(178, 225);
            this.txt_block.Name = "txt_block";
            this.txt_block.ShortcutsEnabled = false;
            this.txt_block.Size = new System.Drawing.Size(50, 20);
            this.txt_block.TabIndex = 20;
            this.txt_block.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_block.Click += new System.EventHandler(this.txt_index_click);
            this.txt_block.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_block.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_block.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_block.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_block_MouseDown);
            // 
            // lbl_end
            // 
            this.lbl_end.Location = new System.Drawing.Point(127, 26);
            this.lbl_end.Name = "lbl_end";
            this.lbl_end.Size = new System.Drawing.Size(49, 13);
            this.lbl_end.TabIndex = 23;
            this.lbl_end.Text = "Ende";
            this.lbl_end.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_length
            // 
            this.lbl_length.Location = new System.Drawing.Point(124, 46);
            this.lbl_length.Name = "lbl_length";
            this.lbl_length.Size = new System.Drawing.Size(52, 13);
            this.lbl_length.TabIndex = 40;
            this.lbl_length.Text = "Länge";
            this.lbl_length.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_flag_hex
            // 
            this.txt_flag_hex.Location = new System.Drawing.Point(178, 205);
            this.txt_flag_hex.Name = "txt_flag_hex";
            this.txt_flag_hex.ShortcutsEnabled = false;
            this.txt_flag_hex.Size = new System.Drawing.Size(50, 20);
            this.txt_flag_hex.TabIndex = 19;
            this.txt_flag_hex.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_flag_hex.Click += new System.EventHandler(this.txt_index_click);
            this.txt_flag_hex.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_flag_hex.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_flag_hex.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_flag_hex.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // lbl_block
            // 
            this.lbl_block.Location = new System.Drawing.Point(117, 228);
            this.lbl_block.Name = "lbl_block";
            this.lbl_block.Size = new System.Drawing.Size(60, 13);
            this.lbl_block.TabIndex = 39;
            this.lbl_block.Text = "Block";
            this.lbl_block.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_pospt
            // 
            this.lbl_pospt.Location = new System.Drawing.Point(2, 46);
            this.lbl_pospt.Name = "lbl_pospt";
            this.lbl_pospt.Size = new System.Drawing.Size(60, 13);
            this.lbl_pospt.TabIndex = 24;
            this.lbl_pospt.Text = "Segment";
            this.lbl_pospt.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_laenge
            // 
            this.txt_laenge.Location = new System.Drawing.Point(178, 43);
            this.txt_laenge.Name = "txt_laenge";
            this.txt_laenge.ReadOnly = true;
            this.txt_laenge.Size = new System.Drawing.Size(50, 20);
            this.txt_laenge.TabIndex = 4;
            this.txt_laenge.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_laenge.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_laenge.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // txt_id_distance
            // 
            this.txt_id_distance.Location = new System.Drawing.Point(178, 185);
            this.txt_id_distance.Name = "txt_id_distance";
            this.txt_id_distance.ShortcutsEnabled = false;
            this.txt_id_distance.Size = new System.Drawing.Size(50, 20);
            this.txt_id_distance.TabIndex = 18;
            this.txt_id_distance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_id_distance.Click += new System.EventHandler(this.txt_index_click);
            this.txt_id_distance.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_id_distance.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_id_distance.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_id_distance.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // txt_start
            // 
            this.txt_start.Location = new System.Drawing.Point(63, 23);
            this.txt_start.Name = "txt_start";
            this.txt_start.Size = new System.Drawing.Size(50, 20);
            this.txt_start.TabIndex = 1;
            this.txt_start.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_start.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_start.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // txt_end
            // 
            this.txt_end.Location = new System.Drawing.Point(178, 23);
            this.txt_end.Name = "txt_end";
            this.txt_end.Size = new System.Drawing.Size(50, 20);
            this.txt_end.TabIndex = 2;
            this.txt_end.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_end.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_end.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // txt_id_v_axis3
            // 
            this.txt_id_v_axis3.Location = new System.Drawing.Point(63, 225);
            this.txt_id_v_axis3.Name = "txt_id_v_axis3";
            this.txt_id_v_axis3.ShortcutsEnabled = false;
            this.txt_id_v_axis3.Size = new System.Drawing.Size(50, 20);
            this.txt_id_v_axis3.TabIndex = 17;
            this.txt_id_v_axis3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_id_v_axis3.Click += new System.EventHandler(this.txt_index_click);
            this.txt_id_v_axis3.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_id_v_axis3.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_id_v_axis3.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_id_v_axis3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // lbl_flag
            // 
            this.lbl_flag.Location = new System.Drawing.Point(117, 208);
            this.lbl_flag.Name = "lbl_flag";
            this.lbl_flag.Size = new System.Drawing.Size(60, 13);
            this.lbl_flag.TabIndex = 38;
            this.lbl_flag.Text = "Flag";
            this.lbl_flag.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_pos_pt
            // 
            this.txt_pos_pt.Location = new System.Drawing.Point(63, 43);
            this.txt_pos_pt.Name = "txt_pos_pt";
            this.txt_pos_pt.Size = new System.Drawing.Size(50, 20);
            this.txt_pos_pt.TabIndex = 3;
            this.txt_pos_pt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_pos_pt.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_pos_pt.Leave += new System.EventHandler(this.txt_index_leave);
            // 
            // txt_id_v_axis2
            // 
            this.txt_id_v_axis2.Location = new System.Drawing.Point(63, 205);
            this.txt_id_v_axis2.Name = "txt_id_v_axis2";
            this.txt_id_v_axis2.ShortcutsEnabled = false;
            this.txt_id_v_axis2.Size = new System.Drawing.Size(50, 20);
            this.txt_id_v_axis2.TabIndex = 16;
            this.txt_id_v_axis2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_id_v_axis2.Click += new System.EventHandler(this.txt_index_click);
            this.txt_id_v_axis2.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_id_v_axis2.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_id_v_axis2.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_id_v_axis2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // lbl_gap
            // 
            this.lbl_gap.Location = new System.Drawing.Point(117, 188);
            this.lbl_gap.Name = "lbl_gap";
            this.lbl_gap.Size = new System.Drawing.Size(60, 13);
            this.lbl_gap.TabIndex = 37;
            this.lbl_gap.Text = "Abstand";
            this.lbl_gap.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_id_v_axis1
            // 
            this.txt_id_v_axis1.Location = new System.Drawing.Point(63, 185);
            this.txt_id_v_axis1.Name = "txt_id_v_axis1";
            this.txt_id_v_axis1.ShortcutsEnabled = false;
            this.txt_id_v_axis1.Size = new System.Drawing.Size(50, 20);
            this.txt_id_v_axis1.TabIndex = 15;
            this.txt_id_v_axis1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_id_v_axis1.Click += new System.EventHandler(this.txt_index_click);
            this.txt_id_v_axis1.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_id_v_axis1.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_id_v_axis1.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_id_v_axis1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // lbl_v3
            // 
            this.lbl_v3.Location = new System.Drawing.Point(2, 228);
            this.lbl_v3.Name = "lbl_v3";
            this.lbl_v3.Size = new System.Drawing.Size(60, 13);
            this.lbl_v3.TabIndex = 36;
            this.lbl_v3.Text = "Geschw.3";
            this.lbl_v3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_id_pos_axis3
            // 
            this.txt_id_pos_axis3.Location = new System.Drawing.Point(178, 165);
            this.txt_id_pos_axis3.Name = "txt_id_pos_axis3";
            this.txt_id_pos_axis3.ShortcutsEnabled = false;
            this.txt_id_pos_axis3.Size = new System.Drawing.Size(50, 20);
            this.txt_id_pos_axis3.TabIndex = 14;
            this.txt_id_pos_axis3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_id_pos_axis3.Click += new System.EventHandler(this.txt_index_click);
            this.txt_id_pos_axis3.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_id_pos_axis3.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_id_pos_axis3.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_id_pos_axis3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // lbl_v2
            // 
            this.lbl_v2.Location = new System.Drawing.Point(2, 208);
            this.lbl_v2.Name = "lbl_v2";
            this.lbl_v2.Size = new System.Drawing.Size(60, 13);
            this.lbl_v2.TabIndex = 35;
            this.lbl_v2.Text = "Geschw.2";
            this.lbl_v2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_id_pos_axis2
            // 
            this.txt_id_pos_axis2.Location = new System.Drawing.Point(63, 165);
            this.txt_id_pos_axis2.Name = "txt_id_pos_axis2";
            this.txt_id_pos_axis2.ShortcutsEnabled = false;
            this.txt_id_pos_axis2.Size = new System.Drawing.Size(50, 20);
            this.txt_id_pos_axis2.TabIndex = 13;
            this.txt_id_pos_axis2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_id_pos_axis2.Click += new System.EventHandler(this.txt_index_click);
            this.txt_id_pos_axis2.ContextMenuStripChanged += new System.EventHandler(this.txt_id_distance_ContextMenuStripChanged);
            this.txt_id_pos_axis2.TextChanged += new System.EventHandler(this.seg_txt_changed);
            this.txt_id_pos_axis2.Leave += new System.EventHandler(this.txt_index_leave);
            this.txt_id_pos_axis2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txt_MouseDown);
            // 
            // lbl_v1
            // 
            this.lbl_v1.Location = new System.Drawing.Point(2, 188);
            this.lbl_v1.Name = "lbl_v1";
            this.lbl_v1.Size = new System.Drawing.Size(60, 13);
            this.lbl_v1.TabIndex = 34;
            this.lbl_v1.Text = "Geschw.1";
            this.lbl_v1.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_idx_pos3
            // 
            this.lbl_idx_pos3.Location = new System.Drawing.Point(117, 168);
            this.lbl_idx_pos3.Name = "lbl_idx_pos3";
            this.lbl_idx_pos3.Size = new System.Drawing.Size(60, 13);
            this.lbl_idx_pos3.TabIndex = 32;
            this.lbl_idx_pos3.Text = "Idx.Pos.3";
            this.lbl_idx_pos3.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lbl_idx_pos2
            // 
            this.lbl_idx_pos2.Location = new System.Drawing.Point(2, 168);
            this.lbl_idx_pos2.Name = "lbl_idx_pos2";
            this.lbl_idx_pos2.Size = new System.Drawing.Size(60, 13);
            this.lbl_idx_pos2.TabIndex = 31;
            this.lbl_idx_pos2.Text = "Idx.Pos.2";
            this.lbl_idx_pos2.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel_move_segment
            // 
            this.panel_move_segment.AutoCollapseDelay = -1;
            this.panel_move_segment.AutoScroll = true;
            this.panel_move_segment.BackColor = System.Drawing.Color.LightBlue;
            this.panel_move_segment.Controls.Add(this.lbl_move_seg_end_cap);
            this.panel_move_segment.Controls.Add(this.lbl_move_seg_start_cap);
            this.panel_move_segment.Controls.Add(this.lbl_move_seg_end);
            this.panel_move_segment.Controls.Add(this.lbl_move_seg_start);
            this.panel_move_segment.Controls.Add(this.lbl_move_seg_end_old);
            this.panel_move_segment.Controls.Add(this.lbl_move_seg_start_old);
            this.panel_move_segment.Controls.Add(this.num_move_seg);
            this.panel_move_segment.Controls.Add(this.num_move_seg_start);
            this.panel_move_segment.Controls.Add(this.num_move_seg_end);
            this.panel_move_segment.Controls.Add(this.btn_move_seg_close);
            this.panel_move_segment.Controls.Add(this.btn_move_seg_ok);
            this.panel_move_segment.Controls.Add(this.track_move_seg);
            this.panel_move_segment.EnableHeaderMenu = true;
            this.panel_move_segment.ExpandAnimationSpeed = altadex.AnimationSpeed.Immediate;
            this.panel_move_segment.Expanded = true;
            this.panel_move_segment.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_move_segment.HeaderHeight = 20;
            this.panel_move_segment.HeaderIconNormal = null;
            this.panel_move_segment.HeaderIconOver = null;
            this.panel_move_segment.HeaderText = "Segmente verschieben";
            this.panel_move_segment.HomeLocation = new System.Drawing.Point(111, 349);
            this.panel_move_segment.HotTrackStyle = altadex.HotTrackStyle.Color;
            this.panel_move_segment.Location = new System.Drawing.Point(111, 349);
            this.panel_move_segment.ManageControls = false;
            this.panel_move_segment.MinSize = new System.Drawing.Size(150, 150);
            this.panel_move_segment.Moveable = true;
            this.panel_move_segment.Name = "panel_move_segment";
            this.panel_move_segment.Resizeable = false;
            this.panel_move_segment.RoundedCorners = true;
            this.panel_move_segment.ShowCloseIcon = true;
            this.panel_move_segment.ShowIcons = true;
            this.panel_move_segment.ShowMinimizeIcon = true;
            this.panel_move_segment.Size = new System.Drawing.Size(267, 155);
            this.panel_move_segment.TabIndex = 33;
            this.panel_move_segment.Visible = false;
            // 
            // lbl_move_seg_end_cap
            // 
            this.lbl_move_seg_end_cap.AutoSize = true;
            this.lbl_move_seg_end_cap.Location = new System.Drawing.Point(150, 42);
            this.lbl_move_seg_end_cap.Name = "lbl_move_seg_end_cap";
            this.lbl_move_seg_end_cap.Size = new System.Drawing.Size(32, 13);
            this.lbl_move_seg_end_cap.TabIndex = 41;
            this.lbl_move_seg_end_cap.Text = "Ende";
            // 
            // lbl_move_seg_start_cap
            // 
            this.lbl_move_seg_start_cap.AutoSize = true;
            this.lbl_move_seg_start_cap.Location = new System.Drawing.Point(16, 42);
            this.lbl_move_seg_start_cap.Name = "lbl_move_seg_start_cap";
            this.lbl_move_seg_start_cap.Size = new System.Drawing.Size(29, 13);
            this.lbl_move_seg_start_cap.TabIndex = 41;
            this.lbl_move_seg_start_cap.Text = "Start";
            // 
            // lbl_move_seg_end
            // 
            this.lbl_move_seg_end.AutoSize = true;
            this.lbl_move_seg_end.Location = new System.Drawing.Point(184, 24);
            this.lbl_move_seg_end.Name = "lbl_move_seg_end";
            this.lbl_move_seg_end.Size = new System.Drawing.Size(10, 13);
            this.lbl_move_seg_end.TabIndex = 40;
            this.lbl_move_seg_end.Text = " ";
            // 
            // lbl_move_seg_start
            // 
            this.lbl_move_seg_start.AutoSize = true;
            this.lbl_move_seg_start.Location = new System.Drawing.Point(50, 24);
            this.lbl_move_seg_start.Name = "lbl_move_seg_start";
            this.lbl_move_seg_start.Size = new System.Drawing.Size(10, 13);
            this.lbl_move_seg_start.TabIndex = 39;
            this.lbl_move_seg_start.Text = " ";
            // 
            // lbl_move_seg_end_old
            // 
            this.lbl_move_seg_end_old.AutoSize = true;
            this.lbl_move_seg_end_old.Location = new System.Drawing.Point(184, 63);
            this.lbl_move_seg_end_old.Name = "lbl_move_seg_end_old";
        }
    }
}
