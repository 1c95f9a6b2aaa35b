using System.Windows.Forms;
using System.Linq;
using System;
using System.Data;
using System.Collections;
using System.Drawing;
using dravivio_hlp = dravivio.DRAVIVIO;
using System.Collections.Generic;

namespace SPS_Simu
{
    public class FormFlags : Form
    {
        private Flag flag;
        private bool can_write;
        private DSet.flags_spsRow[] myRows;
        private Point pos;
        public Control parentControl;
        public setCMD set_cmd;
        public string type;
        private DataGridViewCell cell;

        public FormFlags(Flag flag, DataTable dt, string type, string caption, bool write, Point pos,
                     Control parentControl, setCMD set_cmd) : this(flag, dt, type, caption, write, pos, parentControl)
        {
            this.set_cmd = set_cmd;
        }
        public FormFlags(Flag flag, DataTable dt, string type, string caption, bool write, Point pos,
                     Control parentControl, DataGridViewCell cell) : this(flag, dt, type, caption, write, pos, parentControl)
        {
            this.cell = cell;
        }

        //---------------------FormFlags----------------------
        //param: flag - Instance
        //param: dt - Datatable with types
        //param: type - selected type
        //param: caption - Head
        //param: write - Rights: read/write or read only
        //param: pos - Position
        //param: parentControl - Parent Container in the current Form
        //purpose: - constructor
        public bool bNested = true;
        public bool bShowIt = true;

        public FormFlags(Flag flag, DataTable dt, string type, string caption, bool write, Point pos,
                         Control parentControl)
        {
            InitializeComponent();

            this.parentControl = parentControl;
            myRows = (DSet.flags_spsRow[])dt.Select("type = '" + type + "' and lang = '" +
                                                    dravivio.CLang.language + "'", "nr");
            flagsspsBindingSource.DataSource = myRows;
            this.flag = flag;

            refreshData(this.flag, caption);
            can_write = write;

            lbl_caption.Text = caption;
            this.TopMost = !can_write; //set topmost if read only

            btn_ok.Visible = can_write;
            //adapt position of the own window button in case of OK button is missing
            if (!can_write)
            {
                btn_own_window.Left = btn_ok.Left;
            }

            panel_flags.Location = this.pos = pos;

            //add panel with all controls to parent
            this.parentControl.Controls.Add(panel_flags);
            this.panel_flags.BringToFront();

            if (can_write && !bNested)
            {
                for (int i = 0; i < 8; ++i)
                {
                    gridFlags.Rows[i].HeaderCell.Value = "F" + (i + 1);
                }
            }
        }

        public void setCell(System.Windows.Forms.DataGridViewCell cell)
        {
            this.cell = cell;
        }

        public void setTexts(DataTable dt, string type, string caption, Flag f = null, bool can_write = false)
        {
            this.can_write = can_write;
            myRows = (DSet.flags_spsRow[])dt.Select("type = '" + type + "' and lang = '" +
                                                    dravivio.CLang.language + "'", "nr");
            lbl_caption.Text = caption;
            flagsspsBindingSource.DataSource = myRows; //Datensatz
            toVisible();

            if (f != null)
                refreshData(f, caption);
        }

        public void refreshData(Flag f, string caption)
        {
            if (myRows.Length == 0)
                return;

            //make box visible if neither form nor panel is visible
            if (!this.Visible && !panel_flags.Visible)
            {
                panel_flags.Visible = true;
                if (!bNested)
                    this.Visible = true;
            }

            flag = f;
            Console.WriteLine();
            for (int i = 0; i < 8; ++i)
            {
                myRows[i].flag = ((f.value & (1 << i)) > 0);
                Console.WriteLine(f.value.ToString());
            }

            text_actValue.Text = flag.txt;

            // refresh Controls
            gridFlags.Refresh();
            text_actValue.Refresh();
            lbl_caption.Text = caption;
        }

        void move()
        {
            if (bNested)
            {
                panel_flags.Location = pos;
            }
            else
            {
                Location = pos;
            }
        }

        public void goto_own_window()
        {
            if (!bNested)
                return;

            btn_own_window.Image = SPS_Simu.Properties.Resources.broken_link_icon_16;
            if (!this.Controls.Contains(panel_flags))  //only if form has no panel
            {
                pos.X = parentControl.Left + panel_flags.Left;  //new own position is old postion on parent window
                pos.Y = parentControl.Top + panel_flags.Top;
                this.Controls.Add(panel_flags);            //add panel + box with content
                // move and show form
                base.Show();
                this.Left = pos.X;
                this.Top = pos.Y;
                panel_flags.Location = new Point(0, 0);
            }
        }

