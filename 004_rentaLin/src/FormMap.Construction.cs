using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using dravivio;
using ProfinetSlave;

namespace rentaLin
{
    public partial class FormMap : Form
    {
        List<VehInfoBox> veh_list = new List<VehInfoBox>();
        List<int> tcu_fz_counts = new List<int>();
        List<ushort> fzs_2_delete = new List<ushort>();
        List<byte> speed_table_index = new List<byte>();
        List<byte> gap_table_index = new List<byte>();
        int thr1_fz_time, simu_time;
        long pos1 = -1, pos2 = -1;
        ushort _fz_no;
        double _ratio_map = 10, _ratio_minimap = 10;
        List<CVeh> cvehList = new List<CVeh>();
        System.Timers.Timer tonRefreshPN = new System.Timers.Timer(2000);
        SaveFileDialog vehLogSD = new SaveFileDialog();
        // Keys held down (KeyDown/KeyUp); the edit mode reads the digit keys 1-4 from it.
        HashSet<Keys> heldKeys = new HashSet<Keys>();
        Point selectStart;

        /// <summary>
        /// Map of the plant of the main window's project. hidden: the map is only created for its
        /// TCP server (DXF import), so the server object is made at once.
        /// </summary>
        public FormMap(FormTabellen main, bool hidden, bool canEdit, bool canEditIndextables, ConsoleWrite cw, ShowHideSPS sh = null)
        {
            // The designer's handlers (e.g. rb_tcp_server_CheckedChanged) already use pars.
            mainForm = main;
            this.canEdit = canEdit;
            this.canEditIndextables = canEditIndextables;
            consoleWrite = cw;
            spsShowHide = sh;
            pars = main.pars;
            InitializeComponent();
            // The designer keeps the map area hidden while it is being built.
            panel_ref.Visible = true;
            dS = main.dSet;
            fzBindingSource.DataSource = dS;
            tcuBindingSource.DataSource = dS;
            segmentsBindingSource.DataSource = dS;
            newSegmentsBindingSource.DataSource = dS;
            dataBindingSource.DataSource = dS;
            dataBindingSource.DataMember = "data";
            tcuDT = dS.tcu;
            tcuDT_temp = new DS.tcuDataTable();
            vehDT_temp = new DS.fzDataTable();
            spsDS = main.ds_simu;
            listGrid = main.grid_segments;
            plant_panel = (Panel)main.grid_segments.Parent;
            segs_map = new List<CSegment>();
            segs_all = new List<CSegment>();
            segs_sel = new List<CSegment>();
            newSegmentPoints = new Point[4];
            prevnextRows = new DataRow[6];
            if (hidden) tcp = new tcp_server.TCPServerSPS(pars);
            fillAdapter();
            show_empty = Properties.Settings.Default.showEmptySegs;
            cb_einheit_geschw.SelectedIndex = Math.Max(0, Math.Min(cb_einheit_geschw.Items.Count - 1, Properties.Settings.Default.simuSpeed));
            for (int i = 0; i < pars.panel_stats.Length; i++)
                show_hide_panel(i, pars.panel_stats[i]);
            KeyUp += (s, e) => heldKeys.Remove(e.KeyCode);
            Deactivate += (s, e) => heldKeys.Clear();
        }

        /// <summary>Minimap pixels per map pixel (minimap width / map width).</summary>
        double minimap_map_ratio { get { return panel_map.Width == 0 ? 1 : (double)panel_minimap.Width / panel_map.Width; } }
        /// <summary>Left edge of the minimap selection as a share of the minimap width.</summary>
        double minimap_h_scroll_ratio { get { return panel_minimap.Width == 0 ? 0 : (double)clip_new.X / panel_minimap.Width; } }
        /// <summary>Top edge of the minimap selection as a share of the minimap drawing (below its 20 px header).</summary>
        double minimap_v_scroll_ratio { get { return panel_minimap.Height <= 20 ? 0 : (double)(clip_new.Y - 20) / (panel_minimap.Height - 20); } }

