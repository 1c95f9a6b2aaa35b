/*
 * Backs the DCS configurator form with thin wrappers that hand login, language, validation and
 * check-box focus handling to FormTools, plus the menu handlers that open the user, rights and
 * about dialogs. Every edit to a project field or to the DCS list sets pars.changed, so the
 * project counts as modified. The DCS list lives in the rich text box rtf_dcs_list, one entry per
 * line. Export, import, deleting rows and each text change rewrite or re-check those lines.
 * dcs_Validated turns doubled and too-long entries into the error provider's message and keeps a
 * copy in rtf_dcs_list_errmsg. Export and import share one registry value for the last file, so
 * both dialogs open where the previous one left off.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

using fb_configurator;
using utility;

namespace dcs_configurator
{
    /// <summary>
    /// FormTabellenDcs: program name, login, language, the users/rights/info/extension menus, the project fields' handlers and the DCS list's export, import, print and editing.
    /// </summary>
    public partial class FormTabellenDcs
    {
        /// <summary>
        /// The name handed to the about dialog.
        /// </summary>
        string programName = "dcs_configurator";

        delegate void LogTextCallback(string text, string message, int progress);
        delegate void FormClosingCallback(object sender, FormClosingEventArgs e);

        private int login(int lvl)
        {
            // userName is passed by reference, so FormTools can replace it with the name of the
            // user who logged in; the level it returns is passed through unchanged.
            return FormTools.login(dSet.benutzer, ref userName, lvl);
        }

        void setLanguage(string language)
        {
            // The two language menu items and the registry key go along, so FormTools can mark the
            // active item and store the choice for the next start.
            FormTools.setLanguage(this, language, menu_de_de, menu_en_gb, "HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator");
        }

        private void menu_language_click(object sender, EventArgs e)
        {
            // The clicked item's own text serves as the language name, so the menu texts must
            // match what setLanguage accepts.
            setLanguage((sender as ToolStripMenuItem).Text);
        }

        private bool ValidateControls(Control parent)
        {
            return FormTools.ValidateControls(parent, errorProviderDcs);
        }

        private void redFound(Control found, Control preset)
        {
            FormTools.redFound(found, preset);
        }

        private void menu_edit_users_Click(object sender, EventArgs e)
        {
            // The dialogs read the user level from a static field, so it is copied there before
            // each one opens.
            rentaLin.FormTabellen.userLvl = userLvl;
            // The dialog's logging callback has five arguments; the fifth is dropped and the first
            // four go to consoleWrite.
            new rentaLin.FormBenutzer(dSet, (s, v, c, n, w) => consoleWrite(s, v, c, n)).ShowDialog();
            // The project is marked changed whenever the user dialog closes, even if nothing was
            // edited; the rights dialog below does not do this.
            pars.changed = true;
        }

        private void menu_rights_Click(object sender, EventArgs e)
        {
            rentaLin.FormTabellen.userLvl = userLvl;
            new rentaLin.FormRights(dSet, (s, v, c, n, w) => consoleWrite(s, v, c, n), (byte)userLvl).ShowDialog();
        }

        private void menu_info_Click(object sender, EventArgs e)
        {
            new altadex.FormAbout(programName, Icon).ShowDialog();
        }

        /// <summary>Shows whether the production extensions (registry value "extended") are enabled.</summary>
        private void menu_extension_Click(object sender, EventArgs e)
        {
            // A missing value falls back to "0", which does not match, so the extensions count as
            // disabled unless the registry holds exactly the compared string.
            bool extended = "22" == (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "extended", "0");
            dravivio.CLang.tl8dialog(extended ? "Produktionserweiterungen sind freigeschaltet. | Erweiterungen" : "Keine Erweiterungen freigeschaltet. | Erweiterungen", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void tabControl_form_SelectedIndexChanged(object sender, EventArgs e)
        {
            set_tabs();
        }

        private void txt_log_main_TextChanged(object sender, EventArgs e)
        {
            // The log is shortened only while the project's log option is checked.
            if (check_project_with_log.Checked) shortenLog();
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
        /// Both UUID fields are re-checked on every keystroke, so the error mark follows the
        /// typing.
        /// </summary>
        private void text_project_uuid10_TextChanged(object sender, EventArgs e) { project_Validated(sender, e); project_changed(sender, e); }
        private void text_project_uuid3_TextChanged(object sender, EventArgs e) { project_Validated(sender, e); project_changed(sender, e); }
        private void check_project_autosave_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void check_project_with_log_CheckedChanged(object sender, EventArgs e) { project_changed(sender, e); }
        private void cb_project_language_SelectedIndexChanged(object sender, EventArgs e) { project_changed(sender, e); }

        private void text_project_loglines_TextChanged(object sender, EventArgs e)
        {
            int n;
            // Zero, negative and non-numeric texts get the error; a valid number clears it by
            // setting an empty message.
            errorProviderDcs.SetError(text_project_loglines, int.TryParse(text_project_loglines.Text, out n) && n > 0 ? "" : tl8err("Bitte geben Sie eine Zahl größer 0 ein."));
            project_changed(sender, e);
        }

        /// <summary>The base UUID is 20 hex digits, the project UUID 3 characters.</summary>
        private void project_Validated(object sender, EventArgs e)
        {
            string u10 = text_project_uuid10.Text;
            // The length must be exactly 20, and every character must be a hex digit; for example,
            // 19 digits fail, and so does 20 characters containing a "g". Uri.IsHexDigit also
            // accepts upper-case A-F.
            bool hex = u10.Length == 20;
            foreach (char c in u10) hex &= Uri.IsHexDigit(c);
            errorProviderDcs.SetError(text_project_uuid10, hex ? "" : tl8err("Exakt 20 Hex-Zeichen aus a-f, 0-9"));
            // Only the length is checked, so any three characters pass.
            errorProviderDcs.SetError(text_project_uuid3, 3 == text_project_uuid3.Text.Length ? "" : tl8err("Exakt 3 Zeichen"));
        }

        /// <summary>Makes a new random base UUID of 10 bytes.</summary>
        private void btn_project_make_uuid10_Click(object sender, EventArgs e)
        {
            byte[] b = new byte[10];
            new Random().NextBytes(b);
            // Ten random bytes give exactly the 20 hex digits project_Validated demands; setting
            // Text raises TextChanged, which validates the field and marks the project changed.
            text_project_uuid10.Text = Utils.hexString(b, 0, 10).ToLower();
        }

        private void btn_dcs_export_Click(object sender, EventArgs e)
        {
            try
            {
                string lastFile = FormTools.exportLines("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\dcs_configurator", "lastDcsListExportFile", tl8("DCS export | *.dcs8exp", "file_filter"), "DCS-Export.dcs8exp", rtf_dcs_list.Lines);
                // A success message is logged only when a file name comes back; a null return logs
                // nothing.
                if (null != lastFile)
                    consoleWrite("DCS-Liste wurde nach '{0}' gespeichert.", new string[] { lastFile }, Color.Black);
            }
            catch (Exception ex)
            {
                // The Cid tag in the message tells this handler's failures apart from those of the
                // others.
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x3612" }, Color.Red, true);
            }
        }

        /// <summary>Adds the lines of an export file that are not in the list yet.</summary>
        private void btn_dcs_import_Click(object sender, EventArgs e)
        {
            // The same registry value that export writes, so the dialog starts at the last
            // exported or imported file.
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
                    // The merged list is written back ordered by sortEmptyLast and then re-checked
                    // for doubled and too-long entries.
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
                // The page handler continues from printDocumentDcsNextLine, so it must start at 0
                // before each preview, or a second preview would begin where the last one stopped.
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
            // The last line is taken from the last selected character, not the one after it, so a
            // selection ending just past a line break does not take in the next line; with no
            // selection, first and last are both the caret's line.
            int last = rtf_dcs_list.GetLineFromCharIndex(rtf_dcs_list.SelectionStart + Math.Max(0, rtf_dcs_list.SelectionLength - 1));
            List<string> lines = new List<string>(rtf_dcs_list.Lines);
            // A caret past the last line (for example, after a trailing newline) deletes nothing.
            if (first >= lines.Count) return;
            // last is clamped to the final line, so the count never runs past the list's end.
            lines.RemoveRange(first, Math.Min(last, lines.Count - 1) - first + 1);
            rtf_dcs_list.Lines = lines.ToArray();
            pars.changed = true;
        }

        /// <summary>Checks the DCS list: doubled entries and entries longer than MAX_DCS_UUID_LENGTH.</summary>
        private void dcs_Validated(object sender, EventArgs e)
        {
            string error = "";
            // Both checks collect their messages into one text; an empty result clears the error
            // mark.
            string[] lines = rtf_dcs_list.Lines;
            string tmp = FormTools.doubledEntries(lines);
            if ("" != tmp) error += tl8err("Eintrag doppelt in der Liste:") + tmp + Environment.NewLine;
            tmp = "";
            // Each entry longer than MAX_DCS_UUID_LENGTH is listed on its own line after a ">>>"
            // marker.
            foreach (string s in lines) if (s.Length > MAX_DCS_UUID_LENGTH) tmp += Environment.NewLine + "   >>> " + s;
            if ("" != tmp) error += tl8err("Eintrag zu lang:") + tmp + Environment.NewLine;
            // The message is also kept in rtf_dcs_list_errmsg, so it can be read without asking
            // the error provider.
            rtf_dcs_list_errmsg = error;
            errorProviderDcs.SetError(rtf_dcs_list, error);
        }

        private void rtf_dcs_list_SelectionChanged(object sender, EventArgs e)
        {
            lineselect_list(rtf_dcs_list);
        }

        private void rtf_dcs_list_KeyUp(object sender, KeyEventArgs e)
        {
            // The Delete key also removes every line the current selection touches, through the
            // same handler as the button.
            if (Keys.Delete == e.KeyCode) btn_dcs_delete_rows_Click(sender, e);
        }

        private void rtf_dcs_list_TextChanged(object sender, EventArgs e)
        {
            // Every edit to the list re-validates it and marks the project changed.
            dcs_Validated(sender, e);
            pars.changed = true;
        }
    }
}
