// Stand-in for the M2Mqtt client library (namespace uPLibrary.Networking.M2Mqtt), which the package
// registry does not serve. Only the members 009 C_MQTT calls: an MQTT 3.1.1 client over TCP (or
// TLS when "secure"): CONNECT with will and login, SUBSCRIBE, incoming PUBLISH (QoS 0/1/2
// acknowledged) raised as MqttMsgPublishReceived, PINGREQ every keep-alive period.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using uPLibrary.Networking.M2Mqtt.Messages;

namespace uPLibrary.Networking.M2Mqtt
{
    public enum MqttSslProtocols { None, SSLv3, TLSv1_0, TLSv1_1, TLSv1_2 }

    public class MqttClient
    {
        public delegate void MqttMsgPublishEventHandler(object sender, MqttMsgPublishEventArgs e);
        public event MqttMsgPublishEventHandler MqttMsgPublishReceived;

        private readonly string host;
        private readonly int port;
        private readonly bool secure;
        private readonly X509Certificate caCert, clientCert;
        private readonly MqttSslProtocols sslProtocol;
        private TcpClient tcp;
        private Stream stream;
        private ushort packetId;
        private readonly object writeLock = new object();
        private readonly AutoResetEvent ackReceived = new AutoResetEvent(false);
        private byte[] lastAck;
        private Timer pingTimer;

        public bool IsConnected { get; private set; }

        public MqttClient(string brokerHostName, int brokerPort, bool secure, X509Certificate caCert, X509Certificate clientCert, MqttSslProtocols sslProtocol)
        {
            host = brokerHostName;
            port = brokerPort;
            this.secure = secure;
            this.caCert = caCert;
            this.clientCert = clientCert;
            this.sslProtocol = sslProtocol;
        }

        /// <summary>Connects and returns the broker's CONNACK return code (0 = accepted).</summary>
        public byte Connect(string clientId, string username, string password, bool willRetain, byte willQosLevel, bool willFlag,
            string willTopic, string willMessage, bool cleanSession, ushort keepAlivePeriod)
        {
            tcp = new TcpClient(host, port);
            stream = tcp.GetStream();
            if (secure)
            {
                SslStream ssl = new SslStream(stream, false, (s, cert, chain, errors) =>
                    errors == SslPolicyErrors.None || caCert != null && chain.ChainElements.Count > 0 &&
                    chain.ChainElements[chain.ChainElements.Count - 1].Certificate.GetCertHashString() == caCert.GetCertHashString());
                // None: the system's choice.
                SslProtocols p = sslProtocol == MqttSslProtocols.SSLv3 ? SslProtocols.Ssl3 : sslProtocol == MqttSslProtocols.TLSv1_0 ? SslProtocols.Tls
                    : sslProtocol == MqttSslProtocols.TLSv1_1 ? SslProtocols.Tls11 : sslProtocol == MqttSslProtocols.TLSv1_2 ? SslProtocols.Tls12 : SslProtocols.None;
                ssl.AuthenticateAsClient(host, clientCert == null ? null : new X509CertificateCollection(new[] { clientCert }), p, false);
                stream = ssl;
            }
            List<byte> body = new List<byte>();
            addString(body, "MQTT");
            body.Add(4); // protocol level 3.1.1
            byte flags = (byte)((cleanSession ? 0x02 : 0) | (willFlag ? 0x04 | (willQosLevel & 3) << 3 | (willRetain ? 0x20 : 0) : 0)
                | (password != null ? 0x40 : 0) | (username != null ? 0x80 : 0));
            body.Add(flags);
            body.Add((byte)(keepAlivePeriod >> 8));
            body.Add((byte)keepAlivePeriod);
            addString(body, clientId);
            if (willFlag) { addString(body, willTopic); addString(body, willMessage); }
            if (username != null) addString(body, username);
            if (password != null) addString(body, password);

            Thread reader = new Thread(receive) { IsBackground = true };
            reader.Start();
            send(0x10, body);
            if (!ackReceived.WaitOne(10000) || lastAck[0] >> 4 != 2)
                throw new IOException("MQTT: no CONNACK from " + host + ":" + port);
            byte code = lastAck[2];
            IsConnected = code == 0;
            if (IsConnected && keepAlivePeriod > 0)
                pingTimer = new Timer(o => { try { send(0xC0, new List<byte>()); } catch { IsConnected = false; } }, null, keepAlivePeriod * 1000, keepAlivePeriod * 1000);
            return code;
        }

