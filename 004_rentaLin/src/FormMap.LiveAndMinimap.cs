/*
 * Serves live vehicle data and draws the track map for this form. Incoming PROFINET read requests
 * and TCP acyclic jobs are answered from veh_list. getDistanceForward/getDistanceBackward walk the
 * segment graph in segs_map to find the free distance ahead of or behind a vehicle, and they use
 * tcu_fz_counts, which btn_live_start rebuilds before the process timer restarts. Painting of the
 * map and minimap is guarded by the shared drawing and clipping flags, and the minimap drag sets
 * the main map's zoom and scroll. The vehicle info panel and grid_veh are kept in step with
 * veh_current.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using static Profinet.ProfinetIO;
using ProfinetSlave;
using SPS_Simu;
using dravivio;

namespace rentaLin
{
  public partial class FormMap : Form
  {
    /// <summary>
    /// Answers every delayed request from veh_list by its index. Requests whose state_lb is above
    /// zero go to ResList and become pn_slave.lstReadState. Every request is collected in doneReq,
    /// answered ones leave ReqList, and timed-out ones are dropped from both lists.
    /// </summary>
    private void processPNReadReq(List<CReadRequest> ReqList, List<CReadRequest> ResList)
    {
      List<CReadRequest> doneReq = new List<CReadRequest>();
      foreach (CReadRequest rr in ReqList)
      {
        if (rr.bDelayed)
        {
          switch (rr.idx)
          {
            case Index.FAHRZEUG:
              // When no vehicle has the requested number, the request gets error byte 0xB8 and the
              // break leaves the switch early.
              if (veh_list.Count(x => x.no == rr.veh_no) == 0)
              {
                rr.setAnswer(0xB8);
                break;
              }
              // Status 1 plus the bytes of the vehicle row's target position.
              uint targetpos = veh_list.First(x => x.no == rr.veh_no).row.target_pos;
              rr.setAnswer(1, DRAVIVIO.GetBytes(targetpos));
              break;
            case Index.TYP:
              if (veh_list.Count(x => x.no == rr.veh_no) == 0)
              {
                rr.setAnswer(0xB8);
                break;
              }
              VehInfoBox v = veh_list.First(x => x.no == rr.veh_no);
              // The type is sent as a 16-bit value; GetBytes gets the extra true argument here,
              // unlike the FAHRZEUG case.
              rr.setAnswer(1, DRAVIVIO.GetBytes((UInt16)v.row.type, true));
              break;
            case Index.LINK:
              if (veh_list.Count(x => x.no == rr.veh_no) == 0)
              {
                rr.setAnswer(0xB8);
                break;
              }
              VehInfoBox vi = veh_list.First(x => x.no == rr.veh_no);
              // The row's data bytes are passed on as they stand.
              rr.setAnswer(1, vi.row.data);
              break;
            default:
              // Since && binds tighter than ||, indices 0x10–0x23 or 0x2C–0x2F go to
              // ReadRequestFromTable, and any other index gets 0xB0.
              if ((UInt16)rr.idx >= 0x10 && (UInt16)rr.idx <= 0x23 || (UInt16)rr.idx >= 0x2C && (UInt16)rr.idx <= 0x2F)
                ReadRequestFromTable(rr);
              else
                rr.setAnswer(0xB0);
              break;
          }
        }
        // This check also runs for requests that were not delayed, so a request answered earlier
        // is handed over here as well.
        if (rr.state_lb > 0)
        {
          ResList.Add(rr);
          pn_slave.lstReadState = rr;
        }
        doneReq.Add(rr);
      }
      // Removal happens after the first loop because changing ReqList inside its own foreach would
      // throw InvalidOperationException. The loop covers all of ResList, including entries added
      // by earlier calls.
      foreach (CReadRequest rr in ResList)
      {
        ReqList.Remove(rr);
        if (rr.bTimeout)
        {
          doneReq.Add(rr);
        }
      }
      // A timed-out request is removed from both lists, so an answered request that timed out is
      // not kept in ResList.
      foreach (CReadRequest rr in doneReq)
      {
        if (rr.bTimeout)
        {
          ResList.Remove(rr);
          ReqList.Remove(rr);
        }
      }
    }

    /// <summary>
    /// Takes jobs off the front of tcp.jobs and answers them against veh_list. get_set 0x0E copies
    /// vehicle values into the job and 0x10 writes job data into the vehicle. Jobs with any other
    /// get_set go to ResList unchanged.
    /// </summary>
    private void processTCPAcyclicJobs(List<C_acyclic> ReqList, List<C_acyclic> ResList)
    {
      while (ReqList.Count > 0)
      {
        C_acyclic job = tcp.jobs[0];
        tcp.jobs.Remove(job);
        // Jobs with idx 0xFF are also added to tcp.answers; in the 0x0E and 0x10 branches they
        // then reach the default case and get error 0xB0.
        if (job.idx == 0xFF)
          tcp.answers.Add(job);
        VehInfoBox v = null;
        switch (job.get_set)
        {
          case 0x0E:
            {
              switch (job.idx)
              {
                case (byte)Index.TYP:
                  // A 0x0E job must arrive with len 4. The answer adds its data size: 2 bytes for
                  // the type gives 6, 4 bytes for the target position gives 8.
                  if (job.len != 4)
                    setJobError(job, 0xFF);
                  else
                  {
                    v = veh_list.Find(x => x.no == job.fz_no);
                    if (v == null)
                      setJobError(job, 0xB8);
                    else
                    {
                      job.data = new byte[] { v.type, 0 };
                      job.len = 6;
                      job.state = 0x01;
                    }
                  }
                  break;
                case (byte)Index.FAHRZEUG:
                  if (job.len != 4)
                    setJobError(job, 0xFF);
                  else
                  {
                    v = veh_list.Find(x => x.no == job.fz_no);
                    if (v == null)
                      setJobError(job, 0xB8);
                    else
                    {
                      job.data = DRAVIVIO.GetBytes(v.target_pos);
                      job.len = 8;
                      job.state = 0x01;
                    }
                  }
                  break;
                default:
                  setJobError(job, 0xB0);
                  break;
              }
              break;
            }
          case 0x10:
            {
              switch (job.idx)
              {
                case (byte)Index.TYP:
                  // A 0x10 job's len includes its data, so 6 for a 2-byte type and 8 for a 4-byte
                  // position. Only data[0] is stored as the type. The answer shrinks back to len
                  // 4.
                  if (job.len != 6)
                    setJobError(job, 0xFF);
                  else
                  {
                    v = veh_list.Find(x => x.no == job.fz_no);
                    if (v == null)
                      setJobError(job, 0xB8);
                    else
                    {
                      v.type = job.data[0];
                      job.len = 4;
                      job.state = 0x01;
                    }
                  }
                  break;
                case (byte)Index.FAHRZEUG:
                  if (job.len != 8)
                    setJobError(job, 0xFF);
                  else
                  {
                    v = veh_list.Find(x => x.no == job.fz_no);
                    if (v == null)
                      setJobError(job, 0xB8);
                    else
                    {
                      v.target_pos = DRAVIVIO.ToUInt32(job.data, 0);
                      job.len = 4;
                      job.state = 0x01;
                    }
                  }
                  break;
                default:
                  setJobError(job, 0xB0);
                  break;
              }
              break;
            }
        }
        ResList.Add(job);
      }
    }
    /// <summary>
    /// Marks the job failed with state 0x80, stores the error code, and sets len to 4, so the
    /// answer carries no data.
    /// </summary>
    private void setJobError(C_acyclic job, byte err)
    {
      job.state = 0x80;
      job.err = err;
      job.len = 4;
    }

    /// <summary>
    /// Returns the free distance ahead of fz, capped at pars.max_search_distance. distance is the
    /// length already covered before start on seg. As side effects it sets fz.stop_pos_distance,
    /// but only while it still equals max_search_distance, so the first stop found wins. It also
    /// sets fz.target_pos_distance and may reserve the next segment. The path is followed along n1
    /// with depth-1, and n1/n2 are probed as branches with depth 1 and isBrunch set.
    /// </summary>
    public UInt16 getDistanceForward(VehInfoBox fz, CSegment seg, byte depth, uint start, UInt16 distance, bool isBrunch)
    {
      if (fz.no == _fz_no)
      {
        _fz_no = fz.no;
      }
      UInt16 distance_next_fz = pars.max_search_distance;
      // Finds the nearest other vehicle beyond start. With start 100 and vehicles at pos_1 150 and
      // 400, distance_next_fz becomes 50.
      foreach (VehInfoBox v in seg.my_veh_list)
      {
        if (v == fz || v.row.pos_1 <= start)
          continue;
        distance_next_fz = (UInt16)Math.Min(v.row.pos_1 - start, distance_next_fz);
      }
      // A flag 0x80 segment stops at its midpoint and a flag 0x40 segment stops 30 before its end,
      // and only while cmd_a bit 0x4 is clear. Example: start 200, end 600, start point 250,
      // distance 0 gives a midpoint of 400 and a stop distance of 150.
      if ((seg.segData.flag & 0x80) > 0 && (fz.row.cmd_a & 0x4) == 0  && fz.stop_pos_distance == pars.max_search_distance)
      {
        uint stop_pos = (uint)((seg.segData.end - seg.segData.start) / 2 + seg.segData.start);
        if(stop_pos >= start)
          fz.stop_pos_distance = stop_pos - start + distance;
      }
      else
        if ((seg.segData.flag & 0x40) > 0 && (fz.row.cmd_a & 0x4) == 0 && fz.stop_pos_distance == pars.max_search_distance)
      {
        uint stop_pos = (uint)(seg.segData.end - 30);
        if(stop_pos >= start)
          fz.stop_pos_distance = stop_pos - start + distance;
      }
      // Counts only while the target lies between start and the segment end and the vehicle has
      // not passed it. With distance 300, start 100 and target 250, the result is 450.
      if (fz.target_pos >= start && fz.target_pos <= seg.segData.end &&  fz.pos_temp <= fz.target_pos)
        fz.target_pos_distance = distance - start + fz.target_pos;
      // A found vehicle ends the search. A branch probe that finds none returns the maximum, so an
      // empty branch never shortens the result.
      if (distance_next_fz < pars.max_search_distance)
        return  (UInt16)Math.Min(distance + distance_next_fz, pars.max_search_distance);
      else
        if (isBrunch)
        return pars.max_search_distance;

      // depth counts the segments still to visit. At depth 1, next_depth is 0 and the code falls
      // through to the segment-end return.
      byte next_depth = (byte)(depth - 1);
      if (next_depth > 0)
      {
        CSegment next = this.segs_map.Find(x => x.seg_id == seg.segData.n1);
        if (next != null)
        {
          // A segment reserved by another vehicle blocks the path unless menu_virtin_activate is
          // checked. The distance returned does not include the rest of this segment.
          if (next.reserved > 0 && next.reserved != fz.no && !menu_virtin_activate.Checked)
          {
            return distance;
          }

          // Only a call made with depth 8 reserves. It does so only when the next segment is empty
          // and its p1 is not the current segment.
          if (depth == 8)
          {
            if (next.my_veh_list.Count == 0 && next.segData.p1 != seg.seg_id)
              next.reserved = (UInt16)fz.no;
          }

          // The next segment has a second predecessor p2 that is not this one. If a vehicle sits
          // on that segment, the path stops here.
          if (next.segData.p2 > 0 && next.segData.p2 != seg.seg_id)
          {
            CSegment next2 = segs_map.Find(x => x.seg_id == next.segData.p2);
            if (next2.my_veh_list.Count > 0)
              return (UInt16)distance;
          }

          // Entering a different TCU that already holds pars.max_veh_count_per_tcu vehicles blocks
          // the path. tcu_fz_counts needs an entry for every tcu_no used.
          if (tcu_fz_counts[next.segData.tcu_no] >= pars.max_veh_count_per_tcu && seg.segData.tcu_no != next.segData.tcu_no)
            return (UInt16)distance;
          UInt16 a = pars.max_search_distance;
          UInt16 a2 = pars.max_search_distance;
          // Probes start at the branch's start with the distance to this segment's end. Example:
          // end 1000, start 400, distance 200 passes 800.
          CSegment brunch = this.segs_map.Find(x => x.seg_id == seg.segData.n1);
          if (brunch != null)
            a = this.getDistanceForward(fz, brunch, 1, brunch.segData.start, (UInt16)(seg.segData.end - start + distance), true);
          CSegment brunch2 = this.segs_map.Find(x => x.seg_id == seg.segData.n2);
          if (brunch2 != null)
            a2 = this.getDistanceForward(fz, brunch2, 1, brunch2.segData.start, (UInt16)(seg.segData.end - start + distance), true);
          // The smallest of the main continuation and the two branch probes wins. n1 is both
          // followed and probed.
          return (UInt16)Math.Min( Math.Min(this.getDistanceForward(fz, next, next_depth, next.segData.start, (UInt16)(seg.segData.end - start + distance), false), a), a2);
        }
      }
      // When there is no next segment or the depth is used up, the result is the rest of this
      // segment, capped at 15000.
      return Math.Min((UInt16)15000, (UInt16)(seg.segData.end - start + distance));
    }

    /// <summary>
    /// Mirrors getDistanceForward toward lower positions. It looks at vehicles with pos_1 below
    /// start, measures to the segment start, follows p1, probes p1/p2 from their end, and checks
    /// n1/n2 where the forward search checks p1/p2.
    /// </summary>
    public UInt16 getDistanceBackward(VehInfoBox fz, CSegment seg, byte depth, uint start, UInt16 distance, bool isBrunch)
    {
      if (fz.no == _fz_no)
      {
        _fz_no = fz.no;
      }
      UInt16 distance_next_fz = pars.max_search_distance;
      foreach (VehInfoBox v in seg.my_veh_list)
      {
        if (v == fz || v.row.pos_1 >= start)
          continue;
        distance_next_fz = (UInt16)Math.Min(start - v.row.pos_1, distance_next_fz);
      }
      // The stop point is still the midpoint or end minus 30. It counts only when it lies at or
      // behind start.
      if ((seg.segData.flag & 0x80) > 0 && (fz.row.cmd_a & 0x4) == 0 && fz.stop_pos_distance == pars.max_search_distance)
      {
        uint stop_pos = (uint)((seg.segData.end - seg.segData.start) / 2 + seg.segData.start);
        if (stop_pos <= start)
          fz.stop_pos_distance = (uint)start - stop_pos + distance;
      }
      else
      if ((seg.segData.flag & 0x40) > 0 && (fz.row.cmd_a & 0x4) == 0 && fz.stop_pos_distance == pars.max_search_distance)
      {
        uint stop_pos = (uint)(seg.segData.end - 30);
        if (stop_pos <= start)
          fz.stop_pos_distance = (uint)start - stop_pos + distance;
      }
      // Example: distance 0, start 500, target 420 with the vehicle at or past 420 gives 80.
      if (fz.target_pos <= start && fz.target_pos >= seg.segData.start && fz.pos_temp >= fz.target_pos)
        fz.target_pos_distance = distance + start - fz.target_pos;
      if (distance_next_fz < pars.max_search_distance)
        return (UInt16)Math.Min(distance + distance_next_fz, pars.max_search_distance);
      else
        if (isBrunch)
          return pars.max_search_distance;

      byte next_depth = (byte)(depth - 1);
      if (next_depth > 0)
      {
        CSegment next = this.segs_map.Find(x => x.seg_id == seg.segData.p1);
        if (next != null)
        {

          if (next.reserved > 0 && next.reserved != fz.no && !menu_virtin_activate.Checked)
          {
            return distance;
          }
          if (depth == 8)
          {
            if (next.my_veh_list.Count == 0 && next.segData.n1 != seg.seg_id)
              next.reserved = (UInt16)fz.no;
          }

          if (next.segData.n2 > 0 && next.segData.n2 != seg.seg_id)
          {
            CSegment next2 = segs_map.Find(x => x.seg_id == next.segData.n2);
            if (next2.my_veh_list.Count > 0)
              return (UInt16)distance;
          }

          if (tcu_fz_counts[next.segData.tcu_no] >= pars.max_veh_count_per_tcu && seg.segData.tcu_no != next.segData.tcu_no)
            return (UInt16)distance;

          UInt16 a = pars.max_search_distance;
          UInt16 a2 = pars.max_search_distance;
          CSegment pre = this.segs_map.Find(x => x.seg_id == seg.segData.p1);
          if (pre != null)
            a = this.getDistanceBackward(fz, pre, 1, pre.segData.end, (UInt16)(start - seg.segData.start + distance), true);
          CSegment pre2 = this.segs_map.Find(x => x.seg_id == seg.segData.p2);
          if (pre2 != null)
            a2 = this.getDistanceBackward(fz, pre2, 1, pre2.segData.end, (UInt16)(start - seg.segData.start + distance), true);

          // The accumulated distance passed on is the length from this segment's start back to
          // start.
          return (UInt16)Math.Min(Math.Min(this.getDistanceBackward(fz, next, next_depth, next.segData.end, (UInt16)(start - seg.segData.start + distance), false), a), a2);
        }
      }
      // The rest of the segment back to its start, capped at 15000.
      return Math.Min((UInt16)15000, (UInt16)(start - seg.segData.start + distance));
    }

    /// <summary>
    /// Returns pos_pt of the first segment in segs_map whose start..end range contains pos and sets
    /// id to that segment. When pos lies on a shared boundary, list order decides which segment is
    /// used. When no segment matches, id and the result are both 0.
    /// </summary>
    private ushort getPosPt(uint pos, ref ushort id)
    {
      CSegment cSegment = segs_map.Find(x => x.segData.start <= pos && pos <= x.segData.end);
      if (cSegment != null)
      {
        id = cSegment.seg_id;
        return cSegment.segData.pos_pt;
      }
      return id = 0;
    }

    /// <summary>
    /// Hides the info panel through refresh_fz_info(true) before veh_list and the table rows are
    /// cleared, so veh_current no longer points at a removed vehicle.
    /// </summary>
    private void clear_fzs()
    {
      foreach (CSegment aSeg in segs_map)
        aSeg.my_veh_list.Clear();
      refresh_fz_info(true);
      veh_list.Clear();
      dS.fz.Rows.Clear();
    }
    private Color getColor()
    {
      return Color.AliceBlue;
    }

    /// <summary>
    /// With clear set or no current vehicle, hides the panel and clears veh_current. Otherwise it
    /// places the panel at the vehicle's vPoint, fills it with the vehicle's info text, sizes it to
    /// that text with a minimum width of 100 and 19 extra pixels in height, and selects the
    /// vehicle's row in grid_veh.
    /// </summary>
    public void refresh_fz_info(bool clear)
    {
      if (clear || veh_current == null)
      {
        panel_fz_info.Visible = false;
        veh_current = null;
        return;
      }
      else
      {
        if (!panel_fz_info.Visible)
        {
          panel_fz_info.Visible = true;
          panel_fz_info.SwitchStatus(true, true);
        }
        else
          panel_map.Invalidate(panel_fz_info.Bounds);
      }
      String s = "";
      try
      {
        panel_fz_info.Visible = true;
        panel_fz_info.SwitchStatus(true, true);
        panel_fz_info.HeaderText = "(F3) - " + veh_current.no.ToString();
        panel_fz_info.Location = veh_current.vPoint;
        Color c = veh_current.getCurrentColor("all");
        veh_current.infotext(ref s);
        // An inactive vehicle shows gray. A Black current color stands for no color and is
        // replaced by a fixed green.
        panel_fz_info.BackColor = !veh_current.row.act ? Color.LightGray : c != Color.Black ? c : Color.FromArgb(255, 89, 255, 159);
        // An RGB sum above 382, half of 765, counts as a light background and gets black text.
        // LightGray sums to 633 and so gets black.
        panel_fz_info.pnlHeader.ForeColor = panel_fz_info.BackColor.R + panel_fz_info.BackColor.G + panel_fz_info.BackColor.B > 382 ? Color.Black : Color.White;
      }
      catch(Exception e)
      {
        consoleWrite("msg_0000", new object[1] { e.Message }, Color.Crimson, true, true);
      }
      // The font is replaced only when the family differs, so a new Font is not made on every
      // refresh.
      if (txt_fz_info.Font.FontFamily != FontFamily.GenericMonospace)
        txt_fz_info.Font = new Font(FontFamily.GenericMonospace, 12, FontStyle.Regular, GraphicsUnit.Pixel);
      txt_fz_info.Text = s;
      var textSize = TextRenderer.MeasureText(txt_fz_info.Text, txt_fz_info.Font);
      txt_fz_info.ClientSize = new Size(Math.Max(100, textSize.Width), textSize.Height - 2);
      panel_fz_info.Width = txt_fz_info.Width;
      panel_fz_info.Height = txt_fz_info.Height + 19;
      panel_fz_info.BringToFront();
      panel_fz_info.Refresh();
      panel_map.Invalidate(panel_fz_info.Bounds);
      if (veh_current != null)
      {
        // Searches the rows only when no row is selected or the current row holds another vehicle
        // number.
        if(grid_veh.SelectedRows.Count == 0 || grid_veh.CurrentRow.Cells[ffz_no.Index].Value.parse2ushort() != veh_current.no)
        {
          foreach (DataGridViewRow r in grid_veh.Rows)
          {
            if (r.Cells[ffz_no.Index].Value.parse2ushort() == veh_current.no)
            {
              grid_veh.CurrentCell = r.Cells[0];
              r.Selected = true;
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Stops the process timer and tells the ADS thread to end. It then waits up to 60 × 50 ms = 3
    /// s for a paint in progress, pumping messages so that paint can finish, and quietly gives up
    /// if drawing is still set. tcu_fz_counts is rebuilt with tcu_max+1 zeros so every TCU index
    /// from 0 to tcu_max is valid for the distance search.
    /// </summary>
    private void btn_live_start_Click(object sender, EventArgs e)
    {
      this.stopTimer = true;
      ton_process_data.Stop();
      adsThreadDone = true;
      adsStatus = -1;
      int cnt = 60;
      while (drawing && cnt > 0)
      {
        System.Threading.Thread.Sleep(50);
        Application.DoEvents();
        cnt--;
      }
      if (cnt == 0)
        return;
      this.processing_data = true;
      this.clear_fzs();
      tcu_fz_counts.Clear();
      for (int i = 0; i <= pars.tcu_max; i++)
        tcu_fz_counts.Add(0);

      // With no ADS connection, it returns before the timer restarts, so stopTimer stays true.
      if (!this.mainForm.ads.connected())
      {
        CLang.MsgDlg("dlg_0004", null, MessageBoxButtons.OK, MessageBoxIcon.Hand);
          return;
      }
      panel_map.Refresh();
      stopTimer = false;
      if (!ton_process_data.Enabled)
        ton_process_data.Start();
      enableButtons();
    }

    private void live_stop()
    {
      this.processing_data = false;
      this.stopTimer = true;
      ton_process_data.Stop();
      enableButtons();
      panel_map.Refresh();
    }
    private void btn_live_stop_Click(object sender, EventArgs e)
    {
      live_stop();
    }

    private void num_ratio_KeyPress(object sender, KeyPressEventArgs e)
    {
      // Only the Enter key (char 13) applies the new ratio.
      if (e.KeyChar != (char)13)
        return;

      setMax();
      cropMinimap();
      setMiniMapRect();
      panel_map.Refresh();
    }

    /// <summary>
    /// The drawing flag stops a nested paint and is also what btn_live_start waits on.
    /// LockWindowUpdate stops the window from updating while drawing, and the finally block always
    /// releases it and clears the flag, even after an exception.
    /// </summary>
    private void panel_map_Paint(object sender, PaintEventArgs e)
    {
      if (drawing)
        return;
      if (e.Graphics.IsClipEmpty)
        return;
      if (e.Graphics.IsVisibleClipEmpty)
        return;
      
      drawing = true;
      try
      {

        e.Graphics.CompositingQuality = CompositingQuality.HighSpeed;
        e.Graphics.InterpolationMode = InterpolationMode.Low;
        e.Graphics.SmoothingMode = SmoothingMode.None;
        e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
        e.Graphics.PixelOffsetMode = PixelOffsetMode.HighSpeed;
        LockWindowUpdate(panel_map.Handle);
        foreach (CSegment ds in segs_map)
          ds.renew(e.Graphics, bInEditMode, bInLiveMode || menu_virtin_activate.Checked);
        // Vehicles are drawn in a second pass so they sit on top of every segment, not just their
        // own.
        foreach (CSegment ds in segs_map)
          ds.renewfzs(e.Graphics, bInEditMode, bInLiveMode || menu_virtin_activate.Checked);
        // Pending new-segment points are drawn as 8×8 circles centered on each point, and points
        // with X or Y equal to 0 are skipped.
        if (paint_new)
          foreach (Point p in newSegmentPoints)
            if (p.X != 0 && p.Y != 0)
              e.Graphics.FillEllipse(new SolidBrush(Color.FromArgb(255, 89, 255, 159)), new Rectangle(new Point(p.X - 4, p.Y - 4), new Size(8, 8)));
        if (selecting)
          e.Graphics.DrawRectangle(new Pen(Color.White, 2), selectingRect);
      }
      catch (Exception ex)
      {
        consoleWrite("msg_0000", new object[1] { ex.Message + " cid=0x0303" }, Color.Crimson, true, true);
      }
      finally
      {
        LockWindowUpdate(IntPtr.Zero);
        drawing = false;
      }
    }

    private void init_timer_Tick(object sender, EventArgs e)
    {
      init_timer.Stop();
    }

    private void btn_edit_mode_stop_Click(object sender, EventArgs e)
    {
      bInEditMode = false;
      enableButtons();
      panel_map.Refresh();
    }

    private void btn_edit_mode_start_Click(object sender, EventArgs e)
    {
      bInEditMode = true;
      enableButtons();
      panel_map.Refresh();
    }

    /// <summary>
    /// Finds the world bounds of all segments, info included, and divides them by the panel size
    /// less offset_map on each side, adding 1. The larger axis ratio wins so both axes fit.
    /// Example: width 12000 across 1000 px with offset 50 gives 12000/900+1 ≈ 14.3.
    /// </summary>
    private void btn_fit_Click(object sender, EventArgs e)
    {
      PointF maxP = new PointF(0f, 0f);
      PointF minP = new PointF(float.MaxValue, float.MaxValue);
      foreach (CSegment ds in segs_map)
      {
        maxP = ds.getMaxWorldInclInfo(maxP);
        minP = ds.getMinWorldInclInfo(minP);
      }
      double x_diff = (double)(maxP.X - minP.X) / (panel_ref.Width - offset_map * 2) + 1;
      double y_diff = (double)(maxP.Y - minP.Y) / (panel_ref.Height - offset_map * 2) + 1;
      ratio_map = Math.Max(x_diff, y_diff);
      zoomInOut(false, new Point(0, 0));
    }

    private void statusStrip1_MouseDown(object sender, MouseEventArgs e)
    {
      MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, e.X + ((StatusStrip)sender).Left, e.Y + ((StatusStrip)sender).Top, e.Delta);
    }

    private void statusStrip1_MouseUp(object sender, MouseEventArgs e)
    {
      MouseEventArgs me = new MouseEventArgs(e.Button, e.Clicks, e.X + ((StatusStrip)sender).Left, e.Y + ((StatusStrip)sender).Top, e.Delta);
    }

    /// <summary>
    /// Clamps a point into the minimap: 5 px from the left, right and bottom, and the top 25 px are
    /// kept out. With width 200, the point (2,10) becomes (5,25) and an X of 198 becomes 195.
    /// </summary>
    private Point correctMmPoint(Point p)
    {
      return new Point(p.X > 5  ? (panel_minimap.Width - p.X > 5 ? p.X : panel_minimap.Width - 5) : 5,
              p.Y >= 25 ? (panel_minimap.Height - p.Y > 5 ? p.Y : panel_minimap.Height - 5) : 25); 
    }

    private void panel_minimap_MouseDown(object sender, MouseEventArgs e)
    {
      // A drag starts when the corrected point is more than 10 px from the right or the bottom
      // edge.
      mm_start = correctMmPoint(e.Location);    
      if (panel_minimap.Width - mm_start.X > 10 ||
          panel_minimap.Height - mm_start.Y > 10)
      {
        clipping_mode = true;
        clip_new = new Rectangle(mm_start, new Size(1, 1));
        panel_minimap.Cursor = System.Windows.Forms.Cursors.Cross;
      }
    }

    private void panel_minimap_MouseUp(object sender, MouseEventArgs e)
    {
      if (clipping_mode)
      {
        // A drag under 20 px counts as a click and re-centers the existing clip on the press
        // point, keeping its size.
        if(clip_new.Size.Height < 20 || clip_new.Width < 20)
          clip_new = clip = new Rectangle(new Point(mm_start.X - clip.Width / 2, mm_start.Y - clip.Height / 2), clip.Size);
        LockWindowUpdate(panel_ref.Handle);
        // The main map zoom and scroll are taken from the minimap values, and all segments are
        // resized while window updates are locked.
        ratio_map = ratio_minimap * minimap_map_ratio;
        setMax();
        map_h_scroll_ratio = minimap_h_scroll_ratio;
        map_v_scroll_ratio = minimap_v_scroll_ratio;
        foreach (CSegment ds in this.segs_map)
          ds.resize(0);
        LockWindowUpdate(IntPtr.Zero);
        panel_map.Refresh();
        clipping_mode = false;
        // clip takes the new rectangle only when its width differs. After a click, clip_new
        // already equals clip.
        if (clip_new.Width != clip.Width)
          clip = clip_new;
      }
      cropMinimap();
      panel_minimap.Refresh();
    }

    private void panel_minimap_MouseMove(object sender, MouseEventArgs e)
    {
      Point mcor = correctMmPoint(e.Location);
      if(mcor.Y >= 25)
        panel_minimap.Cursor = System.Windows.Forms.Cursors.Cross;
      else
        panel_minimap.Cursor = System.Windows.Forms.Cursors.Default;
      if (clipping)
        return;
      clipping = true;
      if (clipping_mode)
      {
        // The height follows from the width and map_resolution so the frame keeps the map's
        // aspect. Example: a drag of 120 px at resolution 1.5 gives 80 px. The clipping flag stops
        // Refresh from nesting.
        clip_new = new Rectangle(Math.Min(mm_start.X, mcor.X), Math.Min(mm_start.Y, mcor.Y), Math.Abs(mm_start.X - mcor.X), (int)(Math.Abs(mm_start.X - mcor.X) / map_resolution));
        panel_minimap.Refresh();
      }
      clipping = false;
    }

    /// <summary>
    /// Runs only while the minimap is expanded. Its height is the map height times
    /// minimap_map_ratio plus 20, and its scale is ratio_map / minimap_map_ratio. Example:
    /// ratio_map 10 and ratio 0.2 give 50.
    /// </summary>
    private void cropMinimap()
    {
      if (!panel_minimap.Expanded)
        return;
      double mm_ratio = minimap_map_ratio;
      offset_mm = (int)(offset_map * mm_ratio);
      panel_minimap.Height = (int)(panel_map.Height * mm_ratio) + 20;
      ratio_minimap = ratio_map / mm_ratio;
      foreach (CSegment ds in this.segs_map)
        ds.resizeMini(ratio_minimap, offset_mm);
    }

    /// <summary>
    /// Draws the segments, then the current clip in black, and the frame being dragged in green.
    /// </summary>
    private void panel_minimap_Paint(object sender, PaintEventArgs e)
    {
      foreach (CSegment ds in this.segs_map)
        ds.renewMiniMap(e.Graphics);
      Rectangle mm_clip = clip;
      e.Graphics.DrawRectangle(new Pen(Color.Black, 2), mm_clip);
      if(clipping_mode)
        e.Graphics.DrawRectangle(new Pen(Color.DarkGreen, 2), clip_new);
    }

    /// <summary>
    /// While the form is visible, closing is cancelled and menu_show_main is clicked instead. A
    /// hidden form closes normally.
    /// </summary>
    private void FormMap_FormClosing(object sender, FormClosingEventArgs e)
    {
      if(Visible)
      {
        menu_show_main.PerformClick();
        e.Cancel = true;
      }
    }

    /// <summary>
    /// Paints each body cell itself. Selected rows use the selection colors. Other rows get
    /// banding: on even rows, column 0 is green, odd columns keep the back color, and other even
    /// columns are darkened by 30 per channel. Odd rows alternate two greens by column parity. Rows
    /// whose fact cell is not "True" are gray, even when selected.
    /// </summary>
    private void grid_fz_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
      if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
      SolidBrush s = new SolidBrush(((DataGridView)sender).GridColor);
      Brush bkgrndColorBrush; Brush sPen; 
      DataGridViewRow dgvr = ((DataGridView)sender).Rows[e.RowIndex];
      DataGridViewColumn column = dgvr.Cells[e.ColumnIndex].OwningColumn;
      DS.fzRow fzR = (DS.fzRow)((DataRowView)dgvr.DataBoundItem).Row;
      String s2;
      if (dgvr.Selected)
      {
        sPen = new SolidBrush(e.CellStyle.SelectionForeColor);
        bkgrndColorBrush = new SolidBrush(e.CellStyle.SelectionBackColor);
      }
      else
      {
        sPen = new SolidBrush(e.CellStyle.ForeColor);
        if ((e.RowIndex % 2) == 0)
          if (e.ColumnIndex > 0)
            if (e.ColumnIndex % 2 > 0)
              bkgrndColorBrush = new SolidBrush(e.CellStyle.BackColor);
            else
            {
              Color oldC = e.CellStyle.BackColor;
              bkgrndColorBrush = new SolidBrush(Color.FromArgb(oldC.R - 30, oldC.G - 30, oldC.B - 30));
            }
          else
            if (e.ColumnIndex % 2 > 0)
              bkgrndColorBrush = new SolidBrush(Color.FromArgb(89, 255, 159));
            else
              bkgrndColorBrush = new SolidBrush(Color.FromArgb(59, 225, 129));
        else
          if (e.ColumnIndex % 2 > 0)
            bkgrndColorBrush = new SolidBrush(Color.FromArgb(89, 255, 159));
          else
            bkgrndColorBrush = new SolidBrush(Color.FromArgb(59, 225, 129));
      }
      if (grid_veh.Rows[e.RowIndex].Cells[fact.Index].Value.ToString() != "True")
      {
        bkgrndColorBrush = System.Drawing.Brushes.LightGray;
      }
      s2 = "";
      
      Color ov = Color.Black;
      s2 = e.Value.ToString();
      if (column.Name == "ferr_no")
      {
         // The vehicle is matched by its data row reference, and its error color replaces the
         // background unless it is Black.
         if ((ov = veh_list.Where(x => x.row == fzR).FirstOrDefault().getCurrentColor("error")) != Color.Black)
           bkgrndColorBrush = new SolidBrush(ov);
      }
      if (column.Name == "state_a" || column.Name == "state_b" || column.Name == "state_c" || column.Name == "state_d" || 
          column.Name == "cmd_a" || column.Name == "cmd_b" || column.Name == "cmd_c" || column.Name == "cmd_d")
      {
        // State and command columns show the value as hex and take the vehicle's color for that
        // column, with black or white text chosen by the same 382 brightness rule.
        s2 = DRAVIVIO.int2hex(e.Value.parse2int(), DRAVIVIO.TABTYP.W, true);
        VehInfoBox v = veh_list.Where(x => x.row == fzR).FirstOrDefault();
        if (v != null)
        {
          if ((ov = v.getCurrentColor(getSPSColName(column.Name))) != Color.Black)
          {
            bkgrndColorBrush = new SolidBrush(ov);
            sPen = ov.R + ov.G + ov.B > 382 ? new SolidBrush(Color.Black) : new SolidBrush(Color.White);
          }
        }
      }
      e.Graphics.FillRectangle(bkgrndColorBrush, e.CellBounds);
      // Draw the cell borders.
      e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);
      e.Graphics.DrawString(s2, e.CellStyle.Font, sPen, e.CellBounds.X+2, e.CellBounds.Y+2, StringFormat.GenericDefault);

      // Setting Handled suppresses the grid's default painting, so only the background, border and
      // text drawn here appear.
      e.Handled = true;
    }
  }
}
