/*
 * Holds the XML-serialized settings classes: two top-level parameter sets with load, save and
 * string round-trip helpers, plus e-mail and database-server parameters nested in one of them.
 * Loading from a missing or unreadable file yields a default object, while parsing from a string
 * yields null on error. The top-level saves move the old file to a .bak copy first and restore it
 * if serialization throws; the database parameters are written without a backup. The database
 * password is kept encrypted in its backing field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MCUService
{
    /// <summary>
    /// These are the MCU service's own settings. The field defaults below apply whenever no file,
    /// or an unreadable file, is found.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(Email_Parameter))]
    public class S_params_MCU
    {
        #region save/load params
        public static S_params_MCU loadParams(string filename)
        {
            // Starting from defaults means a missing file or a failed deserialization returns them
            // instead of null. The exception is only printed.
            S_params_MCU myParams = new S_params_MCU();
            FileStream fs = null;
            if (!File.Exists(filename)) return myParams;
            try
            {
                XmlSerializer srXml = new XmlSerializer(typeof(S_params_MCU));
                // The stream is closed in finally on every path.
                fs = new FileStream(filename, FileMode.Open);
                fs.Position = 0;
                myParams = (S_params_MCU)srXml.Deserialize(fs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }
            return myParams;
        }
        public static String paramsToString(S_params_MCU objectInstance)
        {
            // The serializer is built from the argument's runtime type, so a null argument throws
            // here.
            XmlSerializer xs = new XmlSerializer(objectInstance.GetType());
            StringBuilder sw = new StringBuilder();
            using (TextWriter writer = new StringWriter(sw))
            {
                xs.Serialize(writer, objectInstance);
            }
            return sw.ToString();
        }
        public static S_params_MCU stringToParams(String objectData)
        {
            XmlSerializer xs = new XmlSerializer(typeof(S_params_MCU));
            // Unlike loadParams, a failure here returns null, so callers must check for it.
            S_params_MCU myParams = null;
            try
            {
                using (TextReader reader = new StringReader(objectData))
                {
                    myParams = (S_params_MCU)xs.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return myParams;
        }
        /// <summary>
        /// Keeps one backup of the file written. If the write fails, the backup is copied back.
        /// </summary>
        public static void saveParams(string filename, S_params_MCU myParams)
        {
            FileStream fs = null;

            try
            {
                // The directory created is always the one in defaultConfig, whatever filename is
                // given. A file in another folder needs that folder to exist already.
                string dir = Path.GetDirectoryName(defaultConfig);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                // The old backup is deleted and the current file is moved to .bak. Because the
                // current file is then gone, OpenOrCreate below starts an empty file and no bytes
                // from a longer old file remain.
                if (File.Exists(filename + ".bak"))
                {
                    File.Delete(filename + ".bak");
                }
                if (File.Exists(filename))
                {
                    File.Move(filename, filename + ".bak");
                }
                fs = new FileStream(filename, FileMode.OpenOrCreate); //create the filestream
                XmlSerializer srXml = new XmlSerializer(typeof(S_params_MCU)); //set up the serializer

                // This lock keeps other code that locks the same instance from changing it
                // mid-write.
                lock (myParams)
                {
                    srXml.Serialize(fs, myParams);
                }
            }
            catch (Exception ex)
            {
                // The half-written file is closed before the backup is copied over it.
                if (fs != null) fs.Close();
                // This restores the previous content when a backup exists. On a first save without
                // a backup, the partial file stays.
                if (File.Exists(filename + ".bak"))
                {
                    File.Copy(filename + ".bak", filename, true);
                }
                // A message box appears only in an interactive session. As a service, the error
                // goes only to the console.
                if (Environment.UserInteractive)
                {
                    MessageBox.Show(ex.Message, "File write error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Console.WriteLine(ex.Message);
            }
            finally
            {
                // Closing a stream that the catch block already closed is harmless.
                if (fs != null) fs.Close(); //close the file.
            }
        }
        #endregion save/load params
        #region defines
        /// <summary>
        /// The path is under the common application data folder, which is shared by all users.
        /// </summary>
        public static String defaultConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Contoso Automation" + "\\MCU_Service.cfg";
        public static String defaultLogFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Contoso Automation" + "\\MCU_Service.log";
        #endregion
        #region declaration
        /// <summary>
        /// !true is false, so premain is off by default.
        /// </summary>
        public bool premain = !true;
        public bool autostart = true;
        public UInt16 servicePort = 10004;
        public UInt16 remotePort = 10005;
        public String serviceIP = "192.168.0.100";
        public String serviceStart = "";
        #endregion
    }
    [Serializable]
    [XmlInclude(typeof(DB_Server_Parameter))]
    [XmlInclude(typeof(Email_Parameter))]
    public class S_params_GalbeNix
    {
        #region save/load params
        /// <summary>
        /// This follows the same pattern as S_params_MCU.loadParams: defaults are returned for a
        /// missing or unreadable file.
        /// </summary>
        public static S_params_GalbeNix loadParams(string filename)
        {
            S_params_GalbeNix myParams = new S_params_GalbeNix();
            FileStream fs = null;
            if (!File.Exists(filename)) return myParams;
            try
            {
                XmlSerializer srXml = new XmlSerializer(typeof(S_params_GalbeNix));
                fs = new FileStream(filename, FileMode.Open);
                fs.Position = 0;
                myParams = (S_params_GalbeNix)srXml.Deserialize(fs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            return myParams;
        }

        /// <summary>
        /// Copies in place, so existing references to this object see the new values. serviceStart,
        /// request_count, db_row_count, db_rows_added and bSqlConnected keep their current values.
        /// </summary>
        public void copyFrom(S_params_GalbeNix pars)
        {
            interval = pars.interval;
            devicePort = pars.devicePort;
            deviceType = pars.deviceType;
            bvStr = pars.bvStr;
            bWriteToLog = pars.bWriteToLog;
            bEventLog = pars.bEventLog;
            // Rows are re-added from their value arrays because a DataRow can belong to only one
            // table; adding the source rows themselves would throw.
            devices.Clear();
            foreach (DSet.devicesRow row in pars.devices.Rows)
            {
                devices.Rows.Add(row.ItemArray);
            }
            // New objects are filled by copyFrom, which returns the object itself, so the nested
            // settings are not shared with pars.
            db_Server = new DB_Server_Parameter().copyFrom(pars.db_Server);
            email_pars = new Email_Parameter().copyFrom(pars.email_pars);
        }
        public static String paramsToString(S_params_GalbeNix objectInstance)
        {
            XmlSerializer xs = new XmlSerializer(objectInstance.GetType());
            StringBuilder sw = new StringBuilder();
            using (TextWriter writer = new StringWriter(sw))
            {
                xs.Serialize(writer, objectInstance);
            }
            return sw.ToString();
        }
        /// <summary>
        /// Returns null on a parse error, as S_params_MCU.stringToParams does.
        /// </summary>
        public static S_params_GalbeNix stringToParams(String objectData)
        {
            XmlSerializer xs = new XmlSerializer(typeof(S_params_GalbeNix));
            S_params_GalbeNix myParams = null;

            try
            {
                using (TextReader reader = new StringReader(objectData))
                {
                    myParams = (S_params_GalbeNix)xs.Deserialize(reader);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            return myParams;
        }
        /// <summary>
        /// This is the same backup-and-restore sequence as S_params_MCU.saveParams, including
        /// taking the directory from defaultConfig.
        /// </summary>
        public static void saveParams(string filename, S_params_GalbeNix myParams)
        {
            FileStream fs = null;

            try
            {
                string dir = Path.GetDirectoryName(defaultConfig);
                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                if (File.Exists(filename + ".bak"))
                {
                    File.Delete(filename + ".bak");
                }
                if (File.Exists(filename))
                {
                    File.Move(filename, filename + ".bak");
                }
                fs = new FileStream(filename, FileMode.OpenOrCreate); //create the filestream
                XmlSerializer srXml = new XmlSerializer(typeof(S_params_GalbeNix)); //set up the serializer

                lock (myParams)
                {
                    srXml.Serialize(fs, myParams);
                }
            }
            catch (Exception ex)
            {
                // The half-written file is closed before the backup is copied over it.
                if (fs != null) fs.Close();
                if (File.Exists(filename + ".bak"))
                {
                    File.Copy(filename + ".bak", filename, true);
                }
                if (Environment.UserInteractive)
                {
                    MessageBox.Show(ex.Message, "File write error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Close(); //close the file.
            }
        }
        #endregion save/load params
        #region defines
        public static String defaultConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Contoso Automation" + "\\GalbeNixDriver.cfg";
        public static String defaultLogFile = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Contoso Automation" + "\\GalbeNixDriver.log";
        /// <summary>
        /// The value is the running assembly's GUID attribute in upper case. GetValue(0) throws if
        /// the assembly has no such attribute, and that makes the type initializer fail.
        /// </summary>
        public static String pipeName = ((GuidAttribute)System.Reflection.Assembly.GetExecutingAssembly().
            GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value.ToUpper();
        #endregion
        #region declaration
        public int interval=3000;
        public UInt16 devicePort = 10003;
        public DEVICETYPE deviceType = DEVICETYPE.DKZ;
        public String bvStr = "00000";
        public Email_Parameter email_pars = new Email_Parameter();
        public bool bWriteToLog = true;
        public bool bEventLog = true;
        public String serviceStart = "";

        public DSet.devicesDataTable devices = new DSet.devicesDataTable();

        public DB_Server_Parameter db_Server = new DB_Server_Parameter();

        /// <summary>
        /// These counters are public fields, so XmlSerializer writes them to the file along with
        /// the settings.
        /// </summary>
        public uint request_count;

        public int db_row_count;
        public uint db_rows_added;
        public bool bSqlConnected;
        #endregion
        #region services defines
        /// <summary>
        /// Because it is static, XmlSerializer ignores it, and all instances share it.
        /// </summary>
        public static C_msg msg;
        #endregion
    }
    [Serializable]
    public class Email_Parameter
    {
        #region defines and methods
        /// <summary>
        /// Lists are copied into new instances so that later edits to either object don't reach the
        /// other. A null p, or a null list in p, throws.
        /// </summary>
        public Email_Parameter copyFrom(Email_Parameter p)
        {
            receiver = new List<string>(p.receiver);
            sender = p.sender;
            subject = p.subject;
            server = p.server;
            port = p.port;
            user = p.user;
            passwort = p.passwort;
            bActivated = p.bActivated;
            bAttachFile = p.bAttachFile;
            bSendCyclic = p.bSendCyclic;
            bSendErrors = p.bSendErrors;
            bSendWarnings = p.bSendWarnings;
            days = new List<bool>(p.days);
            hour_min = new List<byte>(p.hour_min);
            // Returning this lets a caller create and fill an object in one expression.
            return this;
        }
        #endregion
        #region declaration
        public List<string> receiver = new List<string>();
        public string sender = "";
        public string subject = "";
        public string server = "";
        public string port = "";
        public string user = "";
        public string passwort = "";
        public bool bActivated = false;
        public bool bAttachFile = false;
        public bool bSendCyclic = false;
        public bool bSendErrors = false;
        public bool bSendWarnings = false;
        public List<byte> hour_min = new List<byte>();
        public List<bool> days = new List<bool>();
        #endregion
    }
    [Serializable]
    public class DB_Server_Parameter
    {
        #region methods
        /// <summary>
        /// The copy goes through the password property: the value is decrypted from p and encrypted
        /// again into _password.
        /// </summary>
        public DB_Server_Parameter copyFrom(DB_Server_Parameter p)
        {
            serverTyp = p.serverTyp;
            ip = p.ip;
            port = p.port;
            sid = p.sid;
            user = p.user;
            password = p.password;
            dbName = p.dbName;
            return this;
        }
        #endregion

        #region load/save params
        /// <summary>
        /// This follows the same load pattern: defaults are returned for a missing or unreadable
        /// file.
        /// </summary>
        public static DB_Server_Parameter loadParams(string filename)
        {
            DB_Server_Parameter myParams = new DB_Server_Parameter();
            FileStream fs = null;
            if (!File.Exists(filename)) return myParams;
            try
            {
                XmlSerializer srXml = new XmlSerializer(typeof(DB_Server_Parameter));
                fs = new FileStream(filename, FileMode.Open);
                fs.Position = 0;
                myParams = (DB_Server_Parameter)srXml.Deserialize(fs);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Close();
            }

            return myParams;
        }
        /// <summary>
        /// No backup here. Create truncates an existing file before it is written.
        /// </summary>
        public static void saveParams(string filename, DB_Server_Parameter myParams)
        {
            FileStream fs = null;

            try
            {
                // An exception partway through the write leaves a partial file behind.
                fs = new FileStream(filename, FileMode.Create); //create the filestream
                XmlSerializer srXml = new XmlSerializer(typeof(DB_Server_Parameter)); //set up the serializer

                lock (myParams)
                {
                    srXml.Serialize(fs, myParams);
                }
            }
            catch (Exception ex)
            {
                if (Environment.UserInteractive)
                {
                    MessageBox.Show(ex.Message, "File write error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                Console.WriteLine(ex.Message);
            }
            finally
            {
                if (fs != null) fs.Close(); //close the file.
            }

        }
        #endregion load/save params
        #region defines
        /// <summary>
        /// This is a separate file in the same folder as the other configuration files.
        /// </summary>
        public static String defaultDBConfig = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Contoso Automation" + "\\DataBaseCfg.cfg";
        #endregion

        #region declaration
        public bool connected = false;
        public DATABASETYPE serverTyp;
        public string ip = "";
        public UInt16 port = 1433;
        public string sid = "";
        public string user = "";

        /// <summary>
        /// Holds the encrypted form: the password property decrypts on read and encrypts on write,
        /// so code should set password, not this field. Both are public, so XmlSerializer writes
        /// both.
        /// </summary>
        public string _password = "";
        public string password
        {
            get
            {
                return EncryptDecrypt.Crypt.Decrypt(_password);
            }
            set
            {
                _password = EncryptDecrypt.Crypt.Encrypt(value);
            }
        }
        public string dbName = "";
        #endregion
    }
}
