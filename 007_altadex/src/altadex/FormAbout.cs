/*
 * Dialog that shows a program name and an optional icon. OK acts as both Accept and Cancel, so
 * Enter and Esc both close it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using dravivio;

namespace altadex
{
    /// <summary>
    /// Info-Dialog der Programme: Programmsymbol, Name und Version.
    /// </summary>
    public class FormAbout : Form
    {
        private PictureBox pic_icon;
        private Label lbl_name;
        private Button btnOK;

        /// <param name="name">Programmname mit Version</param>
        /// <param name="icon">Programmsymbol (darf null sein)</param>
        public FormAbout(string name, Icon icon)
        {
            InitializeComponent();
            lbl_name.Text = name;
            if (icon != null)
            {
                Icon = icon;
                // A 64×64 copy is converted to a bitmap for the picture. The original icon becomes
                // the window icon.
                pic_icon.Image = new Icon(icon, 64, 64).ToBitmap();
            }
            // Called last, after InitializeComponent has set Name, so the prefix is "FormAbout_".
            CLang.changeCaptions(this, Name + "_");
        }

        private void InitializeComponent()
        {
            pic_icon = new PictureBox();
            lbl_name = new Label();
            btnOK = new Button();
            SuspendLayout();
            // pic_icon
            pic_icon.Location = new Point(12, 12);
            pic_icon.Name = "pic_icon";
            pic_icon.Size = new Size(64, 64);
            pic_icon.SizeMode = PictureBoxSizeMode.Zoom;
            // lbl_name
            lbl_name.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold);
            lbl_name.Location = new Point(88, 12);
            lbl_name.Name = "lbl_name";
            lbl_name.Size = new Size(260, 64);
            lbl_name.TextAlign = ContentAlignment.MiddleLeft;
            // btnOK
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(273, 88);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 0;
            btnOK.Text = "OK";
            // FormAbout
            AcceptButton = btnOK;
            CancelButton = btnOK;
            ClientSize = new Size(360, 123);
            Controls.Add(pic_icon);
            Controls.Add(lbl_name);
            Controls.Add(btnOK);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormAbout";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Info";
            ResumeLayout(false);
        }
    }
}
