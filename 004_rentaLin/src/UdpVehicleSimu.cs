/*
 * Creates a clsUDP object on one port for the vehicle simulator's UDP side, and defines
 * UdpVehicleCMD, a command record whose fields and 512-byte frame match C_job.
 */
using System;
using dravivio;
using System.Net.Sockets;
using SmallDHCPServer_C;

namespace rentaLin
{
    public class UdpVehicleSimu
    {
        private clsUDP udp;

        #region "Init"

        public UdpVehicleSimu(int port)
        {
            if (udp != null) udp.StopListener();
            udp = new SmallDHCPServer_C.clsUDP(port, port, null);
        }

        public void close()
        {
        }

        public UdpVehicleSimu(String ip, UInt32 port)
        {
        }
        #endregion
    }

    /// <summary>
    /// This type has the same layout as C_job, so changing an offset in one type and not the other
    /// makes their frames differ.
    /// </summary>
    class UdpVehicleCMD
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
        public byte[] data = new byte[512 - 8 - 7 - 2 - 1 - 2 - 4 - 2 - 4 - 1 - 4 - 1];
        public byte[] arr
        {
            get
            {
                // The frame offsets are 0–7 for the start sequence, 14 for get_set, 20 for tcu_no,
                // 21 for idx, 22–23 for veh_no and 503 for done. Fields such as job_id, len and
                // data are not written.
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
