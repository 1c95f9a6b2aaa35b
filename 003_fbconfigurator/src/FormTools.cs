using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

using EnCryptDecrypt;

namespace fb_configurator
{
    /// <summary>
    /// The form logic that FormFb (003) and FormTabellenDcs (001) both call: login, language,
    /// validation and the found/preset marks.
    /// </summary>
    public static class FormTools
    {
        /// <summary>
        /// Asks for user and password; returns the user's level, 1 for a project without users and
        /// cancelled when the dialog is cancelled. A wrong name or password asks again.
        /// </summary>
        public static int login(DataTable benutzer, ref string userName, int cancelled)
        {
            if (benutzer.Rows.Count == 0)
                return 1;
            while (true)
            {
                FormLoginDlg d = new FormLoginDlg(userName, benutzer);
                if (d.ShowDialog() != DialogResult.OK)
                    return cancelled;
                userName = d.bname;
                DataRow[] rows = benutzer.Select("BNAME = '" + (userName ?? "").Replace("'", "''") + "'", "BCODE");
                if (rows.Length > 0 && rows[0]["BPW"].ToString() == Crypt.Encrypt(d.bpw ?? ""))
                    return dravivio.DRAVIVIO.parse2int(rows[0]["BLEVEL"].ToString());
                dravivio.CLang.tl8dialog("Benutzername oder Passwort falsch. | Anmelden", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Switches the UI language (de-DE, else en-GB), ticks its menu entry and keeps it in the registry.</summary>
        public static void setLanguage(Form form, string language, ToolStripMenuItem menuDe, ToolStripMenuItem menuEn, string regKey)
        {
            if ("de-DE" != language) language = "en-GB";
            dravivio.CLang.setLang(language, form, form.Name + "_");
            menuDe.Checked = "de-DE" == language;
            menuEn.Checked = "en-GB" == language;
            Registry.SetValue(regKey, "language", language);
        }

        /// <summary>Checks every child control; true when none shows an error.</summary>
        public static bool ValidateControls(Control parent, ErrorProvider errorProvider)
        {
            bool ok = true;
            // a copy: asking the error provider adds its icon windows to the parent (Mono), they are skipped;
            // a TabPage is not asked (Mono cannot add the icon window to a TabControl)
            parent.SuspendLayout();
            foreach (Control c in new System.Collections.ArrayList(parent.Controls))
            {
                if (c.GetType().DeclaringType == typeof(ErrorProvider)) continue;
                ok &= ValidateControls(c, errorProvider);
                if (!(c is TabPage) && "" != errorProvider.GetError(c)) ok = false;
            }
            parent.ResumeLayout(false);
            return ok;
        }

        /// <summary>A found value is shown red when it differs from its preset (line by line for lists).</summary>
        public static void redFound(Control found, Control preset)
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
            // a list preset stands for its index, which is what the device reports
            string value = preset is ComboBox ? ((ComboBox)preset).SelectedIndex.ToString() : preset.Text;
            found.ForeColor = found.Text != value ? Color.Red : Color.Black;
        }

        /// <summary>The list entries that stand more than once, each once, as "&gt;&gt;&gt;" lines.</summary>
        public static string doubledEntries(string[] lines)
        {
            List<string> doubled = new List<string>();
            for (int i = 0; i < lines.Length - 1; i++)
                if ("" != lines[i].Trim() && -1 != Array.IndexOf(lines, lines[i], i + 1) && !doubled.Contains(lines[i]))
                    doubled.Add(lines[i]);
            string tmp = "";
            foreach (string s in doubled) tmp += Environment.NewLine + "   >>> " + s;
            return tmp;
        }

        /// <summary>
        /// Asks for an export file (the last one kept in the registry value lastValue under regKey) and
        /// writes the lines to it; returns the file name, or null when cancelled.
        /// </summary>
        public static string exportLines(string regKey, string lastValue, string filter, string defaultName, string[] lines)
        {
            string filename = (string)Registry.GetValue(regKey, lastValue, "");
            SaveFileDialog sFD = new SaveFileDialog();
            sFD.Filter = filter;
            if ("" == filename) sFD.FileName = defaultName;
            else { sFD.InitialDirectory = System.IO.Path.GetDirectoryName(filename); sFD.FileName = System.IO.Path.GetFileName(filename); }
            if (DialogResult.OK != sFD.ShowDialog())
                return null;
            filename = sFD.FileName;
            Registry.SetValue(regKey, lastValue, filename);
            System.IO.File.WriteAllLines(filename, lines);
            return filename;
        }

        public static void check_Enter(object sender)
        {
            ((Control)sender).BackColor = Color.LightYellow;
        }

        public static void check_Leave(object sender)
        {
            ((Control)sender).BackColor = SystemColors.Control;
        }

        /// <summary>A click on a group's header panel toggles the group's check box.</summary>
        public static void panel_Click(object sender)
        {
            foreach (Control c in ((Control)sender).Controls)
                if (c is CheckBox) { ((CheckBox)c).Checked = !((CheckBox)c).Checked; return; }
        }
    }
}
