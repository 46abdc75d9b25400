/*
 * Tests the null-tolerant LINQ helpers, Median, GroupBySource and ToDictionaryOverwrite. The Safe
 * methods treat a null source as an empty sequence.
 */
using System;
using System.Linq;
using Xunit;

namespace Framework.Extensions.Tests
{
    public class LinqExtensionsTests
    {
        [Fact]
        public void SafeMethods_TreatNullAsEmpty()
        {
            int[] none = null;

            Assert.Equal(new[] { 1, 2, 3 }, new[] { 1, 2 }.SafeUnion(new[] { 2, 3 }));
            // A null first sequence acts as empty, so the union is just the second sequence.
            Assert.Equal(new[] { 1 }, none.SafeUnion(new[] { 1 }));
            Assert.Equal(0, none.SafeCount());
            Assert.Empty(none.SafeSelect(x => x * 2));
            Assert.Equal(new[] { 2 }, new[] { 1 }.SafeSelect(x => x * 2));
            Assert.Equal("text", ((object)"text").SafeCast<string>());
            // A cast that fails gives default(int), which is 0, instead of throwing.
            Assert.Equal(0, ((object)"text").SafeCast<int>());
        }

        [Fact]
        public void Median_HandlesOddEvenAndEmpty()
        {
            Assert.Equal(3, new[] { 5, 1, 3 }.Median(x => x));
            // With an even count the two middle sorted values are averaged: 1,2,3,4 gives (2 + 3)
            // / 2 = 2.5.
            Assert.Equal(2.5, new[] { 4, 1, 3, 2 }.Median(x => x));
            Assert.Equal(0, new int[0].Median(x => x));
            // Both an empty source and a null source give a median of 0.
            Assert.Equal(0, ((int[])null).Median(x => x));
        }

        [Fact]
        public void GroupBySource_ReturnsOneItemPerKey()
        {
            var words = new[] { "apple", "avocado", "banana" };

            // The first letters make two groups, 'a' and 'b', and Last picks avocado from the 'a'
            // group.
            Assert.Equal(new[] { "avocado", "banana" }, words.GroupBySource(x => x[0], g => g.Last()));
        }

        [Fact]
        public void ToDictionaryOverwrite_KeepsLastDuplicateAndRejectsNull()
        {
            var words = new[] { "apple", "avocado", "banana" };

            // Both apple and avocado map to key 'a', and the later one replaces the earlier one
            // instead of throwing on the duplicate key.
            var result = words.ToDictionaryOverwrite(x => x[0], x => x);

            Assert.Equal("avocado", result['a']);
            Assert.Equal(2, result.Count);
            // Unlike the Safe methods, this one throws on a null source.
            Assert.Throws<ArgumentNullException>(() => ((string[])null).ToDictionaryOverwrite(x => x[0], x => x));
        }
    }
}
