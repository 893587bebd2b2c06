/*
 * Runs a caller-built RdbQuery against viewProductShortestBarcode and returns the matching
 * entities. When the manager is not connected or the query throws, it logs the reason and returns
 * a new empty list instead.
 */
using System;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.Utilities;

namespace EntityServices.Services
{
    /// <summary>
    /// Read-only lookups on viewProductShortestBarcode (each product's shortest barcode). Failures
    /// are logged and give an empty list.
    /// </summary>
    public class viewProductShortestBarcodeService : IDisposable
    {
        public void Dispose() { }

        public EntityList<viewProductShortestBarcode> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductShortestBarcode>();

            // The connection check sits outside the try, so an exception thrown by IsConnected
            // itself reaches the caller rather than being logged.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                return PmUtilities.GetEntities<viewProductShortestBarcode>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            // Reached only after a logged exception; the caller cannot tell this empty list apart
            // from a query that matched no rows.
            return tempObjs;
        }
    }
}
