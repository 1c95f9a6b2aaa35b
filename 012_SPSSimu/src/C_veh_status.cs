using System;
using System.Text;
using dravivio;

namespace SPS_Simu
{
    /// <summary>
    /// Holds one vehicle status record received from the MCU and mirrors it into a detached fz_stat
    /// row. The record has 18 fixed bytes: number, error, a 32-bit position, a position point, the
    /// TCU number, a signed short position and four status bytes. ext_cnt extension bytes follow.
    /// fromArray and toArray convert the record, and toRow copies the fields into row as numbers
    /// and hex strings.
    /// </summary>
    public class C_veh_status
    {
        //sequence                    2byte
        //vehicle err code            2byte
        //pos long                    4byte
        //pos posPt                   2byte
        //pos TCU                     2byte
        //pos short                   2byte
        //emergency status            1byte
        //collision status            1byte
        //driving process status 1    1byte
        //driving process status 2    1byte
        //vehicle specific...         ?

        public ushort number;
        public ushort error_no;
        public uint pos1;
        public ushort posPt;
        public ushort tcu_no;
        public short pos2;
        public byte a;
        public byte b;
        public byte c;
        public byte d;
        public DSet.fz_statRow row;

        public byte[] ext = new byte[30];

        /// <summary>
        /// The row is created from the given table but not added to it; nr stays 1000 until toRow
        /// copies number into it.
        /// </summary>
        public C_veh_status(DSet.fz_statDataTable dt)
        {
            row = dt.Newfz_statRow();
            row.nr = 1000;
        }

        public bool toRow(ushort ext_cnt)
        {
            row.nr = number;
            // The error code and status bytes are stored as hex text, while the position values
            // are stored as numbers.
            row.err = DRAVIVIO.int2hex(error_no, DRAVIVIO.TABTYP.UINT16, true);
            row.a = DRAVIVIO.int2hex(a, DRAVIVIO.TABTYP.BYTE, true);
            row.b = DRAVIVIO.int2hex(b, DRAVIVIO.TABTYP.BYTE, true);
            row.c = DRAVIVIO.int2hex(c, DRAVIVIO.TABTYP.BYTE, true);
            row.d = DRAVIVIO.int2hex(d, DRAVIVIO.TABTYP.BYTE, true);
            row.pos1 = pos1;
            row.pos2 = pos2;
            row.posPt = posPt;
            row.tcu = tcu_no;
            for (int i = 0; i < ext_cnt; i++)
            {
                // Extension values go into consecutive columns starting at index 12, one column
                // per byte.
                row[12 + i] = DRAVIVIO.int2hex(ext[i], DRAVIVIO.TABTYP.BYTE, true);
            }
            return true;
        }

        /// <summary>
        /// Init class with data
        /// </summary>
        /// <param name="data"></param>
        /// <param name="pos"></param>
        /// <param name="ext_cnt">no of extend bytes</param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool fromArray(byte[] data, ref int pos, ushort ext_cnt, bool isLittleEndian)
        {
            // Offsets count from index 0 of data, not from pos: the caller passes a buffer that
            // already starts at the record, and pos only moves the caller's cursor.
            number = DRAVIVIO.ToUInt16(data, 0, isLittleEndian);
            error_no = DRAVIVIO.ToUInt16(data, 2, isLittleEndian);
            pos1 = DRAVIVIO.ToUInt32(data, 4, isLittleEndian);
            posPt = DRAVIVIO.ToUInt16(data, 8, isLittleEndian);
            tcu_no = DRAVIVIO.ToUInt16(data, 10, isLittleEndian);

            pos2 = DRAVIVIO.ToInt16(data, 12, isLittleEndian);
            a = data[14];
            b = data[15];
            c = data[16];
            d = data[17];
            if (ext_cnt > 0)
            {
                // Only the first ext_cnt bytes of the 30-byte ext array are overwritten.
                Array.Copy(data, 18, ext, 0, ext_cnt);
            }
            pos += 18 + ext_cnt;

            return true;
        }

        /// <summary>
        /// convert to byte array
        /// </summary>
        /// <param name="dst"></param>
        /// <param name="pos"></param>
        /// <param name="ext_cnt"></param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool toArray(byte[] dst, ref int pos, ushort ext_cnt, bool isLittleEndian)
        {
            // Here offsets are relative to pos, and the method writes the same 18 + ext_cnt byte
            // layout that fromArray reads.
            Array.Copy(DRAVIVIO.GetBytes(number, isLittleEndian), 0, dst, pos, 2);
            Array.Copy(DRAVIVIO.GetBytes(error_no, isLittleEndian), 0, dst, pos + 2, 2);
            Array.Copy(DRAVIVIO.GetBytes(pos1, isLittleEndian), 0, dst, pos + 4, 4);
            Array.Copy(DRAVIVIO.GetBytes(posPt, isLittleEndian), 0, dst, pos + 8, 2);
            Array.Copy(DRAVIVIO.GetBytes(tcu_no, isLittleEndian), 0, dst, pos + 10, 2);

            Array.Copy(DRAVIVIO.GetBytes(pos2, isLittleEndian), 0, dst, pos + 12, 2);
            dst[pos + 14] = a;
            dst[pos + 15] = b;
            dst[pos + 16] = c;
            dst[pos + 17] = d;
            Array.Copy(ext, 0, dst, pos + 18, ext_cnt);
            // e.g. ext_cnt 4 moves pos on by 22 bytes.
            pos += 18 + ext_cnt;

            return true;
        }
 
 
    }
}
