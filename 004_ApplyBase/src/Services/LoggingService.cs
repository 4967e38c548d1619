/*
 * Builds log messages that carry the caller's file, line and member, filled in by the caller-info
 * attributes, and passes them to the error logger. The constructor also hooks the process-wide
 * unobserved-task-exception event, so faulted tasks nobody awaited are marked observed and logged.
 */
namespace Apply.Base.Services
{
    using Apply.Core.Resources;
    using Apply.Base.Services.Interfaces;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Threading.Tasks;

    public class LoggingService : ILoggingService
    {
        private const string EmptyString = "";

        private readonly IErrorLogger _logger;

        public LoggingService(IErrorLogger logger)
        {
            _logger = logger;
            // A static event: each constructed instance adds its own handler and never removes it.
            // Two instances would log each unobserved exception twice.
            TaskScheduler.UnobservedTaskException += TaskScheduler_UnobservedTaskException;
        }

#pragma warning disable IDE1006 // Naming Styles

        private void TaskScheduler_UnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // Marks the exception observed before logging it.
            e?.SetObserved();
            // Caller-info defaults fill in here, so the logged file, line and member point to this
            // handler and not to the faulted task.
            Log(e?.Exception);
        }
#pragma warning restore IDE1006 // Naming Styles

        public void Log(
            Exception exception,
            [CallerFilePath] string filePath = EmptyString,
            [CallerLineNumber] int lineNumber = 0,
            [CallerMemberName] string member = EmptyString)
        {
            string formattedMessage = GetFormattedMessage(exception, filePath, lineNumber, member);

            _logger.Log(formattedMessage, exception);
        }

        /// <summary>
        /// Message-only logs are wrapped in a new Exception so crash tracking receives an error.
        /// The caller details are also sent as separate properties.
        /// </summary>
        public void Log(
            string message,
            [CallerFilePath] string filePath = EmptyString,
            [CallerLineNumber] int lineNumber = 0,
            [CallerMemberName] string member = EmptyString)
        {
            string formattedMessage = GetFormattedMessage(message, filePath, lineNumber, member);

            _logger.Log(formattedMessage, new Exception(formattedMessage), new Dictionary<string, string>
                {
                    {"callerFilePath", filePath},
                    {"callerLineNumber", lineNumber.ToString()},
                    {"callerMember", member},
                    {"message", message}
                });
        }

        /// <summary>
        /// Format arguments in order: {0} file path, {1} line number, {2} member, {3} the logged
        /// object, which for an exception is its string form.
        /// </summary>
        private static string GetFormattedMessage(object logObject, string filePath, int lineNumber,
            string member)
            => string.Format(Messages.LogMessageFormat, filePath, lineNumber, member, logObject);
    }
}
