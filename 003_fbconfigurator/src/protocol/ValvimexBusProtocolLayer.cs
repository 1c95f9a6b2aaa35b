/*
 * Frames packets for the serial bus and parses what comes back. Transmit wraps the body in a
 * four-byte header (two start bytes, length, selector) and a one-byte checksum trailer, then hands
 * it down. HandleReceive takes raw chunks from below and classifies them with checkPacket. It then
 * passes a complete RCP frame up, keeps partial bytes in m_waitingPacket until the next chunk,
 * splits a chunk that holds more than one frame, or throws a ProtocolLayerException for ACK, NAK
 * and errors. The Health counters record each outcome for getHealth.
 */
using altadex;
using System;
using utility;

namespace fb_configurator.protocol
{
    class ValvimexBusProtocolLayer : ProtocolLayer
    {
        public const int HEADER_LENGTH = 4;
        public const int TRAILER_LENGTH = 1;
        public const int MAGIC_FB = 0x35;
        public const int MAGIC_PC = 0x88;
        public const int SELECTOR_ACK = 0xE0;
        public const int SELECTOR_NAK = 0xF0;
        public const int SELECTOR_RCP = 0x80;
        /// <summary>
        /// Raw bytes kept from an incomplete or resynchronised chunk; the next HandleReceive
        /// appends its body to them. Null when nothing is pending.
        /// </summary>
        ProtocolPacket m_waitingPacket;
        /// <summary>
        /// Holds the bytes that followed the first frame of a split chunk while the first frame is
        /// handled.
        /// </summary>
        ProtocolPacket m_splittingPacket;

        Health health;
        public string getHealth()
        {
            return health.toStr();
        }

        public struct Health
        {
            public int bytesReceived;
            public int received;
            public int receivedWait;
            public int receivedSkip;
            public int receivedSplit;
            public int receivedAck;
            public int receivedNak;
            public int receivedError;
            public int receivedErrorType;
            public int receivedErrorChecksum;
            public int receivedErrorOther;
            public int bytesTransmitted;
            public int transmitted;

            public void clear()
            {
                bytesReceived = 0;
                received = 0;
                receivedWait = 0;
                receivedSkip = 0;
                receivedSplit = 0;
                receivedAck = 0;
                receivedNak = 0;
                receivedError = 0;
                receivedErrorType = 0;
                receivedErrorChecksum = 0;
                receivedErrorOther = 0;
                bytesTransmitted = 0;
                transmitted = 0;
            }
            public string toStr()
            {
                string health = "BUS status ";
                string health2 = "";
                // Packets lost is transmitted minus received, so it goes negative when more frames
                // arrive than were sent.
                health += (this.transmitted - this.received).ToString() + " packets lost:";
                health2 += " " + this.bytesReceived.ToString() + " bytes received";
                health += " " + this.received.ToString() + " received";
                health += " " + this.receivedWait.ToString() + "wt/" + this.receivedSkip.ToString() + "skp/" + this.receivedSplit.ToString() + "spl/" + this.receivedAck.ToString() + "ack/" + this.receivedNak.ToString() + "nak";
                health += " " + this.receivedError.ToString() + " errors";
                health += " " + this.receivedErrorType.ToString() + "prt/" + this.receivedErrorChecksum.ToString() + "chk/" + this.receivedErrorOther.ToString() + "oth";
                health2 += ", " + this.bytesTransmitted.ToString() + " bytes transmitted";
                health += ", " + this.transmitted.ToString() + " transmitted";
                return health + " -" + health2;
            }
        }

        public ValvimexBusProtocolLayer()
            : base()
        {
            m_waitingPacket = null;
            health.clear();
        }

        /// <summary>
        /// The packet is counted before this layer's header and trailer are added, so
        /// bytesTransmitted is the size of the frame from the layer above.
        /// </summary>
        public override void Transmit(ProtocolPacket packet)
        {
            health.transmitted++;
            health.bytesTransmitted += packet.GetLength();

            ProtocolPacket.Region header = packet.AddHeader(HEADER_LENGTH);
            ProtocolPacket.Region trailer = packet.AddTrailer(TRAILER_LENGTH);
            ProtocolPacket.Region body = packet.GetBody();

            // Outgoing frames start with MAGIC_FB then MAGIC_PC; checkPacket expects received
            // frames in the reverse order.
            header.bytes[header.offset] = MAGIC_FB;
            header.bytes[header.offset + 1] = MAGIC_PC;
            // The length byte covers header plus body but not the checksum byte: a 6-byte body
            // gives 10 and an 11-byte frame. Values above 255 wrap in the cast.
            header.bytes[header.offset + 2] = (byte)(header.length + body.length);
            header.bytes[header.offset + 3] = SELECTOR_RCP;
            // The checksum is chained over the header and then the body with Utils.checksumXor and
            // written as the single trailer byte; checkPacket recomputes it the same way.
            byte csum = 0;
            csum = Utils.checksumXor(header.bytes, (int)header.offset, (int)header.length, (byte)csum);
            csum = Utils.checksumXor(body.bytes, (int)body.offset, (int)body.length, (byte)csum);
            trailer.bytes[trailer.offset] = (byte)csum;
            if (null != GetLowerLayer())
            {
                GetLowerLayer().Transmit(packet);
            }
        }

