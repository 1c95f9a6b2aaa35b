/*
 * Handles keyboard and mouse input on the map form and runs a step-by-step vehicle simulation over
 * the map segments. Outside the function-key handling, a key press either nudges the selected
 * segments (edit mode) or walks the selection along linked segments (normal mode). Function keys
 * toggle side panels. Vehicles are added from the context menu as rows in dS.fz, each with a
 * matching VehInfoBox in veh_list. On each tick, performVehSimulations calls moveVeh for every
 * box. moveVeh reads speed and gap values from dS.data, limits the step, and then moves the
 * position through moveFw or moveBw, which chain into neighbouring segments chosen by
 * getNextRandom or getPrevRandom. The remaining handlers paint grid cells, run the index picker
 * panel, and write hex state values into the selected grid rows.
 */
using dravivio;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace rentaLin
{
    public partial class FormMap : Form
    {
        /// <summary>
        /// The key is recorded in heldKeys first, so the digit keys held at the same moment count
        /// toward the point mask below. Arrow handling depends on focus and edit mode; the
        /// function-key switch at the end runs in every case.
        /// </summary>
        private void FormMap_KeyDown(object sender, KeyEventArgs e)
        {
            heldKeys.Add(e.KeyCode);
            if (this.scroll_handle.Focused && this.bInEditMode)
            {
                // Digit keys 1 to 4 each add one bit to the mask, one bit per segment point. For
                // example, holding 1 and 3 gives 1 + 4 = 5.
                byte pointMask = (byte)((heldKeys.Contains(Keys.D1) ? 1 : 0) + (heldKeys.Contains(Keys.D2) ? 2 : 0) + (heldKeys.Contains(Keys.D3) ? 4 : 0) + (heldKeys.Contains(Keys.D4) ? 8 : 0));
                bool pointSelected = pointMask > 0;
                // With no digit held, the mask falls back to 8, the bit for key 4. pointSelected
                // stays false, so this default mask is only used when Shift alone asks for point
                // movement.
                if (pointMask == 0)
                    pointMask = 8;
                // Here this flag only records whether the key was an arrow. Any other key clears
                // it, so nothing is saved and the map is not repainted.
                bool inEditMode = true;
                // Holding Ctrl makes the step ten units instead of one. For example, Ctrl+Left
                // moves by (-10, 0).
                int step = e.Control ? 10 : 1;
                switch (e.KeyCode)
                {
                    case Keys.Up:
                        // Point movement applies to exactly one selected segment. With several
                        // segments selected, Shift or a held digit makes the arrow do nothing.
                        // Without Shift or a digit, every selected segment moves as a whole.
                        if (e.Shift | pointSelected)
                        {
                            if (this.segs_sel.Count == 1)
                            {
                                this.segs_sel[0].movePointMap(new Point(0, -1 * step), pointMask);
                                break;
                            }
                            break;
                        }
                        foreach (CSegment seg in this.segs_sel)
                            seg.moveAllMap(new Point(0, -1 * step));
                        break;
                    case Keys.Down:
                        if (e.Shift | pointSelected)
                        {
                            if (this.segs_sel.Count == 1)
                            {
                                this.segs_sel[0].movePointMap(new Point(0, step), pointMask);
                                break;
                            }
                            break;
                        }
                        foreach (CSegment seg in this.segs_sel)
                            seg.moveAllMap(new Point(0, step));
                        break;
                    case Keys.Left:
                        if (e.Shift | pointSelected)
                        {
                            if (this.segs_sel.Count == 1)
                            {
                                this.segs_sel[0].movePointMap(new Point(-1 * step, 0), pointMask);
                                break;
                            }
                            break;
                        }
                        foreach (CSegment seg in this.segs_sel)
                            seg.moveAllMap(new Point(-1 * step, 0));
                        break;
                    case Keys.Right:
                        if (e.Shift || pointSelected)
                        {
                            if (this.segs_sel.Count == 1)
                            {
                                this.segs_sel[0].movePointMap(new Point(step, 0), pointMask);
                                break;
                            }
                            break;
                        }
                        foreach (CSegment seg in this.segs_sel)
                            seg.moveAllMap(new Point(step, 0));
                        break;
                    default:
                        inEditMode = false;
                        break;
                }
                // After any arrow key, each selected segment stores its world coordinates from the
                // moved map coordinates, and then the map panel repaints.
                if (inEditMode)
                {
                    foreach (CSegment seg in this.segs_sel)
                        seg.saveWorldCoords();
                    this.panel_map.Refresh();
                }
            }
            // In normal mode, Up follows the n1 link of the first selected segment and Down
            // follows its p1 link. Each link is matched against seg_id in segs_map. If no segment
            // matches, nothing changes.
            if (this.scroll_handle.Focused && !this.bInEditMode && this.segs_sel.Count > 0)
            {
                CSegment target = (CSegment)null;
                CSegment source = this.segs_sel[0];
                if (e.KeyCode == Keys.Up)
                    target = this.segs_map.FirstOrDefault((Func<CSegment, bool>)(x => x.seg_id == source.segData.n1));
                if (e.KeyCode == Keys.Down)
                    target = this.segs_map.FirstOrDefault((Func<CSegment, bool>)(x => x.seg_id == source.segData.p1));
                if (target != null)
                {
                    // Without Shift, the selection is replaced by the target alone. With Shift,
                    // the target is put in front; if the target is already selected, the source is
                    // dropped instead, so stepping back shrinks a Shift-built selection.
                    if (!e.Shift)
                        this.segs_sel.Clear();
                    if (this.segs_sel.Contains(target))
                        this.segs_sel.Remove(source);
                    else
                        this.segs_sel.Insert(0, target);
                    this.selectedSegmentsChanged(target);
                    if (this.segs_sel.Count > 0)
                    {
                        // The reference panel scrolls so the target's first out point is centred.
                        // For example, the point (800, 500) in a 400 by 300 panel gives a scroll
                        // position of (600, 350). An X of zero leaves the scroll unchanged.
                        Point firstOut = target.getFirstOut();
                        if (firstOut.X != 0)
                            this.panel_ref.AutoScrollPosition = new Point(firstOut.X - this.panel_ref.Width / 2, firstOut.Y - this.panel_ref.Height / 2);
                    }
                    this.chooseRows();
                    this.panel_map.Refresh();
                }
            }
            // Handled is set to true up front and cleared only in the default branch, so keys not
            // listed below still reach other handlers.
            e.Handled = true;
            switch (e.KeyCode)
            {
                // F3 only hides the vehicle info panel and forgets veh_current; when the panel is
                // already hidden, it does nothing.
                case Keys.F3:
                    if (this.panel_fz_info.Visible)
                    {
                        this.veh_current = (VehInfoBox)null;
                        this.panel_fz_info.Visible = false;
                        break;
                    }
                    break;
                // F4 to F10 follow one pattern. The panel is first made visible through
                // show_hide_panel with its slot number (F10 uses slot 0), then toggled with
                // SwitchStatus. For some panels, expanding also moves focus to their main grid or
                // text box.
                case Keys.F4:
                    if (!this.panel_minimap.Visible)
                        this.show_hide_panel(4, true);
                    this.panel_minimap.SwitchStatus();
                    break;
                case Keys.F5:
                    if (!this.panel_plant.Visible)
                        this.show_hide_panel(5, true);
                    this.panel_plant.SwitchStatus();
                    break;
                case Keys.F6:
                    if (!this.panel_fz.Visible)
                        this.show_hide_panel(6, true);
                    this.panel_fz.SwitchStatus();
                    if (this.panel_fz.Expanded)
                    {
                        this.grid_veh.Focus();
                        break;
                    }
                    break;
                case Keys.F7:
                    if (!this.panel_tcu.Visible)
                        this.show_hide_panel(7, true);
                    this.panel_tcu.SwitchStatus();
                    if (this.panel_tcu.Expanded)
                    {
                        this.grid_tcu.Focus();
                        break;
                    }
                    break;
                case Keys.F8:
                    if (!this.panel_segment.Visible)
                        this.show_hide_panel(8, true);
                    this.panel_segment.SwitchStatus();
                    if (this.panel_segment.Expanded)
                    {
                        this.txt_start.Focus();
                        break;
                    }
                    break;
                case Keys.F9:
                    if (!this.panel_indizes.Visible)
                        this.show_hide_panel(9, true);
                    this.panel_indizes.Hide();
                    break;
                case Keys.F10:
                    if (!this.panel_toolbox.Visible)
                        this.show_hide_panel(0, true);
                    this.panel_toolbox.SwitchStatus();
                    if (this.panel_toolbox.Expanded)
                    {
                        this.grid_segments.Focus();
                        break;
                    }
                    break;
                // F11 toggles the virtual-input panel when it is showing; otherwise it clicks the
                // menu item that activates it.
                case Keys.F11:
                    if (this.panel_virtin.Visible)
                    {
                        this.panel_virtin.SwitchStatus();
                        break;
                    }
                    this.menu_virtin_activate.PerformClick();
                    break;
                case Keys.F12:
                    this.btn_show_main.PerformClick();
                    break;
                case Keys.Escape:
                    this.panel_indizes.Hide();
                    break;
                // The keypad and main-row plus and minus keys both zoom, by clicking the zoom
                // buttons.
                case Keys.Subtract:
                case Keys.OemMinus:
                    this.btn_zoom_out.PerformClick();
                    break;
                case Keys.Add:
                case Keys.Oemplus:
                    this.btn_zoom_in.PerformClick();
                    break;
                default:
                    e.Handled = false;
                    break;
            }
        }

        /// <summary>
        /// The six buttons pass 0 to 5 to selectPrevNext in this order: prev1, prev2, prev3, next1,
        /// next2, next3.
        /// </summary>
        private void btn_prev1_Click(object sender, EventArgs e)
        {
            this.selectPrevNext(0);
        }

        private void btn_prev2_Click(object sender, EventArgs e)
        {
            this.selectPrevNext(1);
        }

        private void btn_prev3_Click(object sender, EventArgs e)
        {
            this.selectPrevNext(2);
        }

        private void btn_next1_Click(object sender, EventArgs e)
        {
            this.selectPrevNext(3);
        }

        private void btn_next2_Click(object sender, EventArgs e)
        {
            this.selectPrevNext(4);
        }

        private void btn_next3_Click(object sender, EventArgs e)
        {
            this.selectPrevNext(5);
        }

        /// <summary>
        /// Adds vehicles at the first selected segment, using a number or a "from-to" range typed
        /// into a menu box. For example, "12-14" adds vehicles 12, 13 and 14.
        /// </summary>
        private void menu_virtin_veh_add_Click(object sender, EventArgs e)
        {
            ushort veh_no_from = 0;
            ushort veh_no_to = 0;
            // The sender decides which of the two menu text boxes is read.
            string text = sender == (object)this.menu_virtin_veh_add ? this.menu_virtin_veh_txt.Text : this.menu_virtin_veh_txt2.Text;
            if (text.Contains<char>('-'))
            {
                // The text is split at its first dash. If from is greater than to, the loop below
                // never runs.
                int length = text.IndexOf('-');
                veh_no_from = dravivio.DRAVIVIO.parse2ushort((object)text.Substring(0, length));
                veh_no_to = dravivio.DRAVIVIO.parse2ushort((object)text.Substring(length + 1));
            }
            else
                veh_no_from = veh_no_to = dravivio.DRAVIVIO.parse2ushort((object)text);
            // A zero on either side of the range, or an empty selection, ends the handler without
            // adding anything.
            if ((int)veh_no_from == 0 || (int)veh_no_to == 0 || this.segs_sel.Count == 0)
                return;
            CSegment curr = this.segs_sel[0];
            // Current is an int, so a range ending at 65535 does not wrap, and the loop ends.
            for (int current = veh_no_from; current <= (int)veh_no_to; ++current)
            {
                ushort veh_no = (ushort)current;
                // Numbers already in veh_list are skipped, so repeating a range only adds the
                // vehicles that are missing.
                if (!this.veh_list.Any<VehInfoBox>((Func<VehInfoBox, bool>)(x => (int)x.no == (int)veh_no)))
                {
                    DS.fzRow row = this.dS.fz.NewfzRow();
                    row.fz_no = veh_no;
                    row.tcu_no = curr.segData.tcu_no;
                    row.seg_id = curr.seg_id;
                    // The start position is the segment's position plus the vehicle number. For
                    // example, with getPosFromPoint() at 1000, vehicle 12 starts at 1012. The
                    // seg_id set above is then replaced by the segment whose start..end range
                    // holds that position, or by 0 when none does.
                    row.pos_1 = curr.getPosFromPoint() + (uint)veh_no;
                    CSegment rowSeg = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.start <= row.pos_1 && x.segData.end >= row.pos_1));
                    int segId = rowSeg != null ? rowSeg.seg_id : 0;
                    row.seg_id = (ushort)segId;
                    this.dS.fz.AddfzRow(row);
                    // The box starts with pos_temp equal to pos_1, and actSeg comes from the same
                    // range lookup, so moveVeh begins from a known segment.
                    VehInfoBox veh_box = new VehInfoBox(row, this, this.consoleWrite, this.pars);
                    veh_box.pos_temp = veh_box.row.pos_1;
                    veh_box.actSeg = this.segs_map.Find((Predicate<CSegment>)(x =>
                    {
                        if ((int)x.segData.start <= (int)veh_box.pos_temp)
                            return (int)x.segData.end >= (int)veh_box.pos_temp;
                        return false;
                    }));
                    this.veh_list.Add(veh_box);
                }
            }
        }

        /// <summary>
        /// Chooses a successor among n1, n2 and n3 by comparing a random value from 1 to 99 with
        /// cumulative rates. For example, with next1_rate 60 and next2_rate 30, a value of 45 picks
        /// next1, 75 picks next2 and 95 picks next3. When there is no n2 segment, next1 is always
        /// returned.
        /// </summary>
        private CSegment getNextRandom(CSegment seg)
        {
            byte chance = (byte)new Random().Next(1, 100);
            int n1 = seg.segData.n1;
            int n2 = seg.segData.n2;
            int n3 = seg.segData.n3;
            CSegment next1 = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.id == n1));
            CSegment next2 = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.id == n2));
            CSegment next3 = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.id == n3));
            // A vehicle on the second or third successor blocks the move. Returning null makes
            // moveFw keep the vehicle where it is. Occupancy of the first successor is not checked
            // here.
            if (next2 != null && next2.my_veh_list.Count > 0 || next3 != null && next3.my_veh_list.Count > 0)
                return (CSegment)null;
            if (next2 == null || (int)seg.segData.next1_rate >= (int)chance)
                return next1;
            return (int)seg.segData.next1_rate + (int)seg.segData.next2_rate < (int)chance ? next3 : next2;
        }

        /// <summary>
        /// Moves pos_temp forward by way and returns the segment it ends on. rest is the room left
        /// to the segment end after the step, computed in long so the uint values cannot underflow.
        /// For example, with end 1000, position 980 and way 50, rest is -30, so pos_temp becomes
        /// the next segment's start and the remaining 30 is carried there by recursion. When the
        /// successor is blocked, the current segment is returned and pos_temp keeps its last value.
        /// </summary>
        private CSegment moveFw(uint way, VehInfoBox fz, CSegment vehSeg)
        {
            CSegment current = vehSeg;
            long rest = (long)vehSeg.segData.end - (long)((ulong)fz.pos_temp + (ulong)way);
            if (rest < 0L)
            {
                CSegment seg = this.getNextRandom(current);
                if (seg == null)
                    return vehSeg;
                fz.pos_temp = seg.segData.start;
                return this.moveFw((uint)-rest, fz, seg);
            }
            fz.pos_temp = way + fz.pos_temp;
            return current;
        }

        /// <summary>
        /// Mirrors moveFw toward lower positions. rest is the room above the segment start. An
        /// overshoot jumps to the previous segment's end and carries the remainder there by
        /// recursion.
        /// </summary>
        private CSegment moveBw(uint way, VehInfoBox fz, CSegment vehSeg)
        {
            CSegment current = vehSeg;
            long rest = (long)fz.pos_temp - (long)((ulong)vehSeg.segData.start + (ulong)way);
            if (rest < 0L)
            {
                CSegment prevRandom = this.getPrevRandom(current);
                if (prevRandom == null)
                    return vehSeg;
                fz.pos_temp = prevRandom.segData.end;
                return this.moveBw((uint)-rest, fz, prevRandom);
            }
            fz.pos_temp = fz.pos_temp - way;
            return current;
        }

        /// <summary>
        /// Chooses a predecessor among p1, p2 and p3 with the same 1 to 99 draw. The split uses the
        /// segment's next1_rate and next2_rate fields, and occupied second or third predecessors
        /// block the move just as in getNextRandom.
        /// </summary>
        private CSegment getPrevRandom(CSegment seg)
        {
            byte chance = (byte)new Random().Next(1, 100);
            int p1 = seg.segData.p1;
            int p2 = seg.segData.p2;
            int p3 = seg.segData.p3;
            CSegment prev1 = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.id == p1));
            CSegment prev2 = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.id == p2));
            CSegment prev3 = this.segs_map.Find((Predicate<CSegment>)(x => x.segData.id == p3));
            if (prev2 != null && prev2.my_veh_list.Count > 0 || prev3 != null && prev3.my_veh_list.Count > 0)
                return (CSegment)null;
            if (prev2 == null || (int)seg.segData.next1_rate >= (int)chance)
                return prev1;
            return (int)seg.segData.next1_rate + (int)seg.segData.next2_rate < (int)chance ? prev3 : prev2;
        }

        /// <summary>
        /// Computes one simulation step for one vehicle and writes the result back into its fz row.
        /// It returns false when segs_map is empty or a speed or gap lookup fails, which ends the
        /// current tick. The row being edited is skipped, and the method returns true for it.
        /// </summary>
        private bool moveVeh(VehInfoBox veh)
        {
            if (veh.row == this.rowEditing)
                return true;
            uint pos = veh.row.pos_1;
            if (veh == null)
                return true;
            if (this.segs_map.Count == 0)
                return false;
            // If actSeg is missing or fails the range test, the segment is looked up again by
            // pos_1. If nothing matches, segs_map[0] is used for this step, but actSeg is left as
            // it was.
            CSegment seg = veh.actSeg;
            if (seg == null || seg.segData.start < pos || seg.segData.end > pos)
                seg = this.segs_map.Find((Predicate<CSegment>)(x =>
                {
                    if ((int)x.segData.start <= (int)veh.row.pos_1)
                        return (int)x.segData.end >= (int)veh.row.pos_1;
                    return false;
                }));
            if (seg == null)
                seg = this.segs_map[0];
            else
                veh.actSeg = seg;
            // First throws when no row has a tabIndex in speed_table_index and nr equal to
            // id_v_axis1. The catch shows dlg_0050 with that id and pos_pt, then stops the
            // simulation.
            DS.dataRow speedRow;
            try
            {
                speedRow = this.dS.data.First<DS.dataRow>((Func<DS.dataRow, bool>)(x =>
                {
                    if (this.speed_table_index.Contains((byte)x.tabIndex))
                        return (int)x.nr == (int)seg.segData.id_v_axis1;
                    return false;
                }));
            }
            catch
            {
                CLang.MsgDlg("dlg_0050", new object[2]
                {
                    (object) seg.segData.id_v_axis1,
                    (object) seg.pos_pt
                }, MessageBoxButtons.OK, MessageBoxIcon.Hand, (IWin32Window)null);
                this.virtin_stop();
                return false;
            }
            // The rise in speed is capped at one sixth of the table speed per step, and a drop of
            // more than a quarter of the last speed is eased to 5/6 of the last speed. For
            // example, table 120 with last 60 becomes 80; table 30 with last 80 becomes about
            // 66.7.
            double velo = (double)(ushort)speedRow.value_dec;
            double veloDiff = velo - veh.lastVelo;
            if (veloDiff > velo / 6.0)
                velo = veh.lastVelo + velo / 6.0;
            if (veloDiff < veh.lastVelo / -4.0)
                velo = veh.lastVelo * 5.0 / 6.0;
            veh.lastVelo = velo;
            // The limited speed is scaled by simu_ratio_v before the gap, target and stop limits
            // are applied.
            double val = velo * this.pars.simu_ratio_v;
            DS.dataRow gapRow;
            try
            {
                // A gap row missing from the gap tables shows dlg_0051 and stops the simulation,
                // in the same way as a missing speed row.
                gapRow = this.dS.data.First<DS.dataRow>((Func<DS.dataRow, bool>)(x =>
                {
                    if (this.gap_table_index.Contains((byte)x.tabIndex))
                        return (int)x.nr == (int)seg.segData.id_distance;
                    return false;
                }));
            }
            catch
            {
                CLang.MsgDlg("dlg_0051", new object[2]
                {
                    (object) seg.segData.id_v_axis1,
                    (object) seg.pos_pt
                }, MessageBoxButtons.OK, MessageBoxIcon.Hand, (IWin32Window)null);
                this.virtin_stop();
                return false;
            }
            double veloGap = val;
            double veloTarget = val;
            double veloStop = val;
            // When dS.data has no row with tabIndex 5 and this id_distance, the gap defaults to
            // 1500. minGap adds the vehicle length; for example, a gap of 1500 and veh_len 400
            // give 1900.
            double gap = this.dS.data.Select("tabIndex = 5 and nr = " + seg.segData.id_distance.ToString()).Length == 0 ? 1500.0 : gapRow.value_dec;
            double minGap = gap + (double)this.pars.veh_len;
            // This is the distance to the vehicle ahead minus the vehicle length, floored at zero.
            ushort freeDistance = (double)veh.row.distance > (double)this.pars.veh_len ? (ushort)((int)veh.row.distance - this.pars.veh_len) : (ushort)0;
            // The first zero-distance vehicle seen while first_zero is set moves one unit and
            // clears the flag. Every other vehicle takes the normal path.
            if (this.first_zero && (int)veh.row.distance == 0)
            {
                val = 1.0;
                this.first_zero = false;
            }
            else
            {
                // Once the free distance falls below num_acceleration, speed scales with the
                // distance beyond minGap divided by half of minGap. With minGap 1900, a distance
                // of 2850 gives a factor of 1, a distance of 2375 gives 0.5, and 1900 or less
                // gives 0.
                if ((double)freeDistance < (double)this.num_acceleration.Value)
                    veloGap *= ((double)veh.row.distance < minGap ? 0.0 : (double)veh.row.distance - minGap) / (0.5 * minGap);
                // The target and stop distances slow the vehicle in proportion below minGap. The
                // stop limit applies only when stoppAtPositionPoint is set.
                if ((double)veh.target_pos_distance < minGap)
                    veloTarget *= (double)veh.target_pos_distance / minGap;
                if ((double)veh.stop_pos_distance < minGap && veh.stoppAtPositionPoint)
                    veloStop *= (double)veh.stop_pos_distance / minGap;
                double veloMin = Math.Min(Math.Min(veloGap, veloTarget), veloStop);
                // The lowest of the three speeds becomes a distance per tick: speed times the
                // tick's milliseconds divided by 1000. For example, speed 500 over 100 ms gives
                // 50. Values below 5 are raised to 5, then capped by the target distance, the stop
                // distance and the room beyond minGap. A vehicle at or inside minGap therefore
                // gets 0.
                double cyclesPerSecond = 1000.0 / (double)this.thr1_fz_time;
                double way = veloMin / cyclesPerSecond;
                double minWay = way < 5.0 ? 5.0 : way;
                val = Math.Min(minWay, Math.Min((double)Math.Min(veh.target_pos_distance, veh.stop_pos_distance), (double)veh.row.distance < minGap ? 0.0 : (double)veh.row.distance - minGap));
            }
            // tcu_no is mapped to a row of tcuDT: a tcu_no equal to tcu_min maps to row 1, and row
            // 0 is never used. Driving needs that row to be in the table, its error to be zero,
            // bit 0 of its command to be set, and releaseDrive. Otherwise the step is 0, but the
            // write-back below still runs.
            int tcuIndex = seg != null ? seg.segData.tcu_no - this.pars.tcu_min + 1 : 0;
            bool tcuReady = tcuIndex > 0 && tcuIndex < this.tcuDT.Rows.Count && (int)this.tcuDT[tcuIndex].error == 0 && ((int)this.tcuDT[tcuIndex].command & 1) > 0;
            if (!veh.releaseDrive || !tcuReady)
                val = 0.0;
            // pos_temp is reset from the stored position before moving, because moveFw and moveBw
            // work on pos_temp. If both direction flags are set, both moves run in turn.
            veh.pos_temp = veh.row.pos_1;
            if (seg != null)
            {
                if (veh.bForward)
                    veh.actSeg = this.moveFw((uint)val, veh, seg);
                if (veh.bBackward)
                    veh.actSeg = this.moveBw((uint)val, veh, seg);
            }
            // Both distances are reset to max_search_distance after they have been used for this
            // step.
            veh.stop_pos_distance = veh.target_pos_distance = this.pars.max_search_distance;
            // Only fields whose values differ are written into the row.
            if (veh.row.pos_1 != veh.pos_temp)
                veh.row.pos_1 = veh.pos_temp;
            if (veh.actSeg != null)
            {
                if ((int)veh.row.seg_id != (int)veh.actSeg.seg_id)
                    veh.row.seg_id = veh.actSeg.seg_id;
                if ((int)veh.row.tcu_no != (int)veh.actSeg.segData.tcu_no)
                    veh.row.tcu_no = veh.actSeg.segData.tcu_no;
                if (veh.row.pos_pt != veh.actSeg.segData.pos_pt)
                    veh.row.pos_pt = veh.actSeg.segData.pos_pt;
            }
            // Any segment reserved under this vehicle's number is released after each step.
            foreach (CSegment mapSeg in this.segs_map)
            {
                if ((int)mapSeg.reserved == (int)veh.no)
                    mapSeg.reserved = (ushort)0;
            }
            return true;
        }

        /// <summary>
        /// thr1_fz_time is the time in milliseconds since the last run. Steps run only when it is
        /// between 1 and 2999, so the first call, or a call after a pause of 3 s or more, only
        /// records the time. A failed step returns before simu_time is updated, so the next call
        /// measures from the older time.
        /// </summary>
        private void performVehSimulations()
        {
            this.thr1_fz_time = Environment.TickCount - this.simu_time;
            if (this.thr1_fz_time > 0 && this.thr1_fz_time < 3000)
            {
                int index = 0;
                while (index < this.veh_list.Count)
                {
                    VehInfoBox veh = this.veh_list[index];
                    if (!this.moveVeh(veh))
                        return;
                    // If a different vehicle sits at this index after the step, the same index is
                    // visited again rather than skipped.
                    if (index < this.veh_list.Count && veh == this.veh_list[index])
                        ++index;
                }
            }
            this.simu_time = Environment.TickCount;
        }

        /// <summary>
        /// Starts at a random number from 1 to max_veh_no - 1 and counts up to the first number not
        /// used in veh_list. For example, with a start of 40 and vehicles 40 and 41 present, it
        /// returns 42.
        /// </summary>
        private ushort genFzNo()
        {
            ushort start = (ushort)new Random().Next(1, (int)this.pars.max_veh_no);
            ushort candidate = start;
            while ((int)candidate <= (int)this.pars.max_veh_no)
            {
                ushort no = candidate;
                if (!this.veh_list.Any<VehInfoBox>((Func<VehInfoBox, bool>)(x => (int)x.no == (int)no)))
                    break;
                candidate = (ushort)(no + 1);
            }
            return candidate;
        }

        /// <summary>
        /// The second text box and the second add item are enabled only while the simulation is
        /// active. The first box is prefilled with the current vehicle's number when the simulation
        /// is active and a vehicle is current; otherwise it gets a free generated number.
        /// </summary>
        private void context_menu_Opening(object sender, CancelEventArgs e)
        {
            bool active = this.menu_virtin_activate.Checked;
            this.menu_simu_veh2.Enabled = this.menu_virtin_veh_txt2.Enabled = active;
            if (this.menu_virtin_activate.Checked && this.veh_current != null)
                this.menu_virtin_veh_txt.Text = this.veh_current.no.ToString();
            else
                this.menu_virtin_veh_txt.Text = this.genFzNo().ToString();
        }

        /// <summary>
        /// Removes the vehicle's fz row, its VehInfoBox, and any copies with the same number in
        /// vehDT_temp. Clearing veh_current first means it never points to the deleted box. If no
        /// vehicle matches, only the text boxes and the refresh flag change.
        /// </summary>
        private void deleteFz(ushort no)
        {
            if (this.veh_current != null && (int)no == (int)this.veh_current.no)
                this.veh_current = (VehInfoBox)null;
            VehInfoBox veh = this.veh_list.Find((Predicate<VehInfoBox>)(x => (int)x.no == (int)no));
            if (veh != null)
            {
                this.dS.fz.RemovefzRow(veh.row);
                this.veh_list.Remove(veh);
                foreach (DS.fzRow fzRow in this.vehDT_temp.Select("fz_no = " + no.ToString()))
                {
                    this.vehDT_temp.RemovefzRow(fzRow);
                }
            }
            ToolStripTextBox stripTextBox1 = this.menu_virtin_veh_txt;
            ToolStripTextBox stripTextBox2 = this.menu_virtin_veh_txt2;
            string str;
            // The same generated number is written into both menu text boxes.
            stripTextBox2.Text = str = this.genFzNo().ToString();
            stripTextBox1.Text = str;
            this.bRefreshVehList = true;
        }

        private void panel_fz_info_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.refresh_fz_info(true);
        }

        /// <summary>
        /// Builds a DataTable.Select filter from the table_defs rows whose ref_column equals colNo.
        /// It starts from "tabIndex = 99" so each clause can be joined with "or". Tables with
        /// tab_id 29 or higher match veh_type; lower ones match fz_type 0. Both accept the tcu
        /// number from txt_tcu_no or 0. For example, tab_id 5 with tcu 3 adds "( 5 = tabIndex and
        /// fz_type = 0 and ( tcu_no = 3 or tcu_no = 0 ))".
        /// </summary>
        private string selectString(int colNo, out string headerStr, byte veh_type = 0)
        {
            string filter = "tabIndex = 99";
            DataRow[] dataRowArray = this.dS.table_defs.Select("ref_column = " + colNo.ToString());
            byte tcuNo = dravivio.DRAVIVIO.parse2byte((object)this.txt_tcu_no.Text);
            headerStr = "";
            foreach (DS.table_defsRow table_defsRow in dataRowArray)
            {
                if ((int)table_defsRow.tab_id >= 29)
                    filter = filter + " or ( tabIndex = " + table_defsRow.tab_id.ToString() + " and fz_type = " + veh_type.ToString() + " and ( tcu_no = " + tcuNo.ToString() + " or tcu_no = 0 ))";
                else
                    filter = filter + " or ( " + table_defsRow.tab_id.ToString() + " = tabIndex and fz_type = 0 and ( tcu_no = " + tcuNo.ToString() + " or tcu_no = 0 ))";
                headerStr = headerStr + table_defsRow.name + " / ";
            }
            // The trailing " / " separator is cut off the header text. The header stays empty when
            // no definitions match.
            if (headerStr.Length > 0)
                headerStr = headerStr.Substring(0, headerStr.Length - 3);
            // tab_group_len counts the non-zero bytes1 to bytes10 fields of the first matching
            // definition, and is 0 when none match. grid_indizes_CellPainting uses it to shade
            // rows in groups.
            this.tab_group_len = 0;
            if (dataRowArray.Length != 0)
            {
                for (int index = 1; index <= 10; ++index)
                {
                    if (dravivio.DRAVIVIO.parse2int(dataRowArray[0]["bytes" + index.ToString()]) != 0)
                        ++this.tab_group_len;
                }
            }
            return filter;
        }

        /// <summary>
        /// Removes the LightGreen highlight. The picker stays open when focus moved to its grid or
        /// buttons; any other target hides it and forgets act_textbox.
        /// </summary>
        private void txt_index_leave(object sender, EventArgs e)
        {
            if (((Control)sender).BackColor == Color.LightGreen)
                ((Control)sender).BackColor = SystemColors.Window;
            if (this.grid_indizes.Focused || this.btn_index_ok.Focused || this.btn_index_cancel.Focused)
                return;
            this.panel_indizes.Hide();
            this.act_textbox = (TextBox)null;
        }

        /// <summary>
        /// Rows are shaded in groups of tab_group_len. With 3, rows 0 to 2 are light blue, rows 3
        /// to 5 use the default colour, and so on; a value of 0 counts as 1. A selected row in the
        /// focused grid is dark grey, and the current cell is always yellow-green.
        /// </summary>
        private void grid_indizes_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            DataGridView dataGridView = (DataGridView)sender;
            SolidBrush solidBrush;
            if (dataGridView.Rows[e.RowIndex].Selected && ((Control)sender).Focused)
                solidBrush = new SolidBrush(Color.DarkGray);
            else if (e.RowIndex / (this.tab_group_len > 0 ? this.tab_group_len : 1) % 2 > 0)
                solidBrush = new SolidBrush(e.CellStyle.BackColor);
            else
                solidBrush = new SolidBrush(Color.LightBlue);
            if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex] == dataGridView.CurrentCell)
                solidBrush = new SolidBrush(Color.YellowGreen);
            e.Graphics.FillRectangle((Brush)solidBrush, e.CellBounds);
            // Content and border are painted over the custom background, and Handled stops the
            // default painting from covering it.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.ContentForeground | DataGridViewPaintParts.Border);
            e.Handled = true;
        }

        private void btn_index_cancel_Click(object sender, EventArgs e)
        {
            this.panel_indizes.Hide();
        }

        /// <summary>
        /// Copies the nr cell of the current picker row into the text box that opened the picker,
        /// applies it through setSelValue, and hides the panel. Nothing happens without a current
        /// row or an active text box.
        /// </summary>
        private void btn_index_ok_Click(object sender, EventArgs e)
        {
            if (this.grid_indizes.CurrentRow == null || this.act_textbox == null)
                return;
            this.act_textbox.Focus();
            this.act_textbox.Text = this.grid_indizes.CurrentRow.Cells[this.grid_indizes_nr.Index].Value.ToString();
            this.setSelValue(this.act_textbox);
            this.panel_indizes.Hide();
        }

        /// <summary>
        /// A double-click on the picker grid acts like the OK button.
        /// </summary>
        private void grid_indizes_DoubleClick(object sender, EventArgs e)
        {
            this.btn_index_ok.PerformClick();
        }

        private void btn_tcp_min_len_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Even rows alternate between the back colour and the back colour darkened by 30 per
        /// channel, column by column. Odd rows alternate between two greens, and selected rows use
        /// the selection colour.
        /// </summary>
        private void grid_tcu_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            Color color;
            if (((DataGridView)sender).Rows[e.RowIndex].Selected)
            {
                color = e.CellStyle.SelectionBackColor;
            }
            else
            {
                if (e.RowIndex % 2 == 0)
                {
                    if (e.ColumnIndex % 2 > 0)
                        color = e.CellStyle.BackColor;
                    else
                        color = Color.FromArgb((int)e.CellStyle.BackColor.R - 30, (int)e.CellStyle.BackColor.G - 30, (int)e.CellStyle.BackColor.B - 30);
                }
                else
                    color = e.ColumnIndex % 2 <= 0 ? Color.FromArgb(59, 225, 129) : Color.FromArgb(89, 255, 159);
            }
            bool alarm = false;
            string text = e.Value.ToString();
            // Columns 1 to 3 are shown as hex. Column 3 raises an alarm when it is not "0x00", and
            // column 2 raises one when any bit in 96 (0x20 or 0x40) is set.
            if (e.ColumnIndex >= 1 && e.ColumnIndex <= 3)
            {
                text = DRAVIVIO.int2hex((long)dravivio.DRAVIVIO.parse2int(e.Value), DRAVIVIO.TABTYP.B, true);
                alarm = e.ColumnIndex == 3 && text != "0x00" || e.ColumnIndex == 2 && (dravivio.DRAVIVIO.parse2int(e.Value) & 96) > 0;
            }
            if (e.ColumnIndex == 0 && text == "0")
                text = "MCU";
            // The row numbered 0 is labelled MCU in column 0. Its vehicle-count cell shows
            // veh_cnt_current and its registration-count cell is left blank.
            if (this.grid_tcu.Rows[e.RowIndex].Cells[this.grid_tcu_number.Index].Value.ToString() == "0")
            {
                if (e.ColumnIndex == this.grid_tcu_fz_count.Index)
                    text = this.veh_cnt_current.ToString();
                if (e.ColumnIndex == this.grid_tcu_reg_count.Index)
                    text = "";
            }
            // Columns after 3 turn red once cells 4 and 5 together reach max_veh_count_per_tcu.
            // For example, 10 + 6 with a maximum of 16 raises the alarm.
            alarm |= e.ColumnIndex > 3 && !(dravivio.DRAVIVIO.parse2int(this.grid_tcu.Rows[e.RowIndex].Cells[4].Value) + dravivio.DRAVIVIO.parse2int(this.grid_tcu.Rows[e.RowIndex].Cells[5].Value) < this.pars.max_veh_count_per_tcu);
            if (alarm)
                color = Color.Tomato;
            e.Graphics.FillRectangle((Brush)new SolidBrush(color), e.CellBounds);
            // Only the border is painted by the grid; the text is drawn in black, offset by 2
            // pixels.
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
            e.Graphics.DrawString(text, e.CellStyle.Font, (Brush)Brushes.Black, (float)(e.CellBounds.X + 2), (float)(e.CellBounds.Y + 2), StringFormat.GenericDefault);
            e.Handled = true;
        }

        private void panel_plant_Paint(object sender, PaintEventArgs e)
        {
        }

        private void txt_index_click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Acts only on a right-button release with Alt held. It empties panel_plant_ref one
        /// control at a time, then prints the form's component listing, prefixed with the form
        /// name, to the console.
        /// </summary>
        private void pictureBox1_MouseUp(object sender, MouseEventArgs e)
        {
            if ((Control.ModifierKeys & Keys.Alt) != Keys.Alt)
                return;
            if (e.Button == MouseButtons.Right)
            {
                while (this.panel_plant_ref.Controls.Count > 0)
                    this.panel_plant_ref.Controls.RemoveAt(0);
                Console.WriteLine(CLang.listComponents((Control)this, this.Name + "_"));
            }
        }

        /// <summary>
        /// Selected segments return to bIsNone when the mouse leaves the map panel.
        /// </summary>
        private void panel_map_MouseLeave(object sender, EventArgs e)
        {
            foreach (CSegment seg in this.segs_sel)
                seg.actState = SEGSTATE.bIsNone;
        }

        private void txt_mcu_cmd_MouseDown(object sender, MouseEventArgs e)
        {
        }

        /// <summary>
        /// Writes a prefix into the ferr_no cell of each selected vehicle row: "0x00" when the
        /// value is zero, "0x40" otherwise. The prefix is followed by int2hex of the value, called
        /// with false where the other setters pass true.
        /// </summary>
        private void setFzState_Err(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_veh.SelectedRows)
            {
                selectedRow.Cells[this.ferr_no.Index].Value = (object)((value == (byte)0 ? "0x00" : "0x40") + dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, false));
                this.grid_veh.InvalidateRow(selectedRow.Index);
            }
        }

        /// <summary>
        /// This setter and the ones below write the int2hex text of the value into one column of
        /// every selected row. Each row is then invalidated so the custom cell painting redraws it.
        /// </summary>
        private void setFzState_A(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_veh.SelectedRows)
            {
                selectedRow.Cells[this.state_a.Index].Value = (object)dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, true);
                this.grid_veh.InvalidateRow(selectedRow.Index);
            }
        }

        private void setFzState_B(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_veh.SelectedRows)
            {
                selectedRow.Cells[this.state_b.Index].Value = (object)dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, true);
                this.grid_veh.InvalidateRow(selectedRow.Index);
            }
        }

        private void setFzState_C(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_veh.SelectedRows)
            {
                selectedRow.Cells[this.state_c.Index].Value = (object)dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, true);
                this.grid_veh.InvalidateRow(selectedRow.Index);
            }
        }

        private void setFzState_D(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_veh.SelectedRows)
            {
                selectedRow.Cells[this.state_d.Index].Value = (object)dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, true);
                this.grid_veh.InvalidateRow(selectedRow.Index);
            }
        }

        /// <summary>
        /// The TCU setters work on the selected grid_tcu rows, in the same way as the vehicle
        /// setters work on grid_veh.
        /// </summary>
        private void setTCUState(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_tcu.SelectedRows)
            {
                selectedRow.Cells[this.grid_tcu_state.Index].Value = (object)dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, true);
                this.grid_tcu.InvalidateRow(selectedRow.Index);
            }
        }

        private void setTCUError(byte value)
        {
            foreach (DataGridViewRow selectedRow in this.grid_tcu.SelectedRows)
            {
                selectedRow.Cells[this.grid_tcu_error.Index].Value = (object)dravivio.DRAVIVIO.int2hex((long)value, DRAVIVIO.TABTYP.B, true);
                this.grid_tcu.InvalidateRow(selectedRow.Index);
            }
        }
    }
}
