using System;
using fb_configurator;
using utility;
using System.IO.Ports;
using System.Windows.Forms;

namespace dcs_configurator
{
	public partial class FormTabellenDcs
	{
        private void InitializeComponentPart3()
        {
            // 
            // ddp_configuration_bt
            // 
            this.ddp_configuration_bt.Location = new System.Drawing.Point(3, 375);
            this.ddp_configuration_bt.ManageControls = false;
            this.ddp_configuration_bt.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_bt.Moveable = false;
            this.ddp_configuration_bt.Name = "ddp_configuration_bt";
            this.ddp_configuration_bt.Resizeable = true;
            this.ddp_configuration_bt.RoundedCorners = true;
            this.ddp_configuration_bt.Size = new System.Drawing.Size(1073, 186);
            this.ddp_configuration_bt.TabIndex = 60;
            this.ddp_configuration_bt.Click += new System.EventHandler(this.panel_Click);
            // 
            // cb_bt_databits
            // 
            this.cb_bt_databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bt_databits.FormattingEnabled = true;
            this.cb_bt_databits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
            this.cb_bt_databits.Location = new System.Drawing.Point(142, 117);
            this.cb_bt_databits.Name = "cb_bt_databits";
            this.cb_bt_databits.Size = new System.Drawing.Size(53, 21);
            this.cb_bt_databits.TabIndex = 74;
            this.cb_bt_databits.SelectedIndexChanged += new System.EventHandler(this.cb_bt_databits_SelectedIndexChanged);
            // 
            // lbl_bt_bits_and_stopbits
            // 
            this.lbl_bt_bits_and_stopbits.AutoSize = true;
            this.lbl_bt_bits_and_stopbits.Location = new System.Drawing.Point(20, 120);
            this.lbl_bt_bits_and_stopbits.Name = "lbl_bt_bits_and_stopbits";
            this.lbl_bt_bits_and_stopbits.Size = new System.Drawing.Size(96, 13);
            this.lbl_bt_bits_and_stopbits.TabIndex = 73;
            this.lbl_bt_bits_and_stopbits.Text = "Databits + Stopbits";
            // 
            // cb_bt_stopbits
            // 
            this.cb_bt_stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bt_stopbits.FormattingEnabled = true;
            this.cb_bt_stopbits.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "1.5"});
            this.cb_bt_stopbits.Location = new System.Drawing.Point(210, 117);
            this.cb_bt_stopbits.Name = "cb_bt_stopbits";
            this.cb_bt_stopbits.Size = new System.Drawing.Size(53, 21);
            this.cb_bt_stopbits.TabIndex = 76;
            this.cb_bt_stopbits.SelectedIndexChanged += new System.EventHandler(this.cb_bt_stopbits_SelectedIndexChanged);
            // 
            // lbl_bt_handshake
            // 
            this.lbl_bt_handshake.AutoSize = true;
            this.lbl_bt_handshake.Location = new System.Drawing.Point(20, 70);
            this.lbl_bt_handshake.Name = "lbl_bt_handshake";
            this.lbl_bt_handshake.Size = new System.Drawing.Size(62, 13);
            this.lbl_bt_handshake.TabIndex = 69;
            this.lbl_bt_handshake.Text = "Handshake";
            // 
            // lbl_bt_parity
            // 
            this.lbl_bt_parity.AutoSize = true;
            this.lbl_bt_parity.Location = new System.Drawing.Point(20, 95);
            this.lbl_bt_parity.Name = "lbl_bt_parity";
            this.lbl_bt_parity.Size = new System.Drawing.Size(33, 13);
            this.lbl_bt_parity.TabIndex = 71;
            this.lbl_bt_parity.Text = "Parity";
            // 
            // lbl_bt_baud
            // 
            this.lbl_bt_baud.AutoSize = true;
            this.lbl_bt_baud.Location = new System.Drawing.Point(20, 45);
            this.lbl_bt_baud.Name = "lbl_bt_baud";
            this.lbl_bt_baud.Size = new System.Drawing.Size(58, 13);
            this.lbl_bt_baud.TabIndex = 67;
            this.lbl_bt_baud.Text = "Baud Rate";
            // 
            // cb_bt_handshake
            // 
            this.cb_bt_handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bt_handshake.FormattingEnabled = true;
            this.cb_bt_handshake.Items.AddRange(new object[] {
            "None",
            "XOnXOff",
            "RequestToSend",
            "RequestToSendXOnXOff"});
            this.cb_bt_handshake.Location = new System.Drawing.Point(142, 67);
            this.cb_bt_handshake.Name = "cb_bt_handshake";
            this.cb_bt_handshake.Size = new System.Drawing.Size(121, 21);
            this.cb_bt_handshake.TabIndex = 70;
            this.cb_bt_handshake.SelectedIndexChanged += new System.EventHandler(this.cb_bt_handshake_SelectedIndexChanged);
            // 
            // cb_bt_parity
            // 
            this.cb_bt_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bt_parity.FormattingEnabled = true;
            this.cb_bt_parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
            this.cb_bt_parity.Location = new System.Drawing.Point(142, 92);
            this.cb_bt_parity.Name = "cb_bt_parity";
            this.cb_bt_parity.Size = new System.Drawing.Size(121, 21);
            this.cb_bt_parity.TabIndex = 72;
            this.cb_bt_parity.SelectedIndexChanged += new System.EventHandler(this.cb_bt_parity_SelectedIndexChanged);
            // 
            // cb_bt_baud
            // 
            this.cb_bt_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_bt_baud.FormattingEnabled = true;
            this.cb_bt_baud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
            this.cb_bt_baud.Location = new System.Drawing.Point(142, 42);
            this.cb_bt_baud.Name = "cb_bt_baud";
            this.cb_bt_baud.Size = new System.Drawing.Size(121, 21);
            this.cb_bt_baud.TabIndex = 68;
            this.cb_bt_baud.SelectedIndexChanged += new System.EventHandler(this.cb_bt_baud_SelectedIndexChanged);
            // 
            // panel_configuration_bt_header
            // 
            this.panel_configuration_bt_header.Controls.Add(this.check_configuration_bt);
            this.panel_configuration_bt_header.Controls.Add(this.lbl_configuration_bt_found);
            this.panel_configuration_bt_header.Controls.Add(this.lbl_configuration_bt_preset);
            this.panel_configuration_bt_header.Controls.Add(this.btn_configuration_bt_to_dcs);
            this.panel_configuration_bt_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_bt_header.Name = "panel_configuration_bt_header";
            this.panel_configuration_bt_header.Size = new System.Drawing.Size(509, 32);
            this.panel_configuration_bt_header.TabIndex = 61;
            // 
            // lbl_configuration_bt_found
            // 
            this.lbl_configuration_bt_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_bt_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_configuration_bt_found.Name = "lbl_configuration_bt_found";
            this.lbl_configuration_bt_found.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_bt_found.TabIndex = 64;
            this.lbl_configuration_bt_found.Text = "38400 8N1n";
            this.lbl_configuration_bt_found.TextChanged += new System.EventHandler(this.configuration_bt_Validated);
            // 
            // lbl_configuration_bt_preset
            // 
            this.lbl_configuration_bt_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_bt_preset.Location = new System.Drawing.Point(7, 10);
            this.lbl_configuration_bt_preset.Name = "lbl_configuration_bt_preset";
            this.lbl_configuration_bt_preset.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_bt_preset.TabIndex = 62;
            this.lbl_configuration_bt_preset.Text = "38400 8N1n";
            // 
            // lbl_configuration_bt_help
            // 
            this.lbl_configuration_bt_help.Location = new System.Drawing.Point(3, 150);
            this.lbl_configuration_bt_help.Name = "lbl_configuration_bt_help";
            this.lbl_configuration_bt_help.Size = new System.Drawing.Size(638, 32);
            this.lbl_configuration_bt_help.TabIndex = 77;
            this.lbl_configuration_bt_help.Text = "Diese Angaben dürfen nur von Experten geändert werden. Die Schnittstelle nutzt typ" +
    "isch 38400 Baud, 8 Bits, no Parity,  1 Stopbit, kein Handshake.";

