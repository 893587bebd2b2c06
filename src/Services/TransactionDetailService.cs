/*
 * Reads TransactionDetail line items through a caller-supplied PersistenceManager. Most methods
 * check the connection, build an RdbQuery on TransactionDetailDataRow columns, run it through
 * PmUtilities, and log failures rather than rethrow them. Besides lookups by company, search DTO,
 * id and prebuilt query, it fetches by large id lists. It splits each list into fixed-size batches
 * and concatenates the batch results, so one In clause never holds more than the batch size. An
 * async variant starts a query under a fresh Guid and returns that Guid. GetById and the id-list
 * path skip the connection check, and GetById also has no exception handling.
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
using System.Threading.Tasks;

namespace EntityServices.Services
{
    public class TransactionDetailService : IPersistenceService<TransactionDetail>, IDisposable
    {
        #region static methods
        public EntityList<TransactionDetail> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransactionDetail>();
                }

                // When the manager's own flag is not true, the method falls through to the empty
                // list at the end, even though the PmUtilities check passed.
                if (manager.IsConnected is true)
                {
                    var query = new RdbQuery(typeof(TransactionDetail));
                    query.AddClause(TransactionDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<TransactionDetail>(manager, query, strategy);
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<TransactionDetail>();
        }

        public EntityList<TransactionDetail> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<TransactionDetail>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                // A null parameter or any other DTO type skips the query and returns the empty
                // list with nothing logged.
                if (searchParams is TransactionDetailSearchDTO)
                {
                    try
                    {
                        var paramsDTO = searchParams as TransactionDetailSearchDTO;

                        var query = new RdbQuery(typeof(TransactionDetail));
                        query.AddClause(TransactionDetailDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, paramsDTO.CompanyCode);

                        // TransactionId narrows results only when it is positive. CompanyCode 3
                        // with TransactionId 0 returns all of company 3's details, while
                        // TransactionId 40 also requires that transaction.
                        if (paramsDTO.TransactionId > 0)
                        {
                            query.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, paramsDTO.TransactionId);
                        }

                        return PmUtilities.GetEntities<TransactionDetail>(manager, query, strategy);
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

            return entityList;
        }

        /// <summary>
        /// Runs the caller's query unchanged. It returns an empty list when disconnected or when
        /// the query throws.
        /// </summary>
        public EntityList<TransactionDetail> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<TransactionDetail>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetEntities<TransactionDetail>(manager, query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Unlike ToEntityList, this makes no connection check and does not return the entities. It
        /// hands GetEntitiesAsync a new Guid and returns that same Guid, or Guid.Empty when
        /// starting the call throws.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {

            return await Task.Run(() =>
            {
                var guid = Guid.NewGuid();

                try
                {
                    // The return value of GetEntitiesAsync is not kept, so only exceptions thrown
                    // by the call itself reach the catch below.
                    manager.GetEntitiesAsync<TransactionDetail>(query, strategy, guid);
                }
                catch (System.Exception e)
                {
                    logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return Guid.Empty;
                }

                return guid;
            });
        }
        #endregion

        #region Disposable Support

        public void Dispose()
        {
        }
        #endregion Disposable Support

        #region ServiceModel methods
        /// <summary>
        /// There is no connection check or try/catch here, so exceptions reach the caller. The
        /// entity is read through manager.GetEntity directly rather than through PmUtilities.
        /// </summary>
        public TransactionDetail GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var query = new RdbQuery(typeof(TransactionDetail));
            query.AddClause(TransactionDetailDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

            return manager.GetEntity<TransactionDetail>(query, strategy);
        }
        #endregion

        #region Deprecated methods, possibly added / updated over time

        /// <summary>
        /// Queries the ids in batches of 50 and concatenates the results. The caller's list is
        /// left unchanged: 120 ids run as 50, 50 and 20. A null list is caught and logged, giving
        /// an empty result. No connection check is made here.
        /// </summary>
        public EntityList<TransactionDetail> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entityList = new EntityList<TransactionDetail>();

            try
            {

                var batchSize = 50;
                // This copy is what keeps the caller's list intact, because RemoveRange below
                // shrinks only the copy.
                idList = idList.ToList();

                // The test is strictly greater than, so exactly 50 ids skip the loop and go in the
                // final call. With 100 ids, the loop runs once and leaves 50 for the final call.
                while (idList.Count > batchSize)
                {
                    var ids = idList.Take(batchSize).ToList();

                    // Dropping the batch just taken moves the next batch to the front of the list.
                    // The loop therefore always takes from index 0.
                    idList.RemoveRange(0, batchSize);

                    // Each batch catches and logs its own failures inside GetByIdList_retrieve. A
                    // failed batch adds nothing, while later batches still run.
                    entityList.AddRange(GetByIdList_retrieve(manager, ids, logger, strategy, exCoreInfo));
                }

                // Sends the remainder, which holds 1 to 50 ids, or none when the input list was
                // empty.
                entityList.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, exCoreInfo, false);
            }

            return entityList;
        }

        /// <summary>
        /// Runs one In query over a single batch of ids. It returns an empty list if the query
        /// throws, and it logs with the caller's ExCoreInfo.
        /// </summary>
        private EntityList<TransactionDetail> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entityList = new EntityList<TransactionDetail>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(TransactionDetail));

                query.AddClause(TransactionDetailDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                entityList = PmUtilities.GetEntities<TransactionDetail>(manager, query, strategy);
            }
            catch (System.Exception e)
            {
                logger.LogException(e, exCoreInfo, false);
            }

            return entityList;
        }

        /// <summary>
        /// Passes int.MaxValue as the page limit. This service has no overload that takes a
        /// caller-supplied maximum.
        /// </summary>
        public EntityList<TransactionDetail> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entityList = new EntityList<TransactionDetail>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return entityList;
            }

            try
            {
                entityList = PmUtilities.GetPages<TransactionDetail>(manager, query, strategy, int.MaxValue); //Might need this for transaction page 
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }
        #endregion
        #region ReadOnly methods
        //Methods Used to read db tables
        public EntityList<TransactionDetail> GetByPoDetailIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Fetches line items whose SpecialPOId is in the list, in batches of 100. As with
            // GetByIdList, the caller's list is left unchanged: 250 ids run as 100, 100 and 50.
            var entityList = new EntityList<TransactionDetail>();

            // The connection is checked here once and again inside each batch call. If the
            // connection is lost midway, the remaining batches return empty, with an info log
            // each.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<TransactionDetail>();
            }

            try
            {

                var batchSize = 100;
                // The list is copied before RemoveRange changes it. A null list throws here and is
                // caught below, giving an empty result.
                idList = idList.ToList();

                // Exactly 100 ids skip the loop and run as one query. With 101 ids, the query runs
                // as 100 and then 1.
                while (idList.Count > batchSize)
                {
                    var ids = idList.Take(batchSize).ToList();

                    idList.RemoveRange(0, batchSize);

                    // Batch results are appended in input order, so the details of earlier ids
                    // come before those of later ids.
                    entityList.AddRange(GetByPoDetailIdList_retrieve(manager, ids, logger, strategy, loggingLevel));
                }

                entityList.AddRange(GetByPoDetailIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (System.Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return entityList;
        }

        /// <summary>
        /// Repeats both connection checks for every batch. A batch that fails either check, or
        /// throws, contributes an empty list to the combined result.
        /// </summary>
        private EntityList<TransactionDetail> GetByPoDetailIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<TransactionDetail>();
                }

                if (manager.IsConnected is true)
                {
                    var query = new RdbQuery(typeof(TransactionDetail));
                    // Matches on SpecialPOId rather than on the detail's own id, using one In
                    // clause per batch.
                    query.AddClause(TransactionDetailDataRow.SpecialPOIdEntityColumn, EntityQueryOp.In, idList);

                    return PmUtilities.GetEntities<TransactionDetail>(manager, query, strategy);
                }
            }
            catch (System.Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Reached after a logged exception, or when the manager's own flag is not true.
            return new EntityList<TransactionDetail>();
        }
        #endregion
    }
}
