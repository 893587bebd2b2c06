using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    /// <summary>
    /// Service layer for the QB_SyncHistory entity.
    /// Implements domain-specific persistence operations.
    /// </summary>
    /// <remarks>
    /// This service provides methods for retrieving and searching QB_SyncHistory entities,
    /// as well as retrieving entity lists based on various criteria. It works through the persistence manager.
    /// </remarks>
    public class QB_SyncHistoryService : IPersistenceService<QB_SyncHistory>
    {
        /// <summary>
        /// Disposes the QB_SyncHistoryService instance.
        /// </summary>
        /// <remarks>
        /// The service holds no resources, so this method does nothing.
        /// </remarks>
        public void Dispose()
        {

        }

        /// <summary>
        /// Retrieves a single QB_SyncHistory entity by its unique identifier.
        /// </summary>
        /// <param name="manager">The persistence manager instance.</param>
        /// <param name="Id">The unique ID of the QB_SyncHistory entity to retrieve.</param>
        /// <param name="logger">The logging service instance for error reporting.</param>
        /// <param name="strategy">The query strategy to use (default is DataSourceOnly).</param>
        /// <param name="loggingLevel">The logging level for error reporting.</param>
        /// <returns>
        /// The matching QB_SyncHistory entity if found; otherwise, null.
        /// </returns>
        /// <remarks>
        /// This method checks the persistence manager's connection status and returns null if disconnected.
        /// It constructs a query to find the entity by its unique ID and logs any exceptions encountered.
        /// </remarks>
        /// <example>
        /// <code>
        /// var service = new QB_SyncHistoryService();
        /// var syncHistory = service.GetById(manager, 123, logger);
        /// </code>
        /// </example>
        public QB_SyncHistory GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            // When the manager is disconnected, null is returned and nothing is queried, so
            // callers must treat null as either not found or unavailable.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            else
            {
                try
                {
                    try
                    {
                        // The lookup filters on the Id column, not PkId. Txn-id lookups go through
                        // GetByTxnIdList instead.
                        var query = new RdbQuery(typeof(QB_SyncHistory));
                        query.AddClause(QB_SyncHistoryDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                        return manager.GetEntity<QB_SyncHistory>(query, strategy);
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
                // Reached only after a logged exception. Callers see the same null as for a
                // missing record.
                return null;
            }
        }

        /// <summary>
        /// Retrieves a list of QB_SyncHistory entities matching the specified list of QB transaction IDs.
        /// </summary>
        /// <param name="manager">The persistence manager instance.</param>
        /// <param name="idList">The list of QB transaction IDs to retrieve.</param>
        /// <param name="logger">The logging service instance for error reporting.</param>
        /// <param name="strategy">The query strategy to use (default is DataSourceOnly).</param>
        /// <returns>
        /// An EntityList of QB_SyncHistory entities matching the specified QB transaction IDs.
        /// </returns>
        /// <remarks>
        /// This method retrieves QB_SyncHistory entities by chunking the list of QB transaction IDs,
        /// which helps prevent issues with large queries. Each chunk is processed separately, and
        /// the results are combined into a single EntityList. Exceptions are logged.
        /// </remarks>
        /// <example>
        /// <code>
        /// var service = new QB_SyncHistoryService();
        /// var syncHistories = service.GetByTxnIdList(manager, new List&lt;long&gt; { 123, 456 }, logger);
        /// </code>
        /// </example>
        public EntityList<QB_SyncHistory> GetByTxnIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceOnly, ExCoreInfo exCoreInfo = null)
        {
            // This list is returned even when an exception is logged, so callers get partial or
            // empty results rather than an exception.
            var result = new EntityList<QB_SyncHistory>();
            try
            {
                int batchsize = 100;
                idList = idList.ToList();
                // Ids are sent in batches of 100 per query. With 250 ids the loop runs for 100 and
                // 100, and the last 50 go in the final call. With exactly 100 the loop does not
                // run and one call takes all of them.
                while(idList.Count > batchsize)
                {
                    var thisBatch = idList.Take(batchsize).ToList();
                    idList.RemoveRange(0, batchsize);
                    // Each batch's results are appended in batch order. An exception in any batch
                    // stops the remaining batches, and the caller gets whatever was appended
                    // before it.
                    result.AddRange(GetByTxnIdList_retrieve(manager, thisBatch, logger, strategy, exCoreInfo));
                }
                //get the last batch
                result.AddRange(GetByTxnIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return result;
        }

        /// <summary>
        /// Retrieves a list of QB_SyncHistory entities whose ID values match those in the provided list.
        /// </summary>
        /// <param name="manager">The persistence manager instance.</param>
        /// <param name="idList">The list of QB transaction IDs to retrieve.</param>
        /// <param name="logger">The logging service instance for error reporting.</param>
        /// <param name="strategy">The query strategy to use (default is DataSourceOnly).</param>
        /// <returns>
        /// An EntityList of QB_SyncHistory entities matching the specified ID values.
        /// </returns>
        /// <remarks>
        /// This method builds a query to find QB_SyncHistory entities whose ID is in the provided list.
        /// It uses the PmUtilities.GetEntities method to execute the query and returns the results as an EntityList.
        /// Exceptions are logged using the provided logger instance.
        /// </remarks>
        /// <example>
        /// <code>
        /// var service = new QB_SyncHistoryService();
        /// var syncHistories = service.GetByTxnIdList_retrieve(manager, new List&lt;long&gt; { 1001, 1002, 1003 }, logger);
        /// </code>
        /// </example>
        public EntityList<QB_SyncHistory> GetByTxnIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceOnly, ExCoreInfo exCoreInfo = null)
        {
            // If the query throws, the exception is logged with the caller's ExCoreInfo and this
            // empty list is returned.
            var result = new EntityList<QB_SyncHistory>();
            try
            {
                var query = new RdbQuery(typeof(QB_SyncHistory));
                // The whole id list is passed as the value of a single In clause on the PkId
                // column rather than one clause per id.
                query.AddClause(QB_SyncHistoryDataRow.PkIdEntityColumn, EntityQueryOp.In, idList);
                // There is no connection check here, unlike GetById and SearchBy, so a
                // disconnected manager surfaces as a logged exception.
                result = PmUtilities.GetEntities<QB_SyncHistory>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return result;
        }

        /// <summary>
        /// Searches for QB_SyncHistory entities based on the provided search parameters and query strategy.
        /// </summary>
        /// <param name="manager">The persistence manager instance.</param>
        /// <param name="searchParams">The search parameters to filter QB_SyncHistory entities.</param>
        /// <param name="logger">The logging service instance for error reporting.</param>
        /// <param name="strategy">The query strategy to use (default is DataSourceOnly).</param>
        /// <param name="loggingLevel">The logging level for error reporting.</param>
        /// <returns>
        /// An EntityList of QB_SyncHistory entities matching the search criteria.
        /// </returns>
        /// <remarks>
        /// This method checks the persistence manager's connection status and returns an empty list if disconnected.
        /// It builds a query based on the provided search parameters, executes the query, and logs any exceptions encountered.
        /// </remarks>
        /// <example>
        /// <code>
        /// var searchParams = new QB_SyncHistorySearchDTO { CompanyCode = 1 };
        /// var result = service.SearchBy(manager, searchParams, logger);
        /// </code>
        /// </example>
        public EntityList<QB_SyncHistory> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            var result = new EntityList<QB_SyncHistory>();
            // When disconnected, an empty list is returned, so callers cannot tell an outage from
            // a search with no matches.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            else
            {
                try
                {
                    // A null or wrong-typed searchParams fails this test, and the method then
                    // returns the empty list without logging anything.
                    if (searchParams is QB_SyncHistorySearchDTO)
                    {
                        try
                        {
                            var query = new RdbQuery(typeof(QB_SyncHistory));
                            QB_SyncHistorySearchDTO dtoparams = searchParams as QB_SyncHistorySearchDTO;
                            //company
                            if(dtoparams.CompanyCode > 0)
                            {
                                query.AddClause(QB_SyncHistoryDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dtoparams.CompanyCode);
                            }
                            //search Id
                            if (dtoparams.Id > 0)
                            {
                                query.AddClause(QB_SyncHistoryDataRow.IdEntityColumn, EntityQueryOp.EQ, dtoparams.Id);
                            }
                            //QB Txn Id
                            if (!string.IsNullOrWhiteSpace(dtoparams.PkId))
                            {
                                query.AddClause(QB_SyncHistoryDataRow.PkIdEntityColumn, EntityQueryOp.EQ, dtoparams.PkId);
                            }
                            //PaymentType
                            if (!string.IsNullOrWhiteSpace(dtoparams.Type))
                            {
                                query.AddClause(QB_SyncHistoryDataRow.TypeEntityColumn, EntityQueryOp.EQ, dtoparams.Type);
                            }
                            //CreateDate
                            if (dtoparams.CreateDate_Start.HasValue)
                            {
                                // The start and end bounds are both inclusive. Either one may be
                                // given alone to leave that side of the range open.
                                query.AddClause(QB_SyncHistoryDataRow.CreateDateEntityColumn, EntityQueryOp.GE, dtoparams.CreateDate_Start);
                            }
                            if (dtoparams.CreateDate_End.HasValue)
                            {
                                query.AddClause(QB_SyncHistoryDataRow.CreateDateEntityColumn, EntityQueryOp.LE, dtoparams.CreateDate_End);
                            }
                            //SyncDate
                            if (dtoparams.SyncDate_Start.HasValue)
                            {
                                query.AddClause(QB_SyncHistoryDataRow.SyncDateEntityColumn, EntityQueryOp.GE, dtoparams.SyncDate_Start);
                            }
                            if (dtoparams.SyncDate_End.HasValue)
                            {
                                query.AddClause(QB_SyncHistoryDataRow.SyncDateEntityColumn, EntityQueryOp.LE, dtoparams.SyncDate_End);
                            }
                            //amount
                            if (dtoparams.SyncAmount.HasValue)
                            {
                                // The amount must match exactly, with no range or tolerance.
                                query.AddClause(QB_SyncHistoryDataRow.SyncAmountEntityColumn, EntityQueryOp.EQ, dtoparams.SyncAmount);
                            }
                            //store name
                            if (!string.IsNullOrWhiteSpace(dtoparams.StoreName))
                            {
                                query.AddClause(QB_SyncHistoryDataRow.StoreNameEntityColumn, EntityQueryOp.EQ, dtoparams.StoreName);
                            }
                            //SyncDate_exact
                            if (dtoparams.SyncDate_exact.HasValue)
                            {
                                // This exact-date clause is added alongside any range clauses on
                                // the same column, so every date condition set here applies
                                // together.
                                query.AddClause(QB_SyncHistoryDataRow.SyncDateEntityColumn, EntityQueryOp.EQ, dtoparams.SyncDate_exact);
                            }
                            // The result comes straight from the query. The empty list prepared
                            // above is used only on the early-exit and exception paths.
                            return PmUtilities.GetEntities<QB_SyncHistory>(manager, query, strategy, 1);
                        }
                        catch (Exception ex)
                        {
                            logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                        }
                    }
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }

                return result;
            }

        }

        /// <summary>
        /// Converts an RdbQuery to an EntityList of QB_SyncHistory entities using the provided persistence manager, logger, and query strategy.
        /// </summary>
        /// <param name="manager">The persistence manager instance.</param>
        /// <param name="logger">The logging service instance for error reporting.</param>
        /// <param name="query">The RdbQuery to convert.</param>
        /// <param name="strategy">The query strategy to use (default is DataSourceOnly).</param>
        /// <param name="loggingLevel">The logging level for error reporting.</param>
        /// <returns>
        /// An EntityList of QB_SyncHistory entities matching the query criteria.
        /// </returns>
        /// <remarks>
        /// This method checks the persistence manager's connection status and returns an empty list if disconnected.
        /// It executes the provided query and returns the results as an EntityList.
        /// </remarks>
        /// <example>
        /// <code>
        /// var service = new QB_SyncHistoryService();
        /// var query = new RdbQuery(typeof(QB_SyncHistory));
        /// var entityList = service.ToEntityList(manager, logger, query);
        /// </code>
        /// </example>
        public EntityList<QB_SyncHistory> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            var result = new EntityList<QB_SyncHistory>();
            // The caller's query runs unchanged. It is neither checked to be for QB_SyncHistory
            // nor given any further clauses here.
            if(!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            } 
            else 
            { 
                try
                {
                    return PmUtilities.GetEntities<QB_SyncHistory>(manager, query, strategy, 1);
                }
                catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }
            return result; 
        }

        /// <summary>
        /// Converts a PagedRdbQuery to an EntityList of QB_SyncHistory entities using the provided persistence manager, logger, and query strategy.
        /// </summary>
        /// <param name="manager">The persistence manager instance.</param>
        /// <param name="logger">The logging service instance for error reporting.</param>
        /// <param name="query">The PagedRdbQuery to convert.</param>
        /// <param name="strategy">The query strategy to use (default is DataSourceOnly).</param>
        /// <param name="loggingLevel">The logging level for error reporting.</param>
        /// <returns>
        /// An EntityList of QB_SyncHistory entities matching the query criteria.
        /// </returns>
        /// <remarks>
        /// This method checks the persistence manager's connection status and returns an empty list if disconnected.
        /// It executes the provided query and returns the results as an EntityList.
        /// </remarks>
        /// <example>
        /// <code>
        /// var service = new QB_SyncHistoryService();
        /// var query = new PagedRdbQuery(typeof(QB_SyncHistory));
        /// var entityList = service.ToEntityListPaged(manager, logger, query);
        /// </code>
        /// </example>
        public EntityList<QB_SyncHistory> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceOnly, string loggingLevel = "info")
        {
            var result = new EntityList<QB_SyncHistory>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }
            else 
            {
                try
                {
                    // Unlike ToEntityList, this goes through GetPages and passes int.MaxValue
                    // instead of 1.
                    return PmUtilities.GetPages<QB_SyncHistory>(manager, query, strategy, int.MaxValue);
                }catch(Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            }
            // Reached only after a logged exception. The empty list looks the same as a query with
            // no rows.
            return result;
        }
    }
}
