/*
 * Moves parameters, table definitions, tables, segments, checksums and live vehicle data between
 * the data set and a controller over TwinCAT ADS, addressing each variable by its symbol name.
 * Reads take a reader over a symbol's bytes and consume the fields in the controller's exact order
 * and width, alignment bytes included. Writes build a stream of the same layout for
 * ads.writeStream, or send single values. version_act, read lazily from GVL.Version, decides which
 * symbols are used. myParams is shared: the constructor, paramsFromMCU and CRCsFromMCU replace it,
 * and the segment and single-table methods take counts and text lengths from it.
 */
using altadex;
using System;
 using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using TwinCAT.Ads;
using dravivio;

namespace rentaLin
{
    /// <summary>
    /// Offers paired ...FromMCU and ...ToMCU methods. Each read method must consume exactly as many
    /// bytes as the matching write method produces, because both sides rely on fixed offsets rather
    /// than tags.
    /// </summary>
    public class ImExport
    {
        #region public
        /// <summary>
        /// Callback for messages. The shown code calls it with the key msg_0000, the text as a
        /// one-element array, a colour and two true flags, both for errors and for the segment
        /// timing output.
        /// </summary>
        private ConsoleWrite consoleWrite;
        
        /// <summary>
        /// Connection used for every read and write. Its own pars (datalen, textlen) size the
        /// segment buffers, and its own version_act gates the ip_GalbeNix write in paramsToMCU.
        /// </summary>
        public C_ads ads;
        /// <summary>
        /// Parameter set used by the methods that take no S_params argument (SegsFromMCU,
        /// tableToMCU, tableFromMCU) and by the TCU loops of CRCsFromMCU. paramsFromMCU and
        /// CRCsFromMCU replace it, so those calls decide which tcu_max and textlen the later calls
        /// use.
        /// </summary>
        private S_params myParams;

        /// <summary>
        /// Packed firmware number. 0 means not read yet, which makes the getter query the
        /// controller on its next access.
        /// </summary>
        private uint _version_act = 0;
        /// <summary>
        /// Builds the packed number by padding each of the first three dot-separated parts to two
        /// digits: "2.3.18" becomes the text 020318, which is compared elsewhere as 20318, so a
        /// threshold such as 20317 means 2.3.17. With fewer than three parts the value stays 0 and
        /// the getter queries again on the next access; writing 0 through the setter also forces a
        /// fresh read.
        /// </summary>
        public uint version_act
        {
            get
            {
                if (_version_act == 0)
                {
                    // GVL.Version is taken as 10 bytes of text that end at the first zero byte.
                    var r = ads.getReader(10, "GVL.Version");
                    _version_str = readText(r, 10);

                    string[] vers = _version_str.Split('.');

                    // D2 pads but does not cut, so a part above 99 adds digits: 1.100.0 gives the
                    // text 0110000.
                    if (vers.Length > 2)
                        _version_act = DRAVIVIO.parse2uint(string.Format("{0:D2}{1:D2}{2:D2}", DRAVIVIO.parse2uint(vers[0]), DRAVIVIO.parse2uint(vers[1]), DRAVIVIO.parse2uint(vers[2])));
                }
                return _version_act;
            }
            set { _version_act = value; }
        }
        /// <summary>
        /// Holds the text of the last version read. readText returns an empty string when the 10
        /// bytes contain no zero byte; Split then yields one part and the number stays 0.
        /// </summary>
        string _version_str = "0.0.0";
        /// <summary>
        /// Reading version_act first makes sure the text has been fetched before it is returned.
        /// </summary>
        public string version_str { get { var i = version_act; return _version_str; } }
        /// <summary>
        /// Reads the backing field without triggering the lazy read, so before version_act has been
        /// accessed the value is 0 and the firmware counts as old. 10004 is version 1.0.4 in the
        /// packed form. The choice between direct and _copy symbols in the writes and segment reads
        /// follows from this value.
        /// </summary>
        private bool version_is_old { get { return _version_act <= 10004; } }
        public int downloaded;
        /// <summary>
        /// Returns an empty string when the link is down or the cached firmware number is below
        /// 20000 (2.0.0). Like version_is_old it looks at the backing field, so it also returns
        /// empty until version_act has been read.
        /// </summary>
        public string bv
        {
            get
            {
                if (ads.connected() && _version_act >= 20000)
                {
                    var r = ads.getReader(10, "GVL.BV");
                    return readText(r, 10);
                }
                return "";
            }
        }

        /// <summary>
        /// Only stores its arguments. No controller access happens here, so the firmware number is
        /// fetched on the first use of version_act.
        /// </summary>
        public ImExport(ConsoleWrite consolewrite, C_ads ads, S_params pars)
        {
            this.myParams = pars;
            this.consoleWrite = consolewrite;
            this.ads = ads;
            this.downloaded = 0;
        }

