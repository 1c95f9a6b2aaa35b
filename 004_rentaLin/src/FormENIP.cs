/*
 * Shows and edits the EtherNet/IP address settings of one selected device over the main form's ADS
 * connection. A one-second timer copies the main form's connection status into this dialog's
 * status strip. Once connected and bLoad is set, it reads the IP, subnet and gateway of the device
 * chosen in cb_id into the read-only boxes. Typing in the new boxes triggers validation and
 * highlighting, which also decides whether saving is allowed. Saving writes three zero-terminated
 * strings and then sets bExecute. Reading and saving only go ahead when PN_MAX_MODULE_COUNT reads
 * 1.
 */
using System;
using System.Net;
using System.Linq;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using altadex;
using dravivio;


namespace rentaLin
{
    public class FormENIP : Form
    {
        /// <summary>
        /// Owner dialog that supplies the ADS connection, its status and the status widgets that
        /// are mirrored here.
        /// </summary>
        FormTabellen mainForm;
        /// <summary>
        /// Becomes true the first time the icon's back colour changes, e.g. when timer1_Tick copies
        /// a colour from the main form that differs from the design-time red. It is never reset,
        /// and PLC reads and writes wait for it.
        /// </summary>
        bool bLoad;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.HelpProvider helpProvider1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripStatusLabel lbl_ads;
        public System.Windows.Forms.ToolStripDropDownButton btn_ads_icon;
        private Label lbl_new;
        private Button btn_save;
        public TextBox txt_pn_gateway_new;
        public TextBox txt_pn_sub_new;
        public TextBox txt_pn_ip_new;
        private Label lbl_current;
        private Label lbl_gateway;
        private TextBox txt_pn_gateway;
        private Label lbl_mask;
        private TextBox txt_pn_ip;
        private TextBox txt_pn_sub;
        private Label lbl_ip;
        public Panel panel_enip;
        private Label lbl_no_eip;
        private ComboBox cb_id;

        public FormENIP(FormTabellen mainForm)
        {
            this.mainForm = mainForm;

            InitializeComponent();
        }

