namespace altadex.TcAdsService {
  using System.Runtime.Serialization;
  
  
  /// <summary>
  /// Ads Port Ids for planned services in TwinCAT 3 System
  /// </summary>
  [System.Runtime.Serialization.DataContractAttribute(Name="AmsPort", Namespace="http://beckhoff.com/TwinCAT/Ads/Wcf/Types")]
  [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
  public enum AmsPort {
    [System.Runtime.Serialization.EnumMemberAttribute()]
        Router = 1,

    [System.Runtime.Serialization.EnumMemberAttribute()]
        Debugger = 2,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    Logger = 100,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    EventLog = 110,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_Realtime = 200,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_Trace = 290,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_IO = 300,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_NC = 500,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_NCSAF = 501,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_NCSVB = 511,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_ISG = 550,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_CNC = 600,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_LINE = 700,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_PLC = 800,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    PlcRuntime1 = 801,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    PlcRuntime2 = 811,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    PlcRuntime3 = 821,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    PlcRuntime4 = 831,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    CamshaftController = 900,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_CAMTOOL = 950,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R0_USER = 2000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_CTRLPROG = 10000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    SystemService = 10000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_SYSCTRL = 10001,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_SYSSAMPLER = 10100,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_TCPRAWCONN = 10200,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_TCPIPSERVER = 10201,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_SYSMANAGER = 10300,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_SMSSERVER = 10400,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_MODBUSSERVER = 10500,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_S7SERVER = 10600,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_PLCCONTROL = 10800,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_NCCTRL = 11000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_NCINTERPRETER = 11500,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_STRECKECTRL = 12000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_CAMCTRL = 13000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_SCOPE = 14000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_SINECH1 = 15000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_CONTROLNET = 16000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_OPCSERVER = 17000,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    R3_OPCCLIENT = 17500,

    [System.Runtime.Serialization.EnumMemberAttribute()]
    USEDEFAULT = 65535,
  }
}
