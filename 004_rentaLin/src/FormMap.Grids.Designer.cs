namespace rentaLin
{
    partial class FormMap
    {
        private void InitializeComponentPart3()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lbl_move_seg_end_old.Size = new System.Drawing.Size(10, 13);
            this.lbl_move_seg_end_old.TabIndex = 37;
            this.lbl_move_seg_end_old.Text = " ";
            // 
            // lbl_move_seg_start_old
            // 
            this.lbl_move_seg_start_old.AutoSize = true;
            this.lbl_move_seg_start_old.Location = new System.Drawing.Point(50, 63);
            this.lbl_move_seg_start_old.Name = "lbl_move_seg_start_old";
            this.lbl_move_seg_start_old.Size = new System.Drawing.Size(10, 13);
            this.lbl_move_seg_start_old.TabIndex = 36;
            this.lbl_move_seg_start_old.Text = " ";
            // 
            // num_move_seg
            // 
            this.num_move_seg.Location = new System.Drawing.Point(94, 112);
            this.num_move_seg.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_move_seg.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_move_seg.Name = "num_move_seg";
            this.num_move_seg.Size = new System.Drawing.Size(76, 20);
            this.num_move_seg.TabIndex = 33;
            this.num_move_seg.ThousandsSeparator = true;
            this.num_move_seg.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_move_seg.ValueChanged += new System.EventHandler(this.num_move_seg_ValueChanged);
            this.num_move_seg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_KeyDown);
            // 
            // num_move_seg_start
            // 
            this.num_move_seg_start.Location = new System.Drawing.Point(47, 40);
            this.num_move_seg_start.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_move_seg_start.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_move_seg_start.Name = "num_move_seg_start";
            this.num_move_seg_start.Size = new System.Drawing.Size(76, 20);
            this.num_move_seg_start.TabIndex = 33;
            this.num_move_seg_start.ThousandsSeparator = true;
            this.num_move_seg_start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_move_seg_start.ValueChanged += new System.EventHandler(this.num_move_seg_start_ValueChanged);
            this.num_move_seg_start.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_KeyDown);
            // 
            // num_move_seg_end
            // 
            this.num_move_seg_end.Location = new System.Drawing.Point(181, 40);
            this.num_move_seg_end.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_move_seg_end.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_move_seg_end.Name = "num_move_seg_end";
            this.num_move_seg_end.Size = new System.Drawing.Size(76, 20);
            this.num_move_seg_end.TabIndex = 8;
            this.num_move_seg_end.ThousandsSeparator = true;
            this.num_move_seg_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_move_seg_end.ValueChanged += new System.EventHandler(this.num_move_seg_end_ValueChanged);
            this.num_move_seg_end.KeyDown += new System.Windows.Forms.KeyEventHandler(this.num_KeyDown);
            // 
            // btn_move_seg_close
            // 
            this.btn_move_seg_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_move_seg_close.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_move_seg_close.Location = new System.Drawing.Point(225, 116);
            this.btn_move_seg_close.Name = "btn_move_seg_close";
            this.btn_move_seg_close.Size = new System.Drawing.Size(32, 32);
            this.btn_move_seg_close.TabIndex = 4;
            this.btn_move_seg_close.UseVisualStyleBackColor = true;
            this.btn_move_seg_close.Click += new System.EventHandler(this.btn_move_seg_close_Click);
            // 
            // btn_move_seg_ok
            // 
            this.btn_move_seg_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_move_seg_ok.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_move_seg_ok.Location = new System.Drawing.Point(187, 116);
            this.btn_move_seg_ok.Name = "btn_move_seg_ok";
            this.btn_move_seg_ok.Size = new System.Drawing.Size(32, 32);
            this.btn_move_seg_ok.TabIndex = 3;
            this.btn_move_seg_ok.UseVisualStyleBackColor = true;
            this.btn_move_seg_ok.Click += new System.EventHandler(this.btn_move_seg_ok_Click);
            // 
            // track_move_seg
            // 
            this.track_move_seg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.track_move_seg.Location = new System.Drawing.Point(4, 87);
            this.track_move_seg.Name = "track_move_seg";
            this.track_move_seg.Size = new System.Drawing.Size(259, 45);
            this.track_move_seg.TabIndex = 6;
            this.track_move_seg.ValueChanged += new System.EventHandler(this.track_move_seg_ValueChanged);
            // 
            // panel_pp_seg
            // 
            this.panel_pp_seg.AutoCollapseDelay = -1;
            this.panel_pp_seg.AutoScroll = true;
            this.panel_pp_seg.BackColor = System.Drawing.Color.LightBlue;
            this.panel_pp_seg.Controls.Add(this.btn_pp_veh_pos);
            this.panel_pp_seg.Controls.Add(this.cb_pp_seg_veh);
            this.panel_pp_seg.Controls.Add(this.group_fixpoints);
            this.panel_pp_seg.Controls.Add(this.group_stopppoint);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg_end_cap);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg_veh);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg_pos);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_old);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_new);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg_start_cap);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg_end);
            this.panel_pp_seg.Controls.Add(this.lbl_pp_seg_start);
            this.panel_pp_seg.Controls.Add(this.num_pp_pos);
            this.panel_pp_seg.Controls.Add(this.num_pp_seg_start);
            this.panel_pp_seg.Controls.Add(this.num_pp_seg_end);
            this.panel_pp_seg.Controls.Add(this.btn_close);
            this.panel_pp_seg.Controls.Add(this.btn_pp_ok);
            this.panel_pp_seg.EnableHeaderMenu = true;
            this.panel_pp_seg.ExpandAnimationSpeed = altadex.AnimationSpeed.Normal;
            this.panel_pp_seg.Expanded = true;
            this.panel_pp_seg.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_pp_seg.HeaderHeight = 20;
            this.panel_pp_seg.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.panel_pp_seg.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.panel_pp_seg.HeaderText = "Segment auf Stopppunkt anpassen";
            this.panel_pp_seg.HomeLocation = new System.Drawing.Point(529, 299);
            this.panel_pp_seg.HotTrackStyle = altadex.HotTrackStyle.Border;
            this.panel_pp_seg.Location = new System.Drawing.Point(529, 299);
            this.panel_pp_seg.ManageControls = false;
            this.panel_pp_seg.MinSize = new System.Drawing.Size(150, 150);
            this.panel_pp_seg.Moveable = true;
            this.panel_pp_seg.Name = "panel_pp_seg";
            this.panel_pp_seg.Resizeable = false;
            this.panel_pp_seg.RoundedCorners = true;
            this.panel_pp_seg.ShowCloseIcon = false;
            this.panel_pp_seg.ShowIcons = false;
            this.panel_pp_seg.ShowMinimizeIcon = false;
            this.panel_pp_seg.Size = new System.Drawing.Size(296, 225);
            this.panel_pp_seg.TabIndex = 34;
            this.panel_pp_seg.Visible = false;
            // 
            // btn_pp_veh_pos
            // 
            this.btn_pp_veh_pos.Image = global::rentaLin.Properties.Resources.arrow_right_icon_16;
            this.btn_pp_veh_pos.Location = new System.Drawing.Point(154, 160);
            this.btn_pp_veh_pos.Name = "btn_pp_veh_pos";
            this.btn_pp_veh_pos.Size = new System.Drawing.Size(24, 24);
            this.btn_pp_veh_pos.TabIndex = 48;
            this.btn_pp_veh_pos.UseVisualStyleBackColor = true;
            this.btn_pp_veh_pos.Click += new System.EventHandler(this.btn_pp_veh_pos_Click);
            // 
            // cb_pp_seg_veh
            // 
            this.cb_pp_seg_veh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_pp_seg_veh.FormattingEnabled = true;
            this.cb_pp_seg_veh.Location = new System.Drawing.Point(102, 162);
            this.cb_pp_seg_veh.Name = "cb_pp_seg_veh";
            this.cb_pp_seg_veh.Size = new System.Drawing.Size(52, 21);
            this.cb_pp_seg_veh.TabIndex = 47;
            this.cb_pp_seg_veh.SelectedIndexChanged += new System.EventHandler(this.cb_pp_seg_veh_SelectedIndexChanged);
            // 
            // group_fixpoints
            // 
            this.group_fixpoints.Controls.Add(this.check_pp_seg_start);
            this.group_fixpoints.Controls.Add(this.check_pp_seg_len);
            this.group_fixpoints.Controls.Add(this.check_pp_seg_end);
            this.group_fixpoints.Location = new System.Drawing.Point(16, 71);
            this.group_fixpoints.Name = "group_fixpoints";
            this.group_fixpoints.Size = new System.Drawing.Size(272, 44);
            this.group_fixpoints.TabIndex = 46;
            this.group_fixpoints.TabStop = false;
            this.group_fixpoints.Text = "Fixpunkte";
            // 
            // check_pp_seg_start
            // 
            this.check_pp_seg_start.Appearance = System.Windows.Forms.Appearance.Button;
            this.check_pp_seg_start.Image = global::rentaLin.Properties.Resources.Unlock_icon_14;
            this.check_pp_seg_start.Location = new System.Drawing.Point(7, 15);
            this.check_pp_seg_start.Name = "check_pp_seg_start";
            this.check_pp_seg_start.Size = new System.Drawing.Size(56, 24);
            this.check_pp_seg_start.TabIndex = 50;
            this.check_pp_seg_start.Text = "Start";
            this.check_pp_seg_start.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.check_pp_seg_start.UseVisualStyleBackColor = true;
            this.check_pp_seg_start.CheckedChanged += new System.EventHandler(this.check_pp_seg_CheckedChanged);
            // 
            // check_pp_seg_len
            // 
            this.check_pp_seg_len.Appearance = System.Windows.Forms.Appearance.Button;
            this.check_pp_seg_len.Checked = true;
            this.check_pp_seg_len.Image = global::rentaLin.Properties.Resources.Lock_icon_14;
            this.check_pp_seg_len.Location = new System.Drawing.Point(145, 14);
            this.check_pp_seg_len.Name = "check_pp_seg_len";
            this.check_pp_seg_len.Size = new System.Drawing.Size(74, 24);
            this.check_pp_seg_len.TabIndex = 48;
            this.check_pp_seg_len.TabStop = true;
            this.check_pp_seg_len.Text = "Länge";
            this.check_pp_seg_len.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.check_pp_seg_len.UseVisualStyleBackColor = true;
            this.check_pp_seg_len.CheckedChanged += new System.EventHandler(this.check_pp_seg_CheckedChanged);
            // 
            // check_pp_seg_end
            // 
            this.check_pp_seg_end.Appearance = System.Windows.Forms.Appearance.Button;
            this.check_pp_seg_end.Image = global::rentaLin.Properties.Resources.Unlock_icon_14;
            this.check_pp_seg_end.Location = new System.Drawing.Point(69, 15);
            this.check_pp_seg_end.Name = "check_pp_seg_end";
            this.check_pp_seg_end.Size = new System.Drawing.Size(56, 24);
            this.check_pp_seg_end.TabIndex = 48;
            this.check_pp_seg_end.Text = "Ende";
            this.check_pp_seg_end.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.check_pp_seg_end.UseVisualStyleBackColor = true;
            this.check_pp_seg_end.CheckedChanged += new System.EventHandler(this.check_pp_seg_CheckedChanged);
            // 
            // group_stopppoint
            // 
            this.group_stopppoint.Controls.Add(this.rb_pp_seg_end);
            this.group_stopppoint.Controls.Add(this.rb_pp_seg_middle);
            this.group_stopppoint.Location = new System.Drawing.Point(16, 22);
            this.group_stopppoint.Name = "group_stopppoint";
            this.group_stopppoint.Size = new System.Drawing.Size(269, 41);
            this.group_stopppoint.TabIndex = 45;
            this.group_stopppoint.TabStop = false;
            this.group_stopppoint.Text = "Stopppunkt im Segment ...";
            // 
            // rb_pp_seg_end
            // 
            this.rb_pp_seg_end.Location = new System.Drawing.Point(122, 19);
            this.rb_pp_seg_end.Name = "rb_pp_seg_end";
            this.rb_pp_seg_end.Size = new System.Drawing.Size(105, 17);
            this.rb_pp_seg_end.TabIndex = 42;
            this.rb_pp_seg_end.Text = "am Ende";
            this.rb_pp_seg_end.UseVisualStyleBackColor = true;
            this.rb_pp_seg_end.CheckedChanged += new System.EventHandler(this.rb_pp_seg_CheckedChanged);
            // 
            // rb_pp_seg_middle
            // 
            this.rb_pp_seg_middle.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_pp_seg_middle.Checked = true;
            this.rb_pp_seg_middle.Location = new System.Drawing.Point(7, 19);
            this.rb_pp_seg_middle.Name = "rb_pp_seg_middle";
            this.rb_pp_seg_middle.Size = new System.Drawing.Size(101, 17);
            this.rb_pp_seg_middle.TabIndex = 43;
            this.rb_pp_seg_middle.TabStop = true;
            this.rb_pp_seg_middle.Text = "in der Mitte";
            this.rb_pp_seg_middle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.rb_pp_seg_middle.UseVisualStyleBackColor = true;
            this.rb_pp_seg_middle.CheckedChanged += new System.EventHandler(this.rb_pp_seg_CheckedChanged);
            // 
            // lbl_pp_seg_end_cap
            // 
            this.lbl_pp_seg_end_cap.AutoSize = true;
            this.lbl_pp_seg_end_cap.Location = new System.Drawing.Point(181, 123);
            this.lbl_pp_seg_end_cap.Name = "lbl_pp_seg_end_cap";
            this.lbl_pp_seg_end_cap.Size = new System.Drawing.Size(32, 13);
            this.lbl_pp_seg_end_cap.TabIndex = 41;
            this.lbl_pp_seg_end_cap.Text = "Ende";
            // 
            // lbl_pp_seg_veh
            // 
            this.lbl_pp_seg_veh.AutoSize = true;
            this.lbl_pp_seg_veh.Location = new System.Drawing.Point(27, 165);
            this.lbl_pp_seg_veh.Name = "lbl_pp_seg_veh";
            this.lbl_pp_seg_veh.Size = new System.Drawing.Size(74, 13);
            this.lbl_pp_seg_veh.TabIndex = 41;
            this.lbl_pp_seg_veh.Text = "vom Fahrzeug";
            // 
            // lbl_pp_seg_pos
            // 
            this.lbl_pp_seg_pos.AutoSize = true;
            this.lbl_pp_seg_pos.Location = new System.Drawing.Point(181, 164);
            this.lbl_pp_seg_pos.Name = "lbl_pp_seg_pos";
            this.lbl_pp_seg_pos.Size = new System.Drawing.Size(28, 13);
            this.lbl_pp_seg_pos.TabIndex = 41;
            this.lbl_pp_seg_pos.Text = "Pos.";
            // 
            // lbl_pp_old
            // 
            this.lbl_pp_old.AutoSize = true;
            this.lbl_pp_old.Location = new System.Drawing.Point(11, 144);
            this.lbl_pp_old.Name = "lbl_pp_old";
            this.lbl_pp_old.Size = new System.Drawing.Size(22, 13);
            this.lbl_pp_old.TabIndex = 41;
            this.lbl_pp_old.Text = "Alt:";
            // 
            // lbl_pp_new
            // 
            this.lbl_pp_new.AutoSize = true;
            this.lbl_pp_new.Location = new System.Drawing.Point(11, 123);
            this.lbl_pp_new.Name = "lbl_pp_new";
            this.lbl_pp_new.Size = new System.Drawing.Size(30, 13);
            this.lbl_pp_new.TabIndex = 41;
            this.lbl_pp_new.Text = "Neu:";
            // 
            // lbl_pp_seg_start_cap
            // 
            this.lbl_pp_seg_start_cap.AutoSize = true;
            this.lbl_pp_seg_start_cap.Location = new System.Drawing.Point(47, 123);
            this.lbl_pp_seg_start_cap.Name = "lbl_pp_seg_start_cap";
            this.lbl_pp_seg_start_cap.Size = new System.Drawing.Size(29, 13);
            this.lbl_pp_seg_start_cap.TabIndex = 41;
            this.lbl_pp_seg_start_cap.Text = "Start";
            // 
            // lbl_pp_seg
            // 
            this.lbl_pp_seg.AutoSize = true;
            this.lbl_pp_seg.Location = new System.Drawing.Point(81, 198);
            this.lbl_pp_seg.Name = "lbl_pp_seg";
            this.lbl_pp_seg.Size = new System.Drawing.Size(10, 13);
            this.lbl_pp_seg.TabIndex = 39;
            this.lbl_pp_seg.Text = " ";
            // 
            // lbl_pp_seg_end
            // 
            this.lbl_pp_seg_end.AutoSize = true;
            this.lbl_pp_seg_end.Location = new System.Drawing.Point(215, 144);
            this.lbl_pp_seg_end.Name = "lbl_pp_seg_end";
            this.lbl_pp_seg_end.Size = new System.Drawing.Size(10, 13);
            this.lbl_pp_seg_end.TabIndex = 37;
            this.lbl_pp_seg_end.Text = " ";
            // 
            // lbl_pp_seg_start
            // 
            this.lbl_pp_seg_start.AutoSize = true;
            this.lbl_pp_seg_start.Location = new System.Drawing.Point(81, 144);
            this.lbl_pp_seg_start.Name = "lbl_pp_seg_start";
            this.lbl_pp_seg_start.Size = new System.Drawing.Size(10, 13);
            this.lbl_pp_seg_start.TabIndex = 36;
            this.lbl_pp_seg_start.Text = " ";
            // 
            // num_pp_pos
            // 
            this.num_pp_pos.Location = new System.Drawing.Point(212, 162);
            this.num_pp_pos.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_pp_pos.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_pp_pos.Name = "num_pp_pos";
            this.num_pp_pos.Size = new System.Drawing.Size(76, 20);
            this.num_pp_pos.TabIndex = 33;
            this.num_pp_pos.ThousandsSeparator = true;
            this.num_pp_pos.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.num_pp_pos.ValueChanged += new System.EventHandler(this.num_pp_pos_ValueChanged);
            // 
            // num_pp_seg_start
            // 
            this.num_pp_seg_start.Location = new System.Drawing.Point(78, 121);
            this.num_pp_seg_start.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_pp_seg_start.Minimum = new decimal(new int[] {
            16777215,
            0,
            0,
            -2147483648});
            this.num_pp_seg_start.Name = "num_pp_seg_start";
            this.num_pp_seg_start.ReadOnly = true;
            this.num_pp_seg_start.Size = new System.Drawing.Size(76, 20);
            this.num_pp_seg_start.TabIndex = 33;
            this.num_pp_seg_start.ThousandsSeparator = true;
            this.num_pp_seg_start.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // num_pp_seg_end
            // 
            this.num_pp_seg_end.Location = new System.Drawing.Point(212, 121);
            this.num_pp_seg_end.Maximum = new decimal(new int[] {
            16777215,
            0,
            0,
            0});
            this.num_pp_seg_end.Minimum = new decimal(new int[] {
            16777215,
            0,
            0,
            -2147483648});
            this.num_pp_seg_end.Name = "num_pp_seg_end";
            this.num_pp_seg_end.ReadOnly = true;
            this.num_pp_seg_end.Size = new System.Drawing.Size(76, 20);
            this.num_pp_seg_end.TabIndex = 8;
            this.num_pp_seg_end.ThousandsSeparator = true;
            this.num_pp_seg_end.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // btn_close
            // 
            this.btn_close.Image = global::rentaLin.Properties.Resources.delete_icon_24;
            this.btn_close.Location = new System.Drawing.Point(256, 187);
            this.btn_close.Name = "btn_close";
            this.btn_close.Size = new System.Drawing.Size(32, 32);
            this.btn_close.TabIndex = 4;
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // btn_pp_ok
            // 
            this.btn_pp_ok.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_pp_ok.Location = new System.Drawing.Point(223, 187);
            this.btn_pp_ok.Name = "btn_pp_ok";
            this.btn_pp_ok.Size = new System.Drawing.Size(32, 32);
            this.btn_pp_ok.TabIndex = 3;
            this.btn_pp_ok.UseVisualStyleBackColor = true;
            this.btn_pp_ok.Click += new System.EventHandler(this.btn_pp_ok_Click);
            // 
            // panel_toolbox
            // 
            this.panel_toolbox.AutoCollapseDelay = -1;
            this.panel_toolbox.AutoScroll = true;
            this.panel_toolbox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
            this.panel_toolbox.Controls.Add(this.btn_paint_cancel);
            this.panel_toolbox.Controls.Add(this.btn_paint);
            this.panel_toolbox.Controls.Add(this.grid_segments);
            this.panel_toolbox.EnableHeaderMenu = true;
            this.panel_toolbox.ExpandAnimationSpeed = altadex.AnimationSpeed.Normal;
            this.panel_toolbox.Expanded = true;
            this.panel_toolbox.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_toolbox.HeaderHeight = 20;
            this.panel_toolbox.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.panel_toolbox.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.panel_toolbox.HeaderText = "(F10) - Neue Segmente";
            this.panel_toolbox.HomeLocation = new System.Drawing.Point(6, 1);
            this.panel_toolbox.HotTrackStyle = altadex.HotTrackStyle.Border;
            this.panel_toolbox.Location = new System.Drawing.Point(6, 1);
            this.panel_toolbox.ManageControls = false;
            this.panel_toolbox.MinimumSize = new System.Drawing.Size(50, 50);
            this.panel_toolbox.MinSize = new System.Drawing.Size(150, 150);
            this.panel_toolbox.Moveable = true;
            this.panel_toolbox.Name = "panel_toolbox";
            this.panel_toolbox.Resizeable = true;
            this.panel_toolbox.RoundedCorners = true;
            this.panel_toolbox.ShowCloseIcon = true;
            this.panel_toolbox.ShowIcons = true;
            this.panel_toolbox.ShowMinimizeIcon = true;
            this.panel_toolbox.Size = new System.Drawing.Size(190, 302);
            this.panel_toolbox.TabIndex = 14;
            this.panel_toolbox.Click += new System.EventHandler(this.panel_Click);
            this.panel_toolbox.Move += new System.EventHandler(this.panel_Moved);
            // 
            // btn_paint_cancel
            // 
            this.btn_paint_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_paint_cancel.Enabled = false;
            this.btn_paint_cancel.Location = new System.Drawing.Point(3, 275);
            this.btn_paint_cancel.Name = "btn_paint_cancel";
            this.btn_paint_cancel.Size = new System.Drawing.Size(70, 23);
            this.btn_paint_cancel.TabIndex = 4;
            this.btn_paint_cancel.Text = "Abbrechen";
            this.btn_paint_cancel.UseVisualStyleBackColor = true;
            this.btn_paint_cancel.Click += new System.EventHandler(this.btn_paint_cancel_Click);
            // 
            // btn_paint
            // 
            this.btn_paint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_paint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_paint.Location = new System.Drawing.Point(117, 275);
            this.btn_paint.Name = "btn_paint";
            this.btn_paint.Size = new System.Drawing.Size(70, 23);
            this.btn_paint.TabIndex = 3;
            this.btn_paint.Text = "Zeichnen";
            this.btn_paint.UseVisualStyleBackColor = true;
            this.btn_paint.Click += new System.EventHandler(this.btn_paint_Click);
            // 
            // grid_segments
            // 
            this.grid_segments.AllowUserToAddRows = false;
            this.grid_segments.AllowUserToDeleteRows = false;
            this.grid_segments.AllowUserToResizeColumns = false;
            this.grid_segments.AllowUserToResizeRows = false;
            this.grid_segments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_segments.AutoGenerateColumns = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid_segments.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid_segments.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_segments.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_segments_id,
            this.grid_segments_pos_pt,
            this.grid_segments_tcu_no,
            this.idDataGridViewTextBoxColumn,
            this.startDataGridViewTextBoxColumn,
            this.endDataGridViewTextBoxColumn,
            this.posptDataGridViewTextBoxColumn1,
            this.p1DataGridViewTextBoxColumn,
            this.p2DataGridViewTextBoxColumn,
            this.p3DataGridViewTextBoxColumn,
            this.n1DataGridViewTextBoxColumn,
            this.n2DataGridViewTextBoxColumn,
            this.n3DataGridViewTextBoxColumn,
            this.idposaxis2DataGridViewTextBoxColumn,
            this.idposaxis3DataGridViewTextBoxColumn,
            this.idvaxis1DataGridViewTextBoxColumn,
            this.idvaxis2DataGridViewTextBoxColumn,
            this.idvaxis3DataGridViewTextBoxColumn,
            this.iddistanceDataGridViewTextBoxColumn,
            this.flagDataGridViewTextBoxColumn,
            this.blockDataGridViewTextBoxColumn,
            this.tcunoDataGridViewTextBoxColumn1,
            this.segnoDataGridViewTextBoxColumn,
            this.xstartDataGridViewTextBoxColumn,
            this.ystartDataGridViewTextBoxColumn,
            this.xendDataGridViewTextBoxColumn,
            this.yendDataGridViewTextBoxColumn,
            this.xp1DataGridViewTextBoxColumn,
            this.yp1DataGridViewTextBoxColumn,
            this.xp2DataGridViewTextBoxColumn,
            this.yp2DataGridViewTextBoxColumn,
            this.xinfoDataGridViewTextBoxColumn,
            this.yinfoDataGridViewTextBoxColumn,
            this.laengeDataGridViewTextBoxColumn,
            this.textDataGridViewTextBoxColumn,
            this.startcodeDataGridViewTextBoxColumn,
            this.startsegnoDataGridViewTextBoxColumn,
            this.next1rateDataGridViewTextBoxColumn,
            this.next2rateDataGridViewTextBoxColumn,
            this.flaghexDataGridViewTextBoxColumn});
            this.grid_segments.DataSource = this.newSegmentsBindingSource;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Tomato;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_segments.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid_segments.Location = new System.Drawing.Point(3, 21);
            this.grid_segments.MultiSelect = false;
            this.grid_segments.Name = "grid_segments";
            this.grid_segments.ReadOnly = true;
            this.grid_segments.RowHeadersVisible = false;
            this.grid_segments.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid_segments.RowTemplate.Height = 20;
            this.grid_segments.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_segments.Size = new System.Drawing.Size(184, 250);
            this.grid_segments.TabIndex = 2;
            this.grid_segments.SizeChanged += new System.EventHandler(this.grid57_sizeChanged);
            // 
            // grid_segments_id
            // 
            this.grid_segments_id.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_segments_id.DataPropertyName = "id";
            this.grid_segments_id.HeaderText = "ID";
            this.grid_segments_id.Name = "grid_segments_id";
            this.grid_segments_id.ReadOnly = true;
            // 
            // grid_segments_pos_pt
            // 
            this.grid_segments_pos_pt.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_segments_pos_pt.DataPropertyName = "pos_pt";
            this.grid_segments_pos_pt.HeaderText = "Seg.";
            this.grid_segments_pos_pt.Name = "grid_segments_pos_pt";
            this.grid_segments_pos_pt.ReadOnly = true;
            this.grid_segments_pos_pt.ToolTipText = "Segment";
            // 
            // grid_segments_tcu_no
            // 
            this.grid_segments_tcu_no.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_segments_tcu_no.DataPropertyName = "tcu_no";
            this.grid_segments_tcu_no.HeaderText = "TCU";
            this.grid_segments_tcu_no.Name = "grid_segments_tcu_no";
            this.grid_segments_tcu_no.ReadOnly = true;
            // 
            // idDataGridViewTextBoxColumn
            // 
            this.idDataGridViewTextBoxColumn.DataPropertyName = "id";
            this.idDataGridViewTextBoxColumn.HeaderText = "id";
            this.idDataGridViewTextBoxColumn.Name = "idDataGridViewTextBoxColumn";
            this.idDataGridViewTextBoxColumn.ReadOnly = true;
            this.idDataGridViewTextBoxColumn.Visible = false;
            // 
            // startDataGridViewTextBoxColumn
            // 
            this.startDataGridViewTextBoxColumn.DataPropertyName = "start";
            this.startDataGridViewTextBoxColumn.HeaderText = "start";
            this.startDataGridViewTextBoxColumn.Name = "startDataGridViewTextBoxColumn";
            this.startDataGridViewTextBoxColumn.ReadOnly = true;
            this.startDataGridViewTextBoxColumn.Visible = false;
            // 
            // endDataGridViewTextBoxColumn
            // 
            this.endDataGridViewTextBoxColumn.DataPropertyName = "end";
            this.endDataGridViewTextBoxColumn.HeaderText = "end";
            this.endDataGridViewTextBoxColumn.Name = "endDataGridViewTextBoxColumn";
            this.endDataGridViewTextBoxColumn.ReadOnly = true;
            this.endDataGridViewTextBoxColumn.Visible = false;
            // 
            // posptDataGridViewTextBoxColumn1
            // 
            this.posptDataGridViewTextBoxColumn1.DataPropertyName = "pos_pt";
            this.posptDataGridViewTextBoxColumn1.HeaderText = "pos_pt";
            this.posptDataGridViewTextBoxColumn1.Name = "posptDataGridViewTextBoxColumn1";
            this.posptDataGridViewTextBoxColumn1.ReadOnly = true;
            this.posptDataGridViewTextBoxColumn1.Visible = false;
            // 
            // p1DataGridViewTextBoxColumn
            // 
            this.p1DataGridViewTextBoxColumn.DataPropertyName = "p1";
            this.p1DataGridViewTextBoxColumn.HeaderText = "p1";
            this.p1DataGridViewTextBoxColumn.Name = "p1DataGridViewTextBoxColumn";
            this.p1DataGridViewTextBoxColumn.ReadOnly = true;
            this.p1DataGridViewTextBoxColumn.Visible = false;
            // 
            // p2DataGridViewTextBoxColumn
            // 
            this.p2DataGridViewTextBoxColumn.DataPropertyName = "p2";
            this.p2DataGridViewTextBoxColumn.HeaderText = "p2";
            this.p2DataGridViewTextBoxColumn.Name = "p2DataGridViewTextBoxColumn";
            this.p2DataGridViewTextBoxColumn.ReadOnly = true;
            this.p2DataGridViewTextBoxColumn.Visible = false;
            // 
            // p3DataGridViewTextBoxColumn
            // 
            this.p3DataGridViewTextBoxColumn.DataPropertyName = "p3";
            this.p3DataGridViewTextBoxColumn.HeaderText = "p3";
            this.p3DataGridViewTextBoxColumn.Name = "p3DataGridViewTextBoxColumn";
            this.p3DataGridViewTextBoxColumn.ReadOnly = true;
            this.p3DataGridViewTextBoxColumn.Visible = false;
            // 
            // n1DataGridViewTextBoxColumn
            // 
            this.n1DataGridViewTextBoxColumn.DataPropertyName = "n1";
            this.n1DataGridViewTextBoxColumn.HeaderText = "n1";
            this.n1DataGridViewTextBoxColumn.Name = "n1DataGridViewTextBoxColumn";
            this.n1DataGridViewTextBoxColumn.ReadOnly = true;
            this.n1DataGridViewTextBoxColumn.Visible = false;
            // 
            // n2DataGridViewTextBoxColumn
            // 
            this.n2DataGridViewTextBoxColumn.DataPropertyName = "n2";
            this.n2DataGridViewTextBoxColumn.HeaderText = "n2";
            this.n2DataGridViewTextBoxColumn.Name = "n2DataGridViewTextBoxColumn";
            this.n2DataGridViewTextBoxColumn.ReadOnly = true;
            this.n2DataGridViewTextBoxColumn.Visible = false;
            // 
            // n3DataGridViewTextBoxColumn
            // 
            this.n3DataGridViewTextBoxColumn.DataPropertyName = "n3";
            this.n3DataGridViewTextBoxColumn.HeaderText = "n3";
            this.n3DataGridViewTextBoxColumn.Name = "n3DataGridViewTextBoxColumn";
            this.n3DataGridViewTextBoxColumn.ReadOnly = true;
            this.n3DataGridViewTextBoxColumn.Visible = false;
            // 
            // idposaxis2DataGridViewTextBoxColumn
            // 
            this.idposaxis2DataGridViewTextBoxColumn.DataPropertyName = "id_pos_axis2";
            this.idposaxis2DataGridViewTextBoxColumn.HeaderText = "id_pos_axis2";
            this.idposaxis2DataGridViewTextBoxColumn.Name = "idposaxis2DataGridViewTextBoxColumn";
            this.idposaxis2DataGridViewTextBoxColumn.ReadOnly = true;
            this.idposaxis2DataGridViewTextBoxColumn.Visible = false;
            // 
            // idposaxis3DataGridViewTextBoxColumn
            // 
            this.idposaxis3DataGridViewTextBoxColumn.DataPropertyName = "id_pos_axis3";
            this.idposaxis3DataGridViewTextBoxColumn.HeaderText = "id_pos_axis3";
            this.idposaxis3DataGridViewTextBoxColumn.Name = "idposaxis3DataGridViewTextBoxColumn";
            this.idposaxis3DataGridViewTextBoxColumn.ReadOnly = true;
            this.idposaxis3DataGridViewTextBoxColumn.Visible = false;
            // 
            // idvaxis1DataGridViewTextBoxColumn
            // 
            this.idvaxis1DataGridViewTextBoxColumn.DataPropertyName = "id_v_axis1";
            this.idvaxis1DataGridViewTextBoxColumn.HeaderText = "id_v_axis1";
            this.idvaxis1DataGridViewTextBoxColumn.Name = "idvaxis1DataGridViewTextBoxColumn";
            this.idvaxis1DataGridViewTextBoxColumn.ReadOnly = true;
            this.idvaxis1DataGridViewTextBoxColumn.Visible = false;
            // 
            // idvaxis2DataGridViewTextBoxColumn
            // 
            this.idvaxis2DataGridViewTextBoxColumn.DataPropertyName = "id_v_axis2";
            this.idvaxis2DataGridViewTextBoxColumn.HeaderText = "id_v_axis2";
            this.idvaxis2DataGridViewTextBoxColumn.Name = "idvaxis2DataGridViewTextBoxColumn";
            this.idvaxis2DataGridViewTextBoxColumn.ReadOnly = true;
            this.idvaxis2DataGridViewTextBoxColumn.Visible = false;
            // 
            // idvaxis3DataGridViewTextBoxColumn
            // 
            this.idvaxis3DataGridViewTextBoxColumn.DataPropertyName = "id_v_axis3";
            this.idvaxis3DataGridViewTextBoxColumn.HeaderText = "id_v_axis3";
            this.idvaxis3DataGridViewTextBoxColumn.Name = "idvaxis3DataGridViewTextBoxColumn";
            this.idvaxis3DataGridViewTextBoxColumn.ReadOnly = true;
            this.idvaxis3DataGridViewTextBoxColumn.Visible = false;
            // 
            // iddistanceDataGridViewTextBoxColumn
            // 
            this.iddistanceDataGridViewTextBoxColumn.DataPropertyName = "id_distance";
            this.iddistanceDataGridViewTextBoxColumn.HeaderText = "id_distance";
            this.iddistanceDataGridViewTextBoxColumn.Name = "iddistanceDataGridViewTextBoxColumn";
            this.iddistanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.iddistanceDataGridViewTextBoxColumn.Visible = false;
            // 
            // flagDataGridViewTextBoxColumn
            // 
            this.flagDataGridViewTextBoxColumn.DataPropertyName = "flag";
            this.flagDataGridViewTextBoxColumn.HeaderText = "flag";
            this.flagDataGridViewTextBoxColumn.Name = "flagDataGridViewTextBoxColumn";
            this.flagDataGridViewTextBoxColumn.ReadOnly = true;
            this.flagDataGridViewTextBoxColumn.Visible = false;
            // 
            // blockDataGridViewTextBoxColumn
            // 
            this.blockDataGridViewTextBoxColumn.DataPropertyName = "block";
            this.blockDataGridViewTextBoxColumn.HeaderText = "block";
            this.blockDataGridViewTextBoxColumn.Name = "blockDataGridViewTextBoxColumn";
            this.blockDataGridViewTextBoxColumn.ReadOnly = true;
            this.blockDataGridViewTextBoxColumn.Visible = false;
            // 
            // tcunoDataGridViewTextBoxColumn1
            // 
            this.tcunoDataGridViewTextBoxColumn1.DataPropertyName = "tcu_no";
            this.tcunoDataGridViewTextBoxColumn1.HeaderText = "tcu_no";
            this.tcunoDataGridViewTextBoxColumn1.Name = "tcunoDataGridViewTextBoxColumn1";
            this.tcunoDataGridViewTextBoxColumn1.ReadOnly = true;
            this.tcunoDataGridViewTextBoxColumn1.Visible = false;
            // 
            // segnoDataGridViewTextBoxColumn
            // 
            this.segnoDataGridViewTextBoxColumn.DataPropertyName = "seg_no";
            this.segnoDataGridViewTextBoxColumn.HeaderText = "seg_no";
            this.segnoDataGridViewTextBoxColumn.Name = "segnoDataGridViewTextBoxColumn";
            this.segnoDataGridViewTextBoxColumn.ReadOnly = true;
            this.segnoDataGridViewTextBoxColumn.Visible = false;
            // 
            // xstartDataGridViewTextBoxColumn
            // 
            this.xstartDataGridViewTextBoxColumn.DataPropertyName = "xstart";
            this.xstartDataGridViewTextBoxColumn.HeaderText = "xstart";
            this.xstartDataGridViewTextBoxColumn.Name = "xstartDataGridViewTextBoxColumn";
            this.xstartDataGridViewTextBoxColumn.ReadOnly = true;
            this.xstartDataGridViewTextBoxColumn.Visible = false;
            // 
            // ystartDataGridViewTextBoxColumn
            // 
            this.ystartDataGridViewTextBoxColumn.DataPropertyName = "ystart";
            this.ystartDataGridViewTextBoxColumn.HeaderText = "ystart";
            this.ystartDataGridViewTextBoxColumn.Name = "ystartDataGridViewTextBoxColumn";
            this.ystartDataGridViewTextBoxColumn.ReadOnly = true;
            this.ystartDataGridViewTextBoxColumn.Visible = false;
            // 
            // xendDataGridViewTextBoxColumn
            // 
            this.xendDataGridViewTextBoxColumn.DataPropertyName = "xend";
            this.xendDataGridViewTextBoxColumn.HeaderText = "xend";
            this.xendDataGridViewTextBoxColumn.Name = "xendDataGridViewTextBoxColumn";
            this.xendDataGridViewTextBoxColumn.ReadOnly = true;
            this.xendDataGridViewTextBoxColumn.Visible = false;
            // 
            // yendDataGridViewTextBoxColumn
            // 
            this.yendDataGridViewTextBoxColumn.DataPropertyName = "yend";
            this.yendDataGridViewTextBoxColumn.HeaderText = "yend";
            this.yendDataGridViewTextBoxColumn.Name = "yendDataGridViewTextBoxColumn";
            this.yendDataGridViewTextBoxColumn.ReadOnly = true;
            this.yendDataGridViewTextBoxColumn.Visible = false;
            // 
            // xp1DataGridViewTextBoxColumn
            // 
            this.xp1DataGridViewTextBoxColumn.DataPropertyName = "xp1";
            this.xp1DataGridViewTextBoxColumn.HeaderText = "xp1";
            this.xp1DataGridViewTextBoxColumn.Name = "xp1DataGridViewTextBoxColumn";
            this.xp1DataGridViewTextBoxColumn.ReadOnly = true;
            this.xp1DataGridViewTextBoxColumn.Visible = false;
            // 
            // yp1DataGridViewTextBoxColumn
            // 
            this.yp1DataGridViewTextBoxColumn.DataPropertyName = "yp1";
            this.yp1DataGridViewTextBoxColumn.HeaderText = "yp1";
            this.yp1DataGridViewTextBoxColumn.Name = "yp1DataGridViewTextBoxColumn";
            this.yp1DataGridViewTextBoxColumn.ReadOnly = true;
            this.yp1DataGridViewTextBoxColumn.Visible = false;
            // 
            // xp2DataGridViewTextBoxColumn
            // 
            this.xp2DataGridViewTextBoxColumn.DataPropertyName = "xp2";
            this.xp2DataGridViewTextBoxColumn.HeaderText = "xp2";
            this.xp2DataGridViewTextBoxColumn.Name = "xp2DataGridViewTextBoxColumn";
            this.xp2DataGridViewTextBoxColumn.ReadOnly = true;
            this.xp2DataGridViewTextBoxColumn.Visible = false;
            // 
            // yp2DataGridViewTextBoxColumn
            // 
            this.yp2DataGridViewTextBoxColumn.DataPropertyName = "yp2";
            this.yp2DataGridViewTextBoxColumn.HeaderText = "yp2";
            this.yp2DataGridViewTextBoxColumn.Name = "yp2DataGridViewTextBoxColumn";
            this.yp2DataGridViewTextBoxColumn.ReadOnly = true;
            this.yp2DataGridViewTextBoxColumn.Visible = false;
            // 
            // xinfoDataGridViewTextBoxColumn
            // 
            this.xinfoDataGridViewTextBoxColumn.DataPropertyName = "xinfo";
            this.xinfoDataGridViewTextBoxColumn.HeaderText = "xinfo";
            this.xinfoDataGridViewTextBoxColumn.Name = "xinfoDataGridViewTextBoxColumn";
            this.xinfoDataGridViewTextBoxColumn.ReadOnly = true;
            this.xinfoDataGridViewTextBoxColumn.Visible = false;
            // 
            // yinfoDataGridViewTextBoxColumn
            // 
            this.yinfoDataGridViewTextBoxColumn.DataPropertyName = "yinfo";
            this.yinfoDataGridViewTextBoxColumn.HeaderText = "yinfo";
            this.yinfoDataGridViewTextBoxColumn.Name = "yinfoDataGridViewTextBoxColumn";
            this.yinfoDataGridViewTextBoxColumn.ReadOnly = true;
            this.yinfoDataGridViewTextBoxColumn.Visible = false;
            // 
            // laengeDataGridViewTextBoxColumn
            // 
            this.laengeDataGridViewTextBoxColumn.DataPropertyName = "laenge";
            this.laengeDataGridViewTextBoxColumn.HeaderText = "laenge";
            this.laengeDataGridViewTextBoxColumn.Name = "laengeDataGridViewTextBoxColumn";
            this.laengeDataGridViewTextBoxColumn.ReadOnly = true;
            this.laengeDataGridViewTextBoxColumn.Visible = false;
            // 
            // textDataGridViewTextBoxColumn
            // 
            this.textDataGridViewTextBoxColumn.DataPropertyName = "text";
            this.textDataGridViewTextBoxColumn.HeaderText = "text";
            this.textDataGridViewTextBoxColumn.Name = "textDataGridViewTextBoxColumn";
            this.textDataGridViewTextBoxColumn.ReadOnly = true;
            this.textDataGridViewTextBoxColumn.Visible = false;
            // 
            // startcodeDataGridViewTextBoxColumn
            // 
            this.startcodeDataGridViewTextBoxColumn.DataPropertyName = "start_code";
            this.startcodeDataGridViewTextBoxColumn.HeaderText = "start_code";
            this.startcodeDataGridViewTextBoxColumn.Name = "startcodeDataGridViewTextBoxColumn";
            this.startcodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.startcodeDataGridViewTextBoxColumn.Visible = false;
            // 
            // startsegnoDataGridViewTextBoxColumn
            // 
            this.startsegnoDataGridViewTextBoxColumn.DataPropertyName = "start_seg_no";
            this.startsegnoDataGridViewTextBoxColumn.HeaderText = "start_seg_no";
            this.startsegnoDataGridViewTextBoxColumn.Name = "startsegnoDataGridViewTextBoxColumn";
            this.startsegnoDataGridViewTextBoxColumn.ReadOnly = true;
            this.startsegnoDataGridViewTextBoxColumn.Visible = false;
            // 
            // next1rateDataGridViewTextBoxColumn
            // 
            this.next1rateDataGridViewTextBoxColumn.DataPropertyName = "next1_rate";
            this.next1rateDataGridViewTextBoxColumn.HeaderText = "next1_rate";
            this.next1rateDataGridViewTextBoxColumn.Name = "next1rateDataGridViewTextBoxColumn";
            this.next1rateDataGridViewTextBoxColumn.ReadOnly = true;
            this.next1rateDataGridViewTextBoxColumn.Visible = false;
            // 
            // next2rateDataGridViewTextBoxColumn
            // 
            this.next2rateDataGridViewTextBoxColumn.DataPropertyName = "next2_rate";
            this.next2rateDataGridViewTextBoxColumn.HeaderText = "next2_rate";
            this.next2rateDataGridViewTextBoxColumn.Name = "next2rateDataGridViewTextBoxColumn";
            this.next2rateDataGridViewTextBoxColumn.ReadOnly = true;
            this.next2rateDataGridViewTextBoxColumn.Visible = false;
            // 
            // flaghexDataGridViewTextBoxColumn
            // 
            this.flaghexDataGridViewTextBoxColumn.DataPropertyName = "flag_hex";
            this.flaghexDataGridViewTextBoxColumn.HeaderText = "flag_hex";
            this.flaghexDataGridViewTextBoxColumn.Name = "flaghexDataGridViewTextBoxColumn";
            this.flaghexDataGridViewTextBoxColumn.ReadOnly = true;
            this.flaghexDataGridViewTextBoxColumn.Visible = false;
            // 
            // newSegmentsBindingSource
            // 
            this.newSegmentsBindingSource.DataMember = "segments";
            this.newSegmentsBindingSource.DataSource = this.dS;
            this.newSegmentsBindingSource.Filter = "";
            // 
            // panel_tcu
            // 
            this.panel_tcu.AutoCollapseDelay = -1;
            this.panel_tcu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
            this.panel_tcu.Controls.Add(this.grid_tcu);
            this.panel_tcu.EnableHeaderMenu = true;
            this.panel_tcu.ExpandAnimationSpeed = altadex.AnimationSpeed.Normal;
            this.panel_tcu.Expanded = true;
            this.panel_tcu.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_tcu.HeaderHeight = 20;
            this.panel_tcu.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.panel_tcu.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.panel_tcu.HeaderText = "(F7) - TCU- Liste";
            this.panel_tcu.HomeLocation = new System.Drawing.Point(11, 33);
            this.panel_tcu.HotTrackStyle = altadex.HotTrackStyle.Border;
            this.panel_tcu.Location = new System.Drawing.Point(11, 33);
            this.panel_tcu.ManageControls = false;
            this.panel_tcu.MinimumSize = new System.Drawing.Size(50, 50);
            this.panel_tcu.MinSize = new System.Drawing.Size(150, 150);
            this.panel_tcu.Moveable = true;
            this.panel_tcu.Name = "panel_tcu";
            this.panel_tcu.Resizeable = true;
            this.panel_tcu.RoundedCorners = true;
            this.panel_tcu.ShowCloseIcon = true;
            this.panel_tcu.ShowIcons = true;
            this.panel_tcu.ShowMinimizeIcon = true;
            this.panel_tcu.Size = new System.Drawing.Size(258, 234);
            this.panel_tcu.TabIndex = 25;
            this.panel_tcu.Click += new System.EventHandler(this.panel_Click);
            this.panel_tcu.Move += new System.EventHandler(this.panel_Moved);
            // 
            // grid_tcu
            // 
            this.grid_tcu.AllowUserToAddRows = false;
            this.grid_tcu.AllowUserToDeleteRows = false;
            this.grid_tcu.AllowUserToResizeColumns = false;
            this.grid_tcu.AllowUserToResizeRows = false;
            this.grid_tcu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_tcu.AutoGenerateColumns = false;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_tcu.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.grid_tcu.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grid_tcu.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_tcu_number,
            this.grid_tcu_command,
            this.grid_tcu_state,
            this.grid_tcu_error,
            this.grid_tcu_fz_count,
            this.grid_tcu_reg_count});
            this.grid_tcu.DataSource = this.tcuBindingSource;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_tcu.DefaultCellStyle = dataGridViewCellStyle4;
            this.grid_tcu.Location = new System.Drawing.Point(4, 22);
            this.grid_tcu.Name = "grid_tcu";
            this.grid_tcu.ReadOnly = true;
            this.grid_tcu.RowHeadersVisible = false;
            this.grid_tcu.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.grid_tcu.RowTemplate.Height = 20;
            this.grid_tcu.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_tcu.Size = new System.Drawing.Size(251, 207);
            this.grid_tcu.TabIndex = 1;
            this.grid_tcu.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.cell_MouseDown);
            this.grid_tcu.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_tcu_CellPainting);
            this.grid_tcu.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.grid_tcu_RowsAdded);
            this.grid_tcu.SelectionChanged += new System.EventHandler(this.grid_tcu_SelectionChanged);
            this.grid_tcu.SizeChanged += new System.EventHandler(this.grid_sizeChanged);
            // 
            // grid_tcu_number
            // 
            this.grid_tcu_number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_tcu_number.DataPropertyName = "number";
            this.grid_tcu_number.FillWeight = 35F;
            this.grid_tcu_number.HeaderText = "Nr.";
            this.grid_tcu_number.Name = "grid_tcu_number";
            this.grid_tcu_number.ReadOnly = true;
            // 
            // grid_tcu_command
            // 
            this.grid_tcu_command.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_tcu_command.DataPropertyName = "command";
            this.grid_tcu_command.FillWeight = 50F;
            this.grid_tcu_command.HeaderText = "CMD";
            this.grid_tcu_command.Name = "grid_tcu_command";
            this.grid_tcu_command.ReadOnly = true;
            // 
            // grid_tcu_state
            // 
            this.grid_tcu_state.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_tcu_state.DataPropertyName = "state";
            this.grid_tcu_state.FillWeight = 50F;
            this.grid_tcu_state.HeaderText = "State";
            this.grid_tcu_state.Name = "grid_tcu_state";
            this.grid_tcu_state.ReadOnly = true;
            // 
            // grid_tcu_error
            // 
            this.grid_tcu_error.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_tcu_error.DataPropertyName = "error";
            this.grid_tcu_error.FillWeight = 45F;
            this.grid_tcu_error.HeaderText = "Fehler";
            this.grid_tcu_error.Name = "grid_tcu_error";
            this.grid_tcu_error.ReadOnly = true;
            // 
            // grid_tcu_fz_count
            // 
            this.grid_tcu_fz_count.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_tcu_fz_count.DataPropertyName = "fz_count";
            this.grid_tcu_fz_count.FillWeight = 45F;
            this.grid_tcu_fz_count.HeaderText = "Fz.Anz.";
            this.grid_tcu_fz_count.Name = "grid_tcu_fz_count";
            this.grid_tcu_fz_count.ReadOnly = true;
            // 
            // grid_tcu_reg_count
            // 
            this.grid_tcu_reg_count.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_tcu_reg_count.DataPropertyName = "reg_count";
            this.grid_tcu_reg_count.FillWeight = 45F;
            this.grid_tcu_reg_count.HeaderText = "Reg.";
            this.grid_tcu_reg_count.Name = "grid_tcu_reg_count";
            this.grid_tcu_reg_count.ReadOnly = true;
            // 
            // tcuBindingSource
            // 
            this.tcuBindingSource.DataMember = "tcu";
            this.tcuBindingSource.DataSource = this.dS;
            // 
            // panel_indizes
            // 
            this.panel_indizes.AutoCollapseDelay = -1;
            this.panel_indizes.BackColor = System.Drawing.Color.LightBlue;
            this.panel_indizes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_indizes.Controls.Add(this.panel_fz_info);
            this.panel_indizes.Controls.Add(this.cb_veh_type);
            this.panel_indizes.Controls.Add(this.num_column);
            this.panel_indizes.Controls.Add(this.lbl_veh_type);
            this.panel_indizes.Controls.Add(this.check_index_edit);
            this.panel_indizes.Controls.Add(this.grid_indizes);
            this.panel_indizes.Controls.Add(this.btn_index_ok);
            this.panel_indizes.Controls.Add(this.btn_index_cancel);
            this.panel_indizes.EnableHeaderMenu = true;
            this.panel_indizes.ExpandAnimationSpeed = altadex.AnimationSpeed.Fast;
            this.panel_indizes.Expanded = true;
            this.panel_indizes.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_indizes.HeaderHeight = 20;
            this.panel_indizes.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.panel_indizes.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.panel_indizes.HeaderText = "";
            this.panel_indizes.HomeLocation = new System.Drawing.Point(432, 173);
            this.panel_indizes.HotTrackStyle = altadex.HotTrackStyle.Border;
            this.panel_indizes.Location = new System.Drawing.Point(432, 173);
            this.panel_indizes.ManageControls = false;
            this.panel_indizes.MinSize = new System.Drawing.Size(0, 0);
            this.panel_indizes.Moveable = true;
            this.panel_indizes.Name = "panel_indizes";
            this.panel_indizes.Resizeable = true;
            this.panel_indizes.RoundedCorners = true;
            this.panel_indizes.ShowCloseIcon = false;
            this.panel_indizes.ShowIcons = false;
            this.panel_indizes.ShowMinimizeIcon = false;
            this.panel_indizes.Size = new System.Drawing.Size(274, 379);
            this.panel_indizes.TabIndex = 24;
            this.panel_indizes.Visible = false;
            this.panel_indizes.Move += new System.EventHandler(this.panel_Moved);
            // 
            // panel_fz_info
            // 
            this.panel_fz_info.AutoCollapseDelay = -1;
            this.panel_fz_info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
            this.panel_fz_info.Controls.Add(this.txt_fz_info);
            this.panel_fz_info.EnableHeaderMenu = false;
            this.panel_fz_info.ExpandAnimationSpeed = altadex.AnimationSpeed.Fast;
            this.panel_fz_info.Expanded = true;
            this.panel_fz_info.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_fz_info.HeaderHeight = 20;
            this.panel_fz_info.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.panel_fz_info.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.panel_fz_info.HeaderText = "";
            this.panel_fz_info.HomeLocation = new System.Drawing.Point(416, 72);
            this.panel_fz_info.HotTrackStyle = altadex.HotTrackStyle.Border;
            this.panel_fz_info.Location = new System.Drawing.Point(416, 72);
            this.panel_fz_info.ManageControls = false;
            this.panel_fz_info.MinSize = new System.Drawing.Size(0, 0);
            this.panel_fz_info.Moveable = true;
            this.panel_fz_info.Name = "panel_fz_info";
            this.panel_fz_info.Resizeable = true;
            this.panel_fz_info.RoundedCorners = true;
            this.panel_fz_info.ShowCloseIcon = true;
            this.panel_fz_info.ShowIcons = true;
            this.panel_fz_info.ShowMinimizeIcon = true;
            this.panel_fz_info.Size = new System.Drawing.Size(144, 135);
            this.panel_fz_info.TabIndex = 16;
            this.panel_fz_info.Visible = false;
            this.panel_fz_info.StatusChanged += new altadex.DropDownPanel.DropDownPanelEventHandler(this.panel_fz_info_StatusChanged);
            this.panel_fz_info.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.panel_fz_info_MouseDoubleClick);
            // 
            // txt_fz_info
            // 
            this.txt_fz_info.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(107)))));
            this.txt_fz_info.Location = new System.Drawing.Point(0, 19);
            this.txt_fz_info.Multiline = true;
            this.txt_fz_info.Name = "txt_fz_info";
            this.txt_fz_info.ReadOnly = true;
            this.txt_fz_info.Size = new System.Drawing.Size(144, 50);
            this.txt_fz_info.TabIndex = 1;
            // 
            // cb_veh_type
            // 
            this.cb_veh_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_veh_type.BackColor = System.Drawing.SystemColors.Window;
            this.cb_veh_type.DisplayMember = "id";
            this.cb_veh_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_veh_type.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cb_veh_type.FormattingEnabled = true;
            this.cb_veh_type.Location = new System.Drawing.Point(74, 351);
            this.cb_veh_type.Name = "cb_veh_type";
            this.cb_veh_type.Size = new System.Drawing.Size(38, 21);
            this.cb_veh_type.TabIndex = 26;
            this.cb_veh_type.ValueMember = "id";
            this.cb_veh_type.SelectedIndexChanged += new System.EventHandler(this.cb_veh_type_SelectedIndexChanged);
            // 
            // num_column
            // 
            this.num_column.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.num_column.Location = new System.Drawing.Point(149, 351);
            this.num_column.Name = "num_column";
            this.num_column.Size = new System.Drawing.Size(43, 20);
            this.num_column.TabIndex = 20;
            this.num_column.Visible = false;
            // 
            // lbl_veh_type
            // 
            this.lbl_veh_type.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbl_veh_type.AutoSize = true;
            this.lbl_veh_type.Location = new System.Drawing.Point(8, 355);
            this.lbl_veh_type.Name = "lbl_veh_type";
            this.lbl_veh_type.Size = new System.Drawing.Size(65, 13);
            this.lbl_veh_type.TabIndex = 19;
            this.lbl_veh_type.Text = "Vehicle type";
            // 
            // check_index_edit
            // 
            this.check_index_edit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.check_index_edit.AutoSize = true;
            this.check_index_edit.Location = new System.Drawing.Point(113, 353);
            this.check_index_edit.Name = "check_index_edit";
            this.check_index_edit.Size = new System.Drawing.Size(69, 17);
            this.check_index_edit.TabIndex = 17;
            this.check_index_edit.Text = "editierbar";
            this.check_index_edit.UseVisualStyleBackColor = true;
            this.check_index_edit.CheckedChanged += new System.EventHandler(this.check_index_edit_CheckedChanged);
            // 
            // grid_indizes
            // 
            this.grid_indizes.AllowUserToAddRows = false;
            this.grid_indizes.AllowUserToDeleteRows = false;
            this.grid_indizes.AllowUserToOrderColumns = true;
            this.grid_indizes.AllowUserToResizeColumns = false;
            this.grid_indizes.AllowUserToResizeRows = false;
            this.grid_indizes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid_indizes.AutoGenerateColumns = false;
            this.grid_indizes.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.grid_indizes.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.grid_indizes.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.grid_indizes_nr,
            this.grid_indizes_description,
            this.grid_indizes_value_dec,
            this.grid_indizes_value_hex,
            this.grid_indizes_value_bin});
            this.grid_indizes.DataSource = this.dataBindingSource;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid_indizes.DefaultCellStyle = dataGridViewCellStyle5;
            this.grid_indizes.Location = new System.Drawing.Point(3, 23);
            this.grid_indizes.MultiSelect = false;
            this.grid_indizes.Name = "grid_indizes";
            this.grid_indizes.ReadOnly = true;
            this.grid_indizes.RowHeadersVisible = false;
            this.grid_indizes.RowTemplate.Height = 19;
            this.grid_indizes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.grid_indizes.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grid_indizes.Size = new System.Drawing.Size(266, 322);
            this.grid_indizes.TabIndex = 3;
            this.grid_indizes.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.grid_indizes_CellPainting);
            this.grid_indizes.SizeChanged += new System.EventHandler(this.grid57_sizeChanged);
            this.grid_indizes.DoubleClick += new System.EventHandler(this.grid_indizes_DoubleClick);
            // 
            // grid_indizes_nr
            // 
            this.grid_indizes_nr.DataPropertyName = "nr";
            this.grid_indizes_nr.HeaderText = "Index";
            this.grid_indizes_nr.Name = "grid_indizes_nr";
            this.grid_indizes_nr.ReadOnly = true;
            this.grid_indizes_nr.Width = 40;
            // 
            // grid_indizes_description
            // 
            this.grid_indizes_description.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.grid_indizes_description.DataPropertyName = "description";
            this.grid_indizes_description.HeaderText = "Beschreibung";
            this.grid_indizes_description.Name = "grid_indizes_description";
            this.grid_indizes_description.ReadOnly = true;
            // 
            // grid_indizes_value_dec
            // 
            this.grid_indizes_value_dec.DataPropertyName = "value_dec";
            this.grid_indizes_value_dec.HeaderText = "Wert";
            this.grid_indizes_value_dec.Name = "grid_indizes_value_dec";
            this.grid_indizes_value_dec.ReadOnly = true;
            this.grid_indizes_value_dec.Width = 50;
            // 
            // grid_indizes_value_hex
            // 
            this.grid_indizes_value_hex.DataPropertyName = "value_hex";
            this.grid_indizes_value_hex.HeaderText = "Hex";
            this.grid_indizes_value_hex.Name = "grid_indizes_value_hex";
            this.grid_indizes_value_hex.ReadOnly = true;
            this.grid_indizes_value_hex.Visible = false;
            this.grid_indizes_value_hex.Width = 70;
            // 
            // grid_indizes_value_bin
            // 
            this.grid_indizes_value_bin.DataPropertyName = "value_bin";
            this.grid_indizes_value_bin.HeaderText = "Bin";
            this.grid_indizes_value_bin.Name = "grid_indizes_value_bin";
            this.grid_indizes_value_bin.ReadOnly = true;
            this.grid_indizes_value_bin.Visible = false;
            this.grid_indizes_value_bin.Width = 170;
            // 
            // btn_index_ok
            // 
            this.btn_index_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_index_ok.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_index_ok.Image = global::rentaLin.Properties.Resources.checkmark_icon_24;
            this.btn_index_ok.Location = new System.Drawing.Point(198, 345);
            this.btn_index_ok.Name = "btn_index_ok";
            this.btn_index_ok.Size = new System.Drawing.Size(32, 32);
            this.btn_index_ok.TabIndex = 12;
            this.btn_index_ok.UseVisualStyleBackColor = true;
            this.btn_index_ok.Click += new System.EventHandler(this.btn_index_ok_Click);
            // 
            // btn_index_cancel
            // 
            this.btn_index_cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_index_cancel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btn_index_cancel.Image = global::rentaLin.Properties.Resources.cancel_icon_24;
            this.btn_index_cancel.Location = new System.Drawing.Point(236, 345);
            this.btn_index_cancel.Name = "btn_index_cancel";
            this.btn_index_cancel.Size = new System.Drawing.Size(32, 32);
            this.btn_index_cancel.TabIndex = 13;
            this.btn_index_cancel.UseVisualStyleBackColor = true;
            this.btn_index_cancel.Click += new System.EventHandler(this.btn_index_cancel_Click);
            // 
            // panel_minimap
            // 
            this.panel_minimap.AutoCollapseDelay = -1;
            this.panel_minimap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(107)))));
            this.panel_minimap.EnableHeaderMenu = true;
            this.panel_minimap.ExpandAnimationSpeed = altadex.AnimationSpeed.Normal;
            this.panel_minimap.Expanded = true;
            this.panel_minimap.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_minimap.HeaderHeight = 20;
            this.panel_minimap.HeaderIconNormal = ((System.Drawing.Bitmap)(null));
            this.panel_minimap.HeaderIconOver = ((System.Drawing.Bitmap)(null));
            this.panel_minimap.HeaderText = "(F4) - Übersichtskarte";
            this.panel_minimap.HomeLocation = new System.Drawing.Point(910, 290);
        }
    }
}
