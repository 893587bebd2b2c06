/*
 * Stub ILoggingService that appends one string per call to a public list: the message for info,
 * trace and warning calls, or "EXC " plus the exception text for either LogException overload.
 * Levels, sources and every other parameter are dropped.
 */
using System;
using System.Collections.Generic;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Tests
{
    /// <summary>Keeps what the code under test logs, so a test can read it.</summary>
    internal sealed class TestLogger : ILoggingService
    {
        /// <summary>
        /// readonly fixes only the reference; the list's contents change with every logging call.
        /// </summary>
        public readonly List<string> Lines = new List<string>();
        /// <summary>
        /// Concatenating ex calls its ToString, so each line holds the exception type, message and
        /// stack trace; a null ex gives just "EXC ".
        /// </summary>
        public void LogException(Exception ex, string exInfo = "", string currentClassName = "", string currentMethod = "", string loggingLevel = "",
            bool useRemoteLoggingIfAvailable = false, string sender = "", string message = "", string extraInfo = "", string exCoreInfo = "",
            string methodName = "", string sourceFilePath = "", int sourceLineNumber = 0) => Lines.Add("EXC " + ex);
        public void LogException(Exception ex, ExCoreInfo exCoreInfo, bool crashReport = false, string methodName = "", string sourceFilePath = "", int sourceLineNumber = 0) => Lines.Add("EXC " + ex);
        public void LogInfo(string message, string loggingLevel) => Lines.Add(message);
        public void LogInfo(string source, string message, string loggingLevel) => Lines.Add(message);
        public void LogTrace(string message, string loggingLevel) => Lines.Add(message);
        public void LogTrace(string source, string message, string loggingLevel) => Lines.Add(message);
        public void LogWarning(string message, string loggingLevel) => Lines.Add(message);
    }
}
