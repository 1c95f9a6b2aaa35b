using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using altadex;
using dravivio;
using SmallDHCPServer_C;

namespace tcu_log
{
  /// <summary>
  /// One TCU on the network, spoken to over UDP (clsUDP). Used by tcu_log and tcu_udp.
  ///
  /// Frame (both directions): [0] command, [1] parameter index, [2..3] payload length (LE), [4..] payload.
  /// Commands: CMD_GET (payload empty) is answered with CMD_GET | CMD_ANSWER and the value;
  /// CMD_SET (payload = value) is answered with CMD_SET | CMD_ANSWER and one status byte (0 = OK).
  /// Values: the parameters in parDefs; IDX_LOG (132): read gives n x 16-byte log entries since
  /// the TCU's log pointer and moves it on, write of a short moves the pointer by that many entries;
  /// IDX_LOG_CFG (133): 32 bytes "index active" bits + 32 bytes "index repeated" bits;
  /// IDX_TIME (160): 8 bytes, the TCU clock as in a log entry; IDX_RESET (240): write = restart;
  /// IDX_FIRMWARE (241): write of one firmware block (address LE, count, data; see CsrecLine).
  /// A request is sent only when the one before it was answered (commands holds the unanswered
  /// ones, the first is on the wire); it is repeated after REPLY_TIMEOUT, at most RETRIES times.
  /// </summary>
  public class CTCU
  {
    public const byte CMD_GET = 0x01;
    public const byte CMD_SET = 0x02;
    public const byte CMD_ANSWER = 0x80;

    public const byte IDX_LOG = 132;
    public const byte IDX_LOG_CFG = 133;
    public const byte IDX_TIME = 160;
    public const byte IDX_RESET = 240;
    public const byte IDX_FIRMWARE = 241;

    public const int REPLY_TIMEOUT = 300;      // ms
    public const int RETRIES = 3;
    public const int ONLINE_TIMEOUT = 3000;    // ms without any answer -> offline
    public const int POLL_INTERVAL = 1000;     // ms, keep-alive read when nothing is pending

    public enum ParType { BYTE, BOOL, UINT, IP, MAC, STR }

    public class ParDef
    {
      public byte index;
      public string column;
      public string newColumn;
      public ParType type;
      public ParDef(byte index, string column, string newColumn, ParType type)
      {
        this.index = index; this.column = column; this.newColumn = newColumn; this.type = type;
      }
    }

    /// <summary>The TCU's settings: parameter index, dt_tcus column, the column of its new value.</summary>
    public static readonly ParDef[] parDefs = new ParDef[]
    {
      new ParDef(10, "mac", "newMac", ParType.MAC),
      new ParDef(11, "ip", "newIp", ParType.IP),
      new ParDef(12, "subnet", "newSubnet", ParType.IP),
      new ParDef(13, "gw", "newGw", ParType.IP),
      new ParDef(14, "dns", "newDns", ParType.IP),
      new ParDef(15, "dhcp", "newDhcp", ParType.BOOL),
      new ParDef(16, "hostname", "newHostname", ParType.STR),
      new ParDef(17, "workgroup", "newWorkgroup", ParType.STR),
      new ParDef(20, "tcu_no", "newTcu", ParType.BYTE),
      new ParDef(21, "tcu_no_switch", null, ParType.BYTE),
      new ParDef(22, "tcu_no_act", null, ParType.BYTE),
      new ParDef(30, "sn", "newSn", ParType.UINT),
      new ParDef(31, "Wnr", "newWnr", ParType.STR),
      new ParDef(32, "Bgn", "newBgn", ParType.STR),
      new ParDef(40, "bv", null, ParType.STR),
    };
    const byte IDX_SN = 30;
    const byte IDX_KEEPALIVE = 22;

    public static byte[] frameHeader(byte cmd, byte index, int len)
    {
      return new byte[] { cmd, index, (byte)len, (byte)(len >> 8) };
    }

    public static byte[] frame(byte cmd, byte index, byte[] payload)
    {
      byte[] f = new byte[4 + payload.Length];
      frameHeader(cmd, index, payload.Length).CopyTo(f, 0);
      payload.CopyTo(f, 4);
      return f;
    }

