/*
 * Runs read queries for OctopusOrder entities through an IdeaBlade PersistenceManager that the
 * caller supplies. Each query method builds an RdbQuery with equality, greater-than or In clauses
 * and hands it to PmUtilities.GetEntities or GetPages, or to manager.GetEntity for single rows.
 * Most overloads that take a logger first check the connection through PmUtilities.IsConnected.
 * When the manager is not connected, or when an exception is caught and logged, they return an
 * empty list or null. The overloads without a logger skip the try block, so their exceptions reach
 * the caller. Transaction-id lookups are split into batches of 50 ids, and one method only starts
 * an asynchronous fetch and hands back its token.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using EntityServices.DTO;
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Utilities;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so calls on one instance do not affect each other; all state lives in the
    /// manager passed to each method.
    /// </summary>
    public class OctopusOrdersService:IPersistenceService<OctopusOrder>
    {

        /// <summary>
        /// Empty because the class owns nothing; the manager passed in is never disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every order whose company code equals companyCode. A failed connection check and
        /// a caught exception both produce a new empty list, so only the log tells those cases
        /// apart from a company with no orders.
        /// </summary>
        public EntityList<OctopusOrder> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<OctopusOrder>();
                }
                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(OctopusOrder));

                    query.AddClause(OctopusOrderDataRow.CompanyCodeEntityColumn,EntityQueryOp.EQ,companyCode);

                    var orders = PmUtilities.GetEntities<OctopusOrder>(manager, query, strategy,1);

                    return orders;
                }


            }
            catch (Exception ex)
            {
                // The exception is logged with empty context strings and then swallowed, so
                // control falls through to the empty list below.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }
            return new EntityList<OctopusOrder>();
        }

        /// <summary>
        /// Looks up one order by Id through manager.GetEntity; returns null when the manager is not
        /// connected or the lookup throws.
        /// </summary>
        public OctopusOrder GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(OctopusOrder));

                query.AddClause(OctopusOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                var result = manager.GetEntity<OctopusOrder>(query, strategy);

                return result;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }
            return null;
        }

        /// <summary>
        /// Same Id lookup with no connection check and no try block, so any exception from the
        /// manager reaches the caller.
        /// </summary>
        public OctopusOrder GetById(PersistenceManager manager, long id, QueryStrategy strategy)
        {
            var query = new RdbQuery(typeof(OctopusOrder));

            query.AddClause(OctopusOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

            var result = manager.GetEntity<OctopusOrder>(query, strategy);

            return result;
        }

        /// <summary>
        /// Queries orders whose transaction id is in idList, 50 ids per query, and concatenates the
        /// batches in order. For 120 ids the loop runs twice (120 &gt; 50, then 70 &gt; 50),
        /// leaving 20 for the final call, giving three queries of 50, 50 and 20. Exactly 50 ids
        /// skip the loop and make one query. A null idList makes ToList throw, which is caught and
        /// logged, and an empty list is returned.
        /// </summary>
        public EntityList<OctopusOrder> GetByTransactionIdList(PersistenceManager manager, ILoggingService logger, List<long> idList  , QueryStrategy strategy, string loggingLevel)
        {
            var resultList = new EntityList<OctopusOrder>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultList;
            }

            // Caps how many values go into a single In clause.
            var retrieveSize = 50;

            try
            {
                // ToList builds a new list, so the RemoveRange calls below shrink this copy and
                // not the caller's list.
                idList = idList.ToList();
                while (idList.Count > retrieveSize)
                {
                    var idEnumerable = idList.Take(retrieveSize).ToList();
                    idList.RemoveRange(0, retrieveSize);
                    // The retrieve method catches its own exceptions, so a failing batch adds
                    // nothing while earlier and later batches still contribute.
                    resultList.AddRange(GetByTransactionIdList_retrieve(manager, logger, idEnumerable, strategy, loggingLevel));
                }

                // Sends the remaining 1 to 50 ids, or an empty list when idList started empty.
                resultList.AddRange(GetByTransactionIdList_retrieve(manager, logger, idList, strategy, loggingLevel));
                

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }
            return resultList;
            
        }

        /// <summary>
        /// Runs one In query for a single batch. The connection is checked again for every batch,
        /// so a connection lost midway turns the remaining batches into empty results.
        /// </summary>
        private EntityList<OctopusOrder> GetByTransactionIdList_retrieve(PersistenceManager manager, ILoggingService logger, List<long> idList, QueryStrategy strategy, string loggingLevel)
        {
            var newEntities = new EntityList<OctopusOrder>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return newEntities;
            }
            try
            {
                var query = new RdbQuery(typeof(OctopusOrder));
                query.AddClause(OctopusOrderDataRow.TransactionIdEntityColumn, EntityQueryOp.In, idList);

                // Fills the fresh list with the query results, so the caller always receives this
                // method's own list instance.
                newEntities.ReplaceRange(PmUtilities.GetEntities<OctopusOrder>(manager, query, strategy, 1));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }
            return newEntities; 
        }

        /// <summary>
        /// Only an OctopusOrdersSearchDTO is handled; any other type, or null, falls through to the
        /// empty list. The company code clause is always added. Id adds an equality clause only
        /// when it is above 0, and ModifyDate adds a strictly-greater-than clause only when it has
        /// a value. For example, Id 0 with a ModifyDate set filters by company code and by later
        /// modify dates.
        /// </summary>
        public EntityList<OctopusOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resultList = new EntityList<OctopusOrder>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultList;
            }
            try
            {

                if (searchParams is OctopusOrdersSearchDTO)
                {
                    try
                    {
                        // Counts only the optional clauses; the company code clause is not
                        // included.
                        var clauseCount = 0;

                        var searchDTO = searchParams as OctopusOrdersSearchDTO;

                        var query = new RdbQuery(typeof(OctopusOrder));

                        query.AddClause(OctopusOrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);

                        if (searchDTO.Id > 0)
                        {
                            query.AddClause(OctopusOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, searchDTO.Id);
                            clauseCount++;
                        }

                        if (searchDTO.ModifyDate.HasValue)
                        {
                            query.AddClause(OctopusOrderDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, searchDTO.ModifyDate);
                            clauseCount++;
                        }

                        if (clauseCount > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        var salesTransactions = PmUtilities.GetEntities<OctopusOrder>(manager, query, strategy, 1);

                        return salesTransactions;
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
                    }
                }

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }
            return resultList;
        }

        /// <summary>
        /// Same filters as the logged overload, but it tests manager.IsConnected directly and has
        /// no try block, so exceptions propagate. It also requests the related line items.
        /// </summary>
        public EntityList<OctopusOrder> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, QueryStrategy strategy)
        {
            var resultList = new EntityList<OctopusOrder>();
            if (!manager.IsConnected)
            {
                return resultList;
            }
            if (searchParams is OctopusOrdersSearchDTO)
            {
                var clauseCount = 0;

                var searchDTO = searchParams as OctopusOrdersSearchDTO;

                var query = new RdbQuery(typeof(OctopusOrder));

                query.AddClause(OctopusOrderDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchDTO.CompanyCode);

                if (searchDTO.Id > 0)
                {
                    query.AddClause(OctopusOrderDataRow.IdEntityColumn, EntityQueryOp.EQ, searchDTO.Id);
                    clauseCount++;
                }

                if (searchDTO.ModifyDate.HasValue)
                {
                    query.AddClause(OctopusOrderDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, searchDTO.ModifyDate);
                    clauseCount++;
                }

                if (clauseCount > 2)
                {
                    query.AddOperator(EntityBooleanOp.And);
                }
                // Adds a span on the OctopusOrder_OctopusLineItem relation, so the line items
                // linked to each order are fetched together with the orders.
                query.AddSpan(EntityRelations.OctopusOrder_OctopusLineItem);
                var salesTransactions = PmUtilities.GetEntities<OctopusOrder>(manager, query, strategy, 1);

                return salesTransactions;
            }
            else return resultList;

        }

        /// <summary>
        /// Runs a query built by the caller without adding any clauses; returns an empty list when
        /// not connected or on a caught exception.
        /// </summary>
        public EntityList<OctopusOrder> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var resultList = new EntityList<OctopusOrder>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resultList;
            }
            try
            {
                var queryResultList = PmUtilities.GetEntities<OctopusOrder>(manager, query, strategy, 1);
                return queryResultList;
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
            }
            return resultList;
        }

        /// <summary>
        /// Makes no connection check. It creates a token, starts manager.GetEntitiesAsync with it
        /// and returns the token; the fetched entities are not read here. If starting the fetch
        /// throws, the error is logged and Guid.Empty is returned, which callers can test for.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            // Starts the fetch on a thread-pool thread; awaiting the task yields the token once
            // GetEntitiesAsync has been called.
            return await Task<Guid>.Run(() =>
            {
                Guid asyncToken = Guid.NewGuid();

                try
                {
                    manager.GetEntitiesAsync<OctopusOrder>(query, strategy, asyncToken);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false, "", "", "", "");
                    return Guid.Empty;
                }

                return asyncToken;
            });
        }

        /// <summary>
        /// Delegates paging to PmUtilities.GetPages and logs failures through the shorter
        /// LogException overload.
        /// </summary>
        public EntityList<OctopusOrder> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<OctopusOrder>();
            }
            try
            {
                return PmUtilities.GetPages<OctopusOrder>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<OctopusOrder>();
        }
    }
}
