using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

using EnCryptDecrypt;

namespace fb_configurator
{
    /// <summary>
    /// FormFb members that the other parts call or the designer wires and no file wrote.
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

        /// <summary>
        /// Asks for user and password; returns the user's level, 1 for a project without users,
        /// -1 when cancelled. A wrong name or password asks again.
        /// </summary>
        private int login()
        {
            if (dSet.benutzer.Rows.Count == 0)
                return 1;
            FormLoginDlg d = new FormLoginDlg(userName, dSet.benutzer);
            if (d.ShowDialog() != DialogResult.OK)
                return -1;
            userName = d.bname;
            DataRow[] rows = dSet.benutzer.Select("BNAME = '" + (userName ?? "").Replace("'", "''") + "'", "BCODE");
            if (rows.Length == 0 || rows[0]["BPW"].ToString() != Crypt.Encrypt(d.bpw ?? ""))
            {
                dravivio.CLang.tl8dialog("Benutzername oder Passwort falsch. | Anmelden", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return login();
            }
            return dravivio.DRAVIVIO.parse2int(rows[0]["BLEVEL"].ToString());
        }

        /// <summary>Switches the UI language, ticks its menu entry and keeps it in the registry.</summary>
        void setLanguage(string language)
        {
            if ("de-DE" != language) language = "en-GB";
            dravivio.CLang.setLang(language, this, this.Name + "_");
            menu_de_de.Checked = "de-DE" == language;
            menu_en_gb.Checked = "en-GB" == language;
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "language", language);
        }

        private void menu_language_click(object sender, EventArgs e)
        {
            setLanguage((sender as ToolStripMenuItem).Text);
        }

        /// <summary>Validates every child control; true when no control shows an error.</summary>
        private bool ValidateControls(Control parent)
        {
            bool ok = true;
            // a copy: asking the error provider may add its icon windows to the parent (Mono), they are skipped
            parent.SuspendLayout();
            foreach (Control c in new System.Collections.ArrayList(parent.Controls))
            {
                if (c.GetType().DeclaringType == typeof(ErrorProvider)) continue;
                ok &= ValidateControls(c);
                if ("" != errorProviderFb.GetError(c)) ok = false;
            }
            parent.ResumeLayout(false);
            return ok;
        }

        private void RemoveProvidedErrors(Control c)
        {
            errorProviderFb.SetError(c, "");
        }

        /// <summary>A found value is shown red when it differs from its preset (line by line for lists).</summary>
        private void redFound(Control found, Control preset)
        {
            RichTextBox rf = found as RichTextBox, rp = preset as RichTextBox;
            if (null != rf && null != rp)
            {
                string[] p = rp.Lines;
                int start = rf.SelectionStart, length = rf.SelectionLength;
                for (int i = 0; i < rf.Lines.Length; i++)
                {
                    rf.Select(rf.GetFirstCharIndexFromLine(i), rf.Lines[i].Length);
                    rf.SelectionColor = (i < p.Length && p[i] == rf.Lines[i]) ? Color.Black : Color.Red;
                }
                rf.Select(start, length);
                return;
            }
            found.ForeColor = found.Text != preset.Text ? Color.Red : Color.Black;
        }

        private void differentFound(Control found, Control preset)
        {
            redFound(found, preset);
        }

        private bool hasElapsed(DateTime since, int ms)
        {
            return DateTime.Now > since.AddMilliseconds(ms);
        }

        /// <summary>Exceptions after which the protocol sequence is aborted (timeouts, closed port).</summary>
        static bool IsUglyException(Exception ex)
        {
            return ex is TimeoutException || ex is InvalidOperationException || ex is IOException || ex is UnauthorizedAccessException;
        }

        /// <summary>Opens the FB port and reads the FB's configuration; the connection timer reports the result.</summary>
        private void connectFb(int delayMs = 0)
        {
            if (connectedFb()) return;
            try
            {
                actionRunning++;
                if (1 == actionRunning) { set_buttons(); }
                System.Threading.Thread.Sleep(delayMs);
                if (!vcom_open(cb_vcom_port.Text, 115200, 8, Parity.None, StopBits.One, Handshake.RequestToSend))
                {
                    setFbStatus(ConnStatus.FAILED);
                    return;
                }
                setFbStatus(ConnStatus.CONNECTING);
                ton_connection_fb_start(true);
                try { m_valvimexFbConfig.txGet(); }
                catch (Exception ex) { sConsoleWriteEx(ex, "Cid=0x0381"); }
                config_display(dcs.config);
            }
            finally
            {
                actionRunning--;
                if (0 == actionRunning) { set_buttons(); }
            }
        }

        /// <summary>Closes the FB link; keepPort leaves the port to another program (the loader).</summary>
        private void disconnectFb(bool keepPort)
        {
            if (ConnStatus.DISCONNECTED == connStatusFb && !serialPortFb.IsOpen) return;
            setFbStatus(ConnStatus.DISCONNECTING);
            if (null != m_valvimexFbConfig)
            {
                m_valvimexFbConfig.doneGet = false;
                m_valvimexFbConfig.eepromConfig.doneGet = false;
            }
            connection_str_fb = "";
            vcom_close();
            setFbStatus(ConnStatus.DISCONNECTED);
        }

