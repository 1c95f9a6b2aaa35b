/*
 * Mirrors the FB's 117-byte configuration EEPROM area both as a raw image and as typed fields.
 * txGetConfig reads the area and decodes it into the fields. txSetConfig either encodes the fields
 * or copies a backup image, writes all 117 bytes in one request, and after a backup write decodes
 * again so the fields match the device. Text fields are fixed-width ISO-8859-1 and padded with
 * zero bytes.
 */
using System;
using System.Text;

using fb_configurator.protocol;

namespace fb_configurator
{
    /// <summary>
    /// The FB's configuration EEPROM area (117 bytes) and its fields. Layout (little endian):
    /// 0 displayLanguage, 1 communication, 2 turnOffTime(16), 4 displayOffTime(16), 6 brightness,
    /// 7 contrast, 8 battery, 9 diagnose, 10 holdOnTime(16), 12 holdOffTime(16),
    /// 14 transmissionPower, 15 receptionSensitivity, 16 energyMode, 17 searchTime,
    /// 18 searchInterval, 19 timeout, 20 autoDisconnect, 21 user, 22 uuid_fb[14],
    /// 36 productName[20], 56 articleNumber[12], 68 circuitBoard[12], 80 batteryCapacity,
    /// 81 serialNumber[16], 97 productionDate[8], 105..116 reserved.
    /// </summary>
    public class EepromConfig
    {
        public const int SIZE = 117;
        private ValvimexFb m_fb;
        public byte[] bytes = new byte[SIZE];
        public bool doneGet = false;
        public bool doneSet = false;
        /// <summary>
        /// Keeps the exception given to the failure callback so txGetConfig can rethrow it after
        /// the call returns.
        /// </summary>
        public Exception exceptionGet = null;

        public string uuid_fb = "";
        public byte displayLanguage, communication, brightness, contrast, battery, diagnose;
        public UInt16 turnOffTime, displayOffTime, holdOnTime, holdOffTime;
        public byte transmissionPower, receptionSensitivity, energyMode, searchTime, searchInterval, timeout, autoDisconnect, user;
        public string productName = "", articleNumber = "", circuitBoard = "", serialNumber = "", productionDate = "";
        public byte batteryCapacity;

        public EepromConfig(ValvimexFb fb)
        {
            m_fb = fb;
        }

        public void txGetConfig(string title = "get EEPROM config")
        {
            doneGet = false;
            exceptionGet = null;
            // Bytes and fields change only after the whole body has been read into this buffer.
            byte[] mem = new byte[SIZE];
            m_fb.txRead_eepromConfig(0, SIZE, 2000,
                delegate (ProtocolPacket responsePacket)
                {
                    ProtocolPacket.Region body = responsePacket.GetBody();
                    Log log = new Byt(body.bytes, body.offset, body.length).To<Log>();
                    log.readToUInt8(); // noop code
                    log.readToUInt8(); // function component
                    log.readToUInt8(); // command code
                    log.readToUInt16(); // address
                    for (int k = 0; k < SIZE; k++) mem[k] = log.readToUInt8();
                    Array.Copy(mem, bytes, SIZE);
                    decode();
                    doneGet = true;
                },
                delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    exceptionGet = ex;
                    FormFb.dbgPrint(title + " FAILED");
                });
            // Throws the transport's own exception when there is one, otherwise a generic one.
            if (!doneGet) throw exceptionGet ?? new Exception(title + " FAILED");
        }

        /// <summary>Writes the given image (a backup) or, with null, the image of the fields.</summary>
        public void txSetConfig(string title, byte[] image)
        {
            doneSet = false;
            // encode rewrites bytes 0..104 only, so the reserved bytes 105..116 keep the last read
            // or copied values. A short backup image leaves the rest of bytes unchanged.
            if (null == image) encode(); else Array.Copy(image, bytes, Math.Min(SIZE, image.Length));
            m_fb.txWrite_eepromConfig(bytes, 0, SIZE, 0, 2000,
                delegate (ProtocolPacket responsePacket) { doneSet = true; },
                delegate (Exception ex, ref bool abort, ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    FormFb.dbgPrint(title + " FAILED");
                });
            // After a write built from the fields, the fields already match. A failed write throws
            // nothing and leaves doneSet false.
            if (doneSet && null != image) decode();
        }

        void decode()
        {
            displayLanguage = bytes[0]; communication = bytes[1];
            turnOffTime = BitConverter.ToUInt16(bytes, 2); displayOffTime = BitConverter.ToUInt16(bytes, 4);
            brightness = bytes[6]; contrast = bytes[7]; battery = bytes[8]; diagnose = bytes[9];
            holdOnTime = BitConverter.ToUInt16(bytes, 10); holdOffTime = BitConverter.ToUInt16(bytes, 12);
            transmissionPower = bytes[14]; receptionSensitivity = bytes[15]; energyMode = bytes[16];
            searchTime = bytes[17]; searchInterval = bytes[18]; timeout = bytes[19]; autoDisconnect = bytes[20]; user = bytes[21];
            uuid_fb = str(22, 14); productName = str(36, 20); articleNumber = str(56, 12); circuitBoard = str(68, 12);
            batteryCapacity = bytes[80]; serialNumber = str(81, 16); productionDate = str(97, 8);
        }

        void encode()
        {
            bytes[0] = displayLanguage; bytes[1] = communication;
            put16(2, turnOffTime); put16(4, displayOffTime);
            bytes[6] = brightness; bytes[7] = contrast; bytes[8] = battery; bytes[9] = diagnose;
            put16(10, holdOnTime); put16(12, holdOffTime);
            bytes[14] = transmissionPower; bytes[15] = receptionSensitivity; bytes[16] = energyMode;
            bytes[17] = searchTime; bytes[18] = searchInterval; bytes[19] = timeout; bytes[20] = autoDisconnect; bytes[21] = user;
            put(22, 14, uuid_fb); put(36, 20, productName); put(56, 12, articleNumber); put(68, 12, circuitBoard);
            bytes[80] = batteryCapacity; put(81, 16, serialNumber); put(97, 8, productionDate);
        }

        /// <summary>
        /// Writes low byte first, so 300 becomes 0x2C then 0x01.
        /// </summary>
        void put16(int o, UInt16 v) { bytes[o] = (byte)v; bytes[o + 1] = (byte)(v >> 8); }

        /// <summary>
        /// Truncates to n bytes and fills the rest with zeros. A text of exactly n bytes therefore
        /// has no terminating zero, and str stops at n instead.
        /// </summary>
        void put(int o, int n, string s)
        {
            byte[] b = Encoding.GetEncoding(28591).GetBytes(s ?? "");
            for (int i = 0; i < n; i++) bytes[o + i] = i < b.Length ? b[i] : (byte)0;
        }

        /// <summary>
        /// Reads up to the first zero byte or n bytes. For example, a 14-byte field holding 10
        /// characters and 4 zeros returns those 10 characters.
        /// </summary>
        string str(int o, int n)
        {
            int len = 0;
            while (len < n && bytes[o + len] != 0) len++;
            return Encoding.GetEncoding(28591).GetString(bytes, o, len);
        }
    }
}
