/*
 * Reads firmware images in Motorola S-record or Intel HEX text form into a list of address-tagged
 * data records, then serves that data either as 128-byte aligned blocks or as arbitrary address
 * ranges. load peeks at the first character to pick the parser. Each parser clears the list,
 * verifies every line's checksum, stops at the first error and keeps it for getError. After a
 * load, codeItrReset followed by repeated codeItrNext128 calls walks the records in list order
 * through a shared cursor, padding gaps with 0xff. GetRecord scans all records for one range and
 * leaves that cursor alone.
 */
using System.IO;
using System.Collections.Generic;
using System;

namespace fb_configurator
{
    public class SRecDec
    {
        /// <summary>
        /// A record's count byte is at most 255, so the data of any single S3 or Intel HEX line
        /// fits in a buffer of this size.
        /// </summary>
        public const int BIN_BUFF_LEN = 256; //!< Internal buffer size, should be long as largest record length. 

        public struct CodeRecord
        {
            /// <summary>
            /// Absolute start address of the data; for Intel HEX it already includes the extended
            /// segment or linear offset.
            /// </summary>
            public UInt64 addr;
            public byte len;
            public byte[] data;
        }

        /// <summary>
        /// Cursor for codeItrNext128: number of bytes of code[codeItrIdx] already emitted; a record
        /// that straddles a 128-byte block resumes from here on the next call.
        /// </summary>
        private UInt64 codeOffset;
        /// <summary>
        /// Index of the record codeItrNext128 reads next; reaching code.Count means all data has
        /// been emitted.
        /// </summary>
        private int codeItrIdx;

        public int recordsCnt()
        {
            return code.Count;
        }

        /// <summary>
        /// Data records in the order they appear in the file; only S3 and Intel HEX type 0 lines
        /// are stored, so header, count, extended-address and end records never appear here.
        /// </summary>
        private List<CodeRecord> code = new List<CodeRecord>();
        /// <summary>
        /// Constructor. 
        /// </summary>
        public SRecDec()
        {
        }

        /// <summary>
        /// Destructor. 
        /// </summary>
        ~SRecDec()
        {
            // Empties the record list when the object is finalized.
            clear();
        }


        /// <summary>
        /// Result stored by load_srec or load_hex; load's own FILE_OPEN, FILE_EMPTY and FILE_FORMAT
        /// results appear only in its return value.
        /// </summary>
        private Error error;

        private void clear()
        {
            code.Clear();
        }

        public enum Error
        {
            NOERROR = 0,
            NONE = NOERROR,
            Okay = NOERROR,
            FILE_OPEN = 1,
            FILE_EMPTY = 2,
            FILE_FORMAT = 3, 

            REC_FORMAT = 16, 
            REC_LENGTH = 17, 
            REC_CRC = 18, 

            ADDR_TYPE = 32, 
            ADDR_JUMP = 33, 

            MEM_OVER = 48,
        }


        /// <summary>
        /// Returns the parser's result, or FILE_EMPTY for a zero-length file and FILE_FORMAT when
        /// the first character is neither ':' nor 'S'.
        /// </summary>
        public Error load(string path)
        {
            Error retval = Error.NOERROR;
            StreamReader file = null; 

            try
            {
                file = new StreamReader(File.OpenRead(path));

                // Peek reads without consuming, so the parser still sees the first line intact.
                int c = file.Peek();
                if (c == -1)
                {
                    retval = Error.FILE_EMPTY;
                }
                else
                {
                    switch (c)
                    {
                        case ':': 
                            retval = load_hex(file);
                            break;
                        case 'S':
                            retval = load_srec(file);
                            break;
                        default:
                            retval = Error.FILE_FORMAT;
                            break;
                    }
                }
            }
            catch
            {
                // Any exception raised while opening the file or during parsing, for example an
                // index out of range on a truncated line, is reported as FILE_OPEN.
                retval = Error.FILE_OPEN;
            }
            finally
            {
                if (file != null) file.Close();
            }
            return retval;
        }

        /// <summary>
        /// Return error of last load.
        /// </summary>
        public Error getError()
        {
            return error;
        }

