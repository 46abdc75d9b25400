using System.Collections.Generic;
using System.Linq;

namespace Framework.Extensions
{
    public static class ListExtensions
    {
        /// <summary>
        /// Appends a list to the source
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static List<T> AppendList<T>(this List<T> source, List<T> target)
        {
            // Mutates and returns the same source instance. A new list is created only when source
            // is null.
            if (source == null) source = new List<T>();
            if (target != null)
                source.AddRange(target);
            return source;
        }
        /// <summary>
        /// Appends a single item to the target list
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="source"></param>
        /// <param name="target"></param>
        /// <returns></returns>
        public static List<T> AppendList<T>(this T source, List<T> target)
        {
            // Builds a new list with the single item first, followed by the target's items. The
            // target is not modified.
            var result = new List<T> { source };
            if (target != null && target.Count > 0)
                result.AddRange(target);
            return result;
        }
        public static string ToJoinedString<T>(this IEnumerable<T> list, string delimiter)
        {
            if (list == null) return string.Empty;
            // Every element must be non-null, because ToString is called on each one.
            return string.Join(delimiter, list.SafeSelect(x => x.ToString()).ToArray());
        }
    }
}