    /// <summary>A value of a parameter as it goes over the wire.</summary>
    public static byte[] encode(ParType type, object value)
    {
      switch (type)
      {
        case ParType.BYTE: return new byte[] { DRAVIVIO.parse2byte(value) };
        case ParType.BOOL: return new byte[] { (byte)(DRAVIVIO.parse2bool(value) ? 1 : 0) };
        case ParType.UINT: return DRAVIVIO.GetBytes(DRAVIVIO.parse2uint(value), true);
        case ParType.IP:
          IPAddress ip;
          return IPAddress.TryParse(value.ToString(), out ip) ? ip.GetAddressBytes() : new byte[4];
        case ParType.MAC:
          byte[] m = DRAVIVIO.GetBytes(DRAVIVIO.parse2macUint64(value.ToString()), false);
          return new byte[] { m[2], m[3], m[4], m[5], m[6], m[7] };
        default: return Encoding.ASCII.GetBytes(value.ToString());
      }
    }

    public static object decode(ParType type, byte[] b, int offset, int len)
    {
      switch (type)
      {
        case ParType.BYTE: return len > 0 ? b[offset] : (byte)0;
        case ParType.BOOL: return len > 0 && b[offset] != 0;
        case ParType.UINT: return len >= 4 ? DRAVIVIO.ToUInt32(b, offset, true) : 0u;
        case ParType.IP:
          byte[] ip = new byte[4];
          Array.Copy(b, offset, ip, 0, Math.Min(4, len));
          return new IPAddress(ip).ToString();
        case ParType.MAC:
          ulong mac = 0;
          for (int i = 0; i < 6 && i < len; i++) mac = (mac << 8) + b[offset + i];
          return DRAVIVIO.parse2macString(mac);
        default: return Encoding.ASCII.GetString(b, offset, len);
      }
    }

    CParams pars;
    TCUUpdated tcuUpdated;
    public clsUDP udp;

    public int id;
    public string ip_act;
    public AppDataSet.dt_tcusRow data;
    public AppDataSet.MACADRESSENRow macRow;

    /// <summary>Firmware transfer: 0 idle, 0..1 running, 1 done, above 1 failed.</summary>
    public float progress = 0;
    public bool status_changed = false;
    public bool logging = false;
    public System.Timers.Timer tt;

    /// <summary>Requests not yet answered; the first one is on the wire.</summary>
    public List<byte[]> commands = new List<byte[]>();
    public List<C_tcu_log> logList = null;
    public C_tcu_log last_none_repeater = null;

    object sync = new object();
    object logLock = new object();
    int sentTick;
    bool hold;
    int retries;
    int lastRx = Environment.TickCount - ONLINE_TIMEOUT;
    bool online = false;
    long logCount = 0;
    int fwTotal, fwDone;
    Dictionary<byte, byte[]> received = new Dictionary<byte, byte[]>();

    public CTCU(CParams pars, AppDataSet.dt_tcusRow row, ConsoleWrite consoleWrite, clsUDP udp, TCUUpdated tcuUpdated)
    {
      init(pars, row, row.ip_act, consoleWrite, udp, tcuUpdated);
    }

    public CTCU(CParams pars, Sarp item, ConsoleWrite consoleWrite, clsUDP udp, TCUUpdated tcuUpdated)
    {
      AppDataSet.dt_tcusRow row = newRow(pars, item.ip.ToString());
      row.mac = DRAVIVIO.parse2macString(item.mac);
      init(pars, row, row.ip_act, consoleWrite, udp, tcuUpdated);
    }

    public CTCU(CParams pars, string ip, ConsoleWrite consoleWrite, clsUDP udp, TCUUpdated tcuUpdated)
    {
      init(pars, newRow(pars, ip), ip, consoleWrite, udp, tcuUpdated);
    }

    static AppDataSet.dt_tcusRow newRow(CParams pars, string ip)
    {
      AppDataSet.dt_tcusRow row = pars.DataSet.dt_tcus.Newdt_tcusRow();
      row.ip_act = ip;
      row.ip = ip;
      row.online = false;
      pars.DataSet.dt_tcus.Adddt_tcusRow(row);
      return row;
    }

