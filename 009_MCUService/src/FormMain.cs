/*
 * A Windows Forms tool for a service on a target machine (MCU) at an entered IP address: it
 * connects, installs, starts and stops that service, and runs ADS connection checks. On load,
 * saved parameters fill the IP box, and text_to_pars decides whether Connect is allowed. Connect
 * creates the ServiceCheck that the install, start and stop handlers and the one-second timer all
 * use. Messages go to the colored log through consoleWrite, which the SMB and service helpers also
 * receive as their log callback. The parameters are saved again when the form closes.
 */
using dravivio;
using altadex;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ServiceManagement;

namespace MCUService
{
    public partial class FormMain : Form
    {
        /// <summary>
        /// True when the IP text does not parse or is the loopback address; text_to_pars then
        /// disables Connect.
        /// </summary>
        bool bLocal = true;
        /// <summary>
        /// Stays null until Connect is first clicked; setButtons treats null as not installed and
        /// not running, so the timer is safe to run before that.
        /// </summary>
        private ServiceManagement.ServiceCheck serviceManager;
        private bool bServiceIsInstalled ;
        private bool bServiceIsRunning ;

        string updatePath = "";
        public List<C_msg> LogList = new List<C_msg>();

        /// <summary>
        /// Holds serviceIP, loaded on Load and written back on FormClosing.
        /// </summary>
        S_params_MCU pars = new S_params_MCU();

        /// <summary>
        /// Polled by the btn_test_Click loop; starts true, and button1_Click sets it true again to
        /// end the loop.
        /// </summary>
        bool stopping = true;
        C_ads ads;
        SmbFileContainer smb;

        public FormMain()
        {
            InitializeComponent();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Created once with consoleWrite as its logger; the install handler later checks its
            // access to the address in the IP box.
            smb = new SmbFileContainer("127.0.0.1", "Administrator", "YOUR_PASSWORD", consoleWrite);
            // Loaded before pars_to_text so the box shows the stored IP, and pars_to_text also
            // runs text_to_pars to set bLocal and Connect.
            pars = S_params_MCU.loadParams(S_params_MCU.defaultConfig);
            pars_to_text();
            Text = "MCU - Dienst - ADS Check v" + Application.ProductVersion;
        }

        /// <summary>
        /// Moves the caret to the end and colors only the new text, which is built from the message
        /// key and values by CLang. With newline it adds a timestamp prefix and a line break;
        /// without it, it adds a trailing space, so the next call continues the same line. The
        /// color is then reset and the formatted text returned.
        /// </summary>
        public string consoleWrite(string s, object[] values, Color color, bool newline = true)
        {
            txt_log.SelectionStart = txt_log.TextLength;
            txt_log.SelectionLength = 0;

            txt_log.SelectionColor = color;

            string t = CLang.getMsgStrings(s, values);

            if (newline) { txt_log.AppendText(DateTime.Now.ToString() + " > " + t + Environment.NewLine); }
            else { txt_log.AppendText(t + " "); }

            txt_log.SelectionColor = txt_log.ForeColor;

            txt_log.ScrollToCaret();
            return t;
        }

        /// <summary>
        /// Appends without any limit; nothing here removes entries.
        /// </summary>
        public void LogListAdd(C_msg msg)
        {
            LogList.Add(msg);
        }

        /// <summary>
        /// Running counts only if the service is also installed, so Start is enabled exactly when
        /// it is installed and stopped. Setting the check box also fires its CheckedChanged
        /// handler, which colors it green or IndianRed.
        /// </summary>
        private void setButtons()
        {
            bServiceIsInstalled = (serviceManager != null) && serviceManager.bIsInstalled;
            bServiceIsRunning = (serviceManager != null) && bServiceIsInstalled && (serviceManager.status == ServiceControllerStatus.Running);
            bServiceIsInstalled = (serviceManager != null) && serviceManager.bIsInstalled;
            btn_service_start.Enabled = bServiceIsInstalled && (!bServiceIsRunning);
            btn_service_stop.Enabled = bServiceIsRunning;
            check_service_udp_connected.Checked = bServiceIsRunning;
        }

