/*
 * Builds and drives the device protocol stack over a serial port. A SequenceLayer sits on top,
 * then the RCP layer, the bus framing layer and the SerialLayer, with ProtocolDebugLayer instances
 * added above the sequence, RCP and serial layers. Send builds the RCP body and hands it to
 * HandleTransmit, and HandleReceivedBytes wraps raw serial bytes in a packet for HandleReceive. A
 * UI-synchronised timer calls DoProtocolEvents every 100 ms so the serial and sequence layers do
 * pending work; Abort pumps the same events for a while after clearing history. The sequence layer
 * and its debug layer can be taken out and put back, and getHealth collects each layer's counters.
 */
using dravivio;
using utility.dbg_nest_unnest;
using System;
using System.IO.Ports;
using System.Timers;
using System.Windows.Forms;
using utility;

namespace fb_configurator.protocol
{
    public class ValvimexFbProtocolStack : ProtocolStack
    {
        /// <summary>Packet types (first body byte) by the Opcode values of the RCP messages.</summary>
        public enum pktType : byte
        {
            ECHO = Opcode.ECHO,
            TEST = Opcode.TEST,
            INFO = Opcode.INFO,
            VCOM_CMD = Opcode.READ_EEPROM,
            VCOM_WRITE = Opcode.WRITE_EEPROM,
            VCOM_CLEAR = Opcode.CLEAR_EEPROM,
            VCOM_DATA = Opcode.INFRARED,
            VCOM_IRDA = Opcode.IRDA,
            VCOM_BT = Opcode.BLUETOOTH,
            IO_CMD = Opcode.IO,
        }

        System.Timers.Timer m_pollTimer;
        SerialPort m_serialPort;
        Control m_threadForm;
        SerialLayer m_serialLayer;
        ProtocolDebugLayer m_debugHardwareLayer;
        ValvimexBusProtocolLayer m_valvimexBusProtocolLayer;
        ValvimexRcpProtocolLayer m_valvimexRcpProtocolLayer;
        ProtocolDebugLayer m_debugValvimexRcpProtocolLayer;
        SequenceLayer m_sequenceLayer;
        ProtocolDebugLayer m_debugSequenceLayer;
        SequenceLayer.ProgressLogger m_progressLogger;
        /// <summary>
        /// Where the removed sequence layer and its debug layer are parked while the sequence layer
        /// is disabled.
        /// </summary>
        SequenceLayer m_lastSequenceLayer;
        ProtocolDebugLayer m_lastDebugSequenceLayer;
        DateTimeOffset m_datimAbortUntil;
        /// <summary>
        /// Re-entry guard for the poll timer handler: non-zero while a timer-driven
        /// DoProtocolEvents runs.
        /// </summary>
        int m_nestedPollTimer;

        private void ClearHistory()
        {
            m_progressLogger = null;
            if (null != m_sequenceLayer)
            {
                m_sequenceLayer.ClearHistory();
            }
            m_serialLayer.ClearHistory();
        }