        // 
        // ddp_configuration_vcom
        // 
        this.ddp_configuration_vcom.AutoCollapseDelay = -1;
        this.ddp_configuration_vcom.Controls.Add(this.cb_vcom_databits);
        this.ddp_configuration_vcom.Controls.Add(this.lbl_vcom_bits_and_stopbits);
        this.ddp_configuration_vcom.Controls.Add(this.cb_vcom_stopbits);
        this.ddp_configuration_vcom.Controls.Add(this.lbl_vcom_handshake);
        this.ddp_configuration_vcom.Controls.Add(this.lbl_vcom_parity);
        this.ddp_configuration_vcom.Controls.Add(this.lbl_vcom_baud);
        this.ddp_configuration_vcom.Controls.Add(this.cb_vcom_handshake);
        this.ddp_configuration_vcom.Controls.Add(this.cb_vcom_parity);
        this.ddp_configuration_vcom.Controls.Add(this.cb_vcom_baud);
        this.ddp_configuration_vcom.Controls.Add(this.panel_configuration_vcom_header);
        this.ddp_configuration_vcom.Controls.Add(this.lbl_configuration_vcom_help);
        this.ddp_configuration_vcom.Dock = System.Windows.Forms.DockStyle.Top;
        this.ddp_configuration_vcom.EnableHeaderMenu = false;
        this.ddp_configuration_vcom.ExpandAnimationSpeed = altadex.AnimationSpeed.Colibry;
        this.ddp_configuration_vcom.Expanded = true;
        this.ddp_configuration_vcom.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ddp_configuration_vcom.HeaderHeight = 36;
        this.ddp_configuration_vcom.HeaderIconNormal = null;
        this.ddp_configuration_vcom.HeaderIconOver = null;
        this.ddp_configuration_vcom.HeaderText = "UART PC";
        this.ddp_configuration_vcom.HomeLocation = new System.Drawing.Point(3, 192);
        this.ddp_configuration_vcom.HotTrackStyle = altadex.HotTrackStyle.Text;
        this.ddp_configuration_vcom.Location = new System.Drawing.Point(3, 192);
        this.ddp_configuration_vcom.ManageControls = false;
        this.ddp_configuration_vcom.MinSize = new System.Drawing.Size(0, 0);
        this.ddp_configuration_vcom.Moveable = false;
        this.ddp_configuration_vcom.Name = "ddp_configuration_vcom";
        this.ddp_configuration_vcom.Resizeable = true;
        this.ddp_configuration_vcom.RoundedCorners = true;
        this.ddp_configuration_vcom.Size = new System.Drawing.Size(1073, 183);
        this.ddp_configuration_vcom.TabIndex = 40;
        this.ddp_configuration_vcom.Click += new System.EventHandler(this.panel_Click);
        // 
        // cb_vcom_databits
        // 
        this.cb_vcom_databits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cb_vcom_databits.FormattingEnabled = true;
        this.cb_vcom_databits.Items.AddRange(new object[] {
            "5",
            "6",
            "7",
            "8"});
        this.cb_vcom_databits.Location = new System.Drawing.Point(142, 117);
        this.cb_vcom_databits.Name = "cb_vcom_databits";
        this.cb_vcom_databits.Size = new System.Drawing.Size(53, 21);
        this.cb_vcom_databits.TabIndex = 54;
        this.cb_vcom_databits.SelectedIndexChanged += new System.EventHandler(this.cb_vcom_databits_SelectedIndexChanged);
        // 
        // lbl_vcom_bits_and_stopbits
        // 
        this.lbl_vcom_bits_and_stopbits.AutoSize = true;
        this.lbl_vcom_bits_and_stopbits.Location = new System.Drawing.Point(20, 120);
        this.lbl_vcom_bits_and_stopbits.Name = "lbl_vcom_bits_and_stopbits";
        this.lbl_vcom_bits_and_stopbits.Size = new System.Drawing.Size(96, 13);
        this.lbl_vcom_bits_and_stopbits.TabIndex = 53;
        this.lbl_vcom_bits_and_stopbits.Text = "Databits + Stopbits";
        // 
        // cb_vcom_stopbits
        // 
        this.cb_vcom_stopbits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cb_vcom_stopbits.FormattingEnabled = true;
        this.cb_vcom_stopbits.Items.AddRange(new object[] {
            "",
            "1",
            "2",
            "1.5"});
        this.cb_vcom_stopbits.Location = new System.Drawing.Point(210, 117);
        this.cb_vcom_stopbits.Name = "cb_vcom_stopbits";
        this.cb_vcom_stopbits.Size = new System.Drawing.Size(53, 21);
        this.cb_vcom_stopbits.TabIndex = 56;
        this.cb_vcom_stopbits.SelectedIndexChanged += new System.EventHandler(this.cb_vcom_stopbits_SelectedIndexChanged);
        // 
        // lbl_vcom_handshake
        // 
        this.lbl_vcom_handshake.AutoSize = true;
        this.lbl_vcom_handshake.Location = new System.Drawing.Point(20, 70);
        this.lbl_vcom_handshake.Name = "lbl_vcom_handshake";
        this.lbl_vcom_handshake.Size = new System.Drawing.Size(62, 13);
        this.lbl_vcom_handshake.TabIndex = 49;
        this.lbl_vcom_handshake.Text = "Handshake";
        // 
        // lbl_vcom_parity
        // 
        this.lbl_vcom_parity.AutoSize = true;
        this.lbl_vcom_parity.Location = new System.Drawing.Point(20, 95);
        this.lbl_vcom_parity.Name = "lbl_vcom_parity";
        this.lbl_vcom_parity.Size = new System.Drawing.Size(33, 13);
        this.lbl_vcom_parity.TabIndex = 51;
        this.lbl_vcom_parity.Text = "Parity";
        // 
        // lbl_vcom_baud
        // 
        this.lbl_vcom_baud.AutoSize = true;
        this.lbl_vcom_baud.Location = new System.Drawing.Point(20, 45);
        this.lbl_vcom_baud.Name = "lbl_vcom_baud";
        this.lbl_vcom_baud.Size = new System.Drawing.Size(58, 13);
        this.lbl_vcom_baud.TabIndex = 47;
        this.lbl_vcom_baud.Text = "Baud Rate";
        // 
        // cb_vcom_handshake
        // 
        this.cb_vcom_handshake.BackColor = System.Drawing.SystemColors.Window;
        this.cb_vcom_handshake.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cb_vcom_handshake.FormattingEnabled = true;
        this.cb_vcom_handshake.Items.AddRange(new object[] {
            "None",
            "XOnXOff",
            "RequestToSend",
            "RequestToSendXOnXOff"});
        this.cb_vcom_handshake.Location = new System.Drawing.Point(142, 67);
        this.cb_vcom_handshake.Name = "cb_vcom_handshake";
        this.cb_vcom_handshake.Size = new System.Drawing.Size(121, 21);
        this.cb_vcom_handshake.TabIndex = 50;
        this.cb_vcom_handshake.SelectedIndexChanged += new System.EventHandler(this.cb_vcom_handshake_SelectedIndexChanged);
        // 
        // cb_vcom_parity
        // 
        this.cb_vcom_parity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cb_vcom_parity.FormattingEnabled = true;
        this.cb_vcom_parity.Items.AddRange(new object[] {
            "None",
            "Odd",
            "Even",
            "Mark",
            "Space"});
        this.cb_vcom_parity.Location = new System.Drawing.Point(142, 92);
        this.cb_vcom_parity.Name = "cb_vcom_parity";
        this.cb_vcom_parity.Size = new System.Drawing.Size(121, 21);
        this.cb_vcom_parity.TabIndex = 52;
        this.cb_vcom_parity.SelectedIndexChanged += new System.EventHandler(this.cb_vcom_parity_SelectedIndexChanged);
        // 
        // cb_vcom_baud
        // 
        this.cb_vcom_baud.BackColor = System.Drawing.SystemColors.Window;
        this.cb_vcom_baud.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
        this.cb_vcom_baud.FormattingEnabled = true;
        this.cb_vcom_baud.Items.AddRange(new object[] {
            "9600",
            "19200",
            "38400",
            "57600",
            "115200"});
        this.cb_vcom_baud.Location = new System.Drawing.Point(142, 42);
        this.cb_vcom_baud.Name = "cb_vcom_baud";
        this.cb_vcom_baud.Size = new System.Drawing.Size(121, 21);
        this.cb_vcom_baud.TabIndex = 48;
        this.cb_vcom_baud.SelectedIndexChanged += new System.EventHandler(this.cb_vcom_baud_SelectedIndexChanged);
        // 
        // panel_configuration_vcom_header
        // 
        this.panel_configuration_vcom_header.Controls.Add(this.check_configuration_vcom);
        this.panel_configuration_vcom_header.Controls.Add(this.lbl_configuration_vcom_found);
        this.panel_configuration_vcom_header.Controls.Add(this.lbl_configuration_vcom_preset);
        this.panel_configuration_vcom_header.Controls.Add(this.btn_configuration_vcom_to_dcs);
        this.panel_configuration_vcom_header.Location = new System.Drawing.Point(132, 2);
        this.panel_configuration_vcom_header.Name = "panel_configuration_vcom_header";
        this.panel_configuration_vcom_header.Size = new System.Drawing.Size(509, 32);
        this.panel_configuration_vcom_header.TabIndex = 41;
        // 
        // lbl_configuration_vcom_found
        // 
        this.lbl_configuration_vcom_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_vcom_found.Location = new System.Drawing.Point(250, 10);
        this.lbl_configuration_vcom_found.Name = "lbl_configuration_vcom_found";
        this.lbl_configuration_vcom_found.Size = new System.Drawing.Size(190, 14);
        this.lbl_configuration_vcom_found.TabIndex = 44;
        this.lbl_configuration_vcom_found.Text = "38400 8N1n";
        this.lbl_configuration_vcom_found.TextChanged += new System.EventHandler(this.configuration_vcom_Validated);
        // 
        // lbl_configuration_vcom_preset
        // 
        this.lbl_configuration_vcom_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_vcom_preset.Location = new System.Drawing.Point(7, 10);
        this.lbl_configuration_vcom_preset.Name = "lbl_configuration_vcom_preset";
        this.lbl_configuration_vcom_preset.Size = new System.Drawing.Size(190, 14);
        this.lbl_configuration_vcom_preset.TabIndex = 42;
        this.lbl_configuration_vcom_preset.Text = "38400 8N1n";
        // 
        // lbl_configuration_vcom_help
        // 
        this.lbl_configuration_vcom_help.Location = new System.Drawing.Point(3, 150);
        this.lbl_configuration_vcom_help.Name = "lbl_configuration_vcom_help";
        this.lbl_configuration_vcom_help.Size = new System.Drawing.Size(638, 32);
        this.lbl_configuration_vcom_help.TabIndex = 57;
        this.lbl_configuration_vcom_help.Text = "Diese Angaben dürfen nur von Experten geändert werden. Die Schnittstelle nutzt typ" +
    "isch 38400 Baud, 8 Bits, no Parity,  1 Stopbit, kein Handshake.";

