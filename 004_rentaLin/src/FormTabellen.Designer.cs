namespace rentaLin
{
    partial class FormTabellen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_new_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_open_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_last_opened = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_save_project_as = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_options_project = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_import = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_import_dkz = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_import_dxf = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_xls = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_layout_from_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_close = new System.Windows.Forms.ToolStripMenuItem();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_segments = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_cut_segs = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_copy_segs = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_insert_segs = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_del_segs = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_undo = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_compare = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segcmp_file = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segcmp_mcu = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_map = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_mcu = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_connect = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_to_idm = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_from_idm = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_compare_segments = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_restart_mcu = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_restart_tcrt = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_prj_key = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_read_errors = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_debug = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_sps_simu = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_pn_diag = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_vehicle_inspect = new System.Windows.Forms.ToolStripMenuItem();
            this.uDPDatenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.menu_view = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_null = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_show_pospt_nextprev = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_live = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_auto_select_table = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_select_table = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_font = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_font_grid = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_font_controls = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_font_default = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_language = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_en_gb = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_de_de = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_pl_pl = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_user = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_login = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_change_password = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_edit_users = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_rights = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_help = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_info = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.context_segments = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_goto = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_move_segment_border = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segment_add = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segments_goto_n1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segments_goto_n2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segments_goto_n3 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segments_goto_p1 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segments_goto_p2 = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_segments_goto_p3 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextStartEnd = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_set_codestart = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_set_codeend = new System.Windows.Forms.ToolStripMenuItem();
            this.contextLaenge = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuLaengeCalc = new System.Windows.Forms.ToolStripMenuItem();
            this.menuLaengeText = new System.Windows.Forms.ToolStripTextBox();
            this.menuLaengeFill = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_up_down_single = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_down_single_table = new System.Windows.Forms.ToolStripMenuItem();
            this.menu_up_single_table = new System.Windows.Forms.ToolStripMenuItem();
            this.context_log = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menu_clear_textbox = new System.Windows.Forms.ToolStripMenuItem();
            this.panel_tools = new System.Windows.Forms.Panel();
            this.btn_new_project = new System.Windows.Forms.Button();
            this.btn_open_project = new System.Windows.Forms.Button();
            this.btn_save_project = new System.Windows.Forms.Button();
            this.btn_options_project = new System.Windows.Forms.Button();
            this.btn_connect = new System.Windows.Forms.Button();
            this.btn_to_idm = new System.Windows.Forms.Button();
            this.btn_from_idm = new System.Windows.Forms.Button();
            this.btn_compare_segs = new System.Windows.Forms.Button();
            this.btn_show_map = new System.Windows.Forms.Button();
            this.gb_act_tcu = new System.Windows.Forms.GroupBox();
            this.gb_act_type = new System.Windows.Forms.GroupBox();
            this.cb_tcu_no = new System.Windows.Forms.ComboBox();
            this.cb_fz_type = new System.Windows.Forms.ComboBox();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btn_ads_icon = new System.Windows.Forms.ToolStripDropDownButton();
            this.lbl_ads = new System.Windows.Forms.ToolStripStatusLabel();
            this.lbl_status = new System.Windows.Forms.ToolStripStatusLabel();
            this.pb_status = new System.Windows.Forms.ToolStripProgressBar();
            this.lbl_errorlist = new System.Windows.Forms.ToolStripStatusLabel();
            this.panel_txt_log = new System.Windows.Forms.Panel();
            this.txt_log_main = new System.Windows.Forms.RichTextBox();
            this.splitter_log = new System.Windows.Forms.Splitter();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_status = new System.Windows.Forms.TabPage();
            this.tab_plant = new System.Windows.Forms.TabPage();
            this.segmentsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.segmentsCmpBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.crc_rows_1_20 = new System.Windows.Forms.BindingSource(this.components);
            this.crc_rows_tcu = new System.Windows.Forms.BindingSource(this.components);
            this.crc_rows_fz = new System.Windows.Forms.BindingSource(this.components);
            this.crc_rows_project = new System.Windows.Forms.BindingSource(this.components);
            this.blockBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.grid_crc_parameter = new System.Windows.Forms.DataGridView();
            this.grid_crc_parameter_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_crc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_scrc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_crc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_scrc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_crc_tcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_crc_parameter_scrc_tcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_mcu_fcs = new System.Windows.Forms.GroupBox();
            this.grid_fcs_simple = new System.Windows.Forms.DataGridView();
            this.grid_fcs_simple_tabindex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_simple_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_simple_mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_simple_crc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_simple_crc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_simple_crc_tcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_simple_tables = new System.Windows.Forms.GroupBox();
            this.grid_fcs_tcu = new System.Windows.Forms.DataGridView();
            this.grid_fcs_tcu_tabindex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_crc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_crc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_crc_tcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_scrc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_tcu_scrc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_tcu_tables = new System.Windows.Forms.GroupBox();
            this.grid_fcs_type = new System.Windows.Forms.DataGridView();
            this.grid_fcs_type_tabindex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_mode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_crc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_crc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_crc_tcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_scrc_pc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_scrc_mcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_fcs_type_scrc_tcu = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gb_fz_tables = new System.Windows.Forms.GroupBox();
            this.panel_plant_main = new System.Windows.Forms.Panel();
            this.grid_segments = new System.Windows.Forms.DataGridView();
            this.fid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftcu_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fseg_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fpos_pt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fstart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flaenge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fi2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fi3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fv1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fv2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fv3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fblock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fflag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fflag_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fp3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ftext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.start_seg_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_segments_cmp = new System.Windows.Forms.DataGridView();
            this.cmp_fid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_ftcu_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fseg_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fpos_pt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fstart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fend = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_flaenge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fi2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fi3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fv1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fv2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fv3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fblock = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fflag = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fflag_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fp1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fp2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_fp3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_ftext = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmp_start_seg_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_cmp = new System.Windows.Forms.Panel();
            this.panel_cmp_buttons = new System.Windows.Forms.Panel();
            this.btn_hide_compare = new System.Windows.Forms.Button();
            this.btn_copy_cmp_value = new System.Windows.Forms.Button();
            this.btn_copy_cmp_row = new System.Windows.Forms.Button();
            this.txt_search_seg_id = new System.Windows.Forms.TextBox();
            this.txt_search_seg = new System.Windows.Forms.TextBox();
            this.txt_search_pos = new System.Windows.Forms.TextBox();
            this.panel_plant_right = new System.Windows.Forms.Panel();
            this.check_leere_seg = new System.Windows.Forms.CheckBox();
            this.check_act_tcu_only = new System.Windows.Forms.CheckBox();
            this.l_tcu = new System.Windows.Forms.Label();
            this.num_tcu_first = new System.Windows.Forms.NumericUpDown();
            this.num_tcu_last = new System.Windows.Forms.NumericUpDown();
            this.btn_plant_test = new System.Windows.Forms.Button();
            this.lbl_pospt = new System.Windows.Forms.Label();
            this.btn_pospt_down = new System.Windows.Forms.Button();
            this.btn_pospt_up = new System.Windows.Forms.Button();
            this.lbl_seg_links = new System.Windows.Forms.Label();
            this.btn_link_down = new System.Windows.Forms.Button();
            this.btn_link_up = new System.Windows.Forms.Button();
            this.lbl_start_end = new System.Windows.Forms.Label();
            this.btn_startstop_down = new System.Windows.Forms.Button();
            this.btn_startstop_up = new System.Windows.Forms.Button();
            this.lbl_start_end_linked = new System.Windows.Forms.Label();
            this.btn_startstop_down_linked = new System.Windows.Forms.Button();
            this.btn_startstop_up_linked = new System.Windows.Forms.Button();
            this.panel_segmente = new altadex.DropDownPanel();
            this.btn_cut_segs = new System.Windows.Forms.Button();
            this.btn_copy_segs = new System.Windows.Forms.Button();
            this.btn_insert_segs = new System.Windows.Forms.Button();
            this.btn_del_segs = new System.Windows.Forms.Button();
            this.btn_undo = new System.Windows.Forms.Button();
            this.btn_undo_segment = new System.Windows.Forms.Button();
            this.panel_fill = new altadex.DropDownPanel();
            this.grid_indizes = new System.Windows.Forms.DataGridView();
            this.nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_value_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_value_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_indizes_value_bin = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.check_index_edit = new System.Windows.Forms.CheckBox();
            this.btn_index_ok = new System.Windows.Forms.Button();
            this.btn_index_cancel = new System.Windows.Forms.Button();
            this.panel_indizes = new altadex.DropDownPanel();
            this.grid_block = new System.Windows.Forms.DataGridView();
            this.block_col_index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.block_col_dec = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.block_col_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_block_buttons = new System.Windows.Forms.Panel();
            this.btn_block_ok = new System.Windows.Forms.Button();
            this.btn_block_cancel = new System.Windows.Forms.Button();
            this.panel_block = new System.Windows.Forms.Panel();
            this.lbl_seg_new_tcu = new System.Windows.Forms.Label();
            this.num_new_seg_tcu = new System.Windows.Forms.NumericUpDown();
            this.lbl_seg_new_start = new System.Windows.Forms.Label();
            this.num_new_seg_start = new System.Windows.Forms.NumericUpDown();
            this.lbl_seg_new_end = new System.Windows.Forms.Label();
            this.num_new_seg_end = new System.Windows.Forms.NumericUpDown();
            this.lbl_seg_new_length = new System.Windows.Forms.Label();
            this.num_new_seg_length = new System.Windows.Forms.NumericUpDown();
            this.lbl_seg_new_seg = new System.Windows.Forms.Label();
            this.num_new_seg_seg = new System.Windows.Forms.NumericUpDown();
            this.check_new_seg_draw = new System.Windows.Forms.CheckBox();
            this.btn_new_seg_ok = new System.Windows.Forms.Button();
            this.btn_new_seg_cancel = new System.Windows.Forms.Button();
            this.panel_new_seg = new altadex.DropDownPanel();
            this.lbl_border1_no = new System.Windows.Forms.Label();
            this.lbl_border1_len = new System.Windows.Forms.Label();
            this.lbl_border2_no = new System.Windows.Forms.Label();
            this.lbl_border2_len = new System.Windows.Forms.Label();
            this.num_start_seg1 = new System.Windows.Forms.NumericUpDown();
            this.num_end_seg1 = new System.Windows.Forms.NumericUpDown();
            this.num_gap_seg12 = new System.Windows.Forms.NumericUpDown();
            this.num_start_seg2 = new System.Windows.Forms.NumericUpDown();
            this.num_end_seg2 = new System.Windows.Forms.NumericUpDown();
            this.check_lock_seg1 = new System.Windows.Forms.RadioButton();
            this.check_lock_seg12 = new System.Windows.Forms.RadioButton();
            this.check_lock_seg2 = new System.Windows.Forms.RadioButton();
            this.track_border = new System.Windows.Forms.TrackBar();
            this.btn_move_border = new System.Windows.Forms.Button();
            this.btn_move_border_cancel = new System.Windows.Forms.Button();
            this.panel_segment_border = new System.Windows.Forms.Panel();
            this.ton_connection = new System.Windows.Forms.Timer(this.components);
            this.ton_crc = new System.Windows.Forms.Timer(this.components);
            this.ton_debug = new System.Windows.Forms.Timer(this.components);
            this.toolTips = new System.Windows.Forms.ToolTip(this.components);
            this.panel_tools.SuspendLayout();
            this.gb_act_tcu.SuspendLayout();
            this.gb_act_type.SuspendLayout();
            this.panel_txt_log.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_status.SuspendLayout();
            this.tab_plant.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsCmpBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_1_20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_tcu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_fz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_project)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_crc_parameter)).BeginInit();
            this.gb_mcu_fcs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_fcs_simple)).BeginInit();
            this.gb_simple_tables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_fcs_tcu)).BeginInit();
            this.gb_tcu_tables.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_fcs_type)).BeginInit();
            this.gb_fz_tables.SuspendLayout();
            this.panel_plant_main.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_segments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_segments_cmp)).BeginInit();
            this.panel_cmp.SuspendLayout();
            this.panel_cmp_buttons.SuspendLayout();
            this.panel_plant_right.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_tcu_first)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_tcu_last)).BeginInit();
            this.panel_segmente.SuspendLayout();
            this.panel_fill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_indizes)).BeginInit();
            this.panel_indizes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_block)).BeginInit();
            this.panel_block_buttons.SuspendLayout();
            this.panel_block.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_tcu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_start)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_end)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_length)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_seg)).BeginInit();
            this.panel_new_seg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_seg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_end_seg1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_gap_seg12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_seg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_end_seg2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.track_border)).BeginInit();
            this.panel_segment_border.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // menu_project
            // 
            this.menu_project.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_new_project,
            this.menu_open_project,
            this.menu_last_opened,
            this.toolStripSeparator1,
            this.menu_save_project,
            this.menu_save_project_as,
            this.toolStripSeparator2,
            this.menu_options_project,
            this.menu_import,
            this.toolStripSeparator3,
            this.menu_close,
            this.beendenToolStripMenuItem});
            this.menu_project.Name = "menu_project";
            this.menu_project.Text = "Projekt";
            // 
            // menu_new_project
            // 
            this.menu_new_project.Image = global::rentaLin.Properties.Resources.doc_plus_icon_24;
            this.menu_new_project.Name = "menu_new_project";
            this.menu_new_project.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.menu_new_project.Text = "Neues Projekt";
            this.menu_new_project.Click += new System.EventHandler(this.menu_new_project_Click);
            // 
            // menu_open_project
            // 
            this.menu_open_project.Image = global::rentaLin.Properties.Resources.folder_open_icon_24;
            this.menu_open_project.Name = "menu_open_project";
            this.menu_open_project.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.menu_open_project.Text = "Projekt öffnen";
            this.menu_open_project.Click += new System.EventHandler(this.menu_open_project_Click);
            // 
            // menu_last_opened
            // 
            this.menu_last_opened.Name = "menu_last_opened";
            this.menu_last_opened.Text = "Zuletzt geöffnet";
            // 
            // menu_save_project
            // 
            this.menu_save_project.Image = global::rentaLin.Properties.Resources.save_icon_24;
            this.menu_save_project.Name = "menu_save_project";
            this.menu_save_project.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.menu_save_project.Enabled = false;
            this.menu_save_project.Text = "Projekt speichern";
            this.menu_save_project.Click += new System.EventHandler(this.menu_save_project_Click);
            // 
            // menu_save_project_as
            // 
            this.menu_save_project_as.Name = "menu_save_project_as";
            this.menu_save_project_as.Enabled = false;
            this.menu_save_project_as.Text = "Projekt speichern unter";
            this.menu_save_project_as.Click += new System.EventHandler(this.menu_save_project_as_Click);
            // 
            // menu_options_project
            // 
            this.menu_options_project.Image = global::rentaLin.Properties.Resources.wrench_yes_icon_24;
            this.menu_options_project.Name = "menu_options_project";
            this.menu_options_project.Enabled = false;
            this.menu_options_project.Text = "Projekt-Einstellungen";
            this.menu_options_project.Click += new System.EventHandler(this.menu_options_project_Click);
            // 
            // menu_import
            // 
            this.menu_import.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_import_dkz,
            this.menu_import_dxf,
            this.menu_xls,
            this.menu_layout_from_file});
            this.menu_import.Name = "menu_import";
            this.menu_import.Text = "Import";
            // 
            // menu_import_dkz
            // 
            this.menu_import_dkz.Name = "menu_import_dkz";
            this.menu_import_dkz.Text = "DKZ-Projekt (*.inf)";
            this.menu_import_dkz.Click += new System.EventHandler(this.menu_import_dkz_Click);
            // 
            // menu_import_dxf
            // 
            this.menu_import_dxf.Name = "menu_import_dxf";
            this.menu_import_dxf.Text = "DXF-Anlagenplan";
            this.menu_import_dxf.Click += new System.EventHandler(this.menu_dxf_import_Click);
            // 
            // menu_xls
            // 
            this.menu_xls.Name = "menu_xls";
            this.menu_xls.Text = "Segmenttexte aus Excel (*.xls)";
            this.menu_xls.Click += new System.EventHandler(this.menu_xls_Click);
            // 
            // menu_layout_from_file
            // 
            this.menu_layout_from_file.Name = "menu_layout_from_file";
            this.menu_layout_from_file.Text = "Layout aus Datei";
            this.menu_layout_from_file.Click += new System.EventHandler(this.menu_layout_from_file_Click);
            // 
            // menu_close
            // 
            this.menu_close.Name = "menu_close";
            this.menu_close.Text = "Schließen";
            this.menu_close.Click += new System.EventHandler(this.menu_close_Click);
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            this.beendenToolStripMenuItem.Text = "Beenden";
            this.beendenToolStripMenuItem.Click += new System.EventHandler(this.beendenToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // menu_segments
            // 
            this.menu_segments.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_cut_segs,
            this.menu_copy_segs,
            this.menu_insert_segs,
            this.menu_del_segs,
            this.menu_undo,
            this.toolStripSeparator4,
            this.menu_compare,
            this.toolStripSeparator5,
            this.menu_show_map});
            this.menu_segments.Name = "menu_segments";
            this.menu_segments.Enabled = false;
            this.menu_segments.Text = "Segmente";
            // 
            // menu_cut_segs
            // 
            this.menu_cut_segs.Name = "menu_cut_segs";
            this.menu_cut_segs.Text = "Ausschneiden";
            this.menu_cut_segs.Click += new System.EventHandler(this.menu_cut_segs_Click);
            // 
            // menu_copy_segs
            // 
            this.menu_copy_segs.Name = "menu_copy_segs";
            this.menu_copy_segs.Text = "Kopieren";
            this.menu_copy_segs.Click += new System.EventHandler(this.menu_copy_segs_Click);
            // 
            // menu_insert_segs
            // 
            this.menu_insert_segs.Name = "menu_insert_segs";
            this.menu_insert_segs.Text = "Einfügen";
            this.menu_insert_segs.Click += new System.EventHandler(this.menu_insert_segs_Click);
            // 
            // menu_del_segs
            // 
            this.menu_del_segs.Name = "menu_del_segs";
            this.menu_del_segs.Text = "Löschen";
            this.menu_del_segs.Click += new System.EventHandler(this.menu_del_segs_Click);
            // 
            // menu_undo
            // 
            this.menu_undo.Name = "menu_undo";
            this.menu_undo.Text = "Rückgängig";
            this.menu_undo.Click += new System.EventHandler(this.menu_undo_Click);
            // 
            // menu_compare
            // 
            this.menu_compare.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_segcmp_file,
            this.menu_segcmp_mcu});
            this.menu_compare.Name = "menu_compare";
            this.menu_compare.Text = "Vergleichen";
            // 
            // menu_segcmp_file
            // 
            this.menu_segcmp_file.Name = "menu_segcmp_file";
            this.menu_segcmp_file.Text = "mit Datei";
            this.menu_segcmp_file.Click += new System.EventHandler(this.menu_segcmp_file_Click);
            // 
            // menu_segcmp_mcu
            // 
            this.menu_segcmp_mcu.Name = "menu_segcmp_mcu";
            this.menu_segcmp_mcu.Enabled = false;
            this.menu_segcmp_mcu.Text = "mit MCU";
            this.menu_segcmp_mcu.Click += new System.EventHandler(this.menu_segcmp_mcu_Click);
            // 
            // menu_show_map
            // 
            this.menu_show_map.Image = global::rentaLin.Properties.Resources.page_layout_icon_24;
            this.menu_show_map.Name = "menu_show_map";
            this.menu_show_map.Text = "Anlagenplan (F12)";
            this.menu_show_map.Click += new System.EventHandler(this.menu_show_map_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // menu_mcu
            // 
            this.menu_mcu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_connect,
            this.toolStripSeparator6,
            this.menu_to_idm,
            this.menu_from_idm,
            this.menu_compare_segments,
            this.toolStripSeparator7,
            this.menu_restart_mcu,
            this.menu_restart_tcrt,
            this.menu_prj_key,
            this.toolStripSeparator8,
            this.menu_read_errors,
            this.menu_debug,
            this.menu_sps_simu,
            this.menu_pn_diag,
            this.menu_vehicle_inspect,
            this.uDPDatenToolStripMenuItem});
            this.menu_mcu.Name = "menu_mcu";
            this.menu_mcu.Text = "MCU";
            // 
            // menu_connect
            // 
            this.menu_connect.Image = global::rentaLin.Properties.Resources.connect_icon_24;
            this.menu_connect.Name = "menu_connect";
            this.menu_connect.Text = "Verbinden";
            this.menu_connect.Click += new System.EventHandler(this.menu_connect_Click);
            // 
            // menu_to_idm
            // 
            this.menu_to_idm.Image = global::rentaLin.Properties.Resources.download_24;
            this.menu_to_idm.Name = "menu_to_idm";
            this.menu_to_idm.Enabled = false;
            this.menu_to_idm.Text = "Download zur MCU";
            this.menu_to_idm.Click += new System.EventHandler(this.menu_to_idm_Click);
            // 
            // menu_from_idm
            // 
            this.menu_from_idm.Image = global::rentaLin.Properties.Resources.upload_24;
            this.menu_from_idm.Name = "menu_from_idm";
            this.menu_from_idm.Enabled = false;
            this.menu_from_idm.Text = "Upload von der MCU";
            this.menu_from_idm.Click += new System.EventHandler(this.menu_from_idm_Click);
            // 
            // menu_compare_segments
            // 
            this.menu_compare_segments.Name = "menu_compare_segments";
            this.menu_compare_segments.Enabled = false;
            this.menu_compare_segments.Text = "Segmente mit MCU vergleichen";
            this.menu_compare_segments.Click += new System.EventHandler(this.menu_compare_segments_Click);
            // 
            // menu_restart_mcu
            // 
            this.menu_restart_mcu.Name = "menu_restart_mcu";
            this.menu_restart_mcu.Enabled = false;
            this.menu_restart_mcu.Text = "MCU neu starten";
            this.menu_restart_mcu.Click += new System.EventHandler(this.menu_restart_mcu_Click);
            // 
            // menu_restart_tcrt
            // 
            this.menu_restart_tcrt.Name = "menu_restart_tcrt";
            this.menu_restart_tcrt.Enabled = false;
            this.menu_restart_tcrt.Text = "TwinCAT neu starten";
            this.menu_restart_tcrt.Click += new System.EventHandler(this.menu_restart_tcrt_Click);
            // 
            // menu_prj_key
            // 
            this.menu_prj_key.Name = "menu_prj_key";
            this.menu_prj_key.Text = "Projektschlüssel";
            this.menu_prj_key.Click += new System.EventHandler(this.menu_prj_key_Click);
            // 
            // menu_read_errors
            // 
            this.menu_read_errors.Name = "menu_read_errors";
            this.menu_read_errors.Text = "Störliste";
            this.menu_read_errors.Click += new System.EventHandler(this.menu_read_errors_Click);
            // 
            // menu_debug
            // 
            this.menu_debug.Name = "menu_debug";
            this.menu_debug.Text = "Debug-Log";
            this.menu_debug.Click += new System.EventHandler(this.menu_debug_Click);
            // 
            // menu_sps_simu
            // 
            this.menu_sps_simu.Name = "menu_sps_simu";
            this.menu_sps_simu.Text = "SPS-Simulation";
            this.menu_sps_simu.Click += new System.EventHandler(this.menu_sps_simu_Click);
            // 
            // menu_pn_diag
            // 
            this.menu_pn_diag.Name = "menu_pn_diag";
            this.menu_pn_diag.Text = "Prozessdaten";
            this.menu_pn_diag.Click += new System.EventHandler(this.menu_pn_diag_Click);
            // 
            // menu_vehicle_inspect
            // 
            this.menu_vehicle_inspect.Name = "menu_vehicle_inspect";
            this.menu_vehicle_inspect.Text = "Fahrzeug beobachten";
            this.menu_vehicle_inspect.Click += new System.EventHandler(this.menu_vehicle_inspect_Click);
            // 
            // uDPDatenToolStripMenuItem
            // 
            this.uDPDatenToolStripMenuItem.Name = "uDPDatenToolStripMenuItem";
            this.uDPDatenToolStripMenuItem.Text = "UDP-Daten";
            this.uDPDatenToolStripMenuItem.Click += new System.EventHandler(this.uDPDatenToolStripMenuItem_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            // 
            // menu_view
            // 
            this.menu_view.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_show_null,
            this.menu_show_pospt_nextprev,
            this.menu_live,
            this.toolStripSeparator9,
            this.menu_auto_select_table,
            this.menu_edit_select_table,
            this.toolStripSeparator10,
            this.menu_font,
            this.menu_language});
            this.menu_view.Name = "menu_view";
            this.menu_view.Text = "Ansicht";
            // 
            // menu_show_null
            // 
            this.menu_show_null.Name = "menu_show_null";
            this.menu_show_null.CheckOnClick = true;
            this.menu_show_null.Text = "Nullwerte anzeigen";
            this.menu_show_null.Click += new System.EventHandler(this.menu_show_null_Click);
            // 
            // menu_show_pospt_nextprev
            // 
            this.menu_show_pospt_nextprev.Name = "menu_show_pospt_nextprev";
            this.menu_show_pospt_nextprev.CheckOnClick = true;
            this.menu_show_pospt_nextprev.Text = "Pos.-Punkte in Verknüpfungen";
            this.menu_show_pospt_nextprev.Click += new System.EventHandler(this.menu_show_null_Click);
            // 
            // menu_live
            // 
            this.menu_live.Name = "menu_live";
            this.menu_live.CheckOnClick = true;
            this.menu_live.Text = "Live";
            this.menu_live.Click += new System.EventHandler(this.menu_live_Click);
            // 
            // menu_auto_select_table
            // 
            this.menu_auto_select_table.Name = "menu_auto_select_table";
            this.menu_auto_select_table.CheckOnClick = true;
            this.menu_auto_select_table.Text = "Auswahltabelle automatisch";
            this.menu_auto_select_table.Click += new System.EventHandler(this.menu_auto_select_table_Click);
            // 
            // menu_edit_select_table
            // 
            this.menu_edit_select_table.Name = "menu_edit_select_table";
            this.menu_edit_select_table.CheckOnClick = true;
            this.menu_edit_select_table.Text = "Auswahltabelle bei Rechtsklick";
            this.menu_edit_select_table.Click += new System.EventHandler(this.menu_edit_select_table_Click);
            this.menu_edit_select_table.Checked = true;
            // 
            // menu_font
            // 
            this.menu_font.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_font_grid,
            this.menu_font_controls,
            this.menu_font_default});
            this.menu_font.Name = "menu_font";
            this.menu_font.Text = "Schrift";
            // 
            // menu_font_grid
            // 
            this.menu_font_grid.Name = "menu_font_grid";
            this.menu_font_grid.Text = "Tabellen";
            this.menu_font_grid.Click += new System.EventHandler(this.menu_font_grid_Click);
            // 
            // menu_font_controls
            // 
            this.menu_font_controls.Name = "menu_font_controls";
            this.menu_font_controls.Text = "Bedienelemente";
            this.menu_font_controls.Click += new System.EventHandler(this.menu_grid_controls_Click);
            // 
            // menu_font_default
            // 
            this.menu_font_default.Name = "menu_font_default";
            this.menu_font_default.Text = "Standard";
            this.menu_font_default.Click += new System.EventHandler(this.menu_font_default_Click);
            // 
            // menu_language
            // 
            this.menu_language.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_en_gb,
            this.menu_de_de,
            this.menu_pl_pl});
            this.menu_language.Name = "menu_language";
            this.menu_language.Text = "Sprache";
            // 
            // menu_en_gb
            // 
            this.menu_en_gb.Name = "menu_en_gb";
            this.menu_en_gb.Text = "en-GB";
            this.menu_en_gb.Click += new System.EventHandler(this.menu_language_click);
            // 
            // menu_de_de
            // 
            this.menu_de_de.Name = "menu_de_de";
            this.menu_de_de.Text = "de-DE";
            this.menu_de_de.Click += new System.EventHandler(this.menu_language_click);
            // 
            // menu_pl_pl
            // 
            this.menu_pl_pl.Name = "menu_pl_pl";
            this.menu_pl_pl.Text = "pl-PL";
            this.menu_pl_pl.Click += new System.EventHandler(this.menu_language_click);
            // 
            // menu_user
            // 
            this.menu_user.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_login,
            this.menu_change_password,
            this.menu_edit_users,
            this.menu_rights});
            this.menu_user.Name = "menu_user";
            this.menu_user.Text = "Benutzer";
            // 
            // menu_login
            // 
            this.menu_login.Name = "menu_login";
            this.menu_login.Text = "Anmelden";
            this.menu_login.Click += new System.EventHandler(this.neuAnmeldenToolStripMenuItem_Click);
            // 
            // menu_change_password
            // 
            this.menu_change_password.Name = "menu_change_password";
            this.menu_change_password.Text = "Passwort ändern";
            this.menu_change_password.Click += new System.EventHandler(this.menu_change_password_Click);
            // 
            // menu_edit_users
            // 
            this.menu_edit_users.Name = "menu_edit_users";
            this.menu_edit_users.Text = "Benutzerverwaltung";
            this.menu_edit_users.Click += new System.EventHandler(this.benutzerverwaltungToolStripMenuItem_Click);
            // 
            // menu_rights
            // 
            this.menu_rights.Name = "menu_rights";
            this.menu_rights.Text = "Rechte";
            this.menu_rights.Click += new System.EventHandler(this.menu_rights_Click);
            // 
            // menu_help
            // 
            this.menu_help.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_info});
            this.menu_help.Name = "menu_help";
            this.menu_help.Text = "Hilfe";
            // 
            // menu_info
            // 
            this.menu_info.Name = "menu_info";
            this.menu_info.Text = "Info";
            this.menu_info.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_project,
            this.menu_segments,
            this.menu_mcu,
            this.menu_view,
            this.menu_user,
            this.menu_help});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1280, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            // 
            // context_segments
            // 
            this.context_segments.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_goto,
            this.menu_move_segment_border,
            this.menu_segment_add,
            this.toolStripSeparator12,
            this.menu_segments_goto_n1,
            this.menu_segments_goto_n2,
            this.menu_segments_goto_n3,
            this.menu_segments_goto_p1,
            this.menu_segments_goto_p2,
            this.menu_segments_goto_p3});
            this.context_segments.Name = "context_segments";
            // 
            // menu_goto
            // 
            this.menu_goto.Name = "menu_goto";
            this.menu_goto.Text = "Gehe zu";
            this.menu_goto.Click += new System.EventHandler(this.menu_goto_Click);
            // 
            // menu_move_segment_border
            // 
            this.menu_move_segment_border.Name = "menu_move_segment_border";
            this.menu_move_segment_border.Text = "Segmentgrenze verschieben";
            this.menu_move_segment_border.Click += new System.EventHandler(this.menu_move_segment_border_Click);
            // 
            // menu_segment_add
            // 
            this.menu_segment_add.Name = "menu_segment_add";
            this.menu_segment_add.Text = "Nachfolgesegment anlegen";
            this.menu_segment_add.Click += new System.EventHandler(this.menu_segment_add_Click);
            // 
            // menu_segments_goto_n1
            // 
            this.menu_segments_goto_n1.Name = "menu_segments_goto_n1";
            this.menu_segments_goto_n1.Text = "Gehe zu n1";
            this.menu_segments_goto_n1.Click += new System.EventHandler(this.menu_segments_goto_Click);
            // 
            // menu_segments_goto_n2
            // 
            this.menu_segments_goto_n2.Name = "menu_segments_goto_n2";
            this.menu_segments_goto_n2.Text = "Gehe zu n2";
            this.menu_segments_goto_n2.Click += new System.EventHandler(this.menu_segments_goto_Click);
            // 
            // menu_segments_goto_n3
            // 
            this.menu_segments_goto_n3.Name = "menu_segments_goto_n3";
            this.menu_segments_goto_n3.Text = "Gehe zu n3";
            this.menu_segments_goto_n3.Click += new System.EventHandler(this.menu_segments_goto_Click);
            // 
            // menu_segments_goto_p1
            // 
            this.menu_segments_goto_p1.Name = "menu_segments_goto_p1";
            this.menu_segments_goto_p1.Text = "Gehe zu p1";
            this.menu_segments_goto_p1.Click += new System.EventHandler(this.menu_segments_goto_Click);
            // 
            // menu_segments_goto_p2
            // 
            this.menu_segments_goto_p2.Name = "menu_segments_goto_p2";
            this.menu_segments_goto_p2.Text = "Gehe zu p2";
            this.menu_segments_goto_p2.Click += new System.EventHandler(this.menu_segments_goto_Click);
            // 
            // menu_segments_goto_p3
            // 
            this.menu_segments_goto_p3.Name = "menu_segments_goto_p3";
            this.menu_segments_goto_p3.Text = "Gehe zu p3";
            this.menu_segments_goto_p3.Click += new System.EventHandler(this.menu_segments_goto_Click);
            // 
            // contextStartEnd
            // 
            this.contextStartEnd.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_set_codestart,
            this.menu_set_codeend});
            this.contextStartEnd.Name = "contextStartEnd";
            // 
            // menu_set_codestart
            // 
            this.menu_set_codestart.Name = "menu_set_codestart";
            this.menu_set_codestart.Text = "Startsegment";
            this.menu_set_codestart.Click += new System.EventHandler(this.menu_set_codestart_Click);
            // 
            // menu_set_codeend
            // 
            this.menu_set_codeend.Name = "menu_set_codeend";
            this.menu_set_codeend.Text = "Endsegment";
            this.menu_set_codeend.Click += new System.EventHandler(this.menu_set_codeend_Click);
            // 
            // contextLaenge
            // 
            this.contextLaenge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuLaengeCalc,
            this.menuLaengeText,
            this.menuLaengeFill});
            this.contextLaenge.Name = "contextLaenge";
            // 
            // menuLaengeCalc
            // 
            this.menuLaengeCalc.Name = "menuLaengeCalc";
            this.menuLaengeCalc.Text = "Länge berechnen";
            this.menuLaengeCalc.Click += new System.EventHandler(this.menuLaengeCalc_Click);
            // 
            // menuLaengeText
            // 
            this.menuLaengeText.Name = "menuLaengeText";
            this.menuLaengeText.Size = new System.Drawing.Size(100, 23);
            this.menuLaengeText.Click += new System.EventHandler(this.menuText_Click);
            this.menuLaengeText.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.menuLaengeText_KeyPress);
            // 
            // menuLaengeFill
            // 
            this.menuLaengeFill.Name = "menuLaengeFill";
            this.menuLaengeFill.Text = "Länge setzen";
            this.menuLaengeFill.Click += new System.EventHandler(this.menuLaengeFill_Click);
            // 
            // menu_up_down_single
            // 
            this.menu_up_down_single.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_down_single_table,
            this.menu_up_single_table});
            this.menu_up_down_single.Name = "menu_up_down_single";
            // 
            // menu_down_single_table
            // 
            this.menu_down_single_table.Image = global::rentaLin.Properties.Resources.download_24;
            this.menu_down_single_table.Name = "menu_down_single_table";
            this.menu_down_single_table.Enabled = false;
            this.menu_down_single_table.Text = "Tabelle zur MCU";
            this.menu_down_single_table.Click += new System.EventHandler(this.menu_down_single_table_Click);
            // 
            // menu_up_single_table
            // 
            this.menu_up_single_table.Image = global::rentaLin.Properties.Resources.upload_24;
            this.menu_up_single_table.Name = "menu_up_single_table";
            this.menu_up_single_table.Enabled = false;
            this.menu_up_single_table.Text = "Tabelle von der MCU";
            this.menu_up_single_table.Click += new System.EventHandler(this.menu_up_single_table_Click);
            // 
            // context_log
            // 
            this.context_log.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menu_clear_textbox});
            this.context_log.Name = "context_log";
            // 
            // menu_clear_textbox
            // 
            this.menu_clear_textbox.Name = "menu_clear_textbox";
            this.menu_clear_textbox.Text = "Löschen";
            this.menu_clear_textbox.Click += new System.EventHandler(this.menu_clear_textbox_Click);
            // 
            // btn_new_project
            // 
            this.btn_new_project.Image = global::rentaLin.Properties.Resources.doc_plus_icon_24;
            this.btn_new_project.Location = new System.Drawing.Point(4, 3);
            this.btn_new_project.Name = "btn_new_project";
            this.btn_new_project.Size = new System.Drawing.Size(38, 38);
            this.btn_new_project.TabIndex = 95;
            this.btn_new_project.UseVisualStyleBackColor = true;
            this.btn_new_project.Click += new System.EventHandler(this.menu_new_project_Click);
            this.btn_new_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_new_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_open_project
            // 
            this.btn_open_project.Image = global::rentaLin.Properties.Resources.folder_open_icon_24;
            this.btn_open_project.Location = new System.Drawing.Point(46, 3);
            this.btn_open_project.Name = "btn_open_project";
            this.btn_open_project.Size = new System.Drawing.Size(38, 38);
            this.btn_open_project.TabIndex = 96;
            this.btn_open_project.UseVisualStyleBackColor = true;
            this.btn_open_project.Click += new System.EventHandler(this.menu_open_project_Click);
            this.btn_open_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_open_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_save_project
            // 
            this.btn_save_project.Image = global::rentaLin.Properties.Resources.save_icon_24;
            this.btn_save_project.Location = new System.Drawing.Point(88, 3);
            this.btn_save_project.Name = "btn_save_project";
            this.btn_save_project.Size = new System.Drawing.Size(38, 38);
            this.btn_save_project.TabIndex = 97;
            this.btn_save_project.UseVisualStyleBackColor = true;
            this.btn_save_project.Enabled = false;
            this.btn_save_project.Click += new System.EventHandler(this.menu_save_project_Click);
            this.btn_save_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_save_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_options_project
            // 
            this.btn_options_project.Image = global::rentaLin.Properties.Resources.wrench_yes_icon_24;
            this.btn_options_project.Location = new System.Drawing.Point(130, 3);
            this.btn_options_project.Name = "btn_options_project";
            this.btn_options_project.Size = new System.Drawing.Size(38, 38);
            this.btn_options_project.TabIndex = 98;
            this.btn_options_project.UseVisualStyleBackColor = true;
            this.btn_options_project.Enabled = false;
            this.btn_options_project.Click += new System.EventHandler(this.menu_options_project_Click);
            this.btn_options_project.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_options_project.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_connect
            // 
            this.btn_connect.Image = global::rentaLin.Properties.Resources.connect_icon_24;
            this.btn_connect.Location = new System.Drawing.Point(172, 3);
            this.btn_connect.Name = "btn_connect";
            this.btn_connect.Size = new System.Drawing.Size(38, 38);
            this.btn_connect.TabIndex = 99;
            this.btn_connect.UseVisualStyleBackColor = true;
            this.btn_connect.Click += new System.EventHandler(this.menu_connect_Click);
            this.btn_connect.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_connect.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_to_idm
            // 
            this.btn_to_idm.Image = global::rentaLin.Properties.Resources.download_24;
            this.btn_to_idm.Location = new System.Drawing.Point(214, 3);
            this.btn_to_idm.Name = "btn_to_idm";
            this.btn_to_idm.Size = new System.Drawing.Size(38, 38);
            this.btn_to_idm.TabIndex = 100;
            this.btn_to_idm.UseVisualStyleBackColor = true;
            this.btn_to_idm.Enabled = false;
            this.btn_to_idm.Click += new System.EventHandler(this.menu_to_idm_Click);
            this.btn_to_idm.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_to_idm.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            this.btn_to_idm.EnabledChanged += new System.EventHandler(this.btn_tofrom_mcu_EnabledChanged);
            // 
            // btn_from_idm
            // 
            this.btn_from_idm.Image = global::rentaLin.Properties.Resources.upload_24;
            this.btn_from_idm.Location = new System.Drawing.Point(256, 3);
            this.btn_from_idm.Name = "btn_from_idm";
            this.btn_from_idm.Size = new System.Drawing.Size(38, 38);
            this.btn_from_idm.TabIndex = 101;
            this.btn_from_idm.UseVisualStyleBackColor = true;
            this.btn_from_idm.Enabled = false;
            this.btn_from_idm.Click += new System.EventHandler(this.menu_from_idm_Click);
            this.btn_from_idm.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_from_idm.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            this.btn_from_idm.EnabledChanged += new System.EventHandler(this.btn_tofrom_mcu_EnabledChanged);
            // 
            // btn_compare_segs
            // 
            this.btn_compare_segs.Image = global::rentaLin.Properties.Resources.compare_left_icon_24;
            this.btn_compare_segs.Location = new System.Drawing.Point(298, 3);
            this.btn_compare_segs.Name = "btn_compare_segs";
            this.btn_compare_segs.Size = new System.Drawing.Size(38, 38);
            this.btn_compare_segs.TabIndex = 102;
            this.btn_compare_segs.UseVisualStyleBackColor = true;
            this.btn_compare_segs.Enabled = false;
            this.btn_compare_segs.Click += new System.EventHandler(this.btn_compare_segs_Click);
            this.btn_compare_segs.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_compare_segs.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_show_map
            // 
            this.btn_show_map.Image = global::rentaLin.Properties.Resources.page_layout_icon_24;
            this.btn_show_map.Location = new System.Drawing.Point(340, 3);
            this.btn_show_map.Name = "btn_show_map";
            this.btn_show_map.Size = new System.Drawing.Size(38, 38);
            this.btn_show_map.TabIndex = 103;
            this.btn_show_map.UseVisualStyleBackColor = true;
            this.btn_show_map.Click += new System.EventHandler(this.menu_show_map_Click);
            this.btn_show_map.MouseEnter += new System.EventHandler(this.btn_mouseEnter);
            this.btn_show_map.MouseLeave += new System.EventHandler(this.btn_mouseLeave);
            // 
            // gb_act_tcu
            // 
            this.gb_act_tcu.Controls.Add(this.cb_tcu_no);
            this.gb_act_tcu.Location = new System.Drawing.Point(392, 0);
            this.gb_act_tcu.Name = "gb_act_tcu";
            this.gb_act_tcu.Size = new System.Drawing.Size(115, 43);
            this.gb_act_tcu.TabStop = false;
            this.gb_act_tcu.Text = "TCU (F7)";
            // 
            // cb_tcu_no
            // 
            this.cb_tcu_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tcu_no.Location = new System.Drawing.Point(8, 16);
            this.cb_tcu_no.Name = "cb_tcu_no";
            this.cb_tcu_no.Size = new System.Drawing.Size(98, 21);
            this.cb_tcu_no.TabIndex = 0;
            // 
            // gb_act_type
            // 
            this.gb_act_type.Controls.Add(this.cb_fz_type);
            this.gb_act_type.Location = new System.Drawing.Point(512, 0);
            this.gb_act_type.Name = "gb_act_type";
            this.gb_act_type.Size = new System.Drawing.Size(115, 43);
            this.gb_act_type.TabStop = false;
            this.gb_act_type.Text = "Fahrzeugtyp (F8)";
            // 
            // cb_fz_type
            // 
            this.cb_fz_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_fz_type.Location = new System.Drawing.Point(8, 16);
            this.cb_fz_type.Name = "cb_fz_type";
            this.cb_fz_type.Size = new System.Drawing.Size(98, 21);
            this.cb_fz_type.TabIndex = 0;
            this.cb_tcu_no.SelectionChangeCommitted += new System.EventHandler(this.cb_tcu_no_SelectionChangeCommitted);
            this.cb_fz_type.SelectedIndexChanged += new System.EventHandler(this.cb_fz_type_SelectedIndexChanged);
            // 
            // panel_tools
            // 
            this.panel_tools.Controls.Add(this.btn_new_project);
            this.panel_tools.Controls.Add(this.btn_open_project);
            this.panel_tools.Controls.Add(this.btn_save_project);
            this.panel_tools.Controls.Add(this.btn_options_project);
            this.panel_tools.Controls.Add(this.btn_connect);
            this.panel_tools.Controls.Add(this.btn_to_idm);
            this.panel_tools.Controls.Add(this.btn_from_idm);
            this.panel_tools.Controls.Add(this.btn_compare_segs);
            this.panel_tools.Controls.Add(this.btn_show_map);
            this.panel_tools.Controls.Add(this.gb_act_tcu);
            this.panel_tools.Controls.Add(this.gb_act_type);
            this.panel_tools.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel_tools.Name = "panel_tools";
            this.panel_tools.Size = new System.Drawing.Size(1280, 46);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_ads_icon,
            this.lbl_ads,
            this.lbl_status,
            this.pb_status,
            this.lbl_errorlist});
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1280, 24);
            this.statusStrip1.TabIndex = 90;
            // 
            // btn_ads_icon
            // 
            this.btn_ads_icon.BackColor = System.Drawing.Color.Red;
            this.btn_ads_icon.Image = global::rentaLin.Properties.Resources.disconnected_icon_24;
            this.btn_ads_icon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ads_icon.Name = "btn_ads_icon";
            this.btn_ads_icon.ShowDropDownArrow = false;
            this.btn_ads_icon.Size = new System.Drawing.Size(20, 22);
            this.btn_ads_icon.Click += new System.EventHandler(this.btn_ads_icon_Click);
            this.btn_ads_icon.Click += new System.EventHandler(this.menu_connect_Click);
            // 
            // lbl_ads
            // 
            this.lbl_ads.Name = "lbl_ads";
            this.lbl_ads.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbl_status
            // 
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Spring = true;
            this.lbl_status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pb_status
            // 
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new System.Drawing.Size(200, 18);
            this.pb_status.Step = 1;
            // 
            // lbl_errorlist
            // 
            this.lbl_errorlist.Name = "lbl_errorlist";
            this.lbl_errorlist.Size = new System.Drawing.Size(0, 19);
            this.lbl_errorlist.Click += new System.EventHandler(this.lbl_errorlist_Click);
            // 
            // panel_txt_log
            // 
            this.panel_txt_log.Controls.Add(this.txt_log_main);
            this.panel_txt_log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_txt_log.Name = "panel_txt_log";
            this.panel_txt_log.Size = new System.Drawing.Size(1280, 130);
            // 
            // txt_log_main
            // 
            this.txt_log_main.ContextMenuStrip = this.context_log;
            this.txt_log_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txt_log_main.Name = "txt_log_main";
            this.txt_log_main.ReadOnly = true;
            this.txt_log_main.BackColor = System.Drawing.SystemColors.Window;
            this.txt_log_main.Font = new System.Drawing.Font("Courier New", 8.25F);
            this.txt_log_main.WordWrap = false;
            this.txt_log_main.DoubleClick += new System.EventHandler(this.txt_log_main_DoubleClick);
            // 
            // splitter_log
            // 
            this.splitter_log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter_log.Name = "splitter_log";
            this.splitter_log.Size = new System.Drawing.Size(1280, 4);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_status);
            this.tabControl1.Controls.Add(this.tab_plant);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Enabled = false;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.tabControl1_Selecting);
            this.segmentsBindingSource.PositionChanged += new System.EventHandler(this.segmentsBindingSource_PositionChanged);
            this.segmentsCmpBindingSource.PositionChanged += new System.EventHandler(this.segmentsBindingSource_PositionChanged);
            this.segmentsBindingSource.DataMember = "segments";
            this.segmentsCmpBindingSource.DataMember = "segments";
            this.crc_rows_1_20.DataMember = "tables_crc";
            this.crc_rows_tcu.DataMember = "tables_crc";
            this.crc_rows_fz.DataMember = "tables_crc";
            this.crc_rows_project.DataMember = "tables_crc";
            this.blockBindingSource.DataMember = "block";
            // 
            // grid_crc_parameter_name
            // 
            this.grid_crc_parameter_name.DataPropertyName = "name";
            this.grid_crc_parameter_name.HeaderText = "Name";
            this.grid_crc_parameter_name.Name = "grid_crc_parameter_name";
            this.grid_crc_parameter_name.Width = 200;
            // 
            // grid_crc_parameter_mode
            // 
            this.grid_crc_parameter_mode.DataPropertyName = "mode";
            this.grid_crc_parameter_mode.HeaderText = "Modus";
            this.grid_crc_parameter_mode.Name = "grid_crc_parameter_mode";
            this.grid_crc_parameter_mode.Width = 70;
            // 
            // grid_crc_parameter_crc_pc
            // 
            this.grid_crc_parameter_crc_pc.DataPropertyName = "crc_pc";
            this.grid_crc_parameter_crc_pc.HeaderText = "CRC PC";
            this.grid_crc_parameter_crc_pc.Name = "grid_crc_parameter_crc_pc";
            this.grid_crc_parameter_crc_pc.Width = 70;
            // 
            // grid_crc_parameter_scrc_pc
            // 
            this.grid_crc_parameter_scrc_pc.DataPropertyName = "scrc_pc";
            this.grid_crc_parameter_scrc_pc.HeaderText = "SCRC PC";
            this.grid_crc_parameter_scrc_pc.Name = "grid_crc_parameter_scrc_pc";
            this.grid_crc_parameter_scrc_pc.Width = 70;
            // 
            // grid_crc_parameter_crc_mcu
            // 
            this.grid_crc_parameter_crc_mcu.DataPropertyName = "crc_mcu";
            this.grid_crc_parameter_crc_mcu.HeaderText = "CRC MCU";
            this.grid_crc_parameter_crc_mcu.Name = "grid_crc_parameter_crc_mcu";
            this.grid_crc_parameter_crc_mcu.Width = 70;
            // 
            // grid_crc_parameter_scrc_mcu
            // 
            this.grid_crc_parameter_scrc_mcu.DataPropertyName = "scrc_mcu";
            this.grid_crc_parameter_scrc_mcu.HeaderText = "SCRC MCU";
            this.grid_crc_parameter_scrc_mcu.Name = "grid_crc_parameter_scrc_mcu";
            this.grid_crc_parameter_scrc_mcu.Width = 70;
            // 
            // grid_crc_parameter_crc_tcu
            // 
            this.grid_crc_parameter_crc_tcu.DataPropertyName = "crc_tcu";
            this.grid_crc_parameter_crc_tcu.HeaderText = "CRC TCU";
            this.grid_crc_parameter_crc_tcu.Name = "grid_crc_parameter_crc_tcu";
            this.grid_crc_parameter_crc_tcu.Width = 70;
            // 
            // grid_crc_parameter_scrc_tcu
            // 
            this.grid_crc_parameter_scrc_tcu.DataPropertyName = "scrc_tcu";
            this.grid_crc_parameter_scrc_tcu.HeaderText = "SCRC TCU";
            this.grid_crc_parameter_scrc_tcu.Name = "grid_crc_parameter_scrc_tcu";
            this.grid_crc_parameter_scrc_tcu.Width = 70;
            // 
            // grid_crc_parameter
            // 
            this.grid_crc_parameter.AllowUserToAddRows = false;
            this.grid_crc_parameter.AllowUserToDeleteRows = false;
            this.grid_crc_parameter.AutoGenerateColumns = false;
            this.grid_crc_parameter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_crc_parameter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_crc_parameter_name,
            this.grid_crc_parameter_mode,
            this.grid_crc_parameter_crc_pc,
            this.grid_crc_parameter_scrc_pc,
            this.grid_crc_parameter_crc_mcu,
            this.grid_crc_parameter_scrc_mcu,
            this.grid_crc_parameter_crc_tcu,
            this.grid_crc_parameter_scrc_tcu});
            this.grid_crc_parameter.Name = "grid_crc_parameter";
            this.grid_crc_parameter.ReadOnly = true;
            this.grid_crc_parameter.RowHeadersWidth = 25;
            this.grid_crc_parameter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_crc_parameter.DataSource = this.crc_rows_project;
            this.grid_crc_parameter.Location = new System.Drawing.Point(6, 19);
            this.grid_crc_parameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_crc_parameter.MultiSelect = false;
            this.grid_crc_parameter.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid_crc_parameter.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_myCellPainting);
            this.grid_crc_parameter.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellClick);
            this.grid_crc_parameter.SelectionChanged += new System.EventHandler(this.grid_crc_selection_changed);
            this.grid_crc_parameter.LostFocus += new System.EventHandler(this.gridLostFocus);
            this.grid_crc_parameter.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_fcs_mousedown);
            // 
            // gb_mcu_fcs
            // 
            this.gb_mcu_fcs.Controls.Add(this.grid_crc_parameter);
            this.gb_mcu_fcs.Location = new System.Drawing.Point(6, 6);
            this.gb_mcu_fcs.Name = "gb_mcu_fcs";
            this.gb_mcu_fcs.Size = new System.Drawing.Size(680, 75);
            this.gb_mcu_fcs.TabStop = false;
            this.grid_crc_parameter.Size = new System.Drawing.Size(668, 47);
            this.gb_mcu_fcs.Text = "Projekt";
            // 
            // grid_fcs_simple_tabindex
            // 
            this.grid_fcs_simple_tabindex.DataPropertyName = "tabIndex";
            this.grid_fcs_simple_tabindex.HeaderText = "Tab";
            this.grid_fcs_simple_tabindex.Name = "grid_fcs_simple_tabindex";
            this.grid_fcs_simple_tabindex.Width = 40;
            // 
            // grid_fcs_simple_name
            // 
            this.grid_fcs_simple_name.DataPropertyName = "name";
            this.grid_fcs_simple_name.HeaderText = "Name";
            this.grid_fcs_simple_name.Name = "grid_fcs_simple_name";
            this.grid_fcs_simple_name.Width = 200;
            // 
            // grid_fcs_simple_mode
            // 
            this.grid_fcs_simple_mode.DataPropertyName = "mode";
            this.grid_fcs_simple_mode.HeaderText = "Modus";
            this.grid_fcs_simple_mode.Name = "grid_fcs_simple_mode";
            this.grid_fcs_simple_mode.Width = 70;
            // 
            // grid_fcs_simple_crc_pc
            // 
            this.grid_fcs_simple_crc_pc.DataPropertyName = "crc_pc";
            this.grid_fcs_simple_crc_pc.HeaderText = "CRC PC";
            this.grid_fcs_simple_crc_pc.Name = "grid_fcs_simple_crc_pc";
            this.grid_fcs_simple_crc_pc.Width = 70;
            // 
            // grid_fcs_simple_crc_mcu
            // 
            this.grid_fcs_simple_crc_mcu.DataPropertyName = "crc_mcu";
            this.grid_fcs_simple_crc_mcu.HeaderText = "CRC MCU";
            this.grid_fcs_simple_crc_mcu.Name = "grid_fcs_simple_crc_mcu";
            this.grid_fcs_simple_crc_mcu.Width = 70;
            // 
            // grid_fcs_simple_crc_tcu
            // 
            this.grid_fcs_simple_crc_tcu.DataPropertyName = "crc_tcu";
            this.grid_fcs_simple_crc_tcu.HeaderText = "CRC TCU";
            this.grid_fcs_simple_crc_tcu.Name = "grid_fcs_simple_crc_tcu";
            this.grid_fcs_simple_crc_tcu.Width = 70;
            // 
            // grid_fcs_simple
            // 
            this.grid_fcs_simple.AllowUserToAddRows = false;
            this.grid_fcs_simple.AllowUserToDeleteRows = false;
            this.grid_fcs_simple.AutoGenerateColumns = false;
            this.grid_fcs_simple.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_fcs_simple.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_fcs_simple_tabindex,
            this.grid_fcs_simple_name,
            this.grid_fcs_simple_mode,
            this.grid_fcs_simple_crc_pc,
            this.grid_fcs_simple_crc_mcu,
            this.grid_fcs_simple_crc_tcu});
            this.grid_fcs_simple.Name = "grid_fcs_simple";
            this.grid_fcs_simple.ReadOnly = true;
            this.grid_fcs_simple.RowHeadersWidth = 25;
            this.grid_fcs_simple.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_fcs_simple.DataSource = this.crc_rows_1_20;
            this.grid_fcs_simple.Location = new System.Drawing.Point(6, 19);
            this.grid_fcs_simple.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_fcs_simple.MultiSelect = false;
            this.grid_fcs_simple.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid_fcs_simple.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_myCellPainting);
            this.grid_fcs_simple.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellClick);
            this.grid_fcs_simple.SelectionChanged += new System.EventHandler(this.grid_crc_selection_changed);
            this.grid_fcs_simple.LostFocus += new System.EventHandler(this.gridLostFocus);
            this.grid_fcs_simple.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_fcs_mousedown);
            this.grid_fcs_simple.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_fcs_RowsAdded);
            this.grid_fcs_simple.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cell_DoubleClick);
            this.grid_fcs_simple.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_fcs_simple_CellMouseEnter);
            this.grid_fcs_simple.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cell_mouse_down);
            // 
            // gb_simple_tables
            // 
            this.gb_simple_tables.Controls.Add(this.grid_fcs_simple);
            this.gb_simple_tables.Location = new System.Drawing.Point(6, 86);
            this.gb_simple_tables.Name = "gb_simple_tables";
            this.gb_simple_tables.Size = new System.Drawing.Size(560, 495);
            this.gb_simple_tables.TabStop = false;
            this.grid_fcs_simple.Size = new System.Drawing.Size(548, 467);
            this.gb_simple_tables.Text = "Tabellen 1..20";
            // 
            // grid_fcs_tcu_tabindex
            // 
            this.grid_fcs_tcu_tabindex.DataPropertyName = "tabIndex";
            this.grid_fcs_tcu_tabindex.HeaderText = "Tab";
            this.grid_fcs_tcu_tabindex.Name = "grid_fcs_tcu_tabindex";
            this.grid_fcs_tcu_tabindex.Width = 40;
            // 
            // grid_fcs_tcu_name
            // 
            this.grid_fcs_tcu_name.DataPropertyName = "name";
            this.grid_fcs_tcu_name.HeaderText = "Name";
            this.grid_fcs_tcu_name.Name = "grid_fcs_tcu_name";
            this.grid_fcs_tcu_name.Width = 200;
            // 
            // grid_fcs_tcu_mode
            // 
            this.grid_fcs_tcu_mode.DataPropertyName = "mode";
            this.grid_fcs_tcu_mode.HeaderText = "Modus";
            this.grid_fcs_tcu_mode.Name = "grid_fcs_tcu_mode";
            this.grid_fcs_tcu_mode.Width = 70;
            // 
            // grid_fcs_tcu_crc_pc
            // 
            this.grid_fcs_tcu_crc_pc.DataPropertyName = "crc_pc";
            this.grid_fcs_tcu_crc_pc.HeaderText = "CRC PC";
            this.grid_fcs_tcu_crc_pc.Name = "grid_fcs_tcu_crc_pc";
            this.grid_fcs_tcu_crc_pc.Width = 70;
            // 
            // grid_fcs_tcu_crc_mcu
            // 
            this.grid_fcs_tcu_crc_mcu.DataPropertyName = "crc_mcu";
            this.grid_fcs_tcu_crc_mcu.HeaderText = "CRC MCU";
            this.grid_fcs_tcu_crc_mcu.Name = "grid_fcs_tcu_crc_mcu";
            this.grid_fcs_tcu_crc_mcu.Width = 70;
            // 
            // grid_fcs_tcu_crc_tcu
            // 
            this.grid_fcs_tcu_crc_tcu.DataPropertyName = "crc_tcu";
            this.grid_fcs_tcu_crc_tcu.HeaderText = "CRC TCU";
            this.grid_fcs_tcu_crc_tcu.Name = "grid_fcs_tcu_crc_tcu";
            this.grid_fcs_tcu_crc_tcu.Width = 70;
            // 
            // grid_fcs_tcu_scrc_pc
            // 
            this.grid_fcs_tcu_scrc_pc.DataPropertyName = "scrc_pc";
            this.grid_fcs_tcu_scrc_pc.HeaderText = "SCRC PC";
            this.grid_fcs_tcu_scrc_pc.Name = "grid_fcs_tcu_scrc_pc";
            this.grid_fcs_tcu_scrc_pc.Width = 70;
            // 
            // grid_fcs_tcu_scrc_mcu
            // 
            this.grid_fcs_tcu_scrc_mcu.DataPropertyName = "scrc_mcu";
            this.grid_fcs_tcu_scrc_mcu.HeaderText = "SCRC MCU";
            this.grid_fcs_tcu_scrc_mcu.Name = "grid_fcs_tcu_scrc_mcu";
            this.grid_fcs_tcu_scrc_mcu.Width = 70;
            // 
            // grid_fcs_tcu
            // 
            this.grid_fcs_tcu.AllowUserToAddRows = false;
            this.grid_fcs_tcu.AllowUserToDeleteRows = false;
            this.grid_fcs_tcu.AutoGenerateColumns = false;
            this.grid_fcs_tcu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_fcs_tcu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_fcs_tcu_tabindex,
            this.grid_fcs_tcu_name,
            this.grid_fcs_tcu_mode,
            this.grid_fcs_tcu_crc_pc,
            this.grid_fcs_tcu_crc_mcu,
            this.grid_fcs_tcu_crc_tcu,
            this.grid_fcs_tcu_scrc_pc,
            this.grid_fcs_tcu_scrc_mcu});
            this.grid_fcs_tcu.Name = "grid_fcs_tcu";
            this.grid_fcs_tcu.ReadOnly = true;
            this.grid_fcs_tcu.RowHeadersWidth = 25;
            this.grid_fcs_tcu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_fcs_tcu.DataSource = this.crc_rows_tcu;
            this.grid_fcs_tcu.Location = new System.Drawing.Point(6, 19);
            this.grid_fcs_tcu.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_fcs_tcu.MultiSelect = false;
            this.grid_fcs_tcu.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid_fcs_tcu.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_myCellPainting);
            this.grid_fcs_tcu.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellClick);
            this.grid_fcs_tcu.SelectionChanged += new System.EventHandler(this.grid_crc_selection_changed);
            this.grid_fcs_tcu.LostFocus += new System.EventHandler(this.gridLostFocus);
            this.grid_fcs_tcu.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_fcs_mousedown);
            this.grid_fcs_tcu.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_fcs_RowsAdded);
            this.grid_fcs_tcu.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cell_DoubleClick);
            this.grid_fcs_tcu.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_fcs_simple_CellMouseEnter);
            // 
            // gb_tcu_tables
            // 
            this.gb_tcu_tables.Controls.Add(this.grid_fcs_tcu);
            this.gb_tcu_tables.Location = new System.Drawing.Point(572, 86);
            this.gb_tcu_tables.Name = "gb_tcu_tables";
            this.gb_tcu_tables.Size = new System.Drawing.Size(690, 250);
            this.gb_tcu_tables.TabStop = false;
            this.grid_fcs_tcu.Size = new System.Drawing.Size(678, 222);
            this.gb_tcu_tables.Text = "TCU-Tabellen";
            // 
            // grid_fcs_type_tabindex
            // 
            this.grid_fcs_type_tabindex.DataPropertyName = "tabIndex";
            this.grid_fcs_type_tabindex.HeaderText = "Tab";
            this.grid_fcs_type_tabindex.Name = "grid_fcs_type_tabindex";
            this.grid_fcs_type_tabindex.Width = 40;
            // 
            // grid_fcs_type_name
            // 
            this.grid_fcs_type_name.DataPropertyName = "name";
            this.grid_fcs_type_name.HeaderText = "Name";
            this.grid_fcs_type_name.Name = "grid_fcs_type_name";
            this.grid_fcs_type_name.Width = 200;
            // 
            // grid_fcs_type_mode
            // 
            this.grid_fcs_type_mode.DataPropertyName = "mode";
            this.grid_fcs_type_mode.HeaderText = "Modus";
            this.grid_fcs_type_mode.Name = "grid_fcs_type_mode";
            this.grid_fcs_type_mode.Width = 70;
            // 
            // grid_fcs_type_crc_pc
            // 
            this.grid_fcs_type_crc_pc.DataPropertyName = "crc_pc";
            this.grid_fcs_type_crc_pc.HeaderText = "CRC PC";
            this.grid_fcs_type_crc_pc.Name = "grid_fcs_type_crc_pc";
            this.grid_fcs_type_crc_pc.Width = 70;
            // 
            // grid_fcs_type_crc_mcu
            // 
            this.grid_fcs_type_crc_mcu.DataPropertyName = "crc_mcu";
            this.grid_fcs_type_crc_mcu.HeaderText = "CRC MCU";
            this.grid_fcs_type_crc_mcu.Name = "grid_fcs_type_crc_mcu";
            this.grid_fcs_type_crc_mcu.Width = 70;
            // 
            // grid_fcs_type_crc_tcu
            // 
            this.grid_fcs_type_crc_tcu.DataPropertyName = "crc_tcu";
            this.grid_fcs_type_crc_tcu.HeaderText = "CRC TCU";
            this.grid_fcs_type_crc_tcu.Name = "grid_fcs_type_crc_tcu";
            this.grid_fcs_type_crc_tcu.Width = 70;
            // 
            // grid_fcs_type_scrc_pc
            // 
            this.grid_fcs_type_scrc_pc.DataPropertyName = "scrc_pc";
            this.grid_fcs_type_scrc_pc.HeaderText = "SCRC PC";
            this.grid_fcs_type_scrc_pc.Name = "grid_fcs_type_scrc_pc";
            this.grid_fcs_type_scrc_pc.Width = 70;
            // 
            // grid_fcs_type_scrc_mcu
            // 
            this.grid_fcs_type_scrc_mcu.DataPropertyName = "scrc_mcu";
            this.grid_fcs_type_scrc_mcu.HeaderText = "SCRC MCU";
            this.grid_fcs_type_scrc_mcu.Name = "grid_fcs_type_scrc_mcu";
            this.grid_fcs_type_scrc_mcu.Width = 70;
            // 
            // grid_fcs_type_scrc_tcu
            // 
            this.grid_fcs_type_scrc_tcu.DataPropertyName = "scrc_tcu";
            this.grid_fcs_type_scrc_tcu.HeaderText = "SCRC TCU";
            this.grid_fcs_type_scrc_tcu.Name = "grid_fcs_type_scrc_tcu";
            this.grid_fcs_type_scrc_tcu.Width = 70;
            // 
            // grid_fcs_type
            // 
            this.grid_fcs_type.AllowUserToAddRows = false;
            this.grid_fcs_type.AllowUserToDeleteRows = false;
            this.grid_fcs_type.AutoGenerateColumns = false;
            this.grid_fcs_type.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_fcs_type.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_fcs_type_tabindex,
            this.grid_fcs_type_name,
            this.grid_fcs_type_mode,
            this.grid_fcs_type_crc_pc,
            this.grid_fcs_type_crc_mcu,
            this.grid_fcs_type_crc_tcu,
            this.grid_fcs_type_scrc_pc,
            this.grid_fcs_type_scrc_mcu,
            this.grid_fcs_type_scrc_tcu});
            this.grid_fcs_type.Name = "grid_fcs_type";
            this.grid_fcs_type.ReadOnly = true;
            this.grid_fcs_type.RowHeadersWidth = 25;
            this.grid_fcs_type.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_fcs_type.DataSource = this.crc_rows_fz;
            this.grid_fcs_type.Location = new System.Drawing.Point(6, 19);
            this.grid_fcs_type.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_fcs_type.MultiSelect = false;
            this.grid_fcs_type.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid_fcs_type.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_myCellPainting);
            this.grid_fcs_type.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.CellClick);
            this.grid_fcs_type.SelectionChanged += new System.EventHandler(this.grid_crc_selection_changed);
            this.grid_fcs_type.LostFocus += new System.EventHandler(this.gridLostFocus);
            this.grid_fcs_type.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid_fcs_mousedown);
            this.grid_fcs_type.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_fcs_RowsAdded);
            this.grid_fcs_type.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.cell_DoubleClick);
            this.grid_fcs_type.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_fcs_simple_CellMouseEnter);
            this.grid_fcs_type.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cell_mouse_down);
            // 
            // gb_fz_tables
            // 
            this.gb_fz_tables.Controls.Add(this.grid_fcs_type);
            this.gb_fz_tables.Location = new System.Drawing.Point(572, 340);
            this.gb_fz_tables.Name = "gb_fz_tables";
            this.gb_fz_tables.Size = new System.Drawing.Size(690, 140);
            this.gb_fz_tables.TabStop = false;
            this.grid_fcs_type.Size = new System.Drawing.Size(678, 112);
            this.gb_fz_tables.Text = "Fahrzeugtyp-Tabellen";
            // 
            // tab_status
            // 
            this.tab_status.Controls.Add(this.gb_mcu_fcs);
            this.tab_status.Controls.Add(this.gb_simple_tables);
            this.tab_status.Controls.Add(this.gb_tcu_tables);
            this.tab_status.Controls.Add(this.gb_fz_tables);
            this.tab_status.AutoScroll = true;
            this.tab_status.Name = "tab_status";
            this.tab_status.Text = "Status (F4)";
            this.tab_status.UseVisualStyleBackColor = true;
            // 
            // fid
            // 
            this.fid.DataPropertyName = "id";
            this.fid.HeaderText = "ID";
            this.fid.Name = "fid";
            this.fid.Width = 45;
            // 
            // ftcu_no
            // 
            this.ftcu_no.DataPropertyName = "tcu_no";
            this.ftcu_no.HeaderText = "TCU";
            this.ftcu_no.Name = "ftcu_no";
            this.ftcu_no.Width = 35;
            // 
            // fseg_no
            // 
            this.fseg_no.DataPropertyName = "seg_no";
            this.fseg_no.HeaderText = "Seg";
            this.fseg_no.Name = "fseg_no";
            this.fseg_no.Width = 35;
            // 
            // fpos_pt
            // 
            this.fpos_pt.DataPropertyName = "pos_pt";
            this.fpos_pt.HeaderText = "Pos.-Pkt";
            this.fpos_pt.Name = "fpos_pt";
            this.fpos_pt.Width = 50;
            // 
            // fstart
            // 
            this.fstart.DataPropertyName = "start";
            this.fstart.HeaderText = "Start";
            this.fstart.Name = "fstart";
            this.fstart.Width = 65;
            // 
            // fend
            // 
            this.fend.DataPropertyName = "end";
            this.fend.HeaderText = "Ende";
            this.fend.Name = "fend";
            this.fend.Width = 65;
            // 
            // flaenge
            // 
            this.flaenge.DataPropertyName = "laenge";
            this.flaenge.HeaderText = "Länge";
            this.flaenge.Name = "flaenge";
            this.flaenge.Width = 55;
            // 
            // fa
            // 
            this.fa.DataPropertyName = "id_distance";
            this.fa.HeaderText = "A";
            this.fa.Name = "fa";
            this.fa.Width = 30;
            // 
            // fi2
            // 
            this.fi2.DataPropertyName = "id_pos_axis2";
            this.fi2.HeaderText = "I2";
            this.fi2.Name = "fi2";
            this.fi2.Width = 30;
            // 
            // fi3
            // 
            this.fi3.DataPropertyName = "id_pos_axis3";
            this.fi3.HeaderText = "I3";
            this.fi3.Name = "fi3";
            this.fi3.Width = 30;
            // 
            // fv1
            // 
            this.fv1.DataPropertyName = "id_v_axis1";
            this.fv1.HeaderText = "V1";
            this.fv1.Name = "fv1";
            this.fv1.Width = 30;
            // 
            // fv2
            // 
            this.fv2.DataPropertyName = "id_v_axis2";
            this.fv2.HeaderText = "V2";
            this.fv2.Name = "fv2";
            this.fv2.Width = 30;
            // 
            // fv3
            // 
            this.fv3.DataPropertyName = "id_v_axis3";
            this.fv3.HeaderText = "V3";
            this.fv3.Name = "fv3";
            this.fv3.Width = 30;
            // 
            // fblock
            // 
            this.fblock.DataPropertyName = "block";
            this.fblock.HeaderText = "Block";
            this.fblock.Name = "fblock";
            this.fblock.Width = 40;
            // 
            // fflag
            // 
            this.fflag.DataPropertyName = "flag";
            this.fflag.HeaderText = "Flag";
            this.fflag.Name = "fflag";
            this.fflag.Width = 40;
            // 
            // fflag_hex
            // 
            this.fflag_hex.HeaderText = "Flag hex";
            this.fflag_hex.Name = "fflag_hex";
            this.fflag_hex.Width = 55;
            // 
            // fn1
            // 
            this.fn1.DataPropertyName = "n1";
            this.fn1.HeaderText = "N1";
            this.fn1.Name = "fn1";
            this.fn1.Width = 40;
            // 
            // fn2
            // 
            this.fn2.DataPropertyName = "n2";
            this.fn2.HeaderText = "N2";
            this.fn2.Name = "fn2";
            this.fn2.Width = 40;
            // 
            // fn3
            // 
            this.fn3.DataPropertyName = "n3";
            this.fn3.HeaderText = "N3";
            this.fn3.Name = "fn3";
            this.fn3.Width = 40;
            // 
            // fp1
            // 
            this.fp1.DataPropertyName = "p1";
            this.fp1.HeaderText = "P1";
            this.fp1.Name = "fp1";
            this.fp1.Width = 40;
            // 
            // fp2
            // 
            this.fp2.DataPropertyName = "p2";
            this.fp2.HeaderText = "P2";
            this.fp2.Name = "fp2";
            this.fp2.Width = 40;
            // 
            // fp3
            // 
            this.fp3.DataPropertyName = "p3";
            this.fp3.HeaderText = "P3";
            this.fp3.Name = "fp3";
            this.fp3.Width = 40;
            // 
            // ftext
            // 
            this.ftext.DataPropertyName = "text";
            this.ftext.HeaderText = "Text";
            this.ftext.Name = "ftext";
            this.ftext.Width = 120;
            // 
            // start_seg_no
            // 
            this.start_seg_no.DataPropertyName = "start_seg_no";
            this.start_seg_no.HeaderText = "S/E";
            this.start_seg_no.Name = "start_seg_no";
            this.start_seg_no.Width = 30;
            // 
            // grid_segments
            // 
            this.grid_segments.AllowUserToAddRows = false;
            this.grid_segments.AllowUserToDeleteRows = false;
            this.grid_segments.AutoGenerateColumns = false;
            this.grid_segments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_segments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.fid,
            this.ftcu_no,
            this.fseg_no,
            this.fpos_pt,
            this.fstart,
            this.fend,
            this.flaenge,
            this.fa,
            this.fi2,
            this.fi3,
            this.fv1,
            this.fv2,
            this.fv3,
            this.fblock,
            this.fflag,
            this.fflag_hex,
            this.fn1,
            this.fn2,
            this.fn3,
            this.fp1,
            this.fp2,
            this.fp3,
            this.ftext,
            this.start_seg_no});
            this.grid_segments.Name = "grid_segments";
            this.grid_segments.ReadOnly = false;
            this.grid_segments.RowHeadersWidth = 25;
            this.grid_segments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_segments.DataSource = this.segmentsBindingSource;
            this.grid_segments.Location = new System.Drawing.Point(0, 37);
            this.grid_segments.Size = new System.Drawing.Size(1050, 420);
            this.grid_segments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_segments.RowHeadersWidth = 30;
            this.fflag.Visible = false;
            this.start_seg_no.Visible = false;
            this.fid.ReadOnly = true;
            this.ftcu_no.ReadOnly = true;
            this.fseg_no.ReadOnly = true;
            this.grid_segments.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.grid_segments_CellBeginEdit);
            this.grid_segments.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_segments_CellEndEdit);
            this.grid_segments.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_segments_CellEnter);
            this.grid_segments.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_segments_CellMouseClick);
            this.grid_segments.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_segments_CellMouseDown);
            this.grid_segments.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_segments_CellMouseEnter);
            this.grid_segments.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_segments_CellMouseLeave);
            this.grid_segments.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid_segments_CellMouseUp);
            this.grid_segments.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_segments_CellPainting);
            this.grid_segments.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_segments_CellValidated);
            this.grid_segments.ColumnWidthChanged += new System.Windows.Forms.DataGridViewColumnEventHandler(this.grid_segments_ColumnWidthChanged);
            this.grid_segments.CurrentCellChanged += new System.EventHandler(this.grid_segments_CurrentCellChanged);
            this.grid_segments.ReadOnlyChanged += new System.EventHandler(this.grid_segments_ReadOnlyChanged);
            this.grid_segments.Resize += new System.EventHandler(this.grid_segments_Resize);
            this.grid_segments.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_segments_RowsAdded);
            this.grid_segments.SelectionChanged += new System.EventHandler(this.grid_segments_SelectionChanged);
            this.grid_segments.Sorted += new System.EventHandler(this.grid_segments_Sorted);
            // 
            // cmp_fid
            // 
            this.cmp_fid.DataPropertyName = "id";
            this.cmp_fid.HeaderText = "ID";
            this.cmp_fid.Name = "cmp_fid";
            this.cmp_fid.Width = 45;
            // 
            // cmp_ftcu_no
            // 
            this.cmp_ftcu_no.DataPropertyName = "tcu_no";
            this.cmp_ftcu_no.HeaderText = "TCU";
            this.cmp_ftcu_no.Name = "cmp_ftcu_no";
            this.cmp_ftcu_no.Width = 35;
            // 
            // cmp_fseg_no
            // 
            this.cmp_fseg_no.DataPropertyName = "seg_no";
            this.cmp_fseg_no.HeaderText = "Seg";
            this.cmp_fseg_no.Name = "cmp_fseg_no";
            this.cmp_fseg_no.Width = 35;
            // 
            // cmp_fpos_pt
            // 
            this.cmp_fpos_pt.DataPropertyName = "pos_pt";
            this.cmp_fpos_pt.HeaderText = "Pos.-Pkt";
            this.cmp_fpos_pt.Name = "cmp_fpos_pt";
            this.cmp_fpos_pt.Width = 50;
            // 
            // cmp_fstart
            // 
            this.cmp_fstart.DataPropertyName = "start";
            this.cmp_fstart.HeaderText = "Start";
            this.cmp_fstart.Name = "cmp_fstart";
            this.cmp_fstart.Width = 65;
            // 
            // cmp_fend
            // 
            this.cmp_fend.DataPropertyName = "end";
            this.cmp_fend.HeaderText = "Ende";
            this.cmp_fend.Name = "cmp_fend";
            this.cmp_fend.Width = 65;
            // 
            // cmp_flaenge
            // 
            this.cmp_flaenge.DataPropertyName = "laenge";
            this.cmp_flaenge.HeaderText = "Länge";
            this.cmp_flaenge.Name = "cmp_flaenge";
            this.cmp_flaenge.Width = 55;
            // 
            // cmp_fa
            // 
            this.cmp_fa.DataPropertyName = "id_distance";
            this.cmp_fa.HeaderText = "A";
            this.cmp_fa.Name = "cmp_fa";
            this.cmp_fa.Width = 30;
            // 
            // cmp_fi2
            // 
            this.cmp_fi2.DataPropertyName = "id_pos_axis2";
            this.cmp_fi2.HeaderText = "I2";
            this.cmp_fi2.Name = "cmp_fi2";
            this.cmp_fi2.Width = 30;
            // 
            // cmp_fi3
            // 
            this.cmp_fi3.DataPropertyName = "id_pos_axis3";
            this.cmp_fi3.HeaderText = "I3";
            this.cmp_fi3.Name = "cmp_fi3";
            this.cmp_fi3.Width = 30;
            // 
            // cmp_fv1
            // 
            this.cmp_fv1.DataPropertyName = "id_v_axis1";
            this.cmp_fv1.HeaderText = "V1";
            this.cmp_fv1.Name = "cmp_fv1";
            this.cmp_fv1.Width = 30;
            // 
            // cmp_fv2
            // 
            this.cmp_fv2.DataPropertyName = "id_v_axis2";
            this.cmp_fv2.HeaderText = "V2";
            this.cmp_fv2.Name = "cmp_fv2";
            this.cmp_fv2.Width = 30;
            // 
            // cmp_fv3
            // 
            this.cmp_fv3.DataPropertyName = "id_v_axis3";
            this.cmp_fv3.HeaderText = "V3";
            this.cmp_fv3.Name = "cmp_fv3";
            this.cmp_fv3.Width = 30;
            // 
            // cmp_fblock
            // 
            this.cmp_fblock.DataPropertyName = "block";
            this.cmp_fblock.HeaderText = "Block";
            this.cmp_fblock.Name = "cmp_fblock";
            this.cmp_fblock.Width = 40;
            // 
            // cmp_fflag
            // 
            this.cmp_fflag.DataPropertyName = "flag";
            this.cmp_fflag.HeaderText = "Flag";
            this.cmp_fflag.Name = "cmp_fflag";
            this.cmp_fflag.Width = 40;
            // 
            // cmp_fflag_hex
            // 
            this.cmp_fflag_hex.HeaderText = "Flag hex";
            this.cmp_fflag_hex.Name = "cmp_fflag_hex";
            this.cmp_fflag_hex.Width = 55;
            // 
            // cmp_fn1
            // 
            this.cmp_fn1.DataPropertyName = "n1";
            this.cmp_fn1.HeaderText = "N1";
            this.cmp_fn1.Name = "cmp_fn1";
            this.cmp_fn1.Width = 40;
            // 
            // cmp_fn2
            // 
            this.cmp_fn2.DataPropertyName = "n2";
            this.cmp_fn2.HeaderText = "N2";
            this.cmp_fn2.Name = "cmp_fn2";
            this.cmp_fn2.Width = 40;
            // 
            // cmp_fn3
            // 
            this.cmp_fn3.DataPropertyName = "n3";
            this.cmp_fn3.HeaderText = "N3";
            this.cmp_fn3.Name = "cmp_fn3";
            this.cmp_fn3.Width = 40;
            // 
            // cmp_fp1
            // 
            this.cmp_fp1.DataPropertyName = "p1";
            this.cmp_fp1.HeaderText = "P1";
            this.cmp_fp1.Name = "cmp_fp1";
            this.cmp_fp1.Width = 40;
            // 
            // cmp_fp2
            // 
            this.cmp_fp2.DataPropertyName = "p2";
            this.cmp_fp2.HeaderText = "P2";
            this.cmp_fp2.Name = "cmp_fp2";
            this.cmp_fp2.Width = 40;
            // 
            // cmp_fp3
            // 
            this.cmp_fp3.DataPropertyName = "p3";
            this.cmp_fp3.HeaderText = "P3";
            this.cmp_fp3.Name = "cmp_fp3";
            this.cmp_fp3.Width = 40;
            // 
            // cmp_ftext
            // 
            this.cmp_ftext.DataPropertyName = "text";
            this.cmp_ftext.HeaderText = "Text";
            this.cmp_ftext.Name = "cmp_ftext";
            this.cmp_ftext.Width = 120;
            // 
            // cmp_start_seg_no
            // 
            this.cmp_start_seg_no.DataPropertyName = "start_seg_no";
            this.cmp_start_seg_no.HeaderText = "S/E";
            this.cmp_start_seg_no.Name = "cmp_start_seg_no";
            this.cmp_start_seg_no.Width = 30;
            // 
            // grid_segments_cmp
            // 
            this.grid_segments_cmp.AllowUserToAddRows = false;
            this.grid_segments_cmp.AllowUserToDeleteRows = false;
            this.grid_segments_cmp.AutoGenerateColumns = false;
            this.grid_segments_cmp.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_segments_cmp.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cmp_fid,
            this.cmp_ftcu_no,
            this.cmp_fseg_no,
            this.cmp_fpos_pt,
            this.cmp_fstart,
            this.cmp_fend,
            this.cmp_flaenge,
            this.cmp_fa,
            this.cmp_fi2,
            this.cmp_fi3,
            this.cmp_fv1,
            this.cmp_fv2,
            this.cmp_fv3,
            this.cmp_fblock,
            this.cmp_fflag,
            this.cmp_fflag_hex,
            this.cmp_fn1,
            this.cmp_fn2,
            this.cmp_fn3,
            this.cmp_fp1,
            this.cmp_fp2,
            this.cmp_fp3,
            this.cmp_ftext,
            this.cmp_start_seg_no});
            this.grid_segments_cmp.Name = "grid_segments_cmp";
            this.grid_segments_cmp.ReadOnly = true;
            this.grid_segments_cmp.RowHeadersWidth = 25;
            this.grid_segments_cmp.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_segments_cmp.DataSource = this.segmentsCmpBindingSource;
            this.grid_segments_cmp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_segments_cmp.RowHeadersWidth = 30;
            this.cmp_fflag.Visible = false;
            this.cmp_start_seg_no.Visible = false;
            this.grid_segments_cmp.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_segments_cmp_CellPainting);
            this.grid_segments_cmp.CurrentCellChanged += new System.EventHandler(this.grid_segments_cmp_CurrentCellChanged);
            // 
            // btn_hide_compare
            // 
            this.btn_hide_compare.Location = new System.Drawing.Point(2, 2);
            this.btn_hide_compare.Name = "btn_hide_compare";
            this.btn_hide_compare.Size = new System.Drawing.Size(136, 28);
            this.btn_hide_compare.Text = "Vergleich beenden";
            this.btn_hide_compare.UseVisualStyleBackColor = true;
            this.btn_hide_compare.Click += new System.EventHandler(this.btn_hide_compare_Click);
            // 
            // btn_copy_cmp_value
            // 
            this.btn_copy_cmp_value.Location = new System.Drawing.Point(2, 32);
            this.btn_copy_cmp_value.Name = "btn_copy_cmp_value";
            this.btn_copy_cmp_value.Size = new System.Drawing.Size(136, 28);
            this.btn_copy_cmp_value.Text = "Wert übernehmen";
            this.btn_copy_cmp_value.UseVisualStyleBackColor = true;
            this.btn_copy_cmp_value.Click += new System.EventHandler(this.btn_copy_cmp_value_Click);
            // 
            // btn_copy_cmp_row
            // 
            this.btn_copy_cmp_row.Location = new System.Drawing.Point(2, 62);
            this.btn_copy_cmp_row.Name = "btn_copy_cmp_row";
            this.btn_copy_cmp_row.Size = new System.Drawing.Size(136, 28);
            this.btn_copy_cmp_row.Text = "Zeile übernehmen";
            this.btn_copy_cmp_row.UseVisualStyleBackColor = true;
            this.btn_copy_cmp_row.Click += new System.EventHandler(this.btn_copy_cmp_row_Click);
            // 
            // panel_cmp_buttons
            // 
            this.panel_cmp_buttons.Controls.Add(this.btn_hide_compare);
            this.panel_cmp_buttons.Controls.Add(this.btn_copy_cmp_value);
            this.panel_cmp_buttons.Controls.Add(this.btn_copy_cmp_row);
            this.panel_cmp_buttons.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel_cmp_buttons.Name = "panel_cmp_buttons";
            this.panel_cmp_buttons.Size = new System.Drawing.Size(140, 150);
            // 
            // panel_cmp
            // 
            this.panel_cmp.Controls.Add(this.grid_segments_cmp);
            this.panel_cmp.Controls.Add(this.panel_cmp_buttons);
            this.panel_cmp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_cmp.Location = new System.Drawing.Point(0, 307);
            this.panel_cmp.Name = "panel_cmp";
            this.panel_cmp.Size = new System.Drawing.Size(1050, 150);
            this.panel_cmp.Visible = false;
            // 
            // txt_search_seg_id
            // 
            this.txt_search_seg_id.Location = new System.Drawing.Point(30, 12);
            this.txt_search_seg_id.Name = "txt_search_seg_id";
            this.txt_search_seg_id.Size = new System.Drawing.Size(50, 20);
            this.txt_search_seg_id.Tag = this.fid;
            this.txt_search_seg_id.TextChanged += new System.EventHandler(this.txt_search_seg_id_TextChanged);
            this.txt_search_seg_id.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_search_seg_id_KeyDown);
            // 
            // txt_search_seg
            // 
            this.txt_search_seg.Location = new System.Drawing.Point(30, 12);
            this.txt_search_seg.Name = "txt_search_seg";
            this.txt_search_seg.Size = new System.Drawing.Size(50, 20);
            this.txt_search_seg.Tag = this.fpos_pt;
            this.txt_search_seg.TextChanged += new System.EventHandler(this.txt_search_seg_TextChanged);
            this.txt_search_seg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_search_seg_KeyDown);
            // 
            // txt_search_pos
            // 
            this.txt_search_pos.Location = new System.Drawing.Point(30, 12);
            this.txt_search_pos.Name = "txt_search_pos";
            this.txt_search_pos.Size = new System.Drawing.Size(50, 20);
            this.txt_search_pos.Tag = this.fstart;
            this.txt_search_pos.TextChanged += new System.EventHandler(this.txt_search_pos_TextChanged);
            this.txt_search_pos.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txt_search_pos_KeyDown);
            // 
            // check_leere_seg
            // 
            this.check_leere_seg.AutoSize = true;
            this.check_leere_seg.Location = new System.Drawing.Point(6, 4);
            this.check_leere_seg.Name = "check_leere_seg";
            this.check_leere_seg.Text = "Leere Segmente anzeigen";
            this.check_leere_seg.CheckedChanged += new System.EventHandler(this.check_leere_seg_CheckedChanged);
            // 
            // check_act_tcu_only
            // 
            this.check_act_tcu_only.AutoSize = true;
            this.check_act_tcu_only.Location = new System.Drawing.Point(6, 24);
            this.check_act_tcu_only.Name = "check_act_tcu_only";
            this.check_act_tcu_only.Text = "Nur aktuelle TCU";
            this.check_act_tcu_only.CheckedChanged += new System.EventHandler(this.check_act_tcu_only_CheckedChanged);
            // 
            // l_tcu
            // 
            this.l_tcu.AutoSize = true;
            this.l_tcu.Location = new System.Drawing.Point(6, 48);
            this.l_tcu.Name = "l_tcu";
            this.l_tcu.Text = "TCU von / bis";
            // 
            // num_tcu_first
            // 
            this.num_tcu_first.Location = new System.Drawing.Point(90, 46);
            this.num_tcu_first.Name = "num_tcu_first";
            this.num_tcu_first.Size = new System.Drawing.Size(45, 20);
            this.num_tcu_first.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.num_tcu_first.Value = new decimal(new int[] {1, 0, 0, 0});
            this.num_tcu_first.ValueChanged += new System.EventHandler(this.tcu_range_changed);
            // 
            // num_tcu_last
            // 
            this.num_tcu_last.Location = new System.Drawing.Point(140, 46);
            this.num_tcu_last.Name = "num_tcu_last";
            this.num_tcu_last.Size = new System.Drawing.Size(45, 20);
            this.num_tcu_last.Minimum = new decimal(new int[] {1, 0, 0, 0});
            this.num_tcu_last.Value = new decimal(new int[] {1, 0, 0, 0});
            this.num_tcu_last.ValueChanged += new System.EventHandler(this.tcu_range_changed);
            // 
            // btn_plant_test
            // 
            this.btn_plant_test.Location = new System.Drawing.Point(6, 70);
            this.btn_plant_test.Name = "btn_plant_test";
            this.btn_plant_test.Size = new System.Drawing.Size(180, 26);
            this.btn_plant_test.Text = "Anlage prüfen";
            this.btn_plant_test.UseVisualStyleBackColor = true;
            this.btn_plant_test.Click += new System.EventHandler(this.btn_plant_test_Click);
            // 
            // lbl_pospt
            // 
            this.lbl_pospt.AutoSize = true;
            this.lbl_pospt.Location = new System.Drawing.Point(4, 24);
            this.lbl_pospt.Name = "lbl_pospt";
            this.lbl_pospt.Text = "Pos.-Punkte nummerieren";
            // 
            // btn_pospt_down
            // 
            this.btn_pospt_down.Location = new System.Drawing.Point(4, 40);
            this.btn_pospt_down.Name = "btn_pospt_down";
            this.btn_pospt_down.Size = new System.Drawing.Size(85, 24);
            this.btn_pospt_down.Text = "▼";
            this.btn_pospt_down.UseVisualStyleBackColor = true;
            this.btn_pospt_down.Click += new System.EventHandler(this.btn_pospt_down_Click);
            // 
            // btn_pospt_up
            // 
            this.btn_pospt_up.Location = new System.Drawing.Point(94, 40);
            this.btn_pospt_up.Name = "btn_pospt_up";
            this.btn_pospt_up.Size = new System.Drawing.Size(85, 24);
            this.btn_pospt_up.Text = "▲";
            this.btn_pospt_up.UseVisualStyleBackColor = true;
            this.btn_pospt_up.Click += new System.EventHandler(this.btn_pospt_up_Click);
            // 
            // lbl_seg_links
            // 
            this.lbl_seg_links.AutoSize = true;
            this.lbl_seg_links.Location = new System.Drawing.Point(4, 68);
            this.lbl_seg_links.Name = "lbl_seg_links";
            this.lbl_seg_links.Text = "Segmente verknüpfen";
            // 
            // btn_link_down
            // 
            this.btn_link_down.Location = new System.Drawing.Point(4, 84);
            this.btn_link_down.Name = "btn_link_down";
            this.btn_link_down.Size = new System.Drawing.Size(85, 24);
            this.btn_link_down.Text = "▼";
            this.btn_link_down.UseVisualStyleBackColor = true;
            this.btn_link_down.Click += new System.EventHandler(this.btn_link_down_Click);
            // 
            // btn_link_up
            // 
            this.btn_link_up.Location = new System.Drawing.Point(94, 84);
            this.btn_link_up.Name = "btn_link_up";
            this.btn_link_up.Size = new System.Drawing.Size(85, 24);
            this.btn_link_up.Text = "▲";
            this.btn_link_up.UseVisualStyleBackColor = true;
            this.btn_link_up.Click += new System.EventHandler(this.btn_link_up_Click);
            // 
            // lbl_start_end
            // 
            this.lbl_start_end.AutoSize = true;
            this.lbl_start_end.Location = new System.Drawing.Point(4, 112);
            this.lbl_start_end.Name = "lbl_start_end";
            this.lbl_start_end.Text = "Start/Ende aus Länge";
            // 
            // btn_startstop_down
            // 
            this.btn_startstop_down.Location = new System.Drawing.Point(4, 128);
            this.btn_startstop_down.Name = "btn_startstop_down";
            this.btn_startstop_down.Size = new System.Drawing.Size(85, 24);
            this.btn_startstop_down.Text = "▼";
            this.btn_startstop_down.UseVisualStyleBackColor = true;
            this.btn_startstop_down.Click += new System.EventHandler(this.btn_startstop_down_Click);
            // 
            // btn_startstop_up
            // 
            this.btn_startstop_up.Location = new System.Drawing.Point(94, 128);
            this.btn_startstop_up.Name = "btn_startstop_up";
            this.btn_startstop_up.Size = new System.Drawing.Size(85, 24);
            this.btn_startstop_up.Text = "▲";
            this.btn_startstop_up.UseVisualStyleBackColor = true;
            this.btn_startstop_up.Click += new System.EventHandler(this.btn_startstop_up_Click);
            // 
            // lbl_start_end_linked
            // 
            this.lbl_start_end_linked.AutoSize = true;
            this.lbl_start_end_linked.Location = new System.Drawing.Point(4, 156);
            this.lbl_start_end_linked.Name = "lbl_start_end_linked";
            this.lbl_start_end_linked.Text = "Start/Ende verknüpft";
            // 
            // btn_startstop_down_linked
            // 
            this.btn_startstop_down_linked.Location = new System.Drawing.Point(4, 172);
            this.btn_startstop_down_linked.Name = "btn_startstop_down_linked";
            this.btn_startstop_down_linked.Size = new System.Drawing.Size(85, 24);
            this.btn_startstop_down_linked.Text = "▼";
            this.btn_startstop_down_linked.UseVisualStyleBackColor = true;
            this.btn_startstop_down_linked.Click += new System.EventHandler(this.btn_startstop_down_linked_Click);
            // 
            // btn_startstop_up_linked
            // 
            this.btn_startstop_up_linked.Location = new System.Drawing.Point(94, 172);
            this.btn_startstop_up_linked.Name = "btn_startstop_up_linked";
            this.btn_startstop_up_linked.Size = new System.Drawing.Size(85, 24);
            this.btn_startstop_up_linked.Text = "▲";
            this.btn_startstop_up_linked.UseVisualStyleBackColor = true;
            this.btn_startstop_up_linked.Click += new System.EventHandler(this.btn_startstop_up_linked_Click);
            // 
            // panel_segmente
            // 
            this.panel_segmente.AutoCollapseDelay = -1;
            this.panel_segmente.Controls.Add(this.lbl_pospt);
            this.panel_segmente.Controls.Add(this.btn_pospt_down);
            this.panel_segmente.Controls.Add(this.btn_pospt_up);
            this.panel_segmente.Controls.Add(this.lbl_seg_links);
            this.panel_segmente.Controls.Add(this.btn_link_down);
            this.panel_segmente.Controls.Add(this.btn_link_up);
            this.panel_segmente.Controls.Add(this.lbl_start_end);
            this.panel_segmente.Controls.Add(this.btn_startstop_down);
            this.panel_segmente.Controls.Add(this.btn_startstop_up);
            this.panel_segmente.Controls.Add(this.lbl_start_end_linked);
            this.panel_segmente.Controls.Add(this.btn_startstop_down_linked);
            this.panel_segmente.Controls.Add(this.btn_startstop_up_linked);
            this.panel_segmente.Expanded = true;
            this.panel_segmente.HeaderHeight = 20;
            this.panel_segmente.HeaderText = "Segmente";
            this.panel_segmente.HomeLocation = new System.Drawing.Point(0, 100);
            this.panel_segmente.Location = new System.Drawing.Point(0, 100);
            this.panel_segmente.ManageControls = false;
            this.panel_segmente.MinSize = new System.Drawing.Size(50, 20);
            this.panel_segmente.Moveable = false;
            this.panel_segmente.Name = "panel_segmente";
            this.panel_segmente.Size = new System.Drawing.Size(186, 202);
            // 
            // btn_cut_segs
            // 
            this.btn_cut_segs.Image = global::rentaLin.Properties.Resources.clipboard_copy_icon_24;
            this.btn_cut_segs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_cut_segs.Location = new System.Drawing.Point(4, 24);
            this.btn_cut_segs.Name = "btn_cut_segs";
            this.btn_cut_segs.Size = new System.Drawing.Size(178, 26);
            this.btn_cut_segs.Text = "Ausschneiden";
            this.btn_cut_segs.UseVisualStyleBackColor = true;
            this.btn_cut_segs.Click += new System.EventHandler(this.btn_cut_segs_Click);
            // 
            // btn_copy_segs
            // 
            this.btn_copy_segs.Image = global::rentaLin.Properties.Resources.clipboard_copy_icon_24;
            this.btn_copy_segs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_copy_segs.Location = new System.Drawing.Point(4, 52);
            this.btn_copy_segs.Name = "btn_copy_segs";
            this.btn_copy_segs.Size = new System.Drawing.Size(178, 26);
            this.btn_copy_segs.Text = "Kopieren";
            this.btn_copy_segs.UseVisualStyleBackColor = true;
            this.btn_copy_segs.Click += new System.EventHandler(this.btn_copy_segs_Click);
            // 
            // btn_insert_segs
            // 
            this.btn_insert_segs.Image = global::rentaLin.Properties.Resources.clipboard_past_icon_24;
            this.btn_insert_segs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_insert_segs.Location = new System.Drawing.Point(4, 80);
            this.btn_insert_segs.Name = "btn_insert_segs";
            this.btn_insert_segs.Size = new System.Drawing.Size(178, 26);
            this.btn_insert_segs.Text = "Einfügen";
            this.btn_insert_segs.UseVisualStyleBackColor = true;
            this.btn_insert_segs.Click += new System.EventHandler(this.btn_insert_segs_Click);
            // 
            // btn_del_segs
            // 
            this.btn_del_segs.Image = global::rentaLin.Properties.Resources.trash_icon_24;
            this.btn_del_segs.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_del_segs.Location = new System.Drawing.Point(4, 108);
            this.btn_del_segs.Name = "btn_del_segs";
            this.btn_del_segs.Size = new System.Drawing.Size(178, 26);
            this.btn_del_segs.Text = "Löschen";
            this.btn_del_segs.UseVisualStyleBackColor = true;
            this.btn_del_segs.Click += new System.EventHandler(this.btn_del_segs_Click);
            // 
            // btn_undo
            // 
            this.btn_undo.Location = new System.Drawing.Point(4, 136);
            this.btn_undo.Name = "btn_undo";
            this.btn_undo.Size = new System.Drawing.Size(178, 26);
            this.btn_undo.Text = "Rückgängig";
            this.btn_undo.UseVisualStyleBackColor = true;
            this.btn_undo.Click += new System.EventHandler(this.btn_undo_Click);
            // 
            // btn_undo_segment
            // 
            this.btn_undo_segment.Location = new System.Drawing.Point(4, 164);
            this.btn_undo_segment.Name = "btn_undo_segment";
            this.btn_undo_segment.Size = new System.Drawing.Size(178, 26);
            this.btn_undo_segment.Text = "";
            this.btn_undo_segment.UseVisualStyleBackColor = true;
            this.btn_undo_segment.Click += new System.EventHandler(this.btn_undo_segment_Click);
            this.btn_insert_segs.Enabled = false;
            this.btn_undo.Enabled = false;
            this.btn_undo_segment.Enabled = false;
            // 
            // panel_fill
            // 
            this.panel_fill.AutoCollapseDelay = -1;
            this.panel_fill.Controls.Add(this.btn_cut_segs);
            this.panel_fill.Controls.Add(this.btn_copy_segs);
            this.panel_fill.Controls.Add(this.btn_insert_segs);
            this.panel_fill.Controls.Add(this.btn_del_segs);
            this.panel_fill.Controls.Add(this.btn_undo);
            this.panel_fill.Controls.Add(this.btn_undo_segment);
            this.panel_fill.Expanded = true;
            this.panel_fill.HeaderHeight = 20;
            this.panel_fill.HeaderText = "Bearbeiten";
            this.panel_fill.HomeLocation = new System.Drawing.Point(0, 306);
            this.panel_fill.Location = new System.Drawing.Point(0, 306);
            this.panel_fill.ManageControls = false;
            this.panel_fill.MinSize = new System.Drawing.Size(50, 20);
            this.panel_fill.Moveable = false;
            this.panel_fill.Name = "panel_fill";
            this.panel_fill.Size = new System.Drawing.Size(186, 196);
            // 
            // panel_plant_right
            // 
            this.panel_plant_right.Controls.Add(this.check_leere_seg);
            this.panel_plant_right.Controls.Add(this.check_act_tcu_only);
            this.panel_plant_right.Controls.Add(this.l_tcu);
            this.panel_plant_right.Controls.Add(this.num_tcu_first);
            this.panel_plant_right.Controls.Add(this.num_tcu_last);
            this.panel_plant_right.Controls.Add(this.btn_plant_test);
            this.panel_plant_right.Controls.Add(this.panel_segmente);
            this.panel_plant_right.Controls.Add(this.panel_fill);
            this.panel_plant_right.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.panel_plant_right.AutoScroll = true;
            this.panel_plant_right.Location = new System.Drawing.Point(1054, 0);
            this.panel_plant_right.Name = "panel_plant_right";
            this.panel_plant_right.Size = new System.Drawing.Size(200, 460);
            // 
            // nr
            // 
            this.nr.DataPropertyName = "nr";
            this.nr.HeaderText = "Nr";
            this.nr.Name = "nr";
            this.nr.Width = 40;
            // 
            // grid_indizes_description
            // 
            this.grid_indizes_description.DataPropertyName = "description";
            this.grid_indizes_description.HeaderText = "Beschreibung";
            this.grid_indizes_description.Name = "grid_indizes_description";
            this.grid_indizes_description.Width = 120;
            // 
            // grid_indizes_value_dec
            // 
            this.grid_indizes_value_dec.DataPropertyName = "value_dec";
            this.grid_indizes_value_dec.HeaderText = "Dez";
            this.grid_indizes_value_dec.Name = "grid_indizes_value_dec";
            this.grid_indizes_value_dec.Width = 60;
            // 
            // grid_indizes_value_hex
            // 
            this.grid_indizes_value_hex.DataPropertyName = "value_hex";
            this.grid_indizes_value_hex.HeaderText = "Hex";
            this.grid_indizes_value_hex.Name = "grid_indizes_value_hex";
            this.grid_indizes_value_hex.Width = 60;
            // 
            // grid_indizes_value_bin
            // 
            this.grid_indizes_value_bin.DataPropertyName = "value_bin";
            this.grid_indizes_value_bin.HeaderText = "Bin";
            this.grid_indizes_value_bin.Name = "grid_indizes_value_bin";
            this.grid_indizes_value_bin.Width = 90;
            // 
            // grid_indizes
            // 
            this.grid_indizes.AllowUserToAddRows = false;
            this.grid_indizes.AllowUserToDeleteRows = false;
            this.grid_indizes.AutoGenerateColumns = false;
            this.grid_indizes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_indizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nr,
            this.grid_indizes_description,
            this.grid_indizes_value_dec,
            this.grid_indizes_value_hex,
            this.grid_indizes_value_bin});
            this.grid_indizes.Name = "grid_indizes";
            this.grid_indizes.ReadOnly = true;
            this.grid_indizes.RowHeadersWidth = 25;
            this.grid_indizes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_indizes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_indizes.Location = new System.Drawing.Point(3, 23);
            this.grid_indizes.MultiSelect = false;
            this.grid_indizes.Size = new System.Drawing.Size(394, 300);
            this.grid_indizes.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_indizes_CellDoubleClick);
            this.grid_indizes.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_indizes_CellMouseEnter);
            this.grid_indizes.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_help_CellPainting);
            this.grid_indizes.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid_indizes_KeyUp);
            this.grid_indizes.ReadOnlyChanged += new System.EventHandler(this.grid_indizes_ReadOnlyChanged);
            // 
            // check_index_edit
            // 
            this.check_index_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.check_index_edit.AutoSize = true;
            this.check_index_edit.Location = new System.Drawing.Point(6, 334);
            this.check_index_edit.Name = "check_index_edit";
            this.check_index_edit.Text = "Bearbeiten";
            this.check_index_edit.CheckedChanged += new System.EventHandler(this.check_index_edit_CheckedChanged);
            // 
            // btn_index_ok
            // 
            this.btn_index_ok.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_index_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_index_ok.Location = new System.Drawing.Point(300, 328);
            this.btn_index_ok.Name = "btn_index_ok";
            this.btn_index_ok.Size = new System.Drawing.Size(45, 30);
            this.btn_index_ok.Text = "";
            this.btn_index_ok.UseVisualStyleBackColor = true;
            this.btn_index_ok.Click += new System.EventHandler(this.btn_index_ok_Click);
            // 
            // btn_index_cancel
            // 
            this.btn_index_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_index_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_index_cancel.Location = new System.Drawing.Point(350, 328);
            this.btn_index_cancel.Name = "btn_index_cancel";
            this.btn_index_cancel.Size = new System.Drawing.Size(45, 30);
            this.btn_index_cancel.Text = "";
            this.btn_index_cancel.UseVisualStyleBackColor = true;
            this.btn_index_cancel.Click += new System.EventHandler(this.btn_index_cancel_Click);
            this.btn_index_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_index_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // panel_indizes
            // 
            this.panel_indizes.AutoCollapseDelay = -1;
            this.panel_indizes.Controls.Add(this.grid_indizes);
            this.panel_indizes.Controls.Add(this.check_index_edit);
            this.panel_indizes.Controls.Add(this.btn_index_ok);
            this.panel_indizes.Controls.Add(this.btn_index_cancel);
            this.panel_indizes.Expanded = true;
            this.panel_indizes.HeaderHeight = 20;
            this.panel_indizes.HeaderText = "Index";
            this.panel_indizes.HomeLocation = new System.Drawing.Point(300, 37);
            this.panel_indizes.Location = new System.Drawing.Point(300, 37);
            this.panel_indizes.ManageControls = false;
            this.panel_indizes.MinSize = new System.Drawing.Size(50, 20);
            this.panel_indizes.Moveable = false;
            this.panel_indizes.Name = "panel_indizes";
            this.panel_indizes.Size = new System.Drawing.Size(400, 362);
            this.panel_indizes.Visible = false;
            this.panel_indizes.VisibleChanged += new System.EventHandler(this.panel_indizes_VisibleChanged);
            // 
            // block_col_index
            // 
            this.block_col_index.DataPropertyName = "id";
            this.block_col_index.HeaderText = "Block";
            this.block_col_index.Name = "block_col_index";
            this.block_col_index.Width = 45;
            // 
            // block_col_dec
            // 
            this.block_col_dec.DataPropertyName = "value_dec";
            this.block_col_dec.HeaderText = "Dez";
            this.block_col_dec.Name = "block_col_dec";
            this.block_col_dec.Width = 60;
            // 
            // block_col_description
            // 
            this.block_col_description.DataPropertyName = "description";
            this.block_col_description.HeaderText = "Beschreibung";
            this.block_col_description.Name = "block_col_description";
            this.block_col_description.Width = 120;
            // 
            // grid_block
            // 
            this.grid_block.AllowUserToAddRows = false;
            this.grid_block.AllowUserToDeleteRows = false;
            this.grid_block.AutoGenerateColumns = false;
            this.grid_block.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_block.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.block_col_index,
            this.block_col_dec,
            this.block_col_description});
            this.grid_block.Name = "grid_block";
            this.grid_block.ReadOnly = true;
            this.grid_block.RowHeadersWidth = 25;
            this.grid_block.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_block.DataSource = this.blockBindingSource;
            this.grid_block.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid_block.MultiSelect = false;
            this.grid_block.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_block_CellDoubleClick);
            this.grid_block.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid_block_CellMouseEnter);
            this.grid_block.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_help_CellPainting);
            this.grid_block.KeyUp += new System.Windows.Forms.KeyEventHandler(this.grid_block_KeyUp);
            // 
            // btn_block_ok
            // 
            this.btn_block_ok.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_block_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_block_ok.Location = new System.Drawing.Point(130, 3);
            this.btn_block_ok.Name = "btn_block_ok";
            this.btn_block_ok.Size = new System.Drawing.Size(45, 30);
            this.btn_block_ok.Text = "";
            this.btn_block_ok.UseVisualStyleBackColor = true;
            this.btn_block_ok.Click += new System.EventHandler(this.btn_block_ok_Click);
            // 
            // btn_block_cancel
            // 
            this.btn_block_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_block_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_block_cancel.Location = new System.Drawing.Point(180, 3);
            this.btn_block_cancel.Name = "btn_block_cancel";
            this.btn_block_cancel.Size = new System.Drawing.Size(45, 30);
            this.btn_block_cancel.Text = "";
            this.btn_block_cancel.UseVisualStyleBackColor = true;
            this.btn_block_cancel.Click += new System.EventHandler(this.btn_block_cancel_Click);
            // 
            // panel_block_buttons
            // 
            this.panel_block_buttons.Controls.Add(this.btn_block_ok);
            this.panel_block_buttons.Controls.Add(this.btn_block_cancel);
            this.panel_block_buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_block_buttons.Name = "panel_block_buttons";
            this.panel_block_buttons.Size = new System.Drawing.Size(250, 36);
            // 
            // panel_block
            // 
            this.panel_block.Controls.Add(this.grid_block);
            this.panel_block.Controls.Add(this.panel_block_buttons);
            this.panel_block.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_block.Location = new System.Drawing.Point(500, 37);
            this.panel_block.Name = "panel_block";
            this.panel_block.Size = new System.Drawing.Size(250, 300);
            this.panel_block.Visible = false;
            // 
            // lbl_seg_new_tcu
            // 
            this.lbl_seg_new_tcu.AutoSize = true;
            this.lbl_seg_new_tcu.Location = new System.Drawing.Point(6, 28);
            this.lbl_seg_new_tcu.Name = "lbl_seg_new_tcu";
            this.lbl_seg_new_tcu.Text = "TCU";
            // 
            // num_new_seg_tcu
            // 
            this.num_new_seg_tcu.Location = new System.Drawing.Point(90, 26);
            this.num_new_seg_tcu.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_new_seg_tcu.Name = "num_new_seg_tcu";
            this.num_new_seg_tcu.Size = new System.Drawing.Size(100, 20);
            // 
            // lbl_seg_new_start
            // 
            this.lbl_seg_new_start.AutoSize = true;
            this.lbl_seg_new_start.Location = new System.Drawing.Point(6, 54);
            this.lbl_seg_new_start.Name = "lbl_seg_new_start";
            this.lbl_seg_new_start.Text = "Start";
            // 
            // num_new_seg_start
            // 
            this.num_new_seg_start.Location = new System.Drawing.Point(90, 52);
            this.num_new_seg_start.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_new_seg_start.Name = "num_new_seg_start";
            this.num_new_seg_start.Size = new System.Drawing.Size(100, 20);
            this.num_new_seg_start.ValueChanged += new System.EventHandler(this.num_new_seg_start_ValueChanged);
            // 
            // lbl_seg_new_end
            // 
            this.lbl_seg_new_end.AutoSize = true;
            this.lbl_seg_new_end.Location = new System.Drawing.Point(6, 80);
            this.lbl_seg_new_end.Name = "lbl_seg_new_end";
            this.lbl_seg_new_end.Text = "Ende";
            // 
            // num_new_seg_end
            // 
            this.num_new_seg_end.Location = new System.Drawing.Point(90, 78);
            this.num_new_seg_end.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_new_seg_end.Name = "num_new_seg_end";
            this.num_new_seg_end.Size = new System.Drawing.Size(100, 20);
            this.num_new_seg_end.ValueChanged += new System.EventHandler(this.num_new_seg_end_ValueChanged);
            // 
            // lbl_seg_new_length
            // 
            this.lbl_seg_new_length.AutoSize = true;
            this.lbl_seg_new_length.Location = new System.Drawing.Point(6, 106);
            this.lbl_seg_new_length.Name = "lbl_seg_new_length";
            this.lbl_seg_new_length.Text = "Länge";
            // 
            // num_new_seg_length
            // 
            this.num_new_seg_length.Location = new System.Drawing.Point(90, 104);
            this.num_new_seg_length.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_new_seg_length.Name = "num_new_seg_length";
            this.num_new_seg_length.Size = new System.Drawing.Size(100, 20);
            this.num_new_seg_length.ValueChanged += new System.EventHandler(this.num_new_seg_length_ValueChanged);
            // 
            // lbl_seg_new_seg
            // 
            this.lbl_seg_new_seg.AutoSize = true;
            this.lbl_seg_new_seg.Location = new System.Drawing.Point(6, 132);
            this.lbl_seg_new_seg.Name = "lbl_seg_new_seg";
            this.lbl_seg_new_seg.Text = "Pos.-Punkt";
            // 
            // num_new_seg_seg
            // 
            this.num_new_seg_seg.Location = new System.Drawing.Point(90, 130);
            this.num_new_seg_seg.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_new_seg_seg.Name = "num_new_seg_seg";
            this.num_new_seg_seg.Size = new System.Drawing.Size(100, 20);
            // 
            // check_new_seg_draw
            // 
            this.check_new_seg_draw.AutoSize = true;
            this.check_new_seg_draw.Checked = true;
            this.check_new_seg_draw.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_new_seg_draw.Location = new System.Drawing.Point(6, 158);
            this.check_new_seg_draw.Name = "check_new_seg_draw";
            this.check_new_seg_draw.Text = "im Plan zeichnen";
            // 
            // btn_new_seg_ok
            // 
            this.btn_new_seg_ok.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_new_seg_ok.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_new_seg_ok.Location = new System.Drawing.Point(96, 182);
            this.btn_new_seg_ok.Name = "btn_new_seg_ok";
            this.btn_new_seg_ok.Size = new System.Drawing.Size(45, 30);
            this.btn_new_seg_ok.Text = "";
            this.btn_new_seg_ok.UseVisualStyleBackColor = true;
            this.btn_new_seg_ok.Click += new System.EventHandler(this.btn_new_seg_ok_Click);
            // 
            // btn_new_seg_cancel
            // 
            this.btn_new_seg_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_new_seg_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_new_seg_cancel.Location = new System.Drawing.Point(146, 182);
            this.btn_new_seg_cancel.Name = "btn_new_seg_cancel";
            this.btn_new_seg_cancel.Size = new System.Drawing.Size(45, 30);
            this.btn_new_seg_cancel.Text = "";
            this.btn_new_seg_cancel.UseVisualStyleBackColor = true;
            this.btn_new_seg_cancel.Click += new System.EventHandler(this.btn_new_seg_cancel_Click);
            // 
            // panel_new_seg
            // 
            this.panel_new_seg.AutoCollapseDelay = -1;
            this.panel_new_seg.Controls.Add(this.lbl_seg_new_tcu);
            this.panel_new_seg.Controls.Add(this.num_new_seg_tcu);
            this.panel_new_seg.Controls.Add(this.lbl_seg_new_start);
            this.panel_new_seg.Controls.Add(this.num_new_seg_start);
            this.panel_new_seg.Controls.Add(this.lbl_seg_new_end);
            this.panel_new_seg.Controls.Add(this.num_new_seg_end);
            this.panel_new_seg.Controls.Add(this.lbl_seg_new_length);
            this.panel_new_seg.Controls.Add(this.num_new_seg_length);
            this.panel_new_seg.Controls.Add(this.lbl_seg_new_seg);
            this.panel_new_seg.Controls.Add(this.num_new_seg_seg);
            this.panel_new_seg.Controls.Add(this.check_new_seg_draw);
            this.panel_new_seg.Controls.Add(this.btn_new_seg_ok);
            this.panel_new_seg.Controls.Add(this.btn_new_seg_cancel);
            this.panel_new_seg.Expanded = true;
            this.panel_new_seg.HeaderHeight = 20;
            this.panel_new_seg.HeaderText = "Neues Segment";
            this.panel_new_seg.HomeLocation = new System.Drawing.Point(400, 120);
            this.panel_new_seg.Location = new System.Drawing.Point(400, 120);
            this.panel_new_seg.ManageControls = false;
            this.panel_new_seg.MinSize = new System.Drawing.Size(50, 20);
            this.panel_new_seg.Moveable = false;
            this.panel_new_seg.Name = "panel_new_seg";
            this.panel_new_seg.Size = new System.Drawing.Size(200, 218);
            this.panel_new_seg.Moveable = true;
            this.panel_new_seg.Visible = false;
            // 
            // lbl_border1_no
            // 
            this.lbl_border1_no.AutoSize = true;
            this.lbl_border1_no.Location = new System.Drawing.Point(6, 6);
            this.lbl_border1_no.Name = "lbl_border1_no";
            this.lbl_border1_no.Text = "";
            // 
            // lbl_border1_len
            // 
            this.lbl_border1_len.AutoSize = true;
            this.lbl_border1_len.Location = new System.Drawing.Point(6, 22);
            this.lbl_border1_len.Name = "lbl_border1_len";
            this.lbl_border1_len.Text = "";
            // 
            // lbl_border2_no
            // 
            this.lbl_border2_no.AutoSize = true;
            this.lbl_border2_no.Location = new System.Drawing.Point(330, 6);
            this.lbl_border2_no.Name = "lbl_border2_no";
            this.lbl_border2_no.Text = "";
            // 
            // lbl_border2_len
            // 
            this.lbl_border2_len.AutoSize = true;
            this.lbl_border2_len.Location = new System.Drawing.Point(330, 22);
            this.lbl_border2_len.Name = "lbl_border2_len";
            this.lbl_border2_len.Text = "";
            // 
            // num_start_seg1
            // 
            this.num_start_seg1.Location = new System.Drawing.Point(6, 42);
            this.num_start_seg1.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_start_seg1.Minimum = new decimal(new int[] {16777215, 0, 0, -2147483648});
            this.num_start_seg1.Name = "num_start_seg1";
            this.num_start_seg1.Size = new System.Drawing.Size(85, 20);
            this.num_start_seg1.ValueChanged += new System.EventHandler(this.num_seg_ValueChanged);
            this.num_start_seg1.Leave += new System.EventHandler(this.num_seg_Leave);
            this.num_start_seg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_start_end_KeyDown);
            // 
            // num_end_seg1
            // 
            this.num_end_seg1.Location = new System.Drawing.Point(96, 42);
            this.num_end_seg1.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_end_seg1.Minimum = new decimal(new int[] {16777215, 0, 0, -2147483648});
            this.num_end_seg1.Name = "num_end_seg1";
            this.num_end_seg1.Size = new System.Drawing.Size(85, 20);
            this.num_end_seg1.ValueChanged += new System.EventHandler(this.num_seg_ValueChanged);
            this.num_end_seg1.Leave += new System.EventHandler(this.num_seg_Leave);
            this.num_end_seg1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_start_end_KeyDown);
            // 
            // num_gap_seg12
            // 
            this.num_gap_seg12.Location = new System.Drawing.Point(210, 42);
            this.num_gap_seg12.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_gap_seg12.Minimum = new decimal(new int[] {16777215, 0, 0, -2147483648});
            this.num_gap_seg12.Name = "num_gap_seg12";
            this.num_gap_seg12.Size = new System.Drawing.Size(85, 20);
            this.num_gap_seg12.ValueChanged += new System.EventHandler(this.num_seg_ValueChanged);
            this.num_gap_seg12.Leave += new System.EventHandler(this.num_seg_Leave);
            this.num_gap_seg12.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_start_end_KeyDown);
            // 
            // num_start_seg2
            // 
            this.num_start_seg2.Location = new System.Drawing.Point(300, 42);
            this.num_start_seg2.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_start_seg2.Minimum = new decimal(new int[] {16777215, 0, 0, -2147483648});
            this.num_start_seg2.Name = "num_start_seg2";
            this.num_start_seg2.Size = new System.Drawing.Size(85, 20);
            this.num_start_seg2.ValueChanged += new System.EventHandler(this.num_seg_ValueChanged);
            this.num_start_seg2.Leave += new System.EventHandler(this.num_seg_Leave);
            this.num_start_seg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_start_end_KeyDown);
            // 
            // num_end_seg2
            // 
            this.num_end_seg2.Location = new System.Drawing.Point(390, 42);
            this.num_end_seg2.Maximum = new decimal(new int[] {16777215, 0, 0, 0});
            this.num_end_seg2.Minimum = new decimal(new int[] {16777215, 0, 0, -2147483648});
            this.num_end_seg2.Name = "num_end_seg2";
            this.num_end_seg2.Size = new System.Drawing.Size(85, 20);
            this.num_end_seg2.ValueChanged += new System.EventHandler(this.num_seg_ValueChanged);
            this.num_end_seg2.Leave += new System.EventHandler(this.num_seg_Leave);
            this.num_end_seg2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_start_end_KeyDown);
            this.num_start_seg1.Enabled = false;
            this.num_end_seg2.Enabled = false;
            // 
            // check_lock_seg1
            // 
            this.check_lock_seg1.Appearance = System.Windows.Forms.Appearance.Button;
            this.check_lock_seg1.Image = global::rentaLin.Properties.Resources.Unlock_icon_14;
            this.check_lock_seg1.Location = new System.Drawing.Point(96, 66);
            this.check_lock_seg1.Name = "check_lock_seg1";
            this.check_lock_seg1.Size = new System.Drawing.Size(24, 22);
            this.check_lock_seg1.Tag = this.num_end_seg1;
            this.check_lock_seg1.UseVisualStyleBackColor = true;
            this.check_lock_seg1.CheckedChanged += new System.EventHandler(this.check_lock_seg_CheckedChanged);
            // 
            // check_lock_seg12
            // 
            this.check_lock_seg12.Appearance = System.Windows.Forms.Appearance.Button;
            this.check_lock_seg12.Image = global::rentaLin.Properties.Resources.Unlock_icon_14;
            this.check_lock_seg12.Location = new System.Drawing.Point(210, 66);
            this.check_lock_seg12.Name = "check_lock_seg12";
            this.check_lock_seg12.Size = new System.Drawing.Size(24, 22);
            this.check_lock_seg12.Tag = this.num_gap_seg12;
            this.check_lock_seg12.UseVisualStyleBackColor = true;
            this.check_lock_seg12.CheckedChanged += new System.EventHandler(this.check_lock_seg_CheckedChanged);
            // 
            // check_lock_seg2
            // 
            this.check_lock_seg2.Appearance = System.Windows.Forms.Appearance.Button;
            this.check_lock_seg2.Image = global::rentaLin.Properties.Resources.Unlock_icon_14;
            this.check_lock_seg2.Location = new System.Drawing.Point(300, 66);
            this.check_lock_seg2.Name = "check_lock_seg2";
            this.check_lock_seg2.Size = new System.Drawing.Size(24, 22);
            this.check_lock_seg2.Tag = this.num_start_seg2;
            this.check_lock_seg2.UseVisualStyleBackColor = true;
            this.check_lock_seg2.CheckedChanged += new System.EventHandler(this.check_lock_seg_CheckedChanged);
            // 
            // track_border
            // 
            this.track_border.Location = new System.Drawing.Point(6, 92);
            this.track_border.Name = "track_border";
            this.track_border.Size = new System.Drawing.Size(470, 45);
            this.track_border.TickStyle = System.Windows.Forms.TickStyle.None;
            this.track_border.Scroll += new System.EventHandler(this.track_border_Scroll);
            // 
            // btn_move_border
            // 
            this.btn_move_border.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_move_border.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_move_border.Location = new System.Drawing.Point(380, 130);
            this.btn_move_border.Name = "btn_move_border";
            this.btn_move_border.Size = new System.Drawing.Size(45, 30);
            this.btn_move_border.Text = "";
            this.btn_move_border.UseVisualStyleBackColor = true;
            this.btn_move_border.Click += new System.EventHandler(this.btn_move_border_Click);
            // 
            // btn_move_border_cancel
            // 
            this.btn_move_border_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_move_border_cancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_move_border_cancel.Location = new System.Drawing.Point(430, 130);
            this.btn_move_border_cancel.Name = "btn_move_border_cancel";
            this.btn_move_border_cancel.Size = new System.Drawing.Size(45, 30);
            this.btn_move_border_cancel.Text = "";
            this.btn_move_border_cancel.UseVisualStyleBackColor = true;
            this.btn_move_border_cancel.Click += new System.EventHandler(this.btn_move_border_cancel_Click);
            // 
            // panel_segment_border
            // 
            this.panel_segment_border.Controls.Add(this.lbl_border1_no);
            this.panel_segment_border.Controls.Add(this.lbl_border1_len);
            this.panel_segment_border.Controls.Add(this.lbl_border2_no);
            this.panel_segment_border.Controls.Add(this.lbl_border2_len);
            this.panel_segment_border.Controls.Add(this.num_start_seg1);
            this.panel_segment_border.Controls.Add(this.num_end_seg1);
            this.panel_segment_border.Controls.Add(this.num_gap_seg12);
            this.panel_segment_border.Controls.Add(this.num_start_seg2);
            this.panel_segment_border.Controls.Add(this.num_end_seg2);
            this.panel_segment_border.Controls.Add(this.check_lock_seg1);
            this.panel_segment_border.Controls.Add(this.check_lock_seg12);
            this.panel_segment_border.Controls.Add(this.check_lock_seg2);
            this.panel_segment_border.Controls.Add(this.track_border);
            this.panel_segment_border.Controls.Add(this.btn_move_border);
            this.panel_segment_border.Controls.Add(this.btn_move_border_cancel);
            this.panel_segment_border.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_segment_border.Location = new System.Drawing.Point(300, 200);
            this.panel_segment_border.Name = "panel_segment_border";
            this.panel_segment_border.Size = new System.Drawing.Size(484, 166);
            this.panel_segment_border.Visible = false;
            this.panel_segment_border.VisibleChanged += new System.EventHandler(this.panel_segment_border_VisibleChanged);
            // 
            // panel_plant_main
            // 
            this.panel_plant_main.Controls.Add(this.panel_block);
            this.panel_plant_main.Controls.Add(this.panel_indizes);
            this.panel_plant_main.Controls.Add(this.panel_new_seg);
            this.panel_plant_main.Controls.Add(this.txt_search_seg_id);
            this.panel_plant_main.Controls.Add(this.txt_search_seg);
            this.panel_plant_main.Controls.Add(this.txt_search_pos);
            this.panel_plant_main.Controls.Add(this.panel_cmp);
            this.panel_plant_main.Controls.Add(this.grid_segments);
            this.panel_plant_main.Controls.Add(this.panel_plant_right);
            this.panel_plant_main.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_plant_main.Name = "panel_plant_main";
            this.panel_plant_main.Size = new System.Drawing.Size(1256, 460);
            // 
            // tab_plant
            // 
            this.tab_plant.Controls.Add(this.panel_plant_main);
            this.tab_plant.Name = "tab_plant";
            this.tab_plant.Text = "Anlage (F5)";
            this.tab_plant.UseVisualStyleBackColor = true;
            // 
            // ton_connection
            // 
            this.ton_connection.Interval = 500;
            this.ton_connection.Tick += new System.EventHandler(this.ton_connection_Tick);
            // 
            // ton_crc
            // 
            this.ton_crc.Interval = 1000;
            this.ton_crc.Tick += new System.EventHandler(this.ton_crc_Tick);
            // 
            // ton_debug
            // 
            this.ton_debug.Interval = 100;
            this.ton_debug.Tick += new System.EventHandler(this.ton_debug_Tick);
            // 
            // FormTabellen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1280, 800);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.splitter_log);
            this.Controls.Add(this.panel_txt_log);
            this.Controls.Add(this.panel_tools);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormTabellen";
            this.Text = "iDM-TelsaLix";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Activated += new System.EventHandler(this.FormTabellen_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormTabellen_FormClosing);
            this.Shown += new System.EventHandler(this.FormTabellen_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormTabellen_KeyDown);
            this.panel_segment_border.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.track_border)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_end_seg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_seg2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_gap_seg12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_end_seg1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_start_seg1)).EndInit();
            this.panel_new_seg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_seg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_length)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_end)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_start)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_new_seg_tcu)).EndInit();
            this.panel_block.ResumeLayout(false);
            this.panel_block_buttons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_block)).EndInit();
            this.panel_indizes.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_indizes)).EndInit();
            this.panel_fill.ResumeLayout(false);
            this.panel_segmente.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.num_tcu_last)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_tcu_first)).EndInit();
            this.panel_plant_right.ResumeLayout(false);
            this.panel_cmp_buttons.ResumeLayout(false);
            this.panel_cmp.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_segments_cmp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_segments)).EndInit();
            this.panel_plant_main.ResumeLayout(false);
            this.gb_fz_tables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_fcs_type)).EndInit();
            this.gb_tcu_tables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_fcs_tcu)).EndInit();
            this.gb_simple_tables.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_fcs_simple)).EndInit();
            this.gb_mcu_fcs.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid_crc_parameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.blockBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_project)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_fz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_tcu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.crc_rows_1_20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsCmpBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.segmentsBindingSource)).EndInit();
            this.tab_plant.ResumeLayout(false);
            this.tab_status.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel_txt_log.ResumeLayout(false);
            this.gb_act_type.ResumeLayout(false);
            this.gb_act_tcu.ResumeLayout(false);
            this.panel_tools.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem menu_project;
        private System.Windows.Forms.ToolStripMenuItem menu_new_project;
        private System.Windows.Forms.ToolStripMenuItem menu_open_project;
        private System.Windows.Forms.ToolStripMenuItem menu_last_opened;
        private System.Windows.Forms.ToolStripMenuItem menu_save_project;
        private System.Windows.Forms.ToolStripMenuItem menu_save_project_as;
        private System.Windows.Forms.ToolStripMenuItem menu_options_project;
        private System.Windows.Forms.ToolStripMenuItem menu_import;
        private System.Windows.Forms.ToolStripMenuItem menu_import_dkz;
        private System.Windows.Forms.ToolStripMenuItem menu_import_dxf;
        private System.Windows.Forms.ToolStripMenuItem menu_xls;
        private System.Windows.Forms.ToolStripMenuItem menu_layout_from_file;
        private System.Windows.Forms.ToolStripMenuItem menu_close;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem menu_segments;
        private System.Windows.Forms.ToolStripMenuItem menu_cut_segs;
        private System.Windows.Forms.ToolStripMenuItem menu_copy_segs;
        private System.Windows.Forms.ToolStripMenuItem menu_insert_segs;
        private System.Windows.Forms.ToolStripMenuItem menu_del_segs;
        private System.Windows.Forms.ToolStripMenuItem menu_undo;
        private System.Windows.Forms.ToolStripMenuItem menu_compare;
        private System.Windows.Forms.ToolStripMenuItem menu_segcmp_file;
        private System.Windows.Forms.ToolStripMenuItem menu_segcmp_mcu;
        private System.Windows.Forms.ToolStripMenuItem menu_show_map;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripMenuItem menu_mcu;
        private System.Windows.Forms.ToolStripMenuItem menu_connect;
        private System.Windows.Forms.ToolStripMenuItem menu_to_idm;
        private System.Windows.Forms.ToolStripMenuItem menu_from_idm;
        private System.Windows.Forms.ToolStripMenuItem menu_compare_segments;
        private System.Windows.Forms.ToolStripMenuItem menu_restart_mcu;
        private System.Windows.Forms.ToolStripMenuItem menu_restart_tcrt;
        private System.Windows.Forms.ToolStripMenuItem menu_prj_key;
        private System.Windows.Forms.ToolStripMenuItem menu_read_errors;
        private System.Windows.Forms.ToolStripMenuItem menu_debug;
        public System.Windows.Forms.ToolStripMenuItem menu_sps_simu;
        private System.Windows.Forms.ToolStripMenuItem menu_pn_diag;
        private System.Windows.Forms.ToolStripMenuItem menu_vehicle_inspect;
        private System.Windows.Forms.ToolStripMenuItem uDPDatenToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripMenuItem menu_view;
        private System.Windows.Forms.ToolStripMenuItem menu_show_null;
        private System.Windows.Forms.ToolStripMenuItem menu_show_pospt_nextprev;
        private System.Windows.Forms.ToolStripMenuItem menu_live;
        private System.Windows.Forms.ToolStripMenuItem menu_auto_select_table;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_select_table;
        private System.Windows.Forms.ToolStripMenuItem menu_font;
        private System.Windows.Forms.ToolStripMenuItem menu_font_grid;
        private System.Windows.Forms.ToolStripMenuItem menu_font_controls;
        private System.Windows.Forms.ToolStripMenuItem menu_font_default;
        private System.Windows.Forms.ToolStripMenuItem menu_language;
        private System.Windows.Forms.ToolStripMenuItem menu_en_gb;
        private System.Windows.Forms.ToolStripMenuItem menu_de_de;
        private System.Windows.Forms.ToolStripMenuItem menu_pl_pl;
        private System.Windows.Forms.ToolStripMenuItem menu_user;
        private System.Windows.Forms.ToolStripMenuItem menu_login;
        private System.Windows.Forms.ToolStripMenuItem menu_change_password;
        private System.Windows.Forms.ToolStripMenuItem menu_edit_users;
        private System.Windows.Forms.ToolStripMenuItem menu_rights;
        private System.Windows.Forms.ToolStripMenuItem menu_help;
        private System.Windows.Forms.ToolStripMenuItem menu_info;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ContextMenuStrip context_segments;
        private System.Windows.Forms.ToolStripMenuItem menu_goto;
        private System.Windows.Forms.ToolStripMenuItem menu_move_segment_border;
        private System.Windows.Forms.ToolStripMenuItem menu_segment_add;
        private System.Windows.Forms.ToolStripMenuItem menu_segments_goto_n1;
        private System.Windows.Forms.ToolStripMenuItem menu_segments_goto_n2;
        private System.Windows.Forms.ToolStripMenuItem menu_segments_goto_n3;
        private System.Windows.Forms.ToolStripMenuItem menu_segments_goto_p1;
        private System.Windows.Forms.ToolStripMenuItem menu_segments_goto_p2;
        private System.Windows.Forms.ToolStripMenuItem menu_segments_goto_p3;
        private System.Windows.Forms.ContextMenuStrip contextStartEnd;
        private System.Windows.Forms.ToolStripMenuItem menu_set_codestart;
        private System.Windows.Forms.ToolStripMenuItem menu_set_codeend;
        private System.Windows.Forms.ContextMenuStrip contextLaenge;
        private System.Windows.Forms.ToolStripMenuItem menuLaengeCalc;
        private System.Windows.Forms.ToolStripTextBox menuLaengeText;
        private System.Windows.Forms.ToolStripMenuItem menuLaengeFill;
        private System.Windows.Forms.ContextMenuStrip menu_up_down_single;
        private System.Windows.Forms.ToolStripMenuItem menu_down_single_table;
        private System.Windows.Forms.ToolStripMenuItem menu_up_single_table;
        private System.Windows.Forms.ContextMenuStrip context_log;
        private System.Windows.Forms.ToolStripMenuItem menu_clear_textbox;
        private System.Windows.Forms.Panel panel_tools;
        private System.Windows.Forms.Button btn_new_project;
        private System.Windows.Forms.Button btn_open_project;
        private System.Windows.Forms.Button btn_save_project;
        private System.Windows.Forms.Button btn_options_project;
        private System.Windows.Forms.Button btn_connect;
        private System.Windows.Forms.Button btn_to_idm;
        private System.Windows.Forms.Button btn_from_idm;
        private System.Windows.Forms.Button btn_compare_segs;
        private System.Windows.Forms.Button btn_show_map;
        private System.Windows.Forms.GroupBox gb_act_tcu;
        private System.Windows.Forms.GroupBox gb_act_type;
        private System.Windows.Forms.ComboBox cb_tcu_no;
        private System.Windows.Forms.ComboBox cb_fz_type;
        private System.Windows.Forms.StatusStrip statusStrip1;
        public System.Windows.Forms.ToolStripDropDownButton btn_ads_icon;
        public System.Windows.Forms.ToolStripStatusLabel lbl_ads;
        public System.Windows.Forms.ToolStripStatusLabel lbl_status;
        public System.Windows.Forms.ToolStripProgressBar pb_status;
        private System.Windows.Forms.ToolStripStatusLabel lbl_errorlist;
        private System.Windows.Forms.Panel panel_txt_log;
        public System.Windows.Forms.RichTextBox txt_log_main;
        private System.Windows.Forms.Splitter splitter_log;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_status;
        private System.Windows.Forms.TabPage tab_plant;
        public System.Windows.Forms.BindingSource segmentsBindingSource;
        private System.Windows.Forms.BindingSource segmentsCmpBindingSource;
        private System.Windows.Forms.BindingSource crc_rows_1_20;
        private System.Windows.Forms.BindingSource crc_rows_tcu;
        private System.Windows.Forms.BindingSource crc_rows_fz;
        private System.Windows.Forms.BindingSource crc_rows_project;
        private System.Windows.Forms.BindingSource blockBindingSource;
        private System.Windows.Forms.DataGridView grid_crc_parameter;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_crc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_scrc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_crc_mcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_scrc_mcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_crc_tcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_crc_parameter_scrc_tcu;
        private System.Windows.Forms.GroupBox gb_mcu_fcs;
        private System.Windows.Forms.DataGridView grid_fcs_simple;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_simple_tabindex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_simple_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_simple_mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_simple_crc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_simple_crc_mcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_simple_crc_tcu;
        private System.Windows.Forms.GroupBox gb_simple_tables;
        private System.Windows.Forms.DataGridView grid_fcs_tcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_tabindex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_crc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_crc_mcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_crc_tcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_scrc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_tcu_scrc_mcu;
        private System.Windows.Forms.GroupBox gb_tcu_tables;
        private System.Windows.Forms.DataGridView grid_fcs_type;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_tabindex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_mode;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_crc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_crc_mcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_crc_tcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_scrc_pc;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_scrc_mcu;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_fcs_type_scrc_tcu;
        private System.Windows.Forms.GroupBox gb_fz_tables;
        private System.Windows.Forms.Panel panel_plant_main;
        public System.Windows.Forms.DataGridView grid_segments;
        private System.Windows.Forms.DataGridViewTextBoxColumn fid;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftcu_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn fseg_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn fpos_pt;
        private System.Windows.Forms.DataGridViewTextBoxColumn fstart;
        private System.Windows.Forms.DataGridViewTextBoxColumn fend;
        private System.Windows.Forms.DataGridViewTextBoxColumn flaenge;
        private System.Windows.Forms.DataGridViewTextBoxColumn fa;
        private System.Windows.Forms.DataGridViewTextBoxColumn fi2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fi3;
        private System.Windows.Forms.DataGridViewTextBoxColumn fv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fv3;
        private System.Windows.Forms.DataGridViewTextBoxColumn fblock;
        private System.Windows.Forms.DataGridViewTextBoxColumn fflag;
        private System.Windows.Forms.DataGridViewTextBoxColumn fflag_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn fn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn fp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn fp2;
        private System.Windows.Forms.DataGridViewTextBoxColumn fp3;
        private System.Windows.Forms.DataGridViewTextBoxColumn ftext;
        private System.Windows.Forms.DataGridViewTextBoxColumn start_seg_no;
        private System.Windows.Forms.DataGridView grid_segments_cmp;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_ftcu_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fseg_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fpos_pt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fstart;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fend;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_flaenge;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fa;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fi2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fi3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fv1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fv2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fv3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fblock;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fflag;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fflag_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fp1;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fp2;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_fp3;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_ftext;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmp_start_seg_no;
        private System.Windows.Forms.Panel panel_cmp;
        private System.Windows.Forms.Panel panel_cmp_buttons;
        private System.Windows.Forms.Button btn_hide_compare;
        private System.Windows.Forms.Button btn_copy_cmp_value;
        private System.Windows.Forms.Button btn_copy_cmp_row;
        private System.Windows.Forms.TextBox txt_search_seg_id;
        private System.Windows.Forms.TextBox txt_search_seg;
        private System.Windows.Forms.TextBox txt_search_pos;
        private System.Windows.Forms.Panel panel_plant_right;
        private System.Windows.Forms.CheckBox check_leere_seg;
        private System.Windows.Forms.CheckBox check_act_tcu_only;
        private System.Windows.Forms.Label l_tcu;
        private System.Windows.Forms.NumericUpDown num_tcu_first;
        private System.Windows.Forms.NumericUpDown num_tcu_last;
        private System.Windows.Forms.Button btn_plant_test;
        private System.Windows.Forms.Label lbl_pospt;
        private System.Windows.Forms.Button btn_pospt_down;
        private System.Windows.Forms.Button btn_pospt_up;
        private System.Windows.Forms.Label lbl_seg_links;
        private System.Windows.Forms.Button btn_link_down;
        private System.Windows.Forms.Button btn_link_up;
        private System.Windows.Forms.Label lbl_start_end;
        private System.Windows.Forms.Button btn_startstop_down;
        private System.Windows.Forms.Button btn_startstop_up;
        private System.Windows.Forms.Label lbl_start_end_linked;
        private System.Windows.Forms.Button btn_startstop_down_linked;
        private System.Windows.Forms.Button btn_startstop_up_linked;
        private altadex.DropDownPanel panel_segmente;
        private System.Windows.Forms.Button btn_cut_segs;
        private System.Windows.Forms.Button btn_copy_segs;
        private System.Windows.Forms.Button btn_insert_segs;
        private System.Windows.Forms.Button btn_del_segs;
        private System.Windows.Forms.Button btn_undo;
        private System.Windows.Forms.Button btn_undo_segment;
        private altadex.DropDownPanel panel_fill;
        private System.Windows.Forms.DataGridView grid_indizes;
        private System.Windows.Forms.DataGridViewTextBoxColumn nr;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_value_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_value_hex;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_indizes_value_bin;
        private System.Windows.Forms.CheckBox check_index_edit;
        private System.Windows.Forms.Button btn_index_ok;
        private System.Windows.Forms.Button btn_index_cancel;
        private altadex.DropDownPanel panel_indizes;
        private System.Windows.Forms.DataGridView grid_block;
        private System.Windows.Forms.DataGridViewTextBoxColumn block_col_index;
        private System.Windows.Forms.DataGridViewTextBoxColumn block_col_dec;
        private System.Windows.Forms.DataGridViewTextBoxColumn block_col_description;
        private System.Windows.Forms.Panel panel_block_buttons;
        private System.Windows.Forms.Button btn_block_ok;
        private System.Windows.Forms.Button btn_block_cancel;
        private System.Windows.Forms.Panel panel_block;
        private System.Windows.Forms.Label lbl_seg_new_tcu;
        private System.Windows.Forms.NumericUpDown num_new_seg_tcu;
        private System.Windows.Forms.Label lbl_seg_new_start;
        private System.Windows.Forms.NumericUpDown num_new_seg_start;
        private System.Windows.Forms.Label lbl_seg_new_end;
        private System.Windows.Forms.NumericUpDown num_new_seg_end;
        private System.Windows.Forms.Label lbl_seg_new_length;
        private System.Windows.Forms.NumericUpDown num_new_seg_length;
        private System.Windows.Forms.Label lbl_seg_new_seg;
        private System.Windows.Forms.NumericUpDown num_new_seg_seg;
        private System.Windows.Forms.CheckBox check_new_seg_draw;
        private System.Windows.Forms.Button btn_new_seg_ok;
        private System.Windows.Forms.Button btn_new_seg_cancel;
        public altadex.DropDownPanel panel_new_seg;
        private System.Windows.Forms.Label lbl_border1_no;
        private System.Windows.Forms.Label lbl_border1_len;
        private System.Windows.Forms.Label lbl_border2_no;
        private System.Windows.Forms.Label lbl_border2_len;
        private System.Windows.Forms.NumericUpDown num_start_seg1;
        private System.Windows.Forms.NumericUpDown num_end_seg1;
        private System.Windows.Forms.NumericUpDown num_gap_seg12;
        private System.Windows.Forms.NumericUpDown num_start_seg2;
        private System.Windows.Forms.NumericUpDown num_end_seg2;
        private System.Windows.Forms.RadioButton check_lock_seg1;
        private System.Windows.Forms.RadioButton check_lock_seg12;
        private System.Windows.Forms.RadioButton check_lock_seg2;
        private System.Windows.Forms.TrackBar track_border;
        private System.Windows.Forms.Button btn_move_border;
        public System.Windows.Forms.Button btn_move_border_cancel;
        public System.Windows.Forms.Panel panel_segment_border;
        private System.Windows.Forms.Timer ton_connection;
        private System.Windows.Forms.Timer ton_crc;
        private System.Windows.Forms.Timer ton_debug;
        private System.Windows.Forms.ToolTip toolTips;
    }
}
