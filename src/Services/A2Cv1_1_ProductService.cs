using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Stateless service: the manager and logger arrive with each call and stay owned by the
    /// caller, which is why Dispose has nothing to release. No method throws to the caller.
    /// Failures are logged and become null or an empty list.
    /// </summary>
    public class A2Cv1_1_ProductService : IPersistenceService<A2Cv1_1_Product>
    {
        /// <summary>
        /// Disposes of A2Cv1_1_ProductService. 
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Retrieves a single A2Cv1_1_Product from the data source.
        /// </summary>
        /// <param name="manager">The persistance manager that services the fetch.</param>
        /// <param name="Id">The unique identifier for the entity to be retreived.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>a valid A2Cv1_1_Product entity with the values found in the database for that id, null if it could not be retrieved.</returns>
        public A2Cv1_1_Product GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Checked before any query is built, so a disconnected manager yields null here
            // without touching the data source.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(A2Cv1_1_Product));
                query.AddClause(A2Cv1_1_ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<A2Cv1_1_Product>(query, strategy);
            }
            catch (Exception ex)
            {
                // A failed fetch is logged and reported as null, the same result as a disconnected
                // manager. Null alone does not tell the caller which of the two happened.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Searches the database for matching parameters and returns a valid fetch.
        /// </summary>
        /// <param name="manager">The persistance manager that services the fetch.</param>
        /// <param name="searchParams">An instance of a Data Transmission Object with specified search parameters.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>An entity list contining the valid results for the search parameters.</returns>
        public EntityList<A2Cv1_1_Product> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Created up front so every early exit hands back an empty list rather than null.
            var returnList = new EntityList<A2Cv1_1_Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // Any other DTO type, or a null searchParams, skips the search and returns the
                // empty list without a log entry.
                if (searchParams is DTO.A2Cv1_1_ProductSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(A2Cv1_1_Product));
                        var parms = searchParams as DTO.A2Cv1_1_ProductSearchDTO;
                        // Zero or a negative id means no filter on this column; only positive
                        // values narrow the query. If no filter is set at all, the query has no
                        // clauses and returns every product.
                        if (parms.WebStoreProviderId > 0)
                        {
                            query.AddClause(A2Cv1_1_ProductDataRow.WebStoreProviderIdEntityColumn,EntityQueryOp.EQ,parms.WebStoreProviderId);
                        }

                        if (parms.A2CCartCredId > 0)
                        {
                            query.AddClause(A2Cv1_1_ProductDataRow.Api2CartCredIdEntityColumn, EntityQueryOp.EQ, parms.A2CCartCredId);
                        }

                        // Lower bounds use GT and upper bounds use LE, so each range is (min,
                        // max]. A row stamped exactly at ModifyDate_min is left out, and one
                        // stamped exactly at ModifyDate_max is kept. Back-to-back windows that
                        // share an end point therefore neither miss nor repeat a row.
                        if (parms.ModifyDate_min != null)
                        {
                            query.AddClause(A2Cv1_1_ProductDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, parms.ModifyDate_min);
                        }

                        if (parms.ModifyDate_max != null)
                        {
                            query.AddClause(A2Cv1_1_ProductDataRow.ModifyDateEntityColumn, EntityQueryOp.LE, parms.ModifyDate_max);
                        }

                        // Same exclusive-lower, inclusive-upper rule as the ModifyDate range,
                        // applied on its own. When both ranges are given, a row must fall inside
                        // both.
                        if (parms.WebModifyDate_min != null)
                        {
                            query.AddClause(A2Cv1_1_ProductDataRow.WebModifyDateEntityColumn, EntityQueryOp.GT, parms.WebModifyDate_min);
                        }

                        if (parms.WebModifyDate_max != null)
                        {
                            query.AddClause(A2Cv1_1_ProductDataRow.WebModifyDateEntityColumn, EntityQueryOp.LE, parms.WebModifyDate_max);
                        }

                        // Loads the related variants in the same fetch, so callers can walk them
                        // without a further query per product.
                        if (parms.SpanVariants)
                        {
                            query.AddSpan(EntityRelations.A2Cv1_1_Product_A2Cv1_1_Variant);
                        }

                        return PmUtilities.GetEntities<A2Cv1_1_Product>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Logged here, then control falls through to the empty list below.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }

        /// <summary>
        /// executes a call to the Persistanec manager to retrieve the query results provided. 
        /// </summary>
        /// <param name="manager">the source of the query execution.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="query">A prepared RdbQuery to call against the data source.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>an EntityList containing the results of the query.</returns>
        public EntityList<A2Cv1_1_Product> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnList = new EntityList<A2Cv1_1_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                return PmUtilities.GetEntities<A2Cv1_1_Product>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }

        /// <summary>
        /// executes a call to the Persistanec manager to retrieve the query results provided. 
        /// </summary>
        /// <param name="manager">the source of the query execution.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="query">A prepared PagedRdbQuery to call against the data source.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>an EntityList containing the results of the query.</returns>
        public EntityList<A2Cv1_1_Product> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnList = new EntityList<A2Cv1_1_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // The prepared query is used as given, with no clauses added here. GetPages
                // receives int.MaxValue, while the unpaged calls pass 1 to GetEntities.
                return PmUtilities.GetPages<A2Cv1_1_Product>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }
    }
}
