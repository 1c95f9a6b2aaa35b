/*
 * Manages a device's check firmware and its product information from the service tab. The firmware
 * path is read for an 8-byte version text and a 4-byte checksum, and the results are mirrored into
 * summary labels. An external flashing program sends the file over the selected port while the UI
 * stays responsive. Product fields are checked on each edit, their errors are kept in
 * errorProviderDcs, and the transfer button reads those errors before queuing encode, write,
 * connect and check tasks on dcs. Both transfer handlers share the actionRunning counter to decide
 * whether a user break is rethrown.
 */
using System;
using fb_configurator;
using UserBreakException = fb_configurator.FormFb.UserBreakException;
using utility;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using dravivio;
using Microsoft.Win32;

namespace dcs_configurator
{
    public partial class FormTabellenDcs : Form
    {
        private void btn_service_dcs_checkfirmware_to_dcs_Click(object sender, EventArgs e)
        {
            // Holds a UserBreakException caught below, so it can be rethrown to an enclosing
            // action once the counter is back down.
            Exception breakExc = null;
            // actionRunning counts nested actions and is decremented after the try, so an
            // exception can't skip the matching decrement.
            actionRunning++;

            try
            {
                // The file is re-read with allowEmpty false, so an empty or unreadable path stops
                // the transfer and shows the error instead of starting the tool.
                string err = dcs_checkfirmware_read(sender, e, false);
                if ("" == err)
                {
                    logText("", string.Format(tl8("Übertrage DCS-Prüffirmware '{0}' zum DCS.", "msg_dlg"), lbl_dcs_checkfirmware_version_preset.Text), 0);
                    // The current connection state is saved before disconnecting, because the
                    // external program needs the port and the link is restored afterwards only if
                    // it was open.
                    bool connected = this.connected();
                    disconnect(true);
                    Process p = new Process();
                    // The program name comes from the registry, with dcs_fbl.exe as the default,
                    // and is written back at once so the value exists for later editing.
                    string dcs_fbl = (string)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "dcsCheckFirmwareProgram", "dcs_fbl.exe");
                    Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator", "dcsCheckFirmwareProgram", dcs_fbl);
                    p.StartInfo.FileName = dcs_fbl;
                    // Port and file are each wrapped in quotes with embedded quotes stripped, so a
                    // path with spaces stays one argument and can't end the quoted part early.
                    p.StartInfo.Arguments = "\"" + cb_vcom_port.Text.Replace("\"", "") + "\" \"" + text_dcs_checkfirmware_path.Text.Replace("\"", "") + "\"";
                    p.StartInfo.UseShellExecute = false;
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.RedirectStandardOutput = true;
                    p.StartInfo.RedirectStandardError = true;
                    tl8consoleWrite("Starte: \"{0}\" {1}", "msg_dlg", new string[] { p.StartInfo.FileName, p.StartInfo.Arguments }, Color.Black, true, true);
                    StringBuilder fblOut = new StringBuilder();
                    StringBuilder fblErr = new StringBuilder();
                    // The output events fire on other threads, so each builder is locked while a
                    // line is appended; a null Data marks the end of the stream and is skipped.
                    p.OutputDataReceived += (s, a) => { if (a.Data != null) lock (fblOut) fblOut.AppendLine(a.Data); };
                    p.ErrorDataReceived += (s, a) => { if (a.Data != null) lock (fblErr) fblErr.AppendLine(a.Data); };
                    p.Start();
                    // Asynchronous reading has to start after Start, and it stops a full output
                    // pipe from blocking the child process.
                    p.BeginOutputReadLine();
                    p.BeginErrorReadLine();
                    long fbllen = 0;
                    try
                    {
                        // File size only scales the progress bar, so a failed lookup falls back to
                        // 0 instead of ending the action.
                        fbllen = new FileInfo(text_dcs_checkfirmware_path.Text).Length;
                    }
                    catch
                    {
                        fbllen = 0;
                    }
                    // The bar gets one step per KiB plus 10, doubled; for example a 102400-byte
                    // file gives (10 + 100) * 2 = 220 steps, starting at 5.
                    pb_status.Maximum = (int)(10 + fbllen / 1024);
                    pb_status.Maximum *= 2;
                    pb_status.Value = 5;
                    pb_status.Step = 1;

                    try
                    {
                        // Polls in 60 ms slices and pumps messages between them, so the form
                        // repaints and the bar advances while the tool runs.
                        while (!p.WaitForExit(60))
                        {
                            pb_status.PerformStep();
                            Application.DoEvents();
                        }
                    }
                    catch
                    {
                        throw;
                    }
                    // The call without a timeout also waits for the redirected streams to reach
                    // end of file, so fblOut and fblErr are complete before they are read.
                    p.WaitForExit();
                    if (p.ExitCode == 0)
                    {
                        // After success, ten more steps are added over about five seconds; no
                        // messages are pumped during this wait.
                        for (int i = 0; i < 10; i++)
                        {
                            System.Threading.Thread.Sleep(500);
                            pb_status.PerformStep();
                        }
                        logText("", "", -2);
                        consoleWrite("DCS-Prüffirmware '{0}' erfolgreich zum DCS übertragen.", new string[] { text_dcs_checkfirmware_path.Text }, Color.Green);
                    }
                    else
                    {
                        // Redirected output is collected while the tool runs and shown only on a
                        // nonzero exit code, in gray ahead of the error line.
                        tl8consoleWrite("{0}", "msg_dlg", new[] { fblOut.ToString() }, Color.Gray, true, true);
                        tl8consoleWrite("{0}", "msg_dlg", new[] { fblErr.ToString() }, Color.Gray, true, true);
                        consoleWrite("Fehlerrückgabe={0} beim Übertragen der DCS-Prüffirmware '{1}' zum DCS.", new string[] { p.ExitCode.ToString(), text_dcs_checkfirmware_path.Text }, Color.Red);
                    }
                    // The connection is reopened for both success and failure, but only if it was
                    // open before.
                    if (connected)
                    {
                        connect();
                    }
                }
                else
                {
                    // The read error goes to a message box and to the console.
                    MessageBox.Show(err, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    tl8consoleWrite(err, "exception", new object[0], Color.Red, true, false);
                }
            }
            catch (Exception exc)
            {
                // Every exception is logged; only a UserBreakException is also kept for rethrow.
                consoleWrite("msg_0000", new string[] { exc.Message + " Cid=0x5824" }, Color.Red);
                if (exc is UserBreakException)
                {
                    breakExc = exc;
                }
            }
            actionRunning--;
            // After the decrement, a nonzero counter means this handler ran inside another action,
            // so the break goes outward; the outermost action swallows it.
            if (0 != actionRunning && null != breakExc)
            {
                throw breakExc;
            }
        }