        /// <summary>
        /// Builds the parameters of a table view from one table_defs row and wraps them in a
        /// TableTab for TCU tcu_no and vehicle type vehType. A row whose mode is "Not Used" yields
        /// an inactive table, which the read methods skip. Without a row it describes the block
        /// table: index 0, 64 entries of 2 bytes each.
        /// </summary>
        public TableTab getNewTab(DS dS, DS.table_defsRow defRow, byte tcu_no, byte vehType)
        {
            TabParams tabParams = new TabParams();
            tabParams.tabControl = null;
            tabParams.dS = dS;
            tabParams.act_tcu = tcu_no;
            tabParams.bytes = new List<int>();
            tabParams.defRow = defRow;
            if (defRow != null)
            {
                tabParams.active = defRow.mode != "Not Used"; 
                tabParams.swap = DRAVIVIO.parse2bool(defRow.swap);
                tabParams.tabIndex = DRAVIVIO.parse2byte(defRow.tab_id);
                tabParams.title = "";
                tabParams.count = DRAVIVIO.parse2int(defRow.count);
                tabParams.isSystemTable = defRow.systemtable;
                // Collects the widths of up to ten columns in order and drops zero entries:
                // bytes1=2, bytes2=0, bytes3=1 gives the list [2, 1], so a gap does not leave an
                // empty column.
                for (int id = 1; id <= 10; id++)
                {
                    int len = DRAVIVIO.parse2int(defRow["bytes" + id.ToString()]);
                    if (len != 0)
                        tabParams.bytes.Add(len);
                }
            }
            else
            {
                tabParams.tabIndex = 0;
                tabParams.title = "Blocktabelle";
                tabParams.count = 64;
                tabParams.bytes.Add(2);
            }
            tabParams.fzType = vehType;
            return new TableTab(tabParams, true, consoleWrite, true, dS);
        }
        /// <summary>
        /// Reads the whole GVL_Tables.tab_defs block of 0xA00 = 2560 bytes, which is 32 records of
        /// 80 bytes: id 2, bytes 1, systemtable 1, name 40, mode 20, show 1, ref_column 1, count 2,
        /// ten column widths 10, swap 1, pad 1. A record is consumed only when a table_defs row
        /// with that tab_id exists, so the reader stays aligned with the controller only while rows
        /// 1 to 32 are all present.
        /// </summary>
        public void tabledefsFromMCU(DS dS, bool log)
        {
            var r = ads.getReader(0x000A00, "GVL_Tables.tab_defs");

            for (ushort tabIdx = 1; tabIdx <= 32; tabIdx++)
            {
                DataRow[] rows = dS.table_defs.Select("tab_id = " + tabIdx.ToString());
                if (rows.Length != 0)
                {
                    DS.table_defsRow row = (DS.table_defsRow)rows[0];
                    row.tab_id = tabIdx;
                    // The stored id is read and discarded; the row keeps the loop index as its
                    // tab_id.
                    r.ReadUInt16();
                    row.bytes = r.ReadByte();
                    row.systemtable = r.ReadBoolean();
                    // Names are single-byte characters up to the first zero byte. Each byte
                    // becomes the char with the same code, so no multi-byte decoding takes place
                    // here.
                    byte[] rawName = r.ReadBytes(40);
                    var name = "";
                    for(int i = 0; i < rawName.Length; i++)
                    {
                        if (rawName[i] == 0)
                            break;
                        name += ((char)rawName[i]).ToString();
                        
                    }
                    row.name = name;
                    // mode string
                    var modeArray = r.ReadBytes(20);
                    name = "";
                    for (int i = 0; i < modeArray.Length; i++)
                    {
                        if (modeArray[i] == 0)
                            break;
                        name += ((char)modeArray[i]).ToString();

                    }
                    // A mode text that is not in FormTabellen.modes is replaced by "Not Used".
                    // getNewTab treats that as an inactive table, so an unknown controller mode
                    // disables the table in the view.
                    if(!FormTabellen.modes.Contains(name))
                    {
                        name = "Not Used";
                    }
                    row.mode = name;
                    row.show = r.ReadBoolean();
                    row.ref_column = r.ReadByte();
                    row.count = r.ReadUInt16();
                    // The ten column widths are signed bytes on the controller and are stored into
                    // the columns bytes1 to bytes10.
                    for (int b = 1; b <= 10; b++)
                    {
                        row["bytes" + b.ToString()] = r.ReadSByte();
                    }
                    row.swap = r.ReadBoolean();
                    // Trailing pad byte; reading it keeps the next record at its 80-byte boundary.
                    r.ReadByte();
                }

            }
        }
        /// <summary>
        /// Writes the 32 table definitions in the same 80-byte layout that tabledefsFromMCU reads,
        /// and sends the 2560-byte stream in one write. As on reading, a missing tab_id writes
        /// nothing for its slot, so every following record lands one slot earlier; the table must
        /// therefore hold rows 1 to 32.
        /// </summary>
        public void tabledefsToMCU(DS dS)
        {
            AdsStream s = new AdsStream(0xA00);
            BinaryWriter bw = new BinaryWriter(s);

            for (int tabIdx = 1; tabIdx <= 32; tabIdx++)
            {
                DataRow[] rows = dS.table_defs.Select("tab_id = " + tabIdx.ToString());
                if (rows.Length != 0)
                {
                    bw.Write(rows[0]["tab_id"].parse2ushort());
                    bw.Write(rows[0]["bytes"].parse2byte());
                    // Boolean columns are compared with their text form "True" and sent as a
                    // single byte, 1 or 0.
                    bw.Write(rows[0]["systemtable"].ToString() == "True" ? (byte)1 : (byte)0);
                    byte[] strBytes = new byte[40];
                    // The name is cut to 39 characters so the last of the 40 bytes stays zero as a
                    // terminator. Each char is cast to a byte, which keeps only the low 8 bits of
                    // any character above 255.
                    for (int i = 0; i < rows[0]["name"].ToString().Length; i++)
                    {
                        if (i < 39)
                            strBytes[i] = (byte)rows[0]["name"].ToString()[i];
                    }
                    bw.Write(strBytes);
                    // The mode goes through str2bytes, which places at most 19 characters before
                    // encoding into the 20-byte field.
                    bw.Write(str2bytes(rows[0]["mode"].ToString(), 20));
                    bw.Write(rows[0]["show"].ToString() == "True" ? (byte)1 : (byte)0);
                    bw.Write(rows[0]["ref_column"].parse2byte());
                    bw.Write(rows[0]["count"].parse2ushort());
                    for (int b = 1; b <= 10; b++)
                    {
                        bw.Write(rows[0]["bytes" + b.ToString()].parse2sbyte());
                    }
                    // swap is written as a bool, which BinaryWriter stores as one byte, matching
                    // the single byte that is read back.
                    bw.Write(rows[0]["swap"].parse2bool());
                    // Pad byte that completes the 80-byte record.
                    bw.Write(DRAVIVIO.parse2byte(0));
                }
            }
            ads.writeStream("GVL_Tables.tab_defs", s);
        }
        /// <summary>
        /// Sends the DL table that param_array builds for table 0. Firmware up to 1.0.4
        /// (version_is_old) receives it directly in tables_0; later firmware receives it in
        /// tables_0_copy.
        /// </summary>
        public void tables_0_ToMCU(DS dS, S_params pars)
        {
            // write DL-table
            byte[] bytes = new param_array(dS, pars, 0).data;
            if (version_is_old)
                ads.writeStream("GVL_Tables.tables_0", bytes);
            else
                ads.writeStream("GVL_Tables.tables_0_copy", bytes);
        }
        /// <summary>
        /// Builds a 140-byte array of 16-bit slots indexed by TCU number and fills the slot of each
        /// table-0 checksum row whose TCU lies between tcu_min and tcu_max, then writes the array
        /// to GVL_Tables.crc_0. Slots of other TCUs stay zero.
        /// </summary>
        public void crcs_0_ToMCU(DS dS, S_params pars)
        {
            // write DL-table crcs
            byte[] bytes = new param_array(dS, pars, 0).data;

            byte[] data = Enumerable.Repeat((byte)0, 140).ToArray();

            foreach (DS.tables_crcRow crc in dS.tables_crc.Select("tabIndex = 0 and tcu_no >= " + pars.tcu_min.ToString() + " and tcu_no <= " + pars.tcu_max.ToString()))
            {
                // crc_pc is the PC-side checksum as text. It is converted to a number, turned into
                // two bytes and placed at offset tcu_no * 2, so TCU 5 fills bytes 10 and 11. TCU
                // numbers therefore range from 0 to 69 within the 140 bytes.
                Buffer.BlockCopy(DRAVIVIO.GetBytes((uint)DRAVIVIO.str2long(crc.crc_pc, DRAVIVIO.TABTYP.UINT16), true), 0, data, crc.tcu_no * 2, 2);
            }
            ads.writeStream("GVL_Tables.crc_0", data);
        }
        /// <summary>
        /// Fills pars field by field from GVL.act_params, stores it as myParams and returns the
        /// same object. Every value is a separate getValue call on its own symbol.
        /// </summary>
        public S_params paramsFromMCU(DS dS, S_params pars)
        {
            pars.battery_warning = (ushort)ads.getValue("GVL.act_params.battery_warning", typeof(ushort));
            pars.temperature_warning = (byte)ads.getValue("GVL.act_params.temperature_warning", typeof(byte));
            var lang = (byte)ads.getValue("GVL.act_params.language", typeof(byte));
            // Language code 1 maps to de-DE; every other value, 0 included, maps to en-GB, which
            // mirrors paramsToMCU.
            pars.language = lang == 1 ? "de-DE" : "en-GB";
            pars.screensaver = (ushort)ads.getValue("GVL.act_params.screensaver", typeof(ushort));
            pars.dim_time = (ushort)ads.getValue("GVL.act_params.dim_time", typeof(ushort));
            pars.light_lvl = (byte)ads.getValue("GVL.act_params.light_lvl", typeof(byte));
            pars.dim_lvl = (byte)ads.getValue("GVL.act_params.dim_lvl", typeof(byte));
            pars.tcu_max = (byte)ads.getValue("GVL.act_params.max_tcu_no", typeof(byte));
            pars.tcu_min = (byte)ads.getValue("GVL.act_params.min_tcu_no", typeof(byte));
            #region Min_veh
            // min_veh_no is read only from firmware above 20317 (2.3.18 on). Older firmware leaves
            // whatever value pars already holds.
            if (version_act > 20317)
                pars.min_veh_no = (ushort)ads.getValue("GVL.act_params.min_veh_no", typeof(ushort));
            #endregion // Min_veh
            // This first value is replaced further down, where udpComm also requires firmware
            // above 20400; only that later assignment is returned.
            pars.udpComm = ads.getValue("GVL_Const.UDP_COMM_ENABLED", typeof(bool)) == 1;
            pars.udp_log_error99 = ads.getValue("GVL.act_params.udp_log_error99", typeof(bool)) != 0;

            pars.max_veh_no = (ushort)ads.getValue("GVL.act_params.max_veh_no", typeof(ushort));
            pars.max_type = (byte)ads.getValue("GVL.act_params.max_veh_types", typeof(byte));
            pars.act_min_veh_len = (ushort)ads.getValue("GVL.act_params.min_veh_len", typeof(ushort));
            pars.packet_type_down = (byte)ads.getValue("GVL.act_params.packet_type_down", typeof(byte));
            pars.packet_type_up = (byte)ads.getValue("GVL.act_params.packet_type_up", typeof(byte));
            pars.extended_len_up = (byte)ads.getValue("GVL.act_params.extended_len_up", typeof(byte));
            pars.extended_len_down = (byte)ads.getValue("GVL.act_params.extended_len_down", typeof(byte));
            pars.max_lost_pakets = (byte)ads.getValue("GVL.act_params.max_lost_pakets", typeof(byte));
            pars.baudrate = (byte)ads.getValue("GVL.act_params.baudrate", typeof(byte));
            pars.max_connection_timeout = (ushort)ads.getValue("GVL.act_params.max_connection_timeout", typeof(ushort));
            pars.max_veh_count_per_tcu = (byte)ads.getValue("GVL.act_params.max_veh_count_per_tcu", typeof(byte));
            pars.max_search_depth = (byte)ads.getValue("GVL.act_params.max_search_depth", typeof(byte));
            // Bit 7 of the stored search depth is a flag and bits 0 to 6 are the depth: 133 (0x85)
            // gives search_depth_for_branch = true and max_search_depth = 5. paramsToMCU packs
            // them back the same way.
            pars.search_depth_for_branch = (pars.max_search_depth & 128) > 0;
            pars.max_search_depth &= 127;
            pars.endian_sps = (byte)ads.getValue("GVL.act_params.endian_sps", typeof(byte));
            // The project name is read as pars.textlen bytes of text, so textlen must be set
            // before this call.
            var r = ads.getReader(pars.textlen, "GVL.act_params.prj_name");
            pars.prj_name = readText(r, pars.textlen);
            // The four IP addresses lie in one 64-byte block of four 16-byte strings. rs advances
            // 16 bytes per unit, while the ports and lock flags are fetched by indexed symbol;
            // controller indices 1 to 4 map to spsn[0] to spsn[3].
            var rs = ads.getReader(64, "GVL.act_params.ip_spsn");
            for (int i = 1; i <= 4; i++)
            {
                pars.spsn[i - 1].ip = readText(rs, 16);
                // An empty IP string marks the unit as disabled; paramsToMCU then sends an empty
                // string for it.
                pars.spsn[i - 1].enabled = pars.spsn[i - 1].ip != "";
                pars.spsn[i - 1].port_cycl = (ushort)ads.getValue("GVL.act_params.port_cycl[" + i + "]", typeof(ushort));
                pars.spsn[i - 1].port_acycl = (ushort)ads.getValue("GVL.act_params.port_acycl[" + i + "]", typeof(ushort));
                pars.spsn[i - 1].block = ((byte)ads.getValue("GVL.act_params.lock_sps_cmd[" + i + "]", typeof(byte)) == 1);
            }
            // ams_ip_to_service is not read from the controller; it is reset to false on every
            // call.
            pars.ams_ip_to_service = false;
            pars.coupling_tolerance = (ushort)ads.getValue("GVL.act_params.coupling_tolerance", typeof(ushort));
            pars.max_search_distance = (ushort)ads.getValue("GVL.act_params.max_search_distance", typeof(ushort));
            pars.udpComm = version_act > 20400 && (int)ads.getValue("GVL_Const.UDP_COMM_ENABLED", typeof(bool)) > 0;
            // From here on, SegsFromMCU, tableToMCU and tableFromMCU use this parameter set.
            myParams = pars;
            return pars;
        }
        /// <summary>
        /// Writes pars value by value into GVL.act_params_copy, not into the GVL.act_params symbols
        /// that paramsFromMCU reads, so paramsFromMCU does not read these writes back from the same
        /// symbols. udpComm and ams_ip_to_service are not sent.
        /// </summary>
        public void paramsToMCU(DS dS, S_params pars)
        {
            // Only "de-DE" sends 1. en-GB and any other text send 0, so an unknown language reads
            // back as en-GB.
            switch (pars.language)
            {
                case "de-DE":
                    ads.writeValue("GVL.act_params_copy.language", (byte)1);
                    break;
                case "en-GB":
                default:
                    ads.writeValue("GVL.act_params_copy.language", (byte)0);
                    break;
            }
            ads.writeValue("GVL.act_params_copy.battery_warning", pars.battery_warning);
            ads.writeValue("GVL.act_params_copy.temperature_warning", pars.temperature_warning);
            ads.writeValue("GVL.act_params_copy.screensaver", pars.screensaver);
            ads.writeValue("GVL.act_params_copy.dim_time", pars.dim_time);
            ads.writeValue("GVL.act_params_copy.light_lvl", pars.light_lvl);
            ads.writeValue("GVL.act_params_copy.dim_lvl", pars.dim_lvl);
            ads.writeValue("GVL.act_params_copy.max_tcu_no", pars.tcu_max);
            ads.writeValue("GVL.act_params_copy.min_tcu_no", pars.tcu_min);
            ads.writeValue("GVL.act_params_copy.max_veh_count_per_tcu", pars.max_veh_count_per_tcu);
            ads.writeValue("GVL.act_params_copy.baudrate", pars.baudrate);
            ads.writeValue("GVL.act_params_copy.max_connection_timeout", pars.max_connection_timeout);
            ads.writeValue("GVL.act_params_copy.max_lost_pakets", pars.max_lost_pakets);
            #region version_act > 20317
            // Fields from later firmware are sent only when version_act exceeds their threshold:
            // min_veh_no above 20317, udp_log_error99 above 20407. Their symbol names are
            // therefore used only where that firmware level is reported.
            if (version_act > 20317)
                ads.writeValue("GVL.act_params_copy.min_veh_no", pars.min_veh_no);
            #endregion version_act > 20317
            #region version_act > 20407
            if (version_act > 20407)
                ads.writeValue("GVL.act_params_copy.udp_log_error99", (byte)(pars.udp_log_error99 ? 1 : 0));
            #endregion version_act > 20407
            ads.writeValue("GVL.act_params_copy.max_veh_no", pars.max_veh_no);
            ads.writeValue("GVL.act_params_copy.max_veh_types", pars.max_type);
            ads.writeValue("GVL.act_params_copy.min_veh_len", pars.act_min_veh_len);
            ads.writeValue("GVL.act_params_copy.packet_type_up", (byte)pars.packet_type_up);
            ads.writeValue("GVL.act_params_copy.packet_type_down", (byte)pars.packet_type_down);
            ads.writeValue("GVL.act_params_copy.extended_len_up", (byte)pars.extended_len_up);
            ads.writeValue("GVL.act_params_copy.extended_len_down", (byte)pars.extended_len_down);
            ads.writeValue("GVL.act_params_copy.endian_sps", pars.endian_sps);
            // The project name is written with length textlen, the same width that paramsFromMCU
            // reads.
            ads.writeStream("GVL.act_params_copy.prj_name", pars.prj_name, (int)pars.textlen);
            ads.writeValue("GVL.act_params_copy.project_key", pars.project_key);
            // Packs the branch flag into bit 7: depth 5 with the flag set is sent as 133, without
            // it as 5. The depth must stay below 128, or it would set the flag bit itself.
            ads.writeValue("GVL.act_params_copy.max_search_depth", (byte)(pars.search_depth_for_branch ? pars.max_search_depth | 128u : pars.max_search_depth));
            ads.writeValue("GVL.act_params_copy.project_key", pars.project_key);
            // Controller indices run from 1 to 4 while spsn is indexed 0 to 3. Ports and lock
            // flags are sent for every unit, enabled or not.
            for (int i = 1; i <= 4; i++)
            {
                if (pars.spsn[i - 1].enabled)
                {
                    ads.writeStream("GVL.act_params_copy.ip_spsn[" + i + "]", pars.spsn[i - 1].ip, 16);
                    // The first unit's IP is also written to ip_GalbeNix, but only from version 20401
                    // on. This check uses ads.version_act, not this class's version_act.
                    if (i == 1 && ads.version_act > 20400)
                        ads.writeStream("GVL.act_params_copy.ip_GalbeNix", pars.spsn[0].ip, 16);
                }
                else
                {
                    // A disabled unit gets an empty address, which paramsFromMCU reads back as
                    // disabled.
                    ads.writeStream("GVL.act_params_copy.ip_spsn[" + i + "]", "", 16);
                }
                ads.writeValue("GVL.act_params_copy.port_cycl[" + i + "]", pars.spsn[i - 1].port_cycl);
                ads.writeValue("GVL.act_params_copy.port_acycl[" + i + "]", pars.spsn[i - 1].port_acycl);
                ads.writeValue("GVL.act_params_copy.lock_sps_cmd[" + i + "]", pars.spsn[i - 1].block ? (byte)1 : (byte)0);
            }
            ads.writeValue("GVL.act_params_copy.coupling_tolerance", pars.coupling_tolerance);
            ads.writeValue("GVL.act_params_copy.max_search_distance", pars.max_search_distance);
        }

