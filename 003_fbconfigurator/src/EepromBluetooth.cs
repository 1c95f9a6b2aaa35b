/*
 * Keeps a byte image of the FB's Bluetooth EEPROM area, fills it from read packets through m_fb
 * and turns each 20-byte entry into a "hex name number" string in uuid_dcsList, or builds the
 * image from those strings and writes it back packet by packet. txGetBtPacket0 must run before
 * txGetBtAll, because only packet 0 sets uuid_dcsList_count, which decides how many packets are
 * read. Every transfer sets a local flag in its success callback and tests it as soon as the call
 * returns, so a result counts only if the callback ran before then. EepromStoredData reads its
 * 32-byte area in a single request the same way.
 */
using System;
using System.Text;

using fb_configurator.protocol;
using utility;

namespace fb_configurator
{
    /// <summary>
    /// The FB's Bluetooth EEPROM area (10004 bytes): the number of DCS entries (16 bit, little
    /// endian, 2 reserved bytes), then 500 entries of 20 bytes, each a DCS UUID as str2dcsUuid
    /// gives it (16 bytes) and 4 reserved bytes. It is read and written in packets: packet 0 is the
    /// 4-byte head, packets 1.. carry 200 bytes each.
    /// </summary>
    public class EepromBluetooth
    {
        public const int SIZE = 10004;
        public const int HEAD = 4;
        public const int ENTRY = 20;
        public const int PACKET = 200;
        /// <summary>
        /// 1 + (10000 + 199) / 200 = 51 packets: the head packet plus 50 full packets of 200 bytes.
        /// </summary>
        public const int PACKETS = 1 + (SIZE - HEAD + PACKET - 1) / PACKET;

        private ValvimexFb m_fb;
        public byte[] bytes = new byte[SIZE];
        public string[] uuid_dcsList = new string[500];
        public ushort uuid_dcsList_count = 0;
        public bool doneGetBtPacket0 = false;
        public bool doneGetBtAll = false;
        public bool doneSetBtAll = false;

        public EepromBluetooth(ValvimexFb fb)
        {
            m_fb = fb;
        }

        /// <summary>
        /// Packet p &gt; 0 starts at 4 + (p - 1) * 200, so packet 50 covers bytes 9804..10003 and
        /// packet 51 would get count 0. The destination offset equals the source offset, and 9804
        /// still fits a ushort.
        /// </summary>
        public static void packet2offsetCount(int packet, out int offset, out int count, out ushort destinationOffset)
        {
            if (0 == packet) { offset = 0; count = HEAD; }
            else
            {
                offset = HEAD + (packet - 1) * PACKET;
                count = Math.Max(0, Math.Min(PACKET, SIZE - offset));
            }
            destinationOffset = (ushort)offset;
        }

        /// <summary>"20 hex digits, name, vehicle number" to 10 UUID bytes, 3 name bytes and the number (16 bit).</summary>
        public static byte[] str2dcsUuid(string s)
        {
            byte[] uuid = new byte[16];
            string[] parts = (s ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // The hex text fills uuid[0..9], keeping at most 10 bytes; a shorter value leaves the
            // rest zero.
            if (parts.Length > 0) { byte[] b = Utils.hexBytes(parts[0], " ", false); Array.Copy(b, uuid, Math.Min(10, b.Length)); }
            // Code page 28591 is ISO-8859-1, one byte per character; at most 3 bytes go to
            // uuid[10..12].
            if (parts.Length > 1) { byte[] b = Encoding.GetEncoding(28591).GetBytes(parts[1]); Array.Copy(b, 0, uuid, 10, Math.Min(3, b.Length)); }
            ushort nr;
            // The number is stored little endian in uuid[13..14], so 258 gives 2 and 1. A missing
            // or unparsable number leaves both bytes zero, and uuid[15] always stays zero.
            if (parts.Length > 2 && ushort.TryParse(parts[2], out nr)) { uuid[13] = (byte)nr; uuid[14] = (byte)(nr >> 8); }
            return uuid;
        }

        /// <summary>
        /// Reverses str2dcsUuid at offset o. The name ends at the first zero byte or after 3 bytes,
        /// so padding from a short name is not returned.
        /// </summary>
        static string dcsUuid2str(byte[] b, int o)
        {
            int n = 0;
            while (n < 3 && b[o + 10 + n] != 0) n++;
            return Utils.hexString(b, o, 10).ToLower() + " " + Encoding.GetEncoding(28591).GetString(b, o + 10, n) + " " + (b[o + 13] | (b[o + 14] << 8));
        }

        /// <summary>
        /// Returns true only if the response arrived. Its body is skipped past the 5 header bytes,
        /// and count bytes go into bytes at the packet's offset. A failure is only logged, and the
        /// caller decides whether to throw.
        /// </summary>
        bool txReadPacket(int packet, string title)
        {
            int offset, count; ushort dest;
            packet2offsetCount(packet, out offset, out count, out dest);
            bool done = false;
            m_fb.txRead_eepromBluetooth(packet, 0, -1, 2000,
                delegate (ProtocolPacket responsePacket)
                {
                    ProtocolPacket.Region body = responsePacket.GetBody();
                    Log log = new Byt(body.bytes, body.offset, body.length).To<Log>();
                    log.readToUInt8(); // noop code
                    log.readToUInt8(); // function component
                    log.readToUInt8(); // command code
                    log.readToUInt16(); // address
                    for (int k = 0; k < count; k++) bytes[offset + k] = log.readToUInt8();
                    done = true;
                },
                delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    FormFb.dbgPrint(title + " FAILED");
                });
            return done;
        }

