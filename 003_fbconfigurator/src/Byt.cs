/*
 * Wraps a byte array in a window from start up to end and treats start as a stream cursor: each
 * read or write of little-endian integers or ASCII fields works at start and advances it, so
 * length falls as data is consumed. Add and addBack build new arrays by joining windows,
 * readUnstuffed pulls the body out of an STX/ETX frame with 0x1B escapes, and To lets a derived
 * type share the same window and cursor. Reads and writes never check against end; only the array
 * bounds stop them.
 */
using System;
using System.Collections.Generic;

using utility.dbg_nest_unnest;

/// <summary>
/// class to handle arrays and array ptrs, usefull to reassemble streams from different packets
/// </summary>
public class Byt
{

    /// <summary>
    /// represent a region of bytes
    /// the region is subscripted by a ptr function, which gives
    /// the effect that the region ()can be subscripted with an offset
    /// and that the offset(s) can be managed by the range it self
    /// thus the cost is one pointer and 4 bytes for ptr automatically
    /// we also have some interesting synthetic values like length
    /// as well as the reference to the allocated array
    /// so that it is not copied.
    /// </summary>
    class BytRegion
    {
        /// <summary>
        /// referenced array
        /// </summary>
        public byte[] bytes { get; set; }
        /// <summary>
        /// stat index of subscripted array
        /// </summary>
        public int start { get; set; }
        /// <summary>
        /// end index, 1 behind the last element,
        /// </summary>
        public int end { get; set; }
        /// <summary>
        /// synthetic value length, set and get.
        /// </summary>
        public int length
        {
            get
            {
                // Length is derived, never stored: with start 2 and end 10 it is 8, and every read
                // that advances start shrinks it, so it counts the bytes still unread.
                return end - start;
            }
            set
            {
                // Setting the length moves end and keeps start, so start 3 with length 4 gives end
                // 7.
                end = start + value;
            }
        }
        /// <summary>
        /// default constructor sets null values.
        /// </summary>
        public BytRegion() : this(null, 0, 0)
        {

        }
        public BytRegion(byte[] bytes, int start, int length)
        {
            // A length of -1 means up to the end of the array: a 10-byte array with start 4 gives
            // length 6, and a null array gives 0 so end equals start.
            if (-1 == length)
            {
                length = (null == bytes) ? 0 : bytes.Length - start;
            } 
            this.bytes = bytes;
            this.start = start;
            this.end = start + length;

        }
    }
    /// <summary>
    /// All cursor state lives in this one region object; the properties below forward to it, and
    /// instances made by To hold the same object, so a read through one moves the cursor of the
    /// other.
    /// </summary>
    BytRegion m_bytRegion;
 
    public byte[] bytes
    {
        get
        {
            return m_bytRegion.bytes;
        }
        set
        {
            m_bytRegion.bytes = value;
        }
    }
    public int start
    {
        get
        {
            return m_bytRegion.start;
        }
        set
        {
            m_bytRegion.start = value;
        }
    }
    public int end
    {
        get
        {
            return m_bytRegion.end;
        }
        set
        {
            m_bytRegion.end = value;
        }
    }
    public int length
    {
        get
        {
            return m_bytRegion.length;
        }
        set
        {
            m_bytRegion.length = value;
        }
    }
    /// <summary>
    /// constructor with new range of (if null) new range of ptr to byte array
    /// used to build up packets!
    ///  leave bytes null to append new data using this Byt object.
    /// </summary>
    public Byt(byte[] bytes, int start = 0, int length = -1)
    {
        // With the defaults start 0 and length -1 the window covers the whole array.
        m_bytRegion = new BytRegion(bytes, start, length);
    }

