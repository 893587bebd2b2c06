using System;
using System.Linq;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Wraps procGetNextEConduitInvoiceNumber and returns a single long instead of an entity list.
    /// </summary>
    public class procGetNextEConduitInvoiceNumberService : IDisposable
    {
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the next available invoice number for e-Conduit.
        /// </summary>
        /// <param name="manager">IdeaBlade Persistence Manager</param>
        /// <param name="logger">Logging service</param>
        /// <param name="strategy">Query strategy (unused by this stored proc, but kept for consistency)</param>
        /// <param name="exCoreInfo">Contains LoggingLevel</param>
        /// <returns>Next invoice number (long) from procGetNextEConduitInvoiceNumber</returns>
        public long GetNext(PersistenceManager manager, ILoggingService logger, QueryStrategy strategy, RT2_5.Models.Unmapped.ExCoreInfo exCoreInfo)
        {
            // 0 is the value for every failure: a disconnected manager, a call that returns no
            // rows, and a call that throws.
            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return 0;
            }

            try
            {
                // Stored proc settings
                StoredProcRdbQuery query = new StoredProcRdbQuery(
                    "dbo",
                    "procGetNextEConduitInvoiceNumber",
                    typeof(procGetNextEConduitInvoiceNumber)
                );

                // procGetNextEConduitInvoiceNumber takes no parameters
                EntityList<procGetNextEConduitInvoiceNumber> results =
                    manager.GetEntities<procGetNextEConduitInvoiceNumber>(query);

                // An empty list makes FirstOrDefault() null, which becomes 0. For example, no rows
                // gives 0, and one row with NextInvoice 1042 gives 1042.
                long next = results?.FirstOrDefault()?.NextInvoice ?? 0;
                return next;
            }
            catch (Exception ex)
            {
                // After logging, control falls through to the return of 0 below.
                logger.LogException(ex, exCoreInfo);
            }

            return 0;
        }
    }
}
