/*
 * Declares helper types and shared static handlers nested in the main form: a serializable
 * settings record, two exception types, two modal dialog builders, a connection status enum and
 * two callback delegate types. The settings record carries GUI flags, serial port parameters,
 * device presets stored as text, and fixed-size backup buffers. The static handlers match the
 * sequence layer's exception-handler signature. One writes a marker line through the current form
 * instance. The other decides the abort flag from the exception. PromptOptions reads the static
 * form instance's tooltip and error provider, so that instance must exist before the dialog is
 * opened.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Runtime.Serialization;
using fb_configurator.protocol;
using static fb_configurator.protocol.SequenceLayer;
using fb_configurator;

namespace fb_configurator {
	/** Das Formular unseres Haupt-Fensters.
	*/
	public partial class FormFb : Form {
		/// <summary>
		/// Static and not readonly, so it can be reassigned at run time.
		/// </summary>
		public static string programName = "Program v0.0.0 special blablabla";
		/// <summary>
		/// Ignores the exception and both packets and leaves abort as the caller set it. It only
		/// writes a marker line, and only when a form instance exists.
		/// </summary>
		static SeqInfo.ExceptionHandler sExLog = delegate(Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket) {
			if (thisForm != null) {
				thisForm.logText(".! ", "", -3);
			}
		};

		static Exception thisFormLastException = null;
		static Exception thisFormLastLoggedException = null;

		static int myApplicationDoEventsNested = 0;


		/// <summary>
		/// Overwrites abort rather than combining it. An abort set earlier by the caller is cleared
		/// whenever IsUglyException returns false for this exception.
		/// </summary>
		static SeqInfo.ExceptionHandler sExNoAbort = delegate(Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket) {
			abort = IsUglyException(exception);
		};
		/// <summary>
		/// Instance counterpart of the static handlers with the same signature. It logs a fixed
		/// message and leaves abort unchanged.
		/// </summary>
		void bleException(Exception exception, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket) {
			logText("bluetooth connect failed", "", -3);
		}


		#region aux classes / structures
		/** Eingabeformat für das Arbeitsblatt.
		 */
		[System.Serializable]
		public class S_paramsFb {
			/// <summary>
			/// When withLocalLanguage is true, project_language takes the current thread's culture
			/// name, e.g. "de-DE". The constructor then replaces the three txCheck lists, which the
			/// field initializers had created empty, with the preset contents.
			/// </summary>
			public S_paramsFb(bool withLocalLanguage) {
				if (withLocalLanguage) {
					project_language = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
				}

				// Each entry is the source text of one txCheck call, preceded by a title comment
				// and carrying its expected transcript and expected exception text.
				txCheckExampleList = new List<string>() {
					@"/* FIRMWARE_BV */ txCheck("">RCP 0x03 0x01"", timeoutMs: 200, expected: "">RCP/Tx#7 INFO(0x03)/FIRMWARE_BV(0x01)\n<RCP/Rx#69 INFO(0x03)/FIRMWARE_BV(0x01) 75002_02 [8 bytes#31638126@8: 7(0x37) 5(0x35) 0(0x30) 0(0x30) 2(0x32) _(0x5f) 0(0x30) 2(0x32)]"", expectedException: ""<no exception expected>"");",
					@"/* FIRMWARE_DATE v1.0.3 */ txCheck(""0x03 0x20"", timeoutMs: 200, expected: "">RCP/Tx#85 INFO(0x03)/FIRMWARE_DATE(0x20)\n<RCP/Rx#85 INFO(0x03)/FIRMWARE_DATE(0x20) Jan 18 2018 [11 bytes#61271113@8: J(0x4a) a(0x61) n(0x6e)  (0x20) 1(0x31) 8(0x38)  (0x20) 2(0x32) 0(0x30) 1(0x31) 8(0x38)]\n"", expectedException: ""<no exception expected>"");",
					@"/* FIRMWARE_TIME v1.0.3 */ txCheck(""0x03 0x30"", timeoutMs: 200, expected: "">RCP/Tx#74 INFO(0x03)/FIRMWARE_TIME(0x30)\n<RCP/Rx#74 INFO(0x03)/FIRMWARE_TIME(0x30) 15:58:21 [8 bytes#17416444@8: 1(0x31) 5(0x35) :(0x3a) 5(0x35) 8(0x38) :(0x3a) 2(0x32) 1(0x31)]"", expectedException: ""<no exception expected>"");",
					@"/* BOOTLOADER_BV */ txCheck("">RCP 0x03 0x02"", timeoutMs: 200, expected: "">RCP/Tx#73 INFO(0x03)/BOOTLOADER_BV(0x02)\n<RCP/Rx#73 INFO(0x03)/BOOTLOADER_BV(0x02) 75001_02 [8 bytes#21413001@8: 7(0x37) 5(0x35) 0(0x30) 0(0x30) 1(0x31) _(0x5f) 0(0x30) 2(0x32)]"", expectedException: ""<no exception expected>"");",
					@"/* BOOTLOADER_DATE */ txCheck("">RCP 0x03 0x21"", timeoutMs: 200, expected: "">RCP/Tx#90 INFO(0x03)/BOOTLOADER_DATE(0x21)\n<RCP/Rx#90 INFO(0x03)/BOOTLOADER_DATE(0x21) Jan  2 2018 [11 bytes#59046369@8: J(0x4a) a(0x61) n(0x6e)  (0x20)  (0x20) 2(0x32)  (0x20) 2(0x32) 0(0x30) 1(0x31) 8(0x38)]"", expectedException: ""<no exception expected>"");",
					@"/* BOOTLOADER_TIME */ txCheck("">RCP 0x03 0x31"", timeoutMs: 200, expected: "">RCP/Tx#83 INFO(0x03)/BOOTLOADER_TIME(0x31)\n<RCP/Rx#83 INFO(0x03)/BOOTLOADER_TIME(0x31) 12:25:58 [8 bytes#3988047@8: 1(0x31) 2(0x32) :(0x3a) 2(0x32) 5(0x35) :(0x3a) 5(0x35) 8(0x38)]"", expectedException: ""<no exception expected>"");",
					@"/* NAK */ txCheck(""4711"", timeoutMs: 7000, expected: """", expectedException: ""NAK in VALVIMEX Remote Control Protocol\npacket timeout in sequence protocol"");",
					@"/* enter a short title here v1.0.3 */ txCheck("">RCP 0x47 0x11"", timeoutMs: 7000, expected: """", expectedException: ""<no exception expected>"");"
				};

				// The green list starts with two words and the red list with eight. They are
				// assigned as new lists, not appended to the initializer lists.
				txCheckGreenList = new List<string>() {
					"Info:",
					"took"
				};
				txCheckRedList = new List<string>() {
					"timeout",
					"unknown",
					"ignored",
					"missing",
					"unexpected",
					"FAILED",
					"BUG:",
					"NAK"
				};
			}

			/// <summary>
			/// Keeps only the field-initializer defaults: the txCheck lists stay empty and
			/// project_language stays "".
			/// </summary>
			public S_paramsFb() {
			}

			#region variables
			// GUI state: disabled or enabled
			public bool changed = false;
			public bool changedByDialog = false;
			public bool changedNeedsReconfiguration = false;
			// GUI state: open or closed
			public bool txCheckDbg = false;
			public bool txCheckVcom = false;
			// GUI state: visible or hidden
			public bool txCheckSeq = false;
			// GUI feature: display or not
			public bool with_fbId = false;
			public bool with_vcom = false;
			public bool with_bt = false;
			public bool with_configuration_fb = false;
			/// <summary>
			/// This field and fb_check_product, with_FbFirmware and with_product have no
			/// initializer, so they start false like the other flags.
			/// </summary>
			public bool with_dcsList;
			// GUI auto processing: checked or not
			public bool bt_check_fb_backup = false;
			public bool bt_check_fb_restore = false;
			public bool fb_check_configuration = false;
			public bool fb_check_product;
			public bool with_FbFirmware;
			public bool with_product;

			public List<string> txCheckExampleList = new List<string>();
			public List<string> txCheckRedList = new List<string>();
			public List<string> txCheckGreenList = new List<string>();
			public bool txCheckRcp = true;
			public bool txCheckOther = true;

			public bool project_autosave = true;
			public bool project_with_log = true;
			/// <summary>
			/// The line count is kept as text, like most numeric settings in this record.
			/// </summary>
			public string project_loglines = "10000";
			public string project_log = "";
			public string project_name = "";
			public string project_valvimex_order_number = "";
			public string project_complex_name = "";
			public string project_site_and_building = "";
			public string project_serial_number_vehiclecontrol = "";
			public string project_uuid10 = "VALVIMEXRemote ";
			public string project_language = "";

			public List<string> fbList = new List<string>();
			public List<string> dcsList = new List<string>();

			/// <summary>
			/// Captured when the object is constructed, so a saved record holds the product version
			/// that created it.
			/// </summary>
			public string version = Application.ProductVersion;

			public string with_fbId_fb_number = "0001";

			/// <summary>
			/// Port settings are stored as strings. Parity and handshake hold enum names from
			/// ToString, e.g. "None" and "RequestToSend", so they can be turned back into values
			/// with Enum.Parse.
			/// </summary>
			public string vcom_baud = "115200";
			public string vcom_databits = "8";
			public string vcom_parity = Parity.None.ToString();
			public string vcom_stopbits = "1";
			public string vcom_handshake = Handshake.RequestToSend.ToString();

			public string bt_baud = "38400";
			public string bt_databits = "8";
			public string bt_parity = Parity.None.ToString();
			public string bt_stopbits = "1";
			public string bt_handshake = Handshake.None.ToString();

			#region constants
			/// <summary>
			/// Device presets are decimal text, e.g. "500" for the hold-on time and "1000" for the
			/// hold-off time.
			/// </summary>
			public string fb_displayLanguage = "0";
			public string fb_displayOffTime = "0";
			public string fb_brightness = "100";
			public string fb_contrast = "50";
			public string fb_diagnose = "0";
			public string fb_battery = "0";
			public string fb_turnOffTime = "0";
			public string fb_holdOnTime = "500";
			public string fb_holdOffTime = "1000";
			public string fb_communication = "2";
			public string fb_transmissionPower = "3";
			public string fb_receptionSensitivity = "1";
			public string fb_energyMode = "0";
			public string fb_searchTime = "10";
			public string fb_searchInterval = "10";
			public string fb_timeout = "10";
			public string fb_autoDisconnect = "1";
			#endregion
			// Configuration block hexdata + date + serial from Fb. Filled after configuration => config_fb.
			public string fb_backup_serial = "";
			public string fb_backup_date = "";
			/// <summary>
			/// Allocated zero-filled at construction with a fixed length of 117 bytes, before any
			/// backup has been taken.
			/// </summary>
			public byte[] fb_backup_config = new byte[117];
			// Bluetooth hexdata + date + serial from Fb. Filled after bluetooth => bluetooth_fb.
			public byte[] fb_backup_bluetooth = new byte[10004];
			// Dcs compare steps
			public bool bt_check_dcs_backup = true;
			public bool bt_check_dcs_restore = true;

			// Dcs serial from Dcs. Filled after saving.
			public string dcs_backup_serial = "";
			public string dcs_backup_date = "";
			// EEPROM hexdata + date + serial from Dcs. Filled after saving => dcs_eeprom_hexdata_serial_save.
			public byte[] dcs_backup = new byte[ Dcs.Command.EEP_PAGES * Dcs.Command.EEP_BYTES_PER_PAGE ];

			// Fb compare steps
			public bool fb_check_fb_backup = true;
			public bool fb_check_fb_restore = true;

			public string FbFirmware_path = "";
			public string fb_firmware_version_preset = "";
			public string fb_firmware_date_preset = "";
			public string FbFirmware_chksum_preset = "";

			public string product_name = "";
			public string product_wnr = "";
			public string product_bg_board = "";
			public string product_batteryCapacity = "30";
			public string product_serial_number = "";
			public string product_week = "";
			public bool product_autoweek = false;
			#endregion
		}

		/** Ausnahme wegen einer Verbindungsstörung. */
		[System.Serializable]
		public class ConnectionException : Exception {
			/// <summary>
			/// Provides the four usual exception constructors. The protected SerializationInfo
			/// constructor lets the [Serializable] type be rebuilt from serialized data.
			/// </summary>
			protected ConnectionException() {}
			public ConnectionException(string message) : base(message) {}
			public ConnectionException(string message, Exception innerException) : base(message, innerException) {}
			protected ConnectionException(SerializationInfo info,
			                              StreamingContext context) : base(info, context) {}
		}

		/** Ausnahme wegen eines Benutzer-Programmabbruchs. */
		[System.Serializable]
		public class UserBreakException : Exception {
			/// <summary>
			/// Mirrors ConnectionException's constructor set so it can be thrown and serialized the
			/// same way.
			/// </summary>
			protected UserBreakException() {}
			public UserBreakException(string message) : base(message) {}
			public UserBreakException(string message, Exception innerException) : base(message, innerException) {}
			protected UserBreakException(SerializationInfo info,
			                              StreamingContext context) : base(info, context) {}
		}

		/** Dialogfenster zur Frageneingabe */
		public static class Prompt
		{
			/// <summary>
			/// Builds a modal form with a masked text box. It returns the typed text on OK and null
			/// on Cancel or when the window is closed. OK with nothing typed returns "", not null.
			/// </summary>
			public static string ShowDialog(string text, string caption)
			{
				Form prompt = new Form()
				{
					Width = 500,
					Height = 150,
					FormBorderStyle = FormBorderStyle.FixedDialog,
					Text = caption,
					StartPosition = FormStartPosition.CenterScreen
				};
				Label textLabel = new Label() { Left = 50, Top=20, Text=text };
				prompt.Controls.Add(textLabel);
				TextBox textBox = new TextBox() { Left = 50, Top=50, Width=400 };
				// Masks the typed characters on screen; the returned Text is still the plain
				// input.
				textBox.PasswordChar = '*';
				prompt.Controls.Add(textBox);

				Button cancelButton = new Button() { Text = FormFb.tl8("Cancel", "button"), Left=250, Width=100, Top=75, DialogResult = DialogResult.Cancel };
				cancelButton.Click += (sender, e) => { prompt.Close(); };
				prompt.Controls.Add(cancelButton);
				prompt.CancelButton = cancelButton;
				Button confirmation = new Button() { Text = FormFb.tl8("Ok", "button"), Left=350, Width=100, Top=75, DialogResult = DialogResult.OK };
				confirmation.Click += (sender, e) => { prompt.Close(); };
				prompt.Controls.Add(confirmation);
				prompt.AcceptButton = confirmation;
				prompt.Icon = dravivio.CLang.getIcon("ProgrammIcon_FB_Conf_64");

				// ShowDialog blocks until a button or the window close ends the dialog. Both
				// buttons carry a DialogResult, which decides between text and null.
				return prompt.ShowDialog() == DialogResult.OK ? textBox.Text : null;
			}
		}

		/** Dialogfenster zum einrichten von Optionen per Bit-Maske. */
		public static class PromptOptions
		{
			/// <summary>
			/// Bit n of mask stands for options[n]. For example, three options with mask 5 check
			/// boxes 0 and 2. Unchecking box 0 makes mask 4, and OK returns 4. Cancel or closing
			/// the window returns 0.
			/// </summary>
			public static int ShowDialog(string text, string caption, string[] options, int mask, MessageBoxIcon icon)
			{
				int result = 0;
				Button confirmation = new Button() { Name="btn_ok", Text = "OK", Location = new Point(150,225) };
				Button cancelButton = new Button() { Name="btn_cancel", Text = "Cancel", Location = new Point(confirmation.Left + confirmation.Width + 20, confirmation.Top) };
				Form prompt = new Form()
				{
					Name="PromptOptions",
					Width = 500,
					Height = 300,
					FormBorderStyle = FormBorderStyle.FixedDialog,
					MaximizeBox = false,
					MinimizeBox = false,
					AcceptButton = confirmation,
					CancelButton = cancelButton,
					Text = caption,
					StartPosition = FormStartPosition.CenterScreen
				};
				prompt.Icon = dravivio.CLang.getIcon("ProgrammIcon_FB_Conf_64");
				// result is assigned only here. A cancelled dialog therefore returns 0 whatever
				// mask was passed in, the same as OK with every box cleared.
				confirmation.Click += (sender, e) => { result = mask; prompt.Close(); };
				prompt.Controls.Add(confirmation);
				cancelButton.Click += (sender, e) => { prompt.Close(); };
				prompt.Controls.Add(cancelButton);

				Label textLabel = new Label() { Name="textLabel", Left = 50, Top=175, Width=400, Height=100, Text=text };
				prompt.Controls.Add(textLabel);

				int left = 50;
				int top = 50;
				for (int n = 0; n < options.Length; n++) {
					CheckBox checkboxn = new CheckBox();
					checkboxn.Name = "check" + n.ToString();
					checkboxn.Text = options[n];
					checkboxn.Left = left;
					// Each check box sits 25 pixels below the previous one, starting at top 50.
					checkboxn.Top = top; top += 25;
					checkboxn.Width = 400;
					// The index is stored in Tag because a for loop shares one variable n across
					// iterations. A handler capturing n would see its final value instead of this
					// box's index.
					checkboxn.Tag = (int)n;
					// Bits at or above options.Length are left untouched and come back unchanged
					// on OK. Since int shifts use only the low five bits of the count, index 32
					// would map to bit 0 again.
					checkboxn.Checked = 0 != (mask & (1 << n));
					checkboxn.CheckedChanged += (sender, e) => {
						int n2 = (int)((CheckBox)sender).Tag;
						// Clears the box's bit first and then sets it only if checked, so each
						// toggle leaves exactly the box's current state in mask.
						mask &= ~(1 << n2);
						if (((CheckBox)sender).Checked) mask |= 1 << n2;
					};
					prompt.Controls.Add(checkboxn);
				}

				// Translates the dialog's controls by its Name before showing it, using the main
				// form's tooltip and error provider.
				dravivio.CLang.tl8(prompt, prompt.Name, thisForm.toolTips, thisForm.errorProviderFb, "exception", false);

				prompt.ShowDialog();
				return result;
			}
		}
		#endregion

		/// <summary>
		/// Not a flags set: LOST is 5, which equals CONNECTED | FAILED, so states must be compared
		/// by equality. NONE is an alias of DISCONNECTED, both 0, and no member has value 3.
		/// </summary>
		public enum ConnStatus {
			DISCONNECTED = 0,
			NONE = DISCONNECTED,
			CONNECTED = 1,
			CONNECTING = 2,
			FAILED = 4,
			LOST = 5,
			STAY = 6,
			DISCONNECTING = 7,
		}

		/// <summary>
		/// Delegate type with the FormClosing handler signature, so a closing handler can be held
		/// and invoked as a delegate.
		/// </summary>
		delegate void FormClosingCallback(object sender, FormClosingEventArgs e);
		/// <summary>
		/// The optional defaults ("" and -1) apply only when a call goes through this delegate type
		/// and leaves out those arguments.
		/// </summary>
		delegate void LogTextCallback(string text, string message = "", int progress = -1);
	}
}
