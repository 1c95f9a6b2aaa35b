/*
 * Runs the MCU Service window, its background service and the PreMain driver forms end to end
 * against loopback sockets, a PlcStandIn host, a small scripted SMTP responder and a mosquitto
 * process. The constructor points the three static default config paths into a fresh temp folder,
 * and Dispose puts them back and deletes the folder, so each test starts with no saved settings.
 * Private handlers and fields are reached through McuUi, which reads members by name, clicks by
 * handler name, pumps messages and answers message boxes. The collection attribute keeps the tests
 * that use port 8003 from running in parallel with others in that collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using altadex;
using MCUService;
using Xunit;

namespace suite.tests
{
    /// <summary>009 MCU Service: FormMain, the watchdog service and the PreMain driver forms.</summary>
    [Collection("PLC stand-in on port 8003")]
    public class McuServiceTests : IDisposable
    {
        /// <summary>
        /// A GUID in the folder name gives each test instance its own folder, so config files from
        /// different tests never meet.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "mcuservice_" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Field initializers run before the constructor body, so these hold the original static
        /// paths before the constructor replaces them.
        /// </summary>
        readonly string cfg = S_params_MCU.defaultConfig, galbeNixCfg = S_params_GalbeNix.defaultConfig, mqttCfg = Configuration.defaultMQTTConfig;

        public McuServiceTests()
        {
            Directory.CreateDirectory(dir);
            // The defaults are static, so every load or save through them during a test hits the
            // temp folder; FormMain_KeepsTheTargetIp relies on no file being there at first.
            S_params_MCU.defaultConfig = Path.Combine(dir, "MCU_Service.cfg");
            S_params_GalbeNix.defaultConfig = Path.Combine(dir, "GalbeNixDriver.cfg");
            Configuration.defaultMQTTConfig = Path.Combine(dir, "defaultMQTTConfig.cfg");
        }

        public void Dispose()
        {
            S_params_MCU.defaultConfig = cfg;
            S_params_GalbeNix.defaultConfig = galbeNixCfg;
            Configuration.defaultMQTTConfig = mqttCfg;
            // The recursive delete also removes every config file the forms wrote during the test.
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Casts what McuUi.Get returns for the named member; a member of another type throws
        /// InvalidCastException here.
        /// </summary>
        static T Ctl<T>(object form, string name) { return (T)McuUi.Get(form, name); }

        static int FreePort()
        {
            // Binding to port 0 makes the OS choose a free port, which is read back and released;
            // nothing holds it until the test uses it.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        /// <summary>A port that answers and hangs up at once: no SQL Server (a closed port costs SqlClient 15 s).</summary>
        static TcpListener NoSqlServer()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            // Each connection is accepted and closed at once, so the SQL client fails quickly;
            // Stop makes AcceptTcpClient throw SocketException, which ends the loop, and the
            // thread is a background thread so it cannot keep the process alive.
            new Thread(() => { try { while (true) l.AcceptTcpClient().Close(); } catch (SocketException) { } }) { IsBackground = true }.Start();
            return l;
        }

        [Fact]
        public void FormMain_ConnectInstallStopStartDisconnect()
        {
            string share = Path.Combine(Path.GetTempPath(), "SmbFileContainer", "127.0.0.5");
            using (var f = new FormMain())
            {
                f.Show();
                var status = Ctl<CheckBox>(f, "check_service_udp_connected");
                Ctl<TextBox>(f, "txt_ip_service").Text = "127.0.0.5";
                // Connecting must enable the install button before it can be clicked.
                McuUi.Click(f, "btn_mcu_connect_Click");
                Assert.True(Ctl<Button>(f, "btn_service_install").Enabled);

                McuUi.Click(f, "btn_service_install_Click");
                // The refresh timer handler is called directly, so the status checkbox is updated
                // before the assertions instead of on a later tick.
                McuUi.Call(f, "ton_refresh_Tick", null, EventArgs.Empty);
                Assert.True(status.Checked);
                Assert.Equal(Color.Green, status.BackColor);
                Assert.NotEmpty(Directory.GetFiles(Path.Combine(share, "MCU Service")));   // the program folder, copied to the target

                McuUi.Click(f, "btn_service_stop_Click");
                McuUi.Call(f, "ton_refresh_Tick", null, EventArgs.Empty);
                Assert.False(status.Checked);
                Assert.True(Ctl<Button>(f, "btn_service_start").Enabled);

                McuUi.Click(f, "btn_service_start_Click");
                McuUi.Call(f, "ton_refresh_Tick", null, EventArgs.Empty);
                Assert.True(status.Checked);

                // Disconnecting must make the IP box editable again and re-enable connect.
                McuUi.Click(f, "btn_service_disconnect_Click");
                Assert.False(Ctl<TextBox>(f, "txt_ip_service").ReadOnly);
                Assert.True(Ctl<Button>(f, "btn_mcu_connect").Enabled);
            }
            Directory.Delete(share, true);
        }

        [Fact]
        public void FormMain_KeepsTheTargetIp()
        {
            using (var f = new FormMain())
            {
                f.Show();
                // Expected default when no config file exists, which the fresh temp folder
                // guarantees.
                Assert.Equal("192.168.0.100", Ctl<TextBox>(f, "txt_ip_service").Text);   // default, no file yet
                Ctl<TextBox>(f, "txt_ip_service").Text = "127.0.0.7";
                McuUi.Click(f, "btn_mcu_connect_Click");
                // After connecting and closing, the IP must be in the temp config, because the
                // second form reads it back from there.
                f.Close();
            }
            using (var f = new FormMain())
            {
                f.Show();
                Assert.Equal("127.0.0.7", Ctl<TextBox>(f, "txt_ip_service").Text);
            }
        }

        [Fact]
        public void MainService_ReconnectsWhenThePlcComesBack()
        {
            var svc = new MainService();
            // The empty array is cast to object so it reaches OnStart as its one string[] argument
            // instead of being taken as the params array itself.
            McuUi.Call(svc, "OnStart", (object)new string[0]);
            System.ServiceModel.ServiceHost plc = null;
            try
            {
                // The watchdog runs with no PLC for 1.5 s first, so the test covers the reconnect
                // rather than a first connect.
                Thread.Sleep(1500);                                  // no PLC yet: the watchdog notices the lost link
                plc = PlcStandIn.Program.Start(new PlcStandIn.PlcMemory(File.ReadAllLines(
                    Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt"))), "127.0.0.1", 8003);
                var sw = Stopwatch.StartNew();
                while (sw.ElapsedMilliseconds < 20000 && ((C_ads)McuUi.Get(svc, "ads"))._version_act == 0) Thread.Sleep(200);
                var ads = (C_ads)McuUi.Get(svc, "ads");
                // The exact version from the PlcStandIn host must arrive, not just any non-zero
                // value.
                Assert.Equal(20500u, ads._version_act);
                Assert.True(ads.connected());
            }
            finally
            {
                // Stopping in finally ends the service even when an assertion fails; plc is still
                // null if Start threw.
                McuUi.Call(svc, "OnStop");
                if (plc != null) plc.Close();
            }
        }

        [Fact]
        public void PreMain_QueuesControllerDataForTheDatabase()
        {
            var mcu = new TcpListener(IPAddress.Loopback, 0);
            mcu.Start();
            var db = NoSqlServer();
            using (var f = new FormPreMain())
            {
                // The driver is pointed at the test's listener, which plays the MCU it connects
                // to.
                f.pars.devicePort = (ushort)((IPEndPoint)mcu.LocalEndpoint).Port;
                f.pars.devices.AdddevicesRow("MCU 1", "127.0.0.1", false);
                f.pars.db_Server.ip = "127.0.0.1";
                f.pars.db_Server.port = (ushort)((IPEndPoint)db.LocalEndpoint).Port;   // no SQL Server: inserts stay queued
                f.Show();
                // The start button makes the driver connect; AcceptTcpClient below blocks until it
                // does.
                f.btn_start.PerformClick();
                using (var link = mcu.AcceptTcpClient())
                {
                    // one block as on the cyclic channel: header, MCU/TCU/vehicle/segment, data, trailer
                    var hdr = new SPS_Simu.C_blockHeader { block_no = 1, block_cnt = 1, counter = 1, block_len = 16 + 8 + 4 + 4 };
                    // block_len is 16 + 8 + 4 + 4 = 32: a 16-byte header, four 2-byte keys, four
                    // data bytes and four trailer bytes; the 12 bytes below are copied in right
                    // after the header.
                    var frame = hdr.toArray(true);
                    // The little-endian pairs 1,0 / 2,0 / 3,0 / 4,0 become McuKey 1, TcuNo 2,
                    // VehNo 3 and SegID 4 in the expected INSERT, and DE AD BE EF is the data
                    // blob.
                    new byte[] { 1, 0, 2, 0, 3, 0, 4, 0, 0xDE, 0xAD, 0xBE, 0xEF }.CopyTo(frame, 16);
                    link.GetStream().Write(frame, 0, frame.Length);
                    // Pumps messages until the driver has queued at least one insert.
                    McuUi.Pump(() => f.sql.todoInserts.Count > 0);
                }
                var insert = f.sql.todoInserts[0];
                // The queue entry's key is the SQL text; its values are the parameters, @binary0
                // being the data bytes.
                Assert.Equal("INSERT into PreMain ( McuKey, TcuNo, VehNo, SegID, data, TimeDate) VALUES ( 1, 2, 3, 4, @binary0, @binary1)", insert.Key);
                Assert.Equal(new byte[] { 0xDE, 0xAD, 0xBE, 0xEF }, (byte[])insert.Value[0]);
                // The link stays down because the NoSqlServer listener hangs up on every
                // connection.
                Assert.False(f.sql.connected);
                // A second click stops the driver, which must drop its sql object.
                f.btn_start.PerformClick();
                Assert.Null(f.sql);
            }
            mcu.Stop();
            db.Stop();
        }

        [Fact]
        public void FormMail_SendsTheTestMail()
        {
            var smtp = new TcpListener(IPAddress.Loopback, 0);
            smtp.Start();
            var received = new StringBuilder();
            // Scripted SMTP peer: greets with 220, answers 250 to each command, 354 to DATA, then
            // collects message lines up to the lone "." and leaves on QUIT with 221.
            var server = new Thread(() =>
            {
                using (var c = smtp.AcceptTcpClient())
                {
                    var r = new StreamReader(c.GetStream());
                    var w = new StreamWriter(c.GetStream()) { AutoFlush = true, NewLine = "\r\n" };
                    w.WriteLine("220 localhost");
                    for (string line; (line = r.ReadLine()) != null;)
                    {
                        // When the "." arrives, line holds it, so the next WriteLine answers the
                        // end of data with 250.
                        if (line == "DATA") { w.WriteLine("354 go"); while ((line = r.ReadLine()) != ".") received.AppendLine(line); }
                        w.WriteLine(line.StartsWith("QUIT") ? "221 bye" : "250 ok");
                        if (line.StartsWith("QUIT")) break;
                    }
                }
            }) { IsBackground = true };
            server.Start();
            var pars = new S_params_GalbeNix();
            pars.email_pars.sender = "premain@localhost";
            pars.email_pars.receiver.Add("service@localhost");
            pars.email_pars.subject = "PreMain";
            pars.email_pars.server = "127.0.0.1";
            // The port is stored as a string in the mail settings.
            pars.email_pars.port = ((IPEndPoint)smtp.LocalEndpoint).Port.ToString();
            List<string> texts;
            using (var main = new FormPreMain())
            using (var mail = new FormMail(pars, main))
            {
                mail.Show();
                // Answer clicks OK on every message box opened during the click and returns their
                // texts.
                texts = McuUi.Answer(DialogResult.OK, () => McuUi.Click(mail, "btn_test_Click"));
            }
            // Joining up to 5 s lets the responder reach QUIT, so received is complete before it
            // is read.
            server.Join(5000);
            smtp.Stop();
            // Exactly one message box may appear.
            Assert.Equal(new[] { "Test mail sent." }, texts);
            Assert.Contains("Subject: PreMain", received.ToString());
            Assert.Contains("service@localhost", received.ToString());
        }

        [Fact]
        public void FormDBConf_TestReportsTheConnectionError()
        {
            var sql = NoSqlServer();
            // The port comes from the NoSqlServer listener, so the connection test fails quickly.
            var db = new DB_Server_Parameter { ip = "127.0.0.1", port = (ushort)((IPEndPoint)sql.LocalEndpoint).Port, dbName = "PreMain", user = "sa" };
            List<string> texts;
            using (var f = new FormDBConf(null, db))
            {
                f.Show();
                texts = McuUi.Answer(DialogResult.OK, () => McuUi.Click(f, "btn_test_Click"));
            }
            sql.Stop();
            // The box McuUi recorded must have "Error" in Alerts, while its text has to name the
            // host and port tried.
            Assert.Equal(new[] { "Error" }, McuUi.Alerts);
            Assert.Contains("127.0.0.1", texts[0]);
            Assert.Contains(db.port.ToString(), texts[0]);
        }

        [Fact]
        public void Parameters_SavedToAnotherFileLeaveTheDefaultAndAreReadBackWhole()
        {
            var pars = new S_params_MCU { serviceIP = "127.0.0.9" };
            // Writes to the default path, which the constructor moved into the temp folder.
            S_params_MCU.saveParams(S_params_MCU.defaultConfig, pars);
            string copy = Path.Combine(dir, "copy.cfg");
            // Saving to another file must leave the default file's IP untouched, as the next two
            // lines check.
            S_params_MCU.saveParams(copy, new S_params_MCU { serviceIP = "127.0.0.10" });
            Assert.Equal("127.0.0.9", S_params_MCU.loadParams(S_params_MCU.defaultConfig).serviceIP);
            Assert.Equal("127.0.0.10", S_params_MCU.loadParams(copy).serviceIP);

            // a shorter database setting over a longer one
            string db = Path.Combine(dir, "db.cfg");
            DB_Server_Parameter.saveParams(db, new DB_Server_Parameter { ip = "127.0.0.1", dbName = "a long database name", password = "a long password" });
            // The shorter values are written over the longer ones; the read-back must hold them
            // alone, with nothing left of the first write.
            DB_Server_Parameter.saveParams(db, new DB_Server_Parameter { ip = "127.0.0.1", dbName = "db", password = "pw" });
            var back = DB_Server_Parameter.loadParams(db);
            Assert.Equal("db", back.dbName);
            Assert.Equal("pw", back.password);
        }

        [Fact]
        public void Mqtt_Tls12IsTakenFromTheStoredProtocolName()
        {
            // The stored name includes the type prefix, and parsing it must still give TLSv1_2.
            Assert.Equal(uPLibrary.Networking.M2Mqtt.MqttSslProtocols.TLSv1_2, new C_MQTT().getMqttSslProtocols("MqttSslProtocols.TLSv1_2"));
        }

        [Fact]
        public void GroupData_ReadsTheItemAfterASigned3ByteValue()
        {
            var group = new Configuration.GroupConfig("g");
            group.items.Add(new Configuration.ValueConfig(true, Configuration.DATATYPE.Signed_Int_3_Byte));
            group.items.Add(new Configuration.ValueConfig(true, Configuration.DATATYPE.Byte_Unsigned));
            int pos = 0;
            // Bytes 5,0,0 form the signed 3-byte value 5 + 0×256 + 0×65536 = 5, so byte 7 at index
            // 3 is read as the second item; pos is passed by ref and moved past what is read.
            var gd = new Configuration.GroupData(1, new byte[] { 5, 0, 0, 7 }, group, ref pos);
            // The 3-byte value comes back boxed as int, the single byte as byte.
            Assert.Equal((object)5, gd.SingleValues[0].Value);
            Assert.Equal((object)(byte)7, gd.SingleValues[1].Value);
        }

        [Fact]
        public void FormIOT_ConnectsToTheMqttBroker()
        {
            int port = FreePort();
            // Runs mosquitto verbose on a free port; it must be on PATH, and its log goes to
            // stderr, which is captured.
            var broker = Process.Start(new ProcessStartInfo("mosquitto", "-v -p " + port) { UseShellExecute = false, RedirectStandardError = true });
            var log = new StringBuilder();
            // The handler runs on another thread, so every use of log is under the same lock.
            broker.ErrorDataReceived += (s, e) => { lock (log) log.AppendLine(e.Data); };
            broker.BeginErrorReadLine();
            try
            {
                var opts = new Configuration.C_mqtt_options { HostName = "127.0.0.1", Port = (ushort)port, SslTslProtocol = 0 };
                // The broker settings are saved where FormIOT reads them, with SslTslProtocol 0.
                Configuration.saveConfig(Configuration.defaultMQTTConfig, opts, typeof(Configuration.C_mqtt_options));
                // Gives the broker 500 ms to start listening.
                Thread.Sleep(500);
                using (var f = new FormIOT(new S_params_GalbeNix()))
                {
                    f.Show();
                    // The button makes the form connect and show the settings, whose JSON text
                    // must contain the host.
                    McuUi.Click(f, "button2_Click");
                    Assert.Contains("\"HostName\": \"127.0.0.1\"", Ctl<TextBox>(f, "textBox1").Text);
                }
                // Gives the broker time to write the connect and subscribe lines to its log.
                Thread.Sleep(300);
                lock (log) Assert.Contains("New client connected from 127.0.0.1", log.ToString());
                lock (log) Assert.Contains("Received SUBSCRIBE from", log.ToString());   // the settings topic
            }
            finally
            {
                // The broker is killed in finally so it never outlives a failed test.
                broker.Kill();
                broker.WaitForExit();
            }
        }
    }
}
