// Stand-in for the PROFINET IO stack library that 011_ProfinetSlave calls (namespace Profinet: DCP,
// RT, RPC, ProfinetIO). The library is not served by the package registry; this file holds only
// the types and members 011 uses, written from its callers and the PROFINET frame layouts
// (DCP blocks, RT data status, DCE-RPC header, PNIO blocks), big-endian as on the wire.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;

namespace Profinet
{
    /// <summary>
    /// Big-endian helpers for the stream codecs
    /// </summary>
    internal static class Wire
    {
        /// <summary>
        /// There is no bounds check: past the end of the stream ReadByte gives -1, so a short read
        /// yields 0xFFFF instead of throwing.
        /// </summary>
        public static ushort U16(Stream s) { return (ushort)((s.ReadByte() << 8) | s.ReadByte()); }
        public static uint U32(Stream s) { return ((uint)U16(s) << 16) | U16(s); }
        public static void U16(Stream s, ushort v) { s.WriteByte((byte)(v >> 8)); s.WriteByte((byte)v); }
        public static void U32(Stream s, uint v) { U16(s, (ushort)(v >> 16)); U16(s, (ushort)v); }
        public static byte[] Bytes(Stream s, int n) { byte[] b = new byte[Math.Max(0, n)]; int r = 0; while (r < b.Length) { int k = s.Read(b, r, b.Length - r); if (k <= 0) break; r += k; } return b; }
        /// <summary>
        /// UUID as PNIO blocks carry it: all fields big-endian
        /// </summary>
        public static Guid Uuid(Stream s)
        {
            byte[] b = Bytes(s, 16);
            Array.Reverse(b, 0, 4); Array.Reverse(b, 4, 2); Array.Reverse(b, 6, 2);
            return new Guid(b);
        }
        public static void Uuid(Stream s, Guid g)
        {
            byte[] b = g.ToByteArray();
            Array.Reverse(b, 0, 4); Array.Reverse(b, 4, 2); Array.Reverse(b, 6, 2);
            s.Write(b, 0, 16);
        }
    }

    public static class DCP
    {
        /// <summary>
        /// Option (high byte) and suboption (low byte) of a DCP block
        /// </summary>
        public enum BlockOptions : ushort
        {
            IP_MACAddress = 0x0101,
            IP_IPParameter = 0x0102,
            DeviceProperties_DeviceVendor = 0x0201,
            DeviceProperties_NameOfStation = 0x0202,
            DeviceProperties_DeviceID = 0x0203,
            DeviceProperties_DeviceRole = 0x0204,
            DeviceProperties_DeviceOptions = 0x0205,
            Control_Response = 0x0504,
            AllSelector = 0xFFFF,
        }

        /// <summary>
        /// Service id (high byte) and service type (low byte)
        /// </summary>
        public enum ServiceIds : ushort
        {
            Get_Request = 0x0300,
            Get_Response = 0x0301,
            Set_Request = 0x0400,
            Set_Response = 0x0401,
            Identify_Request = 0x0500,
            Identify_Response = 0x0501,
        }

        public enum BlockErrors : byte
        {
            NoError = 0,
            OptionNotSupported = 1,
            SuboptionNotSupported = 2,
            SuboptionNotSet = 3,
            ResourceError = 4,
            SetNotPossible = 5,
        }

        public enum DeviceRoles : byte
        {
            Device = 1,
            Controller = 2,
            Multidevice = 4,
            Supervisor = 8,
        }

        public class IpInfo
        {
            public IPAddress Ip = IPAddress.Any;
            public IPAddress SubnetMask = IPAddress.Any;
            public IPAddress Gateway = IPAddress.Any;

            public IpInfo() { }
            public IpInfo(IPAddress ip, IPAddress mask, IPAddress gateway) { Ip = ip; SubnetMask = mask; Gateway = gateway; }
        }

        public class DeviceIdInfo
        {
            public ushort VendorId;
            public ushort DeviceId;
            public DeviceIdInfo(ushort vendorId, ushort deviceId) { VendorId = vendorId; DeviceId = deviceId; }
        }

        public class DeviceRoleInfo
        {
            public DeviceRoles DeviceRole;
            public DeviceRoleInfo(DeviceRoles role) { DeviceRole = role; }
        }

