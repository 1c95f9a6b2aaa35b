/*
 * Wraps reads, writes and state changes on a PLC over ADS through one of two transports, chosen by
 * pars.ads_mode. When it is true, a WCF client talks plain HTTP to an ADS web service; when it is
 * false, a direct TcAdsClient is used. Every access method branches on that flag, so pars must
 * match the channel that open set up, and open (or openWcf) must succeed before any read or write.
 * On the direct path each access creates a variable handle by name, uses it and deletes it. Some
 * methods swallow failures and return 0, null or false, while others let exceptions reach the
 * caller.
 */
using dravivio;
using altadex.TcAdsService;
using ServiceManagement;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceModel;
using TwinCAT.Ads;

namespace altadex
{
    /// <summary>
    /// Klasse zum Vereinfachen der Kommunikation mit der Steuerung per ADS
    /// </summary>
    public class C_ads
    {
        /// <summary>
        /// WCF-Client
        /// </summary>
        private TcAdsServiceSimplexClient wcfClient;
        /// <summary>
        /// ADS-Client
        /// </summary>
        TcAdsClient ADSClient;

        /// <summary>
        /// Verbindung steht
        /// </summary>
        public bool rdy = false;

        /// <summary>
        /// Version des Programms in der SPS
        /// [31...24] <Ignoriert>
        /// [23...16] Major
        /// [15...8]  Minor
        /// [7...0]   Build
        /// </summary>
        public uint _version_act = 0;
        /// <summary>
        /// Reads GVL.Version (10 bytes of text) once and caches the number in _version_act. Because
        /// 0 means not yet read, a failed or unparsable read is retried on every access, and
        /// writing 0 through the setter forces a new read. The text needs at least three
        /// dot-separated parts. Each part is formatted as two decimal digits and the parts are
        /// joined, so "3.1.12" becomes the text "030112", which parse2uint turns into the cached
        /// number. A part above 99 adds digits instead of staying in two.
        /// </summary>
        public uint version_act
        {
            get
            {
                if (_version_act == 0)
                {
                    var reader = getReader(10, "GVL.Version");
                    if (reader != null)
                    {
                        _version_str = readText(reader, 10);
                        string[] _vers_p = _version_str.Split('.');
                        if (_vers_p.Length > 2)
                            _version_act = DRAVIVIO.parse2uint(string.Format("{0:D2}{1:D2}{2:D2}",
                                                DRAVIVIO.parse2uint(_vers_p[0]),
                                                DRAVIVIO.parse2uint(_vers_p[1]),
                                                DRAVIVIO.parse2uint(_vers_p[2])));
                    }
                    else
                    {
                        // A failed read (null reader) resets both fields, which makes connected()
                        // report false in WCF mode.
                        _version_act = 0;
                        _version_str = "0";
                    }
                }
                return _version_act;
            }
            set { _version_act = value; }
        }

        ///<summary>
        ///Gibt die SPS-Version in Textform zurück
        ///</summary>
        private string readText(BinaryReader r, int length)
        {
            // Decodes length bytes as UTF-8 and keeps the text before the first NUL. With no NUL
            // at all the result is empty, so a version filling all ten bytes reads as "" and
            // version_act stays 0.
            var s = System.Text.Encoding.UTF8.GetString(r.ReadBytes(length));
            var p = s.IndexOf("\x0000");
            if (p < 0) return string.Empty;
            return s.Substring(0, p);
        }        
        
        /// <summary>
        /// Version text from the last successful read in version_act; "0" until then and after a
        /// failed read.
        /// </summary>
        public string _version_str = "0";
        /// <summary>
        /// Optionen
        /// </summary>
        public CAdsParams pars;

