/*
 * One-line text input dialog. The constructor resolves the prompt through CLang and splits it at
 * the first '|' into label text and window title. Optional close keys finish input like OK, so
 * ShowDialog returns OK with the text in txt_input.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravivio;

namespace altadex
{
    /// <summary>
    /// Eingabedialog mit einer Textzeile. Der Hinweistext ist ein Message-Key ("body|title") oder,
    /// wenn es den Key nicht gibt, der Text selbst. Die Eingabe steht nach OK in txt_input.
    /// </summary>
    public class InputBox : Form
    {
        public TextBox txt_input;
        private Label lbl_text;
        private Button btnOK;
        private Button btn_cancel;
        /// <summary>Tasten, die die Eingabe wie OK abschließen (z.B. Scanner)</summary>
        private Keys[] closeKeys = new Keys[0];

        public InputBox(string msgKey, string text) : this(msgKey, text, false) { }

        /// <summary>password: die Eingabe wird verdeckt angezeigt</summary>
        public InputBox(string msgKey, string text, bool password)
        {
            InitializeComponent();
            string msg = CLang.getString(msgKey);
            // An empty lookup result means the key is shown as the text itself.
            if (msg == string.Empty) msg = msgKey;
            // Example: "Name eingeben|Neu" gives the label "Name eingeben" and the title "Neu".
            // Without '|', the title stays unchanged.
            int titleIndex = msg.IndexOf("|");
            if (titleIndex >= 0)
            {
                Text = msg.Substring(titleIndex + 1);
                msg = msg.Substring(0, titleIndex);
            }
            lbl_text.Text = msg;
            txt_input.Text = text;
            txt_input.UseSystemPasswordChar = password;
            CLang.changeCaptions(this, Name + "_");
        }

        public InputBox(string msgKey, string text, Keys[] closeKeys) : this(msgKey, text, false)
        {
            // Replaces the empty default, so only these keys close the dialog. This variant is
            // never a password box.
            this.closeKeys = closeKeys;
        }

        private void txt_input_KeyDown(object sender, KeyEventArgs e)
        {
            if (closeKeys.Contains(e.KeyCode))
            {
                // The key is suppressed so it is not typed into the box. Setting DialogResult
                // before Close makes ShowDialog return OK.
                e.SuppressKeyPress = true;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void InitializeComponent()
        {
            lbl_text = new Label();
            txt_input = new TextBox();
            btnOK = new Button();
            btn_cancel = new Button();
            SuspendLayout();
            // lbl_text
            lbl_text.Location = new Point(12, 9);
            lbl_text.Name = "lbl_text";
            lbl_text.Size = new Size(360, 40);
            // txt_input
            txt_input.Location = new Point(12, 52);
            txt_input.Name = "txt_input";
            txt_input.Size = new Size(360, 20);
            txt_input.TabIndex = 0;
            txt_input.KeyDown += txt_input_KeyDown;
            // btnOK
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(216, 84);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = "OK";
            // btn_cancel
            btn_cancel.DialogResult = DialogResult.Cancel;
            btn_cancel.Location = new Point(297, 84);
            btn_cancel.Name = "btn_cancel";
            btn_cancel.Size = new Size(75, 23);
            btn_cancel.TabIndex = 2;
            btn_cancel.Text = "Abbrechen";
            // InputBox
            AcceptButton = btnOK;
            CancelButton = btn_cancel;
            ClientSize = new Size(384, 119);
            Controls.Add(lbl_text);
            Controls.Add(txt_input);
            Controls.Add(btnOK);
            Controls.Add(btn_cancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "InputBox";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
