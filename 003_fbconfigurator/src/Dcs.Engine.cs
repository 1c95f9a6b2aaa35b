/*
 * Runs each DCS task as a sequence of steps, one request and its answer per step. taskNewNextStep
 * works out the step from taskStepNo minus the task's own number. It then builds the next request
 * through taskSend, reports a state change through taskContinue, or ends the task with taskDone or
 * taskError. By default, answers are decoded into config. Some steps supply their own handler
 * instead, or leave the bytes to taskNextStep through frmwDwnAction. Shared fields such as
 * request, response, config, logDone, frmwDwnAction and the wanted values carry state from one
 * step to the next. A step past a task's last case falls through to taskDone.
 */
using System;

namespace fb_configurator
{
    public partial class Dcs
    {
        // The step machine of the tasks (used by 001 dcs_configurator and 003 fb_configurator).
        // taskStart() runs the first step at taskStepNo == (int)task, every response then runs
        // taskNextStep(), which counts taskStepNo up and calls taskNewNextStep(). Step 0 of each task
        // only begins it (CONTINUE), so stepTask(true) and stepTask() both send the first request.
        const int EEP_PAGES_PER_READ = 7;   // 7 pages of 32 bytes = 224 bytes, fits PKG_DATA_MAX_LEN
        /// <summary>
        /// Set by a log task's first step and raised once the log is found empty or its last chunk
        /// has been read; later steps then fall through to taskDone.
        /// </summary>
        bool logDone;

