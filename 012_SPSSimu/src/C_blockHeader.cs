/*
 * Builds and parses the 16-byte header at the start of every block of the cyclic protocol. The
 * header holds an eight-byte start sequence, the block number and block count, a 16-bit counter
 * and the total block length, and each call chooses the byte order. toArray allocates the whole
 * block, so callers write their payload behind offset 16. valid compares a buffer's opening bytes
 * with the start sequence.
 */
using System;
using System.Linq;
using System.Text;
using dravivio;
namespace SPS_Simu
{
    public class C_blockHeader
    {
        public byte[] start_seq = new byte[]{0x55, 0x55, 0x55, 0x55, 0xAA,0xAA, 0xAA, 0xAA };
        public byte block_no;
        public byte block_cnt;
        public ushort counter;
        public ushort block_len;

        /// <summary>
        /// Convert struct to byte array
        /// </summary>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public byte[] toArray(bool isLittleEndian)
        {
            byte[] l = new byte[block_len];
            Array.Copy(start_seq, l, 8);
            l[8] = block_no;
            l[9] = block_cnt;
            Array.Copy(DRAVIVIO.GetBytes(counter, isLittleEndian), 0, l, 10, 2);
            Array.Copy(DRAVIVIO.GetBytes(block_len, isLittleEndian), 0, l, 12, 2);
            // The counter is copied again into the first two of the last four bytes; e.g.
            // block_len 136 puts it at indexes 132 and 133.
            Array.Copy(DRAVIVIO.GetBytes(counter, isLittleEndian), 0, l, l.Length-4, 2);

            return l;
        }

        /// <summary>
        ///  Load struct from byte array
        /// </summary>
        /// <param name="bts"></param>
        /// <param name="isLittleEndian"></param>
        public void fromArray(byte[] bts, bool isLittleEndian)
        {
            // Input shorter than 16 bytes leaves every field unchanged, and the start sequence is
            // not checked here.
            if (bts.Length < 16) return;
            block_no = bts[8];
            block_cnt = bts[9];
            counter = DRAVIVIO.ToUInt16(bts, 10, isLittleEndian);
            block_len = DRAVIVIO.ToUInt16(bts, 12, isLittleEndian);
        }

        /// <summary>
        /// Check start sequence
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool valid(byte[] data)
        {
            byte[] s = new byte[start_seq.Length];
            // Data shorter than eight bytes leaves zeros at the end of s, so the comparison then
            // fails.
            Array.Copy(data, s, Math.Min(s.Length,data.Length));
            return (s.SequenceEqual(start_seq));
        }
    }
}
