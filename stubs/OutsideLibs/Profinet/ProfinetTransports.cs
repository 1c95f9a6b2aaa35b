// Stand-in for the transports of the PROFINET IO stack library that 011_ProfinetSlave calls:
// ProfinetEthernetTransport (DCP, RT cyclic and alarm frames on a pcap adapter, over SharpPcap)
// and ProfinetUdpTransport (DCE-RPC over UDP port 0x8894: connect, control, read, write, ping).
// Only the members 011 uses, written from its callers.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Threading;
using SharpPcap;
using SharpPcap.LibPcap;
using static Profinet.DCP;
using static Profinet.ProfinetIO;
using static Profinet.RPC;
using static Profinet.RT;

namespace Profinet
{
    public class ConnectionInfoEthernet
    {
        public ProfinetEthernetTransport Adapter;
        public PhysicalAddress Destination;
        public PhysicalAddress Source;

        public ConnectionInfoEthernet(ProfinetEthernetTransport adapter, PhysicalAddress destination, PhysicalAddress source)
        {
            Adapter = adapter; Destination = destination; Source = source;
        }
    }

    public class ConnectionInfoUdp
    {
        public ProfinetUdpTransport Adapter;
        public IPEndPoint Source;

        public ConnectionInfoUdp(ProfinetUdpTransport adapter, IPEndPoint source) { Adapter = adapter; Source = source; }
    }

    public class ProfinetEthernetTransport
    {
        public delegate void OnDcpMessageHandler(ConnectionInfoEthernet sender, ServiceIds service_id, uint xid, ushort response_delay_factor, Dictionary<BlockOptions, object> blocks);
        public delegate void OnCyclicMessageHandler(ConnectionInfoEthernet sender, ushort cycle_counter, DataStatus data_status, TransferStatus transfer_status, Stream data, int data_length);
        public delegate void OnAcyclicMessageHandler(ConnectionInfoEthernet sender, ushort alarm_destination_endpoint, ushort alarm_source_endpoint, PDUTypes pdu_type, AddFlags add_flags, ushort send_seq_num, ushort ack_seq_num, ushort var_part_len, Stream data);

        public event OnDcpMessageHandler OnDcpMessage;
        public event OnCyclicMessageHandler OnCyclicMessage;
        public event OnAcyclicMessageHandler OnAcyclicMessage;

        private ILiveDevice adapter;
        public ILiveDevice Adapter { get { return adapter; } }

        public ProfinetEthernetTransport(ICaptureDevice adapter)
        {
            this.adapter = (ILiveDevice)adapter;
        }

        public void Open()
        {
            adapter.OnPacketArrival += OnPacketArrival;
            adapter.Open(DeviceModes.Promiscuous, 1);
            adapter.Filter = "ether proto 0x8892 or vlan";
            adapter.StartCapture();
        }

        public void Close()
        {
            adapter.OnPacketArrival -= OnPacketArrival;
            try { adapter.StopCapture(); } catch (Exception) { }
            adapter.Close();
        }

        /// <summary>
        /// The first IPv4 address and mask of the adapter
        /// </summary>
        public static IpInfo GetPcapIp(ICaptureDevice dev)
        {
            IpInfo res = new IpInfo();
            LibPcapLiveDevice d = dev as LibPcapLiveDevice;
            if (d == null) return res;
            foreach (PcapAddress a in d.Addresses)
            {
                if (a.Addr != null && a.Addr.ipAddress != null && a.Addr.ipAddress.AddressFamily == AddressFamily.InterNetwork)
                {
                    res.Ip = a.Addr.ipAddress;
                    if (a.Netmask != null && a.Netmask.ipAddress != null) res.SubnetMask = a.Netmask.ipAddress;
                    break;
                }
            }
            return res;
        }

