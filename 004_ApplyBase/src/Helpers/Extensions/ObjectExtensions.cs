using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Apply.Base.Helpers.Extensions
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// The readable properties the flags select, by name, with their values as text (null stays null); a list's
        /// value is its items joined with ", ".
        /// </summary>
        public static IDictionary<string, string> ToDictionary(this object source, BindingFlags bindingFlags) =>
            source.GetType().GetProperties(bindingFlags)
                .Where(property => property.CanRead && property.GetIndexParameters().Length == 0)
                .ToDictionary(property => property.Name, property => property.GetValue(source) switch
                {
                    IEnumerable<string> items => string.Join(", ", items),
                    var value => value?.ToString()
                });

        /// <summary>
        /// Sets the key's value whether or not the key is already there.
        /// </summary>
        public static void AddOrReplace(this IDictionary<string, string> dictionary, string key, string value) =>
            dictionary[key] = value;

        /// <summary>
        /// The same clock time marked as UTC, not converted.
        /// </summary>
        public static DateTime AsUtc(this DateTime dateTime) => DateTime.SpecifyKind(dateTime, DateTimeKind.Utc);
    }
}
