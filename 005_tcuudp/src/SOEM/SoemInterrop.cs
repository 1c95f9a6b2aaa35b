using System;
using System.Runtime.InteropServices;
using System.Text;

namespace SOEM
{
  /// <summary>
  /// The EtherCAT master: calls into the native ec_master.dll (SOEM over Npcap) that tcu_udp looks
  /// for beside its exe (TCUCfgMain shows the EtherCAT tab only when it is there).
  /// </summary>
  public static class SoemInterrop
  {
    const string DLL = "ec_master.dll";

    /// <summary>Opens the adapter and scans the bus; returns the number of slaves found.</summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
    public static extern int StartActivity(string ifname, int delay);

    /// <summary>Brings all slaves to the state and starts the cyclic process-data exchange.</summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void Run(SlaveState state);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void StopActivity();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int EEprom_Read(int slave, int start, int length, byte[] buffer);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int EEprom_Write(int slave, int start, int length, byte[] buffer);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern void RefreshSlavesState();

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int WriteState(uint slave, SlaveState state);

    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetDeviceInfo(uint slave, DeviceInfoParam param, StringBuilder result);

    /// <summary>Copies the slave's input image into buffer; returns the bytes copied.</summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int GetInput(uint slave, byte[] buffer);

    /// <summary>Copies buffer into the slave's output image; returns the bytes copied.</summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int SetOutput(uint slave, byte[] buffer);

    /// <summary>CoE SDO read of index/subindex into buffer; returns the length read (0 = error).</summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int ReadPDO(uint slave, ushort index, byte subindex, int size, byte[] buffer);

    /// <summary>CoE SDO write of length bytes of buffer to index/subindex; returns >0 on success.</summary>
    [DllImport(DLL, CallingConvention = CallingConvention.Cdecl)]
    public static extern int WritePDO(uint slave, ushort index, byte subindex, int length, byte[] buffer);
  }

  /// <summary>
  /// One slave on the bus (the TCU): its state, its process data (InputData/OutputData, exchanged
  /// by cyclichTest) and its CoE objects.
  /// </summary>
  public class EthCATDevice
  {
    public uint SlavePosition;
    public byte[] InputData = new byte[0];
    public byte[] OutputData = new byte[0];
    public SlaveState State = SlaveState.Unknow;
    const int MAX_PDO = 1024;

    public EthCATDevice(uint slavePosition)
    {
      SlavePosition = slavePosition;
    }

    public void Refresh()
    {
      SoemInterrop.RefreshSlavesState();
      StringBuilder sb = new StringBuilder(64);
      SoemInterrop.GetDeviceInfo(SlavePosition, DeviceInfoParam.State, sb);
      ushort s;
      State = ushort.TryParse(sb.ToString(), out s) ? (SlaveState)s : SlaveState.Unknow;
    }

    public void WriteState(SlaveState state)
    {
      SoemInterrop.WriteState(SlavePosition, state);
    }

    /// <summary>One cycle: the output image to the slave, its input image back.</summary>
    public void cyclichTest()
    {
      if (OutputData != null) SoemInterrop.SetOutput(SlavePosition, OutputData);
      if (InputData != null) SoemInterrop.GetInput(SlavePosition, InputData);
    }

    public bool WritePDO(ushort index, byte subindex, int length, byte[] data)
    {
      return SoemInterrop.WritePDO(SlavePosition, index, subindex, length, data) > 0;
    }

    public byte[] ReadPDO(ushort index, byte subindex, out int length)
    {
      byte[] buffer = new byte[MAX_PDO];
      length = SoemInterrop.ReadPDO(SlavePosition, index, subindex, buffer.Length, buffer);
      if (length <= 0) return null;
      return buffer;
    }
  }
}
