/*
 * Reads OrderType entities through a PersistenceManager in several ways: by company code, by id,
 * by a query the caller builds, in pages, or as a request whose results arrive later under a Guid
 * marker. Each method except ToEntityListAsync first asks PmUtilities whether the manager is
 * connected. If it is not, the method logs that at the given level and returns an empty list or
 * null without querying. Exceptions thrown while building or running a query go to the logger and
 * are swallowed, so callers get an empty list or null instead of an error.
 */
using System;
using System.Threading.Tasks;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class OrderTypeService : IPersistenceService<OrderType>, System.IDisposable
    {
        /// <summary>
        /// Empty because the class holds no fields or resources; it lets instances sit in a using
        /// block.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Builds one equality clause on the company code column, so companyCode 42 matches only
        /// rows whose company code is 42, and passes it to PmUtilities.GetEntities with the
        /// caller's strategy.
        /// </summary>
        public EntityList<OrderType> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager: manager, logger: logger, loggingLevel: loggingLevel) == false)
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OrderType>();
                }

                // A second check on the manager's own flag; if it reads false here, the query is
                // skipped and the empty list at the end is returned.
                if (manager.IsConnected == true)
                {
                    RdbQuery oIdQuery = new RdbQuery(typeof(OrderType));
                    oIdQuery.AddClause(OrderTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<OrderType>(manager:manager, query: oIdQuery, strategy: strategy);
                }
            }
            catch (System.Exception ex)
            {
                // The three middle arguments of LogException get empty strings, so only the
                // exception and the level carry information.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached when the query threw or when manager.IsConnected was false after PmUtilities
            // had reported a connection.
            return new EntityList<OrderType>();
        }

        /// <summary>
        /// Only an OrderTypeSearchDTO is acted on, and only its CompanyCode feeds the query; any
        /// other IDataTransmissionObject, or null, makes the type test fail and returns the empty
        /// list created below.
        /// </summary>
        public EntityList<OrderType> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OrderType> oReturnList = new EntityList<OrderType>();
            if (PmUtilities.IsConnected(manager: manager, logger: logger, loggingLevel: loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return oReturnList;
            }

            try
            {
                if (searchParams is OrderTypeSearchDTO)
                {
                    // The inner handler logs failures from the cast and query, and the outer one
                    // covers the type test, so either way the empty list is returned.
                    try
                    {
                        OrderTypeSearchDTO oOrderTypeSearchParams = searchParams as OrderTypeSearchDTO;
                        RdbQuery oIdQuery = new RdbQuery(typeof(OrderType));
                        oIdQuery.AddClause(OrderTypeDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, oOrderTypeSearchParams.CompanyCode);
                        return PmUtilities.GetEntities<OrderType>(manager: manager, query: oIdQuery, strategy: strategy);
                    }
                    catch (System.Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return oReturnList;
        }

        /// <summary>
        /// Runs the caller's query as given, so any filtering comes from clauses the caller added;
        /// an empty list is returned both when disconnected and after a logged failure.
        /// </summary>
        public EntityList<OrderType> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<OrderType> oReturnlist = new EntityList<OrderType>();
            if (PmUtilities.IsConnected(manager: manager, logger: logger, loggingLevel: loggingLevel) == false)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return oReturnlist;
            }

            try
            {
                return PmUtilities.GetEntities<OrderType>(manager: manager, query: query, strategy: strategy);
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return oReturnlist;
            }
        }

        /// <summary>
        /// No connection check is made here, unlike the other methods. Task.Run issues the request
        /// on a thread-pool thread, and the returned task completes when GetEntitiesAsync returns,
        /// not when the entities arrive.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                Guid requestGuid = Guid.NewGuid();
                try
                {
                    //Issue the asynchronous request for OrderType entities.
                    //The request Guid will be the marker for the server to use when returning the anticipated results on the EntitiesRetrieved event.
                    manager.GetEntitiesAsync<OrderType>(query, strategy, requestGuid);
                }
                catch (System.Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    // Guid.Empty tells the caller the request was never issued, so there is no
                    // marker to wait for.
                    return System.Guid.Empty;
                }
                return requestGuid;
            });
        }

        /// <summary>
        /// Filters on the Id column and casts what GetEntity returns to OrderType; null comes back
        /// when disconnected or when the lookup throws.
        /// </summary>
        public OrderType GetById(PersistenceManager manager, long itemNum, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager: manager, logger: logger, loggingLevel: loggingLevel) == false)
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected == true)
                {
                    RdbQuery oIdQuery = new RdbQuery(typeof(OrderType));
                    oIdQuery.AddClause(OrderTypeDataRow.IdEntityColumn, EntityQueryOp.EQ, itemNum);
                    return (OrderType)manager.GetEntity<OrderType>(oIdQuery, strategy);
                }
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Passes the PagedRdbQuery unchanged to PmUtilities.GetPages; the connection check sits
        /// outside the try, so only the paging call is guarded.
        /// </summary>
        public EntityList<OrderType> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<OrderType>();
            }
            try
            {
                return PmUtilities.GetPages<OrderType>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<OrderType>();
        }
    }
}