    public Byt Add(Byt addByt)
    {
        // Both windows are copied back to back into a new array and a Byt over all of it is
        // returned; neither operand's array or cursor changes. Windows of 3 and 2 bytes give 5
        // bytes, the second starting at index 3. A null array is skipped, so its window adds only
        // zeros for whatever length it claims.
        byte[] newBytes = new byte[length + addByt.length];

        if (this.bytes != null)
        {
            Array.Copy(this.bytes, this.start, newBytes, 0, this.length);
        }
        if (addByt.bytes != null)
        {
            Array.Copy(addByt.bytes, addByt.start, newBytes, this.length, addByt.length);
        }
        return new Byt(newBytes);
    }
    /// <summary>
    /// constructor to generate an empty ptr object to byte array
    /// </summary>
    public Byt()
    {
        // Null array with start and end 0, so length is 0 and Add or addBack treat it as empty.
        m_bytRegion = new BytRegion();
    }
    /// <summary>
    /// copy constructor for the ptr to avoid copy, still, the reference is
    /// the same, but the new range is in both cases new.
    /// </summary>
    public Byt(Byt byt) : this(byt.bytes, byt.start, byt.length)
    {

    }

    /// <summary>
    /// cast this to a derived object
    /// </summary>
    public T To<T>() where T : Byt, new()
    {
        T o = new T();
        // The region built by new T() is replaced by this instance's region, so the result and
        // this object share array and cursor; the copy constructor instead builds a fresh region
        // over the same array.
        o.m_bytRegion = this.m_bytRegion;
        return o;
    }
    /// <summary>
    /// unstuff a byte array, i.e. read the bytes from the body until ETX. Do not modify the stream pointer,
    /// if there is no ETX but the end of the stream is reached
    /// </summary>
    public Byt readUnstuffed( bool ignoreError=false)
    {
        // The local start shadows the property and keeps the cursor from before the call so a
        // failed frame can be put back.
        int start = this.start;
        List<byte> bytes = new List<byte>();
        //                                             // process the data field
        bool cont = true;
        bool isProperEnd = false;
        int c=-1;
        int lastC = -1;
        // The first byte must be STX 0x02 and is skipped; any other first byte stops the loop as
        // an error. After it, 0x1B marks the next byte as literal, 0x03 ends the frame properly,
        // an unescaped 0x02 stops without a proper end, and all other bytes are kept. Example: 02
        // 41 1B 03 42 03 gives the body 41 03 42 and leaves the cursor after the last 03.
        while (0 < this.length
            && true == cont
            && !isProperEnd
            )
        {
            lastC = c;
            c = this.readToUInt8();
            if (-1 != lastC)
            {
                if (lastC == 0x1b) // escaped
                {
                    bytes.Add((byte)c);
                    // Setting c to -2 keeps an escaped 0x1B from escaping the following byte too,
                    // and since -2 is not -1 the next byte takes the normal path instead of the
                    // first-byte check.
                    c = -2;              // make current value of c invalid!
                    continue;
                }
            }
            else // if -1 == last_c
            {
                if (0x02 == c)// skip the STX at the start of the input stream
                    continue;
                cont = false;               // found error, drop remaining data
                continue;
                     
            }
            switch (c)
            {
                case 0x02:                // STX, start of header
                    cont = false;

                    isProperEnd = false;
                    break;
                case 0x03:               // ETX
                    cont = false;

                    isProperEnd = true;
                    break;
                // The escape byte itself is not stored; it takes effect when the next byte is
                // read.
                case 0x1b:
                    break;
                default:
                    bytes.Add((byte)c);
                    break;
            }

        }

        // On a proper ETX the cursor stays just after it. With ignoreError the bytes collected so
        // far are returned even if the frame was cut short, and the cursor is left where reading
        // stopped.
        if ((isProperEnd | ignoreError))
        {
            return new Byt(bytes.ToArray());
        }
        else
        {
            // Only start is restored, so a call that ran out of data or hit a bad byte leaves the
            // stream as it was and returns an empty Byt with a null array.
            this.start = start; // revert stream pointer
            return new Byt();
        }

    }
    /// <summary>
    /// read one byte from the unstuffed array, can not fail
    /// </summary>
    public virtual byte readToUInt8()
    {
        // Reads at start and then advances it; end is not checked, so reading past the window goes
        // on into the array and only fails with IndexOutOfRangeException past the array's end.
        return this.bytes[this.start++];

    }
    /// <summary>
    /// write one byte to the array (in place), can not fail.
    /// </summary>
    public virtual void writeUInt8(byte b)
    {
        this.bytes[this.start++] = b;
    }
    /// <summary>
    /// read an unsigned 16 bit value from the stream, can not fail
    /// </summary>
    public virtual UInt16 readToUInt16()
    {
        UInt16 w;
        // Little-endian: the bytes 34 12 give 0x1234.
        w = (UInt16)this.bytes[this.start++];
        w |= (UInt16)(this.bytes[this.start++] << 8);
        return w;
    }

