/*
 * Connects to an MQTT broker with options loaded from a configuration file, listens on one
 * parameter topic and reads vehicle records from a controller over ADS on a background thread. The
 * constructor loads the options, and open then builds the client, connects, subscribes and starts
 * the polling thread, so the options must be in place before open is called. A message on the
 * parameter topic replaces and saves the options and clears bRunning, which ends the polling loop;
 * close also clears bRunning. ads starts null, so the owner has to assign it before any records
 * are read.
 */
using System;
using System.Collections.Generic;
using System.Text;
using uPLibrary.Networking.M2Mqtt;
using uPLibrary.Networking.M2Mqtt.Messages;
using altadex;
using System.Threading;
using System.IO;
using Newtonsoft.Json;

namespace MCUService
{
    public class C_MQTT
    {
        /// <summary>
        /// This field is replaced by a new object each time a parameter message arrives, so don't
        /// keep a reference to an older instance.
        /// </summary>
        public Configuration.C_mqtt_options options;
        public uPLibrary.Networking.M2Mqtt.MqttClient mqttClient = null;
        private string clientId;
        private string hostName = System.Net.Dns.GetHostName();
        private Thread adsThread;
        /// <summary>
        /// This starts null. VehDataFromMCU calls it directly, so the owner has to assign a
        /// connection first.
        /// </summary>
        public C_ads ads = null;
        /// <summary>
        /// close and a parameter message both set this to false. The loop in getVehData runs only
        /// while it is true, so it has to be true when open starts the thread.
        /// </summary>
        public bool bRunning = false;
        /// <summary>
        /// This is a one-shot request: getVehData clears it before each read, so setting it once
        /// gives exactly one read.
        /// </summary>
        private bool bPublish = false;

        //Error List
        DSet.ErrorListDataTable ErrorList = new DSet.ErrorListDataTable();

