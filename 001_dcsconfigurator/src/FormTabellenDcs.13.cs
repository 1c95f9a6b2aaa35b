using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using EnCryptDecrypt;
using fb_configurator;
using utility;

namespace dcs_configurator
{
    /// <summary>
    /// FormTabellenDcs members that the other parts call or the designer wires and no file wrote.
    /// </summary>
    public partial class FormTabellenDcs
    {
        string programName = "dcs_configurator";

        delegate void LogTextCallback(string text, string message, int progress);
        delegate void FormClosingCallback(object sender, FormClosingEventArgs e);

        /// <summary>
        /// Asks for user and password; returns the user's level, 1 for a project without users and
        /// lvl when cancelled. A wrong name or password asks again.
        /// </summary>
        private int login(int lvl)
        {
            if (dSet.benutzer.Rows.Count == 0)
                return 1;
            FormLoginDlg d = new FormLoginDlg(userName, dSet.benutzer);
            if (d.ShowDialog() != DialogResult.OK)
                return lvl;
            userName = d.bname;
            DataRow[] rows = dSet.benutzer.Select("BNAME = '" + (userName ?? "").Replace("'", "''") + "'", "BCODE");
            if (rows.Length == 0 || rows[0]["BPW"].ToString() != Crypt.Encrypt(d.bpw ?? ""))
            {
                dravivio.CLang.tl8dialog("Benutzername oder Passwort falsch. | Anmelden", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return login(lvl);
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
            Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "language", language);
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
                if ("" != errorProviderDcs.GetError(c)) ok = false;
            }
            parent.ResumeLayout(false);
            return ok;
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

        private void menu_edit_users_Click(object sender, EventArgs e)
        {
            new FormBenutzer(dSet, consoleWrite).ShowDialog();
            pars.changed = true;
        }

        private void menu_rights_Click(object sender, EventArgs e)
        {
            new FormRights(dSet, consoleWrite, (byte)userLvl).ShowDialog();
        }

        private void menu_info_Click(object sender, EventArgs e)
        {
            dravivio.CLang.tl8dialog("{0} | Info", "msg_dlg", new object[] { programName }, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Shows whether the production extensions (registry value "extended") are enabled.</summary>
        private void menu_extension_Click(object sender, EventArgs e)
        {
            bool extended = "22" == (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "extended", "0");
            dravivio.CLang.tl8dialog(extended ? "Produktionserweiterungen sind freigeschaltet. | Erweiterungen" : "Keine Erweiterungen freigeschaltet. | Erweiterungen", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tabControl_form_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_tabs();
        }

        private void txt_log_main_TextChanged(object sender, EventArgs e)
        {
            if (check_project_with_log.Checked) shortenLog();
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
        private void text_project_uuid10_TextChanged(object sender, EventArgs e) { project_Validated(sender, e); project_changed(sender, e); }
        private void text_project_uuid3_TextChanged(object sender, EventArgs e) { project_Validated(sender, e); project_changed(sender, e); }
        private void check_project_autosave_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void check_project_with_log_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void cb_project_language_SelectedIndexChanged(object sender, EventArgs e) { project_changed(sender, e); }

        private void text_project_loglines_TextChanged(object sender, EventArgs e)
        {
            int n;
            errorProviderDcs.SetError(text_project_loglines, int.TryParse(text_project_loglines.Text, out n) && n >= 100 ? "" : tl8err("Zahl ab 100"));
            project_changed(sender, e);
        }

        /// <summary>The base UUID is 20 hex digits, the project UUID 3 characters.</summary>
        private void project_Validated(object sender, EventArgs e)
        {
            string u10 = text_project_uuid10.Text;
            bool hex = u10.Length == 20;
            foreach (char c in u10) hex &= Uri.IsHexDigit(c);
            errorProviderDcs.SetError(text_project_uuid10, hex ? "" : tl8err("Exakt 20 Hex-Zeichen aus a-f, 0-9"));
            errorProviderDcs.SetError(text_project_uuid3, 3 == text_project_uuid3.Text.Length ? "" : tl8err("Exakt 3 Zeichen"));
        }

        /// <summary>Makes a new random base UUID of 10 bytes.</summary>
        private void btn_project_make_uuid10_Click(object sender, EventArgs e)
        {
            byte[] b = new byte[10];
            new Random().NextBytes(b);
            text_project_uuid10.Text = Utils.hexString(b, 0, 10).ToLower();
        }

        private void btn_dcs_export_Click(object sender, EventArgs e)
        {
            string lastFile = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDcsListExportFile", "");
            try
            {
                SaveFileDialog sFD = new SaveFileDialog();
                sFD.Filter = tl8("DCS export | *.dcs8exp", "file_filter");
                if ("" == lastFile) sFD.FileName = "DCS-Export.dcs8exp";
                else { sFD.InitialDirectory = Path.GetDirectoryName(lastFile); sFD.FileName = Path.GetFileName(lastFile); }
                if (sFD.ShowDialog() == DialogResult.OK)
                {
                    lastFile = sFD.FileName;
                    Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDcsListExportFile", lastFile);
                    File.WriteAllLines(lastFile, rtf_dcs_list.Lines);
                    consoleWrite("DCS-Liste wurde nach '{0}' gespeichert.", new string[] { lastFile }, Color.Black);
                }
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3612" }, Color.Red, true);
            }
        }

        /// <summary>Adds the lines of an export file that are not in the list yet.</summary>
        private void btn_dcs_import_Click(object sender, EventArgs e)
        {
            string lastFile = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDcsListExportFile", "");
            try
            {
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Filter = tl8("DCS export | *.dcs8exp", "file_filter");
                if ("" != lastFile) { oFD.InitialDirectory = Path.GetDirectoryName(lastFile); oFD.FileName = Path.GetFileName(lastFile); }
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    lastFile = oFD.FileName;
                    Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDcsListExportFile", lastFile);
                    List<string> lines = new List<string>(rtf_dcs_list.Lines);
                    foreach (string line in File.ReadAllLines(lastFile))
                        if ("" != line.Trim() && !lines.Contains(line.Trim())) lines.Add(line.Trim());
                    rtf_dcs_list.Lines = sortEmptyLast(lines.ToArray());
                    dcs_Validated(sender, e);
                    pars.changed = true;
                    consoleWrite("DCS-Liste wurde aus '{0}' geladen.", new string[] { lastFile }, Color.Black);
                }
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3613" }, Color.Red, true);
            }
        }

        private void btn_dcs_print_Click(object sender, EventArgs e)
        {
            PrintDocument pd = new PrintDocument();
            try
            {
                pd.PrintPage += new PrintPageEventHandler(printDocumentDcs_PrintPage);
                PrintPreviewDialog printPreview = new PrintPreviewDialog();
                printPreview.Document = pd;
                printDocumentDcsNextLine = 0;
                printPreview.ShowDialog();
            }
            catch (Exception ex)
            {
                dravivio.CLang.tl8dialog("{0}|Exception", "msg_dlg", new object[] { ex.Message }, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Deletes the lines the selection touches.</summary>
        private void btn_dcs_delete_rows_Click(object sender, EventArgs e)
        {
            int first = rtf_dcs_list.GetLineFromCharIndex(rtf_dcs_list.SelectionStart);
            int last = rtf_dcs_list.GetLineFromCharIndex(rtf_dcs_list.SelectionStart + Math.Max(0, rtf_dcs_list.SelectionLength - 1));
            List<string> lines = new List<string>(rtf_dcs_list.Lines);
            if (first >= lines.Count) return;
            lines.RemoveRange(first, Math.Min(last, lines.Count - 1) - first + 1);
            rtf_dcs_list.Lines = lines.ToArray();
            pars.changed = true;
        }

        /// <summary>Checks the DCS list: doubled entries and entries longer than MAX_DCS_UUID_LENGTH.</summary>
        private void dcs_Validated(object sender, EventArgs e)
        {
            string error = "", tmp = "";
            string[] lines = rtf_dcs_list.Lines;
            List<string> doubled = new List<string>();
            for (int i = 0; i < lines.Length - 1; i++)
                if ("" != lines[i].Trim() && -1 != Array.IndexOf(lines, lines[i], i + 1) && !doubled.Contains(lines[i]))
                    doubled.Add(lines[i]);
            foreach (string s in doubled) tmp += Environment.NewLine + "   >>> " + s;
            if ("" != tmp) error += tl8err("Eintrag doppelt in der Liste:") + tmp + Environment.NewLine;
            tmp = "";
            foreach (string s in lines) if (s.Length > MAX_DCS_UUID_LENGTH) tmp += Environment.NewLine + "   >>> " + s;
            if ("" != tmp) error += tl8err("Eintrag zu lang:") + tmp + Environment.NewLine;
            rtf_dcs_list_errmsg = error;
            errorProviderDcs.SetError(rtf_dcs_list, error);
        }

        private void rtf_dcs_list_SelectionChanged(object sender, EventArgs e)
        {
            lineselect_list(rtf_dcs_list);
        }

        private void rtf_dcs_list_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode) btn_dcs_delete_rows_Click(sender, e);
        }

        private void rtf_dcs_list_TextChanged(object sender, EventArgs e)
        {
            dcs_Validated(sender, e);
            pars.changed = true;
        }
    }
}
