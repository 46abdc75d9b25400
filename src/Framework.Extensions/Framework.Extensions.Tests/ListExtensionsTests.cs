/*
 * Tests AppendList, which joins lists or puts a single item first, and ToJoinedString, which joins
 * items with a delimiter.
 */
using System.Collections.Generic;
using Xunit;

namespace Framework.Extensions.Tests
{
    public class ListExtensionsTests
    {
        [Fact]
        public void AppendList_AppendsListsAndPutsItemFirst()
        {
            Assert.Equal(new[] { 1, 2, 3 }, new List<int> { 1 }.AppendList(new List<int> { 2, 3 }));
            Assert.Equal(new[] { 2 }, ((List<int>)null).AppendList(new List<int> { 2 }));
            // A null list on either side is treated as empty, so the result is the other list's
            // items.
            Assert.Equal(new[] { 1 }, new List<int> { 1 }.AppendList((List<int>)null));
            // When the receiver is a single item, it comes first, ahead of the list's items.
            Assert.Equal(new[] { 0, 1, 2 }, 0.AppendList(new List<int> { 1, 2 }));
        }

        [Fact]
        public void ToJoinedString_JoinsWithDelimiterAndGivesEmptyForNull()
        {
            Assert.Equal("1;2", new[] { 1, 2 }.ToJoinedString(";"));
            // A null sequence gives an empty string, not null.
            Assert.Equal("", ((int[])null).ToJoinedString(";"));
        }
    }
}
