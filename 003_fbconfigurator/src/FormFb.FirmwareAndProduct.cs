/*
 * Runs the firmware and product sections of the configurator form: choosing a firmware file,
 * reading version, date and checksum from it, flashing it through an external loader process, and
 * checking and sending product data to the device's EEPROM configuration. Both send buttons share
 * the actionRunning counter, so set_buttons runs only when the first action starts and when the
 * last one ends. The error provider is the shared validation state: the read and validate methods
 * set errors on controls, and the send handlers read them back before transmitting. Registry
 * values under the program's key keep the loader name, the last firmware file and the
 * extended-check flag between runs.
 */
using System;
using utility;
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Diagnostics;
using System.Linq;
using protocolstack = fb_configurator.protocol.SequenceLayer;

namespace fb_configurator
{
	public partial class FormFb : Form
	{
		/// <summary>
		/// Flashes the file in text_FbFirmware_path to the device. It re-reads the file first, asks
		/// for confirmation showing the checksum label, then closes the device connection so the
		/// loader can use the port. It runs the loader, pumping UI events until the loader exits,
		/// and reconnects only if a connection was open before. A read error is shown in a message
		/// box and on the console, and nothing is sent.
		/// </summary>
		private void btn_service_FbFirmware_to_fb_Click(object sender, EventArgs e)
		{
			try
			{
				// Only the change from 0 to 1 refreshes the buttons, so a nested action does not
				// toggle them again; the finally block undoes the increment.
				actionRunning++; if (1 == actionRunning) {
				set_buttons();
				}


				// prüfen ist da alles ok?
				// dann noch fragen wollen wir das wirklich

				string sReadError = FbFirmware_read(sender, e);
				if ("" == sReadError)
				{
					if (DialogResult.OK == dravivio.CLang.tl8dialog("Möchten Sie die Firmware mit Prüfsumme {0} auf die FB übertragen? | Übertragen", "msg_dlg", new string[] { lbl_fb_firmware_chksum_preset.Text }, MessageBoxButtons.OKCancel, MessageBoxIcon.Question, false)) {

						// Filled by both output handlers and replayed to the console only when the
						// loader fails, so a successful run stays quiet.
						List<string> stdouterr = new List<string>();
						string msg = "Übertrage Firmware";

						int loadSteps = 100;

						logProgressInit(tl8(msg, "msg_dlg"), 0, loadSteps);

						// Remembered before disconnectFb, because after the disconnect connectedFb
						// can no longer tell whether to reconnect.
						bool reconnectAfterwards = connectedFb();

						disconnectFb(true);

						// Ends any loader still running from an earlier attempt before
						// this.flashProcess is replaced.
						killFlashProcess();
						this.flashProcess = new Process();
						// Writing the value back stores the default loader name on first use, so
						// the registry entry exists afterwards and can be changed.
						string loaderFileName = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "FbFirmwareProgram", "Loader_FB.exe");
						Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "FbFirmwareProgram", loaderFileName);
						this.flashProcess.StartInfo.FileName = loaderFileName;
						// The port and the firmware path are quoted so that names with spaces
						// reach the loader as single arguments.
						this.flashProcess.StartInfo.Arguments = "\"" + cb_vcom_port.Text + "\" 115200 MAIN \"" + text_FbFirmware_path.Text + "\" CONTROL HIDE";

						this.flashProcess.StartInfo.UseShellExecute = false;
						this.flashProcess.StartInfo.CreateNoWindow = true;

						this.flashProcess.OutputDataReceived += new System.Diagnostics.DataReceivedEventHandler((object senderStdout, System.Diagnostics.DataReceivedEventArgs eStdout) =>
						{
							// Output events arrive on a background thread and can still fire after
							// the form is closed; returning early keeps them away from disposed
							// controls.
							if (this.IsDisposed)
								return;

							if (eStdout.Data != null)
							{
								stdouterr.Add("stdout:" + eStdout.Data);
							} // if eStdout.Data
							try
							{
								// Reads progress from the first space-separated word in
								// "done/total" form. For example, "512/2048 bytes" gives 100.0 *
								// 512 / 2048 = 25 percent. Lines that do not fit this form fail to
								// parse, and the empty catch ignores them.
								string[] strParts = eStdout.Data.Split(new char[] { ' ' })[0].Split(new char[] { '/' });

								int position = (int)(100.0 * uint.Parse(strParts[0]) / uint.Parse(strParts[1]));

								logProgress(msg, position);
							}
							catch { }
						});
						this.flashProcess.ErrorDataReceived += new System.Diagnostics.DataReceivedEventHandler((object senderStderr, System.Diagnostics.DataReceivedEventArgs eStderr) =>
						{
							if (this.IsDisposed)
								return;

							if (eStderr.Data != null)
							{
								stdouterr.Add("stderr:" + eStderr.Data);
							} // if eStderr.Data
						});
						// Redirection is set before Start, as Process requires, and
						// BeginOutputReadLine/BeginErrorReadLine must follow Start.
						this.flashProcess.StartInfo.RedirectStandardOutput = true;
						this.flashProcess.StartInfo.RedirectStandardError = true;

						try
						{
							tl8consoleWrite("Starte: \"{0}\" {1}", "msg_dlg", new string[] { this.flashProcess.StartInfo.FileName, this.flashProcess.StartInfo.Arguments }, Color.Black, true, true);

							this.flashProcess.Start();
							this.flashProcess.BeginOutputReadLine();
							this.flashProcess.BeginErrorReadLine();

							// Polls every 250 ms instead of blocking, so the form keeps repainting
							// and progress updates still appear while the loader runs.
							while (!this.flashProcess.WaitForExit(250))
							{
								myApplicationDoEvents("flash");
							}

							// Keeps pumping events for two more seconds so that output lines still
							// queued by the asynchronous readers are handled before the result is
							// judged.
							DateTime whenToStop = System.DateTime.Now.AddMilliseconds(2000);
							while (System.DateTime.Now < whenToStop) { System.Threading.Thread.Sleep(100); myApplicationDoEvents("flash done"); }

							// Only an exit code of 0 counts as success; any other code, or a
							// process that has not exited, takes the error branch.
							if (this.flashProcess.HasExited && this.flashProcess.ExitCode == 0)
							{
								logProgressDone(". <<done>>");
								consoleWrite("FB-Firmware '{0}' erfolgreich zur FB übertragen.", new string[] { text_FbFirmware_path.Text }, Color.Green, true, false);

								if (reconnectAfterwards)
								{
									//  delay after reset for fb to really restart completely beforee connecting again
									killFlashProcess();		// dont care if not nicely input from loader but was killed     brute force
									
									DateTime whenToConnect = System.DateTime.Now.AddMilliseconds(2000);
									while (System.DateTime.Now < whenToConnect) { System.Threading.Thread.Sleep(100); myApplicationDoEvents("flash done"); }		// while needs long, streams are asynchron

									connectFb(100);
								}

							} // process success
							else
							{
								// Both prefixes, "stdout:" and "stderr:", are seven characters
								// long, so Substring(7) removes either one; stderr lines are shown
								// in salmon, the rest in gray.
								foreach (string line in stdouterr)
								{
									if (line.StartsWith("stdout:")) { tl8consoleWrite("{0}", "msg_dlg", new string[] { Environment.NewLine + line.Substring(7) }, System.Drawing.Color.Gray, false, true); }
									else if (line.StartsWith("stderr:")) { tl8consoleWrite("{0}", "msg_dlg", new string[] { Environment.NewLine + line.Substring(7) }, System.Drawing.Color.Salmon, false, true); }
									else { tl8consoleWrite("{0}", "msg_dlg", new string[] { Environment.NewLine + line }, System.Drawing.Color.Gray, false, true); }
								}

								logProgressDoneError(". <<error>>");
								if (this.flashProcess.HasExited)
								{
									consoleWrite("Fehlerrückgabe={0} beim Übertragen der Firmware '{1}'.", new string[] { this.flashProcess.ExitCode.ToString(), text_FbFirmware_path.Text }, System.Drawing.Color.Red, true, false);
								} // flashProcess.HasExited
								else
								{
									// Turns a loader that is still running into an exception, so
									// the catch below logs it, kills the process and ends the
									// progress display.
									throw new Exception("loader died");
								}
							} // process error
						} // try loader
						catch (Exception ex1)
						{
							sConsoleWriteEx(ex1, "Cid=0x7515");
							killFlashProcess();

							logProgressDoneError(". <<error>>");
							// Rethrows after logging, so the exception still reaches the caller;
							// the finally block kills the loader again whichever way the try ends.
							throw;
						}
						finally
						{
							killFlashProcess();
						} // finally loader
					} // if dialog for upload
				} // if firmware read
				else
				{
					MessageBox.Show(sReadError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					tl8consoleWrite(sReadError, "exception", new object[0], Color.Red, true, false);
				}


			}
			finally
			{
				actionRunning--; if (actionRunning == 0) {
				set_buttons();
				}
			}
			return;		// breakpoint anchor
		} // private void btn_service_FbFirmware_to_fb_Click

