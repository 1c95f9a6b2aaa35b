/*
 * Event handlers for the configuration tabs compare preset values edited in the project with found
 * values read from the FB, mark the pairs that differ, and send the selected parts to the device.
 * The validation handlers rebuild a summary label per part, keep their error state in
 * errorProviderFb and end in configuration_Validated, which recolours the shared help text and
 * arrow. The transfer handlers share the actionRunning counter with set_buttons, so nested calls
 * refresh the buttons only on the outermost entry and exit. Each transfer fills eepromConfig,
 * hangs a progress logger on the protocol stack, calls txSetConfig and then checks doneSet.
 * import_from_fb copies found values back into the presets under a bit mask of choices.
 */
namespace fb_configurator
{
	using dravivio;
	using System;
	using System.Drawing;
	using System.IO.Ports;
	using System.Windows.Forms;

	public partial class FormFb : Form
	{
		#region eventHandlers

		// ---------------------- buttons -----------------------

		private void btn_to_fb_Click(object sender, EventArgs e)
		{
			try
			{
				// actionRunning counts nested actions, because this handler calls the per-part
				// transfer handlers, which increment it too. Only the step from 0 to 1 calls
				// set_buttons here, and only the return to 0 calls it in finally.
				++actionRunning;
				if (1 == actionRunning) set_buttons();

				bool ok = true;
				// The tab control's error text is saved before ValidateControls runs. If the text
				// is empty afterwards, the saved text is put back, so an earlier marker is not
				// lost.
				String errorText = errorProviderFb.GetError(tabControl_form);
				if (ValidateControls(tab_project))
				{
					if ("" == errorProviderFb.GetError(tabControl_form))
					{
						errorProviderFb.SetError(tabControl_form, errorText);
					}
					// test other fields
					if (check_configuration_fbId.Checked && "" != errorProviderFb.GetError(lbl_configuration_fbId_preset))
					{
						ok = false;
					}
					if (check_configuration_fb.Checked && "" != errorProviderFb.GetError(lbl_configuration_fb_preset))
					{
						ok = false;
					}
					if (check_configuration_dcsList.Checked && "" != errorProviderFb.GetError(lbl_configuration_dcsList_preset))
					{
						ok = false;
					}
				}
				else
				{
					ok = false;
				}

				bool transferSomething = check_configuration_fbId.Checked
							    || check_configuration_fb.Checked
							    || check_configuration_dcsList.Checked;

				// With nothing checked, ok turns false even when every field is valid.
				// transferSomething then picks the "nothing selected" dialog instead of the "check
				// marked fields" one.
				ok &= transferSomething;

				if (ok)
				{
					// The log shows the preset UUID when that part will be sent, otherwise the
					// UUID last read from the device.
					String uuidString = check_configuration_fbId.Checked ? lbl_configuration_fbId_preset.Text : lbl_configuration_fbId_found.Text;

					tl8consoleWrite("Übertrage Konfiguration zur FB '{0}'", "program", new string[] { uuidString }, Color.Green, true, true);
					if (check_configuration_fbId.Checked)
					{
						// A part is skipped when its found text already equals the preset or reads
						// "identisch". The per-part handler is called directly with the same
						// sender and args, and its exceptions are rethrown there, so they leave
						// this method and skip the success message below.
						if (!lbl_configuration_fbId_found.Text.Equals(lbl_configuration_fbId_preset.Text) && !lbl_configuration_fbId_found.Text.Equals("identisch"))
						{
							btn_configuration_fbId_to_fb_Click(sender, e);
						}
						else
						{
							logText(tl8("Bluetooth UUID ist aktuell, überspringe Übertragung.", "msg_dlg"), "", 0);
						}
						// The preset UUID is registered in the project's FB list even when sending
						// was skipped. insertFbIdToFbList adds it only if it is absent.
						insertFbIdToFbList(lbl_configuration_fbId_preset.Text);
					}
					else
					{
						logText(tl8("Bluetooth UUID ist nicht ausgewählt, überspringe Übertragung.", "msg_dlg"), "", 0);
					}

					if (check_configuration_fb.Checked)
					{
						if (!lbl_configuration_fb_found.Text.Equals(lbl_configuration_fb_preset.Text) && !lbl_configuration_fb_found.Text.Equals("identisch"))
						{
							btn_configuration_fb_to_fb_Click(sender, e);
						}
						else
						{
							logText(tl8("Konfiguration ist aktuell, überspringe Übertragung.", "msg_dlg"), "", 0);
						}
					}
					else
					{
						logText(tl8("Konfiguration ist nicht ausgewählt, überspringe Übertragung.", "msg_dlg"), "", 0);
					}

					if (check_configuration_dcsList.Checked)
					{
						if (!lbl_configuration_dcsList_found.Text.Equals(lbl_configuration_dcsList_preset.Text) && !lbl_configuration_dcsList_found.Text.Equals("identisch"))
						{
							btn_configuration_dcsList_to_fb_Click(sender, e);
						}
						else
						{
							logText(tl8("DCS-Liste ist aktuell, überspringe Übertragung.", "msg_dlg"), "", 0);
						}
					}
					else
					{
						logText(tl8("DCS-Liste ist nicht ausgewählt, überspringe Übertragung.", "msg_dlg"), "", 0);
					}

					tl8consoleWrite("Konfiguration erfolgreich zur FB '{0}' übertragen", "program", new string[] { uuidString }, Color.Green, true, true);
				}
				if (!ok)
				{
					if (!transferSomething)
					{
						CLang.tl8dialog("Keine Konfiguration zur Übertragung ausgewählt",
							"msg_dlg",
							null,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning,
							false);
					}
					else
					{
						CLang.tl8dialog("Bitte prüfen Sie die markierten Felder",
							"msg_dlg",
							null,
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning,
							false);
					}
				}
			}
			finally
			{
				--actionRunning;
				if (0 == actionRunning) set_buttons();
			}
		}

