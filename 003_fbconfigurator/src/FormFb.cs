/*
 * Holds the main form's state fields and controls, plus the logging helpers that write to the log
 * box txt_log_main and to the status strip's progress bar pb_status and label lbl_status. The
 * instance methods logText and consoleWrite do the writing, and they call themselves again through
 * Invoke when they are reached from another thread. The static wrappers reach them through the
 * static thisForm reference and do nothing while it is null. A progress sequence runs as follows:
 * logProgressInit sets the bar range and takes the first step, logProgress takes each further
 * step, and then either logProgressDone resets the bar or logProgressDoneError leaves it where it
 * stopped. While connStatusFb is CONNECTING, text appended to the log does not scroll the box.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;
using System.Diagnostics;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;

using JWC; // MruStripMenu

using dravivio;
using fb_altadex = altadex;

namespace fb_configurator
{
  public partial class FormFb : Form
  {
    /* ==================== setup ==================== */

    /* ==================== static data ==================== */

    /* ==================== type declarations ==================== */

    /* ==================== local variables ==================== */
    int suspendedLayout = 0;

    /* ==================== global variables ==================== */
    int translatingForm = 0;
    /* variables changed by login */
    public static string userName = "";
    public static int userId = 0;
    public static int userLvl = 0;

    /// <summary> global reference of our formFb
    /// </summary>
    public static FormFb thisForm = null;

    // restriction of rights
    Rights rights = new Rights();

    // project
    bool hasProject = false;

    //build up recent files menu
    protected MruStripMenu mruMenu;

    RtbList rtbListFb;
    RtbList rtbListDcs;

    bool productionAllowed;
    bool extended_checkAllowed;
    bool extended_check_open;

    ValvimexFb m_valvimexFb;
    ValvimexFb.Config m_valvimexFbConfig;

    /// <summary>
    /// logText and consoleWrite both read this; while it equals ConnStatus.CONNECTING they append
    /// to the log without scrolling it to the end.
    /// </summary>
    public ConnStatus connStatusFb;
    private const int TIMEOUT_CONNECTION_LOST_FB_MS = 500;
    private const int TIMEOUT_CONNECTING_FB_MS = 10000;

    public ConnStatus connStatusDcs;
    Dcs.Tasks lastLogTaskDcs;
    private const int TIMEOUT_CONNECTION_LOST_DCS_MS = 500;
    private const int TIMEOUT_RESPONSE_DCS_MS = 7000;
    private const int TIMEOUT_CONNECTING_DCS_MS = 10000;

    private const int AUTOSAVE_INTERVAL = 900000;

    int redFoundRtb_Entered;
    int printDocumentFbListNextLine;
    int printDocumentDcsNextLine;
    int configuration_dcsList_Validated_Entered;
    bool DBG_DAUERTEST_is_running;

    Process flashProcess;
    FormCheck m_formCheck;

    /* ==================== controls ==================== */
    private IContainer components;
    private Panel panel_head;
    private StatusStrip statusStrip1;
    /// <summary>
    /// pb_status and lbl_status are the status strip's progress display used by logText and the
    /// logProgress functions; txt_log_main below is the log box they append to.
    /// </summary>
    private ToolStripProgressBar pb_status;
    private ToolStripStatusLabel lbl_status;
    private Button btn_new_project;
    private Button btn_open_project;
    private Button btn_connect;
    private Button btn_save_project;
    private GroupBox gb_vcom_port;
    private Button btn_project_options;
    private ToolStripStatusLabel lbl_connect_icon;
    private ToolStripStatusLabel lbl_connected;
    private DS dSet;
    private ToolTip toolTips;
    private MenuStrip menuStrip_form;
    private ToolStripMenuItem menu_project;
    private ToolStripMenuItem menu_new_project;
    private ToolStripMenuItem menu_open_project;
    private ToolStripMenuItem menu_save_project_as;
    private ToolStripSeparator toolStripSeparator1;
    private ToolStripSeparator toolStripSeparator2;
    private ToolStripMenuItem menu_options_project;
    private ToolStripSeparator toolStripSeparator3;
    private ToolStripMenuItem menu_close;
    private ToolStripMenuItem menu_help_group;
    private ToolStripMenuItem menu_info;
    private ToolStripMenuItem menu_user;
    private ToolStripMenuItem menu_login;
    private ToolStripMenuItem menu_edit_users;
    private ToolStripMenuItem menu_change_password;
    private System.Windows.Forms.Timer ton_connection_fb;
    private ToolStripMenuItem menu_rights;
    private ToolStripMenuItem menu_extra;
    private ToolStripSeparator toolStripSeparator4;
    private ToolStripMenuItem menu_last_opened;
    private ToolStripMenuItem menu_save_project;
    private ToolStripMenuItem menu_language;
    private ToolStripMenuItem menu_en_gb;
    private ToolStripMenuItem menu_de_de;
    private SerialPort serialPortFb;
    private RichTextBox txt_log_main;
    private Splitter splitter_form;
    private Panel panel_form;
    private ComboBox cb_vcom_port;
    private ErrorProvider errorProviderFb;
    private ToolStripSeparator toolStripSeparator8;
    private ToolStripMenuItem menu_dcsList;
    private ToolStripMenuItem menu_fbList;
    private ToolStripStatusLabel lbl_connect_tiny;
    private ToolStripStatusLabel lbl_tooltip;
    private TabControl tabControl_form;
    private TabPage tab_project;
    private fb_altadex.DropDownPanel ddp_project_uuid;
    private Label lbl_project_uuid_help2;
    private Label lbl_project_uuid_help1;
    private TextBox text_project_uuid10;
    private Panel panel_project_uuid_header;
    private Label lbl_project_uuid;
    private Panel panel_project;
    private Label lbl_project_help;
    private Label lbl_project_serial_number_vehiclecontrol;
    private TextBox text_project_model_number_vehiclecontrol;
    private Label lbl_project_site_and_building;
    private TextBox text_project_site_and_building;
    private Label lbl_project_complex_name;
    private TextBox text_project_complex_name;
    private Label lbl_project_valvimex_order_number;
    private TextBox text_project_valvimex_order_number;
    private Label lbl_project_name;
    private Label lbl_project_language;
    private TextBox text_project_name;
    private ComboBox cb_project_language;
    private TabPage tab_fbList;
    private Panel panel_fbList;
    private Button btn_fbList_import;
    private RichTextBox rtb_fbList;
    private Button btn_fbList_delete_rows;
    private Button btn_fbList_print;
    private Button btn_fbList_export;
    private Label lbl_fbList_help;
    private TabPage tab_dcsList;
    private Panel panel_dcsList;
    private TextBox text_dcsList;
    private Label lbl_dcsList_uuid_help2;
    private Button btn_dcsList_print;
    private Button btn_dcsList_export;
    private Button btn_dcsList_import;
    private Label lbl_dcsList_uuid_help1;
    private Button btn_fb_number_preset_dec;
    private Button btn_fb_number_preset_inc;
    private TextBox text_fb_number_preset;
    private TabPage tab_configuration;
    private fb_altadex.DropDownPanel ddp_configuration_dcsList;
    private RichTextBox rtb_dcsList_found;
    private RichTextBox rtb_dcsList_preset;
    private Label lbl_configuration_dcsList_help1;
    private Panel panel_configuration_dcsList_header;
    private CheckBox check_configuration_dcsList;
    private Label lbl_configuration_dcsList_found;
    private Label lbl_configuration_dcsList_preset;
    private Button btn_configuration_dcsList_to_fb;
    private fb_altadex.DropDownPanel ddp_configuration_fb;
    private Panel panel_configuration_fb_header;
    private CheckBox check_configuration_fb;
    private Label lbl_configuration_fb_found;
    private Label lbl_configuration_fb_preset;
    private Button btn_configuration_fb_to_fb;
    private Label lbl_configuration_fb_help;
    private fb_altadex.DropDownPanel ddp_configuration_bt;
    private ComboBox cb_bt_databits;
    private Label lbl_bt_bits_and_stopbits;
    private ComboBox cb_bt_stopbits;
    private Label lbl_bt_handshake;
    private Label lbl_bt_parity;
    private Label lbl_bt_baud;
    private ComboBox cb_bt_handshake;
    private ComboBox cb_bt_parity;
    private ComboBox cb_bt_baud;
    private Panel panel_configuration_bt_header;
    private CheckBox check_configuration_bt;
    private Label lbl_configuration_bt_found;
    private Label lbl_configuration_bt_preset;
    private Button btn_configuration_bt_to_fb;
    private Label lbl_configuration_bt_help;
    private fb_altadex.DropDownPanel ddp_configuration_vcom;
    private ComboBox cb_vcom_databits;
    private Label lbl_vcom_bits_and_stopbits;
    private ComboBox cb_vcom_stopbits;
    private Label lbl_vcom_handshake;
    private Label lbl_vcom_parity;
    private Label lbl_vcom_baud;
    private ComboBox cb_vcom_handshake;
    private ComboBox cb_vcom_parity;
    private ComboBox cb_vcom_baud;
    private Panel panel_configuration_vcom_header;
    private CheckBox check_configuration_vcom;
    private Label lbl_configuration_vcom_found;
    private Label lbl_configuration_vcom_preset;
    private Button btn_configuration_vcom_to_fb;
    private Label lbl_configuration_vcom_help;
    private fb_altadex.DropDownPanel ddp_configuration_fbId;
    private Label lbl_configuration_fbId_fb_number_found;
    private Label lbl_configuration_fbId_base_uuid_found;
    private Label lbl_configuration_fbId_base_uuid_preset;
    private Label lbl_configuration_fbId_base_uuid;
    private Label lbl_configuration_fbId_fb_number;
    private TextBox text_configuration_fbId_fb_number_preset;
    private Panel panel_configuration_fbId_header;
    private Button btn_configuration_fbId_to_fb;
    private Label lbl_configuration_fbId_found;
    private Label lbl_configuration_fbId_preset;
    private Label lbl_configuration_fbId_help;
    private Label lbl_configuration_arrow;
    private Label lbl_configuration_help3;
    private Panel panel_configuration_header;
    private Button btn_to_fb;
    private Label lbl_configuration_help2;
    private Label lbl_configuration_help1;
    private TabPage tab_service;
    private fb_altadex.DropDownPanel ddp_service_product;
    private TextBox text_product_serial_number_preset;
    private TextBox text_product_week_preset;
    private TextBox text_product_bg_board_preset;
    private TextBox text_product_wnr_preset;
    private TextBox text_product_name_preset;
    private Label lbl_product_name_found;
    private Label lbl_product_serial_number_found;
    private Label lbl_product_serial_number;
    private Label lbl_product_week_found;
    private Label lbl_product_week;
    private Label lbl_product_bg_board_found;
    private Label lbl_product_bg_board;
    private Label lbl_product_wnr_found;
    private Label lbl_product_name;
    private Label lbl_product_wnr;
    private Panel panel_service_product_header;
    private CheckBox check_service_product;
    private Label lbl_service_product_found;
    private Label lbl_service_product_preset;
    private Button btn_service_product_to_fb;
    private Label lbl_service_product_help;
    private fb_altadex.DropDownPanel ddp_service_checkKeyDisplay;
    private Label lbl_service_checkKeyDisplay_help;
    private fb_altadex.DropDownPanel ddp_service_FbFirmware;
    private Label lbl_fb_firmware_chksum_found;
    private Label lbl_fb_firmware_chksum_preset;
    private Label lbl_FbFirmware_chksum;
    private Label lbl_firmware_bt_version_found;
    private Label lbl_firmware_bt_version_preset;
    private Label lbl_firmware_bt_version;
    private Label lbl_firmware_bt_stack_found;
    private Label lbl_firmware_bt_stack_preset;
    private Label lbl_firmware_bt_stack;
    private Label lbl_firmware_bt_type_found;
    private Label lbl_firmware_bt_type_preset;
    private Label lbl_firmware_bt_type;
    private Label lbl_fb_firmware_date_found;
    private Label lbl_fb_firmware_date_preset;
    private Label lbl_fb_firmware_date;
    private Label lbl_fb_firmware_version_found;
    private Label lbl_fb_firmware_version_preset;
    private Label lbl_fb_firmware_version;
    private Panel panel_service_fb_firmware_header;
    private CheckBox check_service_FbFirmware;
    private Label lbl_service_fb_firmware_found;
    private Label lbl_service_fb_firmware_preset;
    private Button btn_service_FbFirmware_to_fb;
    private Label lbl_service_FbFirmware_help;
    private fb_altadex.DropDownPanel ddp_service_fb_check;
    private Label lbl_fb_backup_date_preset;
    private Label lbl_fb_backup_date;
    private Label lbl_fb_backup_serial_preset;
    private Label lbl_fb_backup_serial;
    private Label lbl_fb_check_help;
    private fb_altadex.DropDownPanel ddp_service_bt_check;
    private Label lbl_fb_backup_date_preset_copy;
    private Label lbl_fb_backup_date_copy;
    private Label lbl_fb_backup_serial_preset_copy;
    private Label lbl_fb_backup_serial_copy;
    private Panel panel_service_bt_check_header;
    private Button btn_service_bt_check;
    private Label lbl_service_bt_check_help;
    private CheckBox check_fb_check_product;
    private CheckBox check_fb_check_configuration;
    private CheckBox check_fb_check_fb_backup;
    private CheckBox check_fb_check_fb_restore;
    private Label lbl_fb_check;
    private Label lbl_fb_check_precheck;
    private Label lbl_fb_check_preconfig;
    private Label lbl_fb_check_sequence;
    private Label lbl_bt_check_sequence;
    private Label lbl_bt_check;
    private Label lbl_bt_check_precheck;
    private Label lbl_bt_check_preconfig;
    private CheckBox check_bt_check_fb_restore;
    private CheckBox check_bt_check_fb_backup;
    private CheckBox check_project_with_log;
    private CheckBox check_project_autosave;
    private Label lbl_project_loglines;
    private TextBox text_project_loglines;
    private System.Windows.Forms.Timer ton_autosave;
    private Button btn_FbFirmware_open;
    private TextBox text_FbFirmware_path;
    private Button btn_expand_all;
    private GroupBox gb_fb_number;
    private Panel panel_configuration;
    private Label lbl_configuration_found;
    private Label lbl_configuration_preset;
    private CheckBox check_product_autoweek;
    private ToolStripMenuItem menu_extension;
    private GroupBox gb_com_bt_check_dcs;
    private ComboBox cb_com_bt_check_dcs;
    private ProgressBar pb_bt_check_step;
    private Label lbl_bt_check_step;
    private PictureBox pic_bt_check_bad;
    private PictureBox pic_bt_check_good;
    private TextBox text_product_batteryCapacity_preset;
    private Label lbl_product_batteryCapacity_found;
    private Label lbl_product_batteryCapacity;
    private Label lbl_brightness_found;
    private Label lbl_brightness;
    private TextBox text_brightness_preset;
    private Label lbl_displayLanguage_found;
    private Label lbl_displayOffTime_found;
    private Label lbl_displayOffTime;
    private TextBox text_displayOffTime_preset;
    private Label lbl_displayLanguage;
    private ComboBox cb_displayLanguage_preset;
    private Label lbl_diagnose_found;
    private Label lbl_diagnose;
    private Label lbl_contrast_found;
    private Label lbl_contrast;
    private TextBox text_contrast_preset;
    private ComboBox cb_diagnose_preset;
    private Label lbl_searchTime_found;
    private Label lbl_searchTime;
    private TextBox text_searchTime_preset;
    private Label lbl_searchInterval_found;
    private Label lbl_searchInterval;
    private TextBox text_searchInterval_preset;
    private Label lbl_transmissionPower_found;
    private Label lbl_transmissionPower;
    private ComboBox cb_receptionSensitivity_preset;
    private Label lbl_autoDisconnect_found;
    private Label lbl_autoDisconnect;
    private Label lbl_holdOffTime_found;
    private Label lbl_holdOffTime;
    private TextBox text_holdOffTime_preset;
    private Label lbl_holdOnTime_found;
    private Label lbl_holdOnTime;
    private TextBox text_holdOnTime_preset;
    private ComboBox cb_communication_preset;
    private Label lbl_communication_found;
    private Label lbl_communication;
    private Label lbl_turnOffTime_found;
    private Label lbl_turnOffTime;
    private TextBox text_turnOffTime_preset;
    private ComboBox cb_battery_preset;
    private Label lbl_battery_found;
    private Label lbl_battery;
    private Label lbl_dcsList_uuid;
    private TrackBar trackBar_brightness;
    private TrackBar trackBar_contrast;
    private Button btn_extended_check_open;
    private Button btn_dcsList_from_fb;
    private Button btn_configuration_dcsList_from_fb;
    private Button btn_configuration_fb_from_fb;
    private ToolStripMenuItem menu_project_from_fb;
    private Button btn_service_product_from_fb;
    private Label lbl_dcs_backup_date_preset;
    private Label lbl_dcs_backup_date;
    private Label lbl_dcs_backup_serial_preset;
    private Label lbl_dcs_backup_serial;
    private CheckBox check_bt_check_dcs_restore;
    private CheckBox check_bt_check_dcs_backup;
    private System.Windows.Forms.Timer ton_connection_dcs;
    private System.Windows.Forms.Timer timerTimeoutDcs;
    private SerialPort serialPortDcs;
    private Button btn_connect_dcs;
    private Label lbl_connect_dcs_icon;
    private Panel panel_service_fb_check_header;
    private PictureBox pic_fb_check_bad;
    private PictureBox pic_fb_check_good;
    private Label lbl_fb_check_step;
    private ProgressBar pb_fb_check_step;
    private Button btn_service_fb_check;
    private Panel panel_service_checkKeyDisplay_header;
    private Button btn_service_display_check;
    private Button btn_service_key_check;
    private Label lbl_timeout_found;
    private Label lbl_timeout;
    private TextBox text_timeout_preset;
    private TextBox text_autoDisconnect_preset;
    private Label lbl_receptionSensitivity_found;
    private Label lbl_receptionSensitivity;
    private ComboBox cb_energyMode_preset;
    private Label lbl_energyMode_found;
    private Label lbl_energyMode;
    private ComboBox cb_transmissionPower_preset;
    private Label lbl_fb_user_found;
    private Label lbl_fb_user;
    private Panel panel_log;
    private Panel panel_tab;
    private CheckBox check_configuration_fbId;
    private Label lbl_min;
    private Label lbl_sec4;
    private Label lbl_sec3;
    private Label lbl_sec2;
    private Label lbl_percent;
    private Label lbl_sec5;
    private Label lbl_ms2;
    private Label lbl_ms1;
    private Label lbl_sec1;
    private RichTextBox rtb_dcsList;
    private GroupBox gb_dcsList_edit;
    private Button btn_dcsList_chg;
    private Button btn_dcsList_del;
    private Button btn_dcsList_add;

    /* ==================== imported/exported variables ==================== */
    int actionRunning = 0;
    /// <summary>
    /// Static so code without a form reference can mark an action as running. It changes the count
    /// on thisForm and does nothing before thisForm is set; each increment needs a matching
    /// actionRunningDec, or the count stays above zero.
    /// </summary>
    public static void actionRunningInc()
    {
      if (thisForm != null)
      {
        thisForm.actionRunning++;
      }
    }
    /// <summary>
    /// Counterpart of actionRunningInc. It does not clamp, so an unmatched call takes the count
    /// below zero.
    /// </summary>
    public static void actionRunningDec()
    {
      if (thisForm != null)
      {
        thisForm.actionRunning--;
      }
    }

    /* ==================== functions ==================== */
    #region functions_log

    /* ==================== messages and logging ==================== */

    /// <summary> writes a text into the message box, also displays the text or a message in the status bar and sets the progress
    /// </summary>
    /// <remarks>
    /// text element              message                       progress
    /// "."                       displayed                     will not change
    /// "" or no element          will not change               will not change
    /// text                      displayed                     will not change
    ///
    /// if ("" != text)
    /// {
    ///   if ("." == text.substring(0,1))
    ///   {
    ///     finish previous whole line
    ///     write text
    ///   }
    ///   else if ("" != text)
    ///   {
    ///     start new whole line
    ///     write text
    ///   }
    /// }
    ///
    /// if progress==-1
    /// {
    ///   pb_status.PerformStep();
    ///   if ("" != message)
    ///   {
    ///     lbl_status.Text = message;
    ///   }
    /// }
    /// else if progress==-2
    /// {
    ///   pb_status.Value = 0;
    ///   lbl_status.Text = "";
    /// }
    /// else if progress==-3 and message is not empty
    /// {
    ///   if ("" != message)
    ///   {
    ///     lbl_status.Text = message;
    ///   }
    /// }
    /// else
    /// {
    ///   pb_status.Value = progress;
    ///   if ("" != message)
    ///   {
    ///     lbl_status.Text = message;
    ///   }
    /// }
    /// </remarks>
    /// <param name="text">text which will be appended to the log window</param>
    /// <param name="message">message (without percent sign) which will be displayed as toolstrip message in the form of "perecntage% message"</param>
    /// <param name="progress">if -1 then progress bar will step, if -2 then prgress bar will reset. if a value between Minimum and Maximum then progress will be set accordingly</param>
    public void logText(string text = ".", string message = "", int progress = -3)
    {
      // logText can be called from worker threads. Invoke runs it again on the UI thread with the
      // same three arguments and blocks the caller until that run finishes, because the controls
      // may only be touched on the thread that owns them.
      if (this.InvokeRequired)
      {
        LogTextCallback d = new LogTextCallback(this.logText);
        this.Invoke(d, new object[] { text, message, progress });
      }
      else
      {
        // Any failure below, such as a control error, is swallowed by the outer catch, so logging
        // never throws to its caller.
        try
        {

          // An empty text leaves the log alone, so logText("", msg, p) only updates the status
          // strip.
          if ("" != text)
          {
            // A leading dot marks a continuation: the text is appended to the current line without
            // a line break. Example: logText("Connecting") followed by logText(".") three times
            // shows "Connecting..." on one line. Substring(0, 1) cannot fail here because the
            // empty string was excluded above.
            if ("." == text.Substring(0, 1))
            {
              // Moving the caret to the end with zero length makes the colour setting apply to the
              // text appended next, not to whatever the user has selected.
              txt_log_main.SelectionStart = txt_log_main.TextLength;
              txt_log_main.SelectionLength = 0;
              txt_log_main.SelectionColor = txt_log_main.ForeColor;

              txt_log_main.AppendText(text);

              // Restored after the append so the selection at the end of the box keeps the default
              // colour.
              txt_log_main.SelectionColor = txt_log_main.ForeColor;

              // A lone dot is a progress tick and never scrolls. Longer dotted text scrolls to the
              // end unless the Fb connection is in the CONNECTING state.
              if (("." != text) && (ConnStatus.CONNECTING != this.connStatusFb))
              {
                this.txt_log_main.ScrollToCaret();
              }
            }
            else if ("" != text)
            {
              // Text that does not start with a dot is prefixed with Environment.NewLine, so it
              // begins a new line after whatever was written before.
              txt_log_main.SelectionStart = txt_log_main.TextLength;
              txt_log_main.SelectionLength = 0;
              txt_log_main.SelectionColor = txt_log_main.ForeColor;

              txt_log_main.AppendText(System.Environment.NewLine + text);

              txt_log_main.SelectionColor = txt_log_main.ForeColor;

              // Text ending with "+" is appended without scrolling, as is anything written while
              // connStatusFb is CONNECTING.
              if (
                (ConnStatus.CONNECTING != this.connStatusFb) &&
                (!text.EndsWith("+"))
              )
              {
                this.txt_log_main.ScrollToCaret();
              }
            }
          }

          // The progress argument selects one of four status-strip modes. The default -3 only
          // replaces the label, and only when message is not empty.
          if (-1 == progress)
          {
            // PerformStep advances the bar by pb_status.Step; the try keeps a failing step from
            // stopping the label update below.
            try
            {
              this.pb_status.PerformStep();
            }
            catch {}
            if ("" != message)
            {
              this.lbl_status.Text = message; // perecntage is added in logProgess
            }
          }
          else if (-2 == progress)
          {
            // -2 ends a sequence: the bar returns to 0 and the label is cleared, whatever message
            // holds.
            this.pb_status.Value = 0;
            this.lbl_status.Text = "";
          }
          else if (-3 == progress)
          {
            if ("" != message)
            {
              this.lbl_status.Text = message;
            }
          }
          else
          {
            try
            {
              // Any other value is taken as an absolute position. A value outside Minimum..Maximum
              // makes the ProgressBar throw ArgumentOutOfRangeException, and the catch then steps
              // the bar instead. Example: with Maximum 100, progress 150 fails and the bar
              // advances by one step.
              this.pb_status.Value = progress;
            }
            catch
            {
              try
              {
                pb_status.PerformStep();
              }
              catch {}
            }
            if ("" != message)
            {
              this.lbl_status.Text = message;
            }
          }
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// Static entry for code without a form reference; calls made before thisForm is set are
    /// dropped silently.
    /// </summary>
    public static void sLogText(string text = ".", string message = "", int progress = -3)
    {
      if (FormFb.thisForm != null)
      {
        FormFb.thisForm.logText(text, message, progress);
      }
    }
    public static void dbgPrint(string message)
    {
      // Forwards only while the check form exists, is not disposed and is visible. Otherwise the
      // message is discarded, so debug lines written while that window is closed are lost.
      if
      (
        (FormFb.thisForm != null)
        &&
        (FormFb.thisForm.m_formCheck != null)
        && (!FormFb.thisForm.m_formCheck.IsDisposed)
        && (FormFb.thisForm.m_formCheck.Visible)
      )
      {
        FormFb.thisForm.m_formCheck.dbgPrint(message);
      }
    }
    public static void dbgPrint(string format, params object[] args)
    {
      // Same guard as the single-string overload. format and args are passed on unformatted, and
      // m_formCheck.dbgPrint receives them as they are.
      if
      (
        (FormFb.thisForm != null)
        &&
        (FormFb.thisForm.m_formCheck != null)
        && (!FormFb.thisForm.m_formCheck.IsDisposed)
        && (FormFb.thisForm.m_formCheck.Visible)
      )
      {
        FormFb.thisForm.m_formCheck.dbgPrint(format, args);
      }
    }

    /// <summary>
    /// Returns the bar position as a percentage of Maximum. Example: Value 25 of Maximum 200 gives
    /// 12.5, which callers cut to 12 with an int cast. Minimum is not subtracted, so the figure
    /// matches the bar while Minimum is 0, as logProgressInit sets it.
    /// </summary>
    private double logProgressPercent()
    {
      // Starts at 0 so that a failing read of pb_status inside the try still returns 0.
      double proc = 0;
      try
      {
        // The 100.0 makes the division floating-point, so a Maximum of 0 gives NaN (Value 0) or
        // Infinity (Value above 0) instead of an exception; the check below turns both into 0.
        proc = (100.0 * pb_status.Value) / pb_status.Maximum;
      }
      catch {}
      if (double.IsNaN(proc) || double.IsInfinity(proc))
      {
        proc = 0;
      }
      return proc;
    }

    /// <summary> initializes the progress bar by a message with a given range (sets Minium to 0 and Maximum to the given value) and starts the first step
    /// </summary>
    /// <param name="message">message (without percent sign) which will be displayed as toolstrip message in the form of "perecntage% message"</param>
    public static void logProgressInit(string message = ".", int Value = 0, int Maximum = 100)
    {
      // Does nothing before thisForm is set. The bar is set directly here, without the Invoke step
      // that logText uses.
      if (FormFb.thisForm != null)
      {
        // set up progress bar
        FormFb.thisForm.pb_status.Minimum = 0;
        // Maximum is set before Value so that a starting Value above the old Maximum is accepted.
        // A Value outside 0..Maximum still throws ArgumentOutOfRangeException, because nothing in
        // this method catches it.
        FormFb.thisForm.pb_status.Maximum = Maximum;
        // The percentage in the label is computed from this Value before logText takes the first
        // step with -1. So an init with Value 0 shows "0% message" while the bar already stands
        // one step further.
        FormFb.thisForm.pb_status.Value = Value;

        // write message to message box and enter message to status line with progress 0%
        FormFb.thisForm.logText(
          string.Format("{0}", message),
          string.Format(
            "{1}% {0}",
            message,
            (int)FormFb.thisForm.logProgressPercent()
          ),
          -1
        );

        // Records the range and message with a millisecond timestamp in the check window, if it is
        // open.
        dbgPrint(string.Format(
          "{0:yyyy-MM-dd HH:mm:ss.fff} dbg:logProgressInit {1}/{2} '{3}'",
          DateTime.Now, FormFb.thisForm.pb_status.Value, FormFb.thisForm.pb_status.Maximum, message
        ));
      }
    }

    /// <summary> makes a progress step, i.e. performs a step of the progress bar. It sets the status line message and the message box "message"
    /// </summary>
    /// <param name="message">message (without percent sign) which will be displayed as toolstrip message in the form of "perecntage% message"</param>
    public static void logProgress(string message = ".", int progress = -1)
    {
      if (FormFb.thisForm != null)
      {
        // The log gets only a single dot appended to the current line, and message goes to the
        // status label. As in logProgressInit, the percent is read before the step, so it trails
        // the bar by one step. A progress of 0 or more sets the position instead of stepping.
        FormFb.thisForm.logText(
          ".",
          string.Format(
            "{1}% {0}",
            message,
            (int)FormFb.thisForm.logProgressPercent()
          ),
          progress
        );
      }
    }



    /// <summary> resets the progress bar and the status line message and writes "message" to the message box
    /// </summary>
    /// <param name="message">message written to the message box</param>
    public static void logProgressDone(string message = ". <<done>>")
    {
      if (FormFb.thisForm != null)
      {
        // write message to message box and reset the status line
        if (". <<done>>" == message)
        {
          // The default argument acts as a marker: it is replaced by ". " plus the result of
          // tl8("done", "valvimex_fb"). The leading dot is kept, so the word ends the current log
          // line.
          message = ". " + tl8("done", "valvimex_fb");
        }

        dbgPrint(String.Format(
          "{0:yyyy-MM-dd HH:mm:ss.fff} dbg:logProgressDone {1}/{2} '{3}'",
          DateTime.Now, FormFb.thisForm.pb_status.Value, FormFb.thisForm.pb_status.Maximum, message
        ));


        // -2 resets the bar to 0 and clears the status label, leaving the strip ready for the next
        // logProgressInit.
        FormFb.thisForm.logText(string.Format("{0}", message), string.Format("{1}% {0}", message, (int)FormFb.thisForm.logProgressPercent()), -2);
      }
    }

    /// <summary> stops the progress bar and adds the message
    /// </summary>
    /// <param name="message">message to be added to log</param>
    public static void logProgressDoneError(string message = ". <<error>>")
    {
      if (FormFb.thisForm != null)
      {
        // write message to message box
        if (". <<error>>" == message)
        {
          // Same marker swap as in logProgressDone, using the "error" key. The leading dot appends
          // the word to the line of the failed step.
          message = ". " + tl8("error", "valvimex_fb");
        }

        dbgPrint(String.Format(
          "{0:yyyy-MM-dd HH:mm:ss.fff} dbg:logProgressDoneError {1}/{2} '{3}'",
          DateTime.Now, FormFb.thisForm.pb_status.Value, FormFb.thisForm.pb_status.Maximum, message
        ));

        // -3 with an empty message leaves the label and the bar where they were, so the point at
        // which the sequence stopped stays visible. Only the log receives the text.
        FormFb.thisForm.logText(string.Format("{0}", message), "", -3);
      }
    }

    /// <summary>
    /// Matches consoleWrite's signature so it can re-enter through Invoke. Default parameter values
    /// are not used through a delegate, so all five arguments are passed explicitly.
    /// </summary>
    delegate string ConsoleWrite(string s, object[] values, System.Drawing.Color color, bool newline, bool noTl8);
    /// <summary>
    /// Writes one coloured entry to the log and returns the string it wrote. With newline true the
    /// entry starts a new line stamped with DateTime.Now.ToString() and " &gt; ". With newline
    /// false it is appended to the current line with a trailing space that separates it from the
    /// next inline piece.
    /// </summary>
    private string consoleWrite(string s, object[] values, System.Drawing.Color color, bool newline = true, bool noTl8 = false)
    {
      try
      {
        if (this.InvokeRequired)
        {
          ConsoleWrite d = new ConsoleWrite(this.consoleWrite);
          // Invoke returns the UI-thread call's result as object, which is cast back to the
          // written string.
          return (string)(this.Invoke(d, new object[] { s, values, color, newline, noTl8 }));
        }

        // write s to console
        // s is translated here (with tl8)

        txt_log_main.SelectionStart = txt_log_main.TextLength;
        txt_log_main.SelectionLength = 0;
        txt_log_main.SelectionColor = color;

        // With noTl8 the values are inserted into s by string.Format. Otherwise s, the "msg_dlg"
        // key and values are passed to CLang.tl8, and its result is what gets written and
        // returned.
        string tl8String = noTl8 ? string.Format(s, values) : CLang.tl8(s, "msg_dlg", values, false);

        if (newline)
        {
          // Example: newline true with "Port opened" appends a line break, the current date and
          // time in the local culture's format, " > " and "Port opened".
          txt_log_main.AppendText(System.Environment.NewLine + System.DateTime.Now.ToString() + " > " + tl8String);
        }
        else
        {
          txt_log_main.AppendText(tl8String + " ");
        }

        // Resets the colour after the append so the selection at the end of the box returns to the
        // default colour.
        txt_log_main.SelectionColor = txt_log_main.ForeColor;

        if (ConnStatus.CONNECTING != this.connStatusFb)
        {
          this.txt_log_main.ScrollToCaret();
        }
        return (tl8String);
      }
      catch
      {
        // On any failure, including a bad format string, the raw s is returned without values
        // inserted, so callers still get a string even if nothing was written.
        return s;
      }
    }
    /// <summary>
    /// Static wrapper. Without a form it writes nothing and returns s unchanged, without applying
    /// values.
    /// </summary>
    public static string sConsoleWrite(string s, object[] values, System.Drawing.Color color, bool newline, bool noTl8 = false)
    {
      if (FormFb.thisForm != null)
      {
        return FormFb.thisForm.consoleWrite(s, values, color, newline, noTl8);
      }
      else
      {
        return s;
      }
    }
    #endregion functions_log
  }
}
