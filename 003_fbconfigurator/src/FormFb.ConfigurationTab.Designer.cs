using fb_altadex = altadex;
namespace fb_configurator
{
    public partial class FormFb : System.Windows.Forms.Form
    {
        private void InitializeComponentPart3()
        {
            this.lbl_configuration_dcsList_preset.Size = new System.Drawing.Size(218, 14);
            this.lbl_configuration_dcsList_preset.TabIndex = 62;
            // 
            // ddp_configuration_fb
            // 
            this.ddp_configuration_fb.AutoCollapseDelay = -1;
            this.ddp_configuration_fb.Controls.Add(this.lbl_min);
            this.ddp_configuration_fb.Controls.Add(this.lbl_sec4);
            this.ddp_configuration_fb.Controls.Add(this.lbl_sec3);
            this.ddp_configuration_fb.Controls.Add(this.lbl_sec2);
            this.ddp_configuration_fb.Controls.Add(this.lbl_percent);
            this.ddp_configuration_fb.Controls.Add(this.lbl_sec5);
            this.ddp_configuration_fb.Controls.Add(this.lbl_ms2);
            this.ddp_configuration_fb.Controls.Add(this.lbl_ms1);
            this.ddp_configuration_fb.Controls.Add(this.lbl_sec1);
            this.ddp_configuration_fb.Controls.Add(this.lbl_fb_user_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_fb_user);
            this.ddp_configuration_fb.Controls.Add(this.cb_transmissionPower_preset);
            this.ddp_configuration_fb.Controls.Add(this.cb_energyMode_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_energyMode_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_energyMode);
            this.ddp_configuration_fb.Controls.Add(this.text_autoDisconnect_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_timeout_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_timeout);
            this.ddp_configuration_fb.Controls.Add(this.text_timeout_preset);
            this.ddp_configuration_fb.Controls.Add(this.btn_configuration_fb_from_fb);
            this.ddp_configuration_fb.Controls.Add(this.trackBar_contrast);
            this.ddp_configuration_fb.Controls.Add(this.trackBar_brightness);
            this.ddp_configuration_fb.Controls.Add(this.cb_battery_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_battery_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_battery);
            this.ddp_configuration_fb.Controls.Add(this.lbl_searchTime_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_searchTime);
            this.ddp_configuration_fb.Controls.Add(this.text_searchTime_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_searchInterval_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_searchInterval);
            this.ddp_configuration_fb.Controls.Add(this.text_searchInterval_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_transmissionPower_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_transmissionPower);
            this.ddp_configuration_fb.Controls.Add(this.cb_receptionSensitivity_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_receptionSensitivity_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_autoDisconnect_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_receptionSensitivity);
            this.ddp_configuration_fb.Controls.Add(this.lbl_autoDisconnect);
            this.ddp_configuration_fb.Controls.Add(this.lbl_holdOffTime_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_holdOffTime);
            this.ddp_configuration_fb.Controls.Add(this.text_holdOffTime_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_holdOnTime_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_holdOnTime);
            this.ddp_configuration_fb.Controls.Add(this.text_holdOnTime_preset);
            this.ddp_configuration_fb.Controls.Add(this.cb_communication_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_communication_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_communication);
            this.ddp_configuration_fb.Controls.Add(this.lbl_turnOffTime_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_turnOffTime);
            this.ddp_configuration_fb.Controls.Add(this.text_turnOffTime_preset);
            this.ddp_configuration_fb.Controls.Add(this.cb_diagnose_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_diagnose_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_diagnose);
            this.ddp_configuration_fb.Controls.Add(this.lbl_contrast_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_contrast);
            this.ddp_configuration_fb.Controls.Add(this.text_contrast_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_brightness_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_brightness);
            this.ddp_configuration_fb.Controls.Add(this.text_brightness_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_displayLanguage_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_displayOffTime_found);
            this.ddp_configuration_fb.Controls.Add(this.lbl_displayOffTime);
            this.ddp_configuration_fb.Controls.Add(this.text_displayOffTime_preset);
            this.ddp_configuration_fb.Controls.Add(this.lbl_displayLanguage);
            this.ddp_configuration_fb.Controls.Add(this.cb_displayLanguage_preset);
            this.ddp_configuration_fb.Controls.Add(this.panel_configuration_fb_header);
            this.ddp_configuration_fb.Controls.Add(this.lbl_configuration_fb_help);
            this.ddp_configuration_fb.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_configuration_fb.EnableHeaderMenu = false;
            this.ddp_configuration_fb.ExpandAnimationSpeed = fb_altadex.AnimationSpeed.Default;
            this.ddp_configuration_fb.Expanded = true;
            this.ddp_configuration_fb.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_fb.HeaderHeight = 36;
            this.ddp_configuration_fb.HeaderIconNormal = null;
            this.ddp_configuration_fb.HeaderIconOver = null;
            this.ddp_configuration_fb.HeaderText = "FB-Konfiguration";
            this.ddp_configuration_fb.HomeLocation = new System.Drawing.Point(3, 561);
            this.ddp_configuration_fb.HotTrackStyle = fb_altadex.HotTrackStyle.TextOnly;
            this.ddp_configuration_fb.Location = new System.Drawing.Point(3, 561);
            this.ddp_configuration_fb.ManageControls = false;
            this.ddp_configuration_fb.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_fb.Moveable = false;
            this.ddp_configuration_fb.Name = "ddp_configuration_fb";
            this.ddp_configuration_fb.Resizeable = true;
            this.ddp_configuration_fb.RoundedCorners = true;
            this.ddp_configuration_fb.Size = new System.Drawing.Size(781, 540);
            this.ddp_configuration_fb.TabIndex = 80;
            this.ddp_configuration_fb.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_min
            // 
            this.lbl_min.AutoSize = true;
            this.lbl_min.Location = new System.Drawing.Point(187, 432);
            this.lbl_min.Name = "lbl_min";
            this.lbl_min.Size = new System.Drawing.Size(23, 13);
            this.lbl_min.TabIndex = 208;
            this.lbl_min.Text = "min";
            // 
            // lbl_sec4
            // 
            this.lbl_sec4.AutoSize = true;
            this.lbl_sec4.Location = new System.Drawing.Point(187, 412);
            this.lbl_sec4.Name = "lbl_sec4";
            this.lbl_sec4.Size = new System.Drawing.Size(24, 13);
            this.lbl_sec4.TabIndex = 207;
            this.lbl_sec4.Text = "sec";
            // 
            // lbl_sec3
            // 
            this.lbl_sec3.AutoSize = true;
            this.lbl_sec3.Location = new System.Drawing.Point(187, 392);
            this.lbl_sec3.Name = "lbl_sec3";
            this.lbl_sec3.Size = new System.Drawing.Size(24, 13);
            this.lbl_sec3.TabIndex = 206;
            this.lbl_sec3.Text = "sec";
            // 
            // lbl_sec2
            // 
            this.lbl_sec2.AutoSize = true;
            this.lbl_sec2.Location = new System.Drawing.Point(186, 372);
            this.lbl_sec2.Name = "lbl_sec2";
            this.lbl_sec2.Size = new System.Drawing.Size(24, 13);
            this.lbl_sec2.TabIndex = 205;
            this.lbl_sec2.Text = "sec";
            // 
            // lbl_percent
            // 
            this.lbl_percent.AutoSize = true;
            this.lbl_percent.Location = new System.Drawing.Point(186, 136);
            this.lbl_percent.Name = "lbl_percent";
            this.lbl_percent.Size = new System.Drawing.Size(15, 13);
            this.lbl_percent.TabIndex = 204;
            this.lbl_percent.Text = "%";
            // 
            // lbl_sec5
            // 
            this.lbl_sec5.AutoSize = true;
            this.lbl_sec5.Location = new System.Drawing.Point(186, 117);
            this.lbl_sec5.Name = "lbl_sec5";
            this.lbl_sec5.Size = new System.Drawing.Size(24, 13);
            this.lbl_sec5.TabIndex = 203;
            this.lbl_sec5.Text = "sec";
            // 
            // lbl_ms2
            // 
            this.lbl_ms2.AutoSize = true;
            this.lbl_ms2.Location = new System.Drawing.Point(186, 277);
            this.lbl_ms2.Name = "lbl_ms2";
            this.lbl_ms2.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms2.TabIndex = 202;
            this.lbl_ms2.Text = "ms";
            // 
            // lbl_ms1
            // 
            this.lbl_ms1.AutoSize = true;
            this.lbl_ms1.Location = new System.Drawing.Point(187, 257);
            this.lbl_ms1.Name = "lbl_ms1";
            this.lbl_ms1.Size = new System.Drawing.Size(20, 13);
            this.lbl_ms1.TabIndex = 201;
            this.lbl_ms1.Text = "ms";
            // 
            // lbl_sec1
            // 
            this.lbl_sec1.AutoSize = true;
            this.lbl_sec1.Location = new System.Drawing.Point(186, 237);
            this.lbl_sec1.Name = "lbl_sec1";
            this.lbl_sec1.Size = new System.Drawing.Size(24, 13);
            this.lbl_sec1.TabIndex = 200;
            this.lbl_sec1.Text = "sec";
            // 
            // lbl_fb_user
            // 
            this.lbl_fb_user.AutoSize = true;
            this.lbl_fb_user.Location = new System.Drawing.Point(20, 65);
            this.lbl_fb_user.Name = "lbl_fb_user";
            this.lbl_fb_user.Size = new System.Drawing.Size(76, 13);
            this.lbl_fb_user.TabIndex = 90;
            this.lbl_fb_user.Text = "FB-Nutzerlevel";
            // 
            // lbl_energyMode_found
            // 
            this.lbl_energyMode_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_energyMode_found.Location = new System.Drawing.Point(380, 40);
            this.lbl_energyMode_found.Name = "lbl_energyMode_found";
            this.lbl_energyMode_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_energyMode_found.TabIndex = 89;
            this.lbl_energyMode_found.Text = "1234";
            this.lbl_energyMode_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_energyMode
            // 
            this.lbl_energyMode.AutoSize = true;
            this.lbl_energyMode.Location = new System.Drawing.Point(20, 40);
            this.lbl_energyMode.Name = "lbl_energyMode";
            this.lbl_energyMode.Size = new System.Drawing.Size(74, 13);
            this.lbl_energyMode.TabIndex = 87;
            this.lbl_energyMode.Text = "Energiemodus";
            // 
            // lbl_timeout_found
            // 
            this.lbl_timeout_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_timeout_found.Location = new System.Drawing.Point(380, 410);
            this.lbl_timeout_found.Name = "lbl_timeout_found";
            this.lbl_timeout_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_timeout_found.TabIndex = 188;
            this.lbl_timeout_found.Text = "1234";
            this.lbl_timeout_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_timeout
            // 
            this.lbl_timeout.AutoSize = true;
            this.lbl_timeout.Location = new System.Drawing.Point(20, 410);
            this.lbl_timeout.Name = "lbl_timeout";
            this.lbl_timeout.Size = new System.Drawing.Size(62, 13);
            this.lbl_timeout.TabIndex = 186;
            this.lbl_timeout.Text = "BT-Timeout";
            // 
            // trackBar_contrast
            // 
            this.trackBar_contrast.AutoSize = false;
            this.trackBar_contrast.Location = new System.Drawing.Point(215, 155);
            this.trackBar_contrast.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar_contrast.Name = "trackBar_contrast";
            this.trackBar_contrast.Size = new System.Drawing.Size(94, 16);
            this.trackBar_contrast.TabIndex = 115;
            this.trackBar_contrast.Scroll += new System.EventHandler(this.trackBar_contrast_Scroll);
            // 
            // trackBar_brightness
            // 
            this.trackBar_brightness.AutoSize = false;
            this.trackBar_brightness.Location = new System.Drawing.Point(215, 134);
            this.trackBar_brightness.Margin = new System.Windows.Forms.Padding(2);
            this.trackBar_brightness.Name = "trackBar_brightness";
            this.trackBar_brightness.Size = new System.Drawing.Size(94, 16);
            this.trackBar_brightness.TabIndex = 112;
            this.trackBar_brightness.Scroll += new System.EventHandler(this.trackBar_brightness_Scroll);
            // 
            // lbl_battery_found
            // 
            this.lbl_battery_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_battery_found.Location = new System.Drawing.Point(380, 205);
            this.lbl_battery_found.Name = "lbl_battery_found";
            this.lbl_battery_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_battery_found.TabIndex = 147;
            this.lbl_battery_found.Text = "1234";
            this.lbl_battery_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_battery
            // 
            this.lbl_battery.AutoSize = true;
            this.lbl_battery.Location = new System.Drawing.Point(20, 205);
            this.lbl_battery.Name = "lbl_battery";
            this.lbl_battery.Size = new System.Drawing.Size(57, 13);
            this.lbl_battery.TabIndex = 144;
            this.lbl_battery.Text = "Batterietyp";
            // 
            // lbl_searchTime_found
            // 
            this.lbl_searchTime_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_searchTime_found.Location = new System.Drawing.Point(380, 390);
            this.lbl_searchTime_found.Name = "lbl_searchTime_found";
            this.lbl_searchTime_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_searchTime_found.TabIndex = 183;
            this.lbl_searchTime_found.Text = "123";
            this.lbl_searchTime_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_searchTime
            // 
            this.lbl_searchTime.AutoSize = true;
            this.lbl_searchTime.Location = new System.Drawing.Point(20, 390);
            this.lbl_searchTime.Name = "lbl_searchTime";
            this.lbl_searchTime.Size = new System.Drawing.Size(76, 13);
            this.lbl_searchTime.TabIndex = 181;
            this.lbl_searchTime.Text = "BT-Suchdauer";
            // 
            // lbl_searchInterval_found
            // 
            this.lbl_searchInterval_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_searchInterval_found.Location = new System.Drawing.Point(380, 370);
            this.lbl_searchInterval_found.Name = "lbl_searchInterval_found";
            this.lbl_searchInterval_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_searchInterval_found.TabIndex = 180;
            this.lbl_searchInterval_found.Text = "1234";
            this.lbl_searchInterval_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_searchInterval
            // 
            this.lbl_searchInterval.AutoSize = true;
            this.lbl_searchInterval.Location = new System.Drawing.Point(20, 370);
            this.lbl_searchInterval.Name = "lbl_searchInterval";
            this.lbl_searchInterval.Size = new System.Drawing.Size(85, 13);
            this.lbl_searchInterval.TabIndex = 178;
            this.lbl_searchInterval.Text = "BT-Suchintervall";
            // 
            // lbl_transmissionPower_found
            // 
            this.lbl_transmissionPower_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_transmissionPower_found.Location = new System.Drawing.Point(380, 350);
            this.lbl_transmissionPower_found.Name = "lbl_transmissionPower_found";
            this.lbl_transmissionPower_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_transmissionPower_found.TabIndex = 177;
            this.lbl_transmissionPower_found.Text = "1234";
            this.lbl_transmissionPower_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_transmissionPower
            // 
            this.lbl_transmissionPower.AutoSize = true;
            this.lbl_transmissionPower.Location = new System.Drawing.Point(20, 345);
            this.lbl_transmissionPower.Name = "lbl_transmissionPower";
            this.lbl_transmissionPower.Size = new System.Drawing.Size(91, 13);
            this.lbl_transmissionPower.TabIndex = 175;
            this.lbl_transmissionPower.Text = "BT-Sendeleistung";
            // 
            // lbl_receptionSensitivity_found
            // 
            this.lbl_receptionSensitivity_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_receptionSensitivity_found.Location = new System.Drawing.Point(380, 330);
            this.lbl_receptionSensitivity_found.Name = "lbl_receptionSensitivity_found";
            this.lbl_receptionSensitivity_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_receptionSensitivity_found.TabIndex = 169;
            this.lbl_receptionSensitivity_found.Text = "1234";
            this.lbl_receptionSensitivity_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_autoDisconnect_found
            // 
            this.lbl_autoDisconnect_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_autoDisconnect_found.Location = new System.Drawing.Point(380, 430);
            this.lbl_autoDisconnect_found.Name = "lbl_autoDisconnect_found";
            this.lbl_autoDisconnect_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_autoDisconnect_found.TabIndex = 198;
            this.lbl_autoDisconnect_found.Text = "1234";
            this.lbl_autoDisconnect_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_receptionSensitivity
            // 
            this.lbl_receptionSensitivity.AutoSize = true;
            this.lbl_receptionSensitivity.Location = new System.Drawing.Point(20, 325);
            this.lbl_receptionSensitivity.Name = "lbl_receptionSensitivity";
            this.lbl_receptionSensitivity.Size = new System.Drawing.Size(95, 13);
            this.lbl_receptionSensitivity.TabIndex = 167;
            this.lbl_receptionSensitivity.Text = "BT-Empfindlichkeit";
            // 
            // lbl_autoDisconnect
            // 
            this.lbl_autoDisconnect.AutoSize = true;
            this.lbl_autoDisconnect.Location = new System.Drawing.Point(20, 430);
            this.lbl_autoDisconnect.Name = "lbl_autoDisconnect";
            this.lbl_autoDisconnect.Size = new System.Drawing.Size(68, 13);
            this.lbl_autoDisconnect.TabIndex = 190;
            this.lbl_autoDisconnect.Text = "BT-Trennzeit";
            // 
            // lbl_holdOffTime_found
            // 
            this.lbl_holdOffTime_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_holdOffTime_found.Location = new System.Drawing.Point(380, 275);
            this.lbl_holdOffTime_found.Name = "lbl_holdOffTime_found";
            this.lbl_holdOffTime_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_holdOffTime_found.TabIndex = 161;
            this.lbl_holdOffTime_found.Text = "1234";
            this.lbl_holdOffTime_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_holdOffTime
            // 
            this.lbl_holdOffTime.AutoSize = true;
            this.lbl_holdOffTime.Location = new System.Drawing.Point(20, 275);
            this.lbl_holdOffTime.Name = "lbl_holdOffTime";
            this.lbl_holdOffTime.Size = new System.Drawing.Size(102, 13);
            this.lbl_holdOffTime.TabIndex = 159;
            this.lbl_holdOffTime.Text = "OFF-Tastenhaltezeit";
            // 
            // lbl_holdOnTime_found
            // 
            this.lbl_holdOnTime_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_holdOnTime_found.Location = new System.Drawing.Point(381, 255);
            this.lbl_holdOnTime_found.Name = "lbl_holdOnTime_found";
            this.lbl_holdOnTime_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_holdOnTime_found.TabIndex = 155;
            this.lbl_holdOnTime_found.Text = "1234";
            this.lbl_holdOnTime_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_holdOnTime
            // 
            this.lbl_holdOnTime.AutoSize = true;
            this.lbl_holdOnTime.Location = new System.Drawing.Point(20, 255);
            this.lbl_holdOnTime.Name = "lbl_holdOnTime";
            this.lbl_holdOnTime.Size = new System.Drawing.Size(98, 13);
            this.lbl_holdOnTime.TabIndex = 153;
            this.lbl_holdOnTime.Text = "ON-Tastenhaltezeit";
            // 
            // lbl_communication_found
            // 
            this.lbl_communication_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_communication_found.Location = new System.Drawing.Point(380, 310);
            this.lbl_communication_found.Name = "lbl_communication_found";
            this.lbl_communication_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_communication_found.TabIndex = 165;
            this.lbl_communication_found.Text = "1234";
            this.lbl_communication_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_communication
            // 
            this.lbl_communication.AutoSize = true;
            this.lbl_communication.Location = new System.Drawing.Point(20, 305);
            this.lbl_communication.Name = "lbl_communication";
            this.lbl_communication.Size = new System.Drawing.Size(96, 13);
            this.lbl_communication.TabIndex = 163;
            this.lbl_communication.Text = "Kommunikationsart";
            // 
            // lbl_turnOffTime_found
            // 
            this.lbl_turnOffTime_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_turnOffTime_found.Location = new System.Drawing.Point(380, 235);
            this.lbl_turnOffTime_found.Name = "lbl_turnOffTime_found";
            this.lbl_turnOffTime_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_turnOffTime_found.TabIndex = 152;
            this.lbl_turnOffTime_found.Text = "1234";
            this.lbl_turnOffTime_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_turnOffTime
            // 
            this.lbl_turnOffTime.AutoSize = true;
            this.lbl_turnOffTime.Location = new System.Drawing.Point(20, 235);
            this.lbl_turnOffTime.Name = "lbl_turnOffTime";
            this.lbl_turnOffTime.Size = new System.Drawing.Size(85, 13);
            this.lbl_turnOffTime.TabIndex = 150;
            this.lbl_turnOffTime.Text = "FB-Ausschaltzeit";
            // 
            // lbl_diagnose_found
            // 
            this.lbl_diagnose_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_diagnose_found.Location = new System.Drawing.Point(380, 175);
            this.lbl_diagnose_found.Name = "lbl_diagnose_found";
            this.lbl_diagnose_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_diagnose_found.TabIndex = 119;
            this.lbl_diagnose_found.Text = "1234";
            this.lbl_diagnose_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_diagnose
            // 
            this.lbl_diagnose.AutoSize = true;
            this.lbl_diagnose.Location = new System.Drawing.Point(20, 175);
            this.lbl_diagnose.Name = "lbl_diagnose";
            this.lbl_diagnose.Size = new System.Drawing.Size(82, 13);
            this.lbl_diagnose.TabIndex = 116;
            this.lbl_diagnose.Text = "Display-Zusätze";
            // 
            // lbl_contrast_found
            // 
            this.lbl_contrast_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_contrast_found.Location = new System.Drawing.Point(380, 155);
            this.lbl_contrast_found.Name = "lbl_contrast_found";
            this.lbl_contrast_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_contrast_found.TabIndex = 115;
            this.lbl_contrast_found.Text = "1234";
            this.lbl_contrast_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_contrast
            // 
            this.lbl_contrast.AutoSize = true;
            this.lbl_contrast.Location = new System.Drawing.Point(20, 155);
            this.lbl_contrast.Name = "lbl_contrast";
            this.lbl_contrast.Size = new System.Drawing.Size(83, 13);
            this.lbl_contrast.TabIndex = 113;
            this.lbl_contrast.Text = "Display-Kontrast";
            // 
            // lbl_brightness_found
            // 
            this.lbl_brightness_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_brightness_found.Location = new System.Drawing.Point(380, 135);
            this.lbl_brightness_found.Name = "lbl_brightness_found";
            this.lbl_brightness_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_brightness_found.TabIndex = 112;
            this.lbl_brightness_found.Text = "1234";
            this.lbl_brightness_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_brightness
            // 
            this.lbl_brightness.AutoSize = true;
            this.lbl_brightness.Location = new System.Drawing.Point(20, 135);
            this.lbl_brightness.Name = "lbl_brightness";
            this.lbl_brightness.Size = new System.Drawing.Size(87, 13);
            this.lbl_brightness.TabIndex = 110;
            this.lbl_brightness.Text = "Display-Helligkeit";
            // 
            // lbl_displayLanguage_found
            // 
            this.lbl_displayLanguage_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_displayLanguage_found.Location = new System.Drawing.Point(380, 90);
            this.lbl_displayLanguage_found.Name = "lbl_displayLanguage_found";
            this.lbl_displayLanguage_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_displayLanguage_found.TabIndex = 94;
            this.lbl_displayLanguage_found.Text = "1234";
            this.lbl_displayLanguage_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_displayOffTime_found
            // 
            this.lbl_displayOffTime_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_displayOffTime_found.Location = new System.Drawing.Point(380, 115);
            this.lbl_displayOffTime_found.Name = "lbl_displayOffTime_found";
            this.lbl_displayOffTime_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_displayOffTime_found.TabIndex = 108;
            this.lbl_displayOffTime_found.Text = "1234";
            this.lbl_displayOffTime_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            // 
            // lbl_displayOffTime
            // 
            this.lbl_displayOffTime.AutoSize = true;
            this.lbl_displayOffTime.Location = new System.Drawing.Point(20, 114);
            this.lbl_displayOffTime.Name = "lbl_displayOffTime";
            this.lbl_displayOffTime.Size = new System.Drawing.Size(106, 13);
            this.lbl_displayOffTime.TabIndex = 106;
            this.lbl_displayOffTime.Text = "Display-Ausschaltzeit";
            // 
            // lbl_displayLanguage
            // 
            this.lbl_displayLanguage.AutoSize = true;
            this.lbl_displayLanguage.Location = new System.Drawing.Point(20, 90);
            this.lbl_displayLanguage.Name = "lbl_displayLanguage";
            this.lbl_displayLanguage.Size = new System.Drawing.Size(84, 13);
            this.lbl_displayLanguage.TabIndex = 92;
            this.lbl_displayLanguage.Text = "Display-Sprache";
            // 
            // panel_configuration_fb_header
            // 
            this.panel_configuration_fb_header.Controls.Add(this.check_configuration_fb);
            this.panel_configuration_fb_header.Controls.Add(this.lbl_configuration_fb_found);
            this.panel_configuration_fb_header.Controls.Add(this.lbl_configuration_fb_preset);
            this.panel_configuration_fb_header.Controls.Add(this.btn_configuration_fb_to_fb);
            this.panel_configuration_fb_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_fb_header.Name = "panel_configuration_fb_header";
            this.panel_configuration_fb_header.Size = new System.Drawing.Size(509, 32);
            this.panel_configuration_fb_header.TabIndex = 81;
            // 
            // lbl_configuration_fb_found
            // 
            this.lbl_configuration_fb_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fb_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_configuration_fb_found.Name = "lbl_configuration_fb_found";
            this.lbl_configuration_fb_found.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_fb_found.TabIndex = 84;
            this.lbl_configuration_fb_found.Text = "1.2.3.4 01.03.2016 17:53 0x12345678";
            // 
            // lbl_configuration_fb_preset
            // 
            this.lbl_configuration_fb_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fb_preset.Location = new System.Drawing.Point(7, 9);
            this.lbl_configuration_fb_preset.Name = "lbl_configuration_fb_preset";
            this.lbl_configuration_fb_preset.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_fb_preset.TabIndex = 82;
            this.lbl_configuration_fb_preset.Text = "1.2.3.4 01.03.2016 17:53 0x12345678";
            // 
            // lbl_configuration_fb_help
            // 
            this.lbl_configuration_fb_help.Location = new System.Drawing.Point(3, 460);
            this.lbl_configuration_fb_help.Name = "lbl_configuration_fb_help";
            this.lbl_configuration_fb_help.Size = new System.Drawing.Size(638, 63);
            this.lbl_configuration_fb_help.TabIndex = 199;
            this.lbl_configuration_fb_help.Text = "Hier können Sie die Konfiguration der Fernbedienung festlegen und an die Fernbedien" +
    "ung übertragen.";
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
            this.ddp_configuration_bt.ExpandAnimationSpeed = fb_altadex.AnimationSpeed.Default;
            this.ddp_configuration_bt.Expanded = true;
            this.ddp_configuration_bt.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_bt.HeaderHeight = 36;
            this.ddp_configuration_bt.HeaderIconNormal = null;
            this.ddp_configuration_bt.HeaderIconOver = null;
            this.ddp_configuration_bt.HeaderText = "UART Bluetooth";
            this.ddp_configuration_bt.HomeLocation = new System.Drawing.Point(3, 375);
            this.ddp_configuration_bt.HotTrackStyle = fb_altadex.HotTrackStyle.TextOnly;
            this.ddp_configuration_bt.Location = new System.Drawing.Point(3, 375);
            this.ddp_configuration_bt.ManageControls = false;
            this.ddp_configuration_bt.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_bt.Moveable = false;
            this.ddp_configuration_bt.Name = "ddp_configuration_bt";
            this.ddp_configuration_bt.Resizeable = true;
            this.ddp_configuration_bt.RoundedCorners = true;
            this.ddp_configuration_bt.Size = new System.Drawing.Size(781, 186);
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
            this.panel_configuration_bt_header.Controls.Add(this.btn_configuration_bt_to_fb);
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
            this.lbl_configuration_bt_help.Text = "Diese Angaben dürfen nur von Experten geändert werden. Die Schnittstelle nutzt ty" +
    "pisch 38400 Baud, 8 Bits, no Parity,  1 Stopbit, kein Handshake.";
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
            this.ddp_configuration_vcom.ExpandAnimationSpeed = fb_altadex.AnimationSpeed.Default;
            this.ddp_configuration_vcom.Expanded = true;
            this.ddp_configuration_vcom.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_vcom.HeaderHeight = 36;
            this.ddp_configuration_vcom.HeaderIconNormal = null;
            this.ddp_configuration_vcom.HeaderIconOver = null;
            this.ddp_configuration_vcom.HeaderText = "UART PC";
            this.ddp_configuration_vcom.HomeLocation = new System.Drawing.Point(3, 192);
            this.ddp_configuration_vcom.HotTrackStyle = fb_altadex.HotTrackStyle.TextOnly;
            this.ddp_configuration_vcom.Location = new System.Drawing.Point(3, 192);
            this.ddp_configuration_vcom.ManageControls = false;
            this.ddp_configuration_vcom.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_vcom.Moveable = false;
            this.ddp_configuration_vcom.Name = "ddp_configuration_vcom";
            this.ddp_configuration_vcom.Resizeable = true;
            this.ddp_configuration_vcom.RoundedCorners = true;
            this.ddp_configuration_vcom.Size = new System.Drawing.Size(781, 183);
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
            this.panel_configuration_vcom_header.Controls.Add(this.btn_configuration_vcom_to_fb);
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
            this.lbl_configuration_vcom_help.Text = "Diese Angaben dürfen nur von Experten geändert werden. Die Schnittstelle nutzt ty" +
    "pisch 38400 Baud, 8 Bits, no Parity,  1 Stopbit, kein Handshake.";
            // 
            // ddp_configuration_fbId
            // 
            this.ddp_configuration_fbId.AutoCollapseDelay = -1;
            this.ddp_configuration_fbId.Controls.Add(this.lbl_configuration_fbId_fb_number_found);
            this.ddp_configuration_fbId.Controls.Add(this.lbl_configuration_fbId_base_uuid_found);
            this.ddp_configuration_fbId.Controls.Add(this.lbl_configuration_fbId_base_uuid_preset);
            this.ddp_configuration_fbId.Controls.Add(this.lbl_configuration_fbId_base_uuid);
            this.ddp_configuration_fbId.Controls.Add(this.lbl_configuration_fbId_fb_number);
            this.ddp_configuration_fbId.Controls.Add(this.text_configuration_fbId_fb_number_preset);
            this.ddp_configuration_fbId.Controls.Add(this.panel_configuration_fbId_header);
            this.ddp_configuration_fbId.Controls.Add(this.lbl_configuration_fbId_help);
            this.ddp_configuration_fbId.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_configuration_fbId.EnableHeaderMenu = false;
            this.ddp_configuration_fbId.ExpandAnimationSpeed = fb_altadex.AnimationSpeed.Default;
            this.ddp_configuration_fbId.Expanded = true;
            this.ddp_configuration_fbId.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_fbId.HeaderHeight = 36;
            this.ddp_configuration_fbId.HeaderIconNormal = null;
            this.ddp_configuration_fbId.HeaderIconOver = null;
            this.ddp_configuration_fbId.HeaderText = "FB-UUID";
            this.ddp_configuration_fbId.HomeLocation = new System.Drawing.Point(3, 60);
            this.ddp_configuration_fbId.HotTrackStyle = fb_altadex.HotTrackStyle.TextOnly;
            this.ddp_configuration_fbId.Location = new System.Drawing.Point(3, 60);
            this.ddp_configuration_fbId.ManageControls = false;
            this.ddp_configuration_fbId.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_fbId.Moveable = false;
            this.ddp_configuration_fbId.Name = "ddp_configuration_fbId";
            this.ddp_configuration_fbId.Resizeable = true;
            this.ddp_configuration_fbId.RoundedCorners = true;
            this.ddp_configuration_fbId.Size = new System.Drawing.Size(781, 132);
            this.ddp_configuration_fbId.TabIndex = 20;
            this.ddp_configuration_fbId.Click += new System.EventHandler(this.panel_Click);
            // 
            // lbl_configuration_fbId_fb_number_found
            // 
            this.lbl_configuration_fbId_fb_number_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fbId_fb_number_found.Location = new System.Drawing.Point(382, 46);
            this.lbl_configuration_fbId_fb_number_found.Name = "lbl_configuration_fbId_fb_number_found";
            this.lbl_configuration_fbId_fb_number_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_configuration_fbId_fb_number_found.TabIndex = 26;
            this.lbl_configuration_fbId_fb_number_found.Text = "1234";
            this.lbl_configuration_fbId_fb_number_found.TextChanged += new System.EventHandler(this.configuration_fbId_Validated);
            // 
            // lbl_configuration_fbId_base_uuid_found
            // 
            this.lbl_configuration_fbId_base_uuid_found.AutoSize = true;
            this.lbl_configuration_fbId_base_uuid_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fbId_base_uuid_found.Location = new System.Drawing.Point(382, 70);
            this.lbl_configuration_fbId_base_uuid_found.Name = "lbl_configuration_fbId_base_uuid_found";
            this.lbl_configuration_fbId_base_uuid_found.Size = new System.Drawing.Size(62, 13);
            this.lbl_configuration_fbId_base_uuid_found.TabIndex = 33;
            this.lbl_configuration_fbId_base_uuid_found.Text = "LJUrEmOtE";
            this.lbl_configuration_fbId_base_uuid_found.TextChanged += new System.EventHandler(this.configuration_fbId_Validated);
            // 
            // lbl_configuration_fbId_base_uuid_preset
            // 
            this.lbl_configuration_fbId_base_uuid_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fbId_base_uuid_preset.Location = new System.Drawing.Point(139, 70);
            this.lbl_configuration_fbId_base_uuid_preset.Name = "lbl_configuration_fbId_base_uuid_preset";
            this.lbl_configuration_fbId_base_uuid_preset.Size = new System.Drawing.Size(160, 13);
            this.lbl_configuration_fbId_base_uuid_preset.TabIndex = 31;
            this.lbl_configuration_fbId_base_uuid_preset.TextChanged += new System.EventHandler(this.configuration_fbId_Validated);
            // 
            // lbl_configuration_fbId_base_uuid
            // 
            this.lbl_configuration_fbId_base_uuid.AutoSize = true;
            this.lbl_configuration_fbId_base_uuid.Location = new System.Drawing.Point(20, 70);
            this.lbl_configuration_fbId_base_uuid.Name = "lbl_configuration_fbId_base_uuid";
            this.lbl_configuration_fbId_base_uuid.Size = new System.Drawing.Size(62, 13);
            this.lbl_configuration_fbId_base_uuid.TabIndex = 30;
            this.lbl_configuration_fbId_base_uuid.Text = "Basis-UUID";
            // 
            // lbl_configuration_fbId_fb_number
            // 
            this.lbl_configuration_fbId_fb_number.AutoSize = true;
            this.lbl_configuration_fbId_fb_number.Location = new System.Drawing.Point(20, 45);
            this.lbl_configuration_fbId_fb_number.Name = "lbl_configuration_fbId_fb_number";
            this.lbl_configuration_fbId_fb_number.Size = new System.Drawing.Size(62, 13);
            this.lbl_configuration_fbId_fb_number.TabIndex = 24;
            this.lbl_configuration_fbId_fb_number.Text = "FB-Nummer";
            // 
            // text_configuration_fbId_fb_number_preset
            // 
            this.text_configuration_fbId_fb_number_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_configuration_fbId_fb_number_preset.Location = new System.Drawing.Point(142, 44);
            this.text_configuration_fbId_fb_number_preset.MaxLength = 4;
            this.text_configuration_fbId_fb_number_preset.Name = "text_configuration_fbId_fb_number_preset";
            this.text_configuration_fbId_fb_number_preset.Size = new System.Drawing.Size(40, 20);
            this.text_configuration_fbId_fb_number_preset.TabIndex = 25;
            this.text_configuration_fbId_fb_number_preset.TextChanged += new System.EventHandler(this.text_configuration_fbId_fb_number_preset_TextChanged);
            this.text_configuration_fbId_fb_number_preset.Leave += new System.EventHandler(this.text_configuration_fbId_fb_number_preset_Leave);
            this.text_configuration_fbId_fb_number_preset.Validated += new System.EventHandler(this.configuration_fbId_Validated);
            // 
            // panel_configuration_fbId_header
            // 
            this.panel_configuration_fbId_header.Controls.Add(this.check_configuration_fbId);
            this.panel_configuration_fbId_header.Controls.Add(this.btn_configuration_fbId_to_fb);
            this.panel_configuration_fbId_header.Controls.Add(this.lbl_configuration_fbId_found);
            this.panel_configuration_fbId_header.Controls.Add(this.lbl_configuration_fbId_preset);
            this.panel_configuration_fbId_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_fbId_header.Name = "panel_configuration_fbId_header";
            this.panel_configuration_fbId_header.Size = new System.Drawing.Size(509, 32);
            this.panel_configuration_fbId_header.TabIndex = 21;
            // 
            // lbl_configuration_fbId_found
            // 
            this.lbl_configuration_fbId_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fbId_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_configuration_fbId_found.Name = "lbl_configuration_fbId_found";
            this.lbl_configuration_fbId_found.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_fbId_found.TabIndex = 24;
            // 
            // lbl_configuration_fbId_preset
            // 
            this.lbl_configuration_fbId_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_fbId_preset.Location = new System.Drawing.Point(7, 10);
            this.lbl_configuration_fbId_preset.Name = "lbl_configuration_fbId_preset";
            this.lbl_configuration_fbId_preset.Size = new System.Drawing.Size(190, 14);
            this.lbl_configuration_fbId_preset.TabIndex = 22;
            // 
            // lbl_configuration_fbId_help
            // 
            this.lbl_configuration_fbId_help.Location = new System.Drawing.Point(3, 100);
            this.lbl_configuration_fbId_help.Name = "lbl_configuration_fbId_help";
            this.lbl_configuration_fbId_help.Size = new System.Drawing.Size(638, 32);
            this.lbl_configuration_fbId_help.TabIndex = 36;
            this.lbl_configuration_fbId_help.Text = "Die Basis-UUID aus den Projekteinstellungen ergänzt um die Fernbedienungsnummer i" +
    "dentifiziert jede einzelne FB eindeutig.";
            // 
            // panel_configuration
            // 
            this.panel_configuration.BackColor = System.Drawing.Color.Transparent;
            this.panel_configuration.Controls.Add(this.lbl_configuration_found);
            this.panel_configuration.Controls.Add(this.lbl_configuration_preset);
            this.panel_configuration.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_configuration.Location = new System.Drawing.Point(3, 3);
            this.panel_configuration.Name = "panel_configuration";
            this.panel_configuration.Size = new System.Drawing.Size(781, 57);
            this.panel_configuration.TabIndex = 1;
            // 
            // lbl_configuration_found
            // 
            this.lbl_configuration_found.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_configuration_found.Location = new System.Drawing.Point(379, 21);
            this.lbl_configuration_found.Name = "lbl_configuration_found";
            this.lbl_configuration_found.Size = new System.Drawing.Size(208, 24);
            this.lbl_configuration_found.TabIndex = 4;
            this.lbl_configuration_found.Text = "aktueller FB-Zustand";
            // 
            // lbl_configuration_preset
            // 
            this.lbl_configuration_preset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_configuration_preset.Location = new System.Drawing.Point(128, 22);
            this.lbl_configuration_preset.Name = "lbl_configuration_preset";
            this.lbl_configuration_preset.Size = new System.Drawing.Size(171, 23);
            this.lbl_configuration_preset.TabIndex = 0;
            this.lbl_configuration_preset.Text = "Projektvorgabe";
            // 
            // tab_service
            // 
            this.tab_service.AutoScroll = true;
            this.tab_service.Controls.Add(this.ddp_service_product);
            this.tab_service.Controls.Add(this.ddp_service_FbFirmware);
            this.tab_service.Controls.Add(this.ddp_service_checkKeyDisplay);
            this.tab_service.Controls.Add(this.ddp_service_fb_check);
            this.tab_service.Controls.Add(this.ddp_service_bt_check);
            this.tab_service.Location = new System.Drawing.Point(4, 22);
            this.tab_service.Name = "tab_service";
            this.tab_service.Padding = new System.Windows.Forms.Padding(3);
            this.tab_service.Size = new System.Drawing.Size(804, 454);
            this.tab_service.TabIndex = 10;
            this.tab_service.Text = "Service";
            this.tab_service.UseVisualStyleBackColor = true;
            this.tab_service.Click += new System.EventHandler(this.panel_Click);
            // 
            // ddp_service_product
            // 
            this.ddp_service_product.AutoCollapseDelay = -1;
            this.ddp_service_product.Controls.Add(this.btn_service_product_from_fb);
            this.ddp_service_product.Controls.Add(this.text_product_batteryCapacity_preset);
            this.ddp_service_product.Controls.Add(this.lbl_product_batteryCapacity_found);
            this.ddp_service_product.Controls.Add(this.lbl_product_batteryCapacity);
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
        }
    }
}