		// ---------------------- tab Konfiguration -----------------------

		private void configuration_Validated(object sender, EventArgs e)
		{
			// Black only if all five found/preset pairs match exactly, including vcom and bt,
			// which this file never sends. Any single mismatch turns the text red.
			lbl_configuration_help3.ForeColor =
				lbl_configuration_fbId_found.Text.Equals(lbl_configuration_fbId_preset.Text)
				&& lbl_configuration_vcom_found.Text.Equals(lbl_configuration_vcom_preset.Text)
				&& lbl_configuration_bt_found.Text.Equals(lbl_configuration_bt_preset.Text)
				&& lbl_configuration_fb_found.Text.Equals(lbl_configuration_fb_preset.Text)
				&& lbl_configuration_dcsList_found.Text.Equals(lbl_configuration_dcsList_preset.Text)
				? Color.Black
				: Color.Red;
			bool transferSomething = check_configuration_fbId.Checked
						     || check_configuration_fb.Checked
						     || check_configuration_dcsList.Checked;

			// Same three-part test as btn_to_fb_Click, so the arrow turns red exactly when that
			// button would report that nothing is selected.
			lbl_configuration_arrow.BackColor = transferSomething ? Color.Transparent : Color.Red;
		}

		private void configuration_fbId_Validated(object sender, EventArgs e)
		{
			// check fields valid
			try
			{
				// Text that UInt16.Parse rejects, such as "", "abc" or "-1", ends in the catch
				// with the same message. Numbers that parse but exceed the range, such as "12345",
				// hit the error branch instead.
				int val = UInt16.Parse(text_configuration_fbId_fb_number_preset.Text);
				if (0 > val || val > 9999)
				{
					errorProviderFb.SetError(text_configuration_fbId_fb_number_preset, tl8err("Die Fernbedienungsnummer muss zwischen 0 und 9999 liegen."));
				}
				else
				{
					errorProviderFb.SetError(text_configuration_fbId_fb_number_preset, "");
				}
			}
			catch
			{
				errorProviderFb.SetError(text_configuration_fbId_fb_number_preset, tl8err("Die Fernbedienungsnummer muss zwischen 0 und 9999 liegen."));
			}
			redFound(lbl_configuration_fbId_fb_number_found, text_configuration_fbId_fb_number_preset);
			redFound(lbl_configuration_fbId_base_uuid_found, lbl_configuration_fbId_base_uuid_preset);
			// The found UUID is the found base joined to the found number. The preset is built the
			// same way below, but the base is padded to 10 characters and the number to 4. For
			// example, "42" becomes "42  " until the Leave handler turns it into "0042".
			lbl_configuration_fbId_found.Text = lbl_configuration_fbId_base_uuid_found.Text + lbl_configuration_fbId_fb_number_found.Text;

			// assemble preset values
			lbl_configuration_fbId_preset.Text = lbl_configuration_fbId_base_uuid_preset.Text.PadRight(10)
							  + text_configuration_fbId_fb_number_preset.Text.PadRight(4);

			// The summary label's error combines both parts into one flag. That flag is the only
			// thing btn_to_fb_Click and btn_configuration_fbId_to_fb_Click test.
			if ("" == errorProviderFb.GetError(lbl_configuration_fbId_base_uuid_preset)
				&& "" == errorProviderFb.GetError(text_configuration_fbId_fb_number_preset)
				)
			{
				errorProviderFb.SetError(lbl_configuration_fbId_preset, "");
			}
			else
			{
				errorProviderFb.SetError(lbl_configuration_fbId_preset, tl8err("Fehler"));
			}
			redFound(lbl_configuration_fbId_found, lbl_configuration_fbId_preset);

			// Called last so the overall colours see the freshly assembled preset and found texts.
			configuration_Validated(sender, e);
		}

