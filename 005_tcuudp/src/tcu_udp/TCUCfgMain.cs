/*
 * Main configuration window that ties together a local parameter set, a list of TCU entries, an
 * optional MAC-address database and simulated cyclic command and status tables. The constructor
 * builds the table form, its SPS view, a map and one vehicle row, then places single-row grids for
 * commands and status into the form's group boxes. On load, parameters and the TCU list are read
 * from XML files in the user's application-data folder and the firmware file is checked. setPF
 * then decides which tabs are shown from pars.row.extended and pars.row.ora, and calls open_db
 * only when an earlier call left try_to_connect_db set. Messages from all parts go through
 * logWrite, which localizes them via CLang and colors them in the log box.
 */
using dravivio;
using rentaLin;
using altadex;
using SmallDHCPServer_C;
using SOEM;
using SPS_Simu;
using tcu_log;
using DB_Server_Parameter = MCUService.DB_Server_Parameter;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using tcu_udp.Properties;
using Timer = System.Windows.Forms.Timer;

namespace tcu_udp
{
    public partial class TCUCfgMain : Form
    {
        private IContainer components;
        private dbDataSet dS;
        private Timer timer1;
        /// <summary>
        /// Acyclic data set instance, created together with the form.
        /// </summary>
        private DSacyclic dsAciclic = new DSacyclic();
        /// <summary>
        /// Declares CoInternetSetFeatureEnabled from urlmon, used to switch an Internet feature on
        /// or off.
        /// </summary>
        [DllImport("urlmon.dll")]
        [return: MarshalAs(UnmanagedType.Error)]
        private static extern int CoInternetSetFeatureEnabled(int FeatureEntry, [MarshalAs(UnmanagedType.U4)] int dwFlags, bool fEnable);

        /// <summary>
        /// LockWindowUpdate from user32, which suspends or resumes drawing of one window.
        /// </summary>
        [DllImport("user32")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);
        /// <summary>
        /// Feature index and scope flag passed to CoInternetSetFeatureEnabled; the scope flag
        /// applies the setting to the whole process.
        /// </summary>
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        private const int SET_FEATURE_ON_PROCESS = 2;

        /// <summary>
        /// Turns off the navigation click sound that WebBrowser controls play, for the whole
        /// process.
        /// </summary>
        private static void DisableClickSounds()
        {
            CoInternetSetFeatureEnabled(FEATURE_DISABLE_NAVIGATION_SOUNDS, SET_FEATURE_ON_PROCESS, true);
        }

