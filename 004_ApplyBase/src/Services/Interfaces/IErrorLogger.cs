/*
 * Logs a message with its exception, plus optional string parameters that default to null.
 */
using System;
using System.Collections.Generic;

namespace Apply.Base.Services.Interfaces
{
    public interface IErrorLogger
    {
        void Log(string message, Exception exception, IDictionary<string, string> parameters = null);
    }
}