		private void check_configuration_fbId_CheckedChanged(object sender, EventArgs e)
		{
			configuration_Validated(sender, e);
			// Every user edit in this file sets pars.changed. Only the serial-parameter combo
			// boxes also set changedNeedsReconfiguration.
			pars.changed = true;
		}

		private void insertFbIdToFbList(String uuid)
		{
			// findEntry returns -1 when the UUID is absent. Only then is the entry added and
			// pars.changed set, so repeated transfers add no duplicates.
			if (-1 == rtbListFb.findEntry(uuid))
			{
				rtbListFb.addEntry(uuid);
				pars.changed = true;

				tl8consoleWrite("Fernbedienung in FB-Liste des Projekts registriert: {0}", "program", new string[] { uuid }, Color.Blue, true, true);
			}
		}

		private void btn_configuration_fbId_to_fb_Click(object sender, EventArgs e)
		{
			try
			{
				++actionRunning;
				if (1 == actionRunning) set_buttons();

				bool ok = true;
				if ("" == errorProviderFb.GetError(lbl_configuration_fbId_preset))
				{
					// Only uuid_fb is assigned here. The other eepromConfig fields keep whatever
					// values they hold when txSetConfig runs.
					m_valvimexFbConfig.eepromConfig.uuid_fb = lbl_configuration_fbId_preset.Text;

					String text = "Übertrage Bluetooth UUID";
					int textWidth = 20;
					logProgressInit(tl8(text, "msg_dlg"), 10, textWidth);
					// The logger prefixes each step with the translated heading and ignores
					// "idle". It is reset to null on both the success and the error path, so later
					// protocol traffic is not logged under this heading.
					m_valvimexFb.GetProtocolStack().SetProgressLogger(delegate (String step)
					{
						if ("idle" != step) logProgress(tl8(text, @"msg_dlg") + " " + step, -1);
					});

					m_valvimexFbConfig.eepromConfig.txSetConfig("set EEPROM config", null);
					// A failed set becomes an exception. The catch below then refreshes the
					// display, closes the progress line as an error, removes the logger and
					// rethrows.
					if (!(m_valvimexFbConfig.eepromConfig.doneSet))
					{
						throw new Exception("cannot transmit Bluetooth UUID");
					}

					config_display(dcs.config);
					insertFbIdToFbList(lbl_configuration_fbId_preset.Text);

					// setFbStatus(ConnStatus.STAY) is called only on the UUID path, on success and
					// on error, not on the FB-configuration path.
					setFbStatus(ConnStatus.STAY);
					logProgressDone(". <<done>>");
					m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
				}
				else
				{
					ok = false;
				}
				if (!ok)
				{
					CLang.tl8dialog("Bitte prüfen Sie die markierten Felder",
						"msg_dlg",
						null,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						false);
				}
			}
			catch
			{
				config_display(dcs.config);

				setFbStatus(ConnStatus.STAY);
				logProgressDoneError(". <<error>>");
				m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
				// A bare throw rethrows the original exception. The finally block still decrements
				// actionRunning and restores the buttons.
				throw;
			}
			finally
			{
				--actionRunning;
				if (0 == actionRunning) set_buttons();
			}
		}

