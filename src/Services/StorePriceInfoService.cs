/*
 * Retrieves StorePriceInfo entities through an IdeaBlade PersistenceManager, either by id, by a
 * search DTO, or by a caller-supplied plain or paged query. Every method checks the connection
 * with PmUtilities.IsConnected first; when it fails, the method logs an info line and returns null
 * or an empty list without running a query. Exceptions during querying are logged via
 * ILoggingService and replaced by the same null or empty result. The search DTO can filter on
 * ProductId and InvGroupId, and the class holds no state between calls.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;

namespace EntityServices.Services
{
    public class StorePriceInfoService : IPersistenceService<StorePriceInfo>
    {
        /// <summary>
        /// There are no fields to release, so Dispose does nothing.
        /// </summary>
        public void Dispose() { }

        public StorePriceInfo GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // This check runs before the try block, so an exception from IsConnected is not logged
            // here and reaches the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(StorePriceInfo));
                // An EQ clause on the Id column selects the entity returned by GetEntity.
                query.AddClause(StorePriceInfoDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<StorePriceInfo>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        public EntityList<StorePriceInfo> SearchBy(
            PersistenceManager manager,
            IDataTransmissionObject searchParams,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            // The empty list serves as the result for a disconnected manager, a non-matching DTO,
            // or a caught exception.
            EntityList<StorePriceInfo> entities = new EntityList<StorePriceInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Null or any type other than StorePriceInfoSearchDTO skips the search and returns
                // the empty list without logging.
                if (searchParams is StorePriceInfoSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(StorePriceInfo));
                        StorePriceInfoSearchDTO searchFields = searchParams as StorePriceInfoSearchDTO;

                        // Each id filters only when above zero. ProductId 7 with InvGroupId 0 adds
                        // just the ProductId clause; both at 0 leave the query with no clause.
                        if (searchFields.ProductId > 0)
                        {
                            query.AddClause(StorePriceInfoDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchFields.ProductId);
                        }

                        if (searchFields.InvGroupId > 0)
                        {
                            query.AddClause(StorePriceInfoDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchFields.InvGroupId);
                        }

                        // Uses the same GetEntities helper call, with the same arguments, as
                        // ToEntityList.
                        return PmUtilities.GetEntities<StorePriceInfo>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Logs and falls through to the final return, so this exception never
                        // reaches the outer catch.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entities;
        }

        /// <summary>
        /// Runs a caller-built query unchanged, wrapping it only in the connection check and the
        /// exception logging.
        /// </summary>
        public EntityList<StorePriceInfo> ToEntityList(
            PersistenceManager manager,
            ILoggingService logger,
            RdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<StorePriceInfo> entities = new EntityList<StorePriceInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                return PmUtilities.GetEntities<StorePriceInfo>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }

        public EntityList<StorePriceInfo> ToEntityListPaged(
            PersistenceManager manager,
            ILoggingService logger,
            PagedRdbQuery query,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<StorePriceInfo> entities = new EntityList<StorePriceInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entities;
            }

            try
            {
                // Passes the paged query to PmUtilities.GetPages with int.MaxValue as its last
                // argument; on failure the empty list is returned.
                return PmUtilities.GetPages<StorePriceInfo>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return entities;
            }
        }
    }
}
