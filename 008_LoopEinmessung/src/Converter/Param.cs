/*
 * Bundles a project's configuration into one S_params object: a project name, byte and ushort
 * limits and sizes, ADS connection settings, display and warning levels, search options and four
 * SpsSettings node entries. Every field has an inline default, so a freshly constructed object is
 * already a usable default project, and the constructor's only job is filling the node array.
 */
using System;

namespace Converter
{
    /// <summary>
    /// One node's settings: disabled by default, with an empty ip, port_cycl 2500 and port_acycl
    /// 2510.
    /// </summary>
    public class SpsSettings
    {
        public bool enabled;
        public string ip = "";
        public ushort port_cycl = 2500;
        public ushort port_acycl = 2510;
    }
    [Serializable]
    public class S_params
    {
        public const byte MAX_TYP = 50;

        //user defined data
        public string prj_name = "Neues Projekt";
        public byte max_type;
        public byte packet_type_up;
        public byte packet_type_down;
        public byte act_plant_tables = 4;
        public byte bits_direction = 16;
        public byte max_veh_count_per_tcu = 45;
        public byte tcu_min = 1;
        public byte tcu_max = 1;
        public byte act_seg_count = 84;
        public byte max_seg_count = 84;
        public ushort extended_len_up = 0;
        public ushort extended_len_down = 0;
        public ushort max_fz_no = 999;
        public ushort act_min_veh_len = 700;
        public ushort max_connection_timeout = 250;
        public ushort screensaver = 0;
        public ushort project_key = 0;

        public ushort datalen = 76;
        public ushort blocklen = 64;
        public ushort max_seg = 5880;

        public string AdsAmsId = "local";
        public ushort ads_port = 851;
        public string AdsWcfIp = "local";
        public ushort ads_port_wcf = 851;
        public bool ads_mode = true;
        /// <summary>
        /// Filled from the running application's product version when the object is constructed.
        /// </summary>
        public string version = System.Windows.Forms.Application.ProductVersion;
        public ushort textlen = 56;
        public byte const_max_tcu = 70;
        public byte max_lost_pakets = 5;
        public byte baudrate = 2;
        public ushort battery_warning = 140;
        public byte temperature_warning = 40;
        public string language = "de-DE";
        public ushort dim_time = 30;
        public byte light_lvl = 70;
        public byte DimLevel = 30;
        //zu erkennende Bits für Kreuzungsmodul
        public byte bits_olm = 21;
        //changed flag
        public bool changed;
        public byte endian_sps;
        /// <summary>
        /// The array is fixed at four entries, and the constructor creates each one, so none is
        /// null after construction.
        /// </summary>
        public SpsSettings[] SpsNodes = new SpsSettings[4];

        //project
        public string rootFolder = "C:\\";
        public byte max_search_depth = 8;
        public bool[] columnStates = new bool[] { true, true, true };
        public bool ams_ip_to_service = false;

        public S_params()
        {
            // The bound 4 must stay equal to the array length above, or slots stay null or
            // indexing throws.
            for (int i = 0; i < 4; i++)
            {
                SpsNodes[i] = new SpsSettings();
            }
        }
    }
}
