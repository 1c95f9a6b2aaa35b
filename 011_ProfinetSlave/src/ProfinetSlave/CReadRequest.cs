/*
 * Holds one pending record-read request from the PROFINET side, or a reply built from a write
 * request, until an answer is attached. The header constructor keys the request by an id built
 * from the index and the record data length. It then decodes the low 11 bits of the length as a
 * TCU number, vehicle number or vehicle type, depending on which range the index falls in.
 * setAnswer later replaces data with a two-byte status followed by the payload. Timing for the
 * delay and timeout checks comes from Environment.TickCount.
 */
using System;
using System.Linq;

using Profinet;
using static Profinet.ProfinetIO;

namespace ProfinetSlave {
    public class CReadRequest {
        public uint id;
        int startTick;
        public bool bReady;
        /// <summary>
        /// delay is never set to anything but 0, so this is true whenever timeAlive is not
        /// negative.
        /// </summary>
        public bool bDelayed => timeAlive >= delay;
        /// <summary>
        /// A timeout of 0 reports an age of 0, which also keeps bTimeout false.
        /// </summary>
        public int timeAlive => timeout != 0 ? (Environment.TickCount - startTick) : 0;

        public byte[] data;
        int timeout;
        int delay;
        public Index idx;
        public ushort veh_no;
        public byte veh_type;
        public byte tcu_no;
        public byte state_hb;
        public byte state_lb;
        public string state { get => dravivio.CLang.getCaptionStrings("CReadWriteRequest", (byte)idx, data?.Length ?? 0, tcu_no, veh_no, veh_type, state_lb); }
        public bool bTimeout { get => timeout != 0 && timeAlive > timeout; }

        bool _displayed;
        /// <summary>
        /// Returns the earlier value and then marks the request as shown, so the first read gives
        /// false and every later read gives true.
        /// </summary>
        public bool displayed {
            get {
                bool shown = _displayed;
                _displayed = true;
                return shown;
            }
        }

        public CWriteRequest writeReq;

        /// <summary>
        /// Текст - запрос чтения для запросов записи команда ТКУ
        /// </summary>
        public CReadRequest(CWriteRequest writeReq) {
            this.writeReq = writeReq;
            // With no write request, data is ten zero bytes; otherwise the ten bytes echo the
            // write request's status, index low byte, TCU number, big-endian vehicle number and
            // vehicle type.
            if (writeReq == null) data = new byte[1 + 1 + 8];
            else data = new byte[] {
                writeReq.state_hb,
                writeReq.state_lb,

                0,
                (byte)(ushort)writeReq.idx,

                0,
                writeReq.tcu_no,
                (byte)(writeReq.veh_no >> 8),
                (byte)(writeReq.veh_no),

                0,
                writeReq.veh_type
            };
            state_hb = 0;
            state_lb = 1;
        }

        public CReadRequest(IODReadReqHeader readReq, int timeout) {
            idx = readReq.Index;
            // Masking keeps 0..2047; for example, a length of 0x0805 gives cc = 5.
            ushort cc = (ushort)(readReq.RecordDataLength & 0x07FF);
            // Uses the unmasked length, matching IdFromReadRequest so lookups agree; for example,
            // index 50 with length 0x0805 gives 0x00320805.
            id = (uint)(((uint)readReq.Index << 16) + ((ushort)readReq.RecordDataLength));

            this.timeout = timeout;
            startTick = Environment.TickCount;

            // For the listed message indices and for 126..127, cc is the TCU number and the method
            // returns before the vehicle checks.
            switch (readReq.Index) {
                case Profinet.ProfinetIO.Index.MSG_BLOCK_IDX:
                case Profinet.ProfinetIO.Index.MSG_PROG_SYS://загрузка параметров ПСЭС
                case Profinet.ProfinetIO.Index.MSG_GLOB_PARA://загрузка глобальных параметров
                case Profinet.ProfinetIO.Index.MSG_INDEX_0E:
                case Profinet.ProfinetIO.Index.MSG_EFZ_ARRAY:
                    tcu_no = (byte)cc;
                    return;
                default:
                    if ((ushort)readReq.Index >= 126 && (ushort)readReq.Index <= 127) {
                        tcu_no = (byte)cc;
                        return;
                    }
                    break;
            }

            // Indices 49..63 and 80..111 carry a vehicle number in cc.
            if ((ushort)readReq.Index >= 49 && (ushort)readReq.Index <= 63 ||
                (ushort)readReq.Index >= 80 && (ushort)readReq.Index <= 111) {
                veh_no = cc;
                delay = 0;
            }

            // Indices 44..47 and MSG_INDEX_0D carry a vehicle type in cc.
            if ((ushort)readReq.Index >= 44 && (ushort)readReq.Index <= 47 ||
                readReq.Index == Index.MSG_INDEX_0D) {
                veh_type = (byte)cc;
            }
        }
        public void setAnswer(byte state, Byte[]  buffer = null) {
            Byte[] b = buffer == null ? new byte[] { } : buffer;
            state_lb = state;
            // A state of 0x01 sets the high status byte to 0; any other state sets it to 128.
            state_hb = (byte)(state == 0x01 ? 0x00 : 128);
            // For example, setAnswer(1, {0xAA}) gives {0x00, 0x01, 0xAA}, and a null buffer gives
            // just the two status bytes.
            data = new byte[2 +b.Length];
            data[0] = state_hb;
            data[1] = state_lb;
            Array.Copy(b, 0, data, 2, b.Length);
        }

        public static uint IdFromReadRequest(IODReadReqHeader readReq) {
            return (uint)(((uint)readReq.Index << 16) + ((ushort)readReq.RecordDataLength));
        }
    }
}
