/*
 * Edits a working copy of the e-mail settings and writes it back to the caller's parameter object
 * only when the user applies it. The constructor copies p.email_pars into myPars and fills the
 * controls through pars_to_txt. Each user edit re-reads every control through txt_to_pars and
 * enables the apply button. Applying copies myPars into origPars.email_pars and sets saved, which
 * FormMail_FormClosing turns into DialogResult.Yes or No.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using dravivio;

namespace MCUService
{
	public partial class FormMail : Form
	{
        /// <summary>
        /// Working copy; the caller's object stays untouched until btn_save_Click.
        /// </summary>
        Email_Parameter myPars;
        S_params_GalbeNix origPars;
        FormPreMain mainForm;

        /// <summary>
        /// Set on apply; FormMail_FormClosing reads it to choose the dialog result.
        /// </summary>
        bool saved;

		public FormMail(S_params_GalbeNix p, FormPreMain mainForm)
		{
            this.mainForm = mainForm;
            // The copy must exist before pars_to_txt runs, and that call needs the controls, so it
            // comes after InitializeComponent.
            myPars = new Email_Parameter().copyFrom(p.email_pars);
            origPars = p;

			InitializeComponent();

			pars_to_txt();
		}

        private void txt_to_pars()
        {
            // Any user edit marks the dialog as having unapplied changes.
            btn_save.Enabled = true;
            string[] sa;
            myPars.sender = txt_sender.Text;
            if (txt_receiver.Text.Contains(";"))
            {
                // Keeps the caret in place. For example, with text "a;b" and the caret at 2, the
                // prefix "a;" becomes "a" plus a line break, length 3, so the caret stays after
                // the break.
                int caret = txt_receiver.Text.Substring(0, txt_receiver.SelectionStart).Replace(";", Environment.NewLine).Length;
                txt_receiver.Text = txt_receiver.Text.Replace(";", Environment.NewLine);
                txt_receiver.SelectionStart = caret;
            }
            myPars.receiver = new List<string>();
            // Blank lines such as a trailing one are stored as empty entries; pars_to_txt skips
            // them when reading back.
            myPars.receiver.AddRange(txt_receiver.Lines);
            myPars.subject = txt_subject.Text;
            myPars.server = txt_server_name.Text;
            myPars.port = txt_server_port.Text;
            myPars.user = txt_server_user.Text;
            // Only the encrypted form is kept; pars_to_txt decrypts it with the same flag.
            myPars.passwort = EncryptDecrypt.Crypt.Encrypt(txt_server_password.Text, true);
            myPars.bAttachFile = check_attach_file.Checked;
            myPars.bSendCyclic = check_cyclic_send.Checked;
            myPars.bSendErrors = check_send_errors.Checked;
            myPars.bSendWarnings = check_send_warnings.Checked;
            // Sunday comes first: index 0 is check_so and 6 is check_sa, the order pars_to_txt
            // reads back.
            myPars.days = new List<bool>() { check_so.Checked, check_mo.Checked, check_di.Checked, check_mi.Checked, check_do.Checked, check_fr.Checked, check_sa.Checked };
            sa = txt_time.Text.Split(new char[]{':'});
            // "14:00" gives {14, 0}, and larger values are capped, so "25:70" gives {23, 59}. Any
            // text that does not split into two parts gives {0, 0}.
            myPars.hour_min = sa.Length == 2 ? new List<byte>() { Math.Min((byte)23, DRAVIVIO.parse2byte(sa[0])), Math.Min((byte)59, DRAVIVIO.parse2byte(sa[1])) } : new List<byte>() { 0, 0 };

        }

        private void pars_to_txt()
        {
            txt_sender.Text = myPars.sender;
            txt_receiver.Text = "";
            foreach (String rcv in myPars.receiver)
                if (rcv != null && rcv != string.Empty)
   			        txt_receiver.AppendText(rcv + Environment.NewLine);

            txt_subject.Text = myPars.subject;
            txt_server_name.Text = myPars.server;
            txt_server_port.Text = myPars.port;
            txt_server_user.Text = myPars.user;
            txt_server_password.Text = EncryptDecrypt.Crypt.Decrypt(myPars.passwort, true);
            check_attach_file.Checked = myPars.bAttachFile;
            check_cyclic_send.Checked = myPars.bSendCyclic;
            check_send_errors.Checked = myPars.bSendErrors;
            check_send_warnings.Checked = myPars.bSendWarnings;
            // A days list without exactly seven entries leaves the checkboxes as the designer set
            // them.
            if(myPars.days.Count == 7)
            {
                check_mo.Checked = myPars.days[1];
                check_di.Checked = myPars.days[2];
                check_mi.Checked = myPars.days[3];
                check_do.Checked = myPars.days[4];
                check_fr.Checked = myPars.days[5];
                check_sa.Checked = myPars.days[6];
                check_so.Checked = myPars.days[0];

            }
            if (myPars.hour_min.Count == 2)
                txt_time.Text = myPars.hour_min[0].ToString("D2") + ":" + myPars.hour_min[1].ToString("D2");
        }

        private void txt_changed(object sender, EventArgs e)
        {
            // Controls set by code while unfocused, as in pars_to_txt during construction, do not
            // mark the dialog dirty.
            if (((Control)sender).Focused)
            {
                txt_to_pars();
            }
        }

        private void FormMail_FormClosing(object sender, FormClosingEventArgs e)
        {
            // PerformClick runs btn_save_Click, which sets saved before the result is chosen
            // below.
            if(btn_save.Enabled && DialogResult.Yes == CLang.MsgDlg("dlg_0018", null, MessageBoxButtons.YesNo, MessageBoxIcon.Question, null))
                btn_save.PerformClick();
            DialogResult = saved ? DialogResult.Yes : DialogResult.No;
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            origPars.email_pars = new Email_Parameter().copyFrom(myPars);
            btn_close.Focus();
            saved = true;
            btn_save.Enabled = false;
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void check_CheckedChanged(object sender, EventArgs e)
        {
            // Runs regardless of focus, so the panel also follows the checkbox when pars_to_txt
            // sets it on load.
            panel_periodic_mail.Enabled = check_cyclic_send.Checked;
            if (((Control)sender).Focused)
            {
                txt_to_pars();
            }
        }

        private void btn_test_Click(object sender, EventArgs e)
        {
            string sSubject = mainForm.lbl_galbenix_caption.Text + Environment.NewLine +
                mainForm.lbl_version.Text + Environment.NewLine +
                mainForm.lbl_lju_info.Text + Environment.NewLine;

            // Sends with the working copy, so unapplied settings can be tested; an empty result
            // means success.
            string result = mainForm.sendMail(myPars, sSubject, "Test", myPars.bAttachFile);
            if (result == string.Empty)
                CLang.MsgDlg("dlg_6000", null, MessageBoxButtons.OK, MessageBoxIcon.Information, null);
            else
                MessageBox.Show(result, "", MessageBoxButtons.OK, MessageBoxIcon.Error);

        }

        private void check_day_changed(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
            {
                txt_to_pars();
            }
        }
	}
}
