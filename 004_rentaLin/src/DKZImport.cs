/*
 * Reads a project's text export, where each value sits in square brackets, into the DS dataset and
 * the S_params object. The config-file constructor finds the project name and builds the .dkz
 * directory from it. importPara must run before importTables, because getParams fills the
 * parameters and, through getTableDef, the table definitions and the oldtypes array that the
 * loaders use to decode values. importTables fills tables 1–20 and 29–32 per type from
 * 00_<table>_<type>.tab files. It fills tables 21–28 and segment links per dkz number from
 * <dkz>_<table>_00.tab and <dkz>_00_00.tab. Each .tab file is flattened into a byte list that
 * DRAVIVIO.valueFromArray consumes in dataset row order.
 */
using System;
using System.IO;
using System.Text;
using System.Linq;
using System.Collections.Generic;

using dravivio;

namespace rentaLin
{
    public class DKZImport
    {
        /// <summary>
        /// Logging delegate that takes a message key, its arguments, a colour and two flags; load
        /// steps report success in black and failures in red through it.
        /// </summary>
        ConsoleWrite printf;


        /// <summary>
        /// Project name read from the second line of the config file; the .dkz directory name is
        /// built from it, and getParams copies it into pars.
        /// </summary>
        string prj_name;
        string cfg;
        string dir;
        DS dSet;
        /// <summary>
        /// Only the config-file constructor assigns it; getParams writes into it, and the table
        /// loops read tcu_min, tcu_max and max_type from it.
        /// </summary>
        public S_params pars;

        /// <summary>
        /// Takes an already known project directory; pars is not assigned here, so it has to be set
        /// through the public field before importPara.
        /// </summary>
        public DKZImport(DS dS, string directory, ConsoleWrite logWrite)
        {
            dSet = dS;
            dir = directory;
            printf = logWrite;
        }
        public DKZImport(DS dS, string filename, ConsoleWrite logWrite, S_params parameter)
        {
            pars = parameter;
            printf = logWrite;
            dSet = dS;
            cfg = filename;
            // dir is still null here, and concatenating null with a string gives just the string,
            // so loadFile opens the given path as is, starting at the first "1:[" marker.
            string[] strs = loadFile(filename, 1);
            // The project name is the bracketed value on the second line after the marker; with
            // two or fewer lines src is empty and getNextString finds no ']'.
            string src = (strs.Length > 2) ? strs[1] : "";
            if (!getNextString(ref src, ref prj_name))
                printf("msg_0043", new object[] { filename }, System.Drawing.Color.Red, true, true);

            // Example: a config in folder P with project name X gives P\X.dkz\; the trailing
            // separator lets the loaders append file names directly.
            dir = Path.Combine(Path.GetDirectoryName(filename), prj_name + ".dkz") + Path.DirectorySeparatorChar;
            if (File.Exists(dir + "GlobPrj.inf"))
                printf("msg_0044", new object[] { dir }, System.Drawing.Color.Black, true, true);
            else printf("msg_0045", new object[] { dir }, System.Drawing.Color.Red, true, true);
        }