        public ValvimexFbProtocolStack(SerialPort serialPort, Control threadForm)
        {
            m_pollTimer = new System.Timers.Timer();
            // With the form as SynchronizingObject, Elapsed is marshalled onto the UI thread, so
            // protocol work and UI updates share that thread.
            m_pollTimer.SynchronizingObject = (System.ComponentModel.ISynchronizeInvoke)threadForm;
            m_pollTimer.Interval = 100;
            m_pollTimer.Elapsed += new ElapsedEventHandler(m_pollTimer_Elapsed);
            m_pollTimer.Start();

            m_serialPort = serialPort;
            m_threadForm = threadForm;

            m_serialLayer = null;
            m_debugHardwareLayer = null;

            m_valvimexBusProtocolLayer = null;

            m_valvimexRcpProtocolLayer = null;
            m_debugValvimexRcpProtocolLayer = null;

            m_sequenceLayer = null;
            m_debugSequenceLayer = null;

            m_progressLogger = null;

            m_lastSequenceLayer = null;
            m_lastDebugSequenceLayer = null;

            ////LOWER_BOTTOM_FIRST
            m_sequenceLayer = new SequenceLayer(this.m_threadForm, Blocking : true);
            // Layers are placed relative to ones already added, so the sequence layer goes in
            // first and each lower layer is placed below the previous one. This gives the
            // top-to-bottom order SequenceLayer, RCP, bus, serial.
            AddLayer(m_sequenceLayer, Placement.TOP, null);

            m_valvimexRcpProtocolLayer = new ValvimexRcpProtocolLayer();
            AddLayer(m_valvimexRcpProtocolLayer, Placement.BELOW, m_sequenceLayer);
            m_valvimexBusProtocolLayer = new ValvimexBusProtocolLayer();
            AddLayer(m_valvimexBusProtocolLayer, Placement.BELOW, m_valvimexRcpProtocolLayer);
            m_serialLayer = new SerialLayer(this.m_serialPort);
            AddLayer(m_serialLayer, Placement.BELOW, m_valvimexBusProtocolLayer);

            // Each debug layer is added above the layer it follows, with its own log callback, tag
            // and number.
            m_debugSequenceLayer = new ProtocolDebugLayer(ValvimexFb.seqLogCallback, "SEQ", 0);
            AddLayer(m_debugSequenceLayer, Placement.ABOVE, m_sequenceLayer);
            m_debugValvimexRcpProtocolLayer = new ProtocolDebugLayer(ValvimexFb.rcpLogCallback, "RCP", 1);
            AddLayer(m_debugValvimexRcpProtocolLayer, Placement.ABOVE, m_valvimexRcpProtocolLayer);
            m_debugHardwareLayer = new ProtocolDebugLayer(ValvimexFb.vcomLogCallback, "VCOM", 2);
            AddLayer(m_debugHardwareLayer, Placement.ABOVE, m_serialLayer);
            ////BOTTOM_LOWER_FIRST
        }

        public void SetProgressLogger(SequenceLayer.ProgressLogger progressLogger)
        {
            m_progressLogger = progressLogger;
            m_sequenceLayer.SetProgressLogger(progressLogger);
        }

        public override void HandleTransmit(ProtocolPacket packet)
        {
            base.HandleTransmit(packet);
        }

        public SequenceLayer GetSequenceLayer()
        {
            return m_sequenceLayer;
        }

        /// <summary>
        /// Acts only when the sequence layer is parked; otherwise, including a second call in a
        /// row, nothing changes. The debug layer is re-added after the sequence layer because it is
        /// placed relative to it.
        /// </summary>
        public void EnableSequenceLayer()
        {
            if ((null == m_sequenceLayer) &&
                (null != m_lastSequenceLayer) &&
                (null == m_debugSequenceLayer) &&
                (null != m_lastDebugSequenceLayer))
            {
                ////LOWER_BOTTOM_FIRST
                m_sequenceLayer = m_lastSequenceLayer;
                AddLayer(m_sequenceLayer, Placement.TOP, null);
                m_lastSequenceLayer = null;

                m_debugSequenceLayer = m_lastDebugSequenceLayer;
                AddLayer(m_debugSequenceLayer, Placement.ABOVE, m_sequenceLayer);
                m_lastDebugSequenceLayer = null;
                ////BOTTOM_LOWER_FIRST
            }
        }

        /// <summary>
        /// Parks the sequence layer and its debug layer in the m_last fields and removes both from
        /// the stack. While they are parked, GetSequenceLayer returns null and DoProtocolEvents and
        /// getHealth skip them.
        /// </summary>
        public void DisableSequenceLayer()
        {
            if ((null != m_sequenceLayer) &&
                (null == m_lastSequenceLayer) &&
                (null != m_debugSequenceLayer) &&
                (null == m_lastDebugSequenceLayer))
            {
                ////LOWER_BOTTOM_FIRST
                m_lastSequenceLayer = m_sequenceLayer;
                RemoveLayer(m_sequenceLayer);
                m_sequenceLayer = null;

                m_lastDebugSequenceLayer = m_debugSequenceLayer;
                RemoveLayer(m_debugSequenceLayer);
                m_debugSequenceLayer = null;
                ////BOTTOM_LOWER_FIRST
            }
        }