        /// <summary>Subscribes the topics with their QoS levels; returns the packet id.</summary>
        public ushort Subscribe(string[] topics, byte[] qosLevels)
        {
            List<byte> body = new List<byte>();
            ushort id = ++packetId;
            body.Add((byte)(id >> 8));
            body.Add((byte)id);
            for (int i = 0; i < topics.Length; i++) { addString(body, topics[i]); body.Add(qosLevels[i]); }
            send(0x82, body);
            return id;
        }

        private static void addString(List<byte> b, string s)
        {
            byte[] t = Encoding.UTF8.GetBytes(s ?? "");
            b.Add((byte)(t.Length >> 8));
            b.Add((byte)t.Length);
            b.AddRange(t);
        }

        private void send(byte header, List<byte> body)
        {
            List<byte> p = new List<byte> { header };
            int len = body.Count;
            do { byte d = (byte)(len % 128); len /= 128; p.Add(len > 0 ? (byte)(d | 0x80) : d); } while (len > 0);
            p.AddRange(body);
            lock (writeLock) { stream.Write(p.ToArray(), 0, p.Count); stream.Flush(); }
        }

        private byte[] readExactly(int n)
        {
            byte[] b = new byte[n];
            for (int r = 0; r < n;)
            {
                int k = stream.Read(b, r, n - r);
                if (k <= 0) throw new IOException("MQTT: connection closed");
                r += k;
            }
            return b;
        }

        private void receive()
        {
            try
            {
                while (true)
                {
                    byte header = readExactly(1)[0];
                    int len = 0, mul = 1, d;
                    do { d = readExactly(1)[0]; len += (d & 0x7F) * mul; mul *= 128; } while ((d & 0x80) != 0);
                    byte[] body = readExactly(len);
                    // Any packet type without a case here is read and dropped, including SUBACK
                    // and PINGRESP. M2Mqtt raises MqttMsgSubscribed for a SUBACK, and this stub
                    // has no such event.
                    switch (header >> 4)
                    {
                        case 2: // CONNACK
                            lastAck = new byte[] { header, body[0], body[1] };
                            ackReceived.Set();
                            break;
                        case 3: // PUBLISH
                            int qos = (header >> 1) & 3;
                            int tl = body[0] << 8 | body[1];
                            string topic = Encoding.UTF8.GetString(body, 2, tl);
                            int pos = 2 + tl;
                            List<byte> id = new List<byte>();
                            if (qos > 0) { id.Add(body[pos]); id.Add(body[pos + 1]); pos += 2; }
                            byte[] msg = new byte[body.Length - pos];
                            Array.Copy(body, pos, msg, 0, msg.Length);
                            if (qos == 1) send(0x40, id);      // PUBACK
                            else if (qos == 2) send(0x50, id); // PUBREC, the message is handed on at once
                            if (MqttMsgPublishReceived != null)
                                MqttMsgPublishReceived(this, new MqttMsgPublishEventArgs(topic, msg));
                            break;
                        case 6: // PUBREL
                            send(0x70, new List<byte>(body)); // PUBCOMP
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // A read failure or a closed stream only closes the socket and clears IsConnected,
                // with no event. M2Mqtt reports this through ConnectionClosed.
                close();
            }
        }

        private void close()
        {
            IsConnected = false;
            if (pingTimer != null) pingTimer.Dispose();
            if (tcp != null) tcp.Close();
        }
    }
}

namespace uPLibrary.Networking.M2Mqtt.Messages
{
    public abstract class MqttMsgBase
    {
        public const byte QOS_LEVEL_EXACTLY_ONCE = 0x02;
    }

    public class MqttMsgPublishEventArgs : EventArgs
    {
        public string Topic { get; private set; }
        public byte[] Message { get; private set; }

        public MqttMsgPublishEventArgs(string topic, byte[] message)
        {
            Topic = topic;
            Message = message;
        }
    }
}
