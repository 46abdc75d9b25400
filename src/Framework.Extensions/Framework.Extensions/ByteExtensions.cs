/*
 * Parses hex text into bytes, two digits per byte.
 */
using System;
using System.Linq;

namespace Framework.Extensions
{
    public static class ByteExtensions
    {
        public static byte[] ToBytes(this string item)
        {
            if (item.StartsWith("0x")) item = item.Substring(2);
            // Odd length gets a leading zero: "abc" becomes 0x0A, 0xBC.
            if (item.Length % 2 != 0) item = "0" + item;
            return StringToByteArray(item);
        }

        public static byte[] StringToByteArray(string hex)
        {
            // Each even offset starts a pair.
            return Enumerable.Range(0, hex.Length).Where(x => x % 2 == 0).Select(x => Convert.ToByte(hex.Substring(x, 2), 16)).ToArray();
        }
    }
}
