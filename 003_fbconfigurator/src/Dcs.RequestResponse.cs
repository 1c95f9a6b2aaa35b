namespace fb_configurator {
    using System;
    using utility;
    using System.Collections.Generic;
    using System.IO.Ports;
    using System.Linq;

    // DCS states here all the stuff that is needed to interoperate with and to configure the DCS.
    // The DCS can (and should) be operated by using only this class.
    // Everything else is intended to support this class. If possible stick to keep it this way.
    public partial class Dcs {
        // Request handling
        public Dcs.Response  response = new Dcs.Response();
        // data from the Tasks
        private uint logDwnAddr =   0x20;
        private byte logDwnLen  =      1;
        private uint   logStartAddr =   0x20;
        private uint   logEndAddr   = 0x2A840;
        private byte[]  FirmwareAllBlk = new byte[Dcs.Command.FW_BLOCKS * Dcs.Command.FW_BYTES_PER_BLOCK];
        private byte[]  EepAllPg       = new byte[Dcs.Command.EEP_PAGES * Dcs.Command.EEP_BYTES_PER_PAGE];
        private byte[]  TabAllBlk      = new byte[140160];
        private byte[]  DataAllBlk     = new byte[61200]; // incl. Versionsinformationen

        // DCS configuration
        public Dcs.Config  config = new Dcs.Config();
        public string taskInfo = "";

        // Tasklist
        private List<Dcs.Tasks> taskList = new List<Dcs.Tasks>();

        /**
         * STATIC variables
         */
        public static uint   wantedFrmwCRC32  = 0;
        public static string wantedUuid_base = "";
        public static string wantedUuid_dcs  = "";
        public static ushort wantedDcsFahrzeugnummer  = ushort.MaxValue;
        public static string wantedUuid_fzg  = "ffffff";
        public static string[] wantedUuid_mobil  = null;
        public static string wantedDcsProduktname = "";
        public static uint   wantedDcsArtikelnummer = 0;
        public static uint   wantedDcsLeiterplattenArtikelnummer = 0;
        public static uint   wantedDcsSeriennummer = 0;
        public static string wantedDcsProduktionsdatum = "";

        /// <summary>
        /// taskStop() runs at construction so the task state starts cleared.
        /// </summary>
        public Dcs() {
            this.taskStop();
        }
        ~Dcs() { // Destruktor
            frmwBuff = null;
        }

#region dcs_communication
// //////////////////////////////////////////////////////////////////////////////////////////////               
//   dcs communication (using dcs protocol)
// //////////////////////////////////////////////////////////////////////////////////////////////           
#region sub-classes
        /**
        * The DCS class Request does all the wrapping and the handling of requests, that are to be sent to the dcs/device.
        *
        * When a Request is constructed or prepared, it prepares the new content and encodes it directly.
        * The encoding embedds the content in the data frame, that the device (DCS) is capable to interpret.
        * Writing an encoded request to the serial connection to the device is called "transmitting the specified command".
        * The data for transmission can be extracted by request.tx().
        */
        public class Request {
            // Error (of Request process)
            public  Error   error; // created and/or modified by Response::decoding and Request::encoding
            // Timestamp (order of creation)
            public  System.DateTime dateTime = DateTime.Now;
            // command
            public  Dcs.Command command = null;
            // out buffer (described as a command.Prepare() argument)
            public  byte[]  outBuff = new byte[512];
            public  int     outBuffLen = 0;
            // USB request
            private byte[]  usbOutBuff = new byte[1024];
            private int     usbOutBuffLen = 0;
            // Response handler (FB specific special)
            public delegate void ResponseHandler(Dcs.Response response);
            public  ResponseHandler responseHandler = null;
            private bool encoded = false;

            // request handling
            private Request() {} // provide New()

            /**
             * The function returns the outBuff, the bytes to transmit.
             * Call encode() in advance!
             *
             * @return  outBuff
             */
            public byte[] tx() {
                // Returns a copy sized to the framed length, so callers cannot change the encoded
                // frame; it is empty until encode() has succeeded.
                byte[] tx_bytes = new byte[usbOutBuffLen];
                Array.Copy(usbOutBuff, 0, 
                    tx_bytes, 0,
                    tx_bytes.Length);
                return tx_bytes;
            }
            
            /**
             * The function provides better usability by wrapping the underlying control protocol.
             * Independent of this function it is mandatory to assert the error state of this Request.
             *
             * @return  true for success, false otherwise
             */
            public bool encode() {
                // A failed prepare() leaves error set, so nothing is framed and tx() then returns
                // an empty array because usbOutBuffLen stays 0.
                if (Error.OK != this.error) {
                    return false;
                }
                // Guards against a second call appending the CRC twice; the constructor already
                // calls encode(), so later calls only return the cached result.
                if (true == this.encoded) {
                    return true;
                }
                UInt32 idx; // (index)
                // CRC covers only the unframed payload; it is appended high byte first, so outBuff
                // must have two spare bytes beyond outBuffLen or the writes overflow the 512-byte
                // buffer.
                UInt16 crc = Utils.crcCalculate(this.outBuff, 0, this.outBuffLen, 0); // FB specific checksumm in connection with DCS
                // add checksum to outBuff
                this.outBuff[this.outBuffLen++] = (byte)((crc >> 8) & 0xFF);
                this.outBuff[this.outBuffLen++] = (byte)((crc >> 0) & 0xFF);

                // add header bytes to usbOutBuff
                this.usbOutBuff[0] = Dcs.STX;
                this.usbOutBuffLen = 1;

                // add bytes and escape bytes
                for (idx=0; idx<this.outBuffLen && this.usbOutBuffLen < Dcs.USB_BUFF_LEN; idx++) {
                    Byte       nextOutByte = this.outBuff[idx];
                    if (   Dcs.STX == nextOutByte
                        || Dcs.ETX == nextOutByte
                        || Dcs.ESC == nextOutByte) {
                        // The length is checked before each write so a payload that escapes many
                        // bytes cannot run past USB_BUFF_LEN; an overlong frame is caught by the
                        // missing room for ETX below.
                        if (this.usbOutBuffLen < Dcs.USB_BUFF_LEN) {
                            this.usbOutBuff[this.usbOutBuffLen++] = Dcs.ESC;
                        }
                    }
                    if (this.usbOutBuffLen < Dcs.USB_BUFF_LEN) {
                        this.usbOutBuff[this.usbOutBuffLen++] = nextOutByte;
                    }
                }
                // add trailing header bytes to usbOutBuff
                if (this.usbOutBuffLen < Dcs.USB_BUFF_LEN) {
                    this.usbOutBuff[this.usbOutBuffLen++] = Dcs.ETX;
                } else {
                    this.error = Error.REQUEST_EXCEEDS_BUFER;
                    return false;
                }
                this.encoded = true;
                return Error.OK == this.error;
            }
            
            /**
            * Creates a new DCS request    
            *
            * @param   command   The command to be transmitted.
            * @param   args      The command's argument(s), that matches the request definition.
            * @param   responseHandler  Optional function, that is called after the response is processed properly.
            *                    (e.g. Fahrzeugnummer -> uuid if Fahrzeug is used)
            */                
            public Request(Command command, object[] args, ResponseHandler responseHandler = null) {
                // prepare() must run before the handler is stored and before encode(), because
                // encode() reads outBuff and error set by prepare().
                this.command = command;
                this.prepare(args);
                this.responseHandler = responseHandler;
                this.encode();
            }            
            // prepare a new DCS request
            private void prepare(object[] args) {
                byte[] command_data = null;
                // command.prepare() sets the error; a null command_data with no error still yields
                // an empty payload that gets only the CRC and framing.
                this.error = this.command.prepare(ref command_data, args);
                if (command_data != null) {
                    // copy content of command_data to out_buff
                    this.outBuffLen = command_data.Length;
                    Array.Copy(command_data, 0, this.outBuff, 0, this.outBuffLen);
                } else {
                    // just set the content length to zero
                    this.outBuffLen = 0;
                }
            }

            /**
            * Converts errors to human readable strings
            *
            * @return  a string with converted errors
            */
            public string errorToString() {
                string toString = "";
                if (Dcs.Error.OK != this.error) {
                    toString += string.Format(Dcs.tl8("Error {0} detected", "dcs") + " "
                        , this.error);
                }
                return toString;
            }
        }
        
        //
        //
        public class Response {
            // Error (of Repsonse process)
            public  Error   error = Error.OK;
            public  System.DateTime dateTime = DateTime.Now;

            // parts of response, that depend on the raw data
            public int  err = -1;      // err byte (if error is indicated in answer, like in ERR_ANS, ERROR_ANS, FAKE_ANS)
            public string errMsg = "no error byte available in this response";
            public int  stat = -1;     // status byte (if status is indicated in answer, like in STAT_ANS)
            public string statMsg = "no status byte available in this response";
            // USB buffer and it length (filled by rx())
            private byte[]  usbInBuff = new byte[1024];
            private int     usbInBuffLen = 0;
            // decoded USB response frame (filled by decoding())
            public int      inBuffLen;
            public byte[]   inBuff = new byte[512];

            // prepare Rx handling of DCS command. Default is NO_COMMAND, an empty Response of lengt 0.
            public const byte NO_COMMAND = 0x00;
            public byte cmd = NO_COMMAND;
            // len and data interpret configured and decoded USB response frame (decoding()).
            public byte len = 0; // total length of data [command(1) ... data n]
            public byte[] data;  // container for extracted data.

            // Constructor
            public Response() { }

            // the decoding is complete if there is no pending error condition
            private bool isComplete() {
                // Only an empty or still-incomplete frame counts as not complete; every other
                // error, including checksum errors, ends the decoding.
                return (Error.RESPONSE_EMPTY != this.error) 
                    && (Error.RESPONSE_INCOMPLETE != this.error);
            }

            // the response is waiting if bytes where received
            public bool isWaiting() {
                return (0 < this.usbInBuffLen);
            }

            // A part of the frame was received from USB and is stored in usbInBuff.
            // In addition usbInBuffLen indicates, that usbInBuff contains usefull data.
            public void rx(byte[] data) {
                int rx_len = data.Length;
                // check if the USB buffer can take incoming bytes
                if (this.usbInBuffLen + rx_len > Dcs.USB_BUFF_LEN) {
                    rx_len = (Dcs.USB_BUFF_LEN - this.usbInBuffLen);
                }
                if (rx_len > 0) {
                    Array.Copy(data, 0, this.usbInBuff, this.usbInBuffLen, rx_len);
                    this.usbInBuffLen += rx_len;
                }
            }

            /**
             * A Dcs Response comes as a complete byte frame to the PC via USB.
             * At first the encapsulation based on a control protocol is broken.
             * In addittion the data in the frame is extracted and is made accesible via the Response object.
             *
             * <DCS response>
             *  STX(0x02) Nachrichtenlänge LSB Nachrichtenlänge MSB ...
             *   ... Nachrichtenwort 1 (CMD), Nachrichtenwort 2 ... Nachrichtenwort X
             *   ... Prüfsumme LSB, Prüfsumme MSB ETX(0x03)
             *
             * @param   request   The request to check for association with this response.
             * @param   force_overrun   Forced detection of incomplete response, since now.
             * @return  true if the decoded response is complete or a new possibility can be created, false otherwise.
             */
            public bool decode(Dcs.Request request, bool force_overrun=false, bool timeout_reached=false) {           
                UInt32    idx_in=0;
                byte   inByte;
                byte   state = 0;
                byte    escIn = 0;
                Error tmp_error = Error.OK;

                // inBuffLen is reset on every call, so decode() can be called repeatedly as bytes
                // arrive and always reparses usbInBuff from the start.
                this.inBuffLen = 0;

                if (0 == this.usbInBuffLen) {
                    tmp_error = Error.RESPONSE_EMPTY;
                } else if (Dcs.NAK == this.usbInBuff[0]) {
                    // NAK receipt
                    this.inBuff[this.inBuffLen++] = Dcs.NAK;
                    idx_in++;
                    tmp_error = Error.RESPONSE_NAK;
                } else if (Dcs.STX != this.usbInBuff[0]) {
                    // overrun data
                    Array.Copy(this.usbInBuff, 0, this.inBuff, 0, this.usbInBuffLen);
                    this.inBuffLen += this.usbInBuffLen;
                    idx_in = (uint)this.usbInBuffLen;
                    tmp_error = Error.RESPONSE_NOFRAME;
                } else  {
                    // the parser accepts up to USB_BUFF_LEN bytes to decode.
                    for (idx_in=0; idx_in<this.usbInBuffLen; idx_in++) {
                        inByte = this.usbInBuff[idx_in];
                        // State 0 is left on the first byte, which the branch above already proved
                        // is STX, so the exception only fires if that check changes.
                        if (0 == state) {
                            if (Dcs.STX == inByte && 0 == escIn) {
                                state = 1;
                            } else {
                                throw new Exception("internal error - Dcs.STX handling");
                            }
                        } else if (1 == state) {
                            // An unescaped ETX ends the frame; idx_in is moved past it so bytes of
                            // a following frame stay in usbInBuff for the next call.
                            if (Dcs.ETX == inByte && 0 == escIn) {
                                // next frame detected - DCS gets again horribley wrong command
                                state = 2;
                                idx_in++;
                                break;
                            } else if (Dcs.ESC == inByte && 0 == escIn) {
                                escIn = 1;
                            } else {
                                // Overlong frames keep being scanned up to ETX so the whole frame
                                // is consumed, but the payload beyond DCS_BUFF_LEN is lost and an
                                // error is recorded.
                                if (this.inBuffLen < Dcs.DCS_BUFF_LEN) {
                                    this.inBuff[this.inBuffLen++] = inByte;
                                } else {
                                    tmp_error = Error.RESPONSE_EXCEEDS_BUFFER;
                                }
                                escIn = 0;
                            }
                        }
                    }
                }
                
                // check for transport error, before digging into the decoded frame (response).
                if (Error.OK == tmp_error) {
                    // Without a closing ETX the frame is incomplete and the bytes stay in
                    // usbInBuff to wait for more data.
                    if (2 != state) {
                        tmp_error = Error.RESPONSE_INCOMPLETE;
                    } else if (4 > this.inBuffLen) {
                        tmp_error = Error.RESPONSE_TOOSHORT;
                    } else if (this.inBuff[0] != this.inBuffLen-4) {
                        tmp_error = Error.RESPONSE_BADLEN;
                    } else {
                        // The CRC is stored high byte first, matching how encode() appends it, and
                        // covers everything before it including the length byte.
                        UInt16      crc = (UInt16)(((UInt16)this.inBuff[this.inBuffLen-2])<<8 | (UInt16)this.inBuff[this.inBuffLen-1]);
                        if (crc != Utils.crcCalculate(this.inBuff, 0, this.inBuffLen-2, 0)) {
                            tmp_error = Error.RESPONSE_CHKSUM;
                        }
                    }
                }
                
                // after checks remove the checksum from the buffer
                if (Error.OK == tmp_error) {
                    // Only a frame that passed all checks loses its CRC; on error the CRC bytes
                    // stay in inBuff for the hex dumps.
                    this.inBuffLen -= 2;
                }
                
                // interprete the first response byte as per the specification
                if ((Error.RESPONSE_NAK == tmp_error)
                    || (Error.RESPONSE_BADLEN == tmp_error)
                    || (Error.RESPONSE_CHKSUM == tmp_error)) {
                     this.cmd = Response.NO_COMMAND;
                } else if (2 > this.inBuffLen) {
                     this.cmd = Response.NO_COMMAND;
                } else {
                     this.cmd = this.inBuff[1];
                }
                // move part of the decoded frame (response) from inBuff to data dependend on response cmd.
                if (Dcs.Response.NO_COMMAND != this.cmd) {
                    // data takes at most len bytes starting after the length and command bytes.
                    // Example: inBuff 03 41 AA BB gives data AA BB.
                    this.len = this.inBuff[0];
                    this.data = new byte[Math.Min(this.inBuffLen-2, this.len)];
                    Array.Copy(this.inBuff, 2, this.data, 0, this.data.Length);
                } else {
                    this.len = (byte)this.inBuffLen;
                    this.data = new byte[this.inBuffLen];
                    Array.Copy(this.inBuff, 0, this.data, 0, this.data.Length);
                }
                this.dateTime = DateTime.Now;

                // error handling for timeout or overrun of the frame (= decoded response)
                if (Error.RESPONSE_EMPTY == tmp_error || Error.RESPONSE_INCOMPLETE == tmp_error) {
                    if (true == force_overrun) {
                        tmp_error = Error.RESPONSE_OVERRUN;
                    } else if (true == timeout_reached) {
                        tmp_error = Error.RESPONSE_TIMEOUT;
                    }
                }
                // loosing the whole packet
                bool removePacket =
                        Error.OK == tmp_error
                    || Error.RESPONSE_NAK == tmp_error
                    || Error.RESPONSE_NOFRAME == tmp_error;

                // check response (uses the command.checkResponse())
                if (Error.OK == tmp_error && request != null) {
                    tmp_error = request.command.checkResponse(this.inBuff, 
                        request.outBuff, this);
                }

                // remove all data or the part of data that was handled.
                if (removePacket || force_overrun || timeout_reached) {
                    for (int i=0; ((this.usbInBuffLen - idx_in) > i); i++) {
                        this.usbInBuff[i] =  this.usbInBuff[i+idx_in];
                    }
                    this.usbInBuffLen -= (int)idx_in;
                    // A forced overrun throws away anything left after the consumed part as well.
                    if (true == force_overrun) {
                        this.usbInBuffLen = 0;
                    }
                }

                this.error = tmp_error;

                // The return reports only whether the frame was consumed, not whether it was
                // valid; callers must check this.error too.
                return removePacket;
            } // decode()

            // helper to provide the formated inBytes
            public string inBuffToHexString(int start=0, int count=-1, int newLineAfterBytes=-1, string prefix="") {
                return Utils.hexString(this.inBuff, start, count, newLineAfterBytes, prefix, " ", "");
            }

            // Error + important message
            public string errorToString() {
                string toString = "";
                if (Error.OK != this.error) {
                    toString += string.Format("{0}", this.error);
                }
                // The && binds tighter than ||, so err is shown for CHECK_ERR or for any error
                // whose answer carried an err byte.
                if (Error.CHECK_ERR == this.error || "" != (toString) && -1 != this.err) {
                    toString += " err=0x"+this.err.ToString("x2");
                }
                if (Error.CHECK_STATUS == this.error || "" != (toString) && -1 != this.stat) {
                    toString += " status=0x"+this.stat.ToString("x2");
                }
                // The command byte is appended only when something was reported, so a good
                // response gives an empty string.
                if ("" != (toString)) {
                    toString += " cmd=0x"+this.cmd.ToString("x2");
                }
                return toString;
            }

            // A Dcs Response has to be interpreted, since the command byte is reused within the Dcs Command specification.
            // Warning of well-trained guys:
            //   Here comes one of the wildest ifs you have seen before.
            // The interpretation is based on the byte usbInBuff[1], which shall indicate the command number, e.g. command.requestNr.
            public string toString() {
                // Holds the transparent-channel text; its length is capped at 0xFF below, so
                // REQUEST_BUFF_LEN must be above 0xFF to leave room for the trailing zero.
                byte[]    tch_data = new byte[Dcs.REQUEST_BUFF_LEN];
                int    tch_dataLen = 0;
                tch_data[0] = (byte)'\0';
                string interpretedResponse = "";

                interpretedResponse += this.errorToString();
                interpretedResponse += " [" + this.cmd.ToString("x2") + "h]";
                
                int idxPayload = 0;
                int lenPayload = 0;
                // Each branch reads fixed positions in inBuff for its command; inBuff[0] is the
                // length byte and inBuff[1] the command. Most branches take a length of 1 as an
                // error answer whose code is inBuff[2].
                if (Dcs.Command.FCS_RD.requestNr == this.cmd) {
                    interpretedResponse += "Tab FCS Read ";
                    if (0x01 == this.inBuff[0]) {
                        interpretedResponse += "Error (" + this.inBuff[2].ToString("x") + "h)";
                    } else {
                        idxPayload = 2;
                        lenPayload = this.inBuffLen-2;
                    }
                } else if (Dcs.Command.TAB_WR.requestNr == this.cmd) {
                    // Block numbers, addresses and FCS values in the answer are big-endian: high
                    // byte first.
                    UInt16 blockNb;
                    blockNb = this.inBuff[2];
                    blockNb <<= 8;
                    blockNb |= this.inBuff[3];
                    interpretedResponse += "Tab Write Block:" + blockNb.ToString("D") + ") ";
                    if (0x00 != this.inBuff[7]) {
                        interpretedResponse += "Error (" + this.inBuff[7].ToString("x") + "h)";
                    } else {
                        int fcs;
                        fcs = this.inBuff[4];
                        fcs <<= 8;
                        fcs |= this.inBuff[5];
                        interpretedResponse += "FCS:" + fcs.ToString("x") + "h";
                    }
                } else if (Dcs.Command.TAB_RD.requestNr == this.cmd) {
                    UInt16 blockNb;
                    blockNb = this.inBuff[2];
                    blockNb <<= 8;
                    blockNb |= this.inBuff[3];
                    interpretedResponse += "Tab Read (Block:" + blockNb.ToString("D") + ")";
                    if (0x04 == this.inBuff[0]) {
                        interpretedResponse += "Error (" + this.inBuff[5].ToString("x") + "h)";
                    } else {
                        int fcs;
                        fcs = this.inBuff[4];
                        fcs <<= 8;
                        fcs |= this.inBuff[5];
                        // Tab read payload starts at byte 8 after six header bytes. Example:
                        // inBuff[0] = 10 gives 4 payload bytes.
                        if (this.inBuff[0] > 6) {
                            idxPayload = 8;
                            lenPayload = this.inBuff[0]-6;
                        }
                        interpretedResponse += "Len:" + lenPayload.ToString("D") + " FCS:" + fcs.ToString("x") + "h";
                    }
                } else if (Dcs.Command.TAB_WR.requestNr == this.cmd) {
                    UInt16 blockNb;
                    blockNb = this.inBuff[2];
                    blockNb <<= 8;
                    blockNb |= this.inBuff[3];
                    interpretedResponse += "Data Write (Block:" + blockNb.ToString("D") + ")";
                    if (0x00 != this.inBuff[5]) {
                        interpretedResponse += "Error (" + this.inBuff[5].ToString("x") + "h)";
                    }
                } else if (Dcs.Command.DATA_RD.requestNr == this.cmd) {
                    interpretedResponse += "Data Read ";
                    if (0x01 == this.inBuff[0]) {
                        interpretedResponse += "Error (" + this.inBuff[2].ToString("x") + "h)";
                    } else {
                        UInt16 offset;
                        offset = this.inBuff[2];
                        offset <<= 8;
                        offset |= this.inBuff[3];
                        idxPayload = 4;
                        lenPayload = this.inBuff[0]-2;
                        interpretedResponse += "(" + offset.ToString("D") + " Len:" + lenPayload.ToString("D") + ")";
                    }
                } else if (Dcs.Command.FW_WR.requestNr == this.cmd) {
                    UInt16 addr;
                    addr = this.inBuff[2];
                    addr <<= 8;
                    addr |= this.inBuff[3];
                    interpretedResponse += "Firmware Write (Addr:" + addr.ToString("D") + " Len:)";
                    if (0x00 != this.inBuff[5]) {
                        interpretedResponse += "Error (" + this.inBuff[5].ToString("x") + "h)";
                    }
                } else if (Dcs.Command.FW_RD.requestNr == this.cmd) {
                    interpretedResponse += "Firmware Read ";
                    if (0x01 == this.inBuff[0]) {
                        interpretedResponse += "Error (" + this.inBuff[2].ToString("x") + "h)";
                    } else {
                        UInt16 addr;
                        addr = this.inBuff[2];
                        addr <<= 8;
                        addr |= this.inBuff[3];
                        idxPayload = 4;
                        lenPayload = this.inBuff[0]-2;
                        interpretedResponse += "(Addr:" + addr.ToString("D") + " Len:" + lenPayload.ToString("D") + ")";
                    }
                } else if (Dcs.Command.FW_CRC_CALC.requestNr == this.cmd) {
                    interpretedResponse += "Firmware CRC ";
                    if (0x01 == this.inBuff[0]) {
                        interpretedResponse += "Error (" + this.inBuff[2].ToString("x") + "h)";
                    } else {
                        idxPayload = 2;
                        lenPayload = this.inBuff[0];
                        interpretedResponse += "(Len:" + lenPayload.ToString("D") + " Len:)";
                    }
                } else if (Dcs.Command.LOG_MEM_WR.requestNr == this.cmd) {
                    interpretedResponse += "Log Write ";
                    // Log answers are read from data, which already skips the length and command
                    // bytes.
                    if (0x00 != this.data[1]) {
                        interpretedResponse += "Error (" + this.data[1].ToString("x") + "h)";
                    }
                } else if (Dcs.Command.LOG_MEM_RD.requestNr == this.cmd) {
                    interpretedResponse += "Log Read ";
                    if (0x01 == this.len) {
                        interpretedResponse += "Error (" + this.data[0].ToString("x") + "h)";
                    } else {
                        idxPayload = 0;
                        lenPayload = this.len;
                    }
                } else if (Dcs.Command.LOG_ADD.requestNr == this.cmd) {
                    interpretedResponse += "Log Add ";
                    if (0x00 != this.data[0]) {
                        interpretedResponse += "Error (" + this.data[0].ToString("x") + "h)";
                    }
                } else if (Dcs.Command.EEP_WR.requestNr == this.cmd) {
                    UInt16 addr;
                    addr = this.inBuff[2];
                    addr <<= 8;
                    addr |= this.inBuff[3];
                    interpretedResponse += "EEPROM Write (Addr:" + addr.ToString("D") + ") ";
                    if (0x00 != this.inBuff[5]) {
                        interpretedResponse += "Error (" + this.inBuff[5].ToString("x") + "h)";
                    }
                } else if (Dcs.Command.EEP_RD.requestNr == this.cmd) {
                    interpretedResponse += "EEPROM Read ";
                    if (0x01 == this.inBuff[0]) {
                        interpretedResponse += "Error (" + this.inBuff[2].ToString("x") + "h)";
                    } else {
                        UInt16 addr;
                        addr = this.inBuff[2];
                        addr <<= 8;
                        addr |= this.inBuff[3];
                        idxPayload = 4;
                        lenPayload = this.inBuff[0]-2;
                        interpretedResponse += "(Addr:" + addr.ToString("D") + " Len:" + lenPayload.ToString("D") + ")";
                    }
                } else if (Dcs.Command.TCH_MESSAGE.requestNr == this.cmd) {
                    interpretedResponse += "Transparent Channel Data ";
                    // The whole declared length is copied from byte 2 on and later shown as ASCII
                    // text after the hex dump.
                    if (0x00 < this.inBuff[0]) {
                        tch_dataLen = this.inBuff[0];
                        if (tch_dataLen > 0xFF) {
                            tch_dataLen = 0xFF; // prevent memory overflow
                        }
                        Array.Copy(this.inBuff, 2, tch_data, 0, tch_dataLen);
                        tch_data[tch_dataLen] = (byte)'\0';
                    }
                } else if (Dcs.Command.TCH_CONFIGURE.requestNr == this.cmd) {
                    interpretedResponse += "Transparent Channel Config ";
                    if ((0x01 != this.inBuff[4])
                        || (0x00 != this.inBuff[5])) {
                        interpretedResponse += "Error (" + this.inBuff[5].ToString("x") + "h)";
                    } else {
                        if (this.inBuff[2] == 0x00
                            && this.inBuff[3] == 0x01) {
                            interpretedResponse +=  "On";
                        } else if (this.inBuff[2] == 0x00
                            && this.inBuff[3] == 0x00) {
                            interpretedResponse +=  "Off";
                        } else {
                            interpretedResponse +=  "Unknown";
                        }
                    }
                } else if (Dcs.Command.TCH_COMMAND.requestNr == this.cmd) {
                    interpretedResponse += "Transparent Channel Cmd ";
                    if ((0x01 != this.inBuff[4])
                        || (0x00 != this.inBuff[5])) {
                        interpretedResponse += "Error (" + this.inBuff[5].ToString("x") + "h)";
                    }
                    idxPayload = 2;
                    lenPayload = 2;
                } else if (Dcs.Command.FBL_DESCENT.requestNr == this.cmd) {
                    interpretedResponse += "Flash Boot Loader ";
                    if ((0x01 != this.inBuff[6])
                        || (0x00 != this.inBuff[7])) {
                        interpretedResponse += "Error (" + this.inBuff[7].ToString("x") + "h)";
                    }
                    idxPayload = 2;
                    lenPayload = 4;
                } else if (Dcs.Response.NO_COMMAND == this.cmd) {
                    interpretedResponse += "No command ";
                    idxPayload = 0;
                    lenPayload = this.len;
                } else {
                    interpretedResponse += "Unknown (" + this.inBuff[0].ToString("D") + " bytes)";
                    idxPayload = 2;
                    lenPayload = this.inBuffLen-2;
                }

                string response =  interpretedResponse;
                // A payload length of zero or less skips the hex dump.
                if (0 < lenPayload) {
                    response += Environment.NewLine;
                    // format next part of the line into hex
                    response += Utils.hexString(this.inBuff, idxPayload, lenPayload, 16, "      ", " ", "");
                }

                // LOG1 Result of TCH_MESSAGE will be shown
                if (0x00 < tch_dataLen) {
                    response += "  TCH:" + System.Text.Encoding.ASCII.GetString(tch_data, 0, tch_dataLen);
                }

                return response;
                
            } // toString()

        } // class Dcs.Response
        
        /** 
         * Helper class for Dcs.
         */
        public partial class Config {
            // this indicates, if a valid connection was established
            public bool validConnect = false;
            // assertion of device responses
            public bool validFirmwareCrc = false;
            public bool validBt = false;
            public bool validEep = false;
            // backup and restore internals
            public bool backingupEep = false;
            public bool restoringEep = false;

            // Fahrzeugnummer ermittelt aus dem Eeprom oder ffff
            public UInt16 dcsFahrzeugnummer;

            // Daten des DCS-Geräts (aus dem Eeprom/Firmeware decodiert)
            public string  dcsTchConfig;
            public string  dcsReserved20;
            public uint   dcsArtikelnummer;
            public uint   dcsLeiterplattenArtikelnummer;
            public uint   dcsSeriennummer;
            public bool   dcsProduktionsdatumAutoSend;
            public UInt32   dcsFirmwareChksum;
            public byte dcsFirmwareBtMode;
            public byte dcsFirmwareBtState;
            public UInt32   dcsFahrzeugsoftwareChksumSaved;
            public UInt32   dcsFahrzeugsoftwareChksum;

            public int    logNr;
            public UInt32 log_magic;
            public UInt16 log_mode;
            public UInt16 log_errWr;
            public UInt16 log_errRd;
            public UInt16 log_pihWr;
            public UInt16 log_pihRd;
            public UInt16 log_diaWr;
            public UInt16 log_diaRd;
            public int    logRd;
            public int    logRdEnd;

            // Kopieren
            public Dcs.Config Copy() {
                Dcs.Config config = new Dcs.Config();
                config.validConnect = this.validConnect;
                config.validFirmwareCrc = this.validFirmwareCrc;
                config.validBt = this.validBt;
                config.validEep = this.validEep;
                config.backingupEep = this.backingupEep;
                config.restoringEep = this.restoringEep;
                // Each array and string is copied so the copy can be changed without touching this
                // config; a null field makes the copy throw.
                config.eePg0 = (byte[])this.eePg0.Clone();
                config.eePg1 = (byte[])this.eePg1.Clone();
                config.eePg2 = (byte[])this.eePg2.Clone();
                config.eePg = (byte[])this.eePg.Clone();
                config.eepBackup = (byte[])this.eepBackup.Clone();
                config.fwBlk0 = (byte[])this.fwBlk0.Clone();
                config.dcsFahrzeugnummer = this.dcsFahrzeugnummer;
                config.uuid_base = this.uuid_base;
                config.uuid_dcs = string.Copy(this.uuid_dcs);
                config.uuid_fzgByte = (byte[])this.uuid_fzgByte.Clone();
                config.uuid_fzg = string.Copy(this.uuid_fzg);
                // Clone() of the array copies only references, so each element is copied again in
                // the loop.
                config.uuid_mobil = (string[])this.uuid_mobil.Clone();
                for (int i=0; i<this.uuid_mobil.Length; i++) {
                    config.uuid_mobil[i] = string.Copy(this.uuid_mobil[i]);
                }
                config.dcsTchConfig = string.Copy(this.dcsTchConfig);
                config.dcsReserved20 = string.Copy(this.dcsReserved20);
                config.dcsProduktname = string.Copy(this.dcsProduktname);
                config.dcsArtikelnummer = this.dcsArtikelnummer;
                config.dcsLeiterplattenArtikelnummer = this.dcsLeiterplattenArtikelnummer;
                config.dcsSeriennummer = this.dcsSeriennummer;
                config.dcsProduktionsdatum = string.Copy(this.dcsProduktionsdatum);
                config.dcsProduktionsdatumAutoSend = this.dcsProduktionsdatumAutoSend;
                config.dcsFirmwareType = this.dcsFirmwareType;
                config.dcsFirmwareversion = string.Copy(this.dcsFirmwareversion);
                config.dcsFirmwaredatum = string.Copy(this.dcsFirmwaredatum);
                config.dcsFirmwareChksum = this.dcsFirmwareChksum;
                config.dcsFirmwareBtMode = this.dcsFirmwareBtMode;
                config.dcsFirmwareBtState = this.dcsFirmwareBtState;
                config.dcsFahrzeugsoftwaredatum = string.Copy(this.dcsFahrzeugsoftwaredatum);
                config.dcsFahrzeugsoftwareversion = string.Copy(this.dcsFahrzeugsoftwareversion);
                config.dcsFahrzeugsoftwareChksumSaved = this.dcsFahrzeugsoftwareChksumSaved;
                config.dcsFahrzeugsoftwareChksum = this.dcsFahrzeugsoftwareChksum;
                config.bt_version = string.Copy(this.bt_version);
                config.bt_typ = string.Copy(this.bt_typ);
                config.bt_stack = string.Copy(this.bt_stack);
                config.bt_uart = string.Copy(this.bt_uart);
                config.logErrorMessage = string.Copy(this.logErrorMessage);
                // The list constructor copies references; the loop replaces them with copied
                // strings.
                config.logMessage = new List<String>(this.logMessage);
                for (int i=0; i<this.logMessage.Count; i++) {
                    config.logMessage[i] = string.Copy(this.logMessage[i]);
                }
                config.logNr = this.logNr;
                config.log_magic = this.log_magic;
                config.log_mode = this.log_mode;
                config.log_errWr = this.log_errWr;
                config.log_errRd = this.log_errRd;
                config.log_pihWr = this.log_pihWr;
                config.log_pihRd = this.log_pihRd;
                config.log_diaWr = this.log_diaWr;
                config.log_diaRd = this.log_diaRd;
                config.logArea = string.Copy(this.logArea);
                config.logRd = this.logRd;
                config.logRdEnd = this.logRdEnd;
                config.logLen = this.logLen;
                return config;
            }

            // comparing two configs
            public override bool Equals(object obj) {
                if (obj == null) {
                        return false;
                    }
                Dcs.Config config = (obj as Dcs.Config);
                if (config == null) {
                    return false;
                }

                // All fields are always compared, so a length mismatch does not stop the loops
                // from running.
                bool   result = true;

                result &= config.validConnect.Equals(this.validConnect);
                result &= config.validFirmwareCrc.Equals(this.validFirmwareCrc);
                result &= config.validBt.Equals(this.validBt);
                result &= config.validEep.Equals(this.validEep);
                result &= config.backingupEep.Equals(this.backingupEep);
                result &= config.restoringEep.Equals(this.restoringEep);
                // Loops run over this object's length; if the other array is shorter an index
                // exception is thrown instead of false.
                result &= config.eePg0.Length.Equals(this.eePg0.Length);
                for (int i=0; i<this.eePg0.Length; i++) {
                    result &= config.eePg0[i].Equals(this.eePg0[i]);
                }
                result &= config.eePg1.Length.Equals(this.eePg1.Length);
                for (int i=0; i<this.eePg1.Length; i++) {
                    result &= config.eePg1[i].Equals(this.eePg1[i]);
                }
                result &= config.eePg2.Length.Equals(this.eePg2.Length);
                for (int i=0; i<this.eePg2.Length; i++) {
                    result &= config.eePg2[i].Equals(this.eePg2[i]);
                }
                result &= config.eePg.Length.Equals(this.eePg.Length);
                for (int i=0; i<this.eePg.Length; i++) {
                    result &= config.eePg[i].Equals(this.eePg[i]);
                }
                result &= config.eepBackup.Length.Equals(this.eepBackup.Length);
                for (int i=0; i<this.eepBackup.Length; i++) {
                    result &= config.eepBackup[i].Equals(this.eepBackup[i]);
                }
                result &= config.fwBlk0.Length.Equals(this.fwBlk0.Length);
                for (int i=0; i<this.fwBlk0.Length; i++) {
                    result &= config.fwBlk0[i].Equals(this.fwBlk0[i]);
                }
                result &= config.dcsFahrzeugnummer.Equals(this.dcsFahrzeugnummer);
                result &= config.uuid_base.Equals(this.uuid_base);
                result &= config.uuid_dcs.Equals(this.uuid_dcs);
                // The only field where null on both sides counts as equal.
                result &= (config.uuid_fzgByte == this.uuid_fzgByte)
                    || (config.uuid_fzgByte != null && this.uuid_fzgByte != null && config.uuid_fzgByte.SequenceEqual(this.uuid_fzgByte));
                result &= config.uuid_fzg.Equals(this.uuid_fzg);
                result &= config.uuid_mobil.Length.Equals(this.uuid_mobil.Length);
                for (int i=0; i<Math.Min(this.uuid_mobil.Length, config.uuid_mobil.Length); i++) {
                    result &= config.uuid_mobil[i].Equals(this.uuid_mobil[i]);
                }
                result &= config.dcsTchConfig.Equals(this.dcsTchConfig);
                result &= config.dcsReserved20.Equals(this.dcsReserved20);
                result &= config.dcsProduktname.Equals(this.dcsProduktname);
                result &= config.dcsArtikelnummer.Equals(this.dcsArtikelnummer);
                result &= config.dcsLeiterplattenArtikelnummer.Equals(this.dcsLeiterplattenArtikelnummer);
                result &= config.dcsSeriennummer.Equals(this.dcsSeriennummer);
                result &= config.dcsProduktionsdatum.Equals(this.dcsProduktionsdatum);
                result &= config.dcsProduktionsdatumAutoSend.Equals(this.dcsProduktionsdatumAutoSend);
                result &= config.dcsFirmwareType.Equals(this.dcsFirmwareType);
                result &= config.dcsFirmwareversion.Equals(this.dcsFirmwareversion);
                result &= config.dcsFirmwaredatum.Equals(this.dcsFirmwaredatum);
                result &= config.dcsFirmwareChksum.Equals(this.dcsFirmwareChksum);
                result &= config.dcsFirmwareBtMode.Equals(this.dcsFirmwareBtMode);
                result &= config.dcsFirmwareBtState.Equals(this.dcsFirmwareBtState);
                result &= config.dcsFahrzeugsoftwaredatum.Equals(this.dcsFahrzeugsoftwaredatum);
                result &= config.dcsFahrzeugsoftwareversion.Equals(this.dcsFahrzeugsoftwareversion);
                result &= config.dcsFahrzeugsoftwareChksumSaved.Equals(this.dcsFahrzeugsoftwareChksumSaved);
                result &= config.dcsFahrzeugsoftwareChksum.Equals(this.dcsFahrzeugsoftwareChksum);
                result &= config.bt_version.Equals(this.bt_version);
                result &= config.bt_typ.Equals(this.bt_typ);
                result &= config.bt_stack.Equals(this.bt_stack);
                result &= config.bt_uart.Equals(this.bt_uart);
                result &= config.logErrorMessage.Equals(this.logErrorMessage);
                result &= config.logMessage.Count.Equals(this.logMessage.Count);
                for (int i=0; i<Math.Min(this.logMessage.Count, config.logMessage.Count); i++) {
                    result &= config.logMessage[i].Equals(this.logMessage[i]);
                }
                result &= config.logNr.Equals(this.logNr);
                result &= config.log_magic.Equals(this.log_magic);
                result &= config.log_mode.Equals(this.log_mode);
                result &= config.log_errWr.Equals(this.log_errWr);
                result &= config.log_errRd.Equals(this.log_errRd);
                result &= config.log_pihWr.Equals(this.log_pihWr);
                result &= config.log_pihRd.Equals(this.log_pihRd);
                result &= config.log_diaWr.Equals(this.log_diaWr);
                result &= config.log_diaRd.Equals(this.log_diaRd);
                result &= config.logArea.Equals(this.logArea);
                result &= config.logRd.Equals(this.logRd);
                result &= config.logRdEnd.Equals(this.logRdEnd);
                result &= config.logLen.Equals(this.logLen);
                return result;
            }

        } // class config
#endregion //sub-classes
// //////////////////////////////////////////////////////////////////////////////////////////////               
#endregion //dcs_communication

// //////////////////////////////////////////////////////////////////////////////////////////////               
//   aux (for configuring the DCS using the dcs protocol)
// //////////////////////////////////////////////////////////////////////////////////////////////           

        // wrapper uses outBuff tor create a hex dump
        public string outBuffToHexString(int start=0, int count=-1, int newLineAfterBytes=-1, string linePrefix="") {
            return Utils.hexString(this.request.outBuff, start, count, newLineAfterBytes, linePrefix, " ", "");
        }

        /**
         * module global firmware buffer with BRAVIRIX 128 specific packed data
         *
         * The files content (S-Record) is decoded to convert it to data (byte) excluding addr and crc.
         * The pure tootloader data is enhanced by block index and block struct size. (BRAVIRIX 128 specific)
         * The pure tootloader data is enhanced by CRCs with block size
         *
         * @param   srec_dec the decoded Srec
         * @return  true if the data is valid and complete, false if data is partial or does not match the spec
         */
        public bool firmware128Pack(SRecDec srec_dec) {
            // Each entry is a 133-byte block: 4 address bytes, 128 data bytes and 1 checksum byte.
            System.Collections.Generic.List<Byte[]> firmware128BuffList = new System.Collections.Generic.List<byte[]>();
            Byte[]  firmware128Block = null;
            // init frmwBuff
            this.frmwBuff = null;
            this.frmwBuffLen = 0;
            this.frmwRecCnt = 0;
            // number of records in srec = 0: valid
            if (0 == srec_dec.recordsCnt()) {
                return true;
            }
            bool isMoreRecords = true;
            // get firmware128Block
            srec_dec.codeItrReset();
            System.UInt64 addr;
            while (isMoreRecords) {
                firmware128Block = new byte[133];
                // return is 128 for BRAVIRIX 128 bytes. 0 if no more block.
                isMoreRecords = (Dcs.Command.FW_BYTES_PER_BLOCK ==
                    srec_dec.codeItrNext128(ref firmware128Block,
                        out addr, 4));
                if (isMoreRecords) {
                    // prepare a found block by adding the block index to the block even if this number is missing in the firmware.bin.
                    firmware128Block[0] = (byte)(addr & 0xFF);
                    firmware128Block[1] = (byte)(addr >> 8 & 0xFF);
                    firmware128Block[2] = (byte)(addr >> 16 & 0xFF);
                    firmware128Block[3] = (byte)(addr >> 24 & 0xFF);
                    // The block checksum covers the address and the 128 data bytes.
                    firmware128Block[132] = Utils.checksum(firmware128Block, 0, 132);
                    firmware128BuffList.Add(firmware128Block);
                } else {
                    firmware128Block = null;
                }
            }
            // merge block list to one buffer
            this.frmwBuffLen = (ulong)firmware128BuffList.Count * 133 + 4;
            // round up to Dcs.Command.FW_BYTES_PER_BLOCK block size
            if (0 != (this.frmwBuffLen % Dcs.Command.FW_BYTES_PER_BLOCK)) {
                this.frmwBuffLen = ((this.frmwBuffLen / Dcs.Command.FW_BYTES_PER_BLOCK) + 1) * Dcs.Command.FW_BYTES_PER_BLOCK;
            }
            this.frmwBuff = new byte[this.frmwBuffLen];
            System.UInt64 idx = 0;
            foreach (byte[] block in firmware128BuffList) {
                Array.Copy(block, 0, this.frmwBuff, (int)idx, 133);
                idx += 133;
            }
            // Four zero bytes form an address of zero that marks the end of the block list.
            this.frmwBuff[idx++] = 0; // fill addr with zero as in LPC
            this.frmwBuff[idx++] = 0; // fill addr with zero as in LPC
            this.frmwBuff[idx++] = 0; // fill addr with zero as in LPC
            this.frmwBuff[idx++] = 0; // fill addr with zero as in LPC
            if (idx < this.frmwBuffLen) {
                // The rounding padding is set to zero so it is covered by the CRC in a known
                // state.
                for (System.UInt64 i = 0; i < (this.frmwBuffLen - idx); i++) {
                    this.frmwBuff[idx + i] = 0;
                }
            }
            // The CRC-32 spans the whole rounded buffer, padding included.
            this.frmwCRC32 = Utils.crc32Calculate(this.frmwBuff, 0, (long)(this.frmwBuffLen), 0);
            // The count includes the closing zero-address record.
            this.frmwRecCnt = (ulong)firmware128BuffList.Count + 1;
            return true;
        } // firmware128Pack(SRecDec srec_dec)

        // helper function that guards the module global firmware buffer, to be valid, before access is granted to is data
        public int firmwareCalcCrc(SRecDec srec_dec, out UInt32 crc) {
            // Returns 0 with the CRC of the packed image, or 1 with crc set to 0 if packing fails.
            int ret = 0;
            crc = 0;
            if (!this.firmware128Pack(srec_dec)) {
                ret = 1;
            } else {
                crc = this.frmwCRC32;
            }
            return ret;
        }
    }
    
} // namespace fb_configurator
