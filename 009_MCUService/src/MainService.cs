/*
 * Runs as a Windows service that keeps an ADS connection alive. OnStart queues adsThread on the
 * thread pool. That loop checks the connection about once a second, and when it is lost it closes
 * it, restarts a local host service through restartService and opens it again. OnStop sets
 * stopping, which every wait inside the loop checks.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceProcess;
using System.Threading;
using System.Globalization;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using ServiceManagement;
using altadex;

namespace MCUService
{
    public class MainService : ServiceBase
    {
        #region initialization
        public MainService()
        {
            InitializeComponent();
            CanPauseAndContinue = false;
            AutoLog = false;
        }
        protected override void OnStart(string[] args)
        {
            // German culture is set on this thread only; the pool thread that runs adsThread does
            // not take it over.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

            // The event is created in the signaled state.
            stoppedEvent = new ManualResetEvent(true);
            System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(adsThread));
        }
        protected override void OnStop()
        {
            // The loop tests stopping every 100 or 500 ms, so the one-second sleep gives it time
            // to leave its wait. stoppedEvent starts signaled and nothing here resets it, so
            // WaitOne does not block.
            stopping = true;
            Thread.Sleep(1000);
            stoppedEvent.WaitOne();
            }
        #endregion
        #region execution
        private void adsThread(object state)
        {
            // One C_ads object lives for the whole run and is reopened in place after each loss.
            ads = new C_ads(new C_ads.CAdsParams( true));
            ads.open(null, null);

            while (!stopping)
            {
                // Ten 100 ms steps make a check interval of about one second. Testing stopping on
                // each step means a stop is seen within 100 ms, and DoEvents pumps any pending
                // window messages on this thread.
                for (int i = 0; i < 10; i++)
                {
                    if (stopping) break;
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                if (!stopping)
                {
                    bool connected = ads.connected();
                    if (!connected)
                    {
                        // The order is: close first, restart the host, wait up to five seconds for
                        // it to come up, then reopen.
                        ads.close();
                        restartService();
                        for (int i = 0; i < 10; i++)
                        {
                            if (stopping) break;
                            Application.DoEvents();
                            Thread.Sleep(500);
                        }
                        ads.open(null, null);
                    }
                }
            }
        }
        private void restartService()
        {
            try
            {
                // The restart is attempted only if a 2 s ping to the loopback address succeeds;
                // otherwise nothing happens until the next failed check.
                Ping myPing = new Ping();
                String host = "127.0.0.1";
                int timeout = 2000;
                PingReply reply = myPing.Send(host, timeout);
                if (reply.Status == IPStatus.Success)
                {
                    // If impersonation fails, the service list stays empty and nothing is
                    // restarted.
                    ServiceCheck.Impersonation myImp = new ServiceCheck.Impersonation();
                    bool impersonationOK = myImp.StartImpersonate("Administrator", "PASSWORD_PLACEHOLDER", host);
                    ServiceController[] services = new ServiceController[0];
                    if (impersonationOK)
                    {
                        services = ServiceController.GetServices(host);
                        foreach (ServiceController service in services)
                        {
                            // The service is matched by display name. A running instance is
                            // stopped and given two seconds before Start; a stopped one is just
                            // started.
                            if (service.DisplayName == "TcAdsWcfHost")
                            {
                                if (service.Status == ServiceControllerStatus.Running)
                                {
                                    service.Stop();
                                    Thread.Sleep(2000);
                                }
                                service.Start();
                            }
                        }
                        myImp.StopImpersonate();
                    }
                }
            }
            catch(Exception ex)
            {
                // Errors are only printed, so adsThread reopens the connection whether or not the
                // restart worked.
                Console.WriteLine(ex.Message);
            }
        }
        protected override void OnShutdown()
        {
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // stopping is not set here, so the polling loop keeps running during this one-second
            // pause.
            Thread.Sleep(1000);
            base.OnShutdown();
        }
        #region Component Designer erzeugter Code

        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// OnStop sets this, and adsThread reads it on a pool thread.
        /// </summary>
        private bool stopping;
        private ManualResetEvent stoppedEvent;
        private C_ads ads;
        private System.Diagnostics.EventLog eventLog;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.eventLog = new System.Diagnostics.EventLog();
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).BeginInit();
            this.eventLog.Log = "Application";
            this.eventLog.Source = "MCU-Service";
            this.ServiceName = ProjectInstaller.serviceName;
            ((System.ComponentModel.ISupportInitialize)(this.eventLog)).EndInit();
        }
        #endregion

        #endregion
    }
    
}
