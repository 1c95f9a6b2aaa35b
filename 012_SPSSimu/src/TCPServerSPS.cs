/*
 * Plays the MCU end of the PLC link for virtual commissioning, with one listener for the cyclic
 * port and one for the acyclic port. Each listener runs on its own background thread that serves
 * one client at a time. The cyclic thread puts the command blocks of a client back together,
 * stores the decoded command under lock(this) and answers with a status block built from status
 * and veh_status. The simulation side uses update under the same lock to hand in the status and
 * fetch the command. The acyclic thread polls every 10 ms, queues incoming jobs into jobs and
 * writes out whatever is put into answers. openServers must run first, and closeServers ends both
 * threads by setting closing and closing the listeners and clients.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using dravivio;
using SPS_Simu;

namespace tcp_server
{
    /// <summary>
    /// The MCU side of the PLC link, used by the map's virtual commissioning: listens on
    /// spsn[0].port_cycl for the cyclic command blocks of a PLC (or of the SPS simulator's
    /// TCP_cyclic) and answers each complete command with the status block; listens on
    /// spsn[0].port_acycl for acyclic jobs, which go to jobs, and sends back what is put into
    /// answers.
    /// </summary>
    public class TCPServerSPS
    {
        private S_params pars;
        private TcpListener lst_cycl;
        private TcpListener lst_acycl;
        /// <summary>
        /// Checked by the server loops. Once it is true, accept and read failures are no longer
        /// logged.
        /// </summary>
        private bool closing = false;
        /// <summary>
        /// Set by the cyclic thread for each complete command and cleared by update, so each
        /// command is reported once.
        /// </summary>
        private bool newCmd = false;
        private ushort cnt_status = 0;
        /// <summary>
        /// Keeps the connected clients, guarded by lock(clients), so closeServers can close them
        /// and unblock their reads.
        /// </summary>
        private List<TcpClient> clients = new List<TcpClient>();

        public List<C_acyclic> jobs = new List<C_acyclic>();
        public List<C_acyclic> answers = new List<C_acyclic>();
        /// <summary>
        /// Last complete command of the PLC, its vehicle commands and block counter
        /// </summary>
        public C_header_sps_mcu cmd = new C_header_sps_mcu();
        public List<C_fz_cmd> fz_cmds = new List<C_fz_cmd>();
        public ushort counter;
        /// <summary>
        /// Status that is sent back to the PLC
        /// </summary>
        public C_header_mcu_sps status = new C_header_mcu_sps();
        public List<C_veh_status> veh_status = new List<C_veh_status>();
        public bool connected = false;
        public string message = string.Empty;

        public TCPServerSPS(S_params pars)
        {
            this.pars = pars;
        }

        bool isLittleEndian { get { return pars.endian_sps == 0; } }

        /// <summary>
        /// Start listening on the cyclic and the acyclic port
        /// </summary>
        public bool openServers()
        {
            closing = false;
            try
            {
                lst_cycl = new TcpListener(IPAddress.Any, pars.spsn[0].port_cycl);
                lst_acycl = new TcpListener(IPAddress.Any, pars.spsn[0].port_acycl);
                lst_cycl.Start();
                lst_acycl.Start();
            }
            catch (Exception ex)
            {
                message += ex.Message + Environment.NewLine;
                // If either port cannot be opened, both listeners are stopped and false is
                // returned, so no half-open server is left.
                closeServers();
                return false;
            }
            new Thread(() => serve(lst_cycl, cyclic)) { IsBackground = true }.Start();
            new Thread(() => serve(lst_acycl, acyclic)) { IsBackground = true }.Start();
            return true;
        }

        public void closeServers()
        {
            closing = true;
            // Stopping the listeners makes a waiting AcceptTcpClient throw. serve swallows that
            // because closing is already true.
            try { if (lst_cycl != null) lst_cycl.Stop(); } catch (Exception) { }
            try { if (lst_acycl != null) lst_acycl.Stop(); } catch (Exception) { }
            lst_cycl = lst_acycl = null;
            lock (clients) foreach (TcpClient c in clients) c.Close();
        }

        /// <summary>
        /// Hand over a new status and get the last command; true if a new command came in since
        /// the last call
        /// </summary>
        public bool update(C_header_mcu_sps newStatus, List<C_veh_status> vehs, out C_header_sps_mcu lastCmd, out List<C_fz_cmd> fzCmds)
        {
            lock (this)
            {
                // A null argument keeps the stored status or vehicle list. The command and vehicle
                // list are handed out as the stored objects, which the cyclic thread replaces
                // rather than changes.
                if (newStatus != null) status = newStatus;
                if (vehs != null) veh_status = vehs;
                lastCmd = cmd;
                fzCmds = fz_cmds;
                bool res = newCmd;
                newCmd = false;
                return res;
            }
        }

        private void serve(TcpListener lst, Action<NetworkStream> handler)
        {
            while (!closing)
            {
                try
                {
                    // The next client is accepted only after the handler returns, so each port
                    // serves one client at a time.
                    using (TcpClient client = lst.AcceptTcpClient())
                    {
                        lock (clients) clients.Add(client);
                        message += "Verbunden mit: " + client.Client.RemoteEndPoint + Environment.NewLine;
                        try { handler(client.GetStream()); }
                        finally { lock (clients) clients.Remove(client); }
                    }
                }
                catch (Exception ex)
                {
                    if (!closing) message += ex.Message + Environment.NewLine;
                }
                // connected is cleared after every client, whether it ended normally or by an
                // error.
                connected = false;
            }
        }

        /// <summary>
        /// Read exactly cnt bytes; false when the client closed
        /// </summary>
        internal static bool readAll(NetworkStream ns, byte[] buf, int pos, int cnt)
        {
            while (cnt > 0)
            {
                // Read may return fewer bytes than asked for, so the loop continues. A request for
                // 20 bytes may arrive as 12 and then 8. A return of 0 means the client closed.
                int n = ns.Read(buf, pos, cnt);
                if (n <= 0) return false;
                pos += n;
                cnt -= n;
            }
            return true;
        }

        private void cyclic(NetworkStream ns)
        {
            byte[] blk = new byte[9000];
            byte[] sum = new byte[40000];
            C_blockHeader hdr = new C_blockHeader();
            int plen = 0;
            while (!closing && readAll(ns, blk, 0, 16))
            {
                hdr.fromArray(blk, isLittleEndian);
                // Only block 1 carries the length used to place all blocks (as TCP_cyclic).
                if (hdr.block_no == 1) plen = hdr.block_len - 20;
                // Any bad header ends the connection. plen must reach 92 because the command
                // header fills bytes 0 to 91 of sum, and block_no * plen must fit in sum, so the
                // copy stays inside it.
                if (!hdr.valid(blk) || hdr.block_len < 20 || plen < 92 || hdr.block_len > blk.Length || hdr.block_no == 0 ||
                    hdr.block_no > hdr.block_cnt || hdr.block_no * plen > sum.Length) return;
                if (!readAll(ns, blk, 16, hdr.block_len - 16)) return;
                connected = true;
                Array.Copy(blk, 16, sum, (hdr.block_no - 1) * plen, plen);
                // Only the last block of a command triggers decoding and an answer.
                if (hdr.block_no != hdr.block_cnt) continue;

                C_header_sps_mcu c = new C_header_sps_mcu();
                c.fromArray(sum, isLittleEndian);
                List<C_fz_cmd> l = new List<C_fz_cmd>();
                int p = 92;
                // Each vehicle record has a 6-byte base part, and anything beyond it counts as
                // extension. A fz_cmd_len of 10 gives 4 extension bytes, and values below 6 give
                // 0.
                ushort ext = (ushort)Math.Max(0, c.fz_cmd_len - 6);
                for (int k = 0; k < c.fz_cmd_count; k++)
                {
                    C_fz_cmd f = new C_fz_cmd();
                    // Decoding stops at the first record that does not fit, and the records read
                    // so far are kept.
                    if (!f.fromArray(sum, ref p, ext, isLittleEndian)) break;
                    l.Add(f);
                }
                byte[] answer;
                lock (this)
                {
                    cmd = c;
                    fz_cmds = l;
                    counter = hdr.counter;
                    newCmd = true;
                    // The answer is built inside the lock, so it matches the status last handed in
                    // through update. It is written to the socket only after the lock is released.
                    answer = statusBlock();
                }
                ns.Write(answer, 0, answer.Length);
            }
        }

        /// <summary>
        /// One block: 16-byte header, 152-byte status header, one record per vehicle, trailer
        /// </summary>
        private byte[] statusBlock()
        {
            // With extended_len_up 4, each record takes 22 bytes. Two vehicles then give block_len
            // 16 + 152 + 44 + 4 = 216.
            ushort rec_len = (ushort)(18 + pars.extended_len_up);
            C_blockHeader bh = new C_blockHeader();
            bh.block_no = bh.block_cnt = 1;
            // The status block counter counts every answer sent. Being a ushort, it wraps from
            // 65535 to 0.
            bh.counter = ++cnt_status;
            bh.block_len = (ushort)(16 + 152 + rec_len * veh_status.Count + 4);
            byte[] res = bh.toArray(isLittleEndian);
            byte[] st = new byte[152];
            // The record count and length are written into the status header, so the PLC can split
            // the records.
            status.fz_cmd_count = (ushort)veh_status.Count;
            status.fz_cmd_len = rec_len;
            status.toArray(st, isLittleEndian);
            // Bytes 4 to 7 of the status header are overwritten after toArray with the four open_*
            // values.
            st[4] = status.open_out_tcu;
            st[5] = status.open_in_tcu;
            st[6] = status.open_out_ek1100;
            st[7] = status.open_in_ek1100;
            Array.Copy(st, 0, res, 16, 152);
            int p = 16 + 152;
            foreach (C_veh_status v in veh_status) v.toArray(res, ref p, pars.extended_len_up, isLittleEndian);
            return res;
        }

        private void acyclic(NetworkStream ns)
        {
            byte[] buf = new byte[70000];
            while (!closing)
            {
                if (ns.DataAvailable)
                {
                    if (!readAll(ns, buf, 0, 20)) return;
                    int len = DRAVIVIO.ToUInt16(buf, 18, isLittleEndian);
                    // A stated length below 4 ends the connection, as does a stream that closes
                    // mid-frame. A job that fromArray rejects is dropped.
                    if (len < 4 || !readAll(ns, buf, 20, len)) return;
                    C_acyclic job = new C_acyclic();
                    if (job.fromArray(buf, 0, 20 + len, isLittleEndian))
                        lock (jobs) jobs.Add(job);
                }
                // Answers go out in the order they were added. Each one is taken off under the
                // lock on jobs.
                while (answers.Count > 0)
                {
                    C_acyclic a;
                    lock (jobs) { a = answers[0]; answers.RemoveAt(0); }
                    byte[] b = a.toArray(isLittleEndian);
                    ns.Write(b, 0, b.Length);
                }
                // The pause keeps the polling loop from spinning when neither data nor answers are
                // pending.
                Thread.Sleep(10);
            }
        }
    }
}
