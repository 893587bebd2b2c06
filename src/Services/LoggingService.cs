using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using EntityServices.Constants;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// Writes the log lines callers hand it to a daily log file, one line each:
    /// "yyyy-MM-dd HH:mm:ss.fff LEVEL text". The loggingLevel argument is the caller's configured
    /// level (LoggingLevelConstants); a line is written when its own level is at least that level.
    /// Exceptions are always written. An empty or unknown configured level counts as INFO.
    /// </summary>
    public class LoggingService : ILoggingService
    {
        private static readonly object _lock = new object();
        private static readonly string[] _levels =
        {
            LoggingLevelConstants.TRACE, LoggingLevelConstants.DEBUG, LoggingLevelConstants.INFO,
            LoggingLevelConstants.WARN, LoggingLevelConstants.ERROR
        };

        public static LoggingService Instance { get; } = new LoggingService();

        /// <summary>
        /// The folder of the log files; by default Logs under the user's local application data.
        /// </summary>
        public string LogFolder { get; set; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "EntityServices", "Logs");

        public string LogFilePath => Path.Combine(LogFolder, "EntityServices_" + DateTime.Now.ToString("yyyyMMdd") + ".log");

        public void LogException(Exception ex, string exInfo = "", string currentClassName = "", string currentMethod = "", string loggingLevel = "",
            bool useRemoteLoggingIfAvailable = false, string sender = "", string message = "", string extraInfo = "", string exCoreInfo = "",
            [CallerMemberName] string methodName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            var text = string.Join(" | ", new[] { currentClassName, currentMethod, sender, message, exInfo, extraInfo, exCoreInfo }
                .Where(s => !string.IsNullOrEmpty(s)));
            Write(LoggingLevelConstants.ERROR, $"{Path.GetFileName(sourceFilePath)}:{sourceLineNumber} {methodName}: {text}{(text.Length > 0 ? " " : "")}{ex}");
        }

        public void LogException(Exception ex, ExCoreInfo exCoreInfo, bool crashReport = false,
            [CallerMemberName] string methodName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            var context = exCoreInfo == null ? "" : $"company {exCoreInfo.CompanyCode} store {exCoreInfo.InvGroupId} employee {exCoreInfo.EmployeeId} workstation {exCoreInfo.WorkstationId} ";
            Write(LoggingLevelConstants.ERROR, $"{Path.GetFileName(sourceFilePath)}:{sourceLineNumber} {methodName}: {(crashReport ? "CRASH " : "")}{context}{ex}");
        }

        public void LogInfo(string message, string loggingLevel) => Log(LoggingLevelConstants.INFO, message, loggingLevel);
        public void LogInfo(string source, string message, string loggingLevel) => Log(LoggingLevelConstants.INFO, source + ": " + message, loggingLevel);
        public void LogTrace(string message, string loggingLevel) => Log(LoggingLevelConstants.TRACE, message, loggingLevel);
        public void LogTrace(string source, string message, string loggingLevel) => Log(LoggingLevelConstants.TRACE, source + ": " + message, loggingLevel);
        public void LogWarning(string message, string loggingLevel) => Log(LoggingLevelConstants.WARN, message, loggingLevel);

        /// <summary>
        /// True when a line of the given level is written under the configured level.
        /// </summary>
        public static bool IsEnabled(string lineLevel, string configuredLevel)
        {
            int configured = Array.IndexOf(_levels, (configuredLevel ?? "").Trim().ToUpperInvariant());
            if (configured < 0)
                configured = Array.IndexOf(_levels, LoggingLevelConstants.INFO);
            return Array.IndexOf(_levels, lineLevel) >= configured;
        }

        private void Log(string lineLevel, string message, string loggingLevel)
        {
            if (IsEnabled(lineLevel, loggingLevel))
                Write(lineLevel, message);
        }

        private void Write(string lineLevel, string text)
        {
            var line = $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {lineLevel} {text}{Environment.NewLine}";
            lock (_lock)
            {
                Directory.CreateDirectory(LogFolder);
                File.AppendAllText(LogFilePath, line);
            }
        }
    }
}
