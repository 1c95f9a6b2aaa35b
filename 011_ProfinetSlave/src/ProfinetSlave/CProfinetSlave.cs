/*
 * Acts as a PROFINET IO device on a pcap-captured Ethernet adapter and bridges its traffic to a
 * host that polls update(). OpenConnections opens the shared Ethernet transport, builds the DCP
 * identity, and hooks the DCP, cyclic and alarm handlers. A DCP Identify naming this station
 * lazily opens the UDP RPC transport, which answers Connect, Control, Write and Read. Cyclic
 * frames are decoded into a command accumulator that update() hands to the host, while status
 * objects the host passes to update() are encoded and sent back on every cyclic frame. statusLock
 * guards the status hand-off between the host thread and the capture callbacks, and the static
 * text in message collects a timestamped event log until update() drains it.
 */
using ProfinetSlave.Properties;
using Profinet;
using static Profinet.DCP;
using static Profinet.ProfinetIO;
using static Profinet.RPC;
using static Profinet.RT;
using PacketDotNet;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading;
using SharpPcap;
using System.Windows.Forms;
using System.Timers;


namespace ProfinetSlave
{
    /// <summary>
    /// Instance state lives here, but the transports, device data, controller address and log text
    /// are static, so every instance shares one connection.
    /// </summary>
    public class CProfinetSlave
    {
        /// <summary>
        /// Adapter names in CaptureDeviceList order, so a list position can be passed straight to
        /// OpenConnections as deviceIndex.
        /// </summary>
        public List<string> deviceList = new List<string>();
        public List<PNSLAVEERRORS> errors = new List<PNSLAVEERRORS>();
        /// <summary>
        /// Running counter stamped onto outgoing status objects; update() skips any value whose low
        /// byte is zero before using it.
        /// </summary>
        private ushort ccount = 1;
        /// <summary>
        /// Passed to each new PnMcuData accumulator and replaced by the fcs argument of
        /// OpenConnections.
        /// </summary>
        private bool fcs = true;
        /// <summary>
        /// Read requests awaiting an answer from the processPNReadReq callback, keyed by
        /// CReadRequest.id.
        /// </summary>
        public List<CReadRequest> ReadReqList = new List<CReadRequest>();
        /// <summary>
        /// Answers produced by the read callback; an entry is sent and then removed when its id
        /// matches the current request.
        /// </summary>
        public List<CReadRequest> ReadResList = new List<CReadRequest>();
        /// <summary>
        /// Auto-resetting one-second timer whose tick clears bConnected; each accepted cyclic frame
        /// restarts it, so the flag stays true only while frames keep arriving within a second.
        /// </summary>
        private System.Timers.Timer timeout = new System.Timers.Timer(1000);
        /// <summary>
        /// Frame ID used for outgoing cyclic data; it keeps this starting value until an RPC
        /// Connect supplies the controller's input frame ID.
        /// </summary>
        private FrameIds frameIdInput = FrameIds.RTC_Start;
        /// <summary>
        /// One-shot window (AutoReset is set false in OpenConnections): while it runs the cached
        /// output frame is reused, and once it lapses the status counter is bumped and the frame
        /// rebuilt.
        /// </summary>
        private System.Timers.Timer ton_inc_counter = new System.Timers.Timer(1000);
        /// <summary>
        /// Selects which cyclic payload layout encodePNIO and decodePNIO use.
        /// </summary>
        private bool v1;
        private ProcessPNReadReq processPNReadReq;
        private ProcessPNWriteReq processPNWriteReq;
        public string info = "";
 
        public CProfinetSlave(ProcessPNReadReq processReadReq, ProcessPNWriteReq processWriteReq)
        {
            processPNReadReq = processReadReq;
            processPNWriteReq = processWriteReq;

            deviceList.Clear();

            timeout.Elapsed += OnTimedEvent;
            timeout.Start();
            
            myTempCommands = new PnMcuData(false, fcs);

            foreach (ICaptureDevice device in CaptureDeviceList.Instance)
            {
                Console.WriteLine(device.Description);
                // libpcap on Linux gives no description for ordinary interfaces: show the name then
                deviceList.Add(string.IsNullOrEmpty(device.Description) ? device.Name : device.Description);
            }
        }

        /// <summary>
        /// Timer tick: no cyclic frame restarted the timeout within the last second, so the link is
        /// reported as down.
        /// </summary>
        private void OnTimedEvent(Object source, ElapsedEventArgs e)
        {
            bConnected = false;
        }


