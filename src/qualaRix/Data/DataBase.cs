/*
 * DataBase is a byte buffer with one cursor, used to build packet bodies by writing values in
 * sequence and to parse received bodies by reading them back in the same order. Numbers are stored
 * little-endian whatever the host byte order, and strings are fixed-width GB2312 fields. Every
 * Write and Read call moves the shared cursor forward, so the order of calls defines the layout.
 * Reads must mirror the writer's sequence exactly, since no type tags or lengths are stored. No
 * method grows the buffer or checks the end; running past it throws from the array indexer or
 * Array.Copy.
 */
using System;
using System.Linq;
using System.Text;

namespace qualaRix.Data
{
    /// <summary>
    /// Socket数据缓冲基础类。
    /// </summary>
    public class DataBase
    {
        /// <summary>
        /// 数据缓冲数组。
        /// </summary>
        private byte[] _data;
        /// <summary>
        /// 写入位置。BitConverter默认是Little Endian的
        /// </summary>
        private int ipos;

        private string mName = string.Empty;

        public ushort mainID;
        public ushort subID;

        /// <summary>
        /// Allocates a buffer of NetPacket.MAX_SEND_SIZE bytes for an outgoing body and starts
        /// writing at offset 0. Any field not written stays zero, because new byte arrays are
        /// zeroed.
        /// </summary>
        public DataBase()
        {
            ipos = 0;
            _data = new byte[NetPacket.MAX_SEND_SIZE];
        }

        /// <summary>
        /// Skips the first NetPacket.HEAD_LEN bytes of the source, so the buffer holds only the
        /// body after the header. The source must contain at least HEAD_LEN + len bytes or
        /// Array.Copy throws.
        /// </summary>
        public DataBase(byte[] data, int len)
        {
            ipos = 0;
            _data = new byte[len];
            Array.Copy(data, NetPacket.HEAD_LEN, _data, 0, len);
        }

        /// <summary>
        /// 反序列化收到的数据流并保存到本地。
        /// </summary>
        /// <param name="data"></param>
        /// <param name="sourceIndex"></param>
        /// <param name="len"></param>
        public DataBase(byte[] data, int sourceIndex, int len)
        {
            // This is the general form of the previous constructor, with the caller choosing the
            // start offset. The copy is exactly len bytes, so len and the readable size are the
            // same, and reading starts at 0.
            ipos = 0;
            _data = new byte[len];
            Array.Copy(data, sourceIndex, _data, 0, len);
        }

        /// <summary>
        /// 获得存储对象内的数据。
        /// </summary>
        public byte[] data
        {
            get { return _data; }
        }

        /// <summary>
        /// 获得包长度。
        /// </summary>
        public ushort len
        {
            get
            {
                // A nonzero cursor is taken as the used length: after writing 12 bytes into the
                // large send buffer, len is 12, not MAX_SEND_SIZE. With the cursor at 0 (a fresh
                // received buffer) it falls back to the whole array length. The cast to ushort
                // wraps anything above 65535.
                if (ipos != 0)
                {
                    return (ushort)ipos;
                }

                return (ushort)_data.Length;
            }
        }

        /// <summary>
        /// 包中的数据索引。
        /// </summary>
        public int index
        {
            get { return ipos; }
        }

        /// <summary>
        /// 写入byte
        /// </summary>
        /// <param name="value"></param>
        public void WriteByte(object value)
        {
            // Convert.ToByte goes through IConvertible, so ints and enum values are accepted.
            // Anything outside 0..255 throws OverflowException instead of being truncated.
            byte v = Convert.ToByte(value);
            this.WriteByte(v);
        }

        /// <summary>
        /// 写入byte
        /// </summary>
        /// <param name="value"></param>
        public void WriteByte(byte value)
        {
            // There is no capacity check; writing at the last index plus one throws
            // IndexOutOfRangeException.
            _data[ipos] = value;
            ipos++;
        }

        /// <summary>
        /// 写入byte[]
        /// </summary>
        /// <param name="value"></param>
        public void WriteBytes(byte[] value)
        {
            Array.Copy(value, 0, _data, ipos, value.Length);
            ipos = ipos + value.Length;
        }

