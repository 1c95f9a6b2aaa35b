using System;
using System.Windows.Forms;

namespace rentaLin
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Under Mono a synchronous web-service call (C_ads in WCF mode) made on a thread with the
            // WinForms synchronization context waits for that thread and times out after a minute.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The Upgrade flag is true only in a freshly installed settings file. Upgrade() copies
            // values from the previous settings version, Reload() rereads them, and the flag is
            // cleared and saved so this runs once.
            if (Properties.Settings.Default.Upgrade)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.Reload();
                Properties.Settings.Default.Upgrade = false;
                Properties.Settings.Default.Save();
            }
            // The command-line arguments are passed to the main form unchanged.
            Application.Run(new FormTabellen(args));
        }
    }
}
