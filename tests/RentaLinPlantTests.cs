/*
 * Drives the main window's offline jobs through reflection. Each test builds a default project
 * with NewProjectForm, changes rows of its dataset, runs private handlers by name with Call, and
 * checks dataset values, grid cells or the log box. File-based tests first write temporary inputs
 * (DKZ folders of .inf and .tab text, a hand-built .xlsx, a saved project file) and delete them in
 * finally blocks. Handlers that open modal windows run inside a DialogAnswerer, and calls that
 * depend on a file dialog are tried up to three times while the expected result is still missing.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using dravivio;
using rentaLin;
using Xunit;

namespace suite.tests
{
    /// <summary>004 rentaLin: the offline jobs of the main window (plant check, CRCs, DKZ import).</summary>
    [Collection("forms")]   // FormTabellen.imexport and userLvl are static: one test at a time (as RentaLinFormTests)
    public class RentaLinPlantTests
    {
        /// <summary>
        /// Covers public and non-public instance members, so private handlers and fields are
        /// reachable; static members are not looked up.
        /// </summary>
        const BindingFlags BF = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
        /// <summary>
        /// Finds the method by name alone, so an overloaded name throws AmbiguousMatchException. An
        /// exception thrown inside the handler arrives wrapped in a TargetInvocationException.
        /// </summary>
        internal static object Call(object o, string m, params object[] a) { return o.GetType().GetMethod(m, BF).Invoke(o, a); }
        /// <summary>
        /// Looks the field up on the runtime type, so private fields declared only on a base class
        /// are not found; a wrong T fails in the cast.
        /// </summary>
        internal static T Fld<T>(object o, string n) { return (T)o.GetType().GetField(n, BF).GetValue(o); }

        /// <summary>The main window with a new project from the default tables (File ▸ New without its dialogs).</summary>
        internal static FormTabellen NewProjectForm()
        {
            // Must be set before the first control is created, or WinForms installs its
            // synchronization context on the test thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;   // as Program.Main
            var ft = new FormTabellen();
            // Every test relies on what this default project holds, for example segment rows 101
            // to 105 and 205 and the parameter table with tabIndex 2.
            Call(ft, "newProject", false);
            return ft;
        }

        /// <summary>
        /// Tests check the log by searching it for message texts formatted through CLang with the
        /// same arguments the code logs.
        /// </summary>
        static string Log(FormTabellen ft) { return Fld<RichTextBox>(ft, "txt_log_main").Text; }

        [Fact]
        public void PlantCheckFindsOverlappingSegments()
        {
            // Disposing the form at the end of each test keeps windows from piling up across the
            // serialized collection.
            using (var ft = NewProjectForm())
            {
                // Segments 101 and 102 are chained both ways and overlap on 400..500, which the
                // check must report.
                var a = ft.dSet.segments.FindByid(101); a.start = 1; a.end = 500; a.n1 = 102;
                var b = ft.dSet.segments.FindByid(102); b.start = 400; b.end = 900; b.p1 = 101;
                // The handler ignores nothing special in its arguments here: a null sender and
                // empty event args, as for a button click.
                Call(ft, "btn_plant_test_Click", null, EventArgs.Empty);
                string log = Log(ft);
                Assert.Contains(CLang.getMsgStrings("msg_0035", "102", "101"), log);
                Assert.Contains(CLang.getMsgStrings("msg_0027", "2", "0", "2"), log);   // 2 critical, 2 lengths corrected
                // The check writes a corrected length into segment 101: with start 1 and end 500
                // the expected value is 500.
                Assert.Equal(500u, a.laenge);
            }
        }

        [Fact]
        public void TableCrcFollowsTheTableValues()
        {
            using (var ft = NewProjectForm())
            {
                // The lambdas query the table anew on every call, so they read the rows as they
                // are after each refresh.
                Func<DS.tables_crcRow> crc2 = () => ft.dSet.tables_crc.Cast<DS.tables_crcRow>().Single(r => r.tabIndex == 2);
                // the sum CRC of TCU 1 (its client row) covers the CRCs of tables 1..20
                Func<DS.tables_crcRow> sum1 = () => ft.dSet.tables_crc.Cast<DS.tables_crcRow>().Single(r => r.tabIndex == 0 && r.tcu_no == 1);
                // Both CRC strings are kept so the round trip below can compare against them.
                string before = crc2().crc_pc, sumBefore = sum1().scrc_pc;
                // Makes sure the default table already carries a computed CRC before values are
                // changed.
                Assert.NotEqual("0xFFFF", before);
                var row = ft.dSet.data.Cast<DS.dataRow>().First(r => r.tabIndex == 2);
                row.value_dec = 4711;
                // CRCs are only recomputed on this call, not when value_dec is set.
                Call(ft, "refreshALLCRCs");
                Assert.NotEqual(before, crc2().crc_pc);
                Assert.NotEqual(sumBefore, sum1().scrc_pc);
                // Putting back 0, the value the default row holds, must give the old CRCs: they
                // depend on the values only, not on the edits made.
                row.value_dec = 0;
                Call(ft, "refreshALLCRCs");
                Assert.Equal(before, crc2().crc_pc);
                Assert.Equal(sumBefore, sum1().scrc_pc);
            }
        }

        /// <summary>
        /// Builds the one data line of a .tab file, for example Tab(16, 1) gives "20:[16][1]".
        /// </summary>
        static string Tab(params int[] values)
        {
            return "20:" + string.Concat(values.Select(v => "[" + v + "]"));
        }

        [Fact]
        public void DkzProjectIsImported()
        {
            // A fresh folder name per run keeps parallel or leftover runs from sharing files.
            string root = Path.Combine(Path.GetTempPath(), "rl_dkz_" + Guid.NewGuid().ToString("N"));
            string dkz = Path.Combine(root, "Line1.dkz");
            // Creating the .dkz folder also creates root; the .inf handed to the importer lies
            // beside it.
            Directory.CreateDirectory(dkz);
            try
            {
                File.WriteAllText(Path.Combine(root, "Line1.inf"), "1:[DKZ]\r\n2:[Line1]\r\n3:[-]\r\n");
                var glob = new StringBuilder("1:[Global]\r\n");
                // The first value is the TCU count (two in the next test) and the third is read
                // back as max_veh_no 50 below.
                string[] p = { "1", "1", "50", "650", "0", "0", "0", "0", "0", "1", "0", "0", "0", "0" };  // lines 1..14
                foreach (var v in p) glob.Append("[" + v + "]\r\n");
                // Only tables 2 and 21 get bytes; table 2 with 8 bytes and name Abstaende is
                // asserted after the import.
                for (int t = 1; t <= 32; t++)                    // lines 15..46: [bytes][mode][name][type]
                    glob.Append(t == 2 ? "[8][1][Abstaende][6]\r\n" : t == 21 ? "[240][1][Anlage][12]\r\n" : "[0][0][-][2]\r\n");
                File.WriteAllText(Path.Combine(dkz, "GlobPrj.inf"), glob.ToString());
                // Eight bytes read as four 2-byte values, low byte first: 0x10 0x00 gives 0x10,
                // 0x20 0x00 gives 0x20, 0x30 0x00 gives 0x30 and 0x40 0x01 gives 0x140.
                File.WriteAllText(Path.Combine(dkz, "00_02_00.tab"), Tab(0x10, 0x00, 0x20, 0x00, 0x30, 0x00, 0x40, 0x01));
                var seg = new int[240];                          // segment 1: pos_pt 7, start 100, end 599, n1 -> segment 2
                // Byte offsets as the assertions read them: 0 is pos_pt, 6 the start, 9 and 10 the
                // end low byte first (0x0257 = 599) and 14 the next segment number.
                seg[0] = 7; seg[6] = 100; seg[9] = 0x57; seg[10] = 0x02; seg[14] = 2;
                File.WriteAllText(Path.Combine(dkz, "01_21_00.tab"), Tab(seg));
                // Table 0 of TCU 1 is supplied as 188 zero bytes.
                File.WriteAllText(Path.Combine(dkz, "01_00_00.tab"), Tab(new int[188]));

                using (var ft = NewProjectForm())
                {
                    // what menu_import_dkz_Click does once the *.inf file is chosen
                    var imp = new DKZImport(ft.dSet, Path.Combine(root, "Line1.inf"), ft.consoleWrite, ft.pars);
                    // Parameters are read first, into the ft.pars object handed to the
                    // constructor.
                    Assert.True(imp.importPara());
                    // Data rows are cleared so editProject rebuilds the project from the imported
                    // parameters.
                    ft.dSet.data.Clear();
                    Call(ft, "editProject", false);
                    // Hands the importer the object ft.pars refers to after editProject, so
                    // importTables works with the rebuilt project's parameters.
                    imp.pars = ft.pars;
                    Assert.True(imp.importTables());

                    Assert.Equal(50, ft.pars.max_veh_no);
                    var def = ft.dSet.table_defs.Cast<DS.table_defsRow>().Single(r => r.tab_id == 2);
                    // Mode 1 shows as "Used", and the 8 bytes of table 2 give a count of 4 values.
                    Assert.Equal("Used", def.mode); Assert.Equal(4, def.count); Assert.Equal("Abstaende", def.name);
                    var vals = ft.dSet.data.Cast<DS.dataRow>().Where(r => r.tabIndex == 2).OrderBy(r => r.id).Select(r => r.value_dec);
                    Assert.Equal(new long[] { 0x10, 0x20, 0x30, 0x140 }, vals);
                    var s1 = ft.dSet.segments.FindByid(101);
                    // Segment 1 of TCU 1 is row 101, and next segment 2 in the file appears as id
                    // 102 in n1.
                    Assert.Equal(7, s1.pos_pt); Assert.Equal(100u, s1.start); Assert.Equal(599u, s1.end); Assert.Equal(102, s1.n1);
                }
            }
            finally { Directory.Delete(root, true); }
        }

        [Fact]
        public void DkzImportReportsAMissingTableAndStillLoadsTheOtherTcus()
        {
            // Same layout as the test above, with a second TCU and no file for table 21 of TCU 1.
            string root = Path.Combine(Path.GetTempPath(), "rl_dkz_" + Guid.NewGuid().ToString("N"));
            string dkz = Path.Combine(root, "Line2.dkz");
            Directory.CreateDirectory(dkz);
            try
            {
                File.WriteAllText(Path.Combine(root, "Line2.inf"), "1:[DKZ]\r\n2:[Line2]\r\n3:[-]\r\n");
                var glob = new StringBuilder("1:[Global]\r\n");
                // A TCU count of 2 makes the importer look for files of TCU 1 and TCU 2.
                foreach (var v in new[] { "2", "1", "50", "650", "0", "0", "0", "0", "0", "1", "0", "0", "0", "0" })  // TCUs 1..2
                    glob.Append("[" + v + "]\r\n");
                for (int t = 1; t <= 32; t++)
                    glob.Append(t == 21 ? "[240][1][Anlage][12]\r\n" : "[0][0][-][2]\r\n");
                File.WriteAllText(Path.Combine(dkz, "GlobPrj.inf"), glob.ToString());
                var seg = new int[240];                          // TCU 2, segment 1: pos_pt 9
                seg[0] = 9;
                // Only TCU 2's segment table exists; its first byte sets pos_pt 9.
                File.WriteAllText(Path.Combine(dkz, "02_21_00.tab"), Tab(seg));   // 01_21_00.tab is missing
                File.WriteAllText(Path.Combine(dkz, "01_00_00.tab"), Tab(new int[188]));
                File.WriteAllText(Path.Combine(dkz, "02_00_00.tab"), Tab(new int[188]));

                using (var ft = NewProjectForm())
                {
                    var imp = new DKZImport(ft.dSet, Path.Combine(root, "Line2.inf"), ft.consoleWrite, ft.pars);
                    Assert.True(imp.importPara());
                    ft.dSet.data.Clear();
                    Call(ft, "editProject", false);
                    imp.pars = ft.pars;
                    // importTables returns false because a file is missing, but it keeps going
                    // through the other TCUs.
                    Assert.False(imp.importTables());
                    // The segment of TCU 2 is found by tcu_no and seg_no, proving its table was
                    // loaded despite the earlier failure.
                    Assert.Equal(9, ft.dSet.segments.Cast<DS.segmentsRow>().Single(r => r.tcu_no == 2 && r.seg_no == 1).pos_pt);
                }
            }
            finally { Directory.Delete(root, true); }
        }

        /// <summary>A minimal .xlsx with the given cells (row, column from 1, value).</summary>
        static void WriteXlsx(string file, params Tuple<int, int, object>[] cells)
        {
            // Cells are grouped per row and written in ascending row order, as the sheet XML
            // expects.
            var rows = new StringBuilder();
            foreach (var r in cells.GroupBy(c => c.Item1).OrderBy(g => g.Key))
            {
                rows.Append("<row r=\"" + r.Key + "\">");
                foreach (var c in r.OrderBy(c => c.Item2))
                {
                    // The column letter is 'A' plus column minus one, so only columns 1 to 26 give
                    // a valid reference; row 8, column 3 gives "C8".
                    string at = (char)('A' + c.Item2 - 1) + r.Key.ToString();
                    // Strings go in as inline strings and anything else as a plain value, so the
                    // package needs no shared-strings part.
                    rows.Append(c.Item3 is string
                        ? "<c r=\"" + at + "\" t=\"inlineStr\"><is><t>" + c.Item3 + "</t></is></c>"
                        : "<c r=\"" + at + "\"><v>" + c.Item3 + "</v></c>");
                }
                rows.Append("</row>");
            }
            // The zip holds just the parts a reader needs: content types, package relations, the
            // workbook with one sheet named Texte, its relations and the sheet data.
            using (var zip = new Ionic.Zip.ZipFile())
            {
                zip.AddEntry("[Content_Types].xml", "<?xml version=\"1.0\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                zip.AddEntry("_rels/.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                zip.AddEntry("xl/workbook.xml", "<?xml version=\"1.0\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"Texte\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                zip.AddEntry("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                zip.AddEntry("xl/worksheets/sheet1.xml", "<?xml version=\"1.0\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + rows + "</sheetData></worksheet>");
                // Saving writes the package to the given path; the caller deletes it.
                zip.Save(file);
            }
        }

        [Fact]
        public void ExcelTextsGoToTheSegmentsOfTheirPosition()
        {
            string file = Path.Combine(Path.GetTempPath(), "rl_texts_" + Guid.NewGuid().ToString("N") + ".xlsx");
            // Row 8 holds two position and text pairs, in columns B-C and E-F; position 3 has
            // segments and position 9 has none.
            WriteXlsx(file, Tuple.Create(1, 1, (object)"Segmenttexte"),
                      Tuple.Create(8, 1, (object)"Nr"), Tuple.Create(8, 2, (object)3), Tuple.Create(8, 3, (object)"Weiche Nord"),
                      Tuple.Create(8, 5, (object)9), Tuple.Create(8, 6, (object)"ohne Segment"));
            try
            {
                using (var ft = NewProjectForm())
                {
                    // Two segments share position 3, so one text must reach both of them.
                    ft.dSet.segments.FindByid(101).pos_pt = 3;
                    ft.dSet.segments.FindByid(205).pos_pt = 3;
                    // Mono's file dialog now and then returns Cancel to an early click: the import is tried again then
                    for (int i = 0; i < 3 && "Weiche Nord" != ft.dSet.segments.FindByid(101).text; i++)
                        using (new DialogAnswerer(DialogResult.OK, file))
                            Call(ft, "menu_xls_Click", null, EventArgs.Empty);
                    // The loop above stops as soon as segment 101 has the text, so this fails only
                    // if all three tries missed.
                    Assert.Equal("Weiche Nord", ft.dSet.segments.FindByid(101).text);
                    Assert.Equal("Weiche Nord", ft.dSet.segments.FindByid(205).text);
                    string log = Log(ft);
                    // Position 9 has no segment, so its text is logged with this message instead
                    // of being assigned.
                    Assert.Contains(CLang.getMsgStrings("msg_0050", 1, 9, "ohne Segment"), log);   // no segment at position 9
                    // This message must also appear in the log after the import.
                    Assert.Contains(CLang.getMsgStrings("msg_0016"), log);
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void ParameterTableImportsATabFile()
        {
            string dir = Path.Combine(Path.GetTempPath(), "rl_tab_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The file name follows the pattern the import expects for table 2.
            string file = Path.Combine(dir, "00_02_00.tab");          // table 2, vehicle type 0
            // The line before the data line is a header; the data line holds 6 bytes.
            File.WriteAllText(file, "Tabelle 2\r\n" + Tab(0x34, 0x12, 0xFF, 0x00, 0x01, 0x00));
            try
            {
                using (var ft = NewProjectForm())
                {
                    // The window keeps one TableTab per table in its private tabs list; this picks
                    // the one for table 2.
                    var tab = Fld<System.Collections.Generic.List<TableTab>>(ft, "tabs").Single(t => t.tabParams.tabIndex == 2);
                    // The query is lazy, so the loop condition and the assertion each read the
                    // current values.
                    var vals = ft.dSet.data.Cast<DS.dataRow>().Where(r => r.tabIndex == 2).OrderBy(r => r.nr).Select(r => r.value_dec).Take(4);
                    // Mono's file dialog now and then returns Cancel to an early click: the import is tried again then
                    for (int i = 0; i < 3 && vals.First() == 0; i++)
                        using (new DialogAnswerer(DialogResult.OK, file))
                            Call(tab, "btn_mu_import_Click", null, EventArgs.Empty);
                    // Pairs are read low byte first: 0x34 0x12 gives 0x1234, 0xFF 0x00 gives 0xFF,
                    // 0x01 0x00 gives 1, and the fourth value gets no bytes and stays 0.
                    Assert.Equal(new long[] { 0x1234, 0xFF, 0x01, 0 }, vals);   // 2-byte values, low byte first (swap off)
                    Assert.Contains(CLang.getMsgStrings("msg_0059", 32, 6), Log(ft));                 // 6 of 32 bytes: logged red
                }
            }
            finally { Directory.Delete(dir, true); }
        }

        [Fact]
        public void DeleteClearsTheValuesOfAnEditableParameterTableOnly()
        {
            using (var ft = NewProjectForm())
            {
                // Showing the form makes the grid build its rows and cells, which CurrentCell and
                // Selected need.
                ft.Show();
                var tab = Fld<System.Collections.Generic.List<TableTab>>(ft, "tabs").Single(t => t.tabParams.tabIndex == 2);
                var grid = Fld<DataGridView>(tab, "grid_pc");
                var row = (DS.dataRow)tab.myTableData.myRows[0];
                // Each call first sets the value to 7, so every Delete starts from the same value.
                Action<string> delete = column =>
                {
                    row.value_dec = 7;
                    // The current cell picks the column the Delete acts on; row 0 is also selected
                    // as a user would have it.
                    grid.CurrentCell = grid.Rows[0].Cells[Fld<DataGridViewColumn>(tab, column).Index];
                    grid.Rows[0].Selected = true;
                    // The key goes straight to the private KeyDown handler with the grid as
                    // sender.
                    Call(tab, "grid_pc_KeyDown", grid, new KeyEventArgs(Keys.Delete));
                };
                delete("grid_pc_value_dec");
                Assert.Equal(0, row.value_dec);
                delete("grid_pc_value_hex");
                // Delete in the hex column clears value_dec as well.
                Assert.Equal(0, row.value_dec);

                grid.ReadOnly = true;                                   // as loadTab makes it without the edit right
                delete("grid_pc_value_hex");
                // On a read-only grid Delete must leave the value at 7.
                Assert.Equal(7, row.value_dec);
            }
        }

        [Fact]
        public void IndexAndTextFillGiveEveryRowOfASelectionItsValue()
        {
            using (var ft = NewProjectForm())
            {
                ft.Show();
                var def = ft.dSet.table_defs.Cast<DS.table_defsRow>().Single(r => r.tab_id == 2);
                // With two values per index, each index spans two grid rows.
                def["bytes2"] = def["bytes1"];                                  // two values an index
                // Reloading the tabs rebuilds the grid with the changed definition.
                Call(ft, "loadTabs", false);
                var tab = Fld<System.Collections.Generic.List<TableTab>>(ft, "tabs").Single(t => t.tabParams.tabIndex == 2);
                var grid = Fld<DataGridView>(tab, "grid_pc");
                // Three rows are selected: the two rows of the first index and the first row of
                // the next.
                for (int i = 0; i < 3; i++) grid.Rows[i].Selected = true;     // one index and a half
                Fld<TextBox>(tab, "txt_texte").Lines = new[] { "low", "high" };
                // The lines are given out in turn over the selected rows: low, high, then low
                // again.
                Call(tab, "btn_text_fill_Click", null, EventArgs.Empty);
                Fld<NumericUpDown>(tab, "num_start_no").Value = 5;
                // Numbering starts at 5 and goes up per index: rows 0 and 1 get 5, row 2 gets 6.
                Call(tab, "btn_index_fill_Click", null, EventArgs.Empty);
                var rows = tab.myTableData.myRows.Cast<DS.dataRow>().Take(3);
                Assert.Equal(new[] { "low", "high", "low" }, rows.Select(r => r.description));
                Assert.Equal(new[] { 5, 5, 6 }, rows.Select(r => (int)r.nr));
            }
        }

        /// <summary>A project file with segment 101 at pos_pt 1, laid out at (100,100)-(190,100).</summary>
        static string SavedProject()
        {
            // A unique .idm path in the temp folder; the caller owns the file and deletes it.
            string file = Path.Combine(Path.GetTempPath(), "rl_prj_" + Guid.NewGuid().ToString("N") + ".idm");
            using (var ft = NewProjectForm())
            {
                var s = ft.dSet.segments.FindByid(101);
                // Sets values other tests read back, such as the layout coordinates, start_seg_no
                // 111 and flag 5.
                s.pos_pt = 1; s.start = 1; s.end = 500; s.flag = 5; s.xstart = 100; s.ystart = 100; s.xend = 190; s.yend = 100; s.xinfo = 145; s.start_seg_no = 111;
                // Setting the private path field lets saveIdm write there without a save dialog.
                typeof(FormTabellen).GetField("xmlfile", BF).SetValue(ft, file);
                // The file is written and checked before the form is disposed.
                Assert.True(ft.saveIdm());
            }
            return file;
        }

        [Fact]
        public void LayoutIsCopiedFromAnotherProjectFile()
        {
            string file = SavedProject();
            try
            {
                using (var ft = NewProjectForm())
                {
                    var s = ft.dSet.segments.FindByid(101);
                    // Both projects give segment 101 pos_pt 1.
                    s.pos_pt = 1;
                    // The loop reads s.xstart each round and stops once the layout arrived.
                    for (int i = 0; i < 3 && 100 != s.xstart; i++)
                        using (new DialogAnswerer(DialogResult.OK, file))
                            Call(ft, "menu_layout_from_file_Click", null, EventArgs.Empty);
                    // Layout values from the file: xstart 100, xend 190, xinfo 145 and
                    // start_seg_no 111.
                    Assert.Equal(100, s.xstart); Assert.Equal(190, s.xend); Assert.Equal(145, s.xinfo); Assert.Equal((short)111, s.start_seg_no);
                    // start stays at the new project's 0, although the file holds 1.
                    Assert.Equal(0u, s.start);                              // only the layout is copied
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void SegmentsAreComparedWithAnotherProjectFile()
        {
            string file = SavedProject();
            try
            {
                using (var ft = NewProjectForm())
                {
                    // Gives segment 101 a start as in the saved file.
                    ft.dSet.segments.FindByid(101).start = 1;
                    ft.Show();                                              // with the plant tab showing, as a user compares
                    Fld<TabControl>(ft, "tabControl1").SelectedTab = Fld<TabPage>(ft, "tab_plant");
                    // Lets the tab change run its handlers before the compare is started.
                    Application.DoEvents();
                    // bCompareSegments turns true once the file was read, so the loop retries only
                    // while it is still false.
                    for (int i = 0; i < 3 && !Fld<bool>(ft, "bCompareSegments"); i++)
                        using (new DialogAnswerer(DialogResult.OK, file))
                            Call(ft, "menu_segcmp_file_Click", null, EventArgs.Empty);
                    Assert.True(Fld<bool>(ft, "bCompareSegments"));
                    Application.DoEvents();
                    // The file's data sits in its own dataset; the open project keeps its own
                    // values.
                    var cmp = Fld<DS>(ft, "dsCmp");
                    Assert.Equal(500u, cmp.segments.FindByid(101).end);
                    Assert.Equal(0u, ft.dSet.segments.FindByid(101).end);
                    // the compare grid shows the file's flag of segment 101
                    var cmpGrid = Fld<DataGridView>(ft, "grid_segments_cmp");
                    // Flag 5 from the file shows with four hex digits.
                    Assert.Equal("0x0005", cmpGrid.Rows[0].Cells[Fld<DataGridViewColumn>(ft, "cmp_fflag_hex").Index].Value);
                    // Runs without an answerer: while compare mode is on, this call switches it
                    // off.
                    Call(ft, "menu_segcmp_file_Click", null, EventArgs.Empty);   // toggles it off
                    Assert.False(Fld<bool>(ft, "bCompareSegments"));
                }
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void SelectedSegmentsAreRenumberedAndChained()
        {
            using (var ft = NewProjectForm())
            {
                // Segments 101 to 103 get start 100, 200, 300 and end 199, 299, 399.
                for (int id = 101; id <= 103; id++)
                {
                    var r = ft.dSet.segments.FindByid(id);
                    r.start = (uint)(id - 100) * 100; r.end = r.start + 99;
                }
                // Renumbering continues from the first selected segment's pos_pt 5, giving 5, 6
                // and 7.
                ft.dSet.segments.FindByid(101).pos_pt = 5;
                ft.Show();                                                  // the grid builds its rows
                Fld<TabControl>(ft, "tabControl1").SelectedTab = Fld<TabPage>(ft, "tab_plant");   // F5: plant tab
                // Rebuilds the segment rows, and DoEvents lets the grid show them before rows are
                // selected.
                Call(ft, "calcSegments");
                Application.DoEvents();
                var grid = Fld<DataGridView>(ft, "grid_segments");
                var fid = Fld<DataGridViewColumn>(ft, "fid");
                grid.ClearSelection();
                // Rows are picked by the id shown in the fid column, not by their place in the
                // grid.
                foreach (DataGridViewRow row in grid.Rows)
                    if (DRAVIVIO.parse2int(row.Cells[fid.Index].Value) >= 101 && DRAVIVIO.parse2int(row.Cells[fid.Index].Value) <= 103)
                        row.Selected = true;
                Assert.Equal(3, grid.SelectedRows.Count);

                Call(ft, "btn_pospt_down_Click", null, EventArgs.Empty);   // renumber pos_pt from the first
                Call(ft, "btn_link_down_Click", null, EventArgs.Empty);    // chain them through n1/p1
                var a = ft.dSet.segments.FindByid(101); var b = ft.dSet.segments.FindByid(102); var c = ft.dSet.segments.FindByid(103);
                Assert.Equal(new[] { 5, 6, 7 }, new int[] { a.pos_pt, b.pos_pt, c.pos_pt });
                // Each segment points to the next through n1 and back through p1.
                Assert.Equal(102, a.n1); Assert.Equal(101, b.p1); Assert.Equal(103, b.n1); Assert.Equal(102, c.p1);
                // The last selected segment gets no successor.
                Assert.Equal(0, c.n1);
            }
        }

        [Fact]
        public void FlagDialogWritesTheTickedBitsToTheSegment()
        {
            using (var ft = NewProjectForm())
            {
                var seg = ft.dSet.segments.FindByid(101);
                // Bit 0 is already set, so the dialog must keep it while adding another.
                seg.start = 1; seg.end = 100; seg.flag = 0x0001;
                ft.Show();
                Fld<TabControl>(ft, "tabControl1").SelectedTab = Fld<TabPage>(ft, "tab_plant");
                Call(ft, "calcSegments");
                Application.DoEvents();
                var grid = Fld<DataGridView>(ft, "grid_segments");
                var hex = Fld<DataGridViewColumn>(ft, "fflag_hex");
                grid.ClearSelection();
                // Row 0 is segment 101, the only segment with a range here.
                grid.Rows[0].Selected = true;
                string[] texts = null;
                // The dialog is not a message box or file dialog, so the action fills it in: it
                // keeps the box texts, ticks box 7 and clicks OK.
                using (new DialogAnswerer(DialogResult.OK, null, f =>
                {
                    var boxes = f.Controls.OfType<CheckBox>().ToList();
                    texts = boxes.Select(b => b.Text).ToArray();
                    boxes[7].Checked = true;                                 // stop point in the middle
                    f.Controls.OfType<Button>().First(b => b.Name == "btn_ok").PerformClick();
                }))
                    Call(ft, "grid_segments_CellMouseClick", grid, new DataGridViewCellMouseEventArgs(hex.Index, 0, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)));
                // Each box text is the two-digit flag number, two spaces and the project's
                // description of that flag.
                Assert.Equal("07  " + ft.dSet.flags.FindBynr(7).description, texts[7]);   // flag texts of the project
                // Ticking box 7 adds bit 0x80 to the existing 0x01, giving 0x81.
                Assert.Equal(0x81, seg.flag);
                // The grid cell is refreshed with the new flag at once.
                Assert.Equal("0x0081", grid.Rows[0].Cells[hex.Index].Value);
            }
        }

        [Fact]
        public void CopiedAndInsertedSegmentShowsItsHexFlag()
        {
            using (var ft = NewProjectForm())
            {
                for (int id = 101; id <= 104; id++)
                {
                    var r = ft.dSet.segments.FindByid(id);
                    // Segments 101 to 104 get starts 1000 to 4000 and flags 1 to 4.
                    r.start = (uint)(id - 100) * 1000; r.end = r.start + 999; r.flag = (ushort)(id - 100);
                }
                ft.Show();
                Fld<TabControl>(ft, "tabControl1").SelectedTab = Fld<TabPage>(ft, "tab_plant");
                // Ticking the box rebuilds the rows so empty segments such as 105 show up too.
                Fld<CheckBox>(ft, "check_leere_seg").Checked = true;          // show empty segments: the rows are rebuilt
                Application.DoEvents();
                var grid = Fld<DataGridView>(ft, "grid_segments");
                var fid = Fld<DataGridViewColumn>(ft, "fid");
                var hex = Fld<DataGridViewColumn>(ft, "fflag_hex");
                // The lookup searches the rows on every call, since inserting rebuilds them.
                Func<int, DataGridViewRow> row = id => grid.Rows.Cast<DataGridViewRow>().Single(r => DRAVIVIO.parse2int(r.Cells[fid.Index].Value) == id);
                grid.ClearSelection();
                row(101).Selected = true;
                // Copies segment 101, start 1000 and flag 1.
                Call(ft, "btn_copy_segs_Click", null, EventArgs.Empty);
                grid.ClearSelection();
                // The copy goes in at the selected empty segment 105.
                row(105).Selected = true;
                using (new DialogAnswerer(DialogResult.Yes))                   // insert and move the following ones
                    Call(ft, "btn_insert_segs_Click", null, EventArgs.Empty);
                Application.DoEvents();
                // Segment 105 gets the copied start 1000.
                Assert.Equal(1000u, ft.dSet.segments.FindByid(105).start);
                Assert.Equal("0x0001", row(105).Cells[hex.Index].Value);
                // Row 104 lies before the insert place and keeps its flag 4.
                Assert.Equal("0x0004", row(104).Cells[hex.Index].Value);
            }
        }
    }

    /// <summary>
    /// Answers the modal windows the code under test opens, as a user would: message boxes with
    /// the given answer, file dialogs with the given file and "Open"/"Save". Runs as a WinForms
    /// timer, which ticks inside the modal loop. Keeps the texts of the message boxes it answered.
    /// </summary>
    internal sealed class DialogAnswerer : IDisposable
    {
        /// <summary>
        /// This is the Windows Forms timer, which ticks on the UI thread every 150 ms; each tick
        /// scans the open windows once.
        /// </summary>
        readonly Timer timer = new Timer { Interval = 150 };
        /// <summary>
        /// One entry is added per tick that finds a message box still open.
        /// </summary>
        public readonly System.Collections.Generic.List<string> Seen = new System.Collections.Generic.List<string>();
        /// <summary>
        /// Public so a test can change the file between dialogs.
        /// </summary>
        public string File;
        /// <summary>
        /// Counts the ticks on which each file dialog was seen.
        /// </summary>
        readonly System.Collections.Generic.Dictionary<Form, int> shown = new System.Collections.Generic.Dictionary<Form, int>();

        /// <summary>
        /// answer goes to every message box; file to every file dialog; other is called on any
        /// other modal window.
        /// </summary>
        public DialogAnswerer(DialogResult answer, string file = null, Action<Form> other = null)
        {
            File = file;
            // The handler runs again on every tick until Dispose, so other may see the same window
            // more than once.
            timer.Tick += (s, e) =>
            {
                // The list is copied first because answering closes forms and changes OpenForms.
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only windows shown modally and still visible are answered.
                    if (!f.Modal || !f.Visible) continue;
                    // A file dialog is recognised by an editable plain ComboBox and an Open or
                    // Save button among its direct controls.
                    var fileBox = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle != ComboBoxStyle.DropDownList);
                    var open = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Open" || b.Text == "Save");
                    // Message boxes are recognised by type name, and their text is read from a
                    // private field.
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Seen.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        // Setting DialogResult ends the modal loop and closes the box.
                        f.DialogResult = answer;
                    }
                    else if (fileBox != null && open != null && File != null)
                    {
                        // a file dialog answered before it has settled returns Cancel under Mono
                        shown[f] = shown.TryGetValue(f, out int n) ? n + 1 : 1;
                        // The first tick that sees the dialog is skipped, so the file is entered
                        // on the second, 150 to 300 ms after it opened.
                        if (shown[f] < 2) continue;
                        fileBox.Text = File;
                        // Clicking the button accepts the file name typed in the box.
                        open.PerformClick();
                    }
                    else if (other != null)
                        other(f);
                }
            };
            // Ticks only arrive while a message loop runs, such as the modal loop of the dialog.
            timer.Start();
        }

        /// <summary>
        /// Stopping the timer ends the answering when the using block is left.
        /// </summary>
        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }
}
