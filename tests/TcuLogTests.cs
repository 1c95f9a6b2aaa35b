using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using tcu_log;
using Xunit;

namespace suite.tests
{
    /// <summary>tcu_log's main window (006) driven through its own members, against the TCU stand-in.</summary>
    [Collection("forms")]
    public class TcuLogTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance of the class for each test, so every test gets its own
        /// settings folder.
        /// </summary>
        readonly string configDir = Path.Combine(Path.GetTempPath(), "tcu_log_tests_" + Guid.NewGuid().ToString("N"));
        TcuStandIn.TcuStandIn sim;
        TCULogMain form;
        /// <summary>
        /// Saved so Dispose can restore the variable for later tests.
        /// </summary>
        readonly string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public TcuLogTests()
        {
            // the program's settings folder (ApplicationData) points at a folder of this test run
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", configDir);
            // The settings file has to exist before start creates the window, which reads it from
            // this folder.
            string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU") + "/";
            Directory.CreateDirectory(dir);
            CtcuTests.WriteSettings(dir + "tcu_log.xml");
        }

        public void Dispose()
        {
            // IsDisposed is checked because some tests close the window themselves.
            if (form != null && !form.IsDisposed) form.Close();
            if (sim != null) sim.Stop();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }

        /// <summary>
        /// Reads an instance field by name, public or not. An unknown name leaves GetField
        /// returning null, and the GetValue call then throws.
        /// </summary>
        static object F(object o, string name)
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Finds only non-public instance methods; args must match the method's parameters.
        /// </summary>
        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>
        /// Returns true once done holds, or false after ms milliseconds. Application.DoEvents
        /// processes queued window messages on each 10 ms round. Pump(() =&gt; false, ms) is used
        /// as a plain wait that keeps the window running.
        /// </summary>
        static bool Pump(Func<bool> done, int ms = 8000)
        {
            int start = Environment.TickCount;
            while (!done())
            {
                if (Environment.TickCount - start > ms) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>Starts a stand-in and the window; the window listens on 127.0.0.1 and knows the stand-in.</summary>
        CTCU start(int count)
        {
            // The simulator's port becomes the window's portRemote below. The simulator is created
            // with serial 333, which start waits for, and with count log entries (30 in the first
            // test).
            int port = CtcuTests.FreePort("127.0.0.2");
            sim = new TcuStandIn.TcuStandIn("127.0.0.2", port, 3, "00-50-C2-55-00-03", 333, 500, count);
            // A background thread does not keep the test process alive if Stop is never reached.
            new Thread(sim.Run) { IsBackground = true }.Start();
            form = new TCULogMain();
            form.Show();
            Application.DoEvents();
            // The parameters are changed after the window has loaded its settings. renewUDP(false)
            // then applies them and must succeed.
            CParams pars = (CParams)F(form, "pars");
            pars.row.ipLocal = "127.0.0.1";
            pars.row.portRemote = (ushort)port;
            Assert.True((bool)Call(form, "renewUDP", false));
            CTCU tcu = (CTCU)Call(form, "addTcu", "127.0.0.2");
            // The TCU counts as ready only when it is online and has reported serial 333.
            Assert.True(Pump(() => tcu.data.online && tcu.data.sn == 333));
            return tcu;
        }

        /// <summary>
        /// Read from the window's data set on every use.
        /// </summary>
        AppDataSet.logsDataTable logs { get { return ((AppDataSet)F(form, "dataSet")).logs; } }

        [Fact]
        public void LoggingReceivesTheEntriesAndItsFileGivesTheSameRowsOffline()
        {
            start(30);
            // GetTempFileName creates the file. Deleting it leaves an unused name for the logger
            // to create.
            string file = Path.GetTempFileName();
            File.Delete(file);
            ((TextBox)F(form, "txt_logfile")).Text = file;
            ((CheckBox)F(form, "check_loging_activated")).Checked = true;
            // Waits until the simulator has sent 30 entries and the window holds 30 rows.
            Assert.True(Pump(() => sim.log.Count == 30 && logs.Count == 30));
            ((CheckBox)F(form, "check_loging_activated")).Checked = false;
            // Rows are turned into text, with the time to the millisecond, so the live and offline
            // lists must match exactly.
            var live = new List<string>();
            foreach (AppDataSet.logsRow r in logs.Rows)
                live.Add(r.index + " " + r.FzModNr + " " + r.value + " " + r.time.ToString("HH:mm:ss.fff"));
            for (int i = 0; i < 30; i++)
                Assert.Equal(sim.log[i][0], logs[i].index);

            // The table is cleared, then the same file is read back offline. Equal lists show that
            // the file holds everything that was shown live.
            Call(form, "btn_logs_clear_Click", null, null);
            ((TextBox)F(form, "txt_log_files")).Text = file;
            Call(form, "btn_perform_logfiles_Click", null, null);
            var offline = new List<string>();
            foreach (AppDataSet.logsRow r in logs.Rows)
                offline.Add(r.index + " " + r.FzModNr + " " + r.value + " " + r.time.ToString("HH:mm:ss.fff"));
            Assert.Equal(live, offline);
        }

        [Fact]
        public void FilterIndex2BWithOneRowBeforeKeepsExactlyThoseRows()
        {
            // start(0): the simulator sends no live entries, so only the file below fills the
            // table.
            start(0);
            // offline file: 21, 2B, 21, F7, 2B, 2B, 21 (one byte TCU number + 16 bytes each)
            byte[] idx = { 0x21, 0x2B, 0x21, 0xF7, 0x2B, 0x2B, 0x21 };
            string file = Path.GetTempFileName();
            // Writes 17-byte entries: byte 0 is the TCU number 3, byte 1 the index, and byte 3 the
            // entry's position i. Byte 3 is what appears as FzModNr in the expected rows.
            using (FileStream fs = File.Create(file))
                for (int i = 0; i < idx.Length; i++)
                {
                    byte[] e = new byte[17];
                    e[0] = 3; e[1] = idx[i]; e[3] = (byte)i;
                    fs.Write(e, 0, 17);
                }
            // Filters on 0x2B and also keeps one row before each hit. 0x2B sits at positions 1, 4
            // and 5, so 0 and 3 are added and 2 and 6 are dropped. primary is 1 only for the hits
            // themselves.
            ComboBox cb = (ComboBox)F(form, "cb_index");
            cb.SelectedIndex = cb.FindString("0x2B");
            // The handler is given the button as its sender.
            Call(form, "btn_add_query_Click", F(form, "btn_add_query"), null);
            ((CheckBox)F(form, "check_filter_additional")).Checked = true;
            ((NumericUpDown)F(form, "num_filter_before")).Value = 1;
            ((TextBox)F(form, "txt_log_files")).Text = file;
            Call(form, "btn_perform_logfiles_Click", null, null);

            var rows = new List<string>();
            foreach (AppDataSet.logsRow r in logs.Rows)
                rows.Add(r.FzModNr + ":" + r.index.ToString("X2") + ":" + r.primary);
            Assert.Equal(new[] { "0:21:0", "1:2B:1", "3:F7:0", "4:2B:1", "5:2B:1" }, rows.ToArray());
        }

        [Fact]
        public void ALogIndexSendChangesOnlyTheChangedRows()
        {
            // The simulator starts with indices 0x01, 0x21 (repeated), 0x2B and 0xF7. The test
            // switches off 0x2B, switches on 0x20 with repeat, and sends.
            CTCU tcu = start(0);
            ((TabControl)F(form, "tabControl")).SelectedTab = (TabPage)F(form, "tab_log");
            Application.DoEvents();
            DataGridView grid = (DataGridView)F(form, "grid_log_params");
            // the stand-in's indices as read: 0x01, 0x21 (repeated), 0x2B, 0xF7
            Assert.True(Pump(() => ((AppDataSet)F(form, "dataSet")).log_parameter.Cast<AppDataSet.log_parameterRow>().Any(p => p.index == 0x21 && p.repeat)));
            // Selects exactly the grid rows whose first cell equals index and clears every other
            // selection.
            void select(byte index) { foreach (DataGridViewRow row in grid.Rows) row.Selected = (byte)row.Cells[0].Value == index; }
            select(0x2B);
            Call(form, "btn_deactivate_Click", null, null);
            select(0x20);
            Call(form, "btn_activate_Click", null, null);
            Call(form, "btn_repeat_Click", null, null);
            Call(form, "btn_set_log_parameter_Click", null, null);
            // The send is done once the TCU's command queue is empty.
            Assert.True(Pump(() => tcu.commands.Count == 0));
            // logCfg is a bitmap with index / 8 as the byte and index % 8 as the bit. Byte 0 =
            // 0x02 (0x01). Byte 4 = 0x03 (0x20 new, 0x21 kept). Byte 5 = 0x00 (0x2B cleared). Byte
            // 30 = 0x80 (0xF7).
            Assert.Equal(new byte[] { 0x02, 0x03, 0x00, 0x80 }, new[] { sim.logCfg[0], sim.logCfg[0x20 / 8], sim.logCfg[0x2B / 8], sim.logCfg[0xF7 / 8] });
            // The repeat bitmap starts at byte 32. Byte 36 = 0x03 marks 0x20 and 0x21 as repeated.
            Assert.Equal(0x03, sim.logCfg[32 + 0x20 / 8]);
        }

        [Fact]
        public void WithTwoTcusTheSelectedRowStaysPut()
        {
            CTCU first = start(0);
            var sim2 = new TcuStandIn.TcuStandIn("127.0.0.3", ((CParams)F(form, "pars")).row.portRemote, 4, "00-50-C2-55-00-04", 444, 500, 0);
            new Thread(sim2.Run) { IsBackground = true }.Start();
            try
            {
                CTCU second = (CTCU)Call(form, "addTcu", "127.0.0.3");
                Assert.True(Pump(() => second.data.online && second.data.sn == 444 && second.commands.Count == 0));
                Pump(() => false, 500);
                DataGridView grid = (DataGridView)F(form, "grid_tcus");
                int id = ((DataGridViewColumn)F(form, "Field_id1")).Index;
                // Makes the first TCU's row current by matching the Field_id1 column against its
                // id. After 3 s of answers from both TCUs, tcu_act must still be the first TCU.
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[id].Value.ToString() == first.id.ToString()).Cells[0];
                Pump(() => false, 3000);                                     // the keep-alive answers of both come in
                Assert.Same(first, F(form, "tcu_act"));
            }
            finally { sim2.Stop(); }
        }

        [Fact]
        public void TheTcuListIsKeptAndATcuCanBeDeletedAndOfflineOnesHidden()
        {
            start(0);
            // This TCU is kept in the list although it never answers. Closing the window saves the
            // list, and the new window must load both addresses in the same order.
            Call(form, "addTcu", "127.0.0.3");                         // nobody answers there
            form.Close();
            form = new TCULogMain();
            form.Show();
            List<CTCU> list = (List<CTCU>)F(form, "tcuList");
            Assert.Equal(new[] { "127.0.0.2", "127.0.0.3" }, list.ConvertAll(t => t.ip_act).ToArray());

            BindingSource bs = (BindingSource)F(form, "dttcusBindingSource");
            ((ToolStripMenuItem)F(form, "menu_hide_offline")).Checked = false;
            // After the handler runs with menu_hide_offline unchecked beforehand, the binding
            // source shows no rows.
            Call(form, "menu_hide_offline_Click", new object(), null);
            Assert.Equal(0, bs.Count);                                   // none online yet (own port differs)

            ((TextBox)F(form, "txt_id")).Text = list[1].id.ToString();
            Call(form, "menu_del_tcu_Click", null, null);
            Assert.Single(list);
            Assert.Single(((AppDataSet)F(form, "dataSet")).dt_tcus.Rows);
        }

        [Fact]
        public void LanguageSwitchRenamesTheLogIndices()
        {
            start(0);
            // The menu item is passed as the sender, and cb_index's texts must then be in the
            // chosen language.
            Call(form, "menu_lang_Click", F(form, "menu_de_DE"), null);
            ComboBox cb = (ComboBox)F(form, "cb_index");
            Assert.Equal("0x00 Alle", cb.Items[0]);
            Assert.Contains("0x2B FZ: Position geändert", cb.Items.Cast<string>());
            Call(form, "menu_lang_Click", F(form, "menu_en_GB"), null);
            // cb_index is fetched again before checking the English texts.
            Assert.Contains("0x2B VEH: position changed", ((ComboBox)F(form, "cb_index")).Items.Cast<string>());
        }
    }
}