        public override void HandleReceive(ProtocolPacket packet)
        {
            health.received++;
            health.bytesReceived += packet.GetLength();

            // A pending partial frame is completed by appending this chunk's body to it; the
            // combined packet then goes through the normal checks.
            if (null != m_waitingPacket)
            {
                ProtocolPacket.Region m = m_waitingPacket.GetBody();
                ProtocolPacket.Region p = packet.GetBody();
                // If the appended bytes would run past the fixed buffer, the pending bytes are
                // dropped and the new chunk is checked on its own. The long cast keeps the sum
                // from overflowing int.
                if (p.length < 0 || (long)m.offset + m.length + p.length > m.bytes.Length)
                {
                    health.receivedSkip++;
                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol waiting packet overflow - dropping {0} bytes:", m.length) + " " + Utils.hexString(m.bytes, m.offset, m.length));
                    m_waitingPacket = null;
                }
                else
                {
                    Array.Copy(p.bytes, p.offset, m.bytes, m.offset + m.length, p.length);
                    m_waitingPacket.AddedBodyBytes(p.length);
                    packet = m_waitingPacket;
                    m_waitingPacket = null;
                }
            }

            // Header and trailer are peeled off even from a short chunk; the paths that keep the
            // bytes undo this with AddHeader(0) and AddTrailer(0), which restore the body to the
            // whole raw chunk.
            ProtocolPacket.Region header = packet.ExtractHeader(HEADER_LENGTH);
            packet.ExtractTrailer(TRAILER_LENGTH);
            ProtocolPacket.Region body = packet.GetBody();

            int state = checkPacket(packet);

            // Wrong start bytes: the chunk is scanned for a MAGIC_PC, MAGIC_FB pair. If one is
            // found, the bytes before it are skipped and the rest waits for the next chunk. Either
            // way the exception below is thrown.
            if ((16 & state) != 0 ||
                (32 & state) != 0)
            {
                health.receivedSkip++;
                packet.AddHeader(0);
                packet.AddTrailer(0);
                ProtocolPacket.Region bod = packet.GetBody();
                FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol packet start error - {0} bytes:", bod.length) + " " + Utils.hexString(bod.bytes, bod.offset, bod.length));
                for (int i = 0; bod.offset + i + 1 < bod.length - 1; i++)
                {
                    if (MAGIC_PC == bod.bytes[bod.offset + i] &&
                        MAGIC_FB == bod.bytes[bod.offset + i + 1])
                    {
                        FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol packet start error - skipping {0} bytes:", (i)) + " " + Utils.hexString(bod.bytes, bod.offset, (i - 0)));
                        packet.SkippedBodyBytes(i);
                        bod = packet.GetBody();
                        FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol packet start error - {0} bytes are waiting:", bod.length) + " " + Utils.hexString(bod.bytes, bod.offset, bod.length));
                        m_waitingPacket = packet;
                        packet = null;
                        break;
                    }
                }

                throw new ProtocolLayerException("packet start error", "VALVIMEX Bus protocol");
            }
            // ACK and NAK are reported only when the chunk is not oversized; with bit 4 set they
            // fall through to the split path, so each frame is judged alone.
            if ((64 & state) != 0 && (4 & state) == 0) // ACK
            {
                health.receivedAck++;
                throw new ProtocolLayerException("ACK", "VALVIMEX Bus protocol");
            }
            if ((128 & state) != 0 && (4 & state) == 0) // NAK
            {
                health.receivedNak++;
                throw new ProtocolLayerException("NAK", "VALVIMEX Bus protocol");
            }
            if ((256 & state) != 0)
            {
                health.receivedError++;
                health.receivedErrorType++;
                throw new ProtocolLayerException("packet type not in ACK, NAK, RCP", "VALVIMEX Bus protocol");
            }
            // Fewer bytes than the length byte promises (bit 2), or too few to read it at all (bit
            // 1): the raw chunk is kept for the next call and nothing is passed up. Example:
            // length byte 10 needs 11 bytes, so a 6-byte chunk waits and a following 5-byte chunk
            // completes it.
            if ((1 & state) != 0 ||
                (2 & state) != 0)
            {
                health.receivedWait++;
                packet.AddHeader(0);
                packet.AddTrailer(0);
                FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol packet too short - {0} bytes are waiting:", packet.GetBody().length) + " " + Utils.hexString(packet.GetBody().bytes, packet.GetBody().offset, packet.GetBody().length));
                m_waitingPacket = packet;
                return;
            }
            // x0 is the size of the first frame (length byte plus the checksum byte) and x1 the
            // size of the whole chunk. Example: length byte 10 and a 15-byte chunk give x0 11 and
            // x1 15; bytes 11 to 14 move to m_splittingPacket and the first packet is cut to 11
            // bytes.
            if ((4 & state) != 0)
            {
                health.receivedSplit++;
                int x0 = header.bytes[header.offset + 2] + 1;
                int x1 = header.length + body.length + 1;
                packet.AddHeader(0);
                packet.AddTrailer(0);
                ProtocolPacket.Region bod = packet.GetBody();
                m_splittingPacket = new ProtocolPacket(x1 - x0, 0);
                m_splittingPacket.seqInfo = new SequenceLayer.SeqInfo(packet.seqInfo.GetDatim());
                ProtocolPacket.Region bod2 = m_splittingPacket.GetBody();
                Array.Copy(bod.bytes, bod.offset + x0, bod2.bytes, bod2.offset, x1 - x0);
                packet.AddedBodyBytes(-(x1 - x0));
                FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol splitting packet - first packet with {0} bytes:", packet.GetBody().length) + " " + Utils.hexString(bod.bytes, bod.offset, packet.GetBody().length));
                // The second part is handled in finally, so it is processed even when the first
                // throws. The first exception then propagates unless the second throws, which
                // replaces it. The received decrements undo the counts added by the recursive
                // calls, so the chunk counts once.
                try
                {
                    HandleReceive(packet);
                }
                finally
                {
                    health.received--;
                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} ", DateTimeOffset.Now) + string.Format("dbg: VALVIMEX Bus Protocol splitting packet - second packet with {0} bytes:", m_splittingPacket.GetBody().length) + " " + Utils.hexString(bod2.bytes, bod2.offset, m_splittingPacket.GetBody().length));
                    HandleReceive(m_splittingPacket);
                    health.received--;
                }
                return;
            }
            // The checksum is only compared when the chunk is exactly one frame long, so this bit
            // never appears together with bits 1, 2 or 4.
            if ((512 & state) != 0)
            {
                health.receivedError++;
                health.receivedErrorChecksum++;
                throw new ProtocolLayerException("packet checksum is wrong", "VALVIMEX Bus protocol");
            }
            // Any other bit reaching here is reported as an unexpected error. A zero state means a
            // complete, valid RCP frame, passed up with only its body left in view.
            if (0 != state)
            {
                health.receivedError++;
                health.receivedErrorOther++;
                throw new ProtocolLayerException("packet unexpected error", "VALVIMEX Bus protocol");
            }
            if (null != GetUpperLayer())
            {
                GetUpperLayer().HandleReceive(packet);
            }
        }