        /// <summary>
        /// Rebuilds the map segments from DS.segments: segs_all holds every segment of the TCU
        /// range at the index of its id, segs_map those drawn (with coordinates, or all when
        /// empty segments are shown). The selection is carried over by id.
        /// </summary>
        public void Rebuild()
        {
            List<ushort> sel = segs_sel.Select(x => x.seg_id).ToList();
            int maxId = dS.segments.Count() == 0 ? 0 : dS.segments.Max(x => x.id);
            foreach (CSegment old in segs_all) if (old != null) old.detach();
            segs_all = new List<CSegment>(new CSegment[maxId + 1]);
            segs_map = new List<CSegment>();
            segs_sel = new List<CSegment>();
            foreach (DS.segmentsRow r in dS.segments)
            {
                if (r.tcu_no < pars.tcu_min || r.tcu_no > pars.tcu_max || r.seg_no > pars.act_seg_count)
                    continue;
                CSegment seg = new CSegment(this, r);
                segs_all[r.id] = seg;
                bool hasCoords = r.xstart != 0 || r.ystart != 0 || r.xend != 0 || r.yend != 0;
                if (hasCoords || show_empty)
                {
                    segs_map.Add(seg);
                    if (sel.Contains(seg.seg_id)) segs_sel.Add(seg);
                }
            }
            setMax();
            cropMinimap();
            setMiniMapRect();
            panel_minimap.Refresh();
            panel_map.Refresh();
        }

        /// <summary>Shows segments without coordinates too (main window: "show empty segments").</summary>
        public void setShowAll(bool all)
        {
            show_empty = all;
            Rebuild();
        }

        /// <summary>
        /// Puts the grid's current row on the segment segId (0: keep the position) and redraws
        /// the map, e.g. after the segment was edited in the grid.
        /// </summary>
        public void filter(int segId = 0)
        {
            if (segId > 0)
            {
                int pos = segmentsBindingSource.Find("id", segId);
                if (pos >= 0) segmentsBindingSource.Position = pos;
            }
            foreach (CSegment seg in segs_map)
                if (seg.segData.RowState == DataRowState.Modified) seg.loadWorldCoords();
            foreach (CSegment seg in segs_map) seg.resize(0);
            panel_map.Refresh();
        }

        /// <summary>Selects the rows of the selected map segments in the main grid.</summary>
        private void chooseRows()
        {
            if (listGrid == null) return;
            List<ushort> ids = segs_sel.Select(x => x.seg_id).ToList();
            DataGridViewRow first = null;
            foreach (DataGridViewRow r in listGrid.Rows)
            {
                bool sel = ids.Contains(DRAVIVIO.parse2ushort(r.Cells["fid"].Value));
                if (r.Selected != sel) r.Selected = sel;
                if (sel && first == null) first = r;
            }
            if (first != null && !first.Displayed)
                listGrid.FirstDisplayedScrollingRowIndex = Math.Max(0, first.Index - listGrid.DisplayedRowCount(false) / 2);
        }

        /// <summary>Switches buttons and menus by mode: live view, simulation, edit mode, rights.</summary>
        private void enableButtons()
        {
            bool virtin = menu_virtin_activate.Checked;
            btn_live_start.Enabled = menu_live_start.Enabled = !processing_data && !virtin;
            btn_live_stop.Enabled = menu_live_stop.Enabled = processing_data && !virtin;
            btn_edit_mode_start.Enabled = menu_edit_mode_start.Enabled = canEdit && !bInEditMode && !processing_data;
            btn_edit_mode_stop.Enabled = menu_edit_mode_stop.Enabled = bInEditMode;
            menu_edit.Enabled = canEdit && bInEditMode;
            btn_paint.Enabled = canEdit && bInEditMode && !paint_new;
            btn_paint_cancel.Enabled = paint_new;
            // the virtual commissioning runs on the process-data timer (start_virtin starts it, virtin_stop stops it)
            btn_virtin_start.Enabled = menu_virtin_start.Enabled = virtin && !ton_process_data.Enabled;
            btn_virtin_stopp.Enabled = menu_virtin_stopp.Enabled = virtin && ton_process_data.Enabled;
            menu_virtin_veh.Enabled = menu_simu_veh2.Enabled = virtin && ton_process_data.Enabled;
        }