        /// <summary>
        /// Reads dir + filename with the system default encoding, drops everything before the first
        /// "&lt;firstLine&gt;:[" and returns the remaining non-empty lines. A missing file is
        /// logged and yields an empty array; the marker has to be present, since IndexOf gives -1
        /// otherwise and Substring throws.
        /// </summary>
        public string[] loadFile(string filename, int firstLine)
        {
            string tmp = dir + filename;
            if (!File.Exists(tmp))
            {
                printf("msg_0046", new object[] { filename }, System.Drawing.Color.Red, true, true);
                return new string[] { };
            }
            string ret = "";
            StreamReader s = new StreamReader(tmp, Encoding.Default);
            ret = s.ReadToEnd();
            s.Close();
            ret = ret.Substring(ret.IndexOf(firstLine.ToString() + ":["));
            return ret.Split(new string[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
        }
        /// <summary>
        /// Unlike loadFile, keeps empty lines and skips a fixed count of leading lines instead of
        /// searching a marker, so line positions stay aligned with row order. The file needs at
        /// least firstLine lines, otherwise the array length is negative and construction throws.
        /// </summary>
        public string[] loadTextFile(string filename, int firstLine)
        {
            string tmp = dir + filename;
            if (!File.Exists(tmp))
            {
                printf("msg_0046", new object[] { filename }, System.Drawing.Color.Red, true, true);
                return new string[] { };
            }
            string _ret = "";
            StreamReader s = new StreamReader(tmp, Encoding.Default);
            _ret = s.ReadToEnd();
            s.Close();
            string[] lines = _ret.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            string[] ret = new string[lines.Length - firstLine];
            Array.Copy(lines, firstLine, ret, 0, ret.Length);

            return ret;
        }

        /// <summary>
        /// Copies the text between the first '[' and the first ']' of src into dst and shortens src
        /// to what follows the ']', so repeated calls walk through the bracketed values. Example:
        /// src "3:[12][ab]" gives dst "12" and leaves src "[ab]". Returns false, leaving both
        /// untouched, when src has no ']'.
        /// </summary>
        private bool getNextString(ref string src, ref string dst)
        {
            int start = src.IndexOf('[') + 1;
            int len = src.IndexOf(']');
            if (start == -1 || len == -1) return false;
            dst = src.Substring(start, len - start);
            src = src.Substring(len + 1);
            return true;
        }
        /// <summary>
        /// Needs GlobPrj.inf in dir and reads it from the "1:[" line; it must succeed before
        /// importTables, which depends on the definitions and oldtypes filled here.
        /// </summary>
        public bool importPara()
        {
            if (!File.Exists(dir + "GlobPrj.inf")) return false;
            string[] strs = loadFile("GlobPrj.inf", 1);
            if (!getParams(strs)) return false;

            return true;
        }
        public bool importTables()
        {
            // The non-short-circuit & loads and logs all three groups even after one fails; the
            // result is true only if every group succeeds.
            return loadTables_1_20() & loadTables_28_32() & loadTables_21_28();
        }

        #region PRIVATE

        private bool getParams(string[] strs)
        {
            string dst = "";
            if (strs.Length < 47) return false;
            if (!getNextString(ref strs[1], ref dst)) return false;
            pars.tcu_max = DRAVIVIO.parse2byte(dst);

            if (!getNextString(ref strs[2], ref dst)) return false;
            pars.max_type = DRAVIVIO.parse2byte(dst);

            if (!getNextString(ref strs[3], ref dst)) return false;
            pars.max_veh_no = DRAVIVIO.parse2ushort(dst);

            if (!getNextString(ref strs[4], ref dst)) return false;
            pars.act_min_veh_len = DRAVIVIO.parse2ushort(dst);

            if (!getNextString(ref strs[10], ref dst)) return false;
            pars.tcu_min = DRAVIVIO.parse2byte(dst);

            pars.prj_name = prj_name;
            for (int i = 15; i <= 46; i++)
            {
                // A tab_id without a definition row is skipped without notice, while any
                // definition parse failure aborts the whole parameter import.
                foreach (System.Data.DataRow r in dSet.table_defs.Select("tab_id = " + (i - 14).ToString()))
                    if (!getTableDef(ref strs[i], r))
                        return false;
            }
            return true;
        }

        /// <summary>
        /// Reads four bracketed fields from one definition line in this order: byte size, mode
        /// code, name and type code, and stores them in the definition row.
        /// </summary>
        private bool getTableDef(ref string cfg, System.Data.DataRow dst)
        {
            string text = "";
            if (!getNextString(ref cfg, ref text)) return false;
            dst["bytes"] = DRAVIVIO.parse2byte(text);

            if (!getNextString(ref cfg, ref text)) return false;
            text = DRAVIVIO.GetTableModeText(DRAVIVIO.parse2byte(text));
            // A mode code whose text is not among FormTabellen.modes falls back to the third entry
            // of that array.
            if (Array.IndexOf(FormTabellen.modes, text) == -1)
                text = FormTabellen.modes[2];

            dst["mode"] = text;

            if (!getNextString(ref cfg, ref text)) return false;
            dst["name"] = text;

            if (!getNextString(ref cfg, ref text)) return false;
            // bytes1 holds the size that DRAVIVIO.GetNewTypeSize gives for the type code.
            dst["bytes1"] = DRAVIVIO.GetNewTypeSize((DRAVIVIO.TABTYP)DRAVIVIO.parse2byte(text));

            // Entry count is the byte size divided by the absolute size, with size 0 treated as 1;
            // example: bytes 40 and bytes1 -4 give 10. The result is cast to byte.
            dst["count"] = (byte)(DRAVIVIO.parse2byte(dst["bytes"]) / Math.Abs(DRAVIVIO.parse2sbyte(dst["bytes1"]) == 0 ? 1 : DRAVIVIO.parse2sbyte(dst["bytes1"])));

            // Type code 12 marks a system table, which loadDKZTable decodes into segment rows
            // instead of plain values.
            if (DRAVIVIO.parse2byte(text) == 12)
                dst["systemtable"] = "True";
            // Records the type per table for loadTable(idx, typ) and loadDKZTable; the index is
            // tab_id - 1, so tab_id has to lie between 1 and 32.
            oldtypes[DRAVIVIO.parse2byte(dst["tab_id"]) - 1] = (DRAVIVIO.TABTYP)DRAVIVIO.parse2byte(text);
            return true;
        }

        /// <summary>
        /// Reads the per-dkz link file: each of 20 records names a segment of this dkz and a
        /// segment of another dkz number, and the id of the latter goes into n1 of the former, or
        /// into p1 when n1 is already set. It runs after tables 21–28, so these links come on top
        /// of the values loadDKZTable stored.
        /// </summary>
        private bool loadIKBs(int dkz)
        {
            string filename = dkz.ToString("00") + "_00_00.tab";
            if (!File.Exists(dir + filename))
            {
                printf("msg_0046", new object[] { dir + filename }, System.Drawing.Color.Red, true, true);
                return false;
            }

            string text = "";
            string[] lines = loadFile(filename, 20);
            foreach (string line in lines) text += line;

            List<byte> values = new List<byte>();
            string str = "";
            while (getNextString(ref text, ref str))
                values.Add(DRAVIVIO.parse2byte(str));

            // 188 equals the 108 leading values skipped below plus 20 records of four values.
            if (values.Count < 188)
            {
                printf("msg_0047", new object[] { dir + filename }, System.Drawing.Color.Red, true, true);
                return false;
            }

            values.RemoveRange(0, 108);

            for (int i = 0; i < 20; i++)
            {
                // The first value of each record is read only to advance the list.
                DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                byte seg1 = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                byte tcu1 = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                byte seg2 = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);

                // Both lookups use the lowest id; when either segment is missing the record is
                // skipped.
                System.Data.DataRow[] r1 = dSet.segments.Select("tcu_no = " + dkz.ToString() + " and seg_no = " + seg1.ToString(), "id");
                System.Data.DataRow[] r2 = dSet.segments.Select("tcu_no = " + tcu1.ToString() + " and seg_no = " + seg2.ToString(), "id");
                if (r1.Length == 0 || r2.Length == 0) continue;
                if (DRAVIVIO.parse2ushort(r1[0]["n1"]) == 0)
                    r1[0]["n1"] = DRAVIVIO.parse2ushort(r2[0]["id"]);
                else
                    r1[0]["p1"] = DRAVIVIO.parse2ushort(r2[0]["id"]);


            }
            return true;
        }
        /// <summary>
        /// Loads table idx (21–28) for one dkz number. A table marked "Not Used" counts as success
        /// without reading; system tables update segment rows, other tables write decoded values
        /// into data rows.
        /// </summary>
        private bool loadDKZTable(int idx, int dkz)
        {
            // A definition row for idx has to exist, otherwise indexing the empty result throws.
            System.Data.DataRow def = dSet.table_defs.Select("tab_id = " + idx.ToString())[0];
            if (def["mode"].ToString() == "Not Used") return true;

            string filename = dkz.ToString("00") + "_" + idx.ToString("00") + "_00.tab";
            if (!File.Exists(dir + filename))
            {
                printf("msg_0047", new object[] { dir + filename }, System.Drawing.Color.Red, true, true);
                return false;
            }

            string text = "";
            string[] lines = loadFile(filename, 20);
            foreach (string line in lines) text += line;

            List<byte> values = new List<byte>();
            string str = "";
            while (getNextString(ref text, ref str))
                values.Add(DRAVIVIO.parse2byte(str));

            if (def["systemtable"].ToString() == "True")
            {
                if (values.Count < 240)
                {
                    printf("msg_0048", new object[] { dir + filename }, System.Drawing.Color.Red, true, true);
                    return false;
                }

                // Each system table covers 15 segments: idx 21 selects seg_no 1–15, idx 22 selects
                // 16–30, and so on; values are consumed in id order, stopping when the list runs
                // out.
                foreach (DS.segmentsRow r in dSet.segments.Select("tcu_no = " + dkz.ToString() + " and seg_no > " + ((idx - 21) * 15).ToString() + " and seg_no <= " + ((idx - 20) * 15).ToString(), "id"))
                {
                    if (values.Count == 0) break;
                    r.pos_pt = (ushort)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.UINT);
                    r.flag = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.id_pos_axis2 = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);

                    // One value packs three fields: bits 6–7 go to id_v_axis3, bits 4–5 to
                    // id_v_axis2 and bits 0–3 to id_v_axis1; example 0xD7 gives 3, 1 and 7.
                    byte tmp = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.id_v_axis3 = (byte)(tmp >> 6);
                    r.id_v_axis2 = (byte)((tmp >> 4) & 0x03);
                    r.id_v_axis1 = (byte)(tmp & 0x0F);

                    // High nibble goes to id_pos_axis3, low nibble to id_distance; example 0x52
                    // gives 5 and 2.
                    tmp = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.id_pos_axis3 = (byte)(tmp >> 4);
                    r.id_distance = (byte)(tmp & 0x0F);

                    r.start = (uint)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.LONG);
                    r.end = (uint)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.LONG);

