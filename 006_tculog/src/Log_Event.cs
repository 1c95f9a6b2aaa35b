using System;
using System.Data;
using System.Drawing;
using System.Resources;
using System.Reflection;
using System.Windows.Forms;
using dravivio;
using Converter = dravivio.DRAVIVIO;

namespace tcu_log
{
  // ConsoleWrite is built once, as altadex.ConsoleWrite (same signature), which tcu_udp uses too.
  // public delegate string ConsoleWrite(string s, object[] values, Color color, Boolean newLine);

  enum LogIndexe : int
  {
    /// <summary>
    /// Bracketed numbers in these comments are byte offsets into the 16-byte entry; offset 4 is
    /// LB_Info.
    /// </summary>
    LOG_IDX_MCU_StateChanged = 0x01,                  /*!< MCU: Status geändert  data[3] = neuen Status.   */
    LOG_IDX_MCU_ErrorDetect = 0x02,                   /*!< MCU: Fehler erkannt. [3] = ErrCode, [4] = FzK   */
    LOG_IDX_MCU_ZyklischSenden = 0x03,                /*!< MCU: zykl: Aufruf der MCU_TxThread  */
    LOG_IDX_MCU_ZyklischEmpfang = 0x04,               /*!< MCU: zykl: Rx-Telegramm wird abgearbeitet. */
    LOG_IDX_MCU_ZyklischTimeout = 0x05,               /*!< MCU: zykl: Rx-Telegramm wurde nicht empfangen. */
    LOG_IDX_MCU_AzyklischSenden = 0x06,               /*!< MCU: az: Ein Azyklisches Telegramm wird versendet. [4] = FzK */
    LOG_IDX_MCU_AzyklischEmpfang = 0x07,              /*!< MCU: az: Ein Azyklisches Telegramm wird empfangen. [4] = FzK */
    LOG_IDX_MCU_AzyklischTimeout = 0x08,              /*!< MCU: az: Ein Azyklisches Telegramm wurde nicht empfangen. [4] = FzK */

    LOG_IDX_Fz_SendeStatus = 0x09,                    /*!< MCU: Fz: Statussendung. [3] = neuen Status, [4] = FzK */
    LOG_IDX_Fz_EmpfangComm = 0x0A,                    /*!< MCU: Fz: Kommandoempfang. [3] = Kommando, [4] = FzK */
    LOG_IDX_Fz_SendePosition = 0x0B,                  /*!< MCU: Fz: Positionssendung. [3] Svel, [5] = Error, [6] Sonstiges, [7] FzK */
    LOG_IDX_Fz_SendeFehlerNr = 0x0C,                  /*!< MCU: Fz: Fehlersendung. [3] = Fehler, [4] = FzK */
    LOG_IDX_Kopplung_LocalEingetragen = 0x10,         /*!< MCU: Kopplung. [3] = Fz, [4] = pSender */
    LOG_IDX_Kopplung_LocalAusgetragen = 0x11,         /*!< MCU: Kopplung. [3] = Fz, [4] = pSender */
    LOG_IDX_Kopplung_RemoteEingetragen = 0x12,        /*!< MCU: Kopplung. [3] = Fz, [4] = pSender */
    LOG_IDX_Kopplung_RemoteAusgetragen = 0x13,        /*!< MCU: Kopplung. [3] = Fz, [4] = pSender */

    LOG_IDX_Fz_ZyklischSenden = 0x20,                 /*!< FZ: zykl: Aufruf der MCU-Sender-Funktion */
    LOG_IDX_Fz_ZyklischEmpfang = 0x21,                /*!< FZ: zykl: Rx-Telegramm wird abgearbeitet. */
    LOG_IDX_Fz_ZyklischTimeout = 0x22,                /*!< FZ: zykl: Rx-Telegramm wurde nicht empfangen. */
    LOG_IDX_Fz_AzyklischSenden = 0x23,                /*!< FZ: az:   Ein Azyklisches Objekt wird versendet. [4] = Länge*/
    LOG_IDX_Fz_AzyklischEmpfang = 0x24,               /*!< FZ: az:   Ein Azyklisches Objekt wird empfangen. [4] = Länge */
    LOG_IDX_Fz_AzyklischTimeout = 0x25,               /*!< FZ: az:   Ein Azyklisches Objekt wurde nicht empfangen */
    LOG_IDX_Fz_PollisteEingetragen = 0x28,            /*!< FZ: Pollliste: Eingetragen */
    LOG_IDX_Fz_PollisteAusgetragen = 0x29,            /*!< FZ: Pollliste : Ausgetragen */