        /// <summary>Status line of the map: text, icon and colour (green = linked, see connected).</summary>
        public void setAdsStatus(string text, Image icon, Color color, bool fromMain = false)
        {
            // While the simulation runs, the main window's ADS state does not overwrite its status.
            if (fromMain && menu_virtin_activate.Checked) return;
            lbl_ads.Text = text;
            lbl_ads_icon.Image = icon;
            lbl_ads_icon.BackColor = color;
        }

        /// <summary>Map size from the world extent at ratio_map (at least the visible area).</summary>
        private void setMax()
        {
            PointF maxP = new PointF(0f, 0f);
            foreach (CSegment seg in segs_map)
                maxP = seg.getMaxWorldInclInfo(maxP);
            double r = ratio_map <= 0 ? 1 : ratio_map;
            panel_map.Width = Math.Max(panel_ref.Width, (int)(maxP.X / r) + 2 * offset_map + 100);
            panel_map.Height = Math.Max(panel_ref.Height, (int)(maxP.Y / r) + 2 * offset_map + 100);
            foreach (CSegment seg in segs_map)
                seg.resize(0);
        }

        /// <summary>Minimap frame of the visible part of the map.</summary>
        private void setMiniMapRect()
        {
            int h = Math.Max(1, panel_minimap.Height - 20);
            clip = clip_new = new Rectangle((int)(map_h_scroll_ratio * panel_minimap.Width), (int)(map_v_scroll_ratio * h) + 20,
                (int)(Math.Min(1.0, map_h_ratio) * panel_minimap.Width), (int)(Math.Min(1.0, map_v_ratio) * h));
            panel_minimap.Refresh();
        }

        /// <summary>
        /// Applies a changed ratio_map. keepPoint: the world point under pt (a point of the visible
        /// area) stays under it; otherwise the view starts at the map's origin.
        /// </summary>
        private void zoomInOut(bool keepPoint, Point pt)
        {
            Point scroll = new Point(-panel_ref.AutoScrollPosition.X, -panel_ref.AutoScrollPosition.Y);
            double wx = (scroll.X + pt.X - offset_map) * ratio_old, wy = (scroll.Y + pt.Y - offset_map) * ratio_old;
            setMax();
            ratio_old = ratio_map;
            if (keepPoint)
                panel_ref.AutoScrollPosition = new Point(Math.Max(0, (int)(wx / ratio_map) + offset_map - pt.X), Math.Max(0, (int)(wy / ratio_map) + offset_map - pt.Y));
            else
                panel_ref.AutoScrollPosition = new Point(0, 0);
            cropMinimap();
            setMiniMapRect();
            panel_map.Refresh();
        }

        private void ratio_changed(object sender, EventArgs e)
        {
            // A value typed into num_ratio becomes the ratio; set from code it is already there.
            if (num_ratio.Focused) _ratio_map = (double)num_ratio.Value;
            if (sender == null) ratio_old = ratio_map;
            zoomInOut(true, new Point(panel_ref.Width / 2, panel_ref.Height / 2));
        }

        private void btn_zoom_in_Click(object sender, EventArgs e)
        {
            ratio_map = ratio_map / 1.5;
            zoomInOut(true, new Point(panel_ref.Width / 2, panel_ref.Height / 2));
        }

        private void btn_zoom_out_Click(object sender, EventArgs e)
        {
            ratio_map = ratio_map * 1.5;
            zoomInOut(true, new Point(panel_ref.Width / 2, panel_ref.Height / 2));
        }

        private void btn_refresh_Click(object sender, EventArgs e)
        {
            Rebuild();
        }

        private void ton_afterscroll_Tick(object sender, EventArgs e)
        {
            ton_afterscroll.Stop();
            setMiniMapRect();
        }

        private void grid_fz_SelectionChanged(object sender, EventArgs e)
        {
            if (!grid_veh.Focused || grid_veh.CurrentRow == null) return;
            ushort no = DRAVIVIO.parse2ushort(grid_veh.CurrentRow.Cells[ffz_no.Index].Value);
            VehInfoBox v = veh_list.Find(x => x.no == no);
            if (v == null) return;
            veh_current = v;
            refresh_fz_info(false);
        }

