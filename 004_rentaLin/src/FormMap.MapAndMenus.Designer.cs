namespace rentaLin
{
    partial class FormMap
    {
        private void InitializeComponentPart4()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(FormMap));
            this.panel_minimap.HotTrackStyle = altadex.HotTrackStyle.OutlineAndGlow;
            this.panel_minimap.Location = new global::System.Drawing.Point(910, 290);
            this.panel_minimap.ManageControls = false;
            this.panel_minimap.MinSize = new global::System.Drawing.Size(150, 150);
            this.panel_minimap.Moveable = true;
            this.panel_minimap.Name = "panel_minimap";
            this.panel_minimap.Resizeable = true;
            this.panel_minimap.RoundedCorners = true;
            this.panel_minimap.ShowCloseIcon = true;
            this.panel_minimap.ShowIcons = true;
            this.panel_minimap.ShowMinimizeIcon = true;
            this.panel_minimap.Size = new global::System.Drawing.Size(270, 212);
            this.panel_minimap.TabIndex = 13;
            this.panel_minimap.Click += new global::System.EventHandler(this.panel_Click);
            this.panel_minimap.Paint += new global::System.Windows.Forms.PaintEventHandler(this.panel_minimap_Paint);
            this.panel_minimap.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.panel_minimap_MouseDown);
            this.panel_minimap.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.panel_minimap_MouseMove);
            this.panel_minimap.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.panel_minimap_MouseUp);
            this.panel_minimap.Move += new global::System.EventHandler(this.panel_Moved);
            // 
            // panel_plant
            // 
            this.panel_plant.AutoCollapseDelay = -1;
            this.panel_plant.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(255)))), ((int)(((byte)(159)))));
            this.panel_plant.Controls.Add(this.panel_plant_ref);
            this.panel_plant.EnableHeaderMenu = true;
            this.panel_plant.ExpandAnimationSpeed = altadex.AnimationSpeed.None;
            this.panel_plant.Expanded = true;
            this.panel_plant.HeaderFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_plant.HeaderHeight = 20;
            this.panel_plant.HeaderIconNormal = null;
            this.panel_plant.HeaderIconOver = null;
            this.panel_plant.HeaderText = "(F5) - Segmenttabelle";
            this.panel_plant.HomeLocation = new global::System.Drawing.Point(9, 13);
            this.panel_plant.HotTrackStyle = altadex.HotTrackStyle.OutlineAndGlow;
            this.panel_plant.Location = new global::System.Drawing.Point(9, 13);
            this.panel_plant.ManageControls = false;
            this.panel_plant.MinimumSize = new global::System.Drawing.Size(50, 50);
            this.panel_plant.MinSize = new global::System.Drawing.Size(150, 150);
            this.panel_plant.Moveable = true;
            this.panel_plant.Name = "panel_plant";
            this.panel_plant.Resizeable = true;
            this.panel_plant.RoundedCorners = true;
            this.panel_plant.ShowCloseIcon = true;
            this.panel_plant.ShowIcons = true;
            this.panel_plant.ShowMinimizeIcon = true;
            this.panel_plant.Size = new global::System.Drawing.Size(1243, 218);
            this.panel_plant.TabIndex = 15;
            this.panel_plant.StatusChanged += new altadex.DropDownPanel.DropDownPanelEventHandler(this.panel_plant_StatusChanged);
            this.panel_plant.Click += new global::System.EventHandler(this.panel_Click);
            this.panel_plant.Paint += new global::System.Windows.Forms.PaintEventHandler(this.panel_plant_Paint);
            this.panel_plant.Move += new global::System.EventHandler(this.panel_Moved);
            // 
            // panel_plant_ref
            // 
            this.panel_plant_ref.Anchor = ((global::System.Windows.Forms.AnchorStyles)((((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom) 
            | global::System.Windows.Forms.AnchorStyles.Left) 
            | global::System.Windows.Forms.AnchorStyles.Right)));
            this.panel_plant_ref.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(107)))));
            this.panel_plant_ref.Location = new global::System.Drawing.Point(2, 20);
            this.panel_plant_ref.Name = "panel_plant_ref";
            this.panel_plant_ref.Size = new global::System.Drawing.Size(1236, 192);
            this.panel_plant_ref.TabIndex = 1;
            // 
            // panel_map
            // 
            this.panel_map.BackColor = global::System.Drawing.Color.Transparent;
            this.panel_map.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Stretch;
            this.panel_map.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel_map.ContextMenuStrip = this.context_menu;
            this.panel_map.Location = new global::System.Drawing.Point(6, 1);
            this.panel_map.Name = "panel_map";
            this.panel_map.Size = new global::System.Drawing.Size(199, 216);
            this.panel_map.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.panel_map.TabIndex = 3;
            this.panel_map.TabStop = false;
            this.panel_map.Paint += new global::System.Windows.Forms.PaintEventHandler(this.panel_map_Paint);
            this.panel_map.MouseDown += new global::System.Windows.Forms.MouseEventHandler(this.panel_map_MouseDown);
            this.panel_map.MouseLeave += new global::System.EventHandler(this.panel_map_MouseLeave);
            this.panel_map.MouseMove += new global::System.Windows.Forms.MouseEventHandler(this.panel_map_MouseMove);
            this.panel_map.MouseUp += new global::System.Windows.Forms.MouseEventHandler(this.panel_map_MouseUp);
            this.panel_map.PreviewKeyDown += new global::System.Windows.Forms.PreviewKeyDownEventHandler(this.panel_map_PreviewKeyDown);
            // 
            // context_menu
            // 
            this.context_menu.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_concat2,
            this.menu_split2,
            this.menu_segment_move2,
            this.menu_segment_stopppoint2,
            this.menu_border2,
            this.menu_config_coupling2,
            this.toolStripSeparator4,
            this.menu_align_horizontal2,
            this.menu_align_vertical2,
            this.menu_switch_direction2,
            this.menu_realign2,
            this.toolStripSeparator8,
            this.menu_segment_new_successor2,
            this.menu_delete2,
            this.menu_simu_seperator,
            this.menu_simu_veh2});
            this.context_menu.Name = "context_menu";
            this.context_menu.Size = new global::System.Drawing.Size(246, 308);
            this.context_menu.Opening += new global::System.ComponentModel.CancelEventHandler(this.context_menu_Opening);
            // 
            // menu_concat2
            // 
            this.menu_concat2.Name = "menu_concat2";
            this.menu_concat2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_concat2.Text = "Segmente zusammenführen";
            this.menu_concat2.Click += new global::System.EventHandler(this.menu_merge_Click);
            // 
            // menu_split2
            // 
            this.menu_split2.Name = "menu_split2";
            this.menu_split2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_split2.Text = "Segment teilen";
            this.menu_split2.Click += new global::System.EventHandler(this.menu_split2_Click);
            // 
            // menu_segment_move2
            // 
            this.menu_segment_move2.Name = "menu_segment_move2";
            this.menu_segment_move2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_segment_move2.Text = "menu_segment_move";
            this.menu_segment_move2.Click += new global::System.EventHandler(this.menu_segment_move_Click);
            // 
            // menu_segment_stopppoint2
            // 
            this.menu_segment_stopppoint2.Name = "menu_segment_stopppoint2";
            this.menu_segment_stopppoint2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_segment_stopppoint2.Text = "menu_segment_stopppoint";
            this.menu_segment_stopppoint2.Click += new global::System.EventHandler(this.menu_segment_stopppoint_Click);
            // 
            // menu_border2
            // 
            this.menu_border2.Image = global::rentaLin.Properties.Resources.length_icon_24;
            this.menu_border2.Name = "menu_border2";
            this.menu_border2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_border2.Text = "Segmentgrenze verschieben";
            this.menu_border2.Click += new global::System.EventHandler(this.menu_border_Click);
            // 
            // menu_config_coupling2
            // 
            this.menu_config_coupling2.Name = "menu_config_coupling2";
            this.menu_config_coupling2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_config_coupling2.Text = "Kopplung konfigurieren";
            this.menu_config_coupling2.Click += new global::System.EventHandler(this.menu_config_coupling_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new global::System.Drawing.Size(242, 6);
            // 
            // menu_align_horizontal2
            // 
            this.menu_align_horizontal2.Name = "menu_align_horizontal2";
            this.menu_align_horizontal2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_align_horizontal2.Text = "menu_align_horizontal";
            this.menu_align_horizontal2.Click += new global::System.EventHandler(this.menu_align_horizontal_Click);
            // 
            // menu_align_vertical2
            // 
            this.menu_align_vertical2.Name = "menu_align_vertical2";
            this.menu_align_vertical2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_align_vertical2.Text = "menu_align_vertical";
            this.menu_align_vertical2.Click += new global::System.EventHandler(this.menu_align_vertical_Click);
            // 
            // menu_switch_direction2
            // 
            this.menu_switch_direction2.Name = "menu_switch_direction2";
            this.menu_switch_direction2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_switch_direction2.Text = "menu_switch_direction";
            this.menu_switch_direction2.Click += new global::System.EventHandler(this.menu_switch_direction_Click);
            // 
            // menu_realign2
            // 
            this.menu_realign2.Name = "menu_realign2";
            this.menu_realign2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_realign2.Text = "menu_realign2";
            this.menu_realign2.Click += new global::System.EventHandler(this.menu_realign_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new global::System.Drawing.Size(242, 6);
            // 
            // menu_segment_new_successor2
            // 
            this.menu_segment_new_successor2.Image = global::rentaLin.Properties.Resources.sq_plus_icon_24;
            this.menu_segment_new_successor2.Name = "menu_segment_new_successor2";
            this.menu_segment_new_successor2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_segment_new_successor2.Text = "menu_segment_new_successor2";
            this.menu_segment_new_successor2.Click += new global::System.EventHandler(this.menu_segment_new_successor_Click);
            // 
            // menu_delete2
            // 
            this.menu_delete2.Name = "menu_delete2";
            this.menu_delete2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_delete2.Text = "Segment löschen";
            this.menu_delete2.Click += new global::System.EventHandler(this.menu_delete_seg_Click);
            // 
            // menu_simu_seperator
            // 
            this.menu_simu_seperator.Name = "menu_simu_seperator";
            this.menu_simu_seperator.Size = new global::System.Drawing.Size(242, 6);
            // 
            // menu_simu_veh2
            // 
            this.menu_simu_veh2.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_virtin_veh_txt2,
            this.menu_virtin_veh_add2});
            this.menu_simu_veh2.Enabled = false;
            this.menu_simu_veh2.Name = "menu_simu_veh2";
            this.menu_simu_veh2.Size = new global::System.Drawing.Size(245, 22);
            this.menu_simu_veh2.Text = "Simulierte Fahrzeug";
            // 
            // menu_virtin_veh_txt2
            // 
            this.menu_virtin_veh_txt2.Font = new global::System.Drawing.Font("Segoe UI", 9F);
            this.menu_virtin_veh_txt2.Name = "menu_virtin_veh_txt2";
            this.menu_virtin_veh_txt2.Size = new global::System.Drawing.Size(100, 23);
            this.menu_virtin_veh_txt2.Text = "1";
            this.menu_virtin_veh_txt2.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.menu_virtin_veh_txt2_KeyUp);
            // 
            // menu_virtin_veh_add2
            // 
            this.menu_virtin_veh_add2.Name = "menu_virtin_veh_add2";
            this.menu_virtin_veh_add2.Size = new global::System.Drawing.Size(160, 22);
            this.menu_virtin_veh_add2.Text = "hinzufügen";
            this.menu_virtin_veh_add2.Click += new global::System.EventHandler(this.menu_virtin_veh_add_Click);
            // 
            // scroll_handle
            // 
            this.scroll_handle.ContextMenuStrip = this.context_menu;
            this.scroll_handle.Location = new global::System.Drawing.Point(0, 73);
            this.scroll_handle.Name = "scroll_handle";
            this.scroll_handle.Size = new global::System.Drawing.Size(0, 20);
            this.scroll_handle.TabIndex = 4;
            // 
            // num_offset_map
            // 
            this.num_offset_map.Anchor = ((global::System.Windows.Forms.AnchorStyles)((global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Right)));
            this.num_offset_map.Location = new global::System.Drawing.Point(1063, 10);
            this.num_offset_map.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.num_offset_map.Minimum = new decimal(new int[] {
            1000000,
            0,
            0,
            -2147483648});
            this.num_offset_map.Name = "num_offset_map";
            this.num_offset_map.Size = new global::System.Drawing.Size(40, 20);
            this.num_offset_map.TabIndex = 10;
            this.num_offset_map.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.num_offset_map.Visible = false;
            // 
            // btn_fit
            // 
            this.btn_fit.Image = global::rentaLin.Properties.Resources.fit_icon_241;
            this.btn_fit.Location = new global::System.Drawing.Point(206, 12);
            this.btn_fit.Name = "btn_fit";
            this.btn_fit.Size = new global::System.Drawing.Size(32, 32);
            this.btn_fit.TabIndex = 12;
            this.btn_fit.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_fit.UseVisualStyleBackColor = true;
            this.btn_fit.Click += new global::System.EventHandler(this.btn_fit_Click);
            this.btn_fit.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_fit.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // num_ratio
            // 
            this.num_ratio.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.num_ratio.Location = new global::System.Drawing.Point(20, 19);
            this.num_ratio.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.num_ratio.Name = "num_ratio";
            this.num_ratio.Size = new global::System.Drawing.Size(53, 20);
            this.num_ratio.TabIndex = 9;
            this.num_ratio.Value = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.num_ratio.ValueChanged += new global::System.EventHandler(this.ratio_changed);
            this.num_ratio.KeyPress += new global::System.Windows.Forms.KeyPressEventHandler(this.num_ratio_KeyPress);
            // 
            // panel1
            // 
            this.panel1.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(110)))), ((int)(((byte)(115)))), ((int)(((byte)(107)))));
            this.panel1.BorderStyle = global::System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_to_idm);
            this.panel1.Controls.Add(this.btn_from_idm);
            this.panel1.Controls.Add(this.btn_mcu_connect);
            this.panel1.Controls.Add(this.grp_ctrl);
            this.panel1.Controls.Add(this.btn_live_stop);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_show_main);
            this.panel1.Controls.Add(this.btn_live_start);
            this.panel1.Controls.Add(this.btn_edit_mode_stop);
            this.panel1.Controls.Add(this.btn_edit_mode_start);
            this.panel1.Controls.Add(this.num_offset_map);
            this.panel1.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new global::System.Drawing.Point(0, 24);
            this.panel1.Name = "panel1";
            this.panel1.Size = new global::System.Drawing.Size(1284, 50);
            this.panel1.TabIndex = 8;
            // 
            // btn_to_idm
            // 
            this.btn_to_idm.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_to_idm.Enabled = false;
            this.btn_to_idm.Image = global::rentaLin.Properties.Resources.download_24;
            this.btn_to_idm.Location = new global::System.Drawing.Point(460, 6);
            this.btn_to_idm.Name = "btn_to_idm";
            this.btn_to_idm.Size = new global::System.Drawing.Size(32, 32);
            this.btn_to_idm.TabIndex = 43;
            this.btn_to_idm.UseVisualStyleBackColor = true;
            this.btn_to_idm.Visible = false;
            this.btn_to_idm.Click += new global::System.EventHandler(this.btn_to_idm_Click);
            // 
            // btn_from_idm
            // 
            this.btn_from_idm.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_from_idm.Enabled = false;
            this.btn_from_idm.Image = global::rentaLin.Properties.Resources.upload_24;
            this.btn_from_idm.Location = new global::System.Drawing.Point(498, 7);
            this.btn_from_idm.Name = "btn_from_idm";
            this.btn_from_idm.Size = new global::System.Drawing.Size(32, 32);
            this.btn_from_idm.TabIndex = 42;
            this.btn_from_idm.UseVisualStyleBackColor = true;
            this.btn_from_idm.Visible = false;
            this.btn_from_idm.Click += new global::System.EventHandler(this.btn_from_idm_Click);
            // 
            // btn_mcu_connect
            // 
            this.btn_mcu_connect.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btn_mcu_connect.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_mcu_connect.Image")));
            this.btn_mcu_connect.Location = new global::System.Drawing.Point(422, 6);
            this.btn_mcu_connect.Name = "btn_mcu_connect";
            this.btn_mcu_connect.Size = new global::System.Drawing.Size(32, 32);
            this.btn_mcu_connect.TabIndex = 41;
            this.btn_mcu_connect.UseVisualStyleBackColor = true;
            this.btn_mcu_connect.Click += new global::System.EventHandler(this.menu_mcu_connect_Click);
            this.btn_mcu_connect.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_mcu_connect.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // grp_ctrl
            // 
            this.grp_ctrl.Controls.Add(this.num_ratio);
            this.grp_ctrl.Controls.Add(this.btn_zoom_out);
            this.grp_ctrl.Controls.Add(this.label4);
            this.grp_ctrl.Controls.Add(this.label3);
            this.grp_ctrl.Controls.Add(this.btn_refresh);
            this.grp_ctrl.Controls.Add(this.btn_zoom_in);
            this.grp_ctrl.Controls.Add(this.btn_fit);
            this.grp_ctrl.Location = new global::System.Drawing.Point(2, -5);
            this.grp_ctrl.Name = "grp_ctrl";
            this.grp_ctrl.Size = new global::System.Drawing.Size(282, 51);
            this.grp_ctrl.TabIndex = 39;
            this.grp_ctrl.TabStop = false;
            // 
            // btn_zoom_out
            // 
            this.btn_zoom_out.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btn_zoom_out.Image = global::rentaLin.Properties.Resources.zoom_out_icon_24;
            this.btn_zoom_out.Location = new global::System.Drawing.Point(130, 12);
            this.btn_zoom_out.Name = "btn_zoom_out";
            this.btn_zoom_out.Size = new global::System.Drawing.Size(32, 32);
            this.btn_zoom_out.TabIndex = 8;
            this.btn_zoom_out.UseVisualStyleBackColor = true;
            this.btn_zoom_out.Click += new global::System.EventHandler(this.btn_zoom_out_Click);
            this.btn_zoom_out.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_zoom_out.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new global::System.Drawing.Point(73, 22);
            this.label4.Name = "label4";
            this.label4.Size = new global::System.Drawing.Size(52, 13);
            this.label4.TabIndex = 34;
            this.label4.Text = "(px  : mm)";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new global::System.Drawing.Point(3, 21);
            this.label3.Name = "label3";
            this.label3.Size = new global::System.Drawing.Size(19, 13);
            this.label3.TabIndex = 31;
            this.label3.Text = "1 :";
            this.label3.TextAlign = global::System.Drawing.ContentAlignment.TopRight;
            // 
            // btn_refresh
            // 
            this.btn_refresh.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_refresh.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_refresh.Image")));
            this.btn_refresh.Location = new global::System.Drawing.Point(244, 12);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new global::System.Drawing.Size(32, 32);
            this.btn_refresh.TabIndex = 29;
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new global::System.EventHandler(this.btn_refresh_Click);
            this.btn_refresh.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_refresh.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_zoom_in
            // 
            this.btn_zoom_in.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.Zoom;
            this.btn_zoom_in.Image = global::rentaLin.Properties.Resources.zoom_in_icon_24;
            this.btn_zoom_in.Location = new global::System.Drawing.Point(168, 12);
            this.btn_zoom_in.Name = "btn_zoom_in";
            this.btn_zoom_in.Size = new global::System.Drawing.Size(32, 32);
            this.btn_zoom_in.TabIndex = 30;
            this.btn_zoom_in.UseVisualStyleBackColor = true;
            this.btn_zoom_in.Click += new global::System.EventHandler(this.btn_zoom_in_Click);
            this.btn_zoom_in.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_zoom_in.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_live_stop
            // 
            this.btn_live_stop.Enabled = false;
            this.btn_live_stop.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_live_stop.Image")));
            this.btn_live_stop.Location = new global::System.Drawing.Point(596, 7);
            this.btn_live_stop.Name = "btn_live_stop";
            this.btn_live_stop.Size = new global::System.Drawing.Size(32, 32);
            this.btn_live_stop.TabIndex = 35;
            this.btn_live_stop.UseVisualStyleBackColor = true;
            this.btn_live_stop.Click += new global::System.EventHandler(this.btn_live_stop_Click);
            this.btn_live_stop.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_live_stop.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // button2
            // 
            this.button2.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.button2.Image = global::rentaLin.Properties.Resources.page_layout_icon_24;
            this.button2.Location = new global::System.Drawing.Point(792, 11);
            this.button2.Name = "button2";
            this.button2.Size = new global::System.Drawing.Size(32, 32);
            this.button2.TabIndex = 36;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new global::System.EventHandler(this.button2_Click);
            this.button2.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.button2.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // button1
            // 
            this.button1.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.button1.Image = global::rentaLin.Properties.Resources.page_layout_icon_24;
            this.button1.Location = new global::System.Drawing.Point(746, 11);
            this.button1.Name = "button1";
            this.button1.Size = new global::System.Drawing.Size(32, 32);
            this.button1.TabIndex = 36;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Visible = false;
            this.button1.Click += new global::System.EventHandler(this.button1_Click_1);
            this.button1.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.button1.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_show_main
            // 
            this.btn_show_main.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_show_main.Image = global::rentaLin.Properties.Resources.page_layout_icon_24;
            this.btn_show_main.Location = new global::System.Drawing.Point(660, 7);
            this.btn_show_main.Name = "btn_show_main";
            this.btn_show_main.Size = new global::System.Drawing.Size(32, 32);
            this.btn_show_main.TabIndex = 36;
            this.btn_show_main.UseVisualStyleBackColor = true;
            this.btn_show_main.Click += new global::System.EventHandler(this.menu_show_main_Click);
            this.btn_show_main.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_show_main.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_live_start
            // 
            this.btn_live_start.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_live_start.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_live_start.Image")));
            this.btn_live_start.Location = new global::System.Drawing.Point(558, 7);
            this.btn_live_start.Name = "btn_live_start";
            this.btn_live_start.Size = new global::System.Drawing.Size(32, 32);
            this.btn_live_start.TabIndex = 36;
            this.btn_live_start.UseVisualStyleBackColor = true;
            this.btn_live_start.EnabledChanged += new global::System.EventHandler(this.btn_live_start_EnabledChanged);
            this.btn_live_start.Click += new global::System.EventHandler(this.btn_live_start_Click);
            this.btn_live_start.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_live_start.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_edit_mode_stop
            // 
            this.btn_edit_mode_stop.Enabled = false;
            this.btn_edit_mode_stop.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_edit_mode_stop.Image")));
            this.btn_edit_mode_stop.Location = new global::System.Drawing.Point(307, 7);
            this.btn_edit_mode_stop.Name = "btn_edit_mode_stop";
            this.btn_edit_mode_stop.Size = new global::System.Drawing.Size(32, 32);
            this.btn_edit_mode_stop.TabIndex = 32;
            this.btn_edit_mode_stop.TextImageRelation = global::System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.btn_edit_mode_stop.UseVisualStyleBackColor = true;
            this.btn_edit_mode_stop.Click += new global::System.EventHandler(this.btn_edit_mode_stop_Click);
            this.btn_edit_mode_stop.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_edit_mode_stop.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // btn_edit_mode_start
            // 
            this.btn_edit_mode_start.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.btn_edit_mode_start.Image = ((global::System.Drawing.Image)(resources.GetObject("btn_edit_mode_start.Image")));
            this.btn_edit_mode_start.Location = new global::System.Drawing.Point(345, 7);
            this.btn_edit_mode_start.Name = "btn_edit_mode_start";
            this.btn_edit_mode_start.Size = new global::System.Drawing.Size(32, 32);
            this.btn_edit_mode_start.TabIndex = 33;
            this.btn_edit_mode_start.UseVisualStyleBackColor = true;
            this.btn_edit_mode_start.Click += new global::System.EventHandler(this.btn_edit_mode_start_Click);
            this.btn_edit_mode_start.MouseEnter += new global::System.EventHandler(this.btn_mouseEnter);
            this.btn_edit_mode_start.MouseLeave += new global::System.EventHandler(this.btn_mouseLeave);
            // 
            // ton_process_data
            // 
            this.ton_process_data.Interval = 150;
            this.ton_process_data.Tick += new global::System.EventHandler(this.ton_process_data_Tick);
            // 
            // init_timer
            // 
            this.init_timer.Interval = 500;
            this.init_timer.Tick += new global::System.EventHandler(this.init_timer_Tick);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_edit,
            this.menu_view,
            this.menu_process_data,
            this.menu_window,
            this.menu_virtual_ibn});
            this.menuStrip1.Location = new global::System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new global::System.Drawing.Size(1284, 24);
            this.menuStrip1.TabIndex = 12;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // menu_edit
            // 
            this.menu_edit.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_edit_mode_start,
            this.menu_edit_mode_stop,
            this.toolStripSeparator2,
            this.menu_concat,
            this.menu_split,
            this.menu_segment_move,
            this.menu_segment_stopppoint,
            this.menu_border,
            this.menu_config_coupling,
            this.toolStripSeparator11,
            this.menu_align_horizontal,
            this.menu_align_vertical,
            this.menu_switch_direction,
            this.menu_realign,
            this.toolStripSeparator6,
            this.menu_segment_new_successor,
            this.menu_delete});
            this.menu_edit.Name = "menu_edit";
            this.menu_edit.Size = new global::System.Drawing.Size(75, 20);
            this.menu_edit.Text = "Bearbeiten";
            // 
            // menu_edit_mode_start
            // 
            this.menu_edit_mode_start.Image = global::rentaLin.Properties.Resources.wrench_yes_icon_24;
            this.menu_edit_mode_start.Name = "menu_edit_mode_start";
            this.menu_edit_mode_start.Size = new global::System.Drawing.Size(239, 22);
            this.menu_edit_mode_start.Text = "Grafikobjekte editieren";
            this.menu_edit_mode_start.Click += new global::System.EventHandler(this.btn_edit_mode_start_Click);
            // 
            // menu_edit_mode_stop
            // 
            this.menu_edit_mode_stop.Image = global::rentaLin.Properties.Resources.wrench_no_icon_24;
            this.menu_edit_mode_stop.Name = "menu_edit_mode_stop";
            this.menu_edit_mode_stop.Size = new global::System.Drawing.Size(239, 22);
            this.menu_edit_mode_stop.Text = "Grafikobjekte fixieren";
            this.menu_edit_mode_stop.Click += new global::System.EventHandler(this.btn_edit_mode_stop_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new global::System.Drawing.Size(236, 6);
            // 
            // menu_concat
            // 
            this.menu_concat.Name = "menu_concat";
            this.menu_concat.Size = new global::System.Drawing.Size(239, 22);
            this.menu_concat.Text = "Segmente zusammenführen";
            this.menu_concat.Click += new global::System.EventHandler(this.menu_merge_Click);
            // 
            // menu_split
            // 
            this.menu_split.Name = "menu_split";
            this.menu_split.Size = new global::System.Drawing.Size(239, 22);
            this.menu_split.Text = "Segment teilen";
            this.menu_split.Click += new global::System.EventHandler(this.menu_split_Click);
            // 
            // menu_segment_move
            // 
            this.menu_segment_move.Name = "menu_segment_move";
            this.menu_segment_move.Size = new global::System.Drawing.Size(239, 22);
            this.menu_segment_move.Text = "menu_segment_move";
            this.menu_segment_move.Click += new global::System.EventHandler(this.menu_segment_move_Click);
            // 
            // menu_segment_stopppoint
            // 
            this.menu_segment_stopppoint.Name = "menu_segment_stopppoint";
            this.menu_segment_stopppoint.Size = new global::System.Drawing.Size(239, 22);
            this.menu_segment_stopppoint.Text = "menu_segment_stopppoint";
            this.menu_segment_stopppoint.Click += new global::System.EventHandler(this.menu_segment_stopppoint_Click);
            // 
            // menu_border
            // 
            this.menu_border.Image = global::rentaLin.Properties.Resources.length_icon_24;
            this.menu_border.Name = "menu_border";
            this.menu_border.Size = new global::System.Drawing.Size(239, 22);
            this.menu_border.Text = "border";
            this.menu_border.Click += new global::System.EventHandler(this.menu_border_Click);
            // 
            // menu_config_coupling
            // 
            this.menu_config_coupling.Name = "menu_config_coupling";
            this.menu_config_coupling.Size = new global::System.Drawing.Size(239, 22);
            this.menu_config_coupling.Text = "coupling";
            this.menu_config_coupling.Click += new global::System.EventHandler(this.menu_config_coupling_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            this.toolStripSeparator11.Size = new global::System.Drawing.Size(236, 6);
            // 
            // menu_align_horizontal
            // 
            this.menu_align_horizontal.Name = "menu_align_horizontal";
            this.menu_align_horizontal.Size = new global::System.Drawing.Size(239, 22);
            this.menu_align_horizontal.Text = "menu_align_horizontal";
            this.menu_align_horizontal.Click += new global::System.EventHandler(this.menu_align_horizontal_Click);
            // 
            // menu_align_vertical
            // 
            this.menu_align_vertical.Name = "menu_align_vertical";
            this.menu_align_vertical.Size = new global::System.Drawing.Size(239, 22);
            this.menu_align_vertical.Text = "menu_align_vertical";
            this.menu_align_vertical.Click += new global::System.EventHandler(this.menu_align_vertical_Click);
            // 
            // menu_switch_direction
            // 
            this.menu_switch_direction.Name = "menu_switch_direction";
            this.menu_switch_direction.Size = new global::System.Drawing.Size(239, 22);
            this.menu_switch_direction.Text = "menu_switch_direction";
            this.menu_switch_direction.Click += new global::System.EventHandler(this.menu_switch_direction_Click);
            // 
            // menu_realign
            // 
            this.menu_realign.Name = "menu_realign";
            this.menu_realign.Size = new global::System.Drawing.Size(239, 22);
            this.menu_realign.Text = "menu_realign";
            this.menu_realign.Click += new global::System.EventHandler(this.menu_realign_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new global::System.Drawing.Size(236, 6);
            // 
            // menu_segment_new_successor
            // 
            this.menu_segment_new_successor.Image = global::rentaLin.Properties.Resources.sq_plus_icon_24;
            this.menu_segment_new_successor.Name = "menu_segment_new_successor";
            this.menu_segment_new_successor.Size = new global::System.Drawing.Size(239, 22);
            this.menu_segment_new_successor.Text = "menu_segment_new_successor";
            this.menu_segment_new_successor.Click += new global::System.EventHandler(this.menu_segment_new_successor_Click);
            // 
            // menu_delete
            // 
            this.menu_delete.Name = "menu_delete";
            this.menu_delete.Size = new global::System.Drawing.Size(239, 22);
            this.menu_delete.Text = "Segment löschen";
            this.menu_delete.Click += new global::System.EventHandler(this.menu_delete_seg_Click);
            // 
            // menu_view
            // 
            this.menu_view.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_zoom_in,
            this.menu_zoom_out,
            this.toolStripSeparator9,
            this.menu_fit,
            this.menu_refresh,
            this.toolStripSeparator10,
            this.menu_switch_xy,
            this.toolStripSeparator12,
            this.menu_show_error_log});
            this.menu_view.Name = "menu_view";
            this.menu_view.Size = new global::System.Drawing.Size(59, 20);
            this.menu_view.Text = "Ansicht";
            // 
            // menu_zoom_in
            // 
            this.menu_zoom_in.Image = global::rentaLin.Properties.Resources.zoom_in_icon_24;
            this.menu_zoom_in.Name = "menu_zoom_in";
            this.menu_zoom_in.Size = new global::System.Drawing.Size(190, 22);
            this.menu_zoom_in.Text = "Vergrößern";
            this.menu_zoom_in.Click += new global::System.EventHandler(this.btn_zoom_in_Click);
            // 
            // menu_zoom_out
            // 
            this.menu_zoom_out.Image = global::rentaLin.Properties.Resources.zoom_out_icon_24;
            this.menu_zoom_out.Name = "menu_zoom_out";
            this.menu_zoom_out.Size = new global::System.Drawing.Size(190, 22);
            this.menu_zoom_out.Text = "Verkleinern";
            this.menu_zoom_out.Click += new global::System.EventHandler(this.btn_zoom_out_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new global::System.Drawing.Size(187, 6);
            // 
            // menu_fit
            // 
            this.menu_fit.Image = global::rentaLin.Properties.Resources.fit_icon_241;
            this.menu_fit.Name = "menu_fit";
            this.menu_fit.Size = new global::System.Drawing.Size(190, 22);
            this.menu_fit.Text = "Einpassen";
            this.menu_fit.Click += new global::System.EventHandler(this.btn_fit_Click);
            // 
            // menu_refresh
            // 
            this.menu_refresh.Image = global::rentaLin.Properties.Resources.refresh_icon_24;
            this.menu_refresh.Name = "menu_refresh";
            this.menu_refresh.Size = new global::System.Drawing.Size(190, 22);
            this.menu_refresh.Text = "Ansicht erneuern";
            this.menu_refresh.Click += new global::System.EventHandler(this.btn_refresh_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            this.toolStripSeparator10.Size = new global::System.Drawing.Size(187, 6);
            // 
            // menu_switch_xy
            // 
            this.menu_switch_xy.Name = "menu_switch_xy";
            this.menu_switch_xy.Size = new global::System.Drawing.Size(190, 22);
            this.menu_switch_xy.Text = "menu_switch_xy";
            this.menu_switch_xy.Click += new global::System.EventHandler(this.menu_switch_xy_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            this.toolStripSeparator12.Size = new global::System.Drawing.Size(187, 6);
            // 
            // menu_show_error_log
            // 
            this.menu_show_error_log.Name = "menu_show_error_log";
            this.menu_show_error_log.Size = new global::System.Drawing.Size(190, 22);
            this.menu_show_error_log.Text = "menu_show_error_log";
            this.menu_show_error_log.Click += new global::System.EventHandler(this.menu_show_error_log_Click);
            // 
            // menu_process_data
            // 
            this.menu_process_data.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_mcu_connect,
            this.toolStripSeparator7,
            this.menu_live_start,
            this.menu_live_stop,
            this.toolStripSeparator1,
            this.menu_veh_log_start,
            this.menu_veh_log_read,
            this.menu_veh_delete});
            this.menu_process_data.Name = "menu_process_data";
            this.menu_process_data.Size = new global::System.Drawing.Size(88, 20);
            this.menu_process_data.Text = "Prozessdaten";
            // 
            // menu_mcu_connect
            // 
            this.menu_mcu_connect.Image = global::rentaLin.Properties.Resources.connect_icon_24;
            this.menu_mcu_connect.Name = "menu_mcu_connect";
            this.menu_mcu_connect.Size = new global::System.Drawing.Size(193, 22);
            this.menu_mcu_connect.Text = "menu_mcu_connect";
            this.menu_mcu_connect.Click += new global::System.EventHandler(this.menu_mcu_connect_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new global::System.Drawing.Size(190, 6);
            // 
            // menu_live_start
            // 
            this.menu_live_start.Image = ((global::System.Drawing.Image)(resources.GetObject("menu_live_start.Image")));
            this.menu_live_start.Name = "menu_live_start";
            this.menu_live_start.Size = new global::System.Drawing.Size(193, 22);
            this.menu_live_start.Text = "Visualisierung starten";
            this.menu_live_start.Click += new global::System.EventHandler(this.btn_live_start_Click);
            // 
            // menu_live_stop
            // 
            this.menu_live_stop.Image = ((global::System.Drawing.Image)(resources.GetObject("menu_live_stop.Image")));
            this.menu_live_stop.Name = "menu_live_stop";
            this.menu_live_stop.Size = new global::System.Drawing.Size(193, 22);
            this.menu_live_stop.Text = "Visualisierung stoppen";
            this.menu_live_stop.Click += new global::System.EventHandler(this.btn_live_stop_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new global::System.Drawing.Size(190, 6);
            // 
            // menu_veh_log_start
            // 
            this.menu_veh_log_start.Enabled = false;
            this.menu_veh_log_start.Name = "menu_veh_log_start";
            this.menu_veh_log_start.Size = new global::System.Drawing.Size(193, 22);
            this.menu_veh_log_start.Text = "menu_veh_log_start";
            this.menu_veh_log_start.Click += new global::System.EventHandler(this.menu_veh_log_start_Click);
            // 
            // menu_veh_log_read
            // 
            this.menu_veh_log_read.Enabled = false;
            this.menu_veh_log_read.Name = "menu_veh_log_read";
            this.menu_veh_log_read.Size = new global::System.Drawing.Size(193, 22);
            this.menu_veh_log_read.Text = "menu_veh_log_read";
            this.menu_veh_log_read.Click += new global::System.EventHandler(this.menu_veh_log_read_Click);
            // 
            // menu_veh_delete
            // 
            this.menu_veh_delete.Name = "menu_veh_delete";
            this.menu_veh_delete.Size = new global::System.Drawing.Size(193, 22);
            this.menu_veh_delete.Text = "Fahrzeug(e) löschen";
            this.menu_veh_delete.Click += new global::System.EventHandler(this.menu_veh_delete_Click);
            // 
            // menu_window
            // 
            this.menu_window.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_show_minimap,
            this.menu_show_plant,
            this.menu_show_fz,
            this.menu_show_tculist,
            this.menu_show_segment,
            this.menu_show_newsegs,
            this.menu_main_view,
            this.menu_textlog,
            this.toolStripSeparator5,
            this.menu_show_spssimu,
            this.menu_show_main});
            this.menu_window.Name = "menu_window";
            this.menu_window.Size = new global::System.Drawing.Size(57, 20);
            this.menu_window.Text = "Fenster";
            // 
            // menu_show_minimap
            // 
            this.menu_show_minimap.Name = "menu_show_minimap";
            this.menu_show_minimap.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_minimap.Text = "F4 Übersichtskarte";
            this.menu_show_minimap.CheckedChanged += new global::System.EventHandler(this.menu_show_CheckedChanged);
            this.menu_show_minimap.Click += new global::System.EventHandler(this.menu_windows_click);
            // 
            // menu_show_plant
            // 
            this.menu_show_plant.Name = "menu_show_plant";
            this.menu_show_plant.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_plant.Text = "F5 - Anlagenplan";
            this.menu_show_plant.CheckedChanged += new global::System.EventHandler(this.menu_show_CheckedChanged);
            this.menu_show_plant.Click += new global::System.EventHandler(this.menu_windows_click);
            // 
            // menu_show_fz
            // 
            this.menu_show_fz.Name = "menu_show_fz";
            this.menu_show_fz.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_fz.Text = "F6 - Fahrzeugliste";
            this.menu_show_fz.CheckedChanged += new global::System.EventHandler(this.menu_show_CheckedChanged);
            this.menu_show_fz.Click += new global::System.EventHandler(this.menu_windows_click);
            // 
            // menu_show_tculist
            // 
            this.menu_show_tculist.Name = "menu_show_tculist";
            this.menu_show_tculist.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_tculist.Text = "F7 - TCU Liste";
            this.menu_show_tculist.CheckedChanged += new global::System.EventHandler(this.menu_show_CheckedChanged);
            this.menu_show_tculist.Click += new global::System.EventHandler(this.menu_windows_click);
            // 
            // menu_show_segment
            // 
            this.menu_show_segment.Name = "menu_show_segment";
            this.menu_show_segment.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_segment.Text = "F8 - Segment Details";
            this.menu_show_segment.CheckedChanged += new global::System.EventHandler(this.menu_show_CheckedChanged);
            this.menu_show_segment.Click += new global::System.EventHandler(this.menu_windows_click);
            // 
            // menu_show_newsegs
            // 
            this.menu_show_newsegs.Name = "menu_show_newsegs";
            this.menu_show_newsegs.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_newsegs.Text = "F10 - Neue Segmente";
            this.menu_show_newsegs.CheckedChanged += new global::System.EventHandler(this.menu_show_CheckedChanged);
            this.menu_show_newsegs.Click += new global::System.EventHandler(this.menu_windows_click);
            // 
            // menu_main_view
            // 
            this.menu_main_view.Name = "menu_main_view";
            this.menu_main_view.Size = new global::System.Drawing.Size(187, 22);
            this.menu_main_view.Text = "F12 - Tabellenansicht";
            this.menu_main_view.Click += new global::System.EventHandler(this.menu_main_view_Click);
            // 
            // menu_textlog
            // 
            this.menu_textlog.Checked = true;
            this.menu_textlog.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.menu_textlog.Name = "menu_textlog";
            this.menu_textlog.Size = new global::System.Drawing.Size(187, 22);
            this.menu_textlog.Text = "Textlog";
            this.menu_textlog.Click += new global::System.EventHandler(this.menu_textlog_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new global::System.Drawing.Size(184, 6);
            // 
            // menu_show_spssimu
            // 
            this.menu_show_spssimu.Name = "menu_show_spssimu";
            this.menu_show_spssimu.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_spssimu.Text = "SPS Simulation";
            this.menu_show_spssimu.Click += new global::System.EventHandler(this.menu_show_spssimu_Click);
            // 
            // menu_show_main
            // 
            this.menu_show_main.Image = global::rentaLin.Properties.Resources.page_layout_icon_24;
            this.menu_show_main.Name = "menu_show_main";
            this.menu_show_main.Size = new global::System.Drawing.Size(187, 22);
            this.menu_show_main.Text = "Tabellen";
            this.menu_show_main.Click += new global::System.EventHandler(this.menu_show_main_Click);
            // 
            // menu_virtual_ibn
            // 
            this.menu_virtual_ibn.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_virtin_activate,
            this.menu_virtin_start,
            this.menu_virtin_stopp,
            this.toolStripSeparator3,
            this.menu_virtin_veh,
            this.seperator,
            this.menu_virtin_processdata});
            this.menu_virtual_ibn.Name = "menu_virtual_ibn";
            this.menu_virtual_ibn.Size = new global::System.Drawing.Size(149, 20);
            this.menu_virtual_ibn.Text = "Virtuelle Inbetriebnahme";
            // 
            // menu_virtin_activate
            // 
            this.menu_virtin_activate.Name = "menu_virtin_activate";
            this.menu_virtin_activate.Size = new global::System.Drawing.Size(215, 22);
            this.menu_virtin_activate.Text = "MCU Simulation aktivieren";
            this.menu_virtin_activate.CheckStateChanged += new global::System.EventHandler(this.menu_virtin_activate_CheckStateChanged);
            this.menu_virtin_activate.Click += new global::System.EventHandler(this.menu_virtin_activate_Click);
            // 
            // menu_virtin_start
            // 
            this.menu_virtin_start.Enabled = false;
            this.menu_virtin_start.Name = "menu_virtin_start";
            this.menu_virtin_start.Size = new global::System.Drawing.Size(215, 22);
            this.menu_virtin_start.Text = "menu_virtin_start";
            this.menu_virtin_start.Click += new global::System.EventHandler(this.menu_virtin_start_Click);
            // 
            // menu_virtin_stopp
            // 
            this.menu_virtin_stopp.Enabled = false;
            this.menu_virtin_stopp.Name = "menu_virtin_stopp";
            this.menu_virtin_stopp.Size = new global::System.Drawing.Size(215, 22);
            this.menu_virtin_stopp.Text = "menu_virtin_stop";
            this.menu_virtin_stopp.Click += new global::System.EventHandler(this.menu_virtin_stop_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new global::System.Drawing.Size(212, 6);
            // 
            // menu_virtin_veh
            // 
            this.menu_virtin_veh.DropDownItems.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.menu_virtin_veh_txt,
            this.menu_virtin_veh_add});
            this.menu_virtin_veh.Enabled = false;
            this.menu_virtin_veh.Name = "menu_virtin_veh";
            this.menu_virtin_veh.Size = new global::System.Drawing.Size(215, 22);
            this.menu_virtin_veh.Text = "Simulierte Fahrzeuge";
            // 
            // menu_virtin_veh_txt
            // 
            this.menu_virtin_veh_txt.Font = new global::System.Drawing.Font("Segoe UI", 9F);
            this.menu_virtin_veh_txt.Name = "menu_virtin_veh_txt";
            this.menu_virtin_veh_txt.Size = new global::System.Drawing.Size(100, 23);
            this.menu_virtin_veh_txt.Text = "1";
            this.menu_virtin_veh_txt.KeyUp += new global::System.Windows.Forms.KeyEventHandler(this.menu_virtin_veh_txt_KeyUp);
            // 
            // menu_virtin_veh_add
            // 
            this.menu_virtin_veh_add.Name = "menu_virtin_veh_add";
            this.menu_virtin_veh_add.Size = new global::System.Drawing.Size(160, 22);
            this.menu_virtin_veh_add.Text = "hinzufügen";
            this.menu_virtin_veh_add.Click += new global::System.EventHandler(this.menu_virtin_veh_add_Click);
            // 
            // seperator
            // 
            this.seperator.Name = "seperator";
            this.seperator.Size = new global::System.Drawing.Size(212, 6);
            // 
            // menu_virtin_processdata
            // 
            this.menu_virtin_processdata.Enabled = false;
            this.menu_virtin_processdata.Name = "menu_virtin_processdata";
            this.menu_virtin_processdata.Size = new global::System.Drawing.Size(215, 22);
            this.menu_virtin_processdata.Text = "Prozessdaten";
            this.menu_virtin_processdata.Click += new global::System.EventHandler(this.menu_virtin_processdata_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.pb_status,
            this.lbl_status,
            this.lbl_ads_icon,
            this.lbl_ads,
            this.lbl_counter});
            this.statusStrip1.Location = new global::System.Drawing.Point(0, 740);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new global::System.Drawing.Size(1284, 22);
            this.statusStrip1.TabIndex = 15;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // pb_status
            // 
            this.pb_status.Name = "pb_status";
            this.pb_status.Size = new global::System.Drawing.Size(150, 16);
            this.pb_status.Step = 1;
            this.pb_status.Style = global::System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // lbl_status
            // 
            this.lbl_status.AutoSize = false;
            this.lbl_status.BackColor = global::System.Drawing.SystemColors.Control;
            this.lbl_status.Name = "lbl_status";
            this.lbl_status.Size = new global::System.Drawing.Size(300, 17);
            // 
            // lbl_ads_icon
            // 
            this.lbl_ads_icon.BackColor = global::System.Drawing.SystemColors.Control;
            this.lbl_ads_icon.Image = global::rentaLin.Properties.Resources.disconnected_icon_24;
            this.lbl_ads_icon.Name = "lbl_ads_icon";
            this.lbl_ads_icon.Size = new global::System.Drawing.Size(16, 17);
            this.lbl_ads_icon.Click += new global::System.EventHandler(this.menu_mcu_connect_Click);
            // 
            // lbl_ads
            // 
            this.lbl_ads.BackColor = global::System.Drawing.SystemColors.Control;
            this.lbl_ads.Name = "lbl_ads";
            this.lbl_ads.Size = new global::System.Drawing.Size(96, 17);
            this.lbl_ads.Text = "Nicht verbunden";
            // 
            // lbl_counter
            // 
            this.lbl_counter.BackColor = global::System.Drawing.SystemColors.Control;
            this.lbl_counter.Name = "lbl_counter";
            this.lbl_counter.Size = new global::System.Drawing.Size(0, 17);
            // 
            // ton_virtin_time_out
            // 
            this.ton_virtin_time_out.Interval = 2000;
            this.ton_virtin_time_out.Tick += new global::System.EventHandler(this.ton_virtin_time_out_Tick);
            // 
            // ton_coupling
            // 
            this.ton_coupling.Interval = 250;
            this.ton_coupling.Tick += new global::System.EventHandler(this.ton_coupling_Tick);
            // 
            // segmentsBindingSource
            // 
            this.segmentsBindingSource.DataMember = "segments";
            this.segmentsBindingSource.DataSource = this.dS;
            this.segmentsBindingSource.Filter = "id = 0";
            // 
            // ton_afterscroll
            // 
            this.ton_afterscroll.Interval = 1;
            this.ton_afterscroll.Tick += new global::System.EventHandler(this.ton_afterscroll_Tick);
            // 
            // panel_log_frame
            // 
            this.panel_log_frame.AutoCollapseDelay = -1;
            this.panel_log_frame.BackColor = global::System.Drawing.SystemColors.Control;
            this.panel_log_frame.Controls.Add(this.panel_log);
            this.panel_log_frame.Controls.Add(this.panel_top);
            this.panel_log_frame.Dock = global::System.Windows.Forms.DockStyle.Bottom;
            this.panel_log_frame.EnableHeaderMenu = false;
            this.panel_log_frame.ExpandAnimationSpeed = altadex.AnimationSpeed.SuperSlow;
            this.panel_log_frame.Expanded = true;
            this.panel_log_frame.HeaderFont = new global::System.Drawing.Font("Microsoft Sans Serif", 8.25F, global::System.Drawing.FontStyle.Regular, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panel_log_frame.HeaderHeight = 20;
            this.panel_log_frame.HeaderIconNormal = null;
            this.panel_log_frame.HeaderIconOver = null;
            this.panel_log_frame.HeaderText = "DropDownPanel";
            this.panel_log_frame.HomeLocation = new global::System.Drawing.Point(0, 643);
            this.panel_log_frame.HotTrackStyle = altadex.HotTrackStyle.OutlineAndGlow;
            this.panel_log_frame.Location = new global::System.Drawing.Point(0, 643);
            this.panel_log_frame.ManageControls = false;
            this.panel_log_frame.MinSize = new global::System.Drawing.Size(0, 0);
            this.panel_log_frame.Moveable = false;
            this.panel_log_frame.Name = "panel_log_frame";
            this.panel_log_frame.Resizeable = true;
            this.panel_log_frame.RoundedCorners = true;
            this.panel_log_frame.ShowCloseIcon = true;
            this.panel_log_frame.ShowIcons = true;
            this.panel_log_frame.ShowMinimizeIcon = true;
            this.panel_log_frame.Size = new global::System.Drawing.Size(1284, 97);
            this.panel_log_frame.TabIndex = 16;
            this.panel_log_frame.VisibleChanged += new global::System.EventHandler(this.panel_log_frame_VisibleChanged);
            // 
            // panel_log
            // 
            this.panel_log.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel_log.Location = new global::System.Drawing.Point(0, 20);
            this.panel_log.Name = "panel_log";
            this.panel_log.Size = new global::System.Drawing.Size(1284, 77);
            this.panel_log.TabIndex = 2;
            // 
            // panel_top
            // 
            this.panel_top.Dock = global::System.Windows.Forms.DockStyle.Top;
            this.panel_top.Location = new global::System.Drawing.Point(0, 0);
            this.panel_top.Name = "panel_top";
            this.panel_top.Size = new global::System.Drawing.Size(1284, 20);
            this.panel_top.TabIndex = 1;
            // 
            // ton_bit_colors
            // 
            this.ton_bit_colors.Enabled = true;
            this.ton_bit_colors.Interval = 1500;
            this.ton_bit_colors.Tick += new global::System.EventHandler(this.ton_bit_colors_Tick);
            // 
            // FormMap
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(32)))), ((int)(((byte)(45)))), ((int)(((byte)(53)))));
            this.BackgroundImageLayout = global::System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new global::System.Drawing.Size(1284, 762);
            this.Controls.Add(this.panel_ref);
            this.Controls.Add(this.panel_log_frame);
            this.Controls.Add(this.scroll_handle);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((global::System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new global::System.Drawing.Size(300, 300);
            this.Name = "FormMap";
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "iDM-TelsaLix Layout";
            this.Activated += new global::System.EventHandler(this.FormMap_Activated);
            this.FormClosing += new global::System.Windows.Forms.FormClosingEventHandler(this.FormMap_FormClosing);
            this.Load += new global::System.EventHandler(this.FormMap_Load);
            this.Shown += new global::System.EventHandler(this.FormMap_Shown);
            this.KeyDown += new global::System.Windows.Forms.KeyEventHandler(this.FormMap_KeyDown);
            this.panel_ref.ResumeLayout(false);
            (this.panel_coupling_border).ResumeLayout(false);
            (this.panel_coupling_border).PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_veh)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_gap_seg12)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_start_seg2)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_seg2_new)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_seg1_new)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_end_seg1)).EndInit();
            (this.panel_virtin).ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.grp_pn_modules.ResumeLayout(false);
            this.grp_pn_modules.PerformLayout();
            this.grp_tcp_server.ResumeLayout(false);
            this.grp_tcp_server.PerformLayout();
            (this.panel_virtin_options).ResumeLayout(false);
            this.grp_interface.ResumeLayout(false);
            this.grp_interface.PerformLayout();
            this.grb_virtin_options.ResumeLayout(false);
            this.grb_virtin_options.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_acceleration)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_veh_length)).EndInit();
            (this.panel_virtin_footer).ResumeLayout(false);
            (this.panel_fz).ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.grid_veh)).EndInit();
            this.context_veh_delete.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.fzBindingSource)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dS)).EndInit();
            (this.panel_segment).ResumeLayout(false);
            this.panel_switches.ResumeLayout(false);
            this.panel_switches.PerformLayout();
            this.panel_seg_details.ResumeLayout(false);
            this.panel_seg_details.PerformLayout();
            this.lbl_prev.ResumeLayout(false);
            this.lbl_prev.PerformLayout();
            this.lbl_next.ResumeLayout(false);
            this.lbl_next.PerformLayout();
            (this.panel_move_segment).ResumeLayout(false);
            (this.panel_move_segment).PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_move_seg)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_move_seg_start)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_move_seg_end)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.track_move_seg)).EndInit();
            (this.panel_pp_seg).ResumeLayout(false);
            (this.panel_pp_seg).PerformLayout();
            this.group_fixpoints.ResumeLayout(false);
            this.group_stopppoint.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.num_pp_pos)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_pp_seg_start)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_pp_seg_end)).EndInit();
            (this.panel_toolbox).ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.grid_segments)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.newSegmentsBindingSource)).EndInit();
            (this.panel_tcu).ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.grid_tcu)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.tcuBindingSource)).EndInit();
            (this.panel_indizes).ResumeLayout(false);
            (this.panel_indizes).PerformLayout();
            (this.panel_fz_info).ResumeLayout(false);
            (this.panel_fz_info).PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_column)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.grid_indizes)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.dataBindingSource)).EndInit();
            (this.panel_plant).ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.panel_map)).EndInit();
            this.context_menu.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(this.scroll_handle)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_offset_map)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(this.num_ratio)).EndInit();
            this.panel1.ResumeLayout(false);
            this.grp_ctrl.ResumeLayout(false);
            this.grp_ctrl.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(this.segmentsBindingSource)).EndInit();
            (this.panel_log_frame).ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
