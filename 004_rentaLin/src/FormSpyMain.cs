using System;
using System.Drawing;
using System.Windows.Forms;

namespace rentaLin
{
    /// <summary>
    /// Process data window: one tabData page for the data to the PLC ("in", commands) and one for
    /// the data from it ("out", states). Opened from the main window (MCU ▸ Profinet diag), the
    /// pages read the PLC buffers themselves over ADS; opened from the map's simulation
    /// (bExtern = true), the map hands each frame in through tin/tout.refresh.
    /// </summary>
    public class FormSpyMain : Form
    {
        public tabData tin;
        public tabData tout;
        private TabControl tabControl1;

        public FormSpyMain(FormTabellen ft) : this(ft, false)
        {
        }

        public FormSpyMain(FormTabellen ft, bool bExtern)
        {
            tin = bExtern ? new tabData(ft, true) : new tabData(ft, true, "in");
            tout = bExtern ? new tabData(ft, false) : new tabData(ft, false, "out");
            tabControl1 = new TabControl { Dock = DockStyle.Fill, Name = "tabControl1" };
            foreach (var t in new[] { new { page = tin, text = "PN in" }, new { page = tout, text = "PN out" } })
            {
                TabPage p = new TabPage(t.text);
                t.page.Dock = DockStyle.Fill;
                p.Controls.Add(t.page);
                tabControl1.TabPages.Add(p);
            }
            Controls.Add(tabControl1);
            ClientSize = new Size(1000, 650);
            Name = "FormSpyMain";
            Text = "Prozessdaten";
            tin.loadTypes(true);
            tout.loadTypes(false);
        }
    }
}
