/*
 * Handles the configuration tab of the DCS form. It keeps the vehicle-number preset box and its
 * copy in sync and validated, builds summary strings for each configuration group, and compares
 * the values read from the device with the preset values. Transmit handlers encode the ticked
 * groups into dcs.config, add the resulting DCS UUID to the project's DCS list, and queue write
 * tasks. When validConnect was cleared, they also queue a reconnect-and-check chain, then start
 * the queue with stepTask and pump UI events until it stops. logWrite builds one log record,
 * writes it through a request/callback pair on dcs.request, reads it back for comparison and waits
 * by polling. The actionRunning counter is shared by the long-running handlers, so a user break is
 * rethrown only while an outer invocation is still counted.
 */
using System;
using fb_configurator;
using UserBreakException = fb_configurator.FormFb.UserBreakException;
using utility;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using dravivio;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : Form
    {
        #region helper
        /// <summary>
        /// prepare and perform log entry transmission
        /// </summary>
        /// <param name="area">completion logic for 'type', 'start' and 'end' address depending on this string (derives from type)</param>
        /// <param name="type">type for byteWrite, can be derived from area</param>
        /// <param name="dateTime">byteWrite date/time, can be overridden with byteWrite</param>
        /// <param name="index">entry index</param>
        /// <param name="startAddress">start address for writing, can be derived from area</param>
        /// <param name="endAddress">end address for writing, can be derived from area</param>
        /// <param name="entryLen">message len for writing, can be derived from area and byteWrite</param>
        private bool logWrite(string area = "", int type = -1, string dateTime = "", int index = -1, int startAddress = -1, int endAddress = -1, int entryLen = -1, byte[] byteWrite = null)
        {
            // Timestamp for the record: dateTime is parsed, and an empty or unparsable string
            // (DateTime.Parse throws) falls back to the current local time.
            DateTime now;
            try
            {
                now = DateTime.Parse(dateTime);
            }
            catch
            {
                now = DateTime.Now;
            }
            int i;

            // Without an area, the type picks it: 1 and 2 map to "err", 4 and 8 to "dia", 16 to
            // "ibn" and 32 to "pih". Any other type leaves area empty, so no branch below supplies
            // a start address and the method returns false unless startAddress was passed in.
            if ("" == area) // auto type selection
            {
                if(1 == type)
                    area = "err"; // error
                if (2 == type)
                    area = "err"; // error
                if (32 == type)
                    area = "pih"; // pih startup
                if (4 == type)
                    area = "dia"; // diagnosis rep
                if (8 == type)
                    area = "dia"; // diagnosis hist
                if (16 == type)
                    area = "ibn";
            }

            // The management record always sits at index 0 and defaults to 32 bytes; only
            // parameters still at -1 are replaced, so callers can override any of them.
            if ("man" == area)
            {
                index = 0;
                if (-1 == startAddress)
                    startAddress = Dcs.LOG_MANAGEMENT_START_ADDRESS;
                if (-1 == endAddress)
                    endAddress = Dcs.LOG_MANAGEMENT_END_ADDRESS;
                if (-1 == entryLen)
                    entryLen = 32;
                if (null == byteWrite)
                {
                    // Packs the management fields little-endian: log_magic as four bytes, then
                    // log_mode, log_errWr, log_errRd, log_pihWr, log_pihRd, log_diaWr and
                    // log_diaRd as two bytes each, 18 bytes in all; the rest of the buffer stays
                    // zero.
                    byte[] manWrite = new byte[entryLen];
                    int mi = 0;
                    manWrite[mi++] = (byte)dcs.config.log_magic;
                    manWrite[mi++] = (byte)(dcs.config.log_magic >> 8);
                    manWrite[mi++] = (byte)(dcs.config.log_magic >> 16);
                    manWrite[mi++] = (byte)(dcs.config.log_magic >> 24);
                    manWrite[mi++] = (byte)dcs.config.log_mode;
                    manWrite[mi++] = (byte)(dcs.config.log_mode >> 8);
                    manWrite[mi++] = (byte)dcs.config.log_errWr;
                    manWrite[mi++] = (byte)(dcs.config.log_errWr >> 8);
                    manWrite[mi++] = (byte)dcs.config.log_errRd;
                    manWrite[mi++] = (byte)(dcs.config.log_errRd >> 8);
                    manWrite[mi++] = (byte)dcs.config.log_pihWr;
                    manWrite[mi++] = (byte)(dcs.config.log_pihWr >> 8);
                    manWrite[mi++] = (byte)dcs.config.log_pihRd;
                    manWrite[mi++] = (byte)(dcs.config.log_pihRd >> 8);
                    manWrite[mi++] = (byte)dcs.config.log_diaWr;
                    manWrite[mi++] = (byte)(dcs.config.log_diaWr >> 8);
                    manWrite[mi++] = (byte)dcs.config.log_diaRd;
                    manWrite[mi++] = (byte)(dcs.config.log_diaRd >> 8);
                    byteWrite = manWrite;
                }
            }
            else
                if ("err" == area)
                {
                    // Each log area fills an unset type, address range and entry length from its
                    // Dcs constants; the type defaults here (1, 32, 8, 16) lead back to the same
                    // area in the auto selection above, so either parameter is enough to choose
                    // the area.
                    if (-1 == type)
                        type = 1;
                    if (-1 == startAddress)
                        startAddress = Dcs.LOG_ERR_START_ADDRESS;
                    if (-1 == endAddress)
                        endAddress = Dcs.LOG_ERR_END_ADDRESS;
                    if (-1 == entryLen)
                        entryLen = Dcs.LOG_ERR_LEN;
                }
                else
                    if ("pih" == area)
                    {
                        if (-1 == type)
                            type = 32;
                        if (-1 == startAddress)
                            startAddress = Dcs.LOG_PIH_START_ADDRESS;
                        if (-1 == endAddress)
                            endAddress = Dcs.LOG_PIH_END_ADDRESS;
                        if (-1 == entryLen)
                            entryLen = Dcs.LOG_PIH_LEN;
                    }
                    else
                        if ("dia" == area)
                        {
                            if (-1 == type)
                                type = 8;
                            if (-1 == startAddress)
                                startAddress = Dcs.LOG_DIA_START_ADDRESS;
                            if (-1 == endAddress)
                                endAddress = Dcs.LOG_DIA_END_ADDRESS;
                            if (-1 == entryLen)
                                entryLen = Dcs.LOG_DIA_LEN;
                        }
                        else
                            if ("ibn" == area)
                            {
                                if (-1 == type)
                                    type = 16;
                                if (-1 == startAddress)
                                    startAddress = Dcs.LOG_IBN_START_ADDRESS;
                                if (-1 == endAddress)
                                    endAddress = Dcs.LOG_IBN_END_ADDRESS;
                                if (-1 == entryLen)
                                    entryLen = Dcs.LOG_IBN_LEN;
                            }

            
            if (-1 == index)
                index = 0;

            // startAddress is still -1 only for an unknown area with no explicit address; nothing
            // is sent then.
            if (-1 == startAddress)
                return false;

            // With an explicit byteWrite and no length from the area, the payload length becomes
            // the entry length, so the stride below matches the data.
            if (-1 == entryLen)
                if (null != byteWrite)
                    entryLen = byteWrite.Length;

            if (-1 == entryLen)
                return false;

            // Entries are packed back to back: index 3 with entryLen 16 writes at startAddress +
            // 48.
            int logUpAddr = startAddress + index * (entryLen);

            if (null == byteWrite)
            {
                // Default record: byte 0 is the type, then the year as two bytes little-endian,
                // month, day, hour, minute, and the milliseconds within the minute as a 16-bit
                // little-endian value, nine header bytes in all.
                byte[] timeWrite = new byte[entryLen];
                i = 0;
                timeWrite[i++] = (byte)type;
                timeWrite[i++] = (byte)now.Year;
                timeWrite[i++] = (byte)(now.Year >> 8);
                timeWrite[i++] = (byte)now.Month;
                timeWrite[i++] = (byte)now.Day;
                timeWrite[i++] = (byte)now.Hour;
                timeWrite[i++] = (byte)now.Minute;
                // Example: second 12 and millisecond 345 give 12345 = 0x3039, stored as 0x39 then
                // 0x30; the largest value, 59999, still fits in 16 bits.
                timeWrite[i++] = (byte)(1000 * now.Second + now.Millisecond);
                timeWrite[i++] = (byte)((1000 * now.Second + now.Millisecond) >> 8);
                // The filler counts down to zero at the last byte: the index uses i before the
                // increment and the value uses i after it, so with entryLen 12, bytes 9, 10 and 11
                // get 2, 1 and 0.
                while (i < entryLen)
                    timeWrite[i++] = (byte)(entryLen - i);
                byteWrite = timeWrite;
            }

            // Set only by the read-back callback; the polling loop below watches it.
            bool done = false;
            // The write callback puts a read-back request of the same address and length on
            // dcs.request and sends it before decoding the write response, so done is set only
            // once the data has been read back.
            dcs.request = new Dcs.Request(Dcs.Command.LOG_MEM_WR, new object[] { logUpAddr, byteWrite }, response =>
            {
                // The console line passes startAddress, not the computed entry address, as
                // argument 0.
                tl8consoleWrite("transmitting {1} bytes to log {2}[{3}] at 0x{0:x8} : type={4:x2} time={5:yyyy-MM-dd HH:mm:ss.fff}", "dcs", new object[] { startAddress, byteWrite.Length, area, index, type, now }, Color.Blue, true, true);
                dcs.request = new Dcs.Request(Dcs.Command.LOG_MEM_RD, new object[] { logUpAddr, byteWrite.Length }, responseReadBack =>
                {
                    for (int j = 0; j < byteWrite.Length; j++)
                    {
                        // The read-back payload starts at offset 5 of inBuff. Only the first
                        // mismatching offset is reported, and the loop stops there; a mismatch
                        // does not change the return value.
                        if (responseReadBack.inBuff[5 + j] != byteWrite[j])
                        {
                            tl8consoleWrite("log compare failed at 0x{0:x8}", "dcs", new object[] { j }, Color.Red, true, true);
                            break;
                        }
                    }
                    // decodeConfig fills logErrorMessage; a non-empty message is logged with its
                    // own Cid, separately for the read-back and the write response.
                    dcs.config.decodeConfig(responseReadBack);
                    if ("" != dcs.config.logErrorMessage)
                    {
                        tl8consoleWrite(dcs.config.logErrorMessage + " - Cid=0x4707", "dcs", null, Color.Red, true, false);
                    }
                    done = true;
                });
                sendString();
                dcs.config.decodeConfig(response);
                if ("" != dcs.config.logErrorMessage)
                {
                    tl8consoleWrite(dcs.config.logErrorMessage + " - Cid=0x4713", "dcs", null, Color.Red, true, false);
                }
            });
            // Sends the write request; the loop below keeps the UI responsive with
            // Application.DoEvents every 10 ms while waiting for the callbacks.
            sendString();
            // i holds the loop state: negative while waiting, 0 once done is set, 22 when
            // dcsStatus is 0, 4 or 5. The status test comes second, so it wins if both happen in
            // the same pass.
            i = -2;
            while (i < 0)
            {
                System.Threading.Thread.Sleep(10);
                Application.DoEvents();
                if (done)
                    i = 0;
                if (dcsStatus == 0 || 4 == dcsStatus || 5 == dcsStatus)
                    i = 22;
            }
            if (i < 0)
                i = 0;
            // Only the done exit returns true; the status exit reports failure.
            if (i != 0)
                return false;
            return true;
        }

        /// <summary>
        /// up count number in text box
        /// </summary>
        private void btn_vehicle_number_preset_inc_Click(object sender, EventArgs e)
        {
            // On unparsable text, id stays 0 and becomes 1 after the increment, so an empty box
            // starts at 001.
            int id = 0;
            try
            {
                id = 1 + int.Parse(text_configuration_dcs_id_vehicle_number_preset.Text);
            }
            catch
            {
                ++id;
            }
            // Clamps to 1..999 and formats with three digits: "041" becomes "042", and "999" gives
            // 1000, which clamps back to "999".
            id = Math.Max(1, Math.Min(999, id));
            text_configuration_dcs_id_vehicle_number_preset.Text = String.Format("{0:000}", id);
        }

        /// <summary>
        /// down count number in text box
        /// </summary>
        private void btn_vehicle_number_preset_dec_Click(object sender, EventArgs e)
        {
            // Starts at 1000 (0x3E8) so that unparsable text decrements to 999, the top of the
            // range.
            int id = 0x3E8;
            try
            {
                id = -1 + int.Parse(text_configuration_dcs_id_vehicle_number_preset.Text);
            }
            catch
            {
                --id;
            }
            // Clamps to 1..999, so "001" stays "001"; neither button produces 000, although the
            // validators accept 0.
            id = Math.Max(1, Math.Min(999, id));
            text_configuration_dcs_id_vehicle_number_preset.Text = String.Format("{0:000}", id);
        }

        /// <summary>
        /// change number in copy text box
        /// </summary>
        private void text_vehicle_number_preset_copy_TextChanged(object sender, EventArgs e)
        {
            // Validates the copy first, so its error text is current before it is copied to the
            // main box.
            vehicle_number_Validated(sender, e);
            pars.changed = true;
            // This handler and text_configuration_dcs_id_vehicle_number_preset_TextChanged each
            // write only when the texts differ, so assigning one box from the other cannot start
            // an endless exchange.
            if (text_configuration_dcs_id_vehicle_number_preset.Text != text_vehicle_number_preset_copy.Text)
            {
                text_configuration_dcs_id_vehicle_number_preset.Text = text_vehicle_number_preset_copy.Text;
                errorProviderDcs.SetError(text_configuration_dcs_id_vehicle_number_preset, errorProviderDcs.GetError(text_vehicle_number_preset_copy));
            }
        }

        /// <summary>
        /// check for valid entered number in copy text box when focus changes
        /// </summary>
        private void text_vehicle_number_preset_copy_Leave(object sender, EventArgs e)
        {
            // Reads the main box, not the copy, and rewrites it zero-padded to three digits. Text
            // that ushort.Parse rejects (non-numeric, negative or above 65535) is left as it is.
            try
            {
                int id = ushort.Parse(text_configuration_dcs_id_vehicle_number_preset.Text);
                String s = String.Format("{0:000}", id);
                text_configuration_dcs_id_vehicle_number_preset.Text = s;
            }
            catch { }
        }

        /// <summary>
        /// check copy text box's validity
        /// </summary>
        private void vehicle_number_Validated(object sender, EventArgs e)
        {
            try
            {
                // ushort.Parse already rejects negatives, so id < 0 never holds. Values
                // 1000..65535 reach the range branch, and every other bad input reaches the catch;
                // both set the same message.
                int id = ushort.Parse(text_vehicle_number_preset_copy.Text);
                if ((id < 0) || (id > 999))
                {
                    errorProviderDcs.SetError(text_vehicle_number_preset_copy, tl8err("Die Fahrzeugnummer muss zwischen 0 und 999 liegen."));
                }
                else
                {
                    errorProviderDcs.SetError(text_vehicle_number_preset_copy, "");
                }
            }
            catch (Exception)
            {
                errorProviderDcs.SetError(text_vehicle_number_preset_copy, tl8err("Die Fahrzeugnummer muss zwischen 0 und 999 liegen."));
            }
        }

        /// <summary>
        /// Alle Gruppenboxen des aktuellen Reiters werden geöffnet bzw. geschlossen.
        /// </summary>
        private void btn_expand_all_Click(object sender, EventArgs e)
        {
            // project: expand/contract group "Erzeugen" or vv.
            if (tab_project == tabControl_form.SelectedTab)
            {
                // The project tab has a single group, which is simply toggled.
                if (ddp_project_uuid.Expanded)
                {
                    ddp_project_uuid.Expanded = false;
                }
                else
                {
                    ddp_project_uuid.Expanded = true;
                }
            }
            // dcs, device, log: ignored
            else
                if ((tab_dcs == tabControl_form.SelectedTab)
                    || (tab_device == tabControl_form.SelectedTab)
                    || (tab_log == tabControl_form.SelectedTab)
                )
                {
                }
                else
                    // configuration: expand/contract groups "DCS-ID", "virtueller COM-Port", "Bluetooth", "Software", "Geräte" or vv.
                    if (tab_configuration == tabControl_form.SelectedTab)
                    {
                        // Collapses only when all five groups are open; if any one is closed, the
                        // click expands all five.
                        if (ddp_configuration_dcs_id.Expanded
                                && ddp_configuration_vcom.Expanded
                                && ddp_configuration_bt.Expanded
                                && ddp_configuration_firmware.Expanded
                                && ddp_configuration_devices.Expanded
                                )
                        {
                            ddp_configuration_dcs_id.Expanded = false;
                            ddp_configuration_vcom.Expanded = false;
                            ddp_configuration_bt.Expanded = false;
                            ddp_configuration_firmware.Expanded = false;
                            ddp_configuration_devices.Expanded = false;
                        }
                        else
                        {
                            ddp_configuration_dcs_id.Expanded = true;
                            ddp_configuration_vcom.Expanded = true;
                            ddp_configuration_bt.Expanded = true;
                            ddp_configuration_firmware.Expanded = true;
                            ddp_configuration_devices.Expanded = true;
                        }
                    }
                    else
                        // service: expand/contract all groups or vv.
                        if (tab_service == tabControl_form.SelectedTab)
                        {
                            // Only the first service group decides the direction; the other four
                            // follow it whatever their own state.
                            if (ddp_service_bt_check.Expanded)
                            {
                                ddp_service_bt_check.Expanded = false;
                                ddp_service_dcs_check.Expanded = false;
                                ddp_service_dcs_firmware.Expanded = false;
                                ddp_service_dcs_checkfirmware.Expanded = false;
                                ddp_service_product.Expanded = false;
                            }
                            else
                            {
                                ddp_service_bt_check.Expanded = true;
                                ddp_service_dcs_check.Expanded = true;
                                ddp_service_dcs_firmware.Expanded = true;
                                ddp_service_dcs_checkfirmware.Expanded = true;
                                ddp_service_product.Expanded = true;
                            }
                        }
        }

        /// <summary>
        /// transmit selected groups "DCS-ID", "Software" and "Geräte" to DCS
        /// </summary>
        private void btn_to_dcs_Click(object sender, EventArgs e)
        {
            // Holds a UserBreakException caught below, so it can be rethrown after actionRunning
            // is decremented.
            Exception thrown = null;
            try
            {
                // Counts running long handlers; the DoEvents calls in the wait loop can let
                // another click enter this or a similar handler before this one returns.
                ++actionRunning;
                bool valid = true;
                taskBegin();

                // ValidateControls may clear the tab control's error text; the previous text is
                // restored if validation passes and leaves it empty.
                string lastErr = errorProviderDcs.GetError(tabControl_form);

                // validate
                if (ValidateControls(tab_project))
                {
                    if ("" == errorProviderDcs.GetError(tabControl_form))
                        errorProviderDcs.SetError(tabControl_form, lastErr);

                    // Each ticked group is checked for error-provider flags and then encoded into
                    // dcs.config. Clearing validConnect during encoding is what later queues the
                    // reconnect chain. A failure clears valid, but later groups are still
                    // processed.
                    if (check_configuration_dcs_id.Checked)
                    {
                        if ("" != errorProviderDcs.GetError(text_configuration_dcs_id_vehicle_number_preset)
                            || "" != errorProviderDcs.GetError(text_project_uuid10)
                            || "" != errorProviderDcs.GetError(text_project_uuid3)
                            )
                        {
                            valid = false;
                        }
                        else
                        {
                            // encode
                            dcs.config.validConnect = false; // disconnect because of a new DCS UUID
                            // A non-zero result is an error mask, printed as four hex digits.
                            int r = dcs.config.encodeConfigDcsUuid(text_configuration_dcs_id_vehicle_number_preset.Text, text_project_uuid10.Text, text_project_uuid3.Text);
                            if (0 != r)
                            {
                                string s = string.Format(tl8err("Cid=0x4788 cannot encode config DCS UUID errmask=0x{0:x4}"), r);
                                tl8consoleWrite(s, "msg_dlg", null, Color.Red, true, false);
                                valid = false;
                            }
                        }
                    }

                    if (check_configuration_firmware.Checked)
                    {
                        if ("" != errorProviderDcs.GetError(text_firmware_path))
                        {
                            valid = false;
                        }
                        else
                        {
                            dcs.config.validConnect = false; // disconnect because of a new firmware
                            // firmware_read returns an empty string on success; any other text
                            // counts as failure.
                            String err = firmware_read(sender, e, true);
                            if ("" != err)
                            {
                                valid = false;
                            }
                        }
                    }

                    if (check_configuration_devices.Checked)
                    {
                        if ("" != errorProviderDcs.GetError(rtb_device_list))
                        {
                            valid = false;
                        }
                        else
                        {
                            // Every line of the rich text box is passed as it is, including empty
                            // ones.
                            String[] devices = rtb_device_list.Lines;
                            dcs.config.validConnect = false; // disconnect because of a new device list
                            int r = dcs.config.encodeConfigDevices(devices);
                            if (0 != r)
                            {
                                string s = string.Format(tl8err("Cid=0x4832 cannot encode config devices errmask=0x{0:x4}"), r);
                                tl8consoleWrite(s, "msg_dlg", null, Color.Red, true, false);
                                valid = false;
                            }
                        }
                    }
                }
                else
                {
                    valid = false;
                }

                // check flag sets
                bool some = (check_configuration_dcs_id.Checked || check_configuration_firmware.Checked || check_configuration_devices.Checked);
                // With no group ticked, nothing is transmitted, and the dialog below reports that
                // case instead of field errors.
                valid &= some;

                // add DCS in project's DCS list
                if (valid)
                {
                    // send dcs uuid only
                    if (check_configuration_dcs_id.Checked)
                    {
                        // Write tasks are queued in this order: UUID write, firmware write or
                        // clear, then device write; stepTask starts them later.
                        dcs.taskStart(Dcs.Tasks.TASK_DcsUuidWrite);
                    }

                    // The list key is uuid_base with its spaces removed, then uuid_dcs and
                    // uuid_fzg, separated by single spaces.
                    string dcsUuid = dcs.config.uuid_base.Replace(" ", "") + " " + dcs.config.uuid_dcs + " " + dcs.config.uuid_fzg;

                    // Contains is a substring test over the whole list text, so a key already
                    // present inside a longer line is not added again; new keys are appended and
                    // passed through sortEmptyLast.
                    if (!rtf_dcs_list.Text.Contains(dcsUuid))
                    {
                        rtf_dcs_list.Lines = sortEmptyLast(rtf_dcs_list.Lines.Concat(new[] { dcsUuid }).ToArray());
                        pars.changed = true; // DCS-Liste geändert
                        tl8consoleWrite("DCS in DCS-Liste des Projekts aufgenommen: {0}", "program", new string[] { dcsUuid }, Color.Blue, true, true); // log only
                    }

                    tl8consoleWrite("Übertrage Konfiguration zum DCS '{0}'", "program", new string[] { dcsUuid }, Color.Green, true, true); // log only

                    // firmware
                    if (check_configuration_firmware.Checked)
                    {
                        // Equal found and preset labels mean the device already reports this
                        // firmware, so no write is queued. An empty path queues a clear instead of
                        // a write.
                        if (!lbl_configuration_firmware_found.Text.Equals(lbl_configuration_firmware_preset.Text))
                        {
                            if ("" != text_firmware_path.Text)
                            {
                                dcs.taskStart(Dcs.Tasks.TASK_FirmwareWrite);
                            }
                            else
                            {
                                dcs.taskStart(Dcs.Tasks.TASK_FirmwareClear);
                            }
                        }
                        else
                        {
                            logText(tl8("Fahrzeug-Software ist aktuell, überspringe Übertragung.", "msg_dlg"), "", 0);
                        }
                    }

                    // devices
                    if (check_configuration_devices.Checked)
                    {
                        dcs.taskStart(Dcs.Tasks.TASK_DevicesWrite);
                    }
                }

                // if not connected: reconnect
                if (!dcs.config.validConnect)
                {
                    // Reached when any group cleared validConnect, or when it was already false.
                    // The reconnect and status tasks are queued even after failed validation,
                    // while the check tasks also require valid.
                    dcs.taskStart(Dcs.Tasks.TASK_Connect);
                    // Empties the log view before the reconnect output arrives.
                    rtb_log.Text = "";
                    dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
                    dcs.taskStart(Dcs.Tasks.TASK_TchOn);
                    dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);
                    if (valid && check_configuration_dcs_id.Checked)
                    {
                        dcs.taskStart(Dcs.Tasks.TASK_DcsUuidCheck);
                    }
                    if (valid && check_configuration_firmware.Checked)
                    {
                        // The CRC check is queued only when a firmware write, not a clear or a
                        // skip, was queued above.
                        if (!lbl_configuration_firmware_found.Text.Equals(lbl_configuration_firmware_preset.Text) && "" != text_firmware_path.Text)
                        {
                            dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrcCheck);
                        }
                    }
                    if (valid && check_configuration_devices.Checked)
                    {
                        dcs.taskStart(Dcs.Tasks.TASK_DevicesCheck);
                    }
                }

                // any failed validation?
                if (!valid)
                {
                    if (!some)
                    {
                        CLang.tl8dialog("Keine Konfiguration zur Übertragung ausgewählt", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
                    }
                    else
                    {
                        CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
                    }
                }

                // activate task list
                if (valid || !dcs.config.validConnect)
                {
                    // The queue runs when there is something to write or a reconnect pending. The
                    // loop pumps events every 100 ms while taskStopReason stays "running" and ends
                    // when it changes or when dcsStatus becomes 0, 4 or 5.
                    stepTask();
                    int scheduled = -1;
                    while (scheduled < 0 && "running" == taskStopReason)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if ("" == taskStopReason)
                        {
                            scheduled = 0;
                        }
                        if (dcsStatus == 0 || 4 == dcsStatus || 5 == dcsStatus)
                        {
                            scheduled = 2;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged; only a UserBreakException is kept for rethrowing.
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x4694" }, Color.Red, true);
                if (ex is UserBreakException)
                {
                    thrown = ex;
                }
            }
            --actionRunning;
            // Rethrows only while an outer invocation is still counted, so the break reaches it;
            // the outermost handler swallows it.
            if (0 != actionRunning && null != thrown)
            {
                throw thrown;
            }
        }

        /// <summary>
        /// The help text turns red when any of the five found/preset label pairs differ. The arrow
        /// turns red only when none of the DCS-ID, firmware and devices groups is ticked; vcom and
        /// Bluetooth do not count here.
        /// </summary>
        private void configuration_Validated(object sender, EventArgs e)
        {
            // if groups' values match, show help text in black, otherwise in red
            lbl_configuration_help3.ForeColor = (lbl_configuration_dcs_id_found.Text.Equals(lbl_configuration_dcs_id_preset.Text)
                            && lbl_configuration_vcom_found.Text.Equals(lbl_configuration_vcom_preset.Text)
                            && lbl_configuration_bt_found.Text.Equals(lbl_configuration_bt_preset.Text)
                            && lbl_configuration_firmware_found.Text.Equals(lbl_configuration_firmware_preset.Text)
                            && lbl_configuration_devices_found.Text.Equals(lbl_configuration_devices_preset.Text)
                            ) ? Color.Black : Color.Red;
            bool some = (check_configuration_dcs_id.Checked || check_configuration_firmware.Checked || check_configuration_devices.Checked);
            lbl_configuration_arrow.BackColor = some ? Color.Transparent : Color.Red;
        }

        /// <summary>
        /// Gruppe "DCS-ID" soll ausgelesen bzw. übertragen werden
        /// </summary>
        private void check_configuration_dcs_id_CheckedChanged(object sender, EventArgs e)
        {
            // Recolours the help text and arrow, and marks the project as modified.
            configuration_Validated(sender, e);
            pars.changed = true;
        }

        /// <summary>
        /// transmit DCS ID group to DCS
        /// </summary>
        private void btn_configuration_dcs_id_to_dcs_Click(object sender, EventArgs e)
        {
            // Unlike btn_to_dcs_Click, there is no actionRunning counting and no wait loop:
            // stepTask starts the queue and the handler returns at once.
            bool valid = true;
            if (("" != errorProviderDcs.GetError(text_configuration_dcs_id_vehicle_number_preset)
                || "" != errorProviderDcs.GetError(text_project_uuid10)
                || "" != errorProviderDcs.GetError(text_project_uuid3)
                )
            )
            {
                valid = false;
            }
            else
            {
                taskBegin();
                dcs.config.validConnect = false; // disconnect because of a new DCS UUID
                int r = dcs.config.encodeConfigDcsUuid(text_configuration_dcs_id_vehicle_number_preset.Text, text_project_uuid10.Text, text_project_uuid3.Text);
                if (0 != r)
                {
                    string s = string.Format(tl8err("Cid=0x5033 cannot encode config DCS UUID errmask=0x{0:x4}"), r);
                    tl8consoleWrite(s, "msg_dlg", null, Color.Red, true, false);
                    valid = false;
                }
                else
                {

                    // Same UUID key and list update as in btn_to_dcs_Click.
                    string dcsUuid = dcs.config.uuid_base.Replace(" ", "") + " " + dcs.config.uuid_dcs + " " + dcs.config.uuid_fzg;
                    if (!rtf_dcs_list.Text.Contains(dcsUuid))
                    {
                        rtf_dcs_list.Lines = sortEmptyLast(rtf_dcs_list.Lines.Concat(new[] { dcsUuid }).ToArray());
                        pars.changed = true; // DCS-Liste geändert
                        tl8consoleWrite("DCS in DCS-Liste des Projekts aufgenommen: {0}", "program", new string[] { dcsUuid }, Color.Blue, true, true); // log only
                    }

                    tl8consoleWrite("Übertrage DCS-UUID zum DCS '{0}'", "program", new string[] { dcsUuid }, Color.Green, true, true); // log only

                    dcs.taskStart(Dcs.Tasks.TASK_DcsUuidWrite);
                }
            }

            // if not connected: reconnect
            if (!dcs.config.validConnect)
            {
                dcs.taskStart(Dcs.Tasks.TASK_Connect);
                rtb_log.Text = "";
            }

            // Called whether or not validation passed.
            stepTask();

            // any failed validation?
            if (!valid)
            {
                CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
            }

        }

        private void text_configuration_dcs_id_vehicle_number_preset_TextChanged(object sender, EventArgs e)
        {
            // Validates and recolours before mirroring, so the error text copied to the copy box
            // is current.
            configuration_dcs_id_Validated(sender, e);
            pars.changed = true;
            // The text test keeps this handler and the copy box's handler from reassigning each
            // other endlessly.
            if (text_configuration_dcs_id_vehicle_number_preset.Text != text_vehicle_number_preset_copy.Text)
            {
                text_vehicle_number_preset_copy.Text = text_configuration_dcs_id_vehicle_number_preset.Text;
                errorProviderDcs.SetError(text_vehicle_number_preset_copy, errorProviderDcs.GetError(text_configuration_dcs_id_vehicle_number_preset));
            }
        }

        private void text_configuration_dcs_id_vehicle_number_preset_Leave(object sender, EventArgs e)
        {
            try
            {
                int id = ushort.Parse(text_configuration_dcs_id_vehicle_number_preset.Text);
                String s = String.Format("{0:000}", id);
                // Assigns only when formatting changed the text, avoiding a needless TextChanged
                // round; "7" becomes "007", while "007" is left alone.
                if (text_configuration_dcs_id_vehicle_number_preset.Text != s)
                {
                    text_configuration_dcs_id_vehicle_number_preset.Text = s;
                }
            }
            catch { }
        }

        private void configuration_dcs_id_Validated(object sender, EventArgs e)
        {
            try
            {
                // Same range rule as the copy box: ushort.Parse rejects negatives, so only
                // 1000..65535 reach the range branch.
                int id = ushort.Parse(text_configuration_dcs_id_vehicle_number_preset.Text);
                if ((id < 0) || (id > 999))
                {
                    errorProviderDcs.SetError(text_configuration_dcs_id_vehicle_number_preset, tl8err("Die Fahrzeugnummer muss zwischen 0 und 999 liegen."));
                }
                else
                {
                    errorProviderDcs.SetError(text_configuration_dcs_id_vehicle_number_preset, "");
                }
            }
            catch (Exception)
            {
                errorProviderDcs.SetError(text_configuration_dcs_id_vehicle_number_preset, tl8err("Die Fahrzeugnummer muss zwischen 0 und 999 liegen."));
            }

            // Each found label is passed to redFound together with its preset counterpart, first
            // for each part and then for the combined strings.
            redFound(lbl_configuration_dcs_id_vehicle_number_found, text_configuration_dcs_id_vehicle_number_preset);
            redFound(lbl_configuration_dcs_id_base_uuid_found, lbl_configuration_dcs_id_base_uuid_preset);

            // Both summaries are the base UUID, a space, then the vehicle number, so they are
            // equal only when both parts match.
            lbl_configuration_dcs_id_found.Text = lbl_configuration_dcs_id_base_uuid_found.Text + " " + lbl_configuration_dcs_id_vehicle_number_found.Text;
            lbl_configuration_dcs_id_preset.Text = lbl_configuration_dcs_id_base_uuid_preset.Text + " " + text_configuration_dcs_id_vehicle_number_preset.Text;

            // The combined preset label gets an error mark when either of its parts has one.
            if ("" != errorProviderDcs.GetError(lbl_configuration_dcs_id_base_uuid_preset)
                || "" != errorProviderDcs.GetError(text_configuration_dcs_id_vehicle_number_preset))
                errorProviderDcs.SetError(lbl_configuration_dcs_id_preset, tl8err("Fehler"));
            else
                errorProviderDcs.SetError(lbl_configuration_dcs_id_preset, "");

            redFound(lbl_configuration_dcs_id_found, lbl_configuration_dcs_id_preset);
            // Ends by refreshing the help-text and arrow colours for the whole tab.
            configuration_Validated(sender, e);
        }

        private void check_configuration_vcom_CheckedChanged(object sender, EventArgs e)
        {
            configuration_Validated(sender, e);
            pars.changed = true;
        }

        /// <summary>
        /// The virtual COM port and Bluetooth transfer buttons only show a message box; nothing is
        /// queued.
        /// </summary>
        private void btn_configuration_vcom_to_dcs_Click(object sender, EventArgs e)
        {
            MessageBox.Show("not implemented (yet)");
        }

        private void cb_vcom_baud_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_vcom_Validated(sender, e);
            // The serial settings set changedNeedsReconfiguration as well as changed.
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_vcom_handshake_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_vcom_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_vcom_parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_vcom_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_vcom_databits_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_vcom_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_vcom_stopbits_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_vcom_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void configuration_vcom_Validated(object sender, EventArgs e)
        {
            String v = "";
            try
            {
                // Builds a compact summary. Example: items 9600, 8, None, 1, None give "9600
                // 8N1n", made of baud, a space, data bits, the first letter of parity, stop bits
                // and the lower-cased first letter of handshake.
                v += cb_vcom_baud.SelectedItem;
                v += " " + cb_vcom_databits.SelectedItem;
                v += cb_vcom_parity.SelectedItem.ToString().Substring(0, 1);
                v += cb_vcom_stopbits.SelectedItem;
                v += cb_vcom_handshake.SelectedItem.ToString().Substring(0, 1).ToLower();
            }
            catch { }
            // If the parity or handshake combo has no selection, ToString throws and the label
            // keeps the part built so far.
            lbl_configuration_vcom_preset.Text = v;
            redFound(lbl_configuration_vcom_found, lbl_configuration_vcom_preset);
            configuration_Validated(sender, e);
        }

        private void check_configuration_bt_CheckedChanged(object sender, EventArgs e)
        {
            configuration_Validated(sender, e);
            pars.changed = true;
        }

        private void btn_configuration_bt_to_dcs_Click(object sender, EventArgs e)
        {
            MessageBox.Show("not implemented (yet)");
        }

        private void cb_bt_baud_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_bt_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_bt_handshake_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_bt_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_bt_parity_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_bt_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_bt_databits_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_bt_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void cb_bt_stopbits_SelectedIndexChanged(object sender, EventArgs e)
        {
            configuration_bt_Validated(sender, e);
            pars.changed = pars.changedNeedsReconfiguration = true;
        }

        private void configuration_bt_Validated(object sender, EventArgs e)
        {
            String v = "";
            try
            {
                // Same summary format as the virtual COM port group, for example "9600 8N1n".
                v += cb_bt_baud.SelectedItem;
                v += " " + cb_bt_databits.SelectedItem;
                v += cb_bt_parity.SelectedItem.ToString().Substring(0, 1);
                v += cb_bt_stopbits.SelectedItem;
                v += cb_bt_handshake.SelectedItem.ToString().Substring(0, 1).ToLower();
            }
            catch { }
            // A missing parity or handshake selection leaves a partial summary, as for the virtual
            // COM port.
            lbl_configuration_bt_preset.Text = v;
            redFound(lbl_configuration_bt_found, lbl_configuration_bt_preset);
            configuration_Validated(sender, e);
        }

        private void check_configuration_firmware_CheckedChanged(object sender, EventArgs e)
        {
            configuration_Validated(sender, e);
            pars.changed = true;
        }

        /// <summary>
        /// Fahrzeug-Software wird zum DCS übertragen.
        /// </summary>
        private void btn_configuration_firmware_to_dcs_Click(object sender, EventArgs e)
        {
            // Follows the same actionRunning and UserBreakException pattern as btn_to_dcs_Click.
            Exception thrown = null;
            try
            {
                ++actionRunning;
                // An empty result means the firmware could be read; any other text is shown as an
                // error and nothing is queued.
                string r = firmware_read(sender, e, true);
                if ("" == r)
                {
                    // A path queues write, CRC and CRC check; an empty path queues clear,
                    // reconnect and a CRC read.
                    if ("" != text_firmware_path.Text)
                    {
                        logText("", string.Format(tl8("Fahrzeug-Software aus {0} wird übertragen.", "msg_dlg"), text_firmware_path.Text), 0);
                        taskBegin();
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareWrite);
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrcCheck);
                        stepTask();
                    }
                    else
                    {
                        logText("", string.Format(tl8("Fahrzeug-Software wird gelöscht.", "msg_dlg"), text_firmware_path.Text), 0);
                        taskBegin();
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareClear);
                        dcs.taskStart(Dcs.Tasks.TASK_Connect); // reconnect
                        rtb_log.Text = "";
                        dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc); // to check firmware clear (to 0)
                        stepTask();
                    }
                    // Same wait as btn_to_dcs_Click: pump events every 100 ms until taskStopReason
                    // leaves "running" or dcsStatus is 0, 4 or 5.
                    int scheduled = -1;
                    while (scheduled < 0 && "running" == taskStopReason)
                    {
                        System.Threading.Thread.Sleep(100);
                        Application.DoEvents();
                        if ("" == taskStopReason)
                        {
                            scheduled = 0;
                        }
                        if (dcsStatus == 0 || 4 == dcsStatus || 5 == dcsStatus)
                        {
                            scheduled = 2;
                        }
                    }
                }
                else
                {
                    // The error text goes both to a message box and to the console.
                    MessageBox.Show(r, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tl8consoleWrite(r, "exception", new string[] { }, Color.Red, true, false);
                }
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x5056" }, Color.Red, true);
                if (ex is UserBreakException)
                {
                    thrown = ex;
                }
            }
            --actionRunning;
            if (0 != actionRunning && null != thrown)
            {
                throw thrown;
            }
        }
        #endregion helper
    }
}