        /// <summary>
        /// Optional second RichTextBox that logWrite mirrors every message into; null turns the
        /// mirror off.
        /// </summary>
        public RichTextBox secondLog = null;
        /// <summary>
        /// Created in TCUCfgMain_Load, so it is still null while the constructors run.
        /// </summary>
        public CParams pars;
        /// <summary>
        /// One CTCU per row of dS.dt_tcus, in row order, rebuilt in TCUCfgMain_Load.
        /// </summary>
        public List<CTCU> tcuList = new List<CTCU>();
        public static MemoryStream html = null;
        private Carp arp;
        private Rectangle browserScroll;
        private DHCP dhcp;
        /// <summary>
        /// Each CTCU built in TCUCfgMain_Load receives whatever value this field holds at that
        /// moment.
        /// </summary>
        private clsUDP udp = null;
        /// <summary>
        /// Result of the last open_db call; setPF adds the MAC-list tab only when it is true.
        /// </summary>
        private bool db_connected;
        private bool sw_update = false;
        private CTCU tcu_act = null;
        private string ip_added = "192.168.1.2";
        /// <summary>
        /// Set by open_db when it returns early; setPF reads it and clears it before making one
        /// connection attempt.
        /// </summary>
        private bool try_to_connect_db;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar pb_status;
        private ToolStripStatusLabel lbl_status;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Splitter splitter1;
        private Splitter splitter2;
        private MenuStrip menu_main;
        private ToolStripMenuItem einstellungenToolStripMenuItem;
        private ToolStripMenuItem menu_options;
        public Button btn_options;
        public GroupBox grp_tcu_scan;
        private Panel panel_top;
        private Button btn_tcu_scan;
        private Button btn_sw_update_selected;
        private GroupBox gb_tcu_list;
        private ToolStripStatusLabel lbl_srec;
        private ToolStripStatusLabel lbl_srec_intro;
        private ToolStripMenuItem menu_tcu_group;
        private ToolStripMenuItem menu_del_tcu;
        private ToolStripMenuItem menu_add_tcu;
        private GroupBox grp_sw_update;
        private Button btn_sw_update_all;
        public rentaLin.FormTabellen ft;
        private List<TableTab> tabs = new List<TableTab>();
        private FormAcyclic fa = null;
        private bool closing = false;
        private Panel panel1;
        private WebBrowser webBrowser1;
        private GroupBox grp_tables;
        private TabControl tabControl1;
        private TabPage tab_http;
        private TabPage tab_tcu_params;
        private GroupBox groupBox1;
        private GroupBox gb_old_tcu_values;
        private TextBox txt_tcu_no_act;
        private TextBox txt_tcu_no_switch;
        private TextBox txt_Sn;
        private TextBox txt_Workgroup;
        private TextBox txt_Hostname;
        private TextBox txt_Subnet;
        private TextBox txt_Dns;
        private TextBox txt_Gw;
        private TextBox txt_Ip;
        private TextBox txt_Wnr;
        private TextBox txt_Mac;
        private TextBox txt_Bgn;
        private TextBox txt_Tcu;
        private CheckBox check_dhcp;
        private GroupBox groupBox2;
        private Label lbl_wnr;
        private Label lbl_bgn;
        private Label lbl_sn;
        private Label lbl_workgroup;
        private Label lbl_hostname;
        private Label lbl_subnet;
        private Label lbl_dns;
        private Label lbl_gw;
        private Label lbl_ip;
        private Label lbl_dhcp;
        private Label lbl_mac;
        private Label lbl_tcu_no_switch_act;
        private Label lbl_tcu_no;
        private GroupBox gb_new_tcu_values;
        private CheckBox check_new_dhcp;
        private TextBox txt_newSn;
        private TextBox txt_newWorkgroup;
        private TextBox txt_newHostname;
        private TextBox txt_newSubnet;
        private TextBox txt_newDns;
        private TextBox txt_newGw;
        private TextBox txt_newIp;
        private TextBox txt_newWnr;
        private TextBox txt_newMac;
        private TextBox txt_newBgn;
        private TextBox txt_newTcu;
        private Label lbl_share;
        private Button btn_share;
        private Label lbl_id;
        private TextBox txt_id;
        private Button btn_scan_qr;
        private Label lbl_bv;
        private GroupBox groupBox3;
        private Label label8;
        private Button btn_mac_from_db;
        private Label label5;
        private Label lbl_send;
        private Button btn_reset;
        private Button btn_set_tcu_values;
        public GroupBox grp_dhcp_server_start;
        private CheckBox check_dhcp_server_start;
        public RichTextBox txt_log;
        private bool bCantConnectReported = false;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menu_hide_offline;
        private TextBox txt_bv;
        private BindingSource dttcusBindingSource;
        private TabPage tab_mac_list;
        private Button btn_delete_db;
        private Button btn_add_db;
        private GroupBox gb_details;
        private TextBox txt_bgn_db;
        private Button btn_save_db;
        private TextBox txt_mac_db;
        private Label lbl_time_db;
        private Label lbl_mac_db;
        private TextBox txt_time_db;
        private TextBox txt_sn_db;
        private Label lbl_bgn_db;
        private Label lbl_serial_db;
        private TextBox txt_project_db;
        private Label lbl_wnr_db;
        private Label lbl_project_db;
        private TextBox txt_wnr_db;
        private DataGridView grid_mac;
        private TextBox txt_id_db;
        private Label lb_id_db;
        private TextBox txt_customer_db;
        private Label lbl_customer_db;
        private Button btn_refresh_db;
        private Label label4;
        private Button btn_refresh_macs;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem menu_save;
        private ToolStripMenuItem menu_load;
        private ToolStripMenuItem menu_info;
        private ToolStripMenuItem menu_about;
        private GroupBox gb_pf;
        private TabPage tab_ec;
        private Button btn_load_bin;
        private Button btn_save_bin;
        private ComboBox cb_ec_adapter;
        private Button btn_ec_test;
        private Button btn_ec_adapterlist;
        private TextBox txt_ec_in_result;
        private GroupBox grp_ec;
        private TextBox txt_ec_file;
        private Button btn_ec_select_file;
        private TextBox txt_valvimex_result;
        private TextBox txt_fz_registered;
        private TextBox txt_notice_db;
        private Label lbl_notice_db;
        private Label lbl_docx_cells_2;
        private NumericUpDown num_cell_docx;
        private Button btn_docx_lbls;
        private Button btn_mac_export;
        private TextBox txt_fa_db;
        private Label lbl_fa_db;
        private Label lbl_docx_cells_1;
        private Button btn_setTime;
        private Button btn_db_update;
        private Label label9;
        private ToolStripMenuItem menu_language;
        private ToolStripMenuItem menu_en_GB;
        private ToolStripMenuItem menu_de_DE;
        private ToolStripMenuItem testerToolStripMenuItem;
        private Button btn_load_idm;
        private GroupBox grp_tcu_comm;
        private Button btn_conn_close;
        private Button btn_conn_open;
        private DataGridViewTextBoxColumn col_actTcu;
        private DataGridViewTextBoxColumn col_actMac;
        private DataGridViewTextBoxColumn col_actIp;
        private DataGridViewTextBoxColumn col_actSn;
        private DataGridViewCheckBoxColumn Field_online1;
        private DataGridViewTextBoxColumn col_mac;
        public DataGridView grid_tcus;
        private DataGridViewTextBoxColumn Field_id1;
        private DataGridViewTextBoxColumn col_progress;
        private TextBox txt_ec_out_result;
        private Button btn_fz_deregister;
        private Button btn_fz_register;
        private GroupBox grp_cmd;
        private GroupBox grp_state;
        private TextBox txt_cmd_distance;
        private Label label12;
        private Timer ton_ec;
        private CheckBox check_calc_distance;
        private GroupBox grp_eeprom;
        private GroupBox grp_acyclic;
        private Label lbl_in;
        private Label lbl_out;
        private Button btn_telsalix_open;
        private Button btn_load_jalnetix;
        private Button btn_send_params;
        private Button btn_acyclic_show;
        private Button btn_show_tab;
        private GroupBox gb_act_type;
        private ComboBox cb_fz_type;
        private GroupBox gb_act_tcu;
        private ComboBox cb_tab_index;
        private Timer ton_check_params;
        private Button btn_outom_stoppp;
        private Timer ton_reconnect_ec;
        private CheckBox check_ec_reconnect;
        private Timer ton_tcu_update;
        private BindingSource mACADRESSENBindingSource;
        private ToolStripMenuItem menu_pl_pl;
        private Timer tmrStart;
        private RichTextBox txt_ec_out;
        private ToolStripStatusLabel status_udp;
        /// <summary>
        /// Filled by GetAvailableInterfaces when the form object is created, before any constructor
        /// body runs; each entry holds three strings.
        /// </summary>
        private List<Tuple<string, string, string>> interfaces = GetAvailableInterfaces();
        private ushort myVehicle_no;
        /// <summary>
        /// Typed rows of the simulation data set; the constructor points each one at row 0 of its
        /// table after addGrid has left that table with exactly one row.
        /// </summary>
        private SPS_Simu.DSet.cycl_cmd_fzRow cmd_veh;
        private SPS_Simu.DSet.cycl_cmd_tcusRow cmd_tcu;
        private SPS_Simu.DSet.fz_statRow state_veh;
        private SPS_Simu.DSet.tcus_statusRow state_tcu;
        private DS.tables_crcRow crc_row;
        private FormMap map;
        private VehInfoBox veh;
        private Thread ecThr = null;
        private byte[] buffer_ecin = new byte[492];
        private byte[] buffer_ecout = new byte[492];
        private int NbSlaves;
        private string userinput = "";
        private bool bCloseEC = false;
        /// <summary>
        /// Stays null until a device is created; ecState starts at Init.
        /// </summary>
        private EthCATDevice EC_device = null;
        private string PcapInterfaceName = "";
        private SlaveState ecState = SlaveState.Init;
        /// <summary>
        /// EEPROM image buffers stay null until a file is loaded or read back.
        /// </summary>
        private byte[] eeproFileWrite = null;
        private bool bWriteSuccess = false;
        private byte[] eeproFileRead = null;
        public GroupBox groupBox4;
        private Button btn_refresh_tcu;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menu_ec_test;
        private DataGridViewTextBoxColumn grid_mac_macstring;
        private DataGridViewTextBoxColumn grid_mac_mac;
        private DataGridViewTextBoxColumn grid_mac_sn;
        private DataGridViewTextBoxColumn fADataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grid_mac_projekt;
        private DataGridViewTextBoxColumn pROJEKTBEZDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn kUNDEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn wNRDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn bGNDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grid_mac_id;
        private DataGridViewTextBoxColumn zEITDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn nOTICEDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn grid_mac_booked;

