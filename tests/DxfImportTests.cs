using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using rentaLin;
using Xunit;

namespace suite.tests
{
    /// <summary>004 rentaLin: Project ▸ Import ▸ DXF (FormTabellen.menu_dxf_import_Click → FormDxfImport).</summary>
    [Collection("forms")]
    public class DxfImportTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "dxf_import_" + Guid.NewGuid().ToString("N"));

        public DxfImportTests() { Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Dispose();
            try { Directory.Delete(dir, true); } catch { }
        }

        const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        static string E(string type, string layer, params object[] codesValues)
        {
            string s = "0\n" + type + "\n8\n" + layer + "\n";
            for (int i = 0; i < codesValues.Length; i += 2)
                s += codesValues[i] + "\n" + Convert.ToString(codesValues[i + 1], CultureInfo.InvariantCulture) + "\n";
            return s;
        }
        static string Line(string layer, double x1, double y1, double x2, double y2) { return E("LINE", layer, 10, x1, 20, y1, 30, 0, 11, x2, 21, y2, 31, 0); }
        static string Text(string layer, double x, double y, string value) { return E("TEXT", layer, 10, x, 20, y, 30, 0, 40, 50, 1, value); }

        /// <summary>Runs Project ▸ Import ▸ DXF on a new project of TCUs 1..2; a timer drives the modal dialogs as the user would.</summary>
        FormTabellen Import(string dxfEntities, Action<Form> other = null)
        {
            string file = Path.Combine(dir, "plan.dxf");
            File.WriteAllText(file, "0\nSECTION\n2\nENTITIES\n" + dxfEntities + "0\nENDSEC\n0\nEOF\n");
            var ft = new FormTabellen(new string[0]);
            ft.GetType().GetMethod("newProject", all).Invoke(ft, new object[] { false });
            ft.pars.tcu_max = 2;
            var t = new Timer { Interval = 50 };
            bool opened = false;
            t.Tick += (s, e) =>
            {
                var dlg = Application.OpenForms.OfType<FormDxfImport>().FirstOrDefault(x => x.Visible);
                var match = Application.OpenForms.OfType<FormDxfMatchTCU>().FirstOrDefault(x => x.Visible);
                if (match != null && other != null) other(match);
                else if (dlg != null && !opened)
                {
                    opened = true;
                    dlg.loadDxf(file);     // "DXF öffnen" after the file dialog
                    ((Button)dlg.Controls.Find("btn_refresh", true)[0]).PerformClick();
                    // posted, so this tick returns and the timer can drive a dialog that "create" opens
                    dlg.BeginInvoke((Action)(() => ((Button)dlg.Controls.Find("btn_create_segs", true)[0]).PerformClick()));
                }
            };
            t.Start();
            ft.GetType().GetMethod("menu_dxf_import_Click", all).Invoke(ft, new object[] { null, EventArgs.Empty });
            t.Stop();
            Assert.True(opened, "the import dialog did not open");
            return ft;
        }

        [Fact]
        public void DxfPlanWithTwoTracksImportsIntoChainedSegments()
        {
            // Track 1 (TCU 1): a line and a quarter arc, drawn in driving direction, start marker S1, end marker E1.
            // Track 2 (TCU 2): one line drawn against its direction; its start marker S2 sits at a divider.
            // One divider cuts both tracks at x = 1000; the texts of layer "Pos" name the routes.
            var ft = Import(Line("Gleis1", 0, 0, 1500, 0) + E("ARC", "Gleis1", 10, 1500, 20, 500, 30, 0, 40, 500, 50, 270, 51, 360)
                + Line("Gleis2", 2000, 1500, 0, 1500)
                + Line("Trenner", 1000, -50, 1000, 1550) + Line("Trenner", 0, 1450, 0, 1550)
                + Line("Start", 20, -60, 20, 60) + Text("Start", 0, -150, "S1")
                + Line("Start", 1950, 480, 2050, 480) + Text("Start", 2150, 450, "E1")
                + Line("Start", -20, 1420, 40, 1560) + Text("Start", -100, 1350, "S2")
                + Text("Pos", 500, 60, "101") + Text("Pos", 1600, 150, "102") + Text("Pos", 500, 1560, "201") + Text("Pos", 1500, 1560, "202"));
            var segs = ft.dSet.segments;
            var a = segs.FindByid(101); var b = segs.FindByid(102); var c = segs.FindByid(201); var d = segs.FindByid(202);
            Assert.Equal(new object[] { 1u, 1000u, (ushort)101, (ushort)102, (ushort)0, (short)1 }, new object[] { a.start, a.end, a.pos_pt, a.n1, a.p1, a.start_seg_no });
            // 500 of line + a quarter circle of radius 500 = 1285
            Assert.Equal(new object[] { 1001u, 2285u, 1285u, (ushort)102, (ushort)0, (ushort)101, (short)-1 }, new object[] { b.start, b.end, b.laenge, b.pos_pt, b.n1, b.p1, b.start_seg_no });
            // chain S2 starts behind chain S1 (no start code in its marker)
            Assert.Equal(new object[] { 2286u, 3285u, (ushort)201, (ushort)202, (short)2 }, new object[] { c.start, c.end, c.pos_pt, c.n1, c.start_seg_no });
            Assert.Equal(new object[] { 3286u, 4285u, (ushort)202, (ushort)201 }, new object[] { d.start, d.end, d.pos_pt, d.p1 });
            // map coordinates: plan moved to 1000/1000, y turned (screen): track 2 runs left to right at the top
            Assert.Equal(new[] { 1000.0, 2500.0, 3000.0, 2000.0 }, new[] { a.xstart, a.ystart, b.xend, b.yend }.Select(x => Math.Round(x, 3)));
            Assert.Equal(new[] { 1000.0, 1000.0, 1333.333, 3000.0, 1000.0 }, new[] { c.xstart, c.ystart, c.xp1, d.xend, d.yend }.Select(x => Math.Round(x, 3)));
            Assert.Equal(0u, segs.FindByid(103).end);
        }
    

        [Fact]
        public void RouteLabelledForAnotherTcuIsMovedThereByTheMatchDialog()
        {
            // one track of layer Gleis1 (TCU 1); its second route carries the label 201, i.e. TCU 2
            var ft = Import(Line("Gleis1", 0, 0, 2000, 0) + Line("Trenner", 1000, -50, 1000, 50)
                + Text("Pos", 500, 60, "101") + Text("Pos", 1500, 60, "201"), f =>
                {
                    // FormDxfMatchTCU proposes TCU 2 for it: "Alle neu einsortieren", then close
                    ((Button)f.Controls.Find("btn_resort", true)[0]).PerformClick();
                    f.Close();
                });
            var segs = ft.dSet.segments;
            var a = segs.FindByid(101); var b = segs.FindByid(201);
            Assert.Equal(new object[] { 1u, 1000u, (ushort)201 }, new object[] { a.start, a.end, a.n1 });
            Assert.Equal(new object[] { (byte)2, 1001u, 2000u, (ushort)201, (ushort)101 }, new object[] { b.tcu_no, b.start, b.end, b.pos_pt, b.p1 });
            Assert.Equal(0u, segs.FindByid(102).end);
        }
    }
}
