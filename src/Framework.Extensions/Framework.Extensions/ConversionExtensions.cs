using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.ServiceModel;

namespace Framework.Extensions
{
    /// <summary>
    /// Contains extension methods for conversions
    /// </summary>
    public static class ConversionExtensions
    {
        /// <summary>
        /// Safely converts an object to a string
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static string ToSafeString(this object item)
        {
            // A null input returns null, not an empty string.
            if (item == null) return default(string);

            return Convert.ToString(item);
        }
        /// <summary>
        /// Safely converts an object to an integer
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static int ToSafeInt(this object item)
        {
            try
            {
                // A null input converts to 0, while unconvertible values land in the catch.
                return Convert.ToInt32(item);
            }
            catch
            {
                // int.MinValue marks a failed conversion, so callers test for it rather than for
                // an exception.
                return int.MinValue;
            }
        }
        /// <summary>
        /// Converts a list of items to a comma-separated param list
        /// </summary>
        /// <param name="items"></param>
        /// <param name="addQuotes"></param>
        /// <returns></returns>
        public static string ToClause(this IEnumerable<string> items, bool addQuotes = true)
        {
            // With quotes, embedded single quotes are doubled ("O'Brien" becomes 'O''Brien') and a
            // null item becomes ''. Without quotes, items pass through unchanged and a null item
            // leaves an empty slot.
            return string.Join(",", items.Select(x => string.Format(addQuotes ? "'{0}'" : "{0}", addQuotes && x != null ? x.Replace("'", "''") : x)).ToArray());
        }
        /// <summary>
        /// Converts a fault to the expected type
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TContract"></typeparam>
        /// <param name="target"></param>
        /// <param name="converter"></param>
        /// <returns></returns>
        public static FaultException<TContract> ConvertFault<TModel, TContract>(this FaultException<TModel> target, Converter<TModel, TContract> converter)
        {
            if (target == null) return null;
            // Only the detail is converted. The reason, code and action carry over unchanged.
            return new FaultException<TContract>(converter(target.Detail), target.Reason, target.Code, target.Action);
        }
        /// <summary>
        /// Any parse failure, including null, empty or an unknown name, returns defaultValue.
        /// Enum.Parse is case-sensitive here and also accepts numeric strings.
        /// </summary>
        public static TEnum ToEnum<TEnum>(this string value, TEnum defaultValue = default(TEnum)) where TEnum : struct
        {
            TEnum result = defaultValue;
            try
            {
                result = (TEnum)Enum.Parse(typeof(TEnum), value);
            }
            catch { }
            return result;
        }
        /// <summary>
        /// A simple method to convert a list of Data Model objects into Service Contract objects
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <typeparam name="TContract"></typeparam>
        /// <param name="target"></param>
        /// <param name="converter"></param>
        /// <returns></returns>
        public static List<TContract> ConvertList<TModel, TContract>(this List<TModel> target, Converter<TModel, TContract> converter)
        {
            // A null list returns null, not an empty list.
            if (target == null) return default(List<TContract>);
            return target.ConvertAll(converter);
        }
        /// <summary>
        /// Changes an object's type
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        public static T ChangeType<T>(this object input)
        {
            Type type = typeof(T);

            // Convert.ChangeType cannot target Nullable<T>, so the conversion goes to the
            // underlying type and is boxed back through the cast to T.
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Nullable<>))
            {
                type = Nullable.GetUnderlyingType(type);
            }

            if (type.IsSubclassOf(typeof(Enum)))
            {
                // Enum names match case-insensitively. input must be non-null here because
                // ToString is called on it.
                return (T)Enum.Parse(type, input.ToString(), true);
            }

            // Invariant culture makes "1.5" parse the same whatever the thread culture is.
            return (T)Convert.ChangeType(input, type, CultureInfo.InvariantCulture);
        }
    }
}
