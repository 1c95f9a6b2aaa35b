/*
 * Holds one job's fields and builds a 512-byte frame from them: the arr getter writes the 8-byte
 * start sequence, get_set, tcu_no, idx, veh_no and done at fixed offsets and leaves every other
 * byte zero.
 */
using System;
using dravivio;

namespace rentaLin
{
    class C_job
    {
        public UInt32 reserve_0 = 0;
        public byte error = 0;
        public byte state = 0;
        public byte get_set = 0;
        public byte reserve_2 = 0;
        public UInt16 job_id = 0;
        public UInt16 len = 0;
        public byte tcu_no = 0;
        public byte idx = 0;
        public UInt16 veh_no = 0;
        public byte server_id = 0;
        public bool read_started = false;
        public bool write_started = false;
        public byte done = 0;
        public long livetime = 0;

        public byte[] start_seq = { 0x55, 0x55, 0x55, 0x55, 0xAA, 0xAA, 0xAA, 0xAA };
        /// <summary>
        /// The size is 476 bytes, which is 512 minus the listed field widths; arr does not copy
        /// this buffer into the frame.
        /// </summary>
        public byte[] data = new byte[512 - 8 - 7 - 2 - 1 - 2 - 4 - 2 - 4 - 1 - 4 - 1];
        public byte[] arr
        {
            get
            {
                byte[] result = new byte[512];
                Array.Copy(start_seq, 0, result, 0, 8);
                result[14] = get_set;
                result[21] = idx;
                result[20] = tcu_no;
                Array.Copy(DRAVIVIO.GetBytes(veh_no, true), 0, result, 22, 2);
                result[503] = done;
                return result;
            }
        }
    }
}
