/*
 * Runs the cyclic TCP link to the MCU. open connects and starts a background receiver that polls
 * the stream, cuts it into blocks and hands each complete block to newBlock. newBlock joins the
 * payloads of a multi-block frame. On the last block it parses the MCU header and the vehicle
 * status records into fzStatusList and mcu_states. The UI side calls send to write one command
 * block built from the dataset, and update to copy the received state into the dataset and collect
 * messages. The lockTable flag decides which of receiver, send and update uses the shared static
 * data at a time, and close stops the receiver.
 */
using System;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using dravivio;

namespace SPS_Simu
{
    /// <summary>
    /// Handling of TCP based cyclic communication 
    /// </summary>
    public class TCP_cyclic
    {
        private static TcpClient tcp_client;
        private static NetworkStream net_stream;
        /// <summary>
        /// Sequence counter of sent blocks; send pre-increments it, so the first block carries 1
        /// and the value wraps after 65535.
        /// </summary>
        private ushort cnt_con;
        /// <summary>
        /// Raw receive buffer; the bytes of an incomplete block wait at its start until the rest
        /// arrives.
        /// </summary>
        static byte[] data_rcv = new byte[9000];
        /// <summary>
        /// Frame assembly buffer; each block's payload is placed by block number, and the MCU
        /// header starts at offset 0.
        /// </summary>
        static byte[] data_rcv_sum = new byte[40000];
        /// <summary>
        /// Status and error text gathered by open, receiver and send, then handed out and cleared
        /// by update.
        /// </summary>
        static string responseData = string.Empty;
        /// <summary>
        /// Milliseconds taken to parse the last frame's vehicle records, as text for update.
        /// </summary>
        static string statusData = string.Empty;
        static int zz = 0;
        static bool closing = false;
        public byte[] start_seq = new byte[] {0x55, 0x55, 0x55, 0x55, 0xAA,0xAA, 0xAA, 0xAA };
        /// <summary>
        /// Block length taken from block 1 of a frame; the later blocks of that frame are placed
        /// with the same length.
        /// </summary>
        static ushort len_block_rcv = 24;
        private DSet dS;
        public C_blockHeader hdr_b = new C_blockHeader();
        public C_header_mcu_sps hdr;
        static private dravivio.S_params pars;
        /// <summary>
        /// Used only to create vehicle rows that are not part of dS; update copies their values
        /// into dS.fz_stat.
        /// </summary>
        static DSet.fz_statDataTable dstT = new DSet.fz_statDataTable();
        /// <summary>
        /// Shared busy flag between receiver thread, send and update, 1 while held; it is taken
        /// with Interlocked.CompareExchange, so only one of them holds it at a time.
        /// </summary>
        static int lockTable = 0;
        /// <summary>
        /// Holds one entry per vehicle number seen; entries are only added, so vehicles stay listed
        /// after they drop out of a frame.
        /// </summary>
        static List<C_veh_status> fzStatusList = new List<C_veh_status>();
        /// <summary>
        /// Set by update when a value of the selected vehicle changes; this class does not reset
        /// it.
        /// </summary>
        public bool updatedState = false;
        /// <summary>
        /// Set by newBlock after each complete frame and taken, then set to null, by update.
        /// </summary>
        static ushort[] mcu_states;
        /// <summary>
        /// Set by the receiver once it has closed the stream and client; close waits on it.
        /// </summary>
        static bool bClosed = false;


        /// <summary>
        /// Access closing flag to reset it
        /// </summary>
        public bool closed { get { return closing; } set { closing = value; } }

        /// <summary>
        /// Init object
        /// </summary>
        /// <param name="dSet"></param>
        /// <param name="_pars"></param>
        public TCP_cyclic(DSet dSet, dravivio.S_params _pars)
        {
            dS = dSet;
            pars = _pars;
        }

        /// <summary>
        /// Close connection and stop all threads
        /// </summary>
        /// <returns></returns>
        public bool close()
        {
            // The receiver checks this flag on each pass, then releases the connection and sets
            // bClosed.
            closing = true;

            // Waits at most about 100 ms (10 × 10 ms) for the receiver to finish.
            int cnt = 10;
            while (cnt-- > 0 && !bClosed) System.Threading.Thread.Sleep(10);

            if (tcp_client != null && tcp_client.Client != null)
            {
                // Shuts the socket even if the receiver has not stopped yet; the receiver's
                // exception handlers then end its loop.
                tcp_client.Client.Close();
            }

            for (int j = 0; j < 3; j++)
            {
                // Keeps the UI responsive for about 300 ms while the receiver winds down.
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(100);
            }

            if (tcp_client != null && tcp_client.Client != null)
            {
                tcp_client.Client.Dispose();
            }

            // Returns false if the receiver has still not reported its end.
            return bClosed;
        }

