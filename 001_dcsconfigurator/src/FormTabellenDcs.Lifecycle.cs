/*
 * Keeps the main configurator form in step with its project and its lifetime. pars2texts copies a
 * project parameter set into the form's controls. The constructor builds the UI, restores
 * language, serial ports and the recent-files list from the registry, and loads a project passed
 * on the command line. On closing, the project is saved or the close is cancelled, then the DCS
 * link, serial ports and error log are shut down in order. set_buttons enables and disables menus
 * and buttons from hasProject, the user's rights, dcsStatus and the running DCS task, and other
 * handlers call it after those values change.
 */
using System;
using fb_configurator;
using utility;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Resources;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using dravivio;
using System.Linq;
using System.IO.Ports;
using Microsoft.Win32;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : Form
    {
        /// <summary>
        /// Writes every field of p into its control without reading anything back. The
        /// suspendedLayout counter lets nested calls share one SuspendLayout/ResumeLayout pair:
        /// only the outermost call suspends, and only the call that brings the counter back to zero
        /// resumes and repaints.
        /// </summary>
        private void pars2texts(S_paramsDcs p)
        {
            if (suspendedLayout == 0)
            {
                SuspendLayout();
            }
            suspendedLayout++;
            try
            {
                check_project_autosave.Checked = p.project_autosave;
                check_project_with_log.Checked = p.project_with_log;
                text_project_loglines.Text = p.project_loglines;
                // The log text box is only overwritten when the project keeps a log, so a project
                // without one leaves the current log text in place.
                if (p.project_with_log)
                {
                    txt_log_main.Rtf = p.project_log;
                }
                text_project_name.Text = p.project_name;
                text_project_valvimex_order_number.Text = p.project_valvimex_order_number;
                text_project_complex_name.Text = p.project_complex_name;
                text_project_site_and_building.Text = p.project_site_and_building;
                text_project_model_number_vehiclecontrol.Text = p.project_serial_number_vehiclecontrol;
                text_project_uuid10.Text = p.project_uuid10;
                text_project_uuid3.Text = p.project_uuid3;
                // FindStringExact returns -1 when no item matches, and setting SelectedIndex to -1
                // clears the selection. An unknown stored value therefore leaves the combo box
                // empty instead of throwing. The same holds for every combo box below.
                cb_project_language.SelectedIndex = cb_project_language.FindStringExact(p.project_language);
                rtf_dcs_list.Clear();
                foreach (string DcsUuid in p.dcs_list)
                {
                    // Blank ids are skipped, and so is any id already found in the box text.
                    // Contains is a substring test, so after "ABC" has been added, a later "AB" is
                    // also skipped.
                    if ("" != DcsUuid.Trim() && !rtf_dcs_list.Text.Contains(DcsUuid))
                    {
                        rtf_dcs_list.AppendText(DcsUuid.Trim() + "\n");
                    }
                }
                // Each AppendText ends with "\n", which leaves an empty last line. The lines are
                // passed through sortEmptyLast before the caret is put back at the start.
                rtf_dcs_list.Lines = sortEmptyLast(rtf_dcs_list.Lines);
                rtf_dcs_list.Select(0, 0);
                rtb_device_list.Text = "";
                rtb_device_list.Lines = p.device_list.ToArray();
                rtb_device_list.Select(0, 0);
                check_configuration_dcs_id.Checked = p.with_dcs_id;
                text_configuration_dcs_id_vehicle_number_preset.Text = p.dcs_id_vehicle_number;
                check_configuration_vcom.Checked = p.with_vcom;
                cb_vcom_baud.SelectedIndex = cb_vcom_baud.FindStringExact(p.vcom_baud);
                cb_vcom_databits.SelectedIndex = cb_vcom_databits.FindStringExact(p.vcom_databits);
                cb_vcom_parity.SelectedIndex = cb_vcom_parity.FindStringExact(p.vcom_parity);
                cb_vcom_stopbits.SelectedIndex = cb_vcom_stopbits.FindStringExact(p.vcom_stopbits);
                // Any stored handshake other than "None" is rewritten to "None" in p itself, and a
                // warning is shown. Both change flags are then set, so the project counts as
                // modified and the new value is kept when it is saved.
                if (Handshake.None.ToString() != p.vcom_handshake)
                {
                    p.vcom_handshake = Handshake.None.ToString();
                    MessageBox.Show("Ihr Projekt wurde mit einer frühen Entwicklungsversion vor Mai 2016 erstellt. Ihr COM-Handshake wurde auf 'None' umgestellt, um Probleme mit der aktuellen Prüffirmware zu vermeiden. Bitte speichern Sie Ihr Projekt und verfahren mit allen veralteten Projekten ebenso. Dieses Projekt-Update-Feature steht nur noch kurze Zeit zur Verfügung - vielen Dank für Ihr Verständnis.", "Entwicklerhinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    p.changedByDialog = p.changed = true;
                }
                cb_vcom_handshake.SelectedIndex = cb_vcom_handshake.FindStringExact(p.vcom_handshake);
                check_configuration_bt.Checked = p.with_bt;
                cb_bt_baud.SelectedIndex = cb_bt_baud.FindStringExact(p.bt_baud);
                cb_bt_databits.SelectedIndex = cb_bt_databits.FindStringExact(p.bt_databits);
                cb_bt_parity.SelectedIndex = cb_bt_parity.FindStringExact(p.bt_parity);
                cb_bt_stopbits.SelectedIndex = cb_bt_stopbits.FindStringExact(p.bt_stopbits);
                cb_bt_handshake.SelectedIndex = cb_bt_handshake.FindStringExact(p.bt_handshake);
                check_configuration_firmware.Checked = p.with_firmware;
                text_firmware_path.Text = p.firmware_path;
                lbl_firmware_version_preset.Text = p.firmware_version_preset;
                lbl_firmware_date_preset.Text = p.firmware_date_preset;
                lbl_firmware_chksum_preset.Text = p.firmware_chksum_preset;
                check_configuration_devices.Checked = p.with_devices;
                check_bt_check_backup.Checked = p.bt_check_backup;
                check_bt_check_restore.Checked = p.bt_check_restore;
                // The same stored value fills the preset label and its copy, so both always show
                // the same text after loading.
                lbl_eep_backup_serial_preset_copy.Text = lbl_eep_backup_serial_preset.Text = p.eep_backup_serial;
                lbl_eep_backup_date_preset_copy.Text = lbl_eep_backup_date_preset.Text = p.eep_backup_date;
                // The EEPROM backup for the DCS config comes from the form's own pars field, not
                // from the p argument passed in.
                dcs.config.eepBackup = pars.eep_backup; // nicht preset
                check_dcs_check_backup.Checked = p.dcs_check_backup;
                check_dcs_check_restore.Checked = p.dcs_check_restore;
                check_dcs_check_configuration_firmware.Checked = p.dcs_check_configuration_firmware;
                check_dcs_check_configuration.Checked = p.dcs_check_configuration;
                check_dcs_check_product.Checked = p.dcs_check_product;
                check_service_dcs_firmware.Checked = p.with_dcs_firmware;
                text_dcs_firmware_path.Text = p.dcs_firmware_path;
                lbl_dcs_firmware_version_preset.Text = p.dcs_firmware_version_preset;
                lbl_dcs_firmware_date_preset.Text = p.dcs_firmware_date_preset;
                lbl_dcs_firmware_chksum_preset.Text = p.dcs_firmware_chksum_preset;
                check_service_dcs_checkfirmware.Checked = p.with_dcs_checkfirmware;
                text_dcs_checkfirmware_path.Text = p.dcs_checkfirmware_path;
                lbl_dcs_checkfirmware_version_preset.Text = p.dcs_checkfirmware_version_preset;
                lbl_dcs_checkfirmware_date_preset.Text = p.dcs_checkfirmware_date_preset;
                lbl_dcs_checkfirmware_chksum_preset.Text = p.dcs_checkfirmware_chksum_preset;
                check_service_product.Checked = p.with_product;
                text_product_name_preset.Text = p.product_name;
                text_product_wnr_preset.Text = p.product_wnr;
                text_product_bg_board_preset.Text = p.product_bg_board;
                text_product_serial_number_preset.Text = p.product_serial_number;
                text_product_week_preset.Text = p.product_week;
                check_product_autoweek.Checked = p.product_autoweek;
            }
            finally
            {
                // Runs even when a control assignment throws, so the counter cannot stay above
                // zero and leave layout suspended for good.
                suspendedLayout--;
                if (suspendedLayout == 0)
                {
                    Invalidate();
                    ResumeLayout();
                }
            }
        }

        private string xmlfile = ""; // >0 = Programm wurde vom DCS gestartet
        
        /// <summary>
        /// Current project parameters. The constructor clears their change flags after setup, and
        /// pars2texts shows them in the controls.
        /// </summary>
        public S_paramsDcs pars = new S_paramsDcs(true);
        
        private Dcs dcs = new Dcs();
        private string taskStopReason = "";

        private SRecDec srecDec = new SRecDec();
        
        private string connection_str = "";
        private string connection_str_dcs = "";


        private int MAX_DCS_UUID_LENGTH = 28;
        private string rtf_dcs_list_errmsg = "";

        private System.Drawing.Font printFontDcs = new System.Drawing.Font("Arial", 10);
        private System.Drawing.Font printFontDevices = new System.Drawing.Font("Arial", 10);

        string lastFirmwarePath = "";
        /// <summary>
        /// Port name for the BT check slave. It starts as a placeholder text and is replaced by the
        /// registry value "vcom_port_btslave" when one exists.
        /// </summary>
        string com_bt_check_slave = "";
        string com_bt_check_master = "";
        /// <summary>
        /// Serial port for the BT check master. It is closed during form shutdown.
        /// </summary>
        SerialPort serialPortBtMaster = new SerialPort();

        string lastDcsFirmwarePath = "";
        string lastDcsCheckFirmwarePath = "";
        
        /// <summary>
        /// Builds the form, reads language, serial ports and MRU list from
        /// HKCU\SOFTWARE\VALVIMEX\dcs_configurator, and, when a file name is passed, loads that
        /// project. Errors during setup are written to the console and do not stop construction.
        /// </summary>
        public FormTabellenDcs(string[] args)
        {
            try
            {
                InitializeComponent();
                Icon = (Icon) CLang.getIcon("ProgrammIcon_dcs_configurator_64");

                // Builds the rights table from dSet, then commits the data set. Rows that exist
                // now are no longer counted as pending changes.
                rights = new Rights(dSet);
                dSet.AcceptChanges();

                errorProviderDcs.BlinkStyle = ErrorBlinkStyle.NeverBlink;

                mruMenu = new JWC.MruStripMenuInline(menu_project, menu_last_opened, new JWC.MruStripMenu.ClickedHandler(OnMruFile), "SOFTWARE\\VALVIMEX\\dcs_configurator\\MRU", true, 8);
                mruMenu.LoadFromRegistry();
                
                // Sprache holen und einstellen: (nach registrieren)
                String sprache = System.Globalization.CultureInfo.InstalledUICulture.ToString();
                // The key is opened read-only. If the key is missing or has no "language" value,
                // the installed UI culture name is used instead.
                RegistryKey t_key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\VALVIMEX\\dcs_configurator", false);
                if (t_key != null)
                {
                    sprache = t_key.GetValue("language", System.Globalization.CultureInfo.InstalledUICulture.ToString()).ToString();
                    t_key.Close();
                }
                setLanguage(sprache);

                String version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
                // The product name and its version placeholder pass through the translation table
                // before the version is put in, so the title follows the language set just above.
                programName = String.Format(tl8(Application.ProductName + " v{0}", "program"), Application.ProductVersion);
                tl8consoleWrite(Application.ProductName + " v{0}", "program", new string[] { Application.ProductVersion }, Color.Green, true, true);

                #region .Net2.0zu3.0 layout
                
                //Projekt-UUID hinzufügen
                ddp_project_uuid.pnlHeader.Controls.Add(panel_project_uuid_header);
                // Each collapsible panel gets its header panel and icon. Only the project UUID
                // panel starts expanded, and all the other panels start collapsed.
                ddp_project_uuid.setIconVisible(true);
                ddp_project_uuid.Expanded = true;
                
                //DCS-ID einstellen
                ddp_configuration_dcs_id.pnlHeader.Controls.Add(panel_configuration_dcs_id_header);
                ddp_configuration_dcs_id.setIconVisible(true);
                ddp_configuration_dcs_id.Expanded = false;
                
                //Serielle Schnittstelle einstellen
                ddp_configuration_vcom.pnlHeader.Controls.Add(panel_configuration_vcom_header);
                ddp_configuration_vcom.setIconVisible(true);
                ddp_configuration_vcom.Expanded = false;
                
                //BT-Adapter einstellen
                ddp_configuration_bt.pnlHeader.Controls.Add(panel_configuration_bt_header);
                ddp_configuration_bt.setIconVisible(true);
                ddp_configuration_bt.Expanded = false;
                
                //Firmware einstellen 
                ddp_configuration_firmware.pnlHeader.Controls.Add(panel_configuration_firmware_header);
                ddp_configuration_firmware.setIconVisible(true);
                ddp_configuration_firmware.Expanded = false;
                
                //Komponenten/Geräte einstellen
                ddp_configuration_devices.pnlHeader.Controls.Add(panel_configuration_devices_header);
                ddp_configuration_devices.setIconVisible(true);
                ddp_configuration_devices.Expanded = false;
                
                //BT-Adapter prüfen
                ddp_service_bt_check.pnlHeader.Controls.Add(panel_service_bt_check_header);
                ddp_service_bt_check.setIconVisible(true);
                ddp_service_bt_check.Expanded = false;
                
                //DCS prüfen
                ddp_service_dcs_check.pnlHeader.Controls.Add(panel_service_dcs_check_header);
                ddp_service_dcs_check.setIconVisible(true);
                ddp_service_dcs_check.Expanded = false;
                
                //DCS aktualisieren
                ddp_service_dcs_firmware.pnlHeader.Controls.Add(panel_service_dcs_firmware_header);
                ddp_service_dcs_firmware.setIconVisible(true);
                ddp_service_dcs_firmware.Expanded = false;
                
                //Prüfprogramm aktualisieren
                ddp_service_dcs_checkfirmware.pnlHeader.Controls.Add(panel_service_dcs_checkfirmware_header);
                ddp_service_dcs_checkfirmware.setIconVisible(true);
                ddp_service_dcs_checkfirmware.Expanded = false;
                
                //Produktinformationen ändern
                ddp_service_product.pnlHeader.Controls.Add(panel_service_product_header);
                ddp_service_product.setIconVisible(true);
                ddp_service_product.Expanded = false;

                #endregion .Net2.0zu3.0 layout

	            ddp_service_bt_check.Expanded = false;
                ddp_service_dcs_check.Expanded = false;
                
                {
                    // Aktuellen DCS-Port holen:
                    string actualPort = "COM1";
                    // The default port is the last name returned by GetPortNames, or COM1 when
                    // there are none. A "vcom_port" registry value overrides it. For example, with
                    // ports COM3 and COM5 and no registry value, COM5 is used. setSerialPort sits
                    // in finally, so it still runs with 38400 baud, 8 data bits, no parity, one
                    // stop bit and no handshake if the lookup throws.
                    try
                    {
                        // Letzten Port vorbelegen:
                        string[] ports = SerialPort.GetPortNames();
                        if (ports.Count() != 0)
                        {
                            actualPort = ports[ports.Count() - 1];
                        }
                        actualPort = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "vcom_port", actualPort);
                    }
                    finally
                    {
                        setSerialPort(
                             actualPort
                             , 38400
                             , 8
                             , Parity.None
                             , StopBits.One
                             , Handshake.None
                             );
                    }
                }

                com_bt_check_slave = "COM???";
                    // If the registry read throws, the finally block still fills the combo box,
                    // and the exception then goes on to the constructor's outer catch. Errors
                    // while filling the combo box are ignored.
                    try
                    {
                        com_bt_check_slave = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "vcom_port_btslave", com_bt_check_slave);
                    }
                    finally
                    {
                        try
                        {
                            cb_com_bt_check_slave.Items.Clear();
                            cb_com_bt_check_slave.Items.AddRange(SerialPort.GetPortNames());
                            // Setting Text instead of SelectedIndex lets the stored name appear
                            // even if that port is not present right now.
                            cb_com_bt_check_slave.Text = com_bt_check_slave;
                        }
                        catch
                        {
                        }
                    }

                // The DCS timeout timer gets 10 s and the connection wait timer gets 3 s. Both
                // stay stopped until a connection step starts them.
                timerTimeoutDcs.Interval = 10000;
                timerTimeoutDcs.Stop();
                ton_connection.Interval = 3000;    // Wartezeit, bis Verbindung besteht
                ton_connection.Stop();
            }
            catch (Exception e)
            {
                consoleWrite("msg_0000", new string[] { e.Message + " Cid=0x1469"}, Color.Red, true);
            }
            // Runs after the try block, so it also runs after a setup error. The form starts with
            // no unsaved or dialog changes recorded, whatever the setup code did to pars.
            pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;
            config_display(null); // alles hidden
            // Only the first argument is used as a project file. Any other arguments are ignored.
            if (args.Length != 0) // Aufruf mit Dateinamen: ist also eine Computerdatei!
            {
                loadDcs(args[0], true);
            }
            // Runs after the optional load, so the enabled state reflects whether a project is now
            // open.
            set_buttons();
        }

        /// <summary>
        /// Shortcuts work only when no modifier key is held. F7, F8 and F9 switch tabs, and F11
        /// clicks the send-to-DCS button. PerformClick does nothing while that button is disabled,
        /// so the F11 shortcut obeys the same checks as set_buttons.
        /// </summary>
        private void FormTabellenDcs_KeyDown(object sender, KeyEventArgs e)
        {
            if (Control.ModifierKeys != Keys.None)
            {
                return;
            }
            switch (e.KeyCode)
            {
                case Keys.F7:
                    {
                        tabControl_form.SelectTab(tab_log);
                        e.Handled = true;
                        break;
                    }
                case Keys.F8:
                    {
                        tabControl_form.SelectTab(tab_configuration);
                        e.Handled = true;
                        break;
                    }
                case Keys.F9:
                    {
                        tabControl_form.SelectTab(tab_service);
                        e.Handled = true;
                        break;
                    }
                case Keys.F11:
                    {
                        btn_to_dcs.PerformClick();
                        e.Handled = true;
                        break;
                    }
                // The keypad plus and minus keys step the vehicle number preset. Unlike the
                // function keys, they leave Handled unset.
                case Keys.Add:
                    {
                        btn_vehicle_number_preset_inc.PerformClick();
                        break;
                    }
                case Keys.Subtract:
                    {
                        btn_vehicle_number_preset_dec.PerformClick();
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void FormTabellenDcs_FormClosing(Object sender, FormClosingEventArgs e)
        {
            // When called from another thread, the handler re-posts itself to the UI thread and
            // returns.
            if (this.InvokeRequired)
            {
                FormClosingCallback d = new FormClosingCallback(FormTabellenDcs_FormClosing);
                this.BeginInvoke(d, new object[] { sender, e });
                return;
            }

            // A running action is announced in the log, and actionRunning is reset to 0 before the
            // project is saved.
            if (0 != actionRunning)
            {
                tl8consoleWrite("Beende laufende Aktion {0}", "msg_dlg", new string[] {actionRunning.ToString()}, Color.Red, true, true); // "Beende laufende Aktion {0}"
                actionRunning = 0;
            }
            // saveDcs gets mode 1 with autosave and mode 0 without it. In both cases any result
            // other than OK cancels the close.
            if (pars.project_autosave)
            {
                if (DialogResult.OK != saveDcs(true, 1))
                {
                    e.Cancel = true;
                }
            }
            else
            {   // Projekt erzwingen oder abbrechen
                if (DialogResult.OK != saveDcs(true, 0))
                {
                    e.Cancel = true;
                }
            }

            // When the close is cancelled, the error log is only flushed, not closed, because the
            // form stays open and keeps writing to it.
            if (e.Cancel)
            {   // noch ein bisschen dableiben...
                try
                {
                    CLang.errFile.Flush();
                }
                catch
                {
                }
                return;
            }

            // Sauberer Abgang: Routinen verwenden, die die Dinge wieder sauber zurücksetzen (Countdowns etc.)
            try
            {
                // Shutdown order: disconnect the DCS, close the DCS serial port, close the BT
                // master port, then close the error log and set it to null. A dot is logged after
                // each step, and any exception ends the sequence with the alternate farewell line.
                logText("Bye", "", -3);
                disconnect(false);
                logText(".", "", -3);
                vcom_close();
                logText(".", "", -3);
                serialPortBtMaster.Close();
                logText(".", "", -3);
                try
                {
                    CLang.errFile.Close();
                    CLang.errFile = null;
                }
                catch
                {
                }
                // Five rounds of 100 ms sleep plus DoEvents, about half a second in total, let
                // pending UI messages run while a dot is logged each round.
                Thread.Sleep(100); Application.DoEvents(); logText(".","",-3);
                Thread.Sleep(100); Application.DoEvents(); logText(".","",-3);
                Thread.Sleep(100); Application.DoEvents(); logText(".","",-3);
                Thread.Sleep(100); Application.DoEvents(); logText(".","",-3);
                Thread.Sleep(100); Application.DoEvents(); logText(".","",-3);
                logText(". Good bye","", -3);
            }
            catch
            {
                logText("Bye, bye :-(","Bye, bye :-(", -3);
            }
            // Refresh paints the final log lines before the one-second pause holds the form on
            // screen.
            Refresh();
            Thread.Sleep(1000);
        }

        #region Verbindung zu DCS
        
        /// <summary>
        /// Shared by tool strip items and ordinary controls. The sender's Name picks the text shown
        /// in the status label. Names not listed leave the label unchanged, and btn_mouseLeave
        /// clears it.
        /// </summary>
        private void btn_mouseEnter(object sender, EventArgs e)
        {
            string n = "";
            if (sender is ToolStripItem)
            {
                n = ((ToolStripItem) sender).Name;
            }
            else if (sender is Control)
            {
                n = ((Control) sender).Name;
            }
            switch (n)
            {
                case "btn_new_project":
                    {
                        lbl_tooltip.Text = menu_new_project.Text;
                        break;
                    }
                case "btn_open_project":
                    {
                        lbl_tooltip.Text = menu_open_project.Text;
                        break;
                    }
                case "btn_save_project":
                    {
                        lbl_tooltip.Text = menu_save_project.Text;
                        break;
                    }
                case "btn_project_options":
                    {
                        lbl_tooltip.Text = menu_options_project.Text;
                        break;
                    }
                // The small connect label shows the same tooltip as the connect button.
                case "btn_connect":
                case "lbl_connect_tiny":
                    {
                        lbl_tooltip.Text = toolTips.GetToolTip(btn_connect);
                        break;
                    }
                case "btn_to_dcs":
                    {
                        lbl_tooltip.Text = toolTips.GetToolTip(btn_to_dcs);
                        break;
                    }
                case "cb_vcom_port":
                    {
                        lbl_tooltip.Text = tl8("DCS Port wählen", ":ToolStripStatusLabel FormTabellenDcs.lbl_tooltip.Text");
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        }

        private void btn_mouseLeave(object sender, EventArgs e)
        {
            lbl_tooltip.Text = "";
        }

        /// <summary>
        /// The port list is rebuilt each time the drop-down opens, so adapters plugged in after
        /// startup appear.
        /// </summary>
        private void cb_vcom_port_DropDown(object sender, EventArgs e)
        {
            cb_vcom_port.Items.Clear();
            cb_vcom_port.Items.AddRange(SerialPort.GetPortNames());
        }
        #endregion

        /// <summary>
        /// Called after changes to the project, login, connection or task. allow is true only while
        /// the DCS has no task running.
        /// </summary>
        private void set_buttons()
        {
            bool allow = dcs.task == Dcs.Tasks.TASK_NO;

            // All DCS port settings are locked while dcsStatus is 1.
            cb_vcom_port.Enabled = cb_vcom_baud.Enabled = cb_vcom_databits.Enabled = cb_vcom_parity.Enabled = cb_vcom_stopbits.Enabled = cb_vcom_handshake.Enabled = (dcsStatus != 1);

            // Without a project, the whole tab control is hidden and disabled. The project menu
            // items that need rights are then off as well.
            tabControl_form.Enabled = tabControl_form.Visible = hasProject;
            menu_project.Enabled = true;
            menu_new_project.Enabled = btn_new_project.Enabled = true;
            menu_open_project.Enabled = btn_open_project.Enabled = true;
            // rights.can(userLvl, ...) gates every action that changes or uses the project.
            // Opening or creating a project and closing the program stay available without a
            // project or login.
            menu_save_project.Enabled = btn_save_project.Enabled = hasProject && rights.can(userLvl, rights.use);
            menu_save_project_as.Enabled = hasProject && rights.can(userLvl, rights.use);
            menu_last_opened.Enabled = true;
            menu_options_project.Enabled = btn_project_options.Enabled = hasProject && rights.can(userLvl, rights.use);
            menu_dcs_list.Enabled = hasProject && rights.can(userLvl, rights.use);
            menu_device_list.Enabled = hasProject && rights.can(userLvl, rights.use);
            menu_close.Enabled = true;
            menu_user.Enabled = hasProject;
            // Login and password change need a user level above zero as well as an open project.
            menu_login.Enabled = menu_change_password.Enabled = hasProject && (userLvl > 0);
            menu_change_password.Enabled = hasProject && (userLvl > 0);
            menu_edit_users.Enabled = hasProject && rights.can(userLvl, rights.user_edit);
            menu_rights.Enabled = true;

            menu_extra.Enabled = true;
            menu_language.Enabled = true;
            menu_extension.Enabled = hasProject && rights.can(userLvl, rights.expert_use);

            menu_help_group.Enabled = true;
            menu_info.Enabled = true;

            // The connect button is disabled while dcsStatus is 2. While dcsStatus is 1 it shows
            // the not-connected icon, and sending to the DCS additionally needs status 1 and no
            // running task.
            btn_connect.Enabled = lbl_connect_tiny.Enabled = (dcsStatus != 2) && hasProject && rights.can(userLvl, rights.use);
            btn_connect.Image = lbl_connect_tiny.Image = (dcsStatus == 1)
                ? Properties.Resources.not_connected_icon_24
                : Properties.Resources.connect_icon_24;
            btn_to_dcs.Enabled = allow && (dcsStatus == 1) && hasProject && rights.can(userLvl, rights.use);
            btn_expand_all.Enabled = hasProject;

            btn_vehicle_number_preset_inc.Enabled = btn_vehicle_number_preset_dec.Enabled = hasProject && rights.can(userLvl, rights.use);
            text_vehicle_number_preset_copy.Visible = text_vehicle_number_preset_copy.Enabled = hasProject;
            // Without the use right, the vehicle number copy field stays visible but read-only.
            text_vehicle_number_preset_copy.ReadOnly = !rights.can(userLvl, rights.use);

            // The tab-level enabled state is set last, after the form-wide controls.
            set_tabs();
        }
        
    }

}
