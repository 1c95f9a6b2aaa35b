using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net.Sockets;
using System.Threading;
using dravivio;
using SPS_Simu;

namespace MCUService
{
    /// <summary>
    /// One acyclic data record of a controller: controller, TCU, vehicle and segment number
    /// (2 bytes each, little endian) followed by the raw data; time is the moment it was received.
    /// </summary>
    public class C_acyclic_data
    {
        public ushort mcu_id;
        public ushort tcu_no;
        public ushort fz_no;
        public ushort seg_id;
        public byte[] data;
        public DateTime time = DateTime.Now;

        public C_acyclic_data(byte[] src, bool isLittleEndian)
        {
            mcu_id = DRAVIVIO.ToUInt16(src, 0, isLittleEndian);
            tcu_no = DRAVIVIO.ToUInt16(src, 2, isLittleEndian);
            fz_no = DRAVIVIO.ToUInt16(src, 4, isLittleEndian);
            seg_id = DRAVIVIO.ToUInt16(src, 6, isLittleEndian);
            data = new byte[src.Length - 8];
            Array.Copy(src, 8, data, 0, data.Length);
        }
    }

    /// <summary>
    /// TCP link to the acyclic channel of a controller. Blocks are framed as on the cyclic channel
    /// (SPS_Simu.C_blockHeader: 16-byte header, payload, 4-byte trailer; a transfer is joined from
    /// block 1 to block_cnt). Each complete transfer is one C_acyclic_data, handed on by DataRcvd.
    /// </summary>
    public class TCP_acyclic
    {
        public delegate void DataRcvdEventHandler(C_acyclic_data data);
        public event DataRcvdEventHandler DataRcvd;

        private TcpClient client;
        private NetworkStream stream;
        private List<C_msg> msgs;
        private bool closing;

        public bool connected { get { return !closing && client != null && client.Connected; } }

        public TCP_acyclic(string ip, int port, List<C_msg> msgs)
        {
            this.msgs = msgs;
            try
            {
                client = new TcpClient();
                client.Connect(ip, port);
                stream = client.GetStream();
                Thread th = new Thread(receiver);
                th.IsBackground = true;
                th.Start();
                addMsg(ip + ":" + port + " (acycl.)", EventLogEntryType.Information, 2001);
            }
            catch (Exception ex)
            {
                closing = true;
                addMsg(ex.Message, EventLogEntryType.Error, 2002);
            }
        }

        public void close()
        {
            closing = true;
            if (client != null) client.Close();
        }

        private void addMsg(string text, EventLogEntryType type, int number)
        {
            lock (msgs) msgs.Add(new C_msg("msg_0000", new object[] { text }, type, number));
        }

        private void receiver()
        {
            byte[] buf = new byte[9000];
            List<byte> sum = new List<byte>();
            C_blockHeader hdr = new C_blockHeader();
            int n = 0;
            try
            {
                while (!closing)
                {
                    int r = stream.Read(buf, n, buf.Length - n);
                    if (r <= 0) break;
                    n += r;
                    while (n >= 20)
                    {
                        hdr.fromArray(buf, true);
                        // Not at a start sequence or an impossible length: drop one byte and search on.
                        if (!hdr.valid(buf) || hdr.block_len < 20 || hdr.block_len > buf.Length)
                        {
                            Array.Copy(buf, 1, buf, 0, --n);
                            continue;
                        }
                        if (n < hdr.block_len) break;
                        if (hdr.block_no == 1) sum.Clear();
                        for (int i = 16; i < hdr.block_len - 4; i++) sum.Add(buf[i]);
                        if (hdr.block_no == hdr.block_cnt && sum.Count >= 8)
                        {
                            if (DataRcvd != null) DataRcvd(new C_acyclic_data(sum.ToArray(), true));
                            sum.Clear();
                        }
                        n -= hdr.block_len;
                        Array.Copy(buf, hdr.block_len, buf, 0, n);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!closing) addMsg(ex.Message, EventLogEntryType.Error, 2003);
            }
            closing = true;
        }
    }
}
