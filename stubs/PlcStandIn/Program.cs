// Stand-in for the PLC of an MCU together with its TwinCAT ADS web service, which the programs
// (004, 009, 010 through 007 altadex.C_ads) reach at
//   http://<ads_wcf_ip>:8003/TwinCAT/Ads/Wcf/TcAdsService/UnsecBasicHttp   (BasicHttp, no security).
// It serves 007's ITcAdsServiceSimplex contract and keeps a PLC memory: symbol values by name,
// symbol handles (index group 0xF003 by name, values by handle 0xF005, release 0xF006), raw index
// group areas per ADS port (e.g. the fault log 300/0xC004 of 004 Stoerliste), device info and the
// ADS state per port. It starts with the values of PlcStandIn.seed.txt; every other symbol starts
// at 0, as PLC variables do. Written values read back as written. The PLC program itself does not
// run; only its store command (0x4300 in GVL.setStatus, 004 CACMD.write_tabs1_32, and the restarts
// 0x6300 and 0x4B00 that end a download) is carried out: every downloaded X_copy... symbol is copied
// to X.... Mono's ServiceHost runs calls concurrently despite ConcurrencyMode.Single, so the memory
// is used under a lock.
// Start: mono PlcStandIn.exe [ip=127.0.0.1] [port=8003] [seed file]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.Text;
using System.Threading;
using altadex.TcAdsService;

