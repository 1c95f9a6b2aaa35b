namespace dcs_configurator
{
    using System.Windows.Forms;

    public partial class FormTabellenDcs : Form
    {

        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTabellenDcs));
            this.lbl_dcs_firmware_chksum_preset.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_chksum.AutoSize = true;
            this.lbl_dcs_firmware_chksum.Location = new System.Drawing.Point(20, 117);
            this.lbl_dcs_firmware_chksum.Name = "lbl_dcs_firmware_chksum";
            this.lbl_dcs_firmware_chksum.Size = new System.Drawing.Size(59, 13);
            this.lbl_dcs_firmware_chksum.TabIndex = 196;
            this.lbl_dcs_firmware_chksum.Text = "Prüfsumme";
            this.lbl_dcs_firmware_bt_version_found.AutoSize = true;
            this.lbl_dcs_firmware_bt_version_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_bt_version_found.Location = new System.Drawing.Point(382, 178);
            this.lbl_dcs_firmware_bt_version_found.Name = "lbl_dcs_firmware_bt_version_found";
            this.lbl_dcs_firmware_bt_version_found.Size = new System.Drawing.Size(91, 13);
            this.lbl_dcs_firmware_bt_version_found.TabIndex = 207;
            this.lbl_dcs_firmware_bt_version_found.Text = "BlueRadios nBlue";
            this.lbl_dcs_firmware_bt_version_found.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_bt_version_preset.AutoSize = true;
            this.lbl_dcs_firmware_bt_version_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_bt_version_preset.Location = new System.Drawing.Point(159, 177);
            this.lbl_dcs_firmware_bt_version_preset.Name = "lbl_dcs_firmware_bt_version_preset";
            this.lbl_dcs_firmware_bt_version_preset.Size = new System.Drawing.Size(91, 13);
            this.lbl_dcs_firmware_bt_version_preset.TabIndex = 206;
            this.lbl_dcs_firmware_bt_version_preset.Text = "BlueRadios nBlue";
            this.lbl_dcs_firmware_bt_version_preset.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_bt_version.AutoSize = true;
            this.lbl_dcs_firmware_bt_version.Location = new System.Drawing.Point(20, 177);
            this.lbl_dcs_firmware_bt_version.Name = "lbl_dcs_firmware_bt_version";
            this.lbl_dcs_firmware_bt_version.Size = new System.Drawing.Size(100, 13);
            this.lbl_dcs_firmware_bt_version.TabIndex = 205;
            this.lbl_dcs_firmware_bt_version.Text = "BT-Firmwareversion";
            this.lbl_dcs_firmware_bt_stack_found.AutoSize = true;
            this.lbl_dcs_firmware_bt_stack_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_bt_stack_found.Location = new System.Drawing.Point(382, 158);
            this.lbl_dcs_firmware_bt_stack_found.Name = "lbl_dcs_firmware_bt_stack_found";
            this.lbl_dcs_firmware_bt_stack_found.Size = new System.Drawing.Size(53, 13);
            this.lbl_dcs_firmware_bt_stack_found.TabIndex = 204;
            this.lbl_dcs_firmware_bt_stack_found.Text = "PAN1720";
            this.lbl_dcs_firmware_bt_stack_found.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_bt_stack_preset.AutoSize = true;
            this.lbl_dcs_firmware_bt_stack_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_bt_stack_preset.Location = new System.Drawing.Point(159, 157);
            this.lbl_dcs_firmware_bt_stack_preset.Name = "lbl_dcs_firmware_bt_stack_preset";
            this.lbl_dcs_firmware_bt_stack_preset.Size = new System.Drawing.Size(53, 13);
            this.lbl_dcs_firmware_bt_stack_preset.TabIndex = 203;
            this.lbl_dcs_firmware_bt_stack_preset.Text = "PAN1720";
            this.lbl_dcs_firmware_bt_stack_preset.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_bt_stack.AutoSize = true;
            this.lbl_dcs_firmware_bt_stack.Location = new System.Drawing.Point(20, 157);
            this.lbl_dcs_firmware_bt_stack.Name = "lbl_dcs_firmware_bt_stack";
            this.lbl_dcs_firmware_bt_stack.Size = new System.Drawing.Size(83, 13);
            this.lbl_dcs_firmware_bt_stack.TabIndex = 202;
            this.lbl_dcs_firmware_bt_stack.Text = "Bluetooth-Stack";
            this.lbl_dcs_firmware_bt_type_found.AutoSize = true;
            this.lbl_dcs_firmware_bt_type_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_bt_type_found.Location = new System.Drawing.Point(382, 138);
            this.lbl_dcs_firmware_bt_type_found.Name = "lbl_dcs_firmware_bt_type_found";
            this.lbl_dcs_firmware_bt_type_found.Size = new System.Drawing.Size(49, 13);
            this.lbl_dcs_firmware_bt_type_found.TabIndex = 201;
            this.lbl_dcs_firmware_bt_type_found.Text = "1.2.1.3.1";
            this.lbl_dcs_firmware_bt_type_found.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_bt_type_preset.AutoSize = true;
            this.lbl_dcs_firmware_bt_type_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_bt_type_preset.Location = new System.Drawing.Point(159, 137);
            this.lbl_dcs_firmware_bt_type_preset.Name = "lbl_dcs_firmware_bt_type_preset";
            this.lbl_dcs_firmware_bt_type_preset.Size = new System.Drawing.Size(49, 13);
            this.lbl_dcs_firmware_bt_type_preset.TabIndex = 200;
            this.lbl_dcs_firmware_bt_type_preset.Text = "1.2.1.3.1";
            this.lbl_dcs_firmware_bt_type_preset.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_bt_type.AutoSize = true;
            this.lbl_dcs_firmware_bt_type.Location = new System.Drawing.Point(20, 137);
            this.lbl_dcs_firmware_bt_type.Name = "lbl_dcs_firmware_bt_type";
            this.lbl_dcs_firmware_bt_type.Size = new System.Drawing.Size(105, 13);
            this.lbl_dcs_firmware_bt_type.TabIndex = 199;
            this.lbl_dcs_firmware_bt_type.Text = "Bluetooth-Modul Typ";
            this.lbl_dcs_firmware_date_found.AutoSize = true;
            this.lbl_dcs_firmware_date_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_date_found.Location = new System.Drawing.Point(382, 98);
            this.lbl_dcs_firmware_date_found.Name = "lbl_dcs_firmware_date_found";
            this.lbl_dcs_firmware_date_found.Size = new System.Drawing.Size(109, 13);
            this.lbl_dcs_firmware_date_found.TabIndex = 195;
            this.lbl_dcs_firmware_date_found.Text = "01.03.2016  17:53:00";
            this.lbl_dcs_firmware_date_found.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_date_preset.AutoSize = true;
            this.lbl_dcs_firmware_date_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_date_preset.Location = new System.Drawing.Point(159, 97);
            this.lbl_dcs_firmware_date_preset.Name = "lbl_dcs_firmware_date_preset";
            this.lbl_dcs_firmware_date_preset.Size = new System.Drawing.Size(109, 13);
            this.lbl_dcs_firmware_date_preset.TabIndex = 194;
            this.lbl_dcs_firmware_date_preset.Text = "01.03.2016  17:53:00";
            this.lbl_dcs_firmware_date_preset.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_date.AutoSize = true;
            this.lbl_dcs_firmware_date.Location = new System.Drawing.Point(20, 97);
            this.lbl_dcs_firmware_date.Name = "lbl_dcs_firmware_date";
            this.lbl_dcs_firmware_date.Size = new System.Drawing.Size(87, 13);
            this.lbl_dcs_firmware_date.TabIndex = 193;
            this.lbl_dcs_firmware_date.Text = "Erstellungsdatum";
            this.lbl_dcs_firmware_version_found.AutoSize = true;
            this.lbl_dcs_firmware_version_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_version_found.Location = new System.Drawing.Point(382, 78);
            this.lbl_dcs_firmware_version_found.Name = "lbl_dcs_firmware_version_found";
            this.lbl_dcs_firmware_version_found.Size = new System.Drawing.Size(76, 13);
            this.lbl_dcs_firmware_version_found.TabIndex = 192;
            this.lbl_dcs_firmware_version_found.Text = "1.2.3.4.5.6.7.8";
            this.lbl_dcs_firmware_version_found.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_version_preset.AutoSize = true;
            this.lbl_dcs_firmware_version_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcs_firmware_version_preset.Location = new System.Drawing.Point(159, 77);
            this.lbl_dcs_firmware_version_preset.Name = "lbl_dcs_firmware_version_preset";
            this.lbl_dcs_firmware_version_preset.Size = new System.Drawing.Size(76, 13);
            this.lbl_dcs_firmware_version_preset.TabIndex = 191;
            this.lbl_dcs_firmware_version_preset.Text = "1.2.3.4.5.6.7.8";
            this.lbl_dcs_firmware_version_preset.TextChanged += new System.EventHandler(this.service_dcs_firmware_Validated);
            this.lbl_dcs_firmware_version.AutoSize = true;
            this.lbl_dcs_firmware_version.Location = new System.Drawing.Point(20, 77);
            this.lbl_dcs_firmware_version.Name = "lbl_dcs_firmware_version";
            this.lbl_dcs_firmware_version.Size = new System.Drawing.Size(42, 13);
            this.lbl_dcs_firmware_version.TabIndex = 190;
            this.lbl_dcs_firmware_version.Text = "Version";
            // 
            // panel_service_dcs_firmware_header
            // 
            this.panel_service_dcs_firmware_header.Controls.Add(this.btn_dcs_firmware_open);
            this.panel_service_dcs_firmware_header.Controls.Add(this.text_dcs_firmware_path);
            this.panel_service_dcs_firmware_header.Controls.Add(this.check_service_dcs_firmware);
            this.panel_service_dcs_firmware_header.Controls.Add(this.lbl_service_dcs_firmware_found);
            this.panel_service_dcs_firmware_header.Controls.Add(this.lbl_service_dcs_firmware_preset);
            this.panel_service_dcs_firmware_header.Controls.Add(this.btn_service_dcs_firmware_to_dcs);
            this.panel_service_dcs_firmware_header.Location = new System.Drawing.Point(132, 2);
            this.panel_service_dcs_firmware_header.Name = "panel_service_dcs_firmware_header";
            this.panel_service_dcs_firmware_header.Size = new System.Drawing.Size(509, 65);
            this.panel_service_dcs_firmware_header.TabIndex = 181;
            // 
            // text_dcs_firmware_path
            // 
            this.text_dcs_firmware_path.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_dcs_firmware_path.Location = new System.Drawing.Point(7, 38);
            this.text_dcs_firmware_path.MaxLength = 0;
            this.text_dcs_firmware_path.Name = "text_dcs_firmware_path";
            this.text_dcs_firmware_path.Size = new System.Drawing.Size(460, 20);
            this.text_dcs_firmware_path.TabIndex = 190;
            this.text_dcs_firmware_path.Text = "01234567890123456789012345678980123456789";
            this.text_dcs_firmware_path.TextChanged += new System.EventHandler(this.text_dcs_firmware_path_TextChanged);
            this.text_dcs_firmware_path.Enter += new System.EventHandler(this.text_dcs_firmware_path_Enter);
            this.text_dcs_firmware_path.Leave += new System.EventHandler(this.text_dcs_firmware_path_Leave);
            // 
            // check_service_dcs_firmware
            // 
            this.check_service_dcs_firmware.AutoSize = true;
            this.check_service_dcs_firmware.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_service_dcs_firmware.Location = new System.Drawing.Point(455, 11);
            this.check_service_dcs_firmware.Name = "check_service_dcs_firmware";
            this.check_service_dcs_firmware.Size = new System.Drawing.Size(15, 14);
            this.check_service_dcs_firmware.TabIndex = 183;
            this.check_service_dcs_firmware.UseVisualStyleBackColor = true;
            this.check_service_dcs_firmware.CheckedChanged += new System.EventHandler(this.check_service_dcs_firmware_CheckedChanged);
            this.check_service_dcs_firmware.Enter += new System.EventHandler(this.check_Enter);
            this.check_service_dcs_firmware.Leave += new System.EventHandler(this.check_Leave);
            // 
            // lbl_service_dcs_firmware_found
            // 
            this.lbl_service_dcs_firmware_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_service_dcs_firmware_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_service_dcs_firmware_found.Name = "lbl_service_dcs_firmware_found";
            this.lbl_service_dcs_firmware_found.Size = new System.Drawing.Size(190, 14);
            this.lbl_service_dcs_firmware_found.TabIndex = 184;
            this.lbl_service_dcs_firmware_found.Text = "1.2.3.4.5.6.7.8 01.02.2016 17:53:00";
            // 
            // lbl_service_dcs_firmware_preset
            // 
            this.lbl_service_dcs_firmware_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_service_dcs_firmware_preset.Location = new System.Drawing.Point(7, 9);
            this.lbl_service_dcs_firmware_preset.Name = "lbl_service_dcs_firmware_preset";
            this.lbl_service_dcs_firmware_preset.Size = new System.Drawing.Size(190, 14);
            this.lbl_service_dcs_firmware_preset.TabIndex = 182;
            this.lbl_service_dcs_firmware_preset.Text = "1.2.3.4.5.6.7.8 01.02.2016 17:53:00";
            // 
            // lbl_service_dcs_firmware_help
            // 
            this.lbl_service_dcs_firmware_help.Location = new System.Drawing.Point(3, 200);
            this.lbl_service_dcs_firmware_help.Name = "lbl_service_dcs_firmware_help";
            this.lbl_service_dcs_firmware_help.Size = new System.Drawing.Size(638, 32);
            this.lbl_service_dcs_firmware_help.TabIndex = 208;
            this.lbl_service_dcs_firmware_help.Text = "Die DCS-Firmware darf nur von Experten im Service aktualisiert werden.";
            // 
            // ddp_service_dcs_check
            // 
            this.ddp_service_dcs_check.AutoCollapseDelay = -1;
            this.ddp_service_dcs_check.Controls.Add(this.lbl_dcs_check_sequence);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_dcs_check_firmware);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_dcs_check);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_dcs_check_checkfirmware);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_dcs_check_precheck);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_dcs_check_preconfig);
            this.ddp_service_dcs_check.Controls.Add(this.check_dcs_check_restore);
            this.ddp_service_dcs_check.Controls.Add(this.check_dcs_check_product);
            this.ddp_service_dcs_check.Controls.Add(this.check_dcs_check_configuration);
            this.ddp_service_dcs_check.Controls.Add(this.check_dcs_check_configuration_firmware);
            this.ddp_service_dcs_check.Controls.Add(this.check_dcs_check_backup);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_eep_backup_date_preset);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_eep_backup_date);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_eep_backup_serial_preset);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_eep_backup_serial);
            this.ddp_service_dcs_check.Controls.Add(this.lbl_service_dcs_check_help);
            this.ddp_service_dcs_check.Controls.Add(this.panel_service_dcs_check_header);
            this.ddp_service_dcs_check.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_service_dcs_check.EnableHeaderMenu = false;
            this.ddp_service_dcs_check.ExpandAnimationSpeed = altadex.AnimationSpeed.Slow;
            this.ddp_service_dcs_check.Expanded = true;
            this.ddp_service_dcs_check.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_service_dcs_check.HeaderHeight = 36;
            this.ddp_service_dcs_check.HeaderIconNormal = null;
            this.ddp_service_dcs_check.HeaderIconOver = null;
            this.ddp_service_dcs_check.HeaderText = "DCS testen";
            this.ddp_service_dcs_check.HomeLocation = new System.Drawing.Point(3, 233);
            this.ddp_service_dcs_check.HotTrackStyle = altadex.HotTrackStyle.Simple;
            this.ddp_service_dcs_check.Location = new System.Drawing.Point(3, 233);
            this.ddp_service_dcs_check.ManageControls = false;
            this.ddp_service_dcs_check.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_service_dcs_check.Moveable = false;
            this.ddp_service_dcs_check.Name = "ddp_service_dcs_check";
            this.ddp_service_dcs_check.Resizeable = true;
            this.ddp_service_dcs_check.RoundedCorners = true;
            this.ddp_service_dcs_check.Size = new System.Drawing.Size(1073, 309);
            this.ddp_service_dcs_check.TabIndex = 140;
            this.ddp_service_dcs_check.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_dcs_check_sequence
            // 
            this.lbl_dcs_check_sequence.AutoSize = true;
            this.lbl_dcs_check_sequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_dcs_check_sequence.Location = new System.Drawing.Point(9, 55);
            this.lbl_dcs_check_sequence.Name = "lbl_dcs_check_sequence";
            this.lbl_dcs_check_sequence.Size = new System.Drawing.Size(54, 17);
            this.lbl_dcs_check_sequence.TabIndex = 148;
            this.lbl_dcs_check_sequence.Text = "Ablauf";
            // 
            // lbl_dcs_check_firmware
            // 
            this.lbl_dcs_check_firmware.AutoSize = true;
            this.lbl_dcs_check_firmware.Location = new System.Drawing.Point(21, 160);
            this.lbl_dcs_check_firmware.Name = "lbl_dcs_check_firmware";
            this.lbl_dcs_check_firmware.Size = new System.Drawing.Size(128, 13);
            this.lbl_dcs_check_firmware.TabIndex = 159;
            this.lbl_dcs_check_firmware.Text = "Update mit DCS-Firmware";
            // 
            // lbl_dcs_check
            // 
            this.lbl_dcs_check.AutoSize = true;
            this.lbl_dcs_check.Location = new System.Drawing.Point(20, 147);
            this.lbl_dcs_check.Name = "lbl_dcs_check";
            this.lbl_dcs_check.Size = new System.Drawing.Size(91, 13);
            this.lbl_dcs_check.TabIndex = 158;
            this.lbl_dcs_check.Text = "Testdurchführung";
            // 
            // lbl_dcs_check_checkfirmware
            // 
            this.lbl_dcs_check_checkfirmware.AutoSize = true;
            this.lbl_dcs_check_checkfirmware.Location = new System.Drawing.Point(20, 134);
            this.lbl_dcs_check_checkfirmware.Name = "lbl_dcs_check_checkfirmware";
            this.lbl_dcs_check_checkfirmware.Size = new System.Drawing.Size(119, 13);
            this.lbl_dcs_check_checkfirmware.TabIndex = 157;
            this.lbl_dcs_check_checkfirmware.Text = "Update mit Prüffirmware";
            // 
            // lbl_dcs_check_precheck
            // 
            this.lbl_dcs_check_precheck.AutoSize = true;
            this.lbl_dcs_check_precheck.Location = new System.Drawing.Point(21, 76);
            this.lbl_dcs_check_precheck.Name = "lbl_dcs_check_precheck";
            this.lbl_dcs_check_precheck.Size = new System.Drawing.Size(181, 13);
            this.lbl_dcs_check_precheck.TabIndex = 149;
            this.lbl_dcs_check_precheck.Text = "Prüfung und Sicherung vor dem Test";
            // 
            // lbl_dcs_check_preconfig
            // 
            this.lbl_dcs_check_preconfig.AutoSize = true;
            this.lbl_dcs_check_preconfig.Location = new System.Drawing.Point(21, 121);
            this.lbl_dcs_check_preconfig.Name = "lbl_dcs_check_preconfig";
            this.lbl_dcs_check_preconfig.Size = new System.Drawing.Size(129, 13);
            this.lbl_dcs_check_preconfig.TabIndex = 156;
            this.lbl_dcs_check_preconfig.Text = "Konfiguration für den Test";
            // 
            // check_dcs_check_restore
            // 
            this.check_dcs_check_restore.AutoSize = true;
            this.check_dcs_check_restore.Location = new System.Drawing.Point(25, 185);
            this.check_dcs_check_restore.Name = "check_dcs_check_restore";
            this.check_dcs_check_restore.Size = new System.Drawing.Size(146, 17);
            this.check_dcs_check_restore.TabIndex = 160;
            this.check_dcs_check_restore.Text = "Danach EEP restaurieren";
            this.check_dcs_check_restore.UseVisualStyleBackColor = true;
            this.check_dcs_check_restore.CheckedChanged += new System.EventHandler(this.check_dcs_check_restore_CheckedChanged);
            this.check_dcs_check_restore.Enter += new System.EventHandler(this.check_Enter);
            this.check_dcs_check_restore.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_dcs_check_product
            // 
            this.check_dcs_check_product.AutoSize = true;
            this.check_dcs_check_product.Location = new System.Drawing.Point(24, 254);
            this.check_dcs_check_product.Name = "check_dcs_check_product";
            this.check_dcs_check_product.Size = new System.Drawing.Size(121, 17);
            this.check_dcs_check_product.TabIndex = 166;
            this.check_dcs_check_product.Text = "Danach Produktinfo";
            this.check_dcs_check_product.UseVisualStyleBackColor = true;
            this.check_dcs_check_product.CheckedChanged += new System.EventHandler(this.check_dcs_check_product_CheckedChanged);
            this.check_dcs_check_product.Enter += new System.EventHandler(this.check_Enter);
            this.check_dcs_check_product.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_dcs_check_configuration
            // 
            this.check_dcs_check_configuration.AutoSize = true;
            this.check_dcs_check_configuration.Location = new System.Drawing.Point(24, 231);
            this.check_dcs_check_configuration.Name = "check_dcs_check_configuration";
            this.check_dcs_check_configuration.Size = new System.Drawing.Size(215, 17);
            this.check_dcs_check_configuration.TabIndex = 164;
            this.check_dcs_check_configuration.Text = "Danach Konfiguration gesamte Auswahl";
            this.check_dcs_check_configuration.UseVisualStyleBackColor = true;
            this.check_dcs_check_configuration.CheckedChanged += new System.EventHandler(this.check_dcs_check_configuration_CheckedChanged);
            this.check_dcs_check_configuration.Enter += new System.EventHandler(this.check_Enter);
            this.check_dcs_check_configuration.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_dcs_check_configuration_firmware
            // 
            this.check_dcs_check_configuration_firmware.AutoSize = true;
            this.check_dcs_check_configuration_firmware.Location = new System.Drawing.Point(24, 208);
            this.check_dcs_check_configuration_firmware.Name = "check_dcs_check_configuration_firmware";
            this.check_dcs_check_configuration_firmware.Size = new System.Drawing.Size(239, 17);
            this.check_dcs_check_configuration_firmware.TabIndex = 162;
            this.check_dcs_check_configuration_firmware.Text = "Danach Konfiguration der Fahrzeug-Software";
            this.check_dcs_check_configuration_firmware.UseVisualStyleBackColor = true;
            this.check_dcs_check_configuration_firmware.CheckedChanged += new System.EventHandler(this.check_dcs_check_configuration_firmware_CheckedChanged);
            this.check_dcs_check_configuration_firmware.Enter += new System.EventHandler(this.check_Enter);
            this.check_dcs_check_configuration_firmware.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_dcs_check_backup
            // 
            this.check_dcs_check_backup.AutoSize = true;
            this.check_dcs_check_backup.Location = new System.Drawing.Point(25, 101);
            this.check_dcs_check_backup.Name = "check_dcs_check_backup";
            this.check_dcs_check_backup.Size = new System.Drawing.Size(121, 17);
            this.check_dcs_check_backup.TabIndex = 155;
            this.check_dcs_check_backup.Text = "Vorher EEP-Backup";
            this.check_dcs_check_backup.UseVisualStyleBackColor = true;
            this.check_dcs_check_backup.CheckedChanged += new System.EventHandler(this.check_dcs_check_backup_CheckedChanged);
            this.check_dcs_check_backup.Enter += new System.EventHandler(this.check_Enter);
            this.check_dcs_check_backup.Leave += new System.EventHandler(this.check_Leave);
            // 
            // lbl_eep_backup_date_preset
            // 
            this.lbl_eep_backup_date_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_eep_backup_date_preset.Location = new System.Drawing.Point(532, 46);
            this.lbl_eep_backup_date_preset.Name = "lbl_eep_backup_date_preset";
            this.lbl_eep_backup_date_preset.Size = new System.Drawing.Size(109, 13);
            this.lbl_eep_backup_date_preset.TabIndex = 168;
            this.lbl_eep_backup_date_preset.Text = "01.03.2016  17:53:00";
            // 
            // lbl_eep_backup_date
            // 
            this.lbl_eep_backup_date.AutoSize = true;
            this.lbl_eep_backup_date.Location = new System.Drawing.Point(395, 46);
            this.lbl_eep_backup_date.Name = "lbl_eep_backup_date";
            this.lbl_eep_backup_date.Size = new System.Drawing.Size(102, 13);
            this.lbl_eep_backup_date.TabIndex = 167;
            this.lbl_eep_backup_date.Text = "EEP-Backup Datum";
            // 
            // lbl_eep_backup_serial_preset
            // 
            this.lbl_eep_backup_serial_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_eep_backup_serial_preset.Location = new System.Drawing.Point(532, 64);
            this.lbl_eep_backup_serial_preset.Name = "lbl_eep_backup_serial_preset";
            this.lbl_eep_backup_serial_preset.Size = new System.Drawing.Size(55, 13);
            this.lbl_eep_backup_serial_preset.TabIndex = 180;
            this.lbl_eep_backup_serial_preset.Text = "12345678";
            // 
            // lbl_eep_backup_serial
            // 
            this.lbl_eep_backup_serial.AutoSize = true;
            this.lbl_eep_backup_serial.Location = new System.Drawing.Point(395, 64);
            this.lbl_eep_backup_serial.Name = "lbl_eep_backup_serial";
            this.lbl_eep_backup_serial.Size = new System.Drawing.Size(74, 13);
            this.lbl_eep_backup_serial.TabIndex = 169;
            this.lbl_eep_backup_serial.Text = "Seriennummer";
            // 
            // lbl_service_dcs_check_help
            // 
            this.lbl_service_dcs_check_help.Location = new System.Drawing.Point(3, 37);
            this.lbl_service_dcs_check_help.Name = "lbl_service_dcs_check_help";
            this.lbl_service_dcs_check_help.Size = new System.Drawing.Size(386, 22);
            this.lbl_service_dcs_check_help.TabIndex = 147;
            this.lbl_service_dcs_check_help.Text = "Hier können Sie den DataComStick prüfen. Alle Daten werden gelöscht.";
            // 
            // panel_service_dcs_check_header
            // 
            this.panel_service_dcs_check_header.Controls.Add(this.pic_dcs_check_good);
            this.panel_service_dcs_check_header.Controls.Add(this.pic_dcs_check_bad);
            this.panel_service_dcs_check_header.Controls.Add(this.lbl_dcs_check_step);
            this.panel_service_dcs_check_header.Controls.Add(this.pb_dcs_check_step);
            this.panel_service_dcs_check_header.Controls.Add(this.btn_service_dcs_check);
            this.panel_service_dcs_check_header.Location = new System.Drawing.Point(132, 2);
            this.panel_service_dcs_check_header.Name = "panel_service_dcs_check_header";
            this.panel_service_dcs_check_header.Size = new System.Drawing.Size(509, 32);
            this.panel_service_dcs_check_header.TabIndex = 141;
            // 
            // pic_dcs_check_good
            // 
            this.pic_dcs_check_good.BackColor = System.Drawing.Color.LightGreen;
            this.pic_dcs_check_good.BackgroundImage = global::dcs_configurator.Properties.Resources.checkmark_icon_24;
            this.pic_dcs_check_good.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_dcs_check_good.Location = new System.Drawing.Point(324, 0);
            this.pic_dcs_check_good.Name = "pic_dcs_check_good";
            this.pic_dcs_check_good.Size = new System.Drawing.Size(32, 32);
            this.pic_dcs_check_good.TabIndex = 1061;
            this.pic_dcs_check_good.TabStop = false;
            this.pic_dcs_check_good.Visible = false;
            this.pic_dcs_check_good.Click += new System.EventHandler(this.dcs_check_hide);
            // 
            // pic_dcs_check_bad
            // 
            this.pic_dcs_check_bad.BackColor = System.Drawing.Color.Salmon;
            this.pic_dcs_check_bad.BackgroundImage = global::dcs_configurator.Properties.Resources.delete_icon_24;
            this.pic_dcs_check_bad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_dcs_check_bad.Location = new System.Drawing.Point(324, -2);
            this.pic_dcs_check_bad.Name = "pic_dcs_check_bad";
            this.pic_dcs_check_bad.Size = new System.Drawing.Size(32, 32);
            this.pic_dcs_check_bad.TabIndex = 1059;
            this.pic_dcs_check_bad.TabStop = false;
            this.pic_dcs_check_bad.Visible = false;
            this.pic_dcs_check_bad.Click += new System.EventHandler(this.dcs_check_hide);
            // 
            // lbl_dcs_check_step
            // 
            this.lbl_dcs_check_step.Location = new System.Drawing.Point(4, 2);
            this.lbl_dcs_check_step.Name = "lbl_dcs_check_step";
            this.lbl_dcs_check_step.Size = new System.Drawing.Size(314, 13);
            this.lbl_dcs_check_step.TabIndex = 1058;
            this.lbl_dcs_check_step.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_dcs_check_step.Click += new System.EventHandler(this.dcs_check_hide);
            // 
            // pb_dcs_check_step
            // 
            this.pb_dcs_check_step.Location = new System.Drawing.Point(3, 19);
            this.pb_dcs_check_step.Name = "pb_dcs_check_step";
            this.pb_dcs_check_step.Size = new System.Drawing.Size(315, 10);
            this.pb_dcs_check_step.TabIndex = 1057;
            this.pb_dcs_check_step.Visible = false;
            this.pb_dcs_check_step.Click += new System.EventHandler(this.dcs_check_hide);
            // 
            // ddp_service_bt_check
            // 
            this.ddp_service_bt_check.AutoCollapseDelay = -1;
            this.ddp_service_bt_check.Controls.Add(this.gb_com_bt_check_slave);
            this.ddp_service_bt_check.Controls.Add(this.lbl_bt_check_sequence);
            this.ddp_service_bt_check.Controls.Add(this.lbl_bt_check);
            this.ddp_service_bt_check.Controls.Add(this.lbl_bt_check_precheck);
            this.ddp_service_bt_check.Controls.Add(this.lbl_bt_check_preconfig);
            this.ddp_service_bt_check.Controls.Add(this.check_bt_check_restore);
            this.ddp_service_bt_check.Controls.Add(this.check_bt_check_backup);
            this.ddp_service_bt_check.Controls.Add(this.lbl_eep_backup_date_preset_copy);
            this.ddp_service_bt_check.Controls.Add(this.lbl_eep_backup_date_copy);
            this.ddp_service_bt_check.Controls.Add(this.lbl_eep_backup_serial_preset_copy);
            this.ddp_service_bt_check.Controls.Add(this.lbl_eep_backup_serial_copy);
            this.ddp_service_bt_check.Controls.Add(this.panel_service_bt_check_header);
            this.ddp_service_bt_check.Controls.Add(this.lbl_service_bt_check_help);
            this.ddp_service_bt_check.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_service_bt_check.EnableHeaderMenu = false;
            this.ddp_service_bt_check.ExpandAnimationSpeed = altadex.AnimationSpeed.Slow;
            this.ddp_service_bt_check.Expanded = true;
            this.ddp_service_bt_check.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_service_bt_check.HeaderHeight = 36;
            this.ddp_service_bt_check.HeaderIconNormal = null;
            this.ddp_service_bt_check.HeaderIconOver = null;
            this.ddp_service_bt_check.HeaderText = "Bluetooth testen";
            this.ddp_service_bt_check.HomeLocation = new System.Drawing.Point(3, 3);
            this.ddp_service_bt_check.HotTrackStyle = altadex.HotTrackStyle.Simple;
            this.ddp_service_bt_check.Location = new System.Drawing.Point(3, 3);
            this.ddp_service_bt_check.ManageControls = false;
            this.ddp_service_bt_check.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_service_bt_check.Moveable = false;
            this.ddp_service_bt_check.Name = "ddp_service_bt_check";
            this.ddp_service_bt_check.Resizeable = true;
            this.ddp_service_bt_check.RoundedCorners = true;
            this.ddp_service_bt_check.Size = new System.Drawing.Size(1073, 230);
            this.ddp_service_bt_check.TabIndex = 110;
            this.ddp_service_bt_check.Click += new System.EventHandler(this.panel_Click);
            // 
            // gb_com_bt_check_slave
            // 
            this.gb_com_bt_check_slave.BackColor = System.Drawing.SystemColors.Control;
            this.gb_com_bt_check_slave.Controls.Add(this.cb_com_bt_check_slave);
            this.gb_com_bt_check_slave.Location = new System.Drawing.Point(510, 91);
            this.gb_com_bt_check_slave.Name = "gb_com_bt_check_slave";
            this.gb_com_bt_check_slave.Size = new System.Drawing.Size(128, 47);
            this.gb_com_bt_check_slave.TabIndex = 1050;
            this.gb_com_bt_check_slave.TabStop = false;
            this.gb_com_bt_check_slave.Text = "Bluetoothslave Port";
            // 
            // cb_com_bt_check_slave
            // 
            this.cb_com_bt_check_slave.BackColor = System.Drawing.SystemColors.Window;
            this.cb_com_bt_check_slave.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_com_bt_check_slave.FormattingEnabled = true;
            this.cb_com_bt_check_slave.ItemHeight = 13;
            this.cb_com_bt_check_slave.Location = new System.Drawing.Point(17, 17);
            this.cb_com_bt_check_slave.Name = "cb_com_bt_check_slave";
            this.cb_com_bt_check_slave.Size = new System.Drawing.Size(71, 21);
            this.cb_com_bt_check_slave.TabIndex = 1050;
            this.cb_com_bt_check_slave.DropDown += new System.EventHandler(this.cb_com_bt_check_slave_DropDown);
            // 
            // lbl_bt_check_sequence
            // 
            this.lbl_bt_check_sequence.AutoSize = true;
            this.lbl_bt_check_sequence.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_bt_check_sequence.Location = new System.Drawing.Point(5, 59);
            this.lbl_bt_check_sequence.Name = "lbl_bt_check_sequence";
            this.lbl_bt_check_sequence.Size = new System.Drawing.Size(54, 17);
            this.lbl_bt_check_sequence.TabIndex = 116;
            this.lbl_bt_check_sequence.Text = "Ablauf";
            // 
            // lbl_bt_check
            // 
            this.lbl_bt_check.AutoSize = true;
            this.lbl_bt_check.Location = new System.Drawing.Point(16, 151);
            this.lbl_bt_check.Name = "lbl_bt_check";
            this.lbl_bt_check.Size = new System.Drawing.Size(91, 13);
            this.lbl_bt_check.TabIndex = 122;
            this.lbl_bt_check.Text = "Testdurchführung";
            // 
            // lbl_bt_check_precheck
            // 
            this.lbl_bt_check_precheck.AutoSize = true;
            this.lbl_bt_check_precheck.Location = new System.Drawing.Point(17, 80);
            this.lbl_bt_check_precheck.Name = "lbl_bt_check_precheck";
            this.lbl_bt_check_precheck.Size = new System.Drawing.Size(181, 13);
            this.lbl_bt_check_precheck.TabIndex = 117;
            this.lbl_bt_check_precheck.Text = "Prüfung und Sicherung vor dem Test";
            // 
            // lbl_bt_check_preconfig
            // 
            this.lbl_bt_check_preconfig.AutoSize = true;
            this.lbl_bt_check_preconfig.Location = new System.Drawing.Point(17, 125);
            this.lbl_bt_check_preconfig.Name = "lbl_bt_check_preconfig";
            this.lbl_bt_check_preconfig.Size = new System.Drawing.Size(129, 13);
            this.lbl_bt_check_preconfig.TabIndex = 121;
            this.lbl_bt_check_preconfig.Text = "Konfiguration für den Test";
            // 
            // check_bt_check_restore
            // 
            this.check_bt_check_restore.AutoSize = true;
            this.check_bt_check_restore.Location = new System.Drawing.Point(21, 189);
            this.check_bt_check_restore.Name = "check_bt_check_restore";
            this.check_bt_check_restore.Size = new System.Drawing.Size(146, 17);
            this.check_bt_check_restore.TabIndex = 125;
            this.check_bt_check_restore.Text = "Danach EEP restaurieren";
            this.check_bt_check_restore.UseVisualStyleBackColor = true;
            this.check_bt_check_restore.CheckedChanged += new System.EventHandler(this.check_bt_check_restore_CheckedChanged);
            this.check_bt_check_restore.Enter += new System.EventHandler(this.check_Enter);
            this.check_bt_check_restore.Leave += new System.EventHandler(this.check_Leave);
            // 
            // check_bt_check_backup
            // 
            this.check_bt_check_backup.AutoSize = true;
            this.check_bt_check_backup.Location = new System.Drawing.Point(21, 105);
            this.check_bt_check_backup.Name = "check_bt_check_backup";
            this.check_bt_check_backup.Size = new System.Drawing.Size(121, 17);
            this.check_bt_check_backup.TabIndex = 120;
            this.check_bt_check_backup.Text = "Vorher EEP-Backup";
            this.check_bt_check_backup.UseVisualStyleBackColor = true;
            this.check_bt_check_backup.CheckedChanged += new System.EventHandler(this.check_bt_check_backup_CheckedChanged);
            this.check_bt_check_backup.Enter += new System.EventHandler(this.check_Enter);
            this.check_bt_check_backup.Leave += new System.EventHandler(this.check_Leave);
            // 
            // lbl_eep_backup_date_preset_copy
            // 
            this.lbl_eep_backup_date_preset_copy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_eep_backup_date_preset_copy.Location = new System.Drawing.Point(532, 45);
            this.lbl_eep_backup_date_preset_copy.Name = "lbl_eep_backup_date_preset_copy";
            this.lbl_eep_backup_date_preset_copy.Size = new System.Drawing.Size(109, 13);
            this.lbl_eep_backup_date_preset_copy.TabIndex = 127;
            this.lbl_eep_backup_date_preset_copy.Text = "01.03.2016  17:53:00";
            // 
            // lbl_eep_backup_date_copy
            // 
            this.lbl_eep_backup_date_copy.AutoSize = true;
            this.lbl_eep_backup_date_copy.Location = new System.Drawing.Point(395, 45);
            this.lbl_eep_backup_date_copy.Name = "lbl_eep_backup_date_copy";
            this.lbl_eep_backup_date_copy.Size = new System.Drawing.Size(102, 13);
            this.lbl_eep_backup_date_copy.TabIndex = 126;
            this.lbl_eep_backup_date_copy.Text = "EEP-Backup Datum";
            // 
            // lbl_eep_backup_serial_preset_copy
            // 
            this.lbl_eep_backup_serial_preset_copy.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_eep_backup_serial_preset_copy.Location = new System.Drawing.Point(532, 63);
            this.lbl_eep_backup_serial_preset_copy.Name = "lbl_eep_backup_serial_preset_copy";
            this.lbl_eep_backup_serial_preset_copy.Size = new System.Drawing.Size(55, 13);
            this.lbl_eep_backup_serial_preset_copy.TabIndex = 129;
            this.lbl_eep_backup_serial_preset_copy.Text = "12345678";
            // 
            // lbl_eep_backup_serial_copy
            // 
            this.lbl_eep_backup_serial_copy.AutoSize = true;
            this.lbl_eep_backup_serial_copy.Location = new System.Drawing.Point(395, 63);
            this.lbl_eep_backup_serial_copy.Name = "lbl_eep_backup_serial_copy";
            this.lbl_eep_backup_serial_copy.Size = new System.Drawing.Size(74, 13);
            this.lbl_eep_backup_serial_copy.TabIndex = 128;
            this.lbl_eep_backup_serial_copy.Text = "Seriennummer";
            // 
            // panel_service_bt_check_header
            // 
            this.panel_service_bt_check_header.Controls.Add(this.pic_bt_check_bad);
            this.panel_service_bt_check_header.Controls.Add(this.pic_bt_check_good);
            this.panel_service_bt_check_header.Controls.Add(this.lbl_bt_check_step);
            this.panel_service_bt_check_header.Controls.Add(this.pb_bt_check_step);
            this.panel_service_bt_check_header.Controls.Add(this.btn_service_bt_check);
            this.panel_service_bt_check_header.Location = new System.Drawing.Point(132, 2);
            this.panel_service_bt_check_header.Name = "panel_service_bt_check_header";
            this.panel_service_bt_check_header.Size = new System.Drawing.Size(509, 32);
            this.panel_service_bt_check_header.TabIndex = 111;
            // 
            // pic_bt_check_bad
            // 
            this.pic_bt_check_bad.BackColor = System.Drawing.Color.Salmon;
            this.pic_bt_check_bad.BackgroundImage = global::dcs_configurator.Properties.Resources.delete_icon_24;
            this.pic_bt_check_bad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_bt_check_bad.Location = new System.Drawing.Point(324, 0);
            this.pic_bt_check_bad.Name = "pic_bt_check_bad";
            this.pic_bt_check_bad.Size = new System.Drawing.Size(32, 32);
            this.pic_bt_check_bad.TabIndex = 1056;
            this.pic_bt_check_bad.TabStop = false;
            this.pic_bt_check_bad.Visible = false;
            this.pic_bt_check_bad.Click += new System.EventHandler(this.bt_check_hide);
            // 
            // pic_bt_check_good
            // 
            this.pic_bt_check_good.BackColor = System.Drawing.Color.LightGreen;
            this.pic_bt_check_good.BackgroundImage = global::dcs_configurator.Properties.Resources.checkmark_icon_24;
            this.pic_bt_check_good.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.pic_bt_check_good.Location = new System.Drawing.Point(324, 1);
            this.pic_bt_check_good.Name = "pic_bt_check_good";
            this.pic_bt_check_good.Size = new System.Drawing.Size(32, 32);
            this.pic_bt_check_good.TabIndex = 1055;
            this.pic_bt_check_good.TabStop = false;
            this.pic_bt_check_good.Visible = false;
            // 
            // lbl_bt_check_step
            // 
            this.lbl_bt_check_step.Location = new System.Drawing.Point(4, 4);
            this.lbl_bt_check_step.Name = "lbl_bt_check_step";
            this.lbl_bt_check_step.Size = new System.Drawing.Size(314, 13);
            this.lbl_bt_check_step.TabIndex = 1054;
            this.lbl_bt_check_step.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.lbl_bt_check_step.Click += new System.EventHandler(this.bt_check_hide);
            // 
            // pb_bt_check_step
            // 
            this.pb_bt_check_step.Location = new System.Drawing.Point(3, 21);
            this.pb_bt_check_step.Name = "pb_bt_check_step";
            this.pb_bt_check_step.Size = new System.Drawing.Size(315, 10);
            this.pb_bt_check_step.TabIndex = 1053;
            this.pb_bt_check_step.Visible = false;
            this.pb_bt_check_step.Click += new System.EventHandler(this.bt_check_hide);
            // 
            // lbl_service_bt_check_help
            // 
            this.lbl_service_bt_check_help.Location = new System.Drawing.Point(3, 37);
            this.lbl_service_bt_check_help.Name = "lbl_service_bt_check_help";
            this.lbl_service_bt_check_help.Size = new System.Drawing.Size(386, 22);
            this.lbl_service_bt_check_help.TabIndex = 115;
            this.lbl_service_bt_check_help.Text = "Hier können Sie die Bluetooth-Übertragung prüfen.";
            // 
            // panel_log
            // 
            this.panel_log.Controls.Add(this.txt_log_main);
            this.panel_log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_log.Location = new System.Drawing.Point(0, 465);
            this.panel_log.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel_log.Name = "panel_log";
            this.panel_log.Size = new System.Drawing.Size(1104, 95);
            this.panel_log.TabIndex = 19;
            // 
            // txt_log_main
            // 
            this.txt_log_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_log_main.Location = new System.Drawing.Point(0, 0);
            this.txt_log_main.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txt_log_main.Name = "txt_log_main";
            this.txt_log_main.Size = new System.Drawing.Size(1104, 95);
            this.txt_log_main.TabIndex = 16;
            this.txt_log_main.Text = "";
            this.txt_log_main.TextChanged += new System.EventHandler(this.txt_log_main_TextChanged);
            // 
            // lbl_configuration_arrow
            // 
            this.lbl_configuration_arrow.Image = ((System.Drawing.Image)(resources.GetObject("lbl_configuration_arrow.Image")));
            this.lbl_configuration_arrow.Location = new System.Drawing.Point(355, 86);
            this.lbl_configuration_arrow.Name = "lbl_configuration_arrow";
            this.lbl_configuration_arrow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_configuration_arrow.Size = new System.Drawing.Size(23, 44);
            this.lbl_configuration_arrow.TabIndex = 10;
            // 
            // lbl_configuration_help3
            // 
            this.lbl_configuration_help3.Location = new System.Drawing.Point(382, 87);
            this.lbl_configuration_help3.Name = "lbl_configuration_help3";
            this.lbl_configuration_help3.Size = new System.Drawing.Size(206, 43);
            this.lbl_configuration_help3.TabIndex = 11;
            this.lbl_configuration_help3.Text = "Rechts sehen Sie die im DCS zur Zeit konfigurierten Parameter. Unterschiede werden" +
    " hervorgehoben.";
            // 
            // panel_configuration_header
            // 
            this.panel_configuration_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_header.Name = "panel_configuration_header";
            this.panel_configuration_header.Size = new System.Drawing.Size(509, 32);
            this.panel_configuration_header.TabIndex = 2;
            // 
            // lbl_configuration_help2
            // 
            this.lbl_configuration_help2.Location = new System.Drawing.Point(207, 87);
            this.lbl_configuration_help2.Name = "lbl_configuration_help2";
            this.lbl_configuration_help2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_configuration_help2.Size = new System.Drawing.Size(151, 44);
            this.lbl_configuration_help2.TabIndex = 9;
            this.lbl_configuration_help2.Text = "Links sehen Sie jeweils die in der Projektdatei vorgegebenen Werte.";
            // 
            // lbl_configuration_help1
            // 
            this.lbl_configuration_help1.Location = new System.Drawing.Point(3, 45);
            this.lbl_configuration_help1.Name = "lbl_configuration_help1";
            this.lbl_configuration_help1.Size = new System.Drawing.Size(638, 41);
            this.lbl_configuration_help1.TabIndex = 8;
            this.lbl_configuration_help1.Text = resources.GetString("lbl_configuration_help1.Text");
            // 
            // ton_connection
            // 
            this.ton_connection.Interval = 1000;
            this.ton_connection.Tick += new System.EventHandler(this.ton_connection_Tick);
            // 
            // serialPortDcs
            // 
            this.serialPortDcs.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.serialPortDcs_ErrorReceived);
            this.serialPortDcs.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortDcs_DataReceived);
            // 
            // timerTimeoutDcs
            // 
            this.timerTimeoutDcs.Tick += new System.EventHandler(this.timerTimeoutDcs_Tick);
            // 
            // splitter_form
            // 
            this.splitter_form.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.splitter_form.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_form.Location = new System.Drawing.Point(0, 460);
            this.splitter_form.Name = "splitter_form";
            this.splitter_form.Size = new System.Drawing.Size(1104, 5);
            this.splitter_form.TabIndex = 18;
            this.splitter_form.TabStop = false;
            // 
            // panel_form
            // 
            this.panel_form.BackColor = System.Drawing.Color.Transparent;
            this.panel_form.Controls.Add(this.splitter_form);
            this.panel_form.Controls.Add(this.panel_tab);
            this.panel_form.Controls.Add(this.panel_log);
            this.panel_form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_form.Location = new System.Drawing.Point(0, 79);
            this.panel_form.Name = "panel_form";
            this.panel_form.Size = new System.Drawing.Size(1104, 560);
            this.panel_form.TabIndex = 14;
            // 
            // errorProviderDcs
            // 
            this.errorProviderDcs.ContainerControl = this;
            // 
            // ton_autosave
            // 
            this.ton_autosave.Interval = AUTOSAVE_INTERVAL;
            this.ton_autosave.Tick += new System.EventHandler(this.ton_autosave_Tick);
            // 
            // dSet
            // 
            this.dSet.DataSetName = "DS";
            this.dSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormTabellenDcs
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1104, 672);
            this.Controls.Add(this.panel_form);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel_head);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MinimumSize = new System.Drawing.Size(800, 480);
            this.Name = "FormTabellenDcs";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "dcs_configurator";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTabellenDcs_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTabellenDcs_KeyDown);
            this.panel_head.ResumeLayout(false);
            this.panel_head.PerformLayout();
            this.gb_vehicle_number.ResumeLayout(false);
            this.gb_vehicle_number.PerformLayout();
            this.menuStrip_form.ResumeLayout(false);
            this.menuStrip_form.PerformLayout();
            this.gb_vcom_port.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel_tab.ResumeLayout(false);
            this.tabControl_form.ResumeLayout(false);
            this.tab_project.ResumeLayout(false);
            this.ddp_project_uuid.ResumeLayout(false);
            this.ddp_project_uuid.PerformLayout();
            this.panel_project_uuid_header.ResumeLayout(false);
            this.panel_project.ResumeLayout(false);
            this.panel_project.PerformLayout();
            this.tab_dcs.ResumeLayout(false);
            this.panel_dcs.ResumeLayout(false);
            this.tab_device.ResumeLayout(false);
            this.panel_devices.ResumeLayout(false);
            this.panel_devices.PerformLayout();
            this.tab_log.ResumeLayout(false);
            this.panel_logTab.ResumeLayout(false);
            this.panel_logTab.PerformLayout();
            this.tab_configuration.ResumeLayout(false);
            this.ddp_configuration_devices.ResumeLayout(false);
            this.panel_configuration_devices_header.ResumeLayout(false);
            this.panel_configuration_devices_header.PerformLayout();
            this.ddp_configuration_firmware.ResumeLayout(false);
            this.ddp_configuration_firmware.PerformLayout();
            this.panel_configuration_firmware_header.ResumeLayout(false);
            this.panel_configuration_firmware_header.PerformLayout();
            this.ddp_configuration_bt.ResumeLayout(false);
            this.ddp_configuration_bt.PerformLayout();
            this.panel_configuration_bt_header.ResumeLayout(false);
            this.panel_configuration_bt_header.PerformLayout();
            this.ddp_configuration_vcom.ResumeLayout(false);
            this.ddp_configuration_vcom.PerformLayout();
            this.panel_configuration_vcom_header.ResumeLayout(false);
            this.panel_configuration_vcom_header.PerformLayout();
            this.ddp_configuration_dcs_id.ResumeLayout(false);
            this.ddp_configuration_dcs_id.PerformLayout();
            this.panel_configuration_dcs_id_header.ResumeLayout(false);
            this.panel_configuration_dcs_id_header.PerformLayout();
            this.panel_configuration.ResumeLayout(false);
            this.tab_service.ResumeLayout(false);
            this.ddp_service_product.ResumeLayout(false);
            this.ddp_service_product.PerformLayout();
            this.panel_service_product_header.ResumeLayout(false);
            this.panel_service_product_header.PerformLayout();
            this.ddp_service_dcs_checkfirmware.ResumeLayout(false);
            this.ddp_service_dcs_checkfirmware.PerformLayout();
            this.panel_service_dcs_checkfirmware_header.ResumeLayout(false);
            this.panel_service_dcs_checkfirmware_header.PerformLayout();
            this.ddp_service_dcs_firmware.ResumeLayout(false);
            this.ddp_service_dcs_firmware.PerformLayout();
            this.panel_service_dcs_firmware_header.ResumeLayout(false);
            this.panel_service_dcs_firmware_header.PerformLayout();
            this.ddp_service_dcs_check.ResumeLayout(false);
            this.ddp_service_dcs_check.PerformLayout();
            this.panel_service_dcs_check_header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_dcs_check_good)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_dcs_check_bad)).EndInit();
            this.ddp_service_bt_check.ResumeLayout(false);
            this.ddp_service_bt_check.PerformLayout();
            this.gb_com_bt_check_slave.ResumeLayout(false);
            this.panel_service_bt_check_header.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_bt_check_bad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bt_check_good)).EndInit();
            this.panel_log.ResumeLayout(false);
            this.panel_form.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDcs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
