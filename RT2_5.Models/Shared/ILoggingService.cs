using System;
using System.Runtime.CompilerServices;
using RT2_5.Models.Unmapped;

namespace RT2_5.Models.Interfaces
{
    /// <summary>The logger every service takes: exceptions, info, trace and warning lines at a logging level.</summary>
    public interface ILoggingService
    {
        /// <summary>Logs an exception with context strings; the trailing caller details are filled by the compiler when not given.</summary>
        void LogException(Exception ex, string exInfo = "", string currentClassName = "", string currentMethod = "", string loggingLevel = "",
            bool useRemoteLoggingIfAvailable = false, string sender = "", string message = "", string extraInfo = "", string exCoreInfo = "",
            [CallerMemberName] string methodName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        /// <summary>Logs an exception with the caller's ExCoreInfo (its LoggingLevel, company, store, employee).</summary>
        void LogException(Exception ex, ExCoreInfo exCoreInfo, bool crashReport = false,
            [CallerMemberName] string methodName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0);

        void LogInfo(string message, string loggingLevel);
        void LogInfo(string source, string message, string loggingLevel);
        void LogTrace(string message, string loggingLevel);
        void LogTrace(string source, string message, string loggingLevel);
        void LogWarning(string message, string loggingLevel);
    }
}
