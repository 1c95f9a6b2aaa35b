/*
 * Part of a Windows Forms window that drives a device over a serial port. It holds the window's
 * state fields and control fields, and it writes progress and messages into the rich text box
 * txt_log_main and the status strip. Calls from other threads are passed to the UI thread through
 * Invoke. taskBegin resets the status progress bar and then calls taskStop, which waits about half
 * a second while pumping messages and then logs through logTask. logTask compares dcs.task with
 * lastLogTask to choose between a full log line and a single progress dot. vcom_open always closes
 * the ports first, applies settings, opens serialPortDcs and stores its port name in the registry;
 * setConnectionString then formats that port's settings for display.
 */
using System;
using ConsoleWrite = altadex.ConsoleWrite;
using DS = rentaLin.DS;
using fb_configurator;
using utility;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using obdatix;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : Form
    {
        /// <summary>
        /// Integer counter fields such as this one start at zero when the form is created.
        /// </summary>
        private int suspendedLayout = 0;
        private int translatingForm = 0;
        private int actionRunning = 0;
        /// <summary>
        /// Static, so one value is shared by every instance of the form; it starts as an empty
        /// string until something assigns it.
        /// </summary>
        public static string userName = "";
        /// <summary>
        /// Static like userName and shared by all instances of the form; it starts at -1 until
        /// something assigns it.
        /// </summary>
        public static int userId = -1;
        public static int userLvl = -1;
        private Rights rights;
        private bool hasProject = false;
        protected JWC.MruStripMenu mruMenu;
        /// <summary>
        /// When this is 2, logText, consoleWrite and tl8consoleWrite still append their text but
        /// skip ScrollToCaret, so the log does not jump to its end. Any other value lets them
        /// scroll.
        /// </summary>
        public byte dcsStatus = 0;
        /// <summary>
        /// Task that logTask last wrote to the log. If dcs.task differs from it, logTask writes a
        /// full new line instead of a dot. taskStop resets it to TASK_NO, so the next task always
        /// starts on a full line.
        /// </summary>
        private Dcs.Tasks lastLogTask = Dcs.Tasks.TASK_NO;

        private int ton_connection_cnt = 0;
        private const int AUTOSAVE_INTERVAL = 900000; // 15 minutes

        private int redFoundRtb_Entered = 0;
        private int printDocumentDcsNextLine = 0;
        private int printDocumentDevicesNextLine = 0;
        private int lastLogNr = -1;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel_head;
        private System.Windows.Forms.StatusStrip statusStrip1;
        /// <summary>
        /// Progress bar shared by taskBegin (reset to 0), logTask (range and step) and logText
        /// (step, clear or set).
        /// </summary>
        private System.Windows.Forms.ToolStripProgressBar pb_status;
        private System.Windows.Forms.ToolStripStatusLabel lbl_status;
        private System.Windows.Forms.Button btn_new_project;
        private System.Windows.Forms.Button btn_open_project;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.Button btn_save_project;
        private System.Windows.Forms.GroupBox gb_vcom_port;
        private System.Windows.Forms.Button btn_project_options;
        private System.Windows.Forms.ToolStripStatusLabel lbl_connect_icon;
        private System.Windows.Forms.ToolStripStatusLabel lbl_dcs;
        private DS dSet;
        private System.Windows.Forms.ToolTip toolTips;
        private System.Windows.Forms.MenuStrip menuStrip_form;
        private System.Windows.Forms.ToolStripMenuItem menu_project;
        private System.Windows.Forms.ToolStripMenuItem menu_new_project;
        private System.Windows.Forms.ToolStripMenuItem menu_open_project;
        private System.Windows.Forms.ToolStripMenuItem menu_save_project_as;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem menu_options_project;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menu_close;
        private System.Windows.Forms.ToolStripMenuItem menu_help_group;
        private System.Windows.Forms.ToolStripMenuItem menu_info;
        private System.Windows.Forms.ToolStripMenuItem menu_user;
        private System.Windows.Forms.ToolStripMenuItem menu_login;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_users;
        private System.Windows.Forms.ToolStripMenuItem menu_change_password;
        private System.Windows.Forms.Timer ton_connection;
        private System.Windows.Forms.ToolStripMenuItem menu_rights;
        private System.Windows.Forms.ToolStripMenuItem menu_extra;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem menu_last_opened;
        private System.Windows.Forms.ToolStripMenuItem menu_save_project;
        private System.Windows.Forms.ToolStripMenuItem menu_language;
        private System.Windows.Forms.ToolStripMenuItem menu_en_gb;
        private System.Windows.Forms.ToolStripMenuItem menu_de_de;
        /// <summary>
        /// The port that vcom_open opens and vcom_close closes, and whose settings
        /// setConnectionString formats.
        /// </summary>
        private System.IO.Ports.SerialPort serialPortDcs;
        private System.Windows.Forms.Timer timerTimeoutDcs;
        /// <summary>
        /// Every log helper in this form appends to this box: logText, consoleWrite and
        /// tl8consoleWrite.
        /// </summary>
        private System.Windows.Forms.RichTextBox txt_log_main;
        private System.Windows.Forms.Splitter splitter_form;
        private System.Windows.Forms.Panel panel_form;
        private System.Windows.Forms.ComboBox cb_vcom_port;
        private System.Windows.Forms.ErrorProvider errorProviderDcs;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menu_device_list;
        private System.Windows.Forms.ToolStripMenuItem menu_dcs_list;
        private System.Windows.Forms.ToolStripStatusLabel lbl_connect_tiny;
        private System.Windows.Forms.ToolStripStatusLabel lbl_tooltip;
        private System.Windows.Forms.Button btn_vehicle_number_preset_dec;
        private System.Windows.Forms.Button btn_vehicle_number_preset_inc;
        private System.Windows.Forms.TextBox text_vehicle_number_preset_copy;
        private System.Windows.Forms.Label lbl_configuration_arrow;
        private System.Windows.Forms.Label lbl_configuration_help3;
        private System.Windows.Forms.Panel panel_configuration_header;
        private System.Windows.Forms.Button btn_to_dcs;
        private System.Windows.Forms.Label lbl_configuration_help2;
        private System.Windows.Forms.Label lbl_configuration_help1;
        private System.Windows.Forms.Timer ton_autosave;
        private System.Windows.Forms.Button btn_expand_all;
        private System.Windows.Forms.GroupBox gb_vehicle_number;
        private System.Windows.Forms.ToolStripMenuItem menu_extension;
        private System.Windows.Forms.Panel panel_log;
        private System.Windows.Forms.Panel panel_tab;
        private System.Windows.Forms.TabControl tabControl_form;
        private System.Windows.Forms.TabPage tab_project;
        private altadex.DropDownPanel ddp_project_uuid;
        private System.Windows.Forms.Button btn_project_make_uuid10;
        private System.Windows.Forms.Label lbl_project_uuid_help2;
        private System.Windows.Forms.Label lbl_project_uuid_help1;
        private System.Windows.Forms.TextBox text_project_uuid3;
        private System.Windows.Forms.TextBox text_project_uuid10;
        private System.Windows.Forms.Panel panel_project_uuid_header;
        private System.Windows.Forms.Label lbl_project_uuid;
        private System.Windows.Forms.Panel panel_project;
        private System.Windows.Forms.Label lbl_project_loglines;
        private System.Windows.Forms.TextBox text_project_loglines;
        private System.Windows.Forms.CheckBox check_project_with_log;
        private System.Windows.Forms.CheckBox check_project_autosave;
        private System.Windows.Forms.Label lbl_project_help;
        private System.Windows.Forms.Label lbl_project_serial_number_vehiclecontrol;
        private System.Windows.Forms.TextBox text_project_model_number_vehiclecontrol;
        private System.Windows.Forms.Label lbl_project_site_and_building;
        private System.Windows.Forms.TextBox text_project_site_and_building;
        private System.Windows.Forms.Label lbl_project_complex_name;
        private System.Windows.Forms.TextBox text_project_complex_name;
        private System.Windows.Forms.Label valvimex_project_order_number;
        private System.Windows.Forms.TextBox text_project_valvimex_order_number;
        private System.Windows.Forms.Label lbl_project_name;
        private System.Windows.Forms.Label lbl_project_language;
        private System.Windows.Forms.TextBox text_project_name;
        private System.Windows.Forms.ComboBox cb_project_language;
        private System.Windows.Forms.TabPage tab_dcs;
        private System.Windows.Forms.Panel panel_dcs;
        private System.Windows.Forms.Button btn_dcs_import;
        private System.Windows.Forms.RichTextBox rtf_dcs_list;
        private System.Windows.Forms.Button btn_dcs_delete_rows;
        private System.Windows.Forms.Button btn_dcs_print;
        private System.Windows.Forms.Button btn_dcs_export;
        private System.Windows.Forms.Label lbl_dcs_help;
        private System.Windows.Forms.TabPage tab_device;
        private System.Windows.Forms.Panel panel_devices;
        private System.Windows.Forms.Button btn_device_chg;
        private System.Windows.Forms.Button btn_device_del;
        private System.Windows.Forms.Button btn_device_add;
        private System.Windows.Forms.TextBox text_device;
        private System.Windows.Forms.Label lbl_devices_uuid_help2;
        private System.Windows.Forms.Button btn_device_print;
        private System.Windows.Forms.Button btn_device_export;
        private System.Windows.Forms.Button btn_device_import;
        private System.Windows.Forms.Label lbl_devices_uuid_help1;
        private System.Windows.Forms.TabPage tab_log;
        private System.Windows.Forms.Panel panel_logTab;
        private System.Windows.Forms.Button btn_log_from_dcs;
        private System.Windows.Forms.RichTextBox rtb_log;
        private System.Windows.Forms.Button btn_log_export_csv;
        private System.Windows.Forms.Button btn_log_export;
        private System.Windows.Forms.Label lbl_log_help;
        private System.Windows.Forms.TabPage tab_configuration;
        private altadex.DropDownPanel ddp_configuration_devices;
        private System.Windows.Forms.RichTextBox rtb_devices_found;
        private System.Windows.Forms.RichTextBox rtb_devices_preset;
        private System.Windows.Forms.Label lbl_configuration_devices_help1;
        private System.Windows.Forms.Panel panel_configuration_devices_header;
        private System.Windows.Forms.CheckBox check_configuration_devices;
        private System.Windows.Forms.Label lbl_configuration_devices_found;
        private System.Windows.Forms.Label lbl_configuration_devices_preset;
        private System.Windows.Forms.Button btn_configuration_devices_to_dcs;
        private altadex.DropDownPanel ddp_configuration_firmware;
        private System.Windows.Forms.Label lbl_firmware_chksum_found;
        private System.Windows.Forms.Label lbl_firmware_chksum_preset;
        private System.Windows.Forms.Label lbl_firmware_chksum;
        private System.Windows.Forms.Label lbl_firmware_date_found;
        private System.Windows.Forms.Label lbl_firmware_date_preset;
        private System.Windows.Forms.Label lbl_firmware_date;
        private System.Windows.Forms.Label lbl_firmware_version_found;
        private System.Windows.Forms.Label lbl_firmware_version_preset;
        private System.Windows.Forms.Label lbl_firmware_version;
        private System.Windows.Forms.Panel panel_configuration_firmware_header;
        private System.Windows.Forms.Button btn_firmware_open;
        private System.Windows.Forms.TextBox text_firmware_path;
        private System.Windows.Forms.CheckBox check_configuration_firmware;
        private System.Windows.Forms.Label lbl_configuration_firmware_found;
        private System.Windows.Forms.Label lbl_configuration_firmware_preset;
        private System.Windows.Forms.Button btn_configuration_firmware_to_dcs;
        private System.Windows.Forms.Label lbl_configuration_firmware_help;
        private altadex.DropDownPanel ddp_configuration_bt;
        private System.Windows.Forms.ComboBox cb_bt_databits;
        private System.Windows.Forms.Label lbl_bt_bits_and_stopbits;
        private System.Windows.Forms.ComboBox cb_bt_stopbits;
        private System.Windows.Forms.Label lbl_bt_handshake;
        private System.Windows.Forms.Label lbl_bt_parity;
        private System.Windows.Forms.Label lbl_bt_baud;
        private System.Windows.Forms.ComboBox cb_bt_handshake;
        private System.Windows.Forms.ComboBox cb_bt_parity;
        private System.Windows.Forms.ComboBox cb_bt_baud;
        private System.Windows.Forms.Panel panel_configuration_bt_header;
        private System.Windows.Forms.CheckBox check_configuration_bt;
        private System.Windows.Forms.Label lbl_configuration_bt_found;
        private System.Windows.Forms.Label lbl_configuration_bt_preset;
        private System.Windows.Forms.Button btn_configuration_bt_to_dcs;
        private System.Windows.Forms.Label lbl_configuration_bt_help;
        private altadex.DropDownPanel ddp_configuration_vcom;
        private System.Windows.Forms.ComboBox cb_vcom_databits;
        private System.Windows.Forms.Label lbl_vcom_bits_and_stopbits;
        private System.Windows.Forms.ComboBox cb_vcom_stopbits;
        private System.Windows.Forms.Label lbl_vcom_handshake;
        private System.Windows.Forms.Label lbl_vcom_parity;
        private System.Windows.Forms.Label lbl_vcom_baud;
        private System.Windows.Forms.ComboBox cb_vcom_handshake;
        private System.Windows.Forms.ComboBox cb_vcom_parity;
        private System.Windows.Forms.ComboBox cb_vcom_baud;
        private System.Windows.Forms.Panel panel_configuration_vcom_header;
        private System.Windows.Forms.CheckBox check_configuration_vcom;
        private System.Windows.Forms.Label lbl_configuration_vcom_found;
        private System.Windows.Forms.Label lbl_configuration_vcom_preset;
        private System.Windows.Forms.Button btn_configuration_vcom_to_dcs;
        private System.Windows.Forms.Label lbl_configuration_vcom_help;
        private altadex.DropDownPanel ddp_configuration_dcs_id;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_vehicle_number_found;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_base_uuid_found;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_base_uuid_preset;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_base_uuid;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_vehicle_number;
        private System.Windows.Forms.TextBox text_configuration_dcs_id_vehicle_number_preset;
        private System.Windows.Forms.Panel panel_configuration_dcs_id_header;
        private System.Windows.Forms.CheckBox check_configuration_dcs_id;
        private System.Windows.Forms.Button btn_configuration_dcs_id_to_dcs;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_found;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_preset;
        private System.Windows.Forms.Label lbl_configuration_dcs_id_help;
        private System.Windows.Forms.Panel panel_configuration;
        private System.Windows.Forms.Label lbl_configuration_found;
        private System.Windows.Forms.Label lbl_configuration_preset;
        private System.Windows.Forms.TabPage tab_service;
        private altadex.DropDownPanel ddp_service_product;
        private System.Windows.Forms.CheckBox check_product_autoweek;
        private System.Windows.Forms.TextBox text_product_serial_number_preset;
        private System.Windows.Forms.TextBox text_product_week_preset;
        private System.Windows.Forms.TextBox text_product_bg_board_preset;
        private System.Windows.Forms.TextBox text_product_wnr_preset;
        private System.Windows.Forms.TextBox text_product_name_preset;
        private System.Windows.Forms.Label lbl_product_name_found;
        private System.Windows.Forms.Label lbl_product_serial_number_found;
        private System.Windows.Forms.Label lbl_product_serial_number;
        private System.Windows.Forms.Label lbl_product_week_found;
        private System.Windows.Forms.Label lbl_product_week;
        private System.Windows.Forms.Label lbl_product_bg_board_found;
        private System.Windows.Forms.Label lbl_product_bg_board;
        private System.Windows.Forms.Label lbl_product_wnr_found;
        private System.Windows.Forms.Label lbl_product_name;
        private System.Windows.Forms.Label lbl_product_wnr;
        private System.Windows.Forms.Panel panel_service_product_header;
        private System.Windows.Forms.CheckBox check_service_product;
        private System.Windows.Forms.Label lbl_service_product_found;
        private System.Windows.Forms.Label lbl_service_product_preset;
        private System.Windows.Forms.Button btn_service_product_to_dcs;
        private System.Windows.Forms.Label lbl_service_product_help;
        private altadex.DropDownPanel ddp_service_dcs_checkfirmware;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_chksum_found;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_chksum_preset;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_chksum;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_date_found;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_date_preset;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_date;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_version_found;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_version_preset;
        private System.Windows.Forms.Label lbl_dcs_checkfirmware_version;
        private System.Windows.Forms.Panel panel_service_dcs_checkfirmware_header;
        private System.Windows.Forms.Button btn_dcs_checkfirmware_open;
        private System.Windows.Forms.TextBox text_dcs_checkfirmware_path;
        private System.Windows.Forms.CheckBox check_service_dcs_checkfirmware;
        private System.Windows.Forms.Label lbl_service_dcs_checkfirmware_found;
        private System.Windows.Forms.Label lbl_service_dcs_checkfirmware_preset;
        private System.Windows.Forms.Button btn_service_dcs_checkfirmware_to_dcs;
        private System.Windows.Forms.Label lbl_service_dcs_checkfirmware_help;
        private altadex.DropDownPanel ddp_service_dcs_firmware;
        private System.Windows.Forms.Label lbl_dcs_firmware_chksum_found;
        private System.Windows.Forms.Label lbl_dcs_firmware_chksum_preset;
        private System.Windows.Forms.Label lbl_dcs_firmware_chksum;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_version_found;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_version_preset;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_version;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_stack_found;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_stack_preset;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_stack;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_type_found;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_type_preset;
        private System.Windows.Forms.Label lbl_dcs_firmware_bt_type;
        private System.Windows.Forms.Label lbl_dcs_firmware_date_found;
        private System.Windows.Forms.Label lbl_dcs_firmware_date_preset;
        private System.Windows.Forms.Label lbl_dcs_firmware_date;
        private System.Windows.Forms.Label lbl_dcs_firmware_version_found;
        private System.Windows.Forms.Label lbl_dcs_firmware_version_preset;
        private System.Windows.Forms.Label lbl_dcs_firmware_version;
        private System.Windows.Forms.Panel panel_service_dcs_firmware_header;
        private System.Windows.Forms.Button btn_dcs_firmware_open;
        private System.Windows.Forms.TextBox text_dcs_firmware_path;
        private System.Windows.Forms.CheckBox check_service_dcs_firmware;
        private System.Windows.Forms.Label lbl_service_dcs_firmware_found;
        private System.Windows.Forms.Label lbl_service_dcs_firmware_preset;
        private System.Windows.Forms.Button btn_service_dcs_firmware_to_dcs;
        private System.Windows.Forms.Label lbl_service_dcs_firmware_help;
        private altadex.DropDownPanel ddp_service_dcs_check;
        private System.Windows.Forms.Label lbl_dcs_check_sequence;
        private System.Windows.Forms.Label lbl_dcs_check_firmware;
        private System.Windows.Forms.Label lbl_dcs_check;
        private System.Windows.Forms.Label lbl_dcs_check_checkfirmware;
        private System.Windows.Forms.Label lbl_dcs_check_precheck;
        private System.Windows.Forms.Label lbl_dcs_check_preconfig;
        private System.Windows.Forms.CheckBox check_dcs_check_restore;
        private System.Windows.Forms.CheckBox check_dcs_check_product;
        private System.Windows.Forms.CheckBox check_dcs_check_configuration;
        private System.Windows.Forms.CheckBox check_dcs_check_configuration_firmware;
        private System.Windows.Forms.CheckBox check_dcs_check_backup;
        private System.Windows.Forms.Label lbl_eep_backup_date_preset;
        private System.Windows.Forms.Label lbl_eep_backup_date;
        private System.Windows.Forms.Label lbl_eep_backup_serial_preset;
        private System.Windows.Forms.Label lbl_eep_backup_serial;
        private System.Windows.Forms.Label lbl_service_dcs_check_help;
        private System.Windows.Forms.Panel panel_service_dcs_check_header;
        private System.Windows.Forms.PictureBox pic_dcs_check_good;
        private System.Windows.Forms.PictureBox pic_dcs_check_bad;
        private System.Windows.Forms.Label lbl_dcs_check_step;
        private System.Windows.Forms.ProgressBar pb_dcs_check_step;
        private System.Windows.Forms.Button btn_service_dcs_check;
        private altadex.DropDownPanel ddp_service_bt_check;
        private System.Windows.Forms.GroupBox gb_com_bt_check_slave;
        private System.Windows.Forms.ComboBox cb_com_bt_check_slave;
        private System.Windows.Forms.Label lbl_bt_check_sequence;
        private System.Windows.Forms.Label lbl_bt_check;
        private System.Windows.Forms.Label lbl_bt_check_precheck;
        private System.Windows.Forms.Label lbl_bt_check_preconfig;
        private System.Windows.Forms.CheckBox check_bt_check_restore;
        private System.Windows.Forms.CheckBox check_bt_check_backup;
        private System.Windows.Forms.Label lbl_eep_backup_date_preset_copy;
        private System.Windows.Forms.Label lbl_eep_backup_date_copy;
        private System.Windows.Forms.Label lbl_eep_backup_serial_preset_copy;
        private System.Windows.Forms.Label lbl_eep_backup_serial_copy;
        private System.Windows.Forms.Panel panel_service_bt_check_header;
        private System.Windows.Forms.PictureBox pic_bt_check_bad;
        private System.Windows.Forms.PictureBox pic_bt_check_good;
        private System.Windows.Forms.Label lbl_bt_check_step;
        private System.Windows.Forms.ProgressBar pb_bt_check_step;
        private System.Windows.Forms.Button btn_service_bt_check;
        private System.Windows.Forms.Label lbl_service_bt_check_help;
        private System.Windows.Forms.CheckBox check_log_error_event;
        private System.Windows.Forms.CheckBox check_log_all;
        private System.Windows.Forms.CheckBox check_log_diagnose_ibn;
        private System.Windows.Forms.CheckBox check_log_praev_ih;
        private System.Windows.Forms.RichTextBox rtb_device_list;

        /// <summary>Stops everything that is currently running.</summary>
        /// <returns>Task step reported by the device after stopping.</returns>
        private Dcs.TaskStep taskStop(string reason = "")
        {
            // The step returned by the device call is kept here and handed back unchanged after
            // the waits below.
            var ret = dcs.taskStop();
            // Five rounds of a 100 ms sleep followed by DoEvents take about 500 ms. Because the
            // waits run on the UI thread, DoEvents lets pending messages run in between. Those
            // messages include Invoke calls that logText and the console writers queue from other
            // threads, which would otherwise have to wait until this method returned.
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            System.Threading.Thread.Sleep(100);
            Application.DoEvents();
            // Forget the last logged task so the next logTask call treats whatever runs next as
            // new and writes a full line.
            lastLogTask = Dcs.Tasks.TASK_NO;
            // Stores the caller's reason. taskBegin passes "running", and the default is an empty
            // string.
            taskStopReason = reason;
            // logTask writes only if dcs.task is not TASK_NO after the stop, so a clean stop adds
            // nothing to the log.
            logTask();
            // Called only after lastLogTask and the stop reason have been updated above.
            set_buttons();
            return ret;
        }

        // Prepares a new task: resets the progress bar and stops anything that is running
        private Dcs.TaskStep taskBegin()
        {
            // Reset the bar before stopping, so the step counts of the next task start from zero
            // rather than from the previous task's position.
            pb_status.Value = 0;
            // Everything taskStop does happens here too: the roughly 500 ms wait, the reset of
            // lastLogTask and the logTask call, with "running" recorded as the reason.
            return taskStop("running");
        }

        /// <summary>Logs a text into the main log, handles linebreaks and control characters.</summary>
        /// <param name="text">Text to be printed. Newline characters automatically set this to a new line.</param>
        /// <param name="message">Toolstrip status message text. Can be an empty string, this will set the small text message at the toolstrip to this string.</param>
        /// <param name="progress">Toolstrip progress bar. -1 will increment the counter by 1, -2 will clear the counter column and the message column, -3 will only set the message column and leave the counter as is.</param>
        private void logText(string text = ".", string message = "", int progress = -3)
        {
            // The method calls itself again on the UI thread through the LogTextCallback delegate
            // with the same three arguments. Invoke blocks the calling thread until that call has
            // finished. The return stops the original call from also touching the controls from
            // the wrong thread.
            if (this.InvokeRequired) // Invoke if called from serial port or anything else than the main thread itself 
            {
                LogTextCallback d = new LogTextCallback(logText);
                this.Invoke(d, new object[] { text, message, progress });
                return;
            }

            // Every exception in the body, including those from the controls, is swallowed by the
            // outer catch below.
            try
            {
                // An empty text writes nothing to the log, but the progress and message handling
                // below still runs. For example, logText("", "ready", -3) only sets the status
                // label.
                if (text != "")
                {
                    // Substring(0,1) cannot fail here because the text was just checked to be
                    // non-empty. With a leading dot, "." or ". info" continues the current line
                    // instead of starting a new one.
                    if (text.Substring(0,1) == ".")
                    {
                        // Appends text starting with a dot to the end without a newline
                        txt_log_main.SelectionStart = txt_log_main.TextLength;
                        // A zero-length selection at the end makes the colour set next apply only
                        // to the text being appended.
                        txt_log_main.SelectionLength = 0;
                        txt_log_main.SelectionColor = txt_log_main.ForeColor;
                        txt_log_main.AppendText(text);
                        txt_log_main.SelectionColor = txt_log_main.ForeColor;
                        // A bare "." never scrolls the view, so the stream of progress dots from
                        // logTask leaves it where it is. Longer dotted text scrolls unless
                        // dcsStatus is 2.
                        if (text != "." && dcsStatus != 2) txt_log_main.ScrollToCaret();
                    }
                    else if (text != "")
                    {
                        // Appends a newline and the text
                        txt_log_main.SelectionStart = txt_log_main.TextLength;
                        txt_log_main.SelectionLength = 0;
                        txt_log_main.SelectionColor = txt_log_main.ForeColor;
                        // Each new line starts with Environment.NewLine. A message written into an
                        // empty log therefore still begins on the second line.
                        txt_log_main.AppendText(Environment.NewLine + text);
                        txt_log_main.SelectionColor = txt_log_main.ForeColor;
                        // Text ending in "+" is appended without scrolling, just like any text
                        // while dcsStatus is 2.
                        if (dcsStatus != 2 && !text.EndsWith("+")) txt_log_main.ScrollToCaret();
                    }
                }
                // -1 advances the bar by its Step. logTask sets that Step to 1, so each call moves
                // it one task step.
                if (progress == -1)
                {
                    // Normal increment of progress bar while processing the current task and setting the small text in the status field
                    try
                    {
                        // Any exception from PerformStep is ignored, and the message below is
                        // still applied.
                        pb_status.PerformStep();
                    } catch { }
                    // An empty message leaves the previous status text in place instead of
                    // clearing it.
                    if (message != "") lbl_status.Text = message;
                }
                else if (progress == -2)
                {
                    // -2 resets the bar and clears the status text. Any message passed with -2 is
                    // not shown.
                    pb_status.Value = 0;
                    lbl_status.Text = "";
                } else if (progress == -3)
                {
                    // The counter (progress) is untouched, only the message is set
                    if (message != "") lbl_status.Text = message;
                } else // Set the progress bar to a specific value
                {
                    // Any value other than -1, -2 or -3 is used as an absolute bar position.
                    // ProgressBar.Value throws when the value is outside Minimum to Maximum, and
                    // the catch then advances one step instead. For example, 150 with Maximum 100
                    // falls back to PerformStep.
                    try
                    {
                        pb_status.Value = progress;
                    } catch {
                        try
                        {
                            pb_status.PerformStep();
                        }
                        catch { }
                    }
                    // As in the other branches, the status text changes only if a non-empty
                    // message was passed.
                    if (message != "") lbl_status.Text = message;
                }
            } catch
            {
                // Do not throw an exception from here, it would get logged and cause more exception events
            }
        }
        
        /// <summary>Adds to the log what task is in progress.</summary>
        private void logTask() {
            // Nothing is logged while no task is running, so calls made with dcs.task equal to
            // TASK_NO have no effect.
            if (dcs.task != Dcs.Tasks.TASK_NO) {
                // Maximum is matched to the task's step count, so one PerformStep per step fills
                // the bar exactly when the last step is reached. Each property is written only
                // when it differs from the target value.
                if (pb_status.Maximum != dcs.taskStepCount) {
                    pb_status.Maximum = dcs.taskStepCount;
                }
                if (pb_status.Minimum != 0) {
                    pb_status.Minimum = 0;
                }
                if (pb_status.Step != 1) {
                    pb_status.Step = 1;
                }
                // percent starts at 0 and is overwritten by the calculation below.
                double percent = 0.0;
                try
                {
                    // 100.0 makes this a floating-point division, so a Maximum of 0 yields NaN or
                    // Infinity rather than an exception, and the check below maps those to 0.
                    // Example: Value 3 and Maximum 12 give 25.0, shown as "25%".
                    percent = 100.0 * pb_status.Value / pb_status.Maximum;
                } catch { }
                if (double.IsNaN(percent) || double.IsInfinity(percent)) {
                    percent = 0;
                }

                // A full new line is written when the task differs from the one last logged, or
                // when the step is ERROR_FOUND. The format "{3}" takes only taskInfo from the
                // argument list. The status message "{4}% {3}" becomes, for example, "25% "
                // followed by taskInfo, and -1 advances the bar.
                if (dcs.task == Dcs.Tasks.TASK_NO || lastLogTask != dcs.task || dcs.taskStep == Dcs.TaskStep.ERROR_FOUND) {
                    logText(string.Format("{3}", dcs.task, dcs.taskStepNo, dcs.taskStep, dcs.taskInfo), string.Format("{4}% {3}", dcs.task, dcs.taskStepNo, dcs.taskStep, dcs.taskInfo, (int)percent), -1);
                }
                else if (dcs.taskStep == Dcs.TaskStep.TS0_BEGIN) {
                    // When the same task reports TS0_BEGIN again, ". " is put before taskInfo so
                    // the text continues the current line. -2 then resets the bar and clears the
                    // status text, which also drops the percentage message built here.
                    logText(string.Format("{3}", dcs.task, dcs.taskStepNo, dcs.taskStep, ". " + dcs.taskInfo), string.Format("{4}% {3}", dcs.task, dcs.taskStepNo, dcs.taskStep, dcs.taskInfo, (int)percent), -2);
                } else
                {
                    // Every other step of the same task adds a single dot to the current line and
                    // advances the bar. The status text shows the current percentage and taskInfo.
                    logText(".", string.Format("{4}% {3}", dcs.task, dcs.taskStepNo, dcs.taskStep, dcs.taskInfo, (int)percent), -1);
                }

                // Remembered so that the next call for the same task writes a dot instead of a new
                // line.
                lastLogTask = dcs.task;
            }
        }

        /// <summary>Log a line to the console (for example serial exception etc.).</summary>
        /// <param name="s">Text to be printed.</param>
        /// <param name="values">Array of placeholder values (or empty or null).</param>
        /// <param name="color">Console line color for the text.</param>
        /// <param name="newline">newline (TRUE) or inline (FALSE)</param>
        private string consoleWrite(string s, object[] values, Color color, bool newline = true) {
            // The try also covers the Invoke path, so an exception there returns the untranslated
            // s instead of reaching the caller.
            try {
                if (this.InvokeRequired) // Invoke if called from serial port or anything else than the main thread itself
                {
                    // The object returned by Invoke is the string from the UI-thread call, which
                    // is cast back and returned to the caller on the other thread.
                    ConsoleWrite d = new ConsoleWrite(consoleWrite);
                    string tl8 = (string)this.Invoke(d, new object[] { s, values, color, newline });
                    return tl8;
                }
                txt_log_main.SelectionStart = txt_log_main.TextLength;
                txt_log_main.SelectionLength = 0;
                txt_log_main.SelectionColor = color;
                // s is looked up in the "msg_dlg" context with values as placeholder arguments.
                // Callers in this form pass the key "msg_0000" with the exception message plus a
                // "Cid=0x..." tag as the single value.
                string tl8consoleWrite = dravivio.CLang.tl8(s, "msg_dlg", values, false);
                if (newline)
                {
                    // New lines are prefixed with the local time from DateTime.Now.ToString(),
                    // whose format follows the current culture, and then " > ".
                    txt_log_main.AppendText(Environment.NewLine + DateTime.Now.ToString() + " > " + tl8consoleWrite);
                }
                else
                {
                    // Inline text has a trailing space, so consecutive inline calls stay apart.
                    // tl8consoleWrite puts the space before the text instead.
                    txt_log_main.AppendText(tl8consoleWrite + " ");
                }

                txt_log_main.SelectionColor = txt_log_main.ForeColor;
                if (dcsStatus != 2) txt_log_main.ScrollToCaret();
                return tl8consoleWrite;
            }
            catch
            {
                // Do not throw an exception from here, it would get logged and cause more exception events
                return s;
            }
        }

        /// <summary>Log a line to the console (for example serial exception etc.).</summary>
        /// <param name="s">Text to be printed.</param>
        /// <param name="context">Translation context.</param>
        /// <param name="values">Array of placeholder values (or empty or null).</param>
        /// <param name="color">Console line color for the text.</param>
        /// <param name="newline">newline (TRUE) or inline (FALSE)</param>
        /// <param name="translate">Translate string using context? (TRUE=translate, FALSE=not translate)</param>
        private string tl8consoleWrite(string s, string context, object[] values, Color color, bool newline = true, bool translate = true)
        {
            // Same thread handoff as consoleWrite, but this method has no surrounding try, so
            // exceptions from Invoke or the translation reach the caller.
            if (this.InvokeRequired) // Invoke if called from serial port or anything else than the main thread itself
            {
                Tl8ConsoleWrite d = new Tl8ConsoleWrite(tl8consoleWrite);
                string tl8 = (string)this.Invoke(d, new object[] { s, context, values, color, newline, translate });
                return tl8;
            }

            // Once the log box is disposed or being disposed, nothing is written and the fixed
            // text below is returned instead of the message.
            if (!txt_log_main.IsDisposed && !txt_log_main.Disposing)
            {
                txt_log_main.SelectionStart = txt_log_main.TextLength;
                txt_log_main.SelectionLength = 0;
                txt_log_main.SelectionColor = color;
                // With translate false, s is used as given and values are not substituted. The
                // caller must then pass already finished text.
                string tl8consoleWrite = translate ? dravivio.CLang.tl8(s, context, values, false) : s;
                if (newline)
                {
                    txt_log_main.AppendText(Environment.NewLine + DateTime.Now.ToString() + " > " + tl8consoleWrite);
                }
                else
                {
                    // Inline text gets a leading space and no timestamp.
                    txt_log_main.AppendText(" " + tl8consoleWrite);
                }

                txt_log_main.SelectionColor = txt_log_main.ForeColor;
                if (dcsStatus != 2) txt_log_main.ScrollToCaret();
                return tl8consoleWrite;
            }
            // This fixed string is returned only when the log box is already disposed or being
            // disposed.
            return "log closed due to disposing";
        }

        /// <summary>Translates a string to another language using the language file.</summary>
        /// <param name="myString">String for translation.</param>
        /// <param name="context">Translation context.</param>
        /// <returns>Translated string.</returns>
        private static string tl8(string myString, string context)
        {
            // The trailing false is passed unchanged to dravivio.CLang.tl8 for every lookup made
            // through this wrapper.
            return dravivio.CLang.tl8(myString, context, false);
        }

        /// <summary>Translates an error to another language using the language file.</summary>
        /// <param name="myString">Error for translation.</param>
        /// <returns>Translated string.</returns>
        private static string tl8err(string myString)
        {
            // Same lookup as tl8, but always in the "exception" context.
            return dravivio.CLang.tl8(myString, "exception", false);
        }

        /// <summary>Closes the DCS virtual COM port and if open the BT virtual COM port.</summary>
        /// <returns>True on success (but this may be true even if the ports could not be closed!), false if with exception.</returns>
        private bool vcom_close()
        {
            // Starts true and is cleared only by an exception or by the DCS port still being open
            // after the close calls.
            bool returnValue = true;
            try
            {
                // The BT master port is closed first. If its Close throws, serialPortDcs.Close on
                // the next line is skipped. The IsOpen check below then reports the DCS port as
                // still open.
                serialPortBtMaster.Close();
                serialPortDcs.Close();
            }
            catch (Exception ex)
            {
                // The exception text is logged in red through the "msg_0000" message with the tag
                // Cid=0x0331.
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x0331" }, Color.Red, true);
                returnValue = false;
            }
            // Only the DCS port is checked afterwards, so a BT port that stays open without
            // throwing does not change the result.
            if (serialPortDcs.IsOpen)
            {
                // The five placeholders are filled from the port's current name, baud rate, data
                // bits, parity and stop bits.
                tl8consoleWrite("Could not close DCS VCOM '{0}' using {1} baud, {2} data bits, {3} parity, {4} stop bits.", "vcom", new string[] { serialPortDcs.PortName, serialPortDcs.BaudRate.ToString(), serialPortDcs.DataBits.ToString(), serialPortDcs.Parity.ToString(), serialPortDcs.StopBits.ToString() }, Color.Red, true, true);
                returnValue = false;
            }
            return returnValue;
        }

        /// <summary>Opens the DCS virtual COM port.</summary>
        /// <param name="portName">VCOM port name, for example "COM3". Empty='use current or Registry value'.</param>
        /// <param name="baud">SerialPort.BaudRate. Value smaller than 'this virtual'='use current or Registry value'.</param>
        /// <param name="dataBits">SerialPort.DataBits. Value smaller than 'this virtual'='use current or Registry value'.</param>
        /// <param name="parity">SerialPort.Parity. Value smaller than 'this virtual'='use current or Registry value'.</param>
        /// <param name="stopBits">SerialPort.StopBits. Value smaller than 'this virtual'='use current or Registry value'.</param>
        /// <param name="handshake">SerialPort.Handshake. Value smaller than 'this virtual'='use current or Registry value'.</param>
        /// <returns>True on success, false if with exception.</returns>
        private bool vcom_open(string portName = "", int baud = -1, int dataBits = -1, Parity parity = (Parity)(-1), StopBits stopBits = (StopBits)(-1), Handshake handshake = (Handshake)(-1))
        {
            // Becomes false on any exception or if the port is not open at the end.
            bool returnValue = true;

            try
            {
                // Closing first lets setSerialPort change the settings, because SerialPort throws
                // InvalidOperationException when PortName is set on an open port. The result of
                // the close is ignored, and the IsOpen check at the end decides the outcome.
                vcom_close();

                // Set data to serial port, either from subroutine call or from central variables, but not if the serial port is open
                setSerialPort(portName, baud, dataBits, parity, stopBits, handshake);

                // Actually open VCOM port
                serialPortDcs.Open();
                // Runs only after Open succeeded. If Open throws, control jumps to the catch, and
                // both this call and the registry write below are skipped, so the stored port name
                // is always one that opened.
                pollSerialUnderMono(serialPortDcs, serialPortDcs_DataReceived);
                
                // Saves the portName after successful opening of the port
                Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "vcom_port", serialPortDcs.PortName);
            }
            catch (Exception ex)
            {
                // Logged in red with the tag Cid=0x0377. The catch does not close anything that
                // may have opened before the exception.
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x0377" }, Color.Red, true);
                returnValue = false;
            }

            // Checked even when no exception occurred, so a port that did not end up open is still
            // reported as a failure.
            if (!serialPortDcs.IsOpen)
            {
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>Sets connection_str. Do run after anything has changed that will effect the displayed connection string.</summary>
        private bool setConnectionString()
        {
            // A closed port clears the device text, so the display never pairs a closed port with
            // stale device information and always takes the short format below.
            if (!serialPortDcs.IsOpen)
            {
                connection_str_dcs = "";
            }

            if (connection_str_dcs != "")
            {
                // This format uses only arguments 0 and 7, so the result is the port name, a space
                // and connection_str_dcs, for example "COM3 " followed by the device text.
                connection_str = string.Format("{0} {7}", serialPortDcs.PortName, serialPortDcs.BaudRate, serialPortDcs.DataBits, serialPortDcs.Parity.ToString().Substring(0, 1), (int)serialPortDcs.StopBits, serialPortDcs.Handshake.ToString().Substring(0, 1).ToLower(), serialPortDcs.IsOpen ? "" : " " + tl8("closed", "vcom"), connection_str_dcs);
            } else
            {
                // Uses arguments 0 to 5. Parity and handshake are reduced to their first letter,
                // and the handshake letter is lowercased. Example: COM3, 9600 baud, 8 data bits,
                // Parity.None, StopBits.One (value 1) and Handshake.None give "COM3 9600 8N1n".
                connection_str = string.Format("{0} {1} {2}{3}{4}{5}", serialPortDcs.PortName, serialPortDcs.BaudRate, serialPortDcs.DataBits, serialPortDcs.Parity.ToString().Substring(0, 1), (int)serialPortDcs.StopBits, serialPortDcs.Handshake.ToString().Substring(0, 1).ToLower(), serialPortDcs.IsOpen ? "" : " " + tl8("closed", "vcom"), connection_str_dcs);
            }

            // The method returns true on every path, so callers cannot learn anything from the
            // result.
            return true;
        }

    }
}