    LOG_IDX_Fz_AktPosChanged = 0x2B,                  /*!< FZ: Position geändert */
    LOG_IDX_Fz_AktSegChanged = 0x2C,                  /*!< FZ: Segment geändert */

    LOG_IDX_Fz_ControlModeActive = 0x2e,              /*!< FZ: ControlMode: Eintritt */
    LOG_IDX_Fz_ControlModeInactive = 0x2f,            /*!< FZ: ControlMode: Austritt */

    LOG_IDX_Modul_Locked = 0x30,                      /*!< Modul gesperrt. */
    LOG_IDX_Modul_Released = 0x31,                    /*!< Modulsperre aufgehoben. */
    LOG_IDX_Modul_CmdChanged = 0x32,                  /*!< Fz-Kommando / Segment geändert. */
    LOG_IDX_Modul_StateChanged = 0x33,                /*!< modul: VMst geändert. */
    LOG_IDX_Modul_ControlModeActive = 0x34,           /*!< FZ: Modul-ControlMode: Eintritt */
    LOG_IDX_Modul_ControlModeInactive = 0x35,         /*!< FZ: Modul-ControlMode: Austritt */

    LOG_IDX_Clear_IDX = 0xFF,                         /*!< Hier Loggen wenn das Log gelöscht wird. */
    LOG_IDX_Overrun_IDX = 0xFE,                       /*!< Hier Loggen wenn es einen Log Überlauf gegeben hat (min. angezeigte Zeit ist bei Mikroberechnung nicht bekannt) */
    LOG_IDX_Repeat_IDX = 0xFD,                        /*!< Hier Loggen wenn ein vorhergehender Logeintrag wiederholt wird. LB.HB = Anzahl der Wiederholungen (max. 65536). */
    LOG_IDX_Default_IDX = 0xFC,                       /*!< Hier Loggen wenn der Defaultwert einer Table geladen wird (ModulNr = OW[47:48])  */
    LOG_IDX_Configure_IDX = 0xFB,                     /*!< Hier Loggen wenn die Anlagenprojektierung geladen wird (ModulNr = TableIndex)  */
    LOG_IDX_Boot_IDX = 0xFA,                          /*!< Hier MCU wieder running LB = ResetSource */
    LOG_IDX_Reset_IDX = 0xF9,                         /*!< Hier MCU wieder running LB = Reason */
    LOG_IDX_NMError_IDX = 0xF8,                       /*!< Hier wird ein Fehlertoken in die gelogte NodeMap geschrieben LB = Fehlercode 1 (ConfigErr = 209 oder C402, NodeMap, Debug = 253(Vard), 252(VMst), 102(FzSend), 155(FzRecv)), HB = Fehlercode 2 (AreaErr = 20 oder C411, 098 Con2Count, 065 Filter, 184 StrtStp, 176 GuardSpeed, 162 Topo, 146 Spd, 117 Acc), TB = FzK/MCU-Nr, MB = SegNr */
    LOG_Debug_IDX = 0xF7,                             /*!< Hier Loggen wörtlich... Daten und Zeit aus zeitsyncronem Global Array rausholen. */
  };

  public delegate void TCUUpdated(CTCU tcu);

  /// <summary>
  /// This holds one 16-byte log entry. Layout: 0 index, 1 CodePos, 2..3 FzModNr, 4..7 LB/HB/MB/TB,
  /// 8..15 timestamp.
  /// </summary>
  public class C_tcu_log
  {
    public AppDataSet.logsRow logRow;

    public byte index;
    public byte CodePos;
    public UInt16 FzModNr;
    public byte LB_Info;
    public byte HB_Info;
    public byte MB_Info;
    public byte TB_Info;

    /// <summary>
    /// The signed differences to the neighbouring entries are kept in Int16, so a byte change from
    /// 0 to 255 gives +255 and the reverse gives -255.
    /// </summary>
    public Int16 LB_Info_next;
    public Int16 HB_Info_next;
    public Int16 MB_Info_next;
    public Int16 TB_Info_next;

