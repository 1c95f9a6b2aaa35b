/*
 * Finds devices on the local IPv4 subnet by sending an asynchronous ping to each DHCP-assigned
 * address, to the broadcast address and to every last octet from scanFrom to scanTo, so that the
 * operating system fills its ARP table. Each reply runs scan(), which rebuilds arpList from that
 * table. The table is read through GetIpNetTable or, where the IP helper library cannot be loaded,
 * parsed from /proc/net/arp. Construct the object, call startScan, then poll complete, which turns
 * true once counter has reached ping_count. Replies arrive on the synchronization context active
 * during startScan, so arpList, counter and complete are changed there.
 */
using System;
using System.Net;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using dravivio;
using System.Net.NetworkInformation;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Threading;

namespace altadex
{
    /// <summary>
    /// MAC- und IP-Daten im Tuple
    /// </summary>
    public class Sarp
    {
        public IPAddress ip;
        /// <summary>
        /// Hardware address packed into one 64-bit number by DRAVIVIO; both scan overloads fill it
        /// this way.
        /// </summary>
        public UInt64 mac;
    }
    
    public class Carp
    {
        /// <summary>
        /// Inclusive bounds for the last octet; startScan pings every value from scanFrom up to
        /// scanTo.
        /// </summary>
        private byte scanTo;
        private byte scanFrom;
        public bool complete;
        private const int MAXLEN_PHYSADDR = 8;
        /// <summary>
        /// Network prefix that startScan joins with a last octet as text, so it must end with a
        /// dot: a prefix such as "a.b.c." gives "a.b.c.255" for the broadcast ping.
        /// </summary>
        private string ping_mask;
        /// <summary>
        /// Number of ping completions handled so far, timeouts and failures included, since
        /// PingCompleted fires for each of them.
        /// </summary>
        public int counter;
        public int ping_count;
        public List<string> dhcp_adresses;

        /// <summary>
        /// MIB_IPNETROW-Struktur funktioniert als Win32-Funktion
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct MIB_IPNETROW
        {
            /// <summary>
            /// The sequential layout mirrors one native row: two DWORDs, eight address bytes, then
            /// the address and type DWORDs, 24 bytes in all, which scan uses as the stride between
            /// rows.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public int dwIndex;
            [MarshalAs(UnmanagedType.U4)]
            public int dwPhysAddrLen;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac0;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac1;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac2;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac3;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac4;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac5;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac6;
            [MarshalAs(UnmanagedType.U1)]
            public byte mac7;
            [MarshalAs(UnmanagedType.U4)]
            public int dwAddr;
            [MarshalAs(UnmanagedType.U4)]
            public int dwType;
        }

        /// <summary>
        /// Called first with a null buffer to learn the needed size, then with a buffer of that
        /// size; bOrder false leaves the rows unsorted.
        /// </summary>
        [DllImport("IpHlpApi.dll")]
        [return: MarshalAs(UnmanagedType.U4)]
        static extern int GetIpNetTable(IntPtr pIpNetTable,
              [MarshalAs(UnmanagedType.U4)] ref int pdwSize, bool bOrder);
          
        [DllImport("IpHlpApi.dll", CharSet = CharSet.Auto, SetLastError = true)]
        internal static extern int FreeMibTable(IntPtr plpNetTable);

        /// <summary>
        /// Liste der per ARP gefundenen Objekte
        /// </summary>
        public List<Sarp> arpList = new List<Sarp>();

        // Token für die Scanvorgänge
        private AutoResetEvent waiter = new AutoResetEvent(false);

        public Carp(byte scanFrom, byte scanTo, string localNet, List<string> dhcp_adresses)
        {
            this.dhcp_adresses = dhcp_adresses;
            // One ping per DHCP address, one broadcast and scanTo - scanFrom + 1 for the range:
            // scanFrom 10, scanTo 20 and three DHCP addresses give 3 + 1 + 11 = 15 = 20 - 10 + 2 +
            // 3.
            this.ping_count = scanTo - scanFrom + 2 + dhcp_adresses.Count;
            this.scanTo = scanTo;
            this.scanFrom = scanFrom;
            ping_mask = localNet;
            this.counter = 0;
            this.complete = false;
        }

        public void startScan()
        {
            // Ping posts its replies to the caller's context, so they arrive on this (UI) thread, which
            // reads arpList. A program may have switched that context off (Mono/WCF): set it for the sends.
            var context = SynchronizationContext.Current;
            if (context == null) SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            foreach (var ip in dhcp_adresses)
                sendNewPing(ip, 1000, waiter);

            sendNewPing(ping_mask + "255", 1000, waiter);

            // The loop variable is an int, so scanTo = 255 still ends the loop, where a byte
            // counter would wrap to 0.
            for (int i = scanFrom; i <= scanTo; i++)
            {
                sendNewPing(ping_mask + i.ToString(), 1000, waiter);
                // Runs queued window messages, among them ping replies posted to the UI context,
                // while the remaining pings are still being sent.
                Application.DoEvents();
            }
            SynchronizationContext.SetSynchronizationContext(context);
        }

