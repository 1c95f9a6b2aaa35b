using System;
using System.Windows.Forms;
using dravivio;

namespace rentaLin
{
    // erzeugen ein grafische Diagram, um die Bewegungsbereichen und die fahrzeuge auf die gleisverteilung darzustellen
    // die methoden, um  segment und fahrzeuge auszurechen auch hier
    public partial class FormMap : Form
    {
        /// <summary>
        /// Snapshot of one vehicle at time t: its segment and the position on that segment.
        /// </summary>
        class CVeh
        {
            public DateTime t;
            public UInt16 veh;
            public UInt16 seg;
            public UInt32 pos;
            public CVeh()
            {
            }
        }
    }
}
