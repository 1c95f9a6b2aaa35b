/*
 * Runs the driver loop: start opens the database and makes one C_mcu per device, all sharing sql,
 * msgs and ds, then starts the timer. Each 100 ms tick retries a lost connection, writes a queued
 * insert and moves messages into the log. stop undoes this and sets sql back to null; closing the
 * form stops, then saves pars.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;
using dravivio;

namespace MCUService
{
    /// <summary>
    /// Main window of the PreMain ("GalbeNix") driver: the controllers (devices) whose acyclic data
    /// go into the database, the e-mail, database and IOT settings, and the mail sender FormMail
    /// tests with. Started with the argument "premain".
    /// </summary>
    public class FormPreMain : Form
    {
        public Label lbl_galbenix_caption = new Label { Location = new Point(12, 9), AutoSize = true, Text = "PreMain - GalbeNix" };
        public Label lbl_version = new Label { Location = new Point(12, 27), AutoSize = true, Text = "v" + Application.ProductVersion };
        public Label lbl_lju_info = new Label { Location = new Point(12, 45), AutoSize = true, Text = "" };
        /// <summary>
        /// Loaded in the constructor and saved on close; the grid binds pars.devices directly, so
        /// edits land in pars.
        /// </summary>
        public S_params_GalbeNix pars;
        public DataGridView grid_devices = new DataGridView { Location = new Point(12, 95), Size = new Size(460, 120) };
        public TextBox txt_log = new TextBox { Location = new Point(12, 225), Size = new Size(460, 130), Multiline = true, ScrollBars = ScrollBars.Vertical, ReadOnly = true };
        public Button btn_start;
        public Timer timer = new Timer { Interval = 100 };
        /// <summary>
        /// Null while stopped; the Start/Stop button tests it.
        /// </summary>
        public SQL sql;
        public List<C_mcu> mcus = new List<C_mcu>();
        /// <summary>
        /// Shared with SQL and every C_mcu; timer_Tick drains it under lock(msgs).
        /// </summary>
        public List<C_msg> msgs = new List<C_msg>();
        private DSet ds = new DSet();
        /// <summary>
        /// TickCount of the last open attempt, used to space reconnects.
        /// </summary>
        private int lastOpen;

        public FormPreMain()
        {
            pars = S_params_GalbeNix.loadParams(S_params_GalbeNix.defaultConfig);
            Text = lbl_galbenix_caption.Text;
            ClientSize = new Size(484, 367);
            grid_devices.DataSource = pars.devices;
            Controls.AddRange(new Control[] { lbl_galbenix_caption, lbl_version, lbl_lju_info, grid_devices, txt_log });
            addButton("E-Mail", 12, (s, e) => new FormMail(pars, this).ShowDialog(this));
            addButton("Datenbank", 102, btn_db_Click);
            addButton("IOT", 192, (s, e) => new FormIOT(pars).Show(this));
            btn_start = addButton("Start", 382, (s, e) => { if (sql == null) start(); else stop(); });
            timer.Tick += timer_Tick;
            // stop() also works when never started, since mcus is empty and sql is checked for
            // null.
            FormClosing += (s, e) => { stop(); S_params_GalbeNix.saveParams(S_params_GalbeNix.defaultConfig, pars); };
        }

        private Button addButton(string text, int x, EventHandler click)
        {
            Button b = new Button { Text = text, Location = new Point(x, 65), Size = new Size(85, 23) };
            b.Click += click;
            Controls.Add(b);
            return b;
        }

        private void btn_db_Click(object sender, EventArgs e)
        {
            FormDBConf f = new FormDBConf(Icon, pars.db_Server, pars.deviceType);
            // Only a Yes result copies the server back; any other result keeps the old one.
            if (f.ShowDialog(this) == DialogResult.Yes) pars.db_Server = f.db_Server;
        }

        /// <summary>
        /// Opens the database and one acyclic link per device; received data are queued as inserts.
        /// </summary>
        public void start()
        {
            // Commits a cell still being edited, so a device just typed in is part of
            // pars.devices.
            grid_devices.EndEdit();
            sql = new SQL(pars.db_Server, msgs);
            pars.bSqlConnected = sql.open("premain", out pars.db_row_count);
            lastOpen = Environment.TickCount;
            // Rows with a null ip get no C_mcu.
            foreach (DSet.devicesRow row in pars.devices.Rows)
                if (!row.IsipNull())
                    mcus.Add(new C_mcu(new C_mcu.CParams(row, pars.devicePort), sql, msgs, ds));
            btn_start.Text = "Stop";
            timer.Start();
        }

        public void stop()
        {
            timer.Stop();
            // Each link is disposed before the list is emptied, so the next start builds fresh
            // ones.
            foreach (C_mcu mcu in mcus) mcu.dispose();
            mcus.Clear();
            if (sql != null) sql.close();
            sql = null;
            btn_start.Text = "Start";
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            // A lost database is opened again every pars.interval ms.
            if (!sql.connected && Environment.TickCount - lastOpen > pars.interval)
            {
                // Resetting lastOpen before the attempt makes a failed open wait a full interval
                // again: with interval 5000 and a failure at tick 20000, the next try comes after
                // 25000.
                lastOpen = Environment.TickCount;
                pars.bSqlConnected = sql.open("premain", out pars.db_row_count);
            }
            int n = sql.todoInserts.Count;
            sql.insertListItem();
            // Counts one row per tick whenever the queue got shorter, whatever number was removed.
            if (sql.todoInserts.Count < n) pars.db_rows_added++;
            lock (msgs)
            {
                foreach (C_msg cmsg in msgs)
                    txt_log.AppendText(string.Format("{0}\t{1} (ID: {2})", cmsg.time.ToString("dd.MM.yy HH:mm:ss.fff"), CLang.getMsgStrings(cmsg.msg, cmsg.parameter), cmsg.number) + Environment.NewLine);
                // Cleared inside the lock so each message is shown exactly once.
                msgs.Clear();
            }
            // Shows the connection flag, the row count read at open and the rows added since.
            lbl_lju_info.Text = string.Format("SQL: {0}, {1} + {2}", sql.connected, pars.db_row_count, pars.db_rows_added);
        }

        /// <summary>
        /// Sends a mail with the given settings; the log file is attached when asked. Returns "" when
        /// sent, else the error text.
        /// </summary>
        public string sendMail(Email_Parameter p, string text, string body, bool attach)
        {
            try
            {
                // The using block disposes the message and its attachment whether sending succeeds
                // or fails.
                using (MailMessage mail = new MailMessage())
                {
                    mail.From = new MailAddress(p.sender);
                    // Null or blank receivers are skipped and the rest are trimmed.
                    foreach (string rcv in p.receiver)
                        if (rcv != null && rcv.Trim() != string.Empty) mail.To.Add(rcv.Trim());
                    mail.Subject = p.subject;
                    mail.Body = text + body;
                    if (attach && File.Exists(S_params_GalbeNix.defaultLogFile))
                        mail.Attachments.Add(new Attachment(S_params_GalbeNix.defaultLogFile));
                    // An empty port means 25; a port that is not a number throws and comes back as
                    // the error text.
                    SmtpClient smtp = new SmtpClient(p.server, p.port == string.Empty ? 25 : int.Parse(p.port));
                    // Credentials are set only with a user name; the stored password is decrypted
                    // just for this.
                    if (p.user != string.Empty)
                        smtp.Credentials = new NetworkCredential(p.user, EncryptDecrypt.Crypt.Decrypt(p.passwort, true));
                    smtp.Send(mail);
                }
                return string.Empty;
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
    }
}
