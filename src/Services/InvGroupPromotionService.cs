/*
 * Reads InvGroupPromotion records through a caller-supplied PersistenceManager: by id, by a list
 * of ids, by a search DTO, or by a plain or paged query the caller has built. Every public method
 * first asks PmUtilities.IsConnected. When that reports no connection, the method logs it and
 * returns an empty list or null without querying. Caught exceptions go to the supplied
 * ILoggingService, and the caller then also gets an empty list or null. So an empty result can
 * mean no rows, no connection or a logged error. The class keeps no state between calls.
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
    public class InvGroupPromotionService : IPersistenceService<InvGroupPromotion>, IDisposable
    {
        /// <summary>
        /// No fields or resources are held, so there is nothing to release; the PersistenceManager
        /// passed into each call is not disposed here.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Any searchParams that is not an InvGroupPromotionSearchDTO, including null, skips the
        /// query and yields the empty list. Clauses added below all sit on one query, so a DTO with
        /// InvGroupId 5 and PromotionId 9 matches only rows having both.
        /// </summary>
        public EntityList<InvGroupPromotion> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var itemList = new EntityList<InvGroupPromotion>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return itemList;
            }

            try
            {
                if (searchParams is InvGroupPromotionSearchDTO)
                {
                    try
                    {
                        var dto = searchParams as InvGroupPromotionSearchDTO;

                        var qry = new RdbQuery(typeof(InvGroupPromotion));

                        // A zero or negative value means the field is not filtered on; if Id,
                        // InvGroupId and PromotionId are all zero, no clause is added at all.
                        if (dto.Id > 0)
                        {
                            qry.AddClause(InvGroupPromotionDataRow.IdEntityColumn, EntityQueryOp.EQ,
                                dto.Id);
                        }
                        if (dto.InvGroupId > 0)
                        {
                            qry.AddClause(InvGroupPromotionDataRow.InvGroupIdEntityColumn, EntityQueryOp.EQ,
                                dto.InvGroupId);
                        }
                        if (dto.PromotionId > 0)
                        {
                            qry.AddClause(InvGroupPromotionDataRow.PromotionIdEntityColumn, EntityQueryOp.EQ,
                                dto.PromotionId);
                        }

                        return PmUtilities.GetEntities<InvGroupPromotion>(manager, qry, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // searchParams is known to be the DTO here, so its Id goes into the log
                        // message; after logging, control falls through to return the empty
                        // itemList.
                        logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel, true, "InvGroupPromotionService.SearchBy HeadOffice 2.5",
                            string.Format("InvGroupPromotion.Id: {0} ,\r\nException:{1} ,\r\nStack Trace:{2}", searchParams.Id,
                                 e.Message, e.StackTrace));
                    }
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel, true, "InvGroupPromotionService.SearchBy HeadOffice 2.5",
                    "InvGroupPromotion,\r\nException:" + e.Message + " ,\r\nStack Trace:" + e.StackTrace);
            }

            return itemList;
        }

        public EntityList<InvGroupPromotion> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query,
            QueryStrategy strategy, string loggingLevel)
        {
            var itemList = new EntityList<InvGroupPromotion>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return itemList;
            }

            try
            {
                return PmUtilities.GetEntities<InvGroupPromotion>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel, true, "InvGroupPromotionService.ToEntityList HeadOffice 2.5",
                    "Exception:" + e.Message + " ,\r\nStack Trace:" + e.StackTrace);
            }

            return itemList;
        }

        /// <summary>
        /// Returns null both when not connected and when the lookup throws, so callers must check
        /// for null.
        /// </summary>
        public InvGroupPromotion GetById(PersistenceManager manager, long id,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(InvGroupPromotion));

                query.AddClause(InvGroupPromotionDataRow.IdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<InvGroupPromotion>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel, true, "InvGroupPromotionService.GetById HeadOffice 2.5",
                    "Exception:" + e.Message + " ,\r\nStack Trace:" + e.StackTrace);
                return null;
            }
        }

        /// <summary>
        /// Splits the ids into batches of at most 20 and runs one IN query per batch, appending
        /// each result. For example, 45 ids give two loop passes of 20 and leave 5 for the final
        /// call. Exactly 20 ids skip the loop and go in one call.
        /// </summary>
        public EntityList<InvGroupPromotion> GetByIdLIst(PersistenceManager manager, List<long> idList,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var itemList = new EntityList<InvGroupPromotion>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return itemList;
            }
            try
            {
                const int takeAmt = 20;
                // Works on a copy, so the RemoveRange below shortens only this copy and not the
                // caller's list; a null list throws here and is logged, giving an empty result.
                idList = idList.ToList();
                while (idList.Count > takeAmt)
                {
                    var batchList = idList.Take(takeAmt).ToList();
                    idList.RemoveRange(0, takeAmt);

                    itemList.AddRange(GetByIdLIst_retrieve(manager, batchList,
                        logger, strategy, loggingLevel));
                }

                // Fetches what the loop left, which is between 0 and 20 ids.
                itemList.AddRange(GetByIdLIst_retrieve(manager, idList,
                    logger, strategy, loggingLevel));
            }
            catch (Exception e)
            {
                // Rows from batches already appended stay in itemList, so a failure partway
                // through returns a partial result.
                logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel);
            }

            return itemList;
        }

        /// <summary>
        /// Runs one IN query for a single batch and rechecks the connection each time. A failure is
        /// logged and yields an empty list for that batch only. GetByIdLIst then carries on with
        /// the next batch, and its caller is not told that rows are missing.
        /// </summary>
        private EntityList<InvGroupPromotion> GetByIdLIst_retrieve(PersistenceManager manager, List<long> idList,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var itemList = new EntityList<InvGroupPromotion>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return itemList;
            }
            try
            {
                RdbQuery query = new RdbQuery(typeof(InvGroupPromotion));

                query.AddClause(InvGroupPromotionDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                itemList = manager.GetEntities<InvGroupPromotion>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel);
            }
            return itemList;
        }

        public EntityList<InvGroupPromotion> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query,
            QueryStrategy strategy, string loggingLevel)
        {
            EntityList<InvGroupPromotion> tempList = new EntityList<InvGroupPromotion>();

            try
            {
                // Unlike the other methods, this connection check sits inside the try, so an
                // exception from it is logged and the empty list returned instead of propagating.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return tempList;
                }

                tempList = PmUtilities.GetPages<InvGroupPromotion>(manager, query, strategy,
                    int.MaxValue); //paged data should return all data without pagination criteria
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, String.Empty, loggingLevel);
            }

            return tempList;
        }
    }
}
