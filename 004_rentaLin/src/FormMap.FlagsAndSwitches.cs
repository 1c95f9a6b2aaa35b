/*
 * Part of the main map form that handles the status and command flag cells of the vehicle and TCU
 * grids, panel visibility, the switch-rate fields of the segment panel, the index lookup panel and
 * the virtual commissioning settings. A click on a flag cell records the cell in currentCmd or
 * currentStatus and opens or reuses one FormFlags window per kind. It looks up the flag table
 * column with getSPSColName, and the refresh methods later re-read the bound row for that
 * remembered cell. Radio buttons and menu items set pars.virtin_mode, which later code reads.
 * virtin_stop undoes the live-mode grid setup and closes connections.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ProfinetSlave;
using SPS_Simu;
using dravivio;
using static rentaLin.DS;
using altadex;

namespace rentaLin
{
  public partial class FormMap : Form
  {

    #region dataGrid_fz events
    /// <summary>
    /// A right-click on a command or state column hides both context menus, so neither stays open
    /// over a flag cell.
    /// </summary>
    private void grid_fz_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
    {
      if (e.Button != MouseButtons.Right || e.RowIndex < 0 || e.ColumnIndex < 0)
        return;
      switch (((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex].OwningColumn.Name)
      {
        case "cmd_a":
        case "cmd_b":
        case "cmd_c":
        case "cmd_d":
        case "state_a":
        case "state_b":
        case "state_c":
        case "state_d":
          context_veh_delete.Hide();
          context_menu.Hide();
          break;
      }
    }
    #endregion


    /// <summary>
    /// Maps a grid column name to the matching column of the flag table, and returns "" for any
    /// other name. bMcu only matters for the two TCU columns, where the MCU row uses its own column
    /// names.
    /// </summary>
    private string getSPSColName(string col, bool bMcu = false)
    {
      string colname = "";

      switch (col)
      {
        case "state_a":
          colname = "grid_cycl_status_fz_a";
          break;
        case "state_b":
          colname = "grid_cycl_status_fz_b";
          break;
        case "state_c":
          colname = "grid_cycl_status_fz_c";
          break;
        case "state_d":
          colname = "grid_cycl_status_fz_d";
          break;
        case "grid_tcu_state":
          colname = bMcu ? "txt_mcu_status" : "grid_cycl_status_tcu_status";
          break;
        case "cmd_a":
          colname = "grid_cycl_cmd_fz_a";
          break;
        case "cmd_b":
          colname = "grid_cycl_cmd_fz_b";
          break;
        case "cmd_c":
          colname = "grid_cycl_cmd_fz_c";
          break;
        case "cmd_d":
          colname = "grid_cycl_cmd_fz_d";
          break;
        case "grid_tcu_command":
          colname = bMcu ? "txt_mcu_cmd" : "grid_cycl_cmds_tcus_cmd";
          break;
      } // switch

      return colname;
    } // getSPSColName


    #region datafridView event function for Status and Command flags
    /// <summary>
    /// The clicked cell sets where the flag window appears. Its position p is the cell's
    /// bottom-right corner, shifted by the grid's and its parent's offsets, so it is in the
    /// coordinates of the grid parent's parent. Command columns use ff_Cmd, and state columns use
    /// ff_Status. An open window is reused through setTexts, and a new one is built only while its
    /// field is null.
    /// </summary>
    private void cell_MouseDown(object sender, DataGridViewCellMouseEventArgs e)
    {
      string s;
      List<DataGridViewCell> flagList;
      byte b;

      if (e.RowIndex < 0 || e.ColumnIndex < 0)
        return;
      DataGridViewCell cell = ((DataGridView)sender).Rows[e.RowIndex].Cells[e.ColumnIndex];
      // With at most one row selected, the click moves the selection to the clicked row. A
      // multi-row selection stays as it is.
      if (((DataGridView)sender).SelectedRows.Count <= 1)
      {
        grid_veh.ClearSelection();
        cell.OwningRow.Selected = true;
        cell.DataGridView.CurrentCell = cell;

        if (sender == grid_veh)
        {
          ushort veh_no = DRAVIVIO.parse2ushort( cell.OwningRow.Cells[ffz_no.Index].Value);
          // The vehicle list is searched only when the row's number differs from the current
          // vehicle.
          if (veh_current == null || veh_no != veh_current.no)
            veh_current = veh_list.Find(x => x.no == veh_no);
        }
      }
      DataGridView dgv = cell.DataGridView;
      Rectangle a = dgv.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
      Point p = new Point(a.Right + dgv.Left + dgv.Parent.Left, a.Bottom + dgv.Top + dgv.Parent.Top);
      string title = "";
      switch (cell.OwningColumn.Name)
      {
        case "cmd_a":
        case "cmd_b":
        case "cmd_c":
        case "cmd_d":
          currentCmd = cell;
          // The column's offset from cmd_a gives the letter, since 65 is 'A'. For example, a click
          // in cmd_c has offset 2 and gives 'C'.
          title = CLang.getCaptionStrings("VehicleCommand", cell.OwningRow.Cells[ffz_no.Index].Value, (char)(65 + (cell.ColumnIndex - cmd_a.Index)));
          if(ff_Cmd != null)
          {
            ff_Cmd.setTexts((DataTable)spsDS.flags_sps, getSPSColName(cell.OwningColumn.Name ) , title, new SPS_Simu.Flag(DRAVIVIO.parse2byte(cell.Value)), false);
            return;
          }
          ff_Cmd = new SPS_Simu.FormFlags(new SPS_Simu.Flag(DRAVIVIO.parse2byte(cell.Value)), (DataTable)spsDS.flags_sps, getSPSColName(cell.OwningColumn.Name),
                    title, false, p, this);
          break;

        case "grid_tcu_command":
          currentCmd = cell;
          // In the TCU grid, a bound row with number 0 is the MCU.
          bool bmcu = ((tcuRow)((DataRowView)currentCmd.OwningRow.DataBoundItem).Row).number == 0;
          title = !bmcu ? 
            CLang.getCaptionStrings("TCUCommand", new object[] { cell.OwningRow.Cells[this.grid_tcu_number.Index].Value }) :
            CLang.getCaptionStrings("MCUCommand");          
          
          if(ff_Cmd != null)
          {
            ff_Cmd.setTexts((DataTable)spsDS.flags_sps, getSPSColName( cell.OwningColumn.Name , bmcu) , title, new SPS_Simu.Flag(DRAVIVIO.parse2byte(cell.Value)), false);
            return;
          }
          ff_Cmd = new SPS_Simu.FormFlags(new SPS_Simu.Flag(DRAVIVIO.parse2byte(cell.Value)), (DataTable)spsDS.flags_sps, getSPSColName(cell.OwningColumn.Name, bmcu) ,
                    title, false, p, this);
          break;
        default:
          // In the state title, the first TCU grid row counts as the MCU. The command branch above
          // decides this by the row number instead.
          if (sender == grid_tcu )
          {
            if (cell.RowIndex == 0)
              title = CLang.getCaptionStrings("MCUState");
            else
              title = CLang.getCaptionStrings("TCUState", new object[] { cell.OwningRow.Cells[grid_tcu_number.Index].Value });
          }
          else
          {
            title = CLang.getCaptionStrings("VehicleState", new object[] { cell.OwningRow.Cells[ffz_no.Index].Value, (char)(65 + (cell.ColumnIndex - state_a.Index)) });
          }
          break;
      }
      s = cell.OwningColumn.Name;
      // Only columns whose names start with "state_", or the TCU state column, open the status
      // window.
      if (s.IndexOf("state_") == 0 || s == "grid_tcu_state" )
      {
        if (sender == grid_veh)
        {
          switch (s)
          {
            case "state_a":
              currentStatus = cell;
              break;
            case "state_b":
              currentStatus = cell;
              break;
            case "state_c":
              currentStatus = cell;
              break;
            case "state_d":
              currentStatus = cell;
              break;
          }
        }
        else
        {
          switch (s)
          {
            case "grid_tcu_state":
              currentStatus = cell;
              break;
            case "grid_tcu_error":
              currentStatus = cell;
              break;
          }
        }
        flagList = new List<DataGridViewCell>();
        b = 0;
        foreach (DataGridViewRow Row in ((DataGridView)sender).SelectedRows)
        {
          flagList.Add(Row.Cells[s]);
          b |= (byte)DRAVIVIO.parse2ushort (Row.Cells[cell.OwningColumn.Index].Value.ToString());
        }
        currentStatus = cell;
        bool bMCU = false;
        if (((DataRowView)currentStatus.OwningRow.DataBoundItem).Row is tcuRow)
          bMCU = ((tcuRow)((DataRowView)currentStatus.OwningRow.DataBoundItem).Row).number == 0;

        // For TCU cells the value is passed to parse2byte as it is. Vehicle cells are converted to
        // a string first.
        byte oldval = cell.DataGridView == grid_tcu ? DRAVIVIO.parse2byte(cell.Value) : DRAVIVIO.parse2byte(cell.Value.ToString());
        if (ff_Status != null)
        {
          // The checked state of menu_virtin_activate goes to the window's last argument, and
          // setCell points the reused window at the new cell.
          ff_Status.setTexts((DataTable)spsDS.flags_sps, getSPSColName(cell.OwningColumn.Name, bMCU), title, new SPS_Simu.Flag(oldval), menu_virtin_activate.Checked);
          ff_Status.setCell(cell);
          return;
        }
        ff_Status = new SPS_Simu.FormFlags(new SPS_Simu.Flag(oldval), (DataTable)spsDS.flags_sps, getSPSColName(cell.OwningColumn.Name, bMCU), title, menu_virtin_activate.Checked, p, this, cell);
      }
    }
    #endregion


    #region show/hide diverse menu items and its panels
    /// <summary>
    /// Re-reads the bound row of the remembered command cell and refreshes ff_Cmd, but only while
    /// it is shown. It returns early when no cell is remembered or the cell has left its grid.
    /// </summary>
    public void refreshCMDFlagWindows()
    {
      if (currentCmd == null || currentCmd.DataGridView == null)
        return;

      if (currentCmd.DataGridView == grid_veh)
      {//vehicle cmd [3]
        fzRow fzrow = (fzRow)((DataRowView)currentCmd.OwningRow.DataBoundItem).Row;
        // The offset picks cmd_a to cmd_c for 0 to 2. Any other offset falls through to cmd_d.
        int colindex = currentCmd.ColumnIndex - cmd_a.Index;
        byte flag = (colindex == 0 ? fzrow.cmd_a : colindex == 1 ? fzrow.cmd_b : colindex == 2 ? fzrow.cmd_c : fzrow.cmd_d);
        if (ff_Cmd != null && ff_Cmd.bShowIt)
          ff_Cmd.refreshData(new SPS_Simu.Flag(flag), CLang.getCaptionStrings("VehicleCommand", new object[] { fzrow.fz_no, (char)(65 + colindex) }));
      }
      else
      {//tcu, mcu cmd
        tcuRow row = (tcuRow)((DataRowView)currentCmd.OwningRow.DataBoundItem).Row;
        string title = row.number == 0 ? CLang.getCaptionStrings("MCUCommand", new object[] { }) :
          CLang.getCaptionStrings("TCUCommand", new object[] { row.number });
        if (ff_Cmd != null && ff_Cmd.bShowIt)
          ff_Cmd.refreshData(new SPS_Simu.Flag(row.command), title);
      }
    }
    /// <summary>
    /// Does the same as refreshCMDFlagWindows, but for the remembered state cell, ff_Status and the
    /// state fields.
    /// </summary>
    public void refreshStatusFlagWindows()
    {
      if (currentStatus == null || currentStatus.DataGridView == null)
        return;

      if (currentStatus.DataGridView == grid_veh)
      {//vehicle cmd [3]
        fzRow fzrow = (fzRow)((DataRowView)currentStatus.OwningRow.DataBoundItem).Row;
        int colindex = currentStatus.ColumnIndex - state_a.Index;
        byte flag = (colindex == 0 ? fzrow.state_a : colindex == 1 ? fzrow.state_b : colindex == 2 ? fzrow.state_c : fzrow.state_d);
        if (ff_Status != null && ff_Status.bShowIt)
          ff_Status.refreshData(new SPS_Simu.Flag(flag), CLang.getCaptionStrings("VehicleState", new object[] { fzrow.fz_no, (char)(65 + colindex) }));
      }
      else
      {//tcu, mcu cmd
        tcuRow row = (tcuRow)((DataRowView)currentStatus.OwningRow.DataBoundItem).Row;
        string title = row.number == 0 ? CLang.getCaptionStrings("MCUState", new object[] { }) :
          CLang.getCaptionStrings("TCUState", new object[] { row.number });
        if (ff_Status != null && ff_Status.bShowIt)
          ff_Status.refreshData(new SPS_Simu.Flag(row.state), title);
      }
    }
    /// <summary>
    /// Toggling Checked raises the item's CheckedChanged event.
    /// </summary>
    private void menu_windows_click(object sender, EventArgs e)
    {
      ((ToolStripMenuItem)sender).Checked = !((ToolStripMenuItem)sender).Checked;
    }
    /// <summary>
    /// Takes the panel number from the first word of the item text. It drops the first character,
    /// removes "F" and ")" and keeps the value mod 10. For example, "(F7)" becomes "F7)", then "7",
    /// which is panel 7, and "(F10)" becomes 10 mod 10, which is panel 0. The visibility is also
    /// saved in pars.panel_stats.
    /// </summary>
    private void menu_show_CheckedChanged(object sender, EventArgs e)
    {
      byte pnlNo = (byte)(DRAVIVIO.parse2byte(((ToolStripMenuItem)sender).Text.Split(new string[] { " " }, StringSplitOptions.None)[0].Substring(1).Replace("F", "").Replace(")", "")) % 10);
      show_hide_panel(pnlNo, ((ToolStripMenuItem)sender).Checked);
      pars.panel_stats[pnlNo] = ((ToolStripMenuItem)sender).Checked;
    }
    /// <summary>
    /// The menu item's check and the panel's visibility are set together so they stay in step.
    /// Numbers without a case do nothing. Panel 8 has no menu item, and it switches segment status
    /// off when segments are selected.
    /// </summary>
    private void show_hide_panel(int no, bool visible)
    {
      switch (no)
      {
        case 0:
          menu_show_newsegs.Checked = panel_toolbox.Visible = visible;
          if (visible)
            panel_toolbox.BringToFront();
          break;
        case 4:
          menu_show_minimap.Checked = panel_minimap.Visible = visible;
          if (visible)
            panel_minimap.BringToFront();
          break;
        case 5:
          menu_show_plant.Checked = panel_plant.Visible = visible;
          if (visible)
            panel_plant.BringToFront();
          break;
        case 6:
          menu_show_fz.Checked = panel_fz.Visible = visible;
          if (visible)
            panel_fz.BringToFront();
          break;
        case 7:
          menu_show_tculist.Checked = panel_tcu.Visible = visible;
          if (visible)
            panel_tcu.BringToFront();
          break;
        case 8:
          panel_segment.Visible = visible;
          if (visible)
          {
            panel_segment.BringToFront();
            if (segs_sel.Count != 0)
              panel_segment.SwitchStatus(false);
          }
          break;
      }
    }
    #endregion


    #region panel_segment
    private void txt_switch1_TextChanged(object sender, EventArgs e)
    {
      // Only edits typed by the user count. When the other handlers set this text, the field is
      // unfocused, so the two fields do not feed each other.
      if (!txt_switch1.Focused)
        return;

      long l = DRAVIVIO.parse2long(txt_switch1.Text);
      // Values over 100 are set back to "100" and the method stops. This also happens whenever
      // txt_switch2 is read-only, whatever the entry.
      if (l > 100 || txt_switch2.ReadOnly)
      {
        txt_switch1.Text = "100";
        return ;
      }
      else if (l < 0)
      {
        txt_switch1.Text = "0";
        return ;
      }

      // Without a third branch, the second rate is the rest of 100. For example, typing 30 sets
      // txt_switch2 to 70 and txt_switch3 to 0.
      txt_switch3.Text = "0";
      if (l < 100L)
        txt_switch2.Text = (100 - l).ToString();
      else 
        txt_switch2.Text = "0";
      // The rates are written to the segment only when exactly one segment is selected.
      // txt_switch3 is not stored.
      if (segs_sel.Count == 1)
      {
        segs_sel[0].segData.next1_rate = DRAVIVIO.parse2byte(txt_switch1.Text);
        segs_sel[0].segData.next2_rate = DRAVIVIO.parse2byte(txt_switch2.Text);
      }


    }
    private void txt_switch2_TextChanged(object sender, EventArgs e)
    {
      if (!txt_switch2.Focused)
        return;

      // Entries are clamped to 0..100. A value that has to be clamped is only written back, and
      // the other fields stay as they are.
      long l = DRAVIVIO.parse2long(txt_switch2.Text);
      if (l > 100)
      {
        txt_switch2.Text = "100";
        return;
      }
      else if (l < 0)
      {
        txt_switch2.Text = "0";
        return;
      }
      else
      {
        long l1 = DRAVIVIO.parse2long(txt_switch1.Text);
        // If the sum exceeds 100, the first rate is lowered. For example, 60 and 50 make
        // txt_switch1 50 and txt_switch3 0. If the sum fits and the third branch is visible, the
        // third field gets the rest, so 30 and 50 make 20. Otherwise the first rate becomes 100
        // minus this one.
        if (l1 + l > 100)
        {
          txt_switch1.Text = (100L - l).ToString();
          txt_switch3.Text = "0";
        }
        else if (btn_next3.Visible)
        {
          txt_switch3.Text = (100L - l - l1).ToString();
        }
        else
        {
          txt_switch1.Text = (100L - l).ToString();
        }
      }
      if (segs_sel.Count == 1)
      {
        segs_sel[0].segData.next1_rate = DRAVIVIO.parse2byte(txt_switch1.Text);
        segs_sel[0].segData.next2_rate = DRAVIVIO.parse2byte(txt_switch2.Text);
      }
    }
    #endregion


    #region menu
    private void menu_veh_len_val_TextChanged(object sender, EventArgs e)
    {
      // This sets only veh_len. num_veh_length_ValueChanged also marks pars as changed.
      pars.veh_len = (ushort)num_veh_length.Value;
    }
    #endregion

    private void menu_show_spssimu_Click(object sender, EventArgs e)
    {
      spsShowHide(false);
    }

    #region debug Timer ton_virtin_time_out
    /// <summary>
    /// The timer is stopped first, so each start fires once. Nothing happens without an MCU row.
    /// </summary>
    private void ton_virtin_time_out_Tick(object sender, EventArgs e)
    {
      ton_virtin_time_out.Stop();
      if (mcuRow == null)
        return;
      if (pars.virtin_mode == 1)
      { //profinet
        // A timer tick passes a non-null EventArgs and shows msg_4009. msg_4007 is shown only for
        // a call with null. In both cases the status line shows msg_4007.
        if (e == null)
        {
          lbl_fault.Text = CLang.getMsgStrings("msg_4007");
          txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + CLang.getMsgStrings("msg_4007") + Environment.NewLine);

        }
        else
        {
          lbl_fault.Text = CLang.getMsgStrings("msg_4009");
          txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + CLang.getMsgStrings("msg_4009") + Environment.NewLine);
        }
        setAdsStatus(CLang.getMsgStrings("msg_4007"), Properties.Resources.connected_icon__24, System.Drawing.Color.Red, false);
      }

      // In every mode, the MCU row and the simulated MCU fields are reset to fixed command, error
      // and state values.
      mcu_simu_cmd = mcuRow.command = 0;
      mcu_simu_err = mcuRow.error = 0xc1;
      mcu_simu_state = mcuRow.state = 0x80;
    }
    #endregion
    /// <summary>
    /// Returns false until txt_block_MouseDown has moved panel_block under panel_segment's parent.
    /// Otherwise it writes the block number into txt_block and returns true.
    /// </summary>
    public bool writeBlockToSegments(object block_no)
    {
      if (panel_block.Parent != panel_segment.Parent)
        return false;
      txt_block.Focus();
      txt_block.Text = block_no.ToString();
      return true;
    }
    private void txt_block_MouseDown(object sender, MouseEventArgs e)
    {
      if (panel_block == null)
        return;

      // The first use moves the block panel next to the segment panel, to its left and with the
      // same top and height. Left is set to 1 when there is no room. For example, a segment panel
      // at Left 150 and a block panel 200 wide gives -50, so the panel is placed at 1.
      if (panel_block.Parent != panel_segment.Parent)
      {
        panel_block.Left = panel_segment.Left - panel_block.Width > 0 ? panel_segment.Left - panel_block.Width : 1;
        panel_block.Top = panel_segment.Top;
        panel_block.Height = panel_segment.Height;

        panel_segment.Parent.Controls.Add(panel_block);
      }
      panel_block.Show();
      panel_block.BringToFront();
    }


    #region txt Event -> opening the panel_indizis
    /// <summary>
    /// Works only on a right-click while listGrid is editable. Each text field maps to a column
    /// number, and selectString turns that number into the row filter of the index grid. The lookup
    /// panel is then shown with the row matching the field's value selected.
    /// </summary>
    private void txt_MouseDown(object sender, MouseEventArgs e)
    {
      if (listGrid.ReadOnly || e.Button != MouseButtons.Right) return;

      string s = "";
      // The green marking moves to the new text box, and only editable boxes get it. While the
      // lookup panel is already visible, only the active box changes.
      if (act_textbox != null && act_textbox.BackColor == Color.LightGreen)
        act_textbox.BackColor = SystemColors.Window;
      act_textbox = (TextBox)sender;
      if (panel_indizes.Visible)
        return;
      if (act_textbox.ReadOnly == false)
        act_textbox.BackColor = Color.LightGreen;
      string columnName = "";
      switch (act_textbox.Name)
      {
        case "txt_id_distance":
          num_column.Value = 1;
          break;
        case "txt_id_pos_axis2":
          num_column.Value = 2;
          break;
        case "txt_id_pos_axis3":
          num_column.Value = 3;
          break;
        case "txt_id_v_axis1":
          num_column.Value = 4;
          break;
        case "txt_id_v_axis2":
          num_column.Value = 5;
          break;
        case "txt_id_v_axis3":
          num_column.Value = 6;
          break;

        case "txt_flag_hex":
          // The hex field opens a modal flag editor instead of the lookup panel. After OK, the
          // edited flag text is written back with a "0x" prefix.
          Flag mem_flag = new Flag("0x" + txt_flag_hex.Text);
          FormFlags ff = new FormFlags  (mem_flag, dS , canEdit);
          ff.ShowDialog(this);
          if (ff.DialogResult == System.Windows.Forms.DialogResult.OK)
          {
            txt_flag_hex.Focus();
            Application.DoEvents();
            txt_flag_hex.Text = "0x" + mem_flag.txt;
          }
          return;
      }
      // Names without a case keep num_column's current value. An empty filter ends the method.
      s = selectString((int)num_column.Value, out columnName);
      if (s == "")
        return;
      try
      {
        // databinding
        dataBindingSource.Filter = s;
        if (grid_indizes.Rows.Count > 0)
        {
          // The type list is rebuilt with entries 0 to max_type only when it has fewer than
          // max_type + 1 items.
          if (cb_veh_type.Items.Count < pars.max_type + 1)
          {
            cb_veh_type.Items.Clear();
            for (int i = 0; i <= pars.max_type; i++)
              cb_veh_type.Items.Add(i.ToString());
            cb_veh_type.SelectedIndex = 0;
          }

          panel_indizes.HeaderText = "(F9) - " + columnName;
          panel_segment.Parent.Controls.Add(panel_indizes);
          panel_indizes.Show();
          panel_indizes.BringToFront();
          grid_indizes.Focus();

          //set selected value in the grid_indizes
          int act_val = DRAVIVIO.parse2int(act_textbox.Text);
          foreach (DataGridViewRow r in grid_indizes.Rows)
          {
            if (DRAVIVIO.parse2int(r.Cells[grid_indizes_nr.Index].Value) == act_val)
            {
              scrollGrid(r.Cells[grid_indizes_nr.Index]);
              break;
            }
          }
        }
      }
      catch (Exception x1)
      {
        // Any error while filtering or showing the panel is logged in red with the id 0x0302
        // instead of being thrown.
        consoleWrite ("msg_0000", new string[] { x1.Message + " cid=0x0302" }, Color.Red  , true, true);
      }
    }
    /// <summary>
    /// Selects the row and centres it when it is off screen. For example, row 50 with 20 rows
    /// displayed becomes the first displayed row 40. A negative start is clamped to 0.
    /// </summary>
    private void scrollGrid(DataGridViewCell c)
    {
      c.OwningRow.Selected = true;
      if (!c.Displayed)
      {
        var idx = c.OwningRow.Index - c.DataGridView.DisplayedRowCount(false) / 2;
        c.DataGridView.FirstDisplayedScrollingRowIndex = (idx < 0 ? 0 : idx);
      }
      c.DataGridView.CurrentCell = c;
    }
    #endregion
    private void txt_id_distance_ContextMenuStripChanged(object sender, EventArgs e)
    {
      Console.WriteLine(Environment.TickCount);
    }
    /// <summary>
    /// Splitting needs exactly one selected segment.
    /// </summary>
    private void menu_split_Click(object sender, EventArgs e)
    {
      if (segs_sel.Count != 1)
        return;
      splitSeg(segs_sel[0]);
    }
    /// <summary>
    /// The numbers of all selected vehicles are queued. They are deleted right away only while
    /// btn_live_stop is disabled. Otherwise they stay in fzs_2_delete.
    /// </summary>
    private void menu_veh_delete_Click(object sender, EventArgs e)
    {
      foreach (DataGridViewRow Row in grid_veh.SelectedRows)
        fzs_2_delete.Add(DRAVIVIO.parse2ushort(Row.Cells[ffz_no.Index].Value));
      if (!btn_live_stop.Enabled)
      {
        foreach (ushort fz in fzs_2_delete)
          deleteFz(fz);
        fzs_2_delete.Clear();
      }
    }
    private void panel_Click(object sender, EventArgs e)
    {
      ((DropDownPanel)sender).BringToFront();
    }
    private void panel_virtin_VisibleChanged(object sender, EventArgs e)
    {
      panel_virtin.HeaderText = "(F11) -" + menu_virtual_ibn.Text;
      // Only while the start button is enabled, the radio button follows pars.virtin_mode as read
      // at each test. Mode 0 picks the TCP server, any other mode picks Profinet, and a mode still
      // equal to 2 at the second test picks UDP.
      if (panel_virtin.Visible && btn_virtin_start.Enabled)
      {
        if (pars.virtin_mode == 0)
        {
          rb_tcp_server.Focus();
          rb_tcp_server.Checked = true;
        }
        else
        {
          rb_profinet_slave.Focus();
          rb_profinet_slave.Checked = true;
        }
        if (pars.virtin_mode == 2)
        {
          rb_udp_vehicle.Focus();
          rb_udp_vehicle.Checked = true;
        }
      }
    }
    private void menu_virtin_activate_CheckStateChanged(object sender, EventArgs e)
    {
      // The panel follows the check. When hidden, the stop item is clicked and both the start and
      // stop items are disabled.
      panel_virtin.Visible = menu_virtin_activate.Checked;
      if (panel_virtin.Visible)
      {
        // The TCP handler is called with rb_tcp_server as sender, so a checked TCP button sets mode 0
        // (not UDP). Only the checked radio button acts.
        rb_tcp_server_CheckedChanged(rb_tcp_server, null);
        // With null arguments this handler still acts only if its radio button is checked.
        rb_provinet_slave_CheckedChanged(null, null);
        menu_virtin_start.Enabled = true;
      }
      else
      {
        menu_virtin_stopp.PerformClick();
        menu_virtin_stopp.Enabled = menu_virtin_start.Enabled = false;
      }
      enableButtons();

    }
    private void menu_virtin_activate_Click(object sender, EventArgs e)
    {
      // While the panel is visible, a click toggles the check, and CheckStateChanged shows or
      // hides the panel. When the item is already checked, setting it to true again changes
      // nothing, so the panel is shown directly.
      if (panel_virtin.Visible)
      {
        menu_virtin_activate.Checked = !menu_virtin_activate.Checked;
        return;
      }

      if (menu_virtin_activate.Checked)
        panel_virtin.Visible = true;
      menu_virtin_activate.Checked = true;
      panel_virtin.BringToFront();
    }

    #region panel_virtin
    private void cb_einheit_geschw_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The index is stored and picks the speed ratio for the chosen unit. Indexes other than 0 to
      // 2 leave the ratio unchanged.
      int idx = pars.simu_v_index = cb_einheit_geschw.SelectedIndex;
      switch (idx)
      {
        case 0: //0 = m/min
          pars.simu_ratio_v =  60d / 360d;
          break;
        case 1: //1 = km/h
          pars.simu_ratio_v =  0.016666666666666666;
          break;
        case 2://2 = m/s
          pars.simu_ratio_v =  1d;
          break;
      }

      // Only a change made by the user is saved to the settings.
      if (cb_einheit_geschw.Focused)
      {
        Properties.Settings.Default.simuSpeed = cb_einheit_geschw.SelectedIndex;
        Properties.Settings.Default.Save();
      }
    }
    private void rb_provinet_slave_CheckedChanged(object sender, EventArgs e)
    {
      // Unchecking does nothing, and only the checked button sets up its mode.
      if (rb_profinet_slave.Checked == false)
        return;

      this.menu_virtin_processdata.Enabled = true;

      grp_pn_modules.Visible = true;
      //find registerd devices
      cb_pn_devices.Items.Clear();
      CProfinetSlave slave = null;
      try
       { 
        // The slave is created here to list the network devices. If it fails, an error dialog is
        // shown and the TCP server is selected instead.
        slave = new CProfinetSlave(processPNReadReq, processPNWriteReq);
      }
      catch (Exception x1)
      {
        dravivio.CLang.MsgDlg("dlg_1008", new string[] { x1.Message },
             MessageBoxButtons.OK, MessageBoxIcon.Error);
        rb_tcp_server.Focus();
        rb_tcp_server.Checked = true;
        return;
      }
      foreach (string s in slave.deviceList)
        cb_pn_devices.Items.Add(s);
      // The saved interface is selected only if it is still in the list.
      if (cb_pn_devices.Items.Contains(Properties.Settings.Default.pnSlaveInterface))
        cb_pn_devices.SelectedIndex = cb_pn_devices.Items.IndexOf(Properties.Settings.Default.pnSlaveInterface);
      txt_pn_name.Text = pars.pn_name;
      pars.virtin_mode = 1;//profinet
      pars.changed = true;
      //check for changed modules-connecton
      rb_6_modules.Checked = pars.pn_simu_modules == 6;
      rb_4_modules.Checked = !(pars.pn_simu_modules == 6);
      check_fcs.Checked = pars.pn_fcs;
      check_gsdml_v1.Checked = pars.gsdml_v1;
    }
    private void rb_tcp_server_CheckedChanged(object sender, EventArgs e)
    {
      if (!rb_tcp_server.Checked)
        return;

      this.menu_virtin_processdata.Enabled = false;

      grp_pn_modules.Visible = false;
      // The sender decides the mode. rb_tcp_server gives 0, and any other sender, null included,
      // gives 2.
      pars.virtin_mode = (byte)(sender == rb_tcp_server ? 0 : 2); //tcpserver or udp
      pars.changed = true;
    }
    /// <summary>
    /// Ends virtual commissioning. It hides the live columns, makes the command columns editable
    /// again and locks the state, error and position columns. It also closes any open Profinet or
    /// TCP connections, stops live mode and re-enables MCU connect. The status window is closed and
    /// set to null, so the next state click builds a new one.
    /// </summary>
    public void virtin_stop()
    {
      grid_veh.Columns["ftarget_pos"].Visible = grid_veh.Columns["ftype"].Visible = false;
      grid_tcu_reg_count.Visible = false;

      cmd_a.ReadOnly = cmd_b.ReadOnly = cmd_c.ReadOnly = cmd_d.ReadOnly = false;
      state_a.ReadOnly = state_b.ReadOnly = state_c.ReadOnly = state_d.ReadOnly = ferr_no.ReadOnly = pos_2.ReadOnly = grid_veh_position.ReadOnly = true;

      bPNconnected = false;
      ton_virtin_time_out.Stop();
      menu_virtin_start.Enabled = btn_virtin_start.Enabled = menu_virtin_activate.Checked;
      this.menu_virtin_stopp.Enabled = this.btn_virtin_stopp.Enabled = false;
      
      if (pn_slave != null)
        pn_slave.CloseConnections();
      if (tcp != null)
        tcp.closeServers();

      panel_virtin_options.Enabled = true ;
      grid_tcu_reg_count.Visible = false;

      live_stop();
      setAdsStatus("", Properties.Resources.disconnected_icon_24, Color.Red, false);

      this.menu_virtin_veh.Enabled = this.menu_simu_veh2.Enabled = this.ftarget_pos.Visible = this.ftype.Visible = false;

      enableButtons();

      this.btn_mcu_connect.Enabled = this.menu_mcu_connect.Enabled = true;

      if (ff_Status != null)
      {
        ff_Status.goto_own_window ();
        ff_Status.Close();
        ff_Status = null;
      }
    }
    private void num_veh_length_ValueChanged(object sender, EventArgs e)
    {
      // Unlike menu_veh_len_val_TextChanged, this also marks pars as changed.
      pars.veh_len = (ushort)num_veh_length.Value;
      pars.changed = true;
    }
    #endregion

    private void cb_pn_devices_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Only a user selection is saved, not the preselection made in
      // rb_provinet_slave_CheckedChanged.
      if (cb_pn_devices.Focused == false)
        return;
      Properties.Settings.Default.pnSlaveInterface = cb_pn_devices.Text;
      Properties.Settings.Default.Save();
    }



  }
}
