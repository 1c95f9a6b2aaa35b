/*
 * Adds and checks the remote control protocol envelope around message bodies: a one-byte length
 * header and a two-byte checksum trailer. Transmit fills both and hands the packet to the layer
 * below. HandleReceive verifies the length, records the body's sequence number in seqInfo, reports
 * NAKs, checks the checksum and passes the body up. Failures throw ProtocolLayerException and are
 * counted in Health.
 */
using utility;

namespace fb_configurator.protocol
{
    class ValvimexRcpProtocolLayer : ProtocolLayer
    {
        public const int HEADER_LENGTH = 1;
        public const int TRAILER_LENGTH = 2;
        public const int MAX_DATA_BYTES = 234;

        Health health;
        public string getHealth()
        {
            return health.toStr();
        }

        public struct Health
        {
            public int bytesReceived;
            public int received;
            public int receivedError;
            public int receivedErrorLength;
            public int receivedErrorChecksum;
            public int bytesTransmitted;
            public int transmitted;

            public void clear()
            {
                bytesReceived = 0;
                received = 0;
                receivedError = 0;
                receivedErrorLength = 0;
                receivedErrorChecksum = 0;
                bytesTransmitted = 0;
                transmitted = 0;
            }
            public string toStr()
            {
                string health = "RCP status ";
                string health2 = "";
                health += (this.transmitted - this.received).ToString() + " packets lost:";
                health2 += " " + this.bytesReceived.ToString() + " bytes received";
                health += " " + this.received.ToString() + " received";
                health += " " + this.receivedError.ToString() + " errors";
                health += " " + this.receivedErrorLength.ToString() + "len/" + this.receivedErrorChecksum.ToString() + "chk";
                health2 += ", " + this.bytesTransmitted.ToString() + " bytes transmitted";
                health += ", " + this.transmitted.ToString() + " transmitted";
                return health + " -" + health2;
            }
        }

        public ValvimexRcpProtocolLayer()
            : base()
        {
            health.clear();
        }

        public override void Transmit(ProtocolPacket packet)
        {
            health.transmitted++;
            health.bytesTransmitted += packet.GetLength();

            ProtocolPacket.Region header = packet.AddHeader(HEADER_LENGTH);
            ProtocolPacket.Region trailer = packet.AddTrailer(TRAILER_LENGTH);
            ProtocolPacket.Region body = packet.GetBody();

            // The length byte counts header plus body, not the trailer: a 3-byte body gives 4.
            header.bytes[header.offset] = (byte)(header.length + body.length);
            // The 16-bit checksum chains Utils.fcsCalculate over the header and then the body and
            // is stored low byte first; HandleReceive rebuilds it in the same order.
            ushort csum = 0;
            csum = Utils.fcsCalculate(header.bytes, (ulong)header.offset, (int)header.length, (ushort)csum);
            csum = Utils.fcsCalculate(body.bytes, (ulong)body.offset, (int)body.length, (ushort)csum);
            trailer.bytes[trailer.offset] = (byte)(csum & 0xFF);
            trailer.bytes[trailer.offset + 1] = (byte)(csum >> 8);
            if (null != GetLowerLayer())
            {
                GetLowerLayer().Transmit(packet);
            }
        }

        public override void HandleReceive(ProtocolPacket packet)
        {
            health.received++;
            health.bytesReceived += packet.GetLength();

            ProtocolPacket.Region header = packet.ExtractHeader(HEADER_LENGTH);
            ProtocolPacket.Region trailer = packet.ExtractTrailer(TRAILER_LENGTH);
            ProtocolPacket.Region body = packet.GetBody();

            // The length is compared after extraction, so it must equal 1 plus the body length;
            // the cast compares only the low 8 bits.
            if (header.bytes[header.offset] != (byte)(header.length + body.length))
            {
                health.receivedError++;
                health.receivedErrorLength++;
                throw new ProtocolLayerException("packet length is wrong", "VALVIMEX Remote Control Protocol");
            }
            // The sequence number (second body byte) is stored before the NAK and checksum tests,
            // so it reaches seqInfo even when those fail.
            packet.seqInfo.SetSequenceNumber(body.bytes[body.offset + 1]);
            // A first body byte of 137 is thrown as a NAK before the checksum is checked, and it
            // is not counted as an error.
            if (137 == body.bytes[body.offset])
            {
                throw new ProtocolLayerException("NAK", "VALVIMEX Remote Control Protocol");
            }

            ushort csum = 0;
            csum = Utils.fcsCalculate(header.bytes, (ulong)header.offset, (int)header.length, (ushort)csum);
            csum = Utils.fcsCalculate(body.bytes, (ulong)body.offset, (int)body.length, (ushort)csum);
            // The trailer bytes are read back low byte first to match Transmit.
            if ((ushort)((trailer.bytes[trailer.offset + 1] << 8) + trailer.bytes[trailer.offset]) != csum)
            {
                health.receivedError++;
                health.receivedErrorChecksum++;
                throw new ProtocolLayerException("packet checksum is wrong", "VALVIMEX Remote Control Protocol");
            }

            // Only the body, from the opcode onward, is left in view for the upper layer.
            if (null != GetUpperLayer())
            {
                GetUpperLayer().HandleReceive(packet);
            }
        }
    }
}
