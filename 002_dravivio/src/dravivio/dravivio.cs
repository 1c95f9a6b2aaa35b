/*
 * Converts the values of table entries between raw bytes, numbers and display text, and computes a
 * 16-bit frame check sum. TABTYP names a width (1 to 4 bytes), signedness and byte order.
 * GetTableType, GetTypeSize, GetNewTypeSize and the text lookups translate between that enum,
 * signed byte counts and display strings. valueFromArray, swap, str2long, int2hex and int2bin
 * read, reorder, parse and format values according to that enum. The GetBytes and To* wrappers add
 * a byte-order switch around BitConverter, and the parse2 family turns any object's text into a
 * number, printing a failed parse to the console and returning zero or false. The only shared
 * state is the FCS-16 lookup table, which is built once when the class is first used.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Globalization;
using System.Data;
using System.Collections.Generic;

namespace dravivio
{
    public static class DRAVIVIO
    {
        /// <summary>
        /// Value layouts of table entries. U_ and S_ mark unsigned and signed, and the letters
        /// after the byte count give the order in memory: most significant first for HL/MHL/TMHL,
        /// least significant first for LH/LHM/LHMT. Members 0 to 16 have their own values and every
        /// later name is an alias of one of them, so each switch in this class handles only these
        /// 17 codes.
        /// </summary>
        public enum TABTYP
        {
            /// <summary>
            /// GetTypeSize gives this type size 0, yet valueFromArray, str2long and int2hex read
            /// and format it as one unsigned byte.
            /// </summary>
            TABTYPE_NotDefined = 0,
            /// <summary>
            /// Handled as one unsigned byte by every method here: size 1, no byte swap, and two hex
            /// digits.
            /// </summary>
            TABTYPE_AnlTab = 1,
            U_TABTYPE_1_BYTE = 2,
            S_TABTYPE_1_BYTE = 3,
            U_TABTYPE_2_BYTE_HL = 4,
            S_TABTYPE_2_BYTE_HL = 5,
            U_TABTYPE_2_BYTE_LH = 6,
            S_TABTYPE_2_BYTE_LH = 7,
            U_TABTYPE_3_BYTE_MHL = 8,
            S_TABTYPE_3_BYTE_MHL = 9,
            U_TABTYPE_3_BYTE_LHM = 10,
            S_TABTYPE_3_BYTE_LHM = 11,
            /// <summary>
            /// Although its code lies between the 3-byte and 4-byte types, every method here
            /// handles it as one unsigned byte.
            /// </summary>
            TABTYPE_DKZParamTab = 12,
            U_TABTYPE_4_BYTE_TMHL = 13,
            S_TABTYPE_4_BYTE_TMHL = 14,
            U_TABTYPE_4_BYTE_LHMT = 15,
            S_TABTYPE_4_BYTE_LHMT = 16,

            // Other names the callers use for the same types. b (HL) stores the high byte first,
            // w (LH) the low byte first. The DKZ file types USHORT, UINT and LONG are 1, 2 and 3
            // bytes wide, low byte first (a DKZ segment record is 16 bytes, DKZImport).
            BYTE = U_TABTYPE_1_BYTE, Byte = U_TABTYPE_1_BYTE, BYT = U_TABTYPE_1_BYTE, B = U_TABTYPE_1_BYTE,
            t_byte = U_TABTYPE_1_BYTE, _8 = U_TABTYPE_1_BYTE, HEX8 = U_TABTYPE_1_BYTE, HEX_BIG = U_TABTYPE_1_BYTE,
            HEX_NOTATION = U_TABTYPE_1_BYTE, USHORT = U_TABTYPE_1_BYTE,
            SByte = S_TABTYPE_1_BYTE, SBYT = S_TABTYPE_1_BYTE,
            UINT16 = U_TABTYPE_2_BYTE_HL, HEX16 = U_TABTYPE_2_BYTE_HL, WORD = U_TABTYPE_2_BYTE_HL, W = U_TABTYPE_2_BYTE_HL,
            BIT16 = U_TABTYPE_2_BYTE_HL, t_ushort = U_TABTYPE_2_BYTE_HL, UINT_HEX = U_TABTYPE_2_BYTE_HL,
            TAB_XS = U_TABTYPE_2_BYTE_HL, DEC = U_TABTYPE_2_BYTE_HL, MEMA_UINT64 = U_TABTYPE_2_BYTE_HL,
            UInt16b = U_TABTYPE_2_BYTE_HL, Int16b = S_TABTYPE_2_BYTE_HL, UInt16w = U_TABTYPE_2_BYTE_LH, Int16w = S_TABTYPE_2_BYTE_LH,
            /// <summary>
            /// UINT is 2 bytes low first, while UINT16 and WORD are 2 bytes high first, so the
            /// alias alone does not show the order.
            /// </summary>
            UINT = U_TABTYPE_2_BYTE_LH,
            UInt24b = U_TABTYPE_3_BYTE_MHL, Int24b = S_TABTYPE_3_BYTE_MHL, UInt24w = U_TABTYPE_3_BYTE_LHM, Int24w = S_TABTYPE_3_BYTE_LHM,
            LONG = U_TABTYPE_3_BYTE_LHM,
            UInt32b = U_TABTYPE_4_BYTE_TMHL, Int32b = S_TABTYPE_4_BYTE_TMHL, UInt32w = U_TABTYPE_4_BYTE_LHMT, Int32w = S_TABTYPE_4_BYTE_LHMT,
            /// <summary>
            /// INT32 is signed and high first; DWORD is unsigned and low first.
            /// </summary>
            INT32 = S_TABTYPE_4_BYTE_TMHL, DWORD = U_TABTYPE_4_BYTE_LHMT
        }

        public enum COMM
        {
            masterAdress = 0x90,
            SWITCH_CRC_ID = 0xe,
            GET_CRC_ID = 0x8e
        }
        
        /// <summary>
        /// Bit flags of a table's mode. GetTableModeType and GetTableModeText know only the single
        /// flags and zero, so a combined value such as 0x05 has no text.
        /// </summary>
        public enum MODE
        {
            /// <summary>
            /// Zero, which is also what GetTableModeType returns for text it does not know.
            /// </summary>
            TAB_MODE_BIT_NOT_USED = 0x00,
            TAB_MODE_BIT_USED = 0x01,
            TAB_MODE_BIT_BLOCKED = 0x02,
            TAB_MODE_BIT_SYNC_AUTO = 0x04,
            TAB_MODE_BIT_DOWNLOAD_REQ = 0x10,
            TAB_MODE_BIT_UPLOAD_REQ = 0x20,
            TAB_MODE_BIT_UNBLOCKED = 0x40,
            TAB_MODE_BIT_SYNC_AUTO_UPLOAD = 0x80
        }

        /// <summary>
        /// Each GetBytes overload returns BitConverter's bytes, which come in the machine's order
        /// (little-endian on common platforms), and reverses them when IsLittleEndian is false. For
        /// example, the short 0x1234 gives 34 12 or 12 34.
        /// </summary>
        public static byte[] GetBytes(bool value, bool IsLittleEndian)
        {
            // A bool is one byte, so both branches return the same array.
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        /// <summary>
        /// Makes one byte per char by keeping only the low 8 bits of each UTF-16 code unit, so 'A'
        /// gives 0x41 and U+20AC gives 0xAC. No terminator is added, and the length equals
        /// str.Length.
        /// </summary>
        public static byte[] GetBytes(string str)
        {
            var charArray = str.ToArray();
            byte[] bArr = new byte[str.Length];
            int ic = 0;
            foreach (char c in charArray)
            {
                bArr[ic++] = (byte)c;
            }
            return bArr;
        }

        /// <summary>
        /// A char is two bytes, so 'A' gives 41 00 or 00 41.
        /// </summary>
        public static byte[] GetBytes(char value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(double value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(float value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(int value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(long value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        /// <summary>
        /// A single byte has no order, so the flag is ignored.
        /// </summary>
        public static byte[] GetBytes(byte value, bool IsLittleEndian)
        {
            return new byte[] { value };
        }

        /// <summary>
        /// Widens the value to short and keeps the first byte, which is the low byte on a
        /// little-endian machine, so -2 gives 0xFE. The flag is ignored.
        /// </summary>
        public static byte[] GetBytes(sbyte value, bool IsLittleEndian)
        {
            var rv = BitConverter.GetBytes((short)value);
            Array.Resize(ref rv, 1);
            return rv;
        }

        public static byte[] GetBytes(short value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(uint value, bool IsLittleEndian = true)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(ulong value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        public static byte[] GetBytes(ushort value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.GetBytes(value) : BitConverter.GetBytes(value).Reverse().ToArray();
        }

        /// <summary>
        /// For big-endian data the whole array is reversed and the index mirrored, so the same two
        /// bytes are read in swapped order. Example: {0x12,0x34,0x56} with startIndex 0 reverses to
        /// {0x56,0x34,0x12}; the index becomes 3-2-0=1, and reading 34 12 low first gives 0x1234.
        /// </summary>
        public static short ToInt16(byte[] value, int startIndex, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToInt16(value, startIndex)
                : BitConverter.ToInt16(value.Reverse().ToArray(), value.Length - 2 - startIndex);
        }

        /// <summary>
        /// Same mirroring as ToInt16, over 4 bytes: the index is Length-4-startIndex in the
        /// reversed copy.
        /// </summary>
        public static int ToInt32(byte[] value, int startIndex, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToInt32(value, startIndex)
                : BitConverter.ToInt32(value.Reverse().ToArray(), value.Length - 4 - startIndex);
        }

        /// <summary>
        /// Same mirroring over 8 bytes.
        /// </summary>
        public static long ToInt64(byte[] value, int startIndex, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToInt64(value, startIndex)
                : BitConverter.ToInt64(value.Reverse().ToArray(), value.Length - 8 - startIndex);
        }

        /// <summary>
        /// Same mirroring over 4 bytes, which are then read as an IEEE single.
        /// </summary>
        public static float ToSingle(byte[] value, int startIndex, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToSingle(value, startIndex)
                : BitConverter.ToSingle(value.Reverse().ToArray(), value.Length - 4 - startIndex);
        }

        /// <summary>
        /// BitConverter.ToString writes hex pairs joined by dashes, so {0x01,0xAB} gives "01-AB".
        /// The false branch reverses the bytes first and gives "AB-01".
        /// </summary>
        public static string ToString(byte[] value, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToString(value) : BitConverter.ToString(value.Reverse().ToArray());
        }

        /// <summary>
        /// Unlike the To* readers, this does not mirror startIndex. When IsLittleEndian is false it
        /// counts in the reversed copy, so {1,2,3} with startIndex 1 gives "02-01".
        /// </summary>
        public static string ToString(byte[] value, int startIndex, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToString(value, startIndex) : BitConverter.ToString(value.Reverse().ToArray(), startIndex);
        }

        /// <summary>
        /// As the overload above, startIndex and length apply to the reversed copy when
        /// IsLittleEndian is false: {1,2,3} with startIndex 0 and length 2 gives "03-02".
        /// </summary>
        public static string ToString(byte[] value, int startIndex, int length, bool IsLittleEndian)
        {
            return IsLittleEndian ? BitConverter.ToString(value, startIndex, length) : BitConverter.ToString(value.Reverse().ToArray(), startIndex, length);
        }

        public static ushort ToUInt16(byte[] value, int startIndex, bool IsLittleEndian)
        {

            // Same mirroring as ToInt16, with the result unsigned.
            return IsLittleEndian ? BitConverter.ToUInt16(value, startIndex)
                : BitConverter.ToUInt16(value.Reverse().ToArray(), value.Length - 2 - startIndex);
        }

        /// <summary>
        /// IsLittleEndian defaults to true, so ToUInt32(arr, i) reads low byte first.
        /// </summary>
        public static uint ToUInt32(byte[] value, int startIndex, bool IsLittleEndian = true)
        {
            return IsLittleEndian ? BitConverter.ToUInt32(value, startIndex)
                : BitConverter.ToUInt32(value.Reverse().ToArray(), value.Length - 4 - startIndex);
        }

        public static ulong ToUInt64(byte[] value, int startIndex, bool IsLittleEndian)
        {
            // Same mirroring over 8 bytes.
            return IsLittleEndian ? BitConverter.ToUInt64(value, startIndex)
                : BitConverter.ToUInt64(value.Reverse().ToArray(), value.Length - 8 - startIndex);
        }

        /// <summary>
        /// 3-byte value at startIndex, low byte first when IsLittleEndian, else high byte first.
        /// </summary>
        public static uint ToUInt24(byte[] value, int startIndex, bool IsLittleEndian)
        {
            // Assembles the bytes itself instead of calling BitConverter, so the result does not
            // depend on the machine's order and startIndex is not mirrored. Example:
            // {0x01,0x02,0x03} gives 0x030201 low first and 0x010203 otherwise.
            return IsLittleEndian ? (uint)(value[startIndex] + (value[startIndex + 1] << 8) + (value[startIndex + 2] << 16))
                : (uint)((value[startIndex] << 16) + (value[startIndex + 1] << 8) + value[startIndex + 2]);
        }

        /// <summary>
        /// As ToUInt24, sign-extended from bit 23, so 0xFFFFFE gives -2.
        /// </summary>
        public static int ToInt24(byte[] value, int startIndex, bool IsLittleEndian)
        {
            int i = (int)ToUInt24(value, startIndex, IsLittleEndian);
            // With bit 23 set, subtracting 2^24 moves the value into the negative range, so
            // 0x800000 gives -8388608 and 0xFFFFFF gives -1.
            return ((i & 0x800000) > 0) ? (i - 0x1000000) : i;
        }

        /// <summary>
        /// IEEE 754 half precision: 1 sign bit, 5 exponent bits (bias 15), 10 fraction bits.
        /// For example, 0x3C00 gives 1.0 and 0xC000 gives -2.0.
        /// </summary>
        public static float ToFloat16(byte[] value, int startIndex, bool IsLittleEndian)
        {
            ushort h = ToUInt16(value, startIndex, IsLittleEndian);
            // Bits 14 to 10 hold the exponent and bits 9 to 0 the fraction; bit 15, the sign, is
            // applied last.
            int exp = (h >> 10) & 0x1F;
            int frac = h & 0x3FF;
            float f;
            // Exponent 0 marks zero or a subnormal number scaled by 2^-24, so 0x0001 gives about
            // 5.96e-8. Exponent 31 marks infinity (fraction 0) or NaN.
            if (exp == 0) f = frac * (float)Math.Pow(2, -24);
            else if (exp == 31) f = frac == 0 ? float.PositiveInfinity : float.NaN;
            else f = (1 + frac / 1024f) * (float)Math.Pow(2, exp - 15);
            // The sign is applied to every case, so 0x8000 gives -0.0 and 0xFC00 gives negative
            // infinity.
            return (h & 0x8000) != 0 ? -f : f;
        }


        /// <summary>
        /// 6-byte date as the MCU stores it: minute, hour, day, month, then a 16-bit year, low
        /// byte first (all six bytes reversed when not IsLittleEndian). A field that is no valid
        /// date, such as all zeros, gives new DateTime().
        /// </summary>
        public static DateTime ToDateTime48(byte[] value, int startIndex, bool IsLittleEndian)
        {
            // Works on a copy so that the reversal below leaves the caller's array unchanged. A
            // value with fewer than startIndex+6 bytes throws from Array.Copy, which is outside
            // the try.
            byte[] d = new byte[6];
            Array.Copy(value, startIndex, d, 0, 6);
            // After the reversal, big-endian data reads as year (high byte first), month, day,
            // hour, minute in its six bytes.
            if (!IsLittleEndian) Array.Reverse(d);
            try
            {
                // Seconds are always 0. A field out of range, such as month 0 or 13 or hour 24,
                // makes the constructor throw and goes to the catch.
                return new DateTime(d[4] + (d[5] << 8), d[3], d[2], d[1], d[0], 0);
            }
            catch (ArgumentOutOfRangeException)
            {
                // The default DateTime equals DateTime.MinValue.
                return new DateTime();
            }
        }

        /// <summary>
        /// The 3 bytes of a 24-bit value in the order of type: L/H/M for the LHM types, else
        /// M/H/L. Bits above 24 are dropped.
        /// </summary>
        public static byte[] value24ToArray(long value, TABTYP type)
        {
            // Starts in M,H,L order, so 0x123456 gives {0x12,0x34,0x56}, which becomes
            // {0x56,0x34,0x12} for the LHM types. Every other type, including the 2- and 4-byte
            // ones, keeps the M,H,L order, and -1 gives FF FF FF.
            byte[] arr = new byte[] { (byte)(value >> 16), (byte)(value >> 8), (byte)value };
            if (type == TABTYP.U_TABTYPE_3_BYTE_LHM || type == TABTYP.S_TABTYPE_3_BYTE_LHM) Array.Reverse(arr);
            return arr;
        }

        /// <summary>
        /// Reads one value of type at index of arr, as valueFromArray does, and moves index past
        /// its bytes.
        /// </summary>
        public static long ArrayToValue(ref int index, byte[] arr, TABTYP type)
        {
            // Copies at most 4 bytes from index, the widest type, into a list for valueFromArray
            // to consume. The number of bytes it removed is the step for index. Example: index 5
            // with U_TABTYPE_2_BYTE_LH takes 4 bytes, 2 are removed, and index becomes 7. Too few
            // bytes left for the type makes the list indexer throw.
            List<byte> l = arr.Skip(index).Take(4).ToList();
            int count = l.Count;
            long value = valueFromArray(ref l, type);
            index += count - l.Count;
            return value;
        }

                

        /// <summary>
        /// Reads one value from the front of arr and removes its bytes, so repeated calls walk
        /// through a list. A value outside the 17 codes removes nothing and returns 0, and a list
        /// shorter than the type throws ArgumentOutOfRangeException.
        /// </summary>
        public static long valueFromArray(ref List<byte> arr, TABTYP type)
        {
            long value = 0;
            switch (type)
            {
                case TABTYP.TABTYPE_NotDefined:
                case TABTYP.TABTYPE_AnlTab:
                case TABTYP.U_TABTYPE_1_BYTE:
                case TABTYP.TABTYPE_DKZParamTab:
                    value = arr[0];
                    arr.RemoveAt(0);
                    break;
                case TABTYP.S_TABTYPE_1_BYTE:
                    value = (sbyte)arr[0];
                    arr.RemoveAt(0);
                    break;
                case TABTYP.U_TABTYPE_2_BYTE_HL:
                    // High byte first: {0x12,0x34} gives 0x1234. The cast sets the signedness, so
                    // {0xFF,0xFE} gives 65534 here and -2 in the signed case below.
                    value = (ushort)((arr[0] << 8) + (arr[1]));
                    arr.RemoveRange(0, 2);
                    break;
                case TABTYP.S_TABTYPE_2_BYTE_HL:
                    value = (short)((arr[0] << 8) + (arr[1]));
                    arr.RemoveRange(0, 2);
                    break;
                case TABTYP.U_TABTYPE_2_BYTE_LH:
                    // Low byte first: {0x34,0x12} gives 0x1234.
                    value = (ushort)((arr[1] << 8) + (arr[0]));
                    arr.RemoveRange(0, 2);
                    break;
                case TABTYP.S_TABTYPE_2_BYTE_LH:
                    value = (short)((arr[1] << 8) + (arr[0]));
                    arr.RemoveRange(0, 2);
                    break;
                case TABTYP.U_TABTYPE_3_BYTE_MHL:
                    // {0x01,0x02,0x03} gives 0x010203.
                    value = ((arr[0] << 16) + (arr[1] << 8) + (arr[2]));
                    arr.RemoveRange(0, 3);
                    break;
                case TABTYP.S_TABTYPE_3_BYTE_MHL:
                    value = (arr[0] << 16) + (arr[1] << 8) + (arr[2]);
                    // The OR with (int)0xFF000000 widens to the long 0xFFFFFFFFFF000000 and sets
                    // every bit above 23, so 0xFFFFFE becomes -2.
                    if ((value & 0x800000) > 0)
                        value |= unchecked((int)0xff000000);
                    arr.RemoveRange(0, 3);
                    break;
                case TABTYP.U_TABTYPE_3_BYTE_LHM:
                    // {0x03,0x02,0x01} gives 0x010203.
                    value = ((arr[2] << 16) + (arr[1] << 8) + (arr[0]));
                    arr.RemoveRange(0, 3);
                    break;
                case TABTYP.S_TABTYPE_3_BYTE_LHM:
                    value = (arr[2] << 16) + (arr[1] << 8) + (arr[0]);
                    if ((value & 0x800000) > 0)
                        value |= unchecked((int)0xff000000);
                    arr.RemoveRange(0, 3);
                    break;
                case TABTYP.U_TABTYPE_4_BYTE_TMHL:
                    // The shifts are done in int, so a first byte of 0x80 or more makes the sum
                    // negative, and the uint cast brings it back: FF FF FF FE gives -2 as an int,
                    // then 4294967294.
                    value = (uint)((arr[0] << 24) + (arr[1] << 16) + (arr[2] << 8) + (arr[3]));
                    arr.RemoveRange(0, 4);
                    break;
                case TABTYP.S_TABTYPE_4_BYTE_TMHL:
                    // Without the cast, the int sum is already the signed value, -2 for FF FF FF
                    // FE, and it is then widened to long.
                    value = (arr[0] << 24) + (arr[1] << 16) + (arr[2] << 8) + (arr[3]);
                    arr.RemoveRange(0, 4);
                    break;
                case TABTYP.U_TABTYPE_4_BYTE_LHMT:
                    // Same as the T/M/H/L case with the bytes read from the end: FE FF FF FF gives
                    // 4294967294.
                    value = (uint)((arr[3] << 24) + (arr[2] << 16) + (arr[1] << 8) + (arr[0]));
                    arr.RemoveRange(0, 4);
                    break;
                case TABTYP.S_TABTYPE_4_BYTE_LHMT:
                    value = (arr[3] << 24) + (arr[2] << 16) + (arr[1] << 8) + (arr[0]);
                    arr.RemoveRange(0, 4);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Maps a signed byte count to a table type, where a negative count means signed. swap
        /// selects high-first (HL/MHL/TMHL) over low-first (LH/LHM/LHMT). Any count other than ±2, ±3, ±4 or -1,
        /// including 0 and 1, gives unsigned 1 byte. GetNewTypeSize gives back the count, but not
        /// the byte order.
        /// </summary>
        public static TABTYP GetTableType(int ttype, bool swap)
        {
            // The default label sits first, but C# matches case labels in any order, so it catches
            // only counts not listed. Example: (-2, false) gives S_TABTYPE_2_BYTE_LH, and
            // GetNewTypeSize turns that back into -2. No count ever gives NotDefined, AnlTab or
            // DKZParamTab.
            if (swap)
            {
                switch (ttype)
                {
                    default: return TABTYP.U_TABTYPE_1_BYTE;
                    case -1: return TABTYP.S_TABTYPE_1_BYTE;
                    case 2: return TABTYP.U_TABTYPE_2_BYTE_HL;
                    case -2: return TABTYP.S_TABTYPE_2_BYTE_HL;
                    case 3: return TABTYP.U_TABTYPE_3_BYTE_MHL;
                    case -3: return TABTYP.S_TABTYPE_3_BYTE_MHL;
                    case 4: return TABTYP.U_TABTYPE_4_BYTE_TMHL;
                    case -4: return TABTYP.S_TABTYPE_4_BYTE_TMHL;
                }
            }
            else
            {
                switch (ttype)
                {
                    default: return TABTYP.U_TABTYPE_1_BYTE;
                    case -1: return TABTYP.S_TABTYPE_1_BYTE;
                    case 2: return TABTYP.U_TABTYPE_2_BYTE_LH;
                    case -2: return TABTYP.S_TABTYPE_2_BYTE_LH;
                    case 3: return TABTYP.U_TABTYPE_3_BYTE_LHM;
                    case -3: return TABTYP.S_TABTYPE_3_BYTE_LHM;
                    case 4: return TABTYP.U_TABTYPE_4_BYTE_LHMT;
                    case -4: return TABTYP.S_TABTYPE_4_BYTE_LHMT;
                }
            }
        }


        /// <summary>
        /// Text for a signed byte count, such as (3, true), which gives "Unsigned 3 byte M/H/L".
        /// </summary>
        public static string GetTableTypeText(int ttype, bool swap)
        {
            return GetTableTypeText(GetTableType(ttype, swap));
        }

        /// <summary>
        /// GetTableTypeIndex maps each of these strings back to its type, so the two switches must
        /// keep identical text. A value outside the 17 codes gives "".
        /// </summary>
        public static string GetTableTypeText(TABTYP TabType)
        {
            switch (TabType)
            {
                case TABTYP.TABTYPE_NotDefined: return "Not defined";
                case TABTYP.TABTYPE_AnlTab: return "System table";
                case TABTYP.U_TABTYPE_1_BYTE: return "Unsigned 1 byte";
                case TABTYP.S_TABTYPE_1_BYTE: return "Signed 1 byte";
                case TABTYP.U_TABTYPE_2_BYTE_HL: return "Unsigned 2 byte H/L";
                case TABTYP.S_TABTYPE_2_BYTE_HL: return "Signed 2 byte H/L";
                case TABTYP.U_TABTYPE_2_BYTE_LH: return "Unsigned 2 byte L/H";
                case TABTYP.S_TABTYPE_2_BYTE_LH: return "Signed 2 byte L/H";
                case TABTYP.U_TABTYPE_3_BYTE_MHL: return "Unsigned 3 byte M/H/L";
                case TABTYP.S_TABTYPE_3_BYTE_MHL: return "Signed 3 byte M/H/L";
                case TABTYP.U_TABTYPE_3_BYTE_LHM: return "Unsigned 3 byte L/H/M";
                case TABTYP.S_TABTYPE_3_BYTE_LHM: return "Signed 3 byte L/H/M";
                case TABTYP.TABTYPE_DKZParamTab: return "Dkz Parameters";
                case TABTYP.U_TABTYPE_4_BYTE_TMHL: return "Unsigned 4 byte T/M/H/L";
                case TABTYP.S_TABTYPE_4_BYTE_TMHL: return "Signed 4 byte T/M/H/L";
                case TABTYP.U_TABTYPE_4_BYTE_LHMT: return "Unsigned 4 byte L/H/M/T";
                case TABTYP.S_TABTYPE_4_BYTE_LHMT: return "Signed 4 byte L/H/M/T";
            }
            return "";
        }

        /// <summary>
        /// Width in bytes. It is 0 for NotDefined, which is why str2long uses at least one byte
        /// through Math.Max.
        /// </summary>
        public static int GetTypeSize(TABTYP TypeType)
        {
            switch (TypeType)
            {
                case TABTYP.TABTYPE_NotDefined: return 0;
                case TABTYP.TABTYPE_AnlTab: return 1;
                case TABTYP.U_TABTYPE_1_BYTE: return 1;
                case TABTYP.S_TABTYPE_1_BYTE: return 1;
                case TABTYP.U_TABTYPE_2_BYTE_HL: return 2;
                case TABTYP.S_TABTYPE_2_BYTE_HL: return 2;
                case TABTYP.U_TABTYPE_2_BYTE_LH: return 2;
                case TABTYP.S_TABTYPE_2_BYTE_LH: return 2;
                case TABTYP.U_TABTYPE_3_BYTE_MHL: return 3;
                case TABTYP.S_TABTYPE_3_BYTE_MHL: return 3;
                case TABTYP.U_TABTYPE_3_BYTE_LHM: return 3;
                case TABTYP.S_TABTYPE_3_BYTE_LHM: return 3;
                case TABTYP.TABTYPE_DKZParamTab: return 1;
                case TABTYP.U_TABTYPE_4_BYTE_TMHL: return 4;
                case TABTYP.S_TABTYPE_4_BYTE_TMHL: return 4;
                case TABTYP.U_TABTYPE_4_BYTE_LHMT: return 4;
                case TABTYP.S_TABTYPE_4_BYTE_LHMT: return 4;
            }
            // Reached only by a value outside the enum's codes.
            return 0;
        }

        /// <summary>
        /// As GetTypeSize, but negative for the signed types, so it matches the count GetTableType
        /// takes for the 1- to 4-byte types. AnlTab and DKZParamTab give 1, which GetTableType maps
        /// to U_TABTYPE_1_BYTE and not back to them.
        /// </summary>
        public static int GetNewTypeSize(TABTYP TypeType)
        {
            switch (TypeType)
            {
                case TABTYP.TABTYPE_NotDefined: return 0;
                case TABTYP.TABTYPE_AnlTab: return 1;
                case TABTYP.U_TABTYPE_1_BYTE: return 1;
                case TABTYP.S_TABTYPE_1_BYTE: return -1;
                case TABTYP.U_TABTYPE_2_BYTE_HL: return 2;
                case TABTYP.S_TABTYPE_2_BYTE_HL: return -2;
                case TABTYP.U_TABTYPE_2_BYTE_LH: return 2;
                case TABTYP.S_TABTYPE_2_BYTE_LH: return -2;
                case TABTYP.U_TABTYPE_3_BYTE_MHL: return 3;
                case TABTYP.S_TABTYPE_3_BYTE_MHL: return -3;
                case TABTYP.U_TABTYPE_3_BYTE_LHM: return 3;
                case TABTYP.S_TABTYPE_3_BYTE_LHM: return -3;
                case TABTYP.TABTYPE_DKZParamTab: return 1;
                case TABTYP.U_TABTYPE_4_BYTE_TMHL: return 4;
                case TABTYP.S_TABTYPE_4_BYTE_TMHL: return -4;
                case TABTYP.U_TABTYPE_4_BYTE_LHMT: return 4;
                case TABTYP.S_TABTYPE_4_BYTE_LHMT: return -4;
            }
            return 0;
        }

        /// <summary>
        /// An exact, case-sensitive match on the strings from GetTableTypeText. Any other text,
        /// including "" and null (a switch on a null string matches no case), gives
        /// TABTYPE_NotDefined.
        /// </summary>
        public static TABTYP GetTableTypeIndex(string TypeText)
        {
            switch (TypeText)
            {
                case "Not defined": return TABTYP.TABTYPE_NotDefined;
                case "System table": return TABTYP.TABTYPE_AnlTab;
                case "Unsigned 1 byte": return TABTYP.U_TABTYPE_1_BYTE;
                case "Signed 1 byte": return TABTYP.S_TABTYPE_1_BYTE;
                case "Unsigned 2 byte H/L": return TABTYP.U_TABTYPE_2_BYTE_HL;
                case "Signed 2 byte H/L": return TABTYP.S_TABTYPE_2_BYTE_HL;
                case "Unsigned 2 byte L/H": return TABTYP.U_TABTYPE_2_BYTE_LH;
                case "Signed 2 byte L/H": return TABTYP.S_TABTYPE_2_BYTE_LH;
                case "Unsigned 3 byte M/H/L": return TABTYP.U_TABTYPE_3_BYTE_MHL;
                case "Signed 3 byte M/H/L": return TABTYP.S_TABTYPE_3_BYTE_MHL;
                case "Unsigned 3 byte L/H/M": return TABTYP.U_TABTYPE_3_BYTE_LHM;
                case "Signed 3 byte L/H/M": return TABTYP.S_TABTYPE_3_BYTE_LHM;
                case "Dkz Parameters": return TABTYP.TABTYPE_DKZParamTab;
                case "Unsigned 4 byte T/M/H/L": return TABTYP.U_TABTYPE_4_BYTE_TMHL;
                case "Signed 4 byte T/M/H/L": return TABTYP.S_TABTYPE_4_BYTE_TMHL;
                case "Unsigned 4 byte L/H/M/T": return TABTYP.U_TABTYPE_4_BYTE_LHMT;
                case "Signed 4 byte L/H/M/T": return TABTYP.S_TABTYPE_4_BYTE_LHMT;
            }
            return TABTYP.TABTYPE_NotDefined;
        }

        /// <summary>
        /// Only exact, case-sensitive text matches; anything else, null included, gives 0, the same
        /// as "Not Used".
        /// </summary>
        public static int GetTableModeType(string ModeText)
        {
            switch (ModeText)
            {
                case "Not Used": return (int)MODE.TAB_MODE_BIT_NOT_USED;
                case "Used": return (int)MODE.TAB_MODE_BIT_USED;
                case "Blocked": return (int)MODE.TAB_MODE_BIT_BLOCKED;
                case "Unblocked": return (int)MODE.TAB_MODE_BIT_UNBLOCKED;
                case "AutoSync": return (int)MODE.TAB_MODE_BIT_SYNC_AUTO;
                case "Download": return (int)MODE.TAB_MODE_BIT_DOWNLOAD_REQ;
                case "Upload": return (int)MODE.TAB_MODE_BIT_UPLOAD_REQ;
                case "AutoSync/Up": return (int)MODE.TAB_MODE_BIT_SYNC_AUTO_UPLOAD;
            }
            return (int)MODE.TAB_MODE_BIT_NOT_USED;
        }

        /// <summary>
        /// Only zero and the single-flag values have text, so 0x03 (Used together with Blocked)
        /// gives "".
        /// </summary>
        public static string GetTableModeText(int ModeType)
        {
            switch (ModeType)
            {
                case (int)MODE.TAB_MODE_BIT_NOT_USED: return "Not Used";
                case (int)MODE.TAB_MODE_BIT_USED: return "Used";
                case (int)MODE.TAB_MODE_BIT_BLOCKED: return "Blocked";
                case (int)MODE.TAB_MODE_BIT_UNBLOCKED: return "Unblocked";
                case (int)MODE.TAB_MODE_BIT_SYNC_AUTO: return "AutoSync";
                case (int)MODE.TAB_MODE_BIT_DOWNLOAD_REQ: return "Download";
                case (int)MODE.TAB_MODE_BIT_UPLOAD_REQ: return "Upload";
                case (int)MODE.TAB_MODE_BIT_SYNC_AUTO_UPLOAD: return "AutoSync/Up";
            }
            return "";
        }

        /// <summary>
        /// Parses as TABTYPE_NotDefined, so the result is held to one unsigned byte: "300" gives
        /// 255, while "0x1FF" overflows Byte.Parse and gives 0.
        /// </summary>
        public static long str2long(string s)
        {
            return str2long(s, TABTYP.TABTYPE_NotDefined);
        }

        /// <summary>
        /// Overload for any object; the value goes through the type-taking overload below.
        /// </summary>
        public static long str2long(object s)
        {
            return str2long(s, TABTYP.TABTYPE_NotDefined);
        }

        public static long str2long(object o, TABTYP type)
        {
            // A null object throws from o.ToString() here, before the try in the string overload
            // is reached.
            return str2long(o.ToString(), type);
        }

        /// <summary>
        /// Reverses the bytes of a value of a low-first type within that type's width; high-first
        /// and one-byte types pass through unchanged. Example: for LH, 0x1234 gives 0x3412, and
        /// applying the method twice gives back any input that fits the width. Bits above the width
        /// are dropped in the types that swap.
        /// </summary>
        public static long swap(long value, TABTYP type)
        {
            switch (type)
            {
                case TABTYP.TABTYPE_NotDefined:
                case TABTYP.TABTYPE_AnlTab:
                case TABTYP.U_TABTYPE_1_BYTE:
                case TABTYP.S_TABTYPE_1_BYTE:
                case TABTYP.U_TABTYPE_2_BYTE_HL:
                case TABTYP.S_TABTYPE_2_BYTE_HL:
                    //nothing to do
                    break;
                case TABTYP.U_TABTYPE_2_BYTE_LH:
                case TABTYP.S_TABTYPE_2_BYTE_LH:
                    // Keeps only the low 16 bits, so the signed -2 (…FFFE) gives 0xFEFF, a
                    // positive number.
                    value = ((value & 0x00FF) << 8) + ((value & 0xFF00) >> 8);
                    break;
                case TABTYP.U_TABTYPE_3_BYTE_MHL:
                case TABTYP.S_TABTYPE_3_BYTE_MHL:
                    //nothing to do
                    break;
                case TABTYP.U_TABTYPE_3_BYTE_LHM:
                case TABTYP.S_TABTYPE_3_BYTE_LHM:
                    // Swaps the outer bytes and keeps the middle one: 0x123456 gives 0x563412.
                    value = ((value & 0x0000FF) << 16) + ((value & 0xFF0000) >> 16) + (value & 0x00FF00);
                    break;
                case TABTYP.TABTYPE_DKZParamTab:
                case TABTYP.U_TABTYPE_4_BYTE_TMHL:
                case TABTYP.S_TABTYPE_4_BYTE_TMHL:
                    //nothing to do
                    break;
                case TABTYP.U_TABTYPE_4_BYTE_LHMT:
                case TABTYP.S_TABTYPE_4_BYTE_LHMT:
                    // Reverses the four low bytes, so 0x12345678 becomes 0x78563412.
                    value = ((value & 0xFF) << 24) + ((value & 0xFF00) << 8) + ((value >> 8) & 0xFF00) + ((value >> 24) & 0xFF);
                    break;
            }
            return value;
        }
        
        /// <summary>
        /// Parses a table value from text and returns it in the range of the given type. A "0b"
        /// anywhere in text that has no "0x" selects binary, otherwise a "0x" anywhere selects hex,
        /// otherwise the text is read as decimal. Any exception, including a null string, is written to the
        /// console and 0 is returned.
        /// </summary>
        public static long str2long(this string s, TABTYP type)
        {
            long val = 0;
            try
            {
                // The "0x" test keeps hex text such as "0x0b12", which contains "0b", out of the
                // binary branch.
                if (s.IndexOf("0b") >= 0 && s.IndexOf("0x") < 0)
                {
                    s = s.Replace("0b", "");
                    s = s.Replace(" ", "");
                    // The type's width in bits, at least 8 so that NotDefined still has room for
                    // one byte.
                    BitArray ba = new BitArray(Math.Max(GetTypeSize(type), 1) * 8);
                    ba.SetAll(false);

                    byte[] bArr = new byte[Math.Max(GetTypeSize(type), 1)];

                    // i counts down from Length-1 while the characters are walked left to right,
                    // so the last character sets bit 0. Digits past the width are dropped from the
                    // left, and any character other than '1' counts as 0. Example: "0b1 0000 0001"
                    // for a 1-byte type leaves "100000001"; its leading '1' falls on bit 8 and is
                    // skipped, giving 1.
                    int i = s.Length;
                    foreach (char c in s)
                    {
                        if (--i < ba.Length)
                        {
                            ba.Set(i, c == '1');
                        }
                    }

                    // BitArray.CopyTo puts bit 0 into the low bit of bArr[0], so bArr holds the
                    // number low byte first whatever the type's order.
                    ba.CopyTo(bArr, 0);

                    switch (type)
                    {
                        case TABTYP.TABTYPE_NotDefined:
                        case TABTYP.TABTYPE_AnlTab:
                        case TABTYP.U_TABTYPE_1_BYTE:
                        case TABTYP.TABTYPE_DKZParamTab:
                            val = bArr[0];
                            break;
                        case TABTYP.S_TABTYPE_1_BYTE:
                            val = (sbyte)bArr[0];
                            break;
                        case TABTYP.U_TABTYPE_2_BYTE_HL:
                        case TABTYP.U_TABTYPE_2_BYTE_LH:
                            // Binary text gives the plain number, so the HL and LH types read it
                            // the same way.
                            val = (ushort)(bArr[0] + (bArr[1] << 8));
                            break;
                        case TABTYP.S_TABTYPE_2_BYTE_HL:
                        case TABTYP.S_TABTYPE_2_BYTE_LH:
                            val = (short)(bArr[0] + (bArr[1] << 8));
                            break;
                        case TABTYP.U_TABTYPE_3_BYTE_MHL:
                        case TABTYP.U_TABTYPE_3_BYTE_LHM:
                            val = (bArr[2] << 16) + (bArr[1] << 8) + (bArr[0]);
                            val &= 0xffffff;
                            break;

                        case TABTYP.S_TABTYPE_3_BYTE_MHL:
                        case TABTYP.S_TABTYPE_3_BYTE_LHM:
                            // Sign extension from bit 23, as in valueFromArray: 24 ones give -1.
                            val = (bArr[2] << 16) + (bArr[1] << 8) + (bArr[0]);
                            if ((val & 0x800000) > 0)
                                val |= unchecked((int)0xff000000);
                            break;
                        case TABTYP.U_TABTYPE_4_BYTE_TMHL:
                        case TABTYP.U_TABTYPE_4_BYTE_LHMT:
                            // bArr is low byte first, which BitConverter reads as intended on a
                            // little-endian machine.
                            val = BitConverter.ToUInt32(bArr, 0);
                            break;
                        case TABTYP.S_TABTYPE_4_BYTE_TMHL:
                        case TABTYP.S_TABTYPE_4_BYTE_LHMT:
                            val = BitConverter.ToInt32(bArr, 0);
                            break;
                    }
                }
                else if (s.IndexOf("0x") >= 0)
                {
                    // Every "0x" is removed, not only a leading one, and spaces between digit
                    // groups are allowed, so "0x12 34" gives 0x1234 for a 2-byte type.
                    s = s.Replace("0x", "");
                    s = s.Replace(" ", "");
                    // A bare "0x" reads as 0 instead of failing to parse.
                    if (s.Length == 0) s = "0";
                    switch (type)
                    {
                        case TABTYP.TABTYPE_NotDefined:
                        case TABTYP.TABTYPE_AnlTab:
                        case TABTYP.U_TABTYPE_1_BYTE:
                        case TABTYP.TABTYPE_DKZParamTab:
                            // HexNumber allows no sign or prefix, and too many digits overflow:
                            // "0x100" for a 1-byte type throws, is logged, and gives 0.
                            val = Byte.Parse(s, NumberStyles.HexNumber);
                            break;
                        case TABTYP.S_TABTYPE_1_BYTE:
                            // Hex parsing of a signed type reads the two's-complement pattern, so
                            // "0xFE" gives -2.
                            val = SByte.Parse(s, NumberStyles.HexNumber);
                            break;
                        case TABTYP.U_TABTYPE_2_BYTE_HL:
                        case TABTYP.U_TABTYPE_2_BYTE_LH:
                            val = UInt16.Parse(s, NumberStyles.HexNumber);
                            break;
                        case TABTYP.S_TABTYPE_2_BYTE_HL:
                        case TABTYP.S_TABTYPE_2_BYTE_LH:
                            val = Int16.Parse(s, NumberStyles.HexNumber);
                            break;
                        case TABTYP.U_TABTYPE_3_BYTE_MHL:
                        case TABTYP.U_TABTYPE_3_BYTE_LHM:
                            val = (int)UInt32.Parse(s, NumberStyles.HexNumber);
                            break;

                        case TABTYP.S_TABTYPE_3_BYTE_MHL:
                        case TABTYP.S_TABTYPE_3_BYTE_LHM:
                            // Int32.Parse of "FFFFFE" gives 16777214, which is positive in 32
                            // bits, so bit 23 is tested to extend the sign, giving -2.
                            val = Int32.Parse(s, NumberStyles.HexNumber);
                            if ((val & 0x800000) > 0)
                                val |= unchecked((int)0xff000000);
                            break;
                        case TABTYP.U_TABTYPE_4_BYTE_TMHL:
                        case TABTYP.U_TABTYPE_4_BYTE_LHMT:
                            // "0xFFFFFFFF" gives 4294967295, which fits in the long.
                            val = UInt32.Parse(s, NumberStyles.HexNumber);
                            break;
                        case TABTYP.S_TABTYPE_4_BYTE_TMHL:
                        case TABTYP.S_TABTYPE_4_BYTE_LHMT:
                            // Eight hex digits are read as two's complement, so "0xFFFFFFFF" gives
                            // -1.
                            val = Int32.Parse(s, NumberStyles.HexNumber);
                            break;
                    }
                }            
                else
                {
                    // parse2long reads only decimal integers; it gives 0 for empty text and logs
                    // and gives 0 for bad text. The number is then clamped to the type's range
                    // instead of wrapping.
                    var newval = parse2long(s);
                    switch (type)
                    {
                        case TABTYP.TABTYPE_NotDefined:
                        case TABTYP.TABTYPE_AnlTab:
                        case TABTYP.U_TABTYPE_1_BYTE:
                        case TABTYP.TABTYPE_DKZParamTab:
                            // Example for a 1-byte type: "-5" gives 0 and "300" gives 255.
                            val = newval < 0 ? 0 : newval > byte.MaxValue ? byte.MaxValue : newval;
                            break;
                        case TABTYP.S_TABTYPE_1_BYTE:
                            // "-200" gives -128 and "200" gives 127.
                            val = newval < sbyte.MinValue ? sbyte.MinValue : newval > sbyte.MaxValue ? sbyte.MaxValue : newval;
                            break;
                        case TABTYP.U_TABTYPE_2_BYTE_HL:
                        case TABTYP.U_TABTYPE_2_BYTE_LH:
                            val = newval < ushort.MinValue ? ushort.MinValue : newval > ushort.MaxValue ? ushort.MaxValue : newval;
                            break;
                        case TABTYP.S_TABTYPE_2_BYTE_HL:
                        case TABTYP.S_TABTYPE_2_BYTE_LH:
                            val = newval < short.MinValue ? short.MinValue : newval > short.MaxValue ? short.MaxValue : newval;
                            break;
                        case TABTYP.U_TABTYPE_3_BYTE_MHL:
                        case TABTYP.U_TABTYPE_3_BYTE_LHM:
                            val = newval < 0 ? 0 : newval > 0xffffff ? 0xffffff : newval;
                            break;
                        case TABTYP.S_TABTYPE_3_BYTE_MHL:
                        case TABTYP.S_TABTYPE_3_BYTE_LHM:
                            // Signed 24-bit range, from -8388608 to 8388607.
                            val = newval < -0x800000 ? -0x800000 : newval > 0x7fffff ? 0x7fffff : newval;
                            break;
                        case TABTYP.U_TABTYPE_4_BYTE_TMHL:
                        case TABTYP.U_TABTYPE_4_BYTE_LHMT:
                            // Clamped to 0 through 4294967295.
                            val = newval < 0 ? 0 : newval > uint.MaxValue ? uint.MaxValue : newval;
                            break;
                        case TABTYP.S_TABTYPE_4_BYTE_TMHL:
                        case TABTYP.S_TABTYPE_4_BYTE_LHMT:
                            val = newval < int.MinValue ? int.MinValue : newval > int.MaxValue ? int.MaxValue : newval;
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                // val is assigned in each branch only after its parse has succeeded, so any
                // failure returns 0.
                Console.WriteLine(ex.Message + " cid=0x1001");
            }
            return val;
        }

        public static string int2hex(long value)
        {
            // Two digits with the prefix: 255 gives "0xFF", and 256 gives "0x00" because only the
            // last two digits are kept.
            return int2hex(value, TABTYP.TABTYPE_NotDefined, true);
        }

        public static string int2hex(long value, TABTYP type)
        {
            // The output always carries the "0x" prefix.
            return int2hex(value, type, true);
        }

        // Extension form on a ushort field (flag.int2hex(type, true)); an extension method does not
        // widen its receiver to long.
        public static string int2hex(this ushort value, TABTYP type, bool x)
        {
            return int2hex((long)value, type, x);
        }

        /// <summary>
        /// Formats to exactly 2, 4, 6 or 8 hex digits by keeping the rightmost ones. A negative long,
        /// such as -1, formats as 16 F's and is cut to "FF", "FFFF" or "FFFFFF". Unlisted types
        /// give just the prefix, or "" when x is false.
        /// </summary>
        public static string int2hex(long value, TABTYP type, bool x)
        {
            string s = "";
            switch (type)
            {
                case TABTYP.TABTYPE_NotDefined:
                case TABTYP.TABTYPE_AnlTab:
                case TABTYP.U_TABTYPE_1_BYTE:
                case TABTYP.S_TABTYPE_1_BYTE:
                case TABTYP.TABTYPE_DKZParamTab:
                    // X2 pads to at least two digits and the loop drops any leading digits beyond
                    // that, so 0x1A3 gives "A3".
                    s = value.ToString("X2");
                    while (s.Length > 2) s = s.Remove(0, 1);
                    break;
                case TABTYP.U_TABTYPE_2_BYTE_HL:
                case TABTYP.S_TABTYPE_2_BYTE_HL:
                case TABTYP.U_TABTYPE_2_BYTE_LH:
                case TABTYP.S_TABTYPE_2_BYTE_LH:
                    // Pads to four digits and keeps the last four, so 0x12345 gives "2345".
                    s = value.ToString("X4");
                    while (s.Length > 4) s = s.Remove(0, 1);
                    break;
                case TABTYP.U_TABTYPE_3_BYTE_MHL:
                case TABTYP.S_TABTYPE_3_BYTE_MHL:
                case TABTYP.U_TABTYPE_3_BYTE_LHM:
                case TABTYP.S_TABTYPE_3_BYTE_LHM:
                    s = value.ToString("X6");
                    while (s.Length > 6) s = s.Remove(0, 1);
                    break;
                case TABTYP.U_TABTYPE_4_BYTE_TMHL:
                case TABTYP.S_TABTYPE_4_BYTE_TMHL:
                case TABTYP.U_TABTYPE_4_BYTE_LHMT:
                case TABTYP.S_TABTYPE_4_BYTE_LHMT:
                    s = value.ToString("X8");
                    while (s.Length > 8) s = s.Remove(0, 1);
                    break;
            }
            // The prefix is added after trimming, so it is never cut off.
            if (x) s = "0x" + s;
            return s;
        }

        /// <summary>
        /// Cuts s from the left to len*8 characters, pads it with '0', then inserts spaces between
        /// the bytes. With len 0 every character is removed, which leaves "".
        /// </summary>
        static string fillBin(string s, int len)
        {
            while (s.Length > (len * 8)) s = s.Remove(0, 1);
            while (s.Length < (len * 8)) s = "0" + s;
            // For len 2 the single space goes after the eighth digit, so "0001001000110100"
            // becomes "00010010 00110100".
            for (int i = 1; i < len; i++)
            {
                s = s.Insert(i * 8, " ");
            }
            return s;
        }

        public static string int2bin(long value, TABTYP type)
        {
            // Convert.ToString(value, 2) writes a negative long as 64 two's-complement bits, which
            // fillBin cuts to the type's width, so -1 for a 1-byte type gives "0b11111111".
            // GetTypeSize is 0 for NotDefined, so that type gives just "0b".
            return ("0b" + fillBin(Convert.ToString(value, 2), GetTypeSize(type)));
        }

        public static string parse2macString(UInt64 mac)
        {
            // Twelve hex digits padded with zeros. Each insert lengthens s by one, so the dashes
            // land at 2, 5, 8, 11 and 14: 0x001A2B3C4D5E gives "00-1A-2B-3C-4D-5E".
            string s = mac.ToString("X12");
            for (int i = 1; i <= 5; i++)
            {
                s = s.Insert(i * 3 - 1, "-");
            }
            return s;
        }

        public static UInt64 parse2macUint64(this string s)
        {
            try
            {
                // Removes '-' and '_' separators and left-pads to 12 hex digits; only the first 12
                // digits are read.
                s = s.Replace("-", "");
                s = s.Replace("_", "");
                while (s.Length < 12) s = "0" + s;
                // Each 6-digit half goes through the hex branch of str2long, which returns it
                // unchanged as a 3-byte value. The high half is shifted up by 24 bits:
                // "00-1A-2B-3C-4D-5E" gives 0x001A2B and 0x3C4D5E, then 0x001A2B3C4D5E. A half
                // that does not parse returns 0 from str2long instead of throwing.
                UInt64 b2 = (UInt64)str2long("0x" + s.Substring(6, 6), TABTYP.U_TABTYPE_3_BYTE_LHM);
                return ((UInt64)str2long("0x" + s.Substring(0, 6), TABTYP.U_TABTYPE_3_BYTE_LHM) << 24) + b2;
            }
            catch (Exception ex)
            {
                Console.WriteLine("parse2macUint64 - " + ex.Message);
            }
            // Reached after an exception, such as a null s at Replace.
            return 0;
        }

        /// <summary>
        /// Reads decimal text and uses bit 23 as the sign, as in a 24-bit field: "16777215" gives
        /// -1 and "8388608" gives -8388608.
        /// </summary>
        public static int parse2sint(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                int i = Int32.Parse(s.ToString());
                return ((i & 0x800000) > 0) ? (i - 0x1000000) : i;
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1002"); }
            return 0;
        }

        /// <summary>
        /// Every parse2 helper follows the same pattern. null or empty text gives the default value
        /// without a message. Otherwise the type's Parse runs with the current culture, and any
        /// failure is printed and gives the default. Text of only spaces reaches Parse and fails.
        /// </summary>
        public static int parse2int(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                return Int32.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1003"); }
            return 0;
        }

        public static Int64 parse2long(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                return Int64.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x100B"); }
            return 0;
        }

        public static bool parse2bool(this object s)
        {
            if (s == null) return false;
            try
            {
                if (s.ToString() == "") return false;
                // Boolean.Parse accepts "true" or "false" in any case with surrounding spaces,
                // while "1" fails and gives false.
                return Boolean.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1004"); }
            return false;
        }

        public static byte parse2byte(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                // Only 0 to 255; "256" or "-1" throws, is logged, and gives 0.
                return Byte.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1005"); }
            return 0;
        }

        public static SByte parse2sbyte(this object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                int i = Int32.Parse(s.ToString());
                // Parsed as int, then bit 7 is the sign and the cast keeps the low 8 bits, so
                // "254" gives -2 and so does "-2".
                return (SByte)(((i & 0x80) > 0) ? (i - 0x100) : i);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1006"); }
            return 0;
        }

        public static Int16 parse2short(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                int i = Int32.Parse(s.ToString());
                // Bit 15 is the sign, so "65534" gives -2.
                return (Int16)(((i & 0x8000) > 0) ? (i - 0x10000) : i);
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1007"); }
            return 0;
        }

        public static UInt16 parse2ushort(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                return UInt16.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1008"); }
            return 0;
        }

        public static uint parse2uint(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                return UInt32.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x1009"); }
            return 0;
        }

        public static decimal parse2decimal(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                // Decimal.Parse uses the current culture's separators, so "1.5" and "1,5" read
                // differently across cultures.
                return Decimal.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x100B"); }
            return 0;
        }

        public static UInt64 parse2ulong(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                return UInt64.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x100C"); }
            return 0;
        }

        public static float parse2float(this object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                // Depends on the current culture's decimal separator, as parse2decimal does.
                return float.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x100A"); }
            return 0;
        }

        public static double parse2double(object s)
        {
            if (s == null) return 0;
            try
            {
                if (s.ToString() == "") return 0;
                // Depends on the current culture's decimal separator, as parse2decimal does.
                return double.Parse(s.ToString());
            }
            catch (Exception ex) { Console.WriteLine(ex.Message + " cid=0x100D"); }
            return 0;
        }

        // Extension forms (x.parse2int()). parse2int, parse2byte, parse2ushort and parse2uint are
        // also called unqualified through "using static", which does not import extension
        // methods, so these four keep their plain form and get a generic extension beside it.
        public static int parse2int<T>(this T s) { return parse2int((object)s); }
        public static byte parse2byte<T>(this T s) { return parse2byte((object)s); }
        public static UInt16 parse2ushort<T>(this T s) { return parse2ushort((object)s); }
        public static uint parse2uint<T>(this T s) { return parse2uint((object)s); }

        public static byte selTcu(DataRow row, string tcuNo)
        {
            // A tcuNo that does not parse becomes 0 through parse2int.
            return selTcu(row, parse2int(tcuNo));
        }

        public static byte selTcu(DataRow row, int tcuNo)
        {
            // tab_id 1 to 20 gives 0, 21 to 28 gives tcuNo, and above 28 gives 0. tab_id 0, a
            // DBNull (whose text is empty) or text that does not parse also gives 0, because
            // parse2byte returns 0 and no branch matches.
            byte Return = parse2byte(row["tab_id"]);
            if ((Return >= 1) && (Return <= 20))
                Return = 0;
            else if ((Return >= 21) && (Return <= 28))
                Return = (byte)tcuNo;
            else if (Return > 28)
                Return = 0;
            return Return;
        }

        public static byte selFz(DataRow row, string FzNo)
        {
            // A FzNo that does not parse becomes 0 through parse2int.
            return selFz(row, parse2int(FzNo));
        }

        public static byte selFz(DataRow row, int FzNo)
        {
            // The reverse split of selTcu: FzNo for tab_id above 28, and 0 for 1 to 28, for 0 and
            // for a tab_id that does not parse.
            byte Return = parse2byte(row["tab_id"]);
            if ((Return >= 1) && (Return <= 20))
                Return = 0;
            else if ((Return >= 21) && (Return <= 28))
                Return = 0;
            else if (Return > 28)
                Return = (byte)FzNo;
            return Return;
        }

        public static byte[] arrayFromStr(string s, int len)
        {
            char[] charArray = new char[len];
            // Copies at most len-1 characters, so at least the last char keeps its default '\0'.
            // The whole buffer is then UTF-8 encoded, giving exactly len bytes only while the
            // copied chars are ASCII: "ab" with len 4 gives 61 62 00 00.
            s.CopyTo(0, charArray, 0, Math.Min(len - 1, s.Length));
            return Encoding.UTF8.GetBytes(charArray);
        }

        /// <summary>
        /// Start value of the 16-bit frame check sequence (FCS-16, RFC 1662).
        /// </summary>
        public const UInt16 INITFCS = 0xFFFF;

        /// <summary>
        /// Filled once by the static initializer, so CalcFcs does one lookup per byte instead of
        /// eight shift steps.
        /// </summary>
        static readonly UInt16[] fcstab = fcsTable();

        static UInt16[] fcsTable()
        {
            // Table of the reflected polynomial 0x8408 (x^16 + x^12 + x^5 + 1), as RFC 1662 builds it.
            UInt16[] tab = new UInt16[256];
            for (int b = 0; b < 256; b++)
            {
                // Each of the 8 steps shifts right and XORs in the polynomial when the bit shifted
                // out was 1. For example, b = 1 ends as 0x1189.
                int v = b;
                for (int i = 0; i < 8; i++)
                    v = (v & 1) != 0 ? (v >> 1) ^ 0x8408 : v >> 1;
                tab[b] = (UInt16)v;
            }
            return tab;
        }

        /// <summary>
        /// Adds one byte to the FCS-16 fcs. last complements the result, as RFC 1662 does before
        /// the sum is sent after the last byte.
        /// </summary>
        public static UInt16 CalcFcs(UInt16 fcs, byte data, bool last)
        {
            // Standard table step: the low byte of fcs XOR data selects the entry, and the high
            // byte shifts down in its place.
            fcs = (UInt16)((fcs >> 8) ^ fcstab[(fcs ^ data) & 0xFF]);
            // Only the final value that is sent is complemented; a running sum must stay
            // uncomplemented or the next byte gives a different result.
            return last ? (UInt16)(fcs ^ 0xFFFF) : fcs;
        }

        /// <summary>
        /// Adds a 16-bit check sum to the sum FCS, low byte first, as the sum arrays store it.
        /// </summary>
        public static UInt16 CalcSFcs(UInt16 fcs, UInt16 crc)
        {
            // For example, crc 0x1234 feeds 0x34 and then 0x12.
            return CalcFcs(CalcFcs(fcs, (byte)crc, false), (byte)(crc >> 8), false);
        }

        /// <summary>
        /// FCS-16 over all bytes of arr, started with INITFCS and not complemented, the same sum
        /// CRC.calcTableCRC builds byte by byte. "123456789" gives 0x6F91.
        /// </summary>
        public static UInt16 calcArrayCRC(byte[] arr)
        {
            // An empty array returns INITFCS, 0xFFFF.
            UInt16 fcs = INITFCS;
            foreach (byte b in arr) fcs = CalcFcs(fcs, b, false);
            return fcs;
        }

    }

}
