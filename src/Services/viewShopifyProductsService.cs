/*
 * Reads rows of the viewShopifyProducts view through an IdeaBlade PersistenceManager: all rows the
 * manager returns for the type, one row by RTPKId, a list of ids fetched in batches, rows matching
 * a viewShopifyProductSearchDTO, or caller-built plain and paged queries. GetByIdList copies and
 * splits its id list, and each batch goes through GetByIdList_retrieve as a single In query whose
 * results are appended in batch order. Query failures are logged to the supplied ILoggingService
 * and answered with null for the single lookup or an empty EntityList for lists. The class has no
 * fields, so nothing carries over between calls.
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
    public class viewShopifyProductsService : IPersistenceService<viewShopifyProducts>, IDisposable
    {
        #region Get records

        public EntityList<viewShopifyProducts> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Returns what manager.GetEntities yields for the whole type under the given
                // strategy; when disconnected, control skips to the empty list without logging.
                if (manager.IsConnected)
                    return manager.GetEntities<viewShopifyProducts>(strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewShopifyProducts>();
        }

        public viewShopifyProducts GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Connection is tested through PmUtilities.IsConnected, which also receives the logger
            // and level; when it fails the caller gets null rather than an entity.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewShopifyProducts));
                // Id is compared by equality against the RTPKId column.
                query.AddClause(viewShopifyProductsDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewShopifyProducts>(query, strategy);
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
        /// Queries idList from the front in chunks of 80, leaving the caller's list unchanged. For
        /// example, 170 ids become queries of 80, 80 and 10.
        /// </summary>
        public EntityList<viewShopifyProducts> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewShopifyProducts> list = new EntityList<viewShopifyProducts>();
            try
            {
                // Each In clause holds at most 80 ids; 160 ids give two queries of 80, because the
                // loop runs only while more than 80 remain, and 80 or fewer go straight to the
                // final call.
                int maxIds = 80;
                // Copying before RemoveRange keeps the caller's list intact; a null idList makes
                // ToList throw, which is logged and gives an empty result.
                idList = idList.ToList();

                while (idList.Count > maxIds)
                {
                    var ct = idList.Take(maxIds).ToList();
                    // Removing the batch just taken from the front makes the next pass start at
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

        private EntityList<viewShopifyProducts> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewShopifyProducts> list = new EntityList<viewShopifyProducts>();
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewShopifyProducts));
                // The whole batch goes into one In clause, and no connection check is made before
                // the query runs.
                query.AddClause(viewShopifyProductsDataRow.RTPKIdEntityColumn, EntityQueryOp.In, idList);

                list = PmUtilities.GetEntities<viewShopifyProducts>(manager, query, strategy, 1);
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

        public EntityList<viewShopifyProducts> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var file = new EntityList<viewShopifyProducts>();
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return file;
            }
            try
            {
                // Only a viewShopifyProductSearchDTO is searched; any other type or null returns
                // the empty list without logging.
                if (searchParams is DTO.viewShopifyProductSearchDTO)
                {
                    try
                    {
                        var query = new RdbQuery(typeof(viewShopifyProducts));
                        var sdto = (searchParams as DTO.viewShopifyProductSearchDTO);

                        // RT_ShopifyProductId is matched against RTPKId, the same column GetById
                        // uses; zero or less adds no clause.
                        if (sdto.RT_ShopifyProductId > 0)
                            query.AddClause(viewShopifyProductsDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, sdto.RT_ShopifyProductId);

                        // Title is compared by equality; null, empty or whitespace-only titles add
                        // no clause.
                        if (!(String.IsNullOrWhiteSpace(sdto.Title)))
                            query.AddClause(viewShopifyProductsDataRow.TitleEntityColumn, EntityQueryOp.EQ, sdto.Title);

                        return PmUtilities.GetEntities<viewShopifyProducts>(manager, query, strategy, 1);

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

        public EntityList<viewShopifyProducts> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewShopifyProducts>();
            // Runs the caller's query without checking IsConnected first; an exception is logged
            // and the initial empty list is returned.
            try
            {
                list = PmUtilities.GetEntities<viewShopifyProducts>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return list;
            }
            return list;
        }

        public EntityList<viewShopifyProducts> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var list = new EntityList<viewShopifyProducts>();
            try
            {
                // The paged query goes to PmUtilities.GetPages with int.MaxValue as its last
                // argument; a failure is logged and leaves the empty list.
                list = PmUtilities.GetPages<viewShopifyProducts>(manager, query, strategy, int.MaxValue);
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
