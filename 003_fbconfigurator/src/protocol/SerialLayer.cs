/*
 * Moves raw bytes between a SerialPort and the layer above. Reads happen on the port's event
 * thread and only enqueue byte chunks under a lock on the queue. The owner polls HasEvents and
 * calls DoSerialEvents on its own thread, which dequeues each chunk and passes it up through
 * HandleReceive. Transmit writes straight to the port on the caller's thread, and both directions
 * update the Health counters that getHealth formats.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;

namespace fb_configurator.protocol
{
    /// <summary>
    /// Bottom layer on the serial port: Transmit writes the frame bytes, the bytes the port receives
    /// are queued by DataReceived and handed up by DoSerialEvents on the form's thread.
    /// </summary>
    public class SerialLayer : ProtocolLayer
    {
        SerialPort m_serialPort;
        /// <summary>
        /// Holds chunks as they were read, one per DataReceived call; its lock is the only
        /// synchronisation between the port thread and the polling thread.
        /// </summary>
        readonly Queue<byte[]> m_received = new Queue<byte[]>();
        Health health;

        public struct Health
        {
            public int bytesReceived;
            public int received;
            public int bytesTransmitted;
            public int transmitted;

            public string toStr()
            {
                return "VCOM status " + received + " received (" + bytesReceived + " bytes), " + transmitted + " transmitted (" + bytesTransmitted + " bytes)";
            }
        }

        public SerialLayer(SerialPort serialPort)
        {
            m_serialPort = serialPort;
            m_serialPort.DataReceived += serialPort_DataReceived;
        }

        void serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                int n = m_serialPort.BytesToRead;
                if (n <= 0) return;
                byte[] data = new byte[n];
                // Read may return fewer bytes than BytesToRead announced; for example, 8 announced
                // and 5 read trims the array to 5, so no trailing zeros are passed up.
                n = m_serialPort.Read(data, 0, n);
                if (n < data.Length) Array.Resize(ref data, n);
                lock (m_received) m_received.Enqueue(data);
            }
            catch (Exception) { }
        }

        // Mono's SerialPort never raises DataReceived: there the poll asks the port itself.
        static readonly bool isMono = null != Type.GetType("Mono.Runtime");

        public bool HasEvents()
        {
            // The handler never reads its event args, so passing null lets the poll reuse it.
            if (isMono && m_serialPort.IsOpen) serialPort_DataReceived(m_serialPort, null);
            lock (m_received) return m_received.Count > 0;
        }

        /// <summary>Hands each queued chunk up as one packet, stamped with the time it is handled.</summary>
        public void DoSerialEvents()
        {
            while (true)
            {
                byte[] data;
                lock (m_received)
                {
                    // The lock is released before HandleReceive, so the port thread can keep
                    // queueing while upper layers work; the loop also drains chunks added
                    // meanwhile.
                    if (m_received.Count == 0) return;
                    data = m_received.Dequeue();
                }
                health.received++;
                health.bytesReceived += data.Length;
                ProtocolPacket packet = new ProtocolPacket(data.Length, 0);
                packet.seqInfo = new SequenceLayer.SeqInfo(DateTimeOffset.Now);
                Array.Copy(data, 0, packet.GetBody().bytes, packet.GetBody().offset, data.Length);
                HandleReceive(packet);
            }
        }

        public void ClearHistory()
        {
            lock (m_received) m_received.Clear();
        }

        public string getHealth()
        {
            return health.toStr();
        }

        public override void Transmit(ProtocolPacket packet)
        {
            ProtocolPacket.Region header = packet.GetHeader();
            // Writes GetLength() bytes of the header's array starting at the header's offset, so
            // the packet's bytes are expected to lie contiguously there.
            int length = packet.GetLength();
            health.transmitted++;
            health.bytesTransmitted += length;
            m_serialPort.Write(header.bytes, header.offset, length);
        }

        public override void HandleReceive(ProtocolPacket packet)
        {
            // With no upper layer the packet is dropped.
            if (null != GetUpperLayer())
                GetUpperLayer().HandleReceive(packet);
        }
    }
}
