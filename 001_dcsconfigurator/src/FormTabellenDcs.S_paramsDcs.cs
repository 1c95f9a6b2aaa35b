/*
 * Holds the project settings that are saved to and loaded from paramsDcs.xml by XML serialization.
 * Every public field is one stored setting, and its initializer is the value a new project starts
 * with. The flags marked XmlIgnore only track unsaved changes at run time and are never written.
 * New projects use the constructor that can take over the current culture as their language and
 * fill the device list. The parameterless constructor is the one XmlSerializer needs for loading,
 * and it leaves the lists empty so the file's entries fill them.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

using fb_configurator;

namespace dcs_configurator
{
    public partial class FormTabellenDcs
    {
        /** Eingabeformat für das Projekt (paramsDcs.xml). */
        [System.Serializable]
        public class S_paramsDcs
        {
            public S_paramsDcs(bool withLocalLanguage)
            {
                if (withLocalLanguage)
                {
                    // The culture's name, such as "de-DE", becomes the project language.
                    project_language = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                }
                // a new project's device list holds 30 empty entries, as texts2pars keeps it
                device_list.AddRange(System.Linq.Enumerable.Repeat("", 30));
            }

            /// <summary>
            /// Used when loading; it adds no device entries, so the list holds exactly what the
            /// file contains.
            /// </summary>
            public S_paramsDcs()
            {
            }

            /// <summary>
            /// Only in memory: they mark edits not yet saved and are reset to false on every load.
            /// </summary>
            [XmlIgnore] public bool changed = false;
            [XmlIgnore] public bool changedByDialog = false;
            [XmlIgnore] public bool changedNeedsReconfiguration = false;

            /// <summary>
            /// Starts as the running program's version; a loaded file replaces it with the version
            /// that saved it.
            /// </summary>
            public string version = Application.ProductVersion;

            public bool project_autosave = true;
            public bool project_with_log = true;
            /// <summary>
            /// Kept as text; the form accepts only a whole number greater than 0.
            /// </summary>
            public string project_loglines = "10000";
            public string project_log = "";
            public string project_name = "";
            public string project_valvimex_order_number = "";
            public string project_complex_name = "";
            public string project_site_and_building = "";
            public string project_serial_number_vehiclecontrol = "";
            public string project_uuid10 = "";
            public string project_uuid3 = "";
            public string project_language = "";

            /// <summary>
            /// One DCS entry per line of the form's DCS list.
            /// </summary>
            public List<string> dcs_list = new List<string>();
            public List<string> device_list = new List<string>();

            public bool with_dcs_id = false;
            public string dcs_id_vehicle_number = "1";

            public bool with_vcom = false;
            public string vcom_baud = "38400";
            public string vcom_databits = "8";
            /// <summary>
            /// Serial settings are stored as text; parity and handshake use the enum member names,
            /// such as "None".
            /// </summary>
            public string vcom_parity = Parity.None.ToString();
            public string vcom_stopbits = "1";
            public string vcom_handshake = Handshake.None.ToString();

            public bool with_bt = false;
            public string bt_baud = "38400";
            public string bt_databits = "8";
            public string bt_parity = Parity.None.ToString();
            public string bt_stopbits = "1";
            public string bt_handshake = Handshake.None.ToString();

            public bool with_firmware = false;
            public string firmware_path = "";
            public string firmware_version_preset = "";
            public string firmware_date_preset = "";
            public string firmware_chksum_preset = "";

            public bool with_devices = false;

            public bool bt_check_backup = true;
            public bool bt_check_restore = true;
            public string eep_backup_serial = "";
            public string eep_backup_date = "";
            /// <summary>
            /// Sized to the whole EEPROM, pages times bytes per page; XmlSerializer writes the byte
            /// array as base64.
            /// </summary>
            public byte[] eep_backup = new byte[Dcs.Command.EEP_PAGES * Dcs.Command.EEP_BYTES_PER_PAGE];

            public bool dcs_check_backup = true;
            public bool dcs_check_restore = true;
            public bool dcs_check_configuration_firmware = true;
            public bool dcs_check_configuration = true;
            public bool dcs_check_product = false;

            public bool with_dcs_firmware = false;
            public string dcs_firmware_path = "";
            public string dcs_firmware_version_preset = "";
            public string dcs_firmware_date_preset = "";
            public string dcs_firmware_chksum_preset = "";

            public bool with_dcs_checkfirmware = false;
            public string dcs_checkfirmware_path = "";
            public string dcs_checkfirmware_version_preset = "";
            public string dcs_checkfirmware_date_preset = "";
            public string dcs_checkfirmware_chksum_preset = "";

            public bool with_product = false;
            public string product_name = "";
            public string product_wnr = "";
            public string product_bg_board = "";
            public string product_serial_number = "";
            public string product_week = "";
            public bool product_autoweek = false;
        }
    }
}
