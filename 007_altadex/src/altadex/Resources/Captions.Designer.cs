namespace altadex.Resources {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal partial class Captions {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Captions() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("altadex.Resources.Captions", typeof(Captions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CReadWriteRequest {
            get {
                return ResourceManager.GetString("CReadWriteRequest", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_ {
            get {
                return ResourceManager.GetString("FormBenutzer_", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_BCODE {
            get {
                return ResourceManager.GetString("FormBenutzer_BCODE", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_BLEVEL {
            get {
                return ResourceManager.GetString("FormBenutzer_BLEVEL", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_BNAME {
            get {
                return ResourceManager.GetString("FormBenutzer_BNAME", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_btn_change {
            get {
                return ResourceManager.GetString("FormBenutzer_btn_change", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_btn_delete {
            get {
                return ResourceManager.GetString("FormBenutzer_btn_delete", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_btn_new {
            get {
                return ResourceManager.GetString("FormBenutzer_btn_new", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_btn_rights {
            get {
                return ResourceManager.GetString("FormBenutzer_btn_rights", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_btnOK {
            get {
                return ResourceManager.GetString("FormBenutzer_btnOK", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_lbl_lvl {
            get {
                return ResourceManager.GetString("FormBenutzer_lbl_lvl", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_lbl_new_pw {
            get {
                return ResourceManager.GetString("FormBenutzer_lbl_new_pw", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_lbl_repeat_pw {
            get {
                return ResourceManager.GetString("FormBenutzer_lbl_repeat_pw", resourceCulture);
            }
        }
        
        internal static string FormBenutzer_lbl_username {
            get {
                return ResourceManager.GetString("FormBenutzer_lbl_username", resourceCulture);
            }
        }
        
        internal static string FormBits_ {
            get {
                return ResourceManager.GetString("FormBits_", resourceCulture);
            }
        }
        
        internal static string FormBits_grid_otherflags_lang {
            get {
                return ResourceManager.GetString("FormBits_grid_otherflags_lang", resourceCulture);
            }
        }
        
        internal static string FormBits_lbl_type {
            get {
                return ResourceManager.GetString("FormBits_lbl_type", resourceCulture);
            }
        }
        
        internal static string FormChangePW_ {
            get {
                return ResourceManager.GetString("FormChangePW_", resourceCulture);
            }
        }
        
        internal static string FormChangePW_alternative_header {
            get {
                return ResourceManager.GetString("FormChangePW_alternative_header", resourceCulture);
            }
        }
        
        internal static string FormChangePW_lbl_new_pw {
            get {
                return ResourceManager.GetString("FormChangePW_lbl_new_pw", resourceCulture);
            }
        }
        
        internal static string FormChangePW_lbl_old_pw {
            get {
                return ResourceManager.GetString("FormChangePW_lbl_old_pw", resourceCulture);
            }
        }
        
        internal static string FormChangePW_lbl_repeat_pw {
            get {
                return ResourceManager.GetString("FormChangePW_lbl_repeat_pw", resourceCulture);
            }
        }
        
        internal static string FormChangePW_lbl_user {
            get {
                return ResourceManager.GetString("FormChangePW_lbl_user", resourceCulture);
            }
        }
        
        internal static string FormConfigData_ {
            get {
                return ResourceManager.GetString("FormConfigData_", resourceCulture);
            }
        }
        
        internal static string FormConfigData_datablock {
            get {
                return ResourceManager.GetString("FormConfigData_datablock", resourceCulture);
            }
        }
        
        internal static string FormConfigData_diagdata {
            get {
                return ResourceManager.GetString("FormConfigData_diagdata", resourceCulture);
            }
        }
        
        internal static string FormConfigData_grp_groups {
            get {
                return ResourceManager.GetString("FormConfigData_grp_groups", resourceCulture);
            }
        }
        
        internal static string FormConfigData_lbl_number_axis {
            get {
                return ResourceManager.GetString("FormConfigData_lbl_number_axis", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_addBlock {
            get {
                return ResourceManager.GetString("FormConfigData_menu_addBlock", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_addBlock2 {
            get {
                return ResourceManager.GetString("FormConfigData_menu_addBlock2", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_addGroup {
            get {
                return ResourceManager.GetString("FormConfigData_menu_addGroup", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_addGroup2 {
            get {
                return ResourceManager.GetString("FormConfigData_menu_addGroup2", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_addValue {
            get {
                return ResourceManager.GetString("FormConfigData_menu_addValue", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_addValue2 {
            get {
                return ResourceManager.GetString("FormConfigData_menu_addValue2", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_close {
            get {
                return ResourceManager.GetString("FormConfigData_menu_close", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_deleteNode {
            get {
                return ResourceManager.GetString("FormConfigData_menu_deleteNode", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_deleteNode2 {
            get {
                return ResourceManager.GetString("FormConfigData_menu_deleteNode2", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_mcu {
            get {
                return ResourceManager.GetString("FormConfigData_menu_mcu", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_new_project {
            get {
                return ResourceManager.GetString("FormConfigData_menu_new_project", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_open_project {
            get {
                return ResourceManager.GetString("FormConfigData_menu_open_project", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_options_project {
            get {
                return ResourceManager.GetString("FormConfigData_menu_options_project", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_project {
            get {
                return ResourceManager.GetString("FormConfigData_menu_project", resourceCulture);
            }
        }
        
        internal static string FormConfigData_menu_save_project_as {
            get {
                return ResourceManager.GetString("FormConfigData_menu_save_project_as", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_alarm {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_alarm", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_len {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_len", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_name {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_name", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_showmain {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_showmain", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_startbyte {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_startbyte", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_type {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_type", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_unit {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_unit", resourceCulture);
            }
        }
        
        internal static string FormConfigData_tgvConfig_warning {
            get {
                return ResourceManager.GetString("FormConfigData_tgvConfig_warning", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_backup {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_backup", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_break {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_break", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_clear_text {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_clear_text", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_configure_libraries {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_configure_libraries", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_exe_config {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_exe_config", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_get_time {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_get_time", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_mac_read {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_mac_read", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_mac_write {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_mac_write", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_ping_device {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_ping_device", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_read_network {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_read_network", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_save_files {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_save_files", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_send_stream {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_send_stream", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_sendcmd {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_sendcmd", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_set_time {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_set_time", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_stop_stream {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_stop_stream", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_sw_browse {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_sw_browse", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_btn_sw_update {
            get {
                return ResourceManager.GetString("FormCPUUpdate_btn_sw_update", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_check_reboot {
            get {
                return ResourceManager.GetString("FormCPUUpdate_check_reboot", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_check_update_libraries {
            get {
                return ResourceManager.GetString("FormCPUUpdate_check_update_libraries", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_drop_language {
            get {
                return ResourceManager.GetString("FormCPUUpdate_drop_language", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_groupBox3 {
            get {
                return ResourceManager.GetString("FormCPUUpdate_groupBox3", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_grp_mac {
            get {
                return ResourceManager.GetString("FormCPUUpdate_grp_mac", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_grp_read_files {
            get {
                return ResourceManager.GetString("FormCPUUpdate_grp_read_files", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_grp_time {
            get {
                return ResourceManager.GetString("FormCPUUpdate_grp_time", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_grp_updates {
            get {
                return ResourceManager.GetString("FormCPUUpdate_grp_updates", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_lbl_folder {
            get {
                return ResourceManager.GetString("FormCPUUpdate_lbl_folder", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_lbl_ip_service {
            get {
                return ResourceManager.GetString("FormCPUUpdate_lbl_ip_service", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_lbl_localtime {
            get {
                return ResourceManager.GetString("FormCPUUpdate_lbl_localtime", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_lbl_update_file {
            get {
                return ResourceManager.GetString("FormCPUUpdate_lbl_update_file", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_lbl_x6 {
            get {
                return ResourceManager.GetString("FormCPUUpdate_lbl_x6", resourceCulture);
            }
        }
        
        internal static string FormCPUUpdate_lbl_x7 {
            get {
                return ResourceManager.GetString("FormCPUUpdate_lbl_x7", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_btn_close {
            get {
                return ResourceManager.GetString("FormDxfImport_btn_close", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_btn_create_segs {
            get {
                return ResourceManager.GetString("FormDxfImport_btn_create_segs", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_btn_dxf_import {
            get {
                return ResourceManager.GetString("FormDxfImport_btn_dxf_import", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_btn_refresh {
            get {
                return ResourceManager.GetString("FormDxfImport_btn_refresh", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_btn_reverse {
            get {
                return ResourceManager.GetString("FormDxfImport_btn_reverse", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_check_empty_segs {
            get {
                return ResourceManager.GetString("FormDxfImport_check_empty_segs", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_check_fest {
            get {
                return ResourceManager.GetString("FormDxfImport_check_fest", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_check_show_segs {
            get {
                return ResourceManager.GetString("FormDxfImport_check_show_segs", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_gb_create_segments {
            get {
                return ResourceManager.GetString("FormDxfImport_gb_create_segments", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_grid_start_positions_no {
            get {
                return ResourceManager.GetString("FormDxfImport_grid_start_positions_no", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_grid_start_positions_start {
            get {
                return ResourceManager.GetString("FormDxfImport_grid_start_positions_start", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_grp_cuts {
            get {
                return ResourceManager.GetString("FormDxfImport_grp_cuts", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_grp_select_layers {
            get {
                return ResourceManager.GetString("FormDxfImport_grp_select_layers", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_lbl_devider_layer {
            get {
                return ResourceManager.GetString("FormDxfImport_lbl_devider_layer", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_lbl_filter {
            get {
                return ResourceManager.GetString("FormDxfImport_lbl_filter", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_lbl_layers {
            get {
                return ResourceManager.GetString("FormDxfImport_lbl_layers", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_lbl_start_layer {
            get {
                return ResourceManager.GetString("FormDxfImport_lbl_start_layer", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_lbl_tcu_layer {
            get {
                return ResourceManager.GetString("FormDxfImport_lbl_tcu_layer", resourceCulture);
            }
        }
        
        internal static string FormDxfImport_lbl_zoom {
            get {
                return ResourceManager.GetString("FormDxfImport_lbl_zoom", resourceCulture);
            }
        }
        
        internal static string FormENIP_ {
            get {
                return ResourceManager.GetString("FormENIP_", resourceCulture);
            }
        }
        
        internal static string FormENIP_btn_load {
            get {
                return ResourceManager.GetString("FormENIP_btn_load", resourceCulture);
            }
        }
        
        internal static string FormENIP_btn_save {
            get {
                return ResourceManager.GetString("FormENIP_btn_save", resourceCulture);
            }
        }
        
        internal static string FormENIP_lbl_current {
            get {
                return ResourceManager.GetString("FormENIP_lbl_current", resourceCulture);
            }
        }
        
        internal static string FormENIP_lbl_gateway {
            get {
                return ResourceManager.GetString("FormENIP_lbl_gateway", resourceCulture);
            }
        }
        
        internal static string FormENIP_lbl_ip {
            get {
                return ResourceManager.GetString("FormENIP_lbl_ip", resourceCulture);
            }
        }
        
        internal static string FormENIP_lbl_mask {
            get {
                return ResourceManager.GetString("FormENIP_lbl_mask", resourceCulture);
            }
        }
        
        internal static string FormENIP_lbl_new {
            get {
                return ResourceManager.GetString("FormENIP_lbl_new", resourceCulture);
            }
        }
        
        internal static string FormENIP_lbl_no_eip {
            get {
                return ResourceManager.GetString("FormENIP_lbl_no_eip", resourceCulture);
            }
        }
        
        internal static string FormFlags_check_own_window {
            get {
                return ResourceManager.GetString("FormFlags_check_own_window", resourceCulture);
            }
        }
        
        internal static string FormFlags_grid_flags_description {
            get {
                return ResourceManager.GetString("FormFlags_grid_flags_description", resourceCulture);
            }
        }
        
        internal static string FormFlags_grid_flags_flag {
            get {
                return ResourceManager.GetString("FormFlags_grid_flags_flag", resourceCulture);
            }
        }
        
        internal static string FormFlags_lbl_value {
            get {
                return ResourceManager.GetString("FormFlags_lbl_value", resourceCulture);
            }
        }
        
        internal static string FormFlags_tcu_cmd {
            get {
                return ResourceManager.GetString("FormFlags_tcu_cmd", resourceCulture);
            }
        }
        
        internal static string FormFlags_tcu_status {
            get {
                return ResourceManager.GetString("FormFlags_tcu_status", resourceCulture);
            }
        }
        
        internal static string FormFlags_vehicle_cmd {
            get {
                return ResourceManager.GetString("FormFlags_vehicle_cmd", resourceCulture);
            }
        }
        
        internal static string FormFlags_vehicle_status {
            get {
                return ResourceManager.GetString("FormFlags_vehicle_status", resourceCulture);
            }
        }
        
        internal static string FormImage_ {
            get {
                return ResourceManager.GetString("FormImage_", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_backup_license {
            get {
                return ResourceManager.GetString("FormImage_btn_backup_license", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_cancel {
            get {
                return ResourceManager.GetString("FormImage_btn_cancel", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_image_read {
            get {
                return ResourceManager.GetString("FormImage_btn_image_read", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_image_write {
            get {
                return ResourceManager.GetString("FormImage_btn_image_write", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_img_select {
            get {
                return ResourceManager.GetString("FormImage_btn_img_select", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_refresh_drives {
            get {
                return ResourceManager.GetString("FormImage_btn_refresh_drives", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_restore_license {
            get {
                return ResourceManager.GetString("FormImage_btn_restore_license", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_sw_update {
            get {
                return ResourceManager.GetString("FormImage_btn_sw_update", resourceCulture);
            }
        }
        
        internal static string FormImage_btn_wnr_select {
            get {
                return ResourceManager.GetString("FormImage_btn_wnr_select", resourceCulture);
            }
        }
        
        internal static string FormImage_c001 {
            get {
                return ResourceManager.GetString("FormImage_c001", resourceCulture);
            }
        }
        
        internal static string FormImage_c002 {
            get {
                return ResourceManager.GetString("FormImage_c002", resourceCulture);
            }
        }
        
        internal static string FormImage_c003 {
            get {
                return ResourceManager.GetString("FormImage_c003", resourceCulture);
            }
        }
        
        internal static string FormImage_grp_drive {
            get {
                return ResourceManager.GetString("FormImage_grp_drive", resourceCulture);
            }
        }
        
        internal static string FormImage_grp_license {
            get {
                return ResourceManager.GetString("FormImage_grp_license", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_drive {
            get {
                return ResourceManager.GetString("FormImage_lbl_drive", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_filter {
            get {
                return ResourceManager.GetString("FormImage_lbl_filter", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_image_file {
            get {
                return ResourceManager.GetString("FormImage_lbl_image_file", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_project {
            get {
                return ResourceManager.GetString("FormImage_lbl_project", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_root_dir {
            get {
                return ResourceManager.GetString("FormImage_lbl_root_dir", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_sn {
            get {
                return ResourceManager.GetString("FormImage_lbl_sn", resourceCulture);
            }
        }
        
        internal static string FormImage_lbl_wnr {
            get {
                return ResourceManager.GetString("FormImage_lbl_wnr", resourceCulture);
            }
        }
        
        internal static string FormLoginDlg_lbl_pw {
            get {
                return ResourceManager.GetString("FormLoginDlg_lbl_pw", resourceCulture);
            }
        }
        
        internal static string FormLoginDlg_lbl_user_name {
            get {
                return ResourceManager.GetString("FormLoginDlg_lbl_user_name", resourceCulture);
            }
        }
        
        internal static string FormMap_ {
            get {
                return ResourceManager.GetString("FormMap_", resourceCulture);
            }
        }
        
        internal static string FormMap_blockDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("FormMap_blockDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_connect {
            get {
                return ResourceManager.GetString("FormMap_btn_connect", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_edit_mode_start {
            get {
                return ResourceManager.GetString("FormMap_btn_edit_mode_start", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_edit_mode_stop {
            get {
                return ResourceManager.GetString("FormMap_btn_edit_mode_stop", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_exit {
            get {
                return ResourceManager.GetString("FormMap_btn_exit", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_fit {
            get {
                return ResourceManager.GetString("FormMap_btn_fit", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_index_cancel {
            get {
                return ResourceManager.GetString("FormMap_btn_index_cancel", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_index_ok {
            get {
                return ResourceManager.GetString("FormMap_btn_index_ok", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_live_start {
            get {
                return ResourceManager.GetString("FormMap_btn_live_start", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_live_stop {
            get {
                return ResourceManager.GetString("FormMap_btn_live_stop", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_minimize {
            get {
                return ResourceManager.GetString("FormMap_btn_minimize", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_next1 {
            get {
                return ResourceManager.GetString("FormMap_btn_next1", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_next2 {
            get {
                return ResourceManager.GetString("FormMap_btn_next2", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_next3 {
            get {
                return ResourceManager.GetString("FormMap_btn_next3", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_paint {
            get {
                return ResourceManager.GetString("FormMap_btn_paint", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_paint_cancel {
            get {
                return ResourceManager.GetString("FormMap_btn_paint_cancel", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_prev1 {
            get {
                return ResourceManager.GetString("FormMap_btn_prev1", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_prev2 {
            get {
                return ResourceManager.GetString("FormMap_btn_prev2", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_prev3 {
            get {
                return ResourceManager.GetString("FormMap_btn_prev3", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_refresh {
            get {
                return ResourceManager.GetString("FormMap_btn_refresh", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_reset_coupling {
            get {
                return ResourceManager.GetString("FormMap_btn_reset_coupling", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_show_main {
            get {
                return ResourceManager.GetString("FormMap_btn_show_main", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_simu_start {
            get {
                return ResourceManager.GetString("FormMap_btn_simu_start", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_simu_stopp {
            get {
                return ResourceManager.GetString("FormMap_btn_simu_stopp", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_start_coupling {
            get {
                return ResourceManager.GetString("FormMap_btn_start_coupling", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_virtin_deactivate {
            get {
                return ResourceManager.GetString("FormMap_btn_virtin_deactivate", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_virtin_start {
            get {
                return ResourceManager.GetString("FormMap_btn_virtin_start", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_virtin_stopp {
            get {
                return ResourceManager.GetString("FormMap_btn_virtin_stopp", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_zoom_in {
            get {
                return ResourceManager.GetString("FormMap_btn_zoom_in", resourceCulture);
            }
        }
        
        internal static string FormMap_btn_zoom_out {
            get {
                return ResourceManager.GetString("FormMap_btn_zoom_out", resourceCulture);
            }
        }
        
        internal static string FormMap_check_fcs {
            get {
                return ResourceManager.GetString("FormMap_check_fcs", resourceCulture);
            }
        }
        
        internal static string FormMap_check_gsdml_v1 {
            get {
                return ResourceManager.GetString("FormMap_check_gsdml_v1", resourceCulture);
            }
        }
        
        internal static string FormMap_check_index_edit {
            get {
                return ResourceManager.GetString("FormMap_check_index_edit", resourceCulture);
            }
        }
        
        internal static string FormMap_check_pp_seg_end {
            get {
                return ResourceManager.GetString("FormMap_check_pp_seg_end", resourceCulture);
            }
        }
        
        internal static string FormMap_check_pp_seg_len {
            get {
                return ResourceManager.GetString("FormMap_check_pp_seg_len", resourceCulture);
            }
        }
        
        internal static string FormMap_check_pp_seg_start {
            get {
                return ResourceManager.GetString("FormMap_check_pp_seg_start", resourceCulture);
            }
        }
        
        internal static string FormMap_checkBox1 {
            get {
                return ResourceManager.GetString("FormMap_checkBox1", resourceCulture);
            }
        }
        
        internal static string FormMap_cmd_a {
            get {
                return ResourceManager.GetString("FormMap_cmd_a", resourceCulture);
            }
        }
        
        internal static string FormMap_cmd_b {
            get {
                return ResourceManager.GetString("FormMap_cmd_b", resourceCulture);
            }
        }
        
        internal static string FormMap_cmd_c {
            get {
                return ResourceManager.GetString("FormMap_cmd_c", resourceCulture);
            }
        }
        
        internal static string FormMap_cmd_d {
            get {
                return ResourceManager.GetString("FormMap_cmd_d", resourceCulture);
            }
        }
        
        internal static string FormMap_distanceDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("FormMap_distanceDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string FormMap_endDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("FormMap_endDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string FormMap_ferr_no {
            get {
                return ResourceManager.GetString("FormMap_ferr_no", resourceCulture);
            }
        }
        
        internal static string FormMap_ffz_no {
            get {
                return ResourceManager.GetString("FormMap_ffz_no", resourceCulture);
            }
        }
        
        internal static string FormMap_flagDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("FormMap_flagDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string FormMap_flaghexDataGridViewTextBoxColumn {
            get {
                return ResourceManager.GetString("FormMap_flaghexDataGridViewTextBoxColumn", resourceCulture);
            }
        }
        
        internal static string FormMap_ftarget_pos {
            get {
                return ResourceManager.GetString("FormMap_ftarget_pos", resourceCulture);
            }
        }
        
        internal static string FormMap_ftype {
            get {
                return ResourceManager.GetString("FormMap_ftype", resourceCulture);
            }
        }
        
        internal static string FormMap_fz_no {
            get {
                return ResourceManager.GetString("FormMap_fz_no", resourceCulture);
            }
        }
        
        internal static string FormMap_grb_simu_options {
            get {
                return ResourceManager.GetString("FormMap_grb_simu_options", resourceCulture);
            }
        }
        
        internal static string FormMap_grb_virtin_options {
            get {
                return ResourceManager.GetString("FormMap_grb_virtin_options", resourceCulture);
            }
        }
    }
}
