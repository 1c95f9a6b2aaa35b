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
        static readonly rentaLin.ConsoleWrite log = (s, v, c, l, w) => s;

        public RentaLinMcuTests()
        {
            WindowsFormsSynchronizationContext.AutoInstall = false;   // as rentaLin's Program.Main
        }

        /// <summary>PLC stand-in on its own loopback address (C_ads always uses port 8003) and a link to it.</summary>
        static ServiceHostAndAds Plc(string ip, S_params pars)
        {
            var plc = new PlcStandIn.PlcMemory(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt")));
            var host = PlcStandIn.Program.Start(plc, ip, 8003);
            pars.ads_wcf_ip = ip;
            var ads = new C_ads(new C_ads.CAdsParams(pars));
            Assert.True(ads.open(null, null), C_ads.adsFault);
            return new ServiceHostAndAds { plc = plc, host = host, ads = ads };
        }

        class ServiceHostAndAds : IDisposable
        {
            public PlcStandIn.PlcMemory plc;
            public System.ServiceModel.ServiceHost host;
            public C_ads ads;
            public void Dispose() { ads.close(); host.Close(); }
        }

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
            var pars = new S_params { tcu_min = 1, tcu_max = 1, act_seg_count = 2 };
            using (var p = Plc("127.0.0.41", pars))
            {
                var ie = new ImExport(log, p.ads, pars);
                Assert.Equal(20500u, ie.version_act);          // read at connect, selects GVL_Tables
                var ds = new DS();
                var a = seg(ds, 101);
                a.start = 1; a.end = 500; a.pos_pt = 7; a.n1 = 102; a.flag = 0x81; a.id_distance = 3; a.xstart = 12.5; a.text = "Weiche 1";
                var b = seg(ds, 102);
                b.start = 501; b.end = 900; b.p1 = 101; b.block = 4; b.id_v_axis3 = 9; b.yinfo = -3;
                Assert.True(ie.SegsToMCU(ds, new ToolStripProgressBar(), false, pars));

                // the PLC takes the downloaded copy over on the store command
                int len = pars.act_seg_count * (pars.datalen + pars.textlen + 4);
                p.plc.Write1("", 851, "GVL_Tables.allSegments[1]", p.plc.Read1("", 851, "GVL_Tables.allSegments_copy[1]", len));

                var up = new DS();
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
                    Assert.Equal(x.end - x.start + 1, y.laenge);
                }
            }
        }

        [Fact]
        public void ProjectKeyOfAnotherProjectBlocksTheDownload()
        {
            var pars = new S_params { project_key = 99 };
            using (var p = Plc("127.0.0.42", pars))
            {
                using (var dlg = new FormPrjKey(p.ads, log, pars))
                    Assert.True(dlg.compare_codes());            // key 0 on the MCU: any project may download
                p.ads.writeValue("GVL.act_params.project_key", (ushort)1234);
                using (var dlg = new FormPrjKey(p.ads, log, pars))
                    Assert.False(dlg.compare_codes());           // menu_to_idm_Click stops here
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
                p.ads.writeValue("GVL_Const.NOV_ERR_IDX_FIRST", (uint)64);
                p.ads.writeValue("GVL_Const.NOV_ERR_ITEMCOUNT", (uint)2);
                p.ads.writeValue("GVL_Const.NOV_ERR_LEN", (uint)64);
                var rec = new byte[64];                          // record 2 stays empty
                Array.Copy(BitConverter.GetBytes((ushort)2024), 0, rec, 0, 2);
                rec[2] = 5; rec[6] = 17; rec[8] = 13; rec[10] = 45;
                rec[16] = 0x12; rec[17] = 0x34; rec[18] = 3;      // error, state, tcu
                Array.Copy(BitConverter.GetBytes((ushort)42), 0, rec, 20, 2);   // vehicle
                rec[31] = 0x02;                                   // cid
                p.plc.Write2("", 300, 49156, 64, rec);

                var ds = new DS();
                using (var sl = new Stoerliste(p.ads, ds))
                    sl.menu_read_errors_Click(null, EventArgs.Empty);
                var row = Assert.Single(ds.errorlist.Cast<DS.errorlistRow>());
                Assert.Equal(new DateTime(2024, 5, 17, 13, 45, 0), row.datetime);
                Assert.Equal(3, row.tcu); Assert.Equal(42, row.fz); Assert.Equal(2, row.cid);
                Assert.True(row.isError);
                Assert.NotEqual("", row.text);
            }
        }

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
            var plc = new PlcStandIn.PlcMemory(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt")));
            var host = PlcStandIn.Program.Start(plc, "127.0.0.44", 8003);
            try
            {
                using (var ft = RentaLinPlantTests.NewProjectForm())
                {
                    ft.pars.ads_wcf_ip = "127.0.0.44";
                    plc.Write1("", 851, "GVL_IO.err_ads_len", BitConverter.GetBytes((ushort)32));   // one new fault
                    plc.Write1("", 851, "GVL_IO.err_list_ads", FaultRecord(0x02, 1));
                    ft.menu_connect_Click(null, EventArgs.Empty);
                    for (int i = 0; i < 100 && ft.adsStatus != FormTabellen.ADS_CONNECTED; i++)
                    {
                        Thread.Sleep(100);
                        RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);   // the timer of the window
                    }
                    Assert.Equal(FormTabellen.ADS_CONNECTED, ft.adsStatus);
                    RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);      // shows the new status
                    Assert.Contains("MCU v2.5.0", ft.lbl_ads.Text);
                    Assert.Equal(Color.Green, ft.btn_ads_icon.BackColor);

                    // the main window (not a child of 005) polls the fault list too; the CRC warning of the
                    // first connect (a dialog) is behind us
                    ft.isChild = false;
                    for (int i = 0; i < 50 && p_ads(ft).getValue("GVL_IO.err_ads_len", typeof(ushort)) != 0; i++)
                    {
                        Thread.Sleep(100);
                        RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);
                    }
                    // the poll took the fault from the MCU; the error list turns it into a row, the window blinks its count
                    Assert.Equal(0L, p_ads(ft).getValue("GVL_IO.err_ads_len", typeof(ushort)));
                    var sl = RentaLinPlantTests.Fld<Stoerliste>(ft, "stoerliste");
                    RentaLinPlantTests.Call(sl, "timer1_Tick", null, EventArgs.Empty);
                    Assert.Equal(1, sl.nNewFaults);
                    Assert.Single(ft.dSet.errorlist.Rows.Cast<object>());
                    for (int i = 0; i < 50 && !RentaLinPlantTests.Fld<bool>(ft, "adsThreadDone"); i++) Thread.Sleep(100);
                    RentaLinPlantTests.Call(ft, "ton_connection_Tick", null, EventArgs.Empty);
                    Assert.Equal(CLang.getMsgStrings("msg_error_count", "1"), RentaLinPlantTests.Fld<ToolStripStatusLabel>(ft, "lbl_errorlist").Text);

                    ft.menu_connect_Click(null, EventArgs.Empty);                  // disconnect
                    Assert.Equal(FormTabellen.ADS_NOT_CONNECTED, ft.adsStatus);
                    Assert.Equal(Color.Red, ft.btn_ads_icon.BackColor);
                }
            }
            finally { host.Close(); }
        }

        static C_ads p_ads(FormTabellen ft) { return ft.ads; }

        [Fact]
        public void DownloadWritesTheProjectToTheMcuAndStoresIt()
        {
            var pars = new S_params();
            using (var p = Plc("127.0.0.45", pars))
            using (var ft = RentaLinPlantTests.NewProjectForm())
            {
                ft.pars.ads_wcf_ip = pars.ads_wcf_ip;
                ft.ads = p.ads;
                FormTabellen.imexport = new ImExport(ft.consoleWrite, p.ads, ft.pars);
                var ver = FormTabellen.imexport.version_act;        // read at connect
                var a = ft.dSet.segments.FindByid(101); a.start = 1; a.end = 500; a.text = "S1";
                ft.pars.prj_name = "Halle 3";
                ft.mcu_download(false, false, false);

                Assert.Equal(0x4300L, p.ads.getValue("GVL.setStatus", typeof(ushort)));          // store command
                var r = p.ads.getReader(pars.datalen + pars.textlen + 4, "GVL_Tables.allSegments_copy[1]");
                Assert.Equal(1u, r.ReadUInt32());
                Assert.Equal(500u, r.ReadUInt32());
                Assert.StartsWith("Halle 3", System.Text.Encoding.UTF8.GetString(p.ads.getBytes("GVL.act_params_copy.prj_name", 7)));
            }
        }
    }
}
