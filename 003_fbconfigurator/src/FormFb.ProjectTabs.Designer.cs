using fb_altadex = altadex;
namespace fb_configurator
{
    public partial class FormFb
    {
        private void InitializeComponentPart2()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFb));
            this.btn_configuration_dcsList_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_configuration_dcsList_to_fb.Name = "btn_configuration_dcsList_to_fb";
            this.btn_configuration_dcsList_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_dcsList_to_fb.TabIndex = 66;
            this.btn_configuration_dcsList_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_dcsList_to_fb, "Überträgt die DCS-Liste zur FB.");
            this.btn_configuration_dcsList_to_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_dcsList_to_fb.Click += new System.EventHandler(this.btn_configuration_dcsList_to_fb_Click);
            //
            // lbl_fb_user_found
            //
            this.lbl_fb_user_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_fb_user_found.Location = new System.Drawing.Point(380, 65);
            this.lbl_fb_user_found.Name = "lbl_fb_user_found";
            this.lbl_fb_user_found.Size = new System.Drawing.Size(40, 14);
            this.lbl_fb_user_found.TabIndex = 91;
            this.lbl_fb_user_found.Text = "1234";
            this.toolTips.SetToolTip(this.lbl_fb_user_found, "Stellen Sie den Nutzerlevel direkt an der Fernbedienung ein. " +
        "Standardwert ist 0:Normal, 1 bedeutet Instandhaltung, 2 bedeutetet VALVIMEX (nur Exp" +
        "erte).");
            this.lbl_fb_user_found.TextChanged += new System.EventHandler(this.configuration_fb_Validated);
            //
            // cb_transmissionPower_preset
            //
            this.cb_transmissionPower_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_transmissionPower_preset.FormattingEnabled = true;
            this.cb_transmissionPower_preset.ItemHeight = 13;
            this.cb_transmissionPower_preset.Items.AddRange(new object[] {
            "0:-23 dBm",
            "1:-6 dBm",
            "2: 0 dBm",
            "3: 4 dBm"});
            this.cb_transmissionPower_preset.Location = new System.Drawing.Point(140, 345);
            this.cb_transmissionPower_preset.Name = "cb_transmissionPower_preset";
            this.cb_transmissionPower_preset.Size = new System.Drawing.Size(142, 21);
            this.cb_transmissionPower_preset.TabIndex = 176;
            this.toolTips.SetToolTip(this.cb_transmissionPower_preset, "Wählen Sie hier die Bluetooth-Sendeleistung.");
            this.cb_transmissionPower_preset.SelectedIndexChanged += new System.EventHandler(this.cb_transmissionPower_preset_SelectedIndexChanged);
            this.cb_transmissionPower_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // cb_energyMode_preset
            //
            this.cb_energyMode_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_energyMode_preset.FormattingEnabled = true;
            this.cb_energyMode_preset.ItemHeight = 13;
            this.cb_energyMode_preset.Items.AddRange(new object[] {
            "0:manuell",
            "1:Energiesparmodus",
            "2:Höchstleistung"});
            this.cb_energyMode_preset.Location = new System.Drawing.Point(140, 40);
            this.cb_energyMode_preset.Name = "cb_energyMode_preset";
            this.cb_energyMode_preset.Size = new System.Drawing.Size(142, 21);
            this.cb_energyMode_preset.TabIndex = 88;
            this.toolTips.SetToolTip(this.cb_energyMode_preset, "Wählen Sie hier den Energiemodus.\r\nStandardwert ist 0:manuell und erlaubt manuelle" +
        "s Einstellen aller Parameter.\r\nIm Höchstleistungsmodus und Energiesparmodus werde" +
        "n einige Parameter ignoriert.");
            this.cb_energyMode_preset.SelectedIndexChanged += new System.EventHandler(this.cb_energyMode_preset_SelectedIndexChanged);
            this.cb_energyMode_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_autoDisconnect_preset
            //
            this.text_autoDisconnect_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_autoDisconnect_preset.Location = new System.Drawing.Point(140, 430);
            this.text_autoDisconnect_preset.MaxLength = 4;
            this.text_autoDisconnect_preset.Name = "text_autoDisconnect_preset";
            this.text_autoDisconnect_preset.Size = new System.Drawing.Size(40, 20);
            this.text_autoDisconnect_preset.TabIndex = 195;
            this.toolTips.SetToolTip(this.text_autoDisconnect_preset, resources.GetString("text_autoDisconnect_preset.ToolTip"));
            this.text_autoDisconnect_preset.TextChanged += new System.EventHandler(this.text_autoDisconnect_preset_TextChanged);
            //
            // text_timeout_preset
            //
            this.text_timeout_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_timeout_preset.Location = new System.Drawing.Point(140, 410);
            this.text_timeout_preset.MaxLength = 4;
            this.text_timeout_preset.Name = "text_timeout_preset";
            this.text_timeout_preset.Size = new System.Drawing.Size(40, 20);
            this.text_timeout_preset.TabIndex = 187;
            this.toolTips.SetToolTip(this.text_timeout_preset, resources.GetString("text_timeout_preset.ToolTip"));
            this.text_timeout_preset.TextChanged += new System.EventHandler(this.text_timeout_preset_TextChanged);
            //
            // btn_configuration_fb_from_fb
            //
            this.btn_configuration_fb_from_fb.Image = ((System.Drawing.Image)(resources.GetObject("btn_configuration_fb_from_fb.Image")));
            this.btn_configuration_fb_from_fb.Location = new System.Drawing.Point(491, 40);
            this.btn_configuration_fb_from_fb.Name = "btn_configuration_fb_from_fb";
            this.btn_configuration_fb_from_fb.Size = new System.Drawing.Size(150, 32);
            this.btn_configuration_fb_from_fb.TabIndex = 86;
            this.btn_configuration_fb_from_fb.Text = "Import von FB";
            this.btn_configuration_fb_from_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_fb_from_fb, "Importiert die FB-Konfiguration aus der Fernbedienung ins Projekt.");
            this.btn_configuration_fb_from_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_fb_from_fb.Click += new System.EventHandler(this.btn_configuration_fb_from_fb_Click);
            //
            // cb_battery_preset
            //
            this.cb_battery_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_battery_preset.FormattingEnabled = true;
            this.cb_battery_preset.ItemHeight = 13;
            this.cb_battery_preset.Items.AddRange(new object[] {
            "0:Alkalisch 9V (nicht ladbar)",
            "1:NiMH 9V (wiederaufladbar, Standard)",
            "2:LiIon 9V (wiederaufladbar)"});
            this.cb_battery_preset.Location = new System.Drawing.Point(140, 205);
            this.cb_battery_preset.Name = "cb_battery_preset";
            this.cb_battery_preset.Size = new System.Drawing.Size(200, 21);
            this.cb_battery_preset.TabIndex = 146;
            this.toolTips.SetToolTip(this.cb_battery_preset, "Wählen Sie hier den Batterietyp ihrer Fernbedienung.");
            this.cb_battery_preset.SelectedIndexChanged += new System.EventHandler(this.cb_battery_preset_SelectedIndexChanged);
            this.cb_battery_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_searchTime_preset
            //
            this.text_searchTime_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_searchTime_preset.Location = new System.Drawing.Point(140, 390);
            this.text_searchTime_preset.MaxLength = 3;
            this.text_searchTime_preset.Name = "text_searchTime_preset";
            this.text_searchTime_preset.Size = new System.Drawing.Size(40, 20);
            this.text_searchTime_preset.TabIndex = 182;
            this.toolTips.SetToolTip(this.text_searchTime_preset, resources.GetString("text_searchTime_preset.ToolTip"));
            this.text_searchTime_preset.TextChanged += new System.EventHandler(this.text_searchTime_preset_TextChanged);
            this.text_searchTime_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_searchInterval_preset
            //
            this.text_searchInterval_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_searchInterval_preset.Location = new System.Drawing.Point(140, 370);
            this.text_searchInterval_preset.MaxLength = 4;
            this.text_searchInterval_preset.Name = "text_searchInterval_preset";
            this.text_searchInterval_preset.Size = new System.Drawing.Size(40, 20);
            this.text_searchInterval_preset.TabIndex = 179;
            this.toolTips.SetToolTip(this.text_searchInterval_preset, resources.GetString("text_searchInterval_preset.ToolTip"));
            this.text_searchInterval_preset.TextChanged += new System.EventHandler(this.text_searchInterval_preset_TextChanged);
            this.text_searchInterval_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // cb_receptionSensitivity_preset
            //
            this.cb_receptionSensitivity_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_receptionSensitivity_preset.FormattingEnabled = true;
            this.cb_receptionSensitivity_preset.ItemHeight = 13;
            this.cb_receptionSensitivity_preset.Items.AddRange(new object[] {
            "0:-89 dBm",
            "1:-95 dBm"});
            this.cb_receptionSensitivity_preset.Location = new System.Drawing.Point(140, 325);
            this.cb_receptionSensitivity_preset.Name = "cb_receptionSensitivity_preset";
            this.cb_receptionSensitivity_preset.Size = new System.Drawing.Size(142, 21);
            this.cb_receptionSensitivity_preset.TabIndex = 168;
            this.toolTips.SetToolTip(this.cb_receptionSensitivity_preset, "Wählen Sie hier die Bluetooth-Empfangs-Empfindlichkeit.\r\nStandardwert ist -89 dBm." +
        "\r\nEine niedrige Zahl erhöht die Reichweite.");
            this.cb_receptionSensitivity_preset.SelectedIndexChanged += new System.EventHandler(this.cb_receptionSensitivity_preset_SelectedIndexChanged);
            this.cb_receptionSensitivity_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_holdOffTime_preset
            //
            this.text_holdOffTime_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_holdOffTime_preset.Location = new System.Drawing.Point(140, 275);
            this.text_holdOffTime_preset.MaxLength = 4;
            this.text_holdOffTime_preset.Name = "text_holdOffTime_preset";
            this.text_holdOffTime_preset.Size = new System.Drawing.Size(40, 20);
            this.text_holdOffTime_preset.TabIndex = 160;
            this.toolTips.SetToolTip(this.text_holdOffTime_preset, "Wählen Sie hier die Zeit, die die Off-Taste zum Ausschalten gedrückt werden muss " +
        "[0..3000ms] default=500.\r\nZulässige Werte sind 500 bis 3000 Millisekunden. Stand" +
        "ardwert ist 500.\r\n");
            this.text_holdOffTime_preset.TextChanged += new System.EventHandler(this.text_holdOffTime_preset_TextChanged);
            this.text_holdOffTime_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_holdOnTime_preset
            //
            this.text_holdOnTime_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_holdOnTime_preset.Location = new System.Drawing.Point(140, 255);
            this.text_holdOnTime_preset.MaxLength = 4;
            this.text_holdOnTime_preset.Name = "text_holdOnTime_preset";
            this.text_holdOnTime_preset.Size = new System.Drawing.Size(40, 20);
            this.text_holdOnTime_preset.TabIndex = 154;
            this.toolTips.SetToolTip(this.text_holdOnTime_preset, "Wählen Sie hier die Zeit, die die On-Taste zum Einschalten gedrückt werden muss " +
        "[0..3000ms] default=500.\r\nZulässige Werte sind 0 bis 3000 Millisekunden. Standa" +
        "rdwert ist 500.");
            this.text_holdOnTime_preset.TextChanged += new System.EventHandler(this.text_holdOnTime_preset_TextChanged);
            this.text_holdOnTime_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // cb_communication_preset
            //
            this.cb_communication_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_communication_preset.FormattingEnabled = true;
            this.cb_communication_preset.ItemHeight = 13;
            this.cb_communication_preset.Items.AddRange(new object[] {
            "0:IR: 9600 bit/s",
            "1:IRDA: 62500 Bit/s",
            "2:Bluetooth (Standard)"});
            this.cb_communication_preset.Location = new System.Drawing.Point(140, 305);
            this.cb_communication_preset.Name = "cb_communication_preset";
            this.cb_communication_preset.Size = new System.Drawing.Size(142, 21);
            this.cb_communication_preset.TabIndex = 164;
            this.toolTips.SetToolTip(this.cb_communication_preset, "Wählen Sie hier die Kommunikationsart Ihrer Fernbedienung.\r\nStandardwert ist Bluet" +
        "ooth.");
            this.cb_communication_preset.SelectedIndexChanged += new System.EventHandler(this.cb_communication_preset_SelectedIndexChanged);
            this.cb_communication_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_turnOffTime_preset
            //
            this.text_turnOffTime_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_turnOffTime_preset.Location = new System.Drawing.Point(140, 235);
            this.text_turnOffTime_preset.MaxLength = 4;
            this.text_turnOffTime_preset.Name = "text_turnOffTime_preset";
            this.text_turnOffTime_preset.Size = new System.Drawing.Size(40, 20);
            this.text_turnOffTime_preset.TabIndex = 151;
            this.toolTips.SetToolTip(this.text_turnOffTime_preset, "Wählen Sie hier die Zeit bis Ihre Fernbedienung ohne Tastendruck ausschaltet.\r\nZu" +
        "lässige Werte sind 0 für nie (Standard) und 1 bis 3600 Sekunden.");
            this.text_turnOffTime_preset.TextChanged += new System.EventHandler(this.text_turnOffTime_preset_TextChanged);
            this.text_turnOffTime_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // cb_diagnose_preset
            //
            this.cb_diagnose_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_diagnose_preset.FormattingEnabled = true;
            this.cb_diagnose_preset.ItemHeight = 13;
            this.cb_diagnose_preset.Items.AddRange(new object[] {
            "0:keine",
            "1:Diagnoseinformation"});
            this.cb_diagnose_preset.Location = new System.Drawing.Point(140, 175);
            this.cb_diagnose_preset.Name = "cb_diagnose_preset";
            this.cb_diagnose_preset.Size = new System.Drawing.Size(200, 21);
            this.cb_diagnose_preset.TabIndex = 118;
            this.toolTips.SetToolTip(this.cb_diagnose_preset, resources.GetString("cb_diagnose_preset.ToolTip"));
            this.cb_diagnose_preset.SelectedIndexChanged += new System.EventHandler(this.cb_diagnose_preset_SelectedIndexChanged);
            this.cb_diagnose_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_contrast_preset
            //
            this.text_contrast_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_contrast_preset.Location = new System.Drawing.Point(140, 155);
            this.text_contrast_preset.MaxLength = 4;
            this.text_contrast_preset.Name = "text_contrast_preset";
            this.text_contrast_preset.Size = new System.Drawing.Size(40, 20);
            this.text_contrast_preset.TabIndex = 114;
            this.toolTips.SetToolTip(this.text_contrast_preset, "Wählen Sie hier den Kontrast des Displays Ihrer Fernbedienung.\r\nZulässige Werte si" +
        "nd 0 bis 100%. Standardwert ist 50%.");
            this.text_contrast_preset.TextChanged += new System.EventHandler(this.text_contrast_preset_TextChanged);
            this.text_contrast_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_brightness_preset
            //
            this.text_brightness_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_brightness_preset.Location = new System.Drawing.Point(140, 134);
            this.text_brightness_preset.MaxLength = 4;
            this.text_brightness_preset.Name = "text_brightness_preset";
            this.text_brightness_preset.Size = new System.Drawing.Size(40, 20);
            this.text_brightness_preset.TabIndex = 111;
            this.toolTips.SetToolTip(this.text_brightness_preset, "Wählen Sie hier die Helligkeit des Displays Ihrer Fernbedienung.\r\nZulässige Werte" +
        " sind 30 bis 100%. Standardwert ist 100%.");
            this.text_brightness_preset.TextChanged += new System.EventHandler(this.text_brightness_preset_TextChanged);
            this.text_brightness_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // text_displayOffTime_preset
            //
            this.text_displayOffTime_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_displayOffTime_preset.Location = new System.Drawing.Point(140, 115);
            this.text_displayOffTime_preset.MaxLength = 4;
            this.text_displayOffTime_preset.Name = "text_displayOffTime_preset";
            this.text_displayOffTime_preset.Size = new System.Drawing.Size(40, 20);
            this.text_displayOffTime_preset.TabIndex = 107;
            this.toolTips.SetToolTip(this.text_displayOffTime_preset, "Wählen Sie hier die Zeit bis das Display Ihrer Fernbedienung ohne Tastendruck aus" +
        "schaltet.\r\nZulässige Werte sind 0 für nie (Standard) und 1 bis 3600 Sekunden.");
            this.text_displayOffTime_preset.TextChanged += new System.EventHandler(this.text_displayOffTime_preset_TextChanged);
            this.text_displayOffTime_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // cb_displayLanguage_preset
            //
            this.cb_displayLanguage_preset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_displayLanguage_preset.FormattingEnabled = true;
            this.cb_displayLanguage_preset.ItemHeight = 13;
            this.cb_displayLanguage_preset.Items.AddRange(new object[] {
            "0:de-DE",
            "1:en-GB"});
            this.cb_displayLanguage_preset.Location = new System.Drawing.Point(140, 90);
            this.cb_displayLanguage_preset.Name = "cb_displayLanguage_preset";
            this.cb_displayLanguage_preset.Size = new System.Drawing.Size(88, 21);
            this.cb_displayLanguage_preset.TabIndex = 93;
            this.toolTips.SetToolTip(this.cb_displayLanguage_preset, "Wählen Sie hier die Anzeigesprache Ihrer Fernbedienung.");
            this.cb_displayLanguage_preset.SelectedIndexChanged += new System.EventHandler(this.cb_displayLanguage_preset_SelectedIndexChanged);
            this.cb_displayLanguage_preset.Validated += new System.EventHandler(this.configuration_fb_Validated);
            //
            // check_configuration_fb
            //
            this.check_configuration_fb.AutoSize = true;
            this.check_configuration_fb.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_fb.Location = new System.Drawing.Point(455, 10);
            this.check_configuration_fb.Name = "check_configuration_fb";
            this.check_configuration_fb.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_fb.TabIndex = 83;
            this.toolTips.SetToolTip(this.check_configuration_fb, "Wählt die FB-Konfiguration für die Übertragung zur Fernbedienung aus.");
            this.check_configuration_fb.UseVisualStyleBackColor = true;
            this.check_configuration_fb.CheckedChanged += new System.EventHandler(this.check_configuration_fb_CheckedChanged);
            this.check_configuration_fb.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_fb.Leave += new System.EventHandler(this.check_Leave);
            //
            // btn_configuration_fb_to_fb
            //
            this.btn_configuration_fb_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_configuration_fb_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_configuration_fb_to_fb.Name = "btn_configuration_fb_to_fb";
            this.btn_configuration_fb_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_fb_to_fb.TabIndex = 85;
            this.btn_configuration_fb_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_fb_to_fb, "Überträgt die FB-Konfiguration zur Fernbedienung.");
            this.btn_configuration_fb_to_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_fb_to_fb.Click += new System.EventHandler(this.btn_configuration_fb_to_fb_Click);
            //
            // check_configuration_bt
            //
            this.check_configuration_bt.AutoSize = true;
            this.check_configuration_bt.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_bt.Location = new System.Drawing.Point(455, 10);
            this.check_configuration_bt.Name = "check_configuration_bt";
            this.check_configuration_bt.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_bt.TabIndex = 63;
            this.toolTips.SetToolTip(this.check_configuration_bt, "Wählt die Parameter für die Übertragung zur FB aus.");
            this.check_configuration_bt.UseVisualStyleBackColor = true;
            this.check_configuration_bt.CheckedChanged += new System.EventHandler(this.check_configuration_bt_CheckedChanged);
            this.check_configuration_bt.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_bt.Leave += new System.EventHandler(this.check_Leave);
            //
            // btn_configuration_bt_to_fb
            //
            this.btn_configuration_bt_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_configuration_bt_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_configuration_bt_to_fb.Name = "btn_configuration_bt_to_fb";
            this.btn_configuration_bt_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_bt_to_fb.TabIndex = 66;
            this.btn_configuration_bt_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_bt_to_fb, "Überträgt die ausgewählten Parameter zur FB.");
            this.btn_configuration_bt_to_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_bt_to_fb.Click += new System.EventHandler(this.btn_configuration_bt_to_fb_Click);
            //
            // check_configuration_vcom
            //
            this.check_configuration_vcom.AutoSize = true;
            this.check_configuration_vcom.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_vcom.Location = new System.Drawing.Point(455, 10);
            this.check_configuration_vcom.Name = "check_configuration_vcom";
            this.check_configuration_vcom.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_vcom.TabIndex = 43;
            this.toolTips.SetToolTip(this.check_configuration_vcom, "Wählt die Parameter für die Übertragung zur FB aus.");
            this.check_configuration_vcom.UseVisualStyleBackColor = true;
            this.check_configuration_vcom.CheckedChanged += new System.EventHandler(this.check_configuration_vcom_CheckedChanged);
            this.check_configuration_vcom.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_vcom.Leave += new System.EventHandler(this.check_Leave);
            //
            // btn_configuration_vcom_to_fb
            //
            this.btn_configuration_vcom_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_configuration_vcom_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_configuration_vcom_to_fb.Name = "btn_configuration_vcom_to_fb";
            this.btn_configuration_vcom_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_vcom_to_fb.TabIndex = 45;
            this.btn_configuration_vcom_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_vcom_to_fb, "Überträgt die ausgewählten Parameter zur FB.");
            this.btn_configuration_vcom_to_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_vcom_to_fb.Click += new System.EventHandler(this.btn_configuration_vcom_to_fb_Click);
            //
            // check_configuration_fbId
            //
            this.check_configuration_fbId.AutoSize = true;
            this.check_configuration_fbId.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_fbId.Location = new System.Drawing.Point(455, 10);
            this.check_configuration_fbId.Name = "check_configuration_fbId";
            this.check_configuration_fbId.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_fbId.TabIndex = 23;
            this.toolTips.SetToolTip(this.check_configuration_fbId, "Wählt die FB-UUID, also die Basis-UUID und Fernbedienungsnummer, für die Übertrag" +
        "ung zur Fernbedienung aus.");
            this.check_configuration_fbId.UseVisualStyleBackColor = true;
            this.check_configuration_fbId.CheckedChanged += new System.EventHandler(this.check_configuration_fbId_CheckedChanged);
            this.check_configuration_fbId.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_fbId.Leave += new System.EventHandler(this.check_Leave);
            //
            // btn_configuration_fbId_to_fb
            //
            this.btn_configuration_fbId_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_configuration_fbId_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_configuration_fbId_to_fb.Name = "btn_configuration_fbId_to_fb";
            this.btn_configuration_fbId_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_fbId_to_fb.TabIndex = 32;
            this.btn_configuration_fbId_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_fbId_to_fb, "Überträgt die FB-UUID, also die Basis-UUID und Fernbedienungsnummer zur Fernbedie" +
        "nung.");
            this.btn_configuration_fbId_to_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_fbId_to_fb.Click += new System.EventHandler(this.btn_configuration_fbId_to_fb_Click);
            //
            // btn_service_product_from_fb
            //
            this.btn_service_product_from_fb.Image = ((System.Drawing.Image)(resources.GetObject("btn_service_product_from_fb.Image")));
            this.btn_service_product_from_fb.Location = new System.Drawing.Point(540, 57);
            this.btn_service_product_from_fb.Name = "btn_service_product_from_fb";
            this.btn_service_product_from_fb.Size = new System.Drawing.Size(122, 32);
            this.btn_service_product_from_fb.TabIndex = 251;
            this.btn_service_product_from_fb.Text = "Import von FB";
            this.btn_service_product_from_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_product_from_fb, "Importiert die Produktinformationen aus der Fernbedienung ins Projekt.");
            this.btn_service_product_from_fb.UseVisualStyleBackColor = true;
            this.btn_service_product_from_fb.Click += new System.EventHandler(this.btn_service_product_from_fb_Click);
            //
            // btn_service_product_to_fb
            //
            this.btn_service_product_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_service_product_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_service_product_to_fb.Name = "btn_service_product_to_fb";
            this.btn_service_product_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_service_product_to_fb.TabIndex = 250;
            this.btn_service_product_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_product_to_fb, "Überträgt die Produktinformation zur FB.");
            this.btn_service_product_to_fb.UseVisualStyleBackColor = true;
            this.btn_service_product_to_fb.Click += new System.EventHandler(this.btn_service_product_to_fb_Click);
            //
            // btn_FbFirmware_open
            //
            this.btn_FbFirmware_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_FbFirmware_open.Image = global::fb_configurator.Properties.Resources.folder_open_icon_24;
            this.btn_FbFirmware_open.Location = new System.Drawing.Point(476, 33);
            this.btn_FbFirmware_open.Name = "btn_FbFirmware_open";
            this.btn_FbFirmware_open.Size = new System.Drawing.Size(32, 32);
            this.btn_FbFirmware_open.TabIndex = 191;
            this.toolTips.SetToolTip(this.btn_FbFirmware_open, "Wählt die Firmware-Datei aus.");
            this.btn_FbFirmware_open.UseVisualStyleBackColor = true;
            this.btn_FbFirmware_open.Click += new System.EventHandler(this.btn_FbFirmware_open_Click);
            //
            // btn_service_FbFirmware_to_fb
            //
            this.btn_service_FbFirmware_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_service_FbFirmware_to_fb.Location = new System.Drawing.Point(476, 0);
            this.btn_service_FbFirmware_to_fb.Name = "btn_service_FbFirmware_to_fb";
            this.btn_service_FbFirmware_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_service_FbFirmware_to_fb.TabIndex = 187;
            this.btn_service_FbFirmware_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_FbFirmware_to_fb, "Überträgt die FB-Firmware zur FB.");
            this.btn_service_FbFirmware_to_fb.UseVisualStyleBackColor = true;
            this.btn_service_FbFirmware_to_fb.Click += new System.EventHandler(this.btn_service_FbFirmware_to_fb_Click);
            //
            // btn_service_display_check
            //
            this.btn_service_display_check.Image = global::fb_configurator.Properties.Resources.monitor_icon_24;
            this.btn_service_display_check.Location = new System.Drawing.Point(365, 0);
            this.btn_service_display_check.Name = "btn_service_display_check";
            this.btn_service_display_check.Size = new System.Drawing.Size(144, 32);
            this.btn_service_display_check.TabIndex = 174;
            this.btn_service_display_check.Text = "Display testen";
            this.btn_service_display_check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_display_check, "Startet die Prüfung des Displays.");
            this.btn_service_display_check.UseVisualStyleBackColor = true;
            this.btn_service_display_check.Click += new System.EventHandler(this.btn_service_display_check_Click);
            //
            // btn_service_key_check
            //
            this.btn_service_key_check.Image = global::fb_configurator.Properties.Resources.page_layout_icon_24;
            this.btn_service_key_check.Location = new System.Drawing.Point(215, 0);
            this.btn_service_key_check.Name = "btn_service_key_check";
            this.btn_service_key_check.Size = new System.Drawing.Size(144, 32);
            this.btn_service_key_check.TabIndex = 173;
            this.btn_service_key_check.Text = "Tastatur testen";
            this.btn_service_key_check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_key_check, "Startet die Prüfung der Tastatur.");
            this.btn_service_key_check.UseVisualStyleBackColor = true;
            this.btn_service_key_check.Click += new System.EventHandler(this.btn_service_key_check_Click);
            //
            // btn_service_fb_check
            //
            this.btn_service_fb_check.Image = global::fb_configurator.Properties.Resources.import_icon_24;
            this.btn_service_fb_check.Location = new System.Drawing.Point(362, 0);
            this.btn_service_fb_check.Name = "btn_service_fb_check";
            this.btn_service_fb_check.Size = new System.Drawing.Size(144, 32);
            this.btn_service_fb_check.TabIndex = 144;
            this.btn_service_fb_check.Text = "Test starten";
            this.btn_service_fb_check.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_service_fb_check, "Startet die Prüfung der Fernbedienung.");
            this.btn_service_fb_check.UseVisualStyleBackColor = true;
            this.btn_service_fb_check.Click += new System.EventHandler(this.btn_service_fb_check_Click);
            //
            // btn_connect_dcs
            //
            this.btn_connect_dcs.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_connect_dcs.Enabled = false;
            this.btn_connect_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_connect_dcs.Image")));
            this.btn_connect_dcs.Location = new System.Drawing.Point(99, 9);
            this.btn_connect_dcs.Name = "btn_connect_dcs";
            this.btn_connect_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_connect_dcs.TabIndex = 118;
            this.toolTips.SetToolTip(this.btn_connect_dcs, "Mit DataComStick verbinden");
            this.btn_connect_dcs.UseVisualStyleBackColor = true;
            this.btn_connect_dcs.Click += new System.EventHandler(this.btn_connect_dcs_Click);
            this.btn_connect_dcs.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_connect_dcs.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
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
            // rtb_dcsList
            //
            this.rtb_dcsList.Location = new System.Drawing.Point(14, 17);
            this.rtb_dcsList.Name = "rtb_dcsList";
            this.rtb_dcsList.Size = new System.Drawing.Size(277, 410);
            this.rtb_dcsList.TabIndex = 152;
            this.rtb_dcsList.Text = "b2067b80ea7511e4a1be DCS 123";
            this.toolTips.SetToolTip(this.rtb_dcsList, "Wählen Sie hier DCS-UUIDs, die sie löschen möchten.");
            this.rtb_dcsList.SelectionChanged += new System.EventHandler(this.rtb_dcsList_SelectionChanged);
            this.rtb_dcsList.TextChanged += new System.EventHandler(this.rtb_dcsList_TextChanged);
            this.rtb_dcsList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtb_dcsList_KeyUp);
            this.rtb_dcsList.Validated += new System.EventHandler(this.dcsList_Validated);
            //
            // btn_dcsList_chg
            //
            this.btn_dcsList_chg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_dcsList_chg.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_dcsList_chg.Image = global::fb_configurator.Properties.Resources.checkmark_icon_24;
            this.btn_dcsList_chg.Location = new System.Drawing.Point(45, 13);
            this.btn_dcsList_chg.Name = "btn_dcsList_chg";
            this.btn_dcsList_chg.Size = new System.Drawing.Size(32, 32);
            this.btn_dcsList_chg.TabIndex = 128;
            this.toolTips.SetToolTip(this.btn_dcsList_chg, "Eintrag ändern");
            this.btn_dcsList_chg.UseVisualStyleBackColor = true;
            this.btn_dcsList_chg.Click += new System.EventHandler(this.btn_dcsList_chg_Click);
            //
            // btn_dcsList_del
            //
            this.btn_dcsList_del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_dcsList_del.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_dcsList_del.Image = global::fb_configurator.Properties.Resources.trash_icon_24;
            this.btn_dcsList_del.Location = new System.Drawing.Point(83, 13);
            this.btn_dcsList_del.Name = "btn_dcsList_del";
            this.btn_dcsList_del.Size = new System.Drawing.Size(32, 32);
            this.btn_dcsList_del.TabIndex = 129;
            this.toolTips.SetToolTip(this.btn_dcsList_del, "Eintrag löschen");
            this.btn_dcsList_del.UseVisualStyleBackColor = true;
            this.btn_dcsList_del.Click += new System.EventHandler(this.btn_dcsList_del_Click);
            //
            // btn_dcsList_add
            //
            this.btn_dcsList_add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_dcsList_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_dcsList_add.Image = global::fb_configurator.Properties.Resources.sq_plus_icon_invers;
            this.btn_dcsList_add.Location = new System.Drawing.Point(8, 13);
            this.btn_dcsList_add.Name = "btn_dcsList_add";
            this.btn_dcsList_add.Size = new System.Drawing.Size(32, 32);
            this.btn_dcsList_add.TabIndex = 127;
            this.toolTips.SetToolTip(this.btn_dcsList_add, "Eintrag hinzufügen");
            this.btn_dcsList_add.UseVisualStyleBackColor = true;
            this.btn_dcsList_add.Click += new System.EventHandler(this.btn_dcsList_add_Click);
            //
            // tabControl_form
            //
            this.tabControl_form.Controls.Add(this.tab_project);
            this.tabControl_form.Controls.Add(this.tab_fbList);
            this.tabControl_form.Controls.Add(this.tab_dcsList);
            this.tabControl_form.Controls.Add(this.tab_configuration);
            this.tabControl_form.Controls.Add(this.tab_service);
            this.tabControl_form.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_form.Enabled = false;
            this.errorProviderFb.SetIconAlignment(this.tabControl_form, System.Windows.Forms.ErrorIconAlignment.TopLeft);
            this.tabControl_form.ItemSize = new System.Drawing.Size(80, 18);
            this.tabControl_form.Location = new System.Drawing.Point(0, 0);
            this.tabControl_form.MinimumSize = new System.Drawing.Size(600, 390);
            this.tabControl_form.Multiline = true;
            this.tabControl_form.Name = "tabControl_form";
            this.tabControl_form.SelectedIndex = 0;
            this.tabControl_form.Size = new System.Drawing.Size(812, 480);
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
            this.tab_project.Size = new System.Drawing.Size(804, 454);
            this.tab_project.TabIndex = 5;
            this.tab_project.Text = "Projekt";
            this.tab_project.UseVisualStyleBackColor = true;
            this.tab_project.Click += new System.EventHandler(this.panel_Click);
            //
            // ddp_project_uuid
            //
            this.ddp_project_uuid.AutoCollapseDelay = -1;
            this.ddp_project_uuid.Controls.Add(this.lbl_project_uuid_help2);
            this.ddp_project_uuid.Controls.Add(this.lbl_project_uuid_help1);
            this.ddp_project_uuid.Controls.Add(this.text_project_uuid10);
            this.ddp_project_uuid.Controls.Add(this.panel_project_uuid_header);
            this.ddp_project_uuid.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_project_uuid.EnableHeaderMenu = false;
            this.ddp_project_uuid.ExpandAnimationSpeed = fb_altadex.AnimationSpeed.Normal;
            this.ddp_project_uuid.Expanded = true;
            this.ddp_project_uuid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_project_uuid.HeaderHeight = 36;
            this.ddp_project_uuid.HeaderIconNormal = null;
            this.ddp_project_uuid.HeaderIconOver = null;
            this.ddp_project_uuid.HeaderText = "Basis-UUID";
            this.ddp_project_uuid.HomeLocation = new System.Drawing.Point(3, 200);
            this.ddp_project_uuid.HotTrackStyle = fb_altadex.HotTrackStyle.BolderText;
            this.ddp_project_uuid.Location = new System.Drawing.Point(3, 200);
            this.ddp_project_uuid.ManageControls = false;
            this.ddp_project_uuid.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_project_uuid.Moveable = false;
            this.ddp_project_uuid.Name = "ddp_project_uuid";
            this.ddp_project_uuid.Resizeable = true;
            this.ddp_project_uuid.RoundedCorners = true;
            this.ddp_project_uuid.Size = new System.Drawing.Size(798, 235);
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
            // text_project_uuid10
            //
            this.text_project_uuid10.Location = new System.Drawing.Point(142, 77);
            this.text_project_uuid10.MaxLength = 10;
            this.text_project_uuid10.Name = "text_project_uuid10";
            this.text_project_uuid10.Size = new System.Drawing.Size(91, 20);
            this.text_project_uuid10.TabIndex = 24;
            this.text_project_uuid10.Text = "LjUrEmoteM";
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
            this.panel_project.Controls.Add(this.lbl_project_valvimex_order_number);
            this.panel_project.Controls.Add(this.text_project_valvimex_order_number);
            this.panel_project.Controls.Add(this.lbl_project_name);
            this.panel_project.Controls.Add(this.lbl_project_language);
            this.panel_project.Controls.Add(this.text_project_name);
            this.panel_project.Controls.Add(this.cb_project_language);
            this.panel_project.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_project.Location = new System.Drawing.Point(3, 3);
            this.panel_project.Name = "panel_project";
            this.panel_project.Size = new System.Drawing.Size(798, 197);
            this.panel_project.TabIndex = 1;
            this.panel_project.Click += new System.EventHandler(this.panel_Click);
            //
            // lbl_project_loglines
            //
            this.lbl_project_loglines.AutoSize = true;
            this.lbl_project_loglines.Location = new System.Drawing.Point(567, 65);
            this.lbl_project_loglines.Name = "lbl_project_loglines";
            this.lbl_project_loglines.Size = new System.Drawing.Size(61, 13);
            this.lbl_project_loglines.TabIndex = 17;
            this.lbl_project_loglines.Text = "max. Zeilen";
            //
            // text_project_loglines
            //
            this.text_project_loglines.Location = new System.Drawing.Point(644, 62);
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
            this.check_project_with_log.Location = new System.Drawing.Point(544, 39);
            this.check_project_with_log.Name = "check_project_with_log";
            this.check_project_with_log.Size = new System.Drawing.Size(200, 17);
            this.check_project_with_log.TabIndex = 16;
            this.check_project_with_log.Text = "Protokollbereich im Projekt speichern";
            this.check_project_with_log.UseVisualStyleBackColor = true;
            this.check_project_with_log.CheckedChanged += new System.EventHandler(this.check_project_with_log_CheckedChanged);
            this.check_project_with_log.Enter += new System.EventHandler(this.check_Enter);
            this.check_project_with_log.Leave += new System.EventHandler(this.check_Leave);
            //
            // check_project_autosave
            //
            this.check_project_autosave.AutoSize = true;
            this.check_project_autosave.Checked = true;
            this.check_project_autosave.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_project_autosave.Location = new System.Drawing.Point(544, 16);
            this.check_project_autosave.Name = "check_project_autosave";
            this.check_project_autosave.Size = new System.Drawing.Size(168, 17);
            this.check_project_autosave.TabIndex = 15;
            this.check_project_autosave.Text = "Projekt automatisch speichern";
            this.check_project_autosave.UseVisualStyleBackColor = true;
            this.check_project_autosave.CheckedChanged += new System.EventHandler(this.check_project_autosave_CheckedChanged);
            this.check_project_autosave.Enter += new System.EventHandler(this.check_Enter);
            this.check_project_autosave.Leave += new System.EventHandler(this.check_Leave);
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
            // lbl_project_valvimex_order_number
            //
            this.lbl_project_valvimex_order_number.AutoSize = true;
            this.lbl_project_valvimex_order_number.Location = new System.Drawing.Point(20, 47);
            this.lbl_project_valvimex_order_number.Name = "lbl_project_valvimex_order_number";
            this.lbl_project_valvimex_order_number.Size = new System.Drawing.Size(105, 13);
            this.lbl_project_valvimex_order_number.TabIndex = 3;
            this.lbl_project_valvimex_order_number.Text = "VALVIMEX-Auftragsnummer";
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
            // tab_fbList
            //
            this.tab_fbList.AutoScroll = true;
            this.tab_fbList.Controls.Add(this.panel_fbList);
            this.tab_fbList.Location = new System.Drawing.Point(4, 22);
            this.tab_fbList.Name = "tab_fbList";
            this.tab_fbList.Padding = new System.Windows.Forms.Padding(3);
            this.tab_fbList.Size = new System.Drawing.Size(804, 454);
            this.tab_fbList.TabIndex = 7;
            this.tab_fbList.Text = "Geräte";
            this.tab_fbList.UseVisualStyleBackColor = true;
            this.tab_fbList.Click += new System.EventHandler(this.panel_Click);
            //
            // panel_fbList
            //
            this.panel_fbList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.panel_fbList.Controls.Add(this.btn_fbList_import);
            this.panel_fbList.Controls.Add(this.rtb_fbList);
            this.panel_fbList.Controls.Add(this.btn_fbList_delete_rows);
            this.panel_fbList.Controls.Add(this.btn_fbList_print);
            this.panel_fbList.Controls.Add(this.btn_fbList_export);
            this.panel_fbList.Controls.Add(this.lbl_fbList_help);
            this.panel_fbList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_fbList.Location = new System.Drawing.Point(3, 3);
            this.panel_fbList.Name = "panel_fbList";
            this.panel_fbList.Size = new System.Drawing.Size(798, 438);
            this.panel_fbList.TabIndex = 1;
            this.panel_fbList.Click += new System.EventHandler(this.panel_Click);
            //
            // lbl_fbList_help
            //
            this.lbl_fbList_help.Location = new System.Drawing.Point(315, 192);
            this.lbl_fbList_help.Name = "lbl_fbList_help";
            this.lbl_fbList_help.Size = new System.Drawing.Size(290, 150);
            this.lbl_fbList_help.TabIndex = 60;
            //
            // tab_dcsList
            //
            this.tab_dcsList.AutoScroll = true;
            this.tab_dcsList.Controls.Add(this.panel_dcsList);
            this.tab_dcsList.Location = new System.Drawing.Point(4, 22);
            this.tab_dcsList.Name = "tab_dcsList";
            this.tab_dcsList.Padding = new System.Windows.Forms.Padding(3);
            this.tab_dcsList.Size = new System.Drawing.Size(804, 454);
            this.tab_dcsList.TabIndex = 6;
            this.tab_dcsList.Text = "DCS-Liste";
            this.tab_dcsList.UseVisualStyleBackColor = true;
            this.tab_dcsList.Click += new System.EventHandler(this.panel_Click);
            //
            // panel_dcsList
            //
            this.panel_dcsList.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_dcsList.Controls.Add(this.gb_dcsList_edit);
            this.panel_dcsList.Controls.Add(this.rtb_dcsList);
            this.panel_dcsList.Controls.Add(this.btn_dcsList_from_fb);
            this.panel_dcsList.Controls.Add(this.lbl_dcsList_uuid);
            this.panel_dcsList.Controls.Add(this.text_dcsList);
            this.panel_dcsList.Controls.Add(this.lbl_dcsList_uuid_help2);
            this.panel_dcsList.Controls.Add(this.btn_dcsList_print);
            this.panel_dcsList.Controls.Add(this.btn_dcsList_export);
            this.panel_dcsList.Controls.Add(this.btn_dcsList_import);
            this.panel_dcsList.Controls.Add(this.lbl_dcsList_uuid_help1);
            this.panel_dcsList.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_dcsList.Location = new System.Drawing.Point(3, 3);
            this.panel_dcsList.Name = "panel_dcsList";
            this.panel_dcsList.Size = new System.Drawing.Size(798, 438);
            this.panel_dcsList.TabIndex = 1;
            this.panel_dcsList.Click += new System.EventHandler(this.panel_Click);
            //
            // gb_dcsList_edit
            //
            this.gb_dcsList_edit.Controls.Add(this.btn_dcsList_chg);
            this.gb_dcsList_edit.Controls.Add(this.btn_dcsList_del);
            this.gb_dcsList_edit.Controls.Add(this.btn_dcsList_add);
            this.gb_dcsList_edit.Location = new System.Drawing.Point(365, 203);
            this.gb_dcsList_edit.Name = "gb_dcsList_edit";
            this.gb_dcsList_edit.Size = new System.Drawing.Size(123, 52);
            this.gb_dcsList_edit.TabIndex = 153;
            this.gb_dcsList_edit.TabStop = false;
            //
            // lbl_dcsList_uuid
            //
            this.lbl_dcsList_uuid.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_dcsList_uuid.Location = new System.Drawing.Point(312, 152);
            this.lbl_dcsList_uuid.Name = "lbl_dcsList_uuid";
            this.lbl_dcsList_uuid.Size = new System.Drawing.Size(173, 16);
            this.lbl_dcsList_uuid.TabIndex = 151;
            //
            // lbl_dcsList_uuid_help2
            //
            this.lbl_dcsList_uuid_help2.Location = new System.Drawing.Point(297, 274);
            this.lbl_dcsList_uuid_help2.Name = "lbl_dcsList_uuid_help2";
            this.lbl_dcsList_uuid_help2.Size = new System.Drawing.Size(268, 153);
            this.lbl_dcsList_uuid_help2.TabIndex = 128;
            this.lbl_dcsList_uuid_help2.Text = resources.GetString("lbl_dcsList_uuid_help2.Text");
            //
            // lbl_dcsList_uuid_help1
            //
            this.lbl_dcsList_uuid_help1.Location = new System.Drawing.Point(297, 17);
            this.lbl_dcsList_uuid_help1.Name = "lbl_dcsList_uuid_help1";
            this.lbl_dcsList_uuid_help1.Size = new System.Drawing.Size(141, 126);
            this.lbl_dcsList_uuid_help1.TabIndex = 110;
            this.lbl_dcsList_uuid_help1.Text = "Die DCS-Liste darf nur von Experten geändert werden. Die angegebenen DCS und ihre " +
    "Fahrzeuge können mit den Mobilgeräten und Fernbedienungen des Projekts per Blueto" +
    "oth kommunizieren.";
            //
            // tab_configuration
            //
            this.tab_configuration.AutoScroll = true;
            this.tab_configuration.Controls.Add(this.ddp_configuration_dcsList);
            this.tab_configuration.Controls.Add(this.ddp_configuration_fb);
            this.tab_configuration.Controls.Add(this.ddp_configuration_bt);
            this.tab_configuration.Controls.Add(this.ddp_configuration_vcom);
            this.tab_configuration.Controls.Add(this.ddp_configuration_fbId);
            this.tab_configuration.Controls.Add(this.panel_configuration);
            this.tab_configuration.Location = new System.Drawing.Point(4, 22);
            this.tab_configuration.Name = "tab_configuration";
            this.tab_configuration.Padding = new System.Windows.Forms.Padding(3);
            this.tab_configuration.Size = new System.Drawing.Size(804, 454);
            this.tab_configuration.TabIndex = 8;
            this.tab_configuration.Text = "Konfiguration";
            this.tab_configuration.UseVisualStyleBackColor = true;
            this.tab_configuration.Click += new System.EventHandler(this.panel_Click);
            //
            // ddp_configuration_dcsList
            //
            this.ddp_configuration_dcsList.AutoCollapseDelay = -1;
            this.ddp_configuration_dcsList.Controls.Add(this.btn_configuration_dcsList_from_fb);
            this.ddp_configuration_dcsList.Controls.Add(this.rtb_dcsList_found);
            this.ddp_configuration_dcsList.Controls.Add(this.rtb_dcsList_preset);
            this.ddp_configuration_dcsList.Controls.Add(this.lbl_configuration_dcsList_help1);
            this.ddp_configuration_dcsList.Controls.Add(this.panel_configuration_dcsList_header);
            this.ddp_configuration_dcsList.Dock = System.Windows.Forms.DockStyle.Top;
            this.ddp_configuration_dcsList.EnableHeaderMenu = false;
            this.ddp_configuration_dcsList.ExpandAnimationSpeed = fb_altadex.AnimationSpeed.Normal;
            this.ddp_configuration_dcsList.Expanded = true;
            this.ddp_configuration_dcsList.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddp_configuration_dcsList.HeaderHeight = 36;
            this.ddp_configuration_dcsList.HeaderIconNormal = null;
            this.ddp_configuration_dcsList.HeaderIconOver = null;
            this.ddp_configuration_dcsList.HeaderText = "DCS-Liste";
            this.ddp_configuration_dcsList.HomeLocation = new System.Drawing.Point(3, 1101);
            this.ddp_configuration_dcsList.HotTrackStyle = fb_altadex.HotTrackStyle.BolderText;
            this.ddp_configuration_dcsList.Location = new System.Drawing.Point(3, 1101);
            this.ddp_configuration_dcsList.ManageControls = false;
            this.ddp_configuration_dcsList.MinSize = new System.Drawing.Size(0, 0);
            this.ddp_configuration_dcsList.Moveable = false;
            this.ddp_configuration_dcsList.Name = "ddp_configuration_dcsList";
            this.ddp_configuration_dcsList.Resizeable = true;
            this.ddp_configuration_dcsList.RoundedCorners = true;
            this.ddp_configuration_dcsList.Size = new System.Drawing.Size(781, 520);
            this.ddp_configuration_dcsList.TabIndex = 181;
            this.ddp_configuration_dcsList.Click += new System.EventHandler(this.panel_Click);
            //
            // rtb_dcsList_found
            //
            this.rtb_dcsList_found.ForeColor = System.Drawing.SystemColors.WindowText;
            this.rtb_dcsList_found.Location = new System.Drawing.Point(384, 90);
            this.rtb_dcsList_found.Name = "rtb_dcsList_found";
            this.rtb_dcsList_found.Size = new System.Drawing.Size(211, 379);
            this.rtb_dcsList_found.TabIndex = 77;
            this.rtb_dcsList_found.Text = "b2067b80ea7511e4a1be DCS 123";
            this.rtb_dcsList_found.TextChanged += new System.EventHandler(this.configuration_dcsList_Validated);
            //
            // rtb_dcsList_preset
            //
            this.rtb_dcsList_preset.Location = new System.Drawing.Point(132, 90);
            this.rtb_dcsList_preset.Name = "rtb_dcsList_preset";
            this.rtb_dcsList_preset.Size = new System.Drawing.Size(225, 379);
            this.rtb_dcsList_preset.TabIndex = 76;
            this.rtb_dcsList_preset.Text = "";
            this.rtb_dcsList_preset.TextChanged += new System.EventHandler(this.configuration_dcsList_Validated);
            //
            // lbl_configuration_dcsList_help1
            //
            this.lbl_configuration_dcsList_help1.Location = new System.Drawing.Point(3, 484);
            this.lbl_configuration_dcsList_help1.Name = "lbl_configuration_dcsList_help1";
            this.lbl_configuration_dcsList_help1.Size = new System.Drawing.Size(635, 32);
            this.lbl_configuration_dcsList_help1.TabIndex = 78;
            this.lbl_configuration_dcsList_help1.Text = "Die DCS-Liste kann von Experten für das Projekt geändert werden.";
            //
            // panel_configuration_dcsList_header
            //
            this.panel_configuration_dcsList_header.Controls.Add(this.check_configuration_dcsList);
            this.panel_configuration_dcsList_header.Controls.Add(this.lbl_configuration_dcsList_found);
            this.panel_configuration_dcsList_header.Controls.Add(this.lbl_configuration_dcsList_preset);
            this.panel_configuration_dcsList_header.Controls.Add(this.btn_configuration_dcsList_to_fb);
            this.panel_configuration_dcsList_header.Location = new System.Drawing.Point(132, 2);
            this.panel_configuration_dcsList_header.Name = "panel_configuration_dcsList_header";
            this.panel_configuration_dcsList_header.Size = new System.Drawing.Size(509, 32);
            this.panel_configuration_dcsList_header.TabIndex = 61;
            //
            // lbl_configuration_dcsList_found
            //
            this.lbl_configuration_dcsList_found.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_dcsList_found.Location = new System.Drawing.Point(250, 10);
            this.lbl_configuration_dcsList_found.Name = "lbl_configuration_dcsList_found";
            this.lbl_configuration_dcsList_found.Size = new System.Drawing.Size(197, 14);
            this.lbl_configuration_dcsList_found.TabIndex = 64;
            //
            // lbl_configuration_dcsList_preset
            //
            this.lbl_configuration_dcsList_preset.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lbl_configuration_dcsList_preset.Location = new System.Drawing.Point(7, 10);
            this.lbl_configuration_dcsList_preset.Name = "lbl_configuration_dcsList_preset";
        }
    }
}
