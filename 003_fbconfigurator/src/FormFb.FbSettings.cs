/*
 * Validates the settings page of a Windows Forms configuration form and reacts to its edits. Every
 * preset edit reruns one full validation pass, which range-checks the numeric boxes, syncs two
 * track bars, compares each preset with its _found counterpart and builds two summary labels
 * before configuration_Validated runs. The DCS list is written to the device through
 * m_valvimexFbConfig.eepromBluetooth with progress routed to the log, or read back through
 * import_from_fb, and its two editors are compared under a re-entry guard. Long actions share the
 * actionRunning counter, so set_buttons runs only when the first action starts and the last one
 * ends. A static debug routine repeats Bluetooth and memory checks while the device stays
 * connected, logging counts and timing.
 */
#region Using directives

using System;
using dravivio;

using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using altadex;
using System.Threading;
using fb_configurator.protocol;
using Ionic.Zip;

#endregion

namespace fb_configurator
{
    public partial class FormFb : Form
    {
        #region Funktionen

          /// <summary>
          /// Runs one full validation pass over every preset control, and every edit handler below
          /// calls it, so changing any field rechecks all of them. Each numeric box is parsed with
          /// int.Parse and range-checked. A parse failure (empty text, letters, overflow) and an
          /// out-of-range value both land in the catch and set the same range message, while a good
          /// value sets an empty error. Example: brightness "25" parses, but 30 &gt; 25, so the box
          /// gets the 30 to 100 message and the track bar keeps its old value.
          /// </summary>
          void configuration_fb_Validated(object sender, System.EventArgs e)
          {
            TextBox tb;
            string s = "";
            int z = 0;

            // The range check runs only if GetError is empty after RemoveProvidedErrors. An error
            // that call leaves on the box is therefore neither tested nor overwritten.
            z = 0; s = ""; tb = text_displayOffTime_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=0, max=3600;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            z = 0; s = ""; tb = text_brightness_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min = 30, max = 100;
              try { s = tb.Text; z = int.Parse(s); if (min > z || max < z)
              { throw new ArgumentException("no"); } s = ""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s );
              // Minimum and Maximum are set before Value because TrackBar.Value throws
              // ArgumentOutOfRangeException outside that range. Value is assigned only when the
              // parse succeeded, so z is then within 30 to 100.
              trackBar_brightness.Minimum = min;
              trackBar_brightness.Maximum = max;
              trackBar_brightness.LargeChange = trackBar_brightness.TickFrequency = 5;
              if ("" == errorProviderFb.GetError(tb) ) { trackBar_brightness.Value = z; }
            }

