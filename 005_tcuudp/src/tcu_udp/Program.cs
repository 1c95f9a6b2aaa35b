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
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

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
