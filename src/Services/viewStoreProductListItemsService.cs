/*
 * Reads viewStoreProductListItems entities through an IdeaBlade PersistenceManager in four ways:
 * by primary key, by product id in batches, by a filter object fetched as pages, or by a query the
 * caller builds. The public methods guard their work with PmUtilities.IsConnected and log an info
 * message when the manager is not connected. GetByIdList splits its input into batches of at most
 * 100 and hands each one to GetByIdList_retrieve, which runs one In query per batch; the results
 * are concatenated. Failures are logged and not rethrown, so callers receive null or a list that
 * may be partial.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntityServices.Services
{
    public class viewStoreProductListItemsService : IPersistenceService<viewStoreProductListItems>
    {

        public void Dispose()
        {
          
        }

        /// <summary>
        /// Matches Id against PkIdEntityColumn and returns null when disconnected or on an
        /// exception.
        /// </summary>
        public viewStoreProductListItems GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    var query = new RdbQuery(typeof(viewStoreProductListItems));
                    query.AddClause(viewStoreProductListItemsDataRow.PkIdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<viewStoreProductListItems>(query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
               logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Matches ProductIdEntityColumn, not the primary key that GetById uses, with at most 100
        /// ids per query; each batch's results are appended in batch order.
        /// </summary>
        public EntityList<viewStoreProductListItems> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewStoreProductListItems>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    var maxCount = 100;
                    // Copies the list so that RemoveRange below shrinks only the copy and leaves
                    // the caller's list intact. A null idList throws here, and the catch leaves an
                    // empty result.
                    idList = idList.ToList();

                    // For example, 250 ids give batches of 100, 100 and the remaining 50. Exactly
                    // 100 ids skip the loop and go in the final call, and an empty list still
                    // makes one call with no ids.
                    while (idList.Count > maxCount)
                    {
                        var subList = idList.Take(maxCount).ToList();
                        idList.RemoveRange(0, maxCount);
                        // Each batch catches its own exceptions and returns an empty list, so a
                        // failed batch adds nothing while later batches still run. The caller then
                        // gets a partial result and no error.
                        result.AddRange(GetByIdList_retrieve(manager, subList, logger, strategy, loggingLevel));
                    }
                    result.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Runs one In query for the given product ids and returns the matches, or an empty list
        /// when disconnected or on an exception.
        /// </summary>
        EntityList<viewStoreProductListItems> GetByIdList_retrieve(PersistenceManager manager, List<long> ids, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    // A second connection check. When it is false, the query is skipped and
                    // control reaches the empty list at the end with no log entry.
                    if (manager.IsConnected)
                    {
                        var query = new RdbQuery(typeof(viewStoreProductListItems));
                        query.AddClause(viewStoreProductListItemsDataRow.ProductIdEntityColumn, EntityQueryOp.In, ids);
                        return PmUtilities.GetEntities<viewStoreProductListItems>(manager, query, strategy);
                    }
                }
                else
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<viewStoreProductListItems>();
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, "", "", "", loggingLevel);
            }
            return new EntityList<viewStoreProductListItems>();
        }

        /// <summary>
        /// Applies the optional InvGroupId and ModifyDate filters from a
        /// viewStoreProductListItemsSearchDTO and fetches the result page by page. Any other
        /// searchParams type gives an empty list with no log entry.
        /// </summary>
        public EntityList<viewStoreProductListItems> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewStoreProductListItems>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                if (searchParams is viewStoreProductListItemsSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewStoreProductListItems));
                        var sp = searchParams as viewStoreProductListItemsSearchDTO;
                        // An InvGroupId of 0 or below adds no clause, so when neither filter is
                        // set every row of the view is read.
                        if (sp.InvGroupId > 0)
                        {
                            query.AddClause(viewStoreProductListItemsDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ, sp.InvGroupId);
                        }
                        if (sp.ModifyDate.HasValue)
                        {
                            // Strict GT, so only rows modified after ModifyDate are returned, not
                            // rows stamped with that exact time.
                            query.AddClause(viewStoreProductListItemsDataRow.ModifyDateEntityColumn, EntityQueryOp.GT, sp.ModifyDate);
                        }
                        // Page size comes from the DTO, and GetPages, given Int32.MaxValue as its
                        // last argument, returns all fetched rows as one EntityList.
                        var pagedQuery = new PagedRdbQuery(query)
                        {
                            PageSize = sp.PageSize,
                            PagesShouldOverlap = false
                        };
                        result = PmUtilities.GetPages<viewStoreProductListItems>(manager, pagedQuery, strategy, Int32.MaxValue);
                        return result;
                    }
                    catch (Exception ex)
                    {
                        logger.LogException(ex, "", "", "", loggingLevel);
                    }
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Runs the caller's query unchanged, with the same connection check and exception logging
        /// as the other methods.
        /// </summary>
        public EntityList<viewStoreProductListItems> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewStoreProductListItems>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    result = PmUtilities.GetEntities<viewStoreProductListItems>(manager, query, strategy);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList, in which the caller's PagedRdbQuery carries its own
        /// page settings.
        /// </summary>
        public EntityList<viewStoreProductListItems> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewStoreProductListItems>();
            if (PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                try
                {
                    result = PmUtilities.GetPages<viewStoreProductListItems>(manager, query, strategy, Int32.MaxValue);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, "", "", "", loggingLevel);
                }
            }
            else
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
            }
            return result;
        }
    }
}
