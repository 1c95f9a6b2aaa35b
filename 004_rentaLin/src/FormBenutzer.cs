/*
 * Edits the user table of a shared UserDataSet in memory. Selecting a grid row copies its name,
 * level and code into the editor fields and enables them. The change button validates the inputs
 * and writes them back to the rows with that code. The new and delete buttons add or remove rows.
 * No method here writes the dataset anywhere else.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Linq;
using EnCryptDecrypt;

namespace rentaLin
{
    public partial class FormBenutzer : Form
    {
        private ConsoleWrite consoleWrite;

        /// <summary>
        /// Points the grid straight at the passed table, replacing the designer's binding source,
        /// then translates captions using the form name plus "_" as key prefix.
        /// </summary>
        public FormBenutzer(UserDataSet dS, ConsoleWrite console)
        {
            InitializeComponent();
            this.consoleWrite = console;
            this.dbDataSet = dS;
            grid_benutzer.DataSource = this.dbDataSet.benutzer;
            dravivio.CLang.changeCaptions(this, this.Name + "_");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            // The event also fires with nothing selected, for example after the last row is
            // removed.
            if (grid_benutzer.SelectedRows.Count == 0) return;
            txt_name.Text = grid_benutzer.SelectedRows[0].Cells[BNAME.Index].Value.ToString();
            // num_lvl only accepts 1 to 5, so a stored level outside that range throws when
            // assigned.
            num_lvl.Value = DataConverter.parse2int(grid_benutzer.SelectedRows[0].Cells[BLEVEL.Index].Value);
            num_id.Value = DataConverter.parse2int(grid_benutzer.SelectedRows[0].Cells[BCODE.Index].Value);
            bool enabled = true;
            txt_name.Enabled = txt_new_pw1.Enabled = txt_new_pw2.Enabled = num_lvl.Enabled = btn_change.Enabled = btn_delete.Enabled = enabled;
            txt_new_pw1.Text = "";
            txt_new_pw2.Text = "";
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (dravivio.CLang.MsgDlg("dlg_0025", new object[] { txt_name.Text }, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
            // num_id.Value is concatenated into the filter, for example "BCODE = 7"; every
            // matching row is removed.
            foreach (DataRow r in dbDataSet.benutzer.Select("BCODE = " + num_id.Value))
            {
                dbDataSet.benutzer.Rows.Remove(r);
            }
            if (dbDataSet.benutzer.Rows.Count == 0) txt_name.Enabled = num_lvl.Enabled = btn_change.Enabled = btn_delete.Enabled = txt_new_pw1.Enabled = txt_new_pw2.Enabled = true;
        }

        private void btn_change_Click(object sender, EventArgs e)
        {
            if (txt_name.Text == "")
            {
                dravivio.CLang.MsgDlg("dlg_0026", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Counts other rows with the same name, leaving out the edited code; doubling quotes
            // turns O'Neil into 'O''Neil' inside the filter.
            if ((int)dbDataSet.benutzer.Compute("COUNT(BCODE)", "(bname = '" + txt_name.Text.Replace("'", "''") + "') and not(BCODE = " + num_id.Value + ")") > 0)
            {
                dravivio.CLang.MsgDlg("dlg_0027", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            DataRow[] rows = dbDataSet.benutzer.Select("BCODE = " + num_id.Value);
            foreach (UserDataSet.benutzerRow r in rows)
            {
                // Blocks taking the last level-1 user below level 1: if only one row has BLEVEL 1
                // and num_lvl shows 3, the method returns before writing anything.
                if (DataConverter.parse2byte(r.BLEVEL) == 1 && num_lvl.Value != 1 && dbDataSet.benutzer.Select("BLEVEL = 1").Length == 1)
                {
                    dravivio.CLang.MsgDlg("dlg_0028", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                r.BLEVEL = (int)num_lvl.Value;
                r.BNAME = txt_name.Text;
            }
            // The password is changed only if either box is filled; name and level are already
            // written, so a mismatch returns with them kept.
            if (!(String.IsNullOrEmpty(txt_new_pw1.Text) && String.IsNullOrEmpty(txt_new_pw2.Text)))
            {
                if (txt_new_pw1.Text != txt_new_pw2.Text)
                {
                    dravivio.CLang.MsgDlg("dlg_0029", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                foreach (DataRow r in rows)
                {
                    r["BPW"] = Crypt.Encrypt(txt_new_pw1.Text);
                }
            }
            dravivio.CLang.MsgDlg("dlg_0030", new object[] { num_id.Value }, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            int code = 1;
            if (dbDataSet.benutzer.Rows.Count > 0)
            {
                // Next code is the highest plus one: codes 1, 2, 5 give 6.
                code = (int)(dbDataSet.benutzer.Compute("Max(BCODE)", "")) + 1;
            }
            // Values fill the table's columns in their defined order.
            dbDataSet.benutzer.Rows.Add(new object[] { code, 1, "Neuer Benutzer", "" });
            grid_benutzer.Sort(grid_benutzer.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
        }

        private void btn_costumize_rights_Click(object sender, EventArgs e)
        {
            FormRights formRights = new FormRights(dbDataSet, consoleWrite, 1);
            formRights.ShowDialog();
        }

        private void FormBenutzer_MouseUp(object sender, MouseEventArgs e)
        {
            // Alt plus a right-button release prints the form's component names to the console.
            if ((ModifierKeys & Keys.Alt) != Keys.Alt) return;
            if (e.Button == MouseButtons.Right)
            {
                Console.WriteLine(dravivio.CLang.listComponents(this, this.Name + "_"));
            }
        }
    }

}