        private void FormENIP_Load(object sender, EventArgs e)
        {
            // If there is no connection yet, this triggers the main form's connection button so
            // the timer can later find one.
            if (mainForm.adsStatus != FormTabellen.ADS_CONNECTED)
            {
                mainForm.btn_ads_icon.PerformClick();
            }
            // Unknown language codes fall through to the default and use en-GB.
            switch (CLang.language)
            {
                case "en-GB":
                default:
                    CLang.setLang("en-GB", this, this.Name + "_");
                    break;
                case "de-DE":
                    CLang.setLang("de-DE", this, this.Name + "_");
                    break;
                case "pl-PL":
                    CLang.setLang("pl-PL", this, this.Name + "_");
                    break;
            }
            // Selects device "1" so cb_id.Text is never empty when symbol names are built.
            cb_id.SelectedIndex = 0;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopped during the tick and restarted only when no exception occurs; after an error
            // polling stays stopped until a save succeeds.
            timer1.Stop();
            lbl_ads.Text = mainForm.lbl_ads.Text;
            btn_ads_icon.Image = mainForm.btn_ads_icon.Image;
            btn_ads_icon.BackColor = mainForm.btn_ads_icon.BackColor;
            try
            {
                AdsConnection ads = mainForm.ads;
                if (mainForm.adsStatus == FormTabellen.ADS_CONNECTED && bLoad)
                {
                    if ((ushort)ads.getValue("GVL_Const.PN_MAX_MODULE_COUNT", typeof(ushort)) == 1)
                    {
                        byte cnt = (byte)ads.getValue("GVL_Const.EIP_DEVICE_COUNT", typeof(byte));
                        if (cnt > 0)
                        {
                            // Clamps the selection to the devices the PLC reports, e.g. cnt 3 with
                            // "5" selected (index 4) gives 3 < 5, so index 2 ("3") is chosen.
                            if (cnt < (cb_id.SelectedIndex + 1))
                            {
                                cb_id.SelectedIndex = cnt - 1;
                                Application.DoEvents();
                            }
                            // The symbol index is the item text ("1".."5"), not the zero-based
                            // SelectedIndex.
                            string m = string.Format("TCP_PN.str_EIP_Settings[{0}].nIPAddr", cb_id.Text);
                            uint uiIP = (uint)ads.getValue(m, typeof(uint));
                            // Each raw DWORD is passed through DataConverter.swap before IPAddress
                            // turns it into dotted text.
                            txt_pn_ip.Text = new System.Net.IPAddress(DataConverter.swap(uiIP, DataConverter.TABTYP.DWORD)).ToString();

                            m = string.Format("TCP_PN.str_EIP_Settings[{0}].nSubNet", cb_id.Text);
                            uiIP = (uint)ads.getValue(m, typeof(uint));
                            txt_pn_sub.Text = new System.Net.IPAddress(DataConverter.swap(uiIP, DataConverter.TABTYP.DWORD)).ToString();

                            m = string.Format("TCP_PN.str_EIP_Settings[{0}].nGateway", cb_id.Text);
                            uiIP = (uint)ads.getValue(m, typeof(uint));
                            txt_pn_gateway.Text = new System.Net.IPAddress(DataConverter.swap(uiIP, DataConverter.TABTYP.DWORD)).ToString();
                        }
                    }
                }
                timer1.Start();
            }
            catch (Exception ex)
            {
                CLang.MsgDlg("msg_0000", new object[] { ex.Message + Environment.NewLine + "cid=0x0B01" }, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
            }
        }
        private void btn_ads_icon_Click(object sender, EventArgs e)
        {
            mainForm.btn_ads_icon.PerformClick();
        }


        private void txt_enip_properties_Changed(object sender, EventArgs e)
        {
            // Current boxes turn yellow where they differ from the new entries. This handler is
            // also wired to the current boxes, so every timer refresh re-checks them.
            txt_pn_ip.BackColor = txt_pn_ip_new.Text != txt_pn_ip.Text ? Color.Yellow : SystemColors.Window;
            txt_pn_gateway.BackColor = txt_pn_gateway_new.Text != txt_pn_gateway.Text ? Color.Yellow : SystemColors.Window;
            txt_pn_sub.BackColor = txt_pn_sub.Text != txt_pn_sub_new.Text ? Color.Yellow : SystemColors.Window;
            txt_pn_ip_new.BackColor = !IsDottedIPv4(txt_pn_ip_new.Text) ? Color.Red : SystemColors.Window;
            txt_pn_gateway_new.BackColor = !IsDottedIPv4(txt_pn_gateway_new.Text) ? Color.Red : SystemColors.Window;
            txt_pn_sub_new.BackColor = !IsDottedIPv4(txt_pn_sub_new.Text) ? Color.Red : SystemColors.Window;
            // Saving needs a live connection and all three new entries valid; a blank entry counts
            // as invalid.
            btn_save.Enabled = mainForm.adsStatus == FormTabellen.ADS_CONNECTED && txt_pn_ip_new.BackColor != Color.Red && txt_pn_sub_new.BackColor != Color.Red && txt_pn_gateway_new.BackColor != Color.Red;
        }

        private static bool IsDottedIPv4(string s)
        {
            IPAddress validate;
            string[] parts = s.Split('.');
            return parts.Length == 4 && parts.All(p => p.Length > 0 && p.All(char.IsDigit)) && IPAddress.TryParse(s, out validate);
        }

        private void num_no_eip_ValueChanged(object sender, EventArgs e)
        {
            // Blanking the current boxes raises their TextChanged, so highlighting and the save
            // button are recomputed.
            txt_pn_ip.Text = txt_pn_sub.Text = txt_pn_gateway.Text = "";
        }

        private void btn_load_Click(object sender, EventArgs e)
        {
        }

        private void btn_ads_icon_BackColorChanged(object sender, EventArgs e)
        {
            // A change of the mirrored icon colour means the main form's status has been seen,
            // which unlocks the PLC access in timer1_Tick and btn_save_Click.
            bLoad = true;
        }


        private void btn_save_Click(object sender, EventArgs e)
        {
            // Polling is paused so no read runs between the writes below.
            timer1.Stop();
            try
            {
                AdsConnection ads = mainForm.ads;
                if (mainForm.adsStatus == FormTabellen.ADS_CONNECTED && bLoad)
                {
                    if ((ushort)ads.getValue("GVL_Const.PN_MAX_MODULE_COUNT", typeof(ushort)) == 1)
                    {

                        // Exactly one ASCII byte per character is sent, followed by a terminating
                        // zero.
                        ads.writeStream(string.Format("TCP_PN.fBs_eip_params_set[{0}].sIP_Addr", cb_id.Text), Encoding.ASCII.GetBytes((txt_pn_ip_new.Text + "\0").ToArray()));
                        ads.writeStream(string.Format("TCP_PN.fBs_eip_params_set[{0}].sSubNet", cb_id.Text), Encoding.ASCII.GetBytes((txt_pn_sub_new.Text + "\0").ToArray()));
                        ads.writeStream(string.Format("TCP_PN.fBs_eip_params_set[{0}].sGateway", cb_id.Text), Encoding.ASCII.GetBytes((txt_pn_gateway_new.Text + "\0").ToArray()));
                        // Set after all three strings have been written, so the parameters are
                        // already in place when execution is requested.
                        ads.writeValue(string.Format("TCP_PN.fBs_eip_params_set[{0}].bExecute", cb_id.Text), (byte)1);
                    }
                }
                // Restarted only when all writes succeed; on an exception the error dialog appears
                // and polling stays stopped.
                timer1.Start();
            }
            catch (Exception ex)
            {
                CLang.MsgDlg("msg_0000", new object[] { ex.Message + Environment.NewLine + "cid=0x0B01" }, MessageBoxButtons.OK, MessageBoxIcon.Error, null);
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormENIP));
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.btn_ads_icon = new System.Windows.Forms.ToolStripDropDownButton();
            this.lbl_ads = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_enip = new System.Windows.Forms.Panel();
            this.cb_id = new System.Windows.Forms.ComboBox();
            this.lbl_new = new System.Windows.Forms.Label();
            this.btn_save = new System.Windows.Forms.Button();
            this.txt_pn_gateway_new = new System.Windows.Forms.TextBox();
            this.txt_pn_sub_new = new System.Windows.Forms.TextBox();
            this.txt_pn_ip_new = new System.Windows.Forms.TextBox();
            this.lbl_no_eip = new System.Windows.Forms.Label();
            this.lbl_current = new System.Windows.Forms.Label();
            this.lbl_gateway = new System.Windows.Forms.Label();
            this.txt_pn_gateway = new System.Windows.Forms.TextBox();
            this.lbl_mask = new System.Windows.Forms.Label();
            this.txt_pn_ip = new System.Windows.Forms.TextBox();
            this.txt_pn_sub = new System.Windows.Forms.TextBox();
            this.lbl_ip = new System.Windows.Forms.Label();
            this.statusStrip1.SuspendLayout();
            this.panel_enip.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btn_ads_icon,
            this.lbl_ads});
            this.statusStrip1.Location = new System.Drawing.Point(0, 162);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(397, 22);
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // btn_ads_icon
            // 
            this.btn_ads_icon.BackColor = System.Drawing.Color.Red;
            this.btn_ads_icon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btn_ads_icon.Image = global::rentaLin.Properties.Resources.disconnected_icon_24;
            this.btn_ads_icon.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btn_ads_icon.Name = "btn_ads_icon";
            this.btn_ads_icon.ShowDropDownArrow = false;
            this.btn_ads_icon.Size = new System.Drawing.Size(20, 20);
            this.btn_ads_icon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_ads_icon.BackColorChanged += new System.EventHandler(this.btn_ads_icon_BackColorChanged);
            this.btn_ads_icon.Click += new System.EventHandler(this.btn_ads_icon_Click);
            // 
            // lbl_ads
            // 
            this.lbl_ads.Name = "lbl_ads";
            this.lbl_ads.Size = new System.Drawing.Size(0, 17);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_enip
            // 
            this.panel_enip.Controls.Add(this.cb_id);
            this.panel_enip.Controls.Add(this.statusStrip1);
            this.panel_enip.Controls.Add(this.lbl_new);
            this.panel_enip.Controls.Add(this.btn_save);
            this.panel_enip.Controls.Add(this.txt_pn_gateway_new);
            this.panel_enip.Controls.Add(this.txt_pn_sub_new);
            this.panel_enip.Controls.Add(this.txt_pn_ip_new);
            this.panel_enip.Controls.Add(this.lbl_no_eip);
            this.panel_enip.Controls.Add(this.lbl_current);
            this.panel_enip.Controls.Add(this.lbl_gateway);
            this.panel_enip.Controls.Add(this.txt_pn_gateway);
            this.panel_enip.Controls.Add(this.lbl_mask);
            this.panel_enip.Controls.Add(this.txt_pn_ip);
            this.panel_enip.Controls.Add(this.txt_pn_sub);
            this.panel_enip.Controls.Add(this.lbl_ip);
            this.panel_enip.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel_enip.Location = new System.Drawing.Point(0, 0);
            this.panel_enip.Name = "panel_enip";
            this.panel_enip.Size = new System.Drawing.Size(397, 184);
            this.panel_enip.TabIndex = 1;
            // 
            // cb_id
            // 
            this.cb_id.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_id.FormattingEnabled = true;
            this.cb_id.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5"});
            this.cb_id.Location = new System.Drawing.Point(285, 12);
            this.cb_id.Name = "cb_id";
            this.cb_id.Size = new System.Drawing.Size(100, 21);
            this.cb_id.TabIndex = 50;
            // 
            // lbl_new
            // 
            this.lbl_new.AutoSize = true;
            this.lbl_new.Location = new System.Drawing.Point(293, 36);
            this.lbl_new.Name = "lbl_new";
            this.lbl_new.Size = new System.Drawing.Size(25, 13);
            this.lbl_new.TabIndex = 49;
            this.lbl_new.Text = "neu";
            // 
            // btn_save
            // 
            this.btn_save.Location = new System.Drawing.Point(285, 130);
            this.btn_save.Name = "btn_save";
            this.btn_save.Size = new System.Drawing.Size(100, 23);
            this.btn_save.TabIndex = 44;
            this.btn_save.Text = "Specihern";
            this.btn_save.UseVisualStyleBackColor = true;
            this.btn_save.Click += new System.EventHandler(this.btn_save_Click);
            // 
            // txt_pn_gateway_new
            // 
            this.txt_pn_gateway_new.Location = new System.Drawing.Point(285, 104);
            this.txt_pn_gateway_new.Name = "txt_pn_gateway_new";
            this.txt_pn_gateway_new.Size = new System.Drawing.Size(100, 20);
            this.txt_pn_gateway_new.TabIndex = 48;
            this.txt_pn_gateway_new.TextChanged += new System.EventHandler(this.txt_enip_properties_Changed);
            // 
            // txt_pn_sub_new
            // 
            this.txt_pn_sub_new.Location = new System.Drawing.Point(285, 78);
            this.txt_pn_sub_new.Name = "txt_pn_sub_new";
            this.txt_pn_sub_new.Size = new System.Drawing.Size(100, 20);
            this.txt_pn_sub_new.TabIndex = 47;
            this.txt_pn_sub_new.Text = "255.255.255.0";
            this.txt_pn_sub_new.TextChanged += new System.EventHandler(this.txt_enip_properties_Changed);
            // 
            // txt_pn_ip_new
            // 
            this.txt_pn_ip_new.Location = new System.Drawing.Point(285, 52);
            this.txt_pn_ip_new.Name = "txt_pn_ip_new";
            this.txt_pn_ip_new.Size = new System.Drawing.Size(100, 20);
            this.txt_pn_ip_new.TabIndex = 46;
            this.txt_pn_ip_new.TextChanged += new System.EventHandler(this.txt_enip_properties_Changed);
            // 
            // lbl_no_eip
            // 
            this.lbl_no_eip.Location = new System.Drawing.Point(140, 15);
            this.lbl_no_eip.Name = "lbl_no_eip";
            this.lbl_no_eip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_no_eip.Size = new System.Drawing.Size(139, 13);
            this.lbl_no_eip.TabIndex = 45;
            this.lbl_no_eip.Text = "Anschlussesnummer";
            // 
            // lbl_current
            // 
            this.lbl_current.AutoSize = true;
            this.lbl_current.Location = new System.Drawing.Point(238, 36);
            this.lbl_current.Name = "lbl_current";
            this.lbl_current.Size = new System.Drawing.Size(38, 13);
            this.lbl_current.TabIndex = 45;
            this.lbl_current.Text = "aktuell";
            // 
            // lbl_gateway
            // 
            this.lbl_gateway.Location = new System.Drawing.Point(53, 107);
            this.lbl_gateway.Name = "lbl_gateway";
            this.lbl_gateway.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_gateway.Size = new System.Drawing.Size(120, 13);
            this.lbl_gateway.TabIndex = 43;
            this.lbl_gateway.Text = "Gateway";
            // 
            // txt_pn_gateway
            // 
            this.txt_pn_gateway.Location = new System.Drawing.Point(179, 104);
            this.txt_pn_gateway.Name = "txt_pn_gateway";
            this.txt_pn_gateway.ReadOnly = true;
            this.txt_pn_gateway.Size = new System.Drawing.Size(100, 20);
            this.txt_pn_gateway.TabIndex = 42;
            this.txt_pn_gateway.TextChanged += new System.EventHandler(this.txt_enip_properties_Changed);
            // 
            // lbl_mask
            // 
            this.lbl_mask.Location = new System.Drawing.Point(53, 81);
            this.lbl_mask.Name = "lbl_mask";
            this.lbl_mask.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_mask.Size = new System.Drawing.Size(120, 13);
            this.lbl_mask.TabIndex = 41;
            this.lbl_mask.Text = "Sub Mask";
            // 
            // txt_pn_ip
            // 
            this.txt_pn_ip.Location = new System.Drawing.Point(179, 52);
            this.txt_pn_ip.Name = "txt_pn_ip";
            this.txt_pn_ip.ReadOnly = true;
            this.txt_pn_ip.Size = new System.Drawing.Size(100, 20);
            this.txt_pn_ip.TabIndex = 38;
            this.txt_pn_ip.TextChanged += new System.EventHandler(this.txt_enip_properties_Changed);
            // 
            // txt_pn_sub
            // 
            this.txt_pn_sub.Location = new System.Drawing.Point(179, 78);
            this.txt_pn_sub.Name = "txt_pn_sub";
            this.txt_pn_sub.ReadOnly = true;
            this.txt_pn_sub.Size = new System.Drawing.Size(100, 20);
            this.txt_pn_sub.TabIndex = 40;
            this.txt_pn_sub.TextChanged += new System.EventHandler(this.txt_enip_properties_Changed);
            // 
            // lbl_ip
            // 
            this.lbl_ip.Location = new System.Drawing.Point(53, 55);
            this.lbl_ip.Name = "lbl_ip";
            this.lbl_ip.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.lbl_ip.Size = new System.Drawing.Size(120, 13);
            this.lbl_ip.TabIndex = 39;
            this.lbl_ip.Text = "IP";
            // 
            // FormENIP
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(397, 184);
            this.Controls.Add(this.panel_enip);
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormENIP";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Über";
            this.Load += new System.EventHandler(this.FormENIP_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.panel_enip.ResumeLayout(false);
            this.panel_enip.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
