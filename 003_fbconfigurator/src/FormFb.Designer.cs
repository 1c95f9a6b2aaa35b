using fb_altadex = altadex;
namespace fb_configurator
{
    public partial class FormFb : System.Windows.Forms.Form
    {
        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFb));
            this.panel_head = new System.Windows.Forms.Panel();
            this.btn_extended_check_open = new System.Windows.Forms.Button();
            this.gb_fb_number = new System.Windows.Forms.GroupBox();
            this.btn_fb_number_preset_dec = new System.Windows.Forms.Button();
            this.text_fb_number_preset = new System.Windows.Forms.TextBox();
            this.btn_fb_number_preset_inc = new System.Windows.Forms.Button();
            this.btn_to_fb = new System.Windows.Forms.Button();
            this.btn_expand_all = new System.Windows.Forms.Button();
            this.menuStrip_form = new System.Windows.Forms.MenuStrip();
            this.menu_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_new_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_open_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save_project_as = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_project_from_fb = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_last_opened = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_options_project = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_fbList = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_dcsList = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_close = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_user = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_login = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_change_password = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_edit_users = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_rights = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_extra = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_language = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_en_gb = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_de_de = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_extension = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_help_group = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_info = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_project_options = new System.Windows.Forms.Button();
            this.gb_vcom_port = new System.Windows.Forms.GroupBox();
            this.cb_vcom_port = new System.Windows.Forms.ComboBox();
            this.btn_open_project = new System.Windows.Forms.Button();
            this.btn_connect = new System.Windows.Forms.Button();
            this.btn_save_project = new System.Windows.Forms.Button();
            this.btn_new_project = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pb_status = new System.Windows.Forms.ToolStripProgressBar();
            this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_tooltip = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_connect_tiny = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_connect_icon = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_connected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.btn_dcsList_import = new System.Windows.Forms.Button();
            this.btn_dcsList_export = new System.Windows.Forms.Button();
            this.btn_dcsList_print = new System.Windows.Forms.Button();
            this.text_dcsList = new System.Windows.Forms.TextBox();
            this.btn_fbList_export = new System.Windows.Forms.Button();
            this.btn_fbList_print = new System.Windows.Forms.Button();
            this.btn_fbList_delete_rows = new System.Windows.Forms.Button();
            this.rtb_fbList = new System.Windows.Forms.RichTextBox();
            this.btn_fbList_import = new System.Windows.Forms.Button();
            this.cb_project_language = new System.Windows.Forms.ComboBox();
            this.text_project_model_number_vehiclecontrol = new System.Windows.Forms.TextBox();
            this.btn_dcsList_from_fb = new System.Windows.Forms.Button();
            this.btn_configuration_dcsList_from_fb = new System.Windows.Forms.Button();
            this.check_configuration_dcsList = new System.Windows.Forms.CheckBox();
            this.btn_configuration_dcsList_to_fb = new System.Windows.Forms.Button();
            this.lbl_fb_user_found = new System.Windows.Forms.Label();
            this.cb_transmissionPower_preset = new System.Windows.Forms.ComboBox();
            this.cb_energyMode_preset = new System.Windows.Forms.ComboBox();
            this.text_autoDisconnect_preset = new System.Windows.Forms.TextBox();
            this.text_timeout_preset = new System.Windows.Forms.TextBox();
            this.btn_configuration_fb_from_fb = new System.Windows.Forms.Button();
            this.cb_battery_preset = new System.Windows.Forms.ComboBox();
            this.text_searchTime_preset = new System.Windows.Forms.TextBox();
            this.text_searchInterval_preset = new System.Windows.Forms.TextBox();
            this.cb_receptionSensitivity_preset = new System.Windows.Forms.ComboBox();
            this.text_holdOffTime_preset = new System.Windows.Forms.TextBox();
            this.text_holdOnTime_preset = new System.Windows.Forms.TextBox();
            this.cb_communication_preset = new System.Windows.Forms.ComboBox();
            this.text_turnOffTime_preset = new System.Windows.Forms.TextBox();
            this.cb_diagnose_preset = new System.Windows.Forms.ComboBox();
            this.text_contrast_preset = new System.Windows.Forms.TextBox();
            this.text_brightness_preset = new System.Windows.Forms.TextBox();
            this.text_displayOffTime_preset = new System.Windows.Forms.TextBox();
            this.cb_displayLanguage_preset = new System.Windows.Forms.ComboBox();
            this.check_configuration_fb = new System.Windows.Forms.CheckBox();
            this.btn_configuration_fb_to_fb = new System.Windows.Forms.Button();
            this.check_configuration_bt = new System.Windows.Forms.CheckBox();
            this.btn_configuration_bt_to_fb = new System.Windows.Forms.Button();
            this.check_configuration_vcom = new System.Windows.Forms.CheckBox();
            this.btn_configuration_vcom_to_fb = new System.Windows.Forms.Button();
            this.check_configuration_fbId = new System.Windows.Forms.CheckBox();
            this.btn_configuration_fbId_to_fb = new System.Windows.Forms.Button();
            this.btn_service_product_from_fb = new System.Windows.Forms.Button();
            this.btn_service_product_to_fb = new System.Windows.Forms.Button();
            this.btn_FbFirmware_open = new System.Windows.Forms.Button();
            this.btn_service_FbFirmware_to_fb = new System.Windows.Forms.Button();
            this.btn_service_display_check = new System.Windows.Forms.Button();
            this.btn_service_key_check = new System.Windows.Forms.Button();
            this.btn_service_fb_check = new System.Windows.Forms.Button();
            this.btn_connect_dcs = new System.Windows.Forms.Button();
            this.btn_service_bt_check = new System.Windows.Forms.Button();
            this.rtb_dcsList = new System.Windows.Forms.RichTextBox();
            this.btn_dcsList_chg = new System.Windows.Forms.Button();
            this.btn_dcsList_del = new System.Windows.Forms.Button();
            this.btn_dcsList_add = new System.Windows.Forms.Button();
            this.tabControl_form = new System.Windows.Forms.TabControl();
            this.tab_project = new System.Windows.Forms.TabPage();
            this.ddp_project_uuid = new fb_altadex.DropDownPanel();
            this.lbl_project_uuid_help2 = new System.Windows.Forms.Label();
            this.lbl_project_uuid_help1 = new System.Windows.Forms.Label();
            this.text_project_uuid10 = new System.Windows.Forms.TextBox();
            this.panel_project_uuid_header = new System.Windows.Forms.Panel();
            this.lbl_project_uuid = new System.Windows.Forms.Label();
            this.panel_project = new System.Windows.Forms.Panel();
            this.lbl_project_loglines = new System.Windows.Forms.Label();
            this.text_project_loglines = new System.Windows.Forms.TextBox();
            this.check_project_with_log = new System.Windows.Forms.CheckBox();
            this.check_project_autosave = new System.Windows.Forms.CheckBox();
            this.lbl_project_help = new System.Windows.Forms.Label();
            this.lbl_project_serial_number_vehiclecontrol = new System.Windows.Forms.Label();
            this.lbl_project_site_and_building = new System.Windows.Forms.Label();
            this.text_project_site_and_building = new System.Windows.Forms.TextBox();
            this.lbl_project_complex_name = new System.Windows.Forms.Label();
            this.text_project_complex_name = new System.Windows.Forms.TextBox();
            this.lbl_project_valvimex_order_number = new System.Windows.Forms.Label();
            this.text_project_valvimex_order_number = new System.Windows.Forms.TextBox();
            this.lbl_project_name = new System.Windows.Forms.Label();
            this.lbl_project_language = new System.Windows.Forms.Label();
            this.text_project_name = new System.Windows.Forms.TextBox();
            this.tab_fbList = new System.Windows.Forms.TabPage();
            this.panel_fbList = new System.Windows.Forms.Panel();
            this.lbl_fbList_help = new System.Windows.Forms.Label();
            this.tab_dcsList = new System.Windows.Forms.TabPage();
            this.panel_dcsList = new System.Windows.Forms.Panel();
            this.gb_dcsList_edit = new System.Windows.Forms.GroupBox();
            this.lbl_dcsList_uuid = new System.Windows.Forms.Label();
            this.lbl_dcsList_uuid_help2 = new System.Windows.Forms.Label();
            this.lbl_dcsList_uuid_help1 = new System.Windows.Forms.Label();
            this.tab_configuration = new System.Windows.Forms.TabPage();
            this.ddp_configuration_dcsList = new fb_altadex.DropDownPanel();
            this.rtb_dcsList_found = new System.Windows.Forms.RichTextBox();
            this.rtb_dcsList_preset = new System.Windows.Forms.RichTextBox();
            this.lbl_configuration_dcsList_help1 = new System.Windows.Forms.Label();
            this.panel_configuration_dcsList_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_dcsList_found = new System.Windows.Forms.Label();
            this.lbl_configuration_dcsList_preset = new System.Windows.Forms.Label();
            this.ddp_configuration_fb = new fb_altadex.DropDownPanel();
            this.lbl_min = new System.Windows.Forms.Label();
            this.lbl_sec4 = new System.Windows.Forms.Label();
            this.lbl_sec3 = new System.Windows.Forms.Label();
            this.lbl_sec2 = new System.Windows.Forms.Label();
            this.lbl_percent = new System.Windows.Forms.Label();
            this.lbl_sec5 = new System.Windows.Forms.Label();
            this.lbl_ms2 = new System.Windows.Forms.Label();
            this.lbl_ms1 = new System.Windows.Forms.Label();
            this.lbl_sec1 = new System.Windows.Forms.Label();
            this.lbl_fb_user = new System.Windows.Forms.Label();
            this.lbl_energyMode_found = new System.Windows.Forms.Label();
            this.lbl_energyMode = new System.Windows.Forms.Label();
            this.lbl_timeout_found = new System.Windows.Forms.Label();
            this.lbl_timeout = new System.Windows.Forms.Label();
            this.trackBar_contrast = new System.Windows.Forms.TrackBar();
            this.trackBar_brightness = new System.Windows.Forms.TrackBar();
            this.lbl_battery_found = new System.Windows.Forms.Label();
            this.lbl_battery = new System.Windows.Forms.Label();
            this.lbl_searchTime_found = new System.Windows.Forms.Label();
            this.lbl_searchTime = new System.Windows.Forms.Label();
            this.lbl_searchInterval_found = new System.Windows.Forms.Label();
            this.lbl_searchInterval = new System.Windows.Forms.Label();
            this.lbl_transmissionPower_found = new System.Windows.Forms.Label();
            this.lbl_transmissionPower = new System.Windows.Forms.Label();
            this.lbl_receptionSensitivity_found = new System.Windows.Forms.Label();
            this.lbl_autoDisconnect_found = new System.Windows.Forms.Label();
            this.lbl_receptionSensitivity = new System.Windows.Forms.Label();
            this.lbl_autoDisconnect = new System.Windows.Forms.Label();
            this.lbl_holdOffTime_found = new System.Windows.Forms.Label();
            this.lbl_holdOffTime = new System.Windows.Forms.Label();
            this.lbl_holdOnTime_found = new System.Windows.Forms.Label();
            this.lbl_holdOnTime = new System.Windows.Forms.Label();
            this.lbl_communication_found = new System.Windows.Forms.Label();
            this.lbl_communication = new System.Windows.Forms.Label();
            this.lbl_turnOffTime_found = new System.Windows.Forms.Label();
            this.lbl_turnOffTime = new System.Windows.Forms.Label();
            this.lbl_diagnose_found = new System.Windows.Forms.Label();
            this.lbl_diagnose = new System.Windows.Forms.Label();
            this.lbl_contrast_found = new System.Windows.Forms.Label();
            this.lbl_contrast = new System.Windows.Forms.Label();
            this.lbl_brightness_found = new System.Windows.Forms.Label();
            this.lbl_brightness = new System.Windows.Forms.Label();
            this.lbl_displayLanguage_found = new System.Windows.Forms.Label();
            this.lbl_displayOffTime_found = new System.Windows.Forms.Label();
            this.lbl_displayOffTime = new System.Windows.Forms.Label();
            this.lbl_displayLanguage = new System.Windows.Forms.Label();
            this.panel_configuration_fb_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_fb_found = new System.Windows.Forms.Label();
            this.lbl_configuration_fb_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_fb_help = new System.Windows.Forms.Label();
            this.ddp_configuration_bt = new fb_altadex.DropDownPanel();
            this.cb_bt_databits = new System.Windows.Forms.ComboBox();
            this.lbl_bt_bits_and_stopbits = new System.Windows.Forms.Label();
            this.cb_bt_stopbits = new System.Windows.Forms.ComboBox();
            this.lbl_bt_handshake = new System.Windows.Forms.Label();
            this.lbl_bt_parity = new System.Windows.Forms.Label();
            this.lbl_bt_baud = new System.Windows.Forms.Label();
            this.cb_bt_handshake = new System.Windows.Forms.ComboBox();
            this.cb_bt_parity = new System.Windows.Forms.ComboBox();
            this.cb_bt_baud = new System.Windows.Forms.ComboBox();
            this.panel_configuration_bt_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_bt_found = new System.Windows.Forms.Label();
            this.lbl_configuration_bt_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_bt_help = new System.Windows.Forms.Label();
            this.ddp_configuration_vcom = new fb_altadex.DropDownPanel();
            this.cb_vcom_databits = new System.Windows.Forms.ComboBox();
            this.lbl_vcom_bits_and_stopbits = new System.Windows.Forms.Label();
            this.cb_vcom_stopbits = new System.Windows.Forms.ComboBox();
            this.lbl_vcom_handshake = new System.Windows.Forms.Label();
            this.lbl_vcom_parity = new System.Windows.Forms.Label();
            this.lbl_vcom_baud = new System.Windows.Forms.Label();
            this.cb_vcom_handshake = new System.Windows.Forms.ComboBox();
            this.cb_vcom_parity = new System.Windows.Forms.ComboBox();
            this.cb_vcom_baud = new System.Windows.Forms.ComboBox();
            this.panel_configuration_vcom_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_vcom_found = new System.Windows.Forms.Label();
            this.lbl_configuration_vcom_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_vcom_help = new System.Windows.Forms.Label();
            this.ddp_configuration_fbId = new fb_altadex.DropDownPanel();
            this.lbl_configuration_fbId_fb_number_found = new System.Windows.Forms.Label();
            this.lbl_configuration_fbId_base_uuid_found = new System.Windows.Forms.Label();
            this.lbl_configuration_fbId_base_uuid_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_fbId_base_uuid = new System.Windows.Forms.Label();
            this.lbl_configuration_fbId_fb_number = new System.Windows.Forms.Label();
            this.text_configuration_fbId_fb_number_preset = new System.Windows.Forms.TextBox();
            this.panel_configuration_fbId_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_fbId_found = new System.Windows.Forms.Label();
            this.lbl_configuration_fbId_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_fbId_help = new System.Windows.Forms.Label();
            this.panel_configuration = new System.Windows.Forms.Panel();
            this.lbl_configuration_found = new System.Windows.Forms.Label();
            this.lbl_configuration_preset = new System.Windows.Forms.Label();
            this.tab_service = new System.Windows.Forms.TabPage();
            this.ddp_service_product = new fb_altadex.DropDownPanel();
            this.text_product_batteryCapacity_preset = new System.Windows.Forms.TextBox();
            this.lbl_product_batteryCapacity_found = new System.Windows.Forms.Label();
            this.lbl_product_batteryCapacity = new System.Windows.Forms.Label();
            this.check_product_autoweek = new System.Windows.Forms.CheckBox();
            this.text_product_serial_number_preset = new System.Windows.Forms.TextBox();
            this.text_product_week_preset = new System.Windows.Forms.TextBox();
            this.text_product_bg_board_preset = new System.Windows.Forms.TextBox();
            this.text_product_wnr_preset = new System.Windows.Forms.TextBox();
            this.text_product_name_preset = new System.Windows.Forms.TextBox();
            this.lbl_product_name_found = new System.Windows.Forms.Label();
            this.lbl_product_serial_number_found = new System.Windows.Forms.Label();
            this.lbl_product_serial_number = new System.Windows.Forms.Label();
            this.lbl_product_week_found = new System.Windows.Forms.Label();
            this.lbl_product_week = new System.Windows.Forms.Label();
            this.lbl_product_bg_board_found = new System.Windows.Forms.Label();
            this.lbl_product_bg_board = new System.Windows.Forms.Label();
            this.lbl_product_wnr_found = new System.Windows.Forms.Label();
            this.lbl_product_name = new System.Windows.Forms.Label();
            this.lbl_product_wnr = new System.Windows.Forms.Label();
            this.panel_service_product_header = new System.Windows.Forms.Panel();
            this.check_service_product = new System.Windows.Forms.CheckBox();
            this.lbl_service_product_found = new System.Windows.Forms.Label();
            this.lbl_service_product_preset = new System.Windows.Forms.Label();
            this.lbl_service_product_help = new System.Windows.Forms.Label();
            this.ddp_service_FbFirmware = new fb_altadex.DropDownPanel();
            this.lbl_fb_firmware_chksum_found = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_chksum_preset = new System.Windows.Forms.Label();
            this.lbl_FbFirmware_chksum = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_version_found = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_version_preset = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_version = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_stack_found = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_stack_preset = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_stack = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_type_found = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_type_preset = new System.Windows.Forms.Label();
            this.lbl_firmware_bt_type = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_date_found = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_date_preset = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_date = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_version_found = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_version_preset = new System.Windows.Forms.Label();
            this.lbl_fb_firmware_version = new System.Windows.Forms.Label();
            this.panel_service_fb_firmware_header = new System.Windows.Forms.Panel();
            this.text_FbFirmware_path = new System.Windows.Forms.TextBox();
            this.check_service_FbFirmware = new System.Windows.Forms.CheckBox();
            this.lbl_service_fb_firmware_found = new System.Windows.Forms.Label();
            this.lbl_service_fb_firmware_preset = new System.Windows.Forms.Label();
            this.lbl_service_FbFirmware_help = new System.Windows.Forms.Label();
            this.ddp_service_checkKeyDisplay = new fb_altadex.DropDownPanel();
            this.panel_service_checkKeyDisplay_header = new System.Windows.Forms.Panel();
            this.lbl_service_checkKeyDisplay_help = new System.Windows.Forms.Label();
            this.ddp_service_fb_check = new fb_altadex.DropDownPanel();
            this.lbl_fb_check_sequence = new System.Windows.Forms.Label();
            this.lbl_fb_check = new System.Windows.Forms.Label();
            this.lbl_fb_check_precheck = new System.Windows.Forms.Label();
            this.lbl_fb_check_preconfig = new System.Windows.Forms.Label();
            this.check_fb_check_fb_restore = new System.Windows.Forms.CheckBox();
            this.check_fb_check_product = new System.Windows.Forms.CheckBox();
            this.check_fb_check_configuration = new System.Windows.Forms.CheckBox();
            this.check_fb_check_fb_backup = new System.Windows.Forms.CheckBox();
            this.lbl_fb_backup_date_preset = new System.Windows.Forms.Label();
            this.lbl_fb_backup_date = new System.Windows.Forms.Label();
            this.lbl_fb_backup_serial_preset = new System.Windows.Forms.Label();
            this.lbl_fb_backup_serial = new System.Windows.Forms.Label();
            this.lbl_fb_check_help = new System.Windows.Forms.Label();
            this.panel_service_fb_check_header = new System.Windows.Forms.Panel();
            this.pic_fb_check_bad = new System.Windows.Forms.PictureBox();
            this.pic_fb_check_good = new System.Windows.Forms.PictureBox();
            this.lbl_fb_check_step = new System.Windows.Forms.Label();
            this.pb_fb_check_step = new System.Windows.Forms.ProgressBar();
            this.ddp_service_bt_check = new fb_altadex.DropDownPanel();
            this.lbl_dcs_backup_date_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_backup_date = new System.Windows.Forms.Label();
            this.lbl_dcs_backup_serial_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_backup_serial = new System.Windows.Forms.Label();
            this.check_bt_check_dcs_restore = new System.Windows.Forms.CheckBox();
            this.check_bt_check_dcs_backup = new System.Windows.Forms.CheckBox();
            this.gb_com_bt_check_dcs = new System.Windows.Forms.GroupBox();
            this.lbl_connect_dcs_icon = new System.Windows.Forms.Label();
            this.cb_com_bt_check_dcs = new System.Windows.Forms.ComboBox();
            this.lbl_bt_check_sequence = new System.Windows.Forms.Label();
            this.lbl_bt_check = new System.Windows.Forms.Label();
            this.lbl_bt_check_precheck = new System.Windows.Forms.Label();
            this.lbl_bt_check_preconfig = new System.Windows.Forms.Label();
            this.check_bt_check_fb_restore = new System.Windows.Forms.CheckBox();
            this.check_bt_check_fb_backup = new System.Windows.Forms.CheckBox();
            this.lbl_fb_backup_date_preset_copy = new System.Windows.Forms.Label();
            this.lbl_fb_backup_date_copy = new System.Windows.Forms.Label();
            this.lbl_fb_backup_serial_preset_copy = new System.Windows.Forms.Label();
            this.lbl_fb_backup_serial_copy = new System.Windows.Forms.Label();
            this.panel_service_bt_check_header = new System.Windows.Forms.Panel();
            this.pic_bt_check_bad = new System.Windows.Forms.PictureBox();
            this.pic_bt_check_good = new System.Windows.Forms.PictureBox();
            this.lbl_bt_check_step = new System.Windows.Forms.Label();
            this.pb_bt_check_step = new System.Windows.Forms.ProgressBar();
            this.lbl_service_bt_check_help = new System.Windows.Forms.Label();
            this.panel_tab = new System.Windows.Forms.Panel();
            this.lbl_configuration_arrow = new System.Windows.Forms.Label();
            this.lbl_configuration_help3 = new System.Windows.Forms.Label();
            this.panel_configuration_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_help2 = new System.Windows.Forms.Label();
            this.lbl_configuration_help1 = new System.Windows.Forms.Label();
            this.ton_connection_fb = new System.Windows.Forms.Timer(this.components);
            this.serialPortFb = new System.IO.Ports.SerialPort(this.components);
            this.splitter_form = new System.Windows.Forms.Splitter();
            this.panel_form = new System.Windows.Forms.Panel();
            this.panel_log = new System.Windows.Forms.Panel();
            this.txt_log_main = new System.Windows.Forms.RichTextBox();
            this.errorProviderFb = new System.Windows.Forms.ErrorProvider(this.components);
            this.ton_autosave = new System.Windows.Forms.Timer(this.components);
            this.ton_connection_dcs = new System.Windows.Forms.Timer(this.components);
            this.timerTimeoutDcs = new System.Windows.Forms.Timer(this.components);
            this.serialPortDcs = new System.IO.Ports.SerialPort(this.components);
            this.dSet = new rentaLin.DS();
            this.panel_head.SuspendLayout();
            this.gb_fb_number.SuspendLayout();
            this.menuStrip_form.SuspendLayout();
            this.gb_vcom_port.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.tabControl_form.SuspendLayout();
            this.tab_project.SuspendLayout();
            this.ddp_project_uuid.SuspendLayout();
            this.panel_project_uuid_header.SuspendLayout();
            this.panel_project.SuspendLayout();
            this.tab_fbList.SuspendLayout();
            this.panel_fbList.SuspendLayout();
            this.tab_dcsList.SuspendLayout();
            this.panel_dcsList.SuspendLayout();
            this.gb_dcsList_edit.SuspendLayout();
            this.tab_configuration.SuspendLayout();
            this.ddp_configuration_dcsList.SuspendLayout();
            this.panel_configuration_dcsList_header.SuspendLayout();
            this.ddp_configuration_fb.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_contrast)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar_brightness)).BeginInit();
            this.panel_configuration_fb_header.SuspendLayout();
            this.ddp_configuration_bt.SuspendLayout();
            this.panel_configuration_bt_header.SuspendLayout();
            this.ddp_configuration_vcom.SuspendLayout();
            this.panel_configuration_vcom_header.SuspendLayout();
            this.ddp_configuration_fbId.SuspendLayout();
            this.panel_configuration_fbId_header.SuspendLayout();
            this.panel_configuration.SuspendLayout();
            this.tab_service.SuspendLayout();
            this.ddp_service_product.SuspendLayout();
            this.panel_service_product_header.SuspendLayout();
            this.ddp_service_FbFirmware.SuspendLayout();
            this.panel_service_fb_firmware_header.SuspendLayout();
            this.ddp_service_checkKeyDisplay.SuspendLayout();
            this.panel_service_checkKeyDisplay_header.SuspendLayout();
            this.ddp_service_fb_check.SuspendLayout();
            this.panel_service_fb_check_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_fb_check_bad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_fb_check_good)).BeginInit();
            this.ddp_service_bt_check.SuspendLayout();
            this.gb_com_bt_check_dcs.SuspendLayout();
            this.panel_service_bt_check_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bt_check_bad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bt_check_good)).BeginInit();
            this.panel_tab.SuspendLayout();
            this.panel_form.SuspendLayout();
            this.panel_log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderFb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_head
            // 
            this.panel_head.BackColor = System.Drawing.SystemColors.Control;
            this.panel_head.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_head.Controls.Add(this.btn_extended_check_open);
            this.panel_head.Controls.Add(this.gb_fb_number);
            this.panel_head.Controls.Add(this.btn_to_fb);
            this.panel_head.Controls.Add(this.btn_expand_all);
            this.panel_head.Controls.Add(this.menuStrip_form);
            this.panel_head.Controls.Add(this.btn_project_options);
            this.panel_head.Controls.Add(this.gb_vcom_port);
            this.panel_head.Controls.Add(this.btn_open_project);
            this.panel_head.Controls.Add(this.btn_connect);
            this.panel_head.Controls.Add(this.btn_save_project);
            this.panel_head.Controls.Add(this.btn_new_project);
            this.panel_head.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_head.Location = new System.Drawing.Point(0, 0);
            this.panel_head.Name = "panel_head";
            this.panel_head.Size = new System.Drawing.Size(812, 79);
            this.panel_head.TabIndex = 0;
            // 
            // btn_extended_check_open
            // 
            this.btn_extended_check_open.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_extended_check_open.Image = global::fb_configurator.Properties.Resources.eye_icon_24;
            this.btn_extended_check_open.Location = new System.Drawing.Point(320, 35);
            this.btn_extended_check_open.Name = "btn_extended_check_open";
            this.btn_extended_check_open.Size = new System.Drawing.Size(32, 32);
            this.btn_extended_check_open.TabIndex = 1065;
            this.btn_extended_check_open.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_extended_check_open, "Ext");
            this.btn_extended_check_open.UseVisualStyleBackColor = true;
            this.btn_extended_check_open.Click += new System.EventHandler(this.btn_extended_check_open_Click);
            // 
            // gb_fb_number
            // 
            this.gb_fb_number.BackColor = System.Drawing.SystemColors.Control;
            this.gb_fb_number.Controls.Add(this.btn_fb_number_preset_dec);
            this.gb_fb_number.Controls.Add(this.text_fb_number_preset);
            this.gb_fb_number.Controls.Add(this.btn_fb_number_preset_inc);
            this.gb_fb_number.Location = new System.Drawing.Point(355, 27);
            this.gb_fb_number.Name = "gb_fb_number";
            this.gb_fb_number.Size = new System.Drawing.Size(117, 47);
            this.gb_fb_number.TabIndex = 1069;
            this.gb_fb_number.TabStop = false;
            this.gb_fb_number.Text = "FB-Nummer";
            // 
            // btn_fb_number_preset_dec
            // 
            this.btn_fb_number_preset_dec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_fb_number_preset_dec.Enabled = false;
            this.btn_fb_number_preset_dec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.btn_fb_number_preset_dec.Location = new System.Drawing.Point(84, 29);
            this.btn_fb_number_preset_dec.Name = "btn_fb_number_preset_dec";
            this.btn_fb_number_preset_dec.Size = new System.Drawing.Size(27, 17);
            this.btn_fb_number_preset_dec.TabIndex = 1072;
            this.btn_fb_number_preset_dec.Text = "-1";
            this.toolTips.SetToolTip(this.btn_fb_number_preset_dec, "Zählt die Nummer herunter.");
            this.btn_fb_number_preset_dec.UseVisualStyleBackColor = true;
            this.btn_fb_number_preset_dec.Click += new System.EventHandler(this.btn_fb_number_preset_dec_Click);
            // 
            // text_fb_number_preset
            // 
            this.text_fb_number_preset.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_fb_number_preset.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.text_fb_number_preset.Location = new System.Drawing.Point(20, 14);
            this.text_fb_number_preset.MaxLength = 4;
            this.text_fb_number_preset.Name = "text_fb_number_preset";
            this.text_fb_number_preset.Size = new System.Drawing.Size(58, 26);
            this.text_fb_number_preset.TabIndex = 1070;
            this.toolTips.SetToolTip(this.text_fb_number_preset, "FB-Nummer der Fernbedienung.");
            this.text_fb_number_preset.TextChanged += new System.EventHandler(this.text_fb_number_preset_TextChanged);
            this.text_fb_number_preset.Leave += new System.EventHandler(this.text_fb_number_preset_Leave);
            this.text_fb_number_preset.Validated += new System.EventHandler(this.fb_number_Validated);
            // 
            // btn_fb_number_preset_inc
            // 
            this.btn_fb_number_preset_inc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_fb_number_preset_inc.Enabled = false;
            this.btn_fb_number_preset_inc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
            ((byte)(0)));
            this.btn_fb_number_preset_inc.Location = new System.Drawing.Point(84, 13);
            this.btn_fb_number_preset_inc.Name = "btn_fb_number_preset_inc";
            this.btn_fb_number_preset_inc.Size = new System.Drawing.Size(27, 17);
            this.btn_fb_number_preset_inc.TabIndex = 1071;
            this.btn_fb_number_preset_inc.Text = "+1";
            this.toolTips.SetToolTip(this.btn_fb_number_preset_inc, "Zählt die Nummer hoch.");
            this.btn_fb_number_preset_inc.UseVisualStyleBackColor = true;
            this.btn_fb_number_preset_inc.Click += new System.EventHandler(this.btn_fb_number_preset_inc_Click);
            // 
            // btn_to_fb
            // 
            this.btn_to_fb.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.btn_to_fb.Location = new System.Drawing.Point(484, 35);
            this.btn_to_fb.Name = "btn_to_fb";
            this.btn_to_fb.Size = new System.Drawing.Size(32, 32);
            this.btn_to_fb.TabIndex = 1080;
            this.btn_to_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_to_fb, "Überträgt die ausgewählten Parameter zur FB.");
            this.btn_to_fb.UseVisualStyleBackColor = true;
            this.btn_to_fb.Click += new System.EventHandler(this.btn_to_fb_Click);
            // 
            // btn_expand_all
            // 
            this.btn_expand_all.Image = global::fb_configurator.Properties.Resources.fit_icon_24;
            this.btn_expand_all.Location = new System.Drawing.Point(534, 35);
            this.btn_expand_all.Name = "btn_expand_all";
            this.btn_expand_all.Size = new System.Drawing.Size(122, 32);
            this.btn_expand_all.TabIndex = 1090;
            this.btn_expand_all.Text = "Alle erweitern";
            this.btn_expand_all.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_expand_all, "Erweitert oder reduziert die Details der einzelnen Rubriken.");
            this.btn_expand_all.UseVisualStyleBackColor = true;
            this.btn_expand_all.Click += new System.EventHandler(this.btn_expand_all_Click);
            // 
            // menuStrip_form
            // 
            this.menuStrip_form.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip_form.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_project,
            this.menu_user,
            this.menu_extra,
            this.menu_help_group});
            this.menuStrip_form.Location = new System.Drawing.Point(0, 0);
            this.menuStrip_form.Margin = new System.Windows.Forms.Padding(1);
            this.menuStrip_form.Name = "menuStrip_form";
            this.menuStrip_form.Size = new System.Drawing.Size(810, 24);
            this.menuStrip_form.TabIndex = 0;
            this.menuStrip_form.Text = "menuStrip1";
            // 
            // menu_project
            // 
            this.menu_project.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_new_project,
            this.menu_open_project,
            this.menu_save_project,
            this.menu_save_project_as,
            this.menu_project_from_fb,
            this.toolStripSeparator1,
            this.menu_last_opened,
            this.toolStripSeparator2,
            this.menu_options_project,
            this.toolStripSeparator8,
            this.menu_fbList,
            this.menu_dcsList,
            this.toolStripSeparator3,
            this.menu_close});
            this.menu_project.Name = "menu_project";
            this.menu_project.Size = new System.Drawing.Size(56, 20);
            this.menu_project.Text = "Projekt";
            // 
            // menu_new_project
            // 
            this.menu_new_project.Image = ((System.Drawing.Image)(resources.GetObject("menu_new_project.Image")));
            this.menu_new_project.Name = "menu_new_project";
            this.menu_new_project.Size = new System.Drawing.Size(210, 22);
            this.menu_new_project.Text = "Neues Projekt";
            this.menu_new_project.Click += new System.EventHandler(this.menu_new_project_Click);
            // 
            // menu_open_project
            // 
            this.menu_open_project.Image = ((System.Drawing.Image)(resources.GetObject("menu_open_project.Image")));
            this.menu_open_project.Name = "menu_open_project";
            this.menu_open_project.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menu_open_project.Size = new System.Drawing.Size(210, 22);
            this.menu_open_project.Text = "Projekt öffnen";
            this.menu_open_project.Click += new System.EventHandler(this.menu_open_project_Click);
            // 
            // menu_save_project
            // 
            this.menu_save_project.Enabled = false;
            this.menu_save_project.Image = ((System.Drawing.Image)(resources.GetObject("menu_save_project.Image")));
            this.menu_save_project.Name = "menu_save_project";
            this.menu_save_project.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menu_save_project.Size = new System.Drawing.Size(210, 22);
            this.menu_save_project.Text = "Projekt speichern";
            this.menu_save_project.Click += new System.EventHandler(this.menu_save_project_Click);
            // 
            // menu_save_project_as
            // 
            this.menu_save_project_as.Enabled = false;
            this.menu_save_project_as.Image = ((System.Drawing.Image)(resources.GetObject("menu_save_project_as.Image")));
            this.menu_save_project_as.Name = "menu_save_project_as";
            this.menu_save_project_as.Size = new System.Drawing.Size(210, 22);
            this.menu_save_project_as.Text = "Projekt speichern unter ...";
            this.menu_save_project_as.Click += new System.EventHandler(this.menu_save_project_as_Click);
            // 
            // menu_project_from_fb
            // 
            this.menu_project_from_fb.Enabled = false;
            this.menu_project_from_fb.Name = "menu_project_from_fb";
            this.menu_project_from_fb.Size = new System.Drawing.Size(210, 22);
            this.menu_project_from_fb.Text = "Import von FB";
            this.menu_project_from_fb.Click += new System.EventHandler(this.menu_project_from_fb_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(207, 6);
            // 
            // menu_last_opened
            // 
            this.menu_last_opened.Name = "menu_last_opened";
            this.menu_last_opened.Size = new System.Drawing.Size(210, 22);
            this.menu_last_opened.Text = "Zuletzt geöffnete Projekte";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(207, 6);
            // 
            // menu_options_project
            // 
            this.menu_options_project.Enabled = false;
            this.menu_options_project.Image = ((System.Drawing.Image)(resources.GetObject("menu_options_project.Image")));
            this.menu_options_project.Name = "menu_options_project";
            this.menu_options_project.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F4));
            this.menu_options_project.Size = new System.Drawing.Size(210, 22);
            this.menu_options_project.Text = "Projekt Einstellungen";
            this.menu_options_project.Click += new System.EventHandler(this.menu_options_project_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(207, 6);
            // 
            // menu_fbList
            // 
            this.menu_fbList.Name = "menu_fbList";
            this.menu_fbList.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F5));
            this.menu_fbList.Size = new System.Drawing.Size(210, 22);
            this.menu_fbList.Text = "Geräteliste";
            this.menu_fbList.Click += new System.EventHandler(this.menu_fbList_Click);
            // 
            // menu_dcsList
            // 
            this.menu_dcsList.Name = "menu_dcsList";
            this.menu_dcsList.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F6));
            this.menu_dcsList.Size = new System.Drawing.Size(210, 22);
            this.menu_dcsList.Text = "DCS-Liste";
            this.menu_dcsList.Click += new System.EventHandler(this.menu_dcsList_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(207, 6);
            // 
            // menu_close
            // 
            this.menu_close.Image = ((System.Drawing.Image)(resources.GetObject("menu_close.Image")));
            this.menu_close.Name = "menu_close";
            this.menu_close.Size = new System.Drawing.Size(210, 22);
            this.menu_close.Text = "Beenden";
            this.menu_close.Click += new System.EventHandler(this.menu_close_Click);
            // 
            // menu_user
            // 
            this.menu_user.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_login,
            this.menu_change_password,
            this.toolStripSeparator4,
            this.menu_edit_users,
            this.menu_rights});
            this.menu_user.Enabled = false;
            this.menu_user.Name = "menu_user";
            this.menu_user.Size = new System.Drawing.Size(65, 20);
            this.menu_user.Text = "Benutzer";
            // 
            // menu_login
            // 
            this.menu_login.Name = "menu_login";
            this.menu_login.Size = new System.Drawing.Size(179, 22);
            this.menu_login.Text = "Neu anmelden";
            this.menu_login.Click += new System.EventHandler(this.menu_login_Click);
            // 
            // menu_change_password
            // 
            this.menu_change_password.Name = "menu_change_password";
            this.menu_change_password.Size = new System.Drawing.Size(179, 22);
            this.menu_change_password.Text = "Passwort ändern";
            this.menu_change_password.Click += new System.EventHandler(this.menu_change_password_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(176, 6);
            // 
            // menu_edit_users
            // 
            this.menu_edit_users.Name = "menu_edit_users";
            this.menu_edit_users.Size = new System.Drawing.Size(179, 22);
            this.menu_edit_users.Text = "Benutzerverwaltung";
            this.menu_edit_users.Click += new System.EventHandler(this.menu_edit_users_Click);
            // 
            // menu_rights
            // 
            this.menu_rights.Name = "menu_rights";
            this.menu_rights.Size = new System.Drawing.Size(179, 22);
            this.menu_rights.Text = "Rechte";
            this.menu_rights.Click += new System.EventHandler(this.menu_rights_Click);
            // 
            // menu_extra
            // 
            this.menu_extra.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_language,
            this.menu_extension});
            this.menu_extra.Name = "menu_extra";
            this.menu_extra.Size = new System.Drawing.Size(50, 20);
            this.menu_extra.Text = "Extras";
            // 
            // menu_language
            // 
            this.menu_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_en_gb,
            this.menu_de_de});
            this.menu_language.Name = "menu_language";
            this.menu_language.Size = new System.Drawing.Size(150, 22);
            this.menu_language.Text = "Sprache";
            // 
            // menu_en_gb
            // 
            this.menu_en_gb.Name = "menu_en_gb";
            this.menu_en_gb.Size = new System.Drawing.Size(107, 22);
            this.menu_en_gb.Text = "en-GB";
            this.menu_en_gb.Click += new System.EventHandler(this.menu_language_click);
            // 
            // menu_de_de
            // 
            this.menu_de_de.Name = "menu_de_de";
            this.menu_de_de.Size = new System.Drawing.Size(107, 22);
            this.menu_de_de.Text = "de-DE";
            this.menu_de_de.Click += new System.EventHandler(this.menu_language_click);
            // 
            // menu_extension
            // 
            this.menu_extension.Name = "menu_extension";
            this.menu_extension.Size = new System.Drawing.Size(150, 22);
            this.menu_extension.Text = "Erweiterungen";
            this.menu_extension.Click += new System.EventHandler(this.menu_extension_Click);
            // 
            // menu_help_group
            // 
            this.menu_help_group.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_info});
            this.menu_help_group.Name = "menu_help_group";
            this.menu_help_group.Size = new System.Drawing.Size(24, 20);
            this.menu_help_group.Text = "?";
            // 
            // menu_info
            // 
            this.menu_info.Image = ((System.Drawing.Image)(resources.GetObject("menu_info.Image")));
            this.menu_info.Name = "menu_info";
            this.menu_info.Size = new System.Drawing.Size(95, 22);
            this.menu_info.Text = "Info";
            this.menu_info.Click += new System.EventHandler(this.menu_info_Click);
            // 
            // btn_project_options
            // 
            this.btn_project_options.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_project_options.Enabled = false;
            this.btn_project_options.Image = ((System.Drawing.Image)(resources.GetObject("btn_project_options.Image")));
            this.btn_project_options.Location = new System.Drawing.Point(122, 35);
            this.btn_project_options.Name = "btn_project_options";
            this.btn_project_options.Size = new System.Drawing.Size(32, 32);
            this.btn_project_options.TabIndex = 1040;
            this.toolTips.SetToolTip(this.btn_project_options, "Projekt Einstellungen");
            this.btn_project_options.UseVisualStyleBackColor = true;
            this.btn_project_options.Click += new System.EventHandler(this.menu_options_project_Click);
            this.btn_project_options.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_project_options.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // gb_vcom_port
            // 
            this.gb_vcom_port.BackColor = System.Drawing.SystemColors.Control;
            this.gb_vcom_port.Controls.Add(this.cb_vcom_port);
            this.gb_vcom_port.Location = new System.Drawing.Point(179, 27);
            this.gb_vcom_port.Name = "gb_vcom_port";
            this.gb_vcom_port.Size = new System.Drawing.Size(101, 47);
            this.gb_vcom_port.TabIndex = 1049;
            this.gb_vcom_port.TabStop = false;
            this.gb_vcom_port.Text = "VCom Port";
            // 
            // cb_vcom_port
            // 
            this.cb_vcom_port.BackColor = System.Drawing.SystemColors.Window;
            this.cb_vcom_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_vcom_port.FormattingEnabled = true;
            this.cb_vcom_port.ItemHeight = 13;
            this.cb_vcom_port.Location = new System.Drawing.Point(17, 17);
            this.cb_vcom_port.Name = "cb_vcom_port";
            this.cb_vcom_port.Size = new System.Drawing.Size(71, 21);
            this.cb_vcom_port.TabIndex = 1050;
            this.cb_vcom_port.DropDown += new System.EventHandler(this.cb_vcom_port_DropDown);
            this.cb_vcom_port.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.cb_vcom_port.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_open_project
            // 
            this.btn_open_project.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_open_project.BackgroundImage")));
            this.btn_open_project.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_open_project.Location = new System.Drawing.Point(46, 35);
            this.btn_open_project.Name = "btn_open_project";
            this.btn_open_project.Size = new System.Drawing.Size(32, 32);
            this.btn_open_project.TabIndex = 1020;
            this.toolTips.SetToolTip(this.btn_open_project, "Projekt öffnen");
            this.btn_open_project.UseVisualStyleBackColor = true;
            this.btn_open_project.Click += new System.EventHandler(this.menu_open_project_Click);
            this.btn_open_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_open_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_connect
            // 
            this.btn_connect.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_connect.Enabled = false;
            this.btn_connect.Image = ((System.Drawing.Image)(resources.GetObject("btn_connect.Image")));
            this.btn_connect.Location = new System.Drawing.Point(286, 35);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(32, 32);
            this.btn_connect.TabIndex = 1060;
            this.toolTips.SetToolTip(this.btn_connect, "Mit Fernbedienung verbinden");
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.btn_connect_Click);
            this.btn_connect.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_connect.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_save_project
            // 
            this.btn_save_project.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_save_project.Enabled = false;
            this.btn_save_project.Image = ((System.Drawing.Image)(resources.GetObject("btn_save_project.Image")));
            this.btn_save_project.Location = new System.Drawing.Point(84, 35);
            this.btn_save_project.Name = "btn_save_project";
            this.btn_save_project.Size = new System.Drawing.Size(32, 32);
            this.btn_save_project.TabIndex = 1030;
            this.toolTips.SetToolTip(this.btn_save_project, "Projekt speichern");
            this.btn_save_project.UseVisualStyleBackColor = true;
            this.btn_save_project.Click += new System.EventHandler(this.menu_save_project_Click);
            this.btn_save_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_save_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_new_project
            // 
            this.btn_new_project.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_new_project.Image = ((System.Drawing.Image)(resources.GetObject("btn_new_project.Image")));
            this.btn_new_project.Location = new System.Drawing.Point(8, 35);
            this.btn_new_project.Name = "btn_new_project";
            this.btn_new_project.Size = new System.Drawing.Size(32, 32);
            this.btn_new_project.TabIndex = 1010;
            this.toolTips.SetToolTip(this.btn_new_project, "Neues Projekt");
            this.btn_new_project.UseVisualStyleBackColor = true;
            this.btn_new_project.Click += new System.EventHandler(this.menu_new_project_Click);
            this.btn_new_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_new_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pb_status,
            this.lbl_status,
            this.lbl_tooltip,
            this.lbl_connect_tiny,
            this.lbl_connect_icon,
            this.lbl_connected});
            this.statusStrip1.Location = new System.Drawing.Point(0, 654);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(812, 38);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pb_status
            // 
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(150, 32);
            this.pb_status.Step = 1;
            this.pb_status.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = false;
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(400, 33);
            // 
            // lbl_tooltip
            // 
            this.lbl_tooltip.AutoSize = false;
            this.lbl_tooltip.Name = "lbl_tooltip";
            this.lbl_tooltip.Size = new System.Drawing.Size(260, 33);
            // 
            // lbl_connect_tiny
            // 
            this.lbl_connect_tiny.AutoSize = false;
            this.lbl_connect_tiny.BackColor = System.Drawing.Color.Transparent;
            this.lbl_connect_tiny.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_connect_tiny.Image = ((System.Drawing.Image)(resources.GetObject("lbl_connect_tiny.Image")));
            this.lbl_connect_tiny.Name = "lbl_connect_tiny";
            this.lbl_connect_tiny.Size = new System.Drawing.Size(20, 33);
            this.lbl_connect_tiny.Click += new System.EventHandler(this.btn_connect_Click);
            this.lbl_connect_tiny.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.lbl_connect_tiny.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // lbl_connect_icon
            // 
            this.lbl_connect_icon.BackColor = System.Drawing.Color.Red;
            this.lbl_connect_icon.Image = ((System.Drawing.Image)(resources.GetObject("lbl_connect_icon.Image")));
            this.lbl_connect_icon.Name = "lbl_connect_icon";
            this.lbl_connect_icon.Size = new System.Drawing.Size(16, 16);
            // 
            // lbl_connected
            // 
            this.lbl_connected.Name = "lbl_connected";
            this.lbl_connected.Size = new System.Drawing.Size(99, 15);
            this.lbl_connected.Text = "Nicht verbunden.";
            this.lbl_connected.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormFb_MouseUp);
            // 
            // toolTips
            // 
            this.toolTips.AutoPopDelay = 5000;
            this.toolTips.InitialDelay = 250;
            this.toolTips.ReshowDelay = 100;
            // 
            // btn_dcsList_import
            // 
            this.btn_dcsList_import.Image = ((System.Drawing.Image)(resources.GetObject("btn_dcsList_import.Image")));
            this.btn_dcsList_import.Location = new System.Drawing.Point(506, 61);
            this.btn_dcsList_import.Name = "btn_dcsList_import";
            this.btn_dcsList_import.Size = new System.Drawing.Size(100, 32);
            this.btn_dcsList_import.TabIndex = 140;
            this.btn_dcsList_import.Text = "Import";
            this.btn_dcsList_import.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcsList_import, "Importiert die DCS-Liste aus einer Datei.");
            this.btn_dcsList_import.UseVisualStyleBackColor = true;
            this.btn_dcsList_import.Click += new System.EventHandler(this.btn_dcsList_import_Click);
            // 
            // btn_dcsList_export
            // 
            this.btn_dcsList_export.Image = ((System.Drawing.Image)(resources.GetObject("btn_dcsList_export.Image")));
            this.btn_dcsList_export.Location = new System.Drawing.Point(506, 20);
            this.btn_dcsList_export.Name = "btn_dcsList_export";
            this.btn_dcsList_export.Size = new System.Drawing.Size(100, 32);
            this.btn_dcsList_export.TabIndex = 130;
            this.btn_dcsList_export.Text = "Export";
            this.btn_dcsList_export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcsList_export, "Exportiert die DCS-Liste in eine Datei.");
            this.btn_dcsList_export.UseVisualStyleBackColor = true;
            this.btn_dcsList_export.Click += new System.EventHandler(this.btn_dcsList_export_Click);
            // 
            // btn_dcsList_print
            // 
            this.btn_dcsList_print.Image = global::fb_configurator.Properties.Resources.printer_icon_24;
            this.btn_dcsList_print.Location = new System.Drawing.Point(506, 142);
            this.btn_dcsList_print.Name = "btn_dcsList_print";
            this.btn_dcsList_print.Size = new System.Drawing.Size(100, 32);
            this.btn_dcsList_print.TabIndex = 150;
            this.btn_dcsList_print.Text = "Drucken";
            this.btn_dcsList_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcsList_print, "Druckt die DCS-Liste.");
            this.btn_dcsList_print.UseVisualStyleBackColor = true;
            this.btn_dcsList_print.Click += new System.EventHandler(this.btn_dcsList_print_Click);
            // 
            // text_dcsList
            // 
            this.text_dcsList.Location = new System.Drawing.Point(314, 177);
            this.text_dcsList.MaxLength = 28;
            this.text_dcsList.Name = "text_dcsList";
            this.text_dcsList.Size = new System.Drawing.Size(174, 20);
            this.text_dcsList.TabIndex = 121;
            this.text_dcsList.Text = "b2067b80ea7511e4a1be DCS 123";
            this.toolTips.SetToolTip(this.text_dcsList, "Geben Sie eine UUID ein oder wählen Sie sie links aus der Liste.");
            this.text_dcsList.TextChanged += new System.EventHandler(this.text_dcsList_TextChanged);
            // 
            // btn_fbList_export
            // 
            this.btn_fbList_export.Image = ((System.Drawing.Image)(resources.GetObject("btn_fbList_export.Image")));
            this.btn_fbList_export.Location = new System.Drawing.Point(506, 20);
            this.btn_fbList_export.Name = "btn_fbList_export";
            this.btn_fbList_export.Size = new System.Drawing.Size(100, 32);
            this.btn_fbList_export.TabIndex = 30;
            this.btn_fbList_export.Text = "Export";
            this.btn_fbList_export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_fbList_export, "Exportiert die FB-Liste in eine Datei.");
            this.btn_fbList_export.UseVisualStyleBackColor = true;
            this.btn_fbList_export.Click += new System.EventHandler(this.btn_fbList_export_Click);
            // 
            // btn_fbList_print
            // 
            this.btn_fbList_print.Image = ((System.Drawing.Image)(resources.GetObject("btn_fbList_print.Image")));
            this.btn_fbList_print.Location = new System.Drawing.Point(506, 142);
            this.btn_fbList_print.Name = "btn_fbList_print";
            this.btn_fbList_print.Size = new System.Drawing.Size(100, 32);
            this.btn_fbList_print.TabIndex = 50;
            this.btn_fbList_print.Text = "Drucken";
            this.btn_fbList_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_fbList_print, "Druckt die FB-Liste.");
            this.btn_fbList_print.UseVisualStyleBackColor = true;
            this.btn_fbList_print.Click += new System.EventHandler(this.btn_fbList_print_Click);
            // 
            // btn_fbList_delete_rows
            // 
            this.btn_fbList_delete_rows.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btn_fbList_delete_rows.Image = global::fb_configurator.Properties.Resources.trash_icon_24;
            this.btn_fbList_delete_rows.Location = new System.Drawing.Point(318, 20);
            this.btn_fbList_delete_rows.Name = "btn_fbList_delete_rows";
            this.btn_fbList_delete_rows.Size = new System.Drawing.Size(140, 32);
            this.btn_fbList_delete_rows.TabIndex = 20;
            this.btn_fbList_delete_rows.Text = "Auswahl löschen";
            this.btn_fbList_delete_rows.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_fbList_delete_rows, "Löscht die links ausgewählten UUIDs.");
            this.btn_fbList_delete_rows.UseVisualStyleBackColor = true;
            this.btn_fbList_delete_rows.Click += new System.EventHandler(this.btn_fbList_delete_rows_Click);
            // 
            // rtb_fbList
            // 
            this.rtb_fbList.Location = new System.Drawing.Point(18, 20);
            this.rtb_fbList.Name = "rtb_fbList";
            this.rtb_fbList.Size = new System.Drawing.Size(277, 396);
            this.rtb_fbList.TabIndex = 10;
            this.rtb_fbList.Text = "";
            this.toolTips.SetToolTip(this.rtb_fbList, "Wählen Sie hier UUIDs, die sie löschen möchten.");
            this.rtb_fbList.SelectionChanged += new System.EventHandler(this.rtb_fbList_SelectionChanged);
            this.rtb_fbList.TextChanged += new System.EventHandler(this.rtb_fbList_TextChanged);
            this.rtb_fbList.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtb_fbList_KeyUp);
            this.rtb_fbList.Validated += new System.EventHandler(this.fbList_Validated);
            // 
            // btn_fbList_import
            // 
            this.btn_fbList_import.Image = ((System.Drawing.Image)(resources.GetObject("btn_fbList_import.Image")));
            this.btn_fbList_import.Location = new System.Drawing.Point(506, 61);
            this.btn_fbList_import.Name = "btn_fbList_import";
            this.btn_fbList_import.Size = new System.Drawing.Size(100, 32);
            this.btn_fbList_import.TabIndex = 40;
            this.btn_fbList_import.Text = "Import";
            this.btn_fbList_import.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_fbList_import, "Importiert die FB-Liste aus einer Datei.");
            this.btn_fbList_import.UseVisualStyleBackColor = true;
            this.btn_fbList_import.Click += new System.EventHandler(this.btn_fbList_import_Click);
            // 
            // cb_project_language
            // 
            this.cb_project_language.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_project_language.FormattingEnabled = true;
            this.cb_project_language.ItemHeight = 13;
            this.cb_project_language.Items.AddRange(new object[] {
            "en-GB",
            "de-DE"});
            this.cb_project_language.Location = new System.Drawing.Point(400, 125);
            this.cb_project_language.Name = "cb_project_language";
            this.cb_project_language.Size = new System.Drawing.Size(88, 21);
            this.cb_project_language.TabIndex = 12;
            this.toolTips.SetToolTip(this.cb_project_language, "Wählen Sie hier die Projektsprache.");
            this.cb_project_language.SelectedIndexChanged += new System.EventHandler(this.cb_project_language_SelectedIndexChanged);
            this.cb_project_language.Validated += new System.EventHandler(this.project_Validated);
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
            this.toolTips.SetToolTip(this.text_project_model_number_vehiclecontrol, "Artikelnummern sind 8-stellig und beginnen mit 6 wie in 60012345.");
            this.text_project_model_number_vehiclecontrol.TextChanged += new System.EventHandler(this.text_project_model_number_vehiclecontrol_TextChanged);
            this.text_project_model_number_vehiclecontrol.Validated += new System.EventHandler(this.project_Validated);
            // 
            // btn_dcsList_from_fb
            // 
            this.btn_dcsList_from_fb.Image = ((System.Drawing.Image)(resources.GetObject("btn_dcsList_from_fb.Image")));
            this.btn_dcsList_from_fb.Location = new System.Drawing.Point(456, 99);
            this.btn_dcsList_from_fb.Name = "btn_dcsList_from_fb";
            this.btn_dcsList_from_fb.Size = new System.Drawing.Size(150, 32);
            this.btn_dcsList_from_fb.TabIndex = 145;
            this.btn_dcsList_from_fb.Text = "Import von FB";
            this.btn_dcsList_from_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcsList_from_fb, "Importiert die DCS-Liste aus der Fernbedienung ins Projekt.");
            this.btn_dcsList_from_fb.UseVisualStyleBackColor = true;
            this.btn_dcsList_from_fb.Click += new System.EventHandler(this.btn_dcsList_from_fb_Click);
            // 
            // btn_configuration_dcsList_from_fb
            // 
            this.btn_configuration_dcsList_from_fb.Image = ((System.Drawing.Image)(resources.GetObject("btn_configuration_dcsList_from_fb.Image")));
            this.btn_configuration_dcsList_from_fb.Location = new System.Drawing.Point(490, 40);
            this.btn_configuration_dcsList_from_fb.Name = "btn_configuration_dcsList_from_fb";
            this.btn_configuration_dcsList_from_fb.Size = new System.Drawing.Size(150, 32);
            this.btn_configuration_dcsList_from_fb.TabIndex = 67;
            this.btn_configuration_dcsList_from_fb.Text = "Import von FB";
            this.btn_configuration_dcsList_from_fb.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_configuration_dcsList_from_fb, "Importiert die DCS-Liste aus der Fernbedienung ins Projekt.");
            this.btn_configuration_dcsList_from_fb.UseVisualStyleBackColor = true;
            this.btn_configuration_dcsList_from_fb.Click += new System.EventHandler(this.btn_configuration_dcsList_from_fb_Click);
            // 
            // check_configuration_dcsList
            // 
            this.check_configuration_dcsList.AutoSize = true;
            this.check_configuration_dcsList.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_dcsList.Location = new System.Drawing.Point(455, 10);
            this.check_configuration_dcsList.Name = "check_configuration_dcsList";
            this.check_configuration_dcsList.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_dcsList.TabIndex = 63;
            this.toolTips.SetToolTip(this.check_configuration_dcsList, "Wählt die DCS-Liste für die Übertragung zur FB aus.");
            this.check_configuration_dcsList.UseVisualStyleBackColor = true;
            this.check_configuration_dcsList.CheckedChanged += new System.EventHandler(this.check_configuration_dcsList_CheckedChanged);
            this.check_configuration_dcsList.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_dcsList.Leave += new System.EventHandler(this.check_Leave);
            // 
            // btn_configuration_dcsList_to_fb
            // 
            this.btn_configuration_dcsList_to_fb.Image = global::fb_configurator.Properties.Resources.download_24;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
        #endregion
    }
}
