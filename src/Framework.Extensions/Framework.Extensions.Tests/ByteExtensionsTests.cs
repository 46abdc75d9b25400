/*
 * Checks that ToBytes parses hex text, drops a leading 0x, and pads odd-length input.
 */
using Xunit;

namespace Framework.Extensions.Tests
{
    public class ByteExtensionsTests
    {
        [Fact]
        public void ToBytes_DropsPrefixAndPadsOddLengthWithLeadingZero()
        {
            Assert.Equal(new byte[] { 0x0f, 0xa0 }, "0fa0".ToBytes());
            // After the prefix is dropped, "abc" has three digits, so a leading zero makes "0abc",
            // which gives the bytes 0x0a and 0xbc.
            Assert.Equal(new byte[] { 0x0a, 0xbc }, "0xabc".ToBytes());
        }
    }
}