        /// <summary>
        /// 写入byte,指定长度
        /// </summary>
        /// <param name="value"></param>
        public void WriteBytes(byte[] value, int len)
        {
            // Copies at most value.Length bytes but always advances by len, which gives a
            // fixed-width field. For example, len 8 with a 5-byte array copies 5 bytes and moves
            // 8, leaving 3 bytes as they were (zero in a fresh buffer). With len below
            // value.Length, only the first len bytes are kept.
            int v = len > value.Length ? value.Length : len;
            Array.Copy(value, 0, _data, ipos, v);
            ipos = ipos + len;
        }

        /// <summary>
        /// 写入int
        /// </summary>
        /// <param name="value"></param>
        public void WriteInt(int value)
        {
            byte[] byte_array = BitConverter.GetBytes(value);
            // BitConverter uses host order, so a reverse on big-endian hosts keeps the wire format
            // little-endian. WriteInt(1) always stores 01 00 00 00.
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);

            Array.Copy(byte_array, 0, _data, ipos, 4);
            ipos = ipos + 4;
        }

        /// <summary>
        /// 写入short
        /// </summary>
        /// <param name="value"></param>
        public void WriteShort(Int16 value)
        {
            // Same pattern over 2 bytes: 0x1234 is stored as 34 12.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);

            Array.Copy(byte_array, 0, _data, ipos, 2);
            ipos = ipos + 2;
        }

        /// <summary>
        /// 写入long
        /// </summary>
        /// <param name="value"></param>
        public void WriteLong(Int64 value)
        {
            // An 8-byte field; the reverse covers all 8 bytes, not each half separately.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);

            Array.Copy(byte_array, 0, _data, ipos, 8);
            ipos = ipos + 8;
        }

        /// <summary>
        /// 写入float
        /// </summary>
        /// <param name="value"></param>
        public void WriteFloat(float value)
        {
            // Stores the 4-byte IEEE 754 single bit pattern, so the value comes back exactly
            // through ReadFloat.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            Array.Copy(byte_array, 0, _data, ipos, 4);
            ipos = ipos + 4;
        }

        /// <summary>
        /// 写入double
        /// </summary>
        /// <param name="value"></param>
        public void WriteDouble(double value)
        {
            // Stores the 8-byte IEEE 754 double bit pattern.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);

            Array.Copy(byte_array, 0, _data, ipos, 8);
            ipos = ipos + 8;
        }

        /// <summary>
        /// 写入uint
        /// </summary>
        /// <param name="value"></param>
        public void WriteUInt(uint value)
        {
            // Produces the same bytes as WriteInt with the value reinterpreted as unsigned, so
            // 0xFFFFFFFF and -1 look identical on the wire.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            Array.Copy(byte_array, 0, _data, ipos, 4);
            ipos = ipos + 4;
        }

        /// <summary>
        /// 写入ushort
        /// </summary>
        /// <param name="value"></param>
        public void WriteUShort(ushort value)
        {
            // Same bytes as WriteShort for the reinterpreted value.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            Array.Copy(byte_array, 0, _data, ipos, 2);
            ipos = ipos + 2;
        }

        /// <summary>
        /// 写入ulong
        /// </summary>
        /// <param name="value"></param>
        public void WriteULong(ulong value)
        {
            // Same bytes as WriteLong for the reinterpreted value.
            byte[] byte_array = BitConverter.GetBytes(value);
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            Array.Copy(byte_array, 0, _data, ipos, 8);
            ipos = ipos + 8;
        }

        /// <summary>
        /// 写入string
        /// </summary>
        /// <param name="value"></param>
        public void WriteString(string value, int len)
        {
            // Writes a fixed-width text field of len bytes. For example, len 32 with a text
            // encoding to 10 bytes copies 10 and advances 32, so the zero bytes after it end the
            // string for ReadString. Longer text is cut at len bytes, which can split a two-byte
            // GB2312 character.
            byte[] valueArray = Encoding.GetEncoding("GB2312").GetBytes(value);
            int olen = len > valueArray.Length ? valueArray.Length : len;
            Array.Copy(valueArray, 0, _data, ipos, olen);
            ipos = ipos + len;
        }