        /// <summary>
        /// Scratch state for the line being parsed, shared by both parsers: cnt is the count byte,
        /// dataCnt the number of data bytes, and crc the running byte sum that wraps modulo 256.
        /// </summary>
        struct SRecord
        {
            public byte type;
            public byte cnt;
            public byte dataCnt;
            public UInt64 addr;
            public byte crc;
        }

        /// <summary>
        /// Parse two hex characters into one byte.
        /// </summary>
        private static bool getByte(string hex, out byte b, int str_offs = 0)
        {
            byte lo = 0;
            // The non-short-circuit & makes both nibbles get parsed; the result is false if either
            // character is not hex, e.g. "3F" gives 0x3F and true, "3G" gives false.
            bool ok = getNibble(hex[str_offs], out b) & getNibble(hex[str_offs + 1], out lo);
            b = (byte)((b << 4) | lo);
            return ok;
        }

        /// <summary>
        /// Parse one hex character.
        /// </summary>
        private static bool getNibble(char hex, out byte b)
        {
            if (hex >= '0' && hex <= '9')
            {
                b = (byte)(hex - '0');
                return true;
            }
            if (hex >= 'A' && hex <= 'F')
            {
                b = (byte)(hex - 'A' + 10);
                return true;
            }
            if (hex >= 'a' && hex <= 'f')
            {
                b = (byte)(hex - 'a' + 10);
                return true;
            }
            b = 0;
            return false;
        }

        /// <summary>
        /// Parse big endian value of given byte count and add its bytes to checksum.
        /// </summary>
        private bool getBytes(string str, int bytes, out UInt64 data, ref byte crc, int str_offs = 0)
        {
            byte b = 0;
            bool ok = true;
            data = 0;
            // The getByte call runs only while bytes remain and earlier bytes were valid; for
            // "1234" with bytes = 2, data becomes 0x1234 and crc grows by 0x12 + 0x34.
            while (bytes > 0 && ok && (ok = getByte(str, out b, str_offs)))
            {
                str_offs += 2;
                data = (data << 8) | b;
                bytes--;
                crc += b;
            }
            return ok;
        }


