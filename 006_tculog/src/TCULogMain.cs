/*
 * Main window of a Windows Forms tool that keeps a list of CTCU devices, polls them and shows what
 * they report. Load reads saved parameters, the two filter tables and the device list from XML
 * files under ApplicationData\LJU, then sets up UDP, options and language and starts timer1. Each
 * tick writes queued messages and moves every device's logList into the text box, the filter table
 * and the log file. It also adds devices found by the ARP scan, restarts UDP once the configured
 * local address is up and starts the DHCP server. A background logging thread shares tcuList and
 * polls the devices; additions to the list lock it so the thread can copy it safely. setLanguage
 * reads pars.DataSet, so pars must exist before it runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SmallDHCPServer_C;
using System.Data;
using System.Net.NetworkInformation;
using System.Reflection;
using System.IO;
using System.Runtime.InteropServices;
using altadex;
using System.Threading;
using System.Globalization;
using tcu_log.Properties;
using dravivio;
using Converter = dravivio.DRAVIVIO;
using DhcpServer = altadex.DHCP;

namespace tcu_log
{
    public partial class TCULogMain : Form
    {
        /// <summary>
        /// Built in the finally block of Load from dataSet. setLanguage, every CTCU constructor and
        /// the ARP filtering read it, so nothing may use it before Load reaches that block.
        /// </summary>
        CParams pars;
        
        /// <summary>
        /// Shared with the logging thread, which copies the list under lock before walking it; the
        /// ARP code in timer1_Tick adds under the same lock.
        /// </summary>
        List<CTCU> tcuList = new List<CTCU>();

        public static MemoryStream htmlStream;
        /// <summary>
        /// Polled on every tick for its counter, arpList and complete flag; while it is null, all
        /// scan handling is skipped.
        /// </summary>
        Carp arpScanner = null;
        Rectangle browserScroll = new Rectangle();
        DhcpServer dhcpServer = null;
        clsUDP udp = null;
        string ip_added = "192.68.0.2";
        bool sw_update = false;
        CTCU tcu_act = null;
        /// <summary>
        /// Running total of log entries received, 253-index entries included; the progress form
        /// shows it and the rates derived from it.
        /// </summary>
        int log_count = 0;
        /// <summary>
        /// Environment.TickCount baseline, in milliseconds, for the rates in the progress form.
        /// Example: 5,000 entries after 10,000 ms gives 500 per second.
        /// </summary>
        private int startTime;

        public List<C_tcu_log> log_change_list = new List<C_tcu_log>();
        public List<C_tcu_log> log_added_list = new List<C_tcu_log>();
        private List<byte> index_filter = new List<byte>();

        /// <summary>
        /// When visible, its label is rewritten on each tick that brings logs. If its DialogResult
        /// becomes Abort, the logging checkbox is cleared.
        /// </summary>
        private FormProgress progressForm = null;

        private List<C_tcu_log> before_after_logs;
        private List<C_tcu_log> lastpositions;
        private C_filtersystem filters;
        private C_filtersystem filters2;
        private bool sorting;
        private AppDataSet.filterDataTable filter1;
        private AppDataSet.filterDataTable filter2;
        private bool grids_locked;
        private ComboBox gridComboBox;
        private bool bCantConnectReported;
        private DataGridViewCell cellSelected;

        /// <summary>
        /// Feature number and scope flag passed to CoInternetSetFeatureEnabled; the flag applies
        /// the setting to the current process only.
        /// </summary>
        private const int FEATURE_DISABLE_NAVIGATION_SOUNDS = 21;
        private const int SET_FEATURE_ON_PROCESS = 0x00000002;

        /// <summary>
        /// P/Invoke into urlmon; MarshalAs Error returns the HRESULT as an int and does not raise
        /// an exception.
        /// </summary>
        [DllImport(@"urlmon.dll", CharSet = CharSet.Ansi)]
        [return: MarshalAs(UnmanagedType.Error)]
        static extern int CoInternetSetFeatureEnabled(
            int FeatureEntry,
            [MarshalAs(UnmanagedType.U4)] int dwFlags, bool fEnable);

        /// <summary>
        /// A non-zero window handle suspends drawing of that window, and IntPtr.Zero releases the
        /// lock again.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool LockWindowUpdate(IntPtr hWndLock);

        /// <summary>
        /// Turns off the navigation click sound of WebBrowser controls for the whole process. The
        /// HRESULT is ignored.
        /// </summary>
        static void DisableClickSounds()
        {
            CoInternetSetFeatureEnabled(
                FEATURE_DISABLE_NAVIGATION_SOUNDS,
                SET_FEATURE_ON_PROCESS,
                true);
        }

        /// <summary>
        /// Only builds the designer controls; data, network and language setup happen in
        /// TCULogMain_Load.
        /// </summary>
        public TCULogMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// DoubleBuffered is a protected Control property, so it is set through reflection with
        /// NonPublic binding to cut flicker while grid_log redraws.
        /// </summary>
        private void doubleBufferedIt(bool onOff)
        {
            grid_log.GetType().GetProperty("DoubleBuffered",
              System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(grid_log, onOff, 
              null);
        }

        /// <summary>
        /// The order matters. Parameters come first so pars exists, then UDP and options, the
        /// filters, the language (which needs pars), the timer, and last the device list (which
        /// needs pars and udp).
        /// </summary>
        private void TCULogMain_Load(object sender, EventArgs e)
        {
            try
            {
                if (System.IO.File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_log.xml")))
                {
                    dataSet.pars.ReadXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_log.xml"));
                }
                // The break limits the loop to the first row. Null columns there become false, so
                // later reads through CParams do not meet DBNull.
                foreach (DataRow row in dataSet.pars.Rows)
                {
                    for (int i = 0; i < dataSet.pars.Columns.Count; i ++)
                    {
                        if (row.IsNull(i))
                        {
                            row[i] = false;
                        }
                    }
                    break;
                }
            }
            catch (Exception ex)
            {
                // A failed read or patch empties the pars table; the finally block still builds
                // pars from whatever the data set holds.
                Console.WriteLine(ex.Message);
                dataSet.pars.Clear();
            }
            finally
            {
                // In finally so pars is set on every path, including after the catch.
                pars = new CParams(dataSet);
            }

            // loadOptions gets false when renewUDP succeeds and true when it does not.
            if (renewUDP(false))
            {
                loadOptions(false);
            } else {
                loadOptions(true);
            }

            try
            {
                // Fresh tables are made first, so both binding sources always get a table even
                // when the files are missing or reading throws.
                filter1 = new AppDataSet.filterDataTable();
                filter2 = new AppDataSet.filterDataTable();

                if (System.IO.File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "filter1.xml")))
                {
                    filter1.ReadXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "filter1.xml"));
                }
                if (System.IO.File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "filter2.xml")))
                {
                    filter2.ReadXml(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "filter2.xml"));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }

            filterBindingSource.DataSource = filter1;
            filter2BindingSource.DataSource = filter2;

            // The handler is run once with the option unchecked, so the grid starts in that state
            // before any devices are loaded.
            menu_hide_offline.Checked = false;
            menu_hide_offline_Click(null, null);

            // An empty setting is replaced by the installed UI culture and saved. Only "de-DE"
            // selects German; any other value, for example "fr-FR", falls back to en-GB.
            if (Settings.Default.lang == "")
            {
                Settings.Default.lang = CultureInfo.InstalledUICulture.ToString();
                Settings.Default.Save();
            }
            switch (Settings.Default.lang)
            {
                case "de-DE":
                    setLanguage("de-DE");
                    menu_de_DE.Checked = true;
                    break;
                default:
                    setLanguage("en-GB");
                    menu_en_GB.Checked = true;
                    break;
            }

            // A Windows Forms timer ticks on the UI thread, so the first tick cannot run until
            // Load returns and the device list is loaded.
            timer1.Start();

            // Setting index 0 needs items, which setLanguage has just filled for cb_index.
            cb_index.SelectedIndex = 0;
            cb_bool_op.SelectedIndex = 0;
            cb_compare.SelectedIndex = 0;
            cb_logical.SelectedIndex = 0;

            try
            {
                // Each saved row becomes a CTCU that shares pars, udp and the logWrite and
                // tcuUpdated callbacks with the window.
                string file_name = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU", "tcu_list.xml");
                if (File.Exists(file_name))
                {
                    tcuList.Clear();
                    dataSet.dt_tcus.Clear();
                    dataSet.dt_tcus.ReadXml(file_name);
                    foreach (AppDataSet.dt_tcusRow _row in dataSet.dt_tcus)
                    {
                        tcuList.Add(new CTCU(pars, _row, logWrite, udp, tcuUpdated));
                    }
                }
                // Checked is inverted first and then the click is performed, so the click handler
                // runs again now that the device list exists.
                menu_hide_offline.Checked = !menu_hide_offline.Checked;
                menu_hide_offline.PerformClick();
            }
            catch
            {
                // On any failure the device list starts empty, though dt_tcus may keep rows read
                // before the error.
                tcuList.Clear();
            }
        }

        /// <summary>
        /// Callback passed to each CTCU. It selects the grid_tcus row whose Field_id1 text equals
        /// the device id and makes it current. It then reloads the detail view through
        /// txt_id_TextChanged. If several rows match, each match clears the earlier selection, so
        /// the last one stays selected.
        /// </summary>
        private void tcuUpdated(CTCU tcu)
        {
            foreach(DataGridViewRow row in grid_tcus.Rows)
            {
                if(row.Cells[Field_id1.Index].Value.ToString() == tcu.id.ToString())
                {
                    grid_tcus.ClearSelection();
                    row.Selected = true;
                    grid_tcus.CurrentCell = row.Cells[col_actTcu.Index];
                }
            }
            txt_id_TextChanged(null, null);
        }

        /// <summary>
        /// Applies captions through CLang and reloads the log parameter table from the language
        /// resource. It then rebuilds cb_index, cb_argument and the combo columns of both filter
        /// grids from the same item lists.
        /// </summary>
        private void setLanguage(string language)
        {
            CLang.setLang(language, this, this.Name + "_");

            cb_index.Items.Clear();
            pars.DataSet.log_parameter.Clear();
            if (language == "de-DE")
            {
                // After loading the German table, each parameter name has the two-character
                // sequence replaced by "ä".
                pars.DataSet.log_parameter.ReadXml(new StringReader(Properties.Resources.log_params_de_DE));
                foreach(AppDataSet.log_parameterRow row in pars.DataSet.log_parameter.Rows)
                {
                    row.name = row.name.Replace("Ã¤", "ä");
                }
                // The "All" entry goes in first, so position n in cb_index matches log_parameter
                // row n-1.
                cb_index.Items.Add(@"0x00 Alle");
            }
            else    // default: en-GB
            {
                pars.DataSet.log_parameter.ReadXml(new StringReader(Properties.Resources.log_params_en_GB));
                cb_index.Items.Add(@"0x00 All");
            }

            grid_filter2.SuspendLayout();
            grid_filter.SuspendLayout();
            
            // The localized caption holds one item per CRLF-separated line. The old selection is
            // kept if it still fits the new list, otherwise index 0 is used.
            string[] arguments = CLang.getCaptionStrings("TCULogMain_cb_argument_items").Split(new string[] { "\r\n" },
                StringSplitOptions.None);
            int current = cb_argument.SelectedIndex;
            cb_argument.Items.Clear();
            foreach (string argument in arguments)
            {
                cb_argument.Items.Add(argument);
            }
            cb_argument.SelectedIndex = current < 0 || current >= cb_argument.Items.Count ? 0 : current;

            foreach (AppDataSet.log_parameterRow param in pars.DataSet.log_parameter.Rows)
            {
                // Each entry is the parameter index in the converter's hex notation, then a space
                // and the name.
                cb_index.Items.Add(Converter.int2hex(param.index, Converter.TABTYP.HEX_NOTATION, true) + " " + param.name);
            }

            // The grid combo columns receive copies of the combo box items, so stored filters show
            // text in the current language. Because cb_logical, cb_compare and cb_bool_op are not
            // rebuilt here, those columns copy their existing items.
            grid_filter_indexStr.Items.Clear();
            foreach (string item in cb_index.Items) {
                grid_filter_indexStr.Items.Add(item);
            }

            grid_filter_argumentStr.Items.Clear();
            foreach (string item in cb_argument.Items)
            {
                grid_filter_argumentStr.Items.Add(item);
            }

            grid_filter_logicalStr.Items.Clear();
            foreach (string item in cb_logical.Items)
            {
                grid_filter_logicalStr.Items.Add(item);
            }

            grid_filter_compareStr.Items.Clear();
            foreach (string item in cb_compare.Items)
            {
                grid_filter_compareStr.Items.Add(item);
            }

            grid_filter_bool_linkStr.Items.Clear();
            foreach (string item in cb_bool_op.Items)
            {
                grid_filter_bool_linkStr.Items.Add(item);
            }

            // now filter 2
            grid_filter2_indexStr.Items.Clear();
            foreach (string item in cb_index.Items)
            {
                grid_filter2_indexStr.Items.Add(item);
            }

            grid_filter2_argumentStr.Items.Clear();
            foreach (string item in cb_argument.Items)
            {
                grid_filter2_argumentStr.Items.Add(item);
            }

            grid_filter2_logicalStr.Items.Clear();
            foreach (string item in cb_logical.Items)
            {
                grid_filter2_logicalStr.Items.Add(item);
            }

            grid_filter2_compareStr.Items.Clear();
            foreach (string item in cb_compare.Items)
            {
                grid_filter2_compareStr.Items.Add(item);
            }

            grid_filter2_bool_linkStr.Items.Clear();
            foreach (string item in cb_bool_op.Items)
            {
                grid_filter2_bool_linkStr.Items.Add(item);
            }

            // Layout is resumed in reverse order of suspension, after all column lists are filled.
            grid_filter.ResumeLayout();
            grid_filter2.ResumeLayout();
        }


        /// <summary>
        /// Appends to txt_log in the given color at the end of the text and returns the text
        /// resolved from CLang with the values. With newline, it adds a timestamp, " &gt; " and a
        /// line break; without it, it adds a trailing space and no timestamp. The color is reset
        /// afterwards so plain appends keep the default color.
        /// </summary>
        private string logWrite (string s, object[] values, Color color, bool newline)
		{
			txt_log.SelectionStart = txt_log.TextLength;
			txt_log.SelectionLength = 0;
			txt_log.SelectionColor = color;
            string msg = CLang.getMsgStrings(s, values);
			if(newline)
			{
				txt_log.AppendText(System.DateTime.Now.ToString() + " > " + msg + Environment.NewLine);
			} else {
				txt_log.AppendText(msg + " ");
			}
			txt_log.SelectionColor = txt_log.ForeColor;			
			txt_log.ScrollToCaret();
            return msg;
		}

        /// <summary>
        /// While true, loggingThreadFunction keeps looping; clearing it ends the thread after its
        /// current pass.
        /// </summary>
        bool bLogging = false;
        Thread thrLogging;

        /// <summary>
        /// Each pass calls updated() on a copy of the device list taken under lock, so additions
        /// from the UI thread cannot break the enumeration. It sends a get for value 132 to each
        /// logging device with an empty command queue, then sleeps 1 ms.
        /// </summary>
        void loggingThreadFunction()
        {
            while (bLogging)
            {
                List<CTCU> tcus;
                lock (tcuList)
                {
                    tcus = new List<CTCU>(tcuList);
                }
                foreach(CTCU tcu in tcus)
                {
                    tcu.updated();
                    if(tcu.logging && tcu.commands.Count == 0)
                    {
                        tcu.sendGetValue(132);
                    }
                }
                System.Threading.Thread.Sleep(1);
            }
        }


		private void timer1_Tick(object sender, EventArgs e)
		{
            // Stopped here and restarted at the end, so the interval counts from the end of a
            // tick's work.
            timer1.Stop();

            if (pendingMessages.Count > 0)
            {
                List<C_msg> actmsgs;
                // Copy and clear happen under the lock; writing to the text box is done after the
                // lock is released.
                lock (pendingMessages) { actmsgs = new List<C_msg>(pendingMessages); pendingMessages.Clear(); }
                foreach(C_msg msg in actmsgs)
                {
                    logWrite(msg.msg, msg.parameter, msg.col, true);
                }
            }

            foreach(CTCU tcu in tcuList)
            {
                tcu.tt.Start();
            }

            bool tcu_changed = false;
            foreach (CTCU tcu in tcuList)
            {
                tcu.checkCommunication();
                // While the logging thread runs it calls updated() itself, so the tick calls it
                // only when not logging. The details are refreshed only for the device whose id is
                // in txt_id.
                if (!bLogging && tcu.updated())
                {
                    if(Converter.parse2int(txt_id.Text) == tcu.id)
                    {
                        txt_id_TextChanged(null, null);
                    }
                }

                if (tcu.logList != null)
                {
                    List<C_tcu_log> logs = null;
                    // The list is taken and the field set to null under the device's lock, so each
                    // entry is handled once. Entries that arrive later go to whatever list the
                    // device stores next.
                    lock (tcu.logList)
                    {
                        logs = tcu.logList;
                        tcu.logList = null;
                    }
                    foreach (C_tcu_log log in logs)
                    {
                        // A 253-index entry gets no row of its own. Its value32 is added to the
                        // iterations of the row of the device's last other entry, but only while
                        // table output is on and that entry has a row.
                        if (log.index == 253)
                        {
                            if (tcu.last_none_repeater != null && check_to_table.Checked && tcu.last_none_repeater.logRow != null)
                            {
                                tcu.last_none_repeater.logRow.iterations += log.value32;
                            }
                        }
                        else
                        {
                            tcu.last_none_repeater = log;
                            if (check_to_table.Checked)
                            {
                                filterItem(log, null, false);
                            }
                            if (check_text_output.Checked)
                            {
                                txt_log.AppendText(log.Text + Environment.NewLine);
                            }
                            // Text output switches itself off once the box holds more than 90% of
                            // MaxLength. Example: with MaxLength 1,000,000, it goes off after an
                            // append passes 900,000 characters.
                            if (0.9 * txt_log.MaxLength < txt_log.TextLength)
                            {
                                check_text_output.Checked = false;
                            }
                        }
                    }
                    log_count += logs.Count;
                    writeLogFile(tcu, logs);

                    if (progressForm != null && progressForm.Visible)
                    {
                        // Four lines: the entry count, entries per second, the count times 16, and
                        // that product per second. Example: 5,000 entries after 10,000 ms gives
                        // 5,000, 500, 80,000 and 8,000.
                        progressForm.lbl_text1.Text = string.Format(@"{0,0:N0}" + "\n" + @"{1,0:N0}" + "\n" + @"{2,0:N0}" + "\n" + @"{3,0:N0}", log_count, log_count / ((Environment.TickCount - startTime) / 1000.0), log_count * 16, log_count * 16 / ((Environment.TickCount - startTime) / 1000.0));
                        if(progressForm.DialogResult == DialogResult.Abort)
                        {
                            check_loging_activated.Checked = false;
                        }
                    }
                }
                // Also checked on ticks with no new logs, so an abort stops logging even when
                // nothing arrives.
                if (progressForm != null && progressForm.DialogResult == DialogResult.Abort && check_loging_activated.Checked)
                {
                    check_loging_activated.Checked = false;
                }

                // The box is cleared inside the device loop, so only the first device visited in
                // this tick is sent the value from num_move_log as a 16-bit value for 132.
                if (check_log_reset.Checked)
                {
                    tcu.sendSetValue(132, Converter.GetBytes((short) num_move_log.Value, true));
                    check_log_reset.Checked = false;
                }

                // Any changed device marks the tick for one grid refresh and gets a request for
                // all its values; the flag is then reset so each change is handled once.
                tcu_changed = tcu_changed || tcu.status_changed;
                if (tcu.status_changed)
                {
                    tcu.sendGetAllValues();
                }
                tcu.status_changed = false;
            }

            GC.Collect();


            if (tcu_changed)
            {
                grid_tcus.Refresh();
                txt_id_TextChanged(null, null);
            }

            // The progress bar follows the scanner counter. Once the counter reaches ping_count,
            // both go back to 0.
            if (arpScanner != null && arpScanner.counter != 0)
            {
                pb_status.Value = arpScanner.counter;
                if(arpScanner.counter == arpScanner.ping_count)
                {
                    arpScanner.counter = 0;
                    pb_status.Value = 0;
                }
            }
            if (arpScanner != null)
            {
                if (arpScanner.arpList.Count > 0)
                {
                    foreach (Sarp item in arpScanner.arpList)
                    {
                        // A found address is added only when its MAC lies within macStart..macEnd
                        // inclusive, no device already has that IP, and the IP text contains
                        // pars.localNet as a substring. The add is locked because the logging
                        // thread copies the list.
                        if(pars.row.macStart <= item.mac && pars.row.macEnd >= item.mac)
                        {
                            if (!tcuList.Exists(x => x.ip_act == item.ip.ToString()))
                            {
                                if(item.ip.ToString().Contains(pars.localNet))
                                {
                                    CTCU newTCU = new CTCU(pars, item, logWrite, udp, tcuUpdated);
                                    lock (tcuList)
                                    {
                                        tcuList.Add(newTCU);
                                    }
                                    logWrite("msg_1010", new string[] { newTCU.ip_act, newTCU.data.mac }, Color.Blue, true);
                                }
                            }
                        }
                    }
                    // The whole batch is cleared afterwards, so entries that were not accepted are
                    // dropped.
                    arpScanner.arpList.Clear();
                }
                // The scan menu stays disabled until the scanner reports complete.
                if(!menu_scan.Enabled && arpScanner.complete)
                {
                    menu_scan.Enabled = true;
                }
            }
            // While UDP is absent or not listening, up interfaces are searched for a unicast
            // address equal to pars.row.ipLocal. The break leaves only the address loop, so later
            // interfaces are still checked.
            if (udp == null || !udp.IsListening)
            {
                foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (item.OperationalStatus.ToString() == "Up" )
                    {
                        foreach (UnicastIPAddressInformation ip in item.GetIPProperties().UnicastAddresses)
                        {
                            if (ip != null && !ip.Address.IsIPv6LinkLocal)
                            {
                                if (ip.Address.ToString() == pars.row.ipLocal)
                                {
                                    renewUDP(true);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            // The DHCP server is created once, when the box is checked and UDP listens; nothing
            // here clears dhcpServer afterwards.
            if (check_dhcp_server_start.Checked && dhcpServer == null && udp != null && udp.IsListening)
            {
                dhcpServer = new DhcpServer(pars.dhcpParams, logWrite);
            }
            timer1.Start();
		}

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer timer1;
        private DataGridView grid_tcus;
        private StatusStrip statusStrip1;
        private Panel panel2;
        private Panel panel3;
        private Panel panel4;
        private Splitter splitter1;
        private Splitter splitter2;
        private GroupBox gb_tcu_list;
        private Panel panel1;
        private RichTextBox txt_log;
        private AppDataSet dataSet;
        private BindingSource dttcusBindingSource;
        /// <summary>
        /// Made the current column by tcuUpdated when it selects a device row.
        /// </summary>
        private DataGridViewTextBoxColumn col_actTcu;
        private DataGridViewTextBoxColumn col_actMac;
        private DataGridViewTextBoxColumn col_actIp;
        private DataGridViewTextBoxColumn col_actSn;
        private DataGridViewCheckBoxColumn Field_online1;
        private DataGridViewTextBoxColumn col_progress;
        private DataGridViewTextBoxColumn col_mac;
        /// <summary>
        /// Holds the device id that tcuUpdated compares as text with CTCU.id.
        /// </summary>
        private DataGridViewTextBoxColumn Field_id1;
        private ToolStripSeparator toolStripSeparator2;
        private TabControl tabControl;
        private TabPage tab_tcu_params;
        private GroupBox groupBox3;
        private TextBox txt_bv;
        private TextBox txt_id;
        private Label lbl_bv;
        private Label lbl_id;
        private GroupBox groupBox2;
        private Label label3;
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
        private GroupBox gb_old_tcu_values;
        private CheckBox check_dhcp;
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
        private TabPage tab_http;
        private WebBrowser webBrowser1;
        private TabPage tab_log;
        private Button btn_reset;
        private BindingSource logparameterBindingSource;
        private DataGridView grid_log_params;
        private Button btn_set_log_parameter;
        private MenuStrip menu_main;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem menu_options;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem menu_save;
        private ToolStripMenuItem menu_load;
        private ToolStripMenuItem menu_tcu;
        private ToolStripMenuItem menu_del_tcu;
        private ToolStripMenuItem menu_add_tcu;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem menu_hide_offline;
        private GroupBox grp_log_header;
        /// <summary>
        /// Cleared by the tick when the progress form reports Abort.
        /// </summary>
        private CheckBox check_loging_activated;
        private TextBox txt_logfile;
        private Label lbl_logfile;
        private Button btn_log_file;
        private DataGridView grid_log;
        private BindingSource logsBindingSource;
        private Button btn_deactivate;
        private Button btn_repeat_not;
        private Button btn_repeat;
        private Button btn_activate;
        private ToolStripStatusLabel lbl_status;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem menu_about;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem menu_scan;
        private TabPage tab_filter;
        private Button btn_load;
        private ToolStripProgressBar pb_status;
        /// <summary>
        /// Controls both adding table rows through filterItem and merging iteration counts from
        /// 253-index entries.
        /// </summary>
        private CheckBox check_to_table;
        /// <summary>
        /// Turned off by the tick once txt_log nears its MaxLength.
        /// </summary>
        private CheckBox check_text_output;
        private ComboBox cb_compare;
        private ComboBox cb_argument;
        private ComboBox cb_bool_op;
        private Label lbl_index_filter;
        private Label lbl_argument;
        private TextBox txt_logical;
        private Label lbl_value;
        private Label lbl_logical;
        private Label label8;
        private ComboBox cb_logical;
        private MaskedTextBox txt_value;
        private DataGridView grid_filter;
        private Button btn_add_query;
        private Label lbl_bool;
        private Label lbl_index;
        private ComboBox cb_index;
        private Label lbl_info;
        private Button btn_down;
        private Button btn_up;
        private BindingSource filterBindingSource;
        private Button btn_delete_filtrer;
        private CheckBox check_bracket_open;
        private Label lbl_bracket_open;
        private CheckBox check_bracket_close;
        private Label lbl_bracket_close;
        private Label lbl_rows;
        /// <summary>
        /// Its value is sent with the reset, cast to short.
        /// </summary>
        private NumericUpDown num_move_log;
        /// <summary>
        /// A one-shot request; the tick clears it after sending the reset to one device.
        /// </summary>
        private CheckBox check_log_reset;
        private Button btn_delete_filtrer2;
        private Button button2;
        private Button button3;
        private Button btn_add_query2;
        private BindingSource filter2BindingSource;
        private CheckBox check_positions;
        private BindingSource filterBindingSourcePos;
        private DataGridViewTextBoxColumn grid_log_tcu;
        private DataGridViewTextBoxColumn grid_log_time;
        private DataGridViewTextBoxColumn grid_log_index;
        private DataGridViewTextBoxColumn grid_log_iterations;
        private DataGridViewTextBoxColumn grid_log_text;
        private DataGridViewTextBoxColumn grid_log_code;
        private DataGridViewTextBoxColumn grid_log_fzModNr;
        private DataGridViewTextBoxColumn grid_log_LB_Info;
        private DataGridViewTextBoxColumn grid_log_HB_Info;
        private DataGridViewTextBoxColumn grid_log_MB_Info;
        private DataGridViewTextBoxColumn grid_log_TB_Info;
        private DataGridViewTextBoxColumn grid_log_value;
        private DataGridViewTextBoxColumn grid_log_position;
        private DataGridViewTextBoxColumn grid_log_no;
        private Button btn_filter_save_2;
        private Button btn_filter_load_2;
        private GroupBox grp_filter_additional;
        private CheckBox check_filter_additional;
        private Label lbl_filter_before;
        private NumericUpDown num_filter_before;
        private Label lbl_filter_after;
        private NumericUpDown num_filter_after;
        private GroupBox grp_filter_main;
        private Button btn_logs_clear;
        private TextBox txt_log_files;
        private Button btn_perform_logfiles;
        private Button btn_test_logfiles;
        private Button btn_filter_save_1;
        private Button btn_filter_load_1;
        private ToolStripMenuItem menu_language;
        private ToolStripMenuItem menu_en_GB;
        private ToolStripMenuItem menu_de_DE;
        private ToolStripMenuItem testerToolStripMenuItem;
        private DataGridViewCheckBoxColumn grid_filter_bracket_open;
        private DataGridViewTextBoxColumn grid_filter_id;
        private DataGridViewTextBoxColumn grid_filter_index;
        /// <summary>
        /// Filled by setLanguage from cb_index, like the other Str combo columns of this grid.
        /// </summary>
        private DataGridViewComboBoxColumn grid_filter_indexStr;
        private DataGridViewTextBoxColumn grid_filter_argument;
        private DataGridViewComboBoxColumn grid_filter_argumentStr;
        private DataGridViewTextBoxColumn grid_filter_logical;
        private DataGridViewComboBoxColumn grid_filter_logicalStr;
        private DataGridViewTextBoxColumn grid_filter_logical_value;
        private DataGridViewTextBoxColumn grid_filter_compare;
        private DataGridViewComboBoxColumn grid_filter_compareStr;
        private DataGridViewTextBoxColumn grid_filter_value;
        private DataGridViewCheckBoxColumn grid_filter_bracket_close;
        private DataGridViewTextBoxColumn grid_filter_bool_link;
        private DataGridViewComboBoxColumn grid_filter_bool_linkStr;
        private DataGridViewTextBoxColumn grid_filter_value64;
        private DataGridView grid_filter2;
        private DataGridViewCheckBoxColumn grid_filter2_bracket_open;
        private DataGridViewTextBoxColumn grid_filter2_id;
        private DataGridViewTextBoxColumn grid_filter2_index;
        /// <summary>
        /// Filled by setLanguage from the same lists as the first filter grid.
        /// </summary>
        private DataGridViewComboBoxColumn grid_filter2_indexStr;
        private DataGridViewTextBoxColumn grid_filter2_argument;
        private DataGridViewComboBoxColumn grid_filter2_argumentStr;
        private DataGridViewTextBoxColumn grid_filter2_logical;
        private DataGridViewComboBoxColumn grid_filter2_logicalStr;
        private DataGridViewTextBoxColumn grid_filter2_logical_value;
        private DataGridViewTextBoxColumn grid_filter2_compare;
        private DataGridViewComboBoxColumn grid_filter2_compareStr;
        private DataGridViewTextBoxColumn grid_filter2_value;
        private DataGridViewCheckBoxColumn grid_filter2_bracket_close;
        private DataGridViewTextBoxColumn grid_filter2_bool_link;
        private DataGridViewComboBoxColumn grid_filter2_bool_linkStr;
        private DataGridViewTextBoxColumn grid_filter2_value64;
        public GroupBox grp_tcu_scan;
        private Button btn_tcu_scan;
        public GroupBox grp_dhcp_server_start;
        /// <summary>
        /// Read on each tick; checking it starts the DHCP server once UDP is listening.
        /// </summary>
        private CheckBox check_dhcp_server_start;
        private DataGridViewTextBoxColumn grid_log_params_index;
        private DataGridViewTextBoxColumn grid_log_params_name;
        private DataGridViewCheckBoxColumn grid_log_params_active;
        private DataGridViewCheckBoxColumn grid_log_params_repeat;
        private DataGridViewCheckBoxColumn grid_log_params_active_new;
        private DataGridViewCheckBoxColumn grid_log_params_repeat_new;
        private NumericUpDown num_rows_max;
        private Button btn_save_table;
    }
}