        public C_MQTT()
        {
            // On a null result the defaults of a fresh options object are used instead.
            object objectInstance = Configuration.loadConfig(Configuration.defaultMQTTConfig, typeof(Configuration.C_mqtt_options));
            if (objectInstance == null)
            {
                options = new Configuration.C_mqtt_options();
            }
            else
            {
                options = (Configuration.C_mqtt_options)objectInstance;
            }
        }
        public MqttSslProtocols getMqttSslProtocols(string mqttSslProtocol)
        {
            // The match is on the exact text with its prefix: "MqttSslProtocols.TLSv1_2" gives
            // TLSv1_2, but plain "TLSv1_2" falls to default. Any unmatched text, null included,
            // yields None.
            switch (mqttSslProtocol)
            {
                case "MqttSslProtocols.None":
                    return MqttSslProtocols.None;
                case "MqttSslProtocols.SSLv3":
                    return MqttSslProtocols.SSLv3;
                case "MqttSslProtocols.TLSv1_0":
                    return MqttSslProtocols.TLSv1_0;
                case "MqttSslProtocols.TLSv1_1":
                    return MqttSslProtocols.TLSv1_1;
                case "MqttSslProtocols.TLSv1_2":
                    return MqttSslProtocols.TLSv1_2;
                default:
                    return MqttSslProtocols.None;
            }
        }
        public void open()
        {

            // A client still connected from an earlier open gets close, which only clears bRunning
            // so that the old polling thread exits. The old client object is then replaced below.
            if (mqttClient != null)
            {
                if (mqttClient.IsConnected)
                {
                    close();
                }
            }
            System.Security.Cryptography.X509Certificates.X509Certificate caCert = null;
            // Both certificates are optional and are looked up relative to the working directory.
            // A missing file leaves the value null.
            if (File.Exists("caCert.cer"))
            {
                caCert = new System.Security.Cryptography.X509Certificates.X509Certificate("caCert.cer");
            }

            System.Security.Cryptography.X509Certificates.X509Certificate cert = null;
            if (File.Exists("clientCert.cer"))
            {
                cert = new System.Security.Cryptography.X509Certificates.X509Certificate("clientCert.cer");
            }

            // Any SslTslProtocol above zero turns on the secure connection. The protocol version
            // comes from the MqttSslProtocol string.
            mqttClient = new MqttClient(options.HostName, options.Port, options.SslTslProtocol>0, caCert, cert, this.getMqttSslProtocols(options.MqttSslProtocol));
            mqttClient.MqttMsgPublishReceived += new MqttClient.MqttMsgPublishEventHandler(mqttClient_MqttMsgPublishReceived);
            // Each open uses a new random client id, so the broker sees every reconnect as a new
            // client.
            clientId = Guid.NewGuid().ToString();
            // An empty user name or password is sent as null, so no credentials are presented for
            // it. The will settings and clean-session flag come straight from options.
            mqttClient.Connect(clientId, options.UserName=="" ? null : options.UserName, options.Password == "" ? null : options.Password, options.WillRetain, options.WillQosLevel, options.WillFlag, options.WillTopic.topicString, options.WillMessage, options.CleanSession, options.KeepAlivePeriod);
            subscribe(this, EventArgs.Empty);
            // A new polling thread is created on each open and runs above normal priority.
            adsThread = new Thread(getVehData);
            adsThread.Priority = ThreadPriority.AboveNormal;
            adsThread.Start();

        }
        public void close()
        {
            bRunning = false;
        }
        private void mqttClient_MqttMsgPublishReceived(object sender, MqttMsgPublishEventArgs e)
        {
            // handle message received
            string str = System.Text.Encoding.UTF8.GetString(e.Message);
            // Only the parameter topic is acted on. Payloads on any other topic are decoded as
            // UTF-8 and then ignored.
            if (e.Topic == options.ParameterTopic)
            {
                // The current options are passed in along with the text. The result is saved to
                // the default configuration path and the polling loop is stopped. Host, port and
                // credentials are read only in open, so new connection settings take effect only
                // after the next open.
                options = (Configuration.C_mqtt_options)Configuration.stringToParams(str, typeof(Configuration.C_mqtt_options), options);
                Configuration.saveConfig(Configuration.defaultMQTTConfig, options, typeof(Configuration.C_mqtt_options));
                close();
            }
        }
        private void subscribe(object sender, EventArgs e)
        {
            // This subscribes to one topic at QoS 2 (exactly once). The two arrays pair topics
            // with levels by index, so they must keep the same length.
            mqttClient.Subscribe(new string[] { options.ParameterTopic }, new byte[] { MqttMsgBase.QOS_LEVEL_EXACTLY_ONCE });
        }
        private void getVehData()
        {
            
            // The flags are checked continuously, and the thread ends on the first check after
            // bRunning becomes false.
            while (bRunning)
            {
                if (bPublish)
                {
                    bPublish = false;
                    System.Collections.Generic.List<Configuration.C_Vehicle> vehicles=new List<Configuration.C_Vehicle>();
                    VehDataFromMCU(vehicles);
                }
            }
        }
        #region read Vehicles from ADS
        /// <summary>
        /// Reads the vehicle count and the extended-length setting, then one block of 64 bytes per
        /// vehicle, and decodes each record in a fixed field order. Returns the count read, or -1
        /// if any read or cast throws.
        /// </summary>
        public int VehDataFromMCU(List<Configuration.C_Vehicle> vehicles)
        {

            List<UInt16> errorCodes = new List<UInt16>();
            try
            {
                int vehCount = (int)ads.getValue("GVL_IO.veh_visu_cnt",typeof(UInt16));
                var extended_len_up = ads.getValue("GVL.act_params.extended_len_up", typeof(byte));
                BinaryReader reader = null;
                if (vehCount > 0)
                {
                    // The block size scales with the count: for example, 3 vehicles request 192
                    // bytes.
                    reader = ads.getReader(64 * vehCount, "GVL_IO.veh_visu_list");
                }
                // With no vehicles the reader stays null, but the loop body never runs, so it is
                // never used.
                for (int i = 0; i < vehCount; i++)
                {
                    Configuration.C_Vehicle vehicle = new Configuration.C_Vehicle();
                    // Fields are read strictly in record order, and the reads in one pass add up
                    // to the 64 bytes requested per vehicle. Adding or removing a read shifts
                    // every later field and every later record.
                    vehicle.Number = reader.ReadUInt16();
                    vehicle.Error = reader.ReadUInt16();

                    vehicle.Axes.Add(new Configuration.C_Vehicle.C_axis());
                    vehicle.Axes[0].Axis = 1;
                    vehicle.Axes[0].Position = reader.ReadUInt32();
                    vehicle.Segment = reader.ReadUInt16();
                    Int16 bu = (reader.ReadInt16());
                    // The value read from the record is kept apart from the loop index. The number
                    // of iterations therefore depends only on vehCount.
                    Int64 Axis_a_Position = bu;
                    vehicle.Status_A = reader.ReadByte();
                    vehicle.Status_B = reader.ReadByte();
                    vehicle.Status_C = reader.ReadByte();
                    vehicle.Status_D = reader.ReadByte();
                    vehicle.Distance = reader.ReadUInt32();

                    // Raw values are in tenths: a raw 503 becomes 50.3.
                    vehicle.Axes[0].Frequency = reader.ReadUInt16() / 10.0;
                    vehicle.Axes[0].Current = reader.ReadUInt16() / 10.0;
                    // These signed values for axis 2 are read even when they are not stored, so
                    // the reader stays aligned with the record.
                    double A_axis_frequency = reader.ReadInt16() / 10.0;
                    double A_axis_current = reader.ReadInt16() / 10.0;
                    if (extended_len_up > 4)
                    {
                        vehicle.Axes.Add(new Configuration.C_Vehicle.C_axis());
                        vehicle.Axes[1].Axis = 2;
                        // The axis 2 position is the raw signed value and is not divided by ten.
                        vehicle.Axes[1].Position = Axis_a_Position;
                        vehicle.Axes[1].Frequency = A_axis_frequency;
                        vehicle.Axes[1].Current = A_axis_current;
                    }
                    A_axis_frequency = reader.ReadInt16() / 10.0;
                    A_axis_current = reader.ReadInt16() / 10.0;
                    // This is integer division before the widening to Int64: a raw 125 gives 12,
                    // and the fraction is dropped.
                    Axis_a_Position = reader.ReadInt16() / 10;
                    // Above 8, a third Add happens, and the values are written to index 2.
                    if (extended_len_up > 8)
                    {
                        vehicle.Axes.Add(new Configuration.C_Vehicle.C_axis());
                        vehicle.Axes[2].Axis = 3;
                        vehicle.Axes[2].Position = Axis_a_Position;
                        vehicle.Axes[2].Frequency = A_axis_frequency;
                        vehicle.Axes[2].Current = A_axis_current;
                    }

                    //skip other 18 bytes (item 14 and 15 of structure ST_veh_visu_list)
                    reader.ReadBytes(16);
                    reader.ReadByte();
                    reader.ReadByte();
                    reader.ReadUInt32();
                    reader.ReadUInt16();
                    reader.ReadUInt16();

                    //HF_Command_Flags
                    vehicle.Command_A = reader.ReadByte();
                    vehicle.Command_B = reader.ReadByte();
                    vehicle.Command_C = reader.ReadByte();
                    vehicle.Command_D = reader.ReadByte();
                }
                return vehCount;
            }
            catch (Exception ex)
            {
                // Any failure, including a short read at the end of the block, is written to the
                // console and reported as -1.
                Console.WriteLine(ex.Message);
                return -1;
            }

        }
        #endregion
    }

}