        /// <summary>
        /// Builds the full window: the table form and its SPS view, a map, and one vehicle row with
        /// number 0. Each grid step runs in its own try block, so a failure shows a numbered
        /// message box and the remaining steps still run. A failed step leaves its row field null.
        /// </summary>
        public TCUCfgMain()
        {
            InitializeComponent();
            ft = new FormTabellen();
            ft.sps = new FormSPS(ft.ds_simu, ft.pars, null);
            map = new FormMap(ft, false, true, true, ft.consoleWrite);
            DS.fzRow fzRow = ft.dSet.fz.NewfzRow();
            fzRow.fz_no = 0;    // the fresh row needs its vehicle number (DS.fz.fz_no has no default value)
            veh = new VehInfoBox(fzRow, map, ft.consoleWrite, ft.pars);
            // The row is added only after VehInfoBox is built, and map.Rebuild follows so the map
            // includes it.
            ft.dSet.fz.Rows.Add(veh.row);
            map.Rebuild();
            // Creates an empty simulation data set when FormTabellen has none, so the grid steps
            // below have tables to work on.
            if (ft.ds_simu == null)
            {
                ft.ds_simu = new DSet();
            }
            try
            {
                // Command grid for the vehicle, placed at the left edge of grp_cmd; addGrid also
                // resets its table to one blank row.
                addGrid(grp_cmd, ft.sps.grid_cycl_cmd_fz, ft.ds_simu.cycl_cmd_fz, 6, 16);
            }
            catch (Exception ex)
            {
                MessageBox.Show("3" + Environment.NewLine + ex.Message);
            }
            try
            {
                // Row 0 exists because addGrid has just added it; any exception here is reported
                // as step 3.1.
                cmd_veh = (DSet.cycl_cmd_fzRow)ft.ds_simu.cycl_cmd_fz.Rows[0];
            }
            catch (Exception ex)
            {
                MessageBox.Show("3.1" + Environment.NewLine + ex.Message);
            }
            try
            {
                // TCU command grid goes to the right of the vehicle grid in the same group box, at
                // x = 340.
                addGrid(grp_cmd, ft.sps.grid_cycl_cmds_tcus, ft.ds_simu.cycl_cmd_tcus, 340, 16);
                cmd_tcu = (DSet.cycl_cmd_tcusRow)ft.ds_simu.cycl_cmd_tcus.Rows[0];
                ft.sps.grid_cycl_cmds_tcus.DataSource = ft.ds_simu.cycl_cmd_tcus;
            }
            catch (Exception ex)
            {
                MessageBox.Show("4" + Environment.NewLine + ex.Message);
            }
            try
            {
                // Status grids: vehicle status at x = 6 and TCU status at x = 566 inside
                // grp_state.
                addGrid(grp_state, ft.sps.grid_cycl_status_fz, ft.ds_simu.fz_stat, 6, 16);
                state_veh = (DSet.fz_statRow)ft.ds_simu.fz_stat.Rows[0];
                addGrid(grp_state, ft.sps.grid_cycl_status_tcu, ft.ds_simu.tcus_status, 566, 16);
            }
            catch (Exception ex)
            {
                MessageBox.Show("5" + Environment.NewLine + ex.Message);
            }
            try
            {
                state_tcu = (DSet.tcus_statusRow)ft.ds_simu.tcus_status.Rows[0];
                // The TCU number column of the status grid is made read-only.
                ft.sps.grid_cycl_status_tcu_no.ReadOnly = true;
                ft.sps.grid_cycl_status_fz_no.HeaderText = "Fahrzeug";
            }
            catch (Exception ex)
            {
                MessageBox.Show("6" + Environment.NewLine + ex.Message);
            }
            try
            {
                // Called with true after all grids and rows are set up; the tester constructor
                // passes false.
                ft.acceptCanges(true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("7" + Environment.NewLine + ex.Message);
            }
        }

        /// <summary>
        /// Builds the same table form, map and vehicle row but places no grids and leaves the
        /// command and state row fields null. It does not create ds_simu when missing and has no
        /// try blocks, so any exception reaches the caller. The bMcuTester value is not read.
        /// </summary>
        public TCUCfgMain(bool bMcuTester)
        {
            InitializeComponent();
            ft = new FormTabellen();
            ft.sps = new FormSPS(ft.ds_simu, ft.pars, null);
            map = new FormMap(ft, false, true, true, ft.consoleWrite);
            DS.fzRow fzRow = ft.dSet.fz.NewfzRow();
            fzRow.fz_no = 0;    // the fresh row needs its vehicle number (DS.fz.fz_no has no default value)
            veh = new VehInfoBox(fzRow, map, ft.consoleWrite, ft.pars);
            ft.dSet.fz.Rows.Add(veh.row);
            map.Rebuild();
            ft.sps.grid_cycl_status_tcu_no.ReadOnly = true;
            ft.sps.grid_cycl_status_fz_no.HeaderText = "Fahrzeug";
            ft.acceptCanges(false);
        }

        /// <summary>
        /// Prepares a DataTable to show exactly one row and places its grid inside a group box. For
        /// example, a table holding 5 rows is emptied and gets one new row with column defaults, so
        /// callers can then read Rows[0]. The grid is moved to (left, top), given a fixed height of
        /// 42 and anchored top-left, so resizing the group box does not stretch it.
        /// </summary>
        private void addGrid(GroupBox grp, DataGridView grid, DataTable dt, int left, int top)
        {
            dt.Rows.Clear();
            dt.Rows.Add(dt.NewRow());
            grp.Controls.Add(grid);
            grid.Left = left;
            grid.Top = top;
            grid.Height = 42;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }

        /// <summary>
        /// Shows the extra status columns c, d and pos2 only when the upward packet type is 2, and
        /// the command columns c and d only when the downward packet type is 2; any other value,
        /// such as 1, hides them.
        /// </summary>
        private void adjustGrids()
        {
            ft.sps.grid_cycl_status_fz_c.Visible = ft.sps.grid_cycl_status_fz_d.Visible = ft.sps.grid_cycl_status_fz_pos2.Visible = (ft.pars.packet_type_up == 2);
            ft.sps.grid_cycl_cmd_fz_c.Visible = ft.sps.grid_cycl_cmd_fz_d.Visible = (ft.pars.packet_type_down == 2);
        }

        ////////////////////////////////// S Y M A //////////////////////////////////

        private bool open_db()
        {
            // A connection is attempted only when ora is non-zero and extended equals 22.
            // Otherwise the method returns false and sets try_to_connect_db so that setPF can try
            // later. Before a new attempt, an existing connection is closed and a new SQL object
            // is built from the default server parameters.
            if (pars.row.ora == 0 || pars.row.extended != 22)
            {
                try_to_connect_db = true;
                return db_connected = false;
            }
            try
            {
                if (sql != null)
                    sql.close();
                        sql = new SQL(DB_Server_Parameter.loadParams(DB_Server_Parameter.defaultDBConfig), null);
                    int errno = -2;
                    if (sql != null)
                       db_connected = sql.open("macadressen", out errno);
                    else
                    logWrite("msg_0000", new object[] { "Can't connect to DB." }, Color.Red, true);
                    // Reads the highest BOOKED value and stores it in pars.row.book_no; a null or
                    // unparsable result is left to DRAVIVIO.parse2uint.
                    pars.row.book_no = dravivio.DRAVIVIO.parse2uint(sql.select("SELECT MAX(BOOKED) FROM MACADRESSEN", null, true));
                    // Rows holding the highest BOOKED value move one higher, while
                    // pars.row.book_no keeps the old maximum. Example: MAX is 7, so rows with 7
                    // become 8 and book_no stays 7.
                    sql.updateInsert("UPDATE MACADRESSEN SET BOOKED = {0} WHERE BOOKED = {1}", pars.row.book_no + 1, pars.row.book_no);
                    // Loads the whole table into dS.MACADRESSEN with the newest ID first; the SQL
                    // object's connected state then becomes the result.
                    sql.select("SELECT * FROM MACADRESSEN ORDER BY ID DESC", dS.MACADRESSEN);
                    db_connected = sql.connected;
            }
            catch (Exception ex)
            {
                // Any exception while opening or querying is written to the console and the log
                // box and makes the result false.
                Console.WriteLine("DB Zugriff: " + ex.Message);
                db_connected = false;
                logWrite("msg_0000", new object[] { ex.Message }, Color.Red, true);
            }
            return db_connected;
        }

        /// <summary>
        /// Runs when the form loads. Parameters are read first because loadOptions, setPF and the
        /// language switch all read pars.row.
        /// </summary>
        private void TCUCfgMain_Load(object sender, EventArgs e)
        {
            try
            {
                // The parameter file lives in the roaming application-data folder; if it is
                // missing, the pars table keeps whatever it already held.
                string loaded_file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_configurator.xml");
                if (System.IO.File.Exists(loaded_file))
                {
                    dS.pars.ReadXml(loaded_file);
                }
            }
            catch
            {
                // A malformed file empties the parameter table instead of stopping the load.
                dS.pars.Clear();
            }
            finally
            {
                // Placed in finally, so pars is created even when reading failed.
                pars = new CParams(dS);
            }
            // Processes pending window messages so the form can paint before the slower steps
            // below.
            Application.DoEvents();

            loadOptions(false);
            lbl_srec.Text = pars.row.srecFile;
            try
            {
                if (File.Exists(lbl_srec.Text))
                {
                    // The extension ".hex" selects type 2 and anything else type 1; the comparison
                    // is case-sensitive, so "FW.HEX" gives 1.
                    pars.asciiType = (byte)((Path.GetExtension(lbl_srec.Text) == ".hex") ? 2 : 1);
                    pars.srecStream = new StreamReader(lbl_srec.Text);
                }
                else
                    pars.srecError = "File does not exist.";

                // Any non-empty srecError, including the missing-file message, turns the label
                // gray and replaces the path with the error text; only an empty error stores the
                // path back into pars.row.srecFile.
                if (pars.srecError == string.Empty)
                {
                    lbl_srec.BackColor = Color.Green;
                    pars.row.srecFile = lbl_srec.Text;
                }
                else
                {
                    lbl_srec.BackColor = Color.Gray;
                    lbl_srec.Text = pars.srecError;
                }
            }
            catch
            {
                // An exception, for example while opening the file, only grays the label; the text
                // keeps the path.
                lbl_srec.BackColor = Color.Gray;
            }

            try
            {
                string loaded_tcu_list = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_list.xml");
                if (File.Exists(loaded_tcu_list))
                {
                    // Existing entries are discarded before reading so the list matches the file.
                    // Each row gets its own CTCU, which shares pars, logWrite, udp and the
                    // tcuUpdated callback.
                    tcuList.Clear();
                    dS.dt_tcus.Clear();
                    dS.dt_tcus.ReadXml(loaded_tcu_list);
                    foreach (dbDataSet.dt_tcusRow row in dS.dt_tcus)
                        tcuList.Add(new CTCU(pars, row, logWrite, udp, tcuUpdated));
                }

                // Runs even when no file was found. Every new* column that is still null is copied
                // from its current value, so the edit fields start equal to the current values;
                // values already set are kept.
                foreach (dbDataSet.dt_tcusRow row in dS.dt_tcus.Rows)
                {
                    if (row.IsnewBgnNull()) row.newBgn = row.Bgn;
                    if (row.IsnewDhcpNull()) row.newDhcp = row.dhcp;
                    if (row.IsnewDnsNull()) row.newDns = row.dns;
                    if (row.IsnewGwNull()) row.newGw = row.gw;
                    if (row.IsnewHostnameNull()) row.newHostname = row.hostname;
                    if (row.IsnewIpNull()) row.newIp = row.ip;
                    if (row.IsnewMacNull()) row.newMac = row.mac;
                    if (row.IsnewSnNull()) row.newSn = row.sn;
                    if (row.IsnewSubnetNull()) row.newSubnet = row.subnet;
                    if (row.IsnewTcuNull()) row.newTcu = row.tcu_no;
                    if (row.IsnewWnrNull()) row.newWnr = row.Wnr;
                    if (row.IsnewWorkgroupNull()) row.newWorkgroup = row.workgroup;
                }

            }
            catch
            {
                // On any error only tcuList is emptied; rows already read into dS.dt_tcus stay.
                tcuList.Clear();
            }
            setPF();
            menu_hide_offline.Checked = false;
            // Calls the handler directly, starting from the unchecked state, so the list follows
            // that setting at startup.
            menu_hide_offline_Click(null, null);
            // An unknown or null language falls into default and uses en-GB, the same as an
            // explicit en-GB.
            switch (pars.row.lang)
            {
                default:
                    setLanguage("en-GB");
                    menu_en_GB.Checked = true;
                    break;
                case "en-GB":
                    setLanguage("en-GB");
                    menu_en_GB.Checked = true;
                    break;
                case "de-DE":
                    setLanguage("de-DE");
                    menu_de_DE.Checked = true;
                    break;
                case "pl-PL":
                    setLanguage("pl-PL");
                    menu_pl_pl.Checked = true;
                    break;
            }
            // The EEPROM file path comes from the application settings, not from pars.
            txt_ec_file.Text = Settings.Default.eepromFile;
        }

        /// <summary>
        /// Shows or hides tabs and panels based on pars.row.extended and pars.row.ora. With
        /// extended 22, gb_pf is shown and the MAC-list tab is added once a database connection
        /// exists. In that case tab_ec is added only when ec_master.dll sits next to the
        /// executable. Any other extended value removes both tabs, and the Contains checks keep
        /// repeated calls from adding a tab twice.
        /// </summary>
        private void setPF()
        {

            switch (pars.row.extended)
            {
                case 22:
                    if (pars.row.ora > 0)
                    {
                        // The flag is cleared before the attempt, so a failed connection is not
                        // retried on each later call.
                        if (!db_connected && try_to_connect_db)
                        {
                            try_to_connect_db = false;
                            open_db();
                        }
                        if (db_connected)
                        {
                            if (!tabControl1.TabPages.Contains(tab_mac_list))
                                tabControl1.TabPages.Add(tab_mac_list);
                            num_cell_docx_ValueChanged(this, EventArgs.Empty);   // the label sheet caption is a template until filled
                        }
                    }
                    gb_pf.Visible = true;
                    if (System.IO.File.Exists(System.IO.Path.GetDirectoryName((Application.ExecutablePath)) + @"\ec_master.dll"))
                    {
                        if (!tabControl1.TabPages.Contains(tab_ec))
                            tabControl1.TabPages.Add(tab_ec);
                    }
                    break;
                default:
                    if (tabControl1.TabPages.Contains(tab_mac_list))
                        tabControl1.TabPages.Remove(tab_mac_list);
                    if (tabControl1.TabPages.Contains(tab_ec))
                        tabControl1.TabPages.Remove(tab_ec);

                    break;
            }
            // Whatever extended holds, ora 0 always removes the MAC-list tab.
            if (pars.row.ora == 0)
            {
                if (tabControl1.TabPages.Contains(tab_mac_list))
                    tabControl1.TabPages.Remove(tab_mac_list);
            }

        }
        ////////////////////////////////// L O G //////////////////////////////////
        private string logWrite(string s, object[] values, Color color, bool newline = true)
        {
            // Appends one localized message to txt_log in the given color. The caret moves to the
            // end with an empty selection so that SelectionColor applies only to the new text, and
            // the color is reset afterwards. With newline true the text gets a local timestamp, "
            // > " and a line break; with false it is appended as is. The same text goes to
            // secondLog when set, where the no-newline form adds a trailing space. Returns the
            // localized string.
            txt_log.SelectionStart = txt_log.TextLength;
            txt_log.SelectionLength = 0;
            txt_log.SelectionColor = color;
            string str = CLang.getMsgStrings(s, values);
            if (newline)
                txt_log.AppendText(DateTime.Now.ToString() + " > " + str + Environment.NewLine);
            else
                txt_log.AppendText(str);
            txt_log.SelectionColor = txt_log.ForeColor;
            txt_log.ScrollToCaret();
            if (secondLog != null)
            {
                secondLog.SelectionStart = secondLog.TextLength;
                secondLog.SelectionLength = 0;
                secondLog.SelectionColor = color;
                if (newline)
                    secondLog.AppendText(DateTime.Now.ToString() + " > " + str + Environment.NewLine);
                else
                    secondLog.AppendText(str + " ");
                secondLog.SelectionColor = txt_log.ForeColor;
                secondLog.ScrollToCaret();
            }
            return str;
        }

        /// <summary>
        /// Uses the same coloring and timestamp rules as logWrite but writes only to txt_ec_out,
        /// with no mirror, and the no-newline form always ends with a space.
        /// </summary>
        private string ecLogWrite(string s, object[] values, Color color, bool newline = true)
        {
            txt_ec_out.SelectionStart = txt_ec_out.TextLength;
            txt_ec_out.SelectionLength = 0;
            txt_ec_out.SelectionColor = color;
            string str = CLang.getMsgStrings(s, values);
            if (newline)
                txt_ec_out.AppendText(DateTime.Now.ToString() + " > " + str + Environment.NewLine);
            else
                txt_ec_out.AppendText(str + " ");
            txt_ec_out.SelectionColor = txt_ec_out.ForeColor;
            txt_ec_out.ScrollToCaret();
            return str;
        }
    }
}
