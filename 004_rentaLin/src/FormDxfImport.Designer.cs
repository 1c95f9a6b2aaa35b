namespace rentaLin
{
    partial class FormDxfImport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btn_dxf_import = new System.Windows.Forms.Button();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.btn_reverse = new System.Windows.Forms.Button();
            this.grp_select_layers = new System.Windows.Forms.GroupBox();
            this.lbl_layers = new System.Windows.Forms.Label();
            this.list_layers = new System.Windows.Forms.ListBox();
            this.list_sel_layers = new System.Windows.Forms.ListBox();
            this.lbl_devider_layer = new System.Windows.Forms.Label();
            this.cb_divider_layer = new System.Windows.Forms.ComboBox();
            this.lbl_start_layer = new System.Windows.Forms.Label();
            this.cb_start_layer = new System.Windows.Forms.ComboBox();
            this.lbl_tcu_layer = new System.Windows.Forms.Label();
            this.cb_tcu_layer = new System.Windows.Forms.ComboBox();
            this.grp_cuts = new System.Windows.Forms.GroupBox();
            this.lbl_filter = new System.Windows.Forms.Label();
            this.num_gap = new System.Windows.Forms.NumericUpDown();
            this.lbl_zoom = new System.Windows.Forms.Label();
            this.num_zoom = new System.Windows.Forms.NumericUpDown();
            this.check_fest = new System.Windows.Forms.CheckBox();
            this.check_show_segs = new System.Windows.Forms.CheckBox();
            this.gb_create_segments = new System.Windows.Forms.GroupBox();
            this.grid_start_positions = new System.Windows.Forms.DataGridView();
            this.grid_start_positions_no = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.grid_start_positions_start = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.check_empty_segs = new System.Windows.Forms.CheckBox();
            this.btn_create_segs = new System.Windows.Forms.Button();
            this.btn_close = new System.Windows.Forms.Button();
            this.txt_log = new System.Windows.Forms.TextBox();
            this.grp_select_layers.SuspendLayout();
            this.grp_cuts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_gap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_zoom)).BeginInit();
            this.gb_create_segments.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_start_positions)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_dxf_import
            // 
            this.btn_dxf_import.Location = new System.Drawing.Point(8, 8);
            this.btn_dxf_import.Name = "btn_dxf_import";
            this.btn_dxf_import.Size = new System.Drawing.Size(120, 28);
            this.btn_dxf_import.TabIndex = 0;
            this.btn_dxf_import.Text = "DXF öffnen";
            this.btn_dxf_import.UseVisualStyleBackColor = true;
            this.btn_dxf_import.Click += new System.EventHandler(this.btn_dxf_import_Click);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Enabled = false;
            this.btn_refresh.Location = new System.Drawing.Point(136, 8);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(120, 28);
            this.btn_refresh.TabIndex = 1;
            this.btn_refresh.Text = "Auswerten";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // btn_reverse
            // 
            this.btn_reverse.Enabled = false;
            this.btn_reverse.Location = new System.Drawing.Point(264, 8);
            this.btn_reverse.Name = "btn_reverse";
            this.btn_reverse.Size = new System.Drawing.Size(120, 28);
            this.btn_reverse.TabIndex = 2;
            this.btn_reverse.Text = "Richtung umkehren";
            this.btn_reverse.UseVisualStyleBackColor = true;
            this.btn_reverse.Click += new System.EventHandler(this.btn_reverse_Click);
            // 
            // grp_select_layers
            // 
            this.grp_select_layers.Controls.Add(this.lbl_layers);
            this.grp_select_layers.Controls.Add(this.list_layers);
            this.grp_select_layers.Controls.Add(this.list_sel_layers);
            this.grp_select_layers.Controls.Add(this.lbl_devider_layer);
            this.grp_select_layers.Controls.Add(this.cb_divider_layer);
            this.grp_select_layers.Controls.Add(this.lbl_start_layer);
            this.grp_select_layers.Controls.Add(this.cb_start_layer);
            this.grp_select_layers.Controls.Add(this.lbl_tcu_layer);
            this.grp_select_layers.Controls.Add(this.cb_tcu_layer);
            this.grp_select_layers.Location = new System.Drawing.Point(8, 44);
            this.grp_select_layers.Name = "grp_select_layers";
            this.grp_select_layers.Size = new System.Drawing.Size(480, 250);
            this.grp_select_layers.TabIndex = 3;
            this.grp_select_layers.TabStop = false;
            this.grp_select_layers.Text = "Ebenen";
            // 
            // lbl_layers
            // 
            this.lbl_layers.AutoSize = true;
            this.lbl_layers.Location = new System.Drawing.Point(8, 18);
            this.lbl_layers.Name = "lbl_layers";
            this.lbl_layers.Text = "Gleise (Doppelklick)";
            // 
            // list_layers
            // 
            this.list_layers.Location = new System.Drawing.Point(8, 36);
            this.list_layers.Name = "list_layers";
            this.list_layers.Size = new System.Drawing.Size(150, 200);
            this.list_layers.TabIndex = 0;
            this.list_layers.DoubleClick += new System.EventHandler(this.list_layers_DoubleClick);
            // 
            // list_sel_layers
            // 
            this.list_sel_layers.Location = new System.Drawing.Point(166, 36);
            this.list_sel_layers.Name = "list_sel_layers";
            this.list_sel_layers.Size = new System.Drawing.Size(150, 200);
            this.list_sel_layers.TabIndex = 1;
            this.list_sel_layers.DoubleClick += new System.EventHandler(this.list_sel_layers_DoubleClick);
            // 
            // lbl_devider_layer
            // 
            this.lbl_devider_layer.AutoSize = true;
            this.lbl_devider_layer.Location = new System.Drawing.Point(324, 18);
            this.lbl_devider_layer.Name = "lbl_devider_layer";
            this.lbl_devider_layer.Text = "Trenner";
            // 
            // cb_divider_layer
            // 
            this.cb_divider_layer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_divider_layer.Location = new System.Drawing.Point(324, 36);
            this.cb_divider_layer.Name = "cb_divider_layer";
            this.cb_divider_layer.Size = new System.Drawing.Size(148, 21);
            this.cb_divider_layer.TabIndex = 2;
            // 
            // lbl_start_layer
            // 
            this.lbl_start_layer.AutoSize = true;
            this.lbl_start_layer.Location = new System.Drawing.Point(324, 66);
            this.lbl_start_layer.Name = "lbl_start_layer";
            this.lbl_start_layer.Text = "Start/Ende";
            // 
            // cb_start_layer
            // 
            this.cb_start_layer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_start_layer.Location = new System.Drawing.Point(324, 84);
            this.cb_start_layer.Name = "cb_start_layer";
            this.cb_start_layer.Size = new System.Drawing.Size(148, 21);
            this.cb_start_layer.TabIndex = 3;
            // 
            // lbl_tcu_layer
            // 
            this.lbl_tcu_layer.AutoSize = true;
            this.lbl_tcu_layer.Location = new System.Drawing.Point(324, 114);
            this.lbl_tcu_layer.Name = "lbl_tcu_layer";
            this.lbl_tcu_layer.Text = "Positionspunkte";
            // 
            // cb_tcu_layer
            // 
            this.cb_tcu_layer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_tcu_layer.Location = new System.Drawing.Point(324, 132);
            this.cb_tcu_layer.Name = "cb_tcu_layer";
            this.cb_tcu_layer.Size = new System.Drawing.Size(148, 21);
            this.cb_tcu_layer.TabIndex = 4;
            // 
            // grp_cuts
            // 
            this.grp_cuts.Controls.Add(this.lbl_filter);
            this.grp_cuts.Controls.Add(this.num_gap);
            this.grp_cuts.Controls.Add(this.lbl_zoom);
            this.grp_cuts.Controls.Add(this.num_zoom);
            this.grp_cuts.Controls.Add(this.check_fest);
            this.grp_cuts.Controls.Add(this.check_show_segs);
            this.grp_cuts.Location = new System.Drawing.Point(496, 44);
            this.grp_cuts.Name = "grp_cuts";
            this.grp_cuts.Size = new System.Drawing.Size(256, 110);
            this.grp_cuts.TabIndex = 4;
            this.grp_cuts.TabStop = false;
            this.grp_cuts.Text = "Schnitte";
            // 
            // lbl_filter
            // 
            this.lbl_filter.AutoSize = true;
            this.lbl_filter.Location = new System.Drawing.Point(8, 22);
            this.lbl_filter.Name = "lbl_filter";
            this.lbl_filter.Text = "max. Lücke";
            // 
            // num_gap
            // 
            this.num_gap.Location = new System.Drawing.Point(120, 20);
            this.num_gap.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.num_gap.Name = "num_gap";
            this.num_gap.Size = new System.Drawing.Size(80, 20);
            this.num_gap.TabIndex = 0;
            this.num_gap.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // lbl_zoom
            // 
            this.lbl_zoom.AutoSize = true;
            this.lbl_zoom.Location = new System.Drawing.Point(8, 50);
            this.lbl_zoom.Name = "lbl_zoom";
            this.lbl_zoom.Text = "Zoom";
            // 
            // num_zoom
            // 
            this.num_zoom.DecimalPlaces = 3;
            this.num_zoom.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            this.num_zoom.Location = new System.Drawing.Point(120, 48);
            this.num_zoom.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.num_zoom.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.num_zoom.Name = "num_zoom";
            this.num_zoom.Size = new System.Drawing.Size(80, 20);
            this.num_zoom.TabIndex = 1;
            this.num_zoom.Value = new decimal(new int[] { 1, 0, 0, 65536 });
            this.num_zoom.ValueChanged += new System.EventHandler(this.num_zoom_ValueChanged);
            // 
            // check_fest
            // 
            this.check_fest.AutoSize = true;
            this.check_fest.Location = new System.Drawing.Point(206, 50);
            this.check_fest.Name = "check_fest";
            this.check_fest.TabIndex = 2;
            this.check_fest.Text = "fest";
            this.check_fest.UseVisualStyleBackColor = true;
            // 
            // check_show_segs
            // 
            this.check_show_segs.AutoSize = true;
            this.check_show_segs.Checked = true;
            this.check_show_segs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_show_segs.Location = new System.Drawing.Point(8, 78);
            this.check_show_segs.Name = "check_show_segs";
            this.check_show_segs.TabIndex = 3;
            this.check_show_segs.Text = "Vorschau";
            this.check_show_segs.UseVisualStyleBackColor = true;
            // 
            // gb_create_segments
            // 
            this.gb_create_segments.Controls.Add(this.grid_start_positions);
            this.gb_create_segments.Controls.Add(this.check_empty_segs);
            this.gb_create_segments.Location = new System.Drawing.Point(496, 160);
            this.gb_create_segments.Name = "gb_create_segments";
            this.gb_create_segments.Size = new System.Drawing.Size(256, 134);
            this.gb_create_segments.TabIndex = 5;
            this.gb_create_segments.TabStop = false;
            this.gb_create_segments.Text = "Segmente";
            // 
            // grid_start_positions
            // 
            this.grid_start_positions.AllowUserToAddRows = false;
            this.grid_start_positions.AllowUserToDeleteRows = false;
            this.grid_start_positions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_start_positions_no,
            this.grid_start_positions_start});
            this.grid_start_positions.Location = new System.Drawing.Point(8, 20);
            this.grid_start_positions.Name = "grid_start_positions";
            this.grid_start_positions.RowHeadersVisible = false;
            this.grid_start_positions.Size = new System.Drawing.Size(240, 76);
            this.grid_start_positions.TabIndex = 0;
            // 
            // grid_start_positions_no
            // 
            this.grid_start_positions_no.HeaderText = "Start";
            this.grid_start_positions_no.Name = "grid_start_positions_no";
            this.grid_start_positions_no.ReadOnly = true;
            // 
            // grid_start_positions_start
            // 
            this.grid_start_positions_start.HeaderText = "Position";
            this.grid_start_positions_start.Name = "grid_start_positions_start";
            // 
            // check_empty_segs
            // 
            this.check_empty_segs.AutoSize = true;
            this.check_empty_segs.Checked = true;
            this.check_empty_segs.CheckState = System.Windows.Forms.CheckState.Checked;
            this.check_empty_segs.Location = new System.Drawing.Point(8, 104);
            this.check_empty_segs.Name = "check_empty_segs";
            this.check_empty_segs.TabIndex = 1;
            this.check_empty_segs.Text = "vorher alle Segmente leeren";
            this.check_empty_segs.UseVisualStyleBackColor = true;
            // 
            // btn_create_segs
            // 
            this.btn_create_segs.Enabled = false;
            this.btn_create_segs.Location = new System.Drawing.Point(496, 302);
            this.btn_create_segs.Name = "btn_create_segs";
            this.btn_create_segs.Size = new System.Drawing.Size(150, 28);
            this.btn_create_segs.TabIndex = 6;
            this.btn_create_segs.Text = "Segmente erzeugen";
            this.btn_create_segs.UseVisualStyleBackColor = true;
            this.btn_create_segs.Click += new System.EventHandler(this.btn_create_segs_Click);
            // 
            // btn_close
            // 
            this.btn_close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_close.Location = new System.Drawing.Point(652, 302);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(100, 28);
            this.btn_close.TabIndex = 7;
            this.btn_close.Text = "Schließen";
            this.btn_close.UseVisualStyleBackColor = true;
            // 
            // txt_log
            // 
            this.txt_log.Location = new System.Drawing.Point(8, 338);
            this.txt_log.Multiline = true;
            this.txt_log.Name = "txt_log";
            this.txt_log.ReadOnly = true;
            this.txt_log.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txt_log.Size = new System.Drawing.Size(744, 214);
            this.txt_log.TabIndex = 8;
            this.txt_log.WordWrap = false;
            // 
            // FormDxfImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btn_close;
            this.ClientSize = new System.Drawing.Size(760, 560);
            this.Controls.Add(this.btn_dxf_import);
            this.Controls.Add(this.btn_refresh);
            this.Controls.Add(this.btn_reverse);
            this.Controls.Add(this.grp_select_layers);
            this.Controls.Add(this.grp_cuts);
            this.Controls.Add(this.gb_create_segments);
            this.Controls.Add(this.btn_create_segs);
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.txt_log);
            this.Name = "FormDxfImport";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DXF-Import";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormDxfImport_FormClosed);
            this.grp_select_layers.ResumeLayout(false);
            this.grp_select_layers.PerformLayout();
            this.grp_cuts.ResumeLayout(false);
            this.grp_cuts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.num_gap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.num_zoom)).EndInit();
            this.gb_create_segments.ResumeLayout(false);
            this.gb_create_segments.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid_start_positions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button btn_dxf_import;
        private System.Windows.Forms.Button btn_refresh;
        private System.Windows.Forms.Button btn_reverse;
        private System.Windows.Forms.GroupBox grp_select_layers;
        private System.Windows.Forms.Label lbl_layers;
        private System.Windows.Forms.ListBox list_layers;
        private System.Windows.Forms.ListBox list_sel_layers;
        private System.Windows.Forms.Label lbl_devider_layer;
        private System.Windows.Forms.ComboBox cb_divider_layer;
        private System.Windows.Forms.Label lbl_start_layer;
        private System.Windows.Forms.ComboBox cb_start_layer;
        private System.Windows.Forms.Label lbl_tcu_layer;
        private System.Windows.Forms.ComboBox cb_tcu_layer;
        private System.Windows.Forms.GroupBox grp_cuts;
        private System.Windows.Forms.Label lbl_filter;
        private System.Windows.Forms.NumericUpDown num_gap;
        private System.Windows.Forms.Label lbl_zoom;
        private System.Windows.Forms.NumericUpDown num_zoom;
        private System.Windows.Forms.CheckBox check_fest;
        private System.Windows.Forms.CheckBox check_show_segs;
        private System.Windows.Forms.GroupBox gb_create_segments;
        private System.Windows.Forms.DataGridView grid_start_positions;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_start_positions_no;
        private System.Windows.Forms.DataGridViewTextBoxColumn grid_start_positions_start;
        private System.Windows.Forms.CheckBox check_empty_segs;
        private System.Windows.Forms.Button btn_create_segs;
        private System.Windows.Forms.Button btn_close;
        private System.Windows.Forms.TextBox txt_log;
    }
}
