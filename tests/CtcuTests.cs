using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SmallDHCPServer_C;
using tcu_log;
using Xunit;

namespace suite.tests
{
    /// <summary>CTCU (006, used by 005 and 006) against the TCU stand-in on 127.0.0.2.</summary>
    public class CtcuTests : IDisposable
    {
        internal static int FreePort(string ip)
        {
            UdpClient c = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), 0));
            int port = ((IPEndPoint)c.Client.LocalEndPoint).Port;
            c.Close();
            return port;
        }

        internal static bool Wait(Func<bool> done, int ms = 5000)
        {
            int start = Environment.TickCount;
            while (!done())
            {
                if (Environment.TickCount - start > ms) return false;
                Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>A settings file as the programs write it: every column, local address 127.0.0.1 and a free port.</summary>
        internal static void WriteSettings(string file)
        {
            AppDataSet ds = new AppDataSet();
            AppDataSet.parsRow row = ds.pars.NewparsRow();
            row.ipLocal = "127.0.0.1";
            row.portLocal = (ushort)FreePort("127.0.0.1");
            ds.pars.AddparsRow(row);
            ds.pars.WriteXml(file);
        }

        TcuStandIn.TcuStandIn sim;
        clsUDP udp;
        CParams pars;
        CTCU tcu;

        public CtcuTests()
        {
            int simPort = FreePort("127.0.0.2");
            sim = new TcuStandIn.TcuStandIn("127.0.0.2", simPort, 7, "00-50-C2-55-00-07", 4711, 200, 40);
            new Thread(sim.Run) { IsBackground = true }.Start();
            udp = new clsUDP(FreePort("127.0.0.1"), simPort, "127.0.0.1");
            pars = new CParams(new AppDataSet());
            tcu = new CTCU(pars, "127.0.0.2", null, udp, null);
            udp.DataRcvd += tcu.cUdp_Update_DataRcvd;
        }

        public void Dispose()
        {
            tcu.dispose();
            udp.StopListener();
            sim.Stop();
        }

        void readAll()
        {
            Assert.True(Wait(() => tcu.commands.Count == 0));
            Assert.True(tcu.updated());
        }

        [Fact]
        public void AllValuesAreReadAndTheTcuComesOnline()
        {
            readAll();
            tcu.checkCommunication();
            Assert.True(tcu.data.online);
            Assert.True(tcu.status_changed);
            Assert.Equal("00-50-C2-55-00-07", tcu.data.mac);
            Assert.Equal(4711u, tcu.data.sn);
            Assert.Equal(7, tcu.data.tcu_no_act);
            Assert.Equal("TCU7", tcu.data.newHostname);
        }

        [Fact]
        public void ChangedSettingsReachTheTcuWhichRestarts()
        {
            readAll();
            tcu.data.newHostname = "tcu-neu";
            tcu.data.newTcu = 9;
            tcu.sendSetAllValues();
            Assert.True(Wait(() => tcu.commands.Count == 0));
            Assert.Equal("tcu-neu", sim.get("hostname"));
            Assert.Equal(1, sim.resets);
            tcu.updated();
            Assert.Equal(9, tcu.data.tcu_no_act);
        }

        [Fact]
        public void FirmwareOfAllLinesReaches100Percent()
        {
            string file = Path.GetTempFileName();
            // 300 bytes at 0x08000000 in S3 lines of 16 bytes, cut into blocks for sending
            using (StreamWriter w = new StreamWriter(file))
            {
                for (int a = 0; a < 300; a += 16)
                {
                    int n = Math.Min(16, 300 - a);
                    byte[] rec = new byte[n + 5];
                    rec[0] = (byte)(n + 5);
                    byte[] adr = BitConverter.GetBytes(0x08000000 + a);
                    rec[1] = adr[3]; rec[2] = adr[2]; rec[3] = adr[1]; rec[4] = adr[0];
                    for (int i = 0; i < n; i++) rec[5 + i] = (byte)(a + i);
                    byte sum = 0;
                    foreach (byte b in rec) sum += b;
                    w.WriteLine("S3" + BitConverter.ToString(rec).Replace("-", "") + ((byte)~sum).ToString("X2"));
                }
            }
            pars.asciiType = 1;
            pars.srecStream = new StreamReader(file);
            Assert.Equal("", pars.srecError);
            Assert.Equal(3, pars.outList.Count);

            readAll();
            Assert.True(tcu.startSwUpdate());
            Assert.True(Wait(() => tcu.progress >= 1));
            Assert.Equal(1f, tcu.progress);
            Assert.Equal(3, sim.firmware.Count);
            Assert.Equal(43, sim.firmware[0x08000100][43]);
            Assert.Equal(1, sim.resets);
        }

        [Fact]
        public void AnUnpluggedTcuTurnsOffline()
        {
            readAll();
            tcu.checkCommunication();
            tcu.status_changed = false;
            sim.Stop();
            Assert.True(Wait(() => { tcu.checkCommunication(); return tcu.status_changed; }, CTCU.ONLINE_TIMEOUT + 2000));
            Assert.False(tcu.data.online);
        }

        [Fact]
        public void LogEntriesArriveIn16ByteBatches()
        {
            Assert.True(Wait(() => sim.log.Count >= 40));
            int got = 0;
            Assert.True(Wait(() =>
            {
                if (tcu.commands.Count == 0) tcu.sendGetValue(CTCU.IDX_LOG);
                if (tcu.logList != null)
                {
                    lock (tcu.logList)
                    {
                        got += tcu.logList.Count;
                        tcu.logList = null;
                    }
                }
                return got >= sim.log.Count;
            }));
            Assert.Equal(sim.log.Count, got);
        }
    }
}