            z = 0; s = ""; tb = text_contrast_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min = 0, max = 100;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s );
              // Same track-bar sync as brightness, with range 0 to 100. An invalid box leaves the
              // bar where it was.
              trackBar_contrast.Minimum = min;
              trackBar_contrast.Maximum = max;
              trackBar_contrast.LargeChange = trackBar_contrast.TickFrequency = 5;
              if ("" == errorProviderFb.GetError(tb) ) { trackBar_contrast.Value = z; }
            }

            z = 0; s = ""; tb = text_turnOffTime_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=0, max=3600;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            z = 0; s = ""; tb = text_holdOnTime_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=0, max=3000;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            // Unlike hold-on time (0 to 3000), hold-off time rejects values below 500.
            z = 0; s = ""; tb = text_holdOffTime_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=500, max=3000;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            // Search time and interval accept 1 to 255, while timeout and auto-disconnect below
            // also accept 0.
            z = 0; s = ""; tb = text_searchTime_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=1, max=255;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            z = 0; s = ""; tb = text_searchInterval_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=1, max=255;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            z = 0; s = ""; tb = text_timeout_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=0, max=255;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            z = 0; s = ""; tb = text_autoDisconnect_preset; RemoveProvidedErrors(tb);
            if ("" == errorProviderFb.GetError(tb) ) { int min=0, max=255;
              try { s = tb.Text; z = int.Parse(s); if (min>z || max<z)
              { throw new ArgumentException("no"); } s=""; }
              catch { s = string.Format(tl8err("Bitte geben Sie eine Zahl von {0} bis {1} ein."),min,max);
            } errorProviderFb.SetError( tb, s ); }

            // Each preset control is paired with its _found label, so every setting gets its own
            // redFound comparison, combo boxes included.
            redFound( lbl_displayLanguage_found, cb_displayLanguage_preset );
            redFound( lbl_displayOffTime_found, text_displayOffTime_preset );
            redFound( lbl_brightness_found, text_brightness_preset );
            redFound( lbl_contrast_found, text_contrast_preset );
            redFound( lbl_diagnose_found, cb_diagnose_preset );
            redFound( lbl_battery_found, cb_battery_preset );
            redFound( lbl_turnOffTime_found, text_turnOffTime_preset );
            redFound( lbl_communication_found, cb_communication_preset );
            redFound( lbl_holdOnTime_found, text_holdOnTime_preset );
            redFound( lbl_holdOffTime_found, text_holdOffTime_preset );
            redFound( lbl_transmissionPower_found, cb_transmissionPower_preset );
            redFound( lbl_receptionSensitivity_found, cb_receptionSensitivity_preset );
            redFound( lbl_energyMode_found, cb_energyMode_preset );
            redFound( lbl_searchTime_found, text_searchTime_preset );
            redFound( lbl_searchInterval_found, text_searchInterval_preset );
            redFound( lbl_timeout_found, text_timeout_preset );
            redFound( lbl_autoDisconnect_found, text_autoDisconnect_preset );

            // Both summary strings list the same seventeen settings in the same order, separated
            // by spaces after an identical run of leading spaces. This keeps the two strings
            // aligned for the differentFound call below.
            lbl_configuration_fb_found.Text
              = "                                                                                 "
              + lbl_displayLanguage_found.Text + " "
              + lbl_displayOffTime_found.Text + " "
              + lbl_brightness_found.Text + " "
              + lbl_contrast_found.Text + " "
              + lbl_diagnose_found.Text + " "
              + lbl_battery_found.Text + " "
              + lbl_turnOffTime_found.Text + " "
              + lbl_holdOnTime_found.Text + " "
              + lbl_holdOffTime_found.Text + " "
              + lbl_communication_found.Text + " "
              + lbl_transmissionPower_found.Text + " "
              + lbl_receptionSensitivity_found.Text + " "
              + lbl_energyMode_found.Text + " "
              + lbl_searchTime_found.Text + " "
              + lbl_searchInterval_found.Text + " "
              + lbl_timeout_found.Text + " "
              + lbl_autoDisconnect_found.Text
              ;

            // Combo boxes contribute their Tag rather than their displayed text, and text boxes
            // contribute their Text. The preset summary therefore holds the raw values even when a
            // box is invalid.
            lbl_configuration_fb_preset.Text
              = "                                                                                 "
              + cb_displayLanguage_preset.Tag + " "
              + text_displayOffTime_preset.Text + " "
              + text_brightness_preset.Text + " "
              + text_contrast_preset.Text + " "
              + cb_diagnose_preset.Tag + " "
              + cb_battery_preset.Tag + " "
              + text_turnOffTime_preset.Text + " "
              + text_holdOnTime_preset.Text + " "
              + text_holdOffTime_preset.Text + " "
              + cb_communication_preset.Tag + " "
              + cb_transmissionPower_preset.Tag + " "
              + cb_receptionSensitivity_preset.Tag + " "
              + cb_energyMode_preset.Tag + " "
              + text_searchTime_preset.Text + " "
              + text_searchInterval_preset.Text + " "
              + text_timeout_preset.Text + " "
              + text_autoDisconnect_preset.Text
              ;

            // The summary label gets a generic error as soon as any one of the seventeen preset
            // controls carries one. This includes the combo boxes, whose errors this method does
            // not set itself.
            if ("" == errorProviderFb.GetError(cb_displayLanguage_preset) && "" == errorProviderFb.GetError(text_displayOffTime_preset) && "" == errorProviderFb.GetError(text_brightness_preset) && "" == errorProviderFb.GetError(text_contrast_preset) && "" == errorProviderFb.GetError(cb_diagnose_preset) && "" == errorProviderFb.GetError(cb_battery_preset) && "" == errorProviderFb.GetError(text_turnOffTime_preset) && "" == errorProviderFb.GetError(text_holdOnTime_preset) && "" == errorProviderFb.GetError(text_holdOffTime_preset) && "" == errorProviderFb.GetError(cb_communication_preset) && "" == errorProviderFb.GetError(cb_transmissionPower_preset) && "" == errorProviderFb.GetError(cb_receptionSensitivity_preset) && "" == errorProviderFb.GetError(cb_energyMode_preset) && "" == errorProviderFb.GetError(text_searchTime_preset) && "" == errorProviderFb.GetError(text_searchInterval_preset) && "" == errorProviderFb.GetError(text_timeout_preset) && "" == errorProviderFb.GetError(text_autoDisconnect_preset)) {
              errorProviderFb.SetError(lbl_configuration_fb_preset, "");
            } else {
              errorProviderFb.SetError(lbl_configuration_fb_preset, tl8err("Fehler"));
            }

            // The summaries are compared and the page-wide configuration_Validated runs only at
            // the end, after every per-field error is final.
            differentFound( lbl_configuration_fb_found, lbl_configuration_fb_preset );
            configuration_Validated( sender, e );
          }
          /// <summary>
          /// Every edit handler reruns the whole validation and then marks the project changed. The
          /// flag is set even when the new value is invalid.
          /// </summary>
          void cb_displayLanguage_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_displayOffTime_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_brightness_preset_TextChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          /// <summary>
          /// Writing the text raises text_brightness_preset_TextChanged when the text actually
          /// changes. That handler validates, sets the track bar back to the same value and marks
          /// the project changed, because the scroll handler does none of this itself.
          /// </summary>
          void trackBar_brightness_Scroll(object sender, EventArgs e)
          {
            text_brightness_preset.Text = trackBar_brightness.Value.ToString();
          }
          void text_contrast_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          /// <summary>
          /// Contrast changes take the same route as brightness, through the text box's handler.
          /// </summary>
          void trackBar_contrast_Scroll(object sender, EventArgs e)
          {
            text_contrast_preset.Text = trackBar_contrast.Value.ToString();
          }
          void cb_diagnose_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void cb_battery_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_turnOffTime_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void cb_communication_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_holdOnTime_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_holdOffTime_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void cb_transmissionPower_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void cb_receptionSensitivity_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          /// <summary>
          /// Only the energy mode handler also calls set_tabs, after validation and after setting
          /// the changed flag.
          /// </summary>
          void cb_energyMode_preset_SelectedIndexChanged(object sender, System.EventArgs e)
          {
            configuration_fb_Validated( sender, e );
            pars.changed = true;
            set_tabs();
          }
          void text_searchTime_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_searchInterval_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_timeout_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }
          void text_autoDisconnect_preset_TextChanged(object sender, System.EventArgs e)
          { configuration_fb_Validated( sender, e );
            pars.changed = true;
          }

        void check_configuration_dcsList_CheckedChanged(object sender, System.EventArgs e)
        { configuration_Validated(sender, e); pars.changed = true; }

        /// <summary>
        /// Writes the DCS list from the editor into the device's Bluetooth EEPROM record and
        /// transmits it. If the sender is a Button other than btn_configuration_dcsList_to_fb, the
        /// overwrite prompt is skipped, so another button's handler can call this without a second
        /// prompt. Any other sender (not a Button, or this button itself) shows the prompt.
        /// Cancelling it does nothing and shows no warning. An error on rtb_dcsList shows the
        /// check-the-marked-fields warning instead.
        /// </summary>
        void btn_configuration_dcsList_to_fb_Click(object sender, System.EventArgs e)
        { bool repair_dialog_is_ok = true;
          bool called_not_from_button_save = sender is Button && !(sender as Button == btn_configuration_dcsList_to_fb);
          try
          { actionRunning++; if (1 == actionRunning) { set_buttons(); }
            if ("" == errorProviderFb.GetError(rtb_dcsList))
            { if (called_not_from_button_save
                || DialogResult.OK == CLang.tl8dialog
                    ( "Die DCS-Liste in der Fernbedienung wird beim Übertragen überschrieben | Überschreiben"
                    , "msg_dlg"
                    , null
                    , MessageBoxButtons.OKCancel
                    , MessageBoxIcon.Warning
                    , false
                ) ) {

                // The EEPROM record takes a fixed array of 500 slots. Found entries are copied to
                // the front, the remaining slots stay null, and the real count goes into
                // uuid_dcsList_count. More than 500 entries make Array.Copy throw
                // ArgumentException, which passes through the catch below.
                var dcsList = new string[500];
                var dcsListFound = rtbListDcs.getEntries();
                Array.Copy(dcsListFound, 0, dcsList, 0, dcsListFound.Length);
                m_valvimexFbConfig.eepromBluetooth.uuid_dcsList_count = (ushort)dcsListFound.Length;
                m_valvimexFbConfig.eepromBluetooth.uuid_dcsList = dcsList;

                string tl8logMsg = "Übertrage DCS-Liste"; int tl8logProgressMax = 190;
                // The progress range works out to 190 / 100 + 1 = 2 by integer division, with a
                // maximum of 190.
                logProgressInit(tl8(tl8logMsg, "program"), tl8logProgressMax / 100 + 1, tl8logProgressMax);
                // Each protocol step except the one named idle is forwarded to the log with
                // progress value -1. The logger is cleared again on both the success path and the
                // failure path.
                m_valvimexFb.GetProtocolStack().SetProgressLogger((string step) => { 
                    if (step != "idle" ) { logProgress(tl8(tl8logMsg, "program") + " " + step, -1); } 
                    }
                );
                m_valvimexFbConfig.eepromBluetooth.txSetBtAll("set EEPROM bluetooth", null);
                // txSetBtAll reports failure only through doneSetBtAll, so the failure is turned
                // into an exception here to reach the error logging in the catch.
                if (!m_valvimexFbConfig.eepromBluetooth.doneSetBtAll) { throw new Exception("cannot transmit DCS list"); }
                // The configuration display is refreshed from dcs.config here and also in the
                // catch, so it is redrawn whether or not the transfer succeeded.
                config_display(dcs.config);
                setFbStatus(ConnStatus.STAY);
                logProgressDone(". <<done>>");
                m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
              }
            }
            else { repair_dialog_is_ok = false; }
            if (!repair_dialog_is_ok)
            { CLang.tl8dialog( "Bitte prüfen Sie die markierten Felder" , "msg_dlg", null, MessageBoxButtons.OK, MessageBoxIcon.Warning, false ); }
          }
          catch { config_display(dcs.config); logProgressDoneError(". <<error>>"); m_valvimexFb.GetProtocolStack().SetProgressLogger(null); throw; }
          finally
          { actionRunning--; if (actionRunning == 0) { set_buttons(); }
          }
        }
        /// <summary>
        /// Reads the DCS list back through import_from_fb with mode 2. The flags start as 3 and
        /// gain bit 4, giving 7, when productionAllowed is set.
        /// </summary>
        void btn_configuration_dcsList_from_fb_Click(object sender, System.EventArgs e)
        {
          int flags = 3;
          if (productionAllowed) { flags = flags | 4;  }
          import_from_fb(sender, e, 2, flags);
        }
        /// <summary>
        /// Compares the two DCS list editors and their summaries, then runs
        /// configuration_Validated. The counter makes any call that arrives while one is running
        /// return at once. The finally restores the counter even when a step throws.
        /// </summary>
        void configuration_dcsList_Validated(object sender, System.EventArgs e)
        {
          if (0 != configuration_dcsList_Validated_Entered) { return; }
          try
          {
            ++configuration_dcsList_Validated_Entered;
            // redFound is applied in both directions, so each editor is compared against the
            // other.
            redFound( rtb_dcsList_found, rtb_dcsList_preset );
            redFound( rtb_dcsList_preset, rtb_dcsList_found );

            // Each summary joins the non-empty lines, each followed by a period. For example,
            // lines "A", "" and "B" give "A.B.".
            lbl_configuration_dcsList_found.Text = "";
            foreach (var tl8entryFound in rtb_dcsList_found.Lines )
            { if (tl8entryFound != "" ) { lbl_configuration_dcsList_found.Text += tl8entryFound + "."; } }

            lbl_configuration_dcsList_preset.Text = "";
            foreach (var tl8entryPreset in rtb_dcsList_preset.Lines)
            { if (tl8entryPreset != "" ) { lbl_configuration_dcsList_preset.Text += tl8entryPreset + "."; } }

            redFound( lbl_configuration_dcsList_found, lbl_configuration_dcsList_preset );
            configuration_Validated(sender, e); 
          }
          finally { --configuration_dcsList_Validated_Entered; }
        }

        /// <summary>
        /// Has no body, so the four service check handlers below effectively only mark the project
        /// changed.
        /// </summary>
        void service_Validated(object sender, EventArgs e)
        {
        }

        void check_bt_check_fb_backup_CheckedChanged(object sender, EventArgs e)
        { service_Validated( sender, e );
          pars.changed = true;
        }

        void check_bt_check_fb_restore_CheckedChanged(object sender, EventArgs e)
        { service_Validated( sender, e );
          pars.changed = true;
        }

        void check_bt_check_dcs_backup_CheckedChanged(object sender, EventArgs e)
        { service_Validated( sender, e );
          pars.changed = true;
        }

        void check_bt_check_dcs_restore_CheckedChanged(object sender, EventArgs e)
        { service_Validated( sender, e );
          pars.changed = true;
        }

        /// <summary>
        /// The port list is rebuilt from SerialPort.GetPortNames each time the drop-down opens, so
        /// ports added after startup appear. Clearing first prevents duplicate entries.
        /// </summary>
        void cb_com_bt_check_dcs_DropDown(object sender, EventArgs e)
        {
          cb_com_bt_check_dcs.Items.Clear();
          cb_com_bt_check_dcs.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        /// <summary>
        /// The icon turns yellow before the call. The same button then disconnects or connects,
        /// depending on connectedDcs.
        /// </summary>
        void btn_connect_dcs_Click(object sender, EventArgs e)
        { lbl_connect_dcs_icon.BackColor = Color.Yellow;
          if (connectedDcs())
          { disconnectDcs(false); }
          else
          { connectDcs(); }
        }
        /// <summary>
        /// Resets the check result display by hiding both result pictures and the progress bar and
        /// clearing the step text.
        /// </summary>
        void bt_check_hide(object sender, EventArgs e)
        { pic_bt_check_good.Visible = pic_bt_check_bad.Visible = false;
          pb_bt_check_step.Visible = false;
          lbl_bt_check_step.Text = ""; 
        }

        /// <summary>
        /// Static debug endurance loop that works on thisForm. It returns at once when there is no
        /// form, and it does nothing when a run is already active, so a second click neither starts
        /// nor stops a run. The loop lasts while connectedFb stays true, so disconnecting ends it.
        /// </summary>
        public static void btn_dauertest_Click(object sender, EventArgs e)
        { if (null == thisForm) { return; }
          if (!thisForm.DBG_DAUERTEST_is_running )
          { thisForm.consoleWrite("dbg:DBG_DAUERTEST start - für Stabilität und Zeitverhalten und Logbereichfüllen und Abbruchtest mit Connectbutton.", null, Color.Blue, true, false );
            thisForm.DBG_DAUERTEST_is_running = true;
            int bt_check_run = 0, bt_check_good = 0, bt_check_bad = 0;
            int fb_check_run = 0, fb_check_good = 0, fb_check_bad = 0;
            DateTimeOffset startTime = DateTimeOffset.Now;

            try
            { ++thisForm.actionRunning; if (1 == thisForm.actionRunning) { thisForm.set_buttons(); }
              // Each pass marks the project changed and logs the heap size before and after a
              // forced collection of generations 0 to 2. It then runs the Bluetooth check and the
              // memory check, with a wait after each.
              while (true == thisForm.connectedFb())
              { thisForm.pars.changed = true;
                 thisForm.consoleWrite( "dbg:DBG_DAUERTEST Projekt zwecks Autosave-Test geändert." , new string[]{thisForm.xmlfile},Color.Blue, true, false);
                thisForm.logText(string.Format("dbg:DBG_DAUERTEST  GC.GetTotalMemory:_={0}", GC.GetTotalMemory(false)), "", -3);
                GC.Collect(0); GC.Collect(1); GC.Collect(2);
                thisForm.logText(string.Format("dbg:DBG_DAUERTEST  GC.GetTotalMemory:2={0}", GC.GetTotalMemory(false)), "", -3);
                thisForm.btn_service_bt_check_Click(sender, e); bt_check_run++;
                // Results are counted by which result picture is visible. A check that shows
                // neither picture counts as run but as neither good nor bad.
                if (thisForm.pic_bt_check_good.Visible) { bt_check_good++; }
                if (thisForm.pic_bt_check_bad.Visible) { bt_check_bad++; }

                string tl8logMsg = "dbg:DBG_DAUERTEST Lasse etwas Zeit für Autosave"; int tl8logProgressMax = 20000;
                // actionRunning is lowered for the wait and raised again afterwards, so this run
                // is not counted as a running action while it sleeps. The wait is 20000 / 100 =
                // 200 steps of 100 ms, about 20 s, with progress values 0 to 19900 against a
                // maximum of 20000. DoEvents keeps the window responsive during the wait.
                logProgressInit(tl8(tl8logMsg, "msg_dlg"), 0, tl8logProgressMax); --thisForm.actionRunning;
                for (int i = 0; i < tl8logProgressMax/100; ++i)
                { Thread.Sleep(100); Application.DoEvents(); logProgress(tl8(tl8logMsg, "msg_dlg"),i*100); }
                ++thisForm.actionRunning;
                logProgressDone(". <<done>>");

                thisForm.btn_service_fb_check_Click(sender, e); fb_check_run++;
                if (thisForm.pic_fb_check_good.Visible) { fb_check_good++; }
                if (thisForm.pic_fb_check_bad.Visible) { fb_check_bad++; }

                // The average seconds per test is the elapsed time divided by bt_check_run +
                // fb_check_run. After the first pass, that is the elapsed time divided by 2.
                thisForm.consoleWrite( "dbg:DBG_DAUERTEST run {0} bluetooth tests {1} good {2} bad, {3} memory tests {4} good {5} bad, {6:F0} sec per test"
                  , new object[]{ bt_check_run, bt_check_good, bt_check_bad, fb_check_run, fb_check_good, fb_check_bad, ( DateTimeOffset.Now - startTime ).TotalSeconds / (bt_check_run + fb_check_run) }
                  , Color.Blue, true, false);

                logProgressInit(tl8(tl8logMsg, "msg_dlg"), 0, tl8logProgressMax); --thisForm.actionRunning;
                for (int i = 0; i < tl8logProgressMax/100; ++i)
                { Thread.Sleep(100); Application.DoEvents(); logProgress(tl8(tl8logMsg, "msg_dlg"),i*100); }
                ++thisForm.actionRunning;
                logProgressDone(". <<done>>");

              }
            }
            catch( Exception exWas ) { logProgressDoneError(". <<error>>"); sConsoleWriteEx( exWas, "Cid=0x5353" ); }
            // When the loop never ran, both run counters are 0, and the double division gives a
            // non-finite value instead of throwing. Any exception in this closing block is
            // swallowed.
            try
            { thisForm.consoleWrite( "dbg:DBG_DAUERTEST end {0} bluetooth tests {1} good {2} bad, {3} memory tests {4} good {5} bad, {6:F0} sec per test"
                  , new object[]{ bt_check_run, bt_check_good, bt_check_bad, fb_check_run, fb_check_good, fb_check_bad, ( DateTimeOffset.Now - startTime ).TotalSeconds / (bt_check_run + fb_check_run) }
                  , Color.Blue, true, false );

              thisForm.DBG_DAUERTEST_is_running = false;
              --thisForm.actionRunning; if (0 == thisForm.actionRunning) { thisForm.set_buttons(); }
              int ar = thisForm.actionRunning;
              // A leftover count means other actions are still marked as running. The count is
              // reported in red and forced to 0 before killFlashProcess runs.
              if (0 != thisForm.actionRunning)
              { thisForm.tl8consoleWrite( "Beende laufende Aktion {0}" ,"msg_dlg", new string[]{ar.ToString()}, Color.Red, true, true ); 
                  thisForm.actionRunning = 0;
              }
              killFlashProcess();
              if (0 != thisForm.actionRunning)
              { thisForm.m_valvimexFb.Abort( 100 ); throw new UserBreakException( tl8err("Break by DBG_DAUERTEST") ); }
            }
            catch
            {return;}
          }
        }

        #endregion
    }
}
