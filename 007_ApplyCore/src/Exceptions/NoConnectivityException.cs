/*
 * An exception with a fixed no-internet message taken from the resource strings.
 */
using Apply.Core.Resources;
using System;

namespace Apply.Core.Exceptions
{
    public class NoConnectivityException : ApplicationException
    {
        public NoConnectivityException() : base(Messages.NoInternetConnection)
        {
        }
    }
}
