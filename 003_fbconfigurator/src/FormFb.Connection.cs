/*
 * Manages two serial links, serialPortFb and serialPortDcs. Each has a ConnStatus state, shown by
 * a colored icon, log lines and button states, and the form's labels are filled from configuration
 * read over the FB link. Output goes through tl8consoleWrite and consoleWrite, which translate
 * text and append it in color to txt_log_main. For FB, vcom_open applies settings and opens the
 * port, setFbStatus switches state and restarts ton_connection_fb, and each ton_connection_fb_Tick
 * moves the state on by checking whether connection_str_fb holds a device identity. For DCS,
 * connectDcs and disconnectDcs queue dcs tasks, then spin with short sleeps and
 * Application.DoEvents until taskStopReasonDcs leaves "running" or the status ends the link.
 */
using dravivio;
using altadex;
using Ionic.Zip;
using Ionic.Zlib;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using System.IO.Ports;
using System.Windows.Forms;

namespace fb_configurator
{
    public partial class FormFb : Form
    {
        /// <summary>
        /// Builds one red log line from the whole exception chain. The outer message comes first,
        /// followed by cid, and each inner exception's translated message is put in front with " -
        /// ". So outer "A" with inner "B" gives "B - A cid". When thisForm is null, nothing is
        /// logged and only the outer message is returned, without cid or inner messages.
        /// </summary>
        public static String sConsoleWriteEx(Exception ex, String cid)
        {
            if (thisForm != null)
            {
                string sEx = CLang.tl8(ex.Message, "exception", false) + " " + cid;
                // Walking inward and prepending leaves the innermost, usually most specific,
                // message at the start of the line.
                while (ex.InnerException != null)
                {
                    ex = ex.InnerException;
                    sEx = CLang.tl8(ex.Message, "exception", false) + " - " + sEx;
                }
                return thisForm.consoleWrite(sEx, new object[] { }, Color.Red, true, true);
            }
            else
            {
                return ex.Message;
            }
        }
        
        /// <summary>
        /// Appends one colored, optionally translated line to txt_log_main and returns the text
        /// written, so callers can reuse it, for example as a label caption. With translate false,
        /// s is written as is and values are not applied.
        /// </summary>
        private String tl8consoleWrite(String s,String context, Object[] values, Color color, bool newline, bool translate=true)
        {
            // Invoke rather than BeginInvoke keeps the call synchronous, so the translated text
            // can be returned to a caller on another thread.
            if( this.InvokeRequired)
            {
                Tl8ConsoleWrite dc = new Tl8ConsoleWrite(tl8consoleWrite);
                return (string)this.Invoke(dc, new object[] { s, context, values, color, newline, translate });
            }
            // Returns a fixed text instead of touching the box once it is being disposed, for
            // example while the form closes.
            if (txt_log_main.IsDisposed || txt_log_main.Disposing) return "log closed due to disposing";
            // Moving the caret to the end with an empty selection makes the following
            // SelectionColor apply only to the text appended next.
            txt_log_main.SelectionStart = txt_log_main.TextLength;
            txt_log_main.SelectionLength = 0;
            txt_log_main.SelectionColor = color;
            String s2 = translate ?CLang.tl8(s, context, values, false):s;
            if (newline)
            {
                // A new line starts with the local timestamp and " > ". Otherwise the text
                // continues the current line after a single space.
                txt_log_main.AppendText(Environment.NewLine + DateTime.Now.ToString() + " > " + s2);
            }
            else
            {
                txt_log_main.AppendText(" " + s2);
            }
            // Restoring the box's ForeColor keeps later appends, including those from other
            // writers, from inheriting this line's color.
            txt_log_main.SelectionColor = txt_log_main.ForeColor;
            // While the FB status is CONNECTING the log does not scroll to the caret; in every
            // other status it follows the newest text.
            if (ConnStatus.CONNECTING != connStatusFb)
            {
                txt_log_main.ScrollToCaret();
            }
            return s2;
        }
		
		/// <summary>
		/// Shorthand for CLang.tl8 with a given context and the third argument false.
		/// </summary>
		public static String tl8(String myString, string context)
		{
			return CLang.tl8(myString,context, false);
		}

