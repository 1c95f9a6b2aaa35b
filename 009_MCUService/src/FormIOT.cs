/*
 * Provides a test window for IoT data configuration. The first two buttons load a .cfg file into
 * config and restore the previous config if loading fails. btn_load also reads the PreMain table
 * from the database given by parsPreama.db_Server. It decodes the first row's data with each group
 * of the loaded config and appends the results to textBox1 as indented JSON. The third button
 * opens a fresh MQTT client and prints its options the same way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using dravivio;

namespace MCUService
{
    public class FormIOT : Form
    {
        /// <summary>
        /// Starts empty and is replaced by each successful load; both load handlers share it.
        /// </summary>
        Configuration config = new Configuration();
        /// <summary>
        /// Supplies the database connection used by btn_load.
        /// </summary>
        S_params_GalbeNix parsPreama;

        private System.ComponentModel.IContainer components = null;
        private TextBox textBox1;
        private Button button1;
        private Button btn_load;
        private Button button2;

        public FormIOT(S_params_GalbeNix parsPreama)
        {
            this.parsPreama = parsPreama;
            InitializeComponent();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = "Config | *.cfg";
            // Keeps the current config so a failed load can put it back.
            Configuration config0 = config;
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // loadConfig returns an object that is cast to Configuration; a wrong type
                    // throws and falls into the catch.
                    this.config = (Configuration)Configuration.loadConfig(oDlg.FileName, typeof(Configuration));
                }
                catch (Exception ex)
                {
                    this.config = config0;
                    MessageBox.Show(ex.Message, "File open", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }

        private void btn_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog oDlg = new OpenFileDialog();
            oDlg.Filter = "Config | *.cfg";
            Configuration config0 = config;
            DSet.PreMainDataTable dt = new DSet.PreMainDataTable();
            SQL sql = null;
            if (oDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.config = (Configuration)Configuration.loadConfig(oDlg.FileName, typeof(Configuration));

                    List<C_msg> listMsg = new List<C_msg>();
                    sql = new SQL(parsPreama.db_Server, listMsg);
                    int recordCount = -1;
                    // The table is only queried if opening succeeds. The collected message text is
                    // built but not shown.
                    if (sql.open("premain", out recordCount))
                    {
                        string msg = "";
                        foreach (C_msg cmsg in listMsg)
                        {
                            string m = string.Format("{0}\t{1} (ID: {2} / {3}) ", cmsg.time.ToString("dd.MM.yy HH:mm:ss.fff"), CLang.getMsgStrings(cmsg.msg, cmsg.parameter), cmsg.number.ToString(), Environment.UserInteractive ? "config" : "service");
                            msg += Environment.NewLine + m;
                        }
                        sql.select("select * from PreMain", dt, false);
                    }
                }
                catch (Exception ex)
                {
                    // On any failure, including a database error after the file loaded, the
                    // earlier config is restored.
                    this.config = config0;
                    MessageBox.Show(ex.Message, "File open", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
                finally
                {
                    // Closes the connection whenever one was created, whether or not the open or
                    // the query succeeded.
                    if (sql != null) sql.close();
                }
            }
            {
                {
                    // Runs even when the file dialog is cancelled. In that case dt stays empty and
                    // nothing is appended.
                    if (dt.Rows.Count > 0)
                    {
                        // Only the first PreMain row is decoded.
                        DSet.PreMainRow dr = (DSet.PreMainRow)dt.Rows[0];
                        int start = 0;
                        foreach (Configuration.GroupConfig gconf in config.groups)
                        {
                            // start is passed by reference, so any offset a group's constructor
                            // writes back carries into the next group in config.groups order.
                            Configuration.GroupData gd = new Configuration.GroupData((uint)dr.VehNo, dr.data, gconf, ref start);
                            string s = Newtonsoft.Json.JsonConvert.SerializeObject(gd, Newtonsoft.Json.Formatting.Indented);
                            textBox1.AppendText(s + Environment.NewLine + Environment.NewLine);
                        }
                    }
                }
            }
        }

        private void button2_Click(object sender, EventArgs e)
        {
            // Each click creates and opens a new client. Only its options are serialized, then
            // appended below the existing text.
            C_MQTT c_mqtt = new C_MQTT();
            c_mqtt.open();
            string s = Newtonsoft.Json.JsonConvert.SerializeObject(c_mqtt.options, Newtonsoft.Json.Formatting.Indented);
            textBox1.AppendText(s + Environment.NewLine + Environment.NewLine);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormIOT));
            this.textBox1 = new TextBox();
            this.button1 = new Button();
            this.btn_load = new Button();
            this.button2 = new Button();
            this.SuspendLayout();
            // textBox1
            this.textBox1.Location = new Point(20, 125);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(751, 287);
            this.textBox1.TabIndex = 0;
            // button1
            this.button1.Location = new Point(32, 21);
            this.button1.Name = "button1";
            this.button1.Size = new Size(75, 23);
            this.button1.TabIndex = 1;
            this.button1.Text = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new EventHandler(this.button1_Click);
            // btn_load
            this.btn_load.Location = new Point(159, 21);
            this.btn_load.Name = "btn_load";
            this.btn_load.Size = new Size(75, 23);
            this.btn_load.TabIndex = 1;
            this.btn_load.Text = "btn_load";
            this.btn_load.UseVisualStyleBackColor = true;
            this.btn_load.Click += new EventHandler(this.btn_load_Click);
            // button2
            this.button2.Location = new Point(336, 47);
            this.button2.Name = "button2";
            this.button2.Size = new Size(75, 23);
            this.button2.TabIndex = 1;
            this.button2.Text = "button1";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new EventHandler(this.button2_Click);
            // FormIOT
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(787, 442);
            this.Controls.Add(this.btn_load);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.textBox1);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Name = "FormIOT";
            this.Text = "IOT Datenkonfiguration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
