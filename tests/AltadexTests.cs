using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using altadex;
using dravivio;
using TwinCAT.Ads;
using Xunit;

namespace suite.tests
{
    /// <summary>007 altadex: C_ads against the PLC stand-in, messages, Crypt, DropDownPanel.</summary>
    public class AltadexTests
    {
        // C_ads always uses port 8003; the stand-in gets a loopback address of its own.
        const string PlcIp = "127.0.0.61";

        // as in the programs' Main: a WCF call on a thread with the WinForms context hangs under Mono
        public AltadexTests() { System.Windows.Forms.WindowsFormsSynchronizationContext.AutoInstall = false; }

        [Fact]
        public void AdsOpenReadWriteRunStopAgainstPlcStandIn()
        {
            var plc = new PlcStandIn.PlcMemory(File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt")));
            // The host is closed in the finally block so that port 8003 on this address is free
            // again even when an assertion fails.
            var host = PlcStandIn.Program.Start(plc, PlcIp, 8003);
            try
            {
                var ads = new C_ads(new C_ads.CAdsParams(PlcIp));
                Assert.True(ads.open(null, null), C_ads.adsFault);
                Assert.Equal(20500u, ads.version_act);          // "2.5.0" in the seed
                Assert.True(ads.connected());

                ads.writeCMD((ushort)C_ads.cmds.cmd_seg_connect);
                // getValue gives a long, so the command is cast to long before the values are
                // compared.
                Assert.Equal((long)C_ads.cmds.cmd_seg_connect, ads.getValue("GVL.setStatus", typeof(ushort)));

                // a block as 004 ImExport downloads it, read back as the upload does
                var s = new AdsStream(8);
                var bw = new AdsBinaryWriter(s);
                bw.Write((ushort)7); bw.Write(-2); bw.Write((ushort)0xBEEF);
                Assert.True(ads.writeStream("GVL_Tables.block_cmds", s));
                var r = ads.getReader(8, "GVL_Tables.block_cmds");
                // Reading has to follow the written order and widths, because the values lie at
                // offsets 0, 2 and 6.
                Assert.Equal(7, r.ReadUInt16()); Assert.Equal(-2, r.ReadInt32()); Assert.Equal(0xBEEF, r.ReadUInt16());

                ads.stop(851);
                // The state is read straight from the PlcMemory object, which keeps one StateInfo
                // per port, so the check does not depend on C_ads reading it back.
                Assert.Equal(altadex.TcAdsService.AdsState.Stop, plc.ReadState("", 851).AdsState);
                ads.run();
                Assert.Equal(altadex.TcAdsService.AdsState.Run, plc.ReadState("", 851).AdsState);
                ads.close();
            }
            finally { host.Close(); }
        }

        [Fact]
        public void AdsOpenWithoutPlcReportsNotConnected()
        {
            var ads = new C_ads(new C_ads.CAdsParams("127.0.0.62"));
            Assert.False(ads.open(null, null));
            Assert.False(ads.connected());
        }

        [Fact]
        public void MessageTextGetsItsParameter()
        {
            Assert.Contains("10.1.2.3", CLang.getMsgStrings("msg_0060", new object[] { "10.1.2.3" }));
        }

        [Fact]
        public void CryptRoundTripIsTheSameUnderBothNames()
        {
            var enc = EncryptDecrypt.Crypt.Encrypt("geheim");
            Assert.Equal("geheim", EnCryptDecrypt.Crypt.Decrypt(enc));
            // Encrypting the same text twice gives the same result, so the encryption is
            // deterministic and both class names give identical output.
            Assert.Equal(enc, EnCryptDecrypt.Crypt.Encrypt("geheim"));
        }

        [Fact]
        public void DropDownPanelCollapsesToHeaderAndBack()
        {
            // With NoAnimation, every height change takes effect at once, so the heights can be
            // asserted straight after each step.
            var p = new DropDownPanel { HeaderHeight = 20, ExpandAnimationSpeed = AnimationSpeed.NoAnimation };
            p.Size = new Size(200, 150);
            var events = new List<bool>();
            p.StatusChanged += (s, e) => events.Add(e.PanelExpanded);
            p.Expanded = false;
            Assert.Equal(20, p.Height);
            p.Height = 180;                                       // a new height applies on expanding
            Assert.Equal(20, p.Height);
            p.SwitchStatus();
            Assert.Equal(180, p.Height);
            // One StatusChanged event is expected per switch: false on collapsing, then true on
            // expanding.
            Assert.Equal(new[] { false, true }, events);
            // a caller's header controls stand in front of the header text (the forms put their buttons there)
            var own = new System.Windows.Forms.Panel();
            p.pnlHeader.Controls.Add(own);
            // Child index 0 is the front of the z-order.
            Assert.Equal(0, p.pnlHeader.Controls.GetChildIndex(own));
        }
    }

    /// <summary>007 network jobs: DHCP server (with the SharpDHCPServer stand-in) and the ARP list.</summary>
    public class AltadexNetTests
    {
        static byte[] dhcpPacket(byte type, byte[] mac)
        {
            // The first 236 bytes are the fixed BOOTP fields and the magic cookie is at 236. Bytes
            // 240 to 243 stay zero, which DHCP reads as pad options, so the appended options start
            // at 244.
            var p = new byte[244];
            p[0] = 1; p[1] = 1; p[2] = 6;                         // BOOTREQUEST, Ethernet
            // The transaction id ends with the message type, so a request and its follow-up carry
            // different ids.
            p[4] = 0x12; p[5] = 0x34; p[6] = 0x56; p[7] = type;   // xid
            mac.CopyTo(p, 28);
            new byte[] { 99, 130, 83, 99 }.CopyTo(p, 236);
            // Option 53 carries the message type (1 is discover, 3 is request). Option 55 asks for
            // the subnet mask (1) and the router (3), and 255 ends the option list.
            return p.Concat(new byte[] { 53, 1, type, 55, 2, 1, 3, 255 }).ToArray();
        }

