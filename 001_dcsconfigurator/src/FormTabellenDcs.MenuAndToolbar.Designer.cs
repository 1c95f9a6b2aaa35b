namespace dcs_configurator
{
    using System;
    using fb_configurator;
    using DS = rentaLin.DS;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using System.Windows.Forms;

    /// <summary>
    ///   Main form.
    /// </summary>
    public partial class FormTabellenDcs : Form
    {
        #region Private methods

        /// <summary>
        ///   Designer generated.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTabellenDcs));
            this.panel_head = new System.Windows.Forms.Panel();
            this.gb_vehicle_number = new System.Windows.Forms.GroupBox();
            this.btn_vehicle_number_preset_dec = new System.Windows.Forms.Button();
            this.text_vehicle_number_preset_copy = new System.Windows.Forms.TextBox();
            this.btn_vehicle_number_preset_inc = new System.Windows.Forms.Button();
            this.btn_to_dcs = new System.Windows.Forms.Button();
            this.btn_expand_all = new System.Windows.Forms.Button();
            this.menuStrip_form = new System.Windows.Forms.MenuStrip();
            this.menu_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_new_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_open_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save_project_as = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_last_opened = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_options_project = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_dcs_list = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_device_list = new System.Windows.Forms.ToolStripMenuItem();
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
            this.lbl_dcs = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.btn_log_export = new System.Windows.Forms.Button();
            this.btn_log_export_csv = new System.Windows.Forms.Button();
            this.btn_log_from_dcs = new System.Windows.Forms.Button();
            this.btn_device_import = new System.Windows.Forms.Button();
            this.btn_device_export = new System.Windows.Forms.Button();
            this.btn_device_print = new System.Windows.Forms.Button();
            this.text_device = new System.Windows.Forms.TextBox();
            this.btn_device_add = new System.Windows.Forms.Button();
            this.btn_device_del = new System.Windows.Forms.Button();
            this.btn_device_chg = new System.Windows.Forms.Button();
            this.btn_dcs_export = new System.Windows.Forms.Button();
            this.btn_dcs_print = new System.Windows.Forms.Button();
            this.btn_dcs_delete_rows = new System.Windows.Forms.Button();
            this.rtf_dcs_list = new System.Windows.Forms.RichTextBox();
            this.btn_dcs_import = new System.Windows.Forms.Button();
            this.cb_project_language = new System.Windows.Forms.ComboBox();
            this.rtb_device_list = new System.Windows.Forms.RichTextBox();
            this.btn_project_make_uuid10 = new System.Windows.Forms.Button();
            this.check_configuration_devices = new System.Windows.Forms.CheckBox();
            this.btn_configuration_devices_to_dcs = new System.Windows.Forms.Button();
            this.btn_firmware_open = new System.Windows.Forms.Button();
            this.check_configuration_firmware = new System.Windows.Forms.CheckBox();
            this.btn_configuration_firmware_to_dcs = new System.Windows.Forms.Button();
            this.check_configuration_bt = new System.Windows.Forms.CheckBox();
            this.btn_configuration_bt_to_dcs = new System.Windows.Forms.Button();
            this.check_configuration_vcom = new System.Windows.Forms.CheckBox();
            this.btn_configuration_vcom_to_dcs = new System.Windows.Forms.Button();
            this.check_configuration_dcs_id = new System.Windows.Forms.CheckBox();
            this.btn_configuration_dcs_id_to_dcs = new System.Windows.Forms.Button();
            this.btn_service_product_to_dcs = new System.Windows.Forms.Button();
            this.btn_dcs_checkfirmware_open = new System.Windows.Forms.Button();
            this.btn_service_dcs_checkfirmware_to_dcs = new System.Windows.Forms.Button();
            this.btn_dcs_firmware_open = new System.Windows.Forms.Button();
            this.btn_service_dcs_firmware_to_dcs = new System.Windows.Forms.Button();
            this.btn_service_dcs_check = new System.Windows.Forms.Button();
            this.btn_service_bt_check = new System.Windows.Forms.Button();
            this.panel_tab = new System.Windows.Forms.Panel();
            this.tabControl_form = new System.Windows.Forms.TabControl();
            this.tab_project = new System.Windows.Forms.TabPage();
            this.ddp_project_uuid = new altadex.DropDownPanel();
            this.lbl_project_uuid_help2 = new System.Windows.Forms.Label();
            this.lbl_project_uuid_help1 = new System.Windows.Forms.Label();
            this.text_project_uuid3 = new System.Windows.Forms.TextBox();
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
            this.text_project_model_number_vehiclecontrol = new System.Windows.Forms.TextBox();
            this.lbl_project_site_and_building = new System.Windows.Forms.Label();
            this.text_project_site_and_building = new System.Windows.Forms.TextBox();
            this.lbl_project_complex_name = new System.Windows.Forms.Label();
            this.text_project_complex_name = new System.Windows.Forms.TextBox();
            this.valvimex_project_order_number = new System.Windows.Forms.Label();
            this.text_project_valvimex_order_number = new System.Windows.Forms.TextBox();
            this.lbl_project_name = new System.Windows.Forms.Label();
            this.lbl_project_language = new System.Windows.Forms.Label();
            this.text_project_name = new System.Windows.Forms.TextBox();
            this.tab_dcs = new System.Windows.Forms.TabPage();
            this.panel_dcs = new System.Windows.Forms.Panel();
            this.lbl_dcs_help = new System.Windows.Forms.Label();
            this.tab_device = new System.Windows.Forms.TabPage();
            this.panel_devices = new System.Windows.Forms.Panel();
            this.lbl_devices_uuid_help2 = new System.Windows.Forms.Label();
            this.lbl_devices_uuid_help1 = new System.Windows.Forms.Label();
            this.tab_log = new System.Windows.Forms.TabPage();
            this.panel_logTab = new System.Windows.Forms.Panel();
            this.check_log_diagnose_ibn = new System.Windows.Forms.CheckBox();
            this.check_log_praev_ih = new System.Windows.Forms.CheckBox();
            this.check_log_error_event = new System.Windows.Forms.CheckBox();
            this.check_log_all = new System.Windows.Forms.CheckBox();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.lbl_log_help = new System.Windows.Forms.Label();
            this.tab_configuration = new System.Windows.Forms.TabPage();
            this.ddp_configuration_devices = new altadex.DropDownPanel();
            this.rtb_devices_found = new System.Windows.Forms.RichTextBox();
            this.rtb_devices_preset = new System.Windows.Forms.RichTextBox();
            this.lbl_configuration_devices_help1 = new System.Windows.Forms.Label();
            this.panel_configuration_devices_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_devices_found = new System.Windows.Forms.Label();
            this.lbl_configuration_devices_preset = new System.Windows.Forms.Label();
            this.ddp_configuration_firmware = new altadex.DropDownPanel();
            this.lbl_firmware_chksum_found = new System.Windows.Forms.Label();
            this.lbl_firmware_chksum_preset = new System.Windows.Forms.Label();
            this.lbl_firmware_chksum = new System.Windows.Forms.Label();
            this.lbl_firmware_date_found = new System.Windows.Forms.Label();
            this.lbl_firmware_date_preset = new System.Windows.Forms.Label();
            this.lbl_firmware_date = new System.Windows.Forms.Label();
            this.lbl_firmware_version_found = new System.Windows.Forms.Label();
            this.lbl_firmware_version_preset = new System.Windows.Forms.Label();
            this.lbl_firmware_version = new System.Windows.Forms.Label();
            this.panel_configuration_firmware_header = new System.Windows.Forms.Panel();
            this.text_firmware_path = new System.Windows.Forms.TextBox();
            this.lbl_configuration_firmware_found = new System.Windows.Forms.Label();
            this.lbl_configuration_firmware_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_firmware_help = new System.Windows.Forms.Label();
            this.ddp_configuration_bt = new altadex.DropDownPanel();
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
            this.ddp_configuration_vcom = new altadex.DropDownPanel();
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
            this.ddp_configuration_dcs_id = new altadex.DropDownPanel();
            this.lbl_configuration_dcs_id_vehicle_number_found = new System.Windows.Forms.Label();
            this.lbl_configuration_dcs_id_base_uuid_found = new System.Windows.Forms.Label();
            this.lbl_configuration_dcs_id_base_uuid_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_dcs_id_base_uuid = new System.Windows.Forms.Label();
            this.lbl_configuration_dcs_id_vehicle_number = new System.Windows.Forms.Label();
            this.text_configuration_dcs_id_vehicle_number_preset = new System.Windows.Forms.TextBox();
            this.panel_configuration_dcs_id_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_dcs_id_found = new System.Windows.Forms.Label();
            this.lbl_configuration_dcs_id_preset = new System.Windows.Forms.Label();
            this.lbl_configuration_dcs_id_help = new System.Windows.Forms.Label();
            this.panel_configuration = new System.Windows.Forms.Panel();
            this.lbl_configuration_found = new System.Windows.Forms.Label();
            this.lbl_configuration_preset = new System.Windows.Forms.Label();
            this.tab_service = new System.Windows.Forms.TabPage();
            this.ddp_service_product = new altadex.DropDownPanel();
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
            this.ddp_service_dcs_checkfirmware = new altadex.DropDownPanel();
            this.lbl_dcs_checkfirmware_chksum_found = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_chksum_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_chksum = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_date_found = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_date_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_date = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_version_found = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_version_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_checkfirmware_version = new System.Windows.Forms.Label();
            this.panel_service_dcs_checkfirmware_header = new System.Windows.Forms.Panel();
            this.text_dcs_checkfirmware_path = new System.Windows.Forms.TextBox();
            this.check_service_dcs_checkfirmware = new System.Windows.Forms.CheckBox();
            this.lbl_service_dcs_checkfirmware_found = new System.Windows.Forms.Label();
            this.lbl_service_dcs_checkfirmware_preset = new System.Windows.Forms.Label();
            this.lbl_service_dcs_checkfirmware_help = new System.Windows.Forms.Label();
            this.ddp_service_dcs_firmware = new altadex.DropDownPanel();
            this.lbl_dcs_firmware_chksum_found = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_chksum_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_chksum = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_version_found = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_version_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_version = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_stack_found = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_stack_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_stack = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_type_found = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_type_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_bt_type = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_date_found = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_date_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_date = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_version_found = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_version_preset = new System.Windows.Forms.Label();
            this.lbl_dcs_firmware_version = new System.Windows.Forms.Label();
            this.panel_service_dcs_firmware_header = new System.Windows.Forms.Panel();
            this.text_dcs_firmware_path = new System.Windows.Forms.TextBox();
            this.check_service_dcs_firmware = new System.Windows.Forms.CheckBox();
            this.lbl_service_dcs_firmware_found = new System.Windows.Forms.Label();
            this.lbl_service_dcs_firmware_preset = new System.Windows.Forms.Label();
            this.lbl_service_dcs_firmware_help = new System.Windows.Forms.Label();
            this.ddp_service_dcs_check = new altadex.DropDownPanel();
            this.lbl_dcs_check_sequence = new System.Windows.Forms.Label();
            this.lbl_dcs_check_firmware = new System.Windows.Forms.Label();
            this.lbl_dcs_check = new System.Windows.Forms.Label();
            this.lbl_dcs_check_checkfirmware = new System.Windows.Forms.Label();
            this.lbl_dcs_check_precheck = new System.Windows.Forms.Label();
            this.lbl_dcs_check_preconfig = new System.Windows.Forms.Label();
            this.check_dcs_check_restore = new System.Windows.Forms.CheckBox();
            this.check_dcs_check_product = new System.Windows.Forms.CheckBox();
            this.check_dcs_check_configuration = new System.Windows.Forms.CheckBox();
            this.check_dcs_check_configuration_firmware = new System.Windows.Forms.CheckBox();
            this.check_dcs_check_backup = new System.Windows.Forms.CheckBox();
            this.lbl_eep_backup_date_preset = new System.Windows.Forms.Label();
            this.lbl_eep_backup_date = new System.Windows.Forms.Label();
            this.lbl_eep_backup_serial_preset = new System.Windows.Forms.Label();
            this.lbl_eep_backup_serial = new System.Windows.Forms.Label();
            this.lbl_service_dcs_check_help = new System.Windows.Forms.Label();
            this.panel_service_dcs_check_header = new System.Windows.Forms.Panel();
            this.pic_dcs_check_good = new System.Windows.Forms.PictureBox();
            this.pic_dcs_check_bad = new System.Windows.Forms.PictureBox();
            this.lbl_dcs_check_step = new System.Windows.Forms.Label();
            this.pb_dcs_check_step = new System.Windows.Forms.ProgressBar();
            this.ddp_service_bt_check = new altadex.DropDownPanel();
            this.gb_com_bt_check_slave = new System.Windows.Forms.GroupBox();
            this.cb_com_bt_check_slave = new System.Windows.Forms.ComboBox();
            this.lbl_bt_check_sequence = new System.Windows.Forms.Label();
            this.lbl_bt_check = new System.Windows.Forms.Label();
            this.lbl_bt_check_precheck = new System.Windows.Forms.Label();
            this.lbl_bt_check_preconfig = new System.Windows.Forms.Label();
            this.check_bt_check_restore = new System.Windows.Forms.CheckBox();
            this.check_bt_check_backup = new System.Windows.Forms.CheckBox();
            this.lbl_eep_backup_date_preset_copy = new System.Windows.Forms.Label();
            this.lbl_eep_backup_date_copy = new System.Windows.Forms.Label();
            this.lbl_eep_backup_serial_preset_copy = new System.Windows.Forms.Label();
            this.lbl_eep_backup_serial_copy = new System.Windows.Forms.Label();
            this.panel_service_bt_check_header = new System.Windows.Forms.Panel();
            this.pic_bt_check_bad = new System.Windows.Forms.PictureBox();
            this.pic_bt_check_good = new System.Windows.Forms.PictureBox();
            this.lbl_bt_check_step = new System.Windows.Forms.Label();
            this.pb_bt_check_step = new System.Windows.Forms.ProgressBar();
            this.lbl_service_bt_check_help = new System.Windows.Forms.Label();
            this.panel_log = new System.Windows.Forms.Panel();
            this.txt_log_main = new System.Windows.Forms.RichTextBox();
            this.lbl_configuration_arrow = new System.Windows.Forms.Label();
            this.lbl_configuration_help3 = new System.Windows.Forms.Label();
            this.panel_configuration_header = new System.Windows.Forms.Panel();
            this.lbl_configuration_help2 = new System.Windows.Forms.Label();
            this.lbl_configuration_help1 = new System.Windows.Forms.Label();
            this.ton_connection = new System.Windows.Forms.Timer(this.components);
            this.serialPortDcs = new System.IO.Ports.SerialPort(this.components);
            this.timerTimeoutDcs = new System.Windows.Forms.Timer(this.components);
            this.splitter_form = new System.Windows.Forms.Splitter();
            this.panel_form = new System.Windows.Forms.Panel();
            this.errorProviderDcs = new System.Windows.Forms.ErrorProvider(this.components);
            this.ton_autosave = new System.Windows.Forms.Timer(this.components);
            this.dSet = new DS();
            this.panel_head.SuspendLayout();
            this.gb_vehicle_number.SuspendLayout();
            this.menuStrip_form.SuspendLayout();
            this.gb_vcom_port.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.panel_tab.SuspendLayout();
            this.tabControl_form.SuspendLayout();
            this.tab_project.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_project_uuid)).SuspendLayout();
            this.panel_project_uuid_header.SuspendLayout();
            this.panel_project.SuspendLayout();
            this.tab_dcs.SuspendLayout();
            this.panel_dcs.SuspendLayout();
            this.tab_device.SuspendLayout();
            this.panel_devices.SuspendLayout();
            this.tab_log.SuspendLayout();
            this.panel_logTab.SuspendLayout();
            this.tab_configuration.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_configuration_devices)).SuspendLayout();
            this.panel_configuration_devices_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_configuration_firmware)).SuspendLayout();
            this.panel_configuration_firmware_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_configuration_bt)).SuspendLayout();
            this.panel_configuration_bt_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_configuration_vcom)).SuspendLayout();
            this.panel_configuration_vcom_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_configuration_dcs_id)).SuspendLayout();
            this.panel_configuration_dcs_id_header.SuspendLayout();
            this.panel_configuration.SuspendLayout();
            this.tab_service.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_service_product)).SuspendLayout();
            this.panel_service_product_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_service_dcs_checkfirmware)).SuspendLayout();
            this.panel_service_dcs_checkfirmware_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_service_dcs_firmware)).SuspendLayout();
            this.panel_service_dcs_firmware_header.SuspendLayout();
            ((System.Windows.Forms.Control)(this.ddp_service_dcs_check)).SuspendLayout();
            this.panel_service_dcs_check_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_dcs_check_good)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_dcs_check_bad)).BeginInit();
            ((System.Windows.Forms.Control)(this.ddp_service_bt_check)).SuspendLayout();
            this.gb_com_bt_check_slave.SuspendLayout();
            this.panel_service_bt_check_header.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bt_check_bad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic_bt_check_good)).BeginInit();
            this.panel_log.SuspendLayout();
            this.panel_form.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProviderDcs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).BeginInit();
            this.SuspendLayout();
            // 
            // panel_head
            // 
            this.panel_head.BackColor = System.Drawing.SystemColors.Control;
            this.panel_head.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_head.Controls.Add(this.gb_vehicle_number);
            this.panel_head.Controls.Add(this.btn_to_dcs);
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
            this.panel_head.Size = new System.Drawing.Size(1104, 79);
            this.panel_head.TabIndex = 0;
            // 
            // gb_vehicle_number
            // 
            this.gb_vehicle_number.BackColor = System.Drawing.SystemColors.Control;
            this.gb_vehicle_number.Controls.Add(this.btn_vehicle_number_preset_dec);
            this.gb_vehicle_number.Controls.Add(this.text_vehicle_number_preset_copy);
            this.gb_vehicle_number.Controls.Add(this.btn_vehicle_number_preset_inc);
            this.gb_vehicle_number.Location = new System.Drawing.Point(355, 27);
            this.gb_vehicle_number.Name = "gb_vehicle_number";
            this.gb_vehicle_number.Size = new System.Drawing.Size(117, 47);
            this.gb_vehicle_number.TabIndex = 1069;
            this.gb_vehicle_number.TabStop = false;
            this.gb_vehicle_number.Text = "Fahrzeugnummer";
            // 
            // btn_vehicle_number_preset_dec
            // 
            this.btn_vehicle_number_preset_dec.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_vehicle_number_preset_dec.Enabled = false;
            this.btn_vehicle_number_preset_dec.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_vehicle_number_preset_dec.Location = new System.Drawing.Point(84, 29);
            this.btn_vehicle_number_preset_dec.Name = "btn_vehicle_number_preset_dec";
            this.btn_vehicle_number_preset_dec.Size = new System.Drawing.Size(27, 17);
            this.btn_vehicle_number_preset_dec.TabIndex = 1072;
            this.btn_vehicle_number_preset_dec.Text = "-1";
            this.toolTips.SetToolTip(this.btn_vehicle_number_preset_dec, "Zählt die Nummer herunter.");
            this.btn_vehicle_number_preset_dec.UseVisualStyleBackColor = true;
            this.btn_vehicle_number_preset_dec.Click += new System.EventHandler(this.btn_vehicle_number_preset_dec_Click);
            // 
            // text_vehicle_number_preset_copy
            // 
            this.text_vehicle_number_preset_copy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_vehicle_number_preset_copy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.text_vehicle_number_preset_copy.Location = new System.Drawing.Point(20, 14);
            this.text_vehicle_number_preset_copy.MaxLength = 3;
            this.text_vehicle_number_preset_copy.Name = "text_vehicle_number_preset_copy";
            this.text_vehicle_number_preset_copy.Size = new System.Drawing.Size(58, 26);
            this.text_vehicle_number_preset_copy.TabIndex = 1070;
            this.toolTips.SetToolTip(this.text_vehicle_number_preset_copy, "Nummer des  zum DCS gehörenden Fahrzeugs.");
            this.text_vehicle_number_preset_copy.TextChanged += new System.EventHandler(this.text_vehicle_number_preset_copy_TextChanged);
            this.text_vehicle_number_preset_copy.Leave += new System.EventHandler(this.text_vehicle_number_preset_copy_Leave);
            this.text_vehicle_number_preset_copy.Validated += new System.EventHandler(this.vehicle_number_Validated);
            // 
            // btn_vehicle_number_preset_inc
            // 
            this.btn_vehicle_number_preset_inc.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_vehicle_number_preset_inc.Enabled = false;
            this.btn_vehicle_number_preset_inc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_vehicle_number_preset_inc.Location = new System.Drawing.Point(84, 13);
            this.btn_vehicle_number_preset_inc.Name = "btn_vehicle_number_preset_inc";
            this.btn_vehicle_number_preset_inc.Size = new System.Drawing.Size(27, 17);
            this.btn_vehicle_number_preset_inc.TabIndex = 1071;
            this.btn_vehicle_number_preset_inc.Text = "+1";
            this.toolTips.SetToolTip(this.btn_vehicle_number_preset_inc, "Zählt die Nummer hoch.");
            this.btn_vehicle_number_preset_inc.UseVisualStyleBackColor = true;
            this.btn_vehicle_number_preset_inc.Click += new System.EventHandler(this.btn_vehicle_number_preset_inc_Click);
            // 
            // btn_to_dcs
            // 
            this.btn_to_dcs.Image = global::dcs_configurator.Properties.Resources.download_24;
            this.btn_to_dcs.Location = new System.Drawing.Point(484, 35);
            this.btn_to_dcs.Name = "btn_to_dcs";
            this.btn_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_to_dcs.TabIndex = 1080;
            this.btn_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_to_dcs, "Überträgt die ausgewählten Parameter zum DCS.");
            this.btn_to_dcs.UseVisualStyleBackColor = true;
            this.btn_to_dcs.Click += new System.EventHandler(this.btn_to_dcs_Click);
            // 
            // btn_expand_all
            // 
            this.btn_expand_all.Image = global::dcs_configurator.Properties.Resources.fit_icon_24;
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
            this.menuStrip_form.Size = new System.Drawing.Size(1102, 24);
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
            this.toolStripSeparator1,
            this.menu_last_opened,
            this.toolStripSeparator2,
            this.menu_options_project,
            this.toolStripSeparator8,
            this.menu_dcs_list,
            this.menu_device_list,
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
            this.menu_open_project.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O;
            this.menu_open_project.Size = new System.Drawing.Size(210, 22);
            this.menu_open_project.Text = "Projekt öffnen";
            this.menu_open_project.Click += new System.EventHandler(this.menu_open_project_Click);
            // 
            // menu_save_project
            // 
            this.menu_save_project.Enabled = false;
            this.menu_save_project.Image = ((System.Drawing.Image)(resources.GetObject("menu_save_project.Image")));
            this.menu_save_project.Name = "menu_save_project";
            this.menu_save_project.ShortcutKeys = System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S;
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
            this.menu_options_project.ShortcutKeys = System.Windows.Forms.Keys.F4;
            this.menu_options_project.Size = new System.Drawing.Size(210, 22);
            this.menu_options_project.Text = "Projekt Einstellungen";
            this.menu_options_project.Click += new System.EventHandler(this.menu_options_project_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(207, 6);
            // 
            // menu_dcs_list
            // 
            this.menu_dcs_list.Name = "menu_dcs_list";
            this.menu_dcs_list.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.menu_dcs_list.Size = new System.Drawing.Size(210, 22);
            this.menu_dcs_list.Text = "DCS-Liste";
            this.menu_dcs_list.Click += new System.EventHandler(this.menu_dcs_list_Click);
            // 
            // menu_device_list
            // 
            this.menu_device_list.Name = "menu_device_list";
            this.menu_device_list.ShortcutKeys = System.Windows.Forms.Keys.F6;
            this.menu_device_list.Size = new System.Drawing.Size(210, 22);
            this.menu_device_list.Text = "Geräte-Liste";
            this.menu_device_list.Click += new System.EventHandler(this.menu_device_list_Click);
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
            this.toolTips.SetToolTip(this.btn_connect, "Mit DCS8 DataComStick verbinden");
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
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pb_status,
            this.lbl_status,
            this.lbl_tooltip,
            this.lbl_connect_tiny,
            this.lbl_connect_icon,
            this.lbl_dcs});
            this.statusStrip1.Location = new System.Drawing.Point(0, 639);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1104, 33);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pb_status
            // 
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(150, 27);
            this.pb_status.Step = 1;
            this.pb_status.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = false;
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new System.Drawing.Size(400, 28);
            // 
            // lbl_tooltip
            // 
            this.lbl_tooltip.AutoSize = false;
            this.lbl_tooltip.Name = "lbl_tooltip";
            this.lbl_tooltip.Size = new System.Drawing.Size(250, 28);
            // 
            // lbl_connect_tiny
            // 
            this.lbl_connect_tiny.AutoSize = false;
            this.lbl_connect_tiny.BackColor = System.Drawing.Color.Transparent;
            this.lbl_connect_tiny.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.lbl_connect_tiny.Image = ((System.Drawing.Image)(resources.GetObject("lbl_connect_tiny.Image")));
            this.lbl_connect_tiny.Name = "lbl_connect_tiny";
            this.lbl_connect_tiny.Size = new System.Drawing.Size(20, 28);
            this.lbl_connect_tiny.Click += new System.EventHandler(this.btn_connect_Click);
            this.lbl_connect_tiny.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.lbl_connect_tiny.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // lbl_connect_icon
            // 
            this.lbl_connect_icon.BackColor = System.Drawing.Color.Red;
            this.lbl_connect_icon.Image = ((System.Drawing.Image)(resources.GetObject("lbl_connect_icon.Image")));
            this.lbl_connect_icon.Name = "lbl_connect_icon";
            this.lbl_connect_icon.Size = new System.Drawing.Size(16, 28);
            // 
            // lbl_dcs
            // 
            this.lbl_dcs.Name = "lbl_dcs";
            this.lbl_dcs.Size = new System.Drawing.Size(96, 28);
            this.lbl_dcs.Text = "Nicht verbunden";
            this.lbl_dcs.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormTabellenDcs_MouseUp);
            // 
            // toolTips
            // 
            this.toolTips.AutoPopDelay = 5000;
            this.toolTips.InitialDelay = 250;
            this.toolTips.ReshowDelay = 100;
            // 
            // btn_log_export
            // 
            this.btn_log_export.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_log_export.Image = ((System.Drawing.Image)(resources.GetObject("btn_log_export.Image")));
            this.btn_log_export.Location = new System.Drawing.Point(850, 10);
            this.btn_log_export.Name = "btn_log_export";
            this.btn_log_export.Size = new System.Drawing.Size(100, 32);
            this.btn_log_export.TabIndex = 116;
            this.btn_log_export.Text = "Export";
            this.btn_log_export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_log_export, "Exportiert die Log-Informationen in eine Text-Datei.");
            this.btn_log_export.UseVisualStyleBackColor = true;
            this.btn_log_export.Click += new System.EventHandler(this.btn_log_export_Click);
            // 
            // btn_log_export_csv
            // 
            this.btn_log_export_csv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_log_export_csv.Image = ((System.Drawing.Image)(resources.GetObject("btn_log_export_csv.Image")));
            this.btn_log_export_csv.Location = new System.Drawing.Point(850, 48);
            this.btn_log_export_csv.Name = "btn_log_export_csv";
            this.btn_log_export_csv.Size = new System.Drawing.Size(100, 32);
            this.btn_log_export_csv.TabIndex = 122;
            this.btn_log_export_csv.Text = "Export Csv";
            this.btn_log_export_csv.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_log_export_csv, "Exportiert die Log-Informationen in eine CSV-Datei.");
            this.btn_log_export_csv.UseVisualStyleBackColor = true;
            this.btn_log_export_csv.Click += new System.EventHandler(this.btn_log_export_csv_Click);
            // 
            // btn_log_from_dcs
            // 
            this.btn_log_from_dcs.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.btn_log_from_dcs.Image = global::dcs_configurator.Properties.Resources.upload_24;
            this.btn_log_from_dcs.Location = new System.Drawing.Point(850, 98);
            this.btn_log_from_dcs.Name = "btn_log_from_dcs";
            this.btn_log_from_dcs.Size = new System.Drawing.Size(100, 32);
            this.btn_log_from_dcs.TabIndex = 124;
            this.btn_log_from_dcs.Text = "Receive";
            this.btn_log_from_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_log_from_dcs, "Aktualisiert die Log-Informationen vom DCS.");
            this.btn_log_from_dcs.UseVisualStyleBackColor = true;
            this.btn_log_from_dcs.Click += new System.EventHandler(this.btn_log_from_dcs_Click);
            // 
            // btn_device_import
            // 
            this.btn_device_import.Image = ((System.Drawing.Image)(resources.GetObject("btn_device_import.Image")));
            this.btn_device_import.Location = new System.Drawing.Point(505, 60);
            this.btn_device_import.Name = "btn_device_import";
            this.btn_device_import.Size = new System.Drawing.Size(100, 32);
            this.btn_device_import.TabIndex = 140;
            this.btn_device_import.Text = "Import";
            this.btn_device_import.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_device_import, "Importiert die Geräte-Liste aus einer Datei.");
            this.btn_device_import.UseVisualStyleBackColor = true;
            this.btn_device_import.Click += new System.EventHandler(this.btn_device_import_Click);
            // 
            // btn_device_export
            // 
            this.btn_device_export.Image = ((System.Drawing.Image)(resources.GetObject("btn_device_export.Image")));
            this.btn_device_export.Location = new System.Drawing.Point(505, 20);
            this.btn_device_export.Name = "btn_device_export";
            this.btn_device_export.Size = new System.Drawing.Size(100, 32);
            this.btn_device_export.TabIndex = 130;
            this.btn_device_export.Text = "Export";
            this.btn_device_export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_device_export, "Exportiert die Geräte-Liste in eine Datei.");
            this.btn_device_export.UseVisualStyleBackColor = true;
            this.btn_device_export.Click += new System.EventHandler(this.btn_device_export_Click);
            // 
            // btn_device_print
            // 
            this.btn_device_print.Image = global::dcs_configurator.Properties.Resources.printer_icon_24;
            this.btn_device_print.Location = new System.Drawing.Point(505, 120);
            this.btn_device_print.Name = "btn_device_print";
            this.btn_device_print.Size = new System.Drawing.Size(100, 32);
            this.btn_device_print.TabIndex = 150;
            this.btn_device_print.Text = "Drucken";
            this.btn_device_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_device_print, "Druckt die Geräte-Liste.");
            this.btn_device_print.UseVisualStyleBackColor = true;
            this.btn_device_print.Click += new System.EventHandler(this.btn_device_print_Click);
            // 
            // text_device
            // 
            this.text_device.Location = new System.Drawing.Point(189, 111);
            this.text_device.MaxLength = 14;
            this.text_device.Name = "text_device";
            this.text_device.Size = new System.Drawing.Size(174, 20);
            this.text_device.TabIndex = 121;
            this.toolTips.SetToolTip(this.text_device, "Geben Sie eine Geräte-UUID ein oder wählen Sie sie links aus der Liste.");
            // 
            // btn_device_add
            // 
            this.btn_device_add.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_device_add.BackgroundImage")));
            this.btn_device_add.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_device_add.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_device_add.Location = new System.Drawing.Point(369, 110);
            this.btn_device_add.Name = "btn_device_add";
            this.btn_device_add.Size = new System.Drawing.Size(32, 32);
            this.btn_device_add.TabIndex = 125;
            this.toolTips.SetToolTip(this.btn_device_add, "Gerät hinzufügen");
            this.btn_device_add.UseVisualStyleBackColor = true;
            this.btn_device_add.Click += new System.EventHandler(this.btn_device_add_Click);
            // 
            // btn_device_del
            // 
            this.btn_device_del.BackgroundImage = global::dcs_configurator.Properties.Resources.trash_icon_24;
            this.btn_device_del.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_device_del.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_device_del.Location = new System.Drawing.Point(444, 111);
            this.btn_device_del.Name = "btn_device_del";
            this.btn_device_del.Size = new System.Drawing.Size(32, 32);
            this.btn_device_del.TabIndex = 126;
            this.btn_device_del.Text = "-";
            this.toolTips.SetToolTip(this.btn_device_del, "Gerät löschen");
            this.btn_device_del.UseVisualStyleBackColor = true;
            this.btn_device_del.Click += new System.EventHandler(this.btn_device_del_Click);
            // 
            // btn_device_chg
            // 
            this.btn_device_chg.BackgroundImage = global::dcs_configurator.Properties.Resources.checkmark_icon_24;
            this.btn_device_chg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_device_chg.Font = new System.Drawing.Font("Microsoft Sans Serif", 16F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_device_chg.Location = new System.Drawing.Point(406, 110);
            this.btn_device_chg.Name = "btn_device_chg";
            this.btn_device_chg.Size = new System.Drawing.Size(32, 32);
            this.btn_device_chg.TabIndex = 124;
            this.toolTips.SetToolTip(this.btn_device_chg, "Gerät umbenennen");
            this.btn_device_chg.UseVisualStyleBackColor = true;
            this.btn_device_chg.Click += new System.EventHandler(this.btn_device_chg_Click);
            // 
            // btn_dcs_export
            // 
            this.btn_dcs_export.Image = ((System.Drawing.Image)(resources.GetObject("btn_dcs_export.Image")));
            this.btn_dcs_export.Location = new System.Drawing.Point(505, 20);
            this.btn_dcs_export.Name = "btn_dcs_export";
            this.btn_dcs_export.Size = new System.Drawing.Size(100, 32);
            this.btn_dcs_export.TabIndex = 30;
            this.btn_dcs_export.Text = "Export";
            this.btn_dcs_export.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcs_export, "Exportiert die DCS-Liste in eine Datei.");
            this.btn_dcs_export.UseVisualStyleBackColor = true;
            this.btn_dcs_export.Click += new System.EventHandler(this.btn_dcs_export_Click);
            // 
            // btn_dcs_print
            // 
            this.btn_dcs_print.Image = global::dcs_configurator.Properties.Resources.printer_icon_24;
            this.btn_dcs_print.Location = new System.Drawing.Point(505, 120);
            this.btn_dcs_print.Name = "btn_dcs_print";
            this.btn_dcs_print.Size = new System.Drawing.Size(100, 32);
            this.btn_dcs_print.TabIndex = 50;
            this.btn_dcs_print.Text = "Drucken";
            this.btn_dcs_print.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcs_print, "Druckt die DCS-Liste.");
            this.btn_dcs_print.UseVisualStyleBackColor = true;
            this.btn_dcs_print.Click += new System.EventHandler(this.btn_dcs_print_Click);
            // 
            // btn_dcs_delete_rows
            // 
            this.btn_dcs_delete_rows.Image = global::dcs_configurator.Properties.Resources.trash_icon_24;
            this.btn_dcs_delete_rows.Location = new System.Drawing.Point(318, 20);
            this.btn_dcs_delete_rows.Name = "btn_dcs_delete_rows";
            this.btn_dcs_delete_rows.Size = new System.Drawing.Size(140, 32);
            this.btn_dcs_delete_rows.TabIndex = 20;
            this.btn_dcs_delete_rows.Text = "Auswahl löschen";
            this.btn_dcs_delete_rows.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcs_delete_rows, "Löscht die links ausgewählten DCS-UUIDs.");
            this.btn_dcs_delete_rows.UseVisualStyleBackColor = true;
            this.btn_dcs_delete_rows.Click += new System.EventHandler(this.btn_dcs_delete_rows_Click);
            // 
            // rtf_dcs_list
            // 
            this.rtf_dcs_list.Location = new System.Drawing.Point(18, 20);
            this.rtf_dcs_list.Name = "rtf_dcs_list";
            this.rtf_dcs_list.Size = new System.Drawing.Size(277, 396);
            this.rtf_dcs_list.TabIndex = 10;
            this.rtf_dcs_list.Text = "";
            this.toolTips.SetToolTip(this.rtf_dcs_list, "Wählen Sie hier DCS-UUIDs, die sie löschen möchten.");
            this.rtf_dcs_list.SelectionChanged += new System.EventHandler(this.rtf_dcs_list_SelectionChanged);
            this.rtf_dcs_list.TextChanged += new System.EventHandler(this.rtf_dcs_list_TextChanged);
            this.rtf_dcs_list.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtf_dcs_list_KeyUp);
            this.rtf_dcs_list.Validated += new System.EventHandler(this.dcs_Validated);
            // 
            // btn_dcs_import
            // 
            this.btn_dcs_import.Image = ((System.Drawing.Image)(resources.GetObject("btn_dcs_import.Image")));
            this.btn_dcs_import.Location = new System.Drawing.Point(505, 60);
            this.btn_dcs_import.Name = "btn_dcs_import";
            this.btn_dcs_import.Size = new System.Drawing.Size(100, 32);
            this.btn_dcs_import.TabIndex = 40;
            this.btn_dcs_import.Text = "Import";
            this.btn_dcs_import.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTips.SetToolTip(this.btn_dcs_import, "Importiert die DCS-Liste aus einer Datei.");
            this.btn_dcs_import.UseVisualStyleBackColor = true;
            this.btn_dcs_import.Click += new System.EventHandler(this.btn_dcs_import_Click);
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
            // rtb_device_list
            // 
            this.rtb_device_list.Location = new System.Drawing.Point(5, 17);
            this.rtb_device_list.Name = "rtb_device_list";
            this.rtb_device_list.Size = new System.Drawing.Size(175, 396);
            this.rtb_device_list.TabIndex = 151;
            this.rtb_device_list.Text = "";
            this.toolTips.SetToolTip(this.rtb_device_list, "Wählen Sie den Eintrag, den Sie löschen oder bearbeiten möchten.");
            this.rtb_device_list.SelectionChanged += new System.EventHandler(this.rtb_device_list_SelectionChanged);
            this.rtb_device_list.TextChanged += new System.EventHandler(this.rtb_device_list_TextChanged);
            this.rtb_device_list.KeyUp += new System.Windows.Forms.KeyEventHandler(this.rtb_device_list_KeyUp);
            this.rtb_device_list.Validated += new System.EventHandler(this.device_Validated);
            // 
            // btn_project_make_uuid10
            // 
            this.btn_project_make_uuid10.Location = new System.Drawing.Point(142, 103);
            this.btn_project_make_uuid10.Name = "btn_project_make_uuid10";
            this.btn_project_make_uuid10.Size = new System.Drawing.Size(118, 23);
            this.btn_project_make_uuid10.TabIndex = 28;
            this.btn_project_make_uuid10.Text = "Neu Generieren";
            this.toolTips.SetToolTip(this.btn_project_make_uuid10, "Generiert die ersten 10 bytes zeitbasiert und zufällig.");
            this.btn_project_make_uuid10.UseVisualStyleBackColor = true;
            this.btn_project_make_uuid10.Click += new System.EventHandler(this.btn_project_make_uuid10_Click);
            // 
            // check_configuration_devices
            // 
            this.check_configuration_devices.AutoSize = true;
            this.check_configuration_devices.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.check_configuration_devices.Location = new System.Drawing.Point(453, 10);
            this.check_configuration_devices.Name = "check_configuration_devices";
            this.check_configuration_devices.Size = new System.Drawing.Size(15, 14);
            this.check_configuration_devices.TabIndex = 63;
            this.toolTips.SetToolTip(this.check_configuration_devices, "Wählt die Geräteliste für die Übertragung zum DCS aus.");
            this.check_configuration_devices.UseVisualStyleBackColor = true;
            this.check_configuration_devices.CheckedChanged += new System.EventHandler(this.check_configuration_devices_CheckedChanged);
            this.check_configuration_devices.Enter += new System.EventHandler(this.check_Enter);
            this.check_configuration_devices.Leave += new System.EventHandler(this.check_Leave);
            // 
            // btn_configuration_devices_to_dcs
            // 
            this.btn_configuration_devices_to_dcs.Image = ((System.Drawing.Image)(resources.GetObject("btn_configuration_devices_to_dcs.Image")));
            this.btn_configuration_devices_to_dcs.Location = new System.Drawing.Point(475, 0);
            this.btn_configuration_devices_to_dcs.Name = "btn_configuration_devices_to_dcs";
            this.btn_configuration_devices_to_dcs.Size = new System.Drawing.Size(32, 32);
            this.btn_configuration_devices_to_dcs.TabIndex = 66;
            this.btn_configuration_devices_to_dcs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
        #endregion
    }
}
