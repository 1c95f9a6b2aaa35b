namespace tcu_udp {
  public partial class TCUCfgMain : System.Windows.Forms.Form {
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TCUCfgMain));
      this.timer1 = new System.Windows.Forms.Timer(this.components);
      this.grid_tcus = new System.Windows.Forms.DataGridView();
      this.col_actTcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_actMac = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_actIp = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_actSn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Field_online1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
      this.col_mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Field_id1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.col_progress = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.dttcusBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.dS = new tcu_udp.dbDataSet();
      this.statusStrip1 = new System.Windows.Forms.StatusStrip();
      this.status_udp = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
      this.pb_status = new System.Windows.Forms.ToolStripProgressBar();
      this.lbl_srec_intro = new System.Windows.Forms.ToolStripStatusLabel();
      this.lbl_srec = new System.Windows.Forms.ToolStripStatusLabel();
      this.panel2 = new System.Windows.Forms.Panel();
      this.gb_tcu_list = new System.Windows.Forms.GroupBox();
      this.panel_top = new System.Windows.Forms.Panel();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.btn_ec_test = new System.Windows.Forms.Button();
      this.grp_dhcp_server_start = new System.Windows.Forms.GroupBox();
      this.check_dhcp_server_start = new System.Windows.Forms.CheckBox();
      this.grp_sw_update = new System.Windows.Forms.GroupBox();
      this.btn_sw_update_all = new System.Windows.Forms.Button();
      this.btn_sw_update_selected = new System.Windows.Forms.Button();
      this.grp_tcu_scan = new System.Windows.Forms.GroupBox();
      this.btn_tcu_scan = new System.Windows.Forms.Button();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.btn_options = new System.Windows.Forms.Button();
      this.panel3 = new System.Windows.Forms.Panel();
      this.splitter1 = new System.Windows.Forms.Splitter();
      this.panel4 = new System.Windows.Forms.Panel();
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tab_tcu_params = new System.Windows.Forms.TabPage();
      this.gb_pf = new System.Windows.Forms.GroupBox();
      this.label9 = new System.Windows.Forms.Label();
      this.btn_db_update = new System.Windows.Forms.Button();
      this.txt_newSn = new System.Windows.Forms.TextBox();
      this.txt_newBgn = new System.Windows.Forms.TextBox();
      this.txt_newMac = new System.Windows.Forms.TextBox();
      this.label8 = new System.Windows.Forms.Label();
      this.txt_newWnr = new System.Windows.Forms.TextBox();
      this.btn_mac_from_db = new System.Windows.Forms.Button();
      this.btn_scan_qr = new System.Windows.Forms.Button();
      this.label5 = new System.Windows.Forms.Label();
      this.btn_reset = new System.Windows.Forms.Button();
      this.lbl_send = new System.Windows.Forms.Label();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.btn_refresh_tcu = new System.Windows.Forms.Button();
      this.btn_setTime = new System.Windows.Forms.Button();
      this.txt_bv = new System.Windows.Forms.TextBox();
      this.txt_id = new System.Windows.Forms.TextBox();
      this.lbl_bv = new System.Windows.Forms.Label();
      this.lbl_id = new System.Windows.Forms.Label();
      this.lbl_share = new System.Windows.Forms.Label();
      this.btn_set_tcu_values = new System.Windows.Forms.Button();
      this.btn_share = new System.Windows.Forms.Button();
      this.gb_new_tcu_values = new System.Windows.Forms.GroupBox();
      this.check_new_dhcp = new System.Windows.Forms.CheckBox();
      this.txt_newWorkgroup = new System.Windows.Forms.TextBox();
      this.txt_newHostname = new System.Windows.Forms.TextBox();
      this.txt_newSubnet = new System.Windows.Forms.TextBox();
      this.txt_newDns = new System.Windows.Forms.TextBox();
      this.txt_newGw = new System.Windows.Forms.TextBox();
      this.txt_newIp = new System.Windows.Forms.TextBox();
      this.txt_newTcu = new System.Windows.Forms.TextBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.lbl_wnr = new System.Windows.Forms.Label();
      this.lbl_bgn = new System.Windows.Forms.Label();
      this.lbl_sn = new System.Windows.Forms.Label();
      this.lbl_workgroup = new System.Windows.Forms.Label();
      this.lbl_hostname = new System.Windows.Forms.Label();
      this.lbl_subnet = new System.Windows.Forms.Label();
      this.lbl_dns = new System.Windows.Forms.Label();
      this.lbl_gw = new System.Windows.Forms.Label();
      this.lbl_ip = new System.Windows.Forms.Label();
      this.lbl_dhcp = new System.Windows.Forms.Label();
      this.lbl_mac = new System.Windows.Forms.Label();
      this.lbl_tcu_no_switch_act = new System.Windows.Forms.Label();
      this.lbl_tcu_no = new System.Windows.Forms.Label();
      this.gb_old_tcu_values = new System.Windows.Forms.GroupBox();
      this.check_dhcp = new System.Windows.Forms.CheckBox();
      this.txt_tcu_no_act = new System.Windows.Forms.TextBox();
      this.txt_tcu_no_switch = new System.Windows.Forms.TextBox();
      this.txt_Sn = new System.Windows.Forms.TextBox();
      this.txt_Workgroup = new System.Windows.Forms.TextBox();
      this.txt_Hostname = new System.Windows.Forms.TextBox();
      this.txt_Subnet = new System.Windows.Forms.TextBox();
      this.txt_Dns = new System.Windows.Forms.TextBox();
      this.txt_Gw = new System.Windows.Forms.TextBox();
      this.txt_Ip = new System.Windows.Forms.TextBox();
      this.txt_Wnr = new System.Windows.Forms.TextBox();
      this.txt_Mac = new System.Windows.Forms.TextBox();
      this.txt_Bgn = new System.Windows.Forms.TextBox();
      this.txt_Tcu = new System.Windows.Forms.TextBox();
      this.tab_http = new System.Windows.Forms.TabPage();
      this.webBrowser1 = new System.Windows.Forms.WebBrowser();
      this.tab_mac_list = new System.Windows.Forms.TabPage();
      this.lbl_docx_cells_1 = new System.Windows.Forms.Label();
      this.btn_mac_export = new System.Windows.Forms.Button();
      this.num_cell_docx = new System.Windows.Forms.NumericUpDown();
      this.btn_docx_lbls = new System.Windows.Forms.Button();
      this.btn_delete_db = new System.Windows.Forms.Button();
      this.btn_refresh_macs = new System.Windows.Forms.Button();
      this.btn_add_db = new System.Windows.Forms.Button();
      this.gb_details = new System.Windows.Forms.GroupBox();
      this.txt_fa_db = new System.Windows.Forms.TextBox();
      this.lbl_fa_db = new System.Windows.Forms.Label();
      this.txt_notice_db = new System.Windows.Forms.TextBox();
      this.lbl_notice_db = new System.Windows.Forms.Label();
      this.btn_refresh_db = new System.Windows.Forms.Button();
      this.label4 = new System.Windows.Forms.Label();
      this.txt_customer_db = new System.Windows.Forms.TextBox();
      this.lbl_customer_db = new System.Windows.Forms.Label();
      this.txt_id_db = new System.Windows.Forms.TextBox();
      this.mACADRESSENBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.lb_id_db = new System.Windows.Forms.Label();
      this.txt_bgn_db = new System.Windows.Forms.TextBox();
      this.btn_save_db = new System.Windows.Forms.Button();
      this.txt_mac_db = new System.Windows.Forms.TextBox();
      this.lbl_time_db = new System.Windows.Forms.Label();
      this.lbl_mac_db = new System.Windows.Forms.Label();
      this.txt_time_db = new System.Windows.Forms.TextBox();
      this.txt_sn_db = new System.Windows.Forms.TextBox();
      this.lbl_bgn_db = new System.Windows.Forms.Label();
      this.lbl_serial_db = new System.Windows.Forms.Label();
      this.txt_project_db = new System.Windows.Forms.TextBox();
      this.lbl_wnr_db = new System.Windows.Forms.Label();
      this.lbl_project_db = new System.Windows.Forms.Label();
      this.txt_wnr_db = new System.Windows.Forms.TextBox();
      this.grid_mac = new System.Windows.Forms.DataGridView();
      this.lbl_docx_cells_2 = new System.Windows.Forms.Label();
      this.tab_ec = new System.Windows.Forms.TabPage();
      this.grp_ec = new System.Windows.Forms.GroupBox();
      this.grp_tables = new System.Windows.Forms.GroupBox();
      this.btn_telsalix_open = new System.Windows.Forms.Button();
      this.gb_act_type = new System.Windows.Forms.GroupBox();
      this.cb_fz_type = new System.Windows.Forms.ComboBox();
      this.btn_show_tab = new System.Windows.Forms.Button();
      this.gb_act_tcu = new System.Windows.Forms.GroupBox();
      this.cb_tab_index = new System.Windows.Forms.ComboBox();
      this.btn_send_params = new System.Windows.Forms.Button();
      this.btn_acyclic_show = new System.Windows.Forms.Button();
      this.grp_tcu_comm = new System.Windows.Forms.GroupBox();
      this.txt_ec_out = new System.Windows.Forms.RichTextBox();
      this.check_ec_reconnect = new System.Windows.Forms.CheckBox();
      this.lbl_in = new System.Windows.Forms.Label();
      this.lbl_out = new System.Windows.Forms.Label();
      this.btn_conn_close = new System.Windows.Forms.Button();
      this.btn_conn_open = new System.Windows.Forms.Button();
      this.cb_ec_adapter = new System.Windows.Forms.ComboBox();
      this.btn_ec_adapterlist = new System.Windows.Forms.Button();
      this.txt_ec_in_result = new System.Windows.Forms.TextBox();
      this.txt_ec_out_result = new System.Windows.Forms.TextBox();
      this.txt_fz_registered = new System.Windows.Forms.TextBox();
      this.txt_valvimex_result = new System.Windows.Forms.TextBox();
      this.grp_acyclic = new System.Windows.Forms.GroupBox();
      this.btn_fz_register = new System.Windows.Forms.Button();
      this.btn_fz_deregister = new System.Windows.Forms.Button();
      this.grp_cmd = new System.Windows.Forms.GroupBox();
      this.btn_outom_stoppp = new System.Windows.Forms.Button();
      this.check_calc_distance = new System.Windows.Forms.CheckBox();
      this.txt_cmd_distance = new System.Windows.Forms.TextBox();
      this.label12 = new System.Windows.Forms.Label();
      this.grp_eeprom = new System.Windows.Forms.GroupBox();
      this.btn_load_bin = new System.Windows.Forms.Button();
      this.btn_save_bin = new System.Windows.Forms.Button();
      this.txt_ec_file = new System.Windows.Forms.TextBox();
      this.btn_ec_select_file = new System.Windows.Forms.Button();
      this.grp_state = new System.Windows.Forms.GroupBox();
      this.btn_load_jalnetix = new System.Windows.Forms.Button();
      this.splitter2 = new System.Windows.Forms.Splitter();
      this.menu_main = new System.Windows.Forms.MenuStrip();
      this.einstellungenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_options = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.menu_save = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_load = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_tcu_group = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_del_tcu = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_add_tcu = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.menu_hide_offline = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.menu_ec_test = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_language = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_en_GB = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_de_DE = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_pl_pl = new System.Windows.Forms.ToolStripMenuItem();
      this.testerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_info = new System.Windows.Forms.ToolStripMenuItem();
      this.menu_about = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.txt_log = new System.Windows.Forms.RichTextBox();
      this.ton_ec = new System.Windows.Forms.Timer(this.components);
      this.ton_check_params = new System.Windows.Forms.Timer(this.components);
      this.ton_reconnect_ec = new System.Windows.Forms.Timer(this.components);
      this.ton_tcu_update = new System.Windows.Forms.Timer(this.components);
      this.tmrStart = new System.Windows.Forms.Timer(this.components);
      this.grid_mac_macstring = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.grid_mac_mac = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.grid_mac_sn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fADataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.grid_mac_projekt = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.pROJEKTBEZDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.kUNDEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.wNRDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.bGNDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.grid_mac_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.zEITDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.nOTICEDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.grid_mac_booked = new System.Windows.Forms.DataGridViewTextBoxColumn();
      ((System.ComponentModel.ISupportInitialize)(this.grid_tcus)).BeginInit();
      // no BeginInit for dttcusBindingSource: Mono rejects its Sort (below) while it initialises
      // ((System.ComponentModel.ISupportInitialize)(this.dttcusBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
      this.statusStrip1.SuspendLayout();
      this.panel2.SuspendLayout();
      this.gb_tcu_list.SuspendLayout();
      this.panel_top.SuspendLayout();
      this.groupBox1.SuspendLayout();
      this.grp_dhcp_server_start.SuspendLayout();
      this.grp_sw_update.SuspendLayout();
      this.grp_tcu_scan.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.panel3.SuspendLayout();
      this.panel4.SuspendLayout();
      this.tabControl1.SuspendLayout();
      this.tab_tcu_params.SuspendLayout();
      this.gb_pf.SuspendLayout();
      this.groupBox3.SuspendLayout();
      this.gb_new_tcu_values.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.gb_old_tcu_values.SuspendLayout();
      this.tab_http.SuspendLayout();
      this.tab_mac_list.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.num_cell_docx)).BeginInit();
      this.gb_details.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mACADRESSENBindingSource)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grid_mac)).BeginInit();
      this.tab_ec.SuspendLayout();
      this.grp_ec.SuspendLayout();
      this.grp_tables.SuspendLayout();
      this.gb_act_type.SuspendLayout();
      this.gb_act_tcu.SuspendLayout();
      this.grp_tcu_comm.SuspendLayout();
      this.grp_acyclic.SuspendLayout();
      this.grp_cmd.SuspendLayout();
      this.grp_eeprom.SuspendLayout();
      this.menu_main.SuspendLayout();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
      // 
      // grid_tcus
      // 
      this.grid_tcus.AllowUserToAddRows = false;
      this.grid_tcus.AllowUserToDeleteRows = false;
      this.grid_tcus.AllowUserToResizeColumns = false;
      this.grid_tcus.AutoGenerateColumns = false;
      this.grid_tcus.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grid_tcus.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col_actTcu,
            this.col_actMac,
            this.col_actIp,
            this.col_actSn,
            this.Field_online1,
            this.col_mac,
            this.Field_id1,
            this.col_progress});
      this.grid_tcus.DataSource = this.dttcusBindingSource;
      this.grid_tcus.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid_tcus.Location = new System.Drawing.Point(3, 16);
      this.grid_tcus.Name = "grid_tcus";
      this.grid_tcus.ReadOnly = true;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.grid_tcus.RowsDefaultCellStyle = dataGridViewCellStyle1;
      this.grid_tcus.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid_tcus.Size = new System.Drawing.Size(1224, 86);
      this.grid_tcus.TabIndex = 9;
      this.grid_tcus.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_tcus_CellPainting);
      this.grid_tcus.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_tcus_RowsAdded);
      // 
      // col_actTcu
      // 
      this.col_actTcu.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
      this.col_actTcu.DataPropertyName = "tcu_no_act";
      this.col_actTcu.HeaderText = "Nr.";
      this.col_actTcu.Name = "col_actTcu";
      this.col_actTcu.ReadOnly = true;
      this.col_actTcu.Width = 46;
      // 
      // col_actMac
      // 
      this.col_actMac.DataPropertyName = "mac";
      this.col_actMac.HeaderText = "MAC";
      this.col_actMac.Name = "col_actMac";
      this.col_actMac.ReadOnly = true;
      this.col_actMac.Width = 200;
      // 
      // col_actIp
      // 
      this.col_actIp.DataPropertyName = "ip_act";
      this.col_actIp.HeaderText = "IP";
      this.col_actIp.Name = "col_actIp";
      this.col_actIp.ReadOnly = true;
      this.col_actIp.Width = 200;
      // 
      // col_actSn
      // 
      this.col_actSn.DataPropertyName = "sn";
      this.col_actSn.HeaderText = "SN";
      this.col_actSn.Name = "col_actSn";
      this.col_actSn.ReadOnly = true;
      this.col_actSn.Width = 200;
      // 
      // Field_online1
      // 
      this.Field_online1.DataPropertyName = "online";
      this.Field_online1.HeaderText = "online";
      this.Field_online1.Name = "Field_online1";
      this.Field_online1.ReadOnly = true;
      this.Field_online1.Visible = false;
      this.Field_online1.Width = 41;
      // 
      // col_mac
      // 
      this.col_mac.DataPropertyName = "mac";
      this.col_mac.HeaderText = "mac";
      this.col_mac.MinimumWidth = 50;
      this.col_mac.Name = "col_mac";
      this.col_mac.ReadOnly = true;
      this.col_mac.Visible = false;
      this.col_mac.Width = 52;
      // 
      // Field_id1
      // 
      this.Field_id1.DataPropertyName = "id";
      this.Field_id1.HeaderText = "id";
      this.Field_id1.Name = "Field_id1";
      this.Field_id1.ReadOnly = true;
      this.Field_id1.Visible = false;
      this.Field_id1.Width = 40;
      // 
      // col_progress
      // 
      this.col_progress.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.col_progress.HeaderText = "";
      this.col_progress.MinimumWidth = 50;
      this.col_progress.Name = "col_progress";
      this.col_progress.ReadOnly = true;
      // 
      // dttcusBindingSource
      // 
      this.dttcusBindingSource.DataMember = "dt_tcus";
      this.dttcusBindingSource.DataSource = this.dS;
      this.dttcusBindingSource.Sort = "tcu_no_act";
      // 
      // dS
      // 
      this.dS.DataSetName = "DS";
      this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
      // 
      // statusStrip1
      // 
      this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status_udp,
            this.lbl_status,
            this.pb_status,
            this.lbl_srec_intro,
            this.lbl_srec});
      this.statusStrip1.Location = new System.Drawing.Point(0, 732);
      this.statusStrip1.Name = "statusStrip1";
      this.statusStrip1.Size = new System.Drawing.Size(1232, 22);
      this.statusStrip1.TabIndex = 24;
      this.statusStrip1.Text = "statusStrip1";
      // 
      // status_udp
      // 
      this.status_udp.Name = "status_udp";
      this.status_udp.Size = new System.Drawing.Size(0, 17);
      this.status_udp.Click += new System.EventHandler(this.menu_options_Click);
      // 
      // lbl_status
      // 
      this.lbl_status.AutoSize = false;
      this.lbl_status.Name = "lbl_status";
      this.lbl_status.Size = new System.Drawing.Size(200, 17);
      // 
      // pb_status
      // 
      this.pb_status.Name = "pb_status";
      this.pb_status.Size = new System.Drawing.Size(100, 16);
      this.pb_status.Step = 1;
      this.pb_status.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
      // 
      // lbl_srec_intro
      // 
      this.lbl_srec_intro.AutoSize = false;
      this.lbl_srec_intro.Name = "lbl_srec_intro";
      this.lbl_srec_intro.Size = new System.Drawing.Size(60, 17);
      this.lbl_srec_intro.Text = "ASCII File:";
      this.lbl_srec_intro.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_srec
      // 
      this.lbl_srec.Name = "lbl_srec";
      this.lbl_srec.Size = new System.Drawing.Size(0, 17);
      this.lbl_srec.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lbl_srec.Click += new System.EventHandler(this.menu_options_Click);
      // 
      // panel2
      // 
      this.panel2.Controls.Add(this.gb_tcu_list);
      this.panel2.Controls.Add(this.panel_top);
      this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel2.Location = new System.Drawing.Point(0, 0);
      this.panel2.Name = "panel2";
      this.panel2.Size = new System.Drawing.Size(1232, 165);
      this.panel2.TabIndex = 27;
      // 
      // gb_tcu_list
      // 
      this.gb_tcu_list.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_tcu_list.Controls.Add(this.grid_tcus);
      this.gb_tcu_list.Location = new System.Drawing.Point(1, 60);
      this.gb_tcu_list.Name = "gb_tcu_list";
      this.gb_tcu_list.Size = new System.Drawing.Size(1230, 105);
      this.gb_tcu_list.TabIndex = 29;
      this.gb_tcu_list.TabStop = false;
      this.gb_tcu_list.Text = "TCU Liste";
      // 
      // panel_top
      // 
      this.panel_top.Controls.Add(this.groupBox1);
      this.panel_top.Controls.Add(this.grp_dhcp_server_start);
      this.panel_top.Controls.Add(this.grp_sw_update);
      this.panel_top.Controls.Add(this.grp_tcu_scan);
      this.panel_top.Controls.Add(this.groupBox4);
      this.panel_top.Dock = System.Windows.Forms.DockStyle.Top;
      this.panel_top.Location = new System.Drawing.Point(0, 0);
      this.panel_top.Name = "panel_top";
      this.panel_top.Size = new System.Drawing.Size(1232, 58);
      this.panel_top.TabIndex = 27;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.btn_ec_test);
      this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.groupBox1.Location = new System.Drawing.Point(524, 0);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(708, 58);
      this.groupBox1.TabIndex = 38;
      this.groupBox1.TabStop = false;
      // 
      // btn_ec_test
      // 
      this.btn_ec_test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_ec_test.Location = new System.Drawing.Point(33, 20);
      this.btn_ec_test.Name = "btn_ec_test";
      this.btn_ec_test.Size = new System.Drawing.Size(182, 23);
      this.btn_ec_test.TabIndex = 8;
      this.btn_ec_test.Text = "EtherCAT-De&vice Test";
      this.btn_ec_test.UseVisualStyleBackColor = true;
      this.btn_ec_test.Visible = false;
      this.btn_ec_test.Click += new System.EventHandler(this.btn_ec_test_Click);
      // 
      // grp_dhcp_server_start
      // 
      this.grp_dhcp_server_start.Controls.Add(this.check_dhcp_server_start);
      this.grp_dhcp_server_start.Dock = System.Windows.Forms.DockStyle.Left;
      this.grp_dhcp_server_start.Location = new System.Drawing.Point(437, 0);
      this.grp_dhcp_server_start.Name = "grp_dhcp_server_start";
      this.grp_dhcp_server_start.Size = new System.Drawing.Size(87, 58);
      this.grp_dhcp_server_start.TabIndex = 31;
      this.grp_dhcp_server_start.TabStop = false;
      this.grp_dhcp_server_start.Text = "DHCP-Server";
      // 
      // check_dhcp_server_start
      // 
      this.check_dhcp_server_start.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.check_dhcp_server_start.AutoSize = true;
      this.check_dhcp_server_start.Location = new System.Drawing.Point(19, 24);
      this.check_dhcp_server_start.Name = "check_dhcp_server_start";
      this.check_dhcp_server_start.Size = new System.Drawing.Size(48, 17);
      this.check_dhcp_server_start.TabIndex = 26;
      this.check_dhcp_server_start.Text = "Start";
      this.check_dhcp_server_start.UseVisualStyleBackColor = true;
      this.check_dhcp_server_start.CheckedChanged += new System.EventHandler(this.check_dhcp_activate_CheckedChanged);
      // 
      // grp_sw_update
      // 
      this.grp_sw_update.Controls.Add(this.btn_sw_update_all);
      this.grp_sw_update.Controls.Add(this.btn_sw_update_selected);
      this.grp_sw_update.Dock = System.Windows.Forms.DockStyle.Left;
      this.grp_sw_update.Location = new System.Drawing.Point(232, 0);
      this.grp_sw_update.Name = "grp_sw_update";
      this.grp_sw_update.Size = new System.Drawing.Size(205, 58);
      this.grp_sw_update.TabIndex = 35;
      this.grp_sw_update.TabStop = false;
      this.grp_sw_update.Text = "Software Aktualisierung";
      // 
      // btn_sw_update_all
      // 
      this.btn_sw_update_all.Location = new System.Drawing.Point(10, 19);
      this.btn_sw_update_all.Name = "btn_sw_update_all";
      this.btn_sw_update_all.Size = new System.Drawing.Size(90, 24);
      this.btn_sw_update_all.TabIndex = 28;
      this.btn_sw_update_all.Text = "Alle (F6)";
      this.btn_sw_update_all.UseVisualStyleBackColor = true;
      this.btn_sw_update_all.Click += new System.EventHandler(this.btn_sw_update_all_Click);
      // 
      // btn_sw_update_selected
      // 
      this.btn_sw_update_selected.Location = new System.Drawing.Point(106, 19);
      this.btn_sw_update_selected.Name = "btn_sw_update_selected";
      this.btn_sw_update_selected.Size = new System.Drawing.Size(90, 24);
      this.btn_sw_update_selected.TabIndex = 27;
      this.btn_sw_update_selected.Text = "Selektierte";
      this.btn_sw_update_selected.UseVisualStyleBackColor = true;
      this.btn_sw_update_selected.Click += new System.EventHandler(this.btn_sw_update_selected_Click);
      // 
      // grp_tcu_scan
      // 
      this.grp_tcu_scan.Controls.Add(this.btn_tcu_scan);
      this.grp_tcu_scan.Dock = System.Windows.Forms.DockStyle.Left;
      this.grp_tcu_scan.Location = new System.Drawing.Point(116, 0);
      this.grp_tcu_scan.Name = "grp_tcu_scan";
      this.grp_tcu_scan.Size = new System.Drawing.Size(116, 58);
      this.grp_tcu_scan.TabIndex = 37;
      this.grp_tcu_scan.TabStop = false;
      this.grp_tcu_scan.Text = "TCU Suche";
      // 
      // btn_tcu_scan
      // 
      this.btn_tcu_scan.Location = new System.Drawing.Point(12, 19);
      this.btn_tcu_scan.Name = "btn_tcu_scan";
      this.btn_tcu_scan.Size = new System.Drawing.Size(90, 24);
      this.btn_tcu_scan.TabIndex = 29;
      this.btn_tcu_scan.Text = "Scan (F5)";
      this.btn_tcu_scan.UseVisualStyleBackColor = true;
      this.btn_tcu_scan.Click += new System.EventHandler(this.btn_scan_Click);
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.btn_options);
      this.groupBox4.Dock = System.Windows.Forms.DockStyle.Left;
      this.groupBox4.Location = new System.Drawing.Point(0, 0);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(116, 58);
      this.groupBox4.TabIndex = 39;
      this.groupBox4.TabStop = false;
      // 
      // btn_options
      // 
      this.btn_options.Location = new System.Drawing.Point(12, 19);
      this.btn_options.Name = "btn_options";
      this.btn_options.Size = new System.Drawing.Size(90, 24);
      this.btn_options.TabIndex = 30;
      this.btn_options.Text = "Optionen";
      this.btn_options.UseVisualStyleBackColor = true;
      this.btn_options.Click += new System.EventHandler(this.menu_options_Click);
      // 
      // panel3
      // 
      this.panel3.Controls.Add(this.splitter1);
      this.panel3.Controls.Add(this.panel4);
      this.panel3.Controls.Add(this.panel2);
      this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel3.Location = new System.Drawing.Point(0, 24);
      this.panel3.Name = "panel3";
      this.panel3.Size = new System.Drawing.Size(1232, 622);
      this.panel3.TabIndex = 28;
      // 
      // splitter1
      // 
      this.splitter1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
      this.splitter1.Location = new System.Drawing.Point(0, 165);
      this.splitter1.Name = "splitter1";
      this.splitter1.Size = new System.Drawing.Size(1232, 4);
      this.splitter1.TabIndex = 28;
      this.splitter1.TabStop = false;
      // 
      // panel4
      // 
      this.panel4.Controls.Add(this.tabControl1);
      this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel4.Location = new System.Drawing.Point(0, 165);
      this.panel4.Name = "panel4";
      this.panel4.Size = new System.Drawing.Size(1232, 457);
      this.panel4.TabIndex = 29;
      // 
      // tabControl1
      // 
      this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tabControl1.Controls.Add(this.tab_tcu_params);
      this.tabControl1.Controls.Add(this.tab_http);
      this.tabControl1.Controls.Add(this.tab_mac_list);
      this.tabControl1.Controls.Add(this.tab_ec);
      this.tabControl1.Location = new System.Drawing.Point(0, 6);
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.Size = new System.Drawing.Size(1229, 450);
      this.tabControl1.TabIndex = 0;
      this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
      // 
      // tab_tcu_params
      // 
      this.tab_tcu_params.AutoScroll = true;
      this.tab_tcu_params.Controls.Add(this.gb_pf);
      this.tab_tcu_params.Controls.Add(this.btn_reset);
      this.tab_tcu_params.Controls.Add(this.lbl_send);
      this.tab_tcu_params.Controls.Add(this.groupBox3);
      this.tab_tcu_params.Controls.Add(this.lbl_share);
      this.tab_tcu_params.Controls.Add(this.btn_set_tcu_values);
      this.tab_tcu_params.Controls.Add(this.btn_share);
      this.tab_tcu_params.Controls.Add(this.gb_new_tcu_values);
      this.tab_tcu_params.Controls.Add(this.groupBox2);
      this.tab_tcu_params.Controls.Add(this.gb_old_tcu_values);
      this.tab_tcu_params.Location = new System.Drawing.Point(4, 22);
      this.tab_tcu_params.Name = "tab_tcu_params";
      this.tab_tcu_params.Padding = new System.Windows.Forms.Padding(3);
      this.tab_tcu_params.Size = new System.Drawing.Size(1221, 424);
      this.tab_tcu_params.TabIndex = 1;
      this.tab_tcu_params.Text = "TCU - Parameter (F8)";
      this.tab_tcu_params.UseVisualStyleBackColor = true;
      // 
      // gb_pf
      // 
      this.gb_pf.Controls.Add(this.label9);
      this.gb_pf.Controls.Add(this.btn_db_update);
      this.gb_pf.Controls.Add(this.txt_newSn);
      this.gb_pf.Controls.Add(this.txt_newBgn);
      this.gb_pf.Controls.Add(this.txt_newMac);
      this.gb_pf.Controls.Add(this.label8);
      this.gb_pf.Controls.Add(this.txt_newWnr);
      this.gb_pf.Controls.Add(this.btn_mac_from_db);
      this.gb_pf.Controls.Add(this.btn_scan_qr);
      this.gb_pf.Controls.Add(this.label5);
      this.gb_pf.Location = new System.Drawing.Point(474, 284);
      this.gb_pf.Name = "gb_pf";
      this.gb_pf.Size = new System.Drawing.Size(623, 128);
      this.gb_pf.TabIndex = 52;
      this.gb_pf.TabStop = false;
      this.gb_pf.Text = "Prüffeld - Einstellungen";
      this.gb_pf.Visible = false;
      // 
      // label9
      // 
      this.label9.Location = new System.Drawing.Point(495, 40);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(119, 74);
      this.label9.TabIndex = 47;
      this.label9.Text = "Sucht die MAC in der Datenbank und aktualisiert die Daten";
      // 
      // btn_db_update
      // 
      this.btn_db_update.Enabled = false;
      this.btn_db_update.Location = new System.Drawing.Point(498, 13);
      this.btn_db_update.Name = "btn_db_update";
      this.btn_db_update.Size = new System.Drawing.Size(102, 23);
      this.btn_db_update.TabIndex = 46;
      this.btn_db_update.Text = "DB Update";
      this.btn_db_update.UseVisualStyleBackColor = true;
      this.btn_db_update.Click += new System.EventHandler(this.btn_db_update_Click);
      // 
      // txt_newSn
      // 
      this.txt_newSn.Location = new System.Drawing.Point(11, 16);
      this.txt_newSn.Name = "txt_newSn";
      this.txt_newSn.Size = new System.Drawing.Size(136, 20);
      this.txt_newSn.TabIndex = 45;
      this.txt_newSn.TextChanged += new System.EventHandler(this.txt_new_changed);
      this.txt_newSn.Leave += new System.EventHandler(this.txt_newSn_Leave);
      // 
      // txt_newBgn
      // 
      this.txt_newBgn.Location = new System.Drawing.Point(11, 42);
      this.txt_newBgn.Name = "txt_newBgn";
      this.txt_newBgn.Size = new System.Drawing.Size(136, 20);
      this.txt_newBgn.TabIndex = 35;
      this.txt_newBgn.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newMac
      // 
      this.txt_newMac.Location = new System.Drawing.Point(11, 94);
      this.txt_newMac.Name = "txt_newMac";
      this.txt_newMac.Size = new System.Drawing.Size(136, 20);
      this.txt_newMac.TabIndex = 36;
      this.txt_newMac.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // label8
      // 
      this.label8.Location = new System.Drawing.Point(284, 89);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(205, 31);
      this.label8.TabIndex = 39;
      this.label8.Text = "Die nächste freie MAC-Adresse in der Datenbank anlegen";
      // 
      // txt_newWnr
      // 
      this.txt_newWnr.Location = new System.Drawing.Point(11, 68);
      this.txt_newWnr.Name = "txt_newWnr";
      this.txt_newWnr.Size = new System.Drawing.Size(136, 20);
      this.txt_newWnr.TabIndex = 37;
      this.txt_newWnr.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // btn_mac_from_db
      // 
      this.btn_mac_from_db.Location = new System.Drawing.Point(176, 92);
      this.btn_mac_from_db.Name = "btn_mac_from_db";
      this.btn_mac_from_db.Size = new System.Drawing.Size(102, 23);
      this.btn_mac_from_db.TabIndex = 38;
      this.btn_mac_from_db.Text = "MAC anlegen";
      this.btn_mac_from_db.UseVisualStyleBackColor = true;
      this.btn_mac_from_db.Click += new System.EventHandler(this.btn_mac_Click);
      // 
      // btn_scan_qr
      // 
      this.btn_scan_qr.Location = new System.Drawing.Point(176, 14);
      this.btn_scan_qr.Name = "btn_scan_qr";
      this.btn_scan_qr.Size = new System.Drawing.Size(102, 23);
      this.btn_scan_qr.TabIndex = 35;
      this.btn_scan_qr.Text = "Scannen (F4)";
      this.btn_scan_qr.UseVisualStyleBackColor = true;
      this.btn_scan_qr.Click += new System.EventHandler(this.btn_scan_qr_Click);
      // 
      // label5
      // 
      this.label5.Location = new System.Drawing.Point(284, 14);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(178, 27);
      this.label5.TabIndex = 37;
      this.label5.Text = "Eingabe der Seriennummer durch QR - Code Scanner.";
      // 
      // btn_reset
      // 
      this.btn_reset.Location = new System.Drawing.Point(650, 49);
      this.btn_reset.Name = "btn_reset";
      this.btn_reset.Size = new System.Drawing.Size(102, 23);
      this.btn_reset.TabIndex = 51;
      this.btn_reset.Text = "TCU Reset";
      this.btn_reset.UseVisualStyleBackColor = true;
      this.btn_reset.Click += new System.EventHandler(this.btn_reset_Click);
      // 
      // lbl_send
      // 
      this.lbl_send.Location = new System.Drawing.Point(758, 12);
      this.lbl_send.Name = "lbl_send";
      this.lbl_send.Size = new System.Drawing.Size(149, 55);
      this.lbl_send.TabIndex = 38;
      this.lbl_send.Text = "Sendet alle Einstellungen an TCU und führt Reset aus.";
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.btn_refresh_tcu);
      this.groupBox3.Controls.Add(this.btn_setTime);
      this.groupBox3.Controls.Add(this.txt_bv);
      this.groupBox3.Controls.Add(this.txt_id);
      this.groupBox3.Controls.Add(this.lbl_bv);
      this.groupBox3.Controls.Add(this.lbl_id);
      this.groupBox3.Location = new System.Drawing.Point(3, 6);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(155, 406);
      this.groupBox3.TabIndex = 36;
      this.groupBox3.TabStop = false;
      // 
      // btn_refresh_tcu
      // 
      this.btn_refresh_tcu.Location = new System.Drawing.Point(39, 128);
      this.btn_refresh_tcu.Name = "btn_refresh_tcu";
      this.btn_refresh_tcu.Size = new System.Drawing.Size(75, 23);
      this.btn_refresh_tcu.TabIndex = 52;
      this.btn_refresh_tcu.Text = "Refresh";
      this.btn_refresh_tcu.UseVisualStyleBackColor = true;
      this.btn_refresh_tcu.Click += new System.EventHandler(this.btn_refresh_tcu_Click);
      // 
      // btn_setTime
      // 
      this.btn_setTime.Location = new System.Drawing.Point(74, 374);
      this.btn_setTime.Name = "btn_setTime";
      this.btn_setTime.Size = new System.Drawing.Size(75, 23);
      this.btn_setTime.TabIndex = 52;
      this.btn_setTime.Text = "Zeit setzen";
      this.btn_setTime.UseVisualStyleBackColor = true;
      this.btn_setTime.Visible = false;
      this.btn_setTime.Click += new System.EventHandler(this.btn_setTime_Click);
      // 
      // txt_bv
      // 
      this.txt_bv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "bv", true));
      this.txt_bv.Location = new System.Drawing.Point(39, 45);
      this.txt_bv.Multiline = true;
      this.txt_bv.Name = "txt_bv";
      this.txt_bv.ReadOnly = true;
      this.txt_bv.Size = new System.Drawing.Size(110, 71);
      this.txt_bv.TabIndex = 51;
      // 
      // txt_id
      // 
      this.txt_id.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "id", true));
      this.txt_id.Location = new System.Drawing.Point(39, 19);
      this.txt_id.Name = "txt_id";
      this.txt_id.ReadOnly = true;
      this.txt_id.Size = new System.Drawing.Size(31, 20);
      this.txt_id.TabIndex = 49;
      this.txt_id.TextChanged += new System.EventHandler(this.txt_id_TextChanged);
      // 
      // lbl_bv
      // 
      this.lbl_bv.Location = new System.Drawing.Point(5, 48);
      this.lbl_bv.Name = "lbl_bv";
      this.lbl_bv.Size = new System.Drawing.Size(28, 15);
      this.lbl_bv.TabIndex = 36;
      this.lbl_bv.Text = "BV:";
      // 
      // lbl_id
      // 
      this.lbl_id.Location = new System.Drawing.Point(5, 22);
      this.lbl_id.Name = "lbl_id";
      this.lbl_id.Size = new System.Drawing.Size(28, 15);
      this.lbl_id.TabIndex = 50;
      this.lbl_id.Text = "ID:";
      // 
      // lbl_share
      // 
      this.lbl_share.Location = new System.Drawing.Point(758, 134);
      this.lbl_share.Name = "lbl_share";
      this.lbl_share.Size = new System.Drawing.Size(197, 74);
      this.lbl_share.TabIndex = 34;
      this.lbl_share.Text = "Übernimmt die Einstellungen DHCP aktiv, Gateway, DNS, Subnetzmaske,  Workgroup, B" +
    "augruppennummer und Werknummer als Voreinstellung für alle TCUs in der Liste.";
      this.lbl_share.Visible = false;
      // 
      // btn_set_tcu_values
      // 
      this.btn_set_tcu_values.Location = new System.Drawing.Point(650, 15);
      this.btn_set_tcu_values.Name = "btn_set_tcu_values";
      this.btn_set_tcu_values.Size = new System.Drawing.Size(102, 23);
      this.btn_set_tcu_values.TabIndex = 32;
      this.btn_set_tcu_values.Text = "Übertragen (F9)";
      this.btn_set_tcu_values.UseVisualStyleBackColor = true;
      this.btn_set_tcu_values.Click += new System.EventHandler(this.btn_set_tcu_values_Click);
      // 
      // btn_share
      // 
      this.btn_share.Location = new System.Drawing.Point(650, 154);
      this.btn_share.Name = "btn_share";
      this.btn_share.Size = new System.Drawing.Size(102, 23);
      this.btn_share.TabIndex = 33;
      this.btn_share.Text = "Verteilen";
      this.btn_share.UseVisualStyleBackColor = true;
      this.btn_share.Visible = false;
      this.btn_share.Click += new System.EventHandler(this.btn_share_Click);
      // 
      // gb_new_tcu_values
      // 
      this.gb_new_tcu_values.Controls.Add(this.check_new_dhcp);
      this.gb_new_tcu_values.Controls.Add(this.txt_newWorkgroup);
      this.gb_new_tcu_values.Controls.Add(this.txt_newHostname);
      this.gb_new_tcu_values.Controls.Add(this.txt_newSubnet);
      this.gb_new_tcu_values.Controls.Add(this.txt_newDns);
      this.gb_new_tcu_values.Controls.Add(this.txt_newGw);
      this.gb_new_tcu_values.Controls.Add(this.txt_newIp);
      this.gb_new_tcu_values.Controls.Add(this.txt_newTcu);
      this.gb_new_tcu_values.Location = new System.Drawing.Point(474, 6);
      this.gb_new_tcu_values.Name = "gb_new_tcu_values";
      this.gb_new_tcu_values.Size = new System.Drawing.Size(158, 275);
      this.gb_new_tcu_values.TabIndex = 2;
      this.gb_new_tcu_values.TabStop = false;
      this.gb_new_tcu_values.Text = "Neue TCU Einstellungen";
      // 
      // check_new_dhcp
      // 
      this.check_new_dhcp.AutoSize = true;
      this.check_new_dhcp.Location = new System.Drawing.Point(132, 152);
      this.check_new_dhcp.Name = "check_new_dhcp";
      this.check_new_dhcp.Size = new System.Drawing.Size(15, 14);
      this.check_new_dhcp.TabIndex = 50;
      this.check_new_dhcp.UseVisualStyleBackColor = true;
      this.check_new_dhcp.CheckedChanged += new System.EventHandler(this.check_new_dhcp_CheckedChanged);
      // 
      // txt_newWorkgroup
      // 
      this.txt_newWorkgroup.Location = new System.Drawing.Point(11, 250);
      this.txt_newWorkgroup.Name = "txt_newWorkgroup";
      this.txt_newWorkgroup.Size = new System.Drawing.Size(136, 20);
      this.txt_newWorkgroup.TabIndex = 44;
      this.txt_newWorkgroup.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newHostname
      // 
      this.txt_newHostname.Location = new System.Drawing.Point(11, 105);
      this.txt_newHostname.Name = "txt_newHostname";
      this.txt_newHostname.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txt_newHostname.Size = new System.Drawing.Size(136, 20);
      this.txt_newHostname.TabIndex = 43;
      this.txt_newHostname.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newSubnet
      // 
      this.txt_newSubnet.Location = new System.Drawing.Point(11, 224);
      this.txt_newSubnet.Name = "txt_newSubnet";
      this.txt_newSubnet.Size = new System.Drawing.Size(136, 20);
      this.txt_newSubnet.TabIndex = 42;
      this.txt_newSubnet.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newDns
      // 
      this.txt_newDns.Location = new System.Drawing.Point(11, 198);
      this.txt_newDns.Name = "txt_newDns";
      this.txt_newDns.Size = new System.Drawing.Size(136, 20);
      this.txt_newDns.TabIndex = 40;
      this.txt_newDns.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newGw
      // 
      this.txt_newGw.Location = new System.Drawing.Point(11, 172);
      this.txt_newGw.Name = "txt_newGw";
      this.txt_newGw.Size = new System.Drawing.Size(136, 20);
      this.txt_newGw.TabIndex = 39;
      this.txt_newGw.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newIp
      // 
      this.txt_newIp.Location = new System.Drawing.Point(11, 79);
      this.txt_newIp.Name = "txt_newIp";
      this.txt_newIp.Size = new System.Drawing.Size(136, 20);
      this.txt_newIp.TabIndex = 38;
      this.txt_newIp.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // txt_newTcu
      // 
      this.txt_newTcu.ForeColor = System.Drawing.SystemColors.WindowText;
      this.txt_newTcu.Location = new System.Drawing.Point(11, 19);
      this.txt_newTcu.Name = "txt_newTcu";
      this.txt_newTcu.Size = new System.Drawing.Size(136, 20);
      this.txt_newTcu.TabIndex = 34;
      this.txt_newTcu.TextChanged += new System.EventHandler(this.txt_new_changed);
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.lbl_wnr);
      this.groupBox2.Controls.Add(this.lbl_bgn);
      this.groupBox2.Controls.Add(this.lbl_sn);
      this.groupBox2.Controls.Add(this.lbl_workgroup);
      this.groupBox2.Controls.Add(this.lbl_hostname);
      this.groupBox2.Controls.Add(this.lbl_subnet);
      this.groupBox2.Controls.Add(this.lbl_dns);
      this.groupBox2.Controls.Add(this.lbl_gw);
      this.groupBox2.Controls.Add(this.lbl_ip);
      this.groupBox2.Controls.Add(this.lbl_dhcp);
      this.groupBox2.Controls.Add(this.lbl_mac);
      this.groupBox2.Controls.Add(this.lbl_tcu_no_switch_act);
      this.groupBox2.Controls.Add(this.lbl_tcu_no);
      this.groupBox2.Location = new System.Drawing.Point(164, 6);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(140, 406);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      // 
      // lbl_wnr
      // 
      this.lbl_wnr.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_wnr.Location = new System.Drawing.Point(28, 349);
      this.lbl_wnr.Name = "lbl_wnr";
      this.lbl_wnr.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_wnr.Size = new System.Drawing.Size(100, 13);
      this.lbl_wnr.TabIndex = 13;
      this.lbl_wnr.Text = "Werknummer";
      this.lbl_wnr.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_bgn
      // 
      this.lbl_bgn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_bgn.Location = new System.Drawing.Point(6, 323);
      this.lbl_bgn.Name = "lbl_bgn";
      this.lbl_bgn.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_bgn.Size = new System.Drawing.Size(122, 13);
      this.lbl_bgn.TabIndex = 12;
      this.lbl_bgn.Text = "Electronic assembly no.";
      this.lbl_bgn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_sn
      // 
      this.lbl_sn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_sn.Location = new System.Drawing.Point(27, 297);
      this.lbl_sn.Name = "lbl_sn";
      this.lbl_sn.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_sn.Size = new System.Drawing.Size(100, 13);
      this.lbl_sn.TabIndex = 11;
      this.lbl_sn.Text = "Seriennummer";
      this.lbl_sn.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_workgroup
      // 
      this.lbl_workgroup.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_workgroup.Location = new System.Drawing.Point(19, 253);
      this.lbl_workgroup.Name = "lbl_workgroup";
      this.lbl_workgroup.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_workgroup.Size = new System.Drawing.Size(108, 13);
      this.lbl_workgroup.TabIndex = 10;
      this.lbl_workgroup.Text = "Workgroup";
      this.lbl_workgroup.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_hostname
      // 
      this.lbl_hostname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_hostname.Location = new System.Drawing.Point(28, 108);
      this.lbl_hostname.Name = "lbl_hostname";
      this.lbl_hostname.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_hostname.Size = new System.Drawing.Size(100, 13);
      this.lbl_hostname.TabIndex = 9;
      this.lbl_hostname.Text = "Hostname";
      this.lbl_hostname.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_subnet
      // 
      this.lbl_subnet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_subnet.Location = new System.Drawing.Point(27, 227);
      this.lbl_subnet.Name = "lbl_subnet";
      this.lbl_subnet.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_subnet.Size = new System.Drawing.Size(100, 13);
      this.lbl_subnet.TabIndex = 8;
      this.lbl_subnet.Text = "Netzmaske";
      this.lbl_subnet.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_dns
      // 
      this.lbl_dns.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_dns.Location = new System.Drawing.Point(27, 201);
      this.lbl_dns.Name = "lbl_dns";
      this.lbl_dns.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_dns.Size = new System.Drawing.Size(100, 13);
      this.lbl_dns.TabIndex = 6;
      this.lbl_dns.Text = "DNS - Server";
      this.lbl_dns.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_gw
      // 
      this.lbl_gw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_gw.Location = new System.Drawing.Point(27, 175);
      this.lbl_gw.Name = "lbl_gw";
      this.lbl_gw.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_gw.Size = new System.Drawing.Size(100, 13);
      this.lbl_gw.TabIndex = 5;
      this.lbl_gw.Text = "Gateway";
      this.lbl_gw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_ip
      // 
      this.lbl_ip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_ip.Location = new System.Drawing.Point(9, 82);
      this.lbl_ip.Name = "lbl_ip";
      this.lbl_ip.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_ip.Size = new System.Drawing.Size(119, 13);
      this.lbl_ip.TabIndex = 4;
      this.lbl_ip.Text = "Statische IP - Adresse";
      this.lbl_ip.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_dhcp
      // 
      this.lbl_dhcp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_dhcp.Location = new System.Drawing.Point(27, 153);
      this.lbl_dhcp.Name = "lbl_dhcp";
      this.lbl_dhcp.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_dhcp.Size = new System.Drawing.Size(100, 13);
      this.lbl_dhcp.TabIndex = 3;
      this.lbl_dhcp.Text = "DHCP aktiv";
      this.lbl_dhcp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_mac
      // 
      this.lbl_mac.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_mac.Location = new System.Drawing.Point(28, 375);
      this.lbl_mac.Name = "lbl_mac";
      this.lbl_mac.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_mac.Size = new System.Drawing.Size(100, 13);
      this.lbl_mac.TabIndex = 2;
      this.lbl_mac.Text = "MAC - Adresse";
      this.lbl_mac.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_tcu_no_switch_act
      // 
      this.lbl_tcu_no_switch_act.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_tcu_no_switch_act.Location = new System.Drawing.Point(28, 48);
      this.lbl_tcu_no_switch_act.Name = "lbl_tcu_no_switch_act";
      this.lbl_tcu_no_switch_act.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_tcu_no_switch_act.Size = new System.Drawing.Size(100, 13);
      this.lbl_tcu_no_switch_act.TabIndex = 1;
      this.lbl_tcu_no_switch_act.Text = "Schalter / aktuell";
      this.lbl_tcu_no_switch_act.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // lbl_tcu_no
      // 
      this.lbl_tcu_no.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.lbl_tcu_no.Location = new System.Drawing.Point(28, 22);
      this.lbl_tcu_no.Name = "lbl_tcu_no";
      this.lbl_tcu_no.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.lbl_tcu_no.Size = new System.Drawing.Size(100, 13);
      this.lbl_tcu_no.TabIndex = 0;
      this.lbl_tcu_no.Text = "TCU - Nummer";
      this.lbl_tcu_no.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // gb_old_tcu_values
      // 
      this.gb_old_tcu_values.Controls.Add(this.check_dhcp);
      this.gb_old_tcu_values.Controls.Add(this.txt_tcu_no_act);
      this.gb_old_tcu_values.Controls.Add(this.txt_tcu_no_switch);
      this.gb_old_tcu_values.Controls.Add(this.txt_Sn);
      this.gb_old_tcu_values.Controls.Add(this.txt_Workgroup);
      this.gb_old_tcu_values.Controls.Add(this.txt_Hostname);
      this.gb_old_tcu_values.Controls.Add(this.txt_Subnet);
      this.gb_old_tcu_values.Controls.Add(this.txt_Dns);
      this.gb_old_tcu_values.Controls.Add(this.txt_Gw);
      this.gb_old_tcu_values.Controls.Add(this.txt_Ip);
      this.gb_old_tcu_values.Controls.Add(this.txt_Wnr);
      this.gb_old_tcu_values.Controls.Add(this.txt_Mac);
      this.gb_old_tcu_values.Controls.Add(this.txt_Bgn);
      this.gb_old_tcu_values.Controls.Add(this.txt_Tcu);
      this.gb_old_tcu_values.Location = new System.Drawing.Point(310, 6);
      this.gb_old_tcu_values.Name = "gb_old_tcu_values";
      this.gb_old_tcu_values.Size = new System.Drawing.Size(158, 406);
      this.gb_old_tcu_values.TabIndex = 0;
      this.gb_old_tcu_values.TabStop = false;
      this.gb_old_tcu_values.Text = "Aktuelle TCU Einstellungen";
      // 
      // check_dhcp
      // 
      this.check_dhcp.AutoSize = true;
      this.check_dhcp.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.dttcusBindingSource, "dhcp", true));
      this.check_dhcp.Enabled = false;
      this.check_dhcp.Location = new System.Drawing.Point(132, 152);
      this.check_dhcp.Name = "check_dhcp";
      this.check_dhcp.Size = new System.Drawing.Size(15, 14);
      this.check_dhcp.TabIndex = 50;
      this.check_dhcp.UseVisualStyleBackColor = true;
      // 
      // txt_tcu_no_act
      // 
      this.txt_tcu_no_act.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "tcu_no_act", true));
      this.txt_tcu_no_act.Location = new System.Drawing.Point(87, 45);
      this.txt_tcu_no_act.Name = "txt_tcu_no_act";
      this.txt_tcu_no_act.ReadOnly = true;
      this.txt_tcu_no_act.Size = new System.Drawing.Size(60, 20);
      this.txt_tcu_no_act.TabIndex = 49;
      this.txt_tcu_no_act.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txt_tcu_no_switch
      // 
      this.txt_tcu_no_switch.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "tcu_no_switch", true));
      this.txt_tcu_no_switch.Location = new System.Drawing.Point(11, 45);
      this.txt_tcu_no_switch.Name = "txt_tcu_no_switch";
      this.txt_tcu_no_switch.ReadOnly = true;
      this.txt_tcu_no_switch.Size = new System.Drawing.Size(60, 20);
      this.txt_tcu_no_switch.TabIndex = 48;
      this.txt_tcu_no_switch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      // 
      // txt_Sn
      // 
      this.txt_Sn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "sn", true));
      this.txt_Sn.Location = new System.Drawing.Point(11, 294);
      this.txt_Sn.Name = "txt_Sn";
      this.txt_Sn.ReadOnly = true;
      this.txt_Sn.Size = new System.Drawing.Size(136, 20);
      this.txt_Sn.TabIndex = 45;
      this.txt_Sn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Sn.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Workgroup
      // 
      this.txt_Workgroup.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "workgroup", true));
      this.txt_Workgroup.Location = new System.Drawing.Point(11, 250);
      this.txt_Workgroup.Name = "txt_Workgroup";
      this.txt_Workgroup.ReadOnly = true;
      this.txt_Workgroup.Size = new System.Drawing.Size(136, 20);
      this.txt_Workgroup.TabIndex = 44;
      this.txt_Workgroup.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Workgroup.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Hostname
      // 
      this.txt_Hostname.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "hostname", true));
      this.txt_Hostname.Location = new System.Drawing.Point(11, 105);
      this.txt_Hostname.Name = "txt_Hostname";
      this.txt_Hostname.ReadOnly = true;
      this.txt_Hostname.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.txt_Hostname.Size = new System.Drawing.Size(136, 20);
      this.txt_Hostname.TabIndex = 43;
      this.txt_Hostname.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Hostname.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Subnet
      // 
      this.txt_Subnet.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "subnet", true));
      this.txt_Subnet.Location = new System.Drawing.Point(11, 224);
      this.txt_Subnet.Name = "txt_Subnet";
      this.txt_Subnet.ReadOnly = true;
      this.txt_Subnet.Size = new System.Drawing.Size(136, 20);
      this.txt_Subnet.TabIndex = 42;
      this.txt_Subnet.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Subnet.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Dns
      // 
      this.txt_Dns.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "dns", true));
      this.txt_Dns.Location = new System.Drawing.Point(11, 198);
      this.txt_Dns.Name = "txt_Dns";
      this.txt_Dns.ReadOnly = true;
      this.txt_Dns.Size = new System.Drawing.Size(136, 20);
      this.txt_Dns.TabIndex = 40;
      this.txt_Dns.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Dns.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Gw
      // 
      this.txt_Gw.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "gw", true));
      this.txt_Gw.Location = new System.Drawing.Point(11, 172);
      this.txt_Gw.Name = "txt_Gw";
      this.txt_Gw.ReadOnly = true;
      this.txt_Gw.Size = new System.Drawing.Size(136, 20);
      this.txt_Gw.TabIndex = 39;
      this.txt_Gw.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Gw.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Ip
      // 
      this.txt_Ip.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "ip", true));
      this.txt_Ip.Location = new System.Drawing.Point(11, 79);
      this.txt_Ip.Name = "txt_Ip";
      this.txt_Ip.ReadOnly = true;
      this.txt_Ip.Size = new System.Drawing.Size(136, 20);
      this.txt_Ip.TabIndex = 38;
      this.txt_Ip.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Ip.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Wnr
      // 
      this.txt_Wnr.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "Wnr", true));
      this.txt_Wnr.Location = new System.Drawing.Point(11, 346);
      this.txt_Wnr.Name = "txt_Wnr";
      this.txt_Wnr.ReadOnly = true;
      this.txt_Wnr.Size = new System.Drawing.Size(136, 20);
      this.txt_Wnr.TabIndex = 37;
      this.txt_Wnr.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Wnr.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Mac
      // 
      this.txt_Mac.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "mac", true));
      this.txt_Mac.Location = new System.Drawing.Point(11, 372);
      this.txt_Mac.Name = "txt_Mac";
      this.txt_Mac.ReadOnly = true;
      this.txt_Mac.Size = new System.Drawing.Size(136, 20);
      this.txt_Mac.TabIndex = 36;
      this.txt_Mac.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Mac.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Bgn
      // 
      this.txt_Bgn.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "Bgn", true));
      this.txt_Bgn.Location = new System.Drawing.Point(11, 320);
      this.txt_Bgn.Name = "txt_Bgn";
      this.txt_Bgn.ReadOnly = true;
      this.txt_Bgn.Size = new System.Drawing.Size(136, 20);
      this.txt_Bgn.TabIndex = 35;
      this.txt_Bgn.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Bgn.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // txt_Tcu
      // 
      this.txt_Tcu.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.dttcusBindingSource, "tcu_no", true));
      this.txt_Tcu.Location = new System.Drawing.Point(11, 19);
      this.txt_Tcu.Name = "txt_Tcu";
      this.txt_Tcu.ReadOnly = true;
      this.txt_Tcu.Size = new System.Drawing.Size(136, 20);
      this.txt_Tcu.TabIndex = 34;
      this.txt_Tcu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.txt_Tcu.TextChanged += new System.EventHandler(this.txt_old_changed);
      // 
      // tab_http
      // 
      this.tab_http.Controls.Add(this.webBrowser1);
      this.tab_http.Location = new System.Drawing.Point(4, 22);
      this.tab_http.Name = "tab_http";
      this.tab_http.Padding = new System.Windows.Forms.Padding(3);
      this.tab_http.Size = new System.Drawing.Size(1221, 424);
      this.tab_http.TabIndex = 0;
      this.tab_http.Text = "HTTP (F7)";
      this.tab_http.UseVisualStyleBackColor = true;
      // 
      // webBrowser1
      // 
      this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.webBrowser1.Location = new System.Drawing.Point(3, 3);
      this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
      this.webBrowser1.Name = "webBrowser1";
      this.webBrowser1.Size = new System.Drawing.Size(1215, 418);
      this.webBrowser1.TabIndex = 1;
      this.webBrowser1.Navigated += new System.Windows.Forms.WebBrowserNavigatedEventHandler(this.webBrowser1_Navigated);
      this.webBrowser1.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
      this.webBrowser1.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.webBrowser1_PreviewKeyDown);
      // 
      // tab_mac_list
      // 
      this.tab_mac_list.Controls.Add(this.lbl_docx_cells_1);
      this.tab_mac_list.Controls.Add(this.btn_mac_export);
      this.tab_mac_list.Controls.Add(this.num_cell_docx);
      this.tab_mac_list.Controls.Add(this.btn_docx_lbls);
      this.tab_mac_list.Controls.Add(this.btn_delete_db);
      this.tab_mac_list.Controls.Add(this.btn_refresh_macs);
      this.tab_mac_list.Controls.Add(this.btn_add_db);
      this.tab_mac_list.Controls.Add(this.gb_details);
      this.tab_mac_list.Controls.Add(this.grid_mac);
      this.tab_mac_list.Controls.Add(this.lbl_docx_cells_2);
      this.tab_mac_list.Location = new System.Drawing.Point(4, 22);
      this.tab_mac_list.Name = "tab_mac_list";
      this.tab_mac_list.Padding = new System.Windows.Forms.Padding(3);
      this.tab_mac_list.Size = new System.Drawing.Size(1221, 424);
      this.tab_mac_list.TabIndex = 2;
      this.tab_mac_list.Text = "MAC-Adressen";
      this.tab_mac_list.UseVisualStyleBackColor = true;
      this.tab_mac_list.Click += new System.EventHandler(this.tab_mac_list_Click);
      // 
      // lbl_docx_cells_1
      // 
      this.lbl_docx_cells_1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl_docx_cells_1.AutoSize = true;
      this.lbl_docx_cells_1.Location = new System.Drawing.Point(155, 373);
      this.lbl_docx_cells_1.Name = "lbl_docx_cells_1";
      this.lbl_docx_cells_1.Size = new System.Drawing.Size(39, 13);
      this.lbl_docx_cells_1.TabIndex = 28;
      this.lbl_docx_cells_1.Text = "Zellen:";
      // 
      // btn_mac_export
      // 
      this.btn_mac_export.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_mac_export.Location = new System.Drawing.Point(8, 396);
      this.btn_mac_export.Name = "btn_mac_export";
      this.btn_mac_export.Size = new System.Drawing.Size(115, 23);
      this.btn_mac_export.TabIndex = 27;
      this.btn_mac_export.Text = "Liste exportieren";
      this.btn_mac_export.UseVisualStyleBackColor = true;
      this.btn_mac_export.Click += new System.EventHandler(this.btn_mac_export_Click);
      // 
      // num_cell_docx
      // 
      this.num_cell_docx.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.num_cell_docx.Location = new System.Drawing.Point(194, 370);
      this.num_cell_docx.Maximum = new decimal(new int[] {
            196,
            0,
            0,
            0});
      this.num_cell_docx.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.num_cell_docx.Name = "num_cell_docx";
      this.num_cell_docx.Size = new System.Drawing.Size(40, 20);
      this.num_cell_docx.TabIndex = 25;
      this.num_cell_docx.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
      this.num_cell_docx.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.num_cell_docx.ValueChanged += new System.EventHandler(this.num_cell_docx_ValueChanged);
      // 
      // btn_docx_lbls
      // 
      this.btn_docx_lbls.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.btn_docx_lbls.Location = new System.Drawing.Point(8, 370);
      this.btn_docx_lbls.Name = "btn_docx_lbls";
      this.btn_docx_lbls.Size = new System.Drawing.Size(115, 23);
      this.btn_docx_lbls.TabIndex = 24;
      this.btn_docx_lbls.Text = "Etiketten drucken";
      this.btn_docx_lbls.UseVisualStyleBackColor = true;
      this.btn_docx_lbls.Click += new System.EventHandler(this.btn_docx_lbls_Click);
      // 
      // btn_delete_db
      // 
      this.btn_delete_db.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_delete_db.Enabled = false;
      this.btn_delete_db.Location = new System.Drawing.Point(878, 396);
      this.btn_delete_db.Name = "btn_delete_db";
      this.btn_delete_db.Size = new System.Drawing.Size(115, 23);
      this.btn_delete_db.TabIndex = 3;
      this.btn_delete_db.Text = "Löschen";
      this.btn_delete_db.UseVisualStyleBackColor = true;
      this.btn_delete_db.Click += new System.EventHandler(this.btn_delete_db_Click);
      // 
      // btn_refresh_macs
      // 
      this.btn_refresh_macs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_refresh_macs.Location = new System.Drawing.Point(878, 370);
      this.btn_refresh_macs.Name = "btn_refresh_macs";
      this.btn_refresh_macs.Size = new System.Drawing.Size(115, 23);
      this.btn_refresh_macs.TabIndex = 4;
      this.btn_refresh_macs.Text = "Liste Aktualisieren";
      this.btn_refresh_macs.UseVisualStyleBackColor = true;
      this.btn_refresh_macs.Click += new System.EventHandler(this.btn_refresh_list_Click);
      // 
      // btn_add_db
      // 
      this.btn_add_db.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_add_db.Location = new System.Drawing.Point(757, 396);
      this.btn_add_db.Name = "btn_add_db";
      this.btn_add_db.Size = new System.Drawing.Size(115, 23);
      this.btn_add_db.TabIndex = 2;
      this.btn_add_db.Text = "Hinzufügen";
      this.btn_add_db.UseVisualStyleBackColor = true;
      this.btn_add_db.Click += new System.EventHandler(this.btn_add_db_Click);
      // 
      // gb_details
      // 
      this.gb_details.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_details.Controls.Add(this.txt_fa_db);
      this.gb_details.Controls.Add(this.lbl_fa_db);
      this.gb_details.Controls.Add(this.txt_notice_db);
      this.gb_details.Controls.Add(this.lbl_notice_db);
      this.gb_details.Controls.Add(this.btn_refresh_db);
      this.gb_details.Controls.Add(this.label4);
      this.gb_details.Controls.Add(this.txt_customer_db);
      this.gb_details.Controls.Add(this.lbl_customer_db);
      this.gb_details.Controls.Add(this.txt_id_db);
      this.gb_details.Controls.Add(this.lb_id_db);
      this.gb_details.Controls.Add(this.txt_bgn_db);
      this.gb_details.Controls.Add(this.btn_save_db);
      this.gb_details.Controls.Add(this.txt_mac_db);
      this.gb_details.Controls.Add(this.lbl_time_db);
      this.gb_details.Controls.Add(this.lbl_mac_db);
      this.gb_details.Controls.Add(this.txt_time_db);
      this.gb_details.Controls.Add(this.txt_sn_db);
      this.gb_details.Controls.Add(this.lbl_bgn_db);
      this.gb_details.Controls.Add(this.lbl_serial_db);
      this.gb_details.Controls.Add(this.txt_project_db);
      this.gb_details.Controls.Add(this.lbl_wnr_db);
      this.gb_details.Controls.Add(this.lbl_project_db);
      this.gb_details.Controls.Add(this.txt_wnr_db);
      this.gb_details.Location = new System.Drawing.Point(999, 6);
      this.gb_details.Name = "gb_details";
      this.gb_details.Size = new System.Drawing.Size(216, 417);
      this.gb_details.TabIndex = 23;
      this.gb_details.TabStop = false;
      this.gb_details.Text = "Details";
      // 
      // txt_fa_db
      // 
      this.txt_fa_db.Location = new System.Drawing.Point(13, 226);
      this.txt_fa_db.Name = "txt_fa_db";
      this.txt_fa_db.Size = new System.Drawing.Size(193, 20);
      this.txt_fa_db.TabIndex = 31;
      // 
      // lbl_fa_db
      // 
      this.lbl_fa_db.Location = new System.Drawing.Point(10, 210);
      this.lbl_fa_db.Name = "lbl_fa_db";
      this.lbl_fa_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_fa_db.TabIndex = 32;
      this.lbl_fa_db.Text = "Fertigungsauftrag";
      // 
      // txt_notice_db
      // 
      this.txt_notice_db.Location = new System.Drawing.Point(12, 268);
      this.txt_notice_db.Multiline = true;
      this.txt_notice_db.Name = "txt_notice_db";
      this.txt_notice_db.Size = new System.Drawing.Size(193, 39);
      this.txt_notice_db.TabIndex = 29;
      // 
      // lbl_notice_db
      // 
      this.lbl_notice_db.Location = new System.Drawing.Point(10, 251);
      this.lbl_notice_db.Name = "lbl_notice_db";
      this.lbl_notice_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_notice_db.TabIndex = 30;
      this.lbl_notice_db.Text = "Bemerkung";
      // 
      // btn_refresh_db
      // 
      this.btn_refresh_db.Location = new System.Drawing.Point(127, 101);
      this.btn_refresh_db.Name = "btn_refresh_db";
      this.btn_refresh_db.Size = new System.Drawing.Size(75, 23);
      this.btn_refresh_db.TabIndex = 28;
      this.btn_refresh_db.Text = "laden";
      this.btn_refresh_db.UseVisualStyleBackColor = true;
      this.btn_refresh_db.Click += new System.EventHandler(this.btn_refresh_db_Click);
      // 
      // label4
      // 
      this.label4.Location = new System.Drawing.Point(9, 106);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(115, 18);
      this.label4.TabIndex = 27;
      this.label4.Text = "Daten aus SAP";
      this.label4.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txt_customer_db
      // 
      this.txt_customer_db.Location = new System.Drawing.Point(12, 183);
      this.txt_customer_db.Name = "txt_customer_db";
      this.txt_customer_db.Size = new System.Drawing.Size(193, 20);
      this.txt_customer_db.TabIndex = 25;
      // 
      // lbl_customer_db
      // 
      this.lbl_customer_db.Location = new System.Drawing.Point(9, 167);
      this.lbl_customer_db.Name = "lbl_customer_db";
      this.lbl_customer_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_customer_db.TabIndex = 26;
      this.lbl_customer_db.Text = "Kunde";
      // 
      // txt_id_db
      // 
      this.txt_id_db.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mACADRESSENBindingSource, "ID", true));
      this.txt_id_db.Location = new System.Drawing.Point(87, 19);
      this.txt_id_db.Name = "txt_id_db";
      this.txt_id_db.ReadOnly = true;
      this.txt_id_db.Size = new System.Drawing.Size(115, 20);
      this.txt_id_db.TabIndex = 23;
      this.txt_id_db.TextChanged += new System.EventHandler(this.txt_id_db_TextChanged);
      // 
      // mACADRESSENBindingSource
      // 
      this.mACADRESSENBindingSource.DataMember = "MACADRESSEN";
      this.mACADRESSENBindingSource.DataSource = this.dS;
      // 
      // lb_id_db
      // 
      this.lb_id_db.Location = new System.Drawing.Point(6, 21);
      this.lb_id_db.Name = "lb_id_db";
      this.lb_id_db.Size = new System.Drawing.Size(75, 13);
      this.lb_id_db.TabIndex = 24;
      this.lb_id_db.Text = "Id";
      this.lb_id_db.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txt_bgn_db
      // 
      this.txt_bgn_db.Location = new System.Drawing.Point(90, 339);
      this.txt_bgn_db.Name = "txt_bgn_db";
      this.txt_bgn_db.Size = new System.Drawing.Size(115, 20);
      this.txt_bgn_db.TabIndex = 17;
      // 
      // btn_save_db
      // 
      this.btn_save_db.Enabled = false;
      this.btn_save_db.Location = new System.Drawing.Point(12, 390);
      this.btn_save_db.Name = "btn_save_db";
      this.btn_save_db.Size = new System.Drawing.Size(193, 23);
      this.btn_save_db.TabIndex = 1;
      this.btn_save_db.Text = "Speichern";
      this.btn_save_db.UseVisualStyleBackColor = true;
      this.btn_save_db.Click += new System.EventHandler(this.btn_save_db_Click);
      // 
      // txt_mac_db
      // 
      this.txt_mac_db.Location = new System.Drawing.Point(87, 45);
      this.txt_mac_db.Name = "txt_mac_db";
      this.txt_mac_db.Size = new System.Drawing.Size(115, 20);
      this.txt_mac_db.TabIndex = 2;
      // 
      // lbl_time_db
      // 
      this.lbl_time_db.Location = new System.Drawing.Point(9, 368);
      this.lbl_time_db.Name = "lbl_time_db";
      this.lbl_time_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_time_db.TabIndex = 20;
      this.lbl_time_db.Text = "Zeit";
      this.lbl_time_db.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lbl_mac_db
      // 
      this.lbl_mac_db.Location = new System.Drawing.Point(6, 47);
      this.lbl_mac_db.Name = "lbl_mac_db";
      this.lbl_mac_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_mac_db.TabIndex = 10;
      this.lbl_mac_db.Text = "MAC-Adresse";
      this.lbl_mac_db.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txt_time_db
      // 
      this.txt_time_db.Location = new System.Drawing.Point(90, 365);
      this.txt_time_db.Name = "txt_time_db";
      this.txt_time_db.Size = new System.Drawing.Size(115, 20);
      this.txt_time_db.TabIndex = 19;
      // 
      // txt_sn_db
      // 
      this.txt_sn_db.Location = new System.Drawing.Point(87, 70);
      this.txt_sn_db.Name = "txt_sn_db";
      this.txt_sn_db.Size = new System.Drawing.Size(115, 20);
      this.txt_sn_db.TabIndex = 11;
      this.txt_sn_db.TextChanged += new System.EventHandler(this.txt_sn_db_TextChanged);
      this.txt_sn_db.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_sn_db_KeyDown);
      this.txt_sn_db.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txt_sn_db_KeyUp);
      this.txt_sn_db.Leave += new System.EventHandler(this.txt_sn_db_Leave);
      // 
      // lbl_bgn_db
      // 
      this.lbl_bgn_db.Location = new System.Drawing.Point(9, 342);
      this.lbl_bgn_db.Name = "lbl_bgn_db";
      this.lbl_bgn_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_bgn_db.TabIndex = 18;
      this.lbl_bgn_db.Text = "Baugruppe";
      this.lbl_bgn_db.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lbl_serial_db
      // 
      this.lbl_serial_db.Location = new System.Drawing.Point(6, 73);
      this.lbl_serial_db.Name = "lbl_serial_db";
      this.lbl_serial_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_serial_db.TabIndex = 12;
      this.lbl_serial_db.Text = "Seriennummer";
      this.lbl_serial_db.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // txt_project_db
      // 
      this.txt_project_db.Location = new System.Drawing.Point(12, 144);
      this.txt_project_db.Name = "txt_project_db";
      this.txt_project_db.Size = new System.Drawing.Size(193, 20);
      this.txt_project_db.TabIndex = 13;
      // 
      // lbl_wnr_db
      // 
      this.lbl_wnr_db.Location = new System.Drawing.Point(9, 316);
      this.lbl_wnr_db.Name = "lbl_wnr_db";
      this.lbl_wnr_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_wnr_db.TabIndex = 16;
      this.lbl_wnr_db.Text = "Werknummer";
      this.lbl_wnr_db.TextAlign = System.Drawing.ContentAlignment.TopRight;
      // 
      // lbl_project_db
      // 
      this.lbl_project_db.Location = new System.Drawing.Point(9, 132);
      this.lbl_project_db.Name = "lbl_project_db";
      this.lbl_project_db.Size = new System.Drawing.Size(75, 13);
      this.lbl_project_db.TabIndex = 14;
      this.lbl_project_db.Text = "Projekt";
      // 
      // txt_wnr_db
      // 
      this.txt_wnr_db.Location = new System.Drawing.Point(90, 313);
      this.txt_wnr_db.Name = "txt_wnr_db";
      this.txt_wnr_db.Size = new System.Drawing.Size(115, 20);
      this.txt_wnr_db.TabIndex = 15;
      // 
      // grid_mac
      // 
      this.grid_mac.AllowUserToAddRows = false;
      this.grid_mac.AllowUserToDeleteRows = false;
      this.grid_mac.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grid_mac.AutoGenerateColumns = false;
      this.grid_mac.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.grid_mac.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_mac_macstring,
            this.grid_mac_mac,
            this.grid_mac_sn,
            this.fADataGridViewTextBoxColumn,
            this.grid_mac_projekt,
            this.pROJEKTBEZDataGridViewTextBoxColumn,
            this.kUNDEDataGridViewTextBoxColumn,
            this.wNRDataGridViewTextBoxColumn,
            this.bGNDataGridViewTextBoxColumn,
            this.grid_mac_id,
            this.zEITDataGridViewTextBoxColumn,
            this.nOTICEDataGridViewTextBoxColumn,
            this.grid_mac_booked});
      this.grid_mac.DataSource = this.mACADRESSENBindingSource;
      this.grid_mac.Location = new System.Drawing.Point(8, 6);
      this.grid_mac.Name = "grid_mac";
      this.grid_mac.ReadOnly = true;
      this.grid_mac.RowHeadersWidth = 45;
      this.grid_mac.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.grid_mac.Size = new System.Drawing.Size(985, 357);
      this.grid_mac.TabIndex = 0;
      this.grid_mac.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_mac_CellPainting);
      this.grid_mac.SelectionChanged += new System.EventHandler(this.grid_mac_SelectionChanged);
      // 
      // lbl_docx_cells_2
      // 
      this.lbl_docx_cells_2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl_docx_cells_2.AutoSize = true;
      this.lbl_docx_cells_2.Location = new System.Drawing.Point(232, 373);
      this.lbl_docx_cells_2.Name = "lbl_docx_cells_2";
      this.lbl_docx_cells_2.Size = new System.Drawing.Size(274, 13);
      this.lbl_docx_cells_2.TabIndex = 26;
      this.lbl_docx_cells_2.Text = "- {0} (erste Zeile: {1} erste Spalte: {2} Seiten gesamt: {3})";
      // 
      // tab_ec
      // 
      this.tab_ec.BackColor = System.Drawing.SystemColors.Control;
      this.tab_ec.Controls.Add(this.grp_ec);
      this.tab_ec.Location = new System.Drawing.Point(4, 22);
      this.tab_ec.Name = "tab_ec";
      this.tab_ec.Size = new System.Drawing.Size(1221, 424);
      this.tab_ec.TabIndex = 3;
      this.tab_ec.Text = "EtherCAT u. Bus Modem";
      // 
      // grp_ec
      // 
      this.grp_ec.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grp_ec.Controls.Add(this.grp_tables);
      this.grp_ec.Controls.Add(this.btn_acyclic_show);
      this.grp_ec.Controls.Add(this.grp_tcu_comm);
      this.grp_ec.Controls.Add(this.grp_acyclic);
      this.grp_ec.Controls.Add(this.grp_cmd);
      this.grp_ec.Controls.Add(this.grp_eeprom);
      this.grp_ec.Controls.Add(this.grp_state);
      this.grp_ec.Controls.Add(this.btn_load_jalnetix);
      this.grp_ec.Location = new System.Drawing.Point(2, 3);
      this.grp_ec.Name = "grp_ec";
      this.grp_ec.Size = new System.Drawing.Size(1147, 418);
      this.grp_ec.TabIndex = 30;
      this.grp_ec.TabStop = false;
      // 
      // grp_tables
      // 
      this.grp_tables.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.grp_tables.Controls.Add(this.btn_telsalix_open);
      this.grp_tables.Controls.Add(this.gb_act_type);
      this.grp_tables.Controls.Add(this.btn_show_tab);
      this.grp_tables.Controls.Add(this.gb_act_tcu);
      this.grp_tables.Controls.Add(this.btn_send_params);
      this.grp_tables.Location = new System.Drawing.Point(951, 0);
      this.grp_tables.Name = "grp_tables";
      this.grp_tables.Size = new System.Drawing.Size(193, 161);
      this.grp_tables.TabIndex = 93;
      this.grp_tables.TabStop = false;
      this.grp_tables.Text = "Projekt- und Tabellenverwaltung";
      // 
      // btn_telsalix_open
      // 
      this.btn_telsalix_open.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_telsalix_open.Location = new System.Drawing.Point(5, 21);
      this.btn_telsalix_open.Name = "btn_telsalix_open";
      this.btn_telsalix_open.Size = new System.Drawing.Size(182, 23);
      this.btn_telsalix_open.TabIndex = 81;
      this.btn_telsalix_open.Text = "TelsaLix öffnen";
      this.btn_telsalix_open.UseVisualStyleBackColor = true;
      this.btn_telsalix_open.Click += new System.EventHandler(this.btn_telsalix_open_Click);
      // 
      // gb_act_type
      // 
      this.gb_act_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_act_type.BackColor = System.Drawing.SystemColors.Control;
      this.gb_act_type.Controls.Add(this.cb_fz_type);
      this.gb_act_type.Location = new System.Drawing.Point(105, 79);
      this.gb_act_type.Name = "gb_act_type";
      this.gb_act_type.Size = new System.Drawing.Size(80, 47);
      this.gb_act_type.TabIndex = 92;
      this.gb_act_type.TabStop = false;
      this.gb_act_type.Text = "Veh. type";
      // 
      // cb_fz_type
      // 
      this.cb_fz_type.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
      this.cb_fz_type.DisplayMember = "id";
      this.cb_fz_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_fz_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cb_fz_type.FormattingEnabled = true;
      this.cb_fz_type.Location = new System.Drawing.Point(15, 18);
      this.cb_fz_type.Name = "cb_fz_type";
      this.cb_fz_type.Size = new System.Drawing.Size(50, 21);
      this.cb_fz_type.TabIndex = 25;
      this.cb_fz_type.ValueMember = "id";
      // 
      // btn_show_tab
      // 
      this.btn_show_tab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_show_tab.Location = new System.Drawing.Point(3, 128);
      this.btn_show_tab.Name = "btn_show_tab";
      this.btn_show_tab.Size = new System.Drawing.Size(182, 23);
      this.btn_show_tab.TabIndex = 80;
      this.btn_show_tab.Text = "Tabelle anzeigen";
      this.btn_show_tab.UseVisualStyleBackColor = true;
      this.btn_show_tab.Click += new System.EventHandler(this.btn_show_tab_Click);
      // 
      // gb_act_tcu
      // 
      this.gb_act_tcu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_act_tcu.BackColor = System.Drawing.SystemColors.Control;
      this.gb_act_tcu.Controls.Add(this.cb_tab_index);
      this.gb_act_tcu.Location = new System.Drawing.Point(5, 79);
      this.gb_act_tcu.Name = "gb_act_tcu";
      this.gb_act_tcu.Size = new System.Drawing.Size(80, 47);
      this.gb_act_tcu.TabIndex = 91;
      this.gb_act_tcu.TabStop = false;
      this.gb_act_tcu.Text = "Tab. index";
      // 
      // cb_tab_index
      // 
      this.cb_tab_index.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
      this.cb_tab_index.DisplayMember = "id";
      this.cb_tab_index.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_tab_index.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.cb_tab_index.FormattingEnabled = true;
      this.cb_tab_index.Location = new System.Drawing.Point(15, 18);
      this.cb_tab_index.Name = "cb_tab_index";
      this.cb_tab_index.Size = new System.Drawing.Size(50, 21);
      this.cb_tab_index.TabIndex = 23;
      this.cb_tab_index.ValueMember = "id";
      // 
      // btn_send_params
      // 
      this.btn_send_params.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_send_params.Enabled = false;
      this.btn_send_params.Location = new System.Drawing.Point(5, 50);
      this.btn_send_params.Name = "btn_send_params";
      this.btn_send_params.Size = new System.Drawing.Size(182, 23);
      this.btn_send_params.TabIndex = 81;
      this.btn_send_params.Text = "Tabellen und Parameter schreiben";
      this.btn_send_params.UseVisualStyleBackColor = true;
      this.btn_send_params.Click += new System.EventHandler(this.btn_send_params_Click);
      // 
      // btn_acyclic_show
      // 
      this.btn_acyclic_show.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_acyclic_show.Enabled = false;
      this.btn_acyclic_show.Location = new System.Drawing.Point(956, 353);
      this.btn_acyclic_show.Name = "btn_acyclic_show";
      this.btn_acyclic_show.Size = new System.Drawing.Size(182, 23);
      this.btn_acyclic_show.TabIndex = 90;
      this.btn_acyclic_show.Text = "Azyklische Befehle";
      this.btn_acyclic_show.UseVisualStyleBackColor = true;
      this.btn_acyclic_show.Click += new System.EventHandler(this.btn_acyclic_show_Click);
      // 
      // grp_tcu_comm
      // 
      this.grp_tcu_comm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grp_tcu_comm.Controls.Add(this.txt_ec_out);
      this.grp_tcu_comm.Controls.Add(this.check_ec_reconnect);
      this.grp_tcu_comm.Controls.Add(this.lbl_in);
      this.grp_tcu_comm.Controls.Add(this.lbl_out);
      this.grp_tcu_comm.Controls.Add(this.btn_conn_close);
      this.grp_tcu_comm.Controls.Add(this.btn_conn_open);
      this.grp_tcu_comm.Controls.Add(this.cb_ec_adapter);
      this.grp_tcu_comm.Controls.Add(this.btn_ec_adapterlist);
      this.grp_tcu_comm.Controls.Add(this.txt_ec_in_result);
      this.grp_tcu_comm.Controls.Add(this.txt_ec_out_result);
      this.grp_tcu_comm.Controls.Add(this.txt_fz_registered);
      this.grp_tcu_comm.Controls.Add(this.txt_valvimex_result);
      this.grp_tcu_comm.Location = new System.Drawing.Point(3, 0);
      this.grp_tcu_comm.Name = "grp_tcu_comm";
      this.grp_tcu_comm.Size = new System.Drawing.Size(944, 240);
      this.grp_tcu_comm.TabIndex = 82;
      this.grp_tcu_comm.TabStop = false;
      this.grp_tcu_comm.Text = "EtherCAT Kommunikation";
      // 
      // txt_ec_out
      // 
      this.txt_ec_out.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txt_ec_out.Location = new System.Drawing.Point(8, 45);
      this.txt_ec_out.Name = "txt_ec_out";
      this.txt_ec_out.Size = new System.Drawing.Size(834, 173);
      this.txt_ec_out.TabIndex = 87;
      this.txt_ec_out.Text = "";
      // 
      // check_ec_reconnect
      // 
      this.check_ec_reconnect.AutoSize = true;
      this.check_ec_reconnect.Enabled = false;
      this.check_ec_reconnect.Location = new System.Drawing.Point(630, 23);
      this.check_ec_reconnect.Name = "check_ec_reconnect";
      this.check_ec_reconnect.Size = new System.Drawing.Size(139, 17);
      this.check_ec_reconnect.TabIndex = 86;
      this.check_ec_reconnect.Text = "autom. wiederverbinden";
      this.check_ec_reconnect.UseVisualStyleBackColor = true;
      this.check_ec_reconnect.Visible = false;
      this.check_ec_reconnect.CheckedChanged += new System.EventHandler(this.check_ec_reconnect_CheckedChanged);
      // 
      // lbl_in
      // 
      this.lbl_in.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl_in.AutoSize = true;
      this.lbl_in.Location = new System.Drawing.Point(409, 221);
      this.lbl_in.Name = "lbl_in";
      this.lbl_in.Size = new System.Drawing.Size(10, 13);
      this.lbl_in.TabIndex = 85;
      this.lbl_in.Text = " ";
      // 
      // lbl_out
      // 
      this.lbl_out.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.lbl_out.AutoSize = true;
      this.lbl_out.Location = new System.Drawing.Point(6, 221);
      this.lbl_out.Name = "lbl_out";
      this.lbl_out.Size = new System.Drawing.Size(10, 13);
      this.lbl_out.TabIndex = 84;
      this.lbl_out.Text = " ";
      // 
      // btn_conn_close
      // 
      this.btn_conn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_conn_close.Enabled = false;
      this.btn_conn_close.Location = new System.Drawing.Point(848, 44);
      this.btn_conn_close.Name = "btn_conn_close";
      this.btn_conn_close.Size = new System.Drawing.Size(88, 23);
      this.btn_conn_close.TabIndex = 83;
      this.btn_conn_close.Text = "Close EC";
      this.btn_conn_close.UseVisualStyleBackColor = true;
      this.btn_conn_close.EnabledChanged += new System.EventHandler(this.btn_conn_close_EnabledChanged);
      this.btn_conn_close.Click += new System.EventHandler(this.btn_conn_close_Click);
      // 
      // btn_conn_open
      // 
      this.btn_conn_open.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_conn_open.Location = new System.Drawing.Point(848, 15);
      this.btn_conn_open.Name = "btn_conn_open";
      this.btn_conn_open.Size = new System.Drawing.Size(88, 23);
      this.btn_conn_open.TabIndex = 82;
      this.btn_conn_open.Text = "Open EC";
      this.btn_conn_open.UseVisualStyleBackColor = true;
      this.btn_conn_open.Click += new System.EventHandler(this.btn_conn_open_Click);
      // 
      // cb_ec_adapter
      // 
      this.cb_ec_adapter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_ec_adapter.FormattingEnabled = true;
      this.cb_ec_adapter.Location = new System.Drawing.Point(6, 17);
      this.cb_ec_adapter.Name = "cb_ec_adapter";
      this.cb_ec_adapter.Size = new System.Drawing.Size(514, 21);
      this.cb_ec_adapter.TabIndex = 9;
      this.cb_ec_adapter.SelectedIndexChanged += new System.EventHandler(this.cb_ec_adapter_SelectedIndexChanged);
      // 
      // btn_ec_adapterlist
      // 
      this.btn_ec_adapterlist.Location = new System.Drawing.Point(526, 16);
      this.btn_ec_adapterlist.Name = "btn_ec_adapterlist";
      this.btn_ec_adapterlist.Size = new System.Drawing.Size(98, 23);
      this.btn_ec_adapterlist.TabIndex = 6;
      this.btn_ec_adapterlist.Text = "Scan EC-Adapter";
      this.btn_ec_adapterlist.UseVisualStyleBackColor = true;
      this.btn_ec_adapterlist.Click += new System.EventHandler(this.btn_ec_adapterlist_Click);
      // 
      // txt_ec_in_result
      // 
      this.txt_ec_in_result.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txt_ec_in_result.BackColor = System.Drawing.Color.Gray;
      this.txt_ec_in_result.Location = new System.Drawing.Point(848, 130);
      this.txt_ec_in_result.Name = "txt_ec_in_result";
      this.txt_ec_in_result.Size = new System.Drawing.Size(88, 20);
      this.txt_ec_in_result.TabIndex = 12;
      this.txt_ec_in_result.Text = "EC In";
      this.txt_ec_in_result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txt_ec_out_result
      // 
      this.txt_ec_out_result.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txt_ec_out_result.BackColor = System.Drawing.Color.Gray;
      this.txt_ec_out_result.Location = new System.Drawing.Point(848, 156);
      this.txt_ec_out_result.Name = "txt_ec_out_result";
      this.txt_ec_out_result.Size = new System.Drawing.Size(88, 20);
      this.txt_ec_out_result.TabIndex = 84;
      this.txt_ec_out_result.Text = "EC out";
      this.txt_ec_out_result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // txt_fz_registered
      // 
      this.txt_fz_registered.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txt_fz_registered.BackColor = System.Drawing.Color.Red;
      this.txt_fz_registered.Location = new System.Drawing.Point(848, 208);
      this.txt_fz_registered.Name = "txt_fz_registered";
      this.txt_fz_registered.Size = new System.Drawing.Size(88, 20);
      this.txt_fz_registered.TabIndex = 33;
      this.txt_fz_registered.Text = "Fz. angemeldet";
      this.txt_fz_registered.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.txt_fz_registered.Visible = false;
      // 
      // txt_valvimex_result
      // 
      this.txt_valvimex_result.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.txt_valvimex_result.BackColor = System.Drawing.Color.Gray;
      this.txt_valvimex_result.Location = new System.Drawing.Point(848, 182);
      this.txt_valvimex_result.Name = "txt_valvimex_result";
      this.txt_valvimex_result.Size = new System.Drawing.Size(88, 20);
      this.txt_valvimex_result.TabIndex = 30;
      this.txt_valvimex_result.Text = "Bus Test";
      this.txt_valvimex_result.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // grp_acyclic
      // 
      this.grp_acyclic.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.grp_acyclic.Controls.Add(this.btn_fz_register);
      this.grp_acyclic.Controls.Add(this.btn_fz_deregister);
      this.grp_acyclic.Enabled = false;
      this.grp_acyclic.Location = new System.Drawing.Point(3, 236);
      this.grp_acyclic.Name = "grp_acyclic";
      this.grp_acyclic.Size = new System.Drawing.Size(120, 79);
      this.grp_acyclic.TabIndex = 89;
      this.grp_acyclic.TabStop = false;
      // 
      // btn_fz_register
      // 
      this.btn_fz_register.Location = new System.Drawing.Point(9, 19);
      this.btn_fz_register.Name = "btn_fz_register";
      this.btn_fz_register.Size = new System.Drawing.Size(104, 23);
      this.btn_fz_register.TabIndex = 85;
      this.btn_fz_register.Text = "Fz. anmelden";
      this.btn_fz_register.UseVisualStyleBackColor = true;
      this.btn_fz_register.Click += new System.EventHandler(this.btn_fz_register_Click);
      // 
      // btn_fz_deregister
      // 
      this.btn_fz_deregister.Location = new System.Drawing.Point(9, 48);
      this.btn_fz_deregister.Name = "btn_fz_deregister";
      this.btn_fz_deregister.Size = new System.Drawing.Size(104, 23);
      this.btn_fz_deregister.TabIndex = 86;
      this.btn_fz_deregister.Text = "Fz. abmelden";
      this.btn_fz_deregister.UseVisualStyleBackColor = true;
      this.btn_fz_deregister.Click += new System.EventHandler(this.btn_fz_deregister_Click);
      // 
      // grp_cmd
      // 
      this.grp_cmd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grp_cmd.Controls.Add(this.btn_outom_stoppp);
      this.grp_cmd.Controls.Add(this.check_calc_distance);
      this.grp_cmd.Controls.Add(this.txt_cmd_distance);
      this.grp_cmd.Controls.Add(this.label12);
      this.grp_cmd.Location = new System.Drawing.Point(129, 246);
      this.grp_cmd.Name = "grp_cmd";
      this.grp_cmd.Size = new System.Drawing.Size(818, 70);
      this.grp_cmd.TabIndex = 87;
      this.grp_cmd.TabStop = false;
      this.grp_cmd.Text = "Befehle ";
      // 
      // btn_outom_stoppp
      // 
      this.btn_outom_stoppp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
      this.btn_outom_stoppp.Image = global::tcu_udp.Properties.Resources.cancel_icon_24;
      this.btn_outom_stoppp.Location = new System.Drawing.Point(545, 19);
      this.btn_outom_stoppp.Name = "btn_outom_stoppp";
      this.btn_outom_stoppp.Size = new System.Drawing.Size(141, 42);
      this.btn_outom_stoppp.TabIndex = 19;
      this.btn_outom_stoppp.Text = "Stoppe Automatik";
      this.btn_outom_stoppp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.btn_outom_stoppp.UseVisualStyleBackColor = false;
      this.btn_outom_stoppp.Click += new System.EventHandler(this.btn_outom_stoppp_Click);
      // 
      // check_calc_distance
      // 
      this.check_calc_distance.AutoSize = true;
      this.check_calc_distance.Location = new System.Drawing.Point(265, 49);
      this.check_calc_distance.Name = "check_calc_distance";
      this.check_calc_distance.Size = new System.Drawing.Size(74, 17);
      this.check_calc_distance.TabIndex = 18;
      this.check_calc_distance.Text = "errechnen";
      this.check_calc_distance.UseVisualStyleBackColor = true;
      this.check_calc_distance.Visible = false;
      this.check_calc_distance.CheckedChanged += new System.EventHandler(this.check_calc_distance_CheckedChanged);
      // 
      // txt_cmd_distance
      // 
      this.txt_cmd_distance.BackColor = System.Drawing.SystemColors.Window;
      this.txt_cmd_distance.Location = new System.Drawing.Point(265, 26);
      this.txt_cmd_distance.Name = "txt_cmd_distance";
      this.txt_cmd_distance.Size = new System.Drawing.Size(68, 20);
      this.txt_cmd_distance.TabIndex = 16;
      this.txt_cmd_distance.Text = "00";
      this.txt_cmd_distance.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.Location = new System.Drawing.Point(265, 10);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(45, 13);
      this.label12.TabIndex = 17;
      this.label12.Text = "Distanz:";
      this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // grp_eeprom
      // 
      this.grp_eeprom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grp_eeprom.Controls.Add(this.btn_load_bin);
      this.grp_eeprom.Controls.Add(this.btn_save_bin);
      this.grp_eeprom.Controls.Add(this.txt_ec_file);
      this.grp_eeprom.Controls.Add(this.btn_ec_select_file);
      this.grp_eeprom.Location = new System.Drawing.Point(2, 382);
      this.grp_eeprom.Name = "grp_eeprom";
      this.grp_eeprom.Size = new System.Drawing.Size(1139, 38);
      this.grp_eeprom.TabIndex = 89;
      this.grp_eeprom.TabStop = false;
      // 
      // btn_load_bin
      // 
      this.btn_load_bin.Location = new System.Drawing.Point(10, 12);
      this.btn_load_bin.Name = "btn_load_bin";
      this.btn_load_bin.Size = new System.Drawing.Size(175, 23);
      this.btn_load_bin.TabIndex = 11;
      this.btn_load_bin.Text = "E&EPROM in TCU schreiben";
      this.btn_load_bin.UseVisualStyleBackColor = true;
      this.btn_load_bin.Click += new System.EventHandler(this.btn_load_bin_Click);
      // 
      // btn_save_bin
      // 
      this.btn_save_bin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_save_bin.Location = new System.Drawing.Point(954, 12);
      this.btn_save_bin.Name = "btn_save_bin";
      this.btn_save_bin.Size = new System.Drawing.Size(179, 23);
      this.btn_save_bin.TabIndex = 10;
      this.btn_save_bin.Text = "Speichern in Datei";
      this.btn_save_bin.UseVisualStyleBackColor = true;
      this.btn_save_bin.Click += new System.EventHandler(this.btn_save_bin_Click);
      // 
      // txt_ec_file
      // 
      this.txt_ec_file.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txt_ec_file.Location = new System.Drawing.Point(192, 14);
      this.txt_ec_file.Name = "txt_ec_file";
      this.txt_ec_file.Size = new System.Drawing.Size(707, 20);
      this.txt_ec_file.TabIndex = 31;
      this.txt_ec_file.TextChanged += new System.EventHandler(this.txt_ec_file_TextChanged);
      // 
      // btn_ec_select_file
      // 
      this.btn_ec_select_file.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_ec_select_file.Location = new System.Drawing.Point(905, 12);
      this.btn_ec_select_file.Name = "btn_ec_select_file";
      this.btn_ec_select_file.Size = new System.Drawing.Size(40, 23);
      this.btn_ec_select_file.TabIndex = 30;
      this.btn_ec_select_file.Text = "...";
      this.btn_ec_select_file.UseVisualStyleBackColor = true;
      this.btn_ec_select_file.Click += new System.EventHandler(this.btn_ec_select_file_Click);
      // 
      // grp_state
      // 
      this.grp_state.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.grp_state.Location = new System.Drawing.Point(2, 313);
      this.grp_state.Name = "grp_state";
      this.grp_state.Size = new System.Drawing.Size(945, 70);
      this.grp_state.TabIndex = 88;
      this.grp_state.TabStop = false;
      this.grp_state.Text = "Status";
      // 
      // btn_load_jalnetix
      // 
      this.btn_load_jalnetix.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_load_jalnetix.Location = new System.Drawing.Point(956, 182);
      this.btn_load_jalnetix.Name = "btn_load_jalnetix";
      this.btn_load_jalnetix.Size = new System.Drawing.Size(182, 23);
      this.btn_load_jalnetix.TabIndex = 80;
      this.btn_load_jalnetix.Text = "jalneTix Projekt laden";
      this.btn_load_jalnetix.UseVisualStyleBackColor = true;
      this.btn_load_jalnetix.Visible = false;
      // 
      // splitter2
      // 
      this.splitter2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.splitter2.Location = new System.Drawing.Point(0, 646);
      this.splitter2.Name = "splitter2";
      this.splitter2.Size = new System.Drawing.Size(1232, 5);
      this.splitter2.TabIndex = 29;
      this.splitter2.TabStop = false;
      // 
      // menu_main
      // 
      this.menu_main.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.einstellungenToolStripMenuItem,
            this.menu_tcu_group,
            this.menu_language,
            this.menu_info});
      this.menu_main.Location = new System.Drawing.Point(0, 0);
      this.menu_main.Name = "menu_main";
      this.menu_main.Size = new System.Drawing.Size(1232, 24);
      this.menu_main.TabIndex = 31;
      this.menu_main.Text = "mainMenu";
      // 
      // einstellungenToolStripMenuItem
      // 
      this.einstellungenToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_options,
            this.toolStripSeparator2,
            this.menu_save,
            this.menu_load});
      this.einstellungenToolStripMenuItem.Name = "einstellungenToolStripMenuItem";
      this.einstellungenToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
      this.einstellungenToolStripMenuItem.Text = "Datei";
      // 
      // menu_options
      // 
      this.menu_options.Name = "menu_options";
      this.menu_options.Size = new System.Drawing.Size(176, 22);
      this.menu_options.Text = "Einstellungen";
      this.menu_options.Click += new System.EventHandler(this.menu_options_Click);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(173, 6);
      // 
      // menu_save
      // 
      this.menu_save.Name = "menu_save";
      this.menu_save.Size = new System.Drawing.Size(176, 22);
      this.menu_save.Text = "TCU Liste speichern";
      this.menu_save.Click += new System.EventHandler(this.menu_save_Click);
      // 
      // menu_load
      // 
      this.menu_load.Name = "menu_load";
      this.menu_load.Size = new System.Drawing.Size(176, 22);
      this.menu_load.Text = "TCU Liste laden";
      this.menu_load.Click += new System.EventHandler(this.menu_load_Click);
      // 
      // menu_tcu_group
      // 
      this.menu_tcu_group.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_del_tcu,
            this.menu_add_tcu,
            this.toolStripSeparator1,
            this.menu_hide_offline,
            this.toolStripSeparator3,
            this.menu_ec_test});
      this.menu_tcu_group.Name = "menu_tcu_group";
      this.menu_tcu_group.Size = new System.Drawing.Size(40, 20);
      this.menu_tcu_group.Text = "TCU";
      // 
      // menu_del_tcu
      // 
      this.menu_del_tcu.Name = "menu_del_tcu";
      this.menu_del_tcu.Size = new System.Drawing.Size(203, 22);
      this.menu_del_tcu.Text = "Löschen";
      this.menu_del_tcu.Click += new System.EventHandler(this.menu_del_tcu_Click);
      // 
      // menu_add_tcu
      // 
      this.menu_add_tcu.Name = "menu_add_tcu";
      this.menu_add_tcu.Size = new System.Drawing.Size(203, 22);
      this.menu_add_tcu.Text = "Hinzufügen";
      this.menu_add_tcu.Click += new System.EventHandler(this.menu_add_tcu_Click);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(200, 6);
      // 
      // menu_hide_offline
      // 
      this.menu_hide_offline.Checked = true;
      this.menu_hide_offline.CheckState = System.Windows.Forms.CheckState.Checked;
      this.menu_hide_offline.Name = "menu_hide_offline";
      this.menu_hide_offline.Size = new System.Drawing.Size(203, 22);
      this.menu_hide_offline.Text = "Offline TCUs ausblenden";
      this.menu_hide_offline.Click += new System.EventHandler(this.menu_hide_offline_Click);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(200, 6);
      // 
      // menu_ec_test
      // 
      this.menu_ec_test.Name = "menu_ec_test";
      this.menu_ec_test.Size = new System.Drawing.Size(203, 22);
      this.menu_ec_test.Text = "EtherCAT-De&vice Test";
      this.menu_ec_test.Click += new System.EventHandler(this.btn_ec_test_Click);
      // 
      // menu_language
      // 
      this.menu_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_en_GB,
            this.menu_de_DE,
            this.menu_pl_pl,
            this.testerToolStripMenuItem});
      this.menu_language.Name = "menu_language";
      this.menu_language.Size = new System.Drawing.Size(61, 20);
      this.menu_language.Text = "Sprache";
      // 
      // menu_en_GB
      // 
      this.menu_en_GB.Name = "menu_en_GB";
      this.menu_en_GB.Size = new System.Drawing.Size(107, 22);
      this.menu_en_GB.Text = "en-GB";
      this.menu_en_GB.Click += new System.EventHandler(this.menu_lang_Click);
      // 
      // menu_de_DE
      // 
      this.menu_de_DE.Name = "menu_de_DE";
      this.menu_de_DE.Size = new System.Drawing.Size(107, 22);
      this.menu_de_DE.Text = "de-DE";
      this.menu_de_DE.Click += new System.EventHandler(this.menu_lang_Click);
      // 
      // menu_pl_pl
      // 
      this.menu_pl_pl.Name = "menu_pl_pl";
      this.menu_pl_pl.Size = new System.Drawing.Size(107, 22);
      this.menu_pl_pl.Text = "pl-PL";
      this.menu_pl_pl.Click += new System.EventHandler(this.menu_lang_Click);
      // 
      // testerToolStripMenuItem
      // 
      this.testerToolStripMenuItem.Name = "testerToolStripMenuItem";
      this.testerToolStripMenuItem.Size = new System.Drawing.Size(107, 22);
      this.testerToolStripMenuItem.Text = "tester";
      this.testerToolStripMenuItem.Visible = false;
      this.testerToolStripMenuItem.Click += new System.EventHandler(this.testerToolStripMenuItem_Click);
      // 
      // menu_info
      // 
      this.menu_info.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_about});
      this.menu_info.Name = "menu_info";
      this.menu_info.Size = new System.Drawing.Size(24, 20);
      this.menu_info.Text = "?";
      // 
      // menu_about
      // 
      this.menu_about.Name = "menu_about";
      this.menu_about.Size = new System.Drawing.Size(95, 22);
      this.menu_about.Text = "Info";
      this.menu_about.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.txt_log);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(0, 651);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(1232, 81);
      this.panel1.TabIndex = 1;
      // 
      // txt_log
      // 
      this.txt_log.Dock = System.Windows.Forms.DockStyle.Fill;
      this.txt_log.Location = new System.Drawing.Point(0, 0);
      this.txt_log.Name = "txt_log";
      this.txt_log.Size = new System.Drawing.Size(1232, 81);
      this.txt_log.TabIndex = 22;
      this.txt_log.Text = "";
      // 
      // ton_ec
      // 
      this.ton_ec.Interval = 10;
      this.ton_ec.Tick += new System.EventHandler(this.ton_ec_Tick);
      // 
      // ton_check_params
      // 
      this.ton_check_params.Interval = 1000;
      this.ton_check_params.Tick += new System.EventHandler(this.ton_check_params_Tick);
      // 
      // ton_reconnect_ec
      // 
      this.ton_reconnect_ec.Interval = 500;
      this.ton_reconnect_ec.Tick += new System.EventHandler(this.ton_reconnect_ec_Tick);
      // 
      // ton_tcu_update
      // 
      this.ton_tcu_update.Interval = 4000;
      this.ton_tcu_update.Tick += new System.EventHandler(this.ton_tcu_update_Tick);
      // 
      // tmrStart
      // 
      this.tmrStart.Enabled = true;
      this.tmrStart.Tick += new System.EventHandler(this.tmrStart_Tick);
      // 
      // grid_mac_macstring
      // 
      this.grid_mac_macstring.DataPropertyName = "MACSTRING";
      this.grid_mac_macstring.HeaderText = "MAC";
      this.grid_mac_macstring.Name = "grid_mac_macstring";
      this.grid_mac_macstring.ReadOnly = true;
      this.grid_mac_macstring.Width = 110;
      // 
      // grid_mac_mac
      // 
      this.grid_mac_mac.DataPropertyName = "MAC";
      this.grid_mac_mac.HeaderText = "MAC";
      this.grid_mac_mac.Name = "grid_mac_mac";
      this.grid_mac_mac.ReadOnly = true;
      this.grid_mac_mac.Visible = false;
      // 
      // grid_mac_sn
      // 
      this.grid_mac_sn.DataPropertyName = "SERIENNUMMER";
      this.grid_mac_sn.HeaderText = "SN";
      this.grid_mac_sn.Name = "grid_mac_sn";
      this.grid_mac_sn.ReadOnly = true;
      // 
      // fADataGridViewTextBoxColumn
      // 
      this.fADataGridViewTextBoxColumn.DataPropertyName = "FA";
      this.fADataGridViewTextBoxColumn.HeaderText = "FA";
      this.fADataGridViewTextBoxColumn.Name = "fADataGridViewTextBoxColumn";
      this.fADataGridViewTextBoxColumn.ReadOnly = true;
      this.fADataGridViewTextBoxColumn.Width = 70;
      // 
      // grid_mac_projekt
      // 
      this.grid_mac_projekt.DataPropertyName = "PROJEKT";
      this.grid_mac_projekt.HeaderText = "PROJEKT";
      this.grid_mac_projekt.Name = "grid_mac_projekt";
      this.grid_mac_projekt.ReadOnly = true;
      this.grid_mac_projekt.Width = 70;
      // 
      // pROJEKTBEZDataGridViewTextBoxColumn
      // 
      this.pROJEKTBEZDataGridViewTextBoxColumn.DataPropertyName = "PROJEKT_BEZ";
      this.pROJEKTBEZDataGridViewTextBoxColumn.HeaderText = "PROJEKT_BEZ";
      this.pROJEKTBEZDataGridViewTextBoxColumn.Name = "pROJEKTBEZDataGridViewTextBoxColumn";
      this.pROJEKTBEZDataGridViewTextBoxColumn.ReadOnly = true;
      this.pROJEKTBEZDataGridViewTextBoxColumn.Visible = false;
      // 
      // kUNDEDataGridViewTextBoxColumn
      // 
      this.kUNDEDataGridViewTextBoxColumn.DataPropertyName = "KUNDE";
      this.kUNDEDataGridViewTextBoxColumn.HeaderText = "KUNDE";
      this.kUNDEDataGridViewTextBoxColumn.Name = "kUNDEDataGridViewTextBoxColumn";
      this.kUNDEDataGridViewTextBoxColumn.ReadOnly = true;
      this.kUNDEDataGridViewTextBoxColumn.Width = 138;
      // 
      // wNRDataGridViewTextBoxColumn
      // 
      this.wNRDataGridViewTextBoxColumn.DataPropertyName = "WNR";
      this.wNRDataGridViewTextBoxColumn.HeaderText = "WNR";
      this.wNRDataGridViewTextBoxColumn.Name = "wNRDataGridViewTextBoxColumn";
      this.wNRDataGridViewTextBoxColumn.ReadOnly = true;
      this.wNRDataGridViewTextBoxColumn.Width = 60;
      // 
      // bGNDataGridViewTextBoxColumn
      // 
      this.bGNDataGridViewTextBoxColumn.DataPropertyName = "BGN";
      this.bGNDataGridViewTextBoxColumn.HeaderText = "BGN";
      this.bGNDataGridViewTextBoxColumn.Name = "bGNDataGridViewTextBoxColumn";
      this.bGNDataGridViewTextBoxColumn.ReadOnly = true;
      this.bGNDataGridViewTextBoxColumn.Width = 60;
      // 
      // grid_mac_id
      // 
      this.grid_mac_id.DataPropertyName = "ID";
      this.grid_mac_id.HeaderText = "ID";
      this.grid_mac_id.Name = "grid_mac_id";
      this.grid_mac_id.ReadOnly = true;
      this.grid_mac_id.Visible = false;
      // 
      // zEITDataGridViewTextBoxColumn
      // 
      this.zEITDataGridViewTextBoxColumn.DataPropertyName = "ZEIT";
      this.zEITDataGridViewTextBoxColumn.HeaderText = "ZEIT";
      this.zEITDataGridViewTextBoxColumn.Name = "zEITDataGridViewTextBoxColumn";
      this.zEITDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // nOTICEDataGridViewTextBoxColumn
      // 
      this.nOTICEDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
      this.nOTICEDataGridViewTextBoxColumn.DataPropertyName = "NOTICE";
      this.nOTICEDataGridViewTextBoxColumn.HeaderText = "Bemerkung";
      this.nOTICEDataGridViewTextBoxColumn.Name = "nOTICEDataGridViewTextBoxColumn";
      this.nOTICEDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // grid_mac_booked
      // 
      this.grid_mac_booked.DataPropertyName = "BOOKED";
      this.grid_mac_booked.HeaderText = "BOOKED";
      this.grid_mac_booked.Name = "grid_mac_booked";
      this.grid_mac_booked.ReadOnly = true;
      this.grid_mac_booked.Width = 50;
      // 
      // TCUCfgMain
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(1232, 754);
      this.Controls.Add(this.panel3);
      this.Controls.Add(this.splitter2);
      this.Controls.Add(this.panel1);
      this.Controls.Add(this.statusStrip1);
      this.Controls.Add(this.menu_main);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.Name = "TCUCfgMain";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "jalneTix-TCU Configurator";
      this.Activated += new System.EventHandler(this.TCUCfgMain_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TCUCfgMain_FormClosing);
      this.Load += new System.EventHandler(this.TCUCfgMain_Load);
      this.Shown += new System.EventHandler(this.TCUCfgMain_Shown);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TCUCfgMain_KeyDown);
      ((System.ComponentModel.ISupportInitialize)(this.grid_tcus)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dttcusBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
      this.statusStrip1.ResumeLayout(false);
      this.statusStrip1.PerformLayout();
      this.panel2.ResumeLayout(false);
      this.gb_tcu_list.ResumeLayout(false);
      this.panel_top.ResumeLayout(false);
      this.groupBox1.ResumeLayout(false);
      this.grp_dhcp_server_start.ResumeLayout(false);
      this.grp_dhcp_server_start.PerformLayout();
      this.grp_sw_update.ResumeLayout(false);
      this.grp_tcu_scan.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.panel3.ResumeLayout(false);
      this.panel4.ResumeLayout(false);
      this.tabControl1.ResumeLayout(false);
      this.tab_tcu_params.ResumeLayout(false);
      this.gb_pf.ResumeLayout(false);
      this.gb_pf.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      this.gb_new_tcu_values.ResumeLayout(false);
      this.gb_new_tcu_values.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.gb_old_tcu_values.ResumeLayout(false);
      this.gb_old_tcu_values.PerformLayout();
      this.tab_http.ResumeLayout(false);
      this.tab_mac_list.ResumeLayout(false);
      this.tab_mac_list.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.num_cell_docx)).EndInit();
      this.gb_details.ResumeLayout(false);
      this.gb_details.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mACADRESSENBindingSource)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grid_mac)).EndInit();
      this.tab_ec.ResumeLayout(false);
      this.grp_ec.ResumeLayout(false);
      this.grp_tables.ResumeLayout(false);
      this.gb_act_type.ResumeLayout(false);
      this.gb_act_tcu.ResumeLayout(false);
      this.grp_tcu_comm.ResumeLayout(false);
      this.grp_tcu_comm.PerformLayout();
      this.grp_acyclic.ResumeLayout(false);
      this.grp_cmd.ResumeLayout(false);
      this.grp_cmd.PerformLayout();
      this.grp_eeprom.ResumeLayout(false);
      this.grp_eeprom.PerformLayout();
      this.menu_main.ResumeLayout(false);
      this.menu_main.PerformLayout();
      this.panel1.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();

    }
  }
}