    void init(CParams pars, AppDataSet.dt_tcusRow row, string ip, ConsoleWrite consoleWrite, clsUDP udp, TCUUpdated tcuUpdated)
    {
      this.pars = pars;
      this.data = row;
      this.id = row.id;
      this.ip_act = ip;
      this.udp = udp;
      this.tcuUpdated = tcuUpdated;
      row.online = false;
      macRow = pars.DataSet.MACADRESSEN.NewMACADRESSENRow();
      macRow.KUNDE = "";
      macRow.PROJEKT = "";

      tt = new System.Timers.Timer(REPLY_TIMEOUT / 3);
      tt.Elapsed += tt_Elapsed;
      // the first request leaves with the first timer tick, when the caller has listed this TCU
      hold = true;
      sendGetAllValues();
      hold = false;
      sentTick = Environment.TickCount - REPLY_TIMEOUT;
      tt.Start();
    }

    void tt_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
      lock (sync)
      {
        if (commands.Count > 0)
        {
          if (Environment.TickCount - sentTick > REPLY_TIMEOUT)
          {
            if (++retries > RETRIES)
            {
              // no answer: drop the request, a firmware transfer stops with an error
              if (commands[0][1] == IDX_FIRMWARE || progress > 0 && progress < 1)
              {
                commands.Clear();
                progress = 2;
                return;
              }
              commands.RemoveAt(0);
              retries = 0;
            }
            sendHead();
          }
        }
        else if (Environment.TickCount - sentTick > POLL_INTERVAL && !(progress > 0 && progress < 1))
        {
          enqueue(frame(CMD_GET, IDX_KEEPALIVE, new byte[0]));
        }
      }
    }

    void enqueue(byte[] f)
    {
      lock (sync)
      {
        commands.Add(f);
        if (commands.Count == 1 && !hold)
        {
          retries = 0;
          sendHead();
        }
      }
    }

    void sendHead()
    {
      sentTick = Environment.TickCount;
      if (udp != null && commands.Count > 0)
        udp.SendData(commands[0], ip_act);
    }

    /// <summary>Online/offline by the time of the last answer; a change sets status_changed.</summary>
    public void checkCommunication()
    {
      bool on = Environment.TickCount - lastRx < ONLINE_TIMEOUT;
      if (on != online)
      {
        online = on;
        data.online = on;
        status_changed = true;
      }
    }

    /// <summary>Puts the values that arrived into data; true (and the TCUUpdated call) when one of them changed.</summary>
    public bool updated()
    {
      Dictionary<byte, byte[]> values;
      lock (received)
      {
        if (received.Count == 0) return false;
        values = new Dictionary<byte, byte[]>(received);
        received.Clear();
      }
      bool changed = false;
      foreach (KeyValuePair<byte, byte[]> v in values)
      {
        ParDef p = Array.Find(parDefs, x => x.index == v.Key);
        if (p != null)
        {
          object value = decode(p.type, v.Value, 0, v.Value.Length);
          object old = data[p.column];
          data[p.column] = value;
          changed |= !data[p.column].Equals(old);
          // the new value follows the TCU's as long as nobody changed it
          if (p.newColumn != null && (data.IsNull(p.newColumn) || data[p.newColumn].ToString() == "" || data[p.newColumn].Equals(old)))
            data[p.newColumn] = value;
        }
        else if (v.Key == IDX_LOG_CFG && v.Value.Length >= 64)
        {
          foreach (AppDataSet.log_parameterRow lp in pars.DataSet.log_parameter.Rows)
          {
            bool active = (v.Value[lp.index / 8] & (1 << (lp.index % 8))) != 0;
            bool repeat = (v.Value[32 + lp.index / 8] & (1 << (lp.index % 8))) != 0;
            changed |= active != lp.active || repeat != lp.repeat;
            // the new values follow the TCU's as long as nobody changed them
            if (lp.active_new == lp.active) lp.active_new = active;
            if (lp.repeat_new == lp.repeat) lp.repeat_new = repeat;
            lp.active = active;
            lp.repeat = repeat;
          }
        }
      }
      if (!changed) return false;
      data.ip_act = ip_act;
      if (tcuUpdated != null) tcuUpdated(this);
      return true;
    }

