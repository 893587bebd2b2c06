/*
 * Reads rows of the viewShopifyVariant view through an IdeaBlade PersistenceManager: all rows the
 * manager returns for the type, one row by RTPKId, a list of ids fetched in batches, rows matching
 * a viewShopifyVariantSearchDTO, or caller-built plain and paged queries. GetByIdList copies the
 * id list and peels batches off its front, sending each batch to GetByIdList_retrieve as one In
 * query and appending the results in batch order. Failures while querying are logged to the
 * supplied ILoggingService; the single lookup then returns null and the list methods an empty
 * EntityList. The class has no fields, so every dependency arrives as an argument on each call.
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

namespace EntityServices.Services
{
    public class viewShopifyVariantService : IPersistenceService<viewShopifyVariant>, IDisposable
    {
        #region Get records

        public EntityList<viewShopifyVariant> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Returns what manager.GetEntities yields for the whole type under the given
                // strategy; when disconnected, control skips to the empty list without logging.
                if (manager.IsConnected)
                    return manager.GetEntities<viewShopifyVariant>(strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewShopifyVariant>();
        }

        public viewShopifyVariant GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Connection is tested through PmUtilities.IsConnected, which also receives the logger
            // and level; when it fails the caller gets null.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewShopifyVariant));
                // Id is compared by equality against the RTPKId column.
                query.AddClause(viewShopifyVariantDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewShopifyVariant>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Any exception while building or running the query is logged and turned into a
                // null result.
                return null;
            }
        }

        /// <summary>
        /// Ids are taken from the front of a copy of idList, so the caller's list is left
        /// unchanged. For example, 200 ids run as queries of 80, 80 and 40.
        /// </summary>
        public EntityList<viewShopifyVariant> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewShopifyVariant> list = new EntityList<viewShopifyVariant>();
            try
            {
                // Each In clause holds at most 80 ids; 81 ids give one query of 80 and a final one
                // of 1, while exactly 80 skip the loop and go out in a single query.
                int maxIds = 80;
                // The copy is what RemoveRange shortens, keeping the caller's list intact; a null
                // idList makes ToList throw, which is logged and gives an empty result.
                idList = idList.ToList();

                while (idList.Count > maxIds)
                {
                    var ct = idList.Take(maxIds).ToList();
                    // Dropping the batch just taken from the front makes the next pass start at
                    // the following id.
                    idList.RemoveRange(0, maxIds);
                    // A failing batch is caught inside GetByIdList_retrieve and adds nothing, so
                    // later batches still run and the result may be partial.
                    list.AddRange(GetByIdList_retrieve(manager, ct, logger, strategy, exCoreInfo));
                }

                // The remainder of 1 to 80 ids, or an empty list when idList was empty, goes
                // through one last retrieve call.
                list.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
            }
            return list;
        }

        private EntityList<viewShopifyVariant> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewShopifyVariant> list = new EntityList<viewShopifyVariant>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewShopifyVariant));
                // The whole batch goes into one In clause, and no connection check is made before
                // the query runs.
                query.AddClause(viewShopifyVariantDataRow.RTPKIdEntityColumn, EntityQueryOp.In, idList);

                list = PmUtilities.GetEntities<viewShopifyVariant>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
                // On failure the list is still the new empty one, so the caller's AddRange adds
                // nothing for this batch.
                return list;
            }
            return list;
        }

        #endregion

        #region Search records

        public EntityList<viewShopifyVariant> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var file = new EntityList<viewShopifyVariant>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return file;
            }
            try
            {
                // Only a viewShopifyVariantSearchDTO is searched; any other type or null returns
                // the empty list without logging.
                if (searchParams is DTO.viewShopifyVariantSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewShopifyVariant));
                        var sdto = (searchParams as DTO.viewShopifyVariantSearchDTO);

                        // Each numeric criterion of zero or less counts as not given; RTPkId
                        // matches the variant's own RTPKId column.
                        if (sdto.RTPkId > 0)
                            query.AddClause(viewShopifyVariantDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, sdto.RTPkId);

                        // RT_ShopifyProductId filters on the ShopifyProductId column, unlike the
                        // products service, where the same DTO field is matched against RTPKId.
                        if (sdto.RT_ShopifyProductId > 0)
                            query.AddClause(viewShopifyVariantDataRow.ShopifyProductIdEntityColumn, EntityQueryOp.EQ, sdto.RT_ShopifyProductId);

                        // Title is compared by equality; null, empty or whitespace-only titles add
                        // no clause.
                        if (!(String.IsNullOrWhiteSpace(sdto.Title)))
                            query.AddClause(viewShopifyVariantDataRow.TitleEntityColumn, EntityQueryOp.EQ, sdto.Title);

                        return PmUtilities.GetEntities<viewShopifyVariant>(manager, query, strategy, 1);

                    }
                    catch (Exception ex)
                    {
                        // Inner handler covers query building and retrieval, the outer one the
                        // type test; both log and fall through to the empty list.
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return file;
        }

        #endregion

        #region Entity List Methods

        public EntityList<viewShopifyVariant> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewShopifyVariant>();
            // Runs the caller's query without checking IsConnected first; an exception is logged
            // and the initial empty list is returned.
            try
            {
                list = PmUtilities.GetEntities<viewShopifyVariant>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return list;
            }
            return list;
        }

        public EntityList<viewShopifyVariant> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewShopifyVariant>();
            try
            {
                // The paged query goes to PmUtilities.GetPages with int.MaxValue as its last
                // argument; a failure is logged and leaves the empty list.
                list = PmUtilities.GetPages<viewShopifyVariant>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return list;
            }
            return list;
        }

        #endregion

        #region IDisposable Support

        /// <summary>
        /// The class holds no fields, so there is nothing to release here.
        /// </summary>
        public void Dispose() { }

        #endregion
    }
}
