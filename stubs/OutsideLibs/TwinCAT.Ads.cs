// Stand-in for the Beckhoff TwinCAT.Ads library (not served by the package registry).
// Only the members 007 C_ads and 004 ImExport call. AdsStream, AdsBinaryReader and AdsBinaryWriter
// do their real stream work (little endian, like the PLC). TcAdsClient needs an ADS router, which
// this machine lacks: Connect and every call after it fail with AdsException("no ADS router"),
// so C_ads in direct mode (ads_mode = false) reports "not connected". The ADS web service path
// (ads_mode = true) is served by stubs/PlcStandIn.
using System;
using System.IO;

namespace TwinCAT.Ads
{
    /// <summary>Memory stream of a fixed length (ctor int) or over given bytes.</summary>
    public class AdsStream : MemoryStream
    {
        public AdsStream(int length) : this(new byte[length]) { }
        public AdsStream(byte[] data) : base(data, 0, data.Length, true, true) { }
    }

    public class AdsBinaryReader : BinaryReader
    {
        public AdsBinaryReader(AdsStream stream) : base(stream) { }
    }

    public class AdsBinaryWriter : BinaryWriter
    {
        public AdsBinaryWriter(AdsStream stream) : base(stream) { }
    }

    public enum AdsState : short
    {
        Invalid = 0, Idle = 1, Reset = 2, Init = 3, Start = 4, Run = 5, Stop = 6, Error = 11
    }

    public class StateInfo
    {
        public AdsState AdsState;
        public short DeviceState;
        public StateInfo(AdsState adsState, short deviceState)
        {
            AdsState = adsState;
            DeviceState = deviceState;
        }
    }

    /// <summary>AMS net id, 6 bytes ("a.b.c.d.e.f"); Local is the router of this PC.</summary>
    public class AmsNetId
    {
        public static readonly AmsNetId Local = new AmsNetId("127.0.0.1.1.1");
        private readonly string id;
        public AmsNetId(string id) { this.id = id; }
        public override string ToString() { return id; }
    }

    public class AdsException : Exception
    {
        public AdsException(string message) : base(message) { }
    }

    /// <summary>Direct ADS client: talks through the local ADS router, which is not there.</summary>
    public class TcAdsClient : IDisposable
    {
        private const string NoRouter = "no ADS router";

        public void Connect(AmsNetId netId, int port) { throw new AdsException(NoRouter); }
        public void Connect(string netId, int port) { Connect(new AmsNetId(netId), port); }
        public int CreateVariableHandle(string variableName) { throw new AdsException(NoRouter); }
        public void DeleteVariableHandle(int variableHandle) { throw new AdsException(NoRouter); }
        public object ReadAny(int handle, Type type) { throw new AdsException(NoRouter); }
        public void WriteAny(int handle, object value) { throw new AdsException(NoRouter); }
        public int Read(int handle, AdsStream stream, int offset, int length) { throw new AdsException(NoRouter); }
        public void Write(int handle, AdsStream stream, int offset, int length) { throw new AdsException(NoRouter); }
        public StateInfo ReadState() { throw new AdsException(NoRouter); }
        public void WriteControl(StateInfo stateInfo) { throw new AdsException(NoRouter); }
        public void Dispose() { }
    }
}