        /// <summary>
        /// Polled by the host: returns and clears the log text, offers mcu_status for sending, and
        /// returns the latest complete command. The result is true only when that command's counter
        /// differs from the one seen on the previous call, so each command is reported as new once.
        /// mcu_command stays null and the result is false until a first command has been assembled
        /// from cyclic data.
        /// </summary>
        public bool update(PnMcuData mcu_status, out PnMcuData mcu_command, byte module_count, out string msg)
        {
            msg = message;
            message = null;

            this.module_count = module_count;

            // Keeps the low byte of the stamped counter off zero; for example, ccount 256 becomes
            // 257 before it is used.
            if ((ccount & 255) == 0)
                ccount++;

            lock (statusLock)
            {
                // Fills the hand-off slot only when the cyclic handler has already taken the
                // previous status into myTempStatus.
                if (mcu_data_status == null)
                {
                    mcu_data_status = mcu_status;
                    mcu_data_status.counter = ccount++;
                }
            }

            // Opens the one-second window if it has lapsed, so the cyclic handler sees a running
            // timer until a second passes without a restart.
            if (!ton_inc_counter.Enabled) ton_inc_counter.Start();

            mcu_command = null;

            if (mcu_data_command == null)
                return false;

            lock (statusLock)
            {
                // While the current command is still incomplete, the newest host status replaces
                // any status that is still waiting, and it receives a fresh counter.
                if (!mcu_data_command.bAllReceived)
                    mcu_data_status = mcu_status;

                if (mcu_data_status != null) mcu_data_status.counter = ccount++;
            }

            lock (mcu_data_command)
            {
                mcu_command = mcu_data_command;
            }

            bool bReturn;
            // A counter that does not change between polls means the same command object is being
            // returned again.
            bReturn = (mcu_command.counter != lastCounter);
            lastCounter = mcu_command.counter;

            return bReturn;
        }

        // ------------------------------------------------------------------------

        private static string message = null;
        /// <summary>
        /// Set by the first DCP Set request carrying IP parameters so that only that request is
        /// logged; OpenConnections clears it again.
        /// </summary>
        private static bool bSetRequestReceived = false;
        private static string slaveName;
        /// <summary>
        /// Rebuilds the DCP identity answered to Identify requests: station name, advertised
        /// options, vendor, device ID and role. IP address and mask always come from the pcap
        /// adapter; only the gateway is taken from a DCP Set request, and a null ipSet keeps the
        /// adapter's gateway as well.
        /// </summary>
        private static void SetDeviceData(string slave_name, IpInfo ipSet)
        {
            slaveName = slave_name;
            m_device_data = new Dictionary<BlockOptions, object>();
            m_device_data.Add(BlockOptions.DeviceProperties_NameOfStation, slave_name);
            m_device_data.Add(BlockOptions.DeviceProperties_DeviceOptions,
                new BlockOptions[] {
						    BlockOptions.DeviceProperties_NameOfStation,
						    BlockOptions.DeviceProperties_DeviceID,
						    BlockOptions.DeviceProperties_DeviceVendor,
						    BlockOptions.DeviceProperties_DeviceRole,
						    BlockOptions.DeviceProperties_DeviceOptions,
						    BlockOptions.IP_IPParameter,
						    BlockOptions.IP_MACAddress});
            m_device_data.Add(BlockOptions.DeviceProperties_DeviceVendor, "VALVIMEX");
            m_device_data.Add(BlockOptions.DeviceProperties_DeviceID, new DeviceIdInfo(0x01bd, 0x0106));
            m_device_data.Add(BlockOptions.DeviceProperties_DeviceRole, new DeviceRoleInfo(DeviceRoles.Device));

            IpInfo ipHave = ProfinetEthernetTransport.GetPcapIp(dev);
            if (ipSet != null) ipHave.Gateway = ipSet.Gateway;
            m_device_data.Add(BlockOptions.IP_IPParameter, ipHave);
        }

        private static ProfinetEthernetTransport m_eth_transport = null;
        private static ProfinetUdpTransport m_UdpTransport = null;
        private static Dictionary<BlockOptions, object> m_device_data = null;
        private static string controller_mac = null;
        private static ICaptureDevice dev;