        /// <summary>
        /// Translates an error text in the fixed "exception" context.
        /// </summary>
        public static String tl8err(String myString)
        {
            return CLang.tl8(myString, "exception", false);
        }
		

        
        /**********************************************************************
         * 
         *  VCOM
         * 
         **********************************************************************/
        private bool vcom_close()
        {
            // Returns true as soon as Close leaves the port reported closed. A thrown exception is
            // logged with its cid and gives false. If the port still reports open afterwards, its
            // settings are logged and the result is false.
            bool rc= true; 
            try
            {
                serialPortFb.Close(); if (serialPortFb.IsOpen == false) return true;
            }
            catch (Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x0331");
                rc = false;
            }
            if (serialPortFb.IsOpen)
            {
                tl8consoleWrite("Could not close VCOM '{0}' using {1} baud, {2} data bits, {3} parity, {4} stop bits.", "vcom", new Object[] { serialPortFb.PortName, serialPortFb.BaudRate, serialPortFb.DataBits, serialPortFb.Parity, serialPortFb.StopBits }, Color.Red, true);
                rc = false;
            }
            return rc;
        }
        /// <summary>
        /// Makes sure RtsEnable is true and leaves the port open. If RTS is off, it briefly opens
        /// the port with Handshake.None, because SerialPort refuses to set RtsEnable while an RTS
        /// handshake is active. It sets RTS, closes again and restores the saved handshake before
        /// the final Open.
        /// </summary>
        public void workaroundRtsEnable()
        {
            serialPortFb.Close();
            if (serialPortFb.RtsEnable == false)
            {
                // Logs a short marker through logText whenever the RTS correction is applied.
                logText("~RTS=0", "", -3);
                Handshake HSs=serialPortFb.Handshake;
                serialPortFb.Handshake = Handshake.None;
                serialPortFb.Open();
                serialPortFb.RtsEnable = true;
                serialPortFb.Close();
                serialPortFb.Handshake = HSs;

            }
            serialPortFb.Open();
        }
        /// <summary>
        /// Each default value is a sentinel meaning "keep the current setting", which setSerialPort
        /// skips. The order is close, apply settings, open, remember the port, then run the RTS
        /// workaround, which closes and reopens the port. Exceptions are logged rather than thrown,
        /// and the result is false whenever the port ends up closed, even without an exception.
        /// </summary>
        private bool vcom_open(string portName="<none>", int baud= -1, int dataBits= -1, Parity parity= (Parity)(-1), StopBits stopBits= (StopBits)(-1), Handshake handshake= (Handshake)(-1)) {
            bool rc = true;
            try
            {
                vcom_close();
                setSerialPort(portName, baud, dataBits, parity, stopBits, handshake);
                serialPortFb.Open();
                // The port name is written under HKEY_CURRENT_USER only after Open has succeeded,
                // so only a port that could be opened is remembered.
                Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "vcom_port", serialPortFb.PortName);
                workaroundRtsEnable();
            }
            catch (Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x0377");
                rc = false;
            }
            if (serialPortFb.IsOpen == false) return false;
            return rc;
        }
        
        /// <summary>
        /// connection_str_fb becomes the device uuid only when the port is open and the EEPROM
        /// configuration has been read (doneGet); otherwise it is empty. The tick handler treats an
        /// empty value as "no device". Returns true when the display text changed;
        /// connection_str_fb_display must already be non-null, since Equals is called on its old
        /// value.
        /// </summary>
        private bool setConnectionStringFb()
        {
            String cs_old = connection_str_fb_display;
            connection_str_fb = "";
            if ((serialPortFb.IsOpen) && (m_valvimexFbConfig != null) && (m_valvimexFbConfig.eepromConfig != null) && (m_valvimexFbConfig.eepromConfig.doneGet))
            {
                connection_str_fb = m_valvimexFbConfig.eepromConfig.uuid_fb;
            }
            if ("" != connection_str_fb)
            {
                // With a device identity, the display is port name plus uuid, e.g. "COM3 "
                // followed by the uuid. The other arguments are not used by this format.
                connection_str_fb_display = String.Format("{0} {7}"
                , serialPortFb.PortName
                , serialPortFb.BaudRate
                , serialPortFb.DataBits
                , serialPortFb.Parity.ToString().Substring(0, 1)
                , (int)serialPortFb.StopBits
                , serialPortFb.Handshake.ToString().Substring(0,1).ToLower()
                ,serialPortFb.IsOpen?"": " "+tl8("closed","vcom")
                , connection_str_fb
                );
            }
            else
            {
                // Without an identity, the display shows the port settings. For COM3, 115200 baud,
                // 8 data bits, Parity.None, StopBits.One and Handshake.None this gives "COM3
                // 115200 8N1n". Parity and handshake use the first letter of the enum name, and
                // stop bits use the enum's integer value.
                connection_str_fb_display = String.Format("{0} {1} {2}{3}{4}{5}"
                , serialPortFb.PortName
                , serialPortFb.BaudRate
                , serialPortFb.DataBits
                , serialPortFb.Parity.ToString().Substring(0, 1)
                , (int)serialPortFb.StopBits
                , serialPortFb.Handshake.ToString().Substring(0, 1).ToLower()
                , serialPortFb.IsOpen ? "" : " " + tl8("closed", "vcom")
                , connection_str_fb
                );
            }
            return !cs_old.Equals(connection_str_fb_display);
        }
        /// <summary>
        /// Applies only the arguments that differ from their sentinel, then rebuilds the port list
        /// from SerialPort.GetPortNames and makes each combo box show the port's current values.
        /// </summary>
        private void setSerialPort(string portName = "<none>", int baud = -1, int dataBits = -1, Parity parity = (Parity)(-1), StopBits stopBits = (StopBits)(-1), Handshake handshake = (Handshake)(-1))
        {
            {
                if ("<none>" != portName) serialPortFb.PortName = portName;
            }
            {
                if (-1 != baud) serialPortFb.BaudRate = baud;
            }
            {
                if (-1 != dataBits) serialPortFb.DataBits = dataBits;
            }
            {
                if ((Parity)(-1) != parity) serialPortFb.Parity = parity;
            }
            {
                if ((StopBits)(-1) != stopBits) serialPortFb.StopBits = stopBits;
            }
            {
                if ((Handshake)(-1) != handshake) serialPortFb.Handshake = handshake;
            }
            cb_vcom_port.Items.Clear();
            cb_vcom_port.Items.AddRange(SerialPort.GetPortNames());
            
            cb_vcom_port.Text = serialPortFb.PortName; 
            if (cb_vcom_baud.Text != serialPortFb.BaudRate.ToString())
            {
                cb_vcom_baud.Text = serialPortFb.BaudRate.ToString();
            }
            // Data bits are matched by exact item text. If no item matches, the current selection
            // is left unchanged.
            int i = cb_vcom_databits.FindStringExact("" + serialPortFb.DataBits);
            if (-1 != i && cb_vcom_databits.SelectedIndex != i) { cb_vcom_databits.SelectedIndex = i; }
            // Parity, stop bits and handshake are selected by the enum's integer value. The items
            // of these combo boxes must therefore be in enum order: for example Parity None=0 up
            // to Space=4, and StopBits None=0, One=1, Two=2, OnePointFive=3.
            if (cb_vcom_parity.SelectedIndex != (int)serialPortFb.Parity) { cb_vcom_parity.SelectedIndex = (int)serialPortFb.Parity; }
            if (cb_vcom_stopbits.SelectedIndex != (int)serialPortFb.StopBits) { cb_vcom_stopbits.SelectedIndex = (int)serialPortFb.StopBits; }
            if (cb_vcom_handshake.SelectedIndex != (int)serialPortFb.Handshake) { cb_vcom_handshake.SelectedIndex = (int)serialPortFb.Handshake; }
        }

