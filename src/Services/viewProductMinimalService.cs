/*
 * Reads rows of the viewProductMinimal entity through an IdeaBlade PersistenceManager. It offers
 * single rows by Id, an unfiltered list, a filtered list from a viewProductMinimalSearchDTO,
 * caller-built queries, and lookups by a list of extended SKUs. The SKU lookup splits its input
 * into batches, sends each batch through a private helper, and gathers every batch's rows into one
 * list. Connection checks differ by method: GetByCompanyCode and SearchBy test manager.IsConnected
 * directly, the SKU helper uses PmUtilities.IsConnected, and GetById, GetById_NoQueue,
 * ToEntityList and ToEntityListPaged query without any check. Exceptions are logged and replaced
 * by null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;

using RT2_5.Models;
using RT2_5.Models.Interfaces;

using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;

namespace EntityServices.Services
{
    public class viewProductMinimalService : IPersistenceService<viewProductMinimal>, IDisposable
    {
        public void Dispose() { }

        public EntityList<viewProductMinimal> GetByCompanyCode(PersistenceManager manager, long companyCode
                                                       , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resUom = new EntityList<viewProductMinimal>();
            try
            {
                // Tests the manager directly; when it is not connected, nothing is logged and the
                // empty list is returned.
                if (manager.IsConnected)
                {
                    // The query carries no clauses when it runs.
                    var rdbQuery = new RdbQuery(typeof(viewProductMinimal));
                    return PmUtilities.GetEntities<viewProductMinimal>(manager, rdbQuery, strategy);
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return resUom;
        }

        public viewProductMinimal GetById(PersistenceManager manager, long Id
                                  , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                var rdbQuery = new RdbQuery(typeof(viewProductMinimal));
                rdbQuery.AddClause(viewProductMinimalDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                // Runs without a connection check, so a disconnected manager shows up only through
                // whatever GetEntity does; if that throws, the exception is caught and logged
                // here.
                return manager.GetEntity<viewProductMinimal>(rdbQuery, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return null;
        }

        public viewProductMinimal GetById_NoQueue(PersistenceManager manager, long Id
                                  , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Builds and runs exactly the same query as GetById; the two methods differ only
                // in name.
                var rdbQuery = new RdbQuery(typeof(viewProductMinimal));
                rdbQuery.AddClause(viewProductMinimalDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                return manager.GetEntity<viewProductMinimal>(rdbQuery, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return null;
        }

        public EntityList<viewProductMinimal> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams
                                               , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductMinimal>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return tempObjs;
            }

            try
            {
                // A null searchParams or another DTO type skips the query and yields the empty
                // list. Unlike GetByCompanyCode, a disconnected manager is logged before
                // returning.
                if (searchParams is viewProductMinimalSearchDTO)
                {
                    try
                    {
                        var rdbQuery = new RdbQuery(typeof(viewProductMinimal));

                        var invMasUomSearchDTO = searchParams as viewProductMinimalSearchDTO;
                        // IsWebItem is compared with null, so an unset value adds no clause and
                        // any other value must match exactly.
                        if (invMasUomSearchDTO.IsWebItem != null) rdbQuery.AddClause(viewProductMinimalDataRow.IsWebItemEntityColumn, EntityQueryOp.EQ, invMasUomSearchDTO.IsWebItem);
                        // ExcludeId leaves out one row by Id through a not-equal clause; zero or
                        // less means nothing is excluded.
                        if (invMasUomSearchDTO.ExcludeId > 0) rdbQuery.AddClause(viewProductMinimalDataRow.IdEntityColumn, EntityQueryOp.NE, invMasUomSearchDTO.ExcludeId);
                        // Text filters are skipped when they are null, empty or whitespace. Sku,
                        // SkuExtended and PrimaryVendor need an exact match, while
                        // DescriptionContains, Size1, Size2 and Color match as substrings through
                        // Contains. For example, setting Sku and Color gives two clauses: Sku
                        // equal to the value, and Color containing the value.
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.Sku)) rdbQuery.AddClause(viewProductMinimalDataRow.SkuEntityColumn, EntityQueryOp.EQ, invMasUomSearchDTO.Sku);
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.SkuExtended)) rdbQuery.AddClause(viewProductMinimalDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, invMasUomSearchDTO.SkuExtended);
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.DescriptionContains)) rdbQuery.AddClause(viewProductMinimalDataRow.DescriptionEntityColumn, EntityQueryOp.Contains, invMasUomSearchDTO.DescriptionContains);
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.Size1)) rdbQuery.AddClause(viewProductMinimalDataRow.Size1EntityColumn, EntityQueryOp.Contains, invMasUomSearchDTO.Size1);
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.Size2)) rdbQuery.AddClause(viewProductMinimalDataRow.Size2EntityColumn, EntityQueryOp.Contains, invMasUomSearchDTO.Size2);
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.Color)) rdbQuery.AddClause(viewProductMinimalDataRow.ColorEntityColumn, EntityQueryOp.Contains, invMasUomSearchDTO.Color);
                        if (!string.IsNullOrWhiteSpace(invMasUomSearchDTO.PrimaryVendor)) rdbQuery.AddClause(viewProductMinimalDataRow.PrimaryVendorEntityColumn, EntityQueryOp.EQ, invMasUomSearchDTO.PrimaryVendor);
                        // ExcludeInactive is a plain flag. True keeps only rows whose Inactive is
                        // false; false adds nothing, so inactive rows stay in the results.
                        if (invMasUomSearchDTO.ExcludeInactive) rdbQuery.AddClause(viewProductMinimalDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);

                        return PmUtilities.GetEntities<viewProductMinimal>(manager, rdbQuery, strategy);
                    }
                    catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
                }
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return tempObjs;
        }

        public EntityList<viewProductMinimal> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductMinimal>();

            try
            {
                // There is no connection check here. The caller's query runs as given, and any
                // failure is logged and replaced with an empty list.
                return PmUtilities.GetEntities<viewProductMinimal>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return tempObjs;
        }

        public EntityList<viewProductMinimal> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            var tempObjs = new EntityList<viewProductMinimal>();

            try
            {
                // Same as ToEntityList, except that the PagedRdbQuery goes to
                // PmUtilities.GetPages.
                return PmUtilities.GetPages<viewProductMinimal>(manager, query, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }
            return tempObjs;
        }

        /// <summary>
        /// Queries the codes in batches of 20, so no single In clause holds more than 20 values.
        /// The caller's list is left unchanged. Example: 45 codes run as 20, 20 and 5, and exactly
        /// 40 run as 20 and 20. An empty list still makes one query with an empty In list. A null
        /// list throws, is logged, and gives an empty result.
        /// </summary>
        public EntityList<viewProductMinimal> GetBySkuExtendedList(PersistenceManager manager, List<string> skuExtendedList
                                                               , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resList = new EntityList<viewProductMinimal>();

            try
            {
                int batchSize = 20;
                // The loop shrinks this copy with RemoveRange; reassigning the parameter leaves
                // the caller's reference pointing at its own list.
                skuExtendedList = skuExtendedList.ToList();
                while (skuExtendedList.Count > batchSize)
                {
                    List<string> batch = skuExtendedList.Take(batchSize).ToList();
                    // Dropping the taken codes from the front makes the next Take read the
                    // following 20. Without this step, the same first batch would repeat and the
                    // loop would never end.
                    skuExtendedList.RemoveRange(0, batchSize);

                    // Rows from each batch are appended to resList in batch order.
                    resList.AddRange(GetBySkuExtendedList_retrieve(manager, batch, logger, strategy, loggingLevel));
                }
                // Sends whatever is left after the loop exits, which is between 0 and 20 codes.
                resList.AddRange(GetBySkuExtendedList_retrieve(manager, skuExtendedList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                // Catches what escapes the batching itself, such as a null list. Failures inside a
                // batch query are caught and logged by the helper instead. Rows added before an
                // exception stay in resList and are still returned.
                logger.LogException(ex, loggingLevel: loggingLevel);
            }

            return resList;
        }

        private EntityList<viewProductMinimal> GetBySkuExtendedList_retrieve(PersistenceManager manager, List<string> skuList
                                                                          , ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var resList = new EntityList<viewProductMinimal>();

            // The connection is checked for each batch. If it drops partway through, the remaining
            // batches come back empty while rows already gathered are kept.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return resList;
            }

            try
            {
                RdbQuery rdbQuery = new RdbQuery(typeof(viewProductMinimal));
                // A single In clause covers the whole batch, matching every row whose SkuExtended
                // equals any code in it.
                rdbQuery.AddClause(viewProductMinimalDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, skuList);

                return PmUtilities.GetEntities<viewProductMinimal>(manager, rdbQuery, strategy);
            }
            catch (Exception ex) { logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel); }

            return resList;
        }
    }
}
