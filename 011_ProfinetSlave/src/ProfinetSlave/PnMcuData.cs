using System;
using System.Collections.Generic;
using dravivio;

namespace ProfinetSlave {
    /// <summary>
    /// Process image of the MCU/PLC block protocol over PROFINET: a transfer is split into
    /// blocks of at most max_block_len bytes, each framed as in SPS_Simu's C_blockHeader
    /// (start sequence, block no/count, counter, length, here also max_block_len at 14..15) with a
    /// 4-byte trailer: the counter and, with fcs, the FCS-16 of the block up to it. Big-endian.
    /// Status payload (MCU to PLC): state, error, sum_fcs(2), tcu_min, tcu_max, state+error per
    /// TCU, vehicle count(2), record length(2), C_veh_cmd_state records.
    /// Command payload (PLC to MCU): command, 0, tcu_min, tcu_max, one command per TCU, vehicle
    /// count(2), record length(2), records of number(2), a, b, c, d, extension.
    /// </summary>
    public class PnMcuData {
        public static readonly byte[] start_seq = new byte[] { 0x55, 0x55, 0x55, 0x55, 0xAA, 0xAA, 0xAA, 0xAA };

        public bool bConnected;
        public bool fcs;
        public ushort counter;
        public int max_block_len;
        public byte block_no;
        public byte block_cnt;
        public ushort block_len;
        public PNSLAVEERRORS error = PNSLAVEERRORS.none;
        /// <summary>
        /// All blocks of a command transfer joined / the last status block handed out
        /// </summary>
        public bool bAllReceived;
        public bool bFinshedCommands;

        public byte mcu_state;
        public byte mcu_error;
        public byte mcu_cmd;
        public ushort sum_fcs;
        public ushort tcu_min;
        public ushort tcu_max;
        public List<C_tcu_cmd_state> tcu_list = new List<C_tcu_cmd_state>();
        public List<C_veh_cmd_state> veh_list = new List<C_veh_cmd_state>();
        public ushort veh_count;
        public ushort veh_len;

        private List<byte[]> parts = new List<byte[]>();
        private byte[] payload;
        private int last_no = -1, last_counter = -1;

        public PnMcuData(bool bConnected, bool fcs) {
            this.bConnected = bConnected;
            this.fcs = fcs;
        }

        public PnMcuData(bool bConnected, ushort maxBlockLen, ushort tcuMin, ushort tcuMax, byte modules, bool fcs) : this(bConnected, fcs) {
            max_block_len = (ushort)Math.Min(maxBlockLen, modules * 236);
            tcu_min = tcuMin;
            tcu_max = tcuMax;
        }

        static ushort be16(byte[] b, int p) { return DRAVIVIO.ToUInt16(b, p, false); }
        static void be16(byte[] b, int p, ushort v) { Array.Copy(DRAVIVIO.GetBytes(v, false), 0, b, p, 2); }

        static ushort calcFcs(byte[] b, int len) {
            ushort f = DRAVIVIO.INITFCS;
            for (int i = 0; i < len; i++) f = DRAVIVIO.CalcFcs(f, b[i], i == len - 1);
            return f;
        }

