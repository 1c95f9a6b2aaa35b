/*
 * Sets up WinForms before any window exists, sends unhandled UI-thread exceptions to FormFb's
 * handler, then runs FormFb with the command-line arguments until it closes.
 */
using System;
using System.Windows.Forms;

namespace fb_configurator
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
            Application.ThreadException += FormFb.FormFb_UIThreadException;
            Application.Run(new FormFb(args));
        }
    }
}
