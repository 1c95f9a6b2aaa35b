using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Collections.Generic;
using altadex;

namespace fb_configurator {
	public partial class FormFb: Form {

		/// <summary>
		/// Setting any found label's text re-runs that section's validation, like editing a preset.
		/// </summary>
		private void InitializeComponentPart4() {
			ddp_service_product.Controls.Add(lbl_product_wnr);
			ddp_service_product.Controls.Add(panel_service_product_header);
			ddp_service_product.Controls.Add(lbl_service_product_help);
			ddp_service_product.Dock = DockStyle.Top;
			ddp_service_product.EnableHeaderMenu = false;
			ddp_service_product.ExpandAnimationSpeed = AnimationSpeed.Medium;
			ddp_service_product.Expanded = true;
			ddp_service_product.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ddp_service_product.HeaderHeight = 36;
			ddp_service_product.HeaderIconNormal = null;
			ddp_service_product.HeaderIconOver = null;
			ddp_service_product.HeaderText = "Produktinformationen";
			ddp_service_product.HomeLocation = new Point(3, 859);
			ddp_service_product.HotTrackStyle = HotTrackStyle.None;
			ddp_service_product.Location = new Point(3, 859);
			ddp_service_product.ManageControls = false;
			ddp_service_product.MinSize = new Size(0, 0);
			ddp_service_product.Moveable = false;
			ddp_service_product.Name = "ddp_service_product";
			ddp_service_product.Resizeable = true;
			ddp_service_product.RoundedCorners = true;
			ddp_service_product.Size = new Size(781, 211);
			ddp_service_product.TabIndex = 240;
			ddp_service_product.Click += new EventHandler(panel_Click);

			text_product_batteryCapacity_preset.BorderStyle = BorderStyle.FixedSingle;
			text_product_batteryCapacity_preset.Location = new Point(162, 102);
			text_product_batteryCapacity_preset.MaxLength = 2;
			text_product_batteryCapacity_preset.Name = "text_product_batteryCapacity_preset";
			text_product_batteryCapacity_preset.Size = new Size(27, 20);
			text_product_batteryCapacity_preset.TabIndex = 266;
			text_product_batteryCapacity_preset.Text = "01234567890123456789012345678980123456789";
			text_product_batteryCapacity_preset.TextChanged += new EventHandler(text_product_batteryCapacity_preset_TextChanged);
			text_product_batteryCapacity_preset.Validated += new EventHandler(service_product_Validated);

			lbl_product_batteryCapacity_found.AutoSize = true;
			lbl_product_batteryCapacity_found.BackColor = Color.WhiteSmoke;
			lbl_product_batteryCapacity_found.Location = new Point(382, 106);
			lbl_product_batteryCapacity_found.Name = "lbl_product_batteryCapacity_found";
			lbl_product_batteryCapacity_found.Size = new Size(55, 13);
			lbl_product_batteryCapacity_found.TabIndex = 267;
			lbl_product_batteryCapacity_found.Text = "60012345";
			lbl_product_batteryCapacity_found.TextChanged += new EventHandler(service_product_Validated);

			lbl_product_batteryCapacity.AutoSize = true;
			lbl_product_batteryCapacity.Location = new Point(20, 105);
			lbl_product_batteryCapacity.Name = "lbl_product_batteryCapacity";
			lbl_product_batteryCapacity.Size = new Size(86, 13);
			lbl_product_batteryCapacity.TabIndex = 265;
			lbl_product_batteryCapacity.Text = "Batteriekapazität";

			check_product_autoweek.AutoSize = true;
			check_product_autoweek.ImageAlign = ContentAlignment.MiddleRight;
			check_product_autoweek.Location = new Point(224, 145);
			check_product_autoweek.Name = "check_product_autoweek";
			check_product_autoweek.Size = new Size(47, 17);
			check_product_autoweek.TabIndex = 280;
			check_product_autoweek.Text = "auto";
			check_product_autoweek.UseVisualStyleBackColor = true;
			check_product_autoweek.CheckedChanged += new EventHandler(check_service_product_autoweek_CheckedChanged);
			check_product_autoweek.Enter += new EventHandler(check_Enter);
			check_product_autoweek.Leave += new EventHandler(check_Leave);

			text_product_serial_number_preset.BorderStyle = BorderStyle.FixedSingle;
			text_product_serial_number_preset.Location = new Point(162, 123);
			text_product_serial_number_preset.MaxLength = 13;
			text_product_serial_number_preset.Name = "text_product_serial_number_preset";
			text_product_serial_number_preset.Size = new Size(88, 20);
			text_product_serial_number_preset.TabIndex = 270;
			text_product_serial_number_preset.Text = "01234567890123456789012345678980123456789";
			text_product_serial_number_preset.TextChanged += new EventHandler(text_product_serial_number_preset_TextChanged);
			text_product_serial_number_preset.Validated += new EventHandler(service_product_Validated);

			text_product_week_preset.BorderStyle = BorderStyle.FixedSingle;
			text_product_week_preset.Location = new Point(162, 142);
			text_product_week_preset.MaxLength = 7;
			text_product_week_preset.Name = "text_product_week_preset";
			text_product_week_preset.Size = new Size(46, 20);
			text_product_week_preset.TabIndex = 275;
			text_product_week_preset.Text = "01234567890123456789012345678980123456789";
			text_product_week_preset.TextChanged += new EventHandler(text_product_week_preset_TextChanged);
			text_product_week_preset.Validated += new EventHandler(service_product_Validated);

			text_product_bg_board_preset.BorderStyle = BorderStyle.FixedSingle;
			text_product_bg_board_preset.Location = new Point(162, 83);
			text_product_bg_board_preset.MaxLength = 8;
			text_product_bg_board_preset.Name = "text_product_bg_board_preset";
			text_product_bg_board_preset.Size = new Size(63, 20);
			text_product_bg_board_preset.TabIndex = 263;
			text_product_bg_board_preset.Text = "01234567890123456789012345678980123456789";
			text_product_bg_board_preset.TextChanged += new EventHandler(text_product_bg_board_preset_TextChanged);
			text_product_bg_board_preset.Validated += new EventHandler(service_product_Validated);

			text_product_wnr_preset.BorderStyle = BorderStyle.FixedSingle;
			text_product_wnr_preset.Location = new Point(162, 63);
			text_product_wnr_preset.MaxLength = 8;
			text_product_wnr_preset.Name = "text_product_wnr_preset";
			text_product_wnr_preset.Size = new Size(63, 20);
			text_product_wnr_preset.TabIndex = 260;
			text_product_wnr_preset.Text = "01234567890123456789012345678980123456789";
			text_product_wnr_preset.TextChanged += new EventHandler(text_product_wnr_preset_TextChanged);
			text_product_wnr_preset.Validated += new EventHandler(service_product_Validated);

			text_product_name_preset.BorderStyle = BorderStyle.FixedSingle;
			text_product_name_preset.Location = new Point(162, 43);
			text_product_name_preset.MaxLength = 16;
			text_product_name_preset.Name = "text_product_name_preset";
			text_product_name_preset.Size = new Size(167, 20);
			text_product_name_preset.TabIndex = 255;
			text_product_name_preset.Text = "01234567890123456789012345678980123456789";
			text_product_name_preset.TextChanged += new EventHandler(text_product_name_preset_TextChanged);
			text_product_name_preset.Validated += new EventHandler(service_product_Validated);

			lbl_product_name_found.AutoSize = true;
			lbl_product_name_found.BackColor = Color.WhiteSmoke;
			lbl_product_name_found.Location = new Point(382, 45);
			lbl_product_name_found.Name = "lbl_product_name_found";
			lbl_product_name_found.Size = new Size(38, 13);
			lbl_product_name_found.TabIndex = 256;
			lbl_product_name_found.Text = "FB-8.0";
			lbl_product_name_found.TextChanged += new EventHandler(service_product_Validated);

			lbl_product_serial_number_found.AutoSize = true;
			lbl_product_serial_number_found.BackColor = Color.WhiteSmoke;
			lbl_product_serial_number_found.Location = new Point(382, 125);
			lbl_product_serial_number_found.Name = "lbl_product_serial_number_found";
			lbl_product_serial_number_found.Size = new Size(55, 13);
			lbl_product_serial_number_found.TabIndex = 271;
			lbl_product_serial_number_found.Text = "12345678";
			lbl_product_serial_number_found.TextChanged += new EventHandler(service_product_Validated);

			lbl_product_serial_number.AutoSize = true;
			lbl_product_serial_number.Location = new Point(20, 124);
			lbl_product_serial_number.Name = "lbl_product_serial_number";
			lbl_product_serial_number.Size = new Size(74, 13);
			lbl_product_serial_number.TabIndex = 268;
			lbl_product_serial_number.Text = "Seriennummer";

			lbl_product_week_found.AutoSize = true;
			lbl_product_week_found.BackColor = Color.WhiteSmoke;
			lbl_product_week_found.Location = new Point(382, 145);
			lbl_product_week_found.Name = "lbl_product_week_found";
			lbl_product_week_found.Size = new Size(48, 13);
			lbl_product_week_found.TabIndex = 281;
			lbl_product_week_found.Text = "2015/04";
			lbl_product_week_found.TextChanged += new EventHandler(service_product_Validated);

			lbl_product_week.AutoSize = true;
			lbl_product_week.Location = new Point(20, 145);
			lbl_product_week.Name = "lbl_product_week";
			lbl_product_week.Size = new Size(95, 13);
			lbl_product_week.TabIndex = 272;
			lbl_product_week.Text = "Produktionswoche";

			lbl_product_bg_board_found.AutoSize = true;
			lbl_product_bg_board_found.BackColor = Color.WhiteSmoke;
			lbl_product_bg_board_found.Location = new Point(382, 86);
			lbl_product_bg_board_found.Name = "lbl_product_bg_board_found";
			lbl_product_bg_board_found.Size = new Size(55, 13);
			lbl_product_bg_board_found.TabIndex = 264;
			lbl_product_bg_board_found.Text = "60012345";
			lbl_product_bg_board_found.TextChanged += new EventHandler(service_product_Validated);

			lbl_product_bg_board.AutoSize = true;
			lbl_product_bg_board.Location = new Point(20, 85);
			lbl_product_bg_board.Name = "lbl_product_bg_board";
			lbl_product_bg_board.Size = new Size(112, 13);
			lbl_product_bg_board.TabIndex = 262;
			lbl_product_bg_board.Text = "BG-Nr. der Leiterplatte";

			lbl_product_wnr_found.AutoSize = true;
			lbl_product_wnr_found.BackColor = Color.WhiteSmoke;
			lbl_product_wnr_found.Location = new Point(382, 66);
			lbl_product_wnr_found.Name = "lbl_product_wnr_found";
			lbl_product_wnr_found.Size = new Size(55, 13);
			lbl_product_wnr_found.TabIndex = 261;
			lbl_product_wnr_found.Text = "60012345";
			lbl_product_wnr_found.TextChanged += new EventHandler(service_product_Validated);

			lbl_product_name.AutoSize = true;
			lbl_product_name.Location = new Point(20, 45);
			lbl_product_name.Name = "lbl_product_name";
			lbl_product_name.Size = new Size(35, 13);
			lbl_product_name.TabIndex = 252;
			lbl_product_name.Text = "Name";

			lbl_product_wnr.AutoSize = true;
			lbl_product_wnr.Location = new Point(20, 65);
			lbl_product_wnr.Name = "lbl_product_wnr";
			lbl_product_wnr.Size = new Size(76, 13);
			lbl_product_wnr.TabIndex = 257;
			lbl_product_wnr.Text = "Warennummer";

			panel_service_product_header.Controls.Add(check_service_product);
			panel_service_product_header.Controls.Add(lbl_service_product_found);
			panel_service_product_header.Controls.Add(lbl_service_product_preset);
			panel_service_product_header.Controls.Add(btn_service_product_to_fb);
			panel_service_product_header.Location = new Point(132, 2);
			panel_service_product_header.Name = "panel_service_product_header";
			panel_service_product_header.Size = new Size(509, 32);
			panel_service_product_header.TabIndex = 241;

			check_service_product.AutoSize = true;
			check_service_product.ImageAlign = ContentAlignment.MiddleRight;
			check_service_product.Location = new Point(455, 10);
			check_service_product.Name = "check_service_product";
			check_service_product.Size = new Size(15, 14);
			check_service_product.TabIndex = 245;
			check_service_product.UseVisualStyleBackColor = true;
			check_service_product.CheckedChanged += new EventHandler(check_service_product_CheckedChanged);
			check_service_product.Enter += new EventHandler(check_Enter);
			check_service_product.Leave += new EventHandler(check_Leave);

			lbl_service_product_found.BackColor = Color.WhiteSmoke;
			lbl_service_product_found.Location = new Point(250, 10);
			lbl_service_product_found.Name = "lbl_service_product_found";
			lbl_service_product_found.Size = new Size(190, 14);
			lbl_service_product_found.TabIndex = 246;
			lbl_service_product_found.Text = "FB-8.0 60012345 60012345 1608 12345678";

			lbl_service_product_preset.BackColor = Color.WhiteSmoke;
			lbl_service_product_preset.Location = new Point(7, 9);
			lbl_service_product_preset.Name = "lbl_service_product_preset";
			lbl_service_product_preset.Size = new Size(190, 14);
			lbl_service_product_preset.TabIndex = 242;
			lbl_service_product_preset.Text = "FB-8.0 60012345 60012345 1608 12345678";

			lbl_service_product_help.Location = new Point(0, 180);
			lbl_service_product_help.Name = "lbl_service_product_help";
			lbl_service_product_help.Size = new Size(638, 32);
			lbl_service_product_help.TabIndex = 282;
			lbl_service_product_help.Text = "Diese Angaben dürfen nur von Experten im Service geändert werden.";

			ddp_service_FbFirmware.AutoCollapseDelay = -1;
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_chksum_found);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_chksum_preset);
			ddp_service_FbFirmware.Controls.Add(lbl_FbFirmware_chksum);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_version_found);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_version_preset);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_version);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_stack_found);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_stack_preset);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_stack);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_type_found);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_type_preset);
			ddp_service_FbFirmware.Controls.Add(lbl_firmware_bt_type);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_date_found);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_date_preset);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_date);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_version_found);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_version_preset);
			ddp_service_FbFirmware.Controls.Add(lbl_fb_firmware_version);
			ddp_service_FbFirmware.Controls.Add(panel_service_fb_firmware_header);
			ddp_service_FbFirmware.Controls.Add(lbl_service_FbFirmware_help);
			ddp_service_FbFirmware.Dock = DockStyle.Top;
			ddp_service_FbFirmware.EnableHeaderMenu = false;
			ddp_service_FbFirmware.ExpandAnimationSpeed = AnimationSpeed.Medium;
			ddp_service_FbFirmware.Expanded = true;
			ddp_service_FbFirmware.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ddp_service_FbFirmware.HeaderHeight = 72;
			ddp_service_FbFirmware.HeaderIconNormal = null;
			ddp_service_FbFirmware.HeaderIconOver = null;
			ddp_service_FbFirmware.HeaderText = "FB Firmware";
			ddp_service_FbFirmware.HomeLocation = new Point(3, 623);
			ddp_service_FbFirmware.HotTrackStyle = HotTrackStyle.None;
			ddp_service_FbFirmware.Location = new Point(3, 623);
			ddp_service_FbFirmware.ManageControls = false;
			ddp_service_FbFirmware.MinSize = new Size(0, 0);
			ddp_service_FbFirmware.Moveable = false;
			ddp_service_FbFirmware.Name = "ddp_service_FbFirmware";
			ddp_service_FbFirmware.Resizeable = true;
			ddp_service_FbFirmware.RoundedCorners = true;
			ddp_service_FbFirmware.Size = new Size(781, 236);
			ddp_service_FbFirmware.TabIndex = 181;
			ddp_service_FbFirmware.Click += new EventHandler(panel_Click);

			lbl_fb_firmware_chksum_found.AutoSize = true;
			lbl_fb_firmware_chksum_found.BackColor = Color.WhiteSmoke;
			lbl_fb_firmware_chksum_found.Location = new Point(382, 118);
			lbl_fb_firmware_chksum_found.Name = "lbl_fb_firmware_chksum_found";
			lbl_fb_firmware_chksum_found.Size = new Size(66, 13);
			lbl_fb_firmware_chksum_found.TabIndex = 198;
			lbl_fb_firmware_chksum_found.Text = "0x12345678";
			lbl_fb_firmware_chksum_found.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_fb_firmware_chksum_preset.AutoSize = true;
			lbl_fb_firmware_chksum_preset.BackColor = Color.WhiteSmoke;
			lbl_fb_firmware_chksum_preset.Location = new Point(159, 117);
			lbl_fb_firmware_chksum_preset.Name = "lbl_fb_firmware_chksum_preset";
			lbl_fb_firmware_chksum_preset.Size = new Size(66, 13);
			lbl_fb_firmware_chksum_preset.TabIndex = 197;
			lbl_fb_firmware_chksum_preset.Text = "0x12345678";
			lbl_fb_firmware_chksum_preset.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_FbFirmware_chksum.AutoSize = true;
			lbl_FbFirmware_chksum.Location = new Point(20, 117);
			lbl_FbFirmware_chksum.Name = "lbl_FbFirmware_chksum";
			lbl_FbFirmware_chksum.Size = new Size(59, 13);
			lbl_FbFirmware_chksum.TabIndex = 196;
			lbl_FbFirmware_chksum.Text = "Prüfsumme";

			lbl_firmware_bt_version_found.AutoSize = true;
			lbl_firmware_bt_version_found.BackColor = Color.WhiteSmoke;
			lbl_firmware_bt_version_found.Location = new Point(382, 178);
			lbl_firmware_bt_version_found.Name = "lbl_firmware_bt_version_found";
			lbl_firmware_bt_version_found.Size = new Size(91, 13);
			lbl_firmware_bt_version_found.TabIndex = 207;
			lbl_firmware_bt_version_found.Text = "BlueRadios nBlue";
			lbl_firmware_bt_version_found.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_firmware_bt_version_preset.AutoSize = true;
			lbl_firmware_bt_version_preset.BackColor = Color.WhiteSmoke;
			lbl_firmware_bt_version_preset.Location = new Point(159, 177);
			lbl_firmware_bt_version_preset.Name = "lbl_firmware_bt_version_preset";
			lbl_firmware_bt_version_preset.Size = new Size(91, 13);
			lbl_firmware_bt_version_preset.TabIndex = 206;
			lbl_firmware_bt_version_preset.Text = "BlueRadios nBlue";
			lbl_firmware_bt_version_preset.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_firmware_bt_version.AutoSize = true;
			lbl_firmware_bt_version.Location = new Point(20, 177);
			lbl_firmware_bt_version.Name = "lbl_firmware_bt_version";
			lbl_firmware_bt_version.Size = new Size(100, 13);
			lbl_firmware_bt_version.TabIndex = 205;
			lbl_firmware_bt_version.Text = "BT-Firmwareversion";

			lbl_firmware_bt_stack_found.AutoSize = true;
			lbl_firmware_bt_stack_found.BackColor = Color.WhiteSmoke;
			lbl_firmware_bt_stack_found.Location = new Point(382, 158);
			lbl_firmware_bt_stack_found.Name = "lbl_firmware_bt_stack_found";
			lbl_firmware_bt_stack_found.Size = new Size(53, 13);
			lbl_firmware_bt_stack_found.TabIndex = 204;
			lbl_firmware_bt_stack_found.Text = "PAN1720";
			lbl_firmware_bt_stack_found.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_firmware_bt_stack_preset.AutoSize = true;
			lbl_firmware_bt_stack_preset.BackColor = Color.WhiteSmoke;
			lbl_firmware_bt_stack_preset.Location = new Point(159, 157);
			lbl_firmware_bt_stack_preset.Name = "lbl_firmware_bt_stack_preset";
			lbl_firmware_bt_stack_preset.Size = new Size(53, 13);
			lbl_firmware_bt_stack_preset.TabIndex = 203;
			lbl_firmware_bt_stack_preset.Text = "PAN1720";
			lbl_firmware_bt_stack_preset.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_firmware_bt_stack.AutoSize = true;
			lbl_firmware_bt_stack.Location = new Point(20, 157);
			lbl_firmware_bt_stack.Name = "lbl_firmware_bt_stack";
			lbl_firmware_bt_stack.Size = new Size(83, 13);
			lbl_firmware_bt_stack.TabIndex = 202;
			lbl_firmware_bt_stack.Text = "Bluetooth-Stack";

			lbl_firmware_bt_type_found.AutoSize = true;
			lbl_firmware_bt_type_found.BackColor = Color.WhiteSmoke;
			lbl_firmware_bt_type_found.Location = new Point(382, 138);
			lbl_firmware_bt_type_found.Name = "lbl_firmware_bt_type_found";
			lbl_firmware_bt_type_found.Size = new Size(49, 13);
			lbl_firmware_bt_type_found.TabIndex = 201;
			lbl_firmware_bt_type_found.Text = "1.2.1.3.1";
			lbl_firmware_bt_type_found.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_firmware_bt_type_preset.AutoSize = true;
			lbl_firmware_bt_type_preset.BackColor = Color.WhiteSmoke;
			lbl_firmware_bt_type_preset.Location = new Point(159, 137);
			lbl_firmware_bt_type_preset.Name = "lbl_firmware_bt_type_preset";
			lbl_firmware_bt_type_preset.Size = new Size(49, 13);
			lbl_firmware_bt_type_preset.TabIndex = 200;
			lbl_firmware_bt_type_preset.Text = "1.2.1.3.1";
			lbl_firmware_bt_type_preset.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_firmware_bt_type.AutoSize = true;
			lbl_firmware_bt_type.Location = new Point(20, 137);
			lbl_firmware_bt_type.Name = "lbl_firmware_bt_type";
			lbl_firmware_bt_type.Size = new Size(105, 13);
			lbl_firmware_bt_type.TabIndex = 199;
			lbl_firmware_bt_type.Text = "Bluetooth-Modul Typ";

			lbl_fb_firmware_date_found.AutoSize = true;
			lbl_fb_firmware_date_found.BackColor = Color.WhiteSmoke;
			lbl_fb_firmware_date_found.Location = new Point(382, 98);
			lbl_fb_firmware_date_found.Name = "lbl_fb_firmware_date_found";
			lbl_fb_firmware_date_found.Size = new Size(109, 13);
			lbl_fb_firmware_date_found.TabIndex = 195;
			lbl_fb_firmware_date_found.Text = "01.03.2016  17:53:00";
			lbl_fb_firmware_date_found.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_fb_firmware_date_preset.AutoSize = true;
			lbl_fb_firmware_date_preset.BackColor = Color.WhiteSmoke;
			lbl_fb_firmware_date_preset.Location = new Point(159, 97);
			lbl_fb_firmware_date_preset.Name = "lbl_fb_firmware_date_preset";
			lbl_fb_firmware_date_preset.Size = new Size(109, 13);
			lbl_fb_firmware_date_preset.TabIndex = 194;
			lbl_fb_firmware_date_preset.Text = "01.03.2016  17:53:00";
			lbl_fb_firmware_date_preset.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_fb_firmware_date.AutoSize = true;
			lbl_fb_firmware_date.Location = new Point(20, 97);
			lbl_fb_firmware_date.Name = "lbl_fb_firmware_date";
			lbl_fb_firmware_date.Size = new Size(87, 13);
			lbl_fb_firmware_date.TabIndex = 193;
			lbl_fb_firmware_date.Text = "Erstellungsdatum";

			lbl_fb_firmware_version_found.AutoSize = true;
			lbl_fb_firmware_version_found.BackColor = Color.WhiteSmoke;
			lbl_fb_firmware_version_found.Location = new Point(382, 78);
			lbl_fb_firmware_version_found.Name = "lbl_fb_firmware_version_found";
			lbl_fb_firmware_version_found.Size = new Size(76, 13);
			lbl_fb_firmware_version_found.TabIndex = 192;
			lbl_fb_firmware_version_found.Text = "1.2.3.4.5.6.7.8";
			lbl_fb_firmware_version_found.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_fb_firmware_version_preset.AutoSize = true;
			lbl_fb_firmware_version_preset.BackColor = Color.WhiteSmoke;
			lbl_fb_firmware_version_preset.Location = new Point(159, 77);
			lbl_fb_firmware_version_preset.Name = "lbl_fb_firmware_version_preset";
			lbl_fb_firmware_version_preset.Size = new Size(76, 13);
			lbl_fb_firmware_version_preset.TabIndex = 191;
			lbl_fb_firmware_version_preset.Text = "1.2.3.4.5.6.7.8";
			lbl_fb_firmware_version_preset.TextChanged += new EventHandler(service_FbFirmware_Validated);

			lbl_fb_firmware_version.AutoSize = true;
			lbl_fb_firmware_version.Location = new Point(20, 77);
			lbl_fb_firmware_version.Name = "lbl_fb_firmware_version";
			lbl_fb_firmware_version.Size = new Size(42, 13);
			lbl_fb_firmware_version.TabIndex = 190;
			lbl_fb_firmware_version.Text = "Version";

			panel_service_fb_firmware_header.Controls.Add(btn_FbFirmware_open);
			panel_service_fb_firmware_header.Controls.Add(text_FbFirmware_path);
			panel_service_fb_firmware_header.Controls.Add(check_service_FbFirmware);
			panel_service_fb_firmware_header.Controls.Add(lbl_service_fb_firmware_found);
			panel_service_fb_firmware_header.Controls.Add(lbl_service_fb_firmware_preset);
			panel_service_fb_firmware_header.Controls.Add(btn_service_FbFirmware_to_fb);
			panel_service_fb_firmware_header.Location = new Point(132, 2);
			panel_service_fb_firmware_header.Name = "panel_service_fb_firmware_header";
			panel_service_fb_firmware_header.Size = new Size(509, 65);
			panel_service_fb_firmware_header.TabIndex = 181;

			text_FbFirmware_path.BorderStyle = BorderStyle.FixedSingle;
			text_FbFirmware_path.Location = new Point(7, 38);
			text_FbFirmware_path.MaxLength = 0;
			text_FbFirmware_path.Name = "text_FbFirmware_path";
			text_FbFirmware_path.Size = new Size(460, 20);
			text_FbFirmware_path.TabIndex = 190;
			text_FbFirmware_path.Text = "01234567890123456789012345678980123456789";
			text_FbFirmware_path.TextChanged += new EventHandler(text_FbFirmware_path_TextChanged);
			text_FbFirmware_path.Enter += new EventHandler(text_FbFirmware_path_Enter);
			text_FbFirmware_path.Leave += new EventHandler(text_FbFirmware_path_Leave);

			check_service_FbFirmware.AutoSize = true;
			check_service_FbFirmware.ImageAlign = ContentAlignment.MiddleRight;
			check_service_FbFirmware.Location = new Point(455, 9);
			check_service_FbFirmware.Name = "check_service_FbFirmware";
			check_service_FbFirmware.Size = new Size(15, 14);
			check_service_FbFirmware.TabIndex = 183;
			check_service_FbFirmware.UseVisualStyleBackColor = true;
			check_service_FbFirmware.CheckedChanged += new EventHandler(check_service_FbFirmware_CheckedChanged);
			check_service_FbFirmware.Enter += new EventHandler(check_Enter);
			check_service_FbFirmware.Leave += new EventHandler(check_Leave);

			lbl_service_fb_firmware_found.BackColor = Color.WhiteSmoke;
			lbl_service_fb_firmware_found.Location = new Point(250, 10);
			lbl_service_fb_firmware_found.Name = "lbl_service_fb_firmware_found";
			lbl_service_fb_firmware_found.Size = new Size(190, 14);
			lbl_service_fb_firmware_found.TabIndex = 184;
			lbl_service_fb_firmware_found.Text = "1.2.3.4.5.6.7.8 01.02.2016 17:53:00";

			lbl_service_fb_firmware_preset.BackColor = Color.WhiteSmoke;
			lbl_service_fb_firmware_preset.Location = new Point(7, 9);
			lbl_service_fb_firmware_preset.Name = "lbl_service_fb_firmware_preset";
			lbl_service_fb_firmware_preset.Size = new Size(190, 14);
			lbl_service_fb_firmware_preset.TabIndex = 182;
			lbl_service_fb_firmware_preset.Text = "1.2.3.4.5.6.7.8 01.02.2016 17:53:00";

			lbl_service_FbFirmware_help.Location = new Point(3, 200);
			lbl_service_FbFirmware_help.Name = "lbl_service_FbFirmware_help";
			lbl_service_FbFirmware_help.Size = new Size(638, 32);
			lbl_service_FbFirmware_help.TabIndex = 208;
			lbl_service_FbFirmware_help.Text = "Die FB-Firmware darf nur von Experten im Service aktualisiert werden.";

			ddp_service_checkKeyDisplay.AutoCollapseDelay = -1;
			ddp_service_checkKeyDisplay.Controls.Add(panel_service_checkKeyDisplay_header);
			ddp_service_checkKeyDisplay.Controls.Add(lbl_service_checkKeyDisplay_help);
			ddp_service_checkKeyDisplay.Dock = DockStyle.Top;
			ddp_service_checkKeyDisplay.EnableHeaderMenu = false;
			ddp_service_checkKeyDisplay.ExpandAnimationSpeed = AnimationSpeed.Medium;
			ddp_service_checkKeyDisplay.Expanded = true;
			ddp_service_checkKeyDisplay.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ddp_service_checkKeyDisplay.HeaderHeight = 36;
			ddp_service_checkKeyDisplay.HeaderIconNormal = null;
			ddp_service_checkKeyDisplay.HeaderIconOver = null;
			ddp_service_checkKeyDisplay.HeaderText = "FB Tastatur und Display";
			ddp_service_checkKeyDisplay.HomeLocation = new Point(3, 542);
			ddp_service_checkKeyDisplay.HotTrackStyle = HotTrackStyle.None;
			ddp_service_checkKeyDisplay.Location = new Point(3, 542);
			ddp_service_checkKeyDisplay.ManageControls = false;
			ddp_service_checkKeyDisplay.MinSize = new Size(0, 0);
			ddp_service_checkKeyDisplay.Moveable = false;
			ddp_service_checkKeyDisplay.Name = "ddp_service_checkKeyDisplay";
			ddp_service_checkKeyDisplay.Resizeable = true;
			ddp_service_checkKeyDisplay.RoundedCorners = true;
			ddp_service_checkKeyDisplay.Size = new Size(781, 81);
			ddp_service_checkKeyDisplay.TabIndex = 171;

			panel_service_checkKeyDisplay_header.Controls.Add(btn_service_display_check);
			panel_service_checkKeyDisplay_header.Controls.Add(btn_service_key_check);
			panel_service_checkKeyDisplay_header.Location = new Point(132, 2);
			panel_service_checkKeyDisplay_header.Name = "panel_service_checkKeyDisplay_header";
			panel_service_checkKeyDisplay_header.Size = new Size(509, 32);
			panel_service_checkKeyDisplay_header.TabIndex = 172;

			lbl_service_checkKeyDisplay_help.Location = new Point(22, 37);
			lbl_service_checkKeyDisplay_help.Name = "lbl_service_checkKeyDisplay_help";
			lbl_service_checkKeyDisplay_help.Size = new Size(418, 28);
			lbl_service_checkKeyDisplay_help.TabIndex = 185;
			lbl_service_checkKeyDisplay_help.Text = "Hier können Sie Tastatur und Display prüfen.";

			ddp_service_fb_check.AutoCollapseDelay = -1;
			ddp_service_fb_check.Controls.Add(lbl_fb_check_sequence);
			ddp_service_fb_check.Controls.Add(lbl_fb_check);
			ddp_service_fb_check.Controls.Add(lbl_fb_check_precheck);
			ddp_service_fb_check.Controls.Add(lbl_fb_check_preconfig);
			ddp_service_fb_check.Controls.Add(check_fb_check_fb_restore);
			ddp_service_fb_check.Controls.Add(check_fb_check_product);
			ddp_service_fb_check.Controls.Add(check_fb_check_configuration);
			ddp_service_fb_check.Controls.Add(check_fb_check_fb_backup);
			ddp_service_fb_check.Controls.Add(lbl_fb_backup_date_preset);
			ddp_service_fb_check.Controls.Add(lbl_fb_backup_date);
			ddp_service_fb_check.Controls.Add(lbl_fb_backup_serial_preset);
			ddp_service_fb_check.Controls.Add(lbl_fb_backup_serial);
			ddp_service_fb_check.Controls.Add(lbl_fb_check_help);
			ddp_service_fb_check.Controls.Add(panel_service_fb_check_header);
			ddp_service_fb_check.Dock = DockStyle.Top;
			ddp_service_fb_check.EnableHeaderMenu = false;
			ddp_service_fb_check.ExpandAnimationSpeed = AnimationSpeed.Medium;
			ddp_service_fb_check.Expanded = true;
			ddp_service_fb_check.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ddp_service_fb_check.HeaderHeight = 36;
			ddp_service_fb_check.HeaderIconNormal = null;
			ddp_service_fb_check.HeaderIconOver = null;
			ddp_service_fb_check.HeaderText = "FB testen";
			ddp_service_fb_check.HomeLocation = new Point(3, 233);
			ddp_service_fb_check.HotTrackStyle = HotTrackStyle.None;
			ddp_service_fb_check.Location = new Point(3, 233);
			ddp_service_fb_check.ManageControls = false;
			ddp_service_fb_check.MinSize = new Size(0, 0);
			ddp_service_fb_check.Moveable = false;
			ddp_service_fb_check.Name = "ddp_service_fb_check";
			ddp_service_fb_check.Resizeable = true;
			ddp_service_fb_check.RoundedCorners = true;
			ddp_service_fb_check.Size = new Size(781, 309);
			ddp_service_fb_check.TabIndex = 140;
			ddp_service_fb_check.Click += new EventHandler(panel_Click);

			lbl_fb_check_sequence.AutoSize = true;
			lbl_fb_check_sequence.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			lbl_fb_check_sequence.Location = new Point(9, 55);
			lbl_fb_check_sequence.Name = "lbl_fb_check_sequence";
			lbl_fb_check_sequence.Size = new Size(54, 17);
			lbl_fb_check_sequence.TabIndex = 148;
			lbl_fb_check_sequence.Text = "Ablauf";

			lbl_fb_check.AutoSize = true;
			lbl_fb_check.Location = new Point(20, 147);
			lbl_fb_check.Name = "lbl_fb_check";
			lbl_fb_check.Size = new Size(91, 13);
			lbl_fb_check.TabIndex = 158;
			lbl_fb_check.Text = "Testdurchführung";

			lbl_fb_check_precheck.AutoSize = true;
			lbl_fb_check_precheck.Location = new Point(21, 76);
			lbl_fb_check_precheck.Name = "lbl_fb_check_precheck";
			lbl_fb_check_precheck.Size = new Size(181, 13);
			lbl_fb_check_precheck.TabIndex = 149;
			lbl_fb_check_precheck.Text = "Prüfung und Sicherung vor dem Test";

			lbl_fb_check_preconfig.AutoSize = true;
			lbl_fb_check_preconfig.Location = new Point(21, 121);
			lbl_fb_check_preconfig.Name = "lbl_fb_check_preconfig";
			lbl_fb_check_preconfig.Size = new Size(129, 13);
			lbl_fb_check_preconfig.TabIndex = 156;
			lbl_fb_check_preconfig.Text = "Konfiguration für den Test";

			check_fb_check_fb_restore.AutoSize = true;
			check_fb_check_fb_restore.Location = new Point(25, 185);
			check_fb_check_fb_restore.Name = "check_fb_check_fb_restore";
			check_fb_check_fb_restore.Size = new Size(138, 17);
			check_fb_check_fb_restore.TabIndex = 160;
			check_fb_check_fb_restore.Text = "Danach FB restaurieren";
			check_fb_check_fb_restore.UseVisualStyleBackColor = true;
			check_fb_check_fb_restore.CheckedChanged += new EventHandler(check_fb_check_fb_restore_CheckedChanged);
			check_fb_check_fb_restore.Enter += new EventHandler(check_Enter);
			check_fb_check_fb_restore.Leave += new EventHandler(check_Leave);

			check_fb_check_product.AutoSize = true;
			check_fb_check_product.Location = new Point(24, 254);
			check_fb_check_product.Name = "check_fb_check_product";
			check_fb_check_product.Size = new Size(121, 17);
			check_fb_check_product.TabIndex = 166;
			check_fb_check_product.Text = "Danach Produktinfo";
			check_fb_check_product.UseVisualStyleBackColor = true;
			check_fb_check_product.CheckedChanged += new EventHandler(check_fb_check_product_CheckedChanged);
			check_fb_check_product.Enter += new EventHandler(check_Enter);
			check_fb_check_product.Leave += new EventHandler(check_Leave);

			check_fb_check_configuration.AutoSize = true;
			check_fb_check_configuration.Location = new Point(24, 231);
			check_fb_check_configuration.Name = "check_fb_check_configuration";
			check_fb_check_configuration.Size = new Size(215, 17);
			check_fb_check_configuration.TabIndex = 164;
			check_fb_check_configuration.Text = "Danach Konfiguration gesamte Auswahl";
			check_fb_check_configuration.UseVisualStyleBackColor = true;
			check_fb_check_configuration.CheckedChanged += new EventHandler(check_fb_check_configuration_CheckedChanged);
			check_fb_check_configuration.Enter += new EventHandler(check_Enter);
			check_fb_check_configuration.Leave += new EventHandler(check_Leave);

			check_fb_check_fb_backup.AutoSize = true;
			check_fb_check_fb_backup.Location = new Point(25, 101);
			check_fb_check_fb_backup.Name = "check_fb_check_fb_backup";
			check_fb_check_fb_backup.Size = new Size(113, 17);
			check_fb_check_fb_backup.TabIndex = 155;
			check_fb_check_fb_backup.Text = "Vorher FB-Backup";
			check_fb_check_fb_backup.UseVisualStyleBackColor = true;
			check_fb_check_fb_backup.CheckedChanged += new EventHandler(check_fb_check_fb_backup_CheckedChanged);
			check_fb_check_fb_backup.Enter += new EventHandler(check_Enter);
			check_fb_check_fb_backup.Leave += new EventHandler(check_Leave);

			lbl_fb_backup_date_preset.BackColor = Color.WhiteSmoke;
			lbl_fb_backup_date_preset.Location = new Point(532, 46);
			lbl_fb_backup_date_preset.Name = "lbl_fb_backup_date_preset";
			lbl_fb_backup_date_preset.Size = new Size(109, 13);
			lbl_fb_backup_date_preset.TabIndex = 168;
			lbl_fb_backup_date_preset.Text = "01.03.2016  17:53:00";

			lbl_fb_backup_date.AutoSize = true;
			lbl_fb_backup_date.Location = new Point(395, 46);
			lbl_fb_backup_date.Name = "lbl_fb_backup_date";
			lbl_fb_backup_date.Size = new Size(94, 13);
			lbl_fb_backup_date.TabIndex = 167;
			lbl_fb_backup_date.Text = "FB-Backup Datum";

			lbl_fb_backup_serial_preset.BackColor = Color.WhiteSmoke;
			lbl_fb_backup_serial_preset.Location = new Point(532, 64);
			lbl_fb_backup_serial_preset.Name = "lbl_fb_backup_serial_preset";
			lbl_fb_backup_serial_preset.Size = new Size(109, 13);
			lbl_fb_backup_serial_preset.TabIndex = 170;
			lbl_fb_backup_serial_preset.Text = "LJU0000000123";

			lbl_fb_backup_serial.AutoSize = true;
			lbl_fb_backup_serial.Location = new Point(395, 64);
			lbl_fb_backup_serial.Name = "lbl_fb_backup_serial";
			lbl_fb_backup_serial.Size = new Size(74, 13);
			lbl_fb_backup_serial.TabIndex = 169;
			lbl_fb_backup_serial.Text = "Seriennummer";

			lbl_fb_check_help.Location = new Point(3, 37);
			lbl_fb_check_help.Name = "lbl_fb_check_help";
			lbl_fb_check_help.Size = new Size(386, 22);
			lbl_fb_check_help.TabIndex = 147;
			lbl_fb_check_help.Text = "Hier können Sie die Fernbedienung prüfen. Alle Daten werden gelöscht.";

			panel_service_fb_check_header.Controls.Add(pic_fb_check_bad);
			panel_service_fb_check_header.Controls.Add(pic_fb_check_good);
			panel_service_fb_check_header.Controls.Add(lbl_fb_check_step);
			panel_service_fb_check_header.Controls.Add(pb_fb_check_step);
			panel_service_fb_check_header.Controls.Add(btn_service_fb_check);
			panel_service_fb_check_header.Location = new Point(132, 2);
			panel_service_fb_check_header.Name = "panel_service_fb_check_header";
			panel_service_fb_check_header.Size = new Size(509, 32);
			panel_service_fb_check_header.TabIndex = 141;

			pic_fb_check_bad.BackColor = Color.Salmon;
			pic_fb_check_bad.BackgroundImage = Properties.Resources.delete_icon_24;
			pic_fb_check_bad.BackgroundImageLayout = ImageLayout.Center;
			pic_fb_check_bad.Location = new Point(324, 0);
			pic_fb_check_bad.Name = "pic_fb_check_bad";
			pic_fb_check_bad.Size = new Size(32, 32);
			pic_fb_check_bad.TabIndex = 11056;
			pic_fb_check_bad.TabStop = false;
			pic_fb_check_bad.Visible = false;
			pic_fb_check_bad.Click += new EventHandler(fb_check_hide);

			pic_fb_check_good.BackColor = Color.LightGreen;
			pic_fb_check_good.BackgroundImage = Properties.Resources.checkmark_icon_24;
			pic_fb_check_good.BackgroundImageLayout = ImageLayout.Center;
			pic_fb_check_good.Location = new Point(324, 1);
			pic_fb_check_good.Name = "pic_fb_check_good";
			pic_fb_check_good.Size = new Size(32, 32);
			pic_fb_check_good.TabIndex = 11055;
			pic_fb_check_good.TabStop = false;
			pic_fb_check_good.Visible = false;
			pic_fb_check_good.Click += new EventHandler(fb_check_hide);

			lbl_fb_check_step.Location = new Point(4, 4);
			lbl_fb_check_step.Name = "lbl_fb_check_step";
			lbl_fb_check_step.Size = new Size(314, 14);
			lbl_fb_check_step.TabIndex = 142;
			lbl_fb_check_step.TextAlign = ContentAlignment.TopCenter;
			lbl_fb_check_step.Click += new EventHandler(fb_check_hide);

			pb_fb_check_step.Location = new Point(3, 21);
			pb_fb_check_step.Name = "pb_fb_check_step";
			pb_fb_check_step.Size = new Size(315, 10);
			pb_fb_check_step.TabIndex = 143;
			pb_fb_check_step.Visible = false;
			pb_fb_check_step.Click += new EventHandler(fb_check_hide);

			ddp_service_bt_check.AutoCollapseDelay = -1;
			ddp_service_bt_check.Controls.Add(lbl_dcs_backup_date_preset);
			ddp_service_bt_check.Controls.Add(lbl_dcs_backup_date);
			ddp_service_bt_check.Controls.Add(lbl_dcs_backup_serial_preset);
			ddp_service_bt_check.Controls.Add(lbl_dcs_backup_serial);
			ddp_service_bt_check.Controls.Add(check_bt_check_dcs_restore);
			ddp_service_bt_check.Controls.Add(check_bt_check_dcs_backup);
			ddp_service_bt_check.Controls.Add(gb_com_bt_check_dcs);
			ddp_service_bt_check.Controls.Add(lbl_bt_check_sequence);
			ddp_service_bt_check.Controls.Add(lbl_bt_check);
			ddp_service_bt_check.Controls.Add(lbl_bt_check_precheck);
			ddp_service_bt_check.Controls.Add(lbl_bt_check_preconfig);
			ddp_service_bt_check.Controls.Add(check_bt_check_fb_restore);
			ddp_service_bt_check.Controls.Add(check_bt_check_fb_backup);
			ddp_service_bt_check.Controls.Add(lbl_fb_backup_date_preset_copy);
			ddp_service_bt_check.Controls.Add(lbl_fb_backup_date_copy);
			ddp_service_bt_check.Controls.Add(lbl_fb_backup_serial_preset_copy);
			ddp_service_bt_check.Controls.Add(lbl_fb_backup_serial_copy);
			ddp_service_bt_check.Controls.Add(panel_service_bt_check_header);
			ddp_service_bt_check.Controls.Add(lbl_service_bt_check_help);
			ddp_service_bt_check.Dock = DockStyle.Top;
			ddp_service_bt_check.EnableHeaderMenu = false;
			ddp_service_bt_check.ExpandAnimationSpeed = AnimationSpeed.Medium;
			ddp_service_bt_check.Expanded = true;
			ddp_service_bt_check.HeaderFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			ddp_service_bt_check.HeaderHeight = 36;
			ddp_service_bt_check.HeaderIconNormal = null;
			ddp_service_bt_check.HeaderIconOver = null;
			ddp_service_bt_check.HeaderText = "Bluetooth testen";
			ddp_service_bt_check.HomeLocation = new Point(3, 3);
			ddp_service_bt_check.HotTrackStyle = HotTrackStyle.None;
			ddp_service_bt_check.Location = new Point(3, 3);
			ddp_service_bt_check.ManageControls = false;
			ddp_service_bt_check.MinSize = new Size(0, 0);
			ddp_service_bt_check.Moveable = false;
			ddp_service_bt_check.Name = "ddp_service_bt_check";
			ddp_service_bt_check.Resizeable = true;
			ddp_service_bt_check.RoundedCorners = true;
			ddp_service_bt_check.Size = new Size(781, 230);
			ddp_service_bt_check.TabIndex = 110;
			ddp_service_bt_check.Click += new EventHandler(panel_Click);

			lbl_dcs_backup_date_preset.BackColor = Color.WhiteSmoke;
			lbl_dcs_backup_date_preset.Location = new Point(532, 152);
			lbl_dcs_backup_date_preset.Name = "lbl_dcs_backup_date_preset";
			lbl_dcs_backup_date_preset.Size = new Size(109, 13);
			lbl_dcs_backup_date_preset.TabIndex = 195;
			lbl_dcs_backup_date_preset.Text = "01.03.2016  17:53:00";

			lbl_dcs_backup_date.AutoSize = true;
			lbl_dcs_backup_date.Location = new Point(396, 152);
			lbl_dcs_backup_date.Name = "lbl_dcs_backup_date";
			lbl_dcs_backup_date.Size = new Size(103, 13);
			lbl_dcs_backup_date.TabIndex = 190;
			lbl_dcs_backup_date.Text = "DCS-Backup Datum";

			lbl_dcs_backup_serial_preset.BackColor = Color.WhiteSmoke;
			lbl_dcs_backup_serial_preset.Location = new Point(532, 171);
			lbl_dcs_backup_serial_preset.Name = "lbl_dcs_backup_serial_preset";
			lbl_dcs_backup_serial_preset.Size = new Size(55, 13);
			lbl_dcs_backup_serial_preset.TabIndex = 198;
			lbl_dcs_backup_serial_preset.Text = "12345678";

			lbl_dcs_backup_serial.AutoSize = true;
			lbl_dcs_backup_serial.Location = new Point(396, 171);
			lbl_dcs_backup_serial.Name = "lbl_dcs_backup_serial";
			lbl_dcs_backup_serial.Size = new Size(74, 13);
			lbl_dcs_backup_serial.TabIndex = 197;
			lbl_dcs_backup_serial.Text = "Seriennummer";

			check_bt_check_dcs_restore.AutoSize = true;
			check_bt_check_dcs_restore.Location = new Point(174, 189);
			check_bt_check_dcs_restore.Name = "check_bt_check_dcs_restore";
			check_bt_check_dcs_restore.Size = new Size(147, 17);
			check_bt_check_dcs_restore.TabIndex = 185;
			check_bt_check_dcs_restore.Text = "Danach DCS restaurieren";
			check_bt_check_dcs_restore.UseVisualStyleBackColor = true;
			check_bt_check_dcs_restore.Enter += new EventHandler(check_Enter);
			check_bt_check_dcs_restore.Leave += new EventHandler(check_Leave);

			check_bt_check_dcs_backup.AutoSize = true;
			check_bt_check_dcs_backup.Location = new Point(174, 105);
			check_bt_check_dcs_backup.Name = "check_bt_check_dcs_backup";
			check_bt_check_dcs_backup.Size = new Size(122, 17);
			check_bt_check_dcs_backup.TabIndex = 160;
			check_bt_check_dcs_backup.Text = "Vorher DCS-Backup";
			check_bt_check_dcs_backup.UseVisualStyleBackColor = true;
			check_bt_check_dcs_backup.Enter += new EventHandler(check_Enter);
			check_bt_check_dcs_backup.Leave += new EventHandler(check_Leave);

			gb_com_bt_check_dcs.BackColor = SystemColors.Control;
			gb_com_bt_check_dcs.Controls.Add(btn_connect_dcs);
			gb_com_bt_check_dcs.Controls.Add(lbl_connect_dcs_icon);
			gb_com_bt_check_dcs.Controls.Add(cb_com_bt_check_dcs);
			gb_com_bt_check_dcs.Location = new Point(494, 92);
			gb_com_bt_check_dcs.Name = "gb_com_bt_check_dcs";
			gb_com_bt_check_dcs.Size = new Size(147, 47);
			gb_com_bt_check_dcs.TabIndex = 115;
			gb_com_bt_check_dcs.TabStop = false;
			gb_com_bt_check_dcs.Text = "DCS-Port";

			lbl_connect_dcs_icon.BackColor = Color.Red;
			lbl_connect_dcs_icon.Image = Properties.Resources.disconnected_icon_24;
			lbl_connect_dcs_icon.Location = new Point(76, 17);
			lbl_connect_dcs_icon.Name = "lbl_connect_dcs_icon";
			lbl_connect_dcs_icon.Size = new Size(14, 20);
			lbl_connect_dcs_icon.TabIndex = 117;

			cb_com_bt_check_dcs.BackColor = SystemColors.Window;
			cb_com_bt_check_dcs.DropDownStyle = ComboBoxStyle.DropDownList;
			cb_com_bt_check_dcs.FormattingEnabled = true;
			cb_com_bt_check_dcs.ItemHeight = 13;
			cb_com_bt_check_dcs.Location = new Point(7, 17);
			cb_com_bt_check_dcs.Name = "cb_com_bt_check_dcs";
			cb_com_bt_check_dcs.Size = new Size(71, 21);
			cb_com_bt_check_dcs.TabIndex = 116;
			cb_com_bt_check_dcs.DropDown += new EventHandler(cb_com_bt_check_dcs_DropDown);
			cb_com_bt_check_dcs.MouseEnter += new EventHandler(btn_mouseEnter);
			cb_com_bt_check_dcs.MouseLeave += new EventHandler(btn_mouseLeave);

			lbl_bt_check_sequence.AutoSize = true;
			lbl_bt_check_sequence.Font = new Font("Microsoft Sans Serif", 10F, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, 0);
			lbl_bt_check_sequence.Location = new Point(5, 59);
			lbl_bt_check_sequence.Name = "lbl_bt_check_sequence";
			lbl_bt_check_sequence.Size = new Size(54, 17);
			lbl_bt_check_sequence.TabIndex = 150;
			lbl_bt_check_sequence.Text = "Ablauf";

			lbl_bt_check.AutoSize = true;
			lbl_bt_check.Location = new Point(16, 151);
			lbl_bt_check.Name = "lbl_bt_check";
			lbl_bt_check.Size = new Size(91, 13);
			lbl_bt_check.TabIndex = 175;
			lbl_bt_check.Text = "Testdurchführung";

			lbl_bt_check_precheck.AutoSize = true;
			lbl_bt_check_precheck.Location = new Point(17, 80);
			lbl_bt_check_precheck.Name = "lbl_bt_check_precheck";
			lbl_bt_check_precheck.Size = new Size(181, 13);
			lbl_bt_check_precheck.TabIndex = 152;
			lbl_bt_check_precheck.Text = "Prüfung und Sicherung vor dem Test";

			lbl_bt_check_preconfig.AutoSize = true;
			lbl_bt_check_preconfig.Location = new Point(17, 125);
			lbl_bt_check_preconfig.Name = "lbl_bt_check_preconfig";
			lbl_bt_check_preconfig.Size = new Size(129, 13);
			lbl_bt_check_preconfig.TabIndex = 170;
			lbl_bt_check_preconfig.Text = "Konfiguration für den Test";

			check_bt_check_fb_restore.AutoSize = true;
			check_bt_check_fb_restore.Location = new Point(21, 189);
			check_bt_check_fb_restore.Name = "check_bt_check_fb_restore";
			check_bt_check_fb_restore.Size = new Size(138, 17);
			check_bt_check_fb_restore.TabIndex = 180;
			check_bt_check_fb_restore.Text = "Danach FB restaurieren";
			check_bt_check_fb_restore.UseVisualStyleBackColor = true;
			check_bt_check_fb_restore.CheckedChanged += new EventHandler(check_bt_check_fb_restore_CheckedChanged);
			check_bt_check_fb_restore.Enter += new EventHandler(check_Enter);
			check_bt_check_fb_restore.Leave += new EventHandler(check_Leave);

			check_bt_check_fb_backup.AutoSize = true;
			check_bt_check_fb_backup.Location = new Point(21, 105);
			check_bt_check_fb_backup.Name = "check_bt_check_fb_backup";
			check_bt_check_fb_backup.Size = new Size(113, 17);
			check_bt_check_fb_backup.TabIndex = 155;
			check_bt_check_fb_backup.Text = "Vorher FB-Backup";
			check_bt_check_fb_backup.UseVisualStyleBackColor = true;
		}

	}
}