        /// <summary>
        /// 读入byte
        /// </summary>
        /// <returns></returns>
        public byte ReadByte()
        {
            // Reads advance the same cursor that writes use, so reading a buffer that was just
            // written needs a fresh instance built from the bytes.
            byte value = _data[ipos];
            ipos++;
            return value;
        }

        /// <summary>
        /// 读入byte[]
        /// </summary>
        /// <returns></returns>
        public byte[] ReadBytes(int len)
        {
            // Returns a new array, so later changes to the buffer do not show in the result.
            byte[] value = new byte[len];
            Array.Copy(_data, ipos, value, 0, len);
            ipos = ipos + len;
            return value;
        }

        /// <summary>
        /// 读入uint
        /// </summary>
        /// <returns></returns>
        public uint ReadUInt()
        {
            // The bytes are copied out before reversing, so the buffer itself is never reordered
            // on big-endian hosts.
            UInt32 value = 0;
            byte[] byte_array = new byte[4];
            Array.Copy(_data, ipos, byte_array, 0, 4);
            ipos = ipos + 4;

            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToUInt32(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入uint数组
        /// </summary>
        /// <returns></returns>
        public uint[] ReadUInts(int len)
        {
            // len counts elements, not bytes: ReadUInts(3) consumes 12 bytes.
            uint[] values = new uint[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadUInt();
            }

            return values;
        }

        /// <summary>
        /// 读入ushort
        /// </summary>
        /// <returns></returns>
        public ushort ReadUShort()
        {
            // Mirrors WriteUShort; stored bytes 34 12 read back as 0x1234.
            UInt16 value = 0;
            byte[] byte_array = new byte[2];
            Array.Copy(_data, ipos, byte_array, 0, 2);
            ipos = ipos + 2;

            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToUInt16(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入ushort数组
        /// </summary>
        /// <returns></returns>
        public ushort[] ReadUShorts(int len)
        {
            // ReadUShorts(n) consumes 2n bytes.
            ushort[] values = new ushort[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadUShort();
            }

            return values;
        }

        /// <summary>
        /// 读入ulong
        /// </summary>
        /// <returns></returns>
        public ulong ReadULong()
        {
            // Mirrors WriteULong over 8 bytes.
            UInt64 value = 0;
            byte[] byte_array = new byte[8];
            Array.Copy(_data, ipos, byte_array, 0, 8);
            ipos = ipos + 8;
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToUInt64(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入ulong数组
        /// </summary>
        /// <returns></returns>
        public ulong[] ReadULongs(int len)
        {
            // ReadULongs(n) consumes 8n bytes.
            ulong[] values = new ulong[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadULong();
            }

            return values;
        }

        /// <summary>
        /// 读入int
        /// </summary>
        /// <returns></returns>
        public int ReadInt()
        {
            // Mirrors WriteInt; bytes 01 00 00 00 give 1, and FF FF FF FF gives -1.
            int value = 0;
            byte[] byte_array = new byte[4];
            Array.Copy(_data, ipos, byte_array, 0, 4);
            ipos = ipos + 4;
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToInt32(byte_array, 0);

            return value;
        }

        /// <summary>
        /// 读入int数组
        /// </summary>
        /// <returns></returns>
        public int[] ReadInts(int len)
        {
            // ReadInts(n) consumes 4n bytes.
            int[] values = new int[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadInt();
            }

            return values;
        }

        /// <summary>
        /// 读入short
        /// </summary>
        /// <returns></returns>
        public Int16 ReadShort()
        {
            // Mirrors WriteShort; the sign comes from the high byte, which is the second one
            // stored.
            Int16 value = 0;
            byte[] byte_array = new byte[2];
            Array.Copy(_data, ipos, byte_array, 0, 2);
            ipos = ipos + 2;

            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToInt16(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入short数组
        /// </summary>
        /// <returns></returns>
        public Int16[] ReadShorts(int len)
        {
            // ReadShorts(n) consumes 2n bytes.
            Int16[] values = new short[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadShort();
            }

            return values;
        }

        /// <summary>
        /// 读入long
        /// </summary>
        /// <returns></returns>
        public Int64 ReadLong()
        {
            // Mirrors WriteLong over 8 bytes.
            Int64 value = 0;
            byte[] byte_array = new byte[8];
            Array.Copy(_data, ipos, byte_array, 0, 8);
            ipos = ipos + 8;
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToInt64(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入long数组
        /// </summary>
        /// <returns></returns>
        public Int64[] ReadLongs(int len)
        {
            // ReadLongs(n) consumes 8n bytes.
            Int64[] values = new long[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadLong();
            }

            return values;
        }

        /// <summary>
        /// 读入float
        /// </summary>
        /// <returns></returns>
        public float ReadFloat()
        {
            // Rebuilds the float from its 4 stored bits.
            float value = 0;
            byte[] byte_array = new byte[4];
            Array.Copy(_data, ipos, byte_array, 0, 4);
            ipos = ipos + 4;
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToSingle(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入float数组
        /// </summary>
        /// <returns></returns>
        public float[] ReadFloats(int len)
        {
            // ReadFloats(n) consumes 4n bytes.
            float[] values = new float[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadFloat();
            }

            return values;
        }

        /// <summary>
        /// 读入double
        /// </summary>
        /// <returns></returns>
        public double ReadDouble()
        {
            // Rebuilds the double from its 8 stored bits.
            double value = 0;
            byte[] byte_array = new byte[8];
            Array.Copy(_data, ipos, byte_array, 0, 8);
            ipos = ipos + 8;
            if (!BitConverter.IsLittleEndian)
                Array.Reverse(byte_array);
            value = BitConverter.ToDouble(byte_array, 0);
            return value;
        }

        /// <summary>
        /// 读入double数组
        /// </summary>
        /// <returns></returns>
        public double[] ReadDoubles(int len)
        {
            // ReadDoubles(n) consumes 8n bytes.
            double[] values = new double[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadDouble();
            }

            return values;
        }

        /// <summary>
        /// 读入int数组
        /// </summary>
        /// <returns></returns>
        public int[] ReadIntAry(int len)
        {
            // Gives the same result and cursor movement as ReadInts(len).
            int[] values = new int[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = this.ReadInt();
            }

            return values;
        }

        /// <summary>
        /// 读入string
        /// </summary>
        /// <returns></returns>
        public string ReadString(int len)
        {
            string value = string.Empty;
            byte[] byte_array = new byte[len];
            // Always consumes the full len bytes of the fixed field, however short the text inside
            // it is, so the next read starts after the field.
            Array.Copy(_data, ipos, byte_array, 0, len);

            ipos = ipos + len;
            // TrimEnd removes the trailing zero padding left by WriteString. A field reading
            // "ab\0\0" becomes "ab".
            value = Encoding.GetEncoding("GB2312").GetString(byte_array).TrimEnd('\0');

            //值从第一个\0为终止符
            int i = value.IndexOf('\0');
            // Cuts at the first null, so any bytes after it in the fixed field are dropped. The
            // position has already moved past the whole field.
            if (i >= 0)
            {
                value = value.Substring(0, i);
            };
            return value;
        }

        /// <summary>
        /// 读取字符串直到结束
        /// </summary>
        /// <returns></returns>
        public string AutoReadString(int len)
        {
            // Clamps the field to the bytes left in the buffer, so a last field shorter than len
            // can be read without running past the end. For example, a 10-byte buffer with the
            // cursor at 6 and len 8 reads only 4 bytes.
            int l = _data.Length - ipos;
            l = l > len ? len : l;
            return this.ReadString(l);
        }

        /// <summary>
        /// 读入string数组
        /// </summary>
        /// <returns></returns>
        public string[] ReadStrings(int count, int len)
        {
            // Reads count fields of len bytes each, moving count * len bytes in total, unless the
            // clamp in AutoReadString shortens the fields at the end of the buffer.
            string[] values = new string[count];

            for (int i = 0; i < count; i++)
            {
                values[i] = this.AutoReadString(len);
            }

            return values;
        }
    }
}
