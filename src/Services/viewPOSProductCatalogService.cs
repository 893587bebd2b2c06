/*
 * Reads rows of the POS product catalog view by company code, by product id, by lists of ids, SKUs
 * or extended SKUs, or by the fields of a search DTO. Each method builds an RdbQuery of clauses
 * over viewPOSProductCatalogDataRow columns and runs it through PmUtilities or the supplied
 * PersistenceManager. The list lookups split their input into fixed-size batches, run one In query
 * per batch through a private _retrieve helper, and append the results into one list. Failures
 * inside the query code are logged through the caller's logger and turned into an empty list or
 * null instead of being thrown, so callers cannot tell a failed query from one that matched
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using RT2_5.Models.Unmapped;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields. The manager, logger, query strategy and logging level come in with every
    /// call, so one instance can serve calls made against different managers.
    /// </summary>
    public class viewPOSProductCatalogService : IPersistenceService<viewPOSProductCatalog>
    {

        /// <summary>
        /// Left empty because the service owns nothing to release; the PersistenceManager stays
        /// with the caller.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Filters on a single equality clause over the company code column. When the query throws,
        /// the exception is logged and a new empty EntityList is returned.
        /// </summary>
        public EntityList<viewPOSProductCatalog> GetByCompanyCode(
            PersistenceManager manager,
            long companyCode, 
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                var q = new RdbQuery(typeof(viewPOSProductCatalog));
                q.AddClause(viewPOSProductCatalogDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                return PmUtilities.GetEntities<viewPOSProductCatalog>(manager, q, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<viewPOSProductCatalog>();
        }
        /// <summary>
        /// Compares Id against the product id column, so the id passed in must be a product id.
        /// GetEntity yields a single entity, and any exception is logged and turned into null.
        /// </summary>
        public viewPOSProductCatalog GetById(
            PersistenceManager manager,
            long Id,
            ILoggingService logger,
            QueryStrategy strategy, 
            string loggingLevel)
        {
            try
            {
                var q = new RdbQuery(typeof(viewPOSProductCatalog));
                q.AddClause(viewPOSProductCatalogDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewPOSProductCatalog>(q, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Builds and runs the same product-id query as GetById through manager.GetEntity, with the
        /// same null return on failure.
        /// </summary>
        public viewPOSProductCatalog GetById_NoQueue(
            PersistenceManager manager,
            long Id, 
            ILoggingService logger, 
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                var q = new RdbQuery(typeof(viewPOSProductCatalog));
                q.AddClause(viewPOSProductCatalogDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                return manager.GetEntity<viewPOSProductCatalog>(q, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        public viewPOSProductCatalog GetById_Paged(
            PersistenceManager manager,
            long Id, 
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            try
            {
                var q = new RdbQuery(typeof(viewPOSProductCatalog));
                q.AddClause(viewPOSProductCatalogDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, Id);

                // Wraps the product-id query in a paged query with one row per page and no overlap
                // between pages.
                var q2 = new PagedRdbQuery(q) {
                    PageSize = 1,
                    PagesShouldOverlap = false
                };

                var r = PmUtilities.GetPages<viewPOSProductCatalog>(manager, q2, strategy, 1);

                // The null-conditional gives null both when no page result comes back and when it
                // is empty; otherwise the first matching row is returned.
                return r?.FirstOrDefault();

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Fetches the ids in batches of at most 250 and concatenates the results. The caller's
        /// list is left unchanged: with 600 ids it runs batches of 250, 250 and 100.
        /// </summary>
        public EntityList<viewPOSProductCatalog> GetByIdList(
            PersistenceManager manager,
            List<long> idList,
            ILoggingService logger,
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            

            EntityList<viewPOSProductCatalog> payload = new EntityList<viewPOSProductCatalog>();


            try
            {
                int maxClause = 250;
                // Copies the list, so the RemoveRange below trims the copy and not the caller's
                // list. A null list throws at this point; the exception is caught and logged, and
                // an empty payload is returned.
                idList = idList.ToList();

                // The test is strictly greater, so exactly 250 ids skip the loop and go out as one
                // final batch. An empty list still reaches the final call, with an empty In list.
                while (idList.Count > maxClause)
                {
                    List<long> currentPage = idList.Take(maxClause).ToList();
                    idList.RemoveRange(0, maxClause);

                    // A batch that fails is logged inside GetByIdList_retrieve and comes back as
                    // an empty list, so payload keeps the rows from the other batches and the
                    // caller receives partial results without an error.
                    payload.AddRange(GetByIdList_retrieve(manager, currentPage, logger, strategy, exCoreInfo));
                }


                payload.AddRange(GetByIdList_retrieve(manager, idList, logger, strategy, exCoreInfo));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, exCoreInfo.LoggingLevel);
            }

            return payload;
        }
        /// <summary>
        /// Puts the whole batch into one In clause on the product id column. Its catch uses the
        /// logger overload that takes exCoreInfo, while GetByIdList uses the string-argument form.
        /// </summary>
        private EntityList<viewPOSProductCatalog> GetByIdList_retrieve(
            PersistenceManager manager, 
            List<long> idList, 
            ILoggingService logger, 
            QueryStrategy strategy,
            ExCoreInfo exCoreInfo)
        {
            EntityList<viewPOSProductCatalog> payload = new EntityList<viewPOSProductCatalog>();


            try
            {


                var q = new RdbQuery(typeof(viewPOSProductCatalog));

                q.AddClause(viewPOSProductCatalogDataRow.ProductIdEntityColumn, EntityQueryOp.In, idList);

                return PmUtilities.GetEntities<viewPOSProductCatalog>(manager, q, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, exCoreInfo);
            }

            return payload;
        }

        /// <summary>
        /// Same batching as GetByIdList, but with 20 SKUs per query. The caller's list is likewise
        /// left unchanged: 45 SKUs run as 20 and 20, then the remaining 5.
        /// </summary>
        public EntityList<viewPOSProductCatalog> GetBySkuList(
            PersistenceManager manager,
            long companyCode,
            List<string> skuList,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewPOSProductCatalog> payload = 
                new EntityList<viewPOSProductCatalog>();


            try
            {
                int maxClause = 20;
                // Copies for the same reason as in GetByIdList: trimming the copy leaves the
                // caller's list intact.
                skuList = skuList.ToList();

                // With exactly 20 SKUs the loop is skipped and all of them are sent in the final
                // call.
                while (skuList.Count > maxClause)
                {
                    List<string> currentPage = skuList.Take(maxClause).ToList();
                    skuList.RemoveRange(0, maxClause);

                    payload.AddRange(GetBySkuList_retrieve(manager, companyCode, currentPage, logger, strategy, loggingLevel));
                }


                payload.AddRange(GetBySkuList_retrieve(manager, companyCode, skuList, logger, strategy, loggingLevel));

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return payload;
        }
        /// <summary>
        /// Adds both an In clause on SKU and an equality clause on company code. The company filter
        /// is therefore repeated for every batch, and rows of other companies with the same SKU are
        /// left out.
        /// </summary>
        private EntityList<viewPOSProductCatalog> GetBySkuList_retrieve(
            PersistenceManager manager, 
            long companyCode,
            List<string> skuList, 
            ILoggingService logger, 
            QueryStrategy strategy,
            string loggingLevel)
        {

            EntityList<viewPOSProductCatalog> payload =
                new EntityList<viewPOSProductCatalog>();

            try
            {


                var q = new RdbQuery(typeof(viewPOSProductCatalog));

                q.AddClause(viewPOSProductCatalogDataRow.SkuEntityColumn, EntityQueryOp.In, skuList);
                q.AddClause(viewPOSProductCatalogDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);


                return PmUtilities.GetEntities<viewPOSProductCatalog>(manager, q, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return payload;
        }
        

        /// <summary>
        /// Builds a query from a viewProductCatalogSearchDTO, adding one clause for each filled
        /// field, and returns the matching rows.
        /// </summary>
        public EntityList<viewPOSProductCatalog> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams,
            ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSProductCatalog> payload = new EntityList<viewPOSProductCatalog>();

            // Checked before any query is built. A disconnected manager produces an info log and
            // an empty list.
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return payload;
            }

            try
            {
                // A searchParams of any other type, including null, matches no branch and falls
                // through to the empty payload without logging anything.
                if (searchParams is viewProductCatalogSearchDTO)
                {
                    try
                    {
                        var q = new RdbQuery(typeof(viewPOSProductCatalog));
                        var input = searchParams as viewProductCatalogSearchDTO;

                        // An ExcludeId of zero or less adds no exclusion. A positive value removes
                        // that product id from the results, for example ExcludeId 42 leaves out
                        // product 42.
                        if (input.ExcludeId > 0)
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.ProductIdEntityColumn, EntityQueryOp.NE,
                                        input.ExcludeId);
                        }
                        // Null, empty and whitespace-only values are all skipped here. SKU,
                        // extended SKU, primary vendor and brand are matched with EQ.
                        if (!string.IsNullOrWhiteSpace(input.Sku))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.SkuEntityColumn, EntityQueryOp.EQ, input.Sku);
                        }

                        if (!string.IsNullOrWhiteSpace(input.SkuExtended))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.SkuExtendedEntityColumn, EntityQueryOp.EQ,
                                        input.SkuExtended);
                        }

                        // Description, both sizes and color use Contains, so a value such as "red"
                        // can match a longer column value, unlike the EQ fields.
                        if (!string.IsNullOrWhiteSpace(input.DescriptionContains))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.DescriptionEntityColumn, EntityQueryOp.Contains,
                                        input.DescriptionContains);
                        }

                        if (!string.IsNullOrWhiteSpace(input.Size1))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.Size1EntityColumn, EntityQueryOp.Contains,
                                        input.Size1);
                        }

                        if (!string.IsNullOrWhiteSpace(input.Size2))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.Size2EntityColumn, EntityQueryOp.Contains,
                                        input.Size2);
                        }

                        if (!string.IsNullOrWhiteSpace(input.Color))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.ColorEntityColumn, EntityQueryOp.Contains,
                                        input.Color);
                        }

                        if (!string.IsNullOrWhiteSpace(input.PrimaryVendor))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.PrimaryVendorEntityColumn, EntityQueryOp.EQ,
                                        input.PrimaryVendor);
                        }

                        if (!string.IsNullOrWhiteSpace(input.Brand))
                        {
                            q.AddClause(viewPOSProductCatalogDataRow.BrandEntityColumn, EntityQueryOp.EQ, input.Brand);
                        }



                        // When no field is filled and ExcludeId is not positive, the query is sent
                        // without any clause.
                        return PmUtilities.GetEntities<viewPOSProductCatalog>(manager, q, strategy, 1);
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

            return payload;
        }
        /// <summary>
        /// Runs a query the caller has already built and applies the same catch-and-log handling as
        /// the other methods.
        /// </summary>
        public EntityList<viewPOSProductCatalog> ToEntityList(PersistenceManager manager, ILoggingService logger,
            RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSProductCatalog> payload = new EntityList<viewPOSProductCatalog>();

            try
            {
                return PmUtilities.GetEntities<viewPOSProductCatalog>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return payload;
        }
        /// <summary>
        /// Runs a caller-built paged query through GetPages with int.MaxValue as the last argument,
        /// where GetById_Paged passes 1.
        /// </summary>
        public EntityList<viewPOSProductCatalog> ToEntityListPaged(PersistenceManager manager, ILoggingService logger,
            PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewPOSProductCatalog> payload = new EntityList<viewPOSProductCatalog>();

            try
            {
                return PmUtilities.GetPages<viewPOSProductCatalog>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return payload;
        }


        /// <summary>
        /// Batches extended SKUs 20 per query and leaves the caller's list unchanged, the same as
        /// GetBySkuList.
        /// </summary>
        public EntityList<viewPOSProductCatalog> GetBySkuExtendedList(
            PersistenceManager manager,
            List<string> skuExtendedList,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {
            EntityList<viewPOSProductCatalog> payload =
                new EntityList<viewPOSProductCatalog>();


            try
            {
                int maxClause = 20;
                // Copies the list so the batching trims the copy and leaves the caller's list
                // unchanged.
                skuExtendedList = skuExtendedList.ToList();

                while (skuExtendedList.Count > maxClause)
                {
                    List<string> currentPage = skuExtendedList.Take(maxClause).ToList();
                    skuExtendedList.RemoveRange(0, maxClause);

                    payload.AddRange(GetBySkuExtendedList_retrieve(manager, currentPage, logger, strategy, loggingLevel));
                }


                payload.AddRange(GetBySkuExtendedList_retrieve(manager, skuExtendedList, logger, strategy, loggingLevel));

            }
            catch (Exception ex)
            {
                // This logging call passes an extra false argument, which the other outer catches
                // in this class do not.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel, false);
            }

            return payload;
        }
        /// <summary>
        /// Checks the connection through PmUtilities.IsConnected separately in each batch. With 45
        /// extended SKUs there are three checks, and a batch that finds no connection logs an info
        /// message and adds nothing.
        /// </summary>
        private EntityList<viewPOSProductCatalog> GetBySkuExtendedList_retrieve(
            PersistenceManager manager,
            List<string> skuList,
            ILoggingService logger,
            QueryStrategy strategy,
            string loggingLevel)
        {

            EntityList<viewPOSProductCatalog> payload =
                new EntityList<viewPOSProductCatalog>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);

                return payload;
            }

            try
            {


                var q = new RdbQuery(typeof(viewPOSProductCatalog));

                // Filters only on extended SKU, with no company code clause, unlike the SKU
                // lookup.
                q.AddClause(viewPOSProductCatalogDataRow.SkuExtendedEntityColumn, EntityQueryOp.In, skuList);


                return PmUtilities.GetEntities<viewPOSProductCatalog>(manager, q, strategy, 1);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return payload;
        }
    }
}
