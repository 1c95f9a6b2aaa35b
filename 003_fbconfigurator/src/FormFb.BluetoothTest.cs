/*
 * Runs a Bluetooth link test between the connected remote (FB) and a connected DCS from one button
 * handler, walking through eight numbered steps shown in a label and progress bar. It first checks
 * both connections and any backup left by an interrupted run, asking whether to restore it. On a
 * normal run it backs up both devices and configures the DCS as Bluetooth master through queued
 * DCS tasks. It then connects the FB to the DCS, runs bt_check and disconnects. Restores run
 * afterwards, on a normal run only when their checkboxes are ticked. A non-empty backup date label
 * is the state carried between runs and marks a backup that has not yet been restored.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;

using System.Threading;
using fb_configurator.protocol;
using Microsoft.Win32;

namespace fb_configurator
{
	public partial class FormFb: Form
	{
		///<summary>
		///Bluetooth Test
		///</summary>
		private void btn_service_bt_check_Click(object sender, EventArgs e)
		{
			// True when another button calls this handler as a restart; such a restart skips the
			// restore questions and the overwrite warning and treats both pending backups as to be
			// restored.
			bool senderIsRestart = sender is Button && sender as Button != btn_service_bt_check;

			// Result bits: 2 is set when bt_check returns zero, 512 when it returns a positive
			// count; the finally block reports from these bits.
			int res = 0;
			int resBtCheck = 0;
			// err keeps one convention throughout: negative while a step is running, 0 when the
			// step succeeded, and positive for a numbered stop reason. Any nonzero value at a
			// checkpoint throws.
			int err = -1;
			string errNote = "";
			bool needBackupRestoreFb = false;
			bool needBackupRestoreDcs = false;

			try
			{
				// actionRunning counts nested actions; buttons are refreshed only on the first
				// entry here and again when the finally block brings the count back to zero.
				this.actionRunning++;
				if(1 == this.actionRunning)
				{
					set_buttons();
				}
				pic_bt_check_good.Visible =
				pic_bt_check_bad.Visible =
				false;
				pb_bt_check_step.Visible = true;
				pb_bt_check_step.Minimum = 1;
				pb_bt_check_step.Maximum = 8;

				// init

				err = -1;
				// Every step updates this label and the progress bar value, which ranges from 1 to
				// 8.
				lbl_bt_check_step.Text = tl8("1 Prüfung und Sicherung vor dem Test", "bt_check");
				pb_bt_check_step.Value = 1;

				// check FB connected

				if(ConnStatus.CONNECTED != this.connStatusFb)
				{
					dravivio.CLang.tl8dialog("Bitte verbinden Sie die Fernbedienung mit dem Programm und starten den Test erneut.", "bt_check");
					err = 10;
				}
				else if("" != this.lbl_fb_backup_date_preset_copy.Text)
				{
					if(!senderIsRestart)
					{
						// Yes marks the FB backup for restore, No goes on with a fresh test, and
						// Cancel stops with code 11.
						switch(dravivio.CLang.tl8dialog("Der letzte Test wurde unterbrochen. Möchten Sie den FB-Zustand vor dem unterbrochenen Test von '{0}' wiederherstellen?", "msg_dlg", new string[] { this.lbl_fb_backup_date_preset_copy.Text }, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
						{
							case DialogResult.No:
								break;
							case DialogResult.Cancel:
								err = 11;
								break;
							case DialogResult.Yes:
								needBackupRestoreFb = true;
								break;
						}
					}
					else
					{
						needBackupRestoreFb = true;
					}
				}

				// check DCS

				if(err <= 0 && ConnStatus.CONNECTED != this.connStatusDcs)
				{
					dravivio.CLang.tl8dialog("Bitte verbinden Sie einen DCS als Gegenstelle mit dem Programm und starten den Test erneut.", "bt_check");
					err = 12;
				}
				// This firmware-type check runs whatever earlier checks found, so its code 13
				// replaces any earlier code.
				if(Dcs.Config.DcsFirmwareType.CHECK == this.dcs.config.dcsFirmwareType)
				{
					//
					// der DCS darf nicht im Type CHECK connected sein weil es sonst keinen Login geben kann
					//
					dravivio.CLang.tl8dialog("Der verbundene DCS enthält Prüffirmware. Bitte verbinden Sie einen DCS mit Betriebsfirmware mit dem Programm und starten den Test erneut.", "bt_check");
					err = 13;
				}
				else if(Dcs.Config.DcsFirmwareType.OPERATION == this.dcs.config.dcsFirmwareType && "" != this.lbl_dcs_backup_date_preset.Text)
				{
					//
					// das ist ein Betriebssystembackup, das wiederhergestellt werden muss
					//
					if(!senderIsRestart)
					{
						switch(dravivio.CLang.tl8dialog("Der letzte Test wurde unterbrochen. Möchten Sie den DCS-Zustand vor dem unterbrochenen Test von '{0}' wiederherstellen?", "msg_dlg", new string[] { this.lbl_dcs_backup_date_preset.Text }, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
						{
							case DialogResult.No:
								break;
							case DialogResult.Cancel:
								err = 14;
								break;
							case DialogResult.Yes:
								needBackupRestoreDcs = true;
								break;
						}
					}
					else
					{
						needBackupRestoreDcs = true;
					}
				}
				// A pending restore counts as success for the precondition phase, so the overwrite
				// warning is skipped and the test steps are bypassed further down.
				if(err < 0 && needBackupRestoreFb)
				{
					err = 0;
				}
				if(err < 0 && needBackupRestoreDcs)
				{
					err = 0;
				}
				// Reached only when no error and no restore is pending. Cancelling the warning
				// leaves err at -1, which the check below turns into a stop.
				if(err < 0) // hinweis auf Datenlöschung des DCS kann auch im Fehlerfall kommen
				{
					if(senderIsRestart || DialogResult.OK == dravivio.CLang.tl8dialog("Achtung: Alle Daten auf dem DCS werden überschrieben! Falls der Test stoppt, starten Sie ihn zum Wiederherstellen bitte erneut. {0} {1}"
						, "bt_check", new string[] { Environment.NewLine+Environment.NewLine+errNote+Environment.NewLine, tl8("Trotzdem Fortfahren?", "msg_dlg") }
						, MessageBoxButtons.OKCancel, MessageBoxIcon.Question)
					)
					{
						err = 0;
					}
				}
				if(err > 0)
				{
					dravivio.CLang.tl8dialog("Der Bluetoothtest kann nicht durchgeführt werden. {0}", "bt_check", new string[] { Environment.NewLine+Environment.NewLine+errNote }, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}

				//
				//
				//
				if(0 != err)
				{
					// Example: the FB is connected but the DCS is not, so err becomes 12 and the
					// exception text shows "Stopp#12" along with the DCS stop reason.
					throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
				}
				// The full test runs only when no restore is pending. Otherwise the handler goes
				// straight to the restore blocks below.
				if (!needBackupRestoreFb && !needBackupRestoreDcs)
				{
					// Stores the chosen DCS port under the current user key for later runs.
					Registry.SetValue(@"HKEY_CURRENT_USER\SOFTWARE\VALVIMEX\fb_configurator", "vcom_port_dcs", cb_com_bt_check_dcs.Text);

					// log

					tl8consoleWrite("Starte Bluetoothtest", "bluetoothtest", null, Color.Green, true, true);

					// check backup checkboxes from preset gui

					err = -2;
					lbl_bt_check_step.Text = tl8("2 Prüfung und Sicherung vor dem Test", "bt_check");
					pb_bt_check_step.Value = 2;

					// backup FB from 'eeprom vom letzten Arbeitsgang'

					if (check_bt_check_fb_backup.Checked)
					{
						// The backup arrays are recreated only when their length differs from the
						// fixed sizes used here; Array.Copy then fills them from the FB's current
						// EEPROM images.
						if (this.pars.fb_backup_config.Length != 0x75)
						{
							this.pars.fb_backup_config = new byte[0x75];
						}
						if (this.pars.fb_backup_bluetooth.Length != 0x2714)
						{
							this.pars.fb_backup_bluetooth = new byte[0x2714];
						}
						Array.Copy(this.m_valvimexFbConfig.eepromConfig.bytes, this.pars.fb_backup_config, this.m_valvimexFbConfig.eepromConfig.bytes.Length);
						Array.Copy(this.m_valvimexFbConfig.eepromBluetooth.bytes, this.pars.fb_backup_bluetooth, this.m_valvimexFbConfig.eepromBluetooth.bytes.Length);
						this.pars.changed = true;
						this.lbl_fb_backup_serial_preset_copy.Text =
						this.lbl_fb_backup_serial_preset.Text =
						this.m_valvimexFbConfig.eepromConfig.serialNumber
						;
						// This date label is the marker checked at the start of the next run; it
						// is only cleared after a successful FB restore.
						this.lbl_fb_backup_date_preset_copy.Text =
						this.lbl_fb_backup_date_preset.Text =
						DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")
						;
						this.pars.changed = true;

						//
						tl8consoleWrite("EEPROM-Sicherung der FB s/n {0} ins Projekts aufgenommen am {1}", "program", new string[] { this.lbl_fb_backup_serial_preset_copy.Text, this.lbl_fb_backup_date_preset_copy.Text }, Color.Blue, true, true);
					}

					// taskBeginDcs starts a new DCS task sequence. The taskStart calls queue tasks
					// in order, and stepTaskDcs below starts running them.
					taskBeginDcs();

					dcs.taskStart(Dcs.Tasks.TASK_Connect);
					dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
					dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);
					if (check_bt_check_dcs_backup.Checked)
					{
						// These DCS config flags are set before the full EEPROM task is queued.
						dcs.config.validEep = false;
						dcs.config.backingupEep = true;
						dcs.taskStart(Dcs.Tasks.TASK_EepAll);
					}

					// prepare BT-Master

					err = -3;
					lbl_bt_check_step.Text = tl8("3 Konfiguration für den Test", "bt_check");
					pb_bt_check_step.Value = 3;

					consoleWrite("DCS an Port '{0}' wird als Bluetoothmaster konfiguriert.", new object[] { this.serialPortDcs.PortName }, Color.Green, true, false);

					//
					dcs.taskStart(Dcs.Tasks.TASK_DcsUuidWriteBtMaster_ffffffffffffffffffff_VALVIMEX_999);
					dcs.taskStart(Dcs.Tasks.TASK_DevicesWriteBtMaster);
					dcs.taskStart(Dcs.Tasks.TASK_TchOn);
					dcs.taskStart(Dcs.Tasks.TASK_Connect);

					stepTaskDcs(true);

					// Polls every 100 ms and pumps UI messages while the DCS tasks run. An empty
					// stop reason means they finished (err 0). Any other reason ends the loop with
					// err still negative, so the check after the loop throws with that reason.
					while (0 > err && "running" == this.taskStopReasonDcs)
					{
						System.Threading.Thread.Sleep(100);
						System.Windows.Forms.Application.DoEvents();

						if("" == this.taskStopReasonDcs)
						{
							err = 0;
						}

						// Verbindungsprobleme (sollte ein Task feststellen und an Benutzer melden)
						if(ConnStatus.NONE == this.connStatusFb || ConnStatus.FAILED == this.connStatusFb || ConnStatus.LOST == this.connStatusFb)
						{
							// The DCS status is checked after the FB status, so when both
							// connections have failed the DCS code 33 is the one kept.
							err = 32;
						}
						if(ConnStatus.NONE == this.connStatusDcs || ConnStatus.FAILED == this.connStatusDcs || ConnStatus.LOST == this.connStatusDcs)
						{
							err = 33;
						}
					}

					if(0 != err)
					{
						throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
					}

					// prepare FB-Slave

					err = -3;
					lbl_bt_check_step.Text = tl8("3 Konfiguration für den Test", "bt_check");
					pb_bt_check_step.Value = 3;

					consoleWrite("FB an Port '{0}' wird als Bluetoothslave konfiguriert.", new object[] { this.serialPortFb.PortName }, Color.Green, true, false);

					// Reaching this point means the DCS sequence finished; the display is
					// refreshed from the DCS config that the tasks filled.
					config_display(this.dcs.config);

					setFbStatus(FormFb.ConnStatus.STAY);
					logProgressDone(". <<done>>");
					this.m_valvimexFb.GetProtocolStack().SetProgressLogger(null);

					err = 0;
					if (0 != err)
					{
						throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
					}

					// trennen bestehender BT-Verbindungen der FB

					err = -4;
					lbl_bt_check_step.Text = tl8("4.1 Trennen eventueller Bluetoothverbindungen der FB", "bt_check");
					pb_bt_check_step.Value = 4;

					// Clears pending FB protocol traffic before the init and disconnect requests,
					// each of which is sent with a 4000 timeout.
					this.m_valvimexFb.Abort(100); // stop protocol queue ... too complex for protocol feature ;-)
					this.m_valvimexFb.txBluetoothInit(4000);
					this.m_valvimexFb.txBluetoothDisconnect(4000);

					err = 0;
					if (0 != err)
					{
						throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
					}

					// erlauben der BT-Verbindung nur auf FB

					err = -4;
					lbl_bt_check_step.Text = tl8("4.2 Bluetoothverbindung auf DCS erlauben", "bt_check");
					pb_bt_check_step.Value = 4;

					// testen BT-Verbindung von FB zu DCS

					err = -4;
					lbl_bt_check_step.Text = tl8("4.3 Bluetoothverbindung herstellen", "bt_check");
					pb_bt_check_step.Value = 4;

					consoleWrite("Warte auf Bluetoothverbindung.", null, Color.Green, true, false);

					// A second DCS sequence: leave touch mode (TchOff) and allow an incoming
					// Bluetooth connection before the FB is told to connect.
					taskBeginDcs();
					dcs.taskStart(Dcs.Tasks.TASK_TchOff);
					dcs.taskStart(Dcs.Tasks.TASK_BluetoothAllow);

					stepTaskDcs(true);

					// Requests the FB to connect to the DCS identified by the same UUID string
					// written to the DCS in step 3.
					this.m_valvimexFb.txBluetoothConnect("VALVIMEXRemote0001A", "ffffffffffffffffffff VALVIMEX 999", 4000, delegate(ProtocolPacket responsePacket)
					{
						// The response body is read in order: three status bytes, 14 bytes
						// alongside the FB address string bytes, 16 bytes alongside the DCS UUID
						// bytes, then one config byte.
						ProtocolPacket.Region rBody = responsePacket.GetBody();
						Byt bBody = new Byt(rBody.bytes, rBody.offset, rBody.length);
						Log lBody = bBody.To<Log>();

						string stateFbBluetooth = lBody.readToUInt8().ToString();
						string stateDcsBluetooth = lBody.readToUInt8().ToString();
						string conclusion = lBody.readToUInt8().ToString();
						byte[] FbMacAdress = System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes("VALVIMEXRemote0001A");
						for (int i = 0; i < 14; ++i)
						{
							var partFbMac = FbMacAdress[i];
							var j = lBody.readToUInt8();
						}

						byte[] DcsMacAdress = EepromBluetooth.str2dcsUuid("ffffffffffffffffffff VALVIMEX 999");
						for (int i = 0; i < 16; ++i)
						{
							var partDcsMac = DcsMacAdress[i];
							var k = lBody.readToUInt8();
						}

						var config_now = lBody.readToUInt8();
					}
					, delegate(Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
					{
					});

					DateTime dtStart = DateTime.Now;
					// Polls every 5 s. Success needs a finished DCS task, a connected DCS and bit
					// 0 of dcsFirmwareBtState set. Otherwise it allows the connection on the DCS
					// again if the DCS is idle, and repeats the connect request.
					while (0 > err)
					{
						System.Threading.Thread.Sleep(5000);
						System.Windows.Forms.Application.DoEvents();

						if ("" == this.taskStopReasonDcs
							&& ConnStatus.CONNECTED == this.connStatusDcs
							&& 0 != (1 & this.dcs.config.dcsFirmwareBtState)
						)
						{
							err = 0;
						}
						if(0 != err && "" == this.taskStopReasonDcs)
						{
							taskBeginDcs();
							dcs.taskStart(Dcs.Tasks.TASK_BluetoothAllow);
							stepTaskDcs(true);
						}
						if(0 != err)
						{
							this.m_valvimexFb.txBluetoothConnect("VALVIMEXRemote0001A", "ffffffffffffffffffff VALVIMEX 999", 4000); // retry
						}

						// Verbindungsprobleme (sollte ein Task feststellen und an Benutzer melden)
						if(ConnStatus.NONE == this.connStatusFb || ConnStatus.FAILED == this.connStatusFb || ConnStatus.LOST == this.connStatusFb)
						{
							err = 432;
						}
						if(ConnStatus.NONE == this.connStatusDcs || ConnStatus.FAILED == this.connStatusDcs || ConnStatus.LOST == this.connStatusDcs)
						{
							err = 433;
						}

						if(0 != err)
						{
							// The timeout is checked last, so once 20000 ms have passed code 431
							// replaces any connection code. With 5 s sleeps this happens after
							// about four or five passes.
							if(20000 < (DateTime.Now - dtStart).TotalMilliseconds)
							{
								err = 431;
							}
						}
					}
					if(0 != err)
					{
						throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
					}

					// Test durchführen

					err = -5;
					lbl_bt_check_step.Text = tl8("5 Test durchführen", "bt_check");
					pb_bt_check_step.Value = 5;

					tl8consoleWrite("Starte BT_CHECK mit FB-Firmware Version '{0}' und DCS-Firmware Version '{1}'.", "msg_dlg"
						, new string[] { this.m_valvimexFbConfig.info.firmware_bv + " " + this.m_valvimexFbConfig.info.firmware_date + " " + this.m_valvimexFbConfig.info.firmware_time
						, this.dcs.config.dcsFirmwareversion }
						, Color.Black, true, true);

					// A negative result stops with code 5. Zero means a flawless link (bit 2). A
					// positive value is reported as a count of transmission errors (bit 512).
					resBtCheck = this.bt_check(this.m_valvimexFb, this.serialPortFb, this.dcs, this.serialPortDcs);
					if (0 > resBtCheck)
					{
						err = 5;
					}
					else if (0 == resBtCheck)
					{
						res |= 2;
						err = 0;
					}
					else if (0 != resBtCheck)
					{
						res |= 512;
						err = 0;
					}

					if ((res & 2) != 0)
					{
						this.pic_bt_check_good.Visible = true;
					}

					if ((res & 512) != 0)
					{
						this.pic_bt_check_bad.Visible = true;
					}
					if (0 != err)
					{
						throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
					}

					// Nachbearbeitung der Bluetoothverbindung
					// Aufgabe des Benutzers: Mehrfachverbindungen steuern

					err = -6;
					lbl_bt_check_step.Text = tl8("6 Bluetoothverbindung trennen", "bt_check");
					pb_bt_check_step.Value = 6;
					// Disconnects the FB, then runs a DCS connect task to check that the DCS still
					// answers over its serial port. A DCS connection failure stops with code 633.
					this.m_valvimexFb.txBluetoothDisconnect(4000);

					taskBeginDcs();

					dcs.taskStart(Dcs.Tasks.TASK_Connect);

					stepTaskDcs(true);
					while (0 > err && "running" == this.taskStopReasonDcs)
					{
						System.Threading.Thread.Sleep(100);
						System.Windows.Forms.Application.DoEvents();

						if("" == this.taskStopReasonDcs)
						{
							err = 0;
						}

						// Verbindungsprobleme (sollte ein Task feststellen und an Benutzer melden)
						if(ConnStatus.NONE == this.connStatusDcs || ConnStatus.FAILED == this.connStatusDcs || ConnStatus.LOST == this.connStatusDcs)
						{
							err = 633;
						}
					}
					if(0 != err)
					{
						throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
					}
				}
				else
				{
					tl8consoleWrite("Wiederherstellen nach unterbrochenem Bluetoothtest", "bt_check", null, Color.Green, true, true);
				}

				// Wiederherstellung der gesicherten FB-Daten

				if(needBackupRestoreFb || !needBackupRestoreFb && !needBackupRestoreDcs && check_bt_check_fb_restore.Checked)
				{
					// Without a saved FB backup there is nothing to restore, and the block is
					// skipped silently.
					if("" != this.lbl_fb_backup_date_preset_copy.Text)
					{
						err = -7;
						lbl_bt_check_step.Text = tl8("7.1 Wiederherstellen des FB-EEProm", "bt_check");
						pb_bt_check_step.Value = 7;

						// lost BT-Verbindung zur FB auf Advertising
						this.m_valvimexFb.txBluetoothDisconnect(4000);

						tl8consoleWrite("Backup für FB Seriennummer '{0}' von '{1}' wird übertragen", "msg_dlg", new string[] { this.lbl_fb_backup_serial_preset.Text, this.lbl_fb_backup_date_preset.Text }, Color.Black, true, true);

						string progressMsg = "Stelle Konfiguration wieder her";
						int progressSteps = 150;
						logProgressInit(tl8(progressMsg, "msg_dlg") , 0, progressSteps);
						// Forwards protocol progress steps to the progress log, leaving out
						// "idle"; the logger is removed again after both transfers.
						this.m_valvimexFb.GetProtocolStack().SetProgressLogger(delegate(string step)
						{
							if("idle" != step)
							{
								logProgress(tl8(progressMsg, "msg_dlg") + " " + step, -1);
							}
						});

						// Writes the config image first and then the Bluetooth image, and throws
						// when the FB does not confirm a transfer through its done flag.
						this.m_valvimexFbConfig.eepromConfig.txSetConfig("set EEPROM config", this.pars.fb_backup_config);
						if (!this.m_valvimexFbConfig.eepromConfig.doneSet)
						{
							throw new Exception("cannot transmit configuration");
						}
						this.config_display(this.dcs.config);

						this.m_valvimexFbConfig.eepromBluetooth.txSetBtAll("set EEPROM bluetooth", this.pars.fb_backup_bluetooth);
						if (!this.m_valvimexFbConfig.eepromBluetooth.doneSetBtAll)
						{
							throw new Exception("cannot transmit DCS list");
						}
						this.config_display(this.dcs.config);

						setFbStatus(FormFb.ConnStatus.STAY);
						logProgressDone(". <<done>>");
						this.m_valvimexFb.GetProtocolStack().SetProgressLogger(null);

						tl8consoleWrite("EEPROM-Sicherung der FB s/n {0} von {1} aus Projekt entfernt", "program", new string[] { this.lbl_fb_backup_serial_preset.Text, this.lbl_fb_backup_date_preset.Text }, Color.Blue, true, true);

						//fb_backup empty
						this.lbl_fb_backup_serial_preset_copy.Text =
						this.lbl_fb_backup_serial_preset.Text = "";
						this.lbl_fb_backup_date_preset_copy.Text =
						this.lbl_fb_backup_date_preset.Text = "";
						this.pars.changed = true;
					}
				}

				// Wiederherstellung der gesicherten DCS-Daten

				if(needBackupRestoreDcs || !needBackupRestoreFb && !needBackupRestoreDcs && check_bt_check_dcs_restore.Checked)
				{
					if("" != this.lbl_dcs_backup_date_preset.Text)
					{
						err = -7;
						lbl_bt_check_step.Text = tl8("7.2 Wiederherstellen des DCS-EEProm", "bt_check");
						pb_bt_check_step.Value = 7;

						tl8consoleWrite("Backup für DCS Seriennummer '{0}' von '{1}' wird übertragen", "msg_dlg", new string[] { this.lbl_dcs_backup_serial_preset.Text, this.lbl_dcs_backup_date_preset.Text }, Color.Black, true, true);

						//
						taskBeginDcs();

						dcs.taskStart(Dcs.Tasks.TASK_Connect);
						// restoringEep is set before the restore task is queued. Touch mode, the
						// connection, the firmware CRC and the Bluetooth state are then read again
						// after the restore.
						dcs.config.restoringEep = true;
						dcs.taskStart(Dcs.Tasks.TASK_EepRestore);
						dcs.taskStart(Dcs.Tasks.TASK_TchOn);
						dcs.taskStart(Dcs.Tasks.TASK_Connect);
						dcs.taskStart(Dcs.Tasks.TASK_FirmwareCrc);
						dcs.taskStart(Dcs.Tasks.TASK_Bluetooth);

						stepTaskDcs(true);
						while (0 > err && "running" == this.taskStopReasonDcs)
						{
							System.Threading.Thread.Sleep(100);
							System.Windows.Forms.Application.DoEvents();

							if("" == this.taskStopReasonDcs)
							{
								err = 0;
							}

							// Verbindungsprobleme (sollte ein Task feststellen und an Benutzer melden)
							if(ConnStatus.NONE == this.connStatusDcs || ConnStatus.FAILED == this.connStatusDcs || ConnStatus.LOST == this.connStatusDcs)
							{
								// A DCS connection failure during the restore stops with code 723,
								// and the backup labels are kept for a later attempt.
								err = 723;
							}
						}
						if(0 != err)
						{
							throw new Exception(string.Format(tl8("Bluetoothtest Stopp#{0} '{1}'", "msg_dlg"), err.ToString(), this.taskStopReasonDcs));
						}

						tl8consoleWrite("EEP-Sicherung des DCS s/n {0} von {1} aus Projekt entfernt", "program", new string[] { this.lbl_dcs_backup_serial_preset.Text, this.lbl_dcs_backup_date_preset.Text }, Color.Blue, true, true);

						//dcs_backup empty
						this.lbl_dcs_backup_serial_preset.Text = "";
						this.lbl_dcs_backup_date_preset.Text = "";
						this.pars.changed = true;
					}
				}

				// Nachbereitung der Verbindungen

				err = -8;
				lbl_bt_check_step.Text = tl8("8 Prüfung und Konfiguration nach dem Test", "bt_check");
				pb_bt_check_step.Value = 8;
				// The progress bar is hidden only on success; after a failure the error text stays
				// in the step label.
				this.pb_bt_check_step.Visible = false;

			}
			catch(Exception ex)
			{
				// Logs the failure tagged Cid=0x7003, shows its message in the step label, ends
				// progress logging with an error mark and rethrows; the finally block still runs.
				this.config_display(this.dcs.config);
				err = 22132;
				sConsoleWriteEx(ex, "Cid=0x7003");
				this.lbl_bt_check_step.Text = ex.Message + " Cid=0x7003";

				logProgressDoneError(". <<error>>");
				this.m_valvimexFb.GetProtocolStack().SetProgressLogger(null);
				throw;
			}
			finally
			{
				// Runs on success and on failure, so the actionRunning counter always returns to
				// its value from before the call.
				this.actionRunning--;
				if(0 == this.actionRunning)
				{
					set_buttons();
				}

				this.m_valvimexFb.Abort(100); // stop protocol queue ... too complex for protocol feature ;-)

				// Results come from res, which bt_check set before any later failure, so a
				// finished test is still reported when a later step threw.
				if ((res & 2) != 0)
				{
					err = 0;
					this.lbl_bt_check_step.Text = this.consoleWrite("Bluetooth funktioniert fehlerfrei.", null, Color.Green, true, false);
					this.pic_bt_check_good.Visible = true;
				}
				if ((res & 512) != 0)
				{
					// A faulty link sets err to 1 so that the closing "test ended" line is written
					// in red.
					err = 1;
					this.lbl_bt_check_step.Text = this.consoleWrite("Bluetooth ist fehlerhaft - {0} Übertragungsfehler.", new object[] { resBtCheck }, Color.Red, true, false);
					this.pic_bt_check_bad.Visible = true;
				}

				// The closing line is written only for a real test run, not for a restore-only
				// run.
				if(!needBackupRestoreFb && !needBackupRestoreDcs)
				{
					consoleWrite("Bluetoothtest beendet.", null, 0 == err ? Color.Green : Color.Red, true, false);
				}

				//  wichtig: re-connect testet vollen read + write ...
				this.config_display(this.dcs.config);
				// STAY is passed for both devices after the display refresh.
				setFbStatus(FormFb.ConnStatus.STAY);
				setDcsStatus(FormFb.ConnStatus.STAY);

			}
		}
	}
}
