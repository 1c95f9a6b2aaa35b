using System;
using System.Text;
using dravivio;

namespace SPS_Simu
{
    /// <summary>
    /// Incoming status header, 152 bytes, parsed from the reassembled payload; vehicle status
    /// records follow at offset 152.
    /// </summary>
    public class C_header_mcu_sps
    {
        //start sequence      [85 85 85 85 AA AA AA AA
        //status OpenSPS          3F
        //error OpenSPS           00
        //payload length          86 00
        //OUT TCU link state      07
        //IN TCU link state       07
        //link stateEtherlink     07 
        //IN Ehterlink state      07
        //TCU status              A1 03 B7 20...BC 00
        //TCU error               00 00 00 00...00 00
        //No of FH commad positions   03
        //length of each FH command
        //end sequence            55 55 55 55


        public byte status_idm;     //MCU state
        public byte error_idm;      //last unhandled error
        public ushort sum_fcs;      //überlaufender Zähler "eigene FCS" (Zeitstempel)
        public byte open_out_tcu;   // OPEN TCUs (Zielinterface)
        public byte open_in_tcu;    //(z.B. ArcNet)
        public byte open_out_ek1100; // OPEN Ethercat (EK1100)
        public byte open_in_ek1100;  //(Kl. 3151)
        /// <summary>
        /// Each array has 70 entries, index 0 being unit number 1; update reads entry i-1 for unit
        /// i.
        /// </summary>
        public byte[] tcu_status = new byte[70];
        public byte[] tcu_error = new byte[70];
        public ushort fz_cmd_count;//“0066: 03 00 : 3 Fahrzeug-Befehls-Pakete
        public ushort fz_cmd_len;//length of each FH command    missing in V1.2    (6:2 fz id + 2byte cmd or 7 with ext bit + 4 len)

        /// <summary>
        /// Initialliz struct with data
        /// </summary>
        /// <param name="src">source byte buffer</param>
        /// <returns></returns>
        public bool fromArray(byte[] src, int pos, bool isLittleEndian)
        {
            // Requiring pos + 152 bytes guarantees room for all 152 bytes starting at pos.
            if (src.Length < pos + 152) return false;
            status_idm = src[pos];
            error_idm = src[pos + 1];
            sum_fcs = DRAVIVIO.ToUInt16(src, pos+2, isLittleEndian);
            open_out_tcu = src[pos + 4];
            open_in_tcu = src[pos+5];
            open_out_ek1100 = src[pos+6];
            open_in_ek1100 = src[pos+7];
            // Status and error bytes are interleaved per unit: 8 + 70 * 2 = 148, which is where
            // the vehicle counts start.
            int p = pos + 8;
            for (int i = 0; i < 70; i++)
            {
                tcu_status[i] = src[p++];
                tcu_error[i] = src[p++];
            }
            fz_cmd_count = DRAVIVIO.ToUInt16(src, pos + 148, isLittleEndian); 
            fz_cmd_len = DRAVIVIO.ToUInt16(src, pos + 150, isLittleEndian);

            return true;
        }

        /// <summary>
        /// Convert struct to byte array
        /// </summary>
        /// <param name="dst">destination byte buffer</param>
        /// <param name="isLittleEndian"></param>
        /// <returns></returns>
        public bool toArray(byte[] dst, bool isLittleEndian)
        {
            // Writes no length check and leaves the open-link bytes 4..7 unwritten; dst needs at
            // least 152 bytes.
            dst[0] = status_idm;
            dst[1] = error_idm;
            Array.Copy(DRAVIVIO.GetBytes(sum_fcs, isLittleEndian), 0, dst, 2, 2);
            int p = 8;
            for (int i = 0; i < 70; i++)
            {
                dst[p++] = tcu_status[i];
                dst[p++] = tcu_error[i];
            }
            Array.Copy(DRAVIVIO.GetBytes(fz_cmd_count, isLittleEndian), 0, dst, 148, 2);
            Array.Copy(DRAVIVIO.GetBytes(fz_cmd_len, isLittleEndian), 0, dst, 150, 2);
            return true;
        }
    }
}