        // 
        // ddp_configuration_dcs_id
        // 
        this.ddp_configuration_dcs_id.AutoCollapseDelay = -1;
        this.ddp_configuration_dcs_id.Controls.Add(this.lbl_configuration_dcs_id_vehicle_number_found);
        this.ddp_configuration_dcs_id.Controls.Add(this.lbl_configuration_dcs_id_base_uuid_found);
        this.ddp_configuration_dcs_id.Controls.Add(this.lbl_configuration_dcs_id_base_uuid_preset);
        this.ddp_configuration_dcs_id.Controls.Add(this.lbl_configuration_dcs_id_base_uuid);
        this.ddp_configuration_dcs_id.Controls.Add(this.lbl_configuration_dcs_id_vehicle_number);
        this.ddp_configuration_dcs_id.Controls.Add(this.text_configuration_dcs_id_vehicle_number_preset);
        this.ddp_configuration_dcs_id.Controls.Add(this.panel_configuration_dcs_id_header);
        this.ddp_configuration_dcs_id.Controls.Add(this.lbl_configuration_dcs_id_help);
        this.ddp_configuration_dcs_id.Dock = System.Windows.Forms.DockStyle.Top;
        this.ddp_configuration_dcs_id.EnableHeaderMenu = false;
        this.ddp_configuration_dcs_id.ExpandAnimationSpeed = altadex.AnimationSpeed.Colibry;
        this.ddp_configuration_dcs_id.Expanded = true;
        this.ddp_configuration_dcs_id.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ddp_configuration_dcs_id.HeaderHeight = 36;
        this.ddp_configuration_dcs_id.HeaderIconNormal = null;
        this.ddp_configuration_dcs_id.HeaderIconOver = null;
        this.ddp_configuration_dcs_id.HeaderText = "DCS-UUID";
        this.ddp_configuration_dcs_id.HomeLocation = new System.Drawing.Point(3, 60);
        this.ddp_configuration_dcs_id.HotTrackStyle = altadex.HotTrackStyle.Text;
        this.ddp_configuration_dcs_id.Location = new System.Drawing.Point(3, 60);
        this.ddp_configuration_dcs_id.ManageControls = false;
        this.ddp_configuration_dcs_id.MinSize = new System.Drawing.Size(0, 0);
        this.ddp_configuration_dcs_id.Moveable = false;
        this.ddp_configuration_dcs_id.Name = "ddp_configuration_dcs_id";
        this.ddp_configuration_dcs_id.Resizeable = true;
        this.ddp_configuration_dcs_id.RoundedCorners = true;
        this.ddp_configuration_dcs_id.Size = new System.Drawing.Size(1073, 132);
        this.ddp_configuration_dcs_id.TabIndex = 20;
        this.ddp_configuration_dcs_id.Click += new System.EventHandler(this.panel_Click);
        // 
        // lbl_configuration_dcs_id_vehicle_number_found
        // 
        this.lbl_configuration_dcs_id_vehicle_number_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_dcs_id_vehicle_number_found.Location = new System.Drawing.Point(382, 46);
        this.lbl_configuration_dcs_id_vehicle_number_found.Name = "lbl_configuration_dcs_id_vehicle_number_found";
        this.lbl_configuration_dcs_id_vehicle_number_found.Size = new System.Drawing.Size(40, 14);
        this.lbl_configuration_dcs_id_vehicle_number_found.TabIndex = 26;
        this.lbl_configuration_dcs_id_vehicle_number_found.Text = "12345";
        this.lbl_configuration_dcs_id_vehicle_number_found.TextChanged += new System.EventHandler(this.configuration_dcs_id_Validated);
        // 
        // lbl_configuration_dcs_id_base_uuid_found
        // 
        this.lbl_configuration_dcs_id_base_uuid_found.AutoSize = true;
        this.lbl_configuration_dcs_id_base_uuid_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_dcs_id_base_uuid_found.Location = new System.Drawing.Point(382, 70);
        this.lbl_configuration_dcs_id_base_uuid_found.Name = "lbl_configuration_dcs_id_base_uuid_found";
        this.lbl_configuration_dcs_id_base_uuid_found.Size = new System.Drawing.Size(152, 13);
        this.lbl_configuration_dcs_id_base_uuid_found.TabIndex = 33;
        this.lbl_configuration_dcs_id_base_uuid_found.Text = "b2067b80ea7511e4a1be DCS";
        this.lbl_configuration_dcs_id_base_uuid_found.TextChanged += new System.EventHandler(this.configuration_dcs_id_Validated);
        // 
        // lbl_configuration_dcs_id_base_uuid_preset
        // 
        this.lbl_configuration_dcs_id_base_uuid_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_dcs_id_base_uuid_preset.Location = new System.Drawing.Point(139, 70);
        this.lbl_configuration_dcs_id_base_uuid_preset.Name = "lbl_configuration_dcs_id_base_uuid_preset";
        this.lbl_configuration_dcs_id_base_uuid_preset.Size = new System.Drawing.Size(160, 13);
        this.lbl_configuration_dcs_id_base_uuid_preset.TabIndex = 31;
        this.lbl_configuration_dcs_id_base_uuid_preset.TextChanged += new System.EventHandler(this.configuration_dcs_id_Validated);
        // 
        // lbl_configuration_dcs_id_base_uuid
        // 
        this.lbl_configuration_dcs_id_base_uuid.AutoSize = true;
        this.lbl_configuration_dcs_id_base_uuid.Location = new System.Drawing.Point(20, 70);
        this.lbl_configuration_dcs_id_base_uuid.Name = "lbl_configuration_dcs_id_base_uuid";
        this.lbl_configuration_dcs_id_base_uuid.Size = new System.Drawing.Size(62, 13);
        this.lbl_configuration_dcs_id_base_uuid.TabIndex = 30;
        this.lbl_configuration_dcs_id_base_uuid.Text = "Basis-UUID";
        // 
        // lbl_configuration_dcs_id_vehicle_number
        // 
        this.lbl_configuration_dcs_id_vehicle_number.AutoSize = true;
        this.lbl_configuration_dcs_id_vehicle_number.Location = new System.Drawing.Point(20, 45);
        this.lbl_configuration_dcs_id_vehicle_number.Name = "lbl_configuration_dcs_id_vehicle_number";
        this.lbl_configuration_dcs_id_vehicle_number.Size = new System.Drawing.Size(88, 13);
        this.lbl_configuration_dcs_id_vehicle_number.TabIndex = 24;
        this.lbl_configuration_dcs_id_vehicle_number.Text = "Fahrzeugnummer";
        // 
        // text_configuration_dcs_id_vehicle_number_preset
        // 
        this.text_configuration_dcs_id_vehicle_number_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_configuration_dcs_id_vehicle_number_preset.Location = new System.Drawing.Point(142, 44);
        this.text_configuration_dcs_id_vehicle_number_preset.MaxLength = 3;
        this.text_configuration_dcs_id_vehicle_number_preset.Name = "text_configuration_dcs_id_vehicle_number_preset";
        this.text_configuration_dcs_id_vehicle_number_preset.Size = new System.Drawing.Size(40, 20);
        this.text_configuration_dcs_id_vehicle_number_preset.TabIndex = 25;
        this.text_configuration_dcs_id_vehicle_number_preset.TextChanged += new System.EventHandler(this.text_configuration_dcs_id_vehicle_number_preset_TextChanged);
        this.text_configuration_dcs_id_vehicle_number_preset.Leave += new System.EventHandler(this.text_configuration_dcs_id_vehicle_number_preset_Leave);
        this.text_configuration_dcs_id_vehicle_number_preset.Validated += new System.EventHandler(this.configuration_dcs_id_Validated);
        // 
        // panel_configuration_dcs_id_header
        // 
        this.panel_configuration_dcs_id_header.Controls.Add(this.check_configuration_dcs_id);
        this.panel_configuration_dcs_id_header.Controls.Add(this.btn_configuration_dcs_id_to_dcs);
        this.panel_configuration_dcs_id_header.Controls.Add(this.lbl_configuration_dcs_id_found);
        this.panel_configuration_dcs_id_header.Controls.Add(this.lbl_configuration_dcs_id_preset);
        this.panel_configuration_dcs_id_header.Location = new System.Drawing.Point(132, 2);
        this.panel_configuration_dcs_id_header.Name = "panel_configuration_dcs_id_header";
        this.panel_configuration_dcs_id_header.Size = new System.Drawing.Size(509, 32);
        this.panel_configuration_dcs_id_header.TabIndex = 21;
        // 
        // lbl_configuration_dcs_id_found
        // 
        this.lbl_configuration_dcs_id_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_dcs_id_found.Location = new System.Drawing.Point(250, 10);
        this.lbl_configuration_dcs_id_found.Name = "lbl_configuration_dcs_id_found";
        this.lbl_configuration_dcs_id_found.Size = new System.Drawing.Size(190, 14);
        this.lbl_configuration_dcs_id_found.TabIndex = 24;
        // 
        // lbl_configuration_dcs_id_preset
        // 
        this.lbl_configuration_dcs_id_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_configuration_dcs_id_preset.Location = new System.Drawing.Point(7, 10);
        this.lbl_configuration_dcs_id_preset.Name = "lbl_configuration_dcs_id_preset";
        this.lbl_configuration_dcs_id_preset.Size = new System.Drawing.Size(190, 14);
        this.lbl_configuration_dcs_id_preset.TabIndex = 22;
        // 
        // lbl_configuration_dcs_id_help
        // 
        this.lbl_configuration_dcs_id_help.Location = new System.Drawing.Point(3, 100);
        this.lbl_configuration_dcs_id_help.Name = "lbl_configuration_dcs_id_help";
        this.lbl_configuration_dcs_id_help.Size = new System.Drawing.Size(638, 32);
        this.lbl_configuration_dcs_id_help.TabIndex = 36;
        this.lbl_configuration_dcs_id_help.Text = "Die Basis-UUID aus den Projekteinstellungen ergänzt um die Fahrzeugnummer identif" +
    "iziert jeden einzelnen DCS eindeutig.";

