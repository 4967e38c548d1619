namespace Apply.Core
{
    /// <summary>
    /// String shortening for log and error texts.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// The first maxLength characters of value, or value itself when it is shorter or null.
        /// </summary>
        public static string LimitTo(this string value, int maxLength) =>
            value == null || value.Length <= maxLength ? value : value.Substring(0, maxLength);
    }
}
