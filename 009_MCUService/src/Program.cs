using System;
using System.Globalization;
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
            // service.
            if (Environment.UserInteractive)
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new FormMain());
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
