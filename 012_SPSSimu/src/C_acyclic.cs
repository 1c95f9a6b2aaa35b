using System;
using dravivio;

namespace SPS_Simu
{
    /// <summary>
    /// One acyclic job (request or answer) on the acyclic port, laid out like the PLC's job record
    /// (rentaLin C_job): start sequence, 4 reserved bytes, error, state, get_set (0x0E read, 0x10
    /// write), reserve, job id, len, then the len bytes counted from the 4-byte header tcu_no,
    /// idx, fz_no followed by the data. A read request has len 4; e.g. a TYP answer has len 6.
    /// </summary>
    public class C_acyclic
    {
        public byte[] start_seq = new byte[] { 0x55, 0x55, 0x55, 0x55, 0xAA, 0xAA, 0xAA, 0xAA };
        public byte err;
        public byte state;
        public byte get_set = 0x0E;
        public ushort job_id;
        public ushort len = 4;
        public byte tcu_no;
        public byte idx;
        public ushort fz_no;
        public byte[] data = new byte[0];

        /// <summary>
        /// Convert to byte array: 20 bytes up to len plus the len bytes from tcu_no on
        /// </summary>
        public byte[] toArray(bool isLittleEndian)
        {
            byte[] l = new byte[20 + Math.Max((int)len, 4)];
            Array.Copy(start_seq, l, 8);
            l[12] = err;
            l[13] = state;
            l[14] = get_set;
            Array.Copy(DRAVIVIO.GetBytes(job_id, isLittleEndian), 0, l, 16, 2);
            Array.Copy(DRAVIVIO.GetBytes(len, isLittleEndian), 0, l, 18, 2);
            l[20] = tcu_no;
            l[21] = idx;
            Array.Copy(DRAVIVIO.GetBytes(fz_no, isLittleEndian), 0, l, 22, 2);
            if (data != null) Array.Copy(data, 0, l, 24, Math.Min(data.Length, l.Length - 24));
            return l;
        }

        /// <summary>
        /// Load from byte array; false if the start sequence is wrong or the frame is incomplete
        /// </summary>
        public bool fromArray(byte[] src, int pos, int count, bool isLittleEndian)
        {
            if (count < 24) return false;
            for (int i = 0; i < 8; i++) if (src[pos + i] != start_seq[i]) return false;
            len = DRAVIVIO.ToUInt16(src, pos + 18, isLittleEndian);
            if (len < 4 || count < 20 + len) return false;
            err = src[pos + 12];
            state = src[pos + 13];
            get_set = src[pos + 14];
            job_id = DRAVIVIO.ToUInt16(src, pos + 16, isLittleEndian);
            tcu_no = src[pos + 20];
            idx = src[pos + 21];
            fz_no = DRAVIVIO.ToUInt16(src, pos + 22, isLittleEndian);
            data = new byte[len - 4];
            Array.Copy(src, pos + 24, data, 0, data.Length);
            return true;
        }
    }
}
