/*
 * Loads serial number entities through a persistence manager in several ways: by primary key, by
 * lists of primary keys, by lists of transaction detail ids or transfer detail ids, by a search
 * object, or by a query the caller builds, plain or paged. Each list lookup copies its id list and
 * cuts it into batches of at most 100. It runs one In query per batch through a private retrieve
 * helper and appends the results in batch order. Every public lookup catches and logs its own
 * exceptions, returning null or an empty list instead of throwing. The single-key, search and
 * caller-query lookups check the manager's connection first; the id list lookups do not.
 */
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
    /// <seealso cref="System.IDisposable" />
    /// <seealso cref="EntityServices.Interfaces.IPersistenceService&lt;RT2_5.Models.SerialNumber&gt;" />
    public class SerialNumberService : IPersistenceService<SerialNumber>
    {
        #region -- Methods --
        /// <summary>
        /// Holds no resources, so disposing does nothing; the method exists because the interface
        /// requires it.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Gets the by identifier.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="Id">The identifier.</param>
        /// <param name="loggingLevel">The logging level.</param>
        /// <returns></returns>
        public SerialNumber GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Any exception from the connection check, query building or fetch is logged with
            // empty context strings and turns into a null result.
            try
            {
                // When the manager is not connected the method falls through to the final return
                // and gives null without logging anything, unlike SearchBy, which logs an info
                // line first.
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(SerialNumber));

                    query.AddClause(SerialNumberDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    // Fetched straight from the manager rather than through PmUtilities as the
                    // list methods are; the caller's strategy is passed through unchanged.
                    return manager.GetEntity<SerialNumber>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached after a failed connection check or a logged exception, so callers must
            // handle null.
            return null;
        }

        /// <summary>
        /// Gets the by identifier list.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="loggingLevel">The logging level.</param>
        /// <returns></returns>
        public EntityList<SerialNumber> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Results of all batches accumulate here in batch order, so if a later step throws,
            // this is what is returned, holding whatever batches had already come back.
            var serialNumbers = new EntityList<SerialNumber>();

            // A null idList makes ToList throw ArgumentNullException, which this catch logs,
            // leaving an empty result.
            try
            {
                #region -- Making Sure to Retrieve in Multiple Iterations --

                //It is not recommended to query for serial numbers all at once (if not buffer limits will block transactions)
                int blocks = 100;
                idList = idList.ToList();
                // This consumes a copy, so the caller's list is left unchanged. Example: 250 ids
                // give queries of 100 and 100, then 50 in the call after the loop. Exactly 100 ids
                // skip the loop and go in a single query.
                while (idList.Count > blocks)
                {
                    // Takes the first 100 ids of what remains and then removes them, so the next
                    // pass starts at the following block.
                    var tempIdList = idList.Take(blocks).ToList();
                    idList.RemoveRange(0, blocks);
                    // A batch whose query fails is logged inside the helper and adds nothing, so
                    // later batches still run and the result can be partial without any exception
                    // reaching the caller.
                    serialNumbers.AddRange(GetByIdList_retrieve(manager, tempIdList, logger, strategy, exCoreInfo));
                }

                #endregion

                // For a non-empty input the remainder holds 1 to 100 ids; an empty input reaches
                // here with an empty list and still makes this one call.
                serialNumbers.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return serialNumbers;
        }
        /// <summary>
        /// Runs one In query for a single batch and returns its entities, or an empty list if the
        /// query throws; the exception is logged with exCoreInfo and not rethrown, so the batching
        /// caller carries on.
        /// </summary>
        private EntityList<SerialNumber> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var serialNumbers = new EntityList<SerialNumber>();
            try
            {
                var query = new RdbQuery(typeof(SerialNumber));
                // The batch is passed as is, with no removal of duplicate ids.
                query.AddClause(SerialNumberDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                // Replaces the empty list created above only when the fetch completes.
                serialNumbers = PmUtilities.GetEntities<SerialNumber>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return serialNumbers;
        }

        /// <summary>
        /// Gets the by transaction detail identifier list.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="idList">The identifier list.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="exCoreInfo">The ex core information.</param>
        /// <returns></returns>
        public EntityList<SerialNumber> GetByTransactionDetailIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Same batching as GetByIdList, keyed on the sale line id. It likewise leaves the
            // caller's idList unchanged.
            var serialNumbers = new EntityList<SerialNumber>();

            // A null idList, or any other exception outside the per-batch helper, is logged here,
            // and the batches fetched so far are returned.
            try
            {
                #region -- Making Sure to Retrieve in Multiple Iterations --

                //It is not recommended to query for serial numbers all at once (if not buffer limits will block transactions)
                int blocks = 100;
                idList = idList.ToList();
                // Blocks of 100 are sent while more than 100 ids remain; for example, 101 ids give
                // one query of 100 here and then one of 1 after the loop.
                while (idList.Count > blocks)
                {
                    var tempIdList = idList.Take(blocks).ToList();
                    idList.RemoveRange(0, blocks);
                    // A failed batch adds nothing and the loop goes on with the next block.
                    serialNumbers.AddRange(GetByTransactionDetailIdList_retrieve(manager, tempIdList, logger, strategy, exCoreInfo));
                }

                #endregion

                serialNumbers.AddRange(GetByTransactionDetailIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return serialNumbers;
        }
        /// <summary>
        /// Same as GetByIdList_retrieve, but the In clause is on the transaction detail id column,
        /// so each batch returns the serial numbers linked to any of those ids.
        /// </summary>
        private EntityList<SerialNumber> GetByTransactionDetailIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var serialNumbers = new EntityList<SerialNumber>();
            try
            {
                var query = new RdbQuery(typeof(SerialNumber));
                query.AddClause(SerialNumberDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.In, idList);
                serialNumbers = PmUtilities.GetEntities<SerialNumber>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return serialNumbers;
        }

        /// <summary>
        /// Gets the by transfer detail identifier list.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="idList">The identifier list.</param>
        /// <param name="logger">The logger.</param>
        /// <param name="strategy">The strategy.</param>
        /// <param name="exCoreInfo">The ex core information.</param>
        /// <returns></returns>
        public EntityList<SerialNumber> GetByTransferDetailIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Same batching as GetByIdList, keyed on the transfer line id. The caller's idList is
            // likewise left unchanged.
            var serialNumbers = new EntityList<SerialNumber>();

            // Only the filtered column differs from the two list methods above; all three batch
            // and recover from errors the same way.
            try
            {
                #region -- Making Sure to Retrieve in Multiple Iterations --

                //It is not recommended to query for serial numbers all at once (if not buffer limits will block transactions)
                int blocks = 100;
                idList = idList.ToList();
                // For example, 300 ids pass this test twice, leaving 200 and then 100, so they
                // give three queries of 100: two in the loop and one after it.
                while (idList.Count > blocks)
                {
                    var tempIdList = idList.Take(blocks).ToList();
                    idList.RemoveRange(0, blocks);
                    serialNumbers.AddRange(GetByTransferDetailIdList_retrieve(manager, tempIdList, logger, strategy, exCoreInfo));
                }

                #endregion

                serialNumbers.AddRange(GetByTransferDetailIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return serialNumbers;
        }
        /// <summary>
        /// Matches on the transfer detail id column; like the other helpers, it logs a failure and
        /// returns an empty list.
        /// </summary>
        private EntityList<SerialNumber> GetByTransferDetailIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var serialNumbers = new EntityList<SerialNumber>();
            try
            {
                var query = new RdbQuery(typeof(SerialNumber));
                query.AddClause(SerialNumberDataRow.TransferDetailIdEntityColumn, EntityQueryOp.In, idList);
                serialNumbers = PmUtilities.GetEntities<SerialNumber>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }
            return serialNumbers;
        }


        /// <summary>
        /// Searches the by.
        /// </summary>
        /// <param name="manager">The manager.</param>
        /// <param name="searchParams">The search parameters.</param>
        /// <param name="loggingLevel">The logging level.</param>
        /// <returns></returns>
        public EntityList<SerialNumber> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Returned unchanged when not connected, when searchParams is not a
            // SerialNumberSearchDTO, or when building or running the query throws.
            var serialNumbers = new EntityList<SerialNumber>();

            // The check sits outside the try, so an exception thrown by the connection check
            // itself reaches the caller.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return serialNumbers;
            }

            try
            {
                // Any other type, including null, skips the search silently: nothing is logged and
                // the empty list is returned.
                if (searchParams is SerialNumberSearchDTO)
                {
                    try
                    {
                        // A clause is added only for fields that hold a value: strings that are
                        // not blank, ids and codes above 0, and nullable flags that are not null.
                        // With none set, the query has no clauses and is not filtered.
                        var query = new RdbQuery(typeof(SerialNumber));
                        var searchSerialNumDto = searchParams as SerialNumberSearchDTO;

                        // Filters
                        if (!string.IsNullOrWhiteSpace(searchSerialNumDto.SerialNumber))
                        {
                            // The serial number is compared with EQ, not as a pattern, so a
                            // partial value finds nothing.
                            query.AddClause(SerialNumberDataRow.SerialNumberEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.SerialNumber);
                        };
                        // Zero or negative codes count as not set, so a search cannot ask for
                        // CompanyCode 0.
                        if (searchSerialNumDto.CompanyCode > 0)
                        {
                            query.AddClause(SerialNumberDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.CompanyCode);
                        };
                        if (searchSerialNumDto.InvGroupId > 0)
                        {
                            query.AddClause(SerialNumberDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.InvGroupId);
                        };
                        if (searchSerialNumDto.ProductId > 0)
                        {
                            query.AddClause(SerialNumberDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.ProductId);
                        };
                        if (searchSerialNumDto.TransactionDetailId > 0)
                        {
                            query.AddClause(SerialNumberDataRow.TransactionDetailIdEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.TransactionDetailId);
                        };
                        // A flag set to false still filters: IsSold = false adds a clause that
                        // keeps only rows whose IsSold is false, while null leaves the column out
                        // of the search.
                        if (searchSerialNumDto.IsSold != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsSoldEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsSold);
                        };
                        if (searchSerialNumDto.IsDefective != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsDefectiveEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsDefective);
                        };
                        if (searchSerialNumDto.IsLostItem != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsLostItemEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsLostItem);
                        };
                        if (searchSerialNumDto.InTransit != null)
                        {
                            query.AddClause(SerialNumberDataRow.InTransitEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.InTransit);
                        };
                        if (searchSerialNumDto.IsAllocatedLayaway != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsAllocatedLayawayEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsAllocatedLayaway);
                        };
                        if (searchSerialNumDto.IsAllocatedSalesOrder != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsAllocatedSalesOrderEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsAllocatedSalesOrder);
                        };
                        if (searchSerialNumDto.IsAllocatedTransfer != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsAllocatedTransferEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsAllocatedTransfer);
                        };
                        if (searchSerialNumDto.IsAllocatedWebOrder != null)
                        {
                            query.AddClause(SerialNumberDataRow.IsAllocatedWebOrderEntityColumn, EntityQueryOp.EQ, searchSerialNumDto.IsAllocatedWebOrder);
                        };

                        // Returned from inside the try, so the empty list at the end is used only
                        // on the early exits and on failures.
                        return PmUtilities.GetEntities<SerialNumber>(manager, query, strategy, 1);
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

            return serialNumbers;
        }

        /// <summary>
        /// Runs a query the caller has already built, with its clauses as given, after the same
        /// connection check as SearchBy; a failure gives the empty list sn.
        /// </summary>
        public EntityList<SerialNumber> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var sn = new EntityList<SerialNumber>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return sn;
            }

            try
            {
                return PmUtilities.GetEntities<SerialNumber>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return sn;
        }

        /// <summary>
        /// Paged form of ToEntityList: the PagedRdbQuery is handed to PmUtilities.GetPages, and a
        /// new empty list is returned after a failed connection check or a logged exception.
        /// </summary>
        public EntityList<SerialNumber> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<SerialNumber>();
            }
            try
            {
                return PmUtilities.GetPages<SerialNumber>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<SerialNumber>();
        }

        #endregion
    }
}
