/*
 * Manages segment selection and editing on the map form, working on three lists: segments drawn on
 * the map, segments indexed by id, and the current selection. A grid selection change rebuilds the
 * selection, and selectedSegmentsChanged fills the detail text boxes through setTextBox and
 * getSelValue. While it does so, the text_filling flag makes seg_txt_changed ignore the Text
 * changes it causes. The boxes are then re-run through seg_txt_changed to update the predecessor
 * and successor buttons and the switch fields. A focused user edit flows back through
 * seg_txt_changed and setSelValue into every selected segment's data. The menu handlers merge,
 * split, delete and align segments, then repaint the map panels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Linq;
using altadex;
using dravivio;

namespace rentaLin
{
    public partial class FormMap : Form
    {
        /// <summary>
        /// segs_map holds the segments drawn on the map and is searched by seg_id; segs_all is
        /// indexed directly by segment id, as splitSeg writes segs_all[newSeg.seg_id]; segs_sel is
        /// the current selection, and its first entry drives scrolling and the switch rate fields.
        /// </summary>
        public List<CSegment> segs_map, segs_all, segs_sel;
        /// <summary>
        /// Paint-mode points, reset to the origin when painting starts.
        /// </summary>
        private Point[] newSegmentPoints;
        /// <summary>
        /// Rows found for the predecessor and successor boxes: slots 0 to 2 belong to p1 to p3,
        /// slots 3 to 5 to n1 to n3; seg_txt_changed fills them and selectPrevNext reads them.
        /// </summary>
        private DataRow[] prevnextRows;

        /// <summary>
        /// Passed to resizeMini together with ratio_minimap when a split recomputes minimap
        /// geometry.
        /// </summary>
        private int offset_mm;

        private void panel_fz_info_StatusChanged(object sender, DropDownPanelEventArgs e)
        {
            // Segment info is reloaded only when the panel collapses, not when it expands.
            if (!e.PanelExpanded) refresh_fz_info(true);
        }

        private void lv_models_ItemSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
        {
        }

        private void FormMap_Activated(object sender, EventArgs e)
        {
            // Adding a control to another Controls collection moves it from its former parent, so
            // the shared plant panel and the main log box follow whichever form was activated
            // last.
            panel_plant_ref.Controls.Add(plant_panel);
            if (!panel_log.Controls.Contains(mainForm.txt_log_main)) panel_log.Controls.Add(mainForm.txt_log_main);
        }

        /// <summary>
        /// Grid rows are matched to map segments by their "fid" cell; rows with no segment on the
        /// map are skipped. Because segs_sel is already empty when the old segments are passed to
        /// selectedSegmentsChanged, each of those calls only disables the detail panel.
        /// </summary>
        public void listGridSelectionChanged()
        {
            // alle alten ungültig setzen -> auf normal
            List<CSegment> seg_old = new List<CSegment>(segs_sel);
            segs_sel.Clear();
            foreach (CSegment seg in seg_old)
                selectedSegmentsChanged(seg);
            // neue Auswahl setzen -> auf selected  
            foreach (DataGridViewRow r in listGrid.SelectedRows) {
                // auf Karte suchen
                CSegment seg = segs_map.Find(x => x.seg_id == DRAVIVIO.parse2ushort(r.Cells["fid"].Value));
                if (seg != null) {
                    segs_sel.Add(seg);
                    selectedSegmentsChanged(seg);
                }
            }
            // ggf. ins Bild scrollen
            if (segs_sel.Count > 0)
            {
                // Centers the view on the first selected segment; an X of 0 means no usable
                // position. Example: point (1000,600) in a 400x300 panel scrolls to (800,450).
                Point S = segs_sel[0].getFirstOut();
                if (S.X != 0) panel_ref.AutoScrollPosition = new Point(S.X - panel_ref.Width / 2, S.Y - panel_ref.Height / 2);
            }
            panel_map.Refresh();
        }
        
        /// <summary>
        /// The box name without its first four characters is the segData field key, so txt_laenge
        /// reads "laenge". With one segment, the field value is shown, and the flag box gets hex.
        /// With several, lengths are summed: 120 and 80 give "200". Any other field shows only if
        /// every selected segment has the same value, else it stays blank.
        /// </summary>
        private void getSelValue(TextBox tb, CSegment seg_sel)
        {
            // Cleared first so an empty selection leaves the box blank.
            tb.Text = string.Empty;
            if (segs_sel.Count == 0) return;
            if (segs_sel.Count == 1)
            {
                if (tb == txt_flag_hex)
                    tb.Text = seg_sel.segData.flag.int2hex(DRAVIVIO.TABTYP.TAB_XS, true);
                else
                    tb.Text = seg_sel.segData[tb.Name.Substring(4)].ToString();
                tb.Refresh();
            } else {
                if (tb == txt_laenge)
                {
                    long len = 0;
                    foreach (CSegment s in segs_sel)
                    {
                        len += s.segData.laenge;
                    }
                    tb.Text = len.ToString();
                    return;
                }
                string all_val = seg_sel.segData[tb.Name.Substring(4)].ToString();
                foreach (CSegment s in segs_sel)
                {
                    if (s.segData[tb.Name.Substring(4)].ToString() != all_val) {
                        all_val = string.Empty;
                        break;
                    }
                }
                // Assigns only on change, to avoid needless TextChanged traffic.
                if (tb.Text != all_val)
                {
                    tb.Refresh();
                    tb.Text = all_val;
                }
            }
        }
        
        /// <summary>
        /// Writes one box back into every selected segment. An empty box becomes "0", except the
        /// free-text box. The flag text gets exactly one 0x prefix, so "1A" and "0x1A" both become
        /// "0x1A". Nothing is written unless the box has focus, so values filled by code do not
        /// flow back.
        /// </summary>
        private void setSelValue(TextBox tb)
        {
            string s = tb.Text;
            if (tb != txt_text && s == "")
                s = "0";
            if (tb == txt_flag_hex)
                s = "0x" + s.Replace("0x", "");
            if (segs_sel.Count == 0 || !tb.Focused) return;
            // If an assignment throws, the message is logged in red; segments written earlier in
            // the loop keep their new values.
            try {
                foreach (CSegment seg_sel in segs_sel)
                {
                    seg_sel.segData[tb.Name.Substring(4)] = s;
                    // The flag is also set numerically from the hex text, so the stored field and
                    // the flag agree.
                    if (tb == txt_flag_hex)
                        seg_sel.segData.flag = (ushort)s.str2long(DRAVIVIO.TABTYP.TAB_XS);
                }
            }
            catch (Exception e) {
                consoleWrite.Invoke("msg_0000", new string[] { e.Message + " cid=0x0301" }, Color.Red, true, true);
            }
        }
        
        /// <summary>
        /// Waits, while pumping messages, until any fill in progress ends, then holds text_filling
        /// so Text assignments do not re-enter seg_txt_changed. Several selected segments get
        /// cleared, read-only position and neighbour fields and hidden switches. One segment gets
        /// editable fields and switch rates from its data. A read-only grid locks every field.
        /// </summary>
        private void selectedSegmentsChanged(CSegment seg_sel)
        {
            while (text_filling) {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            if (segs_sel.Count == 0) {
                panel_seg_details.Enabled = false;
                return;
            }
            text_filling = true;
            try
            {
                panel_seg_details.Enabled = true;
                if (segs_sel.Count > 1) {
                    panel_switches.Visible = false;
                txt_start.ReadOnly = txt_pos_pt.ReadOnly = txt_end.ReadOnly 
                = txt_n1.ReadOnly = txt_n2.ReadOnly = txt_n3.ReadOnly 
                = txt_p1.ReadOnly = txt_p2.ReadOnly = txt_p3.ReadOnly = true;
                    txt_p2.Text = txt_p3.Text = "";
                    txt_p1.Text = txt_n3.Text = txt_n2.Text = txt_n1.Text
                    = txt_id_v_axis3.Text = txt_id_v_axis2.Text = txt_id_v_axis1.Text
                    = txt_id_pos_axis3.Text = txt_id_pos_axis2.Text = txt_id_distance.Text
                    = txt_end.Text = txt_pos_pt.Text = txt_tcu_no.Text = txt_start.Text = "";
                    panel_switches.Enabled = false;
                } else {
                panel_switches.Visible = menu_virtin_activate.Checked;
                    txt_start.ReadOnly = txt_pos_pt.ReadOnly = txt_end.ReadOnly
                = txt_n1.ReadOnly = txt_n2.ReadOnly = txt_n3.ReadOnly
                = txt_p1.ReadOnly = txt_p2.ReadOnly = txt_p3.ReadOnly = false;
                    panel_switches.Enabled = true;
                    txt_switch1.Text = segs_sel[0].segData["next1_rate"].ToString();
                    txt_switch2.Text = segs_sel[0].segData["next2_rate"].ToString();
                }
                if (listGrid.ReadOnly) 
                    txt_start.ReadOnly = txt_tcu_no.ReadOnly = txt_pos_pt.ReadOnly = txt_end.ReadOnly
                = txt_id_distance.ReadOnly = txt_id_pos_axis2.ReadOnly = txt_id_pos_axis3.ReadOnly
                = txt_id_v_axis1.ReadOnly = txt_id_v_axis2.ReadOnly = txt_id_v_axis3.ReadOnly
                = txt_n1.ReadOnly = txt_n2.ReadOnly = txt_n3.ReadOnly
                = txt_p1.ReadOnly = txt_p2.ReadOnly = txt_p3.ReadOnly = txt_flag_hex.ReadOnly 
                = txt_text.ReadOnly = txt_block.ReadOnly = true;

                // The neighbour boxes sit inside the prev and next labels, so those collections
                // are filled as well as the detail panel.
                foreach (Control c in panel_seg_details.Controls) setTextBox(c, seg_sel);
                foreach (Control c in lbl_prev.Controls) setTextBox(c, seg_sel);
                foreach (Control c in lbl_next.Controls) setTextBox(c, seg_sel);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " <-"); }
            finally {
                text_filling = false;
            }
            // Runs after text_filling is cleared, so seg_txt_changed, suppressed during the fill,
            // now updates the neighbour buttons and switch fields for the new values.
            foreach (Control c in panel_seg_details.Controls)
                if (c is TextBox) seg_txt_changed(c, null);
            foreach (Control c in lbl_prev.Controls)
                if (c is TextBox) seg_txt_changed(c, null);
            foreach (Control c in lbl_next.Controls)
                if (c is TextBox) seg_txt_changed(c, null);
            // The wider 307-pixel layout is used only for a single selection with virtual switches
            // enabled and a second branch button visible; otherwise the panel fits the detail
            // panel plus 4.
            panel_segment.Width = menu_virtin_activate.Checked && (btn_next2.Visible || btn_prev2.Visible) && segs_sel.Count == 1 ? 307 : panel_seg_details.Width + 4;
            panel_segment.Invalidate();
        }

        /// <summary>
        /// Non-TextBox controls are ignored; a focused box keeps its colour while the user works in
        /// it.
        /// </summary>
        private void setTextBox(Control c, CSegment seg_sel)
        {
            if (c is TextBox) {
                TextBox tb = (TextBox)c;
                getSelValue(tb, seg_sel);
                if (!tb.Focused) tb.BackColor = tb.ReadOnly ? Color.LightGray : SystemColors.Window;
            }
        }

        /// <summary>
        /// editing_txt blocks re-entry when this handler rewrites a box itself, for example to "15"
        /// or "0". Neighbour boxes map to their jump button and a prevnextRows slot.
        /// </summary>
        private void seg_txt_changed(object sender, EventArgs e)
        {
            if (text_filling || editing_txt) return;
            editing_txt = true;
            TextBox sourceControl = (TextBox)sender;
            Button btn = null;
            byte idx = 0;
            switch (sourceControl.Name)
            {
                case "txt_p1": btn = btn_prev1; idx = 0; break;
                case "txt_p2": btn = btn_prev2; idx = 1; break;
                case "txt_p3": btn = btn_prev3; idx = 2; break;
                case "txt_n1": btn = btn_next1; idx = 3; break;
                case "txt_n2": btn = btn_next2; idx = 4; break;
                case "txt_n3": btn = btn_next3; idx = 5; break;
            }
            switch (sourceControl.Name) {
                // Values above 15 (0xf) are replaced by 15, e.g. 20 becomes "15".
                case "txt_id_v_axis1":
                    if (DRAVIVIO.parse2long(txt_id_v_axis1.Text) > 0xf) txt_id_v_axis1.Text = "15";
                    break;
                case "txt_id_v_axis2":
                    if (DRAVIVIO.parse2long(txt_id_v_axis2.Text) > 0xf) txt_id_v_axis2.Text = "15";
                    break;
                case "txt_id_v_axis3":
                    if (DRAVIVIO.parse2long(txt_id_v_axis3.Text) > 0xf) txt_id_v_axis3.Text = "15";
                    break;
                case "txt_id_distance":
                    if (DRAVIVIO.parse2long(txt_id_distance.Text) > 0xf) txt_id_distance.Text = "15";
                    break;
            }
            if (btn != null) {   // Predecessor / Successorfeld gefunden
                // Empty or zero means no neighbour: the text is normalized to "0", the button is
                // hidden, and a focused edit is stored.
                if (sourceControl.Text == "0" || sourceControl.Text == "") {
                    sourceControl.Text = "0";
                    if (sourceControl.Focused) setSelValue(sourceControl);
                    btn.Visible = false;
                    editing_txt = false;
                } else {
                    // The id is looked up in the segments table; a hit stores the row in the slot
                    // and shows its pos_pt as the button caption, while an unknown id hides the
                    // button.
                    DataRow[] dr = dS.segments.Select("id = " + DRAVIVIO.parse2long(sourceControl.Text));
                    if (dr.Length == 0) {
                        btn.Visible = false;
                    } else {
                        prevnextRows[idx] = dr[0];
                        btn.Text = dr[0]["pos_pt"].ToString();
                        btn.Visible = true;
                        btn.BringToFront();
                        btn.Refresh();
                    }
                }
            }
            // A switch rate box is editable only while the matching first or second branch button
            // is visible.
            txt_switch1.ReadOnly = !btn_next1.Visible && !btn_prev1.Visible;
            txt_switch1.BackColor = txt_switch1.ReadOnly ? Color.LightGray : SystemColors.Window;
            txt_switch2.ReadOnly = !btn_next2.Visible && !btn_prev2.Visible;
            txt_switch2.BackColor = txt_switch2.ReadOnly ? Color.LightGray : SystemColors.Window;
            // Only a focused, editable box stores its value; a pos_pt edit also repaints the map.
            if (sourceControl.Focused && !sourceControl.ReadOnly) {
                setSelValue(sourceControl);
                if (sourceControl == txt_pos_pt) panel_map.Refresh();
            }
            editing_txt = false;
        }

        /// <summary>
        /// Replaces the whole selection with one segment.
        /// </summary>
        private void selectSegment(CSegment seg)
        {
            segs_sel.Clear();
            segs_sel.Add(seg);
            selectedSegmentsChanged(seg);
        }

        /// <summary>
        /// Jumps to the neighbour in slot idx. Ids not below segs_all.Count are ignored. For a
        /// segment on the map, the grid position is set to seg_id minus 1, the segment is selected,
        /// plant rows and the filter are refreshed, and the view is centered. Focus then goes to
        /// the scroll handle.
        /// </summary>
        private void selectPrevNext(byte idx)
        {
            if (prevnextRows[idx] == null) return;
            if (((DS.segmentsRow)prevnextRows[idx]).id >= segs_all.Count) return;
            CSegment seg = segs_all[DRAVIVIO.parse2short(prevnextRows[idx]["id"])];
            if (segs_map.Contains(seg))
            {        // suche auf Karte
                if (seg != null)
                {
                    segmentsBindingSource.Position = seg.seg_id - 1;
                    selectSegment(seg);
                    if (panel_plant.Expanded) chooseRows();
                    filter(seg.seg_id);
                    // und auf meine Karte beamen
                    Point S = seg.getFirstOut();
                    // GPlantmap pos is invalid
                    if (S.X != 0) panel_ref.AutoScrollPosition = new Point(S.X - panel_ref.Width / 2, S.Y - panel_ref.Height / 2);
                }
            }
            panel_map.Refresh();
            scroll_handle.Focus();
        }

        private void panel_plant_StatusChanged(object sender, DropDownPanelEventArgs e)
        {
            // A collapsed panel gives the plant view zero height; an expanded one gives it the
            // panel height minus 27 and reloads rows.
            if (!panel_plant.Expanded) {
                plant_panel.Height = 0;
                return;
            }
            plant_panel.Height = panel_plant.Height - 27;
            chooseRows();
        }

        private void btn_paint_Click(object sender, EventArgs e)
        {
            // Enters paint mode and swaps which of the two buttons is enabled.
            btn_paint_cancel.Enabled = paint_new = true;
            btn_paint.Enabled = false;
            for (int i = 0; i < 4; i++ ) newSegmentPoints[i] = new Point(0, 0);
        }

        private void btn_paint_cancel_Click(object sender, EventArgs e)
        {
            btn_paint_cancel.Enabled = paint_new = false;
            btn_paint.Enabled = true;
        }

        private void menu_merge_Click(object sender, EventArgs e)
        {
            // Merging needs exactly two selected segments, neither of them a switch, that are
            // neighbours.
            if (segs_sel.Count != 2)
            {
                CLang.MsgDlg("dlg_0005", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            if (segs_sel[0].isSwitch() || segs_sel[1].isSwitch())
            {
                CLang.MsgDlg("dlg_0006", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            bool isPredecessor;
            if (!segs_sel[0].isNeighbor(segs_sel[1], out isPredecessor))
            {
                CLang.MsgDlg("dlg_0007", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // isPredecessor decides the survivor: seg1 stays and absorbs seg2, which is then
            // deleted.
            CSegment seg1 = segs_sel[0], seg2 = segs_sel[0];
            if (isPredecessor) seg2 = segs_sel[1]; else seg1 = segs_sel[1];
            seg2.prepareAsEndSeg();
            seg1.mergeWith(seg2);
            PointF p_old = seg1.infoPosWorld;
            PointF p1_old = seg1.lineP1World;
            // Any predecessor link p1 to p3 in seg2's n1 successor that pointed to seg2 is
            // redirected to seg1.
            if (segs_map.Count(x => x.seg_id == seg2.segData.n1) > 0)
            {
                CSegment bef = segs_map.Find(x => x.seg_id == seg2.segData.n1);
                if (bef.segData.p1 == seg2.seg_id) bef.segData.p1 = seg1.seg_id;
                if (bef.segData.p2 == seg2.seg_id) bef.segData.p2 = seg1.seg_id;
                if (bef.segData.p3 == seg2.seg_id) bef.segData.p3 = seg1.seg_id;
            }
            deleteSeg(seg2);
            // The info label keeps its offset from the line start: info (50,20), old start
            // (40,10), new start (45,10) gives (55,20).
            seg1.infoPosWorld = new PointF(p_old.X - p1_old.X + seg1.lineP1World.X, p_old.Y - p1_old.Y + seg1.lineP1World.Y);
            seg1.resize(0);
            panel_minimap.Refresh();
            panel_map.Refresh();
        }

        private void reCalcSegs()
        {
        }

        private void menu_split2_Click(object sender, EventArgs e)
        {
            // Without an active segment there is nothing to split.
            if (actSeg == null) return;
            splitSeg(actSeg);
        }

        /// <summary>
        /// A free data row is one with seg_no within the active count, the same tcu_no, and start
        /// or end equal to 0. Without such a row an error is shown. With no active segment the
        /// split is at the line midpoint (0.5).
        /// </summary>
        private void splitSeg(CSegment seg)
        {
            //Segment ist das neue Segment
            DS.segmentsRow segData = dS.segments.FirstOrDefault(x => x.seg_no <= pars.act_seg_count
            && x.tcu_no == seg.segData.tcu_no && (x.start == 0 || x.end == 0));
            if (segData == null)
            {
                CLang.MsgDlg("dlg_0008", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;  // kein Segment frei zur Platzierung
            }
            CSegment newSeg = null;
            if (actSeg == null)  // Position wählen
                newSeg = seg.divide(segData, seg.ptLine.getPos(0.5));
            else // letzte Position nehmen
                newSeg = seg.divide(segData);
            PointF p_old = seg.infoPosWorld;
            PointF p1_old = seg.lineP1World;
            newSeg.resizeMini(ratio_minimap, offset_mm);
            seg.resizeMini(ratio_minimap, offset_mm);
            panel_minimap.Refresh();
            // The new segment is registered by id in segs_all and added to the map list.
            segs_all[(int)newSeg.seg_id] = newSeg;
            segs_map.Add(newSeg);
            // undernext einfügen
            if (segs_map.Count(x => x.seg_id == newSeg.segData.n1) > 0)
            {
                CSegment bef = segs_map.Find(x => x.seg_id == newSeg.segData.n1);
                if (bef.segData.p1 == seg.seg_id) bef.segData.p1 = newSeg.seg_id;
                if (bef.segData.p2 == seg.seg_id) bef.segData.p2 = newSeg.seg_id;
                if (bef.segData.p3 == seg.seg_id) bef.segData.p3 = newSeg.seg_id;
            }
            // Both info labels keep the old label's offset, each measured from its own line start.
            seg.infoPosWorld = new PointF(p_old.X - p1_old.X + seg.lineP1World.X, p_old.Y - p1_old.Y + seg.lineP1World.Y);
            newSeg.infoPosWorld = new PointF(p_old.X - p1_old.X + newSeg.lineP1World.X, p_old.Y - p1_old.Y + newSeg.lineP1World.Y);
            panel_map.Refresh();
        }

        private void menu_delete_seg_Click(object sender, EventArgs e)
        {
            // The confirmation receives the selection count. The loop ends only once segs_sel is
            // empty, so it depends on deleteSeg removing each segment from the selection.
            if (DialogResult.Yes != CLang.MsgDlg("dlg_0045", new object[] { segs_sel.Count }, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                return;
            while (segs_sel.Count > 0)
            {
                CSegment seg = segs_sel[segs_sel.Count - 1];
                deleteSeg(seg);
            }
            panel_map.Refresh();
        }
        private void menu_segment_new_successor_Click(object sender, EventArgs e)
        {
            // Needs exactly one selected segment; the main form's new-segment panel is filled for
            // it and shown above the map.
            if (segs_sel.Count != 1)
            {
                CLang.MsgDlg("dlg_0012", null, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            mainForm.fill_panel_segment_add(segs_sel[0].seg_id);
            panel_ref.Parent.Controls.Add(mainForm.panel_new_seg);
            mainForm.panel_new_seg.BringToFront();
            // manuell ein neues Segment hinzufügen
        }

        private void menu_realign_Click(object sender, EventArgs e)
        {
            // If the selection cannot be moved as a group, the move panel is simply hidden.
            movingSegs = new CMovingSegments(segs_sel, segs_map);
            if (!movingSegs.valid) {
                panel_move_segment.Hide();
                return;
            }
            movingSegs.move(0);
            panel_map.Refresh();
            panel_move_segment.Hide();
        }

        private void menu_align_horizontal_Click(object sender, EventArgs e)
        {
            // The extremes are accumulated over the selection, and every segment is set to the
            // middle Y: extents 100 and 300 give 200. An empty selection changes nothing.
            PointF min = new PointF(0, float.MaxValue);
            PointF max = new PointF(0, float.MinValue);
            // extreme finden
            foreach (CSegment sr in segs_sel) {
                max = sr.getMaxWorld(max);
                min = sr.getMinWorld(min);
            }
            foreach (CSegment sr in segs_sel)
            {
                sr.setWorldY((max.Y + min.Y) / 2);
                sr.resize();
            }
            panel_map.Refresh();
        }
        private void menu_align_vertical_Click(object sender, EventArgs e)
        {
            // Same as horizontal alignment, on X.
            PointF min = new PointF(float.MaxValue, 0);
            PointF max = new PointF(float.MinValue, 0);
            // extreme finden
            foreach (CSegment sr in segs_sel) {
                max = sr.getMaxWorld(max);
                min = sr.getMinWorld(min);
            }
            foreach (CSegment sr in segs_sel)
            {
                sr.setWorldX((max.X + min.X) / 2);
                sr.resize();
            }
            panel_map.Refresh();
        }

        /// <summary>
        /// Follows ActiveControl down through nested containers and returns the first
        /// non-container; a container without an active control yields null.
        /// </summary>
        public static Control FindFocusedControl(Control control)
        {
            var container = control as ContainerControl;
            return container != null ? FindFocusedControl(container.ActiveControl) : control;
        }
    }
}
