using System;
using System.Windows.Forms;

namespace dcs_configurator
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // args[0] is a project file to open.
            Application.Run(new FormTabellenDcs(args));
        }
    }
}
