using System.Net;

namespace tcu_udp
{
    /// <summary>
    /// Subnet arithmetic on IPv4 addresses, as "Übertragen" checks a TCU's new address with it.
    /// </summary>
    public static class IPAddressExtensions
    {
        /// <summary>The network part: address AND mask.</summary>
        public static IPAddress GetNetworkAddress(this IPAddress address, IPAddress subnetMask)
        {
            return combine(address, subnetMask, (a, m) => (byte)(a & m));
        }

        /// <summary>The broadcast address of the subnet: address OR NOT mask.</summary>
        public static IPAddress GetBroadcastAddress(this IPAddress address, IPAddress subnetMask)
        {
            return combine(address, subnetMask, (a, m) => (byte)(a | ~m));
        }

        /// <summary>The host part: address AND NOT mask (0.0.0.0 for the network address itself).</summary>
        public static IPAddress GetMaskedAddress(this IPAddress address, IPAddress subnetMask)
        {
            return combine(address, subnetMask, (a, m) => (byte)(a & ~m));
        }

        static IPAddress combine(IPAddress address, IPAddress subnetMask, System.Func<byte, byte, byte> op)
        {
            byte[] a = address.GetAddressBytes();
            byte[] m = subnetMask.GetAddressBytes();
            byte[] r = new byte[a.Length];
            for (int i = 0; i < a.Length && i < m.Length; i++)
                r[i] = op(a[i], m[i]);
            return new IPAddress(r);
        }
    }
}
