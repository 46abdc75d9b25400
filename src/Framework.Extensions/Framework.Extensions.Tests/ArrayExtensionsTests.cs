/*
 * Checks that CircularUpdate wraps an index that is past the end and returns the item it replaced.
 */
using Xunit;

namespace Framework.Extensions.Tests
{
    public class ArrayExtensionsTests
    {
        [Fact]
        public void CircularUpdate_WrapsIndexAndReturnsReplacedItem()
        {
            var array = new[] { 1, 2, 3 };

            // Index 4 on a three-item array wraps to 4 % 3 = 1, so the 2 there becomes 9 and 2 is
            // returned.
            Assert.Equal(2, array.CircularUpdate(4, 9));
            Assert.Equal(new[] { 1, 9, 3 }, array);
        }
    }
}
