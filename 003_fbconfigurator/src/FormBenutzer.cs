/*
 * Lets the user maintain the benutzer table of an AppDataSet handed in by the caller: users are
 * listed in a read-only grid and can be added, renamed, given another level, given a password, or
 * deleted. Selecting a grid row copies its name, level and code into the side controls. num_id
 * then serves as the key that the change and delete handlers use to find the rows they edit. All
 * edits go straight into the shared DataSet table, nothing here saves it, and OK only closes the
 * dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace fb_configurator
{
    public class FormBenutzer : Form
    {
        /// <summary>
        /// Kept only to hand on to FormRights.
        /// </summary>
        private ConsoleWrite consoleWrite;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btn_change;
        private System.Windows.Forms.Label lbl_username;
        private AppDataSet dbDataSet;
        private System.Windows.Forms.DataGridView grid_benutzer;
        private System.Windows.Forms.Label lbl_new_pw;
        private System.Windows.Forms.TextBox txt_new_pw1;
        private System.Windows.Forms.Label lbl_repeat_pw;
        private System.Windows.Forms.TextBox txt_new_pw2;
        private System.Windows.Forms.Button btn_new;
        private System.Windows.Forms.Label lbl_lvl;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.NumericUpDown num_id;
        private System.Windows.Forms.NumericUpDown num_lvl;
        private System.Windows.Forms.BindingSource benutzerBindingSource;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn BCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn BLEVEL;
        private System.Windows.Forms.Button btn_rights;
        private System.Windows.Forms.GroupBox grp_;

        /// <summary>
        /// InitializeComponent creates its own AppDataSet and binds the grid to it through
        /// benutzerBindingSource. The field is then replaced with dS and the grid is bound to
        /// dS.benutzer directly, so every edit lands in the caller's table.
        /// </summary>
        public FormBenutzer(AppDataSet dS,ConsoleWrite console)
        {
            InitializeComponent();
            this.Icon = dravivio.CLang.getIcon("ProgrammIcon_FB_Conf_64");

            this.consoleWrite = console;
            this.dbDataSet = dS;
            grid_benutzer.DataSource = dbDataSet.benutzer;

            dravivio.CLang.changeCaptions(this, this.Name + "_");

            return;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;

            this.Close();
            return;
        }

        /// <summary>
        /// With MultiSelect off and FullRowSelect on, SelectedRows holds at most one row. An empty
        /// selection leaves the edit controls as they were. The password boxes are cleared so text
        /// typed for one user is not applied to the next.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (grid_benutzer.SelectedRows.Count == 0)
            {
                return;
            }

            txt_name.Enabled = num_lvl.Enabled = btn_change.Enabled = btn_delete.Enabled = txt_new_pw1.Enabled = txt_new_pw2.Enabled = true;
            txt_new_pw1.Text = "";
            txt_new_pw2.Text = "";

            txt_name.Text = grid_benutzer.SelectedRows[0].Cells["BNAME"].Value.ToString();//BNAME
            num_lvl.Value = dravivio.DRAVIVIO.parse2int(grid_benutzer.SelectedRows[0].Cells["BLEVEL"].Value);
            num_id.Value = dravivio.DRAVIVIO.parse2int(grid_benutzer.SelectedRows[0].Cells["BCODE"].Value);

            return;
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (System.Windows.Forms.DialogResult.Yes != dravivio.CLang.MsgDlg("dlg_0025",new object[]{ txt_name.Text }, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                return;
            }

            // BCODE is matched as a number in the filter expression. Rows.Remove takes the row out
            // of the table instead of marking it Deleted.
            DataRow[] rows_to_del = dbDataSet.benutzer.Select("BCODE = " + num_id.Value.ToString());
            foreach (DataRow row in rows_to_del)
            {
                dbDataSet.benutzer.Rows.Remove(row);
            }

            // With no rows left nothing can be selected, so the edit controls are disabled again.
            if (dbDataSet.benutzer.Rows.Count == 0)
            {
                txt_name.Enabled = num_lvl.Enabled = btn_change.Enabled = btn_delete.Enabled = txt_new_pw1.Enabled = txt_new_pw2.Enabled = false;
            }

            return;
        }

        private void btn_change_Click(object sender, EventArgs e)
        {
            
            if (txt_name.Text == "")
            {
                dravivio.CLang.MsgDlg("dlg_0026", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Counts other users with the same name. Single quotes are doubled so the name stays a
            // literal in the filter expression, and excluding the row's own code lets a user keep
            // an unchanged name.
            if ((int)dbDataSet.benutzer.Compute("COUNT(BCODE)", "(bname = '" + txt_name.Text.Replace("'", "''") + "') and not(BCODE = " + num_id.Value.ToString() + ")") > 0)
            {
                dravivio.CLang.MsgDlg("dlg_0027", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            DataRow[] rows = dbDataSet.benutzer.Select("BCODE = " + num_id.Value.ToString());

            foreach (DataRow row in rows)
            {
                // Blocks demoting the last level-1 user: the change is refused when this row is
                // level 1, the new level is not 1, and exactly one level-1 row exists. Example:
                // with two level-1 users Select returns 2, so one of them may be demoted.
                if (dravivio.DRAVIVIO.parse2byte(row["BLEVEL"]) == 1 && num_lvl.Value != 1 && dbDataSet.benutzer.Select("BLEVEL = 1").Length == 1)
                {
                    dravivio.CLang.MsgDlg("dlg_0028", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                row["BLEVEL"] = num_lvl.Value;
                row["BNAME"] = txt_name.Text;
            }

            // Empty password boxes leave BPW untouched. Name and level are already stored in the
            // rows before a mismatch returns here.
            if (txt_new_pw1.Text != "" && txt_new_pw1.Text != "")
            {
                if (txt_new_pw1.Text != txt_new_pw2.Text)
                {
                    dravivio.CLang.MsgDlg("dlg_0029", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                else
                {
                    foreach (DataRow row in rows)
                    {
                        row["BPW"] = EnCryptDecrypt.Crypt.Encrypt(txt_new_pw1.Text);
                    }
                }
            }
            dravivio.CLang.MsgDlg("dlg_0030", new object[] { num_id.Value }, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

            return;
        }

        private void btn_new_Click(object sender, EventArgs e)
        {
            int new_code = 1;

            if (dbDataSet.benutzer.Rows.Count > 0)
            {
                // Example: codes 1, 2 and 7 give Max 7, so the new code is 8. An empty table
                // starts at 1.
                new_code = (int)dbDataSet.benutzer.Compute("Max(BCODE)", "") + 1;
            }

            // Values are positional in the table's column order. Level 5 is num_lvl's maximum, and
            // the password is stored as the encrypted empty string.
            dbDataSet.benutzer.Rows.Add(new_code,5,"Neuer Benutzer", EnCryptDecrypt.Crypt.Encrypt(""));
            // Resorts by the code column so the new row appears in order.
            grid_benutzer.Sort(grid_benutzer.Columns[0], System.ComponentModel.ListSortDirection.Ascending);
            return;
        }

        private void btn_costumize_rights_Click(object sender, EventArgs e)
        {
            // FormRights receives the same DataSet, so its edits act on the same tables as this
            // dialog.
            FormRights costumizeRights = new FormRights(dbDataSet,consoleWrite, 1);

            costumizeRights.ShowDialog();
            return;
        }

        private void FormBenutzer_MouseUp(object sender, MouseEventArgs e)
        {
            // Only an Alt plus right-button release on the form writes the listComponents text to
            // the console.
            if ((ModifierKeys & Keys.Alt) != Keys.Alt)
            {
                return;
            }
            if(e.Button == MouseButtons.Right)
            {
                Console.WriteLine(dravivio.CLang.listComponents(this,this.Name + "_"));
            }

            return;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. num_lvl is limited to 1 through 5 and num_id to 0 through 100000. The
        /// name, level, password and change and delete controls start disabled until a row is
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnOK = new System.Windows.Forms.Button();
            this.btn_change = new System.Windows.Forms.Button();
            this.lbl_username = new System.Windows.Forms.Label();
            this.dbDataSet = new AppDataSet();
            this.grid_benutzer = new System.Windows.Forms.DataGridView();
            this.BCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BLEVEL = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.benutzerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_new_pw = new System.Windows.Forms.Label();
            this.txt_new_pw1 = new System.Windows.Forms.TextBox();
            this.lbl_repeat_pw = new System.Windows.Forms.Label();
            this.txt_new_pw2 = new System.Windows.Forms.TextBox();
            this.btn_new = new System.Windows.Forms.Button();
            this.lbl_lvl = new System.Windows.Forms.Label();
            this.btn_delete = new System.Windows.Forms.Button();
            this.num_id = new System.Windows.Forms.NumericUpDown();
            this.num_lvl = new System.Windows.Forms.NumericUpDown();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.btn_rights = new System.Windows.Forms.Button();
            this.grp_ = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.dbDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_benutzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.benutzerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_id)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lvl)).BeginInit();
            this.grp_.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(493, 309);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "Schließen";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btn_change
            // 
            this.btn_change.Enabled = false;
            this.btn_change.Location = new System.Drawing.Point(4, 214);
            this.btn_change.Name = "btn_change";
            this.btn_change.Size = new System.Drawing.Size(181, 23);
            this.btn_change.TabIndex = 3;
            this.btn_change.Text = "Änderungen übernehmen";
            this.btn_change.UseVisualStyleBackColor = true;
            this.btn_change.Click += new System.EventHandler(this.btn_change_Click);
            // 
            // lbl_username
            // 
            this.lbl_username.AutoSize = true;
            this.lbl_username.Location = new System.Drawing.Point(6, 16);
            this.lbl_username.Name = "lbl_username";
            this.lbl_username.Size = new System.Drawing.Size(75, 13);
            this.lbl_username.TabIndex = 4;
            this.lbl_username.Text = "Benutzername";
            // 
            // dbDataSet
            // 
            this.dbDataSet.DataSetName = "dbDataSet";
            this.dbDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grid_benutzer
            // 
            this.grid_benutzer.AllowUserToAddRows = false;
            this.grid_benutzer.AllowUserToDeleteRows = false;
            this.grid_benutzer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_benutzer.AutoGenerateColumns = false;
            this.grid_benutzer.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_benutzer.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.BCODE,
            this.BNAME,
            this.BLEVEL});
            this.grid_benutzer.DataSource = this.benutzerBindingSource;
            this.grid_benutzer.Location = new System.Drawing.Point(10, 20);
            this.grid_benutzer.MultiSelect = false;
            this.grid_benutzer.Name = "grid_benutzer";
            this.grid_benutzer.ReadOnly = true;
            this.grid_benutzer.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_benutzer.Size = new System.Drawing.Size(371, 314);
            this.grid_benutzer.TabIndex = 8;
            this.grid_benutzer.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            // 
            // BCODE
            // 
            this.BCODE.DataPropertyName = "BCODE";
            this.BCODE.HeaderText = "Nr.";
            this.BCODE.Name = "BCODE";
            this.BCODE.ReadOnly = true;
            this.BCODE.Width = 30;
            // 
            // BNAME
            // 
            this.BNAME.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.BNAME.DataPropertyName = "BNAME";
            this.BNAME.HeaderText = "Name";
            this.BNAME.MinimumWidth = 100;
            this.BNAME.Name = "BNAME";
            this.BNAME.ReadOnly = true;
            // 
            // BLEVEL
            // 
            this.BLEVEL.DataPropertyName = "BLEVEL";
            this.BLEVEL.HeaderText = "Lvl";
            this.BLEVEL.Name = "BLEVEL";
            this.BLEVEL.ReadOnly = true;
            this.BLEVEL.Width = 30;
            // 
            // benutzerBindingSource
            // 
            this.benutzerBindingSource.DataMember = "benutzer";
            this.benutzerBindingSource.DataSource = this.dbDataSet;
            // 
            // lbl_new_pw
            // 
            this.lbl_new_pw.AutoSize = true;
            this.lbl_new_pw.Location = new System.Drawing.Point(7, 76);
            this.lbl_new_pw.Name = "lbl_new_pw";
            this.lbl_new_pw.Size = new System.Drawing.Size(82, 13);
            this.lbl_new_pw.TabIndex = 13;
            this.lbl_new_pw.Text = "neues Passwort";
            // 
            // txt_new_pw1
            // 
            this.txt_new_pw1.Enabled = false;
            this.txt_new_pw1.Location = new System.Drawing.Point(5, 92);
            this.txt_new_pw1.Name = "txt_new_pw1";
            this.txt_new_pw1.PasswordChar = '*';
            this.txt_new_pw1.Size = new System.Drawing.Size(182, 20);
            this.txt_new_pw1.TabIndex = 12;
            // 
            // lbl_repeat_pw
            // 
            this.lbl_repeat_pw.AutoSize = true;
            this.lbl_repeat_pw.Location = new System.Drawing.Point(6, 122);
            this.lbl_repeat_pw.Name = "lbl_repeat_pw";
            this.lbl_repeat_pw.Size = new System.Drawing.Size(110, 13);
            this.lbl_repeat_pw.TabIndex = 11;
            this.lbl_repeat_pw.Text = "Passwort wiederholen";
            // 
            // txt_new_pw2
            // 
            this.txt_new_pw2.Enabled = false;
            this.txt_new_pw2.Location = new System.Drawing.Point(5, 138);
            this.txt_new_pw2.Name = "txt_new_pw2";
            this.txt_new_pw2.PasswordChar = '*';
            this.txt_new_pw2.Size = new System.Drawing.Size(182, 20);
            this.txt_new_pw2.TabIndex = 10;
            // 
            // btn_new
            // 
            this.btn_new.Location = new System.Drawing.Point(387, 267);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(75, 23);
            this.btn_new.TabIndex = 14;
            this.btn_new.Text = "Neu";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // lbl_lvl
            // 
            this.lbl_lvl.AutoSize = true;
            this.lbl_lvl.Location = new System.Drawing.Point(7, 177);
            this.lbl_lvl.Name = "lbl_lvl";
            this.lbl_lvl.Size = new System.Drawing.Size(33, 13);
            this.lbl_lvl.TabIndex = 16;
            this.lbl_lvl.Text = "Level";
            // 
            // btn_delete
            // 
            this.btn_delete.Enabled = false;
            this.btn_delete.Location = new System.Drawing.Point(387, 309);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(75, 23);
            this.btn_delete.TabIndex = 17;
            this.btn_delete.Text = "Löschen";
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // num_id
            // 
            this.num_id.Location = new System.Drawing.Point(188, 243);
            this.num_id.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.num_id.Name = "num_id";
            this.num_id.ReadOnly = true;
            this.num_id.Size = new System.Drawing.Size(120, 20);
            this.num_id.TabIndex = 19;
            // 
            // num_lvl
            // 
            this.num_lvl.Location = new System.Drawing.Point(46, 175);
            this.num_lvl.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.num_lvl.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_lvl.Name = "num_lvl";
            this.num_lvl.ReadOnly = true;
            this.num_lvl.Size = new System.Drawing.Size(51, 20);
            this.num_lvl.TabIndex = 21;
            this.num_lvl.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // txt_name
            // 
            this.txt_name.Enabled = false;
            this.txt_name.Location = new System.Drawing.Point(5, 32);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(182, 20);
            this.txt_name.TabIndex = 22;
            // 
            // btn_rights
            // 
            this.btn_rights.Location = new System.Drawing.Point(110, 172);
            this.btn_rights.Name = "btn_rights";
            this.btn_rights.Size = new System.Drawing.Size(75, 23);
            this.btn_rights.TabIndex = 23;
            this.btn_rights.Text = "Rechte";
            this.btn_rights.UseVisualStyleBackColor = true;
            this.btn_rights.Click += new System.EventHandler(this.btn_costumize_rights_Click);
            // 
            // grp_
            // 
            this.grp_.Controls.Add(this.lbl_username);
            this.grp_.Controls.Add(this.btn_rights);
            this.grp_.Controls.Add(this.btn_change);
            this.grp_.Controls.Add(this.txt_name);
            this.grp_.Controls.Add(this.txt_new_pw2);
            this.grp_.Controls.Add(this.num_lvl);
            this.grp_.Controls.Add(this.lbl_repeat_pw);
            this.grp_.Controls.Add(this.txt_new_pw1);
            this.grp_.Controls.Add(this.lbl_lvl);
            this.grp_.Controls.Add(this.lbl_new_pw);
            this.grp_.Location = new System.Drawing.Point(387, 12);
            this.grp_.Name = "grp_";
            this.grp_.Size = new System.Drawing.Size(193, 244);
            this.grp_.TabIndex = 24;
            this.grp_.TabStop = false;
            // 
            // FormBenutzer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(583, 352);
            this.Controls.Add(this.grp_);
            this.Controls.Add(this.btn_delete);
            this.Controls.Add(this.btn_new);
            this.Controls.Add(this.grid_benutzer);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.num_id);
            this.Name = "FormBenutzer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "fb_configurator - User";
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.FormBenutzer_MouseUp);
            ((System.ComponentModel.ISupportInitialize)(this.dbDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_benutzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.benutzerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_id)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_lvl)).EndInit();
            this.grp_.ResumeLayout(false);
            this.grp_.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
