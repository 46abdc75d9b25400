using System;
using System.Collections.Generic;
using System.Linq;

namespace Framework.Extensions
{
    public static class LinqExtensions
    {
        /// <summary>
        /// Unions two IEnumerables without exception
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="first"></param>
        /// <param name="second"></param>
        /// <returns></returns>
        public static IEnumerable<T> SafeUnion<T>(this IEnumerable<T> first, IEnumerable<T> second)
        {
            if (first == null) first = new List<T>();
            if (second == null) second = new List<T>();
            // Union is deferred and drops duplicates, so the result can be shorter than both
            // inputs combined.
            return first.Union(second);
        }
        /// <summary>
        /// Safely executes the Count extension method on a list of items
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="list"></param>
        /// <returns></returns>
        public static int SafeCount<T>(this IEnumerable<T> list)
        {
            if (list == null) return 0;
            // Count() may enumerate the whole sequence when it is not a collection.
            return list.Count();
        }
        /// <summary>
        /// Safely casts an object to the specified type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="item"></param>
        /// <returns></returns>
        public static T SafeCast<T>(this object item)
        {
            try
            {
                // A failed cast returns default(T). A null item cast to a value type also ends up
                // as default(T), for example 0 for int.
                return (T)item;
            }
            catch
            {
                return default(T);
            }
        }
        /// <summary>
        /// Safely executes the Select extension method on a List of items
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="source"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static IEnumerable<TResult> SafeSelect<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> selector)
        {
            // A null source gives an empty sequence, but a null selector still throws.
            if (source == null) source = new List<TSource>();
            return source.Select(selector);
        }
        /// <summary>
        /// Calculates the median of a sequence
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <param name="source"></param>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static double Median<TSource>(this IEnumerable<TSource> source, Func<TSource, int> selector)
        {
            // An empty or null source returns 0. The source is enumerated twice, once for the
            // count and once for the values.
            if (source == null || source.Count() == 0) return 0;
            var values = source.Select(selector).ToArray();
            Array.Sort(values);
            var count = values.Length;
            var index = count / 2;
            // Odd count: {3,1,2} sorts to {1,2,3}, giving 2. Even count: {4,1,3,2} gives (3+2)/2 =
            // 2.5. The cast to double before adding prevents int overflow.
            return count % 2 != 0 ? values[index] : ((double)values[index] + values[index - 1]) / 2d;
        }
        /// <summary>
        /// Returns the first item in a group
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <typeparam name="TKey"></typeparam>
        /// <param name="source"></param>
        /// <param name="keySelector"></param>
        /// <param name="sourceSelector">the default for the Grouping ie: (x) => x.First()</param>
        /// <returns></returns>
        public static IEnumerable<TSource> GroupBySource<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<IGrouping<TKey, TSource>, TSource> sourceSelector)
        {
            // GroupBy keeps groups in order of each key's first appearance, so with x => x.First()
            // the earliest item per key is returned.
            var groups = source.GroupBy(keySelector, (x) => x);
            return groups.Select(sourceSelector);
        }
        public static Dictionary<TKey, TElement> ToDictionaryOverwrite<TSource, TKey, TElement>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector, Func<TSource, TElement> elementSelector)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            if (keySelector == null)
                throw new ArgumentNullException("keySelector");
            if (elementSelector == null)
                throw new ArgumentNullException("elementSelector");
            var result = new Dictionary<TKey, TElement>();
            foreach (var item in source)
            {
                // Unlike ToDictionary, a duplicate key does not throw; the last item wins. A null
                // key still throws ArgumentNullException.
                result[keySelector(item)] = elementSelector(item);
            }

            return result;
        }
    }
}
