/*
 * Looks up Product entities through a PersistenceManager. It builds RdbQuery objects that filter
 * by company code, id, SKU fields or search-DTO criteria, then runs them through
 * PmUtilities.GetEntities or manager.GetEntity. The methods that take a logger follow one pattern:
 * check the connection with PmUtilities.IsConnected, log an info message and return an empty list
 * or null when disconnected, and otherwise catch any exception, log it and return what was
 * gathered so far. SearchBy and GetById each pair such a logging wrapper with a core overload that
 * only checks manager.IsConnected and lets exceptions reach its caller. The list lookups split
 * their input into batches and run one IN query per batch, appending each batch's products to a
 * single result list.
 */
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using RT2_5.Models;
using RT2_5.Models.Extensions;
using RT2_5.Models.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityServices.Services
{
    /// <summary>
    /// Keeps no fields, so every call depends only on its arguments and the manager passed in.
    /// </summary>
    public class ProductService : IPersistenceService<Product>, IDisposable
    {
        /// <summary>
        /// There is nothing to release because the class holds no state.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Returns every Product whose company code equals companyCode. Like the logging SearchBy,
        /// it defaults to DataSourceOnly, while most other methods here default to Normal.
        /// </summary>
        public EntityList<Product> GetByCompanyCode(IdeaBlade.Persistence.PersistenceManager manager, Int64 companyCode, ILoggingService logger,
            IdeaBlade.Persistence.QueryStrategy strategy = IdeaBlade.Persistence.QueryStrategy.DataSourceOnly,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            EntityList<Product> retVal = new EntityList<Product>();

            try
            {
                // This check sits inside the try, so an exception thrown while checking the
                // connection is logged and ends in the empty list.
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return retVal;
                }

                // If the manager reports not connected at this point, execution falls through to
                // the empty list returned at the end.
                if (manager.IsConnected)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));
                    query.AddClause(ProductDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, companyCode);
                    return PmUtilities.GetEntities<Product>(manager, query, strategy, 1);
                    
                }
            }
            catch(Exception ex)
            {
                // Exceptions are logged with empty context strings, and the caller gets the empty
                // list rather than an exception.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Logging wrapper for the core SearchBy. It always passes its own strategy (default
        /// DataSourceOnly), so the core's Normal default only applies when the core is called
        /// directly.
        /// </summary>
        public EntityList<Product> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger,
            QueryStrategy strategy = QueryStrategy.DataSourceOnly,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            EntityList<Product> retVal = new EntityList<Product>();

            // Unlike GetByCompanyCode, this check is outside the try, so an exception from the
            // check itself is not caught here.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                // Resolves to the core overload because no logger is passed. Any exception it
                // throws is logged below, and retVal stays the empty list.
                retVal = SearchBy(manager, searchParams, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Core search. It builds one query from whichever DTO fields are set, adding one equality
        /// clause per field, and does no logging or exception handling of its own.
        /// </summary>
        public EntityList<Product> SearchBy(IdeaBlade.Persistence.PersistenceManager manager, IDataTransmissionObject searchParams,
            IdeaBlade.Persistence.QueryStrategy strategy = IdeaBlade.Persistence.QueryStrategy.Normal)
        {
            EntityList<Product> retVal = new EntityList<Product>();

            // A disconnected manager yields an empty list with no attempt to connect and no log
            // entry.
            if (!manager.IsConnected)
            {
                return retVal;
            }

            // Any other IDataTransmissionObject type, or null, runs no query and returns the empty
            // list.
            if (searchParams is ProductSearchDTO)
            {
                ProductSearchDTO searchCriteria = searchParams as ProductSearchDTO;
                IdeaBlade.Persistence.Rdb.RdbQuery qry = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));

                // Numeric criteria count only when above zero, so 0 or a negative Id means no id
                // filter.
                if (searchCriteria.Id > 0)
                {
                    qry.AddClause(ProductDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.Id);
                }
                // String criteria that are null, empty or whitespace add no clause. For example,
                // Sku "A1", Color "  " and BrandId 0 produce a query with just the SKU clause.
                if (!string.IsNullOrWhiteSpace(searchCriteria.SkuExtended))
                {
                    qry.AddClause(ProductDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.SkuExtended);
                }
                if (!string.IsNullOrWhiteSpace(searchCriteria.Sku))
                {
                    qry.AddClause(ProductDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.Sku);
                }
                if (!string.IsNullOrWhiteSpace(searchCriteria.Size1))
                {
                    qry.AddClause(ProductDataRow.Size1EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.Size1);
                }
                if (!string.IsNullOrWhiteSpace(searchCriteria.Size2))
                {
                    qry.AddClause(ProductDataRow.Size2EntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.Size2);
                }
                if (!string.IsNullOrWhiteSpace(searchCriteria.Color))
                {
                    qry.AddClause(ProductDataRow.ColorEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.Color);
                }
                if (searchCriteria.BrandId > 0)
                {
                    qry.AddClause(ProductDataRow.BrandIdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, searchCriteria.BrandId);
                }
                // Any value other than true leaves inactive products in the result. True restricts
                // the result to rows whose Inactive column is false.
                if (searchCriteria.ExcludeInactive == true)
                {
                    qry.AddClause(ProductDataRow.InactiveEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, false);
                }
                

                // When no criterion is set, the query reaches this call with no clauses, so
                // nothing narrows it.
                return PmUtilities.GetEntities<Product>(manager, qry, strategy, 1);
            }

            return retVal;
        }

        /// <summary>
        /// Runs a query built by the caller. A connection failure or an exception both give an
        /// empty list, so an empty result alone does not show which happened.
        /// </summary>
        public EntityList<Product> ToEntityList(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query,
            QueryStrategy strategy = QueryStrategy.Normal, 
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            EntityList<Product> retVal = new EntityList<Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetEntities<Product>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }

        /// <summary>
        /// Unlike the other methods, this one tries to connect a disconnected manager itself. A
        /// failed Connect is only logged, and the query is still started afterwards.
        /// </summary>
        public async Task<Guid> ToEntityListAsync(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.RdbQuery query,
            QueryStrategy strategy = QueryStrategy.Normal,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            if(!manager.IsConnected)
            {
                try
                {
                    manager.Connect();
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                }
            }

            // The query start runs on a thread-pool thread. The result is only the token
            // identifying the request, not the products.
            return await Task.Run(() =>
            {
                // A fresh Guid is passed to GetEntitiesAsync as the request's token, so the caller
                // can match it with what the manager reports later. Guid.Empty signals that an
                // exception was thrown while starting the request.
                Guid guid = Guid.NewGuid();
                try
                {
                    
                    manager.GetEntitiesAsync<Product>(query, strategy, guid);
                }
                catch (Exception ex)
                {
                    logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
                    return Guid.Empty;
                }

                return guid;
            });
        }


        /// <summary>
        /// Logging wrapper for the core GetById. It returns null when disconnected or when any
        /// exception, including one from the connection check, is caught and logged.
        /// </summary>
        public Product GetById(
            PersistenceManager manager, Int64 itemNum, ILoggingService logger,
            QueryStrategy strategy = QueryStrategy.Normal,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                return GetById(manager, itemNum, strategy);

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;
        }

        /// <summary>
        /// Core lookup by Id. It returns null without logging when the manager is disconnected, and
        /// exceptions propagate to the caller.
        /// </summary>
        public Product GetById(
            PersistenceManager manager, Int64 itemNum, 
            QueryStrategy strategy = QueryStrategy.Normal)
        {

            if (manager.IsConnected)
            {
                IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));
                query.AddClause(ProductDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, itemNum);
                // These spans request the product's store quantities, barcodes, images and vendors
                // together with the product itself. GetBySkuExtended requests the same four
                // relations.
                query.AddSpan(EntityRelations.Product_InvStoreQty);
                query.AddSpan(EntityRelations.Product_ProductBarcode);
                query.AddSpan(EntityRelations.Product_ProductImage);
                query.AddSpan(EntityRelations.Product_ProductVendor);

                return manager.GetEntity<Product>(query, strategy);
            }

            return null;

        }

        /// <summary>
        /// Fetches products for a list of ids, using one IN query per batch of ids instead of a
        /// single query for the whole list.
        /// </summary>
        public EntityList<Product> GetByIdList(
          PersistenceManager manager, List<Int64> idList, ILoggingService logger,
          QueryStrategy strategy = QueryStrategy.Normal,
          string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            var retVal = new EntityList<Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {

                // With batches of 100, a list of 250 ids runs three queries of 100, 100 and 50
                // ids.
                int batchSize = 100;

                var batches = idList.Batch(batchSize);

                foreach (var batchQ in batches)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));
                    query.AddClause(ProductDataRow.IdEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, batchQ);
                    retVal.AddRange(PmUtilities.GetEntities<Product>(manager, query, strategy, 1));

                }

                // If a later batch throws, the catch leaves retVal holding the products from the
                // batches that already finished, so the caller can receive a partial list.
                return retVal;

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;

        }

        /// <summary>
        /// Single-product lookup by SkuExtended, fetching the same related collections as GetById.
        /// It returns null when disconnected, when an exception is caught, or when the manager
        /// reports not connected at the second check.
        /// </summary>
        public Product GetBySkuExtended(
            PersistenceManager manager, String skuExtended, ILoggingService logger,
            QueryStrategy strategy = QueryStrategy.Normal,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                if (manager.IsConnected)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));
                    query.AddClause(ProductDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, skuExtended);
                    query.AddSpan(EntityRelations.Product_InvStoreQty);
                    query.AddSpan(EntityRelations.Product_ProductBarcode);
                    query.AddSpan(EntityRelations.Product_ProductImage);
                    query.AddSpan(EntityRelations.Product_ProductVendor);

                    return manager.GetEntity<Product>(query, strategy);
                }
            }
            catch(Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return null;

        }


        /// <summary>
        /// Same batching pattern as GetByIdList, but matching on SkuExtended in batches of 50. The
        /// query built here filters only on SkuExtended.
        /// </summary>
        public EntityList<Product> GetBySkuExtendedList(
            PersistenceManager manager, Int64 companyCode, List<String> skuExtList, ILoggingService logger,
            QueryStrategy strategy = QueryStrategy.Normal,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            var retVal = new EntityList<Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {

                int batchSize = 50;

                var batches = skuExtList.Batch(batchSize); 

                // Each batch is queried separately and appended, so an exception part way through
                // still returns the earlier batches' products.
                foreach (var batchQ in batches)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));
                    query.AddClause(ProductDataRow.SkuExtendedEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, batchQ);
                    retVal.AddRange(PmUtilities.GetEntities<Product>(manager, query, strategy, 1));

                }

                return retVal;

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;

        }

        /// <summary>
        /// Fetches products by SKU in batches of 50, with each batch also restricted to
        /// companyCode. Only SKUs belonging to that company match.
        /// </summary>
        public EntityList<Product> GetBySkuList(
            PersistenceManager manager, Int64 companyCode, List<String> skuList, ILoggingService logger,
            QueryStrategy strategy = QueryStrategy.Normal,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            var retVal = new EntityList<Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {

                int batchSize = 50;

                var batches = skuList.Batch(batchSize);

                foreach (var batchQ in batches)
                {
                    IdeaBlade.Persistence.Rdb.RdbQuery query = new IdeaBlade.Persistence.Rdb.RdbQuery(typeof(Product));
                    // The company clause is added to every batch's query because each batch builds
                    // a new RdbQuery.
                    query.AddClause(ProductDataRow.CompanyCodeEntityColumn, IdeaBlade.Persistence.EntityQueryOp.EQ, companyCode);
                    query.AddClause(ProductDataRow.SkuEntityColumn, IdeaBlade.Persistence.EntityQueryOp.In, batchQ);
                    retVal.AddRange(PmUtilities.GetEntities<Product>(manager, query, strategy, 1));

                }

                return retVal;

            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;

        }


        /// <summary>
        /// Runs a caller-built paged query through PmUtilities.GetPages. Like ToEntityList, a
        /// disconnected manager and a caught exception both end in an empty list.
        /// </summary>
        public EntityList<Product> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, IdeaBlade.Persistence.Rdb.PagedRdbQuery paged,
            QueryStrategy strategy = QueryStrategy.Normal,
            string loggingLevel = MiscConstants.DefaultLogLevel)
        {
            EntityList<Product> retVal = new EntityList<Product>();

            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retVal;
            }

            try
            {
                retVal = PmUtilities.GetPages<Product>(manager, paged, strategy, Int32.MaxValue);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return retVal;
        }
    }
}