        private void btn_connect_Click(object sender, EventArgs e)
        {
            if (connectedFb()) disconnectFb(false);
            else connectFb();
        }

        private void menu_login_Click(object sender, EventArgs e)
        {
            int lvl = login();
            if (lvl >= 0) userLvl = lvl;
            set_buttons();
        }

        private void menu_change_password_Click(object sender, EventArgs e)
        {
            new FormChangePW(userName, dSet).ShowDialog();
        }

        private void menu_edit_users_Click(object sender, EventArgs e)
        {
            new FormBenutzer(dSet, (s, v, c, n) => consoleWrite(s, v, c, n)).ShowDialog();
        }

        private void menu_rights_Click(object sender, EventArgs e)
        {
            new FormRights(dSet, (s, v, c, n) => consoleWrite(s, v, c, n), 1).ShowDialog();
        }

        private void menu_info_Click(object sender, EventArgs e)
        {
            dravivio.CLang.tl8dialog("{0} Version {1} | Info", "msg_dlg", new object[] { programName, Application.ProductVersion }, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void menu_extension_Click(object sender, EventArgs e)
        {
            btn_extended_check_open_Click(sender, e);
        }

        private void tabControl_form_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_tabs();
        }

        private void txt_log_main_TextChanged(object sender, EventArgs e)
        {
            if (!check_project_with_log.Checked) return;
            shortenLog();
        }

        private void check_Enter(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = Color.LightYellow;
        }

        private void check_Leave(object sender, EventArgs e)
        {
            ((Control)sender).BackColor = SystemColors.Control;
        }

        private void panel_Click(object sender, EventArgs e)
        {
            foreach (Control c in ((Control)sender).Controls)
                if (c is CheckBox) { ((CheckBox)c).Checked = !((CheckBox)c).Checked; return; }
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
        private void text_project_uuid10_TextChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void check_project_autosave_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void check_project_with_log_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }

        private void text_project_loglines_TextChanged(object sender, EventArgs e)
        {
            int n;
            errorProviderFb.SetError(text_project_loglines, int.TryParse(text_project_loglines.Text, out n) && n >= 100 ? "" : tl8err("Zahl ab 100"));
            project_changed(sender, e);
        }

        private void cb_project_language_SelectedIndexChanged(object sender, EventArgs e)
        {
            project_changed(sender, e);
        }

        /// <summary>The base UUID is the text "VALVIMEXRemote " style prefix of at most 15 characters.</summary>
        private void project_Validated(object sender, EventArgs e)
        {
            errorProviderFb.SetError(text_project_uuid10, text_project_uuid10.Text.Length > 15 ? tl8err("Höchstens 15 Zeichen") : "");
        }

        private void btn_fbList_export_Click(object sender, EventArgs e)
        {
            string filename = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "lastFbListExportFile", "");
            try
            {
                SaveFileDialog sFD = new SaveFileDialog();
                sFD.Filter = tl8("FB export | *.fb8exp", "file_filter");
                if ("" == filename) sFD.FileName = "FB-Export.fb8exp";
                else { sFD.InitialDirectory = Path.GetDirectoryName(filename); sFD.FileName = Path.GetFileName(filename); }
                if (DialogResult.OK == sFD.ShowDialog())
                {
                    filename = sFD.FileName;
                    Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "lastFbListExportFile", filename);
                    File.WriteAllLines(filename, rtbListFb.getEntries());
                    consoleWrite("FB-Liste wurde nach '{0}' gespeichert.", new String[] { filename }, Color.Black, true, false);
                }
            }
            catch (Exception ex)
            {
                sConsoleWriteEx(ex, "Cid=0x3612");
            }
        }

        private void btn_fbList_delete_rows_Click(object sender, EventArgs e)
        {
            if (DialogResult.Yes != dravivio.CLang.tl8dialog("Alle Einträge der FB-Liste löschen? | Löschen", "msg_dlg", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            rtbListFb.setEntries(new string[0]);
            pars.changed = true;
        }

        private void fbList_Validated(object sender, EventArgs e)
        {
            string x = "";
            string[] lines = rtbListFb.getEntries();
            for (int i = 0; i < lines.Length - 1; i++)
                if ("" != lines[i] && -1 != Array.IndexOf<string>(lines, lines[i], i + 1) && !x.Contains(">>> " + lines[i] + Environment.NewLine))
                    x += "   >>> " + lines[i] + Environment.NewLine;
            errorProviderFb.SetError(rtb_fbList, "" == x ? "" : tl8err("Eintrag doppelt in der Liste:") + Environment.NewLine + x);
        }

        private void rtb_fbList_SelectionChanged(object sender, EventArgs e)
        {
            if (0 == rtbListFb.suppressSelectionChanged) rtbListFb.selectEntry();
        }

        private void rtb_fbList_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                rtbListFb.delEntry();
                pars.changed = true;
                e.Handled = true;
            }
        }

        private void rtb_fbList_TextChanged(object sender, EventArgs e)
        {
            fbList_Validated(sender, e);
            pars.changed = true;
        }
    }
}