        /// <summary>
        /// Joins the report of each present layer from top to bottom, one per line, with a trailing
        /// newline after the last.
        /// </summary>
        public string getHealth()
        {
            string health = "";
            if (null != m_sequenceLayer)
            {
                health += m_sequenceLayer.getHealth() + Environment.NewLine;
            }
            if (null != m_valvimexRcpProtocolLayer)
            {
                health += m_valvimexRcpProtocolLayer.getHealth() + Environment.NewLine;
            }
            if (null != m_valvimexBusProtocolLayer)
            {
                health += m_valvimexBusProtocolLayer.getHealth() + Environment.NewLine;
            }
            if (null != m_serialLayer)
            {
                health += m_serialLayer.getHealth() + Environment.NewLine;
            }
            return health;
        }

        /// <summary>
        /// Clears history, then for ms milliseconds (5000 by default) sleeps in 200 ms steps, pumps
        /// UI messages and runs DoProtocolEvents. Any exception is logged and ignored, so it does
        /// not end the wait early. With ms at zero or less the loop does not run.
        /// </summary>
        public void Abort(int ms=5000)
        {
            ClearHistory();
            m_datimAbortUntil = DateTimeOffset.Now + TimeSpan.FromMilliseconds(ms);
            while (DateTimeOffset.Now < m_datimAbortUntil)
            {
                try
                {
                    System.Threading.Thread.Sleep(200);
                    FormFb.myApplicationDoEvents("abort");
                    DoProtocolEvents();
                }
                catch (System.Exception ex)
                {
                    FormFb.sLogText(CLang.tl8("Ignored:", "exception", false) + " " + CLang.tl8(ex.Message, "exception", false), "", -3);
                }
            }
        }

        /// <summary>
        /// Stopping the timer first and restarting it in finally keeps ticks from piling up while
        /// one runs. A tick delivered while a timer-driven DoProtocolEvents is still active returns
        /// at once, leaving the timer stopped until the outer tick's finally restarts it.
        /// </summary>
        private void m_pollTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            m_pollTimer.Stop();
            if (0 != m_nestedPollTimer)
            {
                return;
            }
            m_nestedPollTimer++;
            try
            {
                DoProtocolEvents();
            }
            catch (Exception ex)
            {
                // Mono drops what Elapsed throws (a NAK, a bad frame): the UI thread's exception handler
                // hands it on to the request waiting in SequenceLayer.Transmit, as on Windows.
                Application.OnThreadException(ex);
            }
            finally
            {
                m_pollTimer.Start();
                m_nestedPollTimer--;
            }
        }

        /// <summary>
        /// Both layers are called directly; the sequence layer is skipped while it is currently
        /// disabled.
        /// </summary>
        public void DoProtocolEvents()
        {
            // When set, the progress logger gets "idle" on each call, from the timer and from
            // Abort alike; serial events are handled before sequence events within one pass.
            if (null != m_progressLogger)
            {
                m_progressLogger("idle");
            }
            if (m_serialLayer.HasEvents())
            {
                m_serialLayer.DoSerialEvents();
            }
            if ((null != m_sequenceLayer) && m_sequenceLayer.HasEvents())
            {
                m_sequenceLayer.DoSequenceEvents();
            }
        }

        public void SetDebugOutput(Utils.StringWrapper rpcDebugOutput)
        {
            m_debugValvimexRcpProtocolLayer.SetDebugOutput(rpcDebugOutput);
        }

