/*
 * Wraps a serial-port protocol stack with typed request builders for one device. Each tx method
 * packs its arguments into a small byte payload and passes it to m_protocolStack.Send with a
 * packet type, a command byte, a timeout and optional response and exception handlers. Addresses
 * and counts go out as little-endian 16-bit values, except the Bluetooth scan start value, which
 * goes high byte first. Incoming bytes go into the stack through rx. Static log callbacks format
 * traffic for FormFb.dbgPrint, IOKEYXY maps key codes to names and grid positions, and Config runs
 * a fixed series of reads that fill its info and EEPROM objects.
 */
using fb_configurator.protocol;
using utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO.Ports;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace fb_configurator
{
    public class ValvimexFb
    {
        /// <summary>
        /// The one protocol stack that every tx, rx, health and abort call in this class goes
        /// through. It is set only in the constructor and nothing here replaces it.
        /// </summary>
        private ValvimexFbProtocolStack m_protocolStack;


        /// <summary>
        /// Builds the protocol stack from the given serial port and control. Nothing is sent here;
        /// the first request goes out only when a tx method is called.
        /// </summary>
        public ValvimexFb(SerialPort serialPort, Control threadForm)
        {
            m_protocolStack = new ValvimexFbProtocolStack(serialPort, threadForm);
        }


        /// <summary>
        /// Default timeout in milliseconds for every tx method and for each recovery request in
        /// Abort. A caller's own timeoutMs overrides it for that call only.
        /// </summary>
        public const int MS_WAIT_AFTER_FIRMWARE_UPDATE = 4000;


        /// <summary>
        /// Turns raw key codes into names joined by separator. Each char is compared as a number
        /// with the byte value of each IOKEYXY entry's ioKey, the first match wins, and a code with
        /// no match becomes "?". For example, codes matching KB_KEY_1 and KB_KEY_ENTER give
        /// "1+Enter", and an empty array gives an empty string.
        /// </summary>
        public static string ioKeyNames(char[] iokeys, string separator = "+")
        {
            string[] keyNames = new string[iokeys.Length];
            for (int i = 0; i < iokeys.Length; i++)
            {
                // Preset to "?" so an unknown code still yields one name, keeping the output in
                // step with the input positions.
                keyNames[i] = "?";
                for (int ii = 0; ii < IOKEYXY.Length; ii++)
                {
                    // Casting the enum to byte compares only its low 8 bits with the key code.
                    if ((byte)IOKEYXY[ii].ioKey == iokeys[i])
                    {
                        keyNames[i] = IOKEYXY[ii].name;
                        break;
                    }
                }
            }
            return String.Join(separator, keyNames);
        }
        /// <summary>
        /// Treats each character of the string as one key code and defers to the char-array
        /// overload.
        /// </summary>
        public static string ioKeyNames(string iokeys, string separator = "+")
        {
            return ioKeyNames(iokeys.ToArray(), separator);
        }


        /// <summary>
        /// Stops the stack's current work, waiting up to ms milliseconds. It then sends a fixed
        /// recovery series of requests and ends by killing any running flash process, which runs
        /// whether or not the recovery requests succeed.
        /// </summary>
        public void Abort(int ms = 5000)
        {
            // Abort the async process
            GetProtocolStack().Abort(ms);

            // Firmware may decide to ignore request to restore after user error
            // We may not know whether or not FB ignores request unless FB tells us,
            // so for safety we'll send a noop after we send part#3 in FB restore
            try
            {
                // Handler for the echo only. It logs the timeout, calls the RTS workaround on the
                // main form when one exists, and sets abort to false so a timed-out echo does not
                // stop the series.
                SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = delegate (Exception exception, ref bool abort,
                    ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    FormFb.sLogText(dravivio.CLang.tl8("Ignoring timeout of echo", "msg_dlg", false));
                    // We only received packet#1, remote end may be waiting for parts #2 and #3, need to cancel request
                    if (FormFb.thisForm != null)
                    {
                        FormFb.thisForm.workaroundRtsEnable();
                    }
                    abort = false;
                };

                txEcho("A noop as a workaround in case the FB ignores this request", MS_WAIT_AFTER_FIRMWARE_UPDATE, null, exceptionHandler);
                // A one-element component array gives a mask equal to TestComponent.EEPROM alone.
                // If this send or any send before it throws, the later sends in the try block are
                // skipped and the empty catch hides the exception.
                txTest(TestCmd.FIRMWARE_RESTORE, new TestComponent[] { TestComponent.EEPROM }, MS_WAIT_AFTER_FIRMWARE_UPDATE);

                // Display release, key unlock and Bluetooth disconnect are sent in this order
                // after the restore request, each with the same default timeout.
                txIoDisplayRelease(MS_WAIT_AFTER_FIRMWARE_UPDATE);
                txIoKeyUnlock(MS_WAIT_AFTER_FIRMWARE_UPDATE);

                txBluetoothDisconnect(MS_WAIT_AFTER_FIRMWARE_UPDATE);
            }
            catch
            {
            }

            // user error-proof in case somebody tries multiple compile/flash to multiple FBs in a run.
            FormFb.killFlashProcess();
        }


        /// <summary>
        /// Returns the stack's health string unchanged.
        /// </summary>
        public string getHealth()
        {
            return m_protocolStack.getHealth();
        }


        /// <summary>
        /// Gives callers the stack itself, for example to reach Send overloads this class does not
        /// wrap.
        /// </summary>
        public ValvimexFbProtocolStack GetProtocolStack()
        {
            return m_protocolStack;
        }
        /// <summary>
        /// Shortcut to the sequence layer owned by the stack.
        /// </summary>
        public SequenceLayer GetSequenceLayer()
        {
            return m_protocolStack.GetSequenceLayer();
        }


        // ==================================== receive ========================================

        // Incoming unexpected bytes as is into arbtirary layer in the protocol stack
        // There's no reason to send as is.
        public void rx(byte[] data, int start = 0, int count = -1)
        {
            // Passes the bytes from start for count bytes, as given by the caller.
            m_protocolStack.HandleReceivedBytes(data, start, count);
        }


        // ==================================== transmit ========================================

        public void txProg(SequenceLayer.Prog prog)
        {
            // The stack receives the result of prog.Copy() and not prog itself, so the caller's
            // object is not the one queued.
            SequenceLayer.Prog txProg = prog.Copy();
            m_protocolStack.HandleTransmit(txProg);
        }


        /// <summary>
        /// Sends raw bytes with no packet type or command byte added here. Start, count and timeout
        /// pass through to Send unchanged, including count -1.
        /// </summary>
        public void tx(byte[] data, int start = 0, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            m_protocolStack.Send(data, start, count, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txEcho(byte[] bytes, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // The whole array goes into an ECHO packet, because start 0 and count -1 are passed to
            // Send.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.ECHO, bytes, 0, -1, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txEcho(string hello, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Code page 28591 (ISO-8859-1) is a single-byte encoding, so the echo payload has
            // exactly one byte per character of hello.
            byte[] helloBytes = Encoding.GetEncoding(28591).GetBytes(hello);
            txEcho(helloBytes, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txTest(TestCmd command, byte componentMask, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // A TEST packet carries two bytes after its type: the command and the component mask.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.TEST, (byte)command, componentMask, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txTest(TestCmd command, TestComponent[] components, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // ORs the components into one bit mask. An empty array gives 0, and repeating a
            // component leaves the mask unchanged; components 0x01 and 0x04 give 0x05.
            byte testComponentMask = 0;
            for (int i = 0; i < components.Length; i++)
            {
                testComponentMask |= (byte)components[i];
            }
            txTest(command, testComponentMask, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txTest(TestCmd command, TestComponent component, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // With a single component, its byte value is the mask itself.
            txTest(command, (byte)component, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txInfo(byte command, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Sends an INFO packet with only the command byte and no payload. This byte overload
            // accepts raw codes that are not in InfoCmd.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.INFO, (byte)command, null, 0, -1, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txInfo(InfoCmd command, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Sends the same packet layout as the byte overload, taking the command from InfoCmd.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.INFO, (byte)command, null, 0, -1, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txRead_eepromConfig(int offset = -1, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // -1 means the value was not given, for both offset and count. Any other value,
            // including 0, is used as given, so the defaults read 117 bytes from offset 0.
            if (-1 == offset)
            {
                offset = 0;
            }
            if (-1 == count)
            {
                count = 117;
            }

            // The read request is three bytes: offset low byte, offset high byte, then count.
            // Offset 0x0106 with count 2 gives 06 01 02. Only the low 8 bits of count are sent, so
            // 300 would go out as 44.
            byte[] readEepromMem = new byte[3];
            readEepromMem[0] = (byte)((offset >> 0) & 0xFF);
            readEepromMem[1] = (byte)((offset >> 8) & 0xFF);
            readEepromMem[2] = (byte)count;
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_CMD, (byte)VcomCmd.READ_EEPROM_CONFIG, readEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }
        /// <summary>
        /// Reads the two config bytes at offset 6 and returns the array they are meant to fill. The
        /// array is returned when txRead_eepromConfig returns, and only the built-in response
        /// handler writes into it. If a caller passes its own responseHandler, this array is never
        /// written and stays {0, 0}.
        /// </summary>
        public byte[] txRead_eepromConfigBrightnessContrast(int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            byte[] brightnessContrast = new byte[2];
            txRead_eepromConfig(6, brightnessContrast.Length, timeoutMs,
                responseHandler != null ? responseHandler : delegate (ProtocolPacket responsePacket)
                {
                    // Reads the response body in order. It discards three single-byte fields and a
                    // 16-bit address, which leaves the reader at the data bytes.
                    ProtocolPacket.Region regionVal = responsePacket.GetBody();
                    Log log = new Byt(regionVal.bytes, regionVal.offset, regionVal.length).To<Log>();
                    log.readToUInt8(); // MI200 noop code
                    log.readToUInt8(); // MI115 function comopnent
                    log.readToUInt8(); // MI115 command code
                    log.readToUInt16(); // address
                    // Copies as many bytes as the array holds, matching the count of 2 requested
                    // above.
                    for (int k = 0; k < brightnessContrast.Length; k++)
                    {
                        brightnessContrast[k] = log.readToUInt8(); // MI200 EEPROM data
                    }
                    return;
                },
                exceptionHandler != null ? exceptionHandler : delegate (Exception ex, ref bool abort,
                    ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    // The default failure handler only logs and leaves abort as the sequence layer
                    // set it.
                    FormFb.dbgPrint("dbg:txRead_eepromConfigBrightnessContrast FAILED");
                }
            );
            return brightnessContrast;
        }


        /// <summary>
        /// Reads the Bluetooth area by explicit offset and count, or by packet index. The request
        /// uses the same three-byte layout as the config read.
        /// </summary>
        public void txRead_eepromBluetooth(int packet = 0, int offset = 0, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            UInt16 skip = 0;
            // The packet index is used only while offset is 0 and count is -1. In that case
            // EepromBluetooth.packet2offsetCount supplies both values; any other offset or count
            // makes the packet argument irrelevant.
            if ((0 == offset) && (-1 == count))
            {
                EepromBluetooth.packet2offsetCount(packet, out offset, out count, out skip);
            }

            byte[] readEepromMem = new byte[3];
            readEepromMem[0] = (byte)((offset >> 0) & 0xFF);
            readEepromMem[1] = (byte)((offset >> 8) & 0xFF);
            // The count derived from the packet index is also cut to one byte.
            readEepromMem[2] = (byte)count;
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_CMD, (byte)VcomCmd.READ_EEPROM_BT, readEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        /// <summary>
        /// Uses the same layout and -1 defaults as txRead_eepromConfig, but for the stored-data
        /// area, reading 32 bytes from offset 0 by default.
        /// </summary>
        public void txRead_eepromStoredData(int offset = -1, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            if (-1 == offset)
            {
                offset = 0;
            }
            if (-1 == count)
            {
                count = 32;
            }

            byte[] readEepromMem = new byte[3];
            readEepromMem[0] = (byte)((offset >> 0) & 0xFF);
            readEepromMem[1] = (byte)((offset >> 8) & 0xFF);
            readEepromMem[2] = (byte)count;
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_CMD, (byte)VcomCmd.READ_EEPROM_STORED_DATA, readEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txWrite_eepromConfig(byte[] mem, int start = 0, int count = -1, UInt16 destinationOffset = 0,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Count -1 means the rest of mem from start; with a 5-byte mem and start 2 that is 3
            // bytes.
            if (-1 == count)
            {
                count = mem.Length - start;
            }

            // The payload is the destination offset, low byte then high byte, followed by the data
            // slice, so its length is 2 + count. Array.Copy throws before anything is sent if
            // start + count runs past mem.
            byte[] writeEepromMem = new byte[2 + count];
            writeEepromMem[0] = (byte)((destinationOffset >> 0) & 0xFF);
            writeEepromMem[1] = (byte)((destinationOffset >> 8) & 0xFF);
            Array.Copy(mem, start, writeEepromMem, 2, count);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_WRITE, (byte)VcomCmd.WRITE_EEPROM_CONFIG, writeEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }
        /// <summary>
        /// Writes brightness then contrast as two bytes at config offset 6, where
        /// txRead_eepromConfigBrightnessContrast reads them. Each value is cast to byte, so only
        /// its low 8 bits are sent; 300 becomes 44.
        /// </summary>
        public void txWrite_eepromConfigBrightnessContrast(int brightness, int contrast,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            byte[] brightnessContrast = new byte[2];
            brightnessContrast[0] = (byte)brightness;
            brightnessContrast[1] = (byte)contrast;
            txWrite_eepromConfig(
                brightnessContrast,
                0,
                -1,
                6,
                timeoutMs,
                responseHandler != null ? responseHandler : delegate (ProtocolPacket responsePacket)
                {
                    // The default handler reads and discards the reply's three header fields, its
                    // address and its written-byte count, and passes nothing back to the caller.
                    ProtocolPacket.Region regionVal = responsePacket.GetBody();
                    Log log = new Byt(regionVal.bytes, regionVal.offset, regionVal.length).To<Log>();
                    log.readToUInt8(); // MI200 noop code
                    log.readToUInt8(); // MI115 function comopnent
                    log.readToUInt8(); // MI115 command code
                    log.readToUInt16(); // address
                    log.readToUInt8(); // bytes written
                    return;
                },
                exceptionHandler != null ? exceptionHandler : delegate (Exception ex, ref bool abort,
                    ProtocolPacket responsePacket, ProtocolPacket requestPacket)
                {
                    // On failure, the default handler only logs.
                    FormFb.dbgPrint("dbg:txWrite_eepromConfigBrightnessContrast FAILED");
                }
            );
        }


        /// <summary>
        /// Here offset indexes into mem, while destinationOffset is the EEPROM address the data
        /// goes to.
        /// </summary>
        public void txWrite_eepromBluetooth(byte[] mem, int packet = 0, int offset = 0, int count = -1, UInt16 destinationOffset = 0,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // The packet lookup runs only when offset, count and destinationOffset are all at
            // their defaults; it then sets the source offset, count and destination from the
            // packet index. If only count is -1, the else branch takes the rest of mem from offset
            // instead.
            if ((0 == offset) && (-1 == count) && (0 == destinationOffset))
            {
                EepromBluetooth.packet2offsetCount(packet, out offset, out count, out destinationOffset);
            }
            else if (-1 == count)
            {
                count = mem.Length - offset;
            }

            // The payload is 2 + count bytes: the destination low byte, its high byte, then the
            // slice of mem.
            byte[] writeEepromMem = new byte[2 + count];
            writeEepromMem[0] = (byte)((destinationOffset >> 0) & 0xFF);
            writeEepromMem[1] = (byte)((destinationOffset >> 8) & 0xFF);

            Array.Copy(mem, offset, writeEepromMem, 2, count);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_WRITE, (byte)VcomCmd.WRITE_EEPROM_BT, writeEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        /// <summary>
        /// Uses the same payload layout and count rule as txWrite_eepromConfig, but for the
        /// stored-data area.
        /// </summary>
        public void txWrite_eepromStoredData(byte[] mem, int start = 0, int count = -1, UInt16 destinationOffset = 0,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            if (-1 == count)
            {
                count = mem.Length - start;
            }

            byte[] writeEepromMem = new byte[2 + count];
            writeEepromMem[0] = (byte)((destinationOffset >> 0) & 0xFF);
            writeEepromMem[1] = (byte)((destinationOffset >> 8) & 0xFF);
            Array.Copy(mem, start, writeEepromMem, 2, count);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_WRITE, (byte)VcomCmd.WRITE_EEPROM_STORED_DATA, writeEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        /// <summary>
        /// Clears count bytes in the config area starting at destinationOffset. The four-byte
        /// payload is offset low, offset high, count low, count high.
        /// </summary>
        public void txClear_eepromConfig(UInt16 destinationOffset = 0, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            if (-1 == count)
            {
                // By default the count runs up to 117; destinationOffset 100 gives 17, sent as 64
                // 00 11 00. An offset above 117 makes the count negative, and its two low bytes
                // are sent as they are, so -3 becomes FD FF.
                count = 117 - destinationOffset;
            }

            byte[] clearEepromMem = new byte[4];
            clearEepromMem[0] = (byte)((destinationOffset >> 0) & 0xFF);
            clearEepromMem[1] = (byte)((destinationOffset >> 8) & 0xFF);
            clearEepromMem[2] = (byte)((count >> 0) & 0xFF);
            clearEepromMem[3] = (byte)((count >> 8) & 0xFF);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_CLEAR, (byte)VcomCmd.CLEAR_EEPROM_CONFIG, clearEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txClear_eepromBluetooth(UInt16 destinationOffset = 0, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            if (-1 == count)
            {
                // The Bluetooth default runs up to 10004. From offset 0 the count is 10004 =
                // 0x2714, sent as 14 27, so both count bytes are needed here.
                count = 10004 - destinationOffset;
            }

            byte[] clearEepromMem = new byte[4];
            clearEepromMem[0] = (byte)((destinationOffset >> 0) & 0xFF);
            clearEepromMem[1] = (byte)((destinationOffset >> 8) & 0xFF);
            clearEepromMem[2] = (byte)((count >> 0) & 0xFF);
            clearEepromMem[3] = (byte)((count >> 8) & 0xFF);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_CLEAR, (byte)VcomCmd.CLEAR_EEPROM_BT, clearEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txClear_eepromStoredData(UInt16 destinationOffset = 0, int count = -1, int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            if (-1 == count)
            {
                // The stored-data default runs up to 32, so from offset 0 the count is 32, sent as
                // 20 00.
                count = 32 - destinationOffset;
            }

            byte[] clearEepromMem = new byte[4];
            clearEepromMem[0] = (byte)((destinationOffset >> 0) & 0xFF);
            clearEepromMem[1] = (byte)((destinationOffset >> 8) & 0xFF);
            clearEepromMem[2] = (byte)((count >> 0) & 0xFF);
            clearEepromMem[3] = (byte)((count >> 8) & 0xFF);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_CLEAR, (byte)VcomCmd.CLEAR_EEPROM_STORED_DATA, clearEepromMem, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // Used for @FB user's infrared communications (default function)
        public void txInfraredSend(UInt16 destination, byte[] mem, int start = 0, int count = -1,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // Count -1 sends the rest of mem from start.
            if (-1 == count)
            {
                count = mem.Length - start;
            }

            // The payload is the 16-bit destination, little-endian, followed by the data slice. It
            // goes out as VCOM_DATA with command byte 1.
            byte[] cmd = new byte[2 + count];
            cmd[0] = (byte)((destination >> 0) & 0xFF);
            cmd[1] = (byte)((destination >> 8) & 0xFF);
            Array.Copy(mem, start, cmd, 2, count);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_DATA, 1, cmd, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // Used for dCS communications
        public void txIrdaSend(UInt16 destination, byte[] mem, int start = 0, int count = -1,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            if (-1 == count)
            {
                count = mem.Length - start;
            }

            byte[] cmd = new byte[2 + count];
            cmd[0] = (byte)((destination >> 0) & 0xFF);
            cmd[1] = (byte)((destination >> 8) & 0xFF);
            Array.Copy(mem, start, cmd, 2, count);
            // Uses the same payload layout as txInfraredSend; only the packet type differs,
            // VCOM_IRDA instead of VCOM_DATA.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_IRDA, 1, cmd, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txBluetoothInit(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // All Bluetooth requests share packet type VCOM_BT and differ by the literal command
            // byte: 1 here, 2 scan, 4 connect, 5 disconnect, 6 send, 7 receive and 8 status.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 1, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }
        public void txBluetoothScan(
            UInt16 startVehicle = 0,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // A nonzero startVehicle goes out as two bytes, high byte first, the reverse of the
            // offsets elsewhere in this class; 0x0102 is sent as 01 02. A value of 0 sends the
            // scan with no payload, so 0 itself is never transmitted.
            if (startVehicle != 0)
            {
                byte[] cmd = new byte[2];
                cmd[0] = (byte)(((startVehicle >> 8) & 0xFF) >> 0);
                cmd[1] = (byte)(((startVehicle >> 0) & 0xFF) >> 0);
                m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 2, cmd, 0, -1,
                    timeoutMs, responseHandler, exceptionHandler);
            }
            else
            {
                m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 2, null, 0, -1,
                    timeoutMs, responseHandler, exceptionHandler);
            }
        }


        public void txBluetoothConnect(string fb_uuid, string dcs_uuid,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // fb_uuid becomes one byte per character. dcs_uuid is converted by
            // EepromBluetooth.str2dcsUuid rather than encoded as text.
            byte[] fb_uuidBytes = Encoding.GetEncoding(28591).GetBytes(fb_uuid);
            byte[] dcs_uuidBytes = EepromBluetooth.str2dcsUuid(dcs_uuid);

            // The payload has a fixed length of 30 bytes. Bytes 0-13 hold fb_uuid and bytes 14-29
            // hold the dcs bytes; longer inputs are cut to 14 and 16 bytes.
            byte[] cmd = new byte[14 + 16];
            // Every byte is set to zero first, so a shorter UUID leaves zeros in the rest of its
            // field.
            for (int i = 0; i < cmd.Length; i++)
            {
                cmd[i] = (byte)'\0';
            }
            Array.Copy(fb_uuidBytes, 0, cmd, 0, Math.Min(14, fb_uuidBytes.Length));
            Array.Copy(dcs_uuidBytes, 0, cmd, 14, Math.Min(16, dcs_uuidBytes.Length));

            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 4, cmd, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txBluetoothDisconnect(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Command 5 with no payload. Abort sends this as its last recovery request.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 5, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txBluetoothSend(byte dcsFcn, byte[] mem, int start = 0, int count = -1,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Count -1 sends the rest of mem from start.
            if (-1 == count)
            {
                count = mem.Length - start;
            }

            // The payload is the dcsFcn byte followed by the data slice, so its length is 1 +
            // count.
            byte[] cmd = new byte[1 + count];
            cmd[0] = dcsFcn;
            Array.Copy(mem, start, cmd, 1, count);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 6, cmd, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txBluetoothReceive(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Command 7 with no payload; any data the device returns reaches the caller only
            // through responseHandler.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 7, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        public void txBluetoothStatus(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // Command 8 with no payload.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.VCOM_BT, 8, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O disp = User can control the display screen
        public enum DisplayMode : byte
        {
            /// <summary>
            /// Values run from NORMAL = 0 to INVERT = 6. EMPTY is an alias equal to NAND (3) and
            /// FULL is an alias equal to OR (4), so once cast to a byte they cannot be told apart
            /// from those two.
            /// </summary>
            NORMAL,
            XOR,
            AND,
            NAND, // default KB_DISP_ERASE
            OR,
            NOR,
            INVERT,
            EMPTY = NAND,
            FULL = OR
        }


        // OUTPUT: I/O disp = User can control the display screen
        public enum DisplayExtMode : byte
        {
            /// <summary>
            /// Values run from NORMAL = 0 to NOR = 9. XOR and NOR have different numbers here than
            /// in DisplayMode, so one enum cannot be cast to the other.
            /// </summary>
            NORMAL,
            AUTO_WRAP,
            CENTERED,
            FLUSH_RIGHT,
            UNDERLINE,
            CROSSED,
            LOWER_CASE,
            UPPER_CASE,
            XOR,
            NOR
        }


        // OUTPUT: I/O Disp
        public void txIoDisplayClear(DisplayMode mode = DisplayMode.NORMAL,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // This overload sends only the mode byte. The overload below adds a page byte after
            // it, so the two requests differ only by payload length, 1 byte against 2.
            byte[] xx = new byte[1];
            xx[0] = (byte)mode;
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.DISP, xx, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoDisplayClear(byte page, DisplayMode mode = DisplayMode.NORMAL,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            byte[] xx = new byte[2];
            xx[0] = (byte)mode;
            xx[1] = page;
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.DISP, xx, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O Disp
        public void txIoDisplayRelease(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // DISP_RELEASE with no payload; Abort also sends this during recovery.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.DISP_RELEASE, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O Disp
        public void txIoDisplayPrint(byte page, byte col, string text, DisplayMode mode = DisplayMode.NORMAL, DisplayExtMode extMode = DisplayExtMode.NORMAL,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // The payload is mode, extMode, page, col, the text bytes, then a closing 0. For "Hi"
            // that is 4 + 2 + 1 = 7 bytes. Because code page 28591 gives one byte per character,
            // the text exactly fills the text.Length slots before the 0.
            byte[] text2 = System.Text.Encoding.GetEncoding(28591).GetBytes(text);
            byte[] xx = new byte[4 + text.Length + 1];
            xx[0] = (byte)mode;
            xx[1] = (byte)extMode;
            xx[2] = page;
            xx[3] = col;
            text2.CopyTo(xx, 4);
            xx[xx.Length - 1] = 0;

            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.DISP_STRING, xx, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O Disp
        public void txIoDisplayLogo(DisplayMode mode = DisplayMode.NORMAL,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // Uses the Send overload that takes a single payload byte, here the display mode.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.DISP_LOGO, (byte)mode,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O Key
        public void txIoKeyState(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // N.B. FB periodically sends button status in I/O_KEY_STATE
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.KEY_STATE, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O Key
        public void txIoSimulateKey(char[] keys,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // Each key char becomes one byte, so the payload lists one code per key in the order
            // given. These are the same codes ioKeyNames matches against IOKEYXY.
            byte[] keys2 = System.Text.Encoding.GetEncoding(28591).GetBytes(keys);
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.KEY_SIMULATION, keys2, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoSimulateKey(char key,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // Wraps the single key in a one-element array and sends it through the array overload.
            txIoSimulateKey(new char[] { key }, timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: I/O Key
        public void txIoKeyUnlock(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // KEY_UNLOCK with no payload; Abort also sends this during recovery.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)IoCmd.KEY_UNLOCK, null, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }


        // OUTPUT: IR/IrDA LED1, IR/IrDA LED2
        public void txIoLed(IoCmd ledOnOffToggle, IoLed[] leds,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // The command byte is the IoCmd value passed in, and each LED follows as one byte. An
            // empty array sends the command with an empty payload.
            byte[] ledsBytes = new byte[leds.Length];
            for (int i = 0; i < leds.Length; i++)
            {
                ledsBytes[i] = (byte)leds[i];
            }
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)ledOnOffToggle, ledsBytes, 0, -1,
                timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOn(IoLed[] leds,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // The On, Off and Toggle array wrappers differ only in the IoCmd they fix.
            txIoLed(IoCmd.LED_ON, leds, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOff(IoLed[] leds,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            txIoLed(IoCmd.LED_OFF, leds, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedToggle(IoLed[] leds,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            txIoLed(IoCmd.LED_TOGGLE, leds, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txIoLed(IoCmd ledOnOffToggle, IoLed led,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            // With a single LED, the Send overload that takes one payload byte is used, so the
            // request matches a one-element array.
            m_protocolStack.Send((byte)ValvimexFbProtocolStack.pktType.IO_CMD, (byte)ledOnOffToggle, (byte)led,
                timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOn(IoLed led,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            txIoLed(IoCmd.LED_ON, led, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOff(IoLed led,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            txIoLed(IoCmd.LED_OFF, led, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedToggle(IoLed led,
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null)
        {
            txIoLed(IoCmd.LED_TOGGLE, led, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txIoLedOnRed(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            // The fixed-colour shortcuts for Red, Green and Blue all go through the single-LED
            // overload with the matching IoCmd.
            txIoLed(IoCmd.LED_ON, IoLed.Red, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOffRed(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_OFF, IoLed.Red, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedToggleRed(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_TOGGLE, IoLed.Red, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txIoLedOnGreen(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_ON, IoLed.Green, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOffGreen(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_OFF, IoLed.Green, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedToggleGreen(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_TOGGLE, IoLed.Green, timeoutMs, responseHandler, exceptionHandler);
        }


        public void txIoLedOnBlue(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_ON, IoLed.Blue, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedOffBlue(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_OFF, IoLed.Blue, timeoutMs, responseHandler, exceptionHandler);
        }
        public void txIoLedToggleBlue(
            int timeoutMs = MS_WAIT_AFTER_FIRMWARE_UPDATE,
            SequenceLayer.SeqInfo.ResponseHandler responseHandler = null,
            SequenceLayer.SeqInfo.ExceptionHandler exceptionHandler = null
        )
        {
            txIoLed(IoCmd.LED_TOGGLE, IoLed.Blue, timeoutMs, responseHandler, exceptionHandler);
        }


        // ==================================== receive ========================================


        public static SequenceLayer.SeqInfo.ExceptionHandler sExNeverAbort = delegate (Exception exception, ref bool abort,
            ProtocolPacket responsePacket, ProtocolPacket requestPacket)
        {
            // Shared handler that only sets abort to false and does not log. Pass it where a
            // failed request should not stop the steps after it.
            abort = false;
        };


        // ==================================== protocol logging ========================================

        public static void vcomLogCallback(string protocolName, int indent, Utils.StringWrapper debugOutput, object[] pars,
            RxTx rxTx,
            ProtocolPacket packet
        )
        {
            // Repeats '<' for received packets or '>' otherwise, indent times. For example, indent
            // 2 on Rx with protocol name "vcom" starts the line with "<<vcom/Rx".
            string str3 = "";
            for (int i = 0; i < indent; i++)
            {
                str3 = str3 + (RxTx.Rx == rxTx ? '<' : '>');
            }
            string str4 = string.Format("{0}{1}/{2}", str3, protocolName, rxTx);
            // Dumps the whole packet, from byte 0 for GetLength() bytes, through Utils.hexString.
            str4 += " " + Utils.hexString(packet.Get(), 0, packet.GetLength(), -1, "", " ", "0x");
            FormFb.dbgPrint(str4);
            if (debugOutput != null)
            {
                // Appends the line to debugOutput only when a collector is supplied; dbgPrint
                // always runs.
                debugOutput.s += str4 + Environment.NewLine;
            }
        }


        public static void rcpLogCallback(string protocolName, int indent, Utils.StringWrapper debugOutput, object[] pars,
            RxTx rxTx,
            ProtocolPacket packet
        )
        {
            string str3 = "";
            for (int i = 0; i < indent; i++)
            {
                str3 = str3 + (RxTx.Rx == rxTx ? '<' : '>');
            }
            // Unlike the vcom callback, this one does not hex-dump the packet. It decodes only the
            // body through Log.readToStr and passes the direction in.
            string msg = string.Format("{0}{1}/", str3, protocolName);
            ProtocolPacket.Region region = packet.GetBody();
            Log log = new Byt(region.bytes, region.offset, region.length).To<Log>();
            msg += log.readToStr(rxTx);
            
            FormFb.dbgPrint(msg);
            if (debugOutput != null)
            {
                debugOutput.s += msg + Environment.NewLine;
            }
        }


        public static void seqLogCallback(string protocolName, int indent, Utils.StringWrapper debugOutput, object[] pars,
            RxTx rxTx,
            ProtocolPacket packet
        )
        {
            // Builds the line in one of four ways: a scheduled program, an unexpected last-program
            // packet, a response paired with its request and timing, or a packet that has no
            // request to pair with.
            string str3 = "";
            for (int i = 0; i < indent; i++)
            {
                str3 = str3 + (RxTx.Rx == rxTx ? '<' : '>');
            }
            string str4 = str3 + string.Format("{0}{1}", str3, protocolName);
            if (packet.seqInfo.Is(RxTx.Prog))
            {
                SequenceLayer.Prog prog = (SequenceLayer.Prog)packet;
                // The step count is packetList.Count - 1, so a program list of 4 packets is
                // reported as 3 steps.
                str4 += " " + string.Format("scheduled seq#{2} of {0} steps: {1}", prog.packetList.Count - 1, prog.title, prog.seqInfo.GetSequenceNumber());
            }
            else if (packet.seqInfo.Is(RxTx.ProgLast))
            {
                SequenceLayer.Prog prog = (SequenceLayer.Prog)packet;
                str4 += " unexpected ";
                str4 += string.Format("scheduled seq#{2} of {0} steps: {1}", prog.packetList.Count - 1, prog.title, prog.seqInfo.GetSequenceNumber());
            }
            else if ((RxTx.Rx == rxTx) && (packet.seqInfo.GetRequestPacket() != null))
            {
                // This branch runs only for a received packet that has a request attached. It adds
                // the response time from seqInfo, then the request body decoded as Tx, then "==>",
                // then the response body.
                str4 += " took " + packet.seqInfo.GetResponseMs(null).ToString() + " ms";
                // ExtractHeader(5) and ExtractTrailer(3) are called on the request before GetBody
                // is read from it.
                packet.seqInfo.GetRequestPacket().ExtractHeader(5);
                packet.seqInfo.GetRequestPacket().ExtractTrailer(3);
                ProtocolPacket.Region regionReq = packet.seqInfo.GetRequestPacket().GetBody();
                Log logReq = new Byt(regionReq.bytes, regionReq.offset, regionReq.length).To<Log>();
                str4 += " " + logReq.readToStr(RxTx.Tx);
                str4 += " ==>";

                ProtocolPacket.Region regionRsp = packet.GetBody();
                Log logRsp = new Byt(regionRsp.bytes, regionRsp.offset, regionRsp.length).To<Log>();
                str4 += " " + logRsp.readToStr(rxTx);
            }
            else   // rogue packet
            {
                // A sent packet without a request is logged as scheduled; a received one is logged
                // as an unexpected response.
                if (RxTx.Tx == rxTx)
                {
                    str4 += " scheduled";
                }
                else
                {
                    str4 += " unexpected response";
                }
                ProtocolPacket.Region region = packet.GetBody();
                Log log = new Byt(region.bytes, region.offset, region.length).To<Log>();
                str4 += " " + log.readToStr(rxTx);
            }
            if (debugOutput != null)
            {
                debugOutput.s += str4 + Environment.NewLine;
            }
            FormFb.dbgPrint(str4);
        }


        // ==================================== VALVIMEX-specific ========================================


        public struct IoKeyXY
        {
            /// <summary>
            /// Each IOKEYXY entry pairs a key code with its display name and an x,y grid position.
            /// The table has 18 entries, with x from 0 to 2 and y from 0 to 5, and ioKeyNames scans
            /// it in order.
            /// </summary>
            public IoKey ioKey;
            public string name;
            public int x;
            public int y;
        }
        // MSB   1  0  SHIFT
        //   5  4  3  CTRL
        //  F3 F2 F1  ALT
        // Esc Up  6  7
        // Dn 9 8 ENT
        // On 2 1 0  LSB
        // major  x,y = onpc,near
        // minor  y,x = onpc,far
        public static IoKeyXY[] IOKEYXY = new IoKeyXY[]
        {
            new IoKeyXY() { ioKey = IoKey.KB_KEY_0, name="0", x=1, y=0 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_1, name="1", x=0, y=3 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_2, name="2", x=1, y=3 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_3, name="3", x=2, y=3 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_4, name="4", x=0, y=2 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_5, name="5", x=1, y=2 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_6, name="6", x=2, y=2 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_7, name="7", x=0, y=1 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_8, name="8", x=1, y=1 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_9, name="9", x=2, y=1 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_F1, name="F1", x=0, y=5 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_F2, name="F2", x=1, y=5 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_F3, name="F3", x=2, y=5 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_HASH_ON, name="On", x=0, y=0 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_UP, name="Up", x=1, y=4 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_DOWN, name="Down", x=2, y=4 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_ENTER, name="Enter", x=2, y=0 },
            new IoKeyXY() { ioKey = IoKey.KB_KEY_ESC, name="Esc", x=0, y=4 },
        };


        /// <summary>
        /// Bundles the info object and the three EEPROM area objects, all built on one ValvimexFb,
        /// and records the outcome of the last txGet run.
        /// </summary>
        public class Config
        {
            private ValvimexFb m_fb;
            /// <summary>
            /// True only after every read in txGet has returned without throwing. It is reset to
            /// false at the start of each run and set back to false on failure.
            /// </summary>
            public bool doneGet = false;
            public string error = "";
            public Exception exceptionGet = null;
            public Info info;
            public EepromConfig eepromConfig;
            public EepromBluetooth eepromBluetooth;
            public EepromStoredData eepromStoredData;

            /// <summary>
            /// Every part receives the same ValvimexFb, so all of their requests share one protocol
            /// stack.
            /// </summary>
            public Config(ValvimexFb fb)
            {
                m_fb = fb;
                info = new Info(m_fb);
                eepromConfig = new EepromConfig(m_fb);
                eepromBluetooth = new EepromBluetooth(m_fb);
                eepromStoredData = new EepromStoredData(m_fb);
            }

            /// <summary>
            /// Runs five reads in a fixed order: EEPROM config, Bluetooth packet 0, all Bluetooth
            /// data, stored data, then info. Any exception stops the series, and the reads after it
            /// are not run.
            /// </summary>
            public void txGet(string title = "get config")
            {
                // Clears the previous run's result so a stale error or exception is not mistaken
                // for this run's.
                error = "";
                doneGet = false;
                exceptionGet = null;
                try
                {
                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} dbg:get config/{1} - eepromConfig", DateTime.Now, title));
                    eepromConfig.txGetConfig("get EEPROM config");

                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} dbg:get config/{1} - eepromBluetooth Packet0", DateTime.Now, title));
                    eepromBluetooth.txGetBtPacket0("get EEPROM bluetooth packet0");

                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} dbg:get config/{1} - eepromBluetooth All", DateTime.Now, title));
                    eepromBluetooth.txGetBtAll("get EEPROM bluetooth");

                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} dbg:get config/{1} - eepromStoredData", DateTime.Now, title));
                    eepromStoredData.txGetStoredData("get EEPROM StoredData");

                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} dbg:get config/{1} - info", DateTime.Now, title));
                    info.txGetInfo("get INFO");

                    FormFb.dbgPrint(string.Format("{0:yyyy-MM-dd HH:mm:ss.fff} dbg:get config/{1} - done", DateTime.Now, title));
                    FormFb.dbgPrint(title + " done");
                    doneGet = true;
                    exceptionGet = null;
                }
                catch (Exception ee)
                {
                    // On failure, it records the exception and an error naming title, logs the
                    // error, and rethrows with throw so the caller sees the original exception.
                    doneGet = false;
                    exceptionGet = ee;
                    error = title + " FAILED";
                    FormFb.dbgPrint(error);
                    throw;
                }
            }
        }
    }
}
