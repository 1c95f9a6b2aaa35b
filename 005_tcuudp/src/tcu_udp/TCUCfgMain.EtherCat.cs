/*
 * Drives an EtherCAT link from this configuration window. A background thread opens the chosen
 * adapter through SoemInterrop, brings the slaves to Operational and then loops, running the
 * device's cyclic exchange and serving one acyclic request at a time. The UI thread talks to that
 * thread only through shared fields: buffer_ecout and buffer_ecin for process data, ecReadWrite
 * for acyclic PDO requests posted by the static WritePDO and ReadPDO, eeproFileWrite and
 * eeproFileRead for EEPROM transfers, and bCloseEC to end the loop. One timer packs command fields
 * into the output buffer, unpacks TCU and vehicle status from the input buffer and colours the
 * link boxes. A second timer refreshes table lists, the CRC row and data read from the vehicle,
 * and parameter tables are pushed to the TCU as a chain of PDO writes that stops at the first
 * failure.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using dravivio;
using SOEM;
using rentaLin;
using System.Net.Sockets;
using System.Data;
using System.Drawing;
using System.Xml;
using System.Text;
using tcu_udp.Properties;
using tcu_log;
using FormProgress = SPS_Simu.FormProgress;


namespace tcu_udp
{
    public partial class TCUCfgMain : Form
    {
        /// <summary>
        /// Returns true when the combo box text equals the first item of any entry from
        /// GetAvailableInterfaces; ton_ec_Tick uses a false result to close the link when the
        /// adapter is no longer listed.
        /// </summary>
        bool checkAdapter()
        {
            foreach (var map in GetAvailableInterfaces())
            {
                if (cb_ec_adapter.Text == map.Item1)
                {
                    return true;
                }
            }
            return false;
        }

        void btn_conn_close_Click(object sender, EventArgs e)
        {
            // Close interface
            txt_fz_registered.Visible = closeEC() > 0;
            // Gray means "not connected"; ton_ec_Tick tells Gray apart from Red to decide whether
            // a lost link must be logged, so resetting to Gray here keeps a manual close out of
            // the log.
            txt_ec_in_result.BackColor = txt_ec_out_result.BackColor = txt_valvimex_result.BackColor = Color.Gray;
            NbSlaves = 0;
            bCloseEC = true;
            // The half-second pause lets the worker see bCloseEC, write Init and call StopActivity
            // on its own before the abort below is considered.
            System.Threading.Thread.Sleep(500);
            // Only a worker still running after the grace period is aborted; the worker catches
            // ThreadAbortException, so the abort ends it without an unhandled exception.
            if (ecThr != null && ecThr.ThreadState != System.Threading.ThreadState.Stopped)
            {
                ecThr.Abort("Breaking Bad");
                ecState = SlaveState.Init;
            }
            btn_conn_open.Focus();
        }

        void btn_conn_open_Click(object sender, EventArgs e)
        {
            // Open ECAT interface
            btn_conn_open.Enabled = false;
            // Unknow keeps ECisOP false until the worker reads Operational from the device, so
            // parameter upload and vehicle registration do nothing while the link is coming up.
            ecState = SlaveState.Unknow;
            // start interface thread
            userinput = cb_ec_adapter.Text;
            ecThr = new System.Threading.Thread(ecInterfaceThr);
            // A background thread does not keep the process alive on exit; the raised priority
            // serves the 1 ms cycle below.
            ecThr.IsBackground = true;
            ecThr.Priority = ThreadPriority.AboveNormal;
            ecThr.Start();
            txt_fz_registered.Visible = false;
            // The 500 ms wait gives the worker time to call StartActivity and set NbSlaves before
            // the first ton_ec tick reads them.
            System.Threading.Thread.Sleep(500);
            ton_ec.Start();
            btn_conn_close.Focus();
        }

        /// <summary>
        /// Worker thread body. It finds the adapter whose first item equals userinput, opens it,
        /// and if slaves answer binds the shared buffers, waits for Operational and runs the cyclic
        /// loop until bCloseEC is set. Early returns (open failure, no slaves, unknown adapter)
        /// leave ecState as Unknow.
        /// </summary>
        void ecInterfaceThr()
        {
            // Clears the stop flag left by a previous close so the loop below runs.
            bCloseEC = false;
            Trace.WriteLine("Openning interface " + userinput);
            Application.DoEvents();
            bool adapterFound = false;
            foreach (var map in GetAvailableInterfaces())
            {
                if (map.Item1 == userinput)
                {
                    adapterFound = true;
                    // The pcap device name is the "\Device\NPF_" prefix followed by the third item
                    // of the interface entry.
                    string pcapName = "\\Device\\NPF_" + map.Item3;
                    NbSlaves = 0;
                    try
                    {
                        PcapInterfaceName = pcapName;
                        NbSlaves = SoemInterrop.StartActivity(PcapInterfaceName, 100);
                    }
                    catch (Exception ex)
                    {
                        // An open failure shows the error dialog and ends the thread; ecState is
                        // not changed.
                        dravivio.CLang.ErrorDlg("msg_0000",null, ex.Message);
                        return;
                    }

                    if (NbSlaves > 0)
                    {
                        // EC_device is created once and reused on later opens.
                        if (EC_device == null)
                        {
                            EC_device = new EthCATDevice(1);
                        }
                        EC_device.WriteState(SlaveState.Operational);

                        // The device gets the form's own arrays, so the cyclic exchange sends
                        // buffer_ecout and fills buffer_ecin, the same arrays ton_ec_Tick packs
                        // and unpacks.
                        EC_device.OutputData = buffer_ecout;
                        EC_device.InputData = buffer_ecin;
                        SoemInterrop.Run(SlaveState.Operational);
 
                    }
                    else
                    {
                        // With zero slaves the message is queued in msgs and the thread ends;
                        // nothing was bound to the buffers.
                        msgs.Add(new C_msg("msg_0000", Color.Red, true, "No slave behind this Interface"));
                        Trace.WriteLine("No slave behind this Interface");
                        return;
                    }
                }
            }
            if (!adapterFound)
            {
                dravivio.CLang.ErrorDlg("msg_0000",null, "Interface nicht erreichbar");
                return;
            }
            // wait for 3s to get OP-State
            for (int i = 0; i < 30; i++)
            {
                EC_device.Refresh();

                System.Threading.Thread.Sleep(100);
                Application.DoEvents();
                if (EC_device != null)
                {
                    if ((ecState = EC_device.State) == SlaveState.Operational)
                    {
                        EC_device.WriteState(SlaveState.Operational);
                        break;
                    }
                }
            }

            // loop trough ethercat
            try
            {
                // Main cycle: about 1 ms sleep, one cyclic exchange, then at most one pending
                // acyclic request, so all PDO reads and writes run on this thread between cyclic
                // exchanges.
                while (!bCloseEC)
                {
                    System.Threading.Thread.Sleep(1);
                    EC_device.cyclichTest();
                    if (ecReadWrite != null && !ecReadWrite.bDone)
                    {
                        if (ecReadWrite.bWrite)
                        {
                            // A write is an error when EC_device.WritePDO returns false.
                            ecReadWrite.bError = !EC_device.WritePDO(ecReadWrite.idx, ecReadWrite.sub, ecReadWrite.len, ecReadWrite.data);
                        }
                        else
                        {
                            ecReadWrite.data = EC_device.ReadPDO(ecReadWrite.idx, ecReadWrite.sub, out ecReadWrite.len);
                            ecReadWrite.bError = ecReadWrite.data != null && ecReadWrite.len > 0;
                        }
                        // bDone is set last, after data, len and bError, because the polling
                        // WritePDO/ReadPDO return as soon as they see it and then read those
                        // fields.
                        ecReadWrite.bDone = true;
                    }
                    // While an EEPROM read is pending in eeproFileRead, the cycle is held in 100
                    // ms steps, so no cyclic or acyclic traffic runs until that field is cleared.
                    while (eeproFileRead != null)
                    {
                        System.Threading.Thread.Sleep(100);
                    }
                }
                // A normal exit returns the slaves to Init and releases the adapter through
                // StopActivity; an abort skips both and only prints the exception state.
                if (EC_device != null)
                {
                    EC_device.WriteState(SlaveState.Init);
                }
                SoemInterrop.StopActivity();
            }
            catch (System.Threading.ThreadAbortException ex)
            {
                Console.WriteLine((string)ex.ExceptionState);
            }
            // Reached after the loop ends or is aborted, which makes ECisOP false again.
            ecState = SlaveState.Init;
        }

        /// <summary>
        /// Runs on its own thread: writes all of eeproFileWrite through EEprom_Write with arguments
        /// 1 and 0 and counts any positive return as success. The finally block clears
        /// eeproFileWrite even after an exception; btn_load_bin_Click treats that null as "writer
        /// finished".
        /// </summary>
        void EEPROMwriteThr()
        {
            try
            {
                int nr = SoemInterrop.EEprom_Write(1, 0, eeproFileWrite.Length, eeproFileWrite);
                bWriteSuccess = nr > 0;
            }
            catch (Exception ex)
            {
                bWriteSuccess = false;
                Trace.WriteLine(ex.Message);
            }
            finally
            {
                eeproFileWrite = null;
            }
        }

        /// <summary>
        /// Asks for confirmation, checks that the file exists and is exactly 2048 bytes, starts
        /// EEPROMwriteThr and shows a progress form for up to 10 s, then logs the result and closes
        /// the EtherCAT connection.
        /// </summary>
        private void btn_load_bin_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Soll das EEPROM wirklich überschrieben werden?", "EEPROM schreiben", 
                MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != 
                System.Windows.Forms.DialogResult.Yes)
            {
                return;
            }
            ecLogWrite("msg_0000", new object[]{"Schreibe EEPROM ..."}, Color.Blue);
            if (File.Exists(txt_ec_file.Text))
            {
                ecLogWrite("msg_0000", new object[]{"Bin-Datei: " + txt_ec_file.Text}, Color.Blue);
                byte[] fileBytes = File.ReadAllBytes(txt_ec_file.Text);
                bWriteSuccess = false;
                // Any size other than 2048 bytes is rejected before eeproFileWrite is set, so
                // nothing is written.
                if (fileBytes.Length != 2048)
                {
                    ecLogWrite("msg_0000", new object[]{"Die Datei hat das falsche Format"}, Color.Red);
                    return;
                }
                // eeproFileWrite is both the data for the writer and the busy flag polled below,
                // so it must be set before the thread starts.
                eeproFileWrite = fileBytes;

                new System.Threading.Thread(EEPROMwriteThr).Start();
                FormProgress form = new FormProgress(100, false, "EEPROM in TCU schreiben" + Environment.NewLine + txt_ec_file.Text);
                form.btn_abbrechen.Enabled = false;
                form.Show();
                // Four steps match the expected 4 s, one step per 1 s poll. The loop stops when
                // the writer clears eeproFileWrite or after 10000 ms; the TickCount difference
                // stays correct across the counter's wrap because int subtraction wraps too.
                form.pb.Maximum = 4;
                int tick = Environment.TickCount;

                while (eeproFileWrite != null && Environment.TickCount - tick < 10000)
                {
                    form.lbl_text2.Text = string.Format("EEPROM in TCU schreiben, Dauer ca. 4s ... {0}s", (Environment.TickCount - tick) / 1000);
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(1000);
                    form.pb.PerformStep();
                }

                form.Close();

                // Success needs both the cleared field and bWriteSuccess. After a 10 s timeout
                // eeproFileWrite is still set, so the failure message is logged even if the writer
                // finishes later.
                if (eeproFileWrite == null && bWriteSuccess)
                {
                    ecLogWrite("msg_0000", new object[]{"EEPROM erfolgreich geschrieben"}, Color.Green);
                }
                else
                {
                    ecLogWrite("msg_0000", new object[]{"Fehler beim EEPROM Schreiben"}, Color.Red);
                }
                System.Threading.Thread.Sleep(500);
                Application.DoEvents();
                System.Threading.Thread.Sleep(500);
                // The two pauses with DoEvents let the result message show before the connection
                // is closed through the close button's handler.
                btn_conn_close.PerformClick();
            }
            else
            {
                ecLogWrite("msg_0000", new object[]
                {
                    string.Format("Datei existiert nicht. ({0})", txt_ec_file.Text)
                }, Color.Red);
                return;
            }
        }

        private void btn_ec_select_file_Click(object sender, EventArgs e)
        {
            OpenFileDialog file_dlg = new OpenFileDialog();
            file_dlg.Filter = "binary files (*.bin)|*.bin";
            if (file_dlg.ShowDialog() == DialogResult.OK)
            {
                // Assigning txt_ec_file.Text also raises txt_ec_file_TextChanged, which copies the
                // path into pars.row.eeprom_file.
                Properties.Settings.Default.eepromFile = txt_ec_file.Text = file_dlg.FileName;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Only a path to an existing file is copied into the parameter row, so a partly typed path
        /// leaves the stored value unchanged.
        /// </summary>
        private void txt_ec_file_TextChanged(object sender, EventArgs e)
        {
            if (File.Exists(txt_ec_file.Text))
            {
                pars.row.eeprom_file = txt_ec_file.Text;
            }
        }

        bool ECisOP { get { return ecState == SlaveState.Operational; } }

        /// <summary>
        /// Works only in Operational. Sends the parameter table, then tables 1–20, 21–28 and 29–32;
        /// the else-if chain stops at the first group that fails, so later groups are not sent, and
        /// the log names the failing group.
        /// </summary>
        void btn_send_params_Click(object sender, EventArgs e)
        {
            if (!ECisOP)
            {
                return;
            }

            if (!tables_0_ToMCU(ft.dSet, ft.pars))
            {
                ecLogWrite("msg_0000", new object[]{"Fehler beim Übertragen der Parameter-Tabelle"}, Color.Red);
            }
            else if (!tables1_20ToMCU(ft.dSet, ft.pars))
            {
                ecLogWrite("msg_0000", new object[]{"Fehler beim Übertragen der Tabellen 1-20"}, Color.Red);
            }
            else if (!tables21_28ToMCU(ft.dSet, ft.pars))
            {
                ecLogWrite("msg_0000", new object[]{"Fehler beim Übertragen der Tabellen 21-28"}, Color.Red);
            }
            else if (!tables29_32ToMCU(ft.dSet, ft.pars))
            {
                ecLogWrite("msg_0000", new object[]{"Fehler beim Übertragen der Tabellen 29-32"}, Color.Red);
            }
            else
            {
                ecLogWrite("msg_0000", new object[]{"Alle Tabelle und Parameter zur TCU übertragen."}, Color.Green);
            }
        }

        /// <summary>
        /// Sets the stop flag for the worker loop and returns the current vehicle number, or 0 when
        /// state_veh is null; the close handler shows txt_fz_registered only for a non-zero result.
        /// </summary>
        ushort closeEC()
        {
            bCloseEC = true;
            return (ushort)(state_veh != null ? state_veh.nr : 0);
        }

        /// <summary>
        /// Periodic exchange with the TCU. It enables the acyclic, reconnect and send controls from
        /// the close button's state and closes the link if the adapter has gone. It then fills the
        /// command bytes of buffer_ecout, updates the EC-in, EC-out and vehicle status boxes,
        /// decodes buffer_ecin into state_tcu and state_veh, and shows the first 20 bytes of each
        /// buffer.
        /// </summary>
        void ton_ec_Tick(object sender, EventArgs e)
        {
            grp_acyclic.Enabled = check_ec_reconnect.Enabled = btn_conn_close.Enabled;
            btn_send_params.Enabled = btn_conn_close.Enabled;
            check_ec_reconnect.Checked = grp_acyclic.Enabled;
            btn_acyclic_show.Enabled = grp_acyclic.Enabled;
            btn_send_params.Enabled = grp_acyclic.Enabled;
            if (!checkAdapter())
            {
                // A vanished adapter closes the connection and returns before either buffer is
                // touched.
                btn_conn_close.PerformClick();
                return;
            }

            // The timer stays stopped while the handler runs and is restarted at its end, so one
            // slow tick cannot overlap the next.
            ton_ec.Stop();
            // Output layout: byte 0 TCU command a, byte 1 a counter raised by one on each tick and
            // mirrored to byte 491, byte 2 fixed at 1. From byte 4 come the vehicle number (low
            // byte first), vehicle a and b, c and d only for long packets, then the distance low
            // byte first.
            int nr = 4;
            buffer_ecout[0] = (byte)DRAVIVIO.str2long("0x" + cmd_tcu.a, DRAVIVIO.TABTYP.t_byte);
            // The byte cast makes the counter wrap from 255 to 0.
            buffer_ecout[491] = buffer_ecout[1] = (byte)(buffer_ecout[1] + 1);
            buffer_ecout[2] = 1;
            // Example: vehicle number 300 = 0x012C gives byte 4 = 0x2C and byte 5 = 0x01.
            ushort val = DRAVIVIO.parse2ushort(cmd_veh.nr);
            buffer_ecout[nr++] = (byte)(val & byte.MaxValue);
            buffer_ecout[nr++] = (byte)(val >> 8);
            buffer_ecout[nr++] = (byte)DRAVIVIO.str2long("0x" + cmd_veh.a, DRAVIVIO.TABTYP.t_byte);
            buffer_ecout[nr++] = (byte)DRAVIVIO.str2long("0x" + cmd_veh.b, DRAVIVIO.TABTYP.t_byte);

            // Long down packets insert c and d at bytes 8 and 9, which moves the distance from
            // bytes 8–9 to bytes 10–11.
            if (ft.pars.packet_type_down == S_params.PACKET_TYPES.LONG)
            {
                buffer_ecout[nr++] = (byte)DRAVIVIO.str2long("0x" + cmd_veh.c, DRAVIVIO.TABTYP.t_byte);
                buffer_ecout[nr++] = (byte)DRAVIVIO.str2long("0x" + cmd_veh.d, DRAVIVIO.TABTYP.t_byte);
            }
            val = DRAVIVIO.parse2ushort(txt_cmd_distance.Text);
            buffer_ecout[nr++] = (byte)(val & byte.MaxValue);
            buffer_ecout[nr++] = (byte)(val >> 8);

            // One slave counts as EC-in connected. Green needs a non-zero input byte 2; a zero
            // there gives Orange and the hint about missing data. Log lines come only from a
            // colour change, found by comparing with the previous colour.
            if (NbSlaves >= 1)
            {
                if (txt_ec_in_result.BackColor != Color.Green && txt_ec_in_result.BackColor != Color.Orange)
                {
                    ecLogWrite("msg_0000", new object[]{"EC-in Verbindung hergestellt"}, Color.Green);
                }
                if (buffer_ecin[2] != 0)
                {
                    txt_ec_in_result.BackColor = Color.Green;
                }
                else
                {
                    if (txt_ec_in_result.BackColor != Color.Orange)
                    {
                        ecLogWrite("msg_0000", new object[]{"Keine gültigen Daten von der TCU - EEPROM-/SW-Udpate?"}, Color.Orange);
                    }
                    txt_ec_in_result.BackColor = Color.Orange;
                }
            }
            else
            {
                if (txt_ec_in_result.BackColor != Color.Red && txt_ec_in_result.BackColor != Color.Gray)
                {
                    ecLogWrite("msg_0000", new object[]{"EC-in Verbindung verloren"}, Color.Red);
                }
                // Red means the link is open but the slave is missing; Gray means no connection is
                // open.
                txt_ec_in_result.BackColor = btn_conn_close.Enabled ? Color.Red : Color.Gray;
            }

            // A second slave counts as the EC-out connection.
            if (NbSlaves >= 2)
            {
                if (txt_ec_out_result.BackColor != Color.Green)
                {
                    ecLogWrite("msg_0000", new object[]{"Verbindung an EC-out hergestellt"}, Color.Green);
                }
                txt_ec_out_result.BackColor = Color.Green;
            }
            else
            {
                if (txt_ec_out_result.BackColor != Color.Red && txt_ec_out_result.BackColor != Color.Gray)
                {
                    ecLogWrite("msg_0000", new object[]{"Verbindung an EC-out verloren"}, Color.Red);
                }
                txt_ec_out_result.BackColor = btn_conn_close.Enabled ? Color.Red : Color.Gray;
            }
            // Input layout: byte 0 TCU state, byte 1 skipped, byte 2 TCU number (also copied into
            // cmd_tcu.nr), byte 3 TCU error, bytes 4–5 CRC when crc_row is set.
            nr = 0;
            byte bval = 0;
            state_tcu.act = true;
            if (state_tcu.state != (bval = buffer_ecin[nr++]))
            {
                state_tcu.state = bval;
            }
            nr++;

            if (state_tcu.nr != (bval = buffer_ecin[nr++]))
            {
                cmd_tcu.nr = state_tcu.nr = bval;
            }
            if (state_tcu.err != (bval = buffer_ecin[nr++]))
            {
                state_tcu.err = bval;
            }

            if (crc_row != null)
            {
                // Bytes 4 and 5 are joined as hex text, byte 4 first, and stored only when they
                // differ from the CRC already in the row.
                string nval = DRAVIVIO.int2hex(buffer_ecin[nr++], DRAVIVIO.TABTYP.t_byte, true) + DRAVIVIO.int2hex(buffer_ecin[nr++], DRAVIVIO.TABTYP.t_byte);
                if (nval != crc_row.scrc_mcu)
                {
                    crc_row.scrc_mcu = nval;
                }
            }

            // Vehicle data always starts at byte 8; the reset keeps the offset right when the CRC
            // bytes were not read because crc_row was null.
            nr = 8;
            long lval = 0L;
            string sval = "";

            lval = (buffer_ecin[nr++] + (buffer_ecin[nr++] << 8));

            if (state_veh.nr != lval)
            {
                state_veh.nr = (ushort)lval;
            }
            state_veh.act = true;
            if (state_veh.tcu != state_tcu.nr)
            {
                state_veh.tcu = (ushort)state_tcu.nr;
            }

            sval = DRAVIVIO.int2hex((ushort)(buffer_ecin[nr++] + (buffer_ecin[nr++] << 8)), DRAVIVIO.TABTYP.t_ushort, true);
            if (state_veh.err != sval)
            {
                state_veh.err = sval;
            }
            // Three bytes, low byte first, form a 24-bit position: 0x10, 0x27, 0x00 gives 0x002710
            // = 10000.
            lval = (uint)(buffer_ecin[nr++] + (buffer_ecin[nr++] << 8) + (buffer_ecin[nr++] << 16));
            if (state_veh.pos1 != lval)
            {
                state_veh.pos1 = (uint)lval;
            }
            // pos2 is present only in long up packets; in short ones vehicle a to d start two
            // bytes earlier.
            if (ft.pars.packet_type_up == S_params.PACKET_TYPES.LONG)
            {
                lval = buffer_ecin[nr++] + (buffer_ecin[nr++] << 8);
                if (lval != state_veh.pos2)
                {
                    state_veh.pos2 = (int)lval;
                }
            }
            sval = DRAVIVIO.int2hex(buffer_ecin[nr++], DRAVIVIO.TABTYP.t_byte);
            if (state_veh.a != sval)
            {
                state_veh.a = sval;
            }
            sval = DRAVIVIO.int2hex(buffer_ecin[nr++], DRAVIVIO.TABTYP.t_byte);
            if (state_veh.b != sval)
            {
                state_veh.b = sval;
            }
            sval = DRAVIVIO.int2hex(buffer_ecin[nr++], DRAVIVIO.TABTYP.t_byte);
            if (state_veh.c != sval)
            {
                state_veh.c = sval;
            }
            sval = DRAVIVIO.int2hex(buffer_ecin[nr++], DRAVIVIO.TABTYP.t_byte);
            if (state_veh.d != sval)
            {
                state_veh.d = sval;
            }
            // The vehicle counts as connected when input byte 6 is non-zero, at least one slave
            // exists and the vehicle error, without its "0x" prefix, is not "4099".
            bool active = buffer_ecin[6] > 0 && NbSlaves >= 1 && state_veh.err.Replace("0x","") != "4099";

            // Loss is logged only from Green and a new connection only from Red, so a change from
            // Gray is not logged.
            if (!active && txt_valvimex_result.BackColor == Color.Green)
            {
                ecLogWrite("msg_0000", new object[]{"Verbindung zum Fahrzeug verloren"}, Color.Red);
            }

            if (active && txt_valvimex_result.BackColor == Color.Red)
            {
                ecLogWrite("msg_0000", new object[]{"Verbindung zum Fahrzeug hergestellt" }, Color.Green);
            }

            txt_valvimex_result.BackColor = active ? Color.Green : 
                (btn_conn_close.Enabled && NbSlaves >= 1) ? Color.Red : Color.Gray;

            // The labels show only the first 20 bytes of each buffer.
            string inStr = "IN:";
            for (int i = 0; i < 20; i++)
            {
                inStr +=" " + DRAVIVIO.int2hex(buffer_ecin[i], DRAVIVIO.TABTYP.t_byte);
            }
            lbl_in.Text = inStr + " ...";

            inStr = "OUT:";
            for (int i = 0; i < 20; i++)
            {
                inStr += " " + DRAVIVIO.int2hex(buffer_ecout[i], DRAVIVIO.TABTYP.t_byte);
            }
            lbl_out.Text = inStr + " ...";

            ton_ec.Start();
        }

        private void check_calc_distance_CheckedChanged(object sender, EventArgs e)
        {
            // With calculated distance switched on, the distance box becomes read-only.
            txt_cmd_distance.ReadOnly = check_calc_distance.Checked;
        }


        /// <summary>
        /// Posts a write request in the shared ecReadWrite, replacing any request still pending,
        /// and waits for the worker. The check comes before each 100 ms sleep, so even a fast
        /// answer takes about 100 ms, and after 1000 ms the wait ends with false. Example: twenty
        /// tables cost at least 2 s and at most about 20 s of blocked UI.
        /// </summary>
        public static bool WritePDO(ushort idx, byte sub, int len, byte[] data)
        {
            ecReadWrite = new EcAcyclic(true, idx, sub, len, data);
            int tick = Environment.TickCount;
            while (Environment.TickCount - tick < 1000 && !ecReadWrite.bDone) 
            {
                System.Threading.Thread.Sleep(100);
            }

            return ecReadWrite.bDone && !ecReadWrite.bError;
        }

        /// <summary>
        /// Posts a read request and waits like WritePDO. len then takes the request's len field,
        /// which a completed read has overwritten, and at most min(len, data.Length) bytes are
        /// copied into the caller's array; if no data came back, data keeps its contents.
        /// </summary>
        public static void ReadPDO(ushort idx, byte sub, ref int len, byte[] data)
        {
            ecReadWrite = new EcAcyclic(false, idx, sub, len, data);
            int tick = Environment.TickCount;
            while (Environment.TickCount - tick < 1000 && !ecReadWrite.bDone)
            {
                System.Threading.Thread.Sleep(100);
            }
            len = ecReadWrite.len;
            if (ecReadWrite.data != null && len > 0)
            {
                Array.Copy(ecReadWrite.data, data, Math.Min(len, data.Length));
            }
        }

        /// <summary>
        /// Registers the vehicle number from cmd_veh.nr as two bytes at index 8192, subindex 75;
        /// the WritePDO result is not checked.
        /// </summary>
        private void btn_fz_register_Click(object sender, EventArgs e)
        {
            if (!ECisOP)
            {
                return;
            }

            EthCATDevice device = new EthCATDevice(1U);
            ushort myVehicle_no = DRAVIVIO.parse2ushort(cmd_veh.nr);
            WritePDO(8192 /*VEH_SER_RW*/, 75 /*VEH_REG_VEHICLE_RW*/, 2, DRAVIVIO.GetBytes(myVehicle_no, true));
        }

        private void btn_fz_deregister_Click(object sender, EventArgs e)
        {
            if (!ECisOP)
            {
                return;
            }
            // Deregistration sends the same two bytes to subindex 78 instead of 75.
            WritePDO(8192 /*VEH_SER_RW*/, 78, 2, DRAVIVIO.GetBytes(DRAVIVIO.parse2ushort(cmd_veh.nr), true));
        }

        private void cb_text_changed(object sender, EventArgs e)
        {
            adjustGrids();
        }

        /// <summary>
        /// Builds the parameter block for the current TCU number and writes 188 bytes of it to
        /// subindex 127.
        /// </summary>
        public bool tables_0_ToMCU(DS dS, dravivio.S_params pars)
        {
            param_array tabParams = new param_array(dS, pars, state_tcu.nr);
            return WritePDO(8192 /*VEH_SER_RW*/, 127 /*VEH_TABLE_PARAMS_RW*/, 188, tabParams.data);
        }

        private void btn_acyclic_show_Click(object sender, EventArgs e)
        {
            fa = new FormAcyclic(dsAciclic);
            fa.Location = Location;
            fa.Show(this);
            fa.BringToFront();
        }

        /// <summary>
        /// For each table id from FEATURE_DISABLE_NAVIGATION_SOUNDS through 28 with exactly one
        /// AutoSync definition, builds the table for the current TCU and sends all 240 bytes of a
        /// zero-padded buffer. The subindex is tIdx + 36 − FEATURE_DISABLE_NAVIGATION_SOUNDS, so
        /// the first id in the range goes to 36 and each next id one higher. CopyTo throws if the
        /// table data is longer than 240 bytes.
        /// </summary>
        public bool tables21_28ToMCU(DS dS, dravivio.S_params pars)
        {
            byte targetTCU = state_tcu.nr;
            for (int tIdx = FEATURE_DISABLE_NAVIGATION_SOUNDS; tIdx <= 28; tIdx++)
            {
                DS.table_defsRow[] tabDefs = (DS.table_defsRow[])dS.table_defs.Select("tab_id = " + tIdx + " and mode = 'AutoSync'");
                if (tabDefs.Length == 1 && tabDefs[0].mode == "AutoSync")
                {
                    byte[] dtemp = new byte[240];
                    FormTabellen.imexport.getNewTab(dS, tabDefs[0], targetTCU, 0).myTableData.dataArray.CopyTo(dtemp, 0);

                    if (!WritePDO(8192 /*VEH_SER_RW*/, (byte)(tIdx + 36 - FEATURE_DISABLE_NAVIGATION_SOUNDS), dtemp.Length, dtemp))
                    {
                        return false;
                    }
                }
            }
            return true;
        }


        /// <summary>
        /// Tables 1–20 with exactly one AutoSync definition are built for TCU 0 and type 0 and sent
        /// to subindex i + 15: table 1 to 16, table 20 to 35. Only the definition's byte count is
        /// sent from the 240-byte buffer.
        /// </summary>
        public bool tables1_20ToMCU(DS dS, dravivio.S_params pars)
        {
            for (int i = 1; i <= 20; i++)
            {
                DS.table_defsRow[] tabDefs = (DS.table_defsRow[])dS.table_defs.Select("tab_id = " + i + " and mode = 'AutoSync'");
                if (tabDefs.Length == 1)
                {
                    TableTab tmp = FormTabellen.imexport.getNewTab(dS, tabDefs[0], 0, 0);
                    byte[] dtemp = new byte[240];
                    tmp.myTableData.dataArray.CopyTo(dtemp, 0);
                    if (!WritePDO(8192 /*VEH_SER_RW*/, (byte)((i + 16) - 1), tabDefs[0].bytes, dtemp))
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Sends tables 29–32 once for each vehicle type from 0 to max_type. Byte 0 holds the type,
        /// byte 1 stays zero and the table data follows from byte 2, so the length is byteLen + 2.
        /// The subindex is tIdx + 15, 29 giving 44 and 32 giving 47. Example: max_type 2 means 3
        /// types × 4 tables = 12 writes.
        /// </summary>
        public bool tables29_32ToMCU(DS dS, dravivio.S_params pars)
        {
            for (byte typ = 0; typ <= pars.max_type; typ++)
            {
                for (int tIdx = 29; tIdx <= 32; tIdx++)
                {
                    DS.table_defsRow[] tabDefs = (DS.table_defsRow[])dS.table_defs.Select("tab_id = " + tIdx + " and mode = 'AutoSync'");
                    if (tabDefs.Length == 1)
                    {
                        TableTab tmp = FormTabellen.imexport.getNewTab(dS, tabDefs[0], 0, typ);
                        byte[] dtemp = new byte[240];
                        dtemp[0] = typ;
                        Array.Copy(tmp.myTableData.dataArray, 0, dtemp, 2, tmp.tabParams.byteLen);
                        if (!WritePDO(8192 /*VEH_SER_RW*/, (byte)((tIdx + 44) - 29), tmp.tabParams.byteLen + 2, dtemp))
                        {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Builds TabParams from the global parameters, the dataset and the current TCU number,
        /// creates a TableTab, adds it to tabs and gives it myVehicle_no as its vehicle list. A
        /// null row gives the block table: index 0, 64 entries of 2 bytes each.
        /// </summary>
        void loadTab(DS.table_defsRow row, bool initMode, bool can_edit)
        {
            TabParams tabParams = new TabParams();
            tabParams.gl_params = ft.pars;
            tabParams.tabControl = this.tabControl1;
            tabParams.dS = ft.dSet;
            tabParams.act_tcu = state_tcu.nr;
            tabParams.bytes = new List<int>();

            { 
                if (row != null)
                {
                    // Control initData
                    tabParams.defRow = row;

                    tabParams.tabIndex = (byte)row.tab_id;
                    tabParams.title = row.name;
                    tabParams.swap = row.swap;
                    tabParams.count = (int)row.count;
                    tabParams.isSystemTable = row.systemtable;
                    for (int i = 1; i <= 10; i++)
                    {
                        // Zero byte columns are skipped rather than ending the list: bytes1 = 2,
                        // bytes2 = 0, bytes3 = 1 gives [2, 1].
                        int val = dravivio.DRAVIVIO.parse2int(row["bytes" + i.ToString()]);
                        if (val != 0)
                        {
                            tabParams.bytes.Add(val);
                        }
                    }
                }
                else
                {// Block Table
                    tabParams.tabIndex = 0;
                    tabParams.title = "Blocktabelle";
                    tabParams.count = 64;
                    tabParams.bytes.Add(2);
                }
                tabParams.fzType = dravivio.DRAVIVIO.parse2byte(cb_fz_type.Text);
                TableTab tt = new TableTab(tabParams, new ConsoleWrite(ft.consoleWrite), ft.dSet);
                tabs.Add(tt);
                tt.setVehList(true, new object[] { myVehicle_no });
                tt.onActivated(false);
            }
        }

        /// <summary>
        /// Selects the tab that is already open for the chosen index, so no duplicate is created;
        /// otherwise loads the first definition with that id. First throws when no definition
        /// matches.
        /// </summary>
        private void btn_show_tab_Click(object sender, EventArgs e)
        {
            if (cb_tab_index.Text == "")
            {
                return;
            }

            ushort tabIndex = DRAVIVIO.parse2ushort(cb_tab_index.Text);

            foreach (TableTab tt in tabs)
            {
                if (tt.tabParams.tabIndex == tabIndex)
                {
                    tabControl1.SelectTab(tt.tabPage.Name);
                    return;
                }
            }

            DS.table_defsRow defRow = ft.dSet.table_defs.First(x => x.tab_id == tabIndex);
            loadTab(defRow, false, true);
        }

        /// <summary>
        /// Runs with the timer stopped and restarts it at the end. After a parameter change it
        /// adjusts the grids and rebuilds the table index list and the type list 0..max_type. On
        /// every tick it updates the CRC row, serves tabs that ask for vehicle data, and passes a
        /// new non-zero vehicle number to all tabs.
        /// </summary>
        private void ton_check_params_Tick(object sender, EventArgs e)
        {
            ton_check_params.Stop();
            if (ft.pars.changed)
            {
                adjustGrids();

                // update fz types
                cb_tab_index.Items.Clear();
                foreach (DS.table_defsRow row in ft.dSet.table_defs.Rows)
                {
                    if (row.mode != "Not Used")
                    {
                        // Ids 20 to 28 are left out of the index list, as are unused definitions.
                        if ((row.tab_id < 20 || row.tab_id > 28))
                        {
                            cb_tab_index.Items.Add(row.tab_id.ToString());
                        }
                    }
                }

                cb_fz_type.Items.Clear();
                for (int i = 0; i <= ft.pars.max_type; i++)
                {
                    cb_fz_type.Items.Add(i.ToString());
                }
                cb_fz_type.SelectedIndex = 0;
                ft.pars.changed = false;
            }

            {
                // The CRC row for table index 0 of the current TCU number is kept in crc_row,
                // which ton_ec_Tick fills from input bytes 4–5.
                DataRow[] rows = ft.dSet.tables_crc.Select("tabIndex = 0 and tcu_no = " + state_tcu.nr);
                if (rows.Length > 0 && crc_row != (DS.tables_crcRow)rows[0])
                {
                    crc_row = (DS.tables_crcRow)rows[0];
                }
                if (btn_conn_close.Enabled)
                {
                    foreach (TableTab t in tabs)
                    {
                        if (t.bGetFromVehicle)
                        {
                            t.bGetFromVehicle = false;
                            if (fa == null) fa = new FormAcyclic(dsAciclic);   // the acyclic window may not have been opened yet
                            // The request code is tabIndex − 1 + 0x50 as hex: table 1 gives 0x50,
                            // table 3 gives 0x52.
                            DSacyclic.answersRow answer = fa.readSpecialVeh(DRAVIVIO.int2hex((t.tabParams.tabIndex - 1 + 0x50), DRAVIVIO.TABTYP.t_byte, true));
                            // The error text "0x00" marks a good answer; anything else logs the
                            // error together with index, length and the raw data bytes.
                            if (answer.err == "0x00")
                            {
                                t.myTableData.dataVehArray = answer.data;
                            }
                            else
                            {
                                txt_log.AppendText("Fehler beim Lesen vom Fahrzeug: " + t.cb_veh_list.Text + " Fehler: " + answer.err + Environment.NewLine);
                                string str = answer.idx + " " + answer.len + " -";
                                foreach (byte b in answer.data)
                                {
                                    str += " " + DRAVIVIO.int2hex(b, DRAVIVIO.TABTYP.t_byte);
                                }
                                txt_log.AppendText(str + Environment.NewLine);
                            }
                        }

                    }
                }
                // A vehicle number of 0 from the TCU is ignored, so the tabs keep the last known
                // vehicle.
                if (myVehicle_no != state_veh.nr && state_veh.nr > 0)
                {
                    myVehicle_no = state_veh.nr;
                    foreach (TableTab t in tabs)
                    {
                        t.setVehList(true, new object[] { myVehicle_no });
                    }
                }
                ton_check_params.Start();
            }
        }

        private void btn_outom_stoppp_Click(object sender, EventArgs e)
        {
            // The next ton_ec_Tick packs this field into output byte 0.
            cmd_tcu.a = "0x00";
        }

        /// <summary>
        /// Paints each grid cell itself. Rows of the selected, focused grid are blue; rows whose
        /// column 2 reads "Not Used" are light gray with gray text; other rows alternate between
        /// the style's back colour (odd rows) and a fixed green (even rows). Checkbox cells keep
        /// their normal content. "0x0000" and "0xFFFF" are drawn as empty text.
        /// </summary>
        private void grid_fcs_tcu_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
        {
            if (closing)
            {
                return;
            }
            DataGridView grid = sender as DataGridView;
            // Negative indices are header cells, which keep the default painting.
            if (e.RowIndex < 0 || e.ColumnIndex < 0)    // HEADER
            {
                return;
            }
            Brush gridBrush = null;
            if (gridBrush == null)
            {
                if (grid.Rows[e.RowIndex].Selected && grid.Focused)
                {
                    gridBrush = new SolidBrush(Color.Blue);
                }
                else if (grid.Rows[e.RowIndex].Cells[2].Value.ToString() == "Not Used")
                {
                    gridBrush = new SolidBrush(Color.LightGray);
                }
                else
                {
                    if (e.RowIndex % 2 > 0)
                    {
                        gridBrush = new SolidBrush(e.CellStyle.BackColor);
                    }
                    else
                    {
                        gridBrush = new SolidBrush(Color.FromArgb(89, 255, 159));
                    }
                }

            }
            e.Graphics.FillRectangle(gridBrush, e.CellBounds);
            e.Paint(e.ClipBounds, DataGridViewPaintParts.Border);

            if (grid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                e.PaintContent(e.CellBounds);
            }
            else
            {
                string txtVal = (e.Value != null && e.Value.ToString() != "0x0000" && e.Value.ToString() != "0xFFFF") ? e.Value.ToString() : "";
                if (grid.Rows[e.RowIndex].Cells[2].Value.ToString() == "Not Used")
                {
                    if (e.Value != null)
                    {
                        e.Graphics.DrawString(txtVal, e.CellStyle.Font, Brushes.Gray, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                    }
                }
                else
                {
                    if (e.Value != null)
                    {
                        e.Graphics.DrawString(txtVal, e.CellStyle.Font, Brushes.Black, e.CellBounds.X + 2, e.CellBounds.Y + 2, StringFormat.GenericDefault);
                    }
                }
            }
            // Handled stops the grid from painting the cell again over this drawing.
            e.Handled = true;
        }

        private void ton_reconnect_ec_Tick(object sender, EventArgs e)
        {
        }

        private void num_testveh_number_ValueChanged(object sender, EventArgs e)
        {
            // The test vehicle number is stored only when the simulation command table has rows,
            // and it is taken from cmd_veh.nr.
            if (ft.ds_simu.cycl_cmd_fz.Rows.Count > 0)
            {
                pars.row.testveh_number = DRAVIVIO.parse2ushort(cmd_veh.nr);
            }
        }
    }
}
