/*
 * Checks that InvStoreQtyService.GetByProductIdList, when its lookup fails, still returns an empty
 * result and hands the logging level it was given to the logger it was given. A stub logger
 * records only the exInfo and loggingLevel of the long LogException overload.
 */
using System;
using System.Collections.Generic;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using Xunit;

namespace EntityServices.Tests
{
    // A service's failure path hands the caller's logging level on to the logger in its own parameter.
    public class LoggingTests
    {
        /// <summary>
        /// Only the first LogException overload stores anything and every other member does
        /// nothing, so the asserts also show which overload the service calls.
        /// </summary>
        private sealed class LevelLogger : ILoggingService
        {
            public string ExInfo, Level;
            public void LogException(Exception ex, string exInfo = "", string currentClassName = "", string currentMethod = "", string loggingLevel = "",
                bool useRemoteLoggingIfAvailable = false, string sender = "", string message = "", string extraInfo = "", string exCoreInfo = "",
                string methodName = "", string sourceFilePath = "", int sourceLineNumber = 0) { ExInfo = exInfo; Level = loggingLevel; }
            public void LogException(Exception ex, ExCoreInfo exCoreInfo, bool crashReport = false, string methodName = "", string sourceFilePath = "", int sourceLineNumber = 0) { }
            public void LogInfo(string message, string loggingLevel) { }
            public void LogInfo(string source, string message, string loggingLevel) { }
            public void LogTrace(string message, string loggingLevel) { }
            public void LogTrace(string source, string message, string loggingLevel) { }
            public void LogWarning(string message, string loggingLevel) { }
        }

        [Fact]
        public void FailedStoreQuantityLookupLogsAtTheCallersLevel()
        {
            var log = new LevelLogger();
            // The asserts below hold only if this call fails with these inputs, a fresh
            // PersistenceManager and a null second argument.
            var result = new InvStoreQtyService().GetByProductIdList(new PersistenceManager(), null, new List<long> { 1 }, log, QueryStrategy.Normal, "DEBUG");

            Assert.Empty(result);
            Assert.Equal("DEBUG", log.Level);
            // An empty exInfo shows the service leaves that parameter at its default.
            Assert.Equal("", log.ExInfo);
        }
    }
}
