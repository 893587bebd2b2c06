/*
 * Looks up viewProductQuickInfo entities through an IdeaBlade PersistenceManager in several ways:
 * by one product id, by lists of product ids, SKUs or extended SKUs, by a search DTO, or by a
 * query the caller has already built. When the manager is disconnected or a query throws, each
 * public list method returns an empty EntityList rather than null, while GetById returns null. The
 * list lookups split large inputs into fixed-size chunks and send each chunk through a private
 * _retrieve helper as one In query. The results are appended in chunk order. Errors are logged
 * through the caller's ILoggingService instead of being thrown.
 */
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
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// Keeps no fields, so one instance can serve any number of calls; every method takes the
    /// manager, logger, strategy and logging level as arguments.
    /// </summary>
    public class viewProductQuickInfoService : IPersistenceService<viewProductQuickInfo>, IDisposable
    {
        /// <summary>
        /// Empty because the class holds nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Matches Id against the ProductId column and returns what GetEntity finds. A disconnected
        /// manager and a thrown query both give null, so callers must test for null rather than
        /// catch an exception.
        /// </summary>
        public viewProductQuickInfo GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery entityQuery = new RdbQuery(typeof(viewProductQuickInfo));
                entityQuery.AddClause(viewProductQuickInfoDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewProductQuickInfo>(entityQuery, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Sends at most 250 ids per query, leaving the caller's list unchanged. For example, 600
        /// ids run as 250, 250 and then the last 100. Neither this method nor its helper checks
        /// the connection first.
        /// </summary>
        public EntityList<viewProductQuickInfo> GetByProductIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            try
            {
                // chunk the the query
                int chunkSize = 250;
                // Without this copy, RemoveRange below would shrink the caller's list. A null list
                // throws here and ends in the catch below, which leaves the result empty.
                idList = idList.ToList();
                // The test is strictly greater than, so exactly 250 ids skip the loop and go out
                // as a single query in the final call below.
                while (idList.Count > chunkSize)
                {
                    // The chunk is copied out with Take before RemoveRange drops those entries
                    // from the copy.
                    List<long> chunk = idList.Take(chunkSize).ToList<long>();
                    idList.RemoveRange(0, chunkSize);

                    result.AddRange(this.GetByProductIdList_retrieve(manager, chunk, logger, strategy, exCoreInfo));
                }

                // Sends whatever the loop left, which is 1 to 250 ids; for example, 500 ids leave
                // 250 here. Only an empty input reaches this call with no ids at all.
                result.AddRange(this.GetByProductIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                // Chunks appended before the failure stay in the returned list, so a caller can
                // get a partial result.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Builds one In query on ProductId for a single chunk. It catches its own exceptions and
        /// returns an empty list, so a failing chunk adds nothing while the caller still collects
        /// the rows of the other chunks.
        /// </summary>
        private EntityList<viewProductQuickInfo> GetByProductIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            try
            {
                RdbQuery entityQuery = new RdbQuery(typeof(viewProductQuickInfo));
                entityQuery.AddClause(viewProductQuickInfoDataRow.ProductIdEntityColumn, EntityQueryOp.In, idList);

                return PmUtilities.GetEntities<viewProductQuickInfo>(manager, entityQuery, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Uses the same chunking as GetByProductIdList, but with 20 values per query, matched
        /// against the Sku column. The caller's list is left unchanged here too: 45 SKUs run as 20,
        /// 20 and 5.
        /// </summary>
        public EntityList<viewProductQuickInfo> GetBySkuList(PersistenceManager manager, List<string> skuExtendedList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            try
            {
                // divide this into chunks....
                int chunkSize = 20;
                // This is the same copy step as in GetByProductIdList: the caller's list is not
                // shrunk, and a null list throws into the catch below.
                skuExtendedList = skuExtendedList.ToList();
                // Exactly 20 SKUs skip the loop and run as one query, while 21 run as 20 and then
                // 1.
                while (skuExtendedList.Count > chunkSize)
                {
                    List<string> chunk = skuExtendedList.Take(chunkSize).ToList<string>();
                    skuExtendedList.RemoveRange(0, chunkSize);

                    result.AddRange(this.GetBySkuList_retrieve(manager, chunk, logger, strategy, loggingLevel));
                }

                result.AddRange(this.GetBySkuList_retrieve(manager, skuExtendedList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Unlike the product id helper, this one checks the connection for each chunk. If the
        /// manager drops partway through, each remaining chunk logs the message and contributes an
        /// empty list.
        /// </summary>
        private EntityList<viewProductQuickInfo> GetBySkuList_retrieve(PersistenceManager manager, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                RdbQuery entityQuery = new RdbQuery(typeof(viewProductQuickInfo));
                entityQuery.AddClause(viewProductQuickInfoDataRow.SkuEntityColumn, EntityQueryOp.In, skuList);

                return PmUtilities.GetEntities<viewProductQuickInfo>(manager, entityQuery, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Same chunking as GetBySkuList, also leaving the caller's list unchanged, but matched
        /// against the SkuExtended column.
        /// </summary>
        public EntityList<viewProductQuickInfo> GetBySkuExtendedList(PersistenceManager manager, List<string> skuExtendedList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            try
            {
                // divide this into chunks....
                int chunkSize = 20;
                skuExtendedList = skuExtendedList.ToList();
                // The loop bound and remainder handling match GetBySkuList, so 41 extended SKUs
                // run as 20, 20 and 1.
                while (skuExtendedList.Count > chunkSize)
                {
                    List<string> chunk = skuExtendedList.Take(chunkSize).ToList<string>();
                    skuExtendedList.RemoveRange(0, chunkSize);

                    result.AddRange(this.GetBySkuExtendedList_retrieve(manager, chunk, logger, strategy, loggingLevel));
                }

                result.AddRange(this.GetBySkuExtendedList_retrieve(manager, skuExtendedList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Matches the chunk against SkuExtended; that column is the only difference from
        /// GetBySkuList_retrieve.
        /// </summary>
        private EntityList<viewProductQuickInfo> GetBySkuExtendedList_retrieve(PersistenceManager manager, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                RdbQuery entityQuery = new RdbQuery(typeof(viewProductQuickInfo));
                entityQuery.AddClause(viewProductQuickInfoDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, skuList);

                return PmUtilities.GetEntities<viewProductQuickInfo>(manager, entityQuery, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Only a viewProductQuickInfoSearchDTO is handled. Any other object, including null, fails
        /// the is test and gets the empty list without any log entry.
        /// </summary>
        public EntityList<viewProductQuickInfo> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is DTO.viewProductQuickInfoSearchDTO)
                {
                    try
                    {
                        RdbQuery entityQuery = new RdbQuery(typeof(viewProductQuickInfo));
                        DTO.viewProductQuickInfoSearchDTO inSearchParams = searchParams as DTO.viewProductQuickInfoSearchDTO;

                        // Sku and SkuExtended each add an equality clause only when they are not
                        // blank; when both are blank, the query is sent with no clause at all.
                        if (!String.IsNullOrWhiteSpace(inSearchParams.Sku))
                        {
                            entityQuery.AddClause(viewProductQuickInfoDataRow.SkuEntityColumn, EntityQueryOp.EQ, inSearchParams.Sku);
                        }

                        if (!String.IsNullOrWhiteSpace(inSearchParams.SkuExtended))
                        {
                            entityQuery.AddClause(viewProductQuickInfoDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, inSearchParams.SkuExtended);
                        }

                        return PmUtilities.GetEntities<viewProductQuickInfo>(manager, entityQuery, strategy, 1);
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

        /// <summary>
        /// Runs the caller's prepared query unchanged and adds only the connection check and error
        /// logging around PmUtilities.GetEntities.
        /// </summary>
        public EntityList<viewProductQuickInfo> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetEntities<viewProductQuickInfo>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Wraps a PagedRdbQuery the same way ToEntityList wraps a plain query, handing it to
        /// PmUtilities.GetPages.
        /// </summary>
        public EntityList<viewProductQuickInfo> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductQuickInfo> result = new EntityList<viewProductQuickInfo>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetPages<viewProductQuickInfo>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return result;
        }
    }
}