        /// <summary>
        /// Returns false at once when the connection object reports no link. Otherwise it performs
        /// a real read of a one-byte parameter and returns true only if that read completes without
        /// throwing, so a link that is open but does not answer also gives false.
        /// </summary>
        public bool checkConnection(){
            if (!ads.connected())
                return false;
            var connected = false;
            try
            {
                ads.getValue("GVL.act_params.language", typeof(byte));
                connected = true;             
            }
            catch
            {
                connected = false;
            }
            return connected;
        }
        #region datenkanaele
        #region debug
        public byte[] getDebug()
        {
            // The debug buffer is a fixed block of 100 bytes.
            ushort bufferSize = 100;
            byte[] data = new byte[0];
            // There are three outcomes: null when disconnected or on error, an empty array when
            // the controller has no new buffer, and otherwise the 100 bytes.
            if (!ads.connected()) return null;
            try
            {
                // new_buffer is non-zero while a fresh block is waiting. The flag is cleared only
                // after the data has been read, so the same block is not returned twice and the
                // next call gets data only after the flag is set again.
                if ((byte)ads.getValue("GVL.fbDebug.new_buffer", typeof(byte)) != 0)              // resolve output
                {
                    data = ads.getReader(bufferSize, "GVL.fbDebug.adsBuffer").ReadBytes(bufferSize);
                    ads.writeValue("GVL.fbDebug.new_buffer", (byte)0);
                }

            }
            catch (Exception ex)
            {
                // Errors are reported through consoleWrite, with the tag cid=0x0506 added to the
                // message.
                consoleWrite("msg_0000", new string[] { ex.Message + " cid=0x0506" }, Color.Red, true, true);
                return null;
            }
            return data;
        }
        #endregion // debug
        #region CRC
        /// <summary>
        /// Refreshes the checksum columns of tables_crc. crc_mcu and scrc_mcu hold the controller's
        /// own values; crc_tcu and scrc_tcu hold the values reported for TCU act_tcu and vehicle
        /// type act_typ. Values are stored as hex text from int2hex with HEX16. pars becomes
        /// myParams first, because the TCU loops use its tcu_min and tcu_max. An exception stops
        /// the remaining steps and gives false, but the final normalisation loop still runs.
        /// </summary>
        public bool CRCsFromMCU(DS.tables_crcDataTable tables_crc, int act_tcu, int act_typ, S_params pars)
        {
            bool erg = true;
            try
            {
                myParams = pars;
                // 40 bytes are twenty 16-bit checksums, one per table 1 to 20, as reported by the
                // selected TCU.
                var rTable = ads.getReader(40, "GVL_Tables.tcu_crcs[" + act_tcu + "].crc_1_20");
                // The return sits inside the try block, so a missing reader ends the method with
                // false before the normalisation loop runs.
                if (rTable == null)
                    return false;
                string[] act1_20 = new string[20];

                for (int i = 0; i < 20; i++)
                    act1_20[i] = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);

                // The controller's own checksums of tables 1 to 20, in the same 40-byte layout.
                rTable = ads.getReader(40, "GVL_Tables.crc_1_20");

                
                // The rows for tables 1 to 20, sorted by tabIndex, are matched by position to the
                // 20 values, so there must be one row per index. With fewer than 20 rows nothing
                // is updated; rows past the 20th are left as they are.
                DS.tables_crcRow[] rows = (DS.tables_crcRow[])tables_crc.Select("tabIndex > 0 and  tabIndex < 21", "tabIndex");

                if (rows.Length >= 20)
                {
                    for (int i = 0; i < 20; i++)
                    {
                        string hex = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                        // Each column is assigned only when its text differs.
                        if (rows[i].crc_mcu != hex)
                        {
                            rows[i].crc_mcu = hex;
                        }
                        if (rows[i].crc_tcu != act1_20[i])
                        {
                            rows[i].crc_tcu = act1_20[i];
                        }
                    }
                }

                //==================================================================================================
                //row[0]: mcu: all crc, table and tcu-specific, checksum ofer all crcs, table and tcu-specific
                DS.tables_crcRow row = tables_crc.FindByid(0);
                // Row id 0 carries the parameter checksum in crc_mcu and the overall sum in
                // scrc_mcu.
                if (row != null) // should be allways true
                {
                    string hex;
                    hex = DRAVIVIO.int2hex((long)ads.getValue("GVL_Tables.crc_params", typeof(ushort)), DRAVIVIO.TABTYP.HEX16);
                    if (row.crc_mcu != hex)
                    {
                        row.crc_mcu = hex;
                    }
                    hex = DRAVIVIO.int2hex((long)ads.getValue("GVL_Tables.scrc_overall", typeof(ushort)), DRAVIVIO.TABTYP.HEX16);
                    if (row.scrc_mcu != hex)
                    {
                        row.scrc_mcu = hex;
                    }
                }
                byte max_tcu = (byte)ads.getValue("GVL.act_params.max_tcu_no", typeof(byte));
                byte min_tcu = (byte)ads.getValue("GVL.act_params.min_tcu_no", typeof(byte));

                //==================================================================================================
                // table-specific checksum, all TCUs, tables 21-28              
                rTable = ads.getReader(2 * 8, "GVL_Tables.scrc_21_28");
                // One sum per table 21 to 28, 16 bytes in all; the same value goes to the row of
                // every TCU.
                string[] scrc_21_28 = new string[8];

                for (int i = 0; i < 8; i++)
                {
                    scrc_21_28[i] = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                }

                //==================================================================================================
                // table-specific checksum, act TCU, tables 21-28                
                rTable = ads.getReader(2 * 8, "GVL_Tables.tcu_crcs[" + act_tcu + "].crc_21_28");
                // The array is reused for the selected TCU's checksums of tables 21 to 28, eight
                // values. Its entries start as null, so every value read is stored.
                act1_20 = new string[8];
                for (int i = 0; i < 8; i++)
                {
                    string hex = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                    if (act1_20[i] != hex)
                    {
                        act1_20[i] = hex;
                    }
                }

                //==================================================================================================
                // table-specific crcs, all TCUs, tables 21-28  scrc, crc_mcu 
                rTable = ads.getReader(2 * 8 * myParams.tcu_max, "GVL_Tables.crc_21_28");
                // GVL_Tables.crc_21_28 holds 16 bytes per TCU, TCU 1 first. TCUs below tcu_min are
                // not updated, but their 16 bytes are still read past: with tcu_min = 3 the first
                // 32 bytes are skipped and TCU 3 starts at byte 32. Each TCU in range needs at
                // least eight rows for tables 21 to 28.
                for (int i = 1; i <= myParams.tcu_max; i++)
                {
                    if (myParams.tcu_min <= i)
                    {
                        // Sorted by tabIndex, the eight rows line up with tables 21 to 28.
                        rows = (DS.tables_crcRow[])tables_crc.Select("tabIndex > 20 and  tabIndex < 29 and tcu_no = " + i,
                                                                 "tabIndex");
                        for (int t = 0; t < 8; t++)
                        {
                            // values for act tcu
                            if (i == act_tcu)
                            {
                                // act values
                                if (rows[t].crc_tcu != act1_20[t])
                                {
                                    rows[t].crc_tcu = act1_20[t];
                                }
                            }

                            // A value is read for every table of every TCU in range, so the reader
                            // advances even when the TCU is not the selected one.
                            string hex = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                            if (rows[t].crc_mcu != hex)
                            {
                                rows[t].crc_mcu = hex;
                            }
                            if (rows[t].scrc_mcu != scrc_21_28[t])
                            {
                                rows[t].scrc_mcu = scrc_21_28[t];
                            }
                        }
                    }
                    else
                    {
                        rTable.ReadBytes(2 * 8);
                    }
                }

                //==================================================================================================
                // DL-table crcs
                string dlTableCrc = DRAVIVIO.int2hex((long)ads.getValue("GVL_Tables.crc_0[" + act_tcu + "]", typeof(ushort)), DRAVIVIO.TABTYP.HEX16);
                // The DL table of the selected TCU has one checksum slot in crc_0. When no
                // matching row exists, the update is skipped.
                DS.tables_crcRow[] dlrow = (DS.tables_crcRow[])tables_crc.Select("tabIndex = 0 and tcu_no = " + act_tcu);
                if (dlrow.Length != 0)
                {

                    if (dlrow[0].crc_mcu != dlTableCrc)
                    {
                        dlrow[0].crc_mcu = dlTableCrc;
                    }
                }
                //==================================================================================================
                // table-specific checksum, act TCU, tables 29-32
                rTable = ads.getReader(2 * 4, "GVL_Tables.tcu_crcs[" + act_tcu + "].scrc_29_32");
                // act21_28 holds the selected TCU's sums for tables 29 to 32, and act1_20, reused
                // again, holds its checksums for vehicle type act_typ; each has four values.
                string[] act21_28 = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    act21_28[i] = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                }
                rTable = ads.getReader(2 * 4, "GVL_Tables.tcu_crcs[" + act_tcu + "].crc_29_32[" + act_typ + "].crc");
                act1_20 = new string[4];
                for (int i = 0; i < 4; i++)
                {
                    act1_20[i] = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                }

