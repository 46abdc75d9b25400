/*
 * Overwrites array slots in ring order, e.g. index 7 of length 5 hits slot 2.
 */
namespace Framework.Extensions
{
    public static class ArrayExtensions
    {
        public static T CircularUpdate<T>(this T[] array, int index, T item)
        {
            var pos = index % array.Length;
            var previous = array[pos];
            array[pos] = item;
            return previous;
        }
    }
}
