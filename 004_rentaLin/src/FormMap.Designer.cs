namespace rentaLin
{
    partial class FormMap
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel_ref = new System.Windows.Forms.Panel();
            this.panel_coupling_border = new altadex.DropDownPanel();
            this.lbl_new_start = new System.Windows.Forms.Label();
            this.lbl_veh_no = new System.Windows.Forms.Label();
            this.lbl_new_gap = new System.Windows.Forms.Label();
            this.lbl_first_value = new System.Windows.Forms.Label();
            this.lbl_old_start = new System.Windows.Forms.Label();
            this.lbl_old_end = new System.Windows.Forms.Label();
            this.lbl_new_end = new System.Windows.Forms.Label();
            this.lbl_offline = new System.Windows.Forms.Label();
            this.lbl_border2_no = new System.Windows.Forms.Label();
            this.num_veh = new System.Windows.Forms.NumericUpDown();
            this.lbl_border1_no = new System.Windows.Forms.Label();
            this.num_gap_seg12 = new System.Windows.Forms.NumericUpDown();
            this.num_start_seg2 = new System.Windows.Forms.NumericUpDown();
            this.num_seg2_new = new System.Windows.Forms.NumericUpDown();
            this.num_seg1_new = new System.Windows.Forms.NumericUpDown();
            this.num_end_seg1 = new System.Windows.Forms.NumericUpDown();
            this.btn_move_border_cancel = new System.Windows.Forms.Button();
            this.btn_start_coupling = new System.Windows.Forms.Button();
            this.btn_reset_coupling = new System.Windows.Forms.Button();
            this.btn_move_border = new System.Windows.Forms.Button();
            this.panel_virtin = new altadex.DropDownPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.txt_simu_status = new System.Windows.Forms.TextBox();
            this.grp_pn_modules = new System.Windows.Forms.GroupBox();
            this.check_gsdml_v1 = new System.Windows.Forms.CheckBox();
            this.grp_tcp_server = new System.Windows.Forms.GroupBox();
            this.btn_tcp_adapters_refresh = new System.Windows.Forms.Button();
            this.cb_adapters = new System.Windows.Forms.ComboBox();
            this.lbl_ip_tcp_server = new System.Windows.Forms.Label();
            this.lbl_last_pn_write_e = new System.Windows.Forms.Label();
            this.lbl_last_pn_write_s = new System.Windows.Forms.Label();
            this.lbl_last_pn_read = new System.Windows.Forms.Label();
            this.lbl_fault = new System.Windows.Forms.Label();
            this.lbl_acyclic_write_error = new System.Windows.Forms.Label();
            this.lbl_acyclic_write_state = new System.Windows.Forms.Label();
            this.lbl_acyclic_read_state = new System.Windows.Forms.Label();
            this.check_fcs = new System.Windows.Forms.CheckBox();
            this.lbl_pn_name = new System.Windows.Forms.Label();
            this.txt_pn_name = new System.Windows.Forms.TextBox();
            this.rb_6_modules = new System.Windows.Forms.RadioButton();
            this.rb_4_modules = new System.Windows.Forms.RadioButton();
            this.lbl_pn_device = new System.Windows.Forms.Label();
            this.cb_pn_devices = new System.Windows.Forms.ComboBox();
            this.panel_virtin_options = new System.Windows.Forms.Panel();
            this.grp_interface = new System.Windows.Forms.GroupBox();
            this.rb_profinet_slave = new System.Windows.Forms.RadioButton();
            this.rb_udp_vehicle = new System.Windows.Forms.RadioButton();
            this.rb_tcp_server = new System.Windows.Forms.RadioButton();
            this.grb_virtin_options = new System.Windows.Forms.GroupBox();
            this.txt_automatic_B = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txt_automatic_A = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbl_automatic_bits = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lbl_acceleration = new System.Windows.Forms.Label();
            this.num_acceleration = new System.Windows.Forms.NumericUpDown();
            this.lbl_speed_unit = new System.Windows.Forms.Label();
            this.lbl_veh_len = new System.Windows.Forms.Label();
            this.cb_einheit_geschw = new System.Windows.Forms.ComboBox();
            this.num_veh_length = new System.Windows.Forms.NumericUpDown();
            this.panel_virtin_footer = new System.Windows.Forms.Panel();
            this.btn_virtin_start = new System.Windows.Forms.Button();
            this.btn_virtin_deactivate = new System.Windows.Forms.Button();
            this.btn_virtin_stopp = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel_fz = new altadex.DropDownPanel();
            this.grid_veh = new System.Windows.Forms.DataGridView();
            this.ffz_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ferr_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_veh_position = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posptDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pos_2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_a = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_c = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmd_d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.distanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state_a = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state_c = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.state_d = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcunoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pos_real = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seg_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fact = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.fold = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ftype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftarget_pos = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.context_veh_delete = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_veh_delete2 = new System.Windows.Forms.ToolStripMenuItem();
            this.fzBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS = new UserDataSet();
            this.panel_segment = new altadex.DropDownPanel();
            this.panel_switches = new System.Windows.Forms.Panel();
            this.lbl_switch_ratio = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.txt_switch1 = new System.Windows.Forms.TextBox();
            this.txt_switch3 = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.txt_switch2 = new System.Windows.Forms.TextBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1_percent = new System.Windows.Forms.Label();
            this.lbl_switch1 = new System.Windows.Forms.Label();
            this.panel_seg_details = new System.Windows.Forms.Panel();
            this.lbl_prev = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.btn_prev1 = new System.Windows.Forms.Button();
            this.btn_prev3 = new System.Windows.Forms.Button();
            this.txt_p1 = new System.Windows.Forms.TextBox();
            this.btn_prev2 = new System.Windows.Forms.Button();
            this.txt_p3 = new System.Windows.Forms.TextBox();
            this.txt_p2 = new System.Windows.Forms.TextBox();
            this.lbl_next = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btn_next1 = new System.Windows.Forms.Button();
            this.txt_n2 = new System.Windows.Forms.TextBox();
            this.btn_next3 = new System.Windows.Forms.Button();
            this.txt_n3 = new System.Windows.Forms.TextBox();
            this.btn_next2 = new System.Windows.Forms.Button();
            this.txt_n1 = new System.Windows.Forms.TextBox();
            this.txt_id = new System.Windows.Forms.TextBox();
            this.txt_text = new System.Windows.Forms.TextBox();
            this.lbl_text = new System.Windows.Forms.Label();
            this.txt_tcu_no = new System.Windows.Forms.TextBox();
            this.lbl_no = new System.Windows.Forms.Label();
            this.lbl_start = new System.Windows.Forms.Label();
            this.lbl_tcu = new System.Windows.Forms.Label();
            this.txt_block = new System.Windows.Forms.TextBox();
            this.lbl_end = new System.Windows.Forms.Label();
            this.lbl_length = new System.Windows.Forms.Label();
            this.txt_flag_hex = new System.Windows.Forms.TextBox();
            this.lbl_block = new System.Windows.Forms.Label();
            this.lbl_pospt = new System.Windows.Forms.Label();
            this.txt_laenge = new System.Windows.Forms.TextBox();
            this.txt_id_distance = new System.Windows.Forms.TextBox();
            this.txt_start = new System.Windows.Forms.TextBox();
            this.txt_end = new System.Windows.Forms.TextBox();
            this.txt_id_v_axis3 = new System.Windows.Forms.TextBox();
            this.lbl_flag = new System.Windows.Forms.Label();
            this.txt_pos_pt = new System.Windows.Forms.TextBox();
            this.txt_id_v_axis2 = new System.Windows.Forms.TextBox();
            this.lbl_gap = new System.Windows.Forms.Label();
            this.txt_id_v_axis1 = new System.Windows.Forms.TextBox();
            this.lbl_v3 = new System.Windows.Forms.Label();
            this.txt_id_pos_axis3 = new System.Windows.Forms.TextBox();
            this.lbl_v2 = new System.Windows.Forms.Label();
            this.txt_id_pos_axis2 = new System.Windows.Forms.TextBox();
            this.lbl_v1 = new System.Windows.Forms.Label();
            this.lbl_idx_pos3 = new System.Windows.Forms.Label();
            this.lbl_idx_pos2 = new System.Windows.Forms.Label();
            this.panel_move_segment = new altadex.DropDownPanel();
            this.lbl_move_seg_end_cap = new System.Windows.Forms.Label();
            this.lbl_move_seg_start_cap = new System.Windows.Forms.Label();
            this.lbl_move_seg_end = new System.Windows.Forms.Label();
            this.lbl_move_seg_start = new System.Windows.Forms.Label();
            this.lbl_move_seg_end_old = new System.Windows.Forms.Label();
            this.lbl_move_seg_start_old = new System.Windows.Forms.Label();
            this.num_move_seg = new System.Windows.Forms.NumericUpDown();
            this.num_move_seg_start = new System.Windows.Forms.NumericUpDown();
            this.num_move_seg_end = new System.Windows.Forms.NumericUpDown();
            this.btn_move_seg_close = new System.Windows.Forms.Button();
            this.btn_move_seg_ok = new System.Windows.Forms.Button();
            this.track_move_seg = new System.Windows.Forms.TrackBar();
            this.panel_pp_seg = new altadex.DropDownPanel();
            this.btn_pp_veh_pos = new System.Windows.Forms.Button();
            this.cb_pp_seg_veh = new System.Windows.Forms.ComboBox();
            this.group_fixpoints = new System.Windows.Forms.GroupBox();
            this.check_pp_seg_start = new System.Windows.Forms.RadioButton();
            this.check_pp_seg_len = new System.Windows.Forms.RadioButton();
            this.check_pp_seg_end = new System.Windows.Forms.RadioButton();
            this.group_stopppoint = new System.Windows.Forms.GroupBox();
            this.rb_pp_seg_end = new System.Windows.Forms.RadioButton();
            this.rb_pp_seg_middle = new System.Windows.Forms.RadioButton();
            this.lbl_pp_seg_end_cap = new System.Windows.Forms.Label();
            this.lbl_pp_seg_veh = new System.Windows.Forms.Label();
            this.lbl_pp_seg_pos = new System.Windows.Forms.Label();
            this.lbl_pp_old = new System.Windows.Forms.Label();
            this.lbl_pp_new = new System.Windows.Forms.Label();
            this.lbl_pp_seg_start_cap = new System.Windows.Forms.Label();
            this.lbl_pp_seg = new System.Windows.Forms.Label();
            this.lbl_pp_seg_end = new System.Windows.Forms.Label();
            this.lbl_pp_seg_start = new System.Windows.Forms.Label();
            this.num_pp_pos = new System.Windows.Forms.NumericUpDown();
            this.num_pp_seg_start = new System.Windows.Forms.NumericUpDown();
            this.num_pp_seg_end = new System.Windows.Forms.NumericUpDown();
            this.btn_close = new System.Windows.Forms.Button();
            this.btn_pp_ok = new System.Windows.Forms.Button();
            this.panel_toolbox = new altadex.DropDownPanel();
            this.btn_paint_cancel = new System.Windows.Forms.Button();
            this.btn_paint = new System.Windows.Forms.Button();
            this.grid_segments = new System.Windows.Forms.DataGridView();
            this.grid_segments_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_segments_pos_pt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_segments_tcu_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.endDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.posptDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.p3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.n1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.n2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.n3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idposaxis2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idposaxis3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idvaxis1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idvaxis2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idvaxis3DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.iddistanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.blockDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcunoDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.segnoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xstartDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ystartDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xendDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yendDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xp1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yp1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xp2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yp2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xinfoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.yinfoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.laengeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startcodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.startsegnoDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.next1rateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.next2rateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flaghexDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.newSegmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel_tcu = new altadex.DropDownPanel();
            this.grid_tcu = new System.Windows.Forms.DataGridView();
            this.grid_tcu_number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_tcu_command = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_tcu_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_tcu_error = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_tcu_fz_count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_tcu_reg_count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcuBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel_indizes = new altadex.DropDownPanel();
            this.panel_fz_info = new altadex.DropDownPanel();
            this.txt_fz_info = new System.Windows.Forms.TextBox();
            this.cb_veh_type = new System.Windows.Forms.ComboBox();
            this.num_column = new System.Windows.Forms.NumericUpDown();
            this.lbl_veh_type = new System.Windows.Forms.Label();
            this.check_index_edit = new System.Windows.Forms.CheckBox();
            this.grid_indizes = new System.Windows.Forms.DataGridView();
            this.grid_indizes_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_value_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_value_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_value_bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.btn_index_ok = new System.Windows.Forms.Button();
            this.btn_index_cancel = new System.Windows.Forms.Button();
            this.panel_minimap = new altadex.DropDownPanel();
            this.panel_plant = new altadex.DropDownPanel();
            this.panel_plant_ref = new System.Windows.Forms.Panel();
            this.panel_map = new System.Windows.Forms.PictureBox();
            this.context_menu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_concat2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_split2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segment_move2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segment_stopppoint2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_border2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_config_coupling2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_align_horizontal2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_align_vertical2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_switch_direction2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_realign2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_segment_new_successor2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_delete2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_simu_seperator = new System.Windows.Forms.ToolStripSeparator();
            this.menu_simu_veh2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_virtin_veh_txt2 = new System.Windows.Forms.ToolStripTextBox();
            this.menu_virtin_veh_add2 = new System.Windows.Forms.ToolStripMenuItem();
            this.scroll_handle = new System.Windows.Forms.NumericUpDown();
            this.num_offset_map = new System.Windows.Forms.NumericUpDown();
            this.btn_fit = new System.Windows.Forms.Button();
            this.num_ratio = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_to_idm = new System.Windows.Forms.Button();
            this.btn_from_idm = new System.Windows.Forms.Button();
            this.btn_mcu_connect = new System.Windows.Forms.Button();
            this.grp_ctrl = new System.Windows.Forms.GroupBox();
            this.btn_zoom_out = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.btn_zoom_in = new System.Windows.Forms.Button();
            this.btn_live_stop = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_show_main = new System.Windows.Forms.Button();
            this.btn_live_start = new System.Windows.Forms.Button();
            this.btn_edit_mode_stop = new System.Windows.Forms.Button();
            this.btn_edit_mode_start = new System.Windows.Forms.Button();
            this.ton_process_data = new System.Windows.Forms.Timer(this.components);
            this.init_timer = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.menu_edit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_mode_start = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_mode_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_concat = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_split = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segment_move = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segment_stopppoint = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_border = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_config_coupling = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_align_horizontal = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_align_vertical = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_switch_direction = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_realign = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_segment_new_successor = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_view = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_zoom_in = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_zoom_out = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_fit = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_refresh = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_switch_xy = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_show_error_log = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_process_data = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_mcu_connect = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_live_start = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_live_stop = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_veh_log_start = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_veh_log_read = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_veh_delete = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_window = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_minimap = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_plant = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_fz = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_tculist = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_segment = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_newsegs = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_main_view = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_textlog = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_show_spssimu = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_main = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_virtual_ibn = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_virtin_activate = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_virtin_start = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_virtin_stopp = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_virtin_veh = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_virtin_veh_txt = new System.Windows.Forms.ToolStripTextBox();
            this.menu_virtin_veh_add = new System.Windows.Forms.ToolStripMenuItem();
            this.seperator = new System.Windows.Forms.ToolStripSeparator();
            this.menu_virtin_processdata = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.pb_status = new System.Windows.Forms.ToolStripProgressBar();
            this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_ads_icon = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_ads = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_counter = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.ton_virtin_time_out = new System.Windows.Forms.Timer(this.components);
            this.ton_coupling = new System.Windows.Forms.Timer(this.components);
            this.segmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ton_afterscroll = new System.Windows.Forms.Timer(this.components);
            this.panel_log_frame = new altadex.DropDownPanel();
            this.panel_log = new System.Windows.Forms.Panel();
            this.panel_top = new System.Windows.Forms.Panel();
            this.ton_bit_colors = new System.Windows.Forms.Timer(this.components);
            this.panel_ref.SuspendLayout();
            this.panel_coupling_border.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_veh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_gap_seg12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_seg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_seg2_new)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_seg1_new)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_end_seg1)).BeginInit();
            this.panel_virtin.SuspendLayout();
            this.panel4.SuspendLayout();
            this.grp_pn_modules.SuspendLayout();
            this.grp_tcp_server.SuspendLayout();
            this.panel_virtin_options.SuspendLayout();
            this.grp_interface.SuspendLayout();
            this.grb_virtin_options.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_acceleration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_veh_length)).BeginInit();
            this.panel_virtin_footer.SuspendLayout();
            this.panel_fz.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_veh)).BeginInit();
            this.context_veh_delete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.fzBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
            this.panel_segment.SuspendLayout();
            this.panel_switches.SuspendLayout();
            this.panel_seg_details.SuspendLayout();
            this.lbl_prev.SuspendLayout();
            this.lbl_next.SuspendLayout();
            this.panel_move_segment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_move_seg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_move_seg_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_move_seg_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.track_move_seg)).BeginInit();
            this.panel_pp_seg.SuspendLayout();
            this.group_fixpoints.SuspendLayout();
            this.group_stopppoint.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_pp_pos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pp_seg_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_pp_seg_end)).BeginInit();
            this.panel_toolbox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_segments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.newSegmentsBindingSource)).BeginInit();
            this.panel_tcu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_tcu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcuBindingSource)).BeginInit();
            this.panel_indizes.SuspendLayout();
            this.panel_fz_info.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_column)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_indizes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            this.panel_plant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel_map)).BeginInit();
            this.context_menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scroll_handle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_offset_map)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_ratio)).BeginInit();
            this.panel1.SuspendLayout();
            this.grp_ctrl.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsBindingSource)).BeginInit();
            this.panel_log_frame.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_ref
            // 
            this.panel_ref.AutoScroll = true;
            this.panel_ref.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(107)))));
            this.panel_ref.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.panel_ref.Controls.Add(this.panel_coupling_border);
            this.panel_ref.Controls.Add(this.panel_virtin);
            this.panel_ref.Controls.Add(this.panel_fz);
            this.panel_ref.Controls.Add(this.panel_segment);
            this.panel_ref.Controls.Add(this.panel_move_segment);
            this.panel_ref.Controls.Add(this.panel_pp_seg);
            this.panel_ref.Controls.Add(this.panel_toolbox);
            this.panel_ref.Controls.Add(this.panel_tcu);
            this.panel_ref.Controls.Add(this.panel_indizes);
            this.panel_ref.Controls.Add(this.panel_minimap);
            this.panel_ref.Controls.Add(this.panel_plant);
            this.panel_ref.Controls.Add(this.panel_map);
            this.panel_ref.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_ref.Location = new System.Drawing.Point(0, 74);
            this.panel_ref.Name = "panel_ref";
            this.panel_ref.Size = new System.Drawing.Size(1284, 569);
            this.panel_ref.TabIndex = 6;
            this.panel_ref.Visible = false;
            this.panel_ref.Scroll += new System.Windows.Forms.ScrollEventHandler(this.panel_ref_Scroll);
            // 
            // panel_coupling_border
            // 
            this.panel_coupling_border.AutoCollapseDelay = -1;
            this.panel_coupling_border.AutoScroll = true;
            this.panel_coupling_border.BackColor = System.Drawing.Color.LightBlue;
            this.panel_coupling_border.Controls.Add(this.lbl_new_start);
            this.panel_coupling_border.Controls.Add(this.lbl_veh_no);
            this.panel_coupling_border.Controls.Add(this.lbl_new_gap);
            this.panel_coupling_border.Controls.Add(this.lbl_first_value);
            this.panel_coupling_border.Controls.Add(this.lbl_old_start);
            this.panel_coupling_border.Controls.Add(this.lbl_old_end);
            this.panel_coupling_border.Controls.Add(this.lbl_new_end);
            this.panel_coupling_border.Controls.Add(this.lbl_offline);
            this.panel_coupling_border.Controls.Add(this.lbl_border2_no);
            this.panel_coupling_border.Controls.Add(this.num_veh);
            this.panel_coupling_border.Controls.Add(this.lbl_border1_no);
            this.panel_coupling_border.Controls.Add(this.num_gap_seg12);
            this.panel_coupling_border.Controls.Add(this.num_start_seg2);
            this.panel_coupling_border.Controls.Add(this.num_seg2_new);
            this.panel_coupling_border.Controls.Add(this.num_seg1_new);
            this.panel_coupling_border.Controls.Add(this.num_end_seg1);
            this.panel_coupling_border.Controls.Add(this.btn_move_border_cancel);
            this.panel_coupling_border.Controls.Add(this.btn_start_coupling);
            this.panel_coupling_border.Controls.Add(this.btn_reset_coupling);
            this.panel_coupling_border.Controls.Add(this.btn_move_border);
            this.panel_coupling_border.EnableHeaderMenu = true;
            this.panel_coupling_border.ExpandAnimationSpeed = altadex.AnimationSpeed.Realtime;
            this.panel_coupling_border.Expanded = true;
            this.panel_coupling_border.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_coupling_border.HeaderHeight = 20;
            this.panel_coupling_border.HeaderIconNormal = null;
            this.panel_coupling_border.HeaderIconOver = null;
            this.panel_coupling_border.HeaderText = "Kopplung verschieben";
            this.panel_coupling_border.HomeLocation = new System.Drawing.Point(205, 284);
            this.panel_coupling_border.HotTrackStyle = altadex.HotTrackStyle.Darken;
            this.panel_coupling_border.Location = new System.Drawing.Point(205, 284);
            this.panel_coupling_border.ManageControls = false;
            this.panel_coupling_border.MinSize = new System.Drawing.Size(150, 150);
            this.panel_coupling_border.Moveable = true;
            this.panel_coupling_border.Name = "panel_coupling_border";
            this.panel_coupling_border.Resizeable = false;
            this.panel_coupling_border.RoundedCorners = true;
            this.panel_coupling_border.ShowCloseIcon = false;
            this.panel_coupling_border.ShowIcons = false;
            this.panel_coupling_border.ShowMinimizeIcon = false;
            this.panel_coupling_border.Size = new System.Drawing.Size(275, 213);
            this.panel_coupling_border.TabIndex = 32;
            this.panel_coupling_border.Visible = false;
            // 
            // lbl_new_start
            // 
            this.lbl_new_start.AutoSize = true;
            this.lbl_new_start.Location = new System.Drawing.Point(185, 92);
            this.lbl_new_start.Name = "lbl_new_start";
            this.lbl_new_start.Size = new System.Drawing.Size(81, 13);
            this.lbl_new_start.TabIndex = 42;
            this.lbl_new_start.Text = "Neuer Startwert";
            // 
            // lbl_veh_no
            // 
            this.lbl_veh_no.AutoSize = true;
            this.lbl_veh_no.Location = new System.Drawing.Point(110, 30);
            this.lbl_veh_no.Name = "lbl_veh_no";
            this.lbl_veh_no.Size = new System.Drawing.Size(54, 26);
            this.lbl_veh_no.TabIndex = 42;
            this.lbl_veh_no.Text = "Fahrzeug-\r\nnummer";
            // 
            // lbl_new_gap
            // 
            this.lbl_new_gap.AutoSize = true;
            this.lbl_new_gap.Location = new System.Drawing.Point(110, 92);
            this.lbl_new_gap.Name = "lbl_new_gap";
            this.lbl_new_gap.Size = new System.Drawing.Size(46, 13);
            this.lbl_new_gap.TabIndex = 42;
            this.lbl_new_gap.Text = "Abstand";
            // 
            // lbl_first_value
            // 
            this.lbl_first_value.AutoSize = true;
            this.lbl_first_value.Location = new System.Drawing.Point(186, 44);
            this.lbl_first_value.Name = "lbl_first_value";
            this.lbl_first_value.Size = new System.Drawing.Size(60, 13);
            this.lbl_first_value.TabIndex = 42;
            this.lbl_first_value.Text = "Erster Wert";
            // 
            // lbl_old_start
            // 
            this.lbl_old_start.AutoSize = true;
            this.lbl_old_start.Location = new System.Drawing.Point(186, 133);
            this.lbl_old_start.Name = "lbl_old_start";
            this.lbl_old_start.Size = new System.Drawing.Size(44, 13);
            this.lbl_old_start.TabIndex = 41;
            this.lbl_old_start.Text = "(alt: {0})";
            // 
            // lbl_old_end
            // 
            this.lbl_old_end.AutoSize = true;
            this.lbl_old_end.Location = new System.Drawing.Point(15, 133);
            this.lbl_old_end.Name = "lbl_old_end";
            this.lbl_old_end.Size = new System.Drawing.Size(44, 13);
            this.lbl_old_end.TabIndex = 41;
            this.lbl_old_end.Text = "(alt: {0})";
            // 
            // lbl_new_end
            // 
            this.lbl_new_end.AutoSize = true;
            this.lbl_new_end.Location = new System.Drawing.Point(12, 92);
            this.lbl_new_end.Name = "lbl_new_end";
            this.lbl_new_end.Size = new System.Drawing.Size(78, 13);
            this.lbl_new_end.TabIndex = 41;
            this.lbl_new_end.Text = "Neuer Endwert";
            // 
            // lbl_offline
            // 
            this.lbl_offline.AutoSize = true;
            this.lbl_offline.Location = new System.Drawing.Point(12, 44);
            this.lbl_offline.Name = "lbl_offline";
            this.lbl_offline.Size = new System.Drawing.Size(65, 13);
            this.lbl_offline.TabIndex = 41;
            this.lbl_offline.Text = "Letzter Wert";
            // 
            // lbl_border2_no
            // 
            this.lbl_border2_no.AutoSize = true;
            this.lbl_border2_no.Location = new System.Drawing.Point(185, 24);
            this.lbl_border2_no.Name = "lbl_border2_no";
            this.lbl_border2_no.Size = new System.Drawing.Size(63, 13);
            this.lbl_border2_no.TabIndex = 40;
            this.lbl_border2_no.Text = "Seg.: XXXX";
            // 
            // num_veh
            // 
            this.num_veh.Increment = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.num_veh.Location = new System.Drawing.Point(111, 60);
            this.num_veh.Maximum = new decimal(new int[] {
            999,
            0,
            0,
            0});
            this.num_veh.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_veh.Name = "num_veh";
            this.num_veh.Size = new System.Drawing.Size(57, 20);
            this.num_veh.TabIndex = 35;
            this.num_veh.ThousandsSeparator = true;
            this.num_veh.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lbl_border1_no
            // 
            this.lbl_border1_no.AutoSize = true;
            this.lbl_border1_no.Location = new System.Drawing.Point(12, 24);
            this.lbl_border1_no.Name = "lbl_border1_no";
            this.lbl_border1_no.Size = new System.Drawing.Size(63, 13);
            this.lbl_border1_no.TabIndex = 39;
            this.lbl_border1_no.Text = "Seg.: XXXX";
            // 
            // num_gap_seg12
            // 
            this.num_gap_seg12.Enabled = false;
            this.num_gap_seg12.Location = new System.Drawing.Point(111, 107);
            this.num_gap_seg12.Maximum = new decimal(new int[] {
            16777213,
            0,
            0,
            0});
            this.num_gap_seg12.Minimum = new decimal(new int[] {
            16777213,
            0,
            0,
            -2147483648});
            this.num_gap_seg12.Name = "num_gap_seg12";
            this.num_gap_seg12.ReadOnly = true;
            this.num_gap_seg12.Size = new System.Drawing.Size(57, 20);
            this.num_gap_seg12.TabIndex = 35;
            this.num_gap_seg12.ThousandsSeparator = true;
            this.num_gap_seg12.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_gap_seg12.ValueChanged += new System.EventHandler(this.num_gap_seg12_ValueChanged);
            this.num_gap_seg12.VisibleChanged += new System.EventHandler(this.num_gap_seg12_VisibleChanged);
            // 
            // num_start_seg2
            // 
            this.num_start_seg2.Location = new System.Drawing.Point(188, 107);
            this.num_start_seg2.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_start_seg2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_start_seg2.Name = "num_start_seg2";
            this.num_start_seg2.ReadOnly = true;
            this.num_start_seg2.Size = new System.Drawing.Size(76, 20);
            this.num_start_seg2.TabIndex = 34;
            this.num_start_seg2.ThousandsSeparator = true;
            this.num_start_seg2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_start_seg2.ValueChanged += new System.EventHandler(this.num_start_seg2_ValueChanged);
            // 
            // num_seg2_new
            // 
            this.num_seg2_new.Location = new System.Drawing.Point(188, 60);
            this.num_seg2_new.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_seg2_new.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.num_seg2_new.Name = "num_seg2_new";
            this.num_seg2_new.ReadOnly = true;
            this.num_seg2_new.Size = new System.Drawing.Size(76, 20);
            this.num_seg2_new.TabIndex = 33;
            this.num_seg2_new.ThousandsSeparator = true;
            this.num_seg2_new.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.num_seg2_new.ValueChanged += new System.EventHandler(this.num_on_offline_ValueChanged);
            // 
            // num_seg1_new
            // 
            this.num_seg1_new.Location = new System.Drawing.Point(15, 60);
            this.num_seg1_new.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_seg1_new.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.num_seg1_new.Name = "num_seg1_new";
            this.num_seg1_new.ReadOnly = true;
            this.num_seg1_new.Size = new System.Drawing.Size(76, 20);
            this.num_seg1_new.TabIndex = 8;
            this.num_seg1_new.ThousandsSeparator = true;
            this.num_seg1_new.Value = new decimal(new int[] {
            1,
            0,
            0,
            -2147483648});
            this.num_seg1_new.ValueChanged += new System.EventHandler(this.num_on_offline_ValueChanged);
            // 
            // num_end_seg1
            // 
            this.num_end_seg1.Location = new System.Drawing.Point(15, 107);
            this.num_end_seg1.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_end_seg1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_end_seg1.Name = "num_end_seg1";
            this.num_end_seg1.Size = new System.Drawing.Size(76, 20);
            this.num_end_seg1.TabIndex = 7;
            this.num_end_seg1.ThousandsSeparator = true;
            this.num_end_seg1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_end_seg1.ValueChanged += new System.EventHandler(this.num_end_seg1_ValueChanged);
            // 
            // btn_move_border_cancel
            // 
            this.btn_move_border_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_move_border_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_move_border_cancel.Location = new System.Drawing.Point(234, 175);
            this.btn_move_border_cancel.Name = "btn_move_border_cancel";
            this.btn_move_border_cancel.Size = new System.Drawing.Size(32, 32);
            this.btn_move_border_cancel.TabIndex = 4;
            this.btn_move_border_cancel.UseVisualStyleBackColor = true;
            this.btn_move_border_cancel.Click += new System.EventHandler(this.btn_move_border_cancel_Click);
            // 
            // btn_start_coupling
            // 
            this.btn_start_coupling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_start_coupling.Location = new System.Drawing.Point(15, 155);
            this.btn_start_coupling.Name = "btn_start_coupling";
            this.btn_start_coupling.Size = new System.Drawing.Size(120, 23);
            this.btn_start_coupling.TabIndex = 3;
            this.btn_start_coupling.Text = "Überwachung starten";
            this.btn_start_coupling.UseVisualStyleBackColor = true;
            this.btn_start_coupling.Click += new System.EventHandler(this.btn_start_coupling_Click);
            // 
            // btn_reset_coupling
            // 
            this.btn_reset_coupling.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_reset_coupling.Location = new System.Drawing.Point(15, 184);
            this.btn_reset_coupling.Name = "btn_reset_coupling";
            this.btn_reset_coupling.Size = new System.Drawing.Size(120, 23);
            this.btn_reset_coupling.TabIndex = 3;
            this.btn_reset_coupling.Text = "Reset";
            this.btn_reset_coupling.UseVisualStyleBackColor = true;
            this.btn_reset_coupling.Click += new System.EventHandler(this.btn_reset_coupling_Click);
            // 
            // btn_move_border
            // 
            this.btn_move_border.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_move_border.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_move_border.Location = new System.Drawing.Point(196, 175);
            this.btn_move_border.Name = "btn_move_border";
            this.btn_move_border.Size = new System.Drawing.Size(32, 32);
            this.btn_move_border.TabIndex = 3;
            this.btn_move_border.UseVisualStyleBackColor = true;
            this.btn_move_border.Click += new System.EventHandler(this.btn_move_border_Click);
            // 
            // panel_virtin
            // 
            this.panel_virtin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_virtin.AutoCollapseDelay = -1;
            this.panel_virtin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
            this.panel_virtin.Controls.Add(this.panel4);
            this.panel_virtin.Controls.Add(this.grp_pn_modules);
            this.panel_virtin.Controls.Add(this.panel_virtin_options);
            this.panel_virtin.Controls.Add(this.panel_virtin_footer);
            this.panel_virtin.Controls.Add(this.panel2);
            this.panel_virtin.EnableHeaderMenu = true;
            this.panel_virtin.ExpandAnimationSpeed = altadex.AnimationSpeed.Realtime;
            this.panel_virtin.Expanded = true;
            this.panel_virtin.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_virtin.HeaderHeight = 20;
            this.panel_virtin.HeaderIconNormal = null;
            this.panel_virtin.HeaderIconOver = null;
            this.panel_virtin.HeaderText = "(F11) - MCU simulation";
            this.panel_virtin.HomeLocation = new System.Drawing.Point(19, 100);
            this.panel_virtin.HotTrackStyle = altadex.HotTrackStyle.Darken;
            this.panel_virtin.Location = new System.Drawing.Point(19, 100);
            this.panel_virtin.ManageControls = false;
            this.panel_virtin.MinimumSize = new System.Drawing.Size(410, 306);
            this.panel_virtin.MinSize = new System.Drawing.Size(150, 150);
            this.panel_virtin.Moveable = true;
            this.panel_virtin.Name = "panel_virtin";
            this.panel_virtin.Resizeable = true;
            this.panel_virtin.RoundedCorners = true;
            this.panel_virtin.ShowCloseIcon = true;
            this.panel_virtin.ShowIcons = true;
            this.panel_virtin.ShowMinimizeIcon = true;
            this.panel_virtin.Size = new System.Drawing.Size(417, 455);
            this.panel_virtin.TabIndex = 26;
            this.panel_virtin.Visible = false;
            this.panel_virtin.VisibleChanged += new System.EventHandler(this.panel_virtin_VisibleChanged);
            this.panel_virtin.Move += new System.EventHandler(this.panel_Moved);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.txt_simu_status);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 310);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(417, 95);
            this.panel4.TabIndex = 24;
            // 
            // txt_simu_status
            // 
            this.txt_simu_status.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_simu_status.Location = new System.Drawing.Point(3, 6);
            this.txt_simu_status.Multiline = true;
            this.txt_simu_status.Name = "txt_simu_status";
            this.txt_simu_status.ReadOnly = true;
            this.txt_simu_status.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txt_simu_status.Size = new System.Drawing.Size(411, 86);
            this.txt_simu_status.TabIndex = 20;
            // 
            // grp_pn_modules
            // 
            this.grp_pn_modules.Controls.Add(this.check_gsdml_v1);
            this.grp_pn_modules.Controls.Add(this.grp_tcp_server);
            this.grp_pn_modules.Controls.Add(this.lbl_last_pn_write_e);
            this.grp_pn_modules.Controls.Add(this.lbl_last_pn_write_s);
            this.grp_pn_modules.Controls.Add(this.lbl_last_pn_read);
            this.grp_pn_modules.Controls.Add(this.lbl_fault);
            this.grp_pn_modules.Controls.Add(this.lbl_acyclic_write_error);
            this.grp_pn_modules.Controls.Add(this.lbl_acyclic_write_state);
            this.grp_pn_modules.Controls.Add(this.lbl_acyclic_read_state);
            this.grp_pn_modules.Controls.Add(this.check_fcs);
            this.grp_pn_modules.Controls.Add(this.lbl_pn_name);
            this.grp_pn_modules.Controls.Add(this.txt_pn_name);
            this.grp_pn_modules.Controls.Add(this.rb_6_modules);
            this.grp_pn_modules.Controls.Add(this.rb_4_modules);
            this.grp_pn_modules.Controls.Add(this.lbl_pn_device);
            this.grp_pn_modules.Controls.Add(this.cb_pn_devices);
            this.grp_pn_modules.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_pn_modules.Location = new System.Drawing.Point(0, 143);
            this.grp_pn_modules.Name = "grp_pn_modules";
            this.grp_pn_modules.Size = new System.Drawing.Size(417, 167);
            this.grp_pn_modules.TabIndex = 18;
            this.grp_pn_modules.TabStop = false;
            this.grp_pn_modules.Text = "Profinet";
            this.grp_pn_modules.Visible = false;
            // 
            // check_gsdml_v1
            // 
            this.check_gsdml_v1.AutoSize = true;
            this.check_gsdml_v1.Location = new System.Drawing.Point(98, 72);
            this.check_gsdml_v1.Name = "check_gsdml_v1";
            this.check_gsdml_v1.Size = new System.Drawing.Size(120, 17);
            this.check_gsdml_v1.TabIndex = 35;
            this.check_gsdml_v1.Text = "GSDML Version 1.0";
            this.check_gsdml_v1.UseVisualStyleBackColor = true;
            this.check_gsdml_v1.Visible = false;
            // 
            // grp_tcp_server
            // 
            this.grp_tcp_server.Controls.Add(this.btn_tcp_adapters_refresh);
            this.grp_tcp_server.Controls.Add(this.cb_adapters);
            this.grp_tcp_server.Controls.Add(this.lbl_ip_tcp_server);
            this.grp_tcp_server.Location = new System.Drawing.Point(131, 94);
            this.grp_tcp_server.Name = "grp_tcp_server";
            this.grp_tcp_server.Size = new System.Drawing.Size(255, 46);
            this.grp_tcp_server.TabIndex = 19;
            this.grp_tcp_server.TabStop = false;
            this.grp_tcp_server.Text = "TCP Server";
            this.grp_tcp_server.Visible = false;
            // 
            // btn_tcp_adapters_refresh
            // 
            this.btn_tcp_adapters_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_tcp_adapters_refresh.Image = global::rentaLin.Properties.Resources.refresh_icon_14;
            this.btn_tcp_adapters_refresh.Location = new System.Drawing.Point(201, 17);
            this.btn_tcp_adapters_refresh.Name = "btn_tcp_adapters_refresh";
            this.btn_tcp_adapters_refresh.Size = new System.Drawing.Size(30, 23);
            this.btn_tcp_adapters_refresh.TabIndex = 28;
            this.btn_tcp_adapters_refresh.UseVisualStyleBackColor = true;
            this.btn_tcp_adapters_refresh.Click += new System.EventHandler(this.btn_tcp_adapters_refresh_Click);
            // 
            // cb_adapters
            // 
            this.cb_adapters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cb_adapters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_adapters.FormattingEnabled = true;
            this.cb_adapters.Location = new System.Drawing.Point(98, 18);
            this.cb_adapters.Name = "cb_adapters";
            this.cb_adapters.Size = new System.Drawing.Size(100, 21);
            this.cb_adapters.TabIndex = 27;
            // 
            // lbl_ip_tcp_server
            // 
            this.lbl_ip_tcp_server.AutoSize = true;
            this.lbl_ip_tcp_server.Location = new System.Drawing.Point(6, 22);
            this.lbl_ip_tcp_server.Name = "lbl_ip_tcp_server";
            this.lbl_ip_tcp_server.Size = new System.Drawing.Size(54, 13);
            this.lbl_ip_tcp_server.TabIndex = 19;
            this.lbl_ip_tcp_server.Text = "Server IP ";
            // 
            // lbl_last_pn_write_e
            // 
            this.lbl_last_pn_write_e.AutoSize = true;
            this.lbl_last_pn_write_e.Location = new System.Drawing.Point(122, 124);
            this.lbl_last_pn_write_e.Name = "lbl_last_pn_write_e";
            this.lbl_last_pn_write_e.Size = new System.Drawing.Size(0, 13);
            this.lbl_last_pn_write_e.TabIndex = 34;
            // 
            // lbl_last_pn_write_s
            // 
            this.lbl_last_pn_write_s.AutoSize = true;
            this.lbl_last_pn_write_s.Location = new System.Drawing.Point(122, 109);
            this.lbl_last_pn_write_s.Name = "lbl_last_pn_write_s";
            this.lbl_last_pn_write_s.Size = new System.Drawing.Size(0, 13);
            this.lbl_last_pn_write_s.TabIndex = 33;
            // 
            // lbl_last_pn_read
            // 
            this.lbl_last_pn_read.AutoSize = true;
            this.lbl_last_pn_read.Location = new System.Drawing.Point(122, 94);
            this.lbl_last_pn_read.Name = "lbl_last_pn_read";
            this.lbl_last_pn_read.Size = new System.Drawing.Size(0, 13);
            this.lbl_last_pn_read.TabIndex = 32;
            // 
            // lbl_fault
            // 
            this.lbl_fault.AutoSize = true;
            this.lbl_fault.Location = new System.Drawing.Point(6, 140);
            this.lbl_fault.Name = "lbl_fault";
            this.lbl_fault.Size = new System.Drawing.Size(0, 13);
            this.lbl_fault.TabIndex = 31;
            // 
            // lbl_acyclic_write_error
            // 
            this.lbl_acyclic_write_error.AutoSize = true;
            this.lbl_acyclic_write_error.Location = new System.Drawing.Point(6, 124);
            this.lbl_acyclic_write_error.Name = "lbl_acyclic_write_error";
            this.lbl_acyclic_write_error.Size = new System.Drawing.Size(114, 13);
            this.lbl_acyclic_write_error.TabIndex = 31;
            this.lbl_acyclic_write_error.Text = "Fehler-azykl.Schreiben";
            // 
            // lbl_acyclic_write_state
            // 
            this.lbl_acyclic_write_state.AutoSize = true;
            this.lbl_acyclic_write_state.Location = new System.Drawing.Point(6, 109);
            this.lbl_acyclic_write_state.Name = "lbl_acyclic_write_state";
            this.lbl_acyclic_write_state.Size = new System.Drawing.Size(115, 13);
            this.lbl_acyclic_write_state.TabIndex = 30;
            this.lbl_acyclic_write_state.Text = "Status-azykl.Schreiben";
            // 
            // lbl_acyclic_read_state
            // 
            this.lbl_acyclic_read_state.AutoSize = true;
            this.lbl_acyclic_read_state.Location = new System.Drawing.Point(6, 94);
            this.lbl_acyclic_read_state.Name = "lbl_acyclic_read_state";
            this.lbl_acyclic_read_state.Size = new System.Drawing.Size(96, 13);
            this.lbl_acyclic_read_state.TabIndex = 29;
            this.lbl_acyclic_read_state.Text = "Status-azykl.Lesen";
            // 
            // check_fcs
            // 
            this.check_fcs.AutoSize = true;
            this.check_fcs.Checked = true;
            this.check_fcs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_fcs.Location = new System.Drawing.Point(9, 72);
            this.check_fcs.Name = "check_fcs";
            this.check_fcs.Size = new System.Drawing.Size(46, 17);
            this.check_fcs.TabIndex = 28;
            this.check_fcs.Text = "FCS";
            this.check_fcs.UseVisualStyleBackColor = true;
            this.check_fcs.CheckedChanged += new System.EventHandler(this.check_fcs_CheckedChanged);
            // 
            // lbl_pn_name
            // 
            this.lbl_pn_name.AutoSize = true;
            this.lbl_pn_name.Location = new System.Drawing.Point(6, 47);
            this.lbl_pn_name.Name = "lbl_pn_name";
            this.lbl_pn_name.Size = new System.Drawing.Size(65, 13);
            this.lbl_pn_name.TabIndex = 27;
            this.lbl_pn_name.Text = "Slave Name";
            // 
            // txt_pn_name
            // 
            this.txt_pn_name.Location = new System.Drawing.Point(99, 44);
            this.txt_pn_name.Name = "txt_pn_name";
            this.txt_pn_name.Size = new System.Drawing.Size(120, 20);
            this.txt_pn_name.TabIndex = 26;
            this.txt_pn_name.Text = "mcu";
            this.txt_pn_name.TextChanged += new System.EventHandler(this.txt_pn_name_TextChanged);
            // 
            // rb_6_modules
            // 
            this.rb_6_modules.AutoSize = true;
            this.rb_6_modules.Location = new System.Drawing.Point(237, 75);
            this.rb_6_modules.Name = "rb_6_modules";
            this.rb_6_modules.Size = new System.Drawing.Size(116, 17);
            this.rb_6_modules.TabIndex = 23;
            this.rb_6_modules.Text = "6 Module (CX2500)";
            this.rb_6_modules.UseVisualStyleBackColor = true;
            this.rb_6_modules.CheckedChanged += new System.EventHandler(this.rb_6_modules_CheckedChanged);
            // 
            // rb_4_modules
            // 
            this.rb_4_modules.AutoSize = true;
            this.rb_4_modules.Checked = true;
            this.rb_4_modules.Enabled = false;
            this.rb_4_modules.Location = new System.Drawing.Point(237, 47);
            this.rb_4_modules.Name = "rb_4_modules";
            this.rb_4_modules.Size = new System.Drawing.Size(115, 17);
            this.rb_4_modules.TabIndex = 22;
            this.rb_4_modules.TabStop = true;
            this.rb_4_modules.Text = "4 Module (EL6631)";
            this.rb_4_modules.UseVisualStyleBackColor = true;
            this.rb_4_modules.CheckedChanged += new System.EventHandler(this.rb_4_modules_CheckedChanged);
            // 
            // lbl_pn_device
            // 
            this.lbl_pn_device.AutoSize = true;
            this.lbl_pn_device.Location = new System.Drawing.Point(6, 22);
            this.lbl_pn_device.Name = "lbl_pn_device";
            this.lbl_pn_device.Size = new System.Drawing.Size(87, 13);
            this.lbl_pn_device.TabIndex = 21;
            this.lbl_pn_device.Text = "Ethernet Adapter";
            // 
            // cb_pn_devices
            // 
            this.cb_pn_devices.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_pn_devices.FormattingEnabled = true;
            this.cb_pn_devices.Location = new System.Drawing.Point(99, 19);
            this.cb_pn_devices.Name = "cb_pn_devices";
            this.cb_pn_devices.Size = new System.Drawing.Size(287, 21);
            this.cb_pn_devices.TabIndex = 20;
            this.cb_pn_devices.SelectedIndexChanged += new System.EventHandler(this.cb_pn_devices_SelectedIndexChanged);
            // 
            // panel_virtin_options
            // 
            this.panel_virtin_options.Controls.Add(this.grp_interface);
            this.panel_virtin_options.Controls.Add(this.grb_virtin_options);
            this.panel_virtin_options.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_virtin_options.Location = new System.Drawing.Point(0, 22);
            this.panel_virtin_options.Name = "panel_virtin_options";
            this.panel_virtin_options.Size = new System.Drawing.Size(417, 121);
            this.panel_virtin_options.TabIndex = 21;
            // 
            // grp_interface
            // 
            this.grp_interface.Controls.Add(this.rb_profinet_slave);
            this.grp_interface.Controls.Add(this.rb_udp_vehicle);
            this.grp_interface.Controls.Add(this.rb_tcp_server);
            this.grp_interface.Dock = System.Windows.Forms.DockStyle.Top;
            this.grp_interface.Location = new System.Drawing.Point(0, 76);
            this.grp_interface.Name = "grp_interface";
            this.grp_interface.Size = new System.Drawing.Size(417, 41);
            this.grp_interface.TabIndex = 17;
            this.grp_interface.TabStop = false;
            this.grp_interface.Text = "Schnittstelle";
            // 
            // rb_profinet_slave
            // 
            this.rb_profinet_slave.AutoSize = true;
            this.rb_profinet_slave.Location = new System.Drawing.Point(126, 18);
            this.rb_profinet_slave.Name = "rb_profinet_slave";
            this.rb_profinet_slave.Size = new System.Drawing.Size(89, 17);
            this.rb_profinet_slave.TabIndex = 1;
            this.rb_profinet_slave.Text = "Profinet slave";
            this.rb_profinet_slave.UseVisualStyleBackColor = true;
            this.rb_profinet_slave.CheckedChanged += new System.EventHandler(this.rb_provinet_slave_CheckedChanged);
            // 
            // rb_udp_vehicle
            // 
            this.rb_udp_vehicle.AutoSize = true;
            this.rb_udp_vehicle.Checked = true;
            this.rb_udp_vehicle.Location = new System.Drawing.Point(240, 18);
            this.rb_udp_vehicle.Name = "rb_udp_vehicle";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
    }
}
