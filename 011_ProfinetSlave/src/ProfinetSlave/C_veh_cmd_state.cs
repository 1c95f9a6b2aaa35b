/*
 * Describes one vehicle's command and status record. The full constructor sets every field and
 * sizes extendet to the bytes beyond the first six of the given length. The byte-array constructor
 * reads only the number and four status bytes, then skips to the end of the record. CopyTo writes
 * a fixed 18-byte block followed by any extendet bytes. Both methods advance a shared position
 * passed by reference, so records can be read from or packed into one buffer one after another.
 */
using System;
using System.Text;

namespace ProfinetSlave {
    /// <summary>
    /// Фикситрованные размеры 
    /// </summary>
    public class C_veh_cmd_state {
        /// <summary>
        /// Номер механизма
        /// </summary>
        public UInt16 number;
        /// <summary>
        /// Код ошибки механизма
        /// </summary>
        public UInt16 error;
        /// <summary>
        /// Абсолютная позиция
        /// </summary>
        public UInt32 position;
        /// <summary>
        /// Сегментный абсолютный угол
        /// </summary>
        public UInt16 segment;
        /// <summary>
        /// код ошибки ТКУ для этого механизма
        /// </summary>
        public UInt16 tcu;
        /// <summary>
        /// Относительное положение 
        /// </summary>
        public Int16 pos2;
        /// <summary>
        /// Управляющее слово №1
        /// </summary> 
        public byte a;
        /// <summary>
        /// Управляющее слово №2
        /// </summary> 
        public byte b;
        /// <summary>
        /// Статус механизма
        /// </summary>
        public byte c;
        /// <summary>
        /// Статус механизма (доп слово)
        /// </summary>
        public byte d;
        /// <summary>
        /// Holds the bytes beyond the first six of the record; it is null unless length exceeds 6.
        /// </summary>
        public byte[] extendet;
        /// <summary>
        /// длина пакета
        /// </summary>
        public UInt16 length;

        public C_veh_cmd_state() { }

        public C_veh_cmd_state(UInt16 number, byte a, byte b, byte c, byte d, UInt16 error, UInt32 position, UInt16 segment, UInt16 tcu, Int16 pos2, UInt16 length) {
            this.number = number;
            this.error = error;
            this.position = position;
            this.segment = segment;
            this.tcu = tcu;
            this.pos2 = pos2;

            this.a = a;
            this.b = b;
            this.c = c;
            this.d = d;

            this.length = length;
            // For example, a length of 10 gives a 4-byte extendet, and a length of 6 or less
            // leaves it null.
            if (length > 6) extendet = new byte[length - 6];
        }

        /// <summary>
        /// Reads 6 bytes, the number and then a, b, c and d, and leaves the other fields at zero;
        /// for example, with pos 0 and len 8, pos ends at 8 after skipping 2 extra bytes.
        /// </summary>
        public C_veh_cmd_state(Byte[] data, ref int pos, UInt16 len) {
            number = dravivio.DRAVIVIO.ToUInt16(data, pos, false); pos += 2;
            a = data[pos++];
            b = data[pos++];
            c = data[pos++];
            d = data[pos++];

            // The skipped bytes are not stored, and a len of 6 or less skips nothing.
            pos += len > 6 ? len - 6 : 0;
        }

        /// <summary>
        /// Writes number, error, position, segment, tcu and pos2 (14 bytes), then a to d, for 18
        /// bytes plus any extendet; dst must have that much room from pos.
        /// </summary>
        public void CopyTo(Byte[] dst, ref int pos) {
            Array.Copy(dravivio.DRAVIVIO.GetBytes(number, false), 0, dst, pos, 2); pos += 2;
            Array.Copy(dravivio.DRAVIVIO.GetBytes(error, false), 0, dst, pos, 2); pos += 2;
            Array.Copy(dravivio.DRAVIVIO.GetBytes(position, false), 0, dst, pos, 4); pos += 4;
            Array.Copy(dravivio.DRAVIVIO.GetBytes(segment, false), 0, dst, pos, 2); pos += 2;
            Array.Copy(dravivio.DRAVIVIO.GetBytes(tcu, false), 0, dst, pos, 2); pos += 2;
            Array.Copy(dravivio.DRAVIVIO.GetBytes(pos2, false), 0, dst, pos, 2); pos += 2;

            dst[pos++] = a;
            dst[pos++] = b;
            dst[pos++] = c;
            dst[pos++] = d;

            if (extendet != null && extendet.Length > 0) {
                Array.Copy(extendet, 0, dst, pos, extendet.Length);
                pos += extendet.Length;
            }
        }
    }
}