        /// <summary>
        /// Erforderliche cmd-Befehle (setStatus)
        /// </summary>
        public enum cmds
        {  /// <summary>Flachstrang generieren</summary>
            /// <summary>
            /// Each value is a single bit, so several can be ORed and cast into the 16-bit word
            /// that writeCMD sends; the largest, 0x8000, is the top bit of that word.
            /// </summary>
            cmd_fill_plant = 1,
            /// <summary>konfigurieren Segmente</summary>
            cmd_seg_connect = 2,
            /// <summary>Checken des LVDT...</summary>
            cmd_ceck_dis = 4,
            /// <summary>Sollwerte an Feldzaune senden</summary>
            cmd_set_fz_cmds = 8,
            /// <summary>Flachstrang-Werte aktualisieren</summary>
            cmd_refresh_all_fz = 0x10,
            /// <summary>TCRT neu starten</summary>
            cmd_restart_tcrt = 0x20,
            /// <summary>Simulationsmodus</summary>
            cmd_simu_mode = 0x80,
            /// <summary>Wert wird im nichtflüchtigen Speicher abgelegt.</summary>
            cmd_persistent = 0x100,
            /// <summary>Die Checksumme des Blocks wird im nichtflüchtigen Speicher abgelegt. Der Speicherbereich Daten muss bereits den Vorliegenden Block beinhalten.</summary>
            cmd_calc_crc = 0x200,
            /// <summary>wartet Greifer (cmd_wait...)</summary>
            cmd_wait = 0x400,
            /// <summary>reset GLVs and FZs</summary>
            cmd_reset = 0x800,
            /// <summary>reload TCPMsgBox    /0x1000</summary>
            cmd_init_tcp = 0x1000,
            /// <summary>GVLs und Feldzäune neu organisieren    /0x2000</summary>
            cmd_reorgenize = 0x2000,
            /// <summary>Kopie Flachstrang in Check-Array</summary>
            cmd_copy_segs = 0x4000,
            /// <summary>Backup Vehicle-/Segment-Plantparams</summary>
            cmd_backup_segs = 0x8000
        }

        /// <summary>
        /// Text of the last open attempt in WCF mode, extended with " ... " and the failure reason;
        /// it is static, so all instances share it.
        /// </summary>
        public static string adsFault = "";