    /// <summary>
    /// write an unsigned 16 bit value to the array (in place), can not fail
    /// </summary>
    public virtual void writeUInt16(UInt16 w) 
    {
        // Low byte first, the same order readToUInt16 reads back.
        this.bytes[this.start++] = (byte)(w & 0xff);
        this.bytes[this.start++] = (byte)((w >> 8) & 0xff);
    }
    /// <summary>
    /// read an unsigned 32 bit value
    /// </summary>
    public virtual UInt32 readToUInt32()
    {
        UInt32 w;
        // Little-endian over four bytes: 78 56 34 12 give 0x12345678.
        w = (UInt32)this.bytes[this.start++];
        w |= (UInt32)(this.bytes[this.start++] << 8);
        w |= (UInt32)(this.bytes[this.start++] << 16);
        w |= (UInt32)((UInt32)this.bytes[this.start++] << 24);

        return w;
    }
    /// <summary>
    /// write an unsigned 32 bit value (in place)
    /// </summary>
    public virtual void writeUInt32(UInt32 w)
    {
        // Low byte first, matching readToUInt32.
        this.bytes[this.start++] = (byte)(w & 0xff);
        this.bytes[this.start++] = (byte)((w >> 8) & 0xff);
        this.bytes[this.start++] = (byte)((w >> 16) & 0xff);
        this.bytes[this.start++] = (byte)((w >> 24) & 0xff);
    }
    /// <summary>
    /// convert byte array to string. encode non ascii using #ascii value
    /// one empty string by default one would not see the content of
    /// strings
    /// </summary>
    public virtual string readAsciiZToHexStr(int count = -1)
    {
        // A count of -1 means the rest of the window; count bytes are consumed either way.
        if (-1 == count)
        {
            count = this.length;
        }
        string s = "";
        string msg = "";
        // The header takes count, the array's hash code, which tells array instances apart within
        // one process, and start before any byte is read.
        msg += (count + " bytes#" + this.bytes.GetHashCode() + "@" + this.start + 
            (count != 0?":":""));
        for (int i = 0; i < count; i++)
        {
            byte b = this.readToUInt8();
            string a;
            string m;
            // Zero bytes are left out of the plain text but shown as #0 in the dump, so 41 00
            // gives A followed by the bracketed list A(0x41) #0(0x00).
            if (0 == b)
            {
                a = "";
                m = "#0";
            }
            else
            {
                // Any other byte becomes the char with the same code, so non-printable bytes land
                // in the text unchanged.
                a = m = ((char)b).ToString();
            }
            s += a;
            msg += string.Format(" {0}(0x{1:x2})", m, b);
        }
        return s + " [" + msg + "]";
    }
    /// <summary>
    /// read an Ascii Null terminated string, null termination stops the conversion, returns sting
    /// no details
    /// </summary>
    public virtual string readAsciiZToStr(int count = -1)
    {
        if (-1 == count)
        {
            count = this.length;
        }
        string s = "";
        // All count bytes are consumed and every zero is dropped, not only a trailing one, so 41
        // 00 42 reads as AB.
        for (int i = 0; i < count; i++)
        {
            byte b = this.readToUInt8();
            string a;
            if (0 == b)
            {
                a = "";
            }
            else
            {
                a = ((char)b).ToString();
            }
            s += a;

        }
        return s;
    }
    /// <summary>
    /// convert an aciiZ to string, empitin <0
    /// </summary>
    public virtual string readAsciiZtruncToStr(int count =-1)
    {
        if (-1 == count)
        {
            count = this.length;
        }
        string s = "";
        for (int i = 0; i < count; i++)
        {
            byte b = this.readToUInt8();
            // The first zero ends the string, but the cursor still moves to the end of the field.
            if (0 == b)
            {
                this.start--;
                // After reading the zero at index i, start is one past it; stepping back one and
                // adding count - i lands on the field end. Example: field at 10 with count 8 and
                // the zero at i = 3: start 14, then 13, then 18 = 10 + 8.
                this.start += count - i;  //reset stream ptr
                break;
                // found end!
            }
            else
            {
                s += ((char)b).ToString();
            }

        }
        return s;
    }
    /// <summary>
    /// write a string to an ascii field of count, null terminate if the string is shorter
    /// initial 0(stoppers) create empty strings, in a important case
    /// </summary>
    /// <param name="aString"> to be converted to Ascii zero terminated </param>
    /// <param name="count"> chars from aString, the is subscripted and null terminated, default is string length</param>
    public virtual void writeAsciiZ(string aString, int count)
    {
        
        // Exactly count bytes are always written: a longer string is cut to count chars with no
        // terminating zero, a shorter one is padded with zeros up to count. Each char keeps only
        // its low 8 bits.
        if (aString.Length >= count)
        {
            for (int i = 0; i < count; i++)
            {
                this.writeUInt8((byte)aString[i]);
            }
        }
        else
        {
            for (int i = 0; i < aString.Length; i++)
            {
                this.writeUInt8((byte)aString[i]);
            }
            for (int i = aString.Length; i < count; i++)
            {
                this.writeUInt8(0);
            }
        }

    }
    public virtual string readToStr()
    {
        // Hex dump of the unread window that consumes it, leaving length 0; the header matches
        // readAsciiZToHexStr.
        string s = "" + this.length + " bytes#" + this.bytes.GetHashCode() + "@" + this.start +(0 != this.length?":":"");
        while (this.length > 0)
        {
            s += string.Format(" 0x{0:x2}", this.bytes[this.start++]);
        }
        return s;
    }

