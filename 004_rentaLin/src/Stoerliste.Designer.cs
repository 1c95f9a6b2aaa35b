namespace rentaLin
{
    partial class Stoerliste
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Stoerliste));
            this.grid_errors = new Zuby.ADGV.AdvancedDataGridView();
            this.datetimeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.errorDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.textDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fzDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tcuDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cmdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte24DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte25DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte26DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte27DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte28DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte29DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte30DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.byte31DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.arg1DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.arg2DataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isErrorDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.errorlistBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dS = new UserDataSet();
            this.btn_read_all = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_load = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_del_filter = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_clear_table = new System.Windows.Forms.Button();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.grid_errors)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorlistBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).BeginInit();
            this.SuspendLayout();
            // 
            // grid_errors
            // 
            this.grid_errors.AllowUserToAddRows = false;
            this.grid_errors.AllowUserToResizeRows = false;
            this.grid_errors.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_errors.AutoGenerateColumns = false;
            this.grid_errors.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.grid_errors.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_errors.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.datetimeDataGridViewTextBoxColumn,
            this.stateDataGridViewTextBoxColumn,
            this.errorDataGridViewTextBoxColumn,
            this.textDataGridViewTextBoxColumn,
            this.fzDataGridViewTextBoxColumn,
            this.tcuDataGridViewTextBoxColumn,
            this.cmdDataGridViewTextBoxColumn,
            this.byte24DataGridViewTextBoxColumn,
            this.byte25DataGridViewTextBoxColumn,
            this.byte26DataGridViewTextBoxColumn,
            this.byte27DataGridViewTextBoxColumn,
            this.byte28DataGridViewTextBoxColumn,
            this.byte29DataGridViewTextBoxColumn,
            this.byte30DataGridViewTextBoxColumn,
            this.byte31DataGridViewTextBoxColumn,
            this.cidDataGridViewTextBoxColumn,
            this.arg1DataGridViewTextBoxColumn,
            this.arg2DataGridViewTextBoxColumn,
            this.isErrorDataGridViewCheckBoxColumn});
            this.grid_errors.DataSource = this.errorlistBindingSource;
            this.grid_errors.FilterAndSortEnabled = true;
            this.grid_errors.FilterStringChangedInvokeBeforeDatasourceUpdate = true;
            this.grid_errors.Location = new System.Drawing.Point(12, 41);
            this.grid_errors.Name = "grid_errors";
            this.grid_errors.ReadOnly = true;
            this.grid_errors.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.grid_errors.RowHeadersWidth = 20;
            this.grid_errors.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_errors.Size = new System.Drawing.Size(1560, 679);
            this.grid_errors.SortStringChangedInvokeBeforeDatasourceUpdate = true;
            this.grid_errors.TabIndex = 0;
            this.grid_errors.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_errors_CellPainting);
            this.grid_errors.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_errors_RowsAdded);
            // 
            // datetimeDataGridViewTextBoxColumn
            // 
            this.datetimeDataGridViewTextBoxColumn.DataPropertyName = "datetime";
            dataGridViewCellStyle1.Format = "yyyy-MM-dd HH:mm:ss.fff";
            this.datetimeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.datetimeDataGridViewTextBoxColumn.HeaderText = "datetime";
            this.datetimeDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.datetimeDataGridViewTextBoxColumn.Name = "datetimeDataGridViewTextBoxColumn";
            this.datetimeDataGridViewTextBoxColumn.ReadOnly = true;
            this.datetimeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.datetimeDataGridViewTextBoxColumn.Width = 150;
            // 
            // stateDataGridViewTextBoxColumn
            // 
            this.stateDataGridViewTextBoxColumn.DataPropertyName = "state";
            dataGridViewCellStyle2.Format = "X2";
            this.stateDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.stateDataGridViewTextBoxColumn.HeaderText = "state (hex)";
            this.stateDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.stateDataGridViewTextBoxColumn.Name = "stateDataGridViewTextBoxColumn";
            this.stateDataGridViewTextBoxColumn.ReadOnly = true;
            this.stateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.stateDataGridViewTextBoxColumn.Width = 60;
            // 
            // errorDataGridViewTextBoxColumn
            // 
            this.errorDataGridViewTextBoxColumn.DataPropertyName = "error";
            dataGridViewCellStyle3.Format = "X2";
            this.errorDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.errorDataGridViewTextBoxColumn.HeaderText = "error (hex)";
            this.errorDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.errorDataGridViewTextBoxColumn.Name = "errorDataGridViewTextBoxColumn";
            this.errorDataGridViewTextBoxColumn.ReadOnly = true;
            this.errorDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.errorDataGridViewTextBoxColumn.Width = 60;
            // 
            // textDataGridViewTextBoxColumn
            // 
            this.textDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.textDataGridViewTextBoxColumn.DataPropertyName = "text";
            this.textDataGridViewTextBoxColumn.FillWeight = 1000F;
            this.textDataGridViewTextBoxColumn.HeaderText = "text";
            this.textDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
            this.textDataGridViewTextBoxColumn.ReadOnly = true;
            this.textDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            // 
            // fzDataGridViewTextBoxColumn
            // 
            this.fzDataGridViewTextBoxColumn.DataPropertyName = "fz";
            this.fzDataGridViewTextBoxColumn.HeaderText = "veh";
            this.fzDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.fzDataGridViewTextBoxColumn.Name = "fzDataGridViewTextBoxColumn";
            this.fzDataGridViewTextBoxColumn.ReadOnly = true;
            this.fzDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.fzDataGridViewTextBoxColumn.Width = 60;
            // 
            // tcuDataGridViewTextBoxColumn
            // 
            this.tcuDataGridViewTextBoxColumn.DataPropertyName = "tcu";
            this.tcuDataGridViewTextBoxColumn.HeaderText = "tcu";
            this.tcuDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.tcuDataGridViewTextBoxColumn.Name = "tcuDataGridViewTextBoxColumn";
            this.tcuDataGridViewTextBoxColumn.ReadOnly = true;
            this.tcuDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.tcuDataGridViewTextBoxColumn.Width = 60;
            // 
            // cmdDataGridViewTextBoxColumn
            // 
            this.cmdDataGridViewTextBoxColumn.DataPropertyName = "cmd";
            dataGridViewCellStyle4.Format = "X2";
            this.cmdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.cmdDataGridViewTextBoxColumn.HeaderText = "cmd (hex)";
            this.cmdDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.cmdDataGridViewTextBoxColumn.Name = "cmdDataGridViewTextBoxColumn";
            this.cmdDataGridViewTextBoxColumn.ReadOnly = true;
            this.cmdDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cmdDataGridViewTextBoxColumn.Width = 60;
            // 
            // byte24DataGridViewTextBoxColumn
            // 
            this.byte24DataGridViewTextBoxColumn.DataPropertyName = "byte24";
            this.byte24DataGridViewTextBoxColumn.HeaderText = "byte24";
            this.byte24DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte24DataGridViewTextBoxColumn.Name = "byte24DataGridViewTextBoxColumn";
            this.byte24DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte24DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte24DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte25DataGridViewTextBoxColumn
            // 
            this.byte25DataGridViewTextBoxColumn.DataPropertyName = "byte25";
            this.byte25DataGridViewTextBoxColumn.HeaderText = "byte25";
            this.byte25DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte25DataGridViewTextBoxColumn.Name = "byte25DataGridViewTextBoxColumn";
            this.byte25DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte25DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte25DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte26DataGridViewTextBoxColumn
            // 
            this.byte26DataGridViewTextBoxColumn.DataPropertyName = "byte26";
            this.byte26DataGridViewTextBoxColumn.HeaderText = "byte26";
            this.byte26DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte26DataGridViewTextBoxColumn.Name = "byte26DataGridViewTextBoxColumn";
            this.byte26DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte26DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte26DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte27DataGridViewTextBoxColumn
            // 
            this.byte27DataGridViewTextBoxColumn.DataPropertyName = "byte27";
            this.byte27DataGridViewTextBoxColumn.HeaderText = "byte27";
            this.byte27DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte27DataGridViewTextBoxColumn.Name = "byte27DataGridViewTextBoxColumn";
            this.byte27DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte27DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte27DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte28DataGridViewTextBoxColumn
            // 
            this.byte28DataGridViewTextBoxColumn.DataPropertyName = "byte28";
            this.byte28DataGridViewTextBoxColumn.HeaderText = "byte28";
            this.byte28DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte28DataGridViewTextBoxColumn.Name = "byte28DataGridViewTextBoxColumn";
            this.byte28DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte28DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte28DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte29DataGridViewTextBoxColumn
            // 
            this.byte29DataGridViewTextBoxColumn.DataPropertyName = "byte29";
            this.byte29DataGridViewTextBoxColumn.HeaderText = "byte29";
            this.byte29DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte29DataGridViewTextBoxColumn.Name = "byte29DataGridViewTextBoxColumn";
            this.byte29DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte29DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte29DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte30DataGridViewTextBoxColumn
            // 
            this.byte30DataGridViewTextBoxColumn.DataPropertyName = "byte30";
            this.byte30DataGridViewTextBoxColumn.HeaderText = "byte30";
            this.byte30DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte30DataGridViewTextBoxColumn.Name = "byte30DataGridViewTextBoxColumn";
            this.byte30DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte30DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte30DataGridViewTextBoxColumn.Visible = false;
            // 
            // byte31DataGridViewTextBoxColumn
            // 
            this.byte31DataGridViewTextBoxColumn.DataPropertyName = "byte31";
            this.byte31DataGridViewTextBoxColumn.HeaderText = "byte31";
            this.byte31DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.byte31DataGridViewTextBoxColumn.Name = "byte31DataGridViewTextBoxColumn";
            this.byte31DataGridViewTextBoxColumn.ReadOnly = true;
            this.byte31DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.byte31DataGridViewTextBoxColumn.Visible = false;
            // 
            // cidDataGridViewTextBoxColumn
            // 
            this.cidDataGridViewTextBoxColumn.DataPropertyName = "cid";
            dataGridViewCellStyle5.Format = "X2";
            this.cidDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.cidDataGridViewTextBoxColumn.HeaderText = "cid (hex)";
            this.cidDataGridViewTextBoxColumn.MinimumWidth = 22;
            this.cidDataGridViewTextBoxColumn.Name = "cidDataGridViewTextBoxColumn";
            this.cidDataGridViewTextBoxColumn.ReadOnly = true;
            this.cidDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.cidDataGridViewTextBoxColumn.Width = 60;
            // 
            // arg1DataGridViewTextBoxColumn
            // 
            this.arg1DataGridViewTextBoxColumn.DataPropertyName = "arg1";
            this.arg1DataGridViewTextBoxColumn.HeaderText = "arg1";
            this.arg1DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.arg1DataGridViewTextBoxColumn.Name = "arg1DataGridViewTextBoxColumn";
            this.arg1DataGridViewTextBoxColumn.ReadOnly = true;
            this.arg1DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.arg1DataGridViewTextBoxColumn.Width = 60;
            // 
            // arg2DataGridViewTextBoxColumn
            // 
            this.arg2DataGridViewTextBoxColumn.DataPropertyName = "arg2";
            this.arg2DataGridViewTextBoxColumn.HeaderText = "arg2";
            this.arg2DataGridViewTextBoxColumn.MinimumWidth = 22;
            this.arg2DataGridViewTextBoxColumn.Name = "arg2DataGridViewTextBoxColumn";
            this.arg2DataGridViewTextBoxColumn.ReadOnly = true;
            this.arg2DataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.arg2DataGridViewTextBoxColumn.Width = 60;
            // 
            // isErrorDataGridViewCheckBoxColumn
            // 
            this.isErrorDataGridViewCheckBoxColumn.DataPropertyName = "isError";
            this.isErrorDataGridViewCheckBoxColumn.HeaderText = "isError";
            this.isErrorDataGridViewCheckBoxColumn.MinimumWidth = 22;
            this.isErrorDataGridViewCheckBoxColumn.Name = "isErrorDataGridViewCheckBoxColumn";
            this.isErrorDataGridViewCheckBoxColumn.ReadOnly = true;
            this.isErrorDataGridViewCheckBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.isErrorDataGridViewCheckBoxColumn.Visible = false;
            this.isErrorDataGridViewCheckBoxColumn.Width = 50;
            // 
            // errorlistBindingSource
            // 
            this.errorlistBindingSource.DataMember = "errorlist";
            this.errorlistBindingSource.DataSource = this.dS;
            // 
            // dS
            // 
            this.dS.DataSetName = "DS";
            this.dS.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btn_read_all
            // 
            this.btn_read_all.Location = new System.Drawing.Point(12, 12);
            this.btn_read_all.Name = "btn_read_all";
            this.btn_read_all.Size = new System.Drawing.Size(99, 23);
            this.btn_read_all.TabIndex = 1;
            this.btn_read_all.Text = "MCU Log lesen";
            this.btn_read_all.UseVisualStyleBackColor = true;
            this.btn_read_all.Click += new System.EventHandler(this.menu_read_errors_Click);
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(117, 12);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(99, 23);
            this.btn_save.TabIndex = 1;
            this.btn_save.Text = "Liste speichern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_load
            // 
            this.btn_load.Location = new System.Drawing.Point(222, 12);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new System.Drawing.Size(99, 23);
            this.btn_load.TabIndex = 1;
            this.btn_load.Text = "Liste laden";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_del_filter
            // 
            this.btn_del_filter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_del_filter.Location = new System.Drawing.Point(1473, 12);
            this.btn_del_filter.Name = "btn_del_filter";
            this.btn_del_filter.Size = new System.Drawing.Size(99, 23);
            this.btn_del_filter.TabIndex = 1;
            this.btn_del_filter.Text = "Filter löschen";
            this.btn_del_filter.UseVisualStyleBackColor = true;
            this.btn_del_filter.Click += new System.EventHandler(this.btn_del_filter_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(504, 12);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(99, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "Liste laden";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btn_clear_table
            // 
            this.btn_clear_table.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_clear_table.Location = new System.Drawing.Point(12, 726);
            this.btn_clear_table.Name = "btn_clear_table";
            this.btn_clear_table.Size = new System.Drawing.Size(99, 23);
            this.btn_clear_table.TabIndex = 1;
            this.btn_clear_table.Text = "Liste leeren";
            this.btn_clear_table.UseVisualStyleBackColor = true;
            this.btn_clear_table.Click += new System.EventHandler(this.btn_clear_table_Click);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(645, 13);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(80, 17);
            this.checkBox1.TabIndex = 2;
            this.checkBox1.Text = "checkBox1";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.Visible = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Stoerliste
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1584, 761);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.btn_clear_table);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btn_del_filter);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.btn_save);
            this.Controls.Add(this.btn_read_all);
            this.Controls.Add(this.grid_errors);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Stoerliste";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FormErrors";
            this.Activated += new System.EventHandler(this.Stoerliste_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Stoerliste_FormClosing);
            this.Shown += new System.EventHandler(this.Stoerliste_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.grid_errors)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorlistBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
            // after EndInit: Mono's BindingSource refuses a sort while the data set is initialising
            this.errorlistBindingSource.Sort = "datetime desc";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Zuby.ADGV.AdvancedDataGridView grid_errors;
        private System.Windows.Forms.DataGridViewTextBoxColumn datetimeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn stateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn errorDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn textDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fzDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn tcuDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cmdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte24DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte25DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte26DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte27DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte28DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte29DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte30DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn byte31DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn cidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn arg1DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn arg2DataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isErrorDataGridViewCheckBoxColumn;
        private System.Windows.Forms.BindingSource errorlistBindingSource;
        private UserDataSet dS;
        private System.Windows.Forms.Button btn_read_all;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_load;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btn_del_filter;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_clear_table;
        private System.Windows.Forms.CheckBox checkBox1;
    }
}