        /// <summary>
        /// Konstruktor
        /// </summary>
        public C_ads(S_params pars)
        {
            // Both constructors create an unconnected TcAdsClient even for WCF mode; no connection
            // is made until open.
            this.pars = new CAdsParams(pars);
            this.ADSClient = new TcAdsClient();
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public C_ads(CAdsParams pars)
        {
            this.pars = pars;
            this.ADSClient = new TcAdsClient();
        }

        /// <summary>
        /// Prüfen Verbindung
        /// </summary>
        public bool connected()
        {
            bool res;
            // In WCF mode a cached non-zero version_act is returned without contacting the PLC, so
            // after the first good read only the channel state is actually checked.
            if (pars.ads_mode)
            {
                if (wcfClient != null)
                {
                    if (wcfClient.State == CommunicationState.Opened)
                    {
                        try { res = version_act != 0; } catch { res = false; }
                    }
                    else return false;
                }
                else return false;
            }
            else
            {
                if (ADSClient == null) return false;
                try
                {
                    // Direct mode proves the link by reading one byte of GVL.mcu_state; the
                    // finally releases the handle even when the read throws.
                    int handle = ADSClient.CreateVariableHandle("GVL.mcu_state");
                    try { res = ADSClient.ReadAny(handle, typeof(byte)) != null; }
                    finally { ADSClient.DeleteVariableHandle(handle); }
                }
                catch { res = false; }
            }
            return res;
        }

        /// <summary>
        /// Starten SPS
        /// </summary>
        public void run()
        {
            if (pars.ads_mode)
            {
                // The current DeviceState is read back and sent with the new AdsState, so only the
                // ADS state changes. Nothing is caught here, so transport errors reach the caller.
                TcAdsService.StateInfo si = new TcAdsService.StateInfo();
                si.AdsState = TcAdsService.AdsState.Run;
                si.DeviceState = wcfClient.ReadState("", pars.ads_port_wcf).DeviceState;
                wcfClient.WriteControl1("", pars.ads_port_wcf, si);
                return;
            }
            // The direct path acts on whatever port the client connected to in open.
            var curr = ADSClient.ReadState();
            var si1 = new TwinCAT.Ads.StateInfo(TwinCAT.Ads.AdsState.Run, curr.DeviceState);
            ADSClient.WriteControl(si1);
        }

        /// <summary>
        /// SPS neu starten
        /// </summary>
        public void reset(int port)
        {
            // The port argument is used only on the WCF path; the direct path uses the connected
            // port. As in run, only AdsState changes.
            if (pars.ads_mode)
            {
                TcAdsService.StateInfo si = new TcAdsService.StateInfo();
                si.AdsState = TcAdsService.AdsState.Reset;
                si.DeviceState = wcfClient.ReadState("", port).DeviceState;
                wcfClient.WriteControl1("", port, si);
                return;
            }
            var curr = ADSClient.ReadState();
            var si1 = new TwinCAT.Ads.StateInfo(TwinCAT.Ads.AdsState.Reset, curr.DeviceState);
            ADSClient.WriteControl(si1);
        }

        /// <summary>
        /// SPS stoppen
        /// </summary>
        public void stop(int port)
        {
            // Same pattern as reset, with AdsState.Stop.
            if (pars.ads_mode)
            {
                TcAdsService.StateInfo si = new TcAdsService.StateInfo();
                si.AdsState = TcAdsService.AdsState.Stop;
                si.DeviceState = wcfClient.ReadState("", port).DeviceState;
                wcfClient.WriteControl1("", port, si);
                return;
            }
            var curr = ADSClient.ReadState();
            var si1 = new TwinCAT.Ads.StateInfo(TwinCAT.Ads.AdsState.Stop, curr.DeviceState);
            ADSClient.WriteControl(si1);
        }

        /// <summary>
        /// Verbindung trennen
        /// </summary>
        public void close()
        {
            rdy = false;

            // The WCF client is closed but kept, so connected() afterwards sees a state other than
            // Opened and returns false.
            if (wcfClient != null)
                wcfClient.Close();

            if (ADSClient != null)
            {
                ADSClient.Dispose();
                // A fresh, unconnected client replaces the disposed one, so open can Connect again
                // and the null checks elsewhere still pass.
                ADSClient = new TcAdsClient();
            }
        }

        /// <summary>
        /// Verbindung zur SPS herstellen
        /// </summary>
        public bool open(S_params gPars, ConsoleWrite logWrite)
        {
            // A non-null gPars replaces the current options; with null, the options from the
            // constructor or a previous open are kept.
            if (gPars != null)
            {
                this.pars = new CAdsParams(gPars);
            }
            try
            {
                if (pars.ads_mode)
                {
                    PingReply reply = null;
                    // Up to three pings of one second each, stopping at the first success.
                    // Ping.Send throws for an unresolvable host, and the outer catch logs that.
                    for (var i = 0; i < 3; i++)
                    {
                        reply = new Ping().Send(pars.ads_wcf_ip, 1000);
                        if (reply.Status == IPStatus.Success) break;
                    }
                    if (reply.Status == IPStatus.Success)
                    {
                        adsFault = "Try to connect via WCF client";
                        // The service is reached over plain HTTP on port 8003 with no transport
                        // security.
                        wcfClient = new TcAdsServiceSimplexClient(new BasicHttpBinding(BasicHttpSecurityMode.None),
                                    new EndpointAddress("http://" + pars.ads_wcf_ip + ":8003/TwinCAT/Ads/Wcf/TcAdsService/UnsecBasicHttp"));
                        wcfClient.Open();
                        try
                        {
                            var service = new ServiceCheck(pars.ads_wcf_ip, "administrator", "PASSWORD_PLACEHOLDER");
                            service.scan(true);
                            // The service status is only logged; it does not decide the result.
                            if (logWrite != null)
                                logWrite("msg_0000", new object[] { string.Format("Status of {0} is: {1}", service.serviceNameToSet, service.status.ToString()) }, Color.Black, true);
                            // This is the first read of version_act. A result of 0 means the PLC
                            // data could not be read, so open fails with adsFault extended.
                            if (version_act == 0)
                            {
                                adsFault += " ... Can't read MCU data";
                                return false;
                            }
                        }
                        catch (Exception ex) 
                        {
                            adsFault += " ... " + ex.Message;
                            return false; 
                        }
                        // getValue catches its own exceptions and returns 0, so this read cannot
                        // make open fail; its result is discarded.
                        getValue("GVL.act_params.max_veh_types", typeof(byte));
                    }
                    else
                    {
                        // No ping was answered, so the localized msg_0060 text, filled with the
                        // target address, becomes adsFault.
                        adsFault = CLang.getMsgStrings("msg_0060", new object[] { pars.ads_wcf_ip });
                        if (logWrite != null) logWrite("msg_0060", new object[] { pars.ads_wcf_ip }, Color.LightPink, true);
                        return false;
                    }
                }
                else
                {
                    // An AMS id containing "local" or "lokal" selects the local router; anything
                    // else goes to Connect as a Net ID string. The port text goes through
                    // parse2int.
                    if (pars.ads_amsId.Contains("local") || pars.ads_amsId.Contains("lokal"))
                        ADSClient.Connect(AmsNetId.Local, DRAVIVIO.parse2int(pars.ads_port));
                    else
                        ADSClient.Connect(pars.ads_amsId, DRAVIVIO.parse2int(pars.ads_port));
                    getValue("GVL.act_params.max_veh_types", typeof(byte));
                }
            }
            catch (System.Exception ex)
            {
                // Catches what the inner handlers do not, for both transports: the exception is
                // logged and open returns false, without adding to adsFault.
                if (logWrite != null) logWrite("msg_0000", new object[] { ex.Message }, Color.LightPink, true);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the WCF channel like open does, but checks it by reading one byte of GVL.mcu_state
        /// instead of the version. It leaves adsFault, version_act and the log untouched, and any
        /// failure returns false.
        /// </summary>
        public bool openWcf()
        {
            try
            {
                PingReply reply = null;
                for (var i = 0; i < 3; i++)
                {
                    reply = new Ping().Send(pars.ads_wcf_ip, 1000);
                    if (reply.Status == IPStatus.Success) break;
                }
                if (reply.Status == IPStatus.Success)
                {
                    wcfClient = new TcAdsServiceSimplexClient(new BasicHttpBinding(BasicHttpSecurityMode.None),
                                        new EndpointAddress("http://" + pars.ads_wcf_ip + ":8003/TwinCAT/Ads/Wcf/TcAdsService/UnsecBasicHttp"));
                    wcfClient.Open();
                    var res_state = wcfClient.Read1("", pars.ads_port_wcf, "GVL.mcu_state", 1);
                }
                else return false;
            }
            catch { return false; };

            return true;
        }

        /// <summary>
        /// Prüft, ob ein Datenblock (GVL.mcu_state) von der SPS gelesen werden kann
        /// </summary>
        public bool checkStream()
        {
            // A one-byte read of GVL.mcu_state must return exactly one byte; exceptions are
            // printed and give false.
            try { return getBytes("GVL.mcu_state", 1).Length == 1; }
            catch (Exception ex) { Console.WriteLine(ex.Message); return false; }
        }

        /// <summary>
        /// schreibt 16-Bit-cmd-Befehl in SPS
        /// </summary>
        public void writeCMD(ushort cmd)
        {
            // Goes through the ushort writeValue overload, which swallows every exception, so a
            // failed command write is silent.
            writeValue("GVL.setStatus", cmd);
        }

        /// <summary>
        /// schreibt Objekt byte[] in SPS
        /// </summary>
        public void writeStream(string variableName, string buffer, int len)
        {
            // Builds a field of len bytes: at most len - 1 characters are copied and the unused
            // chars stay '\0'. With len = 5 and "AB" the chars are A, B, 0, 0, encoded to four
            // bytes and resized to five, with the last byte zero. len must be at least 1, since
            // new char[-1] throws.
            var _buffer = new char[len - 1];
            buffer.CopyTo(0, _buffer, 0, Math.Min(len - 1, buffer.Length));

            var _buffer_ = System.Text.Encoding.UTF8.GetBytes(_buffer);
            // Pads with zeros when the UTF-8 text is shorter than len. Characters that take
            // several bytes can make it longer, and then Resize cuts it to len bytes.
            Array.Resize(ref _buffer_, len);

            writeStream(variableName, _buffer_);
        }

        /// <summary>
        /// schreibt Objekt byte[] in SPS
        /// </summary>
        public void writeStream(string variableName, byte[] buffer)
        {
            if (pars.ads_mode)
            {
                // The WCF write is not inside a try, so failures reach the caller here, unlike in
                // the AdsStream overload.
                this.wcfClient.Write1("", pars.ads_port_wcf, variableName, buffer);
                return;
            }
            var stream = new AdsStream(buffer);
            // The bool result of the AdsStream overload is discarded.
            writeStream(variableName, stream);
        }

        /// <summary>
        /// schreibt AdsStream in SPS
        /// </summary>
        public bool writeStream(string variableName, AdsStream stream)
        {
            // Returns true only when the write finished; exceptions are printed with the variable
            // name and give false.
            bool res = false;
            try
            {
                if (pars.ads_mode)
                {
                    this.wcfClient.Write1("", pars.ads_port_wcf, variableName, stream.ToArray());
                }
                else
                {
                    var handle = ADSClient.CreateVariableHandle(variableName);              // get Variable
                    // Writes the whole stream, from offset 0 for its full Length.
                    ADSClient.Write(handle, stream,
                                        0,                                                  // Atrribute offset
                                        (int)stream.Length);                                // Attribute length
                    ADSClient.DeleteVariableHandle(handle);
                }
                res = true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Variable: " + variableName + Environment.NewLine + ex.Message);
            }
            return res;
        }

        /// <summary>
        /// Works in WCF mode only: it prints the current state, then returns the device info. On
        /// any failure it returns an empty DeviceInfo, and the cid text tags the console message.
        /// </summary>
        public TcAdsService.DeviceInfo getDeviceInfo()
        {
            try
            {
                var curr = wcfClient.ReadState("", pars.ads_port_wcf);
                Console.WriteLine("si.DeviceState {0}", curr.DeviceState);
                Console.WriteLine("si.AdsState {0}", curr.AdsState);

                return wcfClient.ReadDeviceInfo("", pars.ads_port_wcf);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + " cid=0x0401");
                return new TcAdsService.DeviceInfo();
            }
        }

        /// <summary>
        /// Attribute abrufen aus Message
        /// </summary>
        public BinaryReader getReader(int len, string variableName)
        {
            // Returns a reader positioned at the first byte, or null when the read failed;
            // version_act relies on that null to detect a dead link.
            AdsBinaryReader packageReader = null;
            try
            {
                if (pars.ads_mode)
                {
                    var r = wcfClient.Read1("", pars.ads_port_wcf, variableName, len);
                    var readStream = new AdsStream(r) { Position = 0L };
                    packageReader = new AdsBinaryReader(readStream);
                    return packageReader;
                }

                // The reader is created over the empty stream before the read fills that same
                // stream. The position is rewound afterwards so reads start at byte 0.
                var handle01 = ADSClient.CreateVariableHandle(variableName);         // get Variable
                var readStream1 = new AdsStream(len);                                // create empty Stream
                packageReader = new AdsBinaryReader(readStream1);                          // create Reader
                ADSClient.Read(handle01, readStream1, 0, len);
                ADSClient.DeleteVariableHandle(handle01);
                readStream1.Position = 0L;
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message + " cid=0x0402");
            }
            return packageReader;
        }

        /// <summary>
        /// Only this overload swallows exceptions; the uint, int and byte overloads below let them
        /// reach the caller.
        /// </summary>
        public void writeValue(string variableName, ushort value)
        {
            try
            {
                if (pars.ads_mode)
                {
                    wcfClient.Write1("", pars.ads_port_wcf, variableName, DRAVIVIO.GetBytes(value, true));
                    return;
                }
                // On the direct path WriteAny writes the value according to its C# type, so the
                // overload chosen must match the size of the PLC variable.
                var handle001 = ADSClient.CreateVariableHandle(variableName);         // get Variable
                ADSClient.WriteAny(handle001, value);
                ADSClient.DeleteVariableHandle(handle001);
            }
            catch { }
        }

        public void writeValue(string variableName, uint value)
        {
            if (pars.ads_mode)
            {
                wcfClient.Write1("", pars.ads_port_wcf, variableName, DRAVIVIO.GetBytes(value, true));
                return;
            }
            var handle001 = ADSClient.CreateVariableHandle(variableName);         // get Variable
            ADSClient.WriteAny(handle001, value);
            ADSClient.DeleteVariableHandle(handle001);
        }

        public void writeValue(string variableName, int value)
        {
            if (pars.ads_mode)
            {
                wcfClient.Write1("", pars.ads_port_wcf, variableName, DRAVIVIO.GetBytes(value, true));
                return;
            }
            var handle001 = ADSClient.CreateVariableHandle(variableName);         // get Variable
            ADSClient.WriteAny(handle001, value);
            ADSClient.DeleteVariableHandle(handle001);
        }

        public void writeValue(string variableName, byte value)
        {
            if (pars.ads_mode)
            {
                var acc = DRAVIVIO.GetBytes(value, true);
                wcfClient.Write1("", pars.ads_port_wcf, variableName, acc);
                return;
            }
            var handle001 = ADSClient.CreateVariableHandle(variableName);         // get Variable
            ADSClient.WriteAny(handle001, value);
            ADSClient.DeleteVariableHandle(handle001);
        }

        /// <summary>
        /// Typ32 von SPS abrufen
        /// </summary>
        public long getValue(string valueName, Type typ)
        {
            long res;
            try
            {
                if (pars.ads_mode)
                {
                    // In WCF mode the byte count comes from the type name: 4 for UInt32 and Int32,
                    // 2 for UInt16 and Int16, and one unsigned byte for every other type. So
                    // typeof(sbyte) holding -1 returns 255, and typeof(long) reads only one byte.
                    switch (typ.ToString())
                    {
                        case "System.UInt32":
                            var ints = wcfClient.Read1("", pars.ads_port_wcf, valueName, 4);
                            res = DRAVIVIO.ToUInt32(ints, 0, true);
                            break;

                        case "System.Int32":
                            var intsInt = wcfClient.Read1("", pars.ads_port_wcf, valueName, 4);
                            res = DRAVIVIO.ToInt32(intsInt, 0, true);
                            break;

                        case "System.UInt16":
                            var shorts = wcfClient.Read1("", pars.ads_port_wcf, valueName, 2);
                            res = DRAVIVIO.ToUInt16(shorts, 0, true);
                            break;

                        case "System.Int16":
                            var shortsInt = wcfClient.Read1("", pars.ads_port_wcf, valueName, 2);
                            res = DRAVIVIO.ToInt16(shortsInt, 0, true);
                            break;

                        default:
                            var _res = wcfClient.Read1("", pars.ads_port_wcf, valueName, 1);
                            res = (byte)_res[0];
                            break;
                    }
                }
                else
                {
                    // Direct mode lets ReadAny decode the value by typ and converts the result
                    // with parse2long.
                    var handle001 = ADSClient.CreateVariableHandle(valueName);        // get Variable
                    res = DRAVIVIO.parse2long(ADSClient.ReadAny(handle001, typ));
                    ADSClient.DeleteVariableHandle(handle001);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                // Any failure returns 0, which callers cannot tell apart from a real 0.
                res = 0;
            }
            return res;
        }

        /// <summary>
        /// Werteblock von SPS abrufen
        /// </summary>
        public byte[] getBytes(string variableName, int len, int offset = 0)
        {
            if (pars.ads_mode)
            {
                // WCF mode ignores offset and reads len bytes from the start of the variable.
                return wcfClient.Read1("", pars.ads_port_wcf, variableName, len);
            }
            var setPointHandle = ADSClient.CreateVariableHandle(variableName);            // get Variable
            // In direct mode the stream holds offset + len bytes, the read lands at offset, and
            // the position moves there before reading. With offset 4 and len 2 the stream is 6
            // bytes long and bytes 4 and 5 are returned. Exceptions reach the caller.
            var getStream = new AdsStream(offset + len);                              // create empty Stream
            var getReader = new AdsBinaryReader(getStream);                                  // create Reader
            ADSClient.Read(setPointHandle, getStream, offset, len);                // get data
            ADSClient.DeleteVariableHandle(setPointHandle);
            getStream.Position = offset;                                                  // Stream position set to offset
            return getReader.ReadBytes(len);
        }

        public byte[] getBytes(int len, int port, int indexGroup, int offset = 0)
        {
            if (pars.ads_mode)
            {
                // Reads len bytes at indexGroup and offset on the given port through the service.
                return wcfClient.Read2("", port, indexGroup, offset, len);
            }
            Byte[] bytes = new Byte[1];
            return bytes;
        }

        /// <summary>
        /// konfigurierbare Optionen
        /// </summary>
        public class CAdsParams
        {
            /// <summary>
            /// true selects the WCF transport, false the direct TcAdsClient.
            /// </summary>
            public bool ads_mode = true;
            /// <summary>ADS-Port (standard: 851)</summary>
            public int ads_port_wcf = 851;
            /// <summary> ADS-Port (standard: 851)</summary>
            public int ads_port = 851;
            /// <summary>lokal oder IP-adress</summary>
            public string ads_wcf_ip = "127.0.0.1";
            /// <summary>lokal oder AMS-Id</summary>
            public string ads_amsId = "local";
            public ushort datalen;
            public ushort textlen;

            public CAdsParams() { }
            /// <summary>
            /// The one-argument constructors set a single field and keep the defaults for the rest.
            /// </summary>
            public CAdsParams(bool ads_mode)
            {
                this.ads_mode = ads_mode;
            }
            public CAdsParams(string ads_wcf_ip)
            {
                this.ads_wcf_ip = ads_wcf_ip;
            }
            public CAdsParams(S_params pars)
            {
                // Copies all connection options from S_params; open builds a new instance this way
                // whenever it gets non-null parameters.
                this.ads_mode = pars.ads_mode;
                this.ads_port_wcf = pars.ads_port_wcf;
                this.ads_port = pars.ads_port;
                this.ads_wcf_ip = pars.ads_wcf_ip;
                this.ads_amsId = pars.ads_amsId;
                this.datalen = pars.datalen;
                this.textlen = pars.textlen;
            }
        }
    }
}