        public class ResponseStatus
        {
            public BlockOptions Option;
            public BlockErrors Error;
            public ResponseStatus(BlockOptions option, BlockErrors error) { Option = option; Error = error; }
        }

        /// <summary>
        /// DCP header after the frame id: service id, type, xid, response delay, data length, blocks
        /// </summary>
        internal static void Decode(Stream s, out ServiceIds service, out uint xid, out ushort delay, out Dictionary<BlockOptions, object> blocks)
        {
            service = (ServiceIds)Wire.U16(s);
            xid = Wire.U32(s);
            delay = Wire.U16(s);
            int len = Wire.U16(s);
            blocks = new Dictionary<BlockOptions, object>();
            // The declared data length is cut at the stream's end, and the loop ends once a 4-byte
            // block header no longer fits. A repeated option overwrites the earlier value.
            long end = Math.Min(s.Length, s.Position + len);
            bool request = ((ushort)service & 0xFF) == 0;
            while (s.Position + 4 <= end)
            {
                BlockOptions opt = (BlockOptions)Wire.U16(s);
                int blen = Wire.U16(s);
                byte[] b = Wire.Bytes(s, blen);
                if ((blen & 1) == 1 && s.Position < end) s.ReadByte();
                // set requests and all responses carry a 2-byte block qualifier / info first
                int o = (service == ServiceIds.Set_Request || !request) && blen >= 2 ? 2 : 0;
                object v = null;
                switch (opt)
                {
                    case BlockOptions.DeviceProperties_NameOfStation:
                    case BlockOptions.DeviceProperties_DeviceVendor:
                        v = System.Text.Encoding.ASCII.GetString(b, o, b.Length - o);
                        break;
                    case BlockOptions.IP_IPParameter:
                        if (b.Length >= o + 12)
                            v = new IpInfo(new IPAddress(new byte[] { b[o], b[o + 1], b[o + 2], b[o + 3] }),
                                new IPAddress(new byte[] { b[o + 4], b[o + 5], b[o + 6], b[o + 7] }),
                                new IPAddress(new byte[] { b[o + 8], b[o + 9], b[o + 10], b[o + 11] }));
                        break;
                    case BlockOptions.DeviceProperties_DeviceID:
                        if (b.Length >= o + 4) v = new DeviceIdInfo((ushort)((b[o] << 8) | b[o + 1]), (ushort)((b[o + 2] << 8) | b[o + 3]));
                        break;
                    default:
                        // Options without a case here, such as device role or device options, keep
                        // their raw bytes, with any 2-byte qualifier or info still in front.
                        v = b;
                        break;
                }
                blocks[opt] = v;
            }
        }

        /// <summary>
        /// One response block: option, length, block info, value, padded to even length
        /// </summary>
        internal static void EncodeBlock(Stream s, BlockOptions opt, object value)
        {
            MemoryStream v = new MemoryStream();
            // Every block except Control_Response gets a 2-byte block info: 1 for IP parameter, 0
            // otherwise. A value of any type not handled below adds nothing after it.
            if (opt != BlockOptions.Control_Response) Wire.U16(v, (ushort)(opt == BlockOptions.IP_IPParameter ? 1 : 0));
            if (value is string) { byte[] b = System.Text.Encoding.ASCII.GetBytes((string)value); v.Write(b, 0, b.Length); }
            else if (value is IpInfo)
            {
                IpInfo ip = (IpInfo)value;
                foreach (IPAddress a in new IPAddress[] { ip.Ip, ip.SubnetMask, ip.Gateway }) v.Write(a.GetAddressBytes(), 0, 4);
            }
            else if (value is DeviceIdInfo) { Wire.U16(v, ((DeviceIdInfo)value).VendorId); Wire.U16(v, ((DeviceIdInfo)value).DeviceId); }
            else if (value is DeviceRoleInfo) { v.WriteByte((byte)((DeviceRoleInfo)value).DeviceRole); v.WriteByte(0); }
            else if (value is BlockOptions[]) foreach (BlockOptions o in (BlockOptions[])value) Wire.U16(v, (ushort)o);
            else if (value is ResponseStatus) { Wire.U16(v, (ushort)((ResponseStatus)value).Option); v.WriteByte((byte)((ResponseStatus)value).Error); }
            else if (value is byte[]) v.Write((byte[])value, 0, ((byte[])value).Length);
            Wire.U16(s, (ushort)opt);
            Wire.U16(s, (ushort)v.Length);
            v.WriteTo(s);
            if ((v.Length & 1) == 1) s.WriteByte(0);
        }
    }