                //==================================================================================================
                // table-specific checksum, all TCUs, tables 29-32         
                byte fz_max = DRAVIVIO.parse2byte(ads.getValue("GVL.act_params.max_veh_types", typeof(byte)));
                // Four controller-wide sums, one per table 29 to 32.
                rTable = ads.getReader(2 * 4, "GVL_Tables.scrc_29_32");
                scrc_21_28 = new string[4];

                for (int i = 0; i < 4; i++)
                {
                    scrc_21_28[i] = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                }
                // 408 bytes are 4 tables times 51 vehicle types (0 to 50) of 16 bits each, table
                // 29 first. All 51 values of a table are read before any row is touched, which
                // keeps the reader aligned whatever the row count.
                rTable = ads.getReader(2 * 204, "GVL_Tables.crc_29_32");
                for (int s = 29; s <= 32; s++)
                {
                    ushort[] table = new ushort[51];
                    for (ushort v = 0; v <= 50; v++)
                    {
                        table[v] = rTable.ReadUInt16();
                    }
                    // Rows sorted by fz_type are matched by position, so the n-th row gets the
                    // value of type n. fz_type must run 0, 1, 2 without gaps for each row to get
                    // its own type's value, and at most 51 rows per table fit.
                    rows = (DS.tables_crcRow[])tables_crc.Select("tabIndex = " + s, "fz_type");
                    ushort i2 = 0;
                    foreach (DS.tables_crcRow row2 in rows)
                    {
                        string hex = DRAVIVIO.int2hex((long)table[i2++], DRAVIVIO.TABTYP.HEX16);

                        if (row2.crc_mcu != hex)
                        {
                            row2.crc_mcu = hex;
                        }

                        if (row2.scrc_mcu != scrc_21_28[s - 29])
                        {
                            row2.scrc_mcu = scrc_21_28[s - 29];
                        }
                        // set act values
                        if (DRAVIVIO.parse2byte(row2.fz_type) == act_typ)
                        {
                            // if change in project:
                            if (row2["scrc_tcu"].ToString() != act21_28[s - 29])
                            {
                                row2["scrc_tcu"] = act21_28[s - 29];
                            }
                            // if change in project:
                            if (row2["crc_tcu"].ToString() != act1_20[s - 29])
                            {
                                row2["crc_tcu"] = act1_20[s - 29];
                            }

                        }
                    }
                }

                //==================================================================================================
                // tcu-specific crc for data-table 1-20 
                rTable = ads.getReader(2, "GVL_Tables.tcu_crcs[" + act_tcu + "].crc_0");
                // Puts the selected TCU's own checksum of its DL table into crc_tcu of the table-0
                // row. Precondition: a table-0 row for act_tcu exists.
                rows = (DS.tables_crcRow[])tables_crc.Select("tabIndex = 0 and tcu_no = " + act_tcu, "tabIndex");
                string hexIn = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                if (rows[0].crc_tcu != hexIn)
                {
                    rows[0].crc_tcu = hexIn;
                }

                //==================================================================================================
                // tcu-specific scrc, all tcus
                rTable = ads.getReader(2 * myParams.tcu_max, "GVL_Tables.scrc_0_32");
                // scrc_0_32 holds one 16-bit sum per TCU from 1 to tcu_max. It goes into scrc_mcu
                // of that TCU's table-0 row, so each TCU in that range needs such a row.
                for (int t = 1; t <= myParams.tcu_max; t++)
                {
                    rows = (DS.tables_crcRow[])tables_crc.Select("tabIndex = 0 and tcu_no = " + t, "tabIndex");
                    string hexIn2 = DRAVIVIO.int2hex((long)rTable.ReadUInt16(), DRAVIVIO.TABTYP.HEX16);
                    if (rows[0].scrc_mcu != hexIn2)
                    {
                        rows[0].scrc_mcu = hexIn2;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, including a missing row or a read past the end of a block, gives
                // false. Values stored before the failure stay in the table.
                erg = false; ;
            }
            // better update CRCs in View
            foreach (DS.tables_crcRow row in tables_crc.Rows)
            {
                // A zero checksum is shown as 0xFFFF. For the PC-side values, an empty text is
                // treated the same way.
                if (row.crc_mcu == "0x0000")
                    row.crc_mcu = "0xFFFF";
                if (row.scrc_mcu == "0x0000")
                    row.scrc_mcu = "0xFFFF";
                if (row.crc_tcu == "0x0000")
                    row.crc_tcu = "0xFFFF";
                if (row.scrc_tcu == "0x0000")
                    row.scrc_tcu = "0xFFFF";
                if (row.crc_pc == "" || row.crc_pc == "0x0000")
                    row.crc_pc = "0xFFFF";
                if (row.scrc_pc == "" || row.scrc_pc == "0x0000")
                    row.scrc_pc = "0xFFFF";
            }
            return erg;
        }
        #endregion // CRC
        #region Segments
        /// <summary>
        /// Creates a stream of len bytes and a writer on it. The writer goes back to the caller
        /// through ref and the stream is returned for ads.writeStream, so both refer to the same
        /// buffer.
        /// </summary>
        private AdsStream prepare(ref AdsBinaryWriter binWrite, int len)
        {
            var s = new AdsStream(len);
            binWrite = new AdsBinaryWriter(s);
            return s;
        }

        /// <summary>
        /// Encodes a string into a zero-padded field of maxlen bytes. At most maxlen - 1 characters
        /// are placed in a char array whose remaining entries are zero; the whole array is UTF-8
        /// encoded and the first maxlen bytes are kept. "ABC" with maxlen 6 gives 41 42 43 00 00
        /// 00. A character above 0x7F takes two or more bytes, so such text can fill the last byte
        /// or be cut inside a character.
        /// </summary>
        public byte[] str2bytes(string buffer, int maxlen)
        {
            char[] c = new char[maxlen];
            byte[] b = new byte[maxlen];

            buffer.CopyTo(0, c, 0, Math.Min(maxlen - 1, buffer.Length));

            Array.Copy(
              UTF8Encoding.UTF8.GetBytes(c), b, maxlen);
            return b;
        }

