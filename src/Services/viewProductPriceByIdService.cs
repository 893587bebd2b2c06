/*
 * Reads rows of the viewProductPriceById entity through an IdeaBlade PersistenceManager, keyed by
 * product id. It can fetch one row for a given product, a list filtered by the Id of any
 * BaseSearchDTO, or the results of a caller-built query, either whole or paged. Each method first
 * checks PmUtilities.IsConnected; if that check fails, it logs an info message and returns null or
 * an empty list. Exceptions are logged and turned into the same null or empty result.
 */
using System;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewProductPriceByIdService : IPersistenceService<viewProductPriceById>, IDisposable
    {
        /// <summary>
        /// Releases nothing, because the class keeps no state between calls.
        /// </summary>
        public void Dispose() { }

        public viewProductPriceById GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var rdbQuery = new RdbQuery(typeof(viewProductPriceById));
                // The Id argument is matched against the ProductId column, so callers pass a
                // product id here, not a row id.
                rdbQuery.AddClause(viewProductPriceByIdDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewProductPriceById>(rdbQuery, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return null;
        }

        public EntityList<viewProductPriceById> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams
                                                 , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductPriceById>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // The is test accepts BaseSearchDTO and any type derived from it; null or any
                // other type returns the empty list.
                if (searchParams is BaseSearchDTO)
                {
                    try
                    {
                        var rdbQuery = new RdbQuery(typeof(viewProductPriceById));

                        var docStatusSearchDTO = searchParams as BaseSearchDTO;
                        // The DTO's Id is read as a product id. Zero or less adds no clause, so
                        // the query runs with no filter; for example, Id 7 gives ProductId = 7.
                        if (docStatusSearchDTO.Id > 0) rdbQuery.AddClause(viewProductPriceByIdDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, docStatusSearchDTO.Id);

                        return PmUtilities.GetEntities<viewProductPriceById>(manager, rdbQuery, strategy);
                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return tempObjs;
        }

        public EntityList<viewProductPriceById> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductPriceById>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // Runs the caller's query as given, adding no clauses of its own.
                return PmUtilities.GetEntities<viewProductPriceById>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return tempObjs;
        }

        public EntityList<viewProductPriceById> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductPriceById>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // Same as ToEntityList, except that the PagedRdbQuery goes to
                // PmUtilities.GetPages.
                return PmUtilities.GetPages<viewProductPriceById>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return tempObjs;
        }
    }
}
