/*
 * Tests rentaLin's main window FormTabellen, its map FormMap and a few tool windows by calling
 * private handlers and fields through reflection on projects built in memory. NewProject makes an
 * empty project, Plant lays four chained segments 101 to 104 of TCU 1 along one line, and Save
 * writes the project to the temp folder so loadProject can read it back. Dialogs are answered by
 * DialogAnswerer or by a timer that scans Application.OpenForms. Every form created is tracked in
 * forms and disposed together with any still open form in Dispose, and the temp folder is removed.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EnCryptDecrypt;
using rentaLin;
using Xunit;

namespace suite.tests
{
    /// <summary>004 rentaLin: the main window (FormTabellen) and the map (FormMap), through their own members.</summary>
    [Collection("forms")]
    public class RentaLinFormTests : IDisposable
    {
        /// <summary>
        /// A GUID keeps each test instance's files apart.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "rentalin_form_" + Guid.NewGuid().ToString("N"));

        public RentaLinFormTests()
        {
            Directory.CreateDirectory(dir);
            // AutoInstall decides whether creating a control installs the Windows Forms
            // synchronization context, so it is turned off before any form is made here.
            WindowsFormsSynchronizationContext.AutoInstall = false;   // as rentaLin's Program.Main (WCF calls of C_ads)
        }

        readonly System.Collections.Generic.List<Form> forms = new System.Collections.Generic.List<Form>();

        public void Dispose()
        {
            // OpenForms adds forms opened by the code under test; the ToList snapshot is taken
            // because disposing forms changes OpenForms.
            foreach (Form f in forms.Concat(Application.OpenForms.Cast<Form>()).ToList()) f.Dispose();
            // Delete failures are swallowed so cleanup never fails a test.
            try { Directory.Delete(dir, true); } catch { }
        }

        /// <summary>
        /// Covers public and private instance members; static members are not found with these
        /// flags.
        /// </summary>
        const BindingFlags all = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// F and Call look members up by name; an exception thrown inside the invoked method comes
        /// back wrapped in TargetInvocationException.
        /// </summary>
        static object F(object o, string n) { return o.GetType().GetField(n, all).GetValue(o); }
        static object Call(object o, string m, params object[] a) { return o.GetType().GetMethod(m, all).Invoke(o, a); }

        FormTabellen Main()
        {
            // An empty argument list means no project file is opened at start.
            var ft = new FormTabellen(new string[0]);
            forms.Add(ft);
            return ft;
        }

        FormMap Map(FormTabellen ft)
        {
            // The form's console writer is handed to the map, and Rebuild fills segs_map, which
            // the map tests count.
            var map = new FormMap(ft, false, true, true, ft.consoleWrite);
            forms.Add(map);
            map.Rebuild();
            return map;
        }

        /// <summary>A new project as Project ▸ New makes it, without the password/options dialogs.</summary>
        FormTabellen NewProject()
        {
            var ft = Main();
            // Passing false skips the dialogs, so the project is built with no user interaction.
            Call(ft, "newProject", false);
            return ft;
        }

        /// <summary>Four chained segments of TCU 1 with start/end and map coordinates.</summary>
        static void Plant(DS ds)
        {
            // Segment i gets start 1 + (i-1)·1000 and end i·1000; for i = 2 that is 1001 to 2000,
            // n1 103 and p1 101.
            for (int i = 1; i <= 4; i++)
            {
                var r = ds.segments.FindByid(100 + i);
                r.start = (uint)(1 + (i - 1) * 1000); r.end = (uint)(i * 1000); r.laenge = 1000; r.pos_pt = (ushort)(100 + i);
                // Zero means no neighbour, so 101 has no p1 and 104 no n1.
                r.n1 = (ushort)(i < 4 ? 101 + i : 0); r.p1 = (ushort)(i > 1 ? 99 + i : 0);
                double x0 = (i - 1) * 3000;
                // Each segment spans 3000 map units in x, with two inner points at the thirds, all
                // at y 2000; segment 2 runs from x 3000 to 6000.
                r.xstart = x0; r.ystart = 2000; r.xp1 = x0 + 1000; r.yp1 = 2000; r.xp2 = x0 + 2000; r.yp2 = 2000; r.xend = x0 + 3000; r.yend = 2000;
            }
        }

        string Save(FormTabellen ft, string name)
        {
            string file = Path.Combine(dir, name);
            // Setting the private xmlfile makes saveIdm write there without a save dialog.
            ft.GetType().GetField("xmlfile", all).SetValue(ft, file);
            Assert.True(ft.saveIdm());
            return file;
        }

        [Fact]
        public void NewProjectSavedAndOpenedAgainKeepsItsRowsAndBuildsTheTabs()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            ft.dSet.segments.FindByid(103).text = "Weiche";
            string file = Save(ft, "p.idm");

            var ft2 = Main();
            // The saved project has no users, so loading opens no login.
            Assert.True(ft2.loadProject(file));
            Assert.Equal(ft.dSet.segments.Count, ft2.dSet.segments.Count);
            Assert.Equal(3000u, ft2.dSet.segments.FindByid(103).end);
            Assert.Equal("Weiche", ft2.dSet.segments.FindByid(103).text);
            Assert.Equal(2000.0, ft2.dSet.segments.FindByid(104).ystart);
            // A new project carries 32 table definitions.
            Assert.Equal(32, ft2.dSet.table_defs.Count);
            // status and plant tab plus one tab per used parameter table
            Assert.Equal(2 + ft2.dSet.table_defs.Count(x => x.mode != "Not Used" && x.show), ((TabControl)F(ft2, "tabControl1")).TabCount);
            // The window title must name the loaded file.
            Assert.Contains(file, ft2.Text);
        }

        [Fact]
        public void NewProjectCancelledAtThePasswordKeepsTheOpenProject()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            // The planted values checked afterwards prove the open project was not replaced.
            using (new DialogAnswerer(DialogResult.No, null, f => { if (f is FormChangePW) f.Close(); }))
                Call(ft, "newProject", true);              // no first user, "continue anyway?" No
            Assert.Equal(3000u, ft.dSet.segments.FindByid(103).end);
            // The form must not be left in editing mode.
            Assert.False((bool)F(ft, "editing"));
        }

        [Fact]
        public void SegmentsOfTheOldNumberingKeepTheirLinksWhenRenumbered()
        {
            var ft = NewProject();
            var segs = ft.dSet.segments;
            // Cleared so only the two rows below exist.
            segs.Clear();
            // old running numbers, 84 segments per TCU: 84 is TCU 1 segment 84, 85 is TCU 2 segment 1
            foreach (var id in new[] { 84, 85 })
            {
                var r = segs.NewsegmentsRow();
                r.id = id; r.tcu_no = (byte)(id == 84 ? 1 : 2); r.seg_no = (byte)(id == 84 ? 84 : 1);
                r.n1 = (ushort)(id == 84 ? 85 : 0); r.p1 = (ushort)(id == 85 ? 84 : 0);
                segs.AddsegmentsRow(r);
            }
            // The new id is tcu_no × 100 + seg_no: 1 × 100 + 84 = 184 and 2 × 100 + 1 = 201, and
            // the links must follow the renumbering.
            Call(ft, "rebuildIds");                          // as loadProject does
            Assert.Equal(201, segs.FindByid(184).n1);
            Assert.Equal(184, segs.FindByid(201).p1);
        }

        [Fact]
        public void LayingOutBackwardsAlongTheLinksKeepsEachLength()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            // The form is shown and the plant tab selected so the segment grid builds its rows
            // before one is picked.
            ft.Show();
            ((TabControl)F(ft, "tabControl1")).SelectedTab = (TabPage)F(ft, "tab_plant");
            Application.DoEvents();
            var grid = (DataGridView)F(ft, "grid_segments");
            grid.ClearSelection();
            // The row whose id cell reads "104" is the only selection.
            grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[((DataGridViewColumn)F(ft, "fid")).Index].Value.ToString() == "104").Selected = true;
            // Lays out from the selected segment back along the p1 links.
            Call(ft, "btn_startstop_up_linked_Click", null, EventArgs.Empty);
            // the plant is laid out already: 104 back to 101, each 1000 long, stay as they are
            Assert.Equal(3001u, ft.dSet.segments.FindByid(104).start);
            Assert.Equal(4000u, ft.dSet.segments.FindByid(104).end);
            Assert.Equal(1u, ft.dSet.segments.FindByid(101).start);
        }

        [Fact]
        public void AComparedFileWithOtherSegmentIdsIsPainted()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            string file = Save(ft, "cmp.idm");
            // Changed after saving, so the project and the file differ in one id.
            ft.dSet.segments.FindByid(101).id = 100;                    // this project has 100 where the file has 101
            ft.Show();
            ((TabControl)F(ft, "tabControl1")).SelectedTab = (TabPage)F(ft, "tab_plant");
            Application.DoEvents();                                       // the grids build their rows
            ft.Hide();
            // Loads the saved file's segments for comparison next to the current ones.
            Assert.True(ft.loadSegmentsCmp(file));
            Call(ft, "showCompared");
            using (var bmp = new System.Drawing.Bitmap(100, 20))
            using (var g = System.Drawing.Graphics.FromImage(bmp))
                foreach (var name in new[] { "grid_segments", "grid_segments_cmp" })
                {
                    var grid = (DataGridView)F(ft, name);
                    var r = new System.Drawing.Rectangle(0, 0, 100, 20);
                    // Both painting handlers are run on cell 1 of row 0 against an off-screen
                    // bitmap; the test passes when they paint without throwing.
                    Call(ft, name + "_CellPainting", grid, new DataGridViewCellPaintingEventArgs(grid, g, r, r, 0, 1, DataGridViewElementStates.None,
                        grid.Rows[0].Cells[1].Value, "", "", grid.DefaultCellStyle, new DataGridViewAdvancedBorderStyle(), DataGridViewPaintParts.All));
                }
        }

        [Fact]
        public void LoginRefusesAWrongPasswordAndAcceptsTheRightOne()
        {
            var ft = NewProject();
            // Adds a level-2 user with an encrypted password, so loading the saved file asks for a
            // login.
            ft.dSet.benutzer.Rows.Add(new object[] { 7, 2, "meier", Crypt.Encrypt("geheim") });
            string file = Save(ft, "users.idm");

            int logins = 0, errors = 0;
            // A Windows Forms timer ticks on the UI thread inside modal loops, so it can fill in
            // the login dialog while loadProject blocks.
            var t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f is FormLoginDlg d && d.Visible)
                    {
                        ((ComboBox)F(d, "cb_name")).Text = "meier";
                        if (++logins > 2) { d.Close(); continue; }   // never leave a dialog open
                        ((TextBox)F(d, "tb_pw")).Text = logins == 1 ? "falsch" : "geheim";
                        Call(d, "btnOK_Click", null, EventArgs.Empty);
                    }
                    else if (!(f is FormLoginDlg) && f.Modal && f.Visible)
                    {
                        errors++;   // the error box of the refused password
                        f.Close();
                    }
                }
            };
            t.Start();
            var ft2 = Main();
            bool ok = ft2.loadProject(file);
            t.Stop();
            t.Dispose();
            Assert.True(ok);
            // Two login attempts and one error box; userLvl takes the level of the user's row.
            Assert.Equal(2, logins);
            Assert.Equal(1, errors);
            Assert.Equal(2, FormTabellen.userLvl);
        }

        [Fact]
        public void AUserWhoIsNotTheFirstChangesHisOwnPassword()
        {
            var ft = NewProject();
            // The level-1 user comes first, so the user changing his password is not the first
            // row.
            ft.dSet.benutzer.Rows.Add(new object[] { 1, 1, "admin", Crypt.Encrypt("a1") });
            ft.dSet.benutzer.Rows.Add(new object[] { 7, 2, "meier", Crypt.Encrypt("geheim") });
            ft.GetType().GetField("userName", all).SetValue(ft, "meier");    // as login() sets it
            int tries = 0;
            using (var answers = new DialogAnswerer(DialogResult.OK, null, f =>
            {
                if (!(f is FormChangePW d)) return;
                if (tries++ > 0) { d.Close(); return; }                      // refused: the dialog stays open
                ((TextBox)F(d, "txt_old_pw")).Text = "geheim";
                ((TextBox)F(d, "txt_new_pw1")).Text = ((TextBox)F(d, "txt_new_pw2")).Text = "neu";
                d.BeginInvoke((Action)(() => Call(d, "btnOK_Click", null, EventArgs.Empty)));   // its message box outside the tick
            }))
            {
                Call(ft, "menu_change_password_Click", null, EventArgs.Empty);
                // Seen empty means no message box was answered.
                Assert.Empty(answers.Seen);                                    // no dlg_0032 refusal
            }
            // Only the logged-in user's BPW changes; the first row keeps its old value.
            Assert.Equal(Crypt.Encrypt("neu"), ft.dSet.benutzer.Rows[1]["BPW"]);
            Assert.Equal(Crypt.Encrypt("a1"), ft.dSet.benutzer.Rows[0]["BPW"]);
        }

        [Fact]
        public void TheRightsOfTheUserLevelGateTheMenus()
        {
            var start = Main();                                   // no project yet: no settings to edit
            // userLvl is static and shared by every window, so it is set before set_buttons reads
            // it.
            FormTabellen.userLvl = 0;
            Call(start, "set_buttons");
            Assert.False(((ToolStripMenuItem)F(start, "menu_options_project")).Enabled);

            var ft = NewProject();
            // The row for prj_edit holds one flag per user level; user3 gates level 3.
            var prjEdit = ft.dSet.rights.FindByid(Rights.prj_edit);
            FormTabellen.userLvl = 3;
            prjEdit.user3 = false;
            Call(ft, "set_buttons");
            Assert.False(((ToolStripMenuItem)F(ft, "menu_options_project")).Enabled);
            Assert.False(((Button)F(ft, "btn_options_project")).Enabled);
            prjEdit.user3 = true;
            Call(ft, "set_buttons");
            Assert.True(((ToolStripMenuItem)F(ft, "menu_options_project")).Enabled);
        }

        [Fact]
        public void LanguageMenuSwitchesTheLanguageAndKeepsTheChoice()
        {
            var ft = NewProject();
            // Settings.Default of rentaLin's assembly is reached by reflection; the saved language
            // is restored in finally because Save persists it past the test.
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(FormTabellen).Assembly.GetType("rentaLin.Properties.Settings").GetProperty("Default").GetValue(null);
            object before = settings["lang"];
            try
            {
                // The handler reads the language from the menu item passed as sender.
                Call(ft, "menu_language_click", F(ft, "menu_de_de"), EventArgs.Empty);
                Assert.Equal("de-DE", dravivio.CLang.language);
                Assert.Equal("de-DE", settings["lang"]);
                Assert.True(((ToolStripMenuItem)F(ft, "menu_de_de")).Checked);
                Call(ft, "menu_language_click", F(ft, "menu_en_gb"), EventArgs.Empty);
                Assert.Equal("en-GB", settings["lang"]);
                Assert.False(((ToolStripMenuItem)F(ft, "menu_de_de")).Checked);
            }
            finally
            {
                settings["lang"] = before;
                settings.Save();
            }
        }

        [Fact]
        public void LanguageMenuChangesTheNextMessage()
        {
            var ft = Main();
            var settings = (System.Configuration.ApplicationSettingsBase)typeof(FormTabellen).Assembly.GetType("rentaLin.Properties.Settings").GetProperty("Default").GetValue(null);
            object before = settings["lang"];
            string file = Path.Combine(dir, "missing.idm");
            var seen = new System.Collections.Generic.List<string>();
            try
            {
                foreach (string menu in new[] { "menu_de_de", "menu_pl_pl", "menu_en_gb" })
                {
                    Call(ft, "menu_language_click", F(ft, menu), EventArgs.Empty);
                    using (var a = new DialogAnswerer(DialogResult.OK))
                    {
                        // Index 0 with a missing file must raise exactly one message in the
                        // current language; Single throws on none or several.
                        Call(ft, "OnMruFile", 0, file);
                        seen.Add(a.Seen.Single());
                    }
                }
            }
            finally
            {
                settings["lang"] = before;
                settings.Save();
            }
            // The same message in German, Polish and English, in the order the menus were clicked.
            Assert.Equal(new[] { "Datei " + file + " nicht gefunden.", "Nie znaleziono pliku " + file + ".", "File " + file + " not found." }, seen);
        }

        [Fact]
        public void MapShowsTheSegmentsWithCoordinatesAndSplitsOne()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            var map = Map(ft);
            // All four planted segments have coordinates, so all four are on the map.
            Assert.Equal(4, map.segs_map.Count);

            // Splitting 102 inserts a new row b: it keeps TCU 1, starts right after 102's new end,
            // ends at the old end 2000 and is linked 102 → b → 103.
            Call(map, "splitSeg", map.segs_map.First(x => x.seg_id == 102));
            var a = ft.dSet.segments.FindByid(102);
            var b = ft.dSet.segments.FindByid(a.n1);
            Assert.Equal(1u, b.tcu_no);
            Assert.Equal(a.end + 1, b.start);
            Assert.Equal(2000u, b.end);
            Assert.Equal((ushort)102, b.p1);
            Assert.Equal((ushort)103, b.n1);
            Assert.Equal(b.id, ft.dSet.segments.FindByid(103).p1);
            Assert.Equal(5, map.segs_map.Count);
        }

        [Fact]
        public void MapFlagDialogShowsTheBitsOfTheSegmentFlag()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            var map = Map(ft);
            var box = (TextBox)F(map, "txt_flag_hex");
            // 0x0105 = 256 + 4 + 1, so bits 0, 2 and 8 are expected to be ticked.
            box.Text = "0x0105";
            bool[] bits = null;
            using (new DialogAnswerer(DialogResult.Cancel, null, f =>
            {
                if (!(f is FormFlags)) return;
                // Reads check_bit0 to check_bit15, then closes the dialog.
                bits = Enumerable.Range(0, 16).Select(i => ((CheckBox)f.Controls["check_bit" + i]).Checked).ToArray();
                f.Close();
            }))
                Call(map, "txt_MouseDown", box, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
            Assert.Equal(new[] { 0, 2, 8 }, Enumerable.Range(0, 16).Where(i => bits[i]));
        }

        [Fact]
        public void MapMergesTwoNeighbours()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            var map = Map(ft);
            map.segs_sel.Add(map.segs_map.First(x => x.seg_id == 102));
            map.segs_sel.Add(map.segs_map.First(x => x.seg_id == 103));
            // Merging folds 103 into 102: 102 covers 1001 to 3000 with length 2000 and links to
            // 104, 103 is emptied and the map keeps three segments.
            Call(map, "menu_merge_Click", null, EventArgs.Empty);
            var r = ft.dSet.segments.FindByid(102);
            Assert.Equal(1001u, r.start);
            Assert.Equal(3000u, r.end);
            Assert.Equal(2000u, r.laenge);
            Assert.Equal((ushort)104, r.n1);
            Assert.Equal((ushort)102, ft.dSet.segments.FindByid(104).p1);
            Assert.Equal(0u, ft.dSet.segments.FindByid(103).end);
            Assert.Equal(3, map.segs_map.Count);
        }

        [Fact]
        public void MapZoomsAndFitsThePlan()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            var map = Map(ft);
            var end = map.segs_map.First(x => x.seg_id == 104);
            // Fit scales the plan so it fills the view.
            Call(map, "btn_fit_Click", null, EventArgs.Empty);
            var panelRef = (Control)F(map, "panel_ref");
            Assert.InRange(end.lineEndMap.X, panelRef.Width / 2, panelRef.Width);   // the whole plan fills the view
            double r = map.ratio_map;
            int x = end.lineEndMap.X;
            Call(map, "btn_zoom_in_Click", null, EventArgs.Empty);
            // Zooming in divides ratio_map by 1.5 (map units per pixel), so points move right;
            // zooming out multiplies it back to r.
            Assert.Equal(r / 1.5, map.ratio_map, 6);
            Assert.True(end.lineEndMap.X > x);
            Assert.True(((Control)F(map, "panel_map")).Width >= end.lineEndMap.X);   // the map grows so it can be scrolled to
            Call(map, "btn_zoom_out_Click", null, EventArgs.Empty);
            Assert.Equal(r, map.ratio_map, 6);
        }

        [Fact]
        public void MapDeletesASegmentAndUnlinksItsNeighbours()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            var map = Map(ft);
            var seg = map.segs_map.First(x => x.seg_id == 102);
            map.segs_sel.Add(seg);
            // The row is kept with its seg_no 2, but its range and coordinates are zeroed, its
            // neighbours' links to it cleared, and it leaves the map and the selection.
            Call(map, "deleteSeg", seg);
            var r = ft.dSet.segments.FindByid(102);
            Assert.Equal(0u, r.start);
            Assert.Equal(0.0, r.xend);
            Assert.Equal((byte)2, r.seg_no);
            Assert.Equal((ushort)0, ft.dSet.segments.FindByid(101).n1);
            Assert.Equal((ushort)0, ft.dSet.segments.FindByid(103).p1);
            Assert.DoesNotContain(seg, map.segs_map);
            Assert.Empty(map.segs_sel);
        }

        [Fact]
        public void MapDragsASegmentWithTheMouseInEditModeAndStoresItsCoordinates()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            var map = Map(ft);
            // Dragging moves segments only in edit mode.
            Call(map, "btn_edit_mode_start_Click", null, EventArgs.Empty);
            var seg = map.segs_map.First(x => x.seg_id == 102);
            var row = ft.dSet.segments.FindByid(102);
            double x0 = row.xstart, y0 = row.ystart;
            // A pixel point 20% along the segment's line, so the press hits this segment.
            System.Drawing.Point p = seg.ptLine.getPos(0.2);
            Call(map, "panel_map_MouseDown", null, new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            Call(map, "panel_map_MouseMove", null, new MouseEventArgs(MouseButtons.Left, 0, p.X + 20, p.Y + 30, 0));
            // A drag of 20 and 30 pixels moves the start by 20 and 30 times ratio_map; with
            // ratio_map 2, xstart moves by 40. The check rounds to whole units.
            Call(map, "panel_map_MouseUp", null, new MouseEventArgs(MouseButtons.Left, 1, p.X + 20, p.Y + 30, 0));
            Assert.Contains(seg, map.segs_sel);
            Assert.Equal(x0 + 20 * map.ratio_map, row.xstart, 0);
            Assert.Equal(y0 + 30 * map.ratio_map, row.ystart, 0);
            // the others stay where they are
            Assert.Equal(0.0, ft.dSet.segments.FindByid(101).xstart);
        }

        [Fact]
        public void LiveViewPutsTheVehiclesOfTheMcuOnTheirSegments()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            // the PLC stand-in reports vehicle 5 at position 1500 on segment 102 (one 64-byte visu record)
            var plc = new PlcStandIn.PlcMemory(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt")));
            var host = PlcStandIn.Program.Start(plc, "127.0.0.71", 8003);
            ft.pars.ads_wcf_ip = "127.0.0.71";
            var ads = new altadex.C_ads(new altadex.C_ads.CAdsParams(ft.pars));
            try
            {
                // The connection fault text is the assertion message.
                Assert.True(ads.open(null, null), altadex.C_ads.adsFault);
                ft.ads = ads;
                // imexport is static and is set to use the test's open connection.
                FormTabellen.imexport = new ImExport(ft.consoleWrite, ads, ft.pars);
                var rec = new MemoryStream();
                var w = new BinaryWriter(rec);
                // The record is built field by field: 2+2+4+2+2 + 4+4+30+1+1 + 4+2+2+4 = 64 bytes,
                // with vehicle 5, position 1500 and segment 102 up front and cmd_a 0x11 in the
                // last four bytes.
                w.Write((ushort)5); w.Write((ushort)0); w.Write(1500u); w.Write((ushort)102); w.Write((short)0);
                w.Write(new byte[] { 1, 2, 3, 4 }); w.Write(0u); w.Write(new byte[30]); w.Write((byte)1); w.Write((byte)0);
                w.Write(1500u); w.Write((ushort)102); w.Write((ushort)0); w.Write(new byte[] { 0x11, 0x01, 0, 0 });
                Assert.Equal(64, rec.Length);
                // The count is written before the list it counts.
                plc.Write1("", 851, "GVL_IO.veh_visu_cnt", BitConverter.GetBytes((ushort)1));
                plc.Write1("", 851, "GVL_IO.veh_visu_list", rec.ToArray());

                var map = Map(ft);
                Assert.True(ads.connected());   // else btn_live_start shows its (modal) message
                Call(map, "btn_live_start_Click", null, EventArgs.Empty);
                // Runs one process-data cycle directly instead of waiting for the timer.
                Call(map, "ton_process_data_Tick", null, EventArgs.Empty);
                var v = ft.dSet.fz.FindByfz_no(5);
                Assert.NotNull(v);
                Assert.Equal(1500u, v.pos_1);
                Assert.Equal(0x11, v.cmd_a);
                var seg = map.segs_map.First(x => x.seg_id == 102);
                Assert.Contains(seg.my_veh_list, x => x.no == 5);
                // Live view is stopped before the connection closes in finally.
                Call(map, "live_stop");
            }
            finally
            {
                ads.close();
                host.Close();
            }
        }

        [Fact]
        public void UdpWindowListsTheReceivedVehiclePackets()
        {
            var udp = new FormUDP();
            forms.Add(udp);
            // Reading Handle creates the form's window handle without showing the form.
            var h = udp.Handle;
            int port;
            // A UDP socket on port 0 yields a free port, released when disposed.
            using (var probe = new System.Net.Sockets.UdpClient(0)) port = ((System.Net.IPEndPoint)probe.Client.LocalEndPoint).Port;
            ((NumericUpDown)F(udp, "num_port")).Value = port;
            Call(udp, "btn_start_Click", null, EventArgs.Empty);
            try
            {
                var job = new byte[512];
                // In this 512-byte packet, byte 20 = 3, byte 21 = 0x31 = 49, byte 22 = 7 and byte
                // 503 = 1 are the values the listed line must show as tcu, idx, veh and done.
                job[14] = 0x0E; job[20] = 3; job[21] = 0x31; job[22] = 7; job[503] = 1;
                using (var c = new System.Net.Sockets.UdpClient())
                    c.Send(job, job.Length, "127.0.0.1", port);
                var list = (ListBox)F(udp, "list_data");
                // Polls up to 100 × 20 ms, pumping messages, until a packet is listed.
                for (int i = 0; i < 100 && list.Items.Count == 0; i++) { System.Threading.Thread.Sleep(20); Application.DoEvents(); }
                Assert.Single(list.Items);
                Assert.Contains("tcu 3  idx 49  veh 7  done 1", list.Items[0].ToString());
            }
            finally
            {
                // stop runs in finally so the UDP port is released even on failure.
                Call(udp, "stop");
            }
        }

        [Fact]
        public void ProcessDataWindowDecodesAFrameHandedInBySimulation()
        {
            var ft = NewProject();
            // The true argument opens the window for data handed in by simulation.
            var spy = new FormSpyMain(ft, true);
            forms.Add(spy);
            var frame = new byte[944];
            frame[0] = 1;                   // a frame is decoded only when its first byte is 1
            frame[1] = 0x42;
            frame[7] = 0x41;                // bytes 6/7: the MCU command
            // refresh hands the frame in; the copy tick then decodes it into spyDSet.
            spy.tin.refresh(frame);
            Call(spy.tin, "ton_copy_Tick", null, EventArgs.Empty);
            var types = ((SpyDSet)F(spy.tin, "spyDSet")).types;
            // Bytes 0 and 1 are high and low: 0x01, 0x42 give 0x0142.
            Assert.Equal(0x0142, types[0].value);                          // "Telegram no.", 2 bytes H/L
            Assert.Equal(0x41, types.Cast<SpyDSet.typesRow>().First(r => r.name == "Command MCU").value);
        }

        [Fact]
        public void ProcessDataFollowsTheChosenDevice()
        {
            var ft = NewProject();
            using (var t = new tabData(ft, true, "in"))
            {
                var no = (ComboBox)F(t, "combo_no");
                no.SelectedIndex = 1;
                // The second choice must replace the first, so the variables name the device
                // chosen last.
                no.SelectedIndex = 2;                                      // device 2, then 3
                Call(t, "btn_cycle_Click", null, EventArgs.Empty);          // Start
                Assert.Equal("TCP_PN.pn_devices[3].buffer_rcv", F(t, "vehVar"));
                Assert.Equal("TCP_PN.pn_devices[3].time_offline", F(t, "timerVar"));
            }
        }

        /// <summary>
        /// Same free-port probe as above: the port is released before use.
        /// </summary>
        static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int p = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        [Fact]
        public void SimulationServesThePlcItsVehiclesAndTakesItsCommands()
        {
            var ft = NewProject();
            Plant(ft.dSet);
            // The cyclic and acyclic channels each get their own free port.
            ft.pars.spsn[0].port_cycl = (ushort)FreePort();
            ft.pars.spsn[0].port_acycl = (ushort)FreePort();
            var map = Map(ft);
            ((ToolStripMenuItem)F(map, "menu_virtin_activate")).Checked = true;
            ((RadioButton)F(map, "rb_tcp_server")).Checked = true;
            // With simulation on and TCP server chosen, start_virtin opens the servers on those
            // ports.
            Call(map, "start_virtin");
            // The TCP_cyclic client with its own DSet acts as the PLC.
            var plc = new SPS_Simu.TCP_cyclic(new SPS_Simu.DSet(), ft.pars);
            try
            {
                // simulated vehicle 5 on segment 102
                map.segs_sel.Add(map.segs_map.First(x => x.seg_id == 102));
                ((ToolStripTextBox)F(map, "menu_virtin_veh_txt")).Text = "5";
                // Adds vehicle 5 on the selected segment 102.
                Call(map, "menu_virtin_veh_add_Click", F(map, "menu_virtin_veh_add"), EventArgs.Empty);

                // the PLC (012's cyclic client) enables TCU 1 (bits 0, 4, 5) and commands vehicle 5
                var ds = (SPS_Simu.DSet)F(plc, "dS");
                // "31" is hex: 0x31 = 32 + 16 + 1, bits 5, 4 and 0.
                ds.cycl_cmd_tcus.Addcycl_cmd_tcusRow(1, "31");
                var f = ds.cycl_cmd_fz.Newcycl_cmd_fzRow();
                // Command bytes are hex strings: a = 0x1F, b = 0x01.
                f.nr = "5"; f.a = "1F"; f.b = "01"; f.c = "00"; f.d = "00";
                ds.cycl_cmd_fz.Addcycl_cmd_fzRow(f);
                int cnt = 0;
                // Connects the client to the simulation's cyclic port.
                Assert.True(plc.open("127.0.0.1", ft.pars.spsn[0].port_cycl, ref cnt));
                string state = "";
                var veh = ft.dSet.fz.FindByfz_no(5);
                // Each round sends, waits 20 ms, runs one process-data cycle and reads the reply,
                // until vehicle 5 holds cmd_a 0x1F and a status row for it arrives, or 100 rounds
                // pass.
                for (int i = 0; i < 100 && (veh.cmd_a != 0x1F || ds.fz_stat.Select("nr = 5").Length == 0); i++)
                {
                    plc.send(new byte[8], 0x01, ft.pars.endian_sps == 0);
                    System.Threading.Thread.Sleep(20);
                    Call(map, "ton_process_data_Tick", null, EventArgs.Empty);
                    plc.update(ref state, 0, out ushort[] st);
                }
                Assert.Equal(0x1F, veh.cmd_a);
                Assert.Equal(0x01, veh.cmd_b);
                var rows = (SPS_Simu.DSet.fz_statRow[])ds.fz_stat.Select("nr = 5");
                Assert.Single(rows);
                Assert.Equal(1u, (uint)rows[0].tcu);
                // The reported position must lie within segment 102's range of 1001 to 2000.
                Assert.InRange(rows[0].pos1, 1001u, 2000u);

                // released (cmd_a bits 7 and 4) and driving forward (cmd_b 1), the vehicle moves on along its segments
                uint pos = veh.pos_1;
                // 0x90 = 128 + 16, bits 7 and 4, changed in the row the client sends from.
                f.a = "90";
                for (int i = 0; i < 100 && veh.pos_1 < pos + 20; i++)
                {
                    plc.send(new byte[8], 0x01, ft.pars.endian_sps == 0);
                    System.Threading.Thread.Sleep(20);
                    Call(map, "ton_process_data_Tick", null, EventArgs.Empty);
                    plc.update(ref state, 0, out ushort[] st);
                }
                Assert.True(veh.pos_1 >= pos + 20, veh.pos_1 + " <= " + pos);
                // A vehicle past 2000 must have moved on to 103, otherwise it is still on 102.
                Assert.Equal(veh.pos_1 > 2000 ? (ushort)103 : (ushort)102, veh.seg_id);
            }
            finally
            {
                // The client closes first, then the simulation stops and its servers close.
                plc.close();
                Call(map, "virtin_stop");
                map.tcp.closeServers();
            }
        }
    }
}
