/*
 * Reads rows of the viewProductVendorSimple entity through an IdeaBlade PersistenceManager that
 * the caller passes in. Each method builds an RdbQuery filtered on some mix of company code,
 * vendor id, product id, product-vendor id, extended SKU and primary-vendor flag, then runs it
 * through PmUtilities or the manager. The list methods copy the caller's id list and split it into
 * fixed-size batches, sending each batch to a private _retrieve helper and appending the results.
 * Every method catches exceptions and logs them through the supplied ILoggingService, then returns
 * an empty list, null or Guid.Empty instead of throwing. Because of this, a caller cannot tell a
 * failed query from one that matched nothing.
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
using System.Runtime.ExceptionServices;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    /// <summary>
    /// Holds no fields, so one instance can serve any number of managers and calls. All connection
    /// and cache behaviour comes from the PersistenceManager and QueryStrategy passed to each
    /// method.
    /// </summary>
    public class viewProductVendorSimpleService : IPersistenceService<viewProductVendorSimple>, IDisposable
    {
        /// <summary>
        /// Has nothing to release and does nothing, so wrapping the service in a using block has no
        /// effect on the manager it was given.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns rows whose product company code equals companyCode. When the manager is
        /// disconnected, execution skips the query and reaches the empty list at the end without
        /// logging anything, whereas SearchBy and GetById log an info message in that case.
        /// </summary>
        public EntityList<viewProductVendorSimple> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (manager.IsConnected)
                {
                    RdbQuery query = new RdbQuery(typeof(viewProductVendorSimple));
                    query.AddClause(viewProductVendorSimple.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);

                    // The trailing argument 1 matches the value that every other GetEntities call
                    // in this class passes.
                    return PmUtilities.GetEntities<viewProductVendorSimple>(manager, query, strategy, 1); 
                }
            }
            catch (Exception ex)
            {
                // The three middle arguments are left empty. Control then falls through to the
                // empty list below, so the exception does not reach the caller.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<viewProductVendorSimple>();
        }

        /// <summary>
        /// Runs only when searchParams is a viewProductVendorSimpleSearchDTO; any other DTO type
        /// yields an empty list and no log entry. Each filter is added only when it is set. For
        /// example, with VendorId 7, ProductIds [3, 4] and IsPrimary null, the query gets a vendor
        /// clause and an In clause but no primary-vendor clause.
        /// </summary>
        public EntityList<viewProductVendorSimple> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return viewProductVendorSimples;
            }

            try
            {
                //Create base query
                if (searchParams is viewProductVendorSimpleSearchDTO)
                {
                    // The inner catch handles failures while building or running the query. The
                    // outer catch covers only the type test and cast.
                    try
                    {
                        viewProductVendorSimpleSearchDTO viewProductVendorSimpleSearchDTO = searchParams as viewProductVendorSimpleSearchDTO;

                        // Unlike the other lookups, this query has no company code clause. A DTO
                        // with VendorId 0, no ProductIds and a null IsPrimary sends a query with
                        // no clauses at all.
                        RdbQuery query = new RdbQuery(typeof(viewProductVendorSimple));

                        // Zero or negative vendor ids count as not set.
                        if (viewProductVendorSimpleSearchDTO.VendorId > 0)
                            query.AddClause(viewProductVendorSimple.VendorIdEntityColumn, EntityQueryOp.EQ, viewProductVendorSimpleSearchDTO.VendorId);

                        // A null list and an empty list both skip the product filter rather than
                        // producing an In clause with nothing in it.
                        if (viewProductVendorSimpleSearchDTO.ProductIds != null && viewProductVendorSimpleSearchDTO.ProductIds.Count > 0)
                        {
                            query.AddClause(viewProductVendorSimple.ProductIdEntityColumn, EntityQueryOp.In, viewProductVendorSimpleSearchDTO.ProductIds);
                        }

                        // IsPrimary is a nullable flag: null means either value is accepted, while
                        // true or false restricts the rows to that value.
                        if (viewProductVendorSimpleSearchDTO.IsPrimary.HasValue)
                            query.AddClause(viewProductVendorSimple.ProductVendorIsPrimaryVendorEntityColumn, EntityQueryOp.EQ, viewProductVendorSimpleSearchDTO.IsPrimary);

                        return PmUtilities.GetEntities<viewProductVendorSimple>(manager, query, strategy, 1);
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
            return viewProductVendorSimples;
        }
        /// <summary>
        /// Runs a query the caller has already built, without checking IsConnected first. Any error
        /// is logged and an empty list is returned.
        /// </summary>
        public EntityList<viewProductVendorSimple> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                return PmUtilities.GetEntities<viewProductVendorSimple>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewProductVendorSimples;
        }
        
        /// <summary>
        /// Produces a new Guid key, hands it to manager.GetEntitiesAsync, and returns that key. The
        /// value GetEntitiesAsync returns is neither awaited nor passed back, so the Task carries
        /// only the key. Guid.Empty means starting the fetch threw an exception.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            return await Task.Run(() =>
            {
                var key = Guid.NewGuid();

                try
                {
                    // Only exceptions thrown while starting the call reach the catch below.
                    manager.GetEntitiesAsync<viewProductVendorSimple>(query, strategy, key);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return Guid.Empty;
                }

                return key;
            });
        }

        /// <summary>
        /// Matches on the product-vendor id column, not on product id. Returns null when the
        /// manager is disconnected or the query throws; no company filter is applied.
        /// </summary>
        public viewProductVendorSimple GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            if (!manager.IsConnected)
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return null;
            }
            try
            {
                RdbQuery rdb = new RdbQuery(typeof(viewProductVendorSimple));
                rdb.AddClause(viewProductVendorSimple.ProductVendorIdEntityColumn, EntityQueryOp.EQ, id);

                return manager.GetEntity<viewProductVendorSimple>(rdb, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                return null;
            }
        }

        /// <summary>
        /// Looks up rows by product-vendor id within one company, at most 10 ids per query. Exactly
        /// 10 ids skip the loop and go out in one final call, because the loop runs only while more
        /// than 10 remain. A null idList makes ToList throw ArgumentNullException, which is caught
        /// and logged, and an empty list is returned.
        /// </summary>
        public EntityList<viewProductVendorSimple> GetByIdList(PersistenceManager manager, long companyCode, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();
            try
            {
                int number = 10;
                // Copying is required because the loop below removes items from the list it walks.
                idList = idList.ToList();
                while (idList.Count > number)
                {
                    List<long> selectedResults = idList.Take(number).ToList();
                    // RemoveRange shrinks the copy, so the caller's list is left unchanged. For 25
                    // ids the loop sends two batches of 10, and the final call sends the last 5.
                    idList.RemoveRange(0, number);

                    // The retrieve helper catches its own errors and returns an empty list. A
                    // failing batch is therefore logged and skipped, and the remaining batches
                    // still run, so the combined result can be missing rows without any exception
                    // reaching the caller.
                    viewProductVendorSimples.AddRange(GetByIdList_retrieve(manager, companyCode, selectedResults, logger, strategy, loggingLevel));
                }
                // Sends whatever the loop left: between 1 and 10 ids, or none when the caller
                // passed an empty list.
                viewProductVendorSimples.AddRange(GetByIdList_retrieve(manager, companyCode, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewProductVendorSimples;
        }

        /// <summary>
        /// Runs one batch, filtered by company code and by an In clause on product-vendor id. On
        /// error it logs and returns an empty list, which lets the batching loop carry on.
        /// </summary>
        private EntityList<viewProductVendorSimple> GetByIdList_retrieve(PersistenceManager manager, long companyCode, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                RdbQuery rdb = new RdbQuery(typeof(viewProductVendorSimple));
                rdb.AddClause(viewProductVendorSimple.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                rdb.AddClause(viewProductVendorSimple.ProductVendorIdEntityColumn, EntityQueryOp.In, idList);

                viewProductVendorSimples = PmUtilities.GetEntities<viewProductVendorSimple>(manager, rdb, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewProductVendorSimples;
        }


        /// <summary>
        /// Same batching scheme as GetByIdList, but matching product ids instead of product-vendor
        /// ids, 20 per query. Rows are appended in batch order.
        /// </summary>
        public EntityList<viewProductVendorSimple> GetByProductIdList(PersistenceManager manager, long companyCode, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();
            try
            {
                int number = 20;
                idList = idList.ToList();
                while (idList.Count > number)
                {
                    List<long> selectedResults = idList.Take(number).ToList();
                    // This consumes a copy in the same way as GetByIdList, but in batches of 20.
                    // For 45 product ids the calls get 20, 20 and then 5.
                    idList.RemoveRange(0, number);

                    viewProductVendorSimples.AddRange(GetByProductIdList_retrieve(manager, companyCode, selectedResults, logger, strategy, loggingLevel));
                }
                viewProductVendorSimples.AddRange(GetByProductIdList_retrieve(manager, companyCode, idList, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewProductVendorSimples;
        }

        /// <summary>
        /// Runs one batch: company code equal and product id In the batch.
        /// </summary>
        private EntityList<viewProductVendorSimple> GetByProductIdList_retrieve(PersistenceManager manager, long companyCode, List<long> idList, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                RdbQuery rdb = new RdbQuery(typeof(viewProductVendorSimple));
                rdb.AddClause(viewProductVendorSimple.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                rdb.AddClause(viewProductVendorSimple.ProductIdEntityColumn, EntityQueryOp.In, idList);

                viewProductVendorSimples = PmUtilities.GetEntities<viewProductVendorSimple>(manager, rdb, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewProductVendorSimples;
        }

        /// <summary>
        /// Adds a fixed vendor filter to the product-id batching, returning only rows for that
        /// vendor among the listed products in the company.
        /// </summary>
        public EntityList<viewProductVendorSimple> GetByProductIdListAndVendor(PersistenceManager manager, long companyCode, List<long> idList, long vendorId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();
            try
            {
                int number = 20;
                idList = idList.ToList();
                while (idList.Count > number)
                {
                    List<long> selectedResults = idList.Take(number).ToList();
                    // This consumes a copy in batches of 20. Every batch repeats the
                    // same company and vendor filters, so a batch differs from the others only in
                    // its product ids.
                    idList.RemoveRange(0, number);

                    viewProductVendorSimples.AddRange(GetByProductIdListAndVendor_retrieve(manager, companyCode, selectedResults, vendorId, logger, strategy, loggingLevel));
                }
                viewProductVendorSimples.AddRange(GetByProductIdListAndVendor_retrieve(manager, companyCode, idList, vendorId, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewProductVendorSimples;
        }

        /// <summary>
        /// The three clauses are company code, product id In the batch, and vendor id.
        /// </summary>
        private EntityList<viewProductVendorSimple> GetByProductIdListAndVendor_retrieve(PersistenceManager manager, long companyCode, List<long> idList, long vendorId, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                RdbQuery rdb = new RdbQuery(typeof(viewProductVendorSimple));
                rdb.AddClause(viewProductVendorSimple.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                rdb.AddClause(viewProductVendorSimple.ProductIdEntityColumn, EntityQueryOp.In, idList);
                rdb.AddClause(viewProductVendorSimple.VendorIdEntityColumn, EntityQueryOp.EQ, vendorId);

                viewProductVendorSimples = PmUtilities.GetEntities<viewProductVendorSimple>(manager, rdb, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewProductVendorSimples;
        }

        /// <summary>
        /// Parameter order differs from GetByProductIdListAndVendor: vendorId comes before the list
        /// here, so a call with positional arguments has to follow this signature. The strings are
        /// matched against ProductSkuExtended, 10 per query.
        /// </summary>
        public EntityList<viewProductVendorSimple> GetBySkuExtendedList(PersistenceManager manager, long companyCode, long vendorId, List<string> skuExtendeds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();
            try
            {
                int number = 10;
                skuExtendeds = skuExtendeds.ToList();
                while (skuExtendeds.Count > number)
                {
                    List<string> selectedResults = skuExtendeds.Take(number).ToList();
                    // A copy of the caller's stock codes is consumed in batches of 10. The company
                    // and vendor filters are applied to every batch.
                    skuExtendeds.RemoveRange(0, number);

                    // Each batch's results are appended as the batch finishes. If the outer try
                    // catches an exception, the batches already read stay in the returned list.
                    viewProductVendorSimples.AddRange(GetBySkuExtendedList_retrieve(manager, companyCode, vendorId, selectedResults, logger, strategy, loggingLevel));
                }
                viewProductVendorSimples.AddRange(GetBySkuExtendedList_retrieve(manager, companyCode, vendorId, skuExtendeds, logger, strategy, loggingLevel));
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return viewProductVendorSimples;
        }

        /// <summary>
        /// Runs one batch of extended SKUs, filtered by company and vendor, with string values in
        /// the In clause.
        /// </summary>
        private EntityList<viewProductVendorSimple> GetBySkuExtendedList_retrieve(PersistenceManager manager, long companyCode, long vendorId, List<string> skuExtendeds, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                RdbQuery rdb = new RdbQuery(typeof(viewProductVendorSimple));
                rdb.AddClause(viewProductVendorSimple.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                rdb.AddClause(viewProductVendorSimple.VendorIdEntityColumn, EntityQueryOp.EQ, vendorId);
                rdb.AddClause(viewProductVendorSimple.ProductSkuExtendedEntityColumn, EntityQueryOp.In, skuExtendeds);

                viewProductVendorSimples = PmUtilities.GetEntities<viewProductVendorSimple>(manager, rdb, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewProductVendorSimples;
        }

        /// <summary>
        /// Reads every primary-vendor row for the company in exCoreInfo through paging rather than
        /// through one large query. Unlike the other methods, it takes its company code and logging
        /// context from exCoreInfo instead of separate parameters.
        /// </summary>
        public EntityList<viewProductVendorSimple> GetByIsPrimaryVendor(PersistenceManager manager, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                RdbQuery query = new RdbQuery(typeof(viewProductVendorSimple));
                query.AddClause(viewProductVendorSimple.ProductCompanyCodeEntityColumn, EntityQueryOp.EQ, exCoreInfo.CompanyCode);
                query.AddClause(viewProductVendorSimple.ProductVendorIsPrimaryVendorEntityColumn, EntityQueryOp.EQ, true);

                //Paging
                PagedRdbQuery pagedExCoreQuery = new PagedRdbQuery(query) { PageSize = 5000, PagesShouldOverlap = false };
                // Each pass fetches the current page, then calls NextPage. The loop ends when the
                // query reports IsLastPage after advancing.
                do
                {
                    viewProductVendorSimples.AddRange(PmUtilities.GetEntities<viewProductVendorSimple>(manager, pagedExCoreQuery, queryStrategy, 1));
                    pagedExCoreQuery.NextPage();
                }
                while (!pagedExCoreQuery.IsLastPage);
            }
            catch (Exception ex)
            {
                // This overload takes exCoreInfo in place of the empty strings and loggingLevel
                // used elsewhere. Pages fetched before the failure remain in the returned list.
                logger.LogException(ex, exCoreInfo);
            }

            return viewProductVendorSimples;
        }

        /// <summary>
        /// Takes a paged query built by the caller and passes it to PmUtilities.GetPages, with
        /// int.MaxValue as the final argument. Any error is logged and an empty list is returned.
        /// </summary>
        public EntityList<viewProductVendorSimple> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            EntityList<viewProductVendorSimple> viewProductVendorSimples = new EntityList<viewProductVendorSimple>();

            try
            {
                return PmUtilities.GetPages<viewProductVendorSimple>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return viewProductVendorSimples;
        }
    }
}
