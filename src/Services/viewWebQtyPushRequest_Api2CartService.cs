/*
 * Read-only query service for viewWebQtyPushRequest_Api2Cart entities over an IdeaBlade
 * PersistenceManager: lookup by one id, by a list of ids fetched in batches, by a search DTO with
 * paging, or by running a query the caller has already built. Every query method catches
 * exceptions, logs them through the supplied logger and returns null or an empty list instead of
 * throwing. GetById and SearchBy check the manager's connection first. GetByIdList splits its ids
 * into batches and passes each one to GetByIdList_retrieve, merging the results. The class keeps
 * no state between calls, and Dispose does nothing.
 */
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using Newtonsoft.Json;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
namespace EntityServices.Services
{
    public class viewWebQtyPushRequest_Api2CartService : IPersistenceService<viewWebQtyPushRequest_Api2Cart>
    {
        public void Dispose()
        {
        }
        #region GetById
        public viewWebQtyPushRequest_Api2Cart GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // When disconnected, this returns null without querying, which is the same result as a
            // lookup that failed.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                // Exceptions from building or running the query are logged by the inner handler,
                // and control then falls through to the null return at the end.
                try
                {
                    RdbQuery q = new RdbQuery(typeof(viewWebQtyPushRequest_Api2Cart));
                    q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<viewWebQtyPushRequest_Api2Cart>(q, strategy);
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
            return null;
        }
        #endregion

        #region GetByIdList
        /// <summary>
        /// GetByIdList uses a chunking algorithm. It will grab them in chunks of 100, to adhere to max allowable for "IN (...)" statement.
        /// </summary>
        public EntityList<viewWebQtyPushRequest_Api2Cart> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Api2Cart> returnList = new EntityList<viewWebQtyPushRequest_Api2Cart>();
            try
            {
                int maxPage = 100;
                // A null idList makes ToList throw; the catch below logs it and the method returns
                // an empty list.
                idList = idList.ToList();
                // The loop runs only while more than a full batch remains. With exactly 200 ids it
                // runs once, and the call after the loop fetches the last 100.
                while (idList.Count > maxPage)
                {
                    List<long> tempIdList = idList.Take(maxPage).ToList();
                    // The copy is consumed, leaving the caller's list unchanged. For 250 ids this
                    // loop runs twice (100, 100) and the final call fetches the remaining 50.
                    idList.RemoveRange(0, maxPage);
                    returnList.AddRange(GetByIdList_retrieve(manager, tempIdList, logger, strategy, loggingLevel));
                }

                // This call always runs, so an empty input still issues one query with an empty IN
                // list.
                returnList.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // Batches fetched before the exception are kept in returnList, so the caller can
                // get partial results.
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return returnList;
        }

        private EntityList<viewWebQtyPushRequest_Api2Cart> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Api2Cart> returnList = new EntityList<viewWebQtyPushRequest_Api2Cart>();
            try
            {
                RdbQuery q = new RdbQuery(typeof(viewWebQtyPushRequest_Api2Cart));
                q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                // A failed batch is logged below and comes back as an empty list, so GetByIdList
                // adds nothing for it and goes on with the next batch.
                returnList = PmUtilities.GetEntities<viewWebQtyPushRequest_Api2Cart>(manager, q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return returnList;
        }
        #endregion

        #region Searches

        public EntityList<viewWebQtyPushRequest_Api2Cart> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Api2Cart> returnList = new EntityList<viewWebQtyPushRequest_Api2Cart>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return returnList;
            }

            try
            {
                // Any other DTO type returns an empty list without running a query or logging
                // anything.
                if (searchParams is EntityServices.DTO.WebQtyPushRequestSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(viewWebQtyPushRequest_Api2Cart));

                        var qp = (EntityServices.DTO.WebQtyPushRequestSearchDTO)searchParams;

                        // Numeric filters are added only when positive, so 0 or a negative value
                        // leaves that column unfiltered. With only CompanyCode set to 5, the query
                        // has a single equality clause.
                        if (qp.CompanyCode > 0) q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, qp.CompanyCode);

                        if (qp.InvGroupId > 0) q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, qp.InvGroupId);

                        if (qp.InvStoreQtyId > 0) q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.InvStoreQtyIdEntityColumn, EntityQueryOp.EQ, qp.InvStoreQtyId);

                        if (qp.ProductId > 0) q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, qp.ProductId);

                        // A null, empty or whitespace WebProductId adds no clause.
                        if (!string.IsNullOrWhiteSpace(qp.WebProductId)) q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, qp.WebProductId);

                        // A null IsProcessed matches both processed and unprocessed rows. Only a
                        // set value filters.
                        if (qp.IsProcessed != null) q.AddClause(viewWebQtyPushRequest_Api2CartDataRow.IsProcessedEntityColumn, EntityQueryOp.EQ, qp.IsProcessed);

                        // Rows are ordered by CreateDate before paging, so page boundaries follow
                        // that ordering.
                        q.AddOrderBy(viewWebQtyPushRequest_Api2CartDataRow.CreateDateEntityColumn);

                        // The page size is taken from the DTO as given, and the pages are
                        // requested without overlap.
                        var qPaged = new PagedRdbQuery(q) { PageSize = qp.PageSize, PagesShouldOverlap = false };

                        var maxPages = qp.MaxPages;
                        // The DTO's MaxPages is passed to GetPages here. ToEntityListPaged calls
                        // GetPages without it.
                        returnList.AddRange(PmUtilities.GetPages<viewWebQtyPushRequest_Api2Cart>(manager, qPaged, strategy, maxPages));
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
            return returnList;
        }
        #endregion

        #region ToEntityList
        /// <summary>
        /// Runs the caller's query as given, with no connection check. If it fails, the exception
        /// is logged and the empty results list is returned.
        /// </summary>
        public EntityList<viewWebQtyPushRequest_Api2Cart> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Api2Cart> results = new EntityList<viewWebQtyPushRequest_Api2Cart>();

            try
            {
                return PmUtilities.GetEntities<viewWebQtyPushRequest_Api2Cart>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return results;
        }
        #endregion

        #region ToEntityListPaged
        /// <summary>
        /// Paged counterpart of ToEntityList. The caller's PagedRdbQuery carries its own page
        /// settings, and no page limit is passed.
        /// </summary>
        public EntityList<viewWebQtyPushRequest_Api2Cart> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewWebQtyPushRequest_Api2Cart> results = new EntityList<viewWebQtyPushRequest_Api2Cart>();

            try
            {
                return PmUtilities.GetPages<viewWebQtyPushRequest_Api2Cart>(manager, query, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }
        #endregion
    }
}
