/*
 * Shows a dialog for editing one database connection and checking it. The form edits its own
 * DB_Server_Parameter, which the constructor fills from the caller's object through copyFrom.
 * pars_2_txt moves those values into the controls, and txt_2_pars reads them back. OK and Test
 * both call txt_2_pars first, so db_Server holds the current entries. Test then opens a table with
 * those settings, and OK closes with DialogResult.Yes so the caller can read the public db_Server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using dravivio;

namespace MCUService
{
    public class FormDBConf : Form
    {
        /// <summary>
        /// Holds the form's working copy of the settings; callers read the edited values here after
        /// the dialog returns Yes.
        /// </summary>
        public DB_Server_Parameter db_Server = new DB_Server_Parameter();
        /// <summary>
        /// Chooses which table the Test button opens; it is only read in btn_test_Click.
        /// </summary>
        DEVICETYPE deviceType;

        private System.ComponentModel.IContainer components = null;
        private GroupBox grp_db_server;
        private ComboBox cb_server_type;
        private TextBox txt_server_password;
        private Label lbl_sql_sid;
        private TextBox txt_database_name;
        private TextBox txt_server_port;
        private TextBox txt_server_address;
        private TextBox txt_server_user;
        private Label lbl_sql_password;
        private TextBox txt_server_sid;
        private Label lbl_database_name;
        private Label lbl_sql_port;
        private Label lbl_sql_type;
        private Label lbl_sql_user;
        private Label lbl_sql_ip;
        private Button btn_ok;
        private Button btn_test;
        private Button btn_cancel;

        /// <summary>
        /// deviceType is stored after pars_2_txt because only the Test handler reads it.
        /// </summary>
        public FormDBConf(System.Drawing.Icon icon, DB_Server_Parameter db_Server, DEVICETYPE deviceType = DEVICETYPE.MCU)
        {
            InitializeComponent();
            this.Icon = icon;
            this.db_Server.copyFrom(db_Server);
            pars_2_txt();
            this.deviceType = deviceType;
        }
        private void cb_server_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The SID row is shown only when Oracle is selected. pars_2_txt triggers this handler,
            // so the row's visibility matches the loaded type from the start.
            lbl_sql_sid.Visible = txt_server_sid.Visible = (cb_server_type.Text == "Oracle");
        }

        private void txt_server_address_TextChanged(object sender, EventArgs e)
        {

        }
        private void txt_2_pars()
        {
            // SelectedIndex is cast straight to DATABASETYPE, so the combo item order must match
            // the enum order.
            db_Server.serverTyp = (DATABASETYPE)cb_server_type.SelectedIndex;
            db_Server.ip = txt_server_address.Text;
            db_Server.port = DRAVIVIO.parse2ushort(txt_server_port.Text);
            db_Server.user = txt_server_user.Text;
            db_Server.password = txt_server_password.Text;
            db_Server.sid = txt_server_sid.Text;
            db_Server.dbName = txt_database_name.Text;
        }
        private void pars_2_txt()
        {
            txt_server_address.Text = db_Server.ip;
            txt_server_port.Text = db_Server.port.ToString();
            txt_server_user.Text = db_Server.user;
            txt_server_password.Text = db_Server.password;
            txt_server_sid.Text = db_Server.sid;
            txt_database_name.Text = db_Server.dbName;
            // Clamps the stored type to a valid index. With three items, a value of 5 gives Min(2,
            // 5) = 2 (MySQL), and -1 gives Max(0, -1) = 0 (MS SQL).
            cb_server_type.SelectedIndex = Math.Max(0, Math.Min(cb_server_type.Items.Count - 1, (int)db_Server.serverTyp));
        }
        private void btn_ok_Click(object sender, EventArgs e)
        {
            txt_2_pars();
            // The dialog returns Yes rather than OK, so callers must compare against Yes.
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            // Writes the entries into db_Server, and they stay there even if the dialog is then
            // cancelled.
            txt_2_pars();
            List<C_msg> listMsg = new List<C_msg>();
            SQL sql = new SQL(db_Server, listMsg);
            int recordCount = -1;
            // DKZ devices test against "instpraev" and all others against "premain". recordCount
            // is shown in the success message.
            if ((deviceType == DEVICETYPE.DKZ)?(sql.open("instpraev",out recordCount)):(sql.open("premain", out recordCount)))
            {
                CLang.MsgDlg("FormDBConf_dlg01", new object[] { recordCount }, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, null);
                sql.close();
            }
            else
            {
                // Joins every message the SQL object collected into one newline-separated report
                // for the error dialog.
                string msg = "";
                foreach (C_msg cmsg in listMsg)
                {
                    // Each line holds a timestamp, the localized text, the message number, and
                    // "config" or "service" depending on whether the process runs interactively.
                    string m = string.Format("{0}\t{1} (ID: {2} / {3}) ", cmsg.time.ToString("dd.MM.yy HH:mm:ss.fff"), CLang.getMsgStrings(cmsg.msg, cmsg.parameter), cmsg.number.ToString(), Environment.UserInteractive ? "config" : "service");
                    msg += Environment.NewLine + m;
                }
                CLang.MsgDlg("FormDBConf_dlg02", new object[] { msg }, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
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

        private void InitializeComponent()
        {
            this.grp_db_server = new GroupBox();
            this.cb_server_type = new ComboBox();
            this.txt_server_password = new TextBox();
            this.lbl_sql_sid = new Label();
            this.txt_database_name = new TextBox();
            this.txt_server_port = new TextBox();
            this.txt_server_address = new TextBox();
            this.txt_server_user = new TextBox();
            this.lbl_sql_password = new Label();
            this.txt_server_sid = new TextBox();
            this.lbl_database_name = new Label();
            this.lbl_sql_port = new Label();
            this.lbl_sql_type = new Label();
            this.lbl_sql_user = new Label();
            this.lbl_sql_ip = new Label();
            this.btn_ok = new Button();
            this.btn_test = new Button();
            this.btn_cancel = new Button();
            this.grp_db_server.SuspendLayout();
            this.SuspendLayout();
            // grp_db_server
            this.grp_db_server.Controls.Add(this.cb_server_type);
            this.grp_db_server.Controls.Add(this.txt_server_password);
            this.grp_db_server.Controls.Add(this.lbl_sql_sid);
            this.grp_db_server.Controls.Add(this.txt_database_name);
            this.grp_db_server.Controls.Add(this.txt_server_port);
            this.grp_db_server.Controls.Add(this.txt_server_address);
            this.grp_db_server.Controls.Add(this.txt_server_user);
            this.grp_db_server.Controls.Add(this.lbl_sql_password);
            this.grp_db_server.Controls.Add(this.txt_server_sid);
            this.grp_db_server.Controls.Add(this.lbl_database_name);
            this.grp_db_server.Controls.Add(this.lbl_sql_port);
            this.grp_db_server.Controls.Add(this.lbl_sql_type);
            this.grp_db_server.Controls.Add(this.lbl_sql_user);
            this.grp_db_server.Controls.Add(this.lbl_sql_ip);
            this.grp_db_server.Location = new System.Drawing.Point(12, 12);
            this.grp_db_server.Name = "grp_db_server";
            this.grp_db_server.Size = new System.Drawing.Size(446, 192);
            this.grp_db_server.TabIndex = 5;
            this.grp_db_server.TabStop = false;
            this.grp_db_server.Text = "Datenbank";
            // cb_server_type
            this.cb_server_type.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cb_server_type.FormattingEnabled = true;
            this.cb_server_type.Items.AddRange(new object[] { "MS SQL", "Oracle", "MySQL" });
            this.cb_server_type.Location = new System.Drawing.Point(120, 57);
            this.cb_server_type.Name = "cb_server_type";
            this.cb_server_type.Size = new System.Drawing.Size(100, 21);
            this.cb_server_type.TabIndex = 1;
            this.cb_server_type.SelectedIndexChanged += new EventHandler(this.cb_server_type_SelectedIndexChanged);
            // txt_server_password
            this.txt_server_password.Location = new System.Drawing.Point(242, 166);
            this.txt_server_password.Name = "txt_server_password";
            this.txt_server_password.PasswordChar = '*';
            this.txt_server_password.Size = new System.Drawing.Size(197, 20);
            this.txt_server_password.TabIndex = 0;
            this.txt_server_password.TextChanged += new EventHandler(this.txt_server_address_TextChanged);
            // lbl_sql_sid
            this.lbl_sql_sid.Location = new System.Drawing.Point(14, 169);
            this.lbl_sql_sid.Name = "lbl_sql_sid";
            this.lbl_sql_sid.Size = new System.Drawing.Size(100, 13);
            this.lbl_sql_sid.TabIndex = 2;
            this.lbl_sql_sid.Text = "SID";
            this.lbl_sql_sid.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // txt_database_name
            this.txt_database_name.Location = new System.Drawing.Point(120, 110);
            this.txt_database_name.Name = "txt_database_name";
            this.txt_database_name.Size = new System.Drawing.Size(319, 20);
            this.txt_database_name.TabIndex = 0;
            this.txt_database_name.TextChanged += new EventHandler(this.txt_server_address_TextChanged);
            // txt_server_port
            this.txt_server_port.Location = new System.Drawing.Point(120, 136);
            this.txt_server_port.Name = "txt_server_port";
            this.txt_server_port.Size = new System.Drawing.Size(60, 20);
            this.txt_server_port.TabIndex = 0;
            this.txt_server_port.TextChanged += new EventHandler(this.txt_server_address_TextChanged);
            // txt_server_address
            this.txt_server_address.Location = new System.Drawing.Point(120, 84);
            this.txt_server_address.Name = "txt_server_address";
            this.txt_server_address.Size = new System.Drawing.Size(319, 20);
            this.txt_server_address.TabIndex = 0;
            this.txt_server_address.TextChanged += new EventHandler(this.txt_server_address_TextChanged);
            // txt_server_user
            this.txt_server_user.Location = new System.Drawing.Point(242, 136);
            this.txt_server_user.Name = "txt_server_user";
            this.txt_server_user.Size = new System.Drawing.Size(197, 20);
            this.txt_server_user.TabIndex = 0;
            this.txt_server_user.TextChanged += new EventHandler(this.txt_server_address_TextChanged);
            // lbl_sql_password
            this.lbl_sql_password.Location = new System.Drawing.Point(186, 169);
            this.lbl_sql_password.Name = "lbl_sql_password";
            this.lbl_sql_password.Size = new System.Drawing.Size(50, 13);
            this.lbl_sql_password.TabIndex = 2;
            this.lbl_sql_password.Text = "Passwort";
            this.lbl_sql_password.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // txt_server_sid
            this.txt_server_sid.Location = new System.Drawing.Point(120, 166);
            this.txt_server_sid.Name = "txt_server_sid";
            this.txt_server_sid.Size = new System.Drawing.Size(60, 20);
            this.txt_server_sid.TabIndex = 0;
            this.txt_server_sid.TextChanged += new EventHandler(this.txt_server_address_TextChanged);
            // lbl_database_name
            this.lbl_database_name.Location = new System.Drawing.Point(14, 113);
            this.lbl_database_name.Name = "lbl_database_name";
            this.lbl_database_name.Size = new System.Drawing.Size(100, 13);
            this.lbl_database_name.TabIndex = 2;
            this.lbl_database_name.Text = "Datenbankname";
            this.lbl_database_name.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lbl_sql_port
            this.lbl_sql_port.Location = new System.Drawing.Point(14, 139);
            this.lbl_sql_port.Name = "lbl_sql_port";
            this.lbl_sql_port.Size = new System.Drawing.Size(100, 13);
            this.lbl_sql_port.TabIndex = 2;
            this.lbl_sql_port.Text = "Port";
            this.lbl_sql_port.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lbl_sql_type
            this.lbl_sql_type.Location = new System.Drawing.Point(17, 60);
            this.lbl_sql_type.Name = "lbl_sql_type";
            this.lbl_sql_type.Size = new System.Drawing.Size(100, 13);
            this.lbl_sql_type.TabIndex = 2;
            this.lbl_sql_type.Text = "Server Typ";
            this.lbl_sql_type.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lbl_sql_user
            this.lbl_sql_user.Location = new System.Drawing.Point(186, 139);
            this.lbl_sql_user.Name = "lbl_sql_user";
            this.lbl_sql_user.Size = new System.Drawing.Size(50, 13);
            this.lbl_sql_user.TabIndex = 2;
            this.lbl_sql_user.Text = "Benutzer";
            this.lbl_sql_user.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // lbl_sql_ip
            this.lbl_sql_ip.Location = new System.Drawing.Point(14, 87);
            this.lbl_sql_ip.Name = "lbl_sql_ip";
            this.lbl_sql_ip.Size = new System.Drawing.Size(100, 13);
            this.lbl_sql_ip.TabIndex = 2;
            this.lbl_sql_ip.Text = "Server IP";
            this.lbl_sql_ip.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // btn_ok
            this.btn_ok.Location = new System.Drawing.Point(383, 233);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(75, 23);
            this.btn_ok.TabIndex = 6;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Click += new EventHandler(this.btn_ok_Click);
            // btn_test
            this.btn_test.Location = new System.Drawing.Point(302, 233);
            this.btn_test.Name = "btn_test";
            this.btn_test.Size = new System.Drawing.Size(75, 23);
            this.btn_test.TabIndex = 6;
            this.btn_test.Text = "Testen";
            this.btn_test.UseVisualStyleBackColor = true;
            this.btn_test.Click += new EventHandler(this.btn_test_Click);
            // btn_cancel
            this.btn_cancel.Location = new System.Drawing.Point(12, 233);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new System.Drawing.Size(75, 23);
            this.btn_cancel.TabIndex = 6;
            this.btn_cancel.Text = "Abbrechen";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // FormDBConf
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(463, 268);
            this.ControlBox = false;
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btn_test);
            this.Controls.Add(this.btn_ok);
            this.Controls.Add(this.grp_db_server);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "FormDBConf";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Datenbankverbindung";
            this.grp_db_server.ResumeLayout(false);
            this.grp_db_server.PerformLayout();
            this.ResumeLayout(false);
        }

    }
}
