/*
 * Builds and checks the byte frames of a request/response command protocol. Each Command describes
 * one command: its request and response numbers, the types and ranges of its parameters, the
 * allowed frame lengths, and where error and status bytes sit in a reply. prepare turns arguments
 * into a frame of payload length, command number and big-endian payload, then checks that frame
 * against the command's limits. After the exchange, checkResponse takes the received frame and the
 * same sent frame, and fills the Response error and status fields. Static instances define the
 * commands, and responseMEM_CHECKtoString renders a memory-check reply as text.
 */
using System;
using System.Collections.Generic;
namespace fb_configurator
{
	public partial class Dcs
	{
		/// <summary>
		/// command class
		/// </summary>
		public partial class Command
		{
			/// <summary>
			/// id
			/// </summary>
			public string id = null;
			/// <summary>
			/// name
			/// </summary>
			public string name = null;
			/// <summary>
			/// request number
			/// </summary>
			public int requestNr;
			/// <summary>
			/// request text
			/// </summary>
			public string requestStr;
			/// <summary>
			/// response number
			/// </summary>
			public int responseNr;
			/// <summary>
			/// response text
			/// </summary>
			public string responseStr;
			/// <summary>
			/// request length when ok
			/// </summary>
			public int requestOkLenMin = -1;
			/// <summary>
			/// request length when ok
			/// </summary>
			public int requestOkLenMax = -1;
			/// <summary>
			/// response length when ok
			/// </summary>
			public int responseOkLenMin = -1;
			/// <summary>
			/// response length when ok
			/// </summary>
			public int responseOkLenMax = -1;
			/// <summary>
			/// response length when error
			/// </summary>
			public int responseErrLenMin = -1;
			/// <summary>
			/// response length when error
			/// </summary>
			public int responseErrLenMax = -1;

			/// <summary>
			/// ok position
			/// </summary>
			public int errOkPos = -1;
			/// <summary>
			/// error position
			/// </summary>
			public int errErrPos = -1;
			/// <summary>
			/// numbers
			/// </summary>
			public Nrs[] errNrs = new Nrs[]{};

			/// <summary>
			/// ok position
			/// </summary>
			public int statOkPos = -1;
			/// <summary>
			/// error position
			/// </summary>
			public int statErrPos = -1;
			/// <summary>
			/// numbers
			/// </summary>
			public Nrs[] statNrs = new Nrs[]{};

