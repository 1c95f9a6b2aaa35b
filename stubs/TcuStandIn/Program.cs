// Stand-in for a TCU (track control unit), the device tcu_log (006) and tcu_udp (005) talk to over UDP.
// A TCU is not available on these machines. This program answers the frames CTCU sends (the format
// is described and kept in 006_tculog/src/CTCU.cs) on one address and port of this machine, keeps the
// settings it is sent, accepts firmware blocks, restarts on index 240 and records log entries.
//
//   mono TcuStandIn.exe [--ip 127.0.0.2] [--port 50020] [--tcu 1] [--mac 00-50-C2-55-00-01] [--sn 1001]
//                       [--rate 20] [--count 0]
//
// --rate: log entries per second it records, --count: stop recording after that many (0 = no limit).
// Several can run at once on other loopback addresses (127.0.0.2, 127.0.0.3, ...) or other ports.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using tcu_log;

namespace TcuStandIn
{
    public class TcuStandIn
    {
        public Dictionary<byte, byte[]> values = new Dictionary<byte, byte[]>();
        public byte[] logCfg = new byte[64];
        public List<byte[]> log = new List<byte[]>();
        public int logPointer = 0;
        public SortedDictionary<uint, byte[]> firmware = new SortedDictionary<uint, byte[]>();
        public int resets = 0;
        UdpClient udp;
        int rate, count, generated;
        /// <summary>
        /// The fixed seed makes the generated entries the same on every run. None of them come from
        /// a vehicle; recordLoop makes them up in a four-step cycle.
        /// </summary>
        Random rnd = new Random(1);
        uint[] positions = new uint[4];
        byte lastIndex = 0;
        ushort repeats = 0;
        TimeSpan clockOffset = TimeSpan.Zero;   // TCU clock = PC clock + this, set by index 160
        volatile bool running = true;

