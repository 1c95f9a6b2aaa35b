namespace rentaLin
{
    partial class tabData
    {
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

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.btn_reload = new System.Windows.Forms.Button();
            this.check_only_block1 = new System.Windows.Forms.CheckBox();
            this.grp_veh_status_cmd = new System.Windows.Forms.GroupBox();
            this.num_veh = new System.Windows.Forms.TextBox();
            this.lbl_veh = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbl_running = new System.Windows.Forms.Label();
            this.combo_no = new System.Windows.Forms.ComboBox();
            this.btn_delete = new System.Windows.Forms.Button();
            this.btn_append = new System.Windows.Forms.Button();
            this.btn_instert = new System.Windows.Forms.Button();
            this.btn_copy = new System.Windows.Forms.Button();
            this.btn_new_row = new System.Windows.Forms.Button();
            this.btn_save = new System.Windows.Forms.Button();
            this.btn_load = new System.Windows.Forms.Button();
            this.num_datalen = new System.Windows.Forms.NumericUpDown();
            this.lbl_count_bytes = new System.Windows.Forms.Label();
            this.btn_cycle = new System.Windows.Forms.Button();
            this.grid_data = new System.Windows.Forms.DataGridView();
            this.grid_data_wert = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_data_hex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.spyDSet = new rentaLin.SpyDSet();
            this.grid_types = new System.Windows.Forms.DataGridView();
            this.grid_types_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_types_typ = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.grid_types_count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_types_value = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_types_id = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbl_plc_no = new System.Windows.Forms.Label();
            this.lbl_cyclic_time = new System.Windows.Forms.Label();
            this.lbl_name = new System.Windows.Forms.Label();
            this.txt_name = new System.Windows.Forms.TextBox();
            this.configBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.num_time = new System.Windows.Forms.NumericUpDown();
            this.ton_texter = new System.Windows.Forms.Timer(this.components);
            this.ton_copy = new System.Windows.Forms.Timer(this.components);
            this.tabControl1.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.grp_veh_status_cmd.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_datalen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_data)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spyDSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_types)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.typesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_time)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(815, 649);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.btn_reload);
            this.tabPage.Controls.Add(this.check_only_block1);
            this.tabPage.Controls.Add(this.grp_veh_status_cmd);
            this.tabPage.Controls.Add(this.lbl_running);
            this.tabPage.Controls.Add(this.combo_no);
            this.tabPage.Controls.Add(this.btn_delete);
            this.tabPage.Controls.Add(this.btn_append);
            this.tabPage.Controls.Add(this.btn_instert);
            this.tabPage.Controls.Add(this.btn_copy);
            this.tabPage.Controls.Add(this.btn_new_row);
            this.tabPage.Controls.Add(this.btn_save);
            this.tabPage.Controls.Add(this.btn_load);
            this.tabPage.Controls.Add(this.num_datalen);
            this.tabPage.Controls.Add(this.lbl_count_bytes);
            this.tabPage.Controls.Add(this.btn_cycle);
            this.tabPage.Controls.Add(this.grid_data);
            this.tabPage.Controls.Add(this.grid_types);
            this.tabPage.Controls.Add(this.lbl_plc_no);
            this.tabPage.Controls.Add(this.lbl_cyclic_time);
            this.tabPage.Controls.Add(this.lbl_name);
            this.tabPage.Controls.Add(this.txt_name);
            this.tabPage.Controls.Add(this.num_time);
            this.tabPage.Location = new System.Drawing.Point(4, 22);
            this.tabPage.Name = "tabPage";
            this.tabPage.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage.Size = new System.Drawing.Size(807, 623);
            this.tabPage.TabIndex = 0;
            this.tabPage.Text = "Name";
            this.tabPage.UseVisualStyleBackColor = true;
            // 
            // btn_reload
            // 
            this.btn_reload.Image = global::rentaLin.Properties.Resources.trash_icon_24;
            this.btn_reload.Location = new System.Drawing.Point(6, 447);
            this.btn_reload.Name = "btn_reload";
            this.btn_reload.Size = new System.Drawing.Size(92, 32);
            this.btn_reload.TabIndex = 16;
            this.btn_reload.Text = "reload";
            this.btn_reload.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_reload.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_reload.UseVisualStyleBackColor = true;
            this.btn_reload.Visible = false;
            this.btn_reload.Click += new System.EventHandler(this.btn_reload_Click);
            // 
            // check_only_block1
            // 
            this.check_only_block1.AutoSize = true;
            this.check_only_block1.Checked = true;
            this.check_only_block1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_only_block1.Location = new System.Drawing.Point(9, 113);
            this.check_only_block1.Name = "check_only_block1";
            this.check_only_block1.Size = new System.Drawing.Size(80, 17);
            this.check_only_block1.TabIndex = 15;
            this.check_only_block1.Text = "nur Block 1";
            this.check_only_block1.UseVisualStyleBackColor = true;
            // 
            // grp_veh_status_cmd
            // 
            this.grp_veh_status_cmd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grp_veh_status_cmd.Controls.Add(this.num_veh);
            this.grp_veh_status_cmd.Controls.Add(this.lbl_veh);
            this.grp_veh_status_cmd.Controls.Add(this.label1);
            this.grp_veh_status_cmd.Location = new System.Drawing.Point(562, 460);
            this.grp_veh_status_cmd.Name = "grp_veh_status_cmd";
            this.grp_veh_status_cmd.Size = new System.Drawing.Size(235, 156);
            this.grp_veh_status_cmd.TabIndex = 14;
            this.grp_veh_status_cmd.TabStop = false;
            this.grp_veh_status_cmd.Text = "groupBox1";
            // 
            // num_veh
            // 
            this.num_veh.Location = new System.Drawing.Point(72, 13);
            this.num_veh.Name = "num_veh";
            this.num_veh.Size = new System.Drawing.Size(81, 20);
            this.num_veh.TabIndex = 7;
            this.num_veh.Text = "31";
            // 
            // lbl_veh
            // 
            this.lbl_veh.AutoSize = true;
            this.lbl_veh.Location = new System.Drawing.Point(6, 46);
            this.lbl_veh.Name = "lbl_veh";
            this.lbl_veh.Size = new System.Drawing.Size(86, 13);
            this.lbl_veh.TabIndex = 5;
            this.lbl_veh.Text = "no vehicle found";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 6;
            this.label1.Text = "Vehicle no.";
            // 
            // lbl_running
            // 
            this.lbl_running.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_running.AutoSize = true;
            this.lbl_running.BackColor = System.Drawing.Color.Red;
            this.lbl_running.Location = new System.Drawing.Point(296, 11);
            this.lbl_running.Name = "lbl_running";
            this.lbl_running.Size = new System.Drawing.Size(47, 13);
            this.lbl_running.TabIndex = 13;
            this.lbl_running.Text = "Stopped";
            // 
            // combo_no
            // 
            this.combo_no.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.combo_no.FormattingEnabled = true;
            this.combo_no.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.combo_no.Location = new System.Drawing.Point(9, 86);
            this.combo_no.Name = "combo_no";
            this.combo_no.Size = new System.Drawing.Size(63, 21);
            this.combo_no.TabIndex = 1;
            this.combo_no.SelectedIndexChanged += new System.EventHandler(this.combo_no_SelectedIndexChanged);
            // 
            // btn_delete
            // 
            this.btn_delete.Image = global::rentaLin.Properties.Resources.trash_icon_24;
            this.btn_delete.Location = new System.Drawing.Point(6, 409);
            this.btn_delete.Name = "btn_delete";
            this.btn_delete.Size = new System.Drawing.Size(92, 32);
            this.btn_delete.TabIndex = 8;
            this.btn_delete.Text = "Löschen";
            this.btn_delete.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_delete.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_delete.UseVisualStyleBackColor = true;
            this.btn_delete.Click += new System.EventHandler(this.btn_delete_Click);
            // 
            // btn_append
            // 
            this.btn_append.Image = global::rentaLin.Properties.Resources.clipboard_past_icon_24;
            this.btn_append.Location = new System.Drawing.Point(6, 360);
            this.btn_append.Name = "btn_append";
            this.btn_append.Size = new System.Drawing.Size(92, 32);
            this.btn_append.TabIndex = 7;
            this.btn_append.Text = "Anhängen";
            this.btn_append.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_append.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_append.UseVisualStyleBackColor = true;
            this.btn_append.Click += new System.EventHandler(this.btn_append_Click);
            // 
            // btn_instert
            // 
            this.btn_instert.Image = global::rentaLin.Properties.Resources.clipboard_past_icon_24;
            this.btn_instert.Location = new System.Drawing.Point(6, 322);
            this.btn_instert.Name = "btn_instert";
            this.btn_instert.Size = new System.Drawing.Size(92, 32);
            this.btn_instert.TabIndex = 6;
            this.btn_instert.Text = "Einfügen";
            this.btn_instert.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_instert.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_instert.UseVisualStyleBackColor = true;
            this.btn_instert.Click += new System.EventHandler(this.btn_instert_Click);
            // 
            // btn_copy
            // 
            this.btn_copy.Image = global::rentaLin.Properties.Resources.clipboard_copy_icon_24;
            this.btn_copy.Location = new System.Drawing.Point(6, 275);
            this.btn_copy.Name = "btn_copy";
            this.btn_copy.Size = new System.Drawing.Size(92, 32);
            this.btn_copy.TabIndex = 5;
            this.btn_copy.Text = "Kopieren";
            this.btn_copy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_copy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_copy.UseVisualStyleBackColor = true;
            this.btn_copy.Click += new System.EventHandler(this.btn_copy_Click);
            // 
            // btn_new_row
            // 
            this.btn_new_row.Image = global::rentaLin.Properties.Resources.doc_plus_icon_24;
            this.btn_new_row.Location = new System.Drawing.Point(6, 226);
            this.btn_new_row.Name = "btn_new_row";
            this.btn_new_row.Size = new System.Drawing.Size(92, 32);
            this.btn_new_row.TabIndex = 4;
            this.btn_new_row.Text = "Neue Zeile";
            this.btn_new_row.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_new_row.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_new_row.UseVisualStyleBackColor = true;
            this.btn_new_row.Click += new System.EventHandler(this.btn_new_row_Click);
            // 
            // btn_save
            // 
            this.btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_save.Image = global::rentaLin.Properties.Resources.save_icon_24;
            this.btn_save.Location = new System.Drawing.Point(6, 585);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(92, 32);
            this.btn_save.TabIndex = 10;
            this.btn_save.Text = "Speichern";
            this.btn_save.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_save.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // btn_load
            // 
            this.btn_load.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_load.Image = global::rentaLin.Properties.Resources.folder_open_icon_24;
            this.btn_load.Location = new System.Drawing.Point(6, 547);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new System.Drawing.Size(92, 32);
            this.btn_load.TabIndex = 9;
            this.btn_load.Text = "Laden";
            this.btn_load.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_load.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new System.EventHandler(this.btn_load_Click);
            // 
            // num_datalen
            // 
            this.num_datalen.Location = new System.Drawing.Point(9, 198);
            this.num_datalen.Maximum = new decimal(new int[] {
            944,
            0,
            0,
            0});
            this.num_datalen.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_datalen.Name = "num_datalen";
            this.num_datalen.Size = new System.Drawing.Size(63, 20);
            this.num_datalen.TabIndex = 3;
            this.num_datalen.Value = new decimal(new int[] {
            944,
            0,
            0,
            0});
            this.num_datalen.ValueChanged += new System.EventHandler(this.txt_changed);
            // 
            // lbl_count_bytes
            // 
            this.lbl_count_bytes.AutoSize = true;
            this.lbl_count_bytes.Location = new System.Drawing.Point(9, 182);
            this.lbl_count_bytes.Name = "lbl_count_bytes";
            this.lbl_count_bytes.Size = new System.Drawing.Size(86, 13);
            this.lbl_count_bytes.TabIndex = 9;
            this.lbl_count_bytes.Text = "Anzahl der Bytes";
            // 
            // btn_cycle
            // 
            this.btn_cycle.Image = global::rentaLin.Properties.Resources.eye_icon_24;
            this.btn_cycle.Location = new System.Drawing.Point(6, 34);
            this.btn_cycle.Name = "btn_cycle";
            this.btn_cycle.Size = new System.Drawing.Size(92, 32);
            this.btn_cycle.TabIndex = 0;
            this.btn_cycle.Text = "Start";
            this.btn_cycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_cycle.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_cycle.UseVisualStyleBackColor = true;
            this.btn_cycle.Click += new System.EventHandler(this.btn_cycle_Click);
            // 
            // grid_data
            // 
            this.grid_data.AllowUserToAddRows = false;
            this.grid_data.AllowUserToDeleteRows = false;
            this.grid_data.AllowUserToResizeColumns = false;
            this.grid_data.AllowUserToResizeRows = false;
            this.grid_data.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_data.AutoGenerateColumns = false;
            this.grid_data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_data.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_data_wert,
            this.grid_data_hex});
            this.grid_data.DataSource = this.dataBindingSource;
            this.grid_data.Location = new System.Drawing.Point(558, 34);
            this.grid_data.Name = "grid_data";
            this.grid_data.ReadOnly = true;
            this.grid_data.RowHeadersWidth = 70;
            this.grid_data.Size = new System.Drawing.Size(240, 420);
            this.grid_data.TabIndex = 12;
            this.grid_data.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_data_RowsAdded);
            // 
            // grid_data_wert
            // 
            this.grid_data_wert.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_data_wert.DataPropertyName = "wert";
            this.grid_data_wert.HeaderText = "wert";
            this.grid_data_wert.Name = "grid_data_wert";
            this.grid_data_wert.ReadOnly = true;
            // 
            // grid_data_hex
            // 
            this.grid_data_hex.DataPropertyName = "hex";
            this.grid_data_hex.HeaderText = "hex";
            this.grid_data_hex.Name = "grid_data_hex";
            this.grid_data_hex.ReadOnly = true;
            this.grid_data_hex.Width = 70;
            // 
            // dataBindingSource
            // 
            this.dataBindingSource.DataMember = "data";
            this.dataBindingSource.DataSource = this.spyDSet;
            // 
            // spyDSet
            // 
            this.spyDSet.DataSetName = "SpyDSet";
            this.spyDSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // grid_types
            // 
            this.grid_types.AllowUserToResizeColumns = false;
            this.grid_types.AllowUserToResizeRows = false;
            this.grid_types.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_types.AutoGenerateColumns = false;
            this.grid_types.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_types.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_types_name,
            this.grid_types_typ,
            this.grid_types_count,
            this.grid_types_value,
            this.grid_types_id});
            this.grid_types.DataSource = this.typesBindingSource;
            this.grid_types.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            this.grid_types.Location = new System.Drawing.Point(104, 34);
            this.grid_types.Name = "grid_types";
            this.grid_types.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_types.Size = new System.Drawing.Size(448, 583);
            this.grid_types.TabIndex = 11;
            this.grid_types.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_types_CellPainting);
            this.grid_types.CurrentCellChanged += new System.EventHandler(this.grid_types_CurrentCellChanged);
            // 
            // grid_types_name
            // 
            this.grid_types_name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_types_name.DataPropertyName = "name";
            this.grid_types_name.HeaderText = "Name";
            this.grid_types_name.Name = "grid_types_name";
            this.grid_types_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // grid_types_typ
            // 
            this.grid_types_typ.DataPropertyName = "typ";
            this.grid_types_typ.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.grid_types_typ.HeaderText = "Typ";
            this.grid_types_typ.Name = "grid_types_typ";
            this.grid_types_typ.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_types_typ.Width = 150;
            // 
            // grid_types_count
            // 
            this.grid_types_count.DataPropertyName = "count";
            this.grid_types_count.HeaderText = "Anzahl";
            this.grid_types_count.Name = "grid_types_count";
            this.grid_types_count.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_types_count.Width = 40;
            // 
            // grid_types_value
            // 
            this.grid_types_value.DataPropertyName = "value";
            this.grid_types_value.HeaderText = "Wert";
            this.grid_types_value.Name = "grid_types_value";
            this.grid_types_value.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.grid_types_value.Width = 70;
            // 
            // grid_types_id
            // 
            this.grid_types_id.DataPropertyName = "id";
            this.grid_types_id.HeaderText = "id";
            this.grid_types_id.Name = "grid_types_id";
            this.grid_types_id.Visible = false;
            // 
            // typesBindingSource
            // 
            this.typesBindingSource.DataMember = "types";
            this.typesBindingSource.DataSource = this.spyDSet;
            // 
            // lbl_plc_no
            // 
            this.lbl_plc_no.AutoSize = true;
            this.lbl_plc_no.Location = new System.Drawing.Point(9, 70);
            this.lbl_plc_no.Name = "lbl_plc_no";
            this.lbl_plc_no.Size = new System.Drawing.Size(47, 13);
            this.lbl_plc_no.TabIndex = 4;
            this.lbl_plc_no.Text = "PLC No.";
            // 
            // lbl_cyclic_time
            // 
            this.lbl_cyclic_time.AutoSize = true;
            this.lbl_cyclic_time.Location = new System.Drawing.Point(9, 143);
            this.lbl_cyclic_time.Name = "lbl_cyclic_time";
            this.lbl_cyclic_time.Size = new System.Drawing.Size(81, 13);
            this.lbl_cyclic_time.TabIndex = 4;
            this.lbl_cyclic_time.Text = "Zykluszeit in ms";
            // 
            // lbl_name
            // 
            this.lbl_name.AutoSize = true;
            this.lbl_name.Location = new System.Drawing.Point(6, 11);
            this.lbl_name.Name = "lbl_name";
            this.lbl_name.Size = new System.Drawing.Size(35, 13);
            this.lbl_name.TabIndex = 3;
            this.lbl_name.Text = "Name";
            // 
            // txt_name
            // 
            this.txt_name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_name.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.configBindingSource, "name", true));
            this.txt_name.Location = new System.Drawing.Point(47, 8);
            this.txt_name.Name = "txt_name";
            this.txt_name.Size = new System.Drawing.Size(243, 20);
            this.txt_name.TabIndex = 1;
            this.txt_name.Text = "Name";
            this.txt_name.TextChanged += new System.EventHandler(this.txt_changed);
            // 
            // configBindingSource
            // 
            this.configBindingSource.DataMember = "config";
            this.configBindingSource.DataSource = this.spyDSet;
            // 
            // num_time
            // 
            this.num_time.Location = new System.Drawing.Point(9, 159);
            this.num_time.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
            this.num_time.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_time.Name = "num_time";
            this.num_time.Size = new System.Drawing.Size(63, 20);
            this.num_time.TabIndex = 2;
            this.num_time.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.num_time.ValueChanged += new System.EventHandler(this.txt_changed);
            // 
            // ton_texter
            // 
            this.ton_texter.Enabled = true;
            this.ton_texter.Interval = 300;
            this.ton_texter.Tick += new System.EventHandler(this.ton_texter_Tick);
            // 
            // ton_copy
            // 
            this.ton_copy.Enabled = true;
            this.ton_copy.Interval = 50;
            this.ton_copy.Tick += new System.EventHandler(this.ton_copy_Tick);
            // 
            // tabData
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.tabControl1);
            this.Name = "tabData";
            this.Size = new System.Drawing.Size(815, 649);
            this.tabControl1.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.tabPage.PerformLayout();
            this.grp_veh_status_cmd.ResumeLayout(false);
            this.grp_veh_status_cmd.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_datalen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_data)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spyDSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid_types)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.typesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_time)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        public System.Windows.Forms.TabPage tabPage;
        private System.Windows.Forms.DataGridView grid_types;
        private System.Windows.Forms.Label lbl_cyclic_time;
        private System.Windows.Forms.Label lbl_name;
        private System.Windows.Forms.TextBox txt_name;
        private System.Windows.Forms.NumericUpDown num_time;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_data_wert;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_data_hex;
        private System.Windows.Forms.Button btn_cycle;
        private System.Windows.Forms.DataGridView grid_data;
        private System.Windows.Forms.NumericUpDown num_datalen;
        private System.Windows.Forms.Label lbl_count_bytes;
        private System.Windows.Forms.Button btn_save;
        private System.Windows.Forms.Button btn_load;
        private System.Windows.Forms.BindingSource dataBindingSource;
        private SpyDSet spyDSet;
        private System.Windows.Forms.BindingSource typesBindingSource;
        private System.Windows.Forms.BindingSource configBindingSource;
        private System.Windows.Forms.Label lbl_plc_no;
        private System.Windows.Forms.Timer ton_texter;
        private System.Windows.Forms.Timer ton_copy;
        private System.Windows.Forms.Button btn_instert;
        private System.Windows.Forms.Button btn_copy;
        private System.Windows.Forms.Button btn_new_row;
        private System.Windows.Forms.Button btn_append;
        private System.Windows.Forms.Button btn_delete;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_types_name;
        private System.Windows.Forms.DataGridViewComboBoxColumn grid_types_typ;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_types_count;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_types_value;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_types_id;
        private System.Windows.Forms.ComboBox combo_no;
        private System.Windows.Forms.Label lbl_running;
        private System.Windows.Forms.GroupBox grp_veh_status_cmd;
        private System.Windows.Forms.TextBox num_veh;
        private System.Windows.Forms.Label lbl_veh;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox check_only_block1;
        private System.Windows.Forms.Button btn_reload;
    }
}