        /// <summary>
        /// Selects the adapter by deviceIndex, creates and opens the Ethernet transport only if
        /// none exists yet, builds the identity for slave_name and subscribes the three frame
        /// handlers. Any exception is printed and leaves opened false. CloseConnections must run
        /// before a different adapter can take effect, because an existing transport is reused as
        /// it is.
        /// </summary>
        public void OpenConnections(int deviceIndex, string slave_name, byte module_count, bool fcs, bool v1)
        {
            bSetRequestReceived = false;
            this.fcs = fcs;
            this.module_count = module_count;
            this.v1 = v1;

            try
            {
                Trace.Listeners.Add(new ConsoleTraceListener());

                // Sanity check
                if (Settings.Default.SelectedAdapterIndex >= CaptureDeviceList.Instance.Count)
                    Settings.Default.SelectedAdapterIndex = 0;

                // The caller's index replaces the checked setting, so deviceIndex is what selects
                // dev.
                Settings.Default.SelectedAdapterIndex = deviceIndex;

                // Find the PCAP based interface
                dev = CaptureDeviceList.Instance[Settings.Default.SelectedAdapterIndex];

                if (m_eth_transport == null)
                {
                    m_eth_transport = new ProfinetEthernetTransport(dev);
                    m_eth_transport.Open();
                }

                SetDeviceData(slave_name, null);

                m_eth_transport.OnDcpMessage += base_transport_OnDcpMessage;
                m_eth_transport.OnAcyclicMessage += EthernetTransport_OnAcyclicMessage;
                m_eth_transport.OnCyclicMessage += EthernetTransport_OnCyclicMessage;

                // Makes ton_inc_counter a single-shot timer, so Enabled turns false one second
                // after its last restart.
                ton_inc_counter.AutoReset = false;

                opened = true;
            }
            catch (Exception ex)
            {
                opened = false;
                Console.WriteLine("Exception: " + ex.Message);
            }

        }

        /// <summary>
        /// Closes and unhooks both transports and sets them to null, so the next OpenConnections or
        /// DCP Identify creates fresh ones.
        /// </summary>
        public void CloseConnections()
        {
            if (m_eth_transport != null)
            {
                m_eth_transport.Close();
                m_eth_transport.OnDcpMessage -= base_transport_OnDcpMessage;
                m_eth_transport.OnAcyclicMessage -= EthernetTransport_OnAcyclicMessage;
                m_eth_transport.OnCyclicMessage -= EthernetTransport_OnCyclicMessage;
                m_eth_transport = null;
            }

            if (m_UdpTransport != null)
            {
                m_UdpTransport.Close();
                m_UdpTransport.OnRPCMessageReceived -= UdpTransport_OnRPCMessageReceived;
                m_UdpTransport = null;
            }

            opened = false;
        }


        private uint lastCounter = 0;

        private byte[] _rawInput = null;
        /// <summary>
        /// Read-once: returns the last payload produced by decodePNIO and clears it, so a second
        /// read before the next cyclic frame gives null.
        /// </summary>
        public byte[] rawInput
        {
            get
            {
                byte[] b = _rawInput;
                _rawInput = null;
                return b;
            }
        }

        /// <summary>
        /// The last unencoded status payload, before encodePNIO adds its 0x80 bytes; unlike
        /// rawInput it is not cleared when read.
        /// </summary>
        private byte[] _rawOutput = null;
        public byte[] rawOutput
        {
            get
            {
                return _rawOutput;
            }
        }


        /// <summary>
        /// Cycle counter sent with each cyclic frame; it advances by 2048 and, being a ushort,
        /// wraps after 32 frames.
        /// </summary>
        private static ushort pn_counter = 0;
        /// <summary>
        /// Last encoded cyclic payload, resent unchanged until new data or a lapsed window forces a
        /// rebuild.
        /// </summary>
        private byte[] output = null;
        /// <summary>
        /// Controller MAC taken from the most recent accepted cyclic frame, which is where the
        /// answering frames are sent.
        /// </summary>
        private static PhysicalAddress destination;
        /// <summary>
        /// Hand-off slot: update() writes the host's status here and the cyclic handler moves it
        /// into myTempStatus, both under statusLock.
        /// </summary>
        private PnMcuData mcu_data_status = null;
        private readonly object statusLock = new object();
        /// <summary>
        /// Last complete command published by the cyclic handler and read by update().
        /// </summary>
        private PnMcuData mcu_data_command = null;
        /// <summary>
        /// myTempStatus is the status currently being sent; myTempCommands accumulates incoming
        /// command data until it is finished or fails.
        /// </summary>
        private PnMcuData myTempStatus = null, myTempCommands = null;
        private byte module_count = 0;