    public static class RT
    {
        public enum FrameIds : ushort
        {
            RTC_Start = 0x8000,
            RTC_End = 0xBFFF,
            Alarm_High = 0xFC01,
            Alarm_Low = 0xFE01,
            DCP_Hello_ReqLow = 0xFEFC,
            DCP_GetSet = 0xFEFD,
            DCP_Identify_Request = 0xFEFE,
            DCP_Identify_Response = 0xFEFF,
        }

        [Flags]
        public enum DataStatus : byte
        {
            State_Backup = 0x00,
            State_Primary = 0x01,
            Redundancy = 0x02,
            DataItemValid = 0x04,
            ProviderState_Run = 0x10,
            StationProblemIndicator_Normal = 0x20,
            Ignore = 0x80,
        }

        [Flags]
        public enum TransferStatus : byte
        {
            OK = 0,
        }

        [Flags]
        public enum PDUTypes : byte
        {
            Data = 1,
            Nack = 2,
            Ack = 3,
            Err = 4,
        }

        [Flags]
        public enum AddFlags : byte
        {
            WindowSize1 = 1,
            TACK = 0x10,
        }
    }

    public static class RPC
    {
        public enum PacketTypes : byte
        {
            Request = 0,
            Ping = 1,
            Response = 2,
            Fault = 3,
            Working = 4,
            NoCall = 5,
            Reject = 6,
            Ack = 7,
        }

        [Flags]
        public enum Flags1 : byte
        {
            LastFragment = 0x02,
            Fragment = 0x04,
            NoFack = 0x08,
            Maybe = 0x10,
            Idempotent = 0x20,
            Broadcast = 0x40,
        }

        [Flags]
        public enum Flags2 : byte
        {
            None = 0,
            CancelPending = 0x02,
        }

        /// <summary>
        /// First data representation byte of the DCE-RPC header
        /// </summary>
        public enum Encodings : byte
        {
            BigEndian = 0x00,
            LittleEndian = 0x10,
        }

        public enum Operations : ushort
        {
            Connect = 0,
            Release = 1,
            Read = 2,
            Write = 3,
            Control = 4,
            ReadImplicit = 5,
        }

        /// <summary>
        /// NDR header in front of the PNIO blocks of a request: args maximum, args length,
        /// maximum count, offset, actual count (20 bytes in the packet's byte order)
        /// </summary>
        public static void DecodeNDRDataHeader(Stream s, Encodings encoding, out uint args_maximum, out uint args_length, out uint maximum_count, out uint offset, out uint actual_count)
        {
            uint[] v = new uint[5];
            for (int i = 0; i < 5 && s.Position + 4 <= s.Length; i++)
            {
                byte[] b = Wire.Bytes(s, 4);
                if (encoding == Encodings.LittleEndian) Array.Reverse(b);
                // With little-endian encoding each 4-byte group is reversed and then read
                // big-endian. Fields for which fewer than 4 bytes remain stay 0.
                v[i] = ((uint)b[0] << 24) | ((uint)b[1] << 16) | ((uint)b[2] << 8) | b[3];
            }
            args_maximum = v[0]; args_length = v[1]; maximum_count = v[2]; offset = v[3]; actual_count = v[4];
        }
    }

    public static class ProfinetIO
    {
        /// <summary>
        /// Record indexes of the MCU's acyclic services (the MCU/PLC interface: 0x10–0x2F tables,
        /// 0x31–0x3F and 0x50–0x6F per vehicle, 0x7E/0x7F per unit)
        /// </summary>
        public enum Index : ushort
        {
            MSG_BLOCK_IDX = 0x01,
            MSG_PROG_SYS = 0x02,
            MSG_GLOB_PARA = 0x03,
            MSG_INDEX_0D = 0x0D,
            MSG_INDEX_0E = 0x0E,
            MSG_EFZ_ARRAY = 0x0F,
            FAHRZEUG = 0x31,
            TYP = 0x32,
            LINK = 0x33,
        }