			/// <summary>
			/// request checker
			/// </summary>
			public RequestChecker requestChecker = null;
			/// <summary>
			/// response checker
			/// </summary>
			public ResponseChecker responseOkChecker = null;
			/// <summary>
			/// response checker
			/// </summary>
			public ResponseChecker responseErrChecker = null;
			/// <summary>
			/// parameter
			/// </summary>
			public Par[] pars = new Par[]{};
			/// <summary>
			/// prepare method
			/// </summary>
			/// <param name="buff"></param>
			/// <param name="args"></param>
			/// <returns></returns>
			public Error prepare(ref byte[] buff, object[] args)
			{
				// The arguments are matched to pars by position, so the caller must pass exactly
				// one value per parameter, in the order of pars.
				if(args.Length != pars.Length)
				{
					return Error.REQUEST_ARG_COUNT;
				}
				// The converted values go in a and the bytes build up in a list; buff is assigned
				// only after every argument has passed, so on any error buff keeps what the caller
				// passed in.
				object[] a = new object[args.Length];
				List<byte> request = new List<byte>();
				for(int i=0;i<pars.Length;i++)
				{
					try
					{
						// UInt24 cannot be a target of Convert.ChangeType, so it is converted as
						// uint here and then cut down to three bytes in its branch below.
						if(typeof(Command.UInt24) == pars[i].type)
						{
							a[i] = Convert.ChangeType(args[i],typeof(uint));
						}
						else
						{
							a[i] = Convert.ChangeType(args[i],pars[i].type);
						}
						// Each branch range-checks the converted value against min and max before
						// writing it most significant byte first, e.g. 0x12345678 becomes 12 34 56
						// 78.
						if(typeof(uint) == pars[i].type)
						{
							uint x = (uint)a[i];
							if(x < pars[i].min) throw new ArgumentException("too small");
							if(x > pars[i].max) throw new ArgumentException("too big");
							request.Add((byte)((x >>24) & 0xff));
							request.Add((byte)((x >>16) & 0xff));
							request.Add((byte)((x >> 8) & 0xff));
							request.Add((byte)((x ) & 0xff));
						}
						else if(typeof(Command.UInt24) == pars[i].type)
						{
							// The range check runs on the full uint before the top byte is
							// dropped, e.g. offset 90000 = 0x015F90 is sent as 01 5F 90.
							uint x = (uint)a[i];
							if(x < pars[i].min) throw new ArgumentException("too small");
							if(x > pars[i].max) throw new ArgumentException("too big");
							request.Add((byte)((x>>16)&0xff));
							request.Add((byte)((x>> 8)&0xff));
							request.Add((byte)((x    )&0xff));
						}
						else if(typeof(ushort) == pars[i].type)
						{
							ushort x = (ushort)a[i];
							if(x < pars[i].min) throw new ArgumentException("too small");
							if(x > pars[i].max) throw new ArgumentException("too big");
							request.Add((byte)((x >> 8) & 0xff));
							request.Add((byte)((x     ) & 0xff));
						}
						else if(typeof(byte) == pars[i].type)
						{
							byte x = (byte)a[i];
							if(x < pars[i].min) throw new ArgumentException("too small");
							if(x > pars[i].max) throw new ArgumentException("too big");
							request.Add(x);
						}
						else if(typeof(byte[]) == pars[i].type)
						{
							// For byte arrays, min and max bound the array length, not the values,
							// and the bytes are appended unchanged.
							byte[] x = (byte[])a[i];
							if(x.Length < pars[i].min) throw new ArgumentException("too short");
							if(x.Length > pars[i].max) throw new ArgumentException("too long");
							request.AddRange((byte[])a[i]);
						}
						else
						{
							// Any other parameter type ends in the catch below, like a failed
							// conversion or range check.
							throw new ArgumentException("unknown parameter type","arg"+i.ToString());
						}
					}
					catch
					{
						// Every exception for argument i maps to its own code: i=0 gives -101 and
						// i=3 gives -104, while i=8 and later all give -109.
						return (Error)Math.Max(-101-i,-109);
					}
				}
				// The count is taken before either insert, so buff[0] holds payload bytes only.
				// E.g. TAB_RD with offset 0x100 and length 12 gives 05 16 00 00 01 00 0C, and
				// 5+4=9 meets both limits.
				request.Insert(0,(byte)request.Count);
				request.Insert(1,(byte)requestNr);
				buff = request.ToArray();
				// The length limits count the whole frame: the payload bytes in buff[0] plus length,
				// command and the two CRC bytes (4+n).
				if((-1 != requestOkLenMin) && (buff[0]+4<requestOkLenMin)) return Error.REQUEST_TOO_SHORT;
				if((-1 != requestOkLenMax) && (buff[0]+4>requestOkLenMax)) return Error.REQUEST_TOO_LONG;
				if(buff[0]>254) return Error.REQUEST_TOO_LONG;
				// The checker gets the finished frame by ref and may replace it; it sees the raw
				// args, not the converted values.
				if(null != requestChecker) return requestChecker(ref buff,args);
				return Error.OK;
			}
			/// <summary>
			/// checkResponse method
			/// </summary>
			/// <param name="inBuff"></param>
			/// <param name="outBuff"></param>
			/// <param name="response"></param>
			/// <returns></returns>
			public Error checkResponse(byte[] inBuff,byte[] outBuff,Response response)
			{
				// These defaults reach the caller whenever no position is set for a byte or a
				// check returns before that byte is read.
				response.err = -1;
				response.errMsg = "no error byte available";
				response.stat = -1;
				response.statMsg = "no status byte available";
				// Index 1 carries the command number in both frames. The reply must carry this
				// command's responseNr, and outBuff must be a frame built for this command.
				if( outBuff[1]!=requestNr ||
					inBuff[1]!=responseNr) return Error.UNEXPECTED_CMD;
				// The error branch runs only when both error length limits are set and the raw
				// length byte lies between them. None of the commands defined below sets them, so
				// their replies take the ok branch.
				if((-1 != responseErrLenMin) && (inBuff[0]>=responseErrLenMin) &&
				   (-1 != responseErrLenMax) && (inBuff[0]<=responseErrLenMax))
				{
					if(-1 != errErrPos)
					{
						// Both the error and the ok branch check the byte against the same errNrs
						// list; an empty list takes every value (a non-zero err still fails below).
						response.err = inBuff[errErrPos];
						bool bad = 0 < errNrs.Length;
						foreach(Nrs nr in errNrs) if(nr.nr == inBuff[errErrPos]) { bad = false; break; }
						if(bad) return Error.RESPONSE_WRONG_ERR;
					}
					if(-1 != statErrPos)
					{
						response.stat = inBuff[statErrPos];
						bool bad = 0 < statNrs.Length;
						foreach(Nrs nr in statNrs) if(nr.nr == inBuff[statErrPos]) { bad = false; break; }
						if(bad) return Error.RESPONSE_WRONG_STAT;
					}
					if(null != responseErrChecker)
					{
						Error e = responseErrChecker(inBuff,outBuff);
						if(e != Error.OK) return e;
					}
				}
				else
				{
					// As in prepare, the limit counts the length byte's value plus 4. E.g. a
					// TAB_RD reply with 12 data bytes gives 16, inside 4+1 to 4+12.
					if((-1 != responseOkLenMin) && (inBuff[0]+4<responseOkLenMin)) return Error.RESPONSE_TOO_SHORT;
					if((-1 != responseOkLenMax) && (inBuff[0]+4>responseOkLenMax)) return Error.RESPONSE_TOO_LONG;
					// Positions count from the start of the frame, where 0 is the length and 1 is
					// the command number, so position 2 is the first payload byte.
					if(-1 != errOkPos)
					{
						response.err = inBuff[errOkPos];
						bool bad = 0 < errNrs.Length;
						foreach(Nrs nr in errNrs) if(nr.nr == inBuff[errOkPos]) { bad = false; break; }
						if(bad) return Error.RESPONSE_WRONG_ERR;
					}
					if(-1 != statOkPos)
					{
						response.stat = inBuff[statOkPos];
						bool bad = 0 < statNrs.Length;
						foreach(Nrs nr in statNrs) if(nr.nr == inBuff[statOkPos]) { bad = false; break; }
						if(bad) return Error.RESPONSE_WRONG_STAT;
					}
					// The command's own checker runs only after the error and status bytes have
					// passed their lists.
					if(null != responseOkChecker)
					{
						Error e = responseOkChecker(inBuff,outBuff);
						if(e != Error.OK) return e;
					}
				}
				// An error byte of 0 means success. Any other value that was read yields
				// CHECK_ERR, even if it is in errNrs.
				if( (-1 != response.err) && (0 != response.err) ) return Error.CHECK_ERR;
				// Any status byte that was read leads to CHECK_STATUS, whatever its value. OK
				// comes back only when no status byte was read.
				if( (-1 != response.stat) ) return Error.CHECK_STATUS;
				return Error.OK;
			}
			/// <summary>
			/// Used below to size firmware reads: FW_RD answers 2 block bytes + 128 data bytes, the
			/// 128-byte records of firmware128Pack; the EEPROM is written in pages of 32 bytes.
			/// </summary>
			public static uint FW_BYTES_PER_BLOCK = 128;
			/// <summary>
			/// Static initializers run in textual order. These sizes must stay above the commands
			/// that use them, or those commands would read 0.
			/// </summary>
			public static uint FW_BLOCKS = 336;
			public static uint EEP_BYTES_PER_PAGE = 32;
			public static uint EEP_PAGES = 256;
			/// <summary>
			/// No parameters, so the request is just 00 12. The reply needs at least 4 payload
			/// bytes, with error at 2 and status at 3, and its checker always returns OK.
			/// </summary>
			public static Command FCS_RD = new Command() {
				id="FCS_RD", name="read application checksum", requestNr = 0x12,responseNr = 0x24,
				pars = new Par[]{},
				responseOkLenMin = 4+4,
				errOkPos = 2,
				statOkPos = 3,
				responseOkChecker = delegate
				{
					return Error.OK;
				}
			};
			/// <summary>
			/// A 4-byte offset plus 1 to 12 data bytes gives 5 to 16 payload bytes, which is a 9 to
			/// 20 byte frame.
			/// </summary>
			public static Command TAB_WR = new Command() {
				id="TAB_WR", name="write task table chunk", requestNr = 0x42,responseNr = 0x54,
				pars = new Par[]{new Par(){name="offset",type=typeof(uint),min=0,max=uint.MaxValue},new Par(){name="data",type=typeof(byte[]),min=1,max=12}},
				requestOkLenMin = 4+4+1,
				requestOkLenMax = 4+4+12,
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// The request is always 4+1 payload bytes, a 9-byte frame. The reply carries its error
			/// byte at 3 and has no status position.
			/// </summary>
			public static Command TAB_RD = new Command() {
				id="TAB_RD", name="read task table chunk", requestNr = 0x16,responseNr = 0x28,
				pars = new Par[]{new Par(){name="offset",type=typeof(uint),min=0,max=uint.MaxValue},new Par(){name="length",type=typeof(byte),min=1,max=12}},
				requestOkLenMin = 4+4+1,
				requestOkLenMax = 4+4+1,
				responseOkLenMin = 4+1,
				responseOkLenMax = 4+12,
				errOkPos = 3
			};
			/// <summary>
			/// The offset is sent in three bytes, so 1 to 12 data bytes make an 8 to 19 byte frame.
			/// </summary>
			public static Command DATA_WR = new Command() {
				id="DATA_WR", name="write inputs/outputs", requestNr = 0x34,responseNr = 0x46,
				pars = new Par[]{new Par(){name="offset",type=typeof(UInt24),min=0,max=90000},new Par(){name="data",type=typeof(byte[]),min=1,max=12}},
				requestOkLenMin = 4+3+1,
				requestOkLenMax = 4+3+12,
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// Three offset bytes and one length byte make a fixed 8-byte request. The reply has
			/// its error at 3 and status at 4.
			/// </summary>
			public static Command DATA_RD = new Command() {
				id="DATA_RD", name="read inputs/outputs", requestNr = 0x36,responseNr = 0x48,
				pars = new Par[]{new Par(){name="offset",type=typeof(UInt24),min=0,max=90000},new Par(){name="length",type=typeof(byte),min=1,max=12}},
				requestOkLenMin = 4+3+1,
				requestOkLenMax = 4+3+1,
				responseOkLenMin = 4+1,
				responseOkLenMax = 4+12,
				errOkPos = 3,
				statOkPos = 4
			};
			/// <summary>
			/// One block byte precedes the data, which gives limits of 4+1+1 to 4+1+256.
			/// </summary>
			public static Command FW_WR = new Command() {
				id="FW_WR", name="write firmware chunk", requestNr = 0x32,responseNr = 0x44,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=0,max=FW_BLOCKS-1},new Par(){name="data",type=typeof(byte[]),min=1,max=256}},
				requestOkLenMin = 4+1+1,
				requestOkLenMax = 4+1+256,
				errOkPos = 2
			};
			/// <summary>
			/// A reply holds the block number (2 bytes) and one block: 4+2+128 frame bytes.
			/// </summary>
			public static Command FW_RD = new Command() {
				id="FW_RD", name="read firmware chunk", requestNr = 0x62,responseNr = 0x74,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=0,max=FW_BLOCKS-1}},
				requestOkLenMin = 4+1,
				requestOkLenMax = 4+1,
				responseOkLenMin = (int)(4+2+FW_BYTES_PER_BLOCK),
				responseOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK)
			};
			/// <summary>
			/// Same shape as FCS_RD but without a reply checker; its id differs from the field
			/// name.
			/// </summary>
			public static Command FW_CRC_CALC = new Command() {
				id="FW_CRC", name="calculate firmware checksum", requestNr = 0x26,responseNr = 0x38,
				pars = new Par[]{},
				responseOkLenMin = 4+4,
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// The address goes out as three bytes bounded by LOG_DIA_END_ADDRESS and is followed
			/// by up to 64 data bytes.
			/// </summary>
			public static Command LOG_MEM_WR = new Command() {
				id="LOG_MEM_WR", name="write log memory", requestNr = 0x3a,responseNr = 0x4c,
				pars = new Par[]{new Par(){name="address",type=typeof(UInt24),min=0,max=LOG_DIA_END_ADDRESS},new Par(){name="data",type=typeof(byte[]),min=1,max=64}},
				requestOkLenMin = 4+1,
				requestOkLenMax = 4+3+64,
				errOkPos = 2
			};
			/// <summary>
			/// There are no request limits and no error or status positions, so checkResponse fails
			/// a matching reply only on its length.
			/// </summary>
			public static Command LOG_MEM_RD = new Command() {
				id="LOG_MEM_RD", name="read log memory", requestNr = 0x4e,responseNr = 0x5c,
				pars = new Par[]{new Par(){name="address",type=typeof(UInt24),min=0,max=LOG_DIA_END_ADDRESS},new Par(){name="length",type=typeof(byte),min=1,max=PKG_DATA_MAX_LEN}},
				responseOkLenMin = 4+1,
				responseOkLenMax = 4+3+PKG_DATA_MAX_LEN
			};
			/// <summary>
			/// Block, offset and data give 1+1+n payload bytes, from 3 to 2+EEP_BYTES_PER_PAGE.
			/// </summary>
			public static Command EEP_WR = new Command() {
				id="EEP_WR", name="write eeprom chunk", requestNr = 0x66,responseNr = 0x78,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=0,max=EEP_PAGES-1},new Par(){name="offset",type=typeof(byte),min=0,max=255},new Par(){name="data",type=typeof(byte[]),min=1,max=EEP_BYTES_PER_PAGE}},
				requestOkLenMin = 4+1,
				requestOkLenMax = (int)(4+2+EEP_BYTES_PER_PAGE),
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// Block, offset and length are one byte each, so the request is always 3 payload
			/// bytes, the 4+2+1 frame.
			/// </summary>
			public static Command EEP_RD = new Command() {
				id="EEP_RD", name="read eeprom chunk", requestNr = 0x68,responseNr = 0x7a,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=0,max=EEP_PAGES-1},new Par(){name="offset",type=typeof(byte),min=0,max=255},new Par(){name="length",type=typeof(byte),min=1,max=PKG_DATA_MAX_LEN}},
				requestOkLenMin = 4+1,
				requestOkLenMax = 4+2+1,
				responseOkLenMin = 4+1,
				responseOkLenMax = 4+2+PKG_DATA_MAX_LEN
			};
			public static Command LOG_ADD = new Command() {
				id="LOG_ADD", name="log comment", requestNr = 0x5c,responseNr = 0x6e,
				pars = new Par[]{new Par(){name="len",type=typeof(byte),min=0,max=128},new Par(){name="pattern",type=typeof(uint),min=0,max=uint.MaxValue}},
				requestOkLenMin = 4+1,
				requestOkLenMax = 4+1,
				errOkPos = 2
			};
			/// <summary>
			/// The single uint becomes exactly four payload bytes, an 8-byte frame.
			/// </summary>
			public static Command TCH_MESSAGE = new Command() {
				id="TCH_MESSAGE", name="send message to touch display", requestNr = 0x72,responseNr = 0x84,
				pars = new Par[]{new Par(){name="pattern",type=typeof(uint),min=uint.MinValue,max=uint.MaxValue}},
				requestOkLenMin=4+4,
				requestOkLenMax=4+4,
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// The order of pars is the wire order: byte a first, then d as four big-endian bytes,
			/// 9 frame bytes in all.
			/// </summary>
			public static Command TCH_CONFIGURE = new Command() {
				id="TCH_CONFIGURE", name="configure touch display", requestNr = 0x74,responseNr = 0x86,
				pars = new Par[]{new Par(){name="a",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="d" ,type=typeof(uint),min=uint.MinValue,max=uint.MaxValue}},
				requestOkLenMin=4+4+1,
				requestOkLenMax=4+4+1,
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// The command bytes are copied as is, at least three of them, which gives a frame of
			/// at least 4+3.
			/// </summary>
			public static Command TCH_COMMAND = new Command() {
				id="TCH_COMMAND", name="send command to touch", requestNr = 0x76,responseNr = 0x88,
				pars = new Par[]{new Par(){name="cmd",type=typeof(byte[]),min=3,max=251}},
				requestOkLenMin=4+3,
				requestOkLenMax=4+3+237,
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// With no parameters and no length limits, the request is always 00 18.
			/// </summary>
			public static Command FBL_DESCENT = new Command() {
				id="FBL_DESCENT", name="jump into bootstrap loader", requestNr = 0x18,responseNr = 0x2a,
				pars = new Par[]{},
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// With no error or status position, checkResponse returns OK once the command numbers
			/// match; responseMEM_CHECKtoString decodes the reply.
			/// </summary>
			public static Command MEM_CHECK = new Command() {
				id="MEM_CHECK", name="start mem check", requestNr = 0x82,responseNr = 0x94,
				pars = new Par[]{new Par(){name="mode",type=typeof(byte),min=0,max=1}}
			};
			/// <summary>
			/// The data length is bounded only by PKG_DATA_MAX_LEN and the 254-byte payload check
			/// in prepare.
			/// </summary>
			public static Command BT_CHECKTX = new Command() {
				id="BT_CHECKTX", name="check tx on bluetooth", requestNr = 0x1e,responseNr = 0x30,
				pars = new Par[]{new Par(){name="data",type=typeof(byte[]),min=1,max=PKG_DATA_MAX_LEN}},
				errOkPos = 2,
				statOkPos = 3
			};
			/// <summary>
			/// No parameters, so the payload is empty and buff[0] is 0; the answer holds the bytes
			/// received over Bluetooth (none: buff[0] is 0).
			/// </summary>
			public static Command BT_CHECKRX = new Command() {
				id="BT_CHECKRX", name="check rx on bluetooth", requestNr = 0x92,responseNr = 0xa4,
				pars = new Par[]{}
			};
			/// <summary>
			/// The mode is 0 to 2, sent as one byte, which makes an exact 5-byte frame.
			/// </summary>
			public static Command STATE_WR = new Command() {
				id="STATE_WR", name="set operating mode", requestNr = 0x04,responseNr = 0x16,
				pars = new Par[]{new Par(){name="mode",type=typeof(byte),min=0,max=2}},
				requestOkLenMin = 4+1,
				requestOkLenMax = 4+1
			};

			// not used yet
			public static Command BT_BUFFER0 = new Command() {
				id="BT_BUFFER0", name="Output Buffer 0 (not used)", requestNr = 0x46,responseNr = 0x58,
				pars = new Par[]{new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			/// <summary>
			/// BT_BUFFER1 to BT_BUFFER7 share one layout: block byte, offset byte, then data, so
			/// the payload is 2+n bytes. None of them is in the command array below.
			/// </summary>
			public static Command BT_BUFFER1 = new Command() {
				id="BT_BUFFER1", name="Output Buffer 1 (not used)", requestNr = 0x44,responseNr = 0x56,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			public static Command BT_BUFFER2 = new Command() {
				id="BT_BUFFER2", name="Output Buffer 2 (not used)", requestNr = 0x4a,responseNr = 0x5c,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			public static Command BT_BUFFER3 = new Command() {
				id="BT_BUFFER3", name="Output Buffer 3 (not used)", requestNr = 0x48,responseNr = 0x5a,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			public static Command BT_BUFFER4 = new Command() {
				id="BT_BUFFER4", name="Output Buffer 4 (not used)", requestNr = 0x4e,responseNr = 0x60,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			public static Command BT_BUFFER5 = new Command() {
				id="BT_BUFFER5", name="Output Buffer 5 (not used)", requestNr = 0x4c,responseNr = 0x5e,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			public static Command BT_BUFFER6 = new Command() {
				id="BT_BUFFER6", name="Output Buffer 6 (not used)", requestNr = 0x14,responseNr = 0x26,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};
			public static Command BT_BUFFER7 = new Command() {
				id="BT_BUFFER7", name="Output Buffer 7 (not used)", requestNr = 0x86,responseNr = 0x98,
				pars = new Par[]{new Par(){name="block",type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="offset" ,type=typeof(byte),min=byte.MinValue,max=byte.MaxValue},new Par(){name="data" ,type=typeof(byte[]),min=0,max=byte.MaxValue-5}},
				requestOkLenMin = 4+2,
				requestOkLenMax = (int)(4+2+FW_BYTES_PER_BLOCK),
				errOkPos = 2
			};

			/// <summary>
			/// Placed after every definition so the static initializers have already filled these
			/// fields; above them it would hold nulls.
			/// </summary>
			public static Command[] command = {
				FCS_RD,TAB_WR,TAB_RD,DATA_WR,DATA_RD,FW_WR,FW_RD,FW_CRC_CALC,LOG_MEM_WR,LOG_MEM_RD,EEP_WR,EEP_RD,LOG_ADD,TCH_MESSAGE,TCH_CONFIGURE,TCH_COMMAND,FBL_DESCENT,MEM_CHECK,BT_CHECKTX,BT_CHECKRX,STATE_WR
			};
			/// <summary>
			/// Reads fixed offsets 2 to 9, so response.inBuff must hold at least 10 bytes.
			/// </summary>
			public static string responseMEM_CHECKtoString(Response response)
			{
				byte action = response.inBuff[2];
				byte state = response.inBuff[3];
				byte result = response.inBuff[4];
				// Bytes 5 to 8 form a big-endian address, e.g. 00 00 01 2A gives 0x12A.
				uint address = (uint)((response.inBuff[5]<<24)|(response.inBuff[6]<<16)|(response.inBuff[7]<<8)|(response.inBuff[8]));
				byte done = response.inBuff[9];
				string a = tl8("action?","MEM_CHECK2");
				// Codes without a case keep the question-mark text set just above.
				switch(action)
				{
					case 0: a=tl8("none","MEM_CHECK2"); break;
					case 1: a=tl8("EEPROM","MEM_CHECK2"); break;
					case 2: a=tl8("MRAM1","MEM_CHECK2"); break;
					case 3: a=tl8("MRAM2","MEM_CHECK2"); break;
					case 4: a=tl8("done","MEM_CHECK2"); break;
				}
				string s = tl8("state?","MEM_CHECK0");
				switch(state)
				{
					case 0: s=tl8("init","MEM_CHECK0"); break;
					case 1: s=tl8("write","MEM_CHECK0"); break;
					case 2: s=tl8("read","MEM_CHECK0"); break;
				}
				string r = tl8("result?","MEM_CHECK1");
				switch(result)
				{
					case 0: r=tl8("error","MEM_CHECK1"); break;
					case 1: r=tl8("success","MEM_CHECK1"); break;
				}
				// The arguments fill the placeholders as state, result, action, address and
				// percent done. The x4 format pads to at least four hex digits, e.g. 0x1a prints
				// as 001a.
				return String.Format(tl8("{4}% done - {0} {1} checking {2} at 0x{3:x4}","MEM_CHECK"),s,r,a,address,done.ToString());
			}
		}
	}
}
