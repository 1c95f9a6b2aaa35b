/*
 * Drives the rentaLin MCU jobs against an in-process PLC server built from PlcStandIn.PlcMemory,
 * seeded from PlcStandIn.seed.txt and reached through a real C_ads link. Most tests start their
 * own host through Plc on a separate loopback address and dispose the link and host at the end.
 * Some write straight into the PlcMemory by symbol or raw address, then check what the rentaLin
 * classes read from it. Others run rentaLin code and then read back what it wrote. Several tests
 * share FormTabellen's static imexport, which is why the class sits in the "forms" collection.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using altadex;
using dravivio;
using rentaLin;
using Xunit;

namespace suite.tests
{
    /// <summary>004 rentaLin: the MCU jobs (ImExport, FormPrjKey, Stoerliste) against the PLC stand-in.</summary>
    [Collection("forms")]   // FormTabellen.imexport and userLvl are static: one test at a time (as RentaLinFormTests)
    public class RentaLinMcuTests
    {
        /// <summary>
        /// A logging delegate that returns its message string unchanged and ignores the other four
        /// arguments, so ImExport and FormPrjKey can log without a console.
        /// </summary>
        static readonly rentaLin.ConsoleWrite log = (s, v, c, l, w) => s;

        /// <summary>
        /// xUnit builds a new instance for each test, so this setting is applied again before every
        /// test.
        /// </summary>
        public RentaLinMcuTests()
        {
            // With AutoInstall off, creating controls does not install a WinForms synchronization
            // context on the test thread.
            WindowsFormsSynchronizationContext.AutoInstall = false;   // as rentaLin's Program.Main
        }

        /// <summary>PLC stand-in on its own loopback address (C_ads always uses port 8003) and a link to it.</summary>
        static ServiceHostAndAds Plc(string ip, S_params pars)
        {
            // Each call builds a fresh PlcMemory from the seed file in the test output folder, so
            // no test sees values written by another.
            var plc = new PlcStandIn.PlcMemory(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt")));
            var host = PlcStandIn.Program.Start(plc, ip, 8003);
            // The address must be set before CAdsParams is built from pars, so the link is aimed
            // at the host just started.
            pars.ads_wcf_ip = ip;
            var ads = new C_ads(new C_ads.CAdsParams(pars));
            // If open fails, the assertion message is the text held in C_ads.adsFault.
            Assert.True(ads.open(null, null), C_ads.adsFault);
            return new ServiceHostAndAds { plc = plc, host = host, ads = ads };
        }

        /// <summary>
        /// Bundles the memory, its host and the link so one using block can tear all three down.
        /// </summary>
        class ServiceHostAndAds : IDisposable
        {
            public PlcStandIn.PlcMemory plc;
            public System.ServiceModel.ServiceHost host;
            public C_ads ads;
            /// <summary>
            /// The client link is closed first, then the service host.
            /// </summary>
            public void Dispose() { ads.close(); host.Close(); }
        }

        /// <summary>
        /// Adds a segment row whose id is split into TCU and segment number. For example, id 101
        /// gives tcu_no 1 and seg_no 1, and id 102 gives tcu_no 1 and seg_no 2. The byte casts fit
        /// ids up to 25599.
        /// </summary>
        static DS.segmentsRow seg(DS ds, int id)
        {
            var s = ds.segments.NewsegmentsRow();
            s.id = id; s.tcu_no = (byte)(id / 100); s.seg_no = (byte)(id % 100);
            ds.segments.AddsegmentsRow(s);
            return s;
        }

        [Fact]
        public void SegmentsDownloadedAndUploadedComeBackTheSame()
        {
            // One TCU and two active segments, matching the two rows sent below.
            var pars = new S_params { tcu_min = 1, tcu_max = 1, act_seg_count = 2 };
            using (var p = Plc("127.0.0.41", pars))
            {
                var ie = new ImExport(log, p.ads, pars);
                Assert.Equal(20500u, ie.version_act);          // read at connect, selects GVL_Tables
                var ds = new DS();
                var a = seg(ds, 101);
                // Sets a spread of column types (unsigned range, byte flag, double, text) so a
                // wrong offset in the record layout shows up as a mismatch.
                a.start = 1; a.end = 500; a.pos_pt = 7; a.n1 = 102; a.flag = 0x81; a.id_distance = 3; a.xstart = 12.5; a.text = "Weiche 1";
                var b = seg(ds, 102);
                b.start = 501; b.end = 900; b.p1 = 101; b.block = 4; b.id_v_axis3 = 9; b.yinfo = -3;
                // SegsToMCU must report success before the store command is sent.
                Assert.True(ie.SegsToMCU(ds, new ToolStripProgressBar(), false, pars));

                p.ads.writeCMD(CACMD.write_tabs1_32);      // the PLC takes the downloaded copy over on the store command

                var up = new DS();
                // The upload table gets rows 101 and 102 before the read. The comparison then
                // looks both rows up by id in each table.
                seg(up, 101); seg(up, 102);
                Assert.True(ie.SegsFromMCU(up, null, false));
                foreach (var id in new[] { 101, 102 })
                {
                    var x = ds.segments.FindByid(id);
                    var y = up.segments.FindByid(id);
                    Assert.Equal(x.start, y.start); Assert.Equal(x.end, y.end); Assert.Equal(x.pos_pt, y.pos_pt);
                    Assert.Equal(x.n1, y.n1); Assert.Equal(x.p1, y.p1); Assert.Equal(x.flag, y.flag); Assert.Equal(x.block, y.block);
                    Assert.Equal(x.id_distance, y.id_distance); Assert.Equal(x.id_v_axis3, y.id_v_axis3);
                    Assert.Equal(x.xstart, y.xstart); Assert.Equal(x.yinfo, y.yinfo); Assert.Equal(x.text, y.text);
                    // laenge is derived from the range. For segment 101 that is 500 − 1 + 1 = 500,
                    // and for segment 102 it is 900 − 501 + 1 = 400.
                    Assert.Equal(x.end - x.start + 1, y.laenge);
                }
            }
        }

        [Fact]
        public void ProjectKeyOfAnotherProjectBlocksTheDownload()
        {
            // The PC project carries key 99, while the MCU seed starts with key 0.
            var pars = new S_params { project_key = 99 };
            using (var p = Plc("127.0.0.42", pars))
            {
                using (var dlg = new FormPrjKey(p.ads, log, pars))
                    Assert.True(dlg.compare_codes());            // key 0 on the MCU: any project may download
                // The MCU now holds key 1234, which differs from the PC's 99.
                p.ads.writeValue("GVL.act_params.project_key", (ushort)1234);
                using (var dlg = new FormPrjKey(p.ads, log, pars))
                    Assert.False(dlg.compare_codes());           // menu_to_idm_Click stops here
                // With matching keys, the comparison passes again.
                pars.project_key = 1234;
                using (var dlg = new FormPrjKey(p.ads, log, pars))
                    Assert.True(dlg.compare_codes());
            }
        }

        [Fact]
        public void ErrorListReadsTheFaultLogOfTheMcu()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.43", pars))
            {
                // These three constants set where the fault list starts, how many records it has
                // and how long each record is: two records of 64 bytes from 64 on.
                p.ads.writeValue("GVL_Const.NOV_ERR_IDX_FIRST", (uint)64);
                p.ads.writeValue("GVL_Const.NOV_ERR_ITEMCOUNT", (uint)2);
                p.ads.writeValue("GVL_Const.NOV_ERR_LEN", (uint)64);
                var rec = new byte[64];                          // record 2 stays empty
                // The year is stored little-endian in bytes 0–1. Month, day, hour and minute sit
                // in bytes 2, 6, 8 and 10, which gives the DateTime asserted below.
                Array.Copy(BitConverter.GetBytes((ushort)2024), 0, rec, 0, 2);
                rec[2] = 5; rec[6] = 17; rec[8] = 13; rec[10] = 45;
                rec[16] = 0x12; rec[17] = 0x34; rec[18] = 3;      // error, state, tcu
                Array.Copy(BitConverter.GetBytes((ushort)42), 0, rec, 20, 2);   // vehicle
                rec[31] = 0x02;                                   // cid
                // The record is written straight into the PlcMemory by index group and offset, not
                // through the C_ads link.
                p.plc.Write2("", 300, 49156, 64, rec);

                var ds = new DS();
                // The Stoerliste is disposed after the read, but the rows it added stay in ds.
                using (var sl = new Stoerliste(p.ads, ds))
                    sl.menu_read_errors_Click(null, EventArgs.Empty);
                // Exactly one row is expected, so the all-zero second record must not produce a
                // row.
                var row = Assert.Single(ds.errorlist.Cast<DS.errorlistRow>());
                Assert.Equal(new DateTime(2024, 5, 17, 13, 45, 0), row.datetime);
                Assert.Equal(3, row.tcu); Assert.Equal(42, row.fz); Assert.Equal(2, row.cid);
                Assert.True(row.isError);
                // The row text has to be filled in from the record, so it may not stay empty.
                Assert.NotEqual("", row.text);
            }
        }

        /// <summary>
        /// Builds a 32-byte fault record with the same date layout as the 64-byte record above,
        /// with the TCU in byte 18 and the cid in byte 31.
        /// </summary>
        static byte[] FaultRecord(byte cid, byte tcu)
        {
            var rec = new byte[32];
            Array.Copy(BitConverter.GetBytes((ushort)2024), 0, rec, 0, 2);
            rec[2] = 5; rec[6] = 17; rec[8] = 13; rec[10] = 45;
            rec[18] = tcu; rec[31] = cid;
            return rec;
        }

        [Fact]
        public void ConnectPollsTheMcuAndCountsNewFaults()
        {
            // This test starts its own host instead of using Plc, because here the form opens its
            // own link through menu_connect_Click.
            var plc = new PlcStandIn.PlcMemory(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt")));
            var host = PlcStandIn.Program.Start(plc, "127.0.0.44", 8003);
            try
            {
                using (var ft = RentaLinPlantTests.NewProjectForm())
                {
                    ft.pars.ads_wcf_ip = "127.0.0.44";
                    // A length of 32 bytes equals one FaultRecord, so the MCU reports exactly one
                    // pending fault.
                    plc.Write1("", 851, "GVL_IO.err_ads_len", BitConverter.GetBytes((ushort)32));   // one new fault
                    plc.Write1("", 851, "GVL_IO.err_list_ads", FaultRecord(0x02, 1));
                    // The connect runs off the UI thread. The loop below waits up to 100 × 100 ms
                    // and fires the form's timer by hand, since no message loop runs here.
                    ft.menu_connect_Click(null, EventArgs.Empty);
                    for (int i = 0; i < 100 && ft.adsStatus != FormTabellen.ADS_CONNECTED; i++)
                    {
                        Thread.Sleep(100);
                        RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);   // the timer of the window
                    }
                    Assert.Equal(FormTabellen.ADS_CONNECTED, ft.adsStatus);
                    // One more tick is needed so the label and icon reflect the connected state.
                    RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);      // shows the new status
                    Assert.Contains("MCU v2.5.0", ft.lbl_ads.Text);
                    Assert.Equal(Color.Green, ft.btn_ads_icon.BackColor);

                    // the main window (not a child of 005) polls the fault list too; the CRC warning of the
                    // first connect (a dialog) is behind us
                    ft.isChild = false;
                    // Waits up to 50 × 100 ms for the poll to take the fault, which shows as
                    // err_ads_len dropping back to 0. The form's ads is read afresh on each pass
                    // through p_ads.
                    for (int i = 0; i < 50 && p_ads(ft).getValue("GVL_IO.err_ads_len", typeof(ushort)) != 0; i++)
                    {
                        Thread.Sleep(100);
                        RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);
                    }
                    // the poll took the fault from the MCU; the error list turns it into a row, the window blinks its count
                    Assert.Equal(0L, p_ads(ft).getValue("GVL_IO.err_ads_len", typeof(ushort)));
                    // The Stoerliste's own timer turns the fetched fault into an errorlist row and
                    // counts it as new.
                    var sl = RentaLinPlantTests.Fld<Stoerliste>(ft, "stoerliste");
                    RentaLinPlantTests.Call(sl, "timer1_Tick", null, EventArgs.Empty);
                    Assert.Equal(1, sl.nNewFaults);
                    Assert.Single(ft.dSet.errorlist.Rows.Cast<object>());
                    // Waits for the form's ADS thread to finish before the next tick, so the
                    // status bar shows the final count.
                    for (int i = 0; i < 50 && !RentaLinPlantTests.Fld<bool>(ft, "adsThreadDone"); i++) Thread.Sleep(100);
                    RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);
                    // The expected text is the localized message with the count "1" filled in.
                    Assert.Equal(CLang.getMsgStrings("msg_error_count", "1"), RentaLinPlantTests.Fld<ToolStripStatusLabel>(ft, "lbl_errorlist").Text);

                    // A second click on the same menu item toggles the connection off.
                    ft.menu_connect_Click(null, EventArgs.Empty);                  // disconnect
                    Assert.Equal(FormTabellen.ADS_NOT_CONNECTED, ft.adsStatus);
                    Assert.Equal(Color.Red, ft.btn_ads_icon.BackColor);
                }
            }
            finally { host.Close(); }
        }

        /// <summary>
        /// Reads ft.ads at each call, so the loops above always query the link the form is using at
        /// that moment.
        /// </summary>
        static C_ads p_ads(FormTabellen ft) { return ft.ads; }

        [Fact]
        public void DownloadWritesTheProjectToTheMcuAndStoresIt()
        {
            // In this test pars only serves the link and the record sizes. The form keeps its own
            // ft.pars.
            var pars = new S_params();
            using (var p = Plc("127.0.0.45", pars))
            using (var ft = RentaLinPlantTests.NewProjectForm())
            {
                ft.pars.ads_wcf_ip = pars.ads_wcf_ip;
                // The form gets the test's link and a fresh static ImExport, the same wiring
                // ConnectedForm uses.
                ft.ads = p.ads;
                FormTabellen.imexport = new ImExport(ft.consoleWrite, p.ads, ft.pars);
                var ver = FormTabellen.imexport.version_act;        // read at connect
                // Segment 101 already exists in a new project, so it can be looked up and edited.
                var a = ft.dSet.segments.FindByid(101); a.start = 1; a.end = 500; a.text = "S1";
                ft.pars.prj_name = "Halle 3";
                // Runs the download with all three flags false.
                ft.mcu_download(false, false, false);

                // After the download, setStatus holds the store command value.
                Assert.Equal(0x4300L, p.ads.getValue("GVL.setStatus", typeof(ushort)));          // store command
                // The reader spans one segment record (datalen + textlen + 4 bytes). Its first two
                // UInt32 values are start 1 and end 500.
                var r = p.ads.getReader(pars.datalen + pars.textlen + 4, "GVL_Tables.allSegments_copy[1]");
                Assert.Equal(1u, r.ReadUInt32());
                Assert.Equal(500u, r.ReadUInt32());
                // Seven bytes are read, exactly the length of "Halle 3".
                Assert.StartsWith("Halle 3", System.Text.Encoding.UTF8.GetString(p.ads.getBytes("GVL.act_params_copy.prj_name", 7)));
            }
        }

        /// <summary>The main window with a new project, connected to a PLC stand-in as menu_connect_Click and its thread do.</summary>
        static FormTabellen ConnectedForm(ServiceHostAndAds p)
        {
            // Builds a form already linked to the host the same way
            // DownloadWritesTheProjectToTheMcuAndStoresIt does, skipping the connect thread. The
            // static FormTabellen.imexport is replaced on each call.
            var ft = RentaLinPlantTests.NewProjectForm();
            ft.pars.ads_wcf_ip = p.ads.pars.ads_wcf_ip;
            ft.ads = p.ads;
            FormTabellen.imexport = new ImExport(ft.consoleWrite, p.ads, ft.pars);
            // Reads the version through the new ImExport, as the download test does after
            // connecting.
            var ver = FormTabellen.imexport.version_act;
            return ft;
        }

        [Fact]
        public void UploadReadsTheProjectFromTheMcu()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.46", pars))
            using (var ft = ConnectedForm(p))
            {
                // what the MCU holds: segment 101 of another project
                var other = new DS();
                // The MCU gets segment 101 with values that differ from the new project's, so the
                // upload visibly replaces them.
                var a = seg(other, 101); a.start = 11; a.end = 222; a.pos_pt = 5; a.text = "MCU";
                FormTabellen.imexport.SegsToMCU(other, new ToolStripProgressBar(), false, pars);
                p.ads.writeCMD(CACMD.write_tabs1_32);      // store command: the PLC takes the downloaded copy over

                // DialogAnswerer answers the confirmation question with Yes while the upload runs.
                using (var answer = new DialogAnswerer(DialogResult.Yes))
                    ft.menu_from_idm_Click(null, EventArgs.Empty);
                var s = ft.dSet.segments.FindByid(101);
                // Every value checked here must come from the MCU copy written above.
                Assert.Equal(11u, s.start); Assert.Equal(222u, s.end); Assert.Equal(5, s.pos_pt); Assert.Equal("MCU", s.text);
                Assert.Equal("Neues Projekt", ft.pars.prj_name);                        // GVL.act_params.prj_name of the MCU
                Assert.Equal("127.0.0.46", ft.pars.ads_wcf_ip);                         // the route of this PC is kept
            }
        }

        [Fact]
        public void RestartCommandsReachTheMcu()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.47", pars))
            using (var ft = ConnectedForm(p))
            {
                // With "No" answered, setStatus must keep its seed value 0.
                using (var answer = new DialogAnswerer(DialogResult.No))
                    RentaLinPlantTests.Call(ft, "menu_restart_mcu_Click", null, EventArgs.Empty);
                Assert.Equal(0L, p.ads.getValue("GVL.setStatus", typeof(ushort)));      // "No": nothing sent
                using (var answer = new DialogAnswerer(DialogResult.Yes))
                    RentaLinPlantTests.Call(ft, "menu_restart_mcu_Click", null, EventArgs.Empty);
                // With "Yes" answered, the restart command lands in setStatus.
                Assert.Equal((long)CACMD.mcu_restart, p.ads.getValue("GVL.setStatus", typeof(ushort)));
                using (var answer = new DialogAnswerer(DialogResult.Yes))
                    RentaLinPlantTests.Call(ft, "menu_restart_tcrt_Click", null, EventArgs.Empty);
                // The TwinCAT restart is seen in the PlcMemory as ADS state Reset on port 10000.
                Assert.Equal(altadex.TcAdsService.AdsState.Reset, p.plc.ReadState("", 10000).AdsState);  // TwinCAT system service
            }
        }

        [Fact]
        public void VehicleDataAndAVehicleTableComeFromTheMcu()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.48", pars))
            using (var ft = ConnectedForm(p))
            {
                // A 64-byte vehicle record: number in bytes 0–1, position in bytes 4–7, state A in
                // byte 12, TCU in byte 50, segment in bytes 56–57 and command A in byte 60.
                var veh = new byte[64];                                   // GVL_IO.veh_visu_list[1]
                Array.Copy(BitConverter.GetBytes((ushort)42), 0, veh, 0, 2);
                Array.Copy(BitConverter.GetBytes(1234u), 0, veh, 4, 4);   // position
                veh[12] = 0x81;                                           // state A
                veh[50] = 1;                                              // tcu
                Array.Copy(BitConverter.GetBytes((ushort)105), 0, veh, 56, 2);   // segment
                veh[60] = 0x90;                                           // command A
                // The counts tell the import how many records of each list to read, one vehicle
                // and one TCU.
                p.ads.writeValue("GVL_IO.veh_visu_cnt", (ushort)1);
                p.plc.Write1("", 851, "GVL_IO.veh_visu_list", veh);
                p.ads.writeValue("GVL_IO.tcu_visu_cnt", (ushort)1);
                // The 8-byte TCU record must yield command 0x11, state 0x22, fz_count 1 and
                // reg_count 3 in the assertions below.
                p.plc.Write1("", 851, "GVL_IO.tcu_visu_list", new byte[] { 1, 0x11, 0x22, 0, 1, 3, 0, 0 });

                var live = new DS();
                var tcu = live.tcu;
                var fz = live.fz;
                // fzDataFromMCU returns 1, matching veh_visu_cnt, and fills the tcu and fz tables
                // of a separate DS.
                Assert.Equal(1, FormTabellen.imexport.fzDataFromMCU(tcu, fz));
                var f = fz.FindByfz_no(42);
                Assert.True(f.act); Assert.Equal(1234u, f.pos_1); Assert.Equal(0x81, f.state_a); Assert.Equal(1, f.tcu_no);
                Assert.Equal(105, f.seg_id); Assert.Equal(0x90, f.cmd_a);
                var t1 = tcu.FindBynumber(1);
                Assert.Equal(0x11, t1.command); Assert.Equal(0x22, t1.state); Assert.Equal(1, t1.fz_count); Assert.Equal(3, t1.reg_count);

                // table 2 of vehicle 42: the request goes to the MCU, the MCU answers with the table
                var tab = RentaLinPlantTests.Fld<System.Collections.Generic.List<TableTab>>(ft, "tabs").Single(t => t.tabParams.tabIndex == 2);
                // requestTabFromVeh writes a table request for vehicle 42 into job_get_tab.
                Assert.True(FormTabellen.imexport.requestTabFromVeh(tab.tabParams, 42));
                var job = p.ads.getBytes("ACYCLIC_COMM.job_get_tab", 512);
                // Byte 21 and byte 503 are checked against fixed values, and bytes 22–23 hold the
                // vehicle number 42 little-endian.
                Assert.Equal(81, job[21]); Assert.Equal(42, BitConverter.ToUInt16(job, 22)); Assert.Equal(1, job[503]);
                var answer = new byte[476];
                answer[6] = 0x34; answer[7] = 0x12;                       // after the 6-byte header
                p.plc.Write1("", 851, "ACYCLIC_COMM.job_get_tab.data", answer);
                // Done is set to 2 before the import, and importTabFromVeh returns that same 2.
                p.ads.writeValue("ACYCLIC_COMM.job_get_tab.done", (byte)2);
                byte[] data = null;
                Assert.Equal(2, FormTabellen.imexport.importTabFromVeh(tab, ref data));
                // 240 bytes of table data come out of the 476-byte answer, starting with the two
                // bytes placed after the header.
                Assert.Equal(240, data.Length);
                Assert.Equal(0x34, data[0]); Assert.Equal(0x12, data[1]);
                Assert.Equal(0L, p.ads.getValue("ACYCLIC_COMM.job_get_tab.done", typeof(byte)));   // handshake reset
            }
        }

        [Fact]
        public void DebugBufferOfTheMcuIsLoggedToAFile()
        {
            var pars = new S_params();
            // A unique temporary file name, so parallel or repeated runs don't read each other's
            // output.
            string file = Path.Combine(Path.GetTempPath(), "rl_debug_" + Guid.NewGuid().ToString("N") + ".txt");
            using (var p = Plc("127.0.0.49", pars))
            using (var ft = ConnectedForm(p))
            {
                var buf = new byte[100];
                Array.Copy(BitConverter.GetBytes((ushort)4711), 0, buf, 0, 2);
                Array.Copy(BitConverter.GetBytes((ushort)815), 0, buf, 98, 2);
                p.plc.Write1("", 851, "GVL.fbDebug.adsBuffer", buf);
                // new_buffer = 1 marks the 100 bytes as ready to be taken.
                p.ads.writeValue("GVL.fbDebug.new_buffer", (byte)1);
                using (new DialogAnswerer(DialogResult.OK, file))
                    RentaLinPlantTests.Call(ft, "menu_debug_Click", null, EventArgs.Empty);       // on: asks for the file
                // One tick writes the buffer to the file and clears new_buffer.
                RentaLinPlantTests.Call(ft, "ton_debug_Tick", null, EventArgs.Empty);             // the timer's poll
                Assert.Equal(0L, p.ads.getValue("GVL.fbDebug.new_buffer", typeof(byte)));        // buffer taken
                RentaLinPlantTests.Call(ft, "menu_debug_Click", null, EventArgs.Empty);           // off: closes the file
            }
            try
            {
                var lines = File.ReadAllLines(file);
                Assert.Equal(50, lines.Length);
                Assert.Equal("4711", lines[0]);
                Assert.Equal("815", lines[49]);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void EthernetIpSettingsAreReadAndWritten()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.50", pars))
            using (var ft = ConnectedForm(p))
            {
                // The connection status is set by hand because ConnectedForm does not run the
                // connect thread.
                ft.adsStatus = FormTabellen.ADS_CONNECTED;
                ft.btn_ads_icon.BackColor = Color.Green;                 // as setAdsStatus shows a connection
                p.ads.writeValue("GVL_Const.PN_MAX_MODULE_COUNT", (ushort)1);
                p.ads.writeValue("GVL_Const.EIP_DEVICE_COUNT", (byte)1);
                p.ads.writeValue("TCP_PN.str_EIP_Settings[1].nIPAddr", 0x0A000105u);      // the PLC keeps the address high byte first
                p.ads.writeValue("TCP_PN.str_EIP_Settings[1].nSubNet", 0xFFFFFF00u);
                p.ads.writeValue("TCP_PN.str_EIP_Settings[1].nGateway", 0x0A000101u);
                using (var f = new FormENIP(ft))
                {
                    // Load and one timer tick fill the current-address boxes from the PLC.
                    RentaLinPlantTests.Call(f, "FormENIP_Load", null, EventArgs.Empty);
                    RentaLinPlantTests.Call(f, "timer1_Tick", null, EventArgs.Empty);
                    Assert.Equal("10.0.1.5", RentaLinPlantTests.Fld<TextBox>(f, "txt_pn_ip").Text);
                    Assert.Equal("255.255.255.0", RentaLinPlantTests.Fld<TextBox>(f, "txt_pn_sub").Text);
                    Assert.Equal("10.0.1.1", RentaLinPlantTests.Fld<TextBox>(f, "txt_pn_gateway").Text);

                    f.txt_pn_ip_new.Text = "10.0.2.7"; f.txt_pn_sub_new.Text = "255.255.0.0"; f.txt_pn_gateway_new.Text = "10.0.2.1";
                    // Save writes the new addresses as text and sets the execute flag.
                    RentaLinPlantTests.Call(f, "btn_save_Click", null, EventArgs.Empty);
                }
                Assert.Equal("10.0.2.7", System.Text.Encoding.ASCII.GetString(p.ads.getBytes("TCP_PN.fBs_eip_params_set[1].sIP_Addr", 8)));
                Assert.Equal("10.0.2.1", System.Text.Encoding.ASCII.GetString(p.ads.getBytes("TCP_PN.fBs_eip_params_set[1].sGateway", 8)));
                // bExecute = 1 shows the write was triggered for device 1.
                Assert.Equal(1L, p.ads.getValue("TCP_PN.fBs_eip_params_set[1].bExecute", typeof(byte)));
            }
        }

        [Fact]
        public void SingleTableGoesDownAndComesBackUp()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.51", pars))
            using (var ft = ConnectedForm(p))
            {
                // Table tab 2 of the form, taken from its private tabs list.
                var tab = RentaLinPlantTests.Fld<System.Collections.Generic.List<TableTab>>(ft, "tabs").Single(t => t.tabParams.tabIndex == 2);
                // Returns the i-th data row of tab 2, ordered by nr, so pc(0) and pc(1) are the
                // table's first two entries.
                Func<int, DS.dataRow> pc = i => ft.dSet.data.Cast<DS.dataRow>().Where(r => r.tabIndex == 2).OrderBy(r => r.nr).ElementAt(i);
                pc(0).value_dec = 0x1234; pc(1).value_dec = 77;
                using (new DialogAnswerer(DialogResult.Yes))
                    RentaLinPlantTests.Call(tab, "btn_down_single_Click", null, EventArgs.Empty);
                Assert.Equal((long)CACMD.write_tabs1_32, p.ads.getValue("GVL.setStatus", typeof(ushort)));
                var b = p.ads.getBytes("GVL_Tables.tables_01_20[2]", 4);
                // Each value takes two little-endian bytes: 0x1234 gives 0x34, 0x12, and 77 gives
                // 77, 0.
                Assert.Equal(new byte[] { 0x34, 0x12, 77, 0 }, b);

                // The PC value is changed after the download, so the refresh below must show the
                // MCU's 0x1234, not 5.
                pc(0).value_dec = 5;                                       // changed on the PC only
                RentaLinPlantTests.Call(tab, "btn_refresh_Click", null, EventArgs.Empty);   // MCU column
                Assert.Equal(0x1234, tab.myTableData.myMCURows[0].value_dec);
                Assert.Equal(77, tab.myTableData.myMCURows[1].value_dec);

                // The software-switch flags are captured before the single upload to prove it
                // leaves them unchanged.
                bool[] switches = ft.dSet.swswitches.Select(r => r.flag).ToArray();        // tab 1's software switches
                RentaLinPlantTests.Call(tab, "btn_up_single_Click", null, EventArgs.Empty);  // MCU values into the PC column
                Assert.Equal(0x1234, pc(0).value_dec);
                Assert.Equal(switches, ft.dSet.swswitches.Select(r => r.flag).ToArray());
            }
        }

        [Fact]
        public void ErrorListIsSavedLoadedAndFiltered()
        {
            var ds = new DS();
            string file = Path.Combine(Path.GetTempPath(), "rl_errors_" + Guid.NewGuid().ToString("N") + ".xml");
            // The Stoerliste gets no link here, since saving, loading and filtering do not touch
            // the MCU.
            using (var sl = new Stoerliste(null, ds))
            {
                foreach (var rec in new[] { FaultRecord(0x02, 3), FaultRecord(0x05, 4), FaultRecord(0xD2, 4) })
                {
                    var row = ds.errorlist.NewerrorlistRow();
                    // getError parses the record at offset 0 into the row and must report success
                    // for all three cids.
                    Assert.True(sl.getError(rec, 0, row));
                    ds.errorlist.AdderrorlistRow(row);
                }
                // Mono's file dialog now and then returns Cancel to an early click: each step is tried again then
                for (int i = 0; i < 3 && !File.Exists(file); i++)
                    using (new DialogAnswerer(DialogResult.OK, file))
                        RentaLinPlantTests.Call(sl, "btn_save_Click", null, EventArgs.Empty);
                // The table is emptied so the rows counted after loading can only come from the
                // file.
                ds.errorlist.Clear();
                for (int i = 0; i < 3 && ds.errorlist.Rows.Count == 0; i++)
                    using (new DialogAnswerer(DialogResult.OK, file))
                        RentaLinPlantTests.Call(sl, "btn_load_Click", null, EventArgs.Empty);
                // All three rows come back from the file.
                Assert.Equal(3, ds.errorlist.Rows.Count);
                Assert.False(ds.errorlist.Cast<DS.errorlistRow>().Single(r => r.cid == 0xD2).isError);   // watchdog: no error

                var grid = RentaLinPlantTests.Fld<Zuby.ADGV.AdvancedDataGridView>(sl, "grid_errors");
                var bs = RentaLinPlantTests.Fld<BindingSource>(sl, "errorlistBindingSource");
                grid.SetColumnFilter("tcu", "4");                          // the header menu of column "tcu"
                // Two of the three records carry TCU 4, so the filter keeps two rows in the
                // binding source.
                Assert.Equal(2, bs.Count);
                RentaLinPlantTests.Call(sl, "btn_del_filter_Click", null, EventArgs.Empty);
                // Clearing the filter shows all three rows again.
                Assert.Equal(3, bs.Count);
            }
            // The file is deleted only after the Stoerliste has been disposed.
            File.Delete(file);
        }

        [Fact]
        public void SegmentsAreComparedWithTheMcu()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.52", pars))
            using (var ft = ConnectedForm(p))
            {
                // The status is set by hand, as in the Ethernet test.
                ft.adsStatus = FormTabellen.ADS_CONNECTED;
                var other = new DS();
                // The MCU copy gets start 7 and end 70, unlike the new project's segment.
                var a = seg(other, 101); a.start = 7; a.end = 70;
                FormTabellen.imexport.SegsToMCU(other, new ToolStripProgressBar(), false, pars);
                p.ads.writeCMD(CACMD.write_tabs1_32);      // store command: the PLC takes the downloaded copy over

                RentaLinPlantTests.Call(ft, "menu_segcmp_mcu_Click", null, EventArgs.Empty);
                // The comparison mode is switched on, and the MCU segments go into dsCmp.
                Assert.True(RentaLinPlantTests.Fld<bool>(ft, "bCompareSegments"));
                var cmp = RentaLinPlantTests.Fld<DS>(ft, "dsCmp").segments.FindByid(101);
                Assert.Equal(7u, cmp.start); Assert.Equal(70u, cmp.end);
                // The project's own segment 101 keeps end 0, so the comparison did not write into
                // dSet.
                Assert.Equal(0u, ft.dSet.segments.FindByid(101).end);      // the project stays as it is
            }
        }

        /// <summary>
        /// Builds an 18-byte vehicle status record: number at offset 0, position at offset 4,
        /// segment at offset 8. The remaining fields stay zero.
        /// </summary>
        static byte[] VehicleStatus(ushort no, uint pos, ushort segment)
        {
            var rec = new byte[18];                                   // number, error, position, segment, tcu, pos2, status
            Array.Copy(BitConverter.GetBytes(no), 0, rec, 0, 2);
            Array.Copy(BitConverter.GetBytes(pos), 0, rec, 4, 4);
            Array.Copy(BitConverter.GetBytes(segment), 0, rec, 8, 2);
            return rec;
        }

        [Fact]
        public void VehicleInspectionFollowsAVehicleOfTheSendBuffer()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.53", pars))
            using (var ft = ConnectedForm(p))
            {
                ft.adsStatus = FormTabellen.ADS_CONNECTED;
                // Offset of the first vehicle record in the send buffer. For a single TCU, (1 − 1
                // + 1) × 2 + 4 + 16 = 22.
                int first = (ft.pars.tcu_max - ft.pars.tcu_min + 1) * 2 + 4 + 16;
                var buf = new byte[2400];
                VehicleStatus(31, 2368, 103).CopyTo(buf, first);
                VehicleStatus(7, 5120, 104).CopyTo(buf, first + 18);
                // Record 60 starts 18 × 59 = 1062 bytes after the first one, which checks that the
                // inspection reaches records deep in the buffer.
                VehicleStatus(60, 9000, 105).CopyTo(buf, first + 18 * 59);   // far into the 2400 bytes
                p.plc.Write1("", 851, "TCP_PN.pn_devices[1].buffer_snd", buf);

                RentaLinPlantTests.Call(ft, "menu_vehicle_inspect_Click", null, EventArgs.Empty);
                // The inspection window is opened as a form owned by ft, so exactly one is
                // expected among its owned forms.
                var vi = ft.OwnedForms.OfType<FormVehicleInspect>().Single();
                // Each tick looks up the vehicle number typed into num_veh and rewrites lbl_veh.
                RentaLinPlantTests.Call(vi, "ton_Tick", null, EventArgs.Empty);
                var text = RentaLinPlantTests.Fld<Label>(vi, "lbl_veh");
                Assert.Contains("No.31", text.Text);
                Assert.Contains("Pos.1: 2368", text.Text);
                Assert.Contains("Seg.:  103", text.Text);

                // Switching the number to 7 must make the next tick show the second record.
                RentaLinPlantTests.Fld<TextBox>(vi, "num_veh").Text = "7";
                RentaLinPlantTests.Call(vi, "ton_Tick", null, EventArgs.Empty);
                Assert.Contains("Pos.1: 5120", text.Text);
                Assert.Contains("Seg.:  104", text.Text);

                RentaLinPlantTests.Fld<TextBox>(vi, "num_veh").Text = "60";
                RentaLinPlantTests.Call(vi, "ton_Tick", null, EventArgs.Empty);
                Assert.Contains("Seg.:  105", text.Text);

                RentaLinPlantTests.Fld<TextBox>(vi, "num_veh").Text = "99";   // no record: the last text stays
                RentaLinPlantTests.Call(vi, "ton_Tick", null, EventArgs.Empty);
                Assert.Contains("No.60", text.Text);
                // The window is closed before the using block disposes the form and the link.
                vi.Close();
            }
        }
    }
}
