namespace altadex.Resources {
    internal partial class Captions {
        
        internal static string FormProject_lbl_percent {
            get {
                return ResourceManager.GetString("FormProject_lbl_percent", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_port {
            get {
                return ResourceManager.GetString("FormProject_lbl_port", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_port_wcf {
            get {
                return ResourceManager.GetString("FormProject_lbl_port_wcf", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_project_name {
            get {
                return ResourceManager.GetString("FormProject_lbl_project_name", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_screensaver {
            get {
                return ResourceManager.GetString("FormProject_lbl_screensaver", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sec1 {
            get {
                return ResourceManager.GetString("FormProject_lbl_sec1", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sec2 {
            get {
                return ResourceManager.GetString("FormProject_lbl_sec2", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_segments {
            get {
                return ResourceManager.GetString("FormProject_lbl_segments", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_service_port_acycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_service_port_acycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_service_port_zykl {
            get {
                return ResourceManager.GetString("FormProject_lbl_service_port_zykl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sps1_port_acycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_sps1_port_acycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sps1_port_cycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_sps1_port_cycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sps2_port_acycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_sps2_port_acycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sps2_port_cycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_sps2_port_cycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sps3_port_acycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_sps3_port_acycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_sps3_port_cycl {
            get {
                return ResourceManager.GetString("FormProject_lbl_sps3_port_cycl", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_status_len_up {
            get {
                return ResourceManager.GetString("FormProject_lbl_status_len_up", resourceCulture);
            }
        }
        
        internal static string FormProject_lbl_temp_warning {
            get {
                return ResourceManager.GetString("FormProject_lbl_temp_warning", resourceCulture);
            }
        }
        
        internal static string FormProject_length {
            get {
                return ResourceManager.GetString("FormProject_length", resourceCulture);
            }
        }
        
        internal static string FormProject_long {
            get {
                return ResourceManager.GetString("FormProject_long", resourceCulture);
            }
        }
        
        internal static string FormProject_mode {
            get {
                return ResourceManager.GetString("FormProject_mode", resourceCulture);
            }
        }
        
        internal static string FormProject_name {
            get {
                return ResourceManager.GetString("FormProject_name", resourceCulture);
            }
        }
        
        internal static string FormProject_rb_ads {
            get {
                return ResourceManager.GetString("FormProject_rb_ads", resourceCulture);
            }
        }
        
        internal static string FormProject_rb_ads_wcf {
            get {
                return ResourceManager.GetString("FormProject_rb_ads_wcf", resourceCulture);
            }
        }
        
        internal static string FormProject_ref_column {
            get {
                return ResourceManager.GetString("FormProject_ref_column", resourceCulture);
            }
        }
        
        internal static string FormProject_short {
            get {
                return ResourceManager.GetString("FormProject_short", resourceCulture);
            }
        }
        
        internal static string FormProject_show {
            get {
                return ResourceManager.GetString("FormProject_show", resourceCulture);
            }
        }
        
        internal static string FormProject_swap {
            get {
                return ResourceManager.GetString("FormProject_swap", resourceCulture);
            }
        }
        
        internal static string FormProject_systemtable {
            get {
                return ResourceManager.GetString("FormProject_systemtable", resourceCulture);
            }
        }
        
        internal static string FormProject_tab_id {
            get {
                return ResourceManager.GetString("FormProject_tab_id", resourceCulture);
            }
        }
        
        internal static string FormProject_tabConnection {
            get {
                return ResourceManager.GetString("FormProject_tabConnection", resourceCulture);
            }
        }
        
        internal static string FormProject_tabMcu {
            get {
                return ResourceManager.GetString("FormProject_tabMcu", resourceCulture);
            }
        }
        
        internal static string FormProject_tabProject {
            get {
                return ResourceManager.GetString("FormProject_tabProject", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes1 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes1", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes10 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes10", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes2 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes2", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes3 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes3", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes4 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes4", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes5 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes5", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes6 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes6", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes7 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes7", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes8 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes8", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_bytes9 {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_bytes9", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_count {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_count", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_mode {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_mode", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_name {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_name", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_ref {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_ref", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_show {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_show", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_swap {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_swap", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_systemtable {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_systemtable", resourceCulture);
            }
        }
        
        internal static string FormProject_ToolTip_grid_tab_id {
            get {
                return ResourceManager.GetString("FormProject_ToolTip_grid_tab_id", resourceCulture);
            }
        }
        
        internal static string FormRights_ {
            get {
                return ResourceManager.GetString("FormRights_", resourceCulture);
            }
        }
        
        internal static string FormRights_grid_rights_description {
            get {
                return ResourceManager.GetString("FormRights_grid_rights_description", resourceCulture);
            }
        }
        
        internal static string FormSequence_btn_add {
            get {
                return ResourceManager.GetString("FormSequence_btn_add", resourceCulture);
            }
        }
        
        internal static string FormSequence_btn_delete {
            get {
                return ResourceManager.GetString("FormSequence_btn_delete", resourceCulture);
            }
        }
        
        internal static string FormSequence_btn_load {
            get {
                return ResourceManager.GetString("FormSequence_btn_load", resourceCulture);
            }
        }
        
        internal static string FormSequence_btn_save {
            get {
                return ResourceManager.GetString("FormSequence_btn_save", resourceCulture);
            }
        }
        
        internal static string FormSequence_check_aot {
            get {
                return ResourceManager.GetString("FormSequence_check_aot", resourceCulture);
            }
        }
        
        internal static string FormSequence_chek_running {
            get {
                return ResourceManager.GetString("FormSequence_chek_running", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_a {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_a", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_b {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_b", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_c {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_c", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_cyclic {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_cyclic", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_d {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_d", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_fz_no {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_fz_no", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_job_id {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_job_id", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_loop {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_loop", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_next {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_next", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_send {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_send", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_text {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_text", resourceCulture);
            }
        }
        
        internal static string FormSequence_grid_sequence_wait {
            get {
                return ResourceManager.GetString("FormSequence_grid_sequence_wait", resourceCulture);
            }
        }
        
        internal static string FormSequence_grp_sequence_grid {
            get {
                return ResourceManager.GetString("FormSequence_grp_sequence_grid", resourceCulture);
            }
        }
        
        internal static string FormSPS_ {
            get {
                return ResourceManager.GetString("FormSPS_", resourceCulture);
            }
        }
        
        internal static string FormSPS_brp_cycl_cmds {
            get {
                return ResourceManager.GetString("FormSPS_brp_cycl_cmds", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_acycl_answer_data_save {
            get {
                return ResourceManager.GetString("FormSPS_btn_acycl_answer_data_save", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_acycl_answer_delete {
            get {
                return ResourceManager.GetString("FormSPS_btn_acycl_answer_delete", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_acycl_cmd_delete {
            get {
                return ResourceManager.GetString("FormSPS_btn_acycl_cmd_delete", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_acycl_load_data_cmd {
            get {
                return ResourceManager.GetString("FormSPS_btn_acycl_load_data_cmd", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_acycl_save_data_cmd {
            get {
                return ResourceManager.GetString("FormSPS_btn_acycl_save_data_cmd", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_add_acycl {
            get {
                return ResourceManager.GetString("FormSPS_btn_add_acycl", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_cycl_cmd_delete {
            get {
                return ResourceManager.GetString("FormSPS_btn_cycl_cmd_delete", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_cycl_cmd_new {
            get {
                return ResourceManager.GetString("FormSPS_btn_cycl_cmd_new", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_cycl_send {
            get {
                return ResourceManager.GetString("FormSPS_btn_cycl_send", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_error_log {
            get {
                return ResourceManager.GetString("FormSPS_btn_error_log", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_reg_hard {
            get {
                return ResourceManager.GetString("FormSPS_btn_reg_hard", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_reg_soft {
            get {
                return ResourceManager.GetString("FormSPS_btn_reg_soft", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_send_ac {
            get {
                return ResourceManager.GetString("FormSPS_btn_send_ac", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_target_get {
            get {
                return ResourceManager.GetString("FormSPS_btn_target_get", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_target_set {
            get {
                return ResourceManager.GetString("FormSPS_btn_target_set", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_target_set1 {
            get {
                return ResourceManager.GetString("FormSPS_btn_target_set1", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_target_set2 {
            get {
                return ResourceManager.GetString("FormSPS_btn_target_set2", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_type_get {
            get {
                return ResourceManager.GetString("FormSPS_btn_type_get", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_type_set {
            get {
                return ResourceManager.GetString("FormSPS_btn_type_set", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_unreg_hard {
            get {
                return ResourceManager.GetString("FormSPS_btn_unreg_hard", resourceCulture);
            }
        }
        
        internal static string FormSPS_btn_unreg_soft {
            get {
                return ResourceManager.GetString("FormSPS_btn_unreg_soft", resourceCulture);
            }
        }
        
        internal static string FormSPS_check_cycl_send {
            get {
                return ResourceManager.GetString("FormSPS_check_cycl_send", resourceCulture);
            }
        }
        
        internal static string FormSPS_check_target_index {
            get {
                return ResourceManager.GetString("FormSPS_check_target_index", resourceCulture);
            }
        }
        
        internal static string FormSPS_ferr {
            get {
                return ResourceManager.GetString("FormSPS_ferr", resourceCulture);
            }
        }
        
        internal static string FormSPS_fnr {
            get {
                return ResourceManager.GetString("FormSPS_fnr", resourceCulture);
            }
        }
        
        internal static string FormSPS_fstate {
            get {
                return ResourceManager.GetString("FormSPS_fstate", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_answers_fz_no {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_answers_fz_no", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_answers_getset {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_answers_getset", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_answers_idx {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_answers_idx", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_answers_job_id {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_answers_job_id", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_answers_len {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_answers_len", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_answers_tcu {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_answers_tcu", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_cmd_fzno {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_cmd_fzno", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_cmd_getset {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_cmd_getset", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_cmd_idx {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_cmd_idx", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_cmd_job_id {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_cmd_job_id", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_cmd_len {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_cmd_len", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_acycl_cmd_tcuno {
            get {
                return ResourceManager.GetString("FormSPS_grid_acycl_cmd_tcuno", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_cmds_tcus_cmd {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_cmds_tcus_cmd", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_cmds_tcus_nr {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_cmds_tcus_nr", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_fz_err {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_fz_err", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_fz_no {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_fz_no", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_fz_pos1 {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_fz_pos1", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_fz_pos2 {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_fz_pos2", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_fz_posPt {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_fz_posPt", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_tcu_err {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_tcu_err", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_tcu_no {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_tcu_no", resourceCulture);
            }
        }
        
        internal static string FormSPS_grid_cycl_status_tcu_status {
            get {
                return ResourceManager.GetString("FormSPS_grid_cycl_status_tcu_status", resourceCulture);
            }
        }
        
        internal static string FormSPS_grp_acycl_answers {
            get {
                return ResourceManager.GetString("FormSPS_grp_acycl_answers", resourceCulture);
            }
        }
        
        internal static string FormSPS_grp_acycl_cmds {
            get {
                return ResourceManager.GetString("FormSPS_grp_acycl_cmds", resourceCulture);
            }
        }
        
        internal static string FormSPS_grp_cycl_states {
            get {
                return ResourceManager.GetString("FormSPS_grp_cycl_states", resourceCulture);
            }
        }
        
        internal static string FormSPS_grp_register {
            get {
                return ResourceManager.GetString("FormSPS_grp_register", resourceCulture);
            }
        }
        
        internal static string FormSPS_grp_target_pos {
            get {
                return ResourceManager.GetString("FormSPS_grp_target_pos", resourceCulture);
            }
        }
        
        internal static string FormSPS_grp_veh_type {
            get {
                return ResourceManager.GetString("FormSPS_grp_veh_type", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_at_tcu {
            get {
                return ResourceManager.GetString("FormSPS_lbl_at_tcu", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_block {
            get {
                return ResourceManager.GetString("FormSPS_lbl_block", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_data_acycl_cmd {
            get {
                return ResourceManager.GetString("FormSPS_lbl_data_acycl_cmd", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_data_acycl_rcv {
            get {
                return ResourceManager.GetString("FormSPS_lbl_data_acycl_rcv", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_extcmd {
            get {
                return ResourceManager.GetString("FormSPS_lbl_extcmd", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_extstate {
            get {
                return ResourceManager.GetString("FormSPS_lbl_extstate", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_fz_commands {
            get {
                return ResourceManager.GetString("FormSPS_lbl_fz_commands", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_fz_state {
            get {
                return ResourceManager.GetString("FormSPS_lbl_fz_state", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_mcu_cmd {
            get {
                return ResourceManager.GetString("FormSPS_lbl_mcu_cmd", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_mcu_error {
            get {
                return ResourceManager.GetString("FormSPS_lbl_mcu_error", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_mcu_state {
            get {
                return ResourceManager.GetString("FormSPS_lbl_mcu_state", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_missing_in_ek1100 {
            get {
                return ResourceManager.GetString("FormSPS_lbl_missing_in_ek1100", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_missing_in_tcu {
            get {
                return ResourceManager.GetString("FormSPS_lbl_missing_in_tcu", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_missing_out_ek1100 {
            get {
                return ResourceManager.GetString("FormSPS_lbl_missing_out_ek1100", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_missing_out_tcu {
            get {
                return ResourceManager.GetString("FormSPS_lbl_missing_out_tcu", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_sfcs {
            get {
                return ResourceManager.GetString("FormSPS_lbl_sfcs", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_special_fz_no {
            get {
                return ResourceManager.GetString("FormSPS_lbl_special_fz_no", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_tcu_commands {
            get {
                return ResourceManager.GetString("FormSPS_lbl_tcu_commands", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_tcu_states {
            get {
                return ResourceManager.GetString("FormSPS_lbl_tcu_states", resourceCulture);
            }
        }
        
        internal static string FormSPS_lbl_veh_count {
            get {
                return ResourceManager.GetString("FormSPS_lbl_veh_count", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_acycl_send {
            get {
                return ResourceManager.GetString("FormSPS_menu_acycl_send", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_bits {
            get {
                return ResourceManager.GetString("FormSPS_menu_bits", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_close {
            get {
                return ResourceManager.GetString("FormSPS_menu_close", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_connect {
            get {
                return ResourceManager.GetString("FormSPS_menu_connect", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_cycl_send {
            get {
                return ResourceManager.GetString("FormSPS_menu_cycl_send", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_disconnect {
            get {
                return ResourceManager.GetString("FormSPS_menu_disconnect", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_idm_mcu {
            get {
                return ResourceManager.GetString("FormSPS_menu_idm_mcu", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_open {
            get {
                return ResourceManager.GetString("FormSPS_menu_open", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_save {
            get {
                return ResourceManager.GetString("FormSPS_menu_save", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_sequence {
            get {
                return ResourceManager.GetString("FormSPS_menu_sequence", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_simulation {
            get {
                return ResourceManager.GetString("FormSPS_menu_simulation", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_view {
            get {
                return ResourceManager.GetString("FormSPS_menu_view", resourceCulture);
            }
        }
        
        internal static string FormSPS_menu_view_hexa {
            get {
                return ResourceManager.GetString("FormSPS_menu_view_hexa", resourceCulture);
            }
        }
        
        internal static string FormSPS_tab_acyclic {
            get {
                return ResourceManager.GetString("FormSPS_tab_acyclic", resourceCulture);
            }
        }
        
        internal static string FormSPS_tab_cyclic {
            get {
                return ResourceManager.GetString("FormSPS_tab_cyclic", resourceCulture);
            }
        }
        
        internal static string FormSPS_tcu {
            get {
                return ResourceManager.GetString("FormSPS_tcu", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_ {
            get {
                return ResourceManager.GetString("FormSpyMain_", resourceCulture);
            }
        }
        
        internal static string FormSpyMain__lbl_cyclic_time {
            get {
                return ResourceManager.GetString("FormSpyMain__lbl_cyclic_time", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_append {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_append", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_copy {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_copy", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_cycle {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_cycle", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_delete {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_delete", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_instert {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_instert", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_load {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_load", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_new_row {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_new_row", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_new_tab {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_new_tab", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_btn_save {
            get {
                return ResourceManager.GetString("FormSpyMain_btn_save", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grid_data_hex {
            get {
                return ResourceManager.GetString("FormSpyMain_grid_data_hex", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grid_data_wert {
            get {
                return ResourceManager.GetString("FormSpyMain_grid_data_wert", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grid_types_count {
            get {
                return ResourceManager.GetString("FormSpyMain_grid_types_count", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grid_types_name {
            get {
                return ResourceManager.GetString("FormSpyMain_grid_types_name", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grid_types_typ {
            get {
                return ResourceManager.GetString("FormSpyMain_grid_types_typ", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grid_types_value {
            get {
                return ResourceManager.GetString("FormSpyMain_grid_types_value", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grp_icon {
            get {
                return ResourceManager.GetString("FormSpyMain_grp_icon", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_grp_veh_status_cmd {
            get {
                return ResourceManager.GetString("FormSpyMain_grp_veh_status_cmd", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_lbl_count_bytes {
            get {
                return ResourceManager.GetString("FormSpyMain_lbl_count_bytes", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_lbl_cyclic_time {
            get {
                return ResourceManager.GetString("FormSpyMain_lbl_cyclic_time", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_lbl_name {
            get {
                return ResourceManager.GetString("FormSpyMain_lbl_name", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_lbl_plc_no {
            get {
                return ResourceManager.GetString("FormSpyMain_lbl_plc_no", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_lbl_variable_name {
            get {
                return ResourceManager.GetString("FormSpyMain_lbl_variable_name", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_panel_data {
            get {
                return ResourceManager.GetString("FormSpyMain_panel_data", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_panel_header {
            get {
                return ResourceManager.GetString("FormSpyMain_panel_header", resourceCulture);
            }
        }
        
        internal static string FormSpyMain_tabPage {
            get {
                return ResourceManager.GetString("FormSpyMain_tabPage", resourceCulture);
            }
        }
        
        internal static string FormSWUpdate_btn_backup {
            get {
                return ResourceManager.GetString("FormSWUpdate_btn_backup", resourceCulture);
            }
        }
    }
}