        /// <summary>
        /// PerformStep is called eight times through the sequence. A running service is stopped
        /// first, with a 2 s pause. Files are copied only if the share is reachable, but install,
        /// scan and start run in either case. The handler needs serviceManager, and the button is
        /// enabled only after a successful Connect.
        /// </summary>
        private void btn_service_install_Click(object sender, EventArgs e)
        {
            SPS_Simu.FormProgress fp = new SPS_Simu.FormProgress(8, false, "");
            fp.Text = "";
            fp.Show();
            fp.lbl_text1.Text = "MCU Service - Update";
            fp.pb.PerformStep();
            // Lets the progress form paint before the blocking calls that follow.
            Application.DoEvents();
            if (btn_service_stop.Enabled)
            {
                btn_service_stop.PerformClick();
                Thread.Sleep(2000);
            }
            fp.pb.PerformStep();
            if (!smb.IsValidConnection(txt_ip_service.Text))
            {
                consoleWrite("msg_0000", new object[] { "Zugriff auf Freigabe nicht möglich" }, Color.Red, true);
            }
            else
            {
                smb.CopyFilesToMCU(Application.StartupPath, "\\MCU Service", true);
            }

            fp.pb.PerformStep();
            serviceManager.install("C:\\MCU Service\\MCU Service.exe");
            fp.pb.PerformStep();
            serviceManager.scan();
            fp.pb.PerformStep();
            serviceManager.start();
            fp.pb.PerformStep();
            Thread.Sleep(1000);
            fp.pb.PerformStep();
            serviceManager.scan();
            fp.pb.PerformStep();
            fp.Close();
        }

        /// <summary>
        /// Each start, stop and uninstall handler pauses before scan so that the next timer tick
        /// reads the new status.
        /// </summary>
        private void btn_service_uninstall_Click(object sender, EventArgs e)
        {
            serviceManager.uninstall();
            Thread.Sleep(1000);
            serviceManager.scan();
        }

        private void btn_service_start_Click(object sender, EventArgs e)
        {
            serviceManager.start();
            Thread.Sleep(1000);
            serviceManager.scan();
        }

        private void btn_service_stop_Click(object sender, EventArgs e)
        {
            serviceManager.stop();
            Thread.Sleep(2000);
            serviceManager.scan();
        }

        /// <summary>
        /// The timer ticks every 1000 ms, so the buttons and check box follow the service state
        /// once per second.
        /// </summary>
        private void ton_refresh_Tick(object sender, EventArgs e)
        {
            ton_refresh.Stop();
            setButtons();
            ton_refresh.Start();
        }

        private void pars_to_text()
        {
            txt_ip_service.Text = pars.serviceIP;

            text_to_pars();
        }

        private void text_to_pars()
        {
            pars.serviceIP = txt_ip_service.Text;
            IPAddress MCUip;
            bLocal = (!IPAddress.TryParse(txt_ip_service.Text, out MCUip)) || MCUip.Equals(IPAddress.Loopback);
            btn_mcu_connect.Enabled = !bLocal;
        }

