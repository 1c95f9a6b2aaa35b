namespace tcu_log
  {
  partial class FormOptionsLog
    {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose(bool disposing)
      {
      if(disposing && (components != null))
        components.Dispose();
      base.Dispose(disposing);
      }

    private void InitializeComponent()
      {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormOptionsLog));
      this.gb_macfilter = new System.Windows.Forms.GroupBox();
      this.check_mac_valvimex_beckhoff = new System.Windows.Forms.CheckBox();
      this.txt_mac_to = new System.Windows.Forms.MaskedTextBox();
      this.txt_mac_from = new System.Windows.Forms.MaskedTextBox();
      this.lbl_bis = new System.Windows.Forms.Label();
      this.lbl_von = new System.Windows.Forms.Label();
      this.gb_connection = new System.Windows.Forms.GroupBox();
      this.btn_refresh = new System.Windows.Forms.Button();
      this.cb_adapters = new System.Windows.Forms.ComboBox();
      this.txt_port_local = new System.Windows.Forms.TextBox();
      this.lbl_remote_port = new System.Windows.Forms.Label();
      this.lbl_local_ip = new System.Windows.Forms.Label();
      this.txt_port_remote = new System.Windows.Forms.TextBox();
      this.lbl_local_port = new System.Windows.Forms.Label();
      this.check_dhcp = new System.Windows.Forms.CheckBox();
      this.btn_ok = new System.Windows.Forms.Button();
      this.gb_dhcp = new System.Windows.Forms.GroupBox();
      this.txt_firstDhcpIp = new System.Windows.Forms.TextBox();
      this.lbl_dhcpStart = new System.Windows.Forms.Label();
      this.gb_macfilter.SuspendLayout();
      this.gb_connection.SuspendLayout();
      this.gb_dhcp.SuspendLayout();
      this.SuspendLayout();
      // 
      // gb_macfilter
      // 
      this.gb_macfilter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_macfilter.Controls.Add(this.check_mac_valvimex_beckhoff);
      this.gb_macfilter.Controls.Add(this.txt_mac_to);
      this.gb_macfilter.Controls.Add(this.txt_mac_from);
      this.gb_macfilter.Controls.Add(this.lbl_bis);
      this.gb_macfilter.Controls.Add(this.lbl_von);
      this.gb_macfilter.Location = new System.Drawing.Point(12, 116);
      this.gb_macfilter.Name = "gb_macfilter";
      this.gb_macfilter.Size = new System.Drawing.Size(608, 46);
      this.gb_macfilter.TabIndex = 2;
      this.gb_macfilter.TabStop = false;
      this.gb_macfilter.Text = "MAC-Adressen-Filter";
      // 
      // check_mac_valvimex_beckhoff
      // 
      this.check_mac_valvimex_beckhoff.AutoSize = true;
      this.check_mac_valvimex_beckhoff.Location = new System.Drawing.Point(376, 22);
      this.check_mac_valvimex_beckhoff.Name = "check_mac_valvimex_beckhoff";
      this.check_mac_valvimex_beckhoff.Size = new System.Drawing.Size(80, 17);
      this.check_mac_valvimex_beckhoff.TabIndex = 23;
      this.check_mac_valvimex_beckhoff.Text = "checkBox1";
      this.check_mac_valvimex_beckhoff.UseVisualStyleBackColor = true;
      this.check_mac_valvimex_beckhoff.CheckedChanged += new System.EventHandler(this.check_mac_valvimex_beckhoff_CheckedChanged);
      // 
      // txt_mac_to
      // 
      this.txt_mac_to.Location = new System.Drawing.Point(225, 20);
      this.txt_mac_to.Mask = "&&-&&-&&-&&-&&-&&";
      this.txt_mac_to.Name = "txt_mac_to";
      this.txt_mac_to.Size = new System.Drawing.Size(100, 20);
      this.txt_mac_to.TabIndex = 1;
      this.txt_mac_to.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // txt_mac_from
      // 
      this.txt_mac_from.Location = new System.Drawing.Point(51, 20);
      this.txt_mac_from.Mask = "&&-&&-&&-&&-&&-&&";
      this.txt_mac_from.Name = "txt_mac_from";
      this.txt_mac_from.Size = new System.Drawing.Size(100, 20);
      this.txt_mac_from.TabIndex = 0;
      this.txt_mac_from.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // lbl_bis
      // 
      this.lbl_bis.AutoSize = true;
      this.lbl_bis.Location = new System.Drawing.Point(189, 23);
      this.lbl_bis.Name = "lbl_bis";
      this.lbl_bis.Size = new System.Drawing.Size(20, 13);
      this.lbl_bis.TabIndex = 21;
      this.lbl_bis.Text = "bis";
      // 
      // lbl_von
      // 
      this.lbl_von.AutoSize = true;
      this.lbl_von.Location = new System.Drawing.Point(15, 23);
      this.lbl_von.Name = "lbl_von";
      this.lbl_von.Size = new System.Drawing.Size(25, 13);
      this.lbl_von.TabIndex = 12;
      this.lbl_von.Text = "von";
      // 
      // gb_connection
      // 
      this.gb_connection.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_connection.Controls.Add(this.btn_refresh);
      this.gb_connection.Controls.Add(this.cb_adapters);
      this.gb_connection.Controls.Add(this.txt_port_local);
      this.gb_connection.Controls.Add(this.lbl_remote_port);
      this.gb_connection.Controls.Add(this.lbl_local_ip);
      this.gb_connection.Controls.Add(this.txt_port_remote);
      this.gb_connection.Controls.Add(this.lbl_local_port);
      this.gb_connection.Location = new System.Drawing.Point(12, 12);
      this.gb_connection.Name = "gb_connection";
      this.gb_connection.Size = new System.Drawing.Size(608, 98);
      this.gb_connection.TabIndex = 1;
      this.gb_connection.TabStop = false;
      this.gb_connection.Text = "UDP-Einstellungen";
      // 
      // btn_refresh
      // 
      this.btn_refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_refresh.Image = global::tcu_log.Properties.Resources.refresh_icon_14;
      this.btn_refresh.Location = new System.Drawing.Point(572, 20);
      this.btn_refresh.Name = "btn_refresh";
      this.btn_refresh.Size = new System.Drawing.Size(30, 23);
      this.btn_refresh.TabIndex = 25;
      this.btn_refresh.UseVisualStyleBackColor = true;
      this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
      // 
      // cb_adapters
      // 
      this.cb_adapters.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.cb_adapters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cb_adapters.FormattingEnabled = true;
      this.cb_adapters.Location = new System.Drawing.Point(85, 20);
      this.cb_adapters.Name = "cb_adapters";
      this.cb_adapters.Size = new System.Drawing.Size(481, 21);
      this.cb_adapters.TabIndex = 0;
      this.cb_adapters.SelectedIndexChanged += new System.EventHandler(this.cb_adapters_SelectedIndexChanged);
      this.cb_adapters.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // txt_port_local
      // 
      this.txt_port_local.Location = new System.Drawing.Point(85, 45);
      this.txt_port_local.Name = "txt_port_local";
      this.txt_port_local.Size = new System.Drawing.Size(47, 20);
      this.txt_port_local.TabIndex = 1;
      this.txt_port_local.Text = "50020";
      this.txt_port_local.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // lbl_remote_port
      // 
      this.lbl_remote_port.AutoSize = true;
      this.lbl_remote_port.Location = new System.Drawing.Point(155, 48);
      this.lbl_remote_port.Name = "lbl_remote_port";
      this.lbl_remote_port.Size = new System.Drawing.Size(66, 13);
      this.lbl_remote_port.TabIndex = 24;
      this.lbl_remote_port.Text = "Remote Port";
      // 
      // lbl_local_ip
      // 
      this.lbl_local_ip.AutoSize = true;
      this.lbl_local_ip.Location = new System.Drawing.Point(15, 23);
      this.lbl_local_ip.Name = "lbl_local_ip";
      this.lbl_local_ip.Size = new System.Drawing.Size(44, 13);
      this.lbl_local_ip.TabIndex = 11;
      this.lbl_local_ip.Text = "Adapter";
      // 
      // txt_port_remote
      // 
      this.txt_port_remote.Location = new System.Drawing.Point(225, 45);
      this.txt_port_remote.Name = "txt_port_remote";
      this.txt_port_remote.Size = new System.Drawing.Size(47, 20);
      this.txt_port_remote.TabIndex = 2;
      this.txt_port_remote.Text = "50020";
      this.txt_port_remote.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // lbl_local_port
      // 
      this.lbl_local_port.AutoSize = true;
      this.lbl_local_port.Location = new System.Drawing.Point(15, 48);
      this.lbl_local_port.Name = "lbl_local_port";
      this.lbl_local_port.Size = new System.Drawing.Size(64, 13);
      this.lbl_local_port.TabIndex = 22;
      this.lbl_local_port.Text = "Lokaler Port";
      // 
      // check_dhcp
      // 
      this.check_dhcp.AutoSize = true;
      this.check_dhcp.Location = new System.Drawing.Point(17, 19);
      this.check_dhcp.Name = "check_dhcp";
      this.check_dhcp.Size = new System.Drawing.Size(72, 17);
      this.check_dhcp.TabIndex = 0;
      this.check_dhcp.Text = "aktivieren";
      this.check_dhcp.UseVisualStyleBackColor = true;
      this.check_dhcp.CheckedChanged += new System.EventHandler(this.check_dhcp_CheckedChanged);
      // 
      // btn_ok
      // 
      this.btn_ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.btn_ok.Location = new System.Drawing.Point(545, 236);
      this.btn_ok.Name = "btn_ok";
      this.btn_ok.Size = new System.Drawing.Size(75, 23);
      this.btn_ok.TabIndex = 0;
      this.btn_ok.Text = "OK";
      this.btn_ok.UseVisualStyleBackColor = true;
      this.btn_ok.Click += new System.EventHandler(this.btn_close_Click);
      // 
      // gb_dhcp
      // 
      this.gb_dhcp.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.gb_dhcp.Controls.Add(this.txt_firstDhcpIp);
      this.gb_dhcp.Controls.Add(this.lbl_dhcpStart);
      this.gb_dhcp.Controls.Add(this.check_dhcp);
      this.gb_dhcp.Location = new System.Drawing.Point(12, 168);
      this.gb_dhcp.Name = "gb_dhcp";
      this.gb_dhcp.Size = new System.Drawing.Size(608, 53);
      this.gb_dhcp.TabIndex = 4;
      this.gb_dhcp.TabStop = false;
      this.gb_dhcp.Text = "DHCP-Server";
      // 
      // txt_firstDhcpIp
      // 
      this.txt_firstDhcpIp.Location = new System.Drawing.Point(291, 17);
      this.txt_firstDhcpIp.Name = "txt_firstDhcpIp";
      this.txt_firstDhcpIp.ReadOnly = true;
      this.txt_firstDhcpIp.Size = new System.Drawing.Size(88, 20);
      this.txt_firstDhcpIp.TabIndex = 28;
      this.txt_firstDhcpIp.Text = "0.0.0.10";
      this.txt_firstDhcpIp.TextChanged += new System.EventHandler(this.txt_TextChanged);
      // 
      // lbl_dhcpStart
      // 
      this.lbl_dhcpStart.Location = new System.Drawing.Point(192, 20);
      this.lbl_dhcpStart.Name = "lbl_dhcpStart";
      this.lbl_dhcpStart.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.lbl_dhcpStart.Size = new System.Drawing.Size(93, 13);
      this.lbl_dhcpStart.TabIndex = 29;
      this.lbl_dhcpStart.Text = "beginnend mit IP";
      // 
      // FormOptionsLog
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
      this.ClientSize = new System.Drawing.Size(632, 271);
      this.Controls.Add(this.gb_dhcp);
      this.Controls.Add(this.btn_ok);
      this.Controls.Add(this.gb_macfilter);
      this.Controls.Add(this.gb_connection);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.Name = "FormOptionsLog";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "Einstellungen";
      this.gb_macfilter.ResumeLayout(false);
      this.gb_macfilter.PerformLayout();
      this.gb_connection.ResumeLayout(false);
      this.gb_connection.PerformLayout();
      this.gb_dhcp.ResumeLayout(false);
      this.gb_dhcp.PerformLayout();
      this.ResumeLayout(false);
      }

    private System.Windows.Forms.GroupBox gb_macfilter;
    private System.Windows.Forms.MaskedTextBox txt_mac_to;
    private System.Windows.Forms.MaskedTextBox txt_mac_from;
    private System.Windows.Forms.Label lbl_bis;
    private System.Windows.Forms.Label lbl_von;
    private System.Windows.Forms.GroupBox gb_connection;
    private System.Windows.Forms.TextBox txt_port_local;
    private System.Windows.Forms.Label lbl_remote_port;
    private System.Windows.Forms.Label lbl_local_ip;
    private System.Windows.Forms.TextBox txt_port_remote;
    private System.Windows.Forms.Label lbl_local_port;
    private System.Windows.Forms.ComboBox cb_adapters;
    private System.Windows.Forms.Button btn_ok;
    private System.Windows.Forms.CheckBox check_dhcp;
    private System.Windows.Forms.GroupBox gb_dhcp;
    private System.Windows.Forms.CheckBox check_mac_valvimex_beckhoff;
    private System.Windows.Forms.Button btn_refresh;
    private System.Windows.Forms.TextBox txt_firstDhcpIp;
    private System.Windows.Forms.Label lbl_dhcpStart;
    }
  }