        /// <summary>
        /// Eine ICMP-Anfrage an die angegebene Adresse senden
        /// </summary>
        private void sendNewPing(string hostNameOrAddress, int timeout, object userToken)
        {
            // A separate Ping per address, because one Ping instance accepts only one asynchronous
            // send at a time.
            var ping = new Ping();
            ping.PingCompleted += new PingCompletedEventHandler(ping_Complete);
            ping.SendAsync(hostNameOrAddress, timeout, userToken);
        }

        private void ping_Complete(Object sender, PingCompletedEventArgs e)
        {
            scan();
            // complete turns true on the reply whose count reaches ping_count; with fewer replies
            // it stays false.
            this.complete = this.ping_count <= (++this.counter);
        }

        public void scan()
        {
            int bytesNeeded = 0;
            int result;
            // The first call passes no buffer, so the API only reports the required byte count in
            // bytesNeeded.
            try { result = GetIpNetTable(IntPtr.Zero, ref bytesNeeded, false); }
            catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
            {
                // No IpHlpApi (Linux/Mono): the kernel's ARP table holds the same IP/MAC pairs.
                scan(System.IO.File.ReadAllText("/proc/net/arp"));
                return;
            }

            // Any result other than ERROR_INSUFFICIENT_BUFFER, success included, raises a
            // Win32Exception carrying that code to the caller.
            if (result != ERROR_INSUFFICIENT_BUFFER)
            {
                throw new Win32Exception(result);
            }

            IntPtr buffer = IntPtr.Zero;

            try
            {
                buffer = Marshal.AllocCoTaskMem(bytesNeeded);
                result = GetIpNetTable(buffer, ref bytesNeeded, false);

                if (result != 0)
                {
                    throw new Win32Exception(result);
                }

                // The table starts with a DWORD row count, followed directly by the rows.
                int entries = Marshal.ReadInt32(buffer);
                IntPtr currentBuffer = new IntPtr(buffer.ToInt64() +
                                                  Marshal.SizeOf(typeof(int)));
                MIB_IPNETROW[] table = new MIB_IPNETROW[entries];

                for (int index = 0; index < entries; index++)
                {
                    // Rows sit 24 bytes apart after the 4-byte count, so row 2 is read from offset
                    // 4 + 2 * 24 = 52.
                    table[index] = (MIB_IPNETROW)Marshal.PtrToStructure(
                        new IntPtr(currentBuffer.ToInt64() + (index * Marshal.SizeOf(typeof(MIB_IPNETROW)))),
                            typeof(MIB_IPNETROW));
                }

                // Cleared only after every row has been copied out, so a failed read above leaves
                // the previous list intact.
                arpList.Clear();

                for (int i = 0; i < entries; i++)
                {
                    MIB_IPNETROW row = table[i];

                    Sarp arp = new Sarp();

                    // dwAddr holds the address in network order; BitConverter emits its bytes in
                    // memory order, which on a little-endian machine gives the four octets in
                    // their written order.
                    IPAddress ip = new IPAddress(BitConverter.GetBytes(row.dwAddr));
                    arp.ip = ip;
                    // Only the first six hardware bytes are used; they go in reversed and are
                    // padded with two zero bytes to the eight that ToUInt64 reads from index 0.
                    arp.mac = DRAVIVIO.ToUInt64(new byte[8] { row.mac5, row.mac4, row.mac3, row.mac2, row.mac1, row.mac0, 0, 0 }, 0, true);
                    arpList.Add(arp);
                }
            }
            finally
            {
                // Runs even when a Win32Exception is thrown; if allocation never happened, buffer
                // is still IntPtr.Zero, which FreeCoTaskMem ignores.
                Marshal.FreeCoTaskMem(buffer);
            }
        }

        /// <summary>
        /// Fills arpList from the text of /proc/net/arp (header line, then
        /// "IP  HW-type  Flags  HW-address  Mask  Device" per row), resolved rows only.
        /// </summary>
        public void scan(string procNetArp)
        {
            arpList.Clear();
            // Rows are split on line feeds; the header and the empty piece after the last newline
            // fail the checks below and are skipped.
            foreach (var line in procNetArp.Split('\n'))
            {
                var col = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                IPAddress ip;
                if (col.Length < 4 || !IPAddress.TryParse(col[0], out ip)) continue;
                // Flag 0x2 (complete): rows without it have no hardware address yet.
                if ((Convert.ToInt32(col[2], 16) & 2) == 0) continue;
                // With the colons stripped, the address reaches parse2macUint64 as twelve hex
                // digits.
                arpList.Add(new Sarp() { ip = ip, mac = DRAVIVIO.parse2macUint64(col[3].Replace(":", "")) });
            }
        }

        private static int IpToInt(IPAddress IP)
        {
            byte[] part = IP.GetAddressBytes();
            return BitConverter.ToInt32(part, 0);
        }

        private const int ERROR_INSUFFICIENT_BUFFER = 122;
    }
}
