/*
 * Reads Api2Cart_Product entities through a PersistenceManager that the caller passes in on every
 * call; the class keeps no state of its own. Each method builds or takes an RdbQuery and hands it
 * to the manager or to PmUtilities. GetById, SearchBy and the two ToEntityList methods check the
 * connection first. On failure they answer with null or an empty list. Exceptions are logged and
 * turned into the same empty answers rather than thrown. GetByIdList splits the id list into
 * slices, sends each slice through GetByIdList_retrieve and merges what comes back.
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
    public class Api2Cart_ProductService : IPersistenceService<Api2Cart_Product>, IDisposable
    {
        /// <summary>
        /// Empty because the service holds no fields. The manager it works with belongs to the
        /// caller, so disposing the service leaves it untouched.
        /// </summary>
        public void Dispose()
        {

        }


        /// <summary>
        /// Looks up one product by its Id column. A failed connection check is logged at info level
        /// and gives null. An exception from building or running the query is logged and also gives
        /// null, so a null result can stand for either failure.
        /// </summary>
        public Api2Cart_Product GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                try
                {
                    RdbQuery query = new RdbQuery(typeof(Api2Cart_Product));
                    query.AddClause(Api2Cart_ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                    return manager.GetEntity<Api2Cart_Product>(query, strategy);
                }
                catch (Exception e)
                {
                    logger.LogException(e, loggingLevel: loggingLevel);
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Fetches in batches of 20 ids and leaves the caller's list unchanged. Example: 45 ids give
        /// queries of 20, 20 and 5; 40 ids give 20 and 20.
        /// </summary>
        public EntityList<Api2Cart_Product> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Collects the rows of every batch; this list is what comes back even when the catch
            // below runs.
            var result = new EntityList<Api2Cart_Product>();

            try
            {
                var batchSize = 20;
                // Copies the list so the RemoveRange calls below shrink only this copy. A null
                // list makes ToList throw; the catch logs it and an empty result is returned.
                idList = idList.ToList();

                // An empty input skips the loop and still sends one query, with an empty id list,
                // through the call after it.
                while (idList.Count > batchSize)
                {
                    var tempIdList = idList.Take(batchSize).ToList();
                    // Drops the ids just taken so the next pass starts at the following batch.
                    idList.RemoveRange(0, batchSize);
                    // A batch that fails inside GetByIdList_retrieve is logged there and adds
                    // nothing. The loop carries on with the remaining batches, so the result can
                    // be partial.
                    result.AddRange(GetByIdList_retrieve(manager, tempIdList, logger, strategy, exCoreInfo));
                }

                result.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));

            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: exCoreInfo.LoggingLevel);
            }

            return result;
        }


        /// <summary>
        /// Runs one In query for the given ids and does no connection check of its own. Any
        /// exception is logged at the caller's logging level, and an empty list comes back in place
        /// of the rows.
        /// </summary>
        private EntityList<Api2Cart_Product> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var result = new EntityList<Api2Cart_Product>();
            try
            {
                var query = new RdbQuery(typeof(Api2Cart_Product));
                query.AddClause(Api2Cart_ProductDataRow.IdEntityColumn, EntityQueryOp.In, idList);
				return PmUtilities.GetEntities<Api2Cart_Product>(manager, query, strategy, 1);
			}
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: exCoreInfo.LoggingLevel);
            }

            return result;
        }



        /// <summary>
        /// Builds a product query from an Api2Cart_ProductSearchDTO; any other parameter type gives
        /// an empty list with no log entry. Each field adds an equality clause only when set:
        /// numbers above zero, strings that are not null or whitespace. For CompanyCode 7, Id 0 and
        /// WebSku "A1" the query gets two clauses, CompanyCode = 7 and WebSku = "A1". With nothing
        /// set it carries no clause at all.
        /// </summary>
        public EntityList<Api2Cart_Product> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                if (searchParams is Api2Cart_ProductSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(Api2Cart_Product));

                        var dto = searchParams as Api2Cart_ProductSearchDTO;

                        if (dto.CompanyCode > 0)
                            query.AddClause(Api2Cart_ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, dto.CompanyCode);

                        if (dto.Id > 0)
                            query.AddClause(Api2Cart_ProductDataRow.IdEntityColumn, EntityQueryOp.EQ, dto.Id);

                        if (!String.IsNullOrWhiteSpace(dto.WebSku))
                            query.AddClause(Api2Cart_ProductDataRow.WebSkuEntityColumn, EntityQueryOp.EQ, dto.WebSku);

                        if (!String.IsNullOrWhiteSpace(dto.WebName))
                            query.AddClause(Api2Cart_ProductDataRow.WebNameEntityColumn, EntityQueryOp.EQ, dto.WebName);

                        if (!String.IsNullOrWhiteSpace(dto.WebProductId))
                            query.AddClause(Api2Cart_ProductDataRow.WebProductIdEntityColumn, EntityQueryOp.EQ, dto.WebProductId);

                        // Adds the product-to-variant relation as a span so each product's
                        // variants are fetched along with it.
                        query.AddSpan(EntityRelations.Api2Cart_Product_Api2Cart_Variant);
                        return PmUtilities.GetEntities<Api2Cart_Product>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        logger.LogException(e, loggingLevel: loggingLevel);
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Runs a query the caller has already built, unchanged, after the same connection check; a
        /// failed check or any exception gives an empty list.
        /// </summary>
        public EntityList<Api2Cart_Product> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetEntities<Api2Cart_Product>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }

        /// <summary>
        /// Paged counterpart of ToEntityList: the caller's PagedRdbQuery goes to
        /// PmUtilities.GetPages with int.MaxValue as the last argument. A failed check or an
        /// exception gives an empty list.
        /// </summary>
        public EntityList<Api2Cart_Product> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<Api2Cart_Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            try
            {
                return PmUtilities.GetPages<Api2Cart_Product>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, loggingLevel: loggingLevel);
            }

            return result;
        }
    }
}
