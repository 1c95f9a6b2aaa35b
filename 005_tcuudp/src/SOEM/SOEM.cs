/*
 * Defines codes for querying device details, bit flags for the mailbox protocols a slave supports,
 * and slave state values.
 */
namespace SOEM
{
  public enum DeviceInfoParam
  {
    Name,
    OutputSize,
    InputSize,
    State = 4,
    Delay,
    Config_Address,
    ManufacturerId,
    TypeId,
    Rev,
    MailboxProtocol
  }
  public enum MailBoxProto : ushort
  {
    AoE = 1,
    EoE = 2,
    CoE = 4,
    FoE = 8,
    SoE = 16, // 0x00000010
    VoE = 32, // 0x00000020
  }
  public enum SlaveState : ushort
  {
    Unknow = 0,
    None = 0,
    Init = 1,
    PreOperational = 2,
    Boot = 3,
    SafeOperational = 4,
    Operational = 8,
    Ack = 16, // 0x0010
    /// <summary>
    /// Ack (16) combined with a base state marks an active error on it, so Init_ErrorActive is 16 |
    /// 1 = 17.
    /// </summary>
    Init_ErrorActive = Ack | Init, // 0x0011
    PreOperational_ErrorActive = Ack | PreOperational,
    SafeOperational_ErrorActive = Ack | SafeOperational,
    Operational_ErrorActive = Ack | Operational,
  }
}