        /// <summary>
        /// The step machine of the running task: builds the next request for task/taskStepNo and
        /// reports what changed (REQUEST_PREPARED, CONFIG_CHANGED, LOG_CHANGED..., DONE).
        /// </summary>
        TaskStep taskNewNextStep()
        {
            // a compare error found by taskNextStep() in the last response ends the task
            if (TaskStep.ERROR_FOUND == taskStep && taskIsStarted)
                return taskStep;
            // The relative step: taskStepNo starts at the task's own number, so the first step is
            // 0.
            int step = taskStepNo - (int)task;
            if (0 == step)
                return taskContinue(taskInfo: task.ToString(), taskStep: TaskStep.CONTINUE);
            // every step after the first request checks the answer to it
            if (step > 1 && !taskResponseOk())
                return taskError(taskInfo: string.Format(tl8("{0}: no valid answer to {1}"), task, request != null && request.command != null ? request.command.id : "?"));

            switch (task)
            {
                case Tasks.TASK_Connect:
                    switch (step)
                    {
                        case 1: return taskSend(Command.STATE_WR, (byte)0);
                        case 2: return taskContinue(taskStep: TaskStep.CONFIG_CHANGED);
                        // The first 576 bytes of the EEPROM are read in three parts. With 32-byte
                        // pages these are pages 0, 7 and 14; the first two reads take 224 bytes
                        // each and the last takes 576 - 448 = 128 bytes.
                        case 3: return taskSend(Command.EEP_RD, (byte)0, (byte)0, (byte)(EEP_PAGES_PER_READ * Command.EEP_BYTES_PER_PAGE));
                        case 4: return taskSend(Command.EEP_RD, (byte)EEP_PAGES_PER_READ, (byte)0, (byte)(EEP_PAGES_PER_READ * Command.EEP_BYTES_PER_PAGE));
                        case 5: return taskSend(Command.EEP_RD, (byte)(2 * EEP_PAGES_PER_READ), (byte)0, (byte)(576 - 2 * EEP_PAGES_PER_READ * Command.EEP_BYTES_PER_PAGE));
                        case 6: return taskSend(Command.FW_RD, (byte)0);
                        // Reads the log management area, whose length is the distance between its
                        // start and end addresses.
                        case 7: return taskSend(Command.LOG_MEM_RD, LOG_MANAGEMENT_START_ADDRESS, (byte)(LOG_MANAGEMENT_END_ADDRESS - LOG_MANAGEMENT_START_ADDRESS));
                        // Only when every read of the connect sequence has been answered is the
                        // connection marked valid.
                        case 8: config.validConnect = true; return taskContinue(taskStep: TaskStep.CONFIG_CHANGED);
                    }
                    break;
                case Tasks.TASK_BluetoothAllow:
                    switch (step)
                    {
                        case 1: return taskSend(Command.STATE_WR, (byte)2);
                        case 2: return taskContinue(taskStep: TaskStep.CONFIG_CHANGED);
                    }
                    break;
                case Tasks.TASK_FirmwareCrc:
                    switch (step)
                    {
                        case 1:
                            // Uses its own handler, so the answer is not decoded into config;
                            // FW_CRC_CALC is also the one command whose CHECK_ERR answer
                            // taskResponseOk accepts.
                            return taskSend(Command.FW_CRC_CALC, r =>
                            {
                                // calculated CRC-32 (bytes 4..7) and the one saved with the firmware (8..11), high byte first
                                config.dcsFahrzeugsoftwareChksum = (uint)((r.inBuff[4] << 24) | (r.inBuff[5] << 16) | (r.inBuff[6] << 8) | r.inBuff[7]);
                                config.dcsFahrzeugsoftwareChksumSaved = (uint)((r.inBuff[8] << 24) | (r.inBuff[9] << 16) | (r.inBuff[10] << 8) | r.inBuff[11]);
                                config.validFirmwareCrc = true;
                            });
                        case 2: return taskContinue(taskStep: TaskStep.CONFIG_CHANGED);
                    }
                    break;
                case Tasks.TASK_FirmwareCrcCheck:
                    if (1 == step)
                    {
                        // Compares against wantedFrmwCRC32, which a firmware write sets; a
                        // checksum that was never read counts as a mismatch.
                        if (!config.validFirmwareCrc || config.dcsFahrzeugsoftwareChksum != wantedFrmwCRC32)
                            return taskError(taskInfo: string.Format(tl8("firmware CRC 0x{0:x8} on DCS differs from 0x{1:x8}"), config.dcsFahrzeugsoftwareChksum, wantedFrmwCRC32));
                        return taskDone(string.Format(tl8("firmware CRC 0x{0:x8} checked"), wantedFrmwCRC32));
                    }
                    break;
                case Tasks.TASK_DcsUuidCheck:
                    if (1 == step)
                    {
                        // A pure comparison with no request: all three wanted values must match
                        // what the last read put into config.
                        if (config.dcsFahrzeugnummer != wantedDcsFahrzeugnummer || config.uuid_base != wantedUuid_base || config.uuid_dcs != wantedUuid_dcs)
                            return taskError(taskInfo: string.Format(tl8("DCS-ID on DCS '{0} {1} {2}' differs from '{3} {4} {5}'"), config.uuid_base, config.uuid_dcs, config.dcsFahrzeugnummer, wantedUuid_base, wantedUuid_dcs, wantedDcsFahrzeugnummer));
                        return taskDone(tl8("DCS-ID checked"));
                    }
                    break;
                case Tasks.TASK_DevicesCheck:
                    if (1 == step)
                    {
                        // A null wanted list passes. Entries are compared trimmed, so trailing
                        // padding on the DCS does not count as a difference.
                        for (int i = 0; null != wantedUuid_mobil && i < wantedUuid_mobil.Length; i++)
                        {
                            if (wantedUuid_mobil[i].Trim() != config.uuid_mobil[i].Trim())
                                return taskError(taskInfo: string.Format(tl8("device {0} on DCS '{1}' differs from '{2}'"), i + 1, config.uuid_mobil[i], wantedUuid_mobil[i]));
                        }
                        return taskDone(tl8("device list checked"));
                    }
                    break;
                case Tasks.TASK_ProductCheck:
                    if (1 == step)
                    {
                        // All five product fields must match exactly; the message shows the values
                        // read from the DCS.
                        if (config.dcsProduktname != wantedDcsProduktname || config.dcsArtikelnummer != wantedDcsArtikelnummer
                            || config.dcsLeiterplattenArtikelnummer != wantedDcsLeiterplattenArtikelnummer
                            || config.dcsSeriennummer != wantedDcsSeriennummer || config.dcsProduktionsdatum != wantedDcsProduktionsdatum)
                            return taskError(taskInfo: string.Format(tl8("product data on DCS '{0}' {1} {2} {3} {4} differ"), config.dcsProduktname.TrimEnd(), config.dcsArtikelnummer, config.dcsLeiterplattenArtikelnummer, config.dcsSeriennummer, config.dcsProduktionsdatum));
                        return taskDone(tl8("product data checked"));
                    }
                    break;
                case Tasks.TASK_Bluetooth:
                    // the Bluetooth module answers on the transparent channel: type, version, stack, UART
                    switch (step)
                    {
                        case 1: return taskSend(Command.TCH_COMMAND, ascii("AT+TYPE"));
                        // Each step stores the text answer to the previous AT command before it
                        // sends the next one.
                        case 2: config.bt_typ = tchText(); return taskSend(Command.TCH_COMMAND, ascii("AT+VERS"));
                        case 3: config.bt_version = tchText(); return taskSend(Command.TCH_COMMAND, ascii("AT+STCK"));
                        case 4: config.bt_stack = tchText(); return taskSend(Command.TCH_COMMAND, ascii("AT+UART"));
                        case 5: config.bt_uart = tchText(); config.validBt = true; return taskContinue(taskStep: TaskStep.CONFIG_CHANGED);
                    }
                    break;
                case Tasks.TASK_TchOn:
                case Tasks.TASK_TchOff:
                    if (1 == step)
                        return taskSend(Command.TCH_CONFIGURE, (byte)(Tasks.TASK_TchOn == task ? 1 : 0), 0u);
                    break;
                case Tasks.TASK_DcsUuidWrite:
                case Tasks.TASK_DcsUuidWriteBtMaster:
                case Tasks.TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_VALVIMEX_999:
                    if (1 == step)
                    {
                        // the Bluetooth master of the check gets vehicle number 999 (and the all-ff base UUID with "VAL",
                        // the 3 bytes EepromBluetooth.str2dcsUuid keeps of "VALVIMEX")
                        if (Tasks.TASK_DcsUuidWrite != task)
                            config.encodeConfigDcsUuid("999", Tasks.TASK_DcsUuidWriteBtMaster == task ? config.uuid_base : "ff ff ff ff ff ff ff ff ff ff", Tasks.TASK_DcsUuidWriteBtMaster == task ? config.uuid_dcs : "VAL");
                        // Page 0 is written from eePg0 as it stands after the optional
                        // re-encoding; plain TASK_DcsUuidWrite writes whatever config already
                        // holds.
                        return taskSend(Command.EEP_WR, (byte)0, (byte)0, page(config.eePg0, 0));
                    }
                    break;
                case Tasks.TASK_DevicesWrite:
                case Tasks.TASK_DevicesWriteBtMaster:
                    // 30 slots of 16 bytes from EEPROM address 96: pages 3..17
                    if (step <= 15)
                        return taskSend(Command.EEP_WR, (byte)(2 + step), (byte)0, page(config.eePg, (int)((2 + step) * Command.EEP_BYTES_PER_PAGE)));
                    break;
                case Tasks.TASK_ProductWrite:
                    if (1 == step) return taskSend(Command.EEP_WR, (byte)1, (byte)0, page(config.eePg1, 0));
                    if (2 == step) return taskSend(Command.EEP_WR, (byte)2, (byte)0, page(config.eePg2, 0));
                    break;
                case Tasks.TASK_LogErr:
                case Tasks.TASK_LogPih:
                case Tasks.TASK_LogDia:
                case Tasks.TASK_LogIbn:
                    if (1 == step)
                    {
                        bool any = false;
                        // Each area is read only in its matching log mode; otherwise any stays
                        // false and the log is reported as empty.
                        if (0 == config.log_mode && Tasks.TASK_LogErr == task) any = logFirst(config.log_errRd, config.log_errWr, LOG_ERR_START_ADDRESS, LOG_ERR_END_ADDRESS, LOG_ERR_LEN);
                        if (0 == config.log_mode && Tasks.TASK_LogPih == task) any = logFirst(config.log_pihRd, config.log_pihWr, LOG_PIH_START_ADDRESS, LOG_PIH_END_ADDRESS, LOG_PIH_LEN);
                        if (0 == config.log_mode && Tasks.TASK_LogDia == task) any = logFirst(config.log_diaRd, config.log_diaWr, LOG_DIA_START_ADDRESS, LOG_DIA_END_ADDRESS, LOG_DIA_LEN);
                        if (1 == config.log_mode && Tasks.TASK_LogIbn == task) any = logFirst(config.log_diaRd, config.log_diaWr, LOG_IBN_START_ADDRESS, LOG_IBN_END_ADDRESS, LOG_IBN_LEN);
                        // "TASK_Log" is eight characters, so TASK_LogPih gives the area name
                        // "pih".
                        config.logArea = task.ToString().Substring(8).ToLower();
                        logDone = !any;
                        if (logDone)
                            return taskDone(string.Format(tl8("log {0} is empty"), config.logArea));
                        // The first chunk is read at logDwnAddr and logDwnLen as logFirst left
                        // them.
                        return taskSend(Command.LOG_MEM_RD, (int)logDwnAddr, logDwnLen);
                    }
                    if (!logDone)
                    {
                        // Each further answer is reported as LOG_CHANGED together with the next
                        // read, until logNext reports that nothing is left.
                        if (logNext())
                            return taskSendStep(Command.LOG_MEM_RD, TaskStep.LOG_CHANGED_AND_REQUEST_PREPARED, null, (int)logDwnAddr, logDwnLen);
                        logDone = true;
                        return taskContinue(taskStep: TaskStep.LOG_CHANGED);
                    }
                    break;
                case Tasks.TASK_FirmwareWrite:
                    // Checked on every step, so dropping the image in the middle of a write stops
                    // the task.
                    if (null == frmwBuff || 0 == frmwBuffLen)
                        return taskError(taskInfo: tl8("no firmware loaded"));
                    if (1 == step)
                    {
                        // block 0 announces length and CRC-32 of the image; the DCS keeps the CRC as the saved one
                        wantedFrmwCRC32 = frmwCRC32;
                        // The 8-byte header holds the length and then the CRC, both high byte
                        // first, as be32 builds them.
                        return taskSend(Command.FW_WR, (byte)0, be32((uint)frmwBuffLen, frmwCRC32));
                    }
                    {
                        // blocks count from 1: write block k, then read it back (compared in taskNextStep)
                        int blk = step / 2;
                        if ((ulong)blk * Command.FW_BYTES_PER_BLOCK <= frmwBuffLen)
                        {
                            // the block number is one byte: a larger image fails to prepare instead of wrapping
                            if (0 == step % 2)
                                return taskSend(Command.FW_WR, blk, page(frmwBuff, (int)((blk - 1) * Command.FW_BYTES_PER_BLOCK), (int)Command.FW_BYTES_PER_BLOCK));
                            return taskSend(Command.FW_RD, blk);
                        }
                    }
                    break;
                case Tasks.TASK_FirmwareClear:
                    if (1 == step)
                        return taskSend(Command.FW_WR, (byte)0, be32(0, 0));
                    break;
                case Tasks.TASK_EepAll:
                    if (1 == step)
                    {
                        // Action 30 makes taskNextStep store each answer's pages instead of
                        // decoding them.
                        frmwDwnAction = 30;
                        config.validEep = false;
                    }
                    {
                        // Step s reads from page (s - 1) * 7; with 18 pages, for example, the
                        // reads start at pages 0, 7 and 14, and the last read takes 4 pages.
                        int pg = (step - 1) * EEP_PAGES_PER_READ;
                        // the pages are stored by taskNextStep (action 30), not decoded into config
                        if (pg < Command.EEP_PAGES)
                            return taskSendStep(Command.EEP_RD, TaskStep.REQUEST_PREPARED, r => { }, (byte)pg, (byte)0, (byte)(Math.Min(EEP_PAGES_PER_READ, Command.EEP_PAGES - pg) * Command.EEP_BYTES_PER_PAGE));
                        // The first step past the last read copies the stored pages into eepBackup
                        // and ends the download mode.
                        if (pg < Command.EEP_PAGES + EEP_PAGES_PER_READ)
                        {
                            frmwDwnAction = 0;
                            config.eepBackup = (byte[])EepAllPg.Clone();
                            config.validEep = true;
                            return taskContinue(taskStep: TaskStep.CONFIG_CHANGED);
                        }
                    }
                    break;
                case Tasks.TASK_EepRestore:
                    // Checked on every step, so clearing restoringEep stops the restore at the
                    // next answer.
                    if (!config.restoringEep)
                        return taskDone(tl8("no EEPROM restore requested"));
                    if (step <= Command.EEP_PAGES)
                        return taskSend(Command.EEP_WR, (byte)(step - 1), (byte)0, page(config.eepBackup, (int)((step - 1) * Command.EEP_BYTES_PER_PAGE)));
                    // Cleared once every page is written, so the same backup is not written again
                    // without a new request.
                    config.restoringEep = false;
                    break;
                case Tasks.TASK_FirmwareAll:
                    // read all blocks (10), then read them again and compare (11)
                    {
                        // Capped at 256 so the block number fits the byte cast. Step 1 reads block
                        // 0, step blocks + 1 reads block 0 again, this time under action 11 for
                        // comparing.
                        int blocks = (int)Math.Min(Command.FW_BLOCKS, 256);
                        int blk = step - 1;
                        frmwDwnAction = blk < blocks ? 10 : 11;
                        if (blk < 2 * blocks)
                            return taskSend(Command.FW_RD, (byte)(blk % blocks));
                        frmwDwnAction = 0;
                    }
                    break;
                case Tasks.TASK_TabAll:
                case Tasks.TASK_DataAll:
                    // 10 bytes of each 240-byte slot: stored (60/70), then read again and compared (61/71)
                    {
                        bool tab = Tasks.TASK_TabAll == task;
                        // One read per PKG_DATA_MAX_LEN-sized slot; the block count is the table's
                        // length divided by that size.
                        int blocks = (tab ? TabAllBlk.Length : DataAllBlk.Length) / PKG_DATA_MAX_LEN;
                        int blk = step - 1;
                        // For example, TAB_RD uses action 60 in the first pass and 61 in the
                        // second; DATA_RD uses 70 and 71.
                        frmwDwnAction = (tab ? 60 : 70) + (blk < blocks ? 0 : 1);
                        if (blk < 2 * blocks)
                        {
                            uint offset = (uint)((blk % blocks) * PKG_DATA_MAX_LEN);
                            return tab ? taskSend(Command.TAB_RD, offset, (byte)10) : taskSend(Command.DATA_RD, offset, (byte)10);
                        }
                        // Reached after both passes; clears the download mode before the task ends
                        // as done.
                        frmwDwnAction = 0;
                    }
                    break;
                default:
                    // Any task without a case is refused at its first request step.
                    return taskError(taskInfo: string.Format(tl8("Task {0} is not available"), task));
            }
            // Every case that has no step left ends here, so a task finishes one step after its
            // last request.
            return taskDone(task.ToString());
        }

