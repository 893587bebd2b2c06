/*
 * Reads viewProductPriceChange rows through an IdeaBlade PersistenceManager by building RdbQuery
 * objects and handing them to PmUtilities or to the manager to run. Each public method receives
 * the manager, a logger, a QueryStrategy and a logging level from the caller, and the class keeps
 * no state between calls. Lookups by sku or extended sku split the input into batches of 20 and
 * merge the results returned by private retrieve helpers. Every query method wraps its work in a
 * try block that logs any exception and returns an empty list or null, so callers get the same
 * result for a failure as for no matches.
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
    /// <summary>
    /// Has no fields, so a single instance can serve any number of managers and callers in turn.
    /// </summary>
    public class viewProductPriceChangeService : IDisposable, EntityServices.Interfaces.IPersistenceService<viewProductPriceChange>
    {
        public viewProductPriceChangeService()
        {
        }

        /// <summary>
        /// Returns an empty list without querying when the manager is not connected. The query gets
        /// no clause, so it asks for the view's rows as a whole under the given strategy.
        /// </summary>
        public EntityList<viewProductPriceChange> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (!manager.IsConnected)
                    return new EntityList<viewProductPriceChange>();

                RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));

                return PmUtilities.GetEntities<viewProductPriceChange>(manager, query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return new EntityList<viewProductPriceChange>();
        }

        /// <summary>
        /// Matches Id against the ProductId column and returns the single entity from
        /// manager.GetEntity. There is no connection check here; an exception is logged and null is
        /// returned.
        /// </summary>
        public viewProductPriceChange GetById(IdeaBlade.Persistence.PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));
                query.AddClause(viewProductPriceChangeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewProductPriceChange>(query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return null;
        }

        /// <summary>
        /// Builds the same ProductId query as GetById and returns its result the same way, so both
        /// give the same answer for a given manager, Id and strategy.
        /// </summary>
        public viewProductPriceChange GetById_NoQueue(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));
                query.AddClause(viewProductPriceChangeDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewProductPriceChange>(query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return null;
        }

        /// <summary>
        /// Fetches the rows whose ProductId is in idList with a single In clause and no batching.
        /// Its logging level is read from exCoreInfo.LoggingLevel rather than passed as a string.
        /// </summary>
        private EntityList<viewProductPriceChange> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));
                query.AddClause(viewProductPriceChangeDataRow.ProductIdEntityColumn, EntityQueryOp.In, idList);

                return PmUtilities.GetEntities<viewProductPriceChange>(manager, query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel, false); }

            return viewProductPriceChanges;
        }

        /// <summary>
        /// Joins the results of GetBySkuList_retrieve batch by batch, in the order the batches are
        /// taken. Each retrieve call catches its own errors and returns an empty list, so a failing
        /// batch only drops its own rows while the other batches still contribute. A null skuList
        /// makes ToList throw, and the outer catch logs that before the empty list is returned.
        /// </summary>
        public EntityList<viewProductPriceChange> GetBySkuList(PersistenceManager manager, long companyCode, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();

            try
            {
                int batchSize = 20; // sql server limits the number skus we can send into a single query
                skuList = skuList.ToList();
                // The test is > rather than >=, so a list of exactly 20 skips the loop and goes
                // whole to the final call. A list of 21 gives one pass of 20 and a final call with
                // 1.
                while (skuList.Count > batchSize)
                {
                    List<string> subSkuList = skuList.Take(batchSize).ToList();
                    // Removing the taken items shrinks the copy, so the caller's list is left
                    // unchanged. With 45 skus the queries run on items 0-19 and 20-39, and the
                    // remaining 5 go in the final call.
                    skuList.RemoveRange(0, batchSize);
                    viewProductPriceChanges.AddRange(GetBySkuList_retrieve(manager, companyCode, subSkuList, logger, strategy, loggingLevel));
                }
                // The remainder, from 0 to batchSize items, always goes through this one last
                // call. With an empty input list this is the only call made.
                viewProductPriceChanges.AddRange(GetBySkuList_retrieve(manager, companyCode, skuList, logger, strategy, loggingLevel));
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductPriceChanges;
        }

        /// <summary>
        /// Runs one query with an In clause on the Sku column for the batch it is handed. If that
        /// query throws, it logs the exception and returns an empty list.
        /// </summary>
        private EntityList<viewProductPriceChange> GetBySkuList_retrieve(PersistenceManager manager, long companyCode, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));

                query.AddClause(viewProductPriceChangeDataRow.SkuEntityColumn, EntityQueryOp.In, skuList);

                return PmUtilities.GetEntities<viewProductPriceChange>(manager, query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductPriceChanges;
        }

        /// <summary>
        /// A disconnected manager is reported with LogInfo and gets an empty list before any query
        /// is built. Only a viewProductPriceChangeSearchDTO is acted on. Any other
        /// IDataTransmissionObject, or null, falls through to the empty list without a query.
        /// </summary>
        public EntityList<viewProductPriceChange> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> ViewProductPriceChanges = new EntityList<viewProductPriceChange>();
            if (!manager.IsConnected) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return ViewProductPriceChanges; }

            try
            {
                if (searchParams is viewProductPriceChangeSearchDTO)
                {
                    try
                    {
                        RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));

                        viewProductPriceChangeSearchDTO dto = searchParams as viewProductPriceChangeSearchDTO;

                        // Numeric filters apply only when positive, so 0 or a negative value
                        // leaves that column unfiltered. ExcludeId removes the row whose ProductId
                        // equals it, not restricts to it.
                        if (dto.ExcludeId > 0)
                            query.AddClause(viewProductPriceChangeDataRow.ProductIdEntityColumn, EntityQueryOp.NE, dto.ExcludeId);

                        // String filters are skipped when null, empty or whitespace. Sku,
                        // SkuExtended, Description and Brand use EQ, so they need an exact match.
                        if (!string.IsNullOrWhiteSpace(dto.Sku))
                            query.AddClause(viewProductPriceChangeDataRow.SkuEntityColumn, EntityQueryOp.EQ, dto.Sku);

                        if (!string.IsNullOrWhiteSpace(dto.SkuExtended))
                            query.AddClause(viewProductPriceChangeDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, dto.SkuExtended);

                        if (!string.IsNullOrWhiteSpace(dto.Description))
                            query.AddClause(viewProductPriceChangeDataRow.DescriptionEntityColumn, EntityQueryOp.EQ, dto.Description);

                        if (dto.DepartmentCode > 0)
                            query.AddClause(viewProductPriceChangeDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, dto.DepartmentCode);

                        if (dto.CategoryCode > 0)
                            query.AddClause(viewProductPriceChangeDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, dto.CategoryCode);

                        // The DTO's SubCategoryId is compared with the SubCategoryCode column.
                        if (dto.SubCategoryId > 0)
                            query.AddClause(viewProductPriceChangeDataRow.SubCategoryCodeEntityColumn, EntityQueryOp.EQ, dto.SubCategoryId);

                        // Size1, Size2 and Color use Contains instead of EQ, so a value such as
                        // "M" matches any stored text that includes it.
                        if (!string.IsNullOrWhiteSpace(dto.Size1))
                            query.AddClause(viewProductPriceChangeDataRow.Size1EntityColumn, EntityQueryOp.Contains, dto.Size1);

                        if (!string.IsNullOrWhiteSpace(dto.Size2))
                            query.AddClause(viewProductPriceChangeDataRow.Size2EntityColumn, EntityQueryOp.Contains, dto.Size2);

                        if (!string.IsNullOrWhiteSpace(dto.Color))
                            query.AddClause(viewProductPriceChangeDataRow.ColorEntityColumn, EntityQueryOp.Contains, dto.Color);

                        if (!string.IsNullOrWhiteSpace(dto.Brand))
                            query.AddClause(viewProductPriceChangeDataRow.BrandEntityColumn, EntityQueryOp.EQ, dto.Brand);

                        if (dto.BrandId > 0)
                            query.AddClause(viewProductPriceChangeDataRow.BrandIdEntityColumn, EntityQueryOp.EQ, dto.BrandId);

                        // Every clause added above goes into this one query. When the DTO sets no
                        // filter, the query runs with no clauses at all.
                        return PmUtilities.GetEntities<viewProductPriceChange>(manager, query, strategy);
                    }
                    catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }
                }

            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            // Reached when searchParams was of another type, or after one of the catch blocks has
            // logged a failure.
            return ViewProductPriceChanges;
        }

        /// <summary>
        /// Runs a query the caller built exactly as it stands, adding no clauses of its own.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<viewProductPriceChange> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();
            try
            {
                return PmUtilities.GetEntities<viewProductPriceChange>(manager, query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductPriceChanges;
        }

        /// <summary>
        /// Same shape as ToEntityList, but the PagedRdbQuery goes to PmUtilities.GetPages instead
        /// of GetEntities.
        /// </summary>
        public IdeaBlade.Persistence.EntityList<viewProductPriceChange> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();
            try
            {
                return PmUtilities.GetPages<viewProductPriceChange>(manager, query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductPriceChanges;
        }

        /// <summary>
        /// Same batching as GetBySkuList, applied to extended skus. GetBySkuExtendedList_retrieve
        /// checks the connection once per batch, so a disconnected manager with 45 entries logs
        /// three info messages and returns no rows.
        /// </summary>
        public EntityList<viewProductPriceChange> GetBySkuExtendedList(PersistenceManager manager, List<string> skuExtendedList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();

            try
            {
                int batchSize = 20; // sql server limits the number skus we can send into a single query
                skuExtendedList = skuExtendedList.ToList();
                while (skuExtendedList.Count > batchSize)
                {
                    List<string> subSkuList = skuExtendedList.Take(batchSize).ToList();
                    // As in GetBySkuList, only the copy is trimmed, so the caller's list is left
                    // unchanged.
                    skuExtendedList.RemoveRange(0, batchSize);
                    viewProductPriceChanges.AddRange(GetBySkuExtendedList_retrieve(manager, subSkuList, logger, strategy, loggingLevel));
                }
                viewProductPriceChanges.AddRange(GetBySkuExtendedList_retrieve(manager, skuExtendedList, logger, strategy, loggingLevel));
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductPriceChanges;
        }

        private EntityList<viewProductPriceChange> GetBySkuExtendedList_retrieve(PersistenceManager manager, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductPriceChange> viewProductPriceChanges = new EntityList<viewProductPriceChange>();

            // The connection is tested through PmUtilities.IsConnected, which also receives the
            // logger, before any query is built. A false result returns the empty list created
            // above.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel)) { logger.LogInfo("Persistence Manager is not connected!", loggingLevel); return viewProductPriceChanges; }

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductPriceChange));

                query.AddClause(viewProductPriceChangeDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, skuList);

                return PmUtilities.GetEntities<viewProductPriceChange>(manager, query, strategy);
            }
            catch (Exception exception) { logger.LogException(exception, string.Empty, string.Empty, string.Empty, loggingLevel, false); }

            return viewProductPriceChanges;
        }

        /// <summary>
        /// Nothing to release: the class holds no fields, and the manager and logger are passed in
        /// by the caller on each call.
        /// </summary>
        public void Dispose()
        {
        }
    }
}
