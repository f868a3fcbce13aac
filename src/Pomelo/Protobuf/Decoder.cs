/*
 * Decodes protobuf-style variable-length integers: each byte gives 7 value bits, least significant
 * group first, and the high bit marks that another byte follows.
 */
using System;
using System.Text;
using SimpleJson;
using LitJson;

namespace Pomelo.Protobuf
{
    public class Decoder
    {
        public static uint decodeUInt32(int offset, byte[] bytes, out int length)
        {
            uint n = 0;
            length = 0;
            for (int i = offset; i < bytes.Length; i++)
            {
                length += 1;
                uint m = Convert.ToUInt32(bytes[i]);
                // Example: bytes AC 02 give 44 + 2*128 = 300, with length 2.
                n += Convert.ToUInt32((m & 0x7f) * Math.Pow(2, (7 * (i - offset))));
                if (m < 128)
                    break;
            }
            return n;
        }

        public static uint decodeUInt32(byte[] bytes)
        {
            int length;
            return decodeUInt32(0, bytes, out length);

        }

        public static int decodeSInt32(byte[] bytes)
        {
            uint n = decodeUInt32(bytes);
            int flag = ((n % 2) == 1) ? -1 : 1;
            // Zigzag mapping: n = 3 gives -2, and n = 4 gives 2.
            int val = Convert.ToInt32((((n % 2) + n) / 2) * flag);
            return val;

        }

    }
}
