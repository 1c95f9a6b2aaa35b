/*
 * Runs service checks on the FB over the form's FB and DCS serial links. bt_check makes the DCS
 * send longer and longer prefixes of a test text over Bluetooth and polls the FB for what arrived.
 * Each phase raises a local `wait` flag, starts a request whose callback lowers it, and spins with
 * Sleep and Application.DoEvents until the flag drops or an error code is set.
 * btn_service_fb_check_Click walks numbered steps: it can save the FB EEPROM images into `pars`,
 * starts the FB's EEPROM test and polls STATUS, can write a saved backup back, and then reuses
 * other buttons' handlers for configuration and product uploads. The shared actionRunning counter
 * makes set_buttons run only at the outermost entry and exit.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Security.Policy;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using dravivio;
using CLang = dravivio.CLang;
using altadex;
using fb_configurator.protocol;

namespace fb_configurator
{
    public partial class FormFb : Form
    {
        /// <summary>
        /// FB-Bluetooth-Test
        /// </summary>
        /// <param name="ljuFb"></param>
        /// <param name="serialPortFb"></param>
        /// <param name="dcs"></param>
        /// <param name="serialPortDcs"></param>
        /// <returns>
        /// err >= 0 => Anzahl der Fehler
        /// -1 = nicht getestet
        /// </returns>
        private int bt_check(ValvimexFb ljuFb, SerialPort serialPortFb, Dcs dcs, SerialPort serialPortDcs)
        {
            #region aux
            /* b1) sendet String von DCS über FB and FB Puffer weitersendet.
             * b2) sendet String von FB und FB empfängt
             */
            int err = 0;
            #endregion

            // Stays negative while the test runs; any positive value stops the loop and is thrown
            // as "Stopp#n". The hundreds digit marks the phase (51x begin packet, 52x send, 53x FB
            // receive, 54x buffer flush, 55x end-of-iteration check), the last digit the cause (1
            // timeout, 2 FB port, 3 DCS port).
            int excRef = -1;

            #region prepare
            // Gap in milliseconds used by the receive callback's timeout test; twice this value
            // (10000 ms) is the protocol timeout for FB receive and send requests, and five times
            // it (25000 ms) limits one whole step at the end-of-iteration check.
            int TIMEOUT_MS = 5000;
            // Poll budget for each wait loop, reset to 1500 before every loop; with 10 ms sleeps
            // that is about 15 s plus the time spent in DoEvents before the phase's timeout code
            // is set.
            int COUNTER_MAX = 1500;
            // Raised just before a request is sent and lowered by that request's callback or
            // exception handler; every wait loop spins only while it is true.
            bool wait = false;

            #region local buffer for tx/rx bytes   
            string mtxPrefix = "";

            #region set status via DCS
            pb_status.Minimum = 0;
            pb_status.Value = 0;
            pb_status.Step = 1;
            // Maximum doubles as the number of round-trip steps: mtxStep runs from 0 to 128, so
            // the last message is the first 127 characters of testString plus the mark. Substring
            // then needs testString to hold at least 127 characters.
            pb_status.Maximum = 128;
            #endregion
            if (mtxPrefix.StartsWith("mtx timestamp"))
            {
                pb_status.Maximum = 257;
            }

            // Every step counter starts at 0, the Value just set: mtxStep counts characters sent
            // by the DCS, srxStep characters buffered from the FB, mrxStep the length of the last
            // closed comparison and stxStep the step at which an FB send was issued.
            int mtxStep = pb_status.Value;
            string mtx = "";

            int srxStep = pb_status.Value;
            string srx = "";
            // Gathers FB receive chunks across callbacks until a whole message is present;
            // lastSrxRememberedLength tells whether the latest callback added bytes.
            Byt srxRemembered = new Byt();
            int lastSrxRememberedLength = 0;

            int stxStep = pb_status.Value;
            string stx = "";

            int mrxStep = pb_status.Value;
            string mrx = "";
            #endregion
            #region text for comparision and its pattern for debugging
            // Five translated copies joined by spaces, so the text is long enough to take prefixes
            // of up to 127 characters from it.
            string testString = tl8("Bluetooth Roundtrip Test läuft. DCS als Master sendet Zeichenkette und FB als Slave empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. DCS als Master sendet Zeichenkette und FB als Slave empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. DCS als Master sendet Zeichenkette und FB als Slave empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. DCS als Master sendet Zeichenkette und FB als Slave empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            testString = testString + " " + tl8("Bluetooth Roundtrip Test läuft. DCS als Master sendet Zeichenkette und FB als Slave empfängt sie und sendet sie zurück.", "BT_CHECKRX");
            // Appended to every prefix, so even the first message (an empty prefix) carries one
            // character.
            string mark = "+";
            testString.Replace(mark, "_");
            #endregion

            #region MessageFmt-Strings
            // Format arguments for the three log lines: {0} phase tag, {1} received text, {2}
            // elapsed milliseconds, {3} error count, {4} current step, {5} step maximum.
            string msgGood = tl8("{2:0000} ms {0} {4}/{5}:{1}", "BT_CHECKRX");

            string msgBad = tl8("{2:0000} ms {0} {4}/{5}:{1} *** ERROR {3} ****", "BT_CHECKRX");

            string msgTimeout = tl8("{2:0000} ms {0} {4}/{5}:{1} *** TIMEOUT ERROR {3} ****", "BT_CHECKRX");

            // Filled with the percentage of steps done, computed as mtxStep * 100 / Maximum.
            string msgStatus = tl8("{0}% Bluetooth Master sendet", "BT_CHECKRX");
            #endregion
            #region for displaying time deltas
            DateTime mtxTime = DateTime.Now; // Zeitmarke für delay zwischen start von mtx und completion von mrx
            // All phase time stamps start equal to the send time, so elapsed values begin at zero.
            DateTime srxTime = mtxTime;
            DateTime stxTime = mtxTime;
            DateTime mrxTime = mtxTime;
            #endregion
            #endregion
            try
            {
                consoleWrite("Bluetooth wird geprüft.", null, Color.Green);

                // b1
                #region b1 DCS master send string to FB, FB remembers it (receive-only)
                #region send Begin packet with empty String
                mtxTime = DateTime.Now;
                // Raised before the request is built, so a callback that runs while sending or
                // during the loop's DoEvents can lower it.
                wait = true;
                // FB empfängt nur
                dcs.request = new Dcs.Request(
                    Dcs.Command.BT_BUFFER0,
                    new object[] { new byte[0] },
                    (response) => { wait = false; // alle receive-Packets dieser Operation verarbeitet
                    }
                    );
                sendStringDcs(false);
                COUNTER_MAX = 1500;
                // Each pass sleeps 10 ms and pumps messages, which is when callbacks can run. If
                // several checks hold in one pass, the later assignment wins, so a DCS port
                // failure (513) overrides an FB port failure (512) and a timeout (511).
                while (wait && excRef < 0)
                {
                    Thread.Sleep(10); Application.DoEvents();
                    // Handling for Timeout
                    if (COUNTER_MAX-- <= 0)
                    {
                        // The post-decrement lets 1500 passes go by; the check first succeeds on
                        // the 1501st pass, when the counter has reached 0.
                        excRef = 511;
                    } // if

                    // serial port closed
                    if ((FormFb.ConnStatus.NONE == this.connStatusFb)
                        || (FormFb.ConnStatus.FAILED == this.connStatusFb)
                        || (FormFb.ConnStatus.LOST == this.connStatusFb))
                    {
                        excRef = 512;
                    } // if
                    if ((FormFb.ConnStatus.NONE == this.connStatusDcs)
                    || (FormFb.ConnStatus.FAILED == this.connStatusDcs)
                    || (FormFb.ConnStatus.LOST == this.connStatusDcs))
                    {
                        excRef = 513;
                    } // if
                } // while

                // Lowered again in case the loop ended on an error code while the callback had not
                // yet run.
                wait = false;  //
                #endregion

                // All time stamps restart here, so time spent on the begin packet does not count
                // toward the first step.
                mtxTime = DateTime.Now;
                srxTime = mtxTime;
                stxTime = mtxTime;
                mrxTime = mtxTime;
                excRef = -5;

                // Each pass tries the send, receive, FB send, buffer flush, step timeout and port
                // checks in this order, each guarded by excRef; the loop ends once 128 steps are
                // closed (mrxStep reaches Maximum) or a positive code is set.
                while ((excRef < 0) && (pb_status.Maximum > mrxStep))
                {
                    #region m_valvimexFbtx => mrxStep==mtxStep}
                    // A new prefix is sent only after the previous one is closed (mrxStep equals
                    // mtxStep), so the DCS never has more than one message outstanding.
                    if ((excRef < 0) && (pb_status.Maximum > mtxStep) && (mrxStep == mtxStep))
                    {

                        // Example: with mtxStep 3 the message is the first three characters plus
                        // "+", four characters in all, and mtxStep becomes 4; after the increment
                        // mtxStep always equals mtx.Length.
                        mtx = testString.Substring(0, mtxStep) + mark;
                        mtxStep++; // !mrxPos==mtxPos
                        mtxTime = DateTime.Now;
                        if (mtxPrefix.StartsWith("mtx timestamp"))
                        {
                            mtxPrefix = System.String.Format("mtx timestamp {0:yyyy-MM-dd HH:mm:ss.fff }", mtxTime);
                            mtx = mtxPrefix + mtx;
                        }
                        wait = true;
                        // ISO-8859-1 maps each character to one byte, so the byte count equals
                        // mtx.Length and buffered FB lengths can be compared with mtxStep.
                        dcs.request = new Dcs.Request(
                            Dcs.Command.BT_BUFFER0,
                            new object[] { Encoding.GetEncoding("ISO-8859-1").GetBytes(mtx) },
                            (responsePacketDcs) => { wait = false; /* alle receive-Packets dieser Operation verarbeitet */ });
                        sendStringDcs(false);
                        if (mtxPrefix.StartsWith("mtx timestamp"))
                        {
                            m_valvimexFb.txEcho(mtx);
                        } // if (mtx.StartsWith("mtx timestamp"))

                        // Same wait loop as for the begin packet, with codes 521 to 523.
                        COUNTER_MAX = 1500;
                        while (wait && excRef < 0)
                        {
                            Thread.Sleep(10); Application.DoEvents();
                            // Handling for Timeout
                            if (COUNTER_MAX-- <= 0)
                            {
                                excRef = 521;
                            } // if

                            // serial port closed
                            if ((FormFb.ConnStatus.NONE == this.connStatusFb)
                                || (FormFb.ConnStatus.FAILED == this.connStatusFb)
                                || (FormFb.ConnStatus.LOST == this.connStatusFb))
                            {
                                excRef = 522;
                            } // if
                            if ((FormFb.ConnStatus.NONE == this.connStatusDcs)
                            || (FormFb.ConnStatus.FAILED == this.connStatusDcs)
                            || (FormFb.ConnStatus.LOST == this.connStatusDcs))
                            {
                                excRef = 523;
                            } // if
                        } // while (wait ...
                        wait = false;  // receive-packets dieses send-Requests wurden empfangen
                    } // blocked !=mtx.length()
                    #endregion

                    #region receive until sent == received; error for erroneous byte; buffer while receive timeout
                    // Polls the FB while fewer characters are buffered than the DCS has sent.
                    if ((excRef < 0) && (pb_status.Maximum > srxStep) && (mtxStep > srxStep))
                    {
                        #region m_valvimexFb.rx
                        // with its timeout condition
                        wait = true;
                        // Asks the FB for its Bluetooth receive buffer with a 10000 ms timeout;
                        // the callback adds the bytes to the buffer and closes the step once
                        // enough has arrived.
                        m_valvimexFb.txBluetoothReceive(2 * TIMEOUT_MS,
                            (responsePacketFb) =>
                            {
                                // The body is read as a log: two Int32 fields, then the received
                                // bytes; only the second field and the byte array are used below.
                                Log responseLog = new Byt(responsePacketFb.GetBody()).To<Log>();
                                int responseRemainderColor = responseLog.readToInt32(1);
                                int responseRemainderLength = responseLog.readToInt32(-1);
                                byte[] responseBytes = responseLog.toValue<byte[]>(2);

                                #region receive complete => deal with errors, otherwise remember and catenate
                                // Decoded with ISO-8859-1 so each received byte becomes exactly
                                // one character.
                                srx = Encoding.GetEncoding("ISO-8859-1").GetString(responseBytes, 0, responseBytes.Length);
                                // A chunk is stored when it has bytes or the FB reports a
                                // remaining length; an empty chunk with no remainder leaves the
                                // buffer unchanged.
                                if ((0 < srx.Length)
                                    || (0 < responseRemainderLength)
                                    )
                                {
                                    // store with buffering
                                    srxRemembered.addBack(srx);
                                } // if (bytes to process)
                                TimeSpan bluetoothRoundtripTime = (DateTime.Now - mtxTime);
                                // The buffered length drives the phase guards of the main loop and
                                // the closing test below.
                                srxStep = srxRemembered.length;

                                #region error test & report
                                srxTime = DateTime.Now;
                                if (lastSrxRememberedLength == srxRemembered.Value.Length)
                                { // no new string received
                                    if (hasElapsed(srxTime, TIMEOUT_MS))
                                    {
                                        bool isSending = ((byte)0xd2 == (byte)responseBytes[0]); // Bluetooth-Übertragung
                                        if (!isSending)
                                        {
                                            // An idle FB closes the step as failed: mrxStep is set
                                            // to mtxStep, so the next pass sends the next prefix
                                            // instead of waiting longer.
                                            err++; // bluetooth receive timeout 
                                            mrxTime = DateTime.Now;
                                            mrxStep = mtxStep;
                                            logText(String.Format(msgTimeout,
                                                    "mrx2", mrx, (mrxTime - mtxTime).TotalMilliseconds, err, mrxStep, pb_status.Maximum), "", -3);
                                        }
                                    } // if roundtrip longer than timeout
                                }
                                else
                                { // new string received
                                    // Remembered so the next callback can tell whether it added
                                    // any bytes.
                                    lastSrxRememberedLength = srxRemembered.Value.Length;
                                    srxTime = DateTime.Now;
                                }
                                // The prefix and its mark are all in once the buffered length
                                // reaches mtxStep: compare them with what the DCS sent and close
                                // the step.
                                if (mtxStep <= srxStep && mrxStep < mtxStep)
                                {
                                    // The whole buffer is compared with the sent message, so any
                                    // extra, missing or changed byte counts as one error; for
                                    // example "Blu+" against "Blu+" is good, "Bl+" is bad.
                                    mrx = Encoding.GetEncoding("ISO-8859-1").GetString(srxRemembered.Value);
                                    mrxTime = DateTime.Now;
                                    if (mrx == mtx)
                                        logText(String.Format(msgGood, "srx", mrx, (mrxTime - mtxTime).TotalMilliseconds, err, mtxStep, pb_status.Maximum), String.Format(msgStatus, mtxStep * 100 / pb_status.Maximum), mtxStep);
                                    else
                                        logText(String.Format(msgBad, "srx", mrx, (mrxTime - mtxTime).TotalMilliseconds, ++err, mtxStep, pb_status.Maximum), "", -3);
                                    // Closing the step: mrxStep catches up with mtxStep, which
                                    // unblocks the send phase, and the buffer and both counters
                                    // start empty for the next prefix.
                                    mrxStep = mtxStep;
                                    srxRemembered = new Byt();
                                    srxStep = lastSrxRememberedLength = 0;
                                }
                                #endregion
                                #endregion
                                // Lowered only after all processing, so the main loop sees the
                                // updated counters when its wait loop ends.
                                wait = false;

                            }, new SequenceLayer.SeqInfo.ExceptionHandler(
                                (Exception excMsg, ref bool abort, ProtocolPacket rp, ProtocolPacket qp) =>
                                {
                                    // exception handler
                                    logText(excMsg + "\n");
                                    // Only logs and lowers wait; no error code is set and err is
                                    // not raised, so the main loop tries the receive again on its
                                    // next pass.
                                    wait = false;
                                }
                                )
                                );
                        // This wait loop checks only its timeout (531); the port checks at the end
                        // of each main-loop pass catch closed ports.
                        COUNTER_MAX = 1500;
                        while (wait && excRef < 0)
                        {
                            Thread.Sleep(10); Application.DoEvents();
                            if (COUNTER_MAX-- <= 0)
                            {
                                excRef = 531;
                            } // if
                        } // while
                        wait = false;
                        #endregion
                    } // while (receive as long as sent==received)
                    #endregion
                    #region in case of tx failure => stx
                    if (excRef < 0)
                    {
                        if ("" != stx)
                        {
                            stxTime = DateTime.Now;
                            stxStep = mtxStep;
                            m_valvimexFb.txBluetoothSend((byte)0xE0, Encoding.GetEncoding("ISO-8859-1").GetBytes(stx), 0, -1, 2 * TIMEOUT_MS,
                                (responsePacketStx) =>
                                { // receive log packet // ByteArrayHandler
                                    ProtocolPacket.Region responsePacketStxReg = responsePacketStx.GetBody();
                                    Log logStx = new Byt(responsePacketStxReg.bytes, responsePacketStxReg.offset, responsePacketStxReg.length).To<Log>();
                                    #region evaluate log of serial duplex
                                    logStx.readToUInt8();
                                    logStx.readToUInt8();
                                    logStx.readToUInt8();
                                    logStx.readToUInt8();
                                    logStx.readToUInt8();
                                    #endregion
                                },
                                (Exception excMsg, ref bool abort, ProtocolPacket rp, ProtocolPacket qp) =>
                                { // exception handler
                                    // do nothing
                                }
                                );
                            stx = ""; // sent now
                        }

                    } // if !err
                    #endregion
                    #region in case of m error => also unload FB buffer before restarting FB Bt receiver
                    // Runs when an FB send was issued at a step that is not yet closed; sends the
                    // same empty DCS request as the begin packet, with codes 541 to 543.
                    if ((excRef < 0) && (pb_status.Maximum > mrxStep) && (stxStep > mrxStep))
                    {
                        // b1 fehlgeschlagen, es sind noch nicht alle Zeichen empfangen worden.

                        #region empty fb buffer => handler who starts the next step complete this step ;) ;)
                        wait = true;
                        // b1 prüfen ob von FB noch kein ACK kam, FB Puffer leeren um FB auszulesen
                        dcs.request = new Dcs.Request(
                            Dcs.Command.BT_BUFFER0,
                            new object[] { new byte[0] },
                            (response) =>
                            {
                                wait = false; /* alle receive-Packets dieser Operation verarbeitet */
                            }
                            );
                        sendStringDcs(false);
                        COUNTER_MAX = 1500;
                        while (wait && excRef < 0)
                        {
                            Thread.Sleep(10); Application.DoEvents();
                            // Handling for Timeout
                            if (COUNTER_MAX-- <= 0)
                            {
                                excRef = 541;
                            } // if

                            // serial port closed
                            if ((FormFb.ConnStatus.NONE == this.connStatusFb)
                                || (FormFb.ConnStatus.FAILED == this.connStatusFb)
                                || (FormFb.ConnStatus.LOST == this.connStatusFb))
                            {
                                excRef = 542;
                            } // if
                            if ((FormFb.ConnStatus.NONE == this.connStatusDcs)
                            || (FormFb.ConnStatus.FAILED == this.connStatusDcs)
                            || (FormFb.ConnStatus.LOST == this.connStatusDcs))
                            {
                                excRef = 543;
                            } // if
                        } // while
                        wait = false;
                        #endregion
                    } // m not complete, need to reset character
                    #endregion
                    #region timeout > roundtrip + delay yields error
                    if (excRef < 0)
                    {
                        // More than 25000 ms since the prefix was sent closes the step as failed,
                        // like the receive timeout above; mtxTime is reset when the next prefix
                        // goes out.
                        if (5 * TIMEOUT_MS < (DateTime.Now - mtxTime).TotalMilliseconds)
                        {
                            err++;
                            mrxTime = DateTime.Now;
                            mrxStep = mtxStep;
                            logText(String.Format(msgTimeout,
                                        "mrx2", mrx, (mrxTime - mtxTime).TotalMilliseconds, err, mrxStep, pb_status.Maximum), "", -3);
                        }
                    } // if  (excRef<0) {
                    #endregion
                    #region finish
                    // serial port closed
                    if ((FormFb.ConnStatus.NONE == this.connStatusFb)
                        || (FormFb.ConnStatus.FAILED == this.connStatusFb)
                        || (FormFb.ConnStatus.LOST == this.connStatusFb))
                    {
                        excRef = 552;
                    } // if
                    if ((FormFb.ConnStatus.NONE == this.connStatusDcs)
                    || (FormFb.ConnStatus.FAILED == this.connStatusDcs)
                    || (FormFb.ConnStatus.LOST == this.connStatusDcs))
                    {
                        excRef = 553;
                    } // if
                    // The port checks above run on every pass, so a lost port replaces any earlier
                    // code. Any positive code ends the test by throwing; the catch below turns it
                    // into the result -1.
                    if (0 < excRef)
                    {
                        throw new Exception((String.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), excRef.ToString(), taskStopReasonDcs)));
                    } // if
                    #endregion
                } // while (pb_status.maximum>dcsRequest.rxPos)
                #endregion
            } // try
            catch (Exception exc)
            {
                // An exception thrown while excRef is still negative gets the fixed code 29225,
                // the decimal value of 0x7229 used in the log tag; a positive stop code is kept.
                if (excRef < 0)
                {
                    excRef = 29225; //Cid=0x7229
                }
                // globaler exception log
                sConsoleWriteEx(exc, "Cid=0x7229");
                // Any exception, including a stop code, makes the result "not tested" instead of
                // an error count.
                err = -1;
            }
            // Number of mismatches and timeouts over all steps, or -1 if the test stopped.
            return err;
        }


        /// <summary>
        /// This handler and the three below all do the same: revalidate the service fields and mark
        /// the project parameters changed when a check-step option is toggled.
        /// </summary>
        private void check_fb_check_fb_backup_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        private void check_fb_check_fb_restore_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        private void check_fb_check_configuration_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        private void check_fb_check_product_CheckedChanged(object sender, EventArgs e)
        {
            service_Validated(sender, e);
            pars.changed = true;
        }

        /// <summary>
        /// Resets the check indicators: both result pictures hidden, step bar hidden and step label
        /// cleared.
        /// </summary>
        private void fb_check_hide(object sender, EventArgs e)
        {
            pic_fb_check_good.Visible = pic_fb_check_bad.Visible = false;
            pb_fb_check_step.Visible = false;
            lbl_fb_check_step.Text = "";
        }
        private void btn_service_fb_check_Click(object sender, EventArgs e)
        {
            string msg;

            bool isEepromDone;
            bool isEepromError;

            // True when another button's handler passes its own button as sender; such runs skip
            // every dialog and restore an interrupted backup without asking. A sender that is not
            // a Button counts as a manual click.
            bool b_autoClick = sender is Button && !((sender as Button) == (btn_service_fb_check));

            int okStep = 0; // bitwise: 0x01 = fehlerfrei, 0x100 = Fehler
            // Negative values name the step in progress, a positive value is a reason to stop, and
            // 0 means the user confirmed the test.
            int excRef = -1;
            // Last progress reported by the FB's STATUS answer; shown in the failure message at
            // the end.
            byte percent = 0;

            string msgMissing = "";
            bool isRestoreYes = false;
            try
            {
                // Counts nested runs; buttons are refreshed only when the count goes from 0 to 1
                // here and back to 0 in finally.
                actionRunning += 1;
                if (1 == actionRunning)
                {
                    set_buttons();
                }

                pic_fb_check_good.Visible = pic_fb_check_bad.Visible = false;
                pb_fb_check_step.Visible = true;
                pb_fb_check_step.Minimum = 1;
                pb_fb_check_step.Maximum = 8;

                excRef = -1;
                lbl_fb_check_step.Text = tl8("1 Prüfung und Sicherung vor dem Test", "fb_check");
                pb_fb_check_step.Value = 1;
                // A non-empty backup date means step 2 stored a backup that step 7 never cleared,
                // so a previous test was interrupted.
                if ("" != lbl_fb_backup_date_preset.Text)
                {
                    if (!b_autoClick)
                    {
                        switch (CLang.tl8dialog(
                        "Der letzte Test wurde unterbrochen. Möchten Sie den FB-Zustand vor dem unterbrochenen Test von '{0}' wiederherstellen?",
                        "fb_check",
                        new string[] { lbl_fb_backup_date_preset.Text },
                        MessageBoxButtons.YesNoCancel,
                        MessageBoxIcon.Question
                        ))
                        {
                            // Closing the dialog any other way is treated like No. Cancel sets 16;
                            // being positive, it then goes through the warning dialog and the
                            // throw below, like a validation error.
                            default:
                            case DialogResult.No:
                                break;
                            case DialogResult.Yes:
                                isRestoreYes = true;
                                break;
                            case DialogResult.Cancel:
                                excRef = 16;
                                break;
                        }
                    }
                    else
                    {
                        isRestoreYes = true;
                    }
                }
                if (!isRestoreYes) // kein Wiederherstellen nach abgebrochenem Test willst Du
                {
                    // Each failing field sets its own code from 23 to 26; a later check overwrites
                    // an earlier one, so only the last failing field's code is reported.
                    if (check_fb_check_configuration.Checked && check_configuration_fbId.Checked && "" != errorProviderFb.GetError(lbl_configuration_fbId_preset)) { excRef = 24; }
                    if (check_fb_check_configuration.Checked && check_configuration_fb.Checked && "" != errorProviderFb.GetError(lbl_configuration_fb_preset)) { excRef = 23; }
                    if (check_fb_check_configuration.Checked && check_configuration_dcsList.Checked && "" != errorProviderFb.GetError(lbl_configuration_dcsList_preset)) { excRef = 25; }
                    if (check_fb_check_product.Checked)
                    {
                        // Revalidates the product fields first so the error provider text read
                        // next is current.
                        product_Validated(sender, e, false);
                        if ("" != errorProviderFb.GetError(lbl_service_product_preset)) { excRef = 26; }
                    }
                    if (0 < excRef)
                    {
                        msgMissing += tl8("Bitte prüfen Sie die markierten Felder", "msg_dlg") + Environment.NewLine;
                    }
                    if (0 < excRef)
                    {
                        CLang.tl8dialog(
                        "Der Test kann nicht durchgeführt werden. {0}",
                        "fb_check",
                        new string[] { Environment.NewLine + msgMissing },
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning
                        );
                    }
                    // Asked only when validation found nothing; OK sets 0, while Cancel leaves -1,
                    // which is nonzero and throws below.
                    if (0 > excRef)
                    {
                        if (!b_autoClick)
                        {
                            int dr = (int)CLang.tl8dialog(
                                "Die FB wird jetzt geprüft. Falls der Test stoppt, starten Sie ihn zum Wiederherstellen bitte erneut. {0} {1}",
                                "msg_dlg",
                                new string[] {
                                Environment.NewLine + Environment.NewLine + msgMissing + Environment.NewLine,
                                tl8("Fortfahren?","msg_dlg")
                                },
                                MessageBoxButtons.OKCancel,
                                MessageBoxIcon.Question

                                );
                            if ((int)DialogResult.OK == dr)
                            {
                                excRef = 0;
                            }
                        }
                        else
                        {
                            excRef = 0;
                        }
                    }
                    // Any nonzero code stops the run before the FB is touched; the catch block
                    // rethrows to the caller.
                    if (0 != excRef)
                    {
                        //globaler exception log
                        throw new Exception((String.Format(tl8("FB-Test Stopp#{0} '{1}'", "fb_check"), excRef.ToString(), taskStopReasonDcs)));
                    }

                    tl8consoleWrite("Starte FB-Test", "fb_check", null, Color.Green, true);

                    // The serial number and time stamped into the labels here are what a later run
                    // checks to detect an interrupted test.
                    if (check_fb_check_fb_backup.Checked)
                    {
                        excRef = -2;
                        lbl_fb_check_step.Text = tl8("2 Prüfung und Sicherung vor dem Test", "fb_check");
                        pb_fb_check_step.Value = 2;
                        lbl_fb_backup_serial_preset_copy.Text = lbl_fb_backup_serial_preset.Text = lbl_product_serial_number_found.Text;
                        lbl_fb_backup_date_preset_copy.Text = lbl_fb_backup_date_preset.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        tl8consoleWrite("EEPROM-Sicherung der FB s/n {0} ins Projekts aufgenommen am {1}", "program", new string[] { lbl_fb_backup_serial_preset.Text, lbl_fb_backup_date_preset.Text }, Color.Blue, true);
                        // Stored images have fixed sizes of 117 and 10004 bytes and are
                        // reallocated when a loaded size differs. Array.Copy copies the full
                        // source length, so the FB images must not be longer than these buffers.
                        if (pars.fb_backup_config.Length != 117)
                        {
                            pars.fb_backup_config = new byte[117];
                        }
                        if (pars.fb_backup_bluetooth.Length != 10004)
                        {
                            pars.fb_backup_bluetooth = new byte[10004];
                        }
                        Array.Copy(m_valvimexFbConfig.eepromConfig.bytes, pars.fb_backup_config, m_valvimexFbConfig.eepromConfig.bytes.Length);
                        Array.Copy(m_valvimexFbConfig.eepromBluetooth.bytes, pars.fb_backup_bluetooth, m_valvimexFbConfig.eepromBluetooth.bytes.Length);
                        pars.changed = true;

                        excRef = -3;
                        lbl_fb_check_step.Text = tl8("3 Konfiguration für den Test", "fb_check");
                        pb_fb_check_step.Value = 3;
                        // After aborting pending FB requests, only a CONNECTED FB sets 0;
                        // otherwise the run throws with code -3.
                        m_valvimexFb.Abort(100);
                        if (ConnStatus.CONNECTED == connStatusFb) { excRef = 0; }
                        if (0 != excRef)
                        {
                            //globaler exception log
                            throw new Exception((String.Format(tl8("FB-Test Stopp#{0} '{1}'", "fb_check"), excRef.ToString(), taskStopReasonDcs)));
                        }
                    }
                    // Step 5 runs whether or not the backup step was selected.
                    excRef = -5;
                    lbl_fb_check_step.Text = tl8("5 Test durchführen", "fb_check");
                    pb_fb_check_step.Value = 5;

                    tl8consoleWrite("Starte FB_CHECK mit FB-Firmware Version '{0}'.", "msg_dlg",
                        new string[] { m_valvimexFbConfig.info.firmware_bv + " " + m_valvimexFbConfig.info.firmware_date + " " + m_valvimexFbConfig.info.firmware_time }, Color.Black, true);
                    msg = "Prüfe Fernbedienung";
                    int progressLength = 100;
                    logProgressInit(tl8(msg, "msg_dlg"), 0, progressLength);

                    ton_connection_fb.Stop();
                    // die Lra benötigen doneXYZ, um auf neue Info zu warten.
                    this.m_valvimexFbConfig.info.doneGet = false;
                    this.m_valvimexFbConfig.eepromConfig.doneGet = false;
                    this.m_valvimexFbConfig.eepromBluetooth.doneGetBtPacket0 = false;
                    this.m_valvimexFbConfig.eepromBluetooth.doneGetBtAll = false;
                    config_display(dcs.config);

                    // Starts the EEPROM test with a 4000 ms timeout and no answer handler;
                    // progress is read by the STATUS polls below.
                    m_valvimexFb.txTest(TestCmd.START, TestComponent.EEPROM, 4000, null, sExLog);
                    isEepromDone = false;
                    isEepromError = false;
                    // Ends when a STATUS answer reports not busy, or as failed when a STATUS
                    // request gets no answer (the handler below sets isEepromError).
                    while (!isEepromDone && !isEepromError)
                    {
                        // Each STATUS request waits up to 1000 ms; the loop has no pass limit, so
                        // it keeps polling as long as answers report busy.
                        m_valvimexFb.txTest(TestCmd.STATUS, new TestComponent[] { TestComponent.EEPROM },
                            1000,
                            (responsePacket) =>
                            {
                                ProtocolPacket.Region reg = responsePacket.GetBody();
                                Log response = new Byt(reg.bytes, reg.offset, reg.length).To<Log>();
                                // Answer layout as read here: three bytes skipped, the fourth is
                                // the state with bit 0x02 meaning busy, the fifth skipped, the
                                // sixth the percent done. For example a state of 0x03 is busy,
                                // 0x01 is done.
                                response.readToUInt8();
                                response.readToUInt8();
                                response.readToUInt8();
                                byte state = response.readToUInt8();
                                bool isBusy = (0x02 & state) != 0;
                                response.readToUInt8();
                                percent = response.readToUInt8();
                                logProgress(tl8(msg, "msg_dlg"), percent);
                                logText(System.String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} fb_check {1} at {2}%'", DateTime.Now, isBusy ? "running" : "done", percent), "", -3);
                                isEepromDone = !isBusy;
                            },
                            (Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket) =>
                            {
                                isEepromError = true;
                                sExLog(exception, ref abort, responsePacket, requestPacket);
                            }
                            );
                    }
                    m_valvimexFb.txTest(TestCmd.RESULT, new TestComponent[] { TestComponent.EEPROM },
                        1000,
                        (responsePacket) =>
                        {
                            ProtocolPacket.Region reg = responsePacket.GetBody();
                            Log response = new Byt(reg.bytes, reg.offset, reg.length).To<Log>();
                            response.readToUInt8();
                            response.readToUInt8();
                            response.readToUInt8();
                            byte state = response.readToUInt8();
                            // Same byte position as in STATUS, but the sense is reversed: bit 0x02
                            // clear means the test failed, so a state of 0x02 passes and 0x00
                            // fails.
                            bool isFailed = (0x02 & state) == 0;
                            if (isFailed) { isEepromError = true; }
                        },
                        sExLog
                        );
                    // Exactly one of the two bits is set once the test ran: 0x1 for pass, 0x100
                    // for failure or a lost STATUS or RESULT answer.
                    if (isEepromError) { okStep |= 0x100; } else { okStep |= 0x1; }

                    if (0 != (0x01 & okStep)) { logProgressDone(". <<done>>"); pic_fb_check_good.Visible = true; }
                    if (0 != (0x100 & okStep)) { logProgressDoneError(". <<error>>"); pic_fb_check_bad.Visible = true; }

                    dbgPrint(System.String.Format("{0:yyyy-MM-dd HH:mm:ss.fff} fb_check {1} at {2}%'", DateTime.Now, isEepromError ? "FAILED" : "successfully done", percent));
                    // Removes the progress logger so later protocol traffic no longer updates the
                    // progress display.
                    this.m_valvimexFb.GetProtocolStack().SetProgressLogger(null);

                    // fb_check done =======================================

                }
                else
                {
                    // The restore path skips validation, backup and the EEPROM test.
                    tl8consoleWrite("Wiederherstellen nach unterbrochenem FB-Test", "fb_check", null, Color.Green, true);
                }

                // Runs when the restore box is checked or the user chose Yes, but only while a
                // backup stamp exists.
                if (check_fb_check_fb_restore.Checked || isRestoreYes)
                {
                    // bei restore_es wird die FB-Konfig mit den Daten der letzten gestarteten und unterbrochenen Prüfung durchgeführt
                    if ("" != lbl_fb_backup_date_preset.Text)
                    {
                        excRef = -7;
                        lbl_fb_check_step.Text = tl8("7 Wiederherstellen des EEPROM", "fb_check");
                            pb_fb_check_step.Value = 7;
                            tl8consoleWrite("Backup für FB Seriennummer '{0}' von '{1}' wird übertragen", 
                                "msg_dlg", 
                                new string[] { 
                                    lbl_fb_backup_serial_preset.Text, 
                                    lbl_fb_backup_date_preset.Text 
                                }, Color.Black, true);

                        string progressMsg = "Stelle Konfiguration wieder her";
                            int progressLength = 150;
                            logProgressInit(tl8(progressMsg, "msg_dlg"), 0, progressLength);
                            // Forwards protocol progress steps to the progress display, skipping
                            // the "idle" step.
                            this.m_valvimexFb.GetProtocolStack().SetProgressLogger( 
                                (step) =>
                                {
                                    if ("idle" != step)
                                    {
                                        logProgress(tl8(progressMsg, "msg_dlg") + " " + step);
                                    }
                                }
                                );
                            // The config image is written first, then the Bluetooth image; each
                            // throws when its done flag stays false. If either write fails, the
                            // stamp below is not cleared, so the next run offers the restore
                            // again.
                            m_valvimexFbConfig.eepromConfig.txSetConfig(
                                "set EEPROM config",
                                pars.fb_backup_config
                                );
                            if (!m_valvimexFbConfig.eepromConfig.doneSet) { throw new Exception("cannot transmit configuration"); }
                            config_display(dcs.config);

                            m_valvimexFbConfig.eepromBluetooth.txSetBtAll(
                                    "set EEPROM bluetooth",
                                    pars.fb_backup_bluetooth
                                    );
                            if (!m_valvimexFbConfig.eepromBluetooth.doneSetBtAll) { throw new Exception("cannot transmit DCS list"); }
                            config_display(dcs.config);

                            setFbStatus(ConnStatus.STAY);

                        logProgressDone(". <<done>>");
                        this.m_valvimexFb.GetProtocolStack().SetProgressLogger(null);

                        // The backup stamps are cleared only after both images were written, which
                        // marks the test as no longer interrupted.
                        tl8consoleWrite("EEPROM-Sicherung der FB s/n {0} von {1} aus Projekt entfernt", "program", new string[] { lbl_fb_backup_serial_preset.Text, lbl_fb_backup_date_preset.Text }, Color.Blue, true);
                            lbl_fb_backup_serial_preset_copy.Text = lbl_fb_backup_serial_preset.Text = "";
                            lbl_fb_backup_date_preset_copy.Text = lbl_fb_backup_date_preset.Text = "";
                            pars.changed = true;

                    }
                }
                // Step 8 reuses the handlers of the configuration and product upload buttons,
                // passing this call's sender and arguments.
                excRef = -8;
                lbl_fb_check_step.Text = tl8("8.1 Prüfung und Konfiguration nach dem Test", "fb_check");
                pb_fb_check_step.Value = 8;
                if (check_fb_check_configuration.Checked)
                {
                    excRef = -8;
                    lbl_fb_check_step.Text = tl8("8.2 Prüfung und Konfiguration nach dem Test", "fb_check");
                    pb_fb_check_step.Value = 8;
                    btn_to_fb_Click(sender, e);
                }
                if (check_fb_check_product.Checked)
                {
                    excRef = -8;
                    lbl_fb_check_step.Text = tl8("8.3 Prüfung und Konfiguration nach dem Test", "fb_check");
                    pb_fb_check_step.Value = 8;
                    btn_service_product_to_fb_Click(sender, e);
                }
                // Reached only when every step passed without an exception.
                excRef = 0;
                pb_fb_check_step.Visible = false;
            }
            catch (Exception exc)
            {
                // Shows the message in the step label, ends the progress log and removes the
                // logger, then rethrows to the caller.
                config_display(dcs.config);
                excRef = 25139; //Cid=0x6233
                sConsoleWriteEx(exc, "Cid=0x6233");
                lbl_fb_check_step.Text = exc.Message + " Cid=0x6233";
                logProgressDoneError(". <<error>>");
                this.m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
                throw;
            }
            finally
            {
                // Runs on every exit, including the rethrow, so the nesting count always comes
                // back down and pending FB requests are aborted.
                actionRunning -= 1;
                if (0 == actionRunning)
                {
                    set_buttons();
                }
                m_valvimexFb.Abort(100);

                // Final status comes from okStep. If the test never ran (restore only), both bits
                // are clear and excRef keeps its value: 0 after a clean run gives green, 25139
                // after an exception gives red.
                if (0 != (0x01 & okStep))
                {
                    excRef = 0;
                    lbl_fb_check_step.Text = consoleWrite("FB funktioniert fehlerfrei.", null, Color.Green);
                    pic_fb_check_good.Visible = true;
                }

                if (0 != (0x100 & okStep))
                {
                    excRef = 1;
                    lbl_fb_check_step.Text = consoleWrite("FB zeigt Fehler bei {0}%.", new string[] { percent.ToString() }, Color.Red);
                    pic_fb_check_bad.Visible = true;
                }
                consoleWrite("FB-Test beendet.", null, (0 == excRef) ? Color.Green : Color.Red);
                config_display(dcs.config);
                setFbStatus(ConnStatus.STAY);
            }
        } // process service_fb_check_click

        /// <summary>
        /// FB Key Check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_service_key_check_Click(object sender, EventArgs e)
        {
            // Opens the key check dialog modally on the same FB connection.
            FormServiceKey frm = new FormServiceKey(m_valvimexFb);
            frm.ShowDialog();
        } // private void btn_service_key_check_Click

        /// <summary>
        /// display check
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_service_display_check_Click(object sender, EventArgs e)
        {
            // Opens the display check dialog modally, then refreshes the configuration display
            // once it closes.
            FormServiceDisplay frm = new FormServiceDisplay(m_valvimexFb, m_valvimexFbConfig);
            frm.ShowDialog();
            config_display(dcs.config);
        } // private void btn_service_display_check_Click

        private void check_service_FbFirmware_CheckedChanged(object sender, EventArgs e)
        {
        } // private void check_service_FbFirmware_CheckedChanged

        /// <summary>
        /// kill a program that flashes a firmware
        /// </summary>
        public static void killFlashProcess()
        {
            // Both the static form reference and its process are checked; any exception from Kill,
            // for example when the process has already exited, is ignored.
            if ((null != thisForm) && (null != thisForm.flashProcess))
            {
                try { thisForm.flashProcess.Kill(); }
                catch { }
            }
        }
    } // class
} // namespace