        /// <summary>
        /// dialog to select a file to download into dcs with dcs_fbl
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_dcs_checkfirmware_open_Click(object sender, EventArgs e)
        {
            try
            {
                // The textbox value takes precedence over the path last stored in the registry as
                // the start point of the dialog.
                string lastFilename = (string)Registry.GetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator",
                                                                "lastDcsCheckFirmwareFile", "");
                if (!string.IsNullOrEmpty(text_dcs_checkfirmware_path.Text))
                {
                    lastFilename = text_dcs_checkfirmware_path.Text;
                }
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = tl8("Binary File (*.bin)|*.bin|All files (*.*)|*.*", "file_filter");
                // With neither a stored nor a typed path, a relative default file name is offered.
                if (lastFilename == "")
                {
                    ofd.FileName = "check\\dcs8_80.bin";
                }
                else
                {
                    ofd.InitialDirectory = System.IO.Path.GetDirectoryName(lastFilename);
                    ofd.FileName = System.IO.Path.GetFileName(lastFilename);
                }
                if (DialogResult.OK == ofd.ShowDialog())
                {
                    // Only an actual change of file is logged.
                    if (text_dcs_checkfirmware_path.Text != ofd.FileName)
                    {
                        consoleWrite("DCS Prüffirmware für Projekt ausgewählt '{0}'.", new[] { ofd.FileName }, Color.Blue);
                    }
                    // Setting the text can raise TextChanged, which reads with allowEmpty true;
                    // the read below uses false so a failure is reported in a message box.
                    text_dcs_checkfirmware_path.Text = lastFilename = ofd.FileName;
                    // The chosen file is stored, so the next dialog opens in the same folder.
                    Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\dcs_configurator",
                                      "lastDcsCheckFirmwareFile", lastFilename);
                    string err = dcs_checkfirmware_read(sender, e, false);
                    if ("" != err)
                    {
                        MessageBox.Show(err, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        tl8consoleWrite(err, "exception", new object[0], Color.Red, true, false);
                    }
                }
            }
            catch (Exception exc)
            {
                consoleWrite("msg_0000", new[] { exc.Message + " Cid=0x5879" }, Color.Red);
            }
        }
        /// <summary>
        /// read dcs firmware size, version and checksum into output fields
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// <param name="allowEmpty">do not report an error when file name is empty</param>
        /// <returns>error message</returns>
        private string dcs_checkfirmware_read(object sender, EventArgs e, bool allowEmpty = false)
        {
            string err = "";
            BinaryReader reader = null;
            // With allowEmpty false the file is always read, so an empty path fails in
            // File.OpenRead and becomes an error; with true an empty path is skipped without
            // error.
            if (!allowEmpty || "" != text_dcs_checkfirmware_path.Text)
            {
                try
                {
                    reader = new BinaryReader(File.OpenRead(text_dcs_checkfirmware_path.Text));
                    // ReadBytes returns fewer bytes for a short file; then GetString below throws
                    // and the catch turns it into an error.
                    byte[] b4 = reader.ReadBytes(256);
                    // The version is 8 bytes from offset 20, decoded as ISO-8859-1 so each byte
                    // maps to one character.
                    string textversion = System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(b4, 20, 8);
                    lbl_dcs_checkfirmware_version_preset.Text = textversion;
                    // The checksum is read from a fixed offset; a file that ends before offset + 4
                    // yields fewer bytes, and the indexing below throws into the catch.
                    reader.BaseStream.Position = 114468;
                    b4 = reader.ReadBytes(4);
                    // The bytes are combined big-endian; bytes 12 34 56 78 (hex) give v =
                    // 0x12345678, shown as "0x12345678".
                    uint v = b4[0];
                    v <<= 8;
                    v |= b4[1];
                    v <<= 8;
                    v |= b4[2];
                    v <<= 8;
                    v |= b4[3];

                    lbl_dcs_checkfirmware_chksum_preset.Text = string.Format("0x{0:x8}", v);
                }
                catch (Exception exc) { err = tl8err("load error " + exc.GetType().ToString()); }
                finally
                {
                    // The reader is closed in finally, so the file isn't left open after a failed
                    // read.
                    if (null != reader)
                    {
                        reader.Close();
                    }
                }
            }
            // Version and checksum labels are cleared on error or empty path, so stale values from
            // a previous file don't stay visible.
            if ("" != err || "" == text_dcs_checkfirmware_path.Text)
            {
                lbl_dcs_checkfirmware_version_preset.Text = "";
                lbl_dcs_checkfirmware_chksum_preset.Text = "";
            }
            // An empty err clears the mark on the textbox; the Validated call then copies it to
            // the summary label.
            errorProviderDcs.SetError(text_dcs_checkfirmware_path, err);
            service_dcs_checkfirmware_Validated(sender, e);
            return err;
        }