        static byte[] exchange(UdpClient c, byte[] packet)
        {
            c.Send(packet, packet.Length, new IPEndPoint(IPAddress.Loopback, 67));
            var from = new IPEndPoint(IPAddress.Any, 0);
            // A receive timeout raises a SocketException, and it comes back as null, which the
            // tests read as no answer.
            try { return c.Receive(ref from); } catch (SocketException) { return null; }
        }

        static byte option(byte[] reply, byte code)
        {
            // The options are walked from offset 240 as code, length and data. The first data byte
            // of the matching code is returned, and 0 is returned when the code is absent before
            // the end option.
            for (int i = 240; i < reply.Length && reply[i] != 255; i += 2 + reply[i + 1])
                if (reply[i] == code) return reply[i + 2];
            return 0;
        }

        [Fact]
        public void DhcpOffersAndAcksNextAddressOnlyToFilteredMacs()
        {
            var log = new List<string>();
            var dhcp = new DHCP(new DHCPParams { ipLocal = "127.0.0.1", startIP = 100, filter_mac_valvimex_beckhoff = true },
                                (s, v, c, n) => { log.Add(s); return s; });
            // Both DHCP tests bind port 68 and start a DHCP on port 67. They therefore rely on
            // xUnit running the tests of one class one after another, and on the finally blocks
            // releasing both ports.
            var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 68));
            client.Client.ReceiveTimeout = 2000;
            try
            {
                var mac = new byte[] { 0x00, 0x01, 0x05, 0x10, 0x20, (byte)new Random().Next(256) };   // Beckhoff range
                var offer = exchange(client, dhcpPacket(1, mac));
                Assert.NotNull(offer);
                Assert.Equal(2, offer[0]);                                            // BOOTREPLY
                Assert.Equal(2, option(offer, 53));                                   // DHCPOFFER
                // The offered address is yiaddr at bytes 16 to 19, and the client MAC is chaddr at
                // byte 28.
                var ip = new IPAddress(offer.Skip(16).Take(4).ToArray());
                Assert.Equal(IPAddress.Parse("127.0.0.100"), ip);
                Assert.Equal(mac, offer.Skip(28).Take(6).ToArray());

                var ack = exchange(client, dhcpPacket(3, mac));
                Assert.Equal(5, option(ack, 53));                                     // DHCPACK
                Assert.Equal(ip, new IPAddress(ack.Skip(16).Take(4).ToArray()));
                Assert.Contains("127.0.0.100", dhcp.adresses);

                // An answer is not expected here, so a shorter timeout keeps the test fast. A MAC
                // outside the filter has to go unanswered.
                client.Client.ReceiveTimeout = 700;
                Assert.Null(exchange(client, dhcpPacket(1, new byte[] { 0x11, 0x22, 0x33, 0x44, 0x55, 0x66 })));
            }
            finally { client.Close(); dhcp.Dispose(); }
        }

        [Fact]
        public void DhcpGivesNoDeviceTheBroadcastAddress()
        {
            var dhcp = new DHCP(new DHCPParams { ipLocal = "127.0.0.1", startIP = 254, filter_mac_valvimex_beckhoff = true }, (s, v, c, n) => s);
            var client = new UdpClient(new IPEndPoint(IPAddress.Loopback, 68));
            client.Client.ReceiveTimeout = 700;
            try
            {
                var offer = exchange(client, dhcpPacket(1, new byte[] { 0x00, 0x01, 0x05, 0x30, 0x40, 1 }));
                Assert.Equal(IPAddress.Parse("127.0.0.254"), new IPAddress(offer.Skip(16).Take(4).ToArray()));
                Assert.Null(exchange(client, dhcpPacket(1, new byte[] { 0x00, 0x01, 0x05, 0x30, 0x40, 2 })));   // .255 is the broadcast, .254 is taken
            }
            finally { client.Close(); dhcp.Dispose(); }
        }

        [Fact]
        public void ArpListIsReadFromProcNetArpText()
        {
            var arp = new Carp(1, 2, "10.0.0.", new List<string>());
            // Flags 0x2 mark a complete entry. The second entry has flags 0x0 and a zero MAC, so
            // only the first should be kept.
            arp.scan("IP address       HW type     Flags       HW address            Mask     Device\n" +
                     "10.0.0.7         0x1         0x2         00:01:05:2a:bc:0d     *        eth0\n" +
                     "10.0.0.8         0x1         0x0         00:00:00:00:00:00     *        eth0\n");   // unresolved
            Assert.Single(arp.arpList);
            Assert.Equal(IPAddress.Parse("10.0.0.7"), arp.arpList[0].ip);
            // The MAC is kept as a 48-bit number: 00:01:05:2a:bc:0d reads as 0x0001052ABC0D.
            Assert.Equal(0x0001052ABC0DUL, arp.arpList[0].mac);
        }
    }
}