        /// <summary>
        /// Dispatch one Ethernet frame of type 0x8892 (a VLAN tag is skipped) by its frame id
        /// </summary>
        public void Receive(byte[] frame)
        {
            if (frame.Length < 16) return;
            PhysicalAddress dst = new PhysicalAddress(frame.Take(6).ToArray());
            PhysicalAddress src = new PhysicalAddress(frame.Skip(6).Take(6).ToArray());
            int p = 12;
            if (frame[p] == 0x81 && frame[p + 1] == 0x00) p += 4;
            if (frame[p] != 0x88 || frame[p + 1] != 0x92) return;
            p += 2;
            ushort frameId = (ushort)((frame[p] << 8) | frame[p + 1]);
            p += 2;
            ConnectionInfoEthernet sender = new ConnectionInfoEthernet(this, dst, src);
            MemoryStream s = new MemoryStream(frame, p, frame.Length - p);
            if (frameId >= (ushort)FrameIds.DCP_Hello_ReqLow && frameId <= (ushort)FrameIds.DCP_Identify_Response)
            {
                DCP.Decode(s, out ServiceIds service, out uint xid, out ushort delay, out Dictionary<BlockOptions, object> blocks);
                if (OnDcpMessage != null) OnDcpMessage(sender, service, xid, delay, blocks);
            }
            else if (frameId == (ushort)FrameIds.Alarm_High || frameId == (ushort)FrameIds.Alarm_Low)
            {
                ushort adst = Wire.U16(s), asrc = Wire.U16(s);
                byte pdu = (byte)s.ReadByte(), flags = (byte)s.ReadByte();
                ushort sseq = Wire.U16(s), aseq = Wire.U16(s), vlen = Wire.U16(s);
                if (OnAcyclicMessage != null) OnAcyclicMessage(sender, adst, asrc, (PDUTypes)pdu, (AddFlags)flags, sseq, aseq, vlen, s);
            }
            else if (frameId < (ushort)FrameIds.Alarm_High && frame.Length - p >= 4)
            {
                // data, then cycle counter, data status and transfer status
                int len = frame.Length - p - 4;
                ushort counter = (ushort)((frame[p + len] << 8) | frame[p + len + 1]);
                if (OnCyclicMessage != null)
                    OnCyclicMessage(sender, counter, (DataStatus)frame[p + len + 2], (TransferStatus)frame[p + len + 3], new MemoryStream(frame, p, len), len);
            }
        }

        private void OnPacketArrival(object sender, PacketCapture e)
        {
            try
            {
                Receive(e.GetPacket().Data);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
            }
        }

        /// <summary>
        /// Ethernet header, type 0x8892, frame id and payload, padded to the minimum length
        /// </summary>
        private void Send(PhysicalAddress destination, ushort frameId, byte[] payload)
        {
            MemoryStream s = new MemoryStream();
            s.Write(destination.GetAddressBytes(), 0, 6);
            s.Write(adapter.MacAddress.GetAddressBytes(), 0, 6);
            Wire.U16(s, 0x8892);
            Wire.U16(s, frameId);
            s.Write(payload, 0, payload.Length);
            while (s.Length < 60) s.WriteByte(0);
            adapter.SendPacket(s.ToArray());
        }

        private void SendDcp(PhysicalAddress destination, FrameIds frameId, ServiceIds service, uint xid, Action<Stream> blocks)
        {
            MemoryStream b = new MemoryStream();
            blocks(b);
            MemoryStream s = new MemoryStream();
            Wire.U16(s, (ushort)service);
            Wire.U32(s, xid);
            Wire.U16(s, 0);
            Wire.U16(s, (ushort)b.Length);
            b.WriteTo(s);
            Send(destination, (ushort)frameId, s.ToArray());
        }

        public void SendIdentifyResponse(PhysicalAddress destination, uint xid, Dictionary<BlockOptions, object> blocks)
        {
            SendDcp(destination, FrameIds.DCP_Identify_Response, ServiceIds.Identify_Response, xid, s =>
            {
                foreach (KeyValuePair<BlockOptions, object> b in blocks) DCP.EncodeBlock(s, b.Key, b.Value);
            });
        }

        public void SendGetResponse(PhysicalAddress destination, uint xid, BlockOptions option, object data)
        {
            SendDcp(destination, FrameIds.DCP_GetSet, ServiceIds.Get_Response, xid, s => DCP.EncodeBlock(s, option, data));
        }

        public void SendSetResponse(PhysicalAddress destination, uint xid, BlockOptions option, BlockErrors status)
        {
            SendDcp(destination, FrameIds.DCP_GetSet, ServiceIds.Set_Response, xid,
                s => DCP.EncodeBlock(s, BlockOptions.Control_Response, new ResponseStatus(option, status)));
        }

