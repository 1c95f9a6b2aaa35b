/*
 * Starts the WinForms application. It turns off automatic installation of the WinForms
 * synchronization context, sets up visual styles, carries user settings forward once when the
 * Upgrade flag is set, and then runs TCUCfgMain.
 */
using System;
using System.Windows.Forms;

namespace tcu_udp
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Mono: synchronous WCF calls (C_ads of the TelsaLix window) hang on a thread with the WinForms context
            WindowsFormsSynchronizationContext.AutoInstall = false;
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // The flag is set to false and saved right after the call, so the settings are carried
            // forward only on the first start that finds it true.
            if (Properties.Settings.Default.Upgrade)
            {
                Properties.Settings.Default.Upgrade();
                Properties.Settings.Default.Reload();
                Properties.Settings.Default.Upgrade = false;
                Properties.Settings.Default.Save();
            }

            Application.Run(new TCUCfgMain());
        }
    }
}
