using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.Linq.Expressions;
using System.ComponentModel;

namespace App.Options
{	/// <summary>
	/// 数据转换
	/// </summary>
	internal static class ByteConverter
    {
        /// <summary>
        /// Output is little-endian when this is true, whatever the host byte order; every reader and
        /// writer below checks this flag.
        /// </summary>
        private static bool littleEndian=true;
        /// <summary>
        /// 相关编码
        /// </summary>
        private static System.Text.Encoding GetEncoding()
        {
            // UTF-16 little-endian, so each character takes two bytes; the 32-byte helpers
            // therefore hold at most 15 characters plus the terminator.
            return System.Text.Encoding.Unicode;
        }
        /// <summary>
        /// 将传入的数据反向排序
        /// </summary>
        /// <param name="data">需要反向排序的数据</param>
        private static void ApplyByteOrder(ref byte[] data)
        {
            // BitConverter follows the host order, so the bytes are reversed only when the host
            // order differs from the wanted one; on a little-endian PC with littleEndian true they
            // stay as they are.
            if (littleEndian != BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
        }

        /// <summary>
        /// 将数据以小端转换
        /// </summary>
        /// <param name="value">数据</param>
        /// <returns>小端排序后的数组</returns>
        public static byte[] ShortToBytes(Int16 value)
        {
            // Example: 0x1234 becomes {0x34, 0x12} when littleEndian is true.
            byte[] bytes = BitConverter.GetBytes(value);
            ApplyByteOrder(ref bytes);
            return bytes;
        }
        /// <summary>
        /// 将32位的数据转换为字节数组
        /// </summary>
        /// <param name="value">32位数据</param>
        /// <returns>小端排序后的字节数组</returns>
        public static byte[] IntToBytes(int value)
        {
            byte[] bytes = BitConverter.GetBytes(value);
            ApplyByteOrder(ref bytes);
            return bytes;
        }
        /// <summary>
        /// 将布尔类型转换为字节
        /// </summary>
        /// <param name="value">布尔类型</param>
        /// <returns>转换为的字节，1是真，0是假</returns>
        public static byte BoolToByte(bool value)
        {
            return (byte)(value ? 1 : 0);
        }
        /// <summary>
        /// 将字节转换为布尔类型
        /// </summary>
        /// <param name="value">字节</param>
        /// <returns>转换为布尔类型,值为1时返回true</returns>
        public static bool ByteToBool(byte value)
        {
            return value==(byte)1;
        }
        /// <summary>
        /// 数据转换为指定长度的字节数组
        /// </summary>
        /// <param name="value">需要转换的数值</param>
        /// <param name="length">转换后的字节长度</param>
        /// <returns>转换后的字节数组，小端排列模式</returns>
        public static byte[] IntToBytesWithLength(int value, int length)
        {
            byte[] result = new byte[length];
            for (int i = 0; i < length; i++)
            {
                // This builds the bytes least significant first, e.g. 0x010203 with length 3 gives
                // {0x03, 0x02, 0x01}. Bytes past the fourth come out as copies of the shifted
                // value, because C# masks an int shift count to its low five bits.
                result[i] = (byte)((value >> i * 8) & 0xff);
            }
            // The reversal runs when littleEndian is false, as in ApplyByteOrder, so with
            // littleEndian true the result stays least-significant-first.
            if (littleEndian != true)
            {
                Array.Reverse(result);
            }
            return result;
        }
        /// <summary>
        /// 以指定长度输出字符
        /// </summary>
        /// <param name="text">输出的字符串</param>
        /// <returns>指定长度的字符集</returns>
        public static byte[] AsciiToBytes(string text)
        {
            byte[] bytes;
            if(string.IsNullOrEmpty(text))
            {
                // Null or empty text gives one zero byte, not an empty array.
                bytes=new byte[1];
            }
            else
            {
                // Characters outside ASCII are replaced by the encoder's fallback character.
                bytes=System.Text.Encoding.ASCII.GetBytes(text);
            }
            return bytes;
        }
        /// <summary>
        /// unicode字符向字节数组的转换，长度度头32
        /// </summary>
        /// <param name="text">需要转换的字符串</param> 
        /// <returns>转换后的字节数组，长度度头32</returns>
        public static byte[] StringToBytes32(string text)
        {
            return UnicodeToBytes(text, 32);
        }
        /// <summary>
        /// unicode字符串向字节数组的转换
        /// </summary>
        /// <param name="text">需要转换的字符串</param>
        /// <param name="length">转换后的字节数组的长度</param>
        /// <returns>转换后的字节数组</returns>
        public static byte[] UnicodeToBytes(string text, int length)
        {
            if(string.IsNullOrEmpty(text))
            {
                // Null or empty text returns null, not a zero-filled buffer, so callers must
                // handle null.
                return null;
            }
            // A terminating NUL is added unless the text already ends in one.
            if(text[text.Length-1]!=0)
            {
                text += '\0';
            }
            byte[] result;
            byte[] encoded = GetEncoding().GetBytes(text);
            // Longer output is cut to length, and the cut can drop the terminator; shorter output
            // is returned as is, not padded out to length.
            if(encoded.Length>length)
            {
                result = new byte[length];
                Array.Copy(encoded, result, length);
            }
            else
            {
                result=encoded;
            }
            return result;
        }
        /// <summary>
        /// 特定数据向Unicode字符串转换
        /// </summary>
        /// <param name="data">待转换的数据</param>
        /// <param name="start">数据的起始位置</param>
        /// <param name="length">转换的长度</param>
        /// <returns>Unicode字符串</returns>
        public static string BytesToString(byte[] data, int start, int length)
        {
            if (data != null && length > 0 && data.Length >= start + length)
            {
                // Trailing NULs are trimmed, then the text is cut at the first NUL left, so
                // padding and anything after a terminator are dropped.
                string text = GetEncoding().GetString(data, start, length).TrimEnd('\0');
                int nullIndex = text.IndexOf('\0');
                if (nullIndex == 0)
                {
                    text = string.Empty;
                }
                else if (nullIndex > 0)
                {
                    text = text.Substring(0, nullIndex);
                }
                return text;
            }
            // Null data, zero length or a range past the end gives null, not an exception.
            return null;
        }
        /// <summary>
        /// 位数组向字节数组的转换，高位在最前的排列
        /// </summary>
        /// <param name="bits">需要转换的位数组</param>
        /// <returns>转换后的数组</returns>
        public static byte[] BitArrayToBytes(BitArray bits)
        {
            // Rounds up to whole bytes, e.g. 10 bits need 2 bytes.
            byte[] bytes = new byte[(bits.Count + 7) / 8];
            // BitArray.CopyTo puts bit 0 in the lowest bit of the first byte.
            bits.CopyTo(bytes, 0);
            // Like IntToBytesWithLength, this reverses only when littleEndian is false.
            if (littleEndian != true)
            {
                Array.Reverse(bytes);
            }
            return bytes;
        }
        /// <summary>
        /// 将传入的数据写入位数组指定的位置中去，高位在最前面排列
        /// </summary>
        /// <param name="value">待写入的数值</param>
        /// <param name="start">写入位的起始索引</param>
        /// <param name="length">写入位的长度</param>
        /// <param name="bits">需要写入的位数组位</param>
        public static void SetBitsInArray(int value, int start, int length, ref BitArray bits)
        {
            // Bit i of value goes to bits[start + i], least significant bit first; higher bits of
            // value beyond length are ignored.
            if (start + length > bits.Count)
            {
                throw new ArgumentOutOfRangeException("向BitArraySet方法传递了错误的索引!");
            }
            for (int i = 0; i < length; i++)
            {
                // length must stay at or below 31 for 1 << i to keep its meaning; at 31 the test
                // (value & (1 << 31)) > 0 is false for a set sign bit, because the masked result
                // is negative.
                bits[start + i] = (value & (1 << i)) > 0;
            }
        }
        /// <summary>
        /// 在特定位数组中获得新的数据，高位在最前面排列
        /// </summary>
        /// <param name="bits">需要操作的位数组</param>
        /// <param name="start">开始取的索引</param>
        /// <param name="length">截取的长度</param>
        /// <returns>截取后的数值</returns>
        public static int GetBitsFromArray(BitArray bits, int start, int length)
        {
            // The reverse of SetBitsInArray: bits[start + i] becomes bit i of the result.
            if (start + length > bits.Count)
            {
                throw new ArgumentOutOfRangeException("向BitArraySet方法传递了错误的索引!");
            }
            int result = 0;
            for (int i = 0; i < length; i++)
            {
                if (bits[start + i])
                {
                    result |= (1 << i);
                }
            }
            return result;
        }
        /// <summary>
        /// 字节组到整型值的转换
        /// </summary>
        /// <param name="data">字节流</param>
        /// <param name="index">索引</param>
        /// <returns>转换后的数值</returns>
        public static UInt16 ReadUInt16(byte[] data, int index)
        {
            if (data == null || data.Length < index + 2)
            {
                throw new ArgumentOutOfRangeException("数据格式转换错误！");
            }
            byte[] buffer = new byte[2];
            Array.Copy(data, index, buffer, 0, 2);
            // The range check above runs first, so Array.Copy never reads past the end.
            ApplyByteOrder(ref buffer);
            return BitConverter.ToUInt16(buffer, 0);
        }
        /// <summary>
        /// 字节组到整型值的转换
        /// </summary>
        /// <param name="data">字节流</param>
        /// <param name="index">需要转换的位置索引</param>
        /// <returns>转换后的数值</returns>
        public static int ReadInt32(byte[] data, int index)
        {
            // index + 4L is widened to long, so a very large index cannot overflow the check.
            if (data == null || data.Length < index + 4L)
            {
                throw new ArgumentOutOfRangeException("数据格式转换错误！");
            }
            byte[] buffer = new byte[4];
            Array.Copy(data, index, buffer, 0, 4);
            ApplyByteOrder(ref buffer);
            return BitConverter.ToInt32(buffer, 0);
        }
        /// <summary>
        /// 将字节数组转换为整型值
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="index">索引</param>
        /// <param name="length">转换的长度</param>
        public static int ReadIntOfLength(byte[] data, int index, int length)
        {
            if (data == null || data.Length < index + length)
            {
                throw new ArgumentOutOfRangeException("数据格式转换错误！");
            }
            byte[] buffer = new byte[length];
            Array.Copy(data, index, buffer, 0, length);
            ApplyByteOrder(ref buffer);
            // For lengths other than 4 the result is built from four bytes: shorter input is
            // zero-filled in the high bytes, and longer input keeps only its first four bytes
            // after the reorder.
            if (length != 4)
            {
                byte[] padded = new byte[4];
                if (length < 4)
                {
                    // Example: bytes {0x34, 0x12} padded give 0x1234.
                    Array.Copy(buffer, 0, padded, 0, length);
                }
                else
                {
                    Array.Copy(buffer, 0, padded, 0, 4);
                }
                return BitConverter.ToInt32(padded, 0);
            }
            else
            {
                return BitConverter.ToInt32(buffer, 0);
            }
        }
        /// <summary>
        /// 将字节数组转换为位数组
        /// </summary>
        /// <param name="data">字节数组</param>
        /// <param name="index">索引起始</param>
        /// <param name="length">字节数组长度</param>
        /// <returns>位数组</returns>
        public static BitArray ReadBitArray(byte[] data, int index, int length)
        {
            if (data == null || data.Length < index + length)
            {
                throw new ArgumentOutOfRangeException("数据格式转换错误！");
            }
            byte[] buffer = new byte[length];
            Array.Copy(data, index, buffer, 0, length);
            // The bytes are reversed only when littleEndian is false, so by default the byte order is
            // kept and bit 0 is the low bit of the first byte.
            if (littleEndian != true)
            {
                Array.Reverse(buffer);
            }
            return new BitArray(buffer);
        }
        /// <summary>
        /// 将COT代码转换为整型值
        /// </summary>
        /// <param name="text">COT字符串</param>
        /// <param name="value">转换后的数值</param>
        /// <returns>转换是否成功</returns>
        public static bool TryParseOctal(string text, out int value)
        {
            if (string.IsNullOrEmpty(text))
            {
                value = 0;
                return false;
            }
            try
            {
                // Any parse failure, including a non-octal digit or overflow, is caught and gives
                // 0 with false.
                value = Convert.ToInt32(text, 8);
                return true;
            }
            catch
            {
                value = 0;
                return false;
            }
        }
        /// <summary>
        /// 将数值转换为8进制字符串
        /// </summary>
        /// <param name="value">待转换的数值</param>
        /// <param name="width">长度不足则补全首部</param>
        /// <param name="text">转换后的字符串</param>
        /// <returns>转换是否成功</returns>
        public static bool TryFormatOctal(int value, int width, out string text)
        {
            try
            {
                // Negative values come out as 32-bit two's-complement octal text, e.g. -1 gives
                // "37777777777".
                text = Convert.ToString(value, 8);
                // This left-pads with zeros up to width and never cuts longer text.
                while (text.Length < width)
                {
                    text = "0" + text;
                }
                return true;
            }
            catch
            {
                text = string.Empty;
                return false;
            }
        }
        /// <summary>
        /// 字符串到字节数组的数据转换
        /// </summary>
        /// <param name="text">字符串</param>
        /// <param name="bytes">字符数组</param>
        /// <returns>转换是否成功</returns>
        public static bool TryParseHexBytes(string text, out byte[] bytes)
        {
            if (string.IsNullOrEmpty(text))
            {
                bytes = null;
                return false;
            }
            string hex = text;
            // An odd length gets a leading zero, e.g. "ABC" is read as "0ABC" and gives {0x0A,
            // 0xBC}.
            if ((hex.Length % 2) == 1)
            {
                hex = "0" + hex;
            }
            bytes = new byte[hex.Length / 2];
            {
                byte parsed;
                for (int i = 0; i < hex.Length / 2; i++)
                {
                    // A pair that is not hex becomes 0 instead of failing, so any non-empty text
                    // returns true.
                    if (byte.TryParse(hex.Substring(i * 2, 2), System.Globalization.NumberStyles.AllowHexSpecifier, System.Globalization.CultureInfo.InvariantCulture, out parsed))
                    {
                        bytes.SetValue(parsed, i);
                    }
                    else
                    {
                        bytes.SetValue((byte)0, i);
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// 字节数组到不带格式的字符串转换
        /// </summary>
        /// <param name="data">字符数组</param>
        /// <returns>字符串</returns>
        public static string BytesToHexString(byte[] data)
        {
            if(data==null)
            {
                return null;
            }
            // hex starts as null, so an empty array returns null, not an empty string.
            string hex = null;
            for (int i = 0; i < data.Length; i++)
            {
                hex += data[i].ToString("X2");
            }
            // Sixteen 0xFF bytes are shown as an empty string; any other length or content is
            // kept.
            if (hex == "FFFFFFFFFFFFFFFFFFFFFFFFFFFFFFFF")
            {
                hex = string.Empty;
            }
            return hex;
        }
        /// <summary>
        /// BCD码转为10进制数(如:0x15 => 15)
        /// </summary>
        public static int BcdToInt(byte value)
        {
            // Values below 0x10 are single-digit BCD and are returned as they are.
            if (value < 0x10)
            {
                return (int)value;
            }
            else
            {
                int digit = (value & 0xF0) >> 4;
                // A nibble above 9 is not valid BCD, and the result is 0, which cannot be told
                // apart from a real 0.
                if (digit < 0xa)
                {
                    // Example: 0x15 gives 1 * 10 + 5 = 15.
                    int result = digit*10;
                    digit = value&0x0f;
                    if (digit< 0xa)
                    {
                        result += digit;
                        return result;
                    }
                    else
                    {
                        return 0;
                    }
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>  
        /// MD5获取字节数组HASH值  
        /// </summary>  
        /// <param name="data">类型：byte[]，待获取字节数组</param>  
        /// <returns>类型：string，MD5值</returns>  
        public static string ComputeMd5Hex(byte[] data)
        {
            if(data!=null)
            {
                // The hash is 16 bytes and is returned as 32 lower-case hex characters.
                byte[] hash = MD5.Create().ComputeHash(data);
                StringBuilder builder = new StringBuilder();
                for (int i = 0; i < hash.Length; i++)
                {
                    builder.Append(hash[i].ToString("x2"));
                }
                return builder.ToString();
            }
            else
            {
                // Null input gives an empty string, not an exception.
                return string.Empty;
            }
        }
    }
}