        // 
        // panel_configuration
        // 
        this.panel_configuration.BackColor = System.Drawing.Color.Transparent;
        this.panel_configuration.Controls.Add(this.lbl_configuration_found);
        this.panel_configuration.Controls.Add(this.lbl_configuration_preset);
        this.panel_configuration.Dock = System.Windows.Forms.DockStyle.Top;
        this.panel_configuration.Location = new System.Drawing.Point(3, 3);
        this.panel_configuration.Name = "panel_configuration";
        this.panel_configuration.Size = new System.Drawing.Size(1073, 57);
        this.panel_configuration.TabIndex = 1;
        // 
        // lbl_configuration_found
        // 
        this.lbl_configuration_found.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_configuration_found.Location = new System.Drawing.Point(380, 22);
        this.lbl_configuration_found.Name = "lbl_configuration_found";
        this.lbl_configuration_found.Size = new System.Drawing.Size(208, 24);
        this.lbl_configuration_found.TabIndex = 4;
        this.lbl_configuration_found.Text = "aktueller DCS-Zustand";
        // 
        // lbl_configuration_preset
        // 
        this.lbl_configuration_preset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.lbl_configuration_preset.Location = new System.Drawing.Point(135, 22);
        this.lbl_configuration_preset.Name = "lbl_configuration_preset";
        this.lbl_configuration_preset.Size = new System.Drawing.Size(171, 23);
        this.lbl_configuration_preset.TabIndex = 0;
        this.lbl_configuration_preset.Text = "Projektvorgabe";
        // 
        // tab_service
        // 
        this.tab_service.AutoScroll = true;
        this.tab_service.Controls.Add(this.ddp_service_product);
        this.tab_service.Controls.Add(this.ddp_service_dcs_checkfirmware);
        this.tab_service.Controls.Add(this.ddp_service_dcs_firmware);
        this.tab_service.Controls.Add(this.ddp_service_dcs_check);
        this.tab_service.Controls.Add(this.ddp_service_bt_check);
        this.tab_service.Location = new System.Drawing.Point(4, 22);
        this.tab_service.Name = "tab_service";
        this.tab_service.Padding = new System.Windows.Forms.Padding(3);
        this.tab_service.Size = new System.Drawing.Size(1096, 439);
        this.tab_service.TabIndex = 10;
        this.tab_service.Text = "Service";
        this.tab_service.UseVisualStyleBackColor = true;
        this.tab_service.Click += new System.EventHandler(this.panel_Click);
        // 
        // ddp_service_product
        // 
        this.ddp_service_product.AutoCollapseDelay = -1;
        this.ddp_service_product.Controls.Add(this.check_product_autoweek);
        this.ddp_service_product.Controls.Add(this.text_product_serial_number_preset);
        this.ddp_service_product.Controls.Add(this.text_product_week_preset);
        this.ddp_service_product.Controls.Add(this.text_product_bg_board_preset);
        this.ddp_service_product.Controls.Add(this.text_product_wnr_preset);
        this.ddp_service_product.Controls.Add(this.text_product_name_preset);
        this.ddp_service_product.Controls.Add(this.lbl_product_name_found);
        this.ddp_service_product.Controls.Add(this.lbl_product_serial_number_found);
        this.ddp_service_product.Controls.Add(this.lbl_product_serial_number);
        this.ddp_service_product.Controls.Add(this.lbl_product_week_found);
        this.ddp_service_product.Controls.Add(this.lbl_product_week);
        this.ddp_service_product.Controls.Add(this.lbl_product_bg_board_found);
        this.ddp_service_product.Controls.Add(this.lbl_product_bg_board);
        this.ddp_service_product.Controls.Add(this.lbl_product_wnr_found);
        this.ddp_service_product.Controls.Add(this.lbl_product_name);
        this.ddp_service_product.Controls.Add(this.lbl_product_wnr);
        this.ddp_service_product.Controls.Add(this.panel_service_product_header);
        this.ddp_service_product.Controls.Add(this.lbl_service_product_help);
        this.ddp_service_product.Dock = System.Windows.Forms.DockStyle.Top;
        this.ddp_service_product.EnableHeaderMenu = false;
        this.ddp_service_product.ExpandAnimationSpeed = altadex.AnimationSpeed.Colibry;
        this.ddp_service_product.Expanded = true;
        this.ddp_service_product.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ddp_service_product.HeaderHeight = 36;
        this.ddp_service_product.HeaderIconNormal = null;
        this.ddp_service_product.HeaderIconOver = null;
        this.ddp_service_product.HeaderText = "Produktinformationen";
        this.ddp_service_product.HomeLocation = new System.Drawing.Point(3, 953);
        this.ddp_service_product.HotTrackStyle = altadex.HotTrackStyle.Text;
        this.ddp_service_product.Location = new System.Drawing.Point(3, 953);
        this.ddp_service_product.ManageControls = false;
        this.ddp_service_product.MinSize = new System.Drawing.Size(0, 0);
        this.ddp_service_product.Moveable = false;
        this.ddp_service_product.Name = "ddp_service_product";
        this.ddp_service_product.Resizeable = true;
        this.ddp_service_product.RoundedCorners = true;
        this.ddp_service_product.Size = new System.Drawing.Size(1073, 189);
        this.ddp_service_product.TabIndex = 240;
        this.ddp_service_product.Click += new System.EventHandler(this.panel_Click);
        // 
        // check_product_autoweek
        // 
        this.check_product_autoweek.AutoSize = true;
        this.check_product_autoweek.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.check_product_autoweek.Location = new System.Drawing.Point(224, 125);
        this.check_product_autoweek.Name = "check_product_autoweek";
        this.check_product_autoweek.Size = new System.Drawing.Size(47, 17);
        this.check_product_autoweek.TabIndex = 280;
        this.check_product_autoweek.Text = "auto";
        this.check_product_autoweek.UseVisualStyleBackColor = true;
        this.check_product_autoweek.CheckedChanged += new System.EventHandler(this.check_service_product_autoweek_CheckedChanged);
        // 
        // text_product_serial_number_preset
        // 
        this.text_product_serial_number_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_product_serial_number_preset.Location = new System.Drawing.Point(162, 103);
        this.text_product_serial_number_preset.MaxLength = 8;
        this.text_product_serial_number_preset.Name = "text_product_serial_number_preset";
        this.text_product_serial_number_preset.Size = new System.Drawing.Size(63, 20);
        this.text_product_serial_number_preset.TabIndex = 270;
        this.text_product_serial_number_preset.Text = "01234567890123456789012345678980123456789";
        this.text_product_serial_number_preset.TextChanged += new System.EventHandler(this.text_product_serial_number_preset_TextChanged);
        this.text_product_serial_number_preset.Validated += new System.EventHandler(this.service_product_Validated);
        // 
        // text_product_week_preset
        // 
        this.text_product_week_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_product_week_preset.Location = new System.Drawing.Point(162, 123);
        this.text_product_week_preset.MaxLength = 4;
        this.text_product_week_preset.Name = "text_product_week_preset";
        this.text_product_week_preset.Size = new System.Drawing.Size(46, 20);
        this.text_product_week_preset.TabIndex = 275;
        this.text_product_week_preset.Text = "01234567890123456789012345678980123456789";
        this.text_product_week_preset.TextChanged += new System.EventHandler(this.text_product_week_preset_TextChanged);
        this.text_product_week_preset.Validated += new System.EventHandler(this.service_product_Validated);
        // 
        // text_product_bg_board_preset
        // 
        this.text_product_bg_board_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_product_bg_board_preset.Location = new System.Drawing.Point(162, 83);
        this.text_product_bg_board_preset.MaxLength = 8;
        this.text_product_bg_board_preset.Name = "text_product_bg_board_preset";
        this.text_product_bg_board_preset.Size = new System.Drawing.Size(63, 20);
        this.text_product_bg_board_preset.TabIndex = 265;
        this.text_product_bg_board_preset.Text = "01234567890123456789012345678980123456789";
        this.text_product_bg_board_preset.TextChanged += new System.EventHandler(this.text_product_bg_board_preset_TextChanged);
        this.text_product_bg_board_preset.Validated += new System.EventHandler(this.service_product_Validated);
        // 
        // text_product_wnr_preset
        // 
        this.text_product_wnr_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_product_wnr_preset.Location = new System.Drawing.Point(162, 63);
        this.text_product_wnr_preset.MaxLength = 8;
        this.text_product_wnr_preset.Name = "text_product_wnr_preset";
        this.text_product_wnr_preset.Size = new System.Drawing.Size(63, 20);
        this.text_product_wnr_preset.TabIndex = 260;
        this.text_product_wnr_preset.Text = "01234567890123456789012345678980123456789";
        this.text_product_wnr_preset.TextChanged += new System.EventHandler(this.text_product_wnr_preset_TextChanged);
        this.text_product_wnr_preset.Validated += new System.EventHandler(this.service_product_Validated);
        // 
        // text_product_name_preset
        // 
        this.text_product_name_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_product_name_preset.Location = new System.Drawing.Point(162, 43);
        this.text_product_name_preset.MaxLength = 32;
        this.text_product_name_preset.Name = "text_product_name_preset";
        this.text_product_name_preset.Size = new System.Drawing.Size(167, 20);
        this.text_product_name_preset.TabIndex = 255;
        this.text_product_name_preset.Text = "01234567890123456789012345678980123456789";
        this.text_product_name_preset.TextChanged += new System.EventHandler(this.text_product_name_preset_TextChanged);
        this.text_product_name_preset.Validated += new System.EventHandler(this.service_product_Validated);
        // 
        // lbl_product_name_found
        // 
        this.lbl_product_name_found.AutoSize = true;
        this.lbl_product_name_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_product_name_found.Location = new System.Drawing.Point(382, 45);
        this.lbl_product_name_found.Name = "lbl_product_name_found";
        this.lbl_product_name_found.Size = new System.Drawing.Size(47, 13);
        this.lbl_product_name_found.TabIndex = 256;
        this.lbl_product_name_found.Text = "DCS-8.0";
        this.lbl_product_name_found.TextChanged += new System.EventHandler(this.service_product_Validated);
        // 
        // lbl_product_serial_number_found
        // 
        this.lbl_product_serial_number_found.AutoSize = true;
        this.lbl_product_serial_number_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_product_serial_number_found.Location = new System.Drawing.Point(382, 106);
        this.lbl_product_serial_number_found.Name = "lbl_product_serial_number_found";
        this.lbl_product_serial_number_found.Size = new System.Drawing.Size(55, 13);
        this.lbl_product_serial_number_found.TabIndex = 271;
        this.lbl_product_serial_number_found.Text = "12345678";
        this.lbl_product_serial_number_found.TextChanged += new System.EventHandler(this.service_product_Validated);
        // 
        // lbl_product_serial_number
        // 
        this.lbl_product_serial_number.AutoSize = true;
        this.lbl_product_serial_number.Location = new System.Drawing.Point(20, 105);
        this.lbl_product_serial_number.Name = "lbl_product_serial_number";
        this.lbl_product_serial_number.Size = new System.Drawing.Size(74, 13);
        this.lbl_product_serial_number.TabIndex = 267;
        this.lbl_product_serial_number.Text = "Seriennummer";
        // 
        // lbl_product_week_found
        // 
        this.lbl_product_week_found.AutoSize = true;
        this.lbl_product_week_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_product_week_found.Location = new System.Drawing.Point(382, 126);
        this.lbl_product_week_found.Name = "lbl_product_week_found";
        this.lbl_product_week_found.Size = new System.Drawing.Size(31, 13);
        this.lbl_product_week_found.TabIndex = 281;
        this.lbl_product_week_found.Text = "1608";
        this.lbl_product_week_found.TextChanged += new System.EventHandler(this.service_product_Validated);
        // 
        // lbl_product_week
        // 
        this.lbl_product_week.AutoSize = true;
        this.lbl_product_week.Location = new System.Drawing.Point(20, 125);
        this.lbl_product_week.Name = "lbl_product_week";
        this.lbl_product_week.Size = new System.Drawing.Size(95, 13);
        this.lbl_product_week.TabIndex = 272;
        this.lbl_product_week.Text = "Produktionswoche";
        // 
        // lbl_product_bg_board_found
        // 
        this.lbl_product_bg_board_found.AutoSize = true;
        this.lbl_product_bg_board_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_product_bg_board_found.Location = new System.Drawing.Point(382, 86);
        this.lbl_product_bg_board_found.Name = "lbl_product_bg_board_found";
        this.lbl_product_bg_board_found.Size = new System.Drawing.Size(55, 13);
        this.lbl_product_bg_board_found.TabIndex = 266;
        this.lbl_product_bg_board_found.Text = "60012345";
        this.lbl_product_bg_board_found.TextChanged += new System.EventHandler(this.service_product_Validated);
        // 
        // lbl_product_bg_board
        // 
        this.lbl_product_bg_board.AutoSize = true;
        this.lbl_product_bg_board.Location = new System.Drawing.Point(20, 85);
        this.lbl_product_bg_board.Name = "lbl_product_bg_board";
        this.lbl_product_bg_board.Size = new System.Drawing.Size(112, 13);
        this.lbl_product_bg_board.TabIndex = 262;
        this.lbl_product_bg_board.Text = "BG-Nr. der Leiterplatte";
        // 
        // lbl_product_wnr_found
        // 
        this.lbl_product_wnr_found.AutoSize = true;
        this.lbl_product_wnr_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_product_wnr_found.Location = new System.Drawing.Point(382, 66);
        this.lbl_product_wnr_found.Name = "lbl_product_wnr_found";
        this.lbl_product_wnr_found.Size = new System.Drawing.Size(55, 13);
        this.lbl_product_wnr_found.TabIndex = 261;
        this.lbl_product_wnr_found.Text = "60012345";
        this.lbl_product_wnr_found.TextChanged += new System.EventHandler(this.service_product_Validated);
        // 
        // lbl_product_name
        // 
        this.lbl_product_name.AutoSize = true;
        this.lbl_product_name.Location = new System.Drawing.Point(20, 45);
        this.lbl_product_name.Name = "lbl_product_name";
        this.lbl_product_name.Size = new System.Drawing.Size(35, 13);
        this.lbl_product_name.TabIndex = 251;
        this.lbl_product_name.Text = "Name";
        // 
        // lbl_product_wnr
        // 
        this.lbl_product_wnr.AutoSize = true;
        this.lbl_product_wnr.Location = new System.Drawing.Point(20, 65);
        this.lbl_product_wnr.Name = "lbl_product_wnr";
        this.lbl_product_wnr.Size = new System.Drawing.Size(76, 13);
        this.lbl_product_wnr.TabIndex = 257;
        this.lbl_product_wnr.Text = "Warennummer";
        // 
        // panel_service_product_header
        // 
        this.panel_service_product_header.Controls.Add(this.check_service_product);
        this.panel_service_product_header.Controls.Add(this.lbl_service_product_found);
        this.panel_service_product_header.Controls.Add(this.lbl_service_product_preset);
        this.panel_service_product_header.Controls.Add(this.btn_service_product_to_dcs);
        this.panel_service_product_header.Location = new System.Drawing.Point(132, 2);
        this.panel_service_product_header.Name = "panel_service_product_header";
        this.panel_service_product_header.Size = new System.Drawing.Size(509, 32);
        this.panel_service_product_header.TabIndex = 241;
        // 
        // check_service_product
        // 
        this.check_service_product.AutoSize = true;
        this.check_service_product.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.check_service_product.Location = new System.Drawing.Point(455, 10);
        this.check_service_product.Name = "check_service_product";
        this.check_service_product.Size = new System.Drawing.Size(15, 14);
        this.check_service_product.TabIndex = 245;
        this.check_service_product.UseVisualStyleBackColor = true;
        this.check_service_product.CheckedChanged += new System.EventHandler(this.check_service_product_CheckedChanged);
        this.check_service_product.Enter += new System.EventHandler(this.check_Enter);
        this.check_service_product.Leave += new System.EventHandler(this.check_Leave);
        // 
        // lbl_service_product_found
        // 
        this.lbl_service_product_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_service_product_found.Location = new System.Drawing.Point(250, 10);
        this.lbl_service_product_found.Name = "lbl_service_product_found";
        this.lbl_service_product_found.Size = new System.Drawing.Size(190, 14);
        this.lbl_service_product_found.TabIndex = 246;
        this.lbl_service_product_found.Text = "DCS-8.0 60012345 60012345 1608 12345678";
        // 
        // lbl_service_product_preset
        // 
        this.lbl_service_product_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_service_product_preset.Location = new System.Drawing.Point(7, 9);
        this.lbl_service_product_preset.Name = "lbl_service_product_preset";
        this.lbl_service_product_preset.Size = new System.Drawing.Size(190, 14);
        this.lbl_service_product_preset.TabIndex = 242;
        this.lbl_service_product_preset.Text = "DCS-8.0 60012345 60012345 1608 12345678";
        // 
        // lbl_service_product_help
        // 
        this.lbl_service_product_help.Location = new System.Drawing.Point(3, 155);
        this.lbl_service_product_help.Name = "lbl_service_product_help";
        this.lbl_service_product_help.Size = new System.Drawing.Size(638, 32);
        this.lbl_service_product_help.TabIndex = 282;
        this.lbl_service_product_help.Text = "Diese Angaben dürfen nur von Experten im Service geändert werden.";
        // 
        // ddp_service_dcs_checkfirmware
        // 
        this.ddp_service_dcs_checkfirmware.AutoCollapseDelay = -1;
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_chksum_found);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_chksum_preset);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_chksum);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_date_found);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_date_preset);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_date);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_version_found);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_version_preset);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_dcs_checkfirmware_version);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.panel_service_dcs_checkfirmware_header);
        this.ddp_service_dcs_checkfirmware.Controls.Add(this.lbl_service_dcs_checkfirmware_help);
        this.ddp_service_dcs_checkfirmware.Dock = System.Windows.Forms.DockStyle.Top;
        this.ddp_service_dcs_checkfirmware.EnableHeaderMenu = false;
        this.ddp_service_dcs_checkfirmware.ExpandAnimationSpeed = altadex.AnimationSpeed.Colibry;
        this.ddp_service_dcs_checkfirmware.Expanded = true;
        this.ddp_service_dcs_checkfirmware.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ddp_service_dcs_checkfirmware.HeaderHeight = 72;
        this.ddp_service_dcs_checkfirmware.HeaderIconNormal = null;
        this.ddp_service_dcs_checkfirmware.HeaderIconOver = null;
        this.ddp_service_dcs_checkfirmware.HeaderText = "DCS Prüffirmware";
        this.ddp_service_dcs_checkfirmware.HomeLocation = new System.Drawing.Point(3, 778);
        this.ddp_service_dcs_checkfirmware.HotTrackStyle = altadex.HotTrackStyle.Text;
        this.ddp_service_dcs_checkfirmware.Location = new System.Drawing.Point(3, 778);
        this.ddp_service_dcs_checkfirmware.ManageControls = false;
        this.ddp_service_dcs_checkfirmware.MinSize = new System.Drawing.Size(0, 0);
        this.ddp_service_dcs_checkfirmware.Moveable = false;
        this.ddp_service_dcs_checkfirmware.Name = "ddp_service_dcs_checkfirmware";
        this.ddp_service_dcs_checkfirmware.Resizeable = true;
        this.ddp_service_dcs_checkfirmware.RoundedCorners = true;
        this.ddp_service_dcs_checkfirmware.Size = new System.Drawing.Size(1073, 175);
        this.ddp_service_dcs_checkfirmware.TabIndex = 205;
        // 
        // lbl_dcs_checkfirmware_chksum_found
        // 
        this.lbl_dcs_checkfirmware_chksum_found.AutoSize = true;
        this.lbl_dcs_checkfirmware_chksum_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_checkfirmware_chksum_found.Location = new System.Drawing.Point(382, 118);
        this.lbl_dcs_checkfirmware_chksum_found.Name = "lbl_dcs_checkfirmware_chksum_found";
        this.lbl_dcs_checkfirmware_chksum_found.Size = new System.Drawing.Size(66, 13);
        this.lbl_dcs_checkfirmware_chksum_found.TabIndex = 214;
        this.lbl_dcs_checkfirmware_chksum_found.Text = "0x12345678";
        this.lbl_dcs_checkfirmware_chksum_found.TextChanged += new System.EventHandler(this.service_dcs_checkfirmware_Validated);
        // 
        // lbl_dcs_checkfirmware_chksum_preset
        // 
        this.lbl_dcs_checkfirmware_chksum_preset.AutoSize = true;
        this.lbl_dcs_checkfirmware_chksum_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_checkfirmware_chksum_preset.Location = new System.Drawing.Point(159, 117);
        this.lbl_dcs_checkfirmware_chksum_preset.Name = "lbl_dcs_checkfirmware_chksum_preset";
        this.lbl_dcs_checkfirmware_chksum_preset.Size = new System.Drawing.Size(66, 13);
        this.lbl_dcs_checkfirmware_chksum_preset.TabIndex = 213;
        this.lbl_dcs_checkfirmware_chksum_preset.Text = "0x12345678";
        this.lbl_dcs_checkfirmware_chksum_preset.TextChanged += new System.EventHandler(this.service_dcs_checkfirmware_Validated);
        // 
        // lbl_dcs_checkfirmware_chksum
        // 
        this.lbl_dcs_checkfirmware_chksum.AutoSize = true;
        this.lbl_dcs_checkfirmware_chksum.Location = new System.Drawing.Point(20, 117);
        this.lbl_dcs_checkfirmware_chksum.Name = "lbl_dcs_checkfirmware_chksum";
        this.lbl_dcs_checkfirmware_chksum.Size = new System.Drawing.Size(59, 13);
        this.lbl_dcs_checkfirmware_chksum.TabIndex = 212;
        this.lbl_dcs_checkfirmware_chksum.Text = "Prüfsumme";
        // 
        // lbl_dcs_checkfirmware_date_found
        // 
        this.lbl_dcs_checkfirmware_date_found.AutoSize = true;
        this.lbl_dcs_checkfirmware_date_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_checkfirmware_date_found.Location = new System.Drawing.Point(382, 98);
        this.lbl_dcs_checkfirmware_date_found.Name = "lbl_dcs_checkfirmware_date_found";
        this.lbl_dcs_checkfirmware_date_found.Size = new System.Drawing.Size(109, 13);
        this.lbl_dcs_checkfirmware_date_found.TabIndex = 195;
        this.lbl_dcs_checkfirmware_date_found.Text = "01.03.2016  17:53:00";
        this.lbl_dcs_checkfirmware_date_found.TextChanged += new System.EventHandler(this.service_dcs_checkfirmware_Validated);
        // 
        // lbl_dcs_checkfirmware_date_preset
        // 
        this.lbl_dcs_checkfirmware_date_preset.AutoSize = true;
        this.lbl_dcs_checkfirmware_date_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_checkfirmware_date_preset.Location = new System.Drawing.Point(159, 97);
        this.lbl_dcs_checkfirmware_date_preset.Name = "lbl_dcs_checkfirmware_date_preset";
        this.lbl_dcs_checkfirmware_date_preset.Size = new System.Drawing.Size(109, 13);
        this.lbl_dcs_checkfirmware_date_preset.TabIndex = 194;
        this.lbl_dcs_checkfirmware_date_preset.Text = "01.03.2016  17:53:00";
        this.lbl_dcs_checkfirmware_date_preset.TextChanged += new System.EventHandler(this.service_dcs_checkfirmware_Validated);
        // 
        // lbl_dcs_checkfirmware_date
        // 
        this.lbl_dcs_checkfirmware_date.AutoSize = true;
        this.lbl_dcs_checkfirmware_date.Location = new System.Drawing.Point(20, 97);
        this.lbl_dcs_checkfirmware_date.Name = "lbl_dcs_checkfirmware_date";
        this.lbl_dcs_checkfirmware_date.Size = new System.Drawing.Size(87, 13);
        this.lbl_dcs_checkfirmware_date.TabIndex = 193;
        this.lbl_dcs_checkfirmware_date.Text = "Erstellungsdatum";
        // 
        // lbl_dcs_checkfirmware_version_found
        // 
        this.lbl_dcs_checkfirmware_version_found.AutoSize = true;
        this.lbl_dcs_checkfirmware_version_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_checkfirmware_version_found.Location = new System.Drawing.Point(382, 78);
        this.lbl_dcs_checkfirmware_version_found.Name = "lbl_dcs_checkfirmware_version_found";
        this.lbl_dcs_checkfirmware_version_found.Size = new System.Drawing.Size(76, 13);
        this.lbl_dcs_checkfirmware_version_found.TabIndex = 192;
        this.lbl_dcs_checkfirmware_version_found.Text = "1.2.3.4.5.6.7.8";
        this.lbl_dcs_checkfirmware_version_found.TextChanged += new System.EventHandler(this.service_dcs_checkfirmware_Validated);
        // 
        // lbl_dcs_checkfirmware_version_preset
        // 
        this.lbl_dcs_checkfirmware_version_preset.AutoSize = true;
        this.lbl_dcs_checkfirmware_version_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_checkfirmware_version_preset.Location = new System.Drawing.Point(159, 77);
        this.lbl_dcs_checkfirmware_version_preset.Name = "lbl_dcs_checkfirmware_version_preset";
        this.lbl_dcs_checkfirmware_version_preset.Size = new System.Drawing.Size(76, 13);
        this.lbl_dcs_checkfirmware_version_preset.TabIndex = 191;
        this.lbl_dcs_checkfirmware_version_preset.Text = "1.2.3.4.5.6.7.8";
        this.lbl_dcs_checkfirmware_version_preset.TextChanged += new System.EventHandler(this.service_dcs_checkfirmware_Validated);
        // 
        // lbl_dcs_checkfirmware_version
        // 
        this.lbl_dcs_checkfirmware_version.AutoSize = true;
        this.lbl_dcs_checkfirmware_version.Location = new System.Drawing.Point(20, 77);
        this.lbl_dcs_checkfirmware_version.Name = "lbl_dcs_checkfirmware_version";
        this.lbl_dcs_checkfirmware_version.Size = new System.Drawing.Size(42, 13);
        this.lbl_dcs_checkfirmware_version.TabIndex = 190;
        this.lbl_dcs_checkfirmware_version.Text = "Version";
        // 
        // panel_service_dcs_checkfirmware_header
        // 
        this.panel_service_dcs_checkfirmware_header.Controls.Add(this.btn_dcs_checkfirmware_open);
        this.panel_service_dcs_checkfirmware_header.Controls.Add(this.text_dcs_checkfirmware_path);
        this.panel_service_dcs_checkfirmware_header.Controls.Add(this.check_service_dcs_checkfirmware);
        this.panel_service_dcs_checkfirmware_header.Controls.Add(this.lbl_service_dcs_checkfirmware_found);
        this.panel_service_dcs_checkfirmware_header.Controls.Add(this.lbl_service_dcs_checkfirmware_preset);
        this.panel_service_dcs_checkfirmware_header.Controls.Add(this.btn_service_dcs_checkfirmware_to_dcs);
        this.panel_service_dcs_checkfirmware_header.Location = new System.Drawing.Point(132, 2);
        this.panel_service_dcs_checkfirmware_header.Name = "panel_service_dcs_checkfirmware_header";
        this.panel_service_dcs_checkfirmware_header.Size = new System.Drawing.Size(509, 65);
        this.panel_service_dcs_checkfirmware_header.TabIndex = 181;
        // 
        // text_dcs_checkfirmware_path
        // 
        this.text_dcs_checkfirmware_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        this.text_dcs_checkfirmware_path.Location = new System.Drawing.Point(7, 38);
        this.text_dcs_checkfirmware_path.MaxLength = 0;
        this.text_dcs_checkfirmware_path.Name = "text_dcs_checkfirmware_path";
        this.text_dcs_checkfirmware_path.Size = new System.Drawing.Size(460, 20);
        this.text_dcs_checkfirmware_path.TabIndex = 191;
        this.text_dcs_checkfirmware_path.Text = "01234567890123456789012345678980123456789";
        this.text_dcs_checkfirmware_path.TextChanged += new System.EventHandler(this.text_dcs_checkfirmware_path_TextChanged);
        this.text_dcs_checkfirmware_path.Enter += new System.EventHandler(this.text_dcs_checkfirmware_path_Enter);
        this.text_dcs_checkfirmware_path.Leave += new System.EventHandler(this.text_dcs_checkfirmware_path_Leave);
        // 
        // check_service_dcs_checkfirmware
        // 
        this.check_service_dcs_checkfirmware.AutoSize = true;
        this.check_service_dcs_checkfirmware.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.check_service_dcs_checkfirmware.Location = new System.Drawing.Point(455, 11);
        this.check_service_dcs_checkfirmware.Name = "check_service_dcs_checkfirmware";
        this.check_service_dcs_checkfirmware.Size = new System.Drawing.Size(15, 14);
        this.check_service_dcs_checkfirmware.TabIndex = 183;
        this.check_service_dcs_checkfirmware.UseVisualStyleBackColor = true;
        this.check_service_dcs_checkfirmware.CheckedChanged += new System.EventHandler(this.check_service_dcs_checkfirmware_CheckedChanged);
        this.check_service_dcs_checkfirmware.Enter += new System.EventHandler(this.check_Enter);
        this.check_service_dcs_checkfirmware.Leave += new System.EventHandler(this.check_Leave);
        // 
        // lbl_service_dcs_checkfirmware_found
        // 
        this.lbl_service_dcs_checkfirmware_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_service_dcs_checkfirmware_found.Location = new System.Drawing.Point(250, 10);
        this.lbl_service_dcs_checkfirmware_found.Name = "lbl_service_dcs_checkfirmware_found";
        this.lbl_service_dcs_checkfirmware_found.Size = new System.Drawing.Size(190, 14);
        this.lbl_service_dcs_checkfirmware_found.TabIndex = 184;
        this.lbl_service_dcs_checkfirmware_found.Text = "1.2.3.4.5.6.7.8 01.02.2016 17:53:00";
        // 
        // lbl_service_dcs_checkfirmware_preset
        // 
        this.lbl_service_dcs_checkfirmware_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_service_dcs_checkfirmware_preset.Location = new System.Drawing.Point(7, 9);
        this.lbl_service_dcs_checkfirmware_preset.Name = "lbl_service_dcs_checkfirmware_preset";
        this.lbl_service_dcs_checkfirmware_preset.Size = new System.Drawing.Size(190, 14);
        this.lbl_service_dcs_checkfirmware_preset.TabIndex = 182;
        this.lbl_service_dcs_checkfirmware_preset.Text = "1.2.3.4.5.6.7.8 01.02.2016 17:53:00";
        // 
        // lbl_service_dcs_checkfirmware_help
        // 
        this.lbl_service_dcs_checkfirmware_help.Location = new System.Drawing.Point(3, 140);
        this.lbl_service_dcs_checkfirmware_help.Name = "lbl_service_dcs_checkfirmware_help";
        this.lbl_service_dcs_checkfirmware_help.Size = new System.Drawing.Size(638, 32);
        this.lbl_service_dcs_checkfirmware_help.TabIndex = 215;
        this.lbl_service_dcs_checkfirmware_help.Text = "Die DCS-Firmware darf nur von Experten im Service aktualisiert werden.";
        // 
        // ddp_service_dcs_firmware
        // 
        this.ddp_service_dcs_firmware.AutoCollapseDelay = -1;
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_chksum_found);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_chksum_preset);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_chksum);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_version_found);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_version_preset);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_version);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_stack_found);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_stack_preset);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_stack);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_type_found);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_type_preset);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_bt_type);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_date_found);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_date_preset);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_date);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_version_found);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_version_preset);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_dcs_firmware_version);
        this.ddp_service_dcs_firmware.Controls.Add(this.panel_service_dcs_firmware_header);
        this.ddp_service_dcs_firmware.Controls.Add(this.lbl_service_dcs_firmware_help);
        this.ddp_service_dcs_firmware.Dock = System.Windows.Forms.DockStyle.Top;
        this.ddp_service_dcs_firmware.EnableHeaderMenu = false;
        this.ddp_service_dcs_firmware.ExpandAnimationSpeed = altadex.AnimationSpeed.Colibry;
        this.ddp_service_dcs_firmware.Expanded = true;
        this.ddp_service_dcs_firmware.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.ddp_service_dcs_firmware.HeaderHeight = 72;
        this.ddp_service_dcs_firmware.HeaderIconNormal = null;
        this.ddp_service_dcs_firmware.HeaderIconOver = null;
        this.ddp_service_dcs_firmware.HeaderText = "DCS Firmware";
        this.ddp_service_dcs_firmware.HomeLocation = new System.Drawing.Point(3, 542);
        this.ddp_service_dcs_firmware.HotTrackStyle = altadex.HotTrackStyle.Text;
        this.ddp_service_dcs_firmware.Location = new System.Drawing.Point(3, 542);
        this.ddp_service_dcs_firmware.ManageControls = false;
        this.ddp_service_dcs_firmware.MinSize = new System.Drawing.Size(0, 0);
        this.ddp_service_dcs_firmware.Moveable = false;
        this.ddp_service_dcs_firmware.Name = "ddp_service_dcs_firmware";
        this.ddp_service_dcs_firmware.Resizeable = true;
        this.ddp_service_dcs_firmware.RoundedCorners = true;
        this.ddp_service_dcs_firmware.Size = new System.Drawing.Size(1073, 236);
        this.ddp_service_dcs_firmware.TabIndex = 181;
        this.ddp_service_dcs_firmware.Click += new System.EventHandler(this.panel_Click);
        // 
        // lbl_dcs_firmware_chksum_found
        // 
        this.lbl_dcs_firmware_chksum_found.AutoSize = true;
        this.lbl_dcs_firmware_chksum_found.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_firmware_chksum_found.Location = new System.Drawing.Point(382, 118);
        this.lbl_dcs_firmware_chksum_found.Name = "lbl_dcs_firmware_chksum_found";
        this.lbl_dcs_firmware_chksum_found.Size = new System.Drawing.Size(66, 13);
        this.lbl_dcs_firmware_chksum_found.TabIndex = 198;
        this.lbl_dcs_firmware_chksum_found.Text = "0x12345678";
        this.lbl_dcs_firmware_chksum_found.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
        // 
        // lbl_dcs_firmware_chksum_preset
        // 
        this.lbl_dcs_firmware_chksum_preset.AutoSize = true;
        this.lbl_dcs_firmware_chksum_preset.BackColor = System.Drawing.Color.WhiteSmoke;
        this.lbl_dcs_firmware_chksum_preset.Location = new System.Drawing.Point(159, 117);
        this.lbl_dcs_firmware_chksum_preset.Name = "lbl_dcs_firmware_chksum_preset";
        this.lbl_dcs_firmware_chksum_preset.Size = new System.Drawing.Size(66, 13);
        this.lbl_dcs_firmware_chksum_preset.TabIndex = 197;
        this.lbl_dcs_firmware_chksum_preset.Text = "0x12345678";
        }
    }
}