		private void text_configuration_fbId_fb_number_preset_TextChanged(object sender, EventArgs e)
		{
			configuration_fbId_Validated(sender, e);
			pars.changed = true;
			// The number is mirrored into text_fb_number_preset together with its error text. It
			// is written only when the two differ, so an equal value raises no extra TextChanged
			// there.
			if (text_configuration_fbId_fb_number_preset.Text != text_fb_number_preset.Text) {
				text_fb_number_preset.Text = text_configuration_fbId_fb_number_preset.Text;
				errorProviderFb.SetError(text_fb_number_preset, errorProviderFb.GetError(text_configuration_fbId_fb_number_preset));
			}
		}

		private void text_configuration_fbId_fb_number_preset_Leave(object sender, EventArgs e)
		{
			try
			{
				// Leaving the box pads a valid number to four digits: "7" gives 7, then "0007".
				// Numbers longer than four digits are not cut, and unparsable text is left as is.
				int num = UInt16.Parse(text_configuration_fbId_fb_number_preset.Text);
				String numString = String.Format("{0:0000}", num);
				if (text_configuration_fbId_fb_number_preset.Text != numString) {
					// Setting Text raises TextChanged, which revalidates and copies the padded
					// value to the mirrored box.
					text_configuration_fbId_fb_number_preset.Text = numString;
				}
			}
			catch
			{
			}
		}

		// -----------------------tab vcom -------------------

		private void check_configuration_vcom_CheckedChanged(object sender, EventArgs e)
		{
			configuration_Validated(sender, e);
			pars.changed = true;
		}

		private void btn_configuration_vcom_to_fb_Click(object sender, EventArgs e)
		{
			MessageBox.Show("not implemented (yet)");
		}

		private void cb_vcom_baud_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_vcom_Validated(sender, e);
			pars.changed = true;
			// changedNeedsReconfiguration is set only by the vcom and bt serial-parameter combo
			// boxes.
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_vcom_handshake_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_vcom_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_vcom_parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_vcom_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_vcom_databits_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_vcom_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_vcom_stopbits_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_vcom_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void configuration_vcom_Validated(object sender, EventArgs e)
		{
			// assemble preset values (for comparison)
			String vcomPreset = "";
			try
			{
				// The summary is baud, a space, data bits, the first letter of parity, stop bits
				// and the lowercase first letter of handshake. For example, items 9600, 8, None,
				// One, None give "9600 8NOnen".
				vcomPreset = vcomPreset + cb_vcom_baud.SelectedItem;
				vcomPreset = vcomPreset + " " + cb_vcom_databits.SelectedItem;
				// A null SelectedItem throws here. The catch keeps the part built so far, so the
				// label shows a shorter string that will not match the found value.
				vcomPreset = vcomPreset + cb_vcom_parity.SelectedItem.ToString().Substring(0, 1);
				vcomPreset = vcomPreset + cb_vcom_stopbits.SelectedItem;
				vcomPreset = vcomPreset + cb_vcom_handshake.SelectedItem.ToString().Substring(0, 1).ToLower();
			}
			catch
			{
			}
			lbl_configuration_vcom_preset.Text = vcomPreset;
			redFound(lbl_configuration_vcom_found, lbl_configuration_vcom_preset);
			configuration_Validated(sender, e);
		}

		// -----------------------tab bluetooth -------------------

		private void check_configuration_bt_CheckedChanged(object sender, EventArgs e)
		{
			configuration_Validated(sender, e);
			pars.changed = true;
		}

		private void btn_configuration_bt_to_fb_Click(object sender, EventArgs e)
		{
			MessageBox.Show("not implemented (yet)");
		}