        public void SendCyclicData(PhysicalAddress destination, ushort frameId, ushort cycleCounter, byte[] userData)
        {
            byte[] p = new byte[Math.Max(userData.Length, 40) + 4];
            Array.Copy(userData, p, userData.Length);
            p[p.Length - 4] = (byte)(cycleCounter >> 8);
            p[p.Length - 3] = (byte)cycleCounter;
            p[p.Length - 2] = (byte)(DataStatus.State_Primary | DataStatus.DataItemValid | DataStatus.ProviderState_Run | DataStatus.StationProblemIndicator_Normal);
            p[p.Length - 1] = (byte)TransferStatus.OK;
            Send(destination, frameId, p);
        }
    }

    /// <summary>
    /// DCE-RPC over UDP, the device side: receives requests on port 0x8894 and answers them;
    /// the ApplicationReady control request goes to the controller
    /// </summary>
    public class ProfinetUdpTransport
    {
        public const int PNIO_PORT = 0x8894;
        public static readonly Guid DeviceInterface = new Guid("DEA00001-6C97-11D1-8271-00A02442DF7D");
        public static readonly Guid ControllerInterface = new Guid("DEA00002-6C97-11D1-8271-00A02442DF7D");

        public enum Controls
        {
            PrmEnd = 1,
            ApplicationReady = 2,
        }

        public delegate void OnRPCMessageReceivedHandler(ConnectionInfoUdp sender, PacketTypes type, Flags1 flags1, Flags2 flags2, Encodings encoding, ushort serial_high_low, Guid object_id, Guid interface_id, Guid activity_id, uint server_boot_time, uint sequence_no, Operations op, ushort body_length, ushort fragment_no, Stream data);
        public event OnRPCMessageReceivedHandler OnRPCMessageReceived;

        private string ip;
        private PhysicalAddress mac;
        private UdpClient udp;
        private IPEndPoint destination;
        private Guid objectUuid;
        private Guid activity = Guid.NewGuid();
        private uint sequence = 0;
        private uint bootTime = (uint)Environment.TickCount;
        private volatile bool controlAnswered;
        private RPCConnectRequest lastConnect;

        public int mDst_port = PNIO_PORT;
        public int Port = PNIO_PORT;
        public int InputCycleTimeMs = 64;
        public int OutputCycleTimeMs = 64;
        public bool HasConnected { get { return udp != null; } }

        public ProfinetUdpTransport(string ip, PhysicalAddress mac)
        {
            this.ip = ip;
            this.mac = mac;
        }

        public void Open(DeviceIdInfo id)
        {
            // object UUID of the device: DEA00000-6C97-11D1-8271-{instance}{device id}{vendor id}
            objectUuid = new Guid(0xDEA00000, 0x6C97, 0x11D1, 0x82, 0x71, 0x00, 0x01,
                (byte)(id.DeviceId >> 8), (byte)id.DeviceId, (byte)(id.VendorId >> 8), (byte)id.VendorId);
            udp = new UdpClient(new IPEndPoint(IPAddress.Parse(ip), Port));
            Thread th = new Thread(receiver) { IsBackground = true };
            th.Start();
        }

        public void Close()
        {
            UdpClient u = udp;
            udp = null;
            if (u != null) u.Close();
        }

        public void setDestination(IPAddress address, int port)
        {
            destination = new IPEndPoint(address, port);
        }

        public void ActivityNew(Guid uuid)
        {
            activity = Guid.NewGuid();
            sequence = 0;
        }

        private void receiver()
        {
            while (udp != null)
            {
                try
                {
                    IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] b = udp.Receive(ref from);
                    Receive(b, from);
                }
                catch (Exception)
                {
                    if (udp == null) return;
                }
            }
        }

