namespace dcs_configurator
{
    partial class FormTabellenDcs
    {
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponentPart2()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTabellenDcs));
            toolTips.SetToolTip(this.btn_configuration_devices_to_dcs, "Überträgt die Geräte-Liste zum DCS.");
            this.btn_configuration_devices_to_dcs.UseVisualStyleBackColor = true;
            this.btn_configuration_devices_to_dcs.Click += new System.EventHandler(this.btn_configuration_devices_to_dcs_Click);
            // 
            // btn_firmware_open
            // 
            this.btn_firmware_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_firmware_open.Image = global::dcs_configurator.Properties.Resources.folder_open_icon_24;
            this.btn_firmware_open.Location = new System.Drawing.Point(475, 33);
            this.btn_firmware_open.Name = "btn_firmware_open";
            this.btn_firmware_open.Size = new System.Drawing.Size(32, 32);
            this.btn_firmware_open.TabIndex = 92;
            this.toolTips.SetToolTip(this.btn_firmware_open, "Wählt die Fahrzeug-Software-Datei aus.");
            this.btn_firmware_open.UseVisualStyleBackColor = true;
            this.btn_firmware_open.Click += new System.EventHandler(this.btn_firmware_open_Click);
            // 
            // check_configuration_firmware
            // 
            this.check_configuration_firmware.AutoSize = true;
            this.check_configuration_firmware.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_firmware.Location = new System.Drawing.Point(453, 11);
            this.check_configuration_firmware.Name = "check_configuration_firmware";
            this.check_configuration_firmware.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_firmware.TabIndex = 83;
            this.toolTips.SetToolTip(this.check_configuration_firmware, "Wählt die Fahrzeug-Software für die Übertragung zum DCS aus.");
            this.check_configuration_firmware.UseVisualStyleBackColor = true;
            this.check_configuration_firmware.CheckedChanged += new System.EventHandler(this.check_configuration_firmware_CheckedChanged);
            this.check_configuration_firmware.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_firmware.Leave += new System.EventHandler(this.check_Leave);
            // 
            // btn_configuration_firmware_to_dcs
            // 
            this.btn_configuration_firmware_to_dcs.Image = global::dcs_configurator.Properties.Resources.import_icon_24;
            this.btn_configuration_firmware_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_configuration_firmware_to_dcs.Name = "btn_configuration_firmware_to_dcs";
            this.btn_configuration_firmware_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_firmware_to_dcs.TabIndex = 85;
            this.btn_configuration_firmware_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_firmware_to_dcs, "Überträgt die gewählten Fahrzeug-Software zum DCS.");
            this.btn_configuration_firmware_to_dcs.UseVisualStyleBackColor = true;
            this.btn_configuration_firmware_to_dcs.Click += new System.EventHandler(this.btn_configuration_firmware_to_dcs_Click);
            // 
            // check_configuration_bt
            // 
            this.check_configuration_bt.AutoSize = true;
            this.check_configuration_bt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_bt.Location = new System.Drawing.Point(453, 10);
            this.check_configuration_bt.Name = "check_configuration_bt";
            this.check_configuration_bt.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_bt.TabIndex = 63;
            this.toolTips.SetToolTip(this.check_configuration_bt, "Wählt die Parameter für die Übertragung zum DCS aus.");
            this.check_configuration_bt.UseVisualStyleBackColor = true;
            this.check_configuration_bt.CheckedChanged += new System.EventHandler(this.check_configuration_bt_CheckedChanged);
            this.check_configuration_bt.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_bt.Leave += new System.EventHandler(this.check_Leave);
            // 
            // btn_configuration_bt_to_dcs
            // 
            this.btn_configuration_bt_to_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_configuration_bt_to_dcs.Image")));
            this.btn_configuration_bt_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_configuration_bt_to_dcs.Name = "btn_configuration_bt_to_dcs";
            this.btn_configuration_bt_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_bt_to_dcs.TabIndex = 66;
            this.btn_configuration_bt_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_bt_to_dcs, "Überträgt die ausgewählten Parameter zum DCS.");
            this.btn_configuration_bt_to_dcs.UseVisualStyleBackColor = true;
            this.btn_configuration_bt_to_dcs.Click += new System.EventHandler(this.btn_configuration_bt_to_dcs_Click);
            // 
            // check_configuration_vcom
            // 
            this.check_configuration_vcom.AutoSize = true;
            this.check_configuration_vcom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_vcom.Location = new System.Drawing.Point(453, 10);
            this.check_configuration_vcom.Name = "check_configuration_vcom";
            this.check_configuration_vcom.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_vcom.TabIndex = 43;
            this.toolTips.SetToolTip(this.check_configuration_vcom, "Wählt die Parameter für die Übertragung zum DCS aus.");
            this.check_configuration_vcom.UseVisualStyleBackColor = true;
            this.check_configuration_vcom.CheckedChanged += new System.EventHandler(this.check_configuration_vcom_CheckedChanged);
            this.check_configuration_vcom.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_vcom.Leave += new System.EventHandler(this.check_Leave);
            // 
            // btn_configuration_vcom_to_dcs
            // 
            this.btn_configuration_vcom_to_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_configuration_vcom_to_dcs.Image")));
            this.btn_configuration_vcom_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_configuration_vcom_to_dcs.Name = "btn_configuration_vcom_to_dcs";
            this.btn_configuration_vcom_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_vcom_to_dcs.TabIndex = 45;
            this.btn_configuration_vcom_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_vcom_to_dcs, "Überträgt die ausgewählten Parameter zum DCS.");
            this.btn_configuration_vcom_to_dcs.UseVisualStyleBackColor = true;
            this.btn_configuration_vcom_to_dcs.Click += new System.EventHandler(this.btn_configuration_vcom_to_dcs_Click);
            // 
            // check_configuration_dcs_id
            // 
            this.check_configuration_dcs_id.AutoSize = true;
            this.check_configuration_dcs_id.Font = new System.Drawing.Font("Microsoft Sans Serif", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(0)));
            this.check_configuration_dcs_id.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_dcs_id.Location = new System.Drawing.Point(453, 11);
            this.check_configuration_dcs_id.Name = "check_configuration_dcs_id";
            this.check_configuration_dcs_id.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_dcs_id.TabIndex = 23;
            this.toolTips.SetToolTip(this.check_configuration_dcs_id, "Wählt die DCS-UUID, also die Basis-UUID und Fahrzeugnummer, für die Übertragung zum DCS aus.");
            this.check_configuration_dcs_id.UseVisualStyleBackColor = true;
            this.check_configuration_dcs_id.CheckedChanged += new System.EventHandler(this.check_configuration_dcs_id_CheckedChanged);
            this.check_configuration_dcs_id.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_dcs_id.Leave += new System.EventHandler(this.check_Leave);
            // 
            // btn_configuration_dcs_id_to_dcs
            // 
            this.btn_configuration_dcs_id_to_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_configuration_dcs_id_to_dcs.Image")));
            this.btn_configuration_dcs_id_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_configuration_dcs_id_to_dcs.Name = "btn_configuration_dcs_id_to_dcs";
            this.btn_configuration_dcs_id_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_dcs_id_to_dcs.TabIndex = 32;
            this.btn_configuration_dcs_id_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_dcs_id_to_dcs, "Überträgt die DCS-UUID, also die Basis-UUID und Fahrzeugnummer zum DCS.");
            this.btn_configuration_dcs_id_to_dcs.UseVisualStyleBackColor = true;
            this.btn_configuration_dcs_id_to_dcs.Click += new System.EventHandler(this.btn_configuration_dcs_id_to_dcs_Click);
            // 
            // btn_service_product_to_dcs
            // 
            this.btn_service_product_to_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_service_product_to_dcs.Image")));
            this.btn_service_product_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_service_product_to_dcs.Name = "btn_service_product_to_dcs";
            this.btn_service_product_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_service_product_to_dcs.TabIndex = 250;
            this.btn_service_product_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_product_to_dcs, "Überträgt die Produktinformation zum DCS.");
            this.btn_service_product_to_dcs.UseVisualStyleBackColor = true;
            this.btn_service_product_to_dcs.Click += new System.EventHandler(this.btn_service_product_to_dcs_Click);
            // 
            // btn_dcs_checkfirmware_open
            // 
            this.btn_dcs_checkfirmware_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_dcs_checkfirmware_open.Enabled = false;
            this.btn_dcs_checkfirmware_open.Image = global::dcs_configurator.Properties.Resources.folder_open_icon_24;
            this.btn_dcs_checkfirmware_open.Location = new System.Drawing.Point(475, 33);
            this.btn_dcs_checkfirmware_open.Name = "btn_dcs_checkfirmware_open";
            this.btn_dcs_checkfirmware_open.Size = new System.Drawing.Size(32, 32);
            this.btn_dcs_checkfirmware_open.TabIndex = 192;
            this.toolTips.SetToolTip(this.btn_dcs_checkfirmware_open, "Wählt die DCS-Firmware-Datei aus.");
            this.btn_dcs_checkfirmware_open.UseVisualStyleBackColor = true;
            this.btn_dcs_checkfirmware_open.Click += new System.EventHandler(this.btn_dcs_checkfirmware_open_Click);
            // 
            // btn_service_dcs_checkfirmware_to_dcs
            // 
            this.btn_service_dcs_checkfirmware_to_dcs.Image = global::dcs_configurator.Properties.Resources.import_icon_24;
            this.btn_service_dcs_checkfirmware_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_service_dcs_checkfirmware_to_dcs.Name = "btn_service_dcs_checkfirmware_to_dcs";
            this.btn_service_dcs_checkfirmware_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_service_dcs_checkfirmware_to_dcs.TabIndex = 185;
            this.btn_service_dcs_checkfirmware_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_dcs_checkfirmware_to_dcs, "Überträgt die DCS-Firmware zum DCS.");
            this.btn_service_dcs_checkfirmware_to_dcs.UseVisualStyleBackColor = true;
            this.btn_service_dcs_checkfirmware_to_dcs.Click += new System.EventHandler(this.btn_service_dcs_checkfirmware_to_dcs_Click);
            // 
            // btn_dcs_firmware_open
            // 
            this.btn_dcs_firmware_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_dcs_firmware_open.Image = global::dcs_configurator.Properties.Resources.folder_open_icon_24;
            this.btn_dcs_firmware_open.Location = new System.Drawing.Point(475, 33);
            this.btn_dcs_firmware_open.Name = "btn_dcs_firmware_open";
            this.btn_dcs_firmware_open.Size = new System.Drawing.Size(32, 32);
            this.btn_dcs_firmware_open.TabIndex = 191;
            this.toolTips.SetToolTip(this.btn_dcs_firmware_open, "Wählt die DCS-Firmware-Datei aus.");
            this.btn_dcs_firmware_open.UseVisualStyleBackColor = true;
            this.btn_dcs_firmware_open.Click += new System.EventHandler(this.btn_dcs_firmware_open_Click);
            // 
            // btn_service_dcs_firmware_to_dcs
            // 
            this.btn_service_dcs_firmware_to_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_service_dcs_firmware_to_dcs.Image")));
            this.btn_service_dcs_firmware_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_service_dcs_firmware_to_dcs.Name = "btn_service_dcs_firmware_to_dcs";
            this.btn_service_dcs_firmware_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_service_dcs_firmware_to_dcs.TabIndex = 187;
            this.btn_service_dcs_firmware_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_dcs_firmware_to_dcs, "Überträgt die DCS-Firmware zum DCS.");
            this.btn_service_dcs_firmware_to_dcs.UseVisualStyleBackColor = true;
            this.btn_service_dcs_firmware_to_dcs.Click += new System.EventHandler(this.btn_service_dcs_firmware_to_dcs_Click);
            // 
            // btn_service_dcs_check
            // 
            this.btn_service_dcs_check.Image = ((System.Drawing.Image)(resources.GetObject("btn_service_dcs_check.Image")));
            this.btn_service_dcs_check.Location = new System.Drawing.Point(362, -1);
            this.btn_service_dcs_check.Name = "btn_service_dcs_check";
            this.btn_service_dcs_check.Size = new System.Drawing.Size(144, 32);
            this.btn_service_dcs_check.TabIndex = 144;
            this.btn_service_dcs_check.Text = "Test starten";
            this.btn_service_dcs_check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_dcs_check, "Startet die Prüfung des DCS.");
            this.btn_service_dcs_check.UseVisualStyleBackColor = true;
            this.btn_service_dcs_check.Click += new System.EventHandler(this.btn_service_dcs_check_Click);
            // 
            // btn_service_bt_check
            // 
            this.btn_service_bt_check.Image = ((System.Drawing.Image)(resources.GetObject("btn_service_bt_check.Image")));
            this.btn_service_bt_check.Location = new System.Drawing.Point(362, 1);
            this.btn_service_bt_check.Name = "btn_service_bt_check";
            this.btn_service_bt_check.Size = new System.Drawing.Size(144, 32);
            this.btn_service_bt_check.TabIndex = 114;
            this.btn_service_bt_check.Text = "Test starten";
            this.btn_service_bt_check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_bt_check, "Startet die Prüfung der Bluetooth-Verbindung.");
            this.btn_service_bt_check.UseVisualStyleBackColor = true;
            this.btn_service_bt_check.Click += new System.EventHandler(this.btn_service_bt_check_Click);
            // 
            // panel_tab
            // 
            this.panel_tab.Controls.Add(this.tabControl_form);
            this.panel_tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_tab.Location = new System.Drawing.Point(0, 0);
            this.panel_tab.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_tab.Name = "panel_tab";
            this.panel_tab.Size = new System.Drawing.Size(1104, 465);
            this.panel_tab.TabIndex = 1;
            // 
            // tabControl_form
            // 
            this.tabControl_form.Controls.Add(this.tab_project);
            this.tabControl_form.Controls.Add(this.tab_dcs);
            this.tabControl_form.Controls.Add(this.tab_device);
            this.tabControl_form.Controls.Add(this.tab_log);
            this.tabControl_form.Controls.Add(this.tab_configuration);
            this.tabControl_form.Controls.Add(this.tab_service);
            this.tabControl_form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_form.Enabled = false;
            this.errorProviderDcs.SetIconAlignment(this.tabControl_form, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.tabControl_form.ItemSize = new System.Drawing.Size(80, 18);
            this.tabControl_form.Location = new System.Drawing.Point(0, 0);
            this.tabControl_form.Multiline = true;
            this.tabControl_form.Name = "tabControl_form";
            this.tabControl_form.SelectedIndex = 0;
            this.tabControl_form.Size = new System.Drawing.Size(1104, 465);
            this.tabControl_form.TabIndex = 100;
            this.tabControl_form.Visible = false;
            this.tabControl_form.SelectedIndexChanged += new System.EventHandler(this.tabControl_form_SelectedIndexChanged);
            this.tabControl_form.Click += new System.EventHandler(this.panel_Click);
            // 
            // tab_project
            // 
            this.tab_project.AutoScroll = true;
            this.tab_project.Controls.Add(this.ddp_project_uuid);
            this.tab_project.Controls.Add(this.panel_project);
            this.tab_project.Location = new System.Drawing.Point(4, 22);
            this.tab_project.Name = "tab_project";
            this.tab_project.Padding = new System.Windows.Forms.Padding(3);
            this.tab_project.Size = new System.Drawing.Size(1096, 439);
            this.tab_project.TabIndex = 5;
            this.tab_project.Text = "Projekt";
            this.tab_project.UseVisualStyleBackColor = true;
            this.tab_project.Click += new System.EventHandler(this.panel_Click);
            // 
            // ddp_project_uuid
            // 
            this.ddp_project_uuid.AutoCollapseDelay = -1;
            this.ddp_project_uuid.Controls.Add(this.btn_project_make_uuid10);
            this.ddp_project_uuid.Controls.Add(this.lbl_project_uuid_help2);
            this.ddp_project_uuid.Controls.Add(this.lbl_project_uuid_help1);
            this.ddp_project_uuid.Controls.Add(this.text_project_uuid3);
            this.ddp_project_uuid.Controls.Add(this.text_project_uuid10);
            this.ddp_project_uuid.Controls.Add(this.panel_project_uuid_header);
            this.ddp_project_uuid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_project_uuid.EnableHeaderMenu = false;
            this.ddp_project_uuid.ExpandAnimationSpeed = altadex.AnimationSpeed.MEDIUM;
            this.ddp_project_uuid.Expanded = true;
            this.ddp_project_uuid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_project_uuid.HeaderHeight = 36;
            this.ddp_project_uuid.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.ddp_project_uuid.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.ddp_project_uuid.HeaderText = "Basis-UUID";
            this.ddp_project_uuid.HomeLocation = new System.Drawing.Point(3, 200);
            this.ddp_project_uuid.HotTrackStyle = altadex.HotTrackStyle.HEADER;
            this.ddp_project_uuid.Location = new System.Drawing.Point(3, 200);
            this.ddp_project_uuid.ManageControls = false;
            this.ddp_project_uuid.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_project_uuid.Moveable = false;
            this.ddp_project_uuid.Name = "ddp_project_uuid";
            this.ddp_project_uuid.Resizeable = true;
            this.ddp_project_uuid.RoundedCorners = true;
            this.ddp_project_uuid.Size = new System.Drawing.Size(1090, 235);
            this.ddp_project_uuid.TabIndex = 20;
            this.ddp_project_uuid.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_project_uuid_help2
            // 
            this.lbl_project_uuid_help2.Location = new System.Drawing.Point(20, 136);
            this.lbl_project_uuid_help2.Name = "lbl_project_uuid_help2";
            this.lbl_project_uuid_help2.Size = new System.Drawing.Size(471, 86);
            this.lbl_project_uuid_help2.TabIndex = 30;
            this.lbl_project_uuid_help2.Text = resources.GetString("lbl_project_uuid_help2.Text");
            // 
            // lbl_project_uuid_help1
            // 
            this.lbl_project_uuid_help1.Location = new System.Drawing.Point(20, 48);
            this.lbl_project_uuid_help1.Name = "lbl_project_uuid_help1";
            this.lbl_project_uuid_help1.Size = new System.Drawing.Size(468, 26);
            this.lbl_project_uuid_help1.TabIndex = 23;
            this.lbl_project_uuid_help1.Text = "Dieser Parameter darf nur von Experten geändert werden.";
            // 
            // text_project_uuid3
            // 
            this.text_project_uuid3.Location = new System.Drawing.Point(280, 77);
            this.text_project_uuid3.MaxLength = 3;
            this.text_project_uuid3.Name = "text_project_uuid3";
            this.text_project_uuid3.Size = new System.Drawing.Size(38, 20);
            this.text_project_uuid3.TabIndex = 25;
            this.text_project_uuid3.TextChanged += new System.EventHandler(this.text_project_uuid3_TextChanged);
            this.text_project_uuid3.Validated += new System.EventHandler(this.project_Validated);
            // 
            // text_project_uuid10
            // 
            this.text_project_uuid10.Location = new System.Drawing.Point(49, 77);
            this.text_project_uuid10.MaxLength = 100;
            this.text_project_uuid10.Name = "text_project_uuid10";
            this.text_project_uuid10.Size = new System.Drawing.Size(211, 20);
            this.text_project_uuid10.TabIndex = 24;
            this.text_project_uuid10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.text_project_uuid10.TextChanged += new System.EventHandler(this.text_project_uuid10_TextChanged);
            this.text_project_uuid10.Validated += new System.EventHandler(this.project_Validated);
            // 
            // panel_project_uuid_header
            // 
            this.panel_project_uuid_header.Controls.Add(this.lbl_project_uuid);
            this.panel_project_uuid_header.Location = new System.Drawing.Point(132, 2);
            this.panel_project_uuid_header.Name = "panel_project_uuid_header";
            this.panel_project_uuid_header.Size = new System.Drawing.Size(356, 32);
            this.panel_project_uuid_header.TabIndex = 21;
            // 
            // lbl_project_uuid
            // 
            this.lbl_project_uuid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_project_uuid.Location = new System.Drawing.Point(7, 10);
            this.lbl_project_uuid.Name = "lbl_project_uuid";
            this.lbl_project_uuid.Size = new System.Drawing.Size(190, 14);
            this.lbl_project_uuid.TabIndex = 22;
            // 
            // panel_project
            // 
            this.panel_project.Controls.Add(this.lbl_project_loglines);
            this.panel_project.Controls.Add(this.text_project_loglines);
            this.panel_project.Controls.Add(this.check_project_with_log);
            this.panel_project.Controls.Add(this.check_project_autosave);
            this.panel_project.Controls.Add(this.lbl_project_help);
            this.panel_project.Controls.Add(this.lbl_project_serial_number_vehiclecontrol);
            this.panel_project.Controls.Add(this.text_project_model_number_vehiclecontrol);
            this.panel_project.Controls.Add(this.lbl_project_site_and_building);
            this.panel_project.Controls.Add(this.text_project_site_and_building);
            this.panel_project.Controls.Add(this.lbl_project_complex_name);
            this.panel_project.Controls.Add(this.text_project_complex_name);
            this.panel_project.Controls.Add(this.valvimex_project_order_number);
            this.panel_project.Controls.Add(this.text_project_valvimex_order_number);
            this.panel_project.Controls.Add(this.lbl_project_name);
            this.panel_project.Controls.Add(this.lbl_project_language);
            this.panel_project.Controls.Add(this.text_project_name);
            this.panel_project.Controls.Add(this.cb_project_language);
            this.panel_project.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_project.Location = new System.Drawing.Point(3, 3);
            this.panel_project.Name = "panel_project";
            this.panel_project.Size = new System.Drawing.Size(1090, 197);
            this.panel_project.TabIndex = 90;
            this.panel_project.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_project_loglines
            // 
            this.lbl_project_loglines.AutoSize = true;
            this.lbl_project_loglines.Location = new System.Drawing.Point(566, 65);
            this.lbl_project_loglines.Name = "lbl_project_loglines";
            this.lbl_project_loglines.Size = new System.Drawing.Size(61, 13);
            this.lbl_project_loglines.TabIndex = 17;
            this.lbl_project_loglines.Text = "max. Zeilen";
            // 
            // text_project_loglines
            // 
            this.text_project_loglines.Location = new System.Drawing.Point(643, 62);
            this.text_project_loglines.MaxLength = 6;
            this.text_project_loglines.Name = "text_project_loglines";
            this.text_project_loglines.Size = new System.Drawing.Size(100, 20);
            this.text_project_loglines.TabIndex = 18;
            this.text_project_loglines.Text = "10000";
            this.text_project_loglines.TextChanged += new System.EventHandler(this.text_project_loglines_TextChanged);
            // 
            // check_project_with_log
            // 
            this.check_project_with_log.AutoSize = true;
            this.check_project_with_log.Checked = true;
            this.check_project_with_log.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_project_with_log.Location = new System.Drawing.Point(543, 39);
            this.check_project_with_log.Name = "check_project_with_log";
            this.check_project_with_log.Size = new System.Drawing.Size(200, 17);
            this.check_project_with_log.TabIndex = 16;
            this.check_project_with_log.Text = "Protokollbereich im Projekt speichern";
            this.check_project_with_log.UseVisualStyleBackColor = true;
            this.check_project_with_log.CheckedChanged += new System.EventHandler(this.check_project_with_log_CheckedChanged);
            // 
            // check_project_autosave
            // 
            this.check_project_autosave.AutoSize = true;
            this.check_project_autosave.Checked = true;
            this.check_project_autosave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_project_autosave.Location = new System.Drawing.Point(543, 16);
            this.check_project_autosave.Name = "check_project_autosave";
            this.check_project_autosave.Size = new System.Drawing.Size(168, 17);
            this.check_project_autosave.TabIndex = 15;
            this.check_project_autosave.Text = "Projekt automatisch speichern";
            this.check_project_autosave.UseVisualStyleBackColor = true;
            this.check_project_autosave.CheckedChanged += new System.EventHandler(this.check_project_autosave_CheckedChanged);
            // 
            // lbl_project_help
            // 
            this.lbl_project_help.Location = new System.Drawing.Point(3, 162);
            this.lbl_project_help.Name = "lbl_project_help";
            this.lbl_project_help.Size = new System.Drawing.Size(488, 32);
            this.lbl_project_help.TabIndex = 14;
            this.lbl_project_help.Text = "* Felder mit Sternchen müssen ausgefüllt werden.";
            // 
            // lbl_project_serial_number_vehiclecontrol
            // 
            this.lbl_project_serial_number_vehiclecontrol.Location = new System.Drawing.Point(20, 123);
            this.lbl_project_serial_number_vehiclecontrol.Name = "lbl_project_serial_number_vehiclecontrol";
            this.lbl_project_serial_number_vehiclecontrol.Size = new System.Drawing.Size(162, 28);
            this.lbl_project_serial_number_vehiclecontrol.TabIndex = 9;
            this.lbl_project_serial_number_vehiclecontrol.Text = "Artikelnummer der zugehörigen Fahrzeugsteuerung";
            // 
            // text_project_model_number_vehiclecontrol
            // 
            this.text_project_model_number_vehiclecontrol.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_project_model_number_vehiclecontrol.Location = new System.Drawing.Point(194, 123);
            this.text_project_model_number_vehiclecontrol.MaxLength = 8;
            this.text_project_model_number_vehiclecontrol.Name = "text_project_model_number_vehiclecontrol";
            this.text_project_model_number_vehiclecontrol.Size = new System.Drawing.Size(78, 20);
            this.text_project_model_number_vehiclecontrol.TabIndex = 10;
            this.text_project_model_number_vehiclecontrol.Text = "01234567890123456789012345678980123456789";
            this.text_project_model_number_vehiclecontrol.TextChanged += new System.EventHandler(this.text_project_model_number_vehiclecontrol_TextChanged);
            this.text_project_model_number_vehiclecontrol.Validated += new System.EventHandler(this.project_Validated);
            // 
            // lbl_project_site_and_building
            // 
            this.lbl_project_site_and_building.Location = new System.Drawing.Point(20, 93);
            this.lbl_project_site_and_building.Name = "lbl_project_site_and_building";
            this.lbl_project_site_and_building.Size = new System.Drawing.Size(116, 32);
            this.lbl_project_site_and_building.TabIndex = 7;
            this.lbl_project_site_and_building.Text = "Errichtungsort inklusive Gebäudebezeichnung";
            // 
            // text_project_site_and_building
            // 
            this.text_project_site_and_building.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_project_site_and_building.Location = new System.Drawing.Point(142, 97);
            this.text_project_site_and_building.MaxLength = 80;
            this.text_project_site_and_building.Name = "text_project_site_and_building";
            this.text_project_site_and_building.Size = new System.Drawing.Size(346, 20);
            this.text_project_site_and_building.TabIndex = 8;
            this.text_project_site_and_building.Text = "01234567890123456789012345678980123456789";
            this.text_project_site_and_building.TextChanged += new System.EventHandler(this.text_project_site_and_building_TextChanged);
            this.text_project_site_and_building.Validated += new System.EventHandler(this.project_Validated);
            // 
            // lbl_project_complex_name
            // 
            this.lbl_project_complex_name.AutoSize = true;
            this.lbl_project_complex_name.Location = new System.Drawing.Point(20, 73);
            this.lbl_project_complex_name.Name = "lbl_project_complex_name";
            this.lbl_project_complex_name.Size = new System.Drawing.Size(96, 13);
            this.lbl_project_complex_name.TabIndex = 5;
            this.lbl_project_complex_name.Text = "Name der Anlage *";
            // 
            // text_project_complex_name
            // 
            this.text_project_complex_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_project_complex_name.Location = new System.Drawing.Point(142, 71);
            this.text_project_complex_name.MaxLength = 80;
            this.text_project_complex_name.Name = "text_project_complex_name";
            this.text_project_complex_name.Size = new System.Drawing.Size(346, 20);
            this.text_project_complex_name.TabIndex = 6;
            this.text_project_complex_name.Text = "01234567890123456789012345678980123456789";
            this.text_project_complex_name.TextChanged += new System.EventHandler(this.text_project_complex_name_TextChanged);
            this.text_project_complex_name.Validated += new System.EventHandler(this.project_Validated);
            // 
            // valvimex_project_order_number
            // 
            this.valvimex_project_order_number.AutoSize = true;
            this.valvimex_project_order_number.Location = new System.Drawing.Point(20, 47);
            this.valvimex_project_order_number.Name = "valvimex_project_order_number";
            this.valvimex_project_order_number.Size = new System.Drawing.Size(105, 13);
            this.valvimex_project_order_number.TabIndex = 3;
            this.valvimex_project_order_number.Text = "VALVIMEX-Auftragsnummer";
            // 
            // text_project_valvimex_order_number
            // 
            this.text_project_valvimex_order_number.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_project_valvimex_order_number.Location = new System.Drawing.Point(142, 45);
            this.text_project_valvimex_order_number.MaxLength = 6;
            this.text_project_valvimex_order_number.Name = "text_project_valvimex_order_number";
            this.text_project_valvimex_order_number.Size = new System.Drawing.Size(65, 20);
            this.text_project_valvimex_order_number.TabIndex = 4;
            this.text_project_valvimex_order_number.Text = "01234567890123456789012345678980123456789";
            this.text_project_valvimex_order_number.TextChanged += new System.EventHandler(this.text_project_valvimex_order_number_TextChanged);
            this.text_project_valvimex_order_number.Validated += new System.EventHandler(this.project_Validated);
            // 
            // lbl_project_name
            // 
            this.lbl_project_name.AutoSize = true;
            this.lbl_project_name.Location = new System.Drawing.Point(20, 20);
            this.lbl_project_name.Name = "lbl_project_name";
            this.lbl_project_name.Size = new System.Drawing.Size(73, 13);
            this.lbl_project_name.TabIndex = 1;
            this.lbl_project_name.Text = "Projektname *";
            // 
            // lbl_project_language
            // 
            this.lbl_project_language.AutoSize = true;
            this.lbl_project_language.Location = new System.Drawing.Point(332, 128);
            this.lbl_project_language.Name = "lbl_project_language";
            this.lbl_project_language.Size = new System.Drawing.Size(47, 13);
            this.lbl_project_language.TabIndex = 11;
            this.lbl_project_language.Text = "Sprache";
            // 
            // text_project_name
            // 
            this.text_project_name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_project_name.Location = new System.Drawing.Point(142, 19);
            this.text_project_name.MaxLength = 80;
            this.text_project_name.Name = "text_project_name";
            this.text_project_name.Size = new System.Drawing.Size(346, 20);
            this.text_project_name.TabIndex = 2;
            this.text_project_name.Text = "01234567890123456789012345678980123456789";
            this.text_project_name.TextChanged += new System.EventHandler(this.text_project_name_TextChanged);
            this.text_project_name.Validated += new System.EventHandler(this.project_Validated);
            // 
            // tab_dcs
            // 
            this.tab_dcs.AutoScroll = true;
            this.tab_dcs.Controls.Add(this.panel_dcs);
            this.tab_dcs.Location = new System.Drawing.Point(4, 22);
            this.tab_dcs.Name = "tab_dcs";
            this.tab_dcs.Padding = new System.Windows.Forms.Padding(3);
            this.tab_dcs.Size = new System.Drawing.Size(1096, 439);
            this.tab_dcs.TabIndex = 7;
            this.tab_dcs.Text = "DCS";
            this.tab_dcs.UseVisualStyleBackColor = true;
            this.tab_dcs.Click += new System.EventHandler(this.panel_Click);
            // 
            // panel_dcs
            // 
            this.panel_dcs.Controls.Add(this.btn_dcs_import);
            this.panel_dcs.Controls.Add(this.rtf_dcs_list);
            this.panel_dcs.Controls.Add(this.btn_dcs_delete_rows);
            this.panel_dcs.Controls.Add(this.btn_dcs_print);
            this.panel_dcs.Controls.Add(this.btn_dcs_export);
            this.panel_dcs.Controls.Add(this.lbl_dcs_help);
            this.panel_dcs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_dcs.Location = new System.Drawing.Point(3, 3);
            this.panel_dcs.Name = "panel_dcs";
            this.panel_dcs.Size = new System.Drawing.Size(1090, 433);
            this.panel_dcs.TabIndex = 1;
            this.panel_dcs.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_dcs_help
            // 
            this.lbl_dcs_help.Location = new System.Drawing.Point(315, 192);
            this.lbl_dcs_help.Name = "lbl_dcs_help";
            this.lbl_dcs_help.Size = new System.Drawing.Size(290, 150);
            this.lbl_dcs_help.TabIndex = 60;
            this.lbl_dcs_help.Text = resources.GetString("lbl_dcs_help.Text");
            // 
            // tab_device
            // 
            this.tab_device.AutoScroll = true;
            this.tab_device.Controls.Add(this.panel_devices);
            this.tab_device.Location = new System.Drawing.Point(4, 22);
            this.tab_device.Name = "tab_device";
            this.tab_device.Padding = new System.Windows.Forms.Padding(3);
            this.tab_device.Size = new System.Drawing.Size(1096, 439);
            this.tab_device.TabIndex = 6;
            this.tab_device.Text = "Geräte";
            this.tab_device.UseVisualStyleBackColor = true;
            this.tab_device.Click += new System.EventHandler(this.panel_Click);
            // 
            // panel_devices
            // 
            this.panel_devices.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_devices.Controls.Add(this.rtb_device_list);
            this.panel_devices.Controls.Add(this.btn_device_chg);
            this.panel_devices.Controls.Add(this.btn_device_del);
            this.panel_devices.Controls.Add(this.btn_device_add);
            this.panel_devices.Controls.Add(this.text_device);
            this.panel_devices.Controls.Add(this.lbl_devices_uuid_help2);
            this.panel_devices.Controls.Add(this.btn_device_print);
            this.panel_devices.Controls.Add(this.btn_device_export);
            this.panel_devices.Controls.Add(this.btn_device_import);
            this.panel_devices.Controls.Add(this.lbl_devices_uuid_help1);
            this.panel_devices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_devices.Location = new System.Drawing.Point(3, 3);
            this.panel_devices.Name = "panel_devices";
            this.panel_devices.Size = new System.Drawing.Size(1090, 433);
            this.panel_devices.TabIndex = 1;
            this.panel_devices.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_devices_uuid_help2
            // 
            this.lbl_devices_uuid_help2.Location = new System.Drawing.Point(186, 183);
            this.lbl_devices_uuid_help2.Name = "lbl_devices_uuid_help2";
            this.lbl_devices_uuid_help2.Size = new System.Drawing.Size(290, 150);
            this.lbl_devices_uuid_help2.TabIndex = 128;
            this.lbl_devices_uuid_help2.Text = resources.GetString("lbl_devices_uuid_help2.Text");
            // 
            // lbl_devices_uuid_help1
            // 
            this.lbl_devices_uuid_help1.Location = new System.Drawing.Point(186, 20);
            this.lbl_devices_uuid_help1.Name = "lbl_devices_uuid_help1";
            this.lbl_devices_uuid_help1.Size = new System.Drawing.Size(290, 87);
            this.lbl_devices_uuid_help1.TabIndex = 110;
            this.lbl_devices_uuid_help1.Text = "Die Geräteliste darf nur von Experten geändert werden. Die angegebenen Mobilgeräte" +
    " und Fernbedienungen dürfen mit den Fahrzeugen des Projekts mit DCS per Bluetoot" +
    "h kommunizieren.";
            // 
            // tab_log
            // 
            this.tab_log.AutoScroll = true;
            this.tab_log.Controls.Add(this.panel_logTab);
            this.tab_log.Location = new System.Drawing.Point(4, 22);
            this.tab_log.Name = "tab_log";
            this.tab_log.Padding = new System.Windows.Forms.Padding(3);
            this.tab_log.Size = new System.Drawing.Size(1096, 439);
            this.tab_log.TabIndex = 9;
            this.tab_log.Text = "Log";
            this.tab_log.UseVisualStyleBackColor = true;
            this.tab_log.Click += new System.EventHandler(this.panel_Click);
            // 
            // panel_logTab
            // 
            this.panel_logTab.Controls.Add(this.check_log_diagnose_ibn);
            this.panel_logTab.Controls.Add(this.check_log_praev_ih);
            this.panel_logTab.Controls.Add(this.check_log_error_event);
            this.panel_logTab.Controls.Add(this.check_log_all);
            this.panel_logTab.Controls.Add(this.btn_log_from_dcs);
            this.panel_logTab.Controls.Add(this.rtb_log);
            this.panel_logTab.Controls.Add(this.btn_log_export_csv);
            this.panel_logTab.Controls.Add(this.btn_log_export);
            this.panel_logTab.Controls.Add(this.lbl_log_help);
            this.panel_logTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_logTab.Location = new System.Drawing.Point(3, 3);
            this.panel_logTab.Name = "panel_logTab";
            this.panel_logTab.Size = new System.Drawing.Size(1090, 433);
            this.panel_logTab.TabIndex = 1;
            this.panel_logTab.Click += new System.EventHandler(this.panel_Click);
            // 
            // check_log_diagnose_ibn
            // 
            this.check_log_diagnose_ibn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_log_diagnose_ibn.Checked = true;
            this.check_log_diagnose_ibn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_log_diagnose_ibn.Enabled = false;
            this.check_log_diagnose_ibn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_log_diagnose_ibn.Location = new System.Drawing.Point(871, 236);
            this.check_log_diagnose_ibn.Name = "check_log_diagnose_ibn";
            this.check_log_diagnose_ibn.Size = new System.Drawing.Size(185, 54);
            this.check_log_diagnose_ibn.TabIndex = 187;
            this.check_log_diagnose_ibn.Text = "0x04 Perm. Diagnose short-term\r\n0x08 Perm. Diagnose long-term\r\n0x10 IBN";
            this.check_log_diagnose_ibn.UseVisualStyleBackColor = true;
            this.check_log_diagnose_ibn.Enter += new System.EventHandler(this.check_Enter);
            this.check_log_diagnose_ibn.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_log_praev_ih
            // 
            this.check_log_praev_ih.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_log_praev_ih.Checked = true;
            this.check_log_praev_ih.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_log_praev_ih.Enabled = false;
            this.check_log_praev_ih.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_log_praev_ih.Location = new System.Drawing.Point(871, 199);
            this.check_log_praev_ih.Name = "check_log_praev_ih";
            this.check_log_praev_ih.Size = new System.Drawing.Size(144, 41);
            this.check_log_praev_ih.TabIndex = 186;
            this.check_log_praev_ih.Text = "0x20 Präv. IH";
            this.check_log_praev_ih.UseVisualStyleBackColor = true;
            this.check_log_praev_ih.Enter += new System.EventHandler(this.check_Enter);
            this.check_log_praev_ih.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_log_error_event
            // 
            this.check_log_error_event.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_log_error_event.Checked = true;
            this.check_log_error_event.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_log_error_event.Enabled = false;
            this.check_log_error_event.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_log_error_event.Location = new System.Drawing.Point(871, 162);
            this.check_log_error_event.Name = "check_log_error_event";
            this.check_log_error_event.Size = new System.Drawing.Size(144, 41);
            this.check_log_error_event.TabIndex = 185;
            this.check_log_error_event.Text = "0x01 error\r\n0x02 event";
            this.check_log_error_event.UseVisualStyleBackColor = true;
            this.check_log_error_event.Enter += new System.EventHandler(this.check_Enter);
            this.check_log_error_event.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_log_all
            // 
            this.check_log_all.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.check_log_all.AutoSize = true;
            this.check_log_all.Checked = true;
            this.check_log_all.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_log_all.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_log_all.Location = new System.Drawing.Point(853, 146);
            this.check_log_all.Name = "check_log_all";
            this.check_log_all.Size = new System.Drawing.Size(65, 17);
            this.check_log_all.TabIndex = 184;
            this.check_log_all.Text = "All types";
            this.check_log_all.UseVisualStyleBackColor = true;
            this.check_log_all.CheckedChanged += new System.EventHandler(this.check_log_all_CheckedChanged);
            this.check_log_all.Enter += new System.EventHandler(this.check_Enter);
            this.check_log_all.Leave += new System.EventHandler(this.check_Leave);
            // 
            // rtb_log
            // 
            this.rtb_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_log.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_log.Location = new System.Drawing.Point(6, 98);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.Size = new System.Drawing.Size(794, 315);
            this.rtb_log.TabIndex = 123;
            this.rtb_log.Text = "";
            this.rtb_log.WordWrap = false;
            // 
            // lbl_log_help
            // 
            this.lbl_log_help.Location = new System.Drawing.Point(3, 10);
            this.lbl_log_help.Name = "lbl_log_help";
            this.lbl_log_help.Size = new System.Drawing.Size(488, 55);
            this.lbl_log_help.TabIndex = 2;
            this.lbl_log_help.Text = "Mehrere tausend Logeinträge der Fahrzeugsteuerung können auf dem DataComStick gesp" +
    "eichert sein. Die Ausgabe erfolgt gruppiert im Rohformat.";
            // 
            // tab_configuration
            // 
            this.tab_configuration.AutoScroll = true;
            this.tab_configuration.Controls.Add(this.ddp_configuration_devices);
            this.tab_configuration.Controls.Add(this.ddp_configuration_firmware);
            this.tab_configuration.Controls.Add(this.ddp_configuration_bt);
            this.tab_configuration.Controls.Add(this.ddp_configuration_vcom);
            this.tab_configuration.Controls.Add(this.ddp_configuration_dcs_id);
            this.tab_configuration.Controls.Add(this.panel_configuration);
            this.tab_configuration.Location = new System.Drawing.Point(4, 22);
            this.tab_configuration.Name = "tab_configuration";
            this.tab_configuration.Padding = new System.Windows.Forms.Padding(3);
            this.tab_configuration.Size = new System.Drawing.Size(1096, 439);
            this.tab_configuration.TabIndex = 8;
            this.tab_configuration.Text = "Konfiguration";
            this.tab_configuration.UseVisualStyleBackColor = true;
            this.tab_configuration.Click += new System.EventHandler(this.panel_Click);
            // 
            // ddp_configuration_devices
            // 
            this.ddp_configuration_devices.AutoCollapseDelay = -1;
            this.ddp_configuration_devices.Controls.Add(this.rtb_devices_found);
            this.ddp_configuration_devices.Controls.Add(this.rtb_devices_preset);
            this.ddp_configuration_devices.Controls.Add(this.lbl_configuration_devices_help1);
            this.ddp_configuration_devices.Controls.Add(this.panel_configuration_devices_header);
            this.ddp_configuration_devices.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_configuration_devices.EnableHeaderMenu = false;
            this.ddp_configuration_devices.ExpandAnimationSpeed = altadex.AnimationSpeed.MEDIUM;
            this.ddp_configuration_devices.Expanded = true;
            this.ddp_configuration_devices.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_devices.HeaderHeight = 36;
            this.ddp_configuration_devices.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.ddp_configuration_devices.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.ddp_configuration_devices.HeaderText = "Geräteliste";
            this.ddp_configuration_devices.HomeLocation = new System.Drawing.Point(3, 741);
            this.ddp_configuration_devices.HotTrackStyle = altadex.HotTrackStyle.HEADER;
            this.ddp_configuration_devices.Location = new System.Drawing.Point(3, 741);
            this.ddp_configuration_devices.ManageControls = false;
            this.ddp_configuration_devices.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_devices.Moveable = false;
            this.ddp_configuration_devices.Name = "ddp_configuration_devices";
            this.ddp_configuration_devices.Resizeable = true;
            this.ddp_configuration_devices.RoundedCorners = true;
            this.ddp_configuration_devices.Size = new System.Drawing.Size(1073, 520);
            this.ddp_configuration_devices.TabIndex = 181;
            this.ddp_configuration_devices.Click += new System.EventHandler(this.panel_Click);
            // 
            // rtb_devices_found
            // 
            this.rtb_devices_found.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rtb_devices_found.Location = new System.Drawing.Point(388, 51);
            this.rtb_devices_found.Name = "rtb_devices_found";
            this.rtb_devices_found.Size = new System.Drawing.Size(135, 418);
            this.rtb_devices_found.TabIndex = 77;
            this.rtb_devices_found.Text = resources.GetString("rtb_devices_found.Text");
            this.rtb_devices_found.TextChanged += new System.EventHandler(this.configuration_devices_Validated);
            // 
            // rtb_devices_preset
            // 
            this.rtb_devices_preset.Location = new System.Drawing.Point(142, 51);
            this.rtb_devices_preset.Name = "rtb_devices_preset";
            this.rtb_devices_preset.Size = new System.Drawing.Size(135, 418);
            this.rtb_devices_preset.TabIndex = 76;
            this.rtb_devices_preset.Text = "";
            this.rtb_devices_preset.TextChanged += new System.EventHandler(this.configuration_devices_Validated);
            // 
            // lbl_configuration_devices_help1
            // 
            this.lbl_configuration_devices_help1.Location = new System.Drawing.Point(3, 484);
            this.lbl_configuration_devices_help1.Name = "lbl_configuration_devices_help1";
            this.lbl_configuration_devices_help1.Size = new System.Drawing.Size(635, 32);
            this.lbl_configuration_devices_help1.TabIndex = 78;
            this.lbl_configuration_devices_help1.Text = "Die Geräteliste kann von Experten für das Projekt geändert werden.";
            // 
            // panel_configuration_devices_header
            // 
            this.panel_configuration_devices_header.Controls.Add(this.check_configuration_devices);
            this.panel_configuration_devices_header.Controls.Add(this.lbl_configuration_devices_found);
            this.panel_configuration_devices_header.Controls.Add(this.lbl_configuration_devices_preset);
            this.panel_configuration_devices_header.Controls.Add(this.btn_configuration_devices_to_dcs);
            this.panel_configuration_devices_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_devices_header.Name = "panel_configuration_devices_header";
            this.panel_configuration_devices_header.Size = new System.Drawing.Size(509, 32);
            this.panel_configuration_devices_header.TabIndex = 61;
            // 
            // lbl_configuration_devices_found
            // 
            this.lbl_configuration_devices_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_devices_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_configuration_devices_found.Name = "lbl_configuration_devices_found";
            this.lbl_configuration_devices_found.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_devices_found.TabIndex = 64;
            this.lbl_configuration_devices_found.Text = "VALVIMEXRemote00101 VALVIMEXRemote00102 ...";
            // 
            // lbl_configuration_devices_preset
            // 
            this.lbl_configuration_devices_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_devices_preset.Location = new System.Drawing.Point(7, 10);
            this.lbl_configuration_devices_preset.Name = "lbl_configuration_devices_preset";
            this.lbl_configuration_devices_preset.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_devices_preset.TabIndex = 62;
            this.lbl_configuration_devices_preset.Text = "VALVIMEXRemote00101 VALVIMEXRemote00102 ...";
            // 
            // ddp_configuration_firmware
            // 
            this.ddp_configuration_firmware.AutoCollapseDelay = -1;
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_chksum_found);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_chksum_preset);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_chksum);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_date_found);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_date_preset);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_date);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_version_found);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_version_preset);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_firmware_version);
            this.ddp_configuration_firmware.Controls.Add(this.panel_configuration_firmware_header);
            this.ddp_configuration_firmware.Controls.Add(this.lbl_configuration_firmware_help);
            this.ddp_configuration_firmware.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_configuration_firmware.EnableHeaderMenu = false;
            this.ddp_configuration_firmware.ExpandAnimationSpeed = altadex.AnimationSpeed.MEDIUM;
            this.ddp_configuration_firmware.Expanded = true;
            this.ddp_configuration_firmware.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_firmware.HeaderHeight = 72;
            this.ddp_configuration_firmware.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.ddp_configuration_firmware.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.ddp_configuration_firmware.HeaderText = "Fahrzeug-Software";
            this.ddp_configuration_firmware.HomeLocation = new System.Drawing.Point(3, 561);
            this.ddp_configuration_firmware.HotTrackStyle = altadex.HotTrackStyle.HEADER;
            this.ddp_configuration_firmware.Location = new System.Drawing.Point(3, 561);
            this.ddp_configuration_firmware.ManageControls = false;
            this.ddp_configuration_firmware.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_firmware.Moveable = false;
            this.ddp_configuration_firmware.Name = "ddp_configuration_firmware";
            this.ddp_configuration_firmware.Resizeable = true;
            this.ddp_configuration_firmware.RoundedCorners = true;
            this.ddp_configuration_firmware.Size = new System.Drawing.Size(1073, 180);
            this.ddp_configuration_firmware.TabIndex = 80;
            this.ddp_configuration_firmware.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_firmware_chksum_found
            // 
            this.lbl_firmware_chksum_found.AutoSize = true;
            this.lbl_firmware_chksum_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_firmware_chksum_found.Location = new System.Drawing.Point(382, 118);
            this.lbl_firmware_chksum_found.Name = "lbl_firmware_chksum_found";
            this.lbl_firmware_chksum_found.Size = new System.Drawing.Size(66, 13);
            this.lbl_firmware_chksum_found.TabIndex = 102;
            this.lbl_firmware_chksum_found.Text = "0x12345678";
            this.lbl_firmware_chksum_found.TextChanged += new System.EventHandler(this.configuration_firmware_Validated);
            // 
            // lbl_firmware_chksum_preset
            // 
            this.lbl_firmware_chksum_preset.AutoSize = true;
            this.lbl_firmware_chksum_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_firmware_chksum_preset.Location = new System.Drawing.Point(139, 117);
            this.lbl_firmware_chksum_preset.Name = "lbl_firmware_chksum_preset";
            this.lbl_firmware_chksum_preset.Size = new System.Drawing.Size(66, 13);
            this.lbl_firmware_chksum_preset.TabIndex = 101;
            this.lbl_firmware_chksum_preset.Text = "0x12345678";
            this.lbl_firmware_chksum_preset.TextChanged += new System.EventHandler(this.configuration_firmware_Validated);
            // 
            // lbl_firmware_chksum
            // 
            this.lbl_firmware_chksum.AutoSize = true;
            this.lbl_firmware_chksum.Location = new System.Drawing.Point(20, 117);
            this.lbl_firmware_chksum.Name = "lbl_firmware_chksum";
            this.lbl_firmware_chksum.Size = new System.Drawing.Size(110, 13);
            this.lbl_firmware_chksum.TabIndex = 100;
            this.lbl_firmware_chksum.Text = "Prüfsumme berechnet";
            // 
            // lbl_firmware_date_found
            // 
            this.lbl_firmware_date_found.AutoSize = true;
            this.lbl_firmware_date_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_firmware_date_found.Location = new System.Drawing.Point(382, 98);
            this.lbl_firmware_date_found.Name = "lbl_firmware_date_found";
            this.lbl_firmware_date_found.Size = new System.Drawing.Size(109, 13);
            this.lbl_firmware_date_found.TabIndex = 96;
            this.lbl_firmware_date_found.Text = "01.03.2016  17:53:00";
            this.lbl_firmware_date_found.TextChanged += new System.EventHandler(this.configuration_firmware_Validated);
            // 
            // lbl_firmware_date_preset
            // 
            this.lbl_firmware_date_preset.AutoSize = true;
            this.lbl_firmware_date_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_firmware_date_preset.Location = new System.Drawing.Point(139, 97);
            this.lbl_firmware_date_preset.Name = "lbl_firmware_date_preset";
            this.lbl_firmware_date_preset.Size = new System.Drawing.Size(109, 13);
            this.lbl_firmware_date_preset.TabIndex = 95;
            this.lbl_firmware_date_preset.Text = "01.03.2016  17:53:00";
            this.lbl_firmware_date_preset.TextChanged += new System.EventHandler(this.configuration_firmware_Validated);
            // 
            // lbl_firmware_date
            // 
            this.lbl_firmware_date.AutoSize = true;
            this.lbl_firmware_date.Location = new System.Drawing.Point(20, 97);
            this.lbl_firmware_date.Name = "lbl_firmware_date";
            this.lbl_firmware_date.Size = new System.Drawing.Size(87, 13);
            this.lbl_firmware_date.TabIndex = 94;
            this.lbl_firmware_date.Text = "Erstellungsdatum";
            // 
            // lbl_firmware_version_found
            // 
            this.lbl_firmware_version_found.AutoSize = true;
            this.lbl_firmware_version_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_firmware_version_found.Location = new System.Drawing.Point(382, 78);
            this.lbl_firmware_version_found.Name = "lbl_firmware_version_found";
            this.lbl_firmware_version_found.Size = new System.Drawing.Size(76, 13);
            this.lbl_firmware_version_found.TabIndex = 93;
            this.lbl_firmware_version_found.Text = "1.2.3.4.5.6.7.8";
            this.lbl_firmware_version_found.TextChanged += new System.EventHandler(this.configuration_firmware_Validated);
            // 
            // lbl_firmware_version_preset
            // 
            this.lbl_firmware_version_preset.AutoSize = true;
            this.lbl_firmware_version_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_firmware_version_preset.Location = new System.Drawing.Point(139, 77);
            this.lbl_firmware_version_preset.Name = "lbl_firmware_version_preset";
            this.lbl_firmware_version_preset.Size = new System.Drawing.Size(76, 13);
            this.lbl_firmware_version_preset.TabIndex = 92;
            this.lbl_firmware_version_preset.Text = "1.2.3.4.5.6.7.8";
            this.lbl_firmware_version_preset.TextChanged += new System.EventHandler(this.configuration_firmware_Validated);
            // 
            // lbl_firmware_version
            // 
            this.lbl_firmware_version.AutoSize = true;
            this.lbl_firmware_version.Location = new System.Drawing.Point(20, 77);
            this.lbl_firmware_version.Name = "lbl_firmware_version";
            this.lbl_firmware_version.Size = new System.Drawing.Size(42, 13);
            this.lbl_firmware_version.TabIndex = 91;
            this.lbl_firmware_version.Text = "Version";
            // 
            // panel_configuration_firmware_header
            // 
            this.panel_configuration_firmware_header.Controls.Add(this.btn_firmware_open);
            this.panel_configuration_firmware_header.Controls.Add(this.text_firmware_path);
            this.panel_configuration_firmware_header.Controls.Add(this.check_configuration_firmware);
            this.panel_configuration_firmware_header.Controls.Add(this.lbl_configuration_firmware_found);
            this.panel_configuration_firmware_header.Controls.Add(this.lbl_configuration_firmware_preset);
            this.panel_configuration_firmware_header.Controls.Add(this.btn_configuration_firmware_to_dcs);
            this.panel_configuration_firmware_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_firmware_header.Name = "panel_configuration_firmware_header";
            this.panel_configuration_firmware_header.Size = new System.Drawing.Size(509, 65);
            this.panel_configuration_firmware_header.TabIndex = 81;
            // 
            // text_firmware_path
            // 
            this.text_firmware_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_firmware_path.Location = new System.Drawing.Point(7, 38);
            this.text_firmware_path.MaxLength = 0;
            this.text_firmware_path.Name = "text_firmware_path";
            this.text_firmware_path.Size = new System.Drawing.Size(460, 20);
            this.text_firmware_path.TabIndex = 91;
            this.text_firmware_path.Text = "01234567890123456789012345678980123456789";
            this.text_firmware_path.TextChanged += new System.EventHandler(this.text_firmware_path_TextChanged);
            this.text_firmware_path.Enter += new System.EventHandler(this.text_firmware_path_Enter);
            this.text_firmware_path.Leave += new System.EventHandler(this.text_firmware_path_Leave);
            // 
            // lbl_configuration_firmware_found
            // 
            this.lbl_configuration_firmware_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_firmware_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_configuration_firmware_found.Name = "lbl_configuration_firmware_found";
            this.lbl_configuration_firmware_found.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_firmware_found.TabIndex = 84;
            this.lbl_configuration_firmware_found.Text = "1.2.3.4 01.03.2016 17:53 0x12345678";
            // 
            // lbl_configuration_firmware_preset
            // 
            this.lbl_configuration_firmware_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_firmware_preset.Location = new System.Drawing.Point(7, 9);
            this.lbl_configuration_firmware_preset.Name = "lbl_configuration_firmware_preset";
            this.lbl_configuration_firmware_preset.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_firmware_preset.TabIndex = 82;
            this.lbl_configuration_firmware_preset.Text = "1.2.3.4 01.03.2016 17:53 0x12345678";
            // 
            // lbl_configuration_firmware_help
            // 
            this.lbl_configuration_firmware_help.Location = new System.Drawing.Point(3, 140);
            this.lbl_configuration_firmware_help.Name = "lbl_configuration_firmware_help";
            this.lbl_configuration_firmware_help.Size = new System.Drawing.Size(638, 32);
            this.lbl_configuration_firmware_help.TabIndex = 103;
            this.lbl_configuration_firmware_help.Text = "Hier können Sie eine neue Steuerungs-Software für das Fahrzeug in den DataComStick" +
    " übertragen.";
            // 
            // ddp_configuration_bt
            // 
            this.ddp_configuration_bt.AutoCollapseDelay = -1;
            this.ddp_configuration_bt.Controls.Add(this.cb_bt_databits);
            this.ddp_configuration_bt.Controls.Add(this.lbl_bt_bits_and_stopbits);
            this.ddp_configuration_bt.Controls.Add(this.cb_bt_stopbits);
            this.ddp_configuration_bt.Controls.Add(this.lbl_bt_handshake);
            this.ddp_configuration_bt.Controls.Add(this.lbl_bt_parity);
            this.ddp_configuration_bt.Controls.Add(this.lbl_bt_baud);
            this.ddp_configuration_bt.Controls.Add(this.cb_bt_handshake);
            this.ddp_configuration_bt.Controls.Add(this.cb_bt_parity);
            this.ddp_configuration_bt.Controls.Add(this.cb_bt_baud);
            this.ddp_configuration_bt.Controls.Add(this.panel_configuration_bt_header);
            this.ddp_configuration_bt.Controls.Add(this.lbl_configuration_bt_help);
            this.ddp_configuration_bt.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_configuration_bt.EnableHeaderMenu = false;
            this.ddp_configuration_bt.ExpandAnimationSpeed = altadex.AnimationSpeed.MEDIUM;
            this.ddp_configuration_bt.Expanded = true;
            this.ddp_configuration_bt.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_bt.HeaderHeight = 36;
            this.ddp_configuration_bt.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.ddp_configuration_bt.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.ddp_configuration_bt.HeaderText = "UART Bluetooth";
            this.ddp_configuration_bt.HomeLocation = new System.Drawing.Point(3, 375);
            this.ddp_configuration_bt.HotTrackStyle = altadex.HotTrackStyle.HEADER;
        }
        #endregion

    }
}
