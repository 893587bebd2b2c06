/*
 * Collects inventory store quantity ids and pushes them under one group id through the
 * procPushWebQtys search service, in comma-separated batches. Callers set the group id with
 * SetInvGroupId, queue ids with AddRequest, then call ProcessAll. ProcessAll drains the queue,
 * builds id strings of about 3900 characters and hands each one to ProcessBatch. The group id
 * stays set across calls, while the id list is emptied on every ProcessAll.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Services;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Utilities
{
    public sealed class WebQtyPushUtility
    {
        /// <summary>
        /// Lazy builds the shared instance the first time Instance is read.
        /// </summary>
        private static readonly Lazy<WebQtyPushUtility> lazy =
            new Lazy<WebQtyPushUtility>(() => new WebQtyPushUtility());

        public static WebQtyPushUtility Instance { get { return lazy.Value; } }

        public WebQtyPushUtility()
        {
            _invGroupId = 0;
            _invStoreQtyIds = new List<long>();
        }

        public void SetInvGroupId(long invGroupId)
        {
            _invGroupId = invGroupId;
        }

        public void AddRequest(long invStoreQtyId)
        {
            _invStoreQtyIds.Add(invStoreQtyId);
        }

        public void ProcessAll(PersistenceManager pm, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            var sw = Stopwatch.StartNew();
            // The queue is copied and cleared before any work. Each queued id is therefore handed
            // over at most once: if the group id is not positive, or a batch throws, the ids not
            // yet sent are not queued again.
            List<long> invStoreQtyIds = _invStoreQtyIds.ToList();
            long invGroupId = _invGroupId;
            _invStoreQtyIds.Clear();
            try
            {
                // Need to push.
                if (invGroupId > 0)
                {
                    // ProcessAll per 3900 chars.
                    string invStoreQtyIdsToProcess = string.Empty;
                    while (invStoreQtyIds.Count > 0)
                    {
                        long id = 0;
                        // Ids are appended in queue order, and a batch closes as soon as its
                        // length reaches 3900. A batch can therefore run past 3900 by the last id
                        // and its comma; for example, ids 12 then 345 give "12,345".
                        for (; invStoreQtyIds.Count > 0; )
                        {
                            id = invStoreQtyIds[0];
                            invStoreQtyIds.RemoveRange(0, 1);
                            // Build string.
                            if (!string.IsNullOrWhiteSpace(invStoreQtyIdsToProcess)) { invStoreQtyIdsToProcess += ","; }
                            invStoreQtyIdsToProcess += string.Format(CultureInfo.CurrentCulture, "{0}", id);
                            // Max.
                            if (invStoreQtyIdsToProcess.Length >= 3900) { break; }
                        }
                        // Process.
                        if (!string.IsNullOrWhiteSpace(invStoreQtyIdsToProcess))
                        {
                            ProcessBatch(pm, invGroupId, invStoreQtyIdsToProcess, logger, exCoreInfo);
                            invStoreQtyIdsToProcess = string.Empty;
                        }
                    }

                    // Process last batch.
                    if (!string.IsNullOrWhiteSpace(invStoreQtyIdsToProcess))
                    {
                        ProcessBatch(pm, invGroupId, invStoreQtyIdsToProcess, logger, exCoreInfo);
                    }
                }
            }
            catch (Exception ex)
            {
                // Log Exception.
                logger.LogException(ex, exCoreInfo);
            }
            // The timing is logged whether or not an exception was caught above.
            sw.Stop();
            logger.LogTrace(LogLineUtil.Timing("WebQtyPushUtility.ProcessAll", ref sw, false), exCoreInfo.LoggingLevel);
        }
        /// <summary>
        /// A new service is opened per batch and disposed once its search has run with the group id
        /// and id string.
        /// </summary>
        private void ProcessBatch(PersistenceManager pm, long invGroupId, string idString, ILoggingService logger, ExCoreInfo exCoreInfo)
        {
            using (var procPushWebQtysService = new procPushWebQtysService())
            {
                var pushWebQtysSearchDTO = new procPushWebQtysSearchDTO(invGroupId, idString);
                EntityList<procPushWebQtys> qtys = procPushWebQtysService.SearchBy(pm, pushWebQtysSearchDTO, logger, 
                    QueryStrategy.Normal, exCoreInfo);
            }
        }

        private long _invGroupId;
        private List<long> _invStoreQtyIds;
    }
}