        private void text_dcs_checkfirmware_path_Enter(object sender, EventArgs e)
        {
            // Stores the text on entering, so Leave can log only a real change.
            lastDcsCheckFirmwarePath = text_dcs_checkfirmware_path.Text;
        }

        private void text_dcs_checkfirmware_path_TextChanged(object sender, EventArgs e)
        {
            // Reads with allowEmpty true, so clearing the box is no error; each edit marks the
            // parameters changed.
            dcs_checkfirmware_read(sender, e, true);
            pars.changed = true;
        }

        private void text_dcs_checkfirmware_path_Leave(object sender, EventArgs e)
        {
            if (lastDcsCheckFirmwarePath != text_dcs_checkfirmware_path.Text)
            {
                lastDcsCheckFirmwarePath = text_dcs_checkfirmware_path.Text;
                consoleWrite("DCS Prüffirmware für Projekt ausgewählt '{0}'.", new[] { text_dcs_checkfirmware_path.Text }, Color.Blue);
            }
        }

        private void service_dcs_checkfirmware_Validated(object sender, EventArgs e)
        {
            // The textbox error is copied to the summary preset label before and after the labels
            // are rebuilt.
            errorProviderDcs.SetError(lbl_service_dcs_checkfirmware_preset, errorProviderDcs.GetError(text_dcs_checkfirmware_path));
            // redFound is given each found/preset pair: version, checksum, then the combined
            // summary labels.
            redFound(lbl_dcs_checkfirmware_version_found, lbl_dcs_checkfirmware_version_preset);
            redFound(lbl_dcs_checkfirmware_chksum_found, lbl_dcs_checkfirmware_chksum_preset);
            // The summary joins version and checksum with a long run of spaces; found and preset
            // are built the same way so they line up.
            lbl_service_dcs_checkfirmware_found.Text = lbl_dcs_checkfirmware_version_found.Text
                                              + "                                                                                 "
                                              + lbl_dcs_checkfirmware_chksum_found.Text;
            lbl_service_dcs_checkfirmware_preset.Text = lbl_dcs_checkfirmware_version_preset.Text
                                              + "                                                                                 "
                                              + lbl_dcs_checkfirmware_chksum_preset.Text;
            errorProviderDcs.SetError(lbl_service_dcs_checkfirmware_preset, errorProviderDcs.GetError(text_dcs_checkfirmware_path));
            redFound(lbl_service_dcs_checkfirmware_found, lbl_service_dcs_checkfirmware_preset);

            // Ends with the shared service validation, which also runs after the product fields
            // are checked.
            service_Validated(sender, e);
        }
        private void check_service_product_CheckedChanged(object sender, EventArgs e)
        {
        }
        private void btn_service_product_to_dcs_Click(object sender, EventArgs e)
        {
            Exception breakExc = null;
            actionRunning++;

            try
            {
                // Stays true only if no product field shows an error and encoding returns 0; it
                // decides both the product check and the warning at the end.
                bool validProduct = true;
                // Reads the errors that product_Validated left in errorProviderDcs; this method
                // doesn't validate again.
                if ("" == errorProviderDcs.GetError(text_product_name_preset)
                 && "" == errorProviderDcs.GetError(text_product_wnr_preset)
                 && "" == errorProviderDcs.GetError(text_product_bg_board_preset)
                 && "" == errorProviderDcs.GetError(text_product_serial_number_preset)
                 && "" == errorProviderDcs.GetError(text_product_week_preset)
                 && "" == errorProviderDcs.GetError(check_product_autoweek)
                )
                {
                    taskBegin();
                    // validConnect is cleared before encoding, so unless it is set again before
                    // the check below, the connect path is queued.
                    dcs.config.validConnect = false;
                    // encodeConfigProduct returns 0 on success; any other value only marks the
                    // product invalid, and no write task is queued.
                    int err = dcs.config.encodeConfigProduct(text_product_name_preset.Text,
                                                text_product_wnr_preset.Text,
                                                text_product_bg_board_preset.Text,
                                                text_product_serial_number_preset.Text,
                                                text_product_week_preset.Text);
                    if (0 == err)
                    {
                        consoleWrite("Übertrage Produktinformationen zum DCS.", null, Color.Green);
                        dcs.taskStart(Dcs.Tasks.TASK_ProductWrite, null);
                    }
                    else
                    {
                        validProduct = false;
                    }
                }
                else
                {
                    validProduct = false;
                }
                // With no valid connection a connect task is queued, and a product check only when
                // the input was valid.
                if (!dcs.config.validConnect)
                {
                    // Not connected: connect and check product
                    dcs.taskStart(Dcs.Tasks.TASK_Connect, null);
                    rtb_log.Text = ""; // Don't clutter Log
                    if (validProduct)
                    {
                        dcs.taskStart(Dcs.Tasks.TASK_ProductCheck, null);
                    }
                }

                // stepTask is called once to start the queued tasks; the loop below then waits for
                // them.
                stepTask(true);

                int breakWhileReason = -1;
                // Polls every 100 ms while pumping messages; the loop ends when taskStopReason is
                // no longer "running", turns empty, or dcsStatus becomes 0, 4 or 5.
                while (breakWhileReason < 0 && taskStopReason == "running")
                {
                    System.Threading.Thread.Sleep(100);
                    Application.DoEvents();
                    if ("" == taskStopReason)
                    {
                        breakWhileReason = 0;
                    }
                    if (this.dcsStatus == 0 || 
                        this.dcsStatus == 4 || 
                        this.dcsStatus == 5)
                    {
                        breakWhileReason = 2;
                    }
                }

                // The warning comes only after the tasks have run, so a connect still takes place
                // with invalid fields.
                if (!validProduct)
                {
                    CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning, false);
                }
            }
            catch (Exception exc)
            {
                consoleWrite("msg_0000", new string[] { exc.Message + " Cid=0x4622" }, Color.Red);
                if (exc is UserBreakException)
                {
                    breakExc = exc;
                }
            }
            actionRunning--;
            if (0 != actionRunning && null != breakExc)
            {
                throw breakExc;
            }
        }
        /// <summary>
        /// Each product field edit checks all fields again and marks the parameters as changed.
        /// </summary>
        private void text_product_name_preset_TextChanged(object sender, EventArgs e)
        {
            service_product_Validated(sender, e);
            pars.changed = true;
        }

        private void text_product_wnr_preset_TextChanged(object sender, EventArgs e)
        {
            service_product_Validated(sender, e);
            pars.changed = true;
        }

        private void text_product_bg_board_preset_TextChanged(object sender, EventArgs e)
        {
            service_product_Validated(sender, e);
            pars.changed = true;
        }

        private void text_product_serial_number_preset_TextChanged(object sender, EventArgs e)
        {
            service_product_Validated(sender, e);
            pars.changed = true;
        }

        private void text_product_week_preset_TextChanged(object sender, EventArgs e)
        {
            // With automatic week on, any typed text is replaced with the current ISO week; the
            // nested TextChanged then finds equal text and doesn't set it again.
            if (check_product_autoweek.Checked)
            {
                string w = Dcs.weekOfYearISO8601();
                if (w != text_product_week_preset.Text)
                {
                    text_product_week_preset.Text = w;
                }
            }
            service_product_Validated(sender, e);
            pars.changed = true;
        }
        private void check_service_product_autoweek_CheckedChanged(object sender, EventArgs e)
        {
            // The week box is disabled while filled automatically and is filled at once when the
            // box is ticked.
            text_product_week_preset.Enabled = !check_product_autoweek.Checked;
            if (check_product_autoweek.Checked)
            {
                string w = Dcs.weekOfYearISO8601();
                if (w != text_product_week_preset.Text)
                {
                    text_product_week_preset.Text = w;
                }
            }
            service_product_Validated(sender, e);
            pars.changed = true;
        }
        private void service_product_Validated(object sender, EventArgs e)
        {
            // Product fields are checked first, so service_Validated sees the updated error marks.
            product_Validated(sender, e);
            service_Validated(sender, e);
        }
        private void product_Validated(object sender, EventArgs e, bool allowEmpty = true)
        {
            TextBox textbox;
            string msg;

            // Fields are checked only while the product summary is visible; otherwise all field
            // errors are cleared.
            if (lbl_service_product_preset.Visible)
            {
                // With allowEmpty true, a form that is all empty with automatic week off counts as
                // no product entered and gets no errors.
                if (false == allowEmpty
                    || "" != text_product_name_preset.Text
                    || "" != text_product_wnr_preset.Text
                    || "" != text_product_bg_board_preset.Text
                    || "" != text_product_serial_number_preset.Text
                    || "" != text_product_week_preset.Text
                    || check_product_autoweek.Checked
                    )
                {
                    msg = "";
                    msg = "";
                    textbox = text_product_name_preset;
                    // Each field follows one pattern: any throw inside the try, own or from the
                    // framework, becomes the field's message, and an empty msg clears the mark.
                    try
                    {
                        msg = textbox.Text;
                        // The name needs at least 4 characters after trimming, so "ab  " fails.
                        if (4 > msg.Trim().Length)
                        {
                            throw new ArgumentException("no");
                        }
                        msg = "";
                    }
                    catch
                    {
                        msg = tl8err("Der Produktname ist sehr kurz.");
                    }
                    errorProviderDcs.SetError(textbox, msg);

                    msg = "";
                    textbox = text_product_wnr_preset;
                    try
                    {
                        msg = textbox.Text;
                        // Substring throws on an empty box, which also gives the message;
                        // "60012345" passes, "6001234" fails on length and "6001234x" in
                        // uint.Parse.
                        if ("6" != msg.Substring(0, 1) || 8 != msg.Trim().Length)
                        {
                            throw new ArgumentException("no");
                        }
                        uint.Parse(msg);          // throws
                        msg = "";
                    }
                    catch
                    {
                        msg = tl8err("Artikelnummern sind 8-stellig und beginnen mit 6 wie in 60012345.");
                    }
                    errorProviderDcs.SetError(textbox, msg);

                    msg = "";
                    textbox = text_product_bg_board_preset;
                    try
                    {
                        msg = textbox.Text;
                        // The board number follows the same rule as the article number: 8 digits,
                        // first digit 6.
                        if ("6" != msg.Substring(0, 1) || 8 != msg.Trim().Length)
                        {
                            throw new ArgumentException("no");
                        }
                        uint.Parse(msg);          // throws
                        msg = "";
                    }
                    catch
                    {
                        msg = tl8err("Artikelnummern sind 8-stellig und beginnen mit 6 wie in 60012345.");
                    }
                    errorProviderDcs.SetError(textbox, msg);

                    msg = "";
                    textbox = text_product_serial_number_preset;
                    try
                    {
                        msg = textbox.Text;
                        // The serial number needs exactly 8 digits after trimming; leading zeros
                        // such as "00000001" pass.
                        if (8 != msg.Trim().Length)
                        {
                            throw new ArgumentException("no");
                        }
                        uint.Parse(msg);          // throws
                        msg = "";
                    }
                    catch
                    {
                        msg = tl8err("Die Seriennummer ist 8-stellig.");
                    }
                    errorProviderDcs.SetError(textbox, msg);

                    msg = "";
                    textbox = text_product_week_preset;
                    try
                    {
                        msg = textbox.Text;
                        // The week must be 4 digits as in 1504; only length and digits are
                        // checked, so the week value isn't bounded.
                        if (4 != msg.Trim().Length)
                        {
                            throw new ArgumentException("no sex");
                        }
                        uint.Parse(msg);          // throws
                        msg = "";
                    }
                    catch
                    {
                        msg = tl8err("Das Produktionsdatum ist 4-stellig wie 1504 für die vierte Woche in 2015.");
                    }
                    errorProviderDcs.SetError(textbox, msg);
                }
                else
                {
                    // Clears marks left from earlier input once all fields are empty.
                    errorProviderDcs.SetError(text_product_name_preset, "");
                    errorProviderDcs.SetError(text_product_wnr_preset,"");
                    errorProviderDcs.SetError(text_product_bg_board_preset, "");
                    errorProviderDcs.SetError(text_product_serial_number_preset, "");
                    errorProviderDcs.SetError(text_product_week_preset, "");
                }
            }
            else
            {
                errorProviderDcs.SetError(text_product_name_preset, "");
                errorProviderDcs.SetError(text_product_wnr_preset, "");
                errorProviderDcs.SetError(text_product_bg_board_preset, "");
                errorProviderDcs.SetError(text_product_serial_number_preset, "");
                errorProviderDcs.SetError(text_product_week_preset, "");
            }
            // Found labels are compared with the presets only while visible; otherwise they are
            // reset to black.
            if (lbl_service_product_preset.Visible)
            {
                redFound(lbl_product_name_found, text_product_name_preset);
                redFound(lbl_product_wnr_found, text_product_wnr_preset);
                redFound(lbl_product_bg_board_found, text_product_bg_board_preset);
                redFound(lbl_product_serial_number_found, text_product_serial_number_preset);
                redFound(lbl_product_week_found, text_product_week_preset);
            }
            else
            {
                lbl_product_name_found.ForeColor = Color.Black;
                lbl_product_wnr_found.ForeColor = Color.Black;
                lbl_product_bg_board_found.ForeColor = Color.Black;
                lbl_product_serial_number_found.ForeColor = Color.Black;
                lbl_product_week_found.ForeColor = Color.Black;
            }
            // Found and preset summaries use the same layout, so redFound compares like with like.
            lbl_service_product_found.Text = lbl_product_name_found.Text
                                     + "                                                                                 "
                                     + lbl_product_wnr_found.Text
                                     + " "
                                     + lbl_product_bg_board_found.Text
                                     + " "
                                     + lbl_product_serial_number_found.Text
                                     + " "
                                     + lbl_product_week_found.Text;
            lbl_service_product_preset.Text = text_product_name_preset.Text
                                     + "                                                                                 "
                                     + text_product_wnr_preset.Text
                                     + " "
                                     + text_product_bg_board_preset.Text
                                     + " "
                                     + text_product_serial_number_preset.Text
                                     + " "
                                     + text_product_week_preset.Text;

            // The summary label gets one combined message if any field has an error; this is
            // separate from the check in the transfer button.
            errorProviderDcs.SetError(lbl_service_product_preset,
                                      ("" != errorProviderDcs.GetError(text_product_name_preset)
                                   || "" != errorProviderDcs.GetError(text_product_wnr_preset)
                                   || "" != errorProviderDcs.GetError(text_product_bg_board_preset)
                                   || "" != errorProviderDcs.GetError(text_product_serial_number_preset)
                                   || "" != errorProviderDcs.GetError(text_product_week_preset)
                                     ) ? tl8err("Bitte prüfen Sie die Produktinformationen vor der Übertragung.") : "");
            if (lbl_service_product_preset.Visible)
            {
                redFound(lbl_service_product_found, lbl_service_product_preset);
            }
            else
            {
                lbl_service_product_found.ForeColor = Color.Black;
            }
        }

        private void FormTabellenDcs_MouseUp(object sender, MouseEventArgs e)
        {
            // Only Alt with a right click acts: the form's components, prefixed with the form
            // name, are written to the console.
            if (Keys.Alt != (Control.ModifierKeys & Keys.Alt))
            {
                return;
            }
            else
            {
                if (MouseButtons.Right == e.Button)
                {
                    Console.WriteLine(CLang.listComponents(this, this.Name + "_"));
                }
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer-style cleanup: components are disposed only when called from Dispose, not
            // from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
