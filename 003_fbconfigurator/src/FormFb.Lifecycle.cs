/*
 * Sets up and tears down the main configurator window and keeps its controls in step with
 * connection, project and rights state. The constructor loads the icon, rights, recent-file menu,
 * language, drop-down panels, both serial ports and the registry feature flags. It then builds the
 * ValvimexFb object and its check form, loads a project named on the command line and calls
 * set_buttons. set_buttons reads the shared fields actionRunning, connStatusFb, connStatusDcs,
 * hasProject and userLvl, and must run again after any of them changes. Closing aborts a running
 * action, saves or cancels, then shuts down the log, links and ports in a fixed order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Schema;

using Microsoft.Win32;
using altadex;
using fb_configurator.Properties;

using dravivio;

namespace fb_configurator
{
	public partial class FormFb : Form
	{
		public FormFb( string[] args )
		{
			// Set before the try block, so the static reference exists even if setup throws part
			// way through.
			thisForm = this;

			// An exception here is logged and construction goes on, so the form opens with
			// whatever was set up before the failure.
			try
			{
				InitializeComponent();

				this.Icon = (Icon) CLang.getIcon( "ProgrammIcon_FB_Conf_64" );

				this.rights = new Rights( dSet );
				// Rights fills dSet, and AcceptChanges marks those rows unchanged, so later change
				// tracking starts from this state.
				dSet.AcceptChanges();

				// zeilenweise scrollendes Textfeld
				rtbListFb = new RtbList( rtb_fbList,0,RtbList.Mode.Unique | RtbList.Mode.Trim );
				// zeilenweise scrollendes Textfeld
				rtbListDcs = new RtbList( rtb_dcsList, 500,RtbList.Mode.Unique | RtbList.Mode.Trim );

				errorProviderFb.BlinkStyle = ErrorBlinkStyle.NeverBlink;

				// Datei MRU
				mruMenu = new JWC.MruStripMenuInline( menu_project, menu_last_opened, new JWC.MruStripMenu.ClickedHandler( this.OnMruFile ), "SOFTWARE\\VALVIMEX\\fb_configurator\\MRU", true, 8 );
				// The recent-file menu keeps at most 8 entries under the current user's registry
				// key, and a click on an entry goes to OnMruFile.
				mruMenu.LoadFromRegistry();

				// Programm-Spracheinstellung auslesen
				string lg = CultureInfo.InstalledUICulture.ToString();
				// The installed UI culture name is the default. A "language" value under the key
				// overrides it, and the GetValue default covers a key that exists without that
				// value.
				RegistryKey ukey = Registry.CurrentUser.OpenSubKey( "SOFTWARE\\VALVIMEX\\fb_configurator" );
				if ( ukey != null )
				{
					lg = ukey.GetValue( "language", CultureInfo.InstalledUICulture.ToString() ).ToString();
					ukey.Close();
				}

				// Runs before any tl8 call, so the title and console text below come out in the
				// chosen language.
				setLanguage( lg );

				// Titel = Programmname + Version
				programName = String.Format( tl8( Application.ProductName + " v{0}", "program" ), Application.ProductVersion );

				tl8consoleWrite( Application.ProductName + " v{0}", "program", new object[] { Application.ProductVersion }, Color.Green, true, true );

				// === DropDownPanel ===
				ddp_project_uuid.pnlHeader.Controls.Add( panel_project_uuid_header );
				// Each of the eleven drop-down panels gets its header panel and a visible icon.
				// Only the project UUID panel starts expanded.
				ddp_project_uuid.setIconVisible( true );
				ddp_project_uuid.Expanded = true;

				ddp_configuration_fbId.pnlHeader.Controls.Add( panel_configuration_fbId_header );
				ddp_configuration_fbId.setIconVisible( true );
				ddp_configuration_fbId.Expanded = false;	// eingeklappt

				ddp_configuration_vcom.pnlHeader.Controls.Add( panel_configuration_vcom_header );
				ddp_configuration_vcom.setIconVisible( true );
				ddp_configuration_vcom.Expanded = false;	// eingeklappt

				ddp_configuration_bt.pnlHeader.Controls.Add( panel_configuration_bt_header );
				ddp_configuration_bt.setIconVisible( true );
				ddp_configuration_bt.Expanded = false;	// eingeklappt

				ddp_configuration_fb.pnlHeader.Controls.Add( panel_configuration_fb_header );
				ddp_configuration_fb.setIconVisible( true );
				ddp_configuration_fb.Expanded = false;	// eingeklappt

				ddp_configuration_dcsList.pnlHeader.Controls.Add( panel_configuration_dcsList_header );
				ddp_configuration_dcsList.setIconVisible( true );
				ddp_configuration_dcsList.Expanded = false;	// eingeklappt

				ddp_service_bt_check.pnlHeader.Controls.Add( panel_service_bt_check_header );
				ddp_service_bt_check.setIconVisible( true );
				ddp_service_bt_check.Expanded = false;	// eingeklappt

				ddp_service_fb_check.pnlHeader.Controls.Add( panel_service_fb_check_header );
				ddp_service_fb_check.setIconVisible( true );
				ddp_service_fb_check.Expanded = false;	// eingeklappt

				ddp_service_checkKeyDisplay.pnlHeader.Controls.Add( panel_service_checkKeyDisplay_header );
				ddp_service_checkKeyDisplay.setIconVisible( true );
				ddp_service_checkKeyDisplay.Expanded = false;	// eingeklappt

				ddp_service_FbFirmware.pnlHeader.Controls.Add( panel_service_fb_firmware_header );
				ddp_service_FbFirmware.setIconVisible( true );
				ddp_service_FbFirmware.Expanded = false;	// eingeklappt

				ddp_service_product.pnlHeader.Controls.Add( panel_service_product_header );
				ddp_service_product.setIconVisible( true );
				ddp_service_product.Expanded = false;	// eingeklappt

				//vorgabewert VCOM-port
				string comPort = "COM1";
				// The port choice goes COM1, then the last name GetPortNames returns, then a
				// stored vcom_port value. With ports COM3 and COM5 and nothing stored, the result
				// is COM5. The ?? keeps the earlier choice when the key is absent and GetValue
				// returns null.
				try
				{
					string[] comPorts = SerialPort.GetPortNames();
					if ( ((int) comPorts.Count()) != 0 ) { comPort = comPorts[((int) comPorts.Count()) - 1]; }
					comPort = (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "vcom_port", comPort ) ?? comPort;
				}
				finally
				{
					// Because this is in finally, the FB port is set up at 115200 baud, 8 data
					// bits, no parity, one stop bit and RTS handshake even if the lookup throws.
					setSerialPort( comPort,115200,8,Parity.None,StopBits.One, Handshake.RequestToSend );
				}

				string comPortDcs = "COM???";
				try
				{
					// Reads the stored DCS port. "COM???" stays only when the key exists but has
					// no vcom_port_dcs value.
					comPortDcs = (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "vcom_port_dcs", comPortDcs );
				}
				finally
				{
					try
					{
						// The list is refilled with the current ports, but the stored name is put
						// in the text even if it is not in the list. Errors here are ignored.
						cb_com_bt_check_dcs.Items.Clear(); cb_com_bt_check_dcs.Items.AddRange( SerialPort.GetPortNames() );
						cb_com_bt_check_dcs.Text = comPortDcs;
					}
					catch { }
				}

				// timer on/off-delay
				timerTimeoutDcs.Interval = TIMEOUT_RESPONSE_DCS_MS;
				// The timeout timer and both delay timers get their intervals but are stopped, so
				// none fires until connection code starts it.
				timerTimeoutDcs.Stop();

				ton_connection_dcs.Interval = 500;
				ton_connection_dcs.Stop();

				//  Zeitverzögertes Ein- und Ausschalten mit Timer, on- und off-delay
				ton_connection_fb.Interval = 500;
				ton_connection_fb.Stop();

				// The Config object and the check form both get this same ValvimexFb instance,
				// which wraps serialPortFb.
				m_valvimexFb = new ValvimexFb( serialPortFb,this );
				m_valvimexFbConfig = new ValvimexFb.Config( m_valvimexFb );

				m_formCheck = new FormCheck( m_valvimexFb, programName );

				// produktionsspezifische Einstellungen nur bei Spezialvereinbarung
				productionAllowed = "22" == (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended", "0" );
				// Only the exact string "22" turns the flag on. Any other value turns it off and
				// is written back as "0", so a stored "5" becomes "0".
				Registry.SetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended", productionAllowed ? "22" : "0" );

				// FbCheck nur bei Spezialvereinbarung und entsprechendem Benutzerlevel
				extended_checkAllowed = "22" == (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check", "0" );
				Registry.SetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check", extended_checkAllowed ? "22" : "0" );
				if ( extended_checkAllowed )
				{
					// The remembered open state is read only when the extended check is allowed,
					// and is also normalised to "1" or "0".
					extended_check_open = "1" == (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check_open", "0" );
					Registry.SetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check_open", extended_check_open ? "1" : "0" );

					// Reopens the check form at start-up if it was visible when the program last
					// closed.
					if ( extended_check_open ) { m_formCheck.Show(); }
				}

			}
			catch( Exception hh ) { sConsoleWriteEx( hh, "Cid=0x1469" ); }

			// Indikator: vom Dialog geänderter Projekt.xml-Pfad, nur für intern wirksam
			pars.changed = pars.changedNeedsReconfiguration = pars.changedByDialog = false;

			// These steps are outside the try, so they run even after a failed setup.
			config_display( null );

			//Wenn die Applikation mit einem Dateinamen aufgerufen wird
			if ( args.Length > 0 ) { load_project( args[0], true ); }

			// Runs last, so enabled states reflect a project loaded from args.
			set_buttons();
		}

		private void FormFb_KeyDown( object sender,KeyEventArgs e )
		{
			// nur Tasten ohne Strg/Alt/Umschalt
			if ( ModifierKeys != 0 ) return;

			// F8 and F9 switch tabs and F11 sends to the FB, each marked handled. Numpad plus and
			// minus step the preset number but are not marked handled, so the focused control also
			// gets the key.
			switch( e.KeyCode )
			{
				case Keys.F8: tabControl_form.SelectTab( tab_configuration ); e.Handled = true; break;
				case Keys.F9: tabControl_form.SelectTab( tab_service ); e.Handled = true; break;
				case Keys.F11: btn_to_fb.PerformClick(); e.Handled = true; break;
				case Keys.Add: btn_fb_number_preset_inc.PerformClick(); break;
				case Keys.Subtract: btn_fb_number_preset_dec.PerformClick(); break;
			}
		}

		private void FormFb_FormClosing( object sender,System.Windows.Forms.FormClosingEventArgs e )
		{
			// When called from another thread, the handler posts itself to the UI thread and
			// returns at once.
			if ( InvokeRequired )
			{
				FormClosingCallback fcc = new FormClosingCallback( FormFb_FormClosing );
				this.BeginInvoke( fcc,new object[] { sender, e } );
				return;
			}

			// laufende TCP/IP-Proxy(flashen)-Prozesse beenden
			if ( actionRunning != 0 )
			{
				// A running action is stopped through the protocol stack (argument 100), the flash
				// process is killed, and actionRunning is reset to 0.
				tl8consoleWrite( "Beende laufende Aktion {0}", "msg_dlg", new object[] { actionRunning.ToString() }, Color.Red, true, true );
				m_valvimexFb.GetProtocolStack().Abort( 100 );
				killFlashProcess();
				actionRunning = 0;
			}

			// externe Formen entladen
			extended_check_open = m_formCheck.Visible;
			Registry.SetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check_open", extended_check_open ? "1" : "0" );

			// abspeichern und ggf. Abbruch, falls benutzer soll
			if ( pars.project_autosave )
			{
					// saveFb gets 1 when project autosave is on and 0 otherwise. Any result other
					// than OK cancels the close.
					if ( DialogResult.OK != saveFb( true, 1 ) ) { e.Cancel = true; }
			}
			else if ( DialogResult.OK != saveFb( true,0 ) ) { e.Cancel = true; }

			// On cancel the error file is only flushed, not closed, because the program keeps
			// running.
			if ( e.Cancel )
			{
				try { CLang.errFile.Flush(); } catch { }
				return;
			}

			try
			{
				logText( "Bye", "", -3 );
				logText( ".", "", -3 );
				logText( ".", "", -3 );

				// The error file closes first. Later progress goes through logText, and a failed
				// close is ignored.
				try { CLang.errFile.Close(); CLang.errFile = null; }
				catch { }

				// Order is FB link, VCOM, FB serial port, DCS link, DCS serial port, so each link
				// is disconnected before its port closes.
				disconnectFb(false);

				logText( ".", "", -3 );
				vcom_close();				// close vcom

				logText( ".", "", -3 );
				serialPortFb.Close();		// close serial port

				logText( ".", "", -3 );
				disconnectDcs(false);

				logText( ".", "", -3 );
				serialPortDcs.Close();		// close serial port

				logText( ".", "", -3 );
				// Five 100 ms pauses, each followed by DoEvents, let queued messages be handled
				// for about half a second before the form goes away.
				Thread.Sleep( 100 ); Application.DoEvents();

				logText( ".", "", -3 );
				Thread.Sleep( 100 ); Application.DoEvents();
				logText( ".", "", -3 );
				Thread.Sleep( 100 ); Application.DoEvents();
				logText( ".", "", -3 );
				Thread.Sleep( 100 ); Application.DoEvents();
				logText( ".", "", -3 );
				Thread.Sleep( 100 ); Application.DoEvents();
				logText( ".", "", -3 );
				logText( ". Good bye", "", -3 );

				// thisForm is cleared on both the normal path and the error path.
				thisForm = null;
			}
			catch
			{
				logText( "Bye, bye :-(", "Bye, bye :-(", -3 );
				thisForm = null;
			}

			// Repaints so the last log lines show, then blocks the UI thread for one second.
			Refresh();
			Thread.Sleep( 1000 );
		}

		#region mouse - events

		/// <summary>
		/// Takes the sender's Name from a ToolStripItem or a Control. Known names put menu text, a
		/// tooltip or translated text into the status bar. Other names leave it unchanged.
		/// </summary>
		private void btn_mouseEnter( object sender, EventArgs e )
		{
			string snd = "";
			if ( sender is ToolStripItem ) { snd = ((ToolStripItem) sender).Name; }
			else if ( sender is Control ) { snd = ((Control) sender).Name; }

			switch( snd )
			{
				case "btn_new_project":									lbl_tooltip.Text			= menu_new_project.Text;						break;
				case "btn_open_project":								lbl_tooltip.Text			= menu_open_project.Text;						break;
				case "btn_save_project":								lbl_tooltip.Text			= menu_save_project.Text;						break;
				case "btn_project_options":								lbl_tooltip.Text			= menu_options_project.Text;					break;
				case "btn_connect": case "lbl_connect_tiny":			lbl_tooltip.Text			= toolTips.GetToolTip( btn_connect );			break;
				case "btn_to_fb":										lbl_tooltip.Text			= toolTips.GetToolTip( btn_to_fb );				break;
				case "cb_vcom_port":									lbl_tooltip.Text			= tl8( "VCOM-Port wählen", ":ToolStripStatusLabel FormFb.lbl_tooltip.Text" ); break;
				case "btn_connect_dcs":									lbl_tooltip.Text			= toolTips.GetToolTip( btn_connect_dcs );		break;
				case "cb_com_bt_check_dcs":								lbl_tooltip.Text			= tl8( "VCOM-Port wählen", ":ToolStripStatusLabel FormFb.lbl_tooltip.Text" ); break;

				default:																																		break;
			}
		}

		private void btn_mouseLeave( object sender, EventArgs e )
		{
			// Clears the status-bar hint when the pointer leaves any hooked control.
			lbl_tooltip.Text = "";
		}
		#endregion

		#region events

		 private void cb_vcom_port_DropDown( object sender, EventArgs e )
		{
			// Keeps the current text, refills the list with present port names and puts the text
			// back, so a port not in the list stays selected.
			string comPort = cb_vcom_port.Text;
			cb_vcom_port.Items.Clear(); cb_vcom_port.Items.AddRange( SerialPort.GetPortNames() );
			cb_vcom_port.Text = comPort;
		}

		#endregion

		void set_buttons()
		{
			// task is computed here but not used later in this method.
			string task = dcs.task.ToString();

			bool noAction		= ( actionRunning == 0 );

			// The extended flags are read and normalised again on every call, so a registry change
			// takes effect at the next refresh.
			productionAllowed = "22" == (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended", "0" );
			Registry.SetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended", productionAllowed ? "22" : "0" );

			extended_checkAllowed = "22" == (string) Registry.GetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check", "0" );
			Registry.SetValue( Registry.CurrentUser + "\\SOFTWARE\\VALVIMEX\\fb_configurator", "extended_check", extended_checkAllowed ? "22" : "0" );

			// Schalten der VCOM-Einstellungen, die nur ohne (aufgebaute) Verbindung freigegeben sind
			cb_vcom_port.Enabled =
			cb_vcom_baud.Enabled =
			cb_vcom_databits.Enabled =
			cb_vcom_parity.Enabled =
			cb_vcom_stopbits.Enabled =
			cb_vcom_handshake.Enabled 	= connStatusFb != ConnStatus.CONNECTED && connStatusFb != ConnStatus.CONNECTING && connStatusFb != ConnStatus.DISCONNECTING;

			// Without a project, the whole tab area is hidden and disabled.
			tabControl_form.Visible 					= tabControl_form.Enabled = hasProject;

			btn_extended_check_open.Visible		= extended_checkAllowed;
			btn_extended_check_open.Enabled		= extended_checkAllowed;


			menu_project.Enabled						= true;

			menu_new_project.Enabled 					= btn_new_project.Enabled = true;

			menu_open_project.Enabled 					= btn_open_project.Enabled = true;

			menu_save_project.Enabled 					= btn_save_project.Enabled = 	hasProject &&
																								rights.can( userLvl, rights.use );

			menu_save_project_as.Enabled				= 	hasProject &&
																								rights.can( userLvl, rights.use );

			menu_project_from_fb.Enabled				= 	hasProject && connStatusFb == ConnStatus.CONNECTED &&
																								rights.can( userLvl, rights.expert_use );

			menu_last_opened.Enabled					= true;

			menu_options_project.Enabled 				= btn_project_options.Enabled = 	hasProject &&
																								rights.can( userLvl, rights.use );

			menu_fbList.Enabled							= hasProject && rights.can( userLvl, rights.use );

			menu_dcsList.Enabled							= hasProject && rights.can( userLvl, rights.use );

			menu_close.Enabled							= true;


			menu_user.Enabled								= hasProject;

			menu_login.Enabled							= 	hasProject &&
																								userLvl > 0;

			menu_change_password.Enabled				=	hasProject &&
																								userLvl > 0;

			menu_edit_users.Enabled						= 	hasProject &&
																								rights.can( userLvl, rights.user_edit );

			menu_rights.Enabled						= true;

			menu_extra.Enabled						= true;

			menu_language.Enabled						= true;

			menu_extension.Enabled						= hasProject && rights.can( userLvl, rights.expert_use );


			menu_help_group.Enabled						= true;

			menu_info.Enabled							= true;


			// Connect is blocked while either the DCS link or the FB link is connecting or
			// disconnecting.
			btn_connect.Enabled 						= 	lbl_connect_tiny.Enabled 	= 	ConnStatus.CONNECTING != connStatusDcs && ConnStatus.DISCONNECTING != connStatusDcs &&
																								ConnStatus.CONNECTING != connStatusFb && ConnStatus.DISCONNECTING != connStatusFb &&
																								hasProject &&
																								rights.can( userLvl, rights.use );

			// When connected, the button shows the not-connected icon, so the same button
			// disconnects.
			btn_connect.Image = lbl_connect_tiny.Image	= connStatusFb == ConnStatus.CONNECTED ? Resources.not_connected_icon_24 : Resources.connect_icon_24;

			// Sending to the FB also needs actionRunning to be 0, so a second action cannot start
			// during a running one.
			btn_to_fb.Enabled							= 	noAction &&
																								connStatusFb == ConnStatus.CONNECTED &&
																								hasProject &&
																								rights.can( userLvl, rights.use );

			btn_expand_all.Enabled						= hasProject;

			btn_fb_number_preset_inc.Enabled			= 	btn_fb_number_preset_dec.Enabled = 	hasProject &&
																								rights.can( userLvl, rights.use );

			text_fb_number_preset.Visible				= 	text_fb_number_preset.Enabled = 	hasProject;

			// The preset box stays visible with a project but is read-only for users without the
			// use right.
			text_fb_number_preset.ReadOnly				=	!rights.can( userLvl, rights.use );

			// set_tabs runs after the form-wide states are set.
			set_tabs();
		}
	}
}
