/*
 * Reads ShopifyProduct entities through an IdeaBlade PersistenceManager, either by primary key, by
 * batches of keys, or from a query the caller supplies. Each query method catches exceptions, logs
 * them with the given logger and logging level, and returns an empty list or null instead of
 * throwing. GetByIdList splits its ids into batches and passes each batch to GetByIdList_retrieve,
 * which builds an In clause on the primary key column. Most reads go through PmUtilities, while
 * GetByCompanyCode calls the manager directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

using EntityServices.Interfaces;
using EntityServices.Utilities;



namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so one instance carries no state from one call to the next.
    /// </summary>
    public class ShopifyProductService : IPersistenceService<ShopifyProduct>
    {
        public void Dispose() { /* Do Nothing */ }

        /// <summary>
        /// When the manager is connected, returns whatever ShopifyProduct entities the strategy
        /// yields, with no filter clause. When it is not connected, or the call throws, returns an
        /// empty list.
        /// </summary>
        public EntityList<ShopifyProduct> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected) { return manager.GetEntities<ShopifyProduct>(strategy); }
            }
            catch (Exception e) { logger.LogException(e, loggingLevel: loggingLevel); }

            return new EntityList<ShopifyProduct>();
        }

        public ShopifyProduct GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Null is returned both when the manager is disconnected and when the query throws, so
            // a caller sees the same value in both cases.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return null; }
            try
            {
                var qry = new RdbQuery(typeof(ShopifyProduct));
                // Matches a single row whose primary key column equals Id.
                qry.AddClause(ShopifyProductDataRow.RTPKIdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<ShopifyProduct>(qry, strategy);
            }
            catch (Exception e) { logger.LogException(e, loggingLevel: loggingLevel); return null; }
        }

        public EntityList<ShopifyProduct> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            var entities = new EntityList<ShopifyProduct>();
            try
            {
                int chunkSize = 80;
                idList = idList.ToList();
                // Ids are sent in batches of 80; the caller's list is left unchanged. Example: 200
                // ids give queries of 80, 80 and 40; exactly 80 ids skip the loop and go in one
                // query.
                while (idList.Count > chunkSize) { var chunk = idList.Take(chunkSize).ToList(); idList.RemoveRange(0, chunkSize); entities.AddRange(GetByIdList_retrieve(manager, chunk, logger, strategy, exCoreInfo)); }
                // Sends the ids left after the loop, which number from 0 to 80, in one final
                // query.
                entities.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));
            }
            catch (Exception e) { logger.LogException(e, loggingLevel: exCoreInfo.LoggingLevel); }
            return entities;

        }

        /// <summary>
        /// Queries one batch. If it throws, the batch adds an empty list, so GetByIdList can return
        /// only some of the requested entities without any exception reaching the caller.
        /// </summary>
        private EntityList<ShopifyProduct> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<ShopifyProduct> entities = new EntityList<ShopifyProduct>();
            try
            {
                var qry = new RdbQuery(typeof(ShopifyProduct));
                qry.AddClause(ShopifyProductDataRow.RTPKIdEntityColumn, EntityQueryOp.In, idList);
                entities = PmUtilities.GetEntities<ShopifyProduct>(manager, qry, strategy, 1);
            }
            catch (Exception e) { logger.LogException(e, loggingLevel: exCoreInfo.LoggingLevel); }
            return entities;
        }

        public EntityList<ShopifyProduct> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<ShopifyProduct>();
            if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return entities; }

            try
            {
                // Only a viewProductCatalogSearchDTO runs a query, and that query has no clauses,
                // so it asks for every ShopifyProduct. Any other parameter type returns the empty
                // list. The inner and outer catch blocks both log and then fall through to that
                // list.
                if (searchParams is DTO.viewProductCatalogSearchDTO) { try { var qry = new RdbQuery(typeof(ShopifyProduct)); var dto = searchParams as DTO.viewProductCatalogSearchDTO; return PmUtilities.GetEntities<ShopifyProduct>(manager, qry, strategy, 1); } catch (Exception e) { logger.LogException(e, loggingLevel: loggingLevel); } }
            }
            catch (Exception e) { logger.LogException(e, loggingLevel: loggingLevel); }
            return entities;
        }

        public EntityList<ShopifyProduct> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<ShopifyProduct>();
            // Runs the caller's query unchanged. If it throws, the empty list prepared above is
            // returned.
            try { return PmUtilities.GetEntities<ShopifyProduct>(manager, query, strategy, 1); } catch (Exception e) { logger.LogException(e, loggingLevel: loggingLevel); }
            return entities;
        }

        public EntityList<ShopifyProduct> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var entities = new EntityList<ShopifyProduct>();
            // Passes int.MaxValue to GetPages. If the call throws, the empty list prepared above
            // is returned in place of the paged result.
            try { return PmUtilities.GetPages<ShopifyProduct>(manager, query, strategy, int.MaxValue); } catch (Exception e) { logger.LogException(e, loggingLevel: loggingLevel); }
            return entities;
        }
    }
}
