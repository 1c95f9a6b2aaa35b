/*
 * Holds one frame in a fixed buffer of MAXIMUM_PACKET_LENGTH bytes, divided into header, body and
 * trailer regions that all share that buffer. On the way down, each layer calls AddHeader and
 * AddTrailer. These fold the previous header and trailer into the body and place new ones just
 * outside it, so the frame grows outward from the body offset given to the constructor. On the way
 * up, ExtractHeader and ExtractTrailer peel bytes off the front and end of the body, and
 * AddHeader(0) with AddTrailer(0) fold them back in. seqInfo travels with the packet from layer to
 * layer.
 */
using System;

namespace fb_configurator.protocol
{
    public class ProtocolPacket
    {
        public const int MAXIMUM_PACKET_LENGTH = 1500;

        /// <summary>
        /// Region is a struct, so the getters return copies: changing a returned offset or length
        /// does not move the packet's region, while writes through bytes land in the shared buffer.
        /// </summary>
        [Serializable]
        public struct Region
        {
            public byte[] bytes;
            public int offset;
            public int length;
        }

        Region m_buffer;
        Region m_header;
        Region m_body;
        Region m_trailer;
        public SequenceLayer.SeqInfo seqInfo;

        /// <summary>
        /// Only body_Length is checked against the buffer size, and exactly MAXIMUM_PACKET_LENGTH
        /// is accepted; body_Offset must leave room before it for every header that will be added,
        /// since AddHeader places headers at lower offsets.
        /// </summary>
        public ProtocolPacket(int body_Length, int body_Offset)
        {
            if (MAXIMUM_PACKET_LENGTH < body_Length)
            {
                throw new ProtocolLayerException("packet longer than MAXIMUM_PACKET_LENGTH");
            }
            m_buffer.bytes = new byte[MAXIMUM_PACKET_LENGTH];
            m_buffer.offset = 0;
            m_buffer.length = MAXIMUM_PACKET_LENGTH;
            m_header.bytes = m_buffer.bytes;
            m_header.offset = body_Offset;
            m_header.length = 0;
            m_body.bytes = m_buffer.bytes;
            m_body.offset = body_Offset;
            m_body.length = body_Length;
            m_trailer.bytes = m_buffer.bytes;
            m_trailer.offset = body_Offset + body_Length;
            m_trailer.length = 0;
            seqInfo = null;
        }

        public ProtocolPacket Copy()
        {
            byte[] bytes = new ProtocolPacket(GetBody().length, GetBody().offset).m_buffer.bytes;
            ProtocolPacket packetCopy = (ProtocolPacket)MemberwiseClone();
            Array.Copy(m_buffer.bytes, bytes, m_buffer.bytes.Length);
            m_buffer.bytes = bytes;
            m_header.bytes = m_buffer.bytes;
            m_body.bytes = m_buffer.bytes;
            m_trailer.bytes = m_buffer.bytes;
            packetCopy.seqInfo = seqInfo.Copy();
            return packetCopy;
        }

        /// <summary>
        /// Example: body at offset 5 with length 3 and no header; AddHeader(1) puts a header at 4,
        /// and a later AddHeader(4) grows the body to offset 4, length 4, and places the new header
        /// at 0.
        /// </summary>
        public Region AddHeader(int length)
        {
            m_body.offset -= (int)(m_header.length);
            m_body.length += (int)(m_header.length);
            m_header.length = length;
            m_header.offset = m_body.offset - length;
            return m_header;
        }

        public Region AddTrailer(int length)
        {
            m_body.length += m_trailer.length;
            m_trailer.length = length;
            m_trailer.offset = m_body.offset + m_body.length;
            return m_trailer;
        }

        /// <summary>
        /// A negative length shrinks the body from its end; the trailer is moved to follow it but
        /// keeps its length.
        /// </summary>
        public Region AddedBodyBytes(int length)
        {
            m_body.length += length;
            m_trailer.offset = m_body.offset + m_body.length;
            return m_body;
        }

        public Region SkippedBodyBytes(int length)
        {
            m_body.offset += length;
            m_body.length -= length;
            m_header.offset = m_body.offset - m_header.length;
            return m_body;
        }

        public Region ExtractHeader(int length)
        {
            m_header.offset = m_body.offset;
            m_header.length = length;
            m_body.offset += length;
            m_body.length -= length;
            return m_header;
        }

        public Region ExtractTrailer(int length)
        {
            m_body.length -= length;
            m_trailer.offset = m_body.offset + m_body.length;
            m_trailer.length = length;
            return m_trailer;
        }

        public byte[] Get()
        {
            return m_buffer.bytes;
        }

        public int GetLength()
        {
            return (int)(m_header.length + m_body.length + m_trailer.length);
        }

        public Region GetHeader()
        {
            return m_header;
        }

        public Region GetBody()
        {
            return m_body;
        }

        public Region GetTrailer()
        {
            return m_trailer;
        }
    }
}