    public Int16 LB_Info_prev;
    public Int16 HB_Info_prev;
    public Int16 MB_Info_prev;
    public Int16 TB_Info_prev;


    public byte[] data;

    public System.DateTime time;
    public byte tcu;
    public UInt32 id = 0;
    public UInt32 iterations = 0;

    public UInt32 position = 0;

    /// <summary>
    /// Value wird auch im data array geschrieben
    /// </summary>
    public UInt32 value32
    {
      get
      {
        // value32 overlaps LB..TB (bytes 4..7), so writing it also changes the data array but not
        // the cached LB_Info..TB_Info fields.
        return Converter.ToUInt32(data, 4, true);
      }
      set
      {
        Array.Copy(Converter.GetBytes(value, true), 0, data, 4, 4);
      }
    }

    /// <summary>
    /// Int64 lets the difference of two UInt32 values go negative without wrapping.
    /// </summary>
    public Int64 value32_next = 0;
    public Int64 value32_prev = 0;


    public bool added = false;
    public bool isAdditional = false;

    public int logs_after;

    public C_tcu_log(byte[] data, byte tcu, UInt32 id)
    {
      this.data = data;
      fillVars(this.data);
      this.tcu = tcu;
      // The id is made unique across units by offsetting it by tcu * 10000000. Example: tcu 2 with
      // id 15 gives 20000015. The uint cast wraps once tcu * 10000000 + id passes uint range.
      this.id += (uint)(tcu * 10000000 + id);
    }

    public C_tcu_log(byte[] data, int startIndex, byte tcu, long id)
    {
      try
      {
        // A copy of 16 bytes is taken, so later changes to the source buffer do not reach this
        // entry.
        this.data = new byte[16];
        System.Array.Copy(data, startIndex, this.data, 0, 16);
        fillVars(this.data);
        this.tcu = tcu;
        this.id += (uint)(tcu * 10000000 + id);
      }
      catch (Exception err)
      {
        // On a short buffer the error is only shown. The object stays with default fields and an
        // all-zero data array.
        MessageBox.Show(err.Message);
      }
    }

    private void fillVars(byte[] data)
    {
      index = data[0];
      CodePos = data[1];
      FzModNr = Converter.ToUInt16(data, 2, true);
      LB_Info = data[4];
      HB_Info = data[5];
      MB_Info = data[6];
      TB_Info = data[7];

      // Month 0 marks an entry without a timestamp. time then stays DateTime.MinValue, as it also
      // does when the date bytes form an invalid date.
      if (data[9] != 0)
      {
        try
        {
          // Year is stored as an offset from 2000. Bytes 14..15 are milliseconds and must be below
          // 1000, otherwise the catch leaves time unset.
          time = new System.DateTime(2000 + data[8], data[9], data[10], data[11], data[12], data[13], Converter.ToUInt16(data, 14, true));
        }
        catch { }
      }
    }

    public void insertPrev(C_tcu_log prev)
    {
      // The differences run from the previous entry to this one: prev 10 and current 12 gives +2.
      LB_Info_prev = (Int16)(LB_Info - prev.LB_Info);
      HB_Info_prev = (Int16)(HB_Info - prev.HB_Info);
      MB_Info_prev = (Int16)(MB_Info - prev.MB_Info);
      TB_Info_prev = (Int16)(TB_Info - prev.TB_Info);
      value32_prev = (Int64)value32 - (Int64)prev.value32;
    }

    public void insertNext(C_tcu_log next)
    {
      // The differences run from this entry to the next one, so they keep the same sign convention
      // as insertPrev.
      LB_Info_next = (Int16)(next.LB_Info - LB_Info);
      HB_Info_next = (Int16)(next.HB_Info - HB_Info);
      MB_Info_next = (Int16)(next.MB_Info - MB_Info);
      TB_Info_next = (Int16)(next.TB_Info - TB_Info);

      value32_next = (Int64)next.value32 - (Int64)value32;
    }

