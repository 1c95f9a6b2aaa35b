using System;
using System.Collections.Generic;
using System.Text;
using dravivio;
using Xunit;
using TT = dravivio.DRAVIVIO.TABTYP;

namespace suite.tests
{
    public class DravivioTests
    {
        [Fact]
        public void ParseOfBadTextGivesZero()
        {
            Assert.Equal(0, DRAVIVIO.parse2int("x12"));
            Assert.Equal(42, DRAVIVIO.parse2int("42"));
        }

        // One type of each width and byte order: the bytes as a table stores them, the value, the hex text.
        [Theory]
        [InlineData(TT.BYTE, new byte[] { 0xFE }, 254L, "0xFE")]
        [InlineData(TT.SByte, new byte[] { 0xFE }, -2L, "0xFE")]
        [InlineData(TT.UInt16b, new byte[] { 0x12, 0x34 }, 0x1234L, "0x1234")]
        [InlineData(TT.Int16w, new byte[] { 0xFE, 0xFF }, -2L, "0xFFFE")]
        [InlineData(TT.UInt24w, new byte[] { 0x56, 0x34, 0x12 }, 0x123456L, "0x123456")]
        [InlineData(TT.Int24b, new byte[] { 0xFF, 0xFF, 0xFE }, -2L, "0xFFFFFE")]
        [InlineData(TT.UInt32b, new byte[] { 0x12, 0x34, 0x56, 0x78 }, 0x12345678L, "0x12345678")]
        [InlineData(TT.Int32w, new byte[] { 0xFE, 0xFF, 0xFF, 0xFF }, -2L, "0xFFFFFFFE")]
        public void ConversionsFollowWidthSignAndByteOrder(TT type, byte[] bytes, long value, string hex)
        {
            int index = 0;
            Assert.Equal(value, DRAVIVIO.ArrayToValue(ref index, bytes, type));
            Assert.Equal(bytes.Length, index);
            Assert.Equal(bytes.Length, DRAVIVIO.GetTypeSize(type));
            Assert.Equal(hex, DRAVIVIO.int2hex(value, type, true));
            Assert.Equal(value, hex.str2long(type));
            if (bytes.Length == 3) Assert.Equal(bytes, DRAVIVIO.value24ToArray(value, type));
        }

        [Fact]
        public void SwapOfDwordGivesTheAddressOrder()
        {
            Assert.Equal("192.168.0.1", new System.Net.IPAddress(DRAVIVIO.swap(0xC0A80001u, TT.DWORD)).ToString());
        }

        [Fact]
        public void FcsOverFixedArray()
        {
            // FCS-16 (RFC 1662) of "123456789": 0x6F91, complemented as sent 0x906E
            byte[] data = Encoding.ASCII.GetBytes("123456789");
            Assert.Equal("0x6F91", DRAVIVIO.int2hex(DRAVIVIO.calcArrayCRC(data), TT.UINT16, true));
            ushort fcs = DRAVIVIO.INITFCS;
            for (int i = 0; i < data.Length; i++) fcs = DRAVIVIO.CalcFcs(fcs, data[i], i == data.Length - 1);
            Assert.Equal(0x906E, fcs);
            // the sum of check sums folds each one in low byte first, as the sum arrays hold them
            Assert.Equal(DRAVIVIO.calcArrayCRC(new byte[] { 0x34, 0x12 }), DRAVIVIO.CalcSFcs(DRAVIVIO.INITFCS, 0x1234));
        }

        [Fact]
        public void BadInputGivesZeroOrTheTypeLimit()
        {
            Assert.Equal(0, "0xZZ".str2long(TT.UINT16));
            Assert.Equal(0xFFFF, "70000".str2long(TT.UInt16b));
            Assert.Equal(int.MinValue, DRAVIVIO.str2long("-9999999999", TT.INT32));
            Assert.Equal(0UL, "zz-yy".parse2macUint64());
            Assert.Equal(0, DRAVIVIO.parse2double("1,2,3x"));
            Assert.Equal(new DateTime(), DRAVIVIO.ToDateTime48(new byte[6], 0, true));
        }

        [Fact]
        public void HexWithZeroBAndBinaryWithoutTypeParse()
        {
            Assert.Equal(0x0b, "0x0b".str2long(TT.BYTE));
            Assert.Equal(5, DRAVIVIO.str2long("0b101"));
        }

        [Fact]
        public void McuValuesFromArray()
        {
            // 009 Configuration: minute, hour, day, month, year (low byte first); half and 24-bit values
            Assert.Equal(new DateTime(2026, 12, 24, 12, 30, 0), DRAVIVIO.ToDateTime48(new byte[] { 30, 12, 24, 12, 0xEA, 0x07 }, 0, true));
            Assert.Equal(-2.5f, DRAVIVIO.ToFloat16(new byte[] { 0x00, 0xC1 }, 0, true));
            Assert.Equal(-2, DRAVIVIO.ToInt24(new byte[] { 0, 0xFE, 0xFF, 0xFF }, 1, true));
            Assert.Equal(0x123456u, DRAVIVIO.ToUInt24(new byte[] { 0x12, 0x34, 0x56 }, 0, false));
        }
    }
}
