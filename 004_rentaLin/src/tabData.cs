/*
 * Shows one PLC byte buffer two ways: raw, as one row per byte in grid_data, and decoded into
 * typed fields in grid_types, with a selected field highlighting its bytes. A worker thread
 * (readData) polls cr.varname for cr.len bytes every cr.time ms, stores the array in buffer and
 * raises bNewData; refresh can feed a buffer the same way. The UI timer ton_copy takes that
 * buffer, decodes it in dataFromBuffer and then looks up one vehicle record in readVeh, while
 * ton_texter mirrors the connection and polling state into the labels every 300 ms. The worker and
 * the UI timers share buffer, bNewData, running and the counters as plain fields. loadTypes builds
 * the field layout from an embedded XML template plus generated TCU and vehicle rows, and the
 * buttons edit, copy, save and load that layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using dravivio;
using rentaLin.Properties;
using System.IO;

namespace rentaLin
{
    public partial class tabData : UserControl
    {
        /// <summary>
        /// Set to the inverse of running in txt_name_TextChanged; public, so outside code can read
        /// it.
        /// </summary>
        public bool lastrunningState;
        /// <summary>
        /// Loop flag of readData; cleared by the Stop click, by ton_texter on disconnect and by
        /// readData itself on disconnect or error.
        /// </summary>
        public bool running = false;
        /// <summary>
        /// Collects the message of every exception caught in readData, one per line; nothing here
        /// clears it.
        /// </summary>
        public string msg = string.Empty;
        private Thread adsThread;
        private FormTabellen ft;
        private SpyDSet.configRow cr;
        /// <summary>
        /// Latest raw bytes, written by readData or refresh and taken, then set to null, by
        /// ton_copy_Tick.
        /// </summary>
        private byte[] buffer = null;
        private string name = "";
        /// <summary>
        /// Rows picked by btn_copy; paste clones their values, so later edits to the source rows
        /// still show up in a later paste.
        /// </summary>
        private SpyDSet.typesRow[] clipboard = null;
        private bool bCmd = false;
        /// <summary>
        /// Starts true, so the first ton_copy tick runs even with no buffer: it then decodes a
        /// zeroed 100-byte array, whose first byte 0 fails the check and ends the tick.
        /// </summary>
        private bool bNewData = true;
        private uint lastPos = 0;
        private uint beforeLastPos = 0;
        /// <summary>
        /// Last value read from timerVar; lastCounter keeps the value seen just before it dropped,
        /// maxCounter the largest such value.
        /// </summary>
        private ushort currentCounter = 0;
        private ushort lastCounter = 0;
        private ushort maxCounter = 0;
        /// <summary>
        /// Byte offset of the first vehicle record in the vehVar buffer: two bytes per TCU plus 20;
        /// with tcu_min 1 and tcu_max 10 this is 10*2+4+16 = 40.
        /// </summary>
        private int posFirstVeh = -1;
        /// <summary>
        /// Choices of the Typ column; a row's typ string goes to DataConverter.GetTableTypeIndex to
        /// pick how its bytes are decoded.
        /// </summary>
        private string[] types = new string[]{"Unsigned 1 byte",
                                                                 "Signed 1 byte",
                                                                 "Unsigned 2 byte H/L",
                                                                 "Signed 2 byte H/L",
                                                                 "Unsigned 2 byte L/H",
                                                                 "Signed 2 byte L/H",
                                                                 "Unsigned 3 byte M/H/L",
                                                                 "Signed 3 byte M/H/L",
                                                                 "Unsigned 3 byte L/H/M",
                                                                 "Signed 3 byte L/H/M",
                                                                 "Unsigned 4 byte T/M/H/L",
                                                                 "Signed 4 byte T/M/H/L",
                                                                 "Unsigned 4 byte L/H/M/T",
                                                                 "Signed 4 byte L/H/M/T"};
        private byte lastD = 2;
        /// <summary>
        /// Offset where the wanted vehicle was last found; -1 until a scan finds it.
        /// </summary>
        private int dataPos = -1;
        string timerVar = "TCP_PN.pn_devices[1].time_offline";
        string vehVar = "TCP_PN.pn_devices[1].buffer_snd";
        /// <summary>
        /// cr must exist before combo_no.SelectedIndex is set, because that raises
        /// combo_no_SelectedIndexChanged, which appends the PLC index to cr.varname.
        /// </summary>
        public tabData(FormTabellen ft, bool bCmd, string name = null)
        {
            this.bCmd = bCmd;
            this.ft = ft;
            running = false;
            InitializeComponent();
            cr = spyDSet.config.NewconfigRow();
            combo_no.SelectedIndex = 0;
            spyDSet.config.AddconfigRow(cr);
            grid_types_typ.Items.AddRange(types);
            foreach (SpyDSet.dataRow dr in spyDSet.data.Rows)
            {
                dr.wert = 0;
                dr.hex = "0x00";
            }
            foreach (SpyDSet.typesRow r in spyDSet.types.Rows)
                r.value = 0;
            this.name = name;
            posFirstVeh = ((ft.pars.tcu_max - ft.pars.tcu_min + 1) * 2) + 4 + 16;
        }
        /// <summary>
        /// A call with just two arguments binds to this overload rather than to the one with the
        /// optional name; it hides Start, disables the PLC choice and leaves name as an empty
        /// string.
        /// </summary>
        public tabData(FormTabellen ft, bool bCmd)
        {
            this.bCmd = bCmd;
            this.ft = ft;
            running = false;
            InitializeComponent();
            btn_cycle.Visible = false;
            cr = spyDSet.config.NewconfigRow();
            spyDSet.config.AddconfigRow(cr);
            grid_types_typ.Items.AddRange(types);
            combo_no.Enabled = false;
            posFirstVeh = ((ft.pars.tcu_max - ft.pars.tcu_min + 1) * 2) + 4 + 16;
        }
        /// <summary>
        /// Only hands over the array reference; decoding happens on the next ton_copy tick.
        /// </summary>
        public void refresh(byte[] data)
        {
            buffer = data;
            bNewData = true;
        }
        /// <summary>
        /// Grids are detached while the dataset is rebuilt and reattached at the end. Vehicle
        /// blocks are added while they fit into num_datalen: with TCUs 1..10 extra is 28+20 = 48,
        /// so with no extension bytes the first state record needs at least 48+18+2 = 68 bytes.
        /// </summary>
        public void loadTypes(bool pn_in)
        {
            spyDSet.Clear();
            btn_cycle.Focus();
            DataGridView grid_d = this.grid_data;
            DataGridView grid_t = this.grid_types;
            // TCU rows go in after the first 11 rows read from the template.
            int curr = 11;
            grid_t.DataSource = null;
            grid_d.DataSource = null;
            spyDSet.ReadXml(new StringReader(pn_in ? Resources.PN_in_1_TCU : Resources.PN_out_1_TCU));
            cr.time = (ushort)num_time.Value;
            cr.len = (int)num_datalen.Value;

            int extra = 28;
            for (int i = ft.pars.tcu_min; i <= ft.pars.tcu_max; i++)
            {
                SpyDSet.typesRow t = spyDSet.types.NewtypesRow();
                t.name = (pn_in ? "Command TCU " : "State TCU ") + (i);
                spyDSet.types.Rows.InsertAt(t, curr++);
                t = spyDSet.types.NewtypesRow();
                t.name = (pn_in ? "-" : "Error TCU " + (i));
                spyDSet.types.Rows.InsertAt(t, curr++);
                extra += 2;
            }
            for (int i = 0; i < cr.len; i++)
            {
                spyDSet.data.AdddataRow(0, "0x00");
            }

            int noOfVeh = 0;
            // Extension bytes per vehicle record; they add a "ext. bytes" row and count towards
            // each record's size.
            int b = ft.pars.extended_len_up;
            // When the PLC reports bGalbeNix, the extension length comes from the PLC instead of the
            // parameters.
            if (ft.ads.connected() && ft.ads.getValue(@"GVL.act_params.bGalbeNix", typeof(byte)) > 0)
            {
                b = (byte)ft.ads.getValue(@"GVL.act_params.packet_type_up_iot", typeof(byte));
            }
            for (int i = ft.pars.min_veh_no; i <= ft.pars.max_veh_no; i++)
            {
                if (!pn_in)
                {
                    // A state record is 18 fixed bytes (2+2+4+2+2+2+1+1+1+1) plus b; the +2 keeps
                    // room for one more 2-byte field.
                    if (num_datalen.Value < extra + b + 18 + 2)
                    {
                        break;
                    }
                    spyDSet.types.AddtypesRow("No. of veh. " + (++noOfVeh), "Unsigned 2 byte H/L", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Error no.", "Unsigned 2 byte H/L", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Position", "Unsigned 4 byte T/M/H/L", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Segment no.", "Unsigned 2 byte H/L", 1, 0, 0);
                    spyDSet.types.AddtypesRow("TCU no.", "Unsigned 2 byte H/L", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Pos. 2", "Unsigned 2 byte H/L", 1, 0, 0);
                    spyDSet.types.AddtypesRow("State A", "Unsigned 1 byte", 1, 0, 0);
                    spyDSet.types.AddtypesRow("State B", "Unsigned 1 byte", 1, 0, 0);
                    spyDSet.types.AddtypesRow("State C", "Unsigned 1 byte", 1, 0, 0);
                    spyDSet.types.AddtypesRow("State D", "Unsigned 1 byte", 1, 0, 0);
                    extra += b + 18;
                }
                else
                {
                    // A command record is 6 fixed bytes (2 plus four single bytes) plus b.
                    if (num_datalen.Value < extra + b + 6 + 2)
                    {
                        break;
                    }
                    spyDSet.types.AddtypesRow("No. of veh. " + (++noOfVeh), "Unsigned 2 byte H/L", 1, 1, 0);
                    spyDSet.types.AddtypesRow("Command A", "Unsigned 1 byte", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Command B", "Unsigned 1 byte", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Command C", "Unsigned 1 byte", 1, 0, 0);
                    spyDSet.types.AddtypesRow("Command D", "Unsigned 1 byte", 1, 0, 0);
                    extra += b + 6;
                }
                if (b > 0)
                {
                    spyDSet.types.AddtypesRow("ext. bytes", "Unsigned 1 byte", (byte)b, 0, 0);
                }
            }
            // "T/M/H/L" is replaced before "H/L"; in the other order the 4-byte type would become
            // "T/M/L/H" instead of the listed "L/H/M/T".
            if (ft.pars.endian_sps == 0)
            {
                foreach (SpyDSet.typesRow r in spyDSet.types)
                {
                    r.typ = r.typ.Replace("T/M/H/L", "L/H/M/T").Replace("H/L", "L/H");
                }
            }
            foreach (SpyDSet.typesRow r in spyDSet.types)
                r.value = 0;
            // A template without a config row gets a new one, so cr is never left pointing at a
            // cleared row.
            if (spyDSet.config.Rows.Count == 0)
            {
                cr = spyDSet.config.NewconfigRow();
                spyDSet.config.AddconfigRow(cr);
            }
            else
                cr = spyDSet.config.Rows[0] as SpyDSet.configRow;
            // The row cr now points at takes the byte count and period shown.
            txt_changed(this, EventArgs.Empty);
            refreshIds();
            // Data rows are cleared here; dataFromBuffer adds rows again up to the length of the
            // next buffer.
            spyDSet.data.Clear();
            grid_types.DataSource = typesBindingSource;
            grid_data.DataSource = dataBindingSource;
            // Button.PerformClick raises Click only when the button can be selected, so with the
            // hidden btn_cycle of the second constructor nothing starts; otherwise it toggles
            // polling.
            btn_cycle.PerformClick();
        }
        /// <summary>
        /// Stop only clears running; the old thread ends after its current sleep, and each Start
        /// creates a new thread.
        /// </summary>
        private void btn_cycle_Click(object sender, EventArgs e)
        {
            // Picks the buffer_rcv or buffer_snd variant of vehVar to match bCmd.
            vehVar = bCmd ? vehVar.Replace(".buffer_snd", ".buffer_rcv") : vehVar.Replace(".buffer_rcv", ".buffer_snd");
            if (ft.adsStatus != FormTabellen.ADS_CONNECTED)
            {
                // ton_texter enables the button again once the connection is back.
                btn_cycle.Enabled = false;
                return;
            }
            if (!running)
            {
                running = true;
                adsThread = new Thread(readData);
                adsThread.Start();
                btn_cycle.Text = "Stop";
                btn_cycle.Image = Resources.eye_off_icon_24;
            }
            else
            {
                running = false;
                btn_cycle.Text = "Start";
                btn_cycle.Image = Resources.eye_icon_24;
            }
        }
        private void ton_copy_Tick(object sender, EventArgs e)
        {
            if (!bNewData)
            {
                return;
            }
            bNewData = false;
            byte[] buf = null;
            if (buffer == null)
            {
                buf = new byte[100];
            }
            else
            {
                buf = buffer;
            }
            // Clearing buffer means the same array is not decoded twice unless readData or refresh
            // delivers a new one.
            buffer = null;
            // A buffer whose first byte is not 1 is dropped without decoding or vehicle lookup.
            if (buf[0] != 1)
            {
                return;
            }
            dataFromBuffer(buf);
            if (ft.adsStatus != FormTabellen.ADS_CONNECTED)
            {
                return;
            }
            readVeh();
        }
        /// <summary>
        /// curr is shared by ref across all rows, so each read continues where the previous one
        /// stopped; with count 3 all three values are read but only the third is shown.
        /// </summary>
        private void dataFromBuffer(byte[] buf)
        {
            int curr = 0;
            long value = 0;
            foreach (SpyDSet.typesRow r in spyDSet.types.Rows)
            {
                for (int i = 0; i < r.count; i++)
                {
                    value = DataConverter.ArrayToValue(ref curr, buf, DataConverter.GetTableTypeIndex(r.typ));
                }
                // Writing only changed values keeps the bound grid from being notified of rows
                // that did not change.
                if (r.value != value)
                    r.value = value;
            }
            // Data rows grow to the buffer length but never shrink; rows beyond a shorter buffer
            // keep their old values.
            while (buf.Length > spyDSet.data.Rows.Count)
            {
                spyDSet.data.AdddataRow(spyDSet.data.NewdataRow());
            }
            curr = 0;
            foreach (SpyDSet.dataRow dr in spyDSet.data.Rows)
            {
                if (curr >= buf.Length)
                {
                    return;
                }
                if (dr.wert != buf[curr])
                {
                    dr.wert = buf[curr];
                    dr.hex = DataConverter.int2hex(buf[curr]);
                }
                curr++;
            }
        }
        /// <summary>
        /// Rebuilds a byte array of num_datalen bytes from the shown data rows (missing rows stay
        /// 0) and decodes it again.
        /// </summary>
        private void btn_reload_Click(object sender, EventArgs e)
        {
            // save data
            int length = (int)num_datalen.Value;
            byte[] data = new byte[length];
            int i = 0;
            foreach (SpyDSet.dataRow r in spyDSet.data.Rows)
            {
                data[i++] = r.wert;
                if (i >= length)
                {
                    break;
                }
            }

            // Running this rewrite again leaves already rewritten types unchanged.
            if (ft.pars.endian_sps == 0)
            {
                foreach (SpyDSet.typesRow r in spyDSet.types)
                {
                    r.typ = r.typ.Replace("T/M/H/L", "L/H/M/T").Replace("H/L", "L/H");
                }
            }

            dataFromBuffer(data);
        }
        /// <summary>
        /// Tries the cached offset first; only when the record there carries another number does it
        /// scan from posFirstVeh in steps of one record, e.g. 40, 58, 76 for 18-byte state records.
        /// </summary>
        private void readVeh()
        {
            var veh_pkt_len = (bCmd ? 6 + ft.pars.extended_len_down : 18 + ft.pars.extended_len_down);
            byte[] data = ft.ads.getBytes(vehVar, 4000, 0);
            FormVehicleInspect.VehicleRecord veh = null;
            ushort vehNo = DataConverter.parse2ushort(num_veh.Text);
            // The empty branch keeps the record found at the cached offset.
            if (dataPos >= 0 && (veh = new FormVehicleInspect.VehicleRecord(data, dataPos, bCmd, ft.pars.endian_sps == 0)).no == vehNo)
            {

            }
            else
            {
                veh = null;
                // search all
                for (int i = posFirstVeh; i < 4000 - veh_pkt_len; i += veh_pkt_len)
                {
                    var check = new FormVehicleInspect.VehicleRecord(data, i, bCmd, ft.pars.endian_sps == 0);
                    if (check.no == vehNo)
                    {
                        veh = check;
                        dataPos = i;
                        break;
                    }
                }
            }
            if (veh != null)
            {
                // veh found!
                lbl_veh.Text = bCmd ? veh.cmdToText() : veh.statusToText();
                lastD = veh.StatusByte4;

                // Shifts the previous position into beforeLastPos before storing the new one.
                beforeLastPos = lastPos;
                lastPos = veh.position;
            }
            else
            {
                // With no vehicle found, positions and lastD fall back to 0.
                lastPos = 0;
                beforeLastPos = 0;
                lastD = 0;
            }
        }
        /// <summary>
        /// Runs on adsThread, so it touches no controls; it reads cr on each pass, so edits via
        /// txt_changed apply to the next read.
        /// </summary>
        private void readData()
        {
            while (running)
            {
                try
                {
                    running = ft.adsStatus == FormTabellen.ADS_CONNECTED;
                    if (!running)
                    {
                        break;
                    }
                    buffer = ft.ads.getBytes(cr.varname, cr.len);
                    ushort timer = (ushort)ft.ads.getValue(timerVar, typeof(ushort));
                    // A drop of the timer value marks a new cycle: reads 10, 20, 30, 5 store 30 as
                    // lastCounter and maxCounter.
                    if (currentCounter > timer)
                    {
                        lastCounter = currentCounter;
                    }
                    currentCounter = timer;
                    if (maxCounter < lastCounter)
                    {
                        maxCounter = lastCounter;
                    }
                    bNewData = true;
                    // Waits cr.time ms, 1 to 2000 as limited by num_time.
                    Thread.Sleep((int)cr.time);
                }
                catch (Exception e)
                {
                    // Any exception ends the loop after its message is kept in msg.
                    msg += e.Message + Environment.NewLine;
                    running = false;
                }
            }
        }
        /// <summary>
        /// Numbers each row header with its index, which equals the byte offset in the buffer.
        /// </summary>
        private void grid_data_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int i = e.RowIndex; i < (e.RowIndex + e.RowCount); i++)
            {
                grid_data.Rows[i].HeaderCell.Value = i.ToString();
            }
        }
        private void txt_name_TextChanged(object sender, EventArgs e)
        {
            tabPage.Text = (name == null ? txt_name.Text : name);
            lastrunningState = !running;
        }
        /// <summary>
        /// Polling is stopped before the dialog; DoEvents lets pending UI messages run first, and
        /// WriteXml writes the whole dataset, config, types and data.
        /// </summary>
        private void btn_save_Click(object sender, EventArgs e)
        {
            if (running)
            {
                btn_cycle.PerformClick();
            }
            Application.DoEvents();
            SaveFileDialog dia = new SaveFileDialog();
            dia.Filter = "*.xml|*.xml";
            if (dia.ShowDialog() == DialogResult.OK)
            {
                spyDSet.WriteXml(dia.FileName);
            }
        }
        /// <summary>
        /// The grid is hidden while ReadXml fills the tables; cr is re-pointed and ids renumbered
        /// even when the dialog is cancelled.
        /// </summary>
        private void btn_load_Click(object sender, EventArgs e)
        {
            OpenFileDialog dia = new OpenFileDialog();
            dia.Filter = "*.xml|*.xml";
            if (dia.ShowDialog() == DialogResult.OK)
            {
                grid_data.Hide();
                spyDSet.Clear();
                spyDSet.ReadXml(dia.FileName);
                grid_data.Show();
            }
            if (spyDSet.config.Rows.Count == 0)
            {
                cr = spyDSet.config.NewconfigRow();
                spyDSet.config.AddconfigRow(cr);
            }
            else
                cr = spyDSet.config.Rows[0] as SpyDSet.configRow;
            refreshIds();
        }
        /// <summary>
        /// Every 300 ms; a lost connection also ends polling by clearing running.
        /// </summary>
        private void ton_texter_Tick(object sender, EventArgs e)
        {
            if (ft.adsStatus != FormTabellen.ADS_CONNECTED)
            {
                running = false;
            }
            btn_cycle.Enabled = ft.adsStatus == FormTabellen.ADS_CONNECTED;
            if (running)
            {
                lbl_running.BackColor = Color.Green;
                btn_cycle.Text = "Stop";
                tabPage.Text = (name == null ? txt_name.Text : name) + " (running)";
                lbl_running.Text = String.Format("refresh time - max.: {0}ms - last: {1}ms", maxCounter, lastCounter);
            }
            else
            {
                btn_cycle.Text = "Start";
                tabPage.Text = (name == null ? txt_name.Text : name);
                grid_types.ReadOnly = false;
                lbl_running.BackColor = Color.Red;
                lbl_running.Text = "Stopped";
                // Counters reset while stopped, so the next run starts its max anew.
                lastCounter = currentCounter = maxCounter = 0;
            }
        }
        /// <summary>
        /// Hooked to the name, cycle time and byte count controls; copies the values into cr for
        /// readData.
        /// </summary>
        private void txt_changed(object sender, EventArgs e)
        {
            cr.time = (ushort)num_time.Value;
            cr.len = (int)num_datalen.Value;
        }
        /// <summary>
        /// The field's byte offset is the sum of size times count of all rows above it: a 2-byte
        /// and a 4-byte field above give start 6, and a current row of two 1-byte values selects
        /// data rows 6 and 7, if GetTypeSize returns those sizes.
        /// </summary>
        private void grid_types_CurrentCellChanged(object sender, EventArgs e)
        {
            if (grid_types.CurrentRow == null || grid_types.CurrentRow.Index < 0 || grid_types.CurrentRow.IsNewRow)
            {
                return;
            }
            int start = 0;
            foreach (DataGridViewRow r in grid_types.Rows)
            {
                if (r == grid_types.CurrentRow)
                {
                    break;
                }
                start += DataConverter.GetTypeSize(DataConverter.GetTableTypeIndex(r.Cells[grid_types_typ.Index].Value.ToString())) *
                    DataConverter.parse2int(r.Cells[grid_types_count.Index].Value);
            }
            int len = DataConverter.parse2int(grid_types.CurrentRow.Cells[grid_types_count.Index].Value) *
                DataConverter.GetTypeSize(DataConverter.GetTableTypeIndex(grid_types.CurrentRow.Cells[grid_types_typ.Index].Value.ToString()));

            grid_data.ClearSelection();
            for (int i = 0; i < len; i++)
            {
                if (i + start < grid_data.Rows.Count)
                {
                    grid_data.Rows[i + start].Selected = true;
                }
            }
            if (start < grid_data.Rows.Count)
            {
                // Scrolls so the first selected byte sits mid-view, clamped at row 0.
                start -= (int)(grid_data.DisplayedRowCount(true) / 2);
                grid_data.FirstDisplayedScrollingRowIndex = (start >= 0 ? start : 0);
            }
        }

        /// <summary>
        /// Inserts above the current row, or appends when there is none.
        /// </summary>
        private void btn_new_row_Click(object sender, EventArgs e)
        {
            if (grid_types.CurrentRow == null || grid_types.CurrentRow.Index < 0)
            {
                spyDSet.types.Rows.Add(spyDSet.types.NewRow());
                refreshIds();
                return;
            }
            spyDSet.types.Rows.InsertAt(spyDSet.types.NewRow(), grid_types.CurrentRow.Index);
            refreshIds();
        }

        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (grid_types.CurrentRow == null || grid_types.CurrentRow.Index < 0)
            {
                return;
            }
            spyDSet.types.Rows.RemoveAt(grid_types.CurrentRow.Index);
            refreshIds();
        }
        /// <summary>
        /// Ids are 1-based grid positions; btn_copy selects rows by id, so they must be renumbered
        /// after every insert, delete or load.
        /// </summary>
        private void refreshIds()
        {
            for (int i = 0; i < spyDSet.types.Rows.Count; i++)
            {
                spyDSet.types[i].id = (i + 1);
            }
        }

        private void btn_copy_Click(object sender, EventArgs e)
        {
            // "id = 0" matches no row, since ids start at 1, but keeps the filter valid when
            // nothing is selected; selecting ids 4 and 2 yields rows 2 then 4, sorted by id.
            string query = "id = 0";
            foreach (DataGridViewRow r in grid_types.SelectedRows)
                query += " or id = " + r.Cells[grid_types_id.Index].Value.ToString();
            clipboard = spyDSet.types.Select(query, "id asc") as SpyDSet.typesRow[];
        }

        private void btn_instert_Click(object sender, EventArgs e)
        {
            if (clipboard == null)
                return;
            // Pastes at the highest selected index, pushing that row down: with rows 3 and 5
            // selected and two copied rows they land at 5 and 6; with no selection at 0.
            int pos = 0;
            foreach (DataGridViewRow r in grid_types.SelectedRows)
            {
                if (r.Selected && r.Index > pos)
                    pos = r.Index;
            }
            foreach (SpyDSet.typesRow r in clipboard)
            {
                DataRow t = spyDSet.types.NewRow();
                // The cloned values include the old id, which refreshIds then overwrites.
                t.ItemArray = r.ItemArray.Clone() as Object[];
                spyDSet.types.Rows.InsertAt(t, pos++);
            }
            refreshIds();
        }

        private void btn_append_Click(object sender, EventArgs e)
        {
            if (clipboard == null)
                return;
            foreach (SpyDSet.typesRow r in clipboard)
            {
                DataRow t = spyDSet.types.NewRow();
                t.ItemArray = r.ItemArray.Clone() as Object[];
                spyDSet.types.Rows.Add(t);
            }
            refreshIds();
            // The grid's last row is the placeholder for new input, so the row before it is the
            // last appended one.
            scrollGrid(grid_types.Rows[grid_types.Rows.GetLastRow(DataGridViewElementStates.None) - 1]);
        }

        private void scrollGrid(DataGridViewRow r)
        {
            r.Selected = true;
            if (!r.Displayed)
            {
                int start = r.Index - grid_types.DisplayedRowCount(false) / 2;
                grid_types.FirstDisplayedScrollingRowIndex = (start < 0 ? 0 : start);
            }
            // Setting the current cell raises grid_types_CurrentCellChanged, which highlights the
            // row's bytes.
            grid_types.CurrentCell = r.Cells[grid_types_name.Index];
        }

        private void combo_no_SelectedIndexChanged(object sender, EventArgs e)
        {
            // vehVar is reset to the index-1 path first, so the Replace below always finds "[1]"
            // to swap.
            vehVar = bCmd ? "TCP_PN.pn_devices[1].buffer_rcv" : "TCP_PN.pn_devices[1].buffer_snd";
            string no = "[" + combo_no.Text + "]";
            // A name without brackets gets the index appended ("X" becomes "X[2]"); otherwise any
            // "[1]", "[2]" or "[3]" is replaced, so choosing 3 turns "X[2]" into "X[3]".
            if (!cr.varname.Contains("["))
            {
                cr.varname += no;
            }
            else
            {
                cr.varname = cr.varname.Replace("[1]", no)
                    .Replace("[2]", no)
                    .Replace("[3]", no);
            }
            vehVar = vehVar.Replace("[1]", no);
            timerVar = "TCP_PN.pn_devices" + no + ".time_offline";
        }

        private void grid_types_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }
            if (e.ColumnIndex == grid_types_value.Index)
            {
                object o = grid_types.Rows[e.RowIndex].Cells[grid_types_name.Index].Value;
                if (o != null)
                {
                    string s = o.ToString();
                    // The length check stops Substring from throwing on names shorter than 11
                    // characters.
                    if (s.Length >= 11 &&
                        "No. of veh." == s.Substring(0, 11))
                    {
                        // mark vehicles!
                        e.Handled = true;
                        // Handled suppresses the default painting; the fill comes first, then
                        // border and content are drawn over it.
                        e.Graphics.FillRectangle(new SolidBrush(Color.FromArgb(89, 255, 159)), e.CellBounds);
                        e.Paint(e.ClipBounds, DataGridViewPaintParts.Border | DataGridViewPaintParts.ContentForeground);
                    }
                }
            }
        }
    }
}
