/*
 * Runs a guided self-test of the connected DCS and manages the operating firmware file used to put
 * it back into service. The test handler walks numbered steps: check inputs, optionally back up
 * the EEPROM and write test settings, flash the test firmware, run a two-phase memory check, flash
 * the operating firmware back, restore the backup, then optionally reapply configuration and
 * product data. Each step sets the shared stop code negative while it runs, polls the device
 * status while pumping UI events, and throws on any non-zero result so that a single catch reports
 * it. Firmware flashing runs an external program with the COM port and file path, disconnecting
 * first and reconnecting afterwards. The file-path handlers reread version and checksum from the
 * chosen file and refresh the found/preset markers.
 */
namespace dcs_configurator
{
    using System;
    using fb_configurator;
    using UserBreakException = fb_configurator.FormFb.UserBreakException;
    using System.Diagnostics;
    using System.IO;
    using System.Drawing;
    using System.Threading;
    using System.Data;
    using System.Windows.Forms;
    using System.Text;

    public partial class FormTabellenDcs : Form
    {
        /// <summary>
        /// Runs the whole test as one blocking sequence on the UI thread. Stop codes follow one
        /// scheme: the negative step number while a step runs (-4 during step 4), 0 when a step
        /// succeeds, and a positive code naming the failing check (41 is a step-4 timeout, 412 is a
        /// lost connection on the step-4 retry). The memory result is kept separately in success,
        /// so it is still reported if a later step throws.
        /// </summary>
        private void btn_service_dcs_check_Click(object sender, EventArgs e)
        {
            // Bit mask of memory-check results: 1 is set by a clean check and 256 by a faulty one.
            // Only the memory-check callback writes it.
            int success = 0;
            // Shared with the memory-check callback, which sets it from another context; the
            // polling loops read it to know when to stop waiting.
            int stop = -1;
            int x;
            // Wait budget for the firmware loops. The test is cycle-- <= 0, so the loop gives up
            // on its 101st poll, about 10 seconds at 100 ms per poll.
            int cycle = 100;
            String msg = "";
            // Set when the user chooses to recover from an interrupted test; the checks, backup
            // and memory test are then skipped.
            bool restore = false;
            // Holds only a UserBreakException, so that it can be rethrown to an enclosing action
            // at the end.
            Exception exep = null;

            try
            {
                // Nesting counter shared with the other handlers called here, which raise and
                // lower it themselves. A value above zero after the decrement means this call ran
                // inside another action.
                actionRunning++;
                pic_dcs_check_good.Visible = pic_dcs_check_bad.Visible = false;
                pb_dcs_check_step.Visible = true;
                pb_dcs_check_step.Minimum = 1;
                // The range 1..8 matches the numbered step labels set below.
                pb_dcs_check_step.Maximum = 8;
                stop = -1;
                lbl_dcs_check_step.Text = tl8("1 Prüfung und Sicherung vor dem Test", "dcs_check");
                pb_dcs_check_step.Value = 1;

                // Prüfe Datenbasis

                if ((Dcs.Config.DcsFirmwareType.CHECK == dcs.config.dcsFirmwareType)
                && ("" == lbl_eep_backup_date_preset.Text))
                {
                    // Test firmware is on the device and no backup is pending, so there is no
                    // earlier test to recover from; stop 11 blocks the run.
                    msg += tl8("Der DCS enthält Prüffirmware. Bitte führen Sie zunächst ein Update auf DCS-Firmware für den Betrieb durch.", "msg_dlg") + Environment.NewLine;
                    stop = 11;
                }
                else if ("" != lbl_eep_backup_date_preset.Text)
                {
                    // A non-empty backup date means an earlier test left a backup behind. Yes
                    // takes the restore-only path, No runs a fresh test, and Cancel sets stop 16.
                    switch (dravivio.CLang.tl8dialog(
                        @"Der letzte Test wurde unterbrochen. Möchten Sie den DCS-Zustand vor dem unterbrochenen Test von '{0}' wiederherstellen?",
                        "msg_dlg", new System.Object[] { lbl_eep_backup_date_preset.Text }, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
                    {
                        case System.Windows.Forms.DialogResult.No:
                            break;

                        case System.Windows.Forms.DialogResult.Yes:
                            restore = true;
                            break;

                        case System.Windows.Forms.DialogResult.Cancel:
                            stop = 16;
                            break;
                    }
                }

                // On the restore path all of this is skipped and control goes straight to the
                // firmware restore.
                if (!restore)
                {
                    // Prüfe aktuelle DCS-Zustand

                    if ("" != dcs_firmware_read(sender, e, false)) stop = 21;
                    if ("" != dcs_checkfirmware_read(sender, e, false)) stop = 22;
                    if (check_dcs_check_configuration_firmware.Checked && ("" != firmware_read(sender, e, true))) stop = 23;
                    if (check_dcs_check_configuration.Checked && check_configuration_firmware.Checked && ("" != firmware_read(sender, e, true))) stop = 23;
                    if (check_dcs_check_configuration.Checked && check_configuration_dcs_id.Checked && ("" != errorProviderDcs.GetError(lbl_configuration_dcs_id_preset))) stop = 24;
                    if (check_dcs_check_configuration.Checked && check_configuration_devices.Checked && ("" != errorProviderDcs.GetError(lbl_configuration_devices_preset))) stop = 25;
                    if (check_dcs_check_product.Checked)
                    {
                        product_Validated(sender, e, false);
                        if ("" != errorProviderDcs.GetError(lbl_service_product_preset)) stop = 26;
                    }

                    if (stop > 0)
                    {
                        msg += tl8("Bitte prüfen Sie die markierten Felder", "msg_dlg") + Environment.NewLine;
                    }

                    if (stop > 0)
                    {
                        dravivio.CLang.tl8dialog(@"Der DCS-Test kann nicht durchgeführt werden. {0}", "msg_dlg", new System.Object[] { Environment.NewLine + msg }, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    if (stop < 0)
                    {
                        // OK returns DialogResult.OK, which is 1, and sets stop 0. Cancel leaves
                        // stop at -1, which the next line reports as Stopp#-1.
                        x = (int)dravivio.CLang.tl8dialog(
                            @"Achtung: Alle Daten auf dem DCS werden überschrieben ! {0} {1}",
                            "msg_dlg", new System.Object[] { Environment.NewLine + Environment.NewLine + msg + Environment.NewLine, tl8("Trotzdem Fortfahren?", "msg_dlg") }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question);

                        if (1 == x) stop = 0;
                    }


                    // Every abort leaves through an exception that carries the stop code and
                    // taskStopReason; the catch below logs it.
                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                    tl8consoleWrite("Starte DCS-Test", "test", null, Color.Green);

                    // Backup EEProm und Einstellungen

                    if (check_dcs_check_backup.Checked)
                    {
                        stop = -2;
                        lbl_dcs_check_step.Text = tl8("2 Prüfung und Sicherung vor dem Test", "dcs_check");
                        pb_dcs_check_step.Value = 2;

                        // The tasks started below are followed by stepTask(true), and the loop
                        // then waits while taskStopReason is "running".
                        taskBegin();

                        // DCS-Betriebsfirmware muss aktiviert sein um die Datensicherung zu erzeugen
                        dcs.taskStart(Dcs.Tasks.TASK_Connect);
                        rtb_log.Text = "";
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
                        dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);

                        // lade der gesamte EEProm-Inhalt in die Speicher im PC
                        dcs.config.validEep = false;
                        dcs.config.backingupEep = true;
                        dcs.taskStart(Dcs.Tasks.TASK_EepAll);

                        stop = -3;
                        lbl_dcs_check_step.Text = tl8("3 Konfiguration für den Test", "dcs_check");
                        pb_dcs_check_step.Value = 3;

                        // schreibe DCS-ID und Teilnehmerliste
                        dcs.taskStart(Dcs.Tasks.TASK_DcsUuidWriteBtMaster);
                        dcs.taskStart(Dcs.Tasks.TASK_DevicesWriteBtMaster);

                        // Teile dem DCS mit dass er im Test ist
                        dcs.taskStart(Dcs.Tasks.TASK_TchOn);

                        dcs.taskStart(Dcs.Tasks.TASK_Connect);
                        rtb_log.Text = "";
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
                        dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);

                        stepTask(true);

                        // Three ways out: an empty reason means success (stop 0), a lost
                        // connection gives 32, and any other reason leaves stop negative so that
                        // the throw reports that reason.
                        while ((stop < 0) && ("running" == taskStopReason))
                        {
                            System.Threading.Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                            if ("" == taskStopReason) stop = 0;
                            if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 32; // no connection
                        }

                        if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                    }


                    // Übertrage Prüf-Firmware zu DCS

                    stop = -4;
                    lbl_dcs_check_step.Text = tl8("4 Übertragen der Prüffirmware", "dcs_check");
                    pb_dcs_check_step.Value = 4;
                    // Flashes through the same handler as the service button; that handler waits
                    // for the external program, and the loop here then waits for the device to
                    // report test firmware.
                    btn_service_dcs_checkfirmware_to_dcs_Click(sender, e);

                    cycle = 100;
                    while (stop < 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if ((1 == dcsStatus) && (Dcs.Config.DcsFirmwareType.CHECK == dcs.config.dcsFirmwareType)) stop = 0;
                        // Checked before the connection test, so in the same poll a lost
                        // connection (42) overrides a timeout (41).
                        if (cycle-- <= 0) stop = 41; // cycle
                        if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 42; // no connection
                    }
                    // Only a lost connection gets one retry, this time with an explicit connect().
                    // The codes 411 and 412 tell a failed retry apart from a failed first attempt.
                    if (stop == 42)
                    {
                        stop = -4;
                        lbl_dcs_check_step.Text = tl8("4.1 Übertragen der Prüffirmware - zweiter Versuch", "dcs_check");
                        pb_dcs_check_step.Value = 4;
                        btn_service_dcs_checkfirmware_to_dcs_Click(sender, e);
                        connect();

                        cycle = 100;
                        while (stop < 0)
                        {
                            System.Threading.Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                            if ((1 == dcsStatus) && (Dcs.Config.DcsFirmwareType.CHECK == dcs.config.dcsFirmwareType)) stop = 0;
                            if (cycle-- <= 0) stop = 411; // cycle
                            if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 412; // no connection
                        }
                    }
                    // Shows which firmware type and version the device reported instead; if config
                    // is null it shows "n.a.".
                    if (stop > 0)
                    {
                        dravivio.CLang.tl8dialog(
                            @"Keine Prüffirmware sondern Typ '{0}' mit Firmware Version '{1}' auf DCS gefunden.",
                            "msg_dlg",
                            new System.Object[] { (dcs.config != null) ? dcs.config.dcsFirmwareType.ToString() : "n.a.", (dcs.config != null) ? dcs.config.dcsFirmwareversion : "n.a." }, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));

                    // Test

                    stop = -5;
                    lbl_dcs_check_step.Text = tl8("5 Test durchführen", "dcs_check");
                    pb_dcs_check_step.Value = 5;
                    tl8consoleWrite(
                        @"Starte MEM_CHECK auf Prüffirmware Version '{0}' auf DCS.",
                        "msg_dlg", new System.Object[] { dcs.config.dcsFirmwareversion }, Color.Black);

                    pb_status.Minimum = 0;
                    pb_status.Maximum = 100;
                    pb_status.Step = 1;

                    // Two-phase memory check. A request with argument 0 is sent, and its callback
                    // installs and sends a request with argument 1. That second callback keeps
                    // resending itself as a poll until the device reports an end, then sets stop.
                    dcs.request = new Dcs.Request(Dcs.Command.MEM_CHECK, new Object[] {
                    0,
                }, delegate(Dcs.Response response1)
                    {
                        dcs.request = new Dcs.Request(Dcs.Command.MEM_CHECK, new Object[] {
                            1
                        }, delegate(Dcs.Response response)
                        {
                            // Fixed response offsets: byte 2 is the start/stop state, bytes 3 and
                            // 4 the following fields, and byte 9 is passed to logText.
                            byte startStop = response.inBuff[2];
                            byte zaehler = response.inBuff[3];
                            byte errorsFlash = response.inBuff[4];
                            byte errorsReg = response.inBuff[9];
                            msg = Dcs.Command.responseMEM_CHECKtoString(response);
                            logText(msg, msg, errorsReg);
                            // Polling goes on while byte 2 is not 4 and byte 4 is non-zero. It
                            // ends when byte 2 is 4 or byte 4 is 0. Example: byte 2 = 2 with byte
                            // 4 = 0 ends the check, and since byte 4 is not 1 it counts as faulty.
                            if ((4 != startStop) && (0 != errorsFlash))
                            {
                                sendString(false);
                            }
                            else
                            {
                                logText("", "", -2);
                                if (1 == errorsFlash)
                                {
                                    // Only a value of exactly 1 in byte 4 counts as a pass. Any
                                    // other value, 0 included, sets stop 5 and success bit 256.
                                    stop = 0;
                                    consoleWrite("DCS funktioniert fehlerfrei.", null, Color.Green);
                                    success |= 1;
                                }
                                else
                                {
                                    stop = 5;
                                    consoleWrite("DCS ist fehlerhaft.", null, Color.Red);
                                    success |= 256;
                                }
                            }
                        });
                        // Sent from inside the argument-0 callback, so the second phase starts
                        // only after the first response has arrived.
                        sendString(false);
                    });
                    // Starts phase one; the result comes back only through the callbacks above.
                    sendString(false);
                    // This loop has no cycle limit. It ends only when the callback sets stop or
                    // the connection is lost (52).
                    while (stop < 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 52; // no connection
                    }

                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                }
                else
                {
                    tl8consoleWrite("Wiederherstellen nach unterbrochenem DCS-Test", "dcstest", null, Color.Green);
                }

                // Wiederherstellen der Firmware

                if (Dcs.Config.DcsFirmwareType.COMMERCE != dcs.config.dcsFirmwareType)
                {
                    stop = -6;
                    lbl_dcs_check_step.Text = tl8("6 Wiederherstellen der DCS-Firmware", "dcs_check");
                    pb_dcs_check_step.Value = 6;
                    // Same pattern as step 4: about 10 seconds of waiting, one retry with
                    // connect() after a lost connection, codes 61/62 and 611/612.
                    btn_service_dcs_firmware_to_dcs_Click(sender, e);

                    cycle = 100;
                    while (stop < 0)
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if ((1 == dcsStatus) && (Dcs.Config.DcsFirmwareType.COMMERCE == dcs.config.dcsFirmwareType)) stop = 0;
                        if (cycle-- <= 0) stop = 61; // cycle
                        if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 62; // no connection
                    }
                    if (stop == 62)
                    {
                        stop = -6;
                        lbl_dcs_check_step.Text = tl8("6.1 Wiederherstellen der DCS-Firmware - zweiter Versuch", "dcs_check");
                        pb_dcs_check_step.Value = 6;
                        btn_service_dcs_firmware_to_dcs_Click(sender, e);
                        connect();

                        cycle = 100;
                        while (stop < 0)
                        {
                            System.Threading.Thread.Sleep(100);
                            System.Windows.Forms.Application.DoEvents();
                            if ((1 == dcsStatus) && (Dcs.Config.DcsFirmwareType.COMMERCE == dcs.config.dcsFirmwareType)) stop = 0;
                            if (cycle-- <= 0) stop = 611; // cycle
                            if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 612; // no connection
                        }
                    }
                    if (stop > 0)
                    {
                        dravivio.CLang.tl8dialog(
                            @"Keine DCS-Firmware sondern Typ '{0}' mit Firmware Version '{1}' auf DCS gefunden.",
                            "msg_dlg",
                            new System.Object[] { (dcs.config != null) ? dcs.config.dcsFirmwareType.ToString() : "n.a.", (dcs.config != null) ? dcs.config.dcsFirmwareversion : "n.a." }, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    }

                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                }

                // Letzte Sicherung zum DCS zurückübertragen

                if ((check_bt_check_restore.Checked | restore) && ("" != lbl_eep_backup_date_preset.Text))
                {
                    stop = -7;
                    lbl_dcs_check_step.Text = tl8("7 Wiederherstellen des EEProm", "dcs_check");
                    pb_dcs_check_step.Value = 7;
                    tl8consoleWrite(
                        @"Backup für Seriennummer '{0}' von '{1}' wird übertragen",
                        "msg_dlg",
                        new System.Object[] { lbl_eep_backup_serial_preset.Text, lbl_eep_backup_date_preset.Text },
                        Color.Black);
                    taskBegin();

                    // lade Inhalt aus Sicherung
                    dcs.config.restoringEep = true;
                    // restoringEep is set before the restore task starts; the tasks then reconnect
                    // and reread CRC and Bluetooth data, as in step 2.
                    dcs.taskStart(Dcs.Tasks.TASK_EepRestore);

                    dcs.taskStart(Dcs.Tasks.TASK_TchOn);

                    dcs.taskStart(Dcs.Tasks.TASK_Connect);
                    rtb_log.Text = "";
                    dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
                    dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);

                    stepTask(true);

                    // Same exit rules as the step-2 wait, with 72 for a lost connection.
                    while ((stop < 0) && ("running" == taskStopReason))
                    {
                        System.Threading.Thread.Sleep(100);
                        System.Windows.Forms.Application.DoEvents();
                        if ("" == taskStopReason) stop = 0;
                        if ((dcsStatus == 0) || (4 == dcsStatus) || (5 == dcsStatus)) stop = 72; // no connection
                    }

                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));

                    tl8consoleWrite(
                        @"EEP-Sicherung des DCS s/n {0} von {1} aus Projekt entfernt",
                        "program",
                        new System.Object[] { lbl_eep_backup_serial_preset.Text, lbl_eep_backup_date_preset.Text }, Color.Blue);
                    // Clearing the backup labels and their copies means the next run no longer
                    // offers to recover an interrupted test. pars.changed marks the project as
                    // modified so the cleared backup gets saved.
                    lbl_eep_backup_serial_preset.Text = "";
                    lbl_eep_backup_serial_preset_copy.Text = "";
                    lbl_eep_backup_date_preset.Text = "";
                    lbl_eep_backup_date_preset_copy.Text = "";
                    pars.changed = true;

                }

                // The called handlers run synchronously. Only an empty taskStopReason afterwards
                // counts as success; otherwise stop stays at -8 and the throw reports the reason.
                if (check_dcs_check_configuration_firmware.Checked)
                {
                    stop = -8;
                    lbl_dcs_check_step.Text = tl8("8.1 Prüfung und Konfiguration nach dem Test", "dcs_check");
                    pb_dcs_check_step.Value = 8;
                    btn_configuration_firmware_to_dcs_Click(sender, e);
                    if ("" == taskStopReason) stop = 0;
                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                }

                if (check_dcs_check_configuration.Checked)
                {
                    stop = -8;
                    lbl_dcs_check_step.Text = tl8("8.2 Prüfung und Konfiguration nach dem Test", "dcs_check");
                    pb_dcs_check_step.Value = 8;
                    btn_to_dcs_Click(sender, e);
                    if ("" == taskStopReason) stop = 0;
                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                }

                stop = -8;
                lbl_dcs_check_step.Text = tl8("8.3 Prüfung und Konfiguration nach dem Test", "dcs_check");
                pb_dcs_check_step.Value = 8;
                // The step-8.3 label is shown even when the product option is off.
                if (check_dcs_check_product.Checked)
                {
                    btn_service_product_to_dcs_Click(sender, e);
                    if ("" == taskStopReason) stop = 0;
                    if (stop != 0) throw new Exception(String.Format(tl8("DCS-Test Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                }

                // The final label and picture come from the memory-check bits, not from the stop
                // code.
                if (0 != (1 & success))
                {
                    stop = 0;
                    lbl_dcs_check_step.Text = tl8(@"DCS funktioniert fehlerfrei.", "msg_dlg");
                    pic_dcs_check_good.Visible = true;
                }
                if (0 != (256 & success))
                {
                    stop = 8;
                    lbl_dcs_check_step.Text = tl8(@"DCS ist fehlerhaft.", "msg_dlg");
                    pic_dcs_check_bad.Visible = true;
                }
                stop = 0;
                pb_dcs_check_step.Visible = false;
            }
            catch (Exception err)
            {
                // A non-zero code here makes the closing message red; success is left as it was.
                stop = 0x6233;
                consoleWrite("msg_0000", new System.Object[] {
                    err.Message + " Cid=0x6233"
                }, Color.Red);
                // Only user breaks are kept for rethrowing; every other error ends at this log
                // entry.
                if (err is UserBreakException) exep = err;
                lbl_dcs_check_step.Text = err.Message + " Cid=0x6233";
            }

            // The memory result is logged again after the catch, so it appears even when a later
            // step threw.
            if (0 != (1 & success))
            {
                stop = 0;
                consoleWrite("DCS funktioniert fehlerfrei.", null, Color.Green);
            }
            if (0 != (256 & success))
            {
                stop = 8;
                consoleWrite("DCS ist fehlerhaft.", null, Color.Red);
            }

            {
                consoleWrite("DCS-Test beendet.", null, (stop == 0) ? Color.Green : Color.Red);
            }
            actionRunning--;
            // A user break is passed up only when this handler ran nested inside another action.
            // At top level it ends here.
            if ((0 != actionRunning) && (null != exep)) throw exep;
        }

        private void check_service_dcs_firmware_CheckedChanged(object sender, EventArgs e)
        { }

        /// <summary>
        /// Checks the firmware file, then disconnects and runs the external flasher with the port
        /// and file path. Progress is scaled to the file size, the outcome is logged, and the
        /// connection is restored only if one existed before.
        /// </summary>
        private void btn_service_dcs_firmware_to_dcs_Click(object sender, EventArgs e)
        {
            Exception exep = null;
            try
            {
                actionRunning++;
                // An empty result means the file gave a version and checksum; anything else is
                // shown as an error and nothing is flashed.
                string r = dcs_firmware_read(sender, e, false);
                if ("" == r)
                {
                    logText("", String.Format(tl8("Übertrage DCS-Firmware '{0}' zum DCS.", "msg_dlg"),
                        lbl_dcs_firmware_version_preset.Text), 0);

                    bool isConnected = connected();
                    disconnect(true);
                    Process myProcess = new Process();

                    // The program path comes from the registry, with a default if it is missing.
                    // Writing it back stores that default, so it can be changed there later.
                    string prg = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "dcsFirmwareProgram", "dcs_fbl.exe");
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "dcsFirmwareProgram", prg);

                    myProcess.StartInfo.FileName = prg;
                    // Both arguments are quoted so that paths with spaces reach the program as
                    // single arguments.
                    myProcess.StartInfo.Arguments = "\"" + cb_vcom_port.Text + "\"" + " " + "\"" + text_dcs_firmware_path.Text + "\"";
                    myProcess.StartInfo.UseShellExecute = false;
                    myProcess.StartInfo.CreateNoWindow = true;
                    myProcess.StartInfo.RedirectStandardOutput = true;
                    myProcess.StartInfo.RedirectStandardError = true;
                    StringBuilder stdOut = new StringBuilder();
                    StringBuilder stdErr = new StringBuilder();
                    // The data events fire on worker threads, hence the locks; a null Data marks
                    // end of stream and is skipped.
                    myProcess.OutputDataReceived += (s, a) => { if (a.Data != null) lock (stdOut) stdOut.AppendLine(a.Data); };
                    myProcess.ErrorDataReceived += (s, a) => { if (a.Data != null) lock (stdErr) stdErr.AppendLine(a.Data); };
                    tl8consoleWrite(@"Starte: ""{0}"" {1}", "msg_dlg", new System.Object[] {
                        myProcess.StartInfo.FileName,
                        myProcess.StartInfo.Arguments
                    }, Color.Black);
                    myProcess.Start();
                    // Asynchronous reading has to start after Start(). Without it the data events
                    // never fire, and full pipes could block the child process.
                    myProcess.BeginOutputReadLine();
                    myProcess.BeginErrorReadLine();

                    long fileLengthK = 0;
                    try
                    { fileLengthK = new System.IO.FileInfo(text_dcs_firmware_path.Text).Length; }
                    catch
                    { fileLengthK = 0; }
                    // Progress maximum is (10 + file size in KiB) * 2. A 122,880-byte file gives
                    // (10 + 120) * 2 = 260; an unreadable file gives 20. PerformStep stops at the
                    // maximum.
                    pb_status.Maximum = (int)(10 + (fileLengthK / 1024));
                    pb_status.Maximum *= 2;
                    pb_status.Value = 5;
                    pb_status.Step = 1;
                    try
                    {
                        // Waits in 60 ms slices, stepping the bar and pumping UI events between
                        // waits so the form keeps responding.
                        while (!myProcess.WaitForExit(60))
                        {
                            pb_status.PerformStep();
                            System.Windows.Forms.Application.DoEvents();
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    // The untimed WaitForExit also waits for the redirected output to be fully
                    // received before ExitCode and the buffers are used.
                    myProcess.WaitForExit();
                    if (0 == myProcess.ExitCode)
                    {
                        // After a successful flash it pauses five seconds in 500 ms steps before
                        // logging success and reconnecting.
                        for (int m = 0; m < 10; m++)
                        {
                            System.Threading.Thread.Sleep(500);
                            pb_status.PerformStep();
                        }
                        logText("", "", -2);
                        consoleWrite(
                            @"DCS-Firmware '{0}' erfolgreich zum DCS übertragen.",
                            new System.Object[] { text_dcs_firmware_path.Text }, Color.Green);
                    }
                    else
                    {
                        // Output is shown only on failure, to explain the error code.
                        tl8consoleWrite("{0}", "msg_dlg", new System.Object[] {
                            stdOut.ToString()
                        }, Color.Gray);
                        tl8consoleWrite("{0}", "msg_dlg", new System.Object[] {
                            stdErr.ToString()
                        }, Color.Gray);
                        consoleWrite(
                            @"Fehlerrückgabe={0} beim Übertragen der DCS-Firmware '{1}' zum DCS.",
                            new System.Object[] { myProcess.ExitCode.ToString(), text_dcs_firmware_path.Text }, Color.Red);
                    }

                    // Reconnects only if a connection existed before the flash.
                    if (true == isConnected) connect();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(r, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    tl8consoleWrite(r, "exception", new System.Object[0], Color.Red, true, false);
                }
            }
            catch (Exception err)
            {
                consoleWrite("msg_0000", new System.Object[] {
                    err.Message + " Cid=0x4829"
                }, Color.Red);
                if (err is UserBreakException) exep = err;
            }
            // Same nesting rule as the test handler: a user break is rethrown only when an
            // enclosing action is still running.
            actionRunning--;
            if ((0 != actionRunning) && (null != exep)) throw exep;
        }

        /// <summary>
        /// Lets the user pick the firmware file. The dialog starts from the current path, else from
        /// the last file stored in the registry, else suggests a default file name.
        /// </summary>
        private void btn_dcs_firmware_open_Click(object sender, EventArgs e)
        {
            try
            {
                string lastFile = (string)Microsoft.Win32.Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "lastDcsFirmwareFile", "");
                if (false == String.IsNullOrEmpty(text_dcs_firmware_path.Text)) lastFile = text_dcs_firmware_path.Text;

                OpenFileDialog ofdialog = new System.Windows.Forms.OpenFileDialog();
                ofdialog.Filter = tl8(@"Binary File (*.bin)|*.bin|All files (*.*)|*.*", "file_filter");
                if ("" == lastFile)
                {
                    ofdialog.FileName = "dcs8.bin";
                }
                else
                {
                    ofdialog.InitialDirectory = Path.GetDirectoryName(lastFile);
                    ofdialog.FileName = Path.GetFileName(lastFile);
                }
                if (DialogResult.OK == ofdialog.ShowDialog())
                {
                    if (text_dcs_firmware_path.Text != ofdialog.FileName)
                        consoleWrite("DCS Firmware für Projekt ausgewählt '{0}'.", new System.Object[] { ofdialog.FileName }, Color.Blue);
                    // Saves the choice in the registry and rereads the file at once, so version,
                    // checksum and error marker match the new path.
                    text_dcs_firmware_path.Text = lastFile = ofdialog.FileName;
                    Microsoft.Win32.Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "lastDcsFirmwareFile", lastFile);
                    String r = dcs_firmware_read(sender, e, false);
                    if ("" != r)
                    {
                        System.Windows.Forms.MessageBox.Show(r, "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        tl8consoleWrite(r, "exception", new System.Object[0], Color.Red, true, false);
                    }
                }
            }
            catch (Exception err)
            {
                consoleWrite("msg_0000", new System.Object[] {
                    err.Message + " Cid=0x487"
                }, Color.Red);
            }
        }

        /// <summary>
        /// Reads the version and checksum from the firmware file into the preset labels and returns
        /// an empty string on success, or a translated load error. The version is 8 Latin-1 bytes
        /// at offset 20 of the first 256-byte block. The checksum is 4 bytes at a fixed offset,
        /// read big-endian: bytes 12 34 56 78 give "0x12345678".
        /// </summary>
        private string dcs_firmware_read(object sender, EventArgs e, bool allowEmpty = false)
        {
            string r = "";

            BinaryReader binReader = null;
            // With allowEmpty and an empty path nothing is read and no error is set. Without it,
            // an empty path fails in OpenRead and becomes a load error.
            if ((!allowEmpty) || ("" != text_dcs_firmware_path.Text))
                try
                {
                    binReader = new BinaryReader(File.OpenRead(text_dcs_firmware_path.Text));

                    const int bufLen = 256;
                    byte[] buf = binReader.ReadBytes(bufLen); // Read id-block from start
                    // A file shorter than 28 bytes makes this call throw, and one that ends before
                    // the checksum bytes makes the indexing below throw; both are caught as load
                    // errors.
                    string firmware = Encoding.GetEncoding("ISO-8859-1").GetString(buf, 20, 8);
                    lbl_dcs_firmware_version_preset.Text = firmware;
                    binReader.BaseStream.Position = 114468;
                    buf = binReader.ReadBytes(4);
                    ulong crc = buf[0]; crc = (crc << 8) + buf[1]; crc = (crc << 8) + buf[2]; crc = (crc << 8) + buf[3];
                    lbl_dcs_firmware_chksum_preset.Text = String.Format(@"0x{0:x8}", crc);
                }
                catch (Exception eio)
                {
                    r = tl8err("load error " + eio.GetType().ToString());
                }
                finally
                {
                    if (binReader != null) binReader.Close();
                }
            // After an error, or with no path, both labels are cleared so that stale values never
            // stand next to the current path.
            if (("" != r) || ("" == text_dcs_firmware_path.Text))
            {
                lbl_dcs_firmware_version_preset.Text = "";
                lbl_dcs_firmware_chksum_preset.Text = "";
            }
            // An empty message clears the marker; the Validated call then copies it to the service
            // summary.
            errorProviderDcs.SetError(text_dcs_firmware_path, r);
            service_dcs_firmware_Validated(sender, e);
            return r;
        }

        private void text_dcs_firmware_path_Enter(object sender, EventArgs e)
        {
            // Remembers the path on entry so that Leave logs a new selection only when the text
            // really changed.
            lastDcsFirmwarePath = text_dcs_firmware_path.Text;
        }

        private void text_dcs_firmware_path_TextChanged(object sender, EventArgs e)
        {
            // Rereads on every edit with allowEmpty, so clearing the box shows no error, and marks
            // the project as changed.
            dcs_firmware_read(sender, e, true);
            pars.changed = true;
        }

        private void text_dcs_firmware_path_Leave(object sender, EventArgs e)
        {
            if (lastDcsFirmwarePath != text_dcs_firmware_path.Text)
            {
                lastDcsFirmwarePath = text_dcs_firmware_path.Text;
                consoleWrite("DCS Firmware für Projekt ausgewählt '{0}'.", new System.Object[] { text_dcs_firmware_path.Text }, Color.Blue);
            }
        }

        /// <summary>
        /// Copies the path error onto the service label and marks found values that differ from the
        /// presets. It then builds the combined service labels, version and checksum separated by
        /// padding, and compares those before the general service check.
        /// </summary>
        private void service_dcs_firmware_Validated(object sender, EventArgs e)
        {
            errorProviderDcs.SetError(lbl_service_dcs_firmware_preset, errorProviderDcs.GetError(text_dcs_firmware_path));
            redFound(lbl_dcs_firmware_version_found, lbl_dcs_firmware_version_preset);
            redFound(lbl_dcs_firmware_chksum_found, lbl_dcs_firmware_chksum_preset);
            lbl_service_dcs_firmware_found.Text = lbl_dcs_firmware_version_found.Text
                + "                                                                                 "
                + lbl_dcs_firmware_chksum_found.Text;
            lbl_service_dcs_firmware_preset.Text = lbl_dcs_firmware_version_preset.Text
                + "                                                                                 "
                + lbl_dcs_firmware_chksum_preset.Text;
            errorProviderDcs.SetError(lbl_service_dcs_firmware_preset, errorProviderDcs.GetError(text_dcs_firmware_path));
            redFound(lbl_service_dcs_firmware_found, lbl_service_dcs_firmware_preset);
            service_Validated(sender, e);
        }

        private void check_service_dcs_checkfirmware_CheckedChanged(object sender, EventArgs e)
        { }
    }
}