        /// <summary>
        /// Central FB state change. It stops the poll timer and refreshes the connection string
        /// first, so the logged text is current. It then applies the new state, updates icon,
        /// label, log and buttons, and restarts polling for the three active states.
        /// ConnStatus.STAY keeps the current state but redraws it.
        /// </summary>
        private void setFbStatus( FormFb.ConnStatus nextStatus)
        {
            ton_connection_fb.Stop();
            setConnectionStringFb();
            // STAY is never stored, so connStatusFb always holds a real state.
            if (ConnStatus.STAY != nextStatus)
            {
                connStatusFb = nextStatus;
            }

            switch (connStatusFb)
            {
                case ConnStatus.DISCONNECTED:
                    lbl_connect_icon.BackColor = Color.Red;
                    lbl_connect_icon.Image = Properties.Resources.connected_icon__24;
                    lbl_connected.Text = consoleWrite("Verbindung wurde geschlossen.",null,Color.Black, true, false);
                    // DISCONNECTED, FAILED and LOST all close the port if it is still open, so the
                    // tick handler sees a closed port from then on.
                    if ( serialPortFb.IsOpen) serialPortFb.Close();
                    break;
                case ConnStatus.CONNECTED:
                    lbl_connect_icon.BackColor = Color.Green;
                    lbl_connect_icon.Image = Properties.Resources.disconnected_icon_24;
                    lbl_connected.Text = consoleWrite("Verbunden mit: {0}", new Object[] { connection_str_fb_display }, Color.Green, true, false);
                    break;
                case ConnStatus.CONNECTING:
                    lbl_connect_icon.BackColor = Color.Yellow;
                    lbl_connect_icon.Image = Properties.Resources.disconnected_icon_24;
                    lbl_connected.Text = consoleWrite("Verbinde mit: {0}",new Object[]{ connection_str_fb_display },Color.Black, true, false);
                    break;
                case ConnStatus.FAILED:
                    lbl_connect_icon.BackColor = Color.Red;
                    lbl_connect_icon.Image = Properties.Resources.connected_icon__24;
                    lbl_connected.Text = consoleWrite("Verbindung zu {0} fehlgeschlagen.",new Object[]{ connection_str_fb_display },Color.Red, true, false);
                    if (serialPortFb.IsOpen) serialPortFb.Close();
                    break;
                case ConnStatus.LOST:
                    lbl_connect_icon.BackColor = Color.Red;
                    lbl_connect_icon.Image = Properties.Resources.connected_icon__24;
                    lbl_connected.Text = consoleWrite("Verbindung zu {0} verloren.",new Object[]{ connection_str_fb_display },Color.Red, true, false);
                    if (serialPortFb.IsOpen) serialPortFb.Close();
                    break;
                case ConnStatus.DISCONNECTING:
                    // DISCONNECTING only recolors the icon and writes no label or log text. The
                    // tick handler reports the final DISCONNECTED once the device identity is
                    // gone.
                    lbl_connect_icon.BackColor = Color.Yellow;
                    lbl_connect_icon.Image = Properties.Resources.connected_icon__24;
                    break;
                default:
                    break;
            }
            set_buttons();
            // CONNECTING gets a deadline; CONNECTED and DISCONNECTING are polled without one.
            // Other states leave the timer stopped, which ends polling.
            if (ConnStatus.CONNECTING == connStatusFb)
            {
                ton_connection_fb_start(true);
            }
            if (ConnStatus.CONNECTED == connStatusFb)
            {
                ton_connection_fb_start(false);
            }
            if (ConnStatus.DISCONNECTING == connStatusFb)
            {
                ton_connection_fb_start(false);
            }
        }