        /// <summary>
        /// Load whole S-record file into internal records.
        /// </summary>
        private Error load_srec(StreamReader iStrm)
        {
            string str = "";
            int off = 0;
            byte b = 0;
            byte cnt = 0;
            error = Error.NOERROR;
            clear();
            SRecord curRec = new SRecord();

            byte[] data = new byte[BIN_BUFF_LEN];

            // Parsing stops at the first line that sets error, so code holds only the records that
            // came before the failing line.
            while (error == Error.NOERROR && !iStrm.EndOfStream && (str = iStrm.ReadLine()) != null)
            {
                off = 0;
                // Four characters are the least a line needs to reach the 'S', the type digit and
                // the two count digits.
                if (str.Length < 4 || (str[off] != 'S'))
                {
                    error = Error.REC_FORMAT;
                    break;
                }
                off++;

                // The type holds the ASCII code of the character after 'S', so it is compared
                // against character codes, not numbers.
                curRec.type = Convert.ToByte(str[off]);
                // S0 headers, S5 counts and S7 start addresses are accepted but skipped without a
                // checksum check; any other type, including S1, S2 and S9, ends the load with
                // REC_FORMAT.
                if (curRec.type != Convert.ToByte('0') 
                    && curRec.type != Convert.ToByte('3')
                    && curRec.type != Convert.ToByte('5')
                    && curRec.type != Convert.ToByte('7'))
                {
                    error = Error.REC_FORMAT;
                    break;
                }
                
                if (curRec.type == Convert.ToByte('3'))
                {
                    off++;

                    // The count covers four address bytes plus one checksum byte, so anything
                    // below 5 leaves room for no valid record.
                    if (!getByte(str, out curRec.cnt, off) || curRec.cnt < 5)
                    {
                        error = Error.REC_LENGTH;
                        break;
                    }
                    curRec.crc = curRec.cnt;
                    curRec.addr = 0;

                    off += 2;
                    if (!getBytes(str, 4, out curRec.addr, ref curRec.crc, off))
                    {
                        error = Error.REC_FORMAT;
                        break;
                    }

                    off += 8;
                    cnt = 0;
                    // Count 0x15 gives 0x15 - 5 = 16 data bytes.
                    curRec.dataCnt = (byte) (curRec.cnt - 5);
                    for (byte i = 0; i < curRec.dataCnt && error == Error.NOERROR; i++)
                    {
                        if (!getByte(str, out b, off))
                        {
                            error = Error.REC_FORMAT;
                            break;
                        }
                        data[cnt] = b;
                        cnt++;
                        curRec.crc += b;
                        off += 2;
                    }
                    if (error != Error.NOERROR)
                    {
                        break;
                    }
                    // S-record checksum is the one's complement of the low byte of count + address
                    // + data; for count 0x05, address 00000000 and no data the sum is 0x05, so the
                    // line must end in 0xFA.
                    if (getByte(str, out b, off) && (curRec.crc == (~b & 0xff)))
                    {
                        CodeRecord r;

                        r.addr = curRec.addr;
                        r.len = curRec.dataCnt;
                        r.data = new byte[r.len];
                        Array.Copy(data, 0, r.data, 0, r.len);

                        code.Add(r);
                    }
                    else
                    {
                        error = Error.REC_CRC;
                    }
                }
            }
            // data is a local buffer, so this assignment has no effect outside the method.
            data = null;
            return error;
        }
        /// <summary>
        /// Load whole Intel HEX file into internal records.
        /// </summary>
        private Error load_hex(StreamReader iStrm)
        {
            string str = "";
            int off = 0;
            byte b = 0;
            byte cnt = 0;
            UInt64 offset = 0;
            error = Error.NOERROR;
            clear();
            SRecord curRec = new SRecord();

            byte[] data = new byte[BIN_BUFF_LEN];

            while (error == Error.NOERROR && !iStrm.EndOfStream && (str = iStrm.ReadLine()) != null)
            {
                off = 0;

                // Eleven characters is the shortest Intel HEX line: ':' plus count (2), address
                // (4), type (2) and checksum (2).
                if (str.Length < 11 || (str[off] != ':'))
                {
                    error = Error.REC_FORMAT;
                    break;
                }
                off++;

                if (!getByte(str, out curRec.cnt, off))
                {
                    error = Error.REC_LENGTH;
                    break;
                }
                curRec.crc = curRec.cnt;
                curRec.dataCnt = curRec.cnt; // In future, this can be changed by extending recordtype, where dataCnt will be fixed value. 
                curRec.addr = 0;

                off += 2;
                if (!getBytes(str, 2, out curRec.addr, ref curRec.crc, off))
                {
                    error = Error.REC_FORMAT;
                    break;
                }

                off += 4;
                if (!getByte(str, out b, off))
                {
                    error = Error.REC_FORMAT;
                    break;
                }
                curRec.type = b;
                curRec.crc += curRec.type;
                off += 2;

                if (curRec.type == 0)
                {
                    // offset comes from the latest type 2 or type 4 line and stays zero until one
                    // is seen; after a type 4 line of 0x0800, a data line at 0x1234 is stored at
                    // 0x08001234.
                    curRec.addr += offset; // Copy from offset
                    cnt = 0;
                    for (byte i = 0; i < curRec.dataCnt && error == Error.NOERROR; i++)
                    {
                        if (!getByte(str, out b, off))
                        {
                            error = Error.REC_FORMAT;
                            break;
                        }
                        data[cnt] = b;
                        cnt++;
                        curRec.crc += b;
                        off += 2;
                    }
                }
                else if (curRec.type == 2)
                {
                    // Extended segment address: the 16-bit value times 16, so 0x1000 gives offset
                    // 0x10000.
                    if (!getBytes(str, 2, out offset, ref curRec.crc, off))
                    {
                        error = Error.REC_FORMAT;
                        break;
                    }
                    // Only two bytes are read here whatever the count byte says, so the checksum
                    // is expected right after them.
                    offset <<= 4;
                    off += 4;
                }
                else if (curRec.type == 4)
                {
                    // Extended linear address: the 16-bit value becomes the upper half of a 32-bit
                    // address, so 0x0800 gives 0x08000000.
                    if (!getBytes(str, 2, out offset, ref curRec.crc, off))
                    {
                        error = Error.REC_FORMAT;
                        break;
                    }
                    offset <<= 16;
                    off += 4;
                }
                else
                {
                    // Other types, such as end-of-file (1) or start addresses (3, 5), are parsed
                    // only to fold their bytes into the checksum; end-of-file usually has count 0
                    // and reads nothing here.
                    for (byte i = 0; i < curRec.cnt && error == Error.NOERROR; i++)
                    {
                        if (!getByte(str, out b, off))
                        {
                            error = Error.REC_FORMAT;
                            break;
                        }
                        curRec.crc += b;
                        off += 2;
                    }
                }
                if (error != Error.NOERROR)
                {
                    break;
                }
                // Intel HEX checksum makes the byte sum of the whole line, including the checksum
                // itself, zero modulo 256.
                if (getByte(str, out b, off) && (byte)(curRec.crc + b) == 0)
                {
                    if (curRec.type == 0)
                    {
                        CodeRecord r;

                        r.addr = curRec.addr;
                        r.len = curRec.dataCnt;
                        r.data = new byte[r.len];
                        Array.Copy(data, 0, r.data, 0, r.len);

                        code.Add(r);
                    }
                }
                else
                {
                    error = Error.REC_CRC;
                }
                // The end-of-file record ends parsing even if more lines follow; its checksum has
                // already been checked above.
                if (curRec.type == 1)
                {
                    break;
                }
            }
            data = null;
            return error;
        }

