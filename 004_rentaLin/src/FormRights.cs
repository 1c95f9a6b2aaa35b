/*
 * Shows the rights table of a UserDataSet in a grid in which each right has a name and five
 * checkbox columns, one per user level. The constructor binds the grid to the caller's table,
 * refreshes each right's name from the built-in default tables for the current language, and calls
 * AcceptChanges so that grid edits are the only pending changes. Editing and the OK button are
 * enabled only when FormTabellen.userLvl is 0 or 1. OK keeps the edits and reports through the
 * ConsoleWrite delegate, and any other way of closing undoes them through RejectChanges in
 * FormClosed. CellPainting draws every data cell itself and highlights the column of act_grp.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Linq;

namespace rentaLin
{
    public class FormRights : Form
    {
        ConsoleWrite consoleWrite;
        /// <summary>
        /// Group whose column CellPainting highlights; 0 highlights none.
        /// </summary>
        byte act_grp;

        private IContainer components;
        private Panel panel1;
        private Button btn_cancel;
        private Button btn_ok;
        private DataGridView grid_rights;
        private BindingSource rightsBindingSource;
        private UserDataSet dS;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn grid_rights_description;
        private DataGridViewCheckBoxColumn user1;
        private DataGridViewCheckBoxColumn user2;
        private DataGridViewCheckBoxColumn user3;
        private DataGridViewCheckBoxColumn user4;
        private DataGridViewCheckBoxColumn user5;

        /// <summary>
        /// Returns 0 for any text int.Parse rejects, e.g. "12" gives 12 while "x" or "" gives 0.
        /// </summary>
        private int parse2int(string s)
        {
            int i;
            try
            {
                i = int.Parse(s);
                return i;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// ToString runs outside the try block, so a null argument throws instead of returning 0.
        /// </summary>
        private int parse2int(object o)
        {
            string s = o.ToString();
            int i;
            try
            {
                i = int.Parse(s);
                return i;
            }
            catch
            {
                return 0;
            }
        }

        public FormRights(UserDataSet ds, ConsoleWrite console, byte act_grp)
        {

            InitializeComponent();
            this.consoleWrite = console;
            this.dS = ds;

            this.grid_rights.DataSource = ds.rights;

            // The user1 column stays read-only from the designer even when the grid itself is
            // editable.
            this.grid_rights.ReadOnly = (FormTabellen.userLvl != 1) && (FormTabellen.userLvl != 0);
            this.btn_ok.Enabled = (FormTabellen.userLvl == 1) ||(FormTabellen.userLvl == 0);

            this.act_grp = act_grp;

            // Defaults are read into a separate data set from resource XML: "de-DE" loads the
            // German tables and any other language the en_GB ones. Rows are matched by id, only
            // the name is copied, and default ids missing from the caller's table are skipped.
            if (this.dS.rights.Rows.Count > 0)
            {
                UserDataSet dS1 = new UserDataSet();
                if (dravivio.CLang.language == "de-DE")
                {
                    StringReader stringReader = new StringReader(Properties.Resources.defaultTables_de_DE);
                    dS1.ReadXml(stringReader);
                }
                else
                {
                    StringReader stringReader = new StringReader(Properties.Resources.defaultTables_en_GB);
                    dS1.ReadXml(stringReader);
                }

                UserDataSet.rightsRow rowDst;
                foreach (UserDataSet.rightsRow rowSrc in dS1.rights)
                {
                    rowDst = ds.rights.FirstOrDefault(x => x.id == rowSrc.id);
                    if (rowDst != null)
                    {
                        rowDst.name = rowSrc.name;
                    }
                }
            }


            // Accepting here makes the copied names part of the original values, so a later
            // RejectChanges undoes only grid edits and not the names.
            ds.rights.AcceptChanges();

            dravivio.CLang.changeCaptions(this, this.Name + "_");
        }

        /// <summary>
        /// Writes the whole rights table as XML, pending edits included, to the chosen file;
        /// cancelling the file dialog writes nothing.
        /// </summary>
        private void btn_export_Click(object sender, EventArgs e)
        {
            SaveFileDialog sfd = new SaveFileDialog();
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                dS.rights.WriteXml(sfd.FileName);
            }
        }

        /// <summary>
        /// Any close without OK, by the cancel button or the title bar, reverts the rows to the
        /// values accepted in the constructor.
        /// </summary>
        private void FormRights_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (this.DialogResult != DialogResult.OK)
                this.dS.rights.RejectChanges();
        }

        private void btn_ok_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            // DialogResult is set before Close, so the FormClosed handler sees OK and keeps the
            // edits.
            this.consoleWrite("msg_0038", null, Color.Black, true, true);
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Column 0 is the id, column 1 the name and columns 2 to 6 the flags user1 to user5, so
        /// ColumnIndex - 1 equals the group: with act_grp 2, column 3 (user2) is filled green. The
        /// highlight takes precedence over the selection colour, and every data cell gets a black
        /// border; PaintContent then draws the value over the fill, and Handled stops the default
        /// painting.
        /// </summary>
        private void grid_rights_CellPainting(object sender,
        DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                // headers keep their default painting
                return;
            }

            Brush gridBrush =
                new SolidBrush(
                    ((DataGridView)sender).GridColor);
            Brush backColorBrush = 
                new SolidBrush(
                    this.grid_rights.DefaultCellStyle.BackColor);

            if (e.ColumnIndex - 1 == act_grp && act_grp > 0)
            {
                backColorBrush = new SolidBrush(Color.FromArgb(89, 255, 159));
            }
            else if (this.grid_rights.Rows[e.RowIndex].Selected)
            {
                backColorBrush = 
                    new SolidBrush(e.CellStyle.SelectionBackColor);
            }

            e.Graphics.FillRectangle(backColorBrush, e.CellBounds);

            Pen borderPen = new Pen(Color.Black);
            e.Graphics.DrawRectangle(borderPen, e.CellBounds);

            e.PaintContent(e.CellBounds);

            e.Handled = true;
        }

        /// <summary>
        /// Only an Alt+right-click on the button panel prints what CLang.listComponents returns for
        /// this form.
        /// </summary>
        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Alt) != Keys.Alt)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                Console.WriteLine(dravivio.CLang.listComponents(this, this.Name + "_"));
            }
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
        /// Designer layout: AutoGenerateColumns is off, so only these seven columns appear, bound
        /// by DataPropertyName; the constructor later points the grid straight at the caller's
        /// rights table.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormRights));
            this.panel1 = new Panel();
            this.btn_ok = new Button();
            this.btn_cancel = new Button();
            this.grid_rights = new DataGridView();
            this.rightsBindingSource = new BindingSource(this.components);
            this.dS = new UserDataSet();
            this.Column1 = new DataGridViewTextBoxColumn();
            this.grid_rights_description = new DataGridViewTextBoxColumn();
            this.user1 = new DataGridViewCheckBoxColumn();
            this.user2 = new DataGridViewCheckBoxColumn();
            this.user3 = new DataGridViewCheckBoxColumn();
            this.user4 = new DataGridViewCheckBoxColumn();
            this.user5 = new DataGridViewCheckBoxColumn();
            this.panel1.SuspendLayout();
            ((ISupportInitialize)(this.grid_rights)).BeginInit();
            ((ISupportInitialize)(this.rightsBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dS)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.panel1.BorderStyle = BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_cancel);
            this.panel1.Location = new Point(7, 367);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(591, 39);
            this.panel1.TabIndex = 11;
            this.panel1.Paint += new PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseUp += new MouseEventHandler(this.panel1_MouseUp);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_ok.Image = Properties.Resources.checkmark_icon_24;
            this.btn_ok.Location = new Point(515, 3);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(32, 32);
            this.btn_ok.TabIndex = 0;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btn_cancel.Image = Properties.Resources.cancel_icon_24;
            this.btn_cancel.Location = new Point(553, 3);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(32, 32);
            this.btn_cancel.TabIndex = 1;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // grid_rights
            // 
            this.grid_rights.AllowUserToAddRows = false;
            this.grid_rights.AllowUserToDeleteRows = false;
            this.grid_rights.AllowUserToResizeColumns = false;
            this.grid_rights.AllowUserToResizeRows = false;
            this.grid_rights.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.grid_rights.AutoGenerateColumns = false;
            this.grid_rights.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            this.grid_rights.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_rights.Columns.AddRange(new DataGridViewColumn[] {
                this.Column1,
                this.grid_rights_description,
                this.user1,
                this.user2,
                this.user3,
                this.user4,
                this.user5});
            this.grid_rights.DataSource = this.rightsBindingSource;
            this.grid_rights.Location = new Point(7, 6);
            this.grid_rights.MinimumSize = new Size(0, 30);
            this.grid_rights.MultiSelect = false;
            this.grid_rights.Name = "grid_rights";
            this.grid_rights.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.grid_rights.Size = new Size(591, 355);
            this.grid_rights.TabIndex = 0;
            this.grid_rights.CellPainting += new DataGridViewCellPaintingEventHandler(this.grid_rights_CellPainting);
            // 
            // rightsBindingSource
            // 
            this.rightsBindingSource.DataMember = "rights";
            this.rightsBindingSource.DataSource = this.dS;
            // 
            // dS
            // 
            this.dS.DataSetName = "DS";
            this.dS.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // Column1
            // 
            this.Column1.DataPropertyName = "id";
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            this.Column1.Width = 25;
            // 
            // grid_rights_description
            // 
            this.grid_rights_description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            this.grid_rights_description.DataPropertyName = "name";
            this.grid_rights_description.HeaderText = "Beschreibung";
            this.grid_rights_description.MinimumWidth = 150;
            this.grid_rights_description.Name = "grid_rights_description";
            this.grid_rights_description.ReadOnly = true;
            // 
            // user1
            // 
            this.user1.DataPropertyName = "user1";
            this.user1.HeaderText = "Level 1";
            this.user1.Name = "user1";
            this.user1.ReadOnly = true;
            this.user1.Width = 60;
            // 
            // user2
            // 
            this.user2.DataPropertyName = "user2";
            this.user2.HeaderText = "Level 2";
            this.user2.Name = "user2";
            this.user2.Width = 60;
            // 
            // user3
            // 
            this.user3.DataPropertyName = "user3";
            this.user3.HeaderText = "Level 3";
            this.user3.Name = "user3";
            this.user3.Width = 60;
            // 
            // user4
            // 
            this.user4.DataPropertyName = "user4";
            this.user4.HeaderText = "Level 4";
            this.user4.Name = "user4";
            this.user4.Width = 60;
            // 
            // user5
            // 
            this.user5.DataPropertyName = "user5";
            this.user5.HeaderText = "Level 5";
            this.user5.Name = "user5";
            this.user5.Width = 60;
            // 
            // FormRights
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(605, 406);
            this.Controls.Add(this.grid_rights);
            this.Controls.Add(this.panel1);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormRights";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Benutzerrechte";
            this.FormClosed += new FormClosedEventHandler(this.FormRights_FormClosed);
            this.panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.grid_rights)).EndInit();
            ((ISupportInitialize)(this.rightsBindingSource)).EndInit();
            ((ISupportInitialize)(this.dS)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
