using System;
using System.Globalization;
using System.Reflection;
using System.ServiceProcess;
using System.Threading;
using System.Windows.Forms;

namespace MCUService
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // Sets German culture for parsing and formatting on the main thread.
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            // When run from a desktop session, the window is shown. Otherwise it runs as a
            // service. Mono reports UserInteractive false always: there the service runs only
            // under mono-service, which sets ServiceBase.RunService before it calls Main.
            if (Environment.UserInteractive || Type.GetType("Mono.Runtime") != null && typeof(ServiceBase).GetField("RunService", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null) == null)
            {
                // Under Mono a synchronous web-service call (C_ads in WCF mode) made on a thread with the
                // WinForms synchronization context waits for that thread and times out after a minute.
                WindowsFormsSynchronizationContext.AutoInstall = false;
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // The argument "premain" starts the PreMain driver window instead.
                Application.Run(Array.IndexOf(args, "premain") >= 0 ? (Form)new FormPreMain() : new FormMain());
            }
            else
            {
                // This instance is created and thrown away. Only the second one is run.
                new MainService();
                ServiceBase.Run(new MainService());
            }
        }
    }
}