        /// <summary>Prepares the request of this step; its answer is decoded into config unless a handler is given.</summary>
        TaskStep taskSend(Command command, params object[] args)
        {
            return taskSendStep(command, TaskStep.REQUEST_PREPARED, null, args);
        }

        TaskStep taskSend(Command command, Request.ResponseHandler handler)
        {
            return taskSendStep(command, TaskStep.REQUEST_PREPARED, handler);
        }

        TaskStep taskSendStep(Command command, TaskStep step, Request.ResponseHandler handler, params object[] args)
        {
            // Without a handler, the answer is decoded into config; a handler given here replaces
            // that.
            request = new Request(command, args, handler ?? (r => config.decodeConfig(r)));
            // Argument errors found while building the request end the task before anything is
            // sent.
            if (Error.OK != request.error)
                return taskError(taskInfo: string.Format(tl8("{0}: cannot prepare {1}: {2}"), task, command.id, request.error));
            return taskSendWait(taskStep: step);
        }

        /// <summary>The answer to the last request counts when the forms hand it to its handler.</summary>
        bool taskResponseOk()
        {
            // The answer must belong to the last request: its command number must equal the
            // request's responseNr. The error must be OK or CHECK_STATUS, or CHECK_ERR for a CRC
            // calculation.
            return null != request
                && (Error.OK == response.error || Error.CHECK_STATUS == response.error
                    || (Error.CHECK_ERR == response.error && Command.FW_CRC_CALC == request.command))
                && request.command.responseNr == response.cmd;
        }

