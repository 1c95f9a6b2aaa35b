/*
 * Modal login dialog. The caller passes a preset user name and a table of users, and on Load the
 * combo box is filled from the BNAME column. Choosing a name looks up that row's BLEVEL into
 * gruppe. OK copies the typed name and password into bname and bpw, then closes with
 * DialogResult.OK. Cancel closes with DialogResult.Cancel and leaves bpw unset.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using dravivio;

namespace fb_configurator
{
    public class FormLoginDlg : Form
    {
        /// <summary>
        /// The caller reads these after the dialog closes. bname and bpw are copied from the
        /// controls only when OK is clicked. gruppe holds the BLEVEL of the last selected name, or
        /// 0 if no selection ever matched.
        /// </summary>
        public string bname;
        public string bpw;
        public int gruppe;




        private DataTable benTab;

        private System.ComponentModel.IContainer components = null;
        private TextBox tb_pw;
        private Button btnOK;
        private Button btn_cancel;
        private Label lbl_user_name;
        private Label lbl_pw;
        private ComboBox cb_name;

        public FormLoginDlg(string userName, DataTable benTable)
        {
            InitializeComponent();
            Icon = (Icon)CLang.getIcon("ProgrammIcon_FB_Conf_64");
            benTab = benTable;


            this.bname = userName;
            this.cb_name.Text = userName;
            this.tb_pw.Text = "";


            CLang.changeCaptions(this, this.Name + "_");
        }

        /// <summary>
        /// Converts through ToString and int.Parse, and any parse failure yields 0: "42" gives 42,
        /// while "abc" or an empty text gives 0.
        /// </summary>
        public static int parse2int (Object o)
        {
            string s = o.ToString();

            try
            {
                return int.Parse(s);
            }
            catch (Exception)
            {
                return 0;
            }
        }



        private void btnOK_Click(object sender, EventArgs e)
        {
            this.bpw = this.tb_pw.Text;
            this.bname = this.cb_name.Text;

            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }


        private void FormLoginDlg_Load(object sender, EventArgs e)
        {
            foreach (DataRow c in benTab.Rows)
            {
                this.cb_name.Items.Add (c["BNAME"].ToString());
            }

        }


        private void cb_name_SelectedValueChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so the name stays one string literal in the
            // DataTable.Select filter, so a'b becomes 'a''b'. Only the first matching row is used,
            // and gruppe keeps its old value when no row matches.
            DataRow[] found = benTab.Select("BNAME = '" + cb_name.Text.Replace("'", "''") + "'");
            if (found.Length > 0) gruppe = parse2int(found[0]["BLEVEL"]);
        }

        private void on_keydown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Return moves focus forward in tab order (name box, password, OK) and wraps
                // around at the end.
                SelectNextControl((Control)sender, true, true, false, true);
            }
        }

        private void FormLoginDlg_MouseUp(object sender, MouseEventArgs e)
        {
            // Alt plus a right click prints the component listing, with the form's name as prefix,
            // to the console.
            if ((Control.ModifierKeys & Keys.Alt) != Keys.Alt)
                return;

            if (e.Button == MouseButtons.Right)
            {
                Console.WriteLine(CLang.listComponents(this, this.Name + "_"));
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormLoginDlg));
            this.tb_pw = new TextBox();
            this.btnOK = new Button();
            this.btn_cancel = new Button();
            this.lbl_user_name = new Label();
            this.lbl_pw = new Label();
            this.cb_name = new ComboBox();
            this.SuspendLayout();
            //
            // tb_pw
            //
            this.tb_pw.Location = new Point(27, 82);
            this.tb_pw.Name = "tb_pw";
            this.tb_pw.PasswordChar = '*';
            this.tb_pw.Size = new Size(182, 20);
            this.tb_pw.TabIndex = 2;
            this.tb_pw.KeyDown += new KeyEventHandler(this.on_keydown);
            //
            // btnOK
            //
            this.btnOK.Location = new Point(27, 118);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 29);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            //
            // btn_cancel
            //
            this.btn_cancel.Location = new Point(134, 118);
            this.btn_cancel.Name = "btn_cancel";
            this.btn_cancel.Size = new Size(75, 29);
            this.btn_cancel.TabIndex = 4;
            this.btn_cancel.Text = "Abbrechen";
            this.btn_cancel.UseVisualStyleBackColor = true;
            this.btn_cancel.Click += new EventHandler(this.button2_Click);
            //
            // lbl_user_name
            //
            this.lbl_user_name.AutoSize = true;
            this.lbl_user_name.Location = new Point(29, 18);
            this.lbl_user_name.Name = "lbl_user_name";
            this.lbl_user_name.Size = new Size(75, 13);
            this.lbl_user_name.TabIndex = 5;
            this.lbl_user_name.Text = "Benutzername";
            //
            // lbl_pw
            //
            this.lbl_pw.AutoSize = true;
            this.lbl_pw.Location = new Point(29, 66);
            this.lbl_pw.Name = "lbl_pw";
            this.lbl_pw.Size = new Size(50, 13);
            this.lbl_pw.TabIndex = 5;
            this.lbl_pw.Text = "Passwort";
            //
            // cb_name
            //
            this.cb_name.FormattingEnabled = true;
            this.cb_name.Location = new Point(28, 38);
            this.cb_name.Name = "cb_name";
            this.cb_name.Size = new Size(181, 21);
            this.cb_name.TabIndex = 1;
            this.cb_name.SelectedValueChanged += new EventHandler(this.cb_name_SelectedValueChanged);
            this.cb_name.KeyDown += new KeyEventHandler(this.on_keydown);
            //
            // FormLoginDlg
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(218, 159);
            this.Controls.Add(this.cb_name);
            this.Controls.Add(this.lbl_pw);
            this.Controls.Add(this.lbl_user_name);
            this.Controls.Add(this.btn_cancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tb_pw);
            this.Name = "FormLoginDlg";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Login";
            this.Load += new EventHandler(this.FormLoginDlg_Load);
            this.MouseUp += new MouseEventHandler(this.FormLoginDlg_MouseUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