        /// <summary>
        /// Decode the 80-byte DCE-RPC header and hand the body on
        /// </summary>
        public void Receive(byte[] b, IPEndPoint from)
        {
            if (b.Length < 80 || b[0] != 4) return;
            PacketTypes type = (PacketTypes)b[1];
            Encodings enc = (b[4] & 0x10) != 0 ? Encodings.LittleEndian : Encodings.BigEndian;
            bool le = enc == Encodings.LittleEndian;
            Func<int, ushort> u16 = o => le ? (ushort)(b[o] | (b[o + 1] << 8)) : (ushort)((b[o] << 8) | b[o + 1]);
            Func<int, uint> u32 = o => le ? (uint)(u16(o) | (u16(o + 2) << 16)) : (uint)((u16(o) << 16) | u16(o + 2));
            Func<int, Guid> uuid = o =>
            {
                byte[] g = new byte[16];
                Array.Copy(b, o, g, 0, 16);
                if (!le) { Array.Reverse(g, 0, 4); Array.Reverse(g, 4, 2); Array.Reverse(g, 6, 2); }
                return new Guid(g);
            };
            ushort body = u16(74);
            if (type == PacketTypes.Response && uuid(24) == ControllerInterface)
            {
                controlAnswered = true;
                return;
            }
            Stream data = new MemoryStream(b, 80, Math.Min(body, b.Length - 80));
            if (OnRPCMessageReceived != null)
                OnRPCMessageReceived(new ConnectionInfoUdp(this, from), type, (Flags1)b[2], (Flags2)b[3], enc, (ushort)((b[7] << 8) | b[79]),
                    uuid(8), uuid(24), uuid(40), u32(56), u32(64), (Operations)u16(68), body, u16(76), data);
        }

        /// <summary>
        /// DCE-RPC header (little-endian) and body to the destination
        /// </summary>
        private void send(PacketTypes type, Guid iface, Guid act, uint seq, Operations op, byte[] body)
        {
            byte[] h = new byte[80];
            h[0] = 4;
            h[1] = (byte)type;
            h[2] = (byte)(Flags1.LastFragment | Flags1.Idempotent);
            h[4] = (byte)Encodings.LittleEndian;
            Array.Copy(objectUuid.ToByteArray(), 0, h, 8, 16);
            Array.Copy(iface.ToByteArray(), 0, h, 24, 16);
            Array.Copy(act.ToByteArray(), 0, h, 40, 16);
            BitConverter.GetBytes(bootTime).CopyTo(h, 56);
            BitConverter.GetBytes((uint)1).CopyTo(h, 60);
            BitConverter.GetBytes(seq).CopyTo(h, 64);
            BitConverter.GetBytes((ushort)op).CopyTo(h, 68);
            BitConverter.GetBytes((ushort)0xFFFF).CopyTo(h, 70);
            BitConverter.GetBytes((ushort)0xFFFF).CopyTo(h, 72);
            BitConverter.GetBytes((ushort)body.Length).CopyTo(h, 74);
            byte[] all = new byte[80 + body.Length];
            h.CopyTo(all, 0);
            body.CopyTo(all, 80);
            UdpClient u = udp;
            if (u != null && destination != null) u.Send(all, all.Length, destination);
        }

        /// <summary>
        /// NDR header of a response (PNIO status OK, little-endian lengths) and the blocks
        /// </summary>
        private byte[] responseBody(uint args_max, Action<Stream> blocks)
        {
            MemoryStream b = new MemoryStream();
            blocks(b);
            MemoryStream s = new MemoryStream();
            s.Write(new byte[4], 0, 4);
            foreach (uint v in new uint[] { (uint)b.Length, Math.Max(args_max, (uint)b.Length), 0, (uint)b.Length })
                s.Write(BitConverter.GetBytes(v), 0, 4);
            b.WriteTo(s);
            return s.ToArray();
        }

        public void PingResponse(Guid activity_id, uint sequence_no, BlockTypes type, ControlBlockConnect cbc, uint args_max)
        {
            send(PacketTypes.NoCall, DeviceInterface, activity_id, sequence_no, Operations.Connect, new byte[0]);
        }

        public void ConnectResponse(Guid activity_id, uint sequence_no, BlockTypes type, ControlCommands cmd, RPCConnectRequest req, uint args_max)
        {
            lastConnect = req;
            send(PacketTypes.Response, DeviceInterface, activity_id, sequence_no, Operations.Connect, responseBody(args_max, s =>
            {
                EncodeBlockHeader(s, BlockTypes.ARBlockRes, 30);
                Wire.U16(s, req.arbBlockRequest.ARType);
                Wire.Uuid(s, req.arbBlockRequest.ARUUID);
                Wire.U16(s, req.arbBlockRequest.SessionKey);
                s.Write(mac.GetAddressBytes(), 0, 6);
                Wire.U16(s, (ushort)PNIO_PORT);
                foreach (IOCRBlockRequest io in new IOCRBlockRequest[] { req.ioBlockReqInput, req.ioBlockReqOutput })
                {
                    EncodeBlockHeader(s, BlockTypes.IOCRBlockRes, 8);
                    Wire.U16(s, io.IOCRType);
                    Wire.U16(s, io.IOCRReference);
                    Wire.U16(s, io.FrameID);
                }
                EncodeBlockHeader(s, BlockTypes.AlarmCRBlockRes, 8);
                Wire.U16(s, 1);
                Wire.U16(s, req.AlarmCRReference);
                Wire.U16(s, 200);
            }));
        }

