/*
 * Converts one configuration table between rows of a typed DataSet and the flat byte array built
 * from them, using TabParams for the column sizes, row count, table id and flags. The constructor
 * picks or creates the rows first, and the byte-array properties depend on that. For ordinary
 * tables it selects or pads rows in the data table. For system tables it packs twelve segment rows
 * into a 240-byte blob held in a plant_arrays row. For table id 0 it reads the block table. The
 * dataArray, dataMCUArray and dataVehArray properties encode rows into bytes column by column
 * through ValueToArray, and decode bytes back into decimal, hex and binary text fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;

namespace rentaLin
{
    //------------------------------------------------------------------------------
    #region MySimpleTableData
    public class MySimpleTableData
    {
        //------------------------------------------------------------------------------
        #region Memberdef
        private TabParams tabParams;
        /// <summary>
        /// Number of value rows the table should hold: count times the number of columns in
        /// tabParams.bytes, set in the constructor.
        /// </summary>
        public int rowCount;
        /// <summary>
        /// Rows from the data table (or the block table for id 0) after padding and trimming, laid
        /// out row-major so that entry row * columns + col holds one cell.
        /// </summary>
        public DataRow[] myRows;
        /// <summary>
        /// The plant_arrays row whose data column holds the 240-byte system-table blob; set only by
        /// copyFromSegments.
        /// </summary>
        public DataRow mySystemRow;
        /// <summary>
        /// Working buffer shared by all three byte-array getters; each getter empties it and then
        /// rebuilds it by appending.
        /// </summary>
        private byte[] _dataArray;
        /// <summary>
        /// Separate typed tables that receive decoded values from the MCU and vehicle array
        /// setters, independent of myRows.
        /// </summary>
        public DS.dataDataTable myMCURows = new DS.dataDataTable();
        public DS.dataDataTable myVehRows = new DS.dataDataTable();
        private ConsoleWrite consoleWrite;
        #endregion

        #region dataArray
        /// <summary>
        /// Byte image of myRows: the getter appends every cell in row-major order, and the setter
        /// walks the same order to write values back.
        /// </summary>
        public byte[] dataArray
        {
            get
            {
                // The buffer is emptied first because ValueToArray only appends, so leftover bytes
                // from an earlier call would otherwise lead the result.
                Array.Resize(ref _dataArray, 0);

                if (!tabParams.active)
                {
                    _dataArray = new byte[0];
                }
                else
                {
                    // A system table is not encoded cell by cell; its stored blob from mySystemRow
                    // is returned as a whole.
                    if (tabParams.isSystemTable)
                    {
                        _dataArray = (byte[])mySystemRow["data"];
                    }
                    else
                    {
                        // Cells are read at row * columns + col, so myRows must hold at least
                        // count * columns rows, which the constructor's padding provides.
                        for (int row = 0; row < tabParams.count; row++)
                        {
                            for (int col = 0; col < tabParams.bytes.Count; col++)
                            {
                                // Each cell's value_dec is parsed to a long and appended with the
                                // size and byte layout of its column's type.
                                ValueToArray(dravivio.DRAVIVIO.parse2long(myRows[row * tabParams.bytes.Count + col]["value_dec"]), ref _dataArray, tabParams.getType(col));
                            }
                        }
                    }
                }

                return _dataArray;
            }
            set
            {
                // System tables and empty row sets are left unchanged. Otherwise each row consumes
                // as many bytes as its column type needs, with index advanced by ArrayToValue.
                if ((tabParams.isSystemTable) || (myRows.Length == 0)) return;
                int index = 0;
                int col = 0;

                foreach (DataRow row in myRows)
                {
                    dravivio.DRAVIVIO.TABTYP typ = tabParams.getType(col);
                    long dec = dravivio.DRAVIVIO.ArrayToValue(ref index, value, typ);
                    row["value_dec"] = dec;
                    row["value_hex"] = dravivio.DRAVIVIO.int2hex(dec, typ, true);
                    row["value_bin"] = dravivio.DRAVIVIO.int2bin(dec, typ);
                    // The column counter wraps after the last column, so with 3 columns the rows
                    // take types 0,1,2,0,1,2 and so on.
                    col = (col + 1 >= tabParams.bytes.Count) ? 0 : col + 1;
                }
            }
        }
        #endregion

        #region dataMCUArray
        /// <summary>
        /// Same encoding as dataArray, but reading from and writing into myMCURows instead of
        /// myRows.
        /// </summary>
        public byte[] dataMCUArray
        {
            get
            {
                Array.Resize(ref _dataArray, 0);

                if (!tabParams.active)
                {
                    _dataArray = new byte[0];
                }
                else
                {
                    if (tabParams.isSystemTable)
                    {
                        _dataArray = (byte[])mySystemRow["data"];
                    }
                    else
                    {
                        for (int row = 0; row < tabParams.count; row++)
                        {
                            for (int col = 0; col < tabParams.bytes.Count; col++)
                            {
                                ValueToArray(dravivio.DRAVIVIO.parse2long(myMCURows[row * tabParams.bytes.Count + col]["value_dec"]), ref _dataArray, tabParams.getType(col));
                            }
                        }
                    }
                }
                return _dataArray;
            }
            set
            {
                int index = 0;
                int col = 0;

                // Unlike the dataArray setter, this one has no system-table guard and creates
                // missing rows in myMCURows, so after a set it holds at least rowCount rows.
                for (int row = 0; row < rowCount; row++)
                {
                    DS.dataRow dataRow;

                    if (myMCURows.Rows.Count > row)
                    {
                        dataRow = (DS.dataRow)myMCURows.Rows[row];
                    }
                    else
                    {
                        dataRow = (DS.dataRow)myMCURows.NewRow();
                        myMCURows.Rows.Add(dataRow);

                    }
                    dravivio.DRAVIVIO.TABTYP typ = tabParams.getType(col);
                    long dec = dravivio.DRAVIVIO.ArrayToValue(ref index, value, typ);
                    dataRow.value_dec = dec;
                    dataRow.value_hex = dravivio.DRAVIVIO.int2hex(dec, typ, true);
                    dataRow.value_bin = dravivio.DRAVIVIO.int2bin(dec, typ);
                    col = (col + 1 >= tabParams.bytes.Count) ? 0 : col + 1;
                }
            }
        }
        #endregion

        #region dataVehArray
        /// <summary>
        /// Same encoding as dataArray over myVehRows. Its setter also numbers each row and, for
        /// higher table ids, starts decoding at an offset.
        /// </summary>
        public byte[] dataVehArray
        {
            get
            {
                Array.Resize(ref _dataArray, 0);

                if (!tabParams.active)
                {
                    _dataArray = new byte[0];
                }
                else
                {
                    if (tabParams.isSystemTable)
                    {
                        _dataArray = (byte[])mySystemRow["data"];
                    }
                    else
                    {
                        for (int row = 0; row < tabParams.count; row++)
                        {
                            for (int col = 0; col < tabParams.bytes.Count; col++)
                            {
                                ValueToArray(dravivio.DRAVIVIO.parse2long(myVehRows[row * tabParams.bytes.Count + col]["value_dec"]), ref _dataArray, tabParams.getType(col));
                            }
                        }
                    }
                }

                return _dataArray;
            }
            set
            {
                // The guard tests myRows rather than myVehRows, so decoding is skipped whenever
                // the constructor found no data rows.
                if ((tabParams.isSystemTable) || (myRows.Length == 0)) return;
                // For table ids above 28 the first two bytes of the incoming array are skipped
                // before the first value is decoded.
                int index = tabParams.tabIndex > 28 ? 2 : 0;
                int col = 0;

                for (int row = 0; row < rowCount; row++)
                {
                    DS.dataRow dataRow;
                    if (myVehRows.Rows.Count > row)
                    {
                        dataRow = (DS.dataRow)myVehRows.Rows[row];
                    }
                    else
                    {
                        dataRow = (DS.dataRow)myVehRows.NewRow();
                        myVehRows.Rows.Add(dataRow);
                    }
                    dravivio.DRAVIVIO.TABTYP typ = tabParams.getType(col);
                    long dec = dravivio.DRAVIVIO.ArrayToValue(ref index, value, typ);
                    dataRow.value_dec = dec;
                    dataRow.value_hex = dravivio.DRAVIVIO.int2hex(dec, typ, true);
                    dataRow.value_bin = dravivio.DRAVIVIO.int2bin(dec, typ);
                    // Both id and nr get the row position, so row 0 gets id 0 and nr 0, row 1 gets
                    // id 1 and nr 1, and so on.
                    dataRow.id = dataRow.nr = (UInt16)row;
                    col = (col + 1 >= tabParams.bytes.Count) ? 0 : col + 1;
                }
            }
        }
        #endregion

        #region ValueToArray
        /// <summary>
        /// Appends src to dst in the byte form of the given type and returns the new length of dst.
        /// Example: a 4-byte dst with a 16-bit type grows to 6 and 6 is returned.
        /// </summary>
        public static int ValueToArray(long src, ref byte[] dst, dravivio.DRAVIVIO.TABTYP type)
        {
            int len = dravivio.DRAVIVIO.GetTypeSize(type);

            // A null destination is treated as empty, so the first append starts a new array.
            if (dst == null)
                dst = new byte[0];
            int dstLen = dst.Length;
            byte[] data = new byte[len];
            // src is narrowed by the casts, which keep only the low bits. For example, 70000 cast
            // to UInt16 becomes 4464. The b and w variants differ only in the flag passed to
            // GetBytes.
            switch (type)
            {
                case dravivio.DRAVIVIO.TABTYP.UInt16b: data = dravivio.DRAVIVIO.GetBytes((UInt16)src, false); break;
                case dravivio.DRAVIVIO.TABTYP.Int16b: data = dravivio.DRAVIVIO.GetBytes((Int16)src, false); break;
                case dravivio.DRAVIVIO.TABTYP.UInt16w: data = dravivio.DRAVIVIO.GetBytes((UInt16)src, true); break;
                case dravivio.DRAVIVIO.TABTYP.Int16w: data = dravivio.DRAVIVIO.GetBytes((Int16)src, true); break;
                case dravivio.DRAVIVIO.TABTYP.Int24w:
                case dravivio.DRAVIVIO.TABTYP.UInt24w:
                case dravivio.DRAVIVIO.TABTYP.Int24b:
                case dravivio.DRAVIVIO.TABTYP.UInt24b: data = dravivio.DRAVIVIO.value24ToArray(src, type); break;
                case dravivio.DRAVIVIO.TABTYP.UInt32b: data = dravivio.DRAVIVIO.GetBytes((UInt32)src, false); break;
                case dravivio.DRAVIVIO.TABTYP.Int32b: data = dravivio.DRAVIVIO.GetBytes((Int32)src, false); break;
                case dravivio.DRAVIVIO.TABTYP.UInt32w: data = dravivio.DRAVIVIO.GetBytes((UInt32)src, true); break;
                case dravivio.DRAVIVIO.TABTYP.Int32w: data = dravivio.DRAVIVIO.GetBytes((Int32)src, true); break;
                case dravivio.DRAVIVIO.TABTYP.Byte:
                case dravivio.DRAVIVIO.TABTYP.SByte:
                // Byte, SByte and any unlisted type store only the low byte of src; other bytes of
                // data stay zero.
                default:
                    {
                        data[0] = (byte)src;
                        break;
                    }
            }
            // dst is grown by exactly the type size from GetTypeSize, and that many bytes are
            // copied from data.
            Array.Resize(ref dst, dstLen + len);
            Array.Copy(data, 0, dst, dstLen, len);
            return dst.Length;
        }
        #endregion
        
        #region Constructors
        /// <summary>
        /// Builds the row set for the table. Ids 1 and up use the data table or, for system tables,
        /// the segment blob; id 0 uses the block table.
        /// </summary>
        public MySimpleTableData(TabParams tabParams, ConsoleWrite _consoleWrite)
        {
            this.consoleWrite = _consoleWrite;

            this.tabParams = tabParams;
            // Example: count 10 with two columns gives rowCount 20.
            rowCount = tabParams.count * tabParams.bytes.Count;
            if (tabParams.tabIndex > 0)
            {
                if (!tabParams.isSystemTable)
                {
                    // Rows are matched on table id, vehicle type and tcu_no. tcu_no is the active
                    // TCU only for ids 21 to 28 and is 0 for every other id.
                    myRows = tabParams.dS.data.Select("tabIndex = " + tabParams.tabIndex.ToString() +
                                                      " AND tcu_no = " + (tabParams.tabIndex >= 21 && tabParams.tabIndex <= 28 ? tabParams.act_tcu.ToString() : "0") +
                                                      " AND fz_type = " + tabParams.fzType.ToString());
                    // Missing rows are added with value 0 and blank description until rowCount
                    // rows exist. Their hex and binary text is formatted by the column type of the
                    // new row's position.
                    for (int i = myRows.Length; i < rowCount; i++)
                    {
                        DataRow newRow = tabParams.dS.data.NewRow();
                        newRow["tcu_no"] = (tabParams.tabIndex >= 21 && tabParams.tabIndex <= 28) ? tabParams.act_tcu : (byte)0;
                        newRow["fz_type"] = tabParams.fzType;
                        newRow["tabIndex"] = tabParams.tabIndex;
                        newRow["description"] = "";
                        newRow["value_dec"] = 0;
                        newRow["value_hex"] = dravivio.DRAVIVIO.int2hex(0, tabParams.getType(i), true);
                        newRow["value_bin"] = dravivio.DRAVIVIO.int2bin(0, tabParams.getType(i));
                        tabParams.dS.data.Rows.Add(newRow);
                    }

                    // Selected again so that myRows includes the rows just added.
                    myRows = tabParams.dS.data.Select("tabIndex = " + tabParams.tabIndex.ToString() +
                                                      " AND tcu_no = " + (tabParams.tabIndex >= 21 && tabParams.tabIndex <= 28 ? tabParams.act_tcu.ToString() : "0") +
                                                      " AND fz_type = " + tabParams.fzType.ToString());
                    // If every nr is 0, the rows are numbered 0, 1, 2 and so on in selection
                    // order. Any existing nonzero numbering is left as it is.
                    UInt16 summe = 0;
                    foreach (DS.dataRow row in myRows) summe += row.nr;
                    if (summe == 0)
                    {
                        foreach (var row in myRows) ((DS.dataRow)row).nr = summe++;
                    }

                    // Rows past rowCount are deleted from the data table and then dropped from
                    // myRows, so myRows.Length ends equal to rowCount.
                    for (int i = rowCount; i < myRows.Length; i++)
                    {
                        myRows[i].Delete();
                    }
                    if (myRows.Length > rowCount) Array.Resize(ref myRows, rowCount);
                }
                else
                {
                    copyFromSegments();
                }
            }
            else
            {
                // For id 0, every block row is taken in id order. value_dec is rewritten as an
                // unsigned number with 16-bit hex and binary text, and a null description becomes
                // empty.
                myRows = tabParams.dS.block.Select("", "id");
                foreach (DataRow row in myRows)
                {
                    UInt32 v = dravivio.DRAVIVIO.parse2uint(row["value_dec"]);
                    row["value_dec"] = v;
                    row["value_hex"] = dravivio.DRAVIVIO.int2hex((int)v, dravivio.DRAVIVIO.TABTYP.UInt16b, true);
                    row["value_bin"] = dravivio.DRAVIVIO.int2bin((int)v, dravivio.DRAVIVIO.TABTYP.UInt16b);
                    if (row.IsNull("description")) row["description"] = "";
                }
            }
        }
        #endregion

        #region addRowsFromSegments
        /// <summary>
        /// Finds or creates a segments row for each seg_no from seg_no_first up to seg_no_first +
        /// count - 1. Each row gets id tcu * 100 + seg_no, so TCU 2 segment 13 gets id 213.
        /// </summary>
        private void addRowsFromSegments(byte tcu,byte seg_no_first , byte count)
        {
            for (byte i = seg_no_first; i < seg_no_first + count; i++)
            {
                int id = tcu * 100 + i;
                DataRow[] selectedRows = tabParams.dS.segments.Select("id = " + id);
                DS.segmentsRow newRow;
                if (selectedRows.Length == 0)
                {
                    newRow = (DS.segmentsRow)tabParams.dS.segments.NewRow();
                    tabParams.dS.segments.Rows.Add(newRow);
                }
                else
                {
                    newRow = (DS.segmentsRow)selectedRows[0];
                }

                newRow.id = tcu * 100 + i;
                newRow.tcu_no = tcu;
                newRow.seg_no = i;
            }
        }
        #endregion

        #region copyFromSegments
        /// <summary>
        /// Packs the twelve segments of the active TCU for this table into a 240-byte blob, then
        /// stores it in plant_arrays and keeps that row in mySystemRow.
        /// </summary>
        public void copyFromSegments()
        {

            int index = 0;
            byte[] data = new byte[240];
            // Each table id covers twelve segment numbers: id 21 uses segments 1 to 12, id 22 uses
            // 13 to 24, and so on.
            byte startAtSeg = (byte)((tabParams.tabIndex - 21) * 12 + 1);
            DataRow[] selectedRows = tabParams.dS.segments.Select("tcu_no = " + tabParams.act_tcu.ToString() + " and seg_no >= " + startAtSeg.ToString() + " and seg_no < " + (startAtSeg + 12).ToString(), "id");
            //if rows are not found, create the tcu table
            if (selectedRows.Length == 0)
            {
                addRowsFromSegments(tabParams.act_tcu, startAtSeg, 12);
                selectedRows = tabParams.dS.segments.Select("tcu_no = " + tabParams.act_tcu.ToString() + " and seg_no >= " + startAtSeg.ToString() + " and seg_no < " + (startAtSeg + 12).ToString(), "id");
            }
            //if not all rows are found, the plant data is misplaced... error
            if (selectedRows.Length != 12)
                consoleWrite("msg_0037", new string[] { tabParams.tabIndex.ToString(), tabParams.act_tcu.ToString() }, Color.Red, true, true);

            // Each segment fills 20 bytes, 12 × 20 = 240, with multi-byte fields written low byte
            // first. The order is pos_pt (2 bytes), start (3), end (3), six linked segments (6),
            // two axis ids (2), two packed nibble bytes (2) and flag (2).
            foreach (DataRow row in selectedRows)
            {
                data[index++] = (byte)dravivio.DRAVIVIO.parse2int(row["pos_pt"].ToString());
                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["pos_pt"].ToString()) >> 8);

                data[index++] = (byte)dravivio.DRAVIVIO.parse2int(row["start"].ToString());
                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["start"].ToString()) >> 8);
                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["start"].ToString()) >> 16);

                data[index++] = (byte)dravivio.DRAVIVIO.parse2int(row["end"].ToString());
                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["end"].ToString()) >> 8);
                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["end"].ToString()) >> 16);

                // The p and n columns hold segment ids. parseSegNo turns each one into that
                // segment's seg_no within the same TCU, or 0.
                data[index++] = parseSegNo(row["p1"].ToString(), row);
                data[index++] = parseSegNo(row["p2"].ToString(), row);
                data[index++] = parseSegNo(row["p3"].ToString(), row);
                data[index++] = parseSegNo(row["n1"].ToString(), row);
                data[index++] = parseSegNo(row["n2"].ToString(), row);
                data[index++] = parseSegNo(row["n3"].ToString(), row);

                data[index++] = dravivio.DRAVIVIO.parse2byte(row["id_pos_axis2"].ToString());
                data[index++] = dravivio.DRAVIVIO.parse2byte(row["id_pos_axis3"].ToString());

                // Two 4-bit fields share a byte, with the first in the high nibble. Example:
                // id_v_axis1 3 and id_distance 5 give 0x35.
                data[index++] = (byte)((dravivio.DRAVIVIO.parse2byte(row["id_v_axis1"].ToString()) << 4) | (dravivio.DRAVIVIO.parse2byte(row["id_distance"].ToString()) & 0x0F));
                data[index++] = (byte)((dravivio.DRAVIVIO.parse2byte(row["id_v_axis2"].ToString()) << 4) | (dravivio.DRAVIVIO.parse2byte(row["id_v_axis3"].ToString()) & 0x0F));

                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["flag"].ToString()));
                data[index++] = (byte)(dravivio.DRAVIVIO.parse2int(row["flag"].ToString()) >> 8);
                // Stops once 240 bytes are written. If fewer than twelve rows were found, the rest
                // of the blob stays zero.
                if (index == data.Length) break;
            }
            // There is one plant_arrays row per TCU and table id. It is created with the blob if
            // absent, otherwise its data is replaced.
            selectedRows = tabParams.dS.plant_arrays.Select("tcu_no = " + tabParams.act_tcu.ToString() + " and tab_id = " + tabParams.tabIndex.ToString());
            if (selectedRows.Length == 0)
            {
                tabParams.dS.plant_arrays.Rows.Add(data, tabParams.act_tcu, tabParams.tabIndex);
                selectedRows = tabParams.dS.plant_arrays.Select("tcu_no = " + tabParams.act_tcu.ToString() + " and tab_id = " + tabParams.tabIndex.ToString());
            }
            else
            {
                selectedRows[0]["data"] = data;
            }
            if (selectedRows.Length != 0)
                mySystemRow = selectedRows[0];
        }
        #endregion

        #region parseSegNo
        /// <summary>
        /// Maps a segment id string to that segment's seg_no within the same TCU. "0", an empty
        /// string or an id with no match gives 0.
        /// </summary>
        private byte parseSegNo(string id, DataRow row)
        {
            if ((id == "0") || (id == string.Empty)) return 0;
            DataRow[] selectedRows = tabParams.dS.segments.Select("id = " + id + " and tcu_no = " + row["tcu_no"].ToString());
            if (selectedRows.Length != 0) return dravivio.DRAVIVIO.parse2byte(selectedRows[0]["seg_no"]);
            return 0;
        }
        #endregion

    }
    #endregion

    //------------------------------------------------------------------------------
    #region TabParams
    public class TabParams
    {
        public TabControl tabControl;
        public string title;
        public DS dS;
        /// <summary>
        /// Signed byte sizes of the columns in one table row; the sign is passed on to the type
        /// lookup, and byteLen uses the absolute value.
        /// </summary>
        public List<int> bytes;
        /// <summary>
        /// Number of table rows; forced to 0 for tables in "Not Used" mode and to 240 for system
        /// tables.
        /// </summary>
        public int count;
        public byte tabIndex;
        public byte act_tcu;
        public byte fzType;
        public bool isSystemTable;
        public bool active;
        public bool swap;
        public dravivio.S_params gl_params;
        /// <summary>
        /// Total encoded length: the sum of absolute column sizes times count. Example: sizes {2,
        /// -1} with count 10 give 30.
        /// </summary>
        public int byteLen
        {
            get
            {
                int i = 0;
                foreach (int size in bytes) i += Math.Abs(size);
                return i * count;
            }
        }

        public DS.table_defsRow defRow;

        public TabParams() { }
        /// <summary>
        /// Copies the table definition into fields. A table counts as active unless its mode is
        /// "Not Used".
        /// </summary>
        public TabParams(DS.table_defsRow defRow, DS dSet, byte tcu, byte fzType, dravivio.S_params tabParams)
        {
            this.defRow = defRow;

            this.gl_params = tabParams;

            this.swap = dravivio.DRAVIVIO.parse2bool(defRow.swap);

            tabIndex = dravivio.DRAVIVIO.parse2byte(defRow.tab_id);
            act_tcu = tcu;
            this.fzType = fzType;
            title = tabIndex.ToString() + " " + defRow.name;
            active = defRow.mode != "Not Used" ? true : false;
            dS = dSet;
            isSystemTable = defRow.systemtable;
            bytes = new List<int>();
            // System tables are treated as 240 one-byte cells with vehicle type 0, matching the
            // blob built by copyFromSegments.
            if (isSystemTable)
            {
                bytes.Clear();
                bytes.Add(1);
                count = 240;
                this.fzType = 0;
            }
            else
            {
                // Columns come from bytes1 to bytes10 in order, with zero entries skipped, so gaps
                // do not create empty columns.
                for (int i = 1; i <= 10; i++)
                {
                    int val = dravivio.DRAVIVIO.parse2int(defRow["bytes" + i.ToString()]);
                    if (val != 0) bytes.Add(val);
                }
                count = defRow.count;
            }
            if (defRow["mode"].ToString() == "Not Used") count = 0;

        }

        /// <summary>
        /// Returns the cell type for position id, taken modulo the column count. Example: with 3
        /// columns, id 7 uses column 1.
        /// </summary>
        public dravivio.DRAVIVIO.TABTYP getType(int id)
        {
            return dravivio.DRAVIVIO.GetTableType(this.bytes[id % (bytes.Count == 0 ? 1 : bytes.Count)] , swap);
                          
        }
      
        /// <summary>
        /// Returns the raw column size at position id modulo the column count, cast to byte.
        /// </summary>
        public byte getTypeHexLen(int id)
        {
            return (byte)bytes[id % (bytes.Count == 0 ? 1 : bytes.Count)];
        }

        /// <summary>
        /// Returns the column size times 8, the number of bits. Example: a 2-byte column gives 16.
        /// </summary>
        public byte getTypeBinLen(int id)
        {
            return (byte)(bytes[id % (bytes.Count == 0 ? 1 : bytes.Count)] * 8);
        }
    }
    #endregion
}
