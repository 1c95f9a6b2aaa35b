/*
 * Drives the serial (VCOM) link to a DCS device from the configuration form and mirrors what the
 * link reports into the form's controls. Outgoing requests go out through sendString, which writes
 * the encoded bytes and arms timerTimeoutDcs. Incoming bytes arrive in serialPortDcs_DataReceived,
 * are decoded into dcs.response and are passed to rxDecoded. rxDecoded runs the request's response
 * handler and then advances the running task through stepTask, which may send the next request or
 * refresh the display through config_display. The connection timer, the response timeout timer and
 * the shared dcsStatus, connection_str_dcs and lastLogNr fields tie these paths together. Static
 * helpers deep-clone project parameters through XML, and texts2pars copies the form's fields into
 * such a parameter object.
 */
using System;
using fb_configurator;
using utility;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Xml; //XmlTextReader bzw. XmlReader
using System.Xml.Serialization;
using System.Threading;
using System.Threading.Tasks;
using Ionic.Zip;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : Form
    {
        /* alternatives Setzen der Schnittstelle
         * 
         */
        private void setSerialPort(string portName = "", int baud = -1, int dataBits = -1, Parity parity=(Parity)(-1), StopBits stopBits=(StopBits)(-1), Handshake handshake = (Handshake)(-1))
        {
            // Each argument left at its default ("" or -1 cast to the parameter's type) leaves the
            // port's current setting untouched, so a caller can change only the baud rate, for
            // example, and keep everything else.
            if ("" != portName)
                serialPortDcs.PortName = portName;
            if (-1 != baud)
                serialPortDcs.BaudRate = baud;
            if (-1 != dataBits)
                serialPortDcs.DataBits = dataBits;
            if ((Parity)(-1) != parity)
                serialPortDcs.Parity = parity;
            if ((StopBits)(-1) != stopBits)
                serialPortDcs.StopBits = stopBits;
            if ((Handshake)(-1) != handshake)
                serialPortDcs.Handshake = handshake;

            // The port list is rebuilt on every call from the names the system reports now, so
            // newly plugged ports appear and removed ones disappear.
            cb_vcom_port.Items.Clear();
            cb_vcom_port.Items.AddRange(SerialPort.GetPortNames());
            cb_vcom_port.Text = serialPortDcs.PortName;
            // The controls are then synced to the port's actual settings, whether or not they came
            // from the arguments. Each control is written only when it differs from the port
            // value.
            if (cb_vcom_baud.Text != serialPortDcs.BaudRate.ToString())
                cb_vcom_baud.Text = serialPortDcs.BaudRate.ToString();
            // The data-bits box is matched by its text. If no item reads, for example, "8", index
            // stays -1 and the current selection is kept.
            int index = cb_vcom_databits.FindStringExact(serialPortDcs.DataBits.ToString());
            if ((-1 != index) && (cb_vcom_databits.SelectedIndex != index))
                cb_vcom_databits.SelectedIndex = index;
            // Parity, stop bits and handshake are mapped by the enum's integer value straight to
            // the item index. The items in these boxes must therefore be in the same order as the
            // enum members.
            if (cb_vcom_parity.SelectedIndex != (int)serialPortDcs.Parity)
                cb_vcom_parity.SelectedIndex = (int)serialPortDcs.Parity;
            if (cb_vcom_stopbits.SelectedIndex != (int)serialPortDcs.StopBits)
                cb_vcom_stopbits.SelectedIndex = (int)serialPortDcs.StopBits;
            if (cb_vcom_handshake.SelectedIndex != (int)serialPortDcs.Handshake)
                cb_vcom_handshake.SelectedIndex = (int)serialPortDcs.Handshake;
        }

        /// <summary>
        /// Refreshes the connection string first, then sets the connection icon, colour and status
        /// text from dcsStatus. Each handled state also refreshes the buttons. States 3 and any
        /// unlisted value change nothing on screen.
        /// </summary>
        private void setDcsStatus()
        {
            setConnectionString();
            switch (dcsStatus)
            {
                case 0:
                    lbl_connect_icon.BackColor = Color.Red;
                    lbl_connect_icon.Image = global::dcs_configurator.Properties.Resources.connected_icon__24; // red
                    lbl_dcs.Text = consoleWrite("msg_0011", null, Color.Black); //"hanging"
                    set_buttons();
                    break;
                case 1:
                    lbl_connect_icon.BackColor = Color.Green;
                    lbl_connect_icon.Image = global::dcs_configurator.Properties.Resources.disconnected_icon_24; // green
                    lbl_dcs.Text = consoleWrite("msg_0012", new object[] { connection_str }, Color.Green); //"connected"
                    set_buttons();
                    break;
                case 2:
                    lbl_connect_icon.BackColor = Color.Yellow;
                    lbl_connect_icon.Image = global::dcs_configurator.Properties.Resources.disconnected_icon_24; // yellow
                    lbl_dcs.Text = consoleWrite("msg_0013", new object[] { connection_str }, Color.Black); //"hanging"
                    set_buttons();
                    break;
                case 3:
                    break;
                case 4:
                    lbl_connect_icon.BackColor = Color.Red;
                    lbl_connect_icon.Image = global::dcs_configurator.Properties.Resources.connected_icon__24; // red
                    lbl_dcs.Text = consoleWrite("msg_0014", new object[] { connection_str }, Color.Red); //"protocol error"
                    set_buttons();
                    break;
                case 5:
                    lbl_connect_icon.BackColor = Color.Red;
                    lbl_connect_icon.Image = global::dcs_configurator.Properties.Resources.connected_icon__24; // red
                    lbl_dcs.Text = consoleWrite("msg_0015", new object[] { connection_str }, Color.Red); //"unconnected"
                    set_buttons();
                    break;
                default:
                    break;
            }
        }

        // mögliche Verbindungsaufbauten:
        private void ton_connection_Tick(object sender, EventArgs e)
        {
            // Timer ticks can arrive off the UI thread. The tick is then re-posted to the form's
            // thread with BeginInvoke and this call returns, so every control access below runs on
            // the UI thread.
            if (this.InvokeRequired)
            {
                EventHandler delegateTon_connection_Tick = new EventHandler(ton_connection_Tick);
                this.BeginInvoke(delegateTon_connection_Tick, new object[] { sender, e });
                return;
            }
            // The timer is stopped on entry and restarted explicitly on each branch that should
            // keep polling, so it fires at most once per decision.
            ton_connection.Stop();

            //Kann VCOM geöffnet werde?
            if (serialPortDcs.IsOpen && ("" != connection_str_dcs))
            {
                // The link only counts as established when the port is open and config_display has
                // already filled connection_str_dcs from a device reply. Only the states 0 and 2
                // are promoted to 1 here, so an existing state such as 1 is not redrawn on every
                // tick.
                if ((2 == dcsStatus) || (0 == dcsStatus)) // nach hängender Verbindung
                {
                    dcsStatus = 1; // Verbindung hergestellt
                    setDcsStatus();
                }
                // nach erfolgreichem Öffnen Timer-Start für die Folgend automatischen Nachrichten
                ton_connection_cnt = 2;
                ton_connection.Start();
            }
            else if (--ton_connection_cnt > 0)
            {
                ton_connection.Start();
            }
            else
            {
                // falsches Protokoll Bluetooth oder falscher Port oder falscher Baud?
                if (2 == dcsStatus)
                    dcsStatus = 4; // Bluetooth?
                else
                    dcsStatus = 5; // falscher Baud?
                // Anything still buffered is decoded and reported, as in the timeout handler,
                // before the running task is stopped and the port closed. setDcsStatus runs last
                // so that the display reflects the new state after the close.
                taskBegin(); // immer die VCOM da evtl. plötzlich wieder eine Verbindung besteht
                timerTimeoutDcs.Stop();
                while (dcs.response.decode(dcs.request, false, true)) { rxDecoded(); };
                if (0 == dcs.response.cmd)
                {
                    tl8consoleWrite("DCS VCOM timeout error: no response", "vcom", null, Color.Red);
                }
                else
                {
                    tl8consoleWrite("DCS VCOM timeout error: ignoring response: {0}", "vcom", new string[] { dcs.response.toString() }, Color.Red);
                }
                taskStop("timeout");
                vcom_close();
                setDcsStatus();
            }
        }

        /// <summary>
        /// Serial error events are only logged with the port name and error type. The port stays
        /// open and any running task continues.
        /// </summary>
        private void serialPortDcs_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            //Fehler trotzdem lesen
            tl8consoleWrite("DCS VCOM '{0}' received an error: {1} : {2}", "vcom", new string[] { serialPortDcs.PortName, e.ToString(), e.EventType.ToString() }, Color.Red);
        }

        private void serialPortDcs_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // SerialPort raises DataReceived on a worker thread. The event is therefore re-posted
            // to the UI thread before dcs.response or any control is touched.
            if (this.InvokeRequired)
            {
                SerialDataReceivedEventHandler delegateSerialPortDcs_DataReceived = new SerialDataReceivedEventHandler(serialPortDcs_DataReceived);
                this.BeginInvoke(delegateSerialPortDcs_DataReceived, new object[] { sender, e });
                return;
            }
            try
            {
                // Exactly the bytes available at this moment are read. A frame split across
                // several events is gathered by dcs.response.rx across calls.
                int bytes = serialPortDcs.BytesToRead;

                if (bytes != 0)
                {
                    // The response timeout is paused while the new bytes are processed. It is
                    // re-armed only if the response is still incomplete afterwards, so each chunk
                    // that arrives restarts the full timeout period.
                    timerTimeoutDcs.Stop(); // evtl. neu starten, wenn noch nicht alles da ist

                    byte[] buffer = new byte[bytes];
                    serialPortDcs.Read(buffer, 0, bytes);

                    dcs.response.rx(buffer);
                    // Decoding is attempted only while a response is expected, and it loops
                    // because one read may complete several decoded values. Each of them goes to
                    // rxDecoded, in order.
                    if (dcs.response.isWaiting())
                    {
                        while (dcs.response.decode(dcs.request, false, false)) { rxDecoded(); };
                    }
                    if (dcs.response.isWaiting()) // immer noch nicht alles da ist
                        timerTimeoutDcs.Start();
                }
            }
            catch (Exception exp)
            {
                // A failure while reading or decoding is only logged. The timeout timer may then
                // stay stopped, so the task is not ended by the timeout from this path.
                tl8consoleWrite("Error while data received: {0}", "vcom", new string[] { exp.Message }, Color.Red);
            }
        }

        /// <summary>
        /// Fires when a started response has not completed in time. Whatever is buffered is decoded
        /// with the timeout flag set, so partial data can still be handed to rxDecoded before the
        /// task is stopped.
        /// </summary>
        private void timerTimeoutDcs_Tick(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                EventHandler delegateTimerTimeout_Tick = new EventHandler(timerTimeoutDcs_Tick);
                this.BeginInvoke(delegateTimerTimeout_Tick, new object[] { sender, e });
                return;
            }
            timerTimeoutDcs.Stop();
            while (dcs.response.decode(dcs.request, false, true)) { rxDecoded(); };
            // A response command of 0 is reported as "no response". Otherwise the partially
            // received response is printed and then discarded.
            if (0 == dcs.response.cmd)
            {
                tl8consoleWrite("DCS VCOM timeout error: no response", "vcom", null, Color.Red);
            }
            else
            {
                tl8consoleWrite("DCS VCOM timeout error: ignoring response: {0}", "vcom", new string[] { dcs.response.toString() }, Color.Red);
            }
            taskStop("timeout");
        }

        /// <summary>
        /// Sends the current dcs.request. An armed timeout timer means an earlier response is still
        /// pending, and this is treated as an overrun: the pending data is decoded with the other
        /// flag set and the task stops instead of sending.
        /// </summary>
        private void sendString(bool noLog = false)
        {
            if (timerTimeoutDcs.Enabled) // if responding
            {
                // thats a protocol error that should not happen
                timerTimeoutDcs.Stop();
                while (dcs.response.decode(dcs.request, true, false)) { rxDecoded(); };
                if (0 == dcs.response.cmd)
                {
                    tl8consoleWrite("DCS VCOM overrun error: no response", "vcom", null, Color.Red);
                }
                else
                {
                    tl8consoleWrite("DCS VCOM overrun error: ignoring response: {0}", "vcom", new string[] { dcs.response.toString() }, Color.Red);
                }
                taskStop("overrun");
            }
            else if (!serialPortDcs.IsOpen)
            {
                tl8consoleWrite("VCOM Error: Port closed", "vcom", null, Color.Red);
                taskStop("port");
            }
            else if (dcs.request.encode())
            {
                try
                {
                    // stepTask passes noLog=true because it has already logged the step. Other
                    // callers get the task logged here, before the write, so the log entry
                    // precedes any response that arrives.
                    if (!noLog)
                    {
                        logTask(); // Task logging vor dem Senden!
                    }
                    byte[] buffer = dcs.request.tx();
                    serialPortDcs.Write(buffer, 0, buffer.Length);
                    // The timeout is armed only after a successful write, so a failed write ends
                    // the task through the exception path and not through a later timeout.
                    timerTimeoutDcs.Start();
                }
                catch (Exception exp)
                {
                    consoleWrite("msg_0000", new object[] { exp.Message + " Cid=0x0704" }, Color.Red);
                    taskStop("exception");
                }
            }
            else
            {
                // When encoding fails, the encoder's error text is printed, followed by the output
                // buffer in hex, up to outBuffLen bytes.
                tl8consoleWrite("DCS VCOM cannot encode request: {0}", "vcom", new string[] { dcs.request.errorToString() + Utils.hexString(dcs.request.outBuff, 0, dcs.request.outBuffLen, -1, "", " ", "") }, Color.Red);
                taskStop("syntax");
            }
        }

        // Entscheidet was mit einem aus den Response decodierten Wert geschieht
        private void rxDecoded()
        {
            // A decoded value goes to the request's response handler when there is no error, on a
            // status-only check result, on a check error during FW_CRC_CALC, or when the reply to
            // STATE_WR is a single LF byte without a frame. Any other error is only logged.
            if ((Dcs.Error.NONE == dcs.response.error)
                || (Dcs.Error.CHECK_STATUS == dcs.response.error)
                || ((Dcs.Error.CHECK_ERR == dcs.response.error) && (Dcs.Command.FW_CRC_CALC == dcs.request.command))
                || ((Dcs.Error.RESPONSE_NOFRAME == dcs.response.error) && (Dcs.Command.STATE_WR == dcs.request.command) && (1 == dcs.response.inBuffLen) && (Constants.LF == dcs.response.inBuff[0])) // vermutlich Transparent LF
                )
            {
                if (null != dcs.request.responseHandler)
                    dcs.request.responseHandler(dcs.response);
                if ((Dcs.Error.RESPONSE_NOFRAME == dcs.response.error) && (Dcs.Command.STATE_WR == dcs.request.command) && (1 == dcs.response.inBuffLen) && (Constants.LF == dcs.response.inBuff[0])) // vermutlich Transparent LF
                    logText(tl8err("ignoring transparent line feed"), "", -3);
            }
            else
            {
                tl8consoleWrite("response error: {0}", "exception", new string[] { dcs.response.errorToString() }, Color.Red);
            }
            // The task is advanced after the handler has run, because the next step relies on what
            // the handler stored. It also advances after an error, so the task itself can report
            // ERROR_FOUND.
            if (dcs.taskIsStarted)
            {
                stepTask(); // Arbeiten erst nach Auswertung durch den Responsehandler!
            }
        }

        /// <summary>
        /// Runs the task state machine until it has to wait for a response or is no longer started.
        /// With firstStep the current dcs.taskStep is processed as is. Every later pass first
        /// advances with dcs.taskNextStep.
        /// </summary>
        private void stepTask(bool firstStep = false)
        {
            if (firstStep)
            {
                set_buttons(); // hier damit die Buttons erst in den neuen Zustand umspringen, wenn der Task richtig läuft!
            }
            while (dcs.taskIsStarted)
            {
                Dcs.TaskStep taskStep = dcs.taskStep;

                if (firstStep)
                {
                    firstStep = false;
                }
                else
                {
                    taskStep = dcs.taskNextStep();
                }
                // Each step is logged here, which is why the sends below call sendString(true) to
                // avoid a second log entry.
                logTask();

                switch (taskStep)
                {
                    case Dcs.TaskStep.REQUEST_PREPARED:
                        sendString(true);
                        break;
                    case Dcs.TaskStep.CONFIG_CHANGED:
                        config_display(dcs.config);
                        break;
                    case Dcs.TaskStep.LOG_CHANGED:
                        // The error text stored in the configuration is printed only while the log
                        // view is still empty, so only once per filled log.
                        if (("" == rtb_log.Text) && ("" != dcs.config.logErrorMessage))
                        {
                            tl8consoleWrite(dcs.config.logErrorMessage, "dcs", null, Color.Red, false); // bei erstem Logeintrag, der einen Fehler zeigt
                        }
                        // "..." is the placeholder text of the log view. It is replaced by the CSV
                        // header line before the first entries are appended.
                        if ("..." == rtb_log.Text)
                            rtb_log.Text = "type,date/time,raw data" + Environment.NewLine;
                        // lastLogNr is the index of the next entry not yet shown. With lastLogNr 3
                        // and logNr 6, entries 3, 4 and 5 are appended and lastLogNr ends at 6.
                        // The loop compares for inequality, so it relies on lastLogNr never
                        // passing logNr.
                        while (lastLogNr != dcs.config.logNr)
                            rtb_log.AppendText(dcs.config.logMessage[lastLogNr++] + Environment.NewLine);
                        break;
                    // Same log output as LOG_CHANGED, after which the prepared request is sent in
                    // the same step.
                    case Dcs.TaskStep.LOG_CHANGED_AND_REQUEST_PREPARED:
                        if (("" == rtb_log.Text) && ("" != dcs.config.logErrorMessage))
                        {
                            tl8consoleWrite(dcs.config.logErrorMessage, "dcs", null, Color.Red, false); // bei erstem Logeintrag, der einen Fehler zeigt
                        }
                        if ("..." == rtb_log.Text)
                            rtb_log.Text = "type,date/time,raw data" + Environment.NewLine;
                        while (lastLogNr != dcs.config.logNr)
                            rtb_log.AppendText(dcs.config.logMessage[lastLogNr++] + Environment.NewLine);
                        sendString(true);
                        break;
                    case Dcs.TaskStep.DONE:
                        taskStop("");
                        break;
                    case Dcs.TaskStep.ERROR_FOUND:
                        // The task info is always printed. The response error text is appended
                        // after " - " only when there is one.
                        string error = dcs.response.errorToString();
                        if ("" == error)
                            error = dcs.taskInfo;
                        else
                            error = dcs.taskInfo + " - " + error;
                        tl8consoleWrite("task response error: {0}", "exception", new string[] { error }, Color.Red);
                        taskStop("task");
                        break;
                    case Dcs.TaskStep.CONTINUE:
                        break;
                    default:
                        // An unknown step is logged, and the loop keeps going unless the task is
                        // waiting or has stopped.
                        tl8consoleWrite("Unknown task action needed {0} from {1} {2} {3}%", "exception", new string[] { taskStep.ToString(), dcs.task.ToString(), dcs.taskInfo }, Color.Red);
                        break;
                }
                // Once a request is in flight the loop must stop. The next pass comes from
                // rxDecoded when the response is decoded.
                if (dcs.taskIsWaiting)
                    break;
            }
        }

        /// <summary>
        /// Fills the "found" labels from a device configuration, group by group. Each group is
        /// filled only when its valid flag is set and shows "..." otherwise, and a null config
        /// shows "..." everywhere.
        /// </summary>
        private void config_display(Dcs.Config config)
        {
            // The VCOM label is always set to the fixed text "38400 8N1n", and the Bluetooth
            // preset labels are cleared on every call.
            lbl_configuration_vcom_found.Text = "38400 8N1n";
            lbl_dcs_firmware_bt_type_preset.Text = lbl_dcs_firmware_bt_version_preset.Text = lbl_dcs_firmware_bt_stack_preset.Text = "";
            if((null != config) && (Dcs.Config.DcsFirmwareType.DISCONNECTED != config.dcsFirmwareType))
            {
                // Before a full connect reply, the connection string is built from firmware type
                // and version, for example "BLUETOOTH v1.2". setDcsStatus is called only when this
                // text changes, so repeated identical replies do not redraw the status.
                if (!config.validConnect)
                {
                    var oldConnection = connection_str_dcs;
                    connection_str_dcs = config.dcsFirmwareType.ToString() + " v" + config.dcsFirmwareversion;
                    if (oldConnection != connection_str_dcs)
                        setDcsStatus();
                }

                lbl_dcs_firmware_version_found.Text = lbl_dcs_checkfirmware_version_found.Text = config.dcsFirmwareversion;
                lbl_dcs_firmware_date_found.Text = lbl_dcs_checkfirmware_date_found.Text = config.dcsFirmwaredatum;
                // Checksums are shown as eight lower-case hex digits, so 0xABCD appears as
                // "0x0000abcd".
                lbl_dcs_firmware_chksum_found.Text = lbl_dcs_checkfirmware_chksum_found.Text = string.Format("0x{0:x8}", config.dcsFirmwareChksum);
            }
            else // vermutlich DCS not connected
            {
                lbl_dcs_firmware_version_found.Text = lbl_dcs_checkfirmware_version_found.Text = "...";
                lbl_dcs_firmware_date_found.Text = lbl_dcs_checkfirmware_date_found.Text = "...";
                lbl_dcs_firmware_chksum_found.Text = lbl_dcs_checkfirmware_chksum_found.Text = "...";
            }
            if ((null != config) && config.validConnect) // kann nur bei Bluetooth Type auftreten
            {
                // For a Bluetooth device with a valid connect reply, the connection string
                // switches to the base UUID without spaces, followed by the device and vehicle
                // UUIDs.
                if (Dcs.Config.DcsFirmwareType.BLUETOOTH == config.dcsFirmwareType)
                {
                    var oldConnection = connection_str_dcs;
                    connection_str_dcs = dcs.config.uuid_base.Replace(" ", "") + " " + dcs.config.uuid_dcs + " " + dcs.config.uuid_fzg;
                    if (oldConnection != connection_str_dcs)
                        setDcsStatus();
                }
                lbl_configuration_dcs_id_vehicle_number_found.Text = config.uuid_fzg;
                lbl_configuration_dcs_id_base_uuid_found.Text = dcs.config.uuid_base.Replace(" ", "") + " " + dcs.config.uuid_dcs;
                lbl_product_name_found.Text = config.dcsProduktname.ToString().TrimEnd();
                // Numeric product fields are zero-padded to eight digits, so 1234 is shown as
                // "00001234".
                lbl_product_wnr_found.Text = config.dcsArtikelnummer.ToString("00000000").TrimEnd();
                lbl_product_bg_board_found.Text = config.dcsLeiterplattenArtikelnummer.ToString("00000000").TrimEnd();
                lbl_product_serial_number_found.Text = config.dcsSeriennummer.ToString("00000000").TrimEnd();
                lbl_product_week_found.Text = config.dcsProduktionsdatum;
                lbl_firmware_version_found.Text = config.dcsFahrzeugsoftwareversion;
                lbl_firmware_date_found.Text = config.dcsFahrzeugsoftwaredatum;
                // The mobile device UUIDs are shown one per line, with a trailing newline.
                rtb_devices_found.Text = String.Join(Environment.NewLine, config.uuid_mobil) + Environment.NewLine;
            }
            else // vermutlich VCOM error
            {
                lbl_configuration_dcs_id_vehicle_number_found.Text = "...";
                lbl_configuration_dcs_id_base_uuid_found.Text  = "...";
                lbl_product_name_found.Text = "...";
                lbl_product_wnr_found.Text = "...";
                lbl_product_bg_board_found.Text = "...";
                lbl_product_serial_number_found.Text = "...";
                lbl_product_week_found.Text = "...";
                lbl_firmware_version_found.Text = "...";
                lbl_firmware_date_found.Text = "...";
                rtb_devices_found.Text = "...";
            }
            if ((null != config) && config.validFirmwareCrc)
            {
                // uint.MaxValue is shown as an empty checksum.
                lbl_firmware_chksum_found.Text = (uint.MaxValue != config.dcsFahrzeugsoftwareChksum) ? string.Format("0x{0:x8}", config.dcsFahrzeugsoftwareChksum) : "";
                // When the checksum stored on the device differs from the one it computed, the
                // mismatch is printed in red to the console. The computed value stays in the
                // label.
                if (config.dcsFahrzeugsoftwareChksumSaved != config.dcsFahrzeugsoftwareChksum)
                {
                    consoleWrite("Auf DCS gespeicherte Prüfsumme '0x{0:x8}' weicht von der vom DCS berechneten Prüfsumme '0x{1:x8}' ab.", new object[] { config.dcsFahrzeugsoftwareChksumSaved, config.dcsFahrzeugsoftwareChksum }, Color.Red);
                }
            }
            else // vermutlich VCOM error
            {
                lbl_firmware_chksum_found.Text = "...";
            }
            if ((null != config) && config.validBt)
            {
                lbl_dcs_firmware_bt_type_found.Text = config.bt_typ;
                lbl_dcs_firmware_bt_version_found.Text = config.bt_version;
                lbl_dcs_firmware_bt_stack_found.Text = config.bt_stack;
                lbl_configuration_bt_found.Text = config.bt_uart;
            }
            else // vermutlich VCOM error
            {
                lbl_dcs_firmware_bt_type_found.Text = "...";
                lbl_dcs_firmware_bt_version_found.Text = "...";
                lbl_dcs_firmware_bt_stack_found.Text = "...";
                lbl_configuration_bt_found.Text = "...";
            }
            // An EEP backup is taken into the project only once. The serial number shown above and
            // the current local time are stamped into both label pairs, the backup data goes into
            // pars, pars is marked changed, and backingupEep is cleared so that later displays do
            // not repeat the copy.
            if ((null != config) && (config.validEep) && config.backingupEep)
            {
                lbl_eep_backup_serial_preset_copy.Text = lbl_eep_backup_serial_preset.Text = lbl_product_serial_number_found.Text;
                lbl_eep_backup_date_preset_copy.Text = lbl_eep_backup_date_preset.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                tl8consoleWrite("EEP-Sicherung des DCS s/n {0} ins Projekts aufgenommen am {1}", "program", new string[] { lbl_eep_backup_serial_preset.Text, lbl_eep_backup_date_preset.Text }, Color.Blue);
                pars.eep_backup = config.eepBackup;
                pars.changed = true;
                config.backingupEep = false;
            }
        }

        //Deep-clone a parameter object
        public static S_paramsDcs cloneParams(S_paramsDcs original)
        {
            // The clone is a round trip through XML: the object is serialized into a memory stream
            // and read back. Only what XmlSerializer writes is copied.
            using (MemoryStream stream = new MemoryStream())
            {
                saveParams(stream, original);
                S_paramsDcs copy = null;
                loadParams(stream, ref copy);
                return copy;
            }
        }

        // store parameters to xml
        public static void saveParams(MemoryStream xmlStream, S_paramsDcs myParams)
        {
            // Writes at the stream's current position and leaves the position at the end of the
            // XML. A reader must rewind first, as loadParams does.
            XmlSerializer writer = new XmlSerializer(typeof(S_paramsDcs));
            writer.Serialize(xmlStream, myParams);
        }

        // restore parameters from xml
        public static void loadParams(MemoryStream xmlStream, ref S_paramsDcs myParams)
        {
            // Rewinding is required because saveParams leaves the position at the end of the data,
            // and deserializing from there would find nothing.
            xmlStream.Position = 0;
            XmlSerializer serializer = new XmlSerializer(typeof(S_paramsDcs));
            XmlReaderSettings set = new XmlReaderSettings();
            // Character checking is turned off so that XML containing characters outside the
            // allowed XML range still loads.
            set.CheckCharacters = false;
            XmlReader reader = XmlReader.Create(xmlStream, set);
            myParams = (S_paramsDcs)(serializer.Deserialize(reader));
        }

        //helper methods
        private void shortenLog()
        {
            // Log kürzen wenn zu lang
            RichTextBox tBox = txt_log_main;
            // The line limit comes from text_project_loglines and falls back to 10000 when the
            // text is not a valid unsigned number.
            int maxLines = tBox.Lines.Length;
            int dn = 10000;
            try
            {
                dn = (int)uint.Parse(text_project_loglines.Text);
            }
            catch
            {
                dn = 10000; // Vorgabe für zu große Map
            }
            if (maxLines > dn)
            {
                int firstCharZ = tBox.GetFirstCharIndexFromLine(0);
                int firstCharN = tBox.GetFirstCharIndexFromLine(maxLines - dn) - firstCharZ;
                // The selection length is capped at the text length.
                if (firstCharN > tBox.TextLength)
                    firstCharN = tBox.TextLength;
                tBox.Select(firstCharZ, firstCharN);
                tBox.SelectedText = string.Empty;
            }
        }

        /// <summary>
        /// Copies every project and service setting from the form into p, replacing p's list
        /// contents. Lists are cleared before they are refilled, so p can be reused.
        /// </summary>
        private void texts2pars(S_paramsDcs p)
        {
            //Params
            p.version = Application.ProductVersion; // auto assembly version

            //Menu log
            p.project_autosave = (check_project_autosave.Checked);
            p.project_with_log = (check_project_with_log.Checked);
            p.project_loglines = text_project_loglines.Text;
            if (p.project_with_log)
            {
                // A line-limit field flagged by the error provider is reset to 10000 before the
                // log is trimmed and stored as RTF.
                if ("" != errorProviderDcs.GetError(text_project_loglines))
                    text_project_loglines.Text = "10000"; // Vorgabe für zu große Map
                shortenLog();
                p.project_log = txt_log_main.Rtf;
            }
            else
                p.project_log = "";

            // Project
            p.project_name = text_project_name.Text;
            p.project_valvimex_order_number = text_project_valvimex_order_number.Text;
            p.project_complex_name = text_project_complex_name.Text;
            p.project_site_and_building = text_project_site_and_building.Text;
            p.project_serial_number_vehiclecontrol = text_project_model_number_vehiclecontrol.Text;
            p.project_uuid10 = text_project_uuid10.Text;
            p.project_uuid3 = text_project_uuid3.Text;
            p.project_language = cb_project_language.Text;
            p.dcs_list.Clear();

            // The DCS list is sorted, with empty lines moved to the end, and written back into the
            // text box before it is copied, so the stored order matches what the user then sees.
            rtf_dcs_list.Lines = sortEmptyLast(rtf_dcs_list.Lines); // IDM-371: Sortierung X-Fzg
            foreach (var line in rtf_dcs_list.Lines)
            {
                p.dcs_list.Add(line);
            }
            // Clearing the selection puts the caret at the start after the lines have been
            // rewritten.
            rtf_dcs_list.Select(0, 0);

            //device_list
            p.device_list.Clear();
            // device_list always ends up with exactly 30 entries. With more than 30 lines, only
            // the first 30 non-empty lines are kept.
            if (rtb_device_list.Lines.Length > 30)
            {
                foreach (var line in rtb_device_list.Lines)
                {
                    if (("" != line) && (p.device_list.Count < 30))
                        p.device_list.Add(line);
                }
            }
            else
            {
                // With 30 or fewer lines, every line, empty ones included, is copied in order.
                foreach (var line in rtb_device_list.Lines)
                {
                    p.device_list.Add(line);
                }
            }
            // The list is then padded with empty strings up to 30. Five lines give five entries
            // plus 25 empty ones.
            for (; p.device_list.Count < 30; p.device_list.Add(""))
            {
                // nothing here
            }
            rtb_device_list.Select(0, 0);

            // Service.Configuration
            p.with_dcs_id = (check_configuration_dcs_id.Checked);
            p.dcs_id_vehicle_number = text_configuration_dcs_id_vehicle_number_preset.Text;
            p.with_vcom = (check_configuration_vcom.Checked);
            // Serial settings are stored as the combo boxes' display text, not as enum values.
            p.vcom_baud = cb_vcom_baud.Text;
            p.vcom_databits = cb_vcom_databits.Text;
            p.vcom_parity = cb_vcom_parity.Text;
            p.vcom_stopbits = cb_vcom_stopbits.Text;
            p.vcom_handshake = cb_vcom_handshake.Text;
            p.with_bt = (check_configuration_bt.Checked);
            p.bt_baud = cb_bt_baud.Text;
            p.bt_databits = cb_bt_databits.Text;
            p.bt_parity = cb_bt_parity.Text;
            p.bt_stopbits = cb_bt_stopbits.Text;
            p.bt_handshake = cb_bt_handshake.Text;
            p.with_firmware = (check_configuration_firmware.Checked);
            p.firmware_path = text_firmware_path.Text;
            p.firmware_version_preset = lbl_firmware_version_preset.Text;
            p.firmware_date_preset = lbl_firmware_date_preset.Text;
            p.firmware_chksum_preset = lbl_firmware_chksum_preset.Text;
            p.with_devices = (check_configuration_devices.Checked);
            p.bt_check_backup = (check_bt_check_backup.Checked);
            p.bt_check_restore = (check_bt_check_restore.Checked);
            p.eep_backup_serial = lbl_eep_backup_serial_preset.Text;
            p.eep_backup_date = lbl_eep_backup_date_preset.Text;
            p.dcs_check_backup = (check_dcs_check_backup.Checked);
            p.dcs_check_restore = (check_dcs_check_restore.Checked);
            p.dcs_check_configuration_firmware = (check_dcs_check_configuration_firmware.Checked);
            p.dcs_check_configuration = (check_dcs_check_configuration.Checked);
            p.dcs_check_product = (check_dcs_check_product.Checked);

            // Service.Service.DCS-Firmware
            p.with_dcs_firmware = (check_service_dcs_firmware.Checked);
            p.dcs_firmware_path = text_dcs_firmware_path.Text;
            p.dcs_firmware_version_preset = lbl_dcs_firmware_version_preset.Text;
            p.dcs_firmware_date_preset = lbl_dcs_firmware_date_preset.Text;
            p.dcs_firmware_chksum_preset = lbl_dcs_firmware_chksum_preset.Text;

            // Service.Service.Check-Firmware
            p.with_dcs_checkfirmware = (check_service_dcs_checkfirmware.Checked);
            p.dcs_checkfirmware_path = text_dcs_checkfirmware_path.Text;
            p.dcs_checkfirmware_version_preset = lbl_dcs_checkfirmware_version_preset.Text;
            p.dcs_checkfirmware_date_preset = lbl_dcs_checkfirmware_date_preset.Text;
            p.dcs_checkfirmware_chksum_preset = lbl_dcs_checkfirmware_chksum_preset.Text;

            // Service.Service.Product
            p.with_product = (check_service_product.Checked);
            p.product_name = text_product_name_preset.Text;
            p.product_wnr = text_product_wnr_preset.Text;
            p.product_bg_board = text_product_bg_board_preset.Text;
            p.product_serial_number = text_product_serial_number_preset.Text;
            p.product_week = text_product_week_preset.Text;
            p.product_autoweek = (check_product_autoweek.Checked);
        }

        /// <summary>
        /// Sorts the array in place: nulls go last, empty strings just before them, and all other
        /// strings use string.CompareTo. ["b", "", "a"] becomes ["a", "b", ""].
        /// </summary>
        public static string[] sortEmptyLast(string[] arr)
        {
            // sarr refers to the same array as arr, so the caller gets back the very array passed
            // in, now sorted.
            string[] sarr = arr;
            Array.Sort(arr, delegate (string x, string y)
            {
                if (x == null && y == null) return 0;
                else if (x == null) return 1;
                else if (y == null) return -1;
                else if (("" == x) && ("" == y)) return 0;
                else if ("" == x) return 1;
                else if ("" == y) return -1;
                else return x.CompareTo(y);
            });
            return sarr;
        }
    }
}