        /// <summary>
        /// True when the last AddData call reported that new status output should be built.
        /// </summary>
        private bool bSendData = false;
        public bool opened;
        public bool bConnected = false;

        // ------------------------------------------------------------------------

        public CReadRequest lstWriteState;
        public CReadRequest lstWriteError;
        public CReadRequest lstReadState;

        /// <summary>
        /// CM initiator object UUID taken from the RPC Connect request and used to start the
        /// ApplicationReady activity after Control.
        /// </summary>
        private static System.Guid cminitiator_uuid = new System.Guid();

        /// <summary>
        /// Handles every incoming cyclic frame. Frames sent by this adapter are ignored, and only
        /// frames marked primary, valid, running and normal are processed. The payload is decoded
        /// into the command accumulator, a finished or failed accumulator is published and
        /// replaced, and a status payload is then sent back on the same cycle with a restarted
        /// connection timeout.
        /// </summary>
        private void EthernetTransport_OnCyclicMessage(ConnectionInfoEthernet sender, ushort CycleCounter, DataStatus DataStatus, TransferStatus TransferStatus, Stream data, int data_length)
        {
            if (dev.MacAddress.Equals(sender.Source)) return;

            if (DataStatus.HasFlag(DataStatus.State_Primary) &&
                DataStatus.HasFlag(DataStatus.DataItemValid) &&
                DataStatus.HasFlag(DataStatus.ProviderState_Run) &&
                DataStatus.HasFlag(DataStatus.StationProblemIndicator_Normal))
            {
                destination = sender.Source;

                byte[] pndata = new byte[data_length];
                data.Read(pndata, 0, data_length);
 
                bSendData = myTempCommands.AddData(decodePNIO(pndata, module_count));
                // Clamps the command's block length to between 236 and module_count*236; with 2
                // modules, 100 becomes 236 and 600 becomes 472.
                ushort max_block_len = (ushort)Math.Min(Math.Max(myTempCommands.max_block_len, 236), module_count * 236);

                if (myTempCommands.bFinshedCommands || myTempCommands.error > 0 )
                {
                    // A finished accumulator is published only if it holds at least one block; one
                    // with an error or no blocks is dropped and restarted.
                    if (myTempCommands.block_no >= 1)
                        mcu_data_command = myTempCommands;
                    myTempCommands = new PnMcuData(false, fcs);
                }
                
                lock (statusLock)
                {
                    // Takes a waiting status only when none is being sent, so a status is not
                    // replaced in the middle of sending it.
                    if (myTempStatus == null && mcu_data_status != null)
                    {
                        myTempStatus = mcu_data_status;
                        mcu_data_status = null;
                    }
                }

                if (myTempStatus != null)
                {
                    // Once the one-second window has lapsed, the status gets a new counter, which
                    // the rebuild below then encodes.
                    if (!ton_inc_counter.Enabled) lock (statusLock) myTempStatus.counter = ccount++;
                    // Rebuilds the payload on new command data, on the first frame, or when the
                    // window has lapsed; otherwise the cached output is resent.
                    if (bSendData || output == null || !ton_inc_counter.Enabled)
                    {
                        ton_inc_counter.Stop();
                        ton_inc_counter.Start();
                        myTempStatus.max_block_len = max_block_len;
                        bSendData = false;
                        // The clamped value has already been given to the status; the data itself
                        // is fetched with the full module_count*236 capacity.
                        max_block_len = (ushort)(module_count * 236);
                        _rawOutput = myTempStatus.getData(max_block_len);

                        output = encodePNIO(_rawOutput, module_count);
                    }

                    pn_counter += 2048;

                    // Restarting the timer here postpones its one-second tick, which would
                    // otherwise clear bConnected.
                    timeout.Stop();
                    bConnected = true;
                    timeout.Start();

                    m_eth_transport.SendCyclicData(destination, (ushort)frameIdInput, pn_counter, output);

                    lock (statusLock)
                    {
                        // After a status has been fully sent, a newer one waiting from update()
                        // takes its place.
                        if (myTempStatus.bFinshedCommands && mcu_data_status != null)
                        {
                            myTempStatus = mcu_data_status;
                            mcu_data_status = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Spreads userdata over module_count slots of 236 bytes and separates them with 0x80
        /// bytes; a short userdata leaves the later slots zero. With v1 and 2 modules the buffer is
        /// 477 bytes: 0x80 at 0-2, data at 3-238, 0x80 at 239, data at 240-475, 0x80 at 476.
        /// </summary>
        private byte[] encodePNIO(byte[] userdata, int module_count)
        {
            byte[] buffer;

            if (v1)
            {
                buffer = new byte[1 + module_count * 237 + module_count];

                for (int i = 0; i <= module_count; i++) buffer[i] = 0x80;

                for (int i = 0; i < module_count; i++)
                {
                    int iAddr, iLen;

                    buffer[module_count + (i + 1) * 237] = 0x80;
                    iAddr = i * 236;

                    // The last slot copies only what remains; for example, 300 bytes give 236 to
                    // module 0 and 64 to module 1.
                    iLen = iAddr + 236 <= userdata.Length ? 236 : userdata.Length - iAddr;

                    if (iAddr < userdata.Length) Array.Copy(userdata, iAddr, buffer, i * 237 + module_count + 1, iLen);

                }

                return buffer;
            }

            // Layout without v1: 2*module_count leading 0x80 bytes, then each 236-byte slot
            // followed by 0x80. With 2 modules that is 478 bytes: 0x80 at 0-3, data at 4-239, 0x80
            // at 240, data at 241-476, 0x80 at 477.
            buffer = new byte[module_count * 237 + 2 * module_count];

            int num = 0;
            for (int i = 0; i < module_count * 2; i++)
            {
                buffer[i] = 0x80;
                num = i + 1;
            }

            for (int i = 0; i < module_count; i++)
            {
                int iAddr, iLen;

                iAddr = i * 236;

                iLen = iAddr + 236 <= userdata.Length ? 236 : userdata.Length - iAddr;

                if (iAddr < userdata.Length) Array.Copy(userdata, iAddr, buffer, num, iLen);

                num += 236;
                buffer[num++] = 0x80;

            }

           return buffer;
        }

        /// <summary>
        /// Extracts module_count blocks of 236 bytes from a cyclic payload with a 237-byte stride
        /// per module, and also stores the result for rawInput. A module whose bytes fall outside
        /// pndata stays zero in the result.
        /// </summary>
        private byte[] decodePNIO(byte[] pndata, int module_count)
        {
            byte[] buffer = new byte[module_count * 236];

            if (v1)
            {
                for (int i = 0; i < module_count; i++)
                {
                    // The v1 layout skips one byte before each module; with 1 module, pndata needs
                    // at least 237 bytes and bytes 1-236 are copied.
                    if (i * 237 + 1 + 236 <= pndata.Length) Array.Copy(pndata, i * 237 + 1, buffer, i * 236, 236);
                }
            }
            else
            {
                // Without v1, data starts 4 bytes into each stride and nothing is copied unless
                // pndata is longer than 4+module_count*237, so 1 module needs at least 242 bytes.
                if (pndata.Length > 4 + module_count * 237)
                {
                    for (int i = 0; i < module_count; i++)
                    {
                        if (i * 237 + 236 <= pndata.Length) Array.Copy(pndata, i * 237 + 4, buffer, i * 236, 236);
                    }
                }
            }
            return _rawInput = buffer;
        }

        private void send_cyclic()
        {
        }

        /// <summary>
        /// Logs alarm frames only and sends no reply. When the PDU type carries the Err flag, the
        /// body is read as a PNIOStatus and printed after the two endpoints and the low four bits
        /// of the PDU type.
        /// </summary>
        private static void EthernetTransport_OnAcyclicMessage(ConnectionInfoEthernet sender, ushort AlarmDestinationEndpoint, ushort AlarmSourceEndpoint, PDUTypes PDUType, AddFlags AddFlags, ushort SendSeqNum, ushort AckSeqNum, ushort VarPartLen, Stream data)
        {
            string msg = "";

            if ((PDUType & PDUTypes.Err) == PDUTypes.Err)
            {
                PNIOStatus pnioStatus = new PNIOStatus();
                pnioStatus.Deserialize(data);
                msg = pnioStatus.ToString();
            }

            Console.WriteLine(AlarmDestinationEndpoint.ToString());
            Console.WriteLine(AlarmSourceEndpoint.ToString());
            Console.WriteLine(((PDUTypes)((byte)PDUType & 0x0F)).ToString());
            Console.WriteLine(msg);

        }

        /// <summary>
        /// Opens the RPC transport toward the controller whose MAC an earlier DCP message recorded,
        /// and returns early if no DCP message has been seen yet. The device ID announced over DCP
        /// is passed to Open, and an open failure is appended to the log instead of being thrown.
        /// </summary>
        private void OpenUDP()
        {
            if (controller_mac == null)
                return;

            OpenUdpNetwork(dev.Name, controller_mac);

            PhysicalAddress device_mac = PhysicalAddress.Parse(controller_mac);
            DeviceIdInfo id = (DeviceIdInfo)m_device_data[BlockOptions.DeviceProperties_DeviceID];

            if (m_UdpTransport.HasConnected)
            {
                Console.WriteLine("Already connected" + Environment.NewLine);
                return;
            }

            try
            {
                m_UdpTransport.Open(id);
            }
            catch (Exception ex )  
            {
                message += DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + ex.Message  + Environment.NewLine;
            }
        }

        /// <summary>
        /// Answers DCP requests from any station other than this adapter, and records the sender's
        /// MAC for OpenUDP. Get is always refused as not supported, Set is accepted, and Identify
        /// is answered only when the requested station name matches.
        /// </summary>
        private void base_transport_OnDcpMessage(ConnectionInfoEthernet sender, ServiceIds service_id, uint xid, ushort response_delay_factor, Dictionary<BlockOptions, object> blocks)
        {
            if (dev.MacAddress.Equals(sender.Source)) return;

            controller_mac = sender.Source.ToString();

            switch (service_id)
            {
                case ServiceIds.Get_Request:
                    {
                        // The refusal names only the first requested option, whatever the others
                        // are.
                        m_eth_transport.SendGetResponse(sender.Source, xid, BlockOptions.Control_Response, new ResponseStatus(blocks.First().Key, BlockErrors.OptionNotSupported));
                        message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "DCP.ServiceIds.Get_Request" + Environment.NewLine;
                        break;
                    }
                case ServiceIds.Set_Request:
                    {
                        // A Set without IP parameters still succeeds: ipSet stays null and the
                        // identity keeps the adapter's gateway.
                        IpInfo ipSet = blocks.ContainsKey(BlockOptions.IP_IPParameter) ? (IpInfo)blocks[BlockOptions.IP_IPParameter] : null;
                        if (blocks.ContainsKey(BlockOptions.IP_IPParameter))
                            if (!bSetRequestReceived)
                            {
                                if (message == null)
                                    message = "";

                                IpInfo ipHave = ProfinetEthernetTransport.GetPcapIp(dev);
                                // The log line is built from a localized message template filled
                                // with the requested IP, mask and gateway.
                                message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") +
                                    dravivio.CLang.getMsgStrings("msg_4005", new object[] { "", ipSet.Ip, ipSet.SubnetMask, ipSet.Gateway }) + Environment.NewLine;
                            }

                        bSetRequestReceived = true;

                        SetDeviceData(slaveName, ipSet);

                        // The Set is acknowledged with NoError for its first block, whatever the
                        // blocks contained.
                        m_eth_transport.SendSetResponse(sender.Source, xid, blocks.First().Key, BlockErrors.NoError);
                        break;
                    }
                case ServiceIds.Identify_Request:
                    {
                        if (blocks.ContainsKey(BlockOptions.DeviceProperties_NameOfStation))
                        {
                            // Identify requests without a name block, or with another station's
                            // name, get no answer.
                            if ((string)blocks[BlockOptions.DeviceProperties_NameOfStation] == slaveName)
                            {
                                // The first matching Identify opens the RPC transport, so a
                                // controller must identify this station before RPC Connect can be
                                // served.
                                if (m_UdpTransport == null) OpenUDP();
                                m_eth_transport.SendIdentifyResponse(sender.Source, xid, m_device_data);
                                message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "DCP.ServiceIds.Identify_Request" + Environment.NewLine;
                            }
                        }
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Creates the UDP RPC transport once, bound to the adapter's IP and MAC, and sets 64 ms
        /// cycle times. If a cycle time is refused, the value the transport kept is printed
        /// instead.
        /// </summary>
        private void OpenUdpNetwork(string interface_key, string device_mac)
        {
            IpInfo me;

            if (m_UdpTransport == null)
            {
                me = ProfinetEthernetTransport.GetPcapIp(dev);

                m_UdpTransport = new ProfinetUdpTransport(me.Ip.ToString(), m_eth_transport.Adapter.MacAddress);
                m_UdpTransport.OnRPCMessageReceived += UdpTransport_OnRPCMessageReceived;

                try
                {
                    m_UdpTransport.InputCycleTimeMs = 64;
                    m_UdpTransport.OutputCycleTimeMs = 64;
                }
                catch
                {
                    Console.WriteLine("Cycle time not supported\nDefaulted to " + m_UdpTransport.InputCycleTimeMs.ToString() + " ms", "Cycle time");
                }
            }
        }



        /// <summary>
        /// Serves the RPC traffic of the application relationship. The NDR header is decoded for
        /// every packet type, including Ping, before the body is read. Connect stores the input
        /// frame ID and initiator UUID, Control answers Done and then sends ApplicationReady, Write
        /// hands small-index records to the write callback, and Read answers from the callback's
        /// results. Each reply is addressed to the sender's address and port.
        /// </summary>
        private void UdpTransport_OnRPCMessageReceived(ConnectionInfoUdp sender, PacketTypes type, Flags1 flags1, Flags2 flags2, Encodings encoding, ushort serial_high_low, Guid object_id, Guid interface_id, Guid activity_id, uint server_boot_time, uint sequence_no, Operations op, ushort body_length, ushort fragment_no, Stream data)
        {
            lock (data)
            {
                uint ctx_mgr_UUID_low, ctx_mgr_UUID_high, ctx_mgr_UUID_prop, int_max_count, int_offset;

                DecodeNDRDataHeader(data, encoding, out ctx_mgr_UUID_low, out ctx_mgr_UUID_high, out ctx_mgr_UUID_prop, out int_max_count, out int_offset);

                ControlBlockConnect cbcRes = new ControlBlockConnect();

                // Process connect construction data
                switch (type)
                {
                    case PacketTypes.Ping:
                        {
                            sender.Adapter.setDestination(sender.Source.Address, sender.Source.Port);
                            sender.Adapter.PingResponse(activity_id, sequence_no, BlockTypes.IOXBlockRes_ControlBlockConnect_ApplicationReady, cbcRes, ctx_mgr_UUID_prop);
                            break;
                        }
                    case PacketTypes.Request:
                        {
                            // Process Activity Data
                            switch (op)
                            {
                                case Operations.Control:
                                {
                                    cbcRes.Deserialize(data);

                                    sender.Adapter.setDestination(sender.Source.Address, sender.Source.Port);
                                    sender.Adapter.ControlResponse(activity_id, sequence_no, BlockTypes.IOXBlockRes_ControlBlockConnect_ApplicationReady, ControlCommands.Done, cbcRes, ctx_mgr_UUID_prop);
                                    // The ApplicationReady request runs under a new activity for
                                    // the UUID stored by Connect, with timeout and retries taken
                                    // from the settings.
                                    sender.Adapter.ActivityNew(cminitiator_uuid);
                                    sender.Adapter.ControlRequest(ProfinetUdpTransport.Controls.ApplicationReady, Settings.Default.DefaultTimeoutMs, Settings.Default.DefaultRetries, cbcRes);
 
                                    message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "RPC.Operations.Control" + Environment.NewLine;
                                    break;
                                }
                                case Operations.Connect:
                                    {
                                        RPCConnectRequest connect_request = new RPCConnectRequest(data);
                                        // From now on, the cyclic handler sends its frames with
                                        // this frame ID.
                                        frameIdInput = (FrameIds)connect_request.ioBlockReqInput.FrameID;

                                        sender.Adapter.setDestination(sender.Source.Address, sender.Source.Port);
                                        cminitiator_uuid = connect_request.arbBlockRequest.CMInitiatorObjectUUID;
                                        sender.Adapter.mDst_port = sender.Source.Port;
                                        sender.Adapter.ConnectResponse(activity_id, sequence_no, BlockTypes.ARBlockRes, ControlCommands.Done, connect_request, ctx_mgr_UUID_prop);

                                        message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "RPC.Operations.Connect" + Environment.NewLine;

                                        break;
                                    }
                                case Operations.Write:
                                    {
                                        List<IODWriteReqHeader> wReqHeaders = new List<IODWriteReqHeader>();
                                        // Several write blocks can share one request; each
                                        // IODWriteReqHeader is echoed in the single WriteResponse.
                                        while (data.Position < data.Length)
                                        {
                                            BlockTypes bType;
                                            ushort blockLength;

                                            DecodeBlockHeader(data, out bType, out blockLength);
                                            IODWriteReqHeader wrqHeader = new IODWriteReqHeader();

                                            switch (bType)
                                            {
                                                case BlockTypes.IODWriteReqHeader:
                                                    {
                                                        wrqHeader.Decode(data);

                                                        // Only record indexes up to 0xFF reach the write
                                                        // callback, which reads the record from the same
                                                        // stream; larger indexes are acknowledged without
                                                        // processing.
                                                        if ((ushort)wrqHeader.Index <= 0xFF)
                                                        {
                                                            if (processPNWriteReq != null )
                                                                processPNWriteReq(new CWriteRequest(wrqHeader, data, 1500));
                                                        }

                                                        wReqHeaders.Add(wrqHeader);
                                                        break;
                                                    }
                                                default:
                                                    {
                                                        byte[] bDummy = new byte[data.Length];
                                                        // Unknown blocks are skipped by blockLength-2 bytes,
                                                        // or to the end of the stream when blockLength is
                                                        // below 2, with the read capped at the stream
                                                        // length; for example, 10 skips 8 bytes.
                                                        data.Read(bDummy, 0, (blockLength < 2 ? bDummy.Length : Math.Min((int)blockLength - 2, bDummy.Length)));
                                                        break;
                                                    }
                                            }
                                        }
                                        sender.Adapter.setDestination(sender.Source.Address, sender.Source.Port);
                                        sender.Adapter.WriteResponse(activity_id, sequence_no, BlockTypes.IOXBlockRes_ControlBlockConnect_ApplicationReady, wReqHeaders, ctx_mgr_UUID_prop);
                                        message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "RPC.Operations.Write" + Environment.NewLine;
                                        break;
                                    }
                                case Operations.Read:
                                    {
                                        IODReadReqHeader rrqHeader = new IODReadReqHeader();

                                        rrqHeader.Decode(data);

                                        sender.Adapter.setDestination(sender.Source.Address, sender.Source.Port);

                                        // Each read reply is sent 80 ms after the request arrives.
                                        Thread.Sleep(80);

                                        if ((ushort)rrqHeader.Index <= 0xFF)
                                        {
                                            CReadRequest rReq = new CReadRequest(rrqHeader, 1500);

                                            if (processPNReadReq != null)
                                            {
                                                // A repeated request with the same id is not queued
                                                // again, but the callback is still called so it can
                                                // supply an answer.
                                                if (ReadReqList.Count(x => x.id == rReq.id) == 0)
                                                {
                                                    ReadReqList.Add(rReq);
                                                    message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "RPC.Operations.Read" + Environment.NewLine;
                                                }

                                                processPNReadReq(ReadReqList, ReadResList);
                                            }

                                            // A result with a matching id is sent and then
                                            // removed; without one, the reply carries null data.
                                            if (ReadResList.Count(x => x.id == rReq.id) > 0)
                                            {
                                                CReadRequest rResponse = ReadResList.First(x => x.id == rReq.id);
                                                sender.Adapter.ReadResponse(activity_id, sequence_no, BlockTypes.IOXBlockRes_ControlBlockConnect_ApplicationReady, rrqHeader, ctx_mgr_UUID_prop, rResponse.data);
                                            }
                                            else
                                                sender.Adapter.ReadResponse(activity_id, sequence_no, BlockTypes.IOXBlockRes_ControlBlockConnect_ApplicationReady, rrqHeader, ctx_mgr_UUID_prop, null);

                                            if (ReadResList.Count(x => x.id == rReq.id) > 0)
                                                ReadResList.Remove(ReadResList.First(x => x.id == rReq.id));

                                        }
                                        else
                                        {
                                            // Indexes above 0xFF are not passed to the callback
                                            // and always get a reply with null data.
                                            sender.Adapter.ReadResponse(activity_id, sequence_no, BlockTypes.IOXBlockRes_ControlBlockConnect_ApplicationReady, rrqHeader, ctx_mgr_UUID_prop, null);
                                            message = message + DateTime.Now.ToString("dd.MM.yy H:mm:ss.fff -> ") + "RPC.Operations.Read" + Environment.NewLine;
                                        }
                                        break;
                                    }
                                default:
                                    break;
                             }
                            break;
                        }
                    default:
                        break;
                }
            }
        }
    }
}
