using System;
using dravivio;

namespace tcu_log
{
  /// <summary>
  /// One line of a firmware file (Motorola S-record or Intel-hex) or one block cut for sending.
  /// data holds the line as the firmware frame CTCU sends: a 9-byte header (CTCU.frameHeader with
  /// index CTCU.IDX_FIRMWARE, address, byte count) followed by the payload, so CParams takes the
  /// payload from offset 9. type is the record type; below 0 the line is broken and error says why.
  /// </summary>
  public class CsrecLine
  {
    /// <summary>Payload bytes per block cut for sending.</summary>
    public const int BLOCK_SIZE = 128;

    public int type = -1;
    public string error = "";
    public uint fileAdr;
    public byte fileLen;
    public byte[] data = new byte[9];

    /// <summary>
    /// Motorola S-record line: S, type digit, count, address (4/6/8 hex digits), data, checksum.
    /// </summary>
    public CsrecLine(string s)
    {
      s = s.Trim();
      if (s.Length < 10 || s[0] != 'S' || !char.IsDigit(s[1]) || (s.Length % 2) != 0)
      {
        error = CLang.getMsgStrings("msg_1038", null);
        return;
      }
      byte[] raw;
      if (!hex2bytes(s.Substring(2), out raw) || raw[0] != raw.Length - 1)
      {
        error = CLang.getMsgStrings("msg_1038", null);
        return;
      }
      byte sum = 0;
      foreach (byte b in raw) sum += b;
      if (sum != 0xFF)
      {
        error = CLang.getMsgStrings("msg_1037", null);
        return;
      }
      int rectype = s[1] - '0';
      int adrLen;
      switch (rectype)
      {
        case 2: case 8: adrLen = 3; break;
        case 3: case 7: adrLen = 4; break;
        default: adrLen = 2; break;
      }
      if (raw.Length < adrLen + 2)
      {
        error = CLang.getMsgStrings("msg_1038", null);
        return;
      }
      uint adr = 0;
      for (int i = 0; i < adrLen; i++)
        adr = (adr << 8) + raw[1 + i];
      setFrame(adr, raw, 1 + adrLen, raw.Length - 2 - adrLen);
      type = rectype;
    }

    /// <summary>
    /// Intel-hex data line (record type 00): colon, count, 16-bit address, type, data, checksum;
    /// the address is added to bank (from the preceding extended address line).
    /// </summary>
    public CsrecLine(string s, uint bank)
    {
      s = s.Trim();
      byte[] raw;
      if (s.Length < 11 || s[0] != ':' || !hex2bytes(s.Substring(1), out raw) || raw.Length != raw[0] + 5)
      {
        error = CLang.getMsgStrings("msg_1038", null);
        return;
      }
      byte sum = 0;
      foreach (byte b in raw) sum += b;
      if (sum != 0)
      {
        error = CLang.getMsgStrings("msg_1037", null);
        return;
      }
      setFrame(bank + (uint)((raw[1] << 8) + raw[2]), raw, 4, raw[0]);
      type = raw[3];
    }

    /// <summary>
    /// Cuts the next block of at most BLOCK_SIZE bytes out of block, at index, for the address
    /// start + index, and moves index past it.
    /// </summary>
    public CsrecLine(byte[] block, ref uint index, uint start)
    {
      int len = (int)Math.Min(BLOCK_SIZE, block.Length - index);
      setFrame(start + index, block, (int)index, len);
      index += (uint)len;
      type = 3;
    }

    void setFrame(uint adr, byte[] src, int offset, int len)
    {
      fileAdr = adr;
      fileLen = (byte)len;
      data = new byte[9 + len];
      CTCU.frameHeader(CTCU.CMD_SET, CTCU.IDX_FIRMWARE, 5 + len).CopyTo(data, 0);
      DRAVIVIO.GetBytes(adr, true).CopyTo(data, 4);
      data[8] = fileLen;
      Array.Copy(src, offset, data, 9, len);
    }

    static bool hex2bytes(string s, out byte[] raw)
    {
      raw = new byte[s.Length / 2];
      for (int i = 0; i < raw.Length; i++)
      {
        if (!byte.TryParse(s.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out raw[i]))
          return false;
      }
      return raw.Length > 0 && (s.Length % 2) == 0;
    }
  }
}