    public void sendGetAllValues()
    {
      foreach (ParDef p in parDefs)
        sendGetValue(p.index);
      sendGetValue(IDX_LOG_CFG);
    }

    /// <summary>Sends the new values to the TCU and restarts it.</summary>
    public void sendSetAllValues()
    {
      foreach (ParDef p in parDefs)
      {
        if (p.newColumn != null && !data.IsNull(p.newColumn))
          sendSetValue(p.index, encode(p.type, data[p.newColumn]));
      }
      sendSetIndex(IDX_RESET);
      sendGetAllValues();
    }

    public void sendSetSn()
    {
      sendSetValue(IDX_SN, encode(ParType.UINT, data.newSn));
    }

    public void sendSetIndex(byte index)
    {
      sendSetValue(index, new byte[0]);
    }

    public void sendGetValue(byte index)
    {
      enqueue(frame(CMD_GET, index, new byte[0]));
    }

    public void sendSetValue(byte index, byte[] value)
    {
      enqueue(frame(CMD_SET, index, value));
    }

    /// <summary>Sends pars.outList (the firmware blocks) and then restarts the TCU; progress runs to 1.</summary>
    public bool startSwUpdate()
    {
      if (udp == null || pars.outList.Count == 0) return false;
      lock (sync)
      {
        commands.Clear();
        fwTotal = pars.outList.Count;
        fwDone = 0;
        progress = 0.001f;
        foreach (CsrecLine line in pars.outList)
          commands.Add(line.data);
        commands.Add(frame(CMD_SET, IDX_RESET, new byte[0]));
        retries = 0;
        sendHead();
      }
      return true;
    }

    /// <summary>An answer of this TCU (clsUDP receive thread).</summary>
    public void cUdp_Update_DataRcvd(byte[] DData, IPEndPoint RIpEndPoint)
    {
      if (DData == null || DData.Length < 4 || (DData[0] & CMD_ANSWER) == 0) return;
      int len = Math.Min(DData[2] + (DData[3] << 8), DData.Length - 4);
      byte index = DData[1];
      byte cmd = (byte)(DData[0] & ~CMD_ANSWER);
      lastRx = Environment.TickCount;

      if (cmd == CMD_GET && index == IDX_LOG)
      {
        addLogs(DData, len);
      }
      else if (cmd == CMD_GET)
      {
        byte[] value = new byte[len];
        Array.Copy(DData, 4, value, 0, len);
        lock (received) received[index] = value;
      }

      lock (sync)
      {
        if (commands.Count > 0 && commands[0][0] == cmd && commands[0][1] == index)
        {
          // a refused set (status byte not 0) stops a firmware transfer with an error, as no answer does
          if (cmd == CMD_SET && len > 0 && DData[4] != 0 && progress > 0 && progress < 1)
          {
            commands.Clear();
            progress = 2;
            return;
          }
          commands.RemoveAt(0);
          retries = 0;
          if (index == IDX_FIRMWARE && cmd == CMD_SET)
            progress = Math.Min(0.999f, Math.Max(0.001f, (float)++fwDone / fwTotal));
          else if (index == IDX_RESET && progress > 0 && progress < 1)
            progress = 1;
          sendHead();
        }
      }
    }

    void addLogs(byte[] DData, int len)
    {
      List<C_tcu_log> batch = new List<C_tcu_log>();
      for (int off = 4; off + 16 <= 4 + len; off += 16)
        batch.Add(new C_tcu_log(DData, off, data.tcu_no_act, ++logCount));
      if (batch.Count == 0) return;
      lock (logLock)
      {
        List<C_tcu_log> l = logList;
        if (l == null)
        {
          logList = batch;
          return;
        }
        lock (l)
        {
          // the consumer takes the list under its lock and sets logList to null
          if (logList == l) l.AddRange(batch);
          else logList = batch;
        }
      }
    }

    public void dispose()
    {
      tt.Stop();
      tt.Dispose();
      lock (sync) commands.Clear();
    }
  }
}
