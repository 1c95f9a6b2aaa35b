namespace altadex.Resources {
    internal partial class Captions {
        internal static string FormSWUpdate_btn_connect {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_connect", resourceCulture);
            }
        }
        internal static string FormSWUpdate_btn_license_backup {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_license_backup", resourceCulture);
            }
        }
        internal static string FormSWUpdate_btn_license_restore {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_license_restore", resourceCulture);
            }
        }
        internal static string FormSWUpdate_btn_restart_tcrt {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_restart_tcrt", resourceCulture);
            }
        }
        internal static string FormSWUpdate_btn_sw_browse {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_sw_browse", resourceCulture);
            }
        }
        internal static string FormSWUpdate_btn_sw_update {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_sw_update", resourceCulture);
            }
        }
        internal static string FormSWUpdate_btn_tc_restart {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_tc_restart", resourceCulture);
            }
        }
        internal static string FormSWUpdate_lbl_file_version {
            get {
                return ResourceManager.GetString("FormSWUpdate_lbl_file_version", resourceCulture);
            }
        }
        internal static string FormSWUpdate_lbl_ip_service {
            get {
                return ResourceManager.GetString("FormSWUpdate_lbl_ip_service", resourceCulture);
            }
        }
        internal static string FormSWUpdate_lbl_mcu_version {
            get {
                return ResourceManager.GetString("FormSWUpdate_lbl_mcu_version", resourceCulture);
            }
        }
        internal static string FormSWUpdate_lbl_update_file {
            get {
                return ResourceManager.GetString("FormSWUpdate_lbl_update_file", resourceCulture);
            }
        }
        internal static string FormTabellen_block_col_dec {
            get {
                return ResourceManager.GetString("FormTabellen_block_col_dec", resourceCulture);
            }
        }
        internal static string FormTabellen_block_col_index {
            get {
                return ResourceManager.GetString("FormTabellen_block_col_index", resourceCulture);
            }
        }
        internal static string FormTabellen_blockTab {
            get {
                return ResourceManager.GetString("FormTabellen_blockTab", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_block_cancel {
            get {
                return ResourceManager.GetString("FormTabellen_btn_block_cancel", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_block_ok {
            get {
                return ResourceManager.GetString("FormTabellen_btn_block_ok", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_compare_segs {
            get {
                return ResourceManager.GetString("FormTabellen_btn_compare_segs", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_connect {
            get {
                return ResourceManager.GetString("FormTabellen_btn_connect", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_copy_cmp_row {
            get {
                return ResourceManager.GetString("FormTabellen_btn_copy_cmp_row", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_copy_cmp_value {
            get {
                return ResourceManager.GetString("FormTabellen_btn_copy_cmp_value", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_copy_segs {
            get {
                return ResourceManager.GetString("FormTabellen_btn_copy_segs", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_cut_segs {
            get {
                return ResourceManager.GetString("FormTabellen_btn_cut_segs", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_del_segs {
            get {
                return ResourceManager.GetString("FormTabellen_btn_del_segs", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_down_single {
            get {
                return ResourceManager.GetString("FormTabellen_btn_down_single", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_from_idm {
            get {
                return ResourceManager.GetString("FormTabellen_btn_from_idm", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_hide_compare {
            get {
                return ResourceManager.GetString("FormTabellen_btn_hide_compare", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_index_cancel {
            get {
                return ResourceManager.GetString("FormTabellen_btn_index_cancel", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_index_fill {
            get {
                return ResourceManager.GetString("FormTabellen_btn_index_fill", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_index_ok {
            get {
                return ResourceManager.GetString("FormTabellen_btn_index_ok", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_insert_segs {
            get {
                return ResourceManager.GetString("FormTabellen_btn_insert_segs", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_link_down {
            get {
                return ResourceManager.GetString("FormTabellen_btn_link_down", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_link_up {
            get {
                return ResourceManager.GetString("FormTabellen_btn_link_up", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_mu_import {
            get {
                return ResourceManager.GetString("FormTabellen_btn_mu_import", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_new_project {
            get {
                return ResourceManager.GetString("FormTabellen_btn_new_project", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_open_project {
            get {
                return ResourceManager.GetString("FormTabellen_btn_open_project", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_plant_test {
            get {
                return ResourceManager.GetString("FormTabellen_btn_plant_test", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_pospt_down {
            get {
                return ResourceManager.GetString("FormTabellen_btn_pospt_down", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_pospt_up {
            get {
                return ResourceManager.GetString("FormTabellen_btn_pospt_up", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_project_options {
            get {
                return ResourceManager.GetString("FormTabellen_btn_project_options", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_save_project {
            get {
                return ResourceManager.GetString("FormTabellen_btn_save_project", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_share {
            get {
                return ResourceManager.GetString("FormTabellen_btn_share", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_startstop_down {
            get {
                return ResourceManager.GetString("FormTabellen_btn_startstop_down", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_startstop_down_linked {
            get {
                return ResourceManager.GetString("FormTabellen_btn_startstop_down_linked", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_startstop_up {
            get {
                return ResourceManager.GetString("FormTabellen_btn_startstop_up", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_startstop_up_linked {
            get {
                return ResourceManager.GetString("FormTabellen_btn_startstop_up_linked", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_text_fill {
            get {
                return ResourceManager.GetString("FormTabellen_btn_text_fill", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_to_idm {
            get {
                return ResourceManager.GetString("FormTabellen_btn_to_idm", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_undo {
            get {
                return ResourceManager.GetString("FormTabellen_btn_undo", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_undo_segment {
            get {
                return ResourceManager.GetString("FormTabellen_btn_undo_segment", resourceCulture);
            }
        }
        internal static string FormTabellen_btn_up_single {
            get {
                return ResourceManager.GetString("FormTabellen_btn_up_single", resourceCulture);
            }
        }
        internal static string FormTabellen_check_act_tcu_only {
            get {
                return ResourceManager.GetString("FormTabellen_check_act_tcu_only", resourceCulture);
            }
        }
        internal static string FormTabellen_check_block_edit {
            get {
                return ResourceManager.GetString("FormTabellen_check_block_edit", resourceCulture);
            }
        }
        internal static string FormTabellen_check_index_edit {
            get {
                return ResourceManager.GetString("FormTabellen_check_index_edit", resourceCulture);
            }
        }
        internal static string FormTabellen_check_leere_seg {
            get {
                return ResourceManager.GetString("FormTabellen_check_leere_seg", resourceCulture);
            }
        }
        internal static string FormTabellen_check_mcu_tab_show {
            get {
                return ResourceManager.GetString("FormTabellen_check_mcu_tab_show", resourceCulture);
            }
        }
        internal static string FormTabellen_check_show_bin {
            get {
                return ResourceManager.GetString("FormTabellen_check_show_bin", resourceCulture);
            }
        }
        internal static string FormTabellen_check_show_hex {
            get {
                return ResourceManager.GetString("FormTabellen_check_show_hex", resourceCulture);
            }
        }
        internal static string FormTabellen_check_veh_tab_show {
            get {
                return ResourceManager.GetString("FormTabellen_check_veh_tab_show", resourceCulture);
            }
        }
        internal static string FormTabellen_description {
            get {
                return ResourceManager.GetString("FormTabellen_description", resourceCulture);
            }
        }
        internal static string FormTabellen_fa {
            get {
                return ResourceManager.GetString("FormTabellen_fa", resourceCulture);
            }
        }
        internal static string FormTabellen_fblock {
            get {
                return ResourceManager.GetString("FormTabellen_fblock", resourceCulture);
            }
        }
        internal static string FormTabellen_fend {
            get {
                return ResourceManager.GetString("FormTabellen_fend", resourceCulture);
            }
        }
        internal static string FormTabellen_fflag {
            get {
                return ResourceManager.GetString("FormTabellen_fflag", resourceCulture);
            }
        }
        internal static string FormTabellen_fi2 {
            get {
                return ResourceManager.GetString("FormTabellen_fi2", resourceCulture);
            }
        }
        internal static string FormTabellen_fi3 {
            get {
                return ResourceManager.GetString("FormTabellen_fi3", resourceCulture);
            }
        }
        internal static string FormTabellen_flaenge {
            get {
                return ResourceManager.GetString("FormTabellen_flaenge", resourceCulture);
            }
        }
        internal static string FormTabellen_fn1 {
            get {
                return ResourceManager.GetString("FormTabellen_fn1", resourceCulture);
            }
        }
        internal static string FormTabellen_fn2 {
            get {
                return ResourceManager.GetString("FormTabellen_fn2", resourceCulture);
            }
        }
        internal static string FormTabellen_fn3 {
            get {
                return ResourceManager.GetString("FormTabellen_fn3", resourceCulture);
            }
        }
        internal static string FormTabellen_fp1 {
            get {
                return ResourceManager.GetString("FormTabellen_fp1", resourceCulture);
            }
        }
        internal static string FormTabellen_fp2 {
            get {
                return ResourceManager.GetString("FormTabellen_fp2", resourceCulture);
            }
        }
        internal static string FormTabellen_fp3 {
            get {
                return ResourceManager.GetString("FormTabellen_fp3", resourceCulture);
            }
        }
        internal static string FormTabellen_fpos_pt {
            get {
                return ResourceManager.GetString("FormTabellen_fpos_pt", resourceCulture);
            }
        }
        internal static string FormTabellen_fseg_no {
            get {
                return ResourceManager.GetString("FormTabellen_fseg_no", resourceCulture);
            }
        }
        internal static string FormTabellen_fstart {
            get {
                return ResourceManager.GetString("FormTabellen_fstart", resourceCulture);
            }
        }
        internal static string FormTabellen_ftcu_no {
            get {
                return ResourceManager.GetString("FormTabellen_ftcu_no", resourceCulture);
            }
        }
        internal static string FormTabellen_ftext {
            get {
                return ResourceManager.GetString("FormTabellen_ftext", resourceCulture);
            }
        }
        internal static string FormTabellen_fv1 {
            get {
                return ResourceManager.GetString("FormTabellen_fv1", resourceCulture);
            }
        }
        internal static string FormTabellen_fv2 {
            get {
                return ResourceManager.GetString("FormTabellen_fv2", resourceCulture);
            }
        }
        internal static string FormTabellen_fv3 {
            get {
                return ResourceManager.GetString("FormTabellen_fv3", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_act_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_gb_act_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_act_type {
            get {
                return ResourceManager.GetString("FormTabellen_gb_act_type", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_fill_num {
            get {
                return ResourceManager.GetString("FormTabellen_gb_fill_num", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_fill_texts {
            get {
                return ResourceManager.GetString("FormTabellen_gb_fill_texts", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_fz_tables {
            get {
                return ResourceManager.GetString("FormTabellen_gb_fz_tables", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_mcu_fcs {
            get {
                return ResourceManager.GetString("FormTabellen_gb_mcu_fcs", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_simple_tables {
            get {
                return ResourceManager.GetString("FormTabellen_gb_simple_tables", resourceCulture);
            }
        }
        internal static string FormTabellen_gb_tcu_tables {
            get {
                return ResourceManager.GetString("FormTabellen_gb_tcu_tables", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_cmp_mcu_value_dec {
            get {
                return ResourceManager.GetString("FormTabellen_grid_cmp_mcu_value_dec", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_cmp_mcu_value_hex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_cmp_mcu_value_hex", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_cmp_veh_value_dec {
            get {
                return ResourceManager.GetString("FormTabellen_grid_cmp_veh_value_dec", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_cmp_veh_value_hex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_cmp_veh_value_hex", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_1 {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_1", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_2 {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_2", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_crc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_crc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_crc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_crc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_crc_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_crc_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_scrc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_scrc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_scrc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_scrc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_crc_parameter_scrc_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_crc_parameter_scrc_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_simple_crc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_simple_crc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_simple_crc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_simple_crc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_simple_crc_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_simple_crc_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_simple_mode {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_simple_mode", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_simple_name {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_simple_name", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_simple_tabindex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_simple_tabindex", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_crc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_crc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_crc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_crc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_crc_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_crc_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_mode {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_mode", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_name {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_name", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_scrc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_scrc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_scrc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_scrc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_tcu_tabindex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_tcu_tabindex", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_crc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_crc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_crc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_crc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_crc_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_crc_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_mode {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_mode", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_name {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_name", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_scrc_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_scrc_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_scrc_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_scrc_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_scrc_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_scrc_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_fcs_type_tabindex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_fcs_type_tabindex", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_flags_description {
            get {
                return ResourceManager.GetString("FormTabellen_grid_flags_description", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_flags_flag {
            get {
                return ResourceManager.GetString("FormTabellen_grid_flags_flag", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_indizes_description {
            get {
                return ResourceManager.GetString("FormTabellen_grid_indizes_description", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_indizes_value_bin {
            get {
                return ResourceManager.GetString("FormTabellen_grid_indizes_value_bin", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_indizes_value_dec {
            get {
                return ResourceManager.GetString("FormTabellen_grid_indizes_value_dec", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_indizes_value_hex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_indizes_value_hex", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_pc_description {
            get {
                return ResourceManager.GetString("FormTabellen_grid_pc_description", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_pc_nr {
            get {
                return ResourceManager.GetString("FormTabellen_grid_pc_nr", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_pc_value_bin {
            get {
                return ResourceManager.GetString("FormTabellen_grid_pc_value_bin", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_pc_value_dec {
            get {
                return ResourceManager.GetString("FormTabellen_grid_pc_value_dec", resourceCulture);
            }
        }
        internal static string FormTabellen_grid_pc_value_hex {
            get {
                return ResourceManager.GetString("FormTabellen_grid_pc_value_hex", resourceCulture);
            }
        }
        internal static string FormTabellen_grp_mcu_tab {
            get {
                return ResourceManager.GetString("FormTabellen_grp_mcu_tab", resourceCulture);
            }
        }
        internal static string FormTabellen_grp_pc {
            get {
                return ResourceManager.GetString("FormTabellen_grp_pc", resourceCulture);
            }
        }
        internal static string FormTabellen_grp_switches {
            get {
                return ResourceManager.GetString("FormTabellen_grp_switches", resourceCulture);
            }
        }
        internal static string FormTabellen_grp_veh_tab {
            get {
                return ResourceManager.GetString("FormTabellen_grp_veh_tab", resourceCulture);
            }
        }
        internal static string FormTabellen_l_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_l_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_label14 {
            get {
                return ResourceManager.GetString("FormTabellen_label14", resourceCulture);
            }
        }
        internal static string FormTabellen_label9 {
            get {
                return ResourceManager.GetString("FormTabellen_label9", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_count {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_count", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_fzType {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_fzType", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_index {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_index", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_len {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_len", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_no {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_no", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_pospt {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_pospt", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_seg_links {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_seg_links", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_start_end {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_start_end", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_start_end_linked {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_start_end_linked", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_start_number {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_start_number", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_status_copy {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_status_copy", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_status_cut {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_status_cut", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_tcu {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_tcu", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_texts {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_texts", resourceCulture);
            }
        }
        internal static string FormTabellen_lbl_type_list {
            get {
                return ResourceManager.GetString("FormTabellen_lbl_type_list", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_add_row {
            get {
                return ResourceManager.GetString("FormTabellen_menu_add_row", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_auto_select_table {
            get {
                return ResourceManager.GetString("FormTabellen_menu_auto_select_table", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_change_password {
            get {
                return ResourceManager.GetString("FormTabellen_menu_change_password", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_clear_textbox {
            get {
                return ResourceManager.GetString("FormTabellen_menu_clear_textbox", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_close {
            get {
                return ResourceManager.GetString("FormTabellen_menu_close", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_compare {
            get {
                return ResourceManager.GetString("FormTabellen_menu_compare", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_compare_segments {
            get {
                return ResourceManager.GetString("FormTabellen_menu_compare_segments", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_connect {
            get {
                return ResourceManager.GetString("FormTabellen_menu_connect", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_down_single_table {
            get {
                return ResourceManager.GetString("FormTabellen_menu_down_single_table", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_edit_select_table {
            get {
                return ResourceManager.GetString("FormTabellen_menu_edit_select_table", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_edit_users {
            get {
                return ResourceManager.GetString("FormTabellen_menu_edit_users", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_extra {
            get {
                return ResourceManager.GetString("FormTabellen_menu_extra", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_font {
            get {
                return ResourceManager.GetString("FormTabellen_menu_font", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_font_controls {
            get {
                return ResourceManager.GetString("FormTabellen_menu_font_controls", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_font_default {
            get {
                return ResourceManager.GetString("FormTabellen_menu_font_default", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_font_grid {
            get {
                return ResourceManager.GetString("FormTabellen_menu_font_grid", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_from_idm {
            get {
                return ResourceManager.GetString("FormTabellen_menu_from_idm", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_goto {
            get {
                return ResourceManager.GetString("FormTabellen_menu_goto", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_help {
            get {
                return ResourceManager.GetString("FormTabellen_menu_help", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_help_group {
            get {
                return ResourceManager.GetString("FormTabellen_menu_help_group", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_import {
            get {
                return ResourceManager.GetString("FormTabellen_menu_import", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_import_dkz {
            get {
                return ResourceManager.GetString("FormTabellen_menu_import_dkz", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_import_dxf {
            get {
                return ResourceManager.GetString("FormTabellen_menu_import_dxf", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_info {
            get {
                return ResourceManager.GetString("FormTabellen_menu_info", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_language {
            get {
                return ResourceManager.GetString("FormTabellen_menu_language", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_layout_from_file {
            get {
                return ResourceManager.GetString("FormTabellen_menu_layout_from_file", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_login {
            get {
                return ResourceManager.GetString("FormTabellen_menu_login", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_mcu {
            get {
                return ResourceManager.GetString("FormTabellen_menu_mcu", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_move_segment_border {
            get {
                return ResourceManager.GetString("FormTabellen_menu_move_segment_border", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_new_project {
            get {
                return ResourceManager.GetString("FormTabellen_menu_new_project", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_open_project {
            get {
                return ResourceManager.GetString("FormTabellen_menu_open_project", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_options_project {
            get {
                return ResourceManager.GetString("FormTabellen_menu_options_project", resourceCulture);
            }
        }
        internal static string FormTabellen_menu_pn_diag {
            get {
                return ResourceManager.GetString("FormTabellen_menu_pn_diag", resourceCulture);
            }
        }
    }
}
