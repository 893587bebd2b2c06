/*
 * Reads Promotion entities through an IdeaBlade PersistenceManager, building an RdbQuery for each
 * lookup and running it either directly on the manager or through PmUtilities. Most public methods
 * first check the connection with PmUtilities.IsConnected. Failures are logged rather than thrown:
 * list lookups fall back to an empty EntityList, and GetById falls back to null. GetByIdList
 * splits large id lists into batches and merges the results of a private per-batch query. The
 * class keeps no state of its own, so the manager, logger and query strategy are passed into every
 * call.
 */
using EntityServices.Interfaces;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class PromotionService : IPersistenceService<Promotion>, IDisposable
    {

        /// <summary>
        /// The class holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose()
        {
        }

        public EntityList<Promotion> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // This check sits inside the try, so an exception thrown by the check itself is
                // logged and an empty list is returned.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<Promotion>();
                }

                var isConnected = manager.IsConnected;
                if (isConnected)
                {
                    var query = new RdbQuery(typeof(Promotion));
                    // Matches only promotions whose company code equals the given value exactly.
                    query.AddClause(PromotionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    return PmUtilities.GetEntities<Promotion>(manager, query, strategy);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<Promotion>();
        }

        public Promotion GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Unlike GetByCompanyCode, this check sits outside the try, so an exception thrown by
            // it reaches the caller instead of being logged.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                var query = new RdbQuery(typeof(Promotion));
                query.AddClause(PromotionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                // Spans load the related InvGroupPromotion and PromotionPackageDetail rows with
                // the promotion in the same fetch, so callers can walk those relations after this
                // returns.
                query.AddSpan(EntityRelations.Promotion_InvGroupPromotion);
                query.AddSpan(EntityRelations.Promotion_PromotionPackageDetail);

                return manager.GetEntity<Promotion>(query, strategy);
            }
            catch (Exception e)
            {
                // A failure yields null, the same result as a disconnected manager, so callers
                // cannot tell the two apart from the return value.
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);

                return null;
            }
        }

        /// <summary>
        /// Unlike the other lookups, this one does no connection check of its own. A null idList
        /// makes ToList throw, which is caught and logged, and an empty list is returned.
        /// </summary>
        public EntityList<Promotion> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo, bool includePackages = false)
        {
            var list = new EntityList<Promotion>();
            try
            {
                var batchSize = 50;
                // Works on a copy so that RemoveRange below never alters the caller's list.
                idList = idList.ToList();

                // The comparison is strictly greater, so 120 ids run as 50, 50 and then a final
                // call with 20. Exactly 50 ids skip the loop and go in one final call. An empty
                // list still makes that one final call with no ids.
                while (idList.Count > batchSize)
                {
                    List<long> items = idList.Take(batchSize).ToList();
                    idList.RemoveRange(0, batchSize);
                    list.AddRange(GetByIdList_retrieve(manager, items, logger, strategy, exCoreInfo, includePackages));
                }
                list.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo, includePackages));

            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return list;
        }

        /// <summary>
        /// Runs one In query for a single batch. On failure it logs and returns an empty list, so
        /// GetByIdList loses only that batch's promotions and keeps the rest.
        /// </summary>
        private EntityList<Promotion> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo, bool includePackages = false)
        {
            var list = new EntityList<Promotion>();
            try
            {
                var query = new RdbQuery(typeof(Promotion));
                // The In operator matches any promotion whose Id appears in the batch, so a
                // duplicate id still yields that promotion once per query.
                query.AddClause(PromotionDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                // Package details are loaded only on request, to keep plain id lookups to the
                // promotion rows alone.
                if (includePackages)
                    query.AddSpan(EntityRelations.Promotion_PromotionPackageDetail);

                list = PmUtilities.GetEntities<Promotion>(manager, query, strategy);

            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
            }
            return list;
        }
        public EntityList<Promotion> GetByTransactionId(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var list = new EntityList<Promotion>();
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                    return list;
                }

                var query = new RdbQuery(typeof(Promotion));

                query.AddSpan(EntityRelations.Promotion_PromotionPackageDetail);

                // The subquery follows the Promotion_TransactionDetail relation, so a promotion is
                // returned when any of its transaction detail rows carries the given
                // TransactionId.
                var subquery = query.AddSubquery(EntityRelations.Promotion_TransactionDetail);
                subquery.AddClause(TransactionDetailDataRow.TransactionIdEntityColumn, EntityQueryOp.EQ, id);

                list = PmUtilities.GetEntities<Promotion>(manager, query, strategy);


            }
            catch (Exception e)
            {
                logger.LogException(e, exCoreInfo);
                return list;
            }
            return list;

        }

        public EntityList<Promotion> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<Promotion>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                // Only a PromotionSearchDTO is handled. A null or any other parameter type skips
                // the query and falls through to the empty list.
                if (searchParams is PromotionSearchDTO)
                {
                    try
                    {
                        int pCnt = 0;
                        PromotionSearchDTO fieldSearch = searchParams as PromotionSearchDTO;
                        var query = new RdbQuery(typeof(Promotion));
                        // The company code filter is always applied, even when no other criteria
                        // are given.
                        query.AddClause(PromotionDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, fieldSearch.CompanyCode);

                        // The name is an exact equality match and is added only when it has
                        // non-whitespace text. With a blank name the search returns every
                        // promotion of the company.
                        if (!string.IsNullOrWhiteSpace(fieldSearch.Name))
                        {
                            query.AddClause(PromotionDataRow.NameEntityColumn, EntityQueryOp.EQ, fieldSearch.Name);

                            pCnt++;
                        }

                        if (pCnt > 2)
                        {
                            query.AddOperator(EntityBooleanOp.And);
                        }

                        return PmUtilities.GetEntities<Promotion>(manager, query, strategy);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return list;

        }

        /// <summary>
        /// Runs a query built by the caller without adding any clauses or spans.
        /// </summary>
        public EntityList<Promotion> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<Promotion>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }

            try
            {
                return PmUtilities.GetEntities<Promotion>(manager, query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                return list;
            }
        }

        public EntityList<Promotion> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<Promotion>();
            }
            try
            {
                // PmUtilities.GetPages does the paging for the PagedRdbQuery. Any failure is
                // logged and ends in the empty list below.
                return PmUtilities.GetPages<Promotion>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<Promotion>();
        }
    }
}
