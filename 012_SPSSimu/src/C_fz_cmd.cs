/*
 * Holds one vehicle command record: a 16-bit vehicle number, four command bytes and up to 30
 * extension bytes. fromRow fills it from a dataset row. toArray appends it to an outgoing buffer
 * as 6 + ext_cnt bytes, and fromArray reads the same layout back. Both move a shared cursor past
 * the record.
 */
using System;
using System.Linq;
using System.Text;
using dravivio;

namespace SPS_Simu
{
    public class C_fz_cmd
    {
        public ushort fz_nr;
        public byte cmd_a;
        public byte cmd_b;
        public byte cmd_c;
        public byte cmd_d;
        public byte[] ext = new byte[30];

        /// <summary>
        /// Init class with data from dataset
        /// </summary>
        /// <param name="r"></param>
        /// <param name="ext_cnt">no of extended bytes</param>
        /// <returns></returns>
        public bool fromRow(DSet.cycl_cmd_fzRow r, ushort ext_cnt)
        {
            fz_nr = DRAVIVIO.parse2ushort(r.nr);
            // Columns a to d are parsed as hex text, with the "0x" prefix added here; extension
            // columns start at column index 5 and are parsed without that prefix.
            cmd_a = (byte)DRAVIVIO.str2long("0x" + r.a, DRAVIVIO.TABTYP.BYTE);
            cmd_b = (byte)DRAVIVIO.str2long("0x" + r.b, DRAVIVIO.TABTYP.BYTE);
            cmd_c = (byte)DRAVIVIO.str2long("0x" + r.c, DRAVIVIO.TABTYP.BYTE);
            cmd_d = (byte)DRAVIVIO.str2long("0x" + r.d, DRAVIVIO.TABTYP.BYTE);
            for (int i = 0; i < ext_cnt; i++)
            {
                ext[i] = (byte)DRAVIVIO.str2long(r[i + 5]);
            }
            return true;
        }

        /// <summary>
        /// Convert struct to byte array
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="pos"></param>
        /// <param name="ext_cnt"></param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool toArray(byte[] dst, ref int pos, ushort ext_cnt, bool isLittleEndian)
        {
            // Returns false without writing anything if the record would run past dst; e.g. pos
            // 108 with ext_cnt 2 needs at least 116 bytes.
            if (dst.Length < pos + 6 + ext_cnt) return false;
            Array.Copy(DRAVIVIO.GetBytes(fz_nr, isLittleEndian), 0, dst, pos + 0, 2);
            dst[pos + 2] = cmd_a;
            dst[pos + 3] = cmd_b;
            dst[pos + 4] = cmd_c;
            dst[pos + 5] = cmd_d;
            if (ext_cnt > 0) Array.Copy(ext, 0, dst, pos + 6, ext_cnt);
            // Moving pos on lets the caller write records back to back with one cursor.
            pos += 6 + ext_cnt;
            return true;
        }

        /// <summary>
        /// Load struct from byte array
        /// </summary>
        /// <param name="src"></param>
        /// <param name="pos"></param>
        /// <param name="ext_cnt">no of extended bytes</param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool fromArray(byte[] src, ref int pos, ushort ext_cnt, bool isLittleEndian)
        {
            if (src.Length < pos + 6 + ext_cnt) return false;
            fz_nr = DRAVIVIO.ToUInt16(src, pos, isLittleEndian);
            cmd_a = src[pos + 2];
            cmd_b = src[pos + 3];
            cmd_c = src[pos + 4];
            cmd_d = src[pos + 5];
            if (ext_cnt > 0) 
            {
                // ext is replaced by an array of exactly ext_cnt bytes; with ext_cnt 0 the
                // previous array stays.
                ext = new byte[ext_cnt];
                Array.Copy(src, pos + 6, ext, 0, ext_cnt);
            }
            pos += 6 + ext_cnt;
            return true;
        }
    }
}