        /// <summary>
        /// Resets the poll state and starts the timer. ton_connection_fb_string starts as the
        /// non-empty "..", so the first CONNECTED tick cannot count as a missing identity.
        /// Connecting sets a deadline of now plus 10000 ms; otherwise DateTime.MaxValue means no
        /// timeout.
        /// </summary>
        private void ton_connection_fb_start(bool connecting=false)
        {
            ton_connection_fb_string = "..";
            ton_connection_fb_datim = connecting ? DateTime.Now.AddMilliseconds(10000) : DateTime.MaxValue;
            ton_connection_fb.Start();
        }
        /// <summary>
        /// One polling step of the FB state machine. The timer is stopped on entry and restarted in
        /// finally only while the state is still CONNECTING, CONNECTED or DISCONNECTING, so a
        /// change to FAILED, LOST or DISCONNECTED ends polling. The ConnectionException is raised
        /// after the state change and leaves the handler once finally has run.
        /// </summary>
        private void ton_connection_fb_Tick(Object sender, EventArgs e)
        {
            // Off the UI thread the tick is re-posted with BeginInvoke, and all further work
            // happens there.
            if (this.InvokeRequired)
            {
                EventHandler dc = new EventHandler(ton_connection_fb_Tick);
                this.BeginInvoke(dc,new Object[]{sender, e});
                return;
            }
            try
            {
                ton_connection_fb.Stop();
                // Refreshing first makes connection_str_fb reflect the port and EEPROM state at
                // this tick.
                setConnectionStringFb();
                if (ConnStatus.CONNECTING == connStatusFb)
                {
                    if ( ! serialPortFb.IsOpen )
                    {
                        setFbStatus(ConnStatus.FAILED);
                        throw new ConnectionException("port is closed");
                    }
                    // On timeout the protocol stack is aborted with 100 before the state becomes
                    // FAILED.
                    if( DateTime.Now > ton_connection_fb_datim )
                    {
                        m_valvimexFb.GetProtocolStack().Abort(100);
                        setFbStatus(ConnStatus.FAILED);
                        throw new ConnectionException("timed out");
                    }
                    // A non-empty identity means the device answered, so the state moves to
                    // CONNECTED. setFbStatus then restarts the timer without a deadline and resets
                    // the marker to "..".
                    if ( "" != connection_str_fb)
                    {
                        setFbStatus(ConnStatus.CONNECTED);
                    }
                }
                else if (ConnStatus.CONNECTED == connStatusFb)
                {
                    if (! serialPortFb.IsOpen )
                    {
                        setFbStatus(ConnStatus.LOST);
                        throw new ConnectionException("port is closed");
                    }
                    // Loss needs two ticks in a row without an identity. For example, after ".."
                    // or a uuid was stored, the first empty tick only stores "". The next empty
                    // tick finds both strings empty and reports LOST. Any tick with a uuid stores
                    // it again and resets the count.
                    if ( "" == connection_str_fb && "" == ton_connection_fb_string)
                    {
                        m_valvimexFb.GetProtocolStack().Abort(100);
                        setFbStatus(ConnStatus.LOST);
                        throw new ConnectionException("no connection");
                    }
                    else
                    {
                        ton_connection_fb_string = connection_str_fb;
                    }
                }
                else if (ConnStatus.DISCONNECTING == connStatusFb)
                {
                    // DISCONNECTING ends only once the device identity has disappeared.
                    if ("" == connection_str_fb)
                    {
                        setFbStatus(ConnStatus.DISCONNECTED);
                    }
                }
            }
            finally
            {
                if (ConnStatus.CONNECTING == connStatusFb || ConnStatus.CONNECTED == connStatusFb || ConnStatus.DISCONNECTING == connStatusFb)
                {
                    ton_connection_fb.Start();
                }
            }
        }
        
		
        
       
        /// <summary>
        /// Fills the FB labels from m_valvimexFbConfig, group by group. Each group shows "..."
        /// unless config is given and that part has been read. The bluetooth preset labels are
        /// cleared on every call.
        /// </summary>
        private void config_display( Dcs.Config config)
        {
            lbl_configuration_vcom_found.Text = "115200 8N1r";
            lbl_firmware_bt_stack_preset.Text = lbl_firmware_bt_version_preset.Text = lbl_firmware_bt_type_preset.Text = "";

            // A pending EEP backup is copied into pars once. The serial is formatted with
            // eight-digit zero padding, and the date is the local time of this call, not a value
            // read from the device. pars is marked changed, and clearing backingupEep keeps a
            // later call from adding the same backup again.
            if (null != config && config.validEep && config.backingupEep)
            {
                lbl_dcs_backup_serial_preset.Text = config.dcsSeriennummer.ToString("00000000").TrimEnd();
                lbl_dcs_backup_date_preset.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                tl8consoleWrite("EEP-Sicherung des DCS s/n {0} ins Projekts aufgenommen am {1}", "program", new Object[] { lbl_dcs_backup_serial_preset.Text, lbl_dcs_backup_date_preset.Text }, Color.Blue, true);
                pars.dcs_backup = config.eepBackup;
                pars.changed = true;
                config.backingupEep = false;
            }
            
            // The firmware labels need both config and m_valvimexFbConfig.info. A null config also
            // blanks them, even if info was read.
            if (null != config && null != m_valvimexFbConfig && null != m_valvimexFbConfig.info && m_valvimexFbConfig.info.doneGet)
            {
                lbl_fb_firmware_version_found.Text = m_valvimexFbConfig.info.firmware_bv;
                lbl_fb_firmware_date_found.Text = m_valvimexFbConfig.info.firmware_date + " " + m_valvimexFbConfig.info.firmware_time;
                lbl_firmware_bt_version_found.Text = m_valvimexFbConfig.info.bt_version;
                lbl_firmware_bt_type_found.Text = m_valvimexFbConfig.info.bt_type;
                lbl_firmware_bt_stack_found.Text = m_valvimexFbConfig.info.bt_stack;
            }
            else
            {
                lbl_fb_firmware_version_found.Text = "...";
                lbl_fb_firmware_date_found.Text = "...";
                lbl_firmware_bt_type_found.Text = "...";
                lbl_firmware_bt_version_found.Text = "...";
                lbl_firmware_bt_stack_found.Text = "...";
            }
            
            if (null != config && null != m_valvimexFbConfig && null != m_valvimexFbConfig.eepromConfig && m_valvimexFbConfig.eepromConfig.doneGet)
            {
                lbl_displayLanguage_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.displayLanguage);
                lbl_displayOffTime_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.displayOffTime);
                lbl_brightness_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.brightness);
                lbl_contrast_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.contrast);
                lbl_diagnose_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.diagnose);
                lbl_battery_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.battery);
                lbl_turnOffTime_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.turnOffTime);
                lbl_holdOnTime_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.holdOnTime);
                lbl_holdOffTime_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.holdOffTime);
                lbl_communication_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.communication);
                lbl_transmissionPower_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.transmissionPower);
                lbl_receptionSensitivity_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.receptionSensitivity);
                lbl_energyMode_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.energyMode);
                lbl_searchTime_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.searchTime);
                lbl_searchInterval_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.searchInterval);
                lbl_timeout_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.timeout);
                lbl_autoDisconnect_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.autoDisconnect);
                lbl_fb_user_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.user);
                
                lbl_configuration_fbId_found.Text = m_valvimexFbConfig.eepromConfig.uuid_fb;
                // uuid_fb is split by position: the first 10 characters form the base, the next 4
                // the number. A shorter or null value makes Substring throw. The empty catch then
                // leaves that label with its previous text, so a 12-character uuid fills the base
                // but not the number.
                try { lbl_configuration_fbId_base_uuid_found.Text = m_valvimexFbConfig.eepromConfig.uuid_fb.Substring(0, 10); }
                catch { }
                try { lbl_configuration_fbId_fb_number_found.Text = m_valvimexFbConfig.eepromConfig.uuid_fb.Substring(10, 4); }
                catch { }
                lbl_product_name_found.Text = m_valvimexFbConfig.eepromConfig.productName;
                lbl_product_wnr_found.Text = m_valvimexFbConfig.eepromConfig.articleNumber;
                lbl_product_bg_board_found.Text = m_valvimexFbConfig.eepromConfig.circuitBoard;
                lbl_product_batteryCapacity_found.Text = String.Format("{0}", m_valvimexFbConfig.eepromConfig.batteryCapacity);
                lbl_product_serial_number_found.Text = m_valvimexFbConfig.eepromConfig.serialNumber;
                lbl_product_week_found.Text = m_valvimexFbConfig.eepromConfig.productionDate;
            }
            else
            {
                lbl_displayLanguage_found.Text = "...";
                lbl_displayOffTime_found.Text = "...";
                lbl_brightness_found.Text = "...";
                lbl_contrast_found.Text = "...";
                lbl_diagnose_found.Text = "...";
                lbl_battery_found.Text = "...";
                lbl_turnOffTime_found.Text = "...";
                lbl_holdOnTime_found.Text = "...";
                lbl_holdOffTime_found.Text = "...";
                lbl_communication_found.Text = "...";
                lbl_transmissionPower_found.Text = "...";
                lbl_receptionSensitivity_found.Text = "...";
                lbl_energyMode_found.Text = "...";
                lbl_searchTime_found.Text = "...";
                lbl_searchInterval_found.Text = "...";
                lbl_timeout_found.Text = "...";
                lbl_autoDisconnect_found.Text = "...";
                lbl_configuration_fbId_found.Text = "...";
                lbl_configuration_fbId_base_uuid_found.Text = "...";
                lbl_configuration_fbId_fb_number_found.Text = "...";
                lbl_fb_user_found.Text = "...";
                lbl_product_name_found.Text = "...";
                lbl_product_wnr_found.Text = "...";
                lbl_product_bg_board_found.Text = "...";
                lbl_product_batteryCapacity_found.Text = "...";
                lbl_product_serial_number_found.Text = "...";
                lbl_product_week_found.Text = "...";
            }
            
            if (null != config && null != m_valvimexFbConfig && null != m_valvimexFbConfig.eepromBluetooth && m_valvimexFbConfig.eepromBluetooth.doneGetBtAll)
            {
                // A count above 500 is clamped and logged. The clamp is written back into
                // eepromBluetooth, so the read data itself changes.
                if (500 < m_valvimexFbConfig.eepromBluetooth.uuid_dcsList_count)
                {
                    m_valvimexFbConfig.eepromBluetooth.uuid_dcsList_count = 500;
                    consoleWrite("EEPROM inconsistent data corrected - DCS count", new Object[]{}, Color.Red, true, false);
                }
                // Joins only the first uuid_dcsList_count entries of uuid_dcsList, one per line.
                // The array must hold at least that many entries or String.Join throws.
                rtb_dcsList_found.Text = String.Join(Environment.NewLine, m_valvimexFbConfig.eepromBluetooth.uuid_dcsList, 0, (int)m_valvimexFbConfig.eepromBluetooth.uuid_dcsList_count);
            }
            else
            {
                rtb_dcsList_found.Text = "...";
            }
        }
        /**********************************************************************
         * 
         *  END FB
         * 
         **********************************************************************/
		
		
		
        /**********************************************************************
         *
         * DCS
         *
         **********************************************************************/
        private void disconnectDcs( bool noBluetooth=false)
        {
            // Does nothing unless the DCS status is CONNECTED. The port is closed in finally,
            // whether or not the task sequence ran or threw.
            if ( !connectedDcs()) return;
            try
            {
                setDcsStatus( FormFb.ConnStatus.DISCONNECTING);
                // With noBluetooth the device tasks are skipped and only the local state is reset.
                if ( ! noBluetooth)
                {
                    // Stopping first clears any running task. taskBeginDcs then sets
                    // taskStopReasonDcs to "running", which the wait loop below depends on.
                    taskStopDcs("disconnect1");
                    taskBeginDcs();
                    dcs.taskStart( Dcs.Tasks.TASK_TchOff, null);
                    dcs.taskStart( Dcs.Tasks.TASK_BluetoothAllow, null);
                    stepTaskDcs( true);
                    int r = -1;
                    // The loop blocks this method but pumps messages each 100 ms. It relies on
                    // code run during Application.DoEvents to change taskStopReasonDcs or
                    // connStatusDcs. It ends when the reason is no longer "running", or when the
                    // status reaches DISCONNECTED, FAILED or LOST; r only serves to end it.
                    while ( r<0 && "running" == taskStopReasonDcs)
                    {
                        System.Threading.Thread.Sleep(100); // 500 causes the watchdog/TCH to timeout/issue
                        Application.DoEvents();
                        if ( ConnStatus.DISCONNECTED == connStatusDcs || ConnStatus.FAILED == connStatusDcs || ConnStatus.LOST == connStatusDcs)
                        {
                            r = 22;
                        }
                        if ("" == taskStopReasonDcs)
                        {
                            r = 0;
                        }
                    }
                }
                
                // The validity flags and connection string are reset after the wait, so
                // setConnectionStringDcs no longer reports a device.
                dcs.config.validConnect = dcs.config.validFirmwareCrc = dcs.config.validBt = false;
                dcs.config.dcsFirmwareType = Dcs.Config.DcsFirmwareType.DISCONNECTED;
                connection_str_dcs = "";
            }
            finally
            {
                if( serialPortDcs.IsOpen) serialPortDcs.Close();
            }
        }
        /// <summary>
        /// Only CONNECTED counts as connected. CONNECTING and DISCONNECTING do not.
        /// </summary>
        private bool connectedDcs()
        {
            return (connStatusDcs == ConnStatus.CONNECTED);
        }
        /// <summary>
        /// Opens the DCS port with fixed settings (38400 baud, 8 data bits, no parity, one stop
        /// bit, no handshake) on the port named in cb_com_bt_check_dcs. It then queues the connect,
        /// firmware CRC, TCH-on and bluetooth tasks and waits until they finish or the link ends.
        /// Exceptions, for example from Open, are not caught here; they reach the caller after
        /// finally has run.
        /// </summary>
        private void connectDcs() 
        {
            if (connectedDcs()) return;
            try
            {
                // actionRunning counts nested actions. Buttons are updated only on the first entry
                // and the last exit, so nested calls do not redraw them in between.
                actionRunning++;
                if (1 == actionRunning) { set_buttons(); }
                ton_connection_dcs.Stop(); 

                dcs.config.validConnect = dcs.config.validFirmwareCrc = dcs.config.validBt = false;
                dcs.config.dcsFirmwareType = Dcs.Config.DcsFirmwareType.DISCONNECTED;

                // Any running task is stopped before the port is closed and reconfigured, so no
                // task keeps using the old connection.
                taskStopDcs("connect");
                if(serialPortDcs.IsOpen) serialPortDcs.Close();
                serialPortDcs.PortName = cb_com_bt_check_dcs.Text;
                serialPortDcs.BaudRate = 38400;
                serialPortDcs.DataBits = 8;
                serialPortDcs.Parity = Parity.None;
                serialPortDcs.StopBits = StopBits.One;
                serialPortDcs.Handshake = Handshake.None;
                serialPortDcs.Open();
                // Called with the open port and its DataReceived handler right after Open and
                // before any task is queued.
                pollSerialUnderMono(serialPortDcs, serialPortDcs_DataReceived);
                if (serialPortDcs.IsOpen)
                {
                    setDcsStatus(ConnStatus.CONNECTING);
                    taskBeginDcs();
                    dcs.taskStart(Dcs.Tasks.TASK_Connect, null);
                    dcs.taskStart( Dcs.Tasks.TASK_FirmwareCrc, null);
                    dcs.taskStart( Dcs.Tasks.TASK_TchOn, null);
                    dcs.taskStart(Dcs.Tasks.TASK_Bluetooth, null);
                    stepTaskDcs(true);
                    
                    int r = -2;
                    // Unlike disconnectDcs, this loop has no separate check for an empty reason.
                    // Any reason other than "running" ends it, as does DISCONNECTED, FAILED or
                    // LOST.
                    while (r < 0 && "running" == taskStopReasonDcs)
                    {
                        System.Threading.Thread.Sleep(100); // 500 causes the watchdog/TCH to timeout/issue
                        Application.DoEvents();
                        if (ConnStatus.DISCONNECTED == connStatusDcs || ConnStatus.FAILED == connStatusDcs || ConnStatus.LOST == connStatusDcs)
                        {
                            r = 22;
                        }
                    }
                    if (r<0) r = 0;
                }
            }
            finally 
            {
                actionRunning--;
                if (0 == actionRunning)
                {
                    set_buttons();
                }
            }
            return ;
        }
		
        /// <summary>
        /// Logs the current dcs task step and updates the progress bar. Only while a task is active
        /// does it log and update lastLogTaskDcs.
        /// </summary>
        private void logTaskDcs()
        {
            if ( Dcs.Tasks.TASK_NO != dcs.task)
            {
                if (pb_status.Maximum != dcs.taskStepCount) pb_status.Maximum = dcs.taskStepCount;
                if (pb_status.Minimum != 0) pb_status.Minimum = 0;
                if (pb_status.Step != 1) pb_status.Step = 1;
                Double d=0;
                try
                {
                    // Percent done is 100 * Value / Maximum, for example Value 3 of 12 gives 25.
                    // The arithmetic is in double, so a zero Maximum yields NaN or Infinity, which
                    // the next check turns into 0.
                    d = (100.0 * pb_status.Value) / pb_status.Maximum;
                } catch {}
                if( Double.IsNaN(d) || Double.IsInfinity(d))
                {
                    d =0;
                }
                // The first line of a new task, or an error step, logs taskInfo in full. A BEGIN
                // step logs ". " plus taskInfo, and any other step only a dot. The second text
                // always carries "25% info"-style progress.
                if( Dcs.Tasks.TASK_NO == dcs.task || lastLogTaskDcs != dcs.task || Dcs.TaskStep.ERROR_FOUND == dcs.taskStep)
                {
                    logText( String.Format("{3}",dcs.task,dcs.taskStepNo,dcs.taskStep,dcs.taskInfo),String.Format("{4}% {3}",dcs.task,dcs.taskStepNo,dcs.taskStep,dcs.taskInfo,(int)d),-1);
                }
                else if( Dcs.TaskStep.BEGIN == dcs.taskStep)
                {
                    logText( String.Format("{3}",dcs.task,dcs.taskStepNo,dcs.taskStep,". "+dcs.taskInfo),String.Format("{4}% {3}",dcs.task,dcs.taskStepNo,dcs.taskStep,dcs.taskInfo,(int)d),-2);
                }
                else
                {
                    logText( ".",			String.Format("{4}% {3}",dcs.task,dcs.taskStepNo,dcs.taskStep,dcs.taskInfo,(int)d),-1);
                }
                // Remembering the task makes later steps of the same task log only dots.
                lastLogTaskDcs = dcs.task;
            }
        }
        /// <summary>
        /// Stops the dcs task and pumps messages for about 500 ms in five 100 ms steps. It resets
        /// the log marker, so the next task logs its first line in full, and stores reason for the
        /// wait loops in connectDcs and disconnectDcs.
        /// </summary>
        private Dcs.TaskStep taskStopDcs(string reason="")
        {
            Dcs.TaskStep r = dcs.taskStop();
            for (int i=0; i<5; i++)
            {
                Thread.Sleep(100); // was 500; but causes timeouts at empty queue
                Application.DoEvents();
            }
            lastLogTaskDcs = Dcs.Tasks.TASK_NO;
            taskStopReasonDcs = reason;
            logTaskDcs();
            set_buttons();
            return r;
        }
        /// <summary>
        /// Resets the progress bar and stops any task with reason "running". This is the value the
        /// connect and disconnect loops wait on until task handling replaces it.
        /// </summary>
        private Dcs.TaskStep taskBeginDcs()
        {
            pb_status.Value = 0;
            return taskStopDcs("running");
        }
        /// <summary>
        /// Builds the DCS identity only while the port is open and dcs.config exists. A valid
        /// connect with firmware type DISCONNECTED gives the base uuid with spaces removed, then
        /// uuid_dcs and uuid_fzg. Any other firmware type gives its name plus " v" and the version.
        /// The display formats match setConnectionStringFb, and the result tells whether the
        /// display text changed.
        /// </summary>
        private bool setConnectionStringDcs()
        {
            String cs_old = connection_str_dcs_display;
            connection_str_dcs = "";
            if ((serialPortDcs.IsOpen) && ( dcs != null) && (dcs.config != null) )
            {
                if (dcs.config.validConnect && Dcs.Config.DcsFirmwareType.DISCONNECTED == dcs.config.dcsFirmwareType)
                {
                    connection_str_dcs = dcs.config.uuid_base.Replace(" ", "") + " " + dcs.config.uuid_dcs + " " + dcs.config.uuid_fzg;
                }
                else if (Dcs.Config.DcsFirmwareType.DISCONNECTED != dcs.config.dcsFirmwareType)
                {
                    connection_str_dcs = dcs.config.dcsFirmwareType.ToString() + " v" + dcs.config.dcsFirmwareversion;
                }
            }
            if ("" != connection_str_dcs)
            {
                connection_str_dcs_display = String.Format("{0} {7}"
                , serialPortDcs.PortName
                , serialPortDcs.BaudRate
                , serialPortDcs.DataBits
                , serialPortDcs.Parity.ToString().Substring(0, 1)
                , (int)serialPortDcs.StopBits
                , serialPortDcs.Handshake.ToString().Substring(0,1).ToLower()
                , serialPortDcs.IsOpen ? "" : " " + tl8("closed", "vcom")
                , connection_str_dcs
                );
            }
            else
            {
                connection_str_dcs_display = String.Format("{0} {1} {2}{3}{4}{5}"
                , serialPortDcs.PortName
                , serialPortDcs.BaudRate
                , serialPortDcs.DataBits
                , serialPortDcs.Parity.ToString().Substring(0, 1)
                , (int)serialPortDcs.StopBits
                , serialPortDcs.Handshake.ToString().Substring(0, 1).ToLower()
                , serialPortDcs.IsOpen ? "" : " " + tl8("closed", "vcom")
                , connection_str_dcs
                );
            }
            return !cs_old.Equals(connection_str_dcs_display);
        }
        /// <summary>
        /// Same state flow as setFbStatus, for the DCS link. It differs in three ways: it never
        /// closes serialPortDcs, it sets no label text, and it also logs DISCONNECTING. The timer
        /// is restarted only for CONNECTING (with true) and for CONNECTED and DISCONNECTING (with
        /// false).
        /// </summary>
        private void setDcsStatus(FormFb.ConnStatus nextStatus)
        {
            ton_connection_dcs.Stop();
            setConnectionStringDcs();
            // STAY keeps connStatusDcs and only redraws the icon, log line and buttons for it.
            if (ConnStatus.STAY != nextStatus)
            {
                connStatusDcs = nextStatus;
            }

            switch (connStatusDcs)
            {
                case ConnStatus.DISCONNECTED:
                    lbl_connect_dcs_icon.BackColor = Color.Red;
                    lbl_connect_dcs_icon.Image = Properties.Resources.connected_icon__24;
                    consoleWrite("DCS: Verbindung wurde geschlossen.",null,Color.Black, true, false);
                    break;
                case ConnStatus.CONNECTED:
                    lbl_connect_dcs_icon.BackColor = Color.Green;
                    lbl_connect_dcs_icon.Image = Properties.Resources.disconnected_icon_24;
                    consoleWrite("DCS: Verbunden mit: {0}",new Object[]{ connection_str_dcs_display},Color.Green, true, false);
                    break;
                case ConnStatus.CONNECTING:
                    lbl_connect_dcs_icon.BackColor = Color.Yellow;
                    lbl_connect_dcs_icon.Image = Properties.Resources.disconnected_icon_24;
                    consoleWrite("DCS: Verbinde mit: {0}",new Object[]{ connection_str_dcs_display},Color.Black, true, false);
                    break;
                case ConnStatus.FAILED:
                    lbl_connect_dcs_icon.BackColor = Color.Red;
                    lbl_connect_dcs_icon.Image = Properties.Resources.connected_icon__24;
                    consoleWrite("DCS: Verbindung zu {0} fehlgeschlagen.",new Object[]{ connection_str_dcs_display},Color.Red, true, false);
                    break;
                case ConnStatus.LOST:
                    lbl_connect_dcs_icon.BackColor = Color.Red;
                    lbl_connect_dcs_icon.Image = Properties.Resources.connected_icon__24;
                    consoleWrite("DCS: Verbindung zu {0} verloren.",new Object[]{ connection_str_dcs_display},Color.Red, true, false);
                    break;
                case ConnStatus.DISCONNECTING:
                    lbl_connect_dcs_icon.BackColor = Color.Yellow;
                    lbl_connect_dcs_icon.Image = Properties.Resources.connected_icon__24;
                    consoleWrite("DCS: Verbindung wird geschlossen.",null,Color.Black, true, false);
                    break;
                default:
                    break;
            }
            set_buttons();
            if (ConnStatus.CONNECTING == connStatusDcs)
            {
                ton_connection_dcs_start(true);
            }
            if (ConnStatus.CONNECTED == connStatusDcs)
            {
                ton_connection_dcs_start(false);
            }
            if (ConnStatus.DISCONNECTING == connStatusDcs)
            {
                ton_connection_dcs_start(false);
            }
        }
    }
}
