/*
 * Runs a Bluetooth round-trip test between a serial port on the PC (the master) and a DCS running
 * check firmware, and handles a few check-related form events. bt_check first empties stale data
 * on both sides, then keeps a polling loop going through dcs.request and sendString. Each
 * BT_CHECKRX response may send the next prefix from the master, collects what the DCS received,
 * answers it with a BT_CHECKTX echo, and reads the echo back on the master port. Four step
 * counters and four timestamps shared by the nested callbacks track each leg of the trip. The
 * final wait loop pumps UI events until the callback, a DCS interruption or a 10 s watchdog sets
 * stop.
 */
using System;
using fb_configurator;
using utility;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Security.Permissions;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml.XPath;
using obdatix;
using Ionic.Zip;
using dravivio;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : Form
    {
        #region function declarations
        /// <summary>
        /// Runs the Bluetooth round-trip check on the given COM port: the master port sends growing
        /// prefixes of testString ending in mark, the DCS receives each one and sends it back.
        /// Returns the number of transfer errors, 0 on success, or -1 if the DCS runs no check
        /// firmware or an exception was caught before the wait loop.
        /// </summary>
        int bt_check(string com)
        {
            // test bluetooth
            int err = 0;
            // Negative keeps the wait loop at the end running; any positive value ends it. The
            // callback sets 1 on completion, and the other paths set other codes.
            int stop = -1;
            // initialize progress bar
            pb_status.Minimum = 0;
            pb_status.Value = 0;
            pb_status.Step = 1;
            // Maximum also sets the number of round trips: the test finishes when mrxStep reaches
            // 128, after prefixes of length 0 through 127.
            pb_status.Maximum = 128;

            // Last event time of each leg: master transmit, DCS receive, DCS transmit, master
            // receive. The ms fields hold leg durations, and the mrx log lines add three of them.
            DateTime mrxTime = DateTime.Now;
            DateTime stxTime = DateTime.Now;
            DateTime srxTime = DateTime.Now;
            DateTime mtxTime = DateTime.Now;
            int mrxMs = 0;
            int stxMs = 0;
            int srxMs = 0;
            int mtxMs = 0;

            // Steps per leg: prefixes sent by the master, received by the DCS, echoed by the DCS,
            // and received back by the master. Each step is also the length of the next prefix
            // that leg expects.
            int mtxStep = pb_status.Value;
            string mtx = "";
            int srxStep = pb_status.Value;
            string srx = "";
            int stxStep = pb_status.Value;
            string stx = "";
            int mrxStep = pb_status.Value;
            string mrx = "";
            // The translated sentence is repeated five times, joined by spaces, so that long
            // prefixes can be cut from it.
            string testString = tl8("Bluetooth Roundtrip Test läuft. Master sendet Zeichenkette transparent und Slave mit spezieller Prüfsoftware empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. Master sendet Zeichenkette transparent und Slave mit spezieller Prüfsoftware empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. Master sendet Zeichenkette transparent und Slave mit spezieller Prüfsoftware empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. Master sendet Zeichenkette transparent und Slave mit spezieller Prüfsoftware empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. Master sendet Zeichenkette transparent und Slave mit spezieller Prüfsoftware empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            // Every prefix ends with mark, and both receivers split their buffers at its first
            // occurrence.
            string mark = "+";

            // Format arguments: {0} leg name, {1} text, {2} milliseconds, {3} error count, {4}
            // step, {5} total steps.
            string msgGood = tl8("{2:0000} ms {0} {4}/{5}:{1}", "BT_CHECKRX");
            string msgBad = tl8("{2:0000} ms {0} {4}/{5}:{1} *** ERROR {3} ****", "BT_CHECKRX");
            string msgTimeout = tl8("{2:0000} ms {0} {4}/{5}:{1} *** TIMEOUT ERROR {3} ****", "BT_CHECKRX");
            string msgStatus = tl8("{0}% Bluetooth Master sendet", "BT_CHECKRX");

            Dcs.Request srxRequest;
            bool wait;
            try
            {
                // Any other firmware type, or a missing config, goes to the dialog branch and
                // returns -1.
                if (null != dcs.config && Dcs.Config.DcsFirmwareType.CHECK == dcs.config.dcsFirmwareType)
                { // Status: DCS is running check firmware

                    // The port is closed first because SerialPort does not allow PortName to
                    // change while it is open.
                    serialPortBtMaster.Close();
                    serialPortBtMaster.PortName = com;
                    serialPortBtMaster.BaudRate = 38400;
                    serialPortBtMaster.Parity = Parity.None;
                    serialPortBtMaster.DataBits = 8;
                    serialPortBtMaster.StopBits = StopBits.One;
                    serialPortBtMaster.Handshake = Handshake.None;

                    tl8consoleWrite("Opening port '{0}' using {1} baud, {2} data bits, {3,1} parity, {4} stop bits.", "vcom",
                        new string[] { serialPortBtMaster.PortName, serialPortBtMaster.BaudRate.ToString(), serialPortBtMaster.DataBits.ToString(), serialPortBtMaster.Parity.ToString(), serialPortBtMaster.StopBits.ToString() },
                        Color.Black, true, true);

                    serialPortBtMaster.Open();

                    consoleWrite("Bluetooth wird geprüft.", null, Color.Green, true);

                    wait = true;
                    // Drain phase: inBuff[0] is the payload length and the payload starts at index
                    // 2. While the DCS still returns data, the callback re-sends the same request.
                    // It clears wait on the first empty response.
                    dcs.request = new Dcs.Request(Dcs.Command.BT_CHECKRX, new object[0], (Dcs.Response response) =>
                    {
                        String responseMsg = Encoding.GetEncoding("ISO-8859-1").GetString(response.inBuff, 2, response.inBuff[0]);
                        if (0 != response.inBuff[0])
                        {
                            logText(string.Format(tl8("Bereinige Buffer {0}", "BT_CHECKRX"), "srx") + ">>>" + responseMsg + "<<<", string.Format(tl8("Bereinige Buffer {0}", "BT_CHECKRX"), "srx"), 0);
                            sendString(false);
                        }
                        else
                        {
                            logText(string.Format(tl8("Bereinige Buffer {0}", "BT_CHECKRX"), "srx") + ">>>" + responseMsg + "<<<", string.Format(tl8("Bereinige Buffer {0}", "BT_CHECKRX"), "srx"), 0);
                            wait = false;
                        }
                    });
                    sendString(false);
                    // Keeps the form responsive while the drain callbacks run.
                    while (wait)
                    {// wait until dsc is bluetooth ready
                        Thread.Sleep(100);
                        Application.DoEvents();
                    }
                    // Empties the master port as well, so that leftover bytes are not taken as the
                    // first echo.
                    int standingBytes = serialPortBtMaster.BytesToRead;
                    byte[] inBuff = new byte[standingBytes];
                    if (0 < standingBytes) serialPortBtMaster.Read(inBuff, 0, standingBytes); // Mono: Read waits for data even when 0 bytes are asked for
                    string responseMsg1 = Encoding.GetEncoding("ISO-8859-1").GetString(inBuff);
                    logText(string.Format(tl8("Bereinige Buffer {0}", "BT_CHECKRX"), "mrx") + ">>>" + responseMsg1 + "<<<", string.Format(tl8("Bereinige Buffer {0}", "BT_CHECKRX"), "mrx"), 0);

                    // The timers restart after draining, so leg times and the 10 s watchdog count
                    // from the start of the test proper.
                    mrxTime = DateTime.Now;
                    stxTime = DateTime.Now;
                    srxTime = DateTime.Now;
                    mtxTime = DateTime.Now;
                    mrxMs = 0;
                    stxMs = 0;
                    srxMs = 0;
                    mtxMs = 0;

                    // The same srxRequest is reused: the echo callback puts it back into
                    // dcs.request, so the DCS alternates between being polled and echoing.
                    srxRequest = null;
                    srxRequest = new Dcs.Request(Dcs.Command.BT_CHECKRX, new object[0], (Dcs.Response responseSrx1) =>
                    {
                        int ib;
                        // After completion stop is 1, and any late responses are ignored.
                        if (0 < stop) return;

                        if (pb_status.Maximum > mrxStep)
                        {
                            // A new prefix goes out only when no bytes are waiting to be written
                            // and the previous prefix has been counted at mrx, so only one prefix
                            // is in flight. Example: with mtxStep 3, the first three characters
                            // plus "+" are sent, and mtxStep becomes 4.
                            if (pb_status.Maximum > mtxStep && 0 == serialPortBtMaster.BytesToWrite && mtxStep == mrxStep)
                            { // while tests are running dsc sends roundtrip string to master
                                mtx = testString.Substring(0, mtxStep++) + mark;
                                mtxTime = DateTime.Now;
                                mtxMs = 0;
                                byte[] outBuff = Encoding.GetEncoding("ISO-8859-1").GetBytes(mtx);
                                serialPortBtMaster.Write(outBuff, 0, outBuff.Length);
                                logText(string.Format(msgGood, "mtx", mtx, mtxMs, err, mtxStep - 1, pb_status.Maximum)
                                       , string.Format(msgStatus, mtxStep * 100 / pb_status.Maximum), mtxStep);
                            }
                            if (pb_status.Maximum > srxStep)
                            {
                                // Text is appended because one prefix may arrive over several
                                // responses.
                                srx = srx + Encoding.GetEncoding("ISO-8859-1").GetString(responseSrx1.inBuff, 2, responseSrx1.inBuff[0]);
                                ib = srx.IndexOf(mark);
                                if (-1 != ib)
                                {
                                    srxTime = DateTime.Now;
                                    srxMs = (int)(srxTime - mtxTime).TotalMilliseconds;
                                    // The text is compared with the prefix of length srxStep. A
                                    // mismatch adds to err, but the received text is still echoed.
                                    if (srx.StartsWith(testString.Substring(0, srxStep++) + mark))
                                        logText(string.Format(msgGood, "srx", srx, srxMs, err, srxStep - 1, pb_status.Maximum), "", -3);
                                    else
                                        logText(string.Format(msgBad, "srx", srx, srxMs, ++err, srxStep - 1, pb_status.Maximum), "", -3);
                                    // dsc received roundtrip string from master send it back to master
                                    stxStep++;
                                    // The echo includes the mark. Any text after the mark stays in
                                    // srx for the next round.
                                    stx = srx.Substring(0, ib + 1);
                                    // The echo request temporarily replaces polling. Its callback
                                    // records the DCS transmit time, restores srxRequest and
                                    // resumes the loop.
                                    dcs.request = new Dcs.Request(Dcs.Command.BT_CHECKTX, new object[] { Encoding.GetEncoding("ISO-8859-1").GetBytes(stx) }, (Dcs.Response responseStx1) =>
                                    {
                                        stxTime = DateTime.Now;
                                        stxMs = (int)(stxTime - srxTime).TotalMilliseconds;
                                        dcs.request = srxRequest;
                                        sendString(false);
                                    });
                                    srx = srx.Substring(ib + 1);
                                }
                                else if (mtxStep > srxStep && 5000 < (DateTime.Now - mtxTime).TotalMilliseconds)
                                { // dsc recevive timeout
                                    // A timeout applies only when a sent prefix is still
                                    // unaccounted for and 5 s have passed since it was sent. It
                                    // counts as one error, moves srxStep on so the next comparison
                                    // expects the next prefix, and drops the partial text.
                                    ++err;
                                    srxStep++;
                                    srxTime = DateTime.Now;
                                    srxMs = (int)(srxTime - mtxTime).TotalMilliseconds;
                                    logText(string.Format(msgTimeout, "srx", srx, srxMs, err, srxStep - 1, pb_status.Maximum), "", -3);
                                    srx = "";
                                }
                            }

                            // Sends whatever dcs.request now holds: the echo if one was just set,
                            // otherwise the poll again, which keeps the loop alive.
                            sendString(false);

                            // receive dsc roundtrip string back from dsc
                            int mrxLen = serialPortBtMaster.BytesToRead;
                            // Only bytes already buffered are read, and they are appended because
                            // an echo may arrive in pieces.
                            if (0 != mrxLen)
                            {
                                byte[] inBuff = new byte[mrxLen];
                                serialPortBtMaster.Read(inBuff, 0, mrxLen);
                                mrx = mrx + Encoding.GetEncoding("ISO-8859-1").GetString(inBuff);
                            }
                            {
                                // Split and compared the same way as srx. The logged time is the
                                // sum of the DCS receive, DCS transmit and master receive legs.
                                if (-1 != (ib = mrx.IndexOf(mark)))
                                { // dsc received roundtrip string back from dcs
                                    mrxTime = DateTime.Now;
                                    mrxMs = (int)(mrxTime - stxTime).TotalMilliseconds;
                                    if (mrx.StartsWith(testString.Substring(0, mrxStep++) + mark))
                                        logText(string.Format(msgGood, "mrx", mrx, srxMs + stxMs + mrxMs, err, mrxStep - 1, pb_status.Maximum), "", -3);
                                    else
                                        logText(string.Format(msgBad, "mrx", mrx, srxMs + stxMs + mrxMs, ++err, mrxStep - 1, pb_status.Maximum), "", -3);
                                    mrx = mrx.Substring(ib + 1);
                                }
                                else if (mtxStep > mrxStep && 5000 < (DateTime.Now - (stxTime > mtxTime ? stxTime : mtxTime)).TotalMilliseconds)
                                { // dsc reception timeout
                                    // This timeout counts from the later of the echo send and the
                                    // master send. Advancing mrxStep lets the master send the next
                                    // prefix, because the send condition needs mtxStep == mrxStep.
                                    ++err;
                                    mrxStep++;
                                    mrxTime = DateTime.Now;
                                    mrxMs = (int)(mrxTime - mtxTime).TotalMilliseconds;
                                    logText(string.Format(msgTimeout, "mrx", mrx, srxMs + stxMs + mrxMs, err, mrxStep - 1, pb_status.Maximum), "", -3);
                                    mrx = "";
                                }
                            }
                        }
                        else
                        {
                            logText("", "", -2);

                            // The failure message gives errors as a percentage of srxStep.
                            // Example: 3 errors after 128 steps gives 3*100/128 = 2 under integer
                            // division, shown as "2%".
                            if (0 == err)
                                consoleWrite("Bluetooth funktioniert fehlerfrei.", null, Color.Green, true);
                            else
                                consoleWrite("Bluetooth ist fehlerhaft - {0} Übertragungsfehler.", new string[] { (err * 100 / srxStep) + "%" }, Color.Red, true);

                            if (serialPortBtMaster.IsOpen)
                                serialPortBtMaster.Close();
                            // This ends the outer wait loop and makes later callbacks return at
                            // once.
                            stop = 1;
                        }
                    });

                    dcs.request = srxRequest;
                    sendString(false);
                }
                else
                {
                    // The dialog shows the type and version found, or empty text if there is no
                    // config.
                    String t = ""; String f = "";
                    if (null != dcs.config)
                    {
                        t = dcs.config.dcsFirmwareType.ToString();
                        f = dcs.config.dcsFirmwareversion;
                    }
                    CLang.tl8dialog("Keine Prüffirmware sondern Typ '{0}' mit Firmware Version '{1}' auf DCS gefunden.", "msg_dlg", new string[] { t, f }, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
                    stop = 1;
                    err = -1;
                }
            }
            catch (Exception ex)
            {
                // A positive stop skips the wait loop, so -1 is returned directly.
                serialPortBtMaster.Close();
                stop = 18068;
                consoleWrite("msg_0000", new string[] { ex.Message + " Cid=0x4694" }, Color.Red, true);
                err = -1;
            }
            // Only the check-firmware path reaches this loop with stop still negative. The loop
            // polls every 100 ms.
            while (stop < 0)
            {
                Thread.Sleep(100);
                Application.DoEvents();

                // The loop ends here with stop 52 and returns the error count gathered so far.
                if (0 == dcsStatus || 4 == dcsStatus || 5 == dcsStatus)
                {// Status: DCS interrupted
                    stop = 52;
                    serialPortBtMaster.Close();
                }
                // Ten seconds without a new prefix from the master stops the test. The exception
                // is raised outside the try block, so it leaves bt_check and reaches the caller
                // instead of a return value.
                if (10000 < (DateTime.Now - mtxTime).TotalMilliseconds)
                { // WCU receive timeout
                    logText(string.Format(msgTimeout, "mrx2", mtx, (DateTime.Now - mtxTime).TotalMilliseconds, err, mrxStep - 1, pb_status.Maximum), "", -3);
                    stop = 51;
                    serialPortBtMaster.Close();
                    if (0 != stop) throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), stop.ToString(), taskStopReason));
                }
            }
            return err;
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// This handler and the three below it are identical: each revalidates through
        /// service_Validated and then flags the parameters as changed.
        /// </summary>
        private void check_dcs_check_backup_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        private void check_dcs_check_restore_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        private void check_dcs_check_configuration_firmware_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        private void check_dcs_check_configuration_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }
        /// <summary>
        /// Clears the shown check result: both result pictures, the step progress bar and the step
        /// label.
        /// </summary>
        private void dcs_check_hide(object sender, EventArgs e)
        {
            pic_dcs_check_good.Visible = pic_dcs_check_bad.Visible = false;
            pb_dcs_check_step.Visible = false;
            lbl_dcs_check_step.Text = "";
        }
        #endregion
    }
}
