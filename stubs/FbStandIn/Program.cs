// Stand-in for an FB (the VALVIMEX handheld radio remote control that 003 fb_configurator configures and tests
// over a virtual COM port). It sits on one end of a serial pty pair (socat) and speaks the FB's serial protocol
// as 003's ValvimexFbProtocolStack frames it: bus frame (PC->FB 0x35 0x88, FB->PC 0x88 0x35, length of header and
// body, selector 0x80 = RCP, XOR check byte) around an RCP frame (length byte, body, FCS-16 low byte first); the
// RCP body is opcode, sequence number, command, data (Message_Part.cs). The answer repeats opcode, sequence
// number and command, then its data. It keeps the three EEPROM images (config 117, Bluetooth 10004, stored
// data 32 bytes), the INFO values, the pressed keys, the display and LED state, the Bluetooth link and the
// EEPROM self-test with its result, and answers each request from that state, so what was written reads back.
//
//   mono FbStandIn.exe PORT [--keys KEYS] [--dcs PORT2]
//   --keys: key codes held down (e.g. "15" = keys 1 and 5); stdin lines "keys KEYS" change them while it runs.
//   --dcs: a DCS stand-in (stubs/DcsStandIn) on PORT2, linked by Bluetooth to this FB (003's Bluetooth test):
//   what the DCS sends over the radio (BT_BUFFER0) the FB receives, what the FB sends comes out of the DCS's port.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace FbStandIn
{
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: FbStandIn PORT [--keys KEYS] [--dcs PORT2]");
                return 1;
            }
            FbDevice dev = new FbDevice(args[0]);
            for (int i = 1; i < args.Length - 1; i++)
                if ("--keys" == args[i]) dev.Keys = args[++i];
                else if ("--dcs" == args[i]) LinkDcs(dev, new DcsStandIn.DcsDevice(args[++i])).Start();
            dev.Start();
            Console.WriteLine("FB stand-in on " + args[0]);
            string line;
            while (null != (line = Console.ReadLine()))
                if (line.StartsWith("keys")) dev.Keys = line.Substring(4).Trim();
            dev.Join();
            return 0;
        }

        /// <summary>Bluetooth between a DCS stand-in and the FB: each side's radio output is the other's input.</summary>
        public static DcsStandIn.DcsDevice LinkDcs(FbDevice fb, DcsStandIn.DcsDevice dcs)
        {
            dcs.RadioOut = fb.RadioReceive;
            fb.RadioOut = dcs.RadioIn;
            return dcs;
        }
    }

    /// <summary>The simulated FB; Start() serves the port on a background thread.</summary>
    public class FbDevice
    {
        const byte MAGIC_FB = 0x35, MAGIC_PC = 0x88, SELECTOR_RCP = 0x80;
        public const int CONFIG = 117, BLUETOOTH = 10004, STORED = 32;

        public readonly byte[] Config = new byte[CONFIG];
        public readonly byte[] Bluetooth = new byte[BLUETOOTH];
        public readonly byte[] StoredData = new byte[STORED];
        public readonly Dictionary<byte, string> InfoValues = new Dictionary<byte, string>();
        public ushort BatteryMv = 3950;
        public volatile string Keys = "";
        public bool KeysLocked, DisplayReleased = true, BtConnected, EepromFaulty;
        public byte DisplayMode, Logo;
        public string DisplayText = "";
        public readonly bool[] Leds = new bool[4];
        public string BtPartner = "";
        public readonly Queue<byte> BtRx = new Queue<byte>();
        public readonly List<byte> BtTx = new List<byte>();
        public Action<byte[]> RadioOut;
        static readonly int[] InfoInConfig = { 56, 12, 68, 12, 81, 16, 97, 8, 36, 20 };   // INFO 0x40..0x44: offset, size in Config
        int testPercent = -1;
        bool testPassed;

        readonly string port;
        FileStream input, output;
        Thread thread;

        public FbDevice(string port)
        {
            this.port = port;
            string[] info = { "01", "75002_02", "02", "75001_02", "20", "Jan 18 2018", "21", "Jan  2 2018", "30", "15:58:21", "31", "12:25:58",
                "60", "Ver:2.31.0-ES Type:017 Stack:6.2<1.5.3-162>" };
            for (int i = 0; i < info.Length; i += 2) InfoValues[Convert.ToByte(info[i], 16)] = info[i + 1];
            // factory configuration (offsets of 003 EepromConfig): language 1, brightness 70, contrast 50, FB id
            Config[0] = 1; Config[6] = 70; Config[7] = 50;
            Put(Config, 22, "VALVIMEXRemote");
            // product data as INFO reports it: name, article, board, battery capacity, serial number, production week
            Put(Config, 36, "FB 8 Handsender"); Put(Config, 56, "60012345"); Put(Config, 68, "61000002");
            Config[80] = 20; Put(Config, 81, "000815"); Put(Config, 97, "2618");
        }

        static void Put(byte[] b, int o, string s)
        {
            byte[] x = Encoding.GetEncoding(28591).GetBytes(s);
            Array.Copy(x, 0, b, o, x.Length);
        }

        public void Start()
        {
            input = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            thread = new Thread(Serve) { IsBackground = true, Name = "FB stand-in" };
            thread.Start();
        }

        public void Join() { thread.Join(); }

        public void Stop()
        {
            try { input.Close(); output.Close(); } catch { }
        }

        /// <summary>Gathers bus frames (magic, length, selector, ..., XOR) from the byte stream.</summary>
        void Serve()
        {
            List<byte> buf = new List<byte>();
            byte[] b = new byte[1024];
            try
            {
                int n;
                while ((n = input.Read(b, 0, b.Length)) > 0)
                {
                    for (int i = 0; i < n; i++) buf.Add(b[i]);
                    while (true)
                    {
                        // resynchronise on the PC's magic bytes
                        while (buf.Count > 0 && MAGIC_FB != buf[0]) buf.RemoveAt(0);
                        if (buf.Count > 1 && MAGIC_PC != buf[1]) { buf.RemoveAt(0); continue; }
                        if (buf.Count < 3 || buf.Count < buf[2] + 1) break;
                        byte[] frame = buf.GetRange(0, buf[2] + 1).ToArray();
                        buf.RemoveRange(0, frame.Length);
                        HandleBus(frame);
                    }
                }
            }
            catch (Exception) { }
        }

        void HandleBus(byte[] f)
        {
            byte x = 0;
            for (int i = 0; i < f.Length - 1; i++) x ^= f[i];
            if (x != f[f.Length - 1] || SELECTOR_RCP != f[3] || f.Length < 4 + 3 + 1) return;
            // RCP: length byte (header + body), body, FCS-16 (RFC 1662) low byte first
            int rl = f[4];
            if (4 + rl + 2 + 1 != f.Length) return;
            ushort fcs = Fcs(f, 4, rl);
            if ((f[4 + rl] | (f[4 + rl + 1] << 8)) != fcs) return;
            byte[] body = new byte[rl - 1];
            Array.Copy(f, 5, body, 0, body.Length);
            List<byte> answer;
            lock (this) answer = Handle(body);
            if (null != answer) Send(answer);
        }

        public static ushort Fcs(byte[] b, int o, int n)
        {
            ushort fcs = 0;
            for (int i = 0; i < n; i++)
            {
                fcs ^= b[o + i];
                for (int k = 0; k < 8; k++) fcs = (ushort)((fcs & 1) != 0 ? (fcs >> 1) ^ 0x8408 : fcs >> 1);
            }
            return fcs;
        }

        void Send(List<byte> body)
        {
            List<byte> f = new List<byte> { MAGIC_PC, MAGIC_FB, (byte)(4 + 1 + body.Count + 2), SELECTOR_RCP, (byte)(1 + body.Count) };
            f.AddRange(body);
            ushort fcs = Fcs(f.ToArray(), 4, 1 + body.Count);
            f.Add((byte)fcs); f.Add((byte)(fcs >> 8));
            byte x = 0;
            foreach (byte y in f) x ^= y;
            f.Add(x);
            output.Write(f.ToArray(), 0, f.Count);
            output.Flush();
        }

        byte[] Area(byte a) { return 1 == a ? Config : 2 == a ? Bluetooth : 3 == a ? StoredData : null; }

        /// <summary>Answers one RCP body (opcode, sequence number, command, data); null = no answer.</summary>
        List<byte> Handle(byte[] q)
        {
            if (q.Length < 3) return null;
            byte op = q[0], cmd = q[2];
            List<byte> a = new List<byte> { op, q[1], cmd };
            int d = 3, dl = q.Length - 3;
            switch (op)
            {
                case 0x01: // ECHO: the data comes back as it is
                    for (int i = d; i < q.Length; i++) a.Add(q[i]);
                    return a;
                case 0x02: // TEST component mask: START, STATE (busy bit 0x02, mask, percent), RESULT (0x02 = passed)
                    if (0x01 == cmd) { testPercent = 0; testPassed = false; }
                    else if (0x10 == cmd)
                    {
                        if (testPercent >= 0 && testPercent < 100) { testPercent += 25; if (100 == testPercent) testPassed = RunEepromTest(); }
                        a.Add((byte)(testPercent >= 0 && testPercent < 100 ? 0x02 : 0x00)); a.Add(dl > 0 ? q[d] : (byte)0); a.Add((byte)Math.Max(0, testPercent));
                    }
                    else if (0x11 == cmd) a.Add((byte)(100 == testPercent && testPassed ? 0x02 : 0x00));
                    else if (0x20 == cmd) testPercent = -1; // FIRMWARE_RESTORE: back to normal operation
                    return a;
                case 0x03: // INFO: zero-terminated text, BATTERY as millivolts
                    if (0x50 == cmd) { a.Add((byte)BatteryMv); a.Add((byte)(BatteryMv >> 8)); return a; }
                    if (cmd >= 0x40 && cmd <= 0x44) // article, board, serial, production date, name: from the config EEPROM
                    {
                        int o = InfoInConfig[2 * (cmd - 0x40)], n = 0;
                        while (n < InfoInConfig[2 * (cmd - 0x40) + 1] && 0 != Config[o + n]) a.Add(Config[o + n++]);
                        a.Add(0);
                        return a;
                    }
                    string v;
                    if (!InfoValues.TryGetValue(cmd, out v)) return null;
                    a.AddRange(Encoding.GetEncoding(28591).GetBytes(v)); a.Add(0);
                    return a;
                case 0x10: // READ_EEPROM area: offset (16 bit), count -> offset, data
                case 0x11: // WRITE_EEPROM area: offset, data -> offset, count written
                case 0x12: // CLEAR_EEPROM area: offset, count (16 bit) -> offset, count cleared
                    {
                        byte[] mem = Area(cmd);
                        if (null == mem || dl < 2) return null;
                        int off = q[d] | (q[d + 1] << 8);
                        a.Add(q[d]); a.Add(q[d + 1]);
                        if (0x10 == op)
                        {
                            int n = dl > 2 ? q[d + 2] : 0;
                            for (int i = 0; i < n; i++) a.Add(off + i < mem.Length ? mem[off + i] : (byte)0xFF);
                        }
                        else if (0x11 == op)
                        {
                            int n = Math.Max(0, Math.Min(dl - 2, mem.Length - off));
                            Array.Copy(q, d + 2, mem, off, n);
                            a.Add((byte)n);
                        }
                        else
                        {
                            int n = dl > 3 ? q[d + 2] | (q[d + 3] << 8) : 0;
                            n = Math.Max(0, Math.Min(n, mem.Length - off));
                            Array.Clear(mem, off, n);
                            a.Add((byte)n); a.Add((byte)(n >> 8));
                        }
                        return a;
                    }
                case 0x20: // INFRARED send
                case 0x21: // IRDA send
                    return a;
                case 0x22: return Bt(cmd, q, d, dl, a);
                case 0x30: return Io(cmd, q, d, dl, a);
            }
            return new List<byte> { 0x89, q[1], op }; // NAK: unknown opcode
        }

        /// <summary>EEPROM self-test: writes and reads back patterns over all three images (they are lost, as on
        /// the device: the configurator restores its backup afterwards).</summary>
        bool RunEepromTest()
        {
            if (EepromFaulty) return false;
            foreach (byte[] mem in new[] { Config, Bluetooth, StoredData })
                foreach (byte p in new byte[] { 0x55, 0xAA })
                {
                    for (int i = 0; i < mem.Length; i++) mem[i] = p;
                    for (int i = 0; i < mem.Length; i++) if (mem[i] != p) return false;
                }
            return true;
        }

        List<byte> Bt(byte cmd, byte[] q, int d, int dl, List<byte> a)
        {
            switch (cmd)
            {
                case 1: BtConnected = false; break;           // init
                case 2: break;                                 // scan
                case 4:                                        // connect: FB id (14), DCS UUID (16)
                    BtPartner = BitConverter.ToString(q, d + 14, Math.Min(16, Math.Max(0, dl - 14)));
                    BtConnected = true; break;
                case 5: BtConnected = false; break;           // disconnect
                case 6:                                        // send: DCS function, data
                    lock (BtTx) for (int i = d + 1; i < q.Length; i++) BtTx.Add(q[i]);
                    if (null != RadioOut && BtConnected && dl > 1) { byte[] o = new byte[dl - 1]; Array.Copy(q, d + 1, o, 0, o.Length); RadioOut(o); }
                    break;
                case 7:                                        // receive: state, remainder, length (16 bit), data
                    {
                        List<byte> data = new List<byte>();
                        lock (BtRx) while (BtRx.Count > 0 && data.Count < 200) data.Add(BtRx.Dequeue());
                        int rest; lock (BtRx) rest = BtRx.Count;
                        a.Add((byte)(BtConnected ? 1 : 0)); a.Add((byte)Math.Min(255, rest));
                        a.Add((byte)data.Count); a.Add((byte)(data.Count >> 8));
                        a.AddRange(data);
                        break;
                    }
                case 8: a.Add((byte)(BtConnected ? 1 : 0)); break; // status
            }
            return a;
        }

        /// <summary>Bytes that reach the FB over Bluetooth (from its DCS partner).</summary>
        public void RadioReceive(byte[] data)
        {
            lock (BtRx) foreach (byte x in data) BtRx.Enqueue(x);
        }

        List<byte> Io(byte cmd, byte[] q, int d, int dl, List<byte> a)
        {
            switch (cmd)
            {
                case 0x01: DisplayReleased = false; DisplayMode = dl > 0 ? q[d] : (byte)0; DisplayText = ""; break;   // display clear
                case 0x02: DisplayReleased = true; break;                                                             // release
                case 0x03: DisplayReleased = false; DisplayText = dl > 5 ? Encoding.GetEncoding(28591).GetString(q, d + 4, dl - 5) : ""; break;
                case 0x04: DisplayReleased = false; Logo = dl > 0 ? q[d] : (byte)0; break;                            // logo
                case 0x20: a.AddRange(Encoding.GetEncoding(28591).GetBytes(Keys ?? "")); a.Add(0); break;           // key state
                case 0x21: KeysLocked = true; Keys = Encoding.GetEncoding(28591).GetString(q, d, dl); break;          // simulate keys
                case 0x22: KeysLocked = false; break;                                                                 // unlock
                case 0x30: case 0x31: case 0x32:                                                                      // LEDs
                    for (int i = d; i < q.Length; i++)
                        if (q[i] < Leds.Length) Leds[q[i]] = 0x30 == cmd ? true : 0x31 == cmd ? false : !Leds[q[i]];
                    break;
            }
            return a;
        }
    }
}
