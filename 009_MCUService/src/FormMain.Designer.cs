namespace MCUService
{
    partial class FormMain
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.ton_refresh = new System.Windows.Forms.Timer(this.components);
            this.group_remote_service = new System.Windows.Forms.GroupBox();
            this.check_service_udp_connected = new System.Windows.Forms.CheckBox();
            this.btn_service_install = new System.Windows.Forms.Button();
            this.btn_mcu_connect = new System.Windows.Forms.Button();
            this.btn_service_start = new System.Windows.Forms.Button();
            this.btn_service_stop = new System.Windows.Forms.Button();
            this.btn_service_disconnect = new System.Windows.Forms.Button();
            this.txt_ip_service = new System.Windows.Forms.TextBox();
            this.lbl_ip_service = new System.Windows.Forms.Label();
            this.txt_log = new System.Windows.Forms.RichTextBox();
            this.group_remote_service.SuspendLayout();
            this.SuspendLayout();
            // 
            // ton_refresh
            // 
            this.ton_refresh.Enabled = true;
            this.ton_refresh.Interval = 1000;
            this.ton_refresh.Tick += new System.EventHandler(this.ton_refresh_Tick);
            // 
            // group_remote_service
            // 
            this.group_remote_service.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.group_remote_service.Controls.Add(this.check_service_udp_connected);
            this.group_remote_service.Controls.Add(this.btn_service_install);
            this.group_remote_service.Controls.Add(this.btn_mcu_connect);
            this.group_remote_service.Controls.Add(this.btn_service_start);
            this.group_remote_service.Controls.Add(this.btn_service_stop);
            this.group_remote_service.Controls.Add(this.btn_service_disconnect);
            this.group_remote_service.Controls.Add(this.txt_ip_service);
            this.group_remote_service.Controls.Add(this.lbl_ip_service);
            this.group_remote_service.Location = new System.Drawing.Point(12, 22);
            this.group_remote_service.Name = "group_remote_service";
            this.group_remote_service.Size = new System.Drawing.Size(378, 176);
            this.group_remote_service.TabIndex = 5;
            this.group_remote_service.TabStop = false;
            this.group_remote_service.Text = "Dienst auf dem Zielsystem (MCU)";
            // 
            // check_service_udp_connected
            // 
            this.check_service_udp_connected.Enabled = false;
            this.check_service_udp_connected.Location = new System.Drawing.Point(11, 27);
            this.check_service_udp_connected.Name = "check_service_udp_connected";
            this.check_service_udp_connected.Size = new System.Drawing.Size(226, 17);
            this.check_service_udp_connected.TabIndex = 9;
            this.check_service_udp_connected.Text = "Dienst Status";
            this.check_service_udp_connected.UseVisualStyleBackColor = true;
            this.check_service_udp_connected.CheckedChanged += new System.EventHandler(this.check_service_udp_connected_CheckedChanged);
            // 
            // btn_service_install
            // 
            this.btn_service_install.Enabled = false;
            this.btn_service_install.Location = new System.Drawing.Point(11, 112);
            this.btn_service_install.Name = "btn_service_install";
            this.btn_service_install.Size = new System.Drawing.Size(110, 23);
            this.btn_service_install.TabIndex = 8;
            this.btn_service_install.Text = "Dienst installieren";
            this.btn_service_install.UseVisualStyleBackColor = true;
            this.btn_service_install.Click += new System.EventHandler(this.btn_service_install_Click);
            // 
            // btn_mcu_connect
            // 
            this.btn_mcu_connect.Location = new System.Drawing.Point(11, 76);
            this.btn_mcu_connect.Name = "btn_mcu_connect";
            this.btn_mcu_connect.Size = new System.Drawing.Size(110, 23);
            this.btn_mcu_connect.TabIndex = 3;
            this.btn_mcu_connect.Text = "Verbinden";
            this.btn_mcu_connect.UseVisualStyleBackColor = true;
            this.btn_mcu_connect.Click += new System.EventHandler(this.btn_mcu_connect_Click);
            // 
            // btn_service_start
            // 
            this.btn_service_start.Location = new System.Drawing.Point(11, 141);
            this.btn_service_start.Name = "btn_service_start";
            this.btn_service_start.Size = new System.Drawing.Size(110, 23);
            this.btn_service_start.TabIndex = 10;
            this.btn_service_start.Text = "Dienst starten";
            this.btn_service_start.UseVisualStyleBackColor = true;
            this.btn_service_start.Click += new System.EventHandler(this.btn_service_start_Click);
            // 
            // btn_service_stop
            // 
            this.btn_service_stop.Location = new System.Drawing.Point(127, 141);
            this.btn_service_stop.Name = "btn_service_stop";
            this.btn_service_stop.Size = new System.Drawing.Size(110, 23);
            this.btn_service_stop.TabIndex = 11;
            this.btn_service_stop.Text = "Dienst stoppen";
            this.btn_service_stop.UseVisualStyleBackColor = true;
            this.btn_service_stop.Click += new System.EventHandler(this.btn_service_stop_Click);
            // 
            // btn_service_disconnect
            // 
            this.btn_service_disconnect.Enabled = false;
            this.btn_service_disconnect.Location = new System.Drawing.Point(127, 76);
            this.btn_service_disconnect.Name = "btn_service_disconnect";
            this.btn_service_disconnect.Size = new System.Drawing.Size(110, 23);
            this.btn_service_disconnect.TabIndex = 4;
            this.btn_service_disconnect.Text = "Trennen";
            this.btn_service_disconnect.UseVisualStyleBackColor = true;
            this.btn_service_disconnect.Click += new System.EventHandler(this.btn_service_disconnect_Click);
            // 
            // txt_ip_service
            // 
            this.txt_ip_service.Location = new System.Drawing.Point(127, 50);
            this.txt_ip_service.Name = "txt_ip_service";
            this.txt_ip_service.Size = new System.Drawing.Size(110, 20);
            this.txt_ip_service.TabIndex = 0;
            this.txt_ip_service.TextChanged += new System.EventHandler(this.txt_TextChanged);
            // 
            // lbl_ip_service
            // 
            this.lbl_ip_service.Location = new System.Drawing.Point(17, 53);
            this.lbl_ip_service.Name = "lbl_ip_service";
            this.lbl_ip_service.Size = new System.Drawing.Size(104, 13);
            this.lbl_ip_service.TabIndex = 5;
            this.lbl_ip_service.Text = "MCU IP Adresse";
            this.lbl_ip_service.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // txt_log
            // 
            this.txt_log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_log.Location = new System.Drawing.Point(12, 204);
            this.txt_log.Name = "txt_log";
            this.txt_log.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.ForcedVertical;
            this.txt_log.Size = new System.Drawing.Size(379, 58);
            this.txt_log.TabIndex = 37;
            this.txt_log.Text = "";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(403, 270);
            this.Controls.Add(this.txt_log);
            this.Controls.Add(this.group_remote_service);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.Text = "MCU - Dienst - ADS Check";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.group_remote_service.ResumeLayout(false);
            this.group_remote_service.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer ton_refresh;
        private System.Windows.Forms.GroupBox group_remote_service;
        private System.Windows.Forms.Button btn_service_disconnect;
        private System.Windows.Forms.TextBox txt_ip_service;
        private System.Windows.Forms.Label lbl_ip_service;
        private System.Windows.Forms.Button btn_mcu_connect;
        private System.Windows.Forms.CheckBox check_service_udp_connected;
        private System.Windows.Forms.Button btn_service_install;
        private System.Windows.Forms.Button btn_service_start;
        private System.Windows.Forms.Button btn_service_stop;
        private System.Windows.Forms.RichTextBox txt_log;
    }
}
