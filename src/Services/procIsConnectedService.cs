using System;
using System.Linq;
using System.Threading.Tasks;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using IdeaBlade.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System.Diagnostics;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class procIsConnectedService : IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the IsConnected value from procIsConnected. It returns 0 when the manager is not
        /// connected, when no row comes back, or when the call throws.
        /// </summary>
        public int CheckConnection(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            int result = 0;

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return 0;
            }
            try
            {
				 StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procIsConnected", typeof(procIsConnected));
                 // A command timeout of 0 would mean waiting forever.
                 query.CommandTimeout = 2; // seconds - 0 is infinite - keep at 2 to prevent hanging if network is not responding (in airplane mode)
				 // A null list, an empty list or a null value all read as 0.
				 result = PmUtilities.GetEntities<procIsConnected>(manager, query, strategy)?.FirstOrDefault()?.IsConnected ?? 0;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        // private field to keep the asynchronous connection result
        private int? _checkResult = null;
        /// <summary>
        /// Waits at most about two seconds for the background check to set _checkResult: first a
        /// 200 ms pause, then a check every 50 ms. Returns 0 if no result has arrived by then. The
        /// background call is not cancelled and may still set the field later.
        /// </summary>
        public int CheckConnectionTimeout(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // try running a thread to check the connection
            // if this thread waits for too long (value of timeOut below)
            // return 0 to indicate the connection is not stable

            // setting to 2 seconds, hopefully sufficient without hanging longer than needed

            try
            {
                // Cleared before the task starts so that a result from an earlier call is not read
                // as this one.
                _checkResult = null; // reset

                // initiate a call to the server asynchronously - 
                var task = Task.Run(async () => await CheckConnectionTask(manager, logger, strategy, loggingLevel));

                // set and monitor time-out value
                var timeOut = new TimeSpan(0, 0, 2);
                var stopWatch = Stopwatch.StartNew();
                Task.Delay(200).Wait();        // submit task and wait a bit - just in case we get a lucky response

                do
                {
                    if (_checkResult != null)
                    {
                        // this means that the call waiting thread got back a result
                        stopWatch.Stop();
                        break;
                    }

                    Task.Delay(50).Wait();        // wait & check again
                } while (stopWatch.Elapsed <= timeOut);

                // if no connection established within timeout - return 0
                stopWatch.Stop();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // A value that is still null means the wait timed out or the check failed, and either
            // is reported as 0.
            return _checkResult ?? 0;
        }

        /// <summary>
        /// Always returns true. The real result is handed back through _checkResult, which
        /// CheckConnectionTimeout polls. No command timeout is set on this query.
        /// </summary>
        public async Task<bool> CheckConnectionTask(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                StoredProcRdbQuery query = new StoredProcRdbQuery("dbo", "procIsConnected", typeof(procIsConnected));
                _checkResult = PmUtilities.GetEntities<procIsConnected>(manager, query, strategy)?.FirstOrDefault()?.IsConnected ?? 0;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return true;
        }

    }
}