        public bool dump()
        {
            bool b = false;
            StreamWriter f = null;

            try
            {
                // The output goes to a fixed file name relative to the current working directory.
                f = new StreamWriter(File.OpenWrite("dump_SRecDec.txt"));

                foreach (var r in code)
                {
                    // Each output line holds the record address in hex, a space, then its data
                    // bytes as unbroken hex pairs.
                    f.Write("{0:x8} ", r.addr);
                    for (byte i = 0; i < r.len; i++)
                    {
                        f.Write("{0:x2}", r.data[i]);
                    }
                    f.WriteLine();
                }
                b = true;
            }
            catch
            {
                b = false;
            }
            finally
            {
                if (f != null) f.Close();
            }

            return b;
        }

        /// <summary>
        /// load does not touch the cursor, so call this after each load to restart iteration from
        /// the first record.
        /// </summary>
        public void codeItrReset()
        {
            codeItrIdx = 0;
            codeOffset = 0;
        }

        /// <summary>
        /// Copy next 128 byte aligned block of data, and provide additional filling.  
        /// </summary>
        /// <param name="buff">Destination buffer.</param>
        /// <param name="addr">Aligned start address of the copied block.</param>
        /// <param name="buff_offs">First index used in destination buffer.</param>
        /// <returns>Number of bytes written to destination buffer.</returns>
        public int codeItrNext128(ref byte[] buff, out UInt64 addr, UInt64 buff_offs = 0)
        {
            UInt64 end;
            UInt64 diffS;
            UInt64 bLen;
            UInt64 i;
            UInt64 buff_old = buff_offs;

            // Once every record has been emitted, the call returns 0 with addr 0, which signals
            // the end of iteration.
            if (codeItrIdx >= code.Count)
            {
                addr = 0;
                return 0;
            }

            // Unless records have run out, each call fills exactly 128 bytes, so buff must have
            // room for buff_offs + 128 entries.
            UInt64 bytes_left = 128; //Address boundary: Write will be always full payload. 

            diffS = code[codeItrIdx].addr + codeOffset;
            // The low seven bits of the current address are the position inside its 128-byte
            // block; a record at 0x1005 produces five 0xff bytes before its data, and addr becomes
            // 0x1000.
            int addrOff = (int)(diffS & 0x7f);
            while (addrOff > 0)
            {
                buff[buff_offs] = 0xff;
                addrOff--;
                buff_offs++;
                bytes_left--;
            }

            diffS &= 0xFFFFFFFFFFFFFF80UL;
            addr = diffS;

            while (bytes_left > 0)
            {
                // After the last record the rest of the block is padded with 0xff, so the final
                // block is still full length.
                if (codeItrIdx >= code.Count)
                {
                    /* Fill rest of destination buffer with empty data. */
                    for (i = 0; i < bytes_left; i++)
                    {
                        buff[buff_offs + i] = 0xff;
                    }
                    buff_offs += bytes_left;
                    break; /* While sentence is above, no need for while condition. */
                }

                // Copies as much of the current record as fits; codeOffset keeps the remainder for
                // the next call, whose start address then falls on the next block boundary.
                if (codeOffset < code[codeItrIdx].len)
                {
                    bLen = code[codeItrIdx].len - codeOffset;
                    if (bLen > bytes_left)
                    {
                        bLen = bytes_left;
                    }
                    /* Copy data and decrese pointers. */
                    for (i = 0; i < bLen; i++)
                    {
                        buff[buff_offs + i] = code[codeItrIdx].data[codeOffset + i];
                    }
                    codeOffset += bLen;
                    bytes_left -= bLen;
                    buff_offs += bLen;
                }

                // A zero-length record skips the copy above and advances here at once.
                if (codeOffset >= code[codeItrIdx].len)
                {
                    /* Reached end of a code[index] */
                    int buffIdx = codeItrIdx;
                    codeItrIdx++;
                    codeOffset = 0;
                    if (codeItrIdx != code.Count)
                    {
                        /* Fill for any mising address, calculate space between data. */
                        end = code[buffIdx].addr + code[buffIdx].len;
                        // Padding covers only the gap between this record's end and the next
                        // record's start, capped by what is left of the block; if the gap is
                        // longer, the next call starts at the next record's own aligned block, so
                        // blocks with no data are skipped.
                        if (end != code[codeItrIdx].addr)
                        {
                            /* Check for overlaping. */
                            if (end > code[codeItrIdx].addr)
                            {
                                bLen = bytes_left;
                            }
                            else
                            {
                                bLen = code[codeItrIdx].addr - end;
                                if (bLen > bytes_left)
                                {
                                    bLen = bytes_left;
                                }
                            }
                            /* Fill it with 0xff */
                            if (bLen > 0)
                            {
                                for (i = 0; i < bLen; i++)
                                {
                                    buff[buff_offs + i] = 0xff;
                                }
                                bytes_left -= bLen;
                                buff_offs += bLen;
                            }
                        }
                    }
                }

            }
            // The byte count written, counted from the caller's starting offset.
            return (int)(buff_offs - buff_old);
        }

