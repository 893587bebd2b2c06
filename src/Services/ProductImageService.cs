/*
 * Reads ProductImage entities through an IdeaBlade PersistenceManager in several ways: by the
 * company code of the related product, by a list of product ids, by id, or from a plain or paged
 * query the caller builds. Each method first checks the connection with PmUtilities.IsConnected.
 * When the manager is not connected or the query throws, the method logs the exception and returns
 * an empty list, or null from GetById, instead of rethrowing. GetByProductIdList cuts the id list
 * into chunks and passes each chunk to GetByProductIdList_retrieve, merging the rows into one
 * list. The service keeps no state between calls, so Dispose has nothing to release.
 */
using DevExpress.Data.Filtering;
using EntityServices.DTO;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using RT2_5.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using RT2_5.Models.Unmapped;
using RT2_5.Models.Interfaces;

namespace EntityServices.Services
{
    /// <summary>
    /// Has no fields. Every call receives its manager, logger and query strategy as arguments.
    /// </summary>
    public class ProductImageService : IPersistenceService<ProductImage>, IDisposable
    {
        /// <summary>
        /// Returns images whose related Product row has the given company code. The clause is added
        /// to a subquery over the Product_ProductImage relation because the company code column
        /// belongs to ProductDataRow, not to the image.
        /// </summary>
        public EntityList<ProductImage> GetByCompanyCode
        (
              PersistenceManager manager
            , long companyCode
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return new EntityList<ProductImage>();
                }

                if (manager.IsConnected)
                {
                    var query = new RdbQuery(typeof(ProductImage));
                    // AddSubquery returns the subquery, so the clause filters products. An image
                    // is returned when its product matches.
                    query.AddSubquery(EntityRelations.Product_ProductImage).AddClause(ProductDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    // Calls the manager directly rather than PmUtilities.GetEntities, which the
                    // other reads in this service use.
                    return manager.GetEntities<ProductImage>(query, strategy);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with empty context strings and then swallowed. The
                // caller gets the same empty list it would get from a disconnected manager.
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return new EntityList<ProductImage>();
        }

        /// <summary>
        /// Returns the active images for the given product ids. ToList copies the caller's list, so
        /// the RemoveRange calls below do not change it. A null productIds throws inside the try,
        /// is logged, and yields an empty list.
        /// </summary>
        public EntityList<ProductImage> GetByProductIdList
        (
            PersistenceManager manager
            , List<long> productIds
            , ILoggingService logger
            , QueryStrategy queryStrategy
            , ExCoreInfo exCoreInfo
        )
        {
            var results = new EntityList<ProductImage>();

            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return results;
            }

            try
            {
                // Sets how many ids go into each query's IN clause. For example, 45 ids run the
                // loop twice (20, then 20, leaving 5), and the call after the loop fetches the
                // last 5, so three queries run in all.
                int collectionChuckSize = 20;
                List<long> productList = productIds.ToList();

                // The test uses > rather than >=. With 40 ids the loop runs once and the remaining
                // 20 go to the call after the loop, so no query is made with an empty chunk.
                while (productList.Count > collectionChuckSize)
                {
                    List<long> productListPart = productList.Take(collectionChuckSize).ToList();
                    productList.RemoveRange(0, collectionChuckSize);
                    results.AddRange(this.GetByProductIdList_retrieve(manager, productListPart, logger, queryStrategy, exCoreInfo));
                }

                // Fetches the last partial chunk, or the whole list when it has 20 or fewer ids.
                // With an empty input this call still runs, with an empty id list.
                results.AddRange(this.GetByProductIdList_retrieve(manager, productList, logger, queryStrategy, exCoreInfo));

            }
            catch (Exception ex)
            {
                // Logs through the LoggingService singleton with exCoreInfo rather than through
                // the logger argument. Rows already gathered from earlier chunks stay in results
                // and are returned.
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return results;
        }

        /// <summary>
        /// Runs one query for a single chunk, matching product ids in the chunk and requiring
        /// Inactive to be false, so inactive images are left out. It checks the connection again
        /// for each chunk. A failure here returns an empty list for this chunk only, and
        /// GetByProductIdList goes on to the next chunk.
        /// </summary>
        private EntityList<ProductImage> GetByProductIdList_retrieve(PersistenceManager manager, List<long> productIds, ILoggingService logger, QueryStrategy queryStrategy, ExCoreInfo exCoreInfo)
        {
            var results = new EntityList<ProductImage>();

            if (!PmUtilities.IsConnected(manager, logger, exCoreInfo.LoggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", exCoreInfo.LoggingLevel);
                return results;
            }

            try
            {
                RdbQuery query = new RdbQuery(typeof(ProductImage));
                query.AddClause(ProductImageDataRow.ProductIdEntityColumn, EntityQueryOp.In, productIds);
                query.AddClause(ProductImageDataRow.InactiveEntityColumn, EntityQueryOp.EQ, false);
                results = PmUtilities.GetEntities<ProductImage>(manager, query, queryStrategy, 1);
            }
            catch (Exception ex)
            {
                LoggingService.Instance.LogException(ex, exCoreInfo);
            }

            return results;
        }

        /// <summary>
        /// Acts only when searchParams is a BaseSearchDTO or a subclass of it. None of its fields
        /// are applied, and every ProductImage the manager returns for the strategy comes back. Any
        /// other type, or null, yields an empty list.
        /// </summary>
        public EntityList<ProductImage> SearchBy
        (
            PersistenceManager manager
            , IDataTransmissionObject searchParams
            , ILoggingService logger
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            EntityList<ProductImage> results = new EntityList<ProductImage>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                if (searchParams is BaseSearchDTO)
                {
                    try
                    {
                        return manager.GetEntities<ProductImage>(strategy);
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

            return results;
        }

        /// <summary>
        /// Runs the caller's query unchanged, so the caller decides all filters.
        /// </summary>
        public EntityList<ProductImage> ToEntityList
        (
            PersistenceManager manager
            , ILoggingService logger
            , RdbQuery query
            , QueryStrategy strategy
            , string loggingLevel
        )
        {
            EntityList<ProductImage> results = new EntityList<ProductImage>();
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return results;
            }

            try
            {
                return PmUtilities.GetEntities<ProductImage>(manager, query, strategy, 1);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            return results;
        }

        public void Dispose()
        {
            //Using query strategies so no need to clean up query object
        }

        /// <summary>
        /// Returns the image with this Id through PmUtilities.GetEntity. On a failed connection
        /// check it returns null without writing the "not connected" message the list methods log.
        /// It also returns null on error.
        /// </summary>
        public ProductImage GetById(PersistenceManager manager, long Id, ILoggingService logger, QueryStrategy strategy, string loggingLevel)
        {
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(ProductImage));
                    query.AddClause(ProductImageDataRow.IdEntityColumn, EntityQueryOp.EQ, Id);
                    return PmUtilities.GetEntity<ProductImage>(manager, query, strategy, 1);
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return null;
        }

        /// <summary>
        /// Passes the paged query to PmUtilities.GetPages. Page size and position come entirely
        /// from the PagedRdbQuery the caller supplies.
        /// </summary>
        public EntityList<ProductImage> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy, string loggingLevel)
        {
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return new EntityList<ProductImage>();
            }
            try
            {
                return PmUtilities.GetPages<ProductImage>(manager, query, strategy);
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return new EntityList<ProductImage>();
        }
    }
}