        private void btn_own_window_Click(object sender, EventArgs e)
        {
            if (bNested)
                goto_own_window();
            else if (!parentControl.Controls.Contains(panel_flags))  //only if parent control has no panel
            {
                btn_own_window.Image = SPS_Simu.Properties.Resources.chain_links_icon_16;
                pos.X = Math.Min(parentControl.Width - this.Width, Math.Max(0, this.Left - parentControl.Left));
                pos.Y = Math.Min(parentControl.Height - this.Height, Math.Max(0, this.Top - parentControl.Top));
                panel_flags.Location = pos;
                this.Hide();
                parentControl.Controls.Add(panel_flags);
                panel_flags.BringToFront();
            }
            bNested = !bNested;
        }

        //Getter Flags -> Byte
        private byte getflag_db()
        {
            BitArray ba = new BitArray(16);

            byte tmpFlag = 0x00;
            for (int i = 0; i < 8; ++i)
            {
                tmpFlag |= (byte)((myRows[i].flag ? 1 : 0) << i);
            }
            return tmpFlag;
        }

        public void toInvisible()
        {
            if (bNested)
                panel_flags.Visible = false;
            Hide();
            bShowIt = false;
        }

        public void toVisible()
        {
            if (bNested)
            {
                panel_flags.Show();
                panel_flags.BringToFront();
            }
            else
            {
                base.Show();
                this.BringToFront();
            }
            bShowIt = true;
        }

        public string getFlag()
        {
            return flag.txt;
        }

        private void gridFlags_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.ColumnIndex < 0 || e.RowIndex < 0 )
                return;

            DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.OwningColumn == gridFlags_flag)
            {
                ((DataGridView)sender).EndEdit();
                flag.value = getflag_db();
                text_actValue.Text = flag.txt;
            }
            else if (cell.OwningColumn == gridFlags_color)
            {
                ColorDialog cd = new ColorDialog();
                if (cd.ShowDialog() == DialogResult.OK)
                {
                    cell.Value = (cd.Color.R << 16) + (cd.Color.G << 8) + cd.Color.B;
                }
            }
        }
        //---------------------btn_ok----------------------
        //purpose: - pass the flag value to the command, the cell or close the dialog
        private void btn_ok_Click(Object sender, EventArgs e)
        {
            if (set_cmd != null)
            {
                set_cmd(flag.value);
            }
            else if (cell != null)
            {
                cell.Value = dravivio_hlp.int2hex(flag.value, dravivio_hlp.TABTYP.HEX8, true);
                cell.DataGridView.InvalidateCell(cell);
            }
            else
            {
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            bShowIt = false; 
            panel_flags.Hide();
            Hide();
        }

        private void FormFlags_KeyUp(object sender, KeyEventArgs e)
        {

        }

        private void gridFlags_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell cell = gridFlags.Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.OwningColumn == gridFlags_flag)
            {
                if ((flag.value & (1 << e.RowIndex)) > 0)
                {
                    e.Graphics.FillRectangle(Brushes.LightGreen, e.CellBounds);
                    e.Graphics.DrawString("X", e.CellStyle.Font,
                                              Brushes.Black, e.CellBounds.X + e.CellBounds.Width / 2 - 7,
                                              e.CellBounds.Y + 5, StringFormat.GenericDefault);
                }
                else
                {
                    e.Graphics.FillRectangle(Brushes.LightGray, e.CellBounds);
                }
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }
            else if (cell.OwningColumn == gridFlags_color)
            {
                DSet.flags_spsRow fr = (DSet.flags_spsRow)myRows[e.RowIndex];
                System.Drawing.Color col = Color.FromArgb((int)(fr.color >> 16) & 0xFF,
                                                          (int)(fr.color >> 8) & 0xFF,
                                                          (int)(fr.color) & 0xFF);
                e.Graphics.FillRectangle(new SolidBrush(col), e.CellBounds);
                e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                e.Handled = true;
            }

        }

        private void gridFlags_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (!can_write)
                return;

            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;

            DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
            if (cell.OwningColumn is DataGridViewCheckBoxColumn)
            {
                DSet.flags_spsRow fr = (DSet.flags_spsRow)cell.OwningRow.DataBoundItem;
                fr.flag = !fr.flag;
                try
                {
                    if (fr.flag)
                        flag.value |= (byte)(1 << e.RowIndex);
                    else
                        flag.value &= (byte)~(1 << e.RowIndex);

                    refreshData(flag, lbl_caption.Text);
                    ((DataGridView)sender).InvalidateCell(cell);
                    btn_ok.PerformClick();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Fehler",
                                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        private Point sp;
        private bool moving = false;
        private bool moving_enabled = false;
        private void panel_flags_MouseDown(object sender, MouseEventArgs e)
        {
            sp = new Point(e.X, e.Y);
            moving_enabled = true;
            panel_flags.BringToFront();
        }

        private void panel_flags_MouseMove(object sender, MouseEventArgs e)
        {
            if (!moving_enabled || moving)
                return;
            moving = true;

            pos.X += e.X - sp.X;
            pos.Y += e.Y - sp.Y;
            move();

            moving = false;
        }

        private void panel_flags_MouseUp(object sender, MouseEventArgs e)
        {
            moving_enabled = false;
        }

        private void FormFlags_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape: btn_cancel.PerformClick(); break;
                case Keys.Return: if (!btn_ok.Visible) btn_cancel.PerformClick(); break;
                case Keys.F1: case Keys.F2: case Keys.F3:
                case Keys.F4: case Keys.F5: case Keys.F6:
                case Keys.F7: case Keys.F8:
                    if (!can_write)
                        break;
                    DSet.flags_spsRow fr = myRows.First(x => x.nr == ((int)e.KeyCode - (int)Keys.F1).ToString());
                    gridFlags.ClearSelection();
                    Application.DoEvents();
                    gridFlags.Rows[(int)e.KeyCode - (int)Keys.F1].Selected = true;

                    if (fr != null)
                    {
                        fr.flag = !fr.flag;
                        flag.value = getflag_db();
                        text_actValue.Text = flag.txt;
                    }
                    break;

            }
        }

        private void FormFlags_Activated(object sender, EventArgs e)
        {
            panel_flags.BackColor = Color.LightBlue;
        }

        private void FormFlags_Deactivate(object sender, EventArgs e)
        {
            panel_flags.BackColor = Color.LightGray;
        }

        private void lbl_caption_MouseDown(object sender, MouseEventArgs e)
        {
            panel_flags_MouseDown(sender, e);
        }

        private void lbl_caption_MouseMove(object sender, MouseEventArgs e)
        {
            panel_flags_MouseMove(sender, e);
        }

        private void lbl_caption_MouseUp(object sender, MouseEventArgs e)
        {
            panel_flags_MouseUp(sender, e);
        }

        private void gridFlags_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            if (gridFlags.Rows.Count == 8)
            {
                this.Size = new Size(this.Width, gridFlags.Rows[0].Height * 8 + 64); 
            }
        }

        private void child_MouseDown(object sender, MouseEventArgs e)
        {
            panel_flags.BringToFront();
        }

        private void panel_flags_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.MouseDown += new MouseEventHandler(child_MouseDown);
            e.Control.ControlAdded += new ControlEventHandler(panel_flags_ControlAdded);

            foreach (Control c in e.Control.Controls)
            {
                panel_flags_ControlAdded(null, new ControlEventArgs(c));
            }

        }
        #region Vom Windows Form-Designer generierter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormFlags));
            this.gridFlags = new System.Windows.Forms.DataGridView();
            this.gridFlags_nr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridFlags_flag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.gridFlags_description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gridFlags_color = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.langDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.flagsspsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dSet = new SPS_Simu.DSet();
            this.text_actValue = new System.Windows.Forms.TextBox();
            this.lbl_caption = new System.Windows.Forms.Label();
            this.btn_own_window = new System.Windows.Forms.Button();
            this.btn_cancel = new System.Windows.Forms.Button();
            this.panel_flags = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_ok = new System.Windows.Forms.Button();
            this.dS = new SPS_Simu.DSet();
            ((System.ComponentModel.ISupportInitialize)(this.gridFlags)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagsspsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).BeginInit();
            this.panel_flags.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
            this.SuspendLayout();
            // 
            // gridFlags
            // 
            this.gridFlags.AllowUserToAddRows = false;
            this.gridFlags.AllowUserToDeleteRows = false;
            this.gridFlags.AllowUserToResizeColumns = false;
            this.gridFlags.AllowUserToResizeRows = false;
            this.gridFlags.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridFlags.AutoGenerateColumns = false;
            this.gridFlags.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridFlags.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gridFlags_nr,
            this.gridFlags_flag,
            this.gridFlags_description,
            this.gridFlags_color,
            this.typeDataGridViewTextBoxColumn,
            this.langDataGridViewTextBoxColumn});
            this.gridFlags.DataSource = this.flagsspsBindingSource;
            this.gridFlags.Location = new System.Drawing.Point(3, 31);
            this.gridFlags.MultiSelect = false;
            this.gridFlags.Name = "gridFlags";
            this.gridFlags.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToAllHeaders;
            this.gridFlags.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gridFlags.Size = new System.Drawing.Size(338, 199);
            this.gridFlags.TabIndex = 0;
            this.gridFlags.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gridFlags_CellClick);
            this.gridFlags.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.gridFlags_CellMouseUp);
            this.gridFlags.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.gridFlags_CellPainting);
            this.gridFlags.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.gridFlags_RowsAdded);
            this.gridFlags.MouseDown += new System.Windows.Forms.MouseEventHandler(this.child_MouseDown);
            // 
            // gridFlags_nr
            // 
            this.gridFlags_nr.DataPropertyName = "nr";
            this.gridFlags_nr.HeaderText = "Bit";
            this.gridFlags_nr.Name = "gridFlags_nr";
            this.gridFlags_nr.ReadOnly = true;
            this.gridFlags_nr.Width = 30;
            // 
            // gridFlags_flag
            // 
            this.gridFlags_flag.DataPropertyName = "flag";
            this.gridFlags_flag.HeaderText = "Flag";
            this.gridFlags_flag.Name = "gridFlags_flag";
            this.gridFlags_flag.ReadOnly = true;
            this.gridFlags_flag.Width = 30;
            // 
            // gridFlags_description
            // 
            this.gridFlags_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.gridFlags_description.DataPropertyName = "description";
            this.gridFlags_description.HeaderText = "";
            this.gridFlags_description.Name = "gridFlags_description";
            // 
            // gridFlags_color
            // 
            this.gridFlags_color.DataPropertyName = "color";
            this.gridFlags_color.HeaderText = "color";
            this.gridFlags_color.Name = "gridFlags_color";
            this.gridFlags_color.Width = 40;
            // 
            // typeDataGridViewTextBoxColumn
            // 
            this.typeDataGridViewTextBoxColumn.DataPropertyName = "type";
            this.typeDataGridViewTextBoxColumn.HeaderText = "type";
            this.typeDataGridViewTextBoxColumn.Name = "typeDataGridViewTextBoxColumn";
            this.typeDataGridViewTextBoxColumn.Visible = false;
            // 
            // langDataGridViewTextBoxColumn
            // 
            this.langDataGridViewTextBoxColumn.DataPropertyName = "lang";
            this.langDataGridViewTextBoxColumn.HeaderText = "lang";
            this.langDataGridViewTextBoxColumn.Name = "langDataGridViewTextBoxColumn";
            this.langDataGridViewTextBoxColumn.Visible = false;
            // 
            // flagsspsBindingSource
            // 
            this.flagsspsBindingSource.DataMember = "flags_sps";
            this.flagsspsBindingSource.DataSource = this.dSet;
            // 
            // dSet
            // 
            this.dSet.DataSetName = "DSet";
            this.dSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // text_actValue
            // 
            this.text_actValue.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.text_actValue.Location = new System.Drawing.Point(18, 8);
            this.text_actValue.Name = "text_actValue";
            this.text_actValue.ReadOnly = true;
            this.text_actValue.Size = new System.Drawing.Size(26, 20);
            this.text_actValue.TabIndex = 4;
            this.text_actValue.MouseDown += new System.Windows.Forms.MouseEventHandler(this.child_MouseDown);
            // 
            // lbl_caption
            // 
            this.lbl_caption.AutoSize = true;
            this.lbl_caption.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_caption.Location = new System.Drawing.Point(45, 7);
            this.lbl_caption.Name = "lbl_caption";
            this.lbl_caption.Size = new System.Drawing.Size(128, 20);
            this.lbl_caption.TabIndex = 5;
            this.lbl_caption.Text = "Aktueller Wert:";
            this.lbl_caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_caption_MouseDown);
            this.lbl_caption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_caption_MouseMove);
            this.lbl_caption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_caption_MouseUp);
            // 
            // btn_own_window
            // 
            this.btn_own_window.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_own_window.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_own_window.Image = global::SPS_Simu.Properties.Resources.chain_links_icon_16;
            this.btn_own_window.Location = new System.Drawing.Point(254, 4);
            this.btn_own_window.Name = "btn_own_window";
            this.btn_own_window.Size = new System.Drawing.Size(24, 24);
            this.btn_own_window.TabIndex = 14;
            this.btn_own_window.UseVisualStyleBackColor = true;
            this.btn_own_window.Click += new System.EventHandler(this.btn_own_window_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_cancel.Image = global::SPS_Simu.Properties.Resources.delete_icon_16;
            this.btn_cancel.Location = new System.Drawing.Point(314, 4);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(24, 24);
            this.btn_cancel.TabIndex = 15;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new System.EventHandler(this.btn_cancel_Click);
            // 
            // panel_flags
            // 
            this.panel_flags.BackColor = System.Drawing.Color.LightBlue;
            this.panel_flags.Controls.Add(this.text_actValue);
            this.panel_flags.Controls.Add(this.label1);
            this.panel_flags.Controls.Add(this.lbl_caption);
            this.panel_flags.Controls.Add(this.btn_ok);
            this.panel_flags.Controls.Add(this.btn_own_window);
            this.panel_flags.Controls.Add(this.btn_cancel);
            this.panel_flags.Controls.Add(this.gridFlags);
            this.panel_flags.Location = new System.Drawing.Point(0, 0);
            this.panel_flags.Name = "panel_flags";
            this.panel_flags.Size = new System.Drawing.Size(344, 239);
            this.panel_flags.TabIndex = 16;
            this.panel_flags.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.panel_flags_ControlAdded);
            this.panel_flags.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_flags_MouseDown);
            this.panel_flags.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel_flags_MouseMove);
            this.panel_flags.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel_flags_MouseUp);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(18, 13);
            this.label1.TabIndex = 16;
            this.label1.Text = "0x";
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_ok.Image = global::SPS_Simu.Properties.Resources.checkmark_icon_16;
            this.btn_ok.Location = new System.Drawing.Point(284, 4);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(24, 24);
            this.btn_ok.TabIndex = 14;
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
            // 
            // dS
            // 
            this.dS.DataSetName = "DSet";
            this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // FormFlags
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 236);
            this.Controls.Add(this.panel_flags);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "FormFlags";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Flags";
            this.Activated += new System.EventHandler(this.FormFlags_Activated);
            this.Deactivate += new System.EventHandler(this.FormFlags_Deactivate);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormFlags_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FormFlags_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.gridFlags)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.flagsspsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dSet)).EndInit();
            this.panel_flags.ResumeLayout(false);
            this.panel_flags.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.DataGridView gridFlags;
        private System.Windows.Forms.TextBox text_actValue;
        private System.Windows.Forms.Label lbl_caption;
        private System.Windows.Forms.Button btn_own_window;
        private System.Windows.Forms.Button btn_cancel;
        public System.Windows.Forms.Panel panel_flags;
        private DSet dS;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource flagsspsBindingSource;
        private DSet dSet;
        private System.Windows.Forms.Button btn_ok;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridFlags_nr;
        private System.Windows.Forms.DataGridViewCheckBoxColumn gridFlags_flag;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridFlags_description;
        private System.Windows.Forms.DataGridViewTextBoxColumn gridFlags_color;
        private System.Windows.Forms.DataGridViewTextBoxColumn typeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn langDataGridViewTextBoxColumn;
        #endregion

    }

    public class Flag
    {
        byte _value;
        string _txt;

        public byte value
        {
            set { _value = value; _txt = value.ToString("X2"); }
            get { return _value; }
        }

        public string txt
        {
            set { _txt = value;
                _value = byte.Parse(value, System.Globalization.NumberStyles.HexNumber); }
            get { return _txt; }
        }

        public Flag(string value)
        {
            if (value == "")
                value = "00";

            _txt = value.Replace("0x","");
            _value = (byte)dravivio_hlp.str2long("0x" + _txt, dravivio_hlp.TABTYP.HEX8);
        }

        public Flag(byte value)
        {
            _value = value;
            _txt = dravivio_hlp.int2hex(value, dravivio_hlp.TABTYP.HEX8, false);
        }
    }
}