        public void txGetBtPacket0(string title = "get EEPROM bluetooth packet0")
        {
            doneGetBtPacket0 = txReadPacket(0, title);
            if (!doneGetBtPacket0) throw new Exception(title + " FAILED");
            // Bytes 0 and 1 are the entry count, little endian; bytes 2 and 3 are not read.
            uuid_dcsList_count = (ushort)(bytes[0] | (bytes[1] << 8));
        }

        /// <summary>Reads the packets that hold the listed entries and decodes the list.</summary>
        public void txGetBtAll(string title = "get EEPROM bluetooth")
        {
            doneGetBtAll = false;
            int n = Math.Min((int)uuid_dcsList_count, 500);
            // Packet p holds entries (p - 1) * 10 to p * 10 - 1, so only ceil(n * 20 / 200)
            // packets are needed. For example, n = 25 gives (500 + 199) / 200 = 3, and n = 0 reads
            // nothing.
            int last = (n * ENTRY + PACKET - 1) / PACKET;
            for (int p = 1; p <= last; p++)
                if (!txReadPacket(p, title)) throw new Exception(title + " FAILED");
            // Slots at n and above keep whatever strings they held before.
            for (int i = 0; i < n; i++) uuid_dcsList[i] = dcsUuid2str(bytes, HEAD + i * ENTRY);
            doneGetBtAll = true;
        }

        /// <summary>Writes the given image (a backup) or, with null, the image of the list.</summary>
        public void txSetBtAll(string title, byte[] image)
        {
            doneSetBtAll = false;
            // A backup shorter than SIZE overwrites only its own length, and the rest of bytes
            // keeps its old content.
            if (null != image) Array.Copy(image, bytes, Math.Min(SIZE, image.Length));
            else
            {
                // Clearing first zeroes the reserved bytes, the 4 bytes at the end of each entry
                // and every slot past the count.
                Array.Clear(bytes, 0, SIZE);
                int n = Math.Min((int)uuid_dcsList_count, 500);
                bytes[0] = (byte)n; bytes[1] = (byte)(n >> 8);
                for (int i = 0; i < n; i++) Array.Copy(str2dcsUuid(uuid_dcsList[i]), 0, bytes, HEAD + i * ENTRY, 16);
            }
            // The count is taken back from the image, so after a backup copy the list matches what
            // is about to be written.
            uuid_dcsList_count = (ushort)(bytes[0] | (bytes[1] << 8));
            if (null != image) for (int i = 0; i < Math.Min((int)uuid_dcsList_count, 500); i++) uuid_dcsList[i] = dcsUuid2str(bytes, HEAD + i * ENTRY);
            // All 51 packets are written whatever the count, so stale entries on the device are
            // overwritten too.
            for (int p = 0; p < PACKETS; p++)
            {
                bool done = false;
                m_fb.txWrite_eepromBluetooth(bytes, p, 0, -1, 0, 2000,
                    delegate (ProtocolPacket responsePacket) { done = true; },
                    delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                    {
                        FormFb.dbgPrint(title + " FAILED");
                    });
                // Stops at the first packet that gets no response and leaves doneSetBtAll false.
                // Unlike the reads, it throws nothing.
                if (!done) return;
            }
            doneSetBtAll = true;
        }
    }

    /// <summary>The FB's stored-data EEPROM area (32 bytes), read as a whole.</summary>
    public class EepromStoredData
    {
        public const int SIZE = 32;
        private ValvimexFb m_fb;
        public byte[] bytes = new byte[SIZE];

        public EepromStoredData(ValvimexFb fb)
        {
            m_fb = fb;
        }

        /// <summary>
        /// All 32 bytes are read in one request; a missing response throws.
        /// </summary>
        public void txGetStoredData(string title = "get EEPROM StoredData")
        {
            bool done = false;
            m_fb.txRead_eepromStoredData(0, SIZE, 2000,
                delegate (ProtocolPacket responsePacket)
                {
                    ProtocolPacket.Region body = responsePacket.GetBody();
                    Log log = new Byt(body.bytes, body.offset, body.length).To<Log>();
                    log.readToUInt8(); // noop code
                    log.readToUInt8(); // function component
                    log.readToUInt8(); // command code
                    log.readToUInt16(); // address
                    for (int k = 0; k < SIZE; k++) bytes[k] = log.readToUInt8();
                    done = true;
                },
                delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    FormFb.dbgPrint(title + " FAILED");
                });
            if (!done) throw new Exception(title + " FAILED");
        }
    }
}
