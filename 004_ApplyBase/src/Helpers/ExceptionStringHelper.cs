using System;

namespace Apply.Base.Helpers
{
    public static class ExceptionStringHelper
    {
        /// <summary>
        /// The message of the innermost exception, the one that started the failure.
        /// </summary>
        public static string GetLatestException(Exception exception)
        {
            while (exception?.InnerException != null)
            {
                exception = exception.InnerException;
            }

            return exception?.Message;
        }
    }
}
