/*
 * Checks the block framing of the MCU process image and the record-read path of the PROFINET
 * slave. plcBlock frames a payload the way the PLC does. One test feeds such frames to
 * PnMcuData.AddData, and another splits a status image with getData and checks each block's
 * counter and FCS by the same rule. The third test sends a hand-built DCE-RPC read request over
 * loopback UDP into the slave's private message handler. It checks that the callback given to the
 * slave sees the request and that the callback's answer comes back in the response.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using dravivio;
using Profinet;
using ProfinetSlave;
using Xunit;

namespace suite.tests
{
    public class ProfinetTests
    {
        /// <summary>
        /// One block as the PLC frames it: header, payload, counter, FCS-16; padded to the image
        /// </summary>
        static byte[] plcBlock(byte no, byte cnt, ushort ctr, byte[] payload, int image = 944)
        {
            // The frame length counts 16 header bytes, the payload and 4 trailing bytes. For
            // example, a 10-byte payload gives 30, with the counter at 26–27 and the FCS at 28–29.
            int len = 20 + payload.Length;
            // Bytes past the frame length stay zero up to the image size.
            byte[] b = new byte[image];
            // The start sequence is copied to offset 0. Block number and count sit at 8 and 9,
            // followed by counter, frame length and image size, each two bytes with the high byte
            // first.
            PnMcuData.start_seq.CopyTo(b, 0);
            b[8] = no; b[9] = cnt;
            b[10] = (byte)(ctr >> 8); b[11] = (byte)ctr;
            b[12] = (byte)(len >> 8); b[13] = (byte)len;
            b[14] = (byte)(image >> 8); b[15] = (byte)image;
            payload.CopyTo(b, 16);
            // The counter is repeated right before the FCS.
            b[len - 4] = (byte)(ctr >> 8); b[len - 3] = (byte)ctr;
            ushort f = DRAVIVIO.INITFCS;
            // The FCS covers every byte up to and including the repeated counter; the last
            // argument is true only for the final one.
            for (int i = 0; i < len - 2; i++) f = DRAVIVIO.CalcFcs(f, b[i], i == len - 3);
            b[len - 2] = (byte)(f >> 8); b[len - 1] = (byte)f;
            return b;
        }

        [Fact]
        public void Status_image_is_split_into_blocks_with_fcs()
        {
            var st = new PnMcuData(false, 64, 1, 2, 4, true) { mcu_state = 0x3F, sum_fcs = 0xABCD, counter = 7 };
            st.tcu_list.Add(new C_tcu_cmd_state(0, 0x21, 0));
            st.tcu_list.Add(new C_tcu_cmd_state(0, 0x23, 0x05));
            // Vehicle v carries 1000 × v in the same field, so the third record holds 3000.
            for (ushort v = 1; v <= 3; v++) st.veh_list.Add(new C_veh_cmd_state(v, 1, 2, 3, 4, 0, 1000u * v, 0, 1, 0, 0));

            var payload = new List<byte>();
            do
            {
                // getData is called until bFinshedCommands is set, each call returning the next
                // block; no block may exceed 64 bytes.
                byte[] b = st.getData(944);
                Assert.True(b.Length <= 64);
                // Each block ends with the counter 7 and an FCS computed as in plcBlock.
                Assert.Equal(7, DRAVIVIO.ToUInt16(b, b.Length - 4, false));
                ushort f = DRAVIVIO.INITFCS;
                for (int i = 0; i < b.Length - 2; i++) f = DRAVIVIO.CalcFcs(f, b[i], i == b.Length - 3);
                Assert.Equal(f, DRAVIVIO.ToUInt16(b, b.Length - 2, false));
                // The payload lies between the 16-byte header and the 4 trailing bytes, so the
                // payloads joined in order give the whole image.
                payload.AddRange(b.Skip(16).Take(b.Length - 20));
            } while (!st.bFinshedCommands);

            // The image did not fit into one 64-byte block.
            Assert.True(st.block_cnt > 1);
            byte[] p = payload.ToArray();
            Assert.Equal(new byte[] { 0x3F, 0, 0xAB, 0xCD, 1, 2, 0x21, 0, 0x23, 0x05 }, p.Take(10).ToArray());
            // Offset 10 holds 3, the number of vehicles added, and offset 12 holds 18. 14 + 2 × 18
            // + 4 = 54 is four bytes into the third 18-byte record, where 1000 × 3 = 3000 lies.
            Assert.Equal(3, DRAVIVIO.ToUInt16(p, 10, false));
            Assert.Equal(18, DRAVIVIO.ToUInt16(p, 12, false));
            Assert.Equal(3000u, DRAVIVIO.ToUInt32(p, 14 + 2 * 18 + 4, false));
        }

        [Fact]
        public void Command_blocks_are_joined_and_a_wrong_fcs_is_reported()
        {
            // MCU cmd 0x41, TCUs 1..2, two vehicles of 6 bytes
            byte[] cmd = { 0x41, 0, 1, 2, 0x11, 0x13, 0, 2, 0, 6, 0, 5, 0xA1, 0xB1, 0xC1, 0xD1, 0, 9, 0xA2, 0xB2, 0xC2, 0xD2 };
            var rx = new PnMcuData(false, true);
            // The command is split after 10 bytes into block 1 of 2 and block 2 of 2, both with
            // counter 300. AddData returns true for each newly accepted block.
            Assert.True(rx.AddData(plcBlock(1, 2, 300, cmd.Take(10).ToArray())));
            Assert.False(rx.AddData(plcBlock(1, 2, 300, cmd.Take(10).ToArray())));   // same block again
            // The command counts as complete only after every block of the count has arrived.
            Assert.False(rx.bFinshedCommands);
            Assert.True(rx.AddData(plcBlock(2, 2, 300, cmd.Skip(10).ToArray())));

            Assert.True(rx.bFinshedCommands);
            Assert.Equal(PNSLAVEERRORS.none, rx.error);
            Assert.Equal(0x41, rx.mcu_cmd);
            // Vehicle numbers 5 and 9 are read high byte first, and the third of vehicle 9's four
            // bytes lands in c.
            Assert.Equal(new byte[] { 0x11, 0x13 }, rx.tcu_list.Select(t => t.command).ToArray());
            Assert.Equal(new ushort[] { 5, 9 }, rx.veh_list.Select(v => v.number).ToArray());
            Assert.Equal(0xC2, rx.veh_list[1].c);

            byte[] bad = plcBlock(1, 1, 301, cmd);
            // Byte 20 is payload byte 4, flipped after the FCS was computed, so the check fails.
            bad[20] ^= 0xFF;
            var rx2 = new PnMcuData(false, true);
            // AddData's result is ignored here; the fault shows in error.
            rx2.AddData(bad);
            Assert.Equal(PNSLAVEERRORS.fcs, rx2.error);
        }

        [Fact]
        public void Record_read_request_reaches_processPNReadReq_and_is_answered()
        {
            var seen = new List<CReadRequest>();
            // The callback records each read request and answers it with 1 and the bytes 7, 0.
            var slave = new CProfinetSlave((req, res) =>
            {
                foreach (CReadRequest rr in req.ToList())
                {
                    seen.Add(rr);
                    rr.setAnswer(1, new byte[] { 7, 0 });
                    res.Add(rr);
                }
            }, null);

            var plc = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            var udp = new ProfinetUdpTransport("127.0.0.1", PhysicalAddress.Parse("02-00-00-00-00-01"));
            // A port the OS hands out for TCP is used as the transport's UDP port; the listener is
            // stopped at once.
            var l = new TcpListener(IPAddress.Loopback, 0); l.Start(); udp.Port = ((IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // The handler is private, so it is bound to the transport's event through reflection.
            MethodInfo handler = typeof(CProfinetSlave).GetMethod("UdpTransport_OnRPCMessageReceived", BindingFlags.NonPublic | BindingFlags.Instance);
            udp.OnRPCMessageReceived += (ProfinetUdpTransport.OnRPCMessageReceivedHandler)Delegate.CreateDelegate(typeof(ProfinetUdpTransport.OnRPCMessageReceivedHandler), slave, handler);
            udp.Open(new DCP.DeviceIdInfo(0x01bd, 0x0106));
            try
            {
                // DCE-RPC request (little-endian), NDR header, IODReadReqHeader: index TYP for vehicle 5
                var body = new MemoryStream();
                // Five 32-bit values precede the block; the length and actual count, both 64,
                // match the block written next.
                foreach (uint v in new uint[] { 1024, 64, 1024, 0, 64 }) body.Write(BitConverter.GetBytes(v), 0, 4);
                byte[] blk = new byte[64];
                // The block starts with type 0x0009, length 0x003C and version 1. The length is 60
                // because it excludes the 4 bytes of type and length: 4 + 60 = 64.
                blk[1] = 0x09; blk[3] = 0x3C; blk[4] = 1;
                blk[31] = 1;                                        // subslot 1
                blk[35] = (byte)ProfinetIO.Index.TYP;
                blk[39] = 5;                                        // record data length: vehicle 5
                body.Write(blk, 0, blk.Length);
                byte[] h = new byte[80];
                // An 80-byte connectionless DCE-RPC header: version 4 at byte 0, packet type 0
                // left at byte 1, flags at byte 2, and at byte 4 the data representation, where
                // 0x10 selects little-endian.
                h[0] = 4; h[2] = 0x20; h[4] = 0x10;
                // The interface UUID goes at offset 24 and a fresh activity UUID at offset 40.
                ProfinetUdpTransport.DeviceInterface.ToByteArray().CopyTo(h, 24);
                Guid.NewGuid().ToByteArray().CopyTo(h, 40);
                h[68] = 2;                                          // opnum Read
                // The body length goes at offset 74, little-endian like the rest of the header.
                BitConverter.GetBytes((ushort)body.Length).CopyTo(h, 74);
                byte[] req = h.Concat(body.ToArray()).ToArray();
                plc.Send(req, req.Length, new IPEndPoint(IPAddress.Loopback, udp.Port));

                // Receive throws if no answer arrives within 3 s, which fails the test.
                plc.Client.ReceiveTimeout = 3000;
                IPEndPoint from = null;
                byte[] ans = plc.Receive(ref from);
                Assert.Single(seen);
                Assert.Equal(ProfinetIO.Index.TYP, seen[0].idx);
                Assert.Equal(5, seen[0].veh_no);
                // Byte 1 of the answer is its packet type.
                Assert.Equal((byte)RPC.PacketTypes.Response, ans[1]);
                // The answer ends with 1 as two bytes, high byte first, followed by the 7, 0 given
                // to setAnswer.
                Assert.Equal(new byte[] { 0, 1, 7, 0 }, ans.Skip(ans.Length - 4).ToArray());
            }
            finally
            {
                // Closed in finally so the sockets and the slave's connections do not outlive a
                // failed test.
                udp.Close();
                plc.Close();
                slave.CloseConnections();
            }
        }
    }
}
