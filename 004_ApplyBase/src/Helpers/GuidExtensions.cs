/*
 * Extension checks that treat Guid.Empty, and a null nullable Guid, as empty.
 */
using System;

namespace Apply.Base.Helpers
{

    public static class GuidExtensions
    {
        public static bool IsNullOrEmpty(this Guid? input)
        {
            return  input == null || input == Guid.Empty;
        }

        public static bool IsNullOrEmpty(this Guid input)
        {
            return input == Guid.Empty;
        }
    }
}
