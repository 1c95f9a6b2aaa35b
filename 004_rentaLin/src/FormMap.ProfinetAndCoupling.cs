/*
 * Runs the simulation side of the map form. It exchanges process data with a PLC through a
 * PROFINET slave, starts a virtual-input session, and edits the border between two coupled
 * segments that belong to different TCUs. processOfflinePN builds an outgoing image from the tcu
 * rows and veh_list, passes it to pn_slave.update, then checks the reply and writes the PLC
 * commands back into the same rows. Structural faults are kept in pn_slave.errors, so each one is
 * written to the status log once until a later cycle clears it. The coupling tools collect two
 * neighbouring segments, let the user set end, start and gap values, and apply them through
 * moveBorder. A background thread can capture a vehicle's positions over ADS on both sides of the
 * border.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Net.Sockets;

using tcp_server;


using System.Runtime.Serialization.Formatters;

using ProfinetSlave;


using dravivio;

namespace rentaLin
{
    public partial class FormMap : Form
    {
        private void txt_pn_name_TextChanged(object sender, EventArgs e)
        {
            // Changes made while the box isn't focused are ignored, so text set from code doesn't
            // mark the settings as changed.
            if (!txt_pn_name.Focused) return;

            pars.pn_name = txt_pn_name.Text;
            pars.changed = true;
        }

        private void rb_4_modules_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both for the radio button being cleared and for the one being
            // set. Returning on the unchecked one means only the newly chosen button writes the
            // module count.
            if (!rb_4_modules.Checked) return;

            pars.pn_simu_modules = 4;
            pars.changed = true;
        }

        private void rb_6_modules_CheckedChanged(object sender, EventArgs e)
        {
            if (!rb_6_modules.Checked) return;

            pars.pn_simu_modules = 6;
            pars.changed = true;
        }

        /// <summary>
        /// One exchange cycle. Each validation stage below returns early, so a failed check leaves
        /// the rows untouched for that cycle and later stages don't run.
        /// </summary>
        private void processOfflinePN()
        {
            bool bConnected = false;

            if (pn_slave == null) return;

            // The module count is read from the radio buttons. The image size is 236 bytes per
            // module: 4 modules give 944, 6 give 1416.
            byte iTcuCnt0 = (byte)(rb_4_modules.Checked ? 4 : 6);

            PnMcuData slave_data = new PnMcuData(bConnected, (ushort)(236 * iTcuCnt0), (ushort)pars.tcu_min,
                (ushort)pars.tcu_max, iTcuCnt0, pars.pn_fcs);
            DS.tcuRow tRow;

            // The row numbered 0 stands for the MCU and fills the MCU fields, also updating
            // mcu_simu_err. Every other row appends a TCU entry in table order with command 0.
            foreach (DS.tcuRow row in tcuDT.Rows)
            {
                if (row.number == 0)
                {
                    slave_data.mcu_state = row.state;
                    slave_data.mcu_error = mcu_simu_err = row.error;
                }
                else slave_data.tcu_list.Add(new C_tcu_cmd_state(0, row.state, row.error));
            }

            // veh_count counts every vehicle, while only vehicles whose TCU passes the bit test
            // below are added to the list. The two numbers can therefore differ.
            slave_data.veh_count = (ushort)veh_list.Count;
            slave_data.veh_len = 18;

            foreach (VehInfoBox vib in veh_list)
            {
                // Every vehicle's tcu_no must match a row in tcuDT, because First throws when
                // nothing matches.
                if (vib.row.tcu_no == 0) moveVeh(vib);

                tRow = tcuDT.First(x => x.number == vib.row.tcu_no);

                // A vehicle is reported only when its TCU's command has bit 0x20 set. The stored
                // error text gets a "0x" prefix before conversion, and the result is cut to ushort
                // by the cast.
                if ((tRow.command & 32) > 0)
                    slave_data.veh_list.Add(new C_veh_cmd_state(vib.no, vib.row.state_a, vib.row.state_b, vib.row.state_c,
                        vib.row.state_d, (ushort)dravivio.DRAVIVIO.str2long("0x" + vib.row.err_no), vib.row.pos_1, vib.row.pos_pt,
                        (ushort)vib.row.tcu_no, vib.row.pos_2, 0));
            }

            // The checksum comes from the tables_crc row with tabIndex 0 and id 0. Without such a
            // row, sum_fcs falls back to the fixed 0xABCD.
            DS.tables_crcRow[] rows = (DS.tables_crcRow[]) dS.tables_crc.Select("tabIndex = 0 and id = 0");

            slave_data.sum_fcs = (ushort) (rows.Length > 0 ? dravivio.DRAVIVIO.str2long(rows[0].scrc_mcu, dravivio.DRAVIVIO.TABTYP.UINT_HEX) : 0xABCD);

            // update reports whether a reply was received. plc_data and str come back as out
            // values, and str is appended to the status box only when it isn't null.
            bool bUpdated = pn_slave.update(slave_data, out PnMcuData plc_data, iTcuCnt0, out String str);

            // The process-data window is refreshed only while it exists, isn't disposed and is
            // visible.
            if (bUpdated && formProcessData != null && !formProcessData.IsDisposed && formProcessData.Visible)
            {
                formProcessData.tin.refresh(pn_slave.rawInput);
                formProcessData.tout.refresh(pn_slave.rawOutput);
            }

            if(str != null) txt_simu_status.AppendText((str));

            if (!bUpdated && tonRefreshPN.Enabled) return;        // Toggling RIO

            // This point is reached only after tonRefreshPN has stopped. start_virtin sets
            // AutoReset to false, so one interval without data leaves the timer disabled. If the
            // slave still reports a connection, the stale state is shown in yellow.
            if (!bUpdated)
            {
                if (pn_slave.bConnected)
                {
                    lbl_fault.Text = CLang.getMsgStrings("msg_4010");
                    setAdsStatus(CLang.getMsgStrings("msg_4010"), rentaLin.Properties.Resources.connected_icon__24, Color.Yellow);
                }

                return;
            }

            // Restarting the one-shot timer on each successful update re-arms the watchdog checked
            // above.
            tonRefreshPN.Stop(); tonRefreshPN.Start();

            bPNconnected = true;

            // Switching between LightGreen and Gray on each successful update makes the status
            // icon blink while data keeps arriving.
            if (lbl_ads_icon.BackColor != Color.LightGreen)
                setAdsStatus(CLang.getMsgStrings("msg_4008"), rentaLin.Properties.Resources.connected_icon__24, Color.LightGreen);
            else
                setAdsStatus(CLang.getMsgStrings("msg_4008"), rentaLin.Properties.Resources.connected_icon__24, Color.Gray);

            // Only the connection messages are replaced by msg_4008. Other fault texts stay on the
            // label until their own checks change it.
            if (lbl_fault.Text == CLang.getMsgStrings("msg_4007") || lbl_fault.Text == CLang.getMsgStrings("msg_4010") ||
                lbl_fault.Text == CLang.getMsgStrings("msg_4009")
                )
            {
                lbl_fault.Text = CLang.getMsgStrings("msg_4008");

                txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") +
                    CLang.getMsgStrings("msg_4008") + Environment.NewLine
                    );
            }

            // Whether ton_virtin_time_out is enabled later decides if bit 0 of the MCU command is
            // passed through.
            ton_virtin_time_out.Stop(); ton_virtin_time_out.Start();

            // The combination state 0x80 with error 0xC1 is cleared together with the simulated
            // MCU values once data arrives.
            if (mcuRow.state == 0x80 && mcuRow.error == 0xC1)
                mcuRow.state = mcuRow.error = mcu_simu_state = mcu_simu_err = 0;

            lbl_counter.Text = "- Block Counter: " + plc_data.counter.ToString();

            // If any block field is zero, the PLC image isn't filled yet, so nothing is copied in
            // this cycle.
            if (plc_data.block_cnt == 0 || plc_data.block_no == 0 || plc_data.max_block_len == 0 || plc_data.block_len == 0)
            {
                lbl_fault.Text = CLang.getMsgStrings("msg_4006");
                return;
            }

            // Check content
            if (plc_data.error == PNSLAVEERRORS.NET_ERRORS_CONSISTENCE)
            {
                // consistancy_fault counts every cycle with a consistency error and is reset only
                // in start_virtin.
                lbl_fault.Text = CLang.getMsgStrings("msg_4004") + ": " + (++consistancy_fault).ToString();
                if (!pn_slave.errors.Contains(PNSLAVEERRORS.NET_ERRORS_CONSISTENCE)) 
                        pn_slave.errors.Add(PNSLAVEERRORS.NET_ERRORS_CONSISTENCE);
                return;
            }

            // List.Remove has no effect when the entry is absent, so clearing on every good cycle
            // is harmless.
            pn_slave.errors.Remove(PNSLAVEERRORS.NET_ERRORS_CONSISTENCE);

            // The PLC must send one TCU entry per TCU row, which makes its count one less than the
            // row count because of the MCU row. It must also match the numbers of the first and
            // last TCU rows. Example: rows MCU, 1..8 give 9 rows, so the PLC sends 8 entries with
            // min 1 and max 8. This assumes the MCU row sits at index 0.
            if (plc_data.tcu_list.Count + 1 != tcuDT.Rows.Count || plc_data.tcu_min != ((DS.tcuRow)tcuDT.Rows[1]).number ||
                plc_data.tcu_max != ((DS.tcuRow)tcuDT.Rows[tcuDT.Rows.Count - 1]).number)
            {
                lbl_fault.Text = CLang.getMsgStrings("msg_4001", new object[] { plc_data.tcu_min, plc_data.tcu_max });

                if (!pn_slave.errors.Contains(PNSLAVEERRORS.NET_ERRORS_STRUCT_TCU))
                {
                    txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") +
                        CLang.getMsgStrings("msg_4001", new object[] { plc_data.tcu_min, plc_data.tcu_max }) + Environment.NewLine
                    );

                    pn_slave.errors.Add(PNSLAVEERRORS.NET_ERRORS_STRUCT_TCU);
                }

                return;
            }

            pn_slave.errors.Remove(PNSLAVEERRORS.NET_ERRORS_STRUCT_TCU);

            int i = 0;

            // The vehicle record length must equal 6 + pars.extended_len_down; with an extension
            // of 0 the PLC has to send 6. On a mismatch only the log is written, not the fault
            // label.
            if (plc_data.veh_len != 6 + pars.extended_len_down)
            {
                if (!pn_slave.errors.Contains(PNSLAVEERRORS.NET_ERRORS_STRUCT_VEH))
                {
                    txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") +
                        CLang.getMsgStrings("msg_4003", new object[] { plc_data.veh_len }) + Environment.NewLine
                    );

                    pn_slave.errors.Add(PNSLAVEERRORS.NET_ERRORS_STRUCT_VEH);
                }

                return;
            }

            pn_slave.errors.Remove(PNSLAVEERRORS.NET_ERRORS_STRUCT_VEH);

            // The rows are walked in the same order as when the image was built. i counts TCU rows
            // only, so tcu_list[i] lines up with them, which the count check above guarantees.
            foreach (DS.tcuRow row in tcuDT.Rows)
            {
                if (row.number == 0)
                {
                    // Each field is written only when it differs, so unchanged rows aren't
                    // touched.
                    if (row.command != plc_data.mcu_cmd) row.command = plc_data.mcu_cmd;

                    mcu_simu_cmd = row.command;

                    // While the timeout timer isn't running, bit 0 of the MCU command is masked
                    // out (254 = 0xFE).
                    if (!ton_virtin_time_out.Enabled) mcu_simu_cmd &= 254;

                    // Bit 0 of the state follows bit 0 of the command, and the other bits are
                    // kept. Example: command 0x41 and state 0x80 give 0x81.
                    mcu_simu_state = (byte)((mcu_simu_cmd & 0x01) | (mcu_simu_state & 0xfe));

                    if (row.state != mcu_simu_state) row.state = mcu_simu_state;

                    // Command bit 0x40 forces the MCU state to 1 and clears its error.
                    if ((row.command & 0x40) > 0)
                    {
                        if (row.state != 1) row.state = 1;
                        if (row.error != 0) row.error = 0;
                    }

                    // TCU rows read this value. If the MCU row comes earlier in the table they see
                    // this cycle's state; otherwise they see the previous one.
                    mcu_simu_state = row.state;
                }
                else
                {
                    if (row.command != plc_data.tcu_list[i].command) row.command = plc_data.tcu_list[i].command;
                    i++;
                    // A TCU's state bit 0 is set only while both its own command bit 0 and the MCU
                    // state bit 0 are set. Example: command 0x01 with MCU state 0x00 clears the
                    // bit.
                    if ((row.state & 1) != (1 & row.command & mcu_simu_state))
                    {
                        if ((row.command & mcu_simu_state & 1) > 0)
                            row.state |= 0x01;
                        else
                            row.state &= 0xfe;
                    }
                }
            }

            bool bNewError = false;

            // The list starts as a copy of all vehicles, and every vehicle that receives commands
            // is taken out. Whatever remains gets its commands zeroed below.
            List<VehInfoBox> remove = new List<VehInfoBox>(veh_list);

            foreach (C_veh_cmd_state vsc in plc_data.veh_list)
            {
                // Entries numbered 0 are empty slots.
                if (vsc.number == 0) continue;

                // A number not found in veh_list raises NET_ERRORS_STRUCT_UNKNOWN_VEH, which is
                // logged once. bNewError keeps that flag from being cleared at the end of this
                // cycle.
                if (veh_list.Count(x => x.no == vsc.number) > 0)
                {
                    VehInfoBox vib = veh_list.First(x => x.no == vsc.number);

                    // Commands are accepted only when the vehicle's TCU command has bit 0x01 or
                    // bit 0x10 set (mask 0x11). Otherwise the vehicle stays in remove.
                    if ((tcuDT.First(x => x.number == vib.row.tcu_no).command & 0x11) > 0)
                    {

                        if (vib.row.cmd_a != vsc.a) vib.row.cmd_a = vsc.a;
                        if (vib.row.cmd_b != vsc.b) vib.row.cmd_b = vsc.b;
                        if (vib.row.cmd_c != vsc.c) vib.row.cmd_c = vsc.c;
                        if (vib.row.cmd_d != vsc.d) vib.row.cmd_d = vsc.d;

                        remove.Remove(vib);
                    }
                }
                else
                {
                    if (!pn_slave.errors.Contains(PNSLAVEERRORS.NET_ERRORS_STRUCT_UNKNOWN_VEH))
                    {
                        txt_simu_status.AppendText(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") +
                            CLang.getMsgStrings("msg_4002", new object[] { vsc.number }) + Environment.NewLine
                        );

                        
                        pn_slave.errors.Add(PNSLAVEERRORS.NET_ERRORS_STRUCT_UNKNOWN_VEH);
                    }

                    bNewError = true;
                }
            }

            foreach (VehInfoBox vib in remove)
            {
                if (vib.row.cmd_a != 0) vib.row.cmd_a = 0;
                if (vib.row.cmd_b != 0) vib.row.cmd_b = 0;
                if (vib.row.cmd_c != 0) vib.row.cmd_c = 0;
                if (vib.row.cmd_d != 0) vib.row.cmd_d = 0;
            }

            // The unknown-vehicle flag is cleared only in a cycle where every reported vehicle was
            // found.
            if(!bNewError)
                pn_slave.errors.Remove(PNSLAVEERRORS.NET_ERRORS_STRUCT_UNKNOWN_VEH);
        }

        private void check_fcs_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes are read no matter which one raised the event.
            pars.gsdml_v1 = check_gsdml_v1.Checked;
            pars.pn_fcs = check_fcs.Checked;
            pars.changed = true;

        }

        private void check_index_edit_CheckedChanged(object sender, EventArgs e)
        {
            // The grid is editable only when the box is checked and the user's level has the
            // idx_edit right.
            grid_indizes.ReadOnly = !check_index_edit.Checked || !Rights.can(FormTabellen.userLvl, Rights.idx_edit, dS);
        }

        private void panel_Moved(object sender, EventArgs e)
        {
            // Setting Left or Top below raises Moved again, and this flag stops that nested call.
            if (bMovingPanel) return;

            bMovingPanel = true;

            Panel panel = (Panel)sender;

            // Keeps the panel reachable. A panel pushed left past 20 - width snaps to 0, and the
            // right and bottom edges keep 100 pixels in view. Example: with width 300, Left -290
            // is below -280 and becomes 0.
            if (panel.Left < 20 - panel.Width) panel.Left = 0;
            if (panel.Top < 0) panel.Top = 0;
            if (panel.Left > panel.Parent.Width - 100) panel.Left = panel.Parent.Width - 100;
            if (panel.Top > panel.Parent.Height - 100) panel.Top = panel.Parent.Height - 100;

            bMovingPanel = false;
        }

        private void cb_veh_type_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!((Control)sender).Focused) return;

            String filter;

            // The binding filter is rebuilt from the column number and the vehicle type parsed
            // from the combo text.
            dataBindingSource.Filter = selectString((int)num_column.Value, out filter, dravivio.DRAVIVIO.parse2byte(cb_veh_type.Text));
        }

        private void num_acceleration_ValueChanged(object sender, EventArgs e)
        {
            pars.simu_acceleration = (UInt16)num_acceleration.Value;
            pars.changed = true;
        }

        private void txt_automatic_status_TextChanged(object sender, EventArgs e)
        {
            // Both bytes are re-parsed on each change. Unlike the other handlers, pars.changed
            // isn't set.
            pars.simu_status_a = dravivio.DRAVIVIO.parse2byte(txt_automatic_A.Text);
            pars.simu_status_b = dravivio.DRAVIVIO.parse2byte(txt_automatic_B.Text);
        }

        private void grid_tcu_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // After rows are added, mcuRow ends up as the last row numbered 0.
            foreach (DS.tcuRow row in tcuDT)
                if (row.number == 0) mcuRow = row;
        }

        /// <summary>
        /// Prepares a simulation session. It resets state, indexes gap and speed tables, opens the
        /// chosen transports, locks the command columns, rebuilds the TCU rows and starts the
        /// process-data timer.
        /// </summary>
        private void start_virtin()
        {
            bPNconnected = false;

            consistancy_fault = 0;
            lbl_fault.Text = "";

            speed_table_index.Clear();
            gap_table_index.Clear();

            first_zero = true;

            foreach (DS.table_defsRow row in dS.table_defs)
            {
                // Tables with ref_column 1 are listed as gap tables and those with 4 as speed
                // tables; their ids are cast to byte.
                if (row.ref_column == 1)
                    gap_table_index.Add((byte)row.tab_id);

                if (row.ref_column == 4)
                    speed_table_index.Add((byte)row.tab_id);
            }


            // If opening a server fails below, the method returns with this panel still disabled
            // and no timer started.
            panel_virtin_options.Enabled = false;

            if (rb_tcp_server.Checked)
            {
                if (tcp != null) tcp.closeServers();

                tcp = new TCPServerSPS(pars);

                if (!tcp.openServers())
                {
                    CLang.MsgDlg("dlg_4001", new object[] { pars.spsn[0].port_cycl, pars.spsn[0].port_acycl });
                    return;
                }
            }

            if (rb_profinet_slave.Checked)
            {
                // The slave object is created once and reused across sessions, with
                // processPNReadReq and processPNWriteReq as its callbacks.
                if (pn_slave == null)
                    pn_slave = new CProfinetSlave(processPNReadReq, processPNWriteReq);

                pn_slave.OpenConnections(cb_pn_devices.SelectedIndex, pars.pn_name, pars.pn_simu_modules, pars.pn_fcs, pars.gsdml_v1);
            }

            if (rb_udp_vehicle.Checked)
            {
                if (udp_vehicles != null) udp_vehicles.close();

                // This branch opens the tcp object's servers, not udp_vehicles. If no TCP server
                // was started before, a new one is created here.
                if (tcp == null) tcp = new TCPServerSPS(pars);

                if (!tcp.openServers())
                {
                    CLang.MsgDlg("dlg_4001", new object[] { pars.spsn[0].port_cycl, pars.spsn[0].port_acycl });
                    return;
                }
            }

            // During simulation the vehicle command columns are filled from the PLC and locked,
            // while state, position and error columns stay editable.
            DataGridViewTextBoxColumn cmda = cmd_a, cmdb = cmd_b;

            cmda.ReadOnly = cmdb.ReadOnly = cmd_c.ReadOnly = cmd_d.ReadOnly = true;

            pos_2.ReadOnly = grid_veh_position.ReadOnly = state_a.ReadOnly = state_b.ReadOnly =
                state_c.ReadOnly = state_d.ReadOnly = ferr_no.ReadOnly = false;

            menu_virtin_veh.Enabled = menu_simu_veh2.Enabled = btn_virtin_stopp.Enabled = ftarget_pos.Visible = ftype.Visible = true;

            grid_tcu_reg_count.Visible = false;

            tcu_fz_counts.Clear();

            // Rows left by the live view are dropped; the simulation makes its own MCU and TCU rows.
            tcuDT.Clear();
            simuTcuRows();

            // One counter per TCU number 0..tcu_max, so tcu_max 8 gives 9 entries.
            for (int i = 0; i <= pars.tcu_max; i++) tcu_fz_counts.Add(0);

            panel_map.Refresh();

            ton_process_data.Start();

            enableButtons();

            btn_mcu_connect.Enabled = menu_mcu_connect.Enabled = false;

            stopTimer = false;

            if (ff_Status != null)
            {
                ff_Status.goto_own_window();
                ff_Status.Close();
                ff_Status = null;
            }

            // The refresh timer is made one-shot so that missing data leaves it disabled for
            // processOfflinePN. The timeout tick is then called directly to run the first cycle at
            // once.
            tonRefreshPN.AutoReset = false;
            ton_virtin_time_out_Tick(null, null);
        }

        private void menu_virtin_stop_Click(object sender, EventArgs e)
        {
            virtin_stop();
        }

        private void menu_mcu_connect_Click(object sender, EventArgs e)
        {
            // The live view is stopped before the main form's connect handler runs.
            live_stop();
            mainForm.menu_connect_Click(sender, e);
        }


        private void btn_to_idm_Click(object sender, EventArgs e)
        {
            mainForm.menu_to_idm_Click(sender, e);
        }

        private void btn_from_idm_Click(object sender, EventArgs e)
        {
            mainForm.menu_from_idm_Click(sender, e);
        }



        private void menu_config_coupling_Click(object sender, EventArgs e)
        {
            bool p1eqn1;

            // With one segment selected, its neighbour is added automatically: the first segment
            // whose id is the selection's n1 or p1 and whose TCU differs.
            if (segs_sel.Count == 1)
            {
                CSegment other = segs_map.FirstOrDefault(x => x != null &&
                    (x.seg_id == segs_sel[0].segData.n1 || x.seg_id == segs_sel[0].segData.p1) &&
                    x.segData.tcu_no != segs_sel[0].segData.tcu_no);

                if (other != null)
                {
                    segs_sel.Add(other);
                    panel_map.Refresh();
                }
            }

            if (segs_sel.Count != 2)
            {
                CLang.MsgDlg("dlg_0005");
                return;
            }

            // A border between coupled segments needs two different TCUs.
            if (segs_sel[0].segData.tcu_no == segs_sel[1].segData.tcu_no)
            {
                CLang.MsgDlg("dlg_0059");
                return;
            }

            if (!segs_sel[0].isNeighbor(segs_sel[1], out p1eqn1))
            {
                CLang.MsgDlg("dlg_0007");
                return;
            }

            // The limits are widened first, because a NumericUpDown throws when Value is set
            // outside its range and the gap can be negative.
            num_gap_seg12.Maximum = Decimal.MaxValue;
            num_gap_seg12.Minimum = Decimal.MinValue;

            // p1eqn1 from isNeighbor decides the order. borderMove1 is the segment whose end is
            // edited and borderMove2 the one whose start is edited.
            borderMove1 = borderMove2 = segs_sel[0];

            if (p1eqn1)
                borderMove2 = segs_sel[1];
            else
                borderMove1 = segs_sel[1];

            num_end_seg1.Value = borderMove1.segData.end;
            num_start_seg2.Value = borderMove2.segData.start;

            // Computed as Int64 so overlaps come out negative. Example: end 1000 and start 1003
            // give 3.
            num_gap_seg12.Value = (Int64)borderMove2.segData.start - (Int64)borderMove1.segData.end;

            // Gaps beyond ±10000 hide the gap box.
            if (num_gap_seg12.Value > 10000 || num_gap_seg12.Value < -10000) num_gap_seg12.Visible = false;

            lbl_old_end.Text = CLang.getCaptionStrings("FormMap_lbl_old_end", new object[] { num_end_seg1.Value });
            lbl_old_start.Text = CLang.getCaptionStrings("FormMap_lbl_old_start", new object[] { num_start_seg2.Value });

            lbl_border1_no.Text = "Seg.: " + borderMove1.segData.pos_pt.ToString();
            lbl_border2_no.Text = "Seg.: " + borderMove2.segData.pos_pt.ToString();

            panel_coupling_border.Show();
            panel_coupling_border.BringToFront();
        }


        private void btn_move_border_Click(object sender, EventArgs e)
        {
            // The edited values go into the segment data before moveBorder redraws the geometry
            // from them.
            borderMove1.segData.end = (UInt32)num_end_seg1.Value;
            borderMove2.segData.start = (UInt32)num_start_seg2.Value;

            moveBorder();
        }

        /// <summary>
        /// Rebuilds both segments' drawing geometry after their end and start values change.
        /// </summary>
        private void moveBorder()
        {
            PointF ip1Prev = borderMove1.infoPosWorld, ip2Prev = borderMove2.infoPosWorld,
                lp1Prev = borderMove1.lineP1World, lp2Prev = borderMove2.lineP1World;

            borderMove1.resize(1d);
            borderMove2.resize(1d);

            // A merged copy of both segments is made and then split again at the new length ratio.
            CSegment mergeFirst = new CSegment(borderMove1);
            mergeFirst.mergeWith(borderMove2);

            // The split point is the first segment's share of the total length. Example: 300 and
            // 100 give 0.75.
            double fraction = (double)borderMove1.segLength / (borderMove1.segLength + borderMove2.segLength);


            DS.segmentsRow newSeg = (DS.segmentsRow)dS.segments.NewRow();
            // newSeg is only created with NewRow and holds the data for the divided part.
            CSegment divided = mergeFirst.divide(newSeg, mergeFirst.ptLine.getPos(fraction));


            // Each half's coordinates are copied back into the original segment rows.
            mergeFirst.copySegCoords(borderMove1.segData, 0);
            borderMove1.loadWorldCoords();

            divided.copySegCoords(borderMove2.segData, 0);
            borderMove2.loadWorldCoords();

            // Each info label keeps its old offset from the line's first point: the new position
            // is the old info point minus the old line start plus the new line start. Example:
            // info (50,20), old start (40,10) and new start (45,10) give (55,20).
            borderMove1.infoPosWorld = new PointF(ip1Prev.X - lp1Prev.X + borderMove1.lineP1World.X,
                ip1Prev.Y - lp1Prev.Y + borderMove1.lineP1World.Y);

            borderMove2.infoPosWorld = new PointF(ip2Prev.X - lp2Prev.X + borderMove2.lineP1World.X,
                ip2Prev.Y - lp2Prev.Y + borderMove2.lineP1World.Y);

            borderMove1.resize(0);
            borderMove2.resize(0);

            borderMove1.saveWorldCoords();
            borderMove2.saveWorldCoords();

            // Stored lengths follow the new geometry.
            borderMove1.segData.laenge = (uint)borderMove1.segLength;
            borderMove2.segData.laenge = (uint)borderMove2.segLength;

            Rebuild();

            panel_coupling_border.Hide();

            panel_minimap.Refresh();
        }

        private void btn_move_border_cancel_Click(object sender, EventArgs e)
        {
            panel_coupling_border.Hide();
            bWatchCoupling = false;
        }

        private void menu_simu_veh_txt_KeyPress(object sender, KeyPressEventArgs e)
        {
            return;
        }

        private void num_on_offline_ValueChanged(object sender, EventArgs e)
        {
            // -1 means a side hasn't been captured yet.
            if (num_seg1_new.Value == -1 || num_seg2_new.Value == -1) return;

            // The border is centred between the captured positions, and the gap is split around
            // it. Example: positions 1000 and 1010 with gap 3 give center 1005 and half (3-1)/2 =
            // 1, so start becomes 1007 and end 1004, keeping the gap of 3.
            Decimal center = (num_seg2_new.Value - num_seg1_new.Value) / 2 + num_seg1_new.Value;

            Int64 gap = ((Int64)num_gap_seg12.Value - 1) / 2;

            num_start_seg2.Value = center + gap + 1;
            num_end_seg1.Value = center - gap;
        }

        /// <summary>
        /// Runs on adsThread and polls ADS for the chosen vehicle's position and last TCU. The
        /// position goes into pos1 while the vehicle is on seg1's TCU and into pos2 while it is on
        /// seg2's TCU. Watching stops once both are set, or on any exception, which resets both to
        /// -1. The pos1/pos2 comparisons keep one reading from filling both sides.
        /// </summary>
        private void watchCoupling()
        {
            while (bWatchCoupling && mainForm.ads.connected())
            {
                try
                {
                    Int64 pos = (Int64)mainForm.ads.getValue(String.Format("GVL.vehs[{0}].veh_data1.pos_real", num_veh.Value), typeof(UInt32));

                    CSegment seg1 = borderMove1, seg2 = borderMove2;

                    byte tcu_no = (byte) mainForm.ads.getValue(String.Format("GVL.vehs[{0}].veh_data1.last_tcu_no", num_veh.Value), typeof(byte));

                    if (seg1.segData.tcu_no == tcu_no && pos2 != pos)
                    {
                        pos1 = pos;
                        if (pos2 > -1) bWatchCoupling = false;
                    }
                    else if (seg2.segData.tcu_no == tcu_no && pos1 != pos)
                    {
                        pos2 = pos;
                        if (pos1 > -1) bWatchCoupling = false;
                    }
                }
                catch
                {
                    bWatchCoupling = false;
                    pos1 = -1;
                    pos2 = -1;
                    break;
                }

                // A 1 ms sleep keeps the loop from spinning at full speed.
                System.Threading.Thread.Sleep(1);
            }
        }

        private void btn_start_coupling_Click(object sender, EventArgs e)
        {
            // -1 marks both positions as not captured.
            num_seg2_new.Value = num_seg1_new.Value = pos2 = pos1 = -1;
            btn_start_coupling.Enabled = false;
            bWatchCoupling = true;
            // The timer copies the positions to the UI while the thread runs at AboveNormal
            // priority.
            ton_coupling.Start();
            adsThread = new Thread(watchCoupling);
            adsThread.Priority = ThreadPriority.AboveNormal;
            adsThread.Start();
        }

        private void ton_coupling_Tick(object sender, EventArgs e)
        {
            // Stopped and restarted each tick while watching continues. The start button comes
            // back once watchCoupling has ended.
            ton_coupling.Stop();

            num_seg1_new.Value = pos1;
            num_seg2_new.Value = pos2;

            if (!bWatchCoupling) btn_start_coupling.Enabled = true; else ton_coupling.Start();
        }

        private void menu_veh_log_start_Click(object sender, EventArgs e)
        {
            // Checking the item opens the save dialog, and cancelling the dialog un-checks it
            // again.
            menu_veh_log_start.Checked = !menu_veh_log_start.Checked;

            if (menu_veh_log_start.Checked)
            {
                vehLogSD.Filter = "Text files | *.txt";

                menu_veh_log_start.Checked = DialogResult.OK == vehLogSD.ShowDialog();
            }

            menu_veh_log_read.Enabled = File.Exists(vehLogSD.FileName);
        }

        /// <summary>
        /// Logs a vehicle only when one of its four command or four state bytes changed. The file
        /// is opened in append mode for each entry, and write errors are swallowed so logging never
        /// interrupts the caller.
        /// </summary>
        private void writeVehLog(DS.fzRow rNew, DS.fzRow rOld)
        {
            if (rNew.cmd_a == rOld.cmd_a && rNew.cmd_c == rOld.cmd_c && rNew.state_a == rOld.state_a &&
                rNew.state_c == rOld.state_c && rNew.cmd_b == rOld.cmd_b && rNew.cmd_d == rOld.cmd_d &&
                rNew.state_b == rOld.state_b && rNew.state_d == rOld.state_d) return;

            String s = String.Format("Veh: {0,-5} TCU: {1,-3} Seg.: {2,-5} Pos.: {3,-10} CMD: {4:x2} {5:x2} {6:x2} {7:x2} -> {8:x2} {9:x2} {10:x2} {11:x2} - State: {12:x2} {13:x2} {14:x2} {15:x2} -> {16:x2} {17:x2} {18:x2} {19:x2}",
                rNew.fz_no, rNew.tcu_no, rNew.pos_pt, rNew.pos_1, 
                rOld.cmd_a, rOld.cmd_b, rOld.cmd_c, rOld.cmd_d, 
                rNew.cmd_a, rNew.cmd_b, rNew.cmd_c, rNew.cmd_d,
                rOld.state_a, rOld.state_b, rOld.state_c, rOld.state_d,
                rNew.state_a, rNew.state_b, rNew.state_c, rNew.state_d);

            consoleWrite("msg_0000", new object[] { s }, Color.Blue, true, true);

            StreamWriter sw = null;

            try
            {
                sw = new StreamWriter(vehLogSD.FileName, true);
                sw.WriteLine(DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff") + "\t" + s);
                menu_veh_log_read.Enabled = true;
            }
            catch { }
            finally {
                if (sw != null) sw.Close();
            }
        }

        private void menu_veh_log_read_Click(object sender, EventArgs e)
        {
            if (!File.Exists(vehLogSD.FileName))
            {
                menu_veh_log_read.Enabled = false;
                return;
            }

            // Notepad opens the log on Windows NT; other platforms use xdg-open.
            System.Diagnostics.Process.Start(Environment.OSVersion.Platform == PlatformID.Win32NT ? "notepad.exe" : "xdg-open", vehLogSD.FileName);
        }

        private void menu_border_Click(object sender, EventArgs e)
        {
            if (segs_sel.Count != 2)
            {
                CLang.MsgDlg("dlg_0005");
                return;
            }

            bool p1eqn1;

            if (!segs_sel[0].isNeighbor(segs_sel[1], out p1eqn1))
            {
                CLang.MsgDlg("dlg_0007");
                return;
            }

            // Any pending border edit in the main form is cancelled before the new pair is handed
            // over.
            mainForm.btn_move_border_cancel.PerformClick();

            borderMove1 = borderMove2 = segs_sel[0];

            if (p1eqn1)
                borderMove2 = segs_sel[1];
            else
                borderMove1 = segs_sel[1];

            mainForm.borderMove1 = borderMove1;
            mainForm.borderMove2 = borderMove2;

            mainForm.menu_move_segment_border_Click(null, null);

            // Adding the main form's panel to this form's controls moves it here from its old
            // parent.
            panel_ref.Parent.Controls.Add(mainForm.panel_segment_border);
            mainForm.panel_segment_border.BringToFront(); 
        }

        private void num_gap_seg12_ValueChanged(object sender, EventArgs e)
        {
            // Only user edits are handled, which also keeps the assignments below from running
            // this handler again.
            if (!((Control)sender).Focused) return;

            // The gap is limited to Maximum - Minimum of the two boxes and truncated to an
            // integer.
            num_gap_seg12.Value = (decimal)(int)Math.Min(num_gap_seg12.Value, num_start_seg2.Maximum - num_end_seg1.Minimum);

            // The center is kept and the gap spread around it. Example: end 1000, start 1004 and
            // gap 6 give center 1002, end 999 and start 1006.
            Decimal center = (num_start_seg2.Value + num_end_seg1.Value) / 2;

            num_end_seg1.Value = center - num_gap_seg12.Value / 2;
            num_start_seg2.Value = center + num_gap_seg12.Value / 2 + 1;
        }

        private void btn_reset_coupling_Click(object sender, EventArgs e)
        {
            num_seg1_new.Value = num_seg2_new.Value = -1;
            btn_start_coupling.Enabled = true;
            bWatchCoupling = false;
        }

        private void num_start_seg2_ValueChanged(object sender, EventArgs e)
        {
            if (!num_start_seg2.Focused) return;

            // The end follows the start. Example: start 1006 with gap 6 gives end 999.
            num_end_seg1.Value = num_start_seg2.Value - 1 - num_gap_seg12.Value;
        }
    }
}
