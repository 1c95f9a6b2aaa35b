// Data contracts of the TwinCAT ADS web service (namespace .../Ads/Wcf/Types) that the svcutil
// interfaces ITcAdsServiceSimplex/-Duplex/-DuplexCallback name, written from their callers
// (C_ads: StateInfo.AdsState/DeviceState, AdsState.Run/Reset/Stop, new DeviceInfo()).
// The numbers are those of the ADS protocol (ADS state, index groups, transmission modes).
namespace altadex.TcAdsService {
    using System.Runtime.Serialization;

    /// <summary>
    /// Serialized by member name under the data contract, so renaming a member changes what goes
    /// over the wire; the short base type and the numbers only matter where a state is cast to or
    /// from raw device data.
    /// </summary>
    [DataContract(Name="AdsState", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public enum AdsState : short {
        /// <summary>
        /// As the zero value, Invalid is what a fresh StateInfo reports before its AdsState is set.
        /// </summary>
        [EnumMember] Invalid = 0,
        [EnumMember] Idle = 1,
        [EnumMember] Reset = 2,
        [EnumMember] Init = 3,
        [EnumMember] Start = 4,
        [EnumMember] Run = 5,
        [EnumMember] Stop = 6,
        [EnumMember] SaveConfig = 7,
        [EnumMember] LoadConfig = 8,
        [EnumMember] PowerFailure = 9,
        [EnumMember] PowerGood = 10,
        [EnumMember] Error = 11,
        [EnumMember] Shutdown = 12,
        [EnumMember] Suspend = 13,
        [EnumMember] Resume = 14,
        [EnumMember] Config = 15,
        [EnumMember] Reconfig = 16,
    }

    /// <summary>
    /// Returned pair of states: AdsState is typed, DeviceState stays a raw short that this code
    /// does not interpret.
    /// </summary>
    [DataContract(Name="StateInfo", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class StateInfo {
        [DataMember] public AdsState AdsState { get; set; }
        [DataMember] public short DeviceState { get; set; }
    }

    [DataContract(Name="AdsVersion", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class AdsVersion {
        [DataMember] public byte Version { get; set; }
        [DataMember] public byte Revision { get; set; }
        [DataMember] public short Build { get; set; }
        /// <summary>
        /// Joins the three parts with dots and no padding, so Version 3, Revision 1, Build 4024
        /// gives "3.1.4024"; Build is a short, so builds above 32767 cannot be held.
        /// </summary>
        public override string ToString() { return Version + "." + Revision + "." + Build; }
    }

    /// <summary>
    /// A DeviceInfo built with new has Name and Version null until they are filled.
    /// </summary>
    [DataContract(Name="DeviceInfo", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class DeviceInfo {
        [DataMember] public string Name { get; set; }
        [DataMember] public AdsVersion Version { get; set; }
    }

    /// <summary>
    /// The values are hexadecimal and listed out of numeric order (0x712 before 0x710); only each
    /// member's value counts, not its position.
    /// </summary>
    [DataContract(Name="AdsErrorCode", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public enum AdsErrorCode {
        [EnumMember] NoError = 0,
        [EnumMember] DeviceError = 0x700,
        [EnumMember] DeviceServiceNotSupported = 0x701,
        [EnumMember] DeviceInvalidGroup = 0x702,
        [EnumMember] DeviceInvalidOffset = 0x703,
        [EnumMember] DeviceInvalidSize = 0x705,
        [EnumMember] DeviceInvalidState = 0x712,
        [EnumMember] DeviceSymbolNotFound = 0x710,
        [EnumMember] ClientError = 0x740,
        [EnumMember] ClientPortNotOpen = 0x748,
    }

    /// <summary>
    /// None = 0 is the default; the six modes follow as 1 to 6.
    /// </summary>
    [DataContract(Name="AdsTransMode", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public enum AdsTransMode {
        [EnumMember] None = 0,
        [EnumMember] ClientCycle = 1,
        [EnumMember] ClientOnChange = 2,
        [EnumMember] Cyclic = 3,
        [EnumMember] OnChange = 4,
        [EnumMember] CyclicInContext = 5,
        [EnumMember] OnChangeInContext = 6,
    }

    /// <summary>
    /// Stop = 0 is the default, so an unset router state reads as Stop.
    /// </summary>
    [DataContract(Name="AmsRouterState", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public enum AmsRouterState {
        [EnumMember] Stop = 0,
        [EnumMember] Start = 1,
        [EnumMember] Removed = 2,
    }

    /// <summary>
    /// Index groups that go with an offset in a read or write; DeviceData is the group whose
    /// offsets AdsReservedIndexOffset lists.
    /// </summary>
    [DataContract(Name="AdsReservedIndexGroups", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public enum AdsReservedIndexGroups {
        [EnumMember] PlcRWMX = 0x4020,
        [EnumMember] SymbolHandleByName = 0xF003,
        [EnumMember] SymbolValueByName = 0xF004,
        [EnumMember] SymbolValueByHandle = 0xF005,
        [EnumMember] SymbolReleaseHandle = 0xF006,
        [EnumMember] IOImageRWIB = 0xF020,
        [EnumMember] IOImageRWOB = 0xF030,
        [EnumMember] DeviceData = 0xF100,
    }

    /// <summary>
    /// Offsets inside DeviceData: AdsState at 0 and DeviceState at 2, two bytes apart, which is the
    /// width of the short AdsState and of StateInfo.DeviceState.
    /// </summary>
    [DataContract(Name="AdsReservedIndexOffset", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public enum AdsReservedIndexOffset {
        [EnumMember] DeviceDataAdsState = 0,
        [EnumMember] DeviceDataDeviceState = 2,
    }

    /// <summary>Fault of the web service: an argument was wrong.</summary>
    [DataContract(Name="ArgumentErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class ArgumentErrorFault {
        /// <summary>
        /// Unlike AdsErrorErrorFault, the argument and unexpected faults carry only text and no
        /// code.
        /// </summary>
        [DataMember] public string Message { get; set; }
    }

    /// <summary>Fault of the web service: an unexpected error on the host.</summary>
    [DataContract(Name="UnexpectedErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class UnexpectedErrorFault {
        [DataMember] public string Message { get; set; }
    }

    /// <summary>Fault of the web service: the ADS device answered with an error code.</summary>
    [DataContract(Name="AdsErrorErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class AdsErrorErrorFault {
        /// <summary>
        /// Carries the code as AdsErrorCode, so a client can compare it with the members above
        /// without parsing text.
        /// </summary>
        [DataMember] public AdsErrorCode ErrorCode { get; set; }
    }

    /// <summary>Fault of the web service: the ADS call failed.</summary>
    [DataContract(Name="AdsErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class AdsErrorFault {
        [DataMember] public string Message { get; set; }
    }

    /// <summary>Fault of the duplex web service: no client for the notification handle.</summary>
    [DataContract(Name="AdsNotificationClientNotFoundErrorFault", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
    public class AdsNotificationClientNotFoundErrorFault {
        /// <summary>
        /// Handle of the notification for which no client was found.
        /// </summary>
        [DataMember] public int NotificationHandle { get; set; }
    }
}