        /// <summary>
        /// Runs only while the user is typing in the box, so setting the text in code does not
        /// trigger a second update.
        /// </summary>
        private void txt_TextChanged(object sender, EventArgs e)
        {
            if (((Control)sender).Focused)
            {
                text_to_pars();
            }
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {
            // Writes a default MCUVersionInfo to a fixed path.
            MCUVersionInfo vi = new MCUVersionInfo();
            MCUVersionInfo.saveParams("C:\\workspace\\version.xml", vi);
        }

        /// <summary>
        /// Unlocks the IP box and re-enables Connect; serviceManager is kept, so the timer still
        /// shows its last state.
        /// </summary>
        private void btn_service_disconnect_Click(object sender, EventArgs e)
        {

            txt_ip_service.ReadOnly = btn_service_disconnect.Enabled = false;
            btn_mcu_connect.Enabled =  true;
            check_service_udp_connected.BackColor = SystemColors.Control;
        }

        /// <summary>
        /// The ServiceCheck is built and scanned before the address is validated. Only a valid
        /// address enables Install and Disconnect and locks the IP box.
        /// </summary>
        private void btn_mcu_connect_Click(object sender, EventArgs e)
        {
            text_to_pars();
            serviceManager = new ServiceManagement.ServiceCheck(pars.serviceIP, new ServiceManagement.ConsoleWrite(consoleWrite));
            serviceManager.scan();

            // Prüfen ob IP-Adresse angegeben ist 
            IPAddress ip;
            if (!IPAddress.TryParse(txt_ip_service.Text, out ip))
            {
                MessageBox.Show("Die angegebene Ip-Adresse ist ungültig", "", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            btn_service_install.Enabled = true;
            txt_ip_service.ReadOnly = btn_service_disconnect.Enabled = true;
            btn_mcu_connect.Enabled = false;
        }

        /// <summary>
        /// Reads exactly length bytes and returns the UTF-8 text before the first NUL; for example
        /// "AB\0\0" gives "AB", and "ABCD", which has no NUL, gives an empty string.
        /// </summary>
        private string readText(BinaryReader r, int length)
        {
            string s = Encoding.UTF8.GetString((r.ReadBytes(length)));
            int l = s.IndexOf("\0");
            if (l<0) { return string.Empty; }
            return s.Substring(0, l);
        }

        /// <summary>
        /// Saving here keeps the last entered IP for the next start.
        /// </summary>
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            S_params_MCU.saveParams(S_params_MCU.defaultConfig, pars);
        }

        /// <summary>
        /// Any earlier connection is closed before a new one is built for the current IP.
        /// </summary>
        private void btn_ads_start_Click(object sender, EventArgs e)
        {
            if (ads != null) { ads.close(); }
            ads = new C_ads(new C_ads.CAdsParams(txt_ip_service.Text));
            ads.openWcf();
            ads.run();
        }

        /// <summary>
        /// Only the stop call is inside the try; its errors are logged in red.
        /// </summary>
        private void btn_ads_stop_Click(object sender, EventArgs e)
        {
            if (ads != null) { ads.close(); }
            ads = new C_ads(new C_ads.CAdsParams(txt_ip_service.Text));
            ads.openWcf();
            try 
            { 
                ads.stop(801);
            }
            catch (Exception ex) { consoleWrite("msg_0000", new object[] { ex.Message }, Color.Red); }
        }

        /// <summary>
        /// Runs on the UI thread and keeps the form responsive through DoEvents: it checks the
        /// connection about once per second (10 × 100 ms). After a loss it closes, restarts the
        /// host service, waits up to 5 s (10 × 500 ms) and reopens. The loop ends only when a
        /// DoEvents call lets button1_Click set stopping.
        /// </summary>
        private void btn_test_Click(object sender, EventArgs e)
        {
            stopping = false;
            ads = new C_ads(new C_ads.CAdsParams(true));
            ads.open(null, null);
            while (!stopping)
            {
                for (int i = 0; i < 10; i++) { if (stopping) { break; } Application.DoEvents(); Thread.Sleep(100); }
                if (!stopping)
                {
                    bool b = ads.connected();
                    txt_log.AppendText(b.ToString());
                    if (!b)
                    {
                        ads.close();
                        restartService();
                        for (int i = 0; i < 10; i++) { if (stopping) { break; } Application.DoEvents(); Thread.Sleep(500); }
                        ads.open(null, null);
                    }
                }
            }
        }

        /// <summary>
        /// Pings the local machine with a 2000 ms timeout, then impersonates and matches services
        /// by DisplayName. Any exception goes only to Console, not to the form log.
        /// </summary>
        private void restartService()
        {
            try
            {
                Ping pingSender = new Ping();
                string strServerName = "127.0.0.1";
                PingReply reply = pingSender.Send(strServerName, 2000);
                if (reply.Status == IPStatus.Success)
                {
                    ServiceManagement.ServiceCheck.Impersonation impersonation = new ServiceManagement.ServiceCheck.Impersonation();
                    bool bImpersonation = impersonation.StartImpersonate("Administrator", "YOUR_PASSWORD", strServerName);
                    ServiceController[] services = new ServiceController[] { };
                    if (bImpersonation)
                    {
                        services = ServiceController.GetServices(strServerName);
                        foreach (ServiceController sc in services)
                        {
                            if (sc.DisplayName == "TcAdsWcfHost")
                            {
                                // Only a running host is stopped, and Start waits until it has stopped;
                                // a stopped host is just started.
                                if (sc.Status == ServiceControllerStatus.Running)
                                {
                                    sc.Stop();
                                    sc.WaitForStatus(ServiceControllerStatus.Stopped);
                                }
                                sc.Start();
                            }
                        }
                        impersonation.StopImpersonate();
                    }
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            stopping = true;
        }

        /// <summary>
        /// Replaces the whole log with the result, so ads must already exist.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            txt_log.Text = ads.checkStream().ToString();
        }

        /// <summary>
        /// Replaces ads and shows the result of open in place of the log text.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            ads = new C_ads(new C_ads.CAdsParams(txt_ip_service.Text));
            txt_log.Text = ads.open(null, null).ToString();
        }

        private void check_service_udp_connected_CheckedChanged(object sender, EventArgs e)
        {
            check_service_udp_connected.BackColor = check_service_udp_connected.Checked ? Color.Green : Color.IndianRed;
        }
    }
}
