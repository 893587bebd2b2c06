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
    /// Stateless like the other services: the caller-owned manager and logger are passed in per
    /// call, so Dispose releases nothing. Errors never leave these methods; they are logged and
    /// turned into null or an empty list.
    /// </summary>
    public class A2Cv1_1_PushRequestsService : IPersistenceService<A2Cv1_1_PushRequests>
    {
        /// <summary>
        /// Disposes of A2Cv1_1_PushRequestsService. 
        /// </summary>
        public void Dispose()
        {

        }

        /// <summary>
        /// Retrieves a single A2Cv1_1_PushRequests from the data source.
        /// </summary>
        /// <param name="manager">The persistance manager that services the fetch.</param>
        /// <param name="Id">The unique identifier for the entity to be retreived.</param>
        /// <param name="logger">The Logging Service used to record exceptions and problems encountered during method execution.</param>
        /// <param name="strategy">The strategy that determines if the fetch will pull new data form the database, or just refresh from the datacache.</param>
        /// <param name="loggingLevel">The data sensativity level of the logging entry.</param>
        /// <returns>a valid A2Cv1_1_PushRequests entity with the values found in the database for that id, null if it could not be retrieved.</returns>
        public A2Cv1_1_PushRequests GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // A false result returns null at once, and no query is built.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                var query = new RdbQuery(typeof(A2Cv1_1_PushRequests));
                query.AddClause(A2Cv1_1_PushRequestsDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<A2Cv1_1_PushRequests>(query, strategy);
            }
            catch (Exception ex)
            {
                // Exceptions from building or running the query end here as null. By return value
                // alone, this cannot be told apart from a missing connection.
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
        public EntityList<A2Cv1_1_PushRequests> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned as-is on every path that does not reach a successful fetch, so callers
            // always get a list and never null.
            var returnList = new EntityList<A2Cv1_1_PushRequests>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // A null or differently typed searchParams falls through to the empty list with
                // nothing logged.
                if (searchParams is DTO.A2Cv1_1_PushRequestsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(A2Cv1_1_PushRequests));
                        var parms = searchParams as DTO.A2Cv1_1_PushRequestsSearchDTO;

                        // Only null skips this filter. False is a real value and restricts the
                        // result to rows whose IsProcessed is false.
                        if (parms.IsProcessed != null)
                        {
                            query.AddClause(A2Cv1_1_PushRequestsDataRow.IsProcessedEntityColumn,EntityQueryOp.EQ,parms.IsProcessed);
                        }

                        // GT makes the bound exclusive, so a request created exactly at
                        // MinCreateDate is not returned. There is no upper bound: with only this
                        // filter set, everything newer comes back. With neither filter set, all
                        // push requests are returned.
                        if (parms.MinCreateDate != null)
                        {
                            query.AddClause(A2Cv1_1_PushRequestsDataRow.CreateDateEntityColumn, EntityQueryOp.GT, parms.MinCreateDate);
                        }

                        return PmUtilities.GetEntities<A2Cv1_1_PushRequests>(manager, query, strategy, 1);
                    }
                    catch (Exception ex)
                    {
                        // Logs and falls through to the empty list rather than rethrowing.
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
        public EntityList<A2Cv1_1_PushRequests> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnList = new EntityList<A2Cv1_1_PushRequests>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // The prepared query runs unchanged; this service adds no clauses to it.
                return PmUtilities.GetEntities<A2Cv1_1_PushRequests>(manager, query, strategy, 1);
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
        public EntityList<A2Cv1_1_PushRequests> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var returnList = new EntityList<A2Cv1_1_PushRequests>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                return PmUtilities.GetPages<A2Cv1_1_PushRequests>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return returnList;
        }
    }
}
