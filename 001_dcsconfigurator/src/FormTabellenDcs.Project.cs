/*
 * Manages the configurator form's project files and its serial connection to the DCS. A project is
 * a password-protected zip archive with one parameter entry plus one XML entry per table of dSet:
 * saveDcs writes it and loadDcs reads it back, and both clear the three pars change flags and call
 * set_buttons around the hasProject flag. The new, open and MRU actions first call disconnect and
 * then saveChanges, so a connected device is released and unsaved edits are offered for saving
 * before the data is replaced. connect and disconnect queue device tasks and then pump the message
 * loop until taskStopReason leaves "running" or dcsStatus reports a failure.
 */
using System;
using fb_configurator;
using UserBreakException = fb_configurator.FormFb.UserBreakException;
using FormChangePW = rentaLin.FormChangePW;
using utility;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;
using Microsoft.Win32;
using obdatix;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets Enabled, ReadOnly and Visible for the controls of the currently selected tab only,
        /// from rights.can(userLvl, …); controls on the other tabs keep whatever state an earlier
        /// call gave them.
        /// </summary>
        private void set_tabs()
        {
            // stopped means no DCS task is active; buttons that send data to the device also
            // require dcsStatus 1, the same test connected() uses, and most of them also require a
            // loaded project.
            bool stopped = Dcs.Tasks.TASK_NO == this.dcs.task;
            // extended is true only when the stored value is exactly "22"; a missing value falls
            // back to the default "0".
            bool extended = "22" == (string)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "extended", "0");
            // Writes the value back normalized, so any value other than "22" is stored as "0" and
            // the entry exists after the first call.
            Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "extended", extended ? "22" : "0");

            if (this.tab_project == this.tabControl_form.SelectedTab)
            {
                // On the project tab, the autosave, log and UUID options need expert_use, while
                // the descriptive name fields and the language need super_use.
                this.check_project_autosave.Enabled = rights.can(userLvl, rights.expert_use);
                this.check_project_with_log.Enabled = rights.can(userLvl, rights.expert_use);
                this.text_project_loglines.Enabled = rights.can(userLvl, rights.expert_use);
                this.text_project_name.ReadOnly = !rights.can(userLvl, rights.super_use);
                this.text_project_valvimex_order_number.ReadOnly = !rights.can(userLvl, rights.super_use);
                this.text_project_complex_name.ReadOnly = !rights.can(userLvl, rights.super_use);
                this.text_project_site_and_building.ReadOnly = !rights.can(userLvl, rights.super_use);
                this.text_project_model_number_vehiclecontrol.ReadOnly = !rights.can(userLvl, rights.super_use);
                this.btn_project_make_uuid10.Enabled = rights.can(userLvl, rights.expert_use);
                this.text_project_uuid10.ReadOnly = !rights.can(userLvl, rights.expert_use);
                this.text_project_uuid3.ReadOnly = !rights.can(userLvl, rights.expert_use);
                this.cb_project_language.Enabled = rights.can(userLvl, rights.super_use);
            }
            else if (this.tab_dcs == this.tabControl_form.SelectedTab)
            {
                // The list text can never be typed into directly; only its Enabled state depends
                // on the user's rights.
                this.rtf_dcs_list.ReadOnly = true;
                rtf_dcs_list.Enabled = rights.can(userLvl, rights.super_use);
                btn_dcs_export.Enabled = rights.can(userLvl, rights.use);
                btn_dcs_import.Enabled = rights.can(userLvl, rights.super_use);
                btn_dcs_print.Enabled = rights.can(userLvl, rights.use);
                btn_dcs_delete_rows.Enabled = rights.can(userLvl, rights.super_use);
            }
            else if (this.tab_device == this.tabControl_form.SelectedTab)
            {
                this.rtb_device_list.ReadOnly = true;
                rtb_device_list.Enabled = rights.can(userLvl, rights.super_use);
                text_device.Enabled = rights.can(userLvl, rights.super_use);
                btn_device_export.Enabled = rights.can(userLvl, rights.use);
                btn_device_import.Enabled = rights.can(userLvl, rights.super_use);
                btn_device_print.Enabled = rights.can(userLvl, rights.use);
                btn_device_chg.Enabled = rights.can(userLvl, rights.super_use);
                btn_device_add.Enabled = rights.can(userLvl, rights.super_use);
                btn_device_del.Enabled = rights.can(userLvl, rights.super_use);
            }
            else if (this.tab_log == this.tabControl_form.SelectedTab)
            {
                this.rtb_log.ReadOnly = true;
                btn_log_export.Enabled = rights.can(userLvl, rights.use);
                btn_log_export_csv.Enabled = rights.can(userLvl, rights.use);
                // Reading the log from the DCS needs no running task and a connection, but unlike
                // the configuration buttons it does not need a loaded project.
                btn_log_from_dcs.Enabled = (stopped && 1 == this.dcsStatus && (rights.can(userLvl, rights.use)));
            }
            else if (this.tab_configuration == this.tabControl_form.SelectedTab)
            {
                check_configuration_dcs_id.Enabled = rights.can(userLvl, rights.super_use);
                // Sending the DCS id needs an idle task state, a connection, a project and
                // super_use; the device list button further down needs expert_use instead.
                btn_configuration_dcs_id_to_dcs.Enabled = (stopped && 1 == this.dcsStatus && this.hasProject && rights.can(userLvl, rights.super_use));
                this.text_configuration_dcs_id_vehicle_number_preset.ReadOnly = !(rights.can(userLvl, rights.use));
                // The serial and Bluetooth panels are hidden on this tab whatever the user's
                // rights.
                this.ddp_configuration_vcom.Visible = false;
                this.ddp_configuration_bt.Visible = false;

                this.check_configuration_firmware.Enabled = rights.can(userLvl, rights.super_use);
                btn_configuration_firmware_to_dcs.Enabled = (stopped && 1 == this.dcsStatus && this.hasProject && rights.can(userLvl, rights.super_use));
                btn_firmware_open.Enabled = rights.can(userLvl, rights.super_use);
                text_firmware_path.Enabled = rights.can(userLvl, rights.super_use);

                check_configuration_devices.Enabled = rights.can(userLvl, rights.super_use);
                btn_configuration_devices_to_dcs.Enabled = (stopped && 1 == this.dcsStatus && this.hasProject && rights.can(userLvl, rights.expert_use));
                rtb_devices_preset.Enabled = false;
                rtb_devices_found.Enabled = false;
            }
            else if (this.tab_service == this.tabControl_form.SelectedTab)
            {
                btn_service_bt_check.Enabled = (stopped && 1 == this.dcsStatus && this.hasProject && rights.can(userLvl, rights.use));
                btn_service_dcs_check.Enabled = (stopped && 1 == this.dcsStatus && this.hasProject && rights.can(userLvl, rights.use));

                check_dcs_check_configuration_firmware.Enabled = rights.can(userLvl, rights.super_use);
                check_dcs_check_configuration.Enabled = rights.can(userLvl, rights.use);
                check_dcs_check_product.Enabled = rights.can(userLvl, rights.expert_use);

                // Outside extended mode backup and restore are forced on and locked, and the
                // product check is unchecked and hidden together with all product presets, so the
                // product step cannot be chosen.
                if (!extended)
                {
                    check_bt_check_backup.Checked = check_bt_check_restore.Checked = true;
                    check_bt_check_backup.Enabled = check_bt_check_restore.Enabled = false;

                    check_dcs_check_backup.Checked = check_dcs_check_restore.Checked = true;
                    check_dcs_check_backup.Enabled = check_dcs_check_restore.Enabled = false;

                    // The chained assignment sets Checked to false first, then Visible to false.
                    check_dcs_check_product.Visible = check_dcs_check_product.Checked = false;
                    lbl_service_product_preset.Visible = false;
                    text_product_name_preset.Visible = false;
                    text_product_wnr_preset.Visible = false;
                    text_product_bg_board_preset.Visible = false;
                    text_product_serial_number_preset.Visible = false;
                    text_product_week_preset.Visible = false;
                    check_product_autoweek.Visible = false;
                    btn_service_product_to_dcs.Visible = false;
                }
                else
                {
                    // Extended mode only unlocks backup and restore; their Checked state stays as
                    // the user or the non-extended branch left it.
                    check_bt_check_backup.Enabled = check_bt_check_restore.Enabled = true;

                    check_dcs_check_backup.Enabled = check_dcs_check_restore.Enabled = true;

                    check_dcs_check_product.Visible = true;
                    lbl_service_product_preset.Visible = true;
                    text_product_name_preset.Visible = true;
                    text_product_wnr_preset.Visible = true;
                    text_product_bg_board_preset.Visible = true;
                    text_product_serial_number_preset.Visible = true;
                    text_product_week_preset.Visible = true;
                    check_product_autoweek.Visible = true;
                    btn_service_product_to_dcs.Visible = true;
                }

                // hide not yet working control elements
                check_service_dcs_firmware.Visible = false;

                btn_service_dcs_firmware_to_dcs.Enabled = rights.can(userLvl, rights.expert_use);
                btn_dcs_firmware_open.Enabled = rights.can(userLvl, rights.expert_use);
                text_dcs_firmware_path.Enabled = rights.can(userLvl, rights.expert_use);
                lbl_dcs_firmware_date_preset.Visible = false;
                lbl_dcs_firmware_bt_type_preset.Visible = lbl_dcs_firmware_bt_stack_preset.Visible = lbl_dcs_firmware_bt_version_preset.Visible = false;

                // hide not yet working control elements
                check_service_dcs_checkfirmware.Visible = false;

                btn_service_dcs_checkfirmware_to_dcs.Enabled = rights.can(userLvl, rights.expert_use);
                btn_dcs_checkfirmware_open.Enabled = rights.can(userLvl, rights.expert_use);
                text_dcs_checkfirmware_path.Enabled = rights.can(userLvl, rights.expert_use);
                lbl_dcs_checkfirmware_date_preset.Visible = false;

                check_service_product.Visible = false;
                // This Enabled state is set in both modes; outside extended mode the button stays
                // hidden anyway because its Visible was set to false above.
                btn_service_product_to_dcs.Enabled = (stopped && 1 == this.dcsStatus && this.hasProject && rights.can(userLvl, rights.expert_use));
                text_product_name_preset.ReadOnly = !(rights.can(userLvl, rights.expert_use));
                text_product_wnr_preset.ReadOnly = !(rights.can(userLvl, rights.expert_use));
                text_product_bg_board_preset.ReadOnly = !(rights.can(userLvl, rights.expert_use));
                text_product_week_preset.ReadOnly = !(rights.can(userLvl, rights.expert_use));
                check_product_autoweek.Enabled = rights.can(userLvl, rights.expert_use);
                text_product_serial_number_preset.ReadOnly = !(rights.can(userLvl, rights.expert_use));
            }
        }

        /// <summary>
        /// Starts an empty project: releases the device, lets the user save or cancel pending
        /// changes, clears file name, tables and parameters, asks for a password, then fills the
        /// tables from the built-in defaults for the current culture.
        /// </summary>
        private void menu_new_project_Click(object sender, EventArgs e)
        {
            disconnect();
            if (DialogResult.OK != saveChanges())
                return;

            xmlfile = "";
            Text = tl8("dcs_configurator", "program");
            hasProject = false;
            set_buttons();
            dSet.Clear();
            pars = new S_paramsDcs(true);

            // A fresh project starts at user level 1 before the password dialog runs.
            userLvl = 1;

            FormChangePW dlg = new FormChangePW(dSet);
            // Goes on when the password dialog returns OK, or when the user answers Yes to the
            // follow-up question; otherwise the method returns with dSet cleared and hasProject
            // still false.
            if (
            DialogResult.OK != dlg.ShowDialog()
            &&
            DialogResult.Yes != dravivio.CLang.tl8dialog("dlg_0019", "msg_dlg", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question)
            )
                return;

            // use default parameters
            string les = Thread.CurrentThread.CurrentCulture.ToString();
            // Only the exact culture "de-DE" selects the German defaults; every other culture,
            // including other German ones such as "de-AT", gets the English tables.
            if ("de-DE" == les)
                dSet.ReadXml(new System.IO.StringReader(Properties.Resources.defaultTables_de_DE));
            else
                dSet.ReadXml(new System.IO.StringReader(Properties.Resources.defaultTables_en_GB));

            // The flags are cleared before pars2texts fills the controls so that the check after
            // it can tell whether that call raised changedByDialog.
            pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
            pars2texts(pars);

            // If changedByDialog is still false after pars2texts, any change flags raised while
            // filling the controls are discarded; if it became true, all three flags are kept and
            // the new project counts as modified.
            if (!pars.changedByDialog)
                pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;

            hasProject = true;
            set_buttons();
            if (pars.project_autosave) ton_autosaveStart();
            // Setting the index to -1 first makes SelectTab(tab_project) a real selection change
            // even when the project tab was already selected.
            tabControl_form.SelectedIndex = -1;
            tabControl_form.SelectTab(tab_project);
        }

        /// <summary>
        /// Picks a project file and loads it; loadDcs gets ignoreChanged true because disconnect
        /// and saveChanges have already run here.
        /// </summary>
        private void menu_open_project_Click(object sender, EventArgs e)
        {
            disconnect();
            if (DialogResult.OK != saveChanges())
                return;

            System.Windows.Forms.OpenFileDialog ofd = new System.Windows.Forms.OpenFileDialog();
            ofd.Filter = tl8("DCS Configurator Project | *.dcs8project", "file_filter");
            // Pre-fills the dialog with the current project's file name, which is empty when no
            // file has been saved yet.
            ofd.FileName =  System.IO.Path.GetFileName(xmlfile);
            if (ofd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                try
                {
                    // The file is added to the MRU list before loading, so it becomes entry 0,
                    // which loadDcs relies on when it removes a missing file from the list.
                    mruMenu.AddFile(ofd.FileName);
                    mruMenu.SaveToRegistry();
                    loadDcs(ofd.FileName, true);
                }
                catch (Exception ex)
                {
                    // Any exception from the MRU update or the load is only logged; the form keeps
                    // whatever state loadDcs reached.
                    consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x1901" }, Color.Red);
                }
            }
        }

        void menu_save_project_Click(object sender, EventArgs e)
        {
            // A project whose file still exists is saved in place; with no path yet, or a file
            // removed from disk, the user is asked for a path first.
            if (System.IO.File.Exists(xmlfile))
            {
                saveDcs();
            }
            else
            {
                saveDcsAs();
            }
        }

        void menu_save_project_as_Click(object sender, EventArgs e)
        {
            saveDcsAs();
        }

        /// <summary>
        /// Moves the chosen MRU entry to the first position before loading, because loadDcs treats
        /// entry 0 as the file being loaded.
        /// </summary>
        private void OnMruFile(int number, string filename)
        {
            disconnect();
            if (DialogResult.OK != saveChanges())
                return;

            mruMenu.SetFirstFile(number);
            loadDcs(filename, true);
        }

        /// <summary>
        /// Shows the project tab and warns once if any of its controls fail validation; the DCS and
        /// device list menu items below follow the same pattern.
        /// </summary>
        private void menu_options_project_Click(object sender, EventArgs e)
        {
            tabControl_form.SelectTab(tab_project);

            if (!ValidateControls(tab_project))
                dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void menu_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void menu_dcs_list_Click(object sender, EventArgs e)
        {
            tabControl_form.SelectTab(tab_dcs);

            if (!ValidateControls(tab_dcs))
                dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private void menu_device_list_Click(object sender, EventArgs e)
        {
            tabControl_form.SelectTab(tab_device);

            if (!ValidateControls(tab_device))
                dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Validates, optionally asks the user, then writes the project archive. changedOnly
        /// returns OK without writing when nothing is modified; yes 0 asks the change question, yes
        /// 1 with a known path skips it, and once yes reaches 2 the warnings question is skipped.
        /// Returns OK after saving, when nothing needed saving or when the user answered No, Cancel
        /// when the user cancels, None after an exception, or the Save As result.
        /// </summary>
        DialogResult saveDcs(bool changedOnly = false, int yes = 0)
        {
            string warnings = "";

            try
            {
                if (!hasProject)
                    return DialogResult.OK;

                TabPage tab_fehler = null;
                // If the selected tab is valid, all other tabs except the service tab are checked
                // and the first failing one is brought to front; otherwise the selected tab itself
                // counts as the failing one.
                if (ValidateControls(tabControl_form.SelectedTab))
                {
                    // check if validate controls
                    foreach (TabPage tab in tabControl_form.TabPages)
                    {
                        if (tab == this.tab_service)
                            continue;

                        if (!ValidateControls(tab))
                        {
                            tab_fehler = tab;
                            tabControl_form.SelectTab(tab_fehler);
                            break;
                        }
                    }
                }
                else
                    tab_fehler = tabControl_form.SelectedTab;

                if (tab_fehler != null)
                {
                    // Passing two empty strings removes the {0}{1} placeholders from the
                    // translated text.
                    warnings += string.Format(tl8("Bitte prüfen Sie die markierten Felder{0}{1}", "msg_dlg"), "", "") + Environment.NewLine + Environment.NewLine;
                }
                if (pars.changedNeedsReconfiguration)
                {
                    warnings += Environment.NewLine + tl8("Warnung: Die Änderung der Basis-UUID, der UART- oder Bluetooth-Parameter erfordern unter Umständen eine Übertragung auf alle bereits konfigurierten DCS.", "msg_dlg") + Environment.NewLine + Environment.NewLine;
                }

                if (changedOnly)
                {
                    // Only the rights and benutzer tables and the pars flags count as changes
                    // here; edits only in other tables do not make changedOnly save or ask
                    // anything.
                    if (
                    !modified(dSet.rights)
                    && !modified(dSet.benutzer)
                    && !pars.changed
                    && !pars.changedNeedsReconfiguration
                    )
                        // nix zu tun
                        return DialogResult.OK;

                    // Autosave passes yes 1, but with no file path yet the question is still
                    // shown, since saving will need a path from Save As.
                    if (yes < 1 || "" == xmlfile)
                    {
                        DialogResult q = dravivio.CLang.tl8dialog("{0}Änderungen speichern? | Daten geändert", "msg_dlg", new string[] { warnings }, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                        if (DialogResult.No == q)
                            return DialogResult.OK;
                        if (DialogResult.Cancel == q)
                            return DialogResult.Cancel;
                        // After a Yes, yes becomes 2 so the warnings, already shown inside this
                        // first question, are not asked about again.
                        yes = 2;
                    }
                    else
                    {
                        yes = 2;
                    }
                }
                // A plain save (changedOnly false, yes 0) reaches this point with yes below 2, so
                // any validation or reconfiguration warning costs one OK/Cancel question.
                if ("" != warnings && yes < 2)
                {
                    DialogResult q = dravivio.CLang.tl8dialog("{0}Trotzdem Speichern? | Warnung", "msg_dlg", new string[] { warnings }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                    if (DialogResult.Cancel == q)
                        return DialogResult.Cancel;
                }

                if (xmlfile == "")
                {
                    // saveDcsAs stores the chosen path in xmlfile and calls saveDcs again with
                    // default arguments, so warnings are asked once more for that call before the
                    // archive is written.
                    return saveDcsAs();
                }

                mruMenu.AddFile(xmlfile);
                mruMenu.SaveToRegistry();

                string backupPath = System.IO.Path.GetDirectoryName(xmlfile);

                // Copies the current control values into pars so that edits on screen are part of
                // the saved parameters.
                texts2pars(pars);

                using (ZipFile zip = new ZipFile())
                {
                    // Every entry gets this password; loadDcs and loadTableFromZip set the same
                    // password on each entry before extracting it.
                    zip.Password = "4862";
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    saveParams(ms, pars);
                    // Each stream is rewound to 0 and a new one is made per table, because the zip
                    // library reads the added streams only when zip.Save runs.
                    ms.Position = 0;
                    zip.AddEntry("paramsDcs.xml", ms);

                    foreach (System.Data.DataTable dt in dSet.Tables)
                    {
                        ms = new System.IO.MemoryStream();
                        dt.WriteXml(ms);
                        ms.Position = 0;
                        // Entry names are the table name plus ".xml", the exact name
                        // loadTableFromZip looks for.
                        zip.AddEntry(dt.TableName + ".xml", ms);
                    }

                    // ZipFile.Save writes a temporary file first and only then replaces the old
                    // one, so a failed write leaves the old project file in place.
                    zip.Save(xmlfile);
                }

                consoleWrite("Projekt wurde nach '{0}' gespeichert.", new string[] { xmlfile }, Color.Black);

                mruMenu.AddFile(xmlfile);

                // AcceptChanges resets every row state, so modified() reports false until the next
                // edit.
                dSet.AcceptChanges();
                pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
                this.Text = tl8("dcs_configurator", "program") + " - " + pars.project_name + " (" + xmlfile + ")";
                // Restarts the autosave timer on the next interval boundary, counted from this
                // save.
                if (pars.project_autosave) ton_autosaveStart();
            }
            catch (Exception ex)
            {
                // None is not OK, so callers that go on only on OK, such as saveChanges users,
                // abort after a failed write.
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x2026" }, Color.Red);
                return DialogResult.None;
            }

            return DialogResult.OK;
        }

        /// <summary>
        /// Asks for a target path and then saves there; a new project proposes project_name plus
        /// the extension, an existing one proposes its current folder and file name. On Cancel,
        /// xmlfile is left unchanged and Cancel is returned.
        /// </summary>
        private DialogResult saveDcsAs()
        {
            DialogResult dialogResult = DialogResult.None;
            System.Windows.Forms.SaveFileDialog sfd = new System.Windows.Forms.SaveFileDialog();
            sfd.Filter = tl8("DCS Configurator Project | *.dcs8project", "file_filter");
            if (xmlfile == "")
                sfd.FileName = pars.project_name + ".dcs8project";
            else
            {
                sfd.InitialDirectory = System.IO.Path.GetDirectoryName(xmlfile);
                sfd.FileName = System.IO.Path.GetFileName(xmlfile);
            }

            dialogResult = sfd.ShowDialog();
            if (dialogResult == System.Windows.Forms.DialogResult.OK)
            {
                xmlfile = sfd.FileName;
                dialogResult = saveDcs();
            }

            return dialogResult;
        }

        /// <summary>
        /// True when the table has any row modified, added or deleted since the last AcceptChanges,
        /// using three unfiltered Select calls by row state.
        /// </summary>
        bool modified(System.Data.DataTable t)
        {
            return (0 < t.Select(null, null, System.Data.DataViewRowState.ModifiedCurrent).Length) || (0 < t.Select(null, null, System.Data.DataViewRowState.Added).Length) || (0 < t.Select(null, null, System.Data.DataViewRowState.Deleted).Length);
        }

        /// <summary>
        /// Saves only when something changed, asking Yes/No/Cancel first; callers go on only on OK,
        /// so Cancel or an error (None) stops the action that called it.
        /// </summary>
        DialogResult saveChanges()
        {
            return saveDcs(true);
        }

        /// <summary>
        /// Schedules the next tick on a multiple of ms counted from midnight, at least 0.2·ms and
        /// at most 1.2·ms ahead. With ms 300000 at 10:03:00 (36,180,000 ms), adding 360,000 gives
        /// 36,540,000, integer division and multiplication give 36,300,000 (10:05:00), so the
        /// interval is 120,000 ms; at 10:04:30 the 10:05 boundary is skipped and 10:10:00 is
        /// chosen.
        /// </summary>
        void ton_autosaveStart(int ms = 0)
        {
            if (0 == ms)
                ms = AUTOSAVE_INTERVAL;
            DateTime now = DateTime.Now;
            ton_autosave.Interval = (int)((now.Date + new TimeSpan(0, 0, 0, 0, (int)((now - now.Date).TotalMilliseconds + (1.2 * ms)) / ms * ms)) - now).TotalMilliseconds;
            ton_autosave.Start();
        }

        /// <summary>
        /// Runs the autosave on the UI thread, re-posting itself through BeginInvoke when called
        /// from another thread.
        /// </summary>
        private void ton_autosave_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler caller = new EventHandler(ton_autosave_Tick);
                this.BeginInvoke(caller, new object[] { sender, e });
            }
            else
            {
                // The timer is stopped first, so a long save cannot start a second tick; each
                // branch below starts it again if autosave stays on.
                ton_autosave.Stop();
                // With autosave switched off the timer is not restarted.
                if (pars.project_autosave)
                    if (0 == this.actionRunning)
                    {
                        // With a known path, yes 1 becomes 2 inside saveDcs, so autosave writes
                        // without any question whenever something changed; with no path yet it
                        // still asks.
                        saveDcs(true, 1);
                        ton_autosaveStart();
                    }
                    else
                        ton_autosaveStart(60000);
            }
        }

        /// <summary>
        /// Loads a project archive into pars and dSet and restores the form around it. Returns
        /// false when the file is missing, the archive or its parameter entry cannot be read, or
        /// the login fails; true after a full load.
        /// </summary>
        bool loadDcs(string filename, bool ignoreChanged = false)
        {
            disconnect();

            // Callers that already ran saveChanges pass ignoreChanged true to avoid asking twice.
            if (!ignoreChanged)
                if (DialogResult.OK != saveChanges())
                    return false;

            // The file being loaded is expected to be MRU entry 0; that entry is removed when the
            // file does not exist.
            mruMenu.SetFirstFile(0);

            if (!System.IO.File.Exists(filename))
            {
                dravivio.CLang.tl8dialog("dlg_0009", "msg_dlg", new string[] { filename }, MessageBoxButtons.OK, MessageBoxIcon.Error);
                consoleWrite("msg_0003", new string[] { filename }, Color.Red);
                mruMenu.RemoveFile(0);
                mruMenu.SaveToRegistry();
                return false;
            }

            // hasProject is cleared and set_buttons applied before the tables are emptied, and it
            // stays false on every failed path below.
            hasProject = false;
            set_buttons();
            xmlfile = filename;
            dSet.Clear();
            try
            {
                using (ZipFile zip = ZipFile.Read(xmlfile))
                {
                    // The progress bar counts one step per table of dSet.
                    pb_status.Maximum = dSet.Tables.Count;
                    lbl_status.Text = "Lade paramsDcs.xml";
                    ZipEntry e = zip["paramsDcs.xml"];
                    e.Password = "4862";
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    e.Extract(ms);
                    // If the parameter entry is absent or cannot be read, the outer catch logs the
                    // file as unopenable and the load returns false.
                    loadParams(ms, ref pars);

                    foreach (System.Data.DataTable dt in dSet.Tables)
                    {
                        pb_status.PerformStep();
                        // DoEvents lets the progress bar and status label repaint while the tables
                        // load.
                        System.Windows.Forms.Application.DoEvents();
                        // A table that fails to load is logged and the remaining tables are still
                        // read.
                        try
                        {
                            loadTableFromZip(zip, dt);
                        }
                        catch (Exception ex)
                        {
                            consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x2112" }, Color.Red);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                consoleWrite("Kann Projekt nicht öffnen - falsches Format?", new string[] { ex.Message + " Cid=0x2118" }, Color.Red);
                return false;
            }

            pb_status.Value = 0;
            lbl_status.Text = "";

            // check login again
            userLvl = login(-1);
            // A negative level means the login failed: flags are cleared and the tables emptied,
            // while xmlfile keeps the path and hasProject stays false.
            if (0 > userLvl)
            {
                pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
                dSet.Clear();
                return false;
            }

            mruMenu.SaveToRegistry();

            // Freshly loaded rows count as unmodified, so modified() is false right after loading.
            dSet.AcceptChanges();
            pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;

            // Same flag rule as for a new project: changes raised while pars2texts fills the
            // controls are kept only if changedByDialog was set.
            pars2texts(pars);

            // select the appropriate language menu
            string langMenu = "";
            // Takes the text of the checked language menu item; when none is checked it stays
            // empty and always differs from the project's language.
            foreach (ToolStripMenuItem lang in menu_language.DropDownItems)
                if (lang.Checked)
                    langMenu = lang.Text;
            // setLanguage runs only when the project's language differs from the language already
            // selected in the menu.
            if(langMenu != (string)cb_project_language.SelectedItem)
                setLanguage((string)cb_project_language.SelectedItem);

            hasProject = true;
            set_buttons();
            if (pars.project_autosave) ton_autosaveStart();

            // The UUID panel is opened only when its controls fail validation, so the problem is
            // visible at once.
            ddp_project_uuid.Expanded = !ValidateControls(ddp_project_uuid);

            consoleWrite("Projekt wurde von '{0}' aus '{1}' geladen.", new string[] { this.programName, xmlfile }, check_project_with_log.Checked ? Color.Blue : Color.Black);

            if (!pars.changedByDialog)
                pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;

            // The checks stop at the first failing tab; any failure shows the project tab with a
            // warning, even when the failing tab is another one.
            if (ValidateControls(tab_project) && ValidateControls(tab_dcs) && ValidateControls(tab_device) && ValidateControls(tab_log))
            {
                tabControl_form.SelectTab(tab_configuration);
                if (!ValidateControls(tab_configuration))
                    dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else
            {
                tabControl_form.SelectTab(tab_project);
                dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            this.Text = tl8("dcs_configurator", "program") + " - " + pars.project_name + " (" + xmlfile + ")";

            return true;
        }

        /// <summary>
        /// Reads the table's entry, named table name plus ".xml", into dt; a table without an entry
        /// stays empty, so archives with fewer tables still load.
        /// </summary>
        void loadTableFromZip(ZipFile zip, System.Data.DataTable dt)
        {
            if (zip.Entries.Any(x => x.FileName == dt.TableName + ".xml"))
            {
                lbl_status.Text = string.Format(tl8("Lade '{0}'", "msg_dlg"), dt.TableName + ".xml");
                ZipEntry e = zip[dt.TableName + ".xml"];
                if (null != e)
                {
                    e.Password = "4862";
                    System.IO.MemoryStream ms = new System.IO.MemoryStream();
                    e.Extract(ms);
                    ms.Position = 0;
                    dt.ReadXml(ms);
                }
            }
            return;
        }

        /// <summary>
        /// Only dcsStatus 1 counts as connected; connect sets 2 while a connection is being made.
        /// </summary>
        bool connected()
        {
            return (1 == this.dcsStatus);
        }

        /// <summary>
        /// Opens the serial port and runs the connect task chain. Returns false when already
        /// connected, when the port cannot be opened, when a status of 0, 4 or 5 appears while
        /// waiting, or on an exception.
        /// </summary>
        bool connect()
        {
            if (connected())
                return false;

            try
            {
                // Validity flags and firmware type are reset before any new data can arrive, so
                // the display never shows values from an earlier connection.
                dcs.config.validConnect = dcs.config.validFirmwareCrc = dcs.config.validBt = false;
                dcs.config.dcsFirmwareType = Dcs.Config.DcsFirmwareType.DISCONNECTED;
                config_display(null);
                this.taskStop("connect");
                ton_connection.Stop();
                vcom_close();

                this.dcsStatus = 2;
                // Combo indexes are cast directly to Parity, StopBits and Handshake, so each
                // combo's item order has to match the enum values; int.Parse throws on non-numeric
                // baud or data bit text, which the catch below logs.
                setSerialPort(this.cb_vcom_port.Text, int.Parse(this.cb_vcom_baud.Text), int.Parse(this.cb_vcom_databits.Text), (Parity)this.cb_vcom_parity.SelectedIndex, (StopBits)this.cb_vcom_stopbits.SelectedIndex, (Handshake)this.cb_vcom_handshake.SelectedIndex);
                setDcsStatus();
                // When the port does not open, the connection timer is started again and false is
                // returned.
                if (!vcom_open())
                {
                    ton_connection.Start();
                    return false;
                }
                // Queues connect, firmware CRC, TchOn and Bluetooth in that order; stepTask(true)
                // starts working through them.
                taskBegin();
                dcs.taskStart(Dcs.Tasks.TASK_Connect);
                this.rtb_log.Text = "";
                dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
                dcs.taskStart(Dcs.Tasks.TASK_TchOn);
                dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);
                this.stepTask(true);
                ton_connection.Start();

                // err below 0 means still waiting; the loop polls every 100 ms while pumping
                // messages, an empty taskStopReason means success (0), and dcsStatus 0, 4 or 5
                // means failure (22).
                int err = -2;
                while (0 > err && "running" == this.taskStopReason)
                {
                    System.Threading.Thread.Sleep(100); System.Windows.Forms.Application.DoEvents();
                    if ("" == this.taskStopReason) err = 0;
                    if (0 == this.dcsStatus || 4 == this.dcsStatus || 5 == this.dcsStatus) err = 22;
                }
                // An error message reported by the DCS is logged whatever the outcome of the wait.
                if ("" != dcs.config.logErrorMessage)
                    tl8consoleWrite(dcs.config.logErrorMessage + " - Cid=0x2696", "dcs", null, Color.Red, true, false);
                // A wait that ended with neither condition counts as success.
                if (0 > err) err = 0;
                if (0 == err)
                    return true;

                return false;
            }
            catch (Exception ex)
            {
                // Any exception, such as a non-numeric baud text, is logged and the connection
                // timer started again.
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x2516" }, Color.Red);
                ton_connection.Start();
                return false;
            }
        }

        /// <summary>
        /// Releases the device and closes the port. Unless noBluetooth is set, TchOff and
        /// BluetoothAllow run first; if that wait ends with status 0, 4 or 5 the method returns
        /// false and leaves the port open and dcsStatus unchanged.
        /// </summary>
        bool disconnect(bool noBluetooth = false)
        {
            if (!connected())
                return false;

            try
            {
                if (!noBluetooth)
                {
                    // restart bluetooth => but don't disconnect
                    this.taskStop("disconnect1");
                    taskBegin();
                    dcs.taskStart(Dcs.Tasks.TASK_TchOff);
                    dcs.taskStart(Dcs.Tasks.TASK_BluetoothAllow);

                    this.stepTask(true);
                    int err = -1;
                    // Same wait loop as in connect, with 12 marking a failure status.
                    while (0 > err && "running" == this.taskStopReason)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if ("" == this.taskStopReason)
                            err = 0;
                        if (0 == this.dcsStatus || 4 == this.dcsStatus || 5 == this.dcsStatus)
                            err = 12;
                    }
                    if (0 > err)
                        err = 0;
                    if (0 != err) return false;
                }

                // After the device tasks, validity flags are reset, tasks and timer stopped, the
                // port closed and the status set to 0 before the display is refreshed.
                dcs.config.validConnect = dcs.config.validFirmwareCrc = dcs.config.validBt = false;
                dcs.config.dcsFirmwareType = Dcs.Config.DcsFirmwareType.DISCONNECTED;
                config_display(null);
                this.taskStop("disconnect");
                ton_connection.Stop();
                vcom_close();
                this.dcsStatus = 0;
                setSerialPort(this.cb_vcom_port.Text, int.Parse(this.cb_vcom_baud.Text), int.Parse(this.cb_vcom_databits.Text), (Parity)this.cb_vcom_parity.SelectedIndex, (StopBits)this.cb_vcom_stopbits.SelectedIndex, (Handshake)this.cb_vcom_handshake.SelectedIndex);
                setDcsStatus();

                return true;
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x2574" }, Color.Red);
                ton_connection.Start();
                return false;
            }
        }

        /// <summary>
        /// Toggles the connection and shows a yellow icon while doing so. If an action is running,
        /// it is warned about first and afterwards a UserBreakException is thrown; when this click
        /// is handled from a DoEvents call inside that action, the exception unwinds out through
        /// it.
        /// </summary>
        private void btn_connect_Click(object sender, EventArgs e)
        {
            this.lbl_connect_icon.BackColor = Color.Yellow;

            if (0 != this.actionRunning)
                tl8consoleWrite("Beende laufende Aktion {0}", "msg_dlg", new string[] { this.actionRunning.ToString() }, Color.Red, true, true);
            if (connected())
                disconnect();
            else
                connect();

            if (0 != this.actionRunning)
                throw new UserBreakException(tl8err("User break by connect button"));
        }

        /// <summary>
        /// Expands the panel and flashes its header twice in about 225 ms; Refresh is needed before
        /// each Sleep because the sleep blocks the message loop that would otherwise repaint. The
        /// last colour change back is repainted later.
        /// </summary>
        void ddp_highlight(altadex.DropDownPanel ddp)
        {
            ddp.Expanded = true;
            Color bc = ddp.pnlHeader.BackColor;
            ddp.pnlHeader.BackColor = SystemColors.Highlight;
            Refresh();
            System.Threading.Thread.Sleep(75);
            ddp.pnlHeader.BackColor = bc;
            Refresh();
            System.Threading.Thread.Sleep(75);
            ddp.pnlHeader.BackColor = SystemColors.Highlight;
            Refresh();
            System.Threading.Thread.Sleep(75);
            ddp.pnlHeader.BackColor = bc;
        }

        private void menu_login_Click(object sender, EventArgs e)
        {
            // The level returned by login replaces userLvl and set_buttons applies it at once.
            userLvl = login(userLvl);
            set_buttons();
        }

        private void menu_change_password_Click(object sender, EventArgs e)
        {
            // Changes the password of the current userName in dSet; the success message is shown
            // only when the dialog returns OK.
            FormChangePW dlg = new FormChangePW(userName, dSet);
            if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                consoleWrite("msg_0036", null, Color.Green);
        }

    }
}
