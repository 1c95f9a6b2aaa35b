// Stand-in for a DCS (the vehicle control box with a Bluetooth module that 001 dcs_configurator and the
// Bluetooth test of 003 fb_configurator talk to over a virtual COM port). It sits on one end of a serial pty
// pair (socat) and speaks the Dcs frame protocol: STX, escaped [length, command, data, CRC-16 high/low], ETX,
// escape byte 0x1B. It keeps the device state -- EEPROM (8 KB: DCS-ID, product data, device list), firmware
// blocks with the saved CRC-32, log memory with its ring header, Bluetooth state -- and answers each command
// from that state, so what was written reads back.
// Second mode (--bt-slave PORT2): a second DCS with the check firmware, the Bluetooth check slave, on PORT2,
// linked by "radio" to the first: bytes written to the first DCS's port outside frames while it allows
// Bluetooth go over the radio and show up in the slave's BT_CHECKRX answers; the slave's BT_CHECKTX data comes
// out of the first DCS's port as it is (the round trip of the Bluetooth test).
// RadioOut/RadioIn link the radio to an FB instead (FbStandIn --dcs PORT2, 003's Bluetooth test): BT_BUFFER0 data
// reaches the FB's Bluetooth receive buffer, what the FB sends over Bluetooth comes out of the DCS's port.
//
//   mono DcsStandIn.exe PORT [--check] [--bt-slave PORT2]
//   --check: the DCS runs the check firmware (version suffix 80, MEM_CHECK answers)
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace DcsStandIn
{
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: DcsStandIn PORT [--check] [--bt-slave PORT2]");
                return 1;
            }
            string bt = null;
            bool check = false;
            for (int i = 1; i < args.Length; i++)
            {
                if ("--check" == args[i]) check = true;
                if ("--bt-slave" == args[i] && i + 1 < args.Length) bt = args[++i];
            }
            DcsDevice dev = new DcsDevice(args[0], check);
            dev.Start();
            if (null != bt)
            {
                DcsDevice slave = new DcsDevice(bt, true);
                slave.LinkRadio(dev);
                slave.Start();
            }
            Console.WriteLine("DCS stand-in on " + args[0] + (bt != null ? ", Bluetooth check slave on " + bt : ""));
            dev.Join();
            return 0;
        }
    }

    /// <summary>The simulated DCS; Start() serves the port on a background thread.</summary>
    public class DcsDevice
    {
        const byte STX = 0x02, ETX = 0x03, ESC = 0x1B, NAK = 0x15;
        const int FW_BLOCK = 128;

        public readonly byte[] Eeprom = new byte[8192];
        public readonly byte[] Firmware = new byte[256 * FW_BLOCK];
        public uint FirmwareLength;
        public uint FirmwareCrcSaved;
        public readonly byte[] LogMemory = new byte[524288];
        public string FirmwareVersion;
        public byte BtMode = 1, BtState = 0;
        public bool TchOn;
        int memCheck, memFault = -1;

        readonly string port;
        FileStream stream, output;
        Thread thread;
        DcsDevice radio;
        readonly Queue<byte> btRx = new Queue<byte>();

        public DcsDevice(string port, bool checkFirmware = false)
        {
            this.port = port;
            FirmwareVersion = checkFirmware ? "DCS8_80" : "DCS8_12";
            // DCS-ID: vehicle 7, base UUID 11 07 ..., DCS part "DCS", vehicle digits 0 0 7
            byte[] id = { 0x00, 0x07, 0x11, 0x07, 0x20, 0x19, 0x05, 0x14, 0x00, 0x00, 0x00, 0x42, (byte)'D', (byte)'C', (byte)'S', 0, 0, 7 };
            Array.Copy(id, Eeprom, id.Length);
            Put(Eeprom, 32, "DCS 8 Fahrzeugsteuerung".PadRight(32));
            Be32(Eeprom, 64, 60012345); Be32(Eeprom, 68, 61000001); Be32(Eeprom, 72, 1001);
            Put(Eeprom, 76, "2603");
            Put(Eeprom, 80, FirmwareVersion.PadRight(8));
            // log ring: header at 0 (little endian): magic, mode 0, err wr/rd, pih wr/rd, dia wr/rd
            int n = 0;
            Le(LogMemory, ref n, 0xDEADCAFE, 4); Le(LogMemory, ref n, 0, 2);
            Le(LogMemory, ref n, 9, 2); Le(LogMemory, ref n, 0, 2);
            Le(LogMemory, ref n, 3, 2); Le(LogMemory, ref n, 0, 2);
            Le(LogMemory, ref n, 2, 2); Le(LogMemory, ref n, 0, 2);
            DateTime t = new DateTime(2026, 3, 2, 8, 15, 0);
            for (int i = 0; i < 9; i++) LogEntry(32 + 32 * i, 32, 1, t.AddMinutes(i));
            for (int i = 0; i < 3; i++) LogEntry(174144 + 40 * i, 40, 32, t.AddHours(i));
            for (int i = 0; i < 2; i++) LogEntry(262144 + 64 * i, 64, 8, t.AddDays(i));
        }

        void LogEntry(int addr, int len, byte type, DateTime t)
        {
            int n = addr;
            LogMemory[n++] = type;
            Le(LogMemory, ref n, (uint)t.Year, 2);
            LogMemory[n++] = (byte)t.Month; LogMemory[n++] = (byte)t.Day; LogMemory[n++] = (byte)t.Hour; LogMemory[n++] = (byte)t.Minute;
            Le(LogMemory, ref n, (uint)(t.Second * 1000 + t.Millisecond), 2);
            while (n < addr + len) LogMemory[n++] = (byte)(n - addr);
        }

        /// <summary>Bluetooth link between two stand-ins (the test's master and its check slave).</summary>
        public void LinkRadio(DcsDevice other) { radio = other; other.radio = this; }

        /// <summary>Bluetooth to a partner that is no DCS (the FB stand-in): what this DCS sends over the radio.</summary>
        public Action<byte[]> RadioOut;

        /// <summary>Bytes from that partner over the radio: they leave the port as they are (transparent channel).</summary>
        public void RadioIn(byte[] data) { Send(data); }

        public void Start()
        {
            // one stream per direction: the radio partner writes from its own thread
            stream = new FileStream(port, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            output = new FileStream(port, FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            thread = new Thread(Serve) { IsBackground = true, Name = "DCS stand-in" };
            thread.Start();
        }

        public void Join() { thread.Join(); }

        public void Stop()
        {
            try { stream.Close(); output.Close(); } catch { }
        }

        /// <summary>Bytes arriving over Bluetooth.</summary>
        void Receive(byte x) { lock (btRx) btRx.Enqueue(x); }

        void Serve()
        {
            byte[] b = new byte[1024];
            List<byte> frame = null;
            bool esc = false;
            try
            {
                int n;
                while ((n = stream.Read(b, 0, b.Length)) > 0)
                {
                    for (int i = 0; i < n; i++)
                    {
                        byte x = b[i];
                        if (null == frame)
                        {
                            if (STX == x) { frame = new List<byte>(); esc = false; }
                            // outside frames, with Bluetooth allowed, the port is the transparent channel
                            else if (null != radio && 0 != (BtState & 1)) radio.Receive(x);
                            else if (null != RadioOut && 0 != (BtState & 1)) RadioOut(new byte[] { x });
                            continue;
                        }
                        if (!esc && ESC == x) { esc = true; continue; }
                        if (!esc && ETX == x) { Handle(frame.ToArray()); frame = null; continue; }
                        esc = false;
                        frame.Add(x);
                    }
                }
            }
            catch (IOException) { }
            catch (ObjectDisposedException) { }
        }

        void Handle(byte[] f)
        {
            if (f.Length < 4 || f[0] != f.Length - 4 || Crc16(f, 0, f.Length - 2) != (f[f.Length - 2] << 8 | f[f.Length - 1]))
            {
                Send(new byte[] { NAK });
                return;
            }
            byte cmd = f[1];
            byte[] p = new byte[f[0]];
            Array.Copy(f, 2, p, 0, p.Length);
            byte[] a = Answer(cmd, p);
            if (null == a) { Send(new byte[] { NAK }); return; }
            // answers carry the command number + 0x12, LOG_MEM_RD answers with 0x5C
            Reply((byte)(0x4e == cmd ? 0x5c : cmd + 0x12), a);
        }

        /// <summary>The answer data to one command (null: not understood, answered with NAK).</summary>
        byte[] Answer(byte cmd, byte[] p)
        {
            switch (cmd)
            {
                case 0x04: // STATE_WR mode: 0 = VCOM operation (Bluetooth blocked), 2 = allow Bluetooth
                    if (2 == p[0]) BtState |= 1; else BtState &= 0xFE;
                    {
                        byte[] a = new byte[35];
                        Put(a, 0, FirmwareVersion.PadRight(8));
                        Put(a, 8, "Mar 02 2026 10:11:12");
                        Be32(a, 29, 0x5EC0DE01);
                        a[33] = BtMode; a[34] = BtState;
                        return a;
                    }
                case 0x68: // EEP_RD page, offset, length
                    {
                        int addr = p[0] * 32 + p[1];
                        byte[] a = new byte[2 + p[2]];
                        a[0] = (byte)(addr >> 8); a[1] = (byte)addr;
                        Array.Copy(Eeprom, addr, a, 2, Math.Min(p[2], Eeprom.Length - addr));
                        return a;
                    }
                case 0x66: // EEP_WR page, offset, data
                    Array.Copy(p, 2, Eeprom, p[0] * 32 + p[1], p.Length - 2);
                    return new byte[] { 0, 0 };
                case 0x32: // FW_WR block, data; block 0 = length and CRC-32 of the image (erases it)
                    if (0 == p[0])
                    {
                        FirmwareLength = (uint)(p[1] << 24 | p[2] << 16 | p[3] << 8 | p[4]);
                        FirmwareCrcSaved = (uint)(p[5] << 24 | p[6] << 16 | p[7] << 8 | p[8]);
                        for (int i = 0; i < Firmware.Length; i++) Firmware[i] = 0;
                    }
                    else
                        Array.Copy(p, 1, Firmware, (p[0] - 1) * FW_BLOCK, p.Length - 1);
                    return new byte[] { 0 };
                case 0x62: // FW_RD block; block 0 = info: length, saved CRC, then the image header
                    {
                        byte[] a = new byte[2 + FW_BLOCK];
                        a[1] = p[0];
                        if (0 == p[0])
                        {
                            Be32(a, 2, FirmwareLength); Be32(a, 6, FirmwareCrcSaved);
                            Array.Copy(Firmware, 0, a, 2 + 32, FW_BLOCK - 32);
                        }
                        else
                            Array.Copy(Firmware, (p[0] - 1) * FW_BLOCK, a, 2, FW_BLOCK);
                        return a;
                    }
                case 0x26: // FW_CRC_CALC: err 1 when the calculated CRC differs from the saved one
                    {
                        uint crc = Crc32(Firmware, (int)Math.Min(FirmwareLength, (uint)Firmware.Length));
                        byte[] a = new byte[10];
                        a[0] = (byte)(crc == FirmwareCrcSaved ? 0 : 1);
                        Be32(a, 2, crc); Be32(a, 6, FirmwareCrcSaved);
                        return a;
                    }
                case 0x4e: // LOG_MEM_RD address (3 bytes), length
                    {
                        int addr = p[0] << 16 | p[1] << 8 | p[2];
                        byte[] a = new byte[3 + p[3]];
                        Array.Copy(p, a, 3);
                        Array.Copy(LogMemory, addr, a, 3, p[3]);
                        return a;
                    }
                case 0x3a: // LOG_MEM_WR address (3 bytes), data
                    Array.Copy(p, 3, LogMemory, p[0] << 16 | p[1] << 8 | p[2], p.Length - 3);
                    return new byte[] { 0 };
                case 0x74: // TCH_CONFIGURE a (1 = transparent channel on), d
                    TchOn = 1 == p[0];
                    return new byte[] { 0, (byte)(TchOn ? 1 : 0), 1, 0 };
                case 0x76: // TCH_COMMAND to the Bluetooth module
                    {
                        string c = Encoding.ASCII.GetString(p);
                        string r = "AT+TYPE" == c ? "BT-MOD 4.2" : "AT+VERS" == c ? "1.07" : "AT+STCK" == c ? "SPP 2.1" : "AT+UART" == c ? "115200 8N1" : "ERROR";
                        byte[] a = new byte[2 + r.Length];
                        a[1] = 1;
                        Put(a, 2, r);
                        return a;
                    }
                case 0x82: // MEM_CHECK 0 = start, 1 = next step (1 EEPROM, 2 MRAM1, 3 MRAM2 = log memory halves, 4 done):
                    {          // action, state, result, address (last checked or first faulty), percent done
                        if (!FirmwareVersion.EndsWith("_80")) return null;
                        memCheck = 0 == p[0] ? 0 : Math.Min(memCheck + 1, 4);
                        int from = 3 == memCheck ? LogMemory.Length / 2 : 0, n = 1 == memCheck ? Eeprom.Length : LogMemory.Length / 2;
                        if (0 == memCheck) memFault = -1;
                        else if (memCheck < 4 && memFault < 0) memFault = MemTest(1 == memCheck ? Eeprom : LogMemory, from, n);
                        byte[] a = new byte[8];
                        a[0] = (byte)memCheck; a[1] = (byte)(0 == memCheck ? 0 : 2); a[2] = (byte)(memFault < 0 ? 1 : 0);
                        Be32(a, 3, (uint)(memFault >= 0 ? memFault : 0 < memCheck && memCheck < 4 ? from + n - 1 : 0));
                        a[7] = (byte)(memCheck * 25);
                        return a;
                    }
                case 0x92: // BT_CHECKRX: what came in over Bluetooth
                    lock (btRx)
                    {
                        byte[] a = new byte[Math.Min(btRx.Count, 200)];
                        for (int i = 0; i < a.Length; i++) a[i] = btRx.Dequeue();
                        return a;
                    }
                case 0x46: // BT_BUFFER0 data: send it over Bluetooth to the connected partner
                    if (null != RadioOut) RadioOut(p);
                    else if (null != radio) foreach (byte x in p) radio.Receive(x);
                    return new byte[] { 0 };
                case 0x1e: // BT_CHECKTX data: send it out over Bluetooth (it leaves the partner's port as it is)
                    if (null != radio) radio.Send(p);
                    return new byte[] { 0, 0 };
            }
            return null;
        }

        /// <summary>Writes and reads back 0x55 and 0xAA over mem[from..from+n) (it stays overwritten): -1 or the faulty address.</summary>
        static int MemTest(byte[] mem, int from, int n)
        {
            foreach (byte x in new byte[] { 0x55, 0xAA })
            {
                for (int i = from; i < from + n; i++) mem[i] = x;
                for (int i = from; i < from + n; i++) if (mem[i] != x) return i;
            }
            return -1;
        }

        void Reply(byte cmd, byte[] data)
        {
            byte[] f = new byte[data.Length + 4];
            f[0] = (byte)data.Length; f[1] = cmd;
            Array.Copy(data, 0, f, 2, data.Length);
            ushort crc = Crc16(f, 0, f.Length - 2);
            f[f.Length - 2] = (byte)(crc >> 8); f[f.Length - 1] = (byte)crc;
            List<byte> o = new List<byte> { STX };
            foreach (byte x in f) { if (STX == x || ETX == x || ESC == x) o.Add(ESC); o.Add(x); }
            o.Add(ETX);
            Send(o.ToArray());
        }

        void Send(byte[] b) { lock (output) { output.Write(b, 0, b.Length); output.Flush(); } }

        static void Put(byte[] b, int at, string s) { byte[] x = Encoding.GetEncoding("ISO-8859-1").GetBytes(s); Array.Copy(x, 0, b, at, x.Length); }
        static void Be32(byte[] b, int at, uint v) { b[at] = (byte)(v >> 24); b[at + 1] = (byte)(v >> 16); b[at + 2] = (byte)(v >> 8); b[at + 3] = (byte)v; }
        static void Le(byte[] b, ref int at, uint v, int n) { for (int i = 0; i < n; i++) b[at++] = (byte)(v >> (8 * i)); }

        /// <summary>Frame check: CRC-16, polynomial 0x1021, start 0, high bit first.</summary>
        static ushort Crc16(byte[] b, int off, int len)
        {
            ushort c = 0;
            for (int i = off; i < off + len; i++)
            {
                c ^= (ushort)(b[i] << 8);
                for (int k = 0; k < 8; k++) c = (ushort)((c & 0x8000) != 0 ? (c << 1) ^ 0x1021 : c << 1);
            }
            return c;
        }

        /// <summary>Firmware check: CRC-32 (IEEE, reflected 0xEDB88320).</summary>
        static uint Crc32(byte[] b, int len)
        {
            uint c = 0xFFFFFFFF;
            for (int i = 0; i < len; i++)
            {
                c ^= b[i];
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320 : c >> 1;
            }
            return ~c;
        }
    }
}