                    // Link values in the file are local to this dkz number: a nonzero value is
                    // offset by dkz*100 (dkz 3 and value 5 give 305), while 0 stays 0.
                    tmp = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.p1 = (ushort)(tmp == 0 ? 0 : tmp + dkz * 100);
                    tmp = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.p2 = (ushort)(tmp == 0 ? 0 : tmp + dkz * 100);
                    tmp = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.n1 = (ushort)(tmp == 0 ? 0 : tmp + dkz * 100);
                    tmp = (byte)DRAVIVIO.valueFromArray(ref values, DRAVIVIO.TABTYP.USHORT);
                    r.n2 = (ushort)(tmp == 0 ? 0 : tmp + dkz * 100);
                }
            }
            else
            {
                foreach (System.Data.DataRow r in dSet.data.Select("tabIndex=" + idx.ToString() + "and tcu_no=" + dkz.ToString(), "id"))
                {
                    // There is no empty check here, unlike loadTable, so a row beyond the read
                    // data depends on how DRAVIVIO.valueFromArray handles an empty list.
                    long value = (long)DRAVIVIO.valueFromArray(ref values, oldtypes[idx - 1]);
                    r["value_dec"] = value;
                    r["value_hex"] = DRAVIVIO.int2hex(value, oldtypes[idx - 1], true);
                    r["value_bin"] = DRAVIVIO.str2long(value, oldtypes[idx - 1]);
                }
            }
            // Success uses the same key as the red too-short message above, in black.
            printf("msg_0048", new object[] { dir + filename }, System.Drawing.Color.Black, true, true);
            return true;
        }
        /// <summary>
        /// Loads table idx for type typ, e.g. idx 5 and typ 0 read 00_05_00.tab. Returns 0 for a
        /// "Not Used" table, -1 when the file is missing, otherwise the number of values parsed
        /// before consumption, which may differ from the number of rows filled.
        /// </summary>
        public int loadTable(int idx, int typ, DRAVIVIO.TABTYP tabtype)
        {
            System.Data.DataRow def = dSet.table_defs.Select("tab_id = " + idx.ToString())[0];
            if (def["mode"].ToString() == "Not Used") return 0;

            string filename = "00_" + idx.ToString("00") + "_" + typ.ToString("00") + ".tab";
            if (!File.Exists(dir + filename))
            {
                printf("msg_0046", new object[] { dir + filename }, System.Drawing.Color.Red, true, true);
                return -1;
            }
            string text = "";
            string[] lines = loadFile(filename, 20);
            foreach (string line in lines) text += line;

            List<byte> values = new List<byte>();
            string str = "";
            while (getNextString(ref text, ref str))
                values.Add(DRAVIVIO.parse2byte(str));

            int vc = values.Count;
            // The same id-ordered selection is reused for descriptions, so the Nth description
            // line lands on the row that got the Nth value.
            var selectRows = dSet.data.Select("tabIndex=" + idx.ToString() + "and fz_type=" + typ.ToString(), "id");
            foreach (System.Data.DataRow r in selectRows)
            {
                if (values.Count == 0) break;
                long value = (long)DRAVIVIO.valueFromArray(ref values, tabtype);
                r["value_dec"] = value;
                r["value_hex"] = DRAVIVIO.int2hex(value, tabtype, true);
                r["value_bin"] = DRAVIVIO.str2long(value, tabtype);
            }
            printf("msg_0048", new object[] { dir + filename }, System.Drawing.Color.Black, true, true);

            // The optional .txd file holds one description per row after a six-line header; empty
            // lines are kept and assign an empty description, and rows beyond the last line keep
            // their old text.
            filename = "00_" + idx.ToString("00") + "_" + typ.ToString("00") + ".txd";
            if (File.Exists(dir + filename))
            {
                string[] lines1 = loadTextFile(filename, 6);

                int i = 0;
                foreach (System.Data.DataRow r in selectRows)
                    if (i < lines1.Length)
                        r["description"] = lines1[i++];
            }


            return vc;
        }
        /// <summary>
        /// Decodes with the type recorded by getTableDef and counts a "Not Used" table (result 0)
        /// as success.
        /// </summary>
        private bool loadTable(int idx, int typ)
        {
            return loadTable(idx, typ, oldtypes[idx - 1]) >= 0;
        }

        /// <summary>
        /// Type per table id, indexed tab_id - 1, filled only by getTableDef during importPara.
        /// </summary>
        DRAVIVIO.TABTYP[] oldtypes = new DRAVIVIO.TABTYP[32];
        //Lade die alten Tabellen 21 bis 28
        private bool loadTables_21_28()
        {
            bool ret = true;

            for (int dkz = pars.tcu_min; dkz <= pars.tcu_max; dkz++)
            {
                bool ok = true;
                for (int i = 21; i <= 28; i++)
                    ok = ok && loadDKZTable(i, dkz);
                // The link table is always loaded, and its result is combined with the earlier
                // ones; a failure does not stop the next controller's tables from loading.
                ret = loadIKBs(dkz) && ok && ret;
            }
            return ret;
        }
        //Lade die neuen Tabellen 29 bis 32
        private bool loadTables_28_32()
        {
            bool ret = true;
            for (int i = 29; i <= 32; i++)
                for (int j = 0; j < pars.max_type; j++)
                    ret = ret && loadTable(i, j);
            return ret;
        }
        /// <summary>
        /// Tables 1–20 are read only for type 0, and loading stops at the first failure.
        /// </summary>
        private bool loadTables_1_20()
        {
            bool ret = true;
            for (int i = 1; i <= 20; i++)
                ret = ret && loadTable(i, 0);
            return ret;
        }
        #endregion


    }
}