		private void cb_bt_baud_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_bt_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_bt_handshake_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_bt_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_bt_parity_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_bt_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_bt_databits_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_bt_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void cb_bt_stopbits_SelectedIndexChanged(object sender, EventArgs e)
		{
			configuration_bt_Validated(sender, e);
			pars.changed = true;
			pars.changedNeedsReconfiguration = true;
		}

		private void configuration_bt_Validated(object sender, EventArgs e)
		{
			// assemble preset values (for comparison)
			String btPreset = "";
			try
			{
				// Built in the same format as the vcom summary, so it is compared with
				// lbl_configuration_bt_found the same way.
				btPreset = btPreset + cb_bt_baud.SelectedItem;
				btPreset = btPreset + " " + cb_bt_databits.SelectedItem;
				btPreset = btPreset + cb_bt_parity.SelectedItem.ToString().Substring(0, 1);
				btPreset = btPreset + cb_bt_stopbits.SelectedItem;
				btPreset = btPreset + cb_bt_handshake.SelectedItem.ToString().Substring(0, 1).ToLower();
			}
			catch
			{
			}
			lbl_configuration_bt_preset.Text = btPreset;
			redFound(lbl_configuration_bt_found, lbl_configuration_bt_preset);
			configuration_Validated(sender, e);
		}

		// -----------------------tab fb -------------------

		private void check_configuration_fb_CheckedChanged(object sender, EventArgs e)
		{
			configuration_Validated(sender, e);
			pars.changed = true;
		}

		private void btn_configuration_fb_to_fb_Click(object sender, EventArgs e)
		{
			try
			{
				++actionRunning;
				if (1 == actionRunning) set_buttons();

				bool ok = true;
				// Every FB-tab preset must be free of errors before any field is parsed. If a text
				// still fails to parse below, the exception goes to the catch and is rethrown.
				if ("" == errorProviderFb.GetError(cb_displayLanguage_preset)
					&& "" == errorProviderFb.GetError(text_displayOffTime_preset)
					&& "" == errorProviderFb.GetError(text_brightness_preset)
					&& "" == errorProviderFb.GetError(text_contrast_preset)
					&& "" == errorProviderFb.GetError(cb_diagnose_preset)
					&& "" == errorProviderFb.GetError(cb_battery_preset)
					&& "" == errorProviderFb.GetError(text_turnOffTime_preset)
					&& "" == errorProviderFb.GetError(text_holdOnTime_preset)
					&& "" == errorProviderFb.GetError(text_holdOffTime_preset)
					&& "" == errorProviderFb.GetError(cb_communication_preset)
					&& "" == errorProviderFb.GetError(cb_transmissionPower_preset)
					&& "" == errorProviderFb.GetError(cb_receptionSensitivity_preset)
					&& "" == errorProviderFb.GetError(cb_energyMode_preset)
					&& "" == errorProviderFb.GetError(text_searchTime_preset)
					&& "" == errorProviderFb.GetError(text_searchInterval_preset)
					&& "" == errorProviderFb.GetError(text_timeout_preset)
					&& "" == errorProviderFb.GetError(text_autoDisconnect_preset)
					)
				{
					// Combo boxes send their position in the list, not the item text. Text fields
					// are parsed as UInt16 or Byte, so brightness, contrast and the search and
					// timeout fields must lie in 0 to 255.
					m_valvimexFbConfig.eepromConfig.displayLanguage = (byte)cb_displayLanguage_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.communication = (byte)cb_communication_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.turnOffTime = UInt16.Parse(text_turnOffTime_preset.Text);
					m_valvimexFbConfig.eepromConfig.displayOffTime = UInt16.Parse(text_displayOffTime_preset.Text);
					m_valvimexFbConfig.eepromConfig.brightness = Byte.Parse(text_brightness_preset.Text);
					m_valvimexFbConfig.eepromConfig.contrast = Byte.Parse(text_contrast_preset.Text);
					m_valvimexFbConfig.eepromConfig.battery = (byte)cb_battery_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.diagnose = (byte)cb_diagnose_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.holdOnTime = UInt16.Parse(text_holdOnTime_preset.Text);
					m_valvimexFbConfig.eepromConfig.holdOffTime = UInt16.Parse(text_holdOffTime_preset.Text);
					m_valvimexFbConfig.eepromConfig.transmissionPower = (byte)cb_transmissionPower_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.receptionSensitivity = (byte)cb_receptionSensitivity_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.energyMode = (byte)cb_energyMode_preset.SelectedIndex;
					m_valvimexFbConfig.eepromConfig.searchTime = Byte.Parse(text_searchTime_preset.Text);
					m_valvimexFbConfig.eepromConfig.searchInterval = Byte.Parse(text_searchInterval_preset.Text);
					m_valvimexFbConfig.eepromConfig.timeout = Byte.Parse(text_timeout_preset.Text);
					m_valvimexFbConfig.eepromConfig.autoDisconnect = Byte.Parse(text_autoDisconnect_preset.Text);

					String text = "Übertrage Konfiguration";
					int textWidth = 20;
					logProgressInit(tl8(text, "msg_dlg"), 0, textWidth);
					m_valvimexFb.GetProtocolStack().SetProgressLogger(delegate (String step)
					{
						if ("idle" != step) logProgress(tl8(text, @"msg_dlg") + " " + step, -1);
					});

					m_valvimexFbConfig.eepromConfig.txSetConfig("set EEPROM config", null);
					if (!(m_valvimexFbConfig.eepromConfig.doneSet))
					{
						throw new Exception("cannot transmit configuration");
					}

					config_display(dcs.config);

					logProgressDone(". <<done>>");
					m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
				}
				else
				{
					ok = false;
				}
				if (!ok)
				{
					CLang.tl8dialog("Bitte prüfen Sie die markierten Felder",
						"msg_dlg",
						null,
						MessageBoxButtons.OK,
						MessageBoxIcon.Warning,
						false);
				}
			}
			catch
			{
				config_display(dcs.config);
				logProgressDoneError(". <<error>>");
				m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
				throw;
			}
			finally
			{
				--actionRunning;
				if (0 == actionRunning) set_buttons();
			}
		}

