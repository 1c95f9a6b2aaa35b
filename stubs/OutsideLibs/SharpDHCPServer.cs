// Stand-in for the Cluster.SharpDHCPServer library (not served by the package registry); its
// RelayInfo stands in 007 (Cluster/SharpDHCPServer/RelayInfo.cs) and is compiled here.
// Only the members 007 altadex.DHCP calls. It does the real work on UDP: receives BOOTP/DHCP
// requests on port 67, parses them (RFC 2131, options RFC 2132, relay info RFC 3046), raises
// OnDataReceived, and sends the OFFER/ACK the handler asks for with the options it sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Cluster.SharpDHCPServer
{
    /// <summary>DHCP message types (option 53).</summary>
    public enum DHCPEventLogEntryType : byte
    {
        DHCPDISCOVER = 1, DHCPOFFER = 2, DHCPREQUEST = 3, DHCPDECLINE = 4,
        DHCPACK = 5, DHCPNAK = 6, DHCPRELEASE = 7, DHCPINFORM = 8
    }

    /// <summary>DHCP option codes (RFC 2132, RFC 3046).</summary>
    public enum DHCPOption : byte
    {
        Pad = 0, SubnetMask = 1, TimeOffset = 2, Router = 3, DomainNameServer = 6, HostName = 12,
        DomainName = 15, BroadcastAddress = 28, StaticRoute = 33, NetBIOSoverTCPIPNameServer = 44,
        NetBIOSoverTCPIPNodeType = 46, RequestedIPAddress = 50, IPAddressLeaseTime = 51,
        DHCPMessageTYPE = 53, ServerIdentifier = 54, ParameterRequestList = 55, Message = 56,
        MaximumDHCPMessageSize = 57, RenewalTimeValue_T1 = 58, RebindingTimeValue_T2 = 59,
        Vendorclassidentifier = 60, ClientIdentifier = 61, RelayInfo = 82, End = 255
    }

    /// <summary>Options the server puts into its reply.</summary>
    public class DHCPReplyOptions
    {
        public IPAddress SubnetMask;
        public IPAddress RouterIP;
        public IPAddress ServerIdentifier;
        public IPAddress[] DomainNameServers;
        public string DomainName;
        /// <summary>Static routes (option 33): destination/router pairs.</summary>
        public IPAddress[] StaticRoutes;
        public Dictionary<DHCPOption, byte[]> OtherRequestedOptions = new Dictionary<DHCPOption, byte[]>();
    }

    /// <summary>One received DHCP request.</summary>
    public class DHCPRequest
    {
        private const int LeaseSeconds = 24 * 3600;
        private readonly DHCPServer server;
        private readonly IPEndPoint source;
        internal readonly byte[] data;
        private readonly Dictionary<DHCPOption, byte[]> options = new Dictionary<DHCPOption, byte[]>();

        /// <summary>Parses a BOOTREQUEST with the DHCP magic cookie; throws on anything else.</summary>
        internal DHCPRequest(byte[] data, DHCPServer server, IPEndPoint source)
        {
            if (data.Length < 240 || data[0] != 1 || data[236] != 99 || data[237] != 130 || data[238] != 83 || data[239] != 99)
                throw new FormatException("no DHCP request");
            this.data = data;
            this.server = server;
            this.source = source;
            int p = 240;
            while (p < data.Length && data[p] != (byte)DHCPOption.End)
            {
                if (data[p] == (byte)DHCPOption.Pad) { p++; continue; }
                if (p + 1 >= data.Length || p + 2 + data[p + 1] > data.Length) break;
                var code = (DHCPOption)data[p];
                var val = new byte[data[p + 1]];
                Array.Copy(data, p + 2, val, 0, val.Length);
                options[code] = options.ContainsKey(code) ? options[code].Concat(val).ToArray() : val; // RFC 3396: repeated options are joined
                p += 2 + val.Length;
            }
            if (!options.ContainsKey(DHCPOption.DHCPMessageTYPE) || options[DHCPOption.DHCPMessageTYPE].Length != 1)
                throw new FormatException("no DHCP message type");
        }

        public DHCPEventLogEntryType GetEventLogEntryType()
        {
            return (DHCPEventLogEntryType)options[DHCPOption.DHCPMessageTYPE][0];
        }

        /// <summary>Client hardware address (hlen bytes of chaddr).</summary>
        public byte[] GetChaddr()
        {
            var res = new byte[Math.Min((int)data[2], 16)];
            Array.Copy(data, 28, res, 0, res.Length);
            return res;
        }

        public Dictionary<DHCPOption, byte[]> GetAllOptions()
        {
            return new Dictionary<DHCPOption, byte[]>(options);
        }

        /// <summary>The parameter request list (option 55), or null if the client sent none.</summary>
        public DHCPOption[] GetRequestedOptionsList()
        {
            byte[] list;
            if (!options.TryGetValue(DHCPOption.ParameterRequestList, out list)) return null;
            return list.Select(b => (DHCPOption)b).ToArray();
        }

        /// <summary>Relay agent information (option 82, sub-options 1 and 2), or null.</summary>
        public RelayInfo? GetRelayInfo()
        {
            byte[] opt;
            if (!options.TryGetValue(DHCPOption.RelayInfo, out opt)) return null;
            var info = new RelayInfo();
            for (int p = 0; p + 1 < opt.Length && p + 2 + opt[p + 1] <= opt.Length; p += 2 + opt[p + 1])
            {
                var sub = opt.Skip(p + 2).Take(opt[p + 1]).ToArray();
                if (opt[p] == 1) info.AgentCircuitID = sub;
                if (opt[p] == 2) info.AgentRemoteID = sub;
            }
            return info;
        }

        /// <summary>Sends a reply (OFFER, ACK or NAK) that gives the client the address ip.</summary>
        public void SendDHCPReply(DHCPEventLogEntryType msgType, IPAddress ip, DHCPReplyOptions replyOptions)
        {
            var r = new List<byte>(new byte[236]);
            r[0] = 2;                                                     // BOOTREPLY
            for (int i = 1; i < 236; i++) r[i] = data[i];                // htype, hlen, xid, flags, ciaddr, giaddr, chaddr
            r[3] = 0;                                                     // hops
            r[8] = r[9] = 0;                                              // secs
            var yiaddr = msgType == DHCPEventLogEntryType.DHCPNAK ? IPAddress.Any : ip;
            for (int i = 0; i < 4; i++) { r[16 + i] = yiaddr.GetAddressBytes()[i]; r[20 + i] = 0; }
            for (int i = 44; i < 236; i++) r[i] = 0;                     // sname, file
            var sname = Encoding.ASCII.GetBytes(server.ServerName ?? "");
            for (int i = 0; i < Math.Min(sname.Length, 63); i++) r[44 + i] = sname[i];
            r.AddRange(new byte[] { 99, 130, 83, 99 });

            addOption(r, DHCPOption.DHCPMessageTYPE, new byte[] { (byte)msgType });
            if (replyOptions.ServerIdentifier != null) addOption(r, DHCPOption.ServerIdentifier, replyOptions.ServerIdentifier.GetAddressBytes());
            if (msgType != DHCPEventLogEntryType.DHCPNAK)
            {
                addOption(r, DHCPOption.IPAddressLeaseTime, BitConverter.GetBytes(IPAddress.HostToNetworkOrder(LeaseSeconds)));
                if (replyOptions.SubnetMask != null) addOption(r, DHCPOption.SubnetMask, replyOptions.SubnetMask.GetAddressBytes());
                if (replyOptions.RouterIP != null) addOption(r, DHCPOption.Router, replyOptions.RouterIP.GetAddressBytes());
                if (replyOptions.DomainNameServers != null && replyOptions.DomainNameServers.Length > 0)
                    addOption(r, DHCPOption.DomainNameServer, replyOptions.DomainNameServers.SelectMany(a => a.GetAddressBytes()).ToArray());
                if (!string.IsNullOrEmpty(replyOptions.DomainName)) addOption(r, DHCPOption.DomainName, Encoding.ASCII.GetBytes(replyOptions.DomainName));
                if (replyOptions.StaticRoutes != null && replyOptions.StaticRoutes.Length > 0)
                    addOption(r, DHCPOption.StaticRoute, replyOptions.StaticRoutes.SelectMany(a => a.GetAddressBytes()).ToArray());
                foreach (var o in replyOptions.OtherRequestedOptions) addOption(r, o.Key, o.Value);
            }
            if (options.ContainsKey(DHCPOption.RelayInfo)) addOption(r, DHCPOption.RelayInfo, options[DHCPOption.RelayInfo]);
            r.Add((byte)DHCPOption.End);
            while (r.Count < 300) r.Add(0);                               // minimum BOOTP size

            server.Send(r.ToArray(), replyTarget(msgType));
        }

        private static void addOption(List<byte> r, DHCPOption code, byte[] value)
        {
            for (int p = 0; p == 0 || p < value.Length; p += 255)
            {
                var part = value.Skip(p).Take(255).ToArray();
                r.Add((byte)code); r.Add((byte)part.Length); r.AddRange(part);
            }
        }

        /// <summary>Where the reply goes (RFC 2131 4.1): relay agent, the client's own address, or broadcast.</summary>
        private IPEndPoint replyTarget(DHCPEventLogEntryType msgType)
        {
            var giaddr = new IPAddress(data.Skip(24).Take(4).ToArray());
            var ciaddr = new IPAddress(data.Skip(12).Take(4).ToArray());
            bool broadcastFlag = (data[10] & 0x80) != 0;
            if (!giaddr.Equals(IPAddress.Any)) return new IPEndPoint(giaddr, 67);
            if (msgType == DHCPEventLogEntryType.DHCPNAK) return new IPEndPoint(server.Broadcast, 68);
            if (!ciaddr.Equals(IPAddress.Any)) return new IPEndPoint(ciaddr, 68);
            // A client without an address can't be reached by unicast before it takes the offer
            // (unless it sends from one, as a client on this machine does): broadcast.
            if (broadcastFlag || source.Address.Equals(IPAddress.Any)) return new IPEndPoint(server.Broadcast, 68);
            return new IPEndPoint(source.Address, 68);
        }
    }

    /// <summary>DHCP server on UDP port 67 of this PC, answering on the network of the given address.</summary>
    public class DHCPServer : IDisposable
    {
        public delegate void DHCPDataReceivedEventHandler(DHCPRequest dhcpRequest);
        public event DHCPDataReceivedEventHandler OnDataReceived;

        /// <summary>Server host name, sent in the sname field.</summary>
        public string ServerName;

        private readonly UdpClient udp;
        private readonly Thread receiver;
        internal readonly IPAddress Broadcast;
        private volatile bool disposed;

        public DHCPServer(IPAddress localAddress)
        {
            Broadcast = broadcastOf(localAddress);
            udp = new UdpClient();
            udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            udp.EnableBroadcast = true;
            // Broadcast requests reach only a socket on the any-address (under Linux).
            udp.Client.Bind(new IPEndPoint(IPAddress.Any, 67));
            receiver = new Thread(receive) { IsBackground = true, Name = "DHCPServer" };
            receiver.Start();
        }

        /// <summary>Directed broadcast of the network the address belongs to (limited broadcast if unknown).</summary>
        private static IPAddress broadcastOf(IPAddress local)
        {
            try
            {
                foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
                    foreach (var a in nic.GetIPProperties().UnicastAddresses)
                        if (a.Address.Equals(local) && a.IPv4Mask != null && !IPAddress.IsLoopback(local))
                        {
                            var ip = local.GetAddressBytes();
                            var mask = a.IPv4Mask.GetAddressBytes();
                            for (int i = 0; i < 4; i++) ip[i] = (byte)(ip[i] | ~mask[i]);
                            return new IPAddress(ip);
                        }
            }
            catch (Exception ex) { Console.WriteLine("DHCPServer: " + ex.Message); }
            return IPAddress.Broadcast;
        }

        private void receive()
        {
            while (true)
            {
                byte[] data;
                var from = new IPEndPoint(IPAddress.Any, 0);
                try { data = udp.Receive(ref from); }
                catch (ObjectDisposedException) { return; }
                catch (SocketException) { if (disposed) return; continue; }
                DHCPRequest request;
                try { request = new DHCPRequest(data, this, from); }
                catch (FormatException) { continue; }
                try { if (OnDataReceived != null) OnDataReceived(request); }
                catch (Exception ex) { Console.WriteLine("DHCPServer: " + ex.Message); }
            }
        }

        internal void Send(byte[] packet, IPEndPoint target)
        {
            udp.Send(packet, packet.Length, target);
        }

        public void Dispose()
        {
            disposed = true;
            udp.Close();
        }
    }
}