        /// <summary>
        /// Open connection
        /// </summary>
        /// <param name="server"></param>
        /// <param name="port"></param>
        /// <param name="cnt_try">Counter for debugging - not functional</param>
        /// <returns></returns>
        public bool open(string server, int port, ref int cnt_try)
        {
            bool res = false;

            // A new TcpClient is created on each call, and earlier messages are discarded.
            responseData = string.Empty;
            tcp_client = new TcpClient();

            try
            {
                // Connect to a remote device.
                tcp_client.Connect(server, port);
                net_stream = tcp_client.GetStream();

                responseData += "Verbunden mit: " + server + ":" + port.ToString() + " (cycl.)" + Environment.NewLine;
                // Receiving starts only after a successful connect, so the thread always sees a
                // stream. The flags are cleared first: the thread checks closing before its first
                // pass, and close waits for bClosed of this session.
                closing = false;
                bClosed = false;
                Thread th = new Thread(receiver);
                th.IsBackground = true;      // important !!! to kill the thread when closing the window
                th.Priority = ThreadPriority.AboveNormal;      // Give high priority to thr receive thread
                th.Start();
                res = true;
            }
            catch (ArgumentNullException ane)
            {
                // On failure the message goes to responseData, cnt_try is incremented and the
                // client is closed; res stays false.
                responseData = responseData + "ArgumentNullException (" + cnt_try++ + "): " + ane.Message + Environment.NewLine;
                tcp_client.Close();
            }
            catch (SocketException se)
            {
                responseData = responseData + "SocketException (" + cnt_try++ + "): " + se.Message + Environment.NewLine;
                tcp_client.Close();
            }
            return res;
        }

        /// <summary>
        /// New data block received
        /// </summary>
        private void newBlock()
        {
            // If send or update holds the flag, this block is dropped, but the receiver still
            // removes it from its buffer.
            if (Interlocked.CompareExchange(ref lockTable, 1, 0) != 0) return;
            C_blockHeader hdr_rcv = new C_blockHeader();
            hdr_rcv.fromArray(data_rcv, pars.endian_sps == 0);
            if (hdr_rcv.block_no == 1)
            {
                len_block_rcv = hdr_rcv.block_len;
            }
            // Rejects a block that is shorter than header plus trailer (20 bytes), longer than the
            // receive buffer, numbered 0 or with a count of 0. It also rejects a block placed so
            // far on that block_no × length passes 32000, which keeps the copy inside
            // data_rcv_sum.
            if (len_block_rcv < 4 + 16 || len_block_rcv > data_rcv.Length ||
                hdr_rcv.block_no * len_block_rcv > 32000 || hdr_rcv.block_no == 0 || hdr_rcv.block_cnt == 0)
            {
                lockTable = 0;
                return;
            }
            // Each block contributes len_block_rcv − 20 payload bytes (16 header, 4 trailer),
            // placed by its number; e.g. length 524 puts block 2's 504 bytes at offset 504.
            Array.Copy(data_rcv, 16, data_rcv_sum, (hdr_rcv.block_no - 1) * (len_block_rcv - 4 - 16), len_block_rcv - 4 - 16);
            // Only the last block of a frame triggers parsing, and the MCU header is read from the
            // joined buffer.
            if (hdr_rcv.block_no == hdr_rcv.block_cnt)
            {
                hdr = new C_header_mcu_sps();
                hdr.fromArray(data_rcv_sum, 0, pars.endian_sps == 0);
                // A new array is built each frame, so an array already handed out by update is not
                // overwritten.
                mcu_states = new ushort[9];
                mcu_states[0] = hdr.status_idm;
                mcu_states[1] = hdr.error_idm;
                mcu_states[2] = hdr.sum_fcs;
                mcu_states[3] = hdr.fz_cmd_count;
                mcu_states[4] = hdr_rcv.counter;
                mcu_states[5] = hdr.open_out_tcu;
                mcu_states[6] = hdr.open_in_tcu;
                mcu_states[7] = hdr.open_out_ek1100;
                mcu_states[8] = hdr.open_in_ek1100;
                // One vehicle record is 18 fixed bytes plus extended_len_up extension bytes.
                byte[] b = new byte[pars.extended_len_up + 18];
                // Vehicle records follow the 152-byte MCU header.
                int p = 152;
                zz = Environment.TickCount;
                // Every vehicle is marked inactive first, so only the ones present in this frame
                // end with act true.
                foreach (var v in fzStatusList) v.row.act = false;
                for (int k = 0; k < hdr.fz_cmd_count; k++)
                {
                    // Stops early if a record would run past the assembly buffer, even when
                    // fz_cmd_count announces more records.
                    if (p < 0 || p + b.Length > data_rcv_sum.Length) break;
                    ushort nr = DRAVIVIO.ToUInt16(data_rcv_sum, p, pars.endian_sps == 0);
                    // Records are matched by vehicle number, so a repeated number updates the same
                    // list entry.
                    C_veh_status s = fzStatusList.Find(x => x.number == nr);
                    if (s==null)
                    {
                        s = new C_veh_status(dstT);
                        fzStatusList.Add(s);
                    }
                    s.row.act = true;

                    // The record is copied into b because C_veh_status.fromArray reads from index
                    // 0; fromArray then moves p on by 18 + extended_len_up.
                    Array.Copy(data_rcv_sum, p, b, 0, b.Length);
                    s.fromArray(b, ref p, pars.extended_len_up, pars.endian_sps == 0);
                    s.toRow(pars.extended_len_up);

                }
                statusData= (-zz+ Environment.TickCount).ToString();
            }
            lockTable = 0;
        }

