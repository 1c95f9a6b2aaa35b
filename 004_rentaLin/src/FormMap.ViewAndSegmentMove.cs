/*
 * Handles the map window's user events for a set of feature panels: selecting segments, moving
 * them along the track, fitting a segment around a stopping point, editing vehicle rows, rotating
 * map coordinates and importing a vehicle log. The move-segment and stopping-point panels share
 * form state (movingSegs, stoppPointSeg, borderMove1/borderMove2, segs_sel, segs_map). Each
 * panel's opening handler must fill that state before the value-change or OK handlers read it.
 * Many value-change handlers return unless their own control has focus. Because of this, values
 * written into sibling controls from code do not set off further recalculation loops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Net.NetworkInformation;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;

using dravivio;
using System.Drawing.Printing;
using System.ServiceModel;
using rentaLin.Properties;
using System.Xml.Serialization;

namespace rentaLin
{
	public partial class FormMap : Form
	{
		private void num_end_seg1_ValueChanged(object sender, EventArgs e)
		{
			if (!num_end_seg1.Focused)
				return;
			// The second segment starts after the first one's end plus the gap. For example, end
			// 100 and gap 5 give a start of 106.
			num_start_seg2.Value = num_end_seg1.Value + 1 + num_gap_seg12.Value;
		}

		private void btn_live_start_EnabledChanged(object sender, EventArgs e)
		{
            // Once live start is disabled, the virtual menu is shown and vehicle logging can be
            // started. Both flip back when live start is enabled again.
            menu_virtual_ibn.Visible = menu_veh_log_start.Enabled = !btn_live_start.Enabled;
		}

		private void menu_virtin_start_Click(object sender, EventArgs e)
		{
			start_virtin();
		}

		private void menu_show_main_Click(object sender, EventArgs e)
		{
			mainForm.Show();
			this.Hide();
			mainForm.BringToFront();
		}

		private void FormMap_Shown(object sender, EventArgs e)
		{
			// Rebuild runs first so the map content exists before the panel sizes, the zoom ratio
			// and fit-to-view are applied.
			Rebuild();

			panel_ref.Width = panel1.Width;
			panel_fz.BringToFront();
			panel_segment.BringToFront();

			ratio_changed(null, null);
			// Stores the current ratio as the baseline for later ratio changes.
			ratio_old = ratio_map;
			panel_plant.BringToFront();

			btn_fit.PerformClick();
			filter(0);
			enableButtons();
			// Finds the plant grid lazily by scanning plant_panel's child controls. If there are
			// several grids, the last one found is kept.
			if (listGrid == null)
			{
				foreach (Control c in plant_panel.Controls)
				{
					if (c is DataGridView)
						listGrid = (DataGridView)c;
				}
			}
			// Re-filters to the first selected segment, or to 0 when nothing is selected.
			int segId = segs_sel.Count == 0 ? 0 : (int)segs_sel[0].seg_id;
			filter(segId);
			Text = mainForm.Text;
            menu_show_spssimu.Enabled = mainForm.menu_sps_simu.Enabled;
			panel_plant.SwitchStatus();
			panel_plant.SwitchStatus();
			listGridSelectionChanged();
		}

		private int fillAdapter()
		{
			// Adds one entry per interface that is Up: its first unicast address that is not IPv6
			// link-local. Interfaces with only link-local addresses add nothing.
			NetworkInterface[] nifs = NetworkInterface.GetAllNetworkInterfaces();
			int selectIndex = 0;
			cb_adapters.Items.Clear();
			foreach (NetworkInterface f in nifs)
			{
				if (f.OperationalStatus.ToString() != "Up")
					continue;
				foreach (UnicastIPAddressInformation info in f.GetIPProperties().UnicastAddresses)
				{
					if (info.Address.IsIPv6LinkLocal)
						continue;
					cb_adapters.Items.Add(info.Address.ToString());
					break;
				}
			}
			// selectIndex stays 0, so the first address is selected when the list is not empty,
			// and the method always returns 0.
			if (cb_adapters.Items.Count > selectIndex)
				cb_adapters.SelectedIndex = selectIndex;
			return selectIndex;
		}

		private void btn_tcp_adapters_refresh_Click(object sender, EventArgs e)
		{
			fillAdapter();
		}

		private void btn_virtin_deactivate_Click(object sender, EventArgs e)
		{
			menu_virtin_activate.Checked = false;
		}
		private void grid_veh_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
		{
			// Keeps the data row under edit until CellEndEdit clears it.
			rowEditing = (UserDataSet.fzRow)((DataRowView)grid_veh.Rows[e.RowIndex].DataBoundItem).Row;

		}
		private void grid_veh_CellEndEdit(object sender, DataGridViewCellEventArgs e)
		{
			rowEditing = null;
			// Only the ferr_no column is normalised, and header events (negative row index) are
			// ignored.
			if (e.ColumnIndex != ferr_no.Index || e.RowIndex < 0)
				return;
			DataGridViewCell fe = grid_veh.Rows[e.RowIndex].Cells[ferr_no.Index];
			// The typed text is read as hex by prefixing "0x", parsed as HEX16 and formatted back
			// with int2hex. The cell therefore ends up in one uniform hex format.
			fe.Value = DataConverter.int2hex(DataConverter.str2long("0x" + fe.Value.ToString(), DataConverter.TABTYP.HEX16), DataConverter.TABTYP.HEX16, false);
		}

		private void menu_virtin_veh_txt_KeyUp(object sender, KeyEventArgs e)
		{
			// Enter acts like the add item; the add button passed as sender tells the handler
			// which text box group to use.
			if (e.KeyCode == Keys.Return)
				menu_virtin_veh_add_Click(menu_virtin_veh_add, null);
		}

		private void menu_virtin_veh_txt2_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				menu_virtin_veh_add_Click(menu_virtin_veh_add2, null);
		}

		private void btn_mouseEnter(object sender, EventArgs e)
		{
			// The caption key comes from the button name, e.g. "btn_fit" becomes
			// "FormMap_menu_fit". The same text goes to both the tooltip and the status label.
			toolTips.SetToolTip((Button)sender, lbl_status.Text = dravivio.CLang.getCaptionStrings(((Button)sender).Name.Replace("btn", "FormMap_menu")));
		}

		private void btn_mouseLeave(object sender, EventArgs e)
		{
			lbl_status.Text = "";
		}

		private void num_gap_seg12_VisibleChanged(object sender, EventArgs e)
		{
			lbl_new_gap.Visible = num_gap_seg12.Visible;
		}

		private void grid_sizeChanged(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			// Keeps the parent 27 pixels taller than the grid, e.g. a 200 px grid gives a 227 px
			// parent. Heights of 10 px or less are ignored.
			if (c.Parent.Height != c.Height + 27 && c.Height > 10)
			{
				// The bottom anchor is removed while the parent resizes, so the grid is not
				// stretched along with it. DoEvents lets the layout settle before the anchor is
				// restored.
				c.Anchor &= ~AnchorStyles.Bottom;
				c.Parent.Height = c.Height + 27;
				Application.DoEvents();
				c.Anchor |= AnchorStyles.Bottom;
			}
			if (sender == panel_seg_details)
			{
				// The switches panel is kept at the same height as the segment details panel.
				panel_switches.Height = panel_seg_details.Height;
			}
		}
		private void grid57_sizeChanged(object sender, EventArgs e)
		{
			Control c = (Control)sender;
			// Same as grid_sizeChanged, but with a 57 pixel margin, e.g. a 300 px grid gives a 357
			// px parent.
			if (c.Parent.Height != c.Height + 57 && c.Height > 10)
			{
				c.Anchor &= ~AnchorStyles.Bottom;
				c.Parent.Height = c.Height + 57;
				Application.DoEvents();
				c.Anchor |= AnchorStyles.Bottom;
			}
		}
		private void grid_tcu_SelectionChanged(object sender, EventArgs e)
		{
			refreshCMDFlagWindows();
		}

		private void menu_virtin_processdata_Click(object sender, EventArgs e)
		{
			// Reuses the open process-data window and builds a new one only if none exists or it
			// was disposed.
			if (formProcessData == null || formProcessData.IsDisposed)
				formProcessData = new FormSpyMain(mainForm, true);
			formProcessData.Show();
		}

		private void menu_switch_xy_Click(object sender, EventArgs e)
		{
			// Only segments within the configured tcu and segment-count ranges are taken, and only
			// those whose start and end coordinates are all non-zero.
			UserDataSet.segmentsRow[] segs = (UserDataSet.segmentsRow[])dS.segments.Select("tcu_no >= " + pars.tcu_min.ToString() + " and tcu_no <= " + pars.tcu_max + " and seg_no <= " + pars.act_seg_count +
				" and xstart <> 0 and ystart <> 0 and  yend <> 0 and  xend <> 0");
			double tmp, minX = 0, minY = 0;

			foreach (UserDataSet.segmentsRow s in segs)
			{
				// Each point is rotated by a quarter turn, (x, y) -> (-y, x). The smallest
				// resulting x and y are tracked, starting from 0.
				tmp = s.xend;
				s.xend = s.yend * -1;
				s.yend = tmp;
				if (minX > s.xend) minX = s.xend;
				if (minY > s.yend) minY = s.yend;

				tmp = s.xstart;
				s.xstart = s.ystart * -1;
				s.ystart = tmp;
				if (minX > s.xstart) minX = s.xstart;
				if (minY > s.ystart) minY = s.ystart;

				tmp = s.xp1;
				s.xp1 = s.yp1 * -1;
				s.yp1 = tmp;
				if (minX > s.xp1) minX = s.xp1;
				if (minY > s.yp1) minY = s.yp1;

				tmp = s.xp2;
				s.xp2 = s.yp2 * -1;
				s.yp2 = tmp;
				if (minX > s.xp2) minX = s.xp2;
				if (minY > s.yp2) minY = s.yp2;

				tmp = s.xinfo;
				s.xinfo = s.yinfo * -1;
				s.yinfo = tmp;
				if (minX > s.xinfo) minX = s.xinfo;
				if (minY > s.yinfo) minY = s.yinfo;
			}
			// The shift puts the smallest coordinate at 100. For example, min x -350 gives a shift
			// of 450, so -350 becomes 100. If nothing went negative, the minimum stays 0 and every
			// point moves by +100.
			minX = 100 - minX;
			minY = 100 - minY;

			foreach (UserDataSet.segmentsRow s in segs)
			{
				s.xend += minX;
				s.yend += minY;

				s.xstart += minX;
				s.ystart += minY;

				s.xp1 += minX;
				s.yp1 += minY;

				s.xp2 += minX;
				s.yp2 += minY;

				s.xinfo += minX;
				s.yinfo += minY;
			}
			// The refresh button is clicked so the map is redrawn from the changed rows.
			btn_refresh.PerformClick();

		}

		private void panel_map_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Writes diagnostic text about pn_slave and its rawOutput length into the simulation
			// status box.
			if (pn_slave != null)
			{
				txt_simu_status.AppendText(pn_slave.info + Environment.NewLine);
				if (pn_slave.rawOutput == null)
					txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "pn_slave.rawOutput == null" + Environment.NewLine);
				else
					txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "pn_slave.rawOutput.Length = " + pn_slave.rawOutput.Length.ToString() + Environment.NewLine);
			}
		}

		private void menu_main_view_Click(object sender, EventArgs e)
		{
			btn_show_main.PerformClick();
		}

		private void panel_segment_VisibleChanged(object sender, EventArgs e)
		{
			menu_show_segment.Checked = panel_segment.Visible;
		}

		private void menu_switch_direction_Click(object sender, EventArgs e)
		{
			PointF pt;
			foreach (CSegment seg in segs_sel)
			{
				// Swaps both the curve points and the start/end points so the segment runs the
				// other way. Coordinates are then saved and the segment is resized before the map
				// repaints.
				pt = seg.lineP1World;
				seg.lineP1World = seg.lineP2World;
				seg.lineP2World = pt;
				pt = seg.lineStartWorld;
				seg.lineStartWorld = seg.lineEndWorld;
				seg.lineEndWorld = pt;
				seg.saveWorldCoords();
				seg.resize(0);
			}
			panel_map.Refresh();
		}

		private void menu_segment_move_Click(object sender, EventArgs e)
		{
			// Builds the move state from the selected segments. An invalid selection hides the
			// panel and leaves the controls untouched.
			movingSegs = new CMovingSegments(segs_sel, segs_map);
			if (!movingSegs.valid)
			{
				panel_move_segment.Hide();
				return;
			}
			// Limits are first widened to the full int range. Otherwise setting Value could fall
			// outside the old limits and throw. Only after the values are set are the real limits
			// applied.
			num_move_seg_start.Minimum = num_move_seg_end.Minimum = num_move_seg.Minimum = track_move_seg.Minimum = int.MinValue;
			num_move_seg_start.Maximum = num_move_seg_end.Maximum = num_move_seg.Maximum = track_move_seg.Maximum = int.MaxValue;
			num_move_seg_start.Value = movingSegs.start;
			num_move_seg_end.Value = movingSegs.end;
			num_move_seg_end.Maximum = movingSegs.endMax;
			num_move_seg_start.Minimum = movingSegs.startMin;
			num_move_seg_end.Minimum = movingSegs.endMin;
			num_move_seg_start.Maximum = movingSegs.startMax;
			// The offset controls range from lenBefore to lenAfter around 0, where 0 means no
			// move.
			num_move_seg.Maximum = track_move_seg.Maximum = movingSegs.lenAfter;
			num_move_seg.Minimum = track_move_seg.Minimum = movingSegs.lenBefore;
			num_move_seg.Value = track_move_seg.Value = 0;

			// The labels show the first and last moved segment (position and ID) and their
			// original start and end in mm.
			lbl_move_seg_start.Text = string.Format("{0} ({1})", movingSegs.moveFirst.pos_pt, movingSegs.moveFirst.seg_id);
			lbl_move_seg_end.Text = string.Format("{0} ({1})", movingSegs.moveLast.pos_pt, movingSegs.moveLast.seg_id);
			lbl_move_seg_start_old.Text = string.Format("({0}mm)", movingSegs.start);
			lbl_move_seg_end_old.Text = string.Format("({0}mm)", movingSegs.end);
			panel_move_segment.Show();
			panel_move_segment.BringToFront();
		}

		private void num_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter steps the value down and then up. This commits typed text and fires
			// ValueChanged; the net value stays the same unless it sits at Minimum. Focus then
			// moves to OK.
			if (e.KeyCode == Keys.Return)
			{
				((NumericUpDown)sender).DownButton();
				Application.DoEvents();
				((NumericUpDown)sender).UpButton();
				btn_move_seg_ok.Focus();
			}
			if (e.KeyCode == Keys.Escape)
				btn_move_seg_close.PerformClick();
		}

		private void btn_move_seg_close_Click(object sender, EventArgs e)
		{
			panel_move_segment.Hide();
		}

		private void num_move_seg_start_ValueChanged(object sender, EventArgs e)
		{
			if (!num_move_seg_start.Focused)
				return;
			// The offset is the new start minus the original start, and the end follows it.
			// Example: start 1000, end 1500, new start 1200 gives offset 200 and end 1700.
			track_move_seg.Value = (int)num_move_seg_start.Value - movingSegs.start;
			num_move_seg_end.Value = movingSegs.end + track_move_seg.Value;
		}

		private void num_move_seg_ValueChanged(object sender, EventArgs e)
		{
			if (!num_move_seg.Focused)
				return;
			track_move_seg.Value = (int)num_move_seg.Value;
			num_move_seg_start.Value = movingSegs.start + track_move_seg.Value;
			num_move_seg_end.Value = movingSegs.end + track_move_seg.Value;
			// Only the offset field and the trackbar write movingSegs.moved.
			movingSegs.moved = track_move_seg.Value;
		}

		private void track_move_seg_ValueChanged(object sender, EventArgs e)
		{
			if (!track_move_seg.Focused)
				return;
			num_move_seg_start.Value = movingSegs.start + track_move_seg.Value;
			num_move_seg_end.Value = movingSegs.end + track_move_seg.Value;
			movingSegs.moved = track_move_seg.Value;
			num_move_seg.Value = track_move_seg.Value;
		}

		private void num_move_seg_end_ValueChanged(object sender, EventArgs e)
		{
			if (!num_move_seg_end.Focused)
				return;
			// Mirror of the start handler: the offset comes from the end, and the start is moved
			// by the same amount.
			track_move_seg.Value = (int)num_move_seg_end.Value - movingSegs.end;
			num_move_seg_start.Value = movingSegs.start + track_move_seg.Value;
		}

		private void btn_move_seg_ok_Click(object sender, EventArgs e)
		{
			// The trackbar value is the offset finally applied.
			performMovingSegs(track_move_seg.Value);
		}
		private void performMovingSegs(int value)
		{
			// Applies the offset, repaints and closes the panel. The stopping-point dialog uses
			// this too.
			movingSegs.move(value);
			panel_map.Refresh();
			panel_move_segment.Hide();
		}

		private void menu_textlog_Click(object sender, EventArgs e)
		{
			menu_textlog.Checked = !menu_textlog.Checked;
			panel_log_frame.Visible = menu_textlog.Checked;
		}

		private void panel_log_frame_VisibleChanged(object sender, EventArgs e)
		{
			menu_textlog.Checked = panel_log_frame.Visible;
		}

		private void rb_pp_seg_CheckedChanged(object sender, EventArgs e)
		{
			// Locking the end is only possible in middle mode.
			check_pp_seg_end.Enabled = rb_pp_seg_middle.Checked;
			if(rb_pp_seg_end.Checked)
			{
				// In end mode the start lock is forced on before recomputing.
				check_pp_seg_start.Focus();
				check_pp_seg_start.Checked = true;
				calcStoppPointSeg();
				return;
			}
			Application.DoEvents();//Umschalt-Reihenfolge
			calcStoppPointSeg();
		}

		private void cb_pp_seg_veh_SelectedIndexChanged(object sender, EventArgs e)
		{
		}

		private void num_pp_pos_ValueChanged(object sender, EventArgs e)
		{
			calcStoppPointSeg();
		}

		private void button1_Click_1(object sender, EventArgs e)
		{
            if (grid_veh.SelectedRows.Count == 0)
                return;

            // The first selected vehicle row has its four command and four state fields set to
            // fixed values.
            UserDataSet.fzRow r = (UserDataSet.fzRow)((DataRowView)grid_veh.SelectedRows[0].DataBoundItem).Row;
            if (r != null)
            {
                r.cmd_a = 170;
                r.cmd_b = 187;
                r.cmd_c = 204;
                r.cmd_d = 221;
                r.state_a = 170;
                r.state_b = 187;
                r.state_c = 204;
                r.state_d = 221;
            }
        }

		private void grid_veh_CellContentClick(object sender, DataGridViewCellEventArgs e)
		{

		}

		private void ton_vehicles_Tick(object sender, EventArgs e)
		{

		}

		private void ton_bit_colors_Tick(object sender, EventArgs e)
		{
			// Each visible grid row is matched to its vehicle info box, whose colours are advanced
			// using the flags. Only the cmd_ and state_ cells are invalidated so they repaint;
			// rows without a box are skipped.
			foreach (DataGridViewRow gr in grid_veh.Rows)
			{
				if (!gr.Visible || gr.Index < 0)
					continue;
				VehInfoBox v = veh_list.FirstOrDefault(x => x.row == (UserDataSet.fzRow)((DataRowView)gr.DataBoundItem).Row);
				if (v == null)
					continue;
				v.setNextColors(spsDS.flags_sps);
				foreach (DataGridViewCell c in gr.Cells)
				{
					if (!c.Visible)
						continue;
					if (c.OwningColumn.Name.Contains("cmd_") || c.OwningColumn.Name.Contains("state_"))
						grid_veh.InvalidateCell(c);
				}
			}
		}

		private void button2_Click(object sender, EventArgs e)
		{
			new FormTester().ShowDialog();
		}

		private void menu_show_error_log_Click(object sender, EventArgs e)
		{
			// i counts every line read, o counts the lines turned into records and files counts
			// the files opened (0 or 1).
			int i = 0;
			int o = 0;
			int files = 0;

			OpenFileDialog ofd = new OpenFileDialog();
			ofd.Filter = "*.txt|*.txt";
			bStop = false;
			MemoryStream fs = null;
			string path = "";
			var provider = CultureInfo.InvariantCulture;
			try
			{
				// The vehicle list is cleared even if the dialog is cancelled.
				cvehList.Clear();
				fs = new MemoryStream();
				if (ofd.ShowDialog() == DialogResult.OK)
				{
					var file = ofd.FileName;
					files++;
					StreamReader sr = null;
					try
					{
						path = file;
						sr = new StreamReader(file);
						string line;
						while ((line = sr.ReadLine()) != null)
						{
							// DoEvents keeps the window responsive and lets a set bStop end the
							// import. That early return skips the summary label.
							Application.DoEvents();
							if (bStop)
								return;
							string[] vals = line.Split(new[] { '\t' });
							// Only lines with exactly 30 tab-separated fields are used. Field 0 is
							// the time, 1 the vehicle, 5 the segment and 7 the position.
							if (vals.Length == 30)
							{
								CVeh veh = new CVeh();
								veh.t = DateTime.ParseExact(vals[0], "yyyy.MM.dd HH:mm:ss.FFF", provider);
								veh.veh = vals[1].parse2ushort();
								veh.seg = vals[5].parse2ushort();
								veh.pos = vals[7].parse2uint();
								cvehList.Add(veh);
								o++;
								
							}
							i++;
						}
					}
					catch (Exception ex)
					{
						// A parse or read error stops the import at that line. The records read so
						// far stay in the list.
						MessageBox.Show(ex.Message);
					}
					finally
					{
						if (sr != null)
							sr.Close();
					}
				}	
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				if (fs != null)
					fs.Close();
			}
			label1_percent.Text = string.Format("IN: {0} - OUT: {1} - File: {2} ({3})", i, o, path, files);
		}

		private void calcStoppPointSeg()
		{
			if (rb_pp_seg_end.Checked)
				calcStoppPointSegEnd();
			else
				calcStoppPointSegMiddle();
		}
		private void calcStoppPointSegMiddle()
		{
			// Treats num_pp_pos as the segment's centre. Locked end, e.g. pos 1000 and end 1200,
			// gives start 2*1000-1200-1 = 799.
			int seglength = stoppPointSeg.segLength;
			if(check_pp_seg_end.Checked)
			{
				//end bleibt im segment
				num_pp_seg_end.Value = (decimal)stoppPointSeg.segData.end;
				num_pp_seg_start.Value = 2 * num_pp_pos.Value - num_pp_seg_end.Value - 1;
			}
			else if(check_pp_seg_start.Checked)
			{
				//start bleibt im segment
				num_pp_seg_start.Value = (decimal)stoppPointSeg.segData.start;
				// Locked start, e.g. pos 1000 and start 800, gives end 2*1000-800+1 = 1201.
				num_pp_seg_end.Value = 2 * num_pp_pos.Value - num_pp_seg_start.Value + 1;
			}
			else
			{
				//mitte 
				num_pp_seg_start.Value = (decimal)((double)num_pp_pos.Value - (seglength / 2.0));
				// Nothing locked, e.g. pos 1000 and length 400, gives start 800 and end 1199.
				num_pp_seg_end.Value = num_pp_seg_start.Value + seglength - 1;
			}
		}
		private void calcStoppPointSegEnd()
		{
			// In end mode the segment ends 30 mm past the stopping point. Example: pos 1000 gives
			// end 1030, then start 630 for length 400, or the segment's own start if locked.
			num_pp_seg_end.Value = num_pp_pos.Value + 30;
			if (check_pp_seg_start.Checked)
			{
				num_pp_seg_start.Value = stoppPointSeg.segData.start;
			}
			else
			{
				int seglength = stoppPointSeg.segLength;
				num_pp_seg_start.Value = num_pp_seg_end.Value - seglength;
			}
		}

		private void menu_segment_stopppoint_Click(object sender, EventArgs e)
		{
			// Works only with exactly one selected segment.
			if (segs_sel.Count != 1)
				return;
			stoppPointSeg = segs_sel[0];
			panel_pp_seg.Show();
			panel_pp_seg.BringToFront();
			decimal value;
			num_pp_seg_start.Value = value = (decimal)stoppPointSeg.segData.start;
			lbl_pp_seg_start.Text = value.ToString() + "mm";
			num_pp_seg_start.Value = value = (decimal)stoppPointSeg.segData.end;
			lbl_pp_seg_end.Text = value.ToString() + "mm";
			lbl_pp_seg.Text = string.Format("Segment: {0} (ID:{1})", stoppPointSeg.pos_pt, stoppPointSeg.seg_id);
			cb_pp_seg_veh.Items.Clear();
			foreach (UserDataSet.fzRow row in dS.fz.Rows)
			{
				// Every vehicle goes into the list. A vehicle on this segment is preselected and
				// its pos_1 becomes the stopping point; if there are several, the last one wins.
				int index = cb_pp_seg_veh.Items.Add(row.fz_no.ToString());
				if (row.seg_id == stoppPointSeg.seg_id)
				{
					cb_pp_seg_veh.SelectedIndex = index;
					num_pp_pos.Value = (decimal)row.pos_1;
				}
			}
			// Computes the proposed bounds from the chosen mode and locks.
			calcStoppPointSeg();
		}

		private void check_pp_seg_CheckedChanged(object sender, EventArgs e)
		{
			RadioButton cb = (RadioButton)sender;
			// The lock icon always follows the checked state. Recalculation happens only when the
			// user clicked this control.
			cb.Image = cb.Checked ? Resources.Lock_icon_14 : Resources.Unlock_icon_14;
			if (!cb.Focused)
				return;
			calcStoppPointSeg();
		}

		private void btn_pp_veh_pos_Click(object sender, EventArgs e)
		{
			if (cb_pp_seg_veh.Text == "")
				return;
			foreach (UserDataSet.fzRow row in dS.fz.Rows)
			{
				// Every vehicle whose number matches the text is checked; the last match sets the
				// position.
				if (row.fz_no.ToString() == cb_pp_seg_veh.Text)
					num_pp_pos.Value = (decimal)row.pos_1;
			}
		}

		private void btn_close_Click(object sender, EventArgs e)
		{
			panel_pp_seg.Hide();
		}
		private bool checkStart(CSegment seg, CSegment prev, decimal start)
		{
			// A new start must be strictly greater than the previous segment's start. Otherwise an
			// error box is shown and false is returned.
			bool ret = (start > prev.segData.start);
			if (!ret)
				MessageBox.Show(string.Format("Die Startposition des Segments {0}(ID:{1})  ist unzulässig", seg.pos_pt, seg.seg_id), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return ret;
		}
		private bool checkEnd(CSegment seg, CSegment next, decimal end)
		{
			// A new end must be strictly less than the next segment's end, with the same error
			// handling.
			bool ret = (end < next.segData.end);
			if (!ret)
				MessageBox.Show(string.Format("Die Endposition des Segments {0}(ID:{1})  ist unzulässig", seg.pos_pt, seg.seg_id), "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			return ret;
		}
		private void btn_pp_ok_Click(object sender, EventArgs e)
		{
			//Längenänderung
			if(check_pp_seg_len.Checked)
			{
				List<CSegment> tmpSegs = new List<CSegment>();
				tmpSegs.Add(stoppPointSeg);
				movingSegs = new CMovingSegments(tmpSegs, segs_map);
				// When the length-change option is checked, the segment is first moved so its
				// start reaches the new start. For example, new 800 and old 1000 give a move of
				// -200. If the move is invalid or fails its start/end checks, the method returns
				// and the panel stays open.
				int move = (int)num_pp_seg_start.Value - (int)stoppPointSeg.segData.start;
				if (!movingSegs.valid ||
					!movingSegs.checkStart(move) ||
					!movingSegs.checkEnd(move))
					return;
				performMovingSegs(move);				
			}
			uint old_end = stoppPointSeg.segData.end;
			uint old_start = stoppPointSeg.segData.start;
			// The new bounds are written into the segment before the neighbour checks below.
			stoppPointSeg.segData.start = (uint)num_pp_seg_start.Value;
			stoppPointSeg.segData.end = (uint)num_pp_seg_end.Value;
			if (check_pp_seg_start.Checked)
			{
				borderMove1 = stoppPointSeg;
				// With the start locked, the following segment (n1) takes up the change at the
				// end. Its start shifts by the same amount as the end, e.g. end 1200 -> 1250 moves
				// its start by +50.
				borderMove2 = segs_map.FirstOrDefault(x => x.seg_id == stoppPointSeg.segData.n1);
				if (borderMove2 != null && !checkEnd(borderMove1, borderMove2, stoppPointSeg.segData.end))
					return;
				if (borderMove2 != null)
				{
					borderMove2.segData.start += stoppPointSeg.segData.end - old_end;
					moveBorder();
				}
			}
			if (check_pp_seg_end.Checked)
			{
				//Nachbarsegment
				borderMove1 = segs_map.FirstOrDefault(x => x.seg_id == stoppPointSeg.segData.p1);
				borderMove2 = stoppPointSeg;
				if (borderMove1 != null && !checkStart(borderMove2, borderMove1, stoppPointSeg.segData.start))
					return;
				if (borderMove1 != null)
				{
					borderMove1.segData.end += stoppPointSeg.segData.start - old_start;
					moveBorder();
				}
			}
			panel_pp_seg.Hide();
			panel_map.Refresh();
		}

		private void FormMap_Load(object sender, EventArgs e)
		{
			// These panels are moved onto panel_ref's parent, which makes them siblings of
			// panel_ref rather than children of their old container.
			panel_ref.Parent.Controls.Add(panel_pp_seg);
			panel_ref.Parent.Controls.Add(panel_move_segment);
			panel_ref.Parent.Controls.Add(panel_indizes);
			panel_ref.Parent.Controls.Add(panel_coupling_border);
		}

		private void pictureBox1_Click(object sender, EventArgs e)
		{
		}

		private void panel_ref_Scroll(object sender, ScrollEventArgs e)
		{
			// Stores the scroll position and starts the after-scroll timer, which does the
			// follow-up work once scrolling pauses.
			autoScroll = panel_ref.AutoScrollPosition;
			ton_afterscroll.Start();
		}

		protected override void Dispose(bool disposing)
		{
			// Releases designer components when disposing, then lets the base form clean up.
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
	}
}
