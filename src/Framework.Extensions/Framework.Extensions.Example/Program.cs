/*
 * Runs a few of the extension methods on sample data and prints the results: a quoted clause, the
 * median of four numbers, bytes parsed from hex text, and formatted text.
 */
using System;
using System.Collections.Generic;

namespace Framework.Extensions.Example
{
    public static class Program
    {
        public static void Main()
        {
            var names = new List<string> { "Ann", "O'Brien" };
            Console.WriteLine(names.ToClause());
            Console.WriteLine(new[] { 4, 1, 3, 2 }.Median(x => x));
            Console.WriteLine(BitConverter.ToString("0xcafe".ToBytes()));
            Console.WriteLine("{0:N2} and {1}".GetFormattedString(1234.5, "en_!!".ToCulture().Name));
        }
    }
}