		/// <summary>
		/// Bit 1 selects the FB configuration, bit 2 the DCS list and bit 4 the product
		/// information. allowed limits the bits, and the mask returned by the dialog, preselected
		/// from what, replaces what.
		/// </summary>
		private void import_from_fb(object sender = null, EventArgs e = null, int what = 3, int allowed = 3)
		{
			try
			{
				// Disallowed bits are dropped from the preselection: what 1 with allowed 7 stays
				// 1, and the defaults give 3 & 3 = 3.
				what = what & allowed;
				// Without bit 4 in allowed, the dialog offers only the first two options.
				if ((4 & allowed) == 0)
				{
					what = PromptOptions.ShowDialog("Achtung: Die Daten im Projekt werden beim Import überschrieben.",
					    "Import von Fernbedienung",
					    new string[] {
						"FB-Konfiguration von FB importieren",
						"DCS-Liste von FB importieren",
					    }, what, MessageBoxIcon.Warning);
				}
				else
				{
					what = PromptOptions.ShowDialog("Achtung: Die Daten im Projekt werden beim Import überschrieben.",
					    "Import von Fernbedienung",
					    new string[] {
						"FB-Konfiguration von FB importieren",
						"DCS-Liste von FB importieren",
						"Produktinformationen von FB importieren"
					    }, what, MessageBoxIcon.Warning);
				}

				// Found labels hold list positions, which are parsed as Byte into SelectedIndex. A
				// failed parse or an out-of-range index marks only that combo box and the import
				// goes on. Text fields are copied verbatim.
				if (0 != (what & 1))
				{
					pars.changed = true;
					try
					{
						cb_displayLanguage_preset.SelectedIndex = (int)Byte.Parse(lbl_displayLanguage_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_displayLanguage_preset, tl8("cannot import", "exception"));
					}
					text_displayOffTime_preset.Text = lbl_displayOffTime_found.Text;
					text_brightness_preset.Text = lbl_brightness_found.Text;
					text_contrast_preset.Text = lbl_contrast_found.Text;
					try
					{
						cb_diagnose_preset.SelectedIndex = (int)Byte.Parse(lbl_diagnose_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_diagnose_preset, tl8("cannot import", "exception"));
					}
					try
					{
						cb_battery_preset.SelectedIndex = (int)Byte.Parse(lbl_battery_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_battery_preset, tl8("cannot import", "exception"));
					}
					text_turnOffTime_preset.Text = lbl_turnOffTime_found.Text;
					text_holdOnTime_preset.Text = lbl_holdOnTime_found.Text;
					text_holdOffTime_preset.Text = lbl_holdOffTime_found.Text;
					try
					{
						cb_communication_preset.SelectedIndex = (int)Byte.Parse(lbl_communication_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_communication_preset, tl8("cannot import", "exception"));
					}
					try
					{
						cb_transmissionPower_preset.SelectedIndex = (int)Byte.Parse(lbl_transmissionPower_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_transmissionPower_preset, tl8("cannot import", "exception"));
					}
					try
					{
						cb_receptionSensitivity_preset.SelectedIndex = (int)Byte.Parse(lbl_receptionSensitivity_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_receptionSensitivity_preset, tl8("cannot import", "exception"));
					}
					try
					{
						cb_energyMode_preset.SelectedIndex = (int)Byte.Parse(lbl_energyMode_found.Text);
					}
					catch
					{
						errorProviderFb.SetError(cb_energyMode_preset, tl8("cannot import", "exception"));
					}
					text_searchTime_preset.Text = lbl_searchTime_found.Text;
					text_searchInterval_preset.Text = lbl_searchInterval_found.Text;
					text_timeout_preset.Text = lbl_timeout_found.Text;
					text_autoDisconnect_preset.Text = lbl_autoDisconnect_found.Text;

					consoleWrite("FB-Konfiguration wurde aus FB importiert.", null, Color.Blue, true, false);
				}

				if (0 != (what & 2))
				{
					// The found list's lines replace the project's DCS list, and the reported
					// count is the number of those lines.
					rtbListDcs.setEntries(rtb_dcsList_found.Lines);
					pars.changed = true;

					int uuid_count = rtb_dcsList_found.Lines.Length;
					CLang.tl8dialog("Insgesamt {0} UUIDs importiert. {1} | Import", "msg_dlg",
						new string[] { uuid_count.ToString(), "" },
						MessageBoxButtons.OK,
						MessageBoxIcon.Information,
						false);
					// The DCS tab is selected before validating, so any marked entries are visible
					// when the warning dialog appears.
					tabControl_form.SelectTab(tab_dcsList);
					if (!(ValidateControls(rtb_dcsList)))
					{
						CLang.tl8dialog("Bitte prüfen Sie die markierten Felder{0}{1}", "msg_dlg",
							new string[] { Environment.NewLine, errorProviderFb.GetError(rtb_dcsList) },
							MessageBoxButtons.OK,
							MessageBoxIcon.Warning,
							false);
						dcsList_Validated(sender, e);
					}
					consoleWrite("DCS-Liste wurde aus FB importiert.", null, Color.Blue, true, false);
				}
				// Product texts are copied verbatim with no parsing, so this section raises no
				// per-field errors.
				if (0 != (what & 4))
				{
					pars.changed = true;
					text_product_name_preset.Text = lbl_product_name_found.Text;
					text_product_wnr_preset.Text = lbl_product_wnr_found.Text;
					text_product_bg_board_preset.Text = lbl_product_bg_board_found.Text;
					text_product_batteryCapacity_preset.Text = lbl_product_batteryCapacity_found.Text;
					text_product_serial_number_preset.Text = lbl_product_serial_number_found.Text;
					text_product_week_preset.Text = lbl_product_week_found.Text;
					consoleWrite("Produktinformationen wurden aus FB importiert.", null, Color.Blue, true, false);
				}
			}
			catch (Exception ex)
			{
				// Unlike the transfer handlers, import errors are written to the console and not
				// rethrown.
				sConsoleWriteEx(ex, "Cid=0x8442");
			}
		}

		private void btn_configuration_fb_from_fb_Click(object sender, EventArgs e)
		{
			// The button preselects only the FB configuration (what: 1). It allows product
			// information only when productionAllowed is set: allowed is then 7 and the dialog
			// shows three options, otherwise 3 with two options.
			var what = 3;
			if (productionAllowed)
			{
				what |= 4;
			}
			import_from_fb(sender, e, what: 1, allowed: what);
		}

		#endregion
	}
}
