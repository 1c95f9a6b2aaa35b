/*
 * Shows a fault log read from a controller over an ADS connection, keeping the rows in the
 * errorlist table of a UserDataSet that is bound to the grid. Rows arrive in two ways.
 * menu_read_errors_Click clears the table and reads the whole log in chunks, passing each chunk to
 * getErrors(byte[]). The public getErrors(AdsConnection) queues newly reported 32-byte records in
 * messageList, and timer1_Tick later decodes them into rows and counts faults in nNewFaults. Both
 * paths decode records with getError, which builds the timestamp, copies the raw fields and picks
 * a message text by the cid byte.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using dravivio;
using altadex;

namespace rentaLin
{
    public partial class Stoerliste : Form
    {
        /// <summary>
        /// Connection used for every controller read; getErrors(AdsConnection) replaces it with the
        /// connection it is given on each call.
        /// </summary>
        public AdsConnection ads { get; set; }
        /// <summary>
        /// While false, Stoerliste_FormClosing cancels the close and only hides the form, so the
        /// instance and its table live on; set it to true before closing to let the form really
        /// close.
        /// </summary>
        public bool closing { get; set; }
        /// <summary>
        /// Counts isError rows added by timer1_Tick since the last reset; it is set back to 0 on
        /// Shown, Activated, hide-on-close and after a full log read that gets past its guards.
        /// </summary>
        public int nNewFaults { get; set; }
        /// <summary>
        /// Set while getErrors(AdsConnection) appends to messageList; timer1_Tick leaves the list
        /// alone as long as it is set.
        /// </summary>
        private bool bLockMessageList;

        /// <summary>
        /// Raw 32-byte records waiting for timer1_Tick to decode; the timer swaps in a new list
        /// rather than clearing this one, so records that arrive during decoding go into the fresh
        /// list.
        /// </summary>
        private List<byte[]> messageList = new List<byte[]>();

        /// <summary>
        /// The data set passed in replaces the designer-created dS and is rebound to the binding
        /// source, so the grid shows the caller's errorlist table rather than a private one.
        /// </summary>
        public Stoerliste(AdsConnection ads, UserDataSet dS)
        {
            InitializeComponent();
            this.ads = ads;
            this.errorlistBindingSource.DataSource = this.dS = dS;
            // The grid's DoubleBuffered property is not public, so it is set through reflection in
            // doubleBufferedGrid.
            doubleBufferedGrid(true);
            closing = false;
        }

        /// <summary>
        /// Enable/Disable double buffering
        /// </summary>
        /// <param name="onOff"></param>
        private void doubleBufferedGrid(bool onOff)
        {
            // DoubleBuffered is a protected instance property of DataGridView, so it is set with
            // NonPublic | Instance | SetProperty on grid_errors; this reduces flicker while many
            // rows are added or repainted.
            typeof(DataGridView).InvokeMember("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.SetProperty, null, grid_errors, new object[] { onOff });
        }

        /// <summary>
        /// Walks the buffer in 32-byte records. A record is skipped when its words at offsets 0, 2
        /// and 6 (year, month and day in getError) all read zero, which is how empty log slots are
        /// passed over.
        /// </summary>
        private void getErrors(byte[] data)
        {
            for (int offset = 0; offset < data.Length; offset += 32)
            {
                // test if data are null
                if ((DataConverter.ToUInt16(data, offset, true) + (DataConverter.ToUInt16(data, offset + 2, true) << 16) + DataConverter.ToUInt16(data, offset + 6, true)) != 0)
                {
                    // The new row stays detached until getError accepts the record, so a rejected
                    // record (bad year or date) leaves no row in the table.
                    UserDataSet.errorlistRow row = this.dS.errorlist.NewerrorlistRow();
                    if (getError(data, offset, row))
                    {
                        dS.errorlist.AdderrorlistRow(row);
                    }
                }
            }
        }
        /// <summary>
        /// Reads the whole log. The item count is split into ten chunks of items/10 records each
        /// plus one remainder chunk. For example, items = 105 gives 10 records (320 bytes) per
        /// chunk and rest = 5 * 32 = 160, so 320 * 10 + 160 = 3360 must equal len.
        /// </summary>
        public void menu_read_errors_Click(object sender, EventArgs e)
        {
            // Any exception while reading ends the read silently; rows decoded before the failure
            // stay in the table.
            try
            {
                int offset = (int)ads.getValue("GVL_Const.NOV_ERR_IDX_FIRST", typeof(uint));
                int items = (int)ads.getValue("GVL_Const.NOV_ERR_ITEMCOUNT", typeof(uint));
                int len = (int)ads.getValue("GVL_Const.NOV_ERR_LEN", typeof(uint));
                // If any of the three constants is zero there is nothing to read, and the table is
                // left unchanged.
                if (offset == 0 || items == 0 || len == 0)
                {
                    return;
                }
                // From here items_10 is first a record count, then (after *= 32) the byte size of
                // one chunk; rest is the byte size of the leftover records.
                int items_10 = items / 10;
                int rest = (items - items_10 * 10) * 32;
                items_10 *= 32;
                // The guard holds only when len equals items * 32, i.e. every record is 32 bytes;
                // otherwise the method returns before the table is cleared.
                if (items_10 * 10 + rest != len)
                {
                    return;
                }
                // Read errors from controller
                dS.errorlist.Clear();
                // Chunk i starts at byte offset offset + i * items_10, so the ten chunks are
                // contiguous; with 320-byte chunks, chunk 3 starts at offset + 960.
                for (int i = 0; i < 10; i++)
                {
                    // Each chunk goes through getErrors(byte[]), which splits it into 32-byte
                    // records and adds the accepted ones.
                    byte[] data = ads.getBytes(items_10, 300, 49156, offset + i * items_10);
                    getErrors(data);
                }
                // The remainder chunk follows the ten full ones; rest is 0 when items is a
                // multiple of 10, and then this read is skipped.
                if (rest > 0)
                {
                    byte[] data = ads.getBytes(rest, 300, 49156, offset + 10 * items_10);
                    getErrors(data);
                }

            }
            catch
            {

            }
            // Reached after a finished read or a caught exception; the early returns above skip
            // this reset.
            nNewFaults = 0;
        }


        /// <summary>
        /// Returns false when not connected or on any exception, and true otherwise, including when
        /// no new entries exist. The steps are: read the pending byte count, get a reader over that
        /// many bytes, write the count back as zero, then queue up to 100 records. For len = 96
        /// three records are queued; for len = 40 one is queued and the trailing 8 bytes are
        /// ignored; len = 4000 would be 125 records but is capped at 100.
        /// </summary>
        public bool getErrors(AdsConnection ads)
        {
            this.ads = ads;
            if (!ads.connected())
            {
                return false;
            }
            UInt16 len = 0;
            try
            {
                /* ADS read from newly errors from the Controller */
                len = (UInt16)ads.getValue("GVL_IO.err_ads_len", typeof(UInt16));
                // A count of zero returns true without touching the queue; the finally block still
                // clears bLockMessageList.
                if (len == 0)
                {
                    // there are no new errors
                    return true;
                }
                // Math.Min keeps the record count at most 100, so it fits in a byte.
                byte items = (byte)Math.Min(100, len / 32);
                BinaryReader br = ads.getReader(len, "GVL_IO.err_list_ads");
                // The count on the controller is set to zero after the reader is fetched but
                // before the records are queued, so a failure in the loop below does not restore
                // it.
                ads.writeValue("GVL_IO.err_ads_len", (UInt16)0); // neue Meldungen wurden zum iDM uebertragen, ZaehlerIDX zuruecksetzen

                // The flag is set only for the append loop, and the finally block clears it on
                // every exit path.
                bLockMessageList = true;
                for (int i = 0; i < items; i++)  // PlC added newly errors, so read them
                {
                    // Each entry is a separate 32-byte array, which is why timer1_Tick decodes
                    // each one at offset 0.
                    messageList.Add(br.ReadBytes(32));
                }
            }
            catch
            {
                // Records appended before an exception stay queued and are still decoded by the
                // timer.
                return false;
            }
            finally
            {
                // Runs on every exit, including the early return for len == 0 and the exception
                // path, so the timer is never blocked for good.
                bLockMessageList = false;
            }
            return true;
        }

        /// <summary>
        /// Fires every 1000 ms (set in the designer) and moves queued records into the table.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (!bLockMessageList && messageList.Count > 0)
            {
                // Taking the current list and installing an empty one means records appended
                // during decoding go into the new list and wait for the next tick.
                List<byte[]> copy = messageList;
                messageList = new List<byte[]>();
                foreach (byte[] data in copy)
                {
                    UserDataSet.errorlistRow row = this.dS.errorlist.NewerrorlistRow();
                    if (getError(data, 0, row))
                    {
                        // Only rows whose cid case left isError true are counted; cids without a
                        // case also count, because getError defaults isError to true.
                        if (row.isError)
                            nNewFaults++;
                        this.dS.errorlist.AdderrorlistRow(row);
                    }
                }
            }
        }

        /// <summary>
        /// Decodes one 32-byte record starting at offset. Words: 0 year, 2 month, 4 weekday
        /// (skipped), 6 day, 8 hour, 10 minute, 12 second, 14 millisecond, 20 fz, 22 arg1, 24 wert,
        /// 26 soll. Bytes: 16 error, 17 state, 18 tcu, 19 cmd, 31 cid. Returns false only for a
        /// year below 2000 or an invalid date; every other record returns true, even when the
        /// message lookup throws.
        /// </summary>
        public bool getError(byte[] data, int offset, UserDataSet.errorlistRow row)
        {
            UInt16 year = DataConverter.ToUInt16(data, offset, true);
            UInt16 month = DataConverter.ToUInt16(data, offset + 2, true);
            // weekday is in array, but unused
            UInt16 day = DataConverter.ToUInt16(data, offset + 6, true);
            UInt16 hour = DataConverter.ToUInt16(data, offset + 8, true);
            UInt16 minute = DataConverter.ToUInt16(data, offset + 10, true);
            UInt16 second = DataConverter.ToUInt16(data, offset + 12, true);
            UInt16 millisecond = DataConverter.ToUInt16(data, offset + 14, true);
            // A record with a year below 2000, such as a zero-filled slot, is rejected before any
            // row field is set.
            if (year < 2000)
            {
                return false;
            }
            DateTime dt;
            try
            {
                // The DateTime constructor throws for values such as month 13, day 0 or
                // millisecond 1000; the catch turns that into false, and the callers then drop the
                // row.
                row.datetime = dt = new DateTime(year, month, day, hour, minute, second, millisecond);
            }
            catch
            {
                return false;
            }
            // cid is the last byte of the record; it is also stored in byte31 below and selects
            // the message case.
            byte cid = data[offset + 31];
            row.cid = cid;
            byte tcu = data[offset + 18];
            row.tcu = tcu;
            UInt16 fz = DataConverter.ToUInt16(data, offset + 20, true);
            row.fz = fz;
            UInt16 arg1 = DataConverter.ToUInt16(data, offset + 22, true);
            row.arg1 = arg1;
            UInt16 wert = DataConverter.ToUInt16(data, offset + 24, true);
            UInt16 soll = DataConverter.ToUInt16(data, offset + 26, true);
            // arg2 reads bytes 24 to 27, the same bytes as wert and soll, so the message cases
            // below can use either the two 16-bit values or the one 32-bit value.
            uint arg2 = DataConverter.ToUInt32(data, offset + 24, true);
            row.arg2 = arg2;


            // s joins the hex form of byte 17 (state) followed by byte 16 (error), the reverse of
            // their order in the record; every message case except CID_FF receives it.
            string s = DataConverter.int2hex((int)data[offset + 17], DataConverter.TABTYP.BYTE, false) +
                        DataConverter.int2hex((int)data[offset + 16], DataConverter.TABTYP.BYTE, false);
            // Bytes 24 to 31 are copied raw into columns that are hidden until checkBox1 is
            // ticked.
            row.byte24 = data[offset + 24];
            row.byte25 = data[offset + 25];
            row.byte26 = data[offset + 26];
            row.byte27 = data[offset + 27];
            row.byte28 = data[offset + 28];
            row.byte29 = data[offset + 29];
            row.byte30 = data[offset + 30];
            row.byte31 = data[offset + 31];

            // error, state and cmd are stored as raw bytes; the grid columns show them as
            // two-digit hex through their X2 format.
            row.error = data[offset + 16];
            row.state = data[offset + 17];
            // s_cmd is the hex form of the cmd byte and is passed only to the cases that include a
            // command in their text.
            string s_cmd = DataConverter.int2hex((int)data[offset + 19], DataConverter.TABTYP.BYTE, true);
            row.cmd = data[offset + 19];
            string message = "";
            // Defaults to true, so a cid with no matching case produces a row with empty text that
            // is counted as a fault and painted red.
            bool type_error = true;
            try
            {
                // The key is "CID_" plus the cid as two upper-case hex digits; cid 0x0A gives
                // "CID_0A". Each case passes its key and its own set of fields to
                // CLang.getErrorString, so the order of arguments per case has to match the text
                // stored under that key.
                switch ("CID_" + cid.ToString("X2"))
                {
                    case "CID_01":
                        message = CLang.getErrorString("CID_01", s, tcu, fz, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_02":
                        message = CLang.getErrorString("CID_02", s, tcu, fz, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_03":
                        message = CLang.getErrorString("CID_03", s, tcu, fz, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_04":
                        message = CLang.getErrorString("CID_04", s, tcu, s_cmd, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_05":
                        message = CLang.getErrorString("CID_05", s, tcu, cid);
                        type_error = true;
                        break;
                    case "CID_06":
                        message = CLang.getErrorString("CID_06", s, tcu, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_07":
                        message = CLang.getErrorString("CID_07", s, tcu, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_0A":
                        message = CLang.getErrorString("CID_0A", s, tcu, s_cmd, fz, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_0B":
                        message = CLang.getErrorString("CID_0B", s, tcu, s_cmd, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_0C":
                        message = CLang.getErrorString("CID_0C", s, tcu, s_cmd, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_0E":
                        message = CLang.getErrorString("CID_0E", s, tcu, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_0F":
                        message = CLang.getErrorString("CID_0F", s, tcu, s_cmd, fz, cid);
                        type_error = true;
                        break;
                    case "CID_12":
                        message = CLang.getErrorString("CID_12", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_13":
                        message = CLang.getErrorString("CID_13", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_14":
                        message = CLang.getErrorString("CID_14", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_15":
                        message = CLang.getErrorString("CID_15", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_16":
                        message = CLang.getErrorString("CID_16", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_1B":
                        message = CLang.getErrorString("CID_1B", s, tcu, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_1C":
                        message = CLang.getErrorString("CID_1C", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_1D":
                        message = CLang.getErrorString("CID_1D", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_1E":
                        message = CLang.getErrorString("CID_1E", s, arg1, wert, cid);
                        type_error = true;
                        break;
                    case "CID_20":
                        message = CLang.getErrorString("CID_20", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_21":
                        message = CLang.getErrorString("CID_21", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_23":
                        message = CLang.getErrorString("CID_23", s, tcu, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_26":
                        message = CLang.getErrorString("CID_26", s, tcu, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_27":
                        message = CLang.getErrorString("CID_27", s, tcu, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_29":
                        message = CLang.getErrorString("CID_29", s, tcu, arg1, wert, cid);
                        type_error = true;
                        break;
                    case "CID_30":
                        message = CLang.getErrorString("CID_30", s, tcu, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_34":
                        message = CLang.getErrorString("CID_34", s, tcu, fz, wert, soll, cid);
                        type_error = true;
                        break;
                    case "CID_35":
                        message = CLang.getErrorString("CID_35", s, tcu, arg1, wert, cid);
                        type_error = true;
                        break;
                    case "CID_37":
                        message = CLang.getErrorString("CID_37", s, tcu, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_36":
                        message = CLang.getErrorString("CID_36", s, tcu, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_24":
                        message = CLang.getErrorString("CID_24", s, fz, arg1, wert, cid);
                        type_error = true;
                        break;
                    case "CID_25":
                        message = CLang.getErrorString("CID_25", s, fz, arg1, wert, cid);
                        type_error = true;
                        break;
                    case "CID_38":
                        message = CLang.getErrorString("CID_38", s, arg1, cid);
                        type_error = true;
                        break;
                    // CID_39 sets isError to false, so such rows are not counted in nNewFaults and
                    // their row header is not painted red.
                    case "CID_39":
                        message = CLang.getErrorString("CID_39", s, tcu, fz, arg1, arg2, cid);
                        type_error = false;
                        break;
                    case "CID_40":
                        message = CLang.getErrorString("CID_40", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_41":
                        message = CLang.getErrorString("CID_41", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_42":
                        message = CLang.getErrorString("CID_42", s, tcu, s_cmd, fz, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_43":
                        message = CLang.getErrorString("CID_43", s, tcu, s_cmd, fz, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_44":
                        message = CLang.getErrorString("CID_44", s, arg1, wert, soll, cid);
                        type_error = true;
                        break;
                    case "CID_45":
                        message = CLang.getErrorString("CID_45", s, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_46":
                        message = CLang.getErrorString("CID_46", s, tcu, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_47":
                        message = CLang.getErrorString("CID_47", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_48":
                        message = CLang.getErrorString("CID_48", s, tcu, s_cmd, fz, cid);
                        type_error = true;
                        break;
                    case "CID_49":
                        message = CLang.getErrorString("CID_49", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_4A":
                        message = CLang.getErrorString("CID_4A", s, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_4B":
                        message = CLang.getErrorString("CID_4B", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_50":
                        message = CLang.getErrorString("CID_50", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_51":
                        message = CLang.getErrorString("CID_51", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_52":
                        message = CLang.getErrorString("CID_52", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_53":
                        message = CLang.getErrorString("CID_53", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_56":
                        message = CLang.getErrorString("CID_56", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_57":
                        message = CLang.getErrorString("CID_57", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_58":
                        message = CLang.getErrorString("CID_58", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_59":
                        message = CLang.getErrorString("CID_59", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_60":
                        message = CLang.getErrorString("CID_60", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_61":
                        message = CLang.getErrorString("CID_61", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_62":
                        message = CLang.getErrorString("CID_62", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_63":
                        message = CLang.getErrorString("CID_63", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_64":
                        message = CLang.getErrorString("CID_64", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_65":
                        message = CLang.getErrorString("CID_65", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_66":
                        message = CLang.getErrorString("CID_66", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_67":
                        message = CLang.getErrorString("CID_67", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_68":
                        message = CLang.getErrorString("CID_68", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_69":
                        message = CLang.getErrorString("CID_69", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_70":
                        message = CLang.getErrorString("CID_70", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_71":
                        message = CLang.getErrorString("CID_71", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_72":
                        message = CLang.getErrorString("CID_72", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_73":
                        message = CLang.getErrorString("CID_73", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_74":
                        message = CLang.getErrorString("CID_74", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_75":
                        message = CLang.getErrorString("CID_75", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_76":
                        message = CLang.getErrorString("CID_76", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_77":
                        message = CLang.getErrorString("CID_77", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_78":
                        message = CLang.getErrorString("CID_78", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_79":
                        message = CLang.getErrorString("CID_79", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_80":
                        message = CLang.getErrorString("CID_80", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_81":
                        message = CLang.getErrorString("CID_81", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_82":
                        message = CLang.getErrorString("CID_82", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_83":
                        message = CLang.getErrorString("CID_83", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_84":
                        message = CLang.getErrorString("CID_84", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_85":
                        message = CLang.getErrorString("CID_85", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_86":
                        message = CLang.getErrorString("CID_86", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_87":
                        message = CLang.getErrorString("CID_87", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_88":
                        message = CLang.getErrorString("CID_88", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    // CID_89 is another entry that is not marked as a fault.
                    case "CID_89":
                        message = CLang.getErrorString("CID_89", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = false;
                        break;
                    case "CID_8A":
                        message = CLang.getErrorString("CID_8A", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_8B":
                        message = CLang.getErrorString("CID_8B", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_8C":
                        message = CLang.getErrorString("CID_8C", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_8D":
                        message = CLang.getErrorString("CID_8D", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_8E":
                        message = CLang.getErrorString("CID_8E", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_8F":
                        message = CLang.getErrorString("CID_8F", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_90":
                        message = CLang.getErrorString("CID_90", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_91":
                        message = CLang.getErrorString("CID_91", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_92":
                        message = CLang.getErrorString("CID_92", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_A1":
                        message = CLang.getErrorString("CID_A1", s, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_A2":
                        message = CLang.getErrorString("CID_A2", s, s_cmd, fz, arg1, cid);
                        type_error = true;
                        break;
                    case "CID_A4":
                        message = CLang.getErrorString("CID_A4", s, s_cmd, fz, cid);
                        type_error = true;
                        break;
                    case "CID_A5":
                        message = CLang.getErrorString("CID_A5", s, fz, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_A6":
                        message = CLang.getErrorString("CID_A6", s, s_cmd, fz, cid);
                        type_error = true;
                        break;
                    // CID_A7 is also marked as not a fault.
                    case "CID_A7":
                        message = CLang.getErrorString("CID_A7", s, tcu, s_cmd, fz, arg1, cid);
                        type_error = false;
                        break;
                    case "CID_A8":
                        message = CLang.getErrorString("CID_A8", s, tcu, s_cmd, fz, cid);
                        type_error = true;
                        break;
                    case "CID_A9":
                        message = CLang.getErrorString("CID_A9", s, tcu, s_cmd, fz, arg1, cid);
                        type_error = true;
                        break;
                    // CID_FF passes only the key, so its text has no fields.
                    case "CID_FF":  //Watchdog
                        message = CLang.getErrorString("CID_FF");
                        type_error = false;
                        break;
                    // CID_D1 sets no message, so the row text stays empty while isError stays
                    // true.
                    case "CID_D1":  // clear all faults
                        type_error = true;
                        break;
                    // CID_D2 also has empty text and isError false; btn_load_Click forces isError
                    // false for D2 rows read from a file as well.
                    case "CID_D2":   // Watchdog after clear
                        type_error = false;
                        break;
                    // CID_E7 and CID_E9 look up the text stored under "CID_76", while the row
                    // keeps its own cid.
                    case "CID_E7":
                        message = CLang.getErrorString("CID_76", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                    case "CID_E9":
                        message = CLang.getErrorString("CID_76", s, tcu, s_cmd, fz, arg1, arg2, cid);
                        type_error = true;
                        break;
                }
                // text and isError are assigned only when the switch finishes; if getErrorString
                // throws, both keep the row's prior values and the row is still accepted.
                row.text = message;
                row.isError = type_error;
            }
            catch (Exception e)
            {
                // The exception message is written to the console with a fixed suffix, and
                // decoding goes on to return true.
                Console.WriteLine(e.Message + "cid=0x0507");
            }
            return true;
        }

        /// <summary>
        /// Showing the form counts as having seen the new faults.
        /// </summary>
        private void Stoerliste_Shown(object sender, EventArgs e)
        {
            nNewFaults = 0;
        }

        /// <summary>
        /// Unless closing is set, the close is cancelled and the form only hides, keeping its table
        /// and its queue; the fault count is reset as well.
        /// </summary>
        private void Stoerliste_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!closing)
            {
                e.Cancel = true;
                this.Hide();
                nNewFaults = 0;
            }
        }

        /// <summary>
        /// Empty handler wired in InitializeComponent; removing it needs the matching RowsAdded
        /// line there removed too.
        /// </summary>
        private void grid_errors_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
        }

        /// <summary>
        /// Every activation reloads the title and control captions from CLang using the prefix Name
        /// + "_" (here "Stoerliste_"), so a language change takes effect the next time the form is
        /// activated; the fault count is reset too.
        /// </summary>
        private void Stoerliste_Activated(object sender, EventArgs e)
        {
            this.Text = CLang.getCaptionStrings(this.Name + "_");
            dravivio.CLang.changeCaptions(this, this.Name + "_");
            nNewFaults = 0;
        }

        /// <summary>
        /// button1 is hidden in the designer; when clicked it writes the list of components under
        /// the caption prefix to the console.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            Console.WriteLine(CLang.listComponents(this, this.Name + "_"));
        }

        /// <summary>
        /// Writes only the errorlist table to the chosen XML file; any exception is shown in a
        /// message box.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "*.xml|*.xml";
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    dS.errorlist.WriteXml(saveDlg.FileName);

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The table is cleared before reading, so a file that fails to parse leaves the table
        /// empty or partly filled. DTD processing is prohibited and no resolver is set, so the
        /// reader does not fetch external content.
        /// </summary>
        private void btn_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog saveDlg = new OpenFileDialog();
            saveDlg.Filter = "*.xml|*.xml";
            if (saveDlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    dS.errorlist.Clear();
                    XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                    using (XmlReader reader = XmlReader.Create(saveDlg.FileName, settings))
                    {
                        dS.errorlist.ReadXml(reader);
                    }

                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
            // This pass runs even when the dialog is cancelled, over whatever rows are in the
            // table, and sets isError to false on every D2 row, as getError does.
            foreach (UserDataSet.errorlistRow row in dS.errorlist.Rows)
            {
                if (row.cid == 0xD2)
                {
                    row.isError = false;
                }
            }

        }


        // color cursor row
        private void grid_errors_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            // Only row header cells (column -1) of data rows are handled; the header of a fault
            // row is filled red with its border redrawn, and Handled stops the default painting of
            // that cell.
            if (e.RowIndex >= 0 && e.ColumnIndex == -1)
            {
                // The typed row is taken from the grid row's DataBoundItem rather than by table
                // index, so it matches even after sorting or filtering.
                UserDataSet.errorlistRow row = (UserDataSet.errorlistRow)((DataRowView)((DataGridView)this.grid_errors).Rows[e.RowIndex].DataBoundItem).Row;
                if (row.isError)
                {
                    e.Graphics.FillRectangle(new SolidBrush(Color.Red), e.CellBounds);
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
                    e.Handled = true;
                }
            }
        }

        private void btn_del_filter_Click(object sender, EventArgs e)
        {
            // Removes the grid's column filters; the rows in the table are not changed.
            grid_errors.CleanFilter();
        }

        private void btn_clear_table_Click(object sender, EventArgs e)
        {
            // Empties the table only; records still waiting in messageList are added on the next
            // timer tick.
            dS.errorlist.Clear();
        }

        /// <summary>
        /// Shows or hides the eight raw byte columns (byte24 to byte31) together; checkBox1 is
        /// hidden in the designer.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            byte24DataGridViewTextBoxColumn.Visible =
                byte25DataGridViewTextBoxColumn.Visible =
                byte26DataGridViewTextBoxColumn.Visible =
                byte27DataGridViewTextBoxColumn.Visible =
                byte28DataGridViewTextBoxColumn.Visible =
                byte29DataGridViewTextBoxColumn.Visible =
                byte30DataGridViewTextBoxColumn.Visible =
                byte31DataGridViewTextBoxColumn.Visible = checkBox1.Checked;
        }



    }
}
