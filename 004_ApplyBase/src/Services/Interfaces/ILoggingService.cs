/*
 * Logging contract for exceptions or plain messages.
 */
using System;
using System.Runtime.CompilerServices;

namespace Apply.Base.Services.Interfaces
{
    public interface ILoggingService
    {
        /// <summary>
        /// The Caller attributes let the compiler fill in the calling file, line and member, so
        /// callers pass only the exception or message.
        /// </summary>
        void Log(Exception exception, [CallerFilePath] string callerFilePath = "",[CallerLineNumber] int callerLineNumber = 0, [CallerMemberName] string callerMember = "");

        void Log(string message, [CallerFilePath] string callerFilePath = "", [CallerLineNumber] int callerLineNumber = 0, [CallerMemberName] string callerMember = "");
    }
}
