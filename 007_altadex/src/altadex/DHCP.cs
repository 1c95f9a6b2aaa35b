/*
 * Runs a small DHCP server on the computer's address and leases addresses in the same /24 network
 * only to clients whose hardware address passes a filter. Request answers DISCOVER with OFFER and
 * REQUEST with ACK. It hands out addresses in sequence from startIP and remembers each client in a
 * static lease table, so a client asking again gets the same address. Every address handed out
 * also goes into a static list read through adresses. Log text gathers in the static msg, and a
 * Forms timer flushes it every 150 ms. All instances share this static state.
 */
using Cluster.SharpDHCPServer;
using dravivio;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace altadex
{
    /// <summary>
    /// Options for the server: the client filter (fixed ranges or mac_min..mac_max, bounds
    /// included), the first last octet to hand out, and the server's own address text, which local
    /// parses again on every access.
    /// </summary>
    public class DHCPParams
    {
        /// <summary>Filter min Mac-Adresse</summary>
        public UInt64 mac_min;
        /// <summary>Filter max Mac-Adresse</summary>
        public UInt64 mac_max;
        /// <summary>Beckhoff und VALVIMEX zulassen</summary>
        public bool filter_mac_valvimex_beckhoff;

        /// <summary>letztes IP-Segment [1...255]</summary>
        public byte startIP;

        /// <summary>lokale IP-Adresse des Rechners</summary>
        public string ipLocal;

        /// <summary>lokale IP-Adresse des Rechners (wie IPAdress-Objekt)</summary>
        public IPAddress local { get { return IPAddress.Parse(ipLocal); } }

        public DHCPParams() { }
    }

    /// <summary>
    /// DHCP-Server
    /// </summary>
    public class DHCP
    {
        /// <summary>DHCP-Server-Klasse</summary>
        private DHCPServer dhcpServer;

        private Timer messageTimer;
        private ConsoleWrite consoleWrite;


        /// <summary>
        /// Liste der per DHCP vergebenen Adressen
        /// </summary>
        public List<string> adresses
        {
            // Returns a copy, so callers can iterate while Request keeps adding addresses.
            get 
            {
                List<string> _adresses = new List<string>();
                foreach (string a in DHCP._adresses)
                    _adresses.Add(a);
                
                return _adresses;
            }
        }
        /// <summary>
        /// Liste der per DHCP vergebenen Adressen
        /// </summary>
        private static List<string> _adresses = new List<string>();

        /// <summary>
        /// Zuordnung MAC-Adresse und IP
        /// </summary>
        static Dictionary<string, IPAddress> leases = new Dictionary<string, IPAddress>();
        
        /// <summary>Vergabe dynamischer IP-Adressen</summary>
        public byte[] nextIP;

        /// <summary>Parameter-Container</summary>
        private DHCPParams pars;

        /// <summary>Log-Nachrichten</summary>
        public static string msg = string.Empty;

        public DHCP(DHCPParams pars, ConsoleWrite logwrite)
        {
            consoleWrite = logwrite;
            this.pars = pars;
            // The server binds to the local address. nextIP starts as that address with its last
            // octet replaced by startIP.
            dhcpServer = new DHCPServer(pars.local);
            nextIP = pars.local.GetAddressBytes();
            nextIP[3] = pars.startIP;
            dhcpServer.ServerName = "SharpDHCPServer";
            dhcpServer.OnDataReceived += new DHCPServer.DHCPDataReceivedEventHandler(Request);

            // A Windows Forms timer raises Tick through the thread's message loop, so the
            // constructor needs a thread that runs one.
            messageTimer = new Timer();
            messageTimer.Interval = 150;
            messageTimer.Tick += new EventHandler(OnMsgTimer);
            messageTimer.Start();

            consoleWrite.Invoke("msg_1001", new object[] { pars.ipLocal }, Color.Black, true);
        }

        public void Dispose()
        {
            dhcpServer.Dispose();
        }

        /// <summary>
        /// Ausgabe der Nachrichten im Timer-Takt
        /// </summary>
        private void OnMsgTimer(Object sender, EventArgs e)
        {
            // All lines gathered since the last tick go out as one log entry, then msg is cleared.
            if (msg != string.Empty)
            {
                consoleWrite.Invoke("msg_1000", new object[] { msg }, Color.Black, false);
                msg = string.Empty;
            }
        }

        /// <summary>
        /// With filter_mac_valvimex_beckhoff set, only three fixed inclusive ranges pass and
        /// mac_min/mac_max are ignored. Otherwise only mac_min..mac_max passes, bounds included.
        /// </summary>
        private bool compareMac(string mac)
        {
            var mac_ = DRAVIVIO.parse2macUint64(mac);
            if (pars.filter_mac_valvimex_beckhoff)
            {
                if ((DRAVIVIO.parse2macUint64("00-01-05-00-00-00") <= mac_ &&
                    DRAVIVIO.parse2macUint64("00-01-05-FF-FF-FF") >= mac_) ||
                    (DRAVIVIO.parse2macUint64("00-50-C2-55-00-00") <= mac_ &&
                    DRAVIVIO.parse2macUint64("00-50-C2-55-0F-FF") >= mac_) ||
                    (DRAVIVIO.parse2macUint64("9C-47-F9-00-00-00") <= mac_ &&
                    DRAVIVIO.parse2macUint64("9C-47-F9-FF-FF-FF") >= mac_))
                    return true;
            }
            else
            {
                if (pars.mac_min <= mac_ && pars.mac_max >= mac_) 
                    return true;
            }
            return false;
        }

        private void Request(DHCPRequest dhcpRequest)
        {
            DHCPEventLogEntryType entryType = dhcpRequest.GetEventLogEntryType();
            // The text from ByteArrayToString, hex plus the ASCII part, serves both as filter
            // input and as lease key.
            string mac = ByteArrayToString(dhcpRequest.GetChaddr());
            if (!compareMac(mac)) return;
            IPAddress ip;
            // A known client gets its earlier address back without touching nextIP.
            if (!leases.TryGetValue(mac, out ip))
            {
                ip = null;
                // The broadcast segment .255 and addresses already leased are skipped. If none is
                // free, the device gets no reply.
                for (int n = 0; n < 256 && ip == null; n++)
                {
                    IPAddress candidate = new IPAddress(nextIP);
                    // nextIP[3] is a byte and wraps from 255 to 0, and anything below startIP is
                    // raised to startIP. With startIP 100, .254 is offered, .255 comes next and is
                    // skipped, then the octet wraps to 0 and becomes 100.
                    nextIP[3]++;
                    if (nextIP[3] < pars.startIP) nextIP[3] = pars.startIP;
                    // ContainsValue compares addresses by value, so an address leased to another
                    // client is passed over.
                    if (candidate.GetAddressBytes()[3] != 255 && !leases.ContainsValue(candidate))
                        ip = candidate;
                }
                if (ip == null) return;
                // The lease is stored before any reply, so a later REQUEST from the same client
                // gets the address it was offered.
                leases[mac] = ip;
            }

            Console.WriteLine(entryType.ToString() + " request from " +
                              mac + ", it will be " +
                              ip.ToString());
            // Every request goes to the console, but only REQUEST lines go to the visible log.
            if ("DHCPREQUEST" == entryType.ToString())
                msg += entryType.ToString() + " request from " + mac + ", it will be " + ip.ToString() + Environment.NewLine;

            Dictionary<DHCPOption, byte[]> allOptions = dhcpRequest.GetAllOptions();
            Console.Write("Options:");
            foreach (DHCPOption option in allOptions.Keys)
                Console.WriteLine(option.ToString() + ": " +
                                  ByteArrayToString(allOptions[option]));

            List<DHCPOption> requestedOptionsList = new List<DHCPOption>();
            DHCPOption[] requestedOptions = dhcpRequest.GetRequestedOptionsList();
            if (requestedOptions != null)
            {
                Console.Write("Requested options:");
                foreach (DHCPOption option in requestedOptions)
                {
                    Console.Write(" " + option.ToString());
                    requestedOptionsList.Add(option);
                }
                Console.WriteLine();
            }

            RelayInfo? relayInfo = dhcpRequest.GetRelayInfo();
            if (relayInfo.HasValue)
            {
                RelayInfo relay = relayInfo.Value;

                if (relay.AgentCircuitID != null)
                    Console.WriteLine("Relay agent circuit ID: " + ByteArrayToString(relay.AgentCircuitID));
                if (relay.AgentRemoteID != null)
                    Console.WriteLine("Relay agent remote ID: " + ByteArrayToString(relay.AgentRemoteID));
            }

            Console.WriteLine();

            DHCPReplyOptions replyOptions = new DHCPReplyOptions();
            // Every reply names this computer as server, router and DNS server, with a fixed /24
            // mask.
            replyOptions.SubnetMask = IPAddress.Parse("255.255.255.0");
            replyOptions.DomainName = "TCUDOMAIN";
            replyOptions.ServerIdentifier = replyOptions.RouterIP = pars.local;
            replyOptions.DomainNameServers = new IPAddress[] { pars.local };

            // NetBIOS options are added only when the client listed them among its requested
            // options.
            if (requestedOptionsList.Contains(DHCPOption.NetBIOSoverTCPIPNameServer))
            {
                replyOptions.OtherRequestedOptions.Add(DHCPOption.NetBIOSoverTCPIPNameServer, pars.local.GetAddressBytes());
            }
            if (requestedOptionsList.Contains(DHCPOption.NetBIOSoverTCPIPNodeType))
            {
                replyOptions.OtherRequestedOptions.Add(DHCPOption.NetBIOSoverTCPIPNodeType, new byte[] { 0x08 });
            }
            IPAddress networkAddress = pars.local;
            networkAddress.GetAddressBytes()[3] = 0x00;
            replyOptions.StaticRoutes = null;

            // Recorded for DISCOVER and REQUEST alike, once per address, even if the client never
            // confirms it.
            if (!_adresses.Contains(ip.ToString())) 
                _adresses.Add(ip.ToString());

            // Other message types still get a lease and a list entry above, but no reply.
            if (entryType == DHCPEventLogEntryType.DHCPDISCOVER)
            {
                dhcpRequest.SendDHCPReply(DHCPEventLogEntryType.DHCPOFFER, ip, replyOptions);
            }
            if (entryType == DHCPEventLogEntryType.DHCPREQUEST)
            {
                dhcpRequest.SendDHCPReply(DHCPEventLogEntryType.DHCPACK, ip, replyOptions);
            }
        }

        /// <summary>
        /// Gives two upper-case hex digits per byte, then the bytes again in parentheses, with
        /// printable ASCII shown and other bytes as spaces: {0x41, 0x00} gives "4100 (A )".
        /// </summary>
        private static string ByteArrayToString(byte[] ar)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in ar) sb.Append(b.ToString("X2"));
            sb.Append(" (");
            foreach (byte b in ar)
            {
                if (b >= 0x20 && b < 0x7f)
                    sb.Append(Encoding.ASCII.GetString(new byte[] { b }));
                else
                    sb.Append(" ");
            }
            sb.Append(")");
            return sb.ToString();
        }
    }
}