    /// <summary>
    /// constructor on the body region of a protocol packet
    /// </summary>
    public Byt(fb_configurator.protocol.ProtocolPacket.Region region) : this(region.bytes, region.offset, region.length)
    {
    }
    /// <summary>
    /// read a little endian integer of size bytes (-1: all 4 bytes of an Int32)
    /// </summary>
    public virtual int readToInt32(int size)
    {
        // Negative size means 4. Bytes are assembled little-endian, so size 2 over 34 12 gives
        // 0x1234, size 0 reads nothing and returns 0, and four bytes with the top bit set give a
        // negative int.
        if (size < 0) size = 4;
        int v = 0;
        for (int i = 0; i < size; i++)
        {
            v |= this.bytes[this.start++] << (8 * i);
        }
        return v;
    }
    /// <summary>
    /// read a value preceded by its length in lengthSize bytes (only byte[] is supported)
    /// </summary>
    public virtual T toValue<T>(int lengthSize)
    {
        // The length prefix is read first, then clamped to what is left in the window, and a
        // negative prefix gives an empty array. Example: lengthSize 1 over 05 41 42 reads 5, only
        // 2 bytes remain, so 41 42 is returned and the cursor ends at the window end. The final
        // cast throws InvalidCastException for any T but byte[].
        int count = Math.Min(readToInt32(lengthSize), this.length);
        byte[] value = new byte[Math.Max(0, count)];
        Array.Copy(this.bytes, this.start, value, 0, value.Length);
        this.start += value.Length;
        return (T)(object)value;
    }
    /// <summary>
    /// append the ISO-8859-1 bytes of a string at the end
    /// </summary>
    public void addBack(string s)
    {
        // ISO-8859-1 maps each char to one byte. Add copies only the unread window, so bytes
        // already consumed are dropped from the new array.
        Byt added = Add(new Byt(System.Text.Encoding.GetEncoding("ISO-8859-1").GetBytes(s)));
        // This instance takes the new region and now covers the whole new array from index 0;
        // objects that shared the old region through To keep the old one.
        this.m_bytRegion = added.m_bytRegion;
    }
    /// <summary>
    /// the bytes of the region
    /// </summary>
    public byte[] Value
    {
        get
        {
            // Returns a copy of the unread window without moving the cursor; with a null array the
            // copy is all zeros.
            byte[] value = new byte[this.length];
            if (null != this.bytes) Array.Copy(this.bytes, this.start, value, 0, this.length);
            return value;
        }
    }
}
