/*
 * Windows Forms handlers for the firmware, configuration, service and Bluetooth test areas of the
 * DCS configurator form. A firmware file is chosen, loaded through srecDec, packed into
 * dcs.frmwBuff, and its version, date and checksum are shown as preset labels. redFound then
 * compares those labels with the values found on the device. Device and service operations queue
 * tasks on the shared dcs object and start them with stepTask(true). Progress is tracked through
 * the form fields taskStopReason and dcsStatus. The Bluetooth test switches the serial connection
 * between the unit under test (master) and a slave port, polling those fields with Sleep and
 * DoEvents, and can back up and restore the EEPROM around the test.
 */
using System;
using fb_configurator;
using UserBreakException = fb_configurator.FormFb.UserBreakException;
using utility;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;

using dravivio;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : System.Windows.Forms.Form
    {
        #region handler -------------------- firmware ----------------------
        /// <summary>
        /// Picks the starting file for the open dialog: the registry value, or the textbox path
        /// when that is filled. After OK it stores the choice in the textbox and the registry, then
        /// loads it.
        /// </summary>
        private void btn_firmware_open_Click(object sender, System.EventArgs e)
        {
            try
            {
                // The "" default applies when the value name is absent; the cast is needed because
                // GetValue returns object.
                string lastFile = (string)Microsoft.Win32.Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastFirmwareFile",""); // getValue returns Object
                if (!string.IsNullOrEmpty(text_firmware_path.Text))
                {
                    lastFile=text_firmware_path.Text;
                }
                OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Filter = tl8("Intelhex Files (*.hex;*.h32)|*.hex;*.h32|All files (*.*)|*.*","file_filter");
                // With no remembered file the dialog offers a default name in its default folder.
                // Otherwise the stored path is split so the dialog opens in that file's folder
                // with the file preselected.
                if(lastFile == "")
                {
                    dlg.FileName = "Firmware.hex";
                }
                else
                {
                    dlg.InitialDirectory = Path.GetDirectoryName( lastFile);
                    dlg.FileName = Path.GetFileName(lastFile);
                }
                if (System.Windows.Forms.DialogResult.OK == dlg.ShowDialog())
                {
                    // Logs only when the selection differs from the path already in the textbox,
                    // so reopening the same file stays silent.
                    if(text_firmware_path.Text != dlg.FileName)
                    {
                        consoleWrite("Fahrzeug-Software für Projekt ausgewählt '{0}'.",new object[]{dlg.FileName},Color.Blue);
                    }
                    lastFile=dlg.FileName;
                    text_firmware_path.Text = lastFile;
                    Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastFirmwareFile",lastFile); 
                    // allowEmpty is true here, but after a successful dialog the path is never
                    // empty. A returned error is shown both as a message box and as a red console
                    // line.
                    string err = firmware_read(sender,e,true);
                    if(""!=err)
                    {
                        MessageBox.Show(err, "", MessageBoxButtons.OK,MessageBoxIcon.Error );
                        tl8consoleWrite(err, "exception",new object[]{},System.Drawing.Color.Red,true,false);
                    }
                }
            }
            catch(Exception ex)
            {
                // Any exception from the registry, the dialog or loading ends up only as a red
                // console line.
                consoleWrite("msg_0000",new object[]{ex.Message+" Cid=0x4549"},Color.Red );
            }
        }
        
        /// <summary>
        /// Loads the file named in text_firmware_path, packs it into dcs.frmwBuff and fills the
        /// three preset labels. It returns "" on success or a translated error text. On every path
        /// it updates the error marker and calls configuration_firmware_Validated, so the
        /// comparison labels refresh even after a failure.
        /// </summary>
        private string firmware_read(object sender, System.EventArgs e,bool allowEmpty=false)
        {
            string err="";
            // With allowEmpty true and an empty path, loading is skipped and no error is produced;
            // the labels are cleared further down. With allowEmpty false, an empty path is still
            // passed to load and fails there.
            if(false == allowEmpty || "" != text_firmware_path.Text)
            {
                try
                {
                    // Format problems come back as an SRecDec.Error value; other exceptions are
                    // caught below and reported by their type name.
                    SRecDec.Error errDec = srecDec.load(text_firmware_path.Text);
                    if(errDec == SRecDec.Error.NONE)
                    {
                        if(!dcs.firmware128Pack(srecDec)) 
                        {
                            err = tl8err("pack error " + errDec);
                        }
                        else if(dcs.frmwBuff[51] == 0 && dcs.frmwBuff[60] == 0)
                        {
                            // ISO-8859-1 maps every byte to one character, so a fixed byte count
                            // always yields the same number of characters.
                            lbl_firmware_version_preset.Text = Encoding.GetEncoding("ISO-8859-1").GetString(dcs.frmwBuff, 61, 8);
                            lbl_firmware_date_preset.Text =    Encoding.GetEncoding("ISO-8859-1").GetString(dcs.frmwBuff, 40, 11) + " " + Encoding.GetEncoding("ISO-8859-1").GetString(dcs.frmwBuff, 52, 8);
                            // The CRC is printed as eight lowercase hex digits with leading zeros,
                            // e.g. 0x00a1b2c3.
                            lbl_firmware_chksum_preset.Text = "0x" + dcs.frmwCRC32.ToString("x8");
                        }
                        else 
                        {
                            lbl_firmware_version_preset.Text = "";
                            lbl_firmware_date_preset.Text =    Encoding.GetEncoding("ISO-8859-1").GetString(dcs.frmwBuff, 36, 11) + " " + Encoding.GetEncoding("ISO-8859-1").GetString(dcs.frmwBuff, 48, 8);
                            lbl_firmware_chksum_preset.Text = "0x" + dcs.frmwCRC32.ToString("x8");
                        }
                    }
                    else
                    {
                        err = tl8err("load error " + errDec);
                    }
                }catch(Exception ex)
                {
                    err=tl8err("load error " + ex.GetType().ToString());
                }
            }
            // Clears the presets after an error or for an empty path, so values from a previously
            // loaded file do not stay on screen.
            if( ""!=err || ""==text_firmware_path.Text)
            {
                lbl_firmware_chksum_preset.Text = "";
                lbl_firmware_version_preset.Text = "";
                lbl_firmware_date_preset.Text = "";
            }

            // Passing "" removes the error marker, so a successful load clears an earlier error.
            errorProviderDcs.SetError(text_firmware_path, err);
            
            configuration_firmware_Validated(sender,e);
            
            return(err);
        }
        
        /// <summary>
        /// Remembers the path on focus, so that Leave can tell whether it was edited.
        /// </summary>
        private void text_firmware_path_Enter(object sender, System.EventArgs e)
        {
            lastFirmwarePath=text_firmware_path.Text;
        }
        
        /// <summary>
        /// Runs on every text change, including each keystroke. Incomplete paths fail to load and
        /// show the error marker until the path is complete. The project is flagged as changed
        /// either way.
        /// </summary>
        private void text_firmware_path_TextChanged(object sender, System.EventArgs e)
        {
            firmware_read(sender,e,true);
            pars.changed=true;
        }
        
        /// <summary>
        /// Logs a single console entry per edit session instead of one per keystroke, and only if
        /// the text differs from the value stored on Enter.
        /// </summary>
        private void text_firmware_path_Leave(object sender, System.EventArgs e)
        {
            if(lastFirmwarePath != text_firmware_path.Text)
            {
                lastFirmwarePath = text_firmware_path.Text;
                consoleWrite("Fahrzeug-Software für Projekt ausgewählt '{0}'.",new object[]{text_firmware_path.Text},Color.Blue);
            }
        }
        
        #endregion
        
        #region handler -------------------- configuration ------------------

        /// <summary>
        /// Copies the firmware path's error onto the summary label, then applies redFound to each
        /// found/preset pair: version, date and checksum.
        /// </summary>
        private void configuration_firmware_Validated(object sender, System.EventArgs e)
                {
            errorProviderDcs.SetError(lbl_configuration_firmware_preset,errorProviderDcs.GetError(text_firmware_path));        
            redFound(lbl_firmware_version_found,lbl_firmware_version_preset);
            redFound(lbl_firmware_date_found,lbl_firmware_date_preset);
            redFound(lbl_firmware_chksum_found,lbl_firmware_chksum_preset);
            
            // The summary strings join version and date with a space, followed by a long run of
            // spaces and then the checksum. The found and preset summaries are built the same way,
            // so they can be compared as a pair.
            lbl_configuration_firmware_found.Text 
                = lbl_firmware_version_found.Text
                + " " 
                + lbl_firmware_date_found.Text
                + "                                                                                 " 
                + lbl_firmware_chksum_found.Text;
            lbl_configuration_firmware_preset.Text 
                = lbl_firmware_version_preset.Text
                + " " 
                + lbl_firmware_date_preset.Text
                + "                                                                                 "
                + lbl_firmware_chksum_preset.Text;

            // After the individual fields, the combined summaries are compared, and then the
            // overall configuration is revalidated.
            redFound(lbl_configuration_firmware_found, lbl_configuration_firmware_preset);
            
                        configuration_Validated(sender,e);
        }
        
        /// <summary>
        /// Toggling the devices option revalidates the configuration and flags the project as
        /// changed.
        /// </summary>
        private void check_configuration_devices_CheckedChanged(object sender, System.EventArgs e)
        {
            configuration_Validated(sender,e);
            pars.changed=true;
        }
        
        /// <summary>
        /// Writes the edited device list to the DCS. This only happens when rtb_device_list has no
        /// error marker and the user confirms the overwrite. If the user cancels the confirmation,
        /// ok stays true, so no warning follows.
        /// </summary>
        private void btn_configuration_devices_to_dcs_Click(object sender, System.EventArgs e)
        {
            bool ok=true;

            if("" == (string)errorProviderDcs.GetError(rtb_device_list))
            {
                if(DialogResult.OK == CLang.tl8dialog("Die Geräte-Liste im DCS wird beim Übertragen überschrieben | Überschreiben","msg_dlg",null,MessageBoxButtons.OKCancel,MessageBoxIcon.Exclamation,false))
                {
                    string[] cfgDevices=rtb_device_list.Lines;
                    // validConnect is cleared before encoding and checked right after queueing the
                    // write. A connect task is therefore appended whenever no valid connection is
                    // recorded at that moment.
                    dcs.config.validConnect=false;
                    // A non-zero result is a bit mask of encoding problems. It is printed as four
                    // hex digits, e.g. 5 gives "errmask=0x0005".
                    int err = dcs.config.encodeConfigDevices(cfgDevices);
                    if(err == 0) {
                        taskBegin();
                        dcs.taskStart(Dcs.Tasks.TASK_DevicesWrite,null);

                        if(!dcs.config.validConnect)
                        {
                            dcs.taskStart(Dcs.Tasks.TASK_Connect,null);
                            rtb_log.Text="";
                        }
                        tl8consoleWrite("Übertrage Geräteliste zum DCS", "program",null,System.Drawing.Color.Black);
                        // Nothing runs until stepTask(true); taskStart calls only queue the work.
                        stepTask(true);
                    }
                    else
                    {
                        string tlout = string.Format(tl8err("Cid=0x5482 cannot encode config devices errmask=0x{0:x4}"),err);
                        tl8consoleWrite(tlout, "msg_dlg",null,System.Drawing.Color.Red,true,false);
                        ok=false;
                    }
                }
            }
            else
            {
                // A marked device list skips the transfer and only shows the "check the marked
                // fields" warning.
                ok=false;
            }
            if(!ok)
            {
                CLang.tl8dialog("Bitte prüfen Sie die markierten Felder","msg_dlg",null,MessageBoxButtons.OK,MessageBoxIcon.Warning,false);
            }
        }
        
        /// <summary>
        /// Applies redFound in both directions between the found and preset device boxes. It then
        /// flattens each box into its summary label by appending "." after every line, e.g. lines
        /// "A" and "B" become "A.B.", and compares the summaries.
        /// </summary>
        private void configuration_devices_Validated(object sender, System.EventArgs e)
        {
            redFound(rtb_devices_found,rtb_devices_preset);
            redFound(rtb_devices_preset,rtb_devices_found);
            lbl_configuration_devices_found.Text = "";
            foreach(string s in rtb_devices_found.Lines) { lbl_configuration_devices_found.Text += s + "."; }
            lbl_configuration_devices_preset.Text = "";
            foreach(string s in rtb_devices_preset.Lines) { lbl_configuration_devices_preset.Text += s + "."; }
            redFound(lbl_configuration_devices_found,lbl_configuration_devices_preset);

            configuration_Validated(sender,e);
        }

        #endregion         
        #region handler -------------------- service  -----------------

        /// <summary>
        /// Has an empty body; the service check boxes still route through it before flagging the
        /// project as changed.
        /// </summary>
        private void service_Validated(object sender, System.EventArgs e)
        {
        }
        
        private void check_bt_check_backup_CheckedChanged(object sender, System.EventArgs e)
        {
            service_Validated(sender,e);
            pars.changed=true;
        }
        
        private void check_bt_check_restore_CheckedChanged(object sender, System.EventArgs e)
        {
            service_Validated(sender,e);
            pars.changed=true;
        }
        
        #endregion
        #region handler -------------------- onlyservice  -----------------

        private void check_dcs_check_product_CheckedChanged(object sender, System.EventArgs e)
        {
            service_Validated(sender,e);
            pars.changed=true;
        }
        #endregion
        
        #region bt_test
        
        /// <summary>
        /// Refreshes the list of serial ports every time the drop-down opens, so adapters plugged
        /// in later appear.
        /// </summary>
        private void cb_com_bt_check_slave_DropDown(object sender, System.EventArgs e)
        {
            cb_com_bt_check_slave.Items.Clear();
            cb_com_bt_check_slave.Items.AddRange(SerialPort.GetPortNames());
        }
        
        /// <summary>
        /// Hides the pass/fail images and the step progress bar, and clears the step text.
        /// </summary>
        private void bt_check_hide(object sender, System.EventArgs e)
        {
            pic_bt_check_good.Visible = pic_bt_check_bad.Visible = false;
            pb_bt_check_step.Visible=false;
            lbl_bt_check_step.Text="";
        }
        
        /// <summary>
        /// Runs the Bluetooth test as a fixed sequence: check ports, back up, configure the master,
        /// switch to the slave, allow Bluetooth, test, switch back, restore. errmask is negative
        /// while a step runs, 0 when the step succeeded, and a positive stop code otherwise. Each
        /// step throws when errmask is not 0, and the catch block reports the message. When the
        /// user chooses to restore an interrupted run, only the restore and result steps run.
        /// </summary>
        private void btn_service_bt_check_Click(object sender, System.EventArgs e)
        {
            Exception breakExc=null;
                
            // Result bits: 0x02 means bt_check reported no errors, 0x200 means it reported
            // transmission errors. These bits decide the final messages even when a later step
            // fails.
            int desINThmask=0;
            int bt_err=0;
            int errmask = -1;
            
            // Poll counter for the wait loops: 100 polls of about 100 ms each give roughly a 10
            // second timeout per connect or disconnect wait.
            int tOverALL=100;
            
            string reason="";
            bool oldBackUpAvailable=false;
            
            try
            {
                // Counts nested actions; it is decremented at the end and decides whether a user
                // break is rethrown.
                actionRunning++;
                
                pic_bt_check_good.Visible=pic_bt_check_bad.Visible=false;
                pb_bt_check_step.Visible=true;
                pb_bt_check_step.Minimum=1;
                pb_bt_check_step.Maximum=8;
                
                errmask = -1;
                
                lbl_bt_check_step.Text =  tl8("1 Prüfung und Sicherung vor dem Test","bt_check");
                pb_bt_check_step.Value   =1;
                
                com_bt_check_slave=cb_com_bt_check_slave.Text;
                // The master is the unit under test, on the port serialPortDcs currently has open.
                com_bt_check_master=serialPortDcs.PortName; 
                 
                if(errmask<0)
                {
                    // Port checks only append to reason and set codes 11 or 12. The confirmation
                    // dialog is shown in every case. errmask becomes 0 only if the user presses OK
                    // and no check failed.
                    if("COM???" == com_bt_check_slave || "" == com_bt_check_slave)
                    {
                        reason = reason + string.Format(tl8err("'{0}' ist kein zulässiger Portname"),com_bt_check_slave) + System.Environment.NewLine + System.Environment.NewLine;
                        errmask = 11;
                    }
                    if(com_bt_check_master == com_bt_check_slave)
                    {
                        reason = reason + tl8err("Portname von Prüfling und Bluetoothslave dürfen nicht gleich sein.") + System.Environment.NewLine + System.Environment.NewLine;
                        errmask = 12;
                    }
                    // If the user cancels with valid ports, errmask stays -1. That skips the
                    // warning dialog below, because it is not positive, but still throws the stop
                    // exception.
                    if(DialogResult.OK == CLang.tl8dialog("DCS-UUID und Geräteliste auf dem DCS werden überschrieben. Falls der Test stoppt, starten Sie ihn zum Wiederherstellen bitte erneut. Sie benötigen einen Bluetoothslave an Port '{0}'.{1}", "msg_dlg", new object[] {com_bt_check_slave,System.Environment.NewLine + System.Environment.NewLine+ reason + System.Environment.NewLine, tl8("Trotzdem Fortfahren?","msg_dlg") }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, false) 
                        && errmask<0)
                    {
                        errmask = 0;
                    }
                }
                // A unit running CHECK firmware cannot be the master. Yes selects its port as the
                // slave and stops with 13 so the user can reconnect the real unit. Cancel stops
                // with 14, and No leaves errmask unchanged. If its port is already the slave, the
                // test stops with 15.
                if(Dcs.Config.DcsFirmwareType.CHECK == dcs.config.dcsFirmwareType)
                {
                    if(serialPortDcs.PortName != com_bt_check_slave)
                    {
                        switch (dravivio.CLang.tl8dialog("Der verbundene DCS enthält Prüffirmware. Möchten Sie Port '{0}' als Bluetoothslave-Gegenstelle für den Bluetoothtest nutzen? Bei 'Nein' wird Port '{1}' genutzt. | Bluetoothslave wählen ?","msg_dlg",new object[]{serialPortDcs.PortName,com_bt_check_slave},MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, false))
                        {
                        case DialogResult.No:
                            break;
                        case DialogResult.Yes:
                            com_bt_check_slave = serialPortDcs.PortName;
                            errmask = 13;
                            break;
                        default:
                            errmask = 14;
                            break;
                        }

                    }
                    else
                    {
                        dravivio.CLang.tl8dialog("Der verbundene DCS an Port '{0}' enthält Prüffirmware und ist bereits als Bluetoothslave-Gegenstelle für den Bluetoothtest ausgewählt. Bitte verbinden Sie den Prüfling mit Betriebsfirmware mit dem Programm und starten den Test erneut.","msg_dlg",new object[]{com_bt_check_slave},MessageBoxButtons.OK, MessageBoxIcon.None, false);
                        errmask = 15;
                    }
                    
                }
                else if(Dcs.Config.DcsFirmwareType.APPLICATION == dcs.config.dcsFirmwareType && "" != lbl_eep_backup_date_preset_copy.Text)
                {
                    switch (dravivio.CLang.tl8dialog("Der letzte Test wurde unterbrochen. Möchten Sie den DCS-Zustand vor dem unterbrochenen Test von '{0}' wiederherstellen?","msg_dlg",new string[]{lbl_eep_backup_date_preset_copy.Text},MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, false))
                    {
                        case DialogResult.No:
                            break;
                        case DialogResult.Yes:
                            oldBackUpAvailable=true;
                            break;
                        case DialogResult.Cancel:
                            errmask=16;
                            break;
                        default:
                            break;
                    }
                }
                
                // The chosen slave port is remembered even if the test stops right after this.
                Microsoft.Win32.Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "vcom_port_btslave",com_bt_check_slave);
                
                cb_com_bt_check_slave.Text=com_bt_check_slave;
                
                // A restore-only run ignores the earlier port check results, because no slave
                // connection is needed.
                if(oldBackUpAvailable)
                {
                    errmask = 0;
                }
                
                if(errmask > 0)
                {
                    CLang.tl8dialog("Der Bluetoothtest kann nicht durchgeführt werden. {0}","msg_dlg",new object[]{System.Environment.NewLine + System.Environment.NewLine + reason},MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                }
                
                if(errmask != 0)
                {
                    throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                }
                // Full test path. It runs only when no interrupted backup is being restored.
                if(false == oldBackUpAvailable)
                {
                    tl8consoleWrite("Starte Bluetoothtest", "bluetoothtest",null,System.Drawing.Color.Green,true,true);
                    
                    // step 2
                    errmask = -2;
                    lbl_bt_check_step.Text =  tl8("2 Prüfung und Sicherung vor dem Test","bt_check");
                    pb_bt_check_step.Value   =2;
                    taskBegin();
                    // Connect, CRC, Bluetooth state and optional EEPROM backup are queued here,
                    // but they only run after stepTask(true) further down, together with the
                    // master configuration tasks.
                    dcs.taskStart(Dcs.Tasks.TASK_Connect,null);

                    rtb_log.Text=""; 
                    rtb_log.Text=""; 

                    dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc,null);
                    dcs.taskStart(Dcs.Tasks.TASK_Bluetooth,null);

                    // The backup flags are set before TASK_EepAll so that its read is handled as a
                    // backup and the earlier EEPROM data counts as invalid.
                    if(check_bt_check_backup.Checked){
                        dcs.config.validEep=false;
                        dcs.config.backingupEep=true;
                        dcs.taskStart(Dcs.Tasks.TASK_EepAll,null);
                    }
                    // step 3
                    errmask = -3;
                    lbl_bt_check_step.Text =  tl8("3 Konfiguration für den Test","bt_check");
                    pb_bt_check_step.Value   =3;
                    consoleWrite("Prüfling an Port '{0}' wird als Bluetoothmaster konfiguriert.",new object[]{com_bt_check_master},Color.Green,true);
                    
                    // Writes the test UUID and device list that turn the unit into Bluetooth
                    // master, then queues TchOn and a reconnect.
                    dcs.taskStart(Dcs.Tasks.TASK_DcsUuidWriteBtMaster,null);
                    dcs.taskStart(Dcs.Tasks.TASK_DevicesWriteBtMaster,null);
                    dcs.taskStart(Dcs.Tasks.TASK_TchOn,null);
                    dcs.taskStart(Dcs.Tasks.TASK_Connect,null);
                    
                    rtb_log.Text=""; 
                    rtb_log.Text=""; 

                    stepTask(true);
                    // Waits while the task queue reports "running". "" means every queued task
                    // finished, so errmask becomes 0. Any other stop reason leaves errmask
                    // negative, which makes the throw below fire. A lost or faulted connection
                    // gives 32.
                    while(errmask<0 && "running" == taskStopReason)
                    {
                            System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if("" == taskStopReason)
                        {
                            errmask=0;
                        }
                        if(dcsStatus==(byte)Dcs.DcsStatus.Disconnected
                            ||dcsStatus==(byte)Dcs.DcsStatus.ConnectFault
                            ||dcsStatus==(byte)Dcs.DcsStatus.CommFault
                        )
                        {
                            errmask=32;
                        }
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                    }
                    
                    // step 4
                    errmask = -4;
                    lbl_bt_check_step.Text =  tl8("4.1 Trennen des Bluetoothmasters","bt_check");
                    
                    pb_bt_check_step.Value  =4;
                    // Drops the master connection and waits up to about 10 s for Disconnected; on
                    // timeout the code is 411.
                    disconnect(false);
                    tOverALL=100;
                    while(errmask<0)
                    {
                            System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if(dcsStatus==(byte)Dcs.DcsStatus.Disconnected)
                        {
                            errmask=0;
                        }
                        if(tOverALL -- <= 0) { errmask = 411;}
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                    }
                   
                     
                     
                    
                    // step 5
                    errmask = -4;
                    lbl_bt_check_step.Text =  tl8("4.2 Verbinden des Bluetoothslaves","bt_check");
                    pb_bt_check_step.Value   =4;
                    consoleWrite("Verbinde mit Bluetoothslave an Port '{0}' als Gegenstelle.",new object[]{com_bt_check_slave},Color.Green,true);
                    // A connection is attempted only if the port combo box actually shows the
                    // slave port after the assignment; otherwise the code is 432.
                    cb_vcom_port.Text=com_bt_check_slave;
                    if(cb_vcom_port.Text ==com_bt_check_slave) {
                        connect();
                        tOverALL=100;
                        // Success needs Connected together with CHECK firmware. Later checks in
                        // the same poll override earlier ones: 412 on timeout, 422 on a connection
                        // fault, 432 when connected to firmware that is not CHECK.
                        while(errmask<0)
                        {
                                System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                            if (Dcs.DcsStatus.Connected == (Dcs.DcsStatus)dcsStatus && Dcs.Config.DcsFirmwareType.CHECK == dcs.config.dcsFirmwareType)
                        {
                                    errmask=0;
                                }
                            if(tOverALL -- <= 0) { errmask = 412;}

                            if (Dcs.DcsStatus.Disconnected == (Dcs.DcsStatus)dcsStatus || Dcs.DcsStatus.ConnectFault == (Dcs.DcsStatus)dcsStatus || Dcs.DcsStatus.CommFault == (Dcs.DcsStatus)dcsStatus)
                            {
                                errmask=422;
                            }
                            if (Dcs.DcsStatus.Connected == (Dcs.DcsStatus)dcsStatus && Dcs.Config.DcsFirmwareType.CHECK != dcs.config.dcsFirmwareType)
                            {
                                errmask=432;
                    }
                        }
                    } else { errmask = 432; }
                    logText("","",-3);

                    // validConnect picks the dialog: no device found at all, or a device whose
                    // firmware type and version are shown.
                    if(errmask >0)
                    {
                        if(!dcs.config.validConnect)
                        {
                            CLang.tl8dialog("Kein DCS mit Prüffirmware gefunden.","msg_dlg",null,MessageBoxButtons.OK,MessageBoxIcon.Exclamation,false);
                    }
                        else
                        {
                            CLang.tl8dialog("Keine Prüffirmware sondern Typ '{0}' mit Firmware Version '{1}' auf DCS gefunden.","msg_dlg",dcs.config!=null?new string[]{dcs.config.dcsFirmwareType.ToString(),dcs.config.dcsFirmwareversion}:new string[]{"n.a.","n.a."},MessageBoxButtons.OK,MessageBoxIcon.Exclamation,false);
                        }
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                    }
                    // step 6
                    errmask = -4;
                    lbl_bt_check_step.Text =  tl8("4.3 Bluetooth auf slave erlauben","bt_check");
                    pb_bt_check_step.Value   =4;
                    
                    consoleWrite("Warte auf Bluetooth-Verbindung.",null,Color.Green,true);
                    // A single TASK_BluetoothAllow run is started here; the loop below queues it
                    // again as needed.
                    taskBegin();
                    dcs.taskStart(Dcs.Tasks.TASK_BluetoothAllow,null);
                    stepTask(true);
                    // Polls once a second with no timeout; the allow task is re-queued each time
                    // the previous run has finished without Bluetooth allowed, until allowed, a
                    // task stops with an error, or the connection drops (423).
                    while(errmask<0 && ("running" == taskStopReason || "" == taskStopReason))
                    {
                            System.Threading.Thread.Sleep(1000);
                        Application.DoEvents();
                            // Success needs an idle task queue, an active connection and the
                            // ALLOW_BT bit set in the reported firmware Bluetooth state.
                            if("" == taskStopReason && Dcs.DcsStatus.Connected == (Dcs.DcsStatus)dcsStatus && 0 != (Dcs.ConfigBtAllowState.ALLOW_BT & dcs.config.dcsFirmwareBtState))
                            {
                                errmask=0;
                            }
                        if(errmask != 0 && "" == taskStopReason)
                        {
                            taskBegin();
                            dcs.taskStart(Dcs.Tasks.TASK_BluetoothAllow,null);
                            stepTask(true);
                        }
                        if (Dcs.DcsStatus.Disconnected == (Dcs.DcsStatus)dcsStatus || Dcs.DcsStatus.ConnectFault == (Dcs.DcsStatus)dcsStatus || Dcs.DcsStatus.CommFault == (Dcs.DcsStatus)dcsStatus)
                        {
                            errmask=423;
                        }
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                    }
                    // step 7
                    errmask = -5;
                    lbl_bt_check_step.Text =  tl8("5 Test durchführen","bt_check");
                    pb_bt_check_step.Value   =5;
                    
                    tl8consoleWrite("Starte BT_CHECK auf Prüffirmware Version '{0}' auf DCS.", "msg_dlg",new string[]{dcs.config.dcsFirmwareversion},System.Drawing.Color.Black);
                    // bt_check drives the test through the master port. A negative result stops
                    // with code 5. Zero sets the pass bit, and a positive count of transmission
                    // errors sets 0x200. In both of those cases the sequence continues, so a
                    // faulty unit is still switched back and restored.
                    bt_err = bt_check(com_bt_check_master);
                    if(0 > bt_err)
                    {
                       errmask=5;
                    }
                    else if(0 == bt_err)
                    {
                        desINThmask |= 0x02;
                        errmask = 0;
                    }
                    else if(0 != bt_err)
                    {
                        desINThmask |= 0x200;
                        errmask = 0;
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                    }
                    // step 8
                    errmask = -6;
                    lbl_bt_check_step.Text =  tl8("6.1 Trennen des Bluetoothslaves","bt_check");
                    pb_bt_check_step.Value   =6;
                    consoleWrite("Verbinde wieder mit Bluetoothmaster an Port '{0}' als Prüfling.",new object[]{com_bt_check_master},Color.Green,true);
                    // Drops the slave connection and waits up to about 10 s for Disconnected; on
                    // timeout the code is 611.
                    disconnect(false);
                    tOverALL=100;
                    while(errmask<0)
                    {
                            System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if(dcsStatus==(byte)Dcs.DcsStatus.Disconnected)
                        {
                            errmask=0;
                        }
                        if(tOverALL -- <= 0) { errmask = 611;}
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason)) );
                    }
                    // step 9
                    errmask = -6;
                    lbl_bt_check_step.Text =  tl8("6.2 Verbinden des Bluetoothmasters","bt_check");
                    pb_bt_check_step.Value   =6;
                    // Reconnects the unit under test, which must report APPLICATION firmware. The
                    // codes are 612 on timeout and 622 on a connection fault. A timeout shows the
                    // firmware-type dialog because the code is positive.
                    cb_vcom_port.Text=com_bt_check_master;
                    connect();
                    tOverALL=100;
                    while(errmask<0)
                    {
                            System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if(Dcs.DcsStatus.Connected == (Dcs.DcsStatus)dcsStatus && Dcs.Config.DcsFirmwareType.APPLICATION == dcs.config.dcsFirmwareType)
                        {
                            errmask=0;
                        }
                        if(tOverALL -- <= 0) { errmask = 612;}
                        if(Dcs.DcsStatus.Disconnected == (Dcs.DcsStatus)dcsStatus || Dcs.DcsStatus.ConnectFault == (Dcs.DcsStatus)dcsStatus || Dcs.DcsStatus.CommFault == (Dcs.DcsStatus)dcsStatus)
                        {
                            errmask=622;
                        }
                    }
                    if(errmask >0)
                    {
                        CLang.tl8dialog("Keine DCS-Firmware sondern Typ '{0}' mit Firmware Version '{1}' auf DCS gefunden.","msg_dlg",dcs.config!=null?new string[]{dcs.config.dcsFirmwareType.ToString(),dcs.config.dcsFirmwareversion}:new string[]{"n.a.","n.a."},MessageBoxButtons.OK,MessageBoxIcon.Exclamation,false);
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason )) );
                    }
                }
                else
                {
                    tl8consoleWrite("Wiederherstellen nach unterbrochenem Bluetoothtest", "bluetoothtest",null,System.Drawing.Color.Green,true,true);
                }
                // Because the non-short-circuit | binds tighter than &&, this reads as (restore
                // option checked or interrupted backup chosen) and a backup date present.
                if(check_bt_check_restore.Checked | oldBackUpAvailable && "" != lbl_eep_backup_date_preset_copy.Text)
                {
                    errmask = -7;
                    lbl_bt_check_step.Text =  tl8("7 Wiederherstellen des EEProm","bt_check");
                    pb_bt_check_step.Value   =7;
                    tl8consoleWrite("Backup für Seriennummer '{0}' von '{1}' wird übertragen", "msg_dlg",new object[]{lbl_eep_backup_serial_preset_copy.Text,lbl_eep_backup_date_preset_copy.Text},System.Drawing.Color.Black);
                    
                    taskBegin();
                    // restoringEep is set before TASK_EepRestore so the write is handled as a
                    // restore. The connection, firmware CRC and Bluetooth state are then re-read.
                    // A connection loss during the wait gives 72.
                    dcs.config.restoringEep=true;
                    dcs.taskStart(Dcs.Tasks.TASK_EepRestore,null);
                    dcs.taskStart(Dcs.Tasks.TASK_TchOn,null);
                    dcs.taskStart(Dcs.Tasks.TASK_Connect,null);
                    rtb_log.Text=""; 
                    dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc,null);
                    dcs.taskStart(Dcs.Tasks.TASK_Bluetooth,null);
                    stepTask(true);
                    while(errmask<0 && "running" == taskStopReason)
                    {
                            System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if("" == taskStopReason)
                        {
                            errmask=0;
                        }
                        if(dcsStatus==(byte)Dcs.DcsStatus.Disconnected
                            ||dcsStatus==(byte)Dcs.DcsStatus.ConnectFault
                            ||dcsStatus==(byte)Dcs.DcsStatus.CommFault
                        )
                        {
                            errmask=72;
                        }
                    }
                    if(errmask!=0)
                    {
                        throw(new  Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'","msg_dlg"),errmask.ToString(), taskStopReason )) );
                    }
                    // After a successful restore the backup labels are cleared and the project is
                    // flagged as changed. The next run therefore no longer offers to restore this
                    // backup.
                    tl8consoleWrite("EEP-Sicherung des DCS s/n {0} von {1} aus Projekt entfernt" , "program",new object[]{lbl_eep_backup_serial_preset_copy.Text,lbl_eep_backup_date_preset_copy.Text},System.Drawing.Color.Blue);
                    lbl_eep_backup_serial_preset.Text="";
                    lbl_eep_backup_serial_preset_copy.Text = "";
                    lbl_eep_backup_date_preset.Text="";
                    lbl_eep_backup_date_preset_copy.Text="";
                    pars.changed=true;
                }
                // Shows the result from desINThmask on the step label and the pass/fail image.
                // Only one of the two bits can be set, because bt_check returns either zero or a
                // positive count.
                errmask = -8;
                lbl_bt_check_step.Text =  tl8("8 Prüfung und Konfiguration nach dem Test","bt_check");
                pb_bt_check_step.Value   =8;
                if((0x00000002 & desINThmask) != 0)
                {
                    errmask=0;
                    lbl_bt_check_step.Text =  tl8("Bluetooth funktioniert fehlerfrei.","msg_dlg");
                    pic_bt_check_good.Visible=true;
                }
                if((0x0200 & desINThmask) != 0)
                {
                    errmask=8;
                    lbl_bt_check_step.Text =  string.Format(tl8("Bluetooth ist fehlerhaft - {0} Übertragungsfehler.","msg_dlg"),bt_err.ToString());
                    pic_bt_check_bad.Visible=true;
                }
                errmask=0;
                pb_bt_check_step.Visible=false;
            }
            catch(Exception ex)
            {
                // Every stop, whether a thrown stop code, a user break or another failure, ends
                // here. The message is logged and put on the step label, and a UserBreakException
                // is kept for a possible rethrow.
                errmask=22132;
                consoleWrite("msg_0000",new object[]{ex.Message+" Cid=0x5674"},Color.Red );
                if(ex is UserBreakException) { breakExc = ex; }
                lbl_bt_check_step.Text=ex.Message+" Cid=0x5674";
            }
            // These console results are written after the catch. A test that ran is therefore
            // still reported even if switching back or restoring failed afterwards.
            if((0x00000002 & desINThmask) != 0)
            {
                errmask=0;
                consoleWrite("Bluetooth funktioniert fehlerfrei.",null,Color.Green,true );
            }
            if((0x0200 & desINThmask) != 0)
            {
                errmask=8;
                consoleWrite("Bluetooth ist fehlerhaft - {0} Übertragungsfehler.",new object[]{bt_err.ToString()},Color.Red,true );
            }
            // The end line is green only when errmask is 0. A restore-only run writes no end line.
            if(false == oldBackUpAvailable)
            {
                consoleWrite("Bluetoothtest beendet.",null,errmask==0?Color.Green:Color.Red,true );
            }
            actionRunning--;
            // A user break is passed on only when an outer action is still running, so the
            // enclosing action also stops; at the top level it ends here.
            if(0 != actionRunning && breakExc != null) { throw breakExc; }
        }
    }
        #endregion
}
