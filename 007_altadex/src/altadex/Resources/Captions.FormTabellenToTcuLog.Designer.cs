namespace altadex.Resources {
    
    
    internal partial class Captions {
        
        internal static string FormTabellen_menu_prj_key {
            get {
                return ResourceManager.GetString("FormTabellen_menu_prj_key", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_project {
            get {
                return ResourceManager.GetString("FormTabellen_menu_project", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_read_errors {
            get {
                return ResourceManager.GetString("FormTabellen_menu_read_errors", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_refresh {
            get {
                return ResourceManager.GetString("FormTabellen_menu_refresh", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_restart_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_menu_restart_mcu", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_restart_tcrt {
            get {
                return ResourceManager.GetString("FormTabellen_menu_restart_tcrt", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_rights {
            get {
                return ResourceManager.GetString("FormTabellen_menu_rights", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_save_project {
            get {
                return ResourceManager.GetString("FormTabellen_menu_save_project", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_save_project_as {
            get {
                return ResourceManager.GetString("FormTabellen_menu_save_project_as", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segcmp_file {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segcmp_file", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segcmp_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segcmp_mcu", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segment_add {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segment_add", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segment_border_move {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segment_border_move", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segment_new_successor {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segment_new_successor", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_end {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_end", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_goto_n1 {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_goto_n1", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_goto_n2 {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_goto_n2", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_goto_n3 {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_goto_n3", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_goto_p1 {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_goto_p1", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_goto_p2 {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_goto_p2", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_goto_p3 {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_goto_p3", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_new_successor {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_new_successor", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_segments_start {
            get {
                return ResourceManager.GetString("FormTabellen_menu_segments_start", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_set_codeend {
            get {
                return ResourceManager.GetString("FormTabellen_menu_set_codeend", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_set_codestart {
            get {
                return ResourceManager.GetString("FormTabellen_menu_set_codestart", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_show_bin {
            get {
                return ResourceManager.GetString("FormTabellen_menu_show_bin", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_show_dec {
            get {
                return ResourceManager.GetString("FormTabellen_menu_show_dec", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_show_hex {
            get {
                return ResourceManager.GetString("FormTabellen_menu_show_hex", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_show_map {
            get {
                return ResourceManager.GetString("FormTabellen_menu_show_map", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_show_null {
            get {
                return ResourceManager.GetString("FormTabellen_menu_show_null", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_show_pospt_nextprev {
            get {
                return ResourceManager.GetString("FormTabellen_menu_show_pospt_nextprev", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_sps_simu {
            get {
                return ResourceManager.GetString("FormTabellen_menu_sps_simu", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_to_idm {
            get {
                return ResourceManager.GetString("FormTabellen_menu_to_idm", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_up_single_table {
            get {
                return ResourceManager.GetString("FormTabellen_menu_up_single_table", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_user {
            get {
                return ResourceManager.GetString("FormTabellen_menu_user", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_view {
            get {
                return ResourceManager.GetString("FormTabellen_menu_view", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menu_xls {
            get {
                return ResourceManager.GetString("FormTabellen_menu_xls", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menuLaengeCalc {
            get {
                return ResourceManager.GetString("FormTabellen_menuLaengeCalc", resourceCulture);
            }
        }
        
        internal static string FormTabellen_menuLaengeFill {
            get {
                return ResourceManager.GetString("FormTabellen_menuLaengeFill", resourceCulture);
            }
        }
        
        internal static string FormTabellen_nr {
            get {
                return ResourceManager.GetString("FormTabellen_nr", resourceCulture);
            }
        }
        
        internal static string FormTabellen_panel_block {
            get {
                return ResourceManager.GetString("FormTabellen_panel_block", resourceCulture);
            }
        }
        
        internal static string FormTabellen_panel_fill {
            get {
                return ResourceManager.GetString("FormTabellen_panel_fill", resourceCulture);
            }
        }
        
        internal static string FormTabellen_panel_new_seg {
            get {
                return ResourceManager.GetString("FormTabellen_panel_new_seg", resourceCulture);
            }
        }
        
        internal static string FormTabellen_panel_segment_border {
            get {
                return ResourceManager.GetString("FormTabellen_panel_segment_border", resourceCulture);
            }
        }
        
        internal static string FormTabellen_panel_segmente {
            get {
                return ResourceManager.GetString("FormTabellen_panel_segmente", resourceCulture);
            }
        }
        
        internal static string FormTabellen_panel_tab_data {
            get {
                return ResourceManager.GetString("FormTabellen_panel_tab_data", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tab_plant {
            get {
                return ResourceManager.GetString("FormTabellen_tab_plant", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tab_status {
            get {
                return ResourceManager.GetString("FormTabellen_tab_status", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tablbl_bytes {
            get {
                return ResourceManager.GetString("FormTabellen_tablbl_bytes", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tablbl_count_indezes {
            get {
                return ResourceManager.GetString("FormTabellen_tablbl_count_indezes", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tablbl_fz_type {
            get {
                return ResourceManager.GetString("FormTabellen_tablbl_fz_type", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tablbl_index {
            get {
                return ResourceManager.GetString("FormTabellen_tablbl_index", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tablbl_len {
            get {
                return ResourceManager.GetString("FormTabellen_tablbl_len", resourceCulture);
            }
        }
        
        internal static string FormTabellen_tablbl_tcu_no {
            get {
                return ResourceManager.GetString("FormTabellen_tablbl_tcu_no", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fa {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fa", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fblock {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fblock", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fend {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fend", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fflag {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fflag", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fi2 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fi2", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fi3 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fi3", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_flaenge {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_flaenge", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fn1 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fn1", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fn2 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fn2", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fn3 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fn3", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fp1 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fp1", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fp2 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fp2", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fp3 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fp3", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fpos_pt {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fpos_pt", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fseg_no {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fseg_no", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fstart {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fstart", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_ftcu_no {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_ftcu_no", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_ftext {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_ftext", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fv1 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fv1", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fv2 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fv2", resourceCulture);
            }
        }
        
        internal static string FormTabellen_ToolTip_fv3 {
            get {
                return ResourceManager.GetString("FormTabellen_ToolTip_fv3", resourceCulture);
            }
        }
        
        internal static string FormTabellen_value_bin {
            get {
                return ResourceManager.GetString("FormTabellen_value_bin", resourceCulture);
            }
        }
        
        internal static string FormTabellen_value_hex {
            get {
                return ResourceManager.GetString("FormTabellen_value_hex", resourceCulture);
            }
        }
        
        internal static string FormUpdaterMain_drop_language {
            get {
                return ResourceManager.GetString("FormUpdaterMain_drop_language", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_ {
            get {
                return ResourceManager.GetString("FormUpdateScript_", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_btn_emptylist {
            get {
                return ResourceManager.GetString("FormUpdateScript_btn_emptylist", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_btn_load {
            get {
                return ResourceManager.GetString("FormUpdateScript_btn_load", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_btn_save {
            get {
                return ResourceManager.GetString("FormUpdateScript_btn_save", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_grid_script_action {
            get {
                return ResourceManager.GetString("FormUpdateScript_grid_script_action", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_grid_script_no {
            get {
                return ResourceManager.GetString("FormUpdateScript_grid_script_no", resourceCulture);
            }
        }
        
        internal static string FormUpdateScript_grid_script_parameter {
            get {
                return ResourceManager.GetString("FormUpdateScript_grid_script_parameter", resourceCulture);
            }
        }
        
        internal static string grid_cycl_cmd_fz_a {
            get {
                return ResourceManager.GetString("grid_cycl_cmd_fz_a", resourceCulture);
            }
        }
        
        internal static string grid_cycl_cmd_fz_b {
            get {
                return ResourceManager.GetString("grid_cycl_cmd_fz_b", resourceCulture);
            }
        }
        
        internal static string grid_cycl_cmd_fz_c {
            get {
                return ResourceManager.GetString("grid_cycl_cmd_fz_c", resourceCulture);
            }
        }
        
        internal static string grid_cycl_cmd_fz_d {
            get {
                return ResourceManager.GetString("grid_cycl_cmd_fz_d", resourceCulture);
            }
        }
        
        internal static string grid_cycl_cmds_tcus_cmd {
            get {
                return ResourceManager.GetString("grid_cycl_cmds_tcus_cmd", resourceCulture);
            }
        }
        
        internal static string grid_cycl_status_fz_a {
            get {
                return ResourceManager.GetString("grid_cycl_status_fz_a", resourceCulture);
            }
        }
        
        internal static string grid_cycl_status_fz_b {
            get {
                return ResourceManager.GetString("grid_cycl_status_fz_b", resourceCulture);
            }
        }
        
        internal static string grid_cycl_status_fz_c {
            get {
                return ResourceManager.GetString("grid_cycl_status_fz_c", resourceCulture);
            }
        }
        
        internal static string grid_cycl_status_fz_d {
            get {
                return ResourceManager.GetString("grid_cycl_status_fz_d", resourceCulture);
            }
        }
        
        internal static string grid_cycl_status_tcu_status {
            get {
                return ResourceManager.GetString("grid_cycl_status_tcu_status", resourceCulture);
            }
        }
        
        internal static string MCUCommand {
            get {
                return ResourceManager.GetString("MCUCommand", resourceCulture);
            }
        }
        
        internal static string MCUState {
            get {
                return ResourceManager.GetString("MCUState", resourceCulture);
            }
        }
        
        internal static string GalbeNix_area {
            get {
                return ResourceManager.GetString("GalbeNix_area", resourceCulture);
            }
        }
        
        internal static string GalbeNix_maximum {
            get {
                return ResourceManager.GetString("GalbeNix_maximum", resourceCulture);
            }
        }
        
        internal static string GalbeNix_middle {
            get {
                return ResourceManager.GetString("GalbeNix_middle", resourceCulture);
            }
        }
        
        internal static string GalbeNix_position {
            get {
                return ResourceManager.GetString("GalbeNix_position", resourceCulture);
            }
        }
        
        internal static string GalbeNix_position1 {
            get {
                return ResourceManager.GetString("GalbeNix_position1", resourceCulture);
            }
        }
        
        internal static string GalbeNix_position2 {
            get {
                return ResourceManager.GetString("GalbeNix_position2", resourceCulture);
            }
        }
        
        internal static string GalbeNix_position3 {
            get {
                return ResourceManager.GetString("GalbeNix_position3", resourceCulture);
            }
        }
        
        internal static string GalbeNix_position4 {
            get {
                return ResourceManager.GetString("GalbeNix_position4", resourceCulture);
            }
        }
        
        internal static string GalbeNix_position5 {
            get {
                return ResourceManager.GetString("GalbeNix_position5", resourceCulture);
            }
        }
        
        internal static string GalbeNix_time {
            get {
                return ResourceManager.GetString("GalbeNix_time", resourceCulture);
            }
        }
        
        internal static string SPS_Simu_progress {
            get {
                return ResourceManager.GetString("SPS_Simu_progress", resourceCulture);
            }
        }
        
        internal static string Stoerliste_ {
            get {
                return ResourceManager.GetString("Stoerliste_", resourceCulture);
            }
        }
        
        internal static string Stoerliste_arg1DataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_arg1DataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_arg2DataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_arg2DataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_btn_clear_table {
            get {
                return ResourceManager.GetString("Stoerliste_btn_clear_table", resourceCulture);
            }
        }
        
        internal static string Stoerliste_btn_del_filter {
            get {
                return ResourceManager.GetString("Stoerliste_btn_del_filter", resourceCulture);
            }
        }
        
        internal static string Stoerliste_btn_load {
            get {
                return ResourceManager.GetString("Stoerliste_btn_load", resourceCulture);
            }
        }
        
        internal static string Stoerliste_btn_read_all {
            get {
                return ResourceManager.GetString("Stoerliste_btn_read_all", resourceCulture);
            }
        }
        
        internal static string Stoerliste_btn_save {
            get {
                return ResourceManager.GetString("Stoerliste_btn_save", resourceCulture);
            }
        }
        
        internal static string Stoerliste_cidDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_cidDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_cmdDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_cmdDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_datetimeDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_datetimeDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_errorDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_errorDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_fzDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_fzDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_isErrorDataGridViewCheckBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_isErrorDataGridViewCheckBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_stateDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_stateDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_tcuDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_tcuDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string Stoerliste_textDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("Stoerliste_textDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string tabData_in {
            get {
                return ResourceManager.GetString("tabData_in", resourceCulture);
            }
        }
        
        internal static string tabData_out {
            get {
                return ResourceManager.GetString("tabData_out", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_options {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_options", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_reset {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_reset", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_set_tcu_values {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_set_tcu_values", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_setTime {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_setTime", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_share {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_share", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_sw_update_all {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_sw_update_all", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_sw_update_selected {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_sw_update_selected", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_btn_tcu_scan {
            get {
                return ResourceManager.GetString("TCUCfgMain_btn_tcu_scan", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_check_dhcp_server_start {
            get {
                return ResourceManager.GetString("TCUCfgMain_check_dhcp_server_start", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_col_actIp {
            get {
                return ResourceManager.GetString("TCUCfgMain_col_actIp", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_col_actMac {
            get {
                return ResourceManager.GetString("TCUCfgMain_col_actMac", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_col_actSn {
            get {
                return ResourceManager.GetString("TCUCfgMain_col_actSn", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_col_actTcu {
            get {
                return ResourceManager.GetString("TCUCfgMain_col_actTcu", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_einstellungenToolStripMenuItem {
            get {
                return ResourceManager.GetString("TCUCfgMain_einstellungenToolStripMenuItem", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_gb_new_tcu_values {
            get {
                return ResourceManager.GetString("TCUCfgMain_gb_new_tcu_values", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_gb_old_tcu_values {
            get {
                return ResourceManager.GetString("TCUCfgMain_gb_old_tcu_values", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_gb_tcu_list {
            get {
                return ResourceManager.GetString("TCUCfgMain_gb_tcu_list", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_grp_dhcp_server_start {
            get {
                return ResourceManager.GetString("TCUCfgMain_grp_dhcp_server_start", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_grp_sw_update {
            get {
                return ResourceManager.GetString("TCUCfgMain_grp_sw_update", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_grp_tcu_scan {
            get {
                return ResourceManager.GetString("TCUCfgMain_grp_tcu_scan", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_bgn {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_bgn", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_bv {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_bv", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_dhcp {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_dhcp", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_dns {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_dns", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_gw {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_gw", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_hostname {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_hostname", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_id {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_id", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_ip {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_ip", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_mac {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_mac", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_send {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_send", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_share {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_share", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_sn {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_sn", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_subnet {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_subnet", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_tcu_no {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_tcu_no", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_tcu_no_switch_act {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_tcu_no_switch_act", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_wnr {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_wnr", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_lbl_workgroup {
            get {
                return ResourceManager.GetString("TCUCfgMain_lbl_workgroup", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_about {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_about", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_add_tcu {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_add_tcu", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_del_tcu {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_del_tcu", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_hide_offline {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_hide_offline", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_info {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_info", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_language {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_language", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_load {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_load", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_options {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_options", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_save {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_save", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_menu_tcu_group {
            get {
                return ResourceManager.GetString("TCUCfgMain_menu_tcu_group", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_tab_http {
            get {
                return ResourceManager.GetString("TCUCfgMain_tab_http", resourceCulture);
            }
        }
        
        internal static string TCUCfgMain_tab_tcu_params {
            get {
                return ResourceManager.GetString("TCUCfgMain_tab_tcu_params", resourceCulture);
            }
        }
        
        internal static string TCUCommand {
            get {
                return ResourceManager.GetString("TCUCommand", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_activate {
            get {
                return ResourceManager.GetString("TCULogMain_btn_activate", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_add_query {
            get {
                return ResourceManager.GetString("TCULogMain_btn_add_query", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_add_query2 {
            get {
                return ResourceManager.GetString("TCULogMain_btn_add_query2", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_deactivate {
            get {
                return ResourceManager.GetString("TCULogMain_btn_deactivate", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_delete_filtrer {
            get {
                return ResourceManager.GetString("TCULogMain_btn_delete_filtrer", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_delete_filtrer2 {
            get {
                return ResourceManager.GetString("TCULogMain_btn_delete_filtrer2", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_filter_load_1 {
            get {
                return ResourceManager.GetString("TCULogMain_btn_filter_load_1", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_filter_load_2 {
            get {
                return ResourceManager.GetString("TCULogMain_btn_filter_load_2", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_filter_save_1 {
            get {
                return ResourceManager.GetString("TCULogMain_btn_filter_save_1", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_filter_save_2 {
            get {
                return ResourceManager.GetString("TCULogMain_btn_filter_save_2", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_load {
            get {
                return ResourceManager.GetString("TCULogMain_btn_load", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_log_file {
            get {
                return ResourceManager.GetString("TCULogMain_btn_log_file", resourceCulture);
            }
        }
        
        internal static string TCULogMain_btn_logs_clear {
            get {
                return ResourceManager.GetString("TCULogMain_btn_logs_clear", resourceCulture);
            }
        }
    }
}
