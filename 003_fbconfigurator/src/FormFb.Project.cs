/*
 * Drives the project side of the configurator form: it enables or hides controls by user rights
 * and link state, and it creates, opens, saves and autosaves password-protected zip projects.
 * Callers first disconnect both devices and call saveChanges, which asks whether to keep pending
 * edits. Then load_project or menu_new_project rebuild dSet and pars, and pars2texts pushes them
 * into the controls. On save, texts2pars pulls the controls back, and saveFb writes paramsFb.xml
 * plus one "<TableName>.xml" entry per table. loadTableFromZip reads entries by that same naming
 * rule. The shared flags hasProject, xmlfile, userLvl and the pars.changed* flags tie these paths
 * together, and set_tabs reads them when it decides which controls are enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using System.Management;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using dravivio;
using altadex;
using Ionic.BZip2;
using Ionic.Zip;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;

namespace fb_configurator
{
    public partial class FormFb : Form
    {
        /// <summary>
        /// Updates only the controls of the currently selected tab, so it must run again after a
        /// tab switch or a change of user level, connection or project. Each control is gated by
        /// rights.can(userLvl, level) at one of three levels (use, super_use, expert_use). Buttons
        /// that talk to a device also need hasProject and a connected FB, and write buttons further
        /// need actionRunning == 0.
        /// </summary>
        private void set_tabs()
        {
            // A DCS link may only be opened while the DCS object has no pending task (TASK_NO).
            bool mayWriteDcsDevice = (dcs.task == Dcs.Tasks.TASK_NO);
            bool isNotRunning = (actionRunning == 0);
            // Any energy mode other than the first entry locks the timing, brightness, contrast
            // and radio-power fields below.
            bool isEnergyModePreset = (cb_energyMode_preset.SelectedIndex != 0);

            // Reads the flag, then writes it back as exactly "22" or "0", so a missing value is
            // created and any other value is rewritten as "0"; the same read-then-normalize step
            // follows for extended_check.
            productionAllowed = ("22" == (string)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\fb_configurator", "extended", "0"));
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\fb_configurator", "extended", productionAllowed ? "22" : "0");
            extended_checkAllowed = ("22" == (string)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\fb_configurator", "extended_check", "0"));
            Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\fb_configurator", "extended_check", extended_checkAllowed ? "22" : "0");  
            
            
            if (tab_project == tabControl_form.SelectedTab)
            {
                check_project_autosave.Enabled = rights.can(userLvl, rights.expert_use);
                check_project_with_log.Enabled = rights.can(userLvl, rights.expert_use);
                text_project_loglines.Enabled = rights.can(userLvl, rights.expert_use);
                
                text_project_name.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_project_valvimex_order_number.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_project_complex_name.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_project_site_and_building.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_project_model_number_vehiclecontrol.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_project_uuid10.ReadOnly = !rights.can(userLvl, rights.expert_use);
                cb_project_language.Enabled = rights.can(userLvl, rights.super_use);
            }
            else if (tab_fbList == tabControl_form.SelectedTab)
            {
                rtb_fbList.ReadOnly = true;
                rtb_fbList.Enabled = rights.can(userLvl, rights.super_use);
                btn_fbList_export.Enabled = rights.can(userLvl, rights.use);
                btn_fbList_import.Enabled = rights.can(userLvl, rights.super_use);
                btn_fbList_print.Enabled = rights.can(userLvl, rights.use);
                btn_fbList_delete_rows.Enabled = rights.can(userLvl, rights.super_use);
            }
            else if (tab_dcsList == tabControl_form.SelectedTab)
            {
                rtb_dcsList.ReadOnly = true;
                rtb_dcsList.Enabled = rights.can(userLvl, rights.super_use);
                text_dcsList.Enabled = rights.can(userLvl, rights.super_use);
                btn_dcsList_export.Enabled = rights.can(userLvl, rights.use);
                btn_dcsList_import.Enabled = rights.can(userLvl, rights.super_use);
                // Reading the DCS list from the FB needs no idle check, unlike the write buttons,
                // which also require actionRunning == 0.
                btn_dcsList_from_fb.Enabled = hasProject && connStatusFb == FormFb.ConnStatus.CONNECTED && rights.can(userLvl, rights.expert_use);
                btn_dcsList_print.Enabled = rights.can(userLvl, rights.use);
                gb_dcsList_edit.Enabled = rights.can(userLvl, rights.super_use);
            }
            else if (tab_configuration == tabControl_form.SelectedTab)
            {
                check_configuration_fbId.Enabled = rights.can(userLvl, rights.super_use);
                btn_configuration_fbId_to_fb.Enabled = isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && hasProject && rights.can(userLvl, rights.expert_use);
                text_configuration_fbId_fb_number_preset.ReadOnly = !rights.can(userLvl, rights.use);

                ddp_configuration_vcom.Visible = false;
                ddp_configuration_bt.Visible = false;

                check_configuration_fb.Enabled = rights.can(userLvl, rights.super_use);
                btn_configuration_fb_to_fb.Enabled = isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && hasProject && rights.can(userLvl, rights.expert_use);
                btn_configuration_fb_from_fb.Enabled = hasProject && connStatusFb == FormFb.ConnStatus.CONNECTED && rights.can(userLvl, rights.expert_use);
                cb_displayLanguage_preset.Enabled = rights.can(userLvl, rights.use);
                text_displayOffTime_preset.ReadOnly = isEnergyModePreset || !rights.can(userLvl, rights.use);
                text_brightness_preset.ReadOnly = isEnergyModePreset || !rights.can(userLvl, rights.use);
                trackBar_brightness.Enabled = !isEnergyModePreset && rights.can(userLvl, rights.use);
                text_contrast_preset.ReadOnly = isEnergyModePreset || !rights.can(userLvl, rights.use);
                trackBar_contrast.Enabled = !isEnergyModePreset && rights.can(userLvl, rights.use);
                cb_diagnose_preset.Enabled = rights.can(userLvl, rights.super_use);
                cb_battery_preset.Enabled = rights.can(userLvl, rights.super_use);
                text_turnOffTime_preset.ReadOnly = isEnergyModePreset || !rights.can(userLvl, rights.use);
                cb_communication_preset.Enabled = rights.can(userLvl, rights.super_use);
                text_holdOnTime_preset.ReadOnly = !rights.can(userLvl, rights.use);
                text_holdOffTime_preset.ReadOnly = !rights.can(userLvl, rights.use);
                cb_transmissionPower_preset.Enabled = !isEnergyModePreset && rights.can(userLvl, rights.super_use);
                cb_receptionSensitivity_preset.Enabled = !isEnergyModePreset && rights.can(userLvl, rights.super_use);
                cb_energyMode_preset.Enabled = rights.can(userLvl, rights.super_use);
                text_searchTime_preset.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_searchInterval_preset.ReadOnly = !rights.can(userLvl, rights.super_use);
                text_timeout_preset.ReadOnly = isEnergyModePreset || !rights.can(userLvl, rights.super_use);
                text_autoDisconnect_preset.ReadOnly = isEnergyModePreset || !rights.can(userLvl, rights.super_use);

                check_configuration_dcsList.Enabled = rights.can(userLvl, rights.super_use);
                btn_configuration_dcsList_to_fb.Enabled = isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && hasProject && rights.can(userLvl, rights.expert_use);
                btn_configuration_dcsList_from_fb.Enabled = hasProject && connStatusFb == FormFb.ConnStatus.CONNECTED && rights.can(userLvl, rights.expert_use);

                rtb_dcsList_preset.ReadOnly = true;
                rtb_dcsList_found.ReadOnly = true;
            }
            else if (tab_service == tabControl_form.SelectedTab)
            {
                btn_service_bt_check.Enabled = isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && hasProject && rights.can(userLvl, rights.use);
                // The DCS port selector stays editable only while the DCS link is neither
                // connected nor being connected, so the port cannot change under an active link.
                cb_com_bt_check_dcs.Enabled = (FormFb.ConnStatus.CONNECTED != connStatusDcs) && (FormFb.ConnStatus.CONNECTING != connStatusDcs);
                // Connect/disconnect is blocked while either link is changing state, so a connect
                // and a disconnect cannot overlap.
                btn_connect_dcs.Enabled = mayWriteDcsDevice 
                                        && (FormFb.ConnStatus.CONNECTING != connStatusDcs) && (FormFb.ConnStatus.DISCONNECTING != connStatusDcs) 
                                        && (FormFb.ConnStatus.CONNECTING != connStatusFb) && (FormFb.ConnStatus.DISCONNECTING != connStatusFb) 
                                        && hasProject && rights.can(userLvl, rights.use);
                // The same button toggles: when the DCS is connected it shows the disconnect icon,
                // otherwise the connect icon.
                btn_connect_dcs.Image = (connStatusDcs == FormFb.ConnStatus.CONNECTED) ? Properties.Resources.not_connected_icon_24 : Properties.Resources.connect_icon_24;
                
                btn_service_fb_check.Enabled = isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && hasProject && rights.can(userLvl, rights.use);
                check_fb_check_configuration.Enabled = rights.can(userLvl, rights.use);

                check_fb_check_product.Enabled = rights.can(userLvl, rights.expert_use);
                // Without the production flag, the FB backup/restore options are hidden and
                // cleared. DCS backup/restore and the FB-check backup/restore are forced on and
                // locked, and the whole product-data section is hidden.
                if (!productionAllowed)
                {
                    check_bt_check_fb_backup.Checked = check_bt_check_fb_restore.Checked = false;
                    check_bt_check_fb_backup.Enabled = check_bt_check_fb_restore.Enabled = false;
                    check_bt_check_fb_backup.Visible = check_bt_check_fb_restore.Visible = false;
                    lbl_fb_backup_date_copy.Visible = false;
                    lbl_fb_backup_date_preset_copy.Visible = false;
                    lbl_fb_backup_serial_copy.Visible = false;
                    lbl_fb_backup_serial_preset_copy.Visible = false;
                    check_bt_check_dcs_backup.Checked = check_bt_check_dcs_restore.Checked = true;
                    check_bt_check_dcs_backup.Enabled = check_bt_check_dcs_restore.Enabled = false;
                    check_fb_check_fb_backup.Checked = check_fb_check_fb_restore.Checked = true;
                    check_fb_check_fb_backup.Enabled = check_fb_check_fb_restore.Enabled = false;

                    check_fb_check_product.Visible = check_fb_check_product.Checked = false;
                    lbl_service_product_preset.Visible = false;
                    text_product_name_preset.Visible = false;
                    text_product_wnr_preset.Visible = false;
                    text_product_bg_board_preset.Visible = false;
                    text_product_batteryCapacity_preset.Visible = false;
                    text_product_serial_number_preset.Visible = false;
                    text_product_week_preset.Visible = false;
                    check_product_autoweek.Visible = false;
                    btn_service_product_to_fb.Visible = false;
                    btn_service_product_from_fb.Visible = false;
                    btn_service_product_from_fb.Enabled = false;
                }
                else
                {
                    // With the production flag, the backup/restore options become user-selectable;
                    // their Checked state is left as the user last set it.
                    check_bt_check_fb_backup.Enabled = check_bt_check_fb_restore.Enabled = true;
                    check_bt_check_fb_backup.Visible = check_bt_check_fb_restore.Visible = true;
                    lbl_fb_backup_date_copy.Visible = true;
                    lbl_fb_backup_date_preset_copy.Visible = true;
                    lbl_fb_backup_serial_copy.Visible = true;
                    lbl_fb_backup_serial_preset_copy.Visible = true;
                    check_bt_check_dcs_backup.Enabled = check_bt_check_dcs_restore.Enabled = true;
                    check_fb_check_fb_backup.Enabled = check_fb_check_fb_restore.Enabled = true;

                    check_fb_check_product.Visible = true;
                    lbl_service_product_preset.Visible = true;
                    text_product_name_preset.Visible = true;
                    text_product_wnr_preset.Visible = true;
                    text_product_bg_board_preset.Visible = true;
                    text_product_batteryCapacity_preset.Visible = true;
                    text_product_serial_number_preset.Visible = true;
                    text_product_week_preset.Visible = true;
                    check_product_autoweek.Visible = true;
                    btn_service_product_to_fb.Visible = true;
                    btn_service_product_from_fb.Visible = true;
                    btn_service_product_from_fb.Enabled = hasProject && connStatusFb == FormFb.ConnStatus.CONNECTED && rights.can(userLvl, rights.expert_use);
                }

                btn_service_key_check.Enabled = hasProject & isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && rights.can(userLvl, rights.use);
                btn_service_display_check.Enabled = hasProject & isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && rights.can(userLvl, rights.use);

                check_service_FbFirmware.Visible = false;
                btn_service_FbFirmware_to_fb.Enabled = rights.can(userLvl, rights.expert_use);
                btn_FbFirmware_open.Enabled = rights.can(userLvl, rights.expert_use);
                text_FbFirmware_path.Enabled = rights.can(userLvl, rights.expert_use);
                lbl_firmware_bt_type_preset.Visible = lbl_firmware_bt_stack_preset.Visible = lbl_firmware_bt_version_preset.Visible = false;
                lbl_fb_firmware_chksum_found.Visible = false;

                check_service_product.Visible = false;
                // This enable state only matters when the production flag made the button visible
                // above.
                btn_service_product_to_fb.Enabled = isNotRunning && connStatusFb == FormFb.ConnStatus.CONNECTED && hasProject && rights.can(userLvl, rights.expert_use);
                text_product_name_preset.ReadOnly = !rights.can(userLvl, rights.expert_use);
                text_product_wnr_preset.ReadOnly = !rights.can(userLvl, rights.expert_use);
                text_product_bg_board_preset.ReadOnly = !rights.can(userLvl, rights.expert_use);
                text_product_batteryCapacity_preset.ReadOnly = !rights.can(userLvl, rights.expert_use);
                text_product_week_preset.ReadOnly = !rights.can(userLvl, rights.expert_use);
                check_product_autoweek.Enabled = rights.can(userLvl, rights.expert_use);
                text_product_serial_number_preset.ReadOnly = !rights.can(userLvl, rights.expert_use);
            }
        }
        ///////////////////////////////////////////////////////////////////////////////
        // Form-Menu
        ///////////////////////////////////////////////////////////////////////////////

        private void menu_new_project_Click(object sender, EventArgs e)
        {
            // Both links are closed before anything else, so no device traffic runs against the
            // data about to be discarded.
            disconnectFb(false);
            disconnectDcs(false);
            // saveChanges returns Cancel if the user aborts the save prompt, and in that case the
            // current project stays loaded.
            if (DialogResult.OK != saveChanges()) { return; }

            xmlfile = "";
            Text = tl8("fb_configurator", "program");
            // hasProject is cleared before the data is reset, so set_buttons disables project
            // actions while the new project is being built.
            hasProject = false;
            set_buttons();
            
		    dSet.Clear();
            // pars starts fresh from the S_paramsFb(true) constructor; if logging is on, it keeps
            // a copy of the current log.
            pars = new S_paramsFb(true);
		    if(pars.project_with_log)
		    {
			    pars.project_log = txt_log_main.Rtf;
		    }
		    userLvl = 1;

            FormChangePW frmPW = new FormChangePW(dSet);
            // The project is abandoned only when the password dialog is not confirmed and the user
            // also declines dlg_0019. In that case dSet stays empty and hasProject stays false.
            if(DialogResult.OK != frmPW.ShowDialog()
            && DialogResult.Yes != CLang.tl8dialog("dlg_0019", "msg_dlg", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }
            // Default tables are chosen by the thread culture: "de-DE" loads the German set, and
            // every other culture, including "en-GB", loads the English set.
            String lang = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
            switch (lang)
            {
                case "en-GB":
                    dSet.ReadXml(new System.IO.StringReader(Properties.Resources.defaultTables_en_GB));
                    break;
                case "de-DE":
                    dSet.ReadXml(new System.IO.StringReader(Properties.Resources.defaultTables_de_DE));
                    break;
                default:
                    dSet.ReadXml(new System.IO.StringReader(Properties.Resources.defaultTables_en_GB));
                    break;
            }

            // The flags are cleared before pars2texts so that filling the controls is not counted
            // as a user edit. They are cleared again afterwards unless a dialog shown during
            // pars2texts set changedByDialog.
            pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
            pars2texts(pars);
            if(!pars.changedByDialog) { pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false; }
            hasProject = true;
            set_buttons();
            if (pars.project_autosave)
            {
                ton_autosaveStart();
            }
            // Setting the index to -1 first makes the selection of tab_project register as a
            // change even if it was already selected.
            tabControl_form.SelectedIndex = -1;
            tabControl_form.SelectTab(tab_project);
        }

        private void menu_open_project_Click(object sender, EventArgs e)
        {
            disconnectFb(false);
            disconnectDcs(false);
            // If the user cancels the save prompt, the open is aborted.
            if(DialogResult.OK != saveChanges()) { return; }
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = tl8("FB Configurator Project | *.fb8project", "file_filter");
            ofd.FileName = Path.GetFileName(xmlfile);
            if(DialogResult.OK == ofd.ShowDialog())
            {
                try
                {
                    mruMenu.AddFile(ofd.FileName);
                    mruMenu.SaveToRegistry();

                    // ignoreChanged is true because saveChanges already ran above.
                    load_project(ofd.FileName, true);
                }
                catch(Exception ex2)
                {
                    sConsoleWriteEx(ex2, "Cid=0x1901");
                }
            }
        }

        private void menu_save_project_Click(object sender, EventArgs e)
        {
            // A project whose file no longer exists, or that has never been saved (empty xmlfile),
            // is routed to Save As.
            if(File.Exists(xmlfile))
            {
                saveFb();
            }
            else
            {
                saveAs();
            }
        }

        private void menu_save_project_as_Click(object sender, EventArgs e)
        {
            saveAs();
        }

        /// <summary>
        /// Handler for the recent-files menu: number is the clicked entry's position, and filename
        /// its path.
        /// </summary>
        private void OnMruFile(int number, String filename)
        {
            disconnectFb(false);
            disconnectDcs(false);
            if(DialogResult.OK != saveChanges()) { return; }
            // The chosen entry is moved to the front before loading; load_project removes entry 0
            // if the file is missing.
            mruMenu.SetFirstFile(number);
            load_project(filename, true);
        }

        private void menu_project_from_fb_Click(object sender, EventArgs e)
        {
            // The flag set 3 becomes 7 when the production flag is set, and is passed unchanged to
            // import_from_fb.
            int notValid = 3;
            if(productionAllowed)
            {
                notValid |= 4;
            }

            import_from_fb(sender, e, 3, notValid);
        }

        /// <summary>
        /// Shows the project tab and warns if any of its fields fail validation.
        /// </summary>
        private void menu_options_project_Click (object sender, EventArgs e)
        {
            tabControl_form.SelectTab(tab_project);
            if (!ValidateControls(tab_project))
            {
                CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void menu_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menu_fbList_Click(object sender, EventArgs e)
        {
            tabControl_form.SelectTab(tab_fbList);
            if (!ValidateControls(tab_fbList))
            {
                CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void menu_dcsList_Click(object sender, EventArgs e)
        {
            tabControl_form.SelectTab(tab_dcsList);
            if (!ValidateControls(tab_dcsList))
            {
                CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Saves the project to xmlfile and returns OK on success or when the user chose not to
        /// save. It returns Cancel when the user aborts and None on an exception. With changedOnly
        /// it prompts Yes/No/Cancel only if something changed; "No" returns OK without writing. yes
        /// &gt;= 1 skips that prompt when a file path is known, and yes &gt;= 2 skips the "save
        /// anyway" warning in full mode.
        /// </summary>
        private DialogResult saveFb(bool changedOnly=false, int yes=0) 
        {
            string errorMsg = "";

            try
            {
                // Without a project there is nothing to save, and OK lets callers such as New or
                // Open continue.
                if(!hasProject)
                {
                    return DialogResult.OK;
                }
                
                TabPage tp = null;
                // If the visible tab is valid, the other tabs except Service are checked, and the
                // first invalid one is brought forward. If the visible tab is invalid, it is the
                // one reported.
                if(ValidateControls(tabControl_form.SelectedTab))
                {
                    foreach(TabPage tabPage in tabControl_form.TabPages)
                    {
                        if(tab_service != tabPage && !ValidateControls(tabPage))
                        {
                            tp = tabPage;
                            tabControl_form.SelectTab(tabPage);
                            break;
                        }
                    }
                }
                else
                {
                    tp = tabControl_form.SelectedTab;
                }

                if(null != tp)
                {
                    errorMsg = errorMsg + String.Format(tl8("Bitte prüfen Sie die markierten Felder{0}{1}","msg_dlg"), "", "") + Environment.NewLine + Environment.NewLine;
                }
                // Changes that need reconfiguration add a warning that devices may have to be
                // reconfigured; the warning is shown in whichever prompt comes next.
                if(pars.changedNeedsReconfiguration)
                {
                    errorMsg = errorMsg + Environment.NewLine + tl8("Warnung: Die Änderung der Basis-UUID, der UART- oder Bluetooth-Parameter erfordern unter Umständen eine Übertragung auf alle bereits konfigurierten FB und DCS.","msg_dlg") + Environment.NewLine + Environment.NewLine;

                }

                if(changedOnly)
                {
                    // Pending changes are either edits to the rights and user tables (including
                    // added or deleted rows) or any of the pars change flags.
                    if(modified(dSet.rights) || modified(dSet.benutzer) || pars.changed || pars.changedNeedsReconfiguration)
                    {
                        // Autosave passes yes = 1, so it writes silently once a file exists, but
                        // still asks if the project has never been saved.
                        if(1 > yes || "" == xmlfile)
                        {
                            DialogResult res = CLang.tl8dialog("{0}Änderungen speichern? | Daten geändert", "msg_dlg", new String[] { errorMsg }, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                            if(DialogResult.No == res) { return DialogResult.OK; }
                            if(DialogResult.Cancel == res) { return DialogResult.Cancel; }
                        }
                    }
                    else
                    {
                        return DialogResult.OK;
                    }
                }
                else
                {
                    if("" != errorMsg && 2 > yes)
                    {
                        DialogResult res = CLang.tl8dialog("{0}Trotzdem Speichern? | Warnung", "msg_dlg", new String[] { errorMsg }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                        if(DialogResult.Cancel == res) { return DialogResult.Cancel; }
                    }
                }
                
		        // An unsaved project goes through the file dialog; saveAs sets xmlfile and calls
		        // back into this method.
		        if(xmlfile == "") { return saveAs(); }
		        mruMenu.AddFile(xmlfile);
		        mruMenu.SaveToRegistry();
		        string wrkDir = Path.GetDirectoryName(xmlfile);
		        // texts2pars copies the control values into pars before they are serialized, so
		        // unapplied edits in the form are included.
		        texts2pars(pars);
		        using(ZipFile zip = new ZipFile())
		        {
			        zip.Password = "4862"; // ist zwar schwach, aber wir wollen doch auch Bedienern Änderungen von Projekten ermöglichen
			        
			        MemoryStream ms = new MemoryStream();
			        saveParams(ms, pars);
			        ms.Position = 0;
			        zip.AddEntry("paramsFb.xml", ms);
			    
			        // Each table gets an entry named after its TableName; loadTableFromZip looks
			        // entries up by the same name.
			        foreach(DataTable dt in dSet.Tables)
			        {
				        ms = new MemoryStream();
				        dt.WriteXml(ms);
				        ms.Position = 0;
				        zip.AddEntry(dt.TableName + ".xml", ms);
			        }
			        // ZipFile.Save writes a temporary file first and only then replaces the old
			        // one, so a failed write leaves the old project file in place.
			        zip.Save(xmlfile);
		        }
		        consoleWrite("Projekt wurde nach '{0}' gespeichert.", new String[] { xmlfile }, Color.Black);

                mruMenu.AddFile(xmlfile);

                // AcceptChanges marks all rows unchanged, so modified() reports false until the
                // next edit.
                dSet.AcceptChanges();

                pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;

                Text = tl8("fb_configurator", "program") + " - " + pars.project_name + " (" + xmlfile + ")";
                if(pars.project_autosave)
                {
                    ton_autosaveStart();
                }

                return DialogResult.OK; 
            }
            catch(Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x2026");
                return DialogResult.None;
            }
        }
        
        /// <summary>
        /// Asks for a target file and then saves. A new project defaults to
        /// "&lt;project_name&gt;.fb8project"; an existing one starts in its current folder. xmlfile
        /// is replaced before saving, so the new path stays in effect even if saveFb then fails.
        /// Returns the dialog result when the dialog is cancelled, otherwise the result of saveFb.
        /// </summary>
        private DialogResult saveAs()
        {
            DialogResult res = DialogResult.None;
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = tl8("FB Configurator Project | *.fb8project", "file_filter");
            if(xmlfile == "")
            {
                sfd.FileName = pars.project_name + ".fb8project"; 
            }
            else
            {
                sfd.InitialDirectory = Path.GetDirectoryName(xmlfile);
                sfd.FileName = Path.GetFileName(xmlfile);
            }
            res = sfd.ShowDialog();
            if(res == DialogResult.OK)
            {
                xmlfile = sfd.FileName;
                res = saveFb();
            }
            return res;
        }

	    /// <summary>
	    /// True if the table has any modified, added or deleted row since the last AcceptChanges;
	    /// an empty, untouched table gives false.
	    /// </summary>
	    private bool modified(DataTable t)
	    {
		    return   0 != t.Select("", "", DataViewRowState.ModifiedCurrent).Length
			      || 0 != t.Select("", "", DataViewRowState.Added).Length
			      || 0 != t.Select("", "", DataViewRowState.Deleted).Length;
	    }

	    /// <summary>
	    /// Used before New, Open and the recent-files menu. OK means continue, and Cancel means the
	    /// user stopped the action.
	    /// </summary>
	    private DialogResult saveChanges()
	    {
            return saveFb(true);
	    }

        /// <summary>
        /// Schedules the next autosave at a multiple of ms counted from midnight, between 0.2·ms
        /// (exclusive) and 1.2·ms from now. With ms = 0 the constant AUTOSAVE_INTERVAL is used
        /// instead.
        /// </summary>
        private void ton_autosaveStart(int ms=0)
        {
            if(0 == ms) { ms = AUTOSAVE_INTERVAL; }
            DateTime now = DateTime.Now;
            // Example with ms = 60000 at 10:00:30: elapsed = 36030000 ms; adding 72000 and
            // dividing by 60000 gives 601.7, truncated to 601. 601 × 60000 = 36060000, which is
            // 10:01:00, so the interval is 30000 ms.
            ton_autosave.Interval = (int)((now.Date.AddMilliseconds((long)(((now - now.Date).TotalMilliseconds + ms * 1.2) / ms) * ms) - now).TotalMilliseconds);
            ton_autosave.Start();
        }

        private void ton_autosave_Tick(object sender, EventArgs e)
        {
            // Timer ticks on another thread are re-posted to the UI thread, because the save
            // touches form controls.
            if(InvokeRequired) { BeginInvoke(new EventHandler(ton_autosave_Tick), sender, e); return; }
            // Stopping first keeps the timer from firing again during a long save or prompt. If
            // autosave has been turned off, it stays stopped.
            ton_autosave.Stop();
            if (pars.project_autosave)
            {
                if (0 == actionRunning)
                {
                    saveFb(true, 1);
                    ton_autosaveStart();    // Timer auf Anfangswert zurücksetzen
                }
                else
                {
                    ton_autosaveStart(60000);    // zur anschließenden Bearbeitung Timer auf 60s setzen
                }
            }
        }

        /// <summary>
        /// Replaces the current project with the zip at filename. Returns true on success, and
        /// false on a missing or unreadable file or a failed login. On failure hasProject stays
        /// false, and dSet has already been cleared, or is cleared again after a failed login.
        /// </summary>
        private Boolean load_project(String filename, bool ignoreChanged=false)
        {
            disconnectFb(false);
            disconnectDcs(false);
            if (!ignoreChanged && DialogResult.OK != saveChanges()) { return false; }
            mruMenu.SetFirstFile(0);
            // A missing file is reported and its entry 0 is dropped from the recent-files list.
            if(!File.Exists(filename))
            {
                CLang.tl8dialog("dlg_0009", "msg_dlg", new String[] { filename }, MessageBoxButtons.OK, MessageBoxIcon.Error);
                consoleWrite("msg_0003", new String[] { filename }, Color.Red, true, false);
                mruMenu.RemoveFile(0);
                mruMenu.SaveToRegistry();
                return false;
            }
            hasProject = false;
            set_buttons();

		    // xmlfile is switched before reading, so it already names the new file even if the
		    // read fails below.
		    xmlfile = filename;
		    dSet.Clear();
		    ZipFile zipRead;
		    try
		    {
			    zipRead = ZipFile.Read(xmlfile);
		    }
		    catch (Exception ex)
		    {
			    consoleWrite("Kann Projekt nicht öffnen - falsches Format?", new String[] { ex.Message + " Cid=0x2118" }, Color.Red);
			    return false;
		    }
		    using(ZipFile zip = zipRead)
		    {
			    try
			    {
				    // The progress bar advances one step per table; paramsFb.xml itself does not
				    // count as a step.
				    pb_status.Maximum = dSet.Tables.Count;
                    lbl_status.Text = "Lade paramsFb.xml";
				    // ist zwar schwach, aber wir wollen doch auch Bedienern Änderungen von Projekten ermöglichen
                    ZipEntry ze = zip["paramsFb.xml"];
                    ze.Password = "4862";
				    MemoryStream ms = new MemoryStream();
				    ze.Extract(ms);
				    loadParams(ms, ref pars);
				    foreach(DataTable dt in dSet.Tables)
				    {
                        pb_status.PerformStep();
                        myApplicationDoEvents("load");
					    // A single bad table is only logged, and loading continues with the
					    // remaining tables.
					    try
					    {
						    loadTableFromZip(zip, dt);
					    }
					    catch(Exception ex1)
					    {
						    sConsoleWriteEx(ex1, "Cid=0x2112");
					    }
				    }
			    }
			    catch (Exception ex)
			    {
				    consoleWrite("Kann Projekt nicht öffnen - falsches Format?", new String[] { ex.Message + " Cid=0x2118" }, Color.Red);
				    return false;
			    }
		    }
		    pb_status.Value = 0;
            lbl_status.Text = "";
		    // login returns the user level; a negative value means login failed, and the loaded
		    // data is thrown away.
		    userLvl = login();
		    if(userLvl < 0) 
            { 
                pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
                dSet.Clear(); 
                return false;
            }
		    mruMenu.SaveToRegistry();

		    // Rows just read from the file are marked unchanged, so saveChanges does not treat a
		    // fresh load as an edit.
		    dSet.AcceptChanges();

            pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
		    pars2texts(pars);

            String users_lang = "";
		    // The checked language menu item is the UI language. It is switched only when it
		    // differs from the project's language, to avoid a needless reload of texts.
		    foreach(ToolStripMenuItem tsmi in menu_language.DropDownItems)
		    {
			    if(tsmi.Checked)
			    {
				    users_lang = tsmi.Text;
			    }
		    }
		    if(users_lang != (string)cb_project_language.SelectedItem)
		    {
			    setLanguage((string)cb_project_language.SelectedItem);
		    }
		    hasProject = true;
            set_buttons();
            if (pars.project_autosave)
            {
                ton_autosaveStart();
            }

		    // The UUID panel opens by itself only when its fields fail validation.
		    ddp_project_uuid.Expanded = !ValidateControls(ddp_project_uuid);
		    consoleWrite("Projekt wurde von '{0}' aus '{1}' geladen.", new String[] { programName, xmlfile }, check_project_with_log.Checked ? Color.Blue : Color.Black);

		    if(!pars.changedByDialog) { pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false; }

		    // If the project, FB-list and DCS-list tabs are all valid, the form moves to the
		    // configuration tab; otherwise it stays on the project tab and warns.
		    if(ValidateControls(tab_project) && ValidateControls(tab_fbList) && ValidateControls(tab_dcsList))
		    {
		        tabControl_form.SelectTab(tab_configuration);
		        if(!ValidateControls(tab_configuration))
		        {
			        CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		        }
		    }
		    else
		    {
		        tabControl_form.SelectTab(tab_project);
			    CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		    }
		    Text = tl8("fb_configurator", "program") + " - " + pars.project_name + " (" + xmlfile + ")";
            return true;
        }

	    /// <summary>
	    /// Reads "&lt;TableName&gt;.xml" from the zip into dt. If there is no such entry, the table
	    /// is left as it is, which after the earlier dSet.Clear means empty. ReadXml adds the
	    /// entry's rows to the table's existing ones.
	    /// </summary>
	    private void loadTableFromZip(ZipFile zip, DataTable dt)
	    {
		    if(!zip.Entries.Any(x => (x.FileName == dt.TableName + ".xml"))) { return; }
		    lbl_status.Text = String.Format(tl8("Lade '{0}'", "msg_dlg"), dt.TableName + ".xml");
		    ZipEntry ze = zip[dt.TableName + ".xml"];
		    if(null != ze)
		    {
			    ze.Password = "4862";
			    MemoryStream ms = new MemoryStream();
			    ze.Extract(ms);
			    // Extract leaves the stream at its end, so it is rewound before ReadXml.
			    ms.Position = 0;
			    dt.ReadXml(ms);
		    }
	    }

        private Boolean connectedFb()
        {
            return (connStatusFb == ConnStatus.CONNECTED);
        }

    }
}
