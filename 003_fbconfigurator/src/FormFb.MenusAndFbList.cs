/*
 * Holds the form's connection, project and printing state, and handles login, language, menus, the
 * FB connect/disconnect toggle, the project fields and editing of the FB list. Most work is handed
 * to FormTools helpers, so these handlers mainly pass in this form's controls, error provider and
 * registry key. Connecting and disconnecting share the actionRunning counter, so buttons refresh
 * only when the outermost action starts or ends. Every project field handler and every FB list
 * edit sets pars.changed. List edits also recheck the list for duplicate entries.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;


namespace fb_configurator
{
    /// <summary>
    /// FormFb: form fields, login, language, connecting and disconnecting the FB, the menus, the project fields' handlers and the FB list's export and editing.
    /// </summary>
    public partial class FormFb
    {
        Dcs dcs = new Dcs();
        S_paramsFb pars = new S_paramsFb(true);
        string xmlfile = "";
        SRecDec srecDec = new SRecDec();
        string taskStopReasonDcs = "";
        string connection_str_fb = "", connection_str_fb_display = "";
        string connection_str_dcs = "", connection_str_dcs_display = "";
        string ton_connection_fb_string = "", ton_connection_dcs_string = "";
        DateTime ton_connection_fb_datim = DateTime.MaxValue, ton_connection_dcs_datim = DateTime.MaxValue;
        string lastFbFirmwarePath = "";
        Font printFontFbList = new Font("Courier New", 10);
        Font printFontDcs = new Font("Courier New", 10);
        // 20 hex digits, blank, name of 3, blank, vehicle number up to 3 digits
        int MAX_DCS_UUID_LENGTH = 28;

        private int login()
        {
            return FormTools.login(dSet.benutzer, ref userName, -1);
        }

        void setLanguage(string language)
        {
            FormTools.setLanguage(this, language, menu_de_de, menu_en_gb, "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator");
        }

        private void menu_language_click(object sender, EventArgs e)
        {
            // The clicked item's own caption is passed as the language, so one handler serves
            // every language menu item.
            setLanguage((sender as ToolStripMenuItem).Text);
        }

        private bool ValidateControls(Control parent)
        {
            return FormTools.ValidateControls(parent, errorProviderFb);
        }

        private void RemoveProvidedErrors(Control c)
        {
            errorProviderFb.SetError(c, "");
        }

        private void redFound(Control found, Control preset)
        {
            FormTools.redFound(found, preset);
        }

        private void differentFound(Control found, Control preset)
        {
            // A difference is marked exactly like a red finding, because this only forwards to
            // redFound.
            redFound(found, preset);
        }

        private bool hasElapsed(DateTime since, int ms)
        {
            // The comparison is strict and uses local time. With since at 10:00:00.000 and ms 500,
            // it is false at exactly 10:00:00.500 and true just after.
            return DateTime.Now > since.AddMilliseconds(ms);
        }

        /// <summary>Exceptions after which the protocol sequence is aborted (timeouts, closed port).</summary>
        static bool IsUglyException(Exception ex)
        {
            // Timeouts, closed ports, failing I/O and denied access all count here.
            return ex is TimeoutException || ex is InvalidOperationException || ex is IOException || ex is UnauthorizedAccessException;
        }

        /// <summary>Opens the FB port and reads the FB's configuration; the connection timer reports the result.</summary>
        private void connectFb(int delayMs = 0)
        {
            // Returns before the counter is touched, so an existing connection is left as it is.
            if (connectedFb()) return;
            try
            {
                // Nested actions only raise the counter, and only the first one refreshes the
                // buttons. The finally block lowers the counter again on the early return and on
                // exceptions.
                actionRunning++;
                if (1 == actionRunning) { set_buttons(); }
                // Blocks the calling thread for delayMs. The default of 0 adds no wait.
                System.Threading.Thread.Sleep(delayMs);
                // The port uses 115200 baud, 8 data bits, no parity, one stop bit and RTS
                // handshaking. If it cannot be opened, the status becomes FAILED and nothing is
                // sent.
                if (!vcom_open(cb_vcom_port.Text, 115200, 8, Parity.None, StopBits.One, Handshake.RequestToSend))
                {
                    setFbStatus(ConnStatus.FAILED);
                    return;
                }
                setFbStatus(ConnStatus.CONNECTING);
                // The connection timer starts before the request is sent.
                ton_connection_fb_start(true);
                // A failing request is only logged. The status stays CONNECTING and config_display
                // still runs.
                try { m_valvimexFbConfig.txGet(); }
                catch (Exception ex) { sConsoleWriteEx(ex, "Cid=0x0381"); }
                // Shows whatever dcs.config holds at this moment.
                config_display(dcs.config);
            }
            finally
            {
                actionRunning--;
                if (0 == actionRunning) { set_buttons(); }
            }
        }

        /// <summary>Closes the FB link and its port (forFlash: the external loader takes the port over next).</summary>
        private void disconnectFb(bool forFlash)
        {
            // Skips only when the status is DISCONNECTED and the port is closed. An open port with
            // a DISCONNECTED status is still closed.
            if (ConnStatus.DISCONNECTED == connStatusFb && !serialPortFb.IsOpen) return;
            setFbStatus(ConnStatus.DISCONNECTING);
            if (null != m_valvimexFbConfig)
            {
                // Clears the done flags on both the configuration and its EEPROM part, so neither
                // counts as fetched after the link goes down.
                m_valvimexFbConfig.doneGet = false;
                m_valvimexFbConfig.eepromConfig.doneGet = false;
            }
            connection_str_fb = "";
            vcom_close();
            setFbStatus(ConnStatus.DISCONNECTED);
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            // One button toggles the connection according to the current link state.
            if (connectedFb()) disconnectFb(false);
            else connectFb();
        }

        private void menu_login_Click(object sender, EventArgs e)
        {
            int lvl = login();
            // A negative level leaves userLvl unchanged, but the buttons are refreshed either way.
            if (lvl >= 0) userLvl = lvl;
            set_buttons();
        }

        private void menu_change_password_Click(object sender, EventArgs e)
        {
            new FormChangePW(userName, dSet).ShowDialog();
        }

        private void menu_edit_users_Click(object sender, EventArgs e)
        {
            // The shared static level is set every time before the dialog opens, because it is not
            // passed to this constructor.
            rentaLin.FormTabellen.userLvl = userLvl;
            new FormBenutzer(dSet, consoleWrite).ShowDialog();
        }

        private void menu_rights_Click(object sender, EventArgs e)
        {
            rentaLin.FormTabellen.userLvl = userLvl;
            new FormRights(dSet, consoleWrite, (byte)userLvl).ShowDialog();
        }

        private void menu_info_Click(object sender, EventArgs e)
        {
            new altadex.FormAbout(programName, Icon).ShowDialog();
        }

        /// <summary>Opens the extended check when the registry value "extended_check" enables it.</summary>
        private void menu_extension_Click(object sender, EventArgs e)
        {
            // If the extension is not enabled, only an information box is shown.
            if (extended_checkAllowed)
                btn_extended_check_open_Click(sender, e);
            else
                dravivio.CLang.tl8dialog("Keine Erweiterungen freigeschaltet. | Erweiterungen", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tabControl_form_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_tabs();
        }

        private void txt_log_main_TextChanged(object sender, EventArgs e)
        {
            // The log is shortened on each text change, and only while the project's log option is
            // checked.
            if (!check_project_with_log.Checked) return;
            shortenLog();
        }

        private void check_Enter(object sender, EventArgs e)
        {
            FormTools.check_Enter(sender);
        }

        private void check_Leave(object sender, EventArgs e)
        {
            FormTools.check_Leave(sender);
        }

        private void panel_Click(object sender, EventArgs e)
        {
            FormTools.panel_Click(sender);
        }

        private void project_changed(object sender, EventArgs e)
        {
            pars.changed = true;
        }

        private void text_project_name_TextChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void text_project_valvimex_order_number_TextChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void text_project_complex_name_TextChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void text_project_site_and_building_TextChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void text_project_model_number_vehiclecontrol_TextChanged(object sender, EventArgs e) { project_changed(sender, e); }
        /// <summary>
        /// The UUID text is copied into the preset label on each keystroke, before the project is
        /// marked changed.
        /// </summary>
        private void text_project_uuid10_TextChanged(object sender, EventArgs e) { lbl_configuration_fbId_base_uuid_preset.Text = text_project_uuid10.Text; project_changed(sender, e); }
        private void check_project_autosave_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void check_project_with_log_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }

        private void text_project_loglines_TextChanged(object sender, EventArgs e)
        {
            int n;
            // "0", "-3" or "abc" sets the error and "5" clears it. The project is marked changed
            // even when the value is invalid.
            errorProviderFb.SetError(text_project_loglines, int.TryParse(text_project_loglines.Text, out n) && n > 0 ? "" : tl8err("Bitte geben Sie eine Zahl größer 0 ein."));
            project_changed(sender, e);
        }

        private void cb_project_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            project_changed(sender, e);
        }

        /// <summary>The FB project fields have no format rule of their own (the FB number is checked in fb_number_Validated).</summary>
        private void project_Validated(object sender, EventArgs e)
        {
        }

        private void btn_fbList_export_Click(object sender, EventArgs e)
        {
            try
            {
                // The last export file is kept under the registry value "lastFbListExportFile". A
                // null filename means nothing was written, so no message is logged.
                string filename = FormTools.exportLines("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "lastFbListExportFile", tl8("DCS devices | *.dcs8dev", "file_filter"), "Devices-Export.dcs8dev", rtbListFb.getEntries());
                if (null != filename)
                    consoleWrite("FB-Liste wurde nach '{0}' gespeichert.", new String[] { filename }, Color.Black, true, false);
            }
            catch (Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x3612");
            }
        }

        private void btn_fbList_delete_rows_Click(object sender, EventArgs e)
        {
            // Anything but Yes leaves the list and the changed flag untouched.
            if (DialogResult.Yes != dravivio.CLang.tl8dialog("Ausgewählte Einträge der FB-Liste löschen? | Löschen", "msg_dlg", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            rtbListFb.delEntry();
            pars.changed = true;
        }

        private void fbList_Validated(object sender, EventArgs e)
        {
            // doubledEntries returns "" when every entry is unique. Otherwise its text is appended
            // to the error message.
            string x = FormTools.doubledEntries(rtbListFb.getEntries());
            errorProviderFb.SetError(rtb_fbList, "" == x ? "" : tl8err("Eintrag doppelt in der Liste:") + x + Environment.NewLine);
        }

        private void rtb_fbList_SelectionChanged(object sender, EventArgs e)
        {
            // selectEntry runs only while the counter is zero.
            if (0 == rtbListFb.suppressSelectionChanged) rtbListFb.selectEntry();
        }

        private void rtb_fbList_KeyUp(object sender, KeyEventArgs e)
        {
            // Unlike the delete button, the Delete key removes entries without asking first.
            if (Keys.Delete == e.KeyCode)
            {
                rtbListFb.delEntry();
                pars.changed = true;
                e.Handled = true;
            }
        }

        private void rtb_fbList_TextChanged(object sender, EventArgs e)
        {
            // Duplicates are rechecked on every change, so the error shows while the user is still
            // typing.
            fbList_Validated(sender, e);
            pars.changed = true;
        }
    }
}