        string tchText()
        {
            // The text starts at byte 4 and is inBuff[0] - 2 bytes long, never negative; with
            // inBuff[0] = 10, bytes 4 to 11 are read. Trailing NULs and spaces are removed.
            return System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 4, Math.Max(0, response.inBuff[0] - 2)).TrimEnd('\0', ' ');
        }

        static byte[] ascii(string s) { return System.Text.Encoding.ASCII.GetBytes(s); }

        static byte[] page(byte[] buff, int offset, int len = -1)
        {
            if (len < 0) len = (int)Command.EEP_BYTES_PER_PAGE;
            // The result always has len bytes. A buffer that ends early leaves the rest as zeros:
            // with a 576-byte buffer, offset 560 and len 32, 16 bytes are copied and 16 stay zero.
            byte[] p = new byte[len];
            Array.Copy(buff, offset, p, 0, Math.Min(len, Math.Max(0, buff.Length - offset)));
            return p;
        }

        static byte[] be32(uint a, uint b)
        {
            // Two 32-bit values, high byte first; 0x12345678 becomes 12 34 56 78, followed by the
            // four bytes of b.
            return new byte[] { (byte)(a >> 24), (byte)(a >> 16), (byte)(a >> 8), (byte)a, (byte)(b >> 24), (byte)(b >> 16), (byte)(b >> 8), (byte)b };
        }
    }
}