        /// <summary>
        /// Next status block; a new transfer starts after the last block was handed out
        /// </summary>
        public byte[] getData(ushort maxBlockLen) {
            if (payload == null || block_no >= block_cnt) {
                List<byte> p = new List<byte> { mcu_state, mcu_error, (byte)(sum_fcs >> 8), (byte)sum_fcs, (byte)tcu_min, (byte)tcu_max };
                foreach (C_tcu_cmd_state t in tcu_list) { p.Add(t.state); p.Add(t.error); }
                int size_recs = 0;
                foreach (C_veh_cmd_state v in veh_list) size_recs += 18 + (v.extendet != null ? v.extendet.Length : 0);
                byte[] recs = new byte[size_recs];
                int pos = 0;
                foreach (C_veh_cmd_state v in veh_list) v.CopyTo(recs, ref pos);
                ushort len = (ushort)(veh_list.Count > 0 ? pos / veh_list.Count : veh_len);
                p.AddRange(new byte[] { (byte)(veh_list.Count >> 8), (byte)veh_list.Count, (byte)(len >> 8), (byte)len });
                for (int i = 0; i < pos; i++) p.Add(recs[i]);
                payload = p.ToArray();
                int per = Math.Max(1, (max_block_len > 20 ? Math.Min(maxBlockLen, max_block_len) : maxBlockLen) - 20);
                block_cnt = (byte)Math.Max(1, (payload.Length + per - 1) / per);
                block_no = 0;
            }
            int size = (payload.Length + block_cnt - 1) / block_cnt;
            int chunk = Math.Min(size, payload.Length - block_no * size);
            byte[] b = new byte[20 + Math.Max(0, chunk)];
            Array.Copy(start_seq, b, 8);
            b[8] = ++block_no;
            b[9] = block_cnt;
            be16(b, 10, counter);
            be16(b, 12, block_len = (ushort)b.Length);
            be16(b, 14, (ushort)max_block_len);
            if (chunk > 0) Array.Copy(payload, (block_no - 1) * size, b, 16, chunk);
            be16(b, b.Length - 4, counter);
            if (fcs) be16(b, b.Length - 2, calcFcs(b, b.Length - 2));
            if (block_no == block_cnt) bFinshedCommands = bAllReceived = true;
            return b;
        }

        /// <summary>
        /// One command image from the PLC; true when it holds a block not seen before
        /// </summary>
        public bool AddData(byte[] data) {
            if (data == null || data.Length < 20) return false;
            for (int i = 0; i < 8; i++) if (data[i] != start_seq[i]) return false;
            byte no = data[8], cnt = data[9];
            ushort ctr = be16(data, 10), len = be16(data, 12);
            if (no == last_no && ctr == last_counter) return false;
            last_no = no;
            last_counter = ctr;
            block_no = no;
            block_cnt = cnt;
            block_len = len;
            max_block_len = be16(data, 14);
            if (len < 20 || len > data.Length || no == 0 || cnt == 0 || no > cnt) {
                error = PNSLAVEERRORS.block_len;
                return true;
            }
            if (fcs && calcFcs(data, len - 2) != be16(data, len - 2)) {
                error = PNSLAVEERRORS.fcs;
                return true;
            }
            if (no == 1) {
                parts.Clear();
                counter = ctr;
            }
            else if (parts.Count == 0) return false;     // wait for the first block of a transfer
            else if (ctr != counter || parts.Count != no - 1) {
                error = PNSLAVEERRORS.NET_ERRORS_CONSISTENCE;
                return true;
            }
            byte[] part = new byte[len - 20];
            Array.Copy(data, 16, part, 0, part.Length);
            parts.Add(part);
            if (no == cnt) {
                List<byte> all = new List<byte>();
                foreach (byte[] p in parts) all.AddRange(p);
                decodeCommands(all.ToArray());
                bAllReceived = bFinshedCommands = true;
            }
            return true;
        }

        private void decodeCommands(byte[] d) {
            if (d.Length < 4) { error = PNSLAVEERRORS.data_len; return; }
            mcu_cmd = d[0];
            tcu_min = d[2];
            tcu_max = d[3];
            if (tcu_max < tcu_min || tcu_max > 70) { error = PNSLAVEERRORS.tcu_numbers; return; }
            int pos = 4;
            int n = tcu_max - tcu_min + 1;
            if (d.Length < pos + n + 4) { error = PNSLAVEERRORS.data_len; return; }
            tcu_list.Clear();
            for (int i = 0; i < n; i++) tcu_list.Add(new C_tcu_cmd_state(d[pos++], 0, 0));
            veh_count = be16(d, pos);
            veh_len = be16(d, pos + 2);
            pos += 4;
            if (veh_count > 0 && veh_len < 6) { error = PNSLAVEERRORS.veh_len; return; }
            if (d.Length < pos + veh_count * veh_len) { error = PNSLAVEERRORS.veh_numbers; return; }
            veh_list.Clear();
            for (int i = 0; i < veh_count; i++) veh_list.Add(new C_veh_cmd_state(d, ref pos, veh_len));
        }
    }
}