        /// <summary>
        /// Returns a bit set describing the chunk, judged on its total length with header and
        /// trailer already extracted. Bits 16 and 32 mean wrong start bytes, 1 means fewer than
        /// three bytes, and 2 and 4 mean shorter or longer than the length byte plus one. Bit 512
        /// is a checksum mismatch, and 64, 128 or 256 mark an ACK, a NAK or an unknown selector.
        /// Each test runs only when the chunk is long enough to hold the byte it reads.
        /// </summary>
        int checkPacket(ProtocolPacket packet)
        {
            int state = 0;
            ProtocolPacket.Region header = packet.GetHeader();
            ProtocolPacket.Region trailer = packet.GetTrailer();
            ProtocolPacket.Region body = packet.GetBody();
            int length = packet.GetLength();

            if (0 < length &&
                header.bytes[header.offset] != MAGIC_PC)
            {
                state |= 16;
            }
            if (1 < length &&
                header.bytes[header.offset + 1] != MAGIC_FB)
            {
                state |= 32;
            }

            if (2 < length)
            {
                int i = header.bytes[header.offset + 2] + 1;
                if (length < i)
                {
                    state |= 2;
                }
                if (length > i)
                {
                    state |= 4;
                }
                if (length == i)
                {
                    byte x = 0;
                    x = Utils.checksumXor(header.bytes, (int)header.offset, (int)header.length, (byte)x);
                    x = Utils.checksumXor(body.bytes, (int)body.offset, (int)body.length, (byte)x);
                    if (trailer.bytes[trailer.offset] != x)
                    {
                        state |= 512;
                    }
                }
            }
            else
            {
                state |= 1;
            }

            if (3 < length)
            {
                switch (header.bytes[header.offset + 3])
                {
                    case SELECTOR_RCP:
                        break;
                    case SELECTOR_ACK:
                        state |= 64;
                        break;
                    case SELECTOR_NAK:
                        state |= 128;
                        break;
                    default:
                        state |= 256;
                        break;
                }
            }

            return state;
        }
    }
}
