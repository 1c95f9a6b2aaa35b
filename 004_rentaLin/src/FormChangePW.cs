/*
 * Changes the password of an existing user or adds a new user with a password, working directly on
 * the benutzer table of the UserDataSet the caller passes in. The constructor chosen sets the
 * mode: the one taking a user name hides the name field and asks for the old password, and the one
 * without hides the old-password field and takes the name from the text box. On OK, btnOK_Click
 * runs its checks in order, stores the encrypted new password in the matching row and closes with
 * DialogResult.OK. A failed check shows a message and leaves the dialog open, and the caller sees
 * the changed table once the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EnCryptDecrypt;


namespace rentaLin
{
    public class FormChangePW : Form
    {
        public string bname;
        public string bpw;
        /// <summary>
        /// True only when built by the constructor without a user name; it selects which checks
        /// btnOK_Click runs.
        /// </summary>
        private bool newUser;

        private IContainer components;
        private TextBox txt_new_pw2;
        private Button btnOK;
        private Button btn_cancel;
        private Label lbl_old_pw;
        private Label lbl_repeat_pw;
        private UserDataSet dbDataSet;
        private Label lbl_new_pw;
        private TextBox txt_new_pw1;
        private TextBox txt_old_pw;
        private TextBox txt_user;
        private Label lbl_user;

        public FormChangePW(string userName, UserDataSet dS)
        {
            InitializeComponent();

            this.DialogResult = DialogResult.Cancel;
            this.bname = userName;
            this.txt_new_pw2.Text = "";
            // InitializeComponent gives dbDataSet its own empty UserDataSet, so this assignment
            // must come after it for reads and writes to reach the caller's table.
            dbDataSet = dS;
            newUser = false;
            
            // The name box and the old-password box share one position on the form, so exactly one
            // of them is shown in each mode.
            this.txt_user.Visible = false;
            this.lbl_user.Visible = false;

            dravivio.CLang.changeCaptions(this, this.Name + "_");

            this.btn_cancel.Image = Properties.Resources.cancel_icon_24;
        }

        public FormChangePW(UserDataSet dS)
        {
            InitializeComponent();

            this.DialogResult = DialogResult.Cancel;
            this.bname = "";
            this.txt_new_pw2.Text = "";
            dbDataSet = dS;
            newUser = true;
            this.txt_old_pw.Visible = false;
            this.lbl_old_pw.Visible = false;

            dravivio.CLang.changeCaptions(this, this.Name + "_");
            this.Text = dravivio.CLang.getCaptionStrings("FormChangePW2_");
            this.btn_cancel.Text = dravivio.CLang.getCaptionStrings("FormChangePW_btn_cancel2");
            this.btn_cancel.Image = Properties.Resources.skip_track_16;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!newUser)
            {
                // With no user rows there is no stored password to compare against.
                if (this.dbDataSet.benutzer.Rows.Count == 0)
                {
                    dravivio.CLang.MsgDlg("dlg_0031");
                    return;
                }

                // BPW holds the encrypted form, so the entered text is encrypted and compared with
                // the encrypted password of bname's row, the row updated below.
                if (this.dbDataSet.benutzer.Rows.Cast<DataRow>().FirstOrDefault(r => r["BNAME"].ToString() == this.bname)?["BPW"].ToString() != Crypt.Encrypt(this.txt_old_pw.Text))
                {
                    dravivio.CLang.MsgDlg("dlg_0032");
                    return;
                }
            }
            else
            {
                if (this.txt_user.Text == "")
                {
                    dravivio.CLang.MsgDlg("dlg_0033");
                    return;
                }
                // In new-user mode the typed name becomes bname, which the row lookup further down
                // relies on.
                this.bname = this.txt_user.Text;
            }

            // Matching is checked before emptiness, so two empty boxes pass here and are rejected
            // by the next check.
            if (this.txt_new_pw1.Text != this.txt_new_pw2.Text)
            {
                dravivio.CLang.MsgDlg("dlg_0034");
                return;
            }

            if (this.txt_new_pw1.Text == null || this.txt_new_pw2.Text == null || this.txt_new_pw1.Text == "" || this.txt_new_pw2.Text == "")
            {
                dravivio.CLang.MsgDlg("dlg_0035");
                return;
            }

            // The new row is added before the lookup below so that the lookup finds it and
            // receives the password; the values follow the table's column order, with the name
            // third and an empty password to be filled in.
            if (newUser)
            {
                dbDataSet.benutzer.Rows.Add(new object[] { 1, 1, bname, "" });
            }

            // Quotes are doubled so the name stays one literal in the filter expression, e.g. a'b
            // becomes BNAME = 'a''b'.
            DataRow[] row = this.dbDataSet.benutzer.Select("BNAME = '" + (this.bname ?? "").Replace("'", "''") + "'");

            // When no row matches, the message is shown but the dialog still closes with OK below.
            if (row.Length == 0)
            {
                dravivio.CLang.MsgDlg("dlg_0036");
            }
            else
            {
                // Only the first matching row is updated; txt_new_pw2 equals txt_new_pw1 at this
                // point.
                row[0]["bpw"] = Crypt.Encrypt(this.txt_new_pw2.Text);
            }

            DialogResult = DialogResult.OK;
            Close();
        }

        private void btn_cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Shared by all four text boxes: Enter moves focus to the next tab stop, wrapping around
        /// at the end.
        /// </summary>
        private void txt_user_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                SelectNextControl((Control)sender, true, true, false, true);
            }
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so Escape reaches the form from any focused
        /// control and runs the cancel handler.
        /// </summary>
        private void FormChangePW_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                btn_cancel.PerformClick();
            }
        }

        /// <summary>
        /// Only an Alt+right-click prints what CLang.listComponents returns for this form and its
        /// name prefix.
        /// </summary>
        private void FormChangePW_MouseUp(object sender, MouseEventArgs e)
        {
            if ((ModifierKeys & Keys.Alt) != Keys.Alt)
            {
                return;
            }
            if (e.Button == MouseButtons.Right)
            {
                Console.WriteLine(dravivio.CLang.listComponents(this, this.Name + "_"));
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

        /// <summary>
        /// Designer layout: the three password boxes mask input with '*', and every text box sends
        /// Enter to txt_user_KeyPress.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormChangePW));
            this.txt_new_pw2 = new TextBox();
            this.btnOK = new Button();
            this.btn_cancel = new Button();
            this.lbl_old_pw = new Label();
            this.lbl_repeat_pw = new Label();
            this.lbl_new_pw = new Label();
            this.txt_new_pw1 = new TextBox();
            this.txt_old_pw = new TextBox();
            this.dbDataSet = new UserDataSet();
            this.txt_user = new TextBox();
            this.lbl_user = new Label();
            ((ISupportInitialize)(this.dbDataSet)).BeginInit();
            this.SuspendLayout();
            // 
            // txt_new_pw2
            // 
            this.txt_new_pw2.Location = new Point(19, 129);
            this.txt_new_pw2.Name = "txt_new_pw2";
            this.txt_new_pw2.PasswordChar = '*';
            this.txt_new_pw2.Size = new Size(182, 20);
            this.txt_new_pw2.TabIndex = 3;
            this.txt_new_pw2.KeyPress += new KeyPressEventHandler(this.txt_user_KeyPress);
            // 
            // btnOK
            // 
            this.btnOK.Image = Properties.Resources.checkmark_icon_24;
            this.btnOK.Location = new Point(131, 158);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(32, 32);
            this.btnOK.TabIndex = 4;
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btn_cancel
            // 
            this.btn_cancel.Image = Properties.Resources.skip_track_16;
            this.btn_cancel.Location = new Point(169, 158);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(32, 32);
            this.btn_cancel.TabIndex = 5;
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.btn_cancel_Click);
            // 
            // lbl_old_pw
            // 
            this.lbl_old_pw.AutoSize = true;
            this.lbl_old_pw.Location = new Point(21, 13);
            this.lbl_old_pw.Name = "lbl_old_pw";
            this.lbl_old_pw.Size = new Size(75, 13);
            this.lbl_old_pw.TabIndex = 4;
            this.lbl_old_pw.Text = "altes Passwort";
            // 
            // lbl_repeat_pw
            // 
            this.lbl_repeat_pw.AutoSize = true;
            this.lbl_repeat_pw.Location = new Point(21, 113);
            this.lbl_repeat_pw.Name = "lbl_repeat_pw";
            this.lbl_repeat_pw.Size = new Size(110, 13);
            this.lbl_repeat_pw.TabIndex = 6;
            this.lbl_repeat_pw.Text = "Passwort wiederholen";
            // 
            // lbl_new_pw
            // 
            this.lbl_new_pw.AutoSize = true;
            this.lbl_new_pw.Location = new Point(22, 67);
            this.lbl_new_pw.Name = "lbl_new_pw";
            this.lbl_new_pw.Size = new Size(82, 13);
            this.lbl_new_pw.TabIndex = 8;
            this.lbl_new_pw.Text = "neues Passwort";
            // 
            // txt_new_pw1
            // 
            this.txt_new_pw1.Location = new Point(20, 83);
            this.txt_new_pw1.Name = "txt_new_pw1";
            this.txt_new_pw1.PasswordChar = '*';
            this.txt_new_pw1.Size = new Size(182, 20);
            this.txt_new_pw1.TabIndex = 2;
            this.txt_new_pw1.KeyPress += new KeyPressEventHandler(this.txt_user_KeyPress);
            // 
            // txt_old_pw
            // 
            this.txt_old_pw.Location = new Point(19, 29);
            this.txt_old_pw.Name = "txt_old_pw";
            this.txt_old_pw.PasswordChar = '*';
            this.txt_old_pw.Size = new Size(182, 20);
            this.txt_old_pw.TabIndex = 2;
            this.txt_old_pw.KeyPress += new KeyPressEventHandler(this.txt_user_KeyPress);
            // 
            // dbDataSet
            // 
            this.dbDataSet.DataSetName = "dbDataSet";
            this.dbDataSet.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // txt_user
            // 
            this.txt_user.Location = new Point(19, 29);
            this.txt_user.Name = "txt_user";
            this.txt_user.Size = new Size(182, 20);
            this.txt_user.TabIndex = 1;
            this.txt_user.KeyPress += new KeyPressEventHandler(this.txt_user_KeyPress);
            // 
            // lbl_user
            // 
            this.lbl_user.AutoSize = true;
            this.lbl_user.Location = new Point(20, 13);
            this.lbl_user.Name = "lbl_user";
            this.lbl_user.Size = new Size(75, 13);
            this.lbl_user.TabIndex = 10;
            this.lbl_user.Text = "Benutzername";
            // 
            // FormChangePW
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(218, 202);
            this.Controls.Add(this.txt_user);
            this.Controls.Add(this.lbl_user);
            this.Controls.Add(this.txt_old_pw);
            this.Controls.Add(this.lbl_new_pw);
            this.Controls.Add(this.txt_new_pw1);
            this.Controls.Add(this.lbl_repeat_pw);
            this.Controls.Add(this.lbl_old_pw);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txt_new_pw2);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChangePW";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "jalneTix-TelsaLix - Administrator anlegen";
            this.KeyDown += new KeyEventHandler(this.FormChangePW_KeyDown);
            this.MouseUp += new MouseEventHandler(this.FormChangePW_MouseUp);
            ((ISupportInitialize)(this.dbDataSet)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
