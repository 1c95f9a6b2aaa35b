/*
 * Lays out the 92-byte command header that is sent to the MCU. A command byte sits at 0, eight
 * block command bytes at 8 and 70 TCU command bytes at 16. The vehicle command count and the
 * per-record length sit at 88 and 90. toArray does not write bytes 1–7 or 86–87, so they keep
 * whatever dst held.
 */
using System;
using dravivio;

namespace SPS_Simu
{
    public class C_header_sps_mcu
    {
   
        public byte[] block_cmds = new byte[8];
        public byte[] tcu_cmds = new byte[70];
        public byte idm_cmd;
        public ushort fz_cmd_count;
        public ushort fz_cmd_len;
        

        /// <summary>
        /// Convert struct to byte array
        /// </summary>
        /// <param name="dst">destination byte buffer</param>
        /// <param name="pos"></param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool toArray(byte[] dst, int pos, bool isLittleEndian)
        {
            // pos is where the header starts; send passes 16, so the header ends at 108, where the
            // vehicle records begin.
            if (dst.Length < pos + 92) return false;
            dst[pos] = idm_cmd;
            Array.Copy(block_cmds, 0, dst, pos + 8, 8);
            Array.Copy(tcu_cmds, 0, dst, pos + 16, 70);
            Array.Copy(DRAVIVIO.GetBytes(fz_cmd_count, isLittleEndian), 0, dst, pos + 88, 2);
            Array.Copy(DRAVIVIO.GetBytes(fz_cmd_len, isLittleEndian), 0, dst, pos + 90, 2);
            return true;
        }
        
        /// <summary>
        /// Load struct from byte array
        /// </summary>
        /// <param name="src">source byte buffer</param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool fromArray(byte[] src, bool isLittleEndian)
        {
            // Unlike toArray, this always reads from offset 0 of src.
            if (src.Length < 92) return false;
            idm_cmd = src[0];
            Array.Copy(src, 8, block_cmds, 0, 8);
            Array.Copy(src, 16, tcu_cmds, 0, 70);
            fz_cmd_count = DRAVIVIO.ToUInt16(src, 88, isLittleEndian);
            fz_cmd_len = DRAVIVIO.ToUInt16(src, 90, isLittleEndian);
            return true;
        }

    }
}
