using System;
using Apply.Core.Constants;

namespace Apply.Base.Helpers
{
    public static class NumericHelper
    {
        public static double? StringToDoubleSafe(this string input)
        {
            // Blank or unparseable text gives null instead of throwing.
            return string.IsNullOrWhiteSpace(input) ? (double?) null : double.TryParse(input, out var result) ? result : (double?) null;
        }

        public static int? StringToIntSafe(this string input)
        {
            return string.IsNullOrWhiteSpace(input) 
                ? (int?) null 
                : int.TryParse(input, out var result) 
                    ? result 
                    : (int?) StringToDoubleSafe(input);
        }

        public static bool AreEqual(this double value1, double value2)
        {
            // Values within 0.001 of each other count as equal.
            return Math.Abs(value1 - value2) < AppConstants.FloatingPointTolerance;
        }

        public static bool AreEqual(float value1, float value2)
        {
            return Math.Abs(value1 - value2) < AppConstants.FloatingPointTolerance;
        }

        public static bool AreEqual(this double? value1, double? value2)
        {
            if (value1 != null && value2 != null)
            {
                return AreEqual(value1.Value, value2.Value);
            }

            // With either side null, equal only when both are null.
            return Nullable.Equals(value1, value2);
        }

        /// <summary>
        /// Rounds the input to a multiple of the given value
        /// </summary>
        public static long RoundToInteger(long input, int roundTo)
        {
            // Non-multiples go down to the lower multiple, e.g. 17 with 5 gives 17 / 5 *
            // 5 = 15.
            return input % roundTo == 0 
                ? input 
                : input / roundTo * roundTo;
        }

        /// <summary>
        /// Checks if the input is greater than or equal to specified minimum value.
        /// </summary>
        public static bool NumberGreaterThanOrEqualToMinimum(this double input, double minimumValue)
        {
            return input >= minimumValue;
        }
    }
}