        public enum BlockTypes : ushort
        {
            IODWriteReqHeader = 0x0008,
            IODReadReqHeader = 0x0009,
            ARBlockReq = 0x0101,
            IOCRBlockReq = 0x0102,
            AlarmCRBlockReq = 0x0103,
            IODControlReq_PrmEnd = 0x0110,
            IOXBlockReq_ControlBlockConnect_ApplicationReady = 0x0112,
            IODWriteResHeader = 0x8008,
            IODReadResHeader = 0x8009,
            ARBlockRes = 0x8101,
            IOCRBlockRes = 0x8102,
            AlarmCRBlockRes = 0x8103,
            IODControlRes_PrmEnd = 0x8110,
            IOXBlockRes_ControlBlockConnect_ApplicationReady = 0x8112,
        }

        [Flags]
        public enum ControlCommands : ushort
        {
            PrmEnd = 0x0001,
            ApplicationReady = 0x0002,
            Release = 0x0004,
            Done = 0x0008,
        }

        /// <summary>
        /// Block type, block length (counted after the length field) and version 1.0
        /// </summary>
        public static void DecodeBlockHeader(Stream s, out BlockTypes type, out ushort length)
        {
            type = (BlockTypes)Wire.U16(s);
            length = Wire.U16(s);
            s.ReadByte(); s.ReadByte();
        }

        public static void EncodeBlockHeader(Stream s, BlockTypes type, ushort length)
        {
            Wire.U16(s, (ushort)type);
            Wire.U16(s, length);
            s.WriteByte(1); s.WriteByte(0);
        }

        public class IODReadReqHeader
        {
            public ushort SeqNumber;
            public Guid ARUUID;
            public uint API;
            public ushort SlotNumber;
            public ushort SubslotNumber;
            public Index Index;
            public uint RecordDataLength;
            public Guid TargetARUUID;

            /// <summary>
            /// Block header and body (64 bytes)
            /// </summary>
            public void Decode(Stream s)
            {
                DecodeBlockHeader(s, out BlockTypes t, out ushort len);
                long end = s.Position + len - 2;
                SeqNumber = Wire.U16(s);
                ARUUID = Wire.Uuid(s);
                API = Wire.U32(s);
                SlotNumber = Wire.U16(s);
                SubslotNumber = Wire.U16(s);
                Wire.U16(s);
                Index = (Index)Wire.U16(s);
                RecordDataLength = Wire.U32(s);
                TargetARUUID = Wire.Uuid(s);
                // The stream is moved to the end given by the block length only when that end lies
                // inside the stream.
                if (end <= s.Length) s.Position = end;
            }
        }

        public class IODWriteReqHeader
        {
            public ushort SeqNumber;
            public Guid ARUUID;
            public uint API;
            public ushort SlotNumber;
            public ushort SubslotNumber;
            public Index Index;
            public uint RecordDataLength;
            public byte[] data = new byte[0];

            /// <summary>
            /// Body after the block header (60 bytes incl. padding) and the record data behind it
            /// </summary>
            public void Decode(Stream s)
            {
                // Unlike IODReadReqHeader.Decode, this reads no block header, so the stream must
                // already stand just after it.
                SeqNumber = Wire.U16(s);
                ARUUID = Wire.Uuid(s);
                API = Wire.U32(s);
                SlotNumber = Wire.U16(s);
                SubslotNumber = Wire.U16(s);
                Wire.U16(s);
                Index = (Index)Wire.U16(s);
                RecordDataLength = Wire.U32(s);
                Wire.Bytes(s, 24);
                // The record data is cut at the end of the stream rather than failing on a short
                // packet.
                data = Wire.Bytes(s, (int)Math.Min(RecordDataLength, (uint)(s.Length - s.Position)));
            }
        }

        public class ARBlockRequest
        {
            public ushort ARType;
            public Guid ARUUID;
            public ushort SessionKey;
            public byte[] CMInitiatorMacAdd;
            public Guid CMInitiatorObjectUUID;
        }

        public class IOCRBlockRequest
        {
            public ushort IOCRType;
            public ushort IOCRReference;
            public ushort DataLength;
            public ushort FrameID;
        }

        /// <summary>
        /// The blocks of a connect request that the answer needs: AR block and the input and
        /// output IOCR blocks; the others are skipped
        /// </summary>
        public class RPCConnectRequest
        {
            public ARBlockRequest arbBlockRequest = new ARBlockRequest();
            public IOCRBlockRequest ioBlockReqInput = new IOCRBlockRequest();
            public IOCRBlockRequest ioBlockReqOutput = new IOCRBlockRequest();
            public ushort AlarmCRReference;

