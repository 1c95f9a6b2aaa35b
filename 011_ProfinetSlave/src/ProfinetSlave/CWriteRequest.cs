/*
 * Holds one PROFINET record-write request. Its first six payload bytes are read as a header: byte
 * 1 is the TCU number, bytes 2 and 3 a big-endian vehicle number, and byte 5 the vehicle type. The
 * remaining bytes become data. The id uses the same index and length formula as CReadRequest, and
 * setState records the status for the reply.
 */
using System;
using System.Linq;
using System.IO;

using Profinet;
using static Profinet.ProfinetIO;

namespace ProfinetSlave {
    public class CWriteRequest {
        public uint id;
        int startTick;
        public bool bReady;
        /// <summary>
        /// Counts as delayed after 300 ticks (milliseconds), or when the tick difference comes out
        /// negative.
        /// </summary>
        public bool bDelayed { get { return (timeAlive >= delay) || timeAlive < 0; } }
        public int timeAlive => Environment.TickCount - startTick;
        public byte[] data;
        public Index idx;
        public ushort veh_no;
        public byte veh_type;
        public byte tcu_no;
        public byte state_hb;
        public byte state_lb;
        public string state { get => dravivio.CLang.getCaptionStrings("CReadWriteRequest", (byte)idx, data?.Length ?? 0, tcu_no, veh_no, veh_type, state_lb); }
        bool _displayed;
        public bool displayed {
            get {
                bool shown = _displayed;
                _displayed = true;
                return shown;
            }
        }

        int delay = 300;
        public CWriteRequest(IODWriteReqHeader writeReq, Stream dataStream, int timeout) {
            idx = writeReq.Index;
            startTick = Environment.TickCount;
            // Payloads shorter than 6 bytes leave the TCU, vehicle number and vehicle type at 0.
            if (writeReq.data.Length >= 6) {
                tcu_no = writeReq.data[1];
                veh_no = (ushort)((writeReq.data[2] << 8) | writeReq.data[3]);
                veh_type = writeReq.data[5];
            }
            // For example, {0,3,0x01,0x02,0,7,0xAA} gives TCU 3, vehicle 258, type 7 and data
            // {0xAA}; exactly 6 bytes leaves data null.
            if (writeReq.data.Length > 6) {
                data = new byte[writeReq.data.Length - 6];
                Array.Copy(writeReq.data, 6, data, 0, data.Length);
            }

            id = (uint)(((uint)writeReq.Index << 16) + ((ushort)writeReq.RecordDataLength));
        }

        /// <summary>
        /// Returns this so the call can be chained.
        /// </summary>
        public CWriteRequest setState(byte lb, byte hb) {
            state_hb = hb;
            state_lb = lb;
            return this;
        }

        public static uint IdFromReadRequest(IODReadReqHeader readReq) {
            return (uint)(((uint)readReq.Index << 16) + ((ushort)readReq.RecordDataLength));
        }
    }
}
