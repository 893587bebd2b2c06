using System;
using IdeaBlade.Persistence;
using IdeaBlade.Persistence.Rdb;
using EntityServices.Interfaces;
using EntityServices.Utilities;
using RT2_5.Models;
using RT2_5.Models.Interfaces;
using EntityServices.DTO;

namespace EntityServices.Services
{
    /// <summary>
    /// Class that serves as interface for coupon information
    /// </summary>
    public class CouponService : IPersistenceService<Coupon>, IDisposable
    {
        #region IDisposable Methods
        /// <summary>
        /// Dispose of resources
        /// </summary>
        public void Dispose()
        {
        }
        #endregion

        #region - public methods -

        /// <summary>
        /// Gets all coupons for a specific company
        /// </summary>
        /// <param name="manager">PersistenceManager to use for queries</param>
        /// <param name="companyCode">Company code to filter by</param>
        /// <param name="logger">Logging service</param>
        /// <param name="strategy">Query strategy (cache, database, etc.)</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>List of coupons for the specified company</returns>
        public EntityList<Coupon> GetByCompanyCode(PersistenceManager manager, long companyCode, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            // The connection check is inside the try, so its failures are logged. A disconnected
            // manager falls through to the empty list with no log entry.
            try
            {
                if (PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    var query = new RdbQuery(typeof(Coupon));
                    // Only the company code is filtered. A company with no coupons yields an empty
                    // list, just as a disconnected manager or a logged failure does.
                    query.AddClause(CouponDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, companyCode);
                    
                    var result = PmUtilities.GetEntities<Coupon>(manager, query, strategy, 1);
                    return result;
                }
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }

            // Each fallback creates a new empty list, never null, so callers can enumerate the
            // result directly.
            return new EntityList<Coupon>();
        }
        #endregion


        #region - business functions -

        /// <summary>
        /// Search coupons by parameters
        /// </summary>
        /// <param name="manager">PersistenceManager to use for queries</param>
        /// <param name="searchParams">Search parameters</param>
        /// <param name="logger">Logging service</param>
        /// <param name="strategy">Query strategy (cache, database, etc.)</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>List of coupons matching search criteria</returns>
        public EntityList<Coupon> SearchBy(PersistenceManager manager, IDataTransmissionObject searchParams, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            var retCollection = new EntityList<Coupon>();
            // This check is outside the try, so an exception from it reaches the caller instead of
            // being logged.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retCollection;
            }

            try
            {
                // A null DTO or one of another type returns the empty list without logging.
                if (searchParams is CouponSearchDTO)
                {
                    try
                    {
                        var inDto = searchParams as CouponSearchDTO;
                        var query = new RdbQuery(typeof(Coupon));
                        // The company code is always applied, even when it is zero. Sku is skipped
                        // when it is null, empty or whitespace; otherwise it is compared as given,
                        // without trimming.
                        query.AddClause(CouponDataRow.CompanyCodeEntityColumn, EntityQueryOp.EQ, inDto.CompanyCode);
                        
                        // Add optional filters if they're provided
                        if (!string.IsNullOrWhiteSpace(inDto.Sku)) query.AddClause(CouponDataRow.SkuEntityColumn, EntityQueryOp.EQ, inDto.Sku);
                        // ProductId narrows the search only when it is greater than zero.
                        if (inDto.ProductId > 0) query.AddClause(CouponDataRow.ProductIdEntityColumn, EntityQueryOp.EQ, inDto.ProductId);
                        
                        return PmUtilities.GetEntities<Coupon>(manager, query, strategy, 1);
                    }
                    catch (Exception e)
                    {
                        // Failures while building or running the query are logged and fall through
                        // to the empty list.
                        logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                    }
                }
            }
            catch (Exception ex)
            {
                logger.LogException(ex, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retCollection;
        }

        /// <summary>
        /// Get all coupons with optional query
        /// </summary>
        /// <param name="manager">PersistenceManager to use for queries</param>
        /// <param name="logger">Logging service</param>
        /// <param name="query">Custom RDB query to execute</param>
        /// <param name="strategy">Query strategy (cache, database, etc.)</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>List of all coupons or matching query</returns>
        public EntityList<Coupon> ToEntityList(PersistenceManager manager, ILoggingService logger, RdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            var retCollection = new EntityList<Coupon>();
            // The query is run exactly as the caller built it. No company filter is added, so the
            // result can span every company.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retCollection;
            }
            
            try
            {
                return PmUtilities.GetEntities<Coupon>(manager, query, strategy, 1);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retCollection;
        }

        /// <summary>
        /// Get coupon by ID
        /// </summary>
        /// <param name="manager">PersistenceManager to use for queries</param>
        /// <param name="id">Coupon ID</param>
        /// <param name="logger">Logging service</param>
        /// <param name="strategy">Query strategy (cache, database, etc.)</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>Coupon with the specified ID or null if not found</returns>
        public Coupon GetById(PersistenceManager manager, long id, ILoggingService logger, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            // Unlike the comment lookup, this defaults to DataSourceThenCache and logs an info
            // entry when the manager is disconnected.
            try
            {
                if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
                {
                    logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                    return null;
                }

                var query = new RdbQuery(typeof(Coupon));
                query.AddClause(CouponDataRow.IdEntityColumn, EntityQueryOp.EQ, id);
                
                return manager.GetEntity<Coupon>(query, strategy);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
                // Null is returned both for disconnection and for logged failures, so callers
                // cannot distinguish them by the result.
                return null;
            }
        }

        /// <summary>
        /// Get coupons with paging support
        /// </summary>
        /// <param name="manager">PersistenceManager to use for queries</param>
        /// <param name="logger">Logging service</param>
        /// <param name="query">Paged query to execute</param>
        /// <param name="strategy">Query strategy (cache, database, etc.)</param>
        /// <param name="loggingLevel">Logging level</param>
        /// <returns>Paged list of coupons</returns>
        public EntityList<Coupon> ToEntityListPaged(PersistenceManager manager, ILoggingService logger, PagedRdbQuery query, QueryStrategy strategy = QueryStrategy.DataSourceThenCache, string loggingLevel = "")
        {
            var retCollection = new EntityList<Coupon>();
            // A disconnected manager gives an empty list with an info entry, and failures are
            // logged and also give an empty list, never null.
            if (!PmUtilities.IsConnected(manager, logger, loggingLevel))
            {
                logger.LogInfo("Persistence Manager is not connected!", loggingLevel);
                return retCollection;
            }
            
            try
            {
                return PmUtilities.GetPages<Coupon>(manager, query, strategy, int.MaxValue);
            }
            catch (Exception e)
            {
                logger.LogException(e, string.Empty, string.Empty, string.Empty, loggingLevel);
            }
            return retCollection;
        }
        #endregion
    }
}
