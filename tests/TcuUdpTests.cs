/*
 * Tests the tcu_udp configurator TCUCfgMain and its CParams. Covered are parsing of S-record and
 * Intel HEX firmware, the subnet check used before an address transfer, keeping options and the
 * TCU list across a restart, one EtherCAT cycle on the window's buffers, and writing project
 * tables as acyclic requests. A firmware file is parsed when a reader is assigned to
 * CParams.srecStream, with the result in outList and srecError. The window tests turn off
 * WindowsFormsSynchronizationContext.AutoInstall before creating a form.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using dravivio;
using tcu_log;
using tcu_udp;
using Xunit;

namespace suite.tests
{
    /// <summary>tcu_udp (005): firmware files, the address checks of "Übertragen", the options.</summary>
    [Collection("forms")]
    public class TcuUdpTests
    {
        /// <summary>
        /// Writes the lines to a temporary file and sets asciiType (1 for S-record, 2 for Intel HEX
        /// in these tests) before assigning srecStream, since the assignment does the parsing. The
        /// reader is closed once the assignment returns.
        /// </summary>
        static CParams parse(byte asciiType, params string[] lines)
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, lines);
            CParams pars = new CParams(new dbDataSet());
            pars.asciiType = asciiType;
            using (StreamReader r = new StreamReader(file))
                pars.srecStream = r;
            return pars;
        }

        [Fact]
        public void SRecordFileIsCutIntoBlocksAndABadChecksumIsReported()
        {
            // S0 header, two S3 data lines of 4 bytes at 0x00001000/0x00001004, S7 end
            CParams pars = parse(1, "S00600004844521B", "S3090000100001020304DC", "S3090000100405060708C8", "S70500001000EA");
            // The two data lines at 0x1000 and 0x1004 follow each other without a gap, so they
            // must end up in one block. Its 8 data bytes start at offset 9 of the block's data
            // array.
            Assert.Equal("", pars.srecError);
            Assert.Single(pars.outList);
            Assert.Equal(0x1000u, pars.outList[0].fileAdr);
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, new ArraySegment<byte>(pars.outList[0].data, 9, 8));

            // Only the last line's checksum differs (C9 instead of C8), which must yield msg_1037.
            pars = parse(1, "S3090000100001020304DC", "S3090000100405060708C9");
            Assert.Equal(CLang.getMsgStrings("msg_1037", null), pars.srecError);
        }

        [Fact]
        public void IntelHexLinesGetTheirBankAddress()
        {
            // extended linear address 0x0801, then 4 data bytes at offset 0x0010, end of file
            CParams pars = parse(2, ":020000040801F1", ":040010001122334442", ":00000001FF");
            // An extended linear address gives the upper 16 bits: 0x0801 << 16 + 0x0010 =
            // 0x08010010.
            Assert.Equal("", pars.srecError);
            Assert.Equal(0x08010010u, pars.outList[0].fileAdr);
            Assert.Equal(4, pars.outList[0].fileLen);

            // extended segment address 0x1000 (times 16), then the same data line
            pars = parse(2, ":020000021000EC", ":040010001122334442", ":00000001FF");
            // An extended segment address is multiplied by 16: 0x1000 * 16 + 0x0010 = 0x10010.
            Assert.Equal(0x10010u, pars.outList[0].fileAdr);

            // A line cut short after its address must yield msg_1038.
            pars = parse(2, ":040010001122334442", ":040014");
            Assert.Equal(CLang.getMsgStrings("msg_1038", null), pars.srecError);
        }

        [Theory]
        [InlineData("192.168.1.5", "255.255.255.0", true)]
        [InlineData("192.168.1.0", "255.255.255.0", false)]     // the network itself
        [InlineData("192.168.1.255", "255.255.255.0", false)]   // its broadcast address
        public void TransferChecksTheNewAddressAgainstItsSubnet(string ip, string mask, bool accepted)
        {
            // GetMaskedAddress, GetBroadcastAddress and GetNetworkAddress are extension methods
            // from the dravivio namespace. The test repeats the window's check and expects an
            // address to be rejected if it is the network address itself or the broadcast address.
            IPAddress a = IPAddress.Parse(ip), m = IPAddress.Parse(mask);
            // the check of btn_set_tcu_values_Click
            bool rejected = a.GetMaskedAddress(m).ToString() == "0.0.0.0" || a.GetBroadcastAddress(m).Equals(a);
            Assert.Equal(accepted, !rejected);
            Assert.Equal("192.168.1.0", a.GetNetworkAddress(m).ToString());
        }

        [Fact]
        public void OptionsAndTheTcuListAreKeptOverARestartAndTheFirmwareFileIsLoaded()
        {
            // A temporary config folder is set through XDG_CONFIG_HOME and the variable is
            // restored at the end.
            string dir = Path.Combine(Path.GetTempPath(), "tcu_udp_tests_" + Guid.NewGuid().ToString("N"));
            string oldConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", dir);
            string cfg = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "LJU");
            Directory.CreateDirectory(cfg);
            CtcuTests.WriteSettings(Path.Combine(cfg, "tcu_configurator.xml"));
            string fw = Path.Combine(dir, "fw.s19");
            File.WriteAllLines(fw, new[] { "S3090000100001020304DC" });

            // Keeps the form from installing a WindowsFormsSynchronizationContext on the test
            // thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            TCUCfgMain form = new TCUCfgMain();
            form.Show();
            Application.DoEvents();
            CParams pars = (CParams)typeof(TCUCfgMain).GetField("pars", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            // The port and firmware file are changed and outList is emptied. loadOptions(false)
            // must then load the file again, turning the label green and producing one block.
            pars.row.portRemote = 50123;
            pars.row.srecFile = fw;
            pars.outList.Clear();
            typeof(TCUCfgMain).GetMethod("loadOptions", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { false });
            ToolStripStatusLabel srec = (ToolStripStatusLabel)typeof(TCUCfgMain).GetField("lbl_srec", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            Assert.Equal(Color.Green, srec.BackColor);
            Assert.Single(pars.outList);
            var list = (System.Collections.Generic.List<CTCU>)typeof(TCUCfgMain).GetField("tcuList", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            // Closing the window saves this TCU, and the second window must read the port, the
            // firmware file and this entry back.
            list.Add(new CTCU(pars, "127.0.0.9", null, null, null));      // a TCU in the list, saved on close
            form.Close();

            form = new TCUCfgMain();
            form.Show();
            Application.DoEvents();
            pars = (CParams)typeof(TCUCfgMain).GetField("pars", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            Assert.Equal(50123, pars.row.portRemote);
            Assert.Equal(fw, pars.row.srecFile);
            list = (System.Collections.Generic.List<CTCU>)typeof(TCUCfgMain).GetField("tcuList", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            Assert.Equal("127.0.0.9", Assert.Single(list).ip_act);
            form.Close();
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", oldConfigHome);
        }

        /// <summary>
        /// Returns early where no adapter is found. Otherwise it sets command rows, fills the input
        /// buffer and calls ton_ec_Tick once. The output holds TCU field a 0x05, vehicle 300 as
        /// 0x2C 0x01 at bytes 4–5, and fields a and b 0x12, 0x34.
        /// </summary>
        [Fact]
        public void EtherCatImagesFollowTheCommandGridsAndFillTheStatusGrids()
        {
            var adapters = TCUCfgMain.GetAvailableInterfaces();
            if (adapters.Count == 0) return;                          // the cycle runs only on a real adapter
            WindowsFormsSynchronizationContext.AutoInstall = false;
            TCUCfgMain form = new TCUCfgMain();
            Func<string, object> f = n => typeof(TCUCfgMain).GetField(n, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            ComboBox cb = (ComboBox)f("cb_ec_adapter");
            cb.Items.Add(adapters[0].Item1);
            cb.SelectedIndex = cb.Items.Count - 1;
            System.Data.DataRow veh = (System.Data.DataRow)f("cmd_veh"), tcu = (System.Data.DataRow)f("cmd_tcu");
            tcu["a"] = "05"; veh["nr"] = 300; veh["a"] = "12"; veh["b"] = "34";
            ((TextBox)f("txt_cmd_distance")).Text = "1000";
            byte[] inp = (byte[])f("buffer_ecin");
            // Input bytes: 7 at byte 2 becomes state_tcu nr. 0x012C = 300 at bytes 8–9 becomes
            // vehicle nr. 0x2710 = 10000 at bytes 12–13 becomes pos1.
            inp[2] = 7; inp[8] = 0x2C; inp[9] = 0x01; inp[12] = 0x10; inp[13] = 0x27;
            typeof(TCUCfgMain).GetMethod("ton_ec_Tick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, null });

            byte[] outp = (byte[])f("buffer_ecout");
            Assert.Equal(new byte[] { 0x05, 1, 1, 0, 0x2C, 0x01, 0x12, 0x34 }, new ArraySegment<byte>(outp, 0, 8));
            Assert.Equal(492, outp.Length);
            System.Data.DataRow state = (System.Data.DataRow)f("state_veh");
            Assert.Equal(300, Convert.ToInt32(state["nr"]));
            Assert.Equal(10000, Convert.ToInt32(state["pos1"]));
            Assert.Equal(7, Convert.ToInt32(((System.Data.DataRow)f("state_tcu"))["nr"]));
            form.Dispose();
        }

        /// <summary>
        /// The table writes are checked without a bus. A thread polls the static ecReadWrite every
        /// 2 ms, records each request not yet done and sets bDone. tables_0_ToMCU must write
        /// subindex 127 with 188 bytes, then table 1 goes to subindex 16 with the length from its
        /// bytes column.
        /// </summary>
        [Fact]
        public void ProjectTablesAreWrittenToTheTcuObjects()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;
            TCUCfgMain form = new TCUCfgMain();
            rentaLin.FormTabellen ft = (rentaLin.FormTabellen)typeof(TCUCfgMain).GetField("ft", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(form);
            var written = new System.Collections.Generic.List<TCUCfgMain.EcAcyclic>();
            bool stop = false;
            // stands in for the EtherCAT thread: takes each acyclic request and reports it done
            var bus = new System.Threading.Thread(() =>
            {
                while (!stop)
                {
                    TCUCfgMain.EcAcyclic r = TCUCfgMain.ecReadWrite;
                    // Locks written while adding, since the test thread reads the list after Join.
                    if (r != null && !r.bDone) { lock (written) written.Add(r); r.bDone = true; }
                    System.Threading.Thread.Sleep(2);
                }
            });
            bus.Start();
            // a project: TelsaLix's default tables
            string defaults = (string)typeof(rentaLin.FormTabellen).Assembly.GetType("rentaLin.Properties.Resources")
                .GetProperty("defaultTables_en_GB", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // The default tables come from the en_GB resource string, and table 1 is switched to
            // AutoSync before writing.
            ft.dSet.ReadXml(new StringReader(defaults));
            System.Data.DataRow[] def1 = ft.dSet.table_defs.Select("tab_id = 1");
            Assert.NotEmpty(def1);
            def1[0]["mode"] = "AutoSync";
            try
            {
                Assert.True(form.tables_0_ToMCU(ft.dSet, ft.pars));
                Assert.True(form.tables1_20ToMCU(ft.dSet, ft.pars));
            }
            finally
            {
                // Stops the polling thread and waits for it before the recorded requests are
                // checked.
                stop = true;
                bus.Join();
                form.Dispose();
            }
            Assert.Equal(127, written[0].sub);
            Assert.Equal(188, written[0].len);
            Assert.Equal(16, written[1].sub);                       // table 1 -> subindex 16, its own length
            Assert.Equal(Convert.ToInt32(def1[0]["bytes"]), written[1].len);
        }
    }
}