    /// <summary>
    /// In test mode no row is written, but the entry is still marked added. The return value is
    /// always 1.
    /// </summary>
    public int AddRow(AppDataSet.logsDataTable dt, bool testMode, bool primary)
    {
      if (!testMode)
      {
        // An existing logRow is reused and re-added; adding a row that is already in the table
        // makes AddlogsRow throw.
        if (logRow == null)
          logRow = dt.NewlogsRow();

        logRow.index = index;
        logRow.CodePos = CodePos;
        logRow.FzModNr = FzModNr;
        logRow.LB_Info = LB_Info;
        logRow.HB_Info = HB_Info;
        logRow.MB_Info = MB_Info;
        logRow.TB_Info = TB_Info;

        logRow.time = time;
        logRow.tcu = tcu;
        logRow.no = id;
        logRow.position = position;
        logRow.value = value32;
        logRow.primary = (byte)(primary ? 1 : 0);

        dt.AddlogsRow(logRow);
      }

      added = true;

      return 1;
    }


    public string Text
    {
      get
      {
        string log = "txt_" + index.ToString("X2");
        // The resource key is "txt_" plus the hex index. A missing key gives null, and that null
        // is turned into an empty string below.
        ResourceManager rm = new ResourceManager("tcu_log.Resources.LogNames", Assembly.GetExecutingAssembly());
        string s;
        try
        {
          log = rm.GetString(log);
        }
        catch (Exception err)
        {
          Console.WriteLine("||||||||||||||||||||||||||||||||| " + err.Message);
        }
        log = log == null ? string.Empty : log;

        s = time.ToString("yy-MM-dd HH:mm:ss.fff") + " LogIdx " + index.ToString("X2") + "h\t";

        switch ((LogIndexe)index)
        {
          // The repeat count is a 16-bit number from HB:LB; HB 1 and LB 4 give 260.
          case LogIndexe.LOG_IDX_Repeat_IDX: s += string.Format("{0}\ttimes", HB_Info * 256 + LB_Info); break;
          case LogIndexe.LOG_IDX_MCU_StateChanged:      /*!< MCU: Status geändert. */ s += string.Format("FbNo  {0}\tState {1}\tErr {2}", FzModNr, MB_Info, HB_Info); break;
          case LogIndexe.LOG_IDX_MCU_ErrorDetect:       /*!< MCU: Fehler erkannt. */ s += string.Format("FbNo  {0}\tState {1}\tErr {2}", FzModNr, MB_Info, HB_Info); break;
          case LogIndexe.LOG_IDX_MCU_ZyklischSenden:    /*!< MCU: zykl: Aufruf der MCU_TxThread  */          
          case LogIndexe.LOG_IDX_MCU_ZyklischEmpfang:   /*!< MCU: zykl: Rx-Telegramm wird abgearbeitet. */   
          case LogIndexe.LOG_IDX_MCU_ZyklischTimeout: /*!< MCU: zykl: Rx-Telegramm wurde nicht empfangen. */ s += string.Format("FbNo  {0}", FzModNr); break;
          case LogIndexe.LOG_IDX_MCU_AzyklischSenden:   /*!< MCU: az: Ein Azyklisches Telegramm wird versendet. */
          case LogIndexe.LOG_IDX_MCU_AzyklischEmpfang:  /*!< MCU: az: Ein Azyklisches Telegramm wird empfangen. */
          case LogIndexe.LOG_IDX_MCU_AzyklischTimeout:/*!< MCU: az: Ein Azyklisches Telegramm wurde nicht empfangen. */  s += string.Format("FbNo  {0}\tIdx {1}\tErr {2}\tLen {3}", FzModNr, MB_Info, HB_Info, LB_Info); break;

          case LogIndexe.LOG_IDX_Fz_ZyklischSenden:      /*!< FZ: zykl: Aufruf der MCU-Sender-Funktion */ s += string.Format("VehNo {0}\tCmd  {1}h {2}h {3} {4}h", FzModNr, LB_Info.ToString("X2"), HB_Info.ToString("X2"), MB_Info.ToString("X2"), TB_Info.ToString("X2")); break;
          case LogIndexe.LOG_IDX_Fz_ZyklischEmpfang:     /*!< FZ: zykl: Rx-Telegramm wird abgearbeitet. */ s += string.Format("VehNo {0}\tStat {1}h {2}h {3} {4}h", FzModNr, LB_Info.ToString("X2"), HB_Info.ToString("X2"), MB_Info.ToString("X2"), TB_Info.ToString("X2")); break;
          // Only the vehicle number is printed for a timeout, since the LB..TB bytes are not
          // written out for it.
          case LogIndexe.LOG_IDX_Fz_ZyklischTimeout: /*!< FZ: zykl: Rx-Telegramm wurde nicht empfangen. */ s += string.Format("VehNo {0}", FzModNr); 
            break;
          case LogIndexe.LOG_IDX_Fz_AzyklischSenden:     /*!< FZ: az:   Ein Azyklisches Objekt wird versendet. */
          case LogIndexe.LOG_IDX_Fz_AzyklischEmpfang:    /*!< FZ: az:   Ein Azyklisches Objekt wird empfangen. */
          case LogIndexe.LOG_IDX_Fz_AzyklischTimeout:/*!< FZ: az:   Ein Azyklisches Objekt wurde nicht empfangen */ s += string.Format("VehNo {0}\tIdx {1}\tLen {2}", FzModNr, MB_Info, LB_Info); break;
          case LogIndexe.LOG_IDX_Fz_PollisteEingetragen: /*!< FZ: Pollliste: Eingetragen */
          case LogIndexe.LOG_IDX_Fz_PollisteAusgetragen: /*!< FZ: Pollliste : Ausgetragen */ s += string.Format("VehNo {0}\tIdx {1}", FzModNr, MB_Info); break;

          case LogIndexe.LOG_IDX_Fz_AktPosChanged: /*!< FZ: Position geändert */ s += string.Format("VehNo {0}\tPos {1}", FzModNr, value32); break;/*!< FZ: Position geändert */
          case LogIndexe.LOG_IDX_Fz_AktSegChanged: /*!< FZ: Segment geändert */ s += string.Format("VehNo {0}\tAktSeg {1}\tLastSeg {2}", FzModNr, MB_Info, HB_Info); break;/*!< FZ: Segment geändert */

          case LogIndexe.LOG_IDX_Fz_ControlModeActive: /*!< FZ: ControlMode: Eintritt */
          case LogIndexe.LOG_IDX_Fz_ControlModeInactive: /*!< FZ: ControlMode: Austritt */
          /*!< Modul gesperrt. */
          case LogIndexe.LOG_IDX_Modul_Locked:
          /*!< Modulsperre aufgehoben. */
          case LogIndexe.LOG_IDX_Modul_Released:
          /*!< Fz-Kommando / Segment geändert. */
          case LogIndexe.LOG_IDX_Modul_CmdChanged:
          /*!< modul: VMst geändert. */
          case LogIndexe.LOG_IDX_Modul_StateChanged:
          /*!< FZ: Modul-ControlMode: Eintritt */
          case LogIndexe.LOG_IDX_Modul_ControlModeActive:
            /*!< FZ: Modul-ControlMode: Austritt */
          case LogIndexe.LOG_IDX_Modul_ControlModeInactive: s += string.Format("ModNo {0}\tData {1}{2}{3}{4}", FzModNr, TB_Info.ToString("X2"), MB_Info.ToString("X2"), HB_Info.ToString("X2"), LB_Info.ToString("X2")) + 'h';break;

          case LogIndexe.LOG_IDX_Clear_IDX:
          case LogIndexe.LOG_IDX_Overrun_IDX:
          case LogIndexe.LOG_IDX_Default_IDX:
          case LogIndexe.LOG_IDX_Configure_IDX:
          // These markers print only the timestamp and the index, with no payload.
          case LogIndexe.LOG_IDX_Boot_IDX: break;

          case LogIndexe.LOG_IDX_Reset_IDX: s += string.Format("SrcId {0}\tDetail {1}h", FzModNr, LB_Info.ToString("X2")); break;
          case LogIndexe.LOG_IDX_NMError_IDX: s += string.Format("SrcId {0}\tErrCode {1}{2}h", FzModNr, HB_Info.ToString("X2"), LB_Info.ToString("X2")); break;
          case LogIndexe.LOG_Debug_IDX: s += string.Format("Id    {0}\tVal {1}h ({2})", FzModNr, value32.ToString("X8"), value32); break;

          // Unlisted indices, including 0x10..0x13 and 0x09..0x0C, fall back to the module-style
          // raw dump.
          default: s += string.Format("ModNo {0}\tData {1}{2}{3}{4}h", FzModNr, TB_Info.ToString("X2"), MB_Info.ToString("X2"), HB_Info.ToString("X2"), LB_Info.ToString("X2")); break;
        }

        return s + "\t( " + log + ")";
      }
    }
  }
}