        /// <summary>
        /// Empties the segment's row (coordinates, positions, links; id, TCU and segment number
        /// stay), unlinks its neighbours and takes it off the map.
        /// </summary>
        private void deleteSeg(CSegment seg)
        {
            ushort id = seg.seg_id;
            foreach (DS.segmentsRow r in dS.segments)
            {
                if (r.n1 == id) r.n1 = 0;
                if (r.n2 == id) r.n2 = 0;
                if (r.n3 == id) r.n3 = 0;
                if (r.p1 == id) r.p1 = 0;
                if (r.p2 == id) r.p2 = 0;
                if (r.p3 == id) r.p3 = 0;
            }
            mainForm.deleteSegRow(seg.segData);
            segs_map.Remove(seg);
            segs_sel.Remove(seg);
            if (actSeg == seg) actSeg = null;
        }

        private void panel_map_MouseDown(object sender, MouseEventArgs e)
        {
            scroll_handle.Focus();
            if (paint_new && e.Button == MouseButtons.Left)
            {
                // Drawing a new segment: start, two control points and end, one click each.
                int i = Array.FindIndex(newSegmentPoints, p => p.X == 0 && p.Y == 0);
                if (i >= 0) newSegmentPoints[i] = e.Location;
                if (i == 3) addPaintedSegment();
                panel_map.Refresh();
                return;
            }
            bool live = bInLiveMode || menu_virtin_activate.Checked;
            CSegment hit = null;
            VehInfoBox fz = null;
            // Selected segments first, so their handles win over segments lying below.
            foreach (CSegment seg in segs_sel.Concat(segs_map.Where(x => !segs_sel.Contains(x))))
                if (seg.CSegment_MouseDown(e, bInEditMode && canEdit, live, ref fz))
                {
                    hit = seg;
                    break;
                }
            if (fz != null)
            {
                veh_current = fz;
                refresh_fz_info(false);
                return;
            }
            if (hit != null)
            {
                actSeg = hit;
                if ((ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (segs_sel.Contains(hit)) segs_sel.Remove(hit); else segs_sel.Add(hit);
                    selectedSegmentsChanged(hit);
                }
                else if (!segs_sel.Contains(hit))
                    selectSegment(hit);
                moveByMouse = e.Button == MouseButtons.Left && bInEditMode && canEdit;
                chooseRows();
                panel_map.Refresh();
                return;
            }
            actSeg = null;
            if (e.Button == MouseButtons.Left)
            {
                // Empty place: a frame selects the segments inside it.
                selecting = true;
                selectStart = e.Location;
                selectingRect = new Rectangle(e.Location, Size.Empty);
            }
        }

        private void panel_map_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouse_moving) return;
            mouse_moving = true;
            try
            {
                if (selecting)
                {
                    selectingRect = new Rectangle(Math.Min(selectStart.X, e.X), Math.Min(selectStart.Y, e.Y), Math.Abs(selectStart.X - e.X), Math.Abs(selectStart.Y - e.Y));
                    panel_map.Refresh();
                    return;
                }
                if (moveByMouse && actSeg != null)
                {
                    Point moved;
                    actSeg.CSegment_MouseMove(e, true, out moved);
                    // The other selected segments follow a moved segment.
                    if (moved != Point.Empty)
                        foreach (CSegment seg in segs_sel)
                            if (seg != actSeg) seg.moveAllMap(moved);
                    panel_map.Refresh();
                    return;
                }
                Cursor c = Cursors.Default;
                foreach (CSegment seg in segs_map)
                {
                    Point moved;
                    if (seg.CSegment_MouseMove(e, bInEditMode && canEdit, out moved))
                    {
                        c = panel_map.Cursor;
                        break;
                    }
                }
                panel_map.Cursor = c;
            }
            finally
            {
                mouse_moving = false;
            }
        }

        private void panel_map_MouseUp(object sender, MouseEventArgs e)
        {
            if (selecting)
            {
                selecting = false;
                if ((ModifierKeys & Keys.Control) != Keys.Control) segs_sel.Clear();
                foreach (CSegment seg in segs_map)
                    if (seg.isInRect(selectingRect) && !segs_sel.Contains(seg))
                        segs_sel.Add(seg);
                if (segs_sel.Count > 0) selectedSegmentsChanged(segs_sel[0]);
                chooseRows();
                panel_map.Refresh();
                return;
            }
            if (actSeg != null)
            {
                bool can = bInEditMode && canEdit;
                if (actSeg.CSegment_MouseUp(e, can) && moveByMouse)
                    foreach (CSegment seg in segs_sel)
                        if (seg != actSeg) seg.saveWorldCoords();
            }
            moveByMouse = false;
            panel_map.Refresh();
        }