namespace PlcStandIn
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, IncludeExceptionDetailInFaults = true)]
    public class PlcMemory : ITcAdsServiceSimplex
    {
        private readonly Dictionary<string, byte[]> symbols = new Dictionary<string, byte[]>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<int, string> handles = new Dictionary<int, string>();
        private readonly Dictionary<string, byte[]> areas = new Dictionary<string, byte[]>();
        private readonly Dictionary<int, StateInfo> states = new Dictionary<int, StateInfo>();
        private DeviceInfo device = new DeviceInfo { Name = "PLC", Version = new AdsVersion() };
        private int nextHandle = 0x10000;

        /// <summary>Memory seeded from lines "symbol type value" / "device name v.r.b".</summary>
        public PlcMemory(IEnumerable<string> seed)
        {
            foreach (var raw in seed)
            {
                var line = raw.Trim();
                if (line == "" || line.StartsWith("#")) continue;
                var col = line.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (col[0] == "device")
                {
                    var v = col[2].Split('.');
                    device = new DeviceInfo { Name = col[1], Version = new AdsVersion { Version = byte.Parse(v[0]), Revision = byte.Parse(v[1]), Build = short.Parse(v[2]) } };
                }
                else symbols[col[0]] = encode(col[1], col.Length > 2 ? col[2] : "");
            }
        }

        private static byte[] encode(string type, string value)
        {
            var c = CultureInfo.InvariantCulture;
            if (type.StartsWith("string:"))
            {
                var b = new byte[int.Parse(type.Substring(7))];
                var s = Encoding.UTF8.GetBytes(value);
                Array.Copy(s, b, Math.Min(s.Length, b.Length - 1));
                return b;
            }
            switch (type)
            {
                case "byte": return new[] { byte.Parse(value, c) };
                case "bool": return new[] { (byte)(bool.Parse(value) ? 1 : 0) };
                case "ushort": return BitConverter.GetBytes(ushort.Parse(value, c));
                case "short": return BitConverter.GetBytes(short.Parse(value, c));
                case "uint": return BitConverter.GetBytes(uint.Parse(value, c));
                case "int": return BitConverter.GetBytes(int.Parse(value, c));
                case "real": return BitConverter.GetBytes(float.Parse(value, c));
            }
            throw new FormatException("unknown type " + type);
        }

        private static FaultException<AdsErrorErrorFault> adsError(AdsErrorCode code, string text)
        {
            return new FaultException<AdsErrorErrorFault>(new AdsErrorErrorFault { ErrorCode = code }, text + " (" + code + ")");
        }

        private static byte[] slice(byte[] data, int offset, int length)
        {
            var res = new byte[length];
            if (data != null && offset < data.Length) Array.Copy(data, offset, res, 0, Math.Min(length, data.Length - offset));
            return res;
        }

        private static void store(Dictionary<string, byte[]> mem, string key, int offset, byte[] buffer, int bufOffset, int length)
        {
            byte[] old;
            mem.TryGetValue(key, out old);
            var data = old ?? new byte[0];
            if (data.Length < offset + length) Array.Resize(ref data, offset + length);
            Array.Copy(buffer, bufOffset, data, offset, length);
            mem[key] = data;
        }

        /// <summary>Writes a symbol; the store command in GVL.setStatus takes the downloaded X_copy... symbols over into X....</summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void storeSymbol(string name, byte[] buffer, int offset, int length)
        {
            // Here a write can change a symbol's length. A longer buffer grows the stored value,
            // and a shorter one leaves the old tail bytes in place. On a PLC, a symbol keeps the
            // size that its declaration gives it.
            store(symbols, name, 0, buffer, offset, length);
            // 0x4300 stores, 0x6300 stores and restarts, 0x4B00 restarts (a fresh MCU's download ends with it)
            if (!string.Equals(name, "GVL.setStatus", StringComparison.OrdinalIgnoreCase) || length < 2
                || Array.IndexOf(new ushort[] { 0x4300, 0x6300, 0x4B00 }, BitConverter.ToUInt16(buffer, offset)) < 0) return;
            foreach (var k in new List<string>(symbols.Keys))
                if (k.Contains("_copy")) store(symbols, k.Replace("_copy", ""), 0, symbols[k], 0, symbols[k].Length);
        }

        private string symbolOf(int handle)
        {
            string name;
            if (!handles.TryGetValue(handle, out name)) throw adsError(AdsErrorCode.DeviceSymbolNotFound, "no symbol handle " + handle);
            return name;
        }

        private static string areaKey(int port, long indexGroup) { return port + ":" + indexGroup; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private byte[] read(int port, long indexGroup, long indexOffset, int length)
        {
            switch ((AdsReservedIndexGroups)indexGroup)
            {
                case AdsReservedIndexGroups.SymbolValueByHandle:
                    return Read1("", port, symbolOf((int)indexOffset), length);
                case AdsReservedIndexGroups.DeviceData:
                    var st = ReadState("", port);
                    return slice(indexOffset == (long)AdsReservedIndexOffset.DeviceDataDeviceState ? BitConverter.GetBytes(st.DeviceState) : BitConverter.GetBytes((short)st.AdsState), 0, length);
            }
            byte[] data;
            // Here, an index group that was never written reads as zeros of the requested length.
            // A PLC answers an index group it does not support with an ADS error.
            areas.TryGetValue(areaKey(port, indexGroup), out data);
            return slice(data, (int)indexOffset, length);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private void write(int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length)
        {
            switch ((AdsReservedIndexGroups)indexGroup)
            {
                case AdsReservedIndexGroups.SymbolValueByHandle:
                    storeSymbol(symbolOf((int)indexOffset), buffer, offset, length);
                    return;
                case AdsReservedIndexGroups.SymbolReleaseHandle:
                    handles.Remove(BitConverter.ToInt32(buffer, offset));
                    return;
            }
            store(areas, areaKey(port, indexGroup), (int)indexOffset, buffer, offset, length);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        private byte[] readWrite(int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength)
        {
            string name = Encoding.ASCII.GetString(wrbuffer, wrOffset, wrLength).TrimEnd('\0');
            switch ((AdsReservedIndexGroups)indexGroup)
            {
                case AdsReservedIndexGroups.SymbolHandleByName:
                    // Any name gets a handle here, even one that no seed line or write ever
                    // created. A PLC refuses a handle for a name it has no symbol for.
                    foreach (var h in handles)
                        if (string.Equals(h.Value, name, StringComparison.OrdinalIgnoreCase)) return slice(BitConverter.GetBytes(h.Key), 0, rdLength);
                    handles[++nextHandle] = name;
                    return slice(BitConverter.GetBytes(nextHandle), 0, rdLength);
                case AdsReservedIndexGroups.SymbolValueByName:
                    return Read1("", port, name, rdLength);
            }
            write(port, indexGroup, indexOffset, wrbuffer, wrOffset, wrLength);
            return read(port, indexGroup, indexOffset, rdLength);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public byte[] Read1(string netId, int port, string variableName, int length)
        {
            byte[] data;
            // Here, an unknown name reads as zeros, and a read longer than the value is padded
            // with zeros. A TwinCAT PLC answers both with an ADS error.
            symbols.TryGetValue(variableName, out data);
            return slice(data, 0, length);
        }
        public byte[] Read2(string netId, int port, int indexGroup, int indexOffset, int length) { return read(port, (uint)indexGroup, (uint)indexOffset, length); }
        public byte[] Read3(string netId, int port, long indexGroup, long indexOffset, int length) { return read(port, indexGroup, indexOffset, length); }

        /// <summary>
        /// The same device info is returned for every port, whereas ADS reports each port's own
        /// device.
        /// </summary>
        public DeviceInfo ReadDeviceInfo(string netId, int port) { return device; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public StateInfo ReadState(string netId, int port)
        {
            StateInfo st;
            // Here, any port, even one nothing runs on, reports Run until it is written. An ADS
            // router answers a port that does not exist with an error.
            if (!states.TryGetValue(port, out st)) states[port] = st = new StateInfo { AdsState = AdsState.Run, DeviceState = 0 };
            return st;
        }

        public byte[] ReadWrite1(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer) { return readWrite(port, (uint)indexGroup, (uint)indexOffset, rdLength, wrbuffer, 0, wrbuffer.Length); }
        public byte[] ReadWrite2(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer) { return readWrite(port, indexGroup, indexOffset, rdLength, wrbuffer, 0, wrbuffer.Length); }
        public byte[] ReadWrite3(string netId, int port, int indexGroup, int indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength) { return readWrite(port, (uint)indexGroup, (uint)indexOffset, rdLength, wrbuffer, wrOffset, wrLength); }
        public byte[] ReadWrite4(string netId, int port, long indexGroup, long indexOffset, int rdLength, byte[] wrbuffer, int wrOffset, int wrLength) { return readWrite(port, indexGroup, indexOffset, rdLength, wrbuffer, wrOffset, wrLength); }

        public void Write1(string netId, int port, string variableName, byte[] buffer) { storeSymbol(variableName, buffer, 0, buffer.Length); }
        public void Write2(string netId, int port, int indexGroup, int indexOffset, byte[] buffer) { write(port, (uint)indexGroup, (uint)indexOffset, buffer, 0, buffer.Length); }
        public void Write3(string netId, int port, long indexGroup, long indexOffset, byte[] buffer) { write(port, indexGroup, indexOffset, buffer, 0, buffer.Length); }
        public void Write4(string netId, int port, string variableName, byte[] buffer, int offset, int length) { storeSymbol(variableName, buffer, offset, length); }
        public void Write5(string netId, int port, int indexGroup, int indexOffset, byte[] buffer, int offset, int length) { write(port, (uint)indexGroup, (uint)indexOffset, buffer, offset, length); }
        public void Write6(string netId, int port, long indexGroup, long indexOffset, byte[] buffer, int offset, int length) { write(port, indexGroup, indexOffset, buffer, offset, length); }
        public void Write7(string netId, int port, int indexGroup, int indexOffset) { write(port, (uint)indexGroup, (uint)indexOffset, new byte[0], 0, 0); }
        public void Write8(string netId, int port, long indexGroup, long indexOffset) { write(port, indexGroup, indexOffset, new byte[0], 0, 0); }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void WriteControl1(string netId, int port, StateInfo stateInfo)
        {
            states[port] = new StateInfo { AdsState = stateInfo.AdsState, DeviceState = stateInfo.DeviceState };
        }
        /// <summary>
        /// The data buffer is ignored here, although ADS passes it to the device together with the
        /// control request.
        /// </summary>
        public void WriteControl2(string netId, int port, StateInfo stateInfo, byte[] buffer, int offset, int length) { WriteControl1(netId, port, stateInfo); }
    }

    public static class Program
    {
        /// <summary>Hosts the memory as ADS web service on http://ip:port/TwinCAT/Ads/Wcf/TcAdsService/UnsecBasicHttp.</summary>
        public static ServiceHost Start(PlcMemory plc, string ip, int port)
        {
            var host = new ServiceHost(plc, new Uri("http://" + ip + ":" + port + "/TwinCAT/Ads/Wcf/TcAdsService/UnsecBasicHttp"));
            // Exact: listen on the given address only (a wildcard would take the port on every address)
            host.AddServiceEndpoint(typeof(ITcAdsServiceSimplex), new BasicHttpBinding(BasicHttpSecurityMode.None) { HostNameComparisonMode = HostNameComparisonMode.Exact }, "");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            string ip = args.Length > 0 ? args[0] : "127.0.0.1";
            int port = args.Length > 1 ? int.Parse(args[1]) : 8003;
            string seed = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlcStandIn.seed.txt");
            var host = Start(new PlcMemory(File.ReadAllLines(seed)), ip, port);
            Console.WriteLine("PLC stand-in (ADS web service) at " + host.BaseAddresses[0]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