        /// <summary>
        /// Thread to receive data
        /// </summary>
        private void receiver()
        {
            // Number of valid bytes at the start of data_rcv, kept across passes.
            int num_bytes = 0;

            while (!closing)
            {
                try
                {
                    // Reads only when data is waiting, so the loop sees closing every 10 ms even
                    // with no traffic.
                    if (net_stream.CanRead && net_stream.DataAvailable )
                    {
                        // Reads on behind the bytes already there, so a block split over several
                        // reads is joined.
                        num_bytes+=net_stream.Read(data_rcv, num_bytes, data_rcv.Length - num_bytes);
                    }
                    // 20 bytes is the smallest block (header plus trailer) and is enough to read
                    // block_len.
                    if (num_bytes >= 20)
                    {
                        C_blockHeader hdr = new C_blockHeader();
                        hdr.fromArray(data_rcv, pars.endian_sps == 0);
                        // e.g. block_len 136 with 150 bytes read handles one block and keeps 14
                        // bytes for the next pass.
                        if (num_bytes >= hdr.block_len)
                        {
                            newBlock();
                            // Bytes behind the block start the next one; a length shorter than
                            // the header drops them all.
                            num_bytes = hdr.block_len < 20 ? 0 : num_bytes - hdr.block_len;
                            Array.Copy(data_rcv, hdr.block_len, data_rcv, 0, num_bytes);
                        }
                    }
                    System.Threading.Thread.Sleep(10);
                }
                catch (ArgumentNullException ane)
                {
                    // Each of these errors sets closing, which ends the loop and releases the
                    // connection below.
                    responseData = responseData + Environment.NewLine + "ArgumentNullException: " + ane.Message;
                    closing = true;
                }

                catch (SocketException se)
                {
                    responseData = responseData + Environment.NewLine + "SocketException: " + se.Message;
                    closing = true;
                }
                // A reset connection, or a socket that close shut under the running loop.
                catch (System.IO.IOException ioe)
                {
                    responseData = responseData + Environment.NewLine + "IOException: " + ioe.Message;
                    closing = true;
                }
                catch (ObjectDisposedException ode)
                {
                    responseData = responseData + Environment.NewLine + "ObjectDisposedException: " + ode.Message;
                    closing = true;
                }

            }
            // The receiver releases the stream and client itself, and bClosed then tells close
            // that the thread is done.
            if (net_stream != null) net_stream.Close();
            if (tcp_client != null) tcp_client.Close();
            net_stream = null;
            tcp_client = null;
            bClosed = true;
        }

