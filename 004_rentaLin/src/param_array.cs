/*
 * Builds the TCU parameter image: a 128-byte header from the table definitions and S_params, plus
 * a 60-byte neighbour list per TCU built from the segments. Each 188-byte block is the shared
 * header followed by that TCU's list. When tcu_no is 0, TCUs 1 to 70 are written in order;
 * otherwise only the given TCU is written.
 */
using System.Data;
using System.Linq;
using dravivio;

namespace rentaLin
{
    public class param_array
    {
        public byte[] data;

        public param_array(DS dS, S_params pars, byte tcu_no)
        {
            // 188 is 128 + 60 for a single TCU, and 13160 is 70 × 188 when tcu_no is 0.
            data = new byte[tcu_no > 0 ? (ushort)188 : (ushort)13160];
            byte[] arr = new byte[128];
            byte[] arr2;
            uint at_autosync = 0;
            byte[] at_active = new byte[32];
            for (byte i = 1; i <= 32; i++)
            {
                DataRow[] rows = dS.table_defs.Select("tab_id = " + i);
                if (rows.Length == 0) continue;
                DS.table_defsRow row = (DS.table_defsRow)rows[0];
                // Bit i-1 marks table i as AutoSync, so table 3 sets 0x4. Tables with no row keep
                // both their bit and their at_active byte at 0.
                at_autosync |= (uint)(row.mode == "AutoSync" ? 1 << (i - 1) : 0);
                if (row.mode == "Not Used") continue;
                at_active[i-1] = DRAVIVIO.parse2byte(row.bytes);
            }
            System.Array.Copy(DRAVIVIO.GetBytes(at_autosync,true), 0, arr, 0, 4);
            System.Array.Copy(at_active, 0, arr, 4, 32);
            System.Array.Copy(DRAVIVIO.GetBytes(pars.max_veh_no,true), 0, arr, 36, 2);
            byte temp = 0;
            // Bits are assigned in sort order, not by tab_id: if only tables 21 and 23 exist,
            // table 23 gets bit 1.
            foreach (DataRow dr in dS.table_defs.Select("tab_id > 20 and tab_id < 29", "tab_id"))
            {
                if (((DS.table_defsRow)dr).systemtable)
                    arr[38] |= (byte)(1 << temp);
                temp++;
            }
            arr[39] = pars.max_type;
            System.Array.Copy(DRAVIVIO.GetBytes(pars.min_veh_no, true), 0, arr, 40, 2);
            arr[84] = pars.max_veh_count_per_tcu;
            arr[85] = pars.baudrate;
            System.Array.Copy(DRAVIVIO.GetBytes((ushort)110,true), 0, arr, 88, 2);
            arr[92] = pars.max_lost_pakets;
            arr[100] = pars.packet_type_down;
            arr[101] = pars.extended_len_down != 0 ? (byte)1 : (byte)0;
            arr[104] = pars.packet_type_up;
            arr[105] = pars.extended_len_up != 0 ? (byte)1 : (byte)0;
            System.Array.Copy(DRAVIVIO.GetBytes(pars.battery_warning,true), 0, arr, 108, 2);
            arr[110] = pars.temperature_warning;
            // Any language other than de-DE gives 1.
            arr[111] = (pars.language == "de-DE" ? (byte)0 : (byte)1);
            System.Array.Copy(DRAVIVIO.GetBytes(pars.screensaver,true), 0, arr, 112, 2);
            System.Array.Copy(DRAVIVIO.GetBytes(pars.dim_time,true), 0, arr, 114, 2);
            arr[116] = pars.light_lvl;
            arr[117] = pars.dim_lvl;

            byte tcu_start = (byte)(tcu_no == 0 ? 1 : tcu_no);
            byte tcu_end = (byte)(tcu_no == 0 ? 70 : tcu_no);
            byte i0 = 0;
            for (int i = tcu_start; i <= tcu_end; i++)
            {
                arr2 = Enumerable.Repeat<byte>(0, 60).ToArray();
                byte j0 = 0;
                DS.segmentsRow[] s = (DS.segmentsRow[])dS.segments.Select("tcu_no = " + i, "id");
                for (int j = 0; j < s.Length; j++)
                {
                    int n1 = DRAVIVIO.parse2int(s[j]["n1"]);
                    if (n1 == 0) continue;
                    // Neighbours whose id falls within this TCU's own first-to-last id range are
                    // skipped, so only links outside that range are listed.
                    if (n1 >= s[0].id && n1 <= s[s.Length - 1].id) continue;
                    // There are at most 20 entries of 3 bytes each: own seg_no, neighbour tcu_no
                    // and neighbour seg_no. If the neighbour id has no row, the last two bytes
                    // stay 0 but the slot is still used.
                    if (j0 < 20)
                    {
                        arr2[j0 * 3 + 0] = s[j].seg_no;
                        DS.segmentsRow[] s1 = (DS.segmentsRow[])dS.segments.Select("id = " + n1, "id");
                        if (s1.Length > 0)
                        {
                            arr2[j0 * 3 + 1] = s1[0].tcu_no;
                            arr2[j0 * 3 + 2] = s1[0].seg_no;
                        }
                        j0++;
                    }
                }
                System.Array.Copy(arr, 0, data, (i0 * 188), arr.Length);
                // i0 is incremented before the multiply, so the list lands in the last 60 bytes of
                // the block; for the first TCU it starts at offset 128.
                System.Array.Copy(arr2, 0, data, ((++i0) * 188) - 60, arr2.Length);
            }
        }
    }

}