        /// <summary>
        /// Builds len bytes starting at addr, prefilled with unKnownByte, and copies in every
        /// overlapping part of each stored record; the returned len field is 0 when the copied byte
        /// count equals len, otherwise 1.
        /// </summary>
        public CodeRecord GetRecord(UInt64 addr, UInt64 len, byte unKnownByte = 0)
        {
            CodeRecord res;

            res.len = 0;
            res.addr = addr;
            res.data = new byte[len];

            for (int i = 0; i < res.data.Length; i++)
            {
                res.data[i] = unKnownByte;
            }

            UInt64 cnt = 0;
            
            foreach(var r in code)
            {
                UInt64 aCode = 0;
                UInt64 aLen = 0;

                // Record starts inside or after the range: copying begins at the record start; for
                // addr 0x100, len 16 and a record at 0x108 of 16 bytes, aLen = 0x110 - 0x108 = 8,
                // placed at result offset 8.
                if (addr <= r.addr)
                {
                    if (addr + len > r.addr)
                    {
                        aCode = r.addr;
                        if (addr + len <= r.addr + r.len)
                            aLen = addr + len - r.addr;
                        else
                            aLen = r.len;
                    } else {
                        continue; 
                    }
                }
                else
                {
                    // Record starts before the range: copying begins at addr and runs to the range
                    // end or the record end, whichever comes first.
                    if (addr < r.addr+ r.len)
                    {
                        aCode = addr;
                        if (addr + len <= r.addr + r.len)
                            aLen = len;
                        else
                            aLen = (r.addr + r.len) - addr;
                    }
                    else
                    {
                        continue;
                    }
                }

                if (aLen == 0)
                    continue;

                Array.Copy(r.data, (int)(aCode - r.addr), res.data, (int)(aCode - addr), (int)aLen);
                cnt += aLen;
            }

            // In the example above only 8 of 16 bytes are found, so cnt differs from len and the
            // result is marked with 1.
            if (cnt != len) // Incomplete read, failed read, etc.. 
                res.len = 1;

            return res;
        }
    }
}
