/*
 * Drives the serial link to the DCS device and the settings store of the same form. A polling
 * timer moves the link state through CONNECTING, CONNECTED and DISCONNECTING. It compares
 * successive samples of a connection string and fails or drops the link when the port closes, the
 * connect deadline passes, or the string stays empty. Requests go out through sendStringDcs, which
 * arms timerTimeoutDcs. Incoming bytes are decoded in serialPortDcs_DataReceived, and each decoded
 * frame goes through rxDecoded into stepTaskDcs, which advances the running task until it waits
 * for a reply or stops. Settings move between controls and an S_paramsFb object, and UI-thread
 * exceptions raised during message pumping are recorded and rethrown to the caller.
 */
using System;
using utility;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing;
using System.Xml;
using altadex;
using System.Xml.Serialization;
using System.Net.NetworkInformation;
using System.Threading;
using System.Security.AccessControl;
using System.Diagnostics.Contracts;
using Ionic.Zip;


namespace fb_configurator
{
    public partial class FormFb : System.Windows.Forms.Form
    {
        /// <summary>
        /// Arms the link poll. With connecting true the link must come up within 10000 ms of now.
        /// Otherwise the deadline is DateTime.MaxValue, so the timed-out branch in the tick handler
        /// never fires.
        /// </summary>
        private void ton_connection_dcs_start(bool connecting = false)
        {
            // Seeds the previous sample with a non-empty value. While connecting, the first tick
            // that sees a non-empty connection string can therefore switch to CONNECTED at once.
            ton_connection_dcs_string = "..";
            ton_connection_dcs_datim = (connecting) ? DateTime.Now.AddMilliseconds(10000) : DateTime.MaxValue;
            ton_connection_dcs.Start();
        }


        /// <summary>
        /// Polls the link once per tick. It compares the fresh connection string with the sample
        /// kept from the previous tick. A failure changes the status and then throws, so the
        /// finally block does not restart the timer.
        /// </summary>
        private void ton_connection_dcs_Tick(object sender, EventArgs e)
        {
            // When called from a non-UI thread, reposts itself with BeginInvoke and returns, so
            // every status change runs on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(ton_connection_dcs_Tick), sender, e);
                return;
            }
            try
            {
                // Stops the timer for the duration of the tick, so a slow tick cannot overlap the
                // next one. The finally block restarts it.
                ton_connection_dcs.Stop();

                // Refreshes connection_str_dcs, which the branches below compare against
                // ton_connection_dcs_string.
                setConnectionStringDcs();
                if (ConnStatus.CONNECTING == connStatusDcs)
                {
                    if (!serialPortDcs.IsOpen)
                    {
                        timerTimeoutDcs.Stop();
                        setDcsStatus(ConnStatus.FAILED);
                        throw new ConnectionException("port is closed");
                    }
                    // Passing the deadline first drains and logs any partial reply through
                    // ton_clearDcs and ends the running task, then marks the link FAILED.
                    if (DateTime.Now > ton_connection_dcs_datim)
                    {
                        timerTimeoutDcs.Stop();
                        ton_clearDcs();
                        setDcsStatus(ConnStatus.FAILED);
                        throw new ConnectionException("timed out");
                    }
                    // Needs two non-empty samples in a row. After an empty sample has been stored,
                    // the link connects only on the second following tick that still sees a
                    // non-empty string.
                    if ("" != connection_str_dcs && "" != ton_connection_dcs_string)
                    {
                        setDcsStatus(ConnStatus.CONNECTED);
                        return;
                    }
                    // Keeps this tick's string as the previous sample for the next comparison.
                    ton_connection_dcs_string = connection_str_dcs;
                    return;
                }
                else if (ConnStatus.CONNECTED == connStatusDcs)
                {
                    if (!serialPortDcs.IsOpen)
                    {
                        timerTimeoutDcs.Stop();
                        setDcsStatus(ConnStatus.LOST);
                        throw new ConnectionException("port is closed");
                    }
                    // The link counts as lost only after two consecutive empty samples, so one
                    // empty reading is tolerated.
                    if ("" == connection_str_dcs && "" == ton_connection_dcs_string)
                    {
                        timerTimeoutDcs.Stop();
                        ton_clearDcs();
                        setDcsStatus(ConnStatus.LOST);
                        throw new ConnectionException("no connection");
                    }
                    ton_connection_dcs_string = connection_str_dcs;
                    return;
                }
                else if (ConnStatus.DISCONNECTING == connStatusDcs)
                {
                    // Disconnecting finishes as soon as the connection string reads empty. Until
                    // then the poll keeps running.
                    if ("" == connection_str_dcs)
                    {
                        timerTimeoutDcs.Stop();
                        setDcsStatus(ConnStatus.DISCONNECTED);
                        return;
                    }
                    return;
                }
            }
            finally
            {
                // Restarts the poll only while the link is in a transitional or connected state.
                // After FAILED, LOST or DISCONNECTED, polling stops until ton_connection_dcs_start
                // is called again.
                if (ConnStatus.CONNECTING == connStatusDcs || ConnStatus.CONNECTED == connStatusDcs || ConnStatus.DISCONNECTING == connStatusDcs)
                {
                    ton_connection_dcs.Start();
                }
            }
        }


