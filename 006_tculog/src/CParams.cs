/*
 * Reads firmware records from a text stream, joins records whose addresses follow on into blocks,
 * and re-splits each block into records in outList; it also exposes the first settings row as
 * network and DHCP values. The srecStream setter fills srecList, then drains it in file order,
 * appending each run to one buffer with addRecToArray and flushing it through buildSrecs. On a
 * parse error it stops and leaves the message in srecError.
 */
using System;
using System.Collections.Generic;
using System.IO;
using dravivio;
using Converter = dravivio.DRAVIVIO;


namespace tcu_log
{
  public class CParams
  {
    public AppDataSet DataSet;

    public byte asciiType;
    public AppDataSet.parsRow row;

    /// <summary>
    /// Both lists are cleared first, so each assignment replaces the previous result.
    /// </summary>
    public StreamReader srecStream
    {
      set
      {
        uint bank = 0;
        srecList.Clear();
        outList.Clear();

        CsrecLine l;
        while (!value.EndOfStream)
        {
          string s = value.ReadLine();

          // Type 2 lines follow the Intel HEX layout, with the record type in characters 7 and 8
          // and data from character 9.
          if (asciiType == 2)
          {
            if (s.Length < 11)
            {
              srecError = CLang.getMsgStrings("msg_1038", null);
              return;
            }
            switch ((byte)Converter.str2long("0x" + s.Substring(7, 2)))
            {
              case 0:
                l = new CsrecLine(s, bank);
                if (l.type < 0)
                {
                  srecError = l.error;
                  return;
                }
                srecList.Add(l);
                break;

              // Type 2 gives a segment base: data "1000" gives (0x10 << 8 + 0x00) << 4 = 0x10000.
              case 2: bank = (uint)(((Converter.str2long("0x" + s.Substring(9, 2)) << 8) + Converter.str2long("0x" + s.Substring(11, 2))) << 4); break;
              // Start-address and end-of-file records carry no data to store.
              case 3:
              case 5: break;
              // For type 4 the first two data bytes become the top 16 bits of the bank.
              // Example: data "0801" gives bank 0x08010000, which is passed to the following type
              // 0 lines.
              case 4: bank = (uint)((Converter.str2long("0x" + s.Substring(9, 2)) << 24) + (Converter.str2long("0x" + s.Substring(11, 2)) << 16)); break;
              case 1: break;
              default:
                srecError = CLang.getMsgStrings("msg_1039", null);
                return;
            }
          }
          else
          {
            l = new CsrecLine(s);
            if (l.type < 0)
            {
              srecError = l.error;
              return;
            }
            // In the other format only type 3 lines are kept as data.
            if (l.type == 3)
              srecList.Add(l);
          }
        }

        byte[] data = new byte[0];
        // If no data line was read, srecList is empty and an error is reported.
        if (srecList.Count == 0)
        {
          srecError = CLang.getMsgStrings("msg_1038", null);
          return;
        }
        uint adr = srecList[0].fileAdr;
        uint adrNext = srecList[0].fileAdr;
        // For example, records at 0x100 (length 16) and 0x110 join into one block, and a later
        // record at 0x200 starts a new block.
        while (srecList.Count > 0)
        {
          if (adrNext != srecList[0].fileAdr)
          {
            // The record that caused the gap is not removed here, so the next pass appends it to
            // the fresh block.
            buildSrecs(ref data, adr);
            adrNext = adr = srecList[0].fileAdr;
          }
          else
          {
            adrNext += srecList[0].fileLen;
            addRecToArray(ref data, srecList[0]);
            srecList.RemoveAt(0);
          }

          if (srecList.Count == 0)
            buildSrecs(ref data, adr);
        }
      }
    }

    /// <summary>
    /// The payload starts at offset 9 of rec.data, and fileLen bytes are copied.
    /// </summary>
    void addRecToArray(ref byte[] data, CsrecLine rec)
    {
      int oldSize = data.Length;
      Array.Resize<byte>(ref data, data.Length + rec.fileLen);
      Array.Copy(rec.data, 9, data, oldSize, rec.fileLen);
    }
    void buildSrecs(ref byte[] data, uint start)
    {
      // Each CsrecLine advances fileIndex through the block; the buffer is then emptied for the
      // next run.
      uint fileIndex = 0;
      while (fileIndex < data.Length)
        outList.Add(new CsrecLine(data, ref fileIndex, start));

      data = new byte[0];
    }

    public string srecError = "";
    public List<CsrecLine> srecList = new List<CsrecLine>();
    public List<CsrecLine> outList = new List<CsrecLine>();

    public string[] bv_strings = new string[] { ">BV number:<", ">BV- number:<" };
    public string[] time_strings = new string[] { ">from<", ">From:<" };

    byte[] _macFilter = { 0x00, 0x50, 0xC2, 0x55 };

    public string localNet
    {
      get
      {
        string ip = row.ipLocal;
        if (ip.Length == 0)
          return "127.0.0.";
        while (ip.Length > 0 && (ip[ip.Length - 1] != '.'))
          ip = ip.Substring(0, ip.Length - 1);

        return ip;
      }
    }

    public CParams(AppDataSet dS)
    {
      this.DataSet = dS;
      // Adds an empty row when none exists, so row is always set.
      if (this.DataSet.pars.Rows.Count == 0)
        this.DataSet.pars.Rows.Add(this.DataSet.pars.NewRow());
      row = (AppDataSet.parsRow)dS.pars.Rows[0];
    }

    public altadex.DHCPParams dhcpParams
    {
      get
      {
        // A new object is built from the row on each read.
        return new altadex.DHCPParams()
        {
          mac_min = row.macStart,
          mac_max = row.macEnd,
          ipLocal = row.ipLocal,
          filter_mac_valvimex_beckhoff = row.mac_valvimex_beckhoff,
          startIP = row.firstDhcpIp
        };
      }
    }

  }
}
