namespace MCUService
{
	partial class FormMail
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMail));
			this.grp_db_server = new System.Windows.Forms.GroupBox();
			this.panel_periodic_mail = new System.Windows.Forms.Panel();
			this.lbl_month_days = new System.Windows.Forms.Label();
			this.check_so = new System.Windows.Forms.CheckBox();
			this.lbl_time = new System.Windows.Forms.Label();
			this.check_do = new System.Windows.Forms.CheckBox();
			this.txt_time = new System.Windows.Forms.MaskedTextBox();
			this.check_sa = new System.Windows.Forms.CheckBox();
			this.check_mo = new System.Windows.Forms.CheckBox();
			this.check_fr = new System.Windows.Forms.CheckBox();
			this.check_di = new System.Windows.Forms.CheckBox();
			this.check_mi = new System.Windows.Forms.CheckBox();
			this.check_attach_file = new System.Windows.Forms.CheckBox();
			this.check_cyclic_send = new System.Windows.Forms.CheckBox();
			this.check_send_warnings = new System.Windows.Forms.CheckBox();
			this.check_send_errors = new System.Windows.Forms.CheckBox();
			this.btn_close = new System.Windows.Forms.Button();
			this.btn_test = new System.Windows.Forms.Button();
			this.btn_save = new System.Windows.Forms.Button();
			this.txt_server_password = new System.Windows.Forms.TextBox();
			this.txt_server_name = new System.Windows.Forms.TextBox();
			this.txt_server_port = new System.Windows.Forms.TextBox();
			this.txt_subject = new System.Windows.Forms.TextBox();
			this.txt_receiver = new System.Windows.Forms.TextBox();
			this.txt_sender = new System.Windows.Forms.TextBox();
			this.txt_server_user = new System.Windows.Forms.TextBox();
			this.lbl_sql_password = new System.Windows.Forms.Label();
			this.lbl_database_name = new System.Windows.Forms.Label();
			this.lbl_sql_port = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbl_sql_user = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.lbl_sql_ip = new System.Windows.Forms.Label();
			this.grp_db_server.SuspendLayout();
			this.panel_periodic_mail.SuspendLayout();
			this.SuspendLayout();
			// 
			// grp_db_server
			// 
			this.grp_db_server.Controls.Add(this.panel_periodic_mail);
			this.grp_db_server.Controls.Add(this.check_attach_file);
			this.grp_db_server.Controls.Add(this.check_cyclic_send);
			this.grp_db_server.Controls.Add(this.check_send_warnings);
			this.grp_db_server.Controls.Add(this.check_send_errors);
			this.grp_db_server.Controls.Add(this.btn_close);
			this.grp_db_server.Controls.Add(this.btn_test);
			this.grp_db_server.Controls.Add(this.btn_save);
			this.grp_db_server.Controls.Add(this.txt_server_password);
			this.grp_db_server.Controls.Add(this.txt_server_name);
			this.grp_db_server.Controls.Add(this.txt_server_port);
			this.grp_db_server.Controls.Add(this.txt_subject);
			this.grp_db_server.Controls.Add(this.txt_receiver);
			this.grp_db_server.Controls.Add(this.txt_sender);
			this.grp_db_server.Controls.Add(this.txt_server_user);
			this.grp_db_server.Controls.Add(this.lbl_sql_password);
			this.grp_db_server.Controls.Add(this.lbl_database_name);
			this.grp_db_server.Controls.Add(this.lbl_sql_port);
			this.grp_db_server.Controls.Add(this.label2);
			this.grp_db_server.Controls.Add(this.lbl_sql_user);
			this.grp_db_server.Controls.Add(this.label1);
			this.grp_db_server.Controls.Add(this.lbl_sql_ip);
			this.grp_db_server.Location = new System.Drawing.Point(4, 3);
			this.grp_db_server.Name = "grp_db_server";
			this.grp_db_server.Size = new System.Drawing.Size(446, 366);
			this.grp_db_server.TabIndex = 5;
			this.grp_db_server.TabStop = false;
			// 
			// panel_periodic_mail
			// 
			this.panel_periodic_mail.Controls.Add(this.lbl_month_days);
			this.panel_periodic_mail.Controls.Add(this.check_so);
			this.panel_periodic_mail.Controls.Add(this.lbl_time);
			this.panel_periodic_mail.Controls.Add(this.check_do);
			this.panel_periodic_mail.Controls.Add(this.txt_time);
			this.panel_periodic_mail.Controls.Add(this.check_sa);
			this.panel_periodic_mail.Controls.Add(this.check_mo);
			this.panel_periodic_mail.Controls.Add(this.check_fr);
			this.panel_periodic_mail.Controls.Add(this.check_di);
			this.panel_periodic_mail.Controls.Add(this.check_mi);
			this.panel_periodic_mail.Enabled = false;
			this.panel_periodic_mail.Location = new System.Drawing.Point(4, 235);
			this.panel_periodic_mail.Name = "panel_periodic_mail";
			this.panel_periodic_mail.Size = new System.Drawing.Size(437, 56);
			this.panel_periodic_mail.TabIndex = 15;
			// 
			// lbl_month_days
			// 
			this.lbl_month_days.Location = new System.Drawing.Point(1, 8);
			this.lbl_month_days.Name = "lbl_month_days";
			this.lbl_month_days.Size = new System.Drawing.Size(100, 13);
			this.lbl_month_days.TabIndex = 2;
			this.lbl_month_days.Text = "Wochentage";
			this.lbl_month_days.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// check_so
			// 
			this.check_so.AutoSize = true;
			this.check_so.Location = new System.Drawing.Point(390, 7);
			this.check_so.Name = "check_so";
			this.check_so.Size = new System.Drawing.Size(39, 17);
			this.check_so.TabIndex = 14;
			this.check_so.Text = "So";
			this.check_so.UseVisualStyleBackColor = true;
			this.check_so.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// lbl_time
			// 
			this.lbl_time.Location = new System.Drawing.Point(1, 34);
			this.lbl_time.Name = "lbl_time";
			this.lbl_time.Size = new System.Drawing.Size(100, 13);
			this.lbl_time.TabIndex = 2;
			this.lbl_time.Text = "Uhrzeit";
			this.lbl_time.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// check_do
			// 
			this.check_do.AutoSize = true;
			this.check_do.Location = new System.Drawing.Point(249, 7);
			this.check_do.Name = "check_do";
			this.check_do.Size = new System.Drawing.Size(40, 17);
			this.check_do.TabIndex = 14;
			this.check_do.Text = "Do";
			this.check_do.UseVisualStyleBackColor = true;
			this.check_do.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// txt_time
			// 
			this.txt_time.Location = new System.Drawing.Point(107, 31);
			this.txt_time.Mask = "90:00";
			this.txt_time.Name = "txt_time";
			this.txt_time.Size = new System.Drawing.Size(42, 20);
			this.txt_time.TabIndex = 9;
			this.txt_time.Text = "1400";
			this.txt_time.ValidatingType = typeof(System.DateTime);
			this.txt_time.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// check_sa
			// 
			this.check_sa.AutoSize = true;
			this.check_sa.Location = new System.Drawing.Point(342, 7);
			this.check_sa.Name = "check_sa";
			this.check_sa.Size = new System.Drawing.Size(39, 17);
			this.check_sa.TabIndex = 14;
			this.check_sa.Text = "Sa";
			this.check_sa.UseVisualStyleBackColor = true;
			this.check_sa.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// check_mo
			// 
			this.check_mo.AutoSize = true;
			this.check_mo.Location = new System.Drawing.Point(107, 7);
			this.check_mo.Name = "check_mo";
			this.check_mo.Size = new System.Drawing.Size(41, 17);
			this.check_mo.TabIndex = 14;
			this.check_mo.Text = "Mo";
			this.check_mo.UseVisualStyleBackColor = true;
			this.check_mo.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// check_fr
			// 
			this.check_fr.AutoSize = true;
			this.check_fr.Location = new System.Drawing.Point(298, 7);
			this.check_fr.Name = "check_fr";
			this.check_fr.Size = new System.Drawing.Size(35, 17);
			this.check_fr.TabIndex = 14;
			this.check_fr.Text = "Fr";
			this.check_fr.UseVisualStyleBackColor = true;
			this.check_fr.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// check_di
			// 
			this.check_di.AutoSize = true;
			this.check_di.Location = new System.Drawing.Point(157, 7);
			this.check_di.Name = "check_di";
			this.check_di.Size = new System.Drawing.Size(36, 17);
			this.check_di.TabIndex = 14;
			this.check_di.Text = "Di";
			this.check_di.UseVisualStyleBackColor = true;
			this.check_di.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// check_mi
			// 
			this.check_mi.AutoSize = true;
			this.check_mi.Location = new System.Drawing.Point(202, 7);
			this.check_mi.Name = "check_mi";
			this.check_mi.Size = new System.Drawing.Size(37, 17);
			this.check_mi.TabIndex = 14;
			this.check_mi.Text = "Mi";
			this.check_mi.UseVisualStyleBackColor = true;
			this.check_mi.CheckedChanged += new System.EventHandler(this.check_day_changed);
			// 
			// check_attach_file
			// 
			this.check_attach_file.AutoSize = true;
			this.check_attach_file.Location = new System.Drawing.Point(34, 343);
			this.check_attach_file.Name = "check_attach_file";
			this.check_attach_file.Size = new System.Drawing.Size(134, 17);
			this.check_attach_file.TabIndex = 11;
			this.check_attach_file.Text = "Log - Datei als Anhang";
			this.check_attach_file.UseVisualStyleBackColor = true;
			this.check_attach_file.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
			// 
			// check_cyclic_send
			// 
			this.check_cyclic_send.AutoSize = true;
			this.check_cyclic_send.Location = new System.Drawing.Point(34, 218);
			this.check_cyclic_send.Name = "check_cyclic_send";
			this.check_cyclic_send.Size = new System.Drawing.Size(137, 17);
			this.check_cyclic_send.TabIndex = 7;
			this.check_cyclic_send.Text = "zyklischer Statusbericht";
			this.check_cyclic_send.UseVisualStyleBackColor = true;
			this.check_cyclic_send.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
			// 
			// check_send_warnings
			// 
			this.check_send_warnings.AutoSize = true;
			this.check_send_warnings.Location = new System.Drawing.Point(34, 297);
			this.check_send_warnings.Name = "check_send_warnings";
			this.check_send_warnings.Size = new System.Drawing.Size(402, 17);
			this.check_send_warnings.TabIndex = 10;
			this.check_send_warnings.Text = "Benachrichtigung Start/Stop des Dienstes und erfolgreicher Verbindungsaufbau";
			this.check_send_warnings.UseVisualStyleBackColor = true;
			this.check_send_warnings.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
			// 
			// check_send_errors
			// 
			this.check_send_errors.AutoSize = true;
			this.check_send_errors.Location = new System.Drawing.Point(34, 320);
			this.check_send_errors.Name = "check_send_errors";
			this.check_send_errors.Size = new System.Drawing.Size(239, 17);
			this.check_send_errors.TabIndex = 10;
			this.check_send_errors.Text = "Benachrichtigung bei Verbindungsabbrüchen";
			this.check_send_errors.UseVisualStyleBackColor = true;
			this.check_send_errors.CheckedChanged += new System.EventHandler(this.check_CheckedChanged);
			// 
			// btn_close
			// 
			this.btn_close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_close.Location = new System.Drawing.Point(355, 337);
			this.btn_close.Name = "btn_close";
			this.btn_close.Size = new System.Drawing.Size(75, 23);
			this.btn_close.TabIndex = 13;
			this.btn_close.Text = "Schließen";
			this.btn_close.UseVisualStyleBackColor = true;
			this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
			// 
			// btn_test
			// 
			this.btn_test.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_test.Location = new System.Drawing.Point(111, 189);
			this.btn_test.Name = "btn_test";
			this.btn_test.Size = new System.Drawing.Size(60, 23);
			this.btn_test.TabIndex = 12;
			this.btn_test.Text = "Test";
			this.btn_test.UseVisualStyleBackColor = true;
			this.btn_test.Click += new System.EventHandler(this.btn_test_Click);
			// 
			// btn_save
			// 
			this.btn_save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btn_save.Enabled = false;
			this.btn_save.Location = new System.Drawing.Point(274, 337);
			this.btn_save.Name = "btn_save";
			this.btn_save.Size = new System.Drawing.Size(75, 23);
			this.btn_save.TabIndex = 12;
			this.btn_save.Text = "Übernehmen";
			this.btn_save.UseVisualStyleBackColor = true;
			this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
			// 
			// txt_server_password
			// 
			this.txt_server_password.Location = new System.Drawing.Point(233, 196);
			this.txt_server_password.Name = "txt_server_password";
			this.txt_server_password.PasswordChar = '*';
			this.txt_server_password.Size = new System.Drawing.Size(197, 20);
			this.txt_server_password.TabIndex = 6;
			this.txt_server_password.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// txt_server_name
			// 
			this.txt_server_name.Location = new System.Drawing.Point(111, 140);
			this.txt_server_name.Name = "txt_server_name";
			this.txt_server_name.Size = new System.Drawing.Size(319, 20);
			this.txt_server_name.TabIndex = 3;
			this.txt_server_name.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// txt_server_port
			// 
			this.txt_server_port.Location = new System.Drawing.Point(111, 166);
			this.txt_server_port.Name = "txt_server_port";
			this.txt_server_port.Size = new System.Drawing.Size(60, 20);
			this.txt_server_port.TabIndex = 4;
			this.txt_server_port.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// txt_subject
			// 
			this.txt_subject.Location = new System.Drawing.Point(111, 114);
			this.txt_subject.Name = "txt_subject";
			this.txt_subject.Size = new System.Drawing.Size(319, 20);
			this.txt_subject.TabIndex = 2;
			this.txt_subject.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// txt_receiver
			// 
			this.txt_receiver.Location = new System.Drawing.Point(111, 45);
			this.txt_receiver.Multiline = true;
			this.txt_receiver.Name = "txt_receiver";
			this.txt_receiver.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txt_receiver.Size = new System.Drawing.Size(319, 63);
			this.txt_receiver.TabIndex = 1;
			this.txt_receiver.Text = "1@1\r\n2@2\r\n3@3\r\n4@4";
			this.txt_receiver.WordWrap = false;
			this.txt_receiver.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// txt_sender
			// 
			this.txt_sender.Location = new System.Drawing.Point(111, 19);
			this.txt_sender.Name = "txt_sender";
			this.txt_sender.Size = new System.Drawing.Size(319, 20);
			this.txt_sender.TabIndex = 0;
			this.txt_sender.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// txt_server_user
			// 
			this.txt_server_user.Location = new System.Drawing.Point(233, 166);
			this.txt_server_user.Name = "txt_server_user";
			this.txt_server_user.Size = new System.Drawing.Size(197, 20);
			this.txt_server_user.TabIndex = 5;
			this.txt_server_user.TextChanged += new System.EventHandler(this.txt_changed);
			// 
			// lbl_sql_password
			// 
			this.lbl_sql_password.Location = new System.Drawing.Point(177, 199);
			this.lbl_sql_password.Name = "lbl_sql_password";
			this.lbl_sql_password.Size = new System.Drawing.Size(50, 13);
			this.lbl_sql_password.TabIndex = 2;
			this.lbl_sql_password.Text = "Passwort";
			this.lbl_sql_password.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbl_database_name
			// 
			this.lbl_database_name.Location = new System.Drawing.Point(5, 143);
			this.lbl_database_name.Name = "lbl_database_name";
			this.lbl_database_name.Size = new System.Drawing.Size(100, 13);
			this.lbl_database_name.TabIndex = 2;
			this.lbl_database_name.Text = "SMTP Server";
			this.lbl_database_name.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbl_sql_port
			// 
			this.lbl_sql_port.Location = new System.Drawing.Point(5, 169);
			this.lbl_sql_port.Name = "lbl_sql_port";
			this.lbl_sql_port.Size = new System.Drawing.Size(100, 13);
			this.lbl_sql_port.TabIndex = 2;
			this.lbl_sql_port.Text = "Port (optional)";
			this.lbl_sql_port.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(5, 117);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Betreff";
			this.label2.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbl_sql_user
			// 
			this.lbl_sql_user.Location = new System.Drawing.Point(177, 169);
			this.lbl_sql_user.Name = "lbl_sql_user";
			this.lbl_sql_user.Size = new System.Drawing.Size(50, 13);
			this.lbl_sql_user.TabIndex = 2;
			this.lbl_sql_user.Text = "Benutzer";
			this.lbl_sql_user.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(5, 48);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(100, 31);
			this.label1.TabIndex = 2;
			this.label1.Text = "Empfänger\r\n(max. 10)";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// lbl_sql_ip
			// 
			this.lbl_sql_ip.Location = new System.Drawing.Point(5, 22);
			this.lbl_sql_ip.Name = "lbl_sql_ip";
			this.lbl_sql_ip.Size = new System.Drawing.Size(100, 13);
			this.lbl_sql_ip.TabIndex = 2;
			this.lbl_sql_ip.Text = "Sender";
			this.lbl_sql_ip.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// FormMail
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(453, 379);
			this.Controls.Add(this.grp_db_server);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FormMail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "E-Mail Einstellungen";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMail_FormClosing);
			this.grp_db_server.ResumeLayout(false);
			this.grp_db_server.PerformLayout();
			this.panel_periodic_mail.ResumeLayout(false);
			this.panel_periodic_mail.PerformLayout();
			this.ResumeLayout(false);

		}

		private System.Windows.Forms.GroupBox grp_db_server;
		private System.Windows.Forms.TextBox txt_server_password;
		private System.Windows.Forms.TextBox txt_server_name;
		private System.Windows.Forms.TextBox txt_server_port;
		private System.Windows.Forms.TextBox txt_sender;
		private System.Windows.Forms.TextBox txt_server_user;
		private System.Windows.Forms.Label lbl_sql_password;
		private System.Windows.Forms.Label lbl_database_name;
		private System.Windows.Forms.Label lbl_sql_port;
		private System.Windows.Forms.Label lbl_sql_user;
		private System.Windows.Forms.Label lbl_sql_ip;
		private System.Windows.Forms.TextBox txt_subject;
		private System.Windows.Forms.TextBox txt_receiver;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btn_close;
		private System.Windows.Forms.Button btn_save;
		private System.Windows.Forms.MaskedTextBox txt_time;
		private System.Windows.Forms.CheckBox check_attach_file;
		private System.Windows.Forms.CheckBox check_cyclic_send;
		private System.Windows.Forms.CheckBox check_send_errors;
		private System.Windows.Forms.Label lbl_time;
		private System.Windows.Forms.Label lbl_month_days;
		private System.Windows.Forms.Button btn_test;
		private System.Windows.Forms.CheckBox check_send_warnings;
		private System.Windows.Forms.CheckBox check_so;
		private System.Windows.Forms.CheckBox check_do;
		private System.Windows.Forms.CheckBox check_sa;
		private System.Windows.Forms.CheckBox check_fr;
		private System.Windows.Forms.CheckBox check_mi;
		private System.Windows.Forms.CheckBox check_di;
		private System.Windows.Forms.CheckBox check_mo;
		private System.Windows.Forms.Panel panel_periodic_mail;
	}
}