        /// <summary>
        /// Discards the in-flight exchange when the connect deadline passes. It decodes whatever
        /// bytes are buffered, hands each frame to rxDecoded, logs any leftover response, and stops
        /// the task with reason "timeout".
        /// </summary>
        private void ton_clearDcs()
        {
            taskBeginDcs();
            // Loops because the buffer may hold several complete frames. Each successful decode is
            // processed before the next attempt.
            while (dcs.response.decode(dcs.request, false, true))
            {
                rxDecoded();
            }
            // A nonzero cmd means a response was at least partly recognised but not consumed, so
            // it is logged as ignored.
            if (0 != dcs.response.cmd)
            {
                tl8consoleWrite("DCS VCOM timeout error: ignoring response: {0}", "vcom",
                    new string[] { dcs.response.toString() },
                    Color.Red, true, true);
            }
            taskStopDcs("timeout");
        }


        /// <summary>
        /// Only logs serial error events. Link state and the running task are left unchanged here.
        /// </summary>
        private void serialPortDcs_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            tl8consoleWrite("DCS VCOM '{0}' received an error: {1} : {2}", "vcom",
                new string[] { serialPortDcs.PortName, e.ToString(), e.EventType.ToString() },
                Color.Red, true, true);
        }


        /// <summary>
        /// Handles incoming serial bytes on the UI thread, so dcs.response and the task are touched
        /// from one thread only.
        /// </summary>
        private void serialPortDcs_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new SerialDataReceivedEventHandler(serialPortDcs_DataReceived), sender, e);
                return;
            }
            try
            {
                // Reads exactly the bytes available now. A zero count does nothing and leaves the
                // timeout running.
                int btr = serialPortDcs.BytesToRead;
                if (0 != btr)
                {
                    // Stops the reply timeout while the new bytes are processed. It is restarted
                    // below only if the response is still incomplete, so the timeout counts from
                    // the latest chunk.
                    timerTimeoutDcs.Stop();
                    byte[] trash = new byte[btr];
                    serialPortDcs.Read(trash, 0, btr);
                    dcs.response.rx(trash);
                    // Decoding runs only while the response still expects data.
                    if (dcs.response.isWaiting())
                    {
                        while (dcs.response.decode(dcs.request, false, false))
                        {
                            rxDecoded();
                        }
                    }
                    // When a frame is still partial after decoding, re-arms the timeout so a
                    // stalled device ends the task through timerTimeoutDcs_Tick.
                    if (dcs.response.isWaiting())
                    {
                        timerTimeoutDcs.Start();
                    }
                }
            }
            catch (Exception ex)
            {
                tl8consoleWrite("Error while data received: {0}", "vcom",
                    new string[] { ex.Message },
                Color.Red, true, true);
            }
        }


        /// <summary>
        /// Fires when no complete reply arrived in time. It makes a last decode pass over buffered
        /// bytes with the final flag true, as ton_clearDcs does, then logs and stops the task.
        /// </summary>
        private void timerTimeoutDcs_Tick(object sender, EventArgs e)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new EventHandler(timerTimeoutDcs_Tick), sender, e);
                return;
            }
            timerTimeoutDcs.Stop();
            while (dcs.response.decode(dcs.request, false, true))
            {
                rxDecoded();
            }
            // A zero cmd means nothing usable arrived at all. Otherwise the partial response is
            // shown so the maintainer can see what was received.
            if (0 == dcs.response.cmd)
            {
                tl8consoleWrite("DCS VCOM timeout error: no response", "vcom",
                    null, Color.Red, true, true);
            }
            else
            {
                tl8consoleWrite("DCS VCOM timeout error: ignoring response: {0}", "vcom",
                    new string[] { dcs.response.toString() },
                    Color.Red, true, true);
            }
            taskStopDcs("timeout");
        }


        /// <summary>
        /// Sends the current dcs.request. noLog is true when stepTaskDcs has already logged this
        /// step, which avoids a duplicate log line.
        /// </summary>
        private void sendStringDcs(bool noLog = false)
        {
            // An enabled timeout timer means the previous request is still awaiting its reply. A
            // new send at this point is an overrun, so the pending data is decoded with the second
            // flag true and the task is aborted instead of sending.
            if (timerTimeoutDcs.Enabled)
            {
                timerTimeoutDcs.Stop();
                while (dcs.response.decode(dcs.request, true, false))
                {
                    rxDecoded();
                }
                if (0 == dcs.response.cmd)
                {
                    tl8consoleWrite("DCS VCOM overrun error: no response", "vcom",
                        null, Color.Red, true, true);
                }
                else
                {
                    tl8consoleWrite("DCS VCOM overrun error: ignoring response: {0}", "vcom",
                        new string[] { dcs.response.toString() },
                        Color.Red, true, true);
                }
                taskStopDcs("overrun");
                return;
            }
            if (!serialPortDcs.IsOpen)
            {
                tl8consoleWrite("VCOM Error: Port closed", "vcom",
                    null, Color.Red, true, true);
                taskStopDcs("port");
                return;
            }
            // encode builds the outgoing frame. On failure the error text and the hex dump of
            // outBuff up to outBuffLen are logged, and the task stops with reason "syntax".
            if (dcs.request.encode())
            {
                try
                {
                    if (!noLog)
                    {
                        logTaskDcs();
                    }
                    byte[] bytes = dcs.request.tx();
                    // The timeout is armed only after a successful write, so a failed write never
                    // leaves a timer that would later report a false overrun.
                    serialPortDcs.Write(bytes, 0, bytes.Length);
                    timerTimeoutDcs.Start();
                }
                catch (Exception ex)
                {
                    // A write failure, for example on a port that closed during the call, stops
                    // the task with reason "exception".
                    consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x0704" }, Color.Red, true, false);
                    taskStopDcs("exception");
                }
            }
            else
            {
                tl8consoleWrite("DCS VCOM cannot encode request: {0}", "vcom",
                    new string[] { dcs.request.errorToString() + Utils.hexString(dcs.request.outBuff, 0, dcs.request.outBuffLen, -1, "", " ", "") },
                    Color.Red, true, true);
                taskStopDcs("syntax");
            }
        }


        /// <summary>
        /// Judges each decoded frame. Accepted frames go to the request's responseHandler and
        /// rejected ones are logged. In both cases the running task is then advanced. Besides an
        /// error of zero and CHECK_STATUS, three command-specific cases count as success: CHECK_ERR
        /// during FW_CRC_CALC, NOFRAME during BT_BUFFER0, and NOFRAME during STATE_WR when the only
        /// byte received is 10, a line feed.
        /// </summary>
        private void rxDecoded()
        {
            // Each !(x != a || y != b) term reads as x == a && y == b. For example, STATE_WR with
            // inBuffLen 1 and inBuff[0] 10 makes the third term true.
            if (0 == (int)dcs.response.error
             || Dcs.Error.CHECK_STATUS == dcs.response.error
             || !(Dcs.Error.CHECK_ERR != dcs.response.error
                || Dcs.Command.FW_CRC_CALC != dcs.request.command)
             || !(Dcs.Error.RESPONSE_NOFRAME != dcs.response.error
                || Dcs.Command.STATE_WR != dcs.request.command
                || 1 != dcs.response.inBuffLen || 10 != dcs.response.inBuff[0])
             || !(Dcs.Error.RESPONSE_NOFRAME != dcs.response.error
                || Dcs.Command.BT_BUFFER0 != dcs.request.command)
            )
            {
                if (null != dcs.request.responseHandler)
                {
                    dcs.request.responseHandler(dcs.response);
                }
                // The stray line feed is accepted above only so the task can continue. It is still
                // noted in the log with level -3.
                if (Dcs.Error.RESPONSE_NOFRAME == dcs.response.error && Dcs.Command.STATE_WR == dcs.request.command
                    && 1 == dcs.response.inBuffLen && 10 == dcs.response.inBuff[0])
                {
                    logText(tl8err("ignoring transparent line feed"), "", -3);
                }
            }
            else
            {
                tl8consoleWrite("response error: {0}", "exception",
                    new string[] { dcs.response.errorToString() },
                    Color.Red, true, true);
            }
            // The task is advanced even after a rejected frame, so the task itself can react
            // through dcs.taskNextStep.
            if (dcs.taskIsStarted)
            {
                stepTaskDcs(false);
            }
        }


        /// <summary>
        /// Runs the task state machine until it must wait for a device reply or it stops. With
        /// firstStep true it refreshes the buttons and acts on the current step without advancing
        /// it first.
        /// </summary>
        private void stepTaskDcs(bool firstStep = false)
        {
            if (firstStep)
            {
                set_buttons();
            }
            // The loop ends either when taskStopDcs has left the task not started or when
            // taskIsWaiting breaks out below.
            while (dcs.taskIsStarted)
            {
                Dcs.TaskStep ts = dcs.taskStep;
                if (false == firstStep)
                {
                    ts = dcs.taskNextStep();
                }
                else
                {
                    firstStep = false;
                }
                logTaskDcs();
                switch (ts)
                {
                    case Dcs.TaskStep.REQUEST_PREPARED:
                        {
                            // Passes noLog true because logTaskDcs has just run for this step.
                            sendStringDcs(true);
                        }
                        break;

                    case Dcs.TaskStep.CONFIG_CHANGED:
                        {
                            config_display(dcs.config);
                        }
                        break;

                    case Dcs.TaskStep.DONE:
                        taskStopDcs("");
                        break;

                    // Combines the task info with the response error text. When the response has
                    // no error text, only the task info is shown.
                    case Dcs.TaskStep.ERROR_FOUND:
                        {
                            string error = dcs.response.errorToString();
                            if ("" == error)
                            {
                                error = dcs.taskInfo;
                            }
                            else
                            {
                                error = dcs.taskInfo + " - " + error;
                            }
                            tl8consoleWrite("task response error: {0}", "exception",
                                new string[] { error },
                                Color.Red, true, true);
                        }
                        taskStopDcs("task");
                        break;

                    // Does nothing this round, so the loop advances to the next step unless the
                    // task is waiting.
                    case Dcs.TaskStep.CONTINUE:
                        break;

                    default:
                        tl8consoleWrite("Unknown task action needed {0} from {1} {2} {3}%", "exception",
                            new string[] { ts.ToString(),
                                dcs.task.ToString(), dcs.taskInfo },
                            Color.Red, true, true);
                        break;
                }
                // Leaves the loop after a request is sent. The next call comes from rxDecoded once
                // the reply is decoded.
                if (dcs.taskIsWaiting)
                {
                    break;
                }
            }
        }


        /// <summary>
        /// Produces a deep copy by serialising to XML in memory and deserialising into a new
        /// object. Only members that XmlSerializer handles survive the copy.
        /// </summary>
        public static S_paramsFb cloneParams(S_paramsFb original)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                saveParams(stream, original);
                S_paramsFb copy = null;
                loadParams(stream, ref copy);
                return copy;
            }
        }


        public static void saveParams(MemoryStream xmlStream, S_paramsFb myParams)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(S_paramsFb));
            serializer.Serialize(xmlStream, myParams);
        }


        /// <summary>
        /// Rewinds to position 0 first, because saveParams leaves the stream positioned at its end.
        /// </summary>
        public static void loadParams(MemoryStream xmlStream, ref S_paramsFb myParams)
        {
            xmlStream.Position = 0;
            XmlSerializer serializer = new XmlSerializer(typeof(S_paramsFb));
            XmlReaderSettings s = new XmlReaderSettings();
            // Turns off character checking so the reader accepts characters that are not legal in
            // XML, which could otherwise appear in stored texts such as the log.
            s.CheckCharacters = false;
            XmlReader reader = XmlReader.Create(xmlStream, s);
            myParams = (S_paramsFb)serializer.Deserialize(reader);
        }


        /// <summary>
        /// Trims the main log to the configured number of lines by deleting the oldest lines from
        /// the top.
        /// </summary>
        private void shortenLog()
        {
            RichTextBox log = txt_log_main;
            int lineCount = log.Lines.Length;
            int lineLimit = 10000;
            try
            {
                // Any text that does not parse as a UInt32, such as an empty box, a minus sign or
                // letters, falls back to 10000.
                lineLimit = (int)UInt32.Parse(text_project_loglines.Text);
            }
            catch
            {
                lineLimit = 10000;
            }
            if (lineCount > lineLimit)
            {
                int linn = log.GetFirstCharIndexFromLine(0);
                int buts = log.GetFirstCharIndexFromLine(lineCount - lineLimit) - linn;
                // Clamps the length so the selection never runs past the end of the text.
                if (buts > log.TextLength)
                {
                    buts = log.TextLength;
                }
                log.Select(linn, buts);
                log.SelectedText = string.Empty;
            }
        }


        /// <summary>
        /// Copies the current state of every control into p. This is the reverse of pars2texts.
        /// </summary>
        private void texts2pars(S_paramsFb p)
        {
            p.version = Application.ProductVersion;
            //$T settingsFb.xml Root
                //$T txCheck Attribute

            p.txCheckExampleList.Clear();
            foreach (string line in m_formCheck.cb_example.Items)
            {
                p.txCheckExampleList.Add(line);
            }

            p.txCheckRedList.Clear();
            foreach (string line in m_formCheck.rtb_show_red.Lines)
            {
                p.txCheckRedList.Add(line);
            }

            p.txCheckGreenList.Clear();
            foreach (string line in m_formCheck.rtb_show_green.Lines)
            {
                p.txCheckGreenList.Add(line);
            }

            p.txCheckDbg     = m_formCheck.check_dbg.Checked;
            p.txCheckVcom    = m_formCheck.check_vcom.Checked;
            p.txCheckRcp     = m_formCheck.check_rcp.Checked;
            p.txCheckSeq     = m_formCheck.check_seq.Checked;
            p.txCheckOther   = m_formCheck.check_other.Checked;

            //$T project Element
            p.project_autosave = check_project_autosave.Checked;
            p.project_with_log = check_project_with_log.Checked;
            p.project_loglines = text_project_loglines.Text;
            if (p.project_with_log)
            {
                // A non-empty error-provider message marks the line-limit box as invalid. The box
                // is reset to 10000 before trimming, so shortenLog uses a sane limit.
                if ("" != errorProviderFb.GetError(text_project_loglines))
                {
                    text_project_loglines.Text = "10000";
                }
                shortenLog();
                // The log is kept as RTF, so colours survive a later restore.
                p.project_log = txt_log_main.Rtf;
            }
            else
            {
                // Blanks the stored log when the option is off, so it is not carried over.
                p.project_log = "";
            }
            p.project_name = text_project_name.Text;
            p.project_valvimex_order_number = text_project_valvimex_order_number.Text;
            p.project_complex_name = text_project_complex_name.Text;
            p.project_site_and_building = text_project_site_and_building.Text;
            p.project_serial_number_vehiclecontrol = text_project_model_number_vehiclecontrol.Text;
            p.project_uuid10 = text_project_uuid10.Text;

            p.project_language = cb_project_language.Text;

            //$T fbList Element
            p.fbList = rtbListFb.getEntries().ToList();

            //$T dcsList Element
            p.dcsList = rtbListDcs.getEntries().ToList();

            //$T configuration Element
            p.with_fbId = check_configuration_fbId.Checked;
            p.with_fbId_fb_number = text_configuration_fbId_fb_number_preset.Text;
            p.with_vcom = check_configuration_vcom.Checked;
            p.vcom_baud = cb_vcom_baud.Text;
            p.vcom_databits = cb_vcom_databits.Text;
            p.vcom_parity = cb_vcom_parity.Text;
            p.vcom_stopbits = cb_vcom_stopbits.Text;
            p.vcom_handshake = cb_vcom_handshake.Text;
            p.with_bt = check_configuration_bt.Checked;
            p.bt_baud = cb_bt_baud.Text;
            p.bt_databits = cb_bt_databits.Text;
            p.bt_parity = cb_bt_parity.Text;
            p.bt_stopbits = cb_bt_stopbits.Text;
            p.bt_handshake = cb_bt_handshake.Text;
            p.with_configuration_fb = check_configuration_fb.Checked;
            // These preset combo boxes are stored by position, as an index string. The vcom and bt
            // boxes above are stored by their displayed text.
            p.fb_displayLanguage = cb_displayLanguage_preset.SelectedIndex.ToString();
            p.fb_displayOffTime = text_displayOffTime_preset.Text;
            p.fb_brightness = text_brightness_preset.Text;
            p.fb_contrast = text_contrast_preset.Text;
            p.fb_diagnose = cb_diagnose_preset.SelectedIndex.ToString();
            p.fb_battery = cb_battery_preset.SelectedIndex.ToString();
            p.fb_turnOffTime = text_turnOffTime_preset.Text;
            p.fb_holdOnTime = text_holdOnTime_preset.Text;
            p.fb_holdOffTime = text_holdOffTime_preset.Text;
            p.fb_communication = cb_communication_preset.SelectedIndex.ToString();
            p.fb_transmissionPower = cb_transmissionPower_preset.SelectedIndex.ToString();
            p.fb_receptionSensitivity = cb_receptionSensitivity_preset.SelectedIndex.ToString();
            p.fb_energyMode = cb_energyMode_preset.SelectedIndex.ToString();
            p.fb_searchTime = text_searchTime_preset.Text;
            p.fb_searchInterval = text_searchInterval_preset.Text;
            p.fb_timeout = text_timeout_preset.Text;
            p.fb_autoDisconnect = text_autoDisconnect_preset.Text;

            //$T configuration Element
            p.with_dcsList = check_configuration_dcsList.Checked;

            //$T service_conf Attribute

            //$T service Element
            p.bt_check_fb_backup = check_bt_check_fb_backup.Checked;
            p.bt_check_fb_restore = check_bt_check_fb_restore.Checked;
            p.fb_backup_serial = lbl_fb_backup_serial_preset.Text;
            p.fb_backup_date = lbl_fb_backup_date_preset.Text;

            //$T service_dcs Element
            p.bt_check_dcs_backup = check_bt_check_dcs_backup.Checked;
            p.bt_check_dcs_restore = check_bt_check_dcs_restore.Checked;
            p.dcs_backup_serial = lbl_dcs_backup_serial_preset.Text;
            p.dcs_backup_date = lbl_dcs_backup_date_preset.Text;

            //$T service_fb Element
            p.fb_check_fb_backup = check_fb_check_fb_backup.Checked;
            p.fb_check_fb_restore = check_fb_check_fb_restore.Checked;
            p.fb_check_configuration = check_fb_check_configuration.Checked;
            p.fb_check_product = check_fb_check_product.Checked;

            p.with_FbFirmware = check_service_FbFirmware.Checked;
            p.FbFirmware_path = text_FbFirmware_path.Text;
            p.FbFirmware_chksum_preset = lbl_fb_firmware_chksum_preset.Text;
            p.fb_firmware_date_preset = lbl_fb_firmware_date_preset.Text;
            p.fb_firmware_version_preset = lbl_fb_firmware_version_preset.Text;

            p.with_product = check_service_product.Checked;
            p.product_name = text_product_name_preset.Text;
            p.product_wnr = text_product_wnr_preset.Text;
            p.product_bg_board = text_product_bg_board_preset.Text;
            p.product_batteryCapacity = text_product_batteryCapacity_preset.Text;
            p.product_serial_number = text_product_serial_number_preset.Text;
            p.product_week = text_product_week_preset.Text;
            p.product_autoweek = check_product_autoweek.Checked;
        }


        /// <summary>
        /// Fills every control from p. It raises a nesting counter so only the outermost call
        /// suspends and resumes layout, and the finally block balances the counter even when a
        /// parse below throws.
        /// </summary>
        private void pars2texts(S_paramsFb p)
        {
            if (0 == suspendedLayout)
                this.SuspendLayout();
            suspendedLayout++;
            try
            {
                //$T settingsFb.xml Root
                //$T txCheck Attribute

                m_formCheck.cb_example.Items.Clear();
                foreach (string line in p.txCheckExampleList)
                {
                    m_formCheck.cb_example.Items.Add(line);
                }

                m_formCheck.rtb_show_red.Clear();
                foreach (string line in p.txCheckRedList)
                {
                    // Skips blank lines and any line whose text already occurs anywhere in the
                    // box, so duplicates are not added again.
                    if ("" != (line.Trim()) && !m_formCheck.rtb_show_red.Text.Contains(line))
                    {
                        m_formCheck.rtb_show_red.AppendText(line.Trim() + "\n");
                    }
                }
                // Places the caret at the start so the box shows its first line.
                m_formCheck.rtb_show_red.Select(0, 0);
                m_formCheck.rtb_show_green.Clear();
                foreach (string line in p.txCheckGreenList)
                {
                    if ("" != (line.Trim()) && !m_formCheck.rtb_show_green.Text.Contains(line))
                    {
                        m_formCheck.rtb_show_green.AppendText(line.Trim() + "\n");
                    }
                }
                m_formCheck.rtb_show_green.Select(0, 0);

                m_formCheck.check_dbg.Checked    = p.txCheckDbg;
                m_formCheck.check_vcom.Checked   = p.txCheckVcom;
                m_formCheck.check_rcp.Checked    = p.txCheckRcp;
                m_formCheck.check_seq.Checked    = p.txCheckSeq;
                m_formCheck.check_other.Checked  = p.txCheckOther;


                //$T project Element
                check_project_autosave.Checked  = p.project_autosave;
                check_project_with_log.Checked  = p.project_with_log;
                text_project_loglines.Text      = p.project_loglines;
                if (p.project_with_log)
                {
                    // Restores the log only when the project keeps one. Otherwise the current log
                    // stays as it is.
                    txt_log_main.Rtf = p.project_log;
                }
                text_project_name.Text                                    = p.project_name;
                text_project_valvimex_order_number.Text                        = p.project_valvimex_order_number;
                text_project_complex_name.Text                            = p.project_complex_name;
                text_project_site_and_building.Text                       = p.project_site_and_building;
                text_project_model_number_vehiclecontrol.Text             = p.project_serial_number_vehiclecontrol;
                text_project_uuid10.Text                                  = p.project_uuid10;

                // FindStringExact returns -1 for text that is not in the list, which leaves the
                // combo box with no selection.
                cb_project_language.SelectedIndex                         = cb_project_language.FindStringExact(p.project_language);

                //$T fbList Element
                rtbListFb.setEntries(p.fbList.ToArray());

                //$T dcsList Element
                rtbListDcs.setEntries(p.dcsList.ToArray());

                //$T configuration Element
                check_configuration_fbId.Checked                          = p.with_fbId;
                text_configuration_fbId_fb_number_preset.Text             = p.with_fbId_fb_number;
                check_configuration_vcom.Checked                          = p.with_vcom;
                cb_vcom_baud.SelectedIndex                                = cb_vcom_baud.FindStringExact(p.vcom_baud);
                cb_vcom_databits.SelectedIndex                            = cb_vcom_databits.FindStringExact(p.vcom_databits);
                cb_vcom_parity.SelectedIndex                              = cb_vcom_parity.FindStringExact(p.vcom_parity);
                cb_vcom_stopbits.SelectedIndex                            = cb_vcom_stopbits.FindStringExact(p.vcom_stopbits);
                cb_vcom_handshake.SelectedIndex                           = cb_vcom_handshake.FindStringExact(p.vcom_handshake);
                check_configuration_bt.Checked                            = p.with_bt;
                cb_bt_baud.SelectedIndex                                  = cb_bt_baud.FindStringExact(p.bt_baud);
                cb_bt_databits.SelectedIndex                              = cb_bt_databits.FindStringExact(p.bt_databits);
                cb_bt_parity.SelectedIndex                                = cb_bt_parity.FindStringExact(p.bt_parity);
                cb_bt_stopbits.SelectedIndex                              = cb_bt_stopbits.FindStringExact(p.bt_stopbits);
                cb_bt_handshake.SelectedIndex                             = cb_bt_handshake.FindStringExact(p.bt_handshake);
                check_configuration_fb.Checked                            = p.with_configuration_fb;
                // Int32.Parse throws on non-numeric text. An index outside the item range makes
                // the SelectedIndex setter throw.
                cb_displayLanguage_preset.SelectedIndex                   = Int32.Parse(p.fb_displayLanguage);
                text_displayOffTime_preset.Text                           = p.fb_displayOffTime;
                text_brightness_preset.Text                               = p.fb_brightness;
                text_contrast_preset.Text                                 = p.fb_contrast;
                cb_diagnose_preset.SelectedIndex                          = Int32.Parse(p.fb_diagnose);
                cb_battery_preset.SelectedIndex                           = Int32.Parse(p.fb_battery);
                text_turnOffTime_preset.Text                              = p.fb_turnOffTime;
                text_holdOnTime_preset.Text                               = p.fb_holdOnTime;
                text_holdOffTime_preset.Text                              = p.fb_holdOffTime;
                cb_communication_preset.SelectedIndex                     = Int32.Parse(p.fb_communication);
                cb_transmissionPower_preset.SelectedIndex                 = Int32.Parse(p.fb_transmissionPower);
                cb_receptionSensitivity_preset.SelectedIndex              = Int32.Parse(p.fb_receptionSensitivity);
                cb_energyMode_preset.SelectedIndex                        = Int32.Parse(p.fb_energyMode);
                text_searchTime_preset.Text                               = p.fb_searchTime;
                text_searchInterval_preset.Text                           = p.fb_searchInterval;
                text_timeout_preset.Text                                  = p.fb_timeout;
                text_autoDisconnect_preset.Text                           = p.fb_autoDisconnect;

                //$T configuration Element
                check_configuration_dcsList.Checked                       = p.with_dcsList;

                //$T service_conf Attribute

                //$T service Element
                check_bt_check_fb_backup.Checked                          = p.bt_check_fb_backup;
                check_bt_check_fb_restore.Checked                         = p.bt_check_fb_restore;
                // Mirrors the backup serial and date into the copy labels, so both places show the
                // same values.
                lbl_fb_backup_serial_preset_copy.Text = lbl_fb_backup_serial_preset.Text = p.fb_backup_serial;
                lbl_fb_backup_date_preset_copy.Text = lbl_fb_backup_date_preset.Text = p.fb_backup_date;

                //$T service_dcs Element
                check_bt_check_dcs_backup.Checked                         = p.bt_check_dcs_backup;
                check_bt_check_dcs_restore.Checked                        = p.bt_check_dcs_restore;
                lbl_dcs_backup_serial_preset.Text = p.dcs_backup_serial;
                lbl_dcs_backup_date_preset.Text                           = p.dcs_backup_date;
                // Loads the stored DCS backup into the live device config. texts2pars does not
                // write p.dcs_backup, so the field keeps whatever value p already held.
                dcs.config.eepBackup                                      = p.dcs_backup;

                //$T service_fb Element
                check_fb_check_fb_backup.Checked                          = p.fb_check_fb_backup;
                check_fb_check_fb_restore.Checked                         = p.fb_check_fb_restore;
                check_fb_check_configuration.Checked                      = p.fb_check_configuration;
                check_fb_check_product.Checked                            = p.fb_check_product;

                check_service_FbFirmware.Checked                          = p.with_FbFirmware;
                text_FbFirmware_path.Text                                 = p.FbFirmware_path;
                lbl_fb_firmware_chksum_preset.Text                        = p.FbFirmware_chksum_preset;
                lbl_fb_firmware_date_preset.Text                          = p.fb_firmware_date_preset;
                lbl_fb_firmware_version_preset.Text                       = p.fb_firmware_version_preset;

                check_service_product.Checked                             = p.with_product;
                text_product_name_preset.Text                             = p.product_name;
                text_product_wnr_preset.Text                              = p.product_wnr;
                text_product_bg_board_preset.Text                         = p.product_bg_board;
                text_product_batteryCapacity_preset.Text                  = p.product_batteryCapacity;
                text_product_serial_number_preset.Text                    = p.product_serial_number;
                text_product_week_preset.Text                             = p.product_week;
                check_product_autoweek.Checked                            = p.product_autoweek;
            }
            finally
            {
                suspendedLayout--;
                if (0 == suspendedLayout)
                {
                    Invalidate();
                    this.ResumeLayout();
                }
            }
        }


        /// <summary>
        /// Rethrows the exception recorded by the UI-thread handler and clears the record first, so
        /// the same exception is not thrown twice.
        /// </summary>
        private static void throwThisFormLastException()
        {
            if (null != thisFormLastException)
            {
                Exception ex = thisFormLastException;
                thisFormLastException = null;
                throw ex;
            }
        }

        /// <summary>
        /// Handles an unhandled UI-thread exception. It records the exception for
        /// myApplicationDoEvents, exits the application on the message "Exit", and logs each
        /// exception object only once. The current DoEvents nesting depth goes into the log id.
        /// </summary>
        public static void FormFb_UIThreadException(object sender, ThreadExceptionEventArgs t)
        {
            thisFormLastException = t.Exception;
            if ("Exit" == t.Exception.Message)
            {
                Application.Exit();
            }
            try
            {
                if (null != thisForm)
                {
                    // Skips logging when the same exception object is reported again.
                    if (!Object.Equals(thisFormLastLoggedException, t.Exception))
                    {
                        sConsoleWriteEx(t.Exception, "Cid=0x1717-" + myApplicationDoEventsNested.ToString());
                    }
                    thisFormLastLoggedException = t.Exception;
                }
            }
            catch
            {
                // Any failure while logging ends the application.
                Application.Exit();
            }
        }

        /// <summary>
        /// Pumps pending window messages with a nesting counter, and rethrows to the caller any
        /// UI-thread exception raised by handlers during the pump.
        /// </summary>
        public static void myApplicationDoEvents(string reason)
        {
            ++myApplicationDoEventsNested;
            try
            {
                // Clears the recorded exception beforehand, so only an exception raised during
                // this pump is rethrown.
                thisFormLastException = null;
                Application.DoEvents();
                if (null != thisFormLastException)
                {
                    throwThisFormLastException();
                }
            }
            finally
            {
                --myApplicationDoEventsNested;
            }
        }
    }
}
