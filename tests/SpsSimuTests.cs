/*
 * Tests the SPS simulator's cyclic and acyclic TCP links over loopback sockets. Each test gets
 * parameters from pars, which picks free ports. The test then either plays the MCU itself with a
 * TcpListener or runs TCPServerSPS and checks both ends. TCP_cyclic has to be opened before send.
 * Data it receives is only processed when update is called, and poll calls update repeatedly until
 * a condition holds. The finally blocks close the client before stopping the listener or server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using dravivio;
using SPS_Simu;
using Xunit;

namespace suite.tests
{
    public class SpsSimuTests
    {
        /// <summary>
        /// Gets an unused port by binding port 0 on loopback and releasing it at once. Another
        /// socket can still take the port before the caller binds it.
        /// </summary>
        static int freePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        /// <summary>
        /// The two freePort calls give the first SPS entry separate cyclic and acyclic ports, and
        /// the TCU range is set to 1..2.
        /// </summary>
        static S_params pars()
        {
            var p = new S_params();
            p.endian_sps = 0;
            p.tcu_min = 1;
            p.tcu_max = 2;
            p.spsn[0].port_cycl = (ushort)freePort();
            p.spsn[0].port_acycl = (ushort)freePort();
            return p;
        }

        /// <summary>
        /// Calls update up to 100 times, 20 ms apart (about 2 s), and stops early once done returns
        /// true. st keeps the state array from the last update that returned one, and the update
        /// texts are joined into the return value. It returns even if done never holds, so the
        /// caller's asserts show the failure.
        /// </summary>
        static string poll(TCP_cyclic c, out ushort[] st, Func<bool> done)
        {
            string log = "", state = "";
            st = null;
            // done is checked before each sleep, so a condition that already holds costs no
            // update.
            for (int i = 0; i < 100 && !done(); i++)
            {
                Thread.Sleep(20);
                // state is passed by ref, so it carries over from one update to the next within
                // one poll.
                log += c.update(ref state, 0, out ushort[] s);
                if (s != null) st = s;
            }
            return log;
        }

        /// <summary>
        /// Acts as the MCU. It accepts the simulator's connection and checks the command frame byte
        /// by byte. It then writes status blocks back, first split over two writes and then two
        /// blocks in one write.
        /// </summary>
        [Fact]
        public void Cyclic_sends_command_frame_and_parses_status_into_dset()
        {
            S_params p = pars();
            DSet ds = new DSet();
            // One vehicle command row (vehicle 5, field a = "1F") and one TCU command row (TCU 2,
            // "81") provide the values found in the frame below.
            var f = ds.cycl_cmd_fz.Newcycl_cmd_fzRow();
            f.nr = "5"; f.a = "1F"; f.b = "02"; f.c = "00"; f.d = "00";
            ds.cycl_cmd_fz.Addcycl_cmd_fzRow(f);
            ds.cycl_cmd_tcus.Addcycl_cmd_tcusRow(2, "81");

            // The listener has to be running before open, which connects right away and must
            // return true.
            var lst = new TcpListener(IPAddress.Loopback, p.spsn[0].port_cycl);
            lst.Start();
            var c = new TCP_cyclic(ds, p);
            int cnt = 0;
            Assert.True(c.open("127.0.0.1", p.spsn[0].port_cycl, ref cnt));
            try
            {
                // AcceptTcpClient returns the connection made by open. ReadTimeout makes a missing
                // frame throw instead of hanging the test.
                using (TcpClient mcu = lst.AcceptTcpClient())
                {
                    NetworkStream ns = mcu.GetStream();
                    ns.ReadTimeout = 5000;
                    // 0x41 is the MCU command byte the asserts look for at offset 16.
                    c.send(new byte[8], 0x41, true);
                    // The loop keeps reading until all 118 bytes have arrived, because
                    // NetworkStream.Read may return fewer bytes than asked.
                    byte[] frame = new byte[118];
                    int n = 0;
                    while (n < frame.Length) n += ns.Read(frame, n, frame.Length - n);
                    Assert.Equal(0x55, frame[0]);
                    Assert.Equal(118, BitConverter.ToUInt16(frame, 12));   // 108 + 6 + 4
                    Assert.Equal(0x41, frame[16]);                          // MCU command
                    // The TCU command block starts at 16 + 16, and TCU 2 sits at index 1, so TCU
                    // numbers are counted from 1.
                    Assert.Equal(0x81, frame[16 + 16 + 1]);                 // TCU 2 command
                    Assert.Equal(1, BitConverter.ToUInt16(frame, 16 + 88)); // one vehicle record
                    // The vehicle record starts at 108: a ushort number (5), read with
                    // BitConverter in host byte order, followed by field a at 110.
                    Assert.Equal(5, BitConverter.ToUInt16(frame, 108));
                    Assert.Equal(0x1F, frame[110]);

                    // status answer: one vehicle at pos 1234 on TCU 2, TCU 2 state 0x21
                    Func<ushort, byte[]> answer = no =>
                    {
                        // Builds one status block: a 16-byte block header, the 152-byte MCU header
                        // and one 18-byte vehicle record. block_len is 16 + 152 + 18 + 4 = 190.
                        // The array from bh.toArray must be long enough for the copies at 16 and
                        // 168.
                        var st = new C_header_mcu_sps { status_idm = 0x3F, fz_cmd_count = 1, fz_cmd_len = 18 };
                        st.tcu_status[1] = 0x21;
                        var bh = new C_blockHeader { block_no = 1, block_cnt = 1, counter = 9, block_len = 16 + 152 + 18 + 4 };
                        byte[] ans = bh.toArray(true);
                        byte[] h = new byte[152];
                        st.toArray(h, true);
                        Array.Copy(h, 0, ans, 16, 152);
                        var v = new C_veh_status(new DSet().fz_stat) { number = no, pos1 = 1234, tcu_no = 2, a = 0x05 };
                        // 168 = 16 + 152, the first byte after both headers.
                        int pos = 168;
                        v.toArray(ans, ref pos, 0, true);
                        return ans;
                    };
                    // a block that comes in two reads
                    byte[] a7 = answer(7);
                    // The first 100 bytes go out, then after a pause the rest. The client must
                    // hold the partial block and join it with the next read.
                    ns.Write(a7, 0, 100);
                    Thread.Sleep(100);
                    ns.Write(a7, 100, a7.Length - 100);

                    // Waits for the row of vehicle 7. states receives the MCU status words, whose
                    // first entry is status_idm.
                    poll(c, out ushort[] states, () => ds.fz_stat.Select("nr = 7").Length > 0);
                    var rows = (DSet.fz_statRow[])ds.fz_stat.Select("nr = 7");
                    Assert.Single(rows);
                    Assert.Equal(1234u, rows[0].pos1);
                    Assert.Equal("0x05", rows[0].a);
                    // FindBynr(2) returning 0x21 shows that tcu_status[1] is stored for TCU 2.
                    Assert.Equal(0x21, ds.tcus_status.FindBynr(2).state);
                    Assert.Equal(0x3F, states[0]);

                    // two blocks in one read
                    byte[] two = answer(8).Concat(answer(9)).ToArray();
                    ns.Write(two, 0, two.Length);
                    poll(c, out states, () => ds.fz_stat.Select("nr = 9").Length > 0);
                    Assert.Single(ds.fz_stat.Select("nr = 8"));
                    Assert.Single(ds.fz_stat.Select("nr = 9"));
                }
            }
            finally
            {
                // Runs even when an assert fails. The client is closed before the listener stops.
                c.close();
                lst.Stop();
            }
        }

        /// <summary>
        /// Connects TCP_cyclic to the real TCPServerSPS. The client must pick up the status
        /// preloaded into the server, and the server must report the command the client sent.
        /// </summary>
        [Fact]
        public void Simulator_talks_to_the_virtual_commissioning_server()
        {
            S_params p = pars();
            var server = new tcp_server.TCPServerSPS(p);
            Assert.True(server.openServers());
            DSet ds = new DSet();
            ds.cycl_cmd_fz.Addcycl_cmd_fzRow(ds.cycl_cmd_fz.Newcycl_cmd_fzRow());
            ds.cycl_cmd_fz[0].nr = "12";
            ds.cycl_cmd_fz[0].c = "80";
            var c = new TCP_cyclic(ds, p);
            int cnt = 0;
            try
            {
                var veh = new C_veh_status(new DSet().fz_stat) { number = 12, pos1 = 500, pos2 = -3 };
                // This update call sets the header and vehicle list the server answers with; its
                // out values are discarded here.
                server.update(new C_header_mcu_sps { status_idm = 1 }, new List<C_veh_status> { veh }, out _, out _);
                Assert.True(c.open("127.0.0.1", p.spsn[0].port_cycl, ref cnt));
                // poll then drives the client until vehicle 12 arrives from the server.
                c.send(new byte[8], 0x01, true);
                poll(c, out _, () => ds.fz_stat.Select("nr = 12").Length > 0);

                C_header_sps_mcu cmd = null;
                List<C_fz_cmd> fz = null;
                var until = DateTime.Now.AddSeconds(3);
                // With null arguments update only reads. It returns true once a command has come
                // in from the client, and is tried for up to 3 s.
                while (!server.update(null, null, out cmd, out fz) && DateTime.Now < until)
                    System.Threading.Thread.Sleep(20);
                Assert.NotEmpty(fz);
                Assert.Equal(0x01, cmd.idm_cmd);
                Assert.Equal(12, fz[0].fz_nr);
                // 0x80 comes from the text "80" in field c of the command row, so the command
                // fields are hex text.
                Assert.Equal(0x80, fz[0].cmd_c);
                var row = (DSet.fz_statRow)ds.fz_stat.Select("nr = 12")[0];
                // pos2 = -3 coming back intact shows the sign survives the round trip.
                Assert.Equal(-3, row.pos2);
            }
            finally
            {
                c.close();
                server.closeServers();
            }
        }

        /// <summary>
        /// Drives the FormSPS window in the order a user would: put a value in TCU 2's command row,
        /// choose simulation, press send. It then checks the TCU command the server received.
        /// </summary>
        [Fact]
        public void Simulator_window_sends_the_command_set_in_its_row_of_each_tcu()
        {
            S_params p = pars();
            var server = new tcp_server.TCPServerSPS(p);
            Assert.True(server.openServers());
            DSet ds = new DSet();
            var f = new FormSPS(ds, p, server);
            try
            {
                // tcu_cmds[1] is checked below, again mapping TCU 2 to index 1.
                ds.cycl_cmd_tcus.Select("nr = 2")[0]["a"] = "20";   // bit 5: the MCU reports TCU 2's vehicles
                McuUi.Click(f, "menu_simulation_Click");
                McuUi.Click(f, "btn_cycl_send_Click");
                C_header_sps_mcu cmd = null;
                // Up to 150 tries, 20 ms apart (about 3 s).
                for (int i = 0; i < 150 && !server.update(null, null, out cmd, out _); i++) Thread.Sleep(20);
                Assert.Equal(0x20, cmd.tcu_cmds[1]);
            }
            finally
            {
                // The window's connections are closed before it is disposed and before the server
                // stops.
                f.closeConnections("");
                f.Dispose();
                server.closeServers();
            }
        }

        /// <summary>
        /// A raw TcpClient plays the PLC on the acyclic port. The job it sends must appear in
        /// server.jobs, and a job put into server.answers must be written back to that client.
        /// </summary>
        [Fact]
        public void Acyclic_job_reaches_the_server_and_its_answer_comes_back()
        {
            S_params p = pars();
            var server = new tcp_server.TCPServerSPS(p);
            Assert.True(server.openServers());
            try
            {
                using (var plc = new TcpClient("127.0.0.1", p.spsn[0].port_acycl))
                {
                    var job = new C_acyclic { job_id = 3, get_set = 0x0E, idx = 0x22, fz_no = 77 };
                    byte[] b = job.toArray(true);
                    plc.GetStream().Write(b, 0, b.Length);
                    // Waits up to about 2 s for the server to queue the job.
                    for (int i = 0; i < 100 && server.jobs.Count == 0; i++) Thread.Sleep(20);
                    C_acyclic got = server.jobs[0];
                    Assert.Equal(77, got.fz_no);
                    Assert.Equal(0x22, got.idx);

                    // The received job object is changed and added to answers, which makes the
                    // server send it back on the same connection.
                    got.data = new byte[] { 9, 0 };
                    got.len = 6;
                    got.state = 1;
                    server.answers.Add(got);
                    byte[] a = new byte[26];
                    int n = 0;
                    // The timeout makes a missing answer throw instead of blocking. The loop below
                    // reads until all 26 bytes have arrived.
                    plc.ReceiveTimeout = 2000;
                    while (n < a.Length) n += plc.GetStream().Read(a, n, a.Length - n);
                    var ans = new C_acyclic();
                    Assert.True(ans.fromArray(a, 0, n, true));
                    Assert.Equal(1, ans.state);
                    Assert.Equal(9, ans.data[0]);
                }
            }
            finally
            {
                // Stops the server even when an assert fails.
                server.closeServers();
            }
        }
    }
}
