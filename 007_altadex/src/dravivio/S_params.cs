/*
 * Holds a project's settings as public fields with defaults, marked Serializable so the whole
 * object can be stored and restored as one. The constructor fills all four spsn slots with new
 * S_sps objects and replaces the "en-GB" language default with the current thread culture name.
 */
using System;
using System.Windows.Forms;

namespace dravivio
{
	[Serializable()]
	public	 class S_params
	{
		public const byte MAX_TYP = 50;
		/// <summary>
		/// Values of packet_type_up/packet_type_down.
		/// </summary>
		public static class PACKET_TYPES
		{
			public const byte SHORT = 1;
			public const byte LONG = 2;
		}
			
		public string prj_name = "Neues Projekt";
		public byte act_plant_tables = 4;
		public byte bits_direction = 16;
		public byte max_veh_count_per_tcu = 45;
		public byte tcu_min = 1;
		public byte tcu_max = 1;
		public byte act_seg_count = 84;
		public byte max_seg_count = 84;
		public ushort max_veh_no=999;
		public ushort act_min_veh_len=700;
		/// <summary>
		/// This field, the packet types, the extended lengths and min_veh_no have no initialiser
		/// and start at 0.
		/// </summary>
		public byte max_type;
		public ushort max_connection_timeout = 250;
		public ushort datalen = 76;
		public ushort blocklen = 64;
		public byte packet_type_up;
		public byte packet_type_down;
		public ushort extended_len_up;
		public ushort extended_len_down;
		public ushort max_seg = 5880;
		public ushort min_veh_no;

		public string ads_amsId = "local";
		public ushort ads_port = 851;
		public string ads_wcf_ip = "local";
		public ushort ads_port_wcf = 851;

		public bool ads_mode = true;
		/// <summary>
		/// Taken from the running application's product version when the object is created.
		/// </summary>
		public string version= Application.ProductVersion;
		public ushort textlen = 56;
		public byte const_max_tcu = 70;
		public byte max_lost_pakets = 5;
		public byte baudrate = 2;
		public ushort battery_warning = 140;
		public byte temperature_warning = 40;
		public ushort screensaver = 0;
		public string language = "en-GB";
		public ushort dim_time = 30;
		public byte light_lvl = 70;
		public byte dim_lvl = 30;
		public ushort project_key = 0;
		public byte bits_olm = 24;

		

		/// <summary>
		/// Fixed at four slots; the constructor loop fills exactly four.
		/// </summary>
		public S_sps[] spsn = new S_sps[4];
		public string rootFolder = "C:\\";
		public byte max_search_depth = 8;
		public byte endian_sps = 1;
		public ushort max_search_distance = 15000;
		/// <summary>
		/// Three entries, all true by default.
		/// </summary>
		public bool[] columnStates =  new bool[3]{true,true,true};
		public double simu_ratio_v = 1 / 6.0;//1m/s => 0.166m/100ms oder 166mm/100ms
		public bool ams_ip_to_service = false;
		public bool changed = false;
		/// <summary>
		/// Ten entries; only index 3 starts true.
		/// </summary>
		public bool[] panel_stats = new bool[10] { false, false, false, true, false, false, false, false, false, false };
		public byte virtin_mode = 1;
		public byte pn_simu_modules = 4;
		public ushort veh_len = 700; // Vehicle length in [mm]
		public bool search_depth_for_branch = false;
		public ushort simu_acceleration = 1000;
		public ushort coupling_tolerance=0;
		public byte simu_status_a=222;
		public byte simu_status_b=32;
		public int simu_v_index = 0;
		public int pn_device_index = 0;
		public bool gsdml_v1 = false;
		public string pn_master_ip = "192.168.0.1";
		public bool udpComm = false;
		public string pn_name = "mcu";
		public bool pn_fcs = true;
		public bool hideBlocktable = true;
		public bool udp_log_error99 = true;
		public S_params()
		{
			for (int i = 0; i < 4; i ++)
			{
				spsn[i] = new S_sps();
			}
			// Overrides the "en-GB" initialiser with the current thread culture name, e.g.
			// "de-DE".
			language = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
		}
	}
}