        /// <summary>
        /// Wraps received bytes in a packet whose body starts at offset 0 and carries the arrival
        /// time. Null data gives an empty packet, and count -1 means everything from start to the
        /// end of the array. More than MAXIMUM_PACKET_LENGTH bytes makes the ProtocolPacket
        /// constructor throw.
        /// </summary>
        public void HandleReceivedBytes(byte[] data = null, int start = 0, int count = -1)
        {
            if (null == data)
            {
                count = 0;
            }
            else if (-1 == count)
            {
                count = data.Length - start;
            }
            ProtocolPacket packet = new ProtocolPacket(count, 0);
            packet.seqInfo = new SequenceLayer.SeqInfo(DateTimeOffset.Now);
            ProtocolPacket.Region region_body = packet.GetBody();
            if (null != data)
            {
                System.Array.Copy(data, start, region_body.bytes, region_body.offset, count);
            }
            HandleReceive(packet);
        }

        /// <summary>
        /// Builds the RCP body as opcode, sequence number, command, then data. Body offset 5 leaves
        /// room for the one-byte RCP header and the four-byte bus header, which both sit before the
        /// body; with no data the body is 3 bytes and the bus frame 11.
        /// </summary>
        public void Send(Byte opcode, Byte command, Byte[] data = null, int start = 0, int count = -1, int timeoutMs = 4 * 1000, SequenceLayer.SeqInfo.ResponseHandler responseHandler = null, SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            if (null == data)
            {
                count = 0;
            }
            else if (-1 == count)
            {
                count = data.Length - start;
            }
            ProtocolPacket packet = new ProtocolPacket(3 + count, 5);
            ProtocolPacket.Region region_body = packet.GetBody();
            packet.seqInfo = new SequenceLayer.SeqInfo(RxTx.Tx, timeoutMs, responseHandler, exceptionHandler);
            region_body.bytes[region_body.offset] = opcode;
            region_body.bytes[region_body.offset + 1] = (byte)packet.seqInfo.UpdateSequenceNumber();
            region_body.bytes[region_body.offset + 2] = command;
            if (null != data)
            {
                System.Array.Copy(data, start, region_body.bytes, region_body.offset + 3, count);
            }
            // The nest and unnest calls stay paired on both the normal and the exception path. On
            // failure the packet's exception handler is called first and can clear rethrow to
            // swallow the error.
            try
            {
                dbg.nest("ValvimexFbProtocolStack.Send HandleTransmit");
                HandleTransmit(packet);
                dbg.unnest("ValvimexFbProtocolStack.Send HandleTransmit");
            }
            catch (System.Exception ex)
            {
                dbg.unnest("ValvimexFbProtocolStack.Send HandleTransmit catch");
                bool rethrow = true;
                packet.seqInfo.CallExceptionHandler(ex, ref rethrow, null, packet);
                if (rethrow)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Sends a single data byte as a one-byte payload.
        /// </summary>
        public void Send(Byte opcode, Byte command, Byte data, int timeoutMs = 4 * 1000, SequenceLayer.SeqInfo.ResponseHandler responseHandler = null, SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            Send(opcode, command, new Byte[1] { data }, 0, -1, timeoutMs, responseHandler, exceptionHandler);
        }

        /// <summary>
        /// Takes opcode and command from the first two bytes of data and the rest as payload. A
        /// given count includes those two bytes, so it is reduced by 2, while -1 still means to the
        /// end of the array.
        /// </summary>
        public void Send(byte[] data, int start = 0, int count = -1, int timeoutMs = 4 * 1000, SequenceLayer.SeqInfo.ResponseHandler responseHandler = null, SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            Send(data[start], data[start + 1], data, start + 2, -1 == count ? -1 : count - 2, timeoutMs, responseHandler, exceptionHandler);
        }

        /// <summary>
        /// Like the array overload but with the opcode given separately: data[start] is the
        /// command, and a given count includes it.
        /// </summary>
        public void Send(Byte opcode, Byte[] data = null, int start = 0, int count = -1, int timeoutMs = 4 * 1000, SequenceLayer.SeqInfo.ResponseHandler responseHandler = null, SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            Send(opcode, data[start], data, start + 1, -1 == count ? -1 : count - 1, timeoutMs, responseHandler, exceptionHandler);
        }
    }
}
