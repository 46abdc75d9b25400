using System;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Framework.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Appends the string representation of items to the end of the provided item
        /// </summary>
        /// <param name="item"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string AppendItems(this object item, params object[] args)
        {
            string root = item == null ? string.Empty : item.ToString();
            // Null args append nothing, since StringBuilder.Append ignores null.
            if (args.Length == 0) return root;
            var builder = new StringBuilder(root);
            for (int i = 0; i < args.Length; i++)
                builder.Append(args[i]);
            return builder.ToString();
        }
        /// <summary>
        /// Determines if a string has no value, including spaces
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public static bool IsNullOrWhiteSpace(this string item)
        {
            // Extension-call syntax on a string instance resolves to this method. Trim removes all
            // leading and trailing whitespace.
            if (item != null) item = item.Trim();
            return string.IsNullOrEmpty(item);
        }
        /// <summary>
        /// Formats a message in the expected culture
        /// </summary>
        /// <param name="message"></param>
        /// <param name="args"></param>
        /// <returns></returns>
        public static string GetFormattedString(this string message, params object[] args)
        {
            var result = string.Empty;
            try
            {
                result = string.Format(CultureInfo.InvariantCulture, message, args);
            }
            catch
            {
                // A malformed format such as "Value {0" with 5 falls back to plain concatenation,
                // giving "Value {05".
                result = AppendItems(message, args);
            }
            return result;
        }
        /// <summary>
        /// Converts a valid culture name into an expected culture name
        /// </summary>
        /// <param name="cultureName">if null or empty, uses defaultCulture</param>
        /// <param name="defaultCulture">if null, uses EN-US</param>
        /// <returns></returns>
        public static CultureInfo ToCulture(this string cultureName, string defaultCulture = null)
        {
            defaultCulture = defaultCulture ?? "EN-US";
            // Names shorter than two characters after trimming use the default culture.
            cultureName = cultureName.IsNullOrWhiteSpace() || cultureName.Trim().Length < 2 ? defaultCulture : cultureName;
            CultureInfo culture;
            try
            {
                culture = new CultureInfo(cultureName);
            }
            catch
            {
                // Retries with the two-letter language prefix, so "en-XX" falls back to "en". The
                // prefix comes from the untrimmed name.
                cultureName = cultureName.Substring(0, 2);
                try
                {
                    culture = new CultureInfo(cultureName);
                }
                catch
                {
                    // If defaultCulture itself is invalid, this throws CultureNotFoundException.
                    culture = new CultureInfo(defaultCulture);
                }
            }
            return culture;
        }
    }
}