            public RPCConnectRequest(Stream s)
            {
                while (s.Position + 6 <= s.Length)
                {
                    DecodeBlockHeader(s, out BlockTypes t, out ushort len);
                    long end = s.Position + len - 2;
                    switch (t)
                    {
                        case BlockTypes.ARBlockReq:
                            arbBlockRequest.ARType = Wire.U16(s);
                            arbBlockRequest.ARUUID = Wire.Uuid(s);
                            arbBlockRequest.SessionKey = Wire.U16(s);
                            arbBlockRequest.CMInitiatorMacAdd = Wire.Bytes(s, 6);
                            arbBlockRequest.CMInitiatorObjectUUID = Wire.Uuid(s);
                            break;
                        case BlockTypes.IOCRBlockReq:
                            IOCRBlockRequest io = new IOCRBlockRequest();
                            io.IOCRType = Wire.U16(s);
                            io.IOCRReference = Wire.U16(s);
                            Wire.U16(s);            // LT
                            Wire.U32(s);            // properties
                            io.DataLength = Wire.U16(s);
                            io.FrameID = Wire.U16(s);
                            // Any IOCR type other than 1 is stored as the output block, so when
                            // several such blocks arrive the last one wins.
                            if (io.IOCRType == 1) ioBlockReqInput = io; else ioBlockReqOutput = io;
                            break;
                        case BlockTypes.AlarmCRBlockReq:
                            Wire.U16(s); Wire.U32(s); Wire.U16(s); Wire.U16(s); Wire.U16(s);
                            AlarmCRReference = Wire.U16(s);
                            break;
                    }
                    s.Position = Math.Min(end, s.Length);
                }
            }
        }

        /// <summary>
        /// IOD control block (PrmEnd / ApplicationReady): AR UUID, session key, command
        /// </summary>
        public class ControlBlockConnect : IProfinetDeserialize, IProfinetSerialize
        {
            public BlockTypes BlockType = BlockTypes.IODControlReq_PrmEnd;
            public Guid ARUUID;
            public ushort SessionKey;
            public ControlCommands ControlCommand;
            public ushort ControlBlockProperties;

            public int Deserialize(Stream s)
            {
                // Returns 0 without reading when fewer than 6 bytes are left. Otherwise it returns
                // the block length plus the 4 bytes of type and length, whatever the body held.
                if (s.Position + 6 > s.Length) return 0;
                DecodeBlockHeader(s, out BlockType, out ushort len);
                Wire.U16(s);
                ARUUID = Wire.Uuid(s);
                SessionKey = Wire.U16(s);
                Wire.U16(s);
                ControlCommand = (ControlCommands)Wire.U16(s);
                ControlBlockProperties = Wire.U16(s);
                return len + 4;
            }

            public int Serialize(Stream s)
            {
                // The length 0x1C is fixed. It covers 2 version bytes plus the 26-byte body (2 +
                // 16 + 2 + 2 + 2 + 2), and with the 4 header bytes that gives the 0x20 returned.
                EncodeBlockHeader(s, BlockType, 0x1C);
                Wire.U16(s, 0);
                Wire.Uuid(s, ARUUID);
                Wire.U16(s, SessionKey);
                Wire.U16(s, 0);
                Wire.U16(s, (ushort)ControlCommand);
                Wire.U16(s, ControlBlockProperties);
                return 0x20;
            }
        }

        /// <summary>
        /// Error code, decode, code 1 and code 2 of a PNIO status
        /// </summary>
        public class PNIOStatus : IProfinetDeserialize
        {
            public byte ErrorCode, ErrorDecode, ErrorCode1, ErrorCode2;

            public int Deserialize(Stream s)
            {
                byte[] b = Wire.Bytes(s, 4);
                ErrorCode = b[0]; ErrorDecode = b[1]; ErrorCode1 = b[2]; ErrorCode2 = b[3];
                return 4;
            }

            public override string ToString()
            {
                return string.Format("PNIOStatus {0:X2} {1:X2} {2:X2} {3:X2}", ErrorCode, ErrorDecode, ErrorCode1, ErrorCode2);
            }
        }
    }
}
