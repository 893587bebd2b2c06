/*
 * Reads rows of the viewProductCatalog view through an IdeaBlade PersistenceManager by building
 * RdbQuery clauses on the view's entity columns and running them through GetEntity or the
 * PmUtilities helpers. Rows can be looked up by a single id, by lists of ids or SKUs, by the
 * fields of a search DTO, or by a query the caller has already built. The list lookups cut their
 * input into fixed-size batches, run a private retrieve method once per batch and append each
 * batch's rows to one EntityList. Query work is wrapped in try/catch, so a failure is logged at
 * the caller's level and the caller gets null or an empty or partly filled list instead of an
 * exception. The service keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using EntityServices.Interfaces;
using EntityServices.DTO;
using RT2_5.Models.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    public class viewProductCatalogService : IPersistenceService<viewProductCatalog>, IDisposable
    {
        #region IDisposable
        /// <summary>
        /// The body is empty, so a using block around the service releases nothing, and a disposed
        /// instance behaves the same as before.
        /// </summary>
        public void Dispose()
        {
            // No unmanaged resources at this time
        }
        #endregion IDisposable

        #region GetById

        /// <summary>
        /// Builds a single equality clause on the Id column and asks the manager for one entity
        /// under the caller's QueryStrategy. Any exception is logged and turned into null, so a
        /// null result can also mean the query failed.
        /// </summary>
        public viewProductCatalog GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Setup Query
                RdbQuery query = new RdbQuery(typeof(viewProductCatalog));
                query.AddClause(viewProductCatalogDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);

                // Query the db.
                return manager.GetEntity<viewProductCatalog>(query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Does the same lookup as GetById but goes through the paging path. The Id query is
        /// wrapped in a PagedRdbQuery with one row per page and no overlap, and GetPages is called
        /// with 1 as its last argument.
        /// </summary>
        public viewProductCatalog GetById_Paged(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                // Setup Query
                RdbQuery rdbQuery = new RdbQuery(typeof(viewProductCatalog));
                rdbQuery.AddClause(viewProductCatalogDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                PagedRdbQuery pagedQuery = new PagedRdbQuery(rdbQuery)
                {
                    PageSize = 1,
                    PagesShouldOverlap = false
                };

                // The ?. guard turns a null page result into null, and FirstOrDefault gives null
                // when no row came back. To the caller, both cases look the same as the catch
                // path's null.
                return PmUtilities.GetPages<viewProductCatalog>(manager, pagedQuery, strategy, 1)?.FirstOrDefault();
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Leaves the caller's list unchanged. Example: 600 ids are fetched as 250, 250, then 100.
        /// </summary>
        public EntityList<viewProductCatalog> GetByIdList(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            // Created before the try, so the catch can still return the rows from batches that
            // finished before an exception.
            var result = new EntityList<viewProductCatalog>();
            try
            {
                // Prep for large returns
                var batchSize = 250;
                // The loop below shrinks this list with RemoveRange, and reassigning the parameter
                // to a copy keeps that off the caller's list. A null idList throws here, lands in
                // the catch, and yields an empty result.
                idList = idList.ToList();
                // The strict > leaves a remainder of exactly batchSize for the final call. For
                // example, 500 ids loop once, and the final call then takes the other 250.
                while (idList.Count > batchSize)
                {
                    var idListBatch = idList.Take(batchSize).ToList();        // Get batch in question
                    idList.RemoveRange(0, batchSize);                         // Remove existing batch

                    result.AddRange(GetByIdList_retrieve(manager, idListBatch, logger, strategy, exCoreInfo));       // Add Batch to result
                }
                // Runs even when idList was empty from the start, issuing one query with an empty
                // In list.
                result.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));              // Add any remaining batches to result
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Runs one batch as an In clause on Id. A failure is logged and returns an empty list, so
        /// one bad batch drops only its own rows and GetByIdList goes on to the next batch.
        /// </summary>
        private EntityList<viewProductCatalog> GetByIdList_retrieve(PersistenceManager manager, List<long> idList, ILoggingService logger, QueryStrategy strategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductCatalog> result = new EntityList<viewProductCatalog>();
            try
            {
                // Setup Query
                RdbQuery query = new RdbQuery(typeof(viewProductCatalog));
                query.AddClause(viewProductCatalogDataRow.IdEntityColumn, EntityQueryOp.In, idList);

                // Query the db.
                return PmUtilities.GetEntities<viewProductCatalog>(manager, query, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Batches of 20 SKUs; as in GetByIdList the caller's list is left unchanged. Example: 45
        /// SKUs are fetched as 20, 20, then 5. Only rows of companyCode are returned.
        /// </summary>
        public EntityList<viewProductCatalog> GetBySkuList(PersistenceManager manager, long companyCode, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            // Kept outside the try, as in GetByIdList, so rows from batches that finished before
            // an exception are still returned.
            EntityList<viewProductCatalog> result = new EntityList<viewProductCatalog>();
            try
            {
                // Prep for large returns
                var batchSize = 20;
                // The copy is what RemoveRange trims below. A null skuList throws here, and the
                // catch then returns an empty list.
                skuList = skuList.ToList();
                while (skuList.Count > batchSize)
                {
                    var skuListBatch = skuList.Take(batchSize).ToList();        // Get batch in question
                    skuList.RemoveRange(0, batchSize);                         // Remove existing batch

                    result.AddRange(GetBySkuList_retrieve(manager, companyCode, skuListBatch, logger, strategy, loggingLevel));       // Add Batch to result
                }
                result.AddRange(GetBySkuList_retrieve(manager, companyCode, skuList, logger, strategy, loggingLevel));              // Add any remaining batches to result
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Each batch query carries both the company equality clause and the SKU In clause, so a
        /// SKU that exists only under another company is not returned. A failure empties only this
        /// batch's rows.
        /// </summary>
        private EntityList<viewProductCatalog> GetBySkuList_retrieve(PersistenceManager manager, long companyCode, List<string> skuList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductCatalog> result = new EntityList<viewProductCatalog>();
            try
            {
                // Setup Query
                RdbQuery query = new RdbQuery(typeof(viewProductCatalog));
                query.AddClause(viewProductCatalogDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                query.AddClause(viewProductCatalogDataRow.SkuEntityColumn, EntityQueryOp.In, skuList);

                // Query the db.
                return PmUtilities.GetEntities<viewProductCatalog>(manager, query, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }
        #endregion GetById

        #region SearchBy

        /// <summary>
        /// Turns a viewProductCatalogSearchDTO into one RdbQuery, adding a clause only for each
        /// field that holds a usable value, then runs the query. A DTO of another type, a
        /// disconnected manager or a query error each give an empty list, and only the last two are
        /// logged.
        /// </summary>
        public EntityList<viewProductCatalog> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            var result = new EntityList<viewProductCatalog>();

            //Quit if we are not connected to the DB.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return result;
            }

            //Put Search Param DTO in the writable form.
            try
            {
                // Any other DTO type skips the query altogether and falls through to the empty
                // result without logging.
                if (searchParams is viewProductCatalogSearchDTO)
                {
                    try
                    {
                        //Setup Query                    
                        RdbQuery query = new RdbQuery(typeof(viewProductCatalog));
                        var typedSearch = searchParams as viewProductCatalogSearchDTO;
                        // Numeric filters apply only when greater than zero, so 0 or a negative
                        // value means no filter. With CompanyCode 0, the query is not limited to
                        // any company.
                        if (typedSearch.CompanyCode > 0)
                        { query.AddClause(viewProductCatalogDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, typedSearch.CompanyCode); }  //Required
                        // Adds a not-equal clause, which removes one known row from the results.
                        if (typedSearch.ExcludeId > 0)
                        { query.AddClause(viewProductCatalogDataRow.IdEntityColumn, EntityQueryOp.NE, typedSearch.ExcludeId); }
                        // For the nullable flags, null skips the filter, while true or false
                        // filters on that value.
                        if (typedSearch.IsWebItem != null)
                        { query.AddClause(viewProductCatalogDataRow.IsWebItemEntityColumn, EntityQueryOp.EQ, typedSearch.IsWebItem); }
                        // String filters are skipped when null, empty or whitespace. Sku,
                        // SkuExtended, PrimaryVendor and Brand use equality, while Description,
                        // Size1, Size2 and Color use Contains. For example, Sku "ABC" and Color
                        // "red", with the other fields 0, null or blank, give just Sku = ABC and
                        // Color contains red.
                        if (!string.IsNullOrWhiteSpace(typedSearch.Sku))
                        { query.AddClause(viewProductCatalogDataRow.SkuEntityColumn, EntityQueryOp.EQ, typedSearch.Sku); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.SkuExtended))
                        { query.AddClause(viewProductCatalogDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ, typedSearch.SkuExtended); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.DescriptionContains))
                        { query.AddClause(viewProductCatalogDataRow.DescriptionEntityColumn, EntityQueryOp.Contains, typedSearch.DescriptionContains); }
                        if (typedSearch.DepartmentCode > 0)
                        { query.AddClause(viewProductCatalogDataRow.DepartmentCodeEntityColumn, EntityQueryOp.EQ, typedSearch.DepartmentCode); }
                        if (typedSearch.CategoryCode > 0)
                        { query.AddClause(viewProductCatalogDataRow.CategoryCodeEntityColumn, EntityQueryOp.EQ, typedSearch.CategoryCode); }
                        // The DTO's SubCategoryId is matched against the SubCategoryCode column.
                        if (typedSearch.SubCategoryId > 0)
                        { query.AddClause(viewProductCatalogDataRow.SubCategoryCodeEntityColumn, EntityQueryOp.EQ, typedSearch.SubCategoryId); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.Size1))
                        { query.AddClause(viewProductCatalogDataRow.Size1EntityColumn, EntityQueryOp.Contains, typedSearch.Size1); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.Size2))
                        { query.AddClause(viewProductCatalogDataRow.Size2EntityColumn, EntityQueryOp.Contains, typedSearch.Size2); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.Color))
                        { query.AddClause(viewProductCatalogDataRow.ColorEntityColumn, EntityQueryOp.Contains, typedSearch.Color); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.PrimaryVendor))
                        { query.AddClause(viewProductCatalogDataRow.PrimaryVendorEntityColumn, EntityQueryOp.EQ, typedSearch.PrimaryVendor); }
                        if (!string.IsNullOrWhiteSpace(typedSearch.Brand))
                        { query.AddClause(viewProductCatalogDataRow.BrandEntityColumn, EntityQueryOp.EQ, typedSearch.Brand); }
                        if (typedSearch.IsFlashItem != null)
                        { query.AddClause(viewProductCatalogDataRow.IsFlashItemEntityColumn, EntityQueryOp.EQ, typedSearch.IsFlashItem); }

                        // When no filter was set, the query has no clauses and covers the whole
                        // view.
                        return PmUtilities.GetEntities<viewProductCatalog>(manager, query, strategy, 1);
                    } //end 'inner' try
                    catch (Exception ex)
                    {
                        logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                } //end 'if' 
            } //end 'outer' try
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        #endregion SearchBy

        #region EntityList --> EntityList (Paged / Non-Paged)

        /// <summary>
        /// Runs the caller's query unchanged through GetEntities with the same trailing 1 the other
        /// lookups pass. Errors are logged and give an empty list.
        /// </summary>
        public EntityList<viewProductCatalog> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductCatalog> result = new EntityList<viewProductCatalog>();
            try
            {
                //Query
                return PmUtilities.GetEntities<viewProductCatalog>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Passes int.MaxValue in the slot where the overload below passes the caller's maxPages,
        /// so this method sets no cap of its own on the page count.
        /// </summary>
        public EntityList<viewProductCatalog> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductCatalog> result = new EntityList<viewProductCatalog>();
            try
            {
                //Query
                return PmUtilities.GetPages<viewProductCatalog>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        /// <summary>
        /// Forwards the caller's maxPages to GetPages, and otherwise behaves like the overload
        /// above.
        /// </summary>
        public EntityList<viewProductCatalog> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel, int maxPages)
        {
            EntityList<viewProductCatalog> result = new EntityList<viewProductCatalog>();
            try
            {
                //Query
                return PmUtilities.GetPages<viewProductCatalog>(manager, query, strategy, maxPages);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return result;
        }

        #endregion EntityList --> EntityList (Paged / Non-Paged)




    }
}