        public void ControlResponse(Guid activity_id, uint sequence_no, BlockTypes type, ControlCommands cmd, ControlBlockConnect cbc, uint args_max)
        {
            send(PacketTypes.Response, DeviceInterface, activity_id, sequence_no, Operations.Control, responseBody(args_max, s =>
            {
                cbc.BlockType = BlockTypes.IODControlRes_PrmEnd;
                cbc.ControlCommand = cmd;
                cbc.Serialize(s);
            }));
        }

        /// <summary>
        /// Sends the control request to the controller in the background and repeats it up to
        /// retries times until the controller answers
        /// </summary>
        public void ControlRequest(Controls control, int timeoutMs, int retries, ControlBlockConnect cbc)
        {
            ControlBlockConnect req = new ControlBlockConnect
            {
                BlockType = BlockTypes.IOXBlockReq_ControlBlockConnect_ApplicationReady,
                ARUUID = cbc.ARUUID,
                SessionKey = cbc.SessionKey,
                ControlCommand = control == Controls.ApplicationReady ? ControlCommands.ApplicationReady : ControlCommands.PrmEnd
            };
            MemoryStream b = new MemoryStream();
            req.Serialize(b);
            MemoryStream s = new MemoryStream();
            foreach (uint v in new uint[] { (uint)b.Length, (uint)b.Length, (uint)b.Length, 0, (uint)b.Length })
                s.Write(BitConverter.GetBytes(v), 0, 4);
            b.WriteTo(s);
            byte[] body = s.ToArray();
            Guid act = activity;
            uint seq = sequence++;
            controlAnswered = false;
            new Thread(() =>
            {
                for (int i = 0; i <= retries && !controlAnswered; i++)
                {
                    send(PacketTypes.Request, ControllerInterface, act, seq, Operations.Control, body);
                    for (int t = 0; t < timeoutMs && !controlAnswered; t += 10) Thread.Sleep(10);
                }
            }) { IsBackground = true }.Start();
        }

        public void WriteResponse(Guid activity_id, uint sequence_no, BlockTypes type, List<IODWriteReqHeader> headers, uint args_max)
        {
            send(PacketTypes.Response, DeviceInterface, activity_id, sequence_no, Operations.Write, responseBody(args_max, s =>
            {
                foreach (IODWriteReqHeader h in headers) resHeader(s, BlockTypes.IODWriteResHeader, h.SeqNumber, h.ARUUID, h.API, h.SlotNumber, h.SubslotNumber, h.Index, h.RecordDataLength);
            }));
        }

        public void ReadResponse(Guid activity_id, uint sequence_no, BlockTypes type, IODReadReqHeader h, uint args_max, byte[] data)
        {
            byte[] d = data ?? new byte[0];
            send(PacketTypes.Response, DeviceInterface, activity_id, sequence_no, Operations.Read, responseBody(args_max, s =>
            {
                resHeader(s, BlockTypes.IODReadResHeader, h.SeqNumber, h.ARUUID, h.API, h.SlotNumber, h.SubslotNumber, h.Index, (uint)d.Length);
                s.Write(d, 0, d.Length);
            }));
        }

        /// <summary>
        /// IOD read/write response header (64 bytes)
        /// </summary>
        private static void resHeader(Stream s, BlockTypes t, ushort seq, Guid ar, uint api, ushort slot, ushort subslot, Index idx, uint len)
        {
            EncodeBlockHeader(s, t, 0x3C);
            Wire.U16(s, seq);
            Wire.Uuid(s, ar);
            Wire.U32(s, api);
            Wire.U16(s, slot);
            Wire.U16(s, subslot);
            Wire.U16(s, 0);
            Wire.U16(s, (ushort)idx);
            Wire.U32(s, len);
            s.Write(new byte[24], 0, 24);
        }
    }
}