        /// <summary>
        /// For each TCU from 1 to tcu_max, builds one buffer of act_seg_count records and writes
        /// it. Each record takes the segment row's columns from position 1 onward in a fixed order:
        /// 76 bytes of numbers and alignment, then textlen + 4 bytes of text. The buffer size uses
        /// ads.pars.datalen and ads.pars.textlen; the text width uses pars.textlen. The progress
        /// bar advances once per TCU, and the method returns true once the loop completes.
        /// </summary>
        public bool SegsToMCU(DS dS, ToolStripProgressBar pb, bool log, S_params pars)
        {
            pb.Value = 0;
            pb.Step = 1;
            pb.Maximum = pars.tcu_max;
            for (int tcu = 1; tcu <= pars.tcu_max; tcu++)
            {
                pb.PerformStep();
                AdsBinaryWriter bw = null;

                AdsStream s = prepare(ref bw, pars.act_seg_count * (ads.pars.datalen + ads.pars.textlen + 4));

                // Only segments up to act_seg_count are sent, in id order, which must match the
                // controller's slot order.
                DataRow[] rows = dS.segments.Select("tcu_no = " + tcu + " and seg_no <= " + pars.act_seg_count, "id");
                foreach (DataRow row in rows)
                {
                    if (rows.Length != 0)
                    {
                        int i = 1;
                        // Columns are addressed by position, so the column order of the segments
                        // table must follow the record layout below; inserting a column would
                        // shift every field after it.
                        bw.Write(row[i++].parse2uint()); // start
                        bw.Write(row[i++].parse2uint()); // ende
                        bw.Write(row[i++].parse2ushort());   //  pos_pt: Positionstyp von Punkt 1 des Segments
                        bw.Write(row[i++].parse2ushort()); //  p1 Positionspunkt in digits
                        bw.Write(row[i++].parse2ushort()); //  p2    
                        bw.Write(row[i++].parse2ushort());   //  p3       
                        bw.Write(row[i++].parse2ushort());   //  n1  Laenge eines Zahlenelements in DIGITS   
                        bw.Write(row[i++].parse2ushort());   //  n2       
                        bw.Write(row[i++].parse2ushort());   //  n3       
                        bw.Write(row[i++].parse2byte());   //  id_pos_axis2    
                        bw.Write(row[i++].parse2byte());   //  id_pos_axis3       
                        bw.Write(row[i++].parse2byte());   //  id_v_axis1      
                        bw.Write(row[i++].parse2byte());   //  id_v_axis2       
                        bw.Write(row[i++].parse2byte());   //  id_v_axis3   
                        bw.Write(row[i++].parse2byte());   //  id_distance     
                        bw.Write(row[i++].parse2ushort()); //  flag  
                        bw.Write(row[i++].parse2byte()); // block        
                        bw.Write(row[i++].parse2byte()); // tcu_no        
                        bw.Write(row[i++].parse2byte());   // seg_no
                        // Three padding bytes after seg_no put the floats on a 4-byte boundary at
                        // offset 36.
                        bw.Write((byte)0); // Alignment       
                        bw.Write((ushort)0);
                        bw.Write(row[i++].parse2float()); // xstart        
                        bw.Write(row[i++].parse2float()); // ystart        
                        bw.Write(row[i++].parse2float()); // xend        
                        bw.Write(row[i++].parse2float()); // yend        
                        bw.Write(row[i++].parse2float()); // xp1        
                        bw.Write(row[i++].parse2float()); // yp1        
                        bw.Write(row[i++].parse2float()); // xp2        
                        bw.Write(row[i++].parse2float()); // yp2        
                        bw.Write(row[i++].parse2float()); // xinfo        
                        bw.Write(row[i++].parse2float()); // yinfo
                        // The laenge column is skipped; TCUFromMCU recomputes it from start and
                        // end.
                        i++; // laenge
                        // The text is sent as textlen + 4 bytes, the same width that TCUFromMCU
                        // reads.
                        bw.Write(str2bytes(row[i].ToString(), pars.textlen + 4));
                    }
                }
                // Old firmware keeps the segment copy under GVL, newer firmware under GVL_Tables.
                if (version_is_old)
                {
                    ads.writeStream("GVL.allSegments_copy[" + tcu + "]", s);
                }else{
                    ads.writeStream("GVL_Tables.allSegments_copy[" + tcu + "]", s);
                }
			}
            return true;
        }
        #endregion // Segments
        #region Tabellen
        /// <summary>
        /// Sends tables 21 to 28 for each TCU from 1 to tcu_max. Each table is built by getNewTab
        /// for that TCU and copied into a 240-byte buffer, which stays all zero when table_defs has
        /// no single row for the table. Old firmware receives tables_21_28 directly; newer firmware
        /// receives tables_21_28_copy.
        /// </summary>
        public bool tables21_28ToMCU(DS dS, bool log, S_params pars)
        {
            for (byte tcu = 1; tcu <= pars.tcu_max; tcu++)
            {
                for (int tab = 21; tab <= 28; tab++)
                {
                    byte[] bytes = new byte[240];
                    DS.table_defsRow[] rows = (DS.table_defsRow[])dS.table_defs.Select("tab_id = " + tab);
                    if (rows.Length == 1)
                    {
                        getNewTab(dS, rows[0], tcu, 0).myTableData.dataArray.CopyTo(bytes, 0);
                    }
                    if (version_is_old)
                        ads.writeStream("GVL_Tables.tables_21_28[" + tcu + "].tabs[" + tab + "]", bytes);
                    else
                        ads.writeStream("GVL_Tables.tables_21_28_copy[" + tcu + "].tabs[" + tab + "]", bytes);
                }
            }
            return true;
        }
        /// <summary>
        /// Sends one table for one TCU in the same way, but always to tables_21_28 without the
        /// _copy name, whatever the firmware number.
        /// </summary>
        public bool tables21_28ToMCU(DS dS, bool log, S_params pars, byte tcu, byte tabId)
        {
            byte[] bytes = new byte[240];
            DS.table_defsRow[] rows = (DS.table_defsRow[])dS.table_defs.Select("tab_id = " + tabId);
            if (rows.Length == 1)
            {
                getNewTab(dS, rows[0], tcu, 0).myTableData.dataArray.CopyTo(bytes, 0);
            }
            ads.writeStream("GVL_Tables.tables_21_28[" + tcu + "].tabs[" + tabId + "]", bytes);


            return true;
        }
        /// <summary>
        /// Sends the block table as 64 records of 84 bytes: value_dec twice, as cmd_block and
        /// pos_block, then an 80-byte description. Rows with id above 0 are taken in id order.
        /// </summary>
        public bool BlocksToMCU(DS dS, bool log, S_params pars)
        {
            if (!ads.connected()) return false;

            AdsStream s = new AdsStream(64 * 84);
            AdsBinaryWriter bw = new AdsBinaryWriter(s);

            foreach (DataRow row in dS.block.Select("id > 0", "id"))
            {
                bw.Write(row["value_dec"].parse2ushort()); // cmd_block
                bw.Write(row["value_dec"].parse2ushort()); // pos_block
                bw.Write(str2bytes(row["description"].ToString(), 80));
            }
            ads.writeStream("GVL_Tables.block_cmds", s);
            return true;
        }
        /// <summary>
        /// Fills a data table from the 64 block records. When the table has fewer than 64 rows, it
        /// is cleared and rebuilt with ids 1 to 64. The rows are then filled in their current
        /// order, each consuming 84 bytes: cmd_block becomes value_dec plus its hex and binary
        /// text, pos_block is skipped, and the description is 80 bytes of text.
        /// </summary>
        public bool BlocksFromMCU(DS.dataDataTable dt, bool log, S_params pars)
        {
            if (!ads.connected()) return false;
            var r = ads.getReader(64 * 84, "GVL_Tables.block_cmds");
            if (dt.Rows.Count < 64)                         // always a block window (0-63)
            {
                dt.Clear();
                for (int i = 1; i <= 64; i++)
                {
                    DS.dataRow newRow = (DS.dataRow)dt.NewRow();
                    newRow.id = i;
                    dt.Rows.Add(newRow);
                }
            }

            long u = 0;
            foreach (DS.dataRow row in dt)
            {
                u = r.ReadUInt16();
                row.value_dec = u;
                row.value_hex = DRAVIVIO.int2hex(u, DRAVIVIO.TABTYP.UINT16);
                row.value_bin = DRAVIVIO.int2bin(u, DRAVIVIO.TABTYP.UINT16);
                r.ReadUInt16();                             // skip pos_block
                String s = readText(r, 80);
                if (row.description != s)
                {
                    row.description = s;
                }
            }
            return true;
        }
        /// <summary>
        /// Updates the existing block rows of dS.data (tabIndex 0) in nr order. The value and its
        /// text forms change only when the number differs, and only as many records are read as
        /// there are rows.
        /// </summary>
        public bool BlocksFromMCU(DS dS, bool log, S_params pars)
        {
            if (!ads.connected()) return false;

            DataRow[] rows = dS.data.Select("tabIndex = 0", "nr asc");
            var r = ads.getReader(64 * 84, "GVL_Tables.block_cmds");

            long i = 0;
            foreach (DS.dataRow row in rows)
            {
                i = r.ReadUInt16();
                if (i != row.value_dec)
                {
                    row.value_dec = i;
                    // The hex and binary text are built from the number's decimal text through
                    // str2long.
                    row.value_hex = DRAVIVIO.int2hex(DRAVIVIO.str2long(i.ToString()), DRAVIVIO.TABTYP.UINT16);
                    row.value_bin = DRAVIVIO.int2bin(DRAVIVIO.str2long(i.ToString()), DRAVIVIO.TABTYP.UINT16);
                }
                r.ReadUInt16();
                String s = readText(r, 80);
                if (row.description != s)
                {
                    row.description = s;
                }
            }
            return true;
        }
        /// <summary>
        /// Reads the segment block of one TCU and writes it field by field into that TCU's rows
        /// with seg_no up to act_seg_count, in id order. The field order mirrors SegsToMCU; laenge
        /// is rebuilt as end - start + 1, so start 100 and end 149 give 50. Returns false when the
        /// TCU has no rows, after the reader has already been fetched; otherwise fixSwapV123 runs
        /// before returning true.
        /// </summary>
        public bool TCUFromMCU(DS dS, S_params pars, byte tcuNo)
        {
            DataRow[] rows = dS.segments.Select("tcu_no = " + tcuNo + " and seg_no <= " + pars.act_seg_count, "id");
            // Old firmware keeps the segments under GVL, newer firmware under GVL_Tables.
            string varName = version_is_old ? "GVL.allSegments[" : "GVL_Tables.allSegments[";
            var r = ads.getReader(pars.act_seg_count * (ads.pars.datalen + pars.textlen + 4), varName + tcuNo + "]");

            if (rows.Length == 0)
                return false;
            foreach (DS.segmentsRow row in rows)
            {
                row.start = r.ReadUInt32();
                row.end = r.ReadUInt32();
                row.pos_pt = r.ReadUInt16();
                row.p1 = r.ReadUInt16();
                row.p2 = r.ReadUInt16();
                row.p3 = r.ReadUInt16();
                row.n1 = r.ReadUInt16();
                row.n2 = r.ReadUInt16();
                row.n3 = r.ReadUInt16();
                row.id_pos_axis2 = r.ReadByte();
                row.id_pos_axis3 = r.ReadByte();
                row.id_v_axis1 = r.ReadByte();
                row.id_v_axis2 = r.ReadByte();
                row.id_v_axis3 = r.ReadByte();
                row.id_distance = r.ReadByte();
                row.flag = r.ReadUInt16();
                row.block = r.ReadByte();
                row.tcu_no = r.ReadByte();
                row.seg_no = r.ReadByte();
                // Three alignment bytes in all, matching the padding that SegsToMCU writes.
                r.ReadByte();                                   // Alignment  
                r.ReadUInt16();                                 // Alignment   
                row.xstart = r.ReadSingle();
                row.ystart = r.ReadSingle();
                row.xend = r.ReadSingle();
                row.yend = r.ReadSingle();
                row.xp1 = r.ReadSingle();
                row.yp1 = r.ReadSingle();
                row.xp2 = r.ReadSingle();
                row.yp2 = r.ReadSingle();
                row.xinfo = r.ReadSingle();
                row.yinfo = r.ReadSingle();
                row.laenge = (uint)(row["end"].parse2int() - row["start"].parse2int() + 1);
                row.text = readText(r, pars.textlen + 4);
            }
            fixSwapV123(dS, (DS.segmentsRow[])rows, pars, tcuNo);
            return true;
        }