        public TcuStandIn(string ip, int port, byte tcu, string mac, uint sn, int rate, int count)
        {
            this.rate = rate;
            this.count = count;
            set("mac", mac); set("ip", ip); set("subnet", "255.0.0.0"); set("gw", ip); set("dns", ip);
            set("dhcp", false); set("hostname", "TCU" + tcu); set("workgroup", "WORKGROUP");
            set("tcu_no", tcu); set("tcu_no_switch", tcu); set("tcu_no_act", tcu); set("sn", sn);
            set("Wnr", ""); set("Bgn", ""); set("bv", "TcuStandIn 1.0");
            // recorded from the start: MCU state, vehicle receive, position, debug, repeats
            foreach (byte i in new byte[] { 0x01, 0x21, 0x2B, 0xF7 }) logCfg[i / 8] |= (byte)(1 << (i % 8));
            logCfg[32 + 0x21 / 8] |= (byte)(1 << (0x21 % 8));
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), port));
        }

        void set(string column, object value)
        {
            CTCU.ParDef p = Array.Find(CTCU.parDefs, x => x.column == column);
            values[p.index] = CTCU.encode(p.type, value);
        }

        public string get(string column)
        {
            CTCU.ParDef p = Array.Find(CTCU.parDefs, x => x.column == column);
            return CTCU.decode(p.type, values[p.index], 0, values[p.index].Length).ToString();
        }

        public void Run()
        {
            new Thread(recordLoop) { IsBackground = true }.Start();
            IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
            while (running)
            {
                byte[] f;
                try { f = udp.Receive(ref from); }
                catch (SocketException) { continue; }
                catch (ObjectDisposedException) { break; }
                byte[] answer = handle(f);
                if (answer != null)
                    udp.Send(answer, answer.Length, from);
            }
        }

        public void Stop()
        {
            running = false;
            udp.Close();
        }

        /// <summary>One request frame in, its answer out (null: no answer).</summary>
        public byte[] handle(byte[] f)
        {
            if (f.Length < 4) return null;
            byte cmd = f[0], index = f[1];
            int len = Math.Min(f[2] + (f[3] << 8), f.Length - 4);
            byte[] payload = new byte[len];
            Array.Copy(f, 4, payload, 0, len);
            lock (this)
            {
                if (cmd == CTCU.CMD_GET)
                    return CTCU.frame(CTCU.CMD_GET | CTCU.CMD_ANSWER, index, read(index));
                if (cmd == CTCU.CMD_SET)
                    return CTCU.frame(CTCU.CMD_SET | CTCU.CMD_ANSWER, index, new byte[] { write(index, payload) });
            }
            return null;
        }

        byte[] read(byte index)
        {
            if (values.ContainsKey(index)) return values[index];
            switch (index)
            {
                case CTCU.IDX_LOG:
                    int n = Math.Min(64, log.Count - logPointer);
                    byte[] b = new byte[n * 16];
                    for (int i = 0; i < n; i++) log[logPointer + i].CopyTo(b, i * 16);
                    logPointer += n;
                    return b;
                case CTCU.IDX_LOG_CFG: return logCfg;
                case CTCU.IDX_TIME: return timeBytes(DateTime.Now + clockOffset);
            }
            return new byte[0];
        }

        byte write(byte index, byte[] payload)
        {
            CTCU.ParDef p = Array.Find(CTCU.parDefs, x => x.index == index);
            if (p != null && p.newColumn != null)
            {
                values[index] = payload;
                Console.WriteLine("set {0} = {1}", p.column, CTCU.decode(p.type, payload, 0, payload.Length));
                return 0;
            }
            switch (index)
            {
                case CTCU.IDX_LOG:
                    if (payload.Length < 2) return 1;
                    logPointer = Math.Max(0, Math.Min(log.Count, logPointer + BitConverter.ToInt16(payload, 0)));
                    Console.WriteLine("log pointer = {0} of {1}", logPointer, log.Count);
                    return 0;
                case CTCU.IDX_LOG_CFG:
                    if (payload.Length < 64) return 1;
                    Array.Copy(payload, logCfg, 64);
                    Console.WriteLine("log configuration set");
                    return 0;
                case CTCU.IDX_TIME:
                    if (payload.Length < 8) return 1;
                    try { clockOffset = new DateTime(2000 + payload[0], payload[1], payload[2], payload[3], payload[4], payload[5], payload[6] | payload[7] << 8) - DateTime.Now; }
                    catch (ArgumentOutOfRangeException) { return 1; }
                    Console.WriteLine("clock set to {0}", DateTime.Now + clockOffset);
                    return 0;
                case CTCU.IDX_FIRMWARE:
                    if (payload.Length < 5 || payload[4] != payload.Length - 5) return 1;
                    byte[] data = new byte[payload[4]];
                    Array.Copy(payload, 5, data, 0, data.Length);
                    firmware[BitConverter.ToUInt32(payload, 0)] = data;
                    return 0;
                // Unlike a restart, this keeps the socket, the log, the log pointer, the clock
                // offset and every value as it was. The firmware blocks are only counted and never
                // applied, and the answer is still sent.
                case CTCU.IDX_RESET:
                    resets++;
                    values[22] = values[20];   // tcu_no_act follows the configured number
                    int bytes = 0;
                    foreach (byte[] d in firmware.Values) bytes += d.Length;
                    Console.WriteLine("reset ({0}): hostname {1}, ip {2}, firmware {3} bytes in {4} blocks",
                        resets, get("hostname"), get("ip"), bytes, firmware.Count);
                    record(0xF9, 0, 1, 0);
                    return 0;
            }
            return 1;
        }

        static byte[] timeBytes(DateTime t)
        {
            return new byte[] { (byte)(t.Year - 2000), (byte)t.Month, (byte)t.Day, (byte)t.Hour, (byte)t.Minute, (byte)t.Second,
                (byte)t.Millisecond, (byte)(t.Millisecond >> 8) };
        }

        /// <summary>Records one 16-byte entry (index, code position, FzModNr, LB..TB, time) if its index is active.</summary>
        void record(byte index, ushort fzMod, uint value, byte codePos)
        {
            if ((logCfg[index / 8] & (1 << (index % 8))) == 0 && index < 0xF9) return;
            bool repeat = (logCfg[32 + index / 8] & (1 << (index % 8))) != 0;
            if (repeat && index == lastIndex && log.Count > 0)
            {
                // repeats are counted in a 0xFD entry after it (LB.HB = count); one that was read
                // already is not changed any more, the next repeats go into a new one
                byte[] last = log[log.Count - 1];
                if (last[0] != 0xFD || log.Count - 1 < logPointer) { last = new byte[16]; last[0] = 0xFD; log.Add(last); repeats = 0; }
                repeats++;
                last[4] = (byte)repeats; last[5] = (byte)(repeats >> 8);
                timeBytes(DateTime.Now + clockOffset).CopyTo(last, 8);
                return;
            }
            repeats = 0;
            lastIndex = index;
            byte[] e = new byte[16];
            e[0] = index; e[1] = codePos; e[2] = (byte)fzMod; e[3] = (byte)(fzMod >> 8);
            BitConverter.GetBytes(value).CopyTo(e, 4);
            timeBytes(DateTime.Now + clockOffset).CopyTo(e, 8);
            log.Add(e);
        }

        void recordLoop()
        {
            while (running && rate > 0 && (count == 0 || generated < count))
            {
                lock (this)
                {
                    ushort veh = (ushort)(1 + generated % 3);
                    switch (generated % 4)
                    {
                        case 0: record(0x21, veh, (uint)rnd.Next(256), 1); break;
                        case 1: record(0x2B, veh, positions[veh] += (uint)rnd.Next(1, 500), 2); break;
                        case 2: record(0x21, veh, 0x55, 1); break;
                        default: record(generated % 40 == 3 ? (byte)0x01 : (byte)0xF7, 0, (uint)generated, 3); break;
                    }
                    generated++;
                }
                Thread.Sleep(1000 / rate);
            }
        }

        static void Main(string[] args)
        {
            string ip = "127.0.0.2", mac = "00-50-C2-55-00-01";
            int port = 50020, rate = 20, count = 0;
            byte tcu = 1;
            uint sn = 1001;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--ip": ip = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--tcu": tcu = byte.Parse(args[i + 1]); break;
                    case "--mac": mac = args[i + 1]; break;
                    case "--sn": sn = uint.Parse(args[i + 1]); break;
                    case "--rate": rate = int.Parse(args[i + 1]); break;
                    case "--count": count = int.Parse(args[i + 1]); break;
                }
            }
            TcuStandIn t = new TcuStandIn(ip, port, tcu, mac, sn, rate, count);
            Console.WriteLine("TCU stand-in {0} on {1}:{2}, MAC {3}, SN {4}", tcu, ip, port, mac, sn);
            t.Run();
        }
    }
}
