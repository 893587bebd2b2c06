/*
 * Loads product entities through an IdeaBlade persistence manager in four ways: by one id, by
 * batched lists of numeric or web product ids, by optional search criteria, or by a plain or paged
 * query the caller builds. Every public method first checks the connection through
 * PmUtilities.IsConnected. If that check fails, the method logs and returns null or an empty list
 * without querying. Exceptions are caught and passed to the logger rather than thrown, so callers
 * see failure only as a null or empty result. The list methods split their input and send each
 * chunk through a private retrieve method that builds one IN query.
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
    /// <summary>
    /// Implements the persistence service contract for products. It has no fields, so an instance
    /// keeps nothing between calls.
    /// </summary>
    public class ASPDNSF_ProductService : IPersistenceService<ASPDNSF_Product>
    {
        /// <summary>
        /// The service holds nothing, so there is nothing to release here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns the single product whose id column equals Id, fetched with the caller's
        /// strategy. Returns null when not connected or when the fetch throws.
        /// </summary>
        public ASPDNSF_Product GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                // The inner catch handles query and fetch errors. The outer one is reached only if
                // an exception escapes the inner catch block itself, such as one thrown while
                // logging.
                try
                {
                    var q = new RdbQuery(typeof(ASPDNSF_Product));
                    q.AddClause(ASPDNSF_ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return manager.GetEntity<ASPDNSF_Product>(q, strategy);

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

        /// <summary>
        /// Splits the ids into batches of fifty, sends one IN query per batch, and joins the
        /// results in batch order. The caller's list is left unchanged. For example, 120 ids give
        /// queries of 50, 50 and 20. A null list throws, is logged, and yields an empty list.
        /// </summary>
        public EntityList<ASPDNSF_Product> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                // Batch size for the IN clauses; changing it changes how many ids each query
                // carries.
                int take = 50;
                // RemoveRange below shrinks this list each round, so working on a copy is what
                // keeps the caller's list intact.
                idList = idList.ToList();
                // The test is strictly greater, so a list of exactly 50 ids skips the loop and
                // goes whole to the final call. An empty list also reaches the final call, with no
                // ids.
                while (idList.Count > take)
                {
                    List<long> items = idList.Take(take).ToList();
                    idList.RemoveRange(0, take);
                    // A batch whose retrieve fails comes back empty. The result then lacks those
                    // products while the other batches are kept, and no exception reaches the
                    // caller.
                    list.AddRange(GetByIdList_retrieve(manager, items, logger, strategy, loggingLevel));
                }
                // Sends whatever remains after the loop, between zero and fifty ids.
                list.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }
        /// <summary>
        /// Runs one query matching the id column against every id in idList. It checks the
        /// connection again first, so a connection lost between batches yields an empty batch. Any
        /// exception from the fetch is logged and likewise yields the empty list.
        /// </summary>
        private EntityList<ASPDNSF_Product> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                var q = new RdbQuery(typeof(ASPDNSF_Product));
                q.AddClause(ASPDNSF_ProductDataRow.IdEntityColumn, EntityQueryOp.In, idList);
                return PmUtilities.GetEntities<ASPDNSF_Product>(manager, q, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Same batching as GetByIdList, matched on the web product id column, and the caller's
        /// list is likewise left unchanged.
        /// </summary>
        public EntityList<ASPDNSF_Product> GetByWebIdList(PersistenceManager manager, List<string> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                int take = 50;
                idList = idList.ToList();
                // Same strictly-greater test as the numeric version: 50 ids make one query, while
                // 51 make a query of 50 and then one of 1.
                while (idList.Count > take)
                {
                    List<string> items = idList.Take(take).ToList();
                    idList.RemoveRange(0, take);
                    list.AddRange(GetByWebIdList_retrieve(manager, items, logger, strategy, loggingLevel));
                }
                list.AddRange(GetByWebIdList_retrieve(manager, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }
        /// <summary>
        /// Matches the web product id column against the strings in idList. A failure or a lost
        /// connection yields an empty batch, which the caller adds without notice.
        /// </summary>
        private EntityList<ASPDNSF_Product> GetByWebIdList_retrieve(PersistenceManager manager, List<string> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                var q = new RdbQuery(typeof(ASPDNSF_Product));
                q.AddClause(ASPDNSF_ProductDataRow.WebProductIdEntityColumn, EntityQueryOp.In, idList);
                return PmUtilities.GetEntities<ASPDNSF_Product>(manager, q, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Builds a product query from an ASPDNSF_ProductSearchDTO, adding a clause only for each
        /// criterion that is set, then fetches the matching products with their variants. Any other
        /// kind of searchParams, null included, skips the query and returns the empty list.
        /// </summary>
        public EntityList<ASPDNSF_Product> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                if (searchParams is ASPDNSF_ProductSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(ASPDNSF_Product));
                        ASPDNSF_ProductSearchDTO query = searchParams as ASPDNSF_ProductSearchDTO;

                        // A company code or id of zero or less counts as unset and adds no clause,
                        // as do blank strings and empty lists below. If nothing is set, the query
                        // carries no clause from the DTO.
                        if (query.CompanyCode > 0)
                        {
                            q.AddClause(ASPDNSF_ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, query.CompanyCode);
                        }

                        if (query.Id > 0)
                        {
                            q.AddClause(ASPDNSF_ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, query.Id);
                        }

                        if (!string.IsNullOrWhiteSpace(query.WebSku))
                        {
                            q.AddClause(ASPDNSF_ProductDataRow.WebSkuEntityColumn, EntityQueryOp.EQ, query.WebSku);
                        }

                        // WebSku and WebSkuList both constrain the same column, so setting both
                        // adds two clauses on it. A null list throws on Count here, and the inner
                        // catch logs it before the empty list is returned.
                        if (query.WebSkuList.Count > 0)
                        {
                            q.AddClause(ASPDNSF_ProductDataRow.WebSkuEntityColumn, EntityQueryOp.In, query.WebSkuList);
                        }

                        if (!string.IsNullOrWhiteSpace(query.WebProductGUID))
                        {
                            q.AddClause(ASPDNSF_ProductDataRow.WebProductGUIDEntityColumn, EntityQueryOp.EQ, query.WebProductGUID);
                        }

                        if (query.WebProductGUID_List.Count > 0)
                        {
                            q.AddClause(ASPDNSF_ProductDataRow.WebProductGUIDEntityColumn, EntityQueryOp.In, query.WebProductGUID_List);
                        }

                        // The span asks for each product's related variants, along the
                        // product-to-variant relation, to be loaded with it.
                        q.AddSpan(EntityRelations.ASPDNSF_Product_ASPDNSF_Variant);

                        return PmUtilities.GetEntities<ASPDNSF_Product>(manager, q, strategy, 1);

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
            return list;
        }

        /// <summary>
        /// Runs the caller's query unchanged, typed as products. A lost connection or an exception
        /// gives an empty list.
        /// </summary>
        public EntityList<ASPDNSF_Product> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetEntities<ASPDNSF_Product>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList that hands the query to PmUtilities.GetPages. A lost
        /// connection or an exception likewise gives an empty list.
        /// </summary>
        public EntityList<ASPDNSF_Product> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<ASPDNSF_Product> list = new EntityList<ASPDNSF_Product>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return list;
            }
            try
            {
                return PmUtilities.GetPages<ASPDNSF_Product>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return list;
        }
    }
}
