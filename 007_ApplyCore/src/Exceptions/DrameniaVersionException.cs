/*
 * An exception whose message depends on the version string: a not-found message when none is
 * given, otherwise an invalid-version message with the string inserted.
 */
using Apply.Core.Resources;
using System;

namespace Apply.Core.Exceptions
{
    public class DrameniaVersionException : ApplicationException
    {
        public DrameniaVersionException(string invalidVersionString) : base(
            GetMessage(invalidVersionString))
        {
        }

        private static string GetMessage(string invalidVersionString)
        {
            // Null, empty and whitespace-only input all count as not given.
            return string.IsNullOrWhiteSpace(invalidVersionString)
                ? Messages.DrameniaVersionNotFound
                : string.Format(Messages.InvalidDrameniaVersion, invalidVersionString);
        }
    }
}