		/// <summary>
		/// Lets the user pick a firmware file. The dialog starts at the path in the text box, or
		/// else at the last file stored in the registry, or else at a default file name. An
		/// accepted file is stored in the text box and the registry and read at once, and read
		/// errors are shown.
		/// </summary>
		private void btn_FbFirmware_open_Click(object sender, EventArgs e)
		{
			try
			{
				string newPath = (string)Registry.GetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "lastFbFirmwareFile", "");

				// A path already in the text box takes priority over the one stored in the
				// registry.
				if (!string.IsNullOrEmpty(text_FbFirmware_path.Text))
					newPath = text_FbFirmware_path.Text;		// try open prior from preset


				OpenFileDialog openFileDialogFirmware = new OpenFileDialog();
				openFileDialogFirmware.Filter = tl8("SREC/Hex File (*.S *.s19 *.srec *.hex)|*.S;*.s19;*.srec;*.hex|All Files (*.*)|*.*", "file_filter");
				if ("" == newPath)
				{
					openFileDialogFirmware.FileName = "fb8.hex";
				} // if empty
				else
				{
					openFileDialogFirmware.InitialDirectory = Path.GetDirectoryName(newPath);
					openFileDialogFirmware.FileName = Path.GetFileName(newPath);
				} // else if empty

				if (DialogResult.OK == openFileDialogFirmware.ShowDialog())
				{
					// Logs the choice only when the path actually changes, so picking the same
					// file again adds no console line.
					if (text_FbFirmware_path.Text != openFileDialogFirmware.FileName)
					{
						consoleWrite("FB Firmware für Projekt ausgewählt '{0}'.", new object[] { openFileDialogFirmware.FileName }, Color.Blue, true, false);
					}
					text_FbFirmware_path.Text = newPath = openFileDialogFirmware.FileName;

					Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "lastFbFirmwareFile", newPath);

					string sReadError = FbFirmware_read(sender, e);
					if ("" != sReadError)
					{
						MessageBox.Show(sReadError, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
						tl8consoleWrite(sReadError, "exception", new object[0], Color.Red, true, false);
					}
				} // if dialog accepted
			} // try
			catch (Exception ex1)
			{
				// Errors are logged here and not rethrown, so a failure in the dialog or the
				// registry does not close the form.
				sConsoleWriteEx(ex1, "Cid=0x487");
			} // catch
			return;	// line for debuggers
		} // private void btn_FbFirmware_open_Click

		/// <summary>
		/// Loads the file in text_FbFirmware_path with srecDec and fills the preset labels: the
		/// version from the 16-byte field at 0xFFFA0010, the date from the next two 16-byte fields
		/// joined by a space, and the checksum from dcs.firmwareCalcCrc. It returns "" on success
		/// or a translated error text. With allowEmpty true, an empty path is not loaded and ends
		/// with cleared labels and no error. The error also goes to the error provider, and
		/// service_FbFirmware_Validated then refreshes the summary labels.
		/// </summary>
		private string FbFirmware_read(object sender, EventArgs e, bool allowEmpty = false)
		{
			string errormsg = "";

			// open file
			if (allowEmpty == false || "" != text_FbFirmware_path.Text)
			{
				try
				{
					SRecDec.Error errorFirmware = srecDec.load(text_FbFirmware_path.Text);
					if (SRecDec.Error.Okay == errorFirmware)
					{
						// isolate information in file
						Byte[] fromFile = srecDec.GetRecord((uint)(0xFFFA0010), 16, 0).data;

						// Each field is a zero-terminated ISO-8859-1 string inside 16 bytes. If a
						// field has no zero byte, FindIndex returns -1, GetString throws, and the
						// catch reports a load error.
						int fromFileStringEndIndex = Array.FindIndex(fromFile, delegate (byte u8) { return u8 == 0; });
						string presetVersion = Encoding.GetEncoding("ISO-8859-1").GetString(fromFile, 0, fromFileStringEndIndex);
						lbl_fb_firmware_version_preset.Text = presetVersion;


						fromFile = srecDec.GetRecord((uint)(0xFFFA0010 + 16), 16, 0).data;

						fromFileStringEndIndex = Array.FindIndex(fromFile, delegate (byte u8) { return u8 == 0; });
						presetVersion = Encoding.GetEncoding("ISO-8859-1").GetString(fromFile, 0, fromFileStringEndIndex);

						fromFile = srecDec.GetRecord((uint)(0xFFFA0010 + 16 + 16), 16, 0).data;

						fromFileStringEndIndex = Array.FindIndex(fromFile, delegate (byte u8) { return u8 == 0; });
						presetVersion += " " + Encoding.GetEncoding("ISO-8859-1").GetString(fromFile, 0, fromFileStringEndIndex);

						lbl_fb_firmware_date_preset.Text = presetVersion;

						ushort checksum = 0xFFFF;
						fromFile = srecDec.GetRecord((uint)(0xFFFC2384), 2, 0).data;
						// The two bytes are combined low byte first: 0x34, 0x12 give 0x1234, shown
						// as "0x1234".
						if (2 == fromFile.Length) checksum = (ushort)(fromFile[0] + (fromFile[1] << 8));

						presetVersion = String.Format("0x{0:x4}", checksum);
						lbl_fb_firmware_chksum_preset.Text = presetVersion;

						uint crc;
						// A return value of 0 means the CRC was worked out without errors; the
						// label then shows it as eight hex digits, for example "0x0000abcd".
						int errorCount = dcs.firmwareCalcCrc(srecDec, out crc);
						if (0 == errorCount)
						{
							lbl_fb_firmware_chksum_preset.Text = "0x" + crc.ToString("x8");
						} // if firmware calc ok
						else
						{
							lbl_fb_firmware_chksum_preset.Text = "error calculating checksum";
						} // else if firmware calc ok
					}
					else
					{
						lbl_fb_firmware_chksum_preset.Text = "error";
						errormsg = string.Format(tl8err("error {0} loading '{1}'"), errorFirmware.ToString(), text_FbFirmware_path.Text);
					} // else if firmware loaded ok
				} // try
				catch (Exception ex)
				{
					// The message names only the exception type, and it replaces any earlier error
					// text.
					errormsg = tl8err("load error " + ex.GetType().ToString());
				} // catch
			} // if file set

			// Clears all three preset labels when there is an error or no path, so no values from
			// an earlier file stay on screen.
			if ("" != errormsg || "" == text_FbFirmware_path.Text)
			{
				lbl_fb_firmware_version_preset.Text = "";
				lbl_fb_firmware_date_preset.Text = "";
				lbl_fb_firmware_chksum_preset.Text = "";
			}

			errorProviderFb.SetError(text_FbFirmware_path, errormsg);
			service_FbFirmware_Validated(sender, e);

			return errormsg;
		} // private string FbFirmware_read

		/// <summary>
		/// Saves the path on entry so Leave can tell whether the user really changed it; text set
		/// from the dialog fires change events after focus has moved.
		/// </summary>
		private void text_FbFirmware_path_Enter(object sender, EventArgs e)
		{
			// loosing focus is not enough if called from dialog, changing text events happen afterwards
			lastFbFirmwarePath = text_FbFirmware_path.Text;
		} // private void text_FbFirmware_path_Enter

		/// <summary>
		/// Reads the file again on every edit with allowEmpty true, so clearing the box empties the
		/// labels instead of reporting an error, and marks the parameters as changed.
		/// </summary>
		private void text_FbFirmware_path_TextChanged(object sender, EventArgs e)
		{
			FbFirmware_read(sender, e, true);
			pars.changed = true;
		} // private void text_FbFirmware_path_TextChanged(object sender, EventArgs e)

		private void text_FbFirmware_path_Leave(object sender, EventArgs e)
		{
			// Logs the new firmware choice only when the text on leaving differs from the text on
			// entry.
			if (lastFbFirmwarePath != text_FbFirmware_path.Text)
			{
				lastFbFirmwarePath = text_FbFirmware_path.Text;
				consoleWrite("FB Firmware für Projekt ausgewählt '{0}'.", new object[] { lastFbFirmwarePath }, Color.Blue, true, false);
			}
		} // private void text_FbFirmware_path_Leave

		/// <summary>
		/// Copies the path error to the combined preset label, rebuilds the combined "found" and
		/// "preset" texts from the version and date labels, and compares them with redFound before
		/// the general service_Validated runs.
		/// </summary>
		private void service_FbFirmware_Validated(object sender, EventArgs e)
		{
			errorProviderFb.SetError(lbl_service_fb_firmware_preset, errorProviderFb.GetError(text_FbFirmware_path));

			redFound(lbl_fb_firmware_version_found, lbl_fb_firmware_version_preset);
			redFound(lbl_fb_firmware_date_found, lbl_fb_firmware_date_preset);

			lbl_service_fb_firmware_found.Text = lbl_fb_firmware_version_found.Text + " " + lbl_fb_firmware_date_found.Text
				+ "                                                                                ";

			lbl_service_fb_firmware_preset.Text = lbl_fb_firmware_version_preset.Text + " " + lbl_fb_firmware_date_preset.Text
				+ "                                                                                ";

			errorProviderFb.SetError(lbl_service_fb_firmware_preset, errorProviderFb.GetError(text_FbFirmware_path));			// override the flag

			redFound(lbl_service_fb_firmware_found, lbl_service_fb_firmware_preset);

			service_Validated(sender, e);
		} // private void service_FbFirmware_Validated(object sender, EventArgs e)

		private void check_service_product_CheckedChanged(object sender, EventArgs e)
		{

		}

		/// <summary>
		/// Sends the product fields to the device. It does so only when none of the seven product
		/// controls has an error in the error provider; otherwise it asks the user to check the
		/// marked fields. The values are copied into eepromConfig and sent with txSetConfig, while
		/// a progress logger shows the protocol's steps. A failed send is turned into an exception,
		/// which the catch handles and rethrows.
		/// </summary>
		private void btn_service_product_to_fb_Click(object sender, EventArgs e)
		{
			try
			{
				actionRunning++; if (1 == actionRunning) {
				set_buttons();
				}

				// Stays true unless the send completes, so any failed check ends in the "check the
				// marked fields" dialog.
				bool cancel = true;

				// prüfen ist da alles ok?
				// dann noch fragen wollen wir das wirklich

				if (
					("" == errorProviderFb.GetError(text_product_name_preset))
					&& ("" == errorProviderFb.GetError(text_product_wnr_preset))
					&& ("" == errorProviderFb.GetError(text_product_bg_board_preset))
					&& ("" == errorProviderFb.GetError(text_product_batteryCapacity_preset))
					&& ("" == errorProviderFb.GetError(text_product_serial_number_preset))
					&& ("" == errorProviderFb.GetError(text_product_week_preset))
					&& ("" == errorProviderFb.GetError(check_product_autoweek))
					)
				{

					m_valvimexFbConfig.eepromConfig.productName = text_product_name_preset.Text;
					m_valvimexFbConfig.eepromConfig.articleNumber = text_product_wnr_preset.Text;
					m_valvimexFbConfig.eepromConfig.circuitBoard = text_product_bg_board_preset.Text;
					// uint.Parse throws on text that is not a number; the exception goes to the
					// catch below, which rethrows it.
					m_valvimexFbConfig.eepromConfig.batteryCapacity = (byte)uint.Parse(text_product_batteryCapacity_preset.Text);
					m_valvimexFbConfig.eepromConfig.serialNumber = text_product_serial_number_preset.Text;
					m_valvimexFbConfig.eepromConfig.productionDate = text_product_week_preset.Text;


					{
						string msg = "Übertrage Produktinformationen";
						int progressCount = 3;
						logProgressInit(tl8(msg, "msg_dlg"), 0, progressCount);

						// Each step name the protocol stack reports, except "idle", is appended to
						// the progress text; -1 is passed as the position argument.
						m_valvimexFb.GetProtocolStack().SetProgressLogger(delegate (string step)
						{
							if ("idle" != step) logProgress(tl8(msg, "msg_dlg") + " " + step, -1);
						});

						m_valvimexFbConfig.eepromConfig.doneGet = false;
						m_valvimexFbConfig.eepromConfig.exceptionGet = null;

						config_display(dcs.config);
						m_valvimexFbConfig.eepromConfig.txSetConfig("set EEPROM config", null);

						// A false doneSet after txSetConfig counts as a failed send and goes to
						// the same error path as any other exception.
						if (m_valvimexFbConfig.eepromConfig.doneSet == false)
						{
							throw new Exception("cannot transmit product information");
						}

						config_display(dcs.config);
					}

					logProgressDone(". <<done>>");
					m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
					cancel = false;

				} // if

				if (cancel)
				{
					dravivio.CLang.tl8dialog("Bitte prüfen Sie die markierten Felder", "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Exclamation, false);
				}

			}
			catch
			{
				// Refreshes the display, ends the progress display with an error and removes the
				// progress logger before rethrowing, so a later send starts without this logger.
				config_display(dcs.config);
				logProgressDoneError(". <<error>>");
				m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
				throw;
			}
			finally
			{
				actionRunning--; if (actionRunning == 0) {
				set_buttons();
				}
			}
			return;		// breakpoint anchor
		} // private void btn_service_product_to_fb_Click(object sender, EventArgs e)

		/// <summary>
		/// Reads product data back through import_from_fb; the 0x04 bit is added to the read mask
		/// only when productionAllowed is set, so 0x03 becomes 0x07.
		/// </summary>
		private void btn_service_product_from_fb_Click(object sender, EventArgs e)
		{
			int toRead = 0x03;
			if (productionAllowed) toRead |= 0x04;

			import_from_fb(sender, e, 0x04, toRead);
		} // private void btn_service_product_from_fb_Click(object sender, EventArgs e)

		private void text_product_name_preset_TextChanged(object sender, EventArgs e)
		{
			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void text_product_name_preset_TextChanged

		private void text_product_wnr_preset_TextChanged(object sender, EventArgs e)
		{
			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void text_product_wnr_preset_TextChanged

		private void text_product_bg_board_preset_TextChanged(object sender, EventArgs e)
		{
			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void text_product_bg_board_preset_TextChanged

		private void text_product_batteryCapacity_preset_TextChanged(object sender, EventArgs e)
		{
			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void text_product_batteryCapacity_preset_TextChanged(object sender, EventArgs e)

		private void text_product_serial_number_preset_TextChanged(object sender, EventArgs e)
		{
			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void text_product_serial_number_preset_TextChanged

		/// <summary>
		/// When autoweek is checked, any edit is replaced by the computed week. Setting Text fires
		/// this handler again, but on that second call the text already matches, so the loop stops
		/// after one pass.
		/// </summary>
		private void text_product_week_preset_TextChanged(object sender, EventArgs e)
		{
			if (check_product_autoweek.Checked)
			{
				string newDate = Utils.weekOfYearISO8601(default(DateTime), "{0:yyyy}/{1:00}");
				if (newDate != text_product_week_preset.Text) text_product_week_preset.Text = newDate;
			}

			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void text_product_week_preset_TextChanged

		private void check_service_product_autoweek_CheckedChanged(object sender, EventArgs e)
		{
			// Manual editing of the week field is possible only while autoweek is off.
			text_product_week_preset.Enabled = !check_product_autoweek.Checked;		// editbar wenn kein autoweek
			if (check_product_autoweek.Checked)
			{
				string newDate = Dcs.weekOfYearISO8601(default(DateTime), "{0:yy}{1:00}");
				if (newDate != text_product_week_preset.Text) text_product_week_preset.Text = newDate;
			}

			service_product_Validated(sender, e);
			pars.changed = true;
		} // private void check_service_product_autoweek_CheckedChanged

		/// <summary>
		/// Checks the product fields first, so service_Validated sees the error-provider state for
		/// the current text.
		/// </summary>
		private void service_product_Validated(object sender, EventArgs e)
		{
			product_Validated(sender, e);
			service_Validated(sender, e);
		} // private void service_product_Validated(object sender, EventArgs 

		/// <summary>
		/// Sets or clears an error on each product field. Checks run only when production is
		/// allowed and the fields are in use: allowEmpty is false, one of name, article number,
		/// board, serial or week is filled in, or autoweek is on. Each check throws inside its own
		/// try, so a bad length, a Substring on empty text or a failed Parse all give that field's
		/// message. Afterwards the combined labels are rebuilt, and the combined preset label gets
		/// an error if any single field has one.
		/// </summary>
		private void product_Validated(object sender, EventArgs e, bool allowEmpty = true)
		{
			if (productionAllowed
				&& (
					   (allowEmpty == false)
					|| ("" != text_product_name_preset.Text) || ("" != text_product_wnr_preset.Text) || ("" != text_product_bg_board_preset.Text) || ("" != text_product_serial_number_preset.Text) || ("" != text_product_week_preset.Text)
					|| check_product_autoweek.Checked
					)
				)
			{

				string newError = "";
				newError = "";
				TextBox prodRef = text_product_name_preset;
				// Accepts a name only if it has at least four characters after trimming.
				try { newError = prodRef.Text; if (4 > newError.Trim().Length) throw new ArgumentException("no"); newError = ""; }
				catch { newError = tl8err("Der Produktname ist länger wie in 'FB-8.2'."); }
				errorProviderFb.SetError(prodRef, newError);
				

				newError = "";
				prodRef = text_product_wnr_preset;
				// Requires text beginning with "6", eight characters long after trimming, and
				// parseable as uint: "60012345" passes, "6001234" fails on length, and "5001234X"
				// fails on the first character.
				try { newError = prodRef.Text; if ("6" != newError.Substring(0, 1) || 8 != newError.Trim().Length) throw new ArgumentException("no"); uint.Parse(newError); newError = ""; }
				catch { newError = tl8err("Artikelnummern sind 8-stellig und beginnen mit 6 wie in 60012345."); }
				errorProviderFb.SetError(prodRef, newError);

				newError = "";
				prodRef = text_product_bg_board_preset;
				try { newError = prodRef.Text; if ("6" != newError.Substring(0, 1) || 8 != newError.Trim().Length) throw new ArgumentException("no"); uint.Parse(newError); newError = ""; }
				catch { newError = tl8err("Artikelnummern sind 8-stellig und beginnen mit 6 wie in 60012345."); }
				errorProviderFb.SetError(prodRef, newError);


				newError = "";
				prodRef = text_product_batteryCapacity_preset;
				// Clamps the parsed value to 10..60 and requires the clamped value to equal the
				// text: "30" passes; "5" becomes 10 and fails; "030" parses to 30 but "30" differs
				// from "030", so it fails too.
				try { newError = prodRef.Text; var r = Math.Max(10, Math.Min(60, uint.Parse(newError))); if (newError != r.ToString()) throw new ArgumentException("no"); newError = ""; }
				catch { newError = tl8err("Die Batteriekapazität in 10 mAh liegt zwischen 10 und 60, beispielsweise 30 für 300 mAh."); }
				errorProviderFb.SetError(prodRef, newError);

				newError = "";
				prodRef = text_product_serial_number_preset;
				// Serial numbers are checked only for a trimmed length of 13; the content is not
				// checked.
				try { newError = prodRef.Text; if (13 != newError.Trim().Length) throw new ArgumentException("no"); newError = ""; }
				catch { newError = tl8err("Die Seriennummer hat 13 Zeichen. Beispiel: VALVIMEX0000000123."); }
				errorProviderFb.SetError(prodRef, newError);

				
				newError = "";
				prodRef = text_product_week_preset;
				try { newError = prodRef.Text; if (7 != newError.Trim().Length) throw new ArgumentException("no"); newError = ""; }
				catch { newError = tl8err("Das Produktionsdatum hat 7 Zeichen wie 2015/04 für die vierte Woche in 2015."); }
				errorProviderFb.SetError(prodRef, newError);

			} // if production allowed and allow empty or else not all empty
			else
			{
				// Without production rights, or with all fields empty, every field error is
				// cleared, so the send button's error check passes.
				errorProviderFb.SetError(text_product_name_preset, "");
				errorProviderFb.SetError(text_product_wnr_preset, "");
				errorProviderFb.SetError(text_product_bg_board_preset, "");
				errorProviderFb.SetError(text_product_batteryCapacity_preset, "");
				errorProviderFb.SetError(text_product_serial_number_preset, "");
				errorProviderFb.SetError(text_product_week_preset, "");
			} // else if

			// Without production rights the found labels are kept black instead of being compared
			// with the presets.
			if (productionAllowed)
			{
				redFound(lbl_product_name_found, text_product_name_preset);
				redFound(lbl_product_wnr_found, text_product_wnr_preset);
				redFound(lbl_product_bg_board_found, text_product_bg_board_preset);
				redFound(lbl_product_batteryCapacity_found, text_product_batteryCapacity_preset);
				redFound(lbl_product_serial_number_found, text_product_serial_number_preset);
				redFound(lbl_product_week_found, text_product_week_preset);
			} // if production allowed
			else
			{
				lbl_product_name_found.ForeColor = Color.Black;
				lbl_product_wnr_found.ForeColor = Color.Black;
				lbl_product_bg_board_found.ForeColor = Color.Black;
				lbl_product_batteryCapacity_found.ForeColor = Color.Black;
				lbl_product_serial_number_found.ForeColor = Color.Black;
				lbl_product_week_found.ForeColor = Color.Black;
			} // else if production allowed
			lbl_service_product_found.Text = lbl_product_name_found.Text + "                                                                                 " + lbl_product_wnr_found.Text + " " + lbl_product_bg_board_found.Text 
				+ " " + lbl_product_batteryCapacity_found.Text + " " + lbl_product_serial_number_found.Text + " " + lbl_product_week_found.Text;

			lbl_service_product_preset.Text = text_product_name_preset.Text + "                                                                                 " + text_product_wnr_preset.Text + " " + text_product_bg_board_preset.Text + 
				" " + text_product_batteryCapacity_preset.Text + " " + text_product_serial_number_preset.Text + " " + text_product_week_preset.Text;

			// The combined preset label gets an error whenever any of the six field errors is
			// non-empty, and none otherwise.
			errorProviderFb.SetError(lbl_service_product_preset,
					((errorProviderFb.GetError(text_product_name_preset) != "")
						|| (errorProviderFb.GetError(text_product_wnr_preset) != "")
						|| (errorProviderFb.GetError(text_product_bg_board_preset) != "")
						|| (errorProviderFb.GetError(text_product_batteryCapacity_preset) != "")
						|| (errorProviderFb.GetError(text_product_serial_number_preset) != "")
						|| (errorProviderFb.GetError(text_product_week_preset) != "")
					) ? tl8err("Bitte prüfen Sie die Produktinformationen vor der Übertragung.") : "");

			if (productionAllowed) redFound(lbl_service_product_found, lbl_service_product_preset);
			else lbl_service_product_found.ForeColor = Color.Black;

		}// private void product_Validated(object sender, EventArgs e)

		/// <summary>
		/// With Alt held, a right click on the form prints the component list to the console; other
		/// clicks return at once.
		/// </summary>
		private void FormFb_MouseUp(object sender, MouseEventArgs e)
		{
			if ((Control.ModifierKeys & Keys.Alt) != Keys.Alt)
				return;		// ignore unknown

			// iterate all components for debugging
			if (e.Button == System.Windows.Forms.MouseButtons.Right)
			{
				System.Console.WriteLine(dravivio.CLang.listComponents(this, this.Name + "_"));
			}
		} // private void FormFb_MouseUp

		private void btn_extended_check_open_Click(object sender, EventArgs e)
		{
			if (serialPortFb != null)
			{
				vcom_open("<none>", -1, -1, (Parity)(-1), (StopBits)(-1), (Handshake)(-1));
				if (m_formCheck == null || m_formCheck.IsDisposed)
				{
					m_formCheck = new FormCheck(m_valvimexFb, FormFb.programName);
				}
				m_formCheck.Show();
				m_formCheck.BringToFront();
				extended_check_open = true;
				Registry.SetValue("HKEY_CURRENT_USER\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check_open", extended_check_open ? "1" : "0");
			}
		}

		/// <summary>
		/// Frees the designer's components only on an explicit dispose, not from the finalizer, and
		/// then lets the base Form finish cleaning up.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
    } // class FormFb
} // namespace fb_configurator