        /// <summary>
        /// Runs only for firmware below 2.2.2 (20202). It compares tables 21 onward, as rebuilt
        /// from the data set, with what the controller holds for this TCU; when they differ, it
        /// copies four axis ids back into the segment rows from packed nibbles. Each 240-byte table
        /// holds 12 segments of 20 bytes, so with act_seg_count 36, tables 21, 22 and 23 cover
        /// segments 0-11, 12-23 and 24-35.
        /// </summary>
        private void fixSwapV123(DS dS, DS.segmentsRow[] rows, S_params pars, byte tcuNo)
        {
            if(version_act >= 20202)
                return;
            // act_seg_count * 20 bytes cover all segments at 20 bytes each. The reader advances
            // 240 bytes only for tables that have a single definition row.
            var r = ads.getReader(pars.act_seg_count * 20, String.Format("GVL_Tables.tables_21_28[{0}]", tcuNo));
            for (int t = 0; t < pars.act_seg_count/12; t++)
            {
                byte[] b = new byte[240];
                DS.table_defsRow[] trs = (DS.table_defsRow[])dS.table_defs.Select("tab_id = " + (21 + t));
                if (trs.Length == 1)
                {
                    getNewTab(dS, trs[0], tcuNo, 0).myTableData.dataArray.CopyTo(b, 0);
                    byte[] exp = r.ReadBytes(240);
                    int rowIndex = 12*t;
                    if (!exp.SequenceEqual(b))
                    {
                        // j visits byte 16 of each of the 12 segment entries (16, 36, ..., 236). A
                        // byte j of 0x3A gives id_distance 10 (low nibble) and id_v_axis1 3 (high
                        // nibble); a byte j+1 of 0x52 gives id_v_axis2 5 and id_v_axis3 2.
                        for (int j = 16; j < (20*12); j+=20)
                        {
                            // rows must hold at least 12 segments for each table that differs.
                            DS.segmentsRow row = rows[rowIndex++];
                            row.id_distance = (byte)(exp[j] & 0xF);
                            row.id_v_axis1 = (byte)(exp[j] >> 4);
                            row.id_v_axis2 = (byte)(exp[j+1] >> 4);
                            row.id_v_axis3 = (byte)(exp[j+1] & 0xF);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Consumes length bytes from the reader, decodes them as UTF-8 and keeps the text before
        /// the first zero. A field filled completely without a zero gives an empty string, and a
        /// null reader gives an empty string without reading.
        /// </summary>
        private string readText(BinaryReader r,int length)
        {
            if (r == null)
                return "";
            var tst = System.Text.Encoding.UTF8.GetString(r.ReadBytes(length));
            int indexOfZero = tst.IndexOf("\0");
            if (indexOfZero < 0)
                return String.Empty;
            return tst.Substring(0, indexOfZero);
        }
        /// <summary>
        /// Reads the segments of every TCU from 1 to myParams.tcu_max, so myParams must already
        /// hold the current counts (from the constructor, paramsFromMCU or CRCsFromMCU). A TCU
        /// without rows makes the result false, but the loop continues with the remaining TCUs.
        /// </summary>
        public bool SegsFromMCU(DS dS, ToolStripProgressBar pb, bool log)
        {
            if (pb != null)
            {
                pb.Value = 0;
                pb.Maximum = myParams.tcu_max;
                pb.Step = 1;
            }

            bool ergebnis = true;

            for (byte tcu = 1; tcu <= myParams.tcu_max; tcu++)
            {
                ergebnis &= TCUFromMCU(dS, myParams, tcu);
                if (pb != null)
                    pb.PerformStep();
            }
            return ergebnis;
        }
        /// <summary>
        /// Fills the segment rows of TCUs tcuNo to tcuNo + 9 from the full GVL_Tables.allSegments
        /// array, in which each TCU occupies max_seg_count slots.
        /// </summary>
        public bool allSegsFromMCU(DS dS, S_params pars, ToolStripProgressBar pb, int tcuNo)
        {


            DataRow[] rows = dS.segments.Select("tcu_no >= " + tcuNo + " and tcu_no < " + (tcuNo + 10), "id");
            // Reads the segments of ten TCUs from tcuNo on in one block, sized by max_seg_count, so
            // rows must be ordered the same way the controller stores them.
            int count = (tcuNo - 1 + 10) * pars.max_seg_count * (ads.pars.datalen + pars.textlen + 4);
            var r = ads.getReader(count, "GVL_Tables.allSegments");
            if (r == null)
                return false;
            // Skips the slots of the TCUs before tcuNo: with tcuNo 11, max_seg_count 48 and a
            // record size R, 20 * 48 * R bytes are read and the first 10 * 48 * R are passed over.
            r.ReadBytes((tcuNo - 1) * pars.max_seg_count * (ads.pars.datalen + pars.textlen + 4));

            int time = Environment.TickCount;
			foreach (DS.segmentsRow row in rows)
			{
				row.start = r.ReadUInt32();
				row.end = r.ReadUInt32();
				row.pos_pt = r.ReadUInt16();
				row.p1 = r.ReadUInt16();
				row.p2 = r.ReadUInt16();
				row.p3 = r.ReadUInt16();
				row.n1 = r.ReadUInt16();
				row.n2 = r.ReadUInt16();
				row.n3 = r.ReadUInt16();
				row.id_pos_axis2 = r.ReadByte();
				row.id_pos_axis3 = r.ReadByte();
				row.id_v_axis1 = r.ReadByte();
				row.id_v_axis2 = r.ReadByte();
				row.id_v_axis3 = r.ReadByte();
				row.id_distance = r.ReadByte();
				row.flag = r.ReadUInt16();
				row.block = r.ReadByte();
				row.tcu_no = r.ReadByte();
				row.seg_no = r.ReadByte();
				r.ReadByte();                                   // Alignment  
				r.ReadUInt16();                                 // Alignment   
				row.xstart = r.ReadSingle();
				row.ystart = r.ReadSingle();
				row.xend = r.ReadSingle();
				row.yend = r.ReadSingle();
				row.xp1 = r.ReadSingle();
				row.yp1 = r.ReadSingle();
				row.xp2 = r.ReadSingle();
				row.yp2 = r.ReadSingle();
				row.xinfo = r.ReadSingle();
				row.yinfo = r.ReadSingle();
				row.laenge = (uint)(row["end"].parse2int() - row["start"].parse2int() + 1);
				row.text = readText(r, pars.textlen + 4);
                // Logs the milliseconds spent on each row and restarts the timer.
                consoleWrite("msg_0000", new string[] { (Environment.TickCount - time).ToString() }, Color.Black, true, true);
                time = Environment.TickCount;
                // Lets the window process pending messages between rows, so the interface keeps
                // reacting during a long read.
                Application.DoEvents();
            }
            return true;
        }
        /// <summary>
        /// Type -1 and index 0 select all vehicle types and all four tables.
        /// </summary>
        public bool tables29_32FromMCU(DS dS, bool log, S_params pars)
        {
            return tables29_32FromMCU(dS, log, pars, -1, 0);
        }
        /// <summary>
        /// Fills tables 29 to 32 for each vehicle type from 0 to max_type, filtered by type
        /// (negative for all) and idx (0 for all). Each table block is 240 + 240 * textlen + 480
        /// bytes: a 2-byte header and 238 value bytes, 240 descriptions of textlen bytes, and 240
        /// 16-bit numbers. With textlen 40 that is 10320 bytes. Inactive tables are not read.
        /// </summary>
        public bool tables29_32FromMCU(DS dS, bool log, S_params pars, int type, byte idx)
        {
            if (!ads.connected()) return false;

            for (byte fz = 0; fz <= pars.max_type; fz++)        // fz_type 0 bis 50
            {
                if (type < 0 || fz == type)
                {
                    for (int tab = 29; tab <= 32; tab++)
                    {
                        if (idx <= 0 || idx == tab)
                        {
                            // The definition is picked by position, so the table_defs rows must be
                            // ordered with tab_id n at index n - 1.
                            TableTab tt = getNewTab(dS, (DS.table_defsRow)dS.table_defs.Rows[tab - 1], 0, fz);
                            if (tt.tabParams.active)
                            {
                                var r = ads.getReader(240 + 240 * pars.textlen + 480, "GVL_Tables.tables_29_32[" + fz + "].tabs[" + tab + "]");

                                r.ReadBytes(2);                                 // dump GVL.Tables.Dataframe.Tabs[i].Fz_Type and GVL.Tables.Dataframe.Tabs[i].Fil
                                tt.myTableData.dataArray = r.ReadBytes(238);    // read GVL.Tables.Dataframe.Tabs[i].Tabval

                                for (int j = 0; j < 240; j++)
                                {
                                    // All 240 descriptions are read even when the table has fewer
                                    // rows, so the number block that follows starts at the right
                                    // offset.
                                    var s = readText(r, pars.textlen);
                                    if (tt.myTableData.myRows.Length > j)
                                        tt.myTableData.myRows[j]["description"] = s;
                                }
                                // 480 bytes are 240 numbers of two bytes each; row i takes bytes
                                // 2i and 2i+1.
                                byte[] raw = r.ReadBytes(480);
                                for (int i = 0; i < 240; i++)
                                {
                                    if (tt.myTableData.myRows.Length > i)
                                        tt.myTableData.myRows[i]["nr"] = DRAVIVIO.ToUInt16(raw, i * 2, true);
                                }
                            }
                        }
                    }
                }
            }
            return true;
        }
        public bool tables29_32ToMCU(DS dS, bool log, S_params pars)
        {
            return tables29_32ToMCU(dS, log, pars, -1, 0);
        }
        /// <summary>
        /// Builds and sends each selected table in the block layout that tables29_32FromMCU reads:
        /// byte 0 is the vehicle type, byte 1 stays zero, the values start at byte 2, then come the
        /// descriptions and the numbers.
        /// </summary>
        public bool tables29_32ToMCU(DS dS, bool log, S_params pars, int type, byte idx)
        {
            for (byte fz = 0; fz <= pars.max_type; fz++)        // fz_type 0 bis 50
            {
                if (type < 0 || type == fz)
                {
                    for (int tab = 29; tab <= 32; tab++)
                    {
                        if (idx == 0 || tab == idx)
                        {
                            AdsStream s = new AdsStream(240 + 240 * pars.textlen + 480);
                            AdsBinaryWriter bw = new AdsBinaryWriter(s);

                            TableTab tt = getNewTab(dS, (DS.table_defsRow)dS.table_defs.Rows[tab - 1], 0, fz);
                            byte[] d = new byte[240];
                            d[0] = fz;                                                           // Feldtyp (0 - .)
                            // Values start at offset 2, which leaves 238 bytes for them.
                            tt.myTableData.dataArray.CopyTo(d, 2);                                // Tabellendaten
                            bw.Write(d);
                            // get datarows for description and numbers
                            DataRow[] rows = dS.data.Select("tabIndex = " + tab + " and fz_type = " + fz, "id");
                            // Descriptions come from the dS.data rows of this table and type in id
                            // order, while the numbers below come from the TableTab rows. Slots
                            // without a row get empty text.
                            for (int j = 0; j < 240; j++)
                            {
                                if (rows.Length > j)
                                {
                                    bw.Write(str2bytes(rows[j]["description"].ToString(), pars.textlen));
                                }
                                else
                                {
                                    bw.Write(str2bytes("", pars.textlen));
                                }
                            }
                            d = new byte[480];
                            // Numbers beyond the TableTab's rows stay zero in the freshly
                            // allocated array.
                            for (int i = 0; i < 240; i++)
                            {
                                if (i < tt.myTableData.myRows.Length)
                                {
                                    Array.Copy(DRAVIVIO.GetBytes(tt.myTableData.myRows[i]["nr"].parse2ushort(), true), 0, d, i * 2, 2);
                                }
                            }
                            bw.Write(d);
                            ads.writeStream("GVL_Tables.tables_29_32[" + fz + "].tabs[" + tab + "]", s);
                        }
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Sends one open table, using myParams.textlen for the text width. Tables from index 29
        /// get the type byte and a zero before their values; lower tables start at offset 0. The
        /// block goes to tables_29_32 for the tab's type from index 29 and to tables_01_20 up to
        /// index 20; for indices 21 to 28 no write is issued.
        /// </summary>
        public void tableToMCU(TableTab tab)
        {
            AdsStream s = new AdsStream(240 + 240 * myParams.textlen + 480);
            AdsBinaryWriter bw = new AdsBinaryWriter(s);
            DS.dataRow[] rows = (DS.dataRow[])tab.myTableData.myRows;
            byte[] d = new byte[240];
            if (tab.tabParams.tabIndex >= 29)                                     // Bei Tabellen 21-28 stehen im tab_val schon die laengenbytes 
            {
                d[0] = tab.tabParams.fzType;                                       // Feldtyp (0-50)
                tab.myTableData.dataArray.CopyTo(d, 2);                            // Tabellendaten
            }
            else
            {
                tab.myTableData.dataArray.CopyTo(d, 0);                            // Tabellendaten
            }
            bw.Write(d);
            for (int j = 0; j < 240; j++)
            {
                if (tab.myTableData.myRows.Length > j)
                {
                    bw.Write(str2bytes(rows[j].description, myParams.textlen));
                }
                else
                {
                    bw.Write(str2bytes("", myParams.textlen));
                }
            }
            d = new byte[480];
            for (int i = 0; i < 240; i++)
            {
                if (i < tab.myTableData.myRows.Length)
                {
                    Array.Copy(DRAVIVIO.GetBytes(tab.myTableData.myRows[i]["nr"].parse2ushort(), true), 0, d, i * 2, 2);
                }
            }
            bw.Write(d);
            if (tab.tabParams.tabIndex >= 29)
                ads.writeStream("GVL_Tables.tables_29_32[" + tab.tabParams.fzType + "].tabs[" + tab.tabParams.tabIndex + "]", s);
            if (tab.tabParams.tabIndex <= 20)
                ads.writeStream("GVL_Tables.tables_01_20[" + tab.tabParams.tabIndex + "]", s);
        }
        /// <summary>
        /// Reads the full block of table tabIdx (1 to 20, or 29 to 32 for vehicle type typ), fills
        /// description and nr of dst, and returns the first 240 bytes unchanged; for tables 29 and
        /// above these still include the 2-byte header. tabIdx must lie in one of these ranges,
        /// because no reader is created otherwise.
        /// </summary>
        public byte[] tableFromMCU(DS.dataRow[] dst, int tabIdx, byte typ)
        {
            BinaryReader r = null;
            if (tabIdx <= 20)
                r = ads.getReader(240 + 240 * myParams.textlen + 480,
                    "GVL_Tables.tables_01_20[" + tabIdx + "]");
            if (tabIdx >= 29) 
                r = ads.getReader(240 + 240 * myParams.textlen + 480,
                    "GVL_Tables.tables_29_32[" + typ + "].tabs[" + tabIdx + "]");

            byte[] tabl = r.ReadBytes(240);

            for (int j = 0; j < 240; j++)
            {
                if (j < dst.Length)
                {
                    dst[j].description = readText(r, myParams.textlen);
                }
                else
                {
                    // Descriptions without a target row are still read, so the number block stays
                    // aligned.
                    readText(r, myParams.textlen);
                }
            }

            // u16 to uint
            byte[] raw = r.ReadBytes(480);
            for (int i = 0; i < 240; i++)
            {
                if (dst.Length > i)
                    dst[i].nr = DRAVIVIO.ToUInt16(raw, i * 2, true);
            }
            return tabl;
        }
        public bool tables1_20FromMCU(DS dS, bool log, S_params pars)
        {
            return tables1_20FromMCU(dS, log, pars, 0);
        }
        /// <summary>
        /// Reads tables 1 to 20 (idx 0 or negative for all) into their TableTabs. The layout
        /// matches tables 29 to 32, except that all 240 leading bytes are values with no header.
        /// Inactive tables are skipped.
        /// </summary>
        public bool tables1_20FromMCU(DS dS, bool log, S_params pars, byte idx)
        {
            BinaryReader r = null;
            for (int tab = 1; tab <= 20; tab++)
            {
                if (idx <= 0 || tab == idx)
                {
                    TableTab tt = getNewTab(dS, (DS.table_defsRow)dS.table_defs.Rows[tab - 1], 0, 0);
                    if (tt.tabParams.active)
                    {
                        r = ads.getReader(240 + 240 * pars.textlen + 480, "GVL_Tables.tables_01_20[" + tab + "]");
                        tt.myTableData.dataArray = r.ReadBytes(240);    // read GVL.Tables.Dataframe.Tabs[i].Tabval

                        for (int j = 0; j < 240; j++)
                        {
                            var s = readText(r, pars.textlen);
                            if (j < tt.myTableData.myRows.Length)
                                tt.myTableData.myRows[j]["description"] = s;
                        }
                        // u16 to uint
                        byte[] raw = r.ReadBytes(480);
                        for (int i = 0; i < 240; i++)
                        {
                            if (tt.myTableData.myRows.Length > i)
                                tt.myTableData.myRows[i]["nr"] = DRAVIVIO.ToUInt16(raw, i * 2, true);
                        }
                    }
                }
            }
            return true;
        }
        public bool tables21_28FromMCU(DS dS, bool log, S_params pars)
        {
            return tables21_28FromMCU(dS, log, pars, 0);
        }
        /// <summary>
        /// Reads only the 240 value bytes of tables 21 to 28 for each TCU from tcu_min to tcu_max,
        /// limited to one TCU when tcu_no is above 0. Tables whose mode is "Not Used" are skipped,
        /// and a TCU whose reader is null keeps its current values.
        /// </summary>
        public bool tables21_28FromMCU(DS dS, bool log, S_params pars, byte tcu_no)
        {
            BinaryReader r = null;
            for (int tab = 21; tab <= 28; tab++)
            {
                DS.table_defsRow def = (DS.table_defsRow)dS.table_defs.Rows[tab - 1];
                if (def.mode != "Not Used")
                    for (byte tcu = pars.tcu_min; tcu <= pars.tcu_max; tcu++) // tcu_no
                    {
                        if (tcu_no <= 0 || tcu_no == tcu)
                        {
                            TableTab tt = getNewTab(dS, def, tcu, 0);
                            r = ads.getReader(240, "GVL_Tables.tables_21_28[" + tcu + "].tabs[" + tab + "]");
                            if (r != null)
                            {
                                tt.myTableData.dataArray = r.ReadBytes(240);    // read GVL.Tables.Dataframe.Tabs[i].Tabval
                            }
                        }
                    }
            }
            return true;
        }

        public bool tables1_20ToMCU(DS dS, bool log, S_params pars)
        {
            return tables1_20ToMCU(dS, log, pars, 0);
        }

        /// <summary>
        /// Sends tables 1 to 20 (idx 0 for all) to tables_01_20 in the block layout that
        /// tables1_20FromMCU reads. The active flag is not checked, so inactive tables are sent as
        /// well.
        /// </summary>
        public bool tables1_20ToMCU(DS dS, bool log, S_params pars, byte idx)
        {
            AdsBinaryWriter bw = null;
            for (int tab = 1; tab <= 20; tab++)
            {
                if (idx == 0 || tab == idx)
                {
                    // prepare gives each table a fresh stream and writer.
                    AdsStream s = prepare(ref bw, 240 + 240 * pars.textlen + 480);
                    TableTab tt = getNewTab(dS, (DS.table_defsRow)dS.table_defs.Rows[tab - 1], 0, 0);
                    byte[] d = new byte[240];
                    tt.myTableData.dataArray.CopyTo(d, 0); // Tabellendaten
                    bw.Write(d);
                    for (int j = 0; j < 240; j++)
                    {
                        if (tt.myTableData.myRows.Length > j)
                        {
                            bw.Write(str2bytes(tt.myTableData.myRows[j]["description"].ToString(), pars.textlen));
                        }
                        else
                        {
                            bw.Write(str2bytes("", pars.textlen));
                        }
                    }
                    d = new byte[480];
                    for (int i = 0; i < 240; i++)
                    {
                        if (i < tt.myTableData.myRows.Length)
                        {
                            Array.Copy(DRAVIVIO.GetBytes(tt.myTableData.myRows[i]["nr"].parse2ushort(), true), 0, d, i * 2, 2);
                        }
                    }
                    bw.Write(d);
                    ads.writeStream("GVL_Tables.tables_01_20[" + tab + "]", s);
                }
            }
            return true;
        }

        
        /// <summary>
        /// Loads the controller's copy of one table into dataMCUArray and the nr column of
        /// myMCURows, leaving dataArray and myRows untouched so the two versions can be compared.
        /// Tables 1-20 and 29-32 read the value block and then the symbol's .no member of 480
        /// bytes; tables 21-28 read only 240 value bytes for TCU tcu_no. Any exception gives false.
        /// </summary>
        public bool specTabFromMCU(TableTab tab, S_params pars, byte idx, byte tcu_no, byte type_no)
        {
            BinaryReader r = null;
            string varName = "";
            try
            {
                if (idx <= 20)
                {
                    // varName is assigned inside the call, so the later .no read uses the same
                    // symbol.
                    r = ads.getReader(240, varName = "GVL_Tables.tables_01_20[" + idx + "]");
                    if (r != null)
                    {
                        tab.myTableData.dataMCUArray = r.ReadBytes(240);    // read .Tabval
                    }
                }
                if (idx <= 20)
                {
                    r = ads.getReader(240, varName = "GVL_Tables.tables_01_20[" + idx + "]");
                    if (r != null)
                    {
                        tab.myTableData.dataMCUArray = r.ReadBytes(240);    // read .Tabval
                    }
                }
                if (idx >= 29)
                {
                    r = ads.getReader(240, varName = "GVL_Tables.tables_29_32[" + type_no + "].tabs[" + idx + "]");
                    if (r != null)
                    {
                        // The 2-byte header of tables 29 and above is skipped before the 238 value
                        // bytes.
                        r.ReadUInt16();
                        tab.myTableData.dataMCUArray = r.ReadBytes(238);    // read .Tabval
                    }
                }
                if (idx <= 20 || 29 <= idx)
                {
                    r = ads.getReader(480, varName + ".no");
                    byte[] raw;
                    // Without a reader the raw array is empty, and no number is changed.
                    if (r == null)
                        raw = new byte[0];
                    else
                        raw = r.ReadBytes(480);
                    int i = -1;
                    foreach (DataRow dr in tab.myTableData.myMCURows)
                    {
                        // i is increased before the check, so row k reads bytes 2k and 2k+1, and
                        // rows past the 240th get nothing.
                        if (++i * 2 < raw.Length)
                            dr["nr"] = DRAVIVIO.ToUInt16(raw, i * 2, true);
                    }
                }
                if (21 <= idx && idx <= 28)
                {
                    r = ads.getReader(240, "GVL_Tables.tables_21_28[" + tcu_no + "].tabs[" + idx + "]");
                    if (r != null)
                    {
                        tab.myTableData.dataMCUArray = r.ReadBytes(240);    // read .Tabval
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Starts reading a complete table from vehicle veh_no through TCU act_tcu by writing one
        /// job record; the result is fetched afterwards by polling importTabFromVeh. The job index
        /// is 80 + tabIndex - 1, so table 1 gives 80 and table 29 gives 108. Returns false only
        /// when the write throws.
        /// </summary>
        public bool requestTabFromVeh(TabParams tp, ushort veh_no)
        {
            try
            {
                C_job job = new C_job();

                job.idx = (byte)(80 + tp.tabIndex - 1);
                // importTabFromVeh reads this field back and treats values below 2 as not
                // finished.
                job.done = 1;
                job.get_set = 14;       // 0xE0 GET, read complete table from vehicle
                job.tcu_no = tp.act_tcu;       // act_tcu starts with 1
                job.veh_no = veh_no;
                ads.writeStream("ACYCLIC_COMM.job_get_tab", job.arr);
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " cid=0x0503" }, Color.Red, true, true);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Polls the job that requestTabFromVeh started. A done value below 2 is returned as is and
        /// nothing else happens. Otherwise done is reset to 0 and the 476-byte result is read: for
        /// 2 the 240 table bytes go into data, and for 3 the job header's error byte is returned in
        /// place of the state. Any exception gives -1.
        /// </summary>
        public int importTabFromVeh(TableTab dst, ref byte[] data)
        {
            int ergebnis = 0;
            try
            {
                ergebnis = (byte)ads.getValue("ACYCLIC_COMM.job_get_tab.done", typeof(byte));
                if (ergebnis < 2)
                    return ergebnis;
                ads.writeValue("ACYCLIC_COMM.job_get_tab.done", (byte)0);   // resolve output

                BinaryReader r = null;
                r = ads.getReader(476, "ACYCLIC_COMM.job_get_tab.data");

                // The header is 4 bytes for tables 29 and above and 6 bytes for lower tables; the
                // table bytes follow it.
                r.ReadBytes(dst.tabParams.tabIndex >= 29 ? 4 : 6);                                  // skip header

                if (ergebnis == 2)
                {
                    data = r.ReadBytes(240);
                }

                if (ergebnis == 3)
                {
                    ergebnis = (byte)ads.getValue("ACYCLIC_COMM.job_get_tab.header.error", typeof(byte));
                }
            }
            catch (Exception ex)                    // skip unlink Exceptions
            {
                consoleWrite("msg_0000", new string[] { ex.Message + " cid=0x0502" }, Color.Red, true, true);
                return -1;
            }
            return ergebnis;
        }
        #endregion // Tabellen & Blocktabelle
        #region Vehicles
        /// <summary>
        /// Reads the live data of all vehicles and TCUs from the MCU into fzDT and tcuDT.
        /// Vehicles no longer reported by the MCU are marked as not active.
        /// </summary>
        /// <param name="tcuDT">Data.datatable Live Vehicle Data TCU adress of vehDBDataSet.fzRow</param>
        /// <param name="fzDT">vehDBDataSet.fzDataTable Live Vehicle Data </param>
        /// <returns>Count of Received Vehicles or -1 if Error</returns>
        public int fzDataFromMCU(DataTable tcuDT, DS.fzDataTable fzDT)
        {
            // A vehicle record is 64 bytes: number 2, error word 2, position 4, pos_pt 2, pos_2 2,
            // four state bytes, distance 4, 30 skipped bytes, tcu_no 1, pad 1, pos_real 4, seg_id
            // 2, pad 2, four command bytes. A TCU record is 8 bytes: number, five status bytes and
            // 2 pad bytes.
            const int LEN_FZ_VISU = 64;
            const int LEN_TCU_VISU = 8;

            // Starts with every vehicle number already in fzDT. Each number the controller reports
            // is removed, so what remains are the vehicles that were not reported.
            List<ushort> veNums = new List<ushort>();             // a copy we live data, to compare and administrate not used vehicles.

            try
            {
                foreach (DS.fzRow row in fzDT.Rows)             // copy all veh num's in List veNums
                {
                    veNums.Add(row.fz_no);
                }
                #region Tcu visu list
                // From firmware above 20101, a row with number 0 is kept in tcuDT and filled from
                // the global error word and command: error takes the low byte, and state takes the
                // high byte ORed with bit 0 of the command. Error word 0x0203 with command 5 gives
                // error 3 and state 3.
                if (version_act > 20101)
                {
                    DS.tcuRow[] row0Select = (DS.tcuRow[])tcuDT.Select("number = 0");
                    DS.tcuRow row0;
                    if (row0Select.Length == 0)
                    {
                        row0 = (DS.tcuRow)tcuDT.NewRow();
                        row0.number = 0;
                        tcuDT.Rows.Add(row0);
                    }
                    else
                    {
                        row0 = row0Select[0];
                    }
                    ushort error_idm = (ushort)ads.getValue("GVL.idm_error_word", typeof(ushort));
                    row0.command = (byte)ads.getValue("GVL.mcu_command", typeof(byte));
                    row0.error = (byte)(error_idm);
                    row0.state = (byte)((error_idm >> 8) | (1 & row0.command));
                }
                #endregion // add row0 for TCU 0

                // With a count of 0, no reader is created and the loop body does not run.
                int veh_count = (int)ads.getValue("GVL_IO.veh_visu_cnt", typeof(ushort));
                BinaryReader r = null;
                if (veh_count > 0)
                    r = ads.getReader(LEN_FZ_VISU * veh_count, "GVL_IO.veh_visu_list");
                for (int i = 1; i <= veh_count; i++)
                {
                    ushort veh_no1 = r.ReadUInt16();                    // vehicle num
                    // List.Remove drops only the first match, which is enough while the fz_no
                    // values in fzDT are unique.
                    veNums.Remove(veh_no1);                             // delete senden vh# from list veNums within later not used vehicles are defined.
                    DS.fzRow[] fzSelect = (DS.fzRow[])fzDT.Select("fz_no = " + veh_no1);

                    DS.fzRow fzRow;

                    // An unknown vehicle number gets a new row; a known one is updated in place.
                    if (fzSelect.Length == 0)
                    {
                        fzRow = fzDT.NewfzRow();
                        fzRow.fz_no = veh_no1;
                        fzDT.AddfzRow(fzRow);
                    }
                    else
                    {
                        fzRow = (DS.fzRow)fzSelect[0];
                    }
                    // set/update
                    fzRow.act = true;
                    // The error word is stored as hex text.
                    fzRow.err_no = DRAVIVIO.int2hex((long)r.ReadUInt16(), DRAVIVIO.TABTYP.WORD, false);  // error_word
                    fzRow.pos_1 = r.ReadUInt32();       // position
                    fzRow.pos_pt = r.ReadUInt16();      // ternary signals
                    fzRow.pos_2 = r.ReadInt16();      // spur
                    fzRow.state_a = r.ReadByte();   //state_code_ptr;
                    fzRow.state_b = r.ReadByte();   // link_type;
                    fzRow.state_c = r.ReadByte();   // act_state
                    fzRow.state_d = r.ReadByte();   // last_cmd;
                    fzRow.distance = r.ReadUInt32();  // distanz bis Zielposition
                    r.ReadBytes(30);                    // skip veh_info
                    fzRow.tcu_no = r.ReadByte();        // data_ptr.tcu_no
                    r.ReadByte();                       // Alignment
                    fzRow.pos_real = r.ReadUInt32();  // GVL.Veh_visu_list[number].pos_real                 
                    fzRow.seg_id = r.ReadUInt16();      // Segment-ID
                    r.ReadUInt16();                     // Alignment
                    fzRow.cmd_a = r.ReadByte();  //command_1
                    fzRow.cmd_b = r.ReadByte();  //command_2
                    fzRow.cmd_c = r.ReadByte();  //aim_link_type             // Zielposition Linktyp
                    fzRow.cmd_d = r.ReadByte();  //targetposition_block
                    //  end Update
                }
                #region Get Data from MCU visu list of TCUs
                // TCU rows are created or updated the same way as vehicle rows, with each field
                // assigned only when it differs.
                int tcu_count = (int)ads.getValue("GVL_IO.tcu_visu_cnt", typeof(ushort));

                r = null;
                if (tcu_count > 0)
                    r = ads.getReader(LEN_TCU_VISU * tcu_count, "GVL_IO.tcu_visu_list");

                for (int i = 1; i <= tcu_count; i++)
                {
                    Byte tcu_no = r.ReadByte();

                    DS.tcuRow[] tcuSelect = (DS.tcuRow[])tcuDT.Select("number = " + tcu_no);

                    DS.tcuRow tcuRow;

                    if (tcuSelect.Length == 0)
                    {
                        tcuRow = (DS.tcuRow)tcuDT.NewRow();
                        tcuRow.number = tcu_no;
                        tcuDT.Rows.Add(tcuRow);
                    }
                    else
                    {
                        tcuRow = tcuSelect[0];
                    }
                    // set/update
                    byte b = r.ReadByte();
                    if (b != tcuRow.command)
                    {
                        tcuRow.command = b;
                    }
                    b = r.ReadByte();
                    if (b != tcuRow.state)
                    {
                        tcuRow.state = b;
                    }
                    b = r.ReadByte();
                    if (b != tcuRow.error)
                    {
                        tcuRow.error = b;
                    }
                    b = r.ReadByte();
                    if (b != tcuRow.fz_count)
                    {
                        tcuRow.fz_count = b;
                    }
                    b = r.ReadByte();
                    if (b != tcuRow.reg_count)
                    {
                        tcuRow.reg_count = b;
                    }
                    r.ReadUInt16();                     // ALIGNMENT
                    //// end update

                }
                #endregion // update tcu values.
                #region check and update notActive vehicle list
                //veNums does now only have unUsed Vehicles, that will be updated in fzDT;
                foreach (ushort fzNo in veNums)
                {
                    // Every number left in veNums came from fzDT, so First finds its row.
                    DS.fzRow fzRow = fzDT.First(x => x.fz_no == fzNo);
                    if (fzRow != null)
                        fzRow.act = false;
                }
                #endregion // Update Inactive Vehicle List
                // The result is the number of vehicles the controller reported, not the size of
                // fzDT.
                return veh_count;                               // GOOD OUTPUT
            }
            catch (Exception e)
            {
                // Errors go to the console, not to consoleWrite. Rows changed before the failure
                // keep their new values, and -1 is returned.
                Console.WriteLine(e.Message);
                return -1;
            }
        }
        /// <summary>
        /// fzNumFromMCU return the list of actual connected vehics to MCU
        /// </summary>
        /// <param name="vehList">list of vehicle</param>
        /// <returns>false, if reading from the MCU failed</returns>
        public bool fzNumFromMCU(ref Object[] vehList)
        {
            // Rebuilds vehList only when the controller reports at least one vehicle and the count
            // differs from the list's length; with an equal count the old entries remain even if
            // the numbers changed. Each entry is the vehicle number as text. A null reader leaves
            // the list as it is and still returns true; an exception returns false.
            try
            {
                int veh_count = (int)ads.getValue("GVL_IO.veh_visu_cnt", typeof(ushort));
                BinaryReader r = null;
                if (veh_count > 0 && veh_count != vehList.Length)
                {
                    r = ads.getReader(2 * veh_count, "GVL_IO.veh_num_list");
                    if (r == null)
                    {
                        return true;
                    }
                    // The new array replaces the caller's array through ref.
                    vehList = new Object[veh_count];
                    for (int i = 0; i < veh_count; i++)
                    {
                        vehList[i] = r.ReadUInt16().ToString();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion // Vehicles
        #endregion // Datenkanaele
        #endregion // public

    }
}