        /// <summary>
        /// Transmit byte array
        /// </summary>
        /// <param name="block_cmds"></param>
        /// <param name="mcu_cmd"></param>
        /// <param name="isLittleEndian"></param>
        public void send(byte[] block_cmds, byte mcu_cmd, bool isLittleEndian)
        {
            // Waits until it gets the flag, pumping UI messages so the caller's window stays
            // responsive.
            while (Interlocked.CompareExchange(ref lockTable, 1, 0) != 0)
            {
                System.Threading.Thread.Sleep(1);
                System.Windows.Forms.Application.DoEvents();
            }
            try
            {
                // Block length is the 16-byte header + the 92-byte command header + one record per
                // fz row + the 4-byte trailer; e.g. extended_len_down 2 with 3 rows gives 108 + 24
                // + 4 = 136.
                hdr_b.block_len = (ushort)(108 + (6 + pars.extended_len_down) * dS.cycl_cmd_fz.Rows.Count+4);
                hdr_b.counter = ++cnt_con;
                // Commands always go out as a single block.
                hdr_b.block_no = 1;
                hdr_b.block_cnt = 1;
                byte[] res = hdr_b.toArray(isLittleEndian);

                C_header_sps_mcu cyc = new C_header_sps_mcu();
                cyc.idm_cmd = mcu_cmd;
                // block_cmds must hold at least eight bytes.
                Array.Copy(block_cmds, cyc.block_cmds, 8);
                foreach (DataRow r in dS.cycl_cmd_tcus.Rows)
                {
                    // TCU numbers 1 to 70 map to indexes 0 to 69; other numbers are skipped.
                    int n = DRAVIVIO.parse2byte(r["nr"]) - 1;
                    if (n >= 0 && n < 70)
                        cyc.tcu_cmds[n] = (byte)DRAVIVIO.str2long("0x" + r["a"].ToString(), DRAVIVIO.TABTYP.BYTE);
                }
                cyc.fz_cmd_len =(ushort)(6 + pars.extended_len_down);
                cyc.fz_cmd_count = (ushort)dS.cycl_cmd_fz.Rows.Count;

                // The command header goes right after the 16-byte block header, so the vehicle
                // records start at 108.
                cyc.toArray(res, 16, isLittleEndian);
                int p = 108;
                foreach (DSet.cycl_cmd_fzRow r in dS.cycl_cmd_fz.Rows)
                {
                    C_fz_cmd cmd = new C_fz_cmd();
                    cmd.fromRow(r, pars.extended_len_down);
                    // Records are written back to back, and each call moves p on by 6 +
                    // extended_len_down.
                    cmd.toArray(res, ref p, pars.extended_len_down, isLittleEndian);
                }
                // A write that cannot finish within 100 ms throws and ends up in the handler
                // below.
                net_stream.WriteTimeout = 100;
                net_stream.Write(res, 0, res.Length);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                responseData = responseData + ex.Message + Environment.NewLine;
                // Any failure sets closing, so the receiver stops and releases the connection.
                closing = true;
            }

            // The flag is released even after an error.
            lockTable = 0;
        }


        private void send(string message)
        {
            // Writes the text as ASCII bytes straight to the stream, with no block header and
            // without taking the flag.
            byte[] data = System.Text.Encoding.ASCII.GetBytes(message);

            net_stream.Write(data, 0, data.Length);
        }

        /// <summary>
        /// Update data base
        /// </summary>
        /// <param name="state">state of cyclic interface</param>
        /// <param name="selectedVeh">to detect if updeted vehicle displayed</param>
        /// <param name="mcuStates">status and fcs information</param>
        /// <returns></returns>
        public string update(ref string state, ushort selectedVeh, out ushort[] mcuStates)
        {
            // mcuStates stays null when the flag is busy or when no frame has completed since the
            // last call.
            mcuStates = null;
            // Does not wait: if the receiver or send holds the flag, it returns an empty string
            // and leaves state unchanged.
            if (Interlocked.CompareExchange(ref lockTable, 1, 0) != 0) return string.Empty;
            state = statusData;
            mcuStates = mcu_states;
            // Cleared so that each frame's states are handed out only once.
            mcu_states = null;
            foreach (C_veh_status r in fzStatusList)
            {
                DSet.fz_statRow fr = r.row;
                // Looks up the dataset row with the same vehicle number.
                DSet.fz_statRow[] rw= (DSet.fz_statRow[])dS.fz_stat.Select("nr = " + fr["nr"].ToString());
                if (rw.Length > 0)
                {
                    // Compares every column except the last one and writes only the columns that
                    // differ, as text.
                    for (int j = 0; j < rw[0].ItemArray.Length - 1; j++)
                    {
                        if (rw[0][j].ToString() != fr[j].ToString())
                        {
                            rw[0][j] = fr[j].ToString();
                            // Becomes true only for a change of the selected vehicle, and this
                            // method never sets it back to false.
                            updatedState |= (fr.nr == selectedVeh);
                        }
                    }
                }
                else dS.fz_stat.Rows.Add(fr.ItemArray);

            }
            // TCU rows are refreshed only after at least one frame has been parsed.
            if (hdr != null)
            {
                // TCU number i reads index i − 1 of the status and error arrays, so tcu_min must
                // be at least 1 and tcu_max at most 70.
                for (byte i = pars.tcu_min; i <= pars.tcu_max; i++)
                {
                    DSet.tcus_statusRow r = (DSet.tcus_statusRow)dS.tcus_status.Rows.Find(i);
                    if (r == null)
                    {
                        r = (DSet.tcus_statusRow)dS.tcus_status.NewRow();
                        r.nr = i;
                        dS.tcus_status.Rows.Add(r);
                    }
                    // Values are assigned only when they differ, so unchanged rows are not
                    // touched.
                    if (r.state != hdr.tcu_status[i-1]) r.state = hdr.tcu_status[i-1];
                    if (r.err != hdr.tcu_error[i-1 ]) r.err = hdr.tcu_error[i-1 ];
                    r.act = true;
                }
            }
            // The collected messages are returned and cleared while the flag is held.
            string res = responseData;
            responseData = string.Empty;
            lockTable = 0;
            return res;
        }
    }

}
