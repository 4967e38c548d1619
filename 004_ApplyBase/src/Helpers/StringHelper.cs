/*
 * Formats values for display: names joined from first and last parts, times and dates in fixed
 * invariant-culture formats, and doubles with up to three decimals. It also has null-aware string
 * equality and substring tests, and builds an encoded URL query string that is rejected when
 * longer than a maximum length.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Apply.Core.CustomTypes;
using Apply.Core.Entities;
using Apply.Core.Entities.Interfaces;
using Apply.Core.Models;
using Apply.Core.Constants;

namespace Apply.Base.Helpers
{
    public static class StringHelper
    {
        public static string GetDisplayName(string firstName, string lastName)
        {
            // Concat treats null as empty and Trim drops the spare space, so ("Ann", null) gives
            // "Ann" and (null, null) gives an empty string.
            return string.Concat(firstName, " ", lastName).Trim();
        }

        public static string GetCustomerDisplayName(this CustomerBaseModel customer)
        {
            return GetDisplayName(customer?.FirstName, customer?.LastName);
        }

        public static string GetCustomerDisplayName(CustomerEntity customer)
        {
            return GetDisplayName(customer?.FirstName, customer?.LastName);
        }

        public static string ConvertTimeSpanToString(TimeSpan? timeSpan, string format = "hh:mm tt")
        {
            if (timeSpan == null)
                return string.Empty;
            // The span is added to today's midnight so DateTime formatting applies; 13:30 gives
            // "01:30 PM", and spans of a day or more roll into later days, showing only the time
            // of day.
            var intermediateDateTime = DateTime.Today;
            intermediateDateTime = intermediateDateTime.Add(timeSpan.Value);
            return intermediateDateTime.ToString(format, CultureInfo.InvariantCulture);
        }

        public static string ConvertDateToString(DateTime? date, string format = "MM/dd/yyyy")
        {
            return date == null ? string.Empty : date.Value.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Only # placeholders: at most three decimals, no trailing or leading zeros; 3.14159 gives
        /// "3.142", 0.5 gives ".5", and 0 gives an empty string.
        /// </summary>
        public static string ConvertDoubleToDisplayString(this double value)
        {
            return value.ToString("##.###", CultureInfo.InvariantCulture);
        }
        
        public static bool AreEqual(this string firstValue, string secondValue, bool nullAndEmptySame = true)
        {
            // && binds tighter than ||, so two null-or-empty values match only when
            // nullAndEmptySame is true; otherwise the ordinal, case-sensitive == decides, making
            // null versus "" false with the flag off.
            return (string.IsNullOrEmpty(firstValue) && string.IsNullOrEmpty(secondValue)) && nullAndEmptySame ||
                   firstValue == secondValue;
        }

        public static string GetUriEncodedString(this IEnumerable<IUrlEncodable> input, int maxLength = AppConstants.MaxSafeUrlLength)
        {
            var queryString = new EncodedUriBuilder<IUrlEncodable>(input).Build();

            // A string of exactly maxLength characters is still returned; anything longer throws
            // an ApplicationException.
            if (queryString.Length <= maxLength)
                return queryString;

            throw new ApplicationException($"Max allowed url length is {maxLength}. The current url has length {queryString.Length} for {queryString}!");
        }

        /// <summary>
        /// Determines whether the string contains the given substring. Provides overrides for comparison options.
        /// </summary>
        /// <param name="input">Input string.</param>
        /// <param name="subString">Substring to search for.</param>
        /// <param name="comparison">Comparison options for matching the input and substring.</param>
        public static bool Contains(this string input, string subString, StringComparison comparison)
        {
            // A null input makes the lifted comparison false instead of throwing; an empty
            // subString matches at index 0 and gives true.
            return input?.IndexOf(subString, comparison) >= 0;
        }

        public static string ToDisplayString(this double value)
        {
            return ConvertDoubleToDisplayString(value);
        }

        /// <summary>
        /// No value shows as an empty string.
        /// </summary>
        public static string ToDisplayString(this double? value)
        {
            return value.HasValue ? ConvertDoubleToDisplayString(value.Value) : string.Empty;
        }
    }
}
