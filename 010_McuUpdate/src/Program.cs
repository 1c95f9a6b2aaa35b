/*
 * Enables visual styles and text rendering defaults, then runs FormImage as the main window until
 * it closes.
 */
using System;
using System.Windows.Forms;

namespace McuUpdate
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormImage());
        }
    }
}
