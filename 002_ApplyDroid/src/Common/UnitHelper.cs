/*
 * Converts density-independent pixels to pixels and truncates the result: 10 dp at density 2.625
 * gives 26.
 */
using Android.Util;

namespace Apply.Droid.Common
{
    public static class UnitHelper
    {
        public static int ConvertDpToPixel(DisplayMetrics displayMetrics, int dpSize)
        {
            return (int) TypedValue.ApplyDimension(ComplexUnitType.Dip, dpSize, displayMetrics);
        }
    }
}