        /// <summary>
        /// The four clicked points become a free segment row of the selected segment's TCU (or the
        /// first TCU), drawn on the map.
        /// </summary>
        private void addPaintedSegment()
        {
            byte tcu = segs_sel.Count > 0 ? segs_sel[0].segData.tcu_no : pars.tcu_min;
            DS.segmentsRow row = dS.segments.FirstOrDefault(x => x.tcu_no == tcu && x.seg_no <= pars.act_seg_count
                && x.start == 0 && x.end == 0 && x.xstart == 0 && x.xend == 0);
            btn_paint_cancel_Click(null, EventArgs.Empty);
            if (row == null)
            {
                CLang.MsgDlg("dlg_0008", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            CSegment seg = segs_all[row.id] ?? new CSegment(this, row);
            seg.setMapPoints((Point[])newSegmentPoints.Clone());
            seg.saveWorldCoords();
            seg.resize(0);
            segs_all[row.id] = seg;
            if (!segs_map.Contains(seg)) segs_map.Add(seg);
            selectSegment(seg);
            chooseRows();
        }

        /// <summary>
        /// Cycle of the live view and of the simulation: vehicle and TCU data (from the MCU, or
        /// from the simulation and the PLC connected to it), vehicles onto their segments, log,
        /// flag windows, info box.
        /// </summary>
        private void ton_process_data_Tick(object sender, EventArgs e)
        {
            ton_process_data.Stop();
            if (stopTimer) return;
            try
            {
                if (menu_virtin_activate.Checked)
                {
                    simuTcuRows();
                    if (tcp != null && rb_tcp_server.Checked)
                    {
                        lock (tcp.jobs) processTCPAcyclicJobs(tcp.jobs, tcp.answers);
                        processOfflineTCP();
                    }
                    if (pn_slave != null && rb_profinet_slave.Checked)
                        processOfflinePN();
                    performVehSimulations();
                }
                else if (!readLiveData())
                {
                    live_stop();
                    return;
                }
                foreach (ushort no in fzs_2_delete) deleteFz(no);
                fzs_2_delete.Clear();
                foreach (CSegment seg in segs_map) seg.clear_veh_list(panel_map);
                for (int i = 0; i < tcu_fz_counts.Count; i++) tcu_fz_counts[i] = 0;
                foreach (VehInfoBox v in veh_list)
                {
                    v.drawPosition = v.row.pos_1;
                    CSegment seg = segs_map.Find(x => x.seg_id == v.row.seg_id) ?? segs_map.Find(x => x.segData.start <= v.row.pos_1 && v.row.pos_1 <= x.segData.end);
                    v.actSeg = seg;
                    if (seg == null) continue;
                    seg.my_veh_list.Add(v);
                    if (seg.segData.tcu_no < tcu_fz_counts.Count) tcu_fz_counts[seg.segData.tcu_no]++;
                }
                // In the simulation the free way ahead of each vehicle (the MCU reports it live) is
                // searched along the links, as deep as the project's search depth.
                if (menu_virtin_activate.Checked)
                    foreach (VehInfoBox v in veh_list.Where(x => x.actSeg != null))
                    {
                        v.pos_temp = v.row.pos_1;
                        uint d = v.bBackward ? getDistanceBackward(v, v.actSeg, pars.max_search_depth, v.row.pos_1, 0, false)
                            : getDistanceForward(v, v.actSeg, pars.max_search_depth, v.row.pos_1, 0, false);
                        if (v.row.distance != d) v.row.distance = d;
                    }
                foreach (CSegment seg in segs_map) seg.update_veh_list(panel_map);
                if (bRefreshVehList) { grid_veh.Refresh(); bRefreshVehList = false; }
                refreshCMDFlagWindows();
                refreshStatusFlagWindows();
                refresh_fz_info(veh_current == null);
            }
            catch (Exception ex)
            {
                consoleWrite("msg_0000", new object[] { ex.Message + " cid=0x0304" }, Color.Crimson, true, true);
            }
            if (!stopTimer) ton_process_data.Start();
        }

        /// <summary>
        /// Live view: vehicles and TCUs of the MCU into dS.fz/dS.tcu; new vehicles get a box,
        /// vanished ones turn inactive, changed commands/states go to the vehicle log.
        /// </summary>
        private bool readLiveData()
        {
            tcuDT_temp.Clear();
            vehDT_temp.Clear();
            if (!mainForm.ads.connected() || FormTabellen.imexport.fzDataFromMCU(tcuDT_temp, vehDT_temp) < 0)
                return false;
            foreach (DS.tcuRow t in tcuDT_temp)
            {
                DS.tcuRow row = tcuDT.FindBynumber(t.number);
                if (row == null) tcuDT.ImportRow(t);
                else if (!row.ItemArray.SequenceEqual(t.ItemArray)) row.ItemArray = t.ItemArray;
            }
            foreach (DS.fzRow f in vehDT_temp)
            {
                DS.fzRow row = dS.fz.FindByfz_no(f.fz_no);
                if (row == null)
                {
                    dS.fz.ImportRow(f);
                    row = dS.fz.FindByfz_no(f.fz_no);
                    veh_list.Add(new VehInfoBox(row, this, consoleWrite, pars));
                    bRefreshVehList = true;
                    continue;
                }
                if (menu_veh_log_start.Checked) writeVehLog(f, row);
                if (!row.ItemArray.SequenceEqual(f.ItemArray)) row.ItemArray = f.ItemArray;
            }
            // Vehicles the MCU no longer reports stay, marked as not active (as fzDataFromMCU does).
            foreach (VehInfoBox v in veh_list)
                if (vehDT_temp.FindByfz_no(v.no) == null && v.row.act)
                    v.row.act = false;
            return true;
        }

        /// <summary>
        /// Profinet write record of the PLC in the simulation: vehicle type (TYP), target position
        /// (FAHRZEUG) or link data (LINK) of a simulated vehicle, as the TCP job 0x10 does.
        /// </summary>
        private void processPNWriteReq(CWriteRequest req)
        {
            VehInfoBox v = veh_list.Find(x => x.no == req.veh_no);
            if (req.idx != Profinet.ProfinetIO.Index.TYP && req.idx != Profinet.ProfinetIO.Index.FAHRZEUG && req.idx != Profinet.ProfinetIO.Index.LINK)
                req.setState(0xB0, 0x80);
            else if (v == null)
                req.setState(0xB8, 0x80);
            else if (req.idx == Profinet.ProfinetIO.Index.TYP && req.data.Length >= 1)
                { v.type = req.data[0]; req.setState(0x01, 0x00); }
            else if (req.idx == Profinet.ProfinetIO.Index.FAHRZEUG && req.data.Length >= 4)
                { v.target_pos = DRAVIVIO.ToUInt32(req.data, 0); req.setState(0x01, 0x00); }
            else if (req.idx == Profinet.ProfinetIO.Index.LINK)
                { v.row.data = req.data; req.setState(0x01, 0x00); }
            else
                req.setState(0xFF, 0x80);
            req.bReady = true;
        }

        /// <summary>
        /// Profinet read record of a parameter table: index 0x10..0x23 are tables 1..20,
        /// 0x2C..0x2F tables 29..32 of the request's vehicle type; the answer is the table image.
        /// </summary>
        private void ReadRequestFromTable(CReadRequest rr)
        {
            int idx = (int)rr.idx;
            int tab = idx - 0x0F;
            DS.table_defsRow def = dS.table_defs.FirstOrDefault(x => x.tab_id == tab);
            if (def == null || def.mode == "Not Used")
            {
                rr.setAnswer(0xB0);
                return;
            }
            rr.setAnswer(1, FormTabellen.imexport.getNewTab(dS, def, 0, tab > 28 ? rr.veh_type : (byte)0).myTableData.dataArray);
        }

        /// <summary>
        /// The simulated MCU (number 0) and its TCUs as rows of the TCU table, created once when
        /// the simulation starts.
        /// </summary>
        private void simuTcuRows()
        {
            if (tcuDT.Count() > 0) return;
            for (int n = 0; n <= pars.tcu_max; n++)
                if (n == 0 || n >= pars.tcu_min)
                    tcuDT.AddtcuRow((byte)n, 0, 0, 0, 0, 0);
            mcuRow = tcuDT.FindBynumber(0);
        }

        /// <summary>
        /// Cyclic data of the simulation in TCP server mode, as processOfflinePN does it for
        /// Profinet: the states of the MCU, the TCUs and the reported vehicles go to the PLC, its
        /// commands come back into the TCU rows and the vehicles.
        /// </summary>
        private void processOfflineTCP()
        {
            SPS_Simu.C_header_mcu_sps st = new SPS_Simu.C_header_mcu_sps();
            List<SPS_Simu.C_veh_status> vehs = new List<SPS_Simu.C_veh_status>();
            SPS_Simu.DSet.fz_statDataTable stat = (SPS_Simu.DSet.fz_statDataTable)spsDS.fz_stat.Clone();
            foreach (DS.tcuRow row in tcuDT)
            {
                if (row.number == 0) { st.status_idm = row.state; st.error_idm = row.error; }
                else if (row.number <= 70) { st.tcu_status[row.number - 1] = row.state; st.tcu_error[row.number - 1] = row.error; }
            }
            foreach (VehInfoBox v in veh_list)
            {
                DS.tcuRow t = tcuDT.FindBynumber(v.row.tcu_no);
                // Bit 5 of the unit's command decides whether the vehicle is reported at all.
                if (t == null || (t.command & 32) == 0) continue;
                vehs.Add(new SPS_Simu.C_veh_status(stat) { number = v.no, error_no = (ushort)DRAVIVIO.str2long("0x" + v.row.err_no), pos1 = v.row.pos_1,
                    posPt = v.row.pos_pt, tcu_no = v.row.tcu_no, pos2 = v.row.pos_2, a = v.row.state_a, b = v.row.state_b, c = v.row.state_c, d = v.row.state_d });
            }
            SPS_Simu.C_header_sps_mcu cmd;
            List<SPS_Simu.C_fz_cmd> fzCmds;
            if (!tcp.update(st, vehs, out cmd, out fzCmds)) return;
            ton_virtin_time_out.Stop(); ton_virtin_time_out.Start();
            if (mcuRow.state == 0x80 && mcuRow.error == 0xC1)
                mcuRow.state = mcuRow.error = mcu_simu_state = mcu_simu_err = 0;
            foreach (DS.tcuRow row in tcuDT)
            {
                if (row.number == 0)
                {
                    if (row.command != cmd.idm_cmd) row.command = cmd.idm_cmd;
                    // Only bit 0 of the state follows the command; bit 6 sets state 1 and clears the error.
                    mcu_simu_state = (byte)((row.command & 0x01) | (row.state & 0xfe));
                    if ((row.command & 0x40) > 0) { mcu_simu_state = 1; row.error = 0; }
                    if (row.state != mcu_simu_state) row.state = mcu_simu_state;
                }
            }
            foreach (DS.tcuRow row in tcuDT)
            {
                if (row.number == 0 || row.number > 70) continue;
                if (row.command != cmd.tcu_cmds[row.number - 1]) row.command = cmd.tcu_cmds[row.number - 1];
                // A unit's bit 0 is set only when its own command bit 0 and the MCU state bit 0 are set.
                byte s = (byte)((row.state & 0xfe) | (row.command & mcu_simu_state & 1));
                if (row.state != s) row.state = s;
            }
            foreach (VehInfoBox v in veh_list)
            {
                SPS_Simu.C_fz_cmd c = fzCmds.Find(x => x.fz_nr == v.no);
                DS.tcuRow t = tcuDT.FindBynumber(v.row.tcu_no);
                // Commands are taken over only when the vehicle's unit has command bit 0 or bit 4 set.
                bool take = c != null && t != null && (t.command & 0x11) > 0;
                byte a = take ? c.cmd_a : (byte)0, b = take ? c.cmd_b : (byte)0, cc = take ? c.cmd_c : (byte)0, d = take ? c.cmd_d : (byte)0;
                if (v.row.cmd_a != a) v.row.cmd_a = a;
                if (v.row.cmd_b != b) v.row.cmd_b = b;
                if (v.row.cmd_c != cc) v.row.cmd_c = cc;
                if (v.row.cmd_d != d) v.row.cmd_d = d;
            }
        }
    }
}
